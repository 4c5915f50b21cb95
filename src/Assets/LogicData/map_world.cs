/// <summary> config row filled by DataManager </summary>
public class map_world
{
    public int[][] map_world_info;
}
