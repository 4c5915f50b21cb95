//公会界面的返回按钮当前要关闭的面板(SociatyUI.OnClickClose)
public enum SociatyClosePanelType
{
    /// <summary>
    /// Members take the implicit values 0 to 6 in declaration order, so reordering them changes
    /// their numbers.
    /// </summary>
    CloseAll,
    CloseHeroCampPanel,
    CloseManagerPanel,
    CloseHeroSpeedPanel,
    CloseHaveSociatyPanel,
    CloseSciencePanel,
    CloseRedPackPanel,
}
