/// <summary>
/// Five glyph colour tiers, White through Orange, numbered 0 to 4.
/// </summary>
public enum EGlyphsType
{
    White,
    Green,
    Blue,
    Purple,
    Orange
}
