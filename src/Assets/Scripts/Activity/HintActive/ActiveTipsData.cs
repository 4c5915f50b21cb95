/*
 * Singleton that holds the menu entries shown by ActiveTips. Both GetData overloads rebuild
 * TipsMenuList, keeping only entries whose menuAlign is 1, and then raise flag (1, 0), which
 * ActiveTips.Update polls and clears.
 */
using UnityEngine;
using System.Collections.Generic;

public class ActiveTipsData : Flagable 
{
    private static ActiveTipsData _instance;
    public List<menu.MenuItem> TipsMenuList = new List<menu.MenuItem>();

    static public ActiveTipsData Instance() 
    {
        if (_instance == null)
        {
            _instance = new ActiveTipsData();
        }
        return _instance;
    }

    public void GetData(List<menu.MenuItem> _data)
    {
        TipsMenuList.Clear();
        for (int i = 0; i < _data.Count; i++)
        {
            if (_data[i].menuAlign == 1)
            {
                TipsMenuList.Add(_data[i]);
            }
        }
        Instance().SetFlag(1, 0);
    }

    /// <summary>
    /// The single-entry form empties the list even when this entry is filtered out, and it raises
    /// the flag either way.
    /// </summary>
    public void GetData(menu.MenuItem _data)
    {
        TipsMenuList.Clear();
        if (_data.menuAlign == 1)
        {
            TipsMenuList.Add(_data);
        }
        
        Instance().SetFlag(1, 0);
    }


}
