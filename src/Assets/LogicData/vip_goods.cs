/*
 * A config row with a vipLevel, four int lists that start empty rather than null, and two plain
 * int values.
 */
using System.Collections.Generic;

/// <summary> config row filled by DataManager </summary>
public class vip_goods
{
    public int vipLevel;
    public List<int> AttrType = new List<int>();
    public List<int> AttrValue = new List<int>();
    public List<int> GoodsID = new List<int>();
    public List<int> GoodsNum = new List<int>();
    public int OldValue;
    public int CurValue;
}
