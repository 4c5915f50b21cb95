/// <summary> config row filled by DataManager </summary>
public class map_world_box
{
    public int id;
    public int[] attriType = new int[3];
    public int[] attriValue = new int[3];
    public int[] goodsId = new int[3];
    public int[] goodsNum = new int[3];
}
