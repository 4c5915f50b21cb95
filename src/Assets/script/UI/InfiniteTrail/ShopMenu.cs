/// <summary>
/// 商店类型 (SendShopDetail): 1 远征商店
/// </summary>
public enum ShopMenu
{
    Infinite = 1,
}
