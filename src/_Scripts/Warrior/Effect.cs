/*
 * Holds serializable effect data: TimeItem is one time window with a rate, and Effect groups a
 * role's effect items with its time items.
 */
using UnityEngine;
using System.Collections.Generic;

[System.Serializable]
public class TimeItem
{
    public float startTime;
    public float endTime;
    public float timePer;
    public bool startChange;
    public bool endChange;
}

[System.Serializable]
public class Effect  {
    public string roleName;
    public string action;
    public bool loop;
    public List<EffectItem> list;
    public List<TimeItem> timelist;

    public Effect()
    {
        list = new List<EffectItem>();
        timelist = new List<TimeItem>();
    }

    /// <summary>
    /// Does nothing for a null or empty list; otherwise asks each effect item in turn to load its
    /// temporary effect.
    /// </summary>
    public void LoadTempEffect()
    {
        if (list == null || list.Count <= 0)
        {
            return;
        }
        int length = list.Count;
        for (int i = 0; i < length; i++)
        {
            EffectItem item = list[i];
            item.LoadTempEffect();
        }
    }
}
