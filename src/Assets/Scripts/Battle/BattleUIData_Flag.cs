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
}
