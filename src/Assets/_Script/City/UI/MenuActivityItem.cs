/*
 * Drives one activity button in the city menu. SetInfo fills the button's name, icon, countdown
 * and effects, registers it in a shared static list, and records its id and time in
 * MenuActivityData.menuDic. Update recomputes the effects, tip and red point every frame. A click
 * dispatches on MenuType to open a UI or send message 1453 with the item's Id. The static DisTime
 * uses the shared list to step every running countdown with a given id, and TimeCountdown hides
 * the timer at expiry and, for shop types 16 and 17, removes the menu entry.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

public class MenuActivityItem : MonoBehaviour
{
    /// <summary>
    /// Points at the item whose SetInfo ran most recently, so with several buttons it holds the
    /// last one configured.
    /// </summary>
    public static MenuActivityItem current;
    /// <summary>
    /// Registry of every configured item: entries are added once in SetInfo and removed in
    /// OnDestroy, so DisTime can reach live buttons by Id.
    /// </summary>
    private static readonly List<MenuActivityItem> s_items = new List<MenuActivityItem>();
    private UILabel mActivityName;
    /// <summary>
    /// Menu id used to choose effects and tips, to filter DisTime calls and as the argument of
    /// message 1453.
    /// </summary>
    private int Id;
    private int ActiviteId;
    private int MenuType;
    private UISprite Icon;
    private UILabel DisplayTime;
    //红点
    private GameObject mRedPoint;

    private GameObject mEffect;
    private GameObject mEffect1;
    private GameObject mEffect2;
    //tips
    private GameObject mTips;

    /// <summary>
    /// Two-digit pieces of the countdown text, rebuilt on each TimeCountdown call.
    /// </summary>
    string Hour = string.Empty;
    string Minutes = string.Empty;
    string Seconds = string.Empty;

    //保存当前时间
    DateTime SaveTime;
    //活动剩余时间
    int Receivetime;
    //是否保存时间
    bool IsSaveTime;

    /// <summary>
    /// Set on every click to the clicked item's MenuType and Id, before any UI opens, so other code
    /// can read which button was used last.
    /// </summary>
    public static int s_curSlectMenu = -1;
    public static int s_curSelctID = -1;
    private void Awake()
    {
        // Each named child must exist under this button, since every lookup result is dereferenced
        // at once and a missing child throws here.
        mActivityName = transform.FindChild("Name").GetComponent<UILabel>();
        DisplayTime = transform.FindChild("time").GetComponent<UILabel>();
        mRedPoint = transform.FindChild("RedPoint").gameObject;
        mTips = transform.FindChild("Tip").gameObject;
        Icon = gameObject.GetComponent<UISprite>();
        mEffect = transform.FindChild("ui_huodonganniu").gameObject;
        mEffect1 = transform.FindChild("ui_chongzhianniu").gameObject;
        mEffect2 = transform.FindChild("ui_shenmishangdian").gameObject;
    }

    /// <summary>
    /// Drops the item from the registry so DisTime never reaches a destroyed button.
    /// </summary>
    private void OnDestroy()
    {
        s_items.Remove(this);
    }
    //参数：name为活动名字；id为菜单的ID（用于发送协议）；IconName图片名字；timer剩余时间
    public void SetInfo(int index, string name, int id, int IconName, int time, int state,int type)
    {
        // The object name is built by string concatenation, not addition: index 3 gives "1003",
        // index 7 gives "2007".
        if (index < 6)
        {
            transform.name = 100 + index.ToString();
        }
        else
        {
            transform.name = 200 + index.ToString();
        }
        // The type checks run after the index check and override its name, so type 2 with index 2
        // gives "1802" whatever the index.
        if (type == 1)
        {
            transform.name = 190+index.ToString();
        }
        else if (type == 2 || type == 14)
        {
            transform.name = 180+index.ToString();
        }
        mActivityName.text = name;
        Icon.spriteName = IconName.ToString();
        Receivetime = time;
        Id = id;
        MenuType = type;
        // SaveTime is taken only for a running countdown, and the remaining time is later measured
        // from it as Receivetime minus the seconds elapsed since.
        if (time > 0)
        {
            SaveTime = DateTime.Now;
        }
        // All three effects are cleared first so that a reused button keeps none from a previous
        // SetInfo; id 29 then gets both mEffect and mEffect2.
        mEffect.SetActive(false);
        mEffect1.SetActive(false);
        mEffect2.SetActive(false);
        if (id == 3 || id == 29)
        {
            mEffect.SetActive(true);
        }
        if (id == 29)
        {
            mEffect2.SetActive(true);
        }
        if (id == 1)
        {
            mEffect1.SetActive(true);
        }

        //添加到dictionary
        if (!MenuActivityData.Instance().menuDic.ContainsKey(id))
        {
            // Only the first time seen for an id is stored, so later SetInfo calls with the same
            // id keep the earlier value.
            MenuActivityData.Instance().menuDic.Add(id, time);
        }

        // The item joins the registry once, however many times SetInfo is called on it.
        current = this;
        if (!s_items.Contains(this))
        {
            s_items.Add(this);
        }

        // The timer label is shown only for a positive time; zero or a negative time hides it, and
        // DisTime will then skip this item.
        if (Receivetime > 0)
        {
            GameManager.IsUpdate = true;
            DisplayTime.gameObject.SetActive(true);
        }
        else
        {
            DisplayTime.gameObject.SetActive(false);
        }

        // Each menu type maps to one hint id. When InitSetPoint returns true, the red point takes
        // the sprite from GetActiveHintIDType and is shown.
        if (MenuType == 3)
        {//运营活动
            if (MenuActivityData.Instance().InitSetPoint(HintManager.Hint_YunYing_ID) || MenuActivityData.Instance().IsDisPlayRedPoint)
            {
                mRedPoint.GetComponent<UISprite>().spriteName = MenuActivityData.Instance().GetActiveHintIDType(HintManager.Hint_YunYing_ID);
                mRedPoint.SetActive(true);
            }

            // This second check runs after the first one, so a red point turned on only through
            // IsDisPlayRedPoint is switched off again here when InitSetPoint returns false.
            if (!MenuActivityData.Instance().InitSetPoint(HintManager.Hint_YunYing_ID))
            {
                mRedPoint.SetActive(false);
            }
        }
        else if (MenuType == 13)//登录奖励
        {
            if (MenuActivityData.Instance().InitSetPoint(HintManager.Hint_DenLu_JiangLi) || MenuActivityData.Instance().IsDisPlayRedPoint)
            {
                mRedPoint.GetComponent<UISprite>().spriteName = MenuActivityData.Instance().GetActiveHintIDType(HintManager.Hint_DenLu_JiangLi);
                mRedPoint.SetActive(true);
            }

            if (!MenuActivityData.Instance().InitSetPoint(HintManager.Hint_DenLu_JiangLi))
            {
                mRedPoint.SetActive(false);
            }
        }
        else if (MenuType == 2)
        {//首充
            // For these types IsDisPlayRedPoint is not consulted, and the point depends on
            // InitSetPoint alone. Types 7 and 10 use the same hint id.
            if (MenuActivityData.Instance().InitSetPoint(HintManager.Hint_First_Pay_ID))
            {
                mRedPoint.GetComponent<UISprite>().spriteName = MenuActivityData.Instance().GetActiveHintIDType(HintManager.Hint_First_Pay_ID);
                mRedPoint.SetActive(true);
            }
            else
            {
                mRedPoint.SetActive(false);
            }
                
        }
        else if (MenuType == 6)
        {
            if (MenuActivityData.Instance().InitSetPoint(HintManager.Hint_YunYing2_ID))
            {
                mRedPoint.GetComponent<UISprite>().spriteName = MenuActivityData.Instance().GetActiveHintIDType(HintManager.Hint_YunYing2_ID);
                mRedPoint.SetActive(true);
            }
            else
            {
                mRedPoint.SetActive(false);
            }
        }
        else if (MenuType == 7)
        {
            if (MenuActivityData.Instance().InitSetPoint(HintManager.Hint_Seven_Day_Target_ID))
            {
                mRedPoint.GetComponent<UISprite>().spriteName = MenuActivityData.Instance().GetActiveHintIDType(HintManager.Hint_Seven_Day_Target_ID);
                mRedPoint.SetActive(true);
            }
            else
            {
                mRedPoint.SetActive(false);
            }
        }
        else if (MenuType == 10)
        {
            if (MenuActivityData.Instance().InitSetPoint(HintManager.Hint_Seven_Day_Target_ID))
            {
                mRedPoint.GetComponent<UISprite>().spriteName = MenuActivityData.Instance().GetActiveHintIDType(HintManager.Hint_Seven_Day_Target_ID);
                mRedPoint.SetActive(true);
            }
            else
            {
                mRedPoint.SetActive(false);
            }
        }
        else if (MenuType == 12)
        {
            if (MenuActivityData.Instance().InitSetPoint(HintManager.Hint_Guild_JIJIN))
            {
                mRedPoint.GetComponent<UISprite>().spriteName = MenuActivityData.Instance().GetActiveHintIDType(HintManager.Hint_Guild_JIJIN);
                mRedPoint.SetActive(true);
            }
            else
            {
                mRedPoint.SetActive(false);
            }
        }
        else if (MenuType == 20)
        {
            if (MenuActivityData.Instance().InitSetPoint(HintManager.Hint_FaceBook))
            {
                mRedPoint.GetComponent<UISprite>().spriteName = MenuActivityData.Instance().GetActiveHintIDType(HintManager.Hint_FaceBook);
                mRedPoint.SetActive(true);
            }
            else
            {
                mRedPoint.SetActive(false);
            }
        }
    }

    /// <summary>
    /// The per-frame state is recomputed from Id and MenuType, so the effect choices made in
    /// SetInfo last only until the first frame.
    /// </summary>
    void Update()
    {
        // Each effect shows only for its own id and only while IsCityUIStackFirst is true. Id 29
        // therefore keeps mEffect off here even though SetInfo turned it on.
        if (Id == 3 && UIManager.Instance().IsCityUIStackFirst())
        {
            mEffect.SetActive(true);
        }
        else
        {
            mEffect.SetActive(false);
        }
        if (Id == 1 && UIManager.Instance().IsCityUIStackFirst())
        {
            mEffect1.SetActive(true);
        }
        else
        {
            mEffect1.SetActive(false);
        }
        if (Id == 29 && UIManager.Instance().IsCityUIStackFirst())
        {
            mEffect2.SetActive(true);
        }
        else
        {
            mEffect2.SetActive(false);
        }
        // The tip shows for Id 2 up to and including hero level 25: level 25 shows it and level 26
        // hides it.
        if (Id == 2 && HeroData.s_heroData.m_Level <= 25)
        {
            mTips.SetActive(true);
        }
        else
        {
            mTips.SetActive(false);
        }
        // For these types IsDisPlayRedPoint forces the point on and sets showActivePoint, before
        // the point is passed to AddPoint and RemovePoint with its hint id.
        if(MenuType == 3)
        {
            if (MenuActivityData.Instance().IsDisPlayRedPoint)
            {
                mRedPoint.SetActive(true);
                MenuActivityData.Instance().showActivePoint = true;
            }
            MenuActivityData.Instance().AddPoint(HintManager.Hint_YunYing_ID, mRedPoint);
            MenuActivityData.Instance().RemovePoint(HintManager.Hint_YunYing_ID, mRedPoint);
        }
        if (MenuType == 13)//登录奖励
        {
            if (MenuActivityData.Instance().IsDisPlayRedPoint)
            {
                mRedPoint.SetActive(true);
                MenuActivityData.Instance().showActivePoint = true;
            }
            MenuActivityData.Instance().AddPoint(HintManager.Hint_DenLu_JiangLi, mRedPoint);
            MenuActivityData.Instance().RemovePoint(HintManager.Hint_DenLu_JiangLi, mRedPoint);
        }
        if (MenuType == 6)
        {
            if (MenuActivityData.Instance().IsDisPlayRedPoint)
            {
                mRedPoint.SetActive(true);
                MenuActivityData.Instance().showActivePoint = true;
            }
            MenuActivityData.Instance().AddPoint(HintManager.Hint_YunYing2_ID, mRedPoint);
            MenuActivityData.Instance().RemovePoint(HintManager.Hint_YunYing2_ID, mRedPoint);
        }
        // Type 14 shares the first-pay hint id with type 2 here, though SetInfo sets no red point
        // for it.
        if (MenuType == 2 || MenuType == 14)
        {
            MenuActivityData.Instance().AddPoint(HintManager.Hint_First_Pay_ID, mRedPoint);
            MenuActivityData.Instance().RemovePoint(HintManager.Hint_First_Pay_ID, mRedPoint);
        }
        if (MenuType == 7)
        {
            MenuActivityData.Instance().AddPoint(HintManager.Hint_Seven_Day_Target_ID, mRedPoint);
            MenuActivityData.Instance().RemovePoint(HintManager.Hint_Seven_Day_Target_ID, mRedPoint);
        }
        if (MenuType == 12)
        {
            MenuActivityData.Instance().AddPoint(HintManager.Hint_Guild_JIJIN, mRedPoint);
            MenuActivityData.Instance().RemovePoint(HintManager.Hint_Guild_JIJIN, mRedPoint);
        }

        if (MenuType == 20)
        {
            MenuActivityData.Instance().AddPoint(HintManager.Hint_FaceBook, mRedPoint);
            MenuActivityData.Instance().RemovePoint(HintManager.Hint_FaceBook, mRedPoint); 
        }

    }

    public int GetActivityID()
    {
        return Id;
    }

    /// <summary>
    /// The guide path and the NGUI click both go through OnClickDeal, so both play the sound and
    /// record the selection the same way.
    /// </summary>
    public void OnClickFormGuide()
    {
        OnClickDeal();
    }
    void OnClick()
    {
        OnClickDeal();
    }
    private void OnClickDeal()
    {
        AudioManager.Instance().PlayUIAudio("ButtonOK");
        s_curSlectMenu = MenuType;
        s_curSelctID = Id;
        if (MenuType == 1)
        {//在线充值
            UIManager.Instance().CloseUI(GAMEUI.UI_BUILDING_FUNCTION);
            BuildingMoveUI.Close();
            GoToDataManager.Instance().RechargeUI(GAMEUI.UI_NONE);
        }
        else if (MenuType == 2)
        {
            // For these types message 1453 is sent with Id and a handler is registered for the
            // numbered message. Type 2 also opens the first-pay UI at once, without waiting for a
            // reply.
            MessageSendManager.Instance().SendProto1453(Id);
            MessageHandle.instance().RegisterMessage(1302, FirstPayUIData.Instance().OnMessage1302);
            MainUIData.Instance().EnterFirstPayUI();
        }
        else if (MenuType == 3)
        {
            GoToDataManager.Instance().ActivityUIEntrance();
        }
        else if (MenuType == 4)
        {
            // The target UI reads which activity to show from a static field, so the field must be
            // set before ShowUI.
            LimitLotteryData.Instance().ID = Id;
            UIManager.Instance().CloseUI(GAMEUI.UI_BUILDING_FUNCTION);
            BuildingMoveUI.Close();
            UIManager.Instance().ShowUI(GAMEUI.UI_LimitLottery);
        }
        else if (MenuType == 5)
        {
            MainUIData.Instance().EnterLevelUI(false);
            // The level UI is entered first, and then the next function and the flag are set on
            // the shared data.
            MapSystem.s_nNextFunction = 8;
            MainUIData.Instance().SetFlag(4);
        }
        else if (MenuType == 6)
        {
            MessageSendManager.Instance().SendProto1453(Id);
            MessageHandle.instance().RegisterMessage(1300, ActivityManageData.Instance().OnMessage1300);
        }
        else if (MenuType == 7)
        {
            MessageSendManager.Instance().SendProto1453(Id);
            MessageHandle.instance().RegisterMessage(1328, ServerTargetDatasManager.Instance().OnMessage1328);
            UIManager.Instance().CloseUI(GAMEUI.UI_BUILDING_FUNCTION);
            BuildingMoveUI.Close();
            MainUIData.Instance().EntryServenTargetUI();
        }
        else if (MenuType == 20)
        {
            MessageSendManager.Instance().SendProto1453(Id);
            MessageHandle.instance().RegisterMessage(1328, MainUIData.Instance().OnMessage1328);
            UIManager.Instance().CloseUI(GAMEUI.UI_BUILDING_FUNCTION);
            BuildingMoveUI.Close();
        }
        else if (MenuType == 9)
        {
            PvpBestUIData.Instance().SendPvpBestUiMsg(PvpBestMsg.INIT);
        }
        else if (MenuType == 10)
        {
            MessageSendManager.Instance().SendProto1453(Id);
            UIManager.Instance().ShowUI(GAMEUI.UI_ActivityRank);
        }
        else if (MenuType == 11)
        {
            MessageSendManager.Instance().SendProto1453(Id);
            MessageHandle.instance().RegisterMessage(1300, ActivityManageData.Instance().OnMessage1300);
        }
        else if (MenuType == 12)
        {
            MessageSendManager.Instance().SendProto1453(Id);
            MessageHandle.instance().RegisterMessage(1300, ActivityManageData.Instance().OnMessage1300);
        }
        else if (MenuType == 13)
        {
            MessageSendManager.Instance().SendProto1453(Id);
            MessageHandle.instance().RegisterMessage(1300, ActivityManageData.Instance().OnMessage1300);
        }
        else if (MenuType == 14)
        {
            // The excursion value is set after RechargeUI is called.
            GoToDataManager.Instance().RechargeUI(GAMEUI.UI_NONE,1);
            RechargeUIData.Instance().excursion = 1;
        }
        else if (MenuType == 8)
        {
            MessageSendManager.Instance().SendProto1453(Id);
            MessageHandle.instance().RegisterMessage(1300, ActivityManageData.Instance().OnMessage1300);
        }
        else if (MenuType == 15)
        {
            // As with type 4, the activity id goes into a static field before the UI opens.
            ZSGGLUI.activeId = Id;
            UIManager.Instance().CloseUI(GAMEUI.UI_BUILDING_FUNCTION);
            BuildingMoveUI.Close();
            UIManager.Instance().ShowUI(GAMEUI.UI_ZSGGL);
        }
        else if (MenuType == 16)
        {
            MessageSendManager.Instance().SendProto1453(Id);
            UIManager.Instance().ShowUI(GAMEUI.UI_SHOP);
            DateTime Timer = DateTime.Now;
            TimeSpan span = Timer.Subtract(SaveTime);
            // The remaining time is computed the same way as in TimeCountdown. With Receivetime
            // 3600 and a click 100 s after SetInfo, the shop gets 3500.
            int Time = Receivetime - (int)span.TotalSeconds;
            ShopUIData.m_nLimitTime = Time;
            // This stores the current time in whole seconds, pairing the limit with the moment it
            // was measured.
            ShopUIData.m_nLimitTimeSinceStart = DateTime.Now.Ticks / TimeSpan.TicksPerSecond;
        }
        else if (MenuType == 17)
        {
            MessageSendManager.Instance().SendProto1453(Id);
            UIManager.Instance().ShowUI(GAMEUI.UI_SHOP);
            DateTime Timer = DateTime.Now;
            TimeSpan span = Timer.Subtract(SaveTime);
            int Time = Receivetime - (int)span.TotalSeconds;
            ShopUIData.m_nLimitTime = Time;
            ShopUIData.m_nLimitTimeSinceStart = DateTime.Now.Ticks / TimeSpan.TicksPerSecond;
        }
        else if (MenuType == 18)
        {
            MessageSendManager.Instance().SendProto1453(Id); 
        }
        else if (MenuType == 21)
        {
            MessageSendManager.Instance().SendProto1453(Id); 
        }
        else if (MenuType == 19)
        {
            MessageSendManager.Instance().SendProto1453(Id);
        }
        
    }

    public static void DisTime(int id)
    {
        // The loop runs over a snapshot copy, so removing an item from the list during a call
        // cannot break the enumeration. The null check uses Unity's overloaded equality, which
        // also catches destroyed objects.
        foreach (MenuActivityItem item in s_items.ToArray())
        {
            // Only active items whose Id matches and whose countdown is still running advance, so
            // an expired item with Receivetime 0 is never ticked again.
            if (item != null && item.Id == id && item.Receivetime > 0 && item.gameObject.activeSelf)
            {
                item.TimeCountdown();
            }
        }
    }

    void TimeCountdown()
    {
        DateTime Timer = DateTime.Now;
        TimeSpan span = Timer.Subtract(SaveTime);
        // The result can go negative after expiry, and it is clamped to 0 only for formatting.
        int Time = Receivetime - (int)span.TotalSeconds;
        TimeSpan spn = new TimeSpan(0, 0, Math.Max(Time, 0));
        // Hours come from TotalHours, so spans of a day or more do not wrap. 93784 s gives 26 h 3
        // min 4 s and shows as "26:03:04".
        if ((int)spn.TotalHours < 10)
        {
            Hour = "0" + ((int)spn.TotalHours).ToString();
        }
        else
        {
            Hour = ((int)spn.TotalHours).ToString();
        }
        if (spn.Minutes < 10)
        {
            Minutes = "0" + spn.Minutes.ToString();
        }
        else
        {
            Minutes = spn.Minutes.ToString();
        }
        if (spn.Seconds < 10)
        {
            Seconds = "0" + spn.Seconds.ToString();
        }
        else
        {
            Seconds = spn.Seconds.ToString();
        }
        // At expiry, Receivetime is set to 0 so DisTime ignores this item from then on, the label
        // is hidden and GameManager.IsUpdate is cleared.
        if (Time <= 0)
        {
            Receivetime = 0;
            DisplayTime.gameObject.SetActive(false);
            GameManager.IsUpdate = false;
            // Only the timed shop types leave the menu: the entries matching Id are removed from
            // MenuList, then SetFlag(1) and ActiveTipsItem.DestroyActive(Id) are called.
            if (MenuType == 16 || MenuType == 17)
            {
                for (int i = 0; i < MenuActivityData.Instance().MenuList.Count; i++)
                {
                    if (MenuActivityData.Instance().MenuList[i].menuId == Id)
                    {
                        MenuActivityData.Instance().MenuList.Remove(MenuActivityData.Instance().MenuList[i]);
                    }
                }
                MenuActivityData.Instance().SetFlag(1);
                ActiveTipsItem.DestroyActive(Id);
            }
        }
        // Under an hour the hour part is dropped, so 754 s shows as "12:34". After expiry the span
        // is zero and the hidden label is set to "00:00".
        if (spn.TotalHours >= 1)
        {
            DisplayTime.text = Hour + ":" + Minutes + ":" + Seconds;
        }
        else
        {
            DisplayTime.text = Minutes + ":" + Seconds;
        }
    }
}
