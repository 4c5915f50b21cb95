using UnityEngine;

public enum GAMELAN 
{ 
	CN, //中文 
	TW, //繁体
	EN,	//英文
	GR, //德语
	FR, //法语
	RU, //俄语
}

public enum GAMESTATE
{
	NONE,
	LOGIN,
	PRE_LOADING, 
	LOADING,
	HOME,
	BATTLE,
	BATTLEMAP,
	LEVEL,
	FAKE_LEVEL_NEW,
	LOGOUT
}

public enum GamePool
{
	CORPSE,
	/// <summary>
	/// COUNT equals the number of pools declared before it, here 1.
	/// </summary>
	COUNT
}

public enum GameEffectType
{
	Skill,
	Buff
}
