/*
 * Shows the target reward activity page. Start caches the widgets and the sub panel's starting y
 * and clip offset. While the page is enabled, message 1441 stores the activity and target
 * conditions in TargetRewardDatas, refreshes the TargetRewardItemManager on Package, fills in the
 * title, description and time range, and scrolls the list to the first relevant condition.
 * OnDisable unregisters the handler and hides Package.
 */
using operate_active;
using UnityEngine;

public class TargetRewardActivity : MonoBehaviour
{
	private static TargetRewardActivity current;

	private GameObject mPanelPage;

	private GameObject mSubPanelPage;

	private GameObject mActivityContent;

	private GameObject mActivityTimeContent;

	private GameObject mPackage;

	private GameObject mTitleText;

	/// <summary>
	/// The sub panel's starting y and clip offset y, captured in Start. ResetPosition measures each
	/// scroll from these values.
	/// </summary>
	private float PanelY;

	private float PanelOffsetY;

	public static bool IsInitData;

	private void Start()
	{
		this.mPanelPage = base.transform.FindChild("PanelPage").gameObject;
		this.mSubPanelPage = this.mPanelPage.transform.FindChild("SubPanelPage").gameObject;
		this.mActivityContent = this.mPanelPage.transform.FindChild("ActivityContent").gameObject;
		this.mActivityTimeContent = this.mPanelPage.transform.FindChild("ActivityTimeContent").gameObject;
		this.mPackage = this.mSubPanelPage.transform.FindChild("Package").gameObject;
		this.mTitleText = this.mPanelPage.transform.FindChild("TitleText").gameObject;
		this.PanelY = this.mSubPanelPage.transform.localPosition.y;
		this.PanelOffsetY = this.mSubPanelPage.GetComponent<UIPanel>().clipOffset.y;
		TargetRewardActivity.current = this;
	}

	private void InitDatas()
	{
		this.mTitleText.GetComponent<UILabel>().text = TargetRewardDatas.Instance().TextDatas.title;
		this.mActivityContent.GetComponent<UILabel>().text = TargetRewardDatas.Instance().TextDatas.activeDesc;
		// A startDate of 0 shows fixed text instead of a start-end range.
		if (TargetRewardDatas.Instance().TextDatas.startDate == 0L)
		{
			this.mActivityTimeContent.GetComponent<UILabel>().text = TextIndex.ACTIVITYTIME_0_0;
			return;
		}
		this.mActivityTimeContent.GetComponent<UILabel>().text = TargetRewardDatas.Instance().StartTime + "-" + TargetRewardDatas.Instance().EndTime;
	}

	private void OnEnable()
	{
		MessageHandle.instance().RegisterMessage(1441, new MessageHandle.DelMessage(this.OnMessage1441));
	}

	private void OnDisable()
	{
		MessageHandle.instance().UnRegisterMessage(1441, new MessageHandle.DelMessage(this.OnMessage1441));
		// Hiding Package here means the next message 1441 re-activates it in ItemAddCompanent.
		this.mPackage.SetActive(false);
	}

	private void OnMessage1441(MessageObject Obj)
	{
		C1441_TargetOneInfoRespMessage c1441_TargetOneInfoRespMessage = (C1441_TargetOneInfoRespMessage)Obj.Obj;
		TargetRewardDatas.Instance().TextDatas = c1441_TargetOneInfoRespMessage.showItem;
		TargetRewardDatas.Instance().StartTime = ActivityManageData.Instance().GetLocalTime(c1441_TargetOneInfoRespMessage.showItem.startDate);
		TargetRewardDatas.Instance().EndTime = ActivityManageData.Instance().GetLocalTime(c1441_TargetOneInfoRespMessage.showItem.endDate);
		TargetRewardDatas.Instance().TargetInfoItem = c1441_TargetOneInfoRespMessage.targetItem;
		TargetRewardDatas.Instance().ActiveItem = c1441_TargetOneInfoRespMessage.operateActiveItem;
		TargetRewardDatas.Instance().TargetCondItemDatasList = c1441_TargetOneInfoRespMessage.targetItem.condItems;
		TargetRewardDatas.Instance().CurrentTargetID = c1441_TargetOneInfoRespMessage.targetItem.targetId;
		// The data is stored above before the item manager refresh, the texts and the scroll reset
		// run, since all three read TargetRewardDatas.
		this.ItemAddCompanent();
		this.InitDatas();
		this.ResetPosition();
		ActivityListItem.UpdateCurrentPoint(c1441_TargetOneInfoRespMessage.showItem.activeItem);
	}

	/// <summary>
	/// Scrolls to the first condition with state 1. If there is none, it scrolls to the first
	/// condition whose state is not 3, and otherwise to row 0. Rows are 100 units apart.
	/// </summary>
	private void ResetPosition()
	{
		int num = 0;
		int num2 = 100;
		bool flag = false;
		if (this.mSubPanelPage != null)
		{
			for (int i = 0; i < TargetRewardDatas.Instance().TargetCondItemDatasList.Count; i++)
			{
				if (TargetRewardDatas.Instance().TargetCondItemDatasList[i].state == 1)
				{
					flag = true;
					num = i;
					break;
				}
			}
			if (!flag)
			{
				for (int j = 0; j < TargetRewardDatas.Instance().TargetCondItemDatasList.Count; j++)
				{
					if (TargetRewardDatas.Instance().TargetCondItemDatasList[j].state != 3)
					{
						num = j;
						break;
					}
				}
			}
			// Resets to the saved start before applying the offset, so repeated calls do not add
			// up.
			this.mSubPanelPage.transform.localPosition = new Vector3(this.mSubPanelPage.transform.localPosition.x, this.PanelY, this.mSubPanelPage.transform.localPosition.z);
			this.mSubPanelPage.GetComponent<UIPanel>().clipOffset = new Vector2(this.mSubPanelPage.GetComponent<UIPanel>().clipOffset.x, this.PanelOffsetY);
			// For example, row 2 moves the panel y up by 200 and lowers the clip offset by 200.
			// After the two 0.1 steps below, the final offset is PanelOffsetY - 200 + 0.2.
			this.mSubPanelPage.transform.localPosition = new Vector3(this.mSubPanelPage.transform.localPosition.x, this.PanelY + (float)(num * num2), this.mSubPanelPage.transform.localPosition.z);
			this.mSubPanelPage.GetComponent<UIPanel>().clipOffset = new Vector2(this.mSubPanelPage.GetComponent<UIPanel>().clipOffset.x, this.PanelOffsetY - (float)(num * num2));
			this.mSubPanelPage.GetComponent<UIPanel>().clipOffset = new Vector2(this.mSubPanelPage.GetComponent<UIPanel>().clipOffset.x, this.PanelOffsetY - (float)(num * num2) + 0.1f);
			this.mSubPanelPage.GetComponent<UIPanel>().clipOffset = new Vector2(this.mSubPanelPage.GetComponent<UIPanel>().clipOffset.x, this.mSubPanelPage.GetComponent<UIPanel>().clipOffset.y + 0.1f);
		}
	}

	private void ItemAddCompanent()
	{
		this.mPackage.SetActive(true);
		TargetRewardItemManager targetRewardItemManager = this.mPackage.GetComponent<TargetRewardItemManager>();
		// A new component initializes through its own lifecycle. An existing one is disabled and
		// re-enabled so that its OnDisable and OnEnable callbacks run again with the new data.
		if (targetRewardItemManager == null)
		{
			targetRewardItemManager = this.mPackage.AddComponent<TargetRewardItemManager>();
			return;
		}
		targetRewardItemManager.enabled = false;
		targetRewardItemManager.enabled = true;
	}
}
