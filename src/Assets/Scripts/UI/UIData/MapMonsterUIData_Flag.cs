// names of the map monster screen's flags (the numbers MapMonsterUI checks, group 0)
public partial class MapMonsterUIData
{
    public enum MapMonsterUI_Flag : uint
    {
        MapMonsterUIData_Active = 4,                                  // show the panel again
        MapMonsterUIData_EnterFormationSelectPadIndex = 32,           // cover on
        MapMonsterUIData_EnterFormationSelectPadIndex_DiWeiFinish = 64, // cover off
    }

    public const int BEGIN_UI = 16;       // the battle started: leave the level scene and load it
    public const int BATTLE_END = 4;      // swept: refresh the panel
    public const int REFRESH_MODEL = 8;   // swept: refresh the selected boss
}
