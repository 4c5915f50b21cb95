using ProtoBuf;
using UnityEngine;
using DarkMagicCommon;

public enum FriendButtonType
{
	UnGive,
	Give,
	UnReceive,
	UnApplay,
	Applay,
	Agree,
	Refuse,
}
