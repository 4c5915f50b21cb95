/*
 * Drives the map screen and the lineup panel that opens over it. Most work is deferred: handlers
 * here and elsewhere set bits in LevelUIData's flag sets, and Update checks each bit every frame,
 * performs the panel change, animation step or server request, and usually clears the bit. Awake
 * finds the child widgets and wires click handlers once, while OnEnable and OnDisable switch the
 * 3D map scene, music and MainUIData flags. Each OnClickEnterLineUpFrom* entry loads lineup data
 * for one mode and rebinds the fight button to that mode's submit handler.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// One MonoBehaviour that Awake publishes as LevelUIData.s_LevelUI, which is how other code reaches
/// it. Much of its state is static or lives in LevelUIData and LevelSelectDataManager, so it
/// outlives this instance. The map menu counts as open only while its UIPanel alpha is exactly 1;
/// most click handlers and pad openers check for that value before acting.
/// </summary>
public class LevelUI : MonoBehaviour
{
	//主地图选择面板
	public GameObject MapSelectPanel;

	/// <summary>
	/// Widgets of the map selection panel, looked up by path in InitMapSelectPannel. The Update
	/// flag handlers and the three cloud callbacks decide which of them are active, and
	/// MapSelectGrid is told to lay out again after each change.
	/// </summary>
	private GameObject MapSelectCloseBtn;
	private GameObject MapSelectBg;
	private UIGrid MapSelectGrid;
	private GameObject MapSelectZhanYiBtn;
	private GameObject MapSelectDituBtn;
	private GameObject MapSelectWanFaBtn;
	private GameObject MapSelectZhanBaoBtn;
	private GameObject MapSelectFindBaoBtn;
	private GameObject MapSelectShopBtn;
	private GameObject MapSelectFindBaoRecordBtn;
	public GameObject MapSkipFirstGuideBtn;

	/// <summary>
	/// True while the FindBao view is shown. OnOpenCloudFromFindBaoBtn sets it, and the default
	/// menu handler and OnOpenCloudFromDituBtn reset it; it decides whether the FindBao button or
	/// the FindBao record button is visible.
	/// </summary>
	public bool m_FindBao;
	private GameObject MapSelectArenaBtn;
	private GameObject MapSelectArenaBtn2;
	private GameObject MapTipContainer;

	/// <summary>
	/// Found by name in InitSweepClearing, given a new SweepCampaign component and hidden until
	/// used.
	/// </summary>
	public GameObject SweepClearing;
	public SweepCampaign SweepCampaignComp;

	//战斗次数购买
	public GameObject ResetFightTimePad;
	public GameObject ResetFightTimeOK;
	public GameObject ResetFightTimeVIP;

	public UILabel ResetFightTimeCost;
	public UILabel ResetFightTimeVipLabel;
	public UILabel ResetFightTimeLabel1;
	public UILabel ResetFightTimeLabel2;

	/// <summary>
	/// RenderTexture child carrying LevelCameraUIRender. StartMoveCamera shows it when a move
	/// starts without a pending campaign level, and the no-animation lineup entries hide it.
	/// </summary>
	private GameObject TextureRenderObj;

	//战斗记录
	public GameObject MapRecordPanel;

	private GameObject MapRecordClose;
	public UIPanel MapRecordContens;
	public UITable MapRecordTable;

	//假战报
	public GameObject MapFakeRecordPanel;

	/// <summary>
	/// Play and close buttons of the fake record panel; both hide the panel and set
	/// LevelUIData_Active so the map menu comes back.
	/// </summary>
	private GameObject MapFakeRecordView;
	private GameObject MapFakeRecordClose;

	//铺地图
	private GameObject OpenFogObj;
	/// <summary>
	/// Widgets of the open-fog confirmation pad. Update's LevelUIData_EnterMap handler fills them
	/// from the map_world_fog row of the next cell to open.
	/// </summary>
	private GameObject OpenFogBg2Obj;
	private UILabel OpenFogLable;
	private UILabel OpenFogCost;
	private UISprite OpenFogCostSprite;
	private UILabel OpenFogTime;
	private GameObject OpenFogCancle;
	private GameObject OpenFogOK;
	private GameObject OpenFogClose;
	/// <summary>
	/// Title tweens that restart each time the fog pad opens, after the titles are scaled to 0.7 so
	/// each tween begins from a known size.
	/// </summary>
	private TweenScale OpenFogTittleScaleTween;
	private TweenAlpha OpenFogTittle1AlphaTween;
	private TweenScale OpenFogTittle1ScaleTween;

	//铺地图结果
	private GameObject OpenFogResultObj;

	//新地图方格功能
	private GameObject OpenFogViewObj;
	/// <summary>
	/// Also stored in MapSystem.s_pNewGridFunc, so MapSystem writes the new-cell description into
	/// this label directly.
	/// </summary>
	private UILabel OpenFogViewTarget;

	//商店开启
	private GameObject OpenShopObj;
	private UILabel OpenShopTimeLabel;

	//资源产出
	private GameObject ReapResResultObj;
	/// <summary>
	/// Icon and amount on the resource output pad, taken from the Res_Point of the airship's target
	/// building.
	/// </summary>
	private UISprite ReapResResultSprite;
	private UILabel ReapResResultLabel;

	//阵营面板
	private GameObject LineUpPanel;

	/// <summary>
	/// Lineup panel widgets, bound in InitLineUpPanel and InitHeroUIAllItem.
	/// </summary>
	private GameObject LineUpCloseButton;
	public GameObject LineUpFightButton;
	private GameObject HeroHead_AllHeroPanel;
	public GameObject HeroHead_ScrollPanel;
	private GameObject HeroHead_AllHero;
	public GameObject LineUpGroup;
	public GameObject LineUpGroupBG;
	public GameObject LineUpGroupClose;
	public GameObject ZhanShuFlag;

	/// <summary>
	/// First and second TweenScale on the group panel open and close it. The close alpha tween's
	/// finish callback calls CloseGroup, which is what finally hides the group.
	/// </summary>
	public TweenScale m_OpenTweenScale;
	public TweenScale m_CloseTweenScale;
	public TweenAlpha m_CloseTweenAlp;
	/// <summary>
	/// Fixed pool of ten group rows, so RefreshAllLineUpData can show at most ten groups.
	/// </summary>
	public LevelUIGroupItem[] levelUIGroupItems = new LevelUIGroupItem[10];

	public GameObject LineUpGroupDetail;

	public UILabel LineUpGroupTitle;
	public UILabel LineUpGroupText;

	/// <summary>
	/// Open and close scale tweens of the group detail box; the close tween's finish callback runs
	/// CloseDetail.
	/// </summary>
	public TweenScale m_OpenDetailTweenScale;
	public TweenScale m_CloseDetailTweenScale;

	//底部人口
	private GameObject BottomInfo;

	/// <summary>
	/// Button that steps the hero list filter. Its HeroHeadPanelUI receives the index and state
	/// count chosen in CurButtonIndex.
	/// </summary>
	private GameObject HeroHeadButtonPanel;

	private HeroHeadPanelUI HeroHeadButtonPanelUI;

	/// <summary>
	/// Its clipping mode switches between LightAnimate and BuildGrey when the lineup opens,
	/// depending on guild membership and the lineup mode.
	/// </summary>
	private UIPanel HeroHeadEffectPanel;

	private GameObject HeroHeadPanelEffect;

	private GameObject HeroHeadEffectTip;

	/// <summary>
	/// Three team buttons whose GameObject names, 0, 1 and 2, are parsed as team indices in
	/// OnClickTeamButton. TeamArrows holds the highlight sprite for each index.
	/// </summary>
	private GameObject TeamButtonPanel;
	private GameObject Team0;
	private GameObject Team1;
	private GameObject Team2;
	private UIPanel TeamArrowPanel;
	private GameObject[] TeamArrows = new GameObject[3];

	public UILabel m_LineUpFightScore;
	public UISprite m_LineUpFightScore2;

	/// <summary>
	/// Index of the highlighted team. ChangeHeroTeam copies it into
	/// LevelSelectDataManager.m_SelectAttckIndex.
	/// </summary>
	private int m_CurTeamNumber;

	/// <summary>
	/// Timer for LevelUIData_ChangeTeam_Delay. Update adds frame time, and once the total passes
	/// 1.05 s it calls ChangeHeroTeam and resets both timer and flag.
	/// </summary>
	private float m_CurChangeTeamDelay;
	private float m_ChangeTeamDelayCount = 1.05f;

	/// <summary>
	/// Timer for LevelUIData_ChangeTeam_NextDelay, which only clears the flag after 2.10 s. While
	/// that flag is set, OnClickCloseButton does not save the lineup.
	/// </summary>
	private float m_CurChangeNextTeamDelay;
	private float m_ChangeNextTeamDelay = 2.10f;

	//当前按钮起始位置
	private Vector3 CurButton0;

	private Vector3 CurButton1;
	private Vector3 CurButton2;

	private const float m_CurButtonLerpTimeCount = 0.3f;

	private Vector3[] BottomInfoHeroButton =
	{
		new Vector3(0, 45, 0),
		new Vector3(0, 0, 0),
		new Vector3(0, -45, 0),
		new Vector3(0, -90, 0)
	};

	/// <summary>
	/// Slot objects for six lineup positions. Slots 0..2 use the gezi marker, slots 3..5 the
	/// gezikong marker, and gezisuo marks a disabled slot; null entries are skipped.
	/// </summary>
	private GameObject[] m_TeamPositionIndex = new GameObject[6];

	//底部人口
	private UILabel BottomPopulation;

	/// <summary>
	/// Given the current population value by InitPopulationUI as its target.
	/// </summary>
	private PopulationArrow BottomPopulationArrowUI;

	//HeroHeadPanel动画
	private Vector3 CurHeroPanePosition;

	/// <summary>
	/// Slide state for the all-hero panel: elapsed time, eased progress and current x.
	/// HeroPanelMoveControl resets it before each slide.
	/// </summary>
	private float CurAllHeroPanelMove;
	private float CurAllHeroPanelMoveTime;
	private float CurHeroPanelMoveTime = 0.5f;
	private float CurAllHeroPanelMovePro;
	private bool HeroPanelBoot = false;

	/// <summary>
	/// Start and end x of the all-hero panel slide, in local units.
	/// </summary>
	private float HeroPaneDefaultPosition = -620f;
	private float HeroPaneMovePosition = -165f;

	//底部ContainPanel动画
	private Vector3 CurBottomInfoPanePosition;

	/// <summary>
	/// Slide state for BottomInfo along y, reset by PanelMoveControl.
	/// </summary>
	private float CurBottomInfoPanelMove;
	private float CurBottomInfoPanelMoveTime;
	private float CurBottomInfoMoveTime = 0.2f;
	private float CurBottomInfoPanelMovePro;

	/// <summary>
	/// Start and end y of the BottomInfo slide.
	/// </summary>
	private float InfoPanelDefaultPosition = -424f;
	private float InfoPanelMovePosition = -294.89f;

	//阵营界面更新
	private float CurMovePanelTimeCount = 0.5f;
	/// <summary>
	/// CurMovePanelTimeCount above is the length of the BottomInfo slide. This value is the delay
	/// after which that slide starts the hero panel slide, and the background fade-in also compares
	/// alpha against it.
	/// </summary>
	private float CurMoveHeroPanelTimeCount = 0.2f;

	//阵营背景慢慢消失和显示
	private GameObject CurContentsBg = null;

	/// <summary>
	/// Fade state for CurContentsBg, the AlphaBg panel passed to an OnClickEnterLineUpFrom* call,
	/// which may be null: elapsed time, 0.5 s duration, eased progress and current alpha between 0
	/// and 1.
	/// </summary>
	private float CurContentsBgTime;
	private float CurContentsBgAlphaInit = 0.0f;
	private float CurContentsBgAlphaMax = 1.0f;
	private float CurContentsBgTimeAlphaCount = 0.5f;
	private float CurContentsBgTimePro;
	private float CurContentsBgAlpha = 0;
	/// <summary>
	/// False until the background fade has started the second camera move. The no-animation entries
	/// set it true, so their fade starts no move.
	/// </summary>
	private bool ContentsBgTimeAlpha;
	private Color CurCurContentsBgColor = new Color(1.0f, 1.0f, 1.0f, 1.0f);

	/// <summary>
	/// Slot index parsed from LevelUIData.FreshCurHeroPositionGeZi by the slot-toggle handler in
	/// Update.
	/// </summary>
	private int CurHeroPositionGeZi;

	//摄像机移动
	public LevelCameraMove m_LevelCameraMove;

	public LevelLineUpCameraMove m_LevelLineUpCameraMove;

	//阵营界面初始化
	public bool NotOpenMenu;

	private bool mFightConfirmation = true;

	/// <summary>
	/// Ambient light applied to RenderSettings when the map scene is shown.
	/// </summary>
	public Color LIGHT_COLOR = new Color(0.5137255f, 0.5137255f, 0.5137255f);
	public static bool sReceiveInformation = false;
	public static int s_LastEventID = -1;

	/// <summary>
	/// Static pool of group entries reused across refreshes; it only grows. s_ShowLevelGroups holds
	/// the same entries sorted, s_LevelGroupIDS the distinct lineup IDs and s_LevelGroupCount how
	/// many entries are in use.
	/// </summary>
	public static NList<LevelGroupData> s_LevelGroups = new NList<LevelGroupData>();
	public static NList<LevelGroupData> s_ShowLevelGroups = new NList<LevelGroupData>();
	public static NList<int> s_LevelGroupIDS = new NList<int>();
	public static int s_LevelGroupCount = 0;

	private static int m_HorizontalOffset = 105;
	private static int m_VerticalOffset = -130;

	private static int m_HorizontalNumber = 4;

	/// <summary>
	/// Runs each time the level UI is shown. A return from the campaign reinitialises the whole
	/// screen; any other return only undoes partial states such as a fight-time purchase or a
	/// lineup left open. The three special entries then go straight into their lineup.
	/// </summary>
	private void OnEnable()
	{
		//当前菜单位置
		MainUIData.curSelectUI = MENU_UI_TYPE.MENU_UI_BATTLE;

		MainUIData.Instance().MainUIFlagInit();

		//配置当前地图关卡菜单信息
		LevelUIConfigInit();

		GetMoveCamera();

		// EnterFromCampaign marks a fresh entry. InitAll only raises flags, and Update applies
		// them on the following frames.
		if (LevelUIData.Instance().CheckFlag((uint)LevelUIData.LevelUI_Flag.LevelUIData_EnterFromCampaign, 0))
		{
			InitAll();

			// A lineup left open on the way out is hidden and its slot markers are restored before
			// the flag is cleared.
			if (LevelUIData.Instance().CheckFlag((uint)LevelUIData.LevelUI_Flag.LevelUIData_EnterFromLineUp, 0))
			{
				if (LineUpPanel != null)
				{
					InitLineUpPanelHeroGeZi();

					LineUpPanel.SetActive(false);

					CloseGroup();
				}

				LevelUIData.Instance().ClearFlag((uint)LevelUIData.LevelUI_Flag.LevelUIData_EnterFromLineUp, 0);
			}

			LevelUIData.Instance().ClearFlag((uint)LevelUIData.LevelUI_Flag.LevelUIData_EnterFromCampaign, 0);

			// The camera target goes back to its stored origin, so the map opens at its default
			// view.
			if (MapSystem.s_pCameraTarget)
				MapSystem.s_pCameraTarget.transform.localPosition = MapSystem.s_pOriCameraTagetVec;

			// Restores the normal close handler, because the FindBao view rebinds this button to
			// SwitchDituBtn.
			UIEventListener.Get(MapSelectCloseBtn).onClick = OnClickMapCloseButton;
		}
		else
		{
			// Returning from the fight-time purchase: SetHeroToEndPosition(false) starts the
			// camera move without resetting it.
			if (LevelUIData.Instance().CheckFlag((uint)LevelUIData.LevelUI_Flag.LevelUIData_EnterResetFightTime, 0))
			{
				LevelUIData.Instance().ClearFlag((uint)LevelUIData.LevelUI_Flag.LevelUIData_EnterResetFightTime, 0);

				SetHeroToEndPosition(false);
			}

			if (LevelUIData.Instance().CheckFlag((uint)LevelUIData.LevelUI_Flag.LevelUIData_EnterFromLineUp, 0))
			{
				if (LineUpPanel != null)
				{
					InitLineUpPanelHeroGeZi();

					LineUpPanel.SetActive(false);

					CloseGroup();
				}

				LevelUIData.Instance().ClearFlag((uint)LevelUIData.LevelUI_Flag.LevelUIData_EnterFromLineUp, 0);
			}

			//刷新阵型面板
			if (LineUpPanel != null && LineUpPanel.activeSelf)
			{
				// With the guild filter active, guild hero data is requested again with
				// SendProto929(false) before the list items are resized.
				if (LineUpUIData.s_LineUpRangeType == LineUpRangType.Guild)
					MessageSendManager.Instance().SendProto929(false);

				FreshAllLineupPanel_HeroUI();
			}

			// Any other return puts the map camera back with ReSet.
			m_LevelCameraMove.ReSet();
		}

		// Music is left unchanged during the first guide.
		if (!GameManager.s_InFirstGuide)
		{
			AudioManager.Instance().PlaySceneMusic("BigMap");
		}

		//取消观看战报状态
		CloudUIData.Instance().SetFlag((uint)CloudUIData.CLOUDUI_Flag.CLOUDUI_VIDEO_OVER, 0);

		// Marks the map as entered in MainUIData; OnDisable reverses both flags.
		MainUIData.Instance().ClearFlag((uint)MainUIData.MainUI_Flag.MainUIData_EnterSociety, 1);
		MainUIData.Instance().SetFlag((uint)MainUIData.MainUI_Flag.MainUIData_EnterMap, 1);

		// The ZuiQiang, UnionRaid and CityLevelShow entries skip the map menu. Its active request
		// is dropped, it fades through Enter_MapExit, the tip container is hidden, and the
		// matching lineup opens with a null AlphaBg, which takes the no-animation path.
		if (LevelUIData.s_enterFromZuiQiang || LevelUIData.s_enterFromUnionRaid || LevelUIData.s_enterFromCityLevelShow)
		{
			LevelUIData.Instance().ClearFlag((uint)LevelUIData.LevelUI_Flag.LevelUIData_Active, 1);
			LevelUIData.Instance().SetFlag((uint)LevelUIData.LevelUI_Flag.LevelUIData_Enter_MapExit, 1);
			LevelUIData.Instance().ClearFlag((uint)LevelUIData.LevelUI_Flag.LevelUIData_EnterSociety, 1);
			LevelUIData.Instance().ClearFlag((uint)LevelUIData.LevelUI_Flag.LevelUIData_EnterAchievement, 1);
			LevelUIData.Instance().ClearFlag((uint)LevelUIData.LevelUI_Flag.LevelUIData_MapTipContainerOpen, 1);
			LevelUIData.Instance().SetFlag((uint)LevelUIData.LevelUI_Flag.LevelUIData_MapTipContainerOpen_forzhanbao, 1);

			MainUIData.Instance().SetFlag((uint)MainUIData.MainUI_Flag.MainUIData_Active, 0);

			if (LevelUIData.s_enterFromZuiQiang)
				LevelUIData.Instance().s_LevelUI.OnClickEnterLineUpFromPvp2(null);

			if (LevelUIData.s_enterFromUnionRaid)
				LevelUIData.Instance().s_LevelUI.OnClickEnterLineUpFromUnionRaid(null);

			if (LevelUIData.s_enterFromCityLevelShow)
				LevelUIData.Instance().s_LevelUI.OnClickEnterLineUpFromCityLevelShow(null);
		}

		// Fight score is recomputed last, so it reflects any lineup loaded above.
		LineUpUIData.CalculateLineUpFightScore();
	}

	/// <summary>
	/// Starts the map camera move; with m_State true the camera is also reset.
	/// </summary>
	public void SetHeroToEndPosition(bool m_State)
	{
		m_LevelCameraMove.SetMoveStart(true);

		if (m_State)
			m_LevelCameraMove.ReSet();
	}

	//初始化状态
	public void InitAll()
	{
		// All three branches clear EnterBattleArray and Enter_MapExit and set EnterLayoutBattle,
		// Active, MapTipContainerOpen and MapSelectPanelOpen_OpenForZhanBao. They differ in
		// campaign UI visibility, the Enter31 flag and heroModel.
		if (GameManager.s_InFirstGuide)
		{
			CampaignUIData.Instance().HideCampaginUI();

			MapTouchManager.m_curCameraTime = 0f;

			LevelUIData.Instance().SetFlag((uint)LevelUIData.LevelUI_Flag.LevelUIData_Enter31, 1);

			LevelUIData.Instance().ClearFlag((uint)LevelUIData.LevelUI_Flag.LevelUIData_EnterBattleArray, 0);

			LevelUIData.Instance().SetFlag((uint)LevelUIData.LevelUI_Flag.LevelUIData_EnterLayoutBattle, 0);

			LevelUIData.Instance().SetFlag((uint)LevelUIData.LevelUI_Flag.LevelUIData_Active, 1);

			LevelUIData.Instance().ClearFlag((uint)LevelUIData.LevelUI_Flag.LevelUIData_Enter_MapExit, 1);

			LevelUIData.Instance().SetFlag((uint)LevelUIData.LevelUI_Flag.LevelUIData_MapTipContainerOpen, 1);

			LevelUIData.Instance().SetFlag((uint)LevelUIData.LevelUI_Flag.LevelUIData_MapSelectPanelOpen_OpenForZhanBao, 1);
		}
		else if (CampaignUIData.s_WantedLevelID != -1)
		{
			// A pending campaign level (s_WantedLevelID not -1) keeps the campaign UI visible and
			// does not set Enter31.
			CampaignUIData.Instance().ShowCampaginUI();

			LevelUIData.Instance().ClearFlag((uint)LevelUIData.LevelUI_Flag.LevelUIData_EnterBattleArray, 0);

			LevelUIData.Instance().SetFlag((uint)LevelUIData.LevelUI_Flag.LevelUIData_EnterLayoutBattle, 0);

			LevelUIData.Instance().ClearFlag((uint)LevelUIData.LevelUI_Flag.LevelUIData_Enter_MapExit, 1);

			LevelUIData.Instance().SetFlag((uint)LevelUIData.LevelUI_Flag.LevelUIData_Active, 1);

			LevelUIData.Instance().SetFlag((uint)LevelUIData.LevelUI_Flag.LevelUIData_MapSelectPanelOpen_OpenForZhanBao, 1);

			LevelUIData.Instance().SetFlag((uint)LevelUIData.LevelUI_Flag.LevelUIData_MapTipContainerOpen, 1);

			MapTouchManager.m_curCameraTime = 0f;
		}
		else
		{
			// Default map entry: campaign UI hidden and heroModel switched off.
			CampaignUIData.Instance().HideCampaginUI();

			LevelUIData.heroModel = false;

			MapTouchManager.m_curCameraTime = 0f;

			LevelUIData.Instance().SetFlag((uint)LevelUIData.LevelUI_Flag.LevelUIData_Enter31, 1);

			LevelUIData.Instance().ClearFlag((uint)LevelUIData.LevelUI_Flag.LevelUIData_EnterBattleArray, 0);

			LevelUIData.Instance().SetFlag((uint)LevelUIData.LevelUI_Flag.LevelUIData_EnterLayoutBattle, 0);

			LevelUIData.Instance().ClearFlag((uint)LevelUIData.LevelUI_Flag.LevelUIData_Enter_MapExit, 1);

			LevelUIData.Instance().SetFlag((uint)LevelUIData.LevelUI_Flag.LevelUIData_MapSelectPanelOpen_OpenForZhanBao, 1);

			LevelUIData.Instance().SetFlag((uint)LevelUIData.LevelUI_Flag.LevelUIData_Active, 1);

			LevelUIData.Instance().SetFlag((uint)LevelUIData.LevelUI_Flag.LevelUIData_MapTipContainerOpen, 1);
		}

		// Clears the map camera's move-start state for the fresh entry.
		m_LevelCameraMove.SetMoveStart(false);

		//恢复竞技场Flag
		ArenaUIData.Instance().SetFlag((uint)ArenaUIData.ArenaUI_Flag.ArenaUIData_Active, 0);

		// Resets the hero trial close flag and the Active flags held by the other modes' UI data.
		// The arena flag is reset just above.
		HeroTrialUIData.s_CloseHeroTrail = true;
		PvpUIData.Instance().SetFlag((uint)PvpUIData.PvpUI_Flag.PvpUIData_Active, 0);

		//恢复组队Flag
		TeamUIData.Instance().SetFlag((uint)TeamUIData.TeamUI_Flag.TeamUIData_Active, 0);

		//恢复PVPBattle Flag
		PvpBattleUIData.Instance().SetFlag((uint)PvpBattleUIData.PvpBattleUI_Flag.PvpBattleUIData_Active, 0);

		//恢复华山论剑
		TbcUIData.Instance().SetFlag((uint)TbcUIData.TbcUI_Flag.TbcUIData_Active, 0);

		//恢复魔域Flag
		MapMonsterUIData.Instance().SetFlag((uint)MapMonsterUIData.MapMonsterUI_Flag.MapMonsterUIData_Active, 0);

		//恢复生命树Flag
		WorldTreeUIdata.Instance().SetFlag((uint)WorldTreeUIdata.WorldTreeUI_Flag.WorldTreeUIData_Active, 0);

		RaidGlyphUIdata.Instance().SetFlag((uint)RaidGlyphUIdata.RaidGlyphUI_Flag.RaidGlyphUIData_Active, 0);

		InfiniteTrailUIdata.Instance().SetFlag((uint)InfiniteTrailUIdata.Flag.Flag_Active, 0);

		//恢复Resloot
		ResLootUIData.Instance().SetFlag((uint)ResLootUIData.ResLootUI_Flag.ResLootUIData_Active, 0);

		// Clears any building switch left over. While m_IsSwitchBuilding is true, the
		// Enter_MapExit handler keeps fading instead of finishing.
		MapTouchManager.m_IsSwitchBuilding = false;
		MapTouchManager.m_HasSwitchBuidling = false;

		// Alpha 1 is the value the menu click handlers require before acting.
		MapSelectPanel.GetComponent<UIPanel>().alpha = 1f;
	}

	//初始化关卡场景
	private void LevelUIConfigInit()
	{
		InitLevelSecene();

		LevelUIData.HeroTeamChange = false;

		// The skip button exists only during the first guide, and the map cover is hidden in that
		// case instead.
		MapSkipFirstGuideBtn.SetActive(GameManager.s_InFirstGuide);

		MapSystem.s_pMapCover.SetActive(!GameManager.s_InFirstGuide);

		// Puts the skip button and its children on layer 21.
		UtilTools.SetLayer(MapSkipFirstGuideBtn, 21, true, -1);
	}

	/// <summary>
	/// Undoes OnEnable: hides the map scene, restores the city music and MainUIData flags, and
	/// disables the fight button. When NotOpenMenu is set, this one disable skips MainFlagClear and
	/// resets NotOpenMenu.
	/// </summary>
	private void OnDisable()
	{
		if (NotOpenMenu)
			NotOpenMenu = false;
		else
			MainUIData.Instance().MainFlagClear();

		// The current camera is backed up only when no map camera move is running.
		if (!m_LevelCameraMove.m_MoveStart)
		{
			//新手引导需要避免返回
			CameraManager.Instance().BackUpdateCurCamera(LevelCameraMove.s_CameraMoveData);
		}

		//大地图退出
		LevelUIConfigEnd();

		if (!GameManager.s_InFirstGuide)
		{
			AudioManager.Instance().PlaySceneMusic("MainCity");
		}

		//关闭出战接口
		LevelUIData.m_FightButtonEnable = false;

		MainUIData.curSelectUI = MENU_UI_TYPE.MENU_UI_NONE;

		MainUIData.Instance().SetFlag((uint)MainUIData.MainUI_Flag.MainUIData_EnterSociety, 1);
		MainUIData.Instance().ClearFlag((uint)MainUIData.MainUI_Flag.MainUIData_EnterMap, 1);

		// Entry-source flags are dropped only when UI_LEVEL is not still held lower in the UI
		// stack, so a screen opened on top keeps them for the return.
		if (!UIManager.Instance().IsUIInStackNotTop(GAMEUI.UI_LEVEL))
		{
			if (LevelUIData.s_enterFromZuiQiang)
				LevelUIData.s_enterFromZuiQiang = false;
			if (LevelUIData.s_enterFromUnionRaid)
				LevelUIData.s_enterFromUnionRaid = false;
			if (LevelUIData.s_enterFromCityLevelShow)
				LevelUIData.s_enterFromCityLevelShow = false;
		}
	}

	//配置大地图场景
	private void LevelUIConfigEnd()
	{
		//隐藏大地图场景
		ExitLevelScence();

		LevelUIData.HeroTeamChange = false;
	}

	/// <summary>
	/// Widget lookup runs before the instance is published to LevelUIData.s_LevelUI, so every
	/// widget is in place once other code can reach it.
	/// </summary>
	private void Awake()
	{
		InitMapSelectPannel();

		InitSweepClearing();

		InitLineUpPanel();

		InitOpenFog();

		LevelUIData.Instance().s_LevelUI = this;

		// Sends proto 650 once for each Awake.
		MessageSendManager.Instance().SendProto650();
	}

	/// <summary>
	/// Adds a new SweepCampaign component, initialises it and hides the pad until it is needed.
	/// </summary>
	private void InitSweepClearing()
	{
		SweepClearing = transform.Find("SweepClearing").gameObject;
		SweepCampaignComp = SweepClearing.AddComponent<SweepCampaign>();
		SweepCampaignComp.Init();
		SweepClearing.SetActive(false);
	}

	/// <summary>
	/// Called when the fog pad's scale tween finishes. It advances guide 13 only while that guide
	/// waits at Step_Move7.
	/// </summary>
	private void GuideCheck()
	{
		if (GuideManager.CheckGuideRuning())
		{
			if (GuideManager.sGuideManager.CheckGuideStep(GuideType.Guide_NewGuide13, (int) GuideStep_New13.Step_Move7))
			{
				GuideManager.sGuideManager.Next();
			}
		}
	}

	/// <summary>
	/// Checks LevelUIData flags in a fixed order every frame. A handler that sets another flag,
	/// such as Enter_MapExit or Active, is picked up later in this pass if that check comes after
	/// it, otherwise on the next frame. Nothing runs while the cloud transition is visible.
	/// </summary>
	private void Update()
	{
		if (UIManager.Instance().m_Cloud && UIManager.Instance().m_Cloud.gameObject.activeSelf)
			return;

		//////////////////////////////处理顶层UI初始化//////////////////////////////
		if (LevelUIData.Instance().CheckFlag((uint)LevelUIData.LevelUI_Flag.LevelUIData_EnterMap_OpenForZhanBao, 1))
		{
			// ShowZhanBao clears this flag only once the menu is fully visible, so the request
			// repeats every frame until then.
			ShowZhanBao();
		}
		///////////////////////////////////////////////////////////////////////////

		if (LevelUIData.Instance().CheckFlag((uint)LevelUIData.LevelUI_Flag.LevelUIData_EnterFromCampaign, 0))
		{
			LevelUIData.Instance().ClearFlag((uint)LevelUIData.LevelUI_Flag.LevelUIData_EnterFromCampaign, 0);
		}

		//////////////////////////////关卡设置3/////////////////////////////////
		if (LevelUIData.Instance().CheckFlag((uint)LevelUIData.LevelUI_Flag.LevelUIData_ClosePos, 1))
		{
			// Reactivates the buildings hidden by the ClosePos2 branch, then empties the list.
			for (int i = 0; i < GuideManager.sGuideManager.mMapBuildList.Count; i++)
			{
				GuideManager.sGuideManager.mMapBuildList[i].gameObject.SetActive(true);
			}

			GuideManager.sGuideManager.mMapBuildList.Clear();

			LevelUIData.Instance().ClearFlag((uint)LevelUIData.LevelUI_Flag.LevelUIData_ClosePos, 1);
		}

		//关闭屏幕之外的地图
		if (LevelUIData.Instance().CheckFlag((uint)LevelUIData.LevelUI_Flag.LevelUIData_ClosePos2, 1))
		{
			// ClosePos2 acts only during Guide_NewGuide2. It hides the MapBuiding objects with
			// four fixed names, stores them in mMapBuildList for ClosePos to restore, and stops
			// scanning after four matches.
			if (GuideManager.CheckGuideRuning())
			{
				if (GuideManager.sGuideType == GuideType.Guide_NewGuide2)
				{
					MapBuiding[] pList = UnityEngine.Object.FindObjectsOfType(typeof(MapBuiding)) as MapBuiding[];
					int j = 0;
					for (int i = 0; i < pList.Length; i++)
					{
						if ((pList[i].gameObject.name.Equals("105") || pList[i].gameObject.name.Equals("501")
						     || pList[i].gameObject.name.Equals("502") || pList[i].gameObject.name.Equals("404")))
						{
							j++;
							pList[i].gameObject.SetActive(false);
							GuideManager.sGuideManager.mMapBuildList.Add(pList[i].gameObject);

							if (j == 4)
								break;
						}
					}
					if (j == 3)
						LevelUIData.Instance().ClearFlag((uint)LevelUIData.LevelUI_Flag.LevelUIData_ClosePos2, 1);
				}
			}
		}
		//////////////////////////////关卡设置3/////////////////////////////////

		//////////////////////////////关卡设置2/////////////////////////////////
		//关闭目前大地图菜单界面
		if (LevelUIData.Instance().CheckFlag((uint)LevelUIData.LevelUI_Flag.LevelUIData_DisappearSelectPanel, 0))
		{
			// Cleared first, so the close sequence below runs once.
			LevelUIData.Instance().ClearFlag((uint)LevelUIData.LevelUI_Flag.LevelUIData_DisappearSelectPanel, 0);

			// A null button makes OnClickCloseButton skip its redirect back to this flag and do
			// the full close. forZuiQiang true keeps UI_MAIN open.
			if (LevelUIData.s_enterFromZuiQiang || LevelUIData.s_enterFromUnionRaid || LevelUIData.s_enterFromCityLevelShow)
				OnClickCloseButton(null, true);

			//取消大地图显示
			LevelUIConfigEnd();

			// ZuiQiang entries go back to the PvpBest screen through its INIT message.
			if (LevelUIData.s_enterFromZuiQiang)
				PvpBestUIData.Instance().SendPvpBestUiMsg(PvpBestMsg.INIT);

			// UnionRaid entries return to the guild screen: the level UI closes, main UI flags are
			// reinitialised, UI_SOCIATY is shown and proto 2000 is sent.
			if (LevelUIData.s_enterFromUnionRaid)
			{
				//如果是公会入口先打开公会界面
				UIManager.Instance().CloseUI(GAMEUI.UI_LEVEL);
				MainUIData.Instance().MainUIFlagInit();
				UIManager.Instance().ShowUI(GAMEUI.UI_SOCIATY, HidenUIType.NO);
				MessageSendManager.Instance().Send2000Proto();
			}
			else
				UIManager.Instance().CloseUI(GAMEUI.UI_LEVEL);
		}

		//打开fx顶层界面
		if (LevelUIData.Instance().CheckFlag((uint)LevelUIData.LevelUI_Flag.LevelUIData_EnterCity, 1))
		{
			// Shows UI_CITY and clears the request in the same frame.
			UIManager.Instance().ShowUI(GAMEUI.UI_CITY);

			//等待动画关闭成功
			LevelUIData.Instance().ClearFlag((uint)LevelUIData.LevelUI_Flag.LevelUIData_EnterCity, 1);
		}

		//等待菜单界面关闭
		if (LevelUIData.Instance().CheckFlag((uint)LevelUIData.LevelUI_Flag.LevelUIData_CloseMainUI, 1))
		{
			UIManager.Instance().CloseUI(GAMEUI.UI_MAIN, false);

			LevelUIData.Instance().ClearFlag((uint)LevelUIData.LevelUI_Flag.LevelUIData_CloseMainUI, 1);
		}

		//出战转换镜头和恢复操作面板
		if (LevelUIData.Instance().CheckFlag((uint)LevelUIData.LevelUI_Flag.LevelUIData_Active, 1))
		{
			// Restores the map menu at full alpha unless one of the lineup-only entries is active.
			if (!LevelUIData.s_enterFromZuiQiang && !LevelUIData.s_enterFromUnionRaid && !LevelUIData.s_enterFromCityLevelShow)
			{
				MapSelectPanel.SetActive(true);
				MapSelectPanel.GetComponent<UIPanel>().alpha = 1.0f;
			}

			//在开启界面之前获取关卡ID，关闭过渡界面
			if (GuideManager.CheckGuideRuning())
			{
				// At most one guide step is advanced: the first of the four waiting steps that
				// matches.
				if (GuideManager.sGuideManager.CheckGuideStep(GuideType.Guide_NewGuide13, (int) GuideStep_New13.Step_Move2))
				{
					GuideManager.sGuideManager.Next();
				}
				else if (GuideManager.sGuideManager.CheckGuideStep(GuideType.Guide_NewGuide24, (int) GuideStep_New24.Step_2))
				{
					GuideManager.sGuideManager.Next();
				}
				else if (GuideManager.sGuideManager.CheckGuideStep(GuideType.GUide_NewGuide25, (int) GuideStep_New25.Step_3))
				{
					GuideManager.sGuideManager.Next();
				}
				else if (GuideManager.sGuideManager.CheckGuideStep(GuideType.Guide_NewGuide2, (int) Guide2Step.Step_107))
				{
					GuideManager.sGuideManager.Next();
				}
			}

			// Clearing Enter_MapExit here, before its handler below, stops a fade requested in the
			// same frame from hiding the restored menu.
			LevelUIData.Instance().ClearFlag((uint)LevelUIData.LevelUI_Flag.LevelUIData_Active, 1);
			LevelUIData.Instance().ClearFlag((uint)LevelUIData.LevelUI_Flag.LevelUIData_Enter_MapExit, 1);
		}

		//选择面板显示
		if (LevelUIData.Instance().CheckFlag((uint)LevelUIData.LevelUI_Flag.LevelUIData_Enter_MapExit, 1))
		{
			// Enter_MapExit fades the menu out. With no building switch running it drops to 0.01
			// at once and the flag clears. Otherwise it follows the switch progress, for example
			// Lerp(0.99, 0.01, 0.5) = 0.5 half way through, and the flag stays set until the
			// switch ends.
			if (!MapTouchManager.m_IsSwitchBuilding)
			{
				MapSelectPanel.GetComponent<UIPanel>().alpha = 0.01f;
				LevelUIData.Instance().ClearFlag((uint)LevelUIData.LevelUI_Flag.LevelUIData_Enter_MapExit, 1);
			}
			else
			{
				MapSelectPanel.GetComponent<UIPanel>().alpha = Mathf.Lerp(0.99f, 0.01f, MapTouchManager.m_pSwitchTime/MapTouchManager.m_pMaxSwitchTime);
			}
		}
		//////////////////////////////关卡设置2/////////////////////////////////

		//////////////////////////////关卡设置1/////////////////////////////////
		//默认情况下菜单
		//处理地图object，为与摄像机移动后的逻辑判定
		if (LevelUIData.Instance().CheckFlag((uint)LevelUIData.LevelUI_Flag.LevelUIData_MapSelectPanelOpen, 1))
		{
			// Default map menu. The buttons shown depend on whether MapSystem.m_pDiTuObj is
			// active. If it is, ZhanBao, shop (once the STONE_SHOP open level is reached), WanFa
			// and FindBao show. If not, the Ditu button shows along with the arena buttons allowed
			// by ShowPvpButton and ShowPvpButton2.
			MapSelectBg.SetActive(false);
			MapSelectCloseBtn.transform.parent.gameObject.SetActive(true);
			// m_FindBao is reset before the buttons are set, so the FindBao button shows and its
			// record button hides.
			m_FindBao = false;

			if (MapSystem.m_pDiTuObj.activeSelf)
			{
				MapSelectGrid.gameObject.SetActive(false);
				MapSelectBg.gameObject.SetActive(false);
				MapSelectZhanBaoBtn.SetActive(true);
				int shopLevel = DataManager.GetAppSwitchOpenLevel(DataManager.APP_SWITCH_TYPE.STONE_SHOP);
				MapSelectShopBtn.SetActive(shopLevel <= HeroData.s_heroData.m_Level);
				MapSelectWanFaBtn.SetActive(true);
				MapSelectDituBtn.SetActive(false);
				MapSelectArenaBtn.SetActive(false);
				MapSelectArenaBtn2.SetActive(false);
				MapSelectFindBaoRecordBtn.SetActive(false);

				MapSelectFindBaoBtn.SetActive(!m_FindBao);
				MapSelectFindBaoRecordBtn.SetActive(m_FindBao);
			}
			else
			{
				MapSelectGrid.gameObject.SetActive(false);
				MapSelectBg.gameObject.SetActive(false);
				MapSelectDituBtn.SetActive(true);
				MapSelectZhanBaoBtn.SetActive(false);
				MapSelectShopBtn.SetActive(false);
				MapSelectFindBaoBtn.SetActive(false);
				MapSelectWanFaBtn.SetActive(false);
				MapSelectArenaBtn.SetActive(LevelUIData.ShowPvpButton);
				MapSelectArenaBtn2.SetActive(LevelUIData.ShowPvpButton2);
			}

			// The grid lays out again after its children change, then the chat button is shown.
			MapSelectGrid.repositionNow = true;

			LevelUIData.Instance().ClearFlag((uint)LevelUIData.LevelUI_Flag.LevelUIData_MapSelectPanelOpen, 1);
			MainUI.MainUI_chat_Button.SetActive(true);
		}

		//探宝下的主地图界面。处理地图object，为与摄像机移动后的逻辑判定
		if (LevelUIData.Instance().CheckFlag((uint)LevelUIData.LevelUI_Flag.LevelUIData_MapSelectPanelOpen_OpenForZhanBao, 1))
		{
			// Menu variant with every button and the close button hidden, requested by InitAll.
			// The chat button is hidden only if it exists.
			MapSelectBg.SetActive(false);
			MapSelectCloseBtn.transform.parent.gameObject.SetActive(false);
			MapSelectZhanBaoBtn.SetActive(false);
			MapSelectShopBtn.SetActive(false);
			MapSelectArenaBtn.SetActive(false);
			MapSelectArenaBtn2.SetActive(false);
			MapSelectFindBaoRecordBtn.SetActive(false);
			MapSelectDituBtn.SetActive(false);
			MapSelectWanFaBtn.SetActive(false);
			MapSelectFindBaoBtn.SetActive(false);
			MapSelectGrid.repositionNow = true;
			if (MainUI.MainUI_chat_Button != null)
			{
				MainUI.MainUI_chat_Button.SetActive(false);
			}
			LevelUIData.Instance().ClearFlag((uint)LevelUIData.LevelUI_Flag.LevelUIData_MapSelectPanelOpen_OpenForZhanBao, 1);
		}

		// MapTipContainerOpen shows the tip container, and the _forzhanbao variant checked after
		// it hides it. When both are set, the container ends up hidden.
		if (LevelUIData.Instance().CheckFlag((uint)LevelUIData.LevelUI_Flag.LevelUIData_MapTipContainerOpen, 1))
		{
			MapTipContainer.SetActive(true);
			LevelUIData.Instance().ClearFlag((uint)LevelUIData.LevelUI_Flag.LevelUIData_MapTipContainerOpen, 1);
		}
		if (LevelUIData.Instance().CheckFlag((uint)LevelUIData.LevelUI_Flag.LevelUIData_MapTipContainerOpen_forzhanbao, 1))
		{
			MapTipContainer.SetActive(false);
			LevelUIData.Instance().ClearFlag((uint)LevelUIData.LevelUI_Flag.LevelUIData_MapTipContainerOpen_forzhanbao, 1);
		}
		//关闭小队信息
		if (LevelUIData.Instance().CheckFlag((uint)LevelUIData.LevelUI_Flag.LevelUIData_RestoreSelectHero, 1))
		{
			LevelUIData.HeroTeamChange = false;

			LevelUIData.Instance().ClearFlag((uint)LevelUIData.LevelUI_Flag.LevelUIData_RestoreSelectHero, 1);
		}
		//////////////////////////////关卡设置1/////////////////////////////////

		//////////////////////////////界面设置1/////////////////////////////////
		//阵容界面显示
		if (LevelUIData.Instance().CheckFlag((uint)LevelUIData.LevelUI_Flag.LevelUIData_EnterFormation, 0))
		{
			// Opening the lineup: culling mask layer 11 is enabled, a refresh of all hero heads is
			// flagged, the bottom slide starts through PanelMoveControl and the panel is shown.
			if (LineUpPanel != null)
			{
				CameraManager.Instance().SetCullingMask(11, true);

				if (LevelUIData.m_FirstTimeLineUpPanelOpen)
					LevelUIData.m_FirstTimeLineUpPanelOpen = false;

				//移动英雄
				LevelUIData.Instance().SetFlag((uint)LevelUIData.LevelUI_Flag.LevelUIData_RefreshAllHeroHeadPanel, 0);

				PanelMoveControl();

				LineUpPanel.SetActive(true);

				// In a guild and in NORMAL, MAPBOSS_ATK, TBC or HERO_TRIAL mode, the head button
				// panel uses LightAnimate clipping, and the tip shows while the hero level is at
				// or below the JUEZHUTISHI open level. Otherwise it uses BuildGrey clipping and
				// the tip stays hidden.
				if (HeroData.s_heroData.m_SociatyID != string.Empty)
				{
					//备战和pvp需要密室才有阵容
					if (LevelSelectDataManager.m_SelectLineupFunction == LINE_UP_FUNCTION.NORMAL
						|| LevelSelectDataManager.m_SelectLineupFunction == LINE_UP_FUNCTION.MAPBOSS_ATK
						|| LevelSelectDataManager.m_SelectLineupFunction == LINE_UP_FUNCTION.TBC
						|| LevelSelectDataManager.m_SelectLineupFunction == LINE_UP_FUNCTION.HERO_TRIAL)
					{
						HeroHeadEffectPanel.clipping = UIDrawCall.Clipping.LightAnimate;

						int jueZhuTiShiLevel = DataManager.GetAppSwitchOpenLevel(DataManager.APP_SWITCH_TYPE.JUEZHUTISHI);
						if (jueZhuTiShiLevel >= HeroData.s_heroData.m_Level)
						{
							HeroHeadEffectTip.SetActive(true);
						}
						else
						{
							HeroHeadEffectTip.SetActive(false);
						}
					}
					else
					{
						HeroHeadEffectPanel.clipping = UIDrawCall.Clipping.BuildGrey;
						HeroHeadEffectTip.SetActive(false);
					}

				}
				else
				{
					HeroHeadEffectPanel.clipping = UIDrawCall.Clipping.BuildGrey;
					HeroHeadEffectTip.SetActive(false);
				}

				// A guild filter left selected from last time is reset to 0 (All), and the head
				// panel and hero list are refreshed to match.
				if (LevelUIData.CurHeroHeadButtonIndex == 1)
				{
					//进入默认按钮状态
					LevelUIData.CurHeroHeadButtonIndex = 0;
					HeroHeadButtonPanelUI.m_TargetType = LevelUIData.CurHeroHeadButtonIndex;

					FreshAllHeroHeadPanel();
					FreshAllLineupPanel_HeroUI();
				}

				// Child 30 shows only outside guides and while the hero level is 20 or less.
				if (!GuideManager.CheckGuideRuning())
					LineUpPanel.transform.FindChild("BottomInfo/UITexture/Right/Up/30").gameObject.SetActive(HeroData.s_heroData.m_Level <= 20);
				else
					LineUpPanel.transform.FindChild("BottomInfo/UITexture/Right/Up/30").gameObject.SetActive(false);

				// The fight button art starts in its released state, Up shown and Down hidden.
				LineUpPanel.transform.FindChild("BottomInfo/UITexture/Right/Up").gameObject.SetActive(true);
				LineUpPanel.transform.FindChild("BottomInfo/UITexture/Right/Down").gameObject.SetActive(false);

				//队伍按钮
				if (LevelSelectDataManager.m_SelectLineupType <= LINEUPTYPE.NORMAL_THIRD)
				{
					// Team buttons appear only for lineup types up to NORMAL_THIRD; other types
					// grey the arrow panel and hide the buttons.
					TeamArrowPanel.clipping = UIDrawCall.Clipping.None;

					TeamButtonPanel.SetActive(true);
				}
				else
				{
					TeamArrowPanel.clipping = UIDrawCall.Clipping.GRAYCOLOR;

					TeamButtonPanel.SetActive(false);
				}

				// Toggled off and on, so the arrow panel runs its enable logic again after the
				// clipping change.
				TeamArrowPanel.gameObject.SetActive(false);
				TeamArrowPanel.gameObject.SetActive(true);
			}

			LevelUIData.Instance().ClearFlag((uint)LevelUIData.LevelUI_Flag.LevelUIData_EnterFormation, 0);
		}

		//阵容界面关闭
		if (LevelUIData.Instance().CheckFlag((uint)LevelUIData.LevelUI_Flag.LevelUIData_ClearFormation, 0))
		{
			if (LineUpPanel != null)
			{
				// Closing the lineup restores the slot markers before hiding the panel and its
				// group popup, and clears HeroTeamChange.
				InitLineUpPanelHeroGeZi();

				LineUpPanel.SetActive(false);

				CloseGroup();
			}

			LevelUIData.HeroTeamChange = false;

			LevelUIData.Instance().ClearFlag((uint)LevelUIData.LevelUI_Flag.LevelUIData_ClearFormation, 0);
		}

		//阵容界面Clear
		if (LevelUIData.Instance().CheckFlag((uint)LevelUIData.LevelUI_Flag.LevelUIData_ClearAllHeroInfo, 0))
		{
			LevelUIData.Instance().ClearHeroHeadArray();

			LevelUIData.Instance().ClearFlag((uint)LevelUIData.LevelUI_Flag.LevelUIData_ClearAllHeroInfo, 0);
		}

		//摄像机转换到阵容界面
		if (LevelUIData.Instance().CheckFlag((uint)LevelUIData.LevelUI_Flag.LevelUIData_TurnToFormation, 0))
		{
			// Hands the camera over to LevelLineUpCameraMove.
			StartMoveLineUpCamera();

			LevelUIData.Instance().ClearFlag((uint)LevelUIData.LevelUI_Flag.LevelUIData_TurnToFormation, 0);
		}

		//刷新底部人口数值
		if (LevelUIData.Instance().CheckFlag((uint)LevelUIData.LevelUI_Flag.LevelUIData_ResetFormation_Pop, 0))
		{
			// Rebuilds the population label, for example after a team change.
			InitPopulationUI();

			LevelUIData.Instance().ClearFlag((uint)LevelUIData.LevelUI_Flag.LevelUIData_ResetFormation_Pop, 0);
		}

		//刷新队伍界面镜头
		if (LevelUIData.Instance().CheckFlag((uint)LevelUIData.LevelUI_Flag.LevelUIData_ResetFormation, 0))
		{
			StartMoveLineUpCamera();

			LevelUIData.Instance().ClearFlag((uint)LevelUIData.LevelUI_Flag.LevelUIData_ResetFormation, 0);
		}

		//倒数进入关卡战斗
		if (LevelUIData.Instance().CheckFlag((uint)LevelUIData.LevelUI_Flag.LevelUIData_FightEnterNextStep, 0))
		{
			//直接弹出信息界面会导致主界面光晕效果消失
			ExitLevelScence();

			// Leaving for battle: the map scene was hidden just above, then both UIs close and
			// MainUIData enters the fight scene.
			UIManager.Instance().CloseUI(GAMEUI.UI_LEVEL, false);
			UIManager.Instance().CloseUI(GAMEUI.UI_MAIN, false);

			MainUIData.Instance().EnterFightScene();

			LevelUIData.Instance().ClearFlag((uint)LevelUIData.LevelUI_Flag.LevelUIData_FightEnterNextStep, 0);
		}

		//密室解锁阵容倒数
		if (LevelUIData.Instance().CheckFlag((uint)LevelUIData.LevelUI_Flag.LevelUIData_ChangeTeam_Delay, 0))
		{
			// Accumulates frame time; once past 1.05 s the new team is loaded and the timer and
			// flag reset.
			m_CurChangeTeamDelay += Time.deltaTime;

			if (m_CurChangeTeamDelay > m_ChangeTeamDelayCount)
			{
				ChangeHeroTeam();

				m_CurChangeTeamDelay = 0;

				LevelUIData.Instance().ClearFlag((uint)LevelUIData.LevelUI_Flag.LevelUIData_ChangeTeam_Delay, 0);
			}
		}

		//阵容换队伍延迟
		if (LevelUIData.Instance().CheckFlag((uint)LevelUIData.LevelUI_Flag.LevelUIData_ChangeTeam_NextDelay, 0))
		{
			// Only a timer. After 2.10 s the flag clears, and OnClickCloseButton can save the
			// lineup again.
			m_CurChangeNextTeamDelay += Time.deltaTime;

			if (m_CurChangeNextTeamDelay > m_ChangeNextTeamDelay)
			{
				m_CurChangeNextTeamDelay = 0;

				LevelUIData.Instance().ClearFlag((uint)LevelUIData.LevelUI_Flag.LevelUIData_ChangeTeam_NextDelay, 0);
			}
		}

		//阵容面板动画效果
		if (LevelUIData.Instance().CheckFlag((uint)LevelUIData.LevelUI_Flag.LevelUIData_LineUpPanelMove, 0))
		{
			// Each animation flag stays set until its step function finishes and clears it, so
			// these run once per frame for their whole duration.
			HeroHead_AllHeroPanelMove();
		}

		//阵容分割面板动画效果
		if (LevelUIData.Instance().CheckFlag((uint)LevelUIData.LevelUI_Flag.LevelUIData_LineUpPanelMove2, 0))
		{
			BottomInfoPanelMove();
		}

		//阵容渐显状态
		if (LevelUIData.Instance().CheckFlag((uint)LevelUIData.LevelUI_Flag.LevelUIData_LineUpPanelMove3, 0))
		{
			// Move3 fades the AlphaBg panel out and Move4 fades it back in; see
			// LineUpPanelBgAlphaControl.
			LineUpPanelBgAlphaControl(true);
		}

		//关闭阵容图
		if (LevelUIData.Instance().CheckFlag((uint)LevelUIData.LevelUI_Flag.LevelUIData_LineUpPanelMove4, 0))
		{
			LineUpPanelBgAlphaControl(false);
		}

		//更改摄像机镜头
		if (LevelUIData.Instance().CheckFlag((uint)LevelUIData.LevelUI_Flag.LevelUIData_ChangeHeroFormationStatus, 0))
		{
			//更改摄像机镜头
			StartMoveLineUpCamera();

			// Slot toggle: after the camera move starts, the slot object named by
			// FreshCurHeroPositionGeZi switches between enabled and disabled.
			GameObject modelGezi, modelKongGezi, modelSuoGezi;

			GameObject model = SceneManager.Instance().m_LevelHeroPosition.transform.FindChild(LevelUIData.FreshCurHeroPositionGeZi).gameObject;

			modelGezi = model.transform.FindChild("gezi").gameObject;
			modelKongGezi = model.transform.FindChild("gezikong").gameObject;
			modelSuoGezi = model.transform.FindChild("gezisuo").gameObject;

			// The slot object's name is parsed as its index; int.Parse throws if the name is not
			// an integer.
			CurHeroPositionGeZi = int.Parse(LevelUIData.FreshCurHeroPositionGeZi);

			// Re-enabling shows gezi for slots 0..2 and gezikong for slots 3..5, and disabling
			// shows only gezisuo. LevelUIData's disable mark is flipped to match, so the next
			// toggle goes the other way.
			if (LevelUIData.Instance().CheckCurHeroDisable(CurHeroPositionGeZi))
			{
				if (CurHeroPositionGeZi < 3)
				{
					modelGezi.SetActive(true);
					modelKongGezi.SetActive(false);
					modelSuoGezi.SetActive(false);
				}
				else
				{
					modelGezi.SetActive(false);
					modelKongGezi.SetActive(true);
					modelSuoGezi.SetActive(false);
				}

				LevelUIData.Instance().SetCurHeroDisable(CurHeroPositionGeZi, false);
			}
			else
			{
				modelGezi.SetActive(false);
				modelKongGezi.SetActive(false);
				modelSuoGezi.SetActive(true);

				LevelUIData.Instance().SetCurHeroDisable(CurHeroPositionGeZi, true);
			}

			LevelUIData.Instance().ClearFlag((uint)LevelUIData.LevelUI_Flag.LevelUIData_ChangeHeroFormationStatus, 0);
		}
		//////////////////////////////界面设置1/////////////////////////////////

		//////////////////////////////界面设置2/////////////////////////////////
		//打开铺地图界面
		if (LevelUIData.Instance().CheckFlag((uint)LevelUIData.LevelUI_Flag.LevelUIData_EnterMap, 1))
		{
			// Opening the fog pad: the pad scale tween restarts from tweenFactor 0, the titles
			// restart from scale 0.7, and the pad itself starts at 0.1 scale.
			OpenFogObj.SetActive(true);
			OpenFogObj.GetComponent<TweenScale>().enabled = true;
			OpenFogObj.GetComponent<TweenScale>().tweenFactor = 0f;
			OpenFogTittleScaleTween.gameObject.transform.localScale = Vector3.one * 0.7f;
			OpenFogTittle1ScaleTween.gameObject.transform.localScale = Vector3.one * 0.7f;
			OpenFogTittleScaleTween.enabled = true;
			OpenFogTittleScaleTween.ResetToBeginning();
			OpenFogTittle1ScaleTween.enabled = true;
			OpenFogTittle1ScaleTween.ResetToBeginning();
			OpenFogTittle1AlphaTween.enabled = true;
			OpenFogTittle1AlphaTween.ResetToBeginning();
			OpenFogObj.transform.localScale = Vector3.one * 0.1f;

			// s_nNextOpenIndex packs a cell as row * 100 + column, and the fog table key is row *
			// m_nMapGridColumn + column + 1. With index 702 and a 10-column map: row 7, column 2,
			// key 7 * 10 + 2 + 1 = 73.
			map_world_fog info = DataManager.s_pFogs[MapSystem.s_nNextOpenIndex / 100 * MapSystem.m_nMapGridColumn + MapSystem.s_nNextOpenIndex % 100 + 1] as map_world_fog;

			// The level-limit text is always prepared but shows only while the hero is below
			// info.lvlLimit. Otherwise the cost and time block Bg2 shows instead.
			OpenFogLable.text = TextIndex.LINZHU_LIMIT.Replace("{x}", "[ff0000]" + info.lvlLimit + "[-]");
			if (info.lvlLimit <= HeroData.s_heroData.m_Level)
			{
				OpenFogLable.gameObject.SetActive(false);
				OpenFogBg2Obj.gameObject.SetActive(true);
			}
			else
			{
				OpenFogLable.gameObject.SetActive(true);
				OpenFogBg2Obj.gameObject.SetActive(false);
			}

			OpenFogCost.text = info.costValue.ToString();
			// The cost turns red when the amount owned of info.costType is below info.costValue.
			OpenFogCost.color = info.costValue <= UtilTools.GetPriceValue(info.costType) ? new Color(0.9137255f, 0.99215686f, 0.54901963f, 1.0f) : UtilTools.COLOR_RED;
			OpenFogCostSprite.spriteName = UtilTools.GetPriceIcon1ByType(info.costType);
			// Travel time is the straight-line grid distance from the main city cell times
			// MapAirShip.s_AirShipSpeed, rounded. A cell 3 rows and 4 columns away gives sqrt(9 +
			// 16) = 5, so 5 * speed.
			int tx = MapSystem.s_nNextOpenIndex / 100 - MapSystem.m_nZhuChengRow;
			int ty = MapSystem.s_nNextOpenIndex % 100 - MapSystem.m_nZhuChengColumn;
			int time = Mathf.RoundToInt(Mathf.Sqrt(tx * tx + ty * ty) * MapAirShip.s_AirShipSpeed);
			string tStr = UtilTools.GetTimeStr(time);
			OpenFogTime.text = TextIndex.LEVELUI_1912_0 + tStr + TextIndex.LEVELUI_1912_1;


			// Cleared once the pad is filled. The pad stays open until one of its buttons sets
			// EnterMap_Exit.
			LevelUIData.Instance().ClearFlag((uint)LevelUIData.LevelUI_Flag.LevelUIData_EnterMap, 1);

			// Missing level or too little currency leaves only the Close button; OK and Cancel
			// appear only when both conditions are met.
			if (info.lvlLimit > HeroData.s_heroData.m_Level || info.costValue > UtilTools.GetPriceValue(info.costType))
			{
				OpenFogCancle.SetActive(false);
				OpenFogOK.SetActive(false);
				OpenFogClose.SetActive(true);
			}
			else
			{
				OpenFogCancle.SetActive(true);
				OpenFogOK.SetActive(true);
				OpenFogClose.SetActive(false);
			}
		}

		//关掉铺地图界面
		if (LevelUIData.Instance().CheckFlag((uint)LevelUIData.LevelUI_Flag.LevelUIData_EnterMap_Exit, 1))
		{
			// Closing the fog pad also requests the map menu again through Active.
			OpenFogObj.SetActive(false);
			LevelUIData.Instance().ClearFlag((uint)LevelUIData.LevelUI_Flag.LevelUIData_EnterMap_Exit, 1);
			LevelUIData.Instance().SetFlag((uint)LevelUIData.LevelUI_Flag.LevelUIData_Active, 1);
		}

		//打开铺地图成功界面
		if (LevelUIData.Instance().CheckFlag((uint)LevelUIData.LevelUI_Flag.LevelUIData_EnterMap_Result, 1))
		{
			// The result pad waits, with its flag kept, while guide 24 runs, while a campaign
			// level is pending, or while the menu is hidden or fading.
			if (!GuideManager.CheckGuideRuning() || GuideManager.sGuideType != GuideType.Guide_NewGuide24)
			{
				if (CampaignUIData.s_WantedLevelID == -1 && MapSelectPanel.activeSelf && MapSelectPanel.GetComponent<UIPanel>().alpha == 1f)
				{
					OpenFogResultObj.SetActive(true);
					OpenFogResultObj.GetComponent<TweenScale>().enabled = true;
					OpenFogResultObj.GetComponent<TweenScale>().tweenFactor = 0f;

					TweenScale tTittle = OpenFogResultObj.transform.FindChild("Bg2/Tittle").GetComponent<TweenScale>();
					TweenScale tTittle1 = OpenFogResultObj.transform.FindChild("Bg2/Tittle1").GetComponent<TweenScale>();
					TweenAlpha tTittle1A = OpenFogResultObj.transform.FindChild("Bg2/Tittle1").GetComponent<TweenAlpha>();

					tTittle.gameObject.transform.localScale = Vector3.one*0.7f;
					tTittle1.gameObject.transform.localScale = Vector3.one*0.7f;

					tTittle.enabled = true;
					tTittle.ResetToBeginning();
					tTittle1.enabled = true;
					tTittle1.ResetToBeginning();
					tTittle1A.enabled = true;
					tTittle1A.ResetToBeginning();

					LevelUIData.Instance().ClearFlag((uint)LevelUIData.LevelUI_Flag.LevelUIData_EnterMap_Result, 1);

					// Guide checks for the opened cell run only on the frame the pad actually
					// opens.
					GuideManager.CheckMapGuideContinue(MapSystem.s_nNextOpenIndex);
				}
			}
		}

		//关掉铺地图成功界面
		if (LevelUIData.Instance().CheckFlag((uint)LevelUIData.LevelUI_Flag.LevelUIData_EnterMap_Result_Exit, 1))
		{
			OpenFogResultObj.SetActive(false);
			LevelUIData.Instance().ClearFlag((uint)LevelUIData.LevelUI_Flag.LevelUIData_EnterMap_Result_Exit, 1);
		}

		//打开资源产出界面
		if (LevelUIData.Instance().CheckFlag((uint)LevelUIData.LevelUI_Flag.LevelUIData_ReapRes_Result, 1))
		{
			// Same visibility wait as the fog result pad; the flag stays set until the menu is
			// fully shown.
			if (CampaignUIData.s_WantedLevelID == -1 && MapSelectPanel.activeSelf && MapSelectPanel.GetComponent<UIPanel>().alpha == 1f)
			{
				ReapResResultObj.SetActive(true);
				ReapResResultObj.GetComponent<TweenScale>().enabled = true;
				ReapResResultObj.GetComponent<TweenScale>().tweenFactor = 0f;

				// Output icon and amount come from the Res_Point of the airship's target building.
				// Without a MapBuiding or its build info, the labels keep their previous text.
				if (MapAirShip.m_TargetObj.GetComponent<MapBuiding>() != null)
				{
					if (MapAirShip.m_TargetObj.GetComponent<MapBuiding>().m_pBuildInfo != null)
					{
						Res_Point info = ResLootUIData.GetResPointFromeEvent(MapAirShip.m_TargetObj.GetComponent<MapBuiding>().m_pBuildInfo.id);
						ReapResResultSprite.spriteName = UtilTools.GetPriceIcon1ByType(info.outType);
						ReapResResultLabel.text = info.outMax.ToString();
					}
				}

				LevelUIData.Instance().ClearFlag((uint)LevelUIData.LevelUI_Flag.LevelUIData_ReapRes_Result, 1);
			}
		}

		//打开铺地图方格功能界面
		if (LevelUIData.Instance().CheckFlag((uint)LevelUIData.LevelUI_Flag.LevelUIData_EnterMap_ViewNewGridFunc, 1))
		{
			// Shown only after the fog result pad has closed, the menu is fully visible and
			// MapSystem.s_nNewGridFuncTime has counted down to zero. The countdown runs only on
			// frames where these conditions hold.
			if (!OpenFogResultObj.activeSelf)
			{
				if (CampaignUIData.s_WantedLevelID == -1 && MapSelectPanel.activeSelf && MapSelectPanel.GetComponent<UIPanel>().alpha == 1f)
				{
					if (MapSystem.s_nNewGridFuncTime <= 0)
					{
						OpenFogViewObj.SetActive(true);
						OpenFogViewObj.GetComponent<TweenScale>().enabled = true;
						OpenFogViewObj.GetComponent<TweenScale>().tweenFactor = 0f;

						TweenScale tTittle = OpenFogViewObj.transform.FindChild("Bg2/Tittle").GetComponent<TweenScale>();
						TweenScale tTittle1 = OpenFogViewObj.transform.FindChild("Bg2/Tittle1").GetComponent<TweenScale>();
						TweenAlpha tTittle1A = OpenFogViewObj.transform.FindChild("Bg2/Tittle1").GetComponent<TweenAlpha>();

						tTittle.gameObject.transform.localScale = Vector3.one*0.7f;
						tTittle1.gameObject.transform.localScale = Vector3.one*0.7f;

						tTittle.enabled = true;
						tTittle.ResetToBeginning();
						tTittle1.enabled = true;
						tTittle1.ResetToBeginning();
						tTittle1A.enabled = true;
						tTittle1A.ResetToBeginning();

						// During a guide, the pad stays open only at Guide_ZiYuan2 step 1, which
						// is then advanced. Any other running guide hides the pad at once, but the
						// flag is still cleared.
						if (GuideManager.CheckGuideRuning())
						{
							if (GuideManager.sGuideManager.CheckGuideStep(GuideType.Guide_ZiYuan2, 1))
							{
								GuideManager.sGuideManager.Next();
							}
							else
							{
								OpenFogViewObj.SetActive(false);
							}
						}

						LevelUIData.Instance().ClearFlag((uint)LevelUIData.LevelUI_Flag.LevelUIData_EnterMap_ViewNewGridFunc, 1);
					}
					MapSystem.s_nNewGridFuncTime -= Time.deltaTime;
				}
			}
		}

		//关掉铺地图方格功能界面,铺地图动画结束才关闭
		if (LevelUIData.Instance().CheckFlag((uint)LevelUIData.LevelUI_Flag.LevelUIData_EnterMap_ViewNewGridFunc_Exit, 1))
		{
			OpenFogViewObj.SetActive(false);
			LevelUIData.Instance().ClearFlag((uint)LevelUIData.LevelUI_Flag.LevelUIData_EnterMap_ViewNewGridFunc_Exit, 1);
		}

		//打开商店开启界面
		if (LevelUIData.Instance().CheckFlag((uint)LevelUIData.LevelUI_Flag.LevelUIData_EnterOpenShopTip, 1))
		{
			// The shop tip waits until no guide runs, the menu is fully visible and the DiTu
			// object is shown. It then shows ShopTotalTime and fades the menu out.
			if (!GuideManager.CheckGuideRuning())
			{
				if (CampaignUIData.s_WantedLevelID == -1 && MapSelectPanel.activeSelf && MapSelectPanel.GetComponent<UIPanel>().alpha == 1f)
				{
					if (MapSystem.m_pDiTuObj.activeSelf)
					{
						OpenShopTimeLabel.text = UtilTools.GetTimeStr((int)LevelUIData.ShopTotalTime);
						OpenShopObj.SetActive(true);

						LevelUIData.Instance().SetFlag((uint)LevelUIData.LevelUI_Flag.LevelUIData_Enter_MapExit, 1);
						LevelUIData.Instance().ClearFlag((uint)LevelUIData.LevelUI_Flag.LevelUIData_EnterOpenShopTip, 1);
					}
				}
			}
		}

		//打开宝箱申请事件
		if (LevelUIData.Instance().CheckFlag((uint)LevelUIData.LevelUI_Flag.LevelUIData_ApplyOpenBox, 1))
		{
			// Box request: the menu fades out and proto 654 is sent with the stored box ID.
			LevelUIData.Instance().SetFlag((uint)LevelUIData.LevelUI_Flag.LevelUIData_Enter_MapExit, 1);

			MessageSendManager.Instance().SendProto654(LevelUIData.s_OpenBoxID);

			LevelUIData.Instance().ClearFlag((uint)LevelUIData.LevelUI_Flag.LevelUIData_ApplyOpenBox, 1);
		}

		//打开UnlockBox界面
		if (LevelUIData.Instance().CheckFlag((uint)LevelUIData.LevelUI_Flag.LevelUIData_OpenBoxPad, 1))
		{
			// Builds the reward confirmation from the box config of a GUIDE_BOX building.
			// attriType/attriValue and goodsId/goodsNum are parallel arrays, and entries with an
			// ID of 0 or less are skipped, so goodsId {5, 0} gives one goods item.
			map_world_build build = DataManager.s_pMapBuild[LevelUIData.s_OpenBoxID] as map_world_build;

			if (build.type == (int)GUIDE_TYPE.GUIDE_BOX)
			{
				//弹出确认框
				map_world_box boxConfig = DataManager.s_pBoxs[build.param] as map_world_box;
				List<common.GoodsItem> goods = new List<common.GoodsItem>();
				List<common.AttriTypeValueItem> attris = new List<common.AttriTypeValueItem>();

				for (int i = 0; i < boxConfig.attriType.Length; i++)
				{
					common.AttriTypeValueItem item = new common.AttriTypeValueItem();
					if (boxConfig.attriType[i] > 0)
					{
						item.attriType = boxConfig.attriType[i];
						item.attriValue = boxConfig.attriValue[i];
						attris.Add(item);
					}
				}

				for (int i = 0; i < boxConfig.goodsId.Length; i++)
				{
					common.GoodsItem item = new common.GoodsItem();
					if (boxConfig.goodsId[i] > 0)
					{
						item.goodsId = boxConfig.goodsId[i];
						item.num = boxConfig.goodsNum[i];
						goods.Add(item);
					}
				}
				// CloseOpenBox runs when the confirmation closes and marks the box as opened.
				GainRewardsUI.sConfirmationUI.RefreshGoodsRewards(goods, attris, CloseOpenBox, true);
			}

			if (GuideManager.CheckGuideRuning())
			{
				if (GuideManager.sGuideManager.CheckGuideStep(GuideType.Guide_ZiYuan2, 1))
				{
					GuideManager.sGuideManager.Next();
				}
			}

			// The reward sound plays and the flag clears even when the building is not a box.
			AudioManager.Instance().PlayUIAudioGetRewards();
			LevelUIData.Instance().ClearFlag((uint)LevelUIData.LevelUI_Flag.LevelUIData_OpenBoxPad, 1);
		}

		if (LevelUIData.Instance().CheckFlag((uint)LevelUIData.LevelUI_Flag.LevelUIData_CloseOpenBox, 1))
		{
			LevelUIData.Instance().ClearFlag((uint)LevelUIData.LevelUI_Flag.LevelUIData_CloseOpenBox, 1);
			// Closing the box pad brings the map menu back.
			LevelUIData.Instance().SetFlag((uint)LevelUIData.LevelUI_Flag.LevelUIData_Active, 1);
		}

		if (LevelUIData.Instance().CheckFlag((uint)LevelUIData.LevelUI_Flag.LevelUIData_EnterMap_Open, 1))
		{
			// Starts the 3 s open-fog countdown: the effect moves to the target cell's grid
			// position and the OpenMapEffect flag takes over.
			MapSystem.s_pOpenFogEffect.transform.localPosition = MapSystem.s_pMapGridPos[MapSystem.s_nNextOpenIndex / 100][MapSystem.s_nNextOpenIndex % 100];
			MapSystem.s_nOpenFogTime = 3f;
			MapSystem.s_bOpenFogTime = true;
			LevelUIData.Instance().ClearFlag((uint)LevelUIData.LevelUI_Flag.LevelUIData_EnterMap_Open, 1);
			LevelUIData.Instance().SetFlag((uint)LevelUIData.LevelUI_Flag.LevelUIData_EnterMap_OpenMapEffect, 1);
		}

		//打开铺地图MapOpenEffect
		if (LevelUIData.Instance().CheckFlag((uint)LevelUIData.LevelUI_Flag.LevelUIData_EnterMap_OpenMapEffect, 1))
		{
			// Counting down from 3 s: below 1 s the airship hides and the effect shows. Below 0.4
			// s the cell is opened, its function shown, the openable cells recalculated and the
			// effect hidden.
			if (MapSystem.s_bOpenFogTime && MapSystem.s_nOpenFogTime < 1f && !MapSystem.s_pOpenFogEffect.gameObject.activeSelf)
			{
				MapSystem.s_pAirShip.SetActive(false);
				MapSystem.s_pOpenFogEffect.gameObject.SetActive(true);
			}

			if (MapSystem.s_bOpenFogTime && MapSystem.s_nOpenFogTime < 0.4f)
			{
				MapSystem.s_bOpenFogTime = false;

				MapSystem.SetGridOpen(MapSystem.s_nNextOpenIndex);

				MapSystem.ShowNewGridFunction(MapSystem.s_nNextOpenIndex);

				MapSystem.CalcMapCanOpen();

				MapSystem.s_pOpenFogEffect.gameObject.SetActive(false);
				LevelUIData.Instance().ClearFlag((uint)LevelUIData.LevelUI_Flag.LevelUIData_EnterMap_OpenMapEffect, 1);

				// A box revealed in the opened cell is set to state 0, its ID is remembered in
				// s_nNextFunctionId for CloseOpenBox, and it is requested with proto 654.
				int row = MapSystem.s_nNextOpenIndex / 100;
				int col = MapSystem.s_nNextOpenIndex % 100;
				if (MapSystem.s_pMapGridObject[row][col] != null)
				{
					MapBuiding tMapBuilding = MapSystem.s_pMapGridObject[row][col].GetComponent<MapBuiding>();
					if (tMapBuilding != null && tMapBuilding.m_pBuildInfo != null)
					{
						if (tMapBuilding.m_pBuildInfo.type == (int)GUIDE_TYPE.GUIDE_BOX)
						{
							tMapBuilding.m_pBuildInfo.state = 0;
							MapSystem.s_nNextFunctionId = tMapBuilding.m_pBuildInfo.id;
							MessageSendManager.Instance().SendProto654(tMapBuilding.m_pBuildInfo.id);
						}
					}
				}
			}

			// Decremented every frame while the flag is set, including the frame that ends the
			// effect.
			MapSystem.s_nOpenFogTime -= Time.deltaTime;
		}

		if (LevelUIData.Instance().CheckFlag((uint)LevelUIData.LevelUI_Flag.LevelUIData_EnterMap_OpenFlower, 1))
		{
			// Five-second flower effect at s_pFlowerPos, moved 0.1 along z.
			MapSystem.s_nFlowerTime = 5f;
			LevelUIData.Instance().ClearFlag((uint)LevelUIData.LevelUI_Flag.LevelUIData_EnterMap_OpenFlower, 1);

			LevelUIData.Instance().SetFlag((uint)LevelUIData.LevelUI_Flag.LevelUIData_EnterMap_OpenFlowerEffect, 1);
			MapSystem.s_pFlowerEffect.transform.localPosition = MapSystem.s_pFlowerPos + Vector3.forward*0.1f;
		}

		//打开铺地图成功动画
		if (LevelUIData.Instance().CheckFlag((uint)LevelUIData.LevelUI_Flag.LevelUIData_EnterMap_OpenFlowerEffect, 1))
		{
			// The flower shows from the frame after the timer drops below 5 s and hides below 0.5
			// s.
			if (MapSystem.s_nFlowerTime < 5f && !MapSystem.s_pFlowerEffect.gameObject.activeSelf)
			{
				MapSystem.s_pFlowerEffect.gameObject.SetActive(true);
			}

			if (MapSystem.s_nFlowerTime < 0.5f)
			{
				MapSystem.s_pFlowerEffect.gameObject.SetActive(false);
				LevelUIData.Instance().ClearFlag((uint)LevelUIData.LevelUI_Flag.LevelUIData_EnterMap_OpenFlowerEffect, 1);
			}

			MapSystem.s_nFlowerTime -= Time.deltaTime;
		}

		//打开更新战报界面
		if (LevelUIData.Instance().CheckFlag((uint)LevelUIData.LevelUI_Flag.LevelUIData_ViewRecord_UpdateGrid, 1))
		{
			// Flag cleared first, then every record row is refilled.
			LevelUIData.Instance().ClearFlag((uint)LevelUIData.LevelUI_Flag.LevelUIData_ViewRecord_UpdateGrid, 1);

			RefreshMapRecords();
		}

		//重置触发条件
		if (LevelUIData.Instance().CheckFlag((uint)LevelUIData.LevelUI_Flag.LevelUIData_ReFreshTreeTrigger, 1))
		{
			// Reload: leaves the map scene, closes both UIs and enters the LOADING state. Active
			// and MapTipContainerOpen are set in advance so the menu and tips come back
			// afterwards.
			LevelUIData.Instance().s_LevelUI.ExitLevelScence();

			UIManager.Instance().CloseUI(GAMEUI.UI_LEVEL, false);
			UIManager.Instance().CloseUI(GAMEUI.UI_MAIN, false);

			GameStateManager.Instance().SetState(GAMESTATE.LOADING, 14);

			LevelUIData.Instance().ClearFlag((uint)LevelUIData.LevelUI_Flag.LevelUIData_ReFreshTreeTrigger, 1);
			LevelUIData.Instance().SetFlag((uint)LevelUIData.LevelUI_Flag.LevelUIData_Active, 1);
			LevelUIData.Instance().SetFlag((uint)LevelUIData.LevelUI_Flag.LevelUIData_MapTipContainerOpen, 1);
		}

		//打开假战报体验
		if (LevelUIData.Instance().CheckFlag((uint)LevelUIData.LevelUI_Flag.LevelUIData_OpenFakeRecordPanel, 1))
		{
			// The fake record panel opens at full alpha with its scale tween restarted while the
			// menu fades out.
			LevelUIData.Instance().ClearFlag((uint)LevelUIData.LevelUI_Flag.LevelUIData_OpenFakeRecordPanel, 1);
			LevelUIData.Instance().SetFlag((uint)LevelUIData.LevelUI_Flag.LevelUIData_Enter_MapExit, 1);

			MapFakeRecordPanel.GetComponent<UIPanel>().alpha = 1.0f;
			MapFakeRecordPanel.SetActive(true);
			MapFakeRecordPanel.GetComponent<TweenScale>().enabled = true;
			MapFakeRecordPanel.GetComponent<TweenScale>().tweenFactor = 0f;
		}

		// While the Ditu button shows, the arena buttons follow ShowPvpButton and ShowPvpButton2
		// every frame. This block only turns them on; the menu handlers turn them off.
		if (LevelUIData.ShowPvpButton && MapSelectDituBtn.activeSelf)
		{
			MapSelectArenaBtn.SetActive(true);
			MapSelectGrid.repositionNow = true;
		}

		if (LevelUIData.ShowPvpButton2 && MapSelectDituBtn.activeSelf)
		{
			MapSelectArenaBtn2.SetActive(true);
			MapSelectGrid.repositionNow = true;
		}
		//////////////////////////////界面设置2/////////////////////////////////
	}

	//初始化大地图场景
	private void InitLevelSecene()
	{
		// A pending campaign level selects its chapter, for example 1203 / 100 * 10 = 120, and the
		// camera uses s_CameraData6. Otherwise the camera uses s_CameraData3.
		if (CampaignUIData.s_WantedLevelID != -1)
		{
			CampaignUIData.s_ChapterID = CampaignUIData.s_WantedLevelID / 100 * 10;
			CampaignUIData.s_NextChapterID = CampaignUIData.s_ChapterID;
			CampaignUIData.s_SelectLevelID = CampaignUIData.s_WantedLevelID;
			CameraManager.Instance().ChangeCameraTo(0, LevelCameraMove.s_CameraData6);
		}
		else
		{
			CameraManager.Instance().ChangeCameraTo(0, LevelCameraMove.s_CameraData3);
		}

		// Shows the level scene objects and hero positions, and applies the ambient light and
		// colour grade.
		SceneManager.Instance().m_SelectLevelObject.SetActive(true);

		RenderSettings.ambientLight = LIGHT_COLOR;

		SceneManager.Instance().m_LevelHeroPosition.SetActive(true);

		QulitySetter.SetAmplifyColor("scenes/C_zhanyi01");
	}

	//退出大地图场景
	public void ExitLevelScence()
	{
		// The null checks allow this to be called after the scene objects are gone.
		if (SceneManager.Instance().m_SelectLevelObject != null)
		{
			SceneManager.Instance().m_SelectLevelObject.SetActive(false);
		}

		if (SceneManager.Instance().m_LevelHeroPosition != null)
		{
			SceneManager.Instance().m_LevelHeroPosition.SetActive(false);
		}
	}

	/////////////////////////////////////////阵营界面//////////////////////////////////////
	public void OnClickEnterLineUpFromCampaign(GameObject AlphaBg)
	{
		// The lineup entries share one pattern. Placed heroes are removed when the previous mode
		// differs, the mode's data is loaded, and the hero models are reloaded only in that case.
		// The map camera then starts towards the lineup, the tips hide and the background fade is
		// armed.
		bool needDeleteAllActiveHero = false;

		if (LevelSelectDataManager.m_SelectLineupFunction != LINE_UP_FUNCTION.NORMAL)
			needDeleteAllActiveHero = true;

		if (needDeleteAllActiveHero)
			DeleteAllActiveHero();

		LevelSelectDataManager.Instance().InitLineupDatas(LINE_UP_FUNCTION.NORMAL, false);

		if (needDeleteAllActiveHero)
			InitLineupPanelHeroPosition();

		LevelUIData.Instance().SetFlag((uint)LevelUIData.LevelUI_Flag.LevelUIData_MapTipContainerOpen_forzhanbao, 1);

		// The current map camera state is stored in s_CameraMoveData before the move starts.
		CameraManager.Instance().BackUpdateCurCamera(LevelCameraMove.s_CameraMoveData);

		StartMoveCamera(true, false, LEVEL_CAMERAMOVE_BACKTYPE.MAP_DESCRIBE);

		// With ContentsBgTimeAlpha false, the background fade starts the second camera move when
		// it ends.
		ContentsBgTimeAlpha = false;

		CurContentsBg = AlphaBg;

		// EnterFormation_Anim is set and a running close fade (Move4) is cancelled.
		LevelUIData.Instance().SetFlag((uint)LevelUIData.LevelUI_Flag.LevelUIData_EnterFormation_Anim, 0);
		LevelUIData.Instance().ClearFlag((uint)LevelUIData.LevelUI_Flag.LevelUIData_LineUpPanelMove4, 0);

		UIManager.Instance().CloseUI(GAMEUI.UI_MAIN, false);

		FreshAllLineupPanel_HeroUI();

		// The fight button's click handler is replaced for each mode; this entry uses the plain
		// OnClickFightButton.
		UIEventListener OnButtonControl = UIEventListener.Get(LineUpFightButton);

		OnButtonControl.onPress = OnClickFightButtonPress;

		OnButtonControl.onClick = OnClickFightButton;

		AudioManager.Instance().PlayUIAudio("ButtonOK");
	}

	/// <summary>
	/// Same as the campaign entry, but the camera returns with type RESLOOT.
	/// </summary>
	public void OnClickEnterLineUpFromMapLevelFight(GameObject AlphaBg)
	{
		bool needDeleteAllActiveHero = false;

		if (LevelSelectDataManager.m_SelectLineupFunction != LINE_UP_FUNCTION.NORMAL)
			needDeleteAllActiveHero = true;

		if (needDeleteAllActiveHero)
			DeleteAllActiveHero();

		LevelSelectDataManager.Instance().InitLineupDatas(LINE_UP_FUNCTION.NORMAL, false);

		if (needDeleteAllActiveHero)
			InitLineupPanelHeroPosition();

		LevelUIData.Instance().SetFlag((uint)LevelUIData.LevelUI_Flag.LevelUIData_MapTipContainerOpen_forzhanbao, 1);

		CameraManager.Instance().BackUpdateCurCamera(LevelCameraMove.s_CameraMoveData);

		StartMoveCamera(true, false, LEVEL_CAMERAMOVE_BACKTYPE.RESLOOT);

		ContentsBgTimeAlpha = false;

		CurContentsBg = AlphaBg;

		LevelUIData.Instance().SetFlag((uint)LevelUIData.LevelUI_Flag.LevelUIData_EnterFormation_Anim, 0);
		LevelUIData.Instance().ClearFlag((uint)LevelUIData.LevelUI_Flag.LevelUIData_LineUpPanelMove4, 0);

		UIManager.Instance().CloseUI(GAMEUI.UI_MAIN, false);

		FreshAllLineupPanel_HeroUI();

		UIEventListener OnButtonControl = UIEventListener.Get(LineUpFightButton);

		OnButtonControl.onPress = OnClickFightButtonPress;

		OnButtonControl.onClick = OnClickFightButton;

		AudioManager.Instance().PlayUIAudio("ButtonOK");
	}

	public void OnClickEnterLineUpFromCityLevelShow(GameObject AlphaBg)
	{
		bool needDeleteAllActiveHero = false;

		if (LevelSelectDataManager.m_SelectLineupFunction != LINE_UP_FUNCTION.NORMAL)
			needDeleteAllActiveHero = true;

		if (needDeleteAllActiveHero)
			DeleteAllActiveHero();

		LevelSelectDataManager.Instance().InitLineupDatas(LINE_UP_FUNCTION.NORMAL, false);

		if (needDeleteAllActiveHero)
			InitLineupPanelHeroPosition();

		LevelUIData.Instance().SetFlag((uint)LevelUIData.LevelUI_Flag.LevelUIData_MapTipContainerOpen_forzhanbao, 1);

		CameraManager.Instance().BackUpdateCurCamera(LevelCameraMove.s_CameraMoveData);

		// A null AlphaBg, as passed from OnEnable, starts the camera already initialised. The
		// camera then switches straight to s_CameraData2 without turning.
		StartMoveCamera(true, AlphaBg == null ? true : false, LEVEL_CAMERAMOVE_BACKTYPE.ARENA);

		//阵型不用转动镜头了
		CameraManager.Instance().ChangeCameraTo(0, LevelCameraMove.s_CameraData2);
		// No-animation path: camera times are set so the move counts as finished,
		// ContentsBgTimeAlpha true stops the fade from starting another move, the menu fades out
		// and EnterFormation_Anim is cleared.
		if (AlphaBg == null)
		{
			m_LevelCameraMove.m_MaxCameraTime = 0f;

			MapTouchManager.m_curCameraTime = MapTouchManager.m_MaxCameraTime + 0.1f;
			ContentsBgTimeAlpha = true;

			m_LevelCameraMove.m_DelayMoveEnable = true;
			LevelUIData.Instance().SetFlag((uint)LevelUIData.LevelUI_Flag.LevelUIData_Enter_MapExit, 1);
			LevelUIData.Instance().ClearFlag((uint)LevelUIData.LevelUI_Flag.LevelUIData_EnterFormation_Anim, 0);

			TextureRenderObj.SetActive(false);
		}
		else
		{
			ContentsBgTimeAlpha = false;
			LevelUIData.Instance().SetFlag((uint)LevelUIData.LevelUI_Flag.LevelUIData_EnterFormation_Anim, 0);
		}

		CurContentsBg = AlphaBg;

		LevelUIData.Instance().ClearFlag((uint)LevelUIData.LevelUI_Flag.LevelUIData_LineUpPanelMove4, 0);

		UIManager.Instance().CloseUI(GAMEUI.UI_MAIN, false);

		FreshAllLineupPanel_HeroUI();

		UIEventListener OnButtonControl = UIEventListener.Get(LineUpFightButton);

		OnButtonControl.onPress = OnClickFightButtonPress;

		OnButtonControl.onClick = OnClickFightButton;

		AudioManager.Instance().PlayUIAudio("ButtonOK");
	}

	/// <summary>
	/// Arena attack lineup; it reloads only on a mode change and submits through
	/// OnClickAraneFightButton.
	/// </summary>
	public void OnClickEnterLineUpFromArenaFight(GameObject AlphaBg)
	{
		bool needDeleteAllActiveHero = false;

		if (LevelSelectDataManager.m_SelectLineupFunction != LINE_UP_FUNCTION.ARENA_ATK)
			needDeleteAllActiveHero = true;

		if (needDeleteAllActiveHero)
			DeleteAllActiveHero();

		LevelSelectDataManager.Instance().InitLineupDatas(LINE_UP_FUNCTION.ARENA_ATK, false);

		if (needDeleteAllActiveHero)
			InitLineupPanelHeroPosition();

		LevelUIData.Instance().SetFlag((uint)LevelUIData.LevelUI_Flag.LevelUIData_MapTipContainerOpen_forzhanbao, 1);

		CameraManager.Instance().BackUpdateCurCamera(LevelCameraMove.s_CameraMoveData);

		StartMoveCamera(true, false, LEVEL_CAMERAMOVE_BACKTYPE.ARENA);

		ContentsBgTimeAlpha = false;

		CurContentsBg = AlphaBg;

		LevelUIData.Instance().SetFlag((uint)LevelUIData.LevelUI_Flag.LevelUIData_EnterFormation_Anim, 0);
		LevelUIData.Instance().ClearFlag((uint)LevelUIData.LevelUI_Flag.LevelUIData_LineUpPanelMove4, 0);

		UIManager.Instance().CloseUI(GAMEUI.UI_MAIN, false);

		FreshAllLineupPanel_HeroUI();

		UIEventListener OnButtonControl = UIEventListener.Get(LineUpFightButton);

		OnButtonControl.onPress = OnClickFightButtonPress;

		OnButtonControl.onClick = OnClickAraneFightButton;

		AudioManager.Instance().PlayUIAudio("ButtonOK");
	}

	/// <summary>
	/// Same null-AlphaBg handling as CityLevelShow; submits through OnClickRaidUnionButton.
	/// </summary>
	public void OnClickEnterLineUpFromUnionRaid(GameObject AlphaBg)
	{
		var needDeleteAllActiveHero = false;
		if (LevelSelectDataManager.m_SelectLineupFunction != LINE_UP_FUNCTION.Union_Raid)
			needDeleteAllActiveHero = true;
		if (needDeleteAllActiveHero)
			DeleteAllActiveHero();

		LevelSelectDataManager.Instance().InitLineupDatas(LINE_UP_FUNCTION.Union_Raid, false);

		if (needDeleteAllActiveHero)
			InitLineupPanelHeroPosition();

		LevelUIData.Instance().SetFlag((uint)LevelUIData.LevelUI_Flag.LevelUIData_MapTipContainerOpen_forzhanbao, 1);

		CameraManager.Instance().BackUpdateCurCamera(LevelCameraMove.s_CameraMoveData);

		StartMoveCamera(true, AlphaBg == null ? true : false, LEVEL_CAMERAMOVE_BACKTYPE.ARENA);

		if (AlphaBg == null)
		{
			m_LevelCameraMove.m_MaxCameraTime = 0f;

			MapTouchManager.m_curCameraTime = MapTouchManager.m_MaxCameraTime + 0.1f;
			ContentsBgTimeAlpha = true;

			m_LevelCameraMove.m_DelayMoveEnable = true;
			LevelUIData.Instance().SetFlag((uint)LevelUIData.LevelUI_Flag.LevelUIData_Enter_MapExit, 1);
			LevelUIData.Instance().ClearFlag((uint)LevelUIData.LevelUI_Flag.LevelUIData_EnterFormation_Anim, 0);
			TextureRenderObj.SetActive(false);
		}
		else
		{
			ContentsBgTimeAlpha = false;
			LevelUIData.Instance().SetFlag((uint)LevelUIData.LevelUI_Flag.LevelUIData_EnterFormation_Anim, 0);
		}

		CurContentsBg = AlphaBg;

		LevelUIData.Instance().ClearFlag((uint)LevelUIData.LevelUI_Flag.LevelUIData_LineUpPanelMove4, 0);

		UIManager.Instance().CloseUI(GAMEUI.UI_MAIN, false);

		FreshAllLineupPanel_HeroUI();

		UIEventListener OnButtonControl = UIEventListener.Get(LineUpFightButton);

		OnButtonControl.onPress = OnClickFightButtonPress;

		OnButtonControl.onClick = OnClickRaidUnionButton;

		AudioManager.Instance().PlayUIAudio("ButtonOK");
	}

	/// <summary>
	/// Same null-AlphaBg handling; submits through OnClickPVPChangeButton, which saves a defence
	/// lineup instead of starting a fight.
	/// </summary>
	public void OnClickEnterLineUpFromPvp2(GameObject AlphaBg)
	{
		bool needDeleteAllActiveHero = false;

		if (LevelSelectDataManager.m_SelectLineupFunction != LINE_UP_FUNCTION.PVP2)
			needDeleteAllActiveHero = true;

		if (needDeleteAllActiveHero)
			DeleteAllActiveHero();

		LevelSelectDataManager.Instance().InitLineupDatas(LINE_UP_FUNCTION.PVP2, false);

		if (needDeleteAllActiveHero)
			InitLineupPanelHeroPosition();

		LevelUIData.Instance().SetFlag((uint)LevelUIData.LevelUI_Flag.LevelUIData_MapTipContainerOpen_forzhanbao, 1);

		CameraManager.Instance().BackUpdateCurCamera(LevelCameraMove.s_CameraMoveData);

		StartMoveCamera(true, AlphaBg == null ? true : false, LEVEL_CAMERAMOVE_BACKTYPE.ARENA);

		if (AlphaBg == null)
		{
			m_LevelCameraMove.m_MaxCameraTime = 0f;

			MapTouchManager.m_curCameraTime = MapTouchManager.m_MaxCameraTime + 0.1f;
			ContentsBgTimeAlpha = true;

			m_LevelCameraMove.m_DelayMoveEnable = true;
			LevelUIData.Instance().SetFlag((uint)LevelUIData.LevelUI_Flag.LevelUIData_Enter_MapExit, 1);
			LevelUIData.Instance().ClearFlag((uint)LevelUIData.LevelUI_Flag.LevelUIData_EnterFormation_Anim, 0);
			TextureRenderObj.SetActive(false);
		}
		else
		{
			ContentsBgTimeAlpha = false;
			LevelUIData.Instance().SetFlag((uint)LevelUIData.LevelUI_Flag.LevelUIData_EnterFormation_Anim, 0);
		}

		CurContentsBg = AlphaBg;

		LevelUIData.Instance().ClearFlag((uint)LevelUIData.LevelUI_Flag.LevelUIData_LineUpPanelMove4, 0);

		UIManager.Instance().CloseUI(GAMEUI.UI_MAIN, false);

		FreshAllLineupPanel_HeroUI();

		UIEventListener OnButtonControl = UIEventListener.Get(LineUpFightButton);

		OnButtonControl.onPress = OnClickFightButtonPress;

		OnButtonControl.onClick = OnClickPVPChangeButton;

		AudioManager.Instance().PlayUIAudio("ButtonOK");
	}

	/// <summary>
	/// Always clears the placed heroes before loading the PVPBattle data.
	/// </summary>
	public void OnClickEnterLineUpFromPvpBattle(GameObject AlphaBg)
	{
		bool needDeleteAllActiveHero = true;

		if (needDeleteAllActiveHero)
			DeleteAllActiveHero();

		LevelSelectDataManager.Instance().InitLineupDatas(LINE_UP_FUNCTION.PVPBattle, false);

		if (needDeleteAllActiveHero)
			InitLineupPanelHeroPosition();

		LevelUIData.Instance().SetFlag((uint)LevelUIData.LevelUI_Flag.LevelUIData_MapTipContainerOpen_forzhanbao, 1);

		CameraManager.Instance().BackUpdateCurCamera(LevelCameraMove.s_CameraMoveData);

		StartMoveCamera(true, false, LEVEL_CAMERAMOVE_BACKTYPE.ARENA);

		ContentsBgTimeAlpha = false;

		CurContentsBg = AlphaBg;

		LevelUIData.Instance().SetFlag((uint)LevelUIData.LevelUI_Flag.LevelUIData_EnterFormation_Anim, 0);
		LevelUIData.Instance().ClearFlag((uint)LevelUIData.LevelUI_Flag.LevelUIData_LineUpPanelMove4, 0);

		UIManager.Instance().CloseUI(GAMEUI.UI_MAIN, false);

		FreshAllLineupPanel_HeroUI();

		UIEventListener OnButtonControl = UIEventListener.Get(LineUpFightButton);

		OnButtonControl.onPress = OnClickFightButtonPress;

		OnButtonControl.onClick = OnClickPVPBattleChangeButton;

		AudioManager.Instance().PlayUIAudio("ButtonOK");
	}

	/// <summary>
	/// Always reloads; submits through OnClickAraneChangeButton.
	/// </summary>
	public void OnClickEnterLineUpFromArenaDefence(GameObject AlphaBg)
	{
		bool needDeleteAllActiveHero = true;

		if (needDeleteAllActiveHero)
			DeleteAllActiveHero();

		LevelSelectDataManager.Instance().InitLineupDatas(LINE_UP_FUNCTION.ARENA_DEF, false);

		if (needDeleteAllActiveHero)
			InitLineupPanelHeroPosition();

		LevelUIData.Instance().SetFlag((uint)LevelUIData.LevelUI_Flag.LevelUIData_MapTipContainerOpen_forzhanbao, 1);

		CameraManager.Instance().BackUpdateCurCamera(LevelCameraMove.s_CameraMoveData);

		StartMoveCamera(true, false, LEVEL_CAMERAMOVE_BACKTYPE.ARENA);

		ContentsBgTimeAlpha = false;

		CurContentsBg = AlphaBg;

		LevelUIData.Instance().SetFlag((uint)LevelUIData.LevelUI_Flag.LevelUIData_EnterFormation_Anim, 0);
		LevelUIData.Instance().ClearFlag((uint)LevelUIData.LevelUI_Flag.LevelUIData_LineUpPanelMove4, 0);

		UIManager.Instance().CloseUI(GAMEUI.UI_MAIN, false);

		FreshAllLineupPanel_HeroUI();

		UIEventListener OnButtonControl = UIEventListener.Get(LineUpFightButton);

		OnButtonControl.onPress = OnClickFightButtonPress;

		OnButtonControl.onClick = OnClickAraneChangeButton;

		AudioManager.Instance().PlayUIAudio("ButtonOK");
	}

	public void OnClickEnterLineUpFromHeroTrial(GameObject AlphaBg)
	{
		bool needDeleteAllActiveHero = false;

		// Heroes are also cleared when HeroTrialUIData.s_BattleRaceNew is set, even if the mode is
		// unchanged.
		if (LevelSelectDataManager.m_SelectLineupFunction != LINE_UP_FUNCTION.HERO_TRIAL
			|| HeroTrialUIData.s_BattleRaceNew)
			needDeleteAllActiveHero = true;

		if (needDeleteAllActiveHero)
			DeleteAllActiveHero();

		LevelSelectDataManager.Instance().InitLineupDatas(LINE_UP_FUNCTION.HERO_TRIAL, false);

		if (needDeleteAllActiveHero)
			InitLineupPanelHeroPosition();

		LevelUIData.Instance().SetFlag((uint)LevelUIData.LevelUI_Flag.LevelUIData_MapTipContainerOpen_forzhanbao, 1);

		CameraManager.Instance().BackUpdateCurCamera(LevelCameraMove.s_CameraMoveData);

		StartMoveCamera(true, false, LEVEL_CAMERAMOVE_BACKTYPE.ARENA);

		ContentsBgTimeAlpha = false;

		CurContentsBg = AlphaBg;

		LevelUIData.Instance().SetFlag((uint)LevelUIData.LevelUI_Flag.LevelUIData_EnterFormation_Anim, 0);
		LevelUIData.Instance().ClearFlag((uint)LevelUIData.LevelUI_Flag.LevelUIData_LineUpPanelMove4, 0);

		UIManager.Instance().CloseUI(GAMEUI.UI_MAIN, false);

		FreshAllLineupPanel_HeroUI();

		UIEventListener OnButtonControl = UIEventListener.Get(LineUpFightButton);

		OnButtonControl.onPress = OnClickFightButtonPress;

		OnButtonControl.onClick = OnClickHeroTrialFightButton;

		AudioManager.Instance().PlayUIAudio("ButtonOK");
	}

	/// <summary>
	/// Always reloads; submits through OnClickHeroWorldTreeButton, which also enforces the hero
	/// limit.
	/// </summary>
	public void OnClickEnterLineUpFromWorldTree(GameObject AlphaBg)
	{
		bool needDeleteAllActiveHero = true;

		if (needDeleteAllActiveHero)
			DeleteAllActiveHero();

		LevelSelectDataManager.Instance().InitLineupDatas(LINE_UP_FUNCTION.World_Tree, false);

		if (needDeleteAllActiveHero)
			InitLineupPanelHeroPosition();

		LevelUIData.Instance().SetFlag((uint)LevelUIData.LevelUI_Flag.LevelUIData_MapTipContainerOpen_forzhanbao, 1);

		CameraManager.Instance().BackUpdateCurCamera(LevelCameraMove.s_CameraMoveData);

		StartMoveCamera(true, false, LEVEL_CAMERAMOVE_BACKTYPE.ARENA);

		ContentsBgTimeAlpha = false;

		CurContentsBg = AlphaBg;

		LevelUIData.Instance().SetFlag((uint)LevelUIData.LevelUI_Flag.LevelUIData_EnterFormation_Anim, 0);
		LevelUIData.Instance().ClearFlag((uint)LevelUIData.LevelUI_Flag.LevelUIData_LineUpPanelMove4, 0);

		UIManager.Instance().CloseUI(GAMEUI.UI_MAIN, false);

		FreshAllLineupPanel_HeroUI();

		UIEventListener OnButtonControl = UIEventListener.Get(LineUpFightButton);

		OnButtonControl.onPress = OnClickFightButtonPress;

		OnButtonControl.onClick = OnClickHeroWorldTreeButton;

		AudioManager.Instance().PlayUIAudio("ButtonOK");
	}

	/// <summary>
	/// Reloads only on a mode change; submits through OnClickHeroRaidGlyphButton.
	/// </summary>
	public void OnClickEnterLineUpFromRaidGlyph(GameObject AlphaBg)
	{
		bool needDeleteAllActiveHero = false;

		if (LevelSelectDataManager.m_SelectLineupFunction != LINE_UP_FUNCTION.Raid_Glyph)
			needDeleteAllActiveHero = true;

		if (needDeleteAllActiveHero)
			DeleteAllActiveHero();

		LevelSelectDataManager.Instance().InitLineupDatas(LINE_UP_FUNCTION.Raid_Glyph, false);

		if (needDeleteAllActiveHero)
			InitLineupPanelHeroPosition();

		LevelUIData.Instance().SetFlag((uint)LevelUIData.LevelUI_Flag.LevelUIData_MapTipContainerOpen_forzhanbao, 1);

		CameraManager.Instance().BackUpdateCurCamera(LevelCameraMove.s_CameraMoveData);

		StartMoveCamera(true, false, LEVEL_CAMERAMOVE_BACKTYPE.ARENA);

		ContentsBgTimeAlpha = false;

		CurContentsBg = AlphaBg;

		LevelUIData.Instance().SetFlag((uint)LevelUIData.LevelUI_Flag.LevelUIData_EnterFormation_Anim, 0);
		LevelUIData.Instance().ClearFlag((uint)LevelUIData.LevelUI_Flag.LevelUIData_LineUpPanelMove4, 0);

		UIManager.Instance().CloseUI(GAMEUI.UI_MAIN, false);

		FreshAllLineupPanel_HeroUI();

		UIEventListener OnButtonControl = UIEventListener.Get(LineUpFightButton);
		OnButtonControl.onPress = OnClickFightButtonPress;
		OnButtonControl.onClick = OnClickHeroRaidGlyphButton;

		AudioManager.Instance().PlayUIAudio("ButtonOK");
	}

	/// <summary>
	/// Reloads only on a mode change; submits through OnClickHeroInfiniteTailButton.
	/// </summary>
	public void OnClickEnterLineUpFromInfiniteTrail(GameObject AlphaBg)
	{
		bool needDeleteAllActiveHero = false;

		if (LevelSelectDataManager.m_SelectLineupFunction != LINE_UP_FUNCTION.Infinite_Trail)
			needDeleteAllActiveHero = true;

		if (needDeleteAllActiveHero)
			DeleteAllActiveHero();

		LevelSelectDataManager.Instance().InitLineupDatas(LINE_UP_FUNCTION.Infinite_Trail, false);

		if (needDeleteAllActiveHero)
			InitLineupPanelHeroPosition();

		LevelUIData.Instance().SetFlag((uint)LevelUIData.LevelUI_Flag.LevelUIData_MapTipContainerOpen_forzhanbao, 1);

		CameraManager.Instance().BackUpdateCurCamera(LevelCameraMove.s_CameraMoveData);

		StartMoveCamera(true, false, LEVEL_CAMERAMOVE_BACKTYPE.ARENA);

		ContentsBgTimeAlpha = false;

		CurContentsBg = AlphaBg;

		LevelUIData.Instance().SetFlag((uint)LevelUIData.LevelUI_Flag.LevelUIData_EnterFormation_Anim, 0);
		LevelUIData.Instance().ClearFlag((uint)LevelUIData.LevelUI_Flag.LevelUIData_LineUpPanelMove4, 0);

		UIManager.Instance().CloseUI(GAMEUI.UI_MAIN, false);

		FreshAllLineupPanel_HeroUI();

		UIEventListener OnButtonControl = UIEventListener.Get(LineUpFightButton);
		OnButtonControl.onPress = OnClickFightButtonPress;

		OnButtonControl.onClick = OnClickHeroInfiniteTailButton;

		AudioManager.Instance().PlayUIAudio("ButtonOK");
	}

	/// <summary>
	/// Resource attack lineup; the camera returns with type RESLOOT.
	/// </summary>
	public void OnClickEnterLineUpFromResLootFight(GameObject AlphaBg)
	{
		bool needDeleteAllActiveHero = false;

		if (LevelSelectDataManager.m_SelectLineupFunction != LINE_UP_FUNCTION.RESLOOT_ATK)
			needDeleteAllActiveHero = true;

		if (needDeleteAllActiveHero)
			DeleteAllActiveHero();

		LevelSelectDataManager.Instance().InitLineupDatas(LINE_UP_FUNCTION.RESLOOT_ATK, false);

		if (needDeleteAllActiveHero)
			InitLineupPanelHeroPosition();

		LevelUIData.Instance().SetFlag((uint)LevelUIData.LevelUI_Flag.LevelUIData_MapTipContainerOpen_forzhanbao, 1);

		CameraManager.Instance().BackUpdateCurCamera(LevelCameraMove.s_CameraMoveData);

		StartMoveCamera(true, false, LEVEL_CAMERAMOVE_BACKTYPE.RESLOOT);

		ContentsBgTimeAlpha = false;

		CurContentsBg = AlphaBg;

		LevelUIData.Instance().SetFlag((uint)LevelUIData.LevelUI_Flag.LevelUIData_EnterFormation_Anim, 0);
		LevelUIData.Instance().ClearFlag((uint)LevelUIData.LevelUI_Flag.LevelUIData_LineUpPanelMove4, 0);

		UIManager.Instance().CloseUI(GAMEUI.UI_MAIN, false);

		FreshAllLineupPanel_HeroUI();

		UIEventListener OnButtonControl = UIEventListener.Get(LineUpFightButton);

		OnButtonControl.onPress = OnClickFightButtonPress;

		OnButtonControl.onClick = OnClickResLootAttackButton;

		AudioManager.Instance().PlayUIAudio("ButtonOK");
	}

	/// <summary>
	/// OtherCity lineup; the camera returns with type RESLOOT and the submit goes through
	/// OnClickOtherCityAttackButton.
	/// </summary>
	public void OnClickEnterLineUpFromOtherCityFight(GameObject AlphaBg)
	{
		bool needDeleteAllActiveHero = false;

		if (LevelSelectDataManager.m_SelectLineupFunction != LINE_UP_FUNCTION.OtherCity)
			needDeleteAllActiveHero = true;

		if (needDeleteAllActiveHero)
			DeleteAllActiveHero();

		LevelSelectDataManager.Instance().InitLineupDatas(LINE_UP_FUNCTION.OtherCity, false);

		if (needDeleteAllActiveHero)
			InitLineupPanelHeroPosition();

		LevelUIData.Instance().SetFlag((uint)LevelUIData.LevelUI_Flag.LevelUIData_MapTipContainerOpen_forzhanbao, 1);

		CameraManager.Instance().BackUpdateCurCamera(LevelCameraMove.s_CameraMoveData);

		StartMoveCamera(true, false, LEVEL_CAMERAMOVE_BACKTYPE.RESLOOT);

		ContentsBgTimeAlpha = false;

		CurContentsBg = AlphaBg;

		LevelUIData.Instance().SetFlag((uint)LevelUIData.LevelUI_Flag.LevelUIData_EnterFormation_Anim, 0);
		LevelUIData.Instance().ClearFlag((uint)LevelUIData.LevelUI_Flag.LevelUIData_LineUpPanelMove4, 0);

		UIManager.Instance().CloseUI(GAMEUI.UI_MAIN, false);

		FreshAllLineupPanel_HeroUI();

		UIEventListener OnButtonControl = UIEventListener.Get(LineUpFightButton);

		OnButtonControl.onPress = OnClickFightButtonPress;

		OnButtonControl.onClick = OnClickOtherCityAttackButton;

		AudioManager.Instance().PlayUIAudio("ButtonOK");
	}

	public void OnClickEnterLineUpFromResLootDefence(GameObject AlphaBg)
	{
		bool needDeleteAllActiveHero = false;

		if (LevelSelectDataManager.m_SelectLineupFunction != LINE_UP_FUNCTION.RESLOOT_DEF)
			needDeleteAllActiveHero = true;

		// Staying in RESLOOT_DEF still clears the heroes when the selected event differs from
		// ResLootUIData.s_EventID.
		if (LevelSelectDataManager.m_SelectLineupFunction == LINE_UP_FUNCTION.RESLOOT_DEF &&
		    LevelSelectDataManager.m_SelectResLootEventID != ResLootUIData.s_EventID)
			needDeleteAllActiveHero = true;

		if (needDeleteAllActiveHero)
			DeleteAllActiveHero();

		LevelSelectDataManager.Instance().InitLineupDatas(LINE_UP_FUNCTION.RESLOOT_DEF, false);

		if (needDeleteAllActiveHero)
			InitLineupPanelHeroPosition();

		LevelUIData.Instance().SetFlag((uint)LevelUIData.LevelUI_Flag.LevelUIData_MapTipContainerOpen_forzhanbao, 1);

		CameraManager.Instance().BackUpdateCurCamera(LevelCameraMove.s_CameraMoveData);

		StartMoveCamera(true, false, LEVEL_CAMERAMOVE_BACKTYPE.RESLOOT);

		ContentsBgTimeAlpha = false;

		CurContentsBg = AlphaBg;

		LevelUIData.Instance().SetFlag((uint)LevelUIData.LevelUI_Flag.LevelUIData_EnterFormation_Anim, 0);
		LevelUIData.Instance().ClearFlag((uint)LevelUIData.LevelUI_Flag.LevelUIData_LineUpPanelMove4, 0);

		UIManager.Instance().CloseUI(GAMEUI.UI_MAIN, false);

		FreshAllLineupPanel_HeroUI();

		UIEventListener OnButtonControl = UIEventListener.Get(LineUpFightButton);

		OnButtonControl.onPress = OnClickFightButtonPress;

		OnButtonControl.onClick = OnClickResLootDefeceChangeButton;

		AudioManager.Instance().PlayUIAudio("ButtonOK");
	}

	/// <summary>
	/// Map boss lineup; the camera returns with type MAP_BOSS.
	/// </summary>
	public void OnClickEnterLineUpFromMapBossFight(GameObject AlphaBg)
	{
		bool needDeleteAllActiveHero = false;

		if (LevelSelectDataManager.m_SelectLineupFunction != LINE_UP_FUNCTION.MAPBOSS_ATK)
			needDeleteAllActiveHero = true;

		if (needDeleteAllActiveHero)
			DeleteAllActiveHero();

		LevelSelectDataManager.Instance().InitLineupDatas(LINE_UP_FUNCTION.MAPBOSS_ATK, false);

		if (needDeleteAllActiveHero)
			InitLineupPanelHeroPosition();

		LevelUIData.Instance().SetFlag((uint)LevelUIData.LevelUI_Flag.LevelUIData_MapTipContainerOpen_forzhanbao, 1);

		CameraManager.Instance().BackUpdateCurCamera(LevelCameraMove.s_CameraMoveData);

		StartMoveCamera(true, false, LEVEL_CAMERAMOVE_BACKTYPE.MAP_BOSS);

		ContentsBgTimeAlpha = false;

		CurContentsBg = AlphaBg;

		LevelUIData.Instance().SetFlag((uint)LevelUIData.LevelUI_Flag.LevelUIData_EnterFormation_Anim, 0);
		LevelUIData.Instance().ClearFlag((uint)LevelUIData.LevelUI_Flag.LevelUIData_LineUpPanelMove4, 0);

		UIManager.Instance().CloseUI(GAMEUI.UI_MAIN, false);

		FreshAllLineupPanel_HeroUI();

		UIEventListener OnButtonControl = UIEventListener.Get(LineUpFightButton);

		OnButtonControl.onPress = OnClickFightButtonPress;

		OnButtonControl.onClick = OnClickMapBossAttackButton;

		AudioManager.Instance().PlayUIAudio("ButtonOK");
	}

	/// <summary>
	/// Always reloads; the camera returns with type TBC.
	/// </summary>
	public void OnClickEnterLineUpFromTbcFight(GameObject AlphaBg)
	{
		bool needDeleteAllActiveHero = true;

		if (needDeleteAllActiveHero)
			DeleteAllActiveHero();

		LevelSelectDataManager.Instance().InitLineupDatas(LINE_UP_FUNCTION.TBC, false);

		if (needDeleteAllActiveHero)
			InitLineupPanelHeroPosition();

		LevelUIData.Instance().SetFlag((uint)LevelUIData.LevelUI_Flag.LevelUIData_MapTipContainerOpen_forzhanbao, 1);

		CameraManager.Instance().BackUpdateCurCamera(LevelCameraMove.s_CameraMoveData);

		StartMoveCamera(true, false, LEVEL_CAMERAMOVE_BACKTYPE.TBC);

		ContentsBgTimeAlpha = false;

		CurContentsBg = AlphaBg;

		LevelUIData.Instance().SetFlag((uint)LevelUIData.LevelUI_Flag.LevelUIData_EnterFormation_Anim, 0);
		LevelUIData.Instance().ClearFlag((uint)LevelUIData.LevelUI_Flag.LevelUIData_LineUpPanelMove4, 0);

		UIManager.Instance().CloseUI(GAMEUI.UI_MAIN, false);

		FreshAllLineupPanel_HeroUI();

		UIEventListener OnButtonControl = UIEventListener.Get(LineUpFightButton);

		OnButtonControl.onPress = OnClickFightButtonPress;

		OnButtonControl.onClick = OnClickTbcAttackButton;

		AudioManager.Instance().PlayUIAudio("ButtonOK");
	}

	/// <summary>
	/// Called once from Awake. Each widget is found by path, so a renamed child makes FindChild
	/// return null and the chained .gameObject throw.
	/// </summary>
	private void InitLineUpPanel()
	{
		LineUpPanel = transform.FindChild("LineUpPanel").gameObject;

		BottomInfo = LineUpPanel.transform.FindChild("BottomInfo").gameObject;

		HeroHeadButtonPanel = BottomInfo.transform.FindChild("UITexture/Left/HeroHeadPanel").gameObject;
		HeroHeadButtonPanelUI = HeroHeadButtonPanel.AddComponent<HeroHeadPanelUI>();
		HeroHeadEffectPanel = HeroHeadButtonPanel.transform.FindChild("Panel").GetComponent<UIPanel>();
		HeroHeadPanelEffect = HeroHeadButtonPanel.transform.FindChild("lazhahuoxing02").gameObject;
		HeroHeadEffectTip = BottomInfo.transform.FindChild("UITexture/Left/TipPanel").gameObject;
		HeroHeadPanelEffect.SetActive(false);

		LineUpGroup = LineUpPanel.transform.FindChild("Group").gameObject;
		LineUpGroupBG = LineUpPanel.transform.FindChild("GroupBG").gameObject;
		Transform container = LineUpGroup.transform.FindChild("ScrollPanel/AllHero");
		// Each child HeroUIItem1..HeroUIItem10 gets a LevelUIGroupItem that points back here,
		// hidden until RefreshAllLineUpData fills it.
		for (int i = 0; i < levelUIGroupItems.Length; i++)
		{
			levelUIGroupItems[i] = container.FindChild("HeroUIItem" + (i + 1)).gameObject.AddComponent<LevelUIGroupItem>();
			levelUIGroupItems[i].gameObject.SetActive(false);
			levelUIGroupItems[i].m_LevelUI = this;
		}
		LineUpGroupClose = LineUpGroup.transform.FindChild("Close/Close").gameObject;
		UIEventListener tUIEventListener = UIEventListener.Get(LineUpGroupClose);
		tUIEventListener.onClick = OnClickCroupCLose;

		ZhanShuFlag = BottomInfo.transform.FindChild("UITexture/Bank/Flag/Flag").gameObject;
		tUIEventListener = UIEventListener.Get(ZhanShuFlag);
		tUIEventListener.onClick = OnClickZhanShuFlag;

		// The group panel's first TweenScale opens it and the second closes it; the close tweens
		// start disabled.
		TweenScale[] ts = LineUpGroup.GetComponents<TweenScale>();
		if (ts != null && ts.Length > 0)
		{
			m_OpenTweenScale = ts[0];
			if (ts.Length > 1)
			{
				m_CloseTweenScale = ts[1];
				m_CloseTweenScale.enabled = false;
			}
		}
		m_CloseTweenAlp = LineUpGroup.GetComponent<TweenAlpha>();
		// When the alpha close tween finishes, the group is hidden.
		m_CloseTweenAlp.AddOnFinished(CloseGroup);
		m_CloseTweenAlp.enabled = false;

		LineUpGroupDetail = LineUpGroup.transform.FindChild("Detail").gameObject;
		LineUpGroupTitle = LineUpGroupDetail.transform.FindChild("Label").GetComponent<UILabel>();
		LineUpGroupText = LineUpGroupDetail.transform.FindChild("Label2").GetComponent<UILabel>();
		ts = LineUpGroupDetail.GetComponents<TweenScale>();
		if (ts != null && ts.Length > 0)
		{
			m_OpenDetailTweenScale = ts[0];
			if (ts.Length > 1)
			{
				m_CloseDetailTweenScale = ts[1];
				m_CloseDetailTweenScale.enabled = false;
			}
		}
		m_CloseDetailTweenScale.AddOnFinished(CloseDetail);

		tUIEventListener = UIEventListener.Get(LineUpGroupDetail.transform.FindChild("BG").gameObject);
		tUIEventListener.onClick = OnClickCroupDetailCLose;
		tUIEventListener = UIEventListener.Get(LineUpGroupBG);
		tUIEventListener.onClick = OnClickCroupDetailCLose;

		BottomInfo.transform.FindChild("UITexture/Right/ChiLun").gameObject.AddComponent<ChiLunUI>();

		LineUpFightButton = BottomInfo.transform.FindChild("FightButton").gameObject;

		BottomPopulation = BottomInfo.transform.FindChild("UITexture/Center/PopulationSprite/Population").GetComponent<UILabel>();

		BottomPopulationArrowUI = BottomInfo.transform.FindChild("UITexture/Center/Arrow").gameObject.AddComponent<PopulationArrow>();

		// The team button names 0, 1 and 2 are later parsed as team indices.
		TeamButtonPanel = BottomInfo.transform.FindChild("TeamButton").gameObject;
		Team0 = TeamButtonPanel.transform.Find("0").gameObject;
		Team1 = TeamButtonPanel.transform.Find("1").gameObject;
		Team2 = TeamButtonPanel.transform.Find("2").gameObject;

		TeamArrowPanel = BottomInfo.transform.FindChild("UITexture/Center/Teams/Panel").GetComponent<UIPanel>();
		TeamArrows[0] = BottomInfo.transform.FindChild("UITexture/Center/Teams/Panel/0/Sprite").gameObject;
		TeamArrows[1] = BottomInfo.transform.FindChild("UITexture/Center/Teams/Panel/1/Sprite").gameObject;
		TeamArrows[2] = BottomInfo.transform.FindChild("UITexture/Center/Teams/Panel/2/Sprite").gameObject;

		// Team 0 is selected at start, both here and in LevelSelectDataManager.
		m_CurTeamNumber = 0;

		LevelSelectDataManager.m_SelectAttckIndex = 0;

		//最上部得战力
		m_LineUpFightScore = LineUpPanel.transform.FindChild("FightScore").GetComponent<UILabel>();
		m_LineUpFightScore2 = LineUpPanel.transform.FindChild("FightScore2").GetComponent<UISprite>();


		LineUpCloseButton = LineUpPanel.transform.FindChild("CloseButton").gameObject;

		UIEventListener OnCloseButtonControl = UIEventListener.Get(LineUpCloseButton);

		// Wrapped in a lambda so the close method, which takes two arguments, gets its default
		// forZuiQiang false.
		OnCloseButtonControl.onClick = delegate(GameObject go) { OnClickCloseButton(go); };

		UIEventListener OnButtonControl0 = UIEventListener.Get(HeroHeadButtonPanel);

		OnButtonControl0.onClick = OnClickHeroHeadButtonPanel;

		UIEventListener OnButtonControl9 = UIEventListener.Get(LineUpFightButton);

		OnButtonControl9.onPress = OnClickFightButtonPress;

		OnButtonControl9.onClick = OnClickFightButton;

		UIEventListener OnButtonControl10 = UIEventListener.Get(Team0);

		OnButtonControl10.onClick = OnClickTeamButton;

		UIEventListener OnButtonControl11 = UIEventListener.Get(Team1);

		OnButtonControl11.onClick = OnClickTeamButton;

		UIEventListener OnButtonControl12 = UIEventListener.Get(Team2);

		OnButtonControl12.onClick = OnClickTeamButton;

		InitHeroUIAllItem();

		// Hero active marks are reset and the filter index set to 0 (All).
		LevelUIData.Instance().ResetHeroActive(false);

		LevelUIData.CurHeroHeadButtonIndex = 0;

		GameObject lineupTouch = LineUpPanel.transform.FindChild("BgTouch/BgTouch").gameObject;
		// Touch handler for the lineup scene background.
		lineupTouch.AddComponent<LevelLineUpTouchManager>();
	}

	/// <summary>
	/// Hides the detail first, then the group and its background.
	/// </summary>
	public void CloseGroup()
	{
		CloseDetail();

		LineUpGroup.gameObject.SetActive(false);
		LineUpGroupBG.SetActive(false);
	}

	public void CloseDetail()
	{
		LineUpGroupDetail.gameObject.SetActive(false);
	}

	/// <summary>
	/// Cancels a running close tween and restarts the open tween before filling in title, colour
	/// and text.
	/// </summary>
	public void ShowGroupDetail(string title, string des, Color _color)
	{
		LineUpGroupDetail.gameObject.SetActive(true);

		if (m_CloseDetailTweenScale != null)
		{
			m_CloseDetailTweenScale.ResetToBeginning();
			m_CloseDetailTweenScale.enabled = false;
		}

		if (m_OpenDetailTweenScale != null)
		{
			m_OpenDetailTweenScale.enabled = true;
			m_OpenDetailTweenScale.ResetToBeginning();
		}

		LineUpGroupTitle.text = title;
		LineUpGroupTitle.color = _color;
		LineUpGroupText.text = des;
		LineUpGroupDetail.gameObject.SetActive(true);
	}

	/// <summary>
	/// Plays the close tween, whose finish callback hides the detail; without a tween the detail
	/// hides at once.
	/// </summary>
	public void OnClickCroupDetailCLose(GameObject m_Button)
	{
		if (m_CloseDetailTweenScale != null)
		{
			m_CloseDetailTweenScale.enabled = true;
			m_CloseDetailTweenScale.ResetToBeginning();
		}
		else
		{
			CloseDetail();
		}
	}

	/// <summary>
	/// Starts the alpha and scale close tweens; CloseGroup runs when the alpha tween ends.
	/// </summary>
	public void OnClickCroupCLose(GameObject m_Button)
	{
		if (m_CloseTweenAlp != null)
		{
			m_CloseTweenAlp.enabled = true;
			m_CloseTweenAlp.ResetToBeginning();
			m_CloseTweenScale.enabled = true;
			m_CloseTweenScale.ResetToBeginning();
		}
		else
		{
			CloseGroup();
		}
	}

	/// <summary>
	/// Opens the group list: stops the close tweens, restarts the open tween, toggles the first
	/// child so its enable logic runs again, and rebuilds the list.
	/// </summary>
	public void OnClickZhanShuFlag(GameObject m_Button)
	{
		if (!LineUpGroup.activeInHierarchy)
		{
			LineUpGroup.gameObject.SetActive(true);
		}
		LineUpGroupBG.SetActive(true);

		if (m_CloseTweenAlp != null)
		{
			m_CloseTweenAlp.ResetToBeginning();
			m_CloseTweenAlp.enabled = false;
			m_CloseTweenScale.ResetToBeginning();
			m_CloseTweenScale.enabled = false;
		}
		if (m_OpenTweenScale != null)
		{
			m_OpenTweenScale.enabled = true;
			m_OpenTweenScale.ResetToBeginning();
		}
		LineUpGroup.transform.GetChild(0).gameObject.SetActive(false);
		LineUpGroup.transform.GetChild(0).gameObject.SetActive(true);

		RefreshAllLineUpData();

		AudioManager.Instance().PlayUIAudio("ButtonOK");
	}

	/// <summary>
	/// Builds the group list from the heroes placed in the lineup. It collects the distinct lineup
	/// IDs of those heroes, fills one LevelGroupData per ID, sorts by group quality and shows the
	/// first ten.
	/// </summary>
	public void RefreshAllLineUpData()
	{
		s_LevelGroupIDS.Clear();
		s_LevelGroupCount = 0;
		for (int i = 0; i < LevelSelectDataManager.LineupPanelHeroData.Length; ++i)
		{
			LevelSelectData heroData = LevelSelectDataManager.LineupPanelHeroData[i];
			if (heroData != null)
			{
				ActorData actorData = ActorDataManager.Instance().GetActorData(heroData.m_ID);
				if (actorData.m_lineups != null && actorData.m_lineups.Length > 0)
				{
					for (int j = 0; j < actorData.m_lineups.Length; ++j)
					{
						int lineUpID = actorData.m_lineups[j];
						// Contains keeps each lineup ID once, even when several placed heroes
						// share it.
						if (!s_LevelGroupIDS.Contains(lineUpID))
							s_LevelGroupIDS.Add(lineUpID);
					}
				}
			}
		}
		//显示所有组合
		s_LevelGroupCount = s_LevelGroupIDS.size;
		for (int i = 0; i < s_LevelGroupIDS.size; ++i)
		{
			LineUpData lineUpData = ActorDataManager.Instance().GetLineUpData(s_LevelGroupIDS[i]);
			string desciption = lineUpData != null ? lineUpData.description : string.Empty;
			LevelGroupData itemData;
			// Entries are reused from s_LevelGroups and created only when the pool is too small.
			if (i < s_LevelGroups.size)
			{
				itemData = s_LevelGroups[i];
			}
			else
			{
				itemData = new LevelGroupData();
				s_LevelGroups.Add(itemData);
			}
			if (lineUpData != null)
			{
				// Group quality starts at 10 and drops to the lowest quality among owned members.
				// Any member the player does not own sets it to -1.
				itemData.m_GroupQulity = 10;
				itemData.m_GroupName = lineUpData.Name;
				for (int j = 0; j < 5; ++j)
				{
					// Five head slots. A slot past the lineup's hero list, or with a hero ID of 0
					// or less, shows head 999 and quality 0.
					if (j >= lineUpData.Heros.Length)
					{
						itemData.m_Heads[j] = 999;
						itemData.m_Qulitys[j] = 0;
					}
					else
					{
						short heroID = lineUpData.Heros[j];
						if (heroID > 0)
						{
							// A member not found in the lineup data shows its icon with quality
							// -1.
							LevelSelectData heroData = LevelSelectDataManager.Instance().GetLineUpHeroDataByTID(heroID);
							ActorData actorData = ActorDataManager.Instance().GetActorData(heroID);
							if (heroData == null)
							{
								itemData.m_GroupQulity = -1;
								itemData.m_Heads[j] = actorData.m_Icon;
								itemData.m_Qulitys[j] = -1;
							}
							else
							{
								itemData.m_Qulitys[j] = heroData.GetQulity();
								if (itemData.m_GroupQulity > heroData.GetQulity())
									itemData.m_GroupQulity = heroData.GetQulity();
								itemData.m_Heads[j] = actorData.m_Icon;
							}
						}
						else
						{
							itemData.m_Heads[j] = 999;
							itemData.m_Qulitys[j] = 0;
						}
					}
				}
				Color curColor = UtilTools.GetQualityColor(itemData.m_GroupQulity);
				string sColor = "[" + UtilTools.EncodeColor(curColor) + "]";
				desciption = "[ffff00]" + desciption;

				// The multiplier is quality + 1, at least 1: quality 3 gives 4 and quality -1
				// gives 1. attExValue 5 and attValues 20 at quality 3 become 5 * 4 + 20 = 40,
				// written over [a] in the quality colour, and the text then switches back to
				// yellow.
				int j1 = (itemData.m_GroupQulity + 1);
				if (j1 < 1)
					j1 = 1;

				if (lineUpData.attTypes[0] > 0)
				{
					float curVar = (lineUpData.attExValue[0] * j1) + lineUpData.attValues[0];
					string curProValue = UtilTools.GetProValue(lineUpData.attTypes[0], curVar, false, true);
					desciption = desciption.Replace("[a]", sColor + curProValue + "[ffff00]");
				}

				// Same for the second attribute and the [b] placeholder. A placeholder whose
				// attribute type is 0 stays in the text.
				if (lineUpData.attTypes[1] > 0)
				{
					float curVar = (lineUpData.attExValue[1] * j1) + lineUpData.attValues[1];
					string curProValue = UtilTools.GetProValue(lineUpData.attTypes[1], curVar, false, true);
					desciption = desciption.Replace("[b]", sColor + curProValue + "[ffff00]");
				}

				itemData.m_Des = desciption;
			}
			else
			{
				// Unknown lineup ID: blank name, quality -1, every head 999 and the group marked
				// disabled.
				itemData.m_GroupName = string.Empty;
				itemData.m_GroupQulity = -1;
				itemData.isGroupEnable = false;
				for (int j1 = 0; j1 < itemData.m_Qulitys.Length; ++j1)
				{
					itemData.m_Qulitys[j1] = -1;
					itemData.m_Heads[j1] = 999;
				}
			}
		}
		//排序
		s_ShowLevelGroups.Clear();
		// Insertion sort into s_ShowLevelGroups: each entry goes before the first one with lower
		// quality. The list ends in descending quality, and equal qualities keep their ID order,
		// so 3, 5, 3 become 5, 3, 3.
		for (int i = 0; i < s_LevelGroupCount; ++i)
		{
			LevelGroupData itemData = s_LevelGroups[i];
			bool isHandle = false;
			for (int j = 0; j < s_ShowLevelGroups.size; ++j)
			{
				if (s_ShowLevelGroups[j].m_GroupQulity < itemData.m_GroupQulity)
				{
					isHandle = true;
					s_ShowLevelGroups.Insert(j, itemData);
					break;
				}
			}

			if (!isHandle)
				s_ShowLevelGroups.Add(itemData);
		}

		//刷新
		for (int i = 0; i < levelUIGroupItems.Length; ++i)
		{
			// Rows beyond s_LevelGroupCount are hidden; groups beyond the tenth get no row.
			if (i < s_LevelGroupCount)
			{
				levelUIGroupItems[i].gameObject.SetActive(true);
				levelUIGroupItems[i].Refresh(s_ShowLevelGroups[i]);
			}
			else
			{
				levelUIGroupItems[i].gameObject.SetActive(false);
			}
		}
	}

	/// <summary>
	/// Closes the lineup and turns the camera back to the map. In the three special entries a real
	/// button click only sets DisappearSelectPanel, and Update calls back here with a null button
	/// to do the close.
	/// </summary>
	public void OnClickCloseButton(GameObject m_Button, bool forZuiQiang = false)
	{
		if (LevelUIData.s_enterFromZuiQiang || LevelUIData.s_enterFromUnionRaid || LevelUIData.s_enterFromCityLevelShow)
		{
			if (m_Button != null)
			{
				LevelUIData.Instance().SetFlag((uint)LevelUIData.LevelUI_Flag.LevelUIData_DisappearSelectPanel, 0);
				return;
			}
		}

		// Nothing is closed while LineUpUIData.CheckAllHeroLining returns true.
		if (LineUpUIData.CheckAllHeroLining())
			return;

		//需要保存确定过后的阵容
		if (!LevelUIData.HeroHeadOnClickStart && !LevelUIData.HeroHeadOnClickEnd && !LevelUIData.HeroTeamChange && !LevelUIData.Instance().CheckFlag((uint)LevelUIData.LevelUI_Flag.LevelUIData_ChangeTeam_NextDelay, 0))
		{
			// Saved only while HeroHeadOnClickStart, HeroHeadOnClickEnd, HeroTeamChange and the
			// ChangeTeam_NextDelay flag are all clear.
			LevelSelectDataManager.SaveLineUpData();
		}

		// The panel itself is hidden by Update's ClearFormation handler.
		LevelUIData.Instance().SetFlag((uint)LevelUIData.LevelUI_Flag.LevelUIData_ClearFormation, 0);

		if (!forZuiQiang)
			UIManager.Instance().CloseUI(GAMEUI.UI_MAIN, false);

		m_LevelLineUpCameraMove.enabled = false;

		// The special entries skip the map camera return.
		if (!LevelUIData.s_enterFromZuiQiang && !LevelUIData.s_enterFromUnionRaid && !LevelUIData.s_enterFromCityLevelShow)
			StartMoveCamera(false, true, LEVEL_CAMERAMOVE_BACKTYPE.NONE);

		LevelUIData.m_FightButtonEnable = false;

		// The chat button comes back unless MainUI.IsWar is set.
		if (!MainUI.IsWar)
			MainUI.MainUI_chat_Button.SetActive(true);

		CloseGroup();
	}

	/// <summary>
	/// The AllHero grid object is shared with LineUpUIData through m_LineUpGrid.
	/// </summary>
	private void InitHeroUIAllItem()
	{
		HeroHead_AllHeroPanel = LineUpPanel.transform.FindChild("HeroHead_AllHero").gameObject;

		HeroHead_ScrollPanel = HeroHead_AllHeroPanel.transform.FindChild("ScrollPanel").gameObject;

		HeroHead_AllHero = HeroHead_ScrollPanel.transform.FindChild("AllHero").gameObject;

		LineUpUIData.m_LineUpGrid = HeroHead_AllHero;

		HeroHead_AllHeroPanel.transform.FindChild("Bg/ChiLun").gameObject.AddComponent<ChiLunUI>();
	}

	/// <summary>
	/// Sizes the hero list to the filter in LineUpUIData.s_LineUpRangeType. It counts the matching
	/// heroes, or for HERO_TRIAL only those of the selected race, activates that many item children
	/// and hides the rest.
	/// </summary>
	public void FreshAllLineupPanel_HeroUI()
	{
		//首先判断全局和出征和预备
		int count = 0;
		if (LineUpUIData.s_LineUpRangeType == LineUpRangType.All)
		{
			count = LevelSelectDataManager.m_LevelSelectData.Count;
			if (LevelSelectDataManager.m_SelectLineupFunction == LINE_UP_FUNCTION.HERO_TRIAL)
			{
				count = LevelSelectDataManager.m_LevelSelectRaceData[HeroTrialUIData.Instance().GetSelectRace()].Count;
			}
		}
		else if (LineUpUIData.s_LineUpRangeType == LineUpRangType.Near)
		{
			count = LevelSelectDataManager.m_LevelFirstLineData.Count;
			if (LevelSelectDataManager.m_SelectLineupFunction == LINE_UP_FUNCTION.HERO_TRIAL)
			{
				count = LevelSelectDataManager.m_LevelFirstLineRaceData[HeroTrialUIData.Instance().GetSelectRace()].Count;
			}
		}
		else if (LineUpUIData.s_LineUpRangeType == LineUpRangType.Far)
		{
			count = LevelSelectDataManager.m_LevelSecondLineData.Count;
			if (LevelSelectDataManager.m_SelectLineupFunction == LINE_UP_FUNCTION.HERO_TRIAL)
			{
				count = LevelSelectDataManager.m_LevelSecondLineRaceData[HeroTrialUIData.Instance().GetSelectRace()].Count;
			}
		}
		else if (LineUpUIData.s_LineUpRangeType == LineUpRangType.Guild)
		{
			//组队和英雄试炼要被隔离
			count = LevelSelectDataManager.m_LevelSelectGuildData.Count;
			if (LevelSelectDataManager.m_SelectLineupFunction == LINE_UP_FUNCTION.HERO_TRIAL)
			{
				// Guild race data may be absent; the plain guild count is then kept.
				if (LevelSelectDataManager.m_LevelSelectGuideRaceData != null)
				{
					count = LevelSelectDataManager.m_LevelSelectGuideRaceData[HeroTrialUIData.Instance().GetSelectRace()].Count;
				}
			}
		}
		int i = 0;
		foreach (Transform t in HeroHead_AllHero.transform)
		{
			t.gameObject.SetActive(false);
			if (i < count)
			{
				t.gameObject.SetActive(true);
			}
			i++;
		}
		// Missing items are requested from ResManager, and the scroll panel and its clip offset
		// are reset to the top.
		if (count > HeroHead_AllHero.transform.childCount)
		{
			for (int j = 0; j < count - HeroHead_AllHero.transform.childCount; ++j)
			{
				//多增加一个
				ResManager.Instance().LoadLineupHeroUI(TextManager.GetUIDataPath("UI/UIData/UI_LineupPanel_HeroUI"));
			}
		}

		HeroHead_ScrollPanel.transform.localPosition = Vector3.zero;
		HeroHead_ScrollPanel.transform.GetComponent<UIPanel>().clipOffset = Vector2.zero;
	}

	/// <summary>
	/// Steps the filter, refreshes the list, and restarts the button effect by toggling it off and
	/// on; the tip hides after a press.
	/// </summary>
	private void OnClickHeroHeadButtonPanel(GameObject Button)
	{
		CurButtonIndex();

		FreshAllHeroHeadPanel();

		FreshAllLineupPanel_HeroUI();

		HeroHeadPanelEffect.SetActive(false);
		HeroHeadPanelEffect.SetActive(true);
		HeroHeadEffectTip.SetActive(false);
		AudioManager.Instance().PlayUIAudio("ButtonOK");
	}

	/// <summary>
	/// Returns true once 200 or more glyphs are held. A confirmation is then shown, and the fight
	/// waits for HandleGlylphFullMsg.
	/// </summary>
	private bool CheckGlyphFull()
	{
		// 200上限
		//棱晶数量判定
		if (RaltavioGlobal.GetSingleton().GetGlyphsAll().Count >= 200)
		{
			//背包满
			ConfirmationUI.sConfirmationUI.clickEvent += HandleGlylphFullMsg;
			ConfirmationUI.sConfirmationUI.Show(ConfirmationType.OK_And_Canel, TextIndex.LEVELUI_3541_0);
			return true;
		}

		return false;
	}

	/// <summary>
	/// Button ID 0 continues into the fight request. Any answer unsubscribes the handler, so it
	/// runs once per prompt.
	/// </summary>
	private void HandleGlylphFullMsg(int id)
	{
		if (id == 0)
		{
			if (LevelSelectDataManager.CheckActiveHeroInLineUp())
			{
				LevelUIData.m_FightButtonEnable = true;

				//确认阵容
				LevelSelectDataManager.SaveLineUpData();

				//点击关闭
				LevelLineUpTouchManager.m_TouchEnable = false;

				LevelUIData.battleStateIsEnter = true;
				//向服务器请求战斗数据
				MessageSendManager.Instance().SendProto350(1);

			}
			else
			{
				UIManager.Instance().ShowErrorUI(TextIndex.LEVELUI_3571_0);
			}
		}
		ConfirmationUI.sConfirmationUI.clickEvent -= HandleGlylphFullMsg;
	}

	/// <summary>
	/// Asks the player to confirm when the lineup has a free slot and some hero not yet placed
	/// would still fit.
	/// </summary>
	private bool CheckRoleCanBattle()
	{
		// 是否有空上阵位
		int heroNum = 0;
		for (int i = 0; i < LevelSelectDataManager.LineupPanelHeroData.Length; i++)
		{
			if (LevelSelectDataManager.LineupPanelHeroData[i] != null)
				heroNum++;
		}
		
		// 允许最大上阵数量
		int maxLayOutPositionCount = LineUpUIData.s_MaxLineUpNum;
		// The slot count comes from battlePlace in the role level-up row when the table has the
		// hero's level; otherwise s_MaxLineUpNum is used.
		if (DataManager.s_role_levelup.ContainsKey(HeroData.s_heroData.m_Level))
		{
			role_levelup rolelevelup = HeroData.s_heroData.m_RoleLevelUp;
			maxLayOutPositionCount = rolelevelup.battlePlace.Count;
		}

		// 【显示英雄数量】小于【允许最大上阵数量】且有可供上阵的英雄时，弹出相关确认框
		if (heroNum < maxLayOutPositionCount
			&& LevelSelectDataManager.m_LevelSelectData.Count > heroNum)
		{
			// The current population is parsed from the label text before '/'. Each hero not yet
			// placed is tested alone against a cap of 10: with 7.5/12 a hero of population 2 gives
			// 9.5 and triggers the prompt, while one of 3 gives 10.5 and does not.
			string curString = BottomPopulation.text;
			string[] t_xList = curString.Split(new char[] { '/' });
			float curPopulation = float.Parse(t_xList[0]);
			float curVar = curPopulation;
			foreach (LevelSelectData curSelectData in LevelSelectDataManager.m_LevelSelectData)
			{
				if (!LevelSelectDataManager.IsLineUp(curSelectData))
				{
					curVar = curVar + curSelectData.m_population;
					if (curVar <= 10f)
					{
						mFightConfirmation = false;
						ConfirmationUI.sConfirmationUI.clickEvent += HandleMessage;
						ConfirmationUI.sConfirmationUI.Show(ConfirmationType.OK_And_Canel, TextIndex.LEVELUI_3602_0, 12, TextIndex.LEVELUI_3602_1, TextIndex.LEVELUI_3602_2);
						
						return true;
					}
					curVar = curPopulation;
				}
				else
					curVar = curPopulation;
			}
		}
		return false;
	}

	/// <summary>
	/// Here button ID -1 continues into the fight request; the handler unsubscribes after any
	/// answer.
	/// </summary>
	private void HandleMessage(int id)
	{
		if (id == -1)
		{
			if (LevelSelectDataManager.CheckActiveHeroInLineUp())
			{
				LevelUIData.m_FightButtonEnable = true;

				//确认阵容
				LevelSelectDataManager.SaveLineUpData();

				//点击关闭
				LevelLineUpTouchManager.m_TouchEnable = false;

				LevelUIData.battleStateIsEnter = true;
				//向服务器请求战斗数据
				MessageSendManager.Instance().SendProto350(1);

			}
			else
			{
				UIManager.Instance().ShowErrorUI(TextIndex.LEVELUI_3571_0);
			}
		}
		ConfirmationUI.sConfirmationUI.clickEvent -= HandleMessage;
	}

	/// <summary>
	/// Normal fight. Outside guides, the glyph and free-slot checks may stop it and wait for a
	/// confirmation.
	/// </summary>
	public void OnClickFightButton(GameObject Button)
	{
		AudioManager.Instance().PlayUIAudioBattleEnter();

		CloseGroup();

		if (!GuideManager.CheckGuideRuning())
		{
			if (CheckGlyphFull())
				return;

			if (CheckRoleCanBattle())
				return;
		}
		// Continues only with at least one active hero in the lineup. The lineup is saved, touch
		// disabled, battleStateIsEnter set and proto 350 sent with 1, then the guide checks for
		// CurBattleID run.
		GameManager.SendFightStep();

		//进入战斗
		if (LevelSelectDataManager.CheckActiveHeroInLineUp())
		{
			LevelUIData.m_FightButtonEnable = true;

			//确认阵容
			LevelSelectDataManager.SaveLineUpData();

			//点击关闭
			LevelLineUpTouchManager.m_TouchEnable = false;

			LevelUIData.battleStateIsEnter = true;

			//向服务器请求战斗数据
			MessageSendManager.Instance().SendProto350(1);

			GuideManager.CheckGuideStart(ActorDataManager.CurBattleID, false);
		}
		else
		{
			UIManager.Instance().ShowErrorUI(TextIndex.LEVELUI_3571_0);
		}
	}

	/// <summary>
	/// Swaps the Up and Down art under the button's parent while it is pressed.
	/// </summary>
	public void OnClickFightButtonPress(GameObject Button, bool State)
	{
		if (State)
		{
			Button.transform.parent.FindChild("UITexture/Right/Up").gameObject.SetActive(false);

			Button.transform.parent.FindChild("UITexture/Right/Down").gameObject.SetActive(true);

			AudioManager.Instance().PlayUIAudio("ButtonOK");
		}
		else
		{
			Button.transform.parent.FindChild("UITexture/Right/Up").gameObject.SetActive(true);

			Button.transform.parent.FindChild("UITexture/Right/Down").gameObject.SetActive(false);
		}
	}

	/// <summary>
	/// Zero population means an empty lineup and shows an error. Otherwise the lineup is saved,
	/// touch disabled and proto 554 sent.
	/// </summary>
	private void OnClickAraneFightButton(GameObject Button)
	{
		AudioManager.Instance().PlayUIAudioBattleEnter();

		if (LineUpUIData.s_Populations == 0)
		{
			UIManager.Instance().ShowErrorUI(TextIndex.LEVELUI_3571_0);
			return;
		}

		LevelUIData.m_FightButtonEnable = true;

		//发送通知服务器-ok
		LevelSelectDataManager.SaveLineUpData();

		LevelLineUpTouchManager.m_TouchEnable = false;

		//发送给服务器盾墙位置
		MessageSendManager.Instance().Send554Proto();
	}

	/// <summary>
	/// Same checks as the arena fight; sends proto 2006.
	/// </summary>
	private void OnClickRaidUnionButton(GameObject Button)
	{
		AudioManager.Instance().PlayUIAudioBattleEnter();

		if (LineUpUIData.s_Populations == 0)
		{
			UIManager.Instance().ShowErrorUI(TextIndex.LEVELUI_3571_0);
			return;
		}

		LevelUIData.m_FightButtonEnable = true;

		LevelSelectDataManager.SaveLineUpData();

		LevelLineUpTouchManager.m_TouchEnable = false;

		MessageSendManager.Instance().Send2006Proto();
	}

	/// <summary>
	/// Stores the defence lineup as one case ID per slot, with 0 for an empty slot, so slot order
	/// is kept: slots A, empty, B give caseA, 0, caseB.
	/// </summary>
	private void OnClickPVPChangeButton(GameObject Button)
	{
		if (LineUpUIData.s_Populations == 0)
		{
			UIManager.Instance().ShowErrorUI(TextIndex.LEVELUI_3722_0);
			return;
		}

		LevelUIData.m_FightButtonEnable = true;

		PvpUIData.Instance().m_DefenceLineUps.Clear();
		for (int i = 0; i < LevelSelectDataManager.LineupPanelHeroData.Length; ++i)
		{
			if (LevelSelectDataManager.LineupPanelHeroData[i] != null)
			{
				int caseID = LevelSelectDataManager.LineupPanelHeroData[i].m_CaseID;
				PvpUIData.Instance().m_DefenceLineUps.Add(caseID);
			}
			else
			{
				PvpUIData.Instance().m_DefenceLineUps.Add(0);
			}
		}
		PvpUIData.Instance().SendPvpUiMsg(PVPUIMSG.CHANGETEAM);
	}

	/// <summary>
	/// Same per-slot list, stored in PvpBattleUIData and sent through its CHANGETEAM message.
	/// </summary>
	private void OnClickPVPBattleChangeButton(GameObject Button)
	{
		if (LineUpUIData.s_Populations == 0)
		{
			UIManager.Instance().ShowErrorUI(TextIndex.LEVELUI_3722_0);
			return;
		}

		LevelUIData.m_FightButtonEnable = true;

		PvpBattleUIData.Instance().m_DefenceLineUps.Clear();
		for (int i = 0; i < LevelSelectDataManager.LineupPanelHeroData.Length; ++i)
		{
			if (LevelSelectDataManager.LineupPanelHeroData[i] != null)
			{
				int caseID = LevelSelectDataManager.LineupPanelHeroData[i].m_CaseID;
				PvpBattleUIData.Instance().m_DefenceLineUps.Add(caseID);
			}
			else
			{
				PvpBattleUIData.Instance().m_DefenceLineUps.Add(0);
			}
		}
		PvpBattleUIData.Instance().SendPvpUiMsg(PVPBATTLEUIMSG.CHANGETEAM);
	}

	/// <summary>
	/// Population check, lineup save and touch lock, then proto 1552.
	/// </summary>
	private void OnClickHeroTrialFightButton(GameObject Button)
	{
		AudioManager.Instance().PlayUIAudioBattleEnter();

		if (LineUpUIData.s_Populations == 0)
		{
			UIManager.Instance().ShowErrorUI(TextIndex.LEVELUI_3571_0);
			return;
		}

		LevelUIData.m_FightButtonEnable = true;

		LevelSelectDataManager.SaveLineUpData();

		LevelLineUpTouchManager.m_TouchEnable = false;

		MessageSendManager.Instance().SendProto1552();
	}

	/// <summary>
	/// Also refuses more placed heroes than s_selectData.m_Limit, showing its tip with ${maxNum}
	/// replaced by the limit.
	/// </summary>
	private void OnClickHeroWorldTreeButton(GameObject Button)
	{
		AudioManager.Instance().PlayUIAudioBattleEnter();

		if (LineUpUIData.s_Populations == 0)
		{
			UIManager.Instance().ShowErrorUI(TextIndex.LEVELUI_3571_0);
			return;
		}

		int curHeroCout = 0;

		foreach (LevelSelectData curData in LevelSelectDataManager.LineupPanelHeroData)
		{
			if (curData != null)
				curHeroCout++;
		}

		if (curHeroCout > WorldTreeUIdata.s_selectData.m_Limit)
		{
			PopMsgData.Instance().ShowPopMsg(WorldTreeUIdata.s_selectData.m_Tips.Replace("${maxNum}",WorldTreeUIdata.s_selectData.m_Limit.ToString()),null,1f);
			return;
		}

		LevelUIData.m_FightButtonEnable = true;

		LevelSelectDataManager.SaveLineUpData();

		LevelLineUpTouchManager.m_TouchEnable = false;

		MessageSendManager.Instance().SendProto1601();
	}

	/// <summary>
	/// The battle ID and group count are set from the selected battle before proto 350 is sent with
	/// 9.
	/// </summary>
	private void OnClickHeroRaidGlyphButton(GameObject Button)
	{
		AudioManager.Instance().PlayUIAudioBattleEnter();

		if (LineUpUIData.s_Populations == 0)
		{
			UIManager.Instance().ShowErrorUI(TextIndex.LEVELUI_3571_0);
			return;
		}

		LevelUIData.m_FightButtonEnable = true;

		LevelSelectDataManager.SaveLineUpData();

		LevelLineUpTouchManager.m_TouchEnable = false;

		ActorDataManager.CurBattleID = RaidGlyphUIdata.s_SelectBattle.id;
		ActorDataManager.s_MaxGroup = RaidGlyphUIdata.s_SelectBattle.group;
		MessageSendManager.Instance().SendProto350(9);
	}

	/// <summary>
	/// As for RaidGlyph, but from InfiniteTrailUIdata and with 10.
	/// </summary>
	private void OnClickHeroInfiniteTailButton(GameObject Button)
	{
		AudioManager.Instance().PlayUIAudioBattleEnter();

		if (LineUpUIData.s_Populations == 0)
		{
			UIManager.Instance().ShowErrorUI(TextIndex.LEVELUI_3571_0);
			return;
		}

		LevelUIData.m_FightButtonEnable = true;

		LevelSelectDataManager.SaveLineUpData();

		LevelLineUpTouchManager.m_TouchEnable = false;

		ActorDataManager.CurBattleID = InfiniteTrailUIdata.s_SelectBattle.id;
		ActorDataManager.s_MaxGroup = InfiniteTrailUIdata.s_SelectBattle.group;
		MessageSendManager.Instance().SendProto350(10);
	}

	/// <summary>
	/// The per-slot case ID list goes into ArenaUIData.s_DefenceLineUps and is sent with proto 552;
	/// the lineup is not saved locally here.
	/// </summary>
	private void OnClickAraneChangeButton(GameObject Button)
	{
		if (LineUpUIData.s_Populations == 0)
		{
			UIManager.Instance().ShowErrorUI(TextIndex.LEVELUI_3722_0);
			return;
		}

		LevelUIData.m_FightButtonEnable = true;

		ArenaUIData.s_DefenceLineUps.Clear();
		for (int i = 0; i < LevelSelectDataManager.LineupPanelHeroData.Length; ++i)
		{
			if (LevelSelectDataManager.LineupPanelHeroData[i] != null)
			{
				int caseID = LevelSelectDataManager.LineupPanelHeroData[i].m_CaseID;
				ArenaUIData.s_DefenceLineUps.Add(caseID);
			}
			else
			{
				ArenaUIData.s_DefenceLineUps.Add(0);
			}
		}
		MessageSendManager.Instance().Send552Proto(ArenaUIData.s_DefenceLineUps);
	}

	/// <summary>
	/// The per-slot list is sent with the current event ID in proto 675.
	/// </summary>
	private void OnClickResLootAttackButton(GameObject Button)
	{
		AudioManager.Instance().PlayUIAudioBattleEnter();

		if (LineUpUIData.s_Populations == 0)
		{
			UIManager.Instance().ShowErrorUI(TextIndex.LEVELUI_3571_0);
			return;
		}

		LevelUIData.m_FightButtonEnable = true;

		LevelSelectDataManager.SaveLineUpData();

		LevelLineUpTouchManager.m_TouchEnable = false;

		List<int> selectHeros = new List<int>();

		for (int i = 0; i < LevelSelectDataManager.LineupPanelHeroData.Length; ++i)
		{
			if (LevelSelectDataManager.LineupPanelHeroData[i] != null)
			{
				int caseID = LevelSelectDataManager.LineupPanelHeroData[i].m_CaseID;
				selectHeros.Add(caseID);
			}
			else
			{
				selectHeros.Add(0);
			}
		}

		MessageSendManager.Instance().SendProto675(ResLootUIData.s_EventID, selectHeros);
	}

	/// <summary>
	/// The per-slot list is sent in proto 683.
	/// </summary>
	private void OnClickOtherCityAttackButton(GameObject Button)
	{
		AudioManager.Instance().PlayUIAudioBattleEnter();

		if (LineUpUIData.s_Populations == 0)
		{
			UIManager.Instance().ShowErrorUI(TextIndex.LEVELUI_3571_0);
			return;
		}

		LevelUIData.m_FightButtonEnable = true;

		LevelSelectDataManager.SaveLineUpData();

		LevelLineUpTouchManager.m_TouchEnable = false;

		List<int> selectHeros = new List<int>();

		for (int i = 0; i < LevelSelectDataManager.LineupPanelHeroData.Length; ++i)
		{
			if (LevelSelectDataManager.LineupPanelHeroData[i] != null)
			{
				int caseID = LevelSelectDataManager.LineupPanelHeroData[i].m_CaseID;
				selectHeros.Add(caseID);
			}
			else
			{
				selectHeros.Add(0);
			}
		}

		MessageSendManager.Instance().SendProto683(selectHeros);
	}

	/// <summary>
	/// No population check: an empty lineup is sent as all zeros in proto 682.
	/// </summary>
	private void OnClickResLootDefeceChangeButton(GameObject Button)
	{
		List<int> selectHeros = new List<int>();
		LevelUIData.m_FightButtonEnable = true;

		for (int i = 0; i < LevelSelectDataManager.LineupPanelHeroData.Length; ++i)
		{
			if (LevelSelectDataManager.LineupPanelHeroData[i] != null)
			{
				int caseID = LevelSelectDataManager.LineupPanelHeroData[i].m_CaseID;
				selectHeros.Add(caseID);
			}
			else
			{
				selectHeros.Add(0);
			}
		}

		MessageSendManager.Instance().SendProto682(selectHeros);
	}

	/// <summary>
	/// Sends proto 1052 for the boss at MapMonsterUIData.s_Index in s_MapInfo.bossInfo.
	/// </summary>
	private void OnClickMapBossAttackButton(GameObject Button)
	{
		AudioManager.Instance().PlayUIAudioBattleEnter();

		if (LineUpUIData.s_Populations == 0)
		{
			UIManager.Instance().ShowErrorUI(TextIndex.LEVELUI_3571_0);
			return;
		}

		LevelUIData.m_FightButtonEnable = true;

		//发送通知服务器
		LevelSelectDataManager.SaveLineUpData();

		LevelLineUpTouchManager.m_TouchEnable = false;

		MessageSendManager.Instance().SendProto1052(MapMonsterUIData.s_MapInfo.bossInfo[MapMonsterUIData.s_Index].id);
	}

	/// <summary>
	/// Population check, lineup save and touch lock, then proto 1201.
	/// </summary>
	private void OnClickTbcAttackButton(GameObject Button)
	{
		AudioManager.Instance().PlayUIAudioBattleEnter();

		if (LineUpUIData.s_Populations == 0)
		{
			UIManager.Instance().ShowErrorUI(TextIndex.LEVELUI_3571_0);
			return;
		}

		LevelUIData.m_FightButtonEnable = true;

		//发送通知服务器
		LevelSelectDataManager.SaveLineUpData();

		LevelLineUpTouchManager.m_TouchEnable = false;

		MessageSendManager.Instance().SendProto1201();
	}

	/// <summary>
	/// Switches to the team parsed from the button name. Nothing happens while heroes are lining up
	/// or when the current team is pressed again.
	/// </summary>
	private void OnClickTeamButton(GameObject TeamButton)
	{
		if (!LineUpUIData.CheckAllHeroLining())
		{
			int beforeTeamNumber = m_CurTeamNumber;
			m_CurTeamNumber = int.Parse(TeamButton.name);
			if (beforeTeamNumber == m_CurTeamNumber)
			{
				return;
			}

			TeamArrows[beforeTeamNumber].SetActive(false);
			TeamArrows[m_CurTeamNumber].SetActive(true);

			// m_SelectAttckIndex still holds the previous team here, because ChangeHeroTeam moves
			// it below. The save is therefore stored under the team being left before its heroes
			// are removed.
			LevelSelectDataManager.m_SelectLineupType = (LINEUPTYPE)LevelSelectDataManager.m_SelectAttckIndex;//增加类型

			//保存队伍类型
			LevelSelectDataManager.SaveLineUpData();

			//清除所有英雄
			LineUpUIData.RemoveAllLineUpHero();

			ChangeHeroTeam();

			AudioManager.Instance().PlayUIAudio("ButtonOK");
		}
	}

	/// <summary>
	/// Advances the filter index. In a guild and in NORMAL, MAPBOSS_ATK, TBC or HERO_TRIAL mode it
	/// cycles 0, 1, 0; otherwise it stays 0. m_MaxType tells HeroHeadPanelUI how many states exist.
	/// </summary>
	private void CurButtonIndex()
	{
		LevelUIData.CurHeroHeadButtonIndex++;
		if (HeroData.s_heroData.m_SociatyID != string.Empty)
		{
			if (LevelSelectDataManager.m_SelectLineupFunction == LINE_UP_FUNCTION.NORMAL
				|| LevelSelectDataManager.m_SelectLineupFunction == LINE_UP_FUNCTION.MAPBOSS_ATK
				|| LevelSelectDataManager.m_SelectLineupFunction == LINE_UP_FUNCTION.TBC
				|| LevelSelectDataManager.m_SelectLineupFunction == LINE_UP_FUNCTION.HERO_TRIAL)
			{
				if (LevelUIData.CurHeroHeadButtonIndex > 1)
					LevelUIData.CurHeroHeadButtonIndex = 0;
				HeroHeadButtonPanelUI.m_MaxType = 2;
			}
			else
			{
				if (LevelUIData.CurHeroHeadButtonIndex > 0)
					LevelUIData.CurHeroHeadButtonIndex = 0;
				HeroHeadButtonPanelUI.m_MaxType = 1;
			}
		}
		else
		{
			if (LevelUIData.CurHeroHeadButtonIndex > 0)
				LevelUIData.CurHeroHeadButtonIndex = 0;
			HeroHeadButtonPanelUI.m_MaxType = 1;
		}
		HeroHeadButtonPanelUI.m_TargetType = LevelUIData.CurHeroHeadButtonIndex;
	}

	/// <summary>
	/// Looks up the map menu, tip container, record panels and render texture, and binds their
	/// click handlers.
	/// </summary>
	private void InitMapSelectPannel()
	{
		MapSelectPanel = transform.FindChild("MapSelectPanel").gameObject;

		MapSelectPanel.transform.FindChild("BgTouch").gameObject.AddComponent<MapTouchManager>();

		MapSelectCloseBtn = MapSelectPanel.transform.FindChild("CloseButton/CloseButton").gameObject;

		MapSelectGrid = MapSelectPanel.transform.FindChild("Grid").GetComponent<UIGrid>();

		MapSelectZhanYiBtn = MapSelectGrid.transform.FindChild("ZhanYiBtn").gameObject;

		MapSelectArenaBtn = MapSelectGrid.transform.FindChild("ArenaBtn").gameObject;

		MapSelectArenaBtn2 = MapSelectGrid.transform.FindChild("ArenaBtn2").gameObject;

		MapSelectDituBtn = MapSelectGrid.transform.FindChild("DituBtn").gameObject;

		MapSelectWanFaBtn = MapSelectGrid.transform.FindChild("WanFaBtn").gameObject;

		MapSelectZhanBaoBtn = MapSelectPanel.transform.FindChild("ZhanBaoBtn").gameObject;

		MapSelectFindBaoBtn = MapSelectPanel.transform.FindChild("FindBaoBtn").gameObject;

		MapSelectShopBtn = MapSelectPanel.transform.FindChild("ShopBtn").gameObject;

		MapSkipFirstGuideBtn = MapSelectPanel.transform.FindChild("Skip").gameObject;

		MapSelectFindBaoRecordBtn = MapSelectPanel.transform.FindChild("FindBaoRecordBtn").gameObject;

		MapSelectBg = MapSelectPanel.transform.FindChild("Bg").gameObject;

		MapTipContainer = transform.FindChild("MapTipContainer").gameObject;

		//探矿标示初始化
		MapAirShip.m_TimeObj = MapTipContainer.transform.FindChild("Time").gameObject;
		// MapAirShip's timer widgets are static fields, set here from this instance's tip
		// container.
		MapAirShip.m_TimeTxt = MapAirShip.m_TimeObj.transform.FindChild("Time").GetComponent<UILabel>();
		MapAirShip.m_TimeSprite = MapAirShip.m_TimeObj.transform.FindChild("Sprite").gameObject;
		MapAirShip.m_TimeSpriteSprite = MapAirShip.m_TimeObj.transform.FindChild("Sprite/Sprite").gameObject;
		MapAirShip.m_TimeBar = MapAirShip.m_TimeObj.transform.FindChild("Sprite/Back/Bar").GetComponent<UISprite>();
		MapAirShip.m_TimeSpriteBack = MapAirShip.m_TimeObj.transform.FindChild("Sprite/Back").gameObject;

		//初始化战报
		MapRecordPanel = transform.transform.FindChild("RecordsContents").gameObject;
		MapRecordClose = MapRecordPanel.transform.FindChild("Cancle").gameObject;
		MapRecordContens = MapRecordPanel.transform.FindChild("Contents").GetComponent<UIPanel>();
		MapRecordTable = MapRecordContens.transform.FindChild("Table").GetComponent<UITable>();

		//假战报
		MapFakeRecordPanel = transform.FindChild("FakeRecordsContents").gameObject;
		MapFakeRecordView = MapFakeRecordPanel.transform.FindChild("Contents/Table/Item/Play").gameObject;
		MapFakeRecordClose = MapFakeRecordPanel.transform.FindChild("Cancle").gameObject;

		// The fake record's play and close buttons both hide the panel and return to the menu.
		UIEventListener.Get(MapFakeRecordView).onClick = OnFakeRecordPlay;
		UIEventListener.Get(MapFakeRecordClose).onClick = OnFakeRecrodClose;

		//关闭按钮
		UIEventListener tUIEventListener = UIEventListener.Get(MapSelectCloseBtn);

		tUIEventListener.onClick = OnClickMapCloseButton;

		UIEventListener.Get(MapSelectZhanBaoBtn).onClick = OnClickZhanBaoButton;

		UIEventListener.Get(MapSelectShopBtn).onClick = OnClickShopButton;

		UIEventListener.Get(MapSelectFindBaoBtn).onClick = SwitchFindBaoBtn;

		UIEventListener.Get(MapSelectArenaBtn).onClick = OnClickArenaButton;

		UIEventListener.Get(MapSelectArenaBtn2).onClick = OnClickArenaButton2;

		UIEventListener.Get(MapRecordClose).onClick = CloseMapRecord;

		UIEventListener.Get(MapSelectDituBtn).onClick = SwitchDituBtn;

		UIEventListener.Get(MapSelectWanFaBtn).onClick = SwitchWanfaBtn;

		UIEventListener.Get(MapSelectFindBaoRecordBtn).onClick = OnClickFindBaoRecordButton;

		UIEventListener.Get(MapSkipFirstGuideBtn).onClick = OnFristGuideSkipBtn;

		//假UI层挂在主地图摄像机的子类下，跟随摄像机移动而移动
		TextureRenderObj = transform.FindChild("RenderTexture").gameObject;

		TextureRenderObj.AddComponent<LevelCameraUIRender>();
	}

	/// <summary>
	/// Binds the open-fog, result, resource output, new-cell and shop-open pads. Cancel and Close
	/// on the fog pad share one handler.
	/// </summary>
	private void InitOpenFog()
	{
		OpenFogObj = transform.FindChild("OpenFogPad").gameObject;
		OpenFogLable = OpenFogObj.transform.FindChild("Lable").gameObject.GetComponent<UILabel>();
		OpenFogBg2Obj = OpenFogObj.transform.FindChild("Bg2").gameObject;
		OpenFogCost = OpenFogObj.transform.FindChild("Bg2/Cost/Value").gameObject.GetComponent<UILabel>();
		OpenFogCostSprite = OpenFogObj.transform.FindChild("Bg2/Cost/Sprite").gameObject.GetComponent<UISprite>();
		OpenFogTime = OpenFogObj.transform.FindChild("Bg2/Time").gameObject.GetComponent<UILabel>();
		OpenFogCancle = OpenFogObj.transform.FindChild("Cancle").gameObject;
		OpenFogOK = OpenFogObj.transform.FindChild("OK").gameObject;
		OpenFogClose = OpenFogObj.transform.FindChild("Close").gameObject;
		OpenFogTittleScaleTween = OpenFogObj.transform.FindChild("Tittle").GetComponent<TweenScale>();
		OpenFogTittle1ScaleTween = OpenFogObj.transform.FindChild("Tittle1").GetComponent<TweenScale>();
		OpenFogTittle1AlphaTween = OpenFogObj.transform.FindChild("Tittle1").GetComponent<TweenAlpha>();

		UIEventListener.Get(OpenFogOK).onClick = OnClickOpenFogOK;
		UIEventListener.Get(OpenFogCancle).onClick = OnClickOpenFogCancle;
		UIEventListener.Get(OpenFogClose).onClick = OnClickOpenFogCancle;

		OpenFogResultObj = transform.FindChild("OpenFogResultPad").gameObject;

		GameObject OpenFogResultOK = OpenFogResultObj.transform.FindChild("OK").gameObject;

		UIEventListener.Get(OpenFogResultOK).onClick = OnClickOpenFogResultOK;

		ReapResResultObj = transform.FindChild("ResReapResultPad").gameObject;

		ReapResResultLabel = ReapResResultObj.transform.FindChild("Bg2/StoreMax").GetComponent<UILabel>();

		ReapResResultSprite = ReapResResultLabel.transform.FindChild("Sprite").GetComponent<UISprite>();

		GameObject ReapResResultOK = ReapResResultObj.transform.FindChild("OK").gameObject;

		UIEventListener.Get(ReapResResultOK).onClick = OnClickReapResResultOK;

		OpenFogViewObj = transform.FindChild("OpenFogViewPad").gameObject;
		OpenFogViewTarget = OpenFogViewObj.transform.FindChild("Bg2/Target").gameObject.GetComponent<UILabel>();
		MapSystem.s_pNewGridFunc = OpenFogViewTarget;

		GameObject OpenFogViewOK = OpenFogViewObj.transform.FindChild("OK").gameObject;

		UIEventListener.Get(OpenFogViewOK).onClick = OnClickOpenFogViewOK;

		OpenShopObj = transform.FindChild("OpenShopPad").gameObject;
		OpenShopTimeLabel = OpenShopObj.transform.FindChild("Bg2/Target").GetComponent<UILabel>();
		GameObject OpenShopViewOK = OpenShopObj.transform.FindChild("OK").gameObject;
		UIEventListener.Get(OpenShopViewOK).onClick = OnClickOpenShopOK;

		// GuideCheck runs each time the fog pad's scale tween finishes.
		OpenFogObj.GetComponent<TweenScale>().AddOnFinished(GuideCheck);
	}

	/// <summary>
	/// Ignored while the menu is hidden or fading, that is, while alpha is not 1.
	/// </summary>
	private void OnClickMapCloseButton(GameObject Button)
	{
		if (MapSelectPanel.GetComponent<UIPanel>().alpha != 1f)
			return;

		LevelUIData.Instance().SetFlag((uint)LevelUIData.LevelUI_Flag.LevelUIData_Active, 0);

		AudioManager.Instance().PlayUIAudio("ButtonOK");
	}

	/// <summary>
	/// Requests shop details with 12 and true, then opens UI_SHOP.
	/// </summary>
	private void OnClickShopButton(GameObject Button)
	{
		MessageSendManager.Instance().SendShopDetail(12, true);

		UIManager.Instance().ShowUI(GAMEUI.UI_SHOP, HidenUIType.NO);

		AudioManager.Instance().PlayUIAudio("ButtonOK");
	}

	public void OnClickZhanBaoButton(GameObject Button)
	{
		AudioManager.Instance().PlayUIAudio("ButtonOK");

		ShowZhanBao();
	}

	/// <summary>
	/// Opens the record panel when the menu is fully visible and the ZhanBao button is shown. It
	/// clears the pending request, fades the menu out, resets the scroll view and asks for records
	/// with proto 686.
	/// </summary>
	public void ShowZhanBao()
	{
		if (MapSelectPanel.GetComponent<UIPanel>().alpha != 1f)
			return;

		if (!MapSelectZhanBaoBtn.activeInHierarchy)
			return;
		LevelUIData.Instance().ClearFlag((uint)LevelUIData.LevelUI_Flag.LevelUIData_EnterMap_OpenForZhanBao, 1);

		MapRecordPanel.GetComponent<UIPanel>().alpha = 1.0f;

		LevelUIData.Instance().SetFlag((uint)LevelUIData.LevelUI_Flag.LevelUIData_Enter_MapExit, 1);

		MapRecordPanel.SetActive(true);
		MapRecordPanel.GetComponent<TweenScale>().enabled = true;
		MapRecordPanel.GetComponent<TweenScale>().tweenFactor = 0f;

		MapRecordContens.transform.GetComponent<UIScrollView>().ResetPosition();
		MapRecordContens.transform.GetComponent<UIScrollView>().InvalidateBounds();
		MessageSendManager.Instance().SendProto686();
	}

	/// <summary>
	/// Opens the same record panel as ShowZhanBao, but without the button check and without
	/// clearing the request flag.
	/// </summary>
	public void OnClickFindBaoButton(GameObject Button)
	{
		if (MapSelectPanel.GetComponent<UIPanel>().alpha != 1f)
			return;

		LevelUIData.Instance().SetFlag((uint)LevelUIData.LevelUI_Flag.LevelUIData_Enter_MapExit, 1);

		MapRecordPanel.GetComponent<UIPanel>().alpha = 1.0f;

		MapRecordPanel.SetActive(true);
		MapRecordPanel.GetComponent<TweenScale>().enabled = true;
		MapRecordPanel.GetComponent<TweenScale>().tweenFactor = 0f;

		MapRecordContens.transform.GetComponent<UIScrollView>().ResetPosition();
		MapRecordContens.transform.GetComponent<UIScrollView>().InvalidateBounds();
		MessageSendManager.Instance().SendProto686();

		AudioManager.Instance().PlayUIAudio("ButtonOK");
	}

	/// <summary>
	/// Skipping the first guide: the same exit as FightEnterNextStep, plus hiding the airship and
	/// any cinema dialog.
	/// </summary>
	void OnFristGuideSkipBtn(GameObject btn)
	{
		if(LevelUIData.Instance().s_LevelUI != null)
		{
			LevelUIData.Instance().s_LevelUI.ExitLevelScence();
		}

		if (MapSystem.s_pAirShip != null)
		{
			MapSystem.s_pAirShip.SetActive(false);
		}

		UIManager.Instance().CloseUI(GAMEUI.UI_LEVEL, false);
		UIManager.Instance().CloseUI(GAMEUI.UI_MAIN, false);

		MainUIData.Instance().EnterFightScene();

		LevelUIData.Instance().ClearFlag((uint)LevelUIData.LevelUI_Flag.LevelUIData_FightEnterNextStep, 0);

		if (UIManager.Instance().m_CinemaDialog != null)
		{
			UIManager.Instance().m_CinemaDialog.gameObject.SetActive(false);
		}

	}

	/// <summary>
	/// Needs the menu fully visible; sends proto 550.
	/// </summary>
	private void OnClickArenaButton(GameObject Button)
	{
		if (MapSelectPanel.GetComponent<UIPanel>().alpha != 1f)
			return;
		MessageSendManager.Instance().Send550Proto();
		AudioManager.Instance().PlayUIAudio("ButtonOK");
	}

	/// <summary>
	/// Needs the menu fully visible; sends the PvP INIT message.
	/// </summary>
	private void OnClickArenaButton2(GameObject Button)
	{
		if (MapSelectPanel.GetComponent<UIPanel>().alpha != 1f)
			return;
		PvpUIData.Instance().SendPvpUiMsg(PVPUIMSG.INIT);
		AudioManager.Instance().PlayUIAudio("ButtonOK");
	}

	/// <summary>
	/// Sends the fog key, packed as in Update, with proto 651.
	/// </summary>
	private void OnClickOpenFogOK(GameObject Button)
	{
		MessageSendManager.Instance().SendProto651(MapSystem.s_nNextOpenIndex / 100 * MapSystem.m_nMapGridColumn + MapSystem.s_nNextOpenIndex % 100 + 1);

		//新手引导时候铺房启动完成点
		if (GuideManager.sGuideManager == null || GuideManager.sGuideManager != null && !GuideManager.sGuideManager.transform.parent.gameObject.activeSelf)
		{
			// Without a guide object, or with its parent inactive, opening cell (0, 2) or (7, 3)
			// records guide 2 step 7 or 8 both locally and on the server.
			int row = MapSystem.s_nNextOpenIndex / 100;
			int col = MapSystem.s_nNextOpenIndex % 100;
			if (row == 0 && col == 2)
			{
				GuideManager.sGuideMark.SetState((int)Guide2Step.Step_7, -1);
				MessageSendManager.Instance().SendProto103((int)Guide2Step.Step_7, -1);
			}
			else if (row == 7 && col == 3)
			{
				GuideManager.sGuideMark.SetState((int)Guide2Step.Step_8, -1);
				MessageSendManager.Instance().SendProto103((int)Guide2Step.Step_8, -1);
			}
		}

		//这些GuideCheck放在OpenMap的TweenScale中
		LevelUIData.Instance().SetFlag((uint)LevelUIData.LevelUI_Flag.LevelUIData_EnterMap_Exit, 1);
		// The pad closes and the menu comes back; guide checks come from the pad tween's
		// GuideCheck.
		LevelUIData.Instance().SetFlag((uint)LevelUIData.LevelUI_Flag.LevelUIData_Active, 1);
	}

	private void OnClickOpenFogCancle(GameObject Button)
	{
		LevelUIData.Instance().SetFlag((uint)LevelUIData.LevelUI_Flag.LevelUIData_EnterMap_Exit, 1);
	}

	/// <summary>
	/// Closes the result pad, sends proto 652 and plays the DiscoveryOK sound.
	/// </summary>
	private void OnClickOpenFogResultOK(GameObject Button)
	{
		LevelUIData.Instance().SetFlag((uint)LevelUIData.LevelUI_Flag.LevelUIData_EnterMap_Result_Exit, 1);

		MessageSendManager.Instance().SendProto652();

		AudioManager.Instance().PlayNormalAudio("DiscoveryOK");
	}

	private void OnClickReapResResultOK(GameObject Button)
	{
		ReapResResultObj.SetActive(false);

		AudioManager.Instance().PlayUIAudio("ButtonOK");
	}

	/// <summary>
	/// Closes the new-cell pad and switches to the building that gained the function if it is not
	/// the current one. In the ZiYuan guide, it opens the JuDian guide when that building is a wild
	/// RESPOINT_JIUDIAN point.
	/// </summary>
	private void OnClickOpenFogViewOK(GameObject Button)
	{
		//抛送兑换界面信息点击点
		LevelUIData.Instance().SetFlag((uint)LevelUIData.LevelUI_Flag.LevelUIData_EnterMap_ViewNewGridFunc_Exit, 1);

		if (MapSystem.s_nNewGirdFuncMapBuilding != MapTouchManager.m_pSwitchBuilding)
		{
			MapTouchManager.SwitchToMapBuilding(MapSystem.s_nNewGirdFuncMapBuilding.gameObject);
		}

		//新添引导
		if (GuideManager.sGuideMark.GetStep((int)GuideType.Guide_ZiYuan) != -1)
		{
			if (MapSystem.s_nNewGirdFuncMapBuilding.m_pBuildInfo.type == (int)GUIDE_TYPE.GUIDE_WILD)
			{
				Res_Point resPoint = ResLootUIData.GetResPointFromeEvent(MapSystem.s_nNewGirdFuncMapBuilding.m_pBuildInfo.resPoint.eventId);
				if (resPoint.type == (int)RESPOINT_TYPE.RESPOINT_JIUDIAN)
				{
					GuideManager.SetGuideOpen(GuideType.Guide_JuDian, MapSystem.s_nNewGirdFuncMapBuilding.gameObject);
				}
			}
		}
	}

	/// <summary>
	/// Hides the shop-open pad and brings the menu back.
	/// </summary>
	private void OnClickOpenShopOK(GameObject Btn)
	{
		OpenShopObj.SetActive(false);

		LevelUIData.Instance().SetFlag((uint)LevelUIData.LevelUI_Flag.LevelUIData_Active, 1);
	}

	/// <summary>
	/// Marks the box as opened. It sets CloseOpenBox, then finds the grid cell whose map_world_info
	/// holds s_nNextFunctionId and sets that building's state to 1. The break leaves only the inner
	/// loop, so the remaining rows are still scanned.
	/// </summary>
	private void CloseOpenBox()
	{
		LevelUIData.Instance().SetFlag((uint)LevelUIData.LevelUI_Flag.LevelUIData_CloseOpenBox, 1);

		for (int i = 0; i < DataManager.s_pMap.map_world_info.Length; ++i)
		{
			for (int j = 0; j < DataManager.s_pMap.map_world_info[i].Length; ++j)
			{
				if (MapSystem.s_nNextFunctionId == DataManager.s_pMap.map_world_info[i][j])
				{
					MapBuiding tMapBuilding = MapSystem.s_pMapGridObject[i][j].GetComponent<MapBuiding>();
					if (tMapBuilding.m_pBuildInfo != null)
						tMapBuilding.m_pBuildInfo.state = 1;
					break;
				}
			}
		}
	}

	//摄像机移动控制
	private void StartMoveCamera(bool m_Start, bool m_Init, LEVEL_CAMERAMOVE_BACKTYPE type = LEVEL_CAMERAMOVE_BACKTYPE.NONE)
	{
		// The render texture shows only for a start without a pending campaign level. The move
		// itself is handed to LevelCameraMove, which is then enabled.
		if (m_Start && CampaignUIData.s_WantedLevelID == -1)
			TextureRenderObj.SetActive(true);

		m_LevelCameraMove.StartMove(m_Start, m_Init, type);

		m_LevelCameraMove.enabled = true;
	}

	/// <summary>
	/// Enables the lineup camera and tells LevelCameraMove that the move targets the lineup.
	/// </summary>
	public void StartMoveLineUpCamera()
	{
		m_LevelLineUpCameraMove.enabled = true;

		m_LevelCameraMove.m_MoveLineUp = true;
	}

	/// <summary>
	/// Finds the camera components on this object, or adds them disabled; references already set
	/// are kept.
	/// </summary>
	public void GetMoveCamera()
	{
		if (m_LevelCameraMove == null)
		{
			m_LevelCameraMove = GetComponent<LevelCameraMove>();
			if (m_LevelCameraMove == null)
			{
				m_LevelCameraMove = transform.gameObject.AddComponent<LevelCameraMove>();
				m_LevelCameraMove.enabled = false;
			}
		}

		if (m_LevelLineUpCameraMove == null)
		{
			m_LevelLineUpCameraMove = GetComponent<LevelLineUpCameraMove>();
			if (m_LevelLineUpCameraMove == null)
			{
				m_LevelLineUpCameraMove = transform.gameObject.AddComponent<LevelLineUpCameraMove>();
				m_LevelLineUpCameraMove.enabled = false;
			}
		}
	}

	//位置和大小
	public void InitLineupPanelHeroPosition()
	{
		// Loads the actor model for each placed hero from Actor/<ResID>/<ResID>, then recomputes
		// the fight score.
		foreach (LevelSelectData pData in LevelSelectDataManager.LineupPanelHeroData)
		{
			if (pData != null)
			{
				ResManager.Instance().LoadLineupActor("Actor/" + pData.m_ResID + "/" + pData.m_ResID, pData);
			}
		}
		//计算总战力

		LineUpUIData.CalculateLineUpFightScore();
	}

	/// <summary>
	/// Returns the marker for slot m_Index: gezi for slots 0..2 and gezikong for 3..5.
	/// </summary>
	private GameObject HeroGeZiDiable(int m_Index)
	{
		GameObject geZi;

		if (m_Index < 3)
		{
			geZi = m_TeamPositionIndex[m_Index].transform.FindChild("gezi").gameObject;
		}
		else
		{
			geZi = m_TeamPositionIndex[m_Index].transform.FindChild("gezikong").gameObject;
		}

		return geZi;
	}

	/// <summary>
	/// Recursively puts every descendant of _Actor on layer 11; the root's own layer is left
	/// unchanged.
	/// </summary>
	private void FindAllChildGameObject(GameObject _Actor)
	{
		foreach (Transform _child in _Actor.transform)
		{
			_child.gameObject.layer = 11;
			FindAllChildGameObject(_child.gameObject);
		}
	}

	//英雄起飞，移动到一个随机的位置
	public void ClearAllHeroPosition()
	{
		// Moves each active hero object to its reborn position. Slots i and i + 3 share one
		// position, so slot 4 uses position 1.
		for (int i = 0; i < LevelUIData.HeroObject.Length; ++i)
		{
			if (LevelUIData.Instance().CheckCurHeroActive(i) && LevelUIData.HeroObject[i] != null)
			{
				int m_Index = GetRebornPosition(i);

				LevelUIData.HeroObject[i].transform.localPosition = LevelUIData.HeroRebornPosition[m_Index];
			}
		}
	}

	/// <summary>
	/// Folds slots 0..5 onto 0..2, for example 4 - 3 = 1.
	/// </summary>
	public int GetRebornPosition(int m_Index)
	{
		int m_RebornIndex;

		if (m_Index < 3)
		{
			m_RebornIndex = m_Index;
		}
		else
		{
			m_RebornIndex = m_Index - 3;
		}

		return m_RebornIndex;
	}

	//刷新阵容下面当前人口数量
	private void InitPopulationUI()
	{
		//刷新底部人口

		float popInteger = Mathf.FloorToInt(LineUpUIData.s_Populations * 100) / 100;

		// popInteger is the whole part (FloorToInt of value * 100, then integer division by 100)
		// and popFloat the rest, so the label shows the value itself. For 7.35 that is 7 + 0.35,
		// shown as 7.35/max, and the arrow targets 7.35.
		float popFloat = LineUpUIData.s_Populations - popInteger;

		BottomPopulation.text = (popInteger + popFloat).ToString() + "/" + LineUpUIData.s_MaxPopulation.ToString();

		BottomPopulationArrowUI.m_TargetPopulation = popInteger + popFloat;
	}

	/// <summary>
	/// Index 0 selects All and 1 selects Guild; choosing Guild requests guild hero data with
	/// SendProto929(true).
	/// </summary>
	private void FreshAllHeroHeadPanel()
	{
		if (LevelUIData.CurHeroHeadButtonIndex == 0)
			LineUpUIData.s_LineUpRangeType = LineUpRangType.All;
		else if (LevelUIData.CurHeroHeadButtonIndex == 1)
		{
			LineUpUIData.s_LineUpRangeType = LineUpRangType.Guild;

			MessageSendManager.Instance().SendProto929(true);
		}
	}

	/// <summary>
	/// Removes every placed hero at once through LineUpUIData.
	/// </summary>
	public void DeleteAllActiveHero()
	{
		LineUpUIData.RemoveAllLineUpHeroNow();
	}

	//授于按钮变换一个队伍
	private void ChangeHeroTeam()
	{
		// Selects the team, reloads its lineup data, requests a population refresh and reloads the
		// hero models.
		LevelSelectDataManager.m_SelectAttckIndex = m_CurTeamNumber;

		LevelSelectDataManager.Instance().InitLineupDatas(LevelSelectDataManager.m_SelectLineupFunction, true);

		LevelUIData.Instance().SetFlag((uint)LevelUIData.LevelUI_Flag.LevelUIData_ResetFormation_Pop, 0);

		InitLineupPanelHeroPosition();
	}

	/// <summary>
	/// Slides the all-hero panel in x from -620 to -165 with ease-out progress sin(90° * t / 0.5),
	/// capped at 1. At t = 0.25 s progress is sin 45° = 0.707 and x is about -298. At the end it
	/// snaps to -165, clears the flag and advances whichever listed guide step is waiting.
	/// </summary>
	public void HeroHead_AllHeroPanelMove()
	{
		CurAllHeroPanelMoveTime += Time.deltaTime;

		CurAllHeroPanelMovePro = Mathf.Sin((Mathf.Deg2Rad * CurAllHeroPanelMoveTime * 90) / CurHeroPanelMoveTime);

		if (CurAllHeroPanelMovePro > 1f) CurAllHeroPanelMovePro = 1f;

		CurAllHeroPanelMove = Mathf.Lerp(HeroPaneDefaultPosition, HeroPaneMovePosition, CurAllHeroPanelMovePro);

		CurHeroPanePosition = HeroHead_AllHeroPanel.transform.localPosition;

		CurHeroPanePosition.x = CurAllHeroPanelMove;

		HeroHead_AllHeroPanel.transform.localPosition = CurHeroPanePosition;

		if (CurAllHeroPanelMoveTime >= CurHeroPanelMoveTime)
		{
			CurHeroPanePosition = HeroHead_AllHeroPanel.transform.localPosition;

			CurHeroPanePosition.x = HeroPaneMovePosition;

			HeroHead_AllHeroPanel.transform.localPosition = CurHeroPanePosition;

			LevelUIData.Instance().ClearFlag((uint)LevelUIData.LevelUI_Flag.LevelUIData_LineUpPanelMove, 0);

			if (GuideManager.CheckGuideRuning())
			{
				if (GuideManager.sGuideManager.CheckGuideStep(GuideType.Guide_JuDian, (int) GuideStep_JD.Guide_11)
				    || GuideManager.sGuideManager.CheckGuideStep(GuideType.Guide_NewGuide8, (int) GuideStep_New8.Guide_8)
				    || GuideManager.sGuideManager.CheckGuideStep(GuideType.Guide_NewGuide2, (int) Guide2Step.Guide_23)
				    || GuideManager.sGuideManager.CheckGuideStep(GuideType.Guide_NewGuide13, (int) GuideStep_New13.Step_Move8)
				    || GuideManager.sGuideManager.CheckGuideStep(GuideType.Guide_NewGuide15, (int) GuideStep_New15.Step_17)
				    || GuideManager.sGuideManager.CheckGuideStep(GuideType.Guide_NewGuide2, (int) Guide2Step.Step_46)
					|| GuideManager.sGuideManager.CheckGuideStep(GuideType.Guide_NewGuide2, (int) Guide2Step.Step_56)
					|| GuideManager.sGuideManager.CheckGuideStep(GuideType.Guide_NewGuide2, (int) Guide2Step.Step_80)
					|| GuideManager.sGuideManager.CheckGuideStep(GuideType.Guide_NewGuide2, (int) Guide2Step.Guide_117)
					|| GuideManager.sGuideManager.CheckGuideStep(GuideType.Guide_NewGuide24, (int) GuideStep_New24.Step_7))
				{
					GuideManager.sGuideManager.Next();
				}
			}
		}
	}

	/// <summary>
	/// Slides BottomInfo in y from -424 to -294.89 over CurMovePanelTimeCount (0.5 s) with the same
	/// sine easing; at t = 0.25 s y is about -332.7. After 0.2 s it starts the hero panel slide
	/// once, guarded by HeroPanelBoot.
	/// </summary>
	public void BottomInfoPanelMove()
	{
		CurBottomInfoPanelMoveTime += Time.deltaTime;

		if (!HeroPanelBoot && CurBottomInfoPanelMoveTime > CurMoveHeroPanelTimeCount)
		{
			HeroPanelMoveControl();
			HeroPanelBoot = true;
		}

		CurBottomInfoPanelMovePro = Mathf.Sin((Mathf.Deg2Rad * CurBottomInfoPanelMoveTime * 90) / CurMovePanelTimeCount);

		if (CurBottomInfoPanelMovePro > 1f) CurBottomInfoPanelMovePro = 1f;

		CurBottomInfoPanelMove = Mathf.Lerp(InfoPanelDefaultPosition, InfoPanelMovePosition, CurBottomInfoPanelMovePro);

		CurBottomInfoPanePosition = BottomInfo.transform.localPosition;

		CurBottomInfoPanePosition.y = CurBottomInfoPanelMove;

		BottomInfo.transform.localPosition = CurBottomInfoPanePosition;

		if (CurBottomInfoPanelMoveTime >= CurMovePanelTimeCount)
		{
			CurBottomInfoPanePosition = BottomInfo.transform.localPosition;

			CurBottomInfoPanePosition.y = InfoPanelMovePosition;

			BottomInfo.transform.localPosition = CurBottomInfoPanePosition;

			LevelUIData.Instance().ClearFlag((uint)LevelUIData.LevelUI_Flag.LevelUIData_LineUpPanelMove2, 0);
		}
	}

	/// <summary>
	/// Resets the hero slide state and sets LineUpPanelMove so Update drives the slide.
	/// </summary>
	private void HeroPanelMoveControl()
	{
		CurAllHeroPanelMove = 0f;
		CurAllHeroPanelMoveTime = 0f;
		CurAllHeroPanelMovePro = 0f;

		LevelUIData.Instance().SetFlag((uint)LevelUIData.LevelUI_Flag.LevelUIData_LineUpPanelMove, 0);
	}

	/// <summary>
	/// Starts the opening sequence. It resets the bottom slide, puts the hero panel back at its
	/// start x and clears HeroPanelBoot so the hero slide can trigger again.
	/// </summary>
	private void PanelMoveControl()
	{
		CurBottomInfoPanelMove = 0f;

		CurBottomInfoPanelMoveTime = 0f;

		CurBottomInfoPanelMovePro = 0f;

		CurHeroPanePosition = HeroHead_AllHeroPanel.transform.localPosition;

		CurHeroPanePosition.x = HeroPaneDefaultPosition;

		HeroHead_AllHeroPanel.transform.localPosition = CurHeroPanePosition;

		HeroPanelBoot = false;

		LevelUIData.Instance().SetFlag((uint)LevelUIData.LevelUI_Flag.LevelUIData_LineUpPanelMove2, 0);
	}

	/// <summary>
	/// One frame of the AlphaBg fade, lasting 0.5 s with sine easing. m_Enable true fades from 1 to
	/// 0 and false from 0 to 1. At t = 0.25 s, progress 0.707 gives alpha 0.29 when fading out and
	/// 0.71 when fading in.
	/// </summary>
	private void LineUpPanelBgAlphaControl(bool m_Enable)
	{
		CurContentsBgTime += Time.deltaTime;

		CurContentsBgTimePro = Mathf.Sin((Mathf.Deg2Rad * CurContentsBgTime * 90) / CurContentsBgTimeAlphaCount);

		if (CurContentsBgTimePro > 1f) CurContentsBgTimePro = 1f;

		if (m_Enable)
		{
			//还原其他阵容界面初始化状态
			ArenaUIData.Instance().SetFlag((uint)ArenaUIData.ArenaUI_Flag.ArenaUIData_EnterFormationSelectPadIndex, 0);

			PvpUIData.Instance().SetFlag((uint)PvpUIData.PvpUI_Flag.PvpUIData_EnterFormationSelectPadIndex, 0);

			ResLootUIData.Instance().SetFlag((uint)ResLootUIData.ResLootUI_Flag.ResLootUIData_EnterFormationSelectPadIndex, 0);

			MapMonsterUIData.Instance().SetFlag((uint)MapMonsterUIData.MapMonsterUI_Flag.MapMonsterUIData_EnterFormationSelectPadIndex, 0);

			TbcUIData.Instance().SetFlag((uint)TbcUIData.TbcUI_Flag.TbcUIData_EnterFormationSelectPadIndex, 0);

			MapOtherCityUIData.Instance().SetFlag((uint)MapOtherCityUIData.MapOtherCityUI_Flag.MapOtherCityUIData_EnterFormationSelectPadIndex, 0);

			RaidGlyphUIdata.Instance().SetFlag((uint)RaidGlyphUIdata.RaidGlyphUI_Flag.RaidGlyphUIData_EnterFormationSelectPadIndex, 0);

			InfiniteTrailUIdata.Instance().SetFlag((uint)InfiniteTrailUIdata.Flag.Flag_EnterFormationSelectPadIndex, 0);

			// The other modes' EnterFormationSelectPadIndex flags above are set again on every
			// frame of this fade-out.
			CurContentsBgAlpha = Mathf.Lerp(CurContentsBgAlphaMax, CurContentsBgAlphaInit, CurContentsBgTimePro);
		}
		else
		{
			float lastAlpha = CurContentsBgAlpha;
			CurContentsBgAlpha = Mathf.Lerp(CurContentsBgAlphaInit, CurContentsBgAlphaMax, CurContentsBgTimePro);

			// During the fade-in, the frame on which alpha first reaches the value of
			// CurMoveHeroPanelTimeCount (0.2) toggles the panel off and on.
			if (lastAlpha < CurMoveHeroPanelTimeCount && CurContentsBgAlpha >= CurMoveHeroPanelTimeCount && CurContentsBg != null)
			{
				CurContentsBg.SetActive(false);
				CurContentsBg.SetActive(true);
			}
		}

		// The final frame snaps alpha to its end value.
		if (CurContentsBgTime >= CurContentsBgTimeAlphaCount)
		{
			if (m_Enable)
				CurContentsBgAlpha = CurContentsBgAlphaInit;
			else
				CurContentsBgAlpha = CurContentsBgAlphaMax;
		}

		if (CurContentsBg != null)
			CurContentsBg.GetComponent<UIPanel>().alpha = CurContentsBgAlpha;

		// Once per fade, while ContentsBgTimeAlpha is false, the second camera move starts: at the
		// end of the fade, or at once in NORMAL mode.
		if (!ContentsBgTimeAlpha)
		{
			if (CurContentsBgTime >= CurContentsBgTimeAlphaCount || LevelSelectDataManager.m_SelectLineupFunction == LINE_UP_FUNCTION.NORMAL)
			{
				StartMoveCamera(true, true);
				ContentsBgTimeAlpha = true;
			}
		}

		if (CurContentsBgTime >= CurContentsBgTimeAlphaCount)
		{
			// The timer resets. A finished fade-out clears Move3 and sets the other modes'
			// DiWeiFinish flags; a finished fade-in clears Move4 and sets LevelUIData's own
			// DiWeiFinish flag.
			CurContentsBgTime = 0f;
			if (m_Enable)
			{
				LevelUIData.Instance().ClearFlag((uint)LevelUIData.LevelUI_Flag.LevelUIData_LineUpPanelMove3, 0);

				ArenaUIData.Instance().SetFlag((uint)ArenaUIData.ArenaUI_Flag.ArenaUIData_EnterFormationSelectPadIndex_DiWeiFinish, 0);

				PvpUIData.Instance().SetFlag((uint)PvpUIData.PvpUI_Flag.PvpUIData_EnterFormationSelectPadIndex_DiWeiFinish, 0);

				TbcUIData.Instance().SetFlag((uint)TbcUIData.TbcUI_Flag.TbcUIData_EnterFormationSelectPadIndex_DiWeiFinish, 0);

				ResLootUIData.Instance().SetFlag((uint)ResLootUIData.ResLootUI_Flag.ResLootUIData_EnterFormationSelectPadIndex_DiWeiFinish, 0);

				MapMonsterUIData.Instance().SetFlag((uint)MapMonsterUIData.MapMonsterUI_Flag.MapMonsterUIData_EnterFormationSelectPadIndex_DiWeiFinish, 0);

				MapOtherCityUIData.Instance().SetFlag((uint)MapOtherCityUIData.MapOtherCityUI_Flag.MapOtherCityUIData_EnterFormationSelectPadIndex_DiWeiFinish, 0);

				RaidGlyphUIdata.Instance().SetFlag((uint)RaidGlyphUIdata.RaidGlyphUI_Flag.RaidGlyphUIData_EnterFormationSelectPadIndex_DiWeiFinish, 0);

				InfiniteTrailUIdata.Instance().SetFlag((uint)InfiniteTrailUIdata.Flag.Flag_EnterFormationSelectPadIndex_DiWeiFinish, 0);
			}
			else
			{
				LevelUIData.Instance().ClearFlag((uint)LevelUIData.LevelUI_Flag.LevelUIData_LineUpPanelMove4, 0);

				LevelUIData.Instance().SetFlag((uint)LevelUIData.LevelUI_Flag.LevelUIData_EnterFormationSelectPadIndex_DiWeiFinish, 1);
			}
		}
	}

	/// <summary>
	/// Resets the marker of each present slot from its disabled state: slots 0..2 show gezi, slots
	/// 3..5 show gezikong, and a disabled slot shows only gezisuo.
	/// </summary>
	private void InitLineUpPanelHeroGeZi()
	{
		for (int i = 0; i < m_TeamPositionIndex.Length; ++i)
		{
			if (m_TeamPositionIndex[i] != null)
			{
				if (i < 3)
				{
					m_TeamPositionIndex[i].transform.FindChild("gezi").gameObject.SetActive(!LevelUIData.Instance().CheckCurHeroDisable(i));
					m_TeamPositionIndex[i].transform.FindChild("gezikong").gameObject.SetActive(false);
					m_TeamPositionIndex[i].transform.FindChild("gezisuo").gameObject.SetActive(LevelUIData.Instance().CheckCurHeroDisable(i));
				}
				else
				{
					m_TeamPositionIndex[i].transform.FindChild("gezikong").gameObject.SetActive(!LevelUIData.Instance().CheckCurHeroDisable(i));
					m_TeamPositionIndex[i].transform.FindChild("gezi").gameObject.SetActive(false);
					m_TeamPositionIndex[i].transform.FindChild("gezisuo").gameObject.SetActive(LevelUIData.Instance().CheckCurHeroDisable(i));
				}
			}
		}
	}

	/// <summary>
	/// Fills each existing record item with the record of the same index, hiding items beyond
	/// s_Records. It then asks ResManager for one item for each record past the existing children.
	/// </summary>
	public void RefreshMapRecords()
	{
		int i = 0;
		foreach (Transform t in MapRecordTable.transform)
		{
			SetMapRecordItemInfo(t.GetComponent<MapEventItemUI>(), i);
			i++;
		}
		//多出要加载的部分
		for (int j = i; j < ResLootUIData.s_Records.Count; ++j)
		{
			ResManager.Instance().LoadMapRecordItem(TextManager.GetUIDataPath("UI/UIData/UI_MapRecordItem"));
		}
	}
	/// <summary>
	/// Below the FIND_BAO open level, a message with that level is shown. Otherwise the cloud
	/// transition runs and then calls OnOpenCloudFromFindBaoBtn.
	/// </summary>
	private void SwitchFindBaoBtn(GameObject pBtn)
	{
		int openLevel = DataManager.GetAppSwitchOpenLevel(DataManager.APP_SWITCH_TYPE.FIND_BAO);
		if (openLevel > HeroData.s_heroData.m_Level)
		{
			PopMsgData.Instance().ShowPopMsg(TextIndex.DAILY_TASK_OPEN.Replace("[x]", openLevel.ToString()), null, 1f);
			return;
		}
		UIManager.Instance().ShowCloud(true, OnOpenCloudFromFindBaoBtn);
	}

	/// <summary>
	/// Cloud callback into the FindBao view. It hides the menu buttons except the FindBao record
	/// button, shows the DiTu and TanBao objects, initialises FindBao and swaps the cover texture.
	/// It also unsubscribes itself and rebinds close to SwitchDituBtn, so close returns to the map
	/// view.
	/// </summary>
	public void OnOpenCloudFromFindBaoBtn()
	{
		MapSelectGrid.gameObject.SetActive(false);
		MapSelectBg.gameObject.SetActive(false);
		MapSelectZhanBaoBtn.SetActive(false);
		MapSelectShopBtn.SetActive(false);

		m_FindBao = true;

		MapSelectFindBaoBtn.SetActive(!m_FindBao);
		MapSelectFindBaoRecordBtn.SetActive(m_FindBao);
		MessageSendManager.Instance().Send1280Proto();
		MapSelectArenaBtn.SetActive(false);
		MapSelectArenaBtn2.SetActive(false);
		MapSelectWanFaBtn.SetActive(false);
		MapSelectDituBtn.SetActive(false);
		MapSelectGrid.repositionNow = true;
		MapSystem.m_pMapObj.SetActive(false);
		MapSystem.m_pDiTuObj.SetActive(true);
		MapSystem.m_pWanFaObj.SetActive(false);
		MapSystem.s_pTanBao.SetActive(true);
		MapSystem.s_pFindBaoComp.Init();

		MeshRenderer mr = MapSystem.s_pMapCover.GetComponent<MeshRenderer>();
		mr.material.SetTexture("_MainTex2", MapSystem.s_pCoverTextureFindBao);
		UIManager.Instance().m_Cloud.OnOpenCloud -= OnOpenCloudFromFindBaoBtn;

		CloudUIData.Instance().SetFlag((uint)CloudUIData.CLOUDUI_Flag.CLOUDUI_VIDEO_OVER, 0);

		UIEventListener.Get(MapSelectCloseBtn).onClick = SwitchDituBtn;
	}

	private void SwitchDituBtn(GameObject pBtn)
	{
		UIManager.Instance().ShowCloud(true, OnOpenCloudFromDituBtn);
	}

	/// <summary>
	/// Cloud callback back to the map view. It restores the ZhanBao, shop (by level), FindBao and
	/// WanFa buttons, shows the map and DiTu objects, hides TanBao and WanFa, and restores the
	/// cover texture and the normal close handler.
	/// </summary>
	public void OnOpenCloudFromDituBtn()
	{
		MapSelectGrid.gameObject.SetActive(false);
		MapSelectBg.gameObject.SetActive(false);
		MapSelectZhanBaoBtn.SetActive(true);
		int shopLevel = DataManager.GetAppSwitchOpenLevel(DataManager.APP_SWITCH_TYPE.STONE_SHOP);
		MapSelectShopBtn.SetActive(shopLevel <= HeroData.s_heroData.m_Level);
		m_FindBao = false;

		MapSelectFindBaoBtn.SetActive(!m_FindBao);
		MapSelectFindBaoRecordBtn.SetActive(m_FindBao);

		MapSelectArenaBtn.SetActive(false);
		MapSelectArenaBtn2.SetActive(false);
		MapSelectWanFaBtn.SetActive(true);
		MapSelectDituBtn.SetActive(false);
		MapSelectGrid.repositionNow = true;
		MapSystem.m_pMapObj.SetActive(true);
		MapSystem.m_pDiTuObj.SetActive(true);
		MapSystem.s_pTanBao.SetActive(false);
		MapSystem.m_pWanFaObj.SetActive(false);

		MeshRenderer mr = MapSystem.s_pMapCover.GetComponent<MeshRenderer>();
		mr.material.SetTexture("_MainTex2", MapSystem.s_pCoverTexture);
		UIManager.Instance().m_Cloud.OnOpenCloud -= OnOpenCloudFromDituBtn;

		CloudUIData.Instance().SetFlag((uint)CloudUIData.CLOUDUI_Flag.CLOUDUI_VIDEO_OVER, 0);

		UIEventListener.Get(MapSelectCloseBtn).onClick = OnClickMapCloseButton;
	}

	private void OnClickFindBaoRecordButton(GameObject pBtn)
	{
		MessageSendManager.Instance().Send1282Proto();
	}

	private void SwitchWanfaBtn(GameObject pBtn)
	{
		UIManager.Instance().ShowCloud(true, OnOpenCloudFromWanfaBtn);
	}

	/// <summary>
	/// Cloud callback into the WanFa view: shows both arena buttons and the Ditu button, hides the
	/// DiTu object and shows the WanFa object.
	/// </summary>
	public void OnOpenCloudFromWanfaBtn()
	{
		MapSelectGrid.gameObject.SetActive(false);
		MapSelectBg.gameObject.SetActive(false);
		MapSelectZhanBaoBtn.SetActive(false);
		MapSelectShopBtn.SetActive(false);
		MapSelectArenaBtn.SetActive(true);
		MapSelectArenaBtn2.SetActive(true);
		MapSelectWanFaBtn.SetActive(false);
		MapSelectFindBaoRecordBtn.SetActive(false);
		MapSelectFindBaoBtn.SetActive(false);
		MapSelectDituBtn.SetActive(true);
		MapSelectGrid.repositionNow = true;
		MapSystem.m_pDiTuObj.SetActive(false);
		MapSystem.m_pWanFaObj.SetActive(true);
		UIManager.Instance().m_Cloud.OnOpenCloud -= OnOpenCloudFromWanfaBtn;

		CloudUIData.Instance().SetFlag((uint)CloudUIData.CLOUDUI_Flag.CLOUDUI_VIDEO_OVER, 0);

		UIEventListener.Get(MapSelectCloseBtn).onClick = OnClickMapCloseButton;
	}

	/// <summary>
	/// Hides the record panel and brings the menu back.
	/// </summary>
	private void CloseMapRecord(GameObject Button)
	{
		MapRecordPanel.SetActive(false);

		LevelUIData.Instance().SetFlag((uint)LevelUIData.LevelUI_Flag.LevelUIData_Active, 1);
	}

	/// <summary>
	/// Fills one record row from ResLootUIData.s_Records[index], or hides the row when the index is
	/// out of range. The row is renamed to 99999999999999 minus the record time, so newer records
	/// get smaller names.
	/// </summary>
	public void SetMapRecordItemInfo(MapEventItemUI pItem, int index)
	{
		if (index < ResLootUIData.s_Records.Count)
		{
			pItem.gameObject.SetActive(true);
			ArenaRecord pInfo = ResLootUIData.s_Records[index];
			pItem.m_pVideoID = pInfo.videoId;
			pItem.m_pRecordID = pInfo.recordID;
			pItem.m_nActorID = pInfo.Id;
			pItem.m_pName = pInfo.Name;

			pItem.m_Icon.spriteName = pInfo.Icon.ToString();

			pItem.m_NameLabel.text = pInfo.Name;

			pItem.m_Level.text = pInfo.Level.ToString();

			pItem.m_Win.SetActive(pInfo.BattleResult == 2 ? true : false);
			pItem.m_Fail.SetActive(pInfo.BattleResult == 1 ? true : false);

			// BattleResult 2 shows as a win with the gain text. Any other value shows as a loss
			// with a revenge button, which is free when s_RevengeCost is 0 or less and otherwise
			// shows the cost.
			if (pInfo.BattleResult == 2)
			{
				pItem.m_Win.SetActive(true);
				pItem.m_Fail.SetActive(false);
				pItem.m_Revenge.gameObject.SetActive(false);
				pItem.m_ResLabel.text = TextIndex.RESLOOTUI_GAIN_TIP;
			}
			else
			{
				pItem.m_Win.SetActive(false);
				pItem.m_Fail.SetActive(true);
				pItem.m_Revenge.gameObject.SetActive(true);

				if (ResLootUIData.s_RevengeCost > 0)
				{
					pItem.m_RevengeFree.SetActive(false);
					pItem.m_RevengeCost.gameObject.SetActive(true);
					pItem.m_RevengeCost.text = "x" + ResLootUIData.s_RevengeCost;
				}
				else
				{
					pItem.m_RevengeFree.SetActive(true);
					pItem.m_RevengeCost.gameObject.SetActive(false);
				}
				pItem.m_ResLabel.text = TextIndex.RESLOOTUI_LOST_TIP;
			}

			//部落和资产
			if (pInfo.outAttrs.Count == 0)
				pItem.m_ResLabel.text += " " + TextIndex.RESLOOTUI_GUILD_NO;
			// One icon per outAttrs entry, with counts in white on a win and red otherwise; unused
			// icons hide. With no entries, the extra text is appended.
			for (int i = 0; i < pItem.m_ResSprite.Count; ++i)
			{
				pItem.m_ResSprite[i].gameObject.SetActive(false);
				if (i < pInfo.outAttrs.Count)
				{
					pItem.m_ResSprite[i].gameObject.SetActive(true);
					pItem.m_ResSprite[i].spriteName = UtilTools.GetPriceIcon1ByType(pInfo.outAttrs[i].attriType);
					if (pInfo.BattleResult == 2)
					{
						pItem.m_ResCount[i].text = "x" + pInfo.outAttrs[i].attriValue;
						pItem.m_ResCount[i].color = Color.white;
					}
					else
					{
						pItem.m_ResCount[i].text = "x" + pInfo.outAttrs[i].attriValue;
						pItem.m_ResCount[i].color = Color.red;
					}
				}
			}

			//时间
			DateTime startTime = TimeZone.CurrentTimeZone.ToLocalTime(new DateTime(1970, 1, 1));//当地时区
			// Age in minutes: local seconds since the Unix epoch minus pInfo.Time / 1000, divided
			// by 60, with negatives raised to 0. Over 1440 it shows days, over 60 hours, otherwise
			// minutes; 150 minutes shows 2 with the hour text.
			DateTime nowTime = DateTime.Now;
			long time = ((nowTime.Ticks - startTime.Ticks) / TimeSpan.TicksPerSecond - pInfo.Time / 1000) / 60;
			if (time < 0)
				time = 0;
			if (time > 1440)
				pItem.m_Time.text = (time / 1440).ToString() + TextIndex.ARENAUI_400_0;
			else if (time > 60)
				pItem.m_Time.text = (time / 60).ToString() + TextIndex.ARENAUI_404_0;
			else
				pItem.m_Time.text = time.ToString() + TextIndex.ARENAUI_408_0;

			//重新定位table
			pItem.transform.parent.GetComponent<UITable>().repositionNow = true;

			//order
			pItem.name = (99999999999999 - pInfo.Time).ToString();
		}
		else
		{
			pItem.gameObject.SetActive(false);
		}
	}

	/// <summary>
	/// Hides the fight-time pad through LevelUIData.s_LevelUI.
	/// </summary>
	private void OnResetFightTimeCancle(GameObject Button)
	{
		LevelUIData.Instance().s_LevelUI.ResetFightTimePad.SetActive(false);
	}

	/// <summary>
	/// Hides the pad and sends proto 356 for CampaignUIData.s_nCurResetFightTimeLevelID.
	/// </summary>
	private void OnResetFightTimeOK(GameObject Button)
	{
		LevelUIData.Instance().s_LevelUI.ResetFightTimePad.SetActive(false);

		MessageSendManager.Instance().SendProto356(CampaignUIData.s_nCurResetFightTimeLevelID);
	}

	/// <summary>
	/// Hides the pad, brings the menu back and opens the recharge UI.
	/// </summary>
	private void OnResetFightTimeVIP(GameObject Button)
	{
		LevelUIData.Instance().s_LevelUI.ResetFightTimePad.SetActive(false);

		LevelUIData.Instance().SetFlag((uint)LevelUIData.LevelUI_Flag.LevelUIData_Active, 1);

		MainUIData.Instance().EnterRechargeUI();
	}

	private void OnFakeRecrodClose(GameObject pObj)
	{
		MapFakeRecordPanel.SetActive(false);
		LevelUIData.Instance().SetFlag((uint)LevelUIData.LevelUI_Flag.LevelUIData_Active, 1);
	}

	/// <summary>
	/// Plays a scripted replay built entirely from fixed values: video ID, scene, five rounds with
	/// set attacker and defender indices, skills and seeds, one own hero in slot 3 and six enemies
	/// in slots 0..5 of group 0.
	/// </summary>
	public void OnFakeRecordPlay(GameObject pObj)
	{
		MapFakeRecordPanel.SetActive(false);
		LevelUIData.Instance().SetFlag((uint)LevelUIData.LevelUI_Flag.LevelUIData_Active, 1);

		BattleRecordManager.Instance().m_curVedioID = "001";
		BattleRecordManager.Instance().m_HasDianZan = false;
		BattleRecordManager.Instance().m_DianZanCount = 0;
		BattleRecordManager.Instance().m_TextList = null;
		BattleUIData.Instance().SetFlag((uint)BattleUIData.BattleUI_Flag.BattleUIData_ShareAfter, 1);
		BattleRecordManager.s_RecordTime = 120f;

		BattleRecordManager.Instance().SetSeneName("S_chengshi01");

		BattleRecordManager.Instance().m_Winer = true;
		BattleRecordManager.Instance().Init();

		// Rounds are appended to round list 0 returned by GetRoundList.
		NList<BattleRoundRecord> pRoundList = BattleRecordManager.Instance().GetRoundList(0);

		ArenaUIData.Instance().m_RecordDefencePlayer.id = 123;
		ArenaUIData.Instance().m_RecordDefencePlayer.name = TextIndex.FAKE_PLAYER;
		ArenaUIData.Instance().m_RecordDefencePlayer.icon = 2;
		ArenaUIData.Instance().m_RecordDefencePlayer.quality = 51;
		ArenaUIData.Instance().m_RecordDefencePlayer.lvl = 5;

		ArenaUIData.Instance().m_RecordAttackPlayer.id = HeroData.s_heroData.m_RoleID;
		ArenaUIData.Instance().m_RecordAttackPlayer.name = HeroData.s_heroData.m_RoleName;
		ArenaUIData.Instance().m_RecordAttackPlayer.icon = 1;
		ArenaUIData.Instance().m_RecordAttackPlayer.quality = 50;
		ArenaUIData.Instance().m_RecordAttackPlayer.lvl = HeroData.s_heroData.m_Level;

		BattleRoundRecord pInfo = new BattleRoundRecord();
		pInfo.attackerIndex = 3;
		pInfo.defenderIndex = 7;
		pInfo.skillID = 16041;
		pInfo.randomSeed = 1025503531;
		pInfo.area = 0;
		pRoundList.Add(pInfo);

		pInfo = new BattleRoundRecord();
		pInfo.attackerIndex = 9;
		pInfo.defenderIndex = 3;
		pInfo.skillID = 12101;
		pInfo.randomSeed = 1312420054;
		pInfo.area = 0;
		pRoundList.Add(pInfo);

		pInfo = new BattleRoundRecord();
		pInfo.attackerIndex = 10;
		pInfo.defenderIndex = 3;
		pInfo.skillID = 12101;
		pInfo.randomSeed = 1312420054;
		pInfo.area = 0;
		pRoundList.Add(pInfo);

		pInfo = new BattleRoundRecord();
		pInfo.attackerIndex = 11;
		pInfo.defenderIndex = 3;
		pInfo.skillID = 12101;
		pInfo.randomSeed = 1312420054;
		pInfo.area = 0;
		pRoundList.Add(pInfo);

		pInfo = new BattleRoundRecord();
		pInfo.attackerIndex = 3;
		pInfo.defenderIndex = 10;
		pInfo.skillID = 16041;
		pInfo.randomSeed = 943786587;
		pInfo.area = 0;
		pRoundList.Add(pInfo);

		//自己
		BattleRecordManager.Instance().ClearAllLineUpData();

		// Each fixed hero goes through SetLevelSelectDataByHeroInfo into a new LevelSelectData
		// before it is placed.
		common.HeroInfoItem info = new common.HeroInfoItem();
		info.heroTid = 1604;
		info.heroId = 1001;
		info.level = 30;
		info.star = 7;
		info.quality = 10;
		common.HeroSkillItem skill = new common.HeroSkillItem();
		skill.skillId = 16041;
		skill.level = 99;
		info.skillItems.Add(skill);

		int Index = 3;
		LevelSelectData condata = new LevelSelectData();
		LineUpUIData.SetLevelSelectDataByHeroInfo(condata, info);
		BattleRecordManager.Instance().SetSelfData(condata, Index);

		//敌人
		info = new common.HeroInfoItem();
		info.heroTid = 1209;
		info.heroId = 1002;
		info.level = 1;
		info.star = 1;
		info.quality = 1;
		skill = new common.HeroSkillItem();
		skill.skillId = 12091;
		skill.level = 1;
		info.skillItems.Add(skill);
		Index = 0;
		condata = new LevelSelectData();
		LineUpUIData.SetLevelSelectDataByHeroInfo(condata, info);
		BattleRecordManager.Instance().SetEnemyData(0, condata, Index);

		info = new common.HeroInfoItem();
		info.heroTid = 1209;
		info.heroId = 1002;
		info.level = 1;
		info.star = 1;
		info.quality = 1;
		skill = new common.HeroSkillItem();
		skill.skillId = 12091;
		skill.level = 1;
		info.skillItems.Add(skill);
		Index = 1;
		condata = new LevelSelectData();
		LineUpUIData.SetLevelSelectDataByHeroInfo(condata, info);
		BattleRecordManager.Instance().SetEnemyData(0, condata, Index);

		info = new common.HeroInfoItem();
		info.heroTid = 1209;
		info.heroId = 1002;
		info.level = 1;
		info.star = 1;
		info.quality = 1;
		skill = new common.HeroSkillItem();
		skill.skillId = 12091;
		skill.level = 1;
		info.skillItems.Add(skill);
		Index = 2;
		condata = new LevelSelectData();
		LineUpUIData.SetLevelSelectDataByHeroInfo(condata, info);
		BattleRecordManager.Instance().SetEnemyData(0, condata, Index);

		info = new common.HeroInfoItem();
		info.heroTid = 1210;
		info.heroId = 1003;
		info.level = 1;
		info.star = 1;
		info.quality = 1;
		skill = new common.HeroSkillItem();
		skill.skillId = 12101;
		skill.level = 1;
		info.skillItems.Add(skill);
		Index = 3;
		condata = new LevelSelectData();
		LineUpUIData.SetLevelSelectDataByHeroInfo(condata, info);
		BattleRecordManager.Instance().SetEnemyData(0, condata, Index);

		info = new common.HeroInfoItem();
		info.heroTid = 1210;
		info.heroId = 1003;
		info.level = 1;
		info.star = 1;
		info.quality = 1;
		skill = new common.HeroSkillItem();
		skill.skillId = 12101;
		skill.level = 1;
		info.skillItems.Add(skill);
		Index = 4;
		condata = new LevelSelectData();
		LineUpUIData.SetLevelSelectDataByHeroInfo(condata, info);
		BattleRecordManager.Instance().SetEnemyData(0, condata, Index);

		info = new common.HeroInfoItem();
		info.heroTid = 1210;
		info.heroId = 1003;
		info.level = 1;
		info.star = 1;
		info.quality = 1;
		skill = new common.HeroSkillItem();
		skill.skillId = 12101;
		skill.level = 1;
		info.skillItems.Add(skill);
		Index = 5;
		condata = new LevelSelectData();
		LineUpUIData.SetLevelSelectDataByHeroInfo(condata, info);
		BattleRecordManager.Instance().SetEnemyData(0, condata, Index);

		// MainUIData's EnterBattle flag is set last, after all the replay data is in place.
		MainUIData.Instance().SetFlag((uint)MainUIData.MainUI_Flag.MainUIData_EnterBattle, 0);
	}
}
