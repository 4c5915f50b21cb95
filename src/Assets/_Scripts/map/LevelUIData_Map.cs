// the world-map flags that MapSystem and MapAirShip set on the level screen
public partial class LevelUIData
{
    // a newly opened grid has a function to show (LevelUI shows the view, group 1)
    public const int NEW_GRID_FUNC = (int)LevelUI_Flag.LevelUIData_EnterMap_ViewNewGridFunc;

    // the air ship reached the arsenal / the treasure hunt: its new-tip mark (bit, group)
    public enum EFlagIndex
    {
        BeginFoundArsenal = 1,
        BeginFindTreasure = 2,
    }

    public enum EFlagValue
    {
        BeginFoundArsenalNewTip = 2,
        BeginFindTreasureNewTip = 2,
    }
}
