/// <summary> what a socket connection is for (the type passed to NetManger.ConnectSocket) </summary>
public enum SOCKET_TYPE
{
    PVP = 0,
    PVP_BATTLE = 1,
    ARENA_BEST = 2,
    PVP_3V3 = 4,
    PVP_3V3_INVITE_ACCEPT = 5
}
