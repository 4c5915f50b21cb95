using UnityEngine;

/// <summary>
/// Values are fixed from 1 to 21 with no gaps; 0 names no property.
/// </summary>
public enum GLYPHS_SKILL_PRO
{
	CD = 1, //技能造成的CD改变
	ENTERCD = 2, //技能进入CD（替换技能）
	EXRANGE = 3,
	EXHIT = 4,
	WAVE = 5,
	CAST = 6,
	SCOPE = 7,
	FLYGROUND = 8,
	DIRECTHURT = 9,
	SPLIT = 10,
	REBORNHP = 11,
	REBORNMP = 12,
	TRIGGERRATE = 13,
	REPLACESKILL = 14,
	BuffAdd = 15,  //BUFF数值改变
	HurtAdd = 16,	//技能伤害改变
	BuffAdd2 = 17,	//BUFF伤害改变
	Passivescope = 18,	//改变被动技能的范围
	PassiveHp = 19,	//改变被动技能的加成血量
	BuffTime = 20,	//改变BUFF的时间
	PassiveReBornMp = 21,	//改变被动技能的伤害
}
