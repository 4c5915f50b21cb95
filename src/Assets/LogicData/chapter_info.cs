using System.Collections.Generic;

/// <summary> config row filled by DataManager </summary>
public class chapter_info
{
    public int id;
    public string name;
    public int roleLevel;
    public int preBattleID1;
    public int preBattleID2;
    public string orderName;
    public List<int> rewards = new List<int>();
    public bool open;
    public bool finish;
}
