// BattleUIData flags that the battle sets for BattleUI: group 0 bits are BattleUI's MainFlag, group 1 bits its ExtraFlag
public static class BattleUIFlag
{
    // group 0
    public const int ShowLB = 2;                      // BUD_UPDATE_SKILLS
    public const int SkillTop = 4;
    public const int GUIDE = 512;                     // BUD_BLACK_PING
    public const int WIN = 2048;                      // BUD_SHOW_WIN
    public const int FAIL = 4096;                     // BUD_SHOW_FAIL
    public const int TIME = 8192;                     // BUD_SHOW_ROUND
    public const int HUDTOP = 16384;
    public const int DAMAGETOP = 65536;
    public const int DIE = 1048576;                   // BUD_BLACK_OFF
    public const int FOCUS = 8388608;                 // BUD_SHOW_BATTLE_START
    public const int WAITSHOW = 1;                    // BUD_HIDE_CONTEXTS
    public const int SkipAttack = 33554432;           // BUD_NEED_SKIP
    public const int FORCE_UNLOCK_SKILL_BT = 67108864; // BUD_NO_NEED_SKIP
    public const int IN_BATTLE = 268435456;           // BUD_SHOW_BATTLECONTROL
    // group 0: UBD_CHANGE_AUTO, group 1: BUD_UPDATE_FIGHT_QUEUE
    public const int AUTO = 524288;

    // group 1
    public const int BossNext = 1;                    // BUD_SHOW_BMOVEBAR
    public const int BossQuit = 2;                    // BUD_HIDE_BMOVEBAR
    public const int FAST = 128;                      // BUD_SHOW_FIGHT_HEADS
    public const int TURN = 64;                       // BUD_HIDE_FIGHT_HEADS
    public const int INBOSSMAGIC = 256;               // BUD_CLEAR_FIGHT_HEADS
    public const int RECORD = 512;                    // BUD_SHOW_RECORD_START
    public const int REALTIPS = 1024;                 // BUD_SHOW_REAL_TIME_BATTLE_FLAG
    public const int COUNTSPEED = 524288;             // BUD_UPDATE_FIGHT_QUEUE
}
