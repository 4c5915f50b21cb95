/// <summary> config row filled by DataManager </summary>
public class goods_box : goods_base
{
    public int keyId;
}
