/// <summary>
/// 装备宿命: the skill a hero's weapon changes once it is awakened (star > 0)
/// </summary>
public class EquipStarUpSkillData
{
    public string m_Name;
    public string m_Des;
    public int m_SkillID;
    public GLYPHS_SKILL_PRO m_SkillPro;
    public int m_Value;
    public float m_Pre;
    public int m_exFight;
}
