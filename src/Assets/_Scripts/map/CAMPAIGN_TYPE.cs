/// <summary>
/// 战役章节
/// </summary>
public enum CAMPAIGN_TYPE
{
    CAMPAIGN_TYPE_NOMAL = 1000,
}
