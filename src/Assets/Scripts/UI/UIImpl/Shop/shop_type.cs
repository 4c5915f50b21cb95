//商店类型（C0750 的 type），其余类型代码里直接写数字：1远征 2竞技 5神秘 7市场 8临时 9荣誉 10签到 11巅峰
public enum shop_type
{
    shop_auction = 0,       //装备抽奖（同 ShopType.EQUIP）
    shop_RuneShop = 3,      //限时商店
    shop_WBShop = 4,        //世界BOSS商店（限时）
    shop_type_PVPShop = 6,  //公会商店
    shop_zhuanpan = 13      //转盘商店
}
