/// <summary>
/// InfiniteTrailUIdata's flags that InfiniteTrailUI checks (group ClearFlag.FLAG_BEGIN); the bits of InfiniteTrailUIFlag
/// </summary>
public enum InfiniteTrailEnum
{
    UIMASK_REMOVEUI = 0x0002,       // 销毁UI界面
    UIMASK_REFRESH = 0x0004,        // 收到服务器的刷新协议
    UIMASK_BEGIN_ATTACK = 0x0008,   // 相应服务器进入关卡
    UIMASK_ShowCover = 0x0020,      // 弹出遮罩
    UIMASK_HideCover = 0x0040,      // 隐藏遮罩
    UIMASK_MONEY = 0x0080,          // 刷新货币信息
}
