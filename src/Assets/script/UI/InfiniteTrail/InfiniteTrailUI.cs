/*
 * Drives the endless-trial panel. Awake finds the widgets, builds parallel reward-slot arrays and
 * wires the click handlers. Update polls flags on InfiniteTrailUIdata every frame and clears each
 * flag as it acts on it. A refresh flag redraws the level strip, the selected level's rewards and
 * the scroll position. It reads these from the static level list, current level and max level, and
 * stores the current battle in s_SelectBattle. The fight button, the reward clicks and the reset
 * prompt read that shared state, so they see whatever the last refresh left there.
 */
using UnityEngine;
using System.Collections.Generic;

public class InfiniteTrailUI : MonoBehaviour {

    #region 组件
    /// <summary>
    /// Its UIPanel alpha is restored to 1 on refresh, and it is handed to the level UI when
    /// entering the line-up screen.
    /// </summary>
    private GameObject m_Panel;


    /// <summary>
    /// Shown and hidden only through the ShowCover and HideCover flags polled in Update.
    /// </summary>
    private GameObject m_Cover;

    public GameObject m_MainContens;

    public GameObject m_BattleInfo;
    public GameObject m_BattleInfoFight;
    public GameObject m_BattleInfoClose;
	public GameObject m_Help;
    private UILabel m_MaxLevel;
    private UILabel m_Money;
    private UILabel m_LeftTime;
    private GameObject m_OpenShop;
    private GameObject m_OpenRank;
    private GameObject m_ResetTime;
    private GameObject m_RewardsBtn;
    #region 三层弹窗数据
    /// <summary>
    /// Index i in each of these five arrays refers to the same reward-slot child, in child order
    /// under Panel/ItemIcon.
    /// </summary>
    private UISprite[] m_BattleInfoItemQualtiys;
    private UISprite[] m_BattleInfoItemIcons;
    private GameObject[] m_BattleInfoItemChips;
    private GameObject[] m_BattleInfoItemFirst;
    private UILabel[] m_BattleInfoItemCount;

    /// <summary>
    /// The tips popup repeats the same five-array slot layout for a level clicked in the strip,
    /// independent of the main reward slots.
    /// </summary>
    private GameObject m_BattleInfoTips;
    private UILabel m_BattleInfoTipsName;
    private UISprite[] m_BattleInfoTipsItemQualtiys;
    private UISprite[] m_BattleInfoTipsItemIcons;
    private GameObject[] m_BattleInfoTipsItemChips;
    private GameObject[] m_BattleInfoTipsItemFirst;
    private UILabel[] m_BattleInfoTipsItemCount;
    #endregion

    #region 横板滑动
    private UIPanel m_BattleLevelPanel;
    /// <summary>
    /// Index i in these lists is the 0-based level index, so entry i shows level i+1.
    /// </summary>
    private List<UISprite> m_BattleLevelIcons = new List<UISprite>();
    private List<GameObject> m_BattleLevelSelect = new List<GameObject>();
    private List<GameObject> m_BattleLevelFar = new List<GameObject>();
    private List<UILabel> m_BattleLevelLevel = new List<UILabel>();
    #endregion
    #endregion
    #region Unity线程
    void Awake()
    {
        Transform parent = transform;

        #region 获取组件
        this.m_Panel = transform.FindChild("Panel").gameObject;
        this.m_Cover = transform.FindChild("Cover").gameObject;

        this.m_MainContens = parent.FindChild("Panel/CenterOffset/MainContents").gameObject;
        this.m_BattleInfo = this.m_MainContens.transform.FindChild("Battle").gameObject;
        this.m_BattleInfoFight = this.m_BattleInfo.transform.FindChild("Attack").gameObject;
		this.m_Help = this.m_BattleInfo.transform.FindChild("Help").gameObject;
        this.m_BattleInfoClose = this.m_BattleInfo.transform.FindChild("Cancle/Cancle").gameObject;
        UIEventListener.Get(this.m_BattleInfoFight).onClick = OnBattleInfoEnterFight;
		UIEventListener.Get (this.m_Help).onClick = OnHelp;
        UIEventListener.Get(this.m_BattleInfoClose).onClick = OnBattleInfoClose;

        this.m_MaxLevel = this.m_BattleInfo.transform.FindChild("Panel/MaxLevel").GetComponent<UILabel>();
        this.m_Money = this.m_BattleInfo.transform.FindChild("Money").GetComponent<UILabel>();
        this.m_LeftTime = this.m_BattleInfo.transform.FindChild("Time").GetComponent<UILabel>();
        this.m_OpenShop = m_BattleInfo.transform.FindChild("Shop").gameObject;
        UIEventListener.Get(this.m_OpenShop).onClick = OnOpenShop;
        this.m_OpenRank = m_BattleInfo.transform.FindChild("Rank").gameObject;
        UIEventListener.Get(this.m_OpenRank).onClick = OnOpenRank;
        this.m_ResetTime = m_BattleInfo.transform.FindChild("Reset").gameObject;
        UIEventListener.Get(this.m_ResetTime).onClick = OnResetTime;

        #region 3层弹窗数据

        var item = this.m_BattleInfo.transform.FindChild("Panel/ItemIcon");
        // The slot count comes from the prefab's child count, and every fill loop below stops at
        // this length.
        int itemCount = item.childCount;
        this.m_BattleInfoItemQualtiys = new UISprite[itemCount];
        this.m_BattleInfoItemIcons = new UISprite[itemCount];
        this.m_BattleInfoItemFirst = new GameObject[itemCount];
        this.m_BattleInfoItemChips = new GameObject[itemCount];
        this.m_BattleInfoItemCount = new UILabel[itemCount];

        int i = 0;
        foreach (Transform child in item)
        {
            this.m_BattleInfoItemQualtiys[i] = child.GetComponent<UISprite>();
            // Only the main panel's slots get a click handler; the tips slots below are
            // display-only.
            UIEventListener.Get(child.gameObject).onClick = OnClickGoodsItemDetail;

            this.m_BattleInfoItemIcons[i] = child.FindChild("ItemFrame").GetComponent<UISprite>();
            this.m_BattleInfoItemFirst[i] = child.FindChild("Label").gameObject;
            this.m_BattleInfoItemChips[i] = child.FindChild("Chip").gameObject;
            this.m_BattleInfoItemCount[i] = child.FindChild("Count").GetComponent<UILabel>();
            i++;
        }

        this.m_BattleInfoTips = this.m_BattleInfo.transform.FindChild("Tips").gameObject;
        this.m_BattleInfoTipsName = this.m_BattleInfoTips.transform.FindChild("Name").GetComponent<UILabel>();
        // Clicking the tips popup's Cover closes the popup.
        UIEventListener.Get(this.m_BattleInfoTips.transform.FindChild("Cover").gameObject).onClick = OnCloseBattleTips;

        item = this.m_BattleInfoTips.transform.FindChild("ItemIcon");
        itemCount = item.childCount;
        this.m_BattleInfoTipsItemQualtiys = new UISprite[itemCount];
        this.m_BattleInfoTipsItemIcons = new UISprite[itemCount];
        this.m_BattleInfoTipsItemFirst = new GameObject[itemCount];
        this.m_BattleInfoTipsItemChips = new GameObject[itemCount];
        this.m_BattleInfoTipsItemCount = new UILabel[itemCount];
        i = 0;
        foreach (Transform child in item)
        {
            this.m_BattleInfoTipsItemQualtiys[i] = child.GetComponent<UISprite>();
            this.m_BattleInfoTipsItemIcons[i] = child.FindChild("ItemFrame").GetComponent<UISprite>();
            this.m_BattleInfoTipsItemFirst[i] = child.FindChild("Label").gameObject;
            this.m_BattleInfoTipsItemChips[i] = child.FindChild("Chip").gameObject;
            this.m_BattleInfoTipsItemCount[i] = child.FindChild("Count").GetComponent<UILabel>();
            i++;
        }
        #endregion

        this.m_BattleLevelPanel = this.m_BattleInfo.transform.FindChild("Level").GetComponent<UIPanel>();

        #region 循环获取数据
        var trans = this.m_BattleInfo.transform.FindChild("Level/Table");
        this.m_BattleLevelIcons.Clear();
        this.m_BattleLevelSelect.Clear();
        this.m_BattleLevelFar.Clear();
        i = 0;
        foreach (Transform child in trans)
        {
            UIEventListener.Get(child.gameObject).onClick = OnBattleInfoLevelSelect;
            this.m_BattleLevelIcons.Add(child.GetComponent<UISprite>());
            // Setting a component's name renames its GameObject. The third child therefore becomes
            // "2", and OnBattleInfoLevelSelect parses that name back to index 2, which is level 3.
            this.m_BattleLevelIcons[i].name = i.ToString();
            GameObject selObj = child.FindChild("Select").gameObject;
            // Each selection marker gets the pulsing alpha loop from ShanShuo.
            selObj.AddComponent<ShanShuo>();
            this.m_BattleLevelSelect.Add(selObj);
            this.m_BattleLevelFar.Add(child.FindChild("Far").gameObject);
            this.m_BattleLevelLevel.Add(child.FindChild("Level").GetComponent<UILabel>());
            i++;
        }
        #endregion
        #endregion
    }
	#endregion

    #region 界面功能事件处理

    private void OnBattleInfoLevelSelect(GameObject pObj)
    {
        // The icon object's name is its 0-based index, so name "4" shows the title for level 5.
        int infiniteIndex = int.Parse(pObj.name);
        m_BattleInfoTips.SetActive(true);
        m_BattleInfoTipsName.text = TextIndex.INFINITE_LEVEL_NAME.Replace("{x}", (infiniteIndex + 1).ToString());

        // Assumes s_TrialBattles has an entry for every icon in the strip.
        InfiniteTrailInfo infiniteTrailInfo = InfiniteTrailUIdata.s_TrialBattles[infiniteIndex];
        battle_info battleInfo = DataManager.GetBattleInfo(infiniteTrailInfo.m_BattleID);
        // All tip slots are hidden first, so slots left over from a previously clicked level do
        // not stay visible.
        for (int i = 0; i < this.m_BattleInfoItemIcons.Length; ++i)
        {
            this.m_BattleInfoTipsItemQualtiys[i].gameObject.SetActive(false);
        }

        int spriteCount = 0;
        // Bonus rewards appear for the furthest level reached and any level beyond it. With
        // s_MaxLevel 5, clicking index 4 or index 7 shows them, but index 2 does not.
        if ((infiniteIndex + 1) >= InfiniteTrailUIdata.s_MaxLevel)
        {
            if (infiniteTrailInfo.m_AttriType > 0)
            {
                // The attribute reward uses a currency icon and a frame picked from its type and
                // value. Its chip is hidden and its "first" label is shown.
                this.m_BattleInfoTipsItemIcons[spriteCount].spriteName = UtilTools.GetPriceIconByType(infiniteTrailInfo.m_AttriType);
                this.m_BattleInfoTipsItemQualtiys[spriteCount].spriteName = UtilTools.GetHeadPriceByCount(infiniteTrailInfo.m_AttriType, infiniteTrailInfo.m_AttriValue);
                this.m_BattleInfoTipsItemQualtiys[spriteCount].gameObject.SetActive(true);
                this.m_BattleInfoTipsItemChips[spriteCount].SetActive(false);
                this.m_BattleInfoTipsItemFirst[spriteCount].SetActive(true);
                spriteCount += 1;
            }

            if (infiniteTrailInfo.m_GoodsId > 0)
            {
                goods_base goodsBase = DataManager.Instance().GetGoodsFromID(infiniteTrailInfo.m_GoodsId);
                this.m_BattleInfoTipsItemIcons[spriteCount].spriteName = goodsBase.imageId.ToString();
                this.m_BattleInfoTipsItemQualtiys[spriteCount].spriteName = UtilTools.GetItemBGByQulity(goodsBase.qualityType,goodsBase.goodsType);
                this.m_BattleInfoTipsItemQualtiys[spriteCount].gameObject.SetActive(true);
                this.m_BattleInfoTipsItemFirst[spriteCount].SetActive(true);
                spriteCount += 1;
            }
        }

        // The battle's own show goods fill the slots left after the bonuses. The loop stops when
        // the slots run out, and ids with no goods record are skipped without using a slot.
        for (int i = 0; i < battleInfo.showGoodsIds.Length; ++i)
        {
            if (spriteCount >= this.m_BattleInfoTipsItemIcons.Length)
            {
                break;
            }
            goods_base goodsBase = DataManager.Instance().GetGoodsFromID(battleInfo.showGoodsIds[i]);
            if (goodsBase != null)
            {
                this.m_BattleInfoTipsItemIcons[spriteCount].spriteName = goodsBase.imageId.ToString();
                this.m_BattleInfoTipsItemQualtiys[spriteCount].spriteName = UtilTools.GetItemBGByQulity(goodsBase.qualityType, goodsBase.goodsType);
                this.m_BattleInfoTipsItemQualtiys[spriteCount].gameObject.SetActive(true);
                this.m_BattleInfoTipsItemFirst[spriteCount].SetActive(false);
                spriteCount += 1;
            }
        }
        AudioManager.Instance().PlayUIAudio("ButtonOK");
    }

    private void OnCloseBattleTips(GameObject pObj)
    {
        m_BattleInfoTips.SetActive(false);
        
        AudioManager.Instance().PlayUIAudio("ButtonOK");
    }

    // 进入战斗
    private void OnBattleInfoEnterFight(GameObject pObj)
    {
        // The refresh sets s_SelectBattle to null when the current level is past the end of the
        // list, so this branch needs a valid current level.
        if (InfiniteTrailUIdata.s_SelectBattle != null)
        {
            LevelUIData.Instance().s_LevelUI.OnClickEnterLineUpFromInfiniteTrail(m_Panel);                     // 进入阵型界面
        }
        else
        {
            // When no battle is selected but levels remain, only the click sound plays.
            if (InfiniteTrailUIdata.s_MaxLevel >= InfiniteTrailUIdata.s_TrialBattles.Count)
            {
                PopMsgData.Instance().ShowPopMsg(TextIndex.INFINITE_FINISH_ALL_TIP, base.gameObject, 1);
            }
        }
        AudioManager.Instance().PlayUIAudio("ButtonOK");
    }

    // 打开商店
    void OnOpenShop(GameObject pObj)
    {
        MessageSendManager.Instance().SendShopDetail((int)ShopMenu.Infinite, true);
        UIManager.Instance().ShowUI(GAMEUI.UI_SHOP, HidenUIType.NO);
        AudioManager.Instance().PlayUIAudio("ButtonOK");
    }

    // 打开排行榜
    void OnOpenRank(GameObject pObj)
    {
        MessageSendManager.Instance().Send1100Proto(14);
        AudioManager.Instance().PlayUIAudio("ButtonOK");
    }

    // 重置
    void OnResetTime(GameObject pObj)
    {
        // With no resets left, only a tip appears and no confirmation is opened.
        if (InfiniteTrailUIdata.s_ResetTime <= 0)
        {
            PopMsgData.Instance().ShowPopMsg(TextIndex.INFINITE_RESET_OVER,this.gameObject ,1f);
            return;
        }

        // The handler is subscribed just before Show, and OnReset removes it after any button
        // press.
        ConfirmationUI.sConfirmationUI.clickEvent += OnReset;
        ConfirmationUI.sConfirmationUI.Show(
            ConfirmationType.OK_And_Canel,
            TextIndex.INFINITE_RESET_INFO.Replace("{x}", InfiniteTrailUIdata.s_ResetLevel.ToString()),
            0,
            null,
            null,
            false,null,false,string.Empty);
        AudioManager.Instance().PlayUIAudio("ButtonOK");
    }

    private void OnReset(int id)
    {
        // Only id 0 sends the reset request; any other id only closes the prompt.
        switch (id)
        {
            case 0:
                MessageSendManager.Instance().SendProto1517();
				AudioManager.Instance().PlayUIAudio("ButtonOK");
				break;
        }
        // Unsubscribing after each answer keeps repeated reset prompts from stacking handlers and
        // sending the request more than once.
        ConfirmationUI.sConfirmationUI.clickEvent -= OnReset;
        AudioManager.Instance().PlayUIAudio("ButtonOK");
    }

    // 关闭
    void OnBattleInfoClose(GameObject pObj)
    {
        // Scale and tween factor are reset so the scale-in tween starts from the beginning the
        // next time the panel is shown.
        this.m_MainContens.transform.localScale = Vector3.one * 0.1f;
        this.m_MainContens.GetComponent<TweenScale>().enabled = true;
        this.m_MainContens.GetComponent<TweenScale>().tweenFactor = 0;
        base.transform.gameObject.SetActive(false);
        LevelUIData.Instance().SetFlag((int)LevelUiEnum.UIMASK_INFINITE, (int)ClearFlag.FLAG_END);
        AudioManager.Instance().PlayUIAudio("ButtonOK");
    }

    // 点击物品，显示物品提示
    private void OnClickGoodsItemDetail(GameObject pObj)
    {
        // The slot's object name must be its numeric position. Slot n maps to the (n+1)th positive
        // id in showGoodsIds. With ids {0, 12, 0, 30}, slot 1 resolves to 30.
        int showIndex = int.Parse(pObj.name);
        int goodsID = -1;
        int index = 0;
        for (int i = 0; i < InfiniteTrailUIdata.s_SelectBattle.showGoodsIds.Length; ++i)
        {
            if (InfiniteTrailUIdata.s_SelectBattle.showGoodsIds[i] > 0)
            {
                if (index == showIndex)
                {
                    goodsID = InfiniteTrailUIdata.s_SelectBattle.showGoodsIds[i];
                    break;
                }
                else
                {
                    index++;
                }
            }
        }

        // goodsID stays -1 when no positive id matches the slot's position.
        UIManager.Instance().ShowGoodsInfo(goodsID);
        AudioManager.Instance().PlayUIAudio("ButtonOK");
    }

	#endregion

    #region 功能函数(界面数据刷新)
	void Update()
	{
        // Starting an attack clears the battle-end flag and leaves the level scene. It then closes
        // the level and main UIs and switches the game to the loading state.
        if(InfiniteTrailUIdata.Instance().CheckFlag((int)InfiniteTrailEnum.UIMASK_BEGIN_ATTACK, (int)ClearFlag.FLAG_BEGIN))                                // 相应服务器进入关卡
        {
            InfiniteTrailUIdata.Instance().ClearFlag((int)InfiniteTrailEnum.UIMASK_BEGIN_ATTACK, (int)ClearFlag.FLAG_BEGIN);
            // 清除战斗结束标记
            BattleUIData.Instance().ClearFlag((int)BattleUIEnum.UIMASK_ENDBATTLE_FLAG, (int)ClearFlag.FLAG_END);


            LevelUIData.Instance().s_LevelUI.ExitLevelScence();
            UIManager.Instance().CloseUI(GAMEUI.UI_LEVEL);
            UIManager.Instance().CloseUI(GAMEUI.UI_MAIN);
            GameStateManager.Instance().SetState(GAMESTATE.LOADING, (int)MainCity_Type.MainCity_Type_Level);
            LevelUIData.Instance().SetFlag((int)LevelUiEnum.UIMASK_BATTLE_STATE, (int)ClearFlag.FLAG_END);
        }

        if (InfiniteTrailUIdata.Instance().CheckFlag((int)InfiniteTrailEnum.UIMASK_REMOVEUI, (int)ClearFlag.FLAG_BEGIN))                       // 销毁UI界面
        {
            base.transform.gameObject.SetActive(false);
            InfiniteTrailUIdata.Instance().ClearFlag((int)InfiniteTrailEnum.UIMASK_REMOVEUI, (int)ClearFlag.FLAG_BEGIN);
        }

        if (InfiniteTrailUIdata.Instance().CheckFlag((int)InfiniteTrailEnum.UIMASK_REFRESH, (int)ClearFlag.FLAG_BEGIN))                      // 收到服务器的刷新协议
        {
            // The panel's alpha is restored only while the level camera is not moving.
            if (!LevelUIData.Instance().s_LevelUI.m_LevelCameraMove.m_MoveStart)
            {
                m_Panel.GetComponent<UIPanel>().alpha = 1f;
            }
            InfiniteTrailUIdata.Instance().ClearFlag((int)InfiniteTrailEnum.UIMASK_REFRESH, (int)ClearFlag.FLAG_BEGIN);
            RefreshInfiniteTrailBattle();
        }

        if (InfiniteTrailUIdata.Instance().CheckFlag((int)InfiniteTrailEnum.UIMASK_ShowCover, (int)ClearFlag.FLAG_BEGIN))                     // 收到弹出遮罩的消息
        {
            InfiniteTrailUIdata.Instance().ClearFlag((int)InfiniteTrailEnum.UIMASK_ShowCover, (int)ClearFlag.FLAG_BEGIN);
            m_Cover.SetActive(true);
        }

        if (InfiniteTrailUIdata.Instance().CheckFlag((int)InfiniteTrailEnum.UIMASK_HideCover, (int)ClearFlag.FLAG_BEGIN))                     // 收到隐藏遮罩的消息
        {
            InfiniteTrailUIdata.Instance().ClearFlag((int)InfiniteTrailEnum.UIMASK_HideCover, (int)ClearFlag.FLAG_BEGIN);
            m_Cover.SetActive(false);
        }

        if (InfiniteTrailUIdata.Instance().CheckFlag((int)InfiniteTrailEnum.UIMASK_MONEY, (int)ClearFlag.FLAG_BEGIN))                     // 收到刷新货币信息的消息
        {
            InfiniteTrailUIdata.Instance().ClearFlag((int)InfiniteTrailEnum.UIMASK_MONEY, (int)ClearFlag.FLAG_BEGIN);
            RefreshMoney();
        }
	}

    void RefreshMoney()
    {
        m_Money.text = HeroData.s_heroData.m_TrialValue.ToString();
    }

    // 刷新数据
    private void RefreshInfiniteTrailBattle()
    {
        m_LeftTime.text = InfiniteTrailUIdata.s_ResetTime.ToString();
        m_MaxLevel.text = InfiniteTrailUIdata.s_MaxLevel.ToString();

        // 关卡展示
        for(int i =0;i<m_BattleLevelIcons.Count;++i)
        {
            // Levels are 1-based, so icon i stands for level i+1, and s_TrialBattles needs at
            // least as many entries as there are icons.
            InfiniteTrailInfo info = InfiniteTrailUIdata.s_TrialBattles[i];
            this.m_BattleLevelSelect[i].SetActive(false);
            this.m_BattleLevelFar[i].SetActive(false);
            // The selection marker goes on the current level; for example, s_CurLevel 3 marks
            // index 2.
            if (i == InfiniteTrailUIdata.s_CurLevel-1)
            {
                m_BattleLevelSelect[i].SetActive(true);
            }

            // The "far" label marks the furthest level reached, s_MaxLevel.
            if (i == (InfiniteTrailUIdata.s_MaxLevel - 1))
            {
                this.m_BattleLevelFar[i].SetActive(true);
                this.m_BattleLevelFar[i].GetComponent<UILabel>().text = TextIndex.INFINITE_FAR;
            }


            // Levels up to s_MaxLevel use the first sprite pair and later levels use the second.
            // Within each pair, m_Icon 1 selects the first sprite.
            if (i <= InfiniteTrailUIdata.s_MaxLevel - 1)
            {
                m_BattleLevelIcons[i].spriteName = info.m_Icon == 1 ? "infiniteCity0" : "infiniteCity1";
            }
            else
            {
                m_BattleLevelIcons[i].spriteName = info.m_Icon == 1 ? "infiniteCity2" : "infiniteCity3";
            }
        }
        // 无尽战斗结束
        if (InfiniteTrailUIdata.s_MaxLevel > InfiniteTrailUIdata.s_TrialBattles.Count)
        {
            // When s_MaxLevel exceeds the level count, every level is cleared, and the last slot
            // shows the finished text.
            this.m_BattleLevelFar[m_BattleLevelSelect.Count - 1].SetActive(true);
            this.m_BattleLevelFar[m_BattleLevelSelect.Count - 1].GetComponent<UILabel>().text = TextIndex.INFINITE_FINISH_ALL;
        }

        // 选中关卡的奖励展示
        if (InfiniteTrailUIdata.s_CurLevel <= InfiniteTrailUIdata.s_TrialBattles.Count)
        {
            // s_CurLevel is 1-based, so level 1 reads entry 0.
            var infiniteInfo = InfiniteTrailUIdata.s_TrialBattles[InfiniteTrailUIdata.s_CurLevel - 1];
            var battleInfo = DataManager.GetBattleInfo(infiniteInfo.m_BattleID);
            InfiniteTrailUIdata.s_SelectBattle = battleInfo;
            for (int i = 0; i < this.m_BattleInfoItemIcons.Length; ++i)
            {
                this.m_BattleInfoItemQualtiys[i].gameObject.SetActive(false);
            }

            int spriteCount = 0;
            // Here bonuses show only when the current level equals the max level, whereas the tips
            // popup uses >=.
            if (InfiniteTrailUIdata.s_CurLevel == InfiniteTrailUIdata.s_MaxLevel)
            {
                if (infiniteInfo.m_AttriType > 0)
                {
                    this.m_BattleInfoItemIcons[spriteCount].spriteName = UtilTools.GetPriceIconByType(infiniteInfo.m_AttriType);
                    this.m_BattleInfoItemQualtiys[spriteCount].spriteName = UtilTools.GetHeadPriceByCount(infiniteInfo.m_AttriType, infiniteInfo.m_AttriValue);
                    this.m_BattleInfoItemQualtiys[spriteCount].gameObject.SetActive(true);
                    this.m_BattleInfoItemChips[spriteCount].SetActive(false);
                    this.m_BattleInfoItemFirst[spriteCount].SetActive(true);
                    spriteCount += 1;
                }

                if (infiniteInfo.m_GoodsId > 0)
                {
                    goods_base goodsBase = DataManager.Instance().GetGoodsFromID(infiniteInfo.m_GoodsId);
                    this.m_BattleInfoItemIcons[spriteCount].spriteName = goodsBase.imageId.ToString();
                    this.m_BattleInfoItemQualtiys[spriteCount].spriteName = UtilTools.GetItemBGByQulity(goodsBase.qualityType, goodsBase.goodsType);
                    this.m_BattleInfoItemQualtiys[spriteCount].gameObject.SetActive(true);
                    this.m_BattleInfoItemFirst[spriteCount].SetActive(true);
                    spriteCount += 1;
                }
            }

            for (int i = 0; i < battleInfo.showGoodsIds.Length; ++i)
            {
                if (spriteCount >= this.m_BattleInfoItemIcons.Length)
                {
                    break;
                }
                goods_base goodsBase = DataManager.Instance().GetGoodsFromID(battleInfo.showGoodsIds[i]);
                if (goodsBase != null)
                {
                    this.m_BattleInfoItemIcons[spriteCount].spriteName = goodsBase.imageId.ToString();
                    this.m_BattleInfoItemQualtiys[spriteCount].spriteName = UtilTools.GetItemBGByQulity(goodsBase.qualityType,goodsBase.goodsType);
                    this.m_BattleInfoItemQualtiys[spriteCount].gameObject.SetActive(true);
                    this.m_BattleInfoItemFirst[spriteCount].SetActive(false);
                    spriteCount += 1;
                }
            }
        }
        else
        {
            // A null selection makes the fight button show the all-finished tip instead of opening
            // the line-up.
            InfiniteTrailUIdata.s_SelectBattle = null;
            for (int i = 0; i < this.m_BattleInfoItemIcons.Length; ++i)
            {
                this.m_BattleInfoItemQualtiys[i].gameObject.SetActive(false);
            }
        }

        if (InfiniteTrailUIdata.s_MaxLevel > InfiniteTrailUIdata.s_TrialBattles.Count)
        {
            this.m_MaxLevel.text = TextIndex.INFINITE_FINISH_ALL;
        }

        UIScrollView scrollView = m_BattleLevelPanel.transform.GetComponent<UIScrollView>();
        scrollView.ResetPosition();
        // Each level shifts the strip 97.5 units left, so level 5 gives -390. The value is clamped
        // at -8970, which is 92 steps, so levels above 93 keep level 93's offset.
        Vector3 pos = Vector3.left * 97.5f * (InfiniteTrailUIdata.s_CurLevel-1);
        if(pos.x < -8970f)
        {
            pos.x = -8970f;
        }
        scrollView.MoveRelative(pos);
        // Bounds are recomputed after the manual move so the scroll view's limits match the new
        // position.
        scrollView.InvalidateBounds();
        RefreshMoney();
    }

	private void OnHelp(GameObject pObj)
    {
        UIManager.Instance().ShowHelpUI(EHelpType.WJYH);
        AudioManager.Instance().PlayUIAudio("ButtonOK");
    }
	#endregion
}
