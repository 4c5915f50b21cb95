/// <summary> config row filled by DataManager </summary>
public class quest_line
{
    public int lineId;
    public string questIds;
}
