/// <summary>
/// what a waiting screen waits for (MessageObject.DataType, set by MessageSendManager), so that
/// MessageHandle knows what to show once it ends; INIT_PLAYER_DATA is the role data command (101). Each number is the
/// DataType its sender sets: 10 SendProto251, 11 SendSellProto, 13 SendShopBuy, 17 Send1100Proto (the rank list's
/// request: its end opens the rank list, whatever the name says)
/// </summary>
public enum WAITINGTYPE
{
    WAITINGTYPE_BATTLE_START = 1,
    WAITINGTYPE_MAP_BUILD_CREATE = 4,
    WAITINGTYPE_ANEM_ROTA = 5,
    WAITINGTYPE_HERO_UP_LEVEL = 10,
    WAITINGTYPE_DEPOT_SELL = 11,
    WAITINGTYPE_BUY_COUNT = 13,
    WAITINGTYPE_FIRST_CHANGE_NAME = 17,
    WAITINGTYPE_PVP_INIT = 21,
    PVP_BEGIN_ANIM = 22,
    WAITINGTYPE_INIT_PLAYER_DATA = 101
}
