/// <summary> one effect of a glyph suit: m_type 0 an attribute, 1 a skill </summary>
public class glyphs_AttBase
{
    public static class ModifyType
    {
        public const int Att = 0;
        public const int SKill = 1;
    }

    public int m_type;
    public int m_Value;
    public string m_des;

    public string getDes()
    {
        return m_des;
    }
}
