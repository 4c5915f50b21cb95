//排名奖励表的一行(Rank_AwardManager.Init 读入)
public class Rank_Award
{
    /// <summary>
    /// rankMin and rankMax bound the ranks that this row's rewards cover.
    /// </summary>
    public int rankMin;
    public int rankMax;
    public AwardItem[] rewards;
}
