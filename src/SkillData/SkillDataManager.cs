using UnityEngine;

#region 数据结构
/// <summary>
/// 技能基础信息
/// </summary>
public class SkillDataBase
{
    /// <summary>
    /// 技能类型
    /// </summary>
    public SkillDataType m_sType;

    /// <summary>
    /// 技能ID
    /// </summary>
    public int m_SkillID;

    /// <summary>
    /// 技能名
    /// </summary>
    public string m_SkillName;

    /// <summary>
    /// 技能Icon
    /// </summary>
    public int m_SkillIcon;

    /// <summary>
    /// 描述
    /// </summary>
    public string m_Des;

    /// <summary>
    /// 最大等级
    /// </summary>
    public int m_MaxLevel;

    /// <summary>
    /// 是否是普通技能
    /// </summary>
    public bool m_IsNormalAttack;

    /// <summary>
    /// 技能CD
    /// </summary>
    public float m_SkillCD;

    /// <summary>
    /// 技能进入CD
    /// </summary>
    public short m_EnterCD;

    /// <summary>
    /// 技能特效ID
    /// </summary>
    public short m_EffectID;

    /// <summary>
    /// 战力
    /// </summary>
    public short m_FightScore;

    /// <summary>
    /// 额外战力加成
    /// </summary>
    public short m_ExFightScore;

    /// <summary>
    /// 金钱类型
    /// </summary>
    public byte m_MoneyType;
}

/// <summary>
/// Ring型技能
/// </summary>
public class RingSKillData : SkillDataBase
{
    /// <summary>
    /// 技能的主要对象
    /// </summary>
    public MainPro m_MainProLimit;

    /// <summary>
    /// 影响判定上的限制
    /// </summary>
    public SkillAttackRangeLimit m_RangeLimit;

    /// <summary>
    /// 技能BuffID
    /// </summary>
    public int m_BuffID;

    /// <summary>
    /// Ring skills are marked as never being normal attacks.
    /// </summary>
    public RingSKillData()
    {
        this.m_sType = SkillDataType.Ring;
        this.m_IsNormalAttack = false;
    }
}


/// <summary>
/// Avtive技能
/// </summary>
public class ActiveSkillData : SkillDataBase
{
    /// <summary>
    /// 是否为被动技
    /// </summary>
    public bool m_IsPassive;

    /// <summary>
    /// 地面攻击方式
    /// </summary>
    public SkillAttackType m_AttackTypeGround;

    /// <summary>
    /// 空中攻击方式
    /// </summary>
    public SkillAttackType m_AttackTypeAir;

    /// <summary>
    /// 技能的释放特性
    /// </summary>
    public SkillSpecialType m_SpecialType;

    /// <summary>
    /// 命中修正
    /// </summary>
    public short m_HitFix;

    /// <summary>
    /// 技能释放时的位移距离
    /// </summary>
    public short m_castMovePower;

    /// <summary>
    /// 技能释放时的位移距离随等级增加值
    /// </summary>
    public float m_castMoveByLevel;

    /// <summary>
    /// 主动技能射程修正
    /// </summary>
    public short m_RangeAdd;

    /// <summary>
    /// 波数（主动技能可以产生多次相同技能效果）
    /// </summary>
    public byte m_Waves;

    /// <summary>
    /// 技能使用作用范围类型
    /// </summary>
    public SkillArea[] m_areas;

    /// <summary>
    /// 是否是AI友军作用技能
    /// </summary>
    public bool m_IsAutoSkill;

    /// <summary>
    /// 技能施放后给目标加物理攻击相关的Buff ID（如果有的话）
    /// </summary>
    public int m_AddBuff;

    /// <summary>
    /// 技能施放后给目标加物理攻击相关的Buff的概率 
    /// </summary>
    public float m_addBuffRate;

    /// <summary>
    /// 技能隐藏
    /// </summary>
    public bool m_isHiden;

    /// <summary>
    /// 怒气满了是否可以释放
    /// </summary>
    public bool m_canUseWhenFix;

    /// <summary>
    /// 驯化状态是否发起攻击
    /// </summary>
    public bool m_canUseWhenNet;

    /// <summary>
    /// 此技能是否可以把对象染黑
    /// </summary>
    public bool m_showBlack;

    /// <summary>
    /// 释放技能（带框类型）的需要检测的血量
    /// </summary>
    public byte m_CastHp;

    /// <summary>
    /// 是否清除移动Buff
    /// </summary>
    public byte m_ClearMoveBuff;

    /// <summary>
    /// Only the type is set here; m_IsNormalAttack keeps its default of false until something
    /// assigns it.
    /// </summary>
    public ActiveSkillData()
    {
        this.m_sType = SkillDataType.Active;
    }

    /// <summary>
    /// Picks which entry of m_areas applies to a target on the same side (isSame) or the other
    /// side. Only the first two entries are ever chosen; with a single entry the result is always
    /// 0. m_areas must not be null.
    /// </summary>
    public int GetSkillArea(bool isSame)
    {
        int rindex = 0;
        if (this.m_areas.Length > 1)
        {
            // When the first area targets enemies, a same-side target uses area 1. Otherwise a
            // different-side target uses area 1. For example, with areas [ENEMY, ally], isSame
            // true gives 1 and false gives 0.
            if (this.m_areas[0].m_Nation == SKillNation.ENEMY)
            {
                if (isSame)
                    rindex = 1;
            }
            else
            {
                if (!isSame)
                    rindex = 1;
            }
        }
        return rindex;
    }
}

/// <summary>
/// 技能作用范围
/// </summary>
public class RSkillArea
{
    /// <summary>
    /// 测试技能是否染黑
    /// </summary>
    public bool isHiden;

    /// <summary>
    /// 作用范围
    /// </summary>
    public SkillArea m_Area;
}


/// <summary>
/// 技能作用范围
/// </summary>
public class SkillArea
{
    /// <summary>
    /// 作用范围ID
    /// </summary>
    public short m_ID;

    /// <summary>
    /// 作用范围类型-最主要的决定作用范围的枚举类型
    /// </summary>
    public SkillScopeType m_ScopeType;

    /// <summary>
    /// 作用范围-根据m_ScopeType细分的作用范围
    /// </summary>
    public SkillScope m_Scope;

    /// <summary>
    /// 作用范围限制-判定形状上有限制时的范围（如前列0，前2）
    /// </summary>
    public SKillRange m_RangeLimit;

    /// <summary>
    /// 对象凌空状态的作用对象类型
    /// </summary>
    public SKillTargetType m_TargetAirType;

    /// <summary>
    /// 主动技能的作用对象阵营
    /// </summary>
    public SKillNation m_Nation;

    /// <summary>
    /// 主动技能的作用对象种族
    /// </summary>
    public SkillRace m_Race;

    /// <summary>
    /// 自身不会选中的枚举类型
    /// </summary>
    public SkillUnSelectType m_unSelectType;

    /// <summary>
    /// 自身不会影响的枚举类型
    /// </summary>
    public SkillUnSelectType m_unEffectType;

    /// <summary>
    /// 自身不会选中的枚举类型
    /// </summary>
    public SkillUnSelectType m_unSelectType2;

    /// <summary>
    /// 自身不会影响的枚举类型
    /// </summary>
    public SkillUnSelectType m_unEffectType2;

    /// <summary>
    /// 主要的模版ID-如发射直线，发射之后的轨迹类型 
    /// </summary>
    public short m_Template;

    /// <summary>
    /// 次要的模版ID-如发射直线，发射错误之后位置的特效ID
    /// </summary>
    public short m_Template2;

    /// <summary>
    /// 作用范围对应的技能数据集合
    /// </summary>
    public SKillEffect[] m_Effects;

    /// <summary>
    /// 技能是否可以对魔法免疫的对象起效果
    /// </summary>
    public bool m_CanAttackMagicImmunity;

    /// <summary>
    /// 技能是否可以对物理免疫的对象起效果
    /// </summary>
    public bool m_CanAttackPhyImmunity;

    /// <summary>
    /// 技能是否攻击召唤物
    /// </summary>
    public bool m_CanAttackSummonUnit;

    /// <summary>
    /// 技能目标时是否会选到
    /// </summary>
    public bool m_CanSelectHiden;

    /// <summary>
    /// 判定处理方法
    /// </summary>
    public short m_newSkillEffect;

}

/// <summary>
/// 技能效果
/// </summary>
public class SKillEffect
{
    /// <summary>
    /// 技能数据集合
    /// </summary>
    public SkillEffectType m_Type;
}

/// <summary>
/// 位移技能数据
/// </summary>
public class ChangePosEffect : SKillEffect
{
    /// <summary>
    /// 位移技能的类型
    /// </summary>
    public ChangePosType m_ChangeType;

    /// <summary>
    /// 归位类型
    /// </summary>
    public PosBackType m_BackType;
}

/// <summary>
/// 合击技能数据
/// </summary>
public class HeJiEffect : SKillEffect
{
    /// <summary>
    /// 合击所需要匹配的枚举
    /// </summary>
    public short m_Temp1;

    /// <summary>
    /// 合击bonus增加的枚举
    /// </summary>
    public short m_Temp2;
}

/// <summary>
/// 复活技能数据
/// </summary>
public class ReLiveEffect : SKillEffect
{
    /// <summary>
    /// 复活后初始全局血量百分比
    /// </summary>
    public float m_InitHp;

    /// <summary>
    /// 复活后增加的全局血量百分比
    /// </summary>
    public float m_HpAdd;

    /// <summary>
    /// 复活后初始全局蓝量百分比
    /// </summary>
    public float m_InitMp;

    /// <summary>
    /// 复活后增加的全局蓝量百分比
    /// </summary>
    public float m_MpAdd;
}

/// <summary>
/// 伤害技能数据
/// </summary>
public class HurtEffect : SKillEffect
{
    /// <summary>
    /// 普通伤害系数
    /// </summary>
    public float HurtRate;

    /// <summary>
    /// 直接伤害
    /// </summary>
    public float DirectHurt;

    /// <summary>
    /// 等级增加直接伤害
    /// </summary>
    public float DirectAddByLevel;

    /// <summary>
    /// 额外伤害
    /// </summary>
    public float ExHurt;

    /// <summary>
    /// 等级增加额外伤害
    /// </summary>
    public float ExHurtAddByLevel;

    /// <summary>
    /// 溅射伤害系数
    /// </summary>
    public float SputteringRate;

    /// <summary>
    /// 等级增加溅射系数
    /// </summary>
    public float SputteringAddByLevel;
}

/// <summary>
/// 属性技能数据
/// </summary>
public class ModifyEffect : SKillEffect
{
    /// <summary>
    /// 技能作用目标
    /// </summary>
    public EffectBase m_Target = EffectBase.Defencer;

    /// <summary>
    /// 修改的属性
    /// </summary>
    public int ModifyedPro;

    /// <summary>
    /// 直接修正
    /// </summary>
    public float DirectModify;

    /// <summary>
    /// 等级增加直接修正
    /// </summary>
    public float DirectAddByLevel;

    /// <summary>
    /// 参考基值
    /// </summary>
    public EffectBase m_EffectBase;

    /// <summary>
    /// 属性基础类型
    /// </summary>
    public int m_ProBase;

    /// <summary>
    /// 属性百分比
    /// </summary>
    public float m_ProPre;

    /// <summary>
    /// 等级增加属性百分比
    /// </summary>
    public float m_ProPreAddByLevel;
}

/// <summary>
/// Buff技能数据
/// </summary>
public class AddBuffEffect : SKillEffect
{
    /// <summary>
    /// 增加Buff的ID
    /// </summary>
    public int BufferID;
}
#endregion
