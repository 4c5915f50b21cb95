/*
 * Shows two recharge cards and routes their buy buttons, using data from the server's 1337
 * response. Start caches the widget references once, and InitDatas later writes into them. While
 * the object is enabled, OnMessage1337 copies the response into the shared TimeLimitDatasManager
 * singleton, formats the start and end times, and then calls InitDatas to redraw both cards. The
 * month and year click handlers read the same singleton list to decide whether to warn, open
 * recharge, or open the daily tasks.
 */
using UnityEngine;
using System;

public class TimeLimitActivity : MonoBehaviour
{
    GameObject mPanelPage;
    GameObject mSubPanelPage;
    GameObject mActivityContent;
    GameObject mTitleText;

    GameObject mMonthCard;
    GameObject mMonthBuy;
    UISprite mMonthBuyLable;
    UILabel mMonthName;
    UILabel mMonthDesc;
    UILabel mMonthDayNum;
    UILabel mMonthDiamondsNum;
    GameObject mMonthBuyedBG;
    GameObject mMonthPromp;

    GameObject mYearCard;
    GameObject mYearBuy;
    UISprite mYearBuyLable;
    UILabel mYearName;
    UILabel mYearDesc;
    UILabel mYearDayNum;
    UILabel mYearDiamondsNum;
    GameObject mYearBuyedBG;
    GameObject mYearPromp;

    UILabel mMonthNeedGold;
    UILabel mYearNeedGold;

    /// <summary>
    /// Starting y position and clip offset of the sub panel, captured in Start so that
    /// ResetPosition can put the scrolled panel back where it began.
    /// </summary>
    float PanelY;
    float PanelOffsetY;
    // Use this for initialization
    void Start()
    {
        // Each path is resolved once against the prefab layout. If a child is missing, FindChild
        // returns null, and the following .gameObject or GetComponent call throws.
        mPanelPage = transform.FindChild("PanelPage").gameObject;
        mSubPanelPage = mPanelPage.transform.FindChild("SubPanelPage").gameObject;
        mActivityContent = mSubPanelPage.transform.FindChild("ActivityContent").gameObject;
        mMonthCard = mSubPanelPage.transform.FindChild("MonthCard").gameObject;
        mYearCard = mSubPanelPage.transform.FindChild("YearCard").gameObject;

        mMonthBuy = mMonthCard.transform.FindChild("MonthGoBuy").gameObject;
        // The "GoBuyLabel" child is a UISprite, not a UILabel. InitDatas changes its spriteName to
        // show the button's state.
        mMonthBuyLable = mMonthBuy.transform.FindChild("GoBuyLabel").GetComponent<UISprite>();
        mYearBuy = mYearCard.transform.FindChild("YearGoBuy").gameObject;
        mYearBuyLable = mYearBuy.transform.FindChild("GoBuyLabel").GetComponent<UISprite>();

        mTitleText = mPanelPage.transform.FindChild("TitleText").gameObject;
        
        mMonthName = mMonthCard.transform.FindChild("MoneyDesc").GetComponent<UILabel>();
        mYearName = mYearCard.transform.FindChild("MoneyDesc").GetComponent<UILabel>();

        mMonthDesc = mMonthCard.transform.FindChild("Desc/Desc").GetComponent<UILabel>();
        mMonthDayNum = mMonthCard.transform.FindChild("Desc/DiamondLeft").GetComponent<UILabel>();
        mMonthDiamondsNum = mMonthCard.transform.FindChild("Desc/DiamondsNum").GetComponent<UILabel>();

        mYearDesc = mYearCard.transform.FindChild("Desc/Desc").GetComponent<UILabel>();
        mYearDayNum = mYearCard.transform.FindChild("Desc/DiamondLeft").GetComponent<UILabel>();
        mYearDiamondsNum = mYearCard.transform.FindChild("Desc/DiamondsNum").GetComponent<UILabel>();

        mMonthBuyedBG = mMonthCard.transform.FindChild("BuyedBg").gameObject;
        mYearBuyedBG = mYearCard.transform.FindChild("BuyedBg").gameObject;

        mMonthPromp = mMonthCard.transform.FindChild("GoodsPrompt").gameObject;
        mYearPromp = mYearCard.transform.FindChild("GoodsPrompt").gameObject ;

        // Assigning onClick replaces any handler already set on the listener, so the two buttons
        // each have exactly one click handler from this class.
        UIEventListener MonthBuyListener = UIEventListener.Get(mMonthBuy);
        MonthBuyListener.onClick = OnClickMonthGoBuy;
        UIEventListener YearBuyListener = UIEventListener.Get(mYearBuy);
        YearBuyListener.onClick = OnClickYearGoBuy;

        // Recorded after the layout is found, before any scrolling has happened.
        PanelY = mSubPanelPage.transform.localPosition.y;
        PanelOffsetY = mSubPanelPage.GetComponent<UIPanel>().clipOffset.y;
    }

    /// <summary>
    /// Expects TextDatas and cardItemsList to be filled, which OnMessage1337 does just before
    /// calling this method.
    /// </summary>
    void InitDatas()
    {
        mTitleText.GetComponent<UILabel>().text = TimeLimitDatasManager.Instance().TextDatas.title;
        // A startDate of 0 shows a fixed activity-time text instead of a "start-end" range.
        if (TimeLimitDatasManager.Instance().TextDatas.startDate == 0)
        {
            mActivityContent.GetComponent<UILabel>().text = TextIndex.ACTIVITYTIME_0_0;
        }
        else
        {
            mActivityContent.GetComponent<UILabel>().text = TimeLimitDatasManager.Instance().StartTime + "-" + TimeLimitDatasManager.Instance().EndTime;

        }

        // Only items of type 1 (month card) and type 2 (year card) are shown; other types are
        // skipped. If two items share a type, the later one overwrites the earlier one because
        // both write into the same widgets.
        for (int i = 0; i < TimeLimitDatasManager.Instance().cardItemsList.Count; i++)
        {
            if (TimeLimitDatasManager.Instance().cardItemsList[i].type == 1)
            {
                operate_active.LimitCardItem item = TimeLimitDatasManager.Instance().cardItemsList[i];

                mMonthName.text = item.name;
                // Replace changes every "}" in the template into the number of effect days.
                mMonthDesc.text = TextIndex.YUEKA_CHIXU.Replace("}", item.effectDay.ToString());
                // Gold still needed to activate the card. For example, rechargeGold 300 with
                // curRechargeGold 120 shows 180. At 300 or more recharged, the result is 0 or less
                // and the line is hidden.
                int needgold = item.rechargeGold - item.curRechargeGold;
                // The remaining-gold line is also hidden once state is 1, whatever the gold totals
                // are.
                if (needgold <= 0 || TimeLimitDatasManager.Instance().cardItemsList[i].state == 1)
                {
                    mMonthDayNum.gameObject.SetActive(false);
                }
                else
                {
                    mMonthDayNum.gameObject.SetActive(true);
                    mMonthDayNum.text = TextIndex.YUEKA_JIHUO.Replace("}", needgold.ToString());
                }

                mMonthDiamondsNum.text = TextIndex.YUEKA_ZENGSONG.Replace("}", item.dayAwardGold.ToString());
                // With open 0, only the prompt is shown; the button sprite and BuyedBg keep their
                // previous state. An open value other than 0 or 1 changes none of these widgets.
                if (TimeLimitDatasManager.Instance().cardItemsList[i].open == 0)
                {
                    mMonthPromp.SetActive(true);
                }
                else if (TimeLimitDatasManager.Instance().cardItemsList[i].open == 1)
                {
                    mMonthPromp.SetActive(false);
                    // State 0 shows the recharge sprite with no purchased background. State 1
                    // shows the purchased background and a different sprite.
                    if (TimeLimitDatasManager.Instance().cardItemsList[i].state == 0)
                    {
                        mMonthBuyedBG.SetActive(false);
                        mMonthBuyLable.spriteName = "chongzhi2";
                    }
                    else if (TimeLimitDatasManager.Instance().cardItemsList[i].state == 1)
                    {
                        mMonthBuyedBG.SetActive(true);
                        mMonthBuyLable.spriteName = "chongzhi3";
                    }
                }
            }
            else if (TimeLimitDatasManager.Instance().cardItemsList[i].type == 2)
            {
                operate_active.LimitCardItem item = TimeLimitDatasManager.Instance().cardItemsList[i];

                mYearName.text = item.name;
                mYearDesc.text = TextIndex.YUEKA_CHIXU.Replace("}", item.effectDay.ToString());
                int needgold = item.rechargeGold - item.curRechargeGold;
                if (needgold <= 0 || TimeLimitDatasManager.Instance().cardItemsList[i].state == 1)
                {
                    mYearDayNum.gameObject.SetActive(false);
                }
                else
                {
                    mYearDayNum.gameObject.SetActive(true);
                    mYearDayNum.text = TextIndex.YUEKA_JIHUO.Replace("}", needgold.ToString());
                }
                mYearDiamondsNum.text = TextIndex.YUEKA_ZENGSONG.Replace("}", item.dayAwardGold.ToString());
                if (TimeLimitDatasManager.Instance().cardItemsList[i].open == 0)
                {
                    mYearPromp.SetActive(true);
                }
                else if (TimeLimitDatasManager.Instance().cardItemsList[i].open == 1)
                {
                    mYearPromp.SetActive(false);
                    if (TimeLimitDatasManager.Instance().cardItemsList[i].state == 0)
                    {
                        mYearBuyedBG.SetActive(false);
                        mYearBuyLable.spriteName = "ShouChong_ChongZhi";
                    }
                    else if (TimeLimitDatasManager.Instance().cardItemsList[i].state == 1)
                    {
                        mYearBuyedBG.SetActive(true);
                        mYearBuyLable.spriteName = "chongzhi_lingqu";
                    }
                }

            }
        }
    }

    /// <summary>
    /// Registering in OnEnable and unregistering in OnDisable means 1337 responses reach this panel
    /// only while it is active.
    /// </summary>
    void OnEnable()
    {
        MessageHandle.instance().RegisterMessage(1337, OnMessage1337);
    }
    void OnDisable()
    {
        MessageHandle.instance().UnRegisterMessage(1337, OnMessage1337);
    }

    /// <summary>
    /// Overwrites the shared singleton with the response, so the click handlers and any other
    /// reader see the latest card state.
    /// </summary>
    void OnMessage1337(MessageObject Obj)
    {
        operate_active.C1337_LimitCardInfoRespMessage me = (operate_active.C1337_LimitCardInfoRespMessage)Obj.Obj;
        TimeLimitDatasManager.Instance().TextDatas = me.showItem;
        TimeLimitDatasManager.Instance().cardItemsList = me.cardItems;
        // Start and end dates are converted to display strings once, here, and InitDatas then only
        // joins them.
        TimeLimitDatasManager.Instance().StartTime = ActivityManageData.Instance().GetLocalTime(me.showItem.startDate);
        TimeLimitDatasManager.Instance().EndTime = ActivityManageData.Instance().GetLocalTime(me.showItem.endDate);

        InitDatas();
    }

    /// <summary>
    /// Looks up the type 1 item. With open 0 it shows a red message. With open 1 and state 0 it
    /// opens recharge. With open 1 and state 1 it opens the daily tasks, if the hero's level
    /// allows.
    /// </summary>
    void OnClickMonthGoBuy(GameObject obj)
    {
        AudioManager.Instance().PlayUIAudio("ButtonOK");
        for (int i = 0; i < TimeLimitDatasManager.Instance().cardItemsList.Count; i++)
        {
            if (TimeLimitDatasManager.Instance().cardItemsList[i].type == 1)
            {
                if (TimeLimitDatasManager.Instance().cardItemsList[i].open == 0)
                {
                    PopMsgData.Instance().ShowPopMsg(TextIndex.CARD_0_0, Color.red, 1f, null);
                }
                else if (TimeLimitDatasManager.Instance().cardItemsList[i].open == 1)
                {
                    if (TimeLimitDatasManager.Instance().cardItemsList[i].state == 0)
                    {
                        GoToDataManager.Instance().RechargeUI(GAMEUI.UI_ACTIVITY, 0);
                    }
                    else if (TimeLimitDatasManager.Instance().cardItemsList[i].state == 1)
                    {
                        // For example, a hero at level 15 with an open level of 20 gets
                        // DAILY_TASK_OPEN with "[x]" replaced by 20. The method then returns,
                        // which also ends the loop.
                        if (HeroData.s_heroData.m_Level < TaskNewUIData.m_DailyOpenLevel)
                        {
                            string _value = TextIndex.DAILY_TASK_OPEN;
                            _value = _value.Replace("[x]", TaskNewUIData.m_DailyOpenLevel.ToString());
                            PopMsgData.Instance().ShowPopMsg(_value, base.gameObject, 1f);
                            return;
                        }
                        GoToDataManager.Instance().DayTaskUI(GAMEUI.UI_ACTIVITY);
                    }
                }
            }
        }
       
         
    }

    /// <summary>
    /// Same decision flow as OnClickMonthGoBuy, applied to the type 2 item.
    /// </summary>
    void OnClickYearGoBuy(GameObject obj)
    {
        AudioManager.Instance().PlayUIAudio("ButtonOK");
        for (int i = 0; i < TimeLimitDatasManager.Instance().cardItemsList.Count; i++)
        {
            if (TimeLimitDatasManager.Instance().cardItemsList[i].type == 2)
            {
                if (TimeLimitDatasManager.Instance().cardItemsList[i].open == 0)
                {
                    PopMsgData.Instance().ShowPopMsg(TextIndex.CARD_0_0, Color.red, 1f, null);
                }
                else if (TimeLimitDatasManager.Instance().cardItemsList[i].open == 1)
                {
                    if (TimeLimitDatasManager.Instance().cardItemsList[i].state == 0)
                    {
                        GoToDataManager.Instance().RechargeUI(GAMEUI.UI_ACTIVITY, 0);
                    }
                    else if (TimeLimitDatasManager.Instance().cardItemsList[i].state == 1)
                    {
                        if (HeroData.s_heroData.m_Level < TaskNewUIData.m_DailyOpenLevel)
                        {
                            string _value = TextIndex.DAILY_TASK_OPEN;
                            _value = _value.Replace("[x]", TaskNewUIData.m_DailyOpenLevel.ToString());
                            PopMsgData.Instance().ShowPopMsg(_value, base.gameObject, 1f);
                            return;
                        }
                        GoToDataManager.Instance().DayTaskUI(GAMEUI.UI_ACTIVITY);
                    }
                }
            }
        }
        
    }

    /// <summary>
    /// The null check covers calls made before Start has cached the sub panel.
    /// </summary>
    void ResetPosition()
    {
        if (mSubPanelPage != null)
        {
            // Position and clip offset are restored together, so the visible clip area lines up
            // with the contents again.
            mSubPanelPage.transform.localPosition = new Vector3(mSubPanelPage.transform.localPosition.x, PanelY, mSubPanelPage.transform.localPosition.z);
            mSubPanelPage.GetComponent<UIPanel>().clipOffset = new Vector2(mSubPanelPage.GetComponent<UIPanel>().clipOffset.x, PanelOffsetY);
        }
    }
}
