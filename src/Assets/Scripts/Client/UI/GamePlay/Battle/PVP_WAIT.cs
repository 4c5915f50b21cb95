// what a live pvp battle waits for
public enum PVP_WAIT
{
    NONE = 0,
    WAITFORPREPARE,
    WAITFOROTHER,
    WAITFOROTHERANIM,
}
