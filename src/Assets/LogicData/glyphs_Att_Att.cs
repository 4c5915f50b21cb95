/// <summary> a glyph suit effect on an attribute </summary>
public class glyphs_Att_Att : glyphs_AttBase
{
    public int m_Att;
}
