/// <summary> config row filled by DataManager </summary>
public class CampaignPosInfo
{
    public int id;
    public int x;
    public int y;
    public float x2;
    public float y2;
    public int type;
}
