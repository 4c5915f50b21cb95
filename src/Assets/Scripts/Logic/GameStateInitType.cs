/// <summary>
/// 加载类型 the union raid passes to GAMESTATE.LOADING (a LOADING_TYPE number)
/// </summary>
public enum GameStateInitType
{
    GAME_STATE_INIT_UNION_RAID_BATTLE = (int)LOADING_TYPE.ENTER_UNION_RAID,
}
