/*
 * Loads active skill, buff, ring skill, upgrade-cost and passive skill definitions from one binary
 * TextAsset, then serves them by ID. Init walks the asset with a single BinaryReader in a fixed
 * order: active skills, buffs, ring skills, cost tables, passive skills, then three global
 * settings. Every read must match the file layout exactly, or all later fields shift. Active, ring
 * and passive skills all share one dictionary keyed by skill ID, so a later section overwrites an
 * earlier entry with the same ID. The lookup methods only read the dictionaries, so they return
 * null or -1 until Init has filled them, and callers reach the shared copy through Instance().
 */
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 技能man
/// </summary>

public class SkillDataManager
{

    #region 数据
    /// <summary>
    /// Created lazily by Instance() and handed to every caller of it afterwards.
    /// </summary>
    private static SkillDataManager _instance = null;

    /// <summary>
    /// Holds active, ring and passive skills together, keyed by skill ID. On a duplicate ID the
    /// record read last wins. Passive skills are read last, so they replace any active or ring
    /// skill with the same ID.
    /// </summary>
    private Dictionary<int, SkillDataBase> m_SkillDatas = new Dictionary<int, SkillDataBase>();

    /// <summary>
    /// Buff definitions keyed by buff ID, filled by the buff section of Init. A duplicate ID keeps
    /// the record read later.
    /// </summary>
    private Dictionary<int, BuffData> m_BuffDatas = new Dictionary<int, BuffData>();

    /// <summary>
    /// Cost tables keyed by the one-byte cost type read in Init. Each array holds exactly 99 Int32
    /// values, and entry n-1 is the cost for level n.
    /// </summary>
    private Dictionary<int, int[]> m_SkillMoneys = new Dictionary<int, int[]>();

    /// <summary>
    /// The default of 10 holds only until Init reaches the trailing byte that replaces it.
    /// </summary>
    public int m_SkillPointMax = 10;

    /// <summary>
    /// Stored as a float but loaded from an Int16, so the file can only supply whole numbers from
    /// -32768 to 32767. The default of 300 remains if Init stops before the trailer.
    /// </summary>
    public float m_SkillInterval = 300;

    /// <summary>
    /// The default of 1 is replaced by the last byte Init reads.
    /// </summary>
    public int m_SkillUpCast = 1;

    #endregion 数据



    #region 得到数据接口
    /// <summary>
    /// The constructor does nothing. Because it is public, code can create extra instances whose
    /// dictionaries stay empty and separate from the one Instance() returns.
    /// </summary>
    public SkillDataManager()
    {

    }
    /// <summary>
    /// Creates the shared instance on the first call and returns the same object on every later
    /// call. There is no locking, so two threads calling it first at the same moment could each
    /// create an instance.
    /// </summary>
    public static SkillDataManager Instance()
    {
        if (_instance == null)
        {
            _instance = new SkillDataManager();
        }
        return _instance;
    }
    
    /// <summary>
    /// Finds the cost table for a cost type and reads the entry for a 1-based level. Example: cost
    /// type 2 with level 3 returns moneys[2] of that table. An unknown cost type returns -1, and so
    /// does level 100, which lies past the 99-entry table. The level must be at least 1, because
    /// the index is level minus one.
    /// </summary>
    public int GetSkillMoney(int _skillcast,int m_SkillLevel)
    {
        if (!m_SkillMoneys.ContainsKey(_skillcast))
        {
            return -1;
        }
        int[] moneys = m_SkillMoneys[_skillcast];

        // "<=" lets a level equal to the table length through, and that level maps to the last
        // entry (index 98 for a 99-entry table).
        if (m_SkillLevel <= moneys.Length)
        {
            return moneys[m_SkillLevel - 1];
        }
        return -1;
    }

    /// <summary>
    /// Returns the buff Init loaded for this ID, or null when no buff with that ID was read.
    /// ContainsKey followed by the indexer costs two dictionary lookups.
    /// </summary>
    public BuffData GetBuffData(int _ID)
    {
        if (m_BuffDatas.ContainsKey(_ID))
        {
            return m_BuffDatas[_ID];
        }
        return null;
    }

    /// <summary>
    /// Returns the stored record typed as its base class. The object is an ActiveSkillData,
    /// RingSKillData or PassiveSkillData, depending on the section it came from, so reaching the
    /// fields of a specific type takes a cast. Returns null for an unknown ID.
    /// </summary>
    public SkillDataBase GetSkillData(int _ID)
    {
        if (m_SkillDatas.ContainsKey(_ID)){
            return m_SkillDatas[_ID];
        }
        return null;
    }
    #endregion 得到数据接口

    /// <summary>
    /// Parses the whole asset in one pass. Each section starts with an Int16 record count, and the
    /// records follow with no length prefix, so the reader's position after one record is the start
    /// of the next. A second call adds to the dictionaries and overwrites matching IDs; it does not
    /// clear them. Only IOException is caught. A truncated asset raises EndOfStreamException, a
    /// subclass, so loading stops quietly: records already read are kept and the settings not yet
    /// reached keep their previous values.
    /// </summary>
    public void Init(TextAsset _Txt)
    {

        // The MemoryStream wraps the asset's bytes and the BinaryReader reads from it,
        // little-endian, as BinaryReader always does.
        System.IO.MemoryStream MyReader = null;
        System.IO.BinaryReader MyBytesBinaryReader = null;

        try
        {
            // _Txt.bytes supplies the raw bytes of the TextAsset. A null _Txt throws
            // NullReferenceException here, which the IOException handler does not catch.
            MyReader = new System.IO.MemoryStream(_Txt.bytes);
            MyBytesBinaryReader = new System.IO.BinaryReader(MyReader);

            {//主动技能

                // Active skill section: an Int16 count followed by that many records back to back.
                short skillCount = MyBytesBinaryReader.ReadInt16();

                for (int i = 0; i < skillCount; i++)
                {
                    ActiveSkillData activeSkill = new ActiveSkillData();
                    // The field order below mirrors the file layout byte for byte. Adding,
                    // removing or resizing one read shifts every later field of every section.
                    activeSkill.m_SkillID = MyBytesBinaryReader.ReadInt32();
                    // The effect ID is read as Int16, while the skill ID before it is Int32.
                    activeSkill.m_EffectID = MyBytesBinaryReader.ReadInt16();
                    // The shared string reader takes the name from the same BinaryReader and moves
                    // its position past it.
                    activeSkill.m_SkillName = DataManager.ReadStringFrombytesFile(MyBytesBinaryReader, true);
                    // The Int16 is reinterpreted as unsigned, so a stored -1 becomes 65535 and
                    // icons cover the range 0 to 65535.
                    activeSkill.m_SkillIcon =(ushort)MyBytesBinaryReader.ReadInt16();
                    // The stored cooldown is ten times the file value: 1.5 in the file becomes 15.
                    activeSkill.m_SkillCD = MyBytesBinaryReader.ReadSingle() * 10f;
                    activeSkill.m_MaxLevel = MyBytesBinaryReader.ReadInt16();
                    // ReadBoolean consumes one byte and treats any nonzero value as true.
                    activeSkill.m_IsPassive = MyBytesBinaryReader.ReadBoolean();
                    activeSkill.m_IsNormalAttack = MyBytesBinaryReader.ReadBoolean();
                    // The enum casts accept any byte without checking, so values outside an enum's
                    // defined members pass through unchanged.
                    activeSkill.m_AttackTypeGround = (SkillAttackType)MyBytesBinaryReader.ReadByte();
                    activeSkill.m_AttackTypeAir = (SkillAttackType)MyBytesBinaryReader.ReadByte();
                    activeSkill.m_SpecialType = (SkillSpecialType)MyBytesBinaryReader.ReadByte();


                    // The same 256-subtraction that tmp gets below is applied here straight to the
                    // field.
                    activeSkill.m_RangeAdd = (Byte)MyBytesBinaryReader.ReadByte();
                    if (activeSkill.m_RangeAdd > 128)
                    {
                        activeSkill.m_RangeAdd -= 256;
                    }
                    // Turns an unsigned byte into a signed offset. Values 129 to 255 have 256
                    // subtracted and map to -127 to -1 (250 becomes -6). Values 0 to 128 stay as
                    // read, so 128 stays +128.
                    short tmp = (Byte)MyBytesBinaryReader.ReadByte();
                    if (tmp > 128)
                    {
                        tmp -= 256;
                    }
                    activeSkill.m_HitFix = tmp;
                    // An Int16 value paired with a float per-level gain on the next read, six
                    // bytes together.
                    activeSkill.m_castMovePower = MyBytesBinaryReader.ReadInt16();
                    activeSkill.m_castMoveByLevel = MyBytesBinaryReader.ReadSingle();

                    // The description is the second string in the record and sits between the
                    // signed byte fields and the wave count.
                    activeSkill.m_Des = DataManager.ReadStringFrombytesFile(MyBytesBinaryReader, true);

                    activeSkill.m_Waves = MyBytesBinaryReader.ReadByte();
                    activeSkill.m_EnterCD = MyBytesBinaryReader.ReadInt16();
                    // Here only a byte equal to exactly 1 means true, so 2 gives false. The area
                    // flags further down use "> 0" instead.
                    activeSkill.m_IsAutoSkill = MyBytesBinaryReader.ReadByte() == 1;
                    activeSkill.m_FightScore = MyBytesBinaryReader.ReadInt16();
                    // Negative fight scores are clamped to 0: -5 becomes 0, and zero or positive
                    // values pass through.
                    if (activeSkill.m_FightScore < 0) activeSkill.m_FightScore = 0;
                    activeSkill.m_ExFightScore = MyBytesBinaryReader.ReadInt16();
                    if (activeSkill.m_ExFightScore < 0) activeSkill.m_ExFightScore = 0;
                    // The added buff is an Int32 buff ID followed by a float rate.
                    activeSkill.m_AddBuff = MyBytesBinaryReader.ReadInt32();
                    activeSkill.m_addBuffRate = MyBytesBinaryReader.ReadSingle();
                    // These four flags follow the same rule: only a byte of 1 is true.
                    activeSkill.m_isHiden = (MyBytesBinaryReader.ReadByte() == 1);
                    activeSkill.m_canUseWhenNet = (MyBytesBinaryReader.ReadByte() == 1);
                    activeSkill.m_canUseWhenFix = (MyBytesBinaryReader.ReadByte() == 1);
					activeSkill.m_showBlack = (MyBytesBinaryReader.ReadByte() == 1);
                    // These three single bytes end the fixed part of the record. The area list
                    // follows.
                    activeSkill.m_CastHp = MyBytesBinaryReader.ReadByte();
                    activeSkill.m_ClearMoveBuff = MyBytesBinaryReader.ReadByte();
                    activeSkill.m_MoneyType = MyBytesBinaryReader.ReadByte();


                    // The area count is one byte, so a skill has at most 255 areas. Each area
                    // carries its own targeting fields and its own effect list.
                    byte areaCount = MyBytesBinaryReader.ReadByte();
                    activeSkill.m_areas = new SkillArea[areaCount];
                    SkillArea area = null;
                    for (int k = 0; k < areaCount; k++)
                    {
                        // The area goes into the array before its fields are read, so the array
                        // slot and the local refer to the same object as it is filled.
                        area = new SkillArea();
                        activeSkill.m_areas[k] = area;
                        area.m_ID = MyBytesBinaryReader.ReadInt16();
                        area.m_ScopeType = (SkillScopeType)MyBytesBinaryReader.ReadByte();
                        // Nine single-byte enum fields in a row. Their order must match the file
                        // exactly, since all are one byte wide and a swap would not change the
                        // total length.
                        area.m_Scope = (SkillScope)MyBytesBinaryReader.ReadByte();

                        area.m_TargetAirType = (SKillTargetType)MyBytesBinaryReader.ReadByte();

                        area.m_Nation = (SKillNation)MyBytesBinaryReader.ReadByte();
                        area.m_Race = (SkillRace)MyBytesBinaryReader.ReadByte();

                        area.m_unSelectType = (SkillUnSelectType)MyBytesBinaryReader.ReadByte();

                        area.m_unSelectType2 = (SkillUnSelectType)MyBytesBinaryReader.ReadByte();


                        area.m_unEffectType = (SkillUnSelectType)MyBytesBinaryReader.ReadByte();

                        area.m_unEffectType2 = (SkillUnSelectType)MyBytesBinaryReader.ReadByte();

                        // Two Int16 template values come between the enum bytes and the flag
                        // bytes.
                        area.m_Template = MyBytesBinaryReader.ReadInt16();
                        area.m_Template2 = MyBytesBinaryReader.ReadInt16();
                        // Flag bytes in areas use "> 0", so any nonzero value counts as true.
                        area.m_CanAttackMagicImmunity = MyBytesBinaryReader.ReadByte() > 0;
                        area.m_CanAttackPhyImmunity = MyBytesBinaryReader.ReadByte() > 0;
                        area.m_RangeLimit = (SKillRange)MyBytesBinaryReader.ReadByte();

                        area.m_CanAttackSummonUnit = MyBytesBinaryReader.ReadByte() > 0;
                        area.m_CanSelectHiden = MyBytesBinaryReader.ReadByte() > 0;

                        // An Int16 effect ID is the last fixed field of an area, directly before
                        // its effect count.
                        area.m_newSkillEffect = MyBytesBinaryReader.ReadInt16();

                        // A byte count, then for each effect a type byte followed by a payload
                        // whose size depends on that type.
                        byte effectCount = MyBytesBinaryReader.ReadByte();
                        area.m_Effects = new SKillEffect[effectCount];
                        for (int j = 0; j < effectCount; j++)
                        {
                            // The type byte selects which payload layout is read. Each case reads
                            // a fixed sequence of a different length: Hurt reads seven floats (28
                            // bytes), while Buff reads a single Int32 (4 bytes).
                            SkillEffectType type = (SkillEffectType)MyBytesBinaryReader.ReadByte();
                            switch (type)
                            {

                                case SkillEffectType.Hurt:
                                    {
                                        // After HurtRate come three value and per-level-gain
                                        // pairs, all floats.
                                        HurtEffect effect = new HurtEffect();
                                        area.m_Effects[j] = effect;
                                        effect.HurtRate = MyBytesBinaryReader.ReadSingle();
                                        effect.DirectHurt = MyBytesBinaryReader.ReadSingle();
                                        effect.DirectAddByLevel = MyBytesBinaryReader.ReadSingle();
                                        effect.SputteringRate = MyBytesBinaryReader.ReadSingle();
                                        effect.SputteringAddByLevel = MyBytesBinaryReader.ReadSingle();
                                        effect.ExHurt = MyBytesBinaryReader.ReadSingle();
                                        effect.ExHurtAddByLevel = MyBytesBinaryReader.ReadSingle();
                                        break;
                                    }
                                case SkillEffectType.Modify:
                                    {
                                        // ModifyedPro and m_ProBase are single bytes between
                                        // floats. Modify reads 1+4+4+1+1+4+4+1, 20 bytes in all.
                                        ModifyEffect effect = new ModifyEffect();
                                        area.m_Effects[j] = effect;
                                        effect.ModifyedPro = MyBytesBinaryReader.ReadByte();
                                        effect.DirectModify = MyBytesBinaryReader.ReadSingle();
                                        effect.DirectAddByLevel = MyBytesBinaryReader.ReadSingle();

                                        effect.m_EffectBase = (EffectBase)MyBytesBinaryReader.ReadByte();
                                        effect.m_ProBase = MyBytesBinaryReader.ReadByte();
                                        effect.m_ProPre = MyBytesBinaryReader.ReadSingle();
                                        effect.m_ProPreAddByLevel = MyBytesBinaryReader.ReadSingle();
                                        effect.m_Target = (EffectBase)MyBytesBinaryReader.ReadByte();
                                        break;
                                    }
                                case SkillEffectType.Buff:
                                    {
                                        AddBuffEffect effect = new AddBuffEffect();
                                        area.m_Effects[j] = effect;
                                        // Only a buff ID is stored. It can be resolved with
                                        // GetBuffData once the buff section, which comes later in
                                        // the file, has been read.
                                        effect.BufferID = MyBytesBinaryReader.ReadInt32();
                                        break;
                                    }
                                case SkillEffectType.Summon:
                                    {
                                        // The Summon payload mixes widths: an Int16 ID, six
                                        // floats, one flag byte (only 1 means true), then six more
                                        // floats. That is 51 bytes in total.
                                        SummonEffect effect = new SummonEffect();
                                        area.m_Effects[j] = effect;
                                        effect.SummonID = MyBytesBinaryReader.ReadInt16();
                                        effect.SummonTime = MyBytesBinaryReader.ReadSingle();
                                        effect.SummonTimeAddBylevel = MyBytesBinaryReader.ReadSingle();
                                        effect.SummonHp = MyBytesBinaryReader.ReadSingle();
                                        effect.SummonHpAddBylevel = MyBytesBinaryReader.ReadSingle();
                                        effect.SummonMp = MyBytesBinaryReader.ReadSingle();
                                        effect.SummonMpAddBylevel = MyBytesBinaryReader.ReadSingle();
                                        effect.CanMove = (MyBytesBinaryReader.ReadByte() == 1);

                                        effect.hpJicheng = MyBytesBinaryReader.ReadSingle();
                                        effect.hpJichengAdd = MyBytesBinaryReader.ReadSingle();
                                        effect.atkJicheng = MyBytesBinaryReader.ReadSingle();
                                        effect.atkJichengAdd = MyBytesBinaryReader.ReadSingle();
                                        effect.defJicheng = MyBytesBinaryReader.ReadSingle();
                                        effect.defJichengAdd = MyBytesBinaryReader.ReadSingle();
                                        break;
                                    }
                                case SkillEffectType.Dispel:
                                    {
                                        // The Dispel payload mixes bytes and floats:
                                        // ExtDispelCount is a byte, but its per-level gain is a
                                        // float.
                                        DispelEffect effect = new DispelEffect();
                                        area.m_Effects[j] = effect;
                                        effect.DispelType = (DisPolType)MyBytesBinaryReader.ReadByte();
                                        effect.FixDispelCount = MyBytesBinaryReader.ReadByte();
                                        effect.ExtDispelRate = MyBytesBinaryReader.ReadSingle();
                                        effect.ExtDispelRateAddByLevel = MyBytesBinaryReader.ReadSingle();
                                        effect.ExtDispelCount = MyBytesBinaryReader.ReadByte();
                                        effect.ExtDispelCountAddByLevel = MyBytesBinaryReader.ReadSingle();
                                        effect.HurtSummon = MyBytesBinaryReader.ReadSingle();
                                        effect.HurtSummonAddByLevel = MyBytesBinaryReader.ReadSingle();
                                        break;
                                    }
                                case SkillEffectType.StealBuff:
                                    {
                                        // FixStealCount is a byte while ExtStealCount is a float,
                                        // so the fixed and extra counts use different widths.
                                        StealBuffEffect effect = new StealBuffEffect();
                                        area.m_Effects[j] = effect;
                                        effect.FixStealCount = MyBytesBinaryReader.ReadByte();
                                        effect.ExtStealRate = MyBytesBinaryReader.ReadSingle();
                                        effect.ExtStealRateAddByLevel = MyBytesBinaryReader.ReadSingle();
                                        effect.ExtStealCount = MyBytesBinaryReader.ReadSingle();
                                        effect.ExtStealCountAddByLevel = MyBytesBinaryReader.ReadSingle();
                                        break;
                                    }
                                case SkillEffectType.RELIVE:
                                    {
                                        // RELIVE reads four floats, initial HP and MP values each
                                        // followed by a gain, 16 bytes in all.
                                        ReLiveEffect effect = new ReLiveEffect();
                                        area.m_Effects[j] = effect;
                                        effect.m_InitHp = MyBytesBinaryReader.ReadSingle();
                                        effect.m_HpAdd = MyBytesBinaryReader.ReadSingle();
                                        effect.m_InitMp = MyBytesBinaryReader.ReadSingle();
                                        effect.m_MpAdd = MyBytesBinaryReader.ReadSingle();
                                        break;
                                    }
                                case SkillEffectType.CLEARSTATE:
                                    {
                                        ClearStateEffect effect = new ClearStateEffect();
                                        area.m_Effects[j] = effect;
                                        // The byte is cast to BuffState, the same enum read by the
                                        // buff ModifyState effect and the passive state effects.
                                        effect.m_State = (BuffState)MyBytesBinaryReader.ReadByte();
                                        break;
                                    }
                                case SkillEffectType.RemoveBuff:
                                    { //移出BUFF
                                        RemoveBuffEffect effect = new RemoveBuffEffect();
                                        area.m_Effects[j] = effect;
                                        // RemoveBuff stores an Int32 buff ID, the same width as
                                        // the skill's own m_AddBuff.
                                        effect.m_BuffID = MyBytesBinaryReader.ReadInt32();
                                        break;
                                    }
                                case SkillEffectType.ZiBao:
                                    {//自爆
                                        ZiBaoEffect effect = new ZiBaoEffect();
                                        area.m_Effects[j] = effect;
                                        // ZiBao reads four floats: two values for the caster and
                                        // two for others, each followed by its gain.
                                        effect.m_MyhurtHp = MyBytesBinaryReader.ReadSingle();
                                        effect.m_MyhurtHpAdd = MyBytesBinaryReader.ReadSingle();
                                        effect.m_OtherHurtHp = MyBytesBinaryReader.ReadSingle();
                                        effect.m_OtherHurtHpAdd = MyBytesBinaryReader.ReadSingle();
                                        break;
                                    }
                                case SkillEffectType.ManaSuck:
                                    {
                                        ManaSuckEffect effect = new ManaSuckEffect();
                                        area.m_Effects[j] = effect;
                                        // ManaSuck carries a single float.
                                        effect.m_SuckPre = MyBytesBinaryReader.ReadSingle();
                                        break;
                                    }
                                case SkillEffectType.Summon2:
                                    {
                                        // Summon2 layout: for each of two summons an Int16 ID and
                                        // a byte count, then a float time and a movable flag where
                                        // only 1 is true.
                                        SummonEffect2 effect = new SummonEffect2();
                                        area.m_Effects[j] = effect;
                                        effect.m_Summon1 = MyBytesBinaryReader.ReadInt16();
                                        effect.m_Count1 = MyBytesBinaryReader.ReadByte();
                                        effect.m_Summon2 = MyBytesBinaryReader.ReadInt16();
                                        effect.m_Count2 = MyBytesBinaryReader.ReadByte();
                                        effect.m_SummonTime = MyBytesBinaryReader.ReadSingle();
                                        effect.CanMove = (MyBytesBinaryReader.ReadByte() == 1);
                                        break;
                                    }
                                case SkillEffectType.ChangePos:
                                    {
                                        ChangePosEffect effect = new ChangePosEffect();
                                        area.m_Effects[j] = effect;
                                        // ChangePos carries two enum bytes and HeJi two Int16
                                        // values.
                                        effect.m_ChangeType = (ChangePosType)MyBytesBinaryReader.ReadByte();
                                        effect.m_BackType = (PosBackType)MyBytesBinaryReader.ReadByte();
                                        break;
                                    }
                                case SkillEffectType.HeJi:
                                    {
                                        HeJiEffect effect = new HeJiEffect();
                                        area.m_Effects[j] = effect;
                                        effect.m_Temp1 = MyBytesBinaryReader.ReadInt16();
                                        effect.m_Temp2 = MyBytesBinaryReader.ReadInt16();
                                        break;
                                    }
                            }
                            // Runs after the switch for every effect. If the type byte matches no
                            // case, the slot stays null and this line throws
                            // NullReferenceException, which escapes the IOException handler and
                            // aborts Init.
                            area.m_Effects[j].m_Type = type;

                        }
                    }
                    // Assignment through the indexer rather than Add, so a repeated skill ID
                    // replaces the earlier record instead of throwing.
                    m_SkillDatas[activeSkill.m_SkillID] = activeSkill;
                }
            }
            #region BUFF
            // The buff section follows straight after the last active skill: an Int16 count of
            // buff records.
            short buffCount = MyBytesBinaryReader.ReadInt16();
            for (int i = 0; i < buffCount; i++)
            {
                BuffData buff = new BuffData();
                // Buff IDs are Int32, matching the width of the buff references read in skill
                // records.
                buff.m_BuffID = MyBytesBinaryReader.ReadInt32();
                buff.m_Name = DataManager.ReadStringFrombytesFile(MyBytesBinaryReader, true);
                buff.m_Icon = MyBytesBinaryReader.ReadInt16();
                buff.m_EffectID = MyBytesBinaryReader.ReadInt16();
                buff.m_BuffType = (BuffType)MyBytesBinaryReader.ReadByte();
                // Three floats for interval, duration and per-level duration gain come before the
                // Int16 group ID.
                buff.m_IntervalTime = MyBytesBinaryReader.ReadSingle();
                buff.m_Time = MyBytesBinaryReader.ReadSingle();
                buff.m_TimeAddByLevel = MyBytesBinaryReader.ReadSingle();
                buff.m_GroupID = MyBytesBinaryReader.ReadInt16();
                buff.m_ReplaceType = (BuffReplaceType)MyBytesBinaryReader.ReadByte();
                // The maximum number is an Int16, set between two enum bytes.
                buff.m_MaxNumbers = MyBytesBinaryReader.ReadInt16();
                buff.m_SpecialType = (BuffSpecialType)MyBytesBinaryReader.ReadByte();
                buff.m_Des = DataManager.ReadStringFrombytesFile(MyBytesBinaryReader, true);
                buff.m_Pos = (BuffPos)MyBytesBinaryReader.ReadByte();
                // The three permission flags, like isTempAtt below, treat any nonzero byte as
                // true.
                buff.m_CanDispe = MyBytesBinaryReader.ReadByte() > 0;
                buff.m_CanSteal = MyBytesBinaryReader.ReadByte() > 0;
                buff.m_CanBreak = MyBytesBinaryReader.ReadByte() > 0;
                buff.m_HeroTimePre =  MyBytesBinaryReader.ReadSingle();
                // m_moveDispear stays a raw byte and is not converted to bool.
                buff.m_moveDispear = MyBytesBinaryReader.ReadByte();
                buff.isTempAtt = MyBytesBinaryReader.ReadByte() > 0;

                // The same count, type and payload pattern as the skill area effects, but with
                // BuffEffectType and its own payload layouts.
                byte effectCount = MyBytesBinaryReader.ReadByte();
                buff.m_Effects = new BuffEffect[effectCount];
                for (int index = 0; index < effectCount; index++)
                {
                    BuffEffectType type = (BuffEffectType)MyBytesBinaryReader.ReadByte();
                    switch (type)
                    {
                        case BuffEffectType.ModifyAtt:
                            {
                                ModifyAttBEffect effect = new ModifyAttBEffect();
                                buff.m_Effects[index] = effect;
                                // The attribute is an Int16 and the value an Int32, followed by a
                                // float gain, 10 bytes in all. The passive ATT effect uses the
                                // same layout.
                                effect.m_Att = MyBytesBinaryReader.ReadInt16();
                                effect.m_ModifyValue = MyBytesBinaryReader.ReadInt32();
                                effect.m_ModifyAddByLevel = MyBytesBinaryReader.ReadSingle();
                                break;
                            }
                        case BuffEffectType.ModifySkill:
                            {
                                ModifySkillBEffect effect = new ModifySkillBEffect();
                                buff.m_Effects[index] = effect;
                                // ModifySkill reads an Int32 skill ID, a byte attribute and a
                                // float value.
                                effect.m_SkillID = MyBytesBinaryReader.ReadInt32();
                                effect.m_SkillAtt = MyBytesBinaryReader.ReadByte();
                                effect.m_ModifyValue =  MyBytesBinaryReader.ReadSingle();
                                break;
                            }
                        case BuffEffectType.DelSkill:
                            {
                                DeleteSkillBEffect effect = new DeleteSkillBEffect();
                                buff.m_Effects[index] = effect;
                                effect.m_SkillID = MyBytesBinaryReader.ReadInt32();
                                break;
                            }
                        case BuffEffectType.AddSkill:
                            {
                                AddSkillBEffect effect = new AddSkillBEffect();
                                buff.m_Effects[index] = effect;
                                effect.m_SkillID = MyBytesBinaryReader.ReadInt32();
                                // AddSkill adds an Int16 level after the Int32 skill ID.
                                effect.m_Level = MyBytesBinaryReader.ReadInt16();
                                break;
                            }
                        case BuffEffectType.ModifyState:
                            {
                                ModifyStateBEffect effect = new ModifyStateBEffect();
                                buff.m_Effects[index] = effect;
                                effect.m_state = (BuffState)MyBytesBinaryReader.ReadByte();
                                break;
                            }
                        case BuffEffectType.Absorb:
                            {
                                AbsorbBEffect effect = new AbsorbBEffect();
                                buff.m_Effects[index] = effect;
                                // Absorb starts with an Int32 fixed value, followed by two floats.
                                effect.m_FixValue = MyBytesBinaryReader.ReadInt32();
                                effect.m_AbsorbValue = MyBytesBinaryReader.ReadSingle();
                                effect.m_AddValue = MyBytesBinaryReader.ReadSingle();
                                break;
                            }
                        case BuffEffectType.ModifyColor:
                            {
                                ModifyColorBEffect effect = new ModifyColorBEffect();
                                buff.m_Effects[index] = effect;
                                effect.m_Color = (BuffColor)MyBytesBinaryReader.ReadByte();
                                break;
                            }
                        case BuffEffectType.Scale:
                            {
                                ModifyScaleBEffect effect = new ModifyScaleBEffect();
                                buff.m_Effects[index] = effect;
                                effect.m_Scale = MyBytesBinaryReader.ReadSingle();
                                break;
                            }
                        case BuffEffectType.ChangeMode:
                            {
                                ModifyModeBEffect effect = new ModifyModeBEffect();
                                buff.m_Effects[index] = effect;
                                // ChangeMode reads two Int16 values.
                                effect.m_Mode = MyBytesBinaryReader.ReadInt16();
                                effect.m_Effect = MyBytesBinaryReader.ReadInt16();
                                break;
                            }
                        case BuffEffectType.ReplaceSkill:
                            {
                                ReplaceSkillBEffect effect = new ReplaceSkillBEffect();
                                buff.m_Effects[index] = effect;
                                // ReplaceSkill reads two Int32 skill IDs, the source and its
                                // replacement.
                                effect.m_src = MyBytesBinaryReader.ReadInt32();
                                effect.m_replace = MyBytesBinaryReader.ReadInt32();
                                break;
                            }
                        case BuffEffectType.ReplaceAllSkill:
                            {
                                ReplaceAllSkillBEffect effect = new ReplaceAllSkillBEffect();
                                buff.m_Effects[index] = effect;
                                // Writes four Int16 values into slots 0 to 3 of the effect's
                                // m_Skills array, reading eight bytes in all.
                                effect.m_Skills[0]=MyBytesBinaryReader.ReadInt16();
                                effect.m_Skills[1]=MyBytesBinaryReader.ReadInt16();
                                effect.m_Skills[2]=MyBytesBinaryReader.ReadInt16();
                                effect.m_Skills[3]=MyBytesBinaryReader.ReadInt16();
                                break;
                            }
                        case BuffEffectType.SoulLink:
                            {
                                SoulLinkBEffect effect =  new SoulLinkBEffect();
                                buff.m_Effects[index] = effect;
                                // SoulLink and DunPai each read a float value and its per-level
                                // gain.
                                effect.m_linkPre = MyBytesBinaryReader.ReadSingle();
                                effect.m_addByLevel = MyBytesBinaryReader.ReadSingle();
                                break;
                            }
                        case BuffEffectType.DunPai:
                            {
                                DunPaiBEffect effect = new DunPaiBEffect();
                                 buff.m_Effects[index] = effect;
                                 effect.m_hurtBack = MyBytesBinaryReader.ReadSingle();
                                effect.m_hurtBackAddByLevel = MyBytesBinaryReader.ReadSingle();
                                break; 
                            }
                        case BuffEffectType.HidenSkill:
                            {
                                HidenSkillBEffect effect = new HidenSkillBEffect();
                                buff.m_Effects[index] = effect;
                                // HidenSkill and ShowSkill each carry only an Int32 skill ID.
                                effect.m_SkillID = MyBytesBinaryReader.ReadInt32();
                                break;
                            }
                        case BuffEffectType.ShowSkill:
                            {
                                ShowSkillBEffect effect = new ShowSkillBEffect();
                                buff.m_Effects[index] = effect;
                                effect.m_SkillID = MyBytesBinaryReader.ReadInt32();
                                break;
                            }

                    }
                    // The same rule as for skill effects: an unmatched type byte leaves the slot
                    // null, and this assignment then throws.
                    buff.m_Effects[index].m_Type = type;
                }
                // A duplicate buff ID keeps the record read later.
                m_BuffDatas[buff.m_BuffID] = buff;
            }
                #endregion

            #region 符文技能
            // Ring skill section: an Int16 count. Each record is a flat set of fields with no
            // nested effect list, and it refers to a buff through m_BuffID.
            short skillR = MyBytesBinaryReader.ReadInt16();
            for (int i = 0; i < skillR; i++)
            {
                RingSKillData skill = new RingSKillData();
                skill.m_SkillID = MyBytesBinaryReader.ReadInt32();
                skill.m_SkillName = DataManager.ReadStringFrombytesFile(MyBytesBinaryReader, true);
                // The same unsigned reinterpretation of the icon as for active skills.
                skill.m_SkillIcon =(ushort)MyBytesBinaryReader.ReadInt16();
                skill.m_MaxLevel = MyBytesBinaryReader.ReadInt16();
                skill.m_Des = DataManager.ReadStringFrombytesFile(MyBytesBinaryReader, true);
                // The file stores a value one higher than the enum: byte 1 gives MainPro value 0,
                // byte 3 gives 2, and byte 0 gives -1.
                skill.m_MainProLimit = (MainPro)(MyBytesBinaryReader.ReadByte() - 1);
                skill.m_RangeLimit = (SkillAttackRangeLimit)MyBytesBinaryReader.ReadByte();
                skill.m_BuffID = MyBytesBinaryReader.ReadInt32();
                skill.m_EffectID = MyBytesBinaryReader.ReadInt16();
                skill.m_FightScore = MyBytesBinaryReader.ReadInt16();
                // The same clamping of negative scores to 0 as for active skills.
                if (skill.m_FightScore < 0) skill.m_FightScore = 0;
                skill.m_ExFightScore = MyBytesBinaryReader.ReadInt16();
                if (skill.m_ExFightScore < 0) skill.m_ExFightScore = 0;
                skill.m_MoneyType = MyBytesBinaryReader.ReadByte();
                // Shares m_SkillDatas with the active skills, so a ring skill with an active
                // skill's ID replaces it.
                m_SkillDatas[skill.m_SkillID] = skill;
            }
            #endregion

            #region 技能消费
            // Cost section: an Int16 count. Each entry is a cost-type byte followed by exactly 99
            // Int32 values (396 bytes), one per level.
            short moneyCount = MyBytesBinaryReader.ReadInt16();
            for (int i = 0; i < moneyCount; i++)
            { 
                byte castId = MyBytesBinaryReader.ReadByte();
                // The size is fixed at 99 regardless of any skill's m_MaxLevel, so GetSkillMoney
                // returns -1 for level 100 and above.
                int[] moneys = new int[99];
                // The byte key is widened to int. A repeated cost type replaces the earlier table.
                m_SkillMoneys[castId] = moneys;
                for (int j = 0; j < 99; j++)
                {
                    moneys[j] = MyBytesBinaryReader.ReadInt32();
                }
            }
            #endregion
            {//被动技能
                // The passive section is the last of the record sections, so its entries overwrite
                // any active or ring skill with the same ID.
                short skillCount = MyBytesBinaryReader.ReadInt16();

                for (int i = 0; i < skillCount; i++)
                {
                    PassiveSkillData passive = new PassiveSkillData();
                    passive.m_SkillID =  MyBytesBinaryReader.ReadInt32();
                    passive.m_SkillName = DataManager.ReadStringFrombytesFile(MyBytesBinaryReader, true);
                    passive.m_SkillIcon = (ushort)MyBytesBinaryReader.ReadInt16();
                    // Unlike the active skill cooldown, the passive cooldown is stored as read,
                    // with no factor of ten, and it is followed by a float gain.
                    passive.m_SkillCD = MyBytesBinaryReader.ReadSingle();
                    passive.m_cdAdd = MyBytesBinaryReader.ReadSingle();
                    passive.m_MaxLevel = MyBytesBinaryReader.ReadInt16();
                    passive.m_Des = DataManager.ReadStringFrombytesFile(MyBytesBinaryReader, true);
                    passive.m_pType = (PassiveSkillType)MyBytesBinaryReader.ReadByte();
                    passive.m_pTrigger = (PassiveSkillTrigger)MyBytesBinaryReader.ReadByte();
                    passive.m_Scope = (PassiveSkillScope)MyBytesBinaryReader.ReadByte();
                    passive.m_triggerRate =  MyBytesBinaryReader.ReadSingle();
                    passive.m_triggerRateAdd = MyBytesBinaryReader.ReadSingle();
                    // Both flags are true only for a byte of exactly 1.
                    passive.m_IsAuto = MyBytesBinaryReader.ReadByte() == 1;
                    passive.m_ModifyAtt = MyBytesBinaryReader.ReadByte() == 1;
                    passive.m_EnterCD = MyBytesBinaryReader.ReadInt16();
                    // The maximum trigger count is a single byte, so it lies from 0 to 255.
                    passive.m_MaxTriggerTimes = MyBytesBinaryReader.ReadByte();
                    passive.m_FightScore = MyBytesBinaryReader.ReadInt16();
                    if (passive.m_FightScore < 0) passive.m_FightScore = 0;
                    passive.m_ExFightScore = MyBytesBinaryReader.ReadInt16();
                    if (passive.m_ExFightScore < 0) passive.m_ExFightScore = 0;
                    // The trigger effect is a string here, read with the same string reader as the
                    // name and description.
                    passive.m_TrigerEffect = DataManager.ReadStringFrombytesFile(MyBytesBinaryReader, true);
                    passive.m_EffectPos = (BuffPos)MyBytesBinaryReader.ReadByte();

                    passive.m_LimitedTemple = MyBytesBinaryReader.ReadInt16();
                    // m_TriggerSkillID is read as an Int16, although skill IDs elsewhere in the
                    // file are Int32.
                    passive.m_TriggerSkillID = MyBytesBinaryReader.ReadInt16();
                    passive.m_ModifySkill = MyBytesBinaryReader.ReadByte() == 1;
                    passive.m_IsHidden = MyBytesBinaryReader.ReadByte() == 1;
                    passive.m_castMovePower = MyBytesBinaryReader.ReadInt16();
                    // The byte is cast to SkillUnSelectType, the same enum used by the area select
                    // and effect filters.
                    passive.m_UnSetType = (SkillUnSelectType)MyBytesBinaryReader.ReadByte();
                    passive.m_triggerState = MyBytesBinaryReader.ReadByte();
                    // An Int16 HP value and an Int32 buff ID, then the money-type byte that ends
                    // the fixed fields.
                    passive.m_triggerHp = MyBytesBinaryReader.ReadInt16();
                    passive.m_unSetBuff = MyBytesBinaryReader.ReadInt32();
                    passive.m_MoneyType = MyBytesBinaryReader.ReadByte();



                    // The passive effect list: a byte count, then for each effect a
                    // PassiveEffectType byte and its payload.
                    byte effectCount = MyBytesBinaryReader.ReadByte();
                    passive.m_effects = new PassiveEffect[effectCount];
                    for (int index = 0; index < effectCount; index++)
                    {
                        PassiveEffectType type = (PassiveEffectType)MyBytesBinaryReader.ReadByte();
                        switch (type)
                        {

                            // ATT and TEMPATT share a layout: an Int16 attribute, an Int32 value
                            // and a float per-level gain, 10 bytes.
                            case PassiveEffectType.ATT:
                                {
                                    AttPassiveEffect effect = new AttPassiveEffect();
                                    passive.m_effects[index] = effect;
                                    effect.m_Att = MyBytesBinaryReader.ReadInt16();
                                    effect.m_ModifyValue = MyBytesBinaryReader.ReadInt32();
                                    effect.m_ModifyAddByLevel = MyBytesBinaryReader.ReadSingle();
                                    break;
                                }
                            case PassiveEffectType.TEMPATT:
                                {
                                    TempAttPassiveEffect effect = new TempAttPassiveEffect();
                                    passive.m_effects[index] = effect;
                                    effect.m_Att = MyBytesBinaryReader.ReadInt16();
                                    effect.m_ModifyValue = MyBytesBinaryReader.ReadInt32();
                                    effect.m_ModifyAddByLevel = MyBytesBinaryReader.ReadSingle();
                                    break;
                                }
                            case PassiveEffectType.BUFF:
                                {
                                    BuffPassiveEffect effect = new BuffPassiveEffect();
                                    passive.m_effects[index] = effect;
                                    // BUFF, RemoveBuff, AddBuffSkillLevel and ModifyBuff all read
                                    // Int32 buff IDs, and the last two add a second Int32.
                                    effect.m_BuffID = MyBytesBinaryReader.ReadInt32();
                                    break;
                                }
                            case PassiveEffectType.SPLIT:
                                {
                                    SplitPassiveEffect effect = new SplitPassiveEffect();
                                    passive.m_effects[index] = effect;
                                    // SPLIT, HPChange, MPChange and Tant each read a float value
                                    // followed by its per-level gain.
                                    effect.m_SplitHurtPre = MyBytesBinaryReader.ReadSingle();
                                    effect.m_SplitHurtAdd = MyBytesBinaryReader.ReadSingle();
                                    break;
                                }
                            case PassiveEffectType.EFFECT:
                                {
                                    EffectPassiveEffect effect = new EffectPassiveEffect();
                                    passive.m_effects[index] = effect;
                                    effect.m_EffectID = MyBytesBinaryReader.ReadInt16();
                                    break;
                                }
                            case PassiveEffectType.ClearState:
                                { //净化状态
                                    ClearStatePassiveEffect effect = new ClearStatePassiveEffect();
                                    passive.m_effects[index] = effect;
                                    effect.m_State = (BuffState)MyBytesBinaryReader.ReadByte();
                                    break;
                                }
                            case PassiveEffectType.HPChange:
                                {//改变HP
                                    ModifyHPPassiveEffect effect = new ModifyHPPassiveEffect();
                                    passive.m_effects[index] = effect;
                                    effect.m_ModifyHp = MyBytesBinaryReader.ReadSingle();
                                    effect.m_ModifyHpAdd = MyBytesBinaryReader.ReadSingle();
                                    break;
                                }
                            case PassiveEffectType.MPChange:
                                {//改变MP
                                    ModifyMPPassiveEffect effect = new ModifyMPPassiveEffect();
                                    passive.m_effects[index] = effect;
                                    effect.m_ModifyMp = MyBytesBinaryReader.ReadSingle();
                                    effect.m_ModifyMpAdd = MyBytesBinaryReader.ReadSingle();
                                    break;
                                }
                            case PassiveEffectType.SetState:
                                {//改变状态
                                    SetStatePassiveEffect effect = new SetStatePassiveEffect();
                                    passive.m_effects[index] = effect;
                                    effect.m_State = (BuffState)MyBytesBinaryReader.ReadByte();
                                    break;
                                }

                            case PassiveEffectType.Tant:
                                {//嘲讽
                                    TauntPassiveEffect effect = new TauntPassiveEffect();
                                    passive.m_effects[index] = effect;
                                    effect.m_HurtReduce = MyBytesBinaryReader.ReadSingle();
                                    effect.m_hurtAddByLevel = MyBytesBinaryReader.ReadSingle();
                                    break;
                                }
                            case PassiveEffectType.ModifySkill:
                                {
                                    ModifySkillPassiveEffect effect = new ModifySkillPassiveEffect();
                                    passive.m_effects[index] = effect;
                                    effect.m_SkillID = MyBytesBinaryReader.ReadInt32();
                                    // The attribute byte is cast to SkillAtt here, while the buff
                                    // ModifySkill effect keeps it as a raw byte.
                                    effect.m_SkillAtt = (SkillAtt)MyBytesBinaryReader.ReadByte();
                                    effect.m_SkillValue = MyBytesBinaryReader.ReadSingle();
                                    break;
                                }
                            case PassiveEffectType.ReBorn:
                                {//重生
                                    RebornPassiveEffect effect = new RebornPassiveEffect();
                                    passive.m_effects[index] = effect;
                                    effect.m_InitHp = MyBytesBinaryReader.ReadSingle();
                                    effect.m_HpAdd = MyBytesBinaryReader.ReadSingle();
                                    effect.m_InitMp = MyBytesBinaryReader.ReadSingle();
                                    effect.m_MpAdd = MyBytesBinaryReader.ReadSingle();
                                    break;
                                }
                            case PassiveEffectType.RemoveBuff:
                                { //移出BUFF
                                    RemoveBuffPassiveEffect effect = new RemoveBuffPassiveEffect();
                                    passive.m_effects[index] = effect;
                                    effect.m_BuffID = MyBytesBinaryReader.ReadInt32();
                                    break;
                                }
                            case PassiveEffectType.AddBuffSkillLevel:
                                {
                                    AddBuffSkillLevelEffect effect = new AddBuffSkillLevelEffect();
                                    passive.m_effects[index] = effect;
                                    effect.m_BuffID = MyBytesBinaryReader.ReadInt32();
                                    effect.m_SkillID = MyBytesBinaryReader.ReadInt32();
                                    break;
                                }
                            case PassiveEffectType.ModifyBuff:
                                { //改变BUFF
                                    ModifyBuffSkillEffect effect = new ModifyBuffSkillEffect();
                                    passive.m_effects[index] = effect;
                                    effect.m_BuffID = MyBytesBinaryReader.ReadInt32();
                                    effect.m_ReplaceID = MyBytesBinaryReader.ReadInt32();
                                    break;
                                }



                        }
                        // An unmatched type byte leaves the slot null, and this assignment then
                        // throws NullReferenceException.
                        passive.m_effects[index].m_Type = type;
                        
                    }
                    // Stored last for this ID in the shared skill dictionary.
                    m_SkillDatas[passive.m_SkillID] = passive;
                }
            }
            // Three trailing settings follow the passive section: a byte, an Int16 and a byte,
            // replacing the field defaults.
            m_SkillPointMax = MyBytesBinaryReader.ReadByte();
            m_SkillInterval = MyBytesBinaryReader.ReadInt16();
            m_SkillUpCast =  MyBytesBinaryReader.ReadByte();
            // Closing the BinaryReader also closes the MemoryStream it wraps, so the second Close
            // has no further effect.
            MyBytesBinaryReader.Close();
            MyReader.Close();

            MyBytesBinaryReader = null;
            MyReader = null;
        }
        catch (System.IO.IOException)
        {
        }
    }
}
