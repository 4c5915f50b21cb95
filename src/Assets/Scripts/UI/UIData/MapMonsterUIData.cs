/*
 * Keeps the map-boss screen's state in static fields. Server responses are copied into plain item
 * lists, and flag bits are set on this object and on LevelUIData so that the MapMonsterUI
 * component's Update redraws on its next frame. RefreshMapMonsterInfo fills the boss list and
 * opens or loads the screen. RefreshMapMonsterBattleInfo fills the battle list of the boss at
 * s_Index, and NotifyMapMonsterUILoad attaches the loaded prefab under the level UI. The static
 * Refresh methods use _instance directly, so Instance() must already have been called before a
 * response arrives.
 */
using UnityEngine;
using mapboss;
using common;
using System.Collections.Generic;

public class MapBossItem
{
    public int id;
    public string name;
    /// <summary>
    /// Remaining attempts, copied from surplusDareNum.
    /// </summary>
    public int leftTime;
    public string desc;
    public int levelLimit;
    public string bossDesc;
    /// <summary>
    /// Cooldown in seconds, counted down each frame by MapMonsterUI while attempts remain.
    /// </summary>
    public float cd;
}

public class MapBossInfo
{
    public NList<MapBossItem> bossInfo = new NList<MapBossItem>();
}

public class MapBossBattle
{
    public int battleID;
    public int iconID;
    public int levelLimit;
}

public class MapBossBattleInfo
{
    public string desc;
    public int npcID;
    public List<MapBossBattle> battles = new List<MapBossBattle>();
}

public partial class MapMonsterUIData : Flagable
{
    public static int s_MapMonsterType = (int)MAP_MONSTER.MONSRTER;
    /// <summary>
    /// Index into s_MapInfo.bossInfo of the chosen boss. It is set before the detail request, so
    /// the reply and later sweep or fight calls all refer to the same entry.
    /// </summary>
    public static int s_Index = 0;

    public static MapMonsterUIData _instance = null;
    public static GameObject s_MapMonsterRoot = null;
    public static LevelUI s_LevelUI = null;

    public static battle_info s_BattleInfo = null;

    public static float s_receiveMsgTime = 0.0f;

    public static MapBossInfo s_MapInfo = new MapBossInfo();
    public static MapBossBattleInfo s_MapBattle = new MapBossBattleInfo();

    public static MapMonsterUIData Instance()
    {
        if (_instance == null)
        {
            _instance = new MapMonsterUIData();
            if (_instance == null)
                Debug.LogError("Failed to create the instance of " + typeof(MapMonsterUIData) + " as singleton!");
        }

        return _instance;
    }
    
    public static void RefreshMapMonsterInfo(C1051_MapBossPanelRespMessage pMsg)
    {
        s_receiveMsgTime = Time.realtimeSinceStartup;

        // The list is rebuilt on each response, not merged with the previous one.
        s_MapInfo.bossInfo.Clear();
        foreach (MapBossPanelItem item in pMsg.panelItems)
        {
            MapBossItem i = new MapBossItem();
            
            i.id = item.id;
            i.name = item.name;
            i.leftTime = item.surplusDareNum;
            i.desc = item.desc;
            i.bossDesc = item.bossDesc;
            i.levelLimit = item.roleLvLimit;
            // Divided by 1000 so that cd counts seconds, e.g. 90000 becomes 90. MapMonsterUI
            // subtracts Time.deltaTime from it.
            i.cd = item.dareCd / 1000;

            s_MapInfo.bossInfo.Add(i);
        }

        LevelUIData.Instance().ClearFlag(1, 1);
        LevelUIData.Instance().SetFlag(4, 1);

        // Flag 4 makes MapMonsterUI redraw the boss list in Update, and clearing flag 1 keeps it
        // from hiding itself.
        _instance.SetFlag(4, 0);
        _instance.ClearFlag(1, 0);

        // The root is cached only by NotifyMapMonsterUILoad. Until then the prefab is loaded, and
        // afterwards the cached root is just reactivated.
        if (s_MapMonsterRoot == null)
        {
            ResManager.Instance().LoadMapMonsterUI(TextManager.GetUIDataPath("UI/UIData/UI_MapMonsterUI"));
        }
        else
        {
            s_MapMonsterRoot.SetActive(true);
        }
    }

    public static void RefreshMapMonsterBattleInfo(C1054_MapBossDetailRespMessage pMsg)
    {
        s_MapBattle.battles.Clear();
        s_MapBattle.npcID = pMsg.bossId;
        foreach (MapBossDetailItem item in pMsg.detailItems)
        {
            MapBossBattle battle = new MapBossBattle();

            battle.battleID = item.battleId;
            battle.iconID = item.iconId;
            battle.levelLimit = item.roleLvLimit;

            s_MapBattle.battles.Add(battle);
        }


        // Flag 8 makes MapMonsterUI run RefreshBattle on its next Update.
        _instance.SetFlag(8, 0);
    }

    public static void NotifyMapMonsterUILoad(GameObject pObj)
    {
        GameObject ui = UIManager.Instance().GetUIObject(GAMEUI.UI_LEVEL);
        s_LevelUI = ui.transform.GetChild(0).GetComponent<LevelUI>();

        s_MapMonsterRoot = pObj;
        // Parenting and init happen before MapMonsterUI is added, so its first OnEnable finds the
        // hierarchy in place.
        pObj.transform.parent = ui.transform;

        UtilTools.InitGameObject(pObj);

        pObj.AddComponent<MapMonsterUI>();
    }
    public static void ShowMapMonsterUI(int eventID)
    {
        // Opens the screen the same way as RefreshMapMonsterInfo but without new data, so the
        // existing lists are shown.
        LevelUIData.Instance().SetFlag(4, 1);

        if (s_MapMonsterRoot == null)
        {
            ResManager.Instance().LoadMapMonsterUI(TextManager.GetUIDataPath("UI/UIData/UI_MapMonsterUI"));
        }
        else
        {
            s_MapMonsterRoot.SetActive(true);
        }
    }

    public void WriteDataToMapBoss_Funcntion(int mLineIndex, int m_Index, char m_Type, string m_String,
                                             int m_Init, float m_Float)
    {
    }
}
