/// <summary>
/// 仓库物品筛选类型
/// </summary>
public enum goods_fliter_type
{
    goods_type_fliter_all = 0,
    /// <summary>
    /// EGFT_ALL aliases 0, and the members after it count on: equip 1 to glyph 5.
    /// </summary>
    EGFT_ALL = goods_type_fliter_all,
    goods_type_fliter_equip,
    goods_type_fliter_exp,
    goods_type_fliter_material,
    goods_type_fliter_patch,
    goods_type_fliter_glyph,
}
