/// <summary> config row filled by DataManager </summary>
public class quest_quest
{
    /// <summary>
    /// Each of the four arrays below starts as three zero slots, so a row left unfilled still reads
    /// as length three with zeros, never null.
    /// </summary>
    public int id;
    public int icon;
    public int quality;
    public int type;
    public string name;
    public string desc;
    public int rolelvMin;
    public int roleLvMax;
    public int condType;
    public int condData1;
    public int condData2;
    public int goTo;
    public int[] attriType = new int[3];
    public int[] attriValue = new int[3];
    public int[] goodsId = new int[3];
    public int[] goodsNum = new int[3];
    public int listID;
}
