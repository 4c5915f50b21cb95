// LevelUIData flags (LevelUIFlag bits): the group comes from ELEVEL_FLAG_TOP
public enum EUILEVELDATA_FLAG
{
    REOPEN_LEVEL_SELECT_UI_CHALLENGE = 0x00000001,  // group 1: EnableMapSelectPanel
    SET_LEVEL_SELECT_ANIM_DELAY = 0x00008000,       // group 0: LevelSelectUI_Delay
}
