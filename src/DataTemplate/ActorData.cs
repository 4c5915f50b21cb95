/// <summary>
/// Holds one actor's template values as public fields with no behaviour. Several arrays are
/// allocated at construction with fixed lengths, while m_Skills, m_SkillNeedQualitys, m_QingYuans
/// and m_lineups stay null until something assigns them.
/// </summary>
public class ActorData
{
    public static readonly int MAX_QULITY = 19;

    public static readonly int MAX_STARS = 7;

    public short m_ID;

    public string m_Name;

    public short m_Icon;

    public byte m_MaxCarray;

    public int m_DefaultStar = 1;

    public int m_SummonChip = 30;

    public float m_ModeScale = 1f;

    public float m_ModeOffset = -0.19f;

    public short m_AttAbility;

    public short m_DefAbility;

    public short m_HelpAbility;

    public Race m_Race;

    public float m_Food;

    public UnitFlyType m_FlyType;

    public UnitClass m_Class;

    public short m_Score;

    public string m_ResID;

    public SkillAttackType m_AttackType;

    public SkillDefenceType m_DefenceType;

    public float m_HealthRatio;

    public byte m_AttackRange;

    public RangeType m_Range;

    public int m_OwnNumber;

    public bool m_IsMagicImmunity;

    public bool m_IsPhysicalImmunity;

    public bool m_HasCorpse;

    public int m_ExpType;

    public int m_StarType;

    public MainPro m_MainPro;

    public int m_SkillCount;

    public int[] m_Skills;

    public int[] m_SkillNeedQualitys;

    public int m_MaxBookCount;

    public int m_PieceID;

    /// <summary>
    /// Sized with the literal 7, which equals MAX_STARS, so both star arrays have as many slots as
    /// m_StarsAdd.
    /// </summary>
    public int[] m_starAttValues = new int[7];

    public int[] m_StarAtts = new int[7];

    public string m_Des;

    public string m_Des2;

    /// <summary>
    /// The 19 slots (MAX_QULITY) start as null references; each ActorQulityData has to be created
    /// and stored before it is read.
    /// </summary>
    public ActorQulityData[] m_QulityDatas = new ActorQulityData[MAX_QULITY];

    public float[] m_ProsAdd = new float[3];

    public float[] m_StarsAdd = new float[MAX_STARS];

    public int[] m_QingYuans;

    public float m_HealEffect;

    public int[] m_lineups;
}
