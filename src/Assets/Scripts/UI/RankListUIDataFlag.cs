//排行榜界面的标记(RankListUIData 刷新列表设 8, 玩家详情设 64)
public static class RankListUIDataFlag
{
    /// <summary>
    /// Each value is a single bit (1, 8, 16, 64, 128), so several can be set in one flag word
    /// together.
    /// </summary>
    public const int ExitFlag = 0x01;
    public const int RefreshFlag = 0x08;
    public const int RefreshTypeToJiShaOrHuoDongFlag = 0x10;
    public const int InfoFlag = 0x40;
    public const int InfoCloseFlag = 0x80;
}
