/// <summary>
/// Altar kinds: NORMAL is 0 and HEROIC is 1 by order.
/// </summary>
public enum ALTAR_TYPE
{
    NORMAL,
    HEROIC
}
