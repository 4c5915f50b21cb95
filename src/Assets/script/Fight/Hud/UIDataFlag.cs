// BattleUIData group 1 flags that a boss hud sets (BattleUI's ExtraFlag bits)
public enum UIDataFlag
{
    BOSS_HP_ON_RECEIVEDAMAGE = 4,   // BUD_RESRESH_HPBAR
    BOSS_MOVEBAR_ON_MOVE = 16,      // BUD_CHANGE_MOBAR
    BOSS_BUFF = 32,                 // BUD_REFRESH_BUFF_ROUND
}
