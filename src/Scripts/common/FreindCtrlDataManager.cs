using UnityEngine;
using ProtoBuf;

/// <summary>
/// Tabs number from FriendList at 0 through FriendBlack at 3.
/// </summary>
public enum FriendTag
{
	FriendList, //好友列表
	AddFriend, //添加好友
	ApplyFreind, //申请好友
	FriendBlack, //黑名单
}
