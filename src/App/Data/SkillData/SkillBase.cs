/// <summary>
/// Holds a skill's data record, its base and extra level, and additive modifiers for cooldown, cast
/// time and enter cooldown, each kept as a flat amount and a separate Pre amount. The virtual hooks
/// here return defaults or do nothing, so subclasses supply real cooldown, activity and detail
/// behaviour. The static ModiySkillBySuit maps one glyph property onto these modifiers, or casts
/// the skill to ActiveSkill or SkillPassive to change their own fields. SetData must run before any
/// getter that reads m_Data, or those getters dereference null.
/// </summary>
public class SkillBase
{
	public SkillDataBase m_Data;
	public int m_SkillType;
	public int m_SkillLineID;
	public float m_ExSkillCDPre;
	public float m_ExSkillCDTime;
	public bool m_isDelted;
	public bool m_isHiden;
	public bool m_forceShow;
	public bool m_forceGetString;
	public float m_ExSkillCast;
	public float m_ExSkillCastPre;
	public float m_ExEnterCD;
	public float m_ExEnterCDPre;
	public int m_ExLevel;
	/// <summary>
	/// Private, so it changes only through SetLevel; each level getter adds m_ExLevel on top of it.
	/// </summary>
	private int m_Level;
	public bool m_InAuto;
	public string m_CdString = string.Empty;

	public virtual void ChangeSkillCastPreEX(float _ExCast)
	{
		this.m_ExSkillCastPre += _ExCast;
	}

	public virtual void ChangeSkillCastEX(float _ExCast)
	{
		this.m_ExSkillCast += _ExCast;
	}

	public virtual void ChangeSkillCDEX(float _CDPre)
	{
		this.m_ExSkillCDTime += _CDPre;
	}

	public virtual void ChangeSkillCDPre(float _CDPre)
	{
		this.m_ExSkillCDPre += _CDPre;
	}

	public virtual void ChangeEnterCDEX(float _CDPre)
	{
		this.m_ExEnterCD += _CDPre;
	}

	public virtual void ChangeEnterCDPre(float _CDPre)
	{
		this.m_ExEnterCDPre += _CDPre;
	}

	public virtual void SetEnterCD()
	{
	}

	public int GetRealLevel()
	{
		// Also adds the data's max level, e.g. level 3, extra 1, max 5 gives 9.
		return this.m_Level + this.m_ExLevel + this.m_Data.m_MaxLevel;
	}

	public int GetCurLevel()
	{
		return this.m_Level + this.m_ExLevel;
	}

	public void SetData(SkillDataBase _Data)
	{
		this.m_Data = _Data;
	}

	public void SetLevel(int _Level)
	{
		this.m_Level = _Level;
	}

	public void ADDExLevel(int _Level)
	{
		this.m_ExLevel += _Level;
	}

	public int GetLevel()
	{
		// Returns the same sum as GetCurLevel.
		return this.m_Level + this.m_ExLevel;
	}

	public int GetIcon()
	{
		return this.m_Data.m_SkillIcon;
	}

	public int GetSkillID()
	{
		return this.m_Data.m_SkillID;
	}

	public string GetSkillName()
	{
		return this.m_Data.m_SkillName;
	}

	public SkillDataType GetDataType()
	{
		return this.m_Data.m_sType;
	}

	public string GetSkillDes()
	{
		return this.m_Data.m_Des;
	}

	public virtual bool IsActive()
	{
		return false;
	}

	public virtual void Init()
	{
		// Resets only the extra level; the Ex cooldown and cast modifiers keep their values.
		this.m_ExLevel = 0;
	}

	public virtual void InitByData()
	{
	}

	/// <summary>
	/// For CD, ENTERCD, CAST and SPLIT, a nonzero _value is used and zero falls back to _pre;
	/// TRIGGERRATE, PassiveHp and PassiveReBornMp also read _value first. Cases that cast to
	/// ActiveSkill or SkillPassive throw InvalidCastException for a skill of any other type.
	/// </summary>
	public static void ModiySkillBySuit(SkillBase _skill, GLYPHS_SKILL_PRO _pro, int _value, float _pre)
	{
		GLYPHS_SKILL_PRO gLYPHS_SKILL_PRO = _pro;
		switch (gLYPHS_SKILL_PRO)
		{
		case GLYPHS_SKILL_PRO.CD:
			if (_value == 0)
			{
				_skill.ChangeSkillCDPre(_pre);
			}
			else
			{
				// _value is in thousandths, so 1500 adds 1.5 to the cooldown time.
				_skill.ChangeSkillCDEX(_value / 1000f);
			}
			break;
		case GLYPHS_SKILL_PRO.ENTERCD:
			if (_value == 0)
			{
				_skill.ChangeEnterCDPre(_pre);
			}
			else
			{
				_skill.ChangeEnterCDEX(_value / 1000f);
			}
			// Runs after either branch so a subclass can reapply the enter cooldown; the base
			// version does nothing.
			_skill.SetEnterCD();
			break;
		case GLYPHS_SKILL_PRO.EXRANGE:
		{
			if (_value == 0)
			{
				// A zero value leaves the skill untouched.
				return;
			}
			ActiveSkill activeSkill = (ActiveSkill)_skill;
			activeSkill.m_AttackRangeModify += _value;
			break;
		}
		case GLYPHS_SKILL_PRO.EXHIT:
		{
			if (_value == 0)
			{
				return;
			}
			ActiveSkill activeSkill2 = (ActiveSkill)_skill;
			activeSkill2.m_ExHitFix += _value;
			break;
		}
		case GLYPHS_SKILL_PRO.WAVE:
		{
			if (_value == 0)
			{
				return;
			}
			ActiveSkill activeSkill3 = (ActiveSkill)_skill;
			activeSkill3.AddSkillExWave(_value);
			break;
		}
		case GLYPHS_SKILL_PRO.CAST:
			if (_value == 0)
			{
				_skill.ChangeSkillCastPreEX(_pre);
			}
			else
			{
				// Unlike the CD cases, the value is added undivided, so 500 adds 500.
				_skill.ChangeSkillCastEX(_value);
			}
			break;
		case GLYPHS_SKILL_PRO.SCOPE:
		{
			if (_value == 0)
			{
				return;
			}
			ActiveSkill activeSkill4 = (ActiveSkill)_skill;
			activeSkill4.m_ScopeModifyed = true;
			// The integer is cast straight to the SkillScope enum.
			activeSkill4.m_ModifyedScope = (SkillScope)_value;
			break;
		}
		case GLYPHS_SKILL_PRO.FLYGROUND:
		{
			if (_value == 0)
			{
				return;
			}
			ActiveSkill activeSkill5 = (ActiveSkill)_skill;
			activeSkill5.m_exSkillTargetType = (SKillTargetType)_value;
			break;
		}
		case GLYPHS_SKILL_PRO.DIRECTHURT:
		{
			if (_value == 0)
			{
				return;
			}
			ActiveSkill activeSkill6 = (ActiveSkill)_skill;
			activeSkill6.m_exDirectHurt += _value;
			break;
		}
		case GLYPHS_SKILL_PRO.SPLIT:
		{
			if (_value == 0)
			{
				ActiveSkill activeSkill7 = (ActiveSkill)_skill;
				activeSkill7.m_exSputteringRate += _pre;
			}
			else
			{
				ActiveSkill activeSkill8 = (ActiveSkill)_skill;
				// _value is in hundredths, so 25 adds 0.25.
				activeSkill8.m_exSputteringRate += (float)_value / 100f;
			}
			break;
		}
		case GLYPHS_SKILL_PRO.REBORNHP:
		{
			if (_value == 0)
			{
				return;
			}
			ActiveSkill activeSkill9 = (ActiveSkill)_skill;
			activeSkill9.m_exRebornHp += _value;
			break;
		}
		case GLYPHS_SKILL_PRO.REBORNMP:
		{
			if (_value == 0)
			{
				return;
			}
			ActiveSkill activeSkill10 = (ActiveSkill)_skill;
			activeSkill10.m_exRebornMp += _value;
			break;
		}
		case GLYPHS_SKILL_PRO.TRIGGERRATE:
			if (_value == 0)
			{
				SkillPassive skillPassive = (SkillPassive)_skill;
				skillPassive.m_ExTriggerRate += _pre;
			}
			else
			{
				SkillPassive skillPassive2 = (SkillPassive)_skill;
				skillPassive2.m_ExTriggerRate += (float)_value / 100f;
			}
			break;
		case GLYPHS_SKILL_PRO.REPLACESKILL:
		{
			int skillID = _value;
			// _value is a skill ID; an unknown ID leaves the skill as it was, otherwise InitByData
			// rebuilds from the new data while the level fields are kept.
			SkillDataBase skillData = SkillDataManager.Instance().GetSkillData(skillID);
			if (skillData != null)
			{
				_skill.m_Data = skillData;
				_skill.InitByData();
			}
			break;
		}
		case GLYPHS_SKILL_PRO.BuffAdd:
		{
			// This and the later cases have no zero guard, so Passivescope assigns scope value 0
			// when _value is zero.
			ActiveSkill activeSkill11 = (ActiveSkill)_skill;
			activeSkill11.m_exBuffCeng += _value;
			break;
		}
		case GLYPHS_SKILL_PRO.HurtAdd:
		{
			ActiveSkill activeSkill12 = (ActiveSkill)_skill;
			activeSkill12.m_exHurt += _value;
			activeSkill12.m_exHurtPre += _pre;
			break;
		}
		case GLYPHS_SKILL_PRO.BuffAdd2:
		{
			SkillPassive skillPassive3 = (SkillPassive)_skill;
			skillPassive3.m_exSkillCeng += _value;
			break;
		}
		case GLYPHS_SKILL_PRO.Passivescope:
		{
			SkillPassive skillPassive4 = (SkillPassive)_skill;
			skillPassive4.m_ExScope = (PassiveSkillScope)_value;
			break;
		}
		case GLYPHS_SKILL_PRO.PassiveHp:
		{
			SkillPassive skillPassive5 = (SkillPassive)_skill;
			if (_value != 0)
			{
				// Overwrites the HP trigger instead of adding to it; 30 gives 0.3.
				skillPassive5.m_exHpTrigger = (float)_value / 100f;
			}
			else
			{
				skillPassive5.m_exHpTrigger = _pre;
			}
			break;
		}
		case GLYPHS_SKILL_PRO.BuffTime:
		{
			ActiveSkill activeSkill13 = (ActiveSkill)_skill;
			// Thousandths again: 2000 adds 2 to the buff time.
			activeSkill13.m_exBuffTime += (float)_value / 1000f;
			break;
		}
		case GLYPHS_SKILL_PRO.PassiveReBornMp:
		{
			SkillPassive skillPassive6 = (SkillPassive)_skill;
			if (_value != 0)
			{
				skillPassive6.m_exRebornMp += _value;
			}
			break;
		}
		}
	}

	/// <summary>
	/// Does nothing here; subclasses that track cooldown override it.
	/// </summary>
	public virtual void UpdateCDTime(float _Time)
	{
	}

	public virtual float GetCurCDTime()
	{
		return 0f;
	}

	public virtual float GetCDPre()
	{
		return 0f;
	}

	public virtual string GetDetail()
	{
		return string.Empty;
	}
}
