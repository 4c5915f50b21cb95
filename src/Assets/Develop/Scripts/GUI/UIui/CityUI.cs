/*
 * Drives the main city screen: on enable it turns on the home scene, applies fog, ambient light
 * and music, and refreshes the building function panel, then runs CheckGuideOpen unless the player
 * is in another city. CheckGuideOpen tests guide marks against the hero level and opens the
 * matching guides. If a guide type is then set, it closes several panels; otherwise it carries out
 * any pending building request queued through mHeroPanelCreateBuild or mHeroPanelLevelBuild with
 * mManagerBuildID. On disable it hides the home scene and closes the city panels. The static
 * sCityUI points at the last instance to run Awake.
 */
using UnityEngine;

public class CityUI : MonoBehaviour 
{
	/// <summary>
	/// Set in Awake; OnEnable reads mInOtherCity through this static rather than through the
	/// instance itself.
	/// </summary>
	public static CityUI sCityUI;

    /// <summary>
    /// True from Awake until the end of the first OnEnable, then false for every later enable.
    /// </summary>
    public bool mFirstEnterCity;
    /// <summary>
    /// Pending request to select, focus and show the functions of building mManagerBuildID;
    /// consumed and cleared by CheckGuideOpen only when no guide type is set.
    /// </summary>
    public bool mHeroPanelLevelBuild;
    /// <summary>
    /// Pending request to open the building UI for mManagerBuildID, consumed the same way as the
    /// flag above.
    /// </summary>
    public bool mHeroPanelCreateBuild;
    /// <summary>
    /// Building id shared by both pending requests above.
    /// </summary>
    public int mManagerBuildID;
    public bool mInOtherCity;
    /// <summary>
    /// When false, the next CheckGuideOpen skips every check and only sets it back to true, so
    /// clearing it suppresses exactly one check.
    /// </summary>
    public bool mIfCheckGuide = true;

    /// <summary>
    /// Applied to RenderSettings in OnEnable; each channel is written as a 0-255 value divided by
    /// 255.
    /// </summary>
    public Color FOG_COLOR = new Color(112 / 255.0f, 190 / 255.0f, 255 / 255.0f);
    public Color LIGHT_COLOR = new Color(131 / 255.0f, 131 / 255.0f, 131 / 255.0f);

    void Awake()
    {
        mFirstEnterCity = true;
        sCityUI = this;
    }

    public void CheckGuideOpen()
    {
        if (mIfCheckGuide)
        {
            // Each check opens its guide only while that guide's mark step is not -1 and the hero
            // level has reached the threshold, e.g. a level 15 hero with step 38 at 0 opens
            // Guide_NewGuide11.
            if (GuideManager.sGuideMark.GetStep(38) != -1 && HeroData.s_heroData.m_Level >= 15)
            {
                GuideManager.SetGuideOpen(GuideType.Guide_NewGuide11, null);//引导开启奥术
                // The special trigger target is set only when the role name differs from the role
                // ID written as text.
                if (!HeroData.s_heroData.m_RoleName.Equals(HeroData.s_heroData.m_RoleID + string.Empty))
                {
                    GuideManager.sSpecialForm = TriggerFormType.GOTO_BUILDING;
                    GuideManager.sSpecialTo = TriggerToType.BUILD_ARCANE;
                }
            }

            if (GuideManager.sGuideMark.GetStep(39) != -1 && HeroData.s_heroData.m_Level >= 16)
            {
                GuideManager.SetGuideOpen(GuideType.Guide_NewGuide12, null);//公会任务出现
                UIManager.Instance().CloseUI(GAMEUI.UI_TASK, true);
            }

            // This guide needs its step to be exactly 0 rather than merely not -1.
            if (GuideManager.sGuideMark.GetStep(28) == 0 && HeroData.s_heroData.m_Level >= 14)
            {
                // If map grid [5][3] is already non-zero, the guide is not opened; its mark is set
                // to -1 locally and the same state is sent with SendProto103.
                if (MapSystem.s_pMapGridOpen[5][3] == 0)
                {
                    // Opened only while the airship object is inactive.
                    if (!MapSystem.s_pAirShip.activeSelf)
                    {
                        GuideManager.SetGuideOpen(GuideType.Guide_NewGuide13, null);//引导飞空艇
                    }
                }
                else
                {
                    GuideManager.sGuideMark.SetState(28, -1);
                    MessageSendManager.Instance().SendProto103(28, -1);
                }
            }
            if (GuideManager.sGuideMark.GetStep(1) != -1 && HeroData.s_heroData.m_Level >= 18)
            {
                GuideManager.SetGuideOpen(GuideType.Guide_ShiKongLieXi, null);
            }
            // Also needs building 1005 to exist.
            if (GuideManager.sGuideMark.GetStep(20) != -1 && HeroData.s_heroData.m_Level >= 20
                && TouchManager.GetBuilding(1005) != null)
            {
                GuideManager.SetGuideOpen(GuideType.Guide_NewGuide20, null);
            }
            if (GuideManager.sGuideMark.GetStep(26) != -1 && HeroData.s_heroData.m_Level >= 22)
            {
                GuideManager.SetGuideOpen(GuideType.Guide_NewGuide21, null);
            }
            if (GuideManager.sGuideMark.GetStep(15) != -1 && HeroData.s_heroData.m_Level >= 27)
            {
                GuideManager.SetGuideOpen(GuideType.Guide_ShiJieZhiShu, null);
            }
            if (GuideManager.sGuideMark.GetStep(6) != -1 && HeroData.s_heroData.m_Level >= 28)
            {
                GuideManager.SetGuideOpen(GuideType.Guide_HeiAnRuQin, null);
            }
            if (GuideManager.sGuideMark.GetStep(4) != -1 && HeroData.s_heroData.m_Level >= 24)
            {
                MainUIData.Instance().SetFlag(int.MinValue, 0);
                GuideManager.SetGuideOpen(GuideType.Guide_WuJinYuanHang, null);
            }
            if (GuideManager.sGuideMark.GetStep(5) != -1 && HeroData.s_heroData.m_Level >= 32)
            {
                GuideManager.SetGuideOpen(GuideType.Guide_MiBaoDongKu, null);
            }
            if (GuideManager.sGuideMark.GetStep(19) != -1 && HeroData.s_heroData.m_Level >= 26)
            {
                GuideManager.SetGuideOpen(GuideType.Guide_NewGuide19, null);
            }
            if (GuideManager.sGuideMark.GetStep(3) != -1 && HeroData.s_heroData.m_Level >= 20)
            {
                GuideManager.SetGuideOpen(GuideType.Guide_ZhanChang, null);
            }
            if (GuideManager.sGuideMark.GetStep(10) != -1 && HeroData.s_heroData.m_Level >= 36)
            {
                GuideManager.SetGuideOpen(GuideType.Guide_YingXiongShiLian, null);
            }
            if (GuideManager.sGuideMark.GetStep(23) != -1 && HeroData.s_heroData.m_Level >= 30)
            {
                GuideManager.SetGuideOpen(GuideType.Guide_NewGuide24, null);
            }

            // When any guide type is set, whether by the checks above or beforehand, these panels
            // close and the pending building requests stay queued untouched.
            if (GuideManager.sGuideType != GuideType.Guide_None)
            {
                UIManager.Instance().CloseUI(GAMEUI.UI_ENCHANT, true);
                UIManager.Instance().CloseUI(GAMEUI.UI_TASK, true);
                UIManager.Instance().CloseUI(GAMEUI.UI_BUILDING_DEPOT, false);
                UIManager.Instance().CloseUI(GAMEUI.UI_BUILD_CD_PANEL, false);
                UIManager.Instance().CloseUI(GAMEUI.UI_BUILDING, false);
                MainUIData.Instance().ClearFlag(128, 0);
                MainUIData.Instance().ClearFlag(1, 0);
                MainUIData.Instance().SetFlag(int.MinValue, 0);
            }
            else
            {
                if (mHeroPanelCreateBuild)
                {
                    // The enter tag and the stored building id are written to BuildingUIData
                    // before EnterBuildingUI is called; the request flag is cleared so it runs
                    // once.
                    BuildingUIData.mBuildEnterTag = 2;
                    BuildingUIData.mBuildID = mManagerBuildID;
                    MainUIData.Instance().EnterBuildingUI();
                    mHeroPanelCreateBuild = false;
                }
				
                if (mHeroPanelLevelBuild)
                {
                    // Selects the building, stops it moving, switches the camera to it and makes
                    // it the touch target before showing the function panel.
                    Building build = TouchManager.GetBuilding(mManagerBuildID);
                    build.SetSelect(true, true);
                    build.SetMove(false);
                    CameraMove.SwitchToBuilding(build.gameObject);
                    TouchManager.MoveObj = build.gameObject;
                    UIManager.Instance().ShowUI(GAMEUI.UI_BUILDING_FUNCTION, HidenUIType.NO);
                    // With no list UI instance yet, the functions and building are stored in
                    // BuildingListUI's static fields; otherwise the instance is initialised
                    // directly.
                    if (BuildingListUI.Instance() == null)
                    {
                        BuildingListUI.sInit = build.mFunctions;
                        BuildingListUI.sBuilding = build;
                    }
                    else
                    {
                        BuildingListUI.Instance().InitFunction(build.mFunctions, build);
                    }
                    mHeroPanelLevelBuild = false;
                }
            }
        }
        else
        {
            mIfCheckGuide = true;
        }
    }

    public void OnEnable()
    {
        // Resets the selected menu and the city camera, and turns the home scene on before
        // lighting and fog are applied.
        MainUIData.curSelectUI = MENU_UI_TYPE.MENU_UI_NONE;
        SceneManager.Instance().ResetCityCamera();
        SceneManager.Instance().m_HomeSceneObject.SetActive(true);
        QulitySetter.SetAmplifyColor("scenes/C_ditu");
        // Both density and start/end distances are set, so the look is defined for exponential as
        // well as linear fog modes.
        RenderSettings.fog = true;
        RenderSettings.fogColor = FOG_COLOR;
        RenderSettings.fogDensity = 0.02f;
        RenderSettings.fogEndDistance = 50f;
        RenderSettings.fogStartDistance = 17f;
        RenderSettings.ambientLight = LIGHT_COLOR;
        if (BuildFunctionPanel._instance != null)
        {
            BuildFunctionPanel._instance.UpdatePos();
        }
        AudioManager.Instance().PlaySceneMusic("MainCity");
        // Every build function in the panel rechecks its collect state on each city entry.
        if (BuildFunctionPanel._instance != null && BuildFunctionPanel._instance.mList.size > 0)
        {
            foreach (BuildFunciton function in BuildFunctionPanel._instance.mList)
            {
                function.CheckCollectFunction();
            }
        }
        // A pending local guide start opens Guide_NewGuide22 ahead of the regular checks.
        if (GuideManager.sStartLocalGuide)
        {
            GuideManager.SetGuideOpen(GuideType.Guide_NewGuide22, null);
        }
        // Guide checks and pending building requests run only in the player's own city.
        if (!sCityUI.mInOtherCity)
        {
            CheckGuideOpen();
        }
        mFirstEnterCity = false;
        CityLevelShow.SetCityHeroAnim();

        //检测等级tip，用于通过按钮冒泡，引导玩家去提升等级
        CityUIData.GetLevelTip();
    }

    /// <summary>
    /// Undoes OnEnable: hides the home scene and the selection effect and closes city-only panels;
    /// flag 32768 is set with the same call that CityUIData.GetLevelTip makes when no tip exists.
    /// </summary>
    public void OnDisable()
    {
        SceneManager.Instance().m_HomeSceneObject.SetActive(false);
        TouchManager.sSelectGameEffect.gameObject.SetActive(false);
        UIManager.Instance().CloseUI(GAMEUI.UI_ALTAR, false);
        UIManager.Instance().CloseUI(GAMEUI.UI_BUILDING_FUNCTION, false);
        UIManager.Instance().CloseUI(GAMEUI.UI_BUILDING_MOVE, false);
        UIManager.Instance().CloseUI(GAMEUI.UI_SOCIATY, false);
        MainUIData.Instance().SetFlag(32768, 1);
    }
}
