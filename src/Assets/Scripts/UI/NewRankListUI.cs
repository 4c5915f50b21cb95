/*
 * Runs a ranking-list screen that talks to the shared RankListUIData singleton. Start builds one
 * button per configured rank item, caches widget references and registers the screen with the
 * singleton. Update polls the singleton's flags each frame, clearing each one it handles, so a
 * flag does its work once. The exit flag closes the screen, the refresh flag refills the rows from
 * m_pPlayerList, and the info flags open or close a detail panel that ShowPlayerInfo fills from a
 * RankItemDetail. The two click handlers here only set flags, and refresh and info handling need
 * the widgets cached in Start.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// One row of a rank list, held mostly as strings. In battle-report ranks head and headKuang hold
/// the two names shown in the record. data6, data7 and data9 are parsed as ints for star count,
/// quality and actor id, and data8 is shown as the hero level.
/// </summary>
public class RankItem
{
    /// <summary>
    /// Values 1 to 3 are drawn as a "rank_N" sprite and any other value as plain text.
    /// </summary>
    public int rankID = 0;
    public string head;
    public string headKuang;
    public string level;
    public string name;
    public string data;

    /// <summary>
    /// Matched against m_curRankKey in ShowPlayerInfo and copied to the row's RankItemUI.m_Key.
    /// </summary>
    public string key;
    /// <summary>
    /// The VIP label is hidden when this is 0 or less.
    /// </summary>
    public int vipLevel = 0;
    public string data6;
    public string data7;
    public string data8;
    public string data9;
}

/// <summary>
/// Lineup and fight value for one ranked player, looked up in m_pPlayerDetails by key when the
/// detail panel opens.
/// </summary>
public class RankItemDetail
{
    public string m_key;
    /// <summary>
    /// A value above 0 is shown as the score as it is; otherwise the score is computed from the
    /// lineup.
    /// </summary>
    public int m_FightCount;
    /// <summary>
    /// Entries may be null and are skipped. LineUpPos indexes the head slot arrays, so it must be
    /// below the number of Head children.
    /// </summary>
    public List<ArenaPlayerLineUp> m_pRankPlayerLineUP = new List<ArenaPlayerLineUp>();
}

/// <summary>
/// Screen component. It keeps no list data of its own and reads everything from RankListUIData.
/// </summary>
public class RankListUI : MonoBehaviour
{   
    public GameObject m_pCenterObj;
    public GameObject m_pLeftTopObj;

    public UIPanel m_pContentsPanel;
    public UITable m_pContents;

    public GameObject m_pPlayer;

    public UILabel m_pType;
    public UILabel m_pName;
    public UILabel m_pMineRank;
    public UILabel m_pMineTips;
    public UILabel m_pMineInfo;
    public UILabel m_pMineType;

    public UITable m_pButtonsTable;

    public GameObject m_pInfoObj;

    public GameObject m_pInfoSprite;
    private UISprite m_HeroBg;
    private UISprite m_HeroIcon;
    private UILabel m_HeroName;
    private UILabel m_HeroLevel;
    private UILabel m_HerpVip;
    private UILabel m_HeroRank;
    private UILabel m_HeroScore;

    /// <summary>
    /// Four parallel arrays indexed by lineup position, sized in Start to the child count of
    /// Info/Sprite.
    /// </summary>
    UISprite[] m_PlayerHead;
    UISprite[] m_PlayerQuality;
    GameObject[] m_PlayereStar;
    UILabel[] m_PlayerLevel;

    public GameObject m_pCloseBtn;
    /// <summary>
    /// Reset on every enable, while Start runs only once, so the first refresh after each opening
    /// scrolls the button list to the current button.
    /// </summary>
    bool bFirstOpen = true;
    private void OnEnable()
    {
        bFirstOpen = true;
    }

    void Start()
    {
        // Lets Update reach ShowPlayerInfo through the singleton.
        RankListUIData.Instance().m_pRankListUI = this;

        m_pCenterObj = transform.FindChild("Center").gameObject;
        m_pLeftTopObj = transform.FindChild("LeftTopOffset").gameObject;

        m_pCloseBtn = m_pLeftTopObj.transform.FindChild("Close").gameObject;

        m_pContentsPanel = m_pCenterObj.transform.FindChild("Contents").GetComponent<UIPanel>();
        m_pContents = m_pContentsPanel.transform.FindChild("Table").GetComponent<UITable>();

        //按钮
        m_pButtonsTable = m_pCenterObj.transform.FindChild("Panel/Buttons").GetComponent<UITable>();
        // Not reset per group, so names stay unique across groups. For example, group 1 with three
        // items gives 100, 101 and 102, and group 2's first item then gives 203.
        int index = 0;
        foreach (rank_list_group gp in DataManager.s_RankListGroups)
        {
            if (gp.items.Length > 0)
            {
                for (Int32 i = 0; i < gp.items.Length; i++)
                {
                    // Group items hold ids into the rank item table, and the entry is cast to
                    // rank_list_item.
                    rank_list_item item = (rank_list_item)DataManager.s_RankListItems[gp.items[i]];

                    GameObject pButton = Instantiate(ResManager.Instance().LoadUIDataAssetBundleImmediately(TextManager.GetUIDataPath("UI/UIData/UI_RankListSmallButtonUI"))) as GameObject;

                    pButton.transform.parent = m_pButtonsTable.transform;
                    UtilTools.InitGameObject(pButton);
                    // The button name encodes the group id times 100 plus the running index.
                    pButton.name = (gp.id * 100+index++).ToString();
                    RankSmallButtonUI rankButtonUI = pButton.AddComponent<RankSmallButtonUI>();

                    rankButtonUI.gameObject.SetActive(true);
                    rankButtonUI.SetItem(item);
                }
            }
        }
        // Asks the UITable to lay its new children out on its next update.
        m_pButtonsTable.repositionNow = true;

        // Records how many row objects already exist under the table.
        RankListUIData.Instance().m_pPlayerUICount = m_pContents.transform.childCount;

        m_pName = m_pCenterObj.transform.FindChild("Name").gameObject.GetComponent<UILabel>();
        m_pType = m_pCenterObj.transform.FindChild("Type").gameObject.GetComponent<UILabel>();
        m_pMineRank = m_pCenterObj.transform.FindChild("Mine/Level").gameObject.GetComponent<UILabel>();
        m_pMineTips = m_pCenterObj.transform.FindChild("Tips").gameObject.GetComponent<UILabel>();

        m_pMineInfo = m_pCenterObj.transform.FindChild("Mine/Info").gameObject.GetComponent<UILabel>();
        m_pMineType = m_pCenterObj.transform.FindChild("Mine/Type").gameObject.GetComponent<UILabel>();

        m_pInfoObj = m_pCenterObj.transform.FindChild("Info").gameObject;
        m_HeroIcon = m_pInfoObj.transform.FindChild("Head").GetComponent<UISprite>();
        m_HeroBg = m_HeroIcon.transform.FindChild("Sprite").GetComponent<UISprite>();
        m_HeroName = m_pInfoObj.transform.FindChild("Name").GetComponent<UILabel>();
        m_HeroLevel = m_HeroName.transform.FindChild("Level").GetComponent<UILabel>();
        m_HerpVip = m_HeroName.transform.FindChild("Vip").GetComponent<UILabel>();
        m_HeroRank = m_pInfoObj.transform.FindChild("Rank").GetComponent<UILabel>();
        m_HeroScore = m_pInfoObj.transform.FindChild("Score").GetComponent<UILabel>();
        m_pInfoSprite = m_pInfoObj.transform.FindChild("Sprite").gameObject;
        // The number of children fixes the number of lineup slots, and they must be named Head1 to
        // HeadN, each with Quality, Stars and Sprite/Level under it.
        int count = m_pInfoSprite.transform.childCount;
        m_PlayerHead = new UISprite[count];
        m_PlayerQuality = new UISprite[count];
        m_PlayereStar = new GameObject[count];
        m_PlayerLevel = new UILabel[count];
        for (int i = 0; i < count; i++)
        {
            m_PlayerHead[i] = m_pInfoSprite.transform.FindChild("Head" + (i+1).ToString()).gameObject.GetComponent<UISprite>();
            m_PlayerQuality[i] = m_PlayerHead[i].transform.FindChild("Quality").gameObject.GetComponent<UISprite>();
            m_PlayereStar[i] = m_PlayerHead[i].transform.FindChild("Stars").gameObject;
            m_PlayerLevel[i] = m_PlayerHead[i].transform.FindChild("Sprite/Level").gameObject.GetComponent<UILabel>();
        }
        RankListUIData.Instance().m_pContents = m_pContents;
        // Clicking the info panel itself closes it.
        UIEventListener.Get(m_pCloseBtn).onClick = OnClose;
        UIEventListener.Get(m_pInfoObj).onClick = OnPlayerInfoClose;
    }

    /// <summary>
    /// Does not close the screen here. It sets ExitFlag so that Update closes it on the next frame.
    /// </summary>
    void OnClose(GameObject Button)
    {
        RankListUIData.Instance().SetFlag(RankListUIDataFlag.ExitFlag);
        AudioManager.Instance().PlayUIAudio("ButtonOK");
    }

    /// <summary>
    /// Sets InfoCloseFlag, and Update then hides the panel.
    /// </summary>
    void OnPlayerInfoClose(GameObject Button)
    {
        RankListUIData.Instance().SetFlag(RankListUIDataFlag.InfoCloseFlag);
        AudioManager.Instance().PlayUIAudio("ButtonOK");
    }

    void ExitUI()
    {
        UIManager.Instance().CloseUI(GAMEUI.UI_RANKLIST, false, false);
    }

    /// <summary>
    /// Does nothing while m_curRankID is 0 or less. Otherwise it clears every button and then
    /// highlights each one whose item type equals the current rank type.
    /// </summary>
    void RefreshSelect()
    {
        if (RankListUIData.Instance().m_curRankID > 0)
        {
            foreach (Transform child in m_pButtonsTable.transform)
            {
                RankSmallButtonUI button = child.GetComponent<RankSmallButtonUI>();
                if (button != null)
                {
                    button.m_Arrow.gameObject.SetActive(false);
                    button.m_Text.color = RankSmallButtonUI.UNSELECT_COLOR;
                    button.m_Sprite.spriteName = RankSmallButtonUI.UNSELECT_BG;
                }

                // Matches on item type rather than id, so more than one button can end up
                // highlighted if items share a type.
                if (button != null && null != button.m_pItem && button.m_pItem.type == (int)RankListUIData.Instance().m_nRankType)
                {
                    button.m_Arrow.gameObject.SetActive(true);
                    button.m_Text.color = RankSmallButtonUI.SELECT_COLOR;
                    button.m_Sprite.spriteName = RankSmallButtonUI.SELECT_BG;
                }
            }
        }
    }

    /// <summary>
    /// Resets the scroll view, refreshes button highlights and the player's own rank, tips and
    /// value, then fills the reused row objects from m_pPlayerList.
    /// </summary>
    void RefreshRankList()
    {
        m_pContentsPanel.transform.GetComponent<UIScrollView>().InvalidateBounds();
        m_pContentsPanel.transform.GetComponent<UIScrollView>().ResetPosition();

        RefreshSelect();

        // A rank of 0 or below counts as unranked, and a fixed text is shown instead.
        if (RankListUIData.Instance().m_MyRank > 0)
        {
            m_pMineRank.text = RankListUIData.Instance().m_MyRank.ToString();
        }
        else
        {
            m_pMineRank.text = TextIndex.PVPUI_108_0;
        }

        rank_list_item item = (rank_list_item)DataManager.s_RankListItems[RankListUIData.Instance().m_curRankID];
        m_pMineTips.text = item.desc;

        // Descriptions shorter than two characters, including an empty one, hide the tips label.
        if (item.desc.Length < 2)
        {
            m_pMineTips.gameObject.SetActive(false);
        }
        else
        {
            m_pMineTips.gameObject.SetActive(true);
        }
        m_pMineType.text = TextIndex.ACTIVITY_RANK_MINE + item.tips;
 
        m_pType.text = item.tips;
        m_pName.text = item.tips2;

        //当前值
        switch (RankListUIData.Instance().m_nRankType)
        {
            // The player's value is the sum of GetLdataFight over every entry in
            // m_LevelSelectData, passed through GetFightIntValue.
            case RankType.Score:
                {
                    float value = 0;
                    foreach (LevelSelectData data in LevelSelectDataManager.m_LevelSelectData)
                    {
                        value += ActorInfo.GetLdataFight(data);
                    }
                    m_pMineInfo.text = UtilTools.GetFightIntValue(value).ToString();
                }
                break;
            // Star rank sums GetStar over the same entries.
            case RankType.Star:
                {
                    int value = 0;
                    foreach (LevelSelectData data in LevelSelectDataManager.m_LevelSelectData)
                    {
                        value += data.GetStar();
                    }
                    m_pMineInfo.text = value.ToString();
                }
                break;
            // Both battle-report types show the same summed fight value as Score.
            case RankType.ZongZhanBao:
            case RankType.DayZhanBao:
                {
                    float value = 0;
                    foreach (LevelSelectData data in LevelSelectDataManager.m_LevelSelectData)
                    {
                        value += ActorInfo.GetLdataFight(data);
                    }
                    m_pMineInfo.text = UtilTools.GetFightIntValue(value).ToString();
                }
                break;
            // Other rank types show the m_CurData string unchanged.
            default:
                m_pMineInfo.text = RankListUIData.Instance().m_CurData;
                break;
        }

        //玩家列表
        int i = 0;
        // Row objects are reused in child order. Row i gets list entry i, and any row past the end
        // of the list is hidden.
        foreach (Transform tran in m_pContents.transform)
        {
            if (i < RankListUIData.Instance().m_pPlayerList.Count)
            {
                RankItem playerItem = RankListUIData.Instance().m_pPlayerList[i];

                // Turning the row off and on runs its components' OnDisable and OnEnable again
                // before the new data is written.
                tran.gameObject.SetActive(false);
                tran.gameObject.SetActive(true);

                RankItemUI rankItemUI = tran.gameObject.GetComponent<RankItemUI>();
                rankItemUI.m_pPlayerIco.spriteName = playerItem.head;
                rankItemUI.m_pPlayerQuality.spriteName = playerItem.headKuang;
                rankItemUI.m_pPlayerLevel.text = playerItem.level;
                rankItemUI.m_pPlayerVip.text = playerItem.vipLevel.ToString();

                rankItemUI.m_pPlayerVip.gameObject.SetActive(playerItem.vipLevel > 0);

                rankItemUI.m_pPlayerRank.text = playerItem.rankID.ToString();
                
                rankItemUI.m_pPlayerName.text = playerItem.name;

                // The union sprite name is "icon" followed by the head string.
                rankItemUI.m_pPlayerUnion.spriteName = "icon" + playerItem.head;

                rankItemUI.m_pPlayerHeroLevel.text = playerItem.data8;
                // When a parse fails, that widget keeps whatever the row showed last. For example,
                // an empty data6 leaves the previous stars in place.
                int result = 0;
                if (int.TryParse(playerItem.data6, out result))
                    UtilTools.ResizeHeroStarNew(rankItemUI.m_pPlayerHeroStar, result);
                if (int.TryParse(playerItem.data7, out result))
                    rankItemUI.m_pPlayerHeroQuality.spriteName = UtilTools.GetHeadBGByQulity(result);
                if (int.TryParse(playerItem.data9, out result))
                {
                    ActorData actorData = ActorDataManager.Instance().GetActorData(result);
                    if (actorData != null)
                    {
                        rankItemUI.m_pPlayerHeroIcon.spriteName = actorData.m_Icon.ToString();
                    }
                }

                rankItemUI.m_pPlayerScore.text = playerItem.data;

                // Battle-report ranks hide the icon, name, hero and union widgets and show only a
                // record line.
                if (RankListUIData.Instance().m_nRankType == RankType.ZongZhanBao || RankListUIData.Instance().m_nRankType == RankType.DayZhanBao)
                {
                    rankItemUI.m_pPlayerIco.gameObject.SetActive(false);
                    rankItemUI.m_pPlayerName.gameObject.SetActive(false);

                    rankItemUI.m_pPlayerRecord.gameObject.SetActive(true);

                    rankItemUI.m_pPlayerHero.gameObject.SetActive(false);
                    rankItemUI.m_pPlayerUnion.gameObject.SetActive(false);

                    // NGUI color tags give both names one color and the "vs" between them another.
                    rankItemUI.m_pPlayerRecord.text = "[2b7691][" + playerItem.head + "[ff0000] vs [2b7691]" + playerItem.headKuang + "]";
                }
                else if (RankListUIData.Instance().m_nRankType == RankType.Union)
                {
                    rankItemUI.m_pPlayerIco.gameObject.SetActive(false);
                    rankItemUI.m_pPlayerName.gameObject.SetActive(true);

                    rankItemUI.m_pPlayerRecord.gameObject.SetActive(false);

                    rankItemUI.m_pPlayerHero.gameObject.SetActive(false);
                    rankItemUI.m_pPlayerUnion.gameObject.SetActive(true);                
                }
                else if (RankListUIData.Instance().m_nRankType == RankType.BestHero)
                {
                    rankItemUI.m_pPlayerIco.gameObject.SetActive(false);
                    rankItemUI.m_pPlayerName.gameObject.SetActive(true);

                    rankItemUI.m_pPlayerRecord.gameObject.SetActive(false);
                    rankItemUI.m_pPlayerHero.gameObject.SetActive(true);
                    rankItemUI.m_pPlayerUnion.gameObject.SetActive(false);
                }
                else
                {
                    rankItemUI.m_pPlayerIco.gameObject.SetActive(true);
                    rankItemUI.m_pPlayerName.gameObject.SetActive(true);

                    rankItemUI.m_pPlayerRecord.gameObject.SetActive(false);
                    rankItemUI.m_pPlayerHero.gameObject.SetActive(false);
                    rankItemUI.m_pPlayerUnion.gameObject.SetActive(false);
                }

                // For example, rankID 2 uses sprite "rank_2", while 0 or 4 shows the number label
                // instead.
                if (playerItem.rankID < 4 && playerItem.rankID > 0)
                {
                    rankItemUI.m_pMineRankSprite.spriteName = "rank_" + playerItem.rankID.ToString();

                    rankItemUI.m_pMineRankSprite.gameObject.SetActive(true);
                    rankItemUI.m_pPlayerRank.gameObject.SetActive(false);
                }
                else
                {
                    rankItemUI.m_pMineRankSprite.gameObject.SetActive(false);
                    rankItemUI.m_pPlayerRank.gameObject.SetActive(true);
                }

                rankItemUI.m_pPlayerScore.transform.parent.gameObject.SetActive(true);

                rankItemUI.m_Key = playerItem.key;

                ++i;
            }
            else
            {
                tran.gameObject.SetActive(false);
            }
        }
        // Makes one row-prefab load request for each list entry with no row. For example, 12 rows
        // and 15 entries give 3 requests.
        if (i < RankListUIData.Instance().m_pPlayerList.Count)
        {
            for (int j = i; j < RankListUIData.Instance().m_pPlayerList.Count; ++j)
            {
                ResManager.Instance().LoadRankListItem(TextManager.GetUIDataPath("UI/UIData/UI_RankListPlayerItemUI"));
            }
        }
        m_pContents.repositionNow = true;
    }

    /// <summary>
    /// Scrolls the button list so the button for m_curRankID comes into view, but only when that
    /// button sits below the table origin.
    /// </summary>
    void SetPanelPos()
    {
        foreach (Transform child in m_pButtonsTable.transform)
        {
            RankSmallButtonUI button = child.GetComponent<RankSmallButtonUI>();
            if (button != null && button.m_pItem.id == RankListUIData.Instance().m_curRankID)
            {
                if (button.transform.localPosition.y < 0)
                {
                    // Offset is the button's depth minus 34, limited to the range 0 to childCount
                    // times 68 minus 445. For example, a button at y -300 among 10 buttons gives
                    // 266, clamped to 235.
                    float relativepos = Mathf.Abs(button.transform.localPosition.y) - 34;
                    relativepos = Mathf.Clamp(relativepos, 0, m_pButtonsTable.transform.childCount * 68 - 445);

                    UIScrollView scrollview = m_pButtonsTable.transform.parent.GetComponent<UIScrollView>();
                    // Resets the view first, so the move is measured from the top rather than
                    // added to the current scroll.
                    scrollview.ResetPosition();
                    scrollview.MoveRelative(Vector3.up * relativepos);
                    scrollview.InvalidateBounds();
                    break;
                }
            }
        }
    }
    /// <summary>
    /// Flags are checked in a fixed order: exit, refresh, type change, info open, then info close.
    /// </summary>
    void Update()
    {
        if (RankListUIData.Instance().CheckFlag(RankListUIDataFlag.ExitFlag))
        {
            ExitUI();
            RankListUIData.Instance().ClearFlag(RankListUIDataFlag.ExitFlag);
        }

        if (RankListUIData.Instance().CheckFlag(RankListUIDataFlag.RefreshFlag))
        {
            RefreshRankList();
            // The button list is scrolled only on the first refresh after an enable, so later
            // refreshes keep the user's scroll position.
            if (bFirstOpen)
            {
                SetPanelPos();
                bFirstOpen = false;
            }

            RankListUIData.Instance().ClearFlag(RankListUIDataFlag.RefreshFlag);
        }

        // This flag is cleared with no other effect here.
        if (RankListUIData.Instance().CheckFlag(RankListUIDataFlag.RefreshTypeToJiShaOrHuoDongFlag))
        {
            RankListUIData.Instance().ClearFlag(RankListUIDataFlag.RefreshTypeToJiShaOrHuoDongFlag);
        }

        if (RankListUIData.Instance().CheckFlag(RankListUIDataFlag.InfoFlag))
        {
            m_pInfoObj.SetActive(true);

            // Calls through the singleton's reference, which Start set to this instance.
            RankListUIData.Instance().m_pRankListUI.ShowPlayerInfo();

            RankListUIData.Instance().ClearFlag(RankListUIDataFlag.InfoFlag);
        }

        if (RankListUIData.Instance().CheckFlag(RankListUIDataFlag.InfoCloseFlag))
        {
            m_pInfoObj.SetActive(false);

            RankListUIData.Instance().ClearFlag(RankListUIDataFlag.InfoCloseFlag);
        }
    }

    void LateUpdate()
    {
    }
    /// <summary>
    /// Fills the detail panel for m_curRankKey: lineup heads, a score and the player's header
    /// fields. It returns early if there is no detail entry.
    /// </summary>
    public void ShowPlayerInfo()
    {
        RankItemDetail obj = (RankItemDetail)RankListUIData.Instance().m_pPlayerDetails[RankListUIData.Instance().m_curRankKey];

        if (obj == null)
        {
            return;
        }

        // Hides every slot first, so positions absent from the lineup stay hidden.
        for (int i = 0; i < m_PlayerHead.Length; i++)
        {
            m_PlayerHead[i].gameObject.SetActive(false);
        }

        for (int i = 0; i < obj.m_pRankPlayerLineUP.Count; i++)
        {
            if (obj.m_pRankPlayerLineUP[i] != null)
            {
                int pos = obj.m_pRankPlayerLineUP[i].LineUpPos;
                // pos comes straight from the lineup data and is used as an array index with no
                // range check.
                m_PlayerHead[pos].gameObject.SetActive(true);
                m_PlayerHead[pos].spriteName = ActorDataManager.Instance().GetActorData(obj.m_pRankPlayerLineUP[i].Id).m_Icon.ToString();
                m_PlayerQuality[pos].spriteName = UtilTools.GetHeadBGByQulity(obj.m_pRankPlayerLineUP[i].Quality);
                m_PlayerLevel[pos].text = obj.m_pRankPlayerLineUP[i].Level.ToString();
                UtilTools.ResizeHeroStarNew(m_PlayereStar[pos], obj.m_pRankPlayerLineUP[i].Star);
            }
        }

        //战力计算
        LevelSelectData pBattleData = new LevelSelectData();
        // One LevelSelectData is reused, and each entry overwrites all the fields that are set
        // below before GetLdataFight reads them.
        float fightValue = 0;
        for (int i = 0; i < obj.m_pRankPlayerLineUP.Count; i++)
        {
            if (obj.m_pRankPlayerLineUP[i] != null)
            {
                pBattleData.m_ID = obj.m_pRankPlayerLineUP[i].Id;
                pBattleData.m_CaseID = obj.m_pRankPlayerLineUP[i].InstanceId;
                pBattleData.SetLevel(obj.m_pRankPlayerLineUP[i].Level);
                pBattleData.SetStar(obj.m_pRankPlayerLineUP[i].Star);
                pBattleData.SetQulity(obj.m_pRankPlayerLineUP[i].Quality);
                pBattleData.m_Equip = obj.m_pRankPlayerLineUP[i].Equips;
                pBattleData.m_HeroSkillItem = obj.m_pRankPlayerLineUP[i].Skills;
                pBattleData.m_HeroGlyphItem = obj.m_pRankPlayerLineUP[i].Glyphs;
                pBattleData.m_LoyaltyExp = obj.m_pRankPlayerLineUP[i].LoyaltyExp;
                pBattleData.m_LoyaltyLevel = obj.m_pRankPlayerLineUP[i].LoyaltyLevel;
                pBattleData.m_LoyaltyQuality = obj.m_pRankPlayerLineUP[i].LoyaltyQuality;

                // Sums each member's fight value with the second argument true, giving the
                // fallback score.
                fightValue += ActorInfo.GetLdataFight(pBattleData, true);
            }
        }

        // Finds the list row whose key matches. The rank shown is its list position plus one, not
        // its rankID.
        RankItem rankItem = null;
        int rankIndex = -1;
        for(int i=0; i<RankListUIData.Instance().m_pPlayerList.Count; ++i)
        {
            RankItem tmpRankItem = RankListUIData.Instance().m_pPlayerList[i];
            if(tmpRankItem.key == RankListUIData.Instance().m_curRankKey)
            {
                rankIndex = i;
                rankItem = tmpRankItem;
                break;
            }
        }

        // If no row matches, the lineup is shown but the header fields keep their old values.
        if (rankItem != null)
        {
            m_HeroIcon.spriteName = rankItem.head;
            m_HeroBg.spriteName = rankItem.headKuang;
            m_HeroName.text = rankItem.name;
            m_HerpVip.text = rankItem.vipLevel.ToString();

            m_HerpVip.gameObject.SetActive(rankItem.vipLevel > 0);

            m_HeroLevel.text = rankItem.level;
            m_HeroRank.text = (rankIndex + 1).ToString();
            // A stored fight count of 0 or less is replaced by the value computed above.
            if (obj.m_FightCount <= 0)
            {
                m_HeroScore.text = UtilTools.GetFightIntValue(fightValue).ToString();
            }
            else
            {
                m_HeroScore.text = obj.m_FightCount.ToString();
            }
        }
    }
}
