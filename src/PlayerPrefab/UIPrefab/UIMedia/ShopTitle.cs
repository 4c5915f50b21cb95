//转盘界面打开的商店（同 shop_type.shop_zhuanpan）
public enum ShopTitle
{
    ZhuanPan = 13
}
