using UnityEngine;
using DarkMagicCommon;

public enum CinemaType
{
	CinemaTypeCity = 0,
	CinemaTypeBattle //战斗镜头
}
