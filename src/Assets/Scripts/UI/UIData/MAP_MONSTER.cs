// what the map monster screen shows (MapSystem passes its function param)
public enum MAP_MONSTER
{
    MONSRTER = 0,
}
