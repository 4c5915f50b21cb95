/*
 * Defines Error_TYPE, numbered implicitly from NONE 0 to Error_In_BattleFight 5.
 */
using UnityEngine;
using ProtoBuf;

public enum Error_TYPE
{
	NONE,
	NO_DIAMOND,
	NO_GOLD,
	PassPortError,
	Error_In_Battle,
	Error_In_BattleFight,
}
