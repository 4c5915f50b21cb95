// an actor's states and results in a battle

public enum ActorState
{
    /// <summary>
    /// Values count from 0 in declaration order. Inserting an entry shifts every later number.
    /// </summary>
    NONE = 0,
    IDLE,
    PREPARE,
    HELP_PREPARE,
    WAITFORINPUT,
    PREATTACK,
    ATTACK,
    BACK,
    NEXT,
    BEATTACK,
    MISS,
    HURTBACK,
    HURTBACK2,
    HURTUP,
    HURTDOWN,
    CHANGEPOS,
    CHANGEBACK,
    TIAOXIN,
    ZHANJU,
    ZHANJUING,
    BeiRide,
    BeiTunShi,
    SUMMON,
    UNSUMMON,
    UNSUMMON2,
    DIE,
    DEATH,
    DEATH2,
    RealDeath,
    RELIVE,
    RELive2,
    REBORN,
    REBORN2,
    BossShow,
    WIN,
    FAIL,
}

public enum ActorTempleType
{
    HERO = 0,
    NPC,
    JUNSHI,//军师: the guide waits for this attacker
}

/// <summary>
/// NORMAL is 0 and the rest follow in order, so keep the order if numbers are stored.
/// </summary>
public enum AttackResult
{
    NORMAL = 0,
    CIRTAL,
    MISS,
    IMMUNITY,
    RESIST,
    BACK,
}

// the kinds of floating text over an actor
public enum TIPTYPE
{
    /// <summary>
    /// Values count up from 0, so inserting one renumbers every kind after it.
    /// </summary>
    HURT = 0,
    HURTWAVE,
    HEALTH,
    CRIT,
    SKILL,
    SKILL2,
    MOVEBAR,
    ABSORB,
    BLOOD,
    DBACK,
    BUFFHURT,
    BUFFHEALTH,
    GOLD,
    BOX,
    WOOD,
    BANG,
    BuffPRO,
    BuffPRO2,
    MianYi,
    DiKang,
    MISS,
    MIandimm,
    MIandmiss,
    ZHILIAO,
    SHANGHAI,
    BufferLeft,
    BufferRight,
}
