/*
 * Holds the guild raid screen's state in static fields and turns server response messages into
 * that state. Each Refresh method copies one message into the boss list, the detail record or a
 * rank list. It then raises a UnionRaidUIFlag on the shared instance, so UI code watching the
 * flags redraws later instead of being called directly. The Notify methods are load callbacks that
 * parent a freshly loaded prefab and attach its behaviour script. The boss, player and item
 * callbacks parent under panels of s_UnionRaidUI, so that panel must already exist. WriteData
 * fills the current reward row field by field, keyed by column index.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using common;
using guildcopy;

/// <summary>
/// Detail of one boss. RefreshUnionRaidDetail overwrites every field of the single shared instance,
/// and the lists are the message's own list references.
/// </summary>
public class UnionRaidDetailInfo
{
    public int BattleID;

    public List<GuildCopyProgressItem> GuildProgress;

    public List<GuildCopyHurtBoxItem> GuildBoxItem;

    public int AwardType;

    public List<GoodsItem> GoodsItems;

    public List<AttriTypeValueItem> AttrItems;

    /// <summary>
    /// CurTime and MaxTime are filled from the message's curDareNum and dareNumMax counts, not from
    /// a clock.
    /// </summary>
    public int CurTime;

    public int MaxTime;
}

public class UnionRankItemInfo
{
    public int Rank;

    public int Icon;

    public string Name;

    /// <summary>
    /// Holds the guild's clearDate. RefreshUnionItemRank also compares this value with the player's
    /// guild kill time to find s_UnionRankMine.
    /// </summary>
    public long Time;
}
public class UnionRankPlayerInfo
{
    public int ID;

    public int Icon;

    public string Name;

    public int Level;

    /// <summary>
    /// Holds the iconFrame number converted to text.
    /// </summary>
    public string Quality;

    /// <summary>
    /// Holds the player's hurt value from the rank response.
    /// </summary>
    public int Score;
}
public class UnionRaidUIData : Flagable
{
    /// <summary>
    /// Created lazily by Instance(). The instance is only used for its flags; all the data lives in
    /// static fields.
    /// </summary>
    private static UnionRaidUIData _instance;

    /// <summary>
    /// Set by NotifyUnionRaidLoad. RefreshUnionRaidPanel treats null as "panel not loaded yet".
    /// </summary>
    public static UnionRaidUI s_UnionRaidUI = null;

    public static List<UnionRaidBossInfo> s_UnionRaidBossInfos = new List<UnionRaidBossInfo>();

    public static List<UnionRankItemInfo> s_UnionRankInfos = new List<UnionRankItemInfo>();

    public static List<UnionRankPlayerInfo> s_UnionRankPlayerInfos = new List<UnionRankPlayerInfo>();

    /// <summary>
    /// Cleared on every panel refresh. RefreshUnionRaidReward dereferences it, so a boss must be
    /// selected before a clear-award response is handled.
    /// </summary>
    public static UnionRaidBossInfo s_SelectBossInfo = null;

    public static UnionRaidDetailInfo s_RaidDetailInfo = new UnionRaidDetailInfo();

    /// <summary>
    /// -1 means no box is selected.
    /// </summary>
    public static int s_SelectBoxIndex = -1;

    public static int s_UnionRankPlayerMine;

    /// <summary>
    /// Rank of the player's own guild, or 0 when no row in the clear rank list matched.
    /// </summary>
    public static long s_UnionRankMine;

    public static ActorInfo s_Boss;

    public static int s_BossMaxHp;

    /// <summary>
    /// Set from the boss's hurt total when a fight starts.
    /// </summary>
    public static int s_BossHurtPre;

    public static int s_BossHurtNext;

    /// <summary>
    /// Row currently being filled by WriteData. It must be assigned, with its four lists created,
    /// before WriteData runs.
    /// </summary>
    public static UnionRaidHurtRankeRewardsInfo s_UnionRaidHurtRankRewardsInfo;

    /// <summary>
    /// All loaded reward rows; GetRewardsInfo searches this list.
    /// </summary>
    public static List<UnionRaidHurtRankeRewardsInfo> s_UnionRaidHurtRankRewardsInfos = new List<UnionRaidHurtRankeRewardsInfo>();

    public static UnionRaidUIData Instance()
    {
        if (_instance == null)
        {
            _instance = new UnionRaidUIData();
            if (_instance == null)
            {
                Debug.LogError("Failed to create the instance of " + typeof(UnionRaidUIData) + " as singleton!");
            }
        }
        return _instance;
    }

    /// <summary>
    /// The prefab is parented under the sociaty UI object before UnionRaidUI is attached. Storing
    /// that component lets the later item callbacks find their parent panels.
    /// </summary>
    public static void NotifyUnionRaidLoad(GameObject pObj)
    {
        GameObject objUI = UIManager.Instance().GetUIObject(GAMEUI.UI_SOCIATY, false);
        pObj.transform.parent = objUI.transform;
        UtilTools.InitGameObject(pObj);

        s_UnionRaidUI = pObj.AddComponent<UnionRaidUI>();
    }

    /// <summary>
    /// Boss entries go under m_BossPanelGrid, which needs s_UnionRaidUI to be set already.
    /// </summary>
    public static void NotifyUnionRaidBossLoad(GameObject pObj)
    {
        pObj.transform.parent = UnionRaidUIData.s_UnionRaidUI.m_BossPanelGrid;
        UtilTools.InitGameObject(pObj);

        pObj.AddComponent<UnionRaidBossUI>();
    }
    public static void NotifyUnionRaidPlayerItemLoad(GameObject pObj)
    {
        pObj.transform.parent = UnionRaidUIData.s_UnionRaidUI.m_PlayerRankPanel.transform;
        UtilTools.InitGameObject(pObj);

        pObj.AddComponent<UnionRaidPlayerItemUI>();
    }

    public static void NotifyUnionRaidItemLoad(GameObject pObj)
    {
        pObj.transform.parent = UnionRaidUIData.s_UnionRaidUI.m_UnionRankPanel.transform;
        UtilTools.InitGameObject(pObj);

        pObj.AddComponent<UnionRaidItemUI>();
    }

    /// <summary>
    /// Rebuilds the boss list in message order. A missing roleAddAttrItem gives type and value 0.
    /// Rewarded is true only when hasAward equals 1, so 0 or 2 both count as not rewarded.
    /// </summary>
    public static void RefreshUnionRaidPanel(C2000_GuildCopyPanelRespMessage pMsg)
    {
        s_UnionRaidBossInfos.Clear();

        foreach (GuildCopyInfoItem it in pMsg.copyInfoItems)
        {
            UnionRaidBossInfo raidbossInfo = new UnionRaidBossInfo();

            raidbossInfo.BattleID = it.battleId;
            if (it.roleAddAttrItem != null)
            {
                raidbossInfo.AddAttrType = it.roleAddAttrItem.attriType;
                raidbossInfo.AddAttrValue = it.roleAddAttrItem.attriValue;
            }
            else
            {
                raidbossInfo.AddAttrType = 0;
                raidbossInfo.AddAttrValue = 0;
            }
            raidbossInfo.LifePercent = it.hurtTotal;
            raidbossInfo.Rewarded = it.hasAward == 1;
            raidbossInfo.State = it.battleState;
            s_UnionRaidBossInfos.Add(raidbossInfo);
        }

        // The selection is dropped because the previously selected object is no longer in the
        // rebuilt list.
        s_SelectBossInfo = null;
        // On the first response the panel prefab is loaded; after that the existing panel is only
        // reactivated.
        if (s_UnionRaidUI == null)
        {
            ResManager.Instance().LoadUnionRaidUI(TextManager.GetUIDataPath("UI/UIData/UI_UionRaidUI"));
        }
        else
        {

            s_UnionRaidUI.gameObject.SetActive(true);
        }
        // The flag is raised after the list is filled, so readers see the new data.
        Instance().SetFlag(UnionRaidUIFlag.RefreshPanel);

    }

    public static void RefreshUnionRaidDetail(C2001_GuildCopyDetailRespMessage pMsg)
    {
        s_RaidDetailInfo.BattleID = pMsg.battleId;
        s_RaidDetailInfo.GuildProgress = pMsg.copyProgressItems;
        s_RaidDetailInfo.GuildBoxItem = pMsg.copyHurtBoxItem;
        s_RaidDetailInfo.AwardType = pMsg.awardType;
        s_RaidDetailInfo.GoodsItems = pMsg.goodsItems;
        s_RaidDetailInfo.AttrItems = pMsg.attrItems;
        s_RaidDetailInfo.CurTime = pMsg.curDareNum;
        s_RaidDetailInfo.MaxTime = pMsg.dareNumMax;

        Instance().SetFlag(UnionRaidUIFlag.RefreshDetail);
    }

    /// <summary>
    /// Marks the selected boss as rewarded and shows rewards taken from the last detail response,
    /// not from this message. It then raises both flags so the panel and the detail view redraw.
    /// </summary>
    public static void RefreshUnionRaidReward(C2002_GuildCopyClearAwardRespMessage pMsg)
    {
        s_SelectBossInfo.Rewarded = true;

        GainRewardsUI.sConfirmationUI.RefreshGoodsRewards(s_RaidDetailInfo.GoodsItems, s_RaidDetailInfo.AttrItems, null, true);
        s_SelectBossInfo.Rewarded = true;

        Instance().SetFlag(UnionRaidUIFlag.RefreshPanel);
        Instance().SetFlag(UnionRaidUIFlag.RefreshDetail);
    }

    /// <summary>
    /// Rebuilds the player damage list, sorts it with UnionRankPlayerComparer once every row is in,
    /// and stores the player's own damage separately.
    /// </summary>
    public static void RefreshUnionPlayerRank(C2004_GuildCopyHurtRanksRespMessage pMsg)
    {
        s_UnionRankPlayerInfos.Clear();
        foreach (GuildCopyHurtRankItem it in pMsg.hurtRankItems)
        {
            UnionRankPlayerInfo unionRankPlayerInfo = new UnionRankPlayerInfo();
            unionRankPlayerInfo.Icon = it.icon;
            unionRankPlayerInfo.Level = it.level;
            unionRankPlayerInfo.Name = it.roleName;
            unionRankPlayerInfo.Quality = it.iconFrame.ToString();
            unionRankPlayerInfo.ID = it.roleId;
            unionRankPlayerInfo.Score = it.hurt;
            s_UnionRankPlayerInfos.Add(unionRankPlayerInfo);
        }
        s_UnionRankPlayerMine = pMsg.selfHurt;

        s_UnionRankPlayerInfos.Sort(new UnionRankPlayerComparer());
        Instance().SetFlag(UnionRaidUIFlag.RefreshPlayerRank);
    }

    /// <summary>
    /// The guild's own rank is found by matching clear times. For example, if selfGuildKillTime is
    /// 500 and the row with clearDate 500 has rank 3, s_UnionRankMine becomes 3. With no match it
    /// stays 0, and if several rows share the time the last one wins.
    /// </summary>
    public static void RefreshUnionItemRank(C2005_GuildCopyClearRanksRespMessage pMsg)
    {
        s_UnionRankInfos.Clear();
        s_UnionRankMine = 0;
        foreach (GuildCopyClearRankItem it in pMsg.clearRankItems)
        {
            UnionRankItemInfo unionRankItemInfo = new UnionRankItemInfo();
            unionRankItemInfo.Icon = it.icon;
            unionRankItemInfo.Name = it.guildName;
            unionRankItemInfo.Rank = it.rank;
            unionRankItemInfo.Time = it.clearDate;
            if (it.clearDate == pMsg.selfGuildKillTime)
            {
                s_UnionRankMine = it.rank;
            }
            s_UnionRankInfos.Add(unionRankItemInfo);
        }
        Instance().SetFlag(UnionRaidUIFlag.RefreshUnionRank);
    }

    /// <summary>
    /// Stores the battle sign and the boss's damage total before the fight, leaves the level scene
    /// and closes the level and main UIs. It then switches to LOADING with the union raid init
    /// type; s_Boss is cleared before loading.
    /// </summary>
    public static void EnterFight(C2006_GuildCopyBattleStartRespMessage obj)
    {
        Battle.s_BattleKey = obj.sign;
        s_BossHurtPre = obj.hurtTotal;
        LevelUIData.Instance().s_LevelUI.ExitLevelScence();
        s_Boss = null;
        UIManager.Instance().CloseUI(GAMEUI.UI_LEVEL, false, false);
        UIManager.Instance().CloseUI(GAMEUI.UI_MAIN, false, false);
        GameStateManager.Instance().SetState(GAMESTATE.LOADING, (int)GameStateInitType.GAME_STATE_INIT_UNION_RAID_BATTLE);

        LevelUIData.Instance().SetFlag(LevelUIFlag.ResIdChanged);
    }

    /// <summary>
    /// Linear search for the first row whose battle ID and rank both match. It returns null for a
    /// null boss or when nothing matches.
    /// </summary>
    public static UnionRaidHurtRankeRewardsInfo GetRewardsInfo(UnionRaidBossInfo pCurBossInfo, int rank)
    {
        if (pCurBossInfo != null)
        {
            foreach (UnionRaidHurtRankeRewardsInfo rewards in s_UnionRaidHurtRankRewardsInfos)
            {
                if (rewards.battleID == pCurBossInfo.BattleID && rewards.rank == rank)
                {
                    return rewards;
                }
            }
        }
        return null;
    }

    /// <summary>
    /// Only m_Init is used. Columns 0–2 set battleID, type and rank; 3/5/7 add goods IDs and 4/6/8
    /// add counts; 9/11/13 add attribute types and 10/12/14 add values. goodIds[k] pairs with
    /// goodNums[k] only if the columns arrive in order. Other indices are ignored.
    /// </summary>
    public static void WriteData(int mLineIndex, int m_Index, char m_Type, string m_String, int m_Init, float m_Float)
    {
        switch (m_Index)
        {
            case 0:
                s_UnionRaidHurtRankRewardsInfo.battleID = m_Init;
                break;
            case 1:
                s_UnionRaidHurtRankRewardsInfo.type = m_Init;
                break;
            case 2:
                s_UnionRaidHurtRankRewardsInfo.rank = m_Init;
                break;
            case 3:
            case 5:
            case 7:
                s_UnionRaidHurtRankRewardsInfo.goodIds.Add(m_Init);
                break;
            case 4:
            case 6:
            case 8:
                s_UnionRaidHurtRankRewardsInfo.goodNums.Add(m_Init);
                break;
            case 9:
            case 11:
            case 13:
                s_UnionRaidHurtRankRewardsInfo.attrTypes.Add(m_Init);
                break;
            case 10:
            case 12:
            case 14:
                s_UnionRaidHurtRankRewardsInfo.attrValues.Add(m_Init);
                break;
        }
    }

}
