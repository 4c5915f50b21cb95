/*
 * Runs the target activity page. Awake caches the panel parts and a scroll baseline, and Update
 * polls flags set by ServerTargetDatasManager. When IsShowTabPage is raised it builds one tab per
 * condition type found in the selected target, chooses a starting tab and refreshes the list.
 * While s_IsUpdate is set it rewrites the remaining-time label every frame. A refresh re-enables
 * ServerTargetItemManager, which reloads its rows, then scrolls to the first claimable row. Tab
 * clicks change CondType and Compare in the manager before refreshing, since rows read Compare
 * when they render.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Linq;
using operate_active;

public  class ServenTargetPageActivity:MonoBehaviour {
	private static ServenTargetPageActivity current;
	private GameObject mPanelPage;
	private GameObject mSubPanelPage;
	private GameObject mActivityContent;
	private UILabel mActivityTimeContent;
	private GameObject mPackage;
	private GameObject mTitleText;
	private GameObject mPageTab;
	List<TargetCondItem> data=new List<TargetCondItem>();
	private float PanelY;
	private float PanelOffsetY;
	private string timeTemp;
	void Awake()
	{
		mPanelPage=transform.FindChild("PanelPage").gameObject;
		mSubPanelPage=mPanelPage.transform.FindChild("SubPanelPage").gameObject;
		mActivityContent=mPanelPage.transform.FindChild("ActivityContent").gameObject;
		mActivityTimeContent=mPanelPage.transform.FindChild("ActivityTimeContent").GetComponent<UILabel>();
		mPackage=mSubPanelPage.transform.FindChild("Package").gameObject;
		mTitleText=mPanelPage.transform.FindChild("TitleText").gameObject;
		mPageTab=mPanelPage.transform.FindChild("PageTab").gameObject;
		// The starting panel y and clip offset are kept as the origin that ResetPosition measures
		// each scroll from.
		PanelY=mSubPanelPage.transform.localPosition.y;
		PanelOffsetY=mSubPanelPage.GetComponent<UIPanel>().clipOffset.y;
		// The static current lets UpdateData refresh the page; it is set only once Awake has run.
		current=this;
	}
    private void InitDatas()
	{
		mTitleText.GetComponent<UILabel>().text=ServerTargetDatasManager.Instance().TextDatas.title;
		mActivityContent.GetComponent<UILabel>().text=ServerTargetDatasManager.Instance().TextDatas.activeDesc;
	}
	public static void UpdateData(){
		current.InitData ();

	}
	/// <summary>
	/// Order matters. Re-enabling the list reloads rows for the current tab, and ResetPosition then
	/// reads the manager's PageDataList to pick the scroll target.
	/// </summary>
	public void InitData(){
		ItemAddCompanent();//先添加组件
		InitDatas();
		ResetPosition();
	}
	
	void OnDisable()
	{
	}
	void Update(){

		if(ServerTargetDatasManager.Instance().IsShowTabPage)
		{
			GetDataTypeDeal();

			ServerTargetDatasManager.Instance().IsShowTabPage=false;
		}

		if(!ServerTargetDatasManager.Instance().s_IsUpdate)
		{
			return;
		}
		// An empty string means the countdown reached zero, so the ended text is shown instead of
		// a time.
		timeTemp= ServerTargetDatasManager.Instance().TimeCountdown(ServerTargetDatasManager.Instance().EndTime);
		if(string.IsNullOrEmpty(timeTemp))
		{
			mActivityTimeContent.text = TextIndex.SERVERTARGETITEM_47_0;
		}
		else
		{
			mActivityTimeContent.text = TextIndex.SERVERTARGETTIME_94_0 +timeTemp;
		}

	}
    void OnEable()
    {
        ServerTargetDatasManager.Instance().s_IsUpdate = true;
    }
	/// <summary>
	/// Tab objects are named Tab0, Tab1 and so on, and condTypeDic maps those names to condition
	/// types. CondType and Compare are set before InitData so the reloaded rows filter and colour
	/// by the new tab.
	/// </summary>
	void OnClickTab(GameObject button)
	{

		foreach(KeyValuePair<string,int> temp in ServerTargetDatasManager.Instance().condTypeDic)
		{
			if (button.name == temp.Key) 
			{
				ServerTargetDatasManager.Instance().CondType = temp.Value;
				SetCompare(ServerTargetDatasManager.Instance().CondType) ;
				InitData();
			}
		}
		SetOtherButtonState(button.name);

	}
	/// <summary>
	/// Scrolls to the first claimable row, else the first unmet row, else the top. Example: a first
	/// claimable row at index 3 moves the panel to PanelY+330 and the clip offset to
	/// PanelOffsetY-330. Then 0.1 is added twice, ending at PanelOffsetY-329.8.
	/// </summary>
	private void ResetPosition()
	{
		int i=0;
		int j=110;
		bool IsChange=false;
		if(mSubPanelPage!=null)
		{
			for(int index=0;index<ServerTargetDatasManager.Instance().PageDataList.Count;index++)
			{
				if(ServerTargetDatasManager.Instance().PageDataList[index].state==1)
				{
					IsChange=true;
					i =index;
					break;
				}
			}
			if(!IsChange)
			{
				for(int index=0;index<ServerTargetDatasManager.Instance().PageDataList.Count;index++)
				{
					if(ServerTargetDatasManager.Instance().PageDataList[index].state==2)
					{
						i =index;
						break;
					}
				}
			}

			mSubPanelPage.transform.localPosition
				= new Vector3(mSubPanelPage.transform.localPosition.x,PanelY,mSubPanelPage.transform.localPosition.z);
			mSubPanelPage.GetComponent<UIPanel>().clipOffset 
				= new Vector2(mSubPanelPage.GetComponent<UIPanel>().clipOffset.x,PanelOffsetY);
			mSubPanelPage.transform.localPosition
				= new Vector3(mSubPanelPage.transform.localPosition.x,PanelY+i*j,mSubPanelPage.transform.localPosition.z);
			mSubPanelPage.GetComponent<UIPanel>().clipOffset 
				= new Vector2(mSubPanelPage.GetComponent<UIPanel>().clipOffset.x,PanelOffsetY-i*j);
			mSubPanelPage.GetComponent<UIPanel>().clipOffset 
				= new Vector2(mSubPanelPage.GetComponent<UIPanel>().clipOffset.x, 
				              PanelOffsetY-i*j+0.1f);
			mSubPanelPage.GetComponent<UIPanel>().clipOffset 
				= new Vector2(mSubPanelPage.GetComponent<UIPanel>().clipOffset.x, 
				              mSubPanelPage.GetComponent<UIPanel>().clipOffset.y+0.1f);

		}		
	}
	/// <summary>
	/// Activating mPackage first means a new component's OnEnable runs during AddComponent. An
	/// existing one is disabled and enabled again so its OnEnable reloads the rows.
	/// </summary>
	private void ItemAddCompanent()
	{

		mPackage.SetActive(true);
		ServerTargetItemManager servenTarget=mPackage.GetComponent<ServerTargetItemManager>();
		if(servenTarget==null)
		{
			servenTarget=mPackage.AddComponent<ServerTargetItemManager>();
		}
		else
		{
			servenTarget.enabled=false;
			servenTarget.enabled=true;
		}
	}
	/// <summary>
	/// Rebuilds the tabs from scratch: both maps are cleared and every tab hidden first, so no tab
	/// from an earlier target remains.
	/// </summary>
	private void GetDataTypeDeal()
	{
		ServerTargetDatasManager.Instance().condTypeDic.Clear();
		ServerTargetDatasManager.Instance().condTypeObjDic.Clear();
		
		for(int i=0;i<mPageTab.transform.childCount;i++)
        {
			mPageTab.transform.GetChild(i).gameObject.SetActive(false);
        }
		
		data=ServerTargetDatasManager.Instance().GetCondItemListData(ServerTargetDatasManager.Instance().TargetID);
		ServerTargetDatasManager.Instance().tempTagItem.Clear();
		// Keeps the tag items whose condType occurs in the target's rows, once per type, in
		// tag-list order. Example: tags of types 1 and 2 with rows of types 2, 1, 2 keep both
		// tags, type 1 first. Because the types are unique, the Add calls below never meet a
		// duplicate key.
		for(int i=0;i<ServerTargetDatasManager.Instance().TargetCondTagItem.Count;i++)
		{
			for(int j=0;j<data.Count;j++)
			{
				if(ServerTargetDatasManager.Instance().TargetCondTagItem[i].condType==data[j].condType)
				{
					if( ServerTargetDatasManager.Instance().tempTagItem.Count>0)
					{
						bool IsCompareType=true;
						for(int z=0;z< ServerTargetDatasManager.Instance().tempTagItem.Count;z++)
						{
							//判断要遍历的条件转态是否已经重复
							if(ServerTargetDatasManager.Instance().tempTagItem[z].condType == data[j].condType)
							{
								IsCompareType=false;
							}
						}
						if(IsCompareType)
						{
							ServerTargetDatasManager.Instance().tempTagItem.Add(ServerTargetDatasManager.Instance().TargetCondTagItem[i]);
						}
					}
					else
					{
						ServerTargetDatasManager.Instance().tempTagItem.Add(ServerTargetDatasManager.Instance().TargetCondTagItem[i]);
					}

				}
			}
		}
		
		// Needs a child named Tab plus the index for each kept tag, each with a Tab label child.
		for(int z=0;z<ServerTargetDatasManager.Instance().tempTagItem.Count;z++)
		{

			GameObject  gobj=mPageTab.transform.FindChild("Tab"+z).gameObject;
			gobj.SetActive(true);
			gobj.transform.FindChild("Tab").GetComponent<UILabel>().text=ServerTargetDatasManager.Instance().tempTagItem[z].condTagName;
			UIEventListener.Get(gobj).onClick +=OnClickTab;
			ServerTargetDatasManager.Instance().condTypeDic.Add(gobj.name,ServerTargetDatasManager.Instance().tempTagItem[z].condType);
			ServerTargetDatasManager.Instance().condTypeObjDic.Add(ServerTargetDatasManager.Instance().tempTagItem[z].condType,gobj);

		}
		// The selection moves only on a new response or a list click. The first tag sets CondType
		// and Compare, then InitTabPage may move them to a tab with a claimable row, and both
		// flags are cleared.
		if(ServerTargetDatasManager.Instance().IsReceiveTargetID || ServerTargetDatasManager.Instance().IsClickListItem)
		{
			if(ServerTargetDatasManager.Instance().tempTagItem.Count>0)
			{
				ServerTargetDatasManager.Instance().CondType = ServerTargetDatasManager.Instance().tempTagItem[0].condType;
				SetCompare(ServerTargetDatasManager.Instance().CondType) ;			
			}
			SetOtherButtonState("Tab"+InitTabPage()	);
			ServerTargetDatasManager.Instance().IsReceiveTargetID=false;
			ServerTargetDatasManager.Instance().IsClickListItem=false;
		}
		
		InitData();
		UpdatePoint();
	}
	private void SetButtonSelectState(UILabel lable)
	{	
		lable.color = new Color (0.21176471f,0.75294121f,0.99607843f);
	}
	private void SetButtonNoSelectState(UILabel lable)
	{	
		lable.color =new Color (0.5803922f,0.5803922f,0.5803922f);
	}
	/// <summary>
	/// Every child, hidden or not, needs Tab and Line children. Only the one named btnName is
	/// highlighted and underlined.
	/// </summary>
	private void SetOtherButtonState(string btnName)
	{		
		for(int i =0;i<mPageTab.transform.childCount;i++)
		{
			Transform cobj=mPageTab.transform.GetChild(i);
			UILabel lable=cobj.transform.FindChild ("Tab").GetComponent<UILabel> ();
			if(cobj.name!=btnName)
			{
				SetButtonNoSelectState(lable);
				cobj.FindChild("Line").gameObject.SetActive(false);
			}
			else{
				SetButtonSelectState(lable);
				cobj.FindChild("Line").gameObject.SetActive(true);
			}
		}
	}
	/// <summary>
	/// A tab gets a red point when any of its rows has state 1. Each lookup here overwrites the
	/// manager's PageDataList, so afterwards it holds the last tab's rows.
	/// </summary>
	private void UpdatePoint()
	{
		foreach(KeyValuePair<int,GameObject> temp in ServerTargetDatasManager.Instance().condTypeObjDic)
		{
			bool IsstateOne=false;
			List<TargetCondItem> data=ServerTargetDatasManager.Instance().GetCondItemListData(ServerTargetDatasManager.Instance().TargetID,temp.Key);
			for(int i=0;i<data.Count;i++)
			{
				if(data[i].state==1)
				{
					IsstateOne=true;
				}	
			}
			GameObject obj=temp.Value.transform.FindChild("RedPoint").gameObject;
			if(IsstateOne)
			{				
				obj.SetActive(true);
			}
			else
			{
				obj.SetActive(false);
			}
			
		}	
	}
	/// <summary>
	/// The outer loop does not stop at a match, so the last key with a claimable row wins, and
	/// CondType and Compare follow it. Example: keys 1, 2, 3 with claimable rows in types 1 and 3
	/// return index 2 and set CondType 3. With none, 0 is returned and CondType stays as set
	/// before.
	/// </summary>
	private int InitTabPage()
	{
		int index=0;
		int[] key=ServerTargetDatasManager.Instance().condTypeObjDic.Keys.ToArray();

		for(int i=0;i<key.Length;i++)
		{
			bool IsGo=false;
			List<TargetCondItem> data=ServerTargetDatasManager.Instance().GetCondItemListData(ServerTargetDatasManager.Instance().TargetID,key[i]);
			for(int j=0;j<data.Count;j++)
			{
				if(data[j].state==1)
				{
					index=i;
					ServerTargetDatasManager.Instance().CondType=key[i];
					SetCompare(ServerTargetDatasManager.Instance().CondType) ;
					break;
				}
			}
		}
		return index;
	}
	/// <summary>
	/// Takes compare from the matching kept tag; with no match, Compare keeps its old value.
	/// </summary>
	private void SetCompare(int type)
	{
		for(int i=0;i<ServerTargetDatasManager.Instance().tempTagItem.Count;i++)
		{
			if(ServerTargetDatasManager.Instance().tempTagItem[i].condType == type)
			{
				ServerTargetDatasManager.Instance().Compare=ServerTargetDatasManager.Instance().tempTagItem[i].compare;
			}
		}
	}




}
