// the unit attributes that the actor and npc tables carry as numbers (one byte each)

// columns of SkillContext.m_AttackTypeArrays
public enum SkillAttackType
{
    Normal = 0,
    Common = 0,
    Puncture = 1,
    Siege = 2,
    Magic = 3,
    Hero = 4,
    HunLuan = 5,
    NONE = 6,
}

// rows of SkillContext.m_AttackTypeArrays
public enum SkillDefenceType
{
    Common = 0,
    MediumArmour = 1,
    HeavyArmour = 2,
    CityArmour = 3,
    HeroArmour = 4,
    NoArmour = 5,
}

public enum RangeType
{
    Near = 0,
    Far = 1,
}

public enum UnitFlyType
{
    GROUND = 0,
    FLY = 1,
}

public enum UnitClass
{
    Hero = 0,
    Soldier = 1,
    Machine = 2,
    Summon = 3,
    Boss = 4,
    OTHER = 5,
}

// the npc table counts from HUMAN (byte + 1); the summon screen's race buttons are named by number
public enum Race
{
    OTHER = 0,
    HUMAN = 1,
    ORC = 2,
    NIGHTELF = 3,
    UNDEAD = 4,
    WIND = 5,
    BUSTON = 6,
    ZHONGLI = 7,
}
