/// <summary> config row filled by DataManager </summary>
public class goods_Strength : goods_base
{
    public int m_StrengthPos;
    public int m_CastMoney;
    public int m_Exp;
}
