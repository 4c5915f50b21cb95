/// <summary>
/// Lists glyph UI states numbered implicitly from GlyphsInfo 0 to Null 8.
/// </summary>
public enum EGlyphsUI
{
	GlyphsInfo = 0,
	GlyphsIntensify,
	GlyphsChange,
	GlyphsSelect,
	GlyphsInfo2,
	GlyphsXiLian,
	GlyphsChuanCheng,
	GlyphsRongLian,
	Null,
}
