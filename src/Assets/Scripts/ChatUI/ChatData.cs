/*
 * Describes one chat message and holds the shared per-channel message lists, plus the latest line
 * for the main chat strip. Setting that line through GetMainUIChatInfo also raises the new-info
 * and battle-info flags on MainChatUI. The properties are plain get/set wrappers around their
 * fields. Messages compare by Data, so sorting a list orders them by ascending Data.
 */
using System;
using UnityEngine;
using System.Collections.Generic;

public class ChatData : IComparable<ChatData>
{
    /// <summary>
    /// Static lists shared by all chat code, one per channel; nothing here fills or trims them.
    /// </summary>
    public static List<ChatData> WorldChatDataList = new List<ChatData>();
    public static List<ChatData> SociatyChatDataList = new List<ChatData>();
    public static List<ChatData> PersinalChatDataList = new List<ChatData>();
    public static List<ChatData> SystemChatDataList = new List<ChatData>();
    public static List<ChatData> BattleReportChatDataList = new List<ChatData>();
    public static List<ChatData> TeamChatDataList = new List<ChatData>();

    public static ChatData s_MainUIChatInfo;

    /// <summary>
    /// Replaces the stored message and does not queue it, so a second call overwrites the first.
    /// </summary>
    public static void GetMainUIChatInfo(ChatData _data)
    {
        s_MainUIChatInfo = _data;
        MainChatUI.s_ShowNewInfo = true;
        MainChatUI.s_ShowBattleInfo = true;
    }

    private int _roleId;
    public int RoleId
    {
        get { return _roleId; }
        set { _roleId = value; }
    }

    private int _roleIcons;                                // 头像
    public int RoleIcons
    {
        get { return _roleIcons; }
        set { _roleIcons = value; }
    }

    private string _roleName;                              // 角色名
    public string RoleName
    {
        get { return _roleName; }
        set { _roleName = value; }
    }
    private int _roleLevel;                                // 角色等级
    public int RoleLevel
    {
        get { return _roleLevel; }
        set { _roleLevel = value; }
    }

    /// <summary>
    /// Also the only sort key used by CompareTo.
    /// </summary>
    private long _data;                                     // 数据（不定时由接口获得）
    public long Data 
    {
        get { return _data; }
        set { _data = value; }
    }

    private string _content;                                // 文本信息
    public string Content
    {
        get { return _content; }
        set { _content = value; }
    }

    private int _iconFrame;            //等后更新用
    public int IconFrame
    {
        get { return _iconFrame; }
        set { _iconFrame = value; }
    }

    private int _channel;              // 渠道
    public int Channel
    {
        get { return _channel; }
        set { _channel = value; }
    }

    private int _vip;                  // vip等级
    public int VIP
    {
        get { return _vip; }
        set { _vip = value; }
    }

    private byte[] _voice;                  // 发送的语音（压缩）
    public byte[] Voice
    {
        get { return _voice; }
        set { _voice = value; }
    }

    private string _videoID;               // 战报ID
    public string VideoID
    {
        get { return _videoID; }
        set { _videoID = value; }
    }
    private int _videoType;
    public int VideoType
    {
        get { return _videoType; }
        set { _videoType = value; }
    }

    private chat.ChatGuildInviteItem _guildInvite;          // 自定义结构信息(公会入团邀请)
    public chat.ChatGuildInviteItem GuildInvite
    {
        get { return _guildInvite; }
        set { _guildInvite = value; }
    }

    private chat.ChatTeamInviteItem _teamInvite;            // 自定义结构信息(多人副本邀请)
    public chat.ChatTeamInviteItem TeamInvite
    {
        get { return _teamInvite; }
        set { _teamInvite = value; }
    }

    /// <summary>
    /// Orders by Data alone: Data 5 against 9 gives a negative result, so 5 sorts first, and equal
    /// Data gives 0.
    /// </summary>
    public int CompareTo(ChatData data)
    {
        return this.Data.CompareTo(data.Data);
    }
}
