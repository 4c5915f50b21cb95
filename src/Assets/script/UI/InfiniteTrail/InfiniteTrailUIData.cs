/// <summary>
/// One endless-trial level's data. The UI reads its battle id, icon variant, bonus attribute and
/// bonus goods id.
/// </summary>
public class InfiniteTrailInfo
{
    public int m_Index;
    public int m_BattleID;
    public int m_RecomBattleScore;
    public int m_AddAttriType1;
    public int m_AddAttriValue1;
    public int m_AddAttriType2;
    public int m_AddAttriValue2;
    public int m_AttriType;
    public int m_AttriValue;
    public int m_GoodsId;
    public int m_GoodsNum;
    public int m_Icon;
};
