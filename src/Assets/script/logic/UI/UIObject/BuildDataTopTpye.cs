/// <summary>
/// 建筑页签类型 (BuildData.m_Tpye 的值)
/// </summary>
public enum BuildDataTopTpye
{
    Sajii = 3,
}
