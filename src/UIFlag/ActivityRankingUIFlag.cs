/// <summary>
/// Bit values for the flags that ActivityRankUIData raises on its singleton and ActivityRankUI
/// checks and clears in Update, one bit per redraw task.
/// </summary>
public class ActivityRankFlag
{
    /** 关闭界面 */
    public const int Close = 0x2;
    /** 刷新界面 */
    public const int RefreshPanel = 0x4;

    /** 刷新按钮 */
    public const int RefreshButton = 0x8;

    /** 刷新按钮 */
    public const int RefreshButton1 = 0x10;

    /** 刷新描述 */
    public const int RefreshDesc = 0x20;

    /** 刷新奖励 */
    public const int RefreshRewards = 0x40;

    /** 刷新玩家 */
    public const int RefreshPlayer = 0x80;

    /** 刷新标签 */
    public const int RefreshTag = 0x100;
	
	
}
