using UnityEngine;
using ProtoBuf;
using DarkMagicCommon;

public enum BuildTipType
{
	MainCity = 1,
	Technology,
	Production,
	None,
}
