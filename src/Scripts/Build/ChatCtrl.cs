/*
 * Sets chat channel numbers 1 to 8 explicitly, so reordering them keeps their values, and adds a
 * private chat UI flag.
 */
using ProtoBuf;
using UnityEngine;

public enum ChatChannelType
{
	Channel_WorldChannel= 1,
	Channel_SociatyChannel= 2,
	Channel_PersinalChannel= 3,
	Channel_BattleMapChannel= 4,
	Channel_BattleReportChannel= 5,
	Channel_BattleInviteChannel= 6,
	Channel_TeamChannel= 7,
	Channel_SystemChannel= 8
}
public static class ChatUIDataFlag
{
	public const int privateChat = 1;
}
