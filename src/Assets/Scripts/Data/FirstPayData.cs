/*
 * Holds one shared first-payment state. OnMessage1302 copies the server's award item and status
 * into it and raises IsInitData, which FirstPayUI polls. GetReward and CloseFirstUI pass the work
 * on to the activity package and UI managers.
 */
using UnityEngine;

public class FirstPayUIData
{
	static FirstPayUIData _instance;

	public bool InFirstPay;
	public bool IsInitData;

	public int State;//1 领取 2 充值
	
	public operate_active.OperateAwardItem      condAwards;


	public static FirstPayUIData Instance()
	{
		if(_instance == null)
			_instance = new FirstPayUIData();
		return _instance;
	}

	public void CloseFirstUI()
	{
		UIManager.Instance().CloseUI(GAMEUI.UI_FIRSTPAY, true, false);
	}

	public void GetReward()
	{
		ActivityPackageManager.Instance.GetGoodsRewards(condAwards);
	}


	public void OnMessage1302(MessageObject Obj)
	{
		operate_active.C1302_FirstPayInfoRespMessage message = (operate_active.C1302_FirstPayInfoRespMessage)Obj.Obj;
		condAwards = message.condAwards;
		State = message.status;

		IsInitData = true;
	}

}
