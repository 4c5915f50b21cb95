/// <summary>
/// 资源点类型 (Res_Point.type)
/// </summary>
public enum ResType
{
    Tower = 0,
    Reap = 1,
    PvP = 2,
}
