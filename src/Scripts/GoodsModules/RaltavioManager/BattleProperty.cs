// the attribute ids a glyph may raise: ProValueType.Strength..PhyRit
public static class BattleProperty
{
    public const int PhysicalDamage = 31;
    public const int Max = 70;
}
