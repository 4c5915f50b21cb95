/// <summary>
/// Currency kinds with explicit numbers; the gaps leave values unnamed.
/// </summary>
public enum CurrencyType
{
    EXP = 2,
    STR_GOLD_HAND = 3,
    STR_DIAMOND_RETAIN = 4,
    STR_HONOUR = 5,
    STR_DKP = 27
}
