using UnityEngine;
using herotrain;

public class SociatyHeroTrainUIData : Flagable
{
    static SociatyHeroTrainUIData _instance = null;

    public C1900_HeroTrainAltarPanelRespMessage mData;
    public C1902_HeroTrainCampRespMessage mDataSpeed;
    public C1903_HeroTrainRoleHeroRespMessage mOtherData;
    public C1904_HeroTrainHelpRespMessage mHelpData;

    public HeroSpeedMainItem mSelctSelfItem;

    public OtherHeroItem mSelectOtherItem;

    public OtherHeroSpeedMainItem mSelectOtherHeroItem;

    public HeroSelectItem mSelectHeroItem;

    public SociatyHeroTrainUIData() { }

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
