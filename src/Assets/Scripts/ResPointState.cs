/// <summary>
/// 资源点状态 (MapEventItem.state)
/// </summary>
public enum ResPointState
{
    DidNotLootYet = 0,
    Occupied = 1,
    Dead = 3,
}
