//排行榜id (C1100 rankId)
public enum RankingListType
{
    PVP_RANK = 5,
}
