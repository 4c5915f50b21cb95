//界面数据类共用的标志
public static class FlagNGUI
{
    public const int F_BUY_ITEM_SUCCESS = (int)ShopUIData.ELE_FLAG.ELE_FLAG_BUY_GOODS;  //点商店物品：打开购买面板
    /// <summary>
    /// 1 &lt;&lt; 30 is 1073741824, bit 30 of the flag word.
    /// </summary>
    public const int F_DESTROY_RECHARGE_UI = 1 << 30;                                    //充值条加载完
}
