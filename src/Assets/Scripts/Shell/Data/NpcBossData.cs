/// <summary> a boss's intro (npc_template): text, position text, skill and model scale </summary>
public class NpcBossData
{
    public int m_ID;
    public string m_Des;
    public string m_Pos;
    public int m_Skill;
    public float m_scale;
}
