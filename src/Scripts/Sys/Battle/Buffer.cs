/*
 * Runs a status effect attached to an owner actor. Init loads its data by ID and sets the
 * duration, and Add registers it with the owner and applies each configured effect. Update counts
 * time down, fires Jump once per interval and calls Remove when a timed effect runs out. Every
 * effect goes through DoEffect, which filters by calling context and dispatches to a per-type
 * handler; when the data is marked isTempAtt, Replace and Remove replay the effects with isAdd
 * false so each handler reverses itself. Static tip and jump counters are shared by all instances
 * to stagger on-screen numbers.
 */
using System;
using UnityEngine;

public class Buffer
{
	/// <summary>
	/// Data ID passed to Init; it is also used to pick special visuals, and m_ID + 1 is the ID of
	/// the follow-up effect created for BeRideByBird.
	/// </summary>
	public int m_ID;

	public BuffData m_Data;

	public int m_Level;

	public ActorControler m_Owner;

	public ActorControler m_Caster;

	public GameEffect m_Effect;

	public GameEffect m_Effect2;

	/// <summary>
	/// Remaining time, counted down by Update and clamped at 0.
	/// </summary>
	public float m_curTime;

	/// <summary>
	/// Time mark from which the next periodic tick is measured; each Jump lowers it by one
	/// interval, so m_lasTime - m_curTime is the time not yet ticked.
	/// </summary>
	public float m_lasTime;

	/// <summary>
	/// Configured duration after level and hero scaling; 0 means the timer never removes the
	/// effect, because Update removes only when this is above 0.
	/// </summary>
	public float m_MaxTime;

	public float m_EffectTime;

	/// <summary>
	/// Interval between periodic Jump ticks; 0 or less disables ticking.
	/// </summary>
	public float m_JumpTime;

	public short m_EffectID;

	/// <summary>
	/// Absorb amount set by DoAbsorbStateEffect and reset to 0 on undo or Init.
	/// </summary>
	public float m_AbsorbHp;

	/// <summary>
	/// Current stack count, at least 1 after Init and capped by GetMaxNum; periodic HP and move-bar
	/// values and every undone attribute are multiplied by it.
	/// </summary>
	public int m_Numbers = 1;

	/// <summary>
	/// Index credited through CountGameHurt for periodic damage or heal; -1 means nothing is
	/// credited.
	/// </summary>
	public int m_HurtIndex;

	/// <summary>
	/// Set by Add and cleared by Init.
	/// </summary>
	public bool m_JustAdd;

	public BuffSpecialType m_SpecialType;

	public BuffState m_state;

	/// <summary>
	/// Attack type saved when attribute 16 is applied, so undoing it restores the owner's previous
	/// type.
	/// </summary>
	public SkillAttackType m_backUpAttackType;

	/// <summary>
	/// Defence type saved when attribute 18 is applied, restored on undo.
	/// </summary>
	public SkillDefenceType m_backUpDefenceType;

	/// <summary>
	/// Extra stack cap added in GetMaxNum; Init does not reset it, so it carries over between uses
	/// of the same instance.
	/// </summary>
	public int m_exAddNums;

	/// <summary>
	/// Extra duration added in Init; like m_exAddNums, it is read but not reset there, so it must
	/// be set before Init is called.
	/// </summary>
	public float m_exBuffTime;

	/// <summary>
	/// Shared counter that staggers tip popups by 0.1 per tip; Add resets it, and attribute and
	/// skill tips advance it.
	/// </summary>
	public static int s_TipIndex;

	/// <summary>
	/// Shared counter that staggers periodic HP popups by 0.1 each; Update resets it before each
	/// batch of jumps.
	/// </summary>
	public static int s_JumpIndex;

	/// <summary>
	/// Tint table read by DoModifyColorEffect, where color value 1 maps to index 0, so only values
	/// 1 to 4 are in range.
	/// </summary>
	public Color[] _BColors = new Color[4]
	{
		new Color(182f / 255f, 115f / 255f, 115f / 255f),
		Color.green,
		new Color(19f / 255f, 79f / 255f, 197f / 255f),
		Color.yellow
	};

	/// <summary>
	/// Caster stats copied in Init only when a caster is given; m_BaseAttack scales attribute -7
	/// and m_BaseMaxHp scales absorb.
	/// </summary>
	public float m_BaseAttack;

	public float m_BaseMaxHp;

	public float m_BaseDef;

	/// <summary>
	/// Owner stats copied in Init, used by the percentage attributes 66, 67 and 68 so that adding
	/// and undoing use the same base.
	/// </summary>
	public float m_BaseAttack2;

	public float m_BaseMaxHp2;

	public float m_BaseDef2;

	/// <summary>
	/// Scratch vector used to rewrite a head effect's local position.
	/// </summary>
	public Vector3 _POSVector = Vector3.zero;

	/// <summary>
	/// Adds the data's stack cap and the extra cap and never returns below 1; for example 3 + 0
	/// gives 3, and 0 + 0 or a negative sum gives 1.
	/// </summary>
	public int GetMaxNum()
	{
		int num = m_Data.m_MaxNumbers + m_exAddNums;
		if (num < 1)
		{
			return 1;
		}
		return num;
	}

	/// <summary>
	/// Raises the stack count by up to _N without passing the cap, then applies each effect once
	/// per stack actually added, in add-level mode. Example: 2 stacks, cap 3, _N 2 clamps _N to 1,
	/// so the count becomes 3 and the effects run one time.
	/// </summary>
	public void AddNum(int _N = 1)
	{
		int maxNum = GetMaxNum();
		if (m_Numbers >= maxNum)
		{
			return;
		}
		if (m_Numbers + _N > maxNum)
		{
			_N = maxNum - m_Numbers;
		}
		m_Numbers += _N;
		// In add-level mode DoEffect passes only ModifySkill and the ModifyAtt attributes other
		// than 0, 1 and -7; those three instead grow through m_Numbers when the effect ticks.
		for (int i = 0; i < _N; i++)
		{
			for (int j = 0; j < m_Data.m_Effects.Length; j++)
			{
				BuffEffect effect = m_Data.m_Effects[j];
				DoEffect(effect, true, _isJump: false, isReplace: false, isAddLevel: true);
			}
		}
	}

	/// <summary>
	/// Copies only the countdown and tick mark, so the periodic schedule continues from the other
	/// instance; duration and interval are left as they are.
	/// </summary>
	public void SetTimeByOther(Buffer _B)
	{
		m_curTime = _B.m_curTime;
		m_lasTime = _B.m_lasTime;
	}

	/// <summary>
	/// Advances the timer by _Time and fires every tick that is due. Example: lasTime 10, curTime
	/// 10, interval 1, Update(2.5) leaves curTime 7.5; the loop fires two jumps, leaves lasTime at
	/// 8 and stops with 0.5 left over.
	/// </summary>
	public void Update(float _Time)
	{
		m_curTime -= _Time;
		if (m_curTime < 0f)
		{
			m_curTime = 0f;
		}
		if (m_JumpTime > 0f)
		{
			float num = m_lasTime - m_curTime;
			// Reset so the popups from this batch of jumps stagger from zero.
			s_JumpIndex = 0;
			while (num >= m_JumpTime)
			{
				Jump();
				m_lasTime -= m_JumpTime;
				num = m_lasTime - m_curTime;
			}
		}
		// Removal runs after the final ticks, so a tick that falls due on the last frame still
		// fires. An effect with m_MaxTime 0 skips this and stays until removed elsewhere.
		if (m_curTime <= 0f && m_MaxTime > 0f)
		{
			Remove();
		}
	}

	public int GetMoveDisApear()
	{
		return m_Data.m_moveDispear;
	}

	/// <summary>
	/// Resets the instance for reuse and loads its data. Duration = base time + per-level time ×
	/// (level - 1) + extra time. Example: 5 + 1 × 2 + 0 = 7; a Boss or Hero owner with a hero
	/// factor of 0.5 gets 3.5.
	/// </summary>
	public void Init(int _ID, ActorControler _Owner, int _level, ActorControler _caster = null)
	{
		m_Numbers = 1;
		m_ID = _ID;
		m_Level = _level;
		m_Owner = _Owner;
		m_Data = SkillDataManager.Instance().GetBuffData(_ID);
		m_MaxTime = m_Data.m_Time + m_Data.m_TimeAddByLevel * (float)(_level - 1) + m_exBuffTime;
		if (_Owner.m_Info.GetMyClass() == UnitClass.Boss || _Owner.m_Info.GetMyClass() == UnitClass.Hero)
		{
			if (m_Data.m_HeroTimePre > 0f)
			{
				m_MaxTime *= m_Data.m_HeroTimePre;
			}
		}
		// A zero duration gets a large countdown instead of 0, so the tick arithmetic in Update
		// still has a starting mark.
		if (m_MaxTime == 0f)
		{
			m_lasTime = (m_curTime = 9999999f);
		}
		else
		{
			m_lasTime = (m_curTime = m_MaxTime);
		}
		m_JumpTime = m_Data.m_IntervalTime;
		m_JustAdd = false;
		m_SpecialType = m_Data.m_SpecialType;
		m_EffectID = m_Data.m_EffectID;
		m_state = BuffState.NONE;
		m_AbsorbHp = 0f;
		m_Caster = _caster;
		// Without a caster, the caster stat snapshot keeps whatever values the instance held
		// before.
		if (m_Caster != null)
		{
			m_BaseAttack = m_Caster.m_Info.m_BaseAttack;
			m_BaseMaxHp = m_Caster.m_Info.m_BaseMaxHp;
			m_BaseDef = m_Caster.m_Info.m_BaseDef;
		}
		m_BaseAttack2 = _Owner.m_Info.m_BaseAttack;
		m_BaseMaxHp2 = _Owner.m_Info.m_BaseMaxHp;
		m_BaseDef2 = _Owner.m_Info.m_BaseDef;
		// Cleared here; SetHurtIndex must be called after Init for damage to be credited.
		m_HurtIndex = -1;
	}

	/// <summary>
	/// Records which index the periodic damage is credited to. Nothing is recorded for a null
	/// caster, or for a caster with index 6 or above unless the current battle is the last one. A
	/// caster flagged InZhaoHuan credits its summoner index instead of its own.
	/// </summary>
	public void SetHurtIndex(ActorControler _caster)
	{
		if (_caster == null || (_caster.m_Index >= 6 && BattleManager.Instance().m_curBattle + 1 < BattleManager.S_BattleCount))
		{
			return;
		}
		m_HurtIndex = _caster.m_BaseIndex;
		if (_caster.CheckFlag(AF.InZhaoHuan))
		{
			m_HurtIndex = _caster.m_SummonerIndex;
		}
	}

	/// <summary>
	/// Registers with the owner first; if the owner's AddBuff refuses, no visuals or effects are
	/// applied. Otherwise it sets the special visuals, creates the attached effect unless the
	/// battle is auto-running to its end, applies every effect and finally triggers a break when
	/// the data allows it.
	/// </summary>
	public void Add()
	{
		m_JustAdd = true;
		if (!m_Owner.m_Info.AddBuff(this))
		{
			return;
		}
		if (m_SpecialType == BuffSpecialType.XUWU)
		{
			m_Owner.GetActor().m_ModeFlag.SetBaiNiuColor(true);
		}
		if (m_ID == 11044 || m_ID == 20078 || m_ID == 59)
		{
			m_Owner.GetActor().m_ModeFlag.SetTianShenShader(false);
		}
		if (m_SpecialType == BuffSpecialType.Riding)
		{
			m_Owner.GetActor().m_Mode.transform.FindChild("310").gameObject.SetActive(value: true);
		}
		if (m_SpecialType == BuffSpecialType.Wind)
		{
			m_Owner.GetActor().inRotate = true;
		}
		// With no effect ID, both effect references are cleared so that Remove has nothing to
		// release.
		if (m_EffectID > 0)
		{
			if (!Battle.s_isAutoToEnd)
			{
				CreateBuffEffect();
			}
		}
		else
		{
			m_Effect = null;
			m_Effect2 = null;
		}
		// Reset so the attribute tips from this application stagger from zero.
		s_TipIndex = 0;
		for (int i = 0; i < m_Data.m_Effects.Length; i++)
		{
			BuffEffect effect = m_Data.m_Effects[i];
			DoEffect(effect, true, _isJump: false, isReplace: false, isAddLevel: false);
		}
		if (m_Data.m_CanBreak)
		{
			m_Owner.DoBreak();
		}
	}

	/// <summary>
	/// Takes level, duration and interval from _buff and restarts the timer. Temporary effects are
	/// undone first and then reapplied, so level-based values are recomputed instead of added
	/// twice. The duration comes from _buff's m_MaxTime, which already includes its level and hero
	/// scaling.
	/// </summary>
	public void Replace(Buffer _buff)
	{
		if (m_Data.isTempAtt)
		{
			for (int i = 0; i < m_Data.m_Effects.Length; i++)
			{
				BuffEffect effect = m_Data.m_Effects[i];
				DoEffect(effect, isAdd: false, _isJump: false, isReplace: false, isAddLevel: false);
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
			DoEffect(effect2, isAdd: true, _isJump: false, isReplace: false, isAddLevel: false);
		}
	}

	/// <summary>
	/// Central dispatcher. On a jump only ModifyAtt with attribute 0, 1 or -7 passes. In add-level
	/// mode ModifyAtt and ModifySkill pass, except ModifyAtt adds for 0, 1 and -7. With isReplace
	/// set, ModifyAtt still applies but every other type is skipped.
	/// </summary>
	public void DoEffect(BuffEffect _e, bool isAdd, bool _isJump = false, bool isReplace = false, bool isAddLevel = false)
	{
		if (_isJump)
		{
			if (_e.m_Type != BuffEffectType.ModifyAtt)
			{
				return;
			}
			ModifyAttBEffect jumpAttEffect = (ModifyAttBEffect)_e;
			if (jumpAttEffect.m_Att != 0 && jumpAttEffect.m_Att != 1 && jumpAttEffect.m_Att != -7)
			{
				return;
			}
		}
		if (isAddLevel)
		{
			if (_e.m_Type != BuffEffectType.ModifyAtt && _e.m_Type != BuffEffectType.ModifySkill)
			{
				return;
			}
			if (_e.m_Type == BuffEffectType.ModifyAtt && isAdd)
			{
				ModifyAttBEffect levelAttEffect = (ModifyAttBEffect)_e;
				if (levelAttEffect.m_Att == 0 || levelAttEffect.m_Att == 1 || levelAttEffect.m_Att == -7)
				{
					return;
				}
			}
		}
		switch (_e.m_Type)
		{
		case BuffEffectType.ModifyAtt:
			DoModifyAttEffect((ModifyAttBEffect)_e, isAdd, _isJump);
			break;
		case BuffEffectType.ModifyColor:
			if (!isReplace)
			{
				DoModifyColorEffect((ModifyColorBEffect)_e, isAdd);
			}
			break;
		case BuffEffectType.Scale:
			if (!isReplace)
			{
				DoModifyScaleEffect((ModifyScaleBEffect)_e, isAdd);
			}
			break;
		case BuffEffectType.ModifyState:
			if (!isReplace)
			{
				DoModifyStateEffect((ModifyStateBEffect)_e, isAdd);
			}
			break;
		case BuffEffectType.Absorb:
			if (!isReplace)
			{
				DoAbsorbStateEffect((AbsorbBEffect)_e, isAdd);
			}
			break;
		case BuffEffectType.ChangeMode:
			if (!isReplace)
			{
				DoChangeModeEffect((ModifyModeBEffect)_e, isAdd);
			}
			break;
		case BuffEffectType.AddSkill:
			if (!isReplace)
			{
				DoAddSkillEffect((AddSkillBEffect)_e, isAdd);
			}
			break;
		case BuffEffectType.DelSkill:
			if (!isReplace)
			{
				DoDeleteSkillEffect((DeleteSkillBEffect)_e, isAdd);
			}
			break;
		case BuffEffectType.ModifySkill:
			if (!isReplace)
			{
				DoModifySkillEffect((ModifySkillBEffect)_e, isAdd);
			}
			break;
		case BuffEffectType.ReplaceSkill:
			if (!isReplace)
			{
				DoReplaceSkillEffect((ReplaceSkillBEffect)_e, isAdd);
			}
			break;
		case BuffEffectType.ReplaceAllSkill:
			if (!isReplace)
			{
				DoReplaceAllSkillEffect((ReplaceAllSkillBEffect)_e, isAdd);
			}
			break;
		// Only sets the state to DEFENCE on add; undoing leaves m_state unchanged.
		case BuffEffectType.DunPai:
			if (!isReplace && isAdd)
			{
				m_state = BuffState.DEFENCE;
			}
			break;
		case BuffEffectType.HidenSkill:
			if (!isReplace)
			{
				HidenSkillBEffect hidenSkillBEffect = (HidenSkillBEffect)_e;
				m_Owner.m_Info.HidenOrShowSKill(hidenSkillBEffect.m_SkillID, isAdd);
			}
			break;
		// ShowSkill passes the inverse of isAdd, so adding it shows the skill and undoing it hides
		// the skill again.
		case BuffEffectType.ShowSkill:
			if (!isReplace)
			{
				ShowSkillBEffect showSkillBEffect = (ShowSkillBEffect)_e;
				m_Owner.m_Info.HidenOrShowSKill(showSkillBEffect.m_SkillID, !isAdd);
			}
			break;
		}
	}

	/// <summary>
	/// The color enum value indexes _BColors offset by one.
	/// </summary>
	public void DoModifyColorEffect(ModifyColorBEffect _e, bool isAdd)
	{
		int color = (int)_e.m_Color;
		m_Owner.GetActor().SetColorChange(_BColors[color - 1], isAdd);
	}

	/// <summary>
	/// Scale changes are skipped while the owner is in the SUMMON state, on undo as well as on add.
	/// </summary>
	public void DoModifyScaleEffect(ModifyScaleBEffect _e, bool isAdd)
	{
		if (m_Owner.m_curActorState != ActorState.SUMMON)
		{
			m_Owner.GetActor().SetScaleChange(_e.m_Scale, isAdd);
		}
	}

	/// <summary>
	/// On add, records the state and applies it to the owner; for BeRideByBird it also creates a
	/// pooled effect with ID m_ID + 1 on the caster, with the caster as both owner and caster. On
	/// undo, the owner clears the state for this instance.
	/// </summary>
	public void DoModifyStateEffect(ModifyStateBEffect _e, bool isAdd)
	{
		if (isAdd)
		{
			m_state = _e.m_state;
			if (m_state == BuffState.BeRideByBird)
			{
				Buffer buff = BuffPool.GetBuff();
				buff.Init(m_ID + 1, m_Caster, m_Level, m_Caster);
				buff.Add();
			}
			m_Owner.SetActorBuffState(_e.m_state);
		}
		else
		{
			m_Owner.ClearActorBuffState(_e.m_state, this);
		}
	}

	/// <summary>
	/// Applies or reverses one attribute change. Value = base + per-level × (level - 1), scaled by
	/// 0.0001 for attributes 49, 50, 66, 67, 68 and -7, so 500 becomes 0.05. Attributes 0, -7 and 1
	/// act only on ticks; the rest change stats directly and show a tip when added.
	/// </summary>
	public void DoModifyAttEffect(ModifyAttBEffect _e, bool isAdd, bool isJump)
	{
		// The alive check's flag is false only for BeiTunShi effects, and the same flag is passed
		// to Hurt below.
		if (!m_Owner.IsActorAlive(m_Data.m_SpecialType != BuffSpecialType.BeiTunShi))
		{
			return;
		}
		// Attributes 16 and 18 swap the attack or defence type, and undoing restores the value
		// saved when it was added, so an undo without a matching add restores the default of the
		// field.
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
		float num = _e.m_ModifyValue + _e.m_ModifyAddByLevel * (float)(m_Level - 1);
		if (_e.m_Att == 49 || _e.m_Att == 50 || _e.m_Att == 66 || _e.m_Att == 67 || _e.m_Att == 68 || _e.m_Att == -7)
		{
			num *= 0.0001f;
		}
		if (!isAdd)
		{
			num = 0f - num;
		}
		// Attribute 0 is a flat HP change per tick: positive values are scaled by the heal effect,
		// then by the stack count, and passed to Hurt negated. Example: value 50, heal effect 1.2
		// and 2 stacks give Hurt(-120), shown as a heal tip.
		if (_e.m_Att == 0)
		{
			if (isAdd && num != 0f && isJump)
			{
				if (num > 0f)
				{
					num *= m_Owner.m_Info.GetHealEffect();
				}
				num *= (float)m_Numbers;
				m_Owner.Hurt(HPModifyType.Normal, (int)(0f - num), Vector3.zero, 0.1f * (float)s_JumpIndex, null, (num < 0f) ? TIPTYPE.BufferRight : TIPTYPE.BufferLeft, false, m_Data.m_Icon.ToString(), m_Data.m_SpecialType != BuffSpecialType.BeiTunShi);
				s_JumpIndex++;
				if (m_HurtIndex >= 0)
				{
					ActorControler.CountGameHurt(m_HurtIndex, (int)num);
				}
			}
		}
		else if (_e.m_Att == -7)
		{
			num *= m_BaseAttack;
			if (isAdd && num != 0f && isJump)
			{
				if (num > 0f)
				{
					num *= m_Owner.m_Info.GetHealEffect();
				}
				num *= (float)m_Numbers;
				m_Owner.Hurt(HPModifyType.Normal, (int)(0f - num), Vector3.zero, 0.1f * (float)s_JumpIndex, null, (num < 0f) ? TIPTYPE.BufferRight : TIPTYPE.BufferLeft, false, m_Data.m_Icon.ToString(), m_Data.m_SpecialType != BuffSpecialType.BeiTunShi);
				s_JumpIndex++;
				if (m_HurtIndex >= 0)
				{
					ActorControler.CountGameHurt(m_HurtIndex, (int)num);
				}
			}
		}
		else if (_e.m_Att == 1)
		{
			if (isAdd && isJump)
			{
				num *= (float)m_Numbers;
				m_Owner.ChangeMoveBar(num, Vector3.zero);
			}
		}
		else
		{
			// Adds apply one stack's worth each time (Add, then once per AddNum stack), so undo
			// multiplies by the stack count to take back the full total. Attributes -3 and -6 are
			// excluded because they set a mode instead of adding.
			if (!isAdd && _e.m_Att != -3 && _e.m_Att != -6)
			{
				num *= (float)m_Numbers;
			}
			if (isAdd)
			{
				Vector3 vector = UIManager.Instance().m_Huds[m_Owner.m_Index].GetHudPos();
				vector.y += 30f;
				TIPTYPE tIPTYPE = TIPTYPE.BuffPRO2;
				// Tip style is chosen from the sign: a negative value uses BuffPRO, except for
				// attribute -1, where a positive value uses BuffPRO.
				if (num < 0f && _e.m_Att != -1)
				{
					tIPTYPE = TIPTYPE.BuffPRO;
				}
				if (_e.m_Att == -1 && num > 0f)
				{
					tIPTYPE = TIPTYPE.BuffPRO;
				}
				if (_e.m_Att >= 0 || _e.m_Att == -1)
				{
					float num2 = num;
					// The tip multiplies the scaled attributes back by 10000 so it shows the raw
					// configured figure, for example 0.05 shows as 500.
					if (_e.m_Att == 49 || _e.m_Att == 50 || _e.m_Att == 66 || _e.m_Att == 67 || _e.m_Att == 68)
					{
						num2 *= 10000f;
					}
					// Effect 12142 shows a tip only for attribute 49, using fixed text in place of
					// the attribute name.
					if (m_ID != 12142)
					{
						BattleMsgManager.Instance().AddTip(tIPTYPE, 0, UtilTools.GetProName(_e.m_Att) + UtilTools.GetProValue(_e.m_Att, num2), vector, (float)s_TipIndex * 0.1f, 0, m_Owner.m_Index, 1f, 0f);
					}
					else if (_e.m_Att == 49)
					{
						BattleMsgManager.Instance().AddTip(tIPTYPE, 0, TextIndex.ShouDaoMFHurt + UtilTools.GetProValue(_e.m_Att, num2), vector, (float)s_TipIndex * 0.1f, 0, m_Owner.m_Index, 1f, 0f);
					}
				}
				s_TipIndex++;
			}
			switch (_e.m_Att)
			{
			case 41:
				m_Owner.m_Info.ChangeMaxHp((int)num);
				m_Owner.RefreshHudHp();
				break;
			case 44:
				m_Owner.m_Info.ChangeAttack(num);
				break;
			case 45:
				m_Owner.m_Info.ChangeDefence(num);
				break;
			case 43:
				m_Owner.m_Info.ChangeSpeed(num);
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
			case 61:
				m_Owner.m_Info.ChangeHaste(num);
				break;
			case 56:
				m_Owner.m_Info.ChangeHpRegeneration(num);
				break;
			case 53:
				m_Owner.m_Info.ChangeSacredAtk(num);
				break;
			case 46:
				m_Owner.m_Info.ChangeMissRate(num);
				break;
			case 66:
				m_Owner.m_Info.ChangeAttack(num * m_BaseAttack2);
				break;
			case 67:
				m_Owner.m_Info.ChangeDefence(num * m_BaseDef2);
				break;
			case 68:
				m_Owner.m_Info.ChangeMaxHp((int)(num * m_BaseMaxHp2));
				m_Owner.RefreshHudHp();
				break;
			case 17:
				m_Owner.m_Info.ChangeAttackRange((int)num);
				break;
			// Attribute -1 applies the value divided by 100 as a cooldown percentage to every
			// skill the owner has at this moment.
			case -1:
				{
					int skillCount = m_Owner.m_Info.GetSkillCount();
					SkillBase skill2;
					for (int i = 0; i < skillCount; i++)
					{
						skill2 = m_Owner.m_Info.GetSkill(i);
						skill2.ChangeSkillCDPre(num / 100f);
					}
					break;
				}
			case -2:
				m_Owner.m_Info.m_BeAttackRange += (int)num;
				break;
			case -4:
				m_Owner.m_Info.m_exHit += (int)num;
				break;
			// Attributes -3 and -6 set a fly type or range from the integer value on add and reset
			// them on undo, whatever the value.
			case -3:
				if (isAdd)
				{
					int num3 = (int)num;
					m_Owner.m_Info.ChangeFlyType((UnitFlyType)num3);
				}
				else
				{
					m_Owner.m_Info.ReSetFlyType();
				}
				break;
			case -6:
				if (isAdd)
				{
					int num4 = (int)num;
					m_Owner.m_Info.ChangeRange((RangeType)num4);
				}
				else
				{
					m_Owner.m_Info.ReSetRange();
				}
				break;
			}
		}
	}

	/// <summary>
	/// Absorb = caster base max HP × (absorb value + (level - 1) × per-level value) + fixed value.
	/// Example: 1000 × (0.1 + 2 × 0.05) + 20 = 220. A missing caster snapshot leaves the base from
	/// earlier use.
	/// </summary>
	public void DoAbsorbStateEffect(AbsorbBEffect _e, bool isAdd)
	{
		if (isAdd)
		{
			m_AbsorbHp = m_BaseMaxHp * (_e.m_AbsorbValue + (float)(m_Level - 1) * _e.m_AddValue) + _e.m_FixValue;
		}
		else
		{
			m_AbsorbHp = 0f;
		}
	}

	/// <summary>
	/// Undoing swaps the source and replacement skills back in the opposite order.
	/// </summary>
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
		if (isAdd)
		{
			m_Owner.m_Info.ReplaceAllSkill(_e.m_Skills);
		}
		else
		{
			m_Owner.m_Info.RecoveAllSkill();
		}
	}

	/// <summary>
	/// A skill level of 0 or less falls back to this effect's level. The extra flag is set when the
	/// owner index modulo 6 is 3 or more, its temple type is 0 and its actor data range is not Far.
	/// </summary>
	public void DoAddSkillEffect(AddSkillBEffect _e, bool isAdd)
	{
		if (isAdd)
		{
			int num = _e.m_Level;
			if (num <= 0)
			{
				num = m_Level;
			}
			bool flag = false;
			if (m_Owner.m_Index % 6 >= 3 && (int)m_Owner.GetTempleType() == 0)
			{
				ActorData actorData = ActorDataManager.Instance().GetActorData(m_Owner.m_Info.m_ID);
				if (actorData != null && actorData.m_Range != RangeType.Far)
				{
					flag = true;
				}
			}
			m_Owner.m_Info.AddSkill(_e.m_SkillID, num, flag);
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

	/// <summary>
	/// Changes one skill, or each active skill when the skill ID is -1, which starts from active
	/// skill 0. Unlike the attribute path, the value does not scale with level. Undo negates it and
	/// multiplies by the stack count. The integer copy truncates, so 2.7 becomes 2.
	/// </summary>
	public void DoModifySkillEffect(ModifySkillBEffect _e, bool isAdd)
	{
		SkillBase skillByID = m_Owner.m_Info.GetSkillByID(_e.m_SkillID);
		// A missing skill ends the method, except in the every-skill mode, where missing entries
		// are skipped inside the loop.
		if (skillByID == null && _e.m_SkillID != -1)
		{
			return;
		}
		float num = _e.m_ModifyValue;
		if (!isAdd)
		{
			num = (0f - num) * (float)m_Numbers;
		}
		int i = (int)num;
		int num2 = 1;
		if (_e.m_SkillID == -1)
		{
			num2 = m_Owner.m_Info.GetActiveSKillCount();
			skillByID = m_Owner.m_Info.GetActiveSkill(0);
		}
		for (int j = 0; j < num2; j++)
		{
			if (j >= 1)
			{
				skillByID = m_Owner.m_Info.GetActiveSkill(j);
			}
			if (skillByID == null)
			{
				continue;
			}
			SkillAtt skillAtt = (SkillAtt)_e.m_SkillAtt;
			if (skillAtt == SkillAtt.RANGE)
			{
				ActiveSkill activeSkill = (ActiveSkill)skillByID;
				activeSkill.m_AttackRangeModify += i;
			}
			else if (skillAtt == SkillAtt.WAVE)
			{
				ActiveSkill activeSkill2 = (ActiveSkill)skillByID;
				activeSkill2.AddSkillExWave(i);
			}
			else if (skillAtt == SkillAtt.CURCD)
			{
				ActiveSkill activeSkill3 = (ActiveSkill)skillByID;
				if (isAdd)
				{
					activeSkill3.ChangeCdTime(num);
				}
			}
			else if (skillAtt == SkillAtt.CAST)
			{
				skillByID.ChangeSkillCastEX(num);
			}
			else if (skillAtt == SkillAtt.Scope)
			{
				ActiveSkill activeSkill4 = (ActiveSkill)skillByID;
				if (isAdd)
				{
					activeSkill4.m_ScopeModifyed = true;
					activeSkill4.m_ModifyedScope = (SkillScope)i;
				}
				else
				{
					activeSkill4.m_ScopeModifyed = false;
				}
			}
			else if (skillAtt == SkillAtt.Target)
			{
				ActiveSkill activeSkill5 = (ActiveSkill)skillByID;
				if (isAdd)
				{
					activeSkill5.m_exSkillTargetType = (SKillTargetType)i;
				}
				else
				{
					activeSkill5.m_exSkillTargetType = SKillTargetType.NONE;
				}
			}
			else if (skillAtt == SkillAtt.CdTime)
			{
				skillByID.ChangeSkillCDEX(num);
			}
			else if (skillAtt == SkillAtt.CdPre)
			{
				skillByID.ChangeSkillCDPre(num);
			}
			else if (skillAtt == SkillAtt.ActiveCope)
			{
				ActiveSkill activeSkill6 = (ActiveSkill)skillByID;
				if (isAdd)
				{
					activeSkill6.SetAreaHiden(i, false);
				}
				else
				{
					activeSkill6.SetAreaHiden(i, true);
				}
			}
			else if (skillAtt == SkillAtt.Effect)
			{
				ActiveSkill activeSkill7 = (ActiveSkill)skillByID;
				if (isAdd)
				{
					activeSkill7.m_ModifiedSKillEffect = i;
				}
				else
				{
					activeSkill7.m_ModifiedSKillEffect = 0;
				}
			}
			// Tips appear only on add, only for the numeric kinds checked next, and only once in
			// every-skill mode, on the first pass.
			if (!isAdd)
			{
				continue;
			}
			if (skillAtt != SkillAtt.RANGE && skillAtt != SkillAtt.WAVE && skillAtt != SkillAtt.CURCD && skillAtt != SkillAtt.CAST && skillAtt != SkillAtt.CdTime && skillAtt != SkillAtt.CdPre)
			{
				continue;
			}
			if (j == 0)
			{
				Vector3 hudPos = UIManager.Instance().m_Huds[m_Owner.m_Index].GetHudPos();
				hudPos.y += 30f;
				TIPTYPE tIPTYPE = TIPTYPE.BuffPRO2;
				string skillName = skillByID.GetSkillName();
				if (_e.m_SkillID == -1)
				{
					skillName = TextIndex.DEPOTUI_1021_0;
				}
				// For cooldown and cast kinds a positive value is the bad direction, so the tip
				// style choice is reversed compared with range and wave.
				if (num < 0f && skillAtt != SkillAtt.CURCD && skillAtt != SkillAtt.CdTime && skillAtt != SkillAtt.CdPre && skillAtt != SkillAtt.CAST)
				{
					tIPTYPE = TIPTYPE.BuffPRO;
				}
				if (num > 0f && (skillAtt == SkillAtt.CURCD || skillAtt == SkillAtt.CdTime || skillAtt == SkillAtt.CdPre || skillAtt == SkillAtt.CAST))
				{
					tIPTYPE = TIPTYPE.BuffPRO;
				}
				string text = string.Empty;
				string text2 = string.Empty;
				if (num > 0f)
				{
					text2 = "+";
				}
				if (skillAtt == SkillAtt.RANGE)
				{
					text = TextIndex.UTILTOOLS_533_0;
					text2 += i;
				}
				else if (skillAtt == SkillAtt.WAVE)
				{
					text = TextIndex.SKILL_368_1;
					text2 += i;
				}
				else if (skillAtt == SkillAtt.CURCD)
				{
					text = TextIndex.UTILTOOLS_531_0;
					text2 = text2 + UtilTools.GetFloatSring(num) + TextIndex.SKILLDATA_1192_0;
				}
				else if (skillAtt == SkillAtt.CAST)
				{
					text = TextIndex.SKILL_UP_CD;
					text2 += UtilTools.GetFloatSring(num);
				}
				else
				{
					if (skillAtt != SkillAtt.CdTime && skillAtt != SkillAtt.CdPre)
					{
						continue;
					}
					text = TextIndex.UTILTOOLS_531_0;
					if (skillAtt == SkillAtt.CdTime)
					{
						text2 = text2 + UtilTools.GetFloatSring(num) + TextIndex.SKILLDATA_1192_0;
					}
					else
					{
						// CdPre is shown as a percentage, so 0.2 is displayed as 20%.
						text2 = text2 + UtilTools.GetFloatSring(num * 100f) + "%";
					}
				}
				if (m_ID == 12142)
				{
					BattleMsgManager.Instance().AddTip(tIPTYPE, 0, TextIndex.SKILLDATA_1122_0, hudPos, (float)s_TipIndex * 0.1f, 0, m_Owner.m_Index);
				}
				else
				{
					BattleMsgManager.Instance().AddTip(tIPTYPE, 0, skillName + " " + text + text2, hudPos, (float)s_TipIndex * 0.1f, 0, m_Owner.m_Index);
				}
				s_TipIndex++;
			}
		}
	}

	/// <summary>
	/// On add, loads the transformed model by mode ID, keyed as (battle index + 1) × 100 + owner
	/// index, plus 1000 for SHEEP; for example battle 0, index 4 and SHEEP give 1104. SHEEP on a
	/// flying owner remaps two mode IDs. On undo, removes the model and restores an animation.
	/// </summary>
	public void DoChangeModeEffect(ModifyModeBEffect _e, bool isAdd)
	{
		if (isAdd)
		{
			if (Battle.s_isAutoToEnd)
			{
				return;
			}
			int num = _e.m_Mode;
			if (m_SpecialType == BuffSpecialType.SHEEP && m_Owner.m_Info.GetOrFlyType() == UnitFlyType.FLY)
			{
				if (num == 602)
				{
					num = 610;
				}
				if (num == 615)
				{
					num = 614;
				}
			}
			string text = num.ToString();
			ResManager.Instance().LoadBianShenActor("Actor/" + text + "/" + text, (BattleManager.Instance().GetCurBattle().m_battleIndex + 1) * 100 + m_Owner.m_Index + ((m_SpecialType == BuffSpecialType.SHEEP) ? 1000 : 0));
		}
		else
		{
			if (m_SpecialType == BuffSpecialType.SHEEP)
			{
				m_Owner.GetActor().RemoveExBianshenMode();
			}
			else
			{
				m_Owner.GetActor().RemoveBianShenMode();
			}
			// A living owner that still has a DUNPAI effect returns to the idle2 animation;
			// otherwise the current animation is replayed.
			if (m_Owner.IsActorAlive() && m_Owner.m_Info.GetBuffByType(BuffSpecialType.DUNPAI) != null)
			{
				m_Owner.SetAnim("idle2", m_Owner.IsCurAnimLoop(), false);
			}
			else
			{
				m_Owner.SetAnim(m_Owner.m_curAnimName, m_Owner.IsCurAnimLoop(), false);
			}
		}
		// The one-off visual is skipped when the battle is auto-running to its end, and also when
		// no effect is set.
		if (_e.m_Effect <= 0 || Battle.s_isAutoToEnd)
		{
			return;
		}
		short effectID = _e.m_Effect;
		GameEffect gameEffect = EffectManager.Instance().GetEffect2(effectID.ToString(), isAddWait: false, GameEffectType.Buff);
		gameEffect.gameObject.SetActive(value: true);
		Transform transform = m_Owner.GetActor().transform;
		// The effect is parented only to copy the owner's position and then detached, so it stays
		// in place in the world while its timer runs out.
		gameEffect.gameObject.transform.parent = transform;
		gameEffect.transform.position = transform.transform.position;
		gameEffect.gameObject.transform.parent = null;
		gameEffect.Init(null, EffectMoveType.DieAfterTime, transform.transform.position, m_Owner);
		gameEffect.SetMaxTime(2f);
	}

	/// <summary>
	/// Runs every effect in jump mode; DoEffect lets only the periodic attributes 0, 1 and -7
	/// through.
	/// </summary>
	public void Jump()
	{
		for (int i = 0; i < m_Data.m_Effects.Length; i++)
		{
			BuffEffect effect = m_Data.m_Effects[i];
			DoEffect(effect, isAdd: true, _isJump: true, isReplace: false, isAddLevel: false);
		}
	}

	/// <summary>
	/// Undoes the effects only for temporary data, so permanent changes stay after removal. Pass
	/// false when the caller is already removing this instance from the owner's list itself. It
	/// also releases the attached effects and clears the special visuals and the caster reference.
	/// </summary>
	public void Remove(bool removeFromList = true)
	{
		if (m_Data.isTempAtt)
		{
			for (int i = 0; i < m_Data.m_Effects.Length; i++)
			{
				BuffEffect effect = m_Data.m_Effects[i];
				DoEffect(effect, isAdd: false, _isJump: false, isReplace: false, isAddLevel: false);
			}
		}
		if (removeFromList)
		{
			m_Owner.m_Info.RemoveFromList(this);
		}
		if (m_Effect != null)
		{
			EffectManager.Instance().ReleaseEffect(m_Effect);
			m_Effect = null;
		}
		if (m_Effect2 != null)
		{
			EffectManager.Instance().ReleaseEffect(m_Effect2);
			m_Effect2 = null;
		}
		if (m_SpecialType == BuffSpecialType.XUWU)
		{
			m_Owner.GetActor().m_ModeFlag.SetBaiNiuColor(false);
		}
		if (m_ID == 11044 || m_ID == 20078)
		{
			m_Owner.GetActor().m_ModeFlag.ResetShader(false);
		}
		if (m_SpecialType == BuffSpecialType.Riding)
		{
			Transform transform = m_Owner.GetActor().m_Mode.transform.FindChild("310");
			if (transform != null)
			{
				transform.gameObject.SetActive(value: false);
			}
		}
		if (m_SpecialType == BuffSpecialType.Wind)
		{
			m_Owner.GetActor().EndRotate();
		}
		m_Caster = null;
	}

	/// <summary>
	/// Takes an effect from the manager and attaches it at the requested point. It falls back to
	/// the actor root when the point is FEET, when the actor has no mode flag, or when the chosen
	/// bone is missing. Owners with index 6 or above get an extra rotation. Effect 20014 keeps its
	/// own scale instead of taking the actor's scale.
	/// </summary>
	public GameEffect RealCreateBuffEffect(BuffPos _pos)
	{
		GameEffect effect = EffectManager.Instance().GetEffect2(m_EffectID.ToString(), isAddWait: false, GameEffectType.Buff);
		effect.gameObject.SetActive(value: true);
		Actor actor = m_Owner.GetActor();
		Transform transform = m_Owner.GetActor().transform;
		if (_pos != BuffPos.FEET && actor.m_ModeFlag != null)
		{
			if (_pos == BuffPos.LEFTHAND && actor.m_ModeFlag.m_HandLeft != null)
			{
				transform = actor.m_ModeFlag.m_HandLeft.transform;
			}
			else if (_pos == BuffPos.RIGHTHEAD && actor.m_ModeFlag.m_HandRight != null)
			{
				transform = actor.m_ModeFlag.m_HandRight.transform;
			}
			else if (_pos == BuffPos.XIONG && actor.m_ModeFlag.m_DefensePoint != null)
			{
				transform = actor.m_ModeFlag.m_DefensePoint.transform;
			}
			else if (_pos == BuffPos.YAO && actor.m_ModeFlag.m_Spine != null)
			{
				transform = actor.m_ModeFlag.m_Spine.transform;
			}
			if (_pos == BuffPos.WEAPON && actor.m_ModeFlag.m_Weapon != null)
			{
				transform = actor.m_ModeFlag.m_Weapon.transform;
			}
		}
		effect.gameObject.transform.parent = transform;
		effect.transform.position = transform.transform.position;
		// HEAD keeps the root parent but sets its local height to the model's head offset.
		if (_pos == BuffPos.HEAD && actor.m_ModeFlag != null)
		{
			_POSVector = effect.transform.localPosition;
			_POSVector.y = actor.m_ModeFlag.m_HeadBuffOffset;
			effect.transform.localPosition = _POSVector;
		}
		// Setting parent keeps the world position, so waist and chest effects keep the bone's
		// position and then follow the actor root instead of the bone.
		if (_pos == BuffPos.YAO || _pos == BuffPos.XIONG)
		{
			effect.gameObject.transform.parent = m_Owner.GetActor().transform;
		}
		effect.transform.localEulerAngles = Vector3.zero;
		if (m_Owner.m_Index >= 6)
		{
			effect.transform.Rotate(GameEffect.ROTATE_VECTOR);
		}
		effect.Init(null, EffectMoveType.STAY, transform.transform.position, m_Owner);
		effect.SetMaxTime(1f);
		if (m_ID != 20014)
		{
			effect.ResetScale();
			effect.SetScale(m_Owner.GetActor().m_Scale);
		}
		return effect;
	}

	/// <summary>
	/// Creates visuals only for a living owner or a Block effect. TWOHEAD places two effects, one
	/// on each hand; every other position gets a single effect in m_Effect.
	/// </summary>
	public void CreateBuffEffect()
	{
		if (m_Owner.IsActorAlive() || m_SpecialType == BuffSpecialType.Block)
		{
			if (m_Data.m_Pos == BuffPos.TWOHEAD)
			{
				m_Effect = RealCreateBuffEffect(BuffPos.LEFTHAND);
				m_Effect2 = RealCreateBuffEffect(BuffPos.RIGHTHEAD);
			}
			else
			{
				m_Effect = RealCreateBuffEffect(m_Data.m_Pos);
			}
		}
	}
}
