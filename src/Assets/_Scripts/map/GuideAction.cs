/// <summary>
/// 地图上完成即标记的引导 (引导标记的序号, 同 GuideType)
/// </summary>
public enum GuideAction
{
    BANQUETHALL = 8,
    MAP_GUIDE = 28,
}
