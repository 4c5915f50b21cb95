/// <summary>
/// 资源抢夺界面 (ResLootUI) 检查的标记, 在 ResLootUIData 的第 0 组
/// </summary>
public enum ResLootFlag
{
    CLOSE = 1,
    ENABLECOLLIDER = 2,
    EQUIP_BACK_ENTER_LEVELUI = 4,
    OPEN_MINE = 8,
    OPEN_NPC = 16,
    OPEN_PLAYER = 32,
    REFRESH_PLAYER = 64,
    REFRESH_MINE = 128,
    OPEN_RES = 256,
    OPEN_TOWERINFO = 512,
    OPEN_TOWERGET = 1024,
    GETRESLINE = 2048,
    COVER_OPEN = 4096,
    COVER_CLOSE = 8192,
    RETURN_MAIN = 16384,
}
