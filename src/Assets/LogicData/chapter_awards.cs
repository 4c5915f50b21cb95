/// <summary> config row filled by DataManager </summary>
public class chapter_awards
{
    public int id;
    public int index;
    public int star;
    public int[] attrType = new int[3];
    public int[] attrValue = new int[3];
    public int[] goodId = new int[3];
    public int[] goodNum = new int[3];
}
