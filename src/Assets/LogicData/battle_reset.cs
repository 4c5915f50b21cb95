/// <summary> config row filled by DataManager </summary>
public class battle_reset
{
    public int resetTime;
    public int resetCost;
}
