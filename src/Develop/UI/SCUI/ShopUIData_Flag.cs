// the shop screen's flags (group 0): ELE_FLAG are the numbers ShopUI checks; the others are set by the data side
public partial class ShopUIData
{
    public static class ELE_FLAG
    {
        public const int ELE_FLAG_SET_SHOP_DEPOT = 1;
        public const int ELE_FLAG_ENTER_SHOP = 2;
        public const int ELE_FLAG_SHOW_REFRESH_PANEL = 4;
        public const int ELE_FLAG_HIDE_REFRESH_PANEL = 8;
        public const int ELE_FLAG_ALERT_ENOUGH_GOLD = 16;
        public const int ELE_FLAG_BUY_GOODS = 32;
        public const int ELE_FALG_ESC_BUY_INFO = 64;
        public const int ELE_FLAG_ESC_SALE_GOODS = 128;
        public const int ELE_FLAG_CHECK_SELL_GOODS = 256;
        public const int ELE_FLAG_SHOW_SELL_GOODS = 512;
        public const int ELE_FLAG_UPDATE_EQUIP_BOX = 1024;
        public const int ELE_FLAG_SHOPNEXT = 2048;
        public const int ELE_FLAG_PVPSHOPNEXT = 4096;
        public const int ELE_FLAG_SHOUQIN = 8192;
    }

    public const int SHOP_FRASH = ELE_FLAG.ELE_FLAG_ENTER_SHOP;          // shop list came: fill the screen
    public const int BUY_GOOD = ELE_FLAG.ELE_FALG_ESC_BUY_INFO;          // buy answered: close the buy panel
    public const int CHANGE_ITEM = ELE_FLAG.ELE_FLAG_HIDE_REFRESH_PANEL; // refresh answered: close the refresh panel
    public const int REFRESH_GOLD = 1 << 14;
    public const int REFRESH_TOKEN = 1 << 15;
}
