/*
 * Sets up and tears down the hero screen and runs the reborn flow. OnEnable saves and swaps the
 * ambient light, claims the main-menu selection, locks the camera and registers network handlers,
 * then lets SetDefaultView pick the hero and tab. OnDisable undoes each of these steps, using the
 * same delegates. Init looks up the named child objects and wires their click handlers. For
 * reborn, a type button sends request 208. OnMessage208 stores the reply in m_RetunObj and fills
 * the detail panel through InitDetailByData, which sets reBornState. OnClicKRealReborn then sends
 * request 209 only while reBornState is 0.
 */
using UnityEngine;
using System.Collections.Generic;
using equip;
using System;

public partial class HeroUI : BaseUI
{
	void OnEnable()
	{
        // The current light must be read before it is overwritten, because OnDisable restores
        // exactly this saved value.
        DEFAULT_COLOR = RenderSettings.ambientLight;
        RenderSettings.ambientLight = LIGHT_COLOR;

		MainUIData.curSelectUI = MENU_UI_TYPE.MENU_UI_HERO;
        MainUIData.Instance().MainUIFlagInit();
		MainUIData.Instance().SetFlag(4, 0);
		
		CameraManager.Instance().BackUpdateCameraMove();
		// Camera movement stays locked while the screen is shown; OnDisable calls ResetCameraMove
		// and ClearHeroUICamera.
		CameraManager.Instance().m_cameraMove.mDontMove = true;

		CreateHeroHeadItem();

        // Each handler registered here has a matching UnRegisterMessage in OnDisable with the same
        // delegate, so any new registration needs its counterpart there.
        MessageHandle.instance().RegisterMessage((int)MESSAGE_PLAYER_TYPE.SESSION_203_GOTO_NEXT_HERO, HeroUIData.Instance().OnMessage203);
        MessageHandle.instance().RegisterMessage((int)MESSAGE_PLAYER_TYPE.SESSION_204_GOTO_PREV_HERO, HeroUIData.Instance().OnMessage204);
		MessageHandle.instance().RegisterMessage((int)MESSAGE_PLAYER_TYPE.SESSION_205_ITEM_EXP, HeroUIData.Instance().OnMessage205);
        MessageHandle.instance().RegisterMessage((int)MESSAGE_PLAYER_TYPE.SESSION_206_FRESH_HERO_INFO, HeroUIData.Instance().OnMessage206);
        MessageHandle.instance().RegisterMessage((int)MESSAGE_PLAYER_TYPE.SESSION_207_HERO_INFO, HeroUIData.Instance().OnMessage207);
        // Message 208 is handled by this class rather than HeroUIData, because its reply opens the
        // reborn detail panel.
        MessageHandle.instance().RegisterMessage((int)MESSAGE_PLAYER_TYPE.SESSION_208_HERO_REBORN, OnMessage208);
        MessageHandle.instance().RegisterMessage((int)MESSAGE_PLAYER_TYPE.SESSION_209_HERO_REBORN, HeroUIData.Instance().OnMessage209);
		// These handlers are registered by raw number and must be unregistered by the same number.
		MessageHandle.instance().RegisterMessage(259, OnMessage259);
		MessageHandle.instance().RegisterMessage(264, OnMessage264);
		MessageHandle.instance().RegisterMessage((int )MESSAGE_PLAYER_TYPE.SESSION_150_GIVEHEROITEM,OnMessage150);
		MessageHandle.instance().RegisterMessage((int )MESSAGE_PLAYER_TYPE.SESSION_252_EQUIP_REFINE,OnMessage252);
		MessageHandle.instance().RegisterMessage((int )MESSAGE_PLAYER_TYPE.SESSION_251_EQUIP_UPGRADE,OnMessage251);
		MessageHandle.instance().RegisterMessage((int)MESSAGE_PLAYER_TYPE.SESSION_255_EQUIP_STRENGTHEN,OnMessage255);
		MessageHandle.instance().RegisterMessage(116, OnMessage116);

		// Runs after the handlers are registered, so replies to any requests the view triggers are
		// caught.
		SetDefaultView();

        FreshHeroPositionUI();
        CheckAllHeadRedPoint();

        InitEffectPanel();

        go_CombaPanel.SetActive(false);

        // The reborn button is shown once the player level reaches the unlock level. For example,
        // with rLevel 30, level 29 hides it and level 30 shows it.
        int rLevel = DataManager.GetAppSwitchOpenLevel(DataManager.APP_SWITCH_TYPE.CHONGSHENG);
        if (rLevel > HeroData.s_heroData.m_Level)
        {
            go_Reborn.SetActive(false);
        }
        else
        {
            go_Reborn.SetActive(true);
        }
        // Both reborn panels start closed on every enable, whatever state they were left in.
        m_RebornPanel.gameObject.SetActive(false);
        m_RebornDetail.gameObject.SetActive(false);
    }

    void Start()
    {
        // Registered once, in Start; OnLogOut clears the selection so the next player starts
        // fresh.
        GameManager.Instance().RegisterLogOut(OnLogOut);
    }
	void OnDisable(){
        MessageHandle.instance().UnRegisterMessage((int)MESSAGE_PLAYER_TYPE.SESSION_150_GIVEHEROITEM, OnMessage150);
        MessageHandle.instance().UnRegisterMessage((int)MESSAGE_PLAYER_TYPE.SESSION_203_GOTO_NEXT_HERO, HeroUIData.Instance().OnMessage203);
        MessageHandle.instance().UnRegisterMessage((int)MESSAGE_PLAYER_TYPE.SESSION_204_GOTO_PREV_HERO, HeroUIData.Instance().OnMessage204);
        MessageHandle.instance().UnRegisterMessage((int)MESSAGE_PLAYER_TYPE.SESSION_205_ITEM_EXP, HeroUIData.Instance().OnMessage205);
        MessageHandle.instance().UnRegisterMessage((int)MESSAGE_PLAYER_TYPE.SESSION_206_FRESH_HERO_INFO, HeroUIData.Instance().OnMessage206);
        MessageHandle.instance().UnRegisterMessage((int)MESSAGE_PLAYER_TYPE.SESSION_207_HERO_INFO, HeroUIData.Instance().OnMessage207);
        MessageHandle.instance().UnRegisterMessage((int)MESSAGE_PLAYER_TYPE.SESSION_208_HERO_REBORN, OnMessage208);
        MessageHandle.instance().UnRegisterMessage((int)MESSAGE_PLAYER_TYPE.SESSION_209_HERO_REBORN, HeroUIData.Instance().OnMessage209);
		MessageHandle.instance().UnRegisterMessage((int)MESSAGE_PLAYER_TYPE.SESSION_252_EQUIP_REFINE,OnMessage252);
		MessageHandle.instance().UnRegisterMessage((int)MESSAGE_PLAYER_TYPE.SESSION_251_EQUIP_UPGRADE,OnMessage251);
		MessageHandle.instance().UnRegisterMessage((int )MESSAGE_PLAYER_TYPE.SESSION_255_EQUIP_STRENGTHEN,OnMessage255);
		MessageHandle.instance().UnRegisterMessage(259, OnMessage259);
		MessageHandle.instance().UnRegisterMessage(264, OnMessage264);
		MessageHandle.instance().UnRegisterMessage(116, OnMessage116);

        // Resets the add-level panel, the detail label, the exp button and the effect flags, so
        // the next enable starts in the default layout.
        usBook = false;

		AddLevelPanel.SetActive(false);
		m_LeftObj.gameObject.SetActive(false);
		m_OtherText.text = TextIndex.SHOW_DETAIL;
		m_AddEXPButton.SetActive(true);

		showQulityEffect = false;
		m_ShowStarUpEffect = false;

		if(HeroUIData.HeroActorEffect != null) {
			HeroUIData.HeroActorEffect.SetActive(false);
		}
		if(HeroUIData.HeroActorStarEffect != null) {
			HeroUIData.HeroActorStarEffect.SetActive(false);
		}

		ImproPanelStar.gameObject.SetActive(false);
		ImproPanelQuality.gameObject.SetActive(false);

		UIManager.Instance().CloseWaiting();

		MainUIData.Instance().MainFlagClear();
		MainUIData.curSelectUI = MENU_UI_TYPE.MENU_UI_NONE;

		CameraManager.Instance().ResetCameraMove();
		CameraManager.Instance().ClearHeroUICamera();

		// SetDefaultView makes the same call with false.
		HeroUIData.Instance().DisanbleHeroActorObject(true);

        // Restores the light saved in OnEnable.
        RenderSettings.ambientLight = DEFAULT_COLOR;
	}

    void OnLogOut()
    {
        // With isFirst set, the next SetDefaultView takes its first-entry branch: it keeps index 0
        // and opens the default EQUIP tab instead of refreshing.
        isFirst = true;

        m_CurSelectIndex = 0;
        m_CurSlectData = null;
        m_CurActorData = null;
        m_CurGoodsData = null;
        m_CurEquipData = null;

        InitEffectPanel();
    }

    /// <summary>
    /// Every field is null-checked, so this is harmless when an object has not been assigned.
    /// </summary>
    private void InitEffectPanel()
    {
        if (ImproPanelObj != null)
        {
            ImproPanelObj.gameObject.SetActive(false);
        }
        if (ImproPanelStar != null)
        {
            ImproPanelStar.gameObject.SetActive(false);
        }
        if (ImproPanelQuality != null)
        {
            ImproPanelQuality.gameObject.SetActive(false);
        }
        if (go_EquipStar != null)
        {
            go_EquipStar.SetActive(false);
        }
    }

    public void SetDefaultView()
    {
		CameraManager.Instance().SetHeroUICamera();
		HeroUIData.Instance().DisanbleHeroActorObject(false);
        
		// setIndex is the hero slot to focus and defaultVindex is the tab to open. change true
		// means keep the current tab and call RefreshView; false means switch with ChangeHeroView.
		// Each later block overrides the earlier ones, so a help jump beats a guide step, which
		// beats an entry parameter.
		int setIndex = m_CurSelectIndex;
		bool change = false;
		int defaultVindex = EQUIP;
		// A nonzero entry parameter focuses the hero with m_DefaultID and maps m_fun to a tab:
		// SKILL_UP opens SKILL, Glyph opens GLYPHS, QULITY_UP opens QULITY, and anything else
		// stays on EQUIP.
		if(HeroUIData.Instance().m_EnterParam != 0) {
			setIndex = LevelSelectDataManager.Instance().GetLevelSelectIndexbyCaseID(HeroUIData.Instance().m_DefaultID);
			if(HeroUIData.Instance().m_fun == FailFuntion.SKILL_UP) { 
				defaultVindex = SKILL;
			} else if(HeroUIData.Instance().m_fun == FailFuntion.Glyph) {
				defaultVindex = GLYPHS;
			} else if(HeroUIData.Instance().m_fun == FailFuntion.QULITY_UP) {
				defaultVindex = QULITY;
			}
		} else if(isFirst) {
			isFirst = false;
		} else {
			int focusIndex = HeroUIData.s_HeroInfo.m_DataIndex;
			if(focusIndex != m_CurSelectIndex) {
				setIndex = focusIndex;
			}
			change = true;
		}
		// While a guide runs, the first matching guide step picks the tab and the hero by icon ID
		// and then advances the guide. If no step matches, the earlier choices stand, but change
		// is still forced to false.
		if(GuideManager.CheckGuideRuning()) {
			change = false;
			if(GuideManager.sGuideManager.CheckGuideStep(GuideType.Guide_NewGuide2,89)) {
				defaultVindex = QULITY;
				setIndex = HeroIndex(105);
				GuideManager.sGuideManager.Next();
			} else if(GuideManager.sGuideManager.CheckGuideStep(GuideType.Guide_NewGuide19,10)) {
				defaultVindex = EQUIP;
				setIndex = 0;
				GuideManager.sGuideManager.Next();
			} else if(GuideManager.sGuideManager.CheckGuideStep(GuideType.Guide_NewGuide6,14)) {
				defaultVindex = EQUIP;
				setIndex = HeroIndex(302);
				GuideManager.sGuideManager.Next();
			} else if(GuideManager.sGuideManager.CheckGuideStep(GuideType.Guide_NewGuide15,8)) {
				defaultVindex = EQUIP;
				setIndex = HeroIndex(304);
				GuideManager.sGuideManager.Next();
			} else if(GuideManager.sGuideManager.CheckGuideStep(GuideType.Guide_NewGuide5,3)) {
				defaultVindex = EQUIP;
				setIndex = HeroIndex(302);
				GuideManager.sGuideManager.Next();
			} else if(GuideManager.sGuideManager.CheckGuideStep(GuideType.Guide_NewGuide9,3)) {
				defaultVindex = SKILL;
				setIndex = HeroIndex(105);
				GuideManager.sGuideManager.Next();
			} else if(GuideManager.sGuideManager.CheckGuideStep(GuideType.Guide_NewGuide16,3)) {
                defaultVindex = EQUIP;
                setIndex = HeroIndex(105);
                GuideManager.sGuideManager.Next();
            } else if (GuideManager.sGuideManager.CheckGuideStep(GuideType.Guide_NewGuide17, 2)) {
                defaultVindex = EQUIP;
                setIndex = HeroIndex(105);
                GuideManager.sGuideManager.Next();
            } else if (GuideManager.sGuideManager.CheckGuideStep(GuideType.Guide_NewGuide21, 1)) {
                defaultVindex = EQUIP;
                setIndex = HeroIndex(105);
                GuideManager.sGuideManager.Next();
            }
        }

        // A help-screen jump focuses the requested hero. An open-panel index of -1 keeps the
        // current tab and refreshes it; any other value opens that tab. mGotoHero is cleared so
        // the jump applies once.
        if (MainHelpUI.mGotoHero)
        {
            if (MainHelpUI.sGotoHeroOpenPanelIndex != -1)
            {
                change = false;
                defaultVindex = MainHelpUI.sGotoHeroOpenPanelIndex;
            }
            else
            {
                change = true;
            }

            setIndex = HeroIndex(MainHelpUI.sGotoHeroSelectHeroID);
            MainHelpUI.mGotoHero = false;
        }
		// The focus is set before the view is refreshed or switched.
		SetFocusHero(setIndex);
		if(change) {
			RefreshView();
		} else {
			ChangeHeroView(defaultVindex);
		}

        FreshCurHeroHeadRedPoint();

		// Entering for LEVEL_UP opens the add-exp panel as if its button were clicked.
		if(HeroUIData.Instance().m_fun == FailFuntion.LEVEL_UP) {
			OnClickAddEXPButton(m_AddEXPButton);
		}
	}

	/// <summary>
	/// Scans the heroes under tr_ShowMode in order, comparing each Icon sprite name with the icon
	/// number as text. For example, icon 105 matches a sprite named "105". When nothing matches, it
	/// returns 0, the first slot.
	/// </summary>
	private int HeroIndex(int icon) {
		int heroNum = LevelSelectDataManager.m_LevelSelectData.Count;
		int allchild = tr_ShowMode.childCount;
		Transform _t;
		int f = 0;
		for(int i = 0;i<allchild;i++) {
			_t = tr_ShowMode.GetChild(i);
			
			if(_t.FindChild("Icon").GetComponent<UISprite>().spriteName.Equals(icon + string.Empty)) {
				f = i;
				break;
			}
		}
		return f;
	}
	private void RefreshView()
	{
		// Only the EQUIP and QULITY tabs show the exp area, and they also refresh the combat value
		// and the level/exp bar from the selected hero.
		if(m_CurHeroViewIndex == EQUIP || m_CurHeroViewIndex == QULITY)
		{
			m_AddExpRoot.gameObject.SetActive(true);
			FreshComat();
			FreshHeroLevelExp(m_CurSlectData.GetLevel(), m_CurSlectData.m_curExp, true);
		}
		else
		{
			m_AddExpRoot.gameObject.SetActive(false);
		}

		if(m_CurHeroViewIndex == EQUIP)
		{
			SetEquipTabInfo();

			// When the equip window is open with an item selected, its slot is found by its
			// position number as the child name and clicked again to refresh the details.
			if(go_Window.activeSelf && m_CurEquipData != null) {
				OnClickEquipItem(tr_Equips.FindChild(m_CurEquipData.position + string.Empty).gameObject);
			}
		}
		else if(m_CurHeroViewIndex == PROPERTY)
		{
            InitHeroPropertyPanel();
            FreshHeroPropertyInfo();
		}
		else if(m_CurHeroViewIndex == GLYPHS)
		{
			// The glyph panel is refreshed only when it exists and is active.
			if(HeroGlyphsUIRoot.go_GlyphsPanel != null && HeroGlyphsUIRoot.go_GlyphsPanel.activeSelf) {
				HeroGlyphsUIRoot.src_Glyphs.SetInfo();
			}
		}
		else if(m_CurHeroViewIndex == TACTICS)
		{
			HeroGroupInit();
		}
		else if(m_CurHeroViewIndex == QULITY)
		{
			FreshQulityPanel();
		}

		// Runs for every tab, after the tab-specific refresh.
		CheckEquipTips();
	}
	public void FreshCurHeroHeadRedPoint()
	{
		FreshSkillButtonPoint();
		FreshEquipUpRedPoint();
	}
	/// <summary>
	/// Each name passed to GetProperty or FindChild must exist under this UI. FindChild returns
	/// null for a missing name, and the following .gameObject or GetComponent then throws.
	/// </summary>
	private void InitMain()
	{
		tr_ShowMode = GetProperty("ShowMode").transform;
		tr_HeroShowMode1 = GetProperty("HeroShowMode1").transform;
		tr_HeroShowMode2 = GetProperty("HeroShowMode2").transform;

		go_Display = GetProperty("Display");
		go_Bottom = GetProperty("Bottom");

		tr_StartLight = GetProperty("StartLight").transform;

		sp_HeroType = GetProperty<UISprite>("HeroType");
		lb_HeroName = GetProperty<UILabel>("HeroName");
		lb_HeroLevel = GetProperty<UILabel>("HeroLevel");
		lb_HeroQuality = GetProperty<UILabel>("HeroQuality");
		lb_ChipNum = GetProperty<UILabel>("ChipNum");
		sl_ChipBar = GetProperty<UISlider>("ChipBar");
		pn_AddStarPanel = GetProperty<UIPanel>("AddStarPanel");

		m_Training = GetProperty("Training");
		go_Reborn = GetProperty("ReBorn");

        m_RebornPanel = GetProperty("RebornPanel");
        m_RebornHelp = m_RebornPanel.transform.FindChild("HelpButton").gameObject;
        m_RebornClose = m_RebornPanel.transform.FindChild("Close").gameObject;
        m_PanelTween = m_RebornPanel.GetComponent<TweenScale>();

		AddStarButton = GetProperty("AddStarButton").GetComponent<UISprite>();
		UIEventListener.Get(GetProperty("AddStarButton")).onClick = OnClickAddStarButton;
		UIEventListener.Get(GetProperty("ChipSourceButton")).onClick = OnClickChipSourceButton;
		UIEventListener.Get(GetProperty("DisplayButton")).onClick = OnClickDisplayButton;
		UIEventListener.Get(GetProperty("ForumButton")).onClick = OnClickForumButton;
		UIEventListener.Get(GetProperty("DisplayCloseButton")).onClick = OnClickDisplayCloseButton;

		Transform tr_Close = this.transform.FindChild("UpLeft/CloseButton");
		UIEventListener uel_Close = UIEventListener.Get(tr_Close.gameObject);
		uel_Close.onClick = OnClickCloseButton;
		UIEventListener.Get(GetProperty("ExchangeChipButton")).onClick = OnClickExchangeChipButton;
        // ReBorn1 to ReBorn4 each send request 208 with reborn type 1 to 4.
        UIEventListener.Get(go_Reborn).onClick = OnClicKReborn;
        UIEventListener.Get(m_RebornClose).onClick = OnClicKRebornClose;
        UIEventListener.Get(m_RebornHelp).onClick = OnClicKRebornHelp;
        UIEventListener.Get(GetProperty("ReBorn1")).onClick = OnClicKReborn1;
        UIEventListener.Get(GetProperty("ReBorn2")).onClick = OnClicKReborn2;
        UIEventListener.Get(GetProperty("ReBorn3")).onClick = OnClicKReborn3;
        UIEventListener.Get(GetProperty("ReBorn4")).onClick = OnClicKReborn4;


        m_RebornDetail = GetProperty("RebornDetail");
        m_RebornTipTitle = m_RebornDetail.transform.FindChild("Tip").GetComponent<UILabel>();
        m_DetailClose = m_RebornDetail.transform.FindChild("Close").gameObject;
        m_DetailNeed = m_RebornDetail.transform.FindChild("Tip2").gameObject;
        m_DetailTween = m_RebornDetail.GetComponent<TweenScale>();

        m_NeedIcon = m_DetailNeed.transform.FindChild("Icon1").GetComponent<UISprite>();
        // Icon2 and Count2 sit directly under RebornDetail, not under Tip2, so hiding m_DetailNeed
        // leaves the extra cost shown by InitDetailByData visible.
        m_NeedIcon2 = m_RebornDetail.transform.FindChild("Icon2").GetComponent<UISprite>();
        m_NeedCount = m_DetailNeed.transform.FindChild("Count1").GetComponent<UILabel>();
        m_NeedCount2 = m_RebornDetail.transform.FindChild("Count2").GetComponent<UILabel>();
        m_HasCount = m_DetailNeed.transform.FindChild("Tip3").GetComponent<UILabel>();

        m_realReborn = m_RebornDetail.transform.FindChild("Send").gameObject;
        m_HighReborn = m_RebornDetail.transform.FindChild("High").gameObject;
        m_HighRebornShow = m_HighReborn.transform.FindChild("Cancle").gameObject;
        m_HighRebornTip = m_HighReborn.transform.FindChild("Level").GetComponent<UILabel>();

        UIEventListener.Get(m_NeedIcon.gameObject).onClick = OnClicKNeed;
        UIEventListener.Get(m_realReborn).onClick = OnClicKRealReborn;
        UIEventListener.Get(m_DetailClose).onClick = OnClicKDetailClose;
        UIEventListener.Get(m_HighReborn).onClick = OnClickHigh;



        m_RebornList = m_RebornDetail.transform.FindChild("MaterialList").gameObject;
        m_RebornGrid = m_RebornList.transform.FindChild("MaterialList").GetComponent<UIGrid>();
        // Child "0" is both the first row and the template that InitDetailByData clones when the
        // grid needs more rows.
        m_sItem = m_RebornGrid.transform.FindChild("0").gameObject;
    }

    public void SendRebornMessage(int _Type)
    {
        // The type is kept so that the confirm request 209 later sends the same type for the hero
        // chosen here.
        m_curRebornType = _Type;
        MessageObject MObj = MessageObject.GetMessageObject();
        MObj.CmdID = 208;
        C0208_RebornReturnReqMessage reqMessage = new C0208_RebornReturnReqMessage();
        reqMessage.heroId = HeroUIData.s_HeroInfo.m_CaseID;
        reqMessage.rebornType = _Type;
        MObj.Obj = reqMessage;
        NetManger.Instance().AddHttpMsg(MObj);
    }

    public void SendRealRebornMessage()
    {
        MessageObject MObj = MessageObject.GetMessageObject();
        MObj.CmdID = 209;
        C0209_RebornReqMessage reqMessage = new C0209_RebornReqMessage();
        reqMessage.heroId = HeroUIData.s_HeroInfo.m_CaseID;
        reqMessage.rebornType = m_curRebornType;
        // pro is 1 only while the high option is toggled on in the detail panel.
        reqMessage.pro = m_bHighReborn == false ? 0 : 1;
        MObj.Obj = reqMessage;
        NetManger.Instance().AddHttpMsg(MObj);
    }

    private void RefreshReborn()
    {
        FreshComat();
        SetEquipTabInfo();
    }

    public void OnClicKReborn(GameObject _O)
    {
        // Opens the type-choice panel and replays its scale tween from the start.
        m_RebornPanel.SetActive(true);
        if (m_PanelTween != null)
        {
            m_PanelTween.enabled = true;
            m_PanelTween.ResetToBeginning();
        }
    }
    public void OnClicKReborn1(GameObject _O)
    {
        SendRebornMessage(1);
    }
    public void OnClicKReborn2(GameObject _O)
    {
        SendRebornMessage(2);
    }
    public void OnClicKReborn3(GameObject _O)
    {
        SendRebornMessage(3);
    }
    public void OnClicKReborn4(GameObject _O)
    {
        SendRebornMessage(4);
    }
    public void OnClicKRebornHelp(GameObject _O)
    {
        UIManager.Instance().ShowHelpUI(EHelpType.CHONGSHENG);
    }
    public void OnClicKRebornClose(GameObject _O)
    {
        m_RebornPanel.SetActive(false);
    }

    public void OnClicKNeed(GameObject _O)
    {
        // Needs m_RetunObj from a 208 reply. Shows info for the first required goods only, and
        // does nothing when no goods are required.
        if (m_RetunObj.conGoodsList.Count > 0)
        {
            UIManager.Instance().ShowGoodsInfo(m_RetunObj.conGoodsList[0].goodsId);
        }
    }
    public void OnClicKRealReborn(GameObject _O)
	{
	    // reBornState comes from the last InitDetailByData call: 0 sends the request and closes
	    // the panel, 1 (too few required goods) shows a message, and 2 (extra cost above diamonds)
	    // opens the diamond prompt.
	    if (reBornState == 0)
	    {
	    	SendRealRebornMessage();
	    	m_RebornDetail.SetActive(false);
	    }
	    else if (reBornState == 1)
	    {
	    	PopMsgData.Instance().ShowPopMsg(TextIndex.HEROEQUIPUI_885_0);
	    }
	    else if (reBornState == 2)
	    {
	    	MainUIData.Instance().EnterDiamondPromptUI();
	    }
	}
	public void OnClicKDetailClose(GameObject _O)
	{
		m_RebornDetail.SetActive(false);
	}

    public void OnClickHigh(GameObject _O)
    {
        // Flips the high option and redraws the panel. The high lists are used with proGold as the
        // starting extra cost, or the normal lists with none, and reBornState is recomputed either
        // way.
        m_bHighReborn = !m_bHighReborn;
        m_HighRebornShow.SetActive(m_bHighReborn);
        if (m_bHighReborn)
        { 
            InitDetailByData(m_RetunObj.conGoodsList, m_RetunObj.conAttrList, m_RetunObj.proGoodsList, m_RetunObj.proAttrList, m_RetunObj.proGold);
        }
        else
        {
            InitDetailByData(m_RetunObj.conGoodsList, m_RetunObj.conAttrList, m_RetunObj.goodsList, m_RetunObj.attrList);
        }
    }
    public void ShowDetail()
    {
        // Every new reply starts on the normal option. The high toggle is hidden when the reply
        // has neither high goods nor high attributes.
        m_bHighReborn = false;
        m_HighRebornShow.SetActive(false);
        if (m_RetunObj.proAttrList.Count == 0 && m_RetunObj.proGoodsList.Count == 0)
        {
            m_HighReborn.SetActive(false);
        }
        else
        {
            m_HighReborn.SetActive(true);
        }
    }

    private void OnMessage208(MessageObject Obj)
    {
        // The reply is kept in m_RetunObj, which the need-icon click and the high toggle read
        // later. ShowDetail runs before the panel is filled, so the first fill uses the normal
        // lists.
        m_RetunObj = (C0208_RebornReturnRespMessage)Obj.Obj;
        m_RebornDetail.SetActive(true);
        ShowDetail();
        if (m_DetailTween != null)
        {
            m_DetailTween.enabled = true;
            m_DetailTween.ResetToBeginning();
        }
        m_RebornTipTitle.text = m_RetunObj.desc;
        m_HighRebornTip.text = m_RetunObj.proDesc;
        InitDetailByData(m_RetunObj.conGoodsList, m_RetunObj.conAttrList, m_RetunObj.goodsList, m_RetunObj.attrList);
    }

    /// <summary>
    /// _GoodsList and _AttList are the costs, and only the first entry of each is read. The two
    /// back lists are shown in the grid, attributes first. reBornState is reset to 0 and then
    /// raised: to 1 if fewer of the first goods are owned than needed, then to 2 if the extra cost
    /// exceeds diamonds, so 2 wins over 1.
    /// </summary>
    private void InitDetailByData(List<common.GoodsItem> _GoodsList, List<common.AttriTypeValueItem> _AttList, List<common.GoodsItem> _BackGoodsList, List<common.AttriTypeValueItem> _BackAttList, int _exGold = 0)
    {
        reBornState = 0;
        if (_GoodsList.Count == 0)
        {
        	m_DetailNeed.SetActive(false);
            m_NeedIcon.gameObject.SetActive(false);
            m_NeedCount.gameObject.SetActive(false);
            m_HasCount.gameObject.SetActive(false);
        }
        else
        {
        	m_DetailNeed.SetActive(true);
            m_NeedIcon.gameObject.SetActive(true);
            m_NeedCount.gameObject.SetActive(true);
            m_HasCount.gameObject.SetActive(true);

			goods_base goodsBase = DataManager.Instance().GetGoodsFromID(_GoodsList[0].goodsId);
			if(goodsBase != null) {
				m_NeedIcon.spriteName = goodsBase.imageId + string.Empty;
				m_NeedCount.text = "x" + _GoodsList[0].num;
                m_HasCount.text = TextIndex.HASCOUNT.Replace("{x}", goodsBase.countNumber.ToString());
			}
            // Sets state 1 when the owned countNumber is below the required num.
            if (goodsBase.countNumber < _GoodsList[0].num)
            {
                reBornState = 1;
            }
            
        }

        int _baseType;
        if (_AttList.Count != 0)
        { 
            _baseType = _AttList[0].attriType;

            // An attribute of type 4 adds to the extra cost. For example, proGold 20 plus a value
            // of 50 gives 70, shown as "x70"; with 60 diamonds the state becomes 2.
            if (_baseType == 4)
            {
                _exGold += _AttList[0].attriValue;
            }
        }

        if (_exGold > 0)
        {
            m_NeedIcon2.gameObject.SetActive(true);
            m_NeedCount2.gameObject.SetActive(true);
            m_NeedCount2.text = "x" + _exGold;
        }
        else
        {
            m_NeedIcon2.gameObject.SetActive(false);
            m_NeedCount2.gameObject.SetActive(false);
        }

        if (_exGold > HeroData.s_heroData.m_Diamond)
        {
            reBornState = 2;
        }

        // Existing rows are reused and missing ones are cloned. For example, 2 attributes plus 3
        // goods need 5 rows; with 3 children, rows 0 to 2 are reused and rows 3 and 4 are cloned
        // from m_sItem. Surplus rows are hidden below.
        int totalNumber = m_RebornGrid.transform.childCount;
        int curData = _BackGoodsList.Count + _BackAttList.Count;

        for (int i = 0; i < curData; i++)
        {
            Transform _T = null;
            if (i >= totalNumber)
            {
                GameObject _Item = Instantiate(m_sItem) as GameObject;
                _Item.transform.parent = m_RebornGrid.transform;
                _Item.name = (1000 + i).ToString();
                _T = _Item.transform;
                _T.transform.localScale = Vector3.one;
            }
            else
            {
                _T = m_RebornGrid.transform.GetChild(i);
                _T.name = (1000 + i).ToString();
                _T.gameObject.SetActive(true);
            }

            // Rows below the attribute count show attributes; later rows show goods offset by that
            // count. With 2 attributes, row 3 shows goods index 1.
            if (i < _BackAttList.Count)
            { 
                _T.FindChild("Quality").GetComponent<UISprite>().spriteName = UtilTools.GetHeadPriceByCount(_BackAttList[i].attriType, _BackAttList[i].attriValue);
                _T.FindChild("Quality/Icon").GetComponent<UISprite>().spriteName = UtilTools.GetPriceIconByType(_BackAttList[i].attriType);
                _T.FindChild("Count").GetComponent<UILabel>().text = ActivityManageData.Instance().ValueTransformDeal(_BackAttList[i].attriValue);
            }
            else
            { 
                int _index = i - _BackAttList.Count;
                goods_base goodsBase = DataManager.Instance().GetGoodsFromID(_BackGoodsList[_index].goodsId);
                // A row whose goods ID is not found keeps the sprites and count it showed before.
                if (goodsBase != null)
                {
                    _T.FindChild("Quality").GetComponent<UISprite>().spriteName = UtilTools.GetItemBGByQulity(goodsBase.qualityType, goodsBase.goodsType);
                    _T.FindChild("Quality/Icon").GetComponent<UISprite>().spriteName = goodsBase.imageId + string.Empty;
                    _T.FindChild("Count").GetComponent<UILabel>().text = ActivityManageData.Instance().ValueTransformDeal(_BackGoodsList[_index].num);
                }
            }
            // Size and collider are set on every row, so clones and reused rows match at 90 by 90.
            _T.GetComponent<UIWidget>().width = 90;
            _T.GetComponent<UIWidget>().height = 90;
            _T.GetComponent<BoxCollider2D>().size = new Vector2(90, 90);
        }
        if (totalNumber > curData)
        {
            for (int i = curData; i < totalNumber; i++)
            {
                Transform _T = m_RebornGrid.transform.GetChild(i);
                _T.gameObject.SetActive(false);
            }
        }

        // Lays the grid out again after rows were added, reused or hidden.
        m_RebornGrid.Reposition();
    }
	public override void Init()
	{
		// InitMain comes first, looking up the main objects and the reborn panels before the other
		// panels are set up.
		InitMain();
		InitHeroView();
		InitEquipTabUI();
		initAddLevelPanel();
		InitCurHeroSkill();
		InitHeroPropertyPanel();
		InitHeroQulity();
		InitCenterContents();
		InitTacticsContents();
		InitImproPanel();
		InitHeroRotate();
		InitQiangHua();
		InitImproPanelQuality();
	}	

    /// <summary>
    /// 展示界面按钮事件
    /// </summary>
    /// <param name="gobj"></param>
	void OnClickDisplayButton(GameObject gobj)
	{
        m_HeroShowMode = 2;
        go_Bottom.SetActive(false);
        go_Display.SetActive(true);
        CloseQiangHuaView();

        // Moves the hero list under the display scroll panel and lays it out four heads per line
        // with 95-unit cells.
        tr_ShowMode.SetParent(tr_HeroShowMode2);
        tr_ShowMode.localScale = Vector3.one;
        tr_ShowMode.localPosition = new Vector3(-182, 145, 0);
        UIGrid tGrid = tr_ShowMode.GetComponent<UIGrid>();
        if (tGrid != null)
        {
            tGrid.cellWidth = 95;
            tGrid.maxPerLine = 4;
            tGrid.Reposition();
        }
        UIPanel tPanel = tr_HeroShowMode2.GetComponent<UIPanel>();
        // totalNum is the number of heads that fit on screen: visible rows times four. For
        // example, a view height of 380 with a cell height of 95 fits 16 heads. For index 20,
        // ceil((21 - 16) / 4) is 2 rows, so offset is 190, keeping the selected head visible.
        float totalNum = tPanel.GetViewSize().y / tGrid.cellHeight * tGrid.maxPerLine;
        float offset = 0;
        if (m_CurSelectIndex + 1 > totalNum)
        {
            offset = tGrid.cellHeight * Mathf.CeilToInt((m_CurSelectIndex + 1 - totalNum) / 4f);
        }
        // The clip offset and the panel position move by the same amount in opposite directions,
        // so the list scrolls without the visible window moving.
        tPanel.clipOffset = new Vector2(0, -offset);

        Vector3 v3 = new Vector3();
        v3.x = tr_HeroShowMode2.localPosition.x;
        v3.y = -10 + offset;
        tr_HeroShowMode2.localPosition = v3;

        
        // Every head's drag forwarder is pointed at the display scroll view, so dragging a head
        // scrolls this list.
        int Num = tr_ShowMode.childCount;
        UIScrollView Scroll = tr_HeroShowMode2.GetComponent<UIScrollView>();
        for (int i = 0; i < Num; i++)
        {
            tr_ShowMode.GetChild(i).GetComponent<UIDragScrollView>().scrollView = Scroll;
        }
	}
}
