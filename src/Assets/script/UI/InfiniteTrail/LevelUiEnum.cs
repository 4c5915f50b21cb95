/// <summary>
/// LevelUIData's flags (group ClearFlag.FLAG_END) that the trial screens set: the LevelUI_Flag bits of group 1
/// </summary>
public enum LevelUiEnum
{
    UIMASK_INFINITE = 0x00000001,       // 关闭无尽试炼面板, 恢复关卡选择面板 (LevelUIData_Active)
    UIMASK_BATTLE_STATE = 0x00002000,   // 进入战斗 (LevelUIData_ReFreshTreeTrigger, as HeroTrialUI sets it)
    UIMASK_HERO_PANEL = 0x00000004,     // 打开英雄试炼面板, 隐去关卡选择面板 (LevelUIData_Enter_MapExit)
}
