/// <summary> config row filled by DataManager </summary>
public class system_setup_default_value
{
    public int defaultIconsId;
    public int defaultFrameId;
    public int modifyNameDiamond;
}
