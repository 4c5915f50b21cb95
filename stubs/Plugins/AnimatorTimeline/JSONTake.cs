/// <summary> Stands in for the Animator Timeline plug-in's parsed take (a cutscene exported as JSON): keeps the text </summary>
public class JSONTake
{
    public string json;
}
