/*
 * Holds world tree state shared by the network handlers and WorldTreeUI: selection statics,
 * per-tree records, used-hero IDs and a lazily created singleton whose flags signal the UI.
 * RefreshWorldTreeInfo applies a panel response, sets flag 4 and loads or reactivates the UI root.
 * NotifyWorldTreeUILoad hangs the loaded root under the level UI and attaches WorldTreeUI.
 * ResetWorldTreeInfo updates one tree after a reset and sets flag 16.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using worldtree;

public class WorldTreeUIdata : Flagable
{
	public const int BEGIN = 8;

	public enum WorldTreeUI_Flag : uint
	{
		WorldTreeUIData_Active = 4,
	}

	public static WorldTreeUIdata _instance = null;

	public static WorldTreeUI s_WorldTreeUI = null;

	public static GameObject s_WorldTreeUIRoot = null;

	public static int s_BattlesSelct;

	public static WorldTree2 s_selectData;

	public static battle_info s_SelectBattle;

	/// <summary>
	/// Records are searched linearly. With duplicate keys, the first match wins.
	/// </summary>
	public static List<WorldTreeBattleInfo> s_worldTreeBattles = new List<WorldTreeBattleInfo>();

	/// <summary>
	/// Hero IDs from usedHeroIdList, replaced whole on each panel response.
	/// </summary>
	public static List<int> s_WorldTreeHeroLimit = new List<int>();

	public static bool IsWorldTreeHeroLimited(int nHero)
	{
		foreach (int current in WorldTreeUIdata.s_WorldTreeHeroLimit)
		{
			if (current == nHero)
			{
				return true;
			}
		}
		return false;
	}

	/// <summary>
	/// Returns the first record whose m_TreeID matches, or null.
	/// </summary>
	public static WorldTreeBattleInfo GetWorldTreeBattleInfo(int treeID)
	{
		foreach (WorldTreeBattleInfo current in WorldTreeUIdata.s_worldTreeBattles)
		{
			if (current.m_TreeID == treeID)
			{
				return current;
			}
		}
		return null;
	}

	/// <summary>
	/// Matches the argument against m_Id, the battle ID, despite the parameter name.
	/// </summary>
	public static WorldTreeBattleInfo GetWorldTreeBattleInfoByBattleID(int treeID)
	{
		foreach (WorldTreeBattleInfo current in WorldTreeUIdata.s_worldTreeBattles)
		{
			if (current.m_Id == treeID)
			{
				return current;
			}
		}
		return null;
	}

	public static WorldTreeUIdata Instance()
	{
		if (WorldTreeUIdata._instance == null)
		{
			WorldTreeUIdata._instance = (Activator.CreateInstance(typeof(WorldTreeUIdata)) as WorldTreeUIdata);
			if (WorldTreeUIdata._instance == null)
			{
				Debug.LogError("Failed to create the instance of " + typeof(WorldTreeUIdata) + " as singleton!");
			}
		}
		return WorldTreeUIdata._instance;
	}

	/// <summary>
	/// Runs when the UI prefab is loaded. It records the root, hangs it under the level UI object
	/// and attaches WorldTreeUI.
	/// </summary>
	public static void NotifyWorldTreeUILoad(GameObject pObj)
	{
		WorldTreeUIdata.s_WorldTreeUIRoot = pObj;
		GameObject uIObject = UIManager.Instance().GetUIObject(GAMEUI.UI_LEVEL, false);
		pObj.transform.parent = uIObject.transform;
		UtilTools.InitGameObject(pObj);
		WorldTreeUIdata.s_WorldTreeUI = pObj.AddComponent<WorldTreeUI>();
	}

	/// <summary>
	/// Table-loading callback: columns 0–4 set fields of the shared
	/// DataManager.m_worldTreeBattleInfo. Other columns are ignored, and only the int value is
	/// used.
	/// </summary>
	public void WriteDataToWorldTree(int mLineIndex, int m_Index, char m_Type, string m_String, int m_Init, float m_Float)
	{
		int num = m_Index;
		switch (num)
		{
		case 0:
			DataManager.m_worldTreeBattleInfo.m_TreeID = m_Init;
			break;
		case 1:
			DataManager.m_worldTreeBattleInfo.m_Id = m_Init;
			break;
		case 2:
			DataManager.m_worldTreeBattleInfo.m_VipLevel = m_Init;
			break;
		case 3:
			DataManager.m_worldTreeBattleInfo.m_VipCostType = m_Init;
			break;
		case 4:
			DataManager.m_worldTreeBattleInfo.m_VipCostValue = m_Init;
			break;
		}
	}

	public void RefreshWorldTreeInfo(C1600_WorldTreePanelRespMessage pMsg)
	{
		// Clear first, so heroes from an earlier response don't linger.
		WorldTreeUIdata.s_WorldTreeHeroLimit.Clear();
		foreach (int current in pMsg.usedHeroIdList)
		{
			WorldTreeUIdata.s_WorldTreeHeroLimit.Add(current);
		}
		// Trees with no local record are ignored.
		foreach (WorldTreeItem current2 in pMsg.treeList)
		{
			WorldTreeBattleInfo worldTreeBattleInfo = WorldTreeUIdata.GetWorldTreeBattleInfo(current2.treeId);
			if (worldTreeBattleInfo != null)
			{
				worldTreeBattleInfo.m_State = current2.status;
				worldTreeBattleInfo.m_ResetTime = current2.resetTimes;
			}
		}
		// Flag 4 makes WorldTreeUI.Update rebuild the screen. Clearing flag 2 cancels a pending
		// hide of the panel just opened.
		this.SetFlag(4, 0);
		LevelUIData.Instance().SetFlag(4, 1);
		base.ClearFlag(2, 0);
		// The first time, the prefab is loaded (its root arrives via NotifyWorldTreeUILoad). Later
		// calls only reactivate it.
		if (WorldTreeUIdata.s_WorldTreeUIRoot == null)
		{
			ResManager.Instance().LoadWorldTreeUI(TextManager.GetUIDataPath("UI/UIData/UI_WorldTreeUI"));
		}
		else
		{
			WorldTreeUIdata.s_WorldTreeUIRoot.SetActive(true);
		}
	}

	public void ResetWorldTreeInfo(C1603_WorldTreeResetRespMessage pMsg)
	{
		WorldTreeBattleInfo worldTreeBattleInfo = WorldTreeUIdata.GetWorldTreeBattleInfo(pMsg.treeId);
		if (worldTreeBattleInfo != null)
		{
			// State becomes 3, not 1, so RefreshBattleInfo shows Attack again after flag 16.
			worldTreeBattleInfo.m_State = 3;
			worldTreeBattleInfo.m_ResetTime++;
		}
		this.SetFlag(16, 0);
	}
}
