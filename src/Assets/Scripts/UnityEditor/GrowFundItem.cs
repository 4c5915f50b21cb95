/*
 * One row of the fund list. SetInfo looks up the child widgets once, copies the award's condition
 * text and gold, and styles the row by rewardStatus. A click on a claimable row sends request 1313
 * and stores the row in current. The static GoodsRewards later marks that row as claimed and shows
 * a pop message.
 */
using UnityEngine;
using operate_active;

public class GrowFundItem : MonoBehaviour
{
	/// <summary>
	/// The row whose button was clicked last; GoodsRewards acts on it, so it is null until some row
	/// has been clicked.
	/// </summary>
	static GrowFundItem current;

	GameObject mBGLeft;
	GameObject mDiamondsBG;
	UILabel    mDiamindsNum;
	UILabel    mCondDesc;
	GameObject mGetReward;
	UILabel    mGetRewardLable;
	GameObject mpackageBG;

	GrowFundAwardItem mDatas;

	bool haveGet;

	int mCondValue;

	bool IsInit;
	
	void Init () 
	{		
		// The lookups run only once per row, even though a reused row gets SetInfo many times.
		if(!IsInit)
		{
			mBGLeft = transform.FindChild("BGLeft").gameObject;
			mCondDesc     = transform.FindChild("CondDescLable").GetComponent<UILabel>();
			mDiamondsBG   = transform.FindChild("DiamondsBG").gameObject;
			mDiamindsNum  = mDiamondsBG.transform.FindChild("DiamondsNum").GetComponent<UILabel>();

			mGetReward      = transform.FindChild("GetReward").gameObject;
			mGetRewardLable = transform.FindChild("GoRewardLabel").gameObject.GetComponent<UILabel>();
			mpackageBG = mGetReward.transform.FindChild("packageBG").gameObject;
			UIEventListener button = UIEventListener.Get(mGetReward);
			button.onClick = OnClickGetReward;
			IsInit = true;
		}
	}

	public void SetInfo(GrowFundAwardItem _Data)
	{
		Init();
		mDatas = _Data;
		mCondValue 			= mDatas.condValue;
		mCondDesc.text      = mDatas.condDesc;
		mDiamindsNum.text   = mDatas.rewardGold.ToString();
		InitState();
	}


	void OnClickGetReward(GameObject button)
	{
		AudioManager.Instance().PlayUIAudio("ButtonOK");
		if(mDatas.rewardStatus == 1)//可以领取
		{
			// The request carries the activity ID and this row's condition value.
			MessageSendManager.Instance().SendProto1313(GrowFundDatas.Instance().CurrentActiveID,mCondValue);
			ActivityManageData.Instance().IsUpdateListItem = false;
		}

		current = this;
	}

	void InitState()
	{
		// Status 1 makes the button clickable and yellow. Status 2 shows it blue with the collider
		// off. Status 3 hides it. Any other value leaves the row styled as it was before.
		if(mDatas.rewardStatus == 1)
		{
			mGetRewardLable.text = TextIndex.SERVERTARGETITEM_41_0;
			mGetReward.GetComponent<BoxCollider2D>().enabled = true;
			ActivityManageUI.ChangeButtonState(mGetReward,"YellowRight");
			ActivityManageUI.ChangeButtonState(mBGLeft,"YellowLeft");
			mpackageBG.SetActive(true);
			mGetReward.SetActive(true);
			ActivityFontColor.Instance().WriteNormalEffect(mGetRewardLable);
			ActivityFontColor.Instance().WriteNormalEffect(mCondDesc);
		}
		else if(mDatas.rewardStatus == 2)
		{
			mGetRewardLable.text = TextIndex.SERVERTARGETITEM_41_1;
			mGetReward.GetComponent<BoxCollider2D>().enabled = false;
			ActivityManageUI.ChangeButtonState(mGetReward,"BlueRight");
			ActivityManageUI.ChangeButtonState(mBGLeft,"BlueLeft");
			mpackageBG.SetActive(false);
			mGetReward.SetActive(true);
			ActivityFontColor.Instance().GrayEffect(mGetRewardLable);
			ActivityFontColor.Instance().GrayEffect(mCondDesc);
		}
		else if(mDatas.rewardStatus == 3)
		{
			mGetRewardLable.text = TextIndex.POWERPACKAGE_59_0;
			mGetReward.GetComponent<BoxCollider2D>().enabled = false;
			mGetReward.SetActive(false);
			ActivityManageUI.ChangeButtonState(mBGLeft,"GrayLeft");
			ActivityFontColor.Instance().GrayEffect(mGetRewardLable);
			ActivityFontColor.Instance().GrayEffect(mCondDesc);
		}
	}

	public static void GoodsRewards()
	{
		// This needs a row to have been clicked first, because current is set only in
		// OnClickGetReward.
		current.ChangState();

		PopMsgData.Instance().ShowPopMsg(TextIndex.GROWTHFUNDACTIVITY_2819_0,Color.green,1f,null);
	}

	void ChangState()
	{
		// This acts only on a row still in status 1. It applies the claimed look and records
		// status 3 on the row's data.
		if(mDatas.rewardStatus == 1)
		{
			mGetRewardLable.text = TextIndex.POWERPACKAGE_59_0;
			mGetReward.GetComponent<BoxCollider2D>().enabled = false;
			mGetReward.SetActive(false);
			ActivityManageUI.ChangeButtonState(mBGLeft,"GrayLeft");
			ActivityFontColor.Instance().GrayEffect(mGetRewardLable);
			ActivityFontColor.Instance().GrayEffect(mCondDesc);
			mDatas.rewardStatus = 3;
		}
	}
}
