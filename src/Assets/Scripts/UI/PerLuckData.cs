using UnityEngine;

public class GuidLuckData   //指引武将福缘结构
{
    public short m_ID;
    public short m_Type;			//类型 1 附加属性 2 附加灵气 3 都拥有
	public short m_UninLevel;		//解锁等级,	等级达到后开启本行数据配置的功能
	
    public short m_Att;  //属性乘以m_AttCounts获得具体数值。
	public short m_goodsID;		//升级消耗材料，（无）是4027.材料，（无）是 0
	public short m_techID;		//（无）是73005.灵力池 （无）是 0
}


public class PerLuckData
{
    public short m_ID;				//武将ID
    public short m_Type;				//类型 1 附加属性 2 附加灵气 3 都拥有
    public short m_Vip;				//VIP等级
    public int m_cast;			    //随机出来的福缘消耗钻石数
    public int m_Num;				//刷新一次随机出本行武将福缘的次数 

    public string m_LuckName;		//福缘名称

    /// <summary>
    /// m_Atts[i] pairs with m_AttCounts[i]. m_Foods and m_FoodCounts pair the same way.
    /// </summary>
    public short[] m_Atts = new short[2];			//两个不同属性对应字段表PropDefine
    public int[] m_AttCounts = new int[2];			//两个属性的上升幅度，通过2为基础攻击速度等计算

    public short m_GetAtt;			//可以获得啥属性,对应的属性字段表PropDefine
    public short m_GetFood;			//可以获得灵气，,对应字段表PropDefine
    /// <summary>
    /// Stored ×1000, so 1500 means 1.5 per round.
    /// </summary>
    public int m_GetCount;			//每回合获得量*1000

    public short[] m_Foods = new short[2];        //两种不同的灵气
    public int[] m_FoodCounts = new int[2];       //两种灵气数量
}
