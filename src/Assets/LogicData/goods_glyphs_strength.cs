/// <summary> config row filled by DataManager </summary>
public class goods_glyphs_strength
{
    public int level;
    public int attriRate;
    public int roleLevel;
    public int showSuccessRatio;
    public int stoneId;
    public int stoneNum;
    public int consumeGameMoney;
    public int activeNum;
    public int inheritGameMoney;
}
