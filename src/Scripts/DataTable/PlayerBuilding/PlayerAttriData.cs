/// <summary>
/// Records for a building's ID and level, and for a book whose level is kept encoded through
/// UtilTools.
/// </summary>
public class AttBuilding
{
    public int buildID;
    public int level;
}

public class AttBook
{
    public int bookID;
    private int level2 = UtilTools.EnCodeInt(0);
    public int level
    {
        get { return UtilTools.DeCodeInt(level2); }
        set { level2 = UtilTools.EnCodeInt(value); }
    }

    public int max;
}
