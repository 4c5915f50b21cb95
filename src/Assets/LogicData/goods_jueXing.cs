/// <summary> config row filled by DataManager </summary>
public class goods_jueXing : goods_base
{
}
