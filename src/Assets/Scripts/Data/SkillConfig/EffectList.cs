/// <summary>
/// Plain data records for skill configuration: payloads for active-skill areas (derived from
/// SKillEffect), passive skills with their PassiveEffect entries, and buff effects (derived from
/// BuffEffect) of the kind BuffData.m_Effects holds. The classes store fields and have no logic of
/// their own. Readers such as SkillDataHelper check a type tag (m_Type or m_sType) and then cast to
/// the matching subclass, so the tag in the data must agree with the concrete class. Many numbers
/// come as a base value paired with a field named for its per-level addition.
/// </summary>
public class SummonEffect : SKillEffect
{
    /// <summary>
    /// SummonID picks what is summoned; each float after it is paired with the AddBylevel or Add
    /// field right below it, giving a base value and its level addition.
    /// </summary>
    public int SummonID;                    //召唤怪物ID
    public float SummonTime;                //持续召唤怪物的时间
    public float SummonTimeAddBylevel;      //加成
    public float SummonHp;                  //召唤怪物  新增HP
    public float SummonHpAddBylevel;        //加成
    public float SummonMp;                  //召唤怪物  新增mp
    public float SummonMpAddBylevel;        //加成
    public float hpJicheng;                 //召唤怪物  加成主角血量
    public float hpJichengAdd;              //加成
    public float atkJicheng;                //召唤怪物  加成主角Atk
    public float atkJichengAdd;             //加成
    public float defJicheng;                //召唤怪物  加成主角Def
    public float defJichengAdd;             //加成
    public bool CanMove;                    //召唤出的怪物是否能移动
}



public class DispelEffect : SKillEffect
{
    public DisPolType DispelType; //驱散类型
    /// <summary>
    /// FixDispelCount is a whole number, while ExtDispelCount and ExtDispelRate are floats, each
    /// paired with its own per-level addition.
    /// </summary>
    public int FixDispelCount;    //基础驱散去除Buff数
    public float ExtDispelRate;   //可以额外驱散的比率（可叠加）
    public float ExtDispelRateAddByLevel;//额外技能加成
    public float ExtDispelCount;  //可以额外驱散的最大数量（可叠加）
    public float ExtDispelCountAddByLevel;  //额外技能加成
    public float HurtSummon;            //技能伤害召唤物 
    public float HurtSummonAddByLevel;  //额外技能加成 
}

public class StealBuffEffect : SKillEffect
{
    /// <summary>
    /// Same layout as the dispel counts, without a dispel type or summon damage: a fixed int count,
    /// plus a float rate and a float cap that each have a level addition.
    /// </summary>
    public int FixStealCount;    //基础偷取Buff数
    public float ExtStealRate;   //可以额外偷取的比率（可叠加）
    public float ExtStealRateAddByLevel;//额外技能加成
    public float ExtStealCount;  //可以额外偷取Buff的最大数量（可叠加）
    public float ExtStealCountAddByLevel;  //额外技能加成
}

/// <summary>
/// 清除随机的状态
/// </summary>
public class ClearStateEffect : SKillEffect
{
    public BuffState m_State;
}

public class RemoveBuffEffect : SKillEffect
{
    public int m_BuffID;
}

public class ZiBaoEffect : SKillEffect
{
    public float m_MyhurtHp;
    /// <summary>
    /// 战旗持续伤害一回合的百分比，自爆时计算
    /// </summary>
    public float m_MyhurtHpAdd;
    public float m_OtherHurtHp;
    /// <summary>
    /// 战旗伤害增加百分比
    /// </summary>
    public float m_OtherHurtHpAdd;
}

public class ManaSuckEffect : SKillEffect
{
    /// <summary>
    /// 吸收目标Mp的百分比
    /// </summary>
    public float m_SuckPre;
}

public class SummonEffect2 : SKillEffect
{
    /// <summary>
    /// 召唤物ID
    /// </summary>
    public short m_Summon1;
    /// <summary>
    /// m_Count1 pairs with m_Summon1 and m_Count2 with m_Summon2, so one effect can bring two
    /// different summons.
    /// </summary>
    public short m_Count1;
    public short m_Summon2;
    public short m_Count2;
    /// <summary>
    /// 持续时间
    /// </summary>
    public float m_SummonTime;
    public bool CanMove;
}


/// <summary>
/// 远程数据
/// </summary>
public class PassiveSkillData : SkillDataBase
{
    public PassiveSkillType m_pType;
    /// <summary>
    /// 被动技能触发时机
    /// </summary>
    public PassiveSkillTrigger m_pTrigger;
    public PassiveSkillScope m_Scope;
    /// <summary>
    /// 是否计算角色属性增益（并非所有被动技能都计算加成。如先发制人之类的不用）
    /// </summary>
    public bool m_ModifyAtt;
    /// <summary>
    /// 触发的概率
    /// </summary>
    public float m_triggerRate;
    public float m_triggerRateAdd;
    /// <summary>
    /// 是否属于自动计算属性（攻击，hp等）
    /// </summary>
    public bool m_IsAuto;
    /// <summary>
    /// 最大触发次数（0表示没有限制）
    /// </summary>
    public int m_MaxTriggerTimes;
    public string m_TrigerEffect;
    public BuffPos m_EffectPos;
    /// <summary>
    /// 限制圣殿类型
    /// </summary>
    public short m_LimitedTemple;
    /// <summary>
    /// 是否变换技能
    /// </summary>
    public bool m_ModifySkill;
    /// <summary>
    /// 触发的主动技能
    /// </summary>
    public short m_TriggerSkillID;

    public bool m_IsHidden;

    public short m_castMovePower;
    public SkillUnSelectType m_UnSetType;
    public float m_cdAdd;
    /// <summary>
    /// 角色的状态
    /// </summary>
    public int m_triggerState;
    public short m_triggerHp;
    /// <summary>
    /// 无效此Buff
    /// </summary>
    public int m_unSetBuff;
    /// <summary>
    /// Setting m_sType to Passive routes this record through the Passive branches of
    /// SkillDataHelper.GetDes and GetSkillDataUpMsg. It also makes LoadTempEffect skip the record,
    /// because that method handles only Active and Ring.
    /// </summary>
    public PassiveSkillData()
    {
        m_sType = SkillDataType.Passive;
        m_IsNormalAttack = false;
    }


    /// <summary>
    /// The constructor does not allocate this array, so it stays null until the record's builder
    /// fills it.
    /// </summary>
    public PassiveEffect[] m_effects;
}

/// <summary>
/// 被动效果基类
/// </summary>
public class PassiveEffect
{
    /// <summary>
    /// A reader that casts by this tag, as SkillDataHelper does with BuffEffect.m_Type, gets an
    /// InvalidCastException if the tag disagrees with the real subclass.
    /// </summary>
    public PassiveEffectType m_Type;
}


public class AttPassiveEffect : PassiveEffect
{
    public short m_Att;
    /// <summary>
    /// 基础修正值
    /// </summary>
    public int m_ModifyValue;
    /// <summary>
    /// 修正值随等级加成
    /// </summary>
    public float m_ModifyAddByLevel;
}

/// <summary>
/// Same fields as AttPassiveEffect; the two are told apart only by their class and m_Type.
/// </summary>
public class TempAttPassiveEffect : PassiveEffect
{
    public short m_Att;
    /// <summary>
    /// 基础修正值
    /// </summary>
    public int m_ModifyValue;
    /// <summary>
    /// 修正值随等级加成
    /// </summary>
    public float m_ModifyAddByLevel;
}

public class BuffPassiveEffect : PassiveEffect
{
    public int m_BuffID;
}

public class RemoveBuffPassiveEffect : PassiveEffect
{
    public int m_BuffID;
}

public class SplitPassiveEffect : PassiveEffect
{
    /// <summary>
    /// 攻击得到主角回血
    /// </summary>
    public float m_SplitHurtPre;
    public float m_SplitHurtAdd;
}

public class EffectPassiveEffect : PassiveEffect
{
    public short m_EffectID;
}

public class ClearStatePassiveEffect : PassiveEffect
{
    public BuffState m_State;
}

public class ModifyHPPassiveEffect : PassiveEffect
{
    public float m_ModifyHp;
    public float m_ModifyHpAdd;
}

public class ModifyMPPassiveEffect : PassiveEffect
{
    public float m_ModifyMp;
    public float m_ModifyMpAdd;
}

public class SetStatePassiveEffect : PassiveEffect
{
    public BuffState m_State;
}

public class TauntPassiveEffect : PassiveEffect
{
    public float m_HurtReduce;
    public float m_hurtAddByLevel;
}

public class ModifySkillPassiveEffect : PassiveEffect
{
    public int m_SkillID;
    /// <summary>
    /// This is an enum here, whereas the buff-side ModifySkillBEffect stores its skill attribute as
    /// a raw byte.
    /// </summary>
    public SkillAtt m_SkillAtt;
    public float m_SkillValue;
}

public class RebornPassiveEffect : PassiveEffect
{
    public float m_InitHp;
    public float m_HpAdd;
    public float m_InitMp;
    public float m_MpAdd;
    /// <summary>
    /// 重生类型，0为初始生成，1为触发生成
    /// </summary>
    public int m_Step;
}

public class AddBuffSkillLevelEffect : PassiveEffect
{
    public int m_BuffID;
    public int m_SkillID;
}

public class ModifyBuffSkillEffect : PassiveEffect
{
    /// <summary>
    /// buff
    /// </summary>
    public int m_BuffID;
    /// <summary>
    /// 替换的技能
    /// </summary>
    public int m_ReplaceID;
}

public class ModifyAttBEffect : BuffEffect
{
    public short m_Att;
    /// <summary>
    /// 基础修正值
    /// </summary>
    public int m_ModifyValue;
    /// <summary>
    /// 修正值随等级加成
    /// </summary>
    public float m_ModifyAddByLevel;
}

public class ModifySkillBEffect : BuffEffect
{
    public int m_SkillID;
    public byte m_SkillAtt;
    public float m_ModifyValue;
}

public class DeleteSkillBEffect : BuffEffect
{
    public int m_SkillID;
}

public class AddSkillBEffect : BuffEffect
{
    //增加的技能，十位以上表示增加几级
    public int m_SkillID;
    public short m_Level;
}

public class ModifyStateBEffect : BuffEffect
{
    public BuffState m_state;
}

public class AbsorbBEffect : BuffEffect
{
    /// <summary>
    /// 基础吸收值
    /// </summary>
    public int m_FixValue;
    public float m_AbsorbValue;
    public float m_AddValue;
}

public class ModifyColorBEffect : BuffEffect
{
    public BuffColor m_Color;
}

public class ModifyScaleBEffect : BuffEffect
{
    public float m_Scale;
}

public class ModifyModeBEffect : BuffEffect
{
    /// <summary>
    /// LoadBuffTempEffect casts to this class whenever a buff effect's m_Type is ChangeMode. It
    /// preloads m_Effect, if positive, under the decimal text of the number, so 1203 is requested
    /// as "1203". m_Mode is not read there.
    /// </summary>
    public short m_Effect;
    public short m_Mode;
}

public class ReplaceSkillBEffect : BuffEffect
{
    public int m_src;
    public int m_replace;
}

public class ReplaceAllSkillBEffect : BuffEffect
{
    /// <summary>
    /// Starts as four zeros, so the array is never null even if the data supplies no skills.
    /// </summary>
    public short[] m_Skills = new short[4];
}

public class SoulLinkBEffect : BuffEffect
{
    //灵魂链吸收伤害比例//
    public float m_linkPre;
    public float m_addByLevel;
}

public class DunPaiBEffect : BuffEffect
{
    //盾牌反伤系数
    public float m_hurtBack;
    public float m_hurtBackAddByLevel;
}

public class HidenSkillBEffect : BuffEffect
{
    //隐藏技能ID
    public int m_SkillID;
}

public class ShowSkillBEffect : BuffEffect
{
    //显示技能ID
    public int m_SkillID;
}
