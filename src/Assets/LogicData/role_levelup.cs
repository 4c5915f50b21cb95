using System.Collections.Generic;

/// <summary> config row filled by DataManager </summary>
public class role_levelup
{
    public int level;
    public int upExp;
    public int awardPower;
    public int heroLevel;
    public string[] functions;
    public List<int> battlePlace = new List<int>();
    public int maxDKP;
    public int maxPower;
    public string icon;
}
