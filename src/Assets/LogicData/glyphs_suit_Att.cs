using System.Collections.Generic;

/// <summary> what a glyph suit gives when count pieces are worn </summary>
public class glyphs_suit_Att
{
    public int count;
    public List<glyphs_AttBase> m_realAtts = new List<glyphs_AttBase>();
}
