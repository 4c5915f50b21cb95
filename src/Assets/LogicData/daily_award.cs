/// <summary> config row filled by DataManager </summary>
public class daily_award
{
    public int dailyId;
    public int rolelvMin;
    public int roleLvMax;
    public int[] attriType = new int[3];
    public int[] attriValue = new int[3];
    public int[] goodsId = new int[3];
    public int[] goodsNum = new int[3];
}
