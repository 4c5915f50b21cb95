/// <summary> config row filled by DataManager </summary>
public class goods_equipment : goods_base
{
    public int[] attriIds = new int[5];
    public int[] attriValues = new int[5];
    public int[] enchantAttris = new int[5];
    public int enchant;
    public int materail;
}
