/*
 * Holds the static state for world-map resource points that players loot: config tables, timers,
 * enemy lineup arrays and battle records. Config rows arrive column by column through the
 * WriteDataTo* methods, which fill the shared m_TmpResPoint and m_TmpResNpc objects, and lookups
 * read s_ResPoints and s_ResNpcs by config ID. A map event ID leads to its map_world_build of type
 * 3, whose param is the resource point ID, and whose defendNpcId leads to the defending NPC group.
 * Server replies go through SetResPointInfo into each build's Res_Loot_Info, then raise flags on
 * this singleton or on LevelUIData, and ShowResLootUI opens the panel in the chosen mode.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;
using common;
using resloot;
using social;
using fog;
using hero;

/// <summary>
/// Panel mode for ShowResLootUI, which raises a different flag for each value.
/// </summary>
public enum Res_Loot_Type
{
    Mine = 0,//开矿
    Npc,
    Player,
    Res,
    TowerInfo,
    TowerGet
}

/// <summary>
/// One row of the resource point config. The array sizes match the columns WriteDataToResPoint
/// fills: three goods ID/amount slots and two attribute type/value slots.
/// </summary>
public class Res_Point
{
    public int id;
    public string name;
    public int type;
    public int fortId;
    public int[] goodsId = new int[3];
    public int[] goodsNum = new int[3];
    public int[] attriType = new int[2];
    public int[] attriValue = new int[2];
    public int fortSelfResNum;
    public int costPower;
    public int escapeCostPower;
    public string resId;
    public int defendNpcId;
    public int outType;
    public int outValue;
    public int outMax;
    public string Music;
    public int reapCostAttrType;
    public int reapCostAttrValue;
    public int outputReapMin;

    public List<Res_Point> MyRes = new List<Res_Point>();//自己占领的资源采集点
}

/// <summary>
/// Defending NPC group of a resource point, with six npcId slots taken from config columns 2 to 7.
/// </summary>
public class Res_Npc
{
    public int id;
    public int group;
    public int[] npcId = new int[6];
    public int bossGrid;
}

public class ResRoleBaseInfoItem
{
    public int Id;
    public string Name = string.Empty;
    public int Level;
    public int Icon;
    public string IconFrame = string.Empty;
    public string GuildName = string.Empty;
    public int Robot = 0;
}

/// <summary>
/// Live state of a resource point as last reported by the server, kept on its map_world_build by
/// SetResPointInfo.
/// </summary>
public class Res_Loot_Info
{
    public int eventId;
    public int state;
    public ResRoleBaseInfoItem ownerItem = null;
    public int lootCost;
    public List<AttriTypeValueItem> outAttrs = new List<AttriTypeValueItem>();
    public float lootCd = 0;
    public float refreshCd = 0;
    public float outputState = 0;

    public long randomShopCd;
    /// <summary>
    /// Local clock in whole seconds (DateTime ticks divided by 10,000,000) at the last
    /// SetResPointInfo for this point.
    /// </summary>
    public long realTimeSinceStart = 0;
}

public partial class ResLootUIData : Flagable
{
    public static ResLootUIData _instance = null;
    public static LevelUI s_LevelUI = null;
    public static Hashtable s_ResPoints = new Hashtable();//index 是资源点配置表格中的 ID
    public static Hashtable s_ResNpcs = new Hashtable();//同上
    public static GameObject s_ResLootRoot = null;

    #region res前缀 玩家资源抢夺

    public static int s_OutPutCD = 0;
    public static int s_LootCD = 0;
    public static int s_RefreshCD = 0;
    public static int s_RefreshCount = 0;
    public static int s_LootBackDay = 0;
    public static string s_LootHours;

    //create configure
    public static Res_Point m_TmpResPoint;
    /// <summary>
    /// WriteDataToResPoint and WriteDataToResNpc write straight into these, so each must hold a
    /// fresh object before its row's columns arrive.
    /// </summary>
    public static Res_Npc m_TmpResNpc;

    public static int s_EventID;
    /// <summary>
    /// Case IDs of the player's defending lineup, one per lineup slot with 0 for an empty slot, set
    /// by RefrehResLootChange.
    /// </summary>
    public static List<int> s_DefencePlayers = new List<int>();
    /// <summary>
    /// Three six-slot enemy lineups read through GetLineUpEnemyData; RefreshPlayerLineUp fills only
    /// the first two.
    /// </summary>
    public static LevelSelectData[] LineUpEnemyData = new LevelSelectData[6];
    public static LevelSelectData[] LineUpEnemyData1 = new LevelSelectData[6];
    public static LevelSelectData[] LineUpEnemyData2 = new LevelSelectData[6];

    /// <summary>
    /// 1 picks LineUpEnemyData1 and 2 picks LineUpEnemyData2; any other value, such as 0 or 5,
    /// falls back to LineUpEnemyData.
    /// </summary>
    public static LevelSelectData[] GetLineUpEnemyData(int index)
    {
        if (index == 1)
        {
            return LineUpEnemyData1;
        }
        else if (index == 2)
        {
            return LineUpEnemyData2;
        }
        else
            return LineUpEnemyData;
    }

    public static bool s_bRecord = false;
    public static List<ArenaRecord> s_Records = new List<ArenaRecord>();
    public static int s_RevengeCost = 0;
    public static string s_RecordID;
    public static int s_ActorID;
    public static int s_SelectIndex = 0;

    /// <summary>
    /// Lazy singleton: built on the first call and returned unchanged on later calls.
    /// </summary>
    public static ResLootUIData Instance()
    {
        if (_instance == null)
        {
            _instance = (ResLootUIData)Activator.CreateInstance(typeof(ResLootUIData));
            if (_instance == null)
            {
                Debug.LogError("Failed to create the instance of " + typeof(ResLootUIData) + " as singleton!");
            }
        }

        return _instance;
    }

    /// <summary>
    /// Finds the map build that guards a resource point. It takes the point's fortId and returns
    /// the first build in s_pMapBuild whose param equals it, or null when none does.
    /// </summary>
    public static map_world_build GetDefrenceFromRes(int eventId)
    {
        Res_Point res = GetResPointFromeEvent(eventId);
        foreach (map_world_build tmp in DataManager.s_pMapBuild.Values)
        {
            if (tmp.param == res.fortId)
            {
                return tmp;
            }
        }

        return null;
    }

    public static Res_Point GetResPointFromeEvent(int eventId)
    {
        // Hashtable indexing yields null for an unknown event ID, so a missing event returns null
        // below.
        map_world_build build = (map_world_build)DataManager.s_pMapBuild[eventId];

        if (build == null)
            return null;

        // Only builds of type 3 are resource points, and their param is the resource point config
        // ID.
        if (build.type != 3)
        {
            return null;
        }

        return GetResPoint(build.param);
    }

    public static Res_Npc GetResNpcFromeEvent(int eventId)
    {
        // Chains event to resource point to defendNpcId; the result is null if either lookup finds
        // nothing.
        Res_Point pRes = GetResPointFromeEvent(eventId);
        if (pRes == null)
            return null;

        return GetResNpc(pRes.defendNpcId);
    }

    public static Res_Point GetResPoint(int id)
    {
        // The config tables are Hashtables, so an unknown id reads as null here instead of
        // throwing.
        if (s_ResPoints[id] != null)
        {
            return (Res_Point)s_ResPoints[id];
        }

        return null;
    }

    public static Res_Npc GetResNpc(int id)
    {
        if (s_ResNpcs[id] != null)
        {
            return (Res_Npc)s_ResNpcs[id];
        }

        return null;
    }

    public static void WriteDataToBasic(int mLineIndex, int m_Index, char m_Type, string m_String, int m_Init, float m_Float)
    {
        // Columns of the basic settings row: 0 output CD, 1 refresh CD, 2 refresh count, 3 loot
        // hours text. Any other column is ignored, and only m_Init or m_String is read, depending
        // on the column.
        switch (m_Index)
        {
            case 0: s_OutPutCD = m_Init; break;
            case 1: s_RefreshCD = m_Init; break;
            case 2: s_RefreshCount = m_Init; break;
            case 3: s_LootHours = m_String; break;
        }
    }

    public static void WriteDataToResPoint(int mLineIndex, int m_Index, char m_Type, string m_String, int m_Init, float m_Float)
    {
        // Maps one config column of a resource point row onto m_TmpResPoint; columns not listed
        // are ignored.
        switch (m_Index)
        {
            case 0: m_TmpResPoint.id = m_Init; break;
            case 1: m_TmpResPoint.name = m_String; break;
            case 2: m_TmpResPoint.type = m_Init; break;
            case 3: m_TmpResPoint.fortId = m_Init; break;
            case 4: m_TmpResPoint.fortSelfResNum = m_Init; break;
            case 5: m_TmpResPoint.costPower = m_Init; break;
            case 6: m_TmpResPoint.escapeCostPower = m_Init; break;
            case 7: m_TmpResPoint.resId = m_String; break;
            case 8: m_TmpResPoint.defendNpcId = m_Init; break;
            // Goods columns alternate between ID and amount. Integer division turns columns 9, 11
            // and 13 into slots 0, 1 and 2; for example (13 - 8) / 2 = 2.
            case 9:
            case 11:
            case 13: m_TmpResPoint.goodsId[(m_Index - 8) / 2] = m_Init; break;
            // Amount columns 10, 12 and 14 give (m_Index - 9) / 2 = 0, 1 and 2, which pairs each
            // amount with the ID in the column before it.
            case 10:
            case 12:
            case 14: m_TmpResPoint.goodsNum[(m_Index - 9) / 2] = m_Init; break;
            // Attribute pairs: type columns 15 and 17 map to slots 0 and 1, and value columns 16
            // and 18 do the same through (m_Index - 15) / 2.
            case 15:
            case 17: m_TmpResPoint.attriType[(m_Index - 14) / 2] = m_Init; break;
            case 16:
            case 18: m_TmpResPoint.attriValue[(m_Index - 15) / 2] = m_Init; break;
            case 19: m_TmpResPoint.outType = m_Init; break;
            case 20: m_TmpResPoint.outValue = m_Init; break;
            case 21: m_TmpResPoint.outMax = m_Init; break;
            case 22: m_TmpResPoint.Music = m_String; break;
            case 23: m_TmpResPoint.reapCostAttrType = m_Init; break;
            case 24: m_TmpResPoint.reapCostAttrValue = m_Init; break;
            case 25: m_TmpResPoint.outputReapMin = m_Init; break;
            default:
                break;
        }
    }

    public static void WriteDataToResNpc(int mLineIndex, int m_Index, char m_Type, string m_String, int m_Init, float m_Float)
    {
        switch (m_Index)
        {
            case 0: m_TmpResNpc.id = m_Init; break;
            case 1: m_TmpResNpc.group = m_Init; break;
            case 2:
            case 3:
            case 4:
            case 5:
            case 6:
            // Columns 2 to 7 fill npcId[0] to npcId[5] in order.
            case 7: m_TmpResNpc.npcId[m_Index - 2] = m_Init; break;
            case 8: m_TmpResNpc.bossGrid = m_Init; break;
            default:
                break;
        }
    }

    public static void ShowResLootUI(Res_Loot_Type pType, int eventID)
    {
        // The common flags are reset before the new mode flag is raised below.
        Instance().ClearFlag(FlagType.Common);
        LevelUIData.Instance().SetFlag(LevelMSG.REALLY_MSG_DISABLE_GAME_INPUT, true);

        // s_ResLootRoot is set only by NotifyResLootUILoad, so every opening loads the prefab
        // until that has run; after that, openings only reactivate the stored root.
        if (s_ResLootRoot == null)
        {
            ResManager.Instance().LoadResLootUI(TextManager.GetUIDataPath("UI/UIData/UI_ResLootUI"));
        }
        else
        {
            s_ResLootRoot.SetActive(true);
        }

        // Stored before the mode flag is set, so whatever reacts to that flag reads this event.
        s_EventID = eventID;

        switch (pType)
        {
            case Res_Loot_Type.Mine:
                Instance().SetFlag(FlagType.SetMineOutPut, true);
                break;
            case Res_Loot_Type.Npc:
                Instance().SetFlag(FlagType.BeforeDefenceNpc, true);
                break;
            case Res_Loot_Type.Player:
                Instance().SetFlag(FlagType.BeforeEnterLineUp, true);
                break;
            case Res_Loot_Type.Res:
                Instance().SetFlag(FlagType.GetFromResPoint, true);
                break;
            case Res_Loot_Type.TowerInfo:
                Instance().SetFlag(FlagType.ResTowerInfo, true);
                break;
            case Res_Loot_Type.TowerGet:
                Instance().SetFlag(FlagType.ResTowerGetInfo, true);
                break;
            default:
                break;
        }
    }

    public static void NotifyResLootUILoad(GameObject pObj)
    {
        // The loot panel is parented under the level UI object, and LevelUI is taken from that
        // object's first child.
        GameObject LevelUILoader = UIManager.Instance().GetUIObject(GAMEUI.UI_LEVEL);

        s_LevelUI = LevelUILoader.transform.GetChild(0).GetComponent<LevelUI>();

        pObj.transform.parent = LevelUILoader.transform;
        pObj.InitGameObject();
        s_ResLootRoot = pObj;

        // ResLootUI is added last, after the root has been parented, initialized and stored.
        s_ResLootRoot.AddComponent<ResLootUI>();
    }

    #region Msg相关

    public static void SetResPointInfo(MapEventItem resPoint)
    {
        // Events the map does not know are ignored.
        if (DataManager.s_pMapBuild[resPoint.eventId] == null)
            return;

        // Res_Loot_Info is created on the first report and reused afterwards, so later reports
        // overwrite it in place.
        if (((map_world_build)DataManager.s_pMapBuild[resPoint.eventId]).resPoint == null)
		{
			((map_world_build)DataManager.s_pMapBuild[resPoint.eventId]).resPoint = new Res_Loot_Info();
		}
		
        // The state goes both onto the build itself and onto its Res_Loot_Info.
        Res_Loot_Info build = ((map_world_build)DataManager.s_pMapBuild[resPoint.eventId]).resPoint;
        ((map_world_build)DataManager.s_pMapBuild[resPoint.eventId]).state = resPoint.state;

        build.eventId = resPoint.eventId;
        build.state = resPoint.state;
        build.lootCd = resPoint.lootCd;
        build.refreshCd = resPoint.refreshCd;
        build.outputState = resPoint.output;
        build.randomShopCd = resPoint.randShopSurplusTime;
        build.realTimeSinceStart = DateTime.Now.Ticks / 10000000;
        build.ownerItem = MapOtherCityUIData.SetArenaPlayerFromRoleBaseInfoItem(resPoint.ownerItem);
        build.lootCost = resPoint.lootCost;

        // Cleared and refilled with copies, so repeated reports replace the attribute list instead
        // of growing it.
        build.outAttrs.Clear();
        foreach (AttriTypeValueItem addA in resPoint.lootAttrItems)
        {
            AttriTypeValueItem tmp = new AttriTypeValueItem();

            tmp.attriType = addA.attriType;
            tmp.attriValue = addA.attriValue;

            build.outAttrs.Add(tmp);
        }
    }

    #endregion
    #endregion res前缀 玩家资源抢夺

    /// <summary>
    /// Stores the fight reply's point state. On a win it finds the map cell holding the event; if
    /// that cell has a grid object, it saves the cell position for the flower effect and raises the
    /// effect flag.
    /// </summary>
    public static void RefreshResLootFight(resloot.C0680_ResPointLootEndRespMessage pMsg)
    {
        SetResPointInfo(pMsg.resPointItem);

        if (pMsg.lootResult == (int)LootResultState.Win)
        {
            for (int i = 0; i < DataManager.s_pMap.map_world_info.Length; i++)
            {
                for (int j = 0; j < DataManager.s_pMap.map_world_info[i].Length; j++)
                {
                    if (pMsg.resPointItem.eventId == DataManager.s_pMap.map_world_info[i][j])
                    {
                        GameObject event_bar = (GameObject)MapSystem.s_pMapGridObject[i][j];

                        if (event_bar != null)
                        {
                            MapSystem.s_pFlowerPos = (Vector3)MapSystem.s_pMapGridPos[i][j];
                            LevelUIData.Instance().SetFlag(LevelMSG.SHOW_FLOWER_EFFECT_FINISH_ACTION, true);
                        }
                        // break leaves only the inner column loop; the outer loop keeps scanning
                        // the remaining rows.
                        break;
                    }
                }
            }
        }
    }

	public static void RefreshResLootRefresh(resloot.C0676_ResPointRefreshRivalRespMessage pMsg)
	{
        SetResPointInfo(pMsg.resPointItem);
        // Raises the same flag that the Player mode of ShowResLootUI raises.
        Instance().SetFlag(FlagType.BeforeEnterLineUp, true);
	}

	/// <summary>
	/// Handles a reap reply for an event the map knows. It finds the MapBuiding on the event's grid
	/// cell, plays the collection effect when the reaped value is positive, and resets the stored
	/// output to 0.
	/// </summary>
	public static void RefreshResLootGet(C0659_MapResReapRespMessage pMsg)
	{
        if ((map_world_build)DataManager.s_pMapBuild[pMsg.eventId] != null)
        {
            MapBuiding build = null;

            for (int i = 0; i < DataManager.s_pMap.map_world_info.Length; i++)
            {
                for (int j = 0; j < DataManager.s_pMap.map_world_info[i].Length; j++)
                {
                    if (pMsg.eventId == DataManager.s_pMap.map_world_info[i][j])
                    {
                        GameObject event_bar = (GameObject)MapSystem.s_pMapGridObject[i][j];

                        if (event_bar != null)
                            build = event_bar.GetComponent<MapBuiding>();

                        break;
                    }
                }
            }

            if (build != null && pMsg.outputAttrItem.attriValue > 0)
            {
                build.PlayCollectionEffect(pMsg.outputAttrItem.attriType, pMsg.outputAttrItem.attriValue);
                build.m_pBuildInfo.resPoint.outputState = 0;
            }

            // Hidden whenever the event is known, even when no effect played.
            MapSystem.s_pAirShip.SetActive(false);
        }
	}

    public static void RefrehResLootChange(resloot.C0682_ResLootChangeLineupRespMessage pMsg)
    {
        #region 保存防守阵容信息

        // Rebuilt from the lineup panel with one entry per slot: the hero's case ID, or 0 when the
        // slot is empty. List index therefore equals slot index; heroes in slots 0 and 2 of three
        // give [id, 0, id].
        s_DefencePlayers.Clear();

        for (int i = 0; i < LevelSelectDataManager.LineupPanelHeroData.Length; i++)
        {
            if(LevelSelectDataManager.LineupPanelHeroData[i] != null)
            {
                int caseID = LevelSelectDataManager.LineupPanelHeroData[i].m_CaseID;
                s_DefencePlayers.Add(caseID);
            }
            else
                s_DefencePlayers.Add(0);
        }

        #endregion

        LevelUIData.Instance().s_LevelUI.OnClickCloseButton(null, false);
        LevelUIData.Instance().s_LevelUI.m_LevelLineUpCameraMove.enabled = false;
        Instance().SetFlag(FlagType.AfterChangeLineUp, true);
    }

    public static void RefrehResLootInfo(resloot.C0679_ResPointInfoRespMessage pMsg)
    {
        SetResPointInfo(pMsg.resPointItem);
        // Resolved after the info is stored; an event that is not a resource point stops here
        // without opening a panel.
        Res_Point res = GetResPointFromeEvent(pMsg.eventId);

        if (res == null)
            return;

        // A point not yet looted opens Res mode and a dead point opens Player. An occupied point
        // opens by type: Tower opens TowerInfo, Reap opens Res, PvP opens Player, and any other
        // type opens nothing. Any other state opens nothing.
        switch((ResPointState)pMsg.resPointItem.state)
        {
            case ResPointState.DidNotLootYet:
                ShowResLootUI(Res_Loot_Type.Res, pMsg.eventId);
                break;
            case ResPointState.Occupied:
                if(res.type == (int)ResType.Tower)
                    ShowResLootUI(Res_Loot_Type.TowerInfo, pMsg.eventId);
                else if (res.type == (int)ResType.Reap)
                    ShowResLootUI(Res_Loot_Type.Res, pMsg.eventId);
                else if (res.type == (int)ResType.PvP)
                    ShowResLootUI(Res_Loot_Type.Player, pMsg.eventId);
                break;
            case ResPointState.Dead:
                ShowResLootUI(Res_Loot_Type.Player, pMsg.eventId);
                break;
        }
    }

    public static void RefreshAllResPointState(resloot.C0681_ResPointOutputInfoRespMessage pMsg)
    {
        // Only the output value of each listed event that the map knows is updated; the rest of
        // the state is left as is.
        foreach(ResPointOutputItem item in pMsg.outputItemList)
        {
            map_world_build build = (map_world_build)DataManager.s_pMapBuild[item.eventId];

            if (build != null)
            {
                build.resPoint.outputState = item.output;
            }
        }
    }

    /// <summary>
    /// True only when the point for the current s_EventID is not yet looted and is of Tower or Reap
    /// type; a missing build or config gives false.
    /// </summary>
    public static bool IsNpcRes()
    {
        map_world_build build = (map_world_build)DataManager.s_pMapBuild[s_EventID];
        Res_Point pRes = GetResPointFromeEvent(s_EventID);

        if (build != null && pRes != null && build.resPoint.state == (int)ResPointState.DidNotLootYet )
        {
            if (pRes.type == (int)ResType.Tower || pRes.type == (int)ResType.Reap)
            {
                return true;
            }
        }

        return false;
    }

    /// <summary>
    /// Nulls all slots of the three enemy lineup arrays. RefreshPlayerLineUp overwrites only the
    /// positions it receives, so slots from an earlier rival remain unless this runs first.
    /// </summary>
    public static void ClearPlayerLineUp()
    {
        for (int i = 0; i < GetLineUpEnemyData(0).Length; i++)
        {
			GetLineUpEnemyData(0)[i] = null;
        }
		
        for (int i = 0; i < GetLineUpEnemyData(1).Length; i++)
        {
			GetLineUpEnemyData(1)[i] = null;
        }

        for (int i = 0; i < GetLineUpEnemyData(2).Length; i++)
        {
			GetLineUpEnemyData(2)[i] = null;
        }
    }

    /// <summary>
    /// Each hero of the first team goes into array 0 and each hero of the second team into array 1,
    /// at its lineupPos. Positions 6 and above are skipped, and array 2 is untouched.
    /// </summary>
    public static void RefreshPlayerLineUp(ArenaRoleItem lineUp)
    {
        for (int i = 0; i < lineUp.heroItemList.Count; i++)
        {
            HeroInfoItem hero = lineUp.heroItemList[i];

            int pos = hero.lineupPos;

            if (pos >= GetLineUpEnemyData(0).Length)
                continue;

            GetLineUpEnemyData(0)[pos] = new LevelSelectData();

            LineUpUIData.SetLevelSelectDataByHeroInfo(GetLineUpEnemyData(0)[pos], hero);
        }

        for (int i = 0; i < lineUp.secondHeroItems.Count; i++)
        {
            HeroInfoItem hero = lineUp.secondHeroItems[i];

            int pos = hero.lineupPos;

            if (pos >= GetLineUpEnemyData(1).Length)
                continue;

            GetLineUpEnemyData(1)[pos] = new LevelSelectData();

            LineUpUIData.SetLevelSelectDataByHeroInfo(GetLineUpEnemyData(1)[pos], hero);
        }
    }

    public static void RefreshResLootPlayerWin()
    {
    }

	public static void RefreshResLootPlayerWin(resloot.C0685_ResPointEnterRespMessage pMsg)
	{
        // Copies each building's template ID, position and level into the list handed to
        // OtherCityManager.
        List<OtherBuild> build = new List<OtherBuild>();

		foreach (BuildInfoItem item in pMsg.buildInfoList)
        {
			OtherBuild pBuild = new OtherBuild();

			pBuild.ID = item.buildTId;
			pBuild.posX = item.posX;
			pBuild.posZ = item.posZ;
			pBuild.level = item.buildLevel;
			build.Add(pBuild);
        }

		OtherCityManager.sOtherCityManager.GoToOtherCity(build);
	}

	/// <summary>
	/// Replaces s_Records with the reply's battle records and stores the revenge cost, then raises
	/// the flag that shows the record list.
	/// </summary>
	public static void RefreshEventRecord(resloot.C0686_ResLootBattleRecordRespMessage pMsg)
	{
        s_Records.Clear();

        s_RevengeCost = pMsg.revengeCost;

        for (int i = 0; i < pMsg.recordItems.Count; i++)
        {
            ArenaRecord data = new ArenaRecord();

            data.Id = pMsg.recordItems[i].rivalId;
            data.recordID = pMsg.recordItems[i].id;
            data.Rank = pMsg.recordItems[i].rank;
            data.Icon = pMsg.recordItems[i].rivalIcon;
            data.Level = pMsg.recordItems[i].rivalLevel;
            data.Name = pMsg.recordItems[i].rivalName;
            // The record's state field is kept in RandDif.
            data.RandDif = pMsg.recordItems[i].state;
            data.Time = pMsg.recordItems[i].battleTime;
            data.videoId = pMsg.recordItems[i].videoId;
            data.BattleResult = pMsg.recordItems[i].battleResult;
            data.outAttrs.Clear();

            // Each record gets new copies of its looted attributes rather than the reply's items.
            foreach (AttriTypeValueItem addA in pMsg.recordItems[i].lootedAttrs)
            {
                AttriTypeValueItem tmp = new AttriTypeValueItem();

                tmp.attriType = addA.attriType;
                tmp.attriValue = addA.attriValue;

                data.outAttrs.Add(tmp);
            }

            s_Records.Add(data);
        }

        LevelUIData.Instance().SetFlag(LevelMSG.MSG_SHOW_MAP_EVENT_ARENA_RECORD, true);
	}


}
