/*
 * Defines FriendButtonType, numbered implicitly from UnGive 0 to Refuse 6.
 */
using ProtoBuf;
using UnityEngine;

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
