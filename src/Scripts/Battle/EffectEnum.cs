/// <summary>
/// Holds the battle effect enums, each starting at 0 and counting up in declaration order, so
/// inserting a member shifts the value of every member after it.
/// </summary>
public enum EffectBase
{
	Attacker = 0,
	Defencer,
}

public enum EffectEndType
{
	ANIM = 0,
	TIME,
}

public enum EffectHurtType
{
	NONE = 0,
	ENDCREATE,
	STARTCREATE,
}

public enum EffectMoveType
{
	STAY = 0,
	FLASH,
	EMISSION,
	EMISSION_PARABOLA,
	DieAfterTime,
}

public enum EffectPos
{
	None = 0,
	HandLeft,
	HandRight,
	AttackPoint,
	AttackPoint2,
	DefensePoint,
	DefensePoint2,
	Head,
	OTHERCENTER,
	OURCENTER,
}

public enum EffectSkillType
{
	NormalNear = 0,
	/// <summary>
	/// Alias of NormalNear, so both names are 0 and NormalFar stays 1.
	/// </summary>
	Normal = NormalNear,
	NormalFar,
	Summon,
}

public enum EffectType
{
	Normal = 0,
	Ball,
	DieAfterTime,
	FLASH,
	FLASH2,
	STAY,
}
