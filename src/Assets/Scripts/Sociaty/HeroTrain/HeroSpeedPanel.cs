/*
 * Panel showing the player's speed-up counts, with a log list on the left and another list on the
 * right. On each show it fills both count labels from the stored proto 1902 response, makes both
 * list managers rebuild, resets their scroll views and replays its tween. Its speed button either
 * sends proto 1905 or shows a notice when no uses remain. Its back button raises a flag that
 * SociatyHeroTrainUI picks up to return to the main panel.
 */
using UnityEngine;
using herotrain;

public class HeroSpeedPanel : MonoBehaviour
{

    UILabel mSpeedCount;
    UILabel mBeSpeedCount;

    UIScrollView mLeftScrollView;
    UIScrollView mRightScrollView;

    HeroSpeedLogManager mLogManager;
    OtherHeroSpeedManager mOtherManager;


    TweenScale m_TweenScale;
    void Awake()
    {
        mSpeedCount = transform.FindChild("SpeedCount").GetComponent<UILabel>();
        mBeSpeedCount = transform.FindChild("BeSpeedCount").GetComponent<UILabel>();
        mLeftScrollView = transform.FindChild("LeftList").GetComponent<UIScrollView>();
        mLogManager = transform.FindChild("LeftList/Grid").gameObject.AddComponent<HeroSpeedLogManager>();
        mRightScrollView = transform.FindChild("RightList").GetComponent<UIScrollView>();
        mOtherManager = transform.FindChild("RightList/Grid").gameObject.AddComponent<OtherHeroSpeedManager>();
        transform.FindChild("Button/ButtonBG").gameObject.AddComponent<UIEventListener>().onClick = OnClickBack;
        transform.FindChild("Button1/ButtonBG").gameObject.AddComponent<UIEventListener>().onClick = OnClickSpeed;
        transform.FindChild("UnChanged/Close").gameObject.AddComponent<UIEventListener>().onClick = OnClickClose;
        m_TweenScale = transform.GetComponent<TweenScale>();
    }
    void OnEnable()
    {
        // mDataSpeed must already hold a response here, since helpNum and helpedNum feed the two
        // labels.
        C1902_HeroTrainCampRespMessage message = SociatyHeroTrainUIData.Instance().mDataSpeed;
        mSpeedCount.text = TextIndex.SpeedCount + message.helpNum;
        mBeSpeedCount.text = TextIndex.BeSpeedCount + message.helpedNum;
        // Turning each manager off and on makes its OnEnable run again against current data.
        mOtherManager.enabled = false;
        mOtherManager.enabled = true;
        mRightScrollView.ResetPosition();
        mLogManager.enabled = false;
        mLogManager.enabled = true;
        mLeftScrollView.ResetPosition();
        if (m_TweenScale != null)
        {
            m_TweenScale.enabled = true;
            m_TweenScale.ResetToBeginning();
        }
    }
    void OnClickClose(GameObject obj)
    {
        
    }
    /// <summary>
    /// A helpNum above zero sends the request. Otherwise the OK dialog is shown and HandleMessage
    /// is subscribed to its click.
    /// </summary>
    void OnClickSpeed(GameObject obj)
    {
        if (SociatyHeroTrainUIData.Instance().mDataSpeed.helpNum > 0)
        {
            MessageSendManager.Instance().SendProto1905();
        }
        else
        {
            ConfirmationUI.sConfirmationUI.clickEvent += HandleMessage;
            ConfirmationUI.sConfirmationUI.Show(ConfirmationType.OK, TextIndex.NoSpeedCount, 1, null, null,false, null, false);
        }
    }
    /// <summary>
    /// Unsubscribes itself on the first click, so each dialog shown adds one handler and then
    /// removes it.
    /// </summary>
    void HandleMessage(int id)
    {
        ConfirmationUI.sConfirmationUI.clickEvent -= HandleMessage;
    }
    void OnClickBack(GameObject obj)
    {
        // Raises the close flag instead of hiding the panel directly; SociatyHeroTrainUI.Update
        // swaps in the main panel and clears the flag.
        SociatyHeroTrainUIData.Instance().SetFlag((int)ESociatyFlagHeroTrain.BL_SPEED_PANEL_CLOSE, (int)ESociatyFlag.HAS_MANAGER);
    }

    /// <summary>
    /// Refreshes only the speed count label; it is called when the R_UPDATE_COUNT flag is handled.
    /// </summary>
    public void UpdateCount()
    {
        mSpeedCount.text = TextIndex.SpeedCount + SociatyHeroTrainUIData.Instance().mDataSpeed.helpNum;
    }
}
