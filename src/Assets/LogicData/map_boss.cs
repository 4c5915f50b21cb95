/// <summary> config row filled by DataManager </summary>
public class map_boss
{
    public int id;
}
