// what BattleInviteUIData sends over the union raid socket
public enum UnionRaidSocketMSG
{
    CONNECT = 0,
    CONNECTWithAccept,
    LOGIN,
    MATCH,
    ACCEPT,
    CANCEL,
}
