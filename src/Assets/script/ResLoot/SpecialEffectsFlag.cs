/// <summary>
/// 主界面资源按钮闪动的标记 (MainUIData; Production_Steel 在第 1 组)
/// </summary>
public enum SpecialEffectsFlag
{
    Production_Fuel = 2097152,
    Production_Gold = 4194304,
    Production_StarLess = 8388608,
    Production_Starone = 16777216,
    Production_Steel = 524288,
}
