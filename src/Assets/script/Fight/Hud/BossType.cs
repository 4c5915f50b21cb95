/// <summary>
/// Two values: 0 for a normal unit, 1 for a boss.
/// </summary>
public enum BossType
{
    TYPE_NORMAL = 0,
    TYPE_BOSS = 1,
}
