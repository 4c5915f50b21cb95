/// <summary> config row filled by DataManager </summary>
public class goods_power : goods_base
{
    public int power;
}
