/// <summary>
/// 远程数据
/// </summary>
public class BuffData
{
    /// <summary>
    /// BuffID
    /// </summary>
    public int m_BuffID;
    /// <summary>
    /// 图标
    /// </summary>
    public short m_Icon;
    /// <summary>
    /// Buff名字
    /// </summary>
    public string m_Name;
    /// <summary>
    /// Buff对应特效
    /// </summary>
    public short m_EffectID;
    public BuffType m_BuffType;
    /// <summary>
    /// 替代机制类型
    /// </summary>
    public BuffReplaceType m_ReplaceType;
    /// <summary>
    /// 间隔时间。0表示没有间隔时间
    /// </summary>
    public float m_IntervalTime;
    /// <summary>
    /// 持续时间
    /// </summary>
    public float m_Time;
    /// <summary>
    /// 持续时间随等级增强
    /// </summary>
    public float m_TimeAddByLevel;
    /// <summary>
    /// 组号。可以互斥
    /// </summary>
    public short m_GroupID;
    /// <summary>
    /// Buff特殊字段，用于区分眩晕等特殊效果
    /// </summary>
    public BuffSpecialType m_SpecialType;
    /// <summary>
    /// Buff描述
    /// </summary>
    public string m_Des;
    public BuffPos m_Pos;
    public bool m_CanDispe;
    public bool m_CanSteal;
    public bool m_CanBreak;
    //移动驱散
    public int m_moveDispear = 0;
    /// <summary>
    /// 效果列表
    /// </summary>
    public BuffEffect[] m_Effects;
    /// <summary>
    /// An instance built without setting these keeps 1, true and 1, not the type defaults of 0 and
    /// false.
    /// </summary>
    public float m_HeroTimePre = 1f;
    public bool isTempAtt = true;
    public short m_MaxNumbers = 1;
}
