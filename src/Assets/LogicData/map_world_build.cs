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
    public enum BUILD_STATE
    {
        OPEN = 1,
        NPC,
        FLOATING,
        BATTLE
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
