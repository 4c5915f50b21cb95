/*
 * Defines CinemaType, with the city value at 0 and battle at 1.
 */
using UnityEngine;

public enum CinemaType
{
	CinemaTypeCity = 0,
	CinemaTypeBattle //战斗镜头
}
