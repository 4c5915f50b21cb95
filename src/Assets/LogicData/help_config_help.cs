/// <summary> config row filled by DataManager </summary>
public class help_config_help
{
    public int helpId;
    public string description;
    public string title;
}
