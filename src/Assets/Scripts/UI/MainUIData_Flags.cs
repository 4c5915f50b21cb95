/// <summary> names of the main screen's flags (the numbers MainUI checks) </summary>
public partial class MainUIData
{
    public enum FLAG_ID
    {
        OPEN_HOME_ARROW = 1,
        BUYMORE_GOLD = 131072
    }

    public enum MainUI_Flag : uint
    {
        MainUIData_Active = 32,
        MainUIData_EnterBattle = 64,
        MainUIData_EnterSociety = 16777216,
        MainUIData_EnterMap = 33554432
    }

    public enum MainUIFlag : uint
    {
        MainUIFlag_BattleAccorint = 536870912   // MainUI plays the battle record (loading 8) on this bit
    }

    public const int MAINUI_INIT_SHOW_HEROBAG = 8;
    public const int MAINUI_SYSTEM_MENU_SHOW = 32;
    public const int ADDGOLD = 8192;
    public const int RESETMONEY = 8192;
    public const int RESETPOWER = 4;
    public const int RESET_VIP = 134217728;
    public const int REFRASH_ROLENAME = 1073741824;
}
