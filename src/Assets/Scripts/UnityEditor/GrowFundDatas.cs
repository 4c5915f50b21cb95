/*
 * Lazily created shared store for the growth fund screens. It holds the activity ID and the
 * IsSwitchState switch that picks the welfare list or the fund list. It also holds text, counts
 * and state values that other classes read and write directly.
 */
using UnityEngine;
using operate_active;
using System.Collections.Generic;

public class GrowFundDatas
{
	static GrowFundDatas _instance;


	public int CurrentActiveID;

	public bool IsSwitchState;

	public int BuyPeopleNum;

	public string FundIntroduction;

	public string weltareIntroduction;

	public int BuyState;

	public int VIPLevel;

	public ActiveShowItem TextDatas;

	public List<OperateAwardItem> welfateCondsAwardsList = new List<OperateAwardItem>();

	public List<GrowFundAwardItem> fundCondAwardsList = new List<GrowFundAwardItem>();

	public static GrowFundDatas Instance()
	{
		if(_instance == null)
		{
			_instance = new GrowFundDatas();
		}
		return _instance;
	}

}
