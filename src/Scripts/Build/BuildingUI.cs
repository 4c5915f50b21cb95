/*
 * Defines BuildTipType starting at 1, so None is 4, not 0.
 */
using UnityEngine;
using ProtoBuf;

public enum BuildTipType
{
	MainCity = 1,
	Technology,
	Production,
	None,
}
