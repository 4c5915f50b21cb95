/// <summary> config row filled by DataManager </summary>
public class power_diamond
{
    public int useNum;
    public int diamond;
}
