// the world-map flags that MapSystem and MapAirShip set on the level screen
public partial class LevelUIData
{
    // a newly opened grid has a function to show (LevelUI shows the view, group 1)
    public const int NEW_GRID_FUNC = (int)LevelUI_Flag.LevelUIData_EnterMap_ViewNewGridFunc;

    // the air ship reached the fog cell it opens (from the world map, 650 type 1, or the campaign map, type 2): the
    // "fog opened" pad whose OK ends the opening (652) (bit, group)
    public enum EFlagIndex
    {
        BeginFoundArsenal = (int)LevelUI_Flag.LevelUIData_EnterMap_Result,
        BeginFindTreasure = (int)LevelUI_Flag.LevelUIData_EnterMap_Result,
    }

    public enum EFlagValue
    {
        BeginFoundArsenalNewTip = 1,
        BeginFindTreasureNewTip = 1,
    }
}
