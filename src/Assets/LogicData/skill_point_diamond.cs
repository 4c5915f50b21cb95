/// <summary> config row filled by DataManager </summary>
public class skill_point_diamond
{
    public int useNum;
    public int diamond;
}
