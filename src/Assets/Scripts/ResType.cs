/// <summary>
/// 资源点类型 (Res_Point.type)
/// </summary>
public enum ResType
{
    Reap = 0,
    Tower = 1,
    PvP = 2,
}
