//品质：Normal..LegendPlus5 为英雄品质档位（0..18，同 UtilTools.GetQualityName），
//white..orange 为物品表 qualityType（1..5，ShopItemUI 用 qualityType - 1 取颜色）
public enum goods_quality
{
    Normal = 0,
    NormalPlus = 1,
    NormalPlus2 = 2,
    NormalPlus3 = 3,
    Excellent = 4,
    ExcellentPlus = 5,
    ExcellentPlus2 = 6,
    ExcellentPlus3 = 7,
    Epic = 8,
    EpicPlus = 9,
    EpicPlus2 = 10,
    EpicPlus3 = 11,
    EpicPlus4 = 12,
    Legend = 13,
    LegendPlus = 14,
    LegendPlus2 = 15,
    LegendPlus3 = 16,
    LegendPlus4 = 17,
    LegendPlus5 = 18,
    /// <summary>
    /// Common is 19, one past LegendPlus5, outside the 0..18 hero tier range.
    /// </summary>
    Common = 19,

    /// <summary>
    /// These share the values 1..5 with NormalPlus..Excellent, so ToString of such a value may give
    /// either name, and one switch cannot list both.
    /// </summary>
    white = 1,
    green = 2,
    blue = 3,
    purple = 4,
    orange = 5,
    /// <summary>
    /// goods_quality_orange equals orange, which is 5.
    /// </summary>
    goods_quality_orange = 5
}
