/// <summary> config row filled by DataManager </summary>
public class goods_LoyaltyFood : goods_base
{
    public int loyalty;
}
