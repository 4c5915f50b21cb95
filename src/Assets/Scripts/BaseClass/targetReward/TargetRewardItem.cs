/*
 * Shows one target-reward condition row with a progress label, a reward package area and a button
 * whose text, collider and sprite follow the row's state value. A click in state 1 with the goal
 * met sends proto 1329 with the current activity, target and condition index, and a click in state
 * 2 jumps to another UI. The clicked row is stored in the static current, so the static
 * GoodsRewards acts on the last clicked row, moving it to state 3 and passing its data on.
 */
using UnityEngine;
using operate_active;

public class TargetRewardItem : MonoBehaviour {

	/// <summary>
	/// Null until the first click, so GoodsRewards needs a click to have happened first.
	/// </summary>
	private static TargetRewardItem current;
	
	/// <summary>
	/// 礼包
	/// </summary>
	private GameObject mPackages;
	/// <summary>
	/// 任务完成条件
	/// </summary>
	private GameObject mCondLable;
	/// <summary>
	/// 领取奖励按钮
	/// </summary>
	private GameObject mGetReward;
	/// <summary>
	/// 按钮文本
	/// </summary>
	private UILabel mGetRewardLable;
	
	private bool IsInit;
	private TargetCondItem mDatas;
	
	private bool haveGet = false;
		
	private int mCondIndex;

	public int GetRewardLevel()
	{
		// Reads the integer after the first five characters of condDesc; a shorter description or
		// a non-numeric tail makes Substring or int.Parse throw.
		return int.Parse(this.mDatas.condDesc.Substring(5,mDatas.condDesc.Length-5));
	}
	public int GetRewardState()
	{
		return mDatas.state;
	}

	void Init ()
	{
		if(!IsInit)
		{
			mPackages 		= transform.FindChild("Packages").gameObject;
			mCondLable 		= transform.FindChild("CondLable").gameObject;
			mGetReward 		= transform.FindChild("GetReward").gameObject;
			
			mGetRewardLable = mGetReward.transform.FindChild("GoRewardLabel").gameObject.GetComponent<UILabel>();
			
			// Assigned rather than added, so the button keeps a single click handler.
			UIEventListener.Get(mGetReward).onClick 		= OnClickGetReward;
			
			IsInit = true;			
		}		
	}
	public void SetInfo(TargetCondItem _Data)
	{
		Init();
		
		mDatas = _Data;

		mCondIndex = mDatas.condIndex;

		// Three label forms: a pay attribute with VIP level at least condValue shows its value,
		// price tip and fixed text; otherwise progress is shown, with the current value in red
		// NGUI colour markup while below the goal, e.g. cur 3 and cond 5 give condDesc +
		// "([ff0000]3[-]/5)".
		if(_Data.recvPayAttr != null && RechargeUIData.Instance().vipLevel >= _Data.condValue)
		{
			mCondLable.GetComponent<UILabel>().text = _Data.recvPayAttr.attriValue + UtilTools.GetPriceTip(_Data.recvPayAttr.attriType) + TextIndex.GROWTHFUNDACTIVITY_157_0;
		}
		else if(_Data.curValue < _Data.condValue)
		{
			mCondLable.GetComponent<UILabel>().text = mDatas.condDesc  + "([ff0000]" + _Data.curValue + "[-]/" + _Data.condValue +")";
		}
		else
		{
			mCondLable.GetComponent<UILabel>().text = mDatas.condDesc  + "(" + _Data.curValue + "/" + _Data.condValue +")";
		}

		PackageManager.Instance.InitPackageDatas(mPackages);
		
		InitState();
	}
	
	void OnClickGetReward(GameObject button)
	{
		AudioManager.Instance().PlayUIAudio("ButtonOK");
		// Claiming needs both state 1 and a met goal; state 1 below the goal only plays the sound
		// and records the row.
		if(mDatas.state == 1 && mDatas.curValue >= mDatas.condValue)
		{
			MessageSendManager.Instance().SendProto1329(TargetRewardDatas.Instance().CurrentActiveID,TargetRewardDatas.Instance().CurrentTargetID,mCondIndex);
			ActivityManageData.Instance().IsUpdateListItem = false;
		}	
		else if(mDatas.state == 2)
		{
			GoToDataManager.Instance().SwitchUI(mDatas.forwardItem.forwardType,mDatas.forwardItem.forwardId,GAMEUI.UI_ACTIVITY);
		}
		current = this;
	}


	
	/// <summary>
	/// Maps state to button look: 1 enables it; 2 enables it only with a forward target and
	/// countExpired not 1; state 3 and the other state-2 cases grey it and disable its collider.
	/// Other state values leave the button untouched.
	/// </summary>
	void InitState ()
	{
		if(mDatas.state == 1)
		{
			if(mDatas.recvPayAttr != null)
			{
				mGetRewardLable.text = TextIndex.GROWTHFUNDACTIVITY_157_0;
			}
			else 
			{
				mGetRewardLable.text = TextIndex.SERVERTARGETITEM_41_0;
			}			
			mGetReward.GetComponent<BoxCollider2D>().enabled = true;	
			ActivityManageUI.ChangeButtonState(mGetReward,"buttonYellow");
			ActivityFontColor.Instance().WriteNormalEffect(mGetRewardLable);		
		}
		else if(mDatas.state == 2)
		{
			if(mDatas.forwardItem != null)
			{
				if(TargetRewardDatas.Instance().TextDatas.countExpired == 1)
				{
					mGetRewardLable.text = TextIndex.SERVERTARGETITEM_47_0;
					mGetReward.GetComponent<BoxCollider2D>().enabled = false;
					ActivityManageUI.ChangeButtonState(mGetReward,"button_hui");
					ActivityFontColor.Instance().GrayEffect(mGetRewardLable);
				}
				else
				{
					mGetRewardLable.text = TextIndex.SERVERTARGETITEM_45_0;	
					mGetReward.GetComponent<BoxCollider2D>().enabled = true;	
					ActivityManageUI.ChangeButtonState(mGetReward,"buttonYellow");
					ActivityFontColor.Instance().WriteNormalEffect(mGetRewardLable);
				}
			}
			else 
			{
				if(mDatas.recvPayAttr != null)
				{
					mGetRewardLable.text = TextIndex.GROWTHFUNDACTIVITY_157_0;
				}
				else 
				{
					mGetRewardLable.text = TextIndex.SERVERTARGETITEM_41_0;
				}
				mGetReward.GetComponent<BoxCollider2D>().enabled = false;
				ActivityManageUI.ChangeButtonState(mGetReward,"button_hui");
				ActivityFontColor.Instance().GrayEffect(mGetRewardLable);
			}
		}
		else if(mDatas.state == 3)
		{
			if(mDatas.recvPayAttr != null)
			{
				mGetRewardLable.text = TextIndex.VIPPREFERPACKAGE_58_0;
			}
			else 
			{
				mGetRewardLable.text = TextIndex.POWERPACKAGE_59_0;
			}
			mGetReward.GetComponent<BoxCollider2D>().enabled = false;
			ActivityManageUI.ChangeButtonState(mGetReward,"button_hui");
			ActivityFontColor.Instance().GrayEffect(mGetRewardLable);
		}		
	}
	
	
	
	
	public static void GoodsRewards()
	{
		current.ChangState();
		ActivityPackageManager.Instance.GetGoodsRewards(current.mDatas);
	}
	/// <summary>
	/// Only a state-1 row changes: it is greyed out and set to state 3, so InitState would draw it
	/// the same way on the next refresh.
	/// </summary>
	void ChangState()
	{
		if(mDatas.state == 1)
		{
			mGetRewardLable.text = TextIndex.POWERPACKAGE_59_0;
			mGetReward.GetComponent<BoxCollider2D>().enabled = false;	
			ActivityManageUI.ChangeButtonState(mGetReward,"button_hui");
			ActivityFontColor.Instance().GrayEffect(mGetRewardLable);
			mDatas.state = 3;
		}
	}
}
