// messages of a live pvp battle, parsed by PvpBattle
public enum PVP_MSG
{
    INITDATA = 0,
    PREPARE_READY,
    ANIMOVER,
    FIGHT_RECORD,
    RENSHU,
    OTHER_LOSENET,
    RESULT,
}
