// skill kinds as the skill tables carry them (one byte each)

public enum SkillDataType
{
    /// <summary>
    /// Members without a value count up from the one before, so Passive is 1 and Ring is 2. The
    /// tables store these numbers, so adding a member anywhere but at the end shifts every later
    /// value.
    /// </summary>
    Active = 0,
    Passive,
    Ring,
}

public static class SkillBaseDataType
{
    /// <summary>
    /// Another name for Active, so its value is 0.
    /// </summary>
    public const SkillDataType SKILL_PROTOTYPE_ACTIVE = SkillDataType.Active;
}

public enum SkillScope
{
    /// <summary>
    /// Single is 1 and the list counts up to Caroline at 13.
    /// </summary>
    None = 0,
    Single,
    SELF,
    All,
    Row,
    NearRow,
    FarRow,
    Col,
    CRoss,
    Spotter,
    Jump,
    HeathWave,
    RandomWave,
    Caroline,
}

public enum SKillTargetType
{
    NONE = 0,
    GROUND,
    AIR,
}

public enum SkillSpecialType
{
    /// <summary>
    /// Skip is 1 and the list counts up to TunShi at 25.
    /// </summary>
    NONE = 0,
    Skip,
    ZhanJu,
    PreZhanJu,
    ChangeStae,
    ChangeBlood,
    HealWave,
    Health,
    HolyLight,
    SoulLink,
    Dispel,
    flash,
    FLASH2,
    Summon,
    SpecialSummon,
    Resurrection,
    ZiBao,
    ManaBurn,
    ManaSuck,
    ManaSend,
    CastShiTi,
    Starfall,
    DeathCoil,
    BuffSteal,
    Control,
    TunShi,
}

public enum SkillUnSelectType
{
    NONE = 0,
    NOSELECT,
    HERO,
    SUMMON,
    MACHINE,
}

public enum SkillAttackRangeLimit
{
    ALL = 0,
    NEAR,
    FAR,
}

public enum SkillAtt
{
    /// <summary>
    /// RANGE is 0 and Effect is 10.
    /// </summary>
    RANGE = 0,
    WAVE,
    CAST,
    CURCD,
    CdTime,
    CdPre,
    Scope,
    Target,
    ActiveCope,
    NeverHiden,
    Effect,
}

public enum PassiveSkillType
{
    ByNormalAttack = 0,
    TAUNT,
    ForIntUnit,
    ReBorn,
    ForNotDieNow,
}

public enum PassiveSkillTrigger
{
    /// <summary>
    /// Appear is 1 and the list counts up to WhenTaunt at 22.
    /// </summary>
    None = 0,
    Appear,
    EveryRound,
    BeforeSkill,
    AfterSkill,
    AfterUsedSkill,
    AfterSkip,
    BeforeHurt,
    BeforeHurtDefender,
    Hurt,
    AfterHurt,
    AfterHelth,
    AfterMiss,
    AfterImmuy,
    AttckNear,
    AttackBy,
    AttackByNear,
    AttackByFar,
    TargetDie,
    Die,
    WhenHiden,
    WhenSummon,
    WhenTaunt,
}

public enum PassiveSkillScope
{
    None = 0,
    Self,
    Target,
    Enemy,
    Friend,
    SelfCross,
    EnemyCross,
    EnemyCross2,
    ROW,
    COL,
    EnemyCol,
    Split,
}

public enum PassiveEffectType
{
    /// <summary>
    /// ATT is 0 and SPLIT is 14.
    /// </summary>
    ATT = 0,
    TEMPATT,
    BUFF,
    RemoveBuff,
    AddBuffSkillLevel,
    ModifyBuff,
    ModifySkill,
    ClearState,
    SetState,
    HPChange,
    MPChange,
    Tant,
    EFFECT,
    ReBorn,
    SPLIT,
}

public enum SkillEffectType
{
    /// <summary>
    /// Hurt is 0 and HeJi is 13.
    /// </summary>
    Hurt = 0,
    Modify,
    Buff,
    RemoveBuff,
    StealBuff,
    Dispel,
    CLEARSTATE,
    Summon,
    Summon2,
    RELIVE,
    ZiBao,
    ManaSuck,
    ChangePos,
    HeJi,
}

public enum PosBackType
{
    NONE = 0,
    WHENATTACK,
}

// 0: no condition on the target
public enum SkillScopeType
{
    /// <summary>
    /// Starts at 1, so 0 matches no member. JuQing is 6.
    /// </summary>
    Fight = 1,
    Summon,
    JiXie,
    Corpse,
    Empty,
    JuQing,
}

public enum SKillNation
{
    /// <summary>
    /// ENEMY is 0 and FRIEND_NOT_SELF is 3.
    /// </summary>
    ENEMY = 0,
    SELF,
    FRIEND,
    FRIEND_NOT_SELF,
}

// 0: any race
public enum SkillRace
{
    /// <summary>
    /// Starts at 1, so 0 matches no member. NOT_UNDEAD is 5.
    /// </summary>
    HUMAN = 1,
    ORC,
    ELF,
    UNDEAD,
    NOT_UNDEAD,
}

// 0: no range limit
public enum SKillRange
{
    /// <summary>
    /// Starts at 1, so 0 matches no member. HOU is 4.
    /// </summary>
    NEAR = 1,
    FAR,
    QIAN,
    HOU,
}
