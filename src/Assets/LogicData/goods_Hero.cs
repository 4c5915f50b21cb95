/// <summary> config row filled by DataManager </summary>
public class goods_Hero : goods_base
{
    public int m_HeroID;
    public int m_Star;
    public RangeType m_range;
    public int m_Score;
}
