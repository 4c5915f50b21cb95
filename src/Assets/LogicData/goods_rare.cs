/// <summary> config row filled by DataManager </summary>
public class goods_rare : goods_base
{
}
