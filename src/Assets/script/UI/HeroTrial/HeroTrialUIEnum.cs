/// <summary>
/// HeroTrialUIData's flags (group ClearFlag.FLAG_BEGIN): the bits of HeroTrialUIFlag that HeroTrialUI checks
/// </summary>
public enum HeroTrialUIEnum
{
    UIMASK_Destory = 0x0002,    // CloseUI
    UIMASK_OPEN_RESP = 0x0004,  // RefreshBattlePanel
}
