/*
 * Lazily created shared store for the first-recharge activity's ID, display text and reward list.
 * After GetData runs, the list holds exactly the one award item it was given.
 */
using UnityEngine;
using System.Collections.Generic;
using operate_active;

public class FirstPayDatasManager
{
	static FirstPayDatasManager _instance;

	public List<OperateAwardItem> SignRewardList = new List<OperateAwardItem>();
	public  ActiveShowItem 		  TextDatas;
	public int 					  CurrentActiveID;

	public static FirstPayDatasManager Instance()
	{
		if(_instance == null)
			_instance = new FirstPayDatasManager();
		
		return _instance;
	}

	public void GetData(OperateAwardItem _data)
	{
		SignRewardList.Clear();
		SignRewardList.Add(_data);
	}
}
