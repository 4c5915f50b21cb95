/// <summary> config row filled by DataManager </summary>
public class vip_privilege
{
    public int vipLevel;
    public string[] privilege;
}
