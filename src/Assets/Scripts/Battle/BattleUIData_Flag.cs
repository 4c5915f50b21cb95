// names of BattleUIData flags that screens outside the battle set (BattleUI's ExtraFlag bits, group 1)
public partial class BattleUIData
{
    public enum BattleUI_Flag : uint
    {
        BattleUIData_ShareAfter = 4096,         // UBD_SHOW_SHARE
    }

    public enum BattleUIFlag : uint
    {
        BattleUIFlag_SetComment = 131072,       // BUD_SHOW_TUZAO
    }

    public enum Flag : uint
    {
        IF_ACTIVE_NEWBUILDING = 65536,          // set as BattleUI's OnGetCityExit sets it; BattleUI checks no such bit
    }

    public const int INIT_INFINITETRAIL = 4194304;  // BUD_EXIT_INFINITE_TRAIL: the battle goes back to the infinite trail
}
