/// <summary> config row filled by DataManager </summary>
public class goods_enchant : goods_base
{
    public int enchant;
}
