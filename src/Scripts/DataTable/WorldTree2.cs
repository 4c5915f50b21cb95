/// <summary>
/// Holds a limit number and a tip text.
/// </summary>
public class WorldTree2
{
    public int m_Limit;
    public string m_Tips;
}
