/*
 * Defines ConnectionType with the explicit values Connection 0 and ModifyNode 1.
 */
using UnityEngine;
using ProtoBuf;

public enum ConnectionType
{
	Connection = 0,
	ModifyNode = 1,
}
