/// <summary>
/// 祭坛抽卡的方式
/// </summary>
public enum AltarType
{
    None,
    GoldOne,
    GoldTen,
    DiamondOne,
    DiamondTen,
    LimitOne,
    LimitFive,
}
