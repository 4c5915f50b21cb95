/// <summary> a glyph suit effect on a skill </summary>
public class glyphs_Att_Skill : glyphs_AttBase
{
    public int m_SkillID;
    public GLYPHS_SKILL_PRO m_SkillPro;
    public float m_Pre;
}
