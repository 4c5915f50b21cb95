/// <summary> config row filled by DataManager </summary>
public class vip_base
{
    /// <summary>
    /// Columns 0 and 1 of WriteDataToVipConfigBase, in this order.
    /// </summary>
    public int vipLevel;
    public int chargeGoldMoney;
}
