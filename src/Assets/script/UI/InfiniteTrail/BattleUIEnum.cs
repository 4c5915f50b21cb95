/// <summary>
/// BattleUIData's flags (group ClearFlag.FLAG_END) that the infinite trail clears: BattleUI's BUD_EXIT_INFINITE_TRAIL
/// </summary>
public enum BattleUIEnum
{
    UIMASK_ENDBATTLE_FLAG = 4194304,
}
