/*
 * Drives a recharge window with three tabs: a list of recharge goods, a VIP privilege page, and a
 * gift-code exchange panel. Awake looks up child objects by path, wires click handlers and caches
 * the reward slot widgets. OnEnable then picks the starting tab from
 * GoToDataManager.s_CurrentUIIndex and fills the VIP experience bar. Most shared state lives in
 * the RechargeUIData singleton: vipLevel, chargeDiamond, vipRewardsList, and excursion, the page
 * offset from the player's own VIP level, which UpdateVIPExplain clamps and writes back. Update
 * polls two RechargeUIData flags each frame to rebuild the goods rows or refresh the VIP display.
 * Closing plays tweens whose alpha finish callback calls CloseRechargeUI.
 */
using System.Collections.Generic;
using UnityEngine;

public class RechargeUI : MonoBehaviour 
{
	/// <summary>
	/// Root of the tab content; Awake finds most other widgets under it.
	/// </summary>
	private GameObject RechargeWindow                              = null;
	private GameObject RechargeBG                                  = null;
	private GameObject CloseRecharge                               = null;
	private GameObject ExchangeGift                                = null;
	private GameObject ExchangePanel                               = null;
	private GameObject GetGift                                     = null;
	private GameObject CodeLabel                                   = null;
	/// <summary>
	/// Experience bar container; the width of its sprite is the full length that ExpBar is scaled
	/// against.
	/// </summary>
	private GameObject VipExp                                      = null;
	private GameObject VipPrivilege                                = null;
	private GameObject NowLabel                                    = null;
	private GameObject NextLabel                                   = null;
	private GameObject NeedLabel                                   = null;
	private GameObject MaxLabel                                    = null;
	private GameObject ExpBar                                      = null;
	private GameObject ExpLabel                                    = null;
    private GameObject VipBtn                                      = null;
    private UILabel   VipBtnLabel                                  = null;
    /// <summary>
    /// Update shows this when fewer rewards have been claimed than the player's VIP level.
    /// </summary>
    private GameObject VipBtnRedPoint                              = null;
    /// <summary>
    /// UpdateVIPExplain hides this page-back panel on the lowest browsable level and shows it
    /// otherwise.
    /// </summary>
    private UIPanel   LeftPagingPanel                              = null;    
	private UILabel   LeftVIPLevelLable                            = null;
    private GameObject LeftPageRedPoint                            = null;
	private GameObject LeftPaging                                  = null;
    /// <summary>
    /// UpdateVIPExplain hides this page-forward panel on the last level of the VIP table.
    /// </summary>
    private UIPanel   RightPagingPanel                             = null;
    private UILabel   RightVIPLevelLable                           = null;
    private GameObject RightPageRedPoint                           = null;
	private GameObject RightPaging                                 = null;

    private 	UILabel VipRightsName                              = null;
    private 	UIScrollView VipRightsScrollView                   = null;
    private     UIScrollView ChongZhiScrollView                    = null;

    /// <summary>
    /// Added at runtime in Awake; UpdateVIPExplain sizes it to the privilege count of the shown
    /// level.
    /// </summary>
    private     RechargeVipRightsItemManager VipRightsItemManager  = null;
    /// <summary>
    /// One item per direct child of the Manager object, in hierarchy order; UpdateVIPExplain passes
    /// each item its position in this list.
    /// </summary>
    private     List<RechargeVipRightsItem> VipRightsItems         = new List<RechargeVipRightsItem>();

    private     UILabel VipRightsTipName                           = null;
    private     UILabel VipRightsOriCost                           = null;
    private     UILabel VipRightsCurCost                           = null;
    private 	GameObject VipRightsGetBtn                         = null;
    private     UILabel VipRightsGetLabel                          = null;
    private     GameObject VipRightsGetBtnRedPoint                 = null;

    /// <summary>
    /// Static, so it holds the Grid found by the most recently awakened instance; NotifyUILoaded
    /// and Update parent and read goods rows under it.
    /// </summary>
    public static		GameObject ScrollView                      = null;
    private 	GameObject grid                                    = null;
    public      GameObject PanelList                               = null;
	/// <summary>
	/// Rebuilt in Update from the current children of ScrollView whenever the goods flag is raised.
	/// </summary>
	public static NList<GameObject> GoodsList                      = new NList<GameObject>();

    private     GameObject RechargeScroll                          = null;
    private     GameObject mViewprivilege                          = null;
	private     GameObject mRechargeButton                         = null;
	private     UILabel    mRechargetTip                           = null;
	private     UILabel RightNextLevelLablle                       = null;

    /// <summary>
    /// These five lists are filled together for each VipGoods child, so one index addresses the
    /// quality frame, icon, count, effect and star of the same reward slot.
    /// </summary>
    private     List<UISprite> VipRightsGoodsQuality               = new List<UISprite>();
    private     List<UISprite> VipRightsGoodsIcon                  = new List<UISprite>();
    private     List<UILabel>  VipRightsGoodsCount                 = new List<UILabel>();
    private     List<GameObject> VipRightsGoodsEffect              = new List<GameObject>();
    private     List<GameObject> VipRightsGoodsStar                = new List<GameObject>();

    //------以下为中间代表背景的开始动效
    public TweenScale m_OpenTweenScale;
    public TweenScale m_CloseTweenScale;
    public TweenAlpha m_CloseTweenAlp;
    //礼包--以下动效
    public TweenScale m_OpenTweenScaleGift;
    public TweenScale m_CloseTweenScaleGift;
    public TweenAlpha m_CloseTweenAlpGift;

    Vector3 position = new Vector3(0.0f,0.0f,0.0f);

    private void Awake () 
    {
        // Every path here must exist in the prefab; .gameObject or GetComponent on a missing child
        // throws NullReferenceException.
        RechargeBG                  = transform.FindChild("RechargeBG").gameObject;
        RechargeWindow              = transform.Find("RechargeWindow").gameObject;
        ExchangePanel               = RechargeWindow.transform.FindChild("ExchangePanel").gameObject;
        CloseRecharge               = RechargeWindow.transform.FindChild("CloseRecharge").gameObject;
        ExchangeGift                = RechargeWindow.transform.FindChild("ExchangeGift").gameObject;
        VipExp                      = RechargeWindow.transform.FindChild("VipExp").gameObject;
        mViewprivilege              = RechargeWindow.transform.FindChild("PrivilegeButton").gameObject; 
        mRechargeButton             = RechargeWindow.transform.FindChild("RechargeButton").gameObject;
        VipPrivilege                = RechargeWindow.transform.FindChild("VipPrivilege").gameObject;
        ChongZhiScrollView          = RechargeWindow.transform.FindChild("ScrollView").GetComponent<UIScrollView>();
        // ScrollView and grid both refer to the same Grid object.
        ScrollView                  = RechargeWindow.transform.FindChild("ScrollView/Grid").gameObject;
        grid                        = RechargeWindow.transform.FindChild("ScrollView/Grid").gameObject;
        mRechargetTip               = RechargeWindow.transform.FindChild("RechargeTip").GetComponent<UILabel>();
        PanelList                   = RechargeWindow.transform.FindChild("PanelList").gameObject;
        GetGift                     = ExchangePanel.transform.FindChild("GetGift").gameObject;
        CodeLabel                   = ExchangePanel.transform.FindChild("GiftCode/CodeLabel").gameObject;
        NowLabel                    = VipExp.transform.FindChild("NowLabel").gameObject;
        NextLabel                   = VipExp.transform.FindChild("NextLabel").gameObject;
        NeedLabel                   = VipExp.transform.FindChild("NeedLabel").gameObject;
		MaxLabel				    = VipExp.transform.Find("MaxLabel").gameObject;
        ExpBar                      = VipExp.transform.FindChild("ExpBar").gameObject;
        ExpLabel                    = VipExp.transform.FindChild("ExpLabel").gameObject;
        VipBtn                      = VipExp.transform.FindChild("Panel/TeQuan").gameObject;
        VipBtnLabel                 = VipBtn.transform.FindChild("Label").GetComponent<UILabel>();
        VipBtnRedPoint              = VipBtn.transform.FindChild("Point").gameObject;
        // This button toggles between the recharge list and the privilege page (see
        // OnClickVipBtn).
        UIEventListener.Get(VipBtn).onClick = OnClickVipBtn;

        //以下组装 Vip特权表的
        LeftPagingPanel             = VipPrivilege.transform.FindChild("LeftPanel").GetComponent<UIPanel>();
        LeftVIPLevelLable           = LeftPagingPanel.transform.FindChild("vipLevel").GetComponent<UILabel>();
        LeftPaging                  = LeftPagingPanel.transform.FindChild("LeftPaging").gameObject;
        LeftPageRedPoint            = LeftPaging.transform.FindChild("Point").gameObject;

        RightPagingPanel            = VipPrivilege.transform.FindChild("RightPanel").GetComponent<UIPanel>();
        RightVIPLevelLable          = RightPagingPanel.transform.FindChild("vipLevel").GetComponent<UILabel>();
        RightPaging                 = RightPagingPanel.transform.FindChild("RightPaging").gameObject;
        RightPageRedPoint           = RightPaging.transform.FindChild("Point").gameObject;

        //VIP特权具体项
        Transform VipInfo           = VipPrivilege.transform.FindChild("VipInfo");
        VipRightsName               = VipInfo.FindChild("VIP").GetComponent<UILabel>();
        VipRightsScrollView         = VipInfo.FindChild("SubPanelList").GetComponent<UIScrollView>();

        Transform VipItemSubPanelList   = VipRightsScrollView.transform.FindChild("Manager");
        // Components are added at runtime, so the Manager object and its children need no script
        // in the prefab.
        VipRightsItemManager        = VipItemSubPanelList.gameObject.AddComponent<RechargeVipRightsItemManager>();

        VipRightsItems.Clear();
        // Only direct children of Manager are visited; nested objects get no item component.
        foreach (Transform VipItem in VipItemSubPanelList.transform)
        {
            VipRightsItems.Add(VipItem.gameObject.AddComponent<RechargeVipRightsItem>());
        }
        

        VipRightsTipName            = VipInfo.FindChild("VipGoodsTip").GetComponent<UILabel>();
        VipRightsOriCost            = VipInfo.FindChild("VipOriValue").GetComponent<UILabel>();
        VipRightsCurCost            = VipInfo.FindChild("VipRealValue").GetComponent<UILabel>();
        VipRightsGetBtn             = VipInfo.FindChild("VipBtn").gameObject;
        VipRightsGetLabel           = VipRightsGetBtn.transform.FindChild("Label").GetComponent<UILabel>();
        VipRightsGetBtnRedPoint     = VipRightsGetBtn.transform.FindChild("Point").gameObject;
        UIEventListener.Get(VipRightsGetBtn).onClick = OnClickRewardsClick;

        Transform VipGoods          = VipInfo.transform.FindChild("VipGoods");
        // Each reward slot child must contain Icon, Count, Effect and Star children. Its name must
        // parse as an integer, because OnClickShowRechargetGoods reads it as the slot index.
        foreach (Transform Good in VipGoods)
        {
            VipRightsGoodsQuality.Add(Good.GetComponent<UISprite>());
            VipRightsGoodsIcon.Add(Good.FindChild("Icon").GetComponent<UISprite>());
            VipRightsGoodsCount.Add(Good.FindChild("Count").GetComponent<UILabel>());
            VipRightsGoodsEffect.Add(Good.FindChild("Effect").gameObject);
            VipRightsGoodsStar.Add(Good.FindChild("Star").gameObject);
            UIEventListener.Get(Good.gameObject).onClick = OnClickShowRechargetGoods;
        }   
        
        //以下绑定处理事件   
		UIEventListener.Get(CloseRecharge).onClick					  = OnClickClose;
		UIEventListener.Get(RechargeBG).onClick						  = OnClickClose;
		UIEventListener.Get(ExchangeGift).onClick			          = OnExchangeGiftClick;
		// += adds to any handler already on this listener instead of replacing it, unlike the
		// other bindings.
		UIEventListener.Get(mRechargeButton).onClick					+= OnClickRecharge;
        UIEventListener.Get(GetGift).onClick					      = OnGetGiftClick;
		UIEventListener.Get(LeftPaging).onClick						  = OnPagingClick;
        UIEventListener.Get(RightPaging).onClick                      = OnPagingClick;
        UIEventListener.Get(mViewprivilege).onClick					  = OnViewPrivilegeClick;
		ScrollView.SetActive(true);
		mRechargetTip.gameObject.SetActive (true);

        // In Unity, Awake runs before OnEnable on the same object, so the tweens are cached before
        // OnEnable calls OnClickZhanShuFlag to reset them.
        InitChatUIPanel();
        
        InitBG ();
        HiddenGift();
    }

    //处理界面动效
    void InitChatUIPanel()
    {
        // GetComponents returns components in inspector order. The first TweenScale is treated as
        // the open tween and the second as the close tween, which is disabled so it does not play
        // on start.
        TweenScale[] tweenScales = gameObject.GetComponents<TweenScale>();
        if (tweenScales != null && tweenScales.Length > 0)
        {
            m_OpenTweenScale = tweenScales[0];

            if (tweenScales.Length > 1)
            {
                m_CloseTweenScale = tweenScales[1];
                m_CloseTweenScale.enabled = false;
            }
        }
        
        // The alpha tween's finish callback is CloseRechargeUI, so the window closes only after
        // the fade ends. The tween is disabled here so it does not fade out on creation.
        m_CloseTweenAlp = gameObject.GetComponent<TweenAlpha>();
        m_CloseTweenAlp.AddOnFinished(CloseRechargeUI);
        m_CloseTweenAlp.enabled = false;
        
    }

    /// <summary>
    /// Shows the exchange tab: it hides the privilege page, goods grid and tip, highlights the
    /// clicked button, and grays the other two tab buttons.
    /// </summary>
    private void OnExchangeGiftClick(GameObject button)
    {
        AudioManager.Instance().PlayUIAudio("ButtonOK");
        // Refreshes the privilege page so it is current if the player switches to it later.
        UpdateVIPExplain();
		ExchangePanel.SetActive (true);
        VipPrivilege.SetActive(false);
        ScrollView.SetActive(false);
        mRechargetTip.gameObject.SetActive(false);

        SetSelectButtonUI(button, "activebgblock", true);
        SetSelectButtonUI(mViewprivilege, "30Gray", false);
        SetSelectButtonUI(mRechargeButton, "30Gray", false);

        ActivityFontColor.Instance().BlueEffect(button.transform.FindChild("Label").GetComponent<UILabel>());
        ActivityFontColor.Instance().GrayEffect(mRechargeButton.transform.FindChild("Label").GetComponent<UILabel>());
        ActivityFontColor.Instance().GrayEffect(mViewprivilege.transform.FindChild("Label").GetComponent<UILabel>());
    }

    /// <summary>
    /// ScrollView being active means the recharge tab is showing, so the button switches to the
    /// privilege page; otherwise it switches back to the recharge list.
    /// </summary>
    void OnClickVipBtn(GameObject btn)
    {
        AudioManager.Instance().PlayUIAudio("ButtonOK");
        if(ScrollView.activeSelf)
        {
            VIPStateUI(btn);
        }
        else
        {
            RechargeSatateUI(btn);
            // After the grid is reactivated, the scroll is rewound and the grid laid out at once.
            // repositionNow also requests another layout pass on NGUI's next update.
            ChongZhiScrollView.ResetPosition();
            ScrollView.GetComponent<UIGrid>().Reposition();
            ScrollView.GetComponent<UIGrid>().repositionNow = true;
        }
    }

    void OnClickRecharge(GameObject button)
    {
        AudioManager.Instance().PlayUIAudio("ButtonOK");
        RechargeSatateUI(button);
        // Raises the (8, 0) flag so that the next Update refreshes the experience labels and the
        // privilege page and rewinds the goods scroll.
        RechargeUIData.Instance().SetFlag(8, 0);
    }
    void OnViewPrivilegeClick(GameObject button)
    {
        AudioManager.Instance().PlayUIAudio("ButtonOK");
        VIPStateUI(button);
    }
    /// <summary>
    /// The button needs a UISprite and a child named Light; the sprite name switches the look, and
    /// Light marks the selected tab.
    /// </summary>
    private void SetSelectButtonUI(GameObject button, string spriteName, bool setLight)
    {
        button.GetComponent<UISprite>().spriteName = spriteName;
        button.transform.FindChild("Light").gameObject.SetActive(setLight);
    }

    private void OnGetGiftClick(GameObject button)
    {
        AudioManager.Instance().PlayUIAudio("ButtonOK");
		UILabel codeValue = CodeLabel.GetComponent<UILabel>();
        // Sends the label text unchanged; no empty or format check is made before sending.
        RechargeUIData.Instance().SendCodeNumber (codeValue.text);
    }

    /// <summary>
    /// Moves excursion by one page. The two buttons are told apart by object name, and other names
    /// leave excursion unchanged. UpdateVIPExplain then clamps the result; for example, with
    /// vipLevel 3 and excursion driven to -3, the shown level clamps to 1 and excursion is
    /// rewritten to -2.
    /// </summary>
    private void OnPagingClick (GameObject button)
    {
        AudioManager.Instance().PlayUIAudio("ButtonOK");
        if (button.name == "LeftPaging")
        {
            RechargeUIData.Instance().excursion--;
        }
        else if (button.name == "RightPaging")
        {
            RechargeUIData.Instance().excursion ++;
        }
        UpdateVIPExplain(); 
    }

	public void NotifyUILoaded(GameObject _itemWindow)
	{
		// Reparents a loaded row under the goods grid so that it scrolls and lays out with the
		// others.
		_itemWindow.transform.parent = ScrollView.transform;
	}

    void OnEnable()
    {
        // Rewinds the close tweens and restarts the open tween before the tab is chosen.
        OnClickZhanShuFlag();
        // Index 0 opens on the recharge list and 1 on the privilege page; any other value leaves
        // the tab state from the previous session.
        if (GoToDataManager.s_CurrentUIIndex == 0)
        {
            RechargeSatateUI(mRechargeButton);
        }
        else if (GoToDataManager.s_CurrentUIIndex == 1)
        {
            VIPStateUI(mViewprivilege);
        }

        RechargeBG.SetActive (true);
        RechargeBG.transform.localScale = Vector3.one;
        ExchangePanel.SetActive(false);
        // PanelList is hidden once RechargeUIData holds goods, and nothing here shows it again.
        if (RechargeUIData.Instance().goodsList.size > 0)
        {
            PanelList.SetActive(false);
        }

        // A next level exists only while vipLevel is below the last index of s_vip_config_base,
        // and the progress text compares chargeDiamond with that level's chargeGoldMoney.
        if(RechargeUIData.Instance().vipLevel < DataManager.s_vip_config_base.Length -1)
        {
            vip_base vipinfo = DataManager.s_vip_config_base[RechargeUIData.Instance().vipLevel + 1];
            ExpLabel.GetComponent<UILabel>().text = RechargeUIData.Instance().chargeDiamond + "/" + vipinfo.chargeGoldMoney;
            NeedLabel.GetComponent<UILabel>().text = (vipinfo.chargeGoldMoney - RechargeUIData.Instance().chargeDiamond).ToString();
            NextLabel.GetComponent<UILabel>().text = "VIP" + (RechargeUIData.Instance().vipLevel + 1).ToString();
			MaxLabel.SetActive(false);
			NeedLabel.SetActive(true);
			NextLabel.SetActive(true);
            // Example: chargeDiamond 300 and chargeGoldMoney 1000 give 0.3, so with a VipExp
            // sprite 250 wide the bar becomes 75 wide; the int cast truncates any fraction.
            float percent = 1.0f * RechargeUIData.Instance().chargeDiamond/ vipinfo.chargeGoldMoney;
            // With no charge at all the bar object is hidden rather than set to zero width.
            if (RechargeUIData.Instance().chargeDiamond == 0)
            {
                ExpBar.SetActive(false);
            }
            else
            {
                ExpBar.SetActive(true);
                ExpBar.GetComponent<UISprite>().width = (int)(VipExp.GetComponent<UISprite>().width * percent);
            }
        }
        else
        {
            // At the top level the bar is drawn at a fixed width and only the Max label is shown.
            ExpLabel.GetComponent<UILabel>().text = "Max";
            ExpBar.SetActive(true);
            ExpBar.GetComponent<UISprite>().width = 250;
            NextLabel.SetActive(false);
			NeedLabel.SetActive(false);
			MaxLabel.SetActive(true);
        }
        NowLabel.GetComponent<UILabel>().text = RechargeUIData.Instance().vipLevel.ToString();

        mRechargetTip.text = RechargeUIData.rechargetTip;
        // Also refreshes the privilege page and its red points for the current excursion.
        UpdateVIPExplain();
    }

    void OnDisable()
    {
        // Only deactivates the rows; nothing here destroys them, so Update's rebuild can find them
        // again as ScrollView children.
        for(int i =0;i<ScrollView.transform.childCount;i++)
        {
            ScrollView.transform.GetChild(i).gameObject.SetActive(false);
        }
    }
    
    void UpdateVIPExplain()
    {
        // The shown level is the player's level plus excursion, clamped to 1 through the last
        // table index. For example, vipLevel 0 with excursion 0 shows level 1 and stores excursion
        // 1.
        int newVipLevel = Mathf.Clamp(((RechargeUIData.Instance().vipLevel + RechargeUIData.Instance().excursion)),1,DataManager.s_vip_config_base.Length -1);
        // Writing the clamped offset back keeps repeated paging from accumulating past either end.
        RechargeUIData.Instance().excursion = newVipLevel - RechargeUIData.Instance().vipLevel;
        //------左测试是不是要显示页码
        if (newVipLevel <= 1)
        {
            LeftPagingPanel.gameObject.SetActive(false);
        }
        else
        {
            bool IsHaveReward = false;
            // Left red point: set if any level below the shown one and below the player's own
            // level is missing from vipRewardsList. Example: vipLevel 5, shown 4, claimed {1, 2,
            // 3} finds nothing; claimed {1, 3} finds 2.
            for (int i = newVipLevel - 1; i > 0; i--)
            {
                if (!RechargeUIData.Instance().vipRewardsList.Contains(i) && i < RechargeUIData.Instance().vipLevel)
                {
                    LeftPageRedPoint.gameObject.SetActive(true);
                    IsHaveReward = true;
                    break;
                }
            }
            if (!IsHaveReward)
            {
                LeftPageRedPoint.gameObject.SetActive(false);
            }
            LeftPagingPanel.gameObject.SetActive(true);
        }
        //-------------右测试
        if (newVipLevel >= (DataManager.s_vip_config_base.Length - 1))
        {
            RightPagingPanel.gameObject.SetActive(false);
        }
        else
        {
            bool IsHaveReward = false;
            // Right red point: the same test for levels above the shown one. Because each
            // candidate must also be below vipLevel, it can light only while browsing below the
            // player's own level.
            for (int i = newVipLevel + 1; i < DataManager.s_vip_config_base.Length; i++)
            {
                if (!RechargeUIData.Instance().vipRewardsList.Contains(i) && i < RechargeUIData.Instance().vipLevel)
                {
                    RightPageRedPoint.gameObject.SetActive(true);
                    IsHaveReward = true;
                    break;
                }
            }
            if (!IsHaveReward)
            {
                RightPageRedPoint.gameObject.SetActive(false);
            }
            RightPagingPanel.gameObject.SetActive(true);
        }
        
        //以下处理点击VIP 后Vip具体界面信息更新
        vip_base vipInfo = DataManager.s_vip_config_base[newVipLevel];
        vip_config vip_goodsInfo = DataManager.s_vip_config[newVipLevel];
        vip_privilege vipInfo_privilege = (vip_privilege)DataManager.s_vip_config_privilege[newVipLevel];


        VipRightsTipName.text = "VIP" + newVipLevel;
        VipRightsName.text = "VIP" + newVipLevel;

        // Both flip labels use the vipLevel stored in the table row, not newVipLevel directly.
        LeftFlipVIPLevelDisplay(vipInfo.vipLevel, LeftVIPLevelLable);
        RightFlipVIPLevelDisplay(vipInfo.vipLevel, RightVIPLevelLable);
        

        RefreshVipRightsGoods(vipInfo.vipLevel);

        int i2 = 0;
        // Every item is reactivated and given its index before the manager is sized to the
        // privilege count of this level.
        foreach(RechargeVipRightsItem VipRightsItem in VipRightsItems)
        {
            VipRightsItem.gameObject.SetActive(true);
            VipRightsItem.SetInfo(i2);
            ++i2;
        }

        VipRightsItemManager.InitGridItemGameObj(vipInfo_privilege.privilege.Length);
        // Bounds are invalidated first so that ResetPosition uses the new content size.
        VipRightsScrollView.InvalidateBounds();
        VipRightsScrollView.ResetPosition();
 
    }


    void Update()
    {
        // The (1, 0) flag asks for the goods rows to match RechargeUIData.goodsList. The flag is
        // cleared at the end, so the rebuild runs once per raise.
        if(RechargeUIData.Instance().CheckFlag(1, 0) == true)
        {
            RechargeUIData.Instance().m_GoodsIndex = 0;
            GoodsList.Clear();
            // Collects the rows that already exist under the grid, in child order.
            for (int k = 0; k < ScrollView.transform.childCount; k++)
            {
                GoodsList.Add(ScrollView.transform.GetChild(k).gameObject);
            }

            if (GoodsList.size > 0)
            {
                // Existing rows are rebound to data indices 0..n-1 in child order.
                for (int i = 0; i < GoodsList.size; i++)
                {
                    RechargeUIData.Instance().NotifyRechargeScrollLoaded(GoodsList[i].gameObject, i);
                }

                // If there is more data than rows, only the missing rows are loaded, with indices
                // continuing after the existing ones. For example, 5 goods and 3 rows load indices
                // 3 and 4.
                if (RechargeUIData.Instance().goodsList.size - GoodsList.size > 0)
                {
                    int num = RechargeUIData.Instance().goodsList.size - GoodsList.size;
                    for (int i = 0; i < num; i++)
                    {
                        ResManager.Instance().LoadRechargeScroll(TextManager.GetUIDataPath("UI/UIData/UI_RechargeScroll"), GoodsList.size + i);
                    }
                }

                // If there are fewer goods than rows, every row is destroyed and all goods are
                // loaded again from index 0. Object.Destroy is deferred to the end of the frame,
                // so childCount and GetChild(i) stay stable during this loop.
                if (RechargeUIData.Instance().goodsList.size - GoodsList.size < 0)
                {
                    for (int i = 0; i >= 0 && i < ScrollView.transform.childCount; i++)
                    {
                        GameObject.Destroy(ScrollView.transform.GetChild(i).gameObject);
                    }
                    for (int i = 0; i < RechargeUIData.Instance().goodsList.size; i++)
                    {
                        ResManager.Instance().LoadRechargeScroll(TextManager.GetUIDataPath("UI/UIData/UI_RechargeScroll"), i);
                    }
                }
            }
            else
            {
                // With no existing rows, one row is loaded per goods entry.
                for (int i = 0; i < RechargeUIData.Instance().goodsList.size; i++)
                {
                    ResManager.Instance().LoadRechargeScroll(TextManager.GetUIDataPath("UI/UIData/UI_RechargeScroll"), i);
                }
            }
            RechargeUIData.Instance().ClearFlag(1, 0);
        }

        // The (8, 0) flag repeats the experience display from OnEnable, then also rewinds the
        // goods scroll and relays out the grid.
        if (RechargeUIData.Instance().CheckFlag(8, 0) == true)
        {
            if (RechargeUIData.Instance().vipLevel < DataManager.s_vip_config_base.Length - 1)
            {
                vip_base vipinfo = DataManager.s_vip_config_base[RechargeUIData.Instance().vipLevel + 1];
                ExpLabel.GetComponent<UILabel>().text = RechargeUIData.Instance().chargeDiamond + "/" + vipinfo.chargeGoldMoney;
                NeedLabel.GetComponent<UILabel>().text = (vipinfo.chargeGoldMoney - RechargeUIData.Instance().chargeDiamond).ToString();
                NextLabel.GetComponent<UILabel>().text = "VIP" + (RechargeUIData.Instance().vipLevel + 1).ToString();
                NeedLabel.SetActive(true);
                NextLabel.SetActive(true);
                MaxLabel.SetActive(false);
                float percent = 1.0f * RechargeUIData.Instance().chargeDiamond / vipinfo.chargeGoldMoney;
                if (RechargeUIData.Instance().chargeDiamond == 0)
                {
                    ExpBar.SetActive(false);
                }
                else
                {
                    ExpBar.SetActive(true);
                    ExpBar.GetComponent<UISprite>().width = (int)(VipExp.GetComponent<UISprite>().width * percent);
                }
            }
            else
            {
                ExpLabel.GetComponent<UILabel>().text = "Max";
                ExpBar.SetActive(true);
                ExpBar.GetComponent<UISprite>().width = 250;
                NeedLabel.SetActive(false);
                NextLabel.SetActive(false);
                MaxLabel.SetActive(true);
            }
            NowLabel.GetComponent<UILabel>().text = RechargeUIData.Instance().vipLevel.ToString();
            mRechargetTip.text = RechargeUIData.rechargetTip;
            UpdateVIPExplain();
            ChongZhiScrollView.ResetPosition();
            ScrollView.GetComponent<UIGrid>().Reposition();
            ScrollView.GetComponent<UIGrid>().repositionNow = true;
            RechargeUIData.Instance().ClearFlag(8, 0);
        }

        // The shared VIP button follows the active tab: on the recharge tab its red point is shown
        // when fewer levels are claimed than vipLevel. For example, vipLevel 4 with 2 claimed
        // shows it.
        if (ScrollView.activeSelf)
        {
            VipBtnLabel.text = TextIndex.RECHARGEUI_VIP_TEQUAN;
            if (RechargeUIData.Instance().vipRewardsList != null && RechargeUIData.Instance().vipRewardsList.Count < RechargeUIData.Instance().vipLevel)
            {
                VipBtnRedPoint.gameObject.SetActive(true);
            }
            else
            {
                VipBtnRedPoint.gameObject.SetActive(false);
            }
        }
        else
        {
            VipBtnLabel.text = TextIndex.TOTALAWARDITEM_37_0;
            VipBtnRedPoint.gameObject.SetActive(false);
        }
    }

    //以下为开启当前窗口的动效协议
    //注册打开UI的动效函数，在游戏内自行调用
    public void OnClickZhanShuFlag()
    {
        //先重置一下各种关闭的动效为原始态
        if (m_CloseTweenAlp != null)
        {
            // Rewinds the close tweens so a fade from a previous close does not carry over into
            // this opening.
            m_CloseTweenAlp.ResetToBeginning();
            m_CloseTweenAlp.enabled = false;
            m_CloseTweenScale.ResetToBeginning();
            m_CloseTweenScale.enabled = false;
        }
        
        //打开开启UI的动效
        if (m_OpenTweenScale != null)
        {
            // Enabled before the rewind so that the open scale plays from its start value.
            m_OpenTweenScale.enabled = true;
            m_OpenTweenScale.ResetToBeginning();
        }
        {
            // Moves RechargeBG out to this object's parent, so it no longer scales with the
            // window's tweens; CloseRechargeUI moves it back.
            RechargeBG.transform.parent = transform.parent;
            RechargeBG.transform.localPosition = Vector3.zero;
            RechargeBG.transform.localScale = Vector3.one;
        }
    }

    //关闭UI会牵连的三个动效协议
    //Close流程，安插UI关闭流程，通过ButtonClick
    public void OnClickClose(GameObject m_Button)
    {
        //再赋值开启UI的动效，让窗口关闭
        if (m_CloseTweenAlp != null)
        {
            // Starts the close fade and scale; the real close happens when the alpha tween
            // finishes and calls CloseRechargeUI.
            m_CloseTweenAlp.enabled = true;
            m_CloseTweenAlp.ResetToBeginning();
            m_CloseTweenScale.enabled = true;
            m_CloseTweenScale.ResetToBeginning();
        }
        else
        {
            {
                RechargeBG.transform.localPosition = Vector3.zero;
                RechargeBG.transform.localScale = Vector3.one;
                CloseRechargeUI();
            }
        }
        return;
        
    }
    //动效完成后，正式关闭UI
    public void CloseRechargeUI()
    {
        AudioManager.Instance().PlayUIAudio("ButtonOK");
        // RechargeBG is returned under this object before the close so that it is hidden with the
        // window.
        RechargeBG.transform.parent = transform;
        RechargeBG.transform.localScale = Vector3.one;
        UIManager.Instance().CloseUI(GAMEUI.UI_RECHARGE);
        // Resets the tab state and excursion, so the next opening starts on the goods list at the
        // player's own level unless OnEnable chooses otherwise.
        VipPrivilege.SetActive(false);
        ScrollView.SetActive(true);
        mRechargetTip.gameObject.SetActive(true);
        RechargeUIData.Instance().excursion = 0;

        //若离开充值界面，关闭界面后开启之前处理的红点数据
        if (EggsManagerData.Instance().mRefreshdEgg == true)
        {
            EggsManagerData.Instance().SetFlag(8, 0);
        }
       
    }

    //改造关闭UI体现方式
    public void CloseExchangeGiftUI()
    {
        AudioManager.Instance().PlayUIAudio("ButtonOK");
        ExchangePanel.SetActive(false);
        RechargeBG.SetActive(true);
        RechargeBG.transform.localScale = Vector3.one;
    }

    /// <summary>
    /// Ends with RechargeBG active under this object and ExchangePanel active; OnEnable later hides
    /// the panel.
    /// </summary>
    public void InitBG()
    {
        RechargeBG.SetActive(false);
        RechargeBG.transform.parent = transform.parent;
        RechargeBG.transform.parent = transform;
        RechargeBG.SetActive(true);
        ExchangePanel.SetActive(false);
        ExchangePanel.SetActive(true);
        RechargeBG.transform.localScale = Vector3.one;
    }


    //自动前翻翻牌器，存在于Vip特权表的VIPVip等级两边
    void LeftFlipVIPLevelDisplay(int vipLevel, UILabel lable)
    {//这个是填充文本内容的
        // Shows the previous level, with 0 instead of a negative value when vipLevel is 0.
        lable.text = (vipLevel - 1).ToString();
        if (vipLevel - 1 < 0)
        {
            lable.text = "0";
        }
    }

    void RightFlipVIPLevelDisplay(int vipLevel, UILabel lable)
    {//这个是填充文本内容的
        // Shows the next level; only when it exceeds the table length is a fixed value written
        // instead.
        lable.text = (vipLevel + 1).ToString();
        if (vipLevel + 1 > DataManager.s_vip_config_base.Length )
        {
            lable.text = "15";
        }
    }

    void RefreshVipRightsGoods(int vipLevel)
    {
        // Costs come from the goods config for this level on every server version.
        vip_goods vip_goodsinfo = (vip_goods)DataManager.s_vip_config_goods[vipLevel];
        VipRightsOriCost.text = vip_goodsinfo.OldValue.ToString();
        VipRightsCurCost.text = vip_goodsinfo.CurValue.ToString();
		// Three button states: already claimed is gray with no red point; a level above the
		// player's own is gray; otherwise it is the claimable blue button with a red point.
		if (RechargeUIData.Instance().vipRewardsList.Contains(vipLevel))
		{
			VipRightsGetBtn.GetComponent<UISprite>().spriteName = "button_hui";
			VipRightsGetLabel.text = TextIndex.VIPPREFERPACKAGE_58_0;
            VipRightsGetBtnRedPoint.gameObject.SetActive(false);
		}
		else if (vipLevel > RechargeUIData.Instance().vipLevel)
		{
			VipRightsGetBtn.GetComponent<UISprite>().spriteName = "button_hui";
			VipRightsGetLabel.text = TextIndex.VIPPREFERPACKAGE_64_0;
            VipRightsGetBtnRedPoint.gameObject.SetActive(false);
		}
        else
        {
            VipRightsGetBtn.GetComponent<UISprite>().spriteName = "BuleButton";
			VipRightsGetLabel.text = TextIndex.VIPPREFERPACKAGE_64_0;
            VipRightsGetBtnRedPoint.gameObject.SetActive(true);
        }
		
        // Every slot is hidden first and filled slots are reenabled in order, so slots left over
        // from a previous level do not remain visible.
        foreach (UISprite quality in  VipRightsGoodsQuality)
        {
            quality.gameObject.SetActive(false);
        }

        // Servers at version 6 or later use the server-sent welfare data. If it has not arrived,
        // the method returns with all slots hidden.
        if (GameManager.s_ServerCodeVersion >= 6)
        {
            int index = 0;
            vip.C0802_VIPWelfareRespMessage vipWelfareMsg = RechargeUIData.Instance().VIPWelfareInfo;
            if (vipWelfareMsg == null)
            {
                return;
            }
            // welfareList is indexed from VIP1, so entry 0 belongs to level 1; the clamp in
            // UpdateVIPExplain keeps vipLevel at 1 or more.
            vip.VIPWelfareItem vipWelfareItem = vipWelfareMsg.welfareList[vipLevel - 1];
            int goodId = -1, attrType = -1;

            for (int i = 0; i < vipWelfareItem.goodsList.Count; ++i)
            {
                goodId = vipWelfareItem.goodsList[i].goodsId;
                goods_base good = DataManager.Instance().GetGoodsFromID(goodId);
                // Goods not found in the data are skipped without taking a slot, so index counts
                // only shown slots.
                if (good != null)
                {
                    VipRightsGoodsQuality[index].gameObject.SetActive(true);
                    VipRightsGoodsQuality[index].spriteName = UtilTools.GetItemBGByQulity(good.qualityType, good.goodsType);
                    VipRightsGoodsIcon[index].spriteName = good.imageId.ToString();
                    VipRightsGoodsCount[index].text = vipWelfareItem.goodsList[i].num.ToString();
                    VipRightsGoodsEffect[index].SetActive(good.goodsType == goods_type.goods_type_box || good.goodsType == goods_type.goods_type_soul);
                    if (good.goodsType == goods_type.goods_type_hero)
                    {
                        // Hero goods show their star count; all other slots are set to 0 stars.
                        UtilTools.ResizeHeroStarNew(VipRightsGoodsStar[index], (good as goods_Hero).m_Star);
                    }
                    else
                    {
                        UtilTools.ResizeHeroStarNew(VipRightsGoodsStar[index], 0);
                    }
                    index++;
                }
            }

            // Attribute rewards fill the slots after the goods; types of 0 or less are skipped.
            // The total of shown goods and attributes must not exceed the number of VipGoods
            // children.
            for (int i = 0; i < vipWelfareItem.attrList.Count; ++i)
            {
                attrType = vipWelfareItem.attrList[i].attriType;
                if (attrType > 0)
                {
                    VipRightsGoodsQuality[index].gameObject.SetActive(true);
                    VipRightsGoodsQuality[index].spriteName = UtilTools.GetHeadPriceByCount(attrType, vipWelfareItem.attrList[i].attriValue);
                    VipRightsGoodsIcon[index].spriteName = UtilTools.GetPriceIconByType(attrType);
                    VipRightsGoodsCount[index].text = ActivityManageData.Instance().ValueTransformDeal(vipWelfareItem.attrList[i].attriValue, true);
                    VipRightsGoodsEffect[index].SetActive(false);
                    UtilTools.ResizeHeroStarNew(VipRightsGoodsStar[index], 0);
                    index++;
                }
            }
        }
        else
        {
            int index = 0;
            for (int i = 0; i < vip_goodsinfo.GoodsID.Count; ++i)
            {
                int goodId = vip_goodsinfo.GoodsID[i];
                goods_base good = DataManager.Instance().GetGoodsFromID(goodId);

                if (null != good)
                {
                    VipRightsGoodsQuality[index].gameObject.SetActive(true);
                    VipRightsGoodsQuality[index].spriteName = UtilTools.GetItemBGByQulity(good.qualityType, good.goodsType);
                    VipRightsGoodsIcon[index].spriteName = good.imageId.ToString();
                    VipRightsGoodsCount[index].text = vip_goodsinfo.GoodsNum[i].ToString();
                    VipRightsGoodsEffect[index].SetActive(good.goodsType == goods_type.goods_type_box || good.goodsType == goods_type.goods_type_soul);
                    if (good.goodsType == goods_type.goods_type_hero)
                    {
                        UtilTools.ResizeHeroStarNew(VipRightsGoodsStar[index], (good as goods_Hero).m_Star);
                    }
                    else
                    {
                        UtilTools.ResizeHeroStarNew(VipRightsGoodsStar[index], 0);
                    }
                    index++;
                }
            }

            for (int i = 0; i < vip_goodsinfo.AttrType.Count; ++i)
            {
                int type = vip_goodsinfo.AttrType[i];

                if (type > 0)
                {
                    VipRightsGoodsQuality[index].gameObject.SetActive(true);
                    VipRightsGoodsQuality[index].spriteName = UtilTools.GetHeadPriceByCount(type, vip_goodsinfo.AttrValue[i]);
                    VipRightsGoodsIcon[index].spriteName = UtilTools.GetPriceIconByType(type);
                    VipRightsGoodsCount[index].text = ActivityManageData.Instance().ValueTransformDeal(vip_goodsinfo.AttrValue[i], true);
                    VipRightsGoodsEffect[index].SetActive(false);
                    UtilTools.ResizeHeroStarNew(VipRightsGoodsStar[index], 0);
                    index++;
                }
            }
        }
    }

    void OnClickRewardsClick(GameObject btn)
    {
        // Recomputes the same clamped level as UpdateVIPExplain, so it claims the page being
        // shown.
        int newVipLevel = Mathf.Clamp(((RechargeUIData.Instance().vipLevel + RechargeUIData.Instance().excursion)), 1, DataManager.s_vip_config_base.Length - 1);
        if (RechargeUIData.Instance().vipRewardsList.Contains(newVipLevel))
        {
            //代表还是领了的
            PopMsgData.Instance().ShowPopMsg(TextIndex.VIP_HAS_BOUGHT_REWARDS, gameObject);
        }
        else
        {
            // Only the presence in vipRewardsList is checked here before the claim request for
            // that level is sent.
            MessageSendManager.Instance().SendProto801(newVipLevel);
        }
    }

    void OnClickShowRechargetGoods(GameObject btn)
    {
        // The slot's object name is parsed as its index; a name that is not numeric makes
        // Convert.ToInt32 throw FormatException.
        int goodsIndex = System.Convert.ToInt32(btn.name);
        int newVipLevel = Mathf.Clamp(((RechargeUIData.Instance().vipLevel + RechargeUIData.Instance().excursion)), 1, DataManager.s_vip_config_base.Length - 1);
        vip_goods vip_goodsinfo = (vip_goods)DataManager.s_vip_config_goods[newVipLevel];
        int index = 0;
        // Maps the slot index back to a goods id by skipping unknown goods the same way the config
        // branch of RefreshVipRightsGoods does. Example: GoodsID [a, unknown, b] with slot 1 opens
        // b. Attribute slots find no match, and nothing is shown.
        for (int i = 0; i < vip_goodsinfo.GoodsID.Count; ++i)
        {
            int goodId = vip_goodsinfo.GoodsID[i];
            goods_base good = DataManager.Instance().GetGoodsFromID(goodId);
        
            if (good != null)
            {
                if(goodsIndex == index)
                {
                    UIManager.Instance().ShowGoodsInfo(goodId);
                    return;
                }
                index++;
            }
        }
    }

    void OnClosePrivilegeClick(GameObject button)
    {
        // Returns to the goods list at the player's own level.
        RechargeUIData.Instance().excursion = 0;
        VipPrivilege.SetActive(false);
        ScrollView.SetActive(true);
        mRechargetTip.gameObject.SetActive (true);
    }

    /// <summary>
    /// Shows the recharge tab. It refreshes the privilege page first, then leaves exactly one tab
    /// button highlighted.
    /// </summary>
    void RechargeSatateUI(GameObject button)
    {
        UpdateVIPExplain();
        ExchangePanel.SetActive(false);
        VipPrivilege.SetActive(false);
        ScrollView.SetActive(true);
        mRechargetTip.gameObject.SetActive(true);
        SetSelectButtonUI(mRechargeButton, "activebgblock", true);
        SetSelectButtonUI(mViewprivilege, "30Gray", false);
        SetSelectButtonUI(ExchangeGift, "30Gray", false);
        ActivityFontColor.Instance().BlueEffect(mRechargeButton.transform.FindChild("Label").GetComponent<UILabel>());         
        ActivityFontColor.Instance().GrayEffect(mViewprivilege.transform.FindChild("Label").GetComponent<UILabel>());
        ActivityFontColor.Instance().GrayEffect(ExchangeGift.transform.FindChild("Label").GetComponent<UILabel>());
    }

    /// <summary>
    /// Shows the privilege tab, mirroring RechargeSatateUI with the roles of the two buttons
    /// swapped.
    /// </summary>
    public void VIPStateUI(GameObject button)
    {
        UpdateVIPExplain();
        VipPrivilege.SetActive(true);
        ScrollView.SetActive(false); 
        ExchangePanel.SetActive(false);
        mRechargetTip.gameObject.SetActive(false);
        SetSelectButtonUI(mViewprivilege, "activebgblock", true);
        SetSelectButtonUI(mRechargeButton, "30Gray", false);
        SetSelectButtonUI(ExchangeGift, "30Gray", false);
        ActivityFontColor.Instance().BlueEffect(mViewprivilege.transform.FindChild("Label").GetComponent<UILabel>());
        ActivityFontColor.Instance().GrayEffect(mRechargeButton.transform.FindChild("Label").GetComponent<UILabel>());
        ActivityFontColor.Instance().GrayEffect(ExchangeGift.transform.FindChild("Label").GetComponent<UILabel>());
    }
    public void HiddenGift()
    {
      
    }
}
