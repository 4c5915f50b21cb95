/*
 * Acts as one button in the building function menu. SetID gives it a numeric ID, picks its icon
 * and label sprites and replays its slide-in tween, and OnClick later dispatches on that same ID.
 * Every action works on the building held in BuildingListUI.sBuilding. Most actions first close
 * UI_BUILDING_FUNCTION and then open another panel, move the camera or send a server message.
 * Actions that need a yes or no subscribe HandleMessage to ConfirmationUI; HandleMessage runs the
 * follow-up for ids 12 and 50 and then unsubscribes itself.
 */
using UnityEngine;

public class BuildingMethod : MonoBehaviour {

    public static Color Grey = new Color(0.325f, 0.325f, 0.325f, 1);
    public static Color StartColor = new Color(1, 1, 1, 0);
    public static Color EndColor = new Color(1, 1, 1, 1);

    public int ID;
    public UISprite m_Label;
    public UISprite m_Icon;

    /// <summary>
    /// Child objects named Word and Icon must exist under this button, because SetID swaps their
    /// sprites.
    /// </summary>
    void Awake()
    {
        m_Label = transform.FindChild("Word").GetComponent<UISprite>();
        m_Icon = transform.FindChild("Icon").GetComponent<UISprite>();
    }
    private void OnClickGongHui()
    {
        UIManager.Instance().CloseUI(GAMEUI.UI_BUILDING_FUNCTION);
        UIManager.Instance().ShowUI(GAMEUI.UI_SOCIATY);
    }
    /// <summary>
    /// Fallback for IDs that have no action of their own: it drops TouchManager's current building
    /// and closes the menu.
    /// </summary>
    private void OnClickOther()
    {
        TouchManager.sTouchManager.ClearCurBuilding();
        UIManager.Instance().CloseUI(GAMEUI.UI_BUILDING_FUNCTION);
    }
    private void OnClickInfo()
    {
        UIManager.Instance().CloseUI(GAMEUI.UI_BUILDING_FUNCTION);        
        UIManager.Instance().ShowUI(GAMEUI.UI_BUILDING_INFO_PANEL, HidenUIType.NO);
    }
    /// <summary>
    /// The menu closes even when no building is selected. When a building is selected,
    /// m_NeedOpenActivePanel decides between opening the activity UI aimed at m_ActiveID and
    /// sending Proto1301 with that id straight to the server.
    /// </summary>
    private void OnClickActive()
    {

        UIManager.Instance().CloseUI(GAMEUI.UI_BUILDING_FUNCTION);
        if (null != BuildingListUI.sBuilding)
        {
            if (BuildingListUI.sBuilding.mBuildData.m_NeedOpenActivePanel)
            {
                ActivityManageData.Instance().ForceGoToActivity = BuildingListUI.sBuilding.mBuildData.m_ActiveID;
                GoToDataManager.Instance().ActivityUIEntrance();
            }
            else
            {
                MessageSendManager.Instance().SendProto1301(BuildingListUI.sBuilding.mBuildData.m_ActiveID);
            }
        }
    }
    private void OnClickFood()
    {
        // The food panel opens only when the hero level reaches the BUILD_FOOD switch level. For
        // example, an open level of 15 with hero level 12 shows the popup instead, with [x]
        // replaced by 15. The building's m_BuildID is stored in BuildFoodUIData.s_BuildID before
        // the panel is shown.
        int level = DataManager.GetAppSwitchOpenLevel(DataManager.APP_SWITCH_TYPE.BUILD_FOOD);
        if (level <= HeroData.s_heroData.m_Level)
        {
            BuildFoodUIData.s_BuildID = BuildingListUI.sBuilding.mBuildData.m_BuildID;
            UIManager.Instance().CloseUI(GAMEUI.UI_BUILDING_FUNCTION);
            UIManager.Instance().ShowUI(GAMEUI.UI_BUILDING_FOOD_PANEL, HidenUIType.NO);
        }
        else
        {
            PopMsgData.Instance().ShowPopMsg(TextIndex.DAILY_TASK_OPEN.Replace("[x]", level.ToString()), null, 1.0f);
        }
    }
    /// <summary>
    /// Puts TouchManager into move mode. The menu and building function are hidden, the selection
    /// and map index are cleared, and then the move screen is opened.
    /// </summary>
    private void OnClickMove()
    {
        UIManager.Instance().CloseUI(GAMEUI.UI_BUILDING_FUNCTION);
        TouchManager.sTouchManager.HiddenBuildingFunction();
        TouchManager.sTouchManager.ClearCurBuilding();
        TouchManager.sTouchManager.SetMove();
        TouchManager.sTouchManager.ClearMapIndex();
        AudioManager.Instance().PlayNormalAudio("BuildUp");
        UIManager.Instance().ShowUI(GAMEUI.UI_BUILDING_MOVE, HidenUIType.NO);
        // SetFlag(4) comes after ShowUI because BuildingMoveData keeps a flag only while the move
        // screen is absent or active. BuildingMoveUI.Update reads flag 4 to enable its OK button
        // and tint it white.
        BuildingMoveData.Instance().SetFlag(4);
    }
    /// <summary>
    /// All Enter methods share one sequence: close the menu, hide and clear the selection, back up
    /// the scene camera with BackUpdateCurSceneCamera, then give the camera to the building through
    /// SetBuildCamera with a build type and a move type.
    /// </summary>
    private void OnClickEnterDepot()
    {
        UIManager.Instance().CloseUI(GAMEUI.UI_BUILDING_FUNCTION);
        TouchManager.sTouchManager.HiddenBuildingFunction();
        TouchManager.sTouchManager.ClearCurBuilding();
        SceneManager.Instance().BackUpdateCurSceneCamera();
        BuildingListUI.sBuilding.SetBuildCamera(Build_Camera_BuildType.DEPOT, Build_Camera_Move_Type.DEPOT);

    }
    private void OnClickEnterEnchant()
    {
        UIManager.Instance().CloseUI(GAMEUI.UI_BUILDING_FUNCTION);
        TouchManager.sTouchManager.HiddenBuildingFunction();
        TouchManager.sTouchManager.ClearCurBuilding();        
        SceneManager.Instance().BackUpdateCurSceneCamera();
        // Enchant pairs its own build type with the DEPOT move type.
        BuildingListUI.sBuilding.SetBuildCamera(Build_Camera_BuildType.ENCHANT, Build_Camera_Move_Type.DEPOT);
    }
    private void OnClickEnterShop()
    {
        UIManager.Instance().CloseUI(GAMEUI.UI_BUILDING_FUNCTION);
        TouchManager.sTouchManager.HiddenBuildingFunction();
        TouchManager.sTouchManager.ClearCurBuilding();        
        SceneManager.Instance().BackUpdateCurSceneCamera();
        BuildingListUI.sBuilding.SetBuildCamera(Build_Camera_BuildType.SHOP, Build_Camera_Move_Type.SHOP);
    }
    private void OnClickEnterAltar()
    {
        UIManager.Instance().CloseUI(GAMEUI.UI_BUILDING_FUNCTION);
        TouchManager.sTouchManager.HiddenBuildingFunction();
        TouchManager.sTouchManager.ClearCurBuilding();
        SceneManager.Instance().BackUpdateCurSceneCamera();
        // Altar is the only one that passes two extra float arguments, 1.0 and 0.78, to
        // SetBuildCamera.
        BuildingListUI.sBuilding.SetBuildCamera(Build_Camera_BuildType.ALTAR, Build_Camera_Move_Type.ALTAR, 1.0f, 0.78f);
    }
    private void OnClickEnterTBC()
    {
        UIManager.Instance().CloseUI(GAMEUI.UI_BUILDING_FUNCTION);
        TouchManager.sTouchManager.HiddenBuildingFunction();
        TouchManager.sTouchManager.ClearCurBuilding();
        SceneManager.Instance().BackUpdateCurSceneCamera();
        // Like enchant, TBC reuses the DEPOT move type.
        BuildingListUI.sBuilding.SetBuildCamera(Build_Camera_BuildType.TBC, Build_Camera_Move_Type.DEPOT);
    }
    /// <summary>
    /// Clear effect shared by every button through this static field; it is created on the first
    /// clear and reused afterwards.
    /// </summary>
    public static GameObject sClearBuildParticle;
    /// <summary>
    /// Does nothing while ProduceValue is 0. Output type 23 with m_Power at 500 or more only shows
    /// an OK notice with id 1, which HandleMessage does not act on, so nothing is collected. In
    /// every other case the collect effect plays, the menu closes and Proto304 is sent with the
    /// building's mInstanceID.
    /// </summary>
    private void OnClickCollect()
    {
        if (BuildingListUI.sBuilding.ProduceValue == 0) return;
        int type = BuildingListUI.sBuilding.mCurLevelMessage.outputType;
        if(type == 23 && HeroData.s_heroData.m_Power >= 500)
        {
            ConfirmationUI.sConfirmationUI.clickEvent += HandleMessage;
            ConfirmationUI.sConfirmationUI.Show(ConfirmationType.OK, TextIndex.BUILDFUNCITON_830_0, 1);
        }
        else
        {
            BuildingListUI.sBuilding.mFunctionUI.PlayCollectionEffect();
            BuildingListUI.sBuilding.mFunctionUI.ColseFunctionShow(9);
            UIManager.Instance().CloseUI(GAMEUI.UI_BUILDING_FUNCTION);
            MessageSendManager.Instance().SendProto304(BuildingListUI.sBuilding.mInstanceID);
            // The collect particle plays only when TouchManager.MoveObj is set, and it plays on
            // that object's Building component.
            if (null != TouchManager.MoveObj)
            {
              TouchManager.MoveObj.GetComponent<Building>().PlayCollectParticle();
            }
        }
    }
    /// <summary>
    /// Reached from case 12 when there is no cost string, and from HandleMessage(12). The level
    /// gate is checked again here so both paths respect it.
    /// </summary>
    private void OnClickClear()
    {
        if (BuildingListUI.sBuilding.mBuildData.m_ClearNeedLevel > HeroData.s_heroData.m_Level)
        {
            ConfirmationUI.sConfirmationUI.clickEvent += HandleMessage;
            ConfirmationUI.sConfirmationUI.Show(ConfirmationType.OK, TextIndex.BUILDINGMETHOD_127_0 + BuildingListUI.sBuilding.mBuildData.m_BuildName + TextIndex.BUILDINGMETHOD_127_1 + UtilTools.GetLevelString2(BuildingListUI.sBuilding.mBuildData.m_ClearNeedLevel), 1);
            return;
        }
        {           
            AudioManager.Instance().PlayNormalAudio("chanshu");
            // The effect prefab is loaded and instantiated only on the first clear; later clears
            // move the same object to the new building.
            if( null == sClearBuildParticle)
                 sClearBuildParticle = Instantiate(Resources.Load("Effect/UI/tuozhanlingdi/tuozhanlingdi")) as GameObject;
            sClearBuildParticle.gameObject.transform.position = BuildingListUI.sBuilding.gameObject.transform.position;
            // Switching the object off and on again makes the effect replay each time it is
            // reused.
            sClearBuildParticle.gameObject.SetActive(false);
            sClearBuildParticle.gameObject.SetActive(true);

            UIManager.Instance().CloseUI(GAMEUI.UI_BUILDING_FUNCTION);
            MessageSendManager.Instance().SendProto305(BuildingListUI.sBuilding.mInstanceID);
        }
    }
    #region guide
    //新手
    public void OnClickFormGuide()
    {
        // Lets guide code press this button through the same path as a real click, including the
        // button sound.
        OnClick();
    }
    #endregion
    /// <summary>
    /// Plays the button sound, then dispatches on the ID that SetID stored. IDs 4, 5 and 7 go to
    /// OnClickOther, as does any ID without a case, such as 8.
    /// </summary>
    void OnClick()
    {
        AudioManager.Instance().PlayUIAudio("ButtonOK");
        switch (ID)
        {
            case 1:
                OnClickEnterDepot();
                // After entering the depot, altar, shop or TBC, BuildingTouchCheck.CheckBuilding
                // is turned off. Enchant (11) leaves it unchanged.
                BuildingTouchCheck.CheckBuilding = false;
                break;
            case 2:
                OnClickEnterAltar();
                BuildingTouchCheck.CheckBuilding = false;
                break;
            case 3:
                OnClickEnterShop();
                BuildingTouchCheck.CheckBuilding = false;
                break;
            case 4:
                OnClickOther();
                break;
            case 5:
                OnClickOther();
                break;
            case 6:
                // MENU_UI_BATTLE is selected and the scene camera is backed up before EnterLevelUI
                // runs.
                MainUIData.curSelectUI = MENU_UI_TYPE.MENU_UI_BATTLE;
                UIManager.Instance().CloseUI(GAMEUI.UI_BUILDING_FUNCTION);
                SceneManager.Instance().BackUpdateCurSceneCamera();
                MainUIData.Instance().EnterLevelUI();
                break;
            case 7:
                OnClickOther();
                break;
            case 16:
                UIManager.Instance().CloseUI(GAMEUI.UI_BUILDING_FUNCTION);
                UIManager.Instance().ShowUI(GAMEUI.UI_BuildTech_Panel, HidenUIType.NO);
                break;
            case 9:
                OnClickCollect();
                break;
            case 10:
                OnClickGongHui();
                break;
            case 11:
                OnClickEnterEnchant();
                break;
            // Below m_ClearNeedLevel, only an OK notice is shown. If the cost string is empty, the
            // clear runs at once. Otherwise the hero's stock for m_ClearType 3, 4, 5 or 16 is
            // compared with m_ClearValue. Enough stock opens an OK/cancel dialog with id 12, which
            // HandleMessage answers by calling OnClickClear. A shortfall shows an OK notice with
            // id 99, which HandleMessage only unsubscribes. Any other clear type with a cost
            // string shows nothing.
            case 12:
                // 拓展领地
                if (BuildingListUI.sBuilding.mBuildData.m_ClearNeedLevel <= HeroData.s_heroData.m_Level)
                {
                    string neddString = BuildingListUI.sBuilding.mBuildData.GetClearString();
                    if (neddString.Equals(string.Empty)) {
                        OnClickClear();
                    } else {
                        // 木头
                        if (BuildingListUI.sBuilding.mBuildData.m_ClearType == 3) {
                            if (HeroData.s_heroData.m_Wood >= BuildingListUI.sBuilding.mBuildData.m_ClearValue) {
                                ConfirmationUI.sConfirmationUI.clickEvent += HandleMessage;
                                ConfirmationUI.sConfirmationUI.Show(ConfirmationType.OK_And_Canel, neddString, 12);
                            }
                            else {
                                ConfirmationUI.sConfirmationUI.clickEvent += HandleMessage;
                                // Each x in the notice text is replaced by the cost; for example,
                                // m_ClearValue 300 puts 300 in its place.
                                ConfirmationUI.sConfirmationUI.Show(ConfirmationType.OK, TextIndex.ALTARUI_166_1.Replace("x", BuildingListUI.sBuilding.mBuildData.m_ClearValue + string.Empty), 99);
                            }
                        // 钻石
                        } else if(BuildingListUI.sBuilding.mBuildData.m_ClearType == 4) {
                            if (HeroData.s_heroData.m_Diamond >= BuildingListUI.sBuilding.mBuildData.m_ClearValue) {
                                ConfirmationUI.sConfirmationUI.clickEvent += HandleMessage;
                                ConfirmationUI.sConfirmationUI.Show(ConfirmationType.OK_And_Canel, neddString, 12);
                            }
                            else {
                                ConfirmationUI.sConfirmationUI.clickEvent += HandleMessage;
                                ConfirmationUI.sConfirmationUI.Show(ConfirmationType.OK, TextIndex.ALTARUI_166_0.Replace("x", BuildingListUI.sBuilding.mBuildData.m_ClearValue + string.Empty), 99);
                            }
                        // 金币或者要求打金
                        } else if (BuildingListUI.sBuilding.mBuildData.m_ClearType == 5) {
                            if (HeroData.s_heroData.m_Gold >= BuildingListUI.sBuilding.mBuildData.m_ClearValue) {
                                ConfirmationUI.sConfirmationUI.clickEvent += HandleMessage;
                                ConfirmationUI.sConfirmationUI.Show(ConfirmationType.OK_And_Canel, neddString, 12);
                            }
                            else if (HeroData.s_heroData.m_Level >= HeroData.DIAN_JIN_SHOW_LVLIMIT) {
                                ConfirmationUI.sConfirmationUI.clickEvent += HandleMessage;
                                ConfirmationUI.sConfirmationUI.Show(ConfirmationType.OK_And_Canel, TextIndex.BUILDINGDATA_379_0 + "\n" + TextIndex.NEED_GOLD.Replace("x", BuildingListUI.sBuilding.mBuildData.m_ClearValue + string.Empty), 50);
                            }
                            else {
                                PopMsgData.Instance().ShowPopMsg(TextIndex.ALTARUI_164_0, Color.red, 2.0f);
                            }
                        // 石头
                        } else if(BuildingListUI.sBuilding.mBuildData.m_ClearType == 16) {
                            if (HeroData.s_heroData.m_Stone >= BuildingListUI.sBuilding.mBuildData.m_ClearValue) {
                                ConfirmationUI.sConfirmationUI.clickEvent += HandleMessage;
                                ConfirmationUI.sConfirmationUI.Show(ConfirmationType.OK_And_Canel, neddString, 12);
                            }
                            else {
                                ConfirmationUI.sConfirmationUI.clickEvent += HandleMessage;
                                ConfirmationUI.sConfirmationUI.Show(ConfirmationType.OK, TextIndex.ALTARUI_165_0.Replace("x", BuildingListUI.sBuilding.mBuildData.m_ClearValue + string.Empty), 99);
                            }
                        }
                    }                                      
                }
                else
                {
                    ConfirmationUI.sConfirmationUI.clickEvent += HandleMessage;
                    ConfirmationUI.sConfirmationUI.Show(ConfirmationType.OK, TextIndex.BUILDINGMETHOD_319_0 + BuildingListUI.sBuilding.mBuildData.m_ClearNeedLevel + TextIndex.BUILDINGMETHOD_319_1, 1);
                }
                break;
            case 13:
                // 超级竞技场
                OnClickEnterTBC();
                BuildingTouchCheck.CheckBuilding = false;
                break;
            case 90:
                OnClickMove();
                break;
            case 91:
                UIManager.Instance().CloseUI(GAMEUI.UI_BUILDING_FUNCTION);
                UIManager.Instance().ShowUI(GAMEUI.UI_BUILD_LEVELUP_PANEL, HidenUIType.NO);
                break;
            case 92:
                OnClickInfo();
                break;
            case 93:
                OnClickFood();
                break;
            case 18:
                OnClickActive();
                break;
            default:
                OnClickOther();
                break;
        }
    }
    /// <summary>
    /// Callback for ConfirmationUI. Id 12 runs the clear and id 50 sets MainUIData flag 131072;
    /// other ids, such as 1 and 99, do nothing. It always removes itself afterwards, so each
    /// subscription made before a Show is matched by one removal.
    /// </summary>
    public void HandleMessage(int id)
    {
        switch (id)
        {
            case 12:
                OnClickClear();
                break;
            case 50:
                MainUIData.Instance().SetFlag(131072);
                break;
        }
        ConfirmationUI.sConfirmationUI.clickEvent -= HandleMessage;
    }
    /// <summary>
    /// Invoked by SetID a short delay after SetID deactivates the button.
    /// </summary>
    void Show()
    {
        gameObject.SetActive(true);
    }
    /// <summary>
    /// Called when the slide-in TweenPosition finishes. The button object named Function4 advances
    /// a running guide only when the guide is at step 4 of Guide_NewGuide12 or step 3 of
    /// Guide_NewGuide20.
    /// </summary>
    void MoveOver()
    {
        if ("Function4" == gameObject.name && GuideManager.CheckGuideRuning())
        {
            if (GuideManager.sGuideManager.CheckGuideStep(GuideType.Guide_NewGuide12, 4) 
                || GuideManager.sGuideManager.CheckGuideStep(GuideType.Guide_NewGuide20, 3))
            {
                GuideManager.sGuideManager.Next();
            }
        }
        if(ID == 91)
        {
            // For ID 91, BuildingListUI receives the button's local position and icon width
            // through SetCreateTime.
            BuildingListUI._instance.SetCreateTime(gameObject.transform.localPosition,m_Icon.width);
        }
    }
    /// <summary>
    /// Reconfigures the button for a new ID. The object is hidden, its tween is enabled and reset
    /// to the start, and Show is invoked 0.005 seconds later so the button reappears and slides in
    /// from the beginning. MoveOver is added as a finish callback on every call.
    /// </summary>
    public void SetID(int _ID)
    {
        gameObject.SetActive(false);
        TweenPosition localtween = gameObject.GetComponent<TweenPosition>();
        localtween.enabled = true;
        localtween.ResetToBeginning();
        localtween.AddOnFinished(MoveOver);
        Invoke("Show", 0.005f);
        // OnClick later reads this same ID to choose the action.
        ID = _ID;                
        switch (ID)
        {
            case 1:
                m_Label.spriteName = "word_cangku";
                m_Icon.spriteName = "cangku";
                break;
            case 2:
                m_Icon.spriteName = "jitan";
                m_Label.spriteName = "word_jitan";
                break;
            case 3:
                m_Icon.spriteName = "shangdian";
                m_Label.spriteName = "word_shangdian";
                break;
            // IDs 4, 5 and 7 change only the label and leave the icon sprite as it was.
            case 4:
                m_Label.spriteName = "word_changgui";
                break;
            case 5:
                m_Label.spriteName = "word_jixian";
                break;
            case 6:
                m_Icon.spriteName = "tansuo";
                m_Label.spriteName = "word_tansuo";
                break;
            case 7:
                m_Label.spriteName = "word_zhuangshi";
                break;
            case 16:
                m_Label.spriteName = "world_keyan";
                m_Icon.spriteName = "KeYan";
                break;
            case 9:
                // The collect icon depends on the building's output type and gets a grey_ prefix
                // when ProduceValue is 0; for example, outputType 5 with nothing produced gives
                // grey_jinbi. Other output types keep the previous icon.
                string prefixName = string.Empty;
                if (BuildingListUI.sBuilding.ProduceValue == 0)
                {
                    prefixName += "grey_";
                }
                switch (BuildingListUI.sBuilding.mCurLevelMessage.outputType)
                {
                    case 3:
                        m_Icon.spriteName = prefixName + "mutou";
                        break;
                    case 4:
                        m_Icon.spriteName = prefixName + "zuanshi";
                        break;
                    case 5:
                        m_Icon.spriteName = prefixName + "jinbi";
                        break;
                    case 23:
                        m_Icon.spriteName = prefixName + "tili";
                        break;
                }
                m_Label.spriteName = "word_shouji";
                break;
            case 10:
                m_Icon.spriteName = "gonghui";
                m_Label.spriteName = "word_gonghui";
                break;
            case 11:
                m_Icon.spriteName = "fumo";
                m_Label.spriteName = "word_fumo";
                break;
            case 12:                
                m_Icon.spriteName = "chanchu";
                m_Label.spriteName = "word_changchu";
                break;
            // ID 13 uses the same sprites as ID 12.
            case 13:
                m_Icon.spriteName = "chanchu";
                m_Label.spriteName = "word_changchu";
                break;
            case 90:
                m_Label.spriteName = "word_yidong";
                m_Icon.spriteName = "yidong";
                break;
            case 91:
                m_Label.spriteName = "word_shengji";
                m_Icon.spriteName = "shengji";
                break;
            case 92: 
                m_Label.spriteName = "word_xiangqing";
                m_Icon.spriteName = "xiangqing";
                break;
            case 93:
                m_Label.spriteName = "world_buji";
                m_Icon.spriteName = "BuJi";
                break;
            case 18:
                m_Label.spriteName = "world_huodong";
                m_Icon.spriteName = "world_huodong";
                break;
            // Unknown IDs keep both sprites unchanged but still get the new ID and the restarted
            // tween.
            default:
                break;
        }
    }
}
