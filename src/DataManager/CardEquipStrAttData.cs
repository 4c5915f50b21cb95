// one row of the equipment strengthen table: the attribute a level gives, the exp to the next level
// and the gold it costs (per food of the hero that wears it)
public class CardEquipStrAttData
{
    public int m_Att;
    public int m_AttValue;
    public int m_UpExp;
    public int m_CastGold;

    public int GetCastGold(float _food)
    {
        return (int)(m_CastGold * _food);
    }
}
