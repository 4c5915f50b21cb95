using System.Collections;
using System.Collections.Generic;

using common;

using UnityEngine;

public class ActorInfo
{
    /// <summary>
    /// Size of m_ExtAttAdd. InitByOtherInfo copies exactly this many slots, and GetAttAddByBuilding
    /// writes slot effectType - 100, so building tech effect types must lie between 100 and 109 to
    /// land inside the array.
    /// </summary>
    private const int EXATTCOUNT = 10;
    /// <summary>
    /// Each point of strength adds 100 max HP. The same 100 is also the move bar ceiling in
    /// SetMoveBar and SetPreMp, the fixed term in GetCurSpeed, the BackBase value in GetProValue
    /// and the rounding scale in PushDiffInList, so changing it changes all of those.
    /// </summary>
    public const float HP_ADD_BY_STR = 100f;
    /// <summary>
    /// Per-point conversion rates shared by every stat build: strength gives 1 HP regeneration,
    /// agility gives 5 defence and 0.1 haste, intelligence gives 0.1 crit rate and 5 penetration.
    /// The food bonus reuses these same rates on the per-level growth values.
    /// </summary>
    public const float HPReg_ADD_BY_STR = 1f;
    public const float DEF_ADD_BY_AGI = 5f;
    public const float HASTE_ADD_BY_AGI = 0.1f;
    public const float CIR_ADD_BY_INT = 0.1f;
    public const float Pen_ADD_BY_INT = 5f;
    /// <summary>
    /// Attack per point of the main attribute, the one of strength, agility or intelligence named
    /// by the actor data's MainPro; a main attribute of 40 adds 400 attack before multipliers.
    /// </summary>
    public const float ATK_ADD_BY_PRO = 10f;

    /// <summary>
    /// Default crit multiplier. The encoded m_CirMutiple2 field starts at it, and all three init
    /// paths set it again before adding any bonuses.
    /// </summary>
    public const float DEFALUT_CIR = 1.5f;

    public string m_ResID;
    public int m_Icon;
    /// <summary>
    /// Icon actually shown. InitBaseAdata and InitByNpcData set it equal to m_Icon; InitByOtherInfo
    /// copies the source's m_Icon, not its m_ShowIcon, into it.
    /// </summary>
    public int m_ShowIcon;
    public string m_ShowName;

    /// <summary>
    /// Current and required experience. m_MaxExp comes from ActorDataManager.GetMaxExp for the
    /// level and exp type, set by SetLevel and InitByLevelSelectData.
    /// </summary>
    public int m_Exp;
    public int m_MaxExp;
    public bool m_IsLevelUp;
    /// <summary>
    /// Fill ratios set by GetExpre and GetExpre2; a zero m_MaxExp yields 1 in both. m_ExpPre2 gains
    /// an extra 1 when m_IsLevelUp is set, so it can reach about 2.
    /// </summary>
    public float m_ExpPre;
    public float m_ExpPre2;
    public int m_AddExp;

    /// <summary>
    /// Key for the RaltavioGlobal hero info and for LevelSelectDataManager.m_LevelSelectGuildData;
    /// a value of -999 makes InitByLevelSelectData skip the fight score and clear active skill
    /// cooldowns.
    /// </summary>
    public int m_CaseID;

    /// <summary>
    /// Reset to zero by the three init paths and copied by InitByOtherInfo.
    /// </summary>
    public int m_AutoSkillCount;
    public bool m_HasCorpse;
    public bool m_Hasdying;

    /// <summary>
    /// Extra values from building tech, filled by GetAttAddByBuilding as effectValue / 10000 and
    /// handed out by reference through GetExtHurtAdd. The init paths do not reset it, so slots not
    /// named by the tech list keep whatever they held before.
    /// </summary>
    private float[] m_ExtAttAdd = new float[EXATTCOUNT];

    /// <summary>
    /// Real quality, level and star; read by GetQulity, GetLevel and GetStar and used by
    /// InitByHeroData to pick table rows.
    /// </summary>
    private int m_Qulity;

    private int m_Level;

    /// <summary>
    /// Plain copy of current HP, written together with m_CurHp2 by SetCurHp and SetPreHp; GetHp
    /// reads only the encoded copy.
    /// </summary>
    private int m_CurHp;

    /// <summary>
    /// Plain copy of the move bar, written together with m_MoveBar2. GetProValue for MoveBar reads
    /// this copy, while GetMoveBar decodes m_MoveBar2.
    /// </summary>
    private float m_MoveBar;

    public float m_MoveBarEx;
    /// <summary>
    /// Game copies of quality, level and star. SetQulity, SetLevel, SetStar and the init paths keep
    /// them equal to the real fields; InitByOtherInfo sets only these copies from the source's real
    /// values, so a cloned actor reports the source's level through GetGameLvel but keeps its own
    /// m_Level.
    /// </summary>
    private int m_GameQulity;
    private int m_GameLevel;
    private int m_GameStar;

    /// <summary>
    /// Exp table selector read by SetLevel; it must be set through SetExpType before SetLevel to
    /// take effect. InitByLevelSelectData reads the exp type from the actor data instead.
    /// </summary>
    private int m_ExpType = 0;

    /// <summary>
    /// Main attribute, copied from actor or NPC data; the stat builds in this class read the main
    /// attribute from the actor data directly.
    /// </summary>
    public MainPro m_MainPro;

    private Race m_Race;

    private int m_Star;

    private UnitFlyType m_FlyType;

    private UnitClass m_Class;

    /// <summary>
    /// Actor or NPC table ID, narrowed to short when taken from LevelSelectData.
    /// </summary>
    public short m_ID;

    /// <summary>
    /// Set to zero by InitBaseAdata and InitByNpcData and copied by InitByOtherInfo.
    /// </summary>
    public int m_BeAttackRange;
    public int m_exHit;
    /// <summary>
    /// Added to the game level by GetRealGamelevel; InitBaseAdata resets it to zero and
    /// InitByNpcData takes it from the NPC data.
    /// </summary>
    public int m_HidenLevel;
    /// <summary>
    /// Base attack, defence and max HP, recorded only when SetAttack, SetDefence or InitHp is
    /// called with its base flag set; later Change* calls leave them alone, and GetProValue returns
    /// them for BaseAttack, BaseDef and BaseMaxHp.
    /// </summary>
    public float m_BaseAttack;
    public float m_BaseDef;
    public float m_BaseMaxHp;
    /// <summary>
    /// Fight score computed at the end of InitByLevelSelectData when requested; zero otherwise.
    /// </summary>
    public float m_curFight;

    private SkillAttackType m_AttackType;

    private RangeType m_Range;

    private SkillDefenceType m_DefenceType;

    /// <summary>
    /// Current attack range, moved by ChangeAttackRange; m_BaseAttackRange keeps the table value.
    /// </summary>
    private int m_AttackRange; //攻击距离

    private int m_BaseAttackRange; //基础攻击距离

    /// <summary>
    /// Totals of base attribute plus equipment, skill, glyph and lineup bonuses, set by
    /// InitByLevelSelectData; InitByHeroData stores the base values only and InitByNpcData zeroes
    /// them.
    /// </summary>
    private float m_str;
    private float m_agi;
    private float m_int;

    //作为数值计算的变量 这些变量值会有正负 所以如果用加密需要取增量L
    private int m_CurHp2;

    /// <summary>
    /// Like m_CurHp2 above, every field with the 2 suffix holds a value passed through
    /// UtilTools.EnCodeInt or EnCodeFloat; each getter decodes with the matching DeCode call, so
    /// int-encoded and float-encoded fields must not be mixed.
    /// </summary>
    private int m_MoveBar2;

    private int m_HealthRatio2;

    private int m_MaxHp2;

    private int m_HpRegeneration2;

    /// <summary>
    /// Float-encoded in ten-thousandths; GetSuckBloodRate divides by 10000, so a stored 500 reads
    /// as 0.05.
    /// </summary>
    private int m_SuckBloodLvel2;

    /// <summary>
    /// 暴击倍率
    /// </summary>
    private int m_CirMutiple2 = UtilTools.EnCodeFloat(1.5f);

    /// <summary>
    /// 受到治疗的效果
    /// </summary>
    private int m_HealEffect2 = UtilTools.EnCodeFloat(1f);

    private int m_AttackRange2; //攻击距离

    private int m_BaseAttackRange2; //基础攻击距离

    /// <summary>
    /// Attack and defence, float-encoded; the setters also record base values when asked.
    /// </summary>
    private int m_Attack2;

    private int m_Defence2;

    /// <summary>
    /// Stored in ten-thousandths: GetHurtBack divides by 10000, while GetDamageBack returns the raw
    /// stored value that ChangeDamageBack adds to.
    /// </summary>
    private int m_DamageBack2;

    /// <summary>
    /// Stored as a fraction; GetHurtAdd returns 1 plus it, so 0.2 reads as a 1.2 factor.
    /// </summary>
    private int m_DamageAdd2;

    /// <summary>
    /// Hurt reduce and miss rate, float-encoded; InitByLevelSelectData converts ten-thousandth
    /// sources to fractions before storing hurt reduce.
    /// </summary>
    private int m_HurtReduce2;
    private int m_MissRate2;

    private int m_CirRate2; //暴击概率

    private int m_Toughness2; //韧性

    /// <summary>
    /// Ten-thousandths; GetCurSpeed divides by 10000 before scaling speed.
    /// </summary>
    private int m_Haste2; //加速

    /// <summary>
    /// Base speed, float-encoded; GetCurSpeed combines it with haste.
    /// </summary>
    private int m_curSpeed2;

    private int m_Penetration2; //穿透

    /// <summary>
    /// Int-encoded in ten-thousandths; GetMagicRit and GetPhyRit scale by 0.0001, so 2500 reads as
    /// 0.25.
    /// </summary>
    private int m_MagicRit2; //魔法标记

    private int m_PhyRit2; //物理标记

    private int m_sacredAtk2; //圣洁攻击值
    /// <summary>
    /// InitByLevelSelectData and InitByHeroData store sacred defence here; InitByNpcData stores the
    /// NPC's direct hurt reduce.
    /// </summary>
    private int m_DirectHurtReduce2; //直接伤害减免

    /// <summary>
    /// Immunity flags copied from actor or NPC data; read through GetMaigicImmunity and
    /// GetPhysicalImmunity.
    /// </summary>
    private bool m_IsMagicImmunity;

    private bool m_IsPhysicalImmunity;
    /// <summary>
    /// Plain fields set by SetLastHurtHp and SetLastHurtMp and returned by GetProValue for LastHurt
    /// and LastHurtMp.
    /// </summary>
    private int m_lastHurtHp;
    private int m_lastHurtMp;

    /// <summary>
    /// Number of skills added to m_SkillList by the init paths and AddSkill. GetSkillByID and
    /// RefreshSkillCD loop up to this count rather than m_SkillList.size, so it must stay in step
    /// with the list.
    /// </summary>
    private int m_SkillCount;

    //列组增加的
    public static float[] s_LinUpModifyAtts = new float[40];

    //命运增加的
    public static float[] s_DestinyAtts = new float[40];

    //纹章增加的
    public static float[] s_GlyphsModifyAtts = new float[40];

    /// <summary>
    /// Maps glyph suit ID to the number of equipped glyph pieces of that suit; rebuilt on each
    /// RefreshAllSkillFromLevelSelct call. Like the static bonus arrays around it, it is shared by
    /// every ActorInfo, and each bonus array is indexed by attribute ID minus
    /// ProValueType.Strength.
    /// </summary>
    public static Hashtable s_EnabledSuit = new Hashtable();

    //技能增加的
    public static float[] s_SkillsModifyAtts = new float[40];

    //宿主阵列
    private NList<int> m_ActiveLineUps = new NList<int>();
    /// <summary>
    /// Active lineup IDs and their qualities, paired by index. InitByLevelSelectData assigns the
    /// lists held by the LevelSelectData, which GetAllLineups fills.
    /// </summary>
    private NList<int> m_ActiveLineUpQulitys = new NList<int>();
    /// <summary>
    /// Skills swapped out by ReplaceSkill, kept so a later ReplaceSkill can take one back.
    /// RefreshSkillCD also ticks their cooldowns.
    /// </summary>
    private NList<SkillBase> m_SkillBackUp = new NList<SkillBase>();

    //圣器
    public static float[] s_ShenQiModifyAtts = new float[40];

    //装备增加的
    public static float[] s_EquipsModifyAtts = new float[40];

    //星级带的属性
    public static float[] s_StarsModifyAtts = new float[40];

    //建筑提升
    public static float[] s_BuildingsModifyAtts = new float[40];

    //图书馆
    public static float[] s_BookModifyAtts = new float[40];

    /// <summary>
    /// 飞行类型
    /// </summary>
    public UnitFlyType m_OrFlyType;

    /// <summary>
    /// 原攻击范围
    /// </summary>
    public RangeType m_OrRange;

    /// <summary>
    /// Every skill the actor has, in the order added. InitSkillByID also places each new skill into
    /// the list for its type, so a skill normally appears here and in one of the three typed lists
    /// below.
    /// </summary>
    private NList<SkillBase> m_SkillList = new NList<SkillBase>();

    private NList<ActiveSkill> m_ActiveSkillList = new NList<ActiveSkill>();

    /// <summary>
    /// GetRing returns only the first entry.
    /// </summary>
    private NList<SkillRing> m_RingList = new NList<SkillRing>();

    private NList<SkillPassive> m_PassiveList = new NList<SkillPassive>();

    /// <summary>
    /// Active buffs. Public, so callers can change it directly; the removal methods here call
    /// Buffer.Remove and return the object to BuffPool, while RemoveFromList returns it to the pool
    /// without Remove.
    /// </summary>
    public NList<Buffer> m_BufferList = new NList<Buffer>();

    /// <summary>
    /// Model scale; set to 1 for heroes and taken from NPC data for NPCs.
    /// </summary>
    public float m_Scale = 1f;

    //宿主数据
    public float m_Food;

    public float m_MoveBar3;

    /// <summary>
    /// Shared scratch HeroDetail reused by GetLdataFight, created on first use; its contents are
    /// valid only until the next call.
    /// </summary>
    public static HeroDetail s_FightDetail = null;

    /// <summary>
    /// Returns the array itself, so writes by the caller change this actor's values.
    /// </summary>
    public float[] GetExtHurtAdd()
    {
        return m_ExtAttAdd;
    }

    /// <summary>
    /// Copies combat state from another actor. Encoded fields are copied as stored, with no decode
    /// and re-encode. The skill lists are cleared and refilled with the same skill objects, so both
    /// actors share skill instances and their cooldowns. Buffs, resource ID, name, experience,
    /// attribute totals, attack range and base values are not copied.
    /// </summary>
    public void InitByOtherInfo(ActorInfo _Info)
    {
        this.m_BeAttackRange = _Info.m_BeAttackRange;
        this.m_exHit = _Info.m_exHit;
        this.m_Scale = _Info.m_Scale;
        this.m_ShowIcon = _Info.m_Icon;
        this.m_AutoSkillCount = _Info.m_AutoSkillCount;
        this.m_Hasdying = _Info.m_Hasdying;
        this.m_ID = _Info.m_ID;
        // The source's real quality, level and star go into this actor's game copies only.
        this.m_GameQulity = _Info.m_Qulity;
        this.m_GameLevel = _Info.m_Level;
        this.m_GameStar = _Info.m_Star;
        this.m_CurHp = _Info.m_CurHp;
        this.m_CurHp2 = _Info.m_CurHp2;
        this.m_MoveBar = _Info.m_MoveBar;
        this.m_MoveBar2 = _Info.m_MoveBar2;
        this.m_Race = _Info.m_Race;
        this.m_Star = _Info.m_Star;
        this.m_FlyType = _Info.m_FlyType;
        this.m_Class = _Info.m_Class;
        this.m_HealthRatio2 = _Info.m_HealthRatio2;
        this.m_MaxHp2 = _Info.m_MaxHp2;
        this.m_HpRegeneration2 = _Info.m_HpRegeneration2;
        this.m_SuckBloodLvel2 = _Info.m_SuckBloodLvel2;
        this.m_AttackType = _Info.m_AttackType;
        this.m_OrRange = _Info.m_OrRange;
        this.m_Range = _Info.m_Range;
        this.m_Attack2 = _Info.m_Attack2;
        this.m_Defence2 = _Info.m_Defence2;
        this.m_DefenceType = _Info.m_DefenceType;
        this.m_DamageBack2 = _Info.m_DamageBack2;
        this.m_DamageAdd2 = _Info.m_DamageAdd2;
        this.m_HurtReduce2 = _Info.m_HurtReduce2;
        this.m_CirMutiple2 = _Info.m_CirMutiple2;
        this.m_MissRate2 = _Info.m_MissRate2;
        this.m_CirRate2 = _Info.m_CirRate2;
        this.m_Toughness2 = _Info.m_Toughness2;
        this.m_Haste2 = _Info.m_Haste2;
        this.m_curSpeed2 = _Info.m_curSpeed2;
        this.m_Penetration2 = _Info.m_Penetration2;
        this.m_sacredAtk2 = _Info.m_sacredAtk2;
        this.m_DirectHurtReduce2 = _Info.m_DirectHurtReduce2;
        this.m_HealEffect2 = _Info.m_HealEffect2;
        this.m_MainPro = _Info.m_MainPro;
        this.m_MagicRit2 = _Info.m_MagicRit2;
        this.m_PhyRit2 = _Info.m_PhyRit2;
        this.m_IsMagicImmunity = _Info.m_IsMagicImmunity;
        this.m_IsPhysicalImmunity = _Info.m_IsPhysicalImmunity;
        this.m_SkillCount = _Info.m_SkillCount;
        // Each list is cleared before refilling so the copy does not keep its own earlier skills.
        this.m_SkillBackUp.Clear();
        for (int i = 0; i < _Info.m_SkillBackUp.size; ++i)
            this.m_SkillBackUp.Add(_Info.m_SkillBackUp[i]);
        this.m_SkillList.Clear();
        for (int i = 0; i < _Info.m_SkillList.size; ++i)
            this.m_SkillList.Add(_Info.m_SkillList[i]);
        this.m_ActiveSkillList.Clear();
        for (int i = 0; i < _Info.m_ActiveSkillList.size; ++i)
            this.m_ActiveSkillList.Add(_Info.m_ActiveSkillList[i]);
        this.m_RingList.Clear();
        for (int i = 0; i < _Info.m_RingList.size; ++i)
            this.m_RingList.Add(_Info.m_RingList[i]);
        this.m_PassiveList.Clear();
        for (int i = 0; i < _Info.m_PassiveList.size; ++i)
            this.m_PassiveList.Add(_Info.m_PassiveList[i]);
        this.m_Food = _Info.m_Food;
        // Copies exactly EXATTCOUNT slots; both arrays have that length.
        for (int i = 0; i < EXATTCOUNT; ++i)
            this.m_ExtAttAdd[i] = _Info.m_ExtAttAdd[i];
    }

    /// <summary>
    /// True once experience reaches or passes the required amount.
    /// </summary>
    public bool isExpFull()
    {
        return this.m_Exp >= this.m_MaxExp;
    }

    /// <summary>
    /// Counts buffs of type Buff whose data allows dispel; debuffs and undispellable buffs are not
    /// counted.
    /// </summary>
    public int GetDisBuffCount()
    {
        int count = 0;

        int size = this.m_BufferList.size;
        for (int i = 0; i < size; ++i)
        {
            if (this.m_BufferList[i].m_Data.m_BuffType == BuffType.Buff &&
                this.m_BufferList[i].m_Data.m_CanDispe)
            {
                ++count;
            }
        }

        return count;
    }

    /// <summary>
    /// Same count for DeBuff-type entries.
    /// </summary>
    public int GetDisDeBuffCount()
    {
        int count = 0;

        int size = this.m_BufferList.size;
        for (int i = 0; i < size; ++i)
        {
            if (this.m_BufferList[i].m_Data.m_BuffType == BuffType.DeBuff &&
                this.m_BufferList[i].m_Data.m_CanDispe)
            {
                ++count;
            }
        }

        return count;
    }

    /// <summary>
    /// Same test as GetDisBuffCount but stops at the first dispellable Buff, so it ends early when
    /// only presence matters.
    /// </summary>
    public bool IsInDisBuffState()
    {
        bool retStr = false;
        int size = this.m_BufferList.size;
        for (int i = 0; i < size; ++i)
        {
            if (this.m_BufferList[i].m_Data.m_BuffType == BuffType.Buff &&
                this.m_BufferList[i].m_Data.m_CanDispe)
            {
                retStr = true;
                break;
            }
        }

        return retStr;
    }

    /// <summary>
    /// Debuff counterpart of IsInDisBuffState.
    /// </summary>
    public bool IsInDisDeBuffState()
    {
        bool retStr = false;
        int size = this.m_BufferList.size;
        for (int i = 0; i < size; ++i)
        {
            if (this.m_BufferList[i].m_Data.m_BuffType == BuffType.DeBuff &&
                this.m_BufferList[i].m_Data.m_CanDispe)
            {
                retStr = true;
                break;
            }
        }

        return retStr;
    }

    /// <summary>
    /// True when any buff has the SOULLINK special type.
    /// </summary>
    public bool HasSoulLink()
    {
        int size = this.m_BufferList.size;
        for (int i = 0; i < size; ++i)
        {
            if (this.m_BufferList[i].m_SpecialType == BuffSpecialType.SOULLINK)
            {
                return true;
            }
        }

        return false;
    }

    /// <summary>
    /// Returns the first buff, in list order, that may be stolen and has the given type, or null
    /// when none does.
    /// </summary>
    public Buffer GetStealBuff(BuffType _type)
    {
        Buffer tmpBuff = null;

        int size = this.m_BufferList.size;
        for (int i = 0; i < size; ++i)
        {
            tmpBuff = this.m_BufferList[i];

            if (tmpBuff.m_Data.m_CanSteal &&
                tmpBuff.m_Data.m_BuffType == _type)
            {
                return tmpBuff;
            }
        }

        return null;
    }

    /// <summary>
    /// True when a stealable Buff-type entry exists; GetStealBuff(BuffType.Buff) would return it.
    /// </summary>
    public bool HasStealBuff()
    {
        Buffer tmpBuff = null;

        int size = this.m_BufferList.size;
        for (int i = 0; i < size; ++i)
        {
            tmpBuff = this.m_BufferList[i];

            if (tmpBuff.m_Data.m_CanSteal &&
                tmpBuff.m_Data.m_BuffType == BuffType.Buff)
            {
                return true;
            }
        }

        return false;
    }

    /// <summary>
    /// Debuff counterpart of HasStealBuff.
    /// </summary>
    public bool HasStealDeBuff()
    {
        Buffer tmpBuff = null;

        int size = this.m_BufferList.size;
        for (int i = 0; i < size; ++i)
        {
            tmpBuff = this.m_BufferList[i];

            if (tmpBuff.m_Data.m_CanSteal &&
                tmpBuff.m_Data.m_BuffType == BuffType.DeBuff)
            {
                return true;
            }
        }

        return false;
    }

    /// <summary>
    /// Matches on the buff ID; GetBuffByID returns the same entry.
    /// </summary>
    public bool HasBuff(int ID)
    {
        Buffer tmpBuff = null;

        int size = this.m_BufferList.size;
        for (int i = 0; i < size; ++i)
        {
            tmpBuff = this.m_BufferList[i];

            if (tmpBuff.m_ID == ID)
            {
                return true;
            }
        }

        return false;
    }

    /// <summary>
    /// Calls Remove on every buff and returns each to BuffPool before clearing the list, so the
    /// loop can index the list without it shrinking. Same steps as RemoveAllBuff.
    /// </summary>
    public void ClearAllBuff()
    {
        Buffer tmpBuff = null;

        int size = this.m_BufferList.size;
        for (int i = 0; i < size; ++i)
        {
            tmpBuff = this.m_BufferList[i];

            // Remove runs before release, while the buff is still held only by this list.
            tmpBuff.Remove();

            BuffPool.ReleaseBuff(tmpBuff);
        }

        this.m_BufferList.Clear();
    }

    /// <summary>
    /// Removes buffs that end on movement: a GetMoveDisApear value of 1 always, 2 only when
    /// isNormalAttack is true, any other value never.
    /// </summary>
    public void ClearMoveBuff(bool isNormalAttack)
    {
        Buffer tmpBuff = null;

        int size = this.m_BufferList.size;
        for (int i = 0; i < size; ++i)
        {
            tmpBuff = this.m_BufferList[i];

            if (tmpBuff.GetMoveDisApear() == 1 || (tmpBuff.GetMoveDisApear() == 2 && isNormalAttack != false))
            {
                tmpBuff.Remove();

                this.m_BufferList.Remove(tmpBuff);

                BuffPool.ReleaseBuff(tmpBuff);

                // Removing shifts later entries down one place, so the index and bound step back
                // to test the entry that moved into this slot: with [A, B, C] and A removed at
                // index 0, B is tested next at index 0.
                --i;
                --size;
            }
        }
    }

    /// <summary>
    /// 获取当前吸收伤害的buff
    /// </summary>
    public Buffer GetCurAbBuffer()
    {
        // Returns the first ABSORB buff, or null; only that one is used even if several exist.
        Buffer tmpBuff = null;

        int size = this.m_BufferList.size;
        for (int i = 0; i < size; ++i)
        {
            tmpBuff = this.m_BufferList[i];

            if (tmpBuff.m_SpecialType == BuffSpecialType.ABSORB)
            {
                return tmpBuff;
            }
        }

        return null;
    }

    /// <summary>
    /// First buff with the given special type, or null.
    /// </summary>
    public Buffer GetBuffByType(BuffSpecialType _type)
    {
        Buffer tmpBuff = null;

        int size = this.m_BufferList.size;
        for (int i = 0; i < size; ++i)
        {
            tmpBuff = this.m_BufferList[i];

            if (tmpBuff.m_SpecialType == _type)
            {
                return tmpBuff;
            }
        }

        return null;
    }

    /// <summary>
    /// First buff with the given ID, or null.
    /// </summary>
    public Buffer GetBuffByID(int _ID)
    {
        Buffer tmpBuff = null;

        int size = this.m_BufferList.size;
        for (int i = 0; i < size; ++i)
        {
            tmpBuff = this.m_BufferList[i];

            if (tmpBuff.m_ID == _ID)
            {
                return tmpBuff;
            }
        }

        return null;
    }

    /// <summary>
    /// First buff in the given state, or null.
    /// </summary>
    public Buffer GetBuffByState(BuffState _State)
    {
        Buffer tmpBuff = null;

        int size = this.m_BufferList.size;
        for (int i = 0; i < size; ++i)
        {
            tmpBuff = this.m_BufferList[i];

            if (tmpBuff.m_state == _State)
            {
                return tmpBuff;
            }
        }

        return null;
    }

    /// <summary>
    /// Null when the actor has no ring skill.
    /// </summary>
    public SkillRing GetRing()
    {
        if (this.m_RingList.size <= 0)
        {
            return null;
        }

        return this.m_RingList[0];
    }

    /// <summary>
    /// Returns the live list, not a copy; changes by the caller affect this actor.
    /// </summary>
    public NList<SkillPassive> GetAllPassiveS()
    {
        return this.m_PassiveList;
    }

    /// <summary>
    /// Removes only the first buff in the given state; the loop ends right after, so no index
    /// adjustment is needed.
    /// </summary>
    public void RemoveOneStateBuff(BuffState _state)
    {
        Buffer tmpBuff = null;

        int size = this.m_BufferList.size;
        for (int i = 0; i < size; ++i)
        {
            tmpBuff = this.m_BufferList[i];

            if (tmpBuff.m_state == _state)
            {
                tmpBuff.Remove();
                this.m_BufferList.Remove(tmpBuff);
                BuffPool.ReleaseBuff(tmpBuff);
                break;
            }
        }
    }

    /// <summary>
    /// Removes every buff in the given state, stepping back after each removal as in ClearMoveBuff.
    /// </summary>
    public void RemoveStateBuff(BuffState _state)
    {
        Buffer tmpBuff = null;

        int size = this.m_BufferList.size;
        for (int i = 0; i < size; ++i)
        {
            tmpBuff = this.m_BufferList[i];

            if (tmpBuff.m_state == _state)
            {
                tmpBuff.Remove();

                this.m_BufferList.Remove(tmpBuff);

                BuffPool.ReleaseBuff(tmpBuff);

                --i;
                --size;
            }
        }
    }

    /// <summary>
    /// Removes the first buff cast by the given caster whose special type matches;
    /// BuffSpecialType.None matches any type. Here the buff is taken out of the list before Remove
    /// is called.
    /// </summary>
    public void RemoveBuffByCaster(ActorControler _Caster, BuffSpecialType _type)
    {
        Buffer tmpBuff = null;

        int size = this.m_BufferList.size;
        for (int i = 0; i < size; ++i)
        {
            tmpBuff = this.m_BufferList[i];

            if (tmpBuff.m_Caster == _Caster)
            {
                if (_type == BuffSpecialType.None || _type == tmpBuff.m_SpecialType)
                {
                    this.m_BufferList.Remove(tmpBuff);
                    tmpBuff.Remove();
                    BuffPool.ReleaseBuff(tmpBuff);
                    break;
                }
            }
        }
    }

    /// <summary>
    /// Removes every buff with the given special type, stepping back after each removal.
    /// </summary>
    public void RemoveBuff(BuffSpecialType _sType)
    {
        Buffer tmpBuff = null;

        int size = this.m_BufferList.size;
        for (int i = 0; i < size; ++i)
        {
            tmpBuff = this.m_BufferList[i];

            if (tmpBuff.m_SpecialType == _sType)
            {
                this.m_BufferList.Remove(tmpBuff);
                tmpBuff.Remove();
                BuffPool.ReleaseBuff(tmpBuff);

                --i;
                --size;
            }
        }
    }

    /// <summary>
    /// Inverse filter: removes every buff whose special type differs from the given one, leaving
    /// only matching buffs.
    /// </summary>
    public void RemoveBuffEx(BuffSpecialType _sType)
    {
        Buffer tmpBuff = null;

        int size = this.m_BufferList.size;
        for (int i = 0; i < size; ++i)
        {
            tmpBuff = this.m_BufferList[i];

            if (tmpBuff.m_SpecialType != _sType)
            {
                this.m_BufferList.Remove(tmpBuff);
                tmpBuff.Remove();
                BuffPool.ReleaseBuff(tmpBuff);

                --i;
                --size;
            }
        }
    }

    /// <summary>
    /// Keeps only buffs in the given state and removes all the rest.
    /// </summary>
    public void RemoveAllBuffStateEx(BuffState _sType)
    {
        Buffer tmpBuff = null;

        int size = this.m_BufferList.size;
        for (int i = 0; i < size; ++i)
        {
            tmpBuff = this.m_BufferList[i];

            if (tmpBuff.m_state != _sType)
            {
                this.m_BufferList.Remove(tmpBuff);
                tmpBuff.Remove();
                BuffPool.ReleaseBuff(tmpBuff);

                --i;
                --size;
            }
        }
    }

    /// <summary>
    /// Removes the first buff with the given ID only.
    /// </summary>
    public void RemoveBuffByID(int ID)
    {
        Buffer tmpBuff = null;

        int size = this.m_BufferList.size;
        for (int i = 0; i < size; ++i)
        {
            tmpBuff = this.m_BufferList[i];

            if (tmpBuff.m_ID == ID)
            {
                this.m_BufferList.Remove(tmpBuff);
                tmpBuff.Remove();
                BuffPool.ReleaseBuff(tmpBuff);
                break;
            }
        }
    }

    /// <summary>
    /// Removes every buff, the same steps as ClearAllBuff.
    /// </summary>
    public void RemoveAllBuff()
    {
        Buffer tmpBuff = null;

        int size = this.m_BufferList.size;
        for (int i = 0; i < size; ++i)
        {
            tmpBuff = this.m_BufferList[i];

            tmpBuff.Remove();
            BuffPool.ReleaseBuff(tmpBuff);
        }

        this.m_BufferList.Clear();
    }

    /// <summary>
    /// HP regenerated over _Time, truncated to an int with a floor of 1: regeneration 0.3 over a
    /// time of 2 gives 0.6, raised to 1; regeneration 12.5 over 2 gives 25. A zero or negative
    /// regeneration also yields 1.
    /// </summary>
    public int GetHpRe(float _Time)
    {
        float add = (this.GetHpRegeneration()) * _Time;
        if (add < 1.0f)
        {
            add = 1.0f;
        }

        return (int)add;
    }

    /// <summary>
    /// The size is read once, so the loop assumes Buffer.Update neither adds to nor removes from
    /// m_BufferList.
    /// </summary>
    public void UpdateBuff(float _Time)
    {
        int size = this.m_BufferList.size;
        for (int i = 0; i < size; ++i)
        {
            this.m_BufferList[i].Update(_Time);
        }
    }

    /// <summary>
    /// Merges by buff ID before adding. If an entry with the same ID exists and its replace type is
    /// AddTime, Replace or ResetTime, the existing entry is updated, the incoming buffer goes back
    /// to BuffPool and false is returned, so the caller must not keep using _buff. Otherwise the
    /// buffer is appended and true is returned.
    /// </summary>
    public bool AddBuff(Buffer _buff)
    {
        //检测相同的buff是否存在 替换或者 增加时间
        int size = this.m_BufferList.size;
        for (int i = 0; i < size; ++i)
        {
            Buffer tmpBuff = this.m_BufferList[i];

            if (tmpBuff.m_ID == _buff.m_ID)
            {
                // AddTime extends both timers by the incoming time: 3 left plus an incoming 5
                // gives 8.
                if (tmpBuff.m_Data.m_ReplaceType == BuffReplaceType.AddTime)
                {
                    tmpBuff.m_curTime += _buff.m_curTime;
                    tmpBuff.m_lasTime += _buff.m_curTime;
                    tmpBuff.AddNum();
                    //替换了 不需要添加
                    BuffPool.ReleaseBuff(_buff);
                    return false;
                }
                else if (tmpBuff.m_Data.m_ReplaceType == BuffReplaceType.Replace)
                {
                    // Replace hands the incoming buff to the existing one's Replace; the incoming
                    // object is released afterwards.
                    tmpBuff.Replace(_buff);
                    BuffPool.ReleaseBuff(_buff);
                    return false;
                }
                else if (tmpBuff.m_Data.m_ReplaceType == BuffReplaceType.ResetTime)
                {
                    // ResetTime restores the existing buff's full duration and ignores the
                    // incoming time.
                    tmpBuff.m_curTime = tmpBuff.m_MaxTime;
                    tmpBuff.m_lasTime = tmpBuff.m_MaxTime;
                    tmpBuff.AddNum();
                    BuffPool.ReleaseBuff(_buff);
                    return false;
                }
            }
        }

        // Reached when no same-ID entry exists or its replace type is none of the three above; the
        // latter case leaves two entries with the same ID.
        this.m_BufferList.Add(_buff);

        return true;
    }

    /// <summary>
    /// 删除一个buff 根据ID查找
    /// </summary>
    /// <param name="_buffID"></param>
    public void RemoveBuff(int _buffID)
    {
        // Removes the first buff with the given ID.
        int size = this.m_BufferList.size;
        for (int i = 0; i < size; ++i)
        {
            Buffer tmpBuff = this.m_BufferList[i];

            if (tmpBuff.m_ID == _buffID)
            {
                tmpBuff.Remove();
                this.m_BufferList.Remove(tmpBuff);
                BuffPool.ReleaseBuff(tmpBuff);
                break;
            }
        }
    }

    /// <summary>
    /// Both the ID and the caster must match; with the default null caster only buffs whose
    /// m_Caster is null match.
    /// </summary>
    public void RemoveBuffByIDByCaster(int _buffID, ActorControler _caster = null)
    {
        int size = this.m_BufferList.size;
        for (int i = 0; i < size; ++i)
        {
            Buffer tmpBuff = this.m_BufferList[i];

            if (tmpBuff.m_ID == _buffID && tmpBuff.m_Caster == _caster)
            {
                tmpBuff.Remove();
                this.m_BufferList.Remove(tmpBuff);
                BuffPool.ReleaseBuff(tmpBuff);
                break;
            }
        }
    }

    /// <summary>
    /// Does not check that the buffer is in the list; it is still removed and released.
    /// </summary>
    public void RemoveBuff(Buffer _buff)
    {
        this.m_BufferList.Remove(_buff);
        _buff.Remove();
        BuffPool.ReleaseBuff(_buff);
    }

    /// <summary>
    /// Takes the buffer out and releases it without calling Buffer.Remove.
    /// </summary>
    public void RemoveFromList(Buffer _buff)
    {
        this.m_BufferList.Remove(_buff);
        BuffPool.ReleaseBuff(_buff);
    }

    #region 数据修改

    /// <summary>
    /// Sets current HP to a fraction of max HP, truncated: max 1234 and pre 0.5 give 617. It writes
    /// the fields directly, without the cap that SetCurHp applies.
    /// </summary>
    public void SetPreHp(float pre)
    {
        this.m_CurHp = (int)(this.GetMaxHp() * pre);

        this.m_CurHp2 = UtilTools.EnCodeInt(this.m_CurHp);
    }

    /// <summary>
    /// Sets the move bar to pre times 100, capped at 100: 0.35 gives 35, 1.2 gives 100. There is no
    /// lower bound.
    /// </summary>
    public void SetPreMp(float pre)
    {
        this.m_MoveBar = (float)HP_ADD_BY_STR * pre;
        if (this.m_MoveBar > HP_ADD_BY_STR)
        {
            this.m_MoveBar = HP_ADD_BY_STR;
        }

        this.m_MoveBar2 = UtilTools.EnCodeFloat(this.m_MoveBar);
    }

    //改变血上限 伤血加上限
    public void ChangeMaxHp(int _HP)
    {
        // Raises or lowers max HP by _HP. A raise also heals by the same amount, because ChangeHp
        // subtracts its argument: max 1000 with HP 600 raised by 200 gives 1200 and 800. A cut
        // calls ChangeHp(0) so SetCurHp re-caps current HP: max 1000 with HP 900 cut by 300 leaves
        // 700 and 700, while HP 600 stays 600.
        int tmpHP = this.GetMaxHp();
        tmpHP += _HP;

        this.SetMaxHp(tmpHP);

        if (_HP > 0)
        {
            this.ChangeHp(-_HP);
        }
        else
        {
            this.ChangeHp(0);
        }
    }

    //修改当前血量
    public void ChangeHp(int _HP)
    {
        // Positive values are damage and negative values heal. SetCurHp caps at max HP but not at
        // zero, so HP can drop below zero.
        int tmpHp = this.GetHp();

        tmpHp -= _HP;

        this.SetCurHp(tmpHp);
    }

    /// <summary>
    /// Caps at max HP only; both the plain and encoded copies are written.
    /// </summary>
    public void SetCurHp(int _hp) //不能大于血上限
    {
        int tmpHp = _hp;
        if (tmpHp > this.GetMaxHp())
        {
            tmpHp = this.GetMaxHp();
        }

        this.m_CurHp = tmpHp;
        this.m_CurHp2 = UtilTools.EnCodeInt(this.m_CurHp);
    }

    /// <summary>
    /// Negative HP reads as 0; otherwise current over max, so 250 of 1000 gives 0.25.
    /// </summary>
    public float GetHpPre()
    {
        if (this.GetHp() < 0)
        {
            return 0;
        }

        return (float)this.GetHp() / this.GetMaxHp();
    }

    /// <summary>
    /// Reads only the encoded copy, not m_CurHp.
    /// </summary>
    public int GetHp()
    {
        return UtilTools.DeCodeInt(this.m_CurHp2);
    }

    public int GetMaxHp()
    {
        return UtilTools.DeCodeInt(this.m_MaxHp2);
    }

    /// <summary>
    /// Current HP is left as is; ChangeMaxHp and SetCurHp are the calls that re-cap it.
    /// </summary>
    public void SetMaxHp(int _maxhp)
    {
        this.m_MaxHp2 = UtilTools.EnCodeInt(_maxhp);
    }

    /// <summary>
    /// Stored as plain ints; GetProValue reads them for LastHurt and LastHurtMp.
    /// </summary>
    public void SetLastHurtHp(int _hp)
    {
        this.m_lastHurtHp = _hp;
    }

    public void SetLastHurtMp(int _mp)
    {
        this.m_lastHurtMp = _mp;
    }

    public int GetLastHurtHp()
    {
        return this.m_lastHurtHp;
    }

    public int GetLastHurtMp()
    {
        return this.m_lastHurtMp;
    }

    //增减治疗效果
    public void SetHealEffect(float _SA)
    {
        // Multiplier for healing received; the field starts at 1 and ChangeHealEffect adds to it.
        this.m_HealEffect2 = UtilTools.EnCodeFloat(_SA);
    }

    public float GetHealEffect()
    {
        return UtilTools.DeCodeFloat(this.m_HealEffect2);
    }

    //增减魔法标记
    public void SetMagicRit(int _SA)
    {
        // The int passed in is in ten-thousandths; GetMagicRit returns it times 0.0001.
        this.m_MagicRit2 = UtilTools.EnCodeInt(_SA);
    }

    public float GetMagicRit()
    {
        return UtilTools.DeCodeInt(this.m_MagicRit2) * 0.0001f;
    }

    //增减物理标记
    public void SetPhyRit(int _SA)
    {
        this.m_PhyRit2 = UtilTools.EnCodeInt(_SA);
    }

    public float GetPhyRit()
    {
        return UtilTools.DeCodeInt(this.m_PhyRit2) * 0.0001f;
    }

    //增减治疗效果
    public void ChangeHealEffect(float _effect)
    {
        // Adds a delta to the heal multiplier: 1 plus -0.3 gives 0.7.
        float tmpHE = this.GetHealEffect();
        tmpHE += _effect;

        this.SetHealEffect(tmpHE);
    }

    //增减任性
    public void SetHealthRatio(float _hr)
    {
        // Float-encoded; InitByLevelSelectData stores actor data plus bonuses converted from
        // ten-thousandths.
        this.m_HealthRatio2 = UtilTools.EnCodeFloat(_hr);
    }

    public float GetHealthRatio()
    {
        return UtilTools.DeCodeFloat(this.m_HealthRatio2);
    }

    public SkillAttackType GetAttackType()
    {
        return this.m_AttackType;
    }

    public void SetAttackType(SkillAttackType _atkType)
    {
        this.m_AttackType = _atkType;
    }

    public SkillDefenceType GetDefenceType()
    {
        return this.m_DefenceType;
    }

    public void SetDefenceType(SkillDefenceType _defType)
    {
        this.m_DefenceType = _defType;
    }

    //增减攻击力
    public float GetAttack()
    {
        return UtilTools.DeCodeFloat(this.m_Attack2);
    }

    /// <summary>
    /// With bSetbase the value is also recorded in m_BaseAttack; ChangeAttack passes false, so
    /// buffs move the current attack but not the base.
    /// </summary>
    public void SetAttack(float _Atk, bool bSetbase = false)
    {
        if (bSetbase)
        {
            this.m_BaseAttack = _Atk;
        }

        this.m_Attack2 = UtilTools.EnCodeFloat(_Atk);
    }

    /// <summary>
    /// Adds a delta to current attack through decode, add and encode.
    /// </summary>
    public void ChangeAttack(float _attack)
    {
        float tmpA = this.GetAttack();
        tmpA += _attack;

        this.SetAttack(tmpA);
    }

    //增减穿透
    public void SetPenetration(float _db)
    {
        this.m_Penetration2 = UtilTools.EnCodeFloat(_db);
    }

    public float GetPenetration()
    {
        return UtilTools.DeCodeFloat(this.m_Penetration2);
    }

    //增减防御力
    public void SetDefence(float _df, bool bSetbase = false)
    {
        // Same base rule as SetAttack, recording m_BaseDef only when bSetbase is true.
        if (bSetbase)
        {
            this.m_BaseDef = _df;
        }

        this.m_Defence2 = UtilTools.EnCodeFloat(_df);
    }

    public float GetDefence()
    {
        return UtilTools.DeCodeFloat(this.m_Defence2);
    }

    public void ChangeDefence(float _Defence)
    {
        float tmpA = this.GetDefence();
        tmpA += _Defence;

        this.SetDefence(tmpA);
    }

    //增减伤化率
    public void SetDamageAdd(float _db)
    {
        this.m_DamageAdd2 = UtilTools.EnCodeFloat(_db);
    }

    /// <summary>
    /// 1 plus the damage add fraction: 0.15 gives 1.15.
    /// </summary>
    public float GetHurtAdd()
    {
        return 1.0f + GetDamageAdd();
    }

    public float GetDamageAdd()
    {
        return UtilTools.DeCodeFloat(this.m_DamageAdd2);
    }

    public void ChangeDamageAdd(float _value)
    {
        float tmpV = this.GetDamageAdd();
        tmpV += _value;

        this.SetDamageAdd(tmpV);
    }

    //增减反伤万分比
    public float GetHurtBack()
    {
        // Stored value in ten-thousandths turned into a fraction: 1500 gives 0.15.
        return UtilTools.DeCodeFloat(this.m_DamageBack2) / 10000.0f;
    }

    /// <summary>
    /// Raw stored value, the scale ChangeDamageBack adds in.
    /// </summary>
    public float GetDamageBack()
    {
        return UtilTools.DeCodeFloat(this.m_DamageBack2);
    }

    public void ChangeDamageBack(float _value)
    {
        float tmpV = this.GetDamageBack();
        tmpV += _value;

        this.SetDamageBack(tmpV);
    }

    //增减反伤万分比
    public void SetDamageBack(float _db)
    {
        this.m_DamageBack2 = UtilTools.EnCodeFloat(_db);
    }

    //增减伤害减免
    public float GetHurtReduce()
    {
        // Already a fraction; InitByLevelSelectData converts ten-thousandth sources with 0.0001
        // before storing it.
        return UtilTools.DeCodeFloat(this.m_HurtReduce2);
    }

    public void ChangeHurtReduce(float _hurtR)
    {
        float tmpR = this.GetHurtReduce();
        tmpR += _hurtR;

        this.SetHurtReduce(tmpR);
    }

    public void SetHurtReduce(float _db)
    {
        this.m_HurtReduce2 = UtilTools.EnCodeFloat(_db);
    }

    public bool GetMaigicImmunity()
    {
        return m_IsMagicImmunity;
    }

    public bool GetPhysicalImmunity()
    {
        return m_IsPhysicalImmunity;
    }

    //修改行动条
    public void SetMoveBar(float _moveBar)
    {
        // Capped at 100 but not floored; both copies are written. SetMoveBar(0) is the reset used
        // by InitBaseAdata, InitByNpcData and RefreshToInit.
        this.m_MoveBar = _moveBar;
        if (m_MoveBar > HP_ADD_BY_STR)
        {
            m_MoveBar = HP_ADD_BY_STR;
        }

        this.m_MoveBar2 = UtilTools.EnCodeFloat(this.m_MoveBar);
    }

    //增减行动条
    public void ChangeMoveBar(float _moveBar)
    {
        // For example 90 plus 25 gives 100 after the cap.
        float tmpMB = GetMoveBar();
        tmpMB += _moveBar;
        SetMoveBar(tmpMB);
    }

    public float GetMoveBar()
    {
        return UtilTools.DeCodeFloat(this.m_MoveBar2);
    }

    public int GetSkillCount()
    {
        return this.m_SkillCount;
    }

    public Race GetRace()
    {
        return this.m_Race;
    }

    public void SetSuckBlood(float _sb)
    {
        this.m_SuckBloodLvel2 = UtilTools.EnCodeFloat(_sb);
    }

    /// <summary>
    /// Adds _ex to the stored value before the divide by 10000: 300 plus 200 gives 0.05.
    /// </summary>
    public float GetSuckBloodRate(float _ex = 0)
    {
        return (UtilTools.DeCodeFloat(this.m_SuckBloodLvel2) + _ex) / 10000.0f;
    }

    public UnitClass GetMyClass()
    {
        return this.m_Class;
    }

    public short GetMyID()
    {
        return this.m_ID;
    }

    public int GetActiveSKillCount()
    {
        return this.m_ActiveSkillList.size;
    }

    /// <summary>
    /// Only the upper bound is checked; callers pass a non-negative index.
    /// </summary>
    public ActiveSkill GetActiveSkill(int nIndex)
    {
        if (nIndex < this.m_ActiveSkillList.size)
        {
            return this.m_ActiveSkillList[nIndex];
        }

        return null;
    }

    /// <summary>
    /// First active skill whose isNormalAttack returns true, or null.
    /// </summary>
    public ActiveSkill GetNormalSKill()
    {
        int size = this.m_ActiveSkillList.size;
        for (int i = 0; i < size; ++i)
        {
            if (this.m_ActiveSkillList[i].isNormalAttack())
            {
                return this.m_ActiveSkillList[i];
            }
        }

        return null;
    }

    /// <summary>
    /// Sets the current cooldown of every active and passive skill to zero; ring skills and skills
    /// in m_SkillBackUp keep theirs.
    /// </summary>
    public void ClearAllSKillCD()
    {
        int size = this.m_ActiveSkillList.size;
        for (int i = 0; i < size; ++i)
        {
            this.m_ActiveSkillList[i].m_curCDTime = 0;
        }

        //被动技能冷却时间.
        size = this.m_PassiveList.size;
        for (int i = 0; i < size; ++i)
        {
            this.m_PassiveList[i].m_curCDTime = 0;
        }
    }

    /// <summary>
    /// 清除Active技能的cd，只清楚Active的cd，subactive属于短cd没必要清除，passive，ring类型的cd清除没意义，战斗开始就初始化过了
    /// </summary>
    public void ClearAllActiveSkillCD()
    {
        // Only active skills; passive cooldowns are left as they are.
        int size = this.m_ActiveSkillList.size;
        for (int i = 0; i < size; ++i)
        {
            this.m_ActiveSkillList[i].m_curCDTime = 0;
        }
    }

    /// <summary>
    /// Delegates to ResetCDTime on actives and ResetCD on passives; the value they restore is
    /// decided by those classes.
    /// </summary>
    public void ReSetAllSkillCD()
    {
        int size = this.m_ActiveSkillList.size;
        for (int i = 0; i < size; ++i)
        {
            ActiveSkill tmpAct = this.m_ActiveSkillList[i];

            tmpAct.ResetCDTime();
        }

        //被动技能冷却时间.
        size = this.m_PassiveList.size;
        for (int i = 0; i < size; ++i)
        {
            SkillPassive tmpAct = this.m_PassiveList[i];

            tmpAct.ResetCD();
        }
    }

    /// <summary>
    /// Calls SetEnterCD on every active and passive skill; ring skills are not touched.
    /// </summary>
    public void ReSetAllEnterSkillCD()
    {
        int size = this.m_ActiveSkillList.size;
        for (int i = 0; i < size; ++i)
        {
            ActiveSkill tmpAct = this.m_ActiveSkillList[i];

            tmpAct.SetEnterCD();
        }

        //被动技能冷却时间.
        size = this.m_PassiveList.size;
        for (int i = 0; i < size; ++i)
        {
            SkillPassive tmpAct = this.m_PassiveList[i];

            tmpAct.SetEnterCD();
        }
    }

    public int GetPassiveSKillCount()
    {
        return this.m_PassiveList.size;
    }

    public SkillPassive GetPassiveSkill(int nIndex)
    {
        if (nIndex < this.m_PassiveList.size)
        {
            return this.m_PassiveList[nIndex];
        }

        return null;
    }

    /// <summary>
    /// Index into m_SkillList, null past the end.
    /// </summary>
    public SkillBase GetSkill(int nIndex)
    {
        if (nIndex < this.m_SkillList.size)
        {
            return this.m_SkillList[nIndex];
        }

        return null;
    }

    /// <summary>
    /// Searches only the first m_SkillCount entries. An ID of 111 returns the first skill that is
    /// either flagged as normal attack or has ID 111, whichever comes first: with [skill 205,
    /// normal attack 300], asking for 111 returns the second entry.
    /// </summary>
    public SkillBase GetSkillByID(int ID)
    {
        for (int i = 0; i < this.m_SkillCount; ++i)
        {
            if (ID == 111 && this.m_SkillList[i].m_Data.m_IsNormalAttack)
            {
                return this.m_SkillList[i];
            }
            else
            {
                if (this.m_SkillList[i].GetSkillID() == ID)
                {
                    return this.m_SkillList[i];
                }
            }
        }

        return null;
    }

    public void ReplaceAllSkill(short[] skills)
    {

    }

    public void RecoveAllSkill()
    {

    }

    /// <summary>
    /// Replaces the first entry equal by reference to _Src; nothing happens when it is absent.
    /// </summary>
    public void ReplaceSkillInList(NList<SkillBase> _List, SkillBase _Src, SkillBase _Replace)
    {
        for (int i = 0; i < _List.size; ++i)
        {
            if (_List[i] == _Src)
            {
                _List[i] = _Replace;
                break;
            }
        }
    }

    /// <summary>
    /// Casts both skills to ActiveSkill, so ReplaceSkillInRealList calls it only for skills whose
    /// data type is Active.
    /// </summary>
    public void ReplaceSkillInActiveList(NList<ActiveSkill> _List, SkillBase _Src, SkillBase _Replace)
    {
        for (int i = 0; i < _List.size; ++i)
        {
            if (_List[i] == (ActiveSkill)_Src)
            {
                _List[i] = (ActiveSkill)_Replace;
                break;
            }
        }
    }

    /// <summary>
    /// Passive counterpart; the casts require SkillPassive instances.
    /// </summary>
    public void ReplaceSkillInPassiveList(NList<SkillPassive> _List, SkillBase _Src, SkillBase _Replace)
    {
        for (int i = 0; i < _List.size; ++i)
        {
            if (_List[i] == (SkillPassive)_Src)
            {
                _List[i] = (SkillPassive)_Replace;
                break;
            }
        }
    }

    /// <summary>
    /// Swaps the skill srcID for replaceID. The replacement comes out of m_SkillBackUp when
    /// present, otherwise a new one is built at the source skill's level. The source is swapped out
    /// of m_SkillList and its typed list and parked in m_SkillBackUp, so calling
    /// ReplaceSkill(replaceID, srcID) later brings the same object back with its state.
    /// </summary>
    public void ReplaceSkill(int srcID, int replaceID)
    {
        SkillBase src = GetSkillFromList(srcID, m_SkillList, false);
        if (src == null)
        {
            return;
        }

        // remove true takes the found skill out of the backup list, so it is not held in both
        // places.
        SkillBase replace = GetSkillFromList(replaceID, m_SkillBackUp, true);
        if (replace == null)
        {
            // CreateSkillByID puts the new skill in no list; the swaps below place it. It returns
            // null for an unknown ID.
            replace = CreateSkillByID(replaceID, src.GetLevel());
        }

        ReplaceSkillInList(m_SkillList, src, replace);
        ReplaceSkillInRealList(src, replace);
        // Added after the swaps, so the backup holds the skill that was in use.
        m_SkillBackUp.Add(src);
    }

    /// <summary>
    /// Only the active and passive lists are updated; a ring source changes m_SkillList alone.
    /// </summary>
    public void ReplaceSkillInRealList(SkillBase _Src, SkillBase _replace)
    {
        if (_Src.GetDataType() == SkillDataType.Active)
        {
            ReplaceSkillInActiveList(m_ActiveSkillList, _Src, _replace);
        }
        else if (_Src.GetDataType() == SkillDataType.Passive)
        {
            ReplaceSkillInPassiveList(m_PassiveList, _Src, _replace);
        }
    }

    /// <summary>
    /// Returns the first skill matching ID, or any normal-attack skill when ID is 111, optionally
    /// taking it out of the list; null when none matches.
    /// </summary>
    public SkillBase GetSkillFromList(int ID, NList<SkillBase> _List, bool remove)
    {
        SkillBase skill = null;

        for (int i = 0; i < _List.size; ++i)
        {
            if (_List[i].GetSkillID() == ID || (ID == 111 && _List[i].m_Data.m_IsNormalAttack))
            {
                skill = _List[i];
                break;
            }
        }

        if (skill != null)
        {
            if (remove)
            {
                _List.Remove(skill);
            }
        }

        return skill;
    }

    /// <summary>
    /// 攻击范围
    /// </summary>
    public RangeType GetRange()
    {
        return m_Range;
    }

    /// <summary>
    /// Current range including ChangeAttackRange deltas; GetBaseAttackRange returns the table
    /// value.
    /// </summary>
    public int GetAttackRange()
    {
        return m_AttackRange;
    }

    public int GetBaseAttackRange()
    {
        return m_BaseAttackRange;
    }

    public void SetMissRate(float _db)
    {
        this.m_MissRate2 = UtilTools.EnCodeFloat(_db);
    }

    public float GetMissRate()
    {
        return UtilTools.DeCodeFloat(this.m_MissRate2);
    }

    public void ChangeMissRate(float _value)//闪避几率
    {
        float tmpV = this.GetMissRate();
        tmpV += _value;

        this.SetMissRate(tmpV);
    }

    public void SetToughness(float _db)
    {
        this.m_Toughness2 = UtilTools.EnCodeFloat(_db);
    }

    public float GetToughness()
    {
        return UtilTools.DeCodeFloat(this.m_Toughness2);
    }

    /// <summary>
    /// 暴击率
    /// </summary>
    public void SetAtkCit(float _db)
    {
        this.m_CirRate2 = UtilTools.EnCodeFloat(_db);
    }

    public float GetAtkCit()
    {
        return UtilTools.DeCodeFloat(this.m_CirRate2);
    }

    /// <summary>
    /// Crit multiplier, 1.5 unless a build or buff changed it.
    /// </summary>
    public float GetCirHurtAdd()
    {
        return UtilTools.DeCodeFloat(this.m_CirMutiple2);
    }

    public void SetCirHurtAdd(float _db)
    {
        this.m_CirMutiple2 = UtilTools.EnCodeFloat(_db);
    }

    /// <summary>
    /// Effective speed: speed raised by haste in ten-thousandths, then averaged with 100. Speed 80
    /// with haste 2500 gives 80 × 1.25 = 100, then (100 + 100) / 2 = 100; speed 60 with no haste
    /// gives 80.
    /// </summary>
    public float GetCurSpeed()
    {
        float haste = GetHaste();
        float pre = haste / 10000.0f;
        return (GetSpeed() * (1 + pre) + HP_ADD_BY_STR) / 2.0f;
    }

    /// <summary>
    /// Adds a delta in the same ten-thousandth scale as the stored haste.
    /// </summary>
    public void ChangeHaste(float _Haste)
    {
        float th = this.GetHaste();
        th += _Haste;

        this.SetHaste(th);
    }

    public void SetHaste(float _db)
    {
        this.m_Haste2 = UtilTools.EnCodeFloat(_db);
    }

    public float GetHaste()
    {
        return UtilTools.DeCodeFloat(this.m_Haste2);
    }

    //增减被动生命恢复
    public float GetHpRegeneration()
    {
        return UtilTools.DeCodeFloat(this.m_HpRegeneration2);
    }

    public void SetHpRegeneration(float _hr)
    {
        this.m_HpRegeneration2 = UtilTools.EnCodeFloat(_hr);
    }

    public void ChangeHpRegeneration(float _Haste)
    {
        float th = this.GetHpRegeneration();
        th += _Haste;

        this.SetHpRegeneration(th);
    }

    /// <summary>
    /// Changes only the current fly type; m_OrFlyType keeps the original for ReSetFlyType.
    /// </summary>
    public void ChangeFlyType(UnitFlyType _type)
    {
        this.m_FlyType = _type;
    }

    public void ReSetFlyType()
    {
        this.m_FlyType = this.m_OrFlyType;
    }

    /// <summary>
    /// Saves the current range into m_OrRange before overwriting, so ReSetRange goes back to the
    /// range held just before the latest change.
    /// </summary>
    public void ChangeRange(RangeType _type)
    {
        this.m_OrRange = this.m_Range;
        this.m_Range = _type;
    }

    public void ReSetRange()
    {
        this.m_Range = this.m_OrRange;
    }

    //增减主动速度
    public void SetSpeed(float _db)
    {
        this.m_curSpeed2 = UtilTools.EnCodeFloat(_db);
    }

    public float GetSpeed()
    {
        return UtilTools.DeCodeFloat(this.m_curSpeed2);
    }

    //增减速度
    public void ChangeSpeed(float _value)
    {
        // Adds a delta to base speed; haste is applied only in GetCurSpeed.
        float tmpV = this.GetSpeed();
        tmpV += _value;

        this.SetSpeed(tmpV);
    }

    /// <summary>
    /// Plain int, not encoded and not capped; the base range is unchanged.
    /// </summary>
    public void ChangeAttackRange(int _Range)
    {
        this.m_AttackRange += _Range;
    }

    public UnitFlyType GetFlyType()
    {
        return this.m_FlyType;
    }

    public UnitFlyType GetOrFlyType()
    {
        return this.m_OrFlyType;
    }

    //增减圣洁攻击值
    public void SetSacredAtk(float _SA)
    {
        this.m_sacredAtk2 = UtilTools.EnCodeFloat(_SA);
    }

    public float GetSacredAtk()
    {
        return UtilTools.DeCodeFloat(this.m_sacredAtk2);
    }

    public void ChangeSacredAtk(float _SA)
    {
        float tmpValue = this.GetSacredAtk();
        tmpValue += _SA;
        this.SetSacredAtk(tmpValue);
    }

    //增减直接伤害减免
    public void SetDirectHurtReduce(float _db)
    {
        this.m_DirectHurtReduce2 = UtilTools.EnCodeFloat(_db);
    }

    public float GetDirectHurtReduce()
    {
        return UtilTools.DeCodeFloat(this.m_DirectHurtReduce2);
    }
    #endregion

    #region 数据初始化
    /// <summary>
    /// Sets real and game level together and looks up the max exp for the new level with m_ExpType,
    /// so SetExpType must come first.
    /// </summary>
    public void SetLevel(int _Level)
    {
        this.m_GameLevel = this.m_Level = _Level;
        this.m_MaxExp = ActorDataManager.Instance().GetMaxExp(_Level, m_ExpType);
    }

    public void SetStar(int _Star)
    {
        this.m_GameStar = this.m_Star = _Star;
    }

    public void SetQulity(int _Q)
    {
        this.m_GameQulity = this.m_Qulity = _Q;
    }

    public void SetExpType(int type)
    {
        this.m_ExpType = type;
    }

    /// <summary>
    /// Game level plus hidden level: 30 and 5 give 35.
    /// </summary>
    public int GetRealGamelevel()
    {
        return m_GameLevel + m_HidenLevel;
    }

    public int GetGameLvel()
    {
        return this.m_GameLevel;
    }

    public int GetLevel()
    {
        return this.m_Level;
    }

    public int GetGameQulity()
    {
        return this.m_GameQulity;
    }

    public int GetQulity()
    {
        return this.m_Qulity;
    }

    public int GetGameStar()
    {
        return this.m_GameStar;
    }

    public int GetStar()
    {
        return this.m_Star;
    }

    /// <summary>
    /// 根据最大值计算HP
    /// </summary>
    /// <param name="_MaxHp"></param>
    public void InitHp(int _MaxHp, int perCent = 10000, bool setBase = false)
    {
        // perCent is in ten-thousandths, 10000 meaning full: a max of 5000 with 6000 gives current
        // HP 3000. Max is set first because SetCurHp caps against it.
        if (setBase)
        {
            m_BaseMaxHp = _MaxHp;
        }

        this.SetMaxHp(_MaxHp);
        int tmpHP = (int)((int)_MaxHp * (perCent / 10000.0f));
        this.SetCurHp(tmpHP);
    }

    /// <summary>
    /// Value of one main attribute: quality base plus per-level growth times (level - 1), times the
    /// star multiplier at index star - 1, so star must be at least 1. Base 20, growth 2.5, level 11
    /// and multiplier 1.2 give (20 + 25) × 1.2 = 54.
    /// </summary>
    public static float GetBasePros(MainPro _Pro, ActorData _aData, int _Level, int _Qulity, int _Star)
    {
        int basePro = (int)_Pro;

        ActorQulityData tmpQ = _aData.m_QulityDatas[_Qulity];
        float att = (tmpQ.m_BasePros[basePro] + _aData.m_ProsAdd[basePro] * (_Level - 1)) * _aData.m_StarsAdd[_Star - 1];

        return att;
    }

    /// <summary>
    /// Each static table is indexed by attribute ID minus ProValueType.Strength; IDs outside
    /// Strength to PhyRit return 0. The other Get*Att readers below follow the same rule.
    /// </summary>
    public static float GetLineUpAtt(int proID)
    {
        if (proID > (int)ProValueType.PhyRit || proID < (int)ProValueType.Strength)
        {
            return 0;
        }

        return ActorInfo.s_LinUpModifyAtts[proID - (int)ProValueType.Strength];
    }

    /// <summary>
    /// Rebuilds the lineup table: zeroed first, so a null or empty list leaves all zeros. Each
    /// lineup adds two attribute slots, each worth its value plus its extra value times the lineup
    /// quality: 100 plus 20 × 3 gives 160. _lineupQs must be at least as long as _lineups.
    /// </summary>
    public static void GetLineUpAtts(NList<int> _lineups, NList<int> _lineupQs)
    {
        for (int i = 0; i < ActorInfo.s_LinUpModifyAtts.Length; ++i)
        {
            ActorInfo.s_LinUpModifyAtts[i] = 0;
        }

        if (_lineups == null)
        {
            return;
        }

        if (_lineups.size <= 0)
        {
            return;
        }

        for (int i = 0; i < _lineups.size; ++i)
        {
            int lineUpID = _lineups[i];
            int lineUpQ = _lineupQs[i];

            LineUpData tmpD = ActorDataManager.Instance().GetLineUpData(lineUpID);
            if (tmpD != null)
            {
                // Exactly two attribute entries are read per lineup.
                for (int j = 0; j < 2; ++j)
                {
                    int tmpAttType = tmpD.attTypes[j];
                    if (tmpAttType >= (int)ProValueType.Strength && tmpAttType <= (int)ProValueType.PhyRit)
                    {
                        int tmpIndex = tmpAttType - (int)ProValueType.Strength;
                        ActorInfo.s_LinUpModifyAtts[tmpIndex] += tmpD.attValues[j] + tmpD.attExValue[j] * lineUpQ;
                    }
                }
            }
        }
    }

    public static float GetDestinykAtt(int proID)
    {
        if (proID > (int)ProValueType.PhyRit || proID < (int)ProValueType.Strength)
        {
            return 0;
        }

        return ActorInfo.s_DestinyAtts[proID - (int)ProValueType.Strength];
    }

    /// <summary>
    /// Zeroes the destiny table, then for each destiny item in the LevelSelectData looks up
    /// ActorDestiny by hero ID and item and adds its value to its attribute slot.
    /// </summary>
    public static void GetDestinyAtts(LevelSelectData _lData)
    {
        for (int i = 0; i < ActorInfo.s_DestinyAtts.Length; ++i)
        {
            ActorInfo.s_DestinyAtts[i] = 0;
        }

        if (_lData.m_DestinyList == null || _lData.m_DestinyList.size == 0)
        {
            return;
        }

        for (int i = 0; i < _lData.m_DestinyList.size; ++i)
        {
            int tmpDestinyItem = _lData.m_DestinyList[i];

            // Destiny items with no data are skipped.
            ActorDestiny tmpD = ActorDataManager.Instance().GetActorDestiny(_lData.m_ID, tmpDestinyItem);
            if (tmpD != null)
            {
                int tmpAttType = tmpD.m_att;
                if (tmpAttType >= (int)ProValueType.Strength && tmpAttType <= (int)ProValueType.PhyRit)
                {
                    int tmpIndex = tmpAttType - (int)ProValueType.Strength;
                    ActorInfo.s_DestinyAtts[tmpIndex] += tmpD.m_attValue;
                }
            }
        }
    }

    public static float GetGlyphsAtt(int proID)
    {
        if (proID > (int)ProValueType.PhyRit || proID < (int)ProValueType.Strength)
        {
            return 0;
        }

        return ActorInfo.s_GlyphsModifyAtts[proID - (int)ProValueType.Strength];
    }

    /// <summary>
    /// Zeroes the glyph table and lets the hero info item for _castID write its bonuses into it;
    /// with no hero info the table stays zero.
    /// </summary>
    public static void GetAllGlyphsAtts(int _castID)
    {
        int i = 0;
        for (i = 0; i < s_GlyphsModifyAtts.Length; ++i)
        {
            ActorInfo.s_GlyphsModifyAtts[i] = 0;
        }

        RaltavioHeroInfoItem tmpD = RaltavioGlobal.GetSingleton().GetHeroInfoById(_castID);
        if (tmpD == null)
        {
            return;
        }

        tmpD.GetAllModifyPros(ActorInfo.s_GlyphsModifyAtts);
    }

    /// <summary>
    /// Number of extra attribute lines a glyph unlocks at this strength level; 0 when there is no
    /// config row.
    /// </summary>
    public static int GetGlyphActiveNum(int StrengLevel)
    {
        goods_glyphs_strength gs = goods_glyphsConfigManager.GetSingleton().GetStrength(StrengLevel);
        if (gs != null)
        {
            return gs.activeNum;
        }

        return 0;
    }

    /// <summary>
    /// Scales a glyph's base value by the strength rate in ten-thousandths: value 200 at rate 15000
    /// gives 300. Level 0 or below gives 0 without a config lookup.
    /// </summary>
    public static float GetGlyphBasicAttr(int StrengLevel, int value)
    {
        float bei = 0.0f;
        if (StrengLevel > 0)
        {
            goods_glyphs_strength gs = goods_glyphsConfigManager.GetSingleton().GetStrength(StrengLevel);
            bei = gs.attriRate / 10000.0f;
        }

        return value * bei;
    }

    /// <summary>
    /// Adds glyph bonuses from the LevelSelectData's glyph items. InitByLevelSelectData calls it
    /// with ClearAtts false after RefreshAllSkillFromLevelSelct, so the suit attribute bonuses
    /// written there stay in the table.
    /// </summary>
    public static void GetAllGlyphsAttsFromLevelSelect(LevelSelectData _lData, bool ClearAtts = true)
    {
        if (ClearAtts)
        {
            for (int i = 0; i < ActorInfo.s_GlyphsModifyAtts.Length; ++i)
            {
                ActorInfo.s_GlyphsModifyAtts[i] = 0;
            }
        }

        for (int i = 0; i < _lData.m_HeroGlyphItem.Length; ++i)
        {
            HeroGlyphsItem tmpG = _lData.m_HeroGlyphItem[i];
            if (tmpG == null)
            {
                continue;
            }

            // The goods entry is cast to goods_glyphs, so each glyph item's goodsId must name a
            // glyph.
            goods_glyphs tmpD = (goods_glyphs)DataManager.Instance().GetGoodsFromID(tmpG.goodsId);

            int attType = tmpD.attriType;
            if (attType >= (int)ProValueType.Strength && attType <= (int)ProValueType.PhyRit)
            {
                int tmpIndex = attType - (int)ProValueType.Strength;
                ActorInfo.s_GlyphsModifyAtts[tmpIndex] += GetGlyphBasicAttr(tmpG.strengLevel, tmpD.attriValue);
            }

            // Only the first count lines unlocked by strength level are read, and of those only
            // type 0 lines add attributes; other types are skill lines handled in
            // RefreshAllSkillFromLevelSelct.
            int count = GetGlyphActiveNum(tmpG.strengLevel);
            for (int j = 0; j < count && j < tmpG.attriList.Length; ++j)
            {
                if (tmpG.attriList[j].type == 0)
                {
                    attType = tmpG.attriList[j].attriType;
                    if (attType >= (int)ProValueType.Strength && attType <= (int)ProValueType.PhyRit)
                    {
                        int tmpIndex = attType - (int)ProValueType.Strength;
                        ActorInfo.s_GlyphsModifyAtts[tmpIndex] += tmpG.attriList[j].attriValue;
                    }
                }
            }
        }
    }

    /// <summary>
    /// Applies glyph effects on skills and suit bonuses. First it counts equipped pieces per suit
    /// and applies unlocked skill lines whose type equals the hero ID: attriType -1 raises every
    /// skill's extra level by attriValue, any other value raises only the skill with that ID. Then,
    /// for each suit, it applies every tier whose piece count is met, changing matching skills or
    /// adding to the glyph table.
    /// </summary>
    public static void RefreshAllSkillFromLevelSelct(NList<SkillBase> _List, LevelSelectData _lData, bool ClearAtts = false)
    {
        if (ClearAtts)
        {
            for (int i = 0; i < ActorInfo.s_GlyphsModifyAtts.Length; ++i)
            {
                ActorInfo.s_GlyphsModifyAtts[i] = 0;
            }
        }

        // Cleared each call so counts come only from this LevelSelectData.
        s_EnabledSuit.Clear();
        for (int i = 0; i < _lData.m_HeroGlyphItem.Length; ++i)
        {
            HeroGlyphsItem tmpG = _lData.m_HeroGlyphItem[i];
            if (tmpG == null)
            {
                continue;
            }

            goods_glyphs tmpD = goods_glyphsConfigManager.GetSingleton().GetData(tmpG.goodsId);
            int suitID = 0;
            if (tmpD != null)
            {
                suitID = tmpD.suitId;
            }

            if (suitID > 0)
            {
                if (s_EnabledSuit.ContainsKey(suitID))
                {
                    int tmpC = (int)s_EnabledSuit[suitID];
                    tmpC++;
                    s_EnabledSuit[suitID] = tmpC;
                }
                else
                {
                    s_EnabledSuit[suitID] = 1;
                }
            }

            int count = GetGlyphActiveNum(tmpG.strengLevel);
            for (int j = 0; j < count && j < tmpG.attriList.Length; ++j)
            {
                if (tmpG.attriList[j].type != 0)
                {
                    int tmpSkillID = tmpG.attriList[j].type;
                    int attType = tmpG.attriList[j].attriType;
                    int ExLevel = tmpG.attriList[j].attriValue;
                    if (_lData.m_ID == tmpSkillID)
                    {
                        // -1 means every skill in the list.
                        if (attType == -1)
                        {
                            for (int l = 0; l < _List.size; ++l)
                            {
                                _List[l].ADDExLevel(ExLevel);
                            }
                        }
                        else
                        {

                            for (int k = 0; k < _List.size; ++k)
                            {
                                if (_List[k].m_Data.m_SkillID == attType)
                                {
                                    _List[k].ADDExLevel(ExLevel);
                                    break;
                                }
                            }
                        }
                    }
                }
            }
        }

        // Second pass, after all pieces are counted.
        foreach (int tmpID in s_EnabledSuit.Keys)
        {
            // Suit IDs with no config are skipped.
            glyphs_suit tmpD = goods_glyphsConfigManager.GetSingleton().GetSuit(tmpID);
            if (tmpD == null)
            {
                continue;
            }

            int hadC = (int)s_EnabledSuit[tmpID];

            for (int i = 0; i < tmpD.m_Atts.Count; ++i)
            {
                glyphs_suit_Att tmpAtt = tmpD.m_Atts[i];
                // Tiers are read in order and the loop stops at the first tier needing more
                // pieces, so tiers must be sorted by count: with tiers at 2 and 4 and 3 pieces
                // held, only the 2-piece tier applies.
                if (tmpAtt.count > hadC)
                {
                    break;
                }

                for (int j = 0; j < tmpAtt.m_realAtts.Count; ++j)
                {
                    glyphs_AttBase tmpBase = tmpAtt.m_realAtts[j];
                    // Skill entries change the first skill with the matching ID; attribute entries
                    // add into the glyph table.
                    if (tmpBase.m_type == glyphs_AttBase.ModifyType.SKill)
                    {
                        glyphs_Att_Skill tmpS = (glyphs_Att_Skill)tmpBase;
                        int tmpSkillID = tmpS.m_SkillID;
                        for (int k = 0; k < _List.size; ++k)
                        {
                            if (_List[k].m_Data.m_SkillID == tmpSkillID)
                            {
                                SkillBase.ModiySkillBySuit(_List[k], tmpS.m_SkillPro, tmpS.m_Value, tmpS.m_Pre);
                                break;
                            }
                        }
                    }
                    else if (tmpBase.m_type == glyphs_AttBase.ModifyType.Att)
                    {
                        glyphs_Att_Att tmpA = (glyphs_Att_Att)tmpBase;

                        int attType = tmpA.m_Att;
                        if (attType >= (int)ProValueType.Strength && attType <= (int)ProValueType.PhyRit)
                        {
                            int tmpIndex = attType - (int)ProValueType.Strength;
                            ActorInfo.s_GlyphsModifyAtts[tmpIndex] += tmpA.m_Value;
                        }
                    }
                }
            }
        }
    }

    public static float GetSkillAtt(int proID)
    {
        if (proID > (int)ProValueType.PhyRit || proID < (int)ProValueType.Strength)
        {
            return 0;
        }

        return ActorInfo.s_SkillsModifyAtts[proID - (int)ProValueType.Strength];
    }

    /// <summary>
    /// Extra skill levels recorded in HeroNewSkillUIData for this skill ID, 0 when none.
    /// </summary>
    public static int GetCurSkillLevelItem(int SkillID)
    {
        if (HeroNewSkillUIData.Instance().m_SkillAddInfo.ContainsKey(SkillID))
            return HeroNewSkillUIData.Instance().m_SkillAddInfo[SkillID];
        else
            return 0;
    }

    /// <summary>
    /// Rebuilds the skill table from live passive skills. Only passives flagged m_ModifyAtt count,
    /// and each ATT effect adds its value plus its per-level growth times (level - 1): 50 plus 10 ×
    /// (4 - 1) gives 80.
    /// </summary>
    public static void GetPassiveSKillPros(NList<SkillPassive> _skills, ActorInfo _info)
    {
        for (int i = 0; i < ActorInfo.s_SkillsModifyAtts.Length; ++i)
        {
            ActorInfo.s_SkillsModifyAtts[i] = 0;
        }

        for (int i = 0; i < _skills.size; ++i)
        {
            SkillPassive tmpP = _skills[i];
            if (tmpP == null)
            {
                continue;
            }

            int level = tmpP.GetCurLevel();
            PassiveSkillData tmpD = (PassiveSkillData)tmpP.m_Data;
            if (tmpD != null)
            {
                if (!tmpD.m_ModifyAtt)
                {
                    continue;
                }

                for (int j = 0; j < tmpD.m_effects.Length; ++j)
                {
                    PassiveEffect tmpE = tmpD.m_effects[j];
                    if (tmpE.m_Type == PassiveEffectType.ATT)
                    {
                        AttPassiveEffect tmpA = (AttPassiveEffect)tmpE;

                        int attType = tmpA.m_Att;
                        if (attType >= (int)ProValueType.Strength && attType <= (int)ProValueType.PhyRit)
                        {
                            int tmpIndex = attType - (int)ProValueType.Strength;
                            ActorInfo.s_SkillsModifyAtts[tmpIndex] += tmpA.m_ModifyValue + tmpA.m_ModifyAddByLevel * (level - 1);
                        }
                        else if (attType == (int)ProValueType.SkillAttackType)
                        {
                            // An ATT effect on SkillAttackType does not go into the table; it sets
                            // the actor's unit class to the effect value instead, when _info is
                            // given.
                            if (_info != null)
                            {
                                _info.m_Class = (UnitClass)tmpA.m_ModifyValue;
                            }
                        }
                    }
                }
            }
        }

    }

    /// <summary>
    /// Same table built from saved skill items instead of live skills. The level is the item level
    /// plus the HeroNewSkillUIData extra plus the hero info's level add, and only skill data of
    /// Passive type is read.
    /// </summary>
    public static void GetPassiveSKillPros(MyHeroSkillItem[] skills, RaltavioHeroInfoItem _bInfo, int _HeroID)
    {
        for (int i = 0; i < ActorInfo.s_SkillsModifyAtts.Length; ++i)
        {
            ActorInfo.s_SkillsModifyAtts[i] = 0;
        }

        for (int i = 0; i < skills.Length; ++i)
        {
            MyHeroSkillItem tmpP = skills[i];
            if (tmpP == null)
            {
                continue;
            }

            int tmpSkillID = skills[i].skillId;
            // Slots with a skill ID of zero or below are skipped.
            if (tmpSkillID <= 0)
            {
                continue;
            }

            int tmpAdd = 0;
            if (_bInfo != null)
            {
                tmpAdd = _bInfo.GetSkillLevelAdd(tmpSkillID, _HeroID);
            }

            int level = skills[i].level + GetCurSkillLevelItem(skills[i].skillId) + tmpAdd;

            SkillDataBase tmpD = SkillDataManager.Instance().GetSkillData(tmpSkillID);
            if (tmpD != null && tmpD.m_sType == SkillDataType.Passive)
            {
                PassiveSkillData tmpD2 = (PassiveSkillData)tmpD;
                if (!tmpD2.m_ModifyAtt)
                {
                    continue;
                }

                for (int j = 0; j < tmpD2.m_effects.Length; ++j)
                {
                    PassiveEffect tmpE = tmpD2.m_effects[j];
                    if (tmpE.m_Type == PassiveEffectType.ATT)
                    {
                        AttPassiveEffect tmpA = (AttPassiveEffect)tmpE;

                        int attType = tmpA.m_Att;
                        if (attType >= (int)ProValueType.Strength && attType <= (int)ProValueType.PhyRit)
                        {
                            int tmpIndex = attType - (int)ProValueType.Strength;
                            ActorInfo.s_SkillsModifyAtts[tmpIndex] += tmpA.m_ModifyValue + tmpA.m_ModifyAddByLevel * (level - 1);
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// Artifact table from the LevelSelectData's own list; null data or list leaves all zeros.
    /// </summary>
    public static void GetAllShenQIPros2(LevelSelectData _lData)
    {
        for (int i = 0; i < ActorInfo.s_ShenQiModifyAtts.Length; ++i)
        {
            ActorInfo.s_ShenQiModifyAtts[i] = 0;
        }

        if (_lData == null || _lData.m_ShenQiList == null)
        {
            return;
        }

        int count = _lData.m_ShenQiList.Count;
        for(int i = 0; i < count; ++i)
        {
            common.AttriTypeValueItem tmpS = (common.AttriTypeValueItem)_lData.m_ShenQiList[i];

            if (tmpS != null)
            {
                int tmpAttriType = tmpS.attriType;
                if (tmpAttriType >= (int)ProValueType.Strength && tmpAttriType <= (int)ProValueType.PhyRit)
                {
                    int tmpIndex = tmpAttriType - (int)ProValueType.Strength;
                    ActorInfo.s_ShenQiModifyAtts[tmpIndex] += tmpS.attriValue;
                }
            }
        }
    }

    public static float GetShenQiAtt(int proID)
    {
        if (proID > (int)ProValueType.PhyRit || proID < (int)ProValueType.Strength)
        {
            return 0;
        }

        return ActorInfo.s_ShenQiModifyAtts[proID - (int)ProValueType.Strength];
    }

    /// <summary>
    /// Artifact table from the artifact list held by ArtifaceUIData rather than from any
    /// LevelSelectData.
    /// </summary>
    public static void GetAllShenQIPros()
    {
        for (int i = 0; i < ActorInfo.s_ShenQiModifyAtts.Length; ++i)
        {
            ActorInfo.s_ShenQiModifyAtts[i] = 0;
        }

        if (ArtifaceUIData.Instance().mArtifaceListData == null)
        {
            return;
        }

        int count = ArtifaceUIData.Instance().mArtifaceListData.artifactList.Count;
        for (int i = 0; i < count; ++i )
        {
            artifact.ArtifactItem tmpS = ArtifaceUIData.Instance().mArtifaceListData.artifactList[i];

            if (tmpS != null)
            {
                int attCount = tmpS.attrList.Count;
                for (int j = 0; j < attCount; ++j)
                {
                    // Every attribute line of every artifact adds its current value.
                    artifact.ArtifactAttrItem tmpItem = (artifact.ArtifactAttrItem)tmpS.attrList[j];

                    int tmpAttriType = tmpItem.attrType;
                    if (tmpAttriType >= (int)ProValueType.Strength && tmpAttriType <= (int)ProValueType.PhyRit)
                    {
                        int tmpIndex = tmpAttriType - (int)ProValueType.Strength;
                        ActorInfo.s_ShenQiModifyAtts[tmpIndex] += tmpItem.curValue;
                    }
                }
            }
        }
    }

    public static float GetEquipAtt(int proID)
    {
        if (proID > (int)ProValueType.PhyRit || proID < (int)ProValueType.Strength)
        {
            return 0;
        }

        return ActorInfo.s_EquipsModifyAtts[proID - (int)ProValueType.Strength];
    }

    /// <summary>
    /// Rebuilds the equipment table. The array position is the slot index used for every config
    /// lookup. A slot's value is its strength value plus quality add; with stars it is scaled by 1
    /// plus the star rate and a fixed star value is added, and a starred slot also adds its star
    /// init attribute.
    /// </summary>
    public static void GetAllItemPros(MHeroEquipItem[] Equips)
    {
        for (int i = 0; i < ActorInfo.s_EquipsModifyAtts.Length; ++i)
        {
            ActorInfo.s_EquipsModifyAtts[i] = 0;
        }

        for (int i = 0; i < Equips.Length; ++i)
        {
            MHeroEquipItem tmpEItem = Equips[i];

            if (tmpEItem == null)
            {
                continue;
            }

            int index = i;
            CardEquipStrAttData tmpCStrAtt = CardEquipDataManager.Instance().GetStrengthAtt(index, tmpEItem.level);
            CardEquipQulityData tmpQAtt = CardEquipDataManager.Instance().GetQulityData(index, tmpEItem.qulity);

            int fixAtt = 0;
            float preAtt = 0;
            // Both rows must exist for the fixed part: strength value 80 plus quality add 20 gives
            // 100.
            if (tmpCStrAtt != null && tmpQAtt != null)
            {
                fixAtt = tmpCStrAtt.m_AttValue + tmpQAtt.m_AttAdd;
                preAtt = fixAtt;
            }

            // 100 with a star rate 0.1 and fixed star value 5 gives 115.
            if (tmpCStrAtt != null && tmpEItem.star > 0)
            {
                float atttemp = CardEquipDataManager.Instance().GetStarAttValuePre(index, tmpEItem.star);
                preAtt = fixAtt * (1 + atttemp);

                int attFix = CardEquipDataManager.Instance().GetStarAttFixValue(index, tmpEItem.star);
                preAtt += attFix;
            }

            if (tmpCStrAtt != null)
            {
                int tmpAttType = tmpCStrAtt.m_Att;
                if (tmpAttType >= (int)ProValueType.Strength && tmpAttType <= (int)ProValueType.PhyRit)
                {
                    int tmpIndex = tmpAttType - (int)ProValueType.Strength;
                    ActorInfo.s_EquipsModifyAtts[tmpIndex] += preAtt;
                }
            }

            // Separate attribute added by any starred slot with a star init row, independent of
            // the rows above.
            if (tmpEItem.star > 0)
            {
                CardEquipStarInitData tmpSInit = CardEquipDataManager.Instance().GetStarInitData(index);
                if (tmpSInit != null)
                {
                    int tmpAttType = tmpSInit.m_Att;
                    if (tmpAttType >= (int)ProValueType.Strength && tmpAttType <= (int)ProValueType.PhyRit)
                    {
                        int tmpIndex = tmpAttType - (int)ProValueType.Strength;
                        ActorInfo.s_EquipsModifyAtts[tmpIndex] += tmpSInit.m_AttValue;
                    }
                }
            }
        }
    }

    public static float GetStarsAtt(int proID)
    {
        if (proID > (int)ProValueType.PhyRit || proID < (int)ProValueType.Strength)
        {
            return 0;
        }

        return ActorInfo.s_StarsModifyAtts[proID - (int)ProValueType.Strength];
    }

    /// <summary>
    /// Adds one star attribute per star reached: star 3 reads entries 0, 1 and 2 of the actor's
    /// star lists.
    /// </summary>
    public static void GetAllStarAtts(ActorData _data, int _star)
    {
        for (int i = 0; i < ActorInfo.s_StarsModifyAtts.Length; ++i)
        {
            ActorInfo.s_StarsModifyAtts[i] = 0;
        }

        for (int i = 0; i < _star; ++i)
        {
            int tmpAttType = _data.m_StarAtts[i];

            if (tmpAttType >= (int)ProValueType.Strength && tmpAttType <= (int)ProValueType.PhyRit)
            {
                int tmpIndex = tmpAttType - (int)ProValueType.Strength;
                ActorInfo.s_StarsModifyAtts[tmpIndex] += _data.m_starAttValues[i];
            }
        }
    }

    /// <summary>
    /// 建筑提升
    /// </summary>
    public static float GetBuildingAtt(int proID)
    {
        if (proID > (int)ProValueType.PhyRit || proID < (int)ProValueType.Strength)
        {
            return 0;
        }

        return ActorInfo.s_BuildingsModifyAtts[proID - (int)ProValueType.Strength];
    }

    /// <summary>
    /// Zeroes the building table and adds each listed building's bonuses at its level.
    /// </summary>
    public static void GetAllBuildingPros(NList<AttBuilding> _bList)
    {
        for (int i = 0; i < ActorInfo.s_BuildingsModifyAtts.Length; ++i)
        {
            ActorInfo.s_BuildingsModifyAtts[i] = 0;
        }

        for (int i = 0; i < _bList.size; ++i)
        {
            GetBuildingPros(_bList[i].buildID, _bList[i].level);
        }
    }

    /// <summary>
    /// Building IDs of zero or below add nothing. A negative level means the building's current
    /// level from TouchManager, or 0 when it is not found; level 0 adds nothing. Each level row
    /// gives two attribute pairs.
    /// </summary>
    public static void GetBuildingPros(int _buildingID, int _level)
    {
        if (_buildingID <= 0)
        {
            return;
        }

        if (_level < 0)
        {
            Building tmpB = TouchManager.GetBuilding(_buildingID);
            if (tmpB != null)
            {
                _level = tmpB.CurLevel;
            }
            else
            {
                _level = 0;
            }
        }

        if (_level == 0)
        {
            return;
        }

        BuildData tmpD = BuildDataManager.Instance().GetBuildData((short)_buildingID);
        if (tmpD != null)
        {
            LevelUpMessage tmpLM = tmpD.GetCurLevelMessage(_level);
            if (tmpLM == null)
            {
                return;
            }

            for (int i = 0; i < 2; ++i)
            {
                int tmpAttType = i == 0 ? tmpLM.addHeroAttType1 : tmpLM.addHeroAttType2;

                if (tmpAttType >= (int)ProValueType.Strength && tmpAttType <= (int)ProValueType.PhyRit)
                {
                    int tmpIndex = tmpAttType - (int)ProValueType.Strength;
                    ActorInfo.s_BuildingsModifyAtts[tmpIndex] += i == 0 ? tmpLM.addHeroAttValue1 : tmpLM.addHeroAttValue2;
                }
            }
        }
    }

    /// <summary>
    /// 图书馆
    /// </summary>
    public static float GetBookAtt(int proID)
    {
        if (proID > (int)ProValueType.PhyRit || proID < (int)ProValueType.Strength)
        {
            return 0;
        }

        return ActorInfo.s_BookModifyAtts[proID - (int)ProValueType.Strength];
    }

    /// <summary>
    /// Zeroes the library table; GetBookPros adds into it.
    /// </summary>
    public static void GetAllBookPros(NList<AttBook> _bList)
    {
        for (int i = 0; i < ActorInfo.s_BookModifyAtts.Length; ++i)
        {
            ActorInfo.s_BookModifyAtts[i] = 0;
        }
    }

    /// <summary>
    /// Adds a library item's two attributes, each value multiplied by _level. The goods entry is
    /// cast to goods_Attr.
    /// </summary>
    public static void GetBookPros(int _bookID, int _level)
    {
        if (_bookID <= 0)
        {
            return;
        }

        goods_base tmpD = DataManager.Instance().GetGoodsFromID(_bookID);
        if (tmpD != null)
        {
            goods_Attr tmpD2 = (goods_Attr)tmpD;

            for (int i = 0; i < 2; ++i)
            {
                int tmpAttType = i == 0 ? tmpD2.attType1 : tmpD2.attType2;

                if (tmpAttType >= (int)ProValueType.Strength && tmpAttType <= (int)ProValueType.PhyRit)
                {
                    int tmpIndex = tmpAttType - (int)ProValueType.Strength;
                    ActorInfo.s_BookModifyAtts[tmpIndex] += i == 0 ? tmpD2.attValue1 * _level : tmpD2.attValue2 * _level;
                }
            }
        }
    }

    public void RefreshData()
    {

    }

    /// <summary>
    /// Zero max exp gives 1. When m_IsLevelUp is set 1 is added, so 30 of 120 after a level-up
    /// gives 1.25.
    /// </summary>
    public void GetExpre2()
    {
        if (this.m_MaxExp == 0)
        {
            this.m_ExpPre2 = 1;
            return;
        }

        this.m_ExpPre2 = (float)this.m_Exp / (float)this.m_MaxExp;

        if (m_IsLevelUp)
        {
            m_ExpPre2 = m_ExpPre2 + 1;
        }
    }

    public void GetExpre()
    {
        if (this.m_MaxExp == 0)
        {
            this.m_ExpPre = 1;
            return;
        }

        this.m_ExpPre = (float)this.m_Exp / (float)this.m_MaxExp;
    }

    /// <summary>
    /// Resets for reuse: buffs cleared, full HP, empty move bar. Stats and skills are not rebuilt.
    /// </summary>
    public void RefreshToInit()
    {
        this.ClearAllBuff();
        this.SetCurHp(this.GetMaxHp());
        this.SetMoveBar(0);
    }

    //计算所有宿主激活的阵列和阵列品质
    public static void GetAllLineups(LevelSelectData[] _lDatas)
    {
        // For every hero in the selection, finds which of its lineups are active and at what
        // quality. A lineup is active when each hero ID in it is this hero or appears somewhere in
        // _lDatas. Its quality is the lowest among members, where this hero counts with its own
        // quality and each other member with the highest quality among matching entries: own 5
        // with partners 3 and 7 gives 3.
        for (int i = 0; i < _lDatas.Length; ++i)
        {
            LevelSelectData tmpL = _lDatas[i];
            if (tmpL == null)
            {
                continue;
            }

            tmpL.m_ActiveLineUps.Clear();
            tmpL.m_ActiveLineUpQulitys.Clear();
            // Reset alongside the lineup lists before they are rebuilt.
            tmpL.m_RaceHurtAdd = 0;

            // The actor data must exist for every non-null entry.
            ActorData tmpAData = ActorDataManager.Instance().GetActorData(tmpL.m_ID);
            if (tmpAData.m_lineups == null || tmpAData.m_lineups.Length <= 0)
            {
                continue;
            }

            for (int j = 0; j < tmpAData.m_lineups.Length; ++j)
            {
                int tmpLineupID = tmpAData.m_lineups[j];
                LineUpData tmpLData = ActorDataManager.Instance().GetLineUpData(tmpLineupID);
                if (tmpLData == null)
                {
                    continue;
                }

                bool isActive = true;
                for (int k = 0; k < tmpLData.Heros.Length; ++k)
                {
                    bool isFind = false;
                    int heroID = tmpLData.Heros[k];
                    if (heroID == tmpAData.m_ID)
                    {
                        isFind = true;
                    }
                    else
                    {
                        for (int l = 0; l < _lDatas.Length; ++l)
                        {
                            LevelSelectData hero = _lDatas[l];
                            if (hero != null && hero.m_ID == heroID)
                            {
                                isFind = true;
                                break;
                            }
                        }

                        if (!isFind)
                        {
                            isActive = false;
                            break;
                        }
                    }
                }

                if (isActive)
                {
                    tmpL.m_ActiveLineUps.Add(tmpLineupID);

                    int activeQ = tmpL.GetQulity();
                    for (int k = 0; k < tmpLData.Heros.Length; ++k)
                    {
                        int heroID = tmpLData.Heros[k];
                        if (heroID == tmpAData.m_ID)
                        {
                            continue;
                        }

                        // A member that appears more than once counts with its best quality.
                        int tmpQ = 0;
                        for (int l = 0; l < _lDatas.Length; ++l)
                        {
                            LevelSelectData hero = _lDatas[l];
                            if (hero != null && hero.m_ID == heroID && hero.GetQulity() > tmpQ)
                            {
                                tmpQ = hero.GetQulity();
                            }
                        }

                        if (tmpQ < activeQ)
                        {
                            activeQ = tmpQ;
                        }
                    }

                    tmpL.m_ActiveLineUpQulitys.Add(activeQ);
                }
            }
        }
    }

    /// <summary>
    /// Writes building tech effects into m_ExtAttAdd: the slot is effectType - 100 and the value is
    /// effectValue / 10000, so type 103 with 500 sets slot 3 to 0.05. Techs or levels with no data
    /// are skipped, and a later tech on the same slot overwrites an earlier one.
    /// </summary>
    public void GetAttAddByBuilding(List<BuildTechItem> _list)
    {
        if (_list == null)
        {
            return;
        }

        int count = _list.Count;
        for (int i = 0; i < count; ++i)
        {
            BuildTechItem tmpI = (BuildTechItem)_list[i];
            BuildTechData tmpD = BuildDataManager.Instance().GetBuildTechData((short)tmpI.techId);
            if (tmpD == null)
            {
                continue;
            }

            BuildTechLevelUpData tmpUD = tmpD.GetLevelUpData(tmpI.techLevel);
            if (tmpUD == null)
            {
                continue;
            }

            int index = tmpUD.effectType;
            float value = tmpUD.effectValue * 0.0001f;

            index = index - 100;
            m_ExtAttAdd[index] = value;
        }
    }

    //根据宿主数据计算基础属性
    public void InitByLevelSelectData(LevelSelectData _lData, int _index, BattleType dataType = BattleType.NORMAL, bool NeedCountFight = false)
    {
        // Builds full battle stats for a hero from its LevelSelectData. It sets identity, level
        // and exp, creates the table skills and lineup skills, applies glyph and equipment skill
        // changes, fills every static bonus table, then for each stat adds table base, attribute
        // conversion, food bonus and flat sources and applies ten-thousandth multipliers. Normal
        // and union raid battles for heroes not listed in m_LevelSelectGuildData take glyph, tech
        // and artifact data from global state; other cases take them from the LevelSelectData.
        m_curFight = 0;
        m_Scale = 1;

        // The lineup lists come from the LevelSelectData, so GetAllLineups must have run for the
        // whole selection first.
        this.m_ActiveLineUps = _lData.m_ActiveLineUps;
        this.m_ActiveLineUpQulitys = _lData.m_ActiveLineUpQulitys;

        this.m_IsLevelUp = false;
        this.m_CaseID = _lData.m_CaseID;
        this.m_ID = (short)_lData.m_ID;
        this.m_GameQulity = this.m_Qulity = _lData.GetQulity();
        this.m_GameLevel = this.m_Level = _lData.GetLevel();
        this.m_GameStar = this.m_Star = _lData.GetStar();
        this.m_Exp = _lData.m_curExp;
        // Actor data looked up by the ID just set; it must exist.
        ActorData tmpData = ActorDataManager.Instance().GetActorData(this.m_ID);
        this.m_MaxExp = ActorDataManager.Instance().GetMaxExp(this.m_Level, tmpData.m_ExpType);

        this.GetExpre();
        this.GetExpre2();

        // Base attributes use the real level, quality and star just set.
        float str = GetBasePros(MainPro.Strength, tmpData, this.m_Level, this.m_Qulity, this.m_Star);
        float agi = GetBasePros(MainPro.Agile, tmpData, this.m_Level, this.m_Qulity, this.m_Star);
        float inti = GetBasePros(MainPro.Intelligence, tmpData, this.m_Level, this.m_Qulity, this.m_Star);

        ActorQulityData tmpQ = tmpData.m_QulityDatas[this.m_Qulity];

        // Runs before skills and stats; it resets the move bar and copies range, class and type
        // data that later steps read.
        InitBaseAdata(tmpData);

        m_SkillList.Clear();
        m_ActiveSkillList.Clear();
        m_PassiveList.Clear();
        m_RingList.Clear();
        this.m_SkillCount = 0;
        this.m_AutoSkillCount = 0;
        int tmpSkillC = tmpData.m_SkillCount;

        // Non-Far units at positions whose index mod 6 is 3 or more get +1 attack range on their
        // active skills: index 4 qualifies, index 7 (mod 6 gives 1) does not.
        bool addRange = false;
        if (tmpData.m_Range != RangeType.Far)
        {
            if (_index % 6 >= 3)
            {
                addRange = true;
            }
        }

        for (int i = 0; i < tmpSkillC; ++i)
        {
            int skillID = tmpData.m_Skills[i];
            int skillQ = tmpData.m_SkillNeedQualitys[i];

            // Stops at the first skill needing a higher quality, so the table skills must be
            // ordered by required quality.
            if (skillQ > this.m_Qulity)
            {
                break;
            }

            int skillLevel = m_Level;
            bool isHero = false;
            for (int j = 0; j < _lData.m_HeroSkillItem.Length; ++j)
            {
                MyHeroSkillItem tmpS = _lData.m_HeroSkillItem[j];
                if (tmpS != null && tmpS.skillId == skillID)
                {
                    skillLevel = tmpS.level;
                    isHero = true;
                    break;
                }
            }

            // The isHero flag is passed as getSkill: a skill with a hero skill item keeps that
            // item's level, while one without starts from the hero level minus the skill's max
            // level, at least 1, so level 30 with max 20 gives 10.
            SkillBase skill = InitSkillByID(skillID, skillLevel, addRange, true, isHero);
            if (skill != null)
            {
                m_SkillList.Add(skill);
                m_SkillCount++;
            }
        }

        //处理列阵技能
        if (this.m_ActiveLineUps != null && this.m_ActiveLineUps.size > 0)
        {
            for (int i = 0; i < this.m_ActiveLineUps.size; ++i)
            {
                int tmpLineUpID = this.m_ActiveLineUps[i];
                // Stored lineup quality is raised by 1 before use.
                int tmpLineUpQ = this.m_ActiveLineUpQulitys[i] + 1;
                LineUpData tmpLData = ActorDataManager.Instance().GetLineUpData(tmpLineUpID);
                int linePos = -1;
                for (int j = 0; j < tmpLData.Heros.Length; ++j)
                {
                    int tmpID = tmpLData.Heros[j];
                    if (tmpID == this.m_ID)
                    {
                        linePos = j;
                        break;
                    }
                }

                if (linePos >= 0)
                {
                    int skillID = tmpLData.addSkill[linePos];
                    // Level is the per-quality level times quality plus 1: 2 × 3 + 1 gives 7.
                    int skillLevel = tmpLData.addSkillLevel[linePos] * tmpLineUpQ + 1;

                    // _SkillType 1 and m_SkillLineID mark these as lineup skills.
                    SkillBase skill = InitSkillByID(skillID, skillLevel, addRange, true, true, 1);
                    if (skill != null)
                    {
                        skill.m_SkillLineID = tmpLineUpID;
                        m_SkillList.Add(skill);
                        m_SkillCount++;
                    }
                }
            }
        }

        // Heroes not listed in m_LevelSelectGuildData in normal and union raid battles get skill
        // changes from their RaltavioGlobal hero info; all others from the LevelSelectData's
        // glyphs, which also clears the glyph table and adds suit attributes.
        if ((dataType == BattleType.NORMAL || dataType == BattleType.UNION_RAID) && !LevelSelectDataManager.m_LevelSelectGuildData.ContainsKey(_lData.m_CaseID))
        {
            RaltavioHeroInfoItem tmpRaltavio = RaltavioGlobal.GetSingleton().GetHeroInfoById(_lData.m_CaseID);
            if (tmpRaltavio != null)
            {
                tmpRaltavio.RefreshAllSkill(m_SkillList, _lData.m_ID);
            }
        }
        else
        {
            RefreshAllSkillFromLevelSelct(m_SkillList, _lData, true);
        }

        // A starred first equipment slot modifies the hero's star-up skill once.
        if (_lData.m_Equip != null && _lData.m_Equip.Length > 0)
        {
            MHeroEquipItem tmpH = _lData.m_Equip[0];
            if (tmpH != null && tmpH.star > 0)
            {
                EquipStarUpSkillData tmpD = CardEquipDataManager.Instance().GetStarUpSkill(_lData.m_ID);
                if (tmpD != null)
                {
                    for (int j = 0; j < m_SkillList.size; ++j)
                    {
                        if (tmpD.m_SkillID == m_SkillList[j].GetSkillID())
                        {
                            SkillBase.ModiySkillBySuit(m_SkillList[j], tmpD.m_SkillPro, tmpD.m_Value, tmpD.m_Pre);
                            break;
                        }
                    }
                }
            }
        }

        // Every static table the stat sums read is filled here, before any sum.
        // GetPassiveSKillPros reads m_PassiveList, so it must follow skill creation and the skill
        // changes above; it may also overwrite m_Class.
        GetAllItemPros(_lData.m_Equip);
        GetPassiveSKillPros(m_PassiveList, this);
        GetLineUpAtts(_lData.m_ActiveLineUps, _lData.m_ActiveLineUpQulitys);
        GetDestinyAtts(_lData);
        GetAllStarAtts(tmpData, _lData.GetStar());

        // Same split as for skills. The else branch adds glyph attributes on top of the suit
        // values already in the table.
        if ((dataType == BattleType.NORMAL || dataType == BattleType.UNION_RAID) && !LevelSelectDataManager.m_LevelSelectGuildData.ContainsKey(_lData.m_CaseID))
        {
            GetAttAddByBuilding(BuildTechUI.sTechList);
            GetAllGlyphsAtts(_lData.m_CaseID);
            GetAllShenQIPros();
        }
        else
        {
            GetAttAddByBuilding(_lData.m_TeachList);
            GetAllGlyphsAttsFromLevelSelect(_lData, false);
            GetAllShenQIPros2(_lData);
        }

        // Building and library tables come from the LevelSelectData on both paths.
        GetAllBuildingPros(_lData.m_AttBuildingList);
        GetAllBookPros(_lData.m_AttBookList);

        // Main attributes add equipment, skill, glyph and lineup sources only; the other tables do
        // not add to them.
        float equStr = GetEquipAtt((int)ProValueType.Strength);
        float equAgi = GetEquipAtt((int)ProValueType.Agility);
        float equInt = GetEquipAtt((int)ProValueType.Intelligence);

        float skillStr = GetSkillAtt((int)ProValueType.Strength);
        float skillAgi = GetSkillAtt((int)ProValueType.Agility);
        float skillInt = GetSkillAtt((int)ProValueType.Intelligence);

        float GlyStr = GetGlyphsAtt((int)ProValueType.Strength);
        float GlyAgi = GetGlyphsAtt((int)ProValueType.Agility);
        float GlyInt = GetGlyphsAtt((int)ProValueType.Intelligence);

        float ListStr = GetLineUpAtt((int)ProValueType.Strength);
        float ListAgi = GetLineUpAtt((int)ProValueType.Agility);
        float ListInt = GetLineUpAtt((int)ProValueType.Intelligence);

        m_str = str + equStr + skillStr + GlyStr + ListStr;
        m_agi = agi + equAgi + skillAgi + GlyAgi + ListAgi;
        m_int = inti + equInt + skillInt + GlyInt + ListInt;

        // Food bonuses scale the actor's per-level growth values, not the attribute totals:
        // strength growth 3 with an HP rate 2 gives 3 × 100 × 2 = 600 HP. The attack bonus uses
        // the growth of the main attribute. With no food row every bonus is 0.
        BuildHeroBuildFoodLevelInfo tmpBuildF = BuildFoodDataManager.Instance().GetCurBuildFoodLevelInfo(_lData.m_LoyaltyQuality, _lData.m_LoyaltyLevel);
        float fhpFromFood = 0;
        float fAtkFromFood = 0;
        float fhpReFromFood = 0;
        float fdefFromFood = 0;
        float fpenFromFood = 0;
        float fciritFromFood = 0;
        float fhasteFromFood = 0;
        if (tmpBuildF != null)
        {
            float baseStr = tmpData.m_ProsAdd[(int)MainPro.Strength];
            float baseAgi = tmpData.m_ProsAdd[(int)MainPro.Agile];
            float baseInt = tmpData.m_ProsAdd[(int)MainPro.Intelligence];
            float ca = baseStr;
            if (tmpData.m_MainPro == MainPro.Agile)
            {
                ca = baseAgi;
            }
            else if (tmpData.m_MainPro == MainPro.Intelligence)
            {
                ca = baseInt;
            }

            var xxx = tmpBuildF.m_AtkRate;
            fAtkFromFood = ca * xxx * (ATK_ADD_BY_PRO);

            var cfa = tmpBuildF.m_hpRate;
            fhpFromFood = baseStr * (HP_ADD_BY_STR) * cfa;

            var cfb = tmpBuildF.m_HpReStoreRate;
            fhpReFromFood = baseStr * cfb * (HPReg_ADD_BY_STR);

            var cfc = tmpBuildF.m_HpArmorRate;
            fdefFromFood = baseAgi * cfc * (DEF_ADD_BY_AGI);

            var cfd = tmpBuildF.m_PenetrateRate;
            fpenFromFood = cfd * baseInt * (Pen_ADD_BY_INT);

            var cfe = tmpBuildF.m_CritRateRate;
            fciritFromFood = baseInt * cfe * (CIR_ADD_BY_INT);

            var cff = tmpBuildF.m_FastRate;
            fhasteFromFood = baseAgi * HASTE_ADD_BY_AGI * (cff);
        }

        // Max HP is strength × 100 plus the quality row's HP plus every flat source and food, then
        // multiplied by 1 plus the summed multiples in ten-thousandths: strength 50, quality HP
        // 1000 and flats 500 give 6500, and multiples of 2000 give 7800.
        float fhp = m_str * HP_ADD_BY_STR + tmpQ.m_MaxHp;
        float ehp2 = GetEquipAtt((int)ProValueType.FulldHealth);
        float ehp3 = GetSkillAtt((int)ProValueType.FulldHealth);
        float ehp5 = GetGlyphsAtt((int)ProValueType.FulldHealth);
        float ehp4 = GetLineUpAtt((int)ProValueType.FulldHealth);
        float ehp7 = GetBuildingAtt((int)ProValueType.FulldHealth);
        float ehp8 = GetBookAtt((int)ProValueType.FulldHealth);
        float ehp10 = GetDestinykAtt((int)ProValueType.FulldHealth);
        float ehp6 = GetStarsAtt((int)ProValueType.FulldHealth);
        float ehp9 = GetShenQiAtt((int)ProValueType.FulldHealth);

        float ehp = (float)(fhp + ehp2 + ehp3 + ehp5 + ehp4 + ehp7 + ehp8 + fhpFromFood + ehp10 + ehp6 + ehp9);

        float per9 = GetEquipAtt((int)ProValueType.HealthMutiple);
        float per10 = GetSkillAtt((int)ProValueType.HealthMutiple);
        float per11 = GetGlyphsAtt((int)ProValueType.HealthMutiple);
        float permult1 = GetLineUpAtt((int)ProValueType.HealthMutiple);
        float per12 = GetBuildingAtt((int)ProValueType.HealthMutiple);
        float per13 = GetBookAtt((int)ProValueType.HealthMutiple);
        float per14 = GetDestinykAtt((int)ProValueType.HealthMutiple);
        float per15 = GetStarsAtt((int)ProValueType.HealthMutiple);
        float per16 = GetShenQiAtt((int)ProValueType.HealthMutiple);

        float persum = per9 + per10 + per11 + permult1 + per12 + per13 + per14 + per15 + per16;
        persum = persum * 0.0001f;

        ehp = ehp * (1 + persum);

        // Current HP starts at the LevelSelectData's HP percent in ten-thousandths, and the max is
        // recorded as base.
        InitHp((int)ehp, _lData.m_CurHpPercent, true);

        // Speed is the quality row plus flat sources only, with no multiplier.
        float speed1 = tmpQ.m_Speed;

        float speed9 = GetEquipAtt((int)ProValueType.Speed);
        float speed10 = GetSkillAtt((int)ProValueType.Speed);
        float speed12 = GetGlyphsAtt((int)ProValueType.Speed);

        float speed15 = GetLineUpAtt((int)ProValueType.Speed);

        float speed16 = GetBuildingAtt((int)ProValueType.Speed);


        float speed18 = GetBookAtt((int)ProValueType.Speed);
        float speed19 = GetDestinykAtt((int)ProValueType.Speed);
        float speed20 = GetStarsAtt((int)ProValueType.Speed);
        float speed21 = GetShenQiAtt((int)ProValueType.Speed);

        speed1 = speed1 + speed9 + speed10 + speed12 + speed15 + speed16 + speed18 + speed19 + speed20 + speed21;

        SetSpeed(speed1);

        // Attack scales from the main attribute named by the actor data.
        float pro1 = m_str;
        if (tmpData.m_MainPro == MainPro.Agile)
        {
            pro1 = m_agi;
        }
        else if (tmpData.m_MainPro == MainPro.Intelligence)
        {
            pro1 = m_int;
        }

        //攻击力 = 攻击力格*10+装备*宝石+技能+图鉴+星级
        float skillAtk = tmpQ.m_Attack;
        // Quality attack plus flat sources and food, plus main attribute × 10, times (10000 +
        // multiples) / 10000: 100 plus 50 plus 40 × 10 gives 550, and multiples of 1000 give 605.
        float hurt1 = GetEquipAtt((int)ProValueType.Attack);
        float hurt3 = GetSkillAtt((int)ProValueType.Attack);
        float hujured = GetLineUpAtt((int)ProValueType.Attack);
        float hurt5 = GetGlyphsAtt((int)ProValueType.Attack);
        float hurt8 = GetBuildingAtt((int)ProValueType.Attack);
        float hurt9 = GetBookAtt((int)ProValueType.Attack);
        float hurt10 = GetDestinykAtt((int)ProValueType.Attack);
        float hurt11 = GetStarsAtt((int)ProValueType.Attack);
        float hurt12 = GetShenQiAtt((int)ProValueType.Attack);
        skillAtk = skillAtk + hurt3 + hurt1 + hurt5 + hujured + hurt8 + hurt9 + hurt10 + hurt11 + hurt12 + fAtkFromFood;

        float perinc = GetEquipAtt((int)ProValueType.AttackMutiple);
        float per4 = GetSkillAtt((int)ProValueType.AttackMutiple);
        float per6 = GetLineUpAtt((int)ProValueType.AttackMutiple);
        float per10a = GetGlyphsAtt((int)ProValueType.AttackMutiple);
        float per11a = GetBuildingAtt((int)ProValueType.AttackMutiple);
        float per12a = GetBookAtt((int)ProValueType.AttackMutiple);
        float per13a = GetDestinykAtt((int)ProValueType.AttackMutiple);
        float per14a = GetStarsAtt((int)ProValueType.AttackMutiple);
        float per15a = GetShenQiAtt((int)ProValueType.AttackMutiple);


        float persent = 10000 + per4 + perinc + per10a + per6 + per11a + per12a + per13a + per14a + per15a;
        persent = persent * 0.0001f;

        // The attribute part is added before the multiplier, so it is scaled too.
        skillAtk = skillAtk + pro1 * ATK_ADD_BY_PRO;
        skillAtk = skillAtk * persent;

        // Recorded as base attack for GetProValue.
        SetAttack(skillAtk, true);

        //防御力
        float skillDefence = tmpQ.m_Defence + m_agi * DEF_ADD_BY_AGI;

        // Defence follows the same pattern from quality defence plus agility × 5, with food, and
        // is recorded as base defence.
        float def1 = GetEquipAtt((int)ProValueType.Defence);
        float def3 = GetSkillAtt((int)ProValueType.Defence);
        float def6 = GetLineUpAtt((int)ProValueType.Defence);
        float def9 = GetGlyphsAtt((int)ProValueType.Defence);
        float def12 = GetBuildingAtt((int)ProValueType.Defence);
        float def13 = GetBookAtt((int)ProValueType.Defence);
        float def14 = GetDestinykAtt((int)ProValueType.Defence);
        float def15 = GetStarsAtt((int)ProValueType.Defence);
        float def16 = GetShenQiAtt((int)ProValueType.Defence);

        skillDefence = skillDefence + def3 + def1 + def9 + def6 + def12 + def13 + fdefFromFood + def14 + def15 + def16;

        float per17 = GetEquipAtt((int)ProValueType.DefenceMutiple);
        float per18 = GetSkillAtt((int)ProValueType.DefenceMutiple);
        float per19 = GetLineUpAtt((int)ProValueType.DefenceMutiple);
        float per20 = GetGlyphsAtt((int)ProValueType.DefenceMutiple);
        float per21 = GetBuildingAtt((int)ProValueType.DefenceMutiple);
        float per22 = GetBookAtt((int)ProValueType.DefenceMutiple);
        float per23 = GetDestinykAtt((int)ProValueType.DefenceMutiple);
        float per24 = GetStarsAtt((int)ProValueType.DefenceMutiple);
        float per25 = GetShenQiAtt((int)ProValueType.DefenceMutiple);

        float persent1 = 10000 + per18 + per17 + per20 + per19 + per21 + per22 + per23 + per24 + per25;
        persent1 = persent1 * 0.0001f;

        skillDefence = skillDefence * persent1;

        SetDefence(skillDefence, true);

        // Haste is quality haste plus agility × 0.1, plus flat sources and food, with no
        // multiplier.
        float SkillHaste = tmpQ.m_Haste + m_agi * HASTE_ADD_BY_AGI;

        float ha9 = GetEquipAtt((int)ProValueType.Haste);
        float ha11 = GetSkillAtt((int)ProValueType.Haste);
        float ha13 = GetLineUpAtt((int)ProValueType.Haste);
        float ha14 = GetGlyphsAtt((int)ProValueType.Haste);
        float ha15 = GetBuildingAtt((int)ProValueType.Haste);
        float ha16 = GetBookAtt((int)ProValueType.Haste);
        float ha17 = GetDestinykAtt((int)ProValueType.Haste);
        float ha18 = GetStarsAtt((int)ProValueType.Haste);
        float ha19 = GetShenQiAtt((int)ProValueType.Haste);

        SkillHaste = SkillHaste + ha11 + ha9 + ha14 + ha13 + ha15 + ha16 + fhasteFromFood + ha17 + ha18 + ha19;
        SetHaste(SkillHaste);

        //闪避几率
        float SkillMissRate = tmpQ.m_MissRate;

        // Miss rate: quality value plus flat sources, in the same units as the table values.
        float ser9 = GetEquipAtt((int)ProValueType.MissRate);
        float ser10 = GetSkillAtt((int)ProValueType.MissRate);
        float ser11 = GetLineUpAtt((int)ProValueType.MissRate);
        float ser12 = GetGlyphsAtt((int)ProValueType.MissRate);
        float ser13 = GetBuildingAtt((int)ProValueType.MissRate);
        float ser14 = GetBookAtt((int)ProValueType.MissRate);
        float ser15 = GetDestinykAtt((int)ProValueType.MissRate);
        float ser16 = GetStarsAtt((int)ProValueType.MissRate);
        float ser17 = GetShenQiAtt((int)ProValueType.MissRate);

        SkillMissRate = SkillMissRate + ser10 + ser9 + ser12 + ser11 + ser13 + ser14 + ser15 + ser16 + ser17;

        SetMissRate(SkillMissRate);

        //暴击几率
        float SkillCirRate = tmpQ.m_CirRate + m_int * CIR_ADD_BY_INT;

        // Crit rate: quality value plus intelligence × 0.1, plus sources and food.
        float Cir9 = GetEquipAtt((int)ProValueType.CirRate);
        float Cir10 = GetSkillAtt((int)ProValueType.CirRate);
        float Cir11 = GetLineUpAtt((int)ProValueType.CirRate);
        float Cir12 = GetGlyphsAtt((int)ProValueType.CirRate);
        float Cir13 = GetBuildingAtt((int)ProValueType.CirRate);
        float Cir14 = GetBookAtt((int)ProValueType.CirRate);
        float Cir15 = GetDestinykAtt((int)ProValueType.CirRate);
        float Cir16 = GetStarsAtt((int)ProValueType.CirRate);
        float Cir17 = GetShenQiAtt((int)ProValueType.CirRate);

        SkillCirRate = SkillCirRate + Cir10 + Cir9 + Cir12 + Cir11 + Cir13 + Cir14 + fciritFromFood + Cir15 + Cir16 + Cir17;

        SetAtkCit(SkillCirRate);

        //韧性
        float SkillToughness = tmpQ.m_Toughness;

        // Toughness: quality value plus sources, no multiplier.
        float tou9 = GetEquipAtt((int)ProValueType.Toughness);
        float tou10 = GetSkillAtt((int)ProValueType.Toughness);
        float tou11 = GetGlyphsAtt((int)ProValueType.Toughness);
        float tou12 = GetLineUpAtt((int)ProValueType.Toughness);
        float tou13 = GetBuildingAtt((int)ProValueType.Toughness);
        float tou14 = GetBookAtt((int)ProValueType.Toughness);
        float tou15 = GetDestinykAtt((int)ProValueType.Toughness);
        float tou16 = GetStarsAtt((int)ProValueType.Toughness);
        float tou17 = GetShenQiAtt((int)ProValueType.Toughness);

        SkillToughness = SkillToughness + tou10 + tou9 + tou11 + tou12 + tou13 + tou14 + tou15 + tou16 + tou17;

        SetToughness(SkillToughness);

        //伤害减免
        float SkillHurtReduce = tmpQ.m_HurtReduce;

        // Hurt reduce and damage add sources are ten-thousandths turned into fractions before
        // adding to the quality value: 1500 adds 0.15.
        float hur9 = GetEquipAtt((int)ProValueType.HurtReduce) * 0.0001f;
        float hur10 = GetSkillAtt((int)ProValueType.HurtReduce) * 0.0001f;
        float hur12 = GetGlyphsAtt((int)ProValueType.HurtReduce) * 0.0001f;
        float hur15 = GetLineUpAtt((int)ProValueType.HurtReduce) * 0.0001f;
        float hur17 = GetBuildingAtt((int)ProValueType.HurtReduce) * 0.0001f;
        float hur18 = GetBookAtt((int)ProValueType.HurtReduce) * 0.0001f;
        float hur19 = GetDestinykAtt((int)ProValueType.HurtReduce) * 0.0001f;
        float hur21 = GetStarsAtt((int)ProValueType.HurtReduce) * 0.0001f;
        float hur22 = GetShenQiAtt((int)ProValueType.HurtReduce) * 0.0001f;

        SkillHurtReduce = SkillHurtReduce + hur10 + hur9 + hur12 + hur15 + hur17 + hur18 + hur19 + hur21 + hur22;

        SetHurtReduce(SkillHurtReduce);

        //伤化率
        float SkillDamageAdd = tmpQ.m_DamageAdd;

        float dd1 = GetEquipAtt((int)ProValueType.DamageAdd) * 0.0001f;
        float dd2 = GetSkillAtt((int)ProValueType.DamageAdd) * 0.0001f;
        float dd3 = GetGlyphsAtt((int)ProValueType.DamageAdd) * 0.0001f;
        float dd5 = GetLineUpAtt((int)ProValueType.DamageAdd) * 0.0001f;
        float dd8 = GetBuildingAtt((int)ProValueType.DamageAdd) * 0.0001f;
        float dd9 = GetBookAtt((int)ProValueType.DamageAdd) * 0.0001f;
        float dd10 = GetDestinykAtt((int)ProValueType.DamageAdd) * 0.0001f;
        float dd11 = GetStarsAtt((int)ProValueType.DamageAdd) * 0.0001f;
        float dd12 = GetShenQiAtt((int)ProValueType.DamageAdd) * 0.0001f;

        SkillDamageAdd = SkillDamageAdd + dd2 + dd1 + dd3 + dd5 + dd8 + dd9 + dd10 + dd11 + dd12;
        // Race hurt add is a percent: 15 adds 0.15.
        SkillDamageAdd += _lData.m_RaceHurtAdd * 0.01f;

        // In a union raid the selected boss's extra attribute applies when it names damage add,
        // converted from ten-thousandths.
        if (dataType == BattleType.UNION_RAID && UnionRaidUIData.s_SelectBossInfo != null)
        {
            if (UnionRaidUIData.s_SelectBossInfo.AddAttrType == (int)ProValueType.DamageAdd)
            {
                SkillDamageAdd += UnionRaidUIData.s_SelectBossInfo.AddAttrValue * 0.0001f;
            }
        }


        SetDamageAdd(SkillDamageAdd);

        //暴击倍率
        float SkillCirMutiple = DEFALUT_CIR;

        // Crit multiplier starts at 1.5 and adds sources as fractions: 5000 in total gives 2.0.
        int addCirMul = (int)ProValueType.CirMutiple;
        float cirM9 = GetEquipAtt(addCirMul) * 0.0001f;
        float cirM10 = GetSkillAtt(addCirMul) * 0.0001f;
        float cirM12 = GetGlyphsAtt(addCirMul) * 0.0001f;
        float cirM13 = GetBuildingAtt(addCirMul) * 0.0001f;
        float cirM14 = GetBookAtt(addCirMul) * 0.0001f;
        float cirM15 = GetDestinykAtt(addCirMul) * 0.0001f;
        float cirM17 = GetStarsAtt(addCirMul) * 0.0001f;
        float cirM18 = GetShenQiAtt(addCirMul) * 0.0001f;

        SkillCirMutiple = SkillCirMutiple + cirM10 + cirM9 + cirM12 + cirM13 + cirM14 + cirM15 + cirM17 + cirM18;

        SetCirHurtAdd(SkillCirMutiple);

        //任性
        float SkillHealthRatio = tmpData.m_HealthRatio;

        // Health ratio starts from the actor data, not the quality row.
        int addHealthR = (int)ProValueType.HealthRatio;
        float hr9 = GetEquipAtt(addHealthR) * 0.0001f;
        float hr10 = GetSkillAtt(addHealthR) * 0.0001f;
        float hr11 = GetLineUpAtt(addHealthR) * 0.0001f;
        float hr12 = GetGlyphsAtt(addHealthR) * 0.0001f;
        float hr13 = GetBuildingAtt(addHealthR) * 0.0001f;
        float hr14 = GetBookAtt(addHealthR) * 0.0001f;
        float hr15 = GetDestinykAtt(addHealthR) * 0.0001f;
        float hr17 = GetStarsAtt(addHealthR) * 0.0001f;
        float hr18 = GetShenQiAtt(addHealthR) * 0.0001f;

        SkillHealthRatio = SkillHealthRatio + hr10 + hr9 + hr12 + hr11 + hr13 + hr14 + hr15 + hr17 + hr18;

        SetHealthRatio(SkillHealthRatio);

        //圣洁攻击值
        float SkillsacredAtk = tmpQ.m_SacerdAttack;

        // Sacred attack: quality value plus sources, plus the union raid boss bonus when it names
        // sacred attack.
        float sa9 = GetEquipAtt((int)ProValueType.SacredAtk);
        float sa10 = GetSkillAtt((int)ProValueType.SacredAtk);
        float sa11 = GetGlyphsAtt((int)ProValueType.SacredAtk);
        float sa12 = GetLineUpAtt((int)ProValueType.SacredAtk);
        float sa13 = GetBuildingAtt((int)ProValueType.SacredAtk);
        float sa14 = GetBookAtt((int)ProValueType.SacredAtk);
        float sa15 = GetDestinykAtt((int)ProValueType.SacredAtk);
        float sa16 = GetStarsAtt((int)ProValueType.SacredAtk);
        float sa17 = GetShenQiAtt((int)ProValueType.SacredAtk);

        SkillsacredAtk = SkillsacredAtk + sa10 + sa9 + sa11 + sa12 + sa13 + sa14 + sa15 + sa16 + sa17;

        if (dataType == BattleType.UNION_RAID && UnionRaidUIData.s_SelectBossInfo != null)
        {
            if (UnionRaidUIData.s_SelectBossInfo.AddAttrType == (int)ProValueType.SacredAtk)
            {
                SkillsacredAtk += UnionRaidUIData.s_SelectBossInfo.AddAttrValue;
            }
        }

        //增加 神圣倍率 可读策划表
        float SacredMul = 0;

        // The sacred multiple scales sacred attack before storing: 2000 in total gives × 1.2.
        int addSacred = (int)ProValueType.SacredMul;
        float semul9 = GetEquipAtt(addSacred) * 0.0001f;
        float semul10 = GetSkillAtt(addSacred) * 0.0001f;
        float semul11 = GetLineUpAtt(addSacred) * 0.0001f;
        float semul12 = GetGlyphsAtt(addSacred) * 0.0001f;
        float semul13 = GetBuildingAtt(addSacred) * 0.0001f;
        float semul14 = GetBookAtt(addSacred) * 0.0001f;
        float semul15 = GetDestinykAtt(addSacred) * 0.0001f;
        float semul17 = GetStarsAtt(addSacred) * 0.0001f;
        float semul18 = GetShenQiAtt(addSacred) * 0.0001f;

        SacredMul = SacredMul + semul10 + semul9 + semul12 + semul11 + semul13 + semul14 + semul15 + semul17 + semul18;
        SkillsacredAtk = SkillsacredAtk * (1 + SacredMul);

        SetSacredAtk(SkillsacredAtk);

        //神圣防御值
        float SacredDefense = tmpQ.m_Sacreddefense;

        // Sacred defence is summed and scaled by its own multiple the same way, then stored
        // through SetDirectHurtReduce.
        float sar9 = GetEquipAtt((int)ProValueType.SacredRit);
        float sar10 = GetSkillAtt((int)ProValueType.SacredRit);
        float sar17 = GetLineUpAtt((int)ProValueType.SacredRit);
        float sar11 = GetGlyphsAtt((int)ProValueType.SacredRit);
        float sar12 = GetBuildingAtt((int)ProValueType.SacredRit);
        float sar13 = GetBookAtt((int)ProValueType.SacredRit);
        float sar14 = GetDestinykAtt((int)ProValueType.SacredRit);
        float sar15 = GetStarsAtt((int)ProValueType.SacredRit);
        float sar16 = GetShenQiAtt((int)ProValueType.SacredRit);

        SacredDefense = SacredDefense + sar10 + sar9 + sar11 + sar17 + sar12 + sar13 + sar14 + sar15 + sar16;


        //增加伤害减免倍率
        float SacredMulD = 0;

        int addSacredD = (int)ProValueType.SacredReboundMul;
        float semuld9 = GetEquipAtt(addSacredD) * 0.0001f;
        float semuld10 = GetSkillAtt(addSacredD) * 0.0001f;
        float semuld11 = GetLineUpAtt(addSacredD) * 0.0001f;
        float semuld12 = GetGlyphsAtt(addSacredD) * 0.0001f;
        float semuld13 = GetBuildingAtt(addSacredD) * 0.0001f;
        float semuld14 = GetBookAtt(addSacredD) * 0.0001f;
        float semuld15 = GetDestinykAtt(addSacredD) * 0.0001f;
        float semuld17 = GetStarsAtt(addSacredD) * 0.0001f;
        float semuld18 = GetShenQiAtt(addSacredD) * 0.0001f;

        SacredMulD = SacredMulD + semuld10 + semuld9 + semuld12 + semuld11 + semuld13 + semuld14 + semuld15 + semuld17 + semuld18;
        SacredDefense = SacredDefense * (1 + SacredMulD);

        SetDirectHurtReduce(SacredDefense);

        //伤害反弹
        float SkiilDamageBack = tmpQ.m_DamageBack;

        // Damage back stays in ten-thousandths; GetHurtBack divides later.
        float da9 = GetEquipAtt((int)ProValueType.DamageBack);
        float da10 = GetSkillAtt((int)ProValueType.DamageBack);
        float da11 = GetLineUpAtt((int)ProValueType.DamageBack);
        float da12 = GetGlyphsAtt((int)ProValueType.DamageBack);
        float da14 = GetBuildingAtt((int)ProValueType.DamageBack);
        float da15 = GetBookAtt((int)ProValueType.DamageBack);
        float da16 = GetDestinykAtt((int)ProValueType.DamageBack);
        float da17 = GetStarsAtt((int)ProValueType.DamageBack);
        float da18 = GetShenQiAtt((int)ProValueType.DamageBack);

        SkiilDamageBack = SkiilDamageBack + da10 + da9 + da12 + da11 + da14 + da15 + da16 + da17 + da18;

        SetDamageBack(SkiilDamageBack);

        //hp恢复
        float SkillHpRegen = tmpQ.m_HpRegeneration + m_str * HPReg_ADD_BY_STR;

        // HP regeneration: quality value plus strength × 1, plus sources and food.
        float hp9 = GetEquipAtt((int)ProValueType.HpRegeneration);
        float hp10 = GetSkillAtt((int)ProValueType.HpRegeneration);
        float hp11 = GetLineUpAtt((int)ProValueType.HpRegeneration);
        float hp12 = GetGlyphsAtt((int)ProValueType.HpRegeneration);
        float hp14 = GetBuildingAtt((int)ProValueType.HpRegeneration);
        float hp15 = GetBookAtt((int)ProValueType.HpRegeneration);
        float hp16 = GetDestinykAtt((int)ProValueType.HpRegeneration);
        float hp17 = GetStarsAtt((int)ProValueType.HpRegeneration);
        float hp18 = GetShenQiAtt((int)ProValueType.HpRegeneration);

        float SkillHpRe = SkillHpRegen + hp10 + hp9 + hp12 + hp11 + hp14 + hp15 + fhpReFromFood + hp16 + hp17 + hp18;
        SetHpRegeneration(SkillHpRe);

        //吸血
        float SkillSuckBloodLvel = tmpQ.m_SuckBloodLvel;

        // Suck blood stays in ten-thousandths; GetSuckBloodRate divides later.
        float blood9 = GetEquipAtt((int)ProValueType.SuckBlood);
        float blood10 = GetSkillAtt((int)ProValueType.SuckBlood);
        float blood11 = GetLineUpAtt((int)ProValueType.SuckBlood);
        float blood12 = GetGlyphsAtt((int)ProValueType.SuckBlood);
        float blood13 = GetBuildingAtt((int)ProValueType.SuckBlood);
        float blood14 = GetBookAtt((int)ProValueType.SuckBlood);
        float blood15 = GetDestinykAtt((int)ProValueType.SuckBlood);
        float blood16 = GetStarsAtt((int)ProValueType.SuckBlood);
        float blood17 = GetShenQiAtt((int)ProValueType.SuckBlood);

        SkillSuckBloodLvel = SkillSuckBloodLvel + blood10 + blood9 + blood12 + blood11 + blood13 + blood14 + blood15 + blood16 + blood17;

        SetSuckBlood(SkillSuckBloodLvel);

        // Heal effect starts from the actor data and adds sources as fractions.
        float SkillHealEffectY = tmpData.m_HealEffect;

        float he9 = GetEquipAtt((int)ProValueType.HealEffect) * 0.0001f;
        float he10 = GetSkillAtt((int)ProValueType.HealEffect) * 0.0001f;
        float he11 = GetLineUpAtt((int)ProValueType.HealEffect) * 0.0001f;
        float he12 = GetGlyphsAtt((int)ProValueType.HealEffect) * 0.0001f;
        float he13 = GetBuildingAtt((int)ProValueType.HealEffect) * 0.0001f;
        float he14 = GetBookAtt((int)ProValueType.HealEffect) * 0.0001f;
        float he15 = GetDestinykAtt((int)ProValueType.HealEffect) * 0.0001f;
        float he17 = GetStarsAtt((int)ProValueType.HealEffect) * 0.0001f;
        float he18 = GetShenQiAtt((int)ProValueType.HealEffect) * 0.0001f;

        SkillHealEffectY = SkillHealEffectY + he10 + he9 + he12 + he11 + he13 + he14 + he15 + he17 + he18;

        SetHealEffect(SkillHealEffectY);
        //增加穿透加值
        float SkillPenetration = tmpQ.m_Penetrate + m_int * Pen_ADD_BY_INT;

        // Penetration: quality value plus intelligence × 5, plus sources and food.
        float Pen9 = GetEquipAtt((int)ProValueType.Penetration);
        float Pen10 = GetSkillAtt((int)ProValueType.Penetration);
        float Pen11 = GetLineUpAtt((int)ProValueType.Penetration);
        float Pen12 = GetGlyphsAtt((int)ProValueType.Penetration);
        float Pen13 = GetBuildingAtt((int)ProValueType.Penetration);
        float Pen14 = GetBookAtt((int)ProValueType.Penetration);
        float Pen15 = GetDestinykAtt((int)ProValueType.Penetration);
        float Pen16 = GetStarsAtt((int)ProValueType.Penetration);
        float Pen17 = GetShenQiAtt((int)ProValueType.Penetration);

        SkillPenetration = SkillPenetration + Pen10 + Pen9 + Pen12 + Pen11 + Pen13 + Pen14 + fpenFromFood + Pen15 + Pen16 + Pen17;

        SetPenetration(SkillPenetration);


        //魔法标记
        float SkillMagicRit = 0;

        // Magic and physical marks are summed in ten-thousandths and truncated to int before
        // storing.
        float mr1 = GetEquipAtt((int)ProValueType.MagicRit);
        float mr2 = GetSkillAtt((int)ProValueType.MagicRit);
        float mr3 = GetLineUpAtt((int)ProValueType.MagicRit);
        float mr4 = GetGlyphsAtt((int)ProValueType.MagicRit);
        float mr5 = GetBuildingAtt((int)ProValueType.MagicRit);
        float mr6 = GetBookAtt((int)ProValueType.MagicRit);
        float mr7 = GetDestinykAtt((int)ProValueType.MagicRit);
        float mr8 = GetStarsAtt((int)ProValueType.MagicRit);
        float mr9 = GetShenQiAtt((int)ProValueType.MagicRit);


        SkillMagicRit = SkillMagicRit + mr2 + mr1 + mr4 + mr3 + mr5 + mr6 + mr7 + mr8 + mr9;

        SetMagicRit((int)SkillMagicRit);

        //物理标记
        float SkillPhyRit = 0;

        float pr1 = GetEquipAtt((int)ProValueType.PhyRit);
        float pr2 = GetSkillAtt((int)ProValueType.PhyRit);
        float pr3 = GetLineUpAtt((int)ProValueType.PhyRit);
        float pr4 = GetGlyphsAtt((int)ProValueType.PhyRit);
        float pr5 = GetBuildingAtt((int)ProValueType.PhyRit);
        float pr6 = GetBookAtt((int)ProValueType.PhyRit);
        float pr7 = GetDestinykAtt((int)ProValueType.PhyRit);
        float pr8 = GetStarsAtt((int)ProValueType.PhyRit);
        float pr9 = GetShenQiAtt((int)ProValueType.PhyRit);


        SkillPhyRit = SkillPhyRit + pr2 + pr1 + pr4 + pr3 + pr5 + pr6 + pr7 + pr8 + pr9;

        SetPhyRit((int)SkillPhyRit);

        // A case ID of -999 turns off the fight score and clears active skill cooldowns.
        if (m_CaseID == -999)
        {
            NeedCountFight = false;
            ClearAllActiveSkillCD();
        }

        // The score path mirrors the data source chosen above: with glyph data from the
        // LevelSelectData, GetLdataFight is told not to refill the glyph table.
        if (NeedCountFight)
        {
            if ((dataType == BattleType.NORMAL || dataType == BattleType.UNION_RAID) && !LevelSelectDataManager.m_LevelSelectGuildData.ContainsKey(_lData.m_CaseID))
            {
                m_curFight = GetLdataFight(_lData, false);
            }
            else
            {
                m_curFight = GetLdataFight(_lData, true);
            }
        }
    }

    /// <summary>
    /// Creates a skill of the data's type, puts it in the matching typed list and returns it; the
    /// caller adds it to m_SkillList. Returns null for an unknown ID.
    /// </summary>
    public SkillBase InitSkillByID(int skillID, int _level, bool addAtkRange, bool isHeroSKill = false, bool getSkill = true, int _SkillType = 0)
    {
        SkillBase skill = null;
        SkillDataBase tmpBase = SkillDataManager.Instance().GetSkillData(skillID);
        if (tmpBase == null)
        {
            return null;
        }

        if (tmpBase.m_sType == SkillDataType.Active)
        {
            skill = new ActiveSkill();
            // Added to the typed list before its data is set.
            m_ActiveSkillList.Add((ActiveSkill)skill);

            // +1 attack range applies to active skills only.
            if (addAtkRange)
            {
                ((ActiveSkill)skill).m_AttackRangeModify = 1;//+1
            }
        }
        else if (tmpBase.m_sType == SkillDataType.Passive)
        {
            skill = new SkillPassive();
            m_PassiveList.Add((SkillPassive)skill);
        }
        else if (tmpBase.m_sType == SkillDataType.Ring)
        {
            skill = new SkillRing();
            m_RingList.Add((SkillRing)skill);
        }

        skill.m_SkillType = _SkillType;
        skill.SetData(tmpBase);
        // With getSkill false the level is cut by the skill's max level, at least 1: 25 with max
        // 20 gives 5, 12 gives 1.
        if (!getSkill)
        {
            _level = _level - tmpBase.m_MaxLevel;
            if (_level < 1)
            {
                _level = 1;
            }
        }
        
        skill.SetLevel(_level);

        // New skills start visible and not deleted.
        skill.m_isHiden = false;
        skill.m_isDelted = false;
        skill.Init();

        return skill;
    }

    /// <summary>
    /// Like InitSkillByID but adds the skill to no list and sets no range, type or flags;
    /// ReplaceSkill places the result itself.
    /// </summary>
    public SkillBase CreateSkillByID(int skillID, int _level)
    {
        SkillBase skill = null;
        SkillDataBase tmpBase = SkillDataManager.Instance().GetSkillData(skillID);
        if (tmpBase == null)
        {
            return null;
        }

        if (tmpBase.m_sType == SkillDataType.Active)
        {
            skill = new ActiveSkill();
        }
        else if (tmpBase.m_sType == SkillDataType.Passive)
        {
            skill = new SkillPassive();
        }
        else if (tmpBase.m_sType == SkillDataType.Ring)
        {
            skill = new SkillRing();
        }

        skill.SetData(tmpBase);
        skill.SetLevel(_level);
        skill.Init();

        return skill;
    }

    /// <summary>
    /// Copies identity and combat types from actor data. It resets hidden level, be-attack range
    /// and the move bar, sets current and original fly type and range together, and sets m_Hasdying
    /// to true whatever the data holds.
    /// </summary>
    public void InitBaseAdata(ActorData _aData)
    {
        this.m_HidenLevel = 0;
        this.m_BeAttackRange = 0;
        this.m_ShowIcon = this.m_Icon = _aData.m_Icon;
        this.m_ID = _aData.m_ID;
        // ResID is stored as its string form.
        this.m_ResID = _aData.m_ResID.ToString();
        this.SetMoveBar(0);
        this.m_Race = _aData.m_Race;
        this.m_OrFlyType = this.m_FlyType = _aData.m_FlyType;
        this.m_Class = _aData.m_Class;
        this.m_AttackType = _aData.m_AttackType;
        this.m_OrRange = this.m_Range = _aData.m_Range;
        this.m_DefenceType = _aData.m_DefenceType;
        this.m_AttackRange = _aData.m_AttackRange;
        this.m_BaseAttackRange = _aData.m_AttackRange;
        this.m_IsPhysicalImmunity = _aData.m_IsPhysicalImmunity;
        this.m_IsMagicImmunity = _aData.m_IsMagicImmunity;
        this.m_HasCorpse = _aData.m_HasCorpse;
        this.m_Hasdying = true;
        this.m_MainPro = _aData.m_MainPro;
        this.m_ShowName = _aData.m_Name;
        this.m_Food = _aData.m_Food;
    }

    public void InitByHeroData(ActorData _aData, int _Index)
    {
        // Builds plain stats for a hero from table data only, with no bonus tables. It reads the
        // current m_Level, m_Qulity and m_Star, so SetLevel, SetQulity and SetStar must run first.
        // Skills are created at the hero level with no level cut.
        this.m_Scale = 1;

        //计算三围
        float fSTR = GetBasePros(MainPro.Strength, _aData, this.m_Level, this.m_Qulity, this.m_Star);
        float fAGI = GetBasePros(MainPro.Agile, _aData, this.m_Level, this.m_Qulity, this.m_Star);
        float fINT = GetBasePros(MainPro.Intelligence, _aData, this.m_Level, this.m_Qulity, this.m_Star);

        m_str = fSTR;
        m_agi = fAGI;
        m_int = fINT;

        ActorQulityData _qData = _aData.m_QulityDatas[this.m_Qulity];

        // Max HP is strength × 100 plus the quality HP, set full and recorded as base.
        int _maxHp = (int)(m_str * HP_ADD_BY_STR + _qData.m_MaxHp);
        this.InitHp(_maxHp, 10000, true);

        // Called after InitHp; it does not touch HP.
        InitBaseAdata(_aData);

        this.SetHealthRatio(_aData.m_HealthRatio);

        float _HpRegeneration = _qData.m_HpRegeneration + m_str * HPReg_ADD_BY_STR;
        SetHpRegeneration(_HpRegeneration);

        this.SetSuckBlood(_qData.m_SuckBloodLvel);

        float SkillA = m_str;
        if (_aData.m_MainPro == MainPro.Agile)
        {
            SkillA = m_agi;
        }
        else if (_aData.m_MainPro == MainPro.Intelligence)
        {
            SkillA = m_int;
        }

        // Attack is quality attack plus main attribute × 10; defence is quality defence plus
        // agility × 5; both recorded as base.
        this.SetAttack(_qData.m_Attack + SkillA * ATK_ADD_BY_PRO, true);
        this.SetDefence(_qData.m_Defence + fAGI * DEF_ADD_BY_AGI, true);

        //被攻击后反伤
        this.SetDamageBack(_qData.m_DamageBack);
        //伤害增加
        this.SetDamageAdd(_qData.m_DamageAdd);
        //伤害减免
        this.SetHurtReduce(_qData.m_HurtReduce);
        //闪避几率
        this.SetMissRate(_qData.m_MissRate);
        //暴击概率
        this.SetAtkCit(_qData.m_CirRate + fINT * CIR_ADD_BY_INT);
        //韧性
        this.SetToughness(_qData.m_Toughness);
        //暴击倍率默认为1.5
        this.SetCirHurtAdd(DEFALUT_CIR);
        //神圣攻击值
        this.SetSacredAtk(_qData.m_SacerdAttack);
        //魔法标记
        this.SetMagicRit(0);
        //物理标记
        this.SetPhyRit(0);
        //神圣伤害反弹
        this.SetDirectHurtReduce(_qData.m_Sacreddefense);
        //穿透
        this.SetPenetration(_qData.m_Penetrate + fINT * Pen_ADD_BY_INT);
        //速度
        this.SetSpeed(_qData.m_Speed);
        //加速
        this.SetHaste(_qData.m_Haste + fAGI * HASTE_ADD_BY_AGI);

        //技能
        m_SkillCount = 0;
        m_SkillList.Clear();
        m_ActiveSkillList.Clear();
        m_PassiveList.Clear();
        m_RingList.Clear();
        this.m_AutoSkillCount = 0;
        int tmpSkillC = _aData.m_SkillCount;

        // Same position rule as in InitByLevelSelectData.
        bool addRange = false;
        if (_aData.m_Range != RangeType.Far)
        {
            if (_Index % 6 >= 3)
            {
                addRange = true;
            }
        }

        // Skills stop at the first one above the current quality.
        for (int i = 0; i < tmpSkillC; ++i)
        {
            int skillID = _aData.m_Skills[i];
            int skillQ = _aData.m_SkillNeedQualitys[i];

            if (skillQ > this.m_Qulity)
            {
                break;
            }

            SkillBase skill = InitSkillByID(skillID, m_Level, addRange, false);

            if (skill != null)
            {
                m_SkillList.Add(skill);
                m_SkillCount++;
            }
        }

        SetHealEffect(_aData.m_HealEffect);
    }

    /// <summary>
    /// Changes the hidden flag unless the skill is forced visible; the skill stays in every list.
    /// </summary>
    public void HidenOrShowSKill(int _SkillID, bool Hiden)
    {
        SkillBase skill = GetSkillByID(_SkillID);

        if (skill != null)
        {
            if (!skill.m_forceShow)  //强制显示就没有任何效果
            {
                skill.m_isHiden = Hiden;
            }
        }
    }

    /// <summary>
    /// Only flags the skill as deleted; it stays in every list and RecoverSkill clears the flag.
    /// </summary>
    public void DeleteSkill(int _SkillID)
    {
        SkillBase skill = GetSkillByID(_SkillID);

        if (skill != null)
        {
            skill.m_isDelted = true;
        }
    }

    public void RecoverSkill(int _SkillID)
    {
        SkillBase skill = GetSkillByID(_SkillID);

        if (skill != null)
        {
            skill.m_isDelted = false;
        }
    }

    public void AddSkill(int _skillID, int _level, bool _addRange)
    {
        // Does nothing if a skill with this ID, or a normal attack when the ID is 111, already
        // exists.
        if (GetSkillByID((short)_skillID) != null)
        {
            return;
        }

        // getSkill keeps its default, so the level is used as given.
        SkillBase tmpB = this.InitSkillByID(_skillID, _level, _addRange, false);

        if (tmpB != null)
        {
            m_SkillList.Add(tmpB);
            ++m_SkillCount;
        }
    }

    /// <summary>
    /// Removes the first match from m_SkillList and from the active and passive lists, then
    /// decrements m_SkillCount; the ring list is not searched.
    /// </summary>
    public void RemoveSkill(int _skillID)
    {
        for (int i = 0; i < m_SkillList.size; ++i)
        {
            if (m_SkillList[i].GetSkillID() == _skillID)
            {
                m_SkillList.RemoveAt(i);
                break;
            }
        }

        for (int i = 0; i < m_ActiveSkillList.size; ++i)
        {
            if (m_ActiveSkillList[i].GetSkillID() == _skillID)
            {
                m_ActiveSkillList.RemoveAt(i);
                break;
            }
        }

        for (int i = 0; i < m_PassiveList.size; ++i)
        {
            if (m_PassiveList[i].GetSkillID() == _skillID)
            {
                m_PassiveList.RemoveAt(i);
                break;
            }
        }

        --m_SkillCount;
    }

    /// <summary>
    /// Builds stats from NPC data. In a team fight with team NPC data, level and several stats are
    /// scaled by a level delta; in a union raid the actor becomes the tracked boss and starts with
    /// UnionRaidUIData.s_BossHurtPre taken off its HP. Bonus tables are not used.
    /// </summary>
    public void InitByNpcData(NpcData _nData, int _index, BattleType _type = BattleType.NORMAL)
    {
        this.m_BeAttackRange = 0;
        //计算三围
        m_str = m_agi = m_int = 0;
        this.m_ResID = _nData.m_ResID;
        this.m_ShowIcon = this.m_Icon = _nData.m_Icon;

        TeamNpcData _tnData = null;
        if (_type == BattleType.TEAM_FIGHT)
        {
            _tnData = TeamDataManager.Instance().GetTeamNpcData(_nData.m_ID);
        }

        int _level = _nData.m_Level;
        int _deta = 0;
        if (_tnData != null)
        {
            // The delta is the highest role level plus the extra level for the current fight
            // round, minus 1, and the level is delta plus 1: highest level 40 and extra 5 give
            // delta 44 and level 45.
            _deta = TeamUIData.Instance().m_MaxRolelevel + _tnData.m_AddLevel[TeamUIData.Instance().m_curFightTime - 1] - 1;
            _level = _deta + 1;
        }

        if (_deta > 0)
        {

            // Each scaled stat adds its per-level team value times the delta: HP 2000 plus 100 ×
            // 44 gives 6400.
            this.InitHp(_nData.m_MaxHp + _tnData.m_MaxHp * _deta, 10000, true);
        }
        else
        {
            this.InitHp(_nData.m_MaxHp, 10000, true);
        }

        // The boss reference and its full max HP are stored before s_BossHurtPre is subtracted
        // from current HP.
        if (_type == BattleType.UNION_RAID)
        {
            UnionRaidUIData.s_Boss = this;
            UnionRaidUIData.s_BossMaxHp = this.GetMaxHp();
            this.SetCurHp(this.GetHp() - UnionRaidUIData.s_BossHurtPre);
        }

        // SetLevel runs after HP is set and uses m_ExpType for the max exp.
        this.SetLevel(_level);
        this.SetQulity(_nData.m_Qulity);
        this.m_HidenLevel = _nData.m_HidenLevel;
        this.SetMoveBar(0);
        this.m_Race = _nData.m_Race;
        this.SetStar(_nData.m_Star);
        this.m_OrFlyType = this.m_FlyType = _nData.m_FlyType;
        this.m_Class = _nData.m_Class;
        this.m_ID = _nData.m_ID;
        this.SetHealthRatio(_nData.m_HealthRatio);
        float _HpRegeneration = _nData.m_HpRegeneration;
        this.SetHpRegeneration(_HpRegeneration);
        this.SetSuckBlood(_nData.m_SuckBloodLvel);
        this.m_AttackType = _nData.m_AttackType;
        this.m_OrRange = this.m_Range = _nData.m_Range;
        this.m_AttackRange = _nData.m_AttackRange;
        this.m_BaseAttackRange = _nData.m_AttackRange;

        if (_deta > 0)
        {
            this.SetAttack(_nData.m_Attack + _tnData.m_Attack * _deta, true);
        }
        else
        {
            this.SetAttack(_nData.m_Attack, true);
        }
        this.SetDefence(_nData.m_Defence, true);
        this.m_DefenceType = _nData.m_DefenceType;
        this.SetDamageBack(_nData.m_DamageBack);
        if (_deta > 0)
        {
            this.SetDamageAdd(_nData.m_DamageAdd + _tnData.m_HurtAdd * _deta);
        }
        else
        {
            this.SetDamageAdd(_nData.m_DamageAdd);
        }
        if (_deta > 0)
        {
            this.SetHurtReduce(_nData.m_HurtReduce + _tnData.m_HurtReduce * _deta);
        }
        else
        {
            this.SetHurtReduce(_nData.m_HurtReduce);
        }
        this.SetMissRate(_nData.m_MissRate);
        if (_deta > 0)
        {
            this.SetAtkCit(_nData.m_CirRate + _tnData.m_Cir * _deta);
        }
        else
        {
            this.SetAtkCit(_nData.m_CirRate);
        }

        if (_deta > 0)
        {
            this.SetToughness(_nData.m_Toughness + _tnData.m_Touth * _deta);
        }
        else
        {
            this.SetToughness(_nData.m_Toughness);
        }

        this.SetCirHurtAdd(DEFALUT_CIR);
        this.SetSacredAtk(0);
        this.SetMagicRit(0);
        this.SetPhyRit(0);
        this.SetDirectHurtReduce(_nData.m_DirectHurtReduce);
        this.SetPenetration(_nData.m_Penetrate);
        this.m_Scale = _nData.m_Scale;
        this.SetHaste(_nData.m_Haste);
        this.SetSpeed(_nData.m_Speed);

        this.m_SkillCount = 0;
        this.m_AutoSkillCount = 0;
        m_SkillList.Clear();
        m_ActiveSkillList.Clear();
        m_PassiveList.Clear();
        m_RingList.Clear();

        bool addRange = false;
        if (_nData.m_Range != RangeType.Far)
        {
            if (_index % 6 >= 3)
            {
                addRange = true;
            }
        }

        for (int i = 0; i < _nData.m_SkillCount; ++i)
        {
            int skillID = _nData.m_Skills[i];
            int skillLevel = _nData.m_SkillLevels[i];

            // With scaling and known skill data, the skill is created at the NPC's scaled level,
            // at least 1, instead of its table level.
            if (_deta > 0)
            {
                int quickadd = _deta;
                var data = SkillDataManager.Instance().GetSkillData(skillID);
                if (data != null)
                {
                    quickadd = quickadd - data.m_MaxLevel;

                    if (quickadd < skillLevel)
                    {
                        quickadd = skillLevel;
                    }

                    if (_level <= 0)
                    {
                        _level = 1;
                    }

                    skillLevel = _level;
                }
            }
            SkillBase skill = InitSkillByID(skillID, skillLevel, addRange, false);
            if (skill != null)
            {
                m_SkillList.Add(skill);
                m_SkillCount++;
            }
        }

        // Immunity, corpse, dying, main attribute and name come from the NPC data; InitBaseAdata
        // is not used here.
        m_IsPhysicalImmunity = _nData.m_IsPhysicalmmunity;
        m_IsMagicImmunity = _nData.m_IsMagicImmunity;
        m_HasCorpse = _nData.m_HasCorpse;
        m_Hasdying = _nData.m_Hasdying;
        m_MainPro = _nData.m_MainPro;
        m_ShowName = _nData.m_Name;
    }
    #endregion

    /// <summary>
    /// Reads one value by ProValueType ID for formulas; unknown IDs give 0.
    /// </summary>
    public float GetProValue(int basePro)
    {
        switch (basePro)
        {
            case (int)ProValueType.Health:
                return GetHp();
            case (int)ProValueType.MoveBar:
                return m_MoveBar;
            case (int)ProValueType.Strength:
                return m_str;
            case (int)ProValueType.Agility:
                return m_agi;
            case (int)ProValueType.Intelligence:
                return m_int;
            case (int)ProValueType.FulldHealth:
                return GetMaxHp();
            // Missing HP: max 1000 with 350 left gives 650.
            case (int)ProValueType.LossHealth:
                return GetMaxHp() - GetHp();
            case (int)ProValueType.LastHurt:
                return m_lastHurtHp;
            case (int)ProValueType.BackBase:
                return HP_ADD_BY_STR;
            // Remaining move bar to 100, floored at 0: a bar at 70 gives 30.
            case (int)ProValueType.BackMoveBar:
                float tmpV = HP_ADD_BY_STR - GetMoveBar();
                if (tmpV < 0)
                {
                    tmpV = 0;
                }
                return tmpV;
            case (int)ProValueType.LastHurtMp:
                return this.m_lastHurtMp;
            case (int)ProValueType.Defence:
                return GetDefence();
            case (int)ProValueType.Attack:
                return GetAttack();
            case (int)ProValueType.BaseAttack:
                return m_BaseAttack;
            case (int)ProValueType.BaseDef:
                return m_BaseDef;
            case (int)ProValueType.BaseMaxHp:
                return m_BaseMaxHp;
            default:
                return 0;
        }
    }

    /// <summary>
    /// Ticks the first m_SkillCount skills and all backed-up skills, so swapped-out skills keep
    /// cooling down.
    /// </summary>
    public void RefreshSkillCD(float _Time)
    {
        for (int i = 0; i < m_SkillCount; ++i)
        {
            m_SkillList[i].UpdateCDTime(_Time);
        }

        for(int i = 0; i < m_SkillBackUp.size; ++i)
        {
            m_SkillBackUp[i].UpdateCDTime(_Time);
        }
    }

    /// <summary>
    /// Heroes listed in m_LevelSelectGuildData return their stored m_HireFight; others fill the
    /// shared s_FightDetail in score-only mode and return its score, so the value must be read
    /// before the next call reuses it.
    /// </summary>
    public static float GetLdataFight(LevelSelectData _lData, bool bCalGlyph = false)
    {
        if (LevelSelectDataManager.m_LevelSelectGuildData.ContainsKey(_lData.m_CaseID))
        {
            return _lData.m_HireFight;
        }

        if (s_FightDetail == null)
        {
            s_FightDetail = new HeroDetail();
        }

        SetHeroDetail(s_FightDetail, _lData, null, true, bCalGlyph);

        return s_FightDetail.m_FightingCapacity;
    }

    /// <summary>
    /// Splits each stat into a base part and an extra part on the detail, using the same static
    /// tables as the init paths, then adds skill, star and equipment scores to the fight score.
    /// With ChangeList it writes the rise since the last backup; unless OnlyForScore, it then
    /// stores the new totals as the backup.
    /// </summary>
    public static void SetHeroDetail(HeroDetail _detail, LevelSelectData _lData, List<string> ChangeList = null, bool OnlyForScore = false, bool bCalGlyph = false)
    {
        int tmpID = _lData.m_ID;
        ActorData tmpAData = ActorDataManager.Instance().GetActorData(tmpID);

        // Display-only fields are skipped in score mode.
        if (!OnlyForScore)
        {
            _detail.m_AtkRange = tmpAData.m_AttackRange;
            _detail.m_Icon = tmpAData.m_Icon;
            _detail.m_ResID = tmpAData.m_ResID;

            _detail.m_population = tmpAData.m_Food;
            _detail.m_AttackType = tmpAData.m_AttackType;
            _detail.m_DefenceType = tmpAData.m_DefenceType;
        }

        if (!OnlyForScore)
        {
            if (tmpAData.m_lineups != null && tmpAData.m_lineups.Length > 0)
            {
                _detail.m_LinUps = new LineUpData[tmpAData.m_lineups.Length];
                for (int i = 0; i < tmpAData.m_lineups.Length; ++i)
                {
                    _detail.m_LinUps[i] = ActorDataManager.Instance().GetLineUpData(tmpAData.m_lineups[i]);
                }
            }
            else
            {
                _detail.m_LinUps = null;
            }
        }

        int hegerQ = _lData.GetQulity();
        int hegerLevel = _lData.GetLevel();
        int hegerStar = _lData.GetStar();
        _detail.m_MaxExp = ActorDataManager.Instance().GetMaxExp(hegerLevel, tmpAData.m_ExpType);
        ActorQulityData tmpQ = tmpAData.m_QulityDatas[hegerQ];

        int ii = 0;
        // Growth is per-level growth times the star multiplier.
        _detail.m_STRGrow = tmpAData.m_ProsAdd[ii] * tmpAData.m_StarsAdd[hegerStar - 1];
        ii = 1;
        _detail.m_AGIGrow = tmpAData.m_ProsAdd[ii] * tmpAData.m_StarsAdd[hegerStar - 1];
        ii = 2;
        _detail.m_INTGrow = tmpAData.m_ProsAdd[ii] * tmpAData.m_StarsAdd[hegerStar - 1];

        float base1 = GetBasePros(MainPro.Strength, tmpAData, hegerLevel, hegerQ, hegerStar);
        float base2 = GetBasePros(MainPro.Agile, tmpAData, hegerLevel, hegerQ, hegerStar);
        float base3 = GetBasePros(MainPro.Intelligence, tmpAData, hegerLevel, hegerQ, hegerStar);

        RaltavioHeroInfoItem tmpBInfo = null;

        // bCalGlyph skips both the hero info and the glyph refill, so the glyph table keeps its
        // current contents; InitByLevelSelectData passes true after filling it from the
        // LevelSelectData.
        if (!bCalGlyph)
        {
            tmpBInfo = RaltavioGlobal.GetSingleton().GetHeroInfoById(_lData.m_CaseID);
        }

        // Fills equipment, skill, star, destiny, building, library and artifact tables, plus
        // glyphs when allowed; the lineup table is not refilled, so lineup multiples read whatever
        // it holds.
        GetAllItemPros(_lData.m_Equip);
        GetPassiveSKillPros(_lData.m_HeroSkillItem, tmpBInfo, _lData.m_ID);


        if (!bCalGlyph)
        {
            GetAllGlyphsAtts(_lData.m_CaseID);
        }

        GetAllStarAtts(tmpAData, _lData.GetStar());
        GetDestinyAtts(_lData);

        GetAllBuildingPros(_lData.m_AttBuildingList);
        GetAllBookPros(_lData.m_AttBookList);
        GetAllShenQIPros();

        float equStr = GetEquipAtt((int)ProValueType.Strength);
        float equAgi = GetEquipAtt((int)ProValueType.Agility);
        float equInt = GetEquipAtt((int)ProValueType.Intelligence);

        float skillStr = GetSkillAtt((int)ProValueType.Strength);
        float skillAgi = GetSkillAtt((int)ProValueType.Agility);
        float skillInt = GetSkillAtt((int)ProValueType.Intelligence);

        float GlyStr = GetGlyphsAtt((int)ProValueType.Strength);
        float GlyAgi = GetGlyphsAtt((int)ProValueType.Agility);
        float GlyInt = GetGlyphsAtt((int)ProValueType.Intelligence);

        // Base attributes add skill bonuses; equipment and glyph bonuses count as extra.
        _detail.m_STR = base1 + skillStr;
        _detail.m_AGI = base2 + skillAgi;
        _detail.m_INT = base3 + skillInt;

        _detail.m_ExSTR = equStr + GlyStr;
        _detail.m_ExAGI = equAgi + GlyAgi;
        _detail.m_ExINT = equInt + GlyInt;

        // Qualities below 18 read the building requirement from the quality row; at 18 or above
        // the ID is -1 and the level 10000.
        if (hegerQ < 18)
        {
            ActorQulityData tmpQData = tmpAData.m_QulityDatas[hegerQ];
            _detail.m_NeedBuildingID = (short)tmpQData.m_NeedBuilding;
            _detail.m_NeedBuildingLevel = (short)tmpQData.m_NeedBuildingLevel;
        }
        else
        {
            _detail.m_NeedBuildingID = -1;
            _detail.m_NeedBuildingLevel = 10000;
        }

        // Same food bonus as in InitByLevelSelectData.
        BuildHeroBuildFoodLevelInfo tmpBuildF = BuildFoodDataManager.Instance().GetCurBuildFoodLevelInfo(_lData.m_LoyaltyQuality, _lData.m_LoyaltyLevel);
        float fhpFromFood = 0;
        float fAtkFromFood = 0;
        float fhpReFromFood = 0;
        float fdefFromFood = 0;
        float fpenFromFood = 0;
        float fciritFromFood = 0;
        float fhasteFromFood = 0;
        if (tmpBuildF != null)
        {
            float baseStr = tmpAData.m_ProsAdd[(int)MainPro.Strength];
            float baseAgi = tmpAData.m_ProsAdd[(int)MainPro.Agile];
            float baseInt = tmpAData.m_ProsAdd[(int)MainPro.Intelligence];
            float ca = baseStr;
            if (tmpAData.m_MainPro == MainPro.Agile)
            {
                ca = baseAgi;
            }
            else if (tmpAData.m_MainPro == MainPro.Intelligence)
            {
                ca = baseInt;
            }

            var xxx = tmpBuildF.m_AtkRate;
            fAtkFromFood = ca * xxx * (ATK_ADD_BY_PRO);

            var cfa = tmpBuildF.m_hpRate;
            fhpFromFood = baseStr * (HP_ADD_BY_STR) * cfa;

            var cfb = tmpBuildF.m_HpReStoreRate;
            fhpReFromFood = baseStr * cfb * (HPReg_ADD_BY_STR);

            var cfc = tmpBuildF.m_HpArmorRate;
            fdefFromFood = baseAgi * cfc * (DEF_ADD_BY_AGI);

            var cfd = tmpBuildF.m_PenetrateRate;
            fpenFromFood = cfd * baseInt * (Pen_ADD_BY_INT);

            var cfe = tmpBuildF.m_CritRateRate;
            fciritFromFood = baseInt * cfe * (CIR_ADD_BY_INT);

            var cff = tmpBuildF.m_FastRate;
            fhasteFromFood = baseAgi * HASTE_ADD_BY_AGI * (cff);
        }

        //生命值 = 生命格数*100+装备+技能+图鉴+星级
        float hp1 = _detail.m_STR * HP_ADD_BY_STR + tmpQ.m_MaxHp;  

        // Base HP uses base strength, and extra strength adds 100 each to m_Hp too; multiples go
        // into m_ExtHp as m_Hp × multiples / 10000, so 8000 HP with 1500 shows 1200 extra.
        float ehp9 = GetEquipAtt((int)ProValueType.FulldHealth);
        float ehp10 = GetSkillAtt((int)ProValueType.FulldHealth);
        float ehp12 = GetGlyphsAtt((int)ProValueType.FulldHealth);
        float ehp15 = GetStarsAtt((int)ProValueType.FulldHealth);
        float ehp18 = GetShenQiAtt((int)ProValueType.FulldHealth);
        float ehp_pre_512 = _detail.m_ExSTR * HP_ADD_BY_STR;

        _detail.m_Hp = hp1 + ehp10 + ehp15 + ehp_pre_512 + ehp12 + ehp9 + fhpFromFood + ehp18;

        float per1 = GetEquipAtt((int)ProValueType.HealthMutiple);
        float per2 = GetSkillAtt((int)ProValueType.HealthMutiple);
        float per3 = GetGlyphsAtt((int)ProValueType.HealthMutiple);
        float per4 = GetLineUpAtt((int)ProValueType.HealthMutiple);
        float per5 = GetBuildingAtt((int)ProValueType.HealthMutiple);
        float per6 = GetBookAtt((int)ProValueType.HealthMutiple);
        float per7 = GetDestinykAtt((int)ProValueType.HealthMutiple);
        float per8 = GetStarsAtt((int)ProValueType.HealthMutiple);
        float per9 = GetShenQiAtt((int)ProValueType.HealthMutiple);

        float persum = per1 + per2 + per3+ per4 + per5 + per6 + per7 + per8 + per9;
        persum = persum * 0.0001f;

        _detail.m_ExtHp = _detail.m_Hp * persum;     

        //速度 = 速度格子+装备+技能+图鉴
        float speed1 = tmpQ.m_Speed;
        float speed9 = GetEquipAtt((int)ProValueType.Speed);
        float speed10 = GetSkillAtt((int)ProValueType.Speed);
        float speed11 = GetGlyphsAtt((int)ProValueType.Speed);
        float speed17 = GetStarsAtt((int)ProValueType.Speed);
        float speed18 = GetShenQiAtt((int)ProValueType.Speed);

        // Quality, skill and star speed count as base; equipment, glyph and artifact speed as
        // extra.
        _detail.m_Speed = speed1 + speed10 + speed17;
        _detail.m_ExtSpeed = speed9 + speed11 + speed18;

        //攻击力 = 攻击力格*10+装备*宝石+技能+图鉴+星级
        float SAttack = _detail.m_STR;
        // The main attribute is picked separately for the base and extra parts; both count × 10 in
        // attack.
        if (tmpAData.m_MainPro == MainPro.Agile)
        {
            SAttack = _detail.m_AGI;
        }
        else if (tmpAData.m_MainPro == MainPro.Intelligence)
        {
            SAttack = _detail.m_INT;
        }

        float SExAttack = _detail.m_ExSTR;
        if (tmpAData.m_MainPro == MainPro.Agile)
        {
            SExAttack = _detail.m_ExAGI;
        }
        else if (tmpAData.m_MainPro == MainPro.Intelligence)
        {
            SExAttack = _detail.m_ExINT;
        }

        float att1 = tmpQ.m_Attack + SAttack * ATK_ADD_BY_PRO;
        float att9 = GetEquipAtt((int)ProValueType.Attack);
        float att10 = GetSkillAtt((int)ProValueType.Attack);
        float att13 = GetGlyphsAtt((int)ProValueType.Attack);
        float att14 = GetBuildingAtt((int)ProValueType.Attack);
        float att15 = GetBookAtt((int)ProValueType.Attack);
        float att17 = GetStarsAtt((int)ProValueType.Attack);
        float att18 = GetShenQiAtt((int)ProValueType.Attack);

        // Quality 100 with base main 40 and extra main 5 gives 100 + 400 + 50 before flat sources,
        // food and destiny attack are added.
        _detail.m_Attack = att1 + att10 + att14 + att15 + att17 + att9 + att13 + SExAttack * ATK_ADD_BY_PRO + fAtkFromFood + GetDestinykAtt((int)ProValueType.Attack) + att18;

        float perinc = GetEquipAtt((int)ProValueType.AttackMutiple);
        float per11 = GetSkillAtt((int)ProValueType.AttackMutiple);
        float per15 = GetLineUpAtt((int)ProValueType.AttackMutiple);
        float per20 = GetGlyphsAtt((int)ProValueType.AttackMutiple);
        float per21 = GetBuildingAtt((int)ProValueType.AttackMutiple);
        float per22 = GetBookAtt((int)ProValueType.AttackMutiple);
        float per23 = GetDestinykAtt((int)ProValueType.AttackMutiple);
        float per24 = GetStarsAtt((int)ProValueType.AttackMutiple);
        float per25 = GetShenQiAtt((int)ProValueType.AttackMutiple);

        // Unlike InitByLevelSelectData, no 10000 is added to the multiple: it yields only the
        // extra, so 550 attack with 1000 shows 55 extra.
        float persent = per11 + perinc + per20 + per15 + per21 + per22 + per23 + per24 + per25;
        persent = persent * 0.0001f;

        _detail.m_ExtAttack = _detail.m_Attack * persent;

        //防御力
        float skilldef1 = tmpQ.m_Defence + _detail.m_AGI * DEF_ADD_BY_AGI;

        float skilldef9 = GetEquipAtt((int)ProValueType.Defence);
        float skilldef10 = GetSkillAtt((int)ProValueType.Defence);
        // Starts at 0 and is reused for the lineup defence multiple below.
        float skilldef14 = 0;
        float skilldef17 = GetGlyphsAtt((int)ProValueType.Defence);
        float skilldef21 = GetBuildingAtt((int)ProValueType.Defence);
        float skilldef22 = GetBookAtt((int)ProValueType.Defence);
        float skilldef23 = GetDestinykAtt((int)ProValueType.Defence);
        float skilldef24 = GetStarsAtt((int)ProValueType.Defence);
        float skilldef25 = GetShenQiAtt((int)ProValueType.Defence);
        float skilldef26 = _detail.m_ExAGI * DEF_ADD_BY_AGI;

        _detail.m_Defence = skilldef1 + skilldef10 + skilldef21 + skilldef22 + skilldef24 + skilldef9 + skilldef17 + skilldef26 + fdefFromFood + skilldef23 + skilldef25;

        // The same variables are reused to read the defence multiples.
        skilldef9 = GetEquipAtt((int)ProValueType.DefenceMutiple);
        skilldef10 = GetSkillAtt((int)ProValueType.DefenceMutiple);
        skilldef14 = GetLineUpAtt((int)ProValueType.DefenceMutiple);
        skilldef17 = GetGlyphsAtt((int)ProValueType.DefenceMutiple);
        skilldef21 = GetBuildingAtt((int)ProValueType.DefenceMutiple);
        skilldef22 = GetBookAtt((int)ProValueType.DefenceMutiple);
        skilldef23 = GetDestinykAtt((int)ProValueType.DefenceMutiple);
        skilldef24 = GetStarsAtt((int)ProValueType.DefenceMutiple);
        skilldef25 = GetShenQiAtt((int)ProValueType.DefenceMutiple);
        persent = skilldef10 + skilldef9 + skilldef17 + skilldef14 + skilldef21 + skilldef22 + skilldef23 + skilldef24 + skilldef25;

        persent = persent * 0.0001f;

        // Extra defence is m_Defence times the summed multiples in ten-thousandths.
        _detail.m_ExtDefence = _detail.m_Defence * persent;

        //加速率 = 速度格子+装备+技能+图鉴
        float ha1 = tmpQ.m_Haste + _detail.m_AGI * HASTE_ADD_BY_AGI;

        float ha9 = GetEquipAtt((int)ProValueType.Haste);
        float ha10 = GetSkillAtt((int)ProValueType.Haste);
        float ha12 = GetGlyphsAtt((int)ProValueType.Haste);
        float ha14 = GetBuildingAtt((int)ProValueType.Haste);
        float ha15 = GetBookAtt((int)ProValueType.Haste);
        float ha16 = GetDestinykAtt((int)ProValueType.Haste);
        float ha17 = GetStarsAtt((int)ProValueType.Haste);
        float ha18 = GetShenQiAtt((int)ProValueType.Haste);
        float ha19 = _detail.m_ExAGI * HASTE_ADD_BY_AGI;

        // Base parts take quality, attribute, skill, building, library and star sources;
        // equipment, glyph, extra attribute, food, destiny and artifact go to the extra part. Most
        // stats below split the same way.
        _detail.m_Haste = ha1 + ha10 + ha14 + ha15 + ha17;
        _detail.m_ExHaste = ha9 + ha12 + ha19 + fhasteFromFood + ha16 + ha18;

        //闪避几率
        float ser1 = tmpQ.m_MissRate;

        float ser8 = GetEquipAtt((int)ProValueType.MissRate);
        float ser9 = GetSkillAtt((int)ProValueType.MissRate);
        float ser10 = GetGlyphsAtt((int)ProValueType.MissRate);
        float ser12 = GetBuildingAtt((int)ProValueType.MissRate);
        float ser13 = GetBookAtt((int)ProValueType.MissRate);
        float ser14 = GetDestinykAtt((int)ProValueType.MissRate);
        float ser15 = GetStarsAtt((int)ProValueType.MissRate);
        float ser16 = GetShenQiAtt((int)ProValueType.MissRate);

        // Miss rate split in the same way, without a food term.
        _detail.m_MissRate = ser1 + ser9 + ser12 + ser13 + ser15;
        _detail.m_Ex_MissRate = ser8 + ser10 + ser14 + ser16;

        //暴击几率
        float cir1 = tmpQ.m_CirRate + _detail.m_INT * CIR_ADD_BY_INT;

        float cir9 = GetEquipAtt((int)ProValueType.CirRate);
        float cir10 = GetSkillAtt((int)ProValueType.CirRate);
        float cir12 = GetGlyphsAtt((int)ProValueType.CirRate);
        float cir13 = GetBuildingAtt((int)ProValueType.CirRate);
        float cir14 = GetBookAtt((int)ProValueType.CirRate);
        float cir15 = GetDestinykAtt((int)ProValueType.CirRate);
        float cir16 = GetStarsAtt((int)ProValueType.CirRate);
        float cir17 = GetShenQiAtt((int)ProValueType.CirRate);
        float cir18 = _detail.m_ExINT * CIR_ADD_BY_INT;

        // Crit rate puts extra intelligence × 0.1 and food in the extra part.
        _detail.m_CirRate = cir1 + cir10 + cir13 + cir14 + cir16;
        _detail.m_ExCirRate = cir9 + cir12 + cir18 + fciritFromFood + cir15 + cir17;

        //韧性
        float tou1 = tmpQ.m_Toughness;

        float tou9 = GetEquipAtt((int)ProValueType.Toughness);
        float tou10 = GetSkillAtt((int)ProValueType.Toughness);
        float tou12 = GetGlyphsAtt((int)ProValueType.Toughness);
        float tou16 = GetBuildingAtt((int)ProValueType.Toughness);
        float tou17 = GetBookAtt((int)ProValueType.Toughness);
        float tou18 = GetDestinykAtt((int)ProValueType.Toughness);
        float tou24 = GetStarsAtt((int)ProValueType.Toughness);
        float tou25 = GetShenQiAtt((int)ProValueType.Toughness);

        _detail.m_Toughness = tou1 + tou10 + tou16 + tou17 + tou24;
        _detail.m_ExToughness = tou9 + tou12 + tou18 + tou25;

        //伤害减免
        float hur1 = tmpQ.m_HurtReduce;

        // Ten-thousandth sources are turned into fractions before the split.
        float hur9 = GetEquipAtt((int)ProValueType.HurtReduce) * 0.0001f;
        float hur10 = GetSkillAtt((int)ProValueType.HurtReduce) * 0.0001f;
        float hur12 = GetGlyphsAtt((int)ProValueType.HurtReduce) * 0.0001f;
        float hur17 = GetBuildingAtt((int)ProValueType.HurtReduce) * 0.0001f;
        float hur18 = GetBookAtt((int)ProValueType.HurtReduce) * 0.0001f;
        float hur19 = GetDestinykAtt((int)ProValueType.HurtReduce) * 0.0001f;
        float hur21 = GetStarsAtt((int)ProValueType.HurtReduce) * 0.0001f;
        float hur22 = GetShenQiAtt((int)ProValueType.HurtReduce) * 0.0001f;

        _detail.m_HurtReduce = hur1 + hur10 + hur17 + hur18 + hur21;
        _detail.m_ExHurtReduce = hur9 + hur12 + hur19 + hur22;

        //伤化率
        float dd1 = tmpQ.m_DamageAdd;

        float dd9 = GetEquipAtt((int)ProValueType.DamageAdd) * 0.0001f;
        float dd10 = GetSkillAtt((int)ProValueType.DamageAdd) * 0.0001f;
        float dd12 = GetGlyphsAtt((int)ProValueType.DamageAdd) * 0.0001f;
        float dd17 = GetBuildingAtt((int)ProValueType.DamageAdd) * 0.0001f;
        float dd18 = GetBookAtt((int)ProValueType.DamageAdd) * 0.0001f;
        float dd19 = GetDestinykAtt((int)ProValueType.DamageAdd) * 0.0001f;
        float dd21 = GetStarsAtt((int)ProValueType.DamageAdd) * 0.0001f;
        float dd22 = GetShenQiAtt((int)ProValueType.DamageAdd) * 0.0001f;

        _detail.m_DamageAdd = dd1 + dd10 + dd17 + dd18 + dd21;
        _detail.m_ExDamageAdd = dd9 + dd12 + dd19 + dd22;

        //暴击倍率
        float cirM1 = 0;

        // Starts at 0, not 1.5, so the detail shows only the multiplier's bonus.
        float cirM9 = GetEquipAtt((int)ProValueType.CirMutiple) * 0.0001f;
        float cirM10 = GetSkillAtt((int)ProValueType.CirMutiple) * 0.0001f;
        float cirM12 = GetGlyphsAtt((int)ProValueType.CirMutiple) * 0.0001f;
        float cirM17 = GetBuildingAtt((int)ProValueType.CirMutiple) * 0.0001f;
        float cirM18 = GetBookAtt((int)ProValueType.CirMutiple) * 0.0001f;
        float cirM19 = GetDestinykAtt((int)ProValueType.CirMutiple) * 0.0001f;
        float cirM21 = GetStarsAtt((int)ProValueType.CirMutiple) * 0.0001f;
        float cirM22 = GetShenQiAtt((int)ProValueType.CirMutiple) * 0.0001f;

        _detail.m_CirMutiple = cirM1 + cirM10 + cirM17 + cirM18 + cirM21;
        _detail.m_ExCirMutiple = cirM9 + cirM12 + cirM19 + cirM22;

        //任性
        float hr1 = tmpAData.m_HealthRatio - 1;

        // The actor data ratio minus 1, so the detail shows the gain over a ratio of 1.
        int addHealthR = (int)ProValueType.HealthRatio;
        float hr9 = GetEquipAtt(addHealthR) * 0.0001f;
        float hr10 = GetSkillAtt(addHealthR) * 0.0001f;
        float hr12 = GetGlyphsAtt(addHealthR) * 0.0001f;
        float hr17 = GetBuildingAtt(addHealthR) * 0.0001f;
        float hr18 = GetBookAtt(addHealthR) * 0.0001f;
        float hr19 = GetDestinykAtt(addHealthR) * 0.0001f;
        float hr21 = GetStarsAtt(addHealthR) * 0.0001f;
        float hr22 = GetShenQiAtt(addHealthR) * 0.0001f;

        _detail.m_HealthRatio = hr1 + hr10 + hr17 + hr18 + hr21;
        _detail.m_ExHealthRatio = hr9 + hr12 + hr19 + hr22;

        //神圣 攻击值
        float sa1 = tmpQ.m_SacerdAttack;

        float sa9 = GetEquipAtt((int)ProValueType.SacredAtk);
        float sa10 = GetSkillAtt((int)ProValueType.SacredAtk);
        float sa11 = GetGlyphsAtt((int)ProValueType.SacredAtk);
        float sa13 = GetBuildingAtt((int)ProValueType.SacredAtk);
        float sa14 = GetBookAtt((int)ProValueType.SacredAtk);
        float sa15 = GetDestinykAtt((int)ProValueType.SacredAtk);
        float sa16 = GetStarsAtt((int)ProValueType.SacredAtk);
        float sa17 = GetShenQiAtt((int)ProValueType.SacredAtk);

        // Every sacred attack source counts as base; the multiple gives the extra part.
        _detail.m_sacredAtk = sa1 + sa10 + sa13 + sa14 + sa9 + sa11 + sa15 + sa16 + sa17;

        //SacredMul
        float SacredMul = 0;

        int addSacred = (int)ProValueType.SacredMul;
        float semul9 = GetEquipAtt(addSacred) * 0.0001f;
        float semul10 = GetSkillAtt(addSacred) * 0.0001f;
        float semul12 = GetGlyphsAtt(addSacred) * 0.0001f;
        float semul17 = GetBuildingAtt(addSacred) * 0.0001f;
        float semul18 = GetBookAtt(addSacred) * 0.0001f;
        float semul19 = GetDestinykAtt(addSacred) * 0.0001f;
        float semul21 = GetStarsAtt(addSacred) * 0.0001f;
        float semul22 = GetShenQiAtt(addSacred) * 0.0001f;

        SacredMul = SacredMul + semul9 + semul10 + semul12 + semul17 + semul18 + semul19 + semul21 + semul22;

        // Extra is base times the summed multiple: 300 with 2000 gives 60.
        _detail.m_ExsacredAtk = _detail.m_sacredAtk * SacredMul;

        //神圣 防御值
        float sar1 = tmpQ.m_Sacreddefense;

        float sar9 = GetEquipAtt((int)ProValueType.SacredRit);
        float sar10 = GetSkillAtt((int)ProValueType.SacredRit);
        float sar12 = GetGlyphsAtt((int)ProValueType.SacredRit);
        float sar17 = GetBuildingAtt((int)ProValueType.SacredRit);
        float sar18 = GetBookAtt((int)ProValueType.SacredRit);
        float sar19 = GetDestinykAtt((int)ProValueType.SacredRit);
        float sar21 = GetStarsAtt((int)ProValueType.SacredRit);
        float sar22 = GetShenQiAtt((int)ProValueType.SacredRit);

        _detail.m_sacredRit = sar1 + sar10 + sar17 + sar18 + sar9 + sar12 + sar19 + sar21 + sar22;

        // Sacred defence uses its own multiple for the extra part.
        float SacredMulD = 0;

        int addSacredD = (int)ProValueType.SacredReboundMul;
        float semuld9 = GetEquipAtt(addSacredD) * 0.0001f;
        float semuld10 = GetSkillAtt(addSacredD) * 0.0001f;
        float semuld12 = GetGlyphsAtt(addSacredD) * 0.0001f;
        float semuld17 = GetBuildingAtt(addSacredD) * 0.0001f;
        float semuld18 = GetBookAtt(addSacredD) * 0.0001f;
        float semuld19 = GetDestinykAtt(addSacredD) * 0.0001f;
        float semuld21 = GetStarsAtt(addSacredD) * 0.0001f;
        float semuld22 = GetShenQiAtt(addSacredD) * 0.0001f;

        SacredMulD = SacredMulD + semuld9 + semuld10 + semuld12 + semuld17 + semuld18 + semuld19 + semuld21 + semuld22;

        _detail.m_ExsacredRit = _detail.m_sacredRit * SacredMulD;

        //伤害反弹
        float da1 = tmpQ.m_DamageBack;

        float da9 = GetEquipAtt((int)ProValueType.DamageBack);
        float da10 = GetSkillAtt((int)ProValueType.DamageBack);
        float da12 = GetGlyphsAtt((int)ProValueType.DamageBack);
        float da17 = GetBuildingAtt((int)ProValueType.DamageBack);
        float da18 = GetBookAtt((int)ProValueType.DamageBack);
        float da19 = GetDestinykAtt((int)ProValueType.DamageBack);
        float da21 = GetStarsAtt((int)ProValueType.DamageBack);
        float da22 = GetShenQiAtt((int)ProValueType.DamageBack);

        _detail.m_DamageBack = da1 + da10 + da17 + da18 + da21;
        _detail.m_ExDamageBack = da9 + da12 + da19 + da22;

        //hp恢复
        float hpr1 = tmpQ.m_HpRegeneration + _detail.m_STR * HPReg_ADD_BY_STR;

        float hpr8 = GetEquipAtt((int)ProValueType.HpRegeneration);
        float hpr9 = GetSkillAtt((int)ProValueType.HpRegeneration);
        float hpr11 = GetGlyphsAtt((int)ProValueType.HpRegeneration);
        float hpr16 = GetBuildingAtt((int)ProValueType.HpRegeneration);
        float hpr17 = GetBookAtt((int)ProValueType.HpRegeneration);
        float hpr18 = GetDestinykAtt((int)ProValueType.HpRegeneration);
        float hpr19 = GetStarsAtt((int)ProValueType.HpRegeneration);
        float hpr20 = GetShenQiAtt((int)ProValueType.HpRegeneration);
        float hpr21 = _detail.m_ExSTR * HPReg_ADD_BY_STR;

        // HP regeneration puts extra strength × 1 and food in the extra part.
        _detail.m_HpRegeneration = hpr1 + hpr9 + hpr16 + hpr17 + hpr19;
        _detail.m_ExHpRegeneration = hpr8 + hpr11 + hpr21 + fhpReFromFood + hpr18 + hpr20;

        //吸血
        float bl1 = tmpQ.m_SuckBloodLvel;

        float bl8 = GetEquipAtt((int)ProValueType.SuckBlood);
        float bl9 = GetSkillAtt((int)ProValueType.SuckBlood);
        float bl11 = GetGlyphsAtt((int)ProValueType.SuckBlood);
        float bl16 = GetBuildingAtt((int)ProValueType.SuckBlood);
        float bl17 = GetBookAtt((int)ProValueType.SuckBlood);
        float bl18 = GetDestinykAtt((int)ProValueType.SuckBlood);
        float bl19 = GetStarsAtt((int)ProValueType.SuckBlood);
        float bl20 = GetShenQiAtt((int)ProValueType.SuckBlood);

        _detail.m_SuckBloodLvel = bl1 + bl9 + bl16 + bl17 + bl19;
        _detail.m_ExSuckBloodLvel = bl8 + bl11 + bl18 + bl20;

        //HealthEffect
        float SkillHealEffectY = tmpAData.m_HealEffect - 1;

        // Heal effect starts from the actor data value minus 1, like the health ratio.
        float he1 = GetEquipAtt((int)ProValueType.HealEffect) * 0.0001f;
        float he2 = GetSkillAtt((int)ProValueType.HealEffect) * 0.0001f;
        float he3 = GetGlyphsAtt((int)ProValueType.HealEffect) * 0.0001f;
        float he5 = GetBuildingAtt((int)ProValueType.HealEffect) * 0.0001f;
        float he6 = GetBookAtt((int)ProValueType.HealEffect) * 0.0001f;
        float he7 = GetDestinykAtt((int)ProValueType.HealEffect) * 0.0001f;
        float he8 = GetStarsAtt((int)ProValueType.HealEffect) * 0.0001f;
        float he9 = GetShenQiAtt((int)ProValueType.HealEffect) * 0.0001f;

        SkillHealEffectY = SkillHealEffectY + he2 + he5 + he6 + he8;

        _detail.m_BeHealthRatio = SkillHealEffectY;

        _detail.m_ExBeHealthRatio = he1 + he3 + he7 + he9;

        //穿透
        float pen1 = tmpQ.m_Penetrate + _detail.m_INT * Pen_ADD_BY_INT; 

        float pen9 = GetEquipAtt((int)ProValueType.Penetration);
        float pen10 = GetSkillAtt((int)ProValueType.Penetration);
        float pen12 = GetGlyphsAtt((int)ProValueType.Penetration);
        float pen13 = _detail.m_ExINT * Pen_ADD_BY_INT;
        float pen15 = GetBuildingAtt((int)ProValueType.Penetration);
        float pen16 = GetBookAtt((int)ProValueType.Penetration);
        float pen17 = GetDestinykAtt((int)ProValueType.Penetration);
        float pen18 = GetStarsAtt((int)ProValueType.Penetration);
        float pen19 = GetShenQiAtt((int)ProValueType.Penetration);

        // Base intelligence × 5 goes to the base part; extra intelligence × 5 and food go to the
        // extra part.
        _detail.m_penetrate = pen1 + pen10 + pen15 + pen16 + pen18;
        _detail.m_Expenetrate = pen9 + pen12 + pen13 + fpenFromFood + pen17 + pen19;

        //魔法标记
        float mar1 = 0;

        float mar9 = GetEquipAtt((int)ProValueType.MagicRit);
        float mar10 = GetSkillAtt((int)ProValueType.MagicRit);
        float mar12 = GetGlyphsAtt((int)ProValueType.MagicRit);
        float mar13 = GetLineUpAtt((int)ProValueType.MagicRit);
        float mar14 = GetBuildingAtt((int)ProValueType.MagicRit);
        float mar15 = GetBookAtt((int)ProValueType.MagicRit);
        float mar16 = GetDestinykAtt((int)ProValueType.MagicRit);
        float mar17 = GetStarsAtt((int)ProValueType.MagicRit);
        float mar18 = GetShenQiAtt((int)ProValueType.MagicRit);

        _detail.m_MagicRit = mar1 + mar10 + mar14 + mar15 + mar17;
        _detail.m_ExMagicRit = mar9 + mar12 + mar13 + mar16 + mar18;

        //物理标记
        float par1 = 0;

        float par9 = GetEquipAtt((int)ProValueType.PhyRit);
        float par10 = GetSkillAtt((int)ProValueType.PhyRit);
        float par12 = GetGlyphsAtt((int)ProValueType.PhyRit);
        float par13 = GetLineUpAtt((int)ProValueType.PhyRit);
        float par14 = GetBuildingAtt((int)ProValueType.PhyRit);
        float par15 = GetBookAtt((int)ProValueType.PhyRit);
        float par16 = GetDestinykAtt((int)ProValueType.PhyRit);
        float par17 = GetStarsAtt((int)ProValueType.PhyRit);
        float par18 = GetShenQiAtt((int)ProValueType.PhyRit);

        _detail.m_PhyRit = par1 + par10 + par14 + par15 + par17;
        _detail.m_ExPhyRit = par9 + par12 + par13 +  par16 + par18;

        // Exp and gold factors are 1, with glyph bonuses as extra fractions.
        _detail.m_ExExp = 1;
        _detail.m_ExExExp = GetGlyphsAtt((int)ProValueType.Exp) * 0.0001f;
        _detail.m_ExGold = 1;
        _detail.m_ExExGold = GetGlyphsAtt((int)ProValueType.Gold) * 0.0001f;

        // Skill scores: each learned skill adds its level (item, HeroNewSkillUIData extra and hero
        // info add) times its fight score, plus a fixed extra score: level 5 with score 20 and
        // extra 30 gives 130.
        _detail.m_FightingCapacity = _detail.CountBaseFightCapacity();        

        // Null slots add nothing; a skill with no data adds only the hero info bonus below.
        for (int i = 0; i < _lData.m_HeroSkillItem.Length; ++i)
        {
            MyHeroSkillItem tmpS = _lData.m_HeroSkillItem[i];

            if (tmpS != null)
            {
                int tmpSkillID = 0;
                // tmpSkillID holds the level add returned by GetSkillLevelAdd, 0 without hero
                // info.
                if (tmpBInfo != null)
                {
                    tmpSkillID = tmpBInfo.GetSkillLevelAdd(tmpS.skillId, _lData.m_ID);                     
                }
                SkillDataBase tmpD = SkillDataManager.Instance().GetSkillData(tmpS.skillId);

                if (tmpD != null)
                {
                    _detail.m_FightingCapacity += (tmpS.level + ActorInfo.GetCurSkillLevelItem((int)tmpS.skillId) + tmpSkillID) * tmpD.m_FightScore + tmpD.m_ExFightScore;
                }

                // Any level add from hero info also adds s_RaltavioAddScore once for that skill.
                if (tmpSkillID > 0)
                {
                    _detail.m_FightingCapacity += RaltavioHeroInfoItem.s_RaltavioAddScore;
                }
            }
        }

        //Star
        int tmpS2 = ActorDataManager.Instance().GetHeroStarAddFight(_lData.GetStar(), tmpAData.m_StarType);
        // Star score by star count and star type, plus the star-up skill's score when the first
        // equipment slot has stars.
        _detail.m_FightingCapacity += tmpS2;
        if (_lData.m_Equip != null && _lData.m_Equip[0] != null && _lData.m_Equip[0].star > 0)
        {
            EquipStarUpSkillData tmpED = CardEquipDataManager.Instance().GetStarUpSkill(_lData.m_ID);
            if (tmpED != null)
            {
                _detail.m_FightingCapacity += tmpED.m_exFight;
            }
        }
        // Diff runs before the backup so it compares with the totals stored by the previous call
        // that made a backup.
        if (ChangeList != null)
        {
            DiffHeroDetail(_detail, ChangeList);
        }

        if (!OnlyForScore)
        {
            BackUpHeroDetail(_detail);
        }
    }

    /// <summary>
    /// Stores base plus extra of each stat as the reference for the next DiffHeroDetail.
    /// </summary>
    private static void BackUpHeroDetail(HeroDetail _detail)
    {
        _detail.m_PreSTR = _detail.m_STR + _detail.m_ExSTR;
        _detail.m_PreAGI = _detail.m_AGI + _detail.m_ExAGI;
        _detail.m_PreINT = _detail.m_INT + _detail.m_ExINT;
        _detail.m_PreHp = _detail.m_Hp + _detail.m_ExtHp;
        _detail.m_PreSpeed = _detail.m_Speed + _detail.m_ExtSpeed;
        _detail.m_PreAttack = _detail.m_Attack + _detail.m_ExtAttack;
        _detail.m_PreDefence = _detail.m_Defence + _detail.m_ExtDefence;
        _detail.m_PreMissRate = _detail.m_MissRate + _detail.m_Ex_MissRate;
        _detail.m_PreCirRate = _detail.m_CirRate + _detail.m_ExCirRate;
        _detail.m_PreToughness = _detail.m_Toughness + _detail.m_ExToughness;
        _detail.m_PreHurtReduce = _detail.m_HurtReduce + _detail.m_ExHurtReduce;
        _detail.m_PreDamageAdd = _detail.m_DamageAdd + _detail.m_ExDamageAdd;
        _detail.m_PreHealthRatio = _detail.m_HealthRatio + _detail.m_ExHealthRatio;
        _detail.m_PreCirMutiple = _detail.m_CirMutiple + _detail.m_ExCirMutiple;
        _detail.m_PresacredAtk = _detail.m_sacredAtk + _detail.m_ExsacredAtk;
        _detail.m_PresacredRit = _detail.m_sacredRit + _detail.m_ExsacredRit;
        _detail.m_PreDamageBack = _detail.m_DamageBack + _detail.m_ExDamageBack;
        _detail.m_PreHpRegeneration = _detail.m_HpRegeneration + _detail.m_ExHpRegeneration;
        _detail.m_PreSuckBloodLvel = _detail.m_SuckBloodLvel + _detail.m_ExSuckBloodLvel;
        _detail.m_PreHp = _detail.m_Hp + _detail.m_ExtHp;
        _detail.m_PreBeHealthRatio = _detail.m_BeHealthRatio + _detail.m_ExBeHealthRatio;
        _detail.m_Prepenetrate = _detail.m_penetrate + _detail.m_Expenetrate;
        _detail.m_PreHaste = _detail.m_Haste + _detail.m_ExHaste;
        _detail.m_PreMagicRit = _detail.m_MagicRit + _detail.m_ExMagicRit;
        _detail.m_PrePhyRit = _detail.m_PhyRit + _detail.m_ExPhyRit;
    }

    /// <summary>
    /// Only rises greater than 0.01 are added. Each line is a prefix string, the stat name, a sign
    /// and the value rounded to two places by scaling with 100: a rise of 12.3456 shows as 12.35.
    /// </summary>
    private static void PushDiffInList(float diff, string str, List<string> list)
    {
        if (Mathf.Abs(diff) > 0.01 && diff > 0)
        {
            string tmpS = string.Empty;
            if (diff > 0)
            {
                tmpS += "[00FF00]";
            }
            else
            {
                tmpS += "[FF0000]";
            }

            tmpS += str;

            if (diff > 0)
            {
                tmpS += "+";
            }
            else
            {
                tmpS += "-";
            }

            tmpS += (Mathf.Round(Mathf.Abs(diff) * HP_ADD_BY_STR) / HP_ADD_BY_STR).ToString();

            list.Add(tmpS);
        }
    }

    /// <summary>
    /// Clears the list and adds one line per stat whose total rose, in fixed order, where each rise
    /// is current base plus extra minus the stored total.
    /// </summary>
    private static void DiffHeroDetail(HeroDetail _detail, List<string> ChangeList)
    {
        ChangeList.Clear();

        float diffValue = -_detail.m_PreHp + _detail.m_Hp + _detail.m_ExtHp;

        PushDiffInList(diffValue, UtilTools.GetProName((int)ProValueType.Health, false), ChangeList);

        diffValue = -_detail.m_PreSpeed + _detail.m_Speed + _detail.m_ExtSpeed;

        PushDiffInList(diffValue, UtilTools.GetProName((int)ProValueType.Speed, false), ChangeList);

        diffValue = -_detail.m_PreAttack + _detail.m_Attack + _detail.m_ExtAttack;

        PushDiffInList(diffValue, UtilTools.GetProName((int)ProValueType.Attack, false), ChangeList);

        diffValue = -_detail.m_PreDefence + _detail.m_Defence + _detail.m_ExtDefence;

        PushDiffInList(diffValue, UtilTools.GetProName((int)ProValueType.Defence, false), ChangeList);

        diffValue = -_detail.m_PreMissRate + _detail.m_MissRate + _detail.m_Ex_MissRate;

        PushDiffInList(diffValue, UtilTools.GetProName((int)ProValueType.MissRate, false), ChangeList);

        diffValue = -_detail.m_PreCirRate + _detail.m_CirRate + _detail.m_ExCirRate;

        PushDiffInList(diffValue, UtilTools.GetProName((int)ProValueType.CirRate, false), ChangeList);

        diffValue = -_detail.m_PreToughness + _detail.m_Toughness + _detail.m_ExToughness;

        PushDiffInList(diffValue, UtilTools.GetProName((int)ProValueType.Toughness, false), ChangeList);

        diffValue = -_detail.m_PreHurtReduce + _detail.m_HurtReduce + _detail.m_ExHurtReduce;

        PushDiffInList(diffValue, UtilTools.GetProName((int)ProValueType.HurtReduce, false), ChangeList);

        diffValue = -_detail.m_PreDamageAdd + _detail.m_DamageAdd + _detail.m_ExDamageAdd;

        PushDiffInList(diffValue, UtilTools.GetProName((int)ProValueType.DamageAdd, false), ChangeList);

        diffValue = -_detail.m_PreHealthRatio + _detail.m_HealthRatio + _detail.m_ExHealthRatio;

        PushDiffInList(diffValue, UtilTools.GetProName((int)ProValueType.HealthRatio, false), ChangeList);

        diffValue = -_detail.m_PreCirMutiple + _detail.m_CirMutiple + _detail.m_ExCirMutiple;

        PushDiffInList(diffValue, UtilTools.GetProName((int)ProValueType.CirMutiple, false), ChangeList);

        diffValue = -_detail.m_PresacredAtk + _detail.m_sacredAtk + _detail.m_ExsacredAtk;

        PushDiffInList(diffValue, UtilTools.GetProName((int)ProValueType.SacredAtk, false), ChangeList);

        diffValue = -_detail.m_PresacredRit + _detail.m_sacredRit + _detail.m_ExsacredRit;

        PushDiffInList(diffValue, UtilTools.GetProName((int)ProValueType.SacredRit, false), ChangeList);

        diffValue = -_detail.m_PreDamageBack + _detail.m_DamageBack + _detail.m_ExDamageBack;

        PushDiffInList(diffValue, UtilTools.GetProName((int)ProValueType.DamageBack, false), ChangeList);

        diffValue = -_detail.m_PreHpRegeneration + _detail.m_HpRegeneration + _detail.m_ExHpRegeneration;

        PushDiffInList(diffValue, UtilTools.GetProName((int)ProValueType.HpRegeneration, false), ChangeList);

        diffValue = -_detail.m_PreSuckBloodLvel + _detail.m_SuckBloodLvel + _detail.m_ExSuckBloodLvel;

        PushDiffInList(diffValue, UtilTools.GetProName((int)ProValueType.SuckBlood, false), ChangeList);

        diffValue = -_detail.m_PreBeHealthRatio + _detail.m_BeHealthRatio + _detail.m_ExBeHealthRatio;

        PushDiffInList(diffValue, UtilTools.GetProName((int)ProValueType.HealEffect, false), ChangeList);
        
        diffValue = -_detail.m_Prepenetrate + _detail.m_penetrate + _detail.m_Expenetrate;

        PushDiffInList(diffValue, UtilTools.GetProName((int)ProValueType.Penetration, false), ChangeList);

        diffValue = -_detail.m_PreHaste + _detail.m_Haste + _detail.m_ExHaste;

        PushDiffInList(diffValue, UtilTools.GetProName((int)ProValueType.Haste, true), ChangeList);

        diffValue = -_detail.m_PreMagicRit + _detail.m_MagicRit + _detail.m_ExMagicRit;

        PushDiffInList(diffValue, UtilTools.GetProName((int)ProValueType.MagicRit, true), ChangeList);

        diffValue = -_detail.m_PrePhyRit + _detail.m_PhyRit + _detail.m_ExPhyRit;

        PushDiffInList(diffValue, UtilTools.GetProName((int)ProValueType.PhyRit, true), ChangeList);
    }

    /// <summary>
    /// Asks SkillDataHelper to load the temporary effects of active and ring skills; passive skills
    /// are not included.
    /// </summary>
    public void LoadTempEffect()
    {
        int tmpC = m_ActiveSkillList.size;
        for (int i = 0; i < tmpC; ++i)
        {
            ActiveSkill tmpSkill = m_ActiveSkillList[i];
            ActiveSkillData tmpData = (ActiveSkillData)tmpSkill.m_Data;
            if (tmpData != null)
            {
                SkillDataHelper.LoadActiveTempEffect(tmpData);
            }
        }

        tmpC = m_RingList.size;
        for (int i = 0; i < tmpC; ++i)
        {
            SkillRing tmpSkill = m_RingList[i];
            RingSKillData tmpData = (RingSKillData)tmpSkill.m_Data;
            if (tmpData != null)
            {
                SkillDataHelper.LoadRingTempEffect(tmpData);
            }
        }
    }

}
