/*
 * Holds the static state of the box-finding map activity: the text table loaded row by row, the
 * opened cells, the shown or selected cell with its countdown start, and the history list. The
 * Refresh methods take server responses and update that state. They then raise flags on the lazily
 * created singleton and ask MapSystem to redraw the map cover. MapFindBao and MapFindBaoUI read
 * the state and flags every frame. A value of -1 in the show, select and start fields means
 * nothing is chosen.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using activity;
using findbox;

public class MapFindBaodUIData : Flagable
{
    public static MapFindBaoUI s_MapFindBaoUI = null;

	public static string s_Dialog;
    public static float s_Time;

    public static int s_SelectX;
    public static int s_SelectY;

    public static int s_ShowX;
    public static int s_ShowY;

    public static float s_StartSelectTime;

    public static List<FindBoxHistoryItem> s_HistoryItems;
    public static List<FindBoxXyItem> s_FindBoxXyItems;

    private static int s_TextKey;
    public static Hashtable s_findBoxText = new Hashtable(); 

	public static MapFindBaodUIData _instance = null;
	public static MapFindBaodUIData Instance()
	{
		if (null == _instance)
		{
			_instance = new MapFindBaodUIData();
		}
		return _instance;
	}

    /// <summary>
    /// Requires s_FindBoxXyItems to have been set by RefreshFindBaoPanel; a cell counts as opened
    /// whether or not it held a box.
    /// </summary>
    public static bool HasOpen(int x, int y)
    {
        foreach (FindBoxXyItem item in s_FindBoxXyItems)
        {
            if (item.x == x && item.y == y)
            {
                return true;
            }
        }
        return false;
    }

	public static void NotifyMapFindBaoUILoad(GameObject pObj)
	{
		GameObject LevelUI = UIManager.Instance().GetUIObject(GAMEUI.UI_LEVEL, false);
		pObj.transform.parent = LevelUI.transform;
        UtilTools.InitGameObject(pObj);

        s_MapFindBaoUI = pObj.AddComponent<MapFindBaoUI>();
	}

    /// <summary>
    /// Called per column of a table row: column 0 stores the key, and column 1 stores the string
    /// under the last stored key. A row's key must therefore be written before its value; other
    /// columns are ignored.
    /// </summary>
    public static void WriteDataToFindBox(int mLineIndex, int m_Index, char m_Type, string m_String, int m_Init, float m_Float)
    {
        int mCase = m_Index;
        switch (mCase)
        {
            // key
            case 0:
                s_TextKey = m_Init;
                break;
            // value
            case 1:
                s_findBoxText[s_TextKey] = m_String;
                break;
        }
    }

    public static string GetFindBoxText(int key)
    {
        // Unknown keys yield an empty string instead of failing.
        if (!s_findBoxText.ContainsKey(key))
        {
            return string.Empty;
        }
        return (string) s_findBoxText[key];
    }

	public static void RefreshFindBaoPanel(C1280_FindBoxPanelRespMessage pMsg)
	{
        Instance().SetFlag((int)EFlagValue.FindBaoOpen, 0);
		if (s_MapFindBaoUI == null)
		{
            ResManager.Instance().LoadFindBaoUI(TextManager.GetUIDataPath("UI/UIData/UI_FindBaoUI"));
		}
		else
		{
			s_MapFindBaoUI.gameObject.SetActive(true);
		}

        s_Time = pMsg.openTime;
        s_FindBoxXyItems = pMsg.xy;
        // Clears any shown or selected cell and stops a running countdown.
        s_ShowX = -1;
        s_ShowY = -1;
        s_SelectX = -1;
        s_SelectY = -1;
        s_StartSelectTime = -1;

        // No opened cells yet raises the info flag, which makes MapFindBaoUI show its Info panel.
        if (s_FindBoxXyItems.Count == 0)
        {
            Instance().SetFlag((int)EFlagValue.FindBaoInfo, 0);
        }

        MapSystem.RefreshMapCoverTextureFindBao();
	}

	public static void RefreshFindBaoOpen(C1281_FindBoxOpenRespMessage pMsg)
	{
        Instance().SetFlag((int)EFlagValue.FindBaoStart, 0);
        Instance().SetFlag((int)EFlagValue.FindBaoUpdate, 0);

        s_Dialog = GetFindBoxText(pMsg.textId);

        // The opened cell is recorded from s_SelectX and s_SelectY, the cell chosen when the
        // countdown began, so this must run before those fields are reset below. With a box, the
        // dialog is passed as the reward window's callback; otherwise it is shown at once.
        if (pMsg.boxStatus == 1)
        {
            common.RewardItem gainItem = pMsg.reward;
            GainRewardsUI.sConfirmationUI.RefreshGoodsRewards(gainItem.goods, gainItem.attributes, ShowDialog, true);
            FindBoxXyItem item = new FindBoxXyItem();
            item.x = s_SelectX;
            item.y = s_SelectY;
            item.box = 1;
            s_FindBoxXyItems.Add(item);
        }
        else
        {
            FindBoxXyItem item = new FindBoxXyItem();
            item.x = s_SelectX;
            item.y = s_SelectY;
            item.box = 0;
            s_FindBoxXyItems.Add(item);
            ShowDialog();
        }

        s_ShowX = -1;
        s_ShowY = -1;
        s_SelectX = -1;
        s_SelectY = -1;
        s_StartSelectTime = -1;
        MapSystem.RefreshMapCoverTextureFindBao();
	}

    public static void ShowDialog()
    {
        UIManager.Instance().ShowCinemaDialog(s_Dialog, null, null, true, 5f, false);
    }

	public static void RefreshFindBaoHistory(C1282_FindBoxHistoryRespMessage pMsg)
	{
        // The flag makes MapFindBaoUI rebuild and open the record panel on its next Update.
        Instance().SetFlag((int)EFlagValue.FindBaoRecord, 0);
        s_HistoryItems = pMsg.historyList;
	}
}
