/*
 * One message-board post: its id, author name, level, icon and frame, text and like count.
 */
using UnityEngine;

/// <summary>
/// 武将留言板信息
/// </summary>
public class ForumInfo
{
    public string m_ID = null;
    public string m_Name = null;
    public int m_Level = 0;
    public string m_Info = null;
    public int m_Good = 0;
    public int m_Icon = 0;
    public int m_nFrame = 0;
}
