/// <summary> the kind of a goods (goodsType column of the goods tables) </summary>
public enum goods_type
{
    goods_type_equip = 1,
    goods_type_enchant,
    goods_type_material,
    goods_type_rare,
    goods_type_soul,
    goods_type_equipchip,
    goods_type_exp,
    goods_type_power,
    goods_type_vip,
    goods_type_box,
    goods_type_glyph,
    goods_type_skillPoint,
    goods_type_hero,
    goods_type_coin,
    goods_type_JueXing
}
