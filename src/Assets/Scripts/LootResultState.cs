/// <summary>
/// 资源点抢夺结果 (C0680 lootResult): as the request's lootResult (Battle sends 2 for a win, 1 for a loss) and the
/// battle records' BattleResult (LevelUI: 2 won, 1 lost)
/// </summary>
public enum LootResultState
{
    Win = 2,
}
