/// <summary> config row filled by DataManager </summary>
public class sign_config
{
    /// <summary>
    /// Columns 0 to 5 of WriteDataToSignConfig map to these fields in this order.
    /// </summary>
    public int days;
    public int goodsId;
    public int goodsNum;
    public int attriType;
    public int attriValue;
    public int vipLevel;
}
