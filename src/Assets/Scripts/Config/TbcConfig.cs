/*
 * Keeps the client state for the Tbc panel: own lineup and hired-hero HP, current level, reset
 * count, finished state, enemy lineup and the last opened box, plus static tables filled from
 * config rows. The Refresh methods take server responses, overwrite this shared singleton state,
 * and then raise TbcUIFlag bits on it. The battle-end method instead reads HP back from the live
 * battle actors. HP is kept on the scale that battle end writes, a fraction times 10000, and 10000
 * is returned for heroes that are not tracked. The WriteData methods are fed one config column at
 * a time, and GetTbcRewards later reads the tables they fill.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using common;
using nether;
using arena;
using hero;

/// <summary>
/// Each constant is a distinct single bit, so several can be combined in one int without overlap.
/// </summary>
public class TbcUIFlag
{
    public const int ShowPanel = 2;
    public const int EnterFight = 1 << 2;
    public const int EnableCover = 1 << 3;
    public const int DisableCover = 1 << 4;
    public const int ClosePanel = 1 << 5;
    public const int RefreshPlayerInfo = 1 << 6;
    public const int ShowRewards = 1 << 7;
    public const int RefreshTime = 1 << 8;
    public const int RefreshMoney = 1 << 9;
    public const int ShowFinish = 1 << 10;
    public const int RefreshRewards = 1 << 11;
}

public class TbcDefaultReward
{
    public int levelID;
    public int roleLvl;
    public int awardID;
}

public class TbcReward
{
    public int awardID;
    public List<int> attriType = new List<int>();
    public List<int> attriValue = new List<int>();
}



public partial class TbcUIData : Flagable
{
    /// <summary>
    /// Creates the one shared TbcUIData on the first call; the Refresh methods raise their flags on
    /// this shared object.
    /// </summary>
    public static TbcUIData Instance()
    {
        if (_instance == null)
        {
            _instance = new TbcUIData();
            if (_instance == null)
            {
                Debug.LogError("Failed to create the instance of " + typeof(TbcUIData) + " as singleton!");
            }
        }
        return _instance;
    }

    /// <summary>
    /// NotifyTbcUILoad assigns this; while it is null, LoadTbc requests a load instead of
    /// reactivating.
    /// </summary>
    public static GameObject s_TbcRoot = null;
    public static Transform m_EarthSphere;
    public static CameraData m_CameraData = new CameraData();
    public static float m_MaxAngle = 0;
    public static float m_MinAngle = -60;

    private static TbcUIData _instance = null;

    public bool m_bFinish;
    /// <summary>
    /// Set from the panel response, then incremented locally by each reset response.
    /// </summary>
    public int m_CurResetTime;
    /// <summary>
    /// Stays -1 until the first response supplies a level.
    /// </summary>
    public int m_CurLevel = -1;
    public static Vector3 s_ActorRoatation = Vector3.zero;
    /// <summary>
    /// HP per own heroId; GetHeroHp reads a hero missing here as 10000, and a reset clears the map.
    /// </summary>
    public Dictionary<int, int> m_TbcLineUpHps = new Dictionary<int, int>();
    /// <summary>
    /// heroId -1 marks an empty hired slot.
    /// </summary>
    public HiredHeroInfo m_TbcHireHeroInfo = new HiredHeroInfo();
    /// <summary>
    /// Null until a panel, box or reset response arrives, so the enemy HP methods need one of those
    /// first.
    /// </summary>
    public ArenaPlayer m_TbcEnemyInfo;
    public List<AttriTypeValueItem> m_TbcBoxAttr = new List<AttriTypeValueItem>();
    public List<GoodsItem> m_TbcBoxGoods = new List<GoodsItem>();

    /// <summary>
    /// Each config row appends its columns 2 to 16 here, in order.
    /// </summary>
    public static List<int> s_LevelBossID = new List<int>();
    public static List<TbcDefaultReward> s_TbcDefaultRewards = new List<TbcDefaultReward>();
    public static Hashtable s_TbcRewards = new Hashtable();

    /// <summary>
    /// A matching hired hero gets its curHp updated, and the id is still stored in the lineup map.
    /// </summary>
    public void SetHeroHp(int heroId, int hp)
    {
        if (heroId == m_TbcHireHeroInfo.heroId)
        {
            m_TbcHireHeroInfo.curHp = hp;
        }

        m_TbcLineUpHps[heroId] = hp;
    }

    public int GetHeroHp(int heroId)
    {
        // This is checked first because a cleared hired slot also has heroId -1; without it, the
        // call would return the old hired hero's curHp.
        if (heroId == -1)
        {
            return 0;
        }

        if (heroId == m_TbcHireHeroInfo.heroId)
        {
            return m_TbcHireHeroInfo.curHp;
        }

        // An untracked hero counts as full HP on the 10000 scale, for example after a reset has
        // cleared the map.
        if (!m_TbcLineUpHps.ContainsKey(heroId))
        {
            return 10000;
        }

        return m_TbcLineUpHps[heroId];
    }

    public void SetEnemyHp(int heroId, int hp)
    {
        // This is a linear search: only the first matching InstanceId changes, and an unknown id
        // changes nothing.
        foreach (ArenaPlayerLineUp player in m_TbcEnemyInfo.LineUp)
        {
            if (player.InstanceId == heroId)
            {
                player.CurHp = hp;
                break;
            }
        }
    }

    public int GetEnemyHp(int heroId)
    {
        foreach (ArenaPlayerLineUp player in m_TbcEnemyInfo.LineUp)
        {
            if (player.InstanceId == heroId)
            {
                return player.CurHp;
            }
        }

        return 10000;
    }

    public void RefreshTbcPanel(C1200_NetherPanelRespMessage pMsg)
    {
        // These HP values are matched against the hired id from before this message; the hired
        // fields are overwritten just after.
        foreach (HeroHpItem hp in pMsg.heroHpItems)
        {
            SetHeroHp(hp.heroId, hp.curHP);
        }

        if (pMsg.mercenaryItem != null)
        {
            m_TbcHireHeroInfo.heroId = pMsg.mercenaryItem.heroId;
            m_TbcHireHeroInfo.roleId = pMsg.mercenaryItem.roleId;
            m_TbcHireHeroInfo.curHp = pMsg.mercenaryItem.curHP;
            m_TbcHireHeroInfo.lineupPos = pMsg.mercenaryItem.lineupPos;
        }
        else
        {
            // Only the ids are cleared; GetHeroHp returns 0 for id -1 before it reaches the stale
            // curHp.
            m_TbcHireHeroInfo.heroId = -1;
            m_TbcHireHeroInfo.roleId = -1;
        }

        m_CurLevel = pMsg.curLevelId;
        m_CurResetTime = pMsg.curResetNum;
        m_bFinish = pMsg.levelState != 0;
        // The enemy is replaced and its lineup is passed to ArenaUIData before any flag is raised.
        m_TbcEnemyInfo = ArenaUIData.SetArenaPlayerFromArenaRoleItem(pMsg.rivalItem);

        ArenaUIData.Instance().RefreshPlayerLineUp(m_TbcEnemyInfo.LineUp);

        Instance().SetFlag(TbcUIFlag.RefreshPlayerInfo, 0);
        Instance().SetFlag(TbcUIFlag.RefreshTime, 0);
        Instance().SetFlag(TbcUIFlag.RefreshMoney, 0);
    }

    public void RefreshTbcBox(C1203_NetherOpenBoxRespMessage pMsg)
    {
        // The lists are cleared first, so they hold only the latest box; the items are copied into
        // new objects.
        m_TbcBoxAttr.Clear();
        m_TbcBoxGoods.Clear();

        foreach (AttriTypeValueItem attr in pMsg.attriItems)
        {
            AttriTypeValueItem newAttri = new AttriTypeValueItem();
            newAttri.attriType = attr.attriType;
            newAttri.attriValue = attr.attriValue;
            m_TbcBoxAttr.Add(newAttri);
        }

        foreach (GoodsItem good in pMsg.goodsItems)
        {
            GoodsItem newGood = new GoodsItem();
            newGood.goodsId = good.goodsId;
            newGood.num = good.num;
            m_TbcBoxGoods.Add(newGood);
        }

        // Unlike the panel response, this one leaves the reset count and own HP untouched.
        m_CurLevel = pMsg.levelId;
        m_bFinish = pMsg.levelState != 0;
        m_TbcEnemyInfo = ArenaUIData.SetArenaPlayerFromArenaRoleItem(pMsg.rivalItem);

        ArenaUIData.Instance().RefreshPlayerLineUp(m_TbcEnemyInfo.LineUp);

        Instance().SetFlag(TbcUIFlag.RefreshPlayerInfo, 0);
        Instance().SetFlag(TbcUIFlag.ShowRewards, 0);
        Instance().SetFlag(TbcUIFlag.RefreshRewards, 0);
    }

    public void RefreshTbcReset(C1204_NetherResetRespMessage pMsg)
    {
        // The count is advanced locally; the message only supplies the level and the rival.
        m_CurResetTime++;
        m_CurLevel = pMsg.curLevelId;

        m_TbcHireHeroInfo.heroId = -1;
        m_TbcHireHeroInfo.roleId = -1;

        m_bFinish = false;

        // After this clear, every own hero reads 10000 through GetHeroHp.
        m_TbcLineUpHps.Clear();


        m_TbcEnemyInfo = ArenaUIData.SetArenaPlayerFromArenaRoleItem(pMsg.rivalItem);

        ArenaUIData.Instance().RefreshPlayerLineUp(m_TbcEnemyInfo.LineUp);

        Instance().SetFlag(TbcUIFlag.RefreshPlayerInfo, 0);
        Instance().SetFlag(TbcUIFlag.RefreshTime, 0);
        Instance().SetFlag(TbcUIFlag.RefreshRewards, 0);
    }

    public void RefreshTbcBattleEndInfo(C1202_NetherBattleEndRespMessage pMsg)
    {
        // There are six slots per side, and m_CaseID > 0 skips the empty ones. HP becomes
        // GetHpPre() times 10000, truncated, so 0.25 gives 2500.
        for (int i = 0; i < 6; ++i)
        {
            if (Battle.s_ActorControlers[i].GetRealInfo().m_CaseID > 0)
            {
                SetHeroHp(Battle.s_ActorControlers[i].GetRealInfo().m_CaseID,
                             (int)(Battle.s_ActorControlers[i].GetRealInfo().GetHpPre() * 10000.0f));
            }
        }

        // Enemy HP is written into m_TbcEnemyInfo, which an earlier response must have set.
        for (int i = 0; i < 6; ++i)
        {
            if (BattleManager.Instance().GetCurBattle().m_OtherActorControlers[i].GetRealInfo().m_CaseID > 0)
            {
                SetEnemyHp(BattleManager.Instance().GetCurBattle().m_OtherActorControlers[i].GetRealInfo().m_CaseID,
                    (int)(BattleManager.Instance().GetCurBattle().m_OtherActorControlers[i].GetRealInfo().GetHpPre() * 10000.0f));
            }
        }

        // Only levelId is read from the message; the HP values come from the live battle.
        m_CurLevel = pMsg.levelId;

        Instance().SetFlag(TbcUIFlag.RefreshPlayerInfo, 0);
    }

    public void LoadTbc()
    {
        // The first call starts the load; once NotifyTbcUILoad has stored the root, later calls
        // only reactivate it.
        if (s_TbcRoot == null)
        {
            ResManager.Instance().LoadTbcUI(TextManager.GetUIDataPath("UI/UIData/UI_TbcUI"));
        }
        else
        {
            s_TbcRoot.SetActive(true);
        }
    }

    public void NotifyTbcUILoad(GameObject pObj)
    {
        // The loaded root is parented under the level UI object and kept in s_TbcRoot. A TbcUI is
        // added with its panel hidden, and then ClosePanel is cleared.
        GameObject tUiObj = UIManager.Instance().GetUIObject(GAMEUI.UI_LEVEL, false);
        pObj.transform.parent = tUiObj.transform;
        UtilTools.InitGameObject(pObj);

        s_TbcRoot = pObj;

        TbcUI tTbcUi = s_TbcRoot.AddComponent<TbcUI>();
        tTbcUi.m_Panel.SetActive(false);

        Instance().ClearFlag(TbcUIFlag.ClosePanel, 0);
    }

    public void NotifyTbcActorLoaded(GameObject _Actor, GameObject _pParent)
    {
        _Actor.transform.parent = _pParent.transform;
        UtilTools.InitGameObject(_Actor);
        // The actor is scaled to 0.3, moved 0.03 forward of the parent, and given the shared
        // s_ActorRoatation.
        _Actor.transform.localScale = Vector3.one * 0.3f;
        _Actor.transform.localPosition = Vector3.forward * 0.03f;
        _Actor.transform.localEulerAngles = s_ActorRoatation;
    }

    /// <summary>
    /// This is called once per column of a config row, with m_Index as the column, and only m_Init
    /// is used. Columns 0 and 1 are skipped and columns 2 to 16 are appended, so each row adds 15
    /// ids.
    /// </summary>
    public void WriteDataToNetherConfig(int mLineIndex, int m_Index, char m_Type, string m_String, int m_Init, float m_Float)
    {
        switch (m_Index)
        {
            case 0:
                break;
            case 1:
                break;
            case 2:
            case 3:
            case 4:
            case 5:
            case 6:
            case 7:
            case 8:
            case 9:
            case 10:
            case 11:
            case 12:
            case 13:
            case 14:
            case 15:
            case 16:
                s_LevelBossID.Add(m_Init);
                break;
        }
    }

    /// <summary>
    /// This is a shared scratch object: each call overwrites one of its fields, so one row's three
    /// columns fill it in turn.
    /// </summary>
    public static TbcDefaultReward s_TmpTbcDefaultReward = new TbcDefaultReward();
    public void WriteDataToDefaultReward(int mLineIndex, int m_Index, char m_Type, string m_String, int m_Init, float m_Float)
    {
        switch (m_Index)
        {
            case 0:
                s_TmpTbcDefaultReward.levelID = m_Init;
                break;
            case 1:
                s_TmpTbcDefaultReward.roleLvl = m_Init;
                break;
            case 2:
                s_TmpTbcDefaultReward.awardID = m_Init;
                break;
        }
    }

    public static TbcReward s_TmpTbcReward = new TbcReward();
    /// <summary>
    /// Its lists are appended to here and are never cleared by this method.
    /// </summary>
    public void WriteDataToReward(int mLineIndex, int m_Index, char m_Type, string m_String, int m_Init, float m_Float)
    {
        // Odd columns 1, 3 and 5 are types, and even columns 2, 4 and 6 are values, so the pairs
        // line up by index. Starting from empty lists, columns 3 and 4 both land at index 1.
        switch (m_Index)
        {
            case 0:
                s_TmpTbcReward.awardID = m_Init;
                break;
            case 1:
            case 3:
            case 5:
                s_TmpTbcReward.attriType.Add(m_Init);
                break;
            case 2:
            case 4:
            case 6:
                s_TmpTbcReward.attriValue.Add(m_Init);
                break;
        }
    }

    public static TbcReward GetTbcRewards(int LevelID)
    {
        TbcDefaultReward rewardConfig = null;
        // The first entry in list order with this level and a roleLvl at or above the hero's level
        // wins, so row order decides the bracket. With rows (level 3, 20) then (3, 40) and hero
        // level 25, the second row's awardID is used.
        for (int i = 0; i < s_TbcDefaultRewards.Count; ++i )
        {
            TbcDefaultReward reward = s_TbcDefaultRewards[i];
            if (reward.levelID == LevelID && reward.roleLvl >= HeroData.s_heroData.m_Level)
            {
                rewardConfig = reward;
                break;
            }
        }

        // With no matching row the result is null; an awardID absent from s_TbcRewards also yields
        // null, since a Hashtable returns null for a missing key.
        if (rewardConfig == null)
        {
            return null;
        }

        // The key is the boxed int awardID, so the entries must have been stored under int keys to
        // be found.
        TbcReward itemReward = (TbcReward)s_TbcRewards[rewardConfig.awardID];
        return itemReward;
    }
}
