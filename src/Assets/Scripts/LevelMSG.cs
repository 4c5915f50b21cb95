/// <summary>
/// 资源抢夺给关卡地图 (LevelUIData 第 0 组) 设的消息标记
/// </summary>
public static class LevelMSG
{
    public const int REALLY_MSG_DISABLE_GAME_INPUT = 1 << 24;
    public const int SHOW_FLOWER_EFFECT_FINISH_ACTION = 1 << 25;
    public const int MSG_SHOW_MAP_EVENT_ARENA_RECORD = 1 << 26;
}
