/// <summary>
/// ShopUIData 设给商店界面的标记 (ShopUIData.ELE_FLAG 的数)
/// </summary>
public enum EShopUIFlag : uint
{
    /// <summary>
    /// Each member takes the numeric value of the ELE_FLAG constant it names: 2048 here, then 4096,
    /// 1024 and 2.
    /// </summary>
    EUF_BtnRefreshEnabled = ShopUIData.ELE_FLAG.ELE_FLAG_SHOPNEXT,
    EUF_BtnRefreshDisabled = ShopUIData.ELE_FLAG.ELE_FLAG_PVPSHOPNEXT,
    EUF_SucceedRefreshBox = ShopUIData.ELE_FLAG.ELE_FLAG_UPDATE_EQUIP_BOX,
    EUF_SucceedBuyGoods = ShopUIData.ELE_FLAG.ELE_FLAG_ENTER_SHOP,
}
