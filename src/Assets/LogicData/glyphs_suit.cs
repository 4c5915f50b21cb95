using System.Collections.Generic;

/// <summary> a glyph suit (goods_glyphs tail): its attributes by how many pieces are worn </summary>
public class glyphs_suit
{
    public int ID;
    public List<glyphs_suit_Att> m_Atts = new List<glyphs_suit_Att>();
    public string suitName;
    public int MaxCount;
}
