/// <summary> config row filled by DataManager </summary>
public class daily_base
{
    public int dailyId;
    public int icon;
    public int quality;
    public string name;
    public string desc;
    public int condType;
    public int condData1;
    public string condData2;
    public int goTo;
    public string showTime;
    public string text;
}
