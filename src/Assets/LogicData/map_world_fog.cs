/// <summary> config row filled by DataManager </summary>
public class map_world_fog
{
    public int id;
    public int lvlLimit;
    public int bAnto;
    public int costType;
    public int costValue;
}
