/// <summary>
/// 活动奖励预览里的一件物品 (ActivityPackageManager.DList)
/// </summary>
public class Datas
{
    public string mIconName;
    public int mGoodsNum;
    public string mGoodsName;
    public string mGoodsDesc;
    /// <summary>
    /// mQuality (string) and mGoodsQuality (int) are separate fields; filling one does not fill the
    /// other.
    /// </summary>
    public string mQuality;
    public int mGoodsQuality;
    public int mGoodType;
    public int mGoodStar;
}
