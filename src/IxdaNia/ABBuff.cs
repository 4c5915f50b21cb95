/*
 * Runs one timed, stackable effect on an actor. Init reads the buff data and snapshots caster and
 * owner base stats, Add registers the buff with the owner and applies every effect, Update counts
 * time down and fires periodic ticks through Jump, and Remove reverses the effects when the data
 * marks them temporary. DoEffect dispatches each effect both ways through its isAdd flag, and
 * removal multiplies by m_Numbers so that all stacks are undone in one call. After Release the
 * m_relesed flag stops any further ticking.
 */
using UnityEngine;

using IxdaNia;

namespace IxdaNia
{
public class ABBuff : Flagable
{
	public int m_Numbers = 1;

	public int m_ID;

	public BuffData m_Data;

	public int m_Level;

	public ABActor m_Owner;

	public ABActor m_Caster;

	/// <summary>
	/// Time still remaining. m_lasTime is the remaining time at the last tick, so their difference
	/// is the time not yet spent on ticks.
	/// </summary>
	public float m_curTime;

	public float m_lasTime;

	public float m_MaxTime;

	public float m_JumpTime;

	public float m_AbsorbHp;

	public BuffSpecialType m_SpecialType;

	public short m_EffectID;

	public bool m_relesed;

	public SkillAttackType m_backUpAttackType;

	public SkillDefenceType m_backUpDefenceType;

	/// <summary>
	/// Caster stats are captured at Init so that later effects scale from them even if the caster
	/// changes. The *2 fields hold the owner's stats.
	/// </summary>
	public float m_BaseAttack;

	public int m_BaseMaxHp;

	public float m_BaseDef;

	public float m_BaseAttack2;

	public float m_BaseDef2;

	public int m_BaseMaxHp2;

	public int m_exAddMaxNums;

	public float m_exBuffTime;

	public int m_HurtIndex;

	public void SetBuffState(BuffState _State)
	{
		SetFlagByBit((int)_State);
	}

	public bool CheckBuffState(BuffState _State)
	{
		return CheckFlagByBit((int)_State);
	}

	public void ClearBuffState(BuffState _State)
	{
		ClearFlagByBit((int)_State);
	}

	public void ClearAllBuffState()
	{
		ClearAllFlag();
	}

	public void Init(int _ID, ABActor _Owner, int _level, ABActor _caster = null)
	{
		m_Numbers = 1;
		m_ID = _ID;
		m_Level = _level;
		m_Owner = _Owner;
		m_Data = SkillDataManager.Instance().GetBuffData(_ID);
		// Example: base time 10, 2 per level, level 3, no extra time gives 14. A Hero or Boss with
		// m_HeroTimePre 0.5 then gets 7.
		m_MaxTime = m_Data.m_Time + m_Data.m_TimeAddByLevel * (float)(_level - 1) + m_exBuffTime;
		if (_Owner.m_Info.GetMyClass() == UnitClass.Boss || _Owner.m_Info.GetMyClass() == UnitClass.Hero)
		{
			if (m_Data.m_HeroTimePre > 0f)
			{
				m_MaxTime *= m_Data.m_HeroTimePre;
			}
		}
		// A zero duration means the buff never expires. The large value keeps m_curTime positive,
		// and Update also skips removal because m_MaxTime is 0.
		if (m_MaxTime == 0f)
		{
			m_lasTime = (m_curTime = 9999999f);
		}
		else
		{
			m_lasTime = (m_curTime = m_MaxTime);
		}
		m_JumpTime = m_Data.m_IntervalTime;
		m_SpecialType = m_Data.m_SpecialType;
		m_AbsorbHp = 0f;
		m_Caster = _caster;
		if (m_Caster != null)
		{
			m_BaseAttack = m_Caster.m_Info.GetBaseAttack();
			m_BaseMaxHp = m_Caster.m_Info.GetBaseMaxHp();
			m_BaseDef = m_Caster.m_Info.GetBaseDefence();
		}
		m_BaseAttack2 = _Owner.m_Info.GetBaseAttack();
		m_BaseMaxHp2 = _Owner.m_Info.GetBaseMaxHp();
		m_BaseDef2 = _Owner.m_Info.GetBaseDefence();
		m_HurtIndex = -1;
		m_EffectID = m_Data.m_EffectID;
	}

	public void SetTimeByOther(ABBuff _B)
	{
		m_curTime = _B.m_curTime;
		m_lasTime = _B.m_lasTime;
	}

	public void Add()
	{
		// Effects are applied only if the owner's list accepts the buff.
		if (!m_Owner.m_Info.AddBuff(this))
		{
			return;
		}
		for (int i = 0; i < m_Data.m_Effects.Length; i++)
		{
			BuffEffect buffEffect = m_Data.m_Effects[i];
			DoEffect(buffEffect, true);
		}
		if (m_Data.m_CanBreak)
		{
			m_Owner.DoBreak();
		}
	}

	public int GetMoveDisApear()
	{
		return m_Data.m_moveDispear;
	}

	public void Update(float _Time)
	{
		float num = _Time;
		// Clamps the step so that m_curTime stops at 0 instead of going negative.
		if (m_curTime - _Time < 0f)
		{
			num = m_curTime;
		}
		m_curTime -= num;
		if (m_JumpTime > 0f)
		{
			float num2 = m_lasTime - m_curTime;
			// Fires one tick for each whole interval elapsed. For example, with interval 1,
			// m_lasTime 10, and an update of 2.5 from 10, there are two ticks, m_lasTime becomes
			// 8, and the remaining 0.5 carries to the next update.
			while (num2 >= m_JumpTime)
			{
				// Stops ticking if a tick released the buff.
				if (m_relesed)
				{
					break;
				}
				Jump();
				m_lasTime -= m_JumpTime;
				num2 = m_lasTime - m_curTime;
			}
		}
		if (!m_relesed && m_curTime <= 0f && m_MaxTime > 0f)
		{
			Remove(true);
		}
	}

	public void Jump()
	{
		for (int i = 0; i < m_Data.m_Effects.Length; i++)
		{
			BuffEffect buffEffect = m_Data.m_Effects[i];
			if (buffEffect.m_Type == BuffEffectType.ModifyAtt)
			{
				ModifyAttBEffect modifyAttBEffect = (ModifyAttBEffect)buffEffect;
				float modifyAttValue = GetModifyAttValue(modifyAttBEffect);
				if (modifyAttValue != 0f)
				{
					// Periodic values scale with the stack count here, which is why AddNum skips
					// attributes 0, 1 and -7.
					modifyAttValue *= m_Numbers;
					if (modifyAttBEffect.m_Att == 0)
					{
						if (modifyAttValue > 0f)
						{
							modifyAttValue *= m_Owner.m_Info.GetHealEffect();
						}
						int num = (int)modifyAttValue;
						m_Owner.ModifyBuffHp((float)num, m_Caster);
						if (m_relesed)
						{
							break;
						}
					}
					else if (modifyAttBEffect.m_Att == -7)
					{
						// Attribute -7 arrives already scaled by 0.0001. For example, 500 becomes
						// 0.05, times 2 stacks is 0.1, times a caster base attack of 1000 is 100
						// HP.
						modifyAttValue *= m_BaseAttack;
						if (modifyAttValue > 0f)
						{
							modifyAttValue *= m_Owner.m_Info.GetHealEffect();
						}
						int num = (int)modifyAttValue;
						m_Owner.ModifyBuffHp((float)num, m_Caster);
						if (m_relesed)
						{
							break;
						}
					}
					else if (modifyAttBEffect.m_Att == 1)
					{
						m_Owner.m_Info.ChangeMoveBar(modifyAttValue);
					}
				}
			}
		}
	}

	public int GetMaxNum()
	{
		// The maximum stack count is never below 1, even with negative extras.
		int num = m_Data.m_MaxNumbers + m_exAddMaxNums;
		if (num < 1)
		{
			return 1;
		}
		return num;
	}

	public void AddNum(int _N = 1)
	{
		int maxNum = GetMaxNum();
		if (m_Numbers >= maxNum)
		{
			return;
		}
		// Clamps the added stacks. For example, 2 of max 3 plus 5 adds only 1.
		if (m_Numbers + _N > maxNum)
		{
			_N = maxNum - m_Numbers;
		}
		m_Numbers += _N;
		// Applies the non-periodic attribute and skill effects once per added stack, so +20 attack
		// at 3 stacks totals +60. Removal later subtracts 20 × 3 in one call.
		for (int i = 0; i < _N; i++)
		{
			for (int j = 0; j < m_Data.m_Effects.Length; j++)
			{
				BuffEffect buffEffect = m_Data.m_Effects[j];
				if (buffEffect.m_Type != BuffEffectType.ModifyAtt && buffEffect.m_Type != BuffEffectType.ModifySkill)
				{
					continue;
				}
				if (buffEffect.m_Type == BuffEffectType.ModifyAtt)
				{
					ModifyAttBEffect modifyAttBEffect = (ModifyAttBEffect)buffEffect;
					if (modifyAttBEffect.m_Att == 0 || modifyAttBEffect.m_Att == 1 || modifyAttBEffect.m_Att == -7)
					{
						continue;
					}
				}
				DoEffect(buffEffect, true);
			}
		}
	}

	public void Replace(ABBuff _buff)
	{
		// Temporary effects are undone first so that reapplying them below does not count them
		// twice.
		if (m_Data.isTempAtt)
		{
			for (int i = 0; i < m_Data.m_Effects.Length; i++)
			{
				BuffEffect effect = m_Data.m_Effects[i];
				DoEffect(effect, false);
			}
		}
		m_Level = _buff.m_Level;
		m_MaxTime = _buff.m_MaxTime;
		if (m_MaxTime == 0f)
		{
			m_lasTime = (m_curTime = 9999999f);
		}
		else
		{
			m_lasTime = (m_curTime = m_MaxTime);
		}
		m_JumpTime = _buff.m_Data.m_IntervalTime;
		for (int j = 0; j < m_Data.m_Effects.Length; j++)
		{
			BuffEffect effect2 = m_Data.m_Effects[j];
			DoEffect(effect2, true);
		}
	}

	public void DoEffect(BuffEffect _e, bool isAdd)
	{
		switch (_e.m_Type)
		{
		case BuffEffectType.ModifyAtt:
			DoModifyAttEffect((ModifyAttBEffect)_e, isAdd);
			break;
		case BuffEffectType.ModifyState:
			DoModifyStateEffect((ModifyStateBEffect)_e, isAdd);
			break;
		case BuffEffectType.Absorb:
			DoAbsorbStateEffect((AbsorbBEffect)_e, isAdd);
			break;
		case BuffEffectType.AddSkill:
			DoAddSkillEffect((AddSkillBEffect)_e, isAdd);
			break;
		case BuffEffectType.DelSkill:
			DoDeleteSkillEffect((DeleteSkillBEffect)_e, isAdd);
			break;
		case BuffEffectType.ModifySkill:
			DoModifySkillEffect((ModifySkillBEffect)_e, isAdd);
			break;
		case BuffEffectType.ReplaceSkill:
			DoReplaceSkillEffect((ReplaceSkillBEffect)_e, isAdd);
			break;
		case BuffEffectType.ReplaceAllSkill:
			DoReplaceAllSkillEffect((ReplaceAllSkillBEffect)_e, isAdd);
			break;
		case BuffEffectType.DunPai:
			if (isAdd)
			{
				SetBuffState(BuffState.DEFENCE);
			}
			else
			{
				ClearBuffState(BuffState.DEFENCE);
			}
			break;
		case BuffEffectType.HidenSkill:
		{
			HidenSkillBEffect hidenSkillBEffect = (HidenSkillBEffect)_e;
			m_Owner.m_Info.HidenOrShowSKill(hidenSkillBEffect.m_SkillID, isAdd);
			break;
		}
		case BuffEffectType.ShowSkill:
		{
			ShowSkillBEffect showSkillBEffect = (ShowSkillBEffect)_e;
			m_Owner.m_Info.HidenOrShowSKill(showSkillBEffect.m_SkillID, !isAdd);
			break;
		}
		}
	}

	public void DoModifyStateEffect(ModifyStateBEffect _e, bool isAdd)
	{
		BuffState state = _e.m_state;
		if (isAdd)
		{
			if (state == BuffState.BeRideByBird)
			{
				ABBuff aBBuff = ABBuffPool.GetBuff();
				aBBuff.Init(m_ID + 1, m_Caster, m_Level, m_Caster);
				aBBuff.Add();
			}
			m_Owner.SetActorBuffState(_e.m_state);
			SetBuffState(state);
		}
		else
		{
			m_Owner.ClearActorBuffState(_e.m_state, this);
			ClearBuffState(state);
		}
	}

	public float GetModifyAttValue(ModifyAttBEffect _e)
	{
		float num = _e.m_ModifyValue + _e.m_ModifyAddByLevel * (float)(m_Level - 1);
		// These attribute codes store their values scaled by 10000. For example, 5000 becomes 0.5.
		if (_e.m_Att == 49 || _e.m_Att == 50 || _e.m_Att == 66 || _e.m_Att == 67 || _e.m_Att == 68 || _e.m_Att == -7)
		{
			num *= 0.0001f;
		}
		return num;
	}

	public void DoModifyAttEffect(ModifyAttBEffect _e, bool isAdd)
	{
		if (!m_Owner.IsActorAlive(m_Data.m_SpecialType != BuffSpecialType.BeiTunShi))
		{
			return;
		}
		// Codes 16 and 18 swap the attack or defence type, backing up the old type on add and
		// restoring it on remove.
		if (_e.m_Att == 16)
		{
			if (isAdd)
			{
				m_backUpAttackType = m_Owner.m_Info.GetAttackType();
				m_Owner.m_Info.SetAttackType((SkillAttackType)_e.m_ModifyValue);
			}
			else
			{
				m_Owner.m_Info.SetAttackType(m_backUpAttackType);
			}
			return;
		}
		if (_e.m_Att == 18)
		{
			if (isAdd)
			{
				m_backUpDefenceType = m_Owner.m_Info.GetDefenceType();
				m_Owner.m_Info.SetDefenceType((SkillDefenceType)_e.m_ModifyValue);
			}
			else
			{
				m_Owner.m_Info.SetDefenceType(m_backUpDefenceType);
			}
			return;
		}
		float num = GetModifyAttValue(_e);
		if (!isAdd)
		{
			num = 0f - num;
		}
		// Removal negates the value and multiplies it by the stack count. Codes -3 and -6 are
		// excluded because their removal resets to a default rather than subtracting.
		if (!isAdd && _e.m_Att != -3 && _e.m_Att != -6)
		{
			num *= (float)m_Numbers;
		}
		switch (_e.m_Att)
		{
		case 41:
			m_Owner.m_Info.ChangeMaxHp((int)num);
			break;
		case 17:
			m_Owner.m_Info.ChangeAttackRange((int)num);
			break;
		case 43:
			m_Owner.m_Info.ChangeSpeed(num);
			break;
		case 44:
			m_Owner.m_Info.ChangeAttack(num);
			break;
		case 45:
			m_Owner.m_Info.ChangeDefence(num);
			break;
		case 46:
			m_Owner.m_Info.ChangeMissRate(num);
			break;
		case 49:
			m_Owner.m_Info.ChangeHurtReduce(num);
			break;
		case 50:
			m_Owner.m_Info.ChangeDamageAdd(num);
			break;
		case 55:
			m_Owner.m_Info.ChangeDamageBack(num);
			break;
		case 53:
			m_Owner.m_Info.ChangeSacredAtk(num);
			break;
		case 56:
			m_Owner.m_Info.ChangeHpRegeneration(num);
			break;
		case -1:
			// Code -1 is divided by 100 before use, so 20 becomes 0.2.
			m_Owner.m_Info.ChangeAllSkillCD(num / 100f);
			break;
		case -2:
			m_Owner.m_Info.ChangeBaseAttackRange((int)num);
			break;
		case -4:
			m_Owner.m_Info.ChangeExHit((int)num);
			break;
		case 61:
			m_Owner.m_Info.ChangeHaste(num);
			break;
		case -3:
			if (isAdd)
			{
				int flyType = (int)num;
				m_Owner.m_Info.ChangeFlyType((UnitFlyType)flyType);
			}
			else
			{
				m_Owner.m_Info.ReSetFlyType();
			}
			break;
		case 66:
			// Codes 66 to 68 scale from the owner's base stats captured in Init. For example, 0.1
			// × 800 base attack gives +80.
			m_Owner.m_Info.ChangeAttack(num * m_BaseAttack2);
			break;
		case 67:
			m_Owner.m_Info.ChangeDefence(num * m_BaseDef2);
			break;
		case 68:
			m_Owner.m_Info.ChangeMaxHp((int)(num * (float)m_BaseMaxHp2));
			break;
		case -6:
			if (isAdd)
			{
				int rangeType = (int)num;
				m_Owner.m_Info.ChangeRange((RangeType)rangeType);
			}
			else
			{
				m_Owner.m_Info.ReSetRange();
			}
			break;
		}
	}

	public void DoAbsorbStateEffect(AbsorbBEffect _e, bool isAdd)
	{
		if (isAdd)
		{
			// Uses the caster's base max HP from Init. For example, 1000 × (0.1 + 2 × 0.05) + 50
			// gives 250 at level 3.
			m_AbsorbHp = (float)m_BaseMaxHp * (_e.m_AbsorbValue + (float)(m_Level - 1) * _e.m_AddValue) + _e.m_FixValue;
		}
		else
		{
			m_AbsorbHp = 0f;
		}
	}

	public void DoReplaceSkillEffect(ReplaceSkillBEffect _e, bool isAdd)
	{
		if (isAdd)
		{
			m_Owner.m_Info.ReplaceSkill(_e.m_src, _e.m_replace);
		}
		else
		{
			m_Owner.m_Info.ReplaceSkill(_e.m_replace, _e.m_src);
		}
	}

	public void DoReplaceAllSkillEffect(ReplaceAllSkillBEffect _e, bool isAdd)
	{
	}

	public void DoAddSkillEffect(AddSkillBEffect _e, bool isAdd)
	{
		if (isAdd)
		{
			int num = _e.m_Level;
			if (num <= 0)
			{
				num = m_Level;
			}
			m_Owner.m_Info.AddSkill(_e.m_SkillID, num, m_Owner.isActorNeedAddSkillRange());
		}
		else
		{
			m_Owner.m_Info.RemoveSkill(_e.m_SkillID);
		}
	}

	public void DoDeleteSkillEffect(DeleteSkillBEffect _e, bool isAdd)
	{
		if (isAdd)
		{
			m_Owner.m_Info.DeleteSkill(_e.m_SkillID);
		}
		else
		{
			m_Owner.m_Info.RecoverSkill(_e.m_SkillID);
		}
	}

	public void DoModifySkillEffect(ModifySkillBEffect _e, bool isAdd)
	{
		float num = _e.m_ModifyValue;
		if (!isAdd)
		{
			// Removal negates the value and multiplies it by the stack count, as DoModifyAttEffect
			// does. The integer form is a truncation of the same value.
			num = (0f - num) * (float)m_Numbers;
		}
		int num2 = (int)num;
		if (m_Owner != null)
		{
			m_Owner.m_Info.ModifySkill(isAdd, _e.m_SkillID, (SkillAtt)_e.m_SkillAtt, num, num2);
		}
	}

	public void SetHurtIndex(ABActor _caster)
	{
		if (!(_caster == null))
		{
			m_HurtIndex = _caster.m_BaseIndex;
			if (_caster.CheckFlag(AF.InZhaoHuan))
			{
				// Damage from a summoned caster is credited to its summoner's index.
				m_HurtIndex = _caster.m_SummonerIndex;
			}
		}
	}

	public void Remove(bool removeFromList = true)
	{
		// Only effects that the data marks as temporary are reversed; the others stay on the
		// owner.
		if (m_Data.isTempAtt)
		{
			for (int i = 0; i < m_Data.m_Effects.Length; i++)
			{
				BuffEffect effect = m_Data.m_Effects[i];
				DoEffect(effect, false);
			}
		}
		if (removeFromList)
		{
			m_Owner.m_Info.RemoveBuffFromList(this);
		}
	}

	public void Release()
	{
		// Setting this flag stops Update and Jump from running any further ticks on the cleared
		// references.
		m_relesed = true;
		m_Data = null;
		m_Owner = null;
		m_Caster = null;
		m_exAddMaxNums = 0;
		m_exBuffTime = 0f;
	}
}

}
