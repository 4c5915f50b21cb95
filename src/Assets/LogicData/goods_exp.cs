/// <summary> config row filled by DataManager </summary>
public class goods_exp : goods_base
{
    /// <summary>
    /// Set from columns 9 and 12 in MainUIData.WriteDataToGoodsExp.
    /// </summary>
    public int exp;
    public int buyGold;
}
