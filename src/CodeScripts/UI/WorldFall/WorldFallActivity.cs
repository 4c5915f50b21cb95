/*
 * Shows the text of a world-fall activity. While the panel is enabled it listens for messages 1336
 * and 1345, stores the activity item and its start and end times converted to local time in
 * WorldFallDatasManager, then refreshes the title, time range and description labels from that
 * store. Start caches the widgets and the scroll panel's starting offsets, which ResetPosition
 * restores on each later enable.
 */
using UnityEngine;
using operate_active;

public class WorldFallActivity : MonoBehaviour
{

    private GameObject mPanelPage;
    private GameObject mSubPanelPage;
    private GameObject mActivityContent;
    private GameObject mActivityTimeContent;
	private GameObject mTitleText;

    private float PanelY;
    private float PanelOffsetY;


	// Use this for initialization
	void Start ()
    {
        mPanelPage = transform.FindChild("PanelPage").gameObject;
        mSubPanelPage = mPanelPage.transform.FindChild("SubPanelPage").gameObject;

        mActivityContent = mSubPanelPage.transform.FindChild("ActivityContent").gameObject;
        mActivityTimeContent = mPanelPage.transform.FindChild("ActivityTimeContent").gameObject;

		mTitleText = mPanelPage.transform.FindChild("TitleText").gameObject;

        // The starting y position and clip offset of the scrolling sub panel are kept so
        // ResetPosition can move it back to where it began.
        PanelY = mSubPanelPage.transform.localPosition.y;
        PanelOffsetY = mSubPanelPage.GetComponent<UIPanel>().clipOffset.y;
	}

    void InitDatas()
    {
		mTitleText.GetComponent<UILabel>().text = (WorldFallDatasManager.Instance().TextDatas).title;

		// Shows the range as start, a dash, then end, using the strings already converted to local
		// time.
		mActivityTimeContent.GetComponent<UILabel>().text = WorldFallDatasManager.Instance().StartTime + "-" + WorldFallDatasManager.Instance().EndTime;
		mActivityContent.GetComponent<UILabel>().text = (WorldFallDatasManager.Instance().TextDatas).activeDesc;
    }

    void OnEnable()
    {
        // Unity calls OnEnable before Start, so on the first enable mSubPanelPage is still null
        // and the reset is skipped.
        ResetPosition();
        
        MessageHandle.instance().RegisterMessage(1336, OnMessage1336);
        MessageHandle.instance().RegisterMessage(1345, OnMessage1345);
    }

    void OnDisable()
    {
        // Handlers are removed on disable to match the registration in OnEnable, so a disabled
        // panel stops reacting to these messages.
        MessageHandle.instance().UnRegisterMessage(1336, OnMessage1336);
        MessageHandle.instance().UnRegisterMessage(1345, OnMessage1345);
    }

    void OnMessage1336(MessageObject Obj)
    {
        C1336_WorldFallInfoRespMessage rev = (C1336_WorldFallInfoRespMessage)Obj.Obj;
        WorldFallDatasManager.Instance().TextDatas = rev.showItem;
        WorldFallDatasManager.Instance().StartTime = ActivityManageData.Instance().GetLocalTime(rev.showItem.startDate);
        WorldFallDatasManager.Instance().EndTime = ActivityManageData.Instance().GetLocalTime(rev.showItem.endDate);
        InitDatas();
    }

    void OnMessage1345(MessageObject Obj)
    {
        C1345_OperateFavorableRespMessage rev = (C1345_OperateFavorableRespMessage)Obj.Obj;
        WorldFallDatasManager.Instance().TextDatas = rev.item;
        WorldFallDatasManager.Instance().TextDatas = rev.item;
        WorldFallDatasManager.Instance().StartTime = ActivityManageData.Instance().GetLocalTime(rev.item.startDate);
        WorldFallDatasManager.Instance().EndTime = ActivityManageData.Instance().GetLocalTime(rev.item.endDate);
        InitDatas();
    }

    void ResetPosition()
    {
        if (mSubPanelPage != null)
        {
            // Both the panel's position and its clipOffset are put back, returning the scrolled
            // content to where Start found it.
            mSubPanelPage.transform.localPosition = new Vector3(mSubPanelPage.transform.localPosition.x, PanelY, mSubPanelPage.transform.localPosition.z);
            mSubPanelPage.GetComponent<UIPanel>().clipOffset = new Vector2(mSubPanelPage.GetComponent<UIPanel>().clipOffset.x, PanelOffsetY);
        }
    }
}
