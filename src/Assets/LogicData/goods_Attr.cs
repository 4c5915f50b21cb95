/// <summary> config row filled by DataManager </summary>
public class goods_Attr : goods_base
{
    public int attType1;
    public int attValue1;
    public int attType2;
    public int attValue2;
}
