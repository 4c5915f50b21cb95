/// <summary>
/// Four resource kinds with fixed, non-contiguous ids 3, 4, 5, 16.
/// </summary>
public enum ResourceType
{
    WOOD = 3,
    DIAMOND = 4,
    GOLD = 5,
    STONE = 16
}
