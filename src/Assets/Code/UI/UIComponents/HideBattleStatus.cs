// ActorDataManager.CurHideBattle: 0 when the level's battle is shown
public enum HideBattleStatus
{
    HBS_NONE = 0,
}
