// PvpBattleUIData flags (group 0), the bits PvpBattleUIData sets as numbers
public enum EPVPBATTLEUIDATA_FLAG
{
    CLOSE_BATTLE = 1,
    CLOSE_COVER = 2,
    OPEN_BATTLE = 4,
    BAT_BUTTON_ON = 8,
    BAT_BUTTON_OFF = 16,
    CANCEL_BATTLE = 64,                 // PvpBattleUIData sets 64 when the match ends or is refused
    BUY_KILL = 512,
    REFRESH_SHOW = 1024,
    REFRESH_SCORE = 2048,
    CLOSE_BUY_KILL = 4096,
    REFRESH_FORMATION = 131072,
    REHREH_LEFT_PERSON = 262144,        // PvpBattleUIData sets 262144 with the players still missing (1403)
    COVER_OPEN = 524288,
    START_BATTLE = 8388608,
}
