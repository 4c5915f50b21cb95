/// <summary> config row filled by DataManager </summary>
public class goods_glyphs : goods_base
{
    /// <summary>
    /// Adds these columns to those of goods_base; desc2 and desc3 sit beside the inherited desc and
    /// do not replace it.
    /// </summary>
    public int attriType;
    public int attriValue;
    public int holeId;
    public int suitId;
    public int tradeNum;
    public int inheritGameMoney;
    public int meltExp;
    public int apartGoldMoney;
    public int baptizeAttrType;
    public int baptizeAttrValue;
    public int addBattleScore;
    public string desc2;
    public string desc3;
}
