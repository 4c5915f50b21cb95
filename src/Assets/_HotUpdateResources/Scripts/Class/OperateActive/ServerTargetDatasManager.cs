/*
 * Holds the state of one target activity as a singleton created on first use: OnMessage1328
 * replaces it from a 1328 response, and UI code reads its lists and sets its selection fields
 * (TargetID, CondType, Compare). The lookup methods do more than return data. Both overwrite
 * TargetCondItemDatasList, and the filtered one also sets PageDataList, so the last call decides
 * what those fields hold. Flags raised by OnMessage1328, such as IsShowTabPage and s_IsUpdate, are
 * polled and cleared by the page component, which is how a received message reaches the screen.
 * The two countdown methods turn a remaining duration into label text.
 */
using UnityEngine;
using System.Collections.Generic;
using System;
using operate_active;
public  class ServerTargetDatasManager {
	private static ServerTargetDatasManager _instance;	
	private ServerTargetDatas ServerTargetData { get; set; }
	public int CurrentActiveID;
	public DateTime EndTime;
	/// <summary>
	/// Starts true so the first response selects the first target. The page clears it after
	/// building tabs, so later responses keep the chosen TargetID.
	/// </summary>
	public bool IsReceiveTargetID=true;
	public int TargetID;
	public bool s_IsUpdate;
	public bool IsShowTabPage;
	public bool IsListItemInitState;
	private string Days;
	private string Hours ;
	private string Minutes;
	private string Seconds;
	
	public List<TargetInfoItem> TargetInfoItem=new List<TargetInfoItem>();
	public List<TargetCondItem> TargetCondItemDatasList=new List<TargetCondItem>();
	public List<int> TargetIdList=new List<int>();
	public bool CurrentDisplayServerTarget;
	public ActiveShowItem TextDatas;
	public OperateActiveItem ActiveItem;
	public bool IsReceivedAllAward;
	
	
	
	public int existDoneNumAward;
	public int DoneAwardStatus;
	
	public long AllAwardSurplusTime;

	public List<TargetCondTagItem> TargetCondTagItem=new List<TargetCondTagItem>();
	public List<TargetCondTagItem> tempTagItem=new List<TargetCondTagItem>();
	public Dictionary<string,int> condTypeDic=new Dictionary<string,int>();
	public Dictionary<int,GameObject> condTypeObjDic=new Dictionary<int, GameObject>();
	public List<TargetCondItem> PageDataList=new List<TargetCondItem>();
	
	public int GoodsId;
	public int DoneNumAwarded;
	public bool SurplusTimeDone;
	
	public int CondType;
	public int Compare;
	private string allAwardDays;
	private string allAwardHours;
	private string allAwardMinutes;
	public bool IsClickListItem;
	public float saveTime;
	public float currentTime;

	public bool IsReveiveInfo;
	public bool IsInitListItem;


	public static ServerTargetDatasManager Instance()
	{
		if(_instance==null)
		{
			_instance=new ServerTargetDatasManager();
		}

		return _instance;
	}
	/// <summary>
	/// Points TargetCondItemDatasList at the condItems of the last target item with this id and
	/// returns it; that is the message's own list, not a copy. With no match it returns whatever
	/// the field held from an earlier call.
	/// </summary>
	public List<TargetCondItem> GetCondItemListData(int targetId)
	{
		for(int i=0;i<TargetInfoItem.Count;i++)
		{
			if(TargetInfoItem[i].targetId==targetId)
			{
				TargetCondItemDatasList=TargetInfoItem[i].condItems;
			}
		}
		return TargetCondItemDatasList;
	}
	/// <summary>
	/// Same lookup, then keeps only rows of condType, but only when the response carried tag items;
	/// without tags the whole list comes back unfiltered. The result is stored in PageDataList,
	/// which the page's scroll positioning reads.
	/// </summary>
	public List<TargetCondItem> GetCondItemListData(int targetId,int condType)
	{
	
		List<TargetCondItem> typeList=new List<TargetCondItem>();
		typeList.Clear();
		for(int i=0;i<TargetInfoItem.Count;i++)
		{
			if(TargetInfoItem[i].targetId==targetId)
			{
				TargetCondItemDatasList=TargetInfoItem[i].condItems;
			}
		}
		if(TargetCondTagItem.Count>0)
		{
			for(int j=0;j<TargetCondItemDatasList.Count;j++)
			{
				if(TargetCondItemDatasList[j].condType==condType)
				{
					typeList.Add(TargetCondItemDatasList[j]);
				}
			}
		}
		else
		{
			typeList=TargetCondItemDatasList;
		}
		PageDataList=typeList;
		return PageDataList;
	}
	public void GetTargetIdListData()
	{
		TargetIdList.Clear();
		for(int i=0;i<TargetInfoItem.Count;i++)
		{
			TargetIdList.Add(TargetInfoItem[i].targetId);
		}
	}

	/// <summary>
	/// Measures the time from server time plus offset to endTime, truncated to whole seconds and
	/// clamped at zero. Example: 90061 s left gives 1 day 01:01:01, shown as "1", the day label,
	/// then "01:01:01". Zero or a past end returns an empty string, which the page shows as ended.
	/// </summary>
	public string TimeCountdown(DateTime endTime){
		long ServerTime=GameManager.Instance().GetServerTime();
		DateTime datetime=UtilTools.s_BaseTime.AddMilliseconds(ServerTime+GameManager.Instance().m_TimeOffset);
		System.TimeSpan jichaTime= endTime.Subtract(datetime);
		int restTime = (int)jichaTime.TotalSeconds;
		if(restTime <= 0)
		{
			restTime = 0;
		}
		System.TimeSpan timeSpan = new System.TimeSpan(0,0,restTime);
		Days = timeSpan.Days.ToString();
		if(timeSpan.Hours < 10)
		{
			Hours = "0"+ timeSpan.Hours.ToString();
		}else
			Hours = timeSpan.Hours.ToString();
		if(timeSpan.Minutes < 10)
		{
			Minutes = "0" + timeSpan.Minutes.ToString();
		}
		else
			Minutes = timeSpan.Minutes.ToString();
		if(timeSpan.Seconds < 10)
		{
			Seconds = "0" + timeSpan.Seconds.ToString();
		}
		else
			Seconds = timeSpan.Seconds.ToString();


		if (restTime == 0)
			return string.Empty;

		return Days + TextIndex.SIGNUI_257_1 + Hours + ":" + Minutes + ":" + Seconds;

	}
	/// <summary>
	/// The value is milliseconds after 1970-01-01; ToLocalTime treats this unspecified-kind
	/// DateTime as UTC when converting.
	/// </summary>
	public DateTime GetLocalTime(long _ServerTime) {
		DateTime time= new System.DateTime((1970),1,1,0,0,0,0);
		time=time.AddMilliseconds(_ServerTime);
		return time.ToLocalTime();
	}
	/// <summary>
	/// 收到服务端发送过来的信息
	/// </summary>
	/// <param name="Obj">Object.</param>
	public void OnMessage1328(MessageObject Obj){

		// Every field below is replaced from the response, so nothing from a previous message
		// survives.
		operate_active.C1328_TargetInfoRespMessage  infoItem=(operate_active.C1328_TargetInfoRespMessage)Obj.Obj;
		TextDatas=infoItem.showItem;
		EndTime=GetLocalTime(infoItem.showItem.endDate);
		CurrentActiveID=infoItem.showItem.activeItem.activeId;
		TargetInfoItem=infoItem.targetItems;
		ActiveItem=infoItem.operateActiveItem;
		existDoneNumAward=infoItem.existDoneNumAward;
		DoneAwardStatus=infoItem.doneAwardStatus;
		
		 TargetCondTagItem=infoItem.condTagItems;
		GetTargetIdListData();
		// TargetIdList[0] needs at least one target item in the response when this flag is set.
		if(IsReceiveTargetID)
		{
			TargetID=TargetIdList[0];
		}
		// These flags hand off to the UI: the page's Update builds tabs when IsShowTabPage is set
		// and runs the countdown while s_IsUpdate is set.
		IsListItemInitState=true;
		s_IsUpdate=true;
		IsReveiveInfo=true;
		IsShowTabPage=true;
		IsInitListItem=true;
	}
	/// <summary>
	/// time is in milliseconds, and integer division drops the remainder before the real seconds
	/// elapsed since saveTime are subtracted. Example: time 7200500 with 60.5 s elapsed gives
	/// 7139.5, truncated to 7139, shown as 0 days, 1 hour, 58 minutes. Fields are not zero-padded
	/// and seconds are not shown.
	/// </summary>
	public string AllAwardTimeCountdown(long time){
		currentTime = UnityEngine.Time.realtimeSinceStartup;
		float countdown = time/1000 - (currentTime - saveTime);

		System.TimeSpan timeSpan = new System.TimeSpan(0,0, (int)countdown);
		allAwardDays = timeSpan.Days.ToString();
		allAwardHours = timeSpan.Hours.ToString();
		allAwardMinutes = timeSpan.Minutes.ToString();

		return  allAwardDays + TextIndex.SIGNUI_257_1+allAwardHours + TextIndex.SIGNUI_257_2+allAwardMinutes+ TextIndex.SIGNUI_257_3;
	}

}
