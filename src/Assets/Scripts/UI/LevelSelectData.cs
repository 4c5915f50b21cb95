/*
 * Keeps the shared hero roster and the six-slot starting lineup in static fields, with instance
 * methods acting on that shared state through a lazily created singleton. Roster lists are sorted
 * by level, then star, then ID, and regrouped into per-race arrays indexed by the Race value.
 * InitLineupDatas picks a saved row of case IDs in m_LineUpData from the lineup function and fills
 * LineupPanelHeroData from it. The add and delete methods keep LineUpUIData.s_Populations in step
 * with the panel. SaveLineUpData copies the panel back into the row and writes it out.
 * RefreshAllDestiny marks each hero's destinies as active when all other members are owned.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class LevelSelectDataManager
{
    /// <summary>
    /// Length of every per-race array. The race loops start at Race.HUMAN and run while the Race
    /// cast to int stays below this count, so that int value is also the index into the arrays.
    /// </summary>
    public const int RACE_COUNT = 5;

    /// <summary>
    /// Read once, when LineupPanelHeroData is created. Changing it later does not resize that
    /// array, but InitLineupDatas still loops to this value over a saved six-entry row.
    /// </summary>
    public static int m_CurSelectHeroMax = 6;
    public static int m_SelectHeroGroupMax = 3;

    /// <summary>
    /// Created on first call to Instance(). All fields the methods touch are static, so every
    /// caller shares the same state whichever reference it holds.
    /// </summary>
    protected static LevelSelectDataManager _instance;

    /// <summary>
    /// The full roster. It is the base list for lookups by case ID and by template ID, for destiny
    /// checks and for race grouping. It is the only list whose m_DataIndex values travel with the
    /// sort.
    /// </summary>
    public static List<LevelSelectData> m_LevelSelectData = new List<LevelSelectData>();

    public static List<LevelSelectData> m_LevelFirstLineData = new List<LevelSelectData>();
    public static List<LevelSelectData> m_LevelSecondLineData = new List<LevelSelectData>();
    /// <summary>
    /// These three arrays stay null until RefreshRaceLineUpDate first runs. Each slot is a list for
    /// the race whose int value equals the index.
    /// </summary>
    public static List<LevelSelectData>[] m_LevelSelectRaceData = null;
    public static List<LevelSelectData>[] m_LevelFirstLineRaceData = null;
    public static List<LevelSelectData>[] m_LevelSecondLineRaceData = null;

    /// <summary>
    /// Filled only by RefreshRaceGuildLineUpDate, from the values of m_LevelSelectGuildData.
    /// </summary>
    public static List<LevelSelectData>[] m_LevelSelectGuideRaceData = null;

    /// <summary>
    /// Heroes in this list are left out of the population total when AddLineupPanelData or
    /// DelLineupPanelData places or removes them.
    /// </summary>
    public static List<LevelSelectData> m_LevelSelectHelperData = new List<LevelSelectData>();
    /// <summary>
    /// SaveLineUpData tests its keys against a slot's m_CaseID, so the keys are compared as case
    /// IDs. A hero found here is saved as an empty slot.
    /// </summary>
    public static Dictionary<int, LevelSelectData> m_LevelSelectGuildData = new Dictionary<int, LevelSelectData>();
    public static List<LevelSelectData> m_HUMAN_LevelSelectData = new List<LevelSelectData>();
    public static List<LevelSelectData> m_ORC_LevelSelectData = new List<LevelSelectData>();
    public static List<LevelSelectData> m_NIGHTELF_LevelSelectData = new List<LevelSelectData>();
    public static List<LevelSelectData> m_UNDEAD_LevelSelectData = new List<LevelSelectData>();
    public static List<LevelSelectData> m_ZHONGLI_LevelSelectData = new List<LevelSelectData>();

    //首发阵容
    public static LevelSelectData[] LineupPanelHeroData = new LevelSelectData[m_CurSelectHeroMax];

    /// <summary>
    /// Row index into m_LineUpData for the panel currently open. Set by InitLineupDatas and read by
    /// SaveLineUpData.
    /// </summary>
    public static LINEUPTYPE m_SelectLineupType = LINEUPTYPE.NONE;
    /// <summary>
    /// For attack-style functions this value is cast straight to LINEUPTYPE, choosing one of the
    /// team rows.
    /// </summary>
    public static int m_SelectAttckIndex = 0;
    public static LINE_UP_FUNCTION m_SelectLineupFunction = LINE_UP_FUNCTION.NONE;
    /// <summary>
    /// Starts at -1 and is compared with ResLootUIData.s_EventID. A resource-loot defence lineup is
    /// therefore rebuilt whenever the event ID changes.
    /// </summary>
    public static int m_SelectResLootEventID = -1;
    /// <summary>
    /// Eight rows of six case IDs each, with -1 marking an empty slot. Rows are indexed by the int
    /// value of LINEUPTYPE and grouped as three team rows, two defence rows, then one row each for
    /// the remaining modes.
    /// </summary>
    public static int[][] m_LineUpData = new int[][]
	{
		#region 组队阵容
		new int[]{-1,-1,-1,-1,-1,-1},
        new int[]{-1,-1,-1,-1,-1,-1},
        new int[]{-1,-1,-1,-1,-1,-1},
		#endregion

		#region 防守阵容
		new int[]{-1,-1,-1,-1,-1,-1},
        new int[]{-1,-1,-1,-1,-1,-1},
		#endregion

		#region 屠城战阵容
		new int[]{-1,-1,-1,-1,-1,-1},
		#endregion

		#region 过关斩将
		new int[]{-1,-1,-1,-1,-1,-1},
		#endregion
		#region 世界树
		new int[]{-1,-1,-1,-1,-1,-1},
		#endregion
	};

    /// <summary>
    /// One name per row of m_LineUpData, listed in the same order, eight in all.
    /// </summary>
    public static string[] m_LineUpPrefsNameData =new string[]
                            {
                                "ATTACK0",
                                "ATTACK1",
		                        "ATTACK2",
		                        "ARENA_DEFENCE",
		                        "RESLOOT_DEFENCE",
		                        "TBC",
		                        "HERO_TRAIL",
		                        "WORLD_TREE",
                            };

    /// <summary>
    /// Cleared and refilled only by RefreshAllDestiny(true). It holds the names of destinies that
    /// became active during that call, each name at most once.
    /// </summary>
    public static NList<string> s_activedDestiny = new NList<string>();
    /// <summary>
    /// Lazily creates the shared instance on the first call and returns the same object on later
    /// calls.
    /// </summary>
    public static LevelSelectDataManager Instance()
    {
        if (_instance == null)
        {
            _instance = new LevelSelectDataManager();
            if (_instance == null)
            {
                Debug.LogError("Failed to create the instance of " + typeof(LevelSelectDataManager) + " as singleton!");
            }
        }
        return _instance;
    }


    /// <summary>
    /// Returns the first slot whose hero has this case ID, or -1 if none does. Empty slots are
    /// skipped. It behaves the same as GetLineupHeroIndex.
    /// </summary>
    public int GetLineUpHeroIndex(int _CastID)
    {
        for (int i = 0; i < LineupPanelHeroData.Length; i++)
        {
            if (LineupPanelHeroData[i] != null && LineupPanelHeroData[i].m_CaseID == _CastID)
            {
                return i;
            }
        }
        return -1;
    }

    /// <summary>
    /// Only the full roster is sorted with m_DataIndex swapping. The race regroup runs last, so the
    /// per-race arrays take on the new order. The fixed per-race lists are sorted in place but not
    /// rebuilt.
    /// </summary>
    public void SortAllList(){
		SortHeroData(m_LevelSelectData ,true);
		SortHeroData(m_LevelFirstLineData ,false);
		SortHeroData(m_LevelSecondLineData, false);
		SortHeroData(m_HUMAN_LevelSelectData,false);
		SortHeroData(m_ORC_LevelSelectData,false);
		SortHeroData(m_NIGHTELF_LevelSelectData ,false);
		SortHeroData(m_UNDEAD_LevelSelectData ,false);
		SortHeroData(m_ZHONGLI_LevelSelectData ,false);
        RefreshRaceLineUpDate();
	}

    /// <summary>
    /// Destiny slots 1 to 3 of each hero come from GetActorDestiny. A destiny counts as active when
    /// every member with a positive ID, other than the hero itself, is owned, meaning it is found
    /// by template ID in m_LevelSelectData. Example: hero 101 with members {101, 102, 0} skips
    /// itself, ignores 0, and needs 102 owned. With bShowTip, existing lists are kept and only new
    /// IDs are added and named. Without it, each list is rebuilt, so destinies that are no longer
    /// met drop out.
    /// </summary>
    public void RefreshAllDestiny( bool bShowTip =false)
    {
        if (bShowTip)
        {
            s_activedDestiny.Clear();

            for(int i = 0; i < LevelSelectDataManager.m_LevelSelectData.Count; ++i)
            {
                LevelSelectData lv = LevelSelectDataManager.m_LevelSelectData[i];

                for (int j = 0; j < 3; ++j)
                {
                    ActorDestiny ad = ActorDataManager.Instance().GetActorDestiny(lv.m_ID, j+1);
                    if (ad != null)
                    {
                        bool act = true;
                        for (int m = 0; m < ad.m_Members.Length; m++)
                        {
                            int mID = ad.m_Members[m];
                            if (mID==lv.m_ID)
                            {
                                continue;
                            }

                            // IDs of zero or below are treated as unused member slots and never
                            // block activation.
                            if (mID > 0 && LevelSelectDataManager.Instance().GetLevelSelectDatabyTID(mID) == null)
                            {
                                act = false;
                                break;
                            }
                        }

                        // The lists are not cleared in this branch, so the Contains check keeps
                        // IDs unique. The name check keeps a destiny shared by several heroes from
                        // being reported twice.
                        if (act && lv.m_DestinyList.Contains(ad.m_ID)==false)
                        {
                            lv.m_DestinyList.Add(ad.m_ID);
                            if (s_activedDestiny.Contains(ad.m_Name) == false)
                            {
                                s_activedDestiny.Add(ad.m_Name);
                            }
                        }
                    }
                }
            }
        }
        else
        {
            for (int i = 0; i < LevelSelectDataManager.m_LevelSelectData.Count; ++i)
            {
                LevelSelectData lv = LevelSelectDataManager.m_LevelSelectData[i];
                // Clearing first means a destiny whose members are no longer all owned disappears
                // on this refresh.
                lv.m_DestinyList.Clear();
                for (int j = 0; j < 3; ++j)
                {
                    ActorDestiny ad = ActorDataManager.Instance().GetActorDestiny(lv.m_ID, j+1);
                    if (ad != null)
                    {
                        bool act = true;
                        for (int m = 0; m < ad.m_Members.Length; m++)
                        {
                            int mID = ad.m_Members[m];
                            if (mID == lv.m_ID)
                            {
                                continue;
                            }

                            if (mID > 0 && LevelSelectDataManager.Instance().GetLevelSelectDatabyTID(mID) == null)
                            {
                                act = false;
                                break;
                            }
                        }

                        if (act)
                        {
                            lv.m_DestinyList.Add(ad.m_ID);
                        }
                    }
                }
            }
        }

    }

    /// <summary>
    /// Allocates the three per-race arrays on first use, then empties them and refills them from
    /// the full, first-line and second-line lists. Items keep their source order, so calling this
    /// after sorting gives sorted groups. A hero whose race value is RACE_COUNT or higher lands in
    /// no group.
    /// </summary>
    public void RefreshRaceLineUpDate()
    {
        // 初始化
        if (LevelSelectDataManager.m_LevelSelectRaceData == null)
        {
            LevelSelectDataManager.m_LevelSelectRaceData = new List<LevelSelectData>[RACE_COUNT];
            for(uint nRaceIndex = 0; nRaceIndex < LevelSelectDataManager.m_LevelSelectRaceData.Length; ++nRaceIndex)
            {
                LevelSelectDataManager.m_LevelSelectRaceData[nRaceIndex] = new List<LevelSelectData>();
            }
        }

        if (LevelSelectDataManager.m_LevelFirstLineRaceData == null)
        {
            LevelSelectDataManager.m_LevelFirstLineRaceData = new List<LevelSelectData>[RACE_COUNT];
            for (uint nRaceIndex = 0; nRaceIndex < LevelSelectDataManager.m_LevelFirstLineRaceData.Length; ++nRaceIndex)
            {
                LevelSelectDataManager.m_LevelFirstLineRaceData[nRaceIndex] = new List<LevelSelectData>();
            }
        }

        if (LevelSelectDataManager.m_LevelSecondLineRaceData == null)
        {
            LevelSelectDataManager.m_LevelSecondLineRaceData = new List<LevelSelectData>[RACE_COUNT];
            for (uint nRaceIndex = 0; nRaceIndex < LevelSelectDataManager.m_LevelSecondLineRaceData.Length; ++nRaceIndex)
            {
                LevelSelectDataManager.m_LevelSecondLineRaceData[nRaceIndex] = new List<LevelSelectData>();
            }
        }

        // Clearing keeps the same list objects across refreshes instead of allocating new ones.
        for (int nRaceIndex = 0; nRaceIndex < RACE_COUNT; ++nRaceIndex)
        {
            LevelSelectDataManager.m_LevelSelectRaceData[nRaceIndex].Clear();
            LevelSelectDataManager.m_LevelFirstLineRaceData[nRaceIndex].Clear();
            LevelSelectDataManager.m_LevelSecondLineRaceData[nRaceIndex].Clear();
        }

        // Each race pass scans every source list in full, so the cost is five times the combined
        // list sizes.
        for (Race iRaceIndex = Race.HUMAN; (int)iRaceIndex < RACE_COUNT; ++iRaceIndex)
        {
            foreach (LevelSelectData item in LevelSelectDataManager.m_LevelSelectData)
            {
               ActorData actor =  ActorDataManager.Instance().GetActorData(item.m_ID);
               if (actor.m_Race == iRaceIndex)
               {
                   LevelSelectDataManager.m_LevelSelectRaceData[(int)iRaceIndex].Add(item);
               }
            }

            foreach (LevelSelectData item in LevelSelectDataManager.m_LevelFirstLineData)
            {
                ActorData actor = ActorDataManager.Instance().GetActorData(item.m_ID);
                if (actor.m_Race == iRaceIndex)
                {
                    LevelSelectDataManager.m_LevelFirstLineRaceData[(int)iRaceIndex].Add(item);
                }
            }

            foreach (LevelSelectData item in LevelSelectDataManager.m_LevelSecondLineData)
            {
                ActorData actor = ActorDataManager.Instance().GetActorData(item.m_ID);
                if (actor.m_Race == iRaceIndex)
                {
                    LevelSelectDataManager.m_LevelSecondLineRaceData[(int)iRaceIndex].Add(item);
                }
            }
        }
    }

    /// <summary>
    /// Same grouping as RefreshRaceLineUpDate, applied to the guild dictionary. Order within a race
    /// follows the dictionary's enumeration, since nothing sorts these lists.
    /// </summary>
    public void RefreshRaceGuildLineUpDate()
    {
        // 初始化
        if(LevelSelectDataManager.m_LevelSelectGuideRaceData == null)
        {
            LevelSelectDataManager.m_LevelSelectGuideRaceData = new List<LevelSelectData>[RACE_COUNT];
            for (uint nRaceIndex = 0; nRaceIndex < LevelSelectDataManager.m_LevelSelectGuideRaceData.Length; ++nRaceIndex)
            {
                LevelSelectDataManager.m_LevelSelectGuideRaceData[nRaceIndex] = new List<LevelSelectData>();
            }
        }

        for (int nRaceIndex = 0; nRaceIndex < RACE_COUNT; ++nRaceIndex)
        {
            LevelSelectDataManager.m_LevelSelectGuideRaceData[nRaceIndex].Clear();
        }

        for (Race iRaceIndex = Race.HUMAN; (int)iRaceIndex < RACE_COUNT; ++iRaceIndex)
        {
            foreach (LevelSelectData item in LevelSelectDataManager.m_LevelSelectGuildData.Values)
            {
                ActorData actor = ActorDataManager.Instance().GetActorData(item.m_ID);
                if (actor.m_Race == iRaceIndex)
                {
                    LevelSelectDataManager.m_LevelSelectGuideRaceData[(int)iRaceIndex].Add(item);
                }
            }
        }
    }

    /// <summary>
    /// Bubble sort into descending level, then descending star, then ascending m_ID. Swaps happen
    /// only on a strict difference, so equal items keep their order. When change is true, the
    /// m_DataIndex values are swapped back, so each position keeps its original m_DataIndex.
    /// Example: [A lv5 idx0, B lv9 idx1] becomes [B idx0, A idx1].
    /// </summary>
    public void SortHeroData(List<LevelSelectData> _list,bool change)
    {
        // After pass i, the last i positions hold their final items, so the inner loop stops i
        // places short of the end.
        for (int i = 1; i < _list.Count; i++)
        {
            for (int j = 0; j < _list.Count - i; j++)
            {
                LevelSelectData dataOne = (LevelSelectData)_list[j];
                LevelSelectData dataTwo = (LevelSelectData)_list[j + 1];
                if (dataOne.GetLevel() < dataTwo.GetLevel())
                {
                    if (change)
                    {
                        int temp1 = dataTwo.m_DataIndex;
                        dataTwo.m_DataIndex =dataOne.m_DataIndex ;
                        dataOne.m_DataIndex = temp1;
                    }

                    _list[j] = dataTwo;
                    _list[j + 1] = dataOne;
                }
                else if (dataOne.GetLevel() == dataTwo.GetLevel())
                {
                    if (dataOne.GetStar() < dataTwo.GetStar())
                    {
                        if (change)
                        {
                            int temp1 = dataTwo.m_DataIndex;
                            dataTwo.m_DataIndex = dataOne.m_DataIndex;
                            dataOne.m_DataIndex = temp1;
                        }
                        _list[j] = dataTwo;
                        _list[j + 1] = dataOne;
                    }
                    else if (dataOne.GetStar() == dataTwo.GetStar())
                    {
                        if (dataOne.m_ID > dataTwo.m_ID)
                        {
                            if (change)
                            {
                                int temp1 = dataTwo.m_DataIndex;
                                dataTwo.m_DataIndex = dataOne.m_DataIndex;
                                dataOne.m_DataIndex = temp1;
                            }
                            _list[j] = dataTwo;
                            _list[j + 1] = dataOne;
                        }
                    }
                }
            }
        }
    }

	/// <summary>
	/// Checks a saved row, not the panel. Because empty slots hold -1, passing -1 returns true
	/// whenever the row has an empty slot.
	/// </summary>
	public static bool IsInLineUP(int id,LINEUPTYPE type = LINEUPTYPE.RESLOOT_DEFENCE)
    {
        for (int i = 0; i < m_LineUpData[(int)type].Length; i++)
        {
            if (m_LineUpData[(int)type][i] == id)
            {
                return true;
            }
        }
        return false;
    } 

    //保存阵型
    public static void SaveLineUpData()
    {
        #region PVP守阵不保存
        // These three lineup types return without touching m_LineUpData or calling the prefs
        // write.
        if (m_SelectLineupType == LINEUPTYPE.PVP2 ||
            m_SelectLineupType == LINEUPTYPE.PVPBATTLE ||
			m_SelectLineupType == LINEUPTYPE.ARENA_DEFENCE)
        {
            return;
        }
        #endregion

        #region 界面首发阵容为空时不保存

        //检查 LineupPanelHeroData状态
        for (int i = 0; i < LevelSelectDataManager.LineupPanelHeroData.Length; i++)
        {
            // A null slot counts as -1 and passes. The save is abandoned only when some hero's
            // case ID is below -1, so an all-empty panel is still saved as a row of -1.
            int _CaseID = -1;
            if (LevelSelectDataManager.LineupPanelHeroData[i] != null)
            {
                _CaseID = LevelSelectDataManager.LineupPanelHeroData[i].m_CaseID;
            }
            if (_CaseID < -1)
            {
                return;
            }
        }

        #endregion

        #region 将 LineupPanelHeroData 数据拷贝到 LineUpData中
        for (int i = 0; i < LevelSelectDataManager.LineupPanelHeroData.Length; i++)
        {
            int _CaseID = -1;
            if (LevelSelectDataManager.LineupPanelHeroData[i] != null)
            {
                // Guild heroes are stored as -1, so a later InitLineupDatas leaves that slot
                // empty.
                if(LevelSelectDataManager.m_LevelSelectGuildData.ContainsKey(LevelSelectDataManager.LineupPanelHeroData[i].m_CaseID))
                {
                    _CaseID = -1;//公会助阵不保存
                }
                else
                {
                    _CaseID = LevelSelectDataManager.LineupPanelHeroData[i].m_CaseID;
                }
            }

            // Writes all six slots of the row chosen by m_SelectLineupType. The panel length and
            // the row length are both six by default.
            LevelSelectDataManager.m_LineUpData[(int)m_SelectLineupType][i] = _CaseID;       
        }
        #endregion

        //把当前阵容序列写注册表
        PlayerPrefsDataManager.Instance().PlayerPrefsDataWrite(m_SelectLineupType);
    }

    /// <summary>
    /// 判断当前阵容是否无人上阵
    /// </summary>
    /// <param name="m_CurType"></param>
    /// <returns></returns>
	public static bool CheckCurLineUpEmpty(int m_CurType)
    {
        // Takes the row index as an int. Returns true only if every slot is -1; a row such as {-1,
        // 7, -1, -1, -1, -1} returns false.
        int lens = m_LineUpData[m_CurType].Length;
        for (int i = 0; i < lens; i++)
        {
            if (m_LineUpData[m_CurType][i] != -1)
            {
                return false;
            }

        }
        return true;
    }
    /// <summary>
    /// Looks at the live panel, not the saved rows. Returns true when any slot holds a hero.
    /// </summary>
    public static bool CheckActiveHeroInLineUp()
    {
        for (int i = 0; i < LevelSelectDataManager.LineupPanelHeroData.Length; i++)
        {
            if (LevelSelectDataManager.LineupPanelHeroData[i] != null)
            {
                return true;
            }
        }
        return false;
    }
    /// <summary>
    /// Compares each panel slot against every guild value with ContainsValue, so each slot costs a
    /// scan of the whole dictionary.
    /// </summary>
    public static bool CheckLineUpExistGuild()
    {
        foreach (LevelSelectData data in LevelSelectDataManager.LineupPanelHeroData)
        {
            if (LevelSelectDataManager.m_LevelSelectGuildData.ContainsValue(data))
            {
                return true;
            }
        }
        return false;
    }


    /// <summary>
    /// Matches by case ID, so a different object with the same case ID counts as lined up.
    /// GetLineUpIndex, by contrast, needs the same object.
    /// </summary>
    public static bool IsLineUp(LevelSelectData pHero)
    {
        foreach (LevelSelectData data in LevelSelectDataManager.LineupPanelHeroData)
        {
            if (pHero != null && data != null
                && pHero.m_CaseID == data.m_CaseID)
                return true;
        }

        return false;
    }

    /// <summary>
    /// Reference comparison. A null hero, or a copy that is not the object on the panel, gives -1.
    /// </summary>
    public static int GetLineUpIndex(LevelSelectData pHero)
    {
        for (int i = 0; i < LevelSelectDataManager.LineupPanelHeroData.Length; i++)
        {
            if (LevelSelectDataManager.LineupPanelHeroData[i] == pHero && pHero != null)
            {
                return i;
            }
        }

        return -1;
    }

    /// <summary>
    /// No range check; an index outside 0 to 5 throws.
    /// </summary>
    public static LevelSelectData GetLineUpData(int index)
    {
        return LevelSelectDataManager.LineupPanelHeroData[index];
    }
    /// <summary>
    /// 删除所有首发阵容展板上的英雄数据
    /// </summary>
    public void DelLineupAllPanelData()
    {
        //首发队伍人口数据清空量
        LineUpUIData.s_Populations = 0.0f;
        // The same flag call, with the same arguments, is made on every panel change in this
        // class.
        LevelUIData.Instance().SetFlag((int)UIWidgetRefreshType.LINE_UP_INFO, 0);
        for (int i = 0; i < LineupPanelHeroData.Length; i++)
        {
            LineupPanelHeroData[i] = null;
        }   
    }

    /// <summary>
    /// 删除首发阵容展板上的英雄数据
    /// </summary>
    /// <param name="m_CurData"></param>
    public void DelLineupPanelData(LevelSelectData m_CurData)
    {
        // Looks the hero up by reference; if it is not on the panel, nothing changes, including
        // the population.
        int m_Index = GetLineUpIndex(m_CurData);
        if (m_Index == -1)
            return;

        //首发队伍人口数据变更
        if (!m_LevelSelectHelperData.Contains(m_CurData))
        {
            // Mirrors the addition in AddLineupPanelData, so the total stays the sum of non-helper
            // heroes on the panel.
            LineUpUIData.s_Populations -= m_CurData.m_population;
        }

        LevelUIData.Instance().SetFlag((int)UIWidgetRefreshType.LINE_UP_INFO, 0);
        LineupPanelHeroData[m_Index] = null;
    }

    /// <summary>
    /// 添加到首发阵容展板上的英雄数据
    /// </summary>
    /// <param name="m_CurData"></param>
    public void AddLineupPanelData(LevelSelectData m_CurData, int m_Index)
    {
        //首发队伍人口数据变更
        if (!m_LevelSelectHelperData.Contains(m_CurData))
        {
            // s_Populations stays equal to the panel's non-helper total only if the target slot
            // was empty beforehand. Any hero already in that slot is replaced without its
            // population being removed.
            LineUpUIData.s_Populations += m_CurData.m_population;
        }
    
        LevelUIData.Instance().SetFlag((int)UIWidgetRefreshType.LINE_UP_INFO, 0);
        LineupPanelHeroData[m_Index] = m_CurData;
    }

    /// <summary>
    /// These index getters do no range check and throw on an index outside the list.
    /// </summary>
    public LevelSelectData GetLevelSelecData(int m_Index)
    {
        return LevelSelectDataManager.m_LevelSelectData[m_Index];
    }

    /// <summary>
    /// Returns the same value as GetLevelSelectDataCout.
    /// </summary>
    public int GetLevelSelectDataCount()
    {
        return LevelSelectDataManager.m_LevelSelectData.Count;
    }

    public LevelSelectData GetLevelFirstLineData(int m_Index)
    {
        return LevelSelectDataManager.m_LevelFirstLineData[m_Index];
    }

    public LevelSelectData GetLevelSecondLineData(int m_Index)
    {
        return LevelSelectDataManager.m_LevelSecondLineData[m_Index];
    }

    public LevelSelectData GetHUMANLevelSelecData(int m_Index)
    {
        return LevelSelectDataManager.m_HUMAN_LevelSelectData[m_Index];
    }

    public LevelSelectData GetORCLevelSelecData(int m_Index)
    {
        return LevelSelectDataManager.m_ORC_LevelSelectData[m_Index];
    }

    public LevelSelectData GetNIGHTELFLevelSelecData(int m_Index)
    {
        return LevelSelectDataManager.m_NIGHTELF_LevelSelectData[m_Index];
    }

    public LevelSelectData GetUNDEADLevelSelecData(int m_Index)
    {
        return LevelSelectDataManager.m_UNDEAD_LevelSelectData[m_Index];
    }

    public LevelSelectData GetZHONGLILevelSelecData(int m_Index)
    {
        return LevelSelectDataManager.m_ZHONGLI_LevelSelectData[m_Index];
    }

    /// <summary>
    /// 根据唯一ID在当前种族武将列表里查英雄
    /// </summary>
    /// <param name="m_ID"></param>
    /// <returns></returns>
    public LevelSelectData GetLevelSelectDatabyCaseID(int m_ID)
    {
        // Linear scan that returns the first roster entry whose m_CaseID equals the argument, or
        // null if there is none.
        for (int i = 0; i < LevelSelectDataManager.m_LevelSelectData.Count; i++)
        {
            if (LevelSelectDataManager.m_LevelSelectData[i] != null && LevelSelectDataManager.m_LevelSelectData[i].m_CaseID == m_ID)
            {
                return LevelSelectDataManager.m_LevelSelectData[i];
            }
        }
        return null;
    }

    //根据唯一ID查找所在的index
    public int GetLevelSelectIndexbyCaseID(int _ID)
    {
        // Returns 0 when the case ID is not found, which is also the index of the first hero.
        // GetSelectDataIndexByCaseId returns -1 in that case.
        for (int i = 0; i < LevelSelectDataManager.m_LevelSelectData.Count; i++)
        {
            if (LevelSelectDataManager.m_LevelSelectData[i] != null && LevelSelectDataManager.m_LevelSelectData[i].m_CaseID == _ID)
            {
                return i;
            }
        }
        return 0;

    }

    //根据模板ID在当前种族武将表里查英雄
    public LevelSelectData GetLevelSelectDatabyTID(int _ID)
    {
        // Matches on template ID (m_ID), not case ID, and returns the first hit or null.
        // RefreshAllDestiny uses it to test ownership.
        for (int i = 0; i < LevelSelectDataManager.m_LevelSelectData.Count; i++)
        {
            if (LevelSelectDataManager.m_LevelSelectData[i] != null && LevelSelectDataManager.m_LevelSelectData[i].m_ID == _ID)
            {
                return LevelSelectDataManager.m_LevelSelectData[i];
            }
        }
        return null;
    }

    /// <summary>
    /// 根据唯一ID在首发阵容界面查英雄
    /// </summary>
    /// <param name="_CastID"></param>
    /// <returns></returns>
    public LevelSelectData GetLineUpHeroData(int _CastID)
    {
        // Panel lookup by case ID, skipping empty slots; returns null if no slot matches.
        for (int i = 0; i < LevelSelectDataManager.LineupPanelHeroData.Length; i++)
        {
            if (LevelSelectDataManager.LineupPanelHeroData[i] != null && LevelSelectDataManager.LineupPanelHeroData[i].m_CaseID == _CastID)
            {
                return LevelSelectDataManager.LineupPanelHeroData[i];
            }
        }
        return null;
    }

    /// <summary>
    /// 根据模板ID在首发阵容界面查英雄
    /// </summary>
    /// <param name="_ID"></param>
    /// <returns></returns>
    public LevelSelectData GetLineUpHeroDataByTID(int _ID)
    {
        // Panel lookup by template ID; returns the first matching slot's hero or null.
        for (int i = 0; i < LevelSelectDataManager.LineupPanelHeroData.Length; i++)
        {
            if (LevelSelectDataManager.LineupPanelHeroData[i] != null && LevelSelectDataManager.LineupPanelHeroData[i].m_ID == _ID)
            {
                return LevelSelectDataManager.LineupPanelHeroData[i];
            }
        }
        return null;
    }

    /// <summary>
    /// Same behaviour as GetLineUpHeroIndex.
    /// </summary>
    public int GetLineupHeroIndex(int m_ID)
    {
        for (int i = 0; i < LineupPanelHeroData.Length; i++)
        {
            if (LineupPanelHeroData[i] != null && LineupPanelHeroData[i].m_CaseID == m_ID)
            {
                return i;
            }
        }
        return -1;
    }

    public int GetLevelSelectDataCout()
    {
        return LevelSelectDataManager.m_LevelSelectData.Count;
    }
    public int GetHUMAN_LevelSelectDataCout()
    {
        return LevelSelectDataManager.m_HUMAN_LevelSelectData.Count;
    }

    public int GetORC_LevelSelectDataCout()
    {
        return LevelSelectDataManager.m_ORC_LevelSelectData.Count;
    }

    public int GetNIGHTELF_LevelSelectDataCout()
    {
        return LevelSelectDataManager.m_NIGHTELF_LevelSelectData.Count;
    }
    public int GetUNDEAD_LevelSelectDataCout()
    {
        return LevelSelectDataManager.m_UNDEAD_LevelSelectData.Count;
    }

    public int GetZHONGLI_LevelSelectDataCout()
    {
        return LevelSelectDataManager.m_ZHONGLI_LevelSelectData.Count;
    }

    /// <summary>
    /// Same result as GetLevelSelectDatabyTID, but it has no null check on list entries.
    /// </summary>
    public LevelSelectData GetAllLevelSelectData(int m_HeroID)
    {
        for (int i = 0; i < LevelSelectDataManager.m_LevelSelectData.Count; i++)
        {
            if (LevelSelectDataManager.m_LevelSelectData[i].m_ID == m_HeroID)
            {
                return LevelSelectDataManager.m_LevelSelectData[i];
            }
        }
        return null;
    }

    //根据ID得到武将Index
    public int GetSelectDataIndexByCaseId(int id)
    {
        // InitLineupDatas relies on the -1 to leave a slot empty. A saved -1 gives -1 here unless
        // some hero has case ID -1.
        for (int i = 0; i < m_LevelSelectData.Count; i++)
        {
            if (m_LevelSelectData[i].m_CaseID == id)
            {
                return i;
            }
        }

        return -1;
    }


    /// <summary>
    /// Decides whether to rebuild the panel, then sets m_SelectLineupType from the function. A
    /// rebuild happens when the function differs from the last call, when the resource-loot event
    /// changed, always for the four modes listed at the check below, or when bForceNew is set for
    /// the attack-like functions. Without a rebuild the panel keeps its current heroes. A function
    /// missing from the switch leaves m_SelectLineupType unchanged.
    /// </summary>
    public void InitLineupDatas(LINE_UP_FUNCTION type = LINE_UP_FUNCTION.NORMAL,bool bForceNew = false)
    {
        //初始化阵容操作
        //新阵容版

        // 如果之前的阵容类型和要求初始化的阵容类型不一致 则要强制重新初始化
        bool bNewInitData = !(m_SelectLineupFunction == type);

        // Reopening resource-loot defence for the same event keeps the panel; a new event ID
        // forces a rebuild and records that ID.
        if (type == LINE_UP_FUNCTION.RESLOOT_DEF)
        {
            if (m_SelectResLootEventID != ResLootUIData.s_EventID)
            {
                bNewInitData = true;
                m_SelectResLootEventID = ResLootUIData.s_EventID;
            }
        }

        if (type == LINE_UP_FUNCTION.TBC || type == LINE_UP_FUNCTION.World_Tree || type == LINE_UP_FUNCTION.PVPBattle || type == LINE_UP_FUNCTION.ARENA_DEF)
        {
            bNewInitData = true;//每次打开都要更新
        }

        // Stored before the bForceNew check, so that check tests the new function.
        m_SelectLineupFunction = type;
        if(bForceNew == true)
        {
            if (m_SelectLineupFunction == LINE_UP_FUNCTION.NORMAL ||
                m_SelectLineupFunction == LINE_UP_FUNCTION.Union_Raid ||
                m_SelectLineupFunction == LINE_UP_FUNCTION.ARENA_ATK ||
                m_SelectLineupFunction == LINE_UP_FUNCTION.RESLOOT_ATK ||
                m_SelectLineupFunction == LINE_UP_FUNCTION.OtherCity ||
                m_SelectLineupFunction == LINE_UP_FUNCTION.MAPBOSS_ATK ||
                m_SelectLineupFunction == LINE_UP_FUNCTION.TBC ||
                m_SelectLineupFunction == LINE_UP_FUNCTION.HERO_TRIAL ||
                m_SelectLineupFunction == LINE_UP_FUNCTION.World_Tree)
            {
                bNewInitData = true;
            }
        }


        switch (m_SelectLineupFunction)
        {
            case LINE_UP_FUNCTION.NORMAL:
            case LINE_UP_FUNCTION.ARENA_ATK:
            case LINE_UP_FUNCTION.RESLOOT_ATK:
            case LINE_UP_FUNCTION.MAPBOSS_ATK:
            case LINE_UP_FUNCTION.OtherCity:
            case LINE_UP_FUNCTION.Raid_Glyph:
            case LINE_UP_FUNCTION.Infinite_Trail:
            case LINE_UP_FUNCTION.Union_Raid:
                {
                    // All attack-style functions share the team rows, and m_SelectAttckIndex picks
                    // which one.
                    m_SelectLineupType = (LINEUPTYPE)m_SelectAttckIndex;
                }
                break;
            case LINE_UP_FUNCTION.PVP2:
                m_SelectLineupType = LINEUPTYPE.PVP2;
                break;
            case LINE_UP_FUNCTION.PVPBattle:
                m_SelectLineupType = LINEUPTYPE.PVPBATTLE;
                break;
            case LINE_UP_FUNCTION.ARENA_DEF:
                m_SelectLineupType = LINEUPTYPE.ARENA_DEFENCE;
                break;
            case LINE_UP_FUNCTION.RESLOOT_DEF:
                m_SelectLineupType = LINEUPTYPE.RESLOOT_DEFENCE;
                break;
            case LINE_UP_FUNCTION.TBC:
                m_SelectLineupType = LINEUPTYPE.TBC;
                break;
            case LINE_UP_FUNCTION.HERO_TRIAL:
                m_SelectLineupType = LINEUPTYPE.HERO_TRAIL;
                break;
            case LINE_UP_FUNCTION.World_Tree:
                m_SelectLineupType = LINEUPTYPE.WORLD_TREE;
                break;
        }

        // A rebuild empties every slot and zeroes the population, then refills the slots through
        // InitHeroData, which adds each placed hero's population back.
        if (bNewInitData)
              {
                  LevelUIData.m_FirstTimeLineUpPanelOpen = true;
                  //首发队伍人口数据量
                  LineUpUIData.s_Populations = 0.0f;

                  for (int i = 0; i < LineupPanelHeroData.Length; i++)
                  {
                      if (LineupPanelHeroData[i] != null)
                      {
                          LineupPanelHeroData[i] = null;
                      }
                  }
                  // Slot i takes the i-th case ID from the PVP defence list. IDs missing from the
                  // roster leave their slot empty.
                  if (type == LINE_UP_FUNCTION.PVP2)
                  {
                      for (int i = 0; i < PvpUIData.Instance().m_DefenceLineUps.Count; i++)
                      {
                          int _ID = PvpUIData.Instance().m_DefenceLineUps[i];
                          int _HeroIndex = GetSelectDataIndexByCaseId(_ID);
                          if (_HeroIndex != -1)
                          {
                              InitHeroData(_HeroIndex, i);
                          }
                      }
                  }
                  else if (type == LINE_UP_FUNCTION.PVPBattle)
                  {
                      for (int i = 0; i < PvpBattleUIData.Instance().m_DefenceLineUps.Count; i++)
                      {
                          int _ID = PvpBattleUIData.Instance().m_DefenceLineUps[i];
                          int _HeroIndex = GetSelectDataIndexByCaseId(_ID);
                          if (_HeroIndex != -1)
                          {
                              InitHeroData(_HeroIndex, i);
                          }
                      }
                  }
                  else
                  {
                      // Refills from the saved row with filters. A TBC hero with HP of 0 or less
                      // is skipped. A world-tree hero is skipped when IsWorldTreeHeroLimited
                      // returns true. A hero-trial hero whose race differs from the selected
                      // battle's race is skipped. Example: row {12, -1, 30, ...} in TBC, where
                      // hero 30 has 0 HP, fills only slot 0.
                      for (int i = 0; i < m_CurSelectHeroMax; i++)
                      {
                          int nCaseID = m_LineUpData[(int)m_SelectLineupType][i];

                          if (type == LINE_UP_FUNCTION.TBC && TbcUIData.Instance().GetHeroHp(nCaseID) <= 0)
                          {
                              continue;
                          }
                          if (type == LINE_UP_FUNCTION.World_Tree && WorldTreeUIdata.IsWorldTreeHeroLimited(nCaseID))
                          {
                              continue;
                          }
                          // If the case ID is not in the roster, selData is null and the race
                          // check is skipped. The index lookup below then returns -1, so the slot
                          // stays empty anyway.
                          if (type == LINE_UP_FUNCTION.HERO_TRIAL)
                          {
                              LevelSelectData selData = LevelSelectDataManager.Instance().GetLevelSelectDatabyCaseID(nCaseID);
                              if (selData != null)
                              {
                                  ActorData ac = ActorDataManager.Instance().GetActorData(selData.m_ID);
                                  if (HeroTrialUIData.Instance().m_HeroTrialInfos[HeroTrialUIData.s_BattlesSelct].race != (int)ac.m_Race)
                                  {
                                      continue;
                                  }
                              }
                          }
                          int nIndex = GetSelectDataIndexByCaseId(nCaseID);
                          if (nIndex != -1)
                          {
                              InitHeroData(nIndex, i);
                          }
                      }
                  }
              }
       
    }


    /// <summary>
    /// Adds the hero's population to the total, removes the same object from any other slot, then
    /// puts it in m_CurIndex, so one hero never fills two slots. Helper heroes are counted here,
    /// unlike in AddLineupPanelData, and a removed duplicate's population is not subtracted.
    /// </summary>
    public void InitHeroData(int m_InfoItemIndex, int m_CurIndex)
    {
        //首发队伍人口数据变更
        float new_population = m_LevelSelectData[m_InfoItemIndex].m_population;

        LineUpUIData.s_Populations += new_population;
        for (int i = 0; i < LineupPanelHeroData.Length; i++)
        {
            if (LineupPanelHeroData[i] == m_LevelSelectData[m_InfoItemIndex])
            {
                LineupPanelHeroData[i] = null;
            }
        }

        LineupPanelHeroData[m_CurIndex] = m_LevelSelectData[m_InfoItemIndex];
    }
    /**根据刷新的数据，更新首发阵容里的英雄**/
    public void FreshHeroLevelAndExp(common.HeroAttriItem m_Item)
    {
        // Updates the first roster entry with this case ID. The panel usually holds the same
        // objects, so the second loop may set the same values again.
        for (int i = 0; i < LevelSelectDataManager.m_LevelSelectData.Count; i++)
        {
            if (LevelSelectDataManager.m_LevelSelectData[i].m_CaseID == m_Item.heroId)
            {
                LevelSelectDataManager.m_LevelSelectData[i].SetLevel(m_Item.level);
                LevelSelectDataManager.m_LevelSelectData[i].m_curExp = m_Item.exp;
                break;
            }
        }

        for (int i = 0; i < LevelSelectDataManager.LineupPanelHeroData.Length; i++)
        {
            if (LevelSelectDataManager.LineupPanelHeroData[i] != null && LevelSelectDataManager.LineupPanelHeroData[i].m_CaseID == m_Item.heroId)
            {
                LevelSelectDataManager.LineupPanelHeroData[i].SetLevel(m_Item.level);
                LevelSelectDataManager.LineupPanelHeroData[i].m_curExp = m_Item.exp;
                break;
            }
        }
        // Level is the primary sort key, so all lists are resorted and the race groups rebuilt
        // after any level change.
        Instance().SortAllList();
    }

	/// <summary>
	/// Matches on m_Icon, not on an ID, and returns the first match's quality, or -1 when no hero
	/// uses that icon.
	/// </summary>
	public static int GetHeroQulity (int resid)
	{
		for (int i = 0; i < LevelSelectDataManager.m_LevelSelectData.Count; i++)
		{
			if (LevelSelectDataManager.m_LevelSelectData[i].m_Icon == resid)
			{
				return LevelSelectDataManager.m_LevelSelectData[i].GetQulity ();
			}
		}
		return -1;
	}				

}
