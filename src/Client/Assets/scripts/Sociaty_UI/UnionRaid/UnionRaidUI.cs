/*
 * Drives the guild raid window: a scrollable strip of boss entries, a detail popup for the
 * selected boss, and two ranking popups. Awake finds every widget by its path in the hierarchy and
 * wires the click handlers. Update polls bit flags on the UnionRaidUIData singleton and, for each
 * flag that is set, runs the matching refresh once and then clears that flag. The refresh methods
 * read static state on UnionRaidUIData (boss list, selected boss, raid detail, rank lists) and
 * push it into the widgets. Button handlers open other UI, send protocol requests keyed by a
 * battle ID, or enter the selected battle.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System;

/// <summary>
/// Widget references are public but Awake overwrites each of them from the hierarchy, so values set
/// in the inspector are replaced at startup.
/// </summary>
public class UnionRaidUI : MonoBehaviour {

    public GameObject m_Close;
    public GameObject m_Help;
    public UIPanel m_BossPanel;
    public GameObject m_Detail;
    public GameObject m_PlayerRank;
    public GameObject m_UnionRank;

    public Transform m_BossPanelGrid;
    public UISprite m_BossPanelBg;

    public GameObject m_DetailClose;
    public UISprite m_DetailBossIcon;
    public UILabel m_DetailBossName;
    public UISprite m_DetailBossQuality;
    public UISprite m_DetailBossBar;
    public UILabel m_DetailBossBarValue;
    public UILabel m_DetailAddAttr;

    public UILabel m_LeftTime;
    public GameObject m_Attack;

    public UILabel m_ItemLabel;
    /// <summary>
    /// m_ItemQuality, m_ItemIcon and m_ItemCount are parallel: entry i of each belongs to the i-th
    /// child of the "Item" node.
    /// </summary>
    public List<UISprite> m_ItemQuality = new List<UISprite>();
    public List<UISprite> m_ItemIcon = new List<UISprite>();
    public List<UILabel> m_ItemCount = new List<UILabel>();

    public UILabel m_Tittle;

    /// <summary>
    /// Parallel lists over the children of the "Box" node; RefreshDetail reads the first five
    /// entries of each.
    /// </summary>
    public List<UIPanel> m_RewardPanel = new List<UIPanel>();
    public List<UISprite> m_RewardSprite = new List<UISprite>();
    public List<UILabel> m_RewardPrecent = new List<UILabel>();

    public GameObject m_Perfect;

    public GameObject m_GetRewards;

    public UISprite m_RewardsBar;

    public GameObject m_UnionPlayerRank;

    /// <summary>
    /// Parallel lists over the children of the "Rank" node; entry i shows GuildProgress[i] when
    /// that entry exists.
    /// </summary>
    public List<UILabel> m_UnionThreeRankLabel = new List<UILabel>();
    public List<UIProgressBar> m_UnionThreeRankBar = new List<UIProgressBar>();
    public List<UISprite> m_UnionThreeRankBg = new List<UISprite>();
    public List<UILabel> m_UnionThreeRankState = new List<UILabel>();

    public GameObject m_UnionPlayerBoxInfo;
    public UILabel m_UnionPlayerBoxInfoName;
    public UILabel m_UnionPlayerBoxInfoDetail;
    public UILabel m_UnionPlayerBoxInfoHero;
    public GameObject m_UnionPlayerBoxInfoBg;

    public GameObject m_PlayerRankClose;
    public UIPanel m_PlayerRankPanel;
    public UILabel m_PlayerRankMine;
    public GameObject m_PlayerRankNotYet;

    public GameObject m_UnionRankClose;
    public UIPanel m_UnionRankPanel;
    public UILabel m_UnionRankMine;
    public GameObject m_UnionRankNotYet;

    #region Unity regular function
    /// <summary>
    /// Depends on the exact child names and nesting of the prefab, because every lookup is by path.
    /// </summary>
    private void Awake()
    {
        m_Close = transform.FindChild("Close").gameObject;
        m_Help = transform.FindChild("Help").gameObject;
        m_BossPanel = transform.FindChild("Panel").GetComponent<UIPanel>();
        m_Detail = transform.FindChild("Detail").gameObject;
        m_PlayerRank = transform.FindChild("PlayerRank").gameObject;
        m_UnionRank = transform.FindChild("UnionRank").gameObject;

        m_BossPanelGrid = m_BossPanel.transform.FindChild("Grid");
        m_BossPanelBg = m_BossPanel.transform.FindChild("Bg").GetComponent<UISprite>();

        Transform tChildtrans = m_Detail.transform.FindChild("Child");
        m_DetailClose = tChildtrans.transform.FindChild("Bg/Back").gameObject;
        m_DetailBossIcon = tChildtrans.transform.FindChild("Head").GetComponent<UISprite>();
        m_DetailBossName = tChildtrans.transform.FindChild("Head/Name").GetComponent<UILabel>();
        m_DetailBossQuality = tChildtrans.transform.FindChild("Head/Quality").GetComponent<UISprite>();
        m_DetailBossBar = tChildtrans.transform.FindChild("Head/Progress/Bar").GetComponent<UISprite>();
        m_DetailBossBarValue = tChildtrans.transform.FindChild("Head/Progress/Value").GetComponent<UILabel>();
        m_DetailAddAttr = tChildtrans.transform.FindChild("Head/AttrAdd").GetComponent<UILabel>();

        m_LeftTime = tChildtrans.transform.FindChild("LeftTime").GetComponent<UILabel>();
        m_Attack = tChildtrans.transform.FindChild("Attack").gameObject;

        m_Tittle = tChildtrans.transform.FindChild("Name").GetComponent<UILabel>();

        m_Perfect = tChildtrans.transform.FindChild("Perfect").gameObject;

        m_GetRewards = tChildtrans.transform.FindChild("Get").gameObject;

        Transform trans = tChildtrans.transform.FindChild("Item");
        m_ItemLabel = trans.GetComponent<UILabel>();
        // The lists are cleared before being filled so that entries serialized on the prefab are
        // not kept alongside the ones found here.
        m_ItemQuality.Clear();
        m_ItemIcon.Clear();
        m_ItemCount.Clear();
        // Iterating a Transform visits its direct children in sibling order, so list index equals
        // child order. OnClickItemDetail parses the clicked child's name as an integer, so these
        // children must be named by their index.
        foreach (Transform item in trans)
        {
            m_ItemQuality.Add(item.gameObject.GetComponent<UISprite>());
            m_ItemIcon.Add(item.FindChild("Icon").gameObject.GetComponent<UISprite>());
            m_ItemCount.Add(item.FindChild("Count").gameObject.GetComponent<UILabel>());

            UIEventListener.Get(item.gameObject).onClick = OnClickItemDetail;
        }

        Transform tBoxtran = tChildtrans.transform.FindChild("Box");
        m_RewardPanel.Clear();
        m_RewardSprite.Clear();
        m_RewardPrecent.Clear();
        // OnGetBox parses the name of the box child (the parent of the clicked "Item"), so box
        // children must also be named by index.
        foreach (Transform item in tBoxtran)
        {
            m_RewardPanel.Add(item.GetComponent<UIPanel>());
            m_RewardSprite.Add(item.FindChild("Item").GetComponent<UISprite>());
            m_RewardPrecent.Add(item.FindChild("Item/Percent").GetComponent<UILabel>());

            UIEventListener.Get(item.FindChild("Item").gameObject).onClick = OnGetBox;
        }

        m_RewardsBar = tChildtrans.transform.FindChild("Bar").GetComponent<UISprite>();

        m_UnionPlayerBoxInfo = tChildtrans.transform.FindChild("BoxInfo").gameObject;
        m_UnionPlayerBoxInfoName = m_UnionPlayerBoxInfo.transform.FindChild("Name").GetComponent<UILabel>();
        m_UnionPlayerBoxInfoDetail = m_UnionPlayerBoxInfo.transform.FindChild("Detail").GetComponent<UILabel>();
        m_UnionPlayerBoxInfoHero = m_UnionPlayerBoxInfo.transform.FindChild("Hero").GetComponent<UILabel>();
        m_UnionPlayerBoxInfoBg = m_UnionPlayerBoxInfo.transform.FindChild("Bg1").gameObject;
		UIEventListener.Get(m_UnionPlayerBoxInfoBg).onClick = OnBoxClose;

        Transform Rank = tChildtrans.transform.FindChild("Rank");
        m_UnionThreeRankLabel.Clear();
        m_UnionThreeRankBar.Clear();
        m_UnionThreeRankBg.Clear();
        m_UnionThreeRankState.Clear();
        foreach (Transform item in Rank)
        {
            m_UnionThreeRankLabel.Add(item.gameObject.GetComponent<UILabel>());
            m_UnionThreeRankBg.Add (item.transform.FindChild("Bg").GetComponent<UISprite>());
            m_UnionThreeRankBar.Add(item.transform.FindChild("Bar").GetComponent<UIProgressBar>());
            m_UnionThreeRankState.Add (item.transform.FindChild("Tittle").GetComponent<UILabel>());
        }

        // This button sits inside the detail popup and is separate from the m_PlayerRank popup;
        // clicking it requests the player ranking for the selected boss.
        m_UnionPlayerRank = tChildtrans.transform.FindChild("PlayerRank").gameObject;
        m_PlayerRankClose = m_PlayerRank.transform.FindChild("Cancle").gameObject;
        m_PlayerRankPanel = m_PlayerRank.transform.FindChild("Contents").GetComponent<UIPanel>();
        m_PlayerRankMine = m_PlayerRank.transform.FindChild("Mine").GetComponent<UILabel>();
        m_PlayerRankNotYet = m_PlayerRank.transform.FindChild("NotYet").gameObject;

        m_UnionRankClose = m_UnionRank.transform.FindChild("Cancle").gameObject;
        m_UnionRankPanel = m_UnionRank.transform.FindChild("Contents").GetComponent<UIPanel>();
        m_UnionRankMine = m_UnionRank.transform.FindChild("Mine").GetComponent<UILabel>();
        m_UnionRankNotYet = m_UnionRank.transform.FindChild("NotYet").gameObject;

        UIEventListener.Get(m_GetRewards).onClick = OnGetRewards;
        UIEventListener.Get(m_Close).onClick = OnClose;

        UIEventListener.Get(m_Help).onClick = OnHelp;
        UIEventListener.Get(m_Attack).onClick = OnAttack;
        UIEventListener.Get(m_DetailClose).onClick = OnDetailClose;
        UIEventListener.Get(m_PlayerRankClose).onClick = OnPlayerRankClose;
        UIEventListener.Get(m_UnionRankClose).onClick = OnUnionRankClose;
        UIEventListener.Get(m_UnionPlayerRank).onClick = OnUnionPlayerRank;
    }

    /// <summary>
    /// Stops the guild background texture from moving while this window is open and sets a flag bit
    /// on SociatyUIData.
    /// </summary>
    void OnEnable()
    {
        SociatyBGMove.sTextureCanMove = false;

        SociatyUIData.Instance().SetFlag(4194304, 0);
    }

    /// <summary>
    /// Restores background movement, hides the three sub-popups so the next opening starts on the
    /// boss strip, and deactivates this object itself. That last step keeps it hidden even when
    /// OnDisable was caused by a parent being deactivated.
    /// </summary>
    void OnDisable()
    {
        SociatyBGMove.sTextureCanMove = true;
        m_Detail.SetActive(false);
        m_UnionRank.SetActive(false);
        m_PlayerRank.SetActive(false);
        gameObject.SetActive(false);

        SociatyUIData.Instance().SetFlag(2097152, 0);
    }
    #endregion


    #region UI button event
    void OnHelp(GameObject pObj)
    {
        UIManager.Instance().ShowUnionRaidHelpUI();
    }
    void OnClose(GameObject pObj)
    {
        gameObject.SetActive(false);
    }

    /// <summary>
    /// int.Parse throws a FormatException on a non-numeric name. Slots after the goods may show
    /// attribute rewards; their indices are at or above GoodsItems.Count, so clicking them does
    /// nothing. Example: with 2 goods and 1 attribute, slot "2" shows the attribute and opens no
    /// goods info.
    /// </summary>
    void OnClickItemDetail(GameObject pObj)
    {
        int index = int.Parse(pObj.name);
        if (index < UnionRaidUIData.s_RaidDetailInfo.GoodsItems.Count)
        {
            UIManager.Instance().ShowGoodsInfo(UnionRaidUIData.s_RaidDetailInfo.GoodsItems[index].goodsId);
        }
    }
    void OnBoxClose(GameObject pObj)
    {
        m_UnionPlayerBoxInfo.SetActive(false);
    }
    /// <summary>
    /// Shows the info popup for one guild box: the goods name in its quality color, the goods
    /// description and the winner, or a "not sent" text when the winner is empty. An index beyond
    /// GuildBoxItem returns before the popup is shown.
    /// </summary>
    void OnGetBox(GameObject pObj)
    {
        int index = int.Parse(pObj.transform.parent.name);

        if (index >= UnionRaidUIData.s_RaidDetailInfo.GuildBoxItem.Count)
        {
            return;
        }

        m_UnionPlayerBoxInfo.SetActive(true);

        goods_base tBase = DataManager.Instance().GetGoodsFromID(UnionRaidUIData.s_RaidDetailInfo.GuildBoxItem[index].goodsId);
        if (tBase != null)
        {
            m_UnionPlayerBoxInfoName.text = tBase.name;
            // The quality color is looked up with qualityType minus one.
            m_UnionPlayerBoxInfoName.color = UtilTools.GetGoodsQualityColor(tBase.qualityType - 1);
            m_UnionPlayerBoxInfoDetail.text = tBase.GetInfo();
           
            m_UnionPlayerBoxInfoHero.text = UnionRaidUIData.s_RaidDetailInfo.GuildBoxItem[index].winner;

            if (UnionRaidUIData.s_RaidDetailInfo.GuildBoxItem[index].winner == string.Empty)
            {
                m_UnionPlayerBoxInfoHero.text = TextIndex.UNION_RAID_UNION_NOT_SEND;
            }
        }

        // Only x is taken from the clicked sprite's local position; the popup keeps its own y, so
        // it lines up horizontally under the box that was clicked.
        m_UnionPlayerBoxInfo.transform.localPosition = new Vector3(pObj.transform.localPosition.x, m_UnionPlayerBoxInfo.transform.localPosition.y, 0.0f);
    }
    void OnUnionPlayerRank(GameObject pObj)
    {
        // Requests the player ranking with protocol 2004 for the selected boss's battle ID.
        MessageSendManager.Instance().Send2004Proto(UnionRaidUIData.s_SelectBossInfo.BattleID);
    }
    /// <summary>
    /// Refuses to start when the attempt count has reached MaxTime or when the selected boss has
    /// State 2, which RefreshDetail also treats as cleared. Otherwise it marks the level UI as
    /// entered from the raid, saves the current scene camera, closes the guild UI, opens the level
    /// UI and loads the boss's battle.
    /// </summary>
    void OnAttack(GameObject pObj)
    {
        if (UnionRaidUIData.s_RaidDetailInfo.CurTime >= UnionRaidUIData.s_RaidDetailInfo.MaxTime)
        {
            PopMsgData.Instance().ShowPopMsg(TextIndex.MAPMONSTERUI_481_0, this.gameObject, 1.0f);
            return;
        }
        if (UnionRaidUIData.s_SelectBossInfo.State == 2)
        {
            PopMsgData.Instance().ShowPopMsg(TextIndex.UNION_RAID_HAS_PERFECT, this.gameObject, 1.0f);
            return;
        }

        // Set before EnterLevelUI so the level UI can tell that it was reached from the raid.
        LevelUIData.s_enterFromUnionRaid = true;

        SceneManager.Instance().BackUpdateCurSceneCamera();
        UIManager.Instance().CloseUI(GAMEUI.UI_SOCIATY, false, false);

        MainUIData.Instance().EnterLevelUI(false, -1, true);

        battle_info tBattle = DataManager.GetBattleInfo(UnionRaidUIData.s_SelectBossInfo.BattleID);

        // The battle ID and its group count are copied into ActorDataManager so the battle that
        // starts uses this boss's battle data.
        ActorDataManager.CurBattleID = tBattle.id;
        ActorDataManager.s_MaxGroup = tBattle.group;
        MainUIData.Instance().ClearFlag(2048, 1);
        MainUIData.Instance().SetFlag(4096, 1);
    }
    void OnGetRewards(GameObject pObj)
    {
        // Requests the boss reward with protocol 2002. This uses the raid detail's battle ID,
        // whereas the other requests use the selected boss.
        MessageSendManager.Instance().Send2002Proto(UnionRaidUIData.s_RaidDetailInfo.BattleID);
    }
    /// <summary>
    /// Besides hiding the popup, rewinds its TweenScale so the scale-in animation plays from the
    /// start the next time it is shown.
    /// </summary>
    void OnDetailClose(GameObject pObj)
    {
        m_Detail.SetActive(false);
        m_Detail.GetComponent<TweenScale>().enabled = true;
        m_Detail.GetComponent<TweenScale>().ResetToBeginning();
    }
    void OnPlayerRankClose(GameObject pObj)
    {
        m_PlayerRank.SetActive(false);
        m_PlayerRank.GetComponent<TweenScale>().enabled = true;
        m_PlayerRank.GetComponent<TweenScale>().ResetToBeginning();
    }
    void OnUnionRankClose(GameObject pObj)
    {
        m_UnionRank.SetActive(false);
        m_UnionRank.GetComponent<TweenScale>().enabled = true;
        m_UnionRank.GetComponent<TweenScale>().ResetToBeginning();
    }
    #endregion
    #region UI refresh state function
    /// <summary>
    /// At most one run of each refresh per frame, in this order: boss strip, detail, player rank,
    /// union rank. Each flag is cleared after its refresh, so a flag set again during the refresh
    /// is lost.
    /// </summary>
    void Update()
    {
        if (UnionRaidUIData.Instance().CheckFlag(UnionRaidUIFlag.RefreshPanel, 0))
        {
            RefreshPanel();
            UnionRaidUIData.Instance().ClearFlag(UnionRaidUIFlag.RefreshPanel, 0);
        }

        if (UnionRaidUIData.Instance().CheckFlag(UnionRaidUIFlag.RefreshDetail, 0))
        {
            RefreshDetail();
            UnionRaidUIData.Instance().ClearFlag(UnionRaidUIFlag.RefreshDetail, 0);
        }

        if (UnionRaidUIData.Instance().CheckFlag(UnionRaidUIFlag.RefreshPlayerRank, 0))
        {
            RefreshPlayerRank();
            UnionRaidUIData.Instance().ClearFlag(UnionRaidUIFlag.RefreshPlayerRank, 0);
        }

        if (UnionRaidUIData.Instance().CheckFlag(UnionRaidUIFlag.RefreshUnionRank, 0))
        {
            RefreshUnionRank();
            UnionRaidUIData.Instance().ClearFlag(UnionRaidUIFlag.RefreshUnionRank, 0);
        }
    }

    /// <summary>
    /// Rebuilds the boss strip and scrolls it so the first boss with State 1 is in view.
    /// </summary>
    void RefreshPanel()
    {
        //Boss Grid
        foreach (Transform item in m_BossPanelGrid)
        {
            // Toggling each existing child off and on makes Unity call OnDisable and OnEnable on
            // its components again, so the entries re-read the current data.
            item.gameObject.SetActive(false);
            item.gameObject.SetActive(true);
        }

        // One prefab load for each boss beyond the current child count. Extra children are never
        // removed when the boss list shrinks.
        for (int index = m_BossPanelGrid.childCount; index < UnionRaidUIData.s_UnionRaidBossInfos.Count; index++)
        {
            ResManager.Instance().LoadUnionRaidBossUI(TextManager.GetUIDataPath("UI/UIData/UI_UnionRaidbossUI"));
        }



        //拖动面框
        float x = 160;
        // Lower bound for the scroll offset. Example: with 5 bosses and a clip region w of 600, y
        // = -220*4 - 160 + 600 = -440.
        float y = -220 * (UnionRaidUIData.s_UnionRaidBossInfos.Count - 1) - 160 + m_BossPanel.baseClipRegion.w;

        int i = 0;
        // Each boss before the first one in State 1 moves the target 220 units left from the
        // starting 160. Example: first State 1 boss at index 3 gives x = 160 - 660 = -500. When
        // none is in State 1, x = 160 - 220*5 = -940.
        for (i = 0; i < UnionRaidUIData.s_UnionRaidBossInfos.Count; i++)
        {
            if (UnionRaidUIData.s_UnionRaidBossInfos[i].State == 1)
            {
                break;
            }
            x -= 220;
        }

        // Keeps x between y and 0. In the 5-boss example, both -500 and -940 become -440, and a
        // State 1 boss at index 0 gives 160, which becomes 0.
        x = Mathf.Clamp(x, y, 0);

        // The scroll view is reset first so the move is applied from the start position rather
        // than from wherever the user left it. The bounds are then recalculated for the new
        // content.
        m_BossPanel.GetComponent<UIScrollView>().ResetPosition();
        m_BossPanel.GetComponent<UIScrollView>().MoveRelative(Vector3.right * x);
        m_BossPanel.GetComponent<UIScrollView>().InvalidateBounds();
    }
    /// <summary>
    /// Does nothing when no boss is selected. Otherwise it fills the detail popup: title, reward
    /// button look, reward slots, remaining attempts, boss head and health, guild progress rows and
    /// guild boxes.
    /// </summary>
    void RefreshDetail()
    {
        if (UnionRaidUIData.s_SelectBossInfo != null)
        {
            m_Detail.SetActive(true);
            battle_info tBattle = DataManager.GetBattleInfo(UnionRaidUIData.s_SelectBossInfo.BattleID);
            m_Tittle.text = tBattle.name;

            // The reward button is drawn yellow only for a boss in State 2 whose reward has not
            // been taken. Otherwise it is grey, but the click still sends the request.
            if (UnionRaidUIData.s_SelectBossInfo.State == 2 && !UnionRaidUIData.s_SelectBossInfo.Rewarded)
            {
                m_GetRewards.GetComponent<UISprite>().spriteName = "buttonYellow";
            }
            else
            {
                m_GetRewards.GetComponent<UISprite>().spriteName = "button_hui";
            }
            if (UnionRaidUIData.s_RaidDetailInfo.AwardType == 1)
            {
                m_ItemLabel.text = TextIndex.UNION_RAID_FIRST_REWARD;
            }
            else
            {
                m_ItemLabel.text = TextIndex.CAMPAIGNUI_599_0;
            }

            int tIndex = 0;
            // Goods fill the slots first. A goods ID with no goods_base entry is skipped without
            // using a slot, so there are no gaps. Items beyond the slot count are dropped.
            foreach (common.GoodsItem item in UnionRaidUIData.s_RaidDetailInfo.GoodsItems)
            {
                if (tIndex < m_ItemQuality.Count)
                {
                    goods_base tGoods = DataManager.Instance().GetGoodsFromID(item.goodsId);
                    if (tGoods != null)
                    {
                        m_ItemQuality[tIndex].gameObject.SetActive(true);
                        m_ItemQuality[tIndex].spriteName = UtilTools.GetItemBGByQulity(tGoods.qualityType, tGoods.goodsType);
                        m_ItemIcon[tIndex].spriteName = tGoods.imageId.ToString();
                        m_ItemCount[tIndex].text = item.num.ToString();
                        // The count label is hidden for single items, while attribute rewards
                        // below always show their value.
                        m_ItemCount[tIndex].gameObject.SetActive(item.num > 1);
                        tIndex++;
                    }
                }

            }
            foreach (common.AttriTypeValueItem item in UnionRaidUIData.s_RaidDetailInfo.AttrItems)
            {
                if (tIndex < m_ItemQuality.Count)
                {
                    m_ItemQuality[tIndex].gameObject.SetActive(true);
                    m_ItemQuality[tIndex].spriteName = UtilTools.GetHeadPriceByCount(item.attriType, item.attriValue);
                    m_ItemIcon[tIndex].spriteName = UtilTools.GetPriceIconByType(item.attriType);
                    m_ItemCount[tIndex].text = ActivityManageData.Instance().ValueTransformDeal(item.attriValue, true);
                    m_ItemCount[tIndex].gameObject.SetActive(true);
                    tIndex++;

                }
            }
            // Hides the slots left over from an earlier boss that had more rewards.
            for (int i = tIndex; i < m_ItemQuality.Count; i++)
            {
                m_ItemQuality[i].gameObject.SetActive(false);
            }

            // Shows remaining attempts over the maximum. Example: MaxTime 3 and CurTime 1 gives
            // "2/3".
            m_LeftTime.text = (UnionRaidUIData.s_RaidDetailInfo.MaxTime - UnionRaidUIData.s_RaidDetailInfo.CurTime).ToString() + "/" + UnionRaidUIData.s_RaidDetailInfo.MaxTime.ToString();

            // The NPC table key combines battle ID and group. Example: battle 12, group 3 gives
            // key 120003.
            battle_npc tNpcData = (battle_npc)DataManager.s_Battle_npc[tBattle.id * 10000 + tBattle.group];
            int tNpcID = 0;
            // bossGridId is one-based into npcs, and 0 means no boss. In that case tNpcID stays 0
            // and the whole boss, guild-row and box section keeps its previous contents.
            if (tNpcData.bossGridId > 0)
            {
                tNpcID = tNpcData.npcs[tNpcData.bossGridId - 1];
            }

            if (tNpcID > 0)
            {
                NpcData tNpc = NpcDataManager.Instance().GetNpcData(tNpcID);
                m_DetailBossIcon.spriteName = tNpc.m_Icon.ToString();
                m_DetailBossQuality.spriteName = UtilTools.GetHeadBGByQulity(tNpc.m_Qulity);
                m_DetailBossName.text = tNpc.m_Name;
                int tMaxHP = tNpc.m_MaxHp;

                // LifePercent is divided by the NPC's m_MaxHp and scaled to hundredths of a
                // percent, then clamped to 0..10000. Example: LifePercent 2500 with m_MaxHp 10000
                // gives 2500.
                int tCurPercent = Mathf.RoundToInt(10000f * ((float)UnionRaidUIData.s_SelectBossInfo.LifePercent / (float)tNpc.m_MaxHp));
                tCurPercent = Mathf.Clamp(tCurPercent, 0, 10000);
                m_DetailBossBar.spriteName = "UnionRaid_Bar_Bg1";
                // Formats hundredths as a percent with two decimals. Example: 1234 gives "12" +
                // "." + "34" + "%" = "12.34%", and 2500 gives "25.00%".
                m_DetailBossBarValue.text = (tCurPercent / 100).ToString() + "." + (tCurPercent % 100).ToString("00") + "%";
                m_DetailBossBarValue.effectStyle = UILabel.Effect.Outline;
                m_DetailBossBarValue.color = Color.white;

                // Reaching 10000 switches the bar and label to the completed look in place of a
                // percentage.
                if (tCurPercent >= 10000)
                {
                    tCurPercent = 10000;
                    m_DetailBossBar.spriteName = "UnionRaid_Bar_Bg2";
                    m_DetailBossBarValue.text = TextIndex.UNION_RAID_PERFECT;
                    m_DetailBossBarValue.effectStyle = UILabel.Effect.None;
                    m_DetailBossBarValue.color = Color.black;
                }
                // The full widths are 370 and 160, scaled with integer math. Example: 2500 gives
                // 370*2500/10000 = 92 and 160*2500/10000 = 40.
                m_RewardsBar.width = 370 * tCurPercent / 10000;
                m_DetailBossBar.width = 160 * tCurPercent / 10000;

                if (UnionRaidUIData.s_SelectBossInfo.AddAttrValue > 0)
				{
					m_DetailAddAttr.text = UtilTools.GetProName(UnionRaidUIData.s_SelectBossInfo.AddAttrType, false) + " :  " + UtilTools.GetProValue(UnionRaidUIData.s_SelectBossInfo.AddAttrType, UnionRaidUIData.s_SelectBossInfo.AddAttrValue, false, false, true, false);
                }
                else
				{
					m_DetailAddAttr.text = TextIndex.RESLOOTUI_GUILD_NO;
                }

                // Rows beyond GuildProgress are reset to an empty label, an empty bar and "-". The
                // style is also reset so that a row which earlier showed the completed look does
                // not keep it.
                for (int i = 0; i < m_UnionThreeRankLabel.Count; i++)
                {
                    if (i < UnionRaidUIData.s_RaidDetailInfo.GuildProgress.Count)
                    {

						m_UnionThreeRankLabel[i].text = UnionRaidUIData.s_RaidDetailInfo.GuildProgress[i].guildName;
                        m_UnionThreeRankBar[i].value = (float)UnionRaidUIData.s_RaidDetailInfo.GuildProgress[i].hurtTotal / (float)tNpc.m_MaxHp;
                        // A guild whose total damage has reached the boss's max HP shows the
                        // completed look. Below that, it shows a percentage computed the same way
                        // as the boss bar.
                        if (tNpc.m_MaxHp > UnionRaidUIData.s_RaidDetailInfo.GuildProgress[i].hurtTotal)
                        {
                            int tPercent = Mathf.RoundToInt(10000f * ((float)UnionRaidUIData.s_RaidDetailInfo.GuildProgress[i].hurtTotal / (float)tNpc.m_MaxHp));
                            tPercent = Mathf.Clamp(tPercent, 0, 10000);

                            m_UnionThreeRankState[i].text = (tPercent / 100).ToString() + "." + (tPercent % 100).ToString("00") + "%";
                            m_UnionThreeRankBg[i].spriteName = "UnionRaid_Bar_Bg1";
                            m_UnionThreeRankState[i].effectStyle = UILabel.Effect.Outline;
                            m_UnionThreeRankState[i].color = Color.white;
                        }

                        else
                        {
                            m_UnionThreeRankState[i].text = TextIndex.UNION_RAID_PERFECT;
                            m_UnionThreeRankBg[i].spriteName = "UnionRaid_Bar_Bg2";
                            m_UnionThreeRankState[i].effectStyle = UILabel.Effect.None;
                            m_UnionThreeRankState[i].color = Color.black;
                        }
                    }
                    else
                    {
                        m_UnionThreeRankState[i].effectStyle = UILabel.Effect.Outline;
                        m_UnionThreeRankState[i].color = Color.white;
                        m_UnionThreeRankLabel[i].text = TextIndex.UNION_RAID_UNION_EMPTY;
                        m_UnionThreeRankBar[i].value = 0;
                        m_UnionThreeRankState[i].text = "-";
                    }
                }

                // Works on exactly five boxes, reading GuildBoxItem and the box lists by index.
                for (int i = 0; i < 5; i++)
                {
                    guildcopy.GuildCopyHurtBoxItem info = UnionRaidUIData.s_RaidDetailInfo.GuildBoxItem[i];
                    m_RewardPanel[i].clipping = UIDrawCall.Clipping.None;

                    // tCurPercent / 100 is whole percent by integer division. Example: 2599 gives
                    // 25, so a box with hurtRate 30 is greyed and one with hurtRate 25 is not.
                    if (info.hurtRate > tCurPercent / 100)
                    {
                        m_RewardPanel[i].clipping = UIDrawCall.Clipping.GRAYHeroTrail;
                    }

                    // The box panel is toggled off and on after its clipping mode is set, so its
                    // enable callbacks run again with the new mode.
                    m_RewardPanel[i].gameObject.SetActive(false);
                    m_RewardPanel[i].gameObject.SetActive(true);

                    if (info != null)
                    {

                        // Boxes 0–1, 2–3 and 4 use three sprite groups. A box with a winner uses
                        // the "_1" variant of its group's sprite.
                        if (info.winner == string.Empty)
                        {
                            if (i < 2)
                            {
                                m_RewardSprite[i].spriteName = "8022";
                            }
                            else if (i < 4)
                            {
                                m_RewardSprite[i].spriteName = "8023";
                            }
                            else
                            {
                                m_RewardSprite[i].spriteName = "8024";
                            }
                        }
                        else
                        {
                            if (i < 2)
                            {
                                m_RewardSprite[i].spriteName = "8022_1";
                            }
                            else if (i < 4)
                            {
                                m_RewardSprite[i].spriteName = "8023_1";
                            }
                            else
                            {
                                m_RewardSprite[i].spriteName = "8024_1";
                            }
                        }

                    }

                }
            }
        }
    }
    /// <summary>
    /// Shows the player ranking popup from the top, refreshes the existing rows and loads more rows
    /// until there is one per entry. It shows the "not yet" marker when the list is empty.
    /// </summary>
    void RefreshPlayerRank()
    {
        m_PlayerRank.SetActive(true);
        m_PlayerRankPanel.GetComponent<UIScrollView>().ResetPosition();
        foreach (Transform item in m_PlayerRankPanel.transform)
        {
            item.gameObject.SetActive(false);
            item.gameObject.SetActive(true);
        }

        for (int index = m_PlayerRankPanel.transform.childCount; index < UnionRaidUIData.s_UnionRankPlayerInfos.Count; index++)
        {
            ResManager.Instance().LoadUnionRaidPlayerItemUI(TextManager.GetUIDataPath(TextManager.GetUIDataPath("UI/UIData/UI_UnionPlayerRankItemUI")));
        }

        m_PlayerRankMine.text = UnionRaidUIData.s_UnionRankPlayerMine.ToString();
        m_PlayerRankNotYet.SetActive(UnionRaidUIData.s_UnionRankPlayerInfos.Count == 0);
      }
    /// <summary>
    /// Same flow as RefreshPlayerRank for guild rankings. Here a rank of zero or below is shown as
    /// "NA".
    /// </summary>
    void RefreshUnionRank()
    {
        m_UnionRank.SetActive(true);
        m_UnionRankPanel.GetComponent<UIScrollView>().ResetPosition();
        foreach (Transform item in m_UnionRankPanel.transform)
        {
            item.gameObject.SetActive(false);
            item.gameObject.SetActive(true);
        }

        for (int index = m_UnionRankPanel.transform.childCount; index < UnionRaidUIData.s_UnionRankInfos.Count; index++)
        {
            ResManager.Instance().LoadUnionRaidItemUI(TextManager.GetUIDataPath("UI/UIData/UI_UnionRankItemUI"));
        }

        m_UnionRankMine.text = UnionRaidUIData.s_UnionRankMine <= 0 ? "NA" : UnionRaidUIData.s_UnionRankMine.ToString();
        m_UnionRankNotYet.SetActive(UnionRaidUIData.s_UnionRankInfos.Count == 0);
    }
    #endregion

}
/// <summary>
/// Sorts by Score from high to low and breaks ties by ID from low to high. Example: (ID 7, 50), (ID
/// 3, 80), (ID 2, 50) sorts to 3, 2, 7.
/// </summary>
public class UnionRankPlayerComparer : IComparer<UnionRankPlayerInfo>
{
    public int Compare(UnionRankPlayerInfo x, UnionRankPlayerInfo y)
    {
        if (y.Score == x.Score)
        {
            return x.ID.CompareTo(y.ID);
        }
        return y.Score.CompareTo(x.Score);
    }
}

/// <summary>
/// Plain data holder with no behavior of its own.
/// </summary>
public class UnionRaidHurtRankeRewardsInfo
{
    public int battleID;

    public int type;

    public int rank;    // 排行

    /// <summary>
    /// goodIds and goodNums, and likewise attrTypes and attrValues, are separate lists with no code
    /// here that keeps their lengths equal.
    /// </summary>
    public List<int> goodIds = new List<int>();

    public List<int> goodNums = new List<int>();

    public List<int> attrTypes = new List<int>();

    public List<int> attrValues = new List<int>();
}

/// <summary>
/// Each value is a distinct power of two, so the flags can be set together and tested one by one.
/// Update handles RefreshPanel, RefreshDetail, RefreshPlayerRank and RefreshUnionRank.
/// </summary>
public static class UnionRaidUIFlag
{
    public static int RefreshDetail = 2;
    public static int RefreshPlayerRank = 4;
    public static int RefreshUnionRank = 8;
    public static int RefreshPanel = 16;
    public static int RefreshBoxRewards = 32;
}
/// <summary>
/// In the UI above, State 1 marks the boss the strip scrolls to, and State 2 blocks attacking and,
/// together with Rewarded being false, lights the reward button. LifePercent is divided by the boss
/// NPC's max HP to get the health shown.
/// </summary>
public class UnionRaidBossInfo
{
    public int BattleID;
    public int State;
    public bool Rewarded;
    public int LifePercent;
    public int AddAttrType;
    public int AddAttrValue;
}
