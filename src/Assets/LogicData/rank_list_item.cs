/// <summary> config row filled by DataManager </summary>
public class rank_list_item
{
    public int id;
    public string name;
    public int type;
    public int count;
    public string desc;
    public string tips;
    public string tips2;
}
