/*
 * Builds the display lines that describe an active skill's effects, either its base values or the
 * amounts gained per level, and appends them to a caller-supplied list. GetUpMsg walks every area
 * of the skill and every effect in each area in array order. For each effect it switches on the
 * effect type, casts to the matching effect class and formats one or more lines. Buff effects are
 * handed on to BuffMsgHelper with the same list and flag. A single static StringBuilder is shared
 * by all calls and is cleared before each line is built.
 */
using System.Collections.Generic;
using Object = UnityEngine.Object;
using System.Text;
using System;
using UnityEngine;

public class ActiveSkillUpMsgHelper
{
    /// <summary>
    /// Scratch buffer shared by every call to GetUpMsg. It is created lazily on the first call and
    /// reused afterwards, so each line must start with a Remove(0, Length) to avoid carrying text
    /// over from the previous line.
    /// </summary>
    public static StringBuilder s_sb;

    public ActiveSkillUpMsgHelper()
    {
    }

    /// <summary>
    /// Appends lines to _msgs and never clears it, so the caller owns the list and any lines
    /// already in it. When isFirst is true the base fields are read and printed as plain values.
    /// When false the matching per-level fields are read instead and most lines get a "+" before
    /// the number. Lines appear in area order, then effect order within an area, and the cooldown
    /// line from m_castMoveByLevel comes last.
    /// </summary>
    public static void GetUpMsg(ActiveSkillData _aData, NList<string> _msgs, bool isFirst)
    {
        // The first call creates the buffer; later calls empty the existing one.
        if (s_sb == null)
        {
            s_sb = new StringBuilder();
        }
        else
        {
            s_sb.Remove(0, s_sb.Length);
        }
        SkillSpecialType SpecialType = _aData.m_SpecialType;
        // An area with an empty m_Effects array adds nothing, and a skill with no areas produces
        // at most the cooldown line.
        for (int i = 0; i < _aData.m_areas.Length; i++)
        {
            SkillArea Area = _aData.m_areas[i];
            // The area position is copied into index; the Buff case tests it together with j to
            // find the first effect of the first area.
            int index = i;
            // For skill 11124 the second area (index 1) is skipped entirely, so none of its
            // effects produce lines.
            if (_aData.m_SkillID == 11124 && index == 1)
            {
                continue;
            }
            for (int j = 0; j < Area.m_Effects.Length; j++)
            {
                SKillEffect Effect = Area.m_Effects[j];
                switch (Effect.m_Type)
                {
                    case SkillEffectType.Hurt:
                        HurtEffect dHurt = (HurtEffect)(Effect);
                        // The rate is scaled by 100 and truncated by the int cast, so a HurtRate
                        // of 1.255 shows as 125, not 126.
                        int hurtRateShow = (int)(dHurt.HurtRate * 100);
                        // The percentage line is written only when isFirst is true, because no
                        // per-level field for HurtRate is read here. A rate that truncates to 0
                        // prints nothing.
                        if (hurtRateShow > 0)
                        {
                            if (isFirst)
                            {
                                ActiveSkillUpMsgHelper.s_sb.Remove(0, ActiveSkillUpMsgHelper.s_sb.Length);
                                ActiveSkillUpMsgHelper.s_sb.Append(TextIndex.SKILL_631_0);
                                ActiveSkillUpMsgHelper.s_sb.Append(hurtRateShow);
                                ActiveSkillUpMsgHelper.s_sb.Append("%");
                                _msgs.Add(ActiveSkillUpMsgHelper.s_sb.ToString());
                            }
                        }
                        // Each Hurt sub-value follows the same pattern: pick the base or per-level
                        // field from isFirst, and skip the line unless the picked value is
                        // positive. Negative or zero amounts are never shown.
                        float exHurt = dHurt.ExHurt;
                        if (!isFirst)
                        {
                            exHurt = dHurt.ExHurtAddByLevel;
                        }
                        if (exHurt > 0f)
                        {
                            ActiveSkillUpMsgHelper.s_sb.Remove(0, ActiveSkillUpMsgHelper.s_sb.Length);
                            ActiveSkillUpMsgHelper.s_sb.Append(TextIndex.SKILL_639_0);
                            if (!isFirst)
                            {
                                ActiveSkillUpMsgHelper.s_sb.Append("+");
                            }
                            ActiveSkillUpMsgHelper.s_sb.Append(UtilTools.GetFloatSring(exHurt));
                            _msgs.Add(ActiveSkillUpMsgHelper.s_sb.ToString());
                        }

                        float directHurt = dHurt.DirectHurt;
                        if (!isFirst)
                        {
                            directHurt = dHurt.DirectAddByLevel;
                        }

                        if (directHurt > 0)
                        {
                            ActiveSkillUpMsgHelper.s_sb.Remove(0, ActiveSkillUpMsgHelper.s_sb.Length);
                            ActiveSkillUpMsgHelper.s_sb.Append(TextIndex.SKILL_647_0);
                            if (!isFirst)
                            {
                                ActiveSkillUpMsgHelper.s_sb.Append("+");
                            }
                            ActiveSkillUpMsgHelper.s_sb.Append(UtilTools.GetFloatSring(directHurt));
                            _msgs.Add(ActiveSkillUpMsgHelper.s_sb.ToString());
                        }
                        float SputteringRate = dHurt.SputteringRate;
                        if (!isFirst)
                        {
                            SputteringRate = dHurt.SputteringAddByLevel;
                        }
                        if (SputteringRate > 0)
                        {
                            ActiveSkillUpMsgHelper.s_sb.Remove(0, ActiveSkillUpMsgHelper.s_sb.Length);
                            // SputteringRate is a fraction scaled to a percentage before
                            // formatting, so 0.15 prints as 15 followed by "%". The scaling
                            // happens after the positive check, which does not change that check's
                            // result.
                            SputteringRate *= 100f;
                            ActiveSkillUpMsgHelper.s_sb.Append(TextIndex.SKILL_665_0);
                            if (!isFirst)
                            {
                                ActiveSkillUpMsgHelper.s_sb.Append("+");
                            }
                            ActiveSkillUpMsgHelper.s_sb.Append(UtilTools.GetFloatSring(SputteringRate));
                            ActiveSkillUpMsgHelper.s_sb.Append("%");
                            _msgs.Add(ActiveSkillUpMsgHelper.s_sb.ToString());
                        }
                        break;

                    case SkillEffectType.Modify:
                        ModifyEffect dModify = (ModifyEffect)Effect;
                        // DirectModify and m_ProPre can each produce a line. Unlike the Hurt
                        // checks, these test for non-zero, so negative values are printed too.
                        float value = dModify.DirectModify;
                        float pro = dModify.m_ProPre;
                        if (!isFirst)
                        {
                            pro = dModify.m_ProPreAddByLevel;
                        }
                        // m_ProPre is a fraction turned into a percentage, so 0.2 becomes 20
                        // before the non-zero test.
                        pro *= 100f;
                        if (!isFirst)
                        {
                            value = dModify.DirectAddByLevel;
                        }
                        if (0 != value)
                        {
                            ActiveSkillUpMsgHelper.s_sb.Remove(0, ActiveSkillUpMsgHelper.s_sb.Length);
                            // ModifyedPro selects the label pair: 0 uses SKILL_691_0 or
                            // SKILL_694_0, and 1 uses SKILL_703_0 or SKILL_707_0. The sign of
                            // value picks between each pair, and Mathf.Abs then drops the sign
                            // from the number, so -5 prints as the second label followed by 5.
                            if (0 == dModify.ModifyedPro)
                            {
                                if (value > 0)
                                {
                                    ActiveSkillUpMsgHelper.s_sb.Append(TextIndex.SKILL_691_0);
                                }
                                else
                                {
                                    ActiveSkillUpMsgHelper.s_sb.Append(TextIndex.SKILL_694_0);
                                }
                                if (!isFirst)
                                {
                                    ActiveSkillUpMsgHelper.s_sb.Append("+");
                                }
                                ActiveSkillUpMsgHelper.s_sb.Append(UtilTools.GetFloatSring(Mathf.Abs(value)));

                            }
                            else if (1 == dModify.ModifyedPro)
                            {
                                if (value > 0)
                                {
                                    ActiveSkillUpMsgHelper.s_sb.Append(TextIndex.SKILL_703_0);
                                }
                                else
                                {
                                    ActiveSkillUpMsgHelper.s_sb.Append(TextIndex.SKILL_707_0);
                                }
                                if (!isFirst)
                                {
                                    ActiveSkillUpMsgHelper.s_sb.Append("+");
                                }
                                ActiveSkillUpMsgHelper.s_sb.Append(UtilTools.GetFloatSring(Mathf.Abs(value)));
                            }
                            _msgs.Add(s_sb.ToString());
                        }
                        // The proportional line is built only for ModifyedPro 0. It names the base
                        // attribute from m_ProBase through UtilTools.GetProName, then appends "x"
                        // and the absolute percentage. For example, a pro of 0.2 gives the base
                        // name, then x, then 20%.
                        if (pro != 0)
                        {
                            ActiveSkillUpMsgHelper.s_sb.Remove(0, ActiveSkillUpMsgHelper.s_sb.Length);
                            if (0 == dModify.ModifyedPro)
                            {
                                if (pro > 0)
                                {
                                    ActiveSkillUpMsgHelper.s_sb.Append(TextIndex.SKILL_691_0);
                                }
                                else
                                {
                                    ActiveSkillUpMsgHelper.s_sb.Append(TextIndex.SKILL_694_0);
                                }
                                if (!isFirst)
                                {
                                    ActiveSkillUpMsgHelper.s_sb.Append("+");
                                }
                                ActiveSkillUpMsgHelper.s_sb.Append(UtilTools.GetProName(dModify.m_ProBase, false));
                                ActiveSkillUpMsgHelper.s_sb.Append("x");
                                ActiveSkillUpMsgHelper.s_sb.Append((UtilTools.GetFloatSring(Mathf.Abs(pro))) + "%");
                            }
                            _msgs.Add(s_sb.ToString());
                        }
                        break;

                    case SkillEffectType.Buff:
                        AddBuffEffect dBuff = (AddBuffEffect)Effect;
                        int RealBuffID = dBuff.BufferID;
                        // Skill 13165 takes its text from passive skill 13166 instead of its own
                        // buff. It casts that skill to PassiveSkillData and reads the first entry
                        // of m_effects as an AttPassiveEffect.
                        if (_aData.m_SkillID == 13165)
                        {
                            SkillDataBase skillData = SkillDataManager.Instance().GetSkillData(13166);
                            if (skillData != null)
                            {
                                PassiveSkillData pData = (PassiveSkillData)skillData;
                                AttPassiveEffect e = (AttPassiveEffect)pData.m_effects[0];
                                float num = e.m_ModifyValue;
                                if (!isFirst)
                                {
                                    num = e.m_ModifyAddByLevel;
                                }
                                ActiveSkillUpMsgHelper.s_sb.Remove(0, ActiveSkillUpMsgHelper.s_sb.Length);
                                // The value is negated before it is appended, so a stored
                                // m_ModifyValue of 5 shows as -5. At a level-up, the "+" is placed
                                // in front of that negated number.
                                ActiveSkillUpMsgHelper.s_sb.Append(TextIndex.SKILL_460_0 + ((!isFirst) ? "+" : string.Empty) + -num);
                                _msgs.Add(ActiveSkillUpMsgHelper.s_sb.ToString());

                            }
                            // This break leaves the switch whether or not skill 13166 was found.
                            // For skill 13165 the buff lookup below never runs, and a missing
                            // 13166 adds no line at all.
                            break;
                        }
                        else if (0 == j && 0 == index)
                        {
                            if (_aData.m_SkillID == 12133)
                            {
                                RealBuffID = 12136;
                            }
                            else if (_aData.m_SkillID == 13142)
                            {
                                RealBuffID = 13143;
                            }
                            else if (_aData.m_SkillID == 13013)
                            {
                                RealBuffID = 13014;
                            }
                        }
                        // If no buff data exists for the ID, nothing is added for this effect.
                        // Otherwise BuffMsgHelper appends its own lines to the same list, using
                        // the same isFirst flag.
                        BuffData data = SkillDataManager.Instance().GetBuffData(RealBuffID);
                        if (data != null)
                        {
                            BuffMsgHelper.GetUpMsg(data, _msgs, isFirst);
                        }
                        break;

                    case SkillEffectType.Summon:
                        SummonEffect dSummon = (SummonEffect)Effect;
                        float time = dSummon.SummonTime;
                        if (!isFirst)
                        {
                            time = dSummon.SummonTimeAddBylevel;
                        }
                        // Summon duration is tested for non-zero, so a negative time is printed.
                        // The HP, attack and defence shares below are printed only when positive.
                        if (0 != time)
                        {
                            ActiveSkillUpMsgHelper.s_sb.Remove(0, ActiveSkillUpMsgHelper.s_sb.Length);
                            ActiveSkillUpMsgHelper.s_sb.Append(TextIndex.SKILL_UP_TIME);
                            if (!isFirst)
                            {
                                ActiveSkillUpMsgHelper.s_sb.Append("+");
                            }
                            ActiveSkillUpMsgHelper.s_sb.Append(UtilTools.GetFloatSring(time));
                            ActiveSkillUpMsgHelper.s_sb.Append(TextIndex.SKILL_823_0);
                            _msgs.Add(ActiveSkillUpMsgHelper.s_sb.ToString());
                        }
                        float hp = dSummon.hpJicheng;

                        if (!isFirst)
                        {
                            hp = dSummon.hpJichengAdd;
                        }
                        if (hp > 0)
                        {
                            ActiveSkillUpMsgHelper.s_sb.Remove(0, ActiveSkillUpMsgHelper.s_sb.Length);
                            ActiveSkillUpMsgHelper.s_sb.Append(TextIndex.MAXHP_JICHENG);
                            if (!isFirst)
                            {
                                ActiveSkillUpMsgHelper.s_sb.Append("+");
                            }
                            // The share is stored as a fraction, so an hpJicheng of 0.3 prints as
                            // 30%. The attack and defence lines below scale their values by 100
                            // the same way.
                            ActiveSkillUpMsgHelper.s_sb.Append(UtilTools.GetFloatSring(hp * 100) + "%");
                            _msgs.Add(ActiveSkillUpMsgHelper.s_sb.ToString());
                        }
                        float atk = dSummon.atkJicheng;
                        if (!isFirst)
                        {
                            atk = dSummon.atkJichengAdd;
                        }
                        if (atk > 0f)
                        {
                            ActiveSkillUpMsgHelper.s_sb.Remove(0, ActiveSkillUpMsgHelper.s_sb.Length);
                            ActiveSkillUpMsgHelper.s_sb.Append(TextIndex.ATK_JICHNEG);
                            if (!isFirst)
                            {
                                ActiveSkillUpMsgHelper.s_sb.Append("+");
                            }
                            ActiveSkillUpMsgHelper.s_sb.Append(UtilTools.GetFloatSring(atk * 100f) + "%");
                            _msgs.Add(ActiveSkillUpMsgHelper.s_sb.ToString());
                        }
                        float def = dSummon.defJicheng;
                        if (!isFirst)
                        {
                            def = dSummon.defJichengAdd;
                        }
                        if (def > 0f)
                        {
                            ActiveSkillUpMsgHelper.s_sb.Remove(0, ActiveSkillUpMsgHelper.s_sb.Length);
                            ActiveSkillUpMsgHelper.s_sb.Append(TextIndex.DEF_JICHENG);
                            if (!isFirst)
                            {
                                ActiveSkillUpMsgHelper.s_sb.Append("+");
                            }
                            ActiveSkillUpMsgHelper.s_sb.Append(UtilTools.GetFloatSring(def * 100f) + "%");
                            _msgs.Add(ActiveSkillUpMsgHelper.s_sb.ToString());
                        }
                        break;

                    case SkillEffectType.Dispel:
                        DispelEffect dDispel = (DispelEffect)Effect;
                        // The Dispel value is checked against zero and formatted as a plain
                        // number, with no percentage scaling.
                        float summHurt = dDispel.HurtSummon;
                        if (!isFirst)
                        {
                            summHurt = dDispel.HurtSummonAddByLevel;
                        }
                        if (0 != summHurt)
                        {
                            ActiveSkillUpMsgHelper.s_sb.Remove(0, ActiveSkillUpMsgHelper.s_sb.Length);
                            ActiveSkillUpMsgHelper.s_sb.Append(TextIndex.SKILL_800_0);
                            if (!isFirst)
                            {
                                ActiveSkillUpMsgHelper.s_sb.Append("+");
                            }
                            ActiveSkillUpMsgHelper.s_sb.Append(UtilTools.GetFloatSring(summHurt));
                            _msgs.Add(ActiveSkillUpMsgHelper.s_sb.ToString());
                        }
                        break;

                    case SkillEffectType.RELIVE:
                        ReLiveEffect  reEffect = (ReLiveEffect )Effect;
                        // hpp first holds the revive HP fraction, which is printed as a percentage
                        // (0.5 gives 50%). It is then reused for the MP amount.
                        float hpp = reEffect .m_InitHp;
                        if (!isFirst)
                        {
                            hpp = reEffect.m_HpAdd;
                        }
                        if (hpp > 0f)
                        {
                            ActiveSkillUpMsgHelper.s_sb.Remove(0, ActiveSkillUpMsgHelper.s_sb.Length);
                            ActiveSkillUpMsgHelper.s_sb.Append(TextIndex.SKILL_760_0);
                            if (!isFirst)
                            {
                                ActiveSkillUpMsgHelper.s_sb.Append("+");
                            }
                            // Scaling by 100 comes after the positive check and only affects the
                            // formatted HP number.
                            hpp *= 100f;
                            ActiveSkillUpMsgHelper.s_sb.Append(UtilTools.GetFloatSring(hpp));
                            ActiveSkillUpMsgHelper.s_sb.Append("%");
                            _msgs.Add(ActiveSkillUpMsgHelper.s_sb.ToString());
                        }
                        // The MP value is printed as a plain number, with no scaling and no "%"
                        // sign, unlike the HP line above.
                        hpp = reEffect.m_InitMp;
                        if (!isFirst)
                        {
                            hpp = reEffect.m_MpAdd;
                        }
                        if (hpp > 0f)
                        {
                            ActiveSkillUpMsgHelper.s_sb.Remove(0, ActiveSkillUpMsgHelper.s_sb.Length);
                            ActiveSkillUpMsgHelper.s_sb.Append(TextIndex.SKILL_781_0);
                            if (!isFirst)
                            {
                                ActiveSkillUpMsgHelper.s_sb.Append("+");
                            }
                            ActiveSkillUpMsgHelper.s_sb.Append(UtilTools.GetFloatSring(hpp));
                            _msgs.Add(ActiveSkillUpMsgHelper.s_sb.ToString());
                        }
                        break;

                    case SkillEffectType.CLEARSTATE:
                        // ClearState lines are produced only for the base description; a level-up
                        // adds nothing for this effect. The text comes from the skill's state
                        // value through ActiveSkill.GetClearStateString.
                        if (isFirst)
                        {
                            ClearStateEffect clearStatusEffect = (ClearStateEffect)Effect;
                            _msgs.Add(TextIndex.SKILL_743_0 + ActiveSkill.GetClearStateString(clearStatusEffect.m_State));
                        }
                        break;
                    case SkillEffectType.ZiBao:

                        ZiBaoEffect ziBao = (ZiBaoEffect)Effect;
                        // The first ZiBao value uses m_OtherHurtHp or its per-level field, and the
                        // second uses m_MyhurtHp or its per-level field. Each line is written only
                        // when its chosen value is non-zero.
                        float zibaoHp = ziBao.m_OtherHurtHp;
                        if (!isFirst)
                        {
                            zibaoHp = ziBao.m_OtherHurtHpAdd;
                        }
                        if (zibaoHp != 0)
                        {
                            ActiveSkillUpMsgHelper.s_sb.Remove(0, ActiveSkillUpMsgHelper.s_sb.Length);
                            ActiveSkillUpMsgHelper.s_sb.Append(TextIndex.SKILL_732_0);
                            if (!isFirst)
                            {
                                ActiveSkillUpMsgHelper.s_sb.Append("+");
                            }
                            ActiveSkillUpMsgHelper.s_sb.Append(UtilTools.GetFloatSring(zibaoHp));
                            _msgs.Add(ActiveSkillUpMsgHelper.s_sb.ToString());
                        }
                        zibaoHp = ziBao.m_MyhurtHp;
                        if (!isFirst)
                        {
                            zibaoHp = ziBao.m_MyhurtHpAdd;
                        }
                        if (zibaoHp != 0)
                        {
                            ActiveSkillUpMsgHelper.s_sb.Remove(0, ActiveSkillUpMsgHelper.s_sb.Length);
                            // This line appends the number straight after the label, with no "+"
                            // even when isFirst is false.
                            ActiveSkillUpMsgHelper.s_sb.Append(TextIndex.SKILL_737_0);
                            ActiveSkillUpMsgHelper.s_sb.Append(UtilTools.GetFloatSring(zibaoHp));
                            _msgs.Add(ActiveSkillUpMsgHelper.s_sb.ToString());
                        }

                        break;

                    case SkillEffectType.ManaSuck:
                        // ManaSuck reads only m_SuckPre and ignores isFirst, so the same line is
                        // added for both the base text and the level-up text. It is added even
                        // when the value is zero, for example 0.25 prints as 25%, and 0 prints as
                        // 0%.
                        ActiveSkillUpMsgHelper.s_sb.Remove(0, ActiveSkillUpMsgHelper.s_sb.Length);
                        ManaSuckEffect dManaSuck = (ManaSuckEffect)(Effect);
                        // The int cast truncates, so an m_SuckPre of 0.333 shows as 33.
                        int manaSuckRat = (int)(dManaSuck.m_SuckPre * 100f);
                        ActiveSkillUpMsgHelper.s_sb.Append(TextIndex.SKILL_620_0);
                        ActiveSkillUpMsgHelper.s_sb.Append(manaSuckRat);
                        ActiveSkillUpMsgHelper.s_sb.Append("%");
                        _msgs.Add(ActiveSkillUpMsgHelper.s_sb.ToString());
                        break;

                }
            }
        }
        // The cooldown line is only part of level-up text, and it is appended after every effect
        // line. A zero m_castMoveByLevel adds nothing, and the number is written without a "+"
        // prefix.
        if (!isFirst)
        {
            float content = _aData.m_castMoveByLevel;
            if (0 != content)
            {
                ActiveSkillUpMsgHelper.s_sb.Remove(0, ActiveSkillUpMsgHelper.s_sb.Length);
                ActiveSkillUpMsgHelper.s_sb.Append(TextIndex.SKILL_UP_CD);
                ActiveSkillUpMsgHelper.s_sb.Append(UtilTools.GetFloatSring(content));
                _msgs.Add(ActiveSkillUpMsgHelper.s_sb.ToString());
            }
        }
    }
}
