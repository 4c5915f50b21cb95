/// <summary>
/// 装备位开启条件: the role level and the battle to pass before an equipment position opens
/// </summary>
public class CardEOpenLimit
{
    public int m_RoleLevel;
    public int m_BattleID;
    public string m_Des;
}
