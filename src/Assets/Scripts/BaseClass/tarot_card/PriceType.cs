//货币类型 (UtilTools.GetPriceValue 的参数)
public class PriceType
{
    /// <summary>
    /// Being const, the value is copied into each use at compile time.
    /// </summary>
    public const int PriceType_Diamond = 4;
}
