/// <summary> config row filled by DataManager </summary>
public class system_setup_icons_frame
{
    public int iconsFrameId;
    public int iconsFrame;
    public string iconsName;
    public int vipLevel;
    public int arenaCivil;
    public int completeTaskId;
    public string gainDesc;
}
