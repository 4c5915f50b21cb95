/// <summary> one prop of the guild treasure hunt (gold miner) game, from prop_config </summary>
public class GoldenMinerProp
{
    public int id;
    public int attrValue;
    public int goodsNum;
}
