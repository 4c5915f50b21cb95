/// <summary>
/// 地图寻宝界面的标记 (MapFindBaodUIData)
/// </summary>
public enum EFlagValue
{
    FindBaoOpen = 1,
    FindBaoInfo = 2,
    FindBaoStart = 4,
    FindBaoUpdate = 8,
    FindBaoRecord = 16,
}
