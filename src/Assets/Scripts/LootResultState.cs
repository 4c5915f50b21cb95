/// <summary>
/// 资源点抢夺结果 (C0680 lootResult)
/// </summary>
public enum LootResultState
{
    Win = 1,
}
