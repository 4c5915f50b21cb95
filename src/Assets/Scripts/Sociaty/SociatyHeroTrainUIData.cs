/*
 * Shared state for the hero-training screens, reached through a lazily created singleton. It keeps
 * the latest proto 1900, 1902, 1903 and 1904 responses that the panels read, along with the
 * currently selected items. Through its Flagable base it also holds the flags that
 * SociatyHeroTrainUI polls each frame.
 */
using UnityEngine;
using herotrain;

public class SociatyHeroTrainUIData : Flagable
{
    static SociatyHeroTrainUIData _instance = null;
    /// <summary>
    /// Aliases for flag values, so other code can raise those flags by these names.
    /// </summary>
    public const int SELF_QUICK_COMP = (int)ESociatyFlagHeroTrain.R_SELECT_HERO_SUCCUSS;
    public const int SELF_TIME = (int)ESociatyFlagHeroTrain.BL_SPEED_PANEL_SHOW;
    public const int OTHER_TRAIN_REQUEST = (int)ESociatyFlagHeroTrain.BL_OTHER_SPEED_PANEL_SHOW;
    public const int SELF_QUICK = (int)ESociatyFlagHeroTrain.R_HERO_TRAIN_HELP_SUCCUSS;
    public const int HELP_UI = (int)ESociatyFlagHeroTrain.R_UPDATE_COUNT;
    public const int OK = (int)ESociatyFlagHeroTrain.L_UNLOCK_ALTAR;

    public C1900_HeroTrainAltarPanelRespMessage mData;
    public C1902_HeroTrainCampRespMessage mDataSpeed;
    public C1903_HeroTrainRoleHeroRespMessage mOtherData;
    public C1904_HeroTrainHelpRespMessage mHelpData;

    /// <summary>
    /// Altar item last selected, read for its altarId when proto 1901 is sent and when select or
    /// unlock results are applied.
    /// </summary>
    public HeroSpeedMainItem mSelctSelfItem;

    public OtherHeroItem mSelectOtherItem;

    public OtherHeroSpeedMainItem mSelectOtherHeroItem;

    public HeroSelectItem mSelectHeroItem;

    public SociatyHeroTrainUIData() { }

    /// <summary>
    /// Creates the instance on the first call and returns that same instance on later calls.
    /// </summary>
    public static SociatyHeroTrainUIData Instance()
    {
        if (_instance == null)
        {
            _instance = new SociatyHeroTrainUIData();
            if (_instance == null)
            {
                Debug.LogError("Failed to create the instance of " + typeof(SociatyHeroTrainUIData) + " as singleton!");
                return null;
            }
        }
        return _instance;
    }
}
