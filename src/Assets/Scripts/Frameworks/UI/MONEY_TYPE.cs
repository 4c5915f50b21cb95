/// <summary>
/// 货币类型: the attribute type numbers UtilTools.GetPriceValue reads
/// </summary>
public enum MONEY_TYPE
{
    DIA = 4,
    GOLD = 5,
}
