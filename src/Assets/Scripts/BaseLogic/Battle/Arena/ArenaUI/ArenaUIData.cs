/*
 * Holds the client-side arena state. Server replies for the arena panel, rival refresh, battle
 * log, rank rewards, worship, score tiers and replays are copied into static fields and plain data
 * classes, and each handler then sets an ArenaFlags bit on the shared ArenaUIData instance. Role
 * and hero data go through SetArenaPlayerFromArenaRoleItem and SetLineUpFromHeroInfoItem, which
 * deep-copy equipment, skills and glyphs into ArenaPlayerLineUp entries. RefreshPlayerLineUp later
 * turns one lineup into the six LineUpEnemyData slots, while battle-start and replay replies feed
 * BattleRecordManager after clearing its lineups. The WriteDataTo methods take config cells one
 * column at a time, and the Notify methods must run in order: arena root, then score panel, then
 * score items.
 */
using UnityEngine;
using System.Collections.Generic;
using hero;
using common;
using arena;

/// <summary>
/// Ids and lineup position start at -1 and curHp at 10000 until a caller fills them.
/// </summary>
public class HiredHeroInfo
{
    public int roleId = -1;
    public int heroId = -1;
    public int lineupPos = -1;
    public int curHp = 10000;
}

/// <summary>
/// 竞技场对战玩家角色信息
/// </summary>
public class ArenaRecordPlayerInfo
{
    public int id;
    public string name;
    public int icon;
    public int quality;
    public int lvl;
}

/// <summary>
/// One hero of an arena lineup, built by SetLineUpFromHeroInfoItem and read by RefreshPlayerLineUp.
/// LineUpPos indexes the six LineUpEnemyData slots, so it must be 0 to 5. CurHp defaults to 10000,
/// and loyalty level and quality default to 1.
/// </summary>
public class ArenaPlayerLineUp
{
    /// <summary>
    /// Taken by reference from HeroInfoItem.artifactAttrList, not copied.
    /// </summary>
    public List<AttriTypeValueItem> m_ShenQiList;
    public int InstanceId;
    public int Id;
    public int Level;
    public int Quality;
    /// <summary>
    /// Books, Buildings and desnityList start empty and are refilled only when the matching source
    /// list is non-null.
    /// </summary>
    public NList<AttBook> Books = new NList<AttBook>();
    public NList<AttBuilding> Buildings = new NList<AttBuilding>();
    public NList<int> desnityList = new NList<int>();
    public int Star;
    public MHeroEquipItem[] Equips;
    public MyHeroSkillItem[] Skills;
    public HeroGlyphsItem[] Glyphs;
    public int LineUpPos;
    public int CurHp = 10000;
    public int LoyaltyExp;
    public int LoyaltyQuality = 1;
    public int LoyaltyLevel = 1;
}

/// <summary>
/// A rival or worship-panel role as shown in the arena; in this file it is built only through
/// SetArenaPlayerFromArenaRoleItem.
/// </summary>
public class ArenaPlayer
{
    public int Id;
    public string Name = string.Empty;
    public int Icon;
    /// <summary>
    /// Holds the role's iconFrame number converted to text.
    /// </summary>
    public string Quality = string.Empty;
    public int Level;
    public int Rank;
    public int Score;
    public int Rewards;
    public List<ArenaPlayerLineUp> LineUp = new List<ArenaPlayerLineUp>();
    /// <summary>
    /// Come from the worship count and state; RefreshPrayGodGet adds one to PayedTime and sets
    /// PayState to 1.
    /// </summary>
    public int PayedTime;
    public int PayState = 1; // 0,1,2,3
}

/// <summary>
/// One battle-log entry filled by RefreshRecord; RandDif holds the reply item's state field and
/// recordID its id.
/// </summary>
public class ArenaRecord
{
    public int Id;
    public int Rank;
    public int RandDif;
    public string Name;
    public int Icon;
    public int Level;
    public long Time;
    public string videoId;
    public int BattleResult;
    public string recordID;
    public List<AttriTypeValueItem> outAttrs = new List<AttriTypeValueItem>();
}

/// <summary>
/// A score-reward tier copied by RefreshArenaScore, with its own new Goods and Attrs items.
/// </summary>
public class ArenaScoreInfoItem
{
    public List<GoodsItem> Goods = new List<GoodsItem>();
    public List<AttriTypeValueItem> Attrs = new List<AttriTypeValueItem>();
    public int Score;
    public int State;
}

/// <summary>
/// One row of the reset-cost table, written column by column by WriteDataToArenaReset.
/// </summary>
public class ArenaResetInfo
{
    public int Times;
    public int Vip;
    public int Cost;
}

/// <summary>
/// A rank-reward config row. GoodsID/GoodsNum and AttriType/AttriNum are parallel lists whose
/// entries pair up by index, in the order WriteDataToArenaRankReward appends them.
/// </summary>
public class ArenaRankRewardInfo
{
    public int Rank;
    public List<int> GoodsID = new List<int>();
    public List<int> GoodsNum = new List<int>();
    public List<int> AttriType = new List<int>();
    public List<int> AttriNum = new List<int>();
}

/// <summary>
/// The single instance is reached through Instance(). Most data sits in static fields, so every
/// instance shares it; only m_RecordID, m_RecordType and the two record-player infos belong to the
/// instance.
/// </summary>
public class ArenaUIData : Flagable
{
    // the bits arenaUI checks (group 0) that the replies set
    public const int OPENRESET = 0x20;          // 隐藏增加挑战次数面板
    public const int SYSTEM = 0x10000;          // 刷新时间
    public const int RESETAREAN = 0x20000;      // 刷新防守阵容
    public const int NEXT = 0x80000;            // 清除冷却
    public const int NCTIME = 0x100000;         // 挑战次数已重置,开始挑战
    public const int HIDENCURRANK = 0x800000;   // 进入战斗

    public enum ArenaUI_Flag : uint
    {
        ArenaUIData_Active = 0x4,                                       // show the panel again
        ArenaUIData_EnterFormationSelectPadIndex = 0x200000,            // cover on
        ArenaUIData_EnterFormationSelectPadIndex_DiWeiFinish = 0x400000, // cover off
    }

    /// <summary>
    /// One bit per reply type, so several can be pending at once. The bits are not in order: record
    /// and video replies use bits 12 and 13, and score replies use 25 and 26. ArenaFlag_End has no
    /// value of its own, so C# gives it the previous member plus one, (1 &lt;&lt; 26) + 1 =
    /// 67108865, which is not a single bit.
    /// </summary>
    public enum ArenaFlags : uint
    {
        ArenaFlag_OpenArena = 1 << 1,
        ArenaFlag_CloseArena = 1 << 0,
        ArenaFlag_OpenRankReward = 1 << 2,

        ArenaFlag_NetWorkArenaPanelResp = 1 << 14,
        ArenaFlag_NetWorkArenaRefreshResp = 1 << 15,
        ArenaFlag_NetWorkArenaAddTimeResp = 1 << 16,
        ArenaFlag_NetWorkArenaResetCDResp = 1 << 17,
        ArenaFlag_NetWorkArenaBattleStartResp = 1 << 18,
        ArenaFlag_NetWorkArenaBattleEndResp = 1 << 19,
        ArenaFlag_NetWorkArenaBattleReportResp = 1 << 20,
        ArenaFlag_NetWorkArenaBattleRecordResp = 1 << 12,
        ArenaFlag_NetWorkGetVideoResp = 1 << 13,
        ArenaFlag_NetWorkGetRankRewardsResp = 1 << 28,
        ArenaFlag_NetWorkGetRewardsResp = 1 << 29,
        ArenaFlag_NetWorkGetWorshipResp = 1 << 30,
        ArenaFlag_NetWorkGetWorshipGetResp = 1 << 27,
        ArenaFlag_NetWorkArenaScoreResp = 1 << 25,
        ArenaFlag_NetWorkArenaScoreGetResp = 1 << 26,

        ArenaFlag_End,
    }
    public static ArenaScoreUI s_ArenaScoreUI = null;
    public static GameObject s_ArenaRoot;
    public static ArenaUIData _instance = null;
    public static LevelUI s_LevelUI = null;
    public static int s_RankRewards;
    public static int s_MyRankBefore;
    public static int s_MyRank;
    public static int s_MyScore;
    /// <summary>
    /// Challenges left. Above zero, RefreshAnena starts the CD timer; at zero or below, it removes
    /// the arena hint point.
    /// </summary>
    public static int s_LeftTime;
    /// <summary>
    /// Set from challengeCd divided by 1000 and passed to CDManager as the CD length; for example,
    /// 90000 gives 90.
    /// </summary>
    public static float s_ResetTime;
    /// <summary>
    /// Time.realtimeSinceStartup when the panel reply arrived, so the time passed since then is the
    /// current value minus this.
    /// </summary>
    public static float s_ResetTimeSinceNow;
    public static int s_FightTimeUse;

    /// <summary>
    /// 玩家设置战斗阵容
    /// </summary>
    public static List<int> s_DefenceLineUps = new List<int>();
    /// <summary>
    /// Shared by the rival and worship views. RefreshAnena and RefreshPlayer set s_ShowPray to
    /// false, and both worship handlers set it to true.
    /// </summary>
    public static List<ArenaPlayer> s_Players = new List<ArenaPlayer>();
    public static string s_ArenaRecordId;
    public static string s_ArenaRecordEnemyName;
    public static int s_ScoreHint = 0;
    public static int s_RewardHint = 0;
    public static List<ArenaScoreInfoItem> s_ArenaScoreInfoList = new List<ArenaScoreInfoItem>();
    public static List<int> s_ArenaChangeScores = new List<int>();
    public static List<GoodsItem> s_ArenaScoreGoods = new List<GoodsItem>();
    public static List<AttriTypeValueItem> s_ArenaScoreAttrs = new List<AttriTypeValueItem>();
    /// <summary>
    /// Index into the rival list chosen by RefreshAnena; it is -1 until the first panel reply.
    /// </summary>
    public static int s_SelectPlayer = -1;
    public static int s_LevelLimit;
    public static int s_FreeTime;
    public static float s_CD;
    public static float s_FightTimeLimit;
    public static int s_FightTimeCost;
    public static int s_ResetTimeCost;
    public static int s_ResetTimeVipLevel;
    /// <summary>
    /// Replaced with a new array on every record reply.
    /// </summary>
    public static ArenaRecord[] s_Records;
    /// <summary>
    /// Must be allocated before WriteDataToArenaReset runs, because that method only writes
    /// elements.
    /// </summary>
    public static ArenaResetInfo[] s_ResetInfo;
    public static bool s_ShowPray = false;
    /// <summary>
    /// 排名奖励
    /// </summary>
    public static ArenaRankRewardInfo s_TmpRankRewardInfo;
    public static List<ArenaRankRewardInfo> s_RankRewardInfo;
    public static int s_ShowPrayIndex = 0;

    /// <summary>
    /// 最高排行
    /// </summary>
    public static int s_BestRank = 0;
    /// <summary>
    /// 已领取的索引
    /// </summary>
    public static int s_RankGetIndex = 9999999;

    /// <summary>
    /// 累计阵容
    /// </summary>
    public static LevelSelectData[] LineUpEnemyData = new LevelSelectData[6];

    /// <summary>
    /// Current score and rules text from the score panel reply.
    /// </summary>
    public static int s_AreanScoreCur;
    public static string s_ArenaScoreTip;

    /// <summary>
    /// Set by RefreshVideo to the video id and event type of the last video reply.
    /// </summary>
    public string m_RecordID;
    public int m_RecordType;

    /// <summary>
    /// Attacker and defender shown for a replay; RefreshVideo overwrites their fields in place and
    /// keeps the same objects.
    /// </summary>
    public ArenaRecordPlayerInfo m_RecordAttackPlayer = new ArenaRecordPlayerInfo();
    public ArenaRecordPlayerInfo m_RecordDefencePlayer = new ArenaRecordPlayerInfo();

    /// <summary>
    /// Creates the shared instance on the first call and returns the same one after that.
    /// </summary>
    public static ArenaUIData Instance()
    {
        if (_instance == null)
        {
            _instance = new ArenaUIData();
            if (_instance == null)
            {
                Debug.LogError("Failed to create the instance of " + typeof(ArenaUIData) + " as singleton!");
            }
        }
        return _instance;
    }

    /// <summary>
    /// Parents the loaded arena object under the level UI root, caches the LevelUI found on that
    /// root's first child, and adds ArenaUI. Because it sets s_ArenaRoot, later panel replies
    /// reactivate this object instead of loading it again.
    /// </summary>
    public void NotifyArenaUILoad(GameObject pObj)
    {
        GameObject pLevelRoot = UIManager.Instance().GetUIObject(GAMEUI.UI_LEVEL);
        s_LevelUI = pLevelRoot.transform.GetChild(0).GetComponent<LevelUI>();
        pObj.transform.parent = pLevelRoot.transform;
        UtilTools.InitGameObject(pObj);
        s_ArenaRoot = pObj;
        s_ArenaRoot.AddComponent<ArenaUI>();
    }

    /// <summary>
    /// Needs s_ArenaRoot set first, because the score panel is parented under it. Setting
    /// s_ArenaScoreUI here makes later score replies reactivate the panel rather than reload it.
    /// </summary>
    public void NotifyArenaScoreUILoad(GameObject pObj)
    {
        pObj.transform.parent = s_ArenaRoot.transform;
        UtilTools.InitGameObject(pObj);
        s_ArenaScoreUI = (ArenaScoreUI)pObj.AddComponent<ArenaScoreUI>();
    }

    /// <summary>
    /// Needs s_ArenaScoreUI set first; each loaded item goes under its grid and is appended to
    /// m_Items in load order.
    /// </summary>
    public void NotifyArenaScoreItemUILoad(GameObject pObj)
    {
        pObj.transform.parent = s_ArenaScoreUI.m_PanelGrid.transform;
        UtilTools.InitGameObject(pObj);
        s_ArenaScoreUI.m_Items.Add((ArenaScoreItemUI)pObj.AddComponent<ArenaScoreItemUI>());
    }


    /// <summary>
    /// Rebuilds pLineUps from scratch, one entry per hero in input order. Equipment, skills and
    /// glyphs are copied into new objects, and books and buildings into new AttBook and AttBuilding
    /// entries, while the artifact attribute list is shared by reference. equipItems, skillItems
    /// and glyphsList are read without a null check, so they must be present. A null attrGoodsList,
    /// attrBuildsList or destinyList leaves that list empty.
    /// </summary>
    public static void SetLineUpFromHeroInfoItem(List<HeroInfoItem> pItems, List<ArenaPlayerLineUp> pLineUps)
    {
        pLineUps.Clear();
        for (int i = 0; i < pItems.Count; ++i)
        {
            HeroInfoItem item = pItems[i];
            ArenaPlayerLineUp lineup = new ArenaPlayerLineUp();
            lineup.Id = item.heroTid;
            lineup.InstanceId = item.heroId;
            lineup.Level = item.level;
            lineup.Quality = item.quality;
            lineup.Star = item.star;
            lineup.LoyaltyExp = item.loyaltyExp;
            lineup.LoyaltyLevel = item.loyaltyLevel;
            lineup.LoyaltyQuality = item.loyaltyQuality;
            // Arrays match the source counts, so an empty source gives an empty array rather than
            // null.
            lineup.Equips = new MHeroEquipItem[item.equipItems.Count];
            for (int j = 0; j < item.equipItems.Count; ++j)
            {
                lineup.Equips[j] = new MHeroEquipItem();
                lineup.Equips[j].exp = item.equipItems[j].strengthExp;
                lineup.Equips[j].star = item.equipItems[j].star;
                lineup.Equips[j].level = item.equipItems[j].strengthLevel;
                lineup.Equips[j].qulity = item.equipItems[j].quality;
            }
            lineup.Skills = new MyHeroSkillItem[item.skillItems.Count];
            for (int j = 0; j < item.skillItems.Count; ++j)
            {
                lineup.Skills[j] = new MyHeroSkillItem();
                lineup.Skills[j].skillId = item.skillItems[j].skillId;
                lineup.Skills[j].level = item.skillItems[j].level;
            }
            lineup.Glyphs = SetLineUpGlyphInfo(item.glyphsList);
          
           
            lineup.LineUpPos = item.lineupPos;
            lineup.CurHp = item.curHP;
            if (item.attrGoodsList != null)
            {
                lineup.Books.Clear();
                var boll = item.attrGoodsList.Count;
                for (int j = 0; j < boll; ++j)
                {
                    var curBook = new AttBook();
                    // Each attribute goods entry becomes a book whose level is the goods num.
                    curBook.bookID = item.attrGoodsList[j].goodsId;
                    curBook.level = item.attrGoodsList[j].num;
                    lineup.Books.Add(curBook);
                }
            }
            if (item.attrBuildsList!=null)
            {
                lineup.Buildings.Clear();
                var bcount = item.attrBuildsList.Count;
                for (int j = 0; j < bcount; ++j)
                {
                    var attB = new AttBuilding();
                    attB.buildID = item.attrBuildsList[j].buildTid;
                    attB.level = item.attrBuildsList[j].level;
                    lineup.Buildings.Add(attB);
                }
            }
            if (item.destinyList != null)
            {
                lineup.desnityList.Clear();
                for (int k = 0; k < item.destinyList.Count; k++)
                {
                    lineup.desnityList.Add(item.destinyList[k]);
                }
            }
			lineup.m_ShenQiList = item.artifactAttrList;
            pLineUps.Add(lineup);
        }
    }

    /// <summary>
    /// Deep-copies each glyph and its attribute list into new items, keeping their order; the
    /// result length equals the input count, so 3 glyphs give a 3-element array. pGlyphsList and
    /// each glyphsAttriList must be non-null.
    /// </summary>
    public static HeroGlyphsItem[] SetLineUpGlyphInfo(List<GoodsInstanceItem> pGlyphsList)
    {
        HeroGlyphsItem[] heroGlyphs = new HeroGlyphsItem[pGlyphsList.Count];
        for (int i = 0; i < pGlyphsList.Count; ++i)
        {
            heroGlyphs[i] = new HeroGlyphsItem();
            heroGlyphs[i].id = pGlyphsList[i].id;
            heroGlyphs[i].tradeNum = pGlyphsList[i].tradeNum;
            heroGlyphs[i].strengLevel = pGlyphsList[i].strengLevel;
            heroGlyphs[i].goodsId = pGlyphsList[i].goodsId;
            heroGlyphs[i].curNum = pGlyphsList[i].curNum;

            heroGlyphs[i].attriList = new GlyphsAttriItem[pGlyphsList[i].glyphsAttriList.Count];
            for (int j = 0; j < pGlyphsList[i].glyphsAttriList.Count; ++j)
            {
                heroGlyphs[i].attriList[j] = new GlyphsAttriItem();
                heroGlyphs[i].attriList[j].type = pGlyphsList[i].glyphsAttriList[j].type;
                heroGlyphs[i].attriList[j].attriMax = pGlyphsList[i].glyphsAttriList[j].attriMax;
                heroGlyphs[i].attriList[j].attriType = pGlyphsList[i].glyphsAttriList[j].attriType;
                heroGlyphs[i].attriList[j].attriValue = pGlyphsList[i].glyphsAttriList[j].attriValue;
            }
        }

        return heroGlyphs;
    }
    /// <summary>
    /// A null item yields a default ArenaPlayer with an empty name and quality, no lineup and
    /// PayState 1, so callers still get an entry for the list.
    /// </summary>
    public static ArenaPlayer SetArenaPlayerFromArenaRoleItem(ArenaRoleItem pItem)
    {
        ArenaPlayer player = new ArenaPlayer();
        player.LineUp.Clear();
        if (pItem == null)
        {
            return player;
        }
        player.Id = pItem.roleId;
        player.Icon = pItem.icon;
        player.Level = pItem.roleLevel;
        player.Name = pItem.roleName;
        player.Quality = pItem.iconFrame.ToString();
        player.Rank = pItem.rank;
        player.Score = pItem.battleScore;
        player.Rewards = pItem.arenaBestRankAward;
        SetLineUpFromHeroInfoItem(pItem.heroItemList, player.LineUp);
        player.PayedTime = pItem.arenaWorshipNum;
        player.PayState = pItem.arenaWorshipState;
        return player;
    }
    /// <summary>
    /// Applies the arena panel reply. It copies rank, score, challenge count and CD, and rebuilds
    /// the defence lineup and rival list. It then raises the panel flag, clears the close flag, and
    /// shows the arena UI, loading it on first use. The data is fully rebuilt before the flags
    /// change.
    /// </summary>
    public void RefreshAnena(C0550_ArenaPanelRespMessage pMsg)
    {
        // This is the selection when the player's own role is not among the rivals.
        s_SelectPlayer = 2;
        s_ShowPray = false;
        s_ScoreHint = pMsg.scoreHint;
        s_RewardHint = pMsg.bestRankHint;
        s_MyRank = pMsg.selfRank;
        s_MyScore = pMsg.combat;
        s_LeftTime = pMsg.restChallengeNum;
        s_ResetTime = pMsg.challengeCd / 1000;
        s_ResetTimeSinceNow = Time.realtimeSinceStartup;
        s_FightTimeUse = pMsg.resetDareNumTimes;
        s_DefenceLineUps.Clear();
        for (int i = 0; i < pMsg.lineupItems.Count; ++i)
        {
            s_DefenceLineUps.Add(pMsg.lineupItems[i]);
        }
        // 构建阵容数据

        for (int i = 0; i < s_DefenceLineUps.Count; ++i)
        {
            // Each defence id is resolved to a LevelSelectData. A found hero's case id goes into
            // row 3 of m_LineUpData at the same index, and an unknown id stores -1. The row must
            // have room for every defence entry.
            LevelSelectData pData = LevelSelectDataManager.Instance().GetLevelSelectDatabyCaseID(s_DefenceLineUps[i]);
            if (pData != null)
            {
                LevelSelectDataManager.m_LineUpData[3][i] = pData.m_CaseID;
            }
            else
            {
                LevelSelectDataManager.m_LineUpData[3][i] = -1;
            }
        }
        s_Players.Clear();
        for (int i = 0; i < pMsg.rivalItems.Count; ++i)
        {
            ArenaPlayer item = SetArenaPlayerFromArenaRoleItem(pMsg.rivalItems[i]);
            s_Players.Add(item);
            // When a rival is the player's own role, the selection becomes the entry just before
            // it, so own role at index 3 gives 2. At index 0 this gives -1, which the check below
            // turns into 1; if no rival matches, the selection stays 2.
            if (item.Id == HeroData.s_heroData.m_RoleID)
            {
                s_SelectPlayer = i - 1;
            }
        }
        if (s_SelectPlayer == -1)
        {
            s_SelectPlayer = 1;
        }
        LevelUIData.Instance().SetFlag((uint)LevelUIData.LevelUIFlag.LevelUIFlag_SetBasicInfo, true);
        Instance().SetFlag((uint)ArenaFlags.ArenaFlag_NetWorkArenaPanelResp);
        Instance().ClearFlag((uint)ArenaFlags.ArenaFlag_CloseArena);
        if (s_ArenaRoot == null)
        {
            ResManager.Instance().LoadArenaUI(TextManager.GetUIDataPath("UI/UIData/UI_ArenaUI"));
        }
        else
        {
            s_ArenaRoot.SetActive(true);
        }
        // A positive count arms the arena CD event, whose callback OnCDTimeOut adds the arena hint
        // point back; with no challenges left, the point is removed instead.
        if (s_LeftTime > 0)
        {
            CDManager.AddCDEvent(CD_Event_Type.ArenaCD, s_ResetTime, Instance().OnCDTimeOut);
        }
        if (s_LeftTime <= 0)
        {
            HintManager.Instance().RefreshHintRemovePoint(HintManager.Hint_WanFa_Arena_ID);
        }
    }

    /// <summary>
    /// Replaces the rival list with the refresh reply. Unlike RefreshAnena, it keeps s_SelectPlayer
    /// and the defence lineup as they are, and it switches out of worship mode.
    /// </summary>
    public void RefreshPlayer(C0551_ArenaRefreshRespMessage pMsg)
    {
        s_ShowPray = false;
        s_Players.Clear();
        for (int i = 0; i < pMsg.rivalItems.Count; ++i)
        {
            ArenaPlayer item = SetArenaPlayerFromArenaRoleItem(pMsg.rivalItems[i]);

            s_Players.Add(item);
        }
        Instance().SetFlag((uint)ArenaFlags.ArenaFlag_NetWorkArenaRefreshResp);
    }

    public void RefreshAddTime()
    {
        // 服务端无返回应该是由客户端自己清空
    }

    public void RefreshResetCD()
    {
        // 服务端无返回应该是由客户端自己清空
    }

    /// <summary>
    /// Puts the player's battle-start heroes into BattleRecordManager: its lineups are cleared
    /// first, then each hero is converted by LineUpUIData and stored at its own lineupPos.
    /// </summary>
    public void RefreshMySelftData(C0554_ArenaBattleStartRespMessage pMsg)
    {
        BattleRecordManager.Instance().ClearAllLineUpData();
        for (int i = 0; i < pMsg.onBattleHeroList.Count; ++i)
        {
            common.HeroInfoItem pItem = pMsg.onBattleHeroList[i];
            int pPos = pItem.lineupPos;
            LevelSelectData item = new LevelSelectData();
            LineUpUIData.SetLevelSelectDataByHeroInfo(item, pItem);
            BattleRecordManager.Instance().SetSelfData(item, pPos);
        }
    }
    

    /// <summary>
    /// Replaces s_Records with a new array the size of the reply, so an empty reply leaves an empty
    /// array, then raises the record flag.
    /// </summary>
    public void RefreshRecord(C0553_ArenaBattleRecordRespMessage pMsg)
    {
        s_Records = new ArenaRecord[pMsg.battleRecordItems.Count];
        for (int i = 0; i < pMsg.battleRecordItems.Count; ++i)
        {
            s_Records[i] = new ArenaRecord();
            s_Records[i].Id = pMsg.battleRecordItems[i].rivalId;
            s_Records[i].Rank = pMsg.battleRecordItems[i].rank;
            s_Records[i].Icon = pMsg.battleRecordItems[i].rivalIcon;
            s_Records[i].Level = pMsg.battleRecordItems[i].rivalLevel;
            s_Records[i].Name = pMsg.battleRecordItems[i].rivalName;
            s_Records[i].RandDif = pMsg.battleRecordItems[i].state;
            s_Records[i].Time = pMsg.battleRecordItems[i].battleTime;
            s_Records[i].videoId = pMsg.battleRecordItems[i].videoId;
            s_Records[i].BattleResult = pMsg.battleRecordItems[i].battleResult;
            s_Records[i].recordID = pMsg.battleRecordItems[i].id;
        }
        Instance().SetFlag((uint)ArenaFlags.ArenaFlag_NetWorkArenaBattleRecordResp);
    }

    /// <summary>
    /// Stores the best rank and the awarded best rank from the reward panel reply.
    /// </summary>
    public void RefreshArenaRewards(C0566_ArenaBestRankAwardPanelRespMessage pMsg)
    {
        s_BestRank = pMsg.bestRank;
        s_RankGetIndex = pMsg.awardedBestRank;
        SetFlag((uint)ArenaFlags.ArenaFlag_NetWorkGetRankRewardsResp);
    }

    /// <summary>
    /// After a claim, only the awarded rank and the reward hint change; s_BestRank keeps its value.
    /// </summary>
    public void RefreshArenaGetRewards(C0567_ArenaBestRankRewardRespMessage pMsg)
    {
        s_RankGetIndex = pMsg.awardedBestRank;
        s_RewardHint = pMsg.bestRankHint;
        SetFlag((uint)ArenaFlags.ArenaFlag_NetWorkGetRewardsResp);
    }

    /// <summary>
    /// Switches s_Players to worship mode, fills it with the reply's roles, and starts the shown
    /// index at 0.
    /// </summary>
    public void RefreshPrayGodPanel(C0568_ArenaWorshipPanelRespMessage pMsg)
    {
        s_ShowPray = true;
        s_Players.Clear();
        for (int i = 0; i < pMsg.roleItems.Count; ++i)
        {
            ArenaPlayer item = SetArenaPlayerFromArenaRoleItem(pMsg.roleItems[i]);
            s_Players.Add(item);
        }
        s_ShowPrayIndex = 0;
        SetFlag((uint)ArenaFlags.ArenaFlag_NetWorkGetWorshipResp);
    }

    /// <summary>
    /// For each worshipped role id, the first player with that id gets PayedTime plus one and
    /// PayState 1. Ids not in s_Players are skipped, and an id repeated in the reply counts each
    /// time. It raises the same bit as RefreshPrayGodPanel.
    /// </summary>
    public void RefreshPrayGodGet(C0569_ArenaWorshipExecRespMessage pMsg)
    {
        s_ShowPray = true;
        foreach (int item in pMsg.worshipRoleIds)
        {
            for (int i = 0; i < s_Players.Count; ++i)
            {
                if (s_Players[i].Id == item)
                {
                    s_Players[i].PayedTime += 1;
                    s_Players[i].PayState = 1;
                    break;
                }
            }
        }
        SetFlag((uint)ArenaFlags.ArenaFlag_NetWorkGetWorshipResp);
    }

    /// <summary>
    /// Copies each score tier, its goods and its attributes into new objects, then shows the score
    /// panel, loading it the first time.
    /// </summary>
    public void RefreshArenaScore(C0564_ArenaScorePanelRespMessage pMsg)
    {
        s_AreanScoreCur = pMsg.curScore;
        s_ArenaScoreTip = pMsg.rules;
        s_ArenaScoreInfoList.Clear();
        foreach (arena.ArenaScoreInfoItem item in pMsg.scoreInfos)
        {
            ArenaScoreInfoItem newItem = new ArenaScoreInfoItem();
            newItem.Score = item.score;
            newItem.State = item.state;
            newItem.Goods.Clear();
            foreach (GoodsItem goodsItem in item.goodsItems)
            {
                GoodsItem newGoodsItem = new GoodsItem();
                newGoodsItem.goodsId = goodsItem.goodsId;
                newGoodsItem.num = goodsItem.num;
                newItem.Goods.Add(newGoodsItem);
            }
            newItem.Attrs.Clear();
            foreach (AttriTypeValueItem attrItem in item.attrItems)
            {
                AttriTypeValueItem newAttrItem = new AttriTypeValueItem();
                newAttrItem.attriType = attrItem.attriType;
                newAttrItem.attriValue = attrItem.attriValue;
                newItem.Attrs.Add(newAttrItem);
            }
            s_ArenaScoreInfoList.Add(newItem);
        }
        if (s_ArenaScoreUI == null)
        {
            ResManager.Instance().LoadArenaScoreUI(TextManager.GetUIDataPath("UI/UIData/UI_ArenaScoreUI"));
        }
        else
        {
            s_ArenaScoreUI.gameObject.SetActive(true);
        }
        SetFlag((uint)ArenaFlags.ArenaFlag_NetWorkArenaScoreResp);
    }

    /// <summary>
    /// Shows the claimed rewards first, then keeps copies of the awarded scores, goods and
    /// attributes and clears the score hint.
    /// </summary>
    public void RefreshArenaScoreGet(C0565_ArenaScoreAwardRespMessage pMsg)
    {
        GainRewardsUI.sConfirmationUI.RefreshGoodsRewards(pMsg.goodsItems, pMsg.attrItems, null, true);
        s_ArenaChangeScores.Clear();
        s_ArenaScoreAttrs.Clear();
        s_ArenaScoreGoods.Clear();
        foreach (int item in pMsg.awardedScores)
        {
            s_ArenaChangeScores.Add(item);
        }
        foreach (GoodsItem item in pMsg.goodsItems)
        {
            GoodsItem newItem = new GoodsItem();
            newItem.goodsId = item.goodsId;
            newItem.num = item.num;
            s_ArenaScoreGoods.Add(newItem);
        }
        foreach (AttriTypeValueItem item in pMsg.attrItems)
        {
            AttriTypeValueItem newAttrItem = new AttriTypeValueItem();
            newAttrItem.attriType = item.attriType;
            newAttrItem.attriValue = item.attriValue;
            s_ArenaScoreAttrs.Add(newAttrItem);
        }
        s_ScoreHint = 0;
        SetFlag((uint)ArenaFlags.ArenaFlag_NetWorkArenaScoreGetResp);
    }

    /// <summary>
    /// Loads a replay into BattleRecordManager. The video id, praise state, praise count and
    /// comments are stored and the comment flag is raised even when videoItem is null. With a
    /// video, it also sets the scene, the winner, both round lists and both sides' heroes, and then
    /// raises the MainUIData flag.
    /// </summary>
    public void RefreshVideo(C0559_ArenaVideoRespMessage pMsg)
    {
        BattleRecordManager.Instance().m_curVedioID = m_RecordID = pMsg.videoId;
        // True only when praise equals 1.
        BattleRecordManager.Instance().m_HasDianZan = pMsg.praise == 1;
        BattleRecordManager.Instance().m_DianZanCount = pMsg.praiseNum;
        BattleRecordManager.Instance().m_TextList = pMsg.comments;
        BattleUIData.Instance().SetFlag((uint)BattleUIData.BattleUIFlag.BattleUIFlag_SetComment, true);
        m_RecordType = pMsg.eventType;
        BattleRecordManager.s_RecordTime = 120.0f;
        if (pMsg.videoItem == null)
        {
            return;
        }
        // An empty or missing sceneId falls back to a fixed arena scene name.
        if (string.IsNullOrEmpty(pMsg.videoItem.sceneId))
        {
            BattleRecordManager.Instance().SetSeneName("S_jingjichang01");
        }
        else
        {
            BattleRecordManager.Instance().SetSeneName(pMsg.videoItem.sceneId);
        }
        // True when the attacker's role id equals the winner's id.
        BattleRecordManager.Instance().m_Winer = pMsg.videoItem.attackerRoleItem.roleId == pMsg.videoItem.winRoleId;

        // Init runs before the round lists are taken; list 0 receives roundItems and list 1
        // secondRoundItems, in reply order.
        BattleRecordManager.Instance().Init();
        NList<BattleRoundRecord> mRoundRecord = BattleRecordManager.Instance().GetRoundList(0);
        foreach (BattleVideoRoundItem pItem in pMsg.videoItem.roundItems)
        {
            BattleRoundRecord item = new BattleRoundRecord();
            item.attackerIndex = pItem.attackHeroId;
            // targetHeroId packs the defender index in the bits from 8 up and the side in bit 0,
            // so 0x0201 gives defenderIndex 2 and area 1.
            item.defenderIndex = pItem.targetHeroId >> 8;
            item.skillID = pItem.skillId;
            item.randomSeed = pItem.rand;
            item.area = pItem.targetHeroId & 0x01;
            mRoundRecord.Add(item);
        }
        NList<BattleRoundRecord> mRoundRecord1 = BattleRecordManager.Instance().GetRoundList(1);
        foreach (BattleVideoRoundItem pItem in pMsg.videoItem.secondRoundItems)
        {
            BattleRoundRecord item = new BattleRoundRecord();
            item.attackerIndex = pItem.attackHeroId;
            item.defenderIndex = pItem.targetHeroId >> 8;
            item.skillID = pItem.skillId;
            item.randomSeed = pItem.rand;
            item.area = pItem.targetHeroId & 0x01;
            mRoundRecord1.Add(item);
        }
        // Lineups are cleared once before both sides are written; attackers go into self slots by
        // lineupPos.
        BattleRecordManager.Instance().ClearAllLineUpData();
        for (int i = 0; i < pMsg.videoItem.attackerRoleItem.heroItemList.Count; ++i)
        {
            common.HeroInfoItem pItem = pMsg.videoItem.attackerRoleItem.heroItemList[i];
            int pPos = pItem.lineupPos;
            LevelSelectData item = new LevelSelectData();
            LineUpUIData.SetLevelSelectDataByHeroInfo(item, pItem);
            BattleRecordManager.Instance().SetSelfData(item, pPos);
        }
        // Attacker and defender info are written into the existing record objects; here quality
        // keeps iconFrame as a number, unlike ArenaPlayer.Quality.
        m_RecordAttackPlayer.id = pMsg.videoItem.attackerRoleItem.roleId;
        m_RecordAttackPlayer.name = pMsg.videoItem.attackerRoleItem.roleName;
        m_RecordAttackPlayer.icon = pMsg.videoItem.attackerRoleItem.icon;
        m_RecordAttackPlayer.quality = pMsg.videoItem.attackerRoleItem.iconFrame;
        m_RecordAttackPlayer.lvl = pMsg.videoItem.attackerRoleItem.roleLevel;

        m_RecordDefencePlayer.id = pMsg.videoItem.defendRoleItem.roleId;
        m_RecordDefencePlayer.name = pMsg.videoItem.defendRoleItem.roleName;
        m_RecordDefencePlayer.icon = pMsg.videoItem.defendRoleItem.icon;
        m_RecordDefencePlayer.quality = pMsg.videoItem.defendRoleItem.iconFrame;
        m_RecordDefencePlayer.lvl = pMsg.videoItem.defendRoleItem.roleLevel;

        // Defender heroes go to enemy groups 0, 1 and 2 from heroItemList, secondHeroItems and
        // thirdHeroItems, each at its own lineupPos.
        for (int i = 0; i < pMsg.videoItem.defendRoleItem.heroItemList.Count; ++i)
        {
            common.HeroInfoItem pItem = pMsg.videoItem.defendRoleItem.heroItemList[i];
            int pPos = pItem.lineupPos;
            LevelSelectData item = new LevelSelectData();
            LineUpUIData.SetLevelSelectDataByHeroInfo(item, pItem);
            BattleRecordManager.Instance().SetEnemyData(0, item, pPos);
        }
        for (int i = 0; i < pMsg.videoItem.defendRoleItem.secondHeroItems.Count; ++i)
        {
            common.HeroInfoItem pItem = pMsg.videoItem.defendRoleItem.secondHeroItems[i];
            int pPos = pItem.lineupPos;
            LevelSelectData item = new LevelSelectData();
            LineUpUIData.SetLevelSelectDataByHeroInfo(item, pItem);
            BattleRecordManager.Instance().SetEnemyData(1, item, pPos);
        }
        for (int i = 0; i < pMsg.videoItem.defendRoleItem.thirdHeroItems.Count; ++i)
        {
            common.HeroInfoItem pItem = pMsg.videoItem.defendRoleItem.thirdHeroItems[i];
            int pPos = pItem.lineupPos;
            LevelSelectData item = new LevelSelectData();
            LineUpUIData.SetLevelSelectDataByHeroInfo(item, pItem);
            BattleRecordManager.Instance().SetEnemyData(2, item, pPos);
        }
        MainUIData.Instance().SetFlag((uint)MainUIData.MainUIFlag.MainUIFlag_BattleAccorint);
    }

    /// <summary>
    /// Clears all six LineUpEnemyData slots, then fills the slot at each hero's LineUpPos. A
    /// position outside 0 to 5 throws, and when two heroes share a position the later one stays.
    /// The Equips, Skills and Glyphs arrays are shared with the lineup entry, not copied.
    /// </summary>
    public void RefreshPlayerLineUp(List<ArenaPlayerLineUp> lineUp)
    {
        for (int i = 0; i < LineUpEnemyData.Length; ++i)
        {
            LineUpEnemyData[i] = null;
        }
        for (int i = 0; i < lineUp.Count; ++i)
        {
            ArenaPlayerLineUp pItem = lineUp[i];
            int pos = pItem.LineUpPos;
            LineUpEnemyData[pos] = new LevelSelectData();
            LineUpEnemyData[pos].m_ID = pItem.Id;
            LineUpEnemyData[pos].m_CaseID = pItem.InstanceId;
            LineUpEnemyData[pos].SetLevel(pItem.Level);
            LineUpEnemyData[pos].SetStar(pItem.Star);
            LineUpEnemyData[pos].SetQulity(pItem.Quality);
            LineUpEnemyData[pos].m_Equip = pItem.Equips;
            LineUpEnemyData[pos].m_HeroSkillItem = pItem.Skills;
            LineUpEnemyData[pos].m_HeroGlyphItem = pItem.Glyphs;
            LineUpEnemyData[pos].m_AttBookList = pItem.Books;
            LineUpEnemyData[pos].m_AttBuildingList = pItem.Buildings;
            LineUpEnemyData[pos].m_LoyaltyExp = pItem.LoyaltyExp;
            LineUpEnemyData[pos].m_LoyaltyLevel = pItem.LoyaltyLevel;
            LineUpEnemyData[pos].m_LoyaltyQuality = pItem.LoyaltyQuality;
			LineUpEnemyData[pos].m_ShenQiList = pItem.m_ShenQiList;
        }
    }

    /// <summary>
    /// Takes one cell of the basic arena config. m_Index is the column and only m_Init is used, so
    /// columns 0 to 5 set the level limit, free count, CD, reset cost, fight limit and reset VIP
    /// level, and any other column is ignored. s_CD and s_FightTimeLimit receive the integer as a
    /// float.
    /// </summary>
    public void WriteDataToArenaBasic(int mLineIndex, int m_Index, char m_Type, string m_String, int m_Init, float m_Float)
    {
        switch (m_Index)
        {
            case 0:
                {
                    s_LevelLimit = m_Init;
                }
                break;
            case 1:
                {
                    s_FreeTime = m_Init;
                }
                break;
            case 2:
                {
                    s_CD = m_Init;
                }
                break;
            case 3:
                {
                    s_ResetTimeCost = m_Init;
                }
                break;
            case 4:
                {
                    s_FightTimeLimit = m_Init;
                }
                break;
            case 5:
                {
                    s_ResetTimeVipLevel = m_Init;
                }
                break;
        }
    }

    /// <summary>
    /// Writes one cell of the reset table into the row picked by
    /// DataManager.m_arena_config_reset_offset, creating that row on its first cell. s_ResetInfo
    /// must already have room for the offset, and columns other than 0 to 2 are ignored.
    /// </summary>
    public void WriteDataToArenaReset(int mLineIndex, int m_Index, char m_Type, string m_String, int m_Init, float m_Float)
    {
        if (s_ResetInfo[DataManager.m_arena_config_reset_offset] == null)
        {
            s_ResetInfo[DataManager.m_arena_config_reset_offset] = new ArenaResetInfo();
        }
        switch (m_Index)
        {
            case 0:
                {
                    s_ResetInfo[DataManager.m_arena_config_reset_offset].Times = m_Init;
                }
                break;
            case 1:
                {
                    s_ResetInfo[DataManager.m_arena_config_reset_offset].Vip = m_Init;
                }
                break;
            case 2:
                {
                    s_ResetInfo[DataManager.m_arena_config_reset_offset].Cost = m_Init;
                }
                break;
        }
    }

    /// <summary>
    /// Appends one cell to s_TmpRankRewardInfo, which must be non-null. Columns 1/2 and 3/4 add
    /// attribute type and value pairs, and 5/6 and 7/8 add goods id and count pairs, so column 3
    /// lands at AttriType[1]. Nothing resets the lists, so each row needs a fresh instance.
    /// </summary>
    public void WriteDataToArenaRankReward(int mLineIndex, int m_Index, char m_Type, string m_String, int m_Init, float m_Float)
    {
        switch (m_Index)
        {
            case 0:
                {
                    s_TmpRankRewardInfo.Rank = m_Init;
                }
                break;
            case 1:
            case 3:
                {
                    s_TmpRankRewardInfo.AttriType.Add(m_Init);
                }
                break;
            case 2:
            case 4:
                {
                    s_TmpRankRewardInfo.AttriNum.Add(m_Init);
                }
                break;
            case 5:
            case 7:
                {
                    s_TmpRankRewardInfo.GoodsID.Add(m_Init);
                }
                break;
            case 6:
            case 8:
                {
                    s_TmpRankRewardInfo.GoodsNum.Add(m_Init);
                }
                break;
        }
    }

    /// <summary>
    /// 时间到有免费挑战机会 添加提示
    /// </summary>
    /// <returns></returns>
    public bool OnCDTimeOut()
    {
        // Adds the arena hint point back; the method always returns true.
        HintManager.Instance().RefreshHintPoint(HintManager.Hint_WanFa_Arena_ID);
        return true;
    }
}
