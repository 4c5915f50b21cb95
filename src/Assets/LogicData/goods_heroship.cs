/// <summary> config row filled by DataManager </summary>
public class goods_heroship : goods_base
{
}
