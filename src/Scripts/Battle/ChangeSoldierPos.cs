/*
 * Defines ChangePosType, where NOCHANGE aliases NONE at 0, so BACK is 1 and the values run up to
 * RANDOM at 5.
 */
using UnityEngine;
using ProtoBuf;

public enum ChangePosType
{
	NONE = 0,
	NOCHANGE = NONE,
	BACK,
	FRONT,
	CHANGEROW,
	CHANGECOL,
	RANDOM,
}
