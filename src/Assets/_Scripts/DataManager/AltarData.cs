/// <summary>
/// 祭坛的消耗与免费次数 (filled from the draw card info reply C0601)
/// </summary>
public class AltarData
{
    public int mFreeCounts;
    public int mGoldOneComuse;
    public int mGoldTenComuse;
    public int mDiamondOneComuse;
    public int mDiamondTenComuse;
    public int mToHeroCount;
}
