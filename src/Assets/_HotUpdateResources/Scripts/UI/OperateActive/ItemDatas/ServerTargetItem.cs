/*
 * Drives the rows of a target condition list. ServerTargetItemManager, an NGUI wrap content, picks
 * the rows for the selected target and tab from ServerTargetDatasManager and hands each visible
 * child a TargetCondItem through ServerTargetItem.SetInfo. Each row shows its progress and a
 * button whose text and clickability follow the row's state: 1 is claimable, 2 is unmet and 3 is
 * claimed. Clicking a claimable row sends request 1329 and records the row in a static field, so
 * GoodsRewards can later switch that same row to claimed.
 */
using UnityEngine;
using System.Collections.Generic;
using operate_active;

public  class ServerTargetItem : MonoBehaviour {
	private static ServerTargetItem current;
	private GameObject mPackages;
	private GameObject mCondLable;
	private GameObject mGetReward;
	private UILabel mGetRewardLable;
	
	private TargetCondItem mDatas;
	
	bool haveGet;
	private int mCondIndex;
	private bool IsInit;
	private int mTargetId;
	/// <summary>
	/// Caches the child objects and hooks the click once. Wrap content reuses rows, so SetInfo
	/// calls this every time and it returns early after the first.
	/// </summary>
	private void Init()
	{
		if(IsInit)
		{
			return;
		}
		mPackages=transform.FindChild("Packages").gameObject;
		mCondLable=transform.FindChild("CondLable").gameObject;
		mGetReward=transform.FindChild("GetReward").gameObject;
		mGetRewardLable=mGetReward.transform.FindChild("GoRewardLabel").gameObject.GetComponent<UILabel>();
		UIEventListener listener = UIEventListener.Get(mGetReward);
		listener.onClick =  this.OnClickGetReward;
		IsInit=true;
	}
	public void SetInfo(TargetCondItem _Data,int targetId)
	{
		Init ();
		mDatas = _Data;
		mCondIndex=mDatas.condIndex;
		mTargetId=targetId;
		// Compare 0 marks the current value red while it is below the target, and Compare 1 while
		// it is above it. Example: Compare 0, curValue 3, condValue 5 gives desc([ff0000]3[-]/5),
		// with the 3 in red. Any other Compare leaves the label text as it was from the row's last
		// use.
		if(ServerTargetDatasManager.Instance().Compare==0)
		{
			if(_Data.curValue < _Data.condValue)
			{
				mCondLable.GetComponent<UILabel>().text = mDatas.condDesc +"([ff0000]" + _Data.curValue +"[-]/" +_Data.condValue +")";
			}
			else
			{
				mCondLable.GetComponent<UILabel>().text = mDatas.condDesc +"("+_Data.curValue +"/" +_Data.condValue +")";
			}
		}
		else if(ServerTargetDatasManager.Instance().Compare==1)
		{
			if(_Data.curValue > _Data.condValue)
			{
				mCondLable.GetComponent<UILabel>().text = mDatas.condDesc +"([ff0000]"  + _Data.curValue +"[-]/" +_Data.condValue +")";
			}
			else
			{
				mCondLable.GetComponent<UILabel>().text = mDatas.condDesc +"("+_Data.curValue +"/" +_Data.condValue +")";
			}
		}
		
		PackageManager.Instance.InitPackageDatas(mPackages);
		InitState();
		
		
	}

	private void OnClickGetReward(GameObject button)
	{
		AudioManager.Instance().PlayUIAudio ("ButtonOK");
		// State 1 asks the server for this condition's reward; state 2 jumps to the screen named
		// by forwardItem. The row's look is not changed here; it changes only when GoodsRewards
		// runs.
		if(mDatas.state == 1)
		{
			MessageSendManager.Instance().SendProto1329(ServerTargetDatasManager.Instance().CurrentActiveID, mTargetId, mCondIndex);
			ActivityManageData.Instance().IsUpdateListItem=false;
		}
		else if(mDatas.state == 2)
		{
			GoToDataManager.Instance().SwitchUI(mDatas.forwardItem.forwardType,mDatas.forwardItem.forwardId,GAMEUI.UI_SERVENTARGET);
		}
		// The row is stored for every click, whatever its state, and GoodsRewards works on this
		// stored row, so it depends on a click having happened first.
		current=this;
	}

	/// <summary>
	/// Sets the button by state. State 1 enables a yellow claim button. State 2 with a forward item
	/// enables a go-to button unless countExpired is 1. State 2 without a forward item, and state
	/// 3, disable it in grey. Other states leave the button as the row last showed it.
	/// </summary>
	private void InitState()
	{
		if(mDatas.state == 1)
		{
			mGetRewardLable.text = TextIndex.SERVERTARGETITEM_41_0;
			mGetReward.GetComponent<BoxCollider2D>().enabled =true;
			ServenTargetActivity.ChangeButtonState(mGetReward,"buttonYellow");
			ActivityFontColor.Instance().WriteNormalEffect(mGetRewardLable);
		}
		else if(mDatas.state == 2)
		{
			if(mDatas.forwardItem != null)
			{
				if(ServerTargetDatasManager.Instance().TextDatas.countExpired == 1)
				{
					mGetRewardLable.text = TextIndex.SERVERTARGETITEM_47_0;
					mGetReward.GetComponent<BoxCollider2D>().enabled =false;
					ActivityManageUI.ChangeButtonState(mGetReward,"button_hui");
					ActivityFontColor.Instance().GrayEffect(mGetRewardLable);
				}
				else
				{
					mGetRewardLable.text = TextIndex.SERVERTARGETITEM_45_0;
					mGetReward.GetComponent<BoxCollider2D>().enabled =true;
					ServenTargetActivity.ChangeButtonState(mGetReward,"buttonYellow");
					ActivityFontColor.Instance().WriteNormalEffect(mGetRewardLable);
				}
			}
			else
			{
				mGetRewardLable.text = TextIndex.SERVERTARGETITEM_41_0;
				mGetReward.GetComponent<BoxCollider2D>().enabled =false;
				ServenTargetActivity.ChangeButtonState(mGetReward,"button_hui");
				ActivityFontColor.Instance().GrayEffect(mGetRewardLable);
			}
			
		}
		else if(mDatas.state == 3)
		{
			mGetRewardLable.text = TextIndex.POWERPACKAGE_59_0;
			mGetReward.GetComponent<BoxCollider2D>().enabled =false;
			ServenTargetActivity.ChangeButtonState(mGetReward,"button_hui");
			ActivityFontColor.Instance().GrayEffect(mGetRewardLable);
		}
		
	}
	public static void GoodsRewards()
	{
		current.ChangState();
		ActivityPackageManager.Instance.GetGoodsRewards(current.mDatas);
	}
	
	/// <summary>
	/// Only a state-1 row changes: it takes the state-3 look and its data is set to 3. A second
	/// call therefore does nothing, and a later SetInfo on the same data shows it as claimed.
	/// </summary>
	private void ChangState()
	{
		if(mDatas.state == 1)
		{
			mGetRewardLable.text = TextIndex.POWERPACKAGE_59_0;
			mGetReward.GetComponent<BoxCollider2D>().enabled =false;
			ServenTargetActivity.ChangeButtonState(mGetReward,"button_hui");
			ActivityFontColor.Instance().GrayEffect(mGetRewardLable);
			mDatas.state=3;
		}
	}
	
	
}
public class ServerTargetItemManager : UIWrapContent
{
	
	private int Count;
	
	List<TargetCondItem> data=new List<TargetCondItem>();
	
	
	/// <summary>
	/// itemSize 110 matches the 110 step the page uses to scroll to a row. Children past InCount
	/// are hidden, so a list shorter than the pool shows no stale rows.
	/// </summary>
	public void InitGridItemGameObj(int InCount)
	{
		this.itemSize=110;
		int childCount = transform.childCount;
		for(int i = 0, imax = transform.childCount; i < imax; ++i)
		{
			Transform t = transform.GetChild(i);
			if (i < InCount)
			{
				t.gameObject.SetActive(true);
				
			}
			else
			{
				t.gameObject.SetActive(false);
			}
		}
		Init(InCount - 1);
	}
	/// <summary>
	/// Runs on every enable, and the page toggles enabled to force this reload. Once tags are built
	/// it shows only the selected CondType; otherwise it shows the target's full list.
	/// </summary>
	private void OnEnable()
	{	
		if(ServerTargetDatasManager.Instance().tempTagItem.Count>0)
		{
			int type=ServerTargetDatasManager.Instance().CondType;
			data=ServerTargetDatasManager.Instance().GetCondItemListData(ServerTargetDatasManager.Instance().TargetID,type);
			Count=data.Count;
		}
		else
		{
			data=ServerTargetDatasManager.Instance().GetCondItemListData(ServerTargetDatasManager.Instance().TargetID);
			Count=data.Count;
		}
		InitGridItemGameObj(Count);
		
		
	}
	protected override void UpdateItem(Transform item, int index)
	{
		if(data!=null)
		{
			ServerTargetItem serverTargetItem=item.gameObject.GetComponent<ServerTargetItem>();//绑定组件
			if(serverTargetItem==null)
			{
				serverTargetItem=item.gameObject.AddComponent<ServerTargetItem>();
			}
			// Indexes beyond data leave the row as it was. GetPackageInfo is called for the same
			// condIndex before SetInfo, which then lays out the packages.
			if (index < data.Count)//设置基本参数
			{
				ActivityPackageManager.Instance.GetPackageInfo(data,data[index].condIndex);
				serverTargetItem.SetInfo(data[index],ServerTargetDatasManager.Instance().TargetID);
				
			}
		}
	}
	
}
