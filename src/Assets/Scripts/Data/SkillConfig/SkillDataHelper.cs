/// <summary>
/// Preloads the visual effects a skill needs and builds its description text. LoadTempEffect
/// dispatches on m_sType: an active skill preloads its own effect, its added buff, and each area's
/// effect and buffs, while a ring skill preloads the buffs it references; every buff goes through
/// LoadBuffTempEffect. GetDes calls GetSuitDes, which resets every static modifier through
/// InitALlParam and then sets them from the hero's enabled glyph suits. GetDes then adds the first
/// equipment's star-up bonus and hands the totals to the active, passive or ring description
/// builder. The modifiers are static, so all callers share them and they keep their last values
/// until the next reset.
/// </summary>
public class SkillDataHelper
{
    /// <summary>
    /// Modifier totals for the skill being described. Several take a bonus's m_Pre rate when its
    /// m_Value is zero and take the m_Value otherwise, scaled in places: divided by 1000 for CD,
    /// enter CD and buff time, and by 100 for split, trigger rate and passive HP. GetSuitDes and
    /// GetDes write them, and GetDes reads them right after.
    /// </summary>
    public static float s_CdPre ;
    public static float s_cdTime ;
    public static int s_exParam ;
    public static float s_exCast ;
    public static float s_exCastPre ;
    public static float s_exHurt;
    public static float s_exSplit;
    public static float s_exTrigger;
    public static int s_exHit;
    public static int s_exRange;
    public static float s_EnterCdPre;
    public static float s_EnterCdTime;
    public static float s_exRebornHp;
    public static float s_exRebornMp;
    public static int s_exBuffCeng;
    public static float s_exHurtPre;
    public static int s_exPBuffCeng;
    public static float s_exBuffTime;
    public static PassiveSkillScope s_ExPScope;
    public static float s_exHpPre;

    /// <summary>
    /// Only Active and Ring data are handled, so a passive skill gets nothing preloaded here. Each
    /// cast relies on m_sType matching the concrete class.
    /// </summary>
    public static void LoadTempEffect(SkillDataBase _SKillData)
    {
        if (_SKillData.m_sType == SkillDataType.Active)
        {
            LoadActiveTempEffect((ActiveSkillData)_SKillData);
        }
        else if (_SKillData.m_sType == SkillDataType.Ring)
        {
            LoadRingTempEffect((RingSKillData)_SKillData);
        }
    }

    public static void LoadActiveTempEffect(ActiveSkillData _ASkillData)
    {
        //加载技能对应的特效
        short _EffectID = _ASkillData.m_EffectID;
        // Unlike the per-area effects below, the skill's own m_EffectID is looked up even when it
        // is zero or negative; a null match just skips loading.
        EffectFileMessage _FileMessage = SkillEffectDataManager.Instance().MatchingSkillEffect(_EffectID);
        if (_FileMessage != null)
        {
            _FileMessage.LoadTempEffect();
        }
        //Buff
        if (_ASkillData.m_AddBuff > 0)
        {
            // Only a positive m_AddBuff is looked up, and an ID with no BuffData is skipped
            // without error.
            BuffData _BuffData = SkillDataManager.Instance().GetBuffData(_ASkillData.m_AddBuff);
            if (_BuffData != null)
            {
                LoadBuffTempEffect(_BuffData);
            }
        }
        //区域效果
        for (int i = 0; i < _ASkillData.m_areas.Length; i++)
        {
            //新的技能表现
            _EffectID = _ASkillData.m_areas[i].m_newSkillEffect;
            // Zero or negative area effect IDs are skipped without a lookup.
            if (_EffectID > 0)
            {
                _FileMessage = SkillEffectDataManager.Instance().MatchingSkillEffect(_EffectID);
                if (_FileMessage != null)
                {
                    _FileMessage.LoadTempEffect();
                }
            }
            // m_areas and each area's m_Effects are indexed directly, so both must be non-null
            // arrays; an empty array loads nothing.
            SKillEffect[] _Effects = _ASkillData.m_areas[i].m_Effects;
            for (int j = 0, _l = _Effects.Length; j < _l; j++)
            {
                SKillEffect _SKillEffect = _Effects[j];
                // Only Buff-tagged effects reference a buff. The cast to AddBuffEffect relies on
                // that tag and would throw InvalidCastException for any other class.
                if (_SKillEffect.m_Type == SkillEffectType.Buff)
                {
                    BuffData _BuffData = SkillDataManager.Instance().GetBuffData(((AddBuffEffect)_SKillEffect).BufferID);
                    if (_BuffData != null)
                    {
                        LoadBuffTempEffect(_BuffData);
                    }
                }
            }
        }
    }

    public static void LoadRingTempEffect(RingSKillData _rSkillData)
    {
        // Both m_BuffID and m_EffectID are resolved through GetBuffData, so each is treated as a
        // buff ID and preloaded the same way. A value of zero skips that lookup.
        if (_rSkillData.m_BuffID > 0)
        {
            BuffData _buffdata = SkillDataManager.Instance().GetBuffData(_rSkillData.m_BuffID);
            if (_buffdata != null)
            {
                LoadBuffTempEffect(_buffdata);
            }
        }
        if (_rSkillData.m_EffectID > 0)
        {
            BuffData _buffdata = SkillDataManager.Instance().GetBuffData(_rSkillData.m_EffectID);
            if (_buffdata != null)
            {
                LoadBuffTempEffect(_buffdata);
            }
        }
    }

    public static void LoadBuffTempEffect(BuffData _BuffData)
    {
        //添加改变模型特效
        if (_BuffData.m_EffectID > 0)
        {
            // The buff's own effect is requested by the decimal text of its ID under
            // GameEffectType.Buff; m_EffectID 45 is requested as "45".
            EffectManager.Instance().LoadTempEffect(_BuffData.m_EffectID.ToString(), GameEffectType.Buff);
        }
        // Apart from the buff's own effect, only ChangeMode entries carry another effect to
        // preload; every other entry type is ignored. m_Effects must not be null.
        for (int i = 0; i < _BuffData.m_Effects.Length; i++)
        {
            BuffEffect _bEffect = _BuffData.m_Effects[i];
            if (_bEffect.m_Type == BuffEffectType.ChangeMode)
            {
                ModifyModeBEffect _modeeffect = (ModifyModeBEffect)_bEffect;
                if (_modeeffect.m_Effect > 0)
                {
                    EffectManager.Instance().LoadTempEffect(_modeeffect.m_Effect.ToString(), GameEffectType.Buff);
                }
            }
        }
    }
    /// <summary>
    /// Declared among the methods but reset together with the other fields in InitALlParam. It
    /// stays None unless a SCOPE bonus with a nonzero value sets it.
    /// </summary>
    public static SkillScope s_mScope = SkillScope.None;

    /// <summary>
    /// Zeros every modifier and sets both scope fields back to None. GetSuitDes calls it first, so
    /// each GetDes starts from zero instead of adding onto the previous skill's totals.
    /// </summary>
    public static void InitALlParam()
    {
        s_CdPre = 0;
        s_cdTime = 0;
        s_exParam = 0;
        s_exCast = 0;
        s_exCastPre = 0;
        s_mScope = SkillScope.None;
        s_exHurt = 0;
        s_exSplit = 0;
        s_exTrigger = 0;
        s_exHit = 0;
        s_exRange = 0;

        s_EnterCdPre = 0;
        s_EnterCdTime = 0;

        s_exRebornHp = 0;
        s_exRebornMp = 0;

        s_exBuffCeng = 0;
        s_exHurtPre = 0;

        s_exPBuffCeng = 0;
        s_exBuffTime = 0;
        s_ExPScope = PassiveSkillScope.None;

        s_exHpPre = 0;
    }

    /// <summary>
    /// Resets the modifiers, then, if a hero is given, walks each enabled glyph suit. It applies
    /// every tier whose required count is met and whose skill-type bonus names this skill's ID.
    /// With a null hero everything stays at zero, which still gives GetDes its reset. Most cases
    /// here assign to the field, so when several matching tiers set the same property the last one
    /// read wins; only EXHIT, WAVE and SPLIT accumulate.
    /// </summary>
    public static void GetSuitDes(SkillDataBase _data, RaltavioHeroInfoItem _Items)
    {
        InitALlParam();

        if (_Items == null)
        {
            return;
        }
        _Items.GetAllMySuit();
        foreach (int _suitid in RaltavioHeroInfoItem.s_EnabledSuit.Keys)
        {
            glyphs_suit _suit = goods_glyphsConfigManager.GetSingleton().GetSuit(_suitid);
            if (_suit != null)
            {
                // The stored value for the suit is cast to int and compared against each tier's
                // count.
                int _count = (int)RaltavioHeroInfoItem.s_EnabledSuit[_suitid];
                for (int i = 0; i < _suit.m_Atts.Count; i++)
                {
                    glyphs_suit_Att _att = _suit.m_Atts[i];
                    // The loop stops at the first tier that needs more than _count, so later tiers
                    // are skipped even if their own count would be met. With _count 3 and tiers
                    // needing 2, 4 and 3, only the first tier is applied.
                    if (_att.count > _count)
                    {
                        break;
                    }
                    for (int j = 0; j < _att.m_realAtts.Count; j++)
                    {
                        glyphs_AttBase _att2 = _att.m_realAtts[j];
                        // Only type 1 entries are cast to glyphs_Att_Skill; entries of other types
                        // are ignored here.
                        if (_att2.m_type == 1)
                        {
                            glyphs_Att_Skill _att3 = (glyphs_Att_Skill)_att2;
                            int _skillid = _att3.m_SkillID;
                            if (_data.m_SkillID == _skillid)
                            {
                                float _value = _att3.m_Value;
                                float _va = _att3.m_Pre;
                                switch (_att3.m_SkillPro)
                                {
                                    case GLYPHS_SKILL_PRO.CD:
                                        {
                                            // A zero m_Value selects the m_Pre rate; otherwise
                                            // m_Value is divided by 1000, so 1500 gives 1.5.
                                            // _value is a float, so this division keeps the
                                            // fraction.
                                            if (_value == 0)
                                            {
                                                s_CdPre = _va;
                                            }
                                            else
                                            {
                                                s_cdTime = _value / 1000;
                                            }
                                        }
                                        break;
                                    case GLYPHS_SKILL_PRO.ENTERCD:
                                        {
                                            if (_value == 0)
                                            {
                                                s_EnterCdPre = _va;
                                            }
                                            else
                                            {
                                                s_EnterCdTime = _value / 1000;
                                            }
                                        }
                                        break;
                                    case GLYPHS_SKILL_PRO.EXRANGE:
                                        {
                                            if (_value != 0)
                                            {
                                                s_exRange = (int)_value;
                                            }
                                        }
                                        break;
                                    case GLYPHS_SKILL_PRO.EXHIT:
                                        {
                                            if (_value != 0)
                                            {
                                                s_exHit += (int)_value;
                                            }
                                        }
                                        break;
                                    case GLYPHS_SKILL_PRO.WAVE:
                                        {
                                            if (_value != 0)
                                            {
                                                s_exParam += (int)_value;
                                            }
                                        }
                                        break;
                                    case GLYPHS_SKILL_PRO.CAST:
                                        {
                                            if (_value == 0)
                                            {
                                                s_exCastPre = _va;
                                            }
                                            else
                                            {
                                                s_exCast = (float)_value;
                                            }
                                        }
                                        break;
                                    case GLYPHS_SKILL_PRO.SCOPE:
                                        {
                                            if (_value != 0)
                                            {
                                                // A nonzero value is cast straight to the SkillScope
                                                // enum, so 2 becomes (SkillScope)2.
                                                s_mScope = (SkillScope)(int)_value;
                                            }
                                        }
                                        break;
                                    case GLYPHS_SKILL_PRO.FLYGROUND:
                                        break;
                                    case GLYPHS_SKILL_PRO.DIRECTHURT:
                                        {
                                            if (_value != 0)
                                            {
                                                s_exHurt = _value;
                                            }
                                        }
                                        break;
                                    case GLYPHS_SKILL_PRO.SPLIT:
                                        {
                                            // Adds m_Pre when m_Value is zero, and otherwise adds
                                            // m_Value as a percentage, so 25 adds 0.25.
                                            if (_value == 0)
                                            {
                                                s_exSplit += _va;
                                            }
                                            else
                                            {
                                                s_exSplit += _value / 100;
                                            }
                                        }
                                        break;
                                    case GLYPHS_SKILL_PRO.REBORNHP:
                                        {
                                            if (_value != 0)
                                            {
                                                s_exRebornHp = _value;
                                            }
                                        }
                                        break;
                                    case GLYPHS_SKILL_PRO.REBORNMP:
                                        {
                                            if (_value != 0)
                                            {
                                                s_exRebornMp = _value;
                                            }
                                        }
                                        break;
                                    case GLYPHS_SKILL_PRO.TRIGGERRATE:
                                        {
                                            // This is assigned even when m_Value is zero, which
                                            // replaces any trigger bonus an earlier tier set; 15
                                            // gives 0.15.
                                            s_exTrigger = _value / 100;
                                        }
                                        break;
                                    default:
                                        break;
                                }
                            }
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// Returns the plain description text with no modifier numbers. If the level data's first
    /// equipment has at least one star and its star-up bonus targets this skill with REPLACESKILL,
    /// the replacement skill's m_Des is returned instead. An unknown replacement ID falls back to
    /// the original skill. This method neither reads nor changes the static modifiers.
    /// </summary>
    public static string GetDesNormal(SkillDataBase _data, LevelSelectData _lData = null)
    {
        if (_lData != null && _lData.m_Equip[0] != null && _lData.m_Equip[0].star > 0)
        {
            EquipStarUpSkillData _esa = CardEquipDataManager.Instance().GetStarUpSkill(_lData.m_ID);
            if (_esa != null && _esa.m_SkillID == _data.m_SkillID)
            {

                GLYPHS_SKILL_PRO _pro = _esa.m_SkillPro;
                switch (_pro)
                {
                    case GLYPHS_SKILL_PRO.REPLACESKILL:
                        {
                            SkillDataBase _sd = SkillDataManager.Instance().GetSkillData(_esa.m_Value);
                            if (_sd != null)
                            {
                                _data = _sd;
                            }
                        }
                        break;
                    default:
                        break;
                }
            }
        }
        return _data.m_Des;
    }

    /// <summary>
    /// Builds the full description for one skill level. GetSuitDes sets the suit bonuses first, and
    /// an equipment star-up bonus for the same skill is then added on top. That is why most cases
    /// here use += where GetSuitDes assigns. An unknown skill type returns an empty string.
    /// </summary>
    public static string GetDes(SkillDataBase _data, int _level, RaltavioHeroInfoItem _Items = null, LevelSelectData _lData = null)
    {
        //初始化参数
        GetSuitDes(_data, _Items);

        //处理装备增益属性
        if (_lData != null && _lData.m_Equip[0] != null && _lData.m_Equip[0].star > 0)
        {
            EquipStarUpSkillData _esa = CardEquipDataManager.Instance().GetStarUpSkill(_lData.m_ID);
            // The bonus applies only when it names the same skill ID as _data, and this is checked
            // before any REPLACESKILL swap below.
            if (_esa != null&&_esa.m_SkillID==_data.m_SkillID)
            {
                GLYPHS_SKILL_PRO _pro = _esa.m_SkillPro;
                int _value = _esa.m_Value;
                float _va = _esa.m_Pre;
                switch (_pro)
                {
                    case GLYPHS_SKILL_PRO.CD:
                        {
                            if (_value == 0)
                            {
                                s_CdPre += _va;
                            }
                            else
                            {
                                // _value is an int here, so the f suffix is needed: 1500 / 1000f
                                // gives 1.5, while integer 1500 / 1000 would give 1.
                                s_cdTime += _value / 1000f;
                            }
                        }
                        break;
                    case GLYPHS_SKILL_PRO.ENTERCD:
                        {
                            if (_value == 0)
                            {
                                s_EnterCdPre += _va;
                            }
                            else
                            {
                                s_EnterCdTime += _value / 1000f;
                            }
                        }
                        break;
                    case GLYPHS_SKILL_PRO.EXRANGE:
                        {
                            if (_value != 0)
                            {
                                s_exRange = (int)_value;
                            }
                        }
                        break;
                    case GLYPHS_SKILL_PRO.EXHIT:
                        {
                            if (_value != 0)
                            {
                                s_exHit += (int)_value;
                            }
                        }
                        break;
                    case GLYPHS_SKILL_PRO.WAVE:
                        {
                            if (_value != 0)
                            {
                                s_exParam += (int)_value;
                            }
                        }
                        break;
                    case GLYPHS_SKILL_PRO.CAST:
                        {
                            if (_value == 0)
                            {
                                s_exCastPre += _va;
                            }
                            else
                            {
                                s_exCast += _value;
                            }
                        }
                        break;
                    case GLYPHS_SKILL_PRO.SCOPE:
                        {
                            if (_value != 0)
                            {
                                s_mScope = (SkillScope)(int)_value;
                            }
                        }
                        break;
                    case GLYPHS_SKILL_PRO.FLYGROUND:
                        break;
                    case GLYPHS_SKILL_PRO.DIRECTHURT:
                        {
                            if (_value != 0)
                            {
                                s_exHurt += _value;
                            }
                        }
                        break;
                    case GLYPHS_SKILL_PRO.SPLIT:
                        {
                            if (_value == 0)
                            {
                                s_exSplit += _va;
                            }
                            else
                            {
                                s_exSplit += _value / 100f;
                            }
                        }
                        break;
                    case GLYPHS_SKILL_PRO.REBORNHP:
                        {
                            if (_value != 0)
                            {
                                s_exRebornHp += _value;
                            }
                        }
                        break;
                    case GLYPHS_SKILL_PRO.REBORNMP:
                        {
                            if (_value != 0)
                            {
                                s_exRebornMp += _value;
                            }
                        }
                        break;
                    case GLYPHS_SKILL_PRO.TRIGGERRATE:
                        {
                            if (_value == 0)
                            {
                                s_exTrigger += _va;
                            }
                            else
                            {
                                s_exTrigger += _value / 100f;
                            }
                        }
                        break;
                    case GLYPHS_SKILL_PRO.REPLACESKILL:
                        {
                            // Swaps _data for the replacement skill. The type dispatch and
                            // description below then use the replacement, but keep the modifiers
                            // already gathered for the original skill ID.
                            SkillDataBase _sd = SkillDataManager.Instance().GetSkillData(_value);
                            if (_sd != null)
                            {
                                _data = _sd;
                            }
                        }
                        break;
                    case GLYPHS_SKILL_PRO.BuffAdd:
                        {
                            s_exBuffCeng += _value;
                        }
                        break;
                    case GLYPHS_SKILL_PRO.HurtAdd:
                        {
                            s_exHurtPre += _va;
                        }
                        break;
                    case GLYPHS_SKILL_PRO.BuffAdd2:
                        {
                            s_exPBuffCeng += _value;
                        }
                        break;
                    case GLYPHS_SKILL_PRO.Passivescope:
                        {
                            s_ExPScope = (PassiveSkillScope)_value;
                        }
                        break;
                    case GLYPHS_SKILL_PRO.PassiveHp:
                        {
                            // Unlike most cases here, this assigns and replaces any earlier value;
                            // a nonzero value is read as a percentage, so 30 gives 0.3.
                            if (_value == 0)
                            {
                                s_exHpPre = _va;
                            }
                            else
                            {
                                s_exHpPre = _value / 100f;
                            }
                        }
                        break;
                    case GLYPHS_SKILL_PRO.BuffTime:
                        {
                            // This is assigned, even for zero; 2500 gives 2.5.
                            s_exBuffTime = _value / 1000f;
                        }
                        break;
                    case GLYPHS_SKILL_PRO.PassiveReBornMp:
                        {
                            if (_value != 0)
                            {
                                s_exRebornMp += _value;
                            }
                        }
                        break;
                }
            }
        }
        if (_data.m_sType == SkillDataType.Active)
        {
            ActiveSkillData _SkillData = (ActiveSkillData)_data;
            // Every active-side total is passed along, and literal zeros fill two parameters that
            // no modifier here feeds.
            return ActiveSkill.GetDetailFromData(_SkillData, _level, 0, s_CdPre, s_cdTime, s_exParam, 0, s_exCast, s_exCastPre, s_mScope, s_exHurt, s_exSplit, s_exRange
                , s_exHit, s_EnterCdTime, s_EnterCdPre, s_exRebornHp, s_exRebornMp, s_exBuffCeng,s_exHurtPre,s_exBuffTime);
        }
        else if (_data.m_sType == SkillDataType.Passive)
        {
            PassiveSkillData _Pdata = (PassiveSkillData)_data;
            // The passive builder gets s_cdTime before s_CdPre, the reverse of the order in the
            // active call, along with the trigger, passive buff layer, scope, HP and reborn MP
            // totals.
            return SkillPassive.GetDesFromData(_Pdata, _level, s_cdTime, s_CdPre, 0, s_exTrigger, s_exPBuffCeng, s_ExPScope, s_exHpPre, s_exRebornMp);
        }
        else if (_data.m_sType == SkillDataType.Ring)
        {
            RingSKillData _Ringdata = (RingSKillData)_data;
            // Ring descriptions receive no modifiers; only the skill and the level are passed.
            return SkillRing.GetDetailFromData(_Ringdata, _level);
        }


        return string.Empty;
    }

    /// <summary>
    /// Fills _msgs with the upgrade messages for _data, dispatching on m_sType. A null list returns
    /// at once. Otherwise the list is cleared first, so it holds only this skill's messages. It
    /// stays empty for a ring whose buff ID has no BuffData, and for any other skill type.
    /// </summary>
    public static void GetSkillDataUpMsg(NList<string> _msgs, SkillDataBase _data, bool isFirst)
    {
        if (_msgs == null)
        {
            return;
        }
        _msgs.Clear();
        if (_data.m_sType == SkillDataType.Active)
        {
            ActiveSkillData _ASKill = (ActiveSkillData)_data;
            ActiveSkillUpMsgHelper.GetUpMsg(_ASKill, _msgs, isFirst);
        }
        else if (_data.m_sType == SkillDataType.Passive)
        {
            PassiveSkillData _ASKill = (PassiveSkillData)_data;
            PassiveSkillUpMsgHelper.GetUpMsg(_ASKill, _msgs, isFirst);

        }
        else if (_data.m_sType == SkillDataType.Ring)
        {
            RingSKillData _RKill = (RingSKillData)_data;
            // Ring upgrade messages come from the ring's buff, not from the ring data itself.
            BuffData _buffdata = SkillDataManager.Instance().GetBuffData(_RKill.m_BuffID);
            if (_buffdata != null)
            {
                BuffMsgHelper.GetUpMsg(_buffdata, _msgs, isFirst);
            }
        }
    }
}
