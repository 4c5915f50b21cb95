/// <summary>
/// Five resource kinds numbered 1 to 5; 0 names no member.
/// </summary>
public enum MassType
{
    Gold = 1,
    Diamond = 2,
    Bag = 3,
    Forest = 4,
    Stone = 5
}
