/// <summary>
/// 资源抢夺给关卡地图 (LevelUIData 第 1 组) 设的消息标记: the LevelUI_Flag bits the map checks
/// </summary>
public enum LevelMSG : uint
{
    REALLY_MSG_DISABLE_GAME_INPUT = (uint)LevelUIData.LevelUI_Flag.LevelUIData_Enter_MapExit,        // the map menu fades out under the panel
    SHOW_FLOWER_EFFECT_FINISH_ACTION = (uint)LevelUIData.LevelUI_Flag.LevelUIData_EnterMap_OpenFlower,
    MSG_SHOW_MAP_EVENT_ARENA_RECORD = (uint)LevelUIData.LevelUI_Flag.LevelUIData_ViewRecord_UpdateGrid,
}
