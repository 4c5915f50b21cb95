/*
 * Holds one countdown: its type, start time, duration and expiry callback.
 */
using UnityEngine;
public class CDClass
{
    public CD_Event_Type m_EventType;
    public float m_OriTime;
    public float m_Time;
    public event OnCDTimeOut clickEvent;
    public bool TimeOut()
    {
        return clickEvent();
    }
}
