/// <summary> config row filled by DataManager </summary>
public class system_setup_icons
{
    public int iconsId;
    public int icons;
    public int vipLevel;
    public int ownHero;
    public int passLevel;
    public int arenaRank;
    public int completeTaskId;
    public int HeroRes;
    public HeroIconType type;
    public string param;
    public int tagerValue;
    /// <summary>
    /// startData and endData are kept as raw strings; nothing in this class parses them, so their
    /// format is fixed wherever they are read.
    /// </summary>
    public string startData;
    public string endData;
    public string gainDesc;
}
