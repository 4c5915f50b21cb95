using System;
using UnityEngine;

/// <summary>
/// A timed broadcast from the server: between its start and end day, inside its hours,
/// it puts its text on the top notice line every interval seconds.
/// </summary>
public class NoticeItem
{
    public broadcast.BroadcastItem m_BItem;
    public bool bInDay = false;
    public bool bInTime = false;
    float m_LastShowTime = -1f;

    public void Update()
    {
        if (m_BItem == null)
        {
            return;
        }
        long now = GameManager.Instance().GetServerTime();
        bInDay = now >= m_BItem.startOn && now <= m_BItem.endOn;
        DateTime time = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc).AddMilliseconds(now).ToLocalTime();
        int minutes = time.Hour * 60 + time.Minute;
        bInTime = minutes >= m_BItem.startHour * 60 + m_BItem.startMinute && minutes <= m_BItem.endHour * 60 + m_BItem.endMinute;
        if (!bInDay || !bInTime)
        {
            m_LastShowTime = -1f;
            return;
        }
        if (m_LastShowTime < 0 || Time.realtimeSinceStartup - m_LastShowTime >= m_BItem.interval)
        {
            m_LastShowTime = Time.realtimeSinceStartup;
            GameManager.s_TopBroadList.Add(m_BItem.broadcastInfo);
        }
    }
}
