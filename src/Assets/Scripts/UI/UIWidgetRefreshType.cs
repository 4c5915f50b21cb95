// LevelUIData group 0 flag that the line-up's changes set: LevelUI's LevelUIData_ResetFormation_Pop (refresh the population)
public enum UIWidgetRefreshType
{
    LINE_UP_INFO = 0x00000400
}
