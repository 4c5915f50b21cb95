/*
 * Holds the static state behind the raid glyph panel and the rules for which battles and layers
 * are open. Table rows are read column by column into s_TmpLayerBattle. A server reply replaces
 * the open-battle list and the tries counts, then loads or reactivates the UI and sets flags
 * telling it to refresh. RaidGlyphUI reads these statics and the singleton's flags each frame.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// One layer row. Battles and Bosses are parallel lists, with Bosses[j] belonging to Battles[j],
/// and Level is the hero level the layer needs.
/// </summary>
public class RaidGlyphBattleInfo
{
    public int Index;
    public string Name;
    public int Level;
    public List<int> Battles = new List<int>();
    public List<int> Bosses = new List<int>();
}

public partial class RaidGlyphUIdata : Flagable
{
    static public RaidGlyphUIdata _instance = null;
    static public battle_info s_SelectBattle;
    static public RaidGlyphUI s_RaidGlyphUI = null;
    static public GameObject s_RaidGlyphUIRoot = null;
    static public int s_LeftTime;
    static public int s_MaxTime;
    /// <summary>
    /// While true, each full UI refresh selects the first battle of the first layer.
    /// </summary>
    static public bool s_ResetSelectBattle = true;
    static public List<RaidGlyphBattleInfo> s_LayerBattles = new List<RaidGlyphBattleInfo>();
    /// <summary>
    /// Battle ids the server reports as open, replaced in full by RefreshRaidGlyphInfo.
    /// </summary>
    static public List<int> s_OpenBattles = new List<int>();
    static public RaidGlyphBattleInfo s_TmpLayerBattle;

    /// <summary>
    /// A battle is open if the server lists it, if the battle just before it in its layer is
    /// listed, or if it is its layer's first battle and the hero meets the layer level. Example:
    /// Battles {11, 12, 13} with open list {11} makes 12 open but not 13, because only the direct
    /// predecessor is checked against the list.
    /// </summary>
    static public bool IsBattleOpen(int battleID)
    {
        if (RaidGlyphUIdata.s_OpenBattles.Contains(battleID))
        {
            return true;
        }

        foreach (var layerInfo in RaidGlyphUIdata.s_LayerBattles)
        {
            if (layerInfo.Battles.Contains(battleID))
            {
                int index = layerInfo.Battles.IndexOf(battleID);
                if (index > 0)
                {
                    int preBattleID = layerInfo.Battles[index - 1];
                    if (RaidGlyphUIdata.s_OpenBattles.Contains(preBattleID))
                    {
                        return true;
                    }
                }
                else if (index == 0 && layerInfo.Level <= HeroData.s_heroData.m_Level)
                {
                    return true;
                }
            }
        }
        return false;
    }
    /// <summary>
    /// True when any battle of the layer containing battleID is open; false for an id that is in no
    /// layer.
    /// </summary>
    static public bool IsLayerOpen(int battleID)
    {
        foreach (var layerInfo in RaidGlyphUIdata.s_LayerBattles)
        {
            if (layerInfo.Battles.Contains(battleID))
            {
                foreach (int id in layerInfo.Battles)
                {
                    if (RaidGlyphUIdata.IsBattleOpen(id))
                    {
                        return true;
                    }
                }
            }
        }
        return false;   
    }
    /// <summary>
    /// Returns the layer's index in s_LayerBattles, or -1 when no layer holds the id.
    /// </summary>
    static public int GetLayerIDFromBattle(int battleID)
    {
        for (int i = 0; i < RaidGlyphUIdata.s_LayerBattles.Count; ++i)
        {
            if (RaidGlyphUIdata.s_LayerBattles[i].Battles.Contains(battleID))
            {
                return i;
            }
        }
        return -1;
    }
    /// <summary>
    /// Lazily creates the one instance whose flags RaidGlyphUI polls.
    /// </summary>
    static public RaidGlyphUIdata Instance()
    {
        if (RaidGlyphUIdata._instance == null)
        {
            RaidGlyphUIdata._instance = new RaidGlyphUIdata();
            if (RaidGlyphUIdata._instance == null)
            {
                Debug.LogError("Failed to create the instance of " + typeof(RaidGlyphUIdata) + " as singleton!");
            }
        }
        return RaidGlyphUIdata._instance;
    }
    /// <summary>
    /// Called with the loaded UI object, which is parented under the level UI and given the
    /// RaidGlyphUI component that caches its children.
    /// </summary>
    static public void NotifyRaidGlyphUILoad(GameObject pObj)
    {
        s_RaidGlyphUIRoot = pObj;
        GameObject uiRoot = UIManager.Instance().GetUIObject(GAMEUI.UI_LEVEL);

        pObj.transform.parent = uiRoot.transform;
        UtilTools.InitGameObject(pObj);

        s_RaidGlyphUI = pObj.AddComponent<RaidGlyphUI>();
    }

    /// <summary>
    /// Stores one column of a layer row into s_TmpLayerBattle, which must already be set. Columns
    /// 0-2 are index, name and level. Odd columns 3-9 add battle ids and even columns 4-10 add boss
    /// ids, giving up to four pairs in order; other columns are ignored.
    /// </summary>
    public void WriteDataToRaidGlyph(int mLineIndex,int m_Index, char m_Type, string m_String, int m_Init, float m_Float)
    {
        switch (m_Index)
        {
            case 0: //index
                {
                    s_TmpLayerBattle.Index = m_Init;
                }
                break;
            case 1: //name
                {
                    s_TmpLayerBattle.Name = m_String;
                }
                break;
            case 2: //level
                {
                    s_TmpLayerBattle.Level = m_Init;
                }
                break;
            case 3:
            case 5:
            case 7:
            case 9:
                {
                    s_TmpLayerBattle.Battles.Add(m_Init);                    
                }
                break;
            case 4:
            case 6:
            case 8:
            case 10:
                {
                    s_TmpLayerBattle.Bosses.Add(m_Init);                    
                }
                break;
        }
    }
    /// <summary>
    /// Applies the server's panel reply: tries and the open list are replaced, and flag 4 makes
    /// RaidGlyphUI redraw on its next Update. The UI is loaded the first time and reactivated on
    /// later calls.
    /// </summary>
    public void RefreshRaidGlyphInfo(treasure.C1510_TreasurePanelRespMessage pMsg)
    {
        RaidGlyphUIdata.s_LeftTime = pMsg.remValue;
        RaidGlyphUIdata.s_MaxTime = pMsg.maxValue;
        s_OpenBattles.Clear();
        for (int i = 0; i < pMsg.battleId.Count; ++i)
        {
            RaidGlyphUIdata.s_OpenBattles.Add(pMsg.battleId[i]);
        }

        SetFlag(4, 0);
        //如果是在关卡完成的场景中，设置LevelUIdata中的刷新标记
        LevelUIData.Instance().SetFlag(4, 1);

        //确保ui不会被关闭
        ClearFlag(2, 0);

        // 加载界面
        if (RaidGlyphUIdata.s_RaidGlyphUIRoot == null)
        {
            ResManager.Instance().LoadRaidGlyphUI(TextManager.GetUIDataPath("UI/UIData/UI_RaidGlyphUI"));
        }
        else
        {
            RaidGlyphUIdata.s_RaidGlyphUIRoot.SetActive(true);
        }
    }
}
