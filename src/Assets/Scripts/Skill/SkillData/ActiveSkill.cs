/*
 * Holds one active skill's runtime state on top of its static ActiveSkillData: the current
 * cooldown, a cached effect-step record, per-area visibility, and many extra modifiers that
 * bonuses add to the base data. Init resets state and calls InitByData, which starts the entry
 * cooldown and builds one RSkillArea per data area. The cooldown getters all read the same
 * m_curCDTime, which UpdateCDTime counts down toward zero. GetCDString feeds the instance's
 * modifiers into the static GetDetailFromData, which writes a tagged description into the shared
 * static builder s_sb through the Get*EffectDes helpers and caches the result in m_CdString.
 */
using System;
using System.Collections.Generic;
using System.Text;
using UnityEngine;

//主动技能的数据
public class ActiveSkill : SkillBase
{
    /// <summary>
    /// Effect-step record. GetStepData loads it lazily, and the EffectFileMessage method can
    /// overwrite it.
    /// </summary>
    private EffectFileMessage m_StepData;
    /// <summary>
    /// Remaining cooldown in seconds. Every method that changes it clamps it at zero, and GetCDPre
    /// divides it by GetMaxCD.
    /// </summary>
    public float m_curCDTime;
    // 修改后的scope
    public SkillScope m_ModifyedScope;
    public bool m_ScopeModifyed;
    // 修改后的伤害
    public float m_exDirectHurt;
    public float m_exSputteringRate;
    // 修改后的buff层数
    public int m_exBuffCeng;
    public float m_exRebornHp;
    public float m_exRebornMp;
    public float m_exHurtPre;
    public float m_exHurt;
    public float m_exBuffTime;
    /// <summary>
    /// One entry per data area, built in InitByData; index i matches data.m_areas[i].
    /// </summary>
    public RSkillArea[] m_RealAreas;
    public int m_ModifiedSKillEffect;
    public int m_ExHitFix;
    public int m_AttackRangeModify;
    public int ExWave;
    public int m_ExParam;
    /// <summary>
    /// One builder shared by all instances. GetDetailFromData creates or clears it, and the static
    /// effect helpers append to it, so they only work after that reset has run.
    /// </summary>
    public static StringBuilder s_sb;

    public SKillTargetType m_exSkillTargetType = SKillTargetType.NONE;
    public ActiveSkill()
    {
    }
    /// <summary>
    /// Entry cooldown = (m_EnterCD + m_ExEnterCD) * (1 + m_ExEnterCDPre), clamped at zero. Example:
    /// 10 + 2 = 12, and with a factor of -0.5 the result is 6 seconds.
    /// </summary>
    public override void SetEnterCD()
    {
        float CD = this.m_Data.m_EnterCD + m_ExEnterCD;
        CD *= (1.0f + this.m_ExEnterCDPre);
        if (CD > 0.0f)
        {
            m_curCDTime = CD;
        }
        else
        {
            m_curCDTime = 0.0f;
        }
    }

    /// <summary>
    /// Clears auto mode and extra level before InitByData, so the entry cooldown and areas are
    /// rebuilt from a known state.
    /// </summary>
    public override void Init()
    {
        m_InAuto = false;
        m_ExLevel = 0;
        InitByData();
    }

    /// <summary>
    /// Overwrites m_curCDTime with the entry cooldown and replaces m_RealAreas, dropping any
    /// earlier SetAreaHiden changes.
    /// </summary>
    public override void InitByData()
    {
        SetEnterCD();
        ActiveSkillData data = (ActiveSkillData)this.m_Data;
        m_isHiden = data.m_isHiden;
        int skillNum = data.m_areas.Length;
        this.m_RealAreas = new RSkillArea[skillNum];
        for (int i = 0; i < skillNum; i++)
        {
            m_RealAreas[i] = new RSkillArea();
            m_RealAreas[i].m_Area = data.m_areas[i];
            // An area whose data ID is negative starts hidden. SetAreaHiden can change this later
            // by index.
            m_RealAreas[i].isHiden = data.m_areas[i].m_ID < 0;
        }
    }

    /// <summary>
    /// No bounds check: the index must be below m_RealAreas.Length, or the array access throws.
    /// </summary>
    public void SetAreaHiden(int index, bool isHiden)
    {
        m_RealAreas[index].isHiden = isHiden;
    }

    /// <summary>
    /// Adds a signed amount to the remaining cooldown. A positive value extends it; a negative
    /// value shortens it, and the result stops at zero.
    /// </summary>
    public void ChangeCdTime(float _cdTime)
    {
        this.m_curCDTime += _cdTime;
        if (m_curCDTime < 0.0f)
        {
            m_curCDTime = 0.0f;
        }
    }
    public void ClearCD()
    {
        m_curCDTime = 0.0f;
    }
    /// <summary>
    /// Adds to the cooldown factor and rebuilds m_CdString at once, so the cached description shows
    /// the new cooldown.
    /// </summary>
    public override void ChangeSkillCDPre(float _CDPre)
    {
        this.m_ExSkillCDPre += _CDPre;
        GetCDString();
    }
    /// <summary>
    /// Called with elapsed time. It counts the cooldown down and clamps it at zero, which makes
    /// IsAviableSkill true.
    /// </summary>
    public override void UpdateCDTime(float _Time)
    {
        this.m_curCDTime -= _Time * 1.0f;
        if (m_curCDTime < 0.0f)
        {
            m_curCDTime = 0.0f;
        }
    }

    public override float GetCurCDTime()
    {
        return m_curCDTime;
    }

    /// <summary>
    /// Returns the remaining cooldown as a fraction of the full cooldown. Example: 5 seconds left
    /// of a 20 second max gives 0.25. If the base m_SkillCD is zero, it returns 0 even when extra
    /// cooldown time exists.
    /// </summary>
    public override float GetCDPre()
    {
        if (((ActiveSkillData)this.m_Data).m_SkillCD == 0.0f)
        {
            return 0.0f;
        }
        // Guards against dividing by a non-positive max, which modifiers can produce.
        float fullTime = GetMaxCD();
        if (fullTime <= 0.0f)
        {
            return 0.0f;
        }
        return m_curCDTime / fullTime;
    }

    /// <summary>
    /// Starts a full cooldown at the modified maximum, not at the base value.
    /// </summary>
    public void ResetCDTime()
    {
        m_curCDTime = GetMaxCD();
    }

    /// <summary>
    /// Max cooldown = (m_SkillCD + m_ExSkillCDTime) * (1 + m_ExSkillCDPre), clamped at zero.
    /// Example: (20 - 4) * 1.25 = 20.
    /// </summary>
    public float GetMaxCD()
    {
        float cd = ((ActiveSkillData)this.m_Data).m_SkillCD + m_ExSkillCDTime;
        cd *= (1.0f + m_ExSkillCDPre);
        if (cd < 0.0f)
        {
            cd = 0.0f;
        }
        return cd;
    }

    /// <summary>
    /// Replaces the cached step record, so GetStepData returns it instead of loading by effect ID.
    /// </summary>
    public void EffectFileMessage(EffectFileMessage step)
    {
        m_StepData = step;
    }
    /// <summary>
    /// Loads the step record once, by the data's effect ID. If nothing matches, it falls back to a
    /// fixed effect ID. If that lookup also returns null, the field stays null and the lookup runs
    /// again on the next call.
    /// </summary>
    public EffectFileMessage GetStepData()
    {
        if (m_StepData == null)
        {
            int id = this.m_Data.m_EffectID;

            EffectFileMessage step = SkillEffectDataManager.Instance().MatchingSkillEffect(id);
            if (step == null)
            {
                step = SkillEffectDataManager.Instance().MatchingSkillEffect(11121);
            }
            m_StepData = step;

        }
        return m_StepData;

    }

    /// <summary>
    /// Chooses between the ground and the air attack type from the data by the isGround flag.
    /// </summary>
    public SkillAttackType GetAttackType(bool isGround)
    {
        if (isGround)
        {
            return ((ActiveSkillData)this.m_Data).m_AttackTypeGround;
        }
        else
        {
            return ((ActiveSkillData)this.m_Data).m_AttackTypeAir;
        }

    }

    /// <summary>
    /// Hit fix is the data value plus the runtime bonus m_ExHitFix; GetDetailFromData shows that
    /// bonus as _ExHit.
    /// </summary>
    public int GetSkillLevelFix()
    {
        return ((ActiveSkillData)this.m_Data).m_HitFix + m_ExHitFix;
    }

    public SkillSpecialType GetSkillSpecialType()
    {
        return ((ActiveSkillData)this.m_Data).m_SpecialType;
    }

    public bool CanUseWhenFixed()
    {
        return ((ActiveSkillData)this.m_Data).m_canUseWhenFix;
    }

    public bool CanUseWhenNet()
    {
        return ((ActiveSkillData)this.m_Data).m_canUseWhenNet;
    }
    /// <summary>
    /// Cost = (base + perLevel * (level - 1) + m_ExSkillCast) * (1 + m_ExSkillCastPre), clamped at
    /// zero. Example: 50 + 5 * 2 = 60, plus 10 = 70, times 0.8 = 56.
    /// </summary>
    public float GetSkillCast()
    {
        ActiveSkillData data = ((ActiveSkillData)this.m_Data);
        float cast = data.m_castMovePower + data.m_castMoveByLevel * (this.GetLevel() - 1);
        cast += m_ExSkillCast;
        cast *= (1.0f + m_ExSkillCastPre);
        if (cast < 0.0f)
        {
            cast = 0.0f;
        }
        return cast;
    }

    /// <summary>
    /// m_CastHp is a whole percentage. 30 returns 0.3, while 255 and non-positive values return 0.
    /// </summary>
    public float GetHpCast()
    {
        ActiveSkillData data = ((ActiveSkillData)this.m_Data);
        if (data.m_CastHp <= 0 || data.m_CastHp == 255)
        {
            return 0.0f;
        }
        return (data.m_CastHp * 1.0f) * 0.01f;
    }

    /// <summary>
    /// Normalizes m_Waves the same way as GetSkillWave (255 or non-positive becomes 1). It reports
    /// a continuous wave only for values above 100. Example: 103 returns true, and 255 returns
    /// false.
    /// </summary>
    public bool isContinueWave()
    {
        int wave = ((ActiveSkillData)this.m_Data).m_Waves;
        if (wave == 255)
        {
            wave = 1;
        }
        if (wave <= 0)
        {
            wave = 1;
        }

        return wave > 100;
    }
    /// <summary>
    /// Values above 100 drop the 100 offset that isContinueWave tests, and then ExWave is added.
    /// Example: m_Waves 103 with ExWave 2 gives 5.
    /// </summary>
    public int GetSkillWave()
    {
        int wave = ((ActiveSkillData)this.m_Data).m_Waves;

        if (wave == 255)
        {
            wave = 1;
        }
        if (wave <= 0)
        {
            wave = 1;
        }
        if (wave > 100)
        {
            wave = wave - 100;
        }

        return wave + ExWave;
    }

    /// <summary>
    /// Same normalization as GetSkillWave without the ExWave bonus. GetCDString passes this value
    /// to the description, so a bonus wave does not change the wave count shown there.
    /// </summary>
    public int GetSkillBaseWave()
    {
        int wave = ((ActiveSkillData)this.m_Data).m_Waves;

        if (wave == 255)
        {
            wave = 1;
        }
        if (wave <= 0)
        {
            wave = 1;
        }
        if (wave > 100)
        {
            wave = wave - 100;
        }

        return wave;
    }

    /// <summary>
    /// Returns the data flag m_IsAutoSkill. GetCDString uses it to choose the isAuto mode of the
    /// description: 0 when false, otherwise 1 or 2 by m_InAuto.
    /// </summary>
    public override bool IsActive()
    {
        return ((ActiveSkillData)this.m_Data).m_IsAutoSkill;
    }

    /// <summary>
    /// Usable when GetCDPre is zero or less. That includes every skill whose base m_SkillCD is
    /// zero, whatever m_curCDTime holds.
    /// </summary>
    public bool IsAviableSkill()
    {
        return this.GetCDPre() <= 0.0f;
    }
    /// <summary>
    /// Range = caller's base range + data m_RangeAdd + runtime m_AttackRangeModify.
    /// </summary>
    public int GettAttackRange(int _range)
    {
        return ((ActiveSkillData)this.m_Data).m_RangeAdd + _range + m_AttackRangeModify;
    }

    public int GetRangeAdd()
    {
        return ((ActiveSkillData)this.m_Data).m_RangeAdd;
    }

    public bool isNormalAttack()
    {
        return ((ActiveSkillData)((SkillBase)this).m_Data).m_IsNormalAttack;
    }
    /// <summary>
    /// Returns the live array, not a copy, so changes the caller makes to its entries affect this
    /// skill.
    /// </summary>
    public RSkillArea[] GetSkillAreas()
    {
        return this.m_RealAreas;
    }

    /// <summary>
    /// Accumulates. GetSkillWave adds the total, so repeated calls keep stacking.
    /// </summary>
    public void AddSkillExWave(int _wave)
    {
        ExWave += _wave;
    }


    /// <summary>
    /// Maps a scope to its display text. Scopes without a case, including None, give an empty
    /// string.
    /// </summary>
    public static string GetTextOfSkillSc0pe(SkillScope _type)
    {
        switch (_type)
        {
            case SkillScope.Single:
                {
                    return TextIndex.SKILL_254_0;
                }
            case SkillScope.Row:
                {
                    return TextIndex.SKILL_256_0;
                }
            case SkillScope.Col:
                {
                    return TextIndex.SKILL_258_0;
                }
            case SkillScope.Spotter:
                {
                    return TextIndex.SKILL_260_0;
                }
            case SkillScope.Jump:
                {
                    return TextIndex.SKILL_262_0;
                }
            case SkillScope.HeathWave:
                {
                    return TextIndex.SKILL_262_0;

                }
            case SkillScope.All:
                {
                    return TextIndex.SKILL_266_0;
                }
            case SkillScope.RandomWave:
                {
                    return TextIndex.SKILL_268_0;
                }
            case SkillScope.FarRow:
                {
                    return TextIndex.SKILL_270_0;
                }
            case SkillScope.NearRow:
                {
                    return TextIndex.SKILL_272_0;
                }
            case SkillScope.CRoss:
                {
                    return TextIndex.SKILL_272_1;
                }
            default:
                return "";

        }

    }
    /// <summary>
    /// Returns the cached description unless it is empty or m_forceGetString asks for a rebuild. A
    /// rebuild clears that flag.
    /// </summary>
    public override string GetDetail()
    {
        if (!String.IsNullOrEmpty(this.m_CdString) && !m_forceGetString)
        {
            return this.m_CdString;
        }

        GetCDString();
        m_forceGetString = false;
        return this.m_CdString;
    }

    /// <summary>
    /// Builds the description from this instance's current modifiers and stores it in m_CdString.
    /// It is rerun by ChangeSkillCDPre, SetExParam and GetDetail.
    /// </summary>
    public void GetCDString()
    {
        ActiveSkillData data = (ActiveSkillData)this.m_Data;

        int baseWave = GetSkillBaseWave();
         this.m_CdString = GetDetailFromData(data, this.GetLevel(), baseWave,
             this.m_ExSkillCDPre, m_ExSkillCDTime, this.m_ExParam,
             IsActive() ? (this.m_InAuto ? 2 : 1) : 0, m_ExSkillCast, m_ExSkillCastPre,
            this.m_ScopeModifyed ? this.m_ModifyedScope : SkillScope.None, m_exDirectHurt, m_exSputteringRate,
            this.m_AttackRangeModify, m_ExHitFix, m_ExEnterCD, m_ExEnterCDPre, this.m_exRebornHp,
            this.m_exRebornMp, this.m_exBuffCeng, this.m_exHurtPre, this.m_exBuffTime);

    }

    /// <summary>
    /// Stores the extra parameter and rebuilds the cached description. GetDetailFromData shows it
    /// next to the wave count, or as the ManaSuck or TunShi value.
    /// </summary>
    public void SetExParam(int _param)
    {
        this.m_ExParam = _param;
        GetCDString();
    }

    // isAuto = 0 : 非自动释放技能  1 ： 非自动托管中释放的技能  2 ： 自动托管中释放的技能
    public static string GetDetailFromData(ActiveSkillData aData, int _Level, int _wave = 0,
        float _CdPre = 0.0f, float _cdTime = 0.0f, int _exParam = 0, int isAuto = 0, float m_exCast = 0.0f, float _exCastPre = 0.0f,
        SkillScope _mScope = SkillScope.None, float _exHurt = 0.0f, float _exSplit = 0.0f, int _ExRange = 0, int _ExHit = 0,
        float _enterCDEX = 0.0f, float _enterCDPre = 0.0f, float _RebornHp = 0.0f, float _RebornMp = 0.0f, int _ExBuffLevel = 0, float _exHurtPre = 0f, float _exBuffTime = 0f)
    {
        // Reuses the one shared builder; clearing it removes any text from an earlier call, so
        // this method must not be nested inside itself.
        if (s_sb == null)
        {
            s_sb = new StringBuilder();
        }
        else
        {
            s_sb.Remove(0, s_sb.Length);
        }
        s_sb.Append("[40B00A]");
        // A zero _wave means the caller gave none, so the raw m_Waves is used, with non-positive
        // or 255 mapped to 1. Values above 100 are not reduced here, unlike GetSkillBaseWave.
        if (_wave == 0)
        {
            _wave = aData.m_Waves;
            if (_wave <= 0 || _wave == 255)
            {
                _wave = 1;
            }
        }

        SkillSpecialType type = aData.m_SpecialType;
        for (int j = 0; j < aData.m_areas.Length; j++)
        {
            SkillArea area = aData.m_areas[j];
            // Only the first area writes the header: the scope text (the override if one is
            // given), the wave count, and the hit and range modifier lines.
            if (j == 0)
            {
                s_sb.Append("[40B00A]");
                if (_mScope != SkillScope.None)
                {

                    s_sb.Append(TextIndex.SKILL_357_0 + GetTextOfSkillSc0pe(_mScope));
                }
                else
                {
                    s_sb.Append(TextIndex.SKILL_361_0 + GetTextOfSkillSc0pe(area.m_Scope));
                }

                s_sb.Append("  [40B00A]");
                // The wave line appears for more than one wave or a positive _exParam, but
                // ManaSuck and TunShi skip it because they show _exParam in their own line below.
                if (_wave > 1 || _exParam > 0)
                {
                    if (aData.m_SpecialType != SkillSpecialType.ManaSuck
                        && aData.m_SpecialType != SkillSpecialType.TunShi)
                    {
                        s_sb.Append(TextIndex.SKILL_368_0);
                        s_sb.Append(_wave);
                        if (_exParam > 0)
                        {
                            s_sb.Append("[00ff00]+");
                            s_sb.Append(_exParam);
                            s_sb.Append("[40B00A] ");
                        }
                    }
                }
                s_sb.Append("\n");
                // A positive hit bonus uses one tag and text, and a negative one uses another.
                // Zero writes nothing. The range block below follows the same pattern.
                if (_ExHit > 0)
                {
                    s_sb.Append("[00ff00]");
                    s_sb.Append(TextIndex.SKILL_383_0 + _ExHit);
                    s_sb.Append("[40B00A] ");
                    s_sb.Append("\n");
                }
                else if (_ExHit < 0)
                {
                    s_sb.Append("[ff0000]");
                    s_sb.Append(TextIndex.SKILL_390_0 + _ExHit);
                    s_sb.Append("[40B00A] ");
                    s_sb.Append("\n");
                }

                if (_ExRange > 0)
                {
                    s_sb.Append("[00ff00]");
                    s_sb.Append(TextIndex.SKILL_398_0 + _ExRange);
                    s_sb.Append("[40B00A] ");
                    s_sb.Append("\n");
                }
                else if (_ExRange < 0)
                {
                    s_sb.Append("[ff0000]");
                    s_sb.Append(TextIndex.SKILL_405_0 + _ExRange);
                    s_sb.Append("[40B00A] ");
                    s_sb.Append("\n");
                }
            }
            s_sb.Append("[40B00A]");
            // Each effect of each area appends its own text through GetSkillEffectDes, into the
            // same s_sb.
            for (int i = 0; i < area.m_Effects.Length; i++)
            {
                SKillEffect _e = area.m_Effects[i];
                GetSkillEffectDes(_e, _Level, _exHurt, _exSplit, _RebornHp, _RebornMp, _ExBuffLevel, _exHurtPre, _exBuffTime);

            }
            if (j == 0)
            {
                // For these skill IDs only the first area is described, and the remaining areas
                // are skipped.
                if (aData.m_SkillID == 11054 || aData.m_SkillID == 11124 || aData.m_SkillID == 13054)
                {
                    break;
                }
            }
        }

        s_sb.Append("[F6B529]");

        // ManaSuck always shows _exParam, even when it is zero. TunShi shows it only when it is
        // positive.
        if (aData.m_SpecialType == SkillSpecialType.ManaSuck)
        {
            s_sb.Append(TextIndex.SKILL_427_0 + _exParam);
            s_sb.Append("\n");
        }
        if (aData.m_SpecialType == SkillSpecialType.TunShi && _exParam > 0)
        {
            s_sb.Append(TextIndex.SKILL_433_0 + _exParam);
            s_sb.Append("\n");
        }
        s_sb.Append("[40B00A]");
        BuffData data;
        // A few specific skill IDs add the text of a linked buff or passive skill, looked up by
        // fixed ID. If the lookup returns null, nothing is appended.
        if (aData.m_SkillID == 13013)
        {
            data = SkillDataManager.Instance().GetBuffData(13014);
            if (data != null)
            {
                s_sb.Append(BuffMsgHelper.GetBuffDes(data, _Level, 0,0f));
            }
        }
        else if (aData.m_SkillID == 12133)
        {
            data = SkillDataManager.Instance().GetBuffData(12136);
            if (data != null)
            {
                s_sb.Append(BuffMsgHelper.GetBuffDes(data, _Level, 0,0f));
            }
        }
        else if (aData.m_SkillID == 13165)
        {
            SkillDataBase passiveData = SkillDataManager.Instance().GetSkillData(13166);
            if (passiveData != null)
            {
                // Casts assume the linked passive's first effect (and its second, if one exists)
                // is an AttPassiveEffect. Example: value -10 with -2 per level at level 3 gives
                // -14, which is shown negated as 14.
                PassiveSkillData pData = (PassiveSkillData)passiveData;
                AttPassiveEffect att = (AttPassiveEffect)pData.m_effects[0];
                float _atkValue = att.m_ModifyValue + att.m_ModifyAddByLevel * (_Level - 1);
                s_sb.Append(TextIndex.SKILL_460_0 + (0 - _atkValue));
                if (pData.m_effects.Length > 1)
                {
                    att = (AttPassiveEffect)pData.m_effects[1];
                    float wolfAdd = att.m_ModifyValue + att.m_ModifyAddByLevel * (_Level - 1);
                    // The second effect's value is treated as a percentage, scaled by 0.01, and
                    // shown negated after a plus sign.
                    wolfAdd *= 0.01f;
                    s_sb.Append("+");
                    s_sb.Append(TextIndex.UTILTOOLS_490_0);
                    s_sb.Append("x" + UtilTools.GetFloatSring(0 - wolfAdd) + "%");
                }
                s_sb.Append("\n");
            }
        }
        else if (aData.m_SkillID == 13142)
        {
            BuffData buff = SkillDataManager.Instance().GetBuffData(13143);
            if (buff != null)
            {
                s_sb.Append(BuffMsgHelper.GetBuffDes(buff, _Level, 0,0f));
            }
        }
        s_sb.Append("[918c67]");
        // Truncates the base cost to a whole number before modifiers are applied. The modified
        // value then gets one tag if it is above the base and another if it is below. A cost of
        // zero or less is not shown.
        float defaultCast = (int)(aData.m_castMovePower + aData.m_castMoveByLevel * (_Level - 1));
        float cast = (defaultCast + m_exCast) * (1 + _exCastPre);
        if (cast > 0.0f)
        {
            s_sb.Append(TextIndex.SKILL_471_0);
            if (cast > defaultCast)
            {
                s_sb.Append("[ff0000]");
            }
            else if (cast < defaultCast)
            {
                s_sb.Append("[00ff00]");
            }
            s_sb.Append(UtilTools.GetFloatSring(cast));
            s_sb.Append("[918c67] ");
        }


        float realCD = aData.m_SkillCD;
        // Cooldown shown as (base + _cdTime) * (1 + _CdPre), not clamped at zero like GetMaxCD. A
        // result of exactly zero hides the line, and any other result is tagged by its comparison
        // with the base.
        float Cd = (realCD + _cdTime) * (1 + _CdPre);
        if (Cd != 0)
        {
            s_sb.Append(TextIndex.SKILL_489_0);
            if (Cd > realCD)
            {
                s_sb.Append("[ff0000]");
            }
            else if (Cd < realCD)
            {
                s_sb.Append("[00ff00]");
            }
            s_sb.Append(UtilTools.GetFloatSring(Cd));
            s_sb.Append("[918c67]");
            s_sb.Append(TextIndex.SKILLDATA_1192_0);
            s_sb.Append(" ");
        }
        s_sb.Append("\n");

        float _enterCD = aData.m_EnterCD;
        // The entry cooldown uses the same formula and tagging as the skill cooldown above, built
        // from the enter-CD extras.
        float enterCD = (_enterCD + _enterCDEX) * (1 + _enterCDPre);
        if (enterCD != 0)
        {
            s_sb.Append(TextIndex.SKILL_508_0);
            if (enterCD > _enterCD)
            {
                s_sb.Append("[ff0000]");
            }
            else if (enterCD < _enterCD)
            {
                s_sb.Append("[00ff00]");
            }
            s_sb.Append(UtilTools.GetFloatSring(enterCD));
            s_sb.Append("[918c67]");
            s_sb.Append(TextIndex.SKILLDATA_1192_0);
            s_sb.Append("\n");
        }
        // In PVP2 battles any auto mode (1 or 2) shows that battle's own warning instead of the
        // normal auto-mode lines.
        if (BattleManager.Instance().m_BattleType == BattleType.PVP2 && isAuto >= 1)
        {
            s_sb.Append("[ff0000]");
            s_sb.Append(TextIndex.SKILL_525_0);
            s_sb.Append("[918c67]");
            s_sb.Append("\n");
        }
        else if (isAuto == 1)
        {
            s_sb.Append("[ff0000]");
            s_sb.Append(TextIndex.SKILL_533_0);
            s_sb.Append("[918c67]");
            s_sb.Append("\n");
        }
        else if (isAuto == 2)
        {
            s_sb.Append("[00ff00]");
            s_sb.Append(TextIndex.SKILL_540_0);
            s_sb.Append("[918c67]");
            s_sb.Append("\n");
        }

        // The normal-attack note is skipped for the Skip special type.
        if (aData.m_IsNormalAttack && aData.m_SpecialType != SkillSpecialType.Skip)
        {
            s_sb.Append(TextIndex.SKILL_547_0);
            s_sb.Append("\n");
        }
        return s_sb.ToString();
    }

    /// <summary>
    /// Dispatches on m_Type and casts the effect to its matching subclass, so the type tag and the
    /// runtime class must agree or the cast throws. Types without a case append nothing.
    /// </summary>
    public static void GetSkillEffectDes(SKillEffect _e, int _Level,
        float _exHurt, float _exSplit, float _exRebornHp, float _exRebornMp, int _exBuffLevel, float _exHurtPre, float _exBuffTime)
    {
        switch (_e.m_Type)
        {
            case SkillEffectType.Hurt:
                {
                    HurtEffect heffect = (HurtEffect)_e;
                    GetHurtSkillEffectDes(heffect, _Level, _exHurt, _exSplit, _exHurtPre);
                }
                break;
            case SkillEffectType.Modify:
                {
                    ModifyEffect modifyEffect = (ModifyEffect)_e;
                    GetModifySkillEffectDes(modifyEffect, _Level);
                }
                break;
            case SkillEffectType.Buff:
                {
                    AddBuffEffect addBuffEffect = (AddBuffEffect)_e;
                    GetBuffSkillEffectDes(addBuffEffect, _Level, _exBuffLevel, _exBuffTime);
                }
                break;
            case SkillEffectType.Summon:
                {
                    SummonEffect modifyEffect = (SummonEffect)_e;
                    GetSummonSkillEffectDes(modifyEffect, _Level);
                }
                break;
            case SkillEffectType.Dispel:
                {
                    DispelEffect modifyEffect = (DispelEffect)_e;
                    GetDispelSkillEffectDes(modifyEffect, _Level);
                }
                break;
            case SkillEffectType.RELIVE:
                {
                    ReLiveEffect modifyEffect = (ReLiveEffect)_e;
                    GetReliveSkillEffectDes(modifyEffect, _Level, _exRebornHp, _exRebornMp);
                }
                break;

            case SkillEffectType.CLEARSTATE:
                {
                    ClearStateEffect modifyEffect = (ClearStateEffect)_e;
                    GetClearStateEffectDes(modifyEffect, _Level);
                }
                break;
            case SkillEffectType.ZiBao:
                {
                    ZiBaoEffect modifyEffect = (ZiBaoEffect)_e;
                    GetZiBaoEffectDes(modifyEffect, _Level);
                }
                break;
            case SkillEffectType.ManaSuck:
                {
                    ManaSuckEffect modifyEffect = (ManaSuckEffect)_e;
                    GetManaSuckEffectDes(modifyEffect, _Level);
                }
                break;
            default:
                {

                }
                break;
        }
    }

    /// <summary>
    /// m_SuckPre is a fraction and is truncated to a whole percent. Example: 0.257 shows 25%.
    /// </summary>
    public static void GetManaSuckEffectDes(ManaSuckEffect _e, int _level)
    {
        int p1 = (int)(_e.m_SuckPre * 100);
        s_sb.Append(TextIndex.SKILL_620_0 + p1 + "%");
        s_sb.Append("\n");
    }

    /// <summary>
    /// Appends up to four lines: hurt rate, extra hurt, direct hurt and splash. Each line appears
    /// only when its value is positive.
    /// </summary>
    public static void GetHurtSkillEffectDes(HurtEffect _e, int _level, float m_exDirectHurt, float m_exSputteringRate,
        float m_hurtPreAdd)
    {

        //伤害
        //伤害系数
        int p1 = System.Convert.ToInt32(_e.HurtRate * 100);
        // Convert.ToInt32 rounds to the nearest integer, so a HurtRate of 1.5 shows 150%. The
        // extra hurt percentage is added after a plus sign, not summed into the rate.
        if (p1 > 0)
        {
            s_sb.Append(TextIndex.SKILL_631_0 + p1 + "%");
            if (m_hurtPreAdd > 0.0f)
            {
                s_sb.Append("+");
                s_sb.Append(m_hurtPreAdd * 100 + "%");
            }
            s_sb.Append("\n");
        }
        float p2 = _e.ExHurt + _e.ExHurtAddByLevel * (_level - 1);
        if (p2 > 0)
        {
            s_sb.Append(TextIndex.SKILL_639_0);
            s_sb.Append(UtilTools.GetFloatSring(p2));
            s_sb.Append("\n");
        }
        // Direct hurt at this level plus the runtime bonus. The bonus tag is used only when the
        // bonus is positive.
        float defaulHurtDirect = _e.DirectHurt + _e.DirectAddByLevel * (_level - 1);
        float modifyHurtDirect = defaulHurtDirect + m_exDirectHurt;
        if (modifyHurtDirect > 0.0f)
        {
            s_sb.Append(TextIndex.SKILL_647_0);
            if (m_exDirectHurt > 0.0f)
            {
                s_sb.Append("[00ff00]");
                s_sb.Append(UtilTools.GetFloatSring(modifyHurtDirect));
                s_sb.Append("[40B00A]");
            }
            else
            {
                s_sb.Append(UtilTools.GetFloatSring(modifyHurtDirect));
            }
            s_sb.Append("\n");
        }
        // The splash rate is a fraction scaled to percent. Example: 0.2 + 0.05 * 2 = 0.3, which is
        // 30, plus a bonus of 0.1 (10) gives 40%.
        float defaulSputter = (_e.SputteringRate + _e.SputteringAddByLevel * (_level - 1)) * 100.0f;
        float modifyedSputter = defaulSputter + m_exSputteringRate * 100.0f;
        if (modifyedSputter > 0.0f)
        {
            s_sb.Append(TextIndex.SKILL_665_0);
            if (m_exSputteringRate > 0.0f)
            {
                s_sb.Append("[00ff00]");
                s_sb.Append(UtilTools.GetFloatSring(modifyedSputter));
                s_sb.Append("[40B00A]");
            }
            else
            {
                s_sb.Append(UtilTools.GetFloatSring(modifyedSputter));

            }
            s_sb.Append("%");
            s_sb.Append("\n");
        }
    }

    /// <summary>
    /// ModifyedPro 0 shows a percentage of the base property plus a flat part; ModifyedPro 1 shows
    /// only the flat value. The sign of the values picks which text comes first. For other
    /// ModifyedPro values, or when both values are zero, only the newline is appended.
    /// </summary>
    public static void GetModifySkillEffectDes(ModifyEffect _e, int _level)
    {
        float _defaultvalue = _e.DirectModify + _e.DirectAddByLevel * (_level - 1);
        float _propre = (_e.m_ProPre + _e.m_ProPreAddByLevel * (_level - 1)) * 100;
        if (_defaultvalue != 0 || _propre != 0)
        {
            if (_e.ModifyedPro == 0)
            {
                if (_defaultvalue > 0 || _propre > 0)
                {
                    s_sb.Append(TextIndex.SKILL_691_0);
                }
                else
                {
                    s_sb.Append(TextIndex.SKILL_694_0);
                }
                // The sign is already shown by the chosen text, so only absolute values are
                // printed.
                _propre = Mathf.Abs(_propre);
                if (_propre > 0)
                {
                    s_sb.Append(UtilTools.GetProName(_e.m_ProBase, false));
                    s_sb.Append("x" + UtilTools.GetFloatSring(_propre) + "%");
                }
                if (_defaultvalue != 0)
                {
                    if (_propre > 0)
                    {
                        s_sb.Append("+");
                    }
                    s_sb.Append(UtilTools.GetFloatSring(Mathf.Abs(_defaultvalue)));
                }
            }
            else if (_e.ModifyedPro == 1)
            {
                if (_defaultvalue > 0)
                {
                    s_sb.Append(TextIndex.SKILL_703_0);
                }
                else
                {
                    s_sb.Append(TextIndex.SKILL_707_0);
                }
                s_sb.Append(UtilTools.GetFloatSring(Mathf.Abs(_defaultvalue)));
            }
        }
        s_sb.Append("\n");
    }

    /// <summary>
    /// Only the HIDEN state has a text. Any other state gives an empty string.
    /// </summary>
    public static string GetClearStateString(BuffState _state)
    {
        switch (_state)
        {
            case BuffState.HIDEN:
                {
                    return TextIndex.SKILLDATA_1105_0;
                }
        }
        return "";
    }
    /// <summary>
    /// Shows two per-level values in two lines: the one applied to others, then the one applied to
    /// itself.
    /// </summary>
    public static void GetZiBaoEffectDes(ZiBaoEffect _e, int _level)
    {
        float p1 = _e.m_OtherHurtHp + _e.m_OtherHurtHpAdd * (_level - 1);
        s_sb.Append(TextIndex.SKILL_732_0 + UtilTools.GetFloatSring(p1));
        s_sb.Append("\n");
        p1 = _e.m_MyhurtHp + _e.m_MyhurtHpAdd * (_level - 1);
        s_sb.Append(TextIndex.SKILL_737_0 + UtilTools.GetFloatSring(p1));
        s_sb.Append("\n");
    }
    public static void GetClearStateEffectDes(ClearStateEffect _e, int _level)
    {
        s_sb.Append(TextIndex.SKILL_743_0 + GetClearStateString(_e.m_State));
        s_sb.Append("\n");

    }
    /// <summary>
    /// If the buff ID has no data, nothing is appended. Otherwise the buff helper builds the text
    /// with the extra layers and time.
    /// </summary>
    public static void GetBuffSkillEffectDes(AddBuffEffect _e, int _level, 
        int _exBuffLevel, float _exBuffTime)
    {
        int bufferID =  _e.BufferID;
        BuffData data = SkillDataManager.Instance().GetBuffData(bufferID);
        if (data != null)
        {
            s_sb.Append(BuffMsgHelper.GetBuffDes(data, _level,_exBuffLevel, _exBuffTime));
        }
    }
    /// <summary>
    /// The HP bonus is added to the fraction before it is scaled to percent, with no cap. Example:
    /// 0.3 + 0.05 * 2 + 0.1 = 0.5, which shows 50%.
    /// </summary>
    public static void GetReliveSkillEffectDes(ReLiveEffect _e, int _level, float _exRebornHp, float _exRebornMp)
    {
        float initHp = _e.m_InitHp + _e.m_HpAdd * (_level - 1) + _exRebornHp;
        s_sb.Append(TextIndex.SKILL_760_0);
        if (_exRebornHp > 0)
        {
            s_sb.Append("[00ff00]");
            s_sb.Append(UtilTools.GetFloatSring(initHp * 100));
            s_sb.Append("%");
            s_sb.Append("[40B00A]");
        }
        else
        {
            s_sb.Append(UtilTools.GetFloatSring(initHp * 100));
            s_sb.Append("%");
        }
        s_sb.Append("\n");
        // For MP the fraction is scaled to percent first and the bonus is then added as percentage
        // points, capped at 100. Example: 0.2 gives 20, plus 30 gives 50.
        initHp = _e.m_InitMp + _e.m_MpAdd * (_level - 1);
        initHp *= 100.0f;
        initHp += _exRebornMp;
        if (initHp > 100.0f)
        {
            initHp = 100.0f;
        }
        s_sb.Append(TextIndex.SKILL_781_0);
        if (_exRebornMp > 0.0f)
        {
            s_sb.Append("[00ff00]");
            s_sb.Append(UtilTools.GetFloatSring(initHp));
            s_sb.Append("[40B00A]");
        }
        else
        {
            s_sb.Append(UtilTools.GetFloatSring(initHp));
        }
        s_sb.Append("\n");

    }
    /// <summary>
    /// The per-level value is rounded to a whole number. If it rounds to zero, the line is skipped.
    /// </summary>
    public static void GetDispelSkillEffectDes(DispelEffect _e, int _level)
    {

        int move = System.Convert.ToInt32(_e.HurtSummon + _e.HurtSummonAddByLevel * (_level - 1));
        if (move == 0)
        {
            return ;
        }
        s_sb.Append(TextIndex.SKILL_800_0);
        s_sb.Append(move);
        s_sb.Append("\n");
    }
    /// <summary>
    /// The summon time is rounded to whole units. Each inherited stat (HP, attack, defense) is a
    /// fraction shown as a percent, and only when it is positive.
    /// </summary>
    public static void GetSummonSkillEffectDes(SummonEffect _e, int _level)
    {
        float p1 = _e.SummonTime + _e.SummonTimeAddBylevel * (_level - 1);
        s_sb.Append(TextIndex.SKILL_821_0 + System.Convert.ToInt32(p1) + TextIndex.SKILL_823_0);
        float hpjicheng = _e.hpJicheng + _e.hpJichengAdd * (_level - 1);
        if (hpjicheng > 0)
        {
            s_sb.Append(TextIndex.MAXHP_JICHENG);
            s_sb.Append(UtilTools.GetFloatSring(hpjicheng * 100) + "%");
            s_sb.Append("\n");
        }

        hpjicheng = _e.atkJicheng + _e.atkJichengAdd * (_level - 1);
        if (hpjicheng > 0)
        {
            s_sb.Append(TextIndex.ATK_JICHNEG);
            s_sb.Append(UtilTools.GetFloatSring(hpjicheng * 100) + "%");
            s_sb.Append("\n");
        }

        hpjicheng = _e.defJicheng + _e.defJichengAdd * (_level - 1);
        if (hpjicheng > 0)
        {
            s_sb.Append(TextIndex.DEF_JICHENG);
            s_sb.Append(UtilTools.GetFloatSring(hpjicheng * 100) + "%");
            s_sb.Append("\n");
        }
    }


    /// <summary>
    /// True only for this one fixed skill ID.
    /// </summary>
    public bool IsXianZhiDiZhen()
    {
        return this.m_Data.m_SkillID == 12035;
    }

}
