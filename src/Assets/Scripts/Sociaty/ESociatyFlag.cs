/// <summary>
/// 公会英雄训练的标记: HAS_MANAGER is the flag group the hero train screens use, UI_HEROTRAIN_POP_CLOSE the
/// SociatyUIData flag that closes the panel (SociatyUIData.mCloseAllPanel)
/// </summary>
public enum ESociatyFlag
{
    HAS_MANAGER = 0,
    UI_HEROTRAIN_POP_CLOSE = 4096,
}

/// <summary>
/// SociatyHeroTrainUIData's flags that SociatyHeroTrainUI checks (HeroSpeedMainItem sets 4 to open the hero select panel)
/// </summary>
public enum ESociatyFlagHeroTrain
{
    BL_SELECT_PANEL_SHOW = 4,
    R_SELECT_HERO_SUCCUSS = 8,
    BL_SPEED_PANEL_SHOW = 16,
    BL_SPEED_PANEL_CLOSE = 32,
    BL_OTHER_SPEED_PANEL_SHOW = 64,
    R_HERO_TRAIN_HELP_SUCCUSS = 128,
    R_UPDATE_COUNT = 256,
    L_UNLOCK_ALTAR = 512,
}
