using UnityEngine;
using DarkMagicCommon;
using ProtoBuf;

public enum ConnectionType
{
	Connection = 0,
	ModifyNode = 1,
}
