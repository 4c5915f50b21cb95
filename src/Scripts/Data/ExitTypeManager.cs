/*
 * ExitType runs implicitly from Empty 0 to TEAMFIGHT 23, and FailFuntion from NONE 0 to Glyph 6,
 * so only appending keeps the existing values unchanged.
 */
using UnityEngine;

public enum ExitType
{
	Empty,
	City,
	Next,
	Again,
	Arena,
	Reloot,
	Record,
	MapBoss,
	Tbc,
	FailFunction,
	PVP2,
	BATTLEFIGHT,
	UNION,
	Hero_Trail,
	World_Tree,
	Other_City,
	Raid_Glyph,
	Infinite_Trail,
	BATTLEFIGHTERROR,
	EXITMAP,
	PVP3,
	PVP4,
	UNION_RAID,
	TEAMFIGHT
}


public enum FailFuntion
{
	NONE,
	LEVEL_UP,
	STAR_UP,
	EQUIP_UP,
	SKILL_UP,
	QULITY_UP,
	Glyph
}
