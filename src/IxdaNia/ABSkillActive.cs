/*
 * Adds cooldown, wave, area and cast-cost handling to a skill whose data is ActiveSkillData. Each
 * getter combines the data value with the m_Ex* modifiers, usually as (base + flat) × (1 +
 * percent) clamped at 0. The cooldown counts down through UpdateCDTime, and ResetCDTime starts it
 * again at the full value.
 */
using UnityEngine;

using IxdaNia;


namespace IxdaNia
{
public class ABSkillActive : ABSkill
{
	public int m_AttackRangeModify;

	public int m_ExWave;

	public int m_ExHitFix;

	public SkillScope m_ModifyedScope;

	public bool m_ScopeModifyed;

	public float m_exDirectHurt;

	public float m_exSputteringRate;

	public int m_exBuffCeng;

	public float m_exRebornHp;

	public float m_exRebornMp;

	public float m_exHurtPre;

	public float m_exHurt;

	public float m_exBuffTime;

	public SKillTargetType m_exSkillTargetType = SKillTargetType.NONE;

	public RSkillArea[] m_RealAreas;

	public int m_ModifiedSKillEffect;

	public override void SetEnterCD()
	{
		// Example: an enter cooldown of 10 plus 2, with a percent of -0.5, gives 6. A result of
		// zero or below leaves the skill ready.
		float num = m_Data.m_EnterCD + m_ExEnterCD;
		num *= 1f + m_ExEnterCDPre;
		if (num > 0f)
		{
			m_curCDTime = num;
		}
		else
		{
			m_curCDTime = 0f;
		}
	}

	public override void Init()
	{
		m_InAuto = false;
		m_ExLevel = 0;
		InitByData();
	}

	public override void InitByData()
	{
		SetEnterCD();
		ActiveSkillData activeSkillData = (ActiveSkillData)m_Data;
		m_isHiden = activeSkillData.m_isHiden;
		int num = activeSkillData.m_areas.Length;
		m_RealAreas = new RSkillArea[num];
		for (int i = 0; i < num; i++)
		{
			m_RealAreas[i] = new RSkillArea();
			m_RealAreas[i].m_Area = activeSkillData.m_areas[i];
			// Areas whose data ID is negative start hidden. SetAreaHiden can change this by index
			// later.
			m_RealAreas[i].isHiden = (activeSkillData.m_areas[i].m_ID < 0);
		}
	}

	public void SetAreaHiden(int index, bool isHiden)
	{
		m_RealAreas[index].isHiden = isHiden;
	}

	public void ChangeCdTime(float _cdTime)
	{
		m_curCDTime += _cdTime;
		if (m_curCDTime < 0f)
		{
			m_curCDTime = 0f;
		}
	}

	public void ClearCD()
	{
		m_curCDTime = 0f;
	}

	public override float GetCurCDTime()
	{
		return m_curCDTime;
	}

	public override float GetCDPre()
	{
		// Returns the fraction of cooldown remaining, from 1 just after use down to 0. It is 0
		// when the data has no cooldown or the modified maximum is not positive.
		if (((ActiveSkillData)m_Data).m_SkillCD == 0f)
		{
			return 0f;
		}
		float maxCD = GetMaxCD();
		if (maxCD <= 0f)
		{
			return 0f;
		}
		return m_curCDTime / maxCD;
	}

	public void ResetCDTime()
	{
		m_curCDTime = GetMaxCD();
	}

	public override void UpdateCDTime(float _Time)
	{
		m_curCDTime -= _Time * 1f;
		if (m_curCDTime < 0f)
		{
			m_curCDTime = 0f;
		}
	}

	public float GetMaxCD()
	{
		float num = ((ActiveSkillData)m_Data).m_SkillCD + m_ExSkillCDTime;
		num *= 1f + m_ExSkillCDPre;
		if (num < 0f)
		{
			num = 0f;
		}
		return num;
	}

	public void AddSkillExWave(int _wave)
	{
		m_ExWave += _wave;
	}

	public SkillAttackType GetAttackType(bool isGround)
	{
		if (isGround)
		{
			return ((ActiveSkillData)m_Data).m_AttackTypeGround;
		}
		return ((ActiveSkillData)m_Data).m_AttackTypeAir;
	}

	public RSkillArea[] GetSkillAreas()
	{
		return m_RealAreas;
	}

	public int GetSkillLevelFix()
	{
		return ((ActiveSkillData)m_Data).m_HitFix + m_ExHitFix;
	}

	public SkillSpecialType GetSkillSpecialType()
	{
		return ((ActiveSkillData)m_Data).m_SpecialType;
	}

	public bool CanUseWhenFixed()
	{
		return ((ActiveSkillData)m_Data).m_canUseWhenFix;
	}

	public bool CanUseWhenNet()
	{
		return ((ActiveSkillData)m_Data).m_canUseWhenNet;
	}

	public float GetSkillCast()
	{
		ActiveSkillData activeSkillData = (ActiveSkillData)m_Data;
		// Example: a base of 3, 0.5 per level at level 3, and +1 flat gives 5; with a 0.2 percent
		// this becomes 6.
		float num = activeSkillData.m_castMovePower + activeSkillData.m_castMoveByLevel * (float)(GetLevel() - 1);
		num += m_ExSkillCast;
		num *= 1f + m_ExSkillCastPre;
		if (num < 0f)
		{
			num = 0f;
		}
		return num;
	}

	public float GetHpCast()
	{
		ActiveSkillData activeSkillData = (ActiveSkillData)m_Data;
		// A value of 0 or below, or 255, means no HP cost. Otherwise the value is divided by 100,
		// so 30 becomes 0.3.
		if (activeSkillData.m_CastHp <= 0 || activeSkillData.m_CastHp == 255)
		{
			return 0f;
		}
		return (float)activeSkillData.m_CastHp * 0.01f;
	}

	public bool isContinueWave()
	{
		int num = ((ActiveSkillData)m_Data).m_Waves;
		// A wave count of 255 or 0 or below means 1. A count above 100 marks a continuous skill,
		// as checked here.
		if (num == 255)
		{
			num = 1;
		}
		if (num <= 0)
		{
			num = 1;
		}
		return num > 100;
	}

	public int GetSkillWave()
	{
		int num = ((ActiveSkillData)m_Data).m_Waves;
		if (num == 255)
		{
			num = 1;
		}
		if (num <= 0)
		{
			num = 1;
		}
		// Example: 103 is continuous with 3 waves, and m_ExWave is added on top.
		if (num > 100)
		{
			num -= 100;
		}
		return num + m_ExWave;
	}

	public int GetSkillBaseWave()
	{
		int num = ((ActiveSkillData)m_Data).m_Waves;
		if (num == 255)
		{
			num = 1;
		}
		if (num <= 0)
		{
			num = 1;
		}
		if (num > 100)
		{
			num -= 100;
		}
		return num;
	}

	public bool isNormalAttack()
	{
		return ((ActiveSkillData)m_Data).m_IsNormalAttack;
	}

	public int GettAttackRange(int _range)
	{
		return ((ActiveSkillData)m_Data).m_RangeAdd + _range + m_AttackRangeModify;
	}
}

}
