using UnityEngine;
using BattlePos;
using Blame;
using BattleMessage;
using ProtoBuf;

public enum ChangePosType
{
	NONE = 0,
	BACK,
	FRONT,
	CHANGEROW,
	CHANGECOL,
	RANDOM,
}
