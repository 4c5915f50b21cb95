/// <summary> config row filled by DataManager </summary>
public class map_world_build
{
    public int id;
    public string name;
    public string icon;
    public string resID;
    public int type;
    public int param;
    public int scale;
    public int zOffset;
    public int level;
    public string levelTips;
    // a resource point's state (the 650 MapEventItem.state, as ResPointState and MapBuiding's tips read it):
    // 0 NPC guards it, 1 it is mine, 3 another player holds it
    public enum BUILD_STATE
    {
        NPC = 0,
        FLOATING = 1,
        BATTLE = 3,
        OPEN = 4
    }

    public enum BUILD_TYPE
    {
        CITY = 1,
        ESCAPE_STAND = 8,
        ESEAPE_POINT = 9
    }

    public int state;
    public Res_Loot_Info resPoint;
}
