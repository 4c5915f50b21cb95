/// <summary> config row filled by DataManager </summary>
public class goldhand_config
{
    /// <summary>
    /// SetConvertScrollInfo picks rows by index and shows diamond as the cost of one click.
    /// </summary>
    public int useNum;
    public int diamond;
}
