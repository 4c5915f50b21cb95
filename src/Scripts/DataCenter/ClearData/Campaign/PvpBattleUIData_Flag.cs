// names of the war gulch screen's flags (EPVPBATTLEUIDATA_FLAG bits, group 0)
public partial class PvpBattleUIData
{
    public enum PvpBattleUI_Flag : uint
    {
        PvpBattleUIData_Active = 4,             // OPEN_BATTLE
    }
}
