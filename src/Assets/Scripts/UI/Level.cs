/*
 * Holds the shared state of the level and hero-lineup screens in static fields, and turns table
 * cells into game records. Each WriteDataTo* method takes one cell, picked out by its column
 * number m_Index and offered as a string, an int and a float. It stores that cell in the matching
 * field of a single record object on DataManager. A row is built by one call per column, and every
 * row goes into the same record, so each row's values replace those of the row before. The lineup
 * part tracks which formation slots hold a hero or are disabled, using arrays that ResetHeroActive
 * must allocate before any other slot method runs.
 */
using System;
using System.Collections;
using UnityEngine;
using JsonFx.Json;

/// <summary>
/// 关卡列表检索部分
/// </summary>
public partial class LevelUIData : Flagable
{
    //记录是否在检索界面需要进行隐藏
    public static ArrayList CheckHideLevelData = new ArrayList();
	/// <summary>
	/// 当前关卡出战英雄
	/// </summary>
    public static ArrayList m_ActorHeroData = new ArrayList();
    /// <summary>
    /// Kept in step with m_ActorHeroData and m_ActorHeroType. NotifyInitLineupPanel_HeorUI appends
    /// to all three at once, so entry i of each list describes the same hero head.
    /// ClearHeroHeadArray empties all three together.
    /// </summary>
    public static ArrayList m_ActorHeroIndex = new ArrayList();
    public static ArrayList m_ActorHeroType = new ArrayList();
    /// <summary>
    /// Slot index picked by SetHereActive or CheckCurHereActive; -1 means no slot is picked.
    /// CheckCurHereActive resets it to -1 before each search.
    /// </summary>
    public static int m_CurHeroActive = -1;
    public static int m_LastHeroActite = -1;
    public static int LastHeroIndex;
    public static float FlyHeroHigh = -0.17f;
    public static bool HeroHeadOnClickStart = false;
    public static bool HeroHeadOnClickEnd = false;
    public static bool HeroTeamChange = false;
    public static bool FirstTimeBoot = true;
    public static int CurHeroHeadButtonIndex = 0;
    public static UITexture m_CurMainTexture = null;
    public LevelUI s_LevelUI;
    public static float m_nMaxScaleTime = 0.3f;
    public static float m_nCurScaleTime;
    public static bool m_FirstTimeLineUpPanelOpen = true;
    public static bool m_FightButtonEnable = false;
    public static GameObject m_CurSelectLineUpItemUIObj;
    /// <summary>
    /// Backing field for Instance(); it stays null until the first call.
    /// </summary>
    private static LevelUIData _instance;
    public static int s_OpenBoxID = -1;
    //if entering battle state
    public static bool battleStateIsEnter = false;
    //model for single hero to viewer
    public static bool heroModel = false;
    //model for sweep 
    public static bool SweepModel = false;
    //get index in campaign 
    public static int CampaignIndex = -1;

    public static bool ShowPvpButton = false;

    public static bool ShowPvpButton2 = false;

    public static float ShopTotalTime = 0.0f; //商店预算时间

    public static Vector3 InitPosition;
    public static Quaternion InitRotation;
    public static float InitfieldOfView;
    public static Vector3 LerpPosition;
    public static Quaternion LerpRotation;
    public static float LerpfieldOfView;
    public static Vector3 LerpPosition2;
    public static Quaternion LerpRotation2;
    public static float LerpfieldOfView2;
    public static float nearClipPlane;

    /// <summary>
    /// The constructor is public, so separate instances can exist alongside the one Instance()
    /// returns. The static fields are shared by all of them either way.
    /// </summary>
    public LevelUIData():base(){}
    /// <summary>
    /// Lazily creates the shared instance on first use and returns that same object on every later
    /// call. The instance fields, such as s_LevelUI, are the only state that differs between it and
    /// a directly constructed object.
    /// </summary>
    public static LevelUIData Instance()
    {
        if (_instance == null)
        {
            _instance = new LevelUIData();
            if (_instance == null)
            {
                Debug.LogError("Failed to create the instance of " + typeof(LevelUIData) + " as singleton!");
            }
        }
        return _instance;
    }
    /// <summary>
    /// Stores one cell of the battle table into DataManager.m_battle_info. m_Type and m_Float are
    /// not read, and mLineIndex is read only for column 5. Column numbers outside 0–36 fall through
    /// the switch without effect. Columns 34 and 35 are accepted but dropped on purpose.
    /// </summary>
    public void WriteDataToBattleInfo(int mLineIndex, int m_Index, char m_Type, String m_String, int m_Init, float m_Float)
    {
        switch (m_Index) 
        { 
            case 0:
                DataManager.m_battle_info.id = m_Init;
                break;
            case 1:
                DataManager.m_battle_info.name = m_String;
                break;
            case 2:
                DataManager.m_battle_info.chapterId = m_Init;
                break;
            case 3:
                DataManager.m_battle_info.preBattleId1 = m_Init;
                break;
            case 4:
                DataManager.m_battle_info.preBattleId2 = m_Init;
                break;		
            case 5:
                DataManager.m_battle_info.hideBattle = m_Init;
                // The line index is added whatever hideBattle's value is. The list therefore gets
                // one entry for every row that reaches column 5, and the same line again if that
                // row is ever rewritten.
                CheckHideLevelData.Add(mLineIndex);
                break;
            case 6:
                DataManager.m_battle_info.order = m_Init;
                break;
            case 7:
                DataManager.m_battle_info.difficulty = m_Init;
                break;
            case 8:
                DataManager.m_battle_info.group = m_Init;
                break;
            case 9:
                DataManager.m_battle_info.resID = m_String;
                break;
            case 10:
                DataManager.m_battle_info.consumePower = m_Init;
                break;
            case 11:
                DataManager.m_battle_info.dayChallengeNum = m_Init;
                break;
            case 12:
                DataManager.m_battle_info.raidGameMoney = m_Init;
                break;			
            case 13:
                DataManager.m_battle_info.raidGoldMoney = m_Init;
                break;						
            case 14:
                DataManager.m_battle_info.raidGoodsId = m_Init;
                break;						
            case 15:
                // The list is cleared first, because the record is shared between rows and would
                // otherwise keep the previous row's helpers.
                DataManager.m_battle_info.helperId.Clear();
                // Example: "3,,5" splits into ["3","","5"]. The first piece is not empty, the loop
                // skips the empty middle piece, and the list ends as [3,5].
                string[] strs = m_String.Split(',');
                if (strs != null && strs.Length > 0)
                {
                    // An empty cell splits into one empty string, so the break leaves the switch
                    // with an empty helper list. A cell that starts with a comma, such as ",3",
                    // also stops here, and its later ids are not read.
                    if (strs[0].Length == 0)
                    {
                        break;
                    }
                    for (int i = 0; i < strs.Length; i++)
                    {
                        // Empty pieces after the first are skipped. Any non-empty piece goes to
                        // int.Parse, which throws FormatException if it is not an integer.
                        if (strs[i].Length > 0)
                        {
                            DataManager.m_battle_info.helperId.Add(int.Parse(strs[i]));
                        }
                    }
                }
                break;	
            case 16:
                DataManager.m_battle_info.helperLevel = m_Init;
                break;	
            case 17:
                DataManager.m_battle_info.helperQulity = m_Init;
                break;	
            case 18:
                DataManager.m_battle_info.helperStar = m_Init;
                break;	
            case 19:
                DataManager.m_battle_info.helperFail = m_Init;
                break;	
            case 20:
            case 21:
            case 22:
            case 23:
            case 24:
                // Columns 20–24 fill showGoodsIds slots 0–4 in order. For example, column 22
                // writes slot 22-20=2. The array must already hold at least five entries.
                DataManager.m_battle_info.showGoodsIds[m_Index - 20] = m_Init;	
                break;						
            case 25:
                DataManager.m_battle_info.desc = m_String;
                break;		
            case 26:
                DataManager.m_battle_info.scene = m_Init;
                break;	
            case 27:
                DataManager.m_battle_info.showName = m_String;
                break;		
            case 28:
                DataManager.m_battle_info.npcTalk = m_String;
                break;	
            case 29:
                DataManager.m_battle_info.Terrain = m_String;
                break;		
            case 30:
                DataManager.m_battle_info.Music = m_String;
                break;		
            case 31:
                DataManager.m_battle_info.levelLimit = m_Init;
                break;		
            case 32:
                DataManager.m_battle_info.levelColorPal = m_String;
                break;	
            case 33:
                // Any positive value turns the flag on; zero and negative values turn it off.
                DataManager.m_battle_info.isGuide = m_Init > 0;
                break;
            case 34:
            // These two columns are read from the table but nothing is stored.
            case 35:
                break;
            case 36:
                DataManager.m_battle_info.showIcon = m_Init;
                break;
        }
    }

    /// <summary>
    /// Turns the collider objects of all six formation slots on or off together. Nothing happens
    /// when the scene has no m_LevelHeroPosition object.
    /// </summary>
    public void SetLevelHeroPositionColider(bool m_Enable)
    {
        if (SceneManager.Instance().m_LevelHeroPosition != null)
        {
            // GetComponent<BoxCollider>().gameObject is the Colider child itself, so SetActive
            // hides or shows that whole object, not just the collider component. If a path is not
            // found, FindChild returns null and the chain throws.
            SceneManager.Instance().m_LevelHeroPosition.transform.FindChild("0/gezi/Colider").GetComponent<BoxCollider>().gameObject.SetActive(m_Enable);
            SceneManager.Instance().m_LevelHeroPosition.transform.FindChild("1/gezi/Colider").GetComponent<BoxCollider>().gameObject.SetActive(m_Enable);
            SceneManager.Instance().m_LevelHeroPosition.transform.FindChild("2/gezi/Colider").GetComponent<BoxCollider>().gameObject.SetActive(m_Enable);
            // Slots 0–2 keep their Colider under "gezi" and slots 3–5 under "gezikong". Changing
            // the prefab's hierarchy means changing these six paths to match.
            SceneManager.Instance().m_LevelHeroPosition.transform.FindChild("3/gezikong/Colider").GetComponent<BoxCollider>().gameObject.SetActive(m_Enable);
            SceneManager.Instance().m_LevelHeroPosition.transform.FindChild("4/gezikong/Colider").GetComponent<BoxCollider>().gameObject.SetActive(m_Enable);
            SceneManager.Instance().m_LevelHeroPosition.transform.FindChild("5/gezikong/Colider").GetComponent<BoxCollider>().gameObject.SetActive(m_Enable);
        }
    }
    /// <summary>
    /// NPC怪物数据填充
    /// </summary>
    public void WriteDataToBattleNpc(int mLineIndex, int m_Index, char m_Type, String m_String, int m_Init, float m_Float)
    {
        // Fills DataManager.m_battle_npc. Columns 2–7 map one-to-one onto npcs[0]..npcs[5], so the
        // npcs array needs six entries. Other column numbers are ignored.
        switch (m_Index)
        {
            case 0:
                DataManager.m_battle_npc.id = m_Init;
                break;
            case 1:
                DataManager.m_battle_npc.group = m_Init;
                break;
            case 2:
                DataManager.m_battle_npc.npcs[0] = m_Init;
                break;
            case 3:
                DataManager.m_battle_npc.npcs[1] = m_Init;
                break;
            case 4:
                DataManager.m_battle_npc.npcs[2] = m_Init;
                break;
            case 5:
                DataManager.m_battle_npc.npcs[3] = m_Init;
                break;
            case 6:
                DataManager.m_battle_npc.npcs[4] = m_Init;
                break;
            case 7:
                DataManager.m_battle_npc.npcs[5] = m_Init;
                break;
            case 8:
                DataManager.m_battle_npc.bossGridId = m_Init;
                break;
        }
    }

    /// <summary>
    /// 章节奖励数据填充
    /// </summary>
    public void WriteDataToChapterAwards(int mLineIndex, int m_Index, char m_Type, String m_String, int m_Init, float m_Float)
    {
        // Fills DataManager.m_chapter_awards. Type/value and good-id/count columns alternate, and
        // a division by two turns each pair into a slot number.
        switch (m_Index)
        {
            case 0:
                DataManager.m_chapter_awards.id = m_Init;
                break;
            case 1:
                DataManager.m_chapter_awards.index = m_Init;
				// The stored id becomes the column-0 id plus the index. For example, id 100 with
				// index 3 gives 103. This only holds if column 0 is written before column 1 in the
				// same row; a later column-0 call would overwrite the sum.
				DataManager.m_chapter_awards.id += m_Init;
                break;
            case 2:
                DataManager.m_chapter_awards.star = m_Init;
                break;
            case 3:
            case 5:
            case 7:
                // Columns 3, 5 and 7 go to attrType slots 0, 1 and 2: (3-3)/2=0, (5-3)/2=1,
                // (7-3)/2=2. The value columns 4, 6 and 8 follow the same rule with 4 subtracted.
                DataManager.m_chapter_awards.attrType[(m_Index - 3) / 2] = m_Init;
                break;
            case 4:
            case 6:
            case 8:
                DataManager.m_chapter_awards.attrValue[(m_Index - 4) / 2] = m_Init;
                break;
            case 9:
            case 11:
            case 13:
                // Goods use the same pairing from column 9. For example, column 13 gives
                // goodId[(13-9)/2]=goodId[2], and its count comes from column 14 into goodNum[2].
                DataManager.m_chapter_awards.goodId[(m_Index - 9) / 2] = m_Init;
                break;
            case 10:
            case 12:
            case 14:
                DataManager.m_chapter_awards.goodNum[(m_Index - 10) / 2] = m_Init;
                break;
        }


    }

    /// <summary>
    /// 章节列表数据填充
    /// </summary>
    public void WriteDataToChapterInfo(int mLineIndex, int m_Index, char m_Type, String m_String, int m_Init, float m_Float)
    {
        // Fills DataManager.m_chapter_info. Columns 1 and 5 take the string form of the cell and
        // the rest take the int form.
        switch (m_Index)
        {
            case 0:
                DataManager.m_chapter_info.id = m_Init;
                break;
            case 1:
                DataManager.m_chapter_info.name = m_String;
                break;
            case 2:
                DataManager.m_chapter_info.roleLevel = m_Init;
                break;
            case 3:
                DataManager.m_chapter_info.preBattleID1 = m_Init;
                break;
            case 4:
                DataManager.m_chapter_info.preBattleID2 = m_Init;
                break;
            case 5:
                DataManager.m_chapter_info.orderName = m_String;
                break;
        }
    }

    /// <summary> 战斗对话 </summary>
    /// <param name="mLineIndex"></param>
    /// <param name="m_Index"></param>
    /// <param name="m_Type"></param>
    /// <param name="m_String"></param>
    /// <param name="m_Init"></param>
    /// <param name="m_Float"></param>
    public void WriteDataToBattleDialog(int mLineIndex, int m_Index, char m_Type, String m_String, int m_Init, float m_Float)
    {
        // Fills DataManager.m_battle_dialog. Odd columns fill the first-dialog slots and even
        // columns the after-dialog slots, each holding three strings.
        switch (m_Index)
        {
            case 0:
                DataManager.m_battle_dialog.id = m_Init;
                break;
            case 1:
            case 3:
            case 5:
                // Columns 1, 3 and 5 give slots 0, 1 and 2. The matching after-dialog column 2, 4
                // or 6 gives the same slot through (m_Index-2)/2.
                DataManager.m_battle_dialog.firstDialogs[(m_Index - 1) / 2] = m_String;
                break;
            case 2:
            case 4:
            case 6:
                DataManager.m_battle_dialog.afterDialogs[(m_Index - 2) / 2] = m_String;
                break;
        }
    }

    /// <summary> 战斗重置 </summary>
    /// <param name="mLineIndex"></param>
    /// <param name="m_Index"></param>
    /// <param name="m_Type"></param>
    /// <param name="m_String"></param>
    /// <param name="m_Init"></param>
    /// <param name="m_Float"></param>
    public void WriteDataToBattleReset(int mLineIndex, int m_Index, char m_Type, String m_String, int m_Init, float m_Float)
    {
        // Fills DataManager.m_battle_reset from its two int columns; other columns are ignored.
        switch (m_Index)
        {
            case 0:
                DataManager.m_battle_reset.resetTime = m_Init;
                break;
            case 1:
                DataManager.m_battle_reset.resetCost = m_Init;
                break;
        }
    }

    /// <summary> 任务线 </summary>
    /// <param name="mLineIndex"></param>
    /// <param name="m_Index"></param>
    /// <param name="m_Type"></param>
    /// <param name="m_String"></param>
    /// <param name="m_Init"></param>
    /// <param name="m_Float"></param>
    public void WriteDataToQuestLine(int mLineIndex, int m_Index, char m_Type, String m_String, int m_Init, float m_Float)
    {
        // The quest id list is stored as the raw cell string and is not split here, unlike the
        // comma lists in the goods tables.
        switch (m_Index)
        {
            case 0:
                DataManager.m_quest_line.lineId = m_Init;
                break;
            case 1:
                DataManager.m_quest_line.questIds = m_String;
                break;
        }
    }

    /// <summary> 奖励装备 </summary>
    /// <param name="mLineIndex"></param>
    /// <param name="m_Index"></param>
    /// <param name="m_Type"></param>
    /// <param name="m_String"></param>
    /// <param name="m_Init"></param>
    /// <param name="m_Float"></param>
    public void WriteDataToEquipList(int mLineIndex, int m_Index, char m_Type, String m_String, int m_Init, float m_Float)
    {
        // Fills DataManager.m_equip. Columns 0–10 use the layout shared by all the goods tables
        // below: id, name, goods type, image, description, recycle type and value, quality, level
        // limit, gain chapters, gain description. After that come the equipment's attribute
        // triples, enchant and material.
        switch (m_Index)
        {
            case 0:
                DataManager.m_equip.id = m_Init;
                break;
            case 1:
                DataManager.m_equip.name = m_String;
                break;
            case 2:
                // Casting an int to an enum type succeeds even when no named member has that
                // value, so an unexpected table value is stored as-is.
                DataManager.m_equip.goodsType = (goods_type)m_Init;
                break;
            case 3:
                DataManager.m_equip.imageId = m_Init;		
                break;
            case 4:
                DataManager.m_equip.desc = m_String;				
                break;
            case 5:
                DataManager.m_equip.recycleAttriType = m_Init;
                break;
            case 6:
                DataManager.m_equip.recycleAttriValue = m_Init;
                break;
            case 7:
                DataManager.m_equip.qualityType = m_Init;				
                break;
            case 8:
                DataManager.m_equip.lvLimit = m_Init;				
                break;
            case 9:		
                // Resetting to null first means an empty cell leaves null, not an empty array.
                // Readers of gainChapterIDs have to handle null.
                DataManager.m_equip.gainChapterIDs = null;
                // Example: "3,7" gives a new two-element array [3,7]. The array is sized from the
                // piece count, so each row gets its own array rather than reusing the previous
                // row's.
                string[] strs = m_String.Split(',');
                if (strs != null && strs.Length > 0)
                {
                    // An empty cell, or one starting with a comma, leaves the switch here with
                    // gainChapterIDs still null.
                    if (strs[0].Length == 0)
                    {
                        break;
                    }
                    DataManager.m_equip.gainChapterIDs = new int[strs.Length];
                    for (int i = 0; i < strs.Length; i++)
                    {
                        // Every piece goes straight to int.Parse, with none of the empty-piece
                        // skipping used for helperId. A piece that is not an integer throws
                        // FormatException, and the array allocated just before stays in the
                        // record.
                        DataManager.m_equip.gainChapterIDs[i] = int.Parse(strs[i]);
                    }
                }
                break;
            case 10:
                DataManager.m_equip.gainDesc = m_String;
                break;
            case 11:
                // Columns 11–25 form five triples of attribute id, value and enchant attribute.
                // The slot is (m_Index-11)/3 and the position in the triple is (m_Index-11)%3. For
                // example, column 17 gives slot 2, position 0, so attriIds[2].
                DataManager.m_equip.attriIds[0] = m_Init;
                break;
            case 12:
                DataManager.m_equip.attriValues[0] = m_Init;
                break;
            case 13:
                DataManager.m_equip.enchantAttris[0] = m_Init;
                break;
            case 14:
                DataManager.m_equip.attriIds[1] = m_Init;
                break;
            case 15:
                DataManager.m_equip.attriValues[1] = m_Init;
                break;
            case 16:
                DataManager.m_equip.enchantAttris[1] = m_Init;
                break;
            case 17:
                DataManager.m_equip.attriIds[2] = m_Init;
                break;
            case 18:
                DataManager.m_equip.attriValues[2] =m_Init;
                break;
            case 19:
                DataManager.m_equip.enchantAttris[2] = m_Init;
                break;
            case 20:
                DataManager.m_equip.attriIds[3] = m_Init;
                break;
            case 21:
                DataManager.m_equip.attriValues[3] = m_Init;
                break;
            case 22:
                DataManager.m_equip.enchantAttris[3] = m_Init;
                break;
            case 23:
                DataManager.m_equip.attriIds[4] = m_Init;
                break;
            case 24:
                DataManager.m_equip.attriValues[4] = m_Init;
                break;
            case 25:
                DataManager.m_equip.enchantAttris[4] = m_Init;
                break;
            case 26:
                DataManager.m_equip.enchant = m_Init;
                break;
			// Column 27 is the last column this table maps; any higher column is ignored.
			case 27:
				DataManager.m_equip.materail = m_Init;
				break;
        }
    }

    /// <summary> 附魔词条 </summary>
    /// <param name="mLineIndex"></param>
    /// <param name="m_Index"></param>
    /// <param name="m_Type"></param>
    /// <param name="m_String"></param>
    /// <param name="m_Init"></param>
    /// <param name="m_Float"></param>
    public void WriteDataToEnchantList(int mLineIndex, int m_Index, char m_Type, String m_String, int m_Init, float m_Float)
    {
        // Fills DataManager.m_pEnchant with the shared goods layout in columns 0–10 and one
        // enchant value in column 11. Empty cells in column 9 behave as in the equipment table.
        switch (m_Index)
        {
            case 0:
                DataManager.m_pEnchant.id = m_Init;
                break;
            case 1:
                DataManager.m_pEnchant.name = m_String;
                break;
            case 2:
                DataManager.m_pEnchant.goodsType = (goods_type)m_Init;
                break;
            case 3:
                DataManager.m_pEnchant.imageId = m_Init;		
                break;
            case 4:
                DataManager.m_pEnchant.desc = m_String;				
                break;
            case 5:
                DataManager.m_pEnchant.recycleAttriType = m_Init;
                break;
            case 6:
                DataManager.m_pEnchant.recycleAttriValue = m_Init;
                break;
            case 7:
                DataManager.m_pEnchant.qualityType = m_Init;				
                break;
            case 8:
                DataManager.m_pEnchant.lvLimit = m_Init;				
                break;
            case 9:
                DataManager.m_pEnchant.gainChapterIDs = null;
                string[] strs = m_String.Split(',');
                if (strs != null && strs.Length > 0)
                {
                    if (strs[0].Length == 0)
                    {
                        break;
                    }
                    DataManager.m_pEnchant.gainChapterIDs = new int[strs.Length];
                    for (int i = 0; i < strs.Length; i++)
                    {
                        DataManager.m_pEnchant.gainChapterIDs[i] = int.Parse(strs[i]);
                    }
                }
                break;
            case 10:
                DataManager.m_pEnchant.gainDesc = m_String;
                break;
            case 11:
                // Unlike the equipment table, column 11 here holds the enchant value, not an
                // attribute id.
                DataManager.m_pEnchant.enchant = m_Init;
                break;
        }
    }

    /// <summary> 奖励宝箱 </summary>
    /// <param name="mLineIndex"></param>
    /// <param name="m_Index"></param>
    /// <param name="m_Type"></param>
    /// <param name="m_String"></param>
    /// <param name="m_Init"></param>
    /// <param name="m_Float"></param>
    public void WriteDataToGoodsBox(int mLineIndex, int m_Index, char m_Type, String m_String, int m_Init, float m_Float)
    {
        // Fills DataManager.m_goodsBox. It uses the shared columns 0–8, but column 9 holds a key
        // id instead of a gain-chapter list, so this record never has gainChapterIDs set here.
        switch (m_Index)
        {
            case 0:
                DataManager.m_goodsBox.id = m_Init;
                break;
            case 1:
                DataManager.m_goodsBox.name = m_String;
                break;
            case 2:
                DataManager.m_goodsBox.goodsType = (goods_type)m_Init;
                break;
            case 3:
                DataManager.m_goodsBox.imageId = m_Init;
                break;
            case 4:
                DataManager.m_goodsBox.desc = m_String;
                break;
            case 5:
                DataManager.m_goodsBox.recycleAttriType = m_Init;
                break;
            case 6:
                DataManager.m_goodsBox.recycleAttriValue = m_Init;
                break;
            case 7:
                DataManager.m_goodsBox.qualityType = m_Init;
                break;
            case 8:
                DataManager.m_goodsBox.lvLimit = m_Init;
                break;
            case 9:
                DataManager.m_goodsBox.keyId = m_Init;
                break;
        }
    }

    /// <summary> 稀有道具 </summary>
    /// <param name="mLineIndex"></param>
    /// <param name="m_Index"></param>
    /// <param name="m_Type"></param>
    /// <param name="m_String"></param>
    /// <param name="m_Init"></param>
    /// <param name="m_Float"></param>
    public void WriteDataToRareList(int mLineIndex, int m_Index, char m_Type, String m_String, int m_Init, float m_Float)
    {
        // Fills DataManager.m_pRare with exactly the shared goods columns 0–10, including the
        // comma-separated gain chapter list in column 9.
        switch (m_Index)
        {
            case 0:
                DataManager.m_pRare.id = m_Init;
                break;
            case 1:
                DataManager.m_pRare.name = m_String;
                break;
            case 2:
                DataManager.m_pRare.goodsType = (goods_type)m_Init;
                break;
            case 3:
                DataManager.m_pRare.imageId = m_Init;		
                break;
            case 4:
                DataManager.m_pRare.desc = m_String;				
                break;
            case 5:
                DataManager.m_pRare.recycleAttriType = m_Init;
                break;
            case 6:
                DataManager.m_pRare.recycleAttriValue = m_Init;
                break;
            case 7:
                DataManager.m_pRare.qualityType = m_Init;				
                break;
            case 8:
                DataManager.m_pRare.lvLimit = m_Init;				
                break;
            case 9:
                DataManager.m_pRare.gainChapterIDs = null;
                string[] strs = m_String.Split(',');
                if (strs != null && strs.Length > 0)
                {
                    if (strs[0].Length == 0)
                    {
                        break;
                    }
                    DataManager.m_pRare.gainChapterIDs = new int[strs.Length];
                    for (int i = 0; i < strs.Length; i++)
                    {
                        DataManager.m_pRare.gainChapterIDs[i] = int.Parse(strs[i]);
                    }
                }
                break;
            case 10:
                DataManager.m_pRare.gainDesc = m_String;
                break;
        }
    }

    /// <summary>兵船数据填充</summary>
    /// <param name="mLineIndex"></param>
    /// <param name="m_Index"></param>
    /// <param name="m_Type"></param>
    /// <param name="m_String"></param>
    /// <param name="m_Init"></param>
    /// <param name="m_Float"></param>
    public void WriteDataToHeroShipList(int mLineIndex, int m_Index, char m_Type, String m_String, int m_Init, float m_Float)
    {
        // Fills DataManager.m_pHeroShip with the shared goods columns 0–10 and two more: an int in
        // column 11 and a second description string in column 12.
        switch (m_Index)
        {
            case 0:
                DataManager.m_pHeroShip.id = m_Init;
                break;
            case 1:
                DataManager.m_pHeroShip.name = m_String;
                break;
            case 2:
                DataManager.m_pHeroShip.goodsType = (goods_type)m_Init;
                break;
            case 3:
                DataManager.m_pHeroShip.imageId = m_Init;
                break;
            case 4:
                DataManager.m_pHeroShip.desc = m_String;
                break;
            case 5:
                DataManager.m_pHeroShip.recycleAttriType = m_Init;
                break;
            case 6:
                DataManager.m_pHeroShip.recycleAttriValue = m_Init;
                break;
            case 7:
                DataManager.m_pHeroShip.qualityType = m_Init;
                break;
            case 8:
                DataManager.m_pHeroShip.lvLimit = m_Init;
                break;
            case 9:
                DataManager.m_pHeroShip.gainChapterIDs = null;
                string[] strs = m_String.Split(',');
                if (strs != null && strs.Length > 0)
                {
                    if (strs[0].Length == 0)
                    {
                        break;
                    }
                    DataManager.m_pHeroShip.gainChapterIDs = new int[strs.Length];
                    for (int i = 0; i < strs.Length; i++)
                    {
                        DataManager.m_pHeroShip.gainChapterIDs[i] = int.Parse(strs[i]);
                    }
                }
                break;
            case 10:
                DataManager.m_pHeroShip.gainDesc = m_String; 
                break;
            case 11:
				// Taken from the int form of the cell, so the table is expected to give a number
				// here, not a formatted text.
				DataManager.m_pHeroShip.endDateRel = m_Init; 
                break;
			case 12:
				DataManager.m_pHeroShip.gainDescLess = m_String; 
				break;
        }
    }

    /// <summary>材料数据填充
    /// </summary>
    /// <param name="mLineIndex"></param>
    /// <param name="m_Index"></param>
    /// <param name="m_Type"></param>
    /// <param name="m_String"></param>
    /// <param name="m_Init"></param>
    /// <param name="m_Float"></param>
    public void WriteDataToMaterialList(int mLineIndex, int m_Index, char m_Type, String m_String, int m_Init, float m_Float)
    {
        // Fills DataManager.m_pMaterail with exactly the shared goods columns 0–10. The gain
        // chapter list behaves as in the equipment table: null when empty, int.Parse for each
        // piece.
        switch (m_Index)
        {
            case 0:
                DataManager.m_pMaterail.id = m_Init;
                break;
            case 1:
                DataManager.m_pMaterail.name = m_String;
                break;
            case 2:
                DataManager.m_pMaterail.goodsType = (goods_type)m_Init;
                break;
            case 3:
                DataManager.m_pMaterail.imageId = m_Init;		
                break;
            case 4:
                DataManager.m_pMaterail.desc = m_String;				
                break;
            case 5:
                DataManager.m_pMaterail.recycleAttriType = m_Init;
                break;
            case 6:
                DataManager.m_pMaterail.recycleAttriValue = m_Init;
                break;
            case 7:
                DataManager.m_pMaterail.qualityType = m_Init;				
                break;
            case 8:
                DataManager.m_pMaterail.lvLimit = m_Init;				
                break;
            case 9:
                DataManager.m_pMaterail.gainChapterIDs = null;
                string[] strs = m_String.Split(',');
                if (strs != null && strs.Length > 0)
                {
                    if (strs[0].Length == 0)
                    {
                        break;
                    }
                    DataManager.m_pMaterail.gainChapterIDs = new int[strs.Length];
                    for (int i = 0; i < strs.Length; i++)
                    {
                        DataManager.m_pMaterail.gainChapterIDs[i] = int.Parse(strs[i]);
                    }
                }
                break;
            case 10:
                DataManager.m_pMaterail.gainDesc = m_String;
                break;
        }
    }

    /// <summary>
    /// 觉醒
    /// </summary>
    /// <param name="mLineIndex"></param>
    /// <param name="m_Index"></param>
    /// <param name="m_Type"></param>
    /// <param name="m_String"></param>
    /// <param name="m_Init"></param>
    /// <param name="m_Float"></param>
    public void WriteDataToJueXingList(int mLineIndex, int m_Index, char m_Type, String m_String, int m_Init, float m_Float)
    {
        // Fills DataManager.m_pJueXing with the same eleven shared goods columns as the rare and
        // material tables.
        switch (m_Index)
        {
            case 0:
                DataManager.m_pJueXing.id = m_Init;
                break;
            case 1:
                DataManager.m_pJueXing.name = m_String;
                break;
            case 2:
                DataManager.m_pJueXing.goodsType = (goods_type)m_Init;
                break;
            case 3:
                DataManager.m_pJueXing.imageId = m_Init;		
                break;
            case 4:
                DataManager.m_pJueXing.desc = m_String;				
                break;
            case 5:
                DataManager.m_pJueXing.recycleAttriType = m_Init;
                break;
            case 6:
                DataManager.m_pJueXing.recycleAttriValue = m_Init;
                break;
            case 7:
                DataManager.m_pJueXing.qualityType = m_Init;				
                break;
            case 8:
                DataManager.m_pJueXing.lvLimit = m_Init;				
                break;
            case 9:
                DataManager.m_pJueXing.gainChapterIDs = null;
                string[] strs = m_String.Split(',');
                if (strs != null && strs.Length > 0)
                {
                    if (strs[0].Length == 0)
                    {
                        break;
                    }
                    DataManager.m_pJueXing.gainChapterIDs = new int[strs.Length];
                    for (int i = 0; i < strs.Length; i++)
                    {
                        DataManager.m_pJueXing.gainChapterIDs[i] = int.Parse(strs[i]);
                    }
                }
                break;
            case 10:
                DataManager.m_pJueXing.gainDesc = m_String;
                break;
        }
    }
    /// <summary>
    /// 英雄碎片数据表
    /// </summary>
    /// <param name="mLineIndex"></param>
    /// <param name="m_Index"></param>
    /// <param name="m_Type"></param>
    /// <param name="m_String"></param>
    /// <param name="m_Init"></param>
    /// <param name="m_Float"></param>
    public void WriteDataToEquipChipList(int mLineIndex, int m_Index, char m_Type, String m_String, int m_Init, float m_Float)
    {
        // Fills DataManager.m_pEquipChip with the same eleven shared goods columns. Only columns
        // 0–10 are mapped.
        switch (m_Index)
        {
            case 0:
                DataManager.m_pEquipChip.id = m_Init;
                break;
            case 1:
                DataManager.m_pEquipChip.name = m_String;
                break;
            case 2:
                DataManager.m_pEquipChip.goodsType = (goods_type)m_Init;
                break;
            case 3:
                DataManager.m_pEquipChip.imageId = m_Init;		
                break;
            case 4:
                DataManager.m_pEquipChip.desc = m_String;				
                break;
            case 5:
                DataManager.m_pEquipChip.recycleAttriType = m_Init;
                break;
            case 6:
                DataManager.m_pEquipChip.recycleAttriValue = m_Init;
                break;
            case 7:
                DataManager.m_pEquipChip.qualityType = m_Init;				
                break;
            case 8:
                DataManager.m_pEquipChip.lvLimit = m_Init;				
                break;
            case 9:
                DataManager.m_pEquipChip.gainChapterIDs = null;
                string[] strs = m_String.Split(',');
                if (strs != null && strs.Length > 0)
                {
                    if (strs[0].Length == 0)
                    {
                        break;
                    }
                    DataManager.m_pEquipChip.gainChapterIDs = new int[strs.Length];
                    for (int i = 0; i < strs.Length; i++)
                    {
                        DataManager.m_pEquipChip.gainChapterIDs[i] = int.Parse(strs[i]);
                    }
                }
                break;
            case 10:
                DataManager.m_pEquipChip.gainDesc = m_String;
                break;
        }
    }

    /// <summary>
    /// 体力药表
    /// </summary>
    /// <param name="mLineIndex"></param>
    /// <param name="m_Index"></param>
    /// <param name="m_Type"></param>
    /// <param name="m_String"></param>
    /// <param name="m_Init"></param>
    /// <param name="m_Float"></param>
    public void WriteDataToGoodsPowerList(int mLineIndex, int m_Index, char m_Type, String m_String, int m_Init, float m_Float)
    {
        // Fills DataManager.m_pPower. Column 9 holds the power amount, which moves the gain
        // chapter list to column 10 and its description to column 11.
        switch (m_Index)
        {
            case 0:
                DataManager.m_pPower.id = m_Init;
                break;
            case 1:
                DataManager.m_pPower.name = m_String;
                break;
            case 2:
                DataManager.m_pPower.goodsType = (goods_type)m_Init;
                break;
            case 3:
                DataManager.m_pPower.imageId = m_Init;		
                break;
            case 4:
                DataManager.m_pPower.desc = m_String;				
                break;
            case 5:
                DataManager.m_pPower.recycleAttriType = m_Init;
                break;
            case 6:
                DataManager.m_pPower.recycleAttriValue = m_Init;
                break;
            case 7:
                DataManager.m_pPower.qualityType = m_Init;				
                break;
            case 8:
                DataManager.m_pPower.lvLimit = m_Init;				
                break;
            case 9:
                DataManager.m_pPower.power = m_Init;
                break;
            case 10:
                // Same parsing as the other goods tables, only one column later. An empty cell
                // leaves null, and "2,4" gives [2,4].
                DataManager.m_pPower.gainChapterIDs = null;
                string[] strs = m_String.Split(',');
                if (strs != null && strs.Length > 0)
                {
                    if (strs[0].Length == 0)
                    {
                        break;
                    }
                    DataManager.m_pPower.gainChapterIDs = new int[strs.Length];
                    for (int i = 0; i < strs.Length; i++)
                    {
                        DataManager.m_pPower.gainChapterIDs[i] = int.Parse(strs[i]);
                    }
                }
                break;
            case 11:
                DataManager.m_pPower.gainDesc = m_String;
                break;
        }
    }

    /// <summary>
    /// 属性药表
    /// </summary>
    /// <param name="mLineIndex"></param>
    /// <param name="m_Index"></param>
    /// <param name="m_Type"></param>
    /// <param name="m_String"></param>
    /// <param name="m_Init"></param>
    /// <param name="m_Float"></param>
    public void WriteDataToGoodsAttrList(int mLineIndex, int m_Index, char m_Type, String m_String, int m_Init, float m_Float)
    {
        // Fills DataManager.m_pAttr. Columns 9–12 hold two attribute type/value pairs, which moves
        // the gain chapter list to column 13 and its description to 14.
        switch (m_Index)
        {
            case 0:
                DataManager.m_pAttr.id = m_Init;
                break;
            case 1:
                DataManager.m_pAttr.name = m_String;
                break;
            case 2:
                DataManager.m_pAttr.goodsType = (goods_type)m_Init;
                break;
            case 3:
                DataManager.m_pAttr.imageId = m_Init;		
                break;
            case 4:
                DataManager.m_pAttr.desc = m_String;				
                break;
            case 5:
                DataManager.m_pAttr.recycleAttriType = m_Init;
                break;
            case 6:
                DataManager.m_pAttr.recycleAttriValue = m_Init;
                break;
            case 7:
                DataManager.m_pAttr.qualityType = m_Init;				
                break;
            case 8:
                DataManager.m_pAttr.lvLimit = m_Init;				
                break;
            case 9:
                // Stored in named fields, not arrays, so this table supports exactly two attribute
                // pairs.
                DataManager.m_pAttr.attType1 = m_Init;
                break;
            case 10:
                DataManager.m_pAttr.attValue1 = m_Init;
                break;
            case 11:
                DataManager.m_pAttr.attType2 = m_Init;
                break;
            case 12:
                DataManager.m_pAttr.attValue2 = m_Init;
                break;
            case 13:
                // An empty cell leaves null. Otherwise each comma piece goes through int.Parse, as
                // in the other goods tables.
                DataManager.m_pAttr.gainChapterIDs = null;
                string[] strs = m_String.Split(',');
                if (strs != null && strs.Length > 0)
                {
                    if (strs[0].Length == 0)
                    {
                        break;
                    }
                    DataManager.m_pAttr.gainChapterIDs = new int[strs.Length];
                    for (int i = 0; i < strs.Length; i++)
                    {
                        DataManager.m_pAttr.gainChapterIDs[i] = int.Parse(strs[i]);
                    }
                }
                break;
            case 14:
                DataManager.m_pAttr.gainDesc = m_String;
                break;
        }
    }

    /// <summary>
    /// VIP道具表
    /// </summary>
    /// <param name="mLineIndex"></param>
    /// <param name="m_Index"></param>
    /// <param name="m_Type"></param>
    /// <param name="m_String"></param>
    /// <param name="m_Init"></param>
    /// <param name="m_Float"></param>
    public void WriteDataToGoodsVipList(int mLineIndex, int m_Index, char m_Type, String m_String, int m_Init, float m_Float)
    {
        // Fills DataManager.m_pVip. Column 9 holds the extra vip value, so the gain chapters sit
        // in column 10 and their description in column 11, as in the power table.
        switch (m_Index)
        {
            case 0:
                DataManager.m_pVip.id = m_Init;
                break;
            case 1:
                DataManager.m_pVip.name = m_String;
                break;
            case 2:
                DataManager.m_pVip.goodsType = (goods_type)m_Init;
                break;
            case 3:
                DataManager.m_pVip.imageId = m_Init;		
                break;
            case 4:
                DataManager.m_pVip.desc = m_String;				
                break;
            case 5:
                DataManager.m_pVip.recycleAttriType = m_Init;
                break;
            case 6:
                DataManager.m_pVip.recycleAttriValue = m_Init;
                break;
            case 7:
                DataManager.m_pVip.qualityType = m_Init;				
                break;
            case 8:
                DataManager.m_pVip.lvLimit = m_Init;				
                break;
            case 9:
                DataManager.m_pVip.vip = m_Init;
                break;
            case 10:
                DataManager.m_pVip.gainChapterIDs = null;
                string[] strs = m_String.Split(',');
                if (strs != null && strs.Length > 0)
                {
                    if (strs[0].Length == 0)
                    {
                        break;
                    }
                    DataManager.m_pVip.gainChapterIDs = new int[strs.Length];
                    for (int i = 0; i < strs.Length; i++)
                    {
                        DataManager.m_pVip.gainChapterIDs[i] = int.Parse(strs[i]);
                    }
                }
                break;
            case 11:
                DataManager.m_pVip.gainDesc = m_String;
                break;
        }
    }

    /// <summary>
    /// 技能点道具表
    /// </summary>
    /// <param name="mLineIndex"></param>
    /// <param name="m_Index"></param>
    /// <param name="m_Type"></param>
    /// <param name="m_String"></param>
    /// <param name="m_Init"></param>
    /// <param name="m_Float"></param>
    public void WriteDataToGoodsSkillPointList(int mLineIndex, int m_Index, char m_Type, String m_String, int m_Init, float m_Float)
    {
        // Fills DataManager.m_pSkillPoint. Column 9 holds the skill point amount, with the gain
        // chapter list in column 10 and its description in 11.
        switch (m_Index)
        {
            case 0:
                DataManager.m_pSkillPoint.id = m_Init;
                break;
            case 1:
                DataManager.m_pSkillPoint.name = m_String;
                break;
            case 2:
                DataManager.m_pSkillPoint.goodsType = (goods_type)m_Init;
                break;
            case 3:
                DataManager.m_pSkillPoint.imageId = m_Init;		
                break;
            case 4:
                DataManager.m_pSkillPoint.desc = m_String;				
                break;
            case 5:
                DataManager.m_pSkillPoint.recycleAttriType = m_Init;
                break;
            case 6:
                DataManager.m_pSkillPoint.recycleAttriValue = m_Init;
                break;
            case 7:
                DataManager.m_pSkillPoint.qualityType = m_Init;				
                break;
            case 8:
                DataManager.m_pSkillPoint.lvLimit = m_Init;				
                break;
            case 9:
                DataManager.m_pSkillPoint.skillPoint = m_Init;
                break;
            case 10:
                DataManager.m_pSkillPoint.gainChapterIDs = null;
                string[] strs = m_String.Split(',');
                if (strs != null && strs.Length > 0)
                {
                    if (strs[0].Length == 0)
                    {
                        break;
                    }
                    DataManager.m_pSkillPoint.gainChapterIDs = new int[strs.Length];
                    for (int i = 0; i < strs.Length; i++)
                    {
                        DataManager.m_pSkillPoint.gainChapterIDs[i] = int.Parse(strs[i]);
                    }
                }
                break;
            case 11:
                DataManager.m_pSkillPoint.gainDesc = m_String;
                break;
        }
    }

    /// <summary>
    /// 回忆道具
    /// </summary>
    /// <param name="mLineIndex"></param>
    /// <param name="m_Index"></param>
    /// <param name="m_Type"></param>
    /// <param name="m_String"></param>
    /// <param name="m_Init"></param>
    /// <param name="m_Float"></param>
    public void WriteDataToGoodsLoyaltyFoodList(int mLineIndex, int m_Index, char m_Type, String m_String, int m_Init, float m_Float)
    {
        // Fills DataManager.m_pLoyaltyFood. Column 9 holds the loyalty amount, with the gain
        // chapter list in column 10 and its description in 11.
        switch (m_Index)
        {
            case 0:
                DataManager.m_pLoyaltyFood.id = m_Init;
                break;
            case 1:
                DataManager.m_pLoyaltyFood.name = m_String;
                break;
            case 2:
                DataManager.m_pLoyaltyFood.goodsType = (goods_type)m_Init;
                break;
            case 3:
                DataManager.m_pLoyaltyFood.imageId = m_Init;		
                break;
            case 4:
                DataManager.m_pLoyaltyFood.desc = m_String;				
                break;
            case 5:
                DataManager.m_pLoyaltyFood.recycleAttriType = m_Init;
                break;
            case 6:
                DataManager.m_pLoyaltyFood.recycleAttriValue = m_Init;
                break;
            case 7:
                DataManager.m_pLoyaltyFood.qualityType = m_Init;				
                break;
            case 8:
                DataManager.m_pLoyaltyFood.lvLimit = m_Init;				
                break;
            case 9:
                DataManager.m_pLoyaltyFood.loyalty = m_Init;
                break;
            case 10:
                DataManager.m_pLoyaltyFood.gainChapterIDs = null;
                string[] strs = m_String.Split(',');
                if (strs != null && strs.Length > 0)
                {
                    if (strs[0].Length == 0)
                    {
                        break;
                    }
                    DataManager.m_pLoyaltyFood.gainChapterIDs = new int[strs.Length];
                    for (int i = 0; i < strs.Length; i++)
                    {
                        DataManager.m_pLoyaltyFood.gainChapterIDs[i] = int.Parse(strs[i]);
                    }
                }
                break;
            case 11:
                DataManager.m_pLoyaltyFood.gainDesc = m_String;
                break;
        }
    }
    /// <summary>
    /// 商城优先排序道具
    /// </summary>
    /// <param name="mLineIndex"></param>
    /// <param name="m_Index"></param>
    /// <param name="m_Type"></param>
    /// <param name="m_String"></param>
    /// <param name="m_Init"></param>
    /// <param name="m_Float"></param>
    public void WriteDataToShopOrder(int mLineIndex, int m_Index, char m_Type, String m_String, int m_Init, float m_Float)
    {
        // Fills DataManager.m_pShopOrder from three columns: an int type, a name string and an int
        // level. Other columns are ignored.
        switch (m_Index)
        {
            case 0:
                DataManager.m_pShopOrder.m_nType = m_Init;
                break;
            case 1:
                DataManager.m_pShopOrder.m_pName = m_String;
                break;
            case 2:
                DataManager.m_pShopOrder.m_nLevel = m_Init;
                break;
        }
    }
    //UI 任务
    public void WriteDataToQuestQuest(int mLineIndex, int m_Index, char m_Type, String m_String, int m_Init, float m_Float)
    {
        // Fills DataManager.m_quest_quest. Columns 0–11 are single fields, 12–23 are two blocks of
        // interleaved pairs, and column 24 is the list id.
        switch (m_Index)
        {
            case 0:
                DataManager.m_quest_quest.id = m_Init;
                break;
            case 1:
                DataManager.m_quest_quest.icon = m_Init;
                break;
            case 2:
                DataManager.m_quest_quest.quality = m_Init;
                break;
            case 3:
                DataManager.m_quest_quest.type = m_Init;
                break;
            case 4:
                DataManager.m_quest_quest.name = m_String;
                break;
            case 5:
                DataManager.m_quest_quest.desc = m_String;
                break;
            case 6:
                DataManager.m_quest_quest.rolelvMin = m_Init;
                break;
            case 7:
                DataManager.m_quest_quest.roleLvMax = m_Init;
                break;
            case 8:
                DataManager.m_quest_quest.condType = m_Init;
                break;
            case 9:
                DataManager.m_quest_quest.condData1 = m_Init;
                break;
            case 10:
                DataManager.m_quest_quest.condData2 = m_Init;
                break;
            case 11:
                DataManager.m_quest_quest.goTo = m_Init;
                break;
            case 12:
                // Columns 12–17 alternate type and value, so the slot is (m_Index-12)/2. For
                // example, column 16 gives attriType[2] and column 17 gives attriValue[2].
                DataManager.m_quest_quest.attriType[0] = m_Init;
                break;
            case 13:
                DataManager.m_quest_quest.attriValue[0] = m_Init;
                break;
            case 14:
                DataManager.m_quest_quest.attriType[1] = m_Init;
                break;
            case 15:
                DataManager.m_quest_quest.attriValue[1] = m_Init;
                break;
            case 16:
                DataManager.m_quest_quest.attriType[2] = m_Init;
                break;
            case 17:
                DataManager.m_quest_quest.attriValue[2] = m_Init;
                break;
            case 18:
                // Columns 18–23 pair goods ids with counts in the same way. The slot is
                // (m_Index-18)/2, so column 21 gives goodsNum[1].
                DataManager.m_quest_quest.goodsId[0] = m_Init;
                break;
            case 19:
                DataManager.m_quest_quest.goodsNum[0] = m_Init;
                break;
            case 20:
                DataManager.m_quest_quest.goodsId[1] = m_Init;
                break;
            case 21:
                DataManager.m_quest_quest.goodsNum[1] = m_Init;
                break;
            case 22:
                DataManager.m_quest_quest.goodsId[2] = m_Init;
                break;
            case 23:
                DataManager.m_quest_quest.goodsNum[2] = m_Init;
                break;
			case 24:
				// The last mapped column; column numbers above 24 are ignored.
				DataManager.m_quest_quest.listID = m_Init;
				break;
        }
    }

    /// <summary>
    /// 初始化阵容英雄头像UI
    /// </summary>
    /// <param name="_Actor"></param>
    /// <param name="_Index"></param>
    public void NotifyInitLineupPanel_HeorUI(GameObject _Actor,int _Index,int m_HeroType)
    {
        // Appends one hero head to the three parallel lists in the same order, so their counts
        // stay equal as long as only this method and ClearHeroHeadArray change them.
        m_ActorHeroData.Add(_Actor);
        m_ActorHeroIndex.Add(_Index);
        m_ActorHeroType.Add(m_HeroType);
        // SetFlag is called on the shared Instance(), not on this, so the flag lands on the
        // singleton even when the method runs on another instance.
        Instance().SetFlag(256, 0);
    }
    /// <summary>
    /// Empties all three parallel lists together so that their indices stay aligned.
    /// </summary>
    public void ClearHeroHeadArray()
    {
        m_ActorHeroData.Clear();
        m_ActorHeroIndex.Clear();
        m_ActorHeroType.Clear();
    }
	/// <summary>
	/// 修改阵容英雄开关状态
	/// </summary>
	public static bool[] HeroActive;
	/// <summary>
	/// Read together with HeroActive by CheckCurHereActive. A slot that is inactive and not
	/// disabled is always a valid choice; an inactive disabled slot is chosen only when the caller
	/// passes m_IsSelect.
	/// </summary>
	public static bool[] HeroDisable;
	public static string[] HeroActiveName;
	public static GameObject[] HeroObject;
    public static GameObject CurActiveHeroObject;
	/// <summary>
	/// World positions of the formation slots. ResetHeroActive refills them on every call.
	/// </summary>
	public static Vector3[] HeroPositon;
	/// <summary>
	/// Three positions sharing the z values of slots 0–2 (-1.67, -2.29, -2.91) but at x 0.45.
	/// </summary>
	public static Vector3[] HeroRebornPosition;
    public static string TeamButtonBackUp ;
    public static bool m_CurTeamAlreadLineUp = false;
    public static string FreshCurHeroPositionIndex = "Change_Head";
    public static string FreshCurHeroPositionGeZi = "Change_Head_Gezi";
    public static string CurHeroHeadSelectBg_ParentName = "HeroButton_";
    public static string CurHeroHeadSelectBg_Name = "Img_Head_Tab";

	/// <summary>
	/// 重置阵容英雄状态开关
	/// </summary>
	public void ResetHeroActive(bool m_CurType)
	{
		// Each call allocates new arrays sized by LevelSelectDataManager.m_CurSelectHeroMax,
		// dropping the old contents, including any GameObjects in HeroObject. Every other slot
		// method indexes these arrays, so this must run first.
		HeroActive = new bool[LevelSelectDataManager.m_CurSelectHeroMax];
		HeroDisable = new bool[LevelSelectDataManager.m_CurSelectHeroMax];
		HeroActiveName = new string[LevelSelectDataManager.m_CurSelectHeroMax];
		HeroObject = new GameObject[LevelSelectDataManager.m_CurSelectHeroMax];
		
		HeroPositon = new Vector3[LevelSelectDataManager.m_CurSelectHeroMax];
		// Indices 0–5 are written directly, so m_CurSelectHeroMax must be at least 6 or this
		// throws IndexOutOfRangeException. Slots 3–5 sit at smaller x than slots 0–2, matching the
		// two groups in SetLevelHeroPositionColider.
		HeroPositon[0] = new Vector3(1.71f, 0.01f, -1.67f);
		HeroPositon[1] = new Vector3(1.85f, 0.01f, -2.29f);
		HeroPositon[2] = new Vector3(1.65f, 0.01f, -2.91f);
		HeroPositon[3] = new Vector3(1.00f, 0.01f, -1.55f);
		HeroPositon[4] = new Vector3(1.09f, 0.01f, -2.191f);	
		HeroPositon[5] = new Vector3(0.97f, 0.01f, -2.89f);
		
		// This array always has three entries, whatever m_CurSelectHeroMax is.
		HeroRebornPosition = new Vector3[3];
		HeroRebornPosition[0] = new Vector3(0.45f, 0.00f, -1.67f);
		HeroRebornPosition[1] = new Vector3(0.45f, 0.00f, -2.29f);
		HeroRebornPosition[2] = new Vector3(0.45f, 0.00f, -2.91f);		
		// Every slot gets the same value in both arrays. Passing false leaves every slot free and
		// enabled; passing true marks every slot occupied and disabled. Names are cleared in both
		// cases.
		for(int i = 0 ; i < HeroActive.Length ; i++ )
		{
			HeroActive[i] = m_CurType;
			HeroDisable[i] = m_CurType;
            HeroActiveName[i] = string.Empty;
		}
	}
	/// <summary>
	/// Marks one slot occupied or free and keeps HeroActiveName in step. Indices at or beyond the
	/// array length are silently ignored; there is no check for negative indices.
	/// </summary>
	public void SetHereActive(int m_CurNumber,bool m_Enable,string m_HeroName)
	{
		if(m_CurNumber < HeroActive.Length)
		{
			HeroActive[m_CurNumber] = m_Enable;
			// Freeing a slot also makes it the current slot in m_CurHeroActive, so the next
			// placement can go where a hero was just removed.
			if(m_Enable == false)
			{
				m_CurHeroActive = m_CurNumber;
				HeroActiveName[m_CurNumber] = string.Empty;
			}
			else
			{
				HeroActiveName[m_CurNumber] = m_HeroName;
			}
		}
	}										
	/// <summary>
	/// No range check: an index outside HeroActive throws.
	/// </summary>
	public bool CheckCurHeroActive(int m_CurNumber)
	{
		return HeroActive[m_CurNumber];
	}
    /// <summary>
    /// Returns the highest occupied slot index, or -1 when none is occupied. For example, occupancy
    /// [T,F,T,F,F,F] returns 2.
    /// </summary>
    public int GetLastActiveHeroNumber()
    {
        int m_Last = -1;
        for (int i = 0; i < HeroActive.Length; i++)
         {
              if (HeroActive[i])
              {
                  m_Last = i;
              }
         }
        return m_Last;
    }
    /// <summary>
    /// Counts occupied slots; the same [T,F,T,F,F,F] gives 2.
    /// </summary>
    public int GetCurActiveHeroCount()
    {
        int m_Last = 0;
        for (int i = 0; i < HeroActive.Length; i++)
        {
            if (HeroActive[i])
            {
                m_Last ++;
            }
        }
        return m_Last;
    }
   /// <summary>
   /// Picks a free slot for a hero and stores it in m_CurHeroActive. When m_CheckActive is false it
   /// skips the search and returns whatever m_CurHeroActive already holds, which may be a slot
   /// freed by SetHereActive.
   /// </summary>
   public int CheckCurHereActive(bool m_CheckActive , string m_HeroName , RangeType _AtkRange ,bool m_IsSelect)
   {
	   int i;
       if (m_CheckActive)
       {
		   m_CurHeroActive = -1;
		   // Far-range heroes search from slot 3; all others from slot 0. A near hero can still
		   // end up in slots 3–5 when 0–2 are taken, because its scan runs to the end of the
		   // array.
		   if(_AtkRange == RangeType.Far)
			   i = 3;
		   else
			   i = 0;		   
           for (; i < HeroActive.Length; i++)
           {			   
               // The first inactive, enabled slot wins at once. Within the scan, order decides: a
               // lower slot that is inactive but disabled wins over a later enabled one only when
               // m_IsSelect is true.
               if (HeroActive[i] == false && HeroDisable[i] == false )
               {
				   m_CurHeroActive = i;
                   return m_CurHeroActive;
               }
			   else
			   {
				   // Reached either because the slot is occupied or because it is free but
				   // disabled; only the free-but-disabled case can be returned, and only when
				   // m_IsSelect is set.
				   if (HeroActive[i] == false)
				   {
					   if(m_IsSelect)
					   {
						   m_CurHeroActive = i;
						   return m_CurHeroActive;
					   }
				   }				   				
			   }				
           }
		   // Far heroes wrap to slots 0–2 if 3 onwards gave nothing. For example, occupancy
		   // [F,F,F,T,T,T] with nothing disabled yields slot 0.
		   if(_AtkRange == RangeType.Far)
		   {
			   for ( i = 0 ; i < 3; i++)
			   {
				   if (HeroActive[i] == false && HeroDisable[i] == false )
				   {
					   m_CurHeroActive = i;
					   return m_CurHeroActive;
				   }
				   else
				   {
					   if (HeroActive[i] == false)
					   {
						   if(m_IsSelect)
						   {
							   m_CurHeroActive = i;
							   return m_CurHeroActive;
						   }
					   }				   				
				   }				
			   }
		   }
       }
       // Still -1 when the search found nothing, because m_CurHeroActive was reset at the start of
       // the search.
       return m_CurHeroActive;
   }
   /// <summary>
   /// Like CheckCurHeroActive, this indexes HeroDisable without a range check.
   /// </summary>
   public bool CheckCurHeroDisable(int m_CurNumber)
   {
       return HeroDisable[m_CurNumber];
   }
   /// <summary>
   /// Changes only the disabled flag; occupancy and names stay as they are.
   /// </summary>
   public void SetCurHeroDisable(int m_CurNumber,bool m_Disable)
   {
       HeroDisable[m_CurNumber] = m_Disable;
   }
   /// <summary>
   /// Returns false when a hero with the same m_CaseID is already in
   /// LevelSelectDataManager.LineupPanelHeroData, and true otherwise. Null entries are skipped, so
   /// an empty lineup returns true.
   /// </summary>
   public bool CheckCurHeroActiveByIndex(LevelSelectData _Data)
   {
       for (int i = 0; i < LevelSelectDataManager.LineupPanelHeroData.Length; i++)
       {
           if (LevelSelectDataManager.LineupPanelHeroData[i] != null &&
               _Data.m_CaseID == LevelSelectDataManager.LineupPanelHeroData[i].m_CaseID)
           {
               return false;
           }
       }
       return true;
   }
   /// <summary>
   /// Returns the static CurActiveHeroObject as it is; this method never assigns it.
   /// </summary>
   public GameObject GetCurActiveHeroPosition()
	{
        return CurActiveHeroObject;	
	}
   /// <summary>
   /// 加载关卡-英雄交互信息的更新引用处
   /// </summary>
   /// <param name="pObj"></param>
   public void NotifyLoadMapRecordItem(GameObject pObj)
   {
       // Read before the new item is reparented, so it equals the new child's zero-based position
       // under MapRecordTable.
       int nNewIndex = s_LevelUI.MapRecordTable.transform.childCount;
       pObj.transform.parent = s_LevelUI.MapRecordTable.transform;
       UtilTools.InitGameObject(pObj);
       MapEventItemUI pItemUI = pObj.AddComponent<MapEventItemUI>();
       // The long base makes every name a fixed-width eleven-digit string while m_index stays
       // below ten billion. For example, m_index 5 gives "10000000005", so comparing names as
       // strings follows creation order.
       pItemUI.name = (10000000000 + MapEventItemUI.m_index).ToString();
       ++MapEventItemUI.m_index;
       pItemUI.Init();
       // Init runs before SetMapRecordItemInfo, so the component is prepared before its content is
       // filled in.
       s_LevelUI.SetMapRecordItemInfo(pItemUI, nNewIndex);
       // Both calls on the NGUI scroll view run after the item is added: ResetPosition moves the
       // view back to its start, and InvalidateBounds makes the view measure its contents again.
       s_LevelUI.MapRecordContens.transform.GetComponent<UIScrollView>().ResetPosition();
       s_LevelUI.MapRecordContens.transform.GetComponent<UIScrollView>().InvalidateBounds();

   }
   /// <summary>
   /// 加速飞艇不需要跑地图直接到
   /// </summary>
   public void SetFakeAirShip()
   {
       // The current speed is saved here and put back after the jump, so only the GoToObjectTarget
       // call runs at 40.
       float fSpeed = MapAirShip.s_AirShipSpeed;
       MapAirShip.s_AirShipSpeed = 40;
       MapSystem.GoToObjectTarget(12, 12, 3, MapSystem.s_pDemoBegin);
       // Backdates the start time by 60% of the trip's total time so the ship appears that far
       // along its route. For example, with m_AllTime 10 the start is moved 6 seconds back.
       // m_AllTime is read after GoToObjectTarget.
       MapSystem.s_pAirShipComponant.m_StartTime = Time.realtimeSinceStartup - MapSystem.s_pAirShipComponant.m_AllTime * 0.6f;
       MapAirShip.s_AirShipSpeed = fSpeed;
       // Hides the airship's time display after the jump.
       MapAirShip.m_TimeObj.SetActive(false);
   }
   /// <summary>
   /// 加速飞艇不需要跑地图直接到 飞艇需要设置到右下角的最后位置防止循环时的跳跃
   /// </summary>
   public void SetFakeAirShip2()
   {
       float fSpeed = MapAirShip.s_AirShipSpeed;
       MapAirShip.s_AirShipSpeed = 40;
       MapSystem.GoToObjectTarget(12, 12, 3, MapSystem.s_pDemoBegin);
       // Same jump as SetFakeAirShip, but only 15% of the trip is skipped. For example, with
       // m_AllTime 10 the start is moved 1.5 seconds back.
       MapSystem.s_pAirShipComponant.m_StartTime = Time.realtimeSinceStartup - MapSystem.s_pAirShipComponant.m_AllTime * 0.15f;
       MapAirShip.s_AirShipSpeed = fSpeed;
       MapAirShip.m_TimeObj.SetActive(false);
       // Unlike SetFakeAirShip, this also sets MapAirShip.sSetEndPos.
       MapAirShip.sSetEndPos = true;

   }
    /// <summary>
    /// 关卡帮助相关
    /// </summary>
    public static bool s_bLevelHeperExist = false;  //关卡帮助存在，不点击继续关卡，不启动呼吸闪光
    /// <summary>
    /// Public static switch; nothing in this class reads or writes it apart from the initializer.
    /// </summary>
    public static bool s_bShowLevelHeperFinger = false;  //显示弹出关卡帮助方式中英雄可上阵提示手指
	/// <summary>
	/// 全民乱斗相关
	/// </summary>
	public static bool s_enterFromZuiQiang = false;  //进入关卡界面从最强阵容
	/// <summary>
	/// These two entry flags, like s_enterFromZuiQiang, start false and are not changed by this
	/// class.
	/// </summary>
	public static bool s_enterFromUnionRaid = false;  
	public static bool s_enterFromCityLevelShow = false;  
}
