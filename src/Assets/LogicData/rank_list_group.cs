/// <summary> config row filled by DataManager </summary>
public class rank_list_group
{
    public int id;
    public string name;
    public string name1;
    public int[] items;
}
