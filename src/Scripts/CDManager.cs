/*
 * Runs countdowns kept in a static list, one per CD_Event_Type. Update fires each callback that
 * has expired and removes the entry once the callback returns true.
 */
using System.Collections.Generic;
using UnityEngine;

public class CDManager
{
    static List<CDClass> s_CD = new List<CDClass>();
    /// <summary>
    /// A time of zero or less is ignored. An existing entry of the same type is replaced in place
    /// by a fresh one, which drops its old callback.
    /// </summary>
    public static void AddCDEvent(CD_Event_Type pType, float time, OnCDTimeOut onCDTimeOut)
    {
        if (time > 0)
        {
            CDClass _cd = null;
            foreach (var item in s_CD)
            {
                if (item.m_EventType == pType)
                {
                    _cd = item;
                    break;
                }
            }
            CDClass _old = _cd;
            _cd = new CDClass();
            if (_old == null)
            {
                s_CD.Add(_cd);
            }
            else
            {
                s_CD[s_CD.IndexOf(_old)] = _cd;
            }
            _cd.m_EventType = pType;
            _cd.m_Time = time;
            _cd.m_OriTime = Time.realtimeSinceStartup;
            _cd.clickEvent += onCDTimeOut;
        }
    }
    /// <summary>
    /// It returns right after the first removal, so changing the list inside the foreach never
    /// throws.
    /// </summary>
    public static void RemoveCDEvent(CD_Event_Type pType)
    {
        foreach (var item in s_CD)
        {
            if (item.m_EventType == pType)
            {
                s_CD.Remove(item);
                return;
            }
        }
    }

    /// <summary>
    /// Time is measured with realtimeSinceStartup, so timeScale has no effect; a countdown started
    /// at 5.0 with time 3 fires once it reaches 8.0. A callback that returns false keeps its entry,
    /// and it fires again on every later Update.
    /// </summary>
    public static void Update()
    {
        for (int i = 0; i < s_CD.Count; i++)
        {
            CDClass item = s_CD[i];
            if (Time.realtimeSinceStartup - item.m_OriTime >= item.m_Time)
            {
                bool temp = item.TimeOut();
                if (temp)
                {
                    s_CD.Remove(item);
                    // Steps back so the item that moved into this slot is not skipped.
                    i--;
                }
            }
        }
    }
}
