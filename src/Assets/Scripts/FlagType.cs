/// <summary>
/// ResLootUIData 打开资源抢夺界面时设的标记 (即 ResLootFlag 的数)
/// </summary>
public static class FlagType
{
    /// <summary>
    /// Each name is cast from a ResLootFlag member, so changing that enum changes these values too.
    /// </summary>
    public const int SetMineOutPut = (int)ResLootFlag.OPEN_MINE;
    public const int BeforeDefenceNpc = (int)ResLootFlag.OPEN_NPC;
    public const int BeforeEnterLineUp = (int)ResLootFlag.OPEN_PLAYER;
    public const int AfterChangeLineUp = (int)ResLootFlag.REFRESH_MINE;
    public const int GetFromResPoint = (int)ResLootFlag.OPEN_RES;
    public const int ResTowerInfo = (int)ResLootFlag.OPEN_TOWERINFO;
    public const int ResTowerGetInfo = (int)ResLootFlag.OPEN_TOWERGET;
    /// <summary>
    /// Common ORs all seven together, giving a mask that tests for any of them when the ResLootFlag
    /// values are separate bits.
    /// </summary>
    public const int Common = SetMineOutPut | BeforeDefenceNpc | BeforeEnterLineUp | AfterChangeLineUp
        | GetFromResPoint | ResTowerInfo | ResTowerGetInfo;
}
