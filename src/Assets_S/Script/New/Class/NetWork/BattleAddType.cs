/// <summary>
/// One battle bonus kind, EN_HeroExp, with the default value 0.
/// </summary>
public enum BattleAddType
{
    EN_HeroExp
}
