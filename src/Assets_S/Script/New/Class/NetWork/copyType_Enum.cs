/// <summary>
/// copyType_Enum values: EN_Normal is 0 and EN_Hero is 1.
/// </summary>
public enum copyType_Enum
{
    EN_Normal,
    EN_Hero
}
