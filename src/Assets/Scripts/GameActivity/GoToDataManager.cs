/*
 * Turns an activity's jump target into navigation to the matching game screen. SwitchUI maps a
 * gotoType value to one handler and passes along the screen to close first; a value with no case
 * does nothing. Most handlers close that screen unless it is GAMEUI.UI_NONE, then change main-menu
 * state through MainUIData. Several of them also leave a request in MapSystem's static fields. The
 * remaining methods open activity and first-pay screens by sending a request and registering the
 * handler for its reply, or close whichever activity screen is showing.
 */
using UnityEngine;
using common;

// 活动点击进入对应界面的管理界面
public class GoToDataManager
{
    /// <summary>
    /// Created on the first call to Instance().
    /// </summary>
    private static GoToDataManager _instance;
    /// <summary>
    /// Tab index for the recharge screen, set by RechargeUI: 0 by default and 1 for a month card
    /// jump. It is static, so it is read without the instance.
    /// </summary>
    public static int s_CurrentUIIndex = 0;
    
    /// <summary>
    /// Set to true by OpenServerLoginAwardUI. Nothing in this class sets it back to false.
    /// </summary>
    public bool IsOpenServerLoginAward = false;
    public GoToDataManager()
    {
    }
    public static GoToDataManager Instance()
    {
        if (_instance == null)
            _instance = new GoToDataManager();
        return _instance;
    }

    // 界面跳转
    public void SwitchUI(int gotoType, int gotoId, GAMEUI closeUIType)
    {
        // gotoType is an int compared against ActivityGotoType values, and a value without a case
        // is ignored.
        switch (gotoType)
        {
            case (int)ActivityGotoType.gototype_none:
                // The none type still does something: it asks the server for the activity behind
                // gotoId.
                UnifiedDealUI(closeUIType, gotoId);
                break;
            case (int)ActivityGotoType.gototype_general_campaign:
                GeneralWarUI(closeUIType);
                break;
            case (int)ActivityGotoType.gototype_elite_campaign:
                EliteWarUI(closeUIType);
                break;
            case (int)ActivityGotoType.gototype_em_campaign:
                EmengWarUI(closeUIType);
                break;
            case (int)ActivityGotoType.gototype_tiger_mountion_campaign:
                AirshipExploreUI(closeUIType);
                break;
            case (int)ActivityGotoType.gototype_building_list:
                BuildListUI(closeUIType);
                break;
            case (int)ActivityGotoType.gototype_pvp_fight:
                BattleCanyonUI(closeUIType);
                break;
            case (int)ActivityGotoType.gototype_pk_arena_fight:
                ArenaUI(closeUIType);
                break;
            case (int)ActivityGotoType.gototype_copy_fight:
                MasterUI(closeUIType);
                break;
            case (int)ActivityGotoType.gototype_altar_list:
                AltarUI(closeUIType);
                break;
            case (int)ActivityGotoType.gototype_mercenary_list:
                MercenaryUI(closeUIType);
                break;
            case (int)ActivityGotoType.gototype_night_warfare:
                DarkIntrusionUI(closeUIType);
                break;
            case (int)ActivityGotoType.gototype_hero_test:
                HeroTestUI(closeUIType);
                break;
            case (int)ActivityGotoType.gototype_recharge:
                RechargeUI(closeUIType);
                break;
            case (int)ActivityGotoType.gototype_month_card:
                // The month card jump reuses the recharge screen, with tab index 1 instead of the
                // default 0.
                RechargeUI(closeUIType, 1);
                break;
            case (int)ActivityGotoType.gototype_time_crack_fight:
                TimeCrackUI(closeUIType);
                break;
            case (int)ActivityGotoType.gototype_first_pay:
                FirstPayUIEntrance(closeUIType);
                break;
        }
    }

    public void GeneralWarUI(GAMEUI closeUI)
    {
        // UI_NONE means there is nothing to close, and every jump handler checks it the same way.
        if (closeUI != GAMEUI.UI_NONE)
        {
            UIManager.Instance().CloseUI(closeUI, false, false);
        }
        // In each of the three campaign handlers, GetLastID is called before the s_Last...LevelID
        // statics are read.
        CampaignUIData.GetLastID();
        MainUIData.Instance().SetFlag((int)MenuFlag.MENU_FLAG_BATTLE_FIELD);
        MainUIData.Instance().EnterLevelUI(false, CampaignUIData.s_LastNormalLevelID, true);
    }

    public void EliteWarUI(GAMEUI closeUI)
    {
        if (closeUI != GAMEUI.UI_NONE)
        {
            UIManager.Instance().CloseUI(closeUI, false, false);
        }
        CampaignUIData.GetLastID();
        MainUIData.Instance().SetFlag((int)MenuFlag.MENU_FLAG_BATTLE_FIELD);
        // Without a positive last elite level id, a pop-up message is shown and the level screen
        // is not entered.
        if (CampaignUIData.s_LastHeroLevelID > 0)
        {
            MainUIData.Instance().EnterLevelUI(false, CampaignUIData.s_LastHeroLevelID, true);
        }
        else
        {
            PopMsgData.Instance().ShowPopMsg(TextIndex.CAMPAIGNUI_258_0);
        }
    }

    public void EmengWarUI(GAMEUI closeUI)
    {
        if (closeUI != GAMEUI.UI_NONE)
        {
            UIManager.Instance().CloseUI(closeUI, false, false);
        }
        CampaignUIData.GetLastID();
        MainUIData.Instance().SetFlag((int)MenuFlag.MENU_FLAG_BATTLE_FIELD);
        if (CampaignUIData.s_LastEMengLevelID > 0)
        {
            MainUIData.Instance().EnterLevelUI(false, CampaignUIData.s_LastEMengLevelID, true);
        }
        else
        {
            PopMsgData.Instance().ShowPopMsg(TextIndex.CAMPAIGNUI_258_1);
        }
    }

	// 进入飞艇探索
    public void AirshipExploreUI(GAMEUI closeUI)
    {
        if (closeUI != GAMEUI.UI_NONE)
        {
            UIManager.Instance().CloseUI(closeUI, false, false);
        }
		
        // Unlike the other battle jumps, this one sets curSelectUI directly instead of calling
        // SetFlag, and passes false as EnterLevelUI's last argument.
        BuildingMoveUI.Close();
        MainUIData.curSelectUI = MENU_UI_TYPE.MENU_UI_BATTLE;
        UIManager.Instance().CloseUI(GAMEUI.UI_BUILDING_FUNCTION, false, false);
        SceneManager.Instance().BackUpdateCurSceneCamera();
        MainUIData.Instance().EnterLevelUI(false, -1, false);
    }

    public void BuildListUI(GAMEUI closeUI)
    {
        if (closeUI != GAMEUI.UI_NONE)
        {
            UIManager.Instance().CloseUI(closeUI, false, false);
        }

        BuildingMoveUI.Close();
        MainUIData.Instance().EnterBuildingUI();
        MainUIData.Instance().PanelOpenPackupConfig();
        UIManager.Instance().CloseUI(GAMEUI.UI_BUILDING_FUNCTION, false, false);
    }

    public void BattleCanyonUI(GAMEUI closeUI)
    {
        if (closeUI != GAMEUI.UI_NONE)
        {
            UIManager.Instance().CloseUI(closeUI, false, false);
        }

        // This handler and the next three share one pattern. They enter the level screen with
        // level id -1, then write the wanted function to MapSystem.s_nNextFunction. The function
        // travels through that static field, not as an argument, and it is written after
        // EnterLevelUI has been called.
        MainUIData.Instance().SetFlag((int)MenuFlag.MENU_FLAG_BATTLE_FIELD);
        MainUIData.Instance().EnterLevelUI(false, -1, true);
        MapSystem.s_nNextFunction = (int)FunctionType.Function_PvP;
    }

    public void ArenaUI(GAMEUI closeUI)
    {
        if (closeUI != GAMEUI.UI_NONE)
        {
            UIManager.Instance().CloseUI(closeUI, false, false);
        }

        MainUIData.Instance().SetFlag((int)MenuFlag.MENU_FLAG_BATTLE_FIELD);
        MainUIData.Instance().EnterLevelUI(false, -1, true);
        MapSystem.s_nNextFunction = (int)FunctionType.Function_PK;
    }

    public void MasterUI(GAMEUI closeUI)
    {
        if (closeUI != GAMEUI.UI_NONE)
        {
            UIManager.Instance().CloseUI(closeUI, false, false);
        }

        MainUIData.Instance().SetFlag((int)MenuFlag.MENU_FLAG_BATTLE_FIELD);
        MainUIData.Instance().EnterLevelUI(false, -1, true);
        MapSystem.s_nNextFunction = (int)FunctionType.Function_GuildTemple;
    }

    public void AltarUI(GAMEUI closeUI)
    {
        if (closeUI != GAMEUI.UI_NONE)
        {
            UIManager.Instance().CloseUI(closeUI, false, false);
        }

        UIManager.Instance().ShowUI(GAMEUI.UI_CITY);
        // The building is fetched by id, and the camera is moved only if one was found, so a
        // missing building leaves the city view unchanged.
        BuildingListUI.sBuilding = TouchManager.GetBuilding(1003);
        TouchManager.sTouchManager.HiddenBuildingFunction();
        SceneManager.Instance().BackUpdateCurSceneCamera();
        if (BuildingListUI.sBuilding != null)
            BuildingListUI.sBuilding.SetBuildCamera(Build_Camera_BuildType.ALTAR, Build_Camera_Move_Type.ALTAR, 1f, 0.78f);
    }

    public void MercenaryUI(GAMEUI closeUI)
    {
        if (closeUI != GAMEUI.UI_NONE)
        {
            UIManager.Instance().CloseUI(closeUI, false, false);
        }

        BuildingMoveUI.Close();
        MainUIData.Instance().PanelOpenPackupConfig();
        HeroUIData.Instance().m_EnterParam = (int)(HeroListFlag.FLAG_ADVENTURE);
        // Records whether the touch manager's object was active at the moment of the jump, before
        // the menu flag changes.
        HeroUIData.Instance().m_CityToHero = TouchManager.sTouchManager.gameObject.activeSelf;
        MainUIData.Instance().SetFlag((int)MenuFlag.MENU_FLAG_HERO_HOME);
    }

    public void DarkIntrusionUI(GAMEUI closeUI)
    {
        if (closeUI != GAMEUI.UI_NONE)
        {
            UIManager.Instance().CloseUI(closeUI, false, false);
        }

        MainUIData.Instance().SetFlag((int)MenuFlag.MENU_FLAG_BATTLE_FIELD);
        MainUIData.Instance().EnterLevelUI(false, -1, true);
        MapSystem.s_nNextFunction = (int)FunctionType.Function_Night;
    }

    public void HeroTestUI(GAMEUI closeUI)
    {
        if (closeUI != GAMEUI.UI_NONE)
        {
            UIManager.Instance().CloseUI(closeUI, false, false);
        }

        MainUIData.Instance().SetFlag((int)MenuFlag.MENU_FLAG_BATTLE_FIELD);
        MainUIData.Instance().EnterLevelUI(false, -1, true);
        MapSystem.s_nNextFunction = (int)FunctionType.Function_HeroCheck;
    }

    public void RechargeUI(GAMEUI closeUI = GAMEUI.UI_NONE, int currentUI = 0)
    {
        // Set first, before the old screen is closed and the recharge screen is entered.
        s_CurrentUIIndex = currentUI;
        if (closeUI != GAMEUI.UI_NONE)
        {
            UIManager.Instance().CloseUI(closeUI, false, false);
        }

        MainUIData.Instance().EnterRechargeUI();
    }

    public void TimeCrackUI(GAMEUI closeUI)
    {
        if (closeUI != GAMEUI.UI_NONE)
        {
            UIManager.Instance().CloseUI(closeUI, false, false);
        }
        MainUIData.Instance().SetFlag((int)MenuFlag.MENU_FLAG_BATTLE_FIELD);
        MainUIData.Instance().EnterLevelUI(false, -1, true);
        // Time crack sets a parameter as well as the function, and both are static fields on
        // MapSystem.
        MapSystem.s_nNextFunctionParam = (int)CommonLevelType.COMMON_Open_Campaign;
        MapSystem.s_nNextFunction = (int)FunctionType.Function_Time_Crack;
    }

    public void FirstPayUIEntrance(GAMEUI closeUI)
    {
        if (closeUI != GAMEUI.UI_NONE)
        {
            UIManager.Instance().CloseUI(closeUI, false, false);
        }
        // Closing is done here; the rest is shared with the parameterless overload below.
        FirstPayUIEntrance();
    }

    public void UnifiedDealUI(GAMEUI closeUI, int gotoId)
    {
        if (closeUI != GAMEUI.UI_NONE)
        {
            UIManager.Instance().CloseUI(closeUI, false, false);
        }
        // The reply arrives as MSG_SC_MENU_ACTIVITY and is handled by
        // ActivityManageData.OnMessage1300, the same handler that ActivityUIEntrance registers.
        MessageSendManager.Instance().SendProto1470(gotoId);
        MessageHandle.instance().RegisterMessage((int)MSG_MCC.MSG_SC_MENU_ACTIVITY, ActivityManageData.Instance().OnMessage1300);
    }

    /// <summary>
    /// Not dispatched by SwitchUI. It closes the task screen as well as closeUI, then follows the
    /// level-screen pattern with the voyage function and the open-campaign parameter.
    /// </summary>
    public void endlessVoyage(GAMEUI closeUI)
    {
        if (closeUI != GAMEUI.UI_NONE)
        {
            UIManager.Instance().CloseUI(closeUI, false, false);
        }
        UIManager.Instance().CloseUI(GAMEUI.UI_TASK, false, false);
        MainUIData.Instance().SetFlag((int)MenuFlag.MENU_FLAG_BATTLE_FIELD);
        MainUIData.Instance().EnterLevelUI(false, -1, true);
        MapSystem.s_nNextFunctionParam = (int)CommonLevelType.COMMON_Open_Campaign;
        MapSystem.s_nNextFunction = (int)FunctionType.Funciton_Voyage;
    }

    public void DayTaskUI(GAMEUI closeUI)
    {
        if (closeUI != GAMEUI.UI_NONE)
        {
            UIManager.Instance().CloseUI(closeUI, false, false);
        }
        // The task type is set to the common task list, and two requests are sent, before the task
        // screen is shown.
        TaskNewUIData.m_TaskType = (int)TaskNewType.commonTask_Type;
        BuildingMoveUI.Close();
        MessageSendManager.Instance().Send420Proto();
        MessageSendManager.Instance().Send400Proto();
        MainUIData.Instance().PanelOpenPackupConfig();
        UIManager.Instance().ShowUI(GAMEUI.UI_TASK);
        UIManager.Instance().CloseUI(GAMEUI.UI_BUILDING_FUNCTION, false, false);
    }

    public void ActivityUI()
    {
        UIManager.Instance().CloseUI(GAMEUI.UI_BUILDING_FUNCTION, false, false);
        BuildingMoveUI.Close();
        MainUIData.Instance().EnterActivityUI();
    }

    public void ActivityUIEntrance()
    {
        // Requests the menu-type activities, and ActivityManageData.OnMessage1300 handles the
        // reply.
        MessageSendManager.Instance().SendProto1300((int)activity.activity_type.ACTIVITY_TYPE_MENU);
        MessageHandle.instance().RegisterMessage((int)MSG_MCC.MSG_SC_MENU_ACTIVITY, ActivityManageData.Instance().OnMessage1300);
    }

    public void FirstPayUIEntrance()
    {
        // Each bank-type menu entry sends its own request and enters the first-pay screen. With no
        // such entry, nothing opens and no message is shown.
        for (int i = 0; i < MenuActivityData.Instance().MenuList.Count; i++)
        {
            if (MenuActivityData.Instance().MenuList[i].menuType == (byte)OperateActiveType.OPERATEACTIVITY_LE_BANK)
            {
                MessageSendManager.Instance().SendProto1453(MenuActivityData.Instance().MenuList[i].menuId);
                MessageHandle.instance().RegisterMessage((int)MSG_MCC.MSG_SC_OPERATE_ACTIVITY_SIMPLE_INFO, FirstPayUIData.Instance().OnMessage1302);
                MainUIData.Instance().EnterFirstPayUI();
            }
        }
    }

    public void LevelActivityUIEntrance()
    {
        for (int i = 0; i < ActivityManageData.Instance().OperateActiveNList.size; i++)
        {
            // Activities are matched by display name against a fixed string. Every match sets
            // InitActivityID, so the last match's id is the one left.
            if (ActivityManageData.Instance().OperateActiveNList[i].activeName == "冲级活动")
            {
                ActivityManageData.Instance().InitActivityID = ActivityManageData.Instance().OperateActiveNList[i].activeId;
                ActivityManageUI.ComponentData(ActivityManageData.Instance().OperateActiveNList[i].activeId,
                    ActivityManageData.Instance().OperateActiveNList[i].activeType);
            }
        }
    }

    public void CloseCurrentActiveUI()
    {
        // The activity screen is closed if both flags are set, and with neither set nothing is
        // closed.
        if (ActivityManageData.Instance().CurrentDisplayActive)
        {
            UIManager.Instance().CloseUI(GAMEUI.UI_ACTIVITY, true, false);
        }
        else if (ServerTargetDatasManager.Instance().CurrentDisplayServerTarget)
        {
            UIManager.Instance().CloseUI(GAMEUI.UI_SERVENTARGET, true, false);
        }
    }

    public void OpenServerLoginAwardUI()
    {
        // The flag and the initial activity id are both set before the request is sent.
        IsOpenServerLoginAward = true;
        ActivityManageData.Instance().InitActivityID = (int)ActivityLinkerType.ACTIVITY_SERVER_LOGIN;
        ActivityUIEntrance();
    }
}
