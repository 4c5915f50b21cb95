/// <summary>
/// Map reminder kinds, numbered 0 to 4 in declaration order.
/// </summary>
public enum MapRemindType
{
    MRT_FOG_OPEN,
    MRT_RES_REACH,
    MRT_RES_GET,
    MRT_RES_ATTACK,
    MRT_ATTACKED
}
