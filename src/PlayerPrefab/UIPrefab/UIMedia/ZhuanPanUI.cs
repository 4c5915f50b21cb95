/*
 * Drives the lucky-wheel panel. Awake wires the buttons and collects twelve slot components into
 * the shared ZhuanPanUIData singleton. OnEnable registers handlers for messages 1349 and 1439 and
 * paints costs, points, slots and timers from the singleton's mData. Spin and refresh clicks send
 * requests through MessageSendManager, and ZhuanPanUIData handles the replies, updates mData and
 * raises flags. Update polls those flags each frame, redraws the slots or stops the ZhuanPanMove
 * highlight on the won slot, and clears each flag so a reply is applied once. Update also runs the
 * free-spin and end-time countdowns.
 */
using UnityEngine;
using System.Collections.Generic;
using System;

public class ZhuanPanUI : MonoBehaviour
{
    private UILabel mTime;
    private UISprite mConsumeOneIcon;
    private UISprite mConsumeTenIcon;
    private UILabel mConsumeOneMoney;
    private UILabel mConsumeTenMoney;
    private UILabel mFreeTime;
    private UILabel mRefreshMoney;
	//我的转盘积分
    private UILabel mMyAccumulatedPoints;
	//转盘结束时间
    private System.DateTime mEndTime;
    /// <summary>
    /// Highlight mover added at runtime to GoodsItem/Move. Awake places it on slot 0, a spin click
    /// starts it with Init(0), and a single-item result stops it with SetStepInTwo.
    /// </summary>
    private ZhuanPanMove mMove;
    private GameObject mButtonRefresh;
    /// <summary>
    /// Seconds left until the free spin is ready. OnEnable sets it from the millisecond freeCdTime,
    /// and Update reduces it by the frame time.
    /// </summary>
    private float mFreeeCdTime;
    void Awake()
    {
        mButtonRefresh = transform.FindChild("ButtonRefresh").gameObject;

        mMove = transform.FindChild("GoodsItem/Move").gameObject.AddComponent<ZhuanPanMove>();
        mTime = transform.FindChild("Time").GetComponent<UILabel>();
        mFreeTime = transform.FindChild("FreeTime").GetComponent<UILabel>();
        GameObject button = transform.FindChild("ButtonOne").gameObject;
        UIEventListener.Get(button).onClick = OnClickOne;
        mConsumeOneIcon = button.transform.FindChild("Icon").GetComponent<UISprite>();
        mConsumeOneMoney = button.transform.FindChild("Consume").GetComponent<UILabel>();

        button = transform.FindChild("ButtonTen").gameObject;
        UIEventListener.Get(button).onClick = OnClickTen;
        mConsumeTenIcon = button.transform.FindChild("Icon").GetComponent<UISprite>();
        mConsumeTenMoney = button.transform.FindChild("Consume").GetComponent<UILabel>();

        button = transform.FindChild("ButtonRefresh").gameObject;
        mRefreshMoney = button.transform.FindChild("Consume").GetComponent<UILabel>();
        UIEventListener.Get(button).onClick = OnClickRefresh;
        mRefreshMoney = button.transform.FindChild("Consume").GetComponent<UILabel>();

        button = transform.FindChild("ButtonShop").gameObject;
        mMyAccumulatedPoints = button.transform.FindChild("JiFen").GetComponent<UILabel>();
        UIEventListener.Get(button).onClick = OnClickShop;

        button = transform.FindChild("ShuoMing").gameObject;
        UIEventListener.Get(button).onClick = OnClickShuoMing;

        UIEventListener.Get(transform.FindChild("CloseActivity").gameObject).onClick = OnClickClose;
        for (int i = 0; i < 12; i++)
        {
            // Children GoodsItem/0 to GoodsItem/11 become slot components appended to the
            // singleton's list. Positions in that list are the indices that later get matched to
            // won item ids and passed to the mover.
            ZhuanPanUIData.Instance().mGoodsList.Add(transform.FindChild("GoodsItem/" + i).gameObject.AddComponent<ZhuanPanGoodsItem>());
        }
        mMove.gameObject.transform.localPosition = ZhuanPanUIData.Instance().mGoodsList[0].gameObject.transform.localPosition;
    }

    void OnDisable()
    {
        // Unregisters the same pair of handlers that OnEnable registers, so registration follows
        // the panel being active.
        MessageHandle.instance().UnRegisterMessage(1349, ZhuanPanUIData.Instance().OnMessage1349);
        MessageHandle.instance().UnRegisterMessage(1439, ZhuanPanUIData.Instance().OnMessage1439);
        mMove.gameObject.SetActive(false);
    }


    void OnEnable()
    { 
        MessageHandle.instance().RegisterMessage(1349, ZhuanPanUIData.Instance().OnMessage1349);
        MessageHandle.instance().RegisterMessage(1439, ZhuanPanUIData.Instance().OnMessage1439);
        operate_active.C1348_LuckWheelDetailRespMessage data = ZhuanPanUIData.Instance().mData;
         //是否可刷新物品
        if(data.canRefresh == 0)
        {
            // A canRefresh of 0 hides the refresh button, and any other value shows it.
            mButtonRefresh.gameObject.SetActive(false);
        }
        else
        {
            mButtonRefresh.gameObject.SetActive(true);
        }
        mMyAccumulatedPoints.text = data.score + "";
        mRefreshMoney.text = data.refreshCost + "";
        goods_base consumeGoods = DataManager.Instance().GetGoodsFromID(data.goodsId);
        // A free spin is offered only while free spins remain and the cooldown has run out. In
        // that case the single-spin button hides its icon and shows the free text, while the
        // ten-spin button still shows its normal cost.
        if (data.surplusFreeNum > 0 && data.freeCdTime <= 0)
        {
            mConsumeOneIcon.gameObject.SetActive(false);
            mConsumeOneMoney.text = TextIndex.ALTARUI_167_0;

            // The ten-spin cost shows the consumable item when at least ten are held, e.g. 12 held
            // gives "12/10". Otherwise it falls back to the sprite named money_ plus attrType,
            // with tenAttrValue as the amount.
            if (consumeGoods != null && consumeGoods.countNumber >= 10)
            {
                mConsumeTenIcon.spriteName = consumeGoods.imageId.ToString(); ;

                mConsumeTenMoney.text = consumeGoods.countNumber + "/10";
            }
            else
            {
                mConsumeTenIcon.spriteName = "money_" + data.attrType;
                mConsumeTenMoney.text = data.tenAttrValue + "";
            }
        }
        else
        {
            // Without a free spin, one held item is enough to show the item cost as count/1, e.g.
            // "3/1". With none held, the currency icon and oneAttrValue are shown.
            if (consumeGoods != null && consumeGoods.countNumber > 0)
            {
                mConsumeOneIcon.gameObject.SetActive(true);
                mConsumeOneIcon.spriteName = consumeGoods.imageId.ToString();
                mConsumeOneMoney.text = consumeGoods.countNumber + "/1";
            }
            else
            {
                mConsumeOneIcon.gameObject.SetActive(true);
                mConsumeOneIcon.spriteName = "money_" + data.attrType;
                mConsumeOneMoney.text = data.oneAttrValue + "";
            }

            if (consumeGoods != null && consumeGoods.countNumber >= 10)
            {
                mConsumeTenIcon.spriteName = consumeGoods.imageId.ToString(); ;

                mConsumeTenMoney.text = consumeGoods.countNumber + "/10";
            }
            else
            {
                mConsumeTenIcon.spriteName = "money_" + data.attrType;
                mConsumeTenMoney.text = data.tenAttrValue + "";
            }
        }


        List<operate_active.LuckWheelGainItem> goodsList = data.gainItems;
        // Fills slots by index from gainItems, so the list is expected to hold at most as many
        // entries as the twelve slots.
        for (int i = 0; i < goodsList.Count; i++)
        {
            ZhuanPanUIData.Instance().mGoodsList[i].InitData(goodsList[i]);
        }

        // The end date arrives as Unix milliseconds, and Update redraws mTime from it every frame.
        mEndTime = GetLocalTime(data.showItem.endDate);
        mTime.text = ServerTargetDatasManager.Instance().TimeCountdown(mEndTime).ToString();
        if (data.freeCdTime <= 0)
        {
            mFreeTime.gameObject.SetActive(false);
        }
        else
        {
            mFreeTime.gameObject.SetActive(true);
            mFreeTime.text = TimeTools.GetTime(data.freeCdTime);
            // Dividing by 1000 turns the millisecond cooldown into seconds for the per-frame
            // countdown, e.g. 90000 becomes 90.
            mFreeeCdTime = data.freeCdTime / 1000;
        }
    }

    void Update()
    {
        // When the countdown reaches zero while its label is still shown, the label is hidden and
        // the single-spin button switches to the free text. Otherwise the countdown drops by the
        // frame time and is redrawn with the FREE_TIME prefix.
        if (mFreeeCdTime <= 0 && mFreeTime.gameObject.activeSelf)
        {
            mFreeTime.gameObject.SetActive(false);
            mConsumeOneIcon.gameObject.SetActive(false);
            mConsumeOneMoney.text = TextIndex.ALTARUI_167_0;
        }
        else
        {
            mFreeeCdTime -= Time.deltaTime;
            mFreeTime.text = TextIndex.FREE_TIME + TimeTools.GetTime(mFreeeCdTime);
        }

        mTime.text = ServerTargetDatasManager.Instance().TimeCountdown(mEndTime).ToString();

        // OnMessage1439 raises flag (4,0) after a successful refresh. The slots and refresh cost
        // are redrawn from the updated mData, and the flag is cleared so this runs once per reply.
        if (ZhuanPanUIData.Instance().CheckFlag(4, 0))
        {
            //点击刷新物品
            List<operate_active.LuckWheelGainItem> goodsList = ZhuanPanUIData.Instance().mData.gainItems;
            for (int i = 0; i < goodsList.Count; i++)
            {
                ZhuanPanUIData.Instance().mGoodsList[i].InitData(goodsList[i]);
            }
            mRefreshMoney.text = ZhuanPanUIData.Instance().mData.refreshCost + "";
            ZhuanPanUIData.Instance().ClearFlag(4,0);
        }
        // OnMessage1349 raises flag (1,0) after every spin reply, whether it succeeded or failed.
        // mGetGoodsList holds the won item ids, and its size decides how the result is shown.
        if (ZhuanPanUIData.Instance().CheckFlag(1, 0))
        {
            // For exactly one won id, the index of the slot with that id becomes mEndIndex and the
            // mover is told to stop there. OnEnable then repaints costs and timers from the
            // free-spin fields the reply updated.
            if (ZhuanPanUIData.Instance().mGetGoodsList.Count == 1)
            {
                for (int i = 0; i < ZhuanPanUIData.Instance().mGoodsList.Count; i++)
                {
                    for (int j = 0; j < ZhuanPanUIData.Instance().mGetGoodsList.Count; j++)
                    {
                        if (ZhuanPanUIData.Instance().mGoodsList[i].mData.id == ZhuanPanUIData.Instance().mGetGoodsList[j])
                        {
                            ZhuanPanUIData.Instance().mEndIndex = i;
                            break;
                        }
                    }
                   
                }
                mMove.SetStepInTwo(ZhuanPanUIData.Instance().mEndIndex);
                OnEnable();
                mMyAccumulatedPoints.text = HeroData.s_heroData.m_ZhuanPanJiFen + "";
            }
            else if (ZhuanPanUIData.Instance().mGetGoodsList.Count == 0)
            {
                // An empty list means the spin failed or returned nothing, so the mover is only
                // hidden.
                mMove.gameObject.SetActive(false);
            }
            else
            {
                // For a multi-item result, OnMessage1349 has already opened the rewards panel, so
                // the mover is hidden and only the points are updated.
                mMove.gameObject.SetActive(false);
                mMyAccumulatedPoints.text = HeroData.s_heroData.m_ZhuanPanJiFen + "";
            }
            ZhuanPanUIData.Instance().ClearFlag(1, 0);
        }
    }

	//从服务器取活动开始与截止时间，时间格式长整型
	public System.DateTime GetLocalTime(long _ServerTime)
	{
		// Builds the Unix epoch and adds the server milliseconds. ToLocalTime treats this
		// Unspecified-kind value as UTC, e.g. 86400000 gives midnight UTC on 2 January 1970,
		// shifted to the device's time zone.
		System.DateTime time = new System.DateTime(1970, 1, 1, 0, 0, 0, 0);
        time = time.AddMilliseconds(_ServerTime);
        return time.ToLocalTime();
	}

    //关闭
    void OnClickClose(GameObject obj)
    {
        UIManager.Instance().CloseUI(GAMEUI.UI_ZhuanPan,false,false);
    }
    /// <summary>
    /// Callback for the confirmation dialog. An id of 1 raises a MainUIData flag, 2 opens recharge
    /// and closes the wheel, and any other id does nothing. In every case it unsubscribes itself,
    /// so each subscription added by a button click handles one dialog result.
    /// </summary>
    public void HandleMoneyMessage(int id)
    {
        switch (id)
        {
            case 1:
                MainUIData.Instance().SetFlag(131072, 0);
                break;
            case 2:
                MainUIData.Instance().EnterRechargeUI();
                UIManager.Instance().CloseUI(GAMEUI.UI_ZhuanPan,false,false);
                break;
            default:
                break;
        }
        ConfirmationUI.sConfirmationUI.clickEvent -= HandleMoneyMessage;
    }
    //单次转动
    void OnClickOne(GameObject obj)
    {
        operate_active.C1348_LuckWheelDetailRespMessage data = ZhuanPanUIData.Instance().mData;
        goods_base consumeGoods = DataManager.Instance().GetGoodsFromID(data.goodsId);
        // A single spin goes ahead when the currency balance covers oneAttrValue, at least one
        // consumable item is held, or a free spin is available. The mover starts at once, and the
        // request is sent after a random delay of 1 to 1.6 seconds so the wheel turns before the
        // reply arrives.
        if (((UtilTools.GetPriceValue(data.attrType) >= data.oneAttrValue) || (consumeGoods != null && consumeGoods.countNumber >= 1)) ||
            (data.surplusFreeNum > 0 && data.freeCdTime <= 0))
        {
            mMove.Init(0);
            Invoke("SendMessageOne", UnityEngine.Random.Range(1f, 1.6f));
        }
        else if (data.attrType == 4)
        {
            // With attrType 4, the dialog sends its result to HandleMoneyMessage. With attrType 5
            // the same happens only at or above DIAN_JIN_SHOW_LVLIMIT, and below it a red popup is
            // shown instead. Other types show nothing.
            ConfirmationUI.sConfirmationUI.clickEvent += HandleMoneyMessage;
            ConfirmationUI.sConfirmationUI.Show(ConfirmationType.OK_And_Canel, TextIndex.MAINUIDATA_376_0,2);
        }
        else if (data.attrType == 5)
        {
            if (HeroData.s_heroData.m_Level >= HeroData.DIAN_JIN_SHOW_LVLIMIT)
            {
                ConfirmationUI.sConfirmationUI.clickEvent += HandleMoneyMessage;
                ConfirmationUI.sConfirmationUI.Show(ConfirmationType.OK_And_Canel, TextIndex.MAINUIDATA_367_0,1);
            }
            else
            {
                PopMsgData.Instance().ShowPopMsg(TextIndex.ALTARUI_164_0, Color.red, 2f);
            }
        }
    }

    //多次转动
    void OnClickTen(GameObject obj)
    {
        operate_active.C1348_LuckWheelDetailRespMessage data = ZhuanPanUIData.Instance().mData;
        goods_base consumeGoods = DataManager.Instance().GetGoodsFromID(data.goodsId);
        // Unlike the single spin, there is no free-spin path: this needs tenAttrValue of currency
        // or ten held items.
        if ((UtilTools.GetPriceValue(data.attrType) >= data.tenAttrValue) || (consumeGoods != null && consumeGoods.countNumber >= 10))
        {
            mMove.Init(0);
            Invoke("SendMessageTen", UnityEngine.Random.Range(1f, 1.6f));
        }
        else if (data.attrType == 4)
        {
            ConfirmationUI.sConfirmationUI.clickEvent += HandleMoneyMessage;
            ConfirmationUI.sConfirmationUI.Show(ConfirmationType.OK_And_Canel, TextIndex.MAINUIDATA_376_0,2);
        }
        else if (data.attrType == 5)
        {
            if (HeroData.s_heroData.m_Level >= HeroData.DIAN_JIN_SHOW_LVLIMIT)
            {
                ConfirmationUI.sConfirmationUI.clickEvent += HandleMoneyMessage;
                ConfirmationUI.sConfirmationUI.Show(ConfirmationType.OK_And_Canel, TextIndex.MAINUIDATA_367_0,1);
            }
            else
            {
                PopMsgData.Instance().ShowPopMsg(TextIndex.ALTARUI_164_0, Color.red, 2f);
            }
        }
    }

    void SendMessageOne()
    {
        // Sends the spin request for the current activity with a count of 1, and the reply arrives
        // as message 1349.
        MessageSendManager.Instance().Send1349Proto(ZhuanPanUIData.Instance().mData.showItem.activeItem.activeId, 1);
    }

    void SendMessageTen()
    {
        // Sends the same request with a count of 10.
        MessageSendManager.Instance().Send1349Proto(ZhuanPanUIData.Instance().mData.showItem.activeItem.activeId, 10);
    }

    void OnClickRefresh(GameObject obj)
    {
        // The refresh cost is checked against diamonds only. If it is affordable, the 1439 request
        // is sent, and the reply redraws the slots through OnMessage1439 and flag (4,0).
        if (HeroData.s_heroData.m_Diamond < ZhuanPanUIData.Instance().mData.refreshCost)
        {
            ConfirmationUI.sConfirmationUI.clickEvent += HandleMoneyMessage;
            ConfirmationUI.sConfirmationUI.Show(ConfirmationType.OK_And_Canel, TextIndex.MAINUIDATA_376_0,2);
        }
        else
        {
            MessageSendManager.Instance().Send1439Proto(ZhuanPanUIData.Instance().mData.showItem.activeItem.activeId);
        }
    }

    void OnClickShop(GameObject obj)
    {
        // Requests the wheel shop's details before swapping this panel for the shop.
        MessageSendManager.Instance().SendShopDetail((int)ShopTitle.ZhuanPan, true);
        UIManager.Instance().CloseUI(GAMEUI.UI_ZhuanPan, false, false);
        UIManager.Instance().ShowUI(GAMEUI.UI_SHOP);
    }

    void OnClickShuoMing(GameObject obj)
    {
        UIManager.Instance().ShowHelpUI(EHelpType.ZHUANPAN);
    }
}
