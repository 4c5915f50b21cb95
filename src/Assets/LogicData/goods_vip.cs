/// <summary> config row filled by DataManager </summary>
public class goods_vip : goods_base
{
    public int vip;
}
