//商店物品限制类型（ShopGoodsData.m_nLimitType）：0无限制
public enum goods_limit_type
{
    /// <summary>
    /// The value 0, no limit, has no member here; members start at 1.
    /// </summary>
    goods_limit_vip = 1,
    goods_limit_level = 2,
    goods_limit_skill = 3
}
