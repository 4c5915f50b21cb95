using System.Collections.Generic;

/// <summary> config row filled by DataManager </summary>
public class compose_config_rule
{
    public int goodsId;
    public List<int> materailId = new List<int>();
    public List<int> materailNum = new List<int>();
    public int gameMoney;
}
