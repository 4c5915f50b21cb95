/// <summary>
/// Record for one world tree battle: table fields plus server-reported state and reset count.
/// </summary>
public class WorldTreeBattleInfo
{
	public int m_TreeID;

	public int m_Id;

	public int m_VipLevel;

	public int m_VipCostType;

	public int m_VipCostValue;

	public int m_State;

	public int m_ResetTime;
}
