/*
 * Shows a discount activity page. OnEnable subscribes to message 1338. Each response is copied
 * into the DiscountDatasManager singleton, the DiscountItemManager on the Package object is
 * started or restarted, and the title, description and date labels are filled. The list is then
 * scrolled so the first item whose rewardStatus is not 3 sits at the top. Start records the
 * sub-panel's starting Y and clip offset, and ResetPosition measures every scroll from those
 * values, so Start must run before the first response.
 */
using UnityEngine;

public class DiscountActivity : MonoBehaviour
{

    private GameObject mPanelPage;
    private GameObject mSubPanelPage;
    private GameObject mActivityContent;

    private GameObject mActivityTimeContent;
    private GameObject mPackage;
    private GameObject mTitleText;
    private GameObject mRechargeButton;//充值按钮

    /// <summary>
    /// Baseline Y position and clip-offset Y of the sub-panel, recorded once in Start and reused by
    /// every ResetPosition.
    /// </summary>
    private float PanelY;
    private float PanelOffsetY;
    public static bool IsInitData = false;

    void Start()
    {
        mPanelPage = transform.FindChild("PanelPage").gameObject;
        mSubPanelPage = mPanelPage.transform.FindChild("SubPanelPage").gameObject;
        mActivityContent = mPanelPage.transform.FindChild("ActivityContent").gameObject;
        mActivityTimeContent = mPanelPage.transform.FindChild("ActivityTimeContent").gameObject;
        mPackage = mSubPanelPage.transform.FindChild("Package").gameObject;
        mTitleText = mPanelPage.transform.FindChild("TitleText").gameObject;
        mRechargeButton = mPanelPage.transform.FindChild("RechargeButton").gameObject;
        UIEventListener.Get(mRechargeButton).onClick += OnClickRecharge;
        PanelY = mSubPanelPage.transform.localPosition.y;
        PanelOffsetY = mSubPanelPage.GetComponent<UIPanel>().clipOffset.y;
    }

    /// <summary>
    /// Reads only from the singleton, so OnMessage1338 must store the response first.
    /// </summary>
    void InitDatas()
    {
        mTitleText.GetComponent<UILabel>().text = DiscountDatasManager.Instance().TextDatas.title;
        mActivityContent.GetComponent<UILabel>().text = DiscountDatasManager.Instance().TextDatas.activeDesc;
		
		// A startDate of 0 shows a fixed text instead of a date range; otherwise the label reads
		// StartTime-EndTime, both converted to local time by OnMessage1338.
		if (DiscountDatasManager.Instance().TextDatas.startDate==0)
		{
		    mActivityTimeContent.GetComponent<UILabel>().text =TextIndex.ACTIVITYTIME_0_0;
		}
		else{
		     mActivityTimeContent.GetComponent<UILabel>().text =DiscountDatasManager.Instance().StartTime+"-"+DiscountDatasManager.Instance().EndTime;
		}
    }

    void OnEnable()
    {
        MessageHandle.instance().RegisterMessage(1338, OnMessage1338);
    }

    void OnDisable()
    {
        MessageHandle.instance().UnRegisterMessage(1338, OnMessage1338);
        // Hiding Package here means the next response's ItemAddCompanent activates it again.
        mPackage.SetActive(false); 
    }

    private void OnMessage1338(MessageObject Obj)
    {
        // All fields are stored before the item component is started and the labels are filled,
        // because both read them back from the singleton.
        operate_active.C1338_OperateDiscountRespMessage message = (operate_active.C1338_OperateDiscountRespMessage)Obj.Obj;
        DiscountDatasManager.Instance().TextDatas = message.showItem;
        DiscountDatasManager.Instance().StartTime = ActivityManageData.Instance().GetLocalTime(message.showItem.startDate);
        DiscountDatasManager.Instance().EndTime = ActivityManageData.Instance().GetLocalTime(message.showItem.endDate);
        DiscountDatasManager.Instance().DiscountItemDatasList = message.operateDiscountItemList;

        ItemAddCompanent();
        InitDatas();
        ResetPosition();

        ActivityListItem.UpdateCurrentPoint(message.showItem.activeItem);
    }
    /// <summary>
    /// Picks the first item whose rewardStatus is not 3 and scrolls to it. Each row is assumed to
    /// be 130 units tall. If the list is empty or every item has status 3, the index stays 0 and
    /// the panel returns to its baseline.
    /// </summary>
    void ResetPosition()
    {
        int mLastIndex = 0;
        int mOffsetY = 130;
        if (mSubPanelPage != null)
        {
            for (int i = 0; i < DiscountDatasManager.Instance().DiscountItemDatasList.Count; i++)
            {
                if (DiscountDatasManager.Instance().DiscountItemDatasList[i].rewardStatus != 3)
                {
                    mLastIndex = i;
                    break;
                }
            }

            // Resets the panel to the baseline before applying the new shift, so shifts from
            // earlier responses do not add up.
            mSubPanelPage.transform.localPosition = new Vector3(mSubPanelPage.transform.localPosition.x, PanelY, mSubPanelPage.transform.localPosition.z);
            mSubPanelPage.GetComponent<UIPanel>().clipOffset = new Vector2(mSubPanelPage.GetComponent<UIPanel>().clipOffset.x, PanelOffsetY);
            // Moving the panel up by n*130 while moving the clip offset down by the same amount
            // scrolls the view without moving its on-screen window. For example, first unclaimed
            // item at index 2: Y = PanelY+260 and clipOffset.y = PanelOffsetY-260.
            mSubPanelPage.transform.localPosition = new Vector3(mSubPanelPage.transform.localPosition.x, PanelY + mLastIndex * mOffsetY, mSubPanelPage.transform.localPosition.z);
            mSubPanelPage.GetComponent<UIPanel>().clipOffset = new Vector2(mSubPanelPage.GetComponent<UIPanel>().clipOffset.x, PanelOffsetY - mLastIndex * mOffsetY);

            //解决位置偏移问题
            mSubPanelPage.GetComponent<UIPanel>().clipOffset = new Vector2(mSubPanelPage.GetComponent<UIPanel>().clipOffset.x, PanelOffsetY - mLastIndex * mOffsetY + 0.1f);
            // This write and the one above leave clipOffset.y at PanelOffsetY - n*130 + 0.2.
            mSubPanelPage.GetComponent<UIPanel>().clipOffset = new Vector2(mSubPanelPage.GetComponent<UIPanel>().clipOffset.x, mSubPanelPage.GetComponent<UIPanel>().clipOffset.y + 0.1f);
        }
    }

    void ItemAddCompanent()
    {
        // The object is activated first, so a newly added component gets its Awake/OnEnable right
        // away.
        mPackage.SetActive(true);
        DiscountItemManager mPackageCompanent = mPackage.GetComponent<DiscountItemManager>();
        if (mPackageCompanent == null)
        {
            mPackageCompanent = mPackage.AddComponent<DiscountItemManager>();
        }
        else
        {
            // Turning the existing component off and on runs its OnDisable and OnEnable again, so
            // it rebuilds from the new list.
            mPackageCompanent.enabled = false;
            mPackageCompanent.enabled = true;
        }
    }

    /// <summary>
    /// Closes the activity UI before opening the recharge screen.
    /// </summary>
    void OnClickRecharge(GameObject obj)
    {
        AudioManager.Instance().PlayUIAudio("ButtonOK");
        UIManager.Instance().CloseUI(GAMEUI.UI_ACTIVITY, false, false);
        MainUIData.Instance().EnterRechargeUI();
    }
}
