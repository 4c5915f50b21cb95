/*
 * Plain data record of numeric fields with no behaviour. The fixed-size arrays start zeroed:
 * m_BasePros with three entries, and m_QupGoods and m_QupGoodsCount with four each.
 */
using UnityEngine;

public class ActorQulityData
{
    /// <summary>
    /// Three entries, the same length as ActorData.m_ProsAdd.
    /// </summary>
    public float[] m_BasePros = new float[3];

    public int m_MaxHp;

    public float m_HpRegeneration;

    public float m_Speed;

    public float m_Attack;

    public float m_Defence;

    public float m_DamageAdd;

    public float m_DamageBack;

    public float m_HurtReduce;

    public float m_MissRate;

    public float m_CirRate;

    public float m_Toughness;

    public float m_SuckBloodLvel;

    public int m_LimitHeroLevel;

    public int[] m_QupGoods = new int[4];

    public int[] m_QupGoodsCount = new int[4];

    public int m_NeedBuilding;

    public int m_NeedBuildingLevel;

    public int m_NeedMoney;

    public float m_Sacreddefense;

    public float m_SacerdAttack;

    public float m_Penetrate;

    public float m_Haste;
}
