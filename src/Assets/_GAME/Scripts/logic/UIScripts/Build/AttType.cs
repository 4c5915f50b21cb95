/// <summary>
/// 建筑产出类型 (LevelUpMessage.outputType 的值, 图标 money_N)
/// </summary>
public enum AttType
{
    MONEY = 3,
    RONGDIAN = 4,
    JIFEN = 5,
    FRIENDSHIP = 23,
}
