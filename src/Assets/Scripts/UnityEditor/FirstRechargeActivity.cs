/*
 * Panel for the first-recharge activity. Awake caches child widgets and the sub-panel's starting
 * scroll position. Each enable restores that position, registers the 1302 handler and sends
 * request 1301 with the current activity ID. The reply stores the display text, replaces the
 * reward list, rebuilds the Package children and fills the title and description. The button label
 * doubles as state: a click claims (request 1303) when the label shows the claim text, and opens
 * the recharge screen otherwise.
 */
using UnityEngine;
using operate_active;

public class FirstRechargeActivity : MonoBehaviour 
{

	static FirstRechargeActivity current;

	GameObject mPanelPage;
	GameObject mSubPanelPage;


	GameObject mPackages;
	GameObject mActivityContent;

	GameObject mGoRecharge;
	UILabel mGoRechargeLabel;
	GameObject mTitleBG;
	GameObject mTitleText;
	GameObject mPromptContent;

	int mNeedGoldNum;


	float PanelY,PanelOffsetY;

	void Awake()
	{
		mPanelPage = transform.FindChild("PanelPage").gameObject;
		mSubPanelPage = mPanelPage.transform.FindChild("SubPanelPage").gameObject;
		mPackages = mSubPanelPage.transform.FindChild("Packages").gameObject;
		mActivityContent = mSubPanelPage.transform.FindChild("ActivityContent").gameObject;
		mTitleBG = mPanelPage.transform.FindChild("TitleBg").gameObject;
		mTitleText = mTitleBG.transform.FindChild("TitleText").gameObject;

		mGoRecharge = transform.FindChild("GoRecharge").gameObject;
		mGoRechargeLabel = mGoRecharge.transform.FindChild("GoRechargeLabel").GetComponent<UILabel>();
		mPromptContent = mGoRecharge.transform.FindChild("PromptContent").gameObject;

		
		UIEventListener button = UIEventListener.Get(mGoRecharge);
		button.onClick = OnClickGoRecharge;


		current = this;

		// The starting y and clip offset are kept so ResetPosition can undo any scrolling each
		// time the panel is enabled again.
		PanelY = mSubPanelPage.transform.localPosition.y;
		PanelOffsetY = mSubPanelPage.GetComponent<UIPanel>().clipOffset.y;

	}
	void InitPackageDatas()
	{
		ActivityPackageManager.Instance.GetPackageInfo(FirstPayDatasManager.Instance().SignRewardList,FirstPayDatasManager.Instance().CurrentActiveID);
		int childCount = mPackages.transform.childCount;
		// Children must be named Package1 to PackageN to match the child count; with 3 children,
		// Package1, Package2 and Package3 are looked up, and a missing name throws at .gameObject.
		for(int i=1; i<=childCount; i++)
		{
			GameObject PackChild = mPackages.transform.FindChild("Package"+i).gameObject;
			PackageGoods Package = PackChild.GetComponent<PackageGoods>();
			if(Package == null)
				Package = PackChild.AddComponent<PackageGoods>();
			Package.SetInfo();
		}
	}

	
	void OnEnable()
	{
		ResetPosition();

		// The handler is registered before the request goes out so the 1302 reply is caught;
		// OnDisable removes it.
		MessageHandle.instance().RegisterMessage(1302, OnMessage1302);
		MessageSendManager.Instance().SendProto1301(FirstPayDatasManager.Instance().CurrentActiveID);

		// The scan stops at the first entry whose ID differs, so only a leading run of matching
		// entries is checked. A matching status 1 shows the claim text, status 2 the recharge
		// text, and any other status moves on to the next entry.
		for(int i=0;i<ActivityManageData.Instance().OperateActiveNList.size;i++)
		{
			if(ActivityManageData.Instance().OperateActiveNList[i].activeId == FirstPayDatasManager.Instance().CurrentActiveID)
			{
				if(ActivityManageData.Instance().OperateActiveNList[i].status == 1)//可以领取
				{
					mGoRechargeLabel.text = TextIndex.POWERPACKAGE_65_0;
					break;
				}
				else if(ActivityManageData.Instance().OperateActiveNList[i].status == 2)
				{
					mGoRechargeLabel.text = TextIndex.FIRSTRECHARGEACTIVITY_75_0;
					break;
				}
			}
			else
			{
				break;
			}
		}


	}
	void OnDisable()
	{
		MessageHandle.instance().UnRegisterMessage(1302, OnMessage1302);
	}

	void OnMessage1302(MessageObject Obj)
	{
		// Order matters here: TextDatas must be set before InitDatas reads it, and the reward list
		// must be replaced before InitPackageDatas builds packages from it.
		C1302_FirstPayInfoRespMessage message = (C1302_FirstPayInfoRespMessage)Obj.Obj;
		FirstPayDatasManager.Instance().TextDatas = message.showItem;
		SetText(message.status);
		FirstPayDatasManager.Instance().GetData(message.condAwards);
		InitPackageDatas();
		InitDatas(message.minGold);
	}

	void Update()
	{
	}

	void SetText(int states)
	{
		// Any status other than 1 shows the recharge text.
		if(states == 1)
		{
			mGoRechargeLabel.text = TextIndex.POWERPACKAGE_65_0;
		}
		else
		{
			mGoRechargeLabel.text = TextIndex.FIRSTRECHARGEACTIVITY_75_0;
		}
	}


	void InitDatas(int minGold)
	{
		mTitleText.GetComponent<UILabel>().text = FirstPayDatasManager.Instance().TextDatas.title;
		mActivityContent.GetComponent<UILabel>().text = FirstPayDatasManager.Instance().TextDatas.activeDesc;
		mPromptContent.GetComponent<UILabel>().text = TextIndex.FIRSTRECHARGEACTIVITY_110_0;

		mNeedGoldNum = minGold;
	}

	void ResetPosition()
	{
		if(mSubPanelPage != null)
		{
			mSubPanelPage.transform.localPosition = new Vector3(mSubPanelPage.transform.localPosition.x,PanelY,mSubPanelPage.transform.localPosition.z);
			mSubPanelPage.GetComponent<UIPanel>().clipOffset = new Vector2(mSubPanelPage.GetComponent<UIPanel>().clipOffset.x,PanelOffsetY);
		}
	}

	void OnClickGoRecharge(GameObject obj)
	{
		AudioManager.Instance().PlayUIAudio("ButtonOK");
		// The label equals the claim text only after status 1, so its text picks between claiming
		// and opening recharge.
		if(mGoRechargeLabel.text == TextIndex.POWERPACKAGE_65_0)
		{
			MessageSendManager.Instance().SendProto1303();
			// Changing the label and turning off the collider blocks further clicks once the claim
			// request has been sent.
			mGoRechargeLabel.text = TextIndex.POWERPACKAGE_59_0;
			mGoRecharge.GetComponent<BoxCollider2D>().enabled = false;
			ActivityManageUI.ChangeButtonState(mGoRecharge,"button_hui");
		}
		else
		{
			MainUIData.Instance().EnterRechargeUI();
		}

		current = this;
	}

	/// <summary>
	/// Static, so it needs no instance. It refreshes package info from the stored reward list and
	/// activity ID, then calls SetFlag(1, 0) on the activity data.
	/// </summary>
	public static void ObjState()
	{

		ActivityPackageManager.Instance.GetPackageInfo(FirstPayDatasManager.Instance().SignRewardList,FirstPayDatasManager.Instance().CurrentActiveID);

		ActivityManageData.Instance().SetFlag(1,0);
	}
}
