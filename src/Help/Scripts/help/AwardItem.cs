//配置表里的一项奖励
public struct AwardItem
{
    /// <summary>
    /// The reward item's id and num, the count given of it.
    /// </summary>
    public int id;
    public int num;
}
