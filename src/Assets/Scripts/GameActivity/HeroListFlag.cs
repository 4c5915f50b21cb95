/// <summary>
/// One member, FLAG_ADVENTURE, which takes the default value 0.
/// </summary>
public enum HeroListFlag
{
    FLAG_ADVENTURE
}
