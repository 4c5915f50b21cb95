/*
 * Checks whether a ring skill's buff may reach a given ally, using limits read from RingSKillData.
 */
using UnityEngine;

namespace IxdaNia
{
public class ABSkillRing : ABSkill
{
	public int GetMyBuffID()
	{
		return ((RingSKillData)m_Data).m_BuffID;
	}

	public short GetMyEffectID()
	{
		return ((RingSKillData)m_Data).m_EffectID;
	}

	public string GetSkillName()
	{
		return m_Data.m_SkillName;
	}

	public MainPro GetMainProLimit()
	{
		return ((RingSKillData)m_Data).m_MainProLimit;
	}

	public SkillAttackRangeLimit GetRangeLimit()
	{
		return ((RingSKillData)m_Data).m_RangeLimit;
	}

	public bool IsActorCanRing(ABActor _a)
	{
		if (!_a.IsActorAlive())
		{
			return false;
		}
		// The main-property limit is ignored for Hero and Boss actors.
		if (GetMainProLimit() != MainPro.None && _a.m_Info.GetMainPro() != GetMainProLimit() && _a.m_Info.GetMyClass() != UnitClass.Hero && _a.m_Info.GetMyClass() != UnitClass.Boss)
		{
			return false;
		}
		// A NEAR limit requires the Near range type; a FAR limit accepts any range type except
		// Near.
		if (GetRangeLimit() != 0)
		{
			if (GetRangeLimit() == SkillAttackRangeLimit.NEAR && _a.m_Info.GetRange() != RangeType.Near)
			{
				return false;
			}
			if (GetRangeLimit() == SkillAttackRangeLimit.FAR && _a.m_Info.GetRange() == RangeType.Near)
			{
				return false;
			}
		}
		return true;
	}
}

}
