/// <summary> config row filled by DataManager </summary>
public class battle_dialog
{
    public int id;
    public string[] firstDialogs = new string[3];
    public string[] afterDialogs = new string[3];
}
