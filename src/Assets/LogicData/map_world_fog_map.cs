/// <summary> config row filled by DataManager </summary>
public class map_world_fog_map
{
    public int[][] map_world_fog_map_info;
}
