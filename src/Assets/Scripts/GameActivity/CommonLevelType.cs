/// <summary>
/// One member, COMMON_Open_Campaign, which takes the default value 0.
/// </summary>
public enum CommonLevelType
{
    COMMON_Open_Campaign
}
