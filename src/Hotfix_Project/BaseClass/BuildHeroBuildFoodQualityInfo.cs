/// <summary>
/// Plain data holder pairing a quality level and name with two money amounts.
/// </summary>
public class BuildHeroBuildFoodQualityInfo
{
    public int m_Quality;

    public string m_Name;

    public int m_GameMoney;

    public int m_GoldMoney;
}
