/// <summary> config row filled by DataManager </summary>
public class goods_equipchip : goods_base
{
}
