/*
 * Runs a passive skill during battle: its cooldown, its remaining trigger charges, and the path
 * from a trigger event to applied effects. Battle code calls DoTrigger with a trigger kind and the
 * actors involved. It checks isTriggered and a series of data-driven filters, fills the shared
 * static s_EffectList with targets chosen by scope, then has DoEffect apply every configured
 * PassiveEffect to that list and charges the caster's move bar. UpdateCDTime drives both the
 * cooldown countdown and m_LastTriggerTime, which scales HP and MP change effects. The static
 * description builders all write into the single shared s_sb builder.
 */
using System;
using UnityEngine;
using System.Text;

public class SkillPassive : SkillBase
{
    /// <summary>
    /// Remaining trigger charges, loaded from m_MaxTriggerTimes. Zero blocks isTriggered. A
    /// positive count drops by one on each successful DoTrigger, and a negative count is never
    /// decremented, so it never runs out.
    /// </summary>
    public int m_TriggerTime = -1;
    /// <summary>
    /// Cooldown seconds still to wait. UpdateCDTime counts it down and clamps it at 0, and any
    /// positive value makes GetCDPre positive, which blocks isTriggered.
    /// </summary>
    public float m_curCDTime;
    /// <summary>
    /// Full cooldown cached from GetMaxCD in InitByData. At 0 or below the skill has no cooldown:
    /// UpdateCDTime skips the countdown, GetCDPre returns 0 and SetEnterCD starts the skill ready.
    /// </summary>
    public float m_CDTime;
    /// <summary>
    /// Seconds since the last successful trigger, accumulated even when the skill has no cooldown.
    /// DoTrigger zeroes it only after DoEffect, so HPChange and MPChange amounts are multiplied by
    /// the time elapsed since the previous trigger.
    /// </summary>
    public float m_LastTriggerTime;
    
    /// <summary>
    /// When positive, DoEffect copies it onto each created buff's m_exAddNums; it is also passed to
    /// the description builder.
    /// </summary>
    public int m_exSkillCeng;
	/// <summary>
	/// DoEffect adds it divided by 100 to the reborn initial MP, so 20 adds 0.2.
	/// </summary>
	public float m_exRebornMp;
	/// <summary>
	/// Cached from data by InitByData. DoTrigger rejects every other trigger kind, and DoEffect
	/// uses it to decide whether buffs are queued or applied at once.
	/// </summary>
	private PassiveSkillTrigger m_TriggerType;
	/// <summary>
	/// When not None, GetScope returns this instead of the data scope.
	/// </summary>
	public PassiveSkillScope m_ExScope;
    /// <summary>
    /// Added to the data trigger rate in isTriggered and in the description.
    /// </summary>
    public float m_ExTriggerRate;
    /// <summary>
    /// When nonzero, replaces m_triggerHp / 100 as the HP threshold in DoTrigger; its sign keeps
    /// the same meaning.
    /// </summary>
    public float m_exHpTrigger;
    
    /// <summary>
    /// One builder shared by every description method. GetSkillEffectDes appends to it without
    /// clearing it, so GetDesFromData or GetOnlyEffectDes must have created and cleared it first.
    /// </summary>
    public static StringBuilder s_sb;
    /// <summary>
    /// Target list shared by all instances. Each DoTrigger clears and refills it, and DoEffect
    /// reads it, so DoEffect acts on whatever the most recent DoTrigger collected.
    /// </summary>
    public static NList<ActorControler> s_EffectList = new NList<ActorControler>();

	public override void SetEnterCD()
	{
		// Entry cooldown is (m_EnterCD + m_ExEnterCD) * (1 + m_ExEnterCDPre). For example, 4 + 1
		// with a rate of 0.2 gives 6 seconds.
		float num = base.m_Data.m_EnterCD + this.m_ExEnterCD;
		num *= 1f + this.m_ExEnterCDPre;
		// The entry cooldown applies only when it is positive and the skill has a regular
		// cooldown; otherwise the skill starts ready.
		if (num > 0f && this.m_CDTime > 0f)
		{
			this.m_curCDTime = num;
		}
		else
		{
			this.m_curCDTime = 0f;
		}
	}

    public override void Init()
    {
        // Clears the extra level, leaves auto mode off and restarts the trigger timer before
        // InitByData reloads values from data.
        this.m_ExLevel = 0;

        this.m_InAuto = false;
        this.m_LastTriggerTime = 0f;
        this.InitByData();
    }
    public override void InitByData()
    {
        // m_CDTime must be set before SetEnterCD, because SetEnterCD tests m_CDTime > 0.
        this.m_CDTime = this.GetMaxCD();
		this.SetEnterCD();
		this.m_TriggerTime = ((PassiveSkillData)this.m_Data).m_MaxTriggerTimes;
		this.m_TriggerType = ((PassiveSkillData)this.m_Data).m_pTrigger;
		this.m_isHiden = ((PassiveSkillData)this.m_Data).m_IsHidden;
	}
	public float GetMaxCD()
    {
        // Full cooldown is (base + m_cdAdd * (level - 1) + extra seconds) * (1 + extra rate),
        // floored at 0. For example, base 10, +1 per level at level 3 gives 12; an extra -2 gives
        // 10; a rate of -0.5 gives 5.
        float num = ((PassiveSkillData)this.m_Data).m_SkillCD + ((PassiveSkillData)this.m_Data).m_cdAdd * (float)(this.GetLevel() - 1);
        num += this.m_ExSkillCDTime;
        num *= 1f + this.m_ExSkillCDPre;
        if (num <= 0f)
        {
            num = 0f;
        }
        return num;
    }
    public void ClearCD()
    {
        this.m_curCDTime = 0f;
    }
    public override void ChangeSkillCDPre(float _CDPre)
    {
        // Only the multiplier changes here and m_CDTime stays cached. The next ResetCD uses the
        // new value through GetMaxCD, and the flag makes GetDetail rebuild its text.
        this.m_ExSkillCDPre += _CDPre;
        this.m_forceGetString = true;
    }
    public override void UpdateCDTime(float _Time)
    {
        this.m_LastTriggerTime += _Time;
        // With no cooldown only the trigger timer advances.
        if (this.m_CDTime <= 0f)
        {
            return;
        }
        this.m_curCDTime -= _Time;
        if (this.m_curCDTime < 0f)
        {
            this.m_curCDTime = 0f;
        }
    }
    public override float GetCDPre()
    {
        // Ratio of cooldown left to full cooldown: 3 seconds left of 12 gives 0.25. 0 means ready,
        // and no cooldown always reads as ready.
        if (this.m_CDTime <= 0f || this.m_CDTime <= 0f)
        {
            return 0f;
        }
        return this.m_curCDTime / this.m_CDTime;
    }
    public override float GetCurCDTime()
    {
        return this.m_curCDTime;
    }
    public void ResetCD()
    {
        // Uses a fresh GetMaxCD rather than the cached m_CDTime, so cooldown modifiers added since
        // init take effect.
        this.m_curCDTime = this.GetMaxCD();
    }
    public override bool IsActive()
    {
        // Tells whether the data marks the skill as automatic; GetDetail uses it to choose which
        // auto-state text to show.
        return ((PassiveSkillData)this.m_Data).m_IsAuto;
    }
    public PassiveSkillType GetSkillSPecialType()
    {
        return ((PassiveSkillData)this.m_Data).m_pType;
    }
    public PassiveSkillTrigger GetTrigger()
    {
        return ((PassiveSkillData)this.m_Data).m_pTrigger;
    }
    public PassiveSkillScope GetScope()
    {
        // A nonzero extra scope overrides the data scope for target selection. The buff-queueing
        // tests in DoEffect and the m_unSetBuff check still read the data scope.
        if (this.m_ExScope != PassiveSkillScope.None)
        {
            return this.m_ExScope;
        }
        return ((PassiveSkillData)(this.m_Data)).m_Scope;
    }
    /// <summary>
    /// Checks run cheapest first and the random roll comes last: charges, cooldown, auto mode,
    /// required skill ID, normal-attack filter, then probability.
    /// </summary>
    public bool isTriggered(int skillID = 0)
    {
        if (this.m_TriggerTime == 0)
        {
            return false;
        }
        if (this.GetCDPre() > 0f)
        {
            return false;
        }
        PassiveSkillData passiveSkillData = this.m_Data as PassiveSkillData;
        // An automatic skill can fire only while m_InAuto is set.
        if (passiveSkillData.m_IsAuto && !this.m_InAuto)
        {
            return false;
        }
        // When the data names a required skill, a call with skillID 0 or any other ID fails.
        if (passiveSkillData.m_TriggerSkillID > 0 && skillID != passiveSkillData.m_TriggerSkillID)
        {
            return false;
        }
        // The normal-attack filter applies only when a skillID is given. A skill ID with no data
        // passes.
        if (passiveSkillData.m_pType == PassiveSkillType.ByNormalAttack && skillID > 0)
        {
            SkillDataBase skillData = SkillDataManager.Instance().GetSkillData(skillID);
            if (skillData != null && !skillData.m_IsNormalAttack)
            {
                return false;
            }
        }
        // Chance is the base rate + the per-level add * (level - 1) + the extra rate. For example,
        // 0.3 + 0.05 * 3 at level 4 gives 0.45, a 45% chance. A value above 1 always fires without
        // rolling.
        float num = passiveSkillData.m_triggerRate + passiveSkillData.m_triggerRateAdd * (float)(this.GetLevel() - 1) + this.m_ExTriggerRate;
        return num > 1f || UnityEngine.Random.Range(0f, 1f) < num;
    }
    /// <summary>
    /// Returns true only when every filter passes and at least one target was collected. Only then
    /// are effects, charge use, cooldown reset, move-bar cost and UI updates applied. A false
    /// return consumes nothing.
    /// </summary>
    public bool DoTrigger(PassiveSkillTrigger _Trigge, ActorControler attacker, ActorControler defender = null, int skillID = 0)
    {
        if (this.m_TriggerType != _Trigge)
        {
            return false;
        }
        if (!this.isTriggered(skillID))
        {
            return false;
        }
        PassiveSkillData passiveSkillData = this.m_Data as PassiveSkillData;
        // This check reads defender without a null test, so TargetDie calls for SUMMON-type data
        // need a defender.
        if (_Trigge == PassiveSkillTrigger.TargetDie && passiveSkillData.m_UnSetType == SkillUnSelectType.SUMMON && defender.CheckFlag(AF.InZhaoHuan, 0))
        {
            return false;
        }
        // A positive m_triggerState requires the attacker to be in that BuffState.
        if (passiveSkillData.m_triggerState > 0 && !attacker.CheckActorBuffState((BuffState)passiveSkillData.m_triggerState))
        {
            return false;
        }
        // m_triggerHp is a percentage. 30 becomes 0.3 and fires only when the attacker's GetHpPre
        // is at least 0.3. -30 fires only when it is at most 0.3. The override is already a
        // fraction, so it is not divided by 100.
        if (passiveSkillData.m_triggerHp != 0)
        {
            float num = (float)passiveSkillData.m_triggerHp / 100f;
            if (this.m_exHpTrigger != 0f)
            {
                num = this.m_exHpTrigger;
            }
            float num2 = Mathf.Abs(num);
            float hpPre = attacker.m_Info.GetHpPre();
            if (num > 0f)
            {
                if (hpPre < num2)
                {
                    return false;
                }
            }
            else
            {
                if (hpPre > num2)
                {
                    return false;
                }
            }
        }
        if (passiveSkillData.m_unSetBuff != 0)
        {
            // The block-while-buffed rule is checked only for data scope Self, and only against
            // the attacker's buffs.
            if (passiveSkillData.m_Scope == PassiveSkillScope.Self)
            {
                if (attacker.m_Info.GetBuffByID(passiveSkillData.m_unSetBuff) != null)
                {
                    return false;
                }
            }
        }
        // For TargetDie, the dead defender must also be selectable for the data's m_UnSetType.
        if (passiveSkillData.m_UnSetType != SkillUnSelectType.NONE && _Trigge == PassiveSkillTrigger.TargetDie && defender != null && !SkillContext.isTypeCanSelect(passiveSkillData.m_UnSetType, defender))
        {
            return false;
        }

        PassiveSkillScope passiveSkillScope = this.GetScope();

        // The list is cleared before selection. An unmatched scope leaves it empty, which makes
        // the call return false.
        s_EffectList.Clear();

        {
            if (passiveSkillScope == PassiveSkillScope.None)
            {
                // With no scope, only TAUNT skills act, and they target the attacker itself when
                // the defender matches the template.
                if (passiveSkillData.m_pType == PassiveSkillType.TAUNT && this.isActorSuitTemple(passiveSkillData, defender))
                {
                    s_EffectList.Add(attacker);
                }
            }
            else if (passiveSkillScope == PassiveSkillScope.Self)
            {
                s_EffectList.Add(attacker);
            }
            else if (passiveSkillScope == PassiveSkillScope.Target)
            {
                if (this.isActorSuitTemple(passiveSkillData, defender))
                {
                    s_EffectList.Add(defender);
                }
            }
            else if (passiveSkillScope == PassiveSkillScope.Enemy)
            {
                // Enemy and Friend take every living, template-matching actor on that team.
                ActorControler[] otherTeam = BattleManager.Instance().GetCurBattle().GetOtherTeam(attacker);
                for (int i = 0; i < otherTeam.Length; i++)
                {
                    if (otherTeam[i].IsActorAlive(true))
                    {
                        if (this.isActorSuitTemple(passiveSkillData, otherTeam[i]))
                        {
                            s_EffectList.Add(otherTeam[i]);
                        }
                    }
                }
            }
            else if (passiveSkillScope == PassiveSkillScope.Friend)
            {
                ActorControler[] myTeam = BattleManager.Instance().GetCurBattle().GetMyTeam(attacker);
                for (int j = 0; j < myTeam.Length; j++)
                {
                    if (myTeam[j].IsActorAlive(true))
                    {
                        if (this.isActorSuitTemple(passiveSkillData, myTeam[j]))
                        {
                            s_EffectList.Add(myTeam[j]);
                        }
                    }
                }
            }
            else if (passiveSkillScope == PassiveSkillScope.SelfCross)
            {
                // The loop reads a fixed six slots. It keeps living, template-matching allies
                // other than the attacker that share its fly type and are either in the same row
                // one index away or in the other row three indices away. For an attacker at index
                // 1, that means indices 0 and 2 in its row and index 4 in the other row.
                ActorControler[] myTeam2 = BattleManager.Instance().GetCurBattle().GetMyTeam(attacker);
                int myRow = attacker.GetMyRow();
                for (int k = 0; k < 6; k++)
                {
                    ActorControler actorControler = myTeam2[k];
                    if (actorControler.IsActorAlive(true))
                    {
                        if (actorControler != attacker)
                        {
                            if (this.isActorSuitTemple(passiveSkillData, actorControler))
                            {
                                if (actorControler.GetMyRow() != myRow && Mathf.Abs((float)(actorControler.m_Index - attacker.m_Index)) != 3f)
                                {
                                    continue;
                                }
                                if (actorControler.GetMyRow() == myRow && Mathf.Abs((float)(actorControler.m_Index - attacker.m_Index)) != 1f)
                                {
                                    continue;
                                }
                                if (actorControler.m_Info.GetFlyType() != attacker.m_Info.GetFlyType())
                                {
                                    continue;
                                }
                                s_EffectList.Add(actorControler);
                            }
                        }
                    }
                }
            }
            else if (passiveSkillScope == PassiveSkillScope.ROW)
            {
                ActorControler[] myTeam3 = BattleManager.Instance().GetCurBattle().GetMyTeam(attacker);
                // ROW adds the attacker and then every same-row teammate, with no alive or
                // template check.
                s_EffectList.Add(attacker);
                int myRow2 = attacker.GetMyRow();
                for (int l = 0; l < 6; l++)
                {
                    ActorControler actorControler2 = myTeam3[l];
                    if (actorControler2.GetMyRow() == myRow2 && actorControler2 != attacker)
                    {
                        s_EffectList.Add(actorControler2);
                    }
                }
            }
            else if (passiveSkillScope == PassiveSkillScope.Split)
            {
                // Split centres on the defender's team. The defender is added unconditionally;
                // same-row neighbours within one index are added only while the defender lives and
                // shares their fly type.
                ActorControler[] myTeam4 = BattleManager.Instance().GetCurBattle().GetMyTeam(defender);
                s_EffectList.Add(defender);
                int myRow3 = defender.GetMyRow();
                for (int m = 0; m < 6; m++)
                {
                    ActorControler actorControler3 = myTeam4[m];
                    if (actorControler3.GetMyRow() == myRow3)
                    {
                        if (actorControler3 != defender)
                        {
                            if (this.isActorSuitTemple(passiveSkillData, actorControler3))
                            {
                                if (Mathf.Abs((float)(actorControler3.m_Index - defender.m_Index)) <= 1f)
                                {
                                    if (defender.IsActorAlive(true))
                                    {
                                        if (defender.m_Info.GetFlyType() == actorControler3.m_Info.GetFlyType())
                                        {
                                            s_EffectList.Add(actorControler3);
                                            // For skill-timed triggers, each extra target is also
                                            // appended once to the attacker's current SkillContext
                                            // effect list.
                                            if (_Trigge == PassiveSkillTrigger.AfterSkill || _Trigge == PassiveSkillTrigger.BeforeSkill)
                                            {
                                                if (attacker.m_SkillContext != null && !attacker.m_SkillContext.m_effectList.Contains(actorControler3))
                                                {
                                                    attacker.m_SkillContext.m_effectList.Add(actorControler3);
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            else if (passiveSkillScope == PassiveSkillScope.EnemyCross)
            {
                // Uses the same cross pattern as SelfCross, but around the defender and on the
                // defender's team, with the defender excluded.
                ActorControler[] myTeam5 = BattleManager.Instance().GetCurBattle().GetMyTeam(defender);
                int myRow4 = defender.GetMyRow();
                for (int n = 0; n < 6; n++)
                {
                    ActorControler actorControler4 = myTeam5[n];
                    if (actorControler4.IsActorAlive(true))
                    {
                        if (actorControler4 != defender)
                        {
                            if (this.isActorSuitTemple(passiveSkillData, actorControler4))
                            {
                                if (actorControler4.GetMyRow() != myRow4 && Mathf.Abs((float)(actorControler4.m_Index - defender.m_Index)) != 3f)
                                {
                                    continue;
                                }
                                if (actorControler4.GetMyRow() == myRow4 && Mathf.Abs((float)(actorControler4.m_Index - defender.m_Index)) != 1f)
                                {
                                    continue;
                                }
                                if (actorControler4.m_Info.GetFlyType() != defender.m_Info.GetFlyType())
                                {
                                    continue;
                                }
                                s_EffectList.Add(actorControler4);
                                if (_Trigge == PassiveSkillTrigger.AfterSkill || _Trigge == PassiveSkillTrigger.BeforeSkill)
                                {
                                    if (attacker.m_SkillContext != null && !attacker.m_SkillContext.m_effectList.Contains(actorControler4))
                                    {
                                        attacker.m_SkillContext.m_effectList.Add(actorControler4);
                                    }
                                }
                            }
                        }
                    }
                }
            }
            else if (passiveSkillScope == PassiveSkillScope.EnemyCross2)
            {
                // The defender is added first. The loop cannot add it again, because at index
                // distance 0 it fails the same-row test, which needs distance 1.
                s_EffectList.Add(defender);
                ActorControler[] myTeam6 = BattleManager.Instance().GetCurBattle().GetMyTeam(defender);
                int myRow5 = defender.GetMyRow();
                for (int num3 = 0; num3 < 6; num3++)
                {
                    ActorControler actorControler5 = myTeam6[num3];
                    if (actorControler5.IsActorAlive(true))
                    {
                        if (this.isActorSuitTemple(passiveSkillData, actorControler5))
                        {
                            if (actorControler5.GetMyRow() != myRow5 && Mathf.Abs((float)(actorControler5.m_Index - defender.m_Index)) != 3f)
                            {
                                continue;
                            }
                            if (actorControler5.GetMyRow() == myRow5 && Mathf.Abs((float)(actorControler5.m_Index - defender.m_Index)) != 1f)
                            {
                                continue;
                            }
                            if (actorControler5.m_Info.GetFlyType() != defender.m_Info.GetFlyType())
                            {
                                continue;
                            }
                            s_EffectList.Add(actorControler5);
                            if (_Trigge == PassiveSkillTrigger.AfterSkill || _Trigge == PassiveSkillTrigger.BeforeSkill)
                            {
                                if (attacker.m_SkillContext != null && !attacker.m_SkillContext.m_effectList.Contains(actorControler5))
                                {
                                    attacker.m_SkillContext.m_effectList.Add(actorControler5);
                                }
                            }
                        }
                    }
                }
            }
            else if (passiveSkillScope == PassiveSkillScope.COL)
            {
                // COL adds the attacker and then every teammate in the attacker's column, with no
                // alive or template check.
                ActorControler[] myTeam7 = BattleManager.Instance().GetCurBattle().GetMyTeam(attacker);
                s_EffectList.Add(attacker);
                int myCol = attacker.GetMyCol();
                for (int num4 = 0; num4 < 6; num4++)
                {
                    ActorControler actorControler6 = myTeam7[num4];
                    if (actorControler6.GetMyCol() == myCol && actorControler6 != attacker)
                    {
                        s_EffectList.Add(actorControler6);
                    }
                }
            }
            else if (passiveSkillScope == PassiveSkillScope.EnemyCol)
            {
                // EnemyCol adds the attacker itself, then every opposing actor in the attacker's
                // column.
                ActorControler[] otherTeam2 = BattleManager.Instance().GetCurBattle().GetOtherTeam(attacker);
                s_EffectList.Add(attacker);
                int myCol2 = attacker.GetMyCol();
                for (int num5 = 0; num5 < 6; num5++)
                {
                    ActorControler actorControler7 = otherTeam2[num5];
                    if (actorControler7.GetMyCol() == myCol2 && actorControler7 != attacker)
                    {
                        s_EffectList.Add(actorControler7);
                    }
                }
            }

        }
        if (s_EffectList.size > 0)
        {
            // DoEffect runs before the timer is zeroed, so HPChange and MPChange still see the
            // full elapsed time.
            this.DoEffect(passiveSkillData, attacker);
			this.m_LastTriggerTime = 0f;
			// Only a positive count is spent; a negative count stays unlimited.
			if (this.m_TriggerTime > 0)
            {
                this.m_TriggerTime--;
            }
            this.ResetCD();
            // Move-bar cost is (m_castMovePower + extra) * (1 + extra rate). For example, 20 with
            // a rate of 0.5 subtracts 30 from the attacker's bar and refreshes its HUD.
            float num6 = passiveSkillData.m_castMovePower + this.m_ExSkillCast;
            num6 *= 1f + this.m_ExSkillCastPre;
            if (num6 > 0f)
            {
                attacker.m_Info.ChangeMoveBar(-num6);
                UIManager.Instance().m_Huds[attacker.m_Index].SetMoveBar(attacker.GetHudMoveBarValue());
            }
            // For m_SkillType 1, the skill-show panel lists, for each nonzero hero ID in the
            // line-up data, the first teammate whose real ID matches. Appear triggers pass false
            // to Show and skip the skill-name popup.
            if (m_SkillType == 1)
            {
                if (BattleUIData.Instance().m_SkillShow != null)
                {
                    BattleUIData.Instance().m_SkillShow.Clear();
                    int skillLineID = this.m_SkillLineID;
                    LineUpData lineUpData = ActorDataManager.Instance().GetLineUpData(skillLineID);
                    ActorControler[] myTeam8 = BattleManager.Instance().GetCurBattle().GetMyTeam(attacker);
                    for (int num7 = 0; num7 < lineUpData.Heros.Length; num7++)
                    {
                        short num8 = lineUpData.Heros[num7];
                        if (num8 > 0)
                        {
                            for (int num9 = 0; num9 < myTeam8.Length; num9++)
                            {
                                if (myTeam8[num9].GetRealInfo().m_ID == (int)num8)
                                {
                                    BattleUIData.Instance().m_SkillShow.AddActor(myTeam8[num9]);
                                    break;
                                }
                            }
                        }
                    }
                    BattleUIData.Instance().m_SkillShow.Show(this.m_TriggerType != PassiveSkillTrigger.Appear, lineUpData.Name, this.GetSkillName());
                }
                if (this.m_TriggerType != PassiveSkillTrigger.Appear)
                {
                    UnityEngine.Vector3 hudPosW = UIManager.Instance().m_Huds[attacker.m_Index].GetHudPosW();
                    BattleUIData.Instance().AddToSkillList(attacker.m_Index, base.m_Data.m_SkillName, false, hudPosW);
                }
            }
            else
            {
                // All other passive skills always pop their name above the attacker's HUD.
                UnityEngine.Vector3 hudPosW = UIManager.Instance().m_Huds[attacker.m_Index].GetHudPosW();
                BattleUIData.Instance().AddToSkillList(attacker.m_Index, base.m_Data.m_SkillName, false, hudPosW);
            }
            return true;
        }

        return false;
    }
    public bool isActorSuitTemple(PassiveSkillData _Data, ActorControler _actor)
    {
        // ForIntUnit data skips actors that are neither Boss nor Hero and whose MainPro is not
        // Intelligence. After that, a positive m_LimitedTemple limits targets to the actor with
        // that ID.
        if (_Data.m_pType == PassiveSkillType.ForIntUnit && _actor.m_Info.GetMyClass() != UnitClass.Boss && _actor.m_Info.GetMyClass() != UnitClass.Hero && _actor.m_Info.m_MainPro != MainPro.Intelligence)
        {
            return false;
        }
        if (_Data.m_LimitedTemple <= 0)
        {
            return true;
        }
        return _actor.m_Info.m_ID == _Data.m_LimitedTemple;
    }
	public void DoEffect(PassiveSkillData _Data, ActorControler _caster = null)
	{
		// The visual effect needs both an effect name and a caster. The gameplay effects below run
		// either way, though several of them use _caster.
		if (!string.IsNullOrEmpty(_Data.m_TrigerEffect) && _caster != null)
		{
			BuffPos effectPos = _Data.m_EffectPos;
			GameEffect effect2 = EffectManager.Instance().GetEffect2(_Data.m_TrigerEffect, false, GameEffectType.Skill);
			effect2.gameObject.SetActive(true);
			Actor actor = _caster.GetActor();
			Transform transform = _caster.GetActor().transform;
			// The effect attaches to the caster's root transform for FEET, and whenever the
			// requested attach node is missing on the model.
			if (effectPos != BuffPos.FEET)
			{
				if (effectPos == BuffPos.LEFTHAND && actor.m_ModeFlag.m_HandLeft != null)
				{
					transform = actor.m_ModeFlag.m_HandLeft.transform;
				}
				else if (effectPos == BuffPos.RIGHTHEAD && actor.m_ModeFlag.m_HandRight != null)
				{
					transform = actor.m_ModeFlag.m_HandRight.transform;
				}
				else if (effectPos == BuffPos.XIONG && actor.m_ModeFlag.m_DefensePoint != null)
				{
					transform = actor.m_ModeFlag.m_DefensePoint.transform;
				}
				else if (effectPos == BuffPos.YAO && actor.m_ModeFlag.m_Spine != null)
				{
					transform = actor.m_ModeFlag.m_Spine.transform;
				}
				if (effectPos == BuffPos.WEAPON)
				{
					if (actor.m_ModeFlag.m_Weapon != null)
					{
						transform = actor.m_ModeFlag.m_Weapon.transform;
					}
				}
			}
			// Setting Unity's parent keeps world position. YAO and XIONG effects are placed at
			// their node and then reparented to the actor root, so they follow the root rather
			// than the node.
			effect2.gameObject.transform.parent = transform;
			effect2.transform.position = transform.transform.position;
			if (effectPos == BuffPos.YAO || effectPos == BuffPos.XIONG)
			{
				effect2.gameObject.transform.parent = _caster.GetActor().transform;
			}
			effect2.transform.localEulerAngles = Vector3.zero;
			// Casters at index 6 and above get the extra ROTATE_VECTOR rotation.
			if (_caster.m_Index >= 6)
			{
				effect2.transform.Rotate(GameEffect.ROTATE_VECTOR);
			}
			// The effect removes itself after its time runs out, which is capped at 3 seconds, and
			// is scaled to the caster.
			effect2.Init(null, EffectMoveType.DieAfterTime, transform.transform.position, _caster);
			effect2.SetMaxTime(3f);
			effect2.ResetScale();
			effect2.SetScale(_caster.GetActor().m_Scale);
		}
		// Every PassiveEffect on the data is applied in order to every actor in s_EffectList.
		foreach (PassiveEffect passiveEffect in _Data.m_effects)
		{
			if (passiveEffect.m_Type == PassiveEffectType.BUFF)
			{
				BuffPassiveEffect buffPassiveEffect = (BuffPassiveEffect)passiveEffect;
				for (int i = 0; i < s_EffectList.size; i++)
				{
					// Each target gets its own pooled buffer at this skill's level.
					Buffer buff = BuffPool.GetBuff();
					if (this.m_exSkillCeng > 0)
					{
						buff.m_exAddNums = this.m_exSkillCeng;
					}
					buff.Init(buffPassiveEffect.m_BuffID, s_EffectList[i], this.GetLevel(), _caster);
					// For hit-timed triggers, and for attacked-by triggers with an enemy-side data
					// scope, the buff is wrapped in a BuffAdd HpModify and queued on the target's
					// m_BuffertoAdd. In every other case it is added immediately and the target's
					// HUD buffs are refreshed.
					if (this.m_TriggerType == PassiveSkillTrigger.AfterSkill || this.m_TriggerType == PassiveSkillTrigger.BeforeSkill || this.m_TriggerType == PassiveSkillTrigger.BeforeHurt || this.m_TriggerType == PassiveSkillTrigger.Hurt || this.m_TriggerType == PassiveSkillTrigger.AttckNear || ((this.m_TriggerType == PassiveSkillTrigger.AttackBy || this.m_TriggerType == PassiveSkillTrigger.AttackByFar || this.m_TriggerType == PassiveSkillTrigger.AttackByNear) && (_Data.m_Scope == PassiveSkillScope.Enemy || _Data.m_Scope == PassiveSkillScope.Target || _Data.m_Scope == PassiveSkillScope.EnemyCross || _Data.m_Scope == PassiveSkillScope.EnemyCross2)))
					{
						HpModify hpModify = SkillStatePool.GetHpModify();
						hpModify.m_Owner = _caster;
						hpModify.m_Type = HPModifyType.BuffAdd;
						hpModify.m_Buffer = buff;
						hpModify.m_wave = 0;
						s_EffectList[i].m_BuffertoAdd.Add(hpModify);
					}
					else
					{
						buff.Add();
						buff.SetHurtIndex(_caster);
						UIManager.Instance().m_Huds[s_EffectList[i].m_Index].RefreshBuffs();
					}
				}
			}
			else if (passiveEffect.m_Type == PassiveEffectType.AddBuffSkillLevel)
			{
				// The buff level is taken from the referenced skill, looked up first on the target
				// and then on the caster. The target is skipped when neither has that skill.
				AddBuffSkillLevelEffect addBuffSkillLevelEffect = (AddBuffSkillLevelEffect)passiveEffect;
				int skillid = addBuffSkillLevelEffect.m_SkillID;
				for (int j = 0; j < s_EffectList.size; j++)
				{
					SkillBase skillByID = s_EffectList[j].m_Info.GetSkillByID(skillid);
					if (skillByID == null)
					{
						skillByID = _caster.m_Info.GetSkillByID(skillid);
					}
					if (skillByID != null)
					{
						Buffer buff2 = BuffPool.GetBuff();
						int level = skillByID.GetLevel();
						// For skill 31411 the level comes from the caster's skill 12064, which
						// must exist and be an ActiveSkill.
						if (m_Data.m_SkillID == 31411)
						{
							ActiveSkill skll = (ActiveSkill)_caster.m_Info.GetSkillByID(12064);
							level = skll.GetLevel();
						}
						buff2.Init(addBuffSkillLevelEffect.m_BuffID, s_EffectList[j], level, _caster);
						// Same queue-or-apply rule as for BUFF, except the attacked-by case
						// accepts only Enemy and Target data scopes.
						if (this.m_TriggerType == PassiveSkillTrigger.AfterSkill || this.m_TriggerType == PassiveSkillTrigger.BeforeSkill || this.m_TriggerType == PassiveSkillTrigger.BeforeHurt || this.m_TriggerType == PassiveSkillTrigger.Hurt || this.m_TriggerType == PassiveSkillTrigger.AttckNear || ((this.m_TriggerType == PassiveSkillTrigger.AttackBy || this.m_TriggerType == PassiveSkillTrigger.AttackByFar || this.m_TriggerType == PassiveSkillTrigger.AttackByNear) && (_Data.m_Scope == PassiveSkillScope.Enemy || _Data.m_Scope == PassiveSkillScope.Target)))
						{
							HpModify hpModify2 = SkillStatePool.GetHpModify();
							hpModify2.m_Owner = _caster;
							hpModify2.m_Type = HPModifyType.BuffAdd;
							hpModify2.m_Buffer = buff2;
							s_EffectList[j].m_BuffertoAdd.Add(hpModify2);
						}
						else
						{
							buff2.Add();
							buff2.SetHurtIndex(_caster);
							UIManager.Instance().m_Huds[s_EffectList[j].m_Index].RefreshBuffs();
						}
					}
				}
			}
			else if (passiveEffect.m_Type == PassiveEffectType.RemoveBuff)
			{
				RemoveBuffPassiveEffect removeBuffPassiveEffect = (RemoveBuffPassiveEffect)passiveEffect;
				for (int k = 0; k < s_EffectList.size; k++)
				{
					s_EffectList[k].m_Info.RemoveBuffByID(removeBuffPassiveEffect.m_BuffID);
				}
			}
			else if (passiveEffect.m_Type == PassiveEffectType.ClearState)
			{
				ClearStatePassiveEffect clearStatePassiveEffect = (ClearStatePassiveEffect)passiveEffect;
				for (int l = 0; l < s_EffectList.size; l++)
				{
					s_EffectList[l].m_Info.RemoveStateBuff(clearStatePassiveEffect.m_State);
				}
			}
			else if (passiveEffect.m_Type == PassiveEffectType.HPChange)
			{
				ModifyHPPassiveEffect modifyHPPassiveEffect = (ModifyHPPassiveEffect)passiveEffect;
				for (int m = 0; m < s_EffectList.size; m++)
				{
					// Amount is (base + add * (level - 1)) * m_LastTriggerTime. For example, 10 +
					// 2 * 2 at level 3 after 2.5 seconds gives 35. Hurt gets -35, so a positive
					// amount heals with the ZHILIAO tip and a negative one damages.
					float num = modifyHPPassiveEffect.m_ModifyHp + modifyHPPassiveEffect.m_ModifyHpAdd * (float)(this.GetLevel() - 1);
					num *= this.m_LastTriggerTime;
					string burstAudio = "1011";
					if (m_Data.m_SkillID == 12134 || m_Data.m_SkillID == 22134)
					{
						burstAudio = "1086";
					}
					s_EffectList[m].Hurt(HPModifyType.Normal, (int)(-(int)num), Vector3.zero, 0f, null, (num >= 0f) ? TIPTYPE.ZHILIAO : TIPTYPE.SHANGHAI, false, burstAudio,true);
				}
			}
			else if (passiveEffect.m_Type == PassiveEffectType.MPChange)
			{
				ModifyMPPassiveEffect modifyMPPassiveEffect = (ModifyMPPassiveEffect)passiveEffect;
				for (int n = 0; n < s_EffectList.size; n++)
				{
					float num2 = modifyMPPassiveEffect.m_ModifyMp + modifyMPPassiveEffect.m_ModifyMpAdd * (float)(this.GetLevel() - 1);
					// The MP amount uses the same time scaling as HP. The move bar changes
					// directly and a tip appears 30 units above the target's HUD.
					num2 *= this.m_LastTriggerTime;
					s_EffectList[n].m_Info.ChangeMoveBar(num2);
					Vector3 hudPos = UIManager.Instance().m_Huds[s_EffectList[n].m_Index].GetHudPos();
					hudPos.y += 30f;
					BattleMsgManager.Instance().AddTip(TIPTYPE.MOVEBAR, (int)num2, string.Empty, hudPos, 0f, 0, 0, 1f, 0f);
				}
			}
			// A second if chain starts here. Types handled above enter the not-SetState branch,
			// match nothing inside it and do nothing more. SetState effects do nothing in this
			// method.
			if (passiveEffect.m_Type == PassiveEffectType.ATT)
			{
				for (int num3 = 0; num3 < s_EffectList.size; num3++)
				{
					AttPassiveEffect attPassiveEffect = (AttPassiveEffect)passiveEffect;
					float num4 = attPassiveEffect.m_ModifyValue + attPassiveEffect.m_ModifyAddByLevel * (float)(this.GetLevel() - 1);
					// Code -7 treats the value as a fraction of the caster's m_BaseAttack. For
					// example, 1500 * 0.0001 = 0.15, and against a base attack of 2000 that gives
					// 300.
					if (attPassiveEffect.m_Att == -7)
					{
						num4 *= 0.0001f;
						num4 *= _caster.m_Info.m_BaseAttack;
					}
					if (attPassiveEffect.m_Att == 0 || attPassiveEffect.m_Att == -7)
					{
						// HP effects hit at once after AfterMiss and AfterImmuy triggers.
						// Otherwise the negated value is queued on m_hpModifyList.
						if (m_TriggerType == PassiveSkillTrigger.AfterMiss || m_TriggerType == PassiveSkillTrigger.AfterImmuy)
						{
							s_EffectList[num3].Hurt(HPModifyType.Normal, (int)(-(int)num4), Vector3.zero, 0f, null, (num4 >= 0f) ? TIPTYPE.ZHILIAO : TIPTYPE.SHANGHAI, false, string.Empty, true);
						}
						else
						{
							HpModify hpModify3 = SkillStatePool.GetHpModify();
							hpModify3.m_Type = HPModifyType.Normal;
							hpModify3.m_value = (int)(-(int)num4);
							hpModify3.m_wave = 0;
							hpModify3.m_Owner = _caster;
							s_EffectList[num3].m_hpModifyList.Add(hpModify3);
						}
					}
					else if (attPassiveEffect.m_Att == 1)
					{
						// Code 1 queues a positive MP change on m_mpModifyList.
						HpModify hpModify4 = SkillStatePool.GetHpModify();
						hpModify4.m_Type = HPModifyType.MP;
						hpModify4.m_value = (int)num4;
						hpModify4.m_wave = 0;
						hpModify4.m_Owner = _caster;
						s_EffectList[num3].m_mpModifyList.Add(hpModify4);
					}
					else if (attPassiveEffect.m_Att == 44)
					{
						// The remaining codes call a stat changer directly with the same amount on
						// every successful trigger.
						s_EffectList[num3].m_Info.ChangeAttack(num4);
					}
					else if (attPassiveEffect.m_Att == 45)
					{
						s_EffectList[num3].m_Info.ChangeDefence(num4);
					}
					else if (attPassiveEffect.m_Att == 43)
					{
						s_EffectList[num3].m_Info.ChangeSpeed(num4);
					}
					else if (attPassiveEffect.m_Att == 49)
					{
						// Codes 49 and 58 are divided by 10000, so 500 becomes 0.05. Code 17 is
						// truncated to an int.
						s_EffectList[num3].m_Info.ChangeHurtReduce(num4 / 10000f);
					}
					else if (attPassiveEffect.m_Att == 55)
					{
						s_EffectList[num3].m_Info.ChangeDamageBack(num4);
					}
					else if (attPassiveEffect.m_Att == 61)
					{
						s_EffectList[num3].m_Info.ChangeHaste(num4);
					}
					else if (attPassiveEffect.m_Att == 58)
					{
						s_EffectList[num3].m_Info.ChangeHealEffect(num4 / 10000f);
					}
					else if (attPassiveEffect.m_Att == 17)
					{
						s_EffectList[num3].m_Info.ChangeAttackRange((int)num4);
					}
				}
			}
			else if (passiveEffect.m_Type != PassiveEffectType.SetState)
			{
				if (passiveEffect.m_Type == PassiveEffectType.Tant)
				{
					TauntPassiveEffect tauntPassiveEffect = (TauntPassiveEffect)passiveEffect;
					for (int num5 = 0; num5 < s_EffectList.size; num5++)
					{
						// Assignment rather than addition, so the latest TAUNT value replaces any
						// earlier one.
						s_EffectList[num5].m_TempHurtReduce = tauntPassiveEffect.m_HurtReduce + tauntPassiveEffect.m_hurtAddByLevel * (float)(this.GetLevel() - 1);
					}
				}
				else if (passiveEffect.m_Type == PassiveEffectType.EFFECT)
				{
					EffectPassiveEffect effectPassiveEffect = (EffectPassiveEffect)passiveEffect;
					// EFFECT, TEMPATT, SPLIT and ModifyBuff write to the caster's SkillContext,
					// which must be non-null. They ignore the target list.
					_caster.m_SkillContext.m_modifyedEffect = effectPassiveEffect.m_EffectID;
				}
				else if (passiveEffect.m_Type == PassiveEffectType.TEMPATT)
				{
					TempAttPassiveEffect tempAttPassiveEffect = (TempAttPassiveEffect)passiveEffect;
					float num6 = tempAttPassiveEffect.m_ModifyValue + tempAttPassiveEffect.m_ModifyAddByLevel * (float)(this.GetLevel() - 1);
					// Scaling differs by code: 47 and 57 are added as is, 52 is divided by 100 and
					// 46 by 10000.
					if (tempAttPassiveEffect.m_Att == 47)
					{
						_caster.m_SkillContext.m_EXCirRate += num6;
					}
					else if (tempAttPassiveEffect.m_Att == 52)
					{
						_caster.m_SkillContext.m_ExCirtHurt += num6 / 100f;
					}
					else if (tempAttPassiveEffect.m_Att == 46)
					{
						_caster.m_SkillContext.m_ExMissRate += num6 / 10000f;
					}
					else if (tempAttPassiveEffect.m_Att == 57)
					{
						_caster.m_SkillContext.m_ExBlood += num6;
					}
				}
				else if (passiveEffect.m_Type == PassiveEffectType.ReBorn)
				{
					RebornPassiveEffect rebornPassiveEffect = (RebornPassiveEffect)passiveEffect;
					for (int num7 = 0; num7 < s_EffectList.size; num7++)
					{
						// Each target gets a fresh copy, so targets never share one reborn record
						// or its m_Step. The initial MP adds m_exRebornMp / 100.
						RebornPassiveEffect rebornPassiveEffect2 = new RebornPassiveEffect();
						rebornPassiveEffect2.m_HpAdd = rebornPassiveEffect.m_HpAdd;
						rebornPassiveEffect2.m_InitHp = rebornPassiveEffect.m_InitHp;
						rebornPassiveEffect2.m_InitMp = rebornPassiveEffect.m_InitMp + this.m_exRebornMp / 100f;
						rebornPassiveEffect2.m_MpAdd = rebornPassiveEffect.m_MpAdd;
						s_EffectList[num7].m_Reborn = rebornPassiveEffect2;
						s_EffectList[num7].m_Reborn.m_Step = 1;
					}
				}
				else if (passiveEffect.m_Type == PassiveEffectType.SPLIT)
				{
					SplitPassiveEffect splitPassiveEffect = (SplitPassiveEffect)passiveEffect;
					// Added to the context, so several split effects stack.
					_caster.m_SkillContext.m_ExSplit += splitPassiveEffect.m_SplitHurtPre + splitPassiveEffect.m_SplitHurtAdd * (float)(this.GetLevel() - 1);
				}
				else if (passiveEffect.m_Type == PassiveEffectType.ModifySkill)
				{
					ModifySkillPassiveEffect modifySkillPassiveEffect = (ModifySkillPassiveEffect)passiveEffect;
					for (int num8 = 0; num8 < s_EffectList.size; num8++)
					{
						// Only the target's own copy of the referenced skill is changed; targets
						// without it are skipped.
						SkillBase skillByID2 = s_EffectList[num8].m_Info.GetSkillByID(modifySkillPassiveEffect.m_SkillID);
						if (skillByID2 != null)
						{
							SkillAtt skillAtt = modifySkillPassiveEffect.m_SkillAtt;
							if (skillAtt == SkillAtt.RANGE)
							{
								// Every attribute except CAST casts the skill to ActiveSkill, so
								// the referenced skill must be one for those cases. For
								// NeverHiden, any positive value turns m_forceShow on.
								ActiveSkill activeSkill = (ActiveSkill)skillByID2;
								activeSkill.m_AttackRangeModify += (int)modifySkillPassiveEffect.m_SkillValue;
							}
							else if (skillAtt == SkillAtt.WAVE)
							{
								ActiveSkill activeSkill2 = (ActiveSkill)skillByID2;
								activeSkill2.AddSkillExWave((int)modifySkillPassiveEffect.m_SkillValue);
							}
							else if (skillAtt == SkillAtt.CURCD)
							{
								ActiveSkill activeSkill3 = (ActiveSkill)skillByID2;
								activeSkill3.ChangeCdTime(modifySkillPassiveEffect.m_SkillValue);
							}
							else if (skillAtt == SkillAtt.CAST)
							{
								skillByID2.ChangeSkillCastEX(modifySkillPassiveEffect.m_SkillValue);
							}
							else if (skillAtt == SkillAtt.Scope)
							{
								ActiveSkill activeSkill4 = (ActiveSkill)skillByID2;
								activeSkill4.m_ScopeModifyed = true;
								activeSkill4.m_ModifyedScope = (SkillScope)modifySkillPassiveEffect.m_SkillValue;
							}
							else if (skillAtt == SkillAtt.ActiveCope)
							{
								ActiveSkill activeSkill5 = (ActiveSkill)skillByID2;
								activeSkill5.SetAreaHiden((int)modifySkillPassiveEffect.m_SkillValue, false);
							}
							else if (skillAtt == SkillAtt.NeverHiden)
							{
								ActiveSkill activeSkill6 = (ActiveSkill)skillByID2;
								activeSkill6.m_forceShow = ((int)modifySkillPassiveEffect.m_SkillValue > 0);
							}
						}
					}
				}
				else if (passiveEffect.m_Type == PassiveEffectType.ModifyBuff)
				{
					ModifyBuffSkillEffect modifyBuffSkillEffect = (ModifyBuffSkillEffect)passiveEffect;
					// Stores a reference to the effect object itself on the caster's context.
					_caster.m_SkillContext.m_mBEffect = modifyBuffSkillEffect;
				}
			}
		}
	}
    public override string GetDetail()
    {
        // The cached text is reused until it is empty or m_forceGetString is set.
        if (!string.IsNullOrEmpty(this.m_CdString) && !this.m_forceGetString)
        {
            return this.m_CdString;
        }
        PassiveSkillData pData = this.m_Data as PassiveSkillData;
        // Auto state 0 means not an automatic skill, 1 automatic but not in auto mode, 2 in auto
        // mode.
        this.m_CdString = SkillPassive.GetDesFromData(pData, this.GetLevel(), this.m_ExSkillCDTime, this.m_ExSkillCDPre, (!this.IsActive()) ? 0 : ((!this.m_InAuto) ? 1 : 2), this.m_ExTriggerRate, this.m_exSkillCeng, this.m_ExScope, this.m_exHpTrigger, this.m_exRebornMp);
        this.m_forceGetString = false;
        return this.m_CdString;
    }
    public static string GetOnlyEffectDes(PassiveSkillData pData, int _level)
    {
        // Creates the shared builder on first use and empties it otherwise, so the result holds
        // only this call's text.
        if (s_sb == null)
        {
            s_sb = new StringBuilder();
        }
        else
        {
            s_sb.Remove(0, s_sb.Length);
        }
        for (int i = 0; i < pData.m_effects.Length; i++)
        {
            PassiveEffect e = pData.m_effects[i];
            // Effect lines here carry no extra buff stacks or reborn MP.
            SkillPassive.GetSkillEffectDes(e, _level,  0, 0);
        }
        return s_sb.ToString();
    }
    public static string GetDesFromData(PassiveSkillData pData, int _level, float _CDEX = 0f, float _CdPre = 0f, int AuotState = 0, float _exTri = 0f, int _exBuffCeng = 0, PassiveSkillScope _exScope = PassiveSkillScope.None, float _exHpPre = 0f, float _exRebornMp = 0f)
    {
	    if (s_sb == null)
	    {
		    s_sb = new StringBuilder();
	    }
	    else
	    {
		    s_sb.Remove(0, s_sb.Length);
	    }
	    s_sb.Append("[40B00A]");
	    // When m_ModifyAtt is false, the text starts with the trigger chance as a percentage,
	    // capped at 100. For example, 0.3 + 0.05 * 2 + extra 0.1 = 0.5 shows "50%", inside the
	    // "[00ff00]" tag because an extra rate exists.
	    if (!pData.m_ModifyAtt)
	    {
		    float num = pData.m_triggerRate + pData.m_triggerRateAdd * (float)(_level - 1) + _exTri;
		    num *= 100f;
		    if (num > 100f)
		    {
			    num = 100f;
		    }
		    s_sb.Append(TextIndex.SKILLPASSIVE_649_0);
		    if (_exTri > 0f)
		    {
			    s_sb.Append("[00ff00]");
			    s_sb.Append(UtilTools.GetFloatSring(num));
			    s_sb.Append("%");
			    s_sb.Append("[40B00A]");
		    }
		    else
		    {
			    s_sb.Append(UtilTools.GetFloatSring(num));
			    s_sb.Append("%");
		    }
		    s_sb.Append("\n");
		    // The HP threshold is converted back to a percentage and capped at 100. -30 prints HP1
		    // "30%" HP2, exactly 100 prints HP4 alone, and other positive values print HP3, the
		    // value and HP2. A zero threshold prints no line.
		    float num2 = (float)pData.m_triggerHp / 100f;
		    if (_exHpPre != 0f)
		    {
			    num2 = _exHpPre;
		    }
		    if (num2 != 0f)
		    {
			    num2 *= 100f;
			    if (num2 > 100f)
			    {
				    num2 = 100f;
			    }
			    float num3 = Mathf.Abs(num2);
			    s_sb.Append("[00ff00]");
			    if (num2 < 0f)
			    {
				    s_sb.Append(TextIndex.SKILLPASSIVE_HP1);
				    s_sb.Append(UtilTools.GetFloatSring(num3));
				    s_sb.Append("%");
				    s_sb.Append(TextIndex.SKILLPASSIVE_HP2);
				    s_sb.Append("[40B00A]");
			    }
			    else if (num2 == 100f)
			    {
				    s_sb.Append(TextIndex.SKILLPASSIVE_HP4);
				    s_sb.Append("[40B00A]");
			    }
			    else
			    {
				    s_sb.Append(TextIndex.SKILLPASSIVE_HP3);
				    s_sb.Append(UtilTools.GetFloatSring(num3));
				    s_sb.Append("%");
				    s_sb.Append(TextIndex.SKILLPASSIVE_HP2);
				    s_sb.Append("[40B00A]");
			    }
			    s_sb.Append("\n");
		    }
	    }
	    // Skill 31411 lists no effect lines.
	    if (pData.m_SkillID != 31411)
	    {
		    for (int i = 0; i < pData.m_effects.Length; i++)
		    {
			    PassiveEffect e = pData.m_effects[i];
			    SkillPassive.GetSkillEffectDes(e, _level,  _exBuffCeng, _exRebornMp);
		    }
	    }
	    s_sb.Append("[918c67]");
	    // Only the data cast cost is shown, without the extra cast modifiers, and a negative cost
	    // is hidden.
	    int num4 = pData.m_castMovePower;
	    if (num4 < 0)
	    {
		    num4 = 0;
	    }
	    if (num4 > 0)
	    {
		    s_sb.Append(TextIndex.SKILL_471_0 + num4 + " ");
	    }
	    // The displayed cooldown applies the extra seconds and rate. It is tagged "[ff0000]" when
	    // above the level's base and "[00ff00]" when below. For example, base 10 with extra -2
	    // shows 8 under the second tag. A zero cooldown is hidden.
	    float num5 = pData.m_SkillCD + pData.m_cdAdd * (float)(_level - 1);
	    float num6 = (num5 + _CDEX) * (1f + _CdPre);
	    if (num6 != 0f)
	    {
		    s_sb.Append(TextIndex.SKILLPASSIVE_687_0);
		    if (num6 > num5)
		    {
			    s_sb.Append("[ff0000]");
		    }
		    else if (num6 < num5)
		    {
			    s_sb.Append("[00ff00]");
		    }
		    s_sb.Append(UtilTools.GetFloatSring(num6));
		    s_sb.Append("[918c67]");
		    s_sb.Append(TextIndex.SKILLDATA_1192_0);
	    }
	    s_sb.Append("\n");
	    // Only states 1 and 2 add a line; 0 adds nothing.
	    if (AuotState == 1)
	    {
		    s_sb.Append("[ff0000]");
		    s_sb.Append(TextIndex.SKILL_533_0);
		    s_sb.Append("[918c67]");
	    }
	    else if (AuotState == 2)
	    {
		    s_sb.Append("[00ff00]");
		    s_sb.Append(TextIndex.SKILL_540_0);
		    s_sb.Append("[918c67]");
	    }
	    return s_sb.ToString();
    }
    public static void GetSkillEffectDes(PassiveEffect _e, int _level, int _exBuffceng = 0, float _rebornMp = 0f)
    {
	    // Appends to s_sb without clearing it, so it must be called after one of the two builders
	    // above has prepared it.
	    if (_e.m_Type == PassiveEffectType.ATT)
	    {
		    AttPassiveEffect attPassiveEffect = (AttPassiveEffect)_e;
		    float num = attPassiveEffect.m_ModifyValue + attPassiveEffect.m_ModifyAddByLevel * (float)(_level - 1);
		    // Code -5 prints nothing. Code -7 prints abs(value) * 0.01 as a percentage: 1500 shows
		    // 15%, which matches the 0.15 of base attack used in DoEffect.
		    if (attPassiveEffect.m_Att != -5)
		    {
			    s_sb.Append(UtilTools.GetProNameSpecial(attPassiveEffect.m_Att, num, true));
			    if (attPassiveEffect.m_Att == -7)
			    {
				    num = Mathf.Abs(num);
				    s_sb.Append(num * 0.01f + "%");
			    }
			    else
			    {
				    s_sb.Append(UtilTools.GetProValueSpecial(attPassiveEffect.m_Att, num, true, true, true, false));
			    }
			    s_sb.Append("\n");
		    }
	    }
	    else if (_e.m_Type == PassiveEffectType.BUFF)
	    {
		    BuffPassiveEffect buffPassiveEffect = (BuffPassiveEffect)_e;
		    int buffID = buffPassiveEffect.m_BuffID;
		    BuffData buffData = SkillDataManager.Instance().GetBuffData(buffID);
		    if (buffData != null)
		    {
			    s_sb.Append(BuffMsgHelper.GetBuffDes(buffData, _level, _exBuffceng, 0f));
		    }
	    }
	    else if (_e.m_Type == PassiveEffectType.SPLIT)
	    {
		    SplitPassiveEffect splitPassiveEffect = (SplitPassiveEffect)_e;
		    // The split fraction is shown as a whole percentage, so 0.25 shows 25.
		    float num2 = splitPassiveEffect.m_SplitHurtPre + splitPassiveEffect.m_SplitHurtAdd * (float)(_level - 1);
		    s_sb.Append(TextIndex.SKILL_665_0);
		    s_sb.Append((int)(num2 * 100f));
		    s_sb.Append("%");
		    s_sb.Append("\n");
	    }
	    else if (_e.m_Type == PassiveEffectType.ClearState)
	    {
		    ClearStatePassiveEffect clearStatePassiveEffect = (ClearStatePassiveEffect)_e;
		    s_sb.Append(TextIndex.SKILL_743_0 + ActiveSkill.GetClearStateString((BuffState)clearStatePassiveEffect.m_State));
		    s_sb.Append("\n");
	    }
	    else if (_e.m_Type == PassiveEffectType.HPChange)
	    {
		    ModifyHPPassiveEffect modifyHPPassiveEffect = (ModifyHPPassiveEffect)_e;
		    // Shows the per-level amount truncated to an int, without the elapsed-time factor
		    // DoEffect applies. Values of 0 or below use the second text and print their sign.
		    int num3 = (int)(modifyHPPassiveEffect.m_ModifyHp + modifyHPPassiveEffect.m_ModifyHpAdd * (float)(_level - 1));
		    if (num3 > 0)
		    {
			    s_sb.Append(TextIndex.SKILLPASSIVE_766_0);
		    }
		    else
		    {
			    s_sb.Append(TextIndex.SKILLPASSIVE_768_0);
		    }
		    s_sb.Append(num3);
		    s_sb.Append("\n");
	    }
	    else if (_e.m_Type == PassiveEffectType.MPChange)
	    {
		    ModifyMPPassiveEffect modifyMPPassiveEffect = (ModifyMPPassiveEffect)_e;
		    int num4 = (int)(modifyMPPassiveEffect.m_ModifyMp + modifyMPPassiveEffect.m_ModifyMpAdd * (float)(_level - 1));
		    s_sb.Append(TextIndex.SKILLPASSIVE_776_0);
		    s_sb.Append(num4);
		    s_sb.Append("\n");
	    }
	    else if (_e.m_Type == PassiveEffectType.ReBorn)
	    {
		    RebornPassiveEffect rebornPassiveEffect = (RebornPassiveEffect)_e;
		    // Reborn HP is printed as an int. MP is printed as a percentage, and the extra MP
		    // follows it raw after "+": InitMp 0.3 with extra 20 prints "30+20", consistent with
		    // DoEffect adding 20 / 100.
		    int num5 = (int)(rebornPassiveEffect.m_InitHp + rebornPassiveEffect.m_HpAdd * (float)(_level - 1));
		    s_sb.Append(TextIndex.SKILL_760_0);
		    s_sb.Append(num5);
		    s_sb.Append("\n");
		    float num6 = rebornPassiveEffect.m_InitMp + rebornPassiveEffect.m_MpAdd * (float)(_level - 1);
		    num6 *= 100f;
		    s_sb.Append(TextIndex.SKILL_781_0);
		    s_sb.Append(UtilTools.GetFloatSring(num6));
		    if (_rebornMp != 0f)
		    {
			    s_sb.Append("+");
			    s_sb.Append(UtilTools.GetFloatSring(_rebornMp));
		    }
		    s_sb.Append("\n");
	    }
	    else if (_e.m_Type == PassiveEffectType.TEMPATT)
	    {
		    TempAttPassiveEffect tempAttPassiveEffect = (TempAttPassiveEffect)_e;
		    // The int-truncated value drives the zero test and codes 0 and 1. Other codes print
		    // the untruncated value, and a newline is appended even when nothing else was.
		    float num7 = (float)((int)(tempAttPassiveEffect.m_ModifyValue + tempAttPassiveEffect.m_ModifyAddByLevel * (float)(_level - 1)));
		    if (num7 != 0f)
		    {
			    if (tempAttPassiveEffect.m_Att == 0)
			    {
				    if (num7 > 0f)
				    {
					    s_sb.Append(TextIndex.SKILL_691_0);
				    }
				    else
				    {
					    s_sb.Append(TextIndex.SKILL_694_0);
				    }
				    s_sb.Append((int)Mathf.Abs(num7));
			    }
			    else if (tempAttPassiveEffect.m_Att == 1)
			    {
				    if (num7 > 0f)
				    {
					    s_sb.Append(TextIndex.SKILL_703_0);
				    }
				    else
				    {
					    s_sb.Append(TextIndex.SKILL_707_0);
				    }
				    s_sb.Append((int)Mathf.Abs(num7));
			    }
			    else
			    {
				    float num8 = tempAttPassiveEffect.m_ModifyValue + tempAttPassiveEffect.m_ModifyAddByLevel * (float)(_level - 1);
				    s_sb.Append(UtilTools.GetProName(tempAttPassiveEffect.m_Att, false));
				    s_sb.Append(UtilTools.GetProValue(tempAttPassiveEffect.m_Att, num8, false, true, true,false));
			    }
		    }
		    s_sb.Append("\n");
	    }
    }
}
