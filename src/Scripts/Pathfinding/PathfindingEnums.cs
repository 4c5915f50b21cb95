/*
 * Declares a delegate that maps a Pathfinding.Path and the current position to a Vector3 array,
 * plus graph debug and threading enums.
 */
using UnityEngine;

public delegate Vector3[] GetNextTargetDelegate(Pathfinding.Path p, Vector3 currentPosition);

public enum GraphDebugMode
{
	Areas = 0,
	G,
	H,
	F,
	Penalty,
	Connections,
	Tags,
}

public enum GraphUpdateThreading
{
	UnityThread = 0,
	SeparateThread,
	SeparateAndUnityInit,
}
