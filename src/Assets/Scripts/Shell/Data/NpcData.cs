/*
 * Holds one NPC's stats as plain public fields, filled by NpcDataManager.Init. The order of the
 * declarations here does not match the order in which the fields are read from the data file.
 */
using UnityEngine;

public class NpcData
{
    public string m_Name;
    /// <summary>
    /// One above the raw byte in the file, so byte 0 loads as Race value 1.
    /// </summary>
    public Race m_Race;
    public short m_ID;
    public short m_Level;
    public short m_HidenLevel;
    public byte m_Qulity;
    public byte m_Star;     // 怪物级别
    public UnitFlyType m_FlyType;   // 飞行类型
    public MainPro m_MainPro;       // 职业
    public UnitClass m_Class;  // 类型
    public string m_ResID;
    public short m_Icon;
    public float m_HealthRatio;
    public int m_MaxHp;
    public float m_HpRegeneration;
    public float m_SuckBloodLvel;
    public SkillAttackType m_AttackType;
    public byte m_AttackRange;
    public RangeType m_Range;
    public float m_Attack;
    public float m_Defence;
    public SkillDefenceType m_DefenceType;
    public float m_DamageBack;
    public float m_DamageAdd;
    public float m_HurtReduce;
    public float m_Speed;
    public float m_MissRate;
    public float m_CirRate;
    public float m_Toughness;
    public float m_DirectHurtReduce;
    public float m_Penetrate;
    public float m_Scale;
    public float m_Haste;
    /// <summary>
    /// Equals the length of m_Skills and m_SkillLevels. The two arrays are parallel: index j in
    /// each belongs to the same skill.
    /// </summary>
    public int m_SkillCount;
    public int[] m_Skills;
    public int[] m_SkillLevels;
    /// <summary>
    /// At most one of the two immunity flags is set, because both come from one byte: 1 gives
    /// magic, 2 gives physical, and any other value gives neither.
    /// </summary>
    public bool m_IsMagicImmunity;
    public bool m_IsPhysicalmmunity;
    public bool m_HasCorpse;
    public int m_BossType;
    public bool m_Hasdying;
    public string m_BallStr;
}
