/// <summary> config row filled by DataManager </summary>
public class goods_material : goods_base
{
}
