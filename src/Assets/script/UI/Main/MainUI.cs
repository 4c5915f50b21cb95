/*
 * Drives the main-screen HUD built from NGUI widgets. Awake looks up every widget by child path,
 * attaches helper components and wires the click handlers; Start and OnEnable then set the initial
 * state. Most changes from the rest of the game arrive as bit flags set on MainUIData, where the
 * second argument picks one of two flag sets (called bank 0 and bank 1 below). Update polls these
 * flags each frame, applies each request and clears its flag. Update also runs the screen fades,
 * the gold-touch result scroll, the power-recovery timer, the hero-show camera setup and the short
 * count-up animations of the resource labels. The collapsible button column moves by
 * SpringPosition targets computed from positions captured once in Awake, and m_arrowState records
 * whether it is open.
 */
using System;
using UnityEngine;

public class MainUI : MonoBehaviour
{
	public const float MAX_R_TIME = 0.5f;

	private GameObject TopLeftObject;

	private GameObject TopRightObject;

	private GameObject BottomLeftObject;

	private GameObject GoldTouch;

	private GameObject PowerBuy;

	private GameObject ShowHero;

	private GameObject MainUI_arrowhead_Button;

	private GameObject MainUI_ArrowPanelObj;

	private UISprite MainUI_battle_Button;

	private UISprite Battle_RedPoint;

	private GameObject MainUI_build_Button;

	private GameObject MainUI_Task_Button;

	private UISprite MainUI_Task_SPrite;

	private GameObject MainUI_Hero_Button;

	private UISprite MainUI_Discovery_Button;

	private UISprite Discovery_RedPoint;

	private UISprite MainUI_trail_Button;

	private UISprite trail_RedPoint;

	/// <summary>
	/// Label under the build button, also reachable statically; Update shows it with the remaining
	/// GameManager.sCreateBuildCD and hides it once that reaches zero.
	/// </summary>
	public static UILabel BuildTimeCD;

	private GameObject MainUI_bg_vertical;

	private GameObject HeroPoint;

	private GameObject MainUI_Power_Button;

	private GameObject MainUI_Wood_Button;

	private GameObject MainUI_Stone_Button;

	private GameObject MainUI_diamond_Button;

	private GameObject MainUI_gold_Button;

	private GameObject MainUI_head_Button;

	private GameObject MainUI_ArrowPanelBg;

	private GameObject MainUI_BottomOffset;

	private GameObject MainUI_Top;

	private GameObject MainUI_LeftTop;

	private GameObject MainUI_Rank_Button;

	private GameObject MainUI_Library_Button;

	private GameObject MainUI_activity_Button;

	private GameObject MainUI_friend_Button;

	private GameObject MainUI_ZhanBao_Button;

	private GameObject MainUI_friend_RedPoint;

	private GameObject MainUI_CangKu_Button;

	private GameObject MainUI_ZhuShow_Button;

	private GameObject MainUI_Level_Tip;

	private UISprite m_LevelTip_Icon;

	private UILabel m_LevelTip_Name;

	private UILabel m_LevelTip_Level;

	private GameObject m_LevelTip_Button;

	private GameObject m_LevelTipPanel;

	private UISprite m_LevelTip_Icon2;

	private UILabel m_LevelTip_Name2;

	private UILabel m_LevelTip_Level2;

	private UILabel m_LevelTip_Des;

	private GameObject m_LevelTipClose;

	private TweenScale m_LevelTipTween;

	private TweenScale m_LevelTipTween2;

	private TweenScale m_LevelTipTween3;

	private TweenAlpha m_LevelTipTween4;

	public static GameObject MainUI_chat_Button;

	/// <summary>
	/// Read and then reset by the 64 bank-0 step in Update: while set, that step leaves the chat
	/// button hidden once even in the city menu.
	/// </summary>
	public static bool IsInHeroUI;

	public static GameObject BottomLeftOffset;

	private GameObject MainUI_chatInput;

	/// <summary>
	/// Scratch vector reused by the hero-show step, first for the model's local position and then
	/// for its rotation.
	/// </summary>
	private Vector3 Position = new Vector3(0f, 0f, 0f);

	/// <summary>
	/// Scratch vector for moving the convert-scroll items in the gold-touch list.
	/// </summary>
	private Vector3 position = new Vector3(0f, 0f, 0f);

	private GameObject[] StarIcon = new GameObject[5];

	/// <summary>
	/// Set true by the battle button and false by the task, hero, discovery and trail buttons.
	/// </summary>
	public static bool IsWar;

	private UILabel m_MainUI_RoleName;

	private UILabel m_MainUI_RoleLevel;

	private UILabel m_MainUI_RoleVIPLevel;

	private UISprite m_MainUI_RoleIcon;

	private UISprite m_MainUI_RoleBgIcon;

	private UIProgressBar m_MainUI_RoleExpBar;

	private UILabel m_MainUI_RoleExp;

	private UISprite MainUI_ARROW;

	private GameObject GoldTouchWindow;

	private GameObject GoldTouchBaoJi;

	private UILabel BaoJI1;

	private UILabel BaoJI2;

	private TweenScale goldTouchScale;

	private TweenScale goldTouchScale2;

	private TweenAlpha goldTouchAlp;

	private GameObject ConvertWindow;

	private GameObject GoldTouchBG;

	private GameObject ScrollView;

	private GameObject EnableNumber;

	private GameObject ContentWindow;

	private GameObject VIPLevelUp;

	private GameObject DiamondIcon;

	private GameObject DiamondNumber;

	private GameObject GoldNumber;

	private GameObject GoldTouchButton;

	private GameObject UseLabel;

	private GameObject CloseGoldTouch;

	private GameObject GoldIcon;

	private GameObject goldArrow;

	/// <summary>
	/// Convert-scroll items currently shown in the gold-touch ScrollView, oldest first; the 1048576
	/// bank-0 step scrolls them and the 65536 bank-0 step moves them into convertList.
	/// </summary>
	private NList<GameObject> ConvertList = new NList<GameObject>();

	/// <summary>
	/// Pool of hidden convert-scroll items; the 524288 bank-0 step reuses the first entry before it
	/// falls back to loading a new one.
	/// </summary>
	private NList<GameObject> convertList = new NList<GameObject>();

	private GameObject PowerBG;

	private GameObject PowerWindow;

	private GameObject PowerClose;

	private GameObject PowerBuyButton;

	private UILabel PowerBuyLabel;

	private GameObject PowerInfo;

	private GameObject YetCount;

	private GameObject NextTime;

	private GameObject AllTime;

	private GameObject ConfigWindow;

	private GameObject BuyInfo;

	private GameObject BuyCount;

	private GameObject PowerConfigButton;

	private GameObject PowerConfigLabel;

	private UILabel Power;

	private UILabel PowerCost;

	private UILabel PowerBuyNum;

	private UILabel PowerVIP;

	private UILabel ConfigVIP;

	private GameObject HeroBG;

	private GameObject FlashPanel;

	/// <summary>
	/// Two TweenAlpha components on FlashPanel/Sprite: index 0 fades in and, when it ends, starts
	/// index 1, whose end hides FlashPanel.
	/// </summary>
	private TweenAlpha[] FlashPanelAlphaTweens;

	private UILabel MainUI_CurWood;

	private UILabel MainUI_CurStone;

	private UILabel MainUI_CurGold;

	private UILabel MainUI_CurPower;

	private UILabel MainUI_CurDiamond;

	private GameObject vidiconHero;

	private TextureFixer texture;

	/// <summary>
	/// Per-child offsets captured by ArrowPanelPositionBackup: 5, 10, 15 and so on for every child
	/// except the last, which gets 0.
	/// </summary>
	private float[] ShakeRange;

	/// <summary>
	/// Seconds the arrowhead and background toggles stay blocked after a toggle; UpdateTime counts
	/// up to this.
	/// </summary>
	private float m_TimeMax = 0.3f;

	/// <summary>
	/// True while the button column is open; every toggle through ArrowComponentControl flips it,
	/// and the instant pack and open paths set it directly.
	/// </summary>
	public bool m_arrowState;

	private UIScaleControl m_UIScaleControl;

	/// <summary>
	/// m_TimeCount, m_TimeCountEnable and m_MainUI_arrowhead_ButtonEnable together form the toggle
	/// debounce run by UpdateTime.
	/// </summary>
	private float m_TimeCount;

	private bool m_TimeCountEnable;

	private bool m_MainUI_arrowhead_ButtonEnable;

	/// <summary>
	/// Cleared when the player packs the column by hand; while false and no guide is running, the
	/// int.MinValue bank-0 request to reopen it is dropped.
	/// </summary>
	private bool m_AutoOpenMenu = true;

	private GameObject m_Cover;

	private UISprite m_Mark;

	private Vector3 m_BlackMarkPos;

	/// <summary>
	/// Local position every packed column button is snapped to by PackupComponentItem;
	/// SetUpPositionBg is used for the background strip instead.
	/// </summary>
	private Vector3 SetUpPosition = new Vector3(-0.1666f, 380f, 0f);

	private Vector3 SetUpPositionBg = new Vector3(-0.1666f, 380f, 0f);

	/// <summary>
	/// Starting values for the 0.5-second count-up of each resource label; Update lerps from them
	/// to the current HeroData value. Of these, only srcPower is written in this class, during
	/// power recovery.
	/// </summary>
	public static int s_srcGold;

	public static int srcWood;

	public static int srcDiamond;

	public static int srcPower;

	public static int srcStone;

	/// <summary>
	/// Each refresh flag is raised by its trigger flag in Update and lowered once its 0.5-second
	/// animation ends.
	/// </summary>
	public bool refreshGold;

	public bool refreshStone;

	public bool refreshWood;

	public bool refreshDiamond;

	public bool refreshPower;

	/// <summary>
	/// Seconds elapsed in each resource animation, reset to zero whenever that animation is
	/// triggered.
	/// </summary>
	public float GoldTime;

	public float WoodTime;

	public float DiamondTime;

	public float PowerTime;

	public float StoneTime;

	public int level;

	public GameObject GoldItem;

	public GameObject DiamondItem;

	public GameObject WoodItem;

	public GameObject StoneItem;

	public GameObject PowerItem;

	/// <summary>
	/// Base scale of the gold and diamond models; their pulse multiplies this vector, while the
	/// other resource icons pulse around Vector3.one.
	/// </summary>
	public Vector3 GOLD_V = new Vector3(135f, 135f, 165f);

	/// <summary>
	/// The first TweenScale on GoldTouch opens the panel and the second closes it; the TweenAlpha's
	/// finish calls CloseGoldUI.
	/// </summary>
	public TweenScale m_OpenTweenScaleGold;

	public TweenScale m_CloseTweenScaleGold;

	public TweenAlpha m_CloseTweenAlpGold;

	/// <summary>
	/// The power and power-buy tween sets are both read from PowerBuy's components, so they refer
	/// to the same TweenScale and TweenAlpha instances.
	/// </summary>
	public TweenScale m_OpenTweenScalePower;

	public TweenScale m_CloseTweenScalePower;

	public TweenAlpha m_CloseTweenAlpPower;

	public TweenScale m_OpenTweenScalePowerBuy;

	public TweenScale m_CloseTweenScalePowerBuy;

	public TweenAlpha m_CloseTweenAlpPowerBuy;

	private ShowHeroUI mShowHeroUI;

	private GameObject mShowHeroEffect;

	/// <summary>
	/// Main camera position and rotation saved when the hero show starts and restored by
	/// OnClickHeroBG.
	/// </summary>
	private Vector3 mCameraPosTemp;

	private Vector3 mCameraRotTemp;

	private GameObject mMainUIBG;

	private GameObject mTopLeft_BottomOffset;

	private GameObject mTopRight_LeftOffset;

	private AskFriendUI m_ASFriends;

	private SmallFunctionUI mSmallFunctionUI;

	private MainHelpUI mHelpUI;

	private bool Direction = true;

	private float Scale = 1f;

	private Color color = new Color(1f, 1f, 1f);

	/// <summary>
	/// Open positions of the column children in child order, each lowered by that child's
	/// ShakeRange.
	/// </summary>
	private Vector3[] m_arrowheadObj;

	/// <summary>
	/// TweenAlpha added on first use to MainUI_ArrowPanelBg by ComponentBgControl and reused
	/// afterwards.
	/// </summary>
	private TweenAlpha m_TweenAlpha;

	/// <summary>
	/// Runs each time the panel becomes active. Setting flag 65536 in bank 0 makes the next Update
	/// refresh the role labels and hide the gold-touch and hero-show panels.
	/// </summary>
	public void OnEnable()
	{
		// Drops a pending 128 bank-0 pack request left over from before the panel was enabled.
		MainUIFlagClear();
		MainUIData.Instance().SetFlag(65536, 0);
		// A pending 64 bank-0 hide request is applied here and cleared, so Update's own 64 bank-0
		// branch, with its chat-button logic, does not run for it.
		if (MainUIData.Instance().CheckFlag(64, 0))
		{
			if (TopLeftObject != null)
			{
				TopLeftObject.SetActive(value: false);
			}
			MainUI_Top.SetActive(value: false);
			MainUI_activity_Button.SetActive(value: false);
			MainUIData.Instance().ClearFlag(64, 0);
		}
		// Flag 1 in bank 0 packs the column at once, without the spring animation.
		if (MainUIData.Instance().CheckFlag(1, 0))
		{
			m_arrowState = true;
			GuidePackupComponentSetUp();
			MainUIData.Instance().ClearFlag(1, 0);
		}
		SetEnetShow();
		// Both guide steps must be recorded (not -1). Then the battle button, and also the
		// discovery button while step 29 is below 95, get their highlighted sprites and the battle
		// effect is hidden. Awake makes the same check.
		if (GuideManager.sGuideMark.GetStep(33, false) != -1 && GuideManager.sGuideMark.GetStep(29, false) != -1)
		{
			if (GuideManager.sGuideMark.GetStep(29, false) < 95)
			{
				MainUI_Discovery_Button.spriteName = "MainUI_H_discovery";
			}
			MainUI_battle_Button.spriteName = "MainUI_H_battle";
			((Component)((Component)MainUI_battle_Button).gameObject.transform.FindChild("Effect/ui_zhanyihuo")).gameObject.SetActive(value: false);
		}
		// Runs after Awake has set the library handler, so it may replace that handler based on
		// the current level.
		LevelUpCheck();
	}

	/// <summary>
	/// Chooses the library button's role by player level. At or above the SHENQI open level, it
	/// toggles the SmallFunctionUI panel and shows the YangCheng sprite. Below it, it opens the
	/// summon UI and shows the PokedexIcon sprite. Example: with open level 20, a level-20 player
	/// gets the toggle. Update calls this again when flag 2097152 in bank 1 is set.
	/// </summary>
	private void LevelUpCheck()
	{
		UISprite librarySprite = MainUI_Library_Button.GetComponent<UISprite>();
		int appSwitchOpenLevel = DataManager.GetAppSwitchOpenLevel(DataManager.APP_SWITCH_TYPE.SHENQI);
		if (HeroData.s_heroData.m_Level >= appSwitchOpenLevel)
		{
			UIEventListener.Get(MainUI_Library_Button).onClick = OnClickSmallFunction;
			librarySprite.spriteName = "YangCheng";
		}
		else
		{
			UIEventListener libraryListener = UIEventListener.Get(MainUI_Library_Button);
			libraryListener.onClick = OnClick_MainUI_Library;
			librarySprite.spriteName = "PokedexIcon";
		}
		// Resizes the widget to the chosen sprite's native size, since the two sprites need not
		// match.
		librarySprite.MakePixelPerfect();
	}

	/// <summary>
	/// Shows the SmallFunctionUI panel when hidden and hides it when shown; the head button also
	/// hides it.
	/// </summary>
	private void OnClickSmallFunction(GameObject obj)
	{
		if (((Component)mSmallFunctionUI).gameObject.activeSelf)
		{
			((Component)mSmallFunctionUI).gameObject.SetActive(value: false);
		}
		else
		{
			((Component)mSmallFunctionUI).gameObject.SetActive(value: true);
		}
	}

	/// <summary>
	/// Hides the hero-show camera when the panel is disabled, and also the top bar when
	/// BuildingCamera.S_BuildIngCloseMainUI is set.
	/// </summary>
	public void OnDisable()
	{
		if (vidiconHero != null)
		{
			vidiconHero.SetActive(value: false);
		}
		if (BuildingCamera.S_BuildIngCloseMainUI)
		{
			MainUI_Top.SetActive(value: false);
		}
	}

	/// <summary>
	/// Runs after Awake, which must already have found GoldTouch and PowerBuy.
	/// </summary>
	private void Start()
	{
		// The saved chat channel is stored under the user id followed by "channel"; an empty value
		// selects the world channel.
		if (PlayerPrefs.GetString(JsonDataDeal.s_UserId + "channel").Equals(string.Empty))
		{
			ChatUIData.Instance.SetType(ChatChannelType.Channel_WorldChannel);
		}
		else
		{
			// Enum.Parse throws if the saved text is not a ChatChannelType member name.
			ChatUIData.Instance.m_Type = (ChatChannelType)Enum.Parse(typeof(ChatChannelType), PlayerPrefs.GetString(JsonDataDeal.s_UserId + "channel"));
		}
		level = HeroData.s_heroData.m_Level;
		InitGoldUIPanel();
		InitPowerUIPanel();
		InitPowerBuyUIPanel();
	}

	/// <summary>
	/// Takes the first TweenScale on GoldTouch as the opening tween and the second, disabled here,
	/// as the closing one. With one TweenScale only the opening tween is set. GoldTouch must carry
	/// a TweenAlpha, because its finish handler CloseGoldUI is what ends the close animation.
	/// </summary>
	private void InitGoldUIPanel()
	{
		TweenScale[] scales = GoldTouch.GetComponents<TweenScale>();
		if (scales != null && scales.Length > 0)
		{
			m_OpenTweenScaleGold = scales[0];
			if (scales.Length > 1)
			{
				m_CloseTweenScaleGold = scales[1];
				((Behaviour)m_CloseTweenScaleGold).enabled = false;
			}
		}
		m_CloseTweenAlpGold = GoldTouch.GetComponent<TweenAlpha>();
		// Registered once here; OnClickCloseGold only restarts the tween.
		m_CloseTweenAlpGold.AddOnFinished(CloseGoldUI);
		((Behaviour)m_CloseTweenAlpGold).enabled = false;
	}

	/// <summary>
	/// Same split for PowerBuy: first TweenScale opens, second closes, and the TweenAlpha's finish
	/// runs ClosePowerUI.
	/// </summary>
	private void InitPowerUIPanel()
	{
		TweenScale[] scales = PowerBuy.GetComponents<TweenScale>();
		if (scales != null && scales.Length > 0)
		{
			m_OpenTweenScalePower = scales[0];
			if (scales.Length > 1)
			{
				m_CloseTweenScalePower = scales[1];
				((Behaviour)m_CloseTweenScalePower).enabled = false;
			}
		}
		m_CloseTweenAlpPower = PowerBuy.GetComponent<TweenAlpha>();
		m_CloseTweenAlpPower.AddOnFinished(ClosePowerUI);
		((Behaviour)m_CloseTweenAlpPower).enabled = false;
	}

	/// <summary>
	/// Fills the power-buy tween fields from the same PowerBuy components;
	/// OnClickZhanShuFlagPowerBuy drives them.
	/// </summary>
	private void InitPowerBuyUIPanel()
	{
		TweenScale[] scales = PowerBuy.GetComponents<TweenScale>();
		if (scales != null && scales.Length > 0)
		{
			m_OpenTweenScalePowerBuy = scales[0];
			if (scales.Length > 1)
			{
				m_CloseTweenScalePowerBuy = scales[1];
				((Behaviour)m_CloseTweenScalePowerBuy).enabled = false;
			}
		}
		m_CloseTweenAlpPowerBuy = PowerBuy.GetComponent<TweenAlpha>();
		m_CloseTweenAlpPowerBuy.AddOnFinished(ClosePowerUI);
		((Behaviour)m_CloseTweenAlpPowerBuy).enabled = false;
	}

	/// <summary>
	/// Runs when the enter-show fade is pending and its timer has not started (m_MarkTime is 0). It
	/// hides the three corner groups and the top bar. Clearing flag 32 in bank 0 cancels a pending
	/// request that would make Update show the top-left group again.
	/// </summary>
	public void SetEnetShow()
	{
		if (MainUIData.Instance().bEnterShow && MainUIData.Instance().m_MarkTime == 0f)
		{
			MainUIData.Instance().ClearFlag(32, 0);
			if (TopLeftObject != null)
			{
				TopLeftObject.SetActive(value: false);
			}
			if (TopRightObject != null)
			{
				TopRightObject.SetActive(value: false);
			}
			if (BottomLeftObject != null)
			{
				BottomLeftObject.SetActive(value: false);
			}
			MainUI_Top.SetActive(value: false);
		}
	}

	/// <summary>
	/// Same hiding for the first-show fade; the bFirstShow block in Update reveals the groups once
	/// its fade ends.
	/// </summary>
	public void SetFirstShow()
	{
		if (MainUIData.Instance().bFirstShow && MainUIData.Instance().m_MarkTime == 0f)
		{
			if (TopLeftObject != null)
			{
				TopLeftObject.SetActive(value: false);
			}
			if (TopRightObject != null)
			{
				TopRightObject.SetActive(value: false);
			}
			if (BottomLeftObject != null)
			{
				BottomLeftObject.SetActive(value: false);
			}
			MainUI_Top.SetActive(value: false);
		}
	}

	/// <summary>
	/// Clears only flag 128 in bank 0, the request that Update turns into
	/// ArrowPackupComponentControl(200).
	/// </summary>
	private void MainUIFlagClear()
	{
		MainUIData.Instance().ClearFlag(128, 0);
	}

	/// <summary>
	/// Looks up every widget by child path, so the prefab hierarchy must match these names. If a
	/// path does not resolve, FindChild returns null and the following access throws. It also
	/// attaches the helper components the panel relies on and wires every click handler before the
	/// first Update.
	/// </summary>
	private void Awake()
	{
		// The column starts open, and the debounce starts idle with toggles allowed.
		m_arrowState = true;
		m_TimeCountEnable = false;
		m_MainUI_arrowhead_ButtonEnable = true;
		TopLeftObject = ((Component)((Transform)base.transform).FindChild("TopLeft")).gameObject;
		TopRightObject = ((Component)((Transform)base.transform).FindChild("TopRight")).gameObject;
		mTopRight_LeftOffset = ((Component)((Transform)TopRightObject.transform).FindChild("LeftOffset")).gameObject;
		BottomLeftObject = ((Component)((Transform)base.transform).FindChild("BottomLeft")).gameObject;
		BottomLeftOffset = ((Component)((Transform)BottomLeftObject.transform).FindChild("BottomOffset")).gameObject;
		GoldTouch = ((Component)((Transform)base.transform).FindChild("GoldTouch")).gameObject;
		PowerBuy = ((Component)((Transform)base.transform).FindChild("PowerBuy")).gameObject;
		ShowHero = ((Component)((Transform)base.transform).Find("ShowHero")).gameObject;
		MainUI_BottomOffset = ((Component)((Transform)TopRightObject.transform).FindChild("BottomOffset")).gameObject;
		MainUI_Top = ((Component)((Transform)TopRightObject.transform).FindChild("Top")).gameObject;
		// MenuActivity is attached to the top bar here, at runtime.
		MainUI_Top.AddComponent<MenuActivity>();
		MainUI_LeftTop = ((Component)((Transform)TopLeftObject.transform).FindChild("Top")).gameObject;
		MainUI_arrowhead_Button = ((Component)((Transform)MainUI_BottomOffset.transform).FindChild("MainUI_arrowhead")).gameObject;
		MainUI_ArrowPanelObj = ((Component)((Transform)MainUI_BottomOffset.transform).FindChild("MainUI_ArrowPanel")).gameObject;
		MainUI_ArrowPanelBg = ((Component)((Transform)MainUI_arrowhead_Button.transform).FindChild("Bg")).gameObject;
		MainUI_ARROW = ((Component)((Transform)MainUI_arrowhead_Button.transform).FindChild("Arrow")).gameObject.GetComponent<UISprite>();
		MainUI_battle_Button = ((Component)((Transform)MainUI_ArrowPanelObj.transform).FindChild("MainUI_battle")).gameObject.GetComponent<UISprite>();
		Battle_RedPoint = ((Component)((Component)MainUI_battle_Button).gameObject.transform.FindChild("HeroPoint")).GetComponent<UISprite>();
		// BattleTipUI gets a back reference to this panel.
		BattleTipUI battleTipUI = ((Component)((Component)MainUI_battle_Button).transform.FindChild("Tips")).gameObject.AddComponent<BattleTipUI>();
		battleTipUI.m_MainUI = this;
		MainUI_Task_Button = ((Component)((Transform)MainUI_ArrowPanelObj.transform).FindChild("MainUI_task")).gameObject;
		MainUI_Task_SPrite = ((Component)MainUI_Task_Button.transform.FindChild("EffPanel/Sprite")).GetComponent<UISprite>();
		MainUI_Hero_Button = ((Component)((Transform)MainUI_ArrowPanelObj.transform).FindChild("MainUI_hero")).gameObject;
		HeroPoint = ((Component)((Transform)MainUI_Hero_Button.transform).Find("HeroPoint")).gameObject;
		MainUI_Discovery_Button = ((Component)((Transform)MainUI_ArrowPanelObj.transform).FindChild("MainUI_discovery")).gameObject.GetComponent<UISprite>();
		Discovery_RedPoint = ((Component)((Component)MainUI_Discovery_Button).gameObject.transform.FindChild("HeroPoint")).GetComponent<UISprite>();
		GameObject timeCounter = ((Component)((Component)MainUI_Discovery_Button).transform.FindChild("TimeCounter")).gameObject;
		timeCounter.AddComponent<MainUITimeCounter>();
		MainUI_trail_Button = ((Component)((Transform)MainUI_ArrowPanelObj.transform).FindChild("MainUI_trail")).gameObject.GetComponent<UISprite>();
		trail_RedPoint = ((Component)((Component)MainUI_trail_Button).gameObject.transform.FindChild("HeroPoint")).GetComponent<UISprite>();
		MainUI_bg_vertical = ((Component)((Transform)MainUI_ArrowPanelObj.transform).FindChild("MainUI_bg_vertical")).gameObject;
		MainUI_diamond_Button = ((Component)((Transform)TopRightObject.transform).FindChild("LeftOffset/MainUI_diamond_Offset")).gameObject;
		DiamondItem = ((Component)((Transform)MainUI_diamond_Button.transform).FindChild("zuanshi")).gameObject;
		// Both coin models, diamond here and gold below, get the MGold shader loaded from
		// Resources.
		DiamondItem.GetComponent<MeshRenderer>().material.shader = Resources.Load("Shader/MGold") as Shader;
		MainUI_gold_Button = ((Component)((Transform)TopRightObject.transform).FindChild("LeftOffset/MainUI_gold_Offset")).gameObject;
		GoldItem = ((Component)((Transform)MainUI_gold_Button.transform).FindChild("jinbi")).gameObject;
		GoldItem.GetComponent<MeshRenderer>().material.shader = Resources.Load("Shader/MGold") as Shader;
		MainUI_Power_Button = ((Component)((Transform)TopRightObject.transform).FindChild("LeftOffset/MainUI_power_Offset")).gameObject;
		PowerItem = ((Component)((Transform)MainUI_Power_Button.transform).FindChild("MainUI_power")).gameObject;
		MainUI_Wood_Button = ((Component)((Transform)TopRightObject.transform).FindChild("LeftOffset/MainUI_wood_Offset")).gameObject;
		WoodItem = ((Component)((Transform)MainUI_Wood_Button.transform).FindChild("MainUI_wood")).gameObject;
		MainUI_Stone_Button = ((Component)((Transform)TopRightObject.transform).FindChild("LeftOffset/MainUI_stone_Offset")).gameObject;
		StoneItem = ((Component)((Transform)MainUI_Stone_Button.transform).FindChild("MainUI_stone")).gameObject;
		MainUI_head_Button = ((Component)((Transform)TopLeftObject.transform).FindChild("TopOffset")).gameObject;
		mTopLeft_BottomOffset = ((Component)((Transform)TopLeftObject.transform).FindChild("BottomOffset")).gameObject;
		m_MainUI_RoleName = ((Component)((Transform)MainUI_head_Button.transform).FindChild("MainUI_Name")).GetComponent<UILabel>();
		m_MainUI_RoleLevel = ((Component)((Transform)MainUI_head_Button.transform).FindChild("MainUI_Level")).GetComponent<UILabel>();
		m_MainUI_RoleVIPLevel = ((Component)((Transform)MainUI_head_Button.transform).FindChild("MainUI_VIPLevel")).GetComponent<UILabel>();
		m_MainUI_RoleIcon = ((Component)((Transform)MainUI_head_Button.transform).FindChild("MainUI_Icon")).GetComponent<UISprite>();
		m_MainUI_RoleBgIcon = ((Component)((Transform)MainUI_head_Button.transform).FindChild("MainUI_head")).GetComponent<UISprite>();
		m_MainUI_RoleExpBar = ((Component)((Transform)MainUI_head_Button.transform).FindChild("MainUI_EXP/Bar")).GetComponent<UIProgressBar>();
		m_MainUI_RoleExp = ((Component)((Transform)MainUI_head_Button.transform).FindChild("MainUI_EXP/EXP/EXP")).GetComponent<UILabel>();
		MainUI_activity_Button = ((Component)((Transform)MainUI_head_Button.transform).FindChild("MainUI_activity")).gameObject;
		MainUI_friend_Button = ((Component)((Transform)MainUI_head_Button.transform).FindChild("MainUI_Friend")).gameObject;
		MainUI_Rank_Button = ((Component)((Transform)TopLeftObject.transform).FindChild("BottomOffset/MainUI_rank")).gameObject;
		MainUI_ZhanBao_Button = ((Component)((Transform)TopLeftObject.transform).FindChild("TopOffset/MainUI_zhanbao")).gameObject;
		MainUI_CangKu_Button = ((Component)((Transform)TopLeftObject.transform).FindChild("TopOffset/MainUI_cangku")).gameObject;
		MainUI_Library_Button = ((Component)((Transform)TopLeftObject.transform).FindChild("BottomOffset/MainUI_library")).gameObject;
		MainUI_build_Button = ((Component)((Transform)TopLeftObject.transform).FindChild("BottomOffset/MainUI_build")).gameObject;
		// First UILabel under the build button, published through the static BuildTimeCD.
		BuildTimeCD = MainUI_build_Button.GetComponentInChildren<UILabel>();
		MainUI_chat_Button = ((Component)((Transform)BottomLeftObject.transform).FindChild("BottomOffset/MainUI_Chat")).gameObject;
		MainUI_chatInput = ((Component)((Transform)MainUI_chat_Button.transform).FindChild("Input")).gameObject;
		MainUI_chat_Button.AddComponent<MainChatUI>();
		MainUI_ZhuShow_Button = ((Component)((Transform)base.transform).FindChild("TopLeft/BottomOffset/MainUI_ZhuShou")).gameObject;
		// The help panel gets its MainHelpUI here and starts hidden; OnClickZhuShou shows it.
		mHelpUI = ((Component)((Transform)MainUI_ZhuShow_Button.transform).FindChild("NBPanel")).gameObject.AddComponent<MainHelpUI>();
		UIWidget signWidget = ((Component)((Transform)mHelpUI.transform).FindChild("QianDao")).gameObject.GetComponent<UIWidget>();
		UtilTools.InitAnchors(((Component)signWidget).gameObject, null, 0f, 0f, 0f, 0f);
		UIEventListener helpListener = UIEventListener.Get(MainUI_ZhuShow_Button);
		helpListener.onClick = OnClickZhuShou;
		// The help button is shown only up to the ZHUSHOU open level and hidden above it. Update
		// repeats this test when flag 2097152 in bank 1 is set.
		if (HeroData.s_heroData.m_Level > DataManager.GetAppSwitchOpenLevel(DataManager.APP_SWITCH_TYPE.ZHUSHOU))
		{
			MainUI_ZhuShow_Button.gameObject.SetActive(value: false);
		}
		((Component)mHelpUI).gameObject.SetActive(value: false);
		// SmallFunctionUI starts hidden; the library button toggles it once LevelUpCheck allows
		// it.
		mSmallFunctionUI = ((Component)((Transform)TopLeftObject.transform).FindChild("Panel")).gameObject.AddComponent<SmallFunctionUI>();
		((Component)mSmallFunctionUI).gameObject.SetActive(value: false);
		MainUI_Level_Tip = ((Component)((Transform)TopLeftObject.transform).FindChild("BottomOffset/LevelTip")).gameObject;
		m_LevelTip_Icon = ((Component)((Transform)MainUI_Level_Tip.transform).FindChild("LevelTip/LevelTip")).GetComponent<UISprite>();
		m_LevelTip_Name = ((Component)((Transform)MainUI_Level_Tip.transform).FindChild("Name")).GetComponent<UILabel>();
		m_LevelTip_Level = ((Component)((Transform)MainUI_Level_Tip.transform).FindChild("Level")).GetComponent<UILabel>();
		m_LevelTip_Button = ((Component)((Transform)MainUI_Level_Tip.transform).FindChild("Button")).gameObject;
		// Detailed level tip in the centre, opened by flag 65536 in bank 1 and closed by its Mark
		// child; it starts hidden.
		m_LevelTipPanel = ((Component)((Transform)base.transform).FindChild("Center/LevelTip")).gameObject;
		m_LevelTip_Icon2 = ((Component)((Transform)m_LevelTipPanel.transform).FindChild("LevelTip")).GetComponent<UISprite>();
		m_LevelTip_Name2 = ((Component)((Component)m_LevelTip_Icon2).transform.FindChild("Name")).GetComponent<UILabel>();
		m_LevelTip_Level2 = ((Component)((Component)m_LevelTip_Icon2).transform.FindChild("Level")).GetComponent<UILabel>();
		m_LevelTip_Des = ((Component)((Transform)m_LevelTipPanel.transform).FindChild("Des")).GetComponent<UILabel>();
		m_LevelTipClose = ((Component)((Transform)m_LevelTipPanel.transform).FindChild("Mark")).gameObject;
		m_LevelTipTween = m_LevelTipPanel.GetComponent<TweenScale>();
		m_LevelTipTween2 = ((Component)m_LevelTip_Icon2).GetComponent<TweenScale>();
		m_LevelTipTween3 = ((Component)m_LevelTip_Des).GetComponent<TweenScale>();
		m_LevelTipTween4 = ((Component)m_LevelTip_Des).GetComponent<TweenAlpha>();
		m_LevelTipPanel.SetActive(value: false);
		MainUI_CurWood = ((Component)((Transform)TopRightObject.transform).FindChild("LeftOffset/MainUI_wood_Offset/Bg/Label")).GetComponent<UILabel>();
		MainUI_CurStone = ((Component)((Transform)TopRightObject.transform).FindChild("LeftOffset/MainUI_stone_Offset/Bg/Label")).GetComponent<UILabel>();
		MainUI_CurGold = ((Component)((Transform)TopRightObject.transform).FindChild("LeftOffset/MainUI_gold_Offset/Bg/Label")).GetComponent<UILabel>();
		MainUI_CurDiamond = ((Component)((Transform)TopRightObject.transform).FindChild("LeftOffset/MainUI_diamond_Offset/Bg/Label")).GetComponent<UILabel>();
		MainUI_CurPower = ((Component)((Transform)TopRightObject.transform).FindChild("LeftOffset/MainUI_power_Offset/Bg/Label")).GetComponent<UILabel>();
		GoldTouchWindow = ((Component)((Transform)GoldTouch.transform).FindChild("GoldTouchWindow")).gameObject;
		GoldTouchBaoJi = ((Component)((Transform)GoldTouchWindow.transform).FindChild("BaoJi")).gameObject;
		BaoJI1 = ((Component)((Transform)GoldTouchBaoJi.transform).FindChild("BaoJi")).GetComponent<UILabel>();
		BaoJI2 = ((Component)((Transform)GoldTouchBaoJi.transform).FindChild("BaoJi2")).GetComponent<UILabel>();
		goldTouchScale = ((Component)BaoJI1).GetComponent<TweenScale>();
		goldTouchScale2 = ((Component)BaoJI2).GetComponent<TweenScale>();
		goldTouchAlp = ((Component)BaoJI2).GetComponent<TweenAlpha>();
		goldTouchAlp.AddOnFinished(CloseBaoji);
		ConvertWindow = ((Component)((Transform)GoldTouch.transform).FindChild("ConvertWindow")).gameObject;
		GoldTouchBG = ((Component)((Transform)GoldTouch.transform).FindChild("GoldTouchBG")).gameObject;
		ScrollView = ((Component)((Transform)ConvertWindow.transform).FindChild("Scroll View")).gameObject;
		ContentWindow = ((Component)((Transform)GoldTouchWindow.transform).FindChild("ContentWindow")).gameObject;
		GoldTouchButton = ((Component)((Transform)GoldTouchWindow.transform).FindChild("GoldTouchButton")).gameObject;
		UseLabel = ((Component)GoldTouchButton.transform.Find("UseLabel")).gameObject;
		CloseGoldTouch = ((Component)((Transform)GoldTouchWindow.transform).FindChild("CloseGoldTouch")).gameObject;
		EnableNumber = ((Component)((Transform)GoldTouchWindow.transform).FindChild("GoldTouchIcon/EnableNumber")).gameObject;
		VIPLevelUp = ((Component)((Transform)ContentWindow.transform).FindChild("VIPLevelUp")).gameObject;
		DiamondIcon = ((Component)((Transform)ContentWindow.transform).FindChild("DiamondIcon")).gameObject;
		DiamondNumber = ((Component)((Transform)ContentWindow.transform).FindChild("DiamondNumber")).gameObject;
		GoldNumber = ((Component)((Transform)ContentWindow.transform).FindChild("GoldNumber")).gameObject;
		GoldIcon = ((Component)((Transform)ContentWindow.transform).FindChild("GoldIcon")).gameObject;
		goldArrow = ((Component)((Transform)ContentWindow.transform).FindChild("ArrowIcon")).gameObject;
		PowerWindow = ((Component)PowerBuy.transform.Find("PowerWindow")).gameObject;
		PowerBG = ((Component)((Transform)base.transform).Find("PowerBG")).gameObject;
		ConfigWindow = ((Component)PowerBuy.transform.Find("ConfigWindow")).gameObject;
		PowerClose = ((Component)PowerWindow.transform.Find("PowerClose")).gameObject;
		PowerBuyButton = ((Component)PowerWindow.transform.Find("PowerBuyButton")).gameObject;
		PowerBuyLabel = ((Component)PowerBuyButton.transform.Find("PowerBuyLabel")).GetComponent<UILabel>();
		PowerInfo = ((Component)PowerWindow.transform.Find("PowerInfo")).gameObject;
		YetCount = ((Component)PowerInfo.transform.Find("YetCount")).gameObject;
		NextTime = ((Component)PowerInfo.transform.Find("NextTime")).gameObject;
		AllTime = ((Component)PowerInfo.transform.Find("AllTime")).gameObject;
		Power = ((Component)PowerInfo.transform.FindChild("Title/Power")).GetComponent<UILabel>();
		PowerCost = ((Component)PowerInfo.transform.FindChild("Title/Cost")).GetComponent<UILabel>();
		PowerBuyNum = ((Component)PowerInfo.transform.FindChild("1/BuyNum")).GetComponent<UILabel>();
		PowerVIP = ((Component)PowerInfo.transform.FindChild("1/VIP")).GetComponent<UILabel>();
		BuyInfo = ((Component)ConfigWindow.transform.Find("ConfigWindowInfo/BuyInfo")).gameObject;
		BuyCount = ((Component)ConfigWindow.transform.Find("ConfigWindowInfo/BuyCount")).gameObject;
		PowerConfigButton = ((Component)ConfigWindow.transform.Find("PowerConfigButton")).gameObject;
		PowerConfigLabel = ((Component)PowerConfigButton.transform.Find("PowerConfigLabel")).gameObject;
		ConfigVIP = ((Component)ConfigWindow.transform.Find("VIP/VIP")).GetComponent<UILabel>();
		m_Cover = ((Component)((Transform)base.transform).FindChild("Cover")).gameObject;
		m_Mark = ((Component)((Transform)base.transform).FindChild("Center/Mark")).gameObject.GetComponent<UISprite>();
		((Component)m_Mark).gameObject.AddComponent<BuildingTouchCheck>();
		// BlackBg is detached from this hierarchy (parent set to null) and handed to
		// BuildingCamera, so hiding or disabling this panel no longer affects it.
		UISprite blackBg = ((Component)((Transform)base.transform).FindChild("Center/BlackBg")).GetComponent<UISprite>();
		((Component)blackBg).gameObject.transform.parent = null;
		BuildingCamera.s_BlackBg = blackBg;
		// On first show the mark starts fully opaque; the bFirstShow block in Update fades it out.
		if (MainUIData.Instance().bFirstShow)
		{
			m_Mark.alpha = 1f;
		}
		((Component)((Transform)TopRightObject.transform).FindChild("LeftOffset/MainUI_gold_Offset/jinbi")).gameObject.AddComponent<GoldShine>();
		((Component)((Transform)TopRightObject.transform).FindChild("LeftOffset/MainUI_diamond_Offset/zuanshi")).gameObject.AddComponent<GoldShine>();
		GameObject showObject = ((Component)ShowHero.transform.Find("Show")).gameObject;
		mShowHeroUI = showObject.AddComponent<ShowHeroUI>();
		GameObject heroInfo = ((Component)showObject.transform.Find("HeroInfo")).gameObject;
		HeroBG = ((Component)heroInfo.transform.Find("Close")).gameObject;
		FlashPanel = ((Component)ShowHero.transform.Find("FlashPanel")).gameObject;
		// Needs at least two TweenAlpha components: index 0 is the fade-in and index 1 the
		// fade-out, chained by the two finish handlers.
		FlashPanelAlphaTweens = ((Component)FlashPanel.transform.FindChild("Sprite")).GetComponents<TweenAlpha>();
		FlashPanelAlphaTweens[0].AddOnFinished(ShowHeroBgAlphaAddFinish);
		FlashPanelAlphaTweens[1].AddOnFinished(ShowHeroBgAlphaRemoveFinish);
		// The friends strip is initialised once here and refreshed by Update when
		// MainUIData.s_RefreshFriendData is set.
		m_ASFriends = ((Component)((Transform)TopRightObject.transform).FindChild("Friends")).gameObject.AddComponent<AskFriendUI>();
		m_ASFriends.Init();
		// Must run before any pack or open call, because it fills m_arrowheadObj and ShakeRange
		// from the children's current layout positions.
		ArrowPanelPositionBackup();
		InitMainUIAnchors();
		MainUI_ArrowPanelBg.SetActive(value: false);
		UIEventListener arrowheadListener = UIEventListener.Get(MainUI_arrowhead_Button);
		arrowheadListener.onClick = OnClick_MainUI_arrowhead;
		UIEventListener arrowBgListener = UIEventListener.Get(MainUI_ArrowPanelBg);
		// The background uses onPress, and OnClick_MainUI_Bg acts only on the press-down event.
		arrowBgListener.onPress = OnClick_MainUI_Bg;
		UIEventListener battleListener = UIEventListener.Get(((Component)MainUI_battle_Button).gameObject);
		battleListener.onClick = OnClick_MainUI_battle;
		UIEventListener buildListener = UIEventListener.Get(MainUI_build_Button);
		buildListener.onClick = OnClick_MainUI_build;
		UIEventListener taskListener = UIEventListener.Get(MainUI_Task_Button);
		taskListener.onClick = OnClick_MainUI_Task;
		UIEventListener diamondListener = UIEventListener.Get(MainUI_diamond_Button);
		diamondListener.onClick = OnClick_MainUI_diamond;
		UIEventListener goldListener = UIEventListener.Get(MainUI_gold_Button);
		goldListener.onClick = OnClick_MainUI_gold;
		UIEventListener powerListener = UIEventListener.Get(MainUI_Power_Button);
		powerListener.onClick = OnClick_MainUI_Power;
		UIEventListener woodListener = UIEventListener.Get(MainUI_Wood_Button);
		woodListener.onClick = OnClick_MainUI_Wood;
		UIEventListener goldTouchListener = UIEventListener.Get(GoldTouchButton);
		goldTouchListener.onClick = OnClickGoldTouchButton;
		UIEventListener goldTouchTenListener = UIEventListener.Get(((Component)GoldTouchWindow.transform.FindChild("GoldTouchButtonTen")).gameObject);
		goldTouchTenListener.onClick = OnClickGoldTouchButton2;
		UIEventListener closeGoldListener = UIEventListener.Get(CloseGoldTouch);
		closeGoldListener.onClick = OnClickCloseGold;
		UIEventListener headListener = UIEventListener.Get(MainUI_head_Button);
		headListener.onClick = OnClick_MainUI_head;
		UIEventListener heroListener = UIEventListener.Get(MainUI_Hero_Button);
		heroListener.onClick = OnClick_MainUI_Hero;
		UIEventListener discoveryListener = UIEventListener.Get(((Component)MainUI_Discovery_Button).gameObject);
		discoveryListener.onClick = OnClick_MainUI_Discovery;
		UIEventListener trailListener = UIEventListener.Get(((Component)MainUI_trail_Button).gameObject);
		trailListener.onClick = OnClick_MainUI_Trail;
		UIEventListener rankListener = UIEventListener.Get(MainUI_Rank_Button);
		rankListener.onClick = OnClick_MainUI_Rank;
		UIEventListener zhanBaoListener = UIEventListener.Get(MainUI_ZhanBao_Button);
		zhanBaoListener.onClick = OnClick_MainUI_ZhanBao;
		UIEventListener cangKuListener = UIEventListener.Get(MainUI_CangKu_Button);
		cangKuListener.onClick = OnClick_MainUI_CangKu;
		// Default library handler; LevelUpCheck in OnEnable may replace it.
		UIEventListener libraryListener = UIEventListener.Get(MainUI_Library_Button);
		libraryListener.onClick = OnClick_MainUI_Library;
		UIEventListener activityListener = UIEventListener.Get(MainUI_activity_Button);
		activityListener.onClick = OnClick_MainUI_activity;
		UIEventListener friendListener = UIEventListener.Get(MainUI_friend_Button);
		friendListener.onClick = OnClick_MainUI_friend;
		UIEventListener chatListener = UIEventListener.Get(MainUI_chat_Button);
		chatListener.onClick = OnClick_MainUI_chat;
		UIEventListener heroBgListener = UIEventListener.Get(HeroBG);
		heroBgListener.onClick = OnClickHeroBG;
		UIEventListener powerCloseListener = UIEventListener.Get(PowerClose);
		powerCloseListener.onClick = OnClickClosePower;
		// Both the close button and the PowerBG child close the power window.
		UIEventListener powerBgListener = UIEventListener.Get(((Component)((Transform)PowerBG.transform).FindChild("PowerBG")).gameObject);
		powerBgListener.onClick = OnClickClosePower;
		UIEventListener powerBuyListener = UIEventListener.Get(PowerBuyButton);
		powerBuyListener.onClick = OnClickPowerBuyButton;
		UIEventListener powerConfigListener = UIEventListener.Get(PowerConfigButton);
		powerConfigListener.onClick = OnClickPowerConfigButton;
		SceneManager.Instance().BackUpdateCurSceneCamera();
		// The power window stays hidden until OnAddPower or another opener shows it.
		PowerBuy.SetActive(value: false);
		mMainUIBG = ((Component)((Transform)base.transform).FindChild("TopRight/Sprite")).gameObject;
		UIEventListener levelTipListener = UIEventListener.Get(m_LevelTip_Button);
		levelTipListener.onClick = OnClick_MainUI_LevelTip;
		levelTipListener = UIEventListener.Get(m_LevelTipClose);
		levelTipListener.onClick = OnClick_MainUI_LevelTipClose;
		// Returns early when guide step 33 is not recorded; the rest repeats the highlight check
		// in OnEnable.
		if (GuideManager.sGuideMark.GetStep(33, false) == -1)
		{
			return;
		}
		if (GuideManager.sGuideMark.GetStep(29, false) != -1)
		{
			if (GuideManager.sGuideMark.GetStep(29, false) < 95)
			{
				MainUI_Discovery_Button.spriteName = "MainUI_H_discovery";
			}
			MainUI_battle_Button.spriteName = "MainUI_H_battle";
			((Component)((Component)MainUI_battle_Button).gameObject.transform.FindChild("Effect/ui_zhanyihuo")).gameObject.SetActive(value: false);
		}
	}

	private void OnClickZhuShou(GameObject obj)
	{
		((Component)mHelpUI).gameObject.SetActive(value: true);
	}

	/// <summary>
	/// Setting flag 65536 in bank 1 asks Update to fill and animate the detailed level tip.
	/// </summary>
	private void OnClick_MainUI_LevelTip(GameObject button)
	{
		MainUIData.Instance().SetFlag(65536, 1);
	}

	private void OnClick_MainUI_LevelTipClose(GameObject button)
	{
		m_LevelTipPanel.SetActive(value: false);
	}

	/// <summary>
	/// Finish handler of goldTouchAlp; hides the multiplier labels shown when a gold-touch result
	/// has critTimes above 1.
	/// </summary>
	private void CloseBaoji()
	{
		GoldTouchBaoJi.SetActive(value: false);
	}

	/// <summary>
	/// Opens the power-purchase window; Update calls this when flag 4 in bank 1 is set. Setting
	/// flag 256 in bank 0 makes Update fill the count, price and recovery-timer labels every frame
	/// while the window is up.
	/// </summary>
	private void OnAddPower()
	{
		GoToDataManager.Instance().CloseCurrentActiveUI();
		AudioManager.Instance().PlayUIAudio("ButtonOK");
		PowerBG.SetActive(value: true);
		PowerBuyLabel.text = TextIndex.TILI_ADD_BUY;
		PowerBuy.SetActive(value: true);
		PowerWindow.SetActive(value: true);
		ConfigWindow.SetActive(value: false);
		MainUIData.Instance().SetFlag(256, 0);
		OnClickZhanShuFlagPower();
	}

	/// <summary>
	/// Defers to MainUIData.ShowPowerBuyInfo.
	/// </summary>
	private void OnClick_MainUI_Power(GameObject button)
	{
		MainUIData.Instance().ShowPowerBuyInfo();
	}

	/// <summary>
	/// Opens the FaMu robot UI once the player level reaches the FAMU_ROBOT open level. Below it, a
	/// message shows the level: with open level 15 and level 12, it shows OpenLevel1 + 15 +
	/// OpenLevel2.
	/// </summary>
	private void OnClick_MainUI_Wood(GameObject button)
	{
		GoToDataManager.Instance().CloseCurrentActiveUI();
		AudioManager.Instance().PlayUIAudio("ButtonOK");
		UIManager.Instance().CloseUI(GAMEUI.UI_ALTAR, false, false);
		int appSwitchOpenLevel = DataManager.GetAppSwitchOpenLevel(DataManager.APP_SWITCH_TYPE.FAMU_ROBOT);
		if (HeroData.s_heroData.m_Level < appSwitchOpenLevel)
		{
			PopMsgData.Instance().ShowPopMsg(TextIndex.OpenLevel1 + appSwitchOpenLevel + TextIndex.OpenLevel2, (GameObject)null, 1f);
		}
		else
		{
			UIManager.Instance().ShowFaMuRobotUI();
		}
	}

	/// <summary>
	/// Three outcomes, keyed on the VIP config row for the player's VIP level. If purchases remain
	/// today (dayBuyPowerNum above powerCount), it marks a buy and sends message 118. Otherwise,
	/// below the top VIP level (the last index of s_vip_config_base), it opens the VIP prompt for
	/// dayBuyPowerNum and hides the window. At the top level it only pops a message. Example: limit
	/// 5 with 5 bought takes the VIP path.
	/// </summary>
	private void OnClickPowerBuyButton(GameObject button)
	{
		AudioManager.Instance().PlayUIAudio("ButtonOK");
		PowerBG.SetActive(value: false);
		vip_config vip_config = DataManager.s_vip_config[RechargeUIData.Instance().vipLevel];
		if (vip_config.dayBuyPowerNum > MainUIData.Instance().powerCount)
		{
			MainUIData.Instance().buy = true;
			MessageSendManager.Instance().Send118Proto();
		}
		else if (RechargeUIData.Instance().vipLevel < DataManager.s_vip_config_base.Length - 1)
		{
			VIPPromptUIData.Instance().GetVIPData(VIPType.dayBuyPowerNum);
			PowerBuy.SetActive(value: false);
		}
		else
		{
			PopMsgData.Instance().ShowPopBgMsg(TextIndex.HEROSKILLITEMUI_381_0);
		}
	}

	/// <summary>
	/// Sends message 118 when a buy was marked, otherwise opens the recharge UI; either way the
	/// window then closes with its animation.
	/// </summary>
	private void OnClickPowerConfigButton(GameObject button)
	{
		AudioManager.Instance().PlayUIAudio("ButtonOK");
		if (MainUIData.Instance().buy)
		{
			MessageSendManager.Instance().Send118Proto();
		}
		else
		{
			MainUIData.Instance().EnterRechargeUI();
		}
		OnClickClosePower(null);
	}

	/// <summary>
	/// Chains the flash: when the fade-in ends, the fade-out restarts from its beginning and the
	/// fade-in stops.
	/// </summary>
	private void ShowHeroBgAlphaAddFinish()
	{
		FlashPanelAlphaTweens[1].ResetToBeginning();
		((Behaviour)FlashPanelAlphaTweens[1]).enabled = true;
		((Behaviour)FlashPanelAlphaTweens[0]).enabled = false;
	}

	/// <summary>
	/// End of the flash: the fade-out stops and FlashPanel is hidden until the next show.
	/// </summary>
	private void ShowHeroBgAlphaRemoveFinish()
	{
		((Behaviour)FlashPanelAlphaTweens[1]).enabled = false;
		FlashPanel.SetActive(value: false);
	}

	/// <summary>
	/// Closes the hero show. Clicks are ignored until MainUIData.AltarHeroLoadFinesh is true, and
	/// the flag is cleared at once so a second click does nothing. It restores the camera saved by
	/// the 67108864 bank-0 step and brings back the HUD groups that step hid for the current ui
	/// value. It then resets ui to 0 and may pop the hero-chip message.
	/// </summary>
	private void OnClickHeroBG(GameObject button)
	{
		AudioManager.Instance().PlayUIAudio("ButtonOK");
		if (!MainUIData.AltarHeroLoadFinesh)
		{
			return;
		}
		MainUIData.AltarHeroLoadFinesh = false;
		ShowHero.SetActive(value: false);
		vidiconHero.SetActive(value: false);
		if (HeroUIData.HeroActorObject != null)
		{
			HeroUIData.HeroActorObject.SetActive(value: true);
		}
		((Component)Camera.main).gameObject.transform.position = mCameraPosTemp;
		((Component)Camera.main).gameObject.transform.eulerAngles = mCameraRotTemp;
		// The effect was parented to the hero model; detaching it keeps it alive when the model is
		// destroyed below.
		mShowHeroEffect.gameObject.transform.parent = null;
		mShowHeroEffect.gameObject.SetActive(value: false);
		// Each case re-shows what the matching case of the show step hid. Cases 1, 2, 4 and 5 also
		// clear culling bit 17: -131073 is the bitwise complement of 131072, the bit the show step
		// added. Other ui values restore nothing here.
		switch (MainUIData.Instance().ui)
		{
		case 0:
			TopLeftObject.gameObject.SetActive(value: true);
			BottomLeftObject.gameObject.SetActive(value: true);
			TopRightObject.gameObject.SetActive(value: true);
			SummonUIData.Instance().m_ShowHeroShowPanel = true;
			TouchManager.sTouchManager.ShowBuildingFunction();
			// Case 0 restores the field of view only when UI_HERO is not in the scene; otherwise
			// it sets a HeroUIData static for the hero UI instead.
			if (GameObject.Find("UI Root/UI_HERO") != null)
			{
				HeroUIData.SHowHeroShowUI = true;
			}
			else
			{
				Camera.main.fieldOfView = 30f;
			}
			break;
		case 1:
			BottomLeftObject.gameObject.SetActive(value: true);
			TopRightObject.gameObject.SetActive(value: true);
			Camera.main.cullingMask &= -131073;
			Camera.main.fieldOfView = 30f;
			break;
		case 2:
			BottomLeftObject.gameObject.SetActive(value: true);
			TopRightObject.gameObject.SetActive(value: true);
			TopLeftObject.gameObject.SetActive(value: true);
			TouchManager.sTouchManager.ShowBuildingFunction();
			Camera.main.cullingMask &= -131073;
			Camera.main.fieldOfView = 30f;
			break;
		case 4:
			BottomLeftObject.gameObject.SetActive(value: true);
			TopRightObject.gameObject.SetActive(value: true);
			TopLeftObject.gameObject.SetActive(value: true);
			TouchManager.sTouchManager.ShowBuildingFunction();
			Camera.main.cullingMask &= -131073;
			Camera.main.fieldOfView = 30f;
			break;
		case 5:
			BottomLeftObject.gameObject.SetActive(value: true);
			TopRightObject.gameObject.SetActive(value: true);
			Camera.main.cullingMask &= -131073;
			Camera.main.fieldOfView = 30f;
			AltarUIData.Instance().SetFlag(512, 0);
			break;
		}
		// The shown model is destroyed on every close, whatever the ui value.
		if (MainUIData.Instance().HeroModel != null)
		{
			UnityEngine.Object.Destroy(MainUIData.Instance().HeroModel);
		}
		// Per-source follow-ups read ui before it is reset to 0: source 1 sets two Altar flags and
		// source 2 sets a Sign flag.
		if (MainUIData.Instance().ui == 1)
		{
			AltarUIData.Instance().SetFlag(128, 0);
			AltarUIData.Instance().SetFlag(4, 0);
		}
		else if (MainUIData.Instance().ui == 2)
		{
			SignUIData.Instance().SetFlag(32, 0);
		}
		MainUIData.Instance().ui = 0;
		// Announces a hero turned into pieces. The count comes from the hero's star type and the
		// shown star count, but a nonzero clipNum larger than that wins and is consumed. Example:
		// count 10 and clipNum 30 show 30 and reset clipNum to 0; clipNum 5 shows 10 and leaves
		// clipNum at 5.
		if (MainUIData.Instance().heroChip)
		{
			ActorData actorData = ActorDataManager.Instance().GetActorData(MainUIData.Instance().heroID);
			int convertCount = ActorDataManager.Instance().GetHeroConvertCount(MainUIData.Instance().stars, actorData.m_StarType);
			if (MainUIData.Instance().clipNum != 0 && MainUIData.Instance().clipNum > convertCount)
			{
				convertCount = MainUIData.Instance().clipNum;
				MainUIData.Instance().clipNum = 0;
			}
			MainUIData.Instance().heroChip = false;
			// The popup background style is switched to 2 only for this message and set back to 0
			// right after.
			PopMsgData.s_ShowBGStyle = 2;
			PopMsgData.Instance().ShowPopMsg(TextIndex.MAINUI_714_0 + MainUIData.Instance().stars + TextIndex.MAINUI_714_1 + convertCount + TextIndex.MAINUI_714_2, new Vector3(0f, -0.6f, 0f), Color.white, null, 1f, 1f, false, 0.5f);
			PopMsgData.s_ShowBGStyle = 0;
		}
		if (BuildFunctionPanel._instance != null)
		{
			BuildFunctionPanel._instance.UpdatePos();
		}
	}

	/// <summary>
	/// Anchors the three corner groups with fixed offsets through UtilTools.InitAnchors.
	/// </summary>
	private void InitMainUIAnchors()
	{
		UtilTools.InitAnchors(TopLeftObject, null, -1f, 1f, -1f, 1f);
		UtilTools.InitAnchors(TopRightObject, null, -40f, -39f, -27f, -25f);
		UtilTools.InitAnchors(BottomLeftObject, null, 39f, 40f, 26f, 28f);
	}

	/// <summary>
	/// Captures the open layout of the column once, in child order. Every child except the last
	/// gets a growing offset of 5, 10, 15 and so on, stored in ShakeRange, and an open position
	/// lowered by that offset. The last child keeps its position with offset 0. Example: a first
	/// child at y 100 is stored at y 95 with offset 5, and OpenComponentRightNow puts it back at
	/// 100.
	/// </summary>
	private void ArrowPanelPositionBackup()
	{
		int index = 0;
		float range = 0f;
		m_arrowheadObj = new Vector3[MainUI_ArrowPanelObj.transform.childCount];
		ShakeRange = new float[MainUI_ArrowPanelObj.transform.childCount];
		Vector3 localPosition = Vector3.zero;
		foreach (Transform child in MainUI_ArrowPanelObj.transform)
		{
			if (index == MainUI_ArrowPanelObj.transform.childCount - 1)
			{
				ShakeRange[index] = 0f;
				m_arrowheadObj[index] = child.localPosition;
			}
			else
			{
				range += 5f;
				ShakeRange[index] = range;
				localPosition = child.localPosition;
				if (localPosition.y >= 0f)
				{
					localPosition.y = localPosition.y - ShakeRange[index];
				}
				else
				{
					localPosition.y = localPosition.y - ShakeRange[index];
				}
				m_arrowheadObj[index] = localPosition;
			}
			index++;
		}
	}

	/// <summary>
	/// Tapping the dimmed background closes the building UIs and, when the debounce allows, toggles
	/// the column like the arrowhead button, without the sound.
	/// </summary>
	private void OnClick_MainUI_Bg(GameObject button, bool bState)
	{
		// Only the press-down (bState true) acts; the release is ignored.
		if (!bState)
		{
			return;
		}
		AudioManager.Instance().PlayUIAudio("ButtonOK");
		UIManager.Instance().CloseUI(GAMEUI.UI_BUILDING_FUNCTION, false, false);
		UIManager.Instance().CloseUI(GAMEUI.UI_BUILDING, false, false);
		BuildingMoveUI.Close();
		if (m_MainUI_arrowhead_ButtonEnable)
		{
			m_MainUI_arrowhead_ButtonEnable = false;
			m_TimeCountEnable = true;
			ArrowComponentControl(30f);
			// Battle shows backCity while the city menu is up with a wanted level set. Trail and
			// discovery show backCity in the city menu with no wanted level while their map object
			// (DiTu or WanFa) is inactive.
			MainUI_battle_Button.spriteName = ((MainUIData.curSelectUI == MENU_UI_TYPE.MENU_UI_CITY && CampaignUIData.s_WantedLevelID != -1) ? "backCity" : "MainUI_battle");
			MainUI_trail_Button.spriteName = ((MainUIData.curSelectUI == MENU_UI_TYPE.MENU_UI_CITY && CampaignUIData.s_WantedLevelID == -1 && !MapSystem.m_pDiTuObj.activeSelf) ? "backCity" : "MainUI_trail");
			MainUI_Discovery_Button.spriteName = ((MainUIData.curSelectUI == MENU_UI_TYPE.MENU_UI_CITY && CampaignUIData.s_WantedLevelID == -1 && !MapSystem.m_pWanFaObj.activeSelf) ? "backCity" : "MainUI_discovery");
			MainUI_battle_Button.MakePixelPerfect();
			MainUI_trail_Button.MakePixelPerfect();
			MainUI_Discovery_Button.MakePixelPerfect();
			// Disabling and re-enabling the task effect sprite runs its disable and enable
			// handling again.
			if (MainUI_Task_SPrite != null)
			{
				((Behaviour)MainUI_Task_SPrite).enabled = false;
				((Behaviour)MainUI_Task_SPrite).enabled = true;
			}
			SetMainUIRed();
		}
	}

	/// <summary>
	/// Hides each of the three red points (alpha 0) while its button shows backCity, and shows it
	/// (alpha 1) otherwise, so callers must set the sprites first.
	/// </summary>
	public void SetMainUIRed()
	{
		if (MainUI_battle_Button.spriteName == "backCity")
		{
			Battle_RedPoint.alpha = 0f;
		}
		else
		{
			Battle_RedPoint.alpha = 1f;
		}
		if (MainUI_trail_Button.spriteName == "backCity")
		{
			trail_RedPoint.alpha = 0f;
		}
		else
		{
			trail_RedPoint.alpha = 1f;
		}
		if (MainUI_Discovery_Button.spriteName == "backCity")
		{
			Discovery_RedPoint.alpha = 0f;
		}
		else
		{
			Discovery_RedPoint.alpha = 1f;
		}
	}

	/// <summary>
	/// Closes the building UIs and help even when the debounce blocks the toggle. The sound follows
	/// the direction: m_arrowState true means the column is about to pack.
	/// </summary>
	private void OnClick_MainUI_arrowhead(GameObject button)
	{
		UIManager.Instance().CloseUI(GAMEUI.UI_BUILDING_FUNCTION, false, false);
		UIManager.Instance().CloseUI(GAMEUI.UI_BUILDING, false, false);
		UIManager.Instance().CloseHelpUI();
		BuildingMoveUI.Close();
		if (!m_MainUI_arrowhead_ButtonEnable)
		{
			return;
		}
		if (m_arrowState)
		{
			AudioManager.Instance().PlayNormalAudio("MainUIPackUp");
		}
		else
		{
			AudioManager.Instance().PlayNormalAudio("MainUIOpen");
		}
		// Starts the debounce; UpdateTime re-allows toggles after m_TimeMax seconds.
		m_MainUI_arrowhead_ButtonEnable = false;
		m_TimeCountEnable = true;
		ArrowComponentControl(30f);
		MainUI_battle_Button.spriteName = ((MainUIData.curSelectUI == MENU_UI_TYPE.MENU_UI_CITY && CampaignUIData.s_WantedLevelID != -1) ? "backCity" : "MainUI_battle");
		MainUI_trail_Button.spriteName = ((MainUIData.curSelectUI == MENU_UI_TYPE.MENU_UI_CITY && CampaignUIData.s_WantedLevelID == -1 && !MapSystem.m_pDiTuObj.activeSelf) ? "backCity" : "MainUI_trail");
		MainUI_Discovery_Button.spriteName = ((MainUIData.curSelectUI == MENU_UI_TYPE.MENU_UI_CITY && CampaignUIData.s_WantedLevelID == -1 && !MapSystem.m_pWanFaObj.activeSelf) ? "backCity" : "MainUI_discovery");
		MainUI_battle_Button.MakePixelPerfect();
		MainUI_trail_Button.MakePixelPerfect();
		MainUI_Discovery_Button.MakePixelPerfect();
		SetMainUIRed();
		if (MainUI_Task_SPrite != null)
		{
			((Behaviour)MainUI_Task_SPrite).enabled = false;
			((Behaviour)MainUI_Task_SPrite).enabled = true;
		}
	}

	/// <summary>
	/// Flips the column between packed and open, with animation. m_AutoOpenMenu mirrors the new
	/// state, so a manual pack blocks later automatic reopen requests. The dimmed background fades
	/// in only when opening. m_strength is the packing spring strength; opening uses
	/// OpenComponent's own strengths.
	/// </summary>
	private void ArrowComponentControl(float m_strength)
	{
		if (m_arrowState)
		{
			PackupComponent(m_strength);
			m_AutoOpenMenu = false;
			ComponentBgControl(false);
			m_arrowState = false;
		}
		else
		{
			OpenComponent();
			m_AutoOpenMenu = true;
			ComponentBgControl(true);
			m_arrowState = true;
		}
	}

	/// <summary>
	/// Packs with animation only when the column is open. Unlike ArrowComponentControl it never
	/// opens the column and leaves m_AutoOpenMenu unchanged.
	/// </summary>
	private void ArrowPackupComponentControl(float m_strength)
	{
		if (m_arrowState)
		{
			PackupComponent(m_strength);
			ComponentBgControl(false);
			m_arrowState = false;
		}
	}

	/// <summary>
	/// Packs the column instantly: the five buttons and the background strip are snapped to the
	/// packed position instead of springing. The state becomes packed and the arrow points up,
	/// while m_AutoOpenMenu keeps its value.
	/// </summary>
	private void PackupComponentSetUp()
	{
		PackupComponentItem(((Component)MainUI_battle_Button).gameObject);
		PackupComponentItem(((Component)MainUI_Discovery_Button).gameObject);
		PackupComponentItem(((Component)MainUI_trail_Button).gameObject);
		PackupComponentItem(MainUI_Hero_Button);
		PackupComponentItem(MainUI_Task_Button);
		PackupComponentItem(MainUI_bg_vertical, IsBg: true);
		m_arrowState = false;
		ComponentBgControl(false);
		SetArrowHeadSprite(bDown: false);
	}

	/// <summary>
	/// Removes the fade-in tween left by OpenComponent and points any SpringPosition at the packed
	/// position, so a running spring ends there. It disables shaking and then places the item at
	/// the packed spot directly.
	/// </summary>
	private void PackupComponentItem(GameObject m_CurButton, bool IsBg = false)
	{
		TweenAlpha tweenAlpha = ((Component)m_CurButton.transform).GetComponent<TweenAlpha>();
		if (tweenAlpha != null)
		{
			UnityEngine.Object.Destroy(tweenAlpha);
		}
		SpringPosition springPosition = ((Component)m_CurButton.transform).GetComponent<SpringPosition>();
		if (springPosition != null)
		{
			springPosition.target = SetUpPosition;
			((Component)springPosition).gameObject.SetActive(value: true);
		}
		UIShakeControl shakeControl = ((Component)m_CurButton.transform).GetComponent<UIShakeControl>();
		if (shakeControl != null)
		{
			((Behaviour)shakeControl).enabled = false;
		}
		if (!IsBg)
		{
			m_CurButton.transform.localPosition = SetUpPosition;
		}
		else
		{
			m_CurButton.transform.localPosition = SetUpPositionBg;
		}
	}

	/// <summary>
	/// Sends every column child towards one point 90 units above the arrowhead, so they collapse
	/// into it with the given spring strength. The fade tweens added by the last open are
	/// destroyed, so each open adds only one per child.
	/// </summary>
	private void PackupComponent(float m_strength)
	{
		Vector3 localPosition = MainUI_arrowhead_Button.transform.localPosition;
		localPosition.y += 90f;
		SetArrowHeadSprite(bDown: false);
		foreach (Transform child in MainUI_ArrowPanelObj.transform)
		{
			SpringPosition springPosition = ((Component)child).GetComponent<SpringPosition>();
			springPosition.target = localPosition;
			springPosition.strength = m_strength;
			((Behaviour)springPosition).enabled = true;
			TweenAlpha tweenAlpha = ((Component)child).gameObject.GetComponent<TweenAlpha>();
			if ((bool)tweenAlpha)
			{
				UnityEngine.Object.Destroy(tweenAlpha);
			}
		}
	}

	/// <summary>
	/// Rotates the arrow sprite to 0 degrees when bDown and 180 otherwise; opening passes true and
	/// packing false.
	/// </summary>
	private void SetArrowHeadSprite(bool bDown)
	{
		((Component)MainUI_ARROW).transform.localEulerAngles = Vector3.forward * (float)((!bDown) ? 180 : 0);
	}

	/// <summary>
	/// Opens the column with no animation by adding each child's ShakeRange back to its stored
	/// position, which restores the layout captured in Awake. Highlighted battle and discovery
	/// sprites (the MainUI_H_ names) are kept; the other sprites follow the same backCity rules as
	/// the toggle handlers.
	/// </summary>
	private void OpenComponentRightNow()
	{
		int index = 0;
		foreach (Transform child in MainUI_ArrowPanelObj.transform)
		{
			child.localPosition = m_arrowheadObj[index] + Vector3.up * ShakeRange[index];
			index++;
		}
		if (!MainUI_battle_Button.spriteName.Equals("MainUI_H_battle"))
		{
			MainUI_battle_Button.spriteName = ((MainUIData.curSelectUI == MENU_UI_TYPE.MENU_UI_CITY && CampaignUIData.s_WantedLevelID != -1) ? "backCity" : "MainUI_battle");
		}
		MainUI_trail_Button.spriteName = ((MainUIData.curSelectUI == MENU_UI_TYPE.MENU_UI_CITY && CampaignUIData.s_WantedLevelID == -1 && !MapSystem.m_pDiTuObj.activeSelf) ? "backCity" : "MainUI_trail");
		if (!MainUI_Discovery_Button.spriteName.Equals("MainUI_H_discovery"))
		{
			MainUI_Discovery_Button.spriteName = ((MainUIData.curSelectUI == MENU_UI_TYPE.MENU_UI_CITY && CampaignUIData.s_WantedLevelID == -1 && !MapSystem.m_pWanFaObj.activeSelf) ? "backCity" : "MainUI_discovery");
		}
		MainUI_battle_Button.MakePixelPerfect();
		MainUI_trail_Button.MakePixelPerfect();
		MainUI_Discovery_Button.MakePixelPerfect();
		SetMainUIRed();
		if (MainUI_Task_SPrite != null)
		{
			((Behaviour)MainUI_Task_SPrite).enabled = false;
			((Behaviour)MainUI_Task_SPrite).enabled = true;
		}
	}

	/// <summary>
	/// Springs each child to its stored open position with a shake of its ShakeRange. Strength
	/// starts at 30 and drops by 2 per child. Each child gets a new fade-in whose duration grows by
	/// 0.05 from 0.15, so later children appear more slowly. Example: the third child gets strength
	/// 26 and a 0.25-second fade.
	/// </summary>
	private void OpenComponent()
	{
		int index = 0;
		SetArrowHeadSprite(bDown: true);
		float strength = 32f;
		float duration = 0.1f;
		foreach (Transform child in MainUI_ArrowPanelObj.transform)
		{
			strength -= 2f;
			SpringPosition springPosition = ((Component)child).GetComponent<SpringPosition>();
			springPosition.target = m_arrowheadObj[index];
			springPosition.strength = strength;
			springPosition.m_ShakeRange = ShakeRange[index];
			((Behaviour)springPosition).enabled = true;
			// The hero button's spring gets SpringFinish as a finish handler, which removes it
			// again once the spring settles.
			if (springPosition.name.Equals("MainUI_hero"))
			{
				springPosition.onFinished += SpringFinish;
			}
			index++;
			duration += 0.05f;
			TweenAlpha tweenAlpha = ((Component)child).gameObject.AddComponent<TweenAlpha>();
			tweenAlpha.from = 0f;
			tweenAlpha.to = 1f;
			tweenAlpha.duration = duration;
			((Behaviour)tweenAlpha).enabled = true;
		}
	}

	/// <summary>
	/// Clears the hero button spring's finish handlers, so the += in OpenComponent does not pile up
	/// across opens.
	/// </summary>
	private void SpringFinish()
	{
		foreach (Transform child in MainUI_ArrowPanelObj.transform)
		{
			SpringPosition springPosition = ((Component)child).GetComponent<SpringPosition>();
			if (springPosition.name.Equals("MainUI_hero"))
			{
				springPosition.onFinished = null;
			}
		}
	}

	/// <summary>
	/// Enters the building UI and applies the panel-open packing config before closing the
	/// building-function UI.
	/// </summary>
	private void OnClick_MainUI_build(GameObject button)
	{
		AudioManager.Instance().PlayUIAudio("ButtonOK");
		BuildingMoveUI.Close();
		MainUIData.Instance().EnterBuildingUI();
		MainUIData.Instance().PanelOpenPackupConfig();
		UIManager.Instance().CloseUI(GAMEUI.UI_BUILDING_FUNCTION, false, false);
	}

	/// <summary>
	/// Outside a guide, clicks are ignored while the column is packed or while this button's spring
	/// is still moving; during a guide they always pass. The battle, hero, discovery and trail
	/// handlers use the same gate. It requests messages 420 and 400 before showing the task UI.
	/// </summary>
	private void OnClick_MainUI_Task(GameObject button)
	{
		AudioManager.Instance().PlayUIAudio("ButtonOK");
		IsWar = false;
		BuildingMoveUI.Close();
		if (!GuideManager.CheckGuideRuning())
		{
			if (!m_arrowState)
			{
				return;
			}
			if (((Behaviour)button.GetComponent<SpringPosition>()).enabled)
			{
				return;
			}
		}
		MessageSendManager.Instance().Send420Proto();
		MessageSendManager.Instance().Send400Proto();
		MainUIData.Instance().PanelOpenPackupConfig();
		UIManager.Instance().ShowUI(GAMEUI.UI_TASK, HidenUIType.NO);
		UIManager.Instance().CloseUI(GAMEUI.UI_BUILDING_FUNCTION, false, false);
	}

	/// <summary>
	/// In the city menu with a wanted level set, the button acts as back-to-city. Otherwise it
	/// packs the column and enters the level UI at a level chosen from CampaignUIData.
	/// </summary>
	private void OnClick_MainUI_battle(GameObject button)
	{
		AudioManager.Instance().PlayUIAudio("ButtonOK");
		IsWar = true;
		BuildingMoveUI.Close();
		if (!GuideManager.CheckGuideRuning())
		{
			if (!m_arrowState)
			{
				return;
			}
			if (((Behaviour)button.GetComponent<SpringPosition>()).enabled)
			{
				return;
			}
		}
		if (MainUIData.curSelectUI == MENU_UI_TYPE.MENU_UI_CITY && CampaignUIData.s_WantedLevelID != -1)
		{
			UIManager.Instance().ShowUI(GAMEUI.UI_CITY);
			MainUI_battle_Button.spriteName = "MainUI_battle";
			Battle_RedPoint.alpha = 1f;
			return;
		}
		// A local guide flag is dropped once no guide is running.
		if (GuideManager.sStartLocalGuide && !GuideManager.CheckGuideRuning())
		{
			GuideManager.sStartLocalGuide = false;
		}
		PackupComponentSetUp();
		UIManager.Instance().CloseUI(GAMEUI.UI_BUILDING_FUNCTION, false, false);
		SceneManager.Instance().BackUpdateCurSceneCamera();
		CampaignUIData.GetLastID();
		int last_id = CampaignUIData.s_LastNormalLevelID;
		// The chapter id modulo 1000 picks the level list: 10 selects the last hero level and 20
		// the last EMeng level, each only when above 0. Example: chapter 3010 with hero level 3005
		// enters 3005, while chapter 3001 keeps the normal level.
		if (CampaignUIData.s_LastChapterID != -1 && CampaignUIData.s_LastChapterID % 1000 == 10 && CampaignUIData.s_LastHeroLevelID > 0)
		{
			last_id = CampaignUIData.s_LastHeroLevelID;
		}
		if (CampaignUIData.s_LastChapterID != -1 && CampaignUIData.s_LastChapterID % 1000 == 20 && CampaignUIData.s_LastEMengLevelID > 0)
		{
			last_id = CampaignUIData.s_LastEMengLevelID;
		}
		// After level 10101 is finished, the normal level is forced once and the marker is
		// cleared.
		if (CampaignUIData.s_CampaignLastFinishLevel == 10101)
		{
			last_id = CampaignUIData.s_LastNormalLevelID;
			CampaignUIData.s_CampaignLastFinishLevel = -1;
		}
		MainUIData.Instance().EnterLevelUI(false, last_id, true);
	}

	public void GuidePackupComponentSetUp()
	{
		PackupComponentSetUp();
	}

	/// <summary>
	/// Opens the column instantly when a guide is running or when the column is packed;
	/// m_AutoOpenMenu is left as it is.
	/// </summary>
	public void GuideComponentSetUp()
	{
		if (GuideManager.CheckGuideRuning() || !m_arrowState)
		{
			OpenComponentRightNow();
			m_arrowState = true;
		}
	}

	/// <summary>
	/// After the gate, flag 512 in bank 0 asks Update to switch to the hero view on the next frame.
	/// m_CityToHero records whether the touch manager was active at the time.
	/// </summary>
	private void OnClick_MainUI_Hero(GameObject button)
	{
		AudioManager.Instance().PlayUIAudio("ButtonOK");
		IsWar = false;
		BuildingMoveUI.Close();
		if (!GuideManager.CheckGuideRuning())
		{
			if (!m_arrowState)
			{
				return;
			}
			if (((Behaviour)button.GetComponent<SpringPosition>()).enabled)
			{
				return;
			}
		}
		MainUIData.Instance().PanelOpenPackupConfig();
		HeroUIData.Instance().m_EnterParam = 0;
		HeroUIData.Instance().m_CityToHero = TouchManager.sTouchManager.gameObject.activeSelf;
		MainUIData.Instance().SetFlag(512, 0);
	}

	private void OnClick_MainUI_Discovery(GameObject button)
	{
		AudioManager.Instance().PlayUIAudio("ButtonOK");
		IsWar = false;
		BuildingMoveUI.Close();
		if (!GuideManager.CheckGuideRuning())
		{
			if (!m_arrowState)
			{
				return;
			}
			if (((Behaviour)button.GetComponent<SpringPosition>()).enabled)
			{
				return;
			}
			// Outside a guide the player also needs the DISCAVERY open level; the message has {x}
			// replaced by that level.
			if (HeroData.s_heroData.m_Level < DataManager.GetAppSwitchOpenLevel(DataManager.APP_SWITCH_TYPE.DISCAVERY))
			{
				PopMsgData.Instance().ShowPopMsg(TextIndex.DISCOVERY_NOTOPEN.Replace("{x}", DataManager.GetAppSwitchOpenLevel(DataManager.APP_SWITCH_TYPE.DISCAVERY).ToString()), Color.red, 2f, null);
				return;
			}
		}
		// Back-to-city applies in the city menu with no wanted level while the DiTu map object is
		// active; otherwise the battle menu takes over and the level UI opens.
		if (MainUIData.curSelectUI == MENU_UI_TYPE.MENU_UI_CITY && CampaignUIData.s_WantedLevelID == -1 && MapSystem.m_pDiTuObj.activeSelf)
		{
			UIManager.Instance().ShowUI(GAMEUI.UI_CITY);
			MainUI_Discovery_Button.spriteName = "MainUI_discovery";
			Discovery_RedPoint.alpha = 1f;
		}
		else
		{
			MainUIData.curSelectUI = MENU_UI_TYPE.MENU_UI_BATTLE;
			PackupComponentSetUp();
			UIManager.Instance().CloseUI(GAMEUI.UI_BUILDING_FUNCTION, false, false);
			SceneManager.Instance().BackUpdateCurSceneCamera();
			MainUIData.Instance().EnterLevelUI(false, -1, false);
		}
	}

	private void OnClick_MainUI_Trail(GameObject button)
	{
		AudioManager.Instance().PlayUIAudio("ButtonOK");
		IsWar = false;
		BuildingMoveUI.Close();
		if (!GuideManager.CheckGuideRuning())
		{
			if (!m_arrowState)
			{
				return;
			}
			if (((Behaviour)button.GetComponent<SpringPosition>()).enabled)
			{
				return;
			}
			// The open level is the smallest level among MapPlayBuiding.s_pBuildInfos, starting
			// from 100, so an empty list needs level 100. Example: levels 25, 18 and 40 need level
			// 18.
			int minLevel = 100;
			foreach (MapPlayBuildInfo buildInfo in MapPlayBuiding.s_pBuildInfos)
			{
				if (minLevel > buildInfo.level)
				{
					minLevel = buildInfo.level;
				}
			}
			if (HeroData.s_heroData.m_Level < minLevel)
			{
				PopMsgData.Instance().ShowPopMsg(TextIndex.TRAIL_NOTOPEN, Color.red, 2f, null);
				return;
			}
		}
		// The back-to-city test here uses the WanFa map object.
		if (MainUIData.curSelectUI == MENU_UI_TYPE.MENU_UI_CITY && CampaignUIData.s_WantedLevelID == -1 && MapSystem.m_pWanFaObj.activeSelf)
		{
			UIManager.Instance().ShowUI(GAMEUI.UI_CITY);
			MainUI_trail_Button.spriteName = "MainUI_trail";
			trail_RedPoint.alpha = 1f;
		}
		else
		{
			MainUIData.curSelectUI = MENU_UI_TYPE.MENU_UI_BATTLE;
			PackupComponentSetUp();
			UIManager.Instance().CloseUI(GAMEUI.UI_BUILDING_FUNCTION, false, false);
			SceneManager.Instance().BackUpdateCurSceneCamera();
			MainUIData.Instance().EnterLevelUI(false, -1, true);
		}
	}

	/// <summary>
	/// Closes whatever GoToDataManager has open and the building UIs, then opens recharge.
	/// </summary>
	private void OnClick_MainUI_diamond(GameObject button)
	{
		GoToDataManager.Instance().CloseCurrentActiveUI();
		AudioManager.Instance().PlayUIAudio("ButtonOK");
		UIManager.Instance().CloseUI(GAMEUI.UI_BUILDING_FUNCTION, false, false);
		BuildingMoveUI.Close();
		MainUIData.Instance().EnterRechargeUI();
	}

	/// <summary>
	/// Below HeroData.DIAN_JIN_SHOW_LVLIMIT only a message shows; otherwise flag 131072 in bank 0
	/// makes Update open the gold-touch panel.
	/// </summary>
	private void OnClick_MainUI_gold(GameObject button)
	{
		GoToDataManager.Instance().CloseCurrentActiveUI();
		if (HeroData.s_heroData.m_Level >= HeroData.DIAN_JIN_SHOW_LVLIMIT)
		{
			AudioManager.Instance().PlayUIAudio("ButtonOK");
			UIManager.Instance().CloseUI(GAMEUI.UI_ALTAR, false, false);
			MainUIData.Instance().SetFlag(131072, 0);
		}
		else
		{
			PopMsgData.Instance().ShowPopMsg(TextIndex.GOLD_TOUCH_LEVEL, (GameObject)null, 1f);
		}
	}

	/// <summary>
	/// Multi-use variant. A zero goldhandMultiNum for the VIP level opens the VIP prompt.
	/// Otherwise, like OnClickGoldTouchButton, it needs uses left today and enough diamonds for the
	/// next use's price, and it sends message 117 with 10 instead of 1.
	/// </summary>
	private void OnClickGoldTouchButton2(GameObject button)
	{
		AudioManager.Instance().PlayUIAudio("ButtonOK");
		vip_config vip_config = DataManager.s_vip_config[RechargeUIData.Instance().vipLevel];
		if (vip_config.goldhandMultiNum == 0)
		{
			MainUIData.Instance().EnterVIPPromptUI();
			return;
		}
		if (vip_config.dayGoldhandNum - MainUIData.Instance().number > 0)
		{
			goldhand_config goldhand_config = ((MainUIData.Instance().number >= DataManager.s_goldhand_config_diamond.Count) ? ((goldhand_config)DataManager.s_goldhand_config_diamond[10]) : ((goldhand_config)DataManager.s_goldhand_config_diamond[MainUIData.Instance().number + 1]));
			if (HeroData.s_heroData.m_Diamond < goldhand_config.diamond)
			{
				MainUIData.Instance().EnterDiamondPromptUI();
			}
			else
			{
				MessageSendManager.Instance().Send117Proto(10);
			}
		}
		else
		{
			VIPPromptUIData.Instance().GetVIPData(VIPType.dayGoldhandNum);
		}
	}

	/// <summary>
	/// Uses left today are dayGoldhandNum minus MainUIData.number. The price row is number + 1 in
	/// s_goldhand_config_diamond, or row 10 once number reaches the table's Count. Example: number
	/// 3 with 10 daily uses leaves 7 and checks row 4's diamond price; too few diamonds opens the
	/// diamond prompt, and no uses left opens the VIP prompt.
	/// </summary>
	private void OnClickGoldTouchButton(GameObject button)
	{
		AudioManager.Instance().PlayUIAudio("ButtonOK");
		vip_config vip_config = DataManager.s_vip_config[RechargeUIData.Instance().vipLevel];
		if (vip_config.dayGoldhandNum - MainUIData.Instance().number > 0)
		{
			goldhand_config goldhand_config = ((MainUIData.Instance().number >= DataManager.s_goldhand_config_diamond.Count) ? ((goldhand_config)DataManager.s_goldhand_config_diamond[10]) : ((goldhand_config)DataManager.s_goldhand_config_diamond[MainUIData.Instance().number + 1]));
			if (HeroData.s_heroData.m_Diamond < goldhand_config.diamond)
			{
				MainUIData.Instance().EnterDiamondPromptUI();
			}
			else
			{
				MessageSendManager.Instance().Send117Proto(1);
			}
		}
		else
		{
			VIPPromptUIData.Instance().GetVIPData(VIPType.dayGoldhandNum);
		}
	}

	/// <summary>
	/// Hides the small-function panel before entering the head scene.
	/// </summary>
	private void OnClick_MainUI_head(GameObject button)
	{
		((Component)mSmallFunctionUI).gameObject.SetActive(value: false);
		AudioManager.Instance().PlayUIAudio("ButtonOK");
		UIManager.Instance().CloseUI(GAMEUI.UI_BUILDING_FUNCTION, false, false);
		BuildingMoveUI.Close();
		MainUIData.Instance().EnterHeadUIScene();
	}

	private void OnClick_MainUI_Rank(GameObject button)
	{
		AudioManager.Instance().PlayUIAudio("ButtonOK");
		UIManager.Instance().CloseUI(GAMEUI.UI_BUILDING_FUNCTION, false, false);
		BuildingMoveUI.Close();
		// Sends message 1100 with argument 8.
		MessageSendManager.Instance().Send1100Proto(8);
	}

	private void OnClick_MainUI_ZhanBao(GameObject button)
	{
		AudioManager.Instance().PlayUIAudio("ButtonOK");
		UIManager.Instance().CloseUI(GAMEUI.UI_BUILDING_FUNCTION, false, false);
		BuildingMoveUI.Close();
		MainUIData.Instance().EnterZhanBaoUI();
	}

	/// <summary>
	/// Prepares DepotUIData for an all-items view opened from the menu, packs the column instantly
	/// and shows the depot UI.
	/// </summary>
	private void OnClick_MainUI_CangKu(GameObject button)
	{
		AudioManager.Instance().PlayUIAudio("ButtonOK");
		UIManager.Instance().CloseUI(GAMEUI.UI_BUILDING_FUNCTION, false, false);
		BuildingMoveUI.Close();
		DepotUIData.CurItemFliter = goods_fliter_type.goods_type_fliter_all;
		DepotUIData.Instance().SetFlag(256, 0);
		DepotUIData.Instance().SetFlag(16, 0);
		DepotUIData.Instance().ClearFlag(8, 0);
		DepotUIData.Instance().SetFlag(32, 0);
		DepotUIData.Instance().SetFlag(4, 0);
		DepotUIData.EnterFromMenu = true;
		PackupComponentSetUp();
		UIManager.Instance().ShowUI(GAMEUI.UI_BUILDING_DEPOT, HidenUIType.NO);
	}

	private void OnClick_MainUI_friend(GameObject button)
	{
		AudioManager.Instance().PlayUIAudio("ButtonOK");
		UIManager.Instance().CloseUI(GAMEUI.UI_BUILDING_FUNCTION, false, false);
		BuildingMoveUI.Close();
		UIManager.Instance().ShowUI(GAMEUI.UI_Friend, HidenUIType.NO);
	}

	private void OnClick_MainUI_activity(GameObject button)
	{
		AudioManager.Instance().PlayUIAudio("ButtonOK");
		UIManager.Instance().CloseUI(GAMEUI.UI_BUILDING_FUNCTION, false, false);
		BuildingMoveUI.Close();
		// Sends message 700.
		MessageSendManager.Instance().Send700Proto();
	}

	private void OnClick_MainUI_chat(GameObject button)
	{
		AudioManager.Instance().PlayUIAudio("ButtonOK");
		UIManager.Instance().CloseUI(GAMEUI.UI_BUILDING_FUNCTION, false, false);
		BuildingMoveUI.Close();
		MainUIData.Instance().EnterChatUI();
		// The chat button stays hidden while chat is open; the 32 and 64 bank-0 steps in Update
		// show it again.
		MainUI_chat_Button.SetActive(value: false);
	}

	private void OnClick_MainUI_Library(GameObject button)
	{
		AudioManager.Instance().PlayUIAudio("ButtonOK");
		UIManager.Instance().CloseUI(GAMEUI.UI_BUILDING_FUNCTION, false, false);
		BuildingMoveUI.Close();
		// Forces a summon refresh with no source id before showing the summon UI.
		SummonUIData.Instance().m_ForceRefresh = true;
		SummonUIData.Instance().m_SourceID = -1;
		UIManager.Instance().ShowUI(GAMEUI.UI_Summon, HidenUIType.NO);
	}

	/// <summary>
	/// Shows or hides the dimmed background behind the open column. In the home scene it is always
	/// hidden unless the enchant, depot or sociaty UI is showing. Otherwise opening restarts a
	/// 0.15-second fade from 0 to the target alpha, and closing stops the fade and hides the
	/// background.
	/// </summary>
	private void ComponentBgControl(bool m_Enable)
	{
		if (SceneManager.Instance().m_HomeSceneObject.activeInHierarchy)
		{
			bool flag = true;
			if (UIManager.Instance().isUIShow(GAMEUI.UI_ENCHANT))
			{
				flag = false;
			}
			if (UIManager.Instance().isUIShow(GAMEUI.UI_BUILDING_DEPOT))
			{
				flag = false;
			}
			if (UIManager.Instance().isUIShow(GAMEUI.UI_SOCIATY))
			{
				flag = false;
			}
			if (flag)
			{
				MainUI_ArrowPanelBg.SetActive(value: false);
				return;
			}
		}
		if (m_TweenAlpha == null)
		{
			m_TweenAlpha = MainUI_ArrowPanelBg.AddComponent<TweenAlpha>();
		}
		if (m_Enable)
		{
			((Behaviour)m_TweenAlpha).enabled = true;
			m_TweenAlpha.duration = 0.15f;
			m_TweenAlpha.from = 0f;
			m_TweenAlpha.to = 0.88235295f;
			m_TweenAlpha.ResetToBeginning();
		}
		else
		{
			((Behaviour)m_TweenAlpha).enabled = false;
		}
		MainUI_ArrowPanelBg.SetActive(m_Enable);
	}

	/// <summary>
	/// Debounce for the column toggle: after a toggle, m_TimeCount adds frame time, and once it
	/// passes m_TimeMax (0.3 s) toggles are allowed again. Update calls it, so it pauses while the
	/// panel is disabled or when Update returns early.
	/// </summary>
	private void UpdateTime()
	{
		if (m_TimeCountEnable)
		{
			m_TimeCount += Time.deltaTime;
			if (m_TimeCount > m_TimeMax)
			{
				m_TimeCount = 0f;
				m_MainUI_arrowhead_ButtonEnable = true;
				m_TimeCountEnable = false;
			}
		}
	}

	/// <summary>
	/// Fills the gold-touch window. It shows the next use's diamond price, the gold gained as
	/// s_goldhand_GameMoney plus s_goldhand_GrowValue times the player level, and the uses left out
	/// of the daily limit. Example: base 1000, growth 50 and level 20 show 2000. With no uses left,
	/// price and reward hide and the VIP hint shows.
	/// </summary>
	private void UpdateGold()
	{
		goldhand_config goldhand_config = ((MainUIData.Instance().number >= DataManager.s_goldhand_config_diamond.Count) ? ((goldhand_config)DataManager.s_goldhand_config_diamond[10]) : ((goldhand_config)DataManager.s_goldhand_config_diamond[MainUIData.Instance().number + 1]));
		DiamondNumber.GetComponent<UILabel>().text = goldhand_config.diamond.ToString();
		GoldNumber.GetComponent<UILabel>().text = (DataManager.s_goldhand_GameMoney + DataManager.s_goldhand_GrowValue * HeroData.s_heroData.m_Level).ToString();
		vip_config vip_config = DataManager.s_vip_config[RechargeUIData.Instance().vipLevel];
		EnableNumber.GetComponent<UILabel>().text = TextIndex.MAINUI_1238_0 + (vip_config.dayGoldhandNum - MainUIData.Instance().number) + " / " + vip_config.dayGoldhandNum;
		if (vip_config.dayGoldhandNum - MainUIData.Instance().number > 0)
		{
			VIPLevelUp.gameObject.SetActive(value: false);
			DiamondNumber.SetActive(value: true);
			GoldNumber.SetActive(value: true);
			DiamondIcon.SetActive(value: true);
			GoldIcon.SetActive(value: true);
			goldArrow.SetActive(value: true);
			UseLabel.GetComponent<UILabel>().text = TextIndex.GoldFigerOneTime;
		}
		else
		{
			VIPLevelUp.gameObject.SetActive(value: true);
			DiamondNumber.SetActive(value: false);
			GoldNumber.SetActive(value: false);
			DiamondIcon.SetActive(value: false);
			GoldIcon.SetActive(value: false);
			goldArrow.SetActive(value: false);
			UseLabel.GetComponent<UILabel>().text = TextIndex.MAINUI_1245_0;
		}
	}

	/// <summary>
	/// Polls the MainUIData flags each frame, applying and clearing each request in a fixed order,
	/// then runs the fades, timers and counter animations. Two branches return early: 512 bank 0
	/// when the hero menu is already current, and int.MinValue bank 0 when reopening is blocked.
	/// Both skip everything later in that frame, including the debounce timer and counter
	/// animations.
	/// </summary>
	private void Update()
	{
		if (MainUIData.s_RefreshFriendData)
		{
			m_ASFriends.Refresh();
			MainUIData.s_RefreshFriendData = false;
		}
		// Runs the hero red-point check once and marks it done.
		if (!MainUIData.Instance().hascheckAllRed)
		{
			HeroUIData.Instance().CheckAllRedPoint();
			MainUIData.Instance().hascheckAllRed = true;
		}
		if (GameManager.sCreateBuildCD > 0f)
		{
			if (!((Component)BuildTimeCD).gameObject.activeSelf)
			{
				((Component)BuildTimeCD).gameObject.SetActive(value: true);
			}
			BuildTimeCD.text = TimeTools.GetTime((int)GameManager.sCreateBuildCD);
		}
		else if (((Component)BuildTimeCD).gameObject.activeSelf)
		{
			((Component)BuildTimeCD).gameObject.SetActive(value: false);
		}
		// 16384 bank 1 shows the small level tip with the city data; 32768 bank 1 below hides it
		// together with the detailed panel.
		if (MainUIData.Instance().CheckFlag(16384, 1))
		{
			MainUI_Level_Tip.SetActive(value: true);
			m_LevelTip_Icon.spriteName = CityUIData.m_Icon;
			m_LevelTip_Name.text = CityUIData.m_Title;
			m_LevelTip_Level.text = TextIndex.PLAY_BUILDING_OPEN.Replace("{x}", CityUIData.m_level.ToString());
			MainUIData.Instance().ClearFlag(16384, 1);
		}
		// 2097152 bank 1 re-evaluates the level gates after a level change; the flag is cleared
		// only once the library button exists.
		if (MainUIData.Instance().CheckFlag(2097152, 1))
		{
			if (MainUI_Library_Button != null)
			{
				LevelUpCheck();
				MainUIData.Instance().ClearFlag(2097152, 1);
			}
			int appSwitchOpenLevel = DataManager.GetAppSwitchOpenLevel(DataManager.APP_SWITCH_TYPE.ZHUSHOU);
			if (HeroData.s_heroData.m_Level > appSwitchOpenLevel)
			{
				MainUI_ZhuShow_Button.gameObject.SetActive(value: false);
			}
			else
			{
				MainUI_ZhuShow_Button.gameObject.SetActive(value: true);
			}
		}
		if (MainUIData.Instance().CheckFlag(32768, 1))
		{
			MainUI_Level_Tip.SetActive(value: false);
			m_LevelTipPanel.SetActive(value: false);
			MainUIData.Instance().ClearFlag(32768, 1);
		}
		// Fills the detailed panel; m_Des2, when not empty, replaces the open-level line. All four
		// tweens restart from their beginning, so the panel animates in each time.
		if (MainUIData.Instance().CheckFlag(65536, 1))
		{
			m_LevelTipPanel.SetActive(value: true);
			m_LevelTip_Icon2.spriteName = CityUIData.m_Icon;
			m_LevelTip_Name2.text = CityUIData.m_Title;
			if (string.IsNullOrEmpty(CityUIData.m_Des2))
			{
				m_LevelTip_Level2.text = TextIndex.PLAY_BUILDING_OPEN.Replace("{x}", CityUIData.m_level.ToString());
			}
			else
			{
				m_LevelTip_Level2.text = CityUIData.m_Des2;
			}
			m_LevelTip_Des.text = CityUIData.m_Des;
			if (m_LevelTipTween != null)
			{
				((Behaviour)m_LevelTipTween).enabled = true;
				m_LevelTipTween.ResetToBeginning();
			}
			if (m_LevelTipTween4 != null)
			{
				((Behaviour)m_LevelTipTween4).enabled = true;
				m_LevelTipTween4.ResetToBeginning();
			}
			if (m_LevelTipTween2 != null)
			{
				((Behaviour)m_LevelTipTween2).enabled = true;
				m_LevelTipTween2.ResetToBeginning();
			}
			if (m_LevelTipTween3 != null)
			{
				((Behaviour)m_LevelTipTween3).enabled = true;
				m_LevelTipTween3.ResetToBeginning();
			}
			MainUIData.Instance().ClearFlag(65536, 1);
		}
		// 512 bank 1 hides the friend red point and 256 bank 1 shows it. The red point object is
		// looked up on first use and kept, and FriendUIData.mShowRedPoint mirrors the state.
		if (MainUIData.Instance().CheckFlag(512, 1))
		{
			if (MainUI_friend_RedPoint == null)
			{
				MainUI_friend_RedPoint = ((Component)MainUI_friend_Button.gameObject.transform.FindChild("RedPoint")).gameObject;
			}
			MainUI_friend_RedPoint.SetActive(value: false);
			FriendUIData.Instance().mShowRedPoint = false;
			MainUIData.Instance().ClearFlag(512, 1);
		}
		if (MainUIData.Instance().CheckFlag(256, 1))
		{
			if (MainUI_friend_RedPoint == null)
			{
				MainUI_friend_RedPoint = ((Component)MainUI_friend_Button.gameObject.transform.FindChild("RedPoint")).gameObject;
			}
			MainUI_friend_RedPoint.SetActive(value: true);
			FriendUIData.Instance().mShowRedPoint = true;
			MainUIData.Instance().ClearFlag(256, 1);
		}
		// 1024 bank 1 hides most of the HUD and moves the background sprite under TopRight's
		// LeftOffset. 2048 bank 1 restores everything, and 4096 bank 1 restores all but the
		// top-left group and top bar.
		if (MainUIData.Instance().CheckFlag(1024, 1))
		{
			TopLeftObject.gameObject.SetActive(value: false);
			MainUI_BottomOffset.gameObject.SetActive(value: false);
			BottomLeftObject.gameObject.SetActive(value: false);
			MainUI_Top.gameObject.SetActive(value: false);
			mMainUIBG.gameObject.transform.parent = mTopRight_LeftOffset.transform;
			// Cycling the sprite off and on runs its disable and enable handling again under the
			// new parent.
			mMainUIBG.gameObject.SetActive(value: false);
			mMainUIBG.gameObject.SetActive(value: true);
			MainUIData.Instance().ClearFlag(1024, 1);
		}
		// 8192 bank 1 reopens the power window after a purchase, with the buy-again label.
		if (MainUIData.Instance().CheckFlag(8192, 1))
		{
			MainUIData.Instance().ClearFlag(8192, 1);
			PowerBG.SetActive(value: true);
			MainUIData.Instance().SetFlag(256, 0);
			OnClickZhanShuFlagPower();
			PowerBuyLabel.text = TextIndex.TILI_ADD_BUY_AGAIN;
		}
		// 4194304 bank 1 swaps a highlighted button back: changeIcon 0 restores the battle sprite
		// and its effect, and 1 restores the discovery sprite.
		if (MainUIData.Instance().CheckFlag(4194304, 1))
		{
			if (MainUIData.Instance().changeIcon == 0)
			{
				MainUI_battle_Button.spriteName = "MainUI_battle";
				((Component)((Component)MainUI_battle_Button).gameObject.transform.FindChild("Effect/ui_zhanyihuo")).gameObject.SetActive(value: true);
			}
			else if (MainUIData.Instance().changeIcon == 1)
			{
				MainUI_Discovery_Button.spriteName = "MainUI_discovery";
			}
		}
		if (MainUIData.Instance().CheckFlag(2048, 1))
		{
			MainUI_Top.gameObject.SetActive(value: true);
			TopLeftObject.gameObject.SetActive(value: true);
			MainUI_BottomOffset.gameObject.SetActive(value: true);
			BottomLeftObject.gameObject.SetActive(value: true);
			mMainUIBG.gameObject.transform.parent = TopRightObject.transform;
			mMainUIBG.gameObject.SetActive(value: false);
			mMainUIBG.gameObject.SetActive(value: true);
			MainUIData.Instance().ClearFlag(2048, 1);
		}
		if (MainUIData.Instance().CheckFlag(4096, 1))
		{
			MainUI_BottomOffset.gameObject.SetActive(value: true);
			BottomLeftObject.gameObject.SetActive(value: true);
			mMainUIBG.gameObject.transform.parent = TopRightObject.transform;
			mMainUIBG.gameObject.SetActive(value: false);
			mMainUIBG.gameObject.SetActive(value: true);
			MainUIData.Instance().ClearFlag(4096, 1);
		}
		// 512 bank 0 switches to the hero menu. If it is already current, only the packing config
		// runs and Update returns here for this frame. Otherwise a waiting UI shows while the hero
		// background is loaded, or reinitialised when it already exists.
		if (MainUIData.Instance().CheckFlag(512, 0))
		{
			if (MainUIData.curSelectUI == MENU_UI_TYPE.MENU_UI_HERO)
			{
				MainUIData.Instance().PanelOpenPackupConfig();
				MainUIData.Instance().ClearFlag(512, 0);
				return;
			}
			MainUIData.curSelectUI = MENU_UI_TYPE.MENU_UI_HERO;
			UIManager.Instance().CloseUI(GAMEUI.UI_BUILDING_FUNCTION, false, false);
			SceneManager.Instance().BackUpdateCurSceneCamera();
			WaitingUIData.Instance().ShowWaitingUI(null, -1);
			if (HeroUIData.HeroActorObject == null)
			{
				ResManager.Instance().LoadheroActorbg(TextManager.GetUIDataPath("UI/UIData/UI_HeroActorBg"), -1);
			}
			else
			{
				HeroUIData.Instance().InitHeroActorBg();
			}
			MainUIData.Instance().ClearFlag(512, 0);
		}
		// 4 bank 1 opens the power window. Flags 2, 131072 and 262144 in bank 1 show the use
		// dialog for power goods 9000, 9003 and 9004, with {x} replaced by the item name and {y}
		// by its power.
		if (MainUIData.Instance().CheckFlag(4, 1))
		{
			MainUIData.Instance().ClearFlag(4, 1);
			OnAddPower();
		}
		if (MainUIData.Instance().CheckFlag(2, 1))
		{
			MainUIData.Instance().ClearFlag(2, 1);
			goods_power goods_power = (goods_power)DataManager.Instance().GetGoodsFromID(9000);
			string infor = TextIndex.POWER_USE_1.Replace("{x}", goods_power.name).Replace("{y}", goods_power.power.ToString());
			UIManager.Instance().ShowAddAttr(9000, TextIndex.POWER_USE_TITTLE, infor);
		}
		if (MainUIData.Instance().CheckFlag(131072, 1))
		{
			MainUIData.Instance().ClearFlag(131072, 1);
			goods_power goods_power2 = (goods_power)DataManager.Instance().GetGoodsFromID(9003);
			string infor2 = TextIndex.POWER_USE_1.Replace("{x}", goods_power2.name).Replace("{y}", goods_power2.power.ToString());
			UIManager.Instance().ShowAddAttr(9003, TextIndex.POWER_USE_TITTLE, infor2);
		}
		if (MainUIData.Instance().CheckFlag(262144, 1))
		{
			MainUIData.Instance().ClearFlag(262144, 1);
			goods_power goods_power3 = (goods_power)DataManager.Instance().GetGoodsFromID(9004);
			string infor3 = TextIndex.POWER_USE_1.Replace("{x}", goods_power3.name).Replace("{y}", goods_power3.power.ToString());
			UIManager.Instance().ShowAddAttr(9004, TextIndex.POWER_USE_TITTLE, infor3);
		}
		// 536870912 bank 0 leaves for a battle record playback. The level scene is exited, the
		// level and main UIs closed, and the origin (city, PVP best or rank list) stored in
		// BattleManager statics. m_IsLeft is true when the record's attacker is this player.
		if (MainUIData.Instance().CheckFlag(536870912, 0))
		{
			if (LevelUIData.Instance().s_LevelUI != null && ((Component)LevelUIData.Instance().s_LevelUI).gameObject.activeInHierarchy)
			{
				LevelUIData.Instance().s_LevelUI.ExitLevelScence();
				LevelUIData.Instance().s_LevelUI.NotOpenMenu = true;
			}
			UIManager.Instance().CloseUI(GAMEUI.UI_LEVEL, false, false);
			UIManager.Instance().CloseUI(GAMEUI.UI_MAIN, false, false);
			if (UIManager.Instance().GetUIObject(GAMEUI.UI_CITY, false).activeSelf)
			{
				UIManager.Instance().CloseUI(GAMEUI.UI_CITY, false, false);
				BattleManager.s_RecordFromeCity = true;
			}
			else
			{
				BattleManager.s_RecordFromeCity = false;
			}
			if (UIManager.Instance().isUIShow(GAMEUI.UI_PVPBEST))
			{
				BattleManager.s_RecordFromZuiQiang = true;
				UIManager.Instance().CloseUI(GAMEUI.UI_PVPBEST, false, false);
			}
			else if (UIManager.Instance().isUIShow(GAMEUI.UI_RANKLIST))
			{
				BattleManager.s_RecordFromRank = true;
				UIManager.Instance().CloseUI(GAMEUI.UI_RANKLIST, false, false);
			}
			else
			{
				BattleManager.s_RecordFromZuiQiang = false;
				BattleManager.s_RecordFromRank = false;
			}
			GameStateManager.Instance().SetState(GAMESTATE.LOADING, 8);
			BattleManager.Instance().m_IsLeft = ArenaUIData.Instance().m_RecordAttackPlayer.id == HeroData.s_heroData.m_RoleID;
			MainUIData.Instance().ClearFlag(536870912, 0);
			LevelUIData.Instance().SetFlag(8192, 1);
		}
		// 256 bank 0 keeps the power window's labels current while power is below 59 + level.
		// Every 360 real seconds past recoverTime add one power and move recoverTime on by 360;
		// flag 32768 in bank 0 then animates the label from srcPower.
		if (MainUIData.Instance().CheckFlag(256, 0))
		{
			vip_config vip_config = DataManager.s_vip_config[RechargeUIData.Instance().vipLevel];
			YetCount.GetComponent<UILabel>().text = MainUIData.Instance().powerCount + "/" + vip_config.dayBuyPowerNum;
			int remainCount = vip_config.dayBuyPowerNum - MainUIData.Instance().powerCount;
			PowerBuyNum.GetComponent<UILabel>().text = remainCount + "/" + vip_config.dayBuyPowerNum;
			PowerVIP.text = RechargeUIData.Instance().vipLevel.ToString();
			int powerIndex = MainUIData.Instance().powerCount;
			// The price row for the next purchase is powerCount + 1; while that row is null, the
			// index walks back to lower rows.
			power_diamond power_diamond = (power_diamond)DataManager.s_power_diamond[powerIndex + 1];
			while (power_diamond == null && powerIndex >= 0)
			{
				powerIndex--;
				power_diamond = (power_diamond)DataManager.s_power_diamond[powerIndex + 1];
			}
			Power.text = power_diamond.diamond.ToString();
			PowerCost.text = DataManager.s_base_config_Power.ToString();
			if (HeroData.s_heroData.m_Power < 59 + HeroData.s_heroData.m_Level)
			{
				if (Time.realtimeSinceStartup - MainUIData.Instance().recoverTime > 360f)
				{
					MainUIData.Instance().recoverTime += 360f;
					srcPower = HeroData.s_heroData.m_Power;
					HeroData.s_heroData.m_Power++;
					MainUIData.Instance().SetFlag(32768, 0);
				}
				else
				{
					// Worked example: recoverTime 100 and now 260 leave 200 s, so NextTime reads
					// 03:20. With PowerMax 70 and power 50, minutes become 3 + 20 * 6 = 123, that
					// is 2 h 3 min, and AllTime reads 02:03:20.
					int hours = 0;
					int minutes = (int)(360f - Time.realtimeSinceStartup + MainUIData.Instance().recoverTime) / 60;
					int seconds = (int)(360f - Time.realtimeSinceStartup + MainUIData.Instance().recoverTime) % 60;
					NextTime.GetComponent<UILabel>().text = "0" + minutes;
					if (seconds < 10)
					{
						UILabel nextTimeLabel = NextTime.GetComponent<UILabel>();
						nextTimeLabel.text = nextTimeLabel.text + ":0" + seconds;
						AllTime.GetComponent<UILabel>().text = ":0" + seconds;
					}
					else
					{
						UILabel nextTimeLabel = NextTime.GetComponent<UILabel>();
						nextTimeLabel.text = nextTimeLabel.text + ":" + seconds;
						AllTime.GetComponent<UILabel>().text = ":" + seconds;
					}
					minutes += (HeroData.s_heroData.m_PowerMax - HeroData.s_heroData.m_Power) * 6;
					hours = minutes / 60;
					minutes %= 60;
					if (minutes < 10)
					{
						AllTime.GetComponent<UILabel>().text = ":0" + minutes + AllTime.GetComponent<UILabel>().text;
					}
					else
					{
						AllTime.GetComponent<UILabel>().text = ":" + minutes + AllTime.GetComponent<UILabel>().text;
					}
					if (hours < 10)
					{
						AllTime.GetComponent<UILabel>().text = "0" + hours + AllTime.GetComponent<UILabel>().text;
					}
					else
					{
						AllTime.GetComponent<UILabel>().text = hours + AllTime.GetComponent<UILabel>().text;
					}
				}
			}
			else
			{
				// At or above the threshold the window stops updating and both timers show zeros.
				MainUIData.Instance().ClearFlag(256, 0);
				AllTime.GetComponent<UILabel>().text = "00:00:00";
				NextTime.GetComponent<UILabel>().text = "00:00";
			}
		}
		// Camera fly-through. On the first frame the animator is off, the HUD is hidden, camera
		// movement is disabled and state 0 plays from its start. While the clip runs (normalized
		// time below 1), the mark is invisible and the cover shown. Once it ends, only a guide
		// running at index 4 moves the camera home and hands over to the bSetRaoChangOver fade;
		// otherwise bSetRaoChang stays set.
		if (MainUIData.Instance().bSetRaoChang)
		{
			Animator animator = ((Component)CameraManager.Instance().m_Camera).gameObject.GetComponent<Animator>();
			AnimatorStateInfo stateInfo = animator.GetCurrentAnimatorStateInfo(0);
			if (!((Behaviour)animator).enabled)
			{
				if (TopLeftObject != null)
				{
					TopLeftObject.SetActive(value: false);
				}
				if (TopRightObject != null)
				{
					TopRightObject.SetActive(value: false);
				}
				if (BottomLeftObject != null)
				{
					BottomLeftObject.SetActive(value: false);
				}
				MainUI_Top.SetActive(value: false);
				((Behaviour)CameraManager.Instance().m_cameraMove).enabled = false;
				animator.Play(0);
				// Update(0) applies the first pose at once instead of on the next frame.
				animator.Update(0f);
				((Behaviour)animator).enabled = true;
				if (BuildFunctionPanel._instance != null)
				{
					((Component)BuildFunctionPanel._instance).gameObject.SetActive(value: false);
				}
			}
			if (((Behaviour)animator).enabled && stateInfo.normalizedTime < 1f)
			{
				m_Mark.alpha = 0f;
				m_Cover.SetActive(value: true);
			}
			else if (GuideManager.CheckGuideRuning() && GuideManager.sGuideManager.mCurGuideIndex == 4)
			{
				if (((Behaviour)animator).enabled)
				{
					CameraManager.Instance().ChangeCameraTo(0f, SceneManager.Instance().m_homeData, 0);
				}
				((Behaviour)animator).enabled = false;
				MainUIData.Instance().bSetRaoChang = false;
				MainUIData.Instance().bSetRaoChangOver = true;
				MainUIData.Instance().m_MarkTime = 0f;
			}
		}
		// Fades the mark from alpha 1 to 0.0018 over m_MaxMarkTime seconds with the cover up, then
		// restores the HUD and advances guide index 4. Example: MaxMarkTime 2 and MarkTime 1 give
		// alpha 0.5009.
		if (MainUIData.Instance().bSetRaoChangOver)
		{
			CameraManager.Instance().m_Camera.fieldOfView = 30f;
			((Behaviour)CameraManager.Instance().m_cameraMove).enabled = true;
			MainUIData.Instance().m_MarkTime += Time.deltaTime;
			if (MainUIData.Instance().m_MarkTime >= MainUIData.Instance().m_MaxMarkTime)
			{
				m_Mark.alpha = 0.0018f;
				if (TopLeftObject != null)
				{
					TopLeftObject.SetActive(value: true);
				}
				if (TopRightObject != null)
				{
					TopRightObject.SetActive(value: true);
				}
				if (BottomLeftObject != null)
				{
					BottomLeftObject.SetActive(value: true);
				}
				MainUI_Top.SetActive(value: true);
				m_Cover.SetActive(value: false);
				MainUIData.Instance().bSetRaoChangOver = false;
				if (GuideManager.CheckGuideRuning() && GuideManager.sGuideManager.mCurGuideIndex == 4)
				{
					GuideManager.sGuideManager.Next();
				}
				if (BuildFunctionPanel._instance != null)
				{
					((Component)BuildFunctionPanel._instance).gameObject.SetActive(value: true);
				}
			}
			else
			{
				m_Cover.SetActive(value: true);
				m_Mark.alpha = Mathf.Lerp(1f, 0.0018f, MainUIData.Instance().m_MarkTime / MainUIData.Instance().m_MaxMarkTime);
			}
		}
		// Same fade on first entry. When it ends it also re-checks every build collect function
		// and opens NewGuide2 if guide step 29 is recorded. It then applies stored building server
		// messages, shows the build panel and, outside a guide, opens the activity entrance once.
		if (MainUIData.Instance().bFirstShow)
		{
			CameraManager.Instance().m_Camera.fieldOfView = 30f;
			((Behaviour)CameraManager.Instance().m_cameraMove).enabled = true;
			MainUIData.Instance().m_MarkTime += Time.deltaTime;
			if (MainUIData.Instance().m_MarkTime >= MainUIData.Instance().m_MaxMarkTime)
			{
				m_Mark.alpha = 0.0018f;
				MainUIData.Instance().bFirstShow = false;
				if (TopLeftObject != null)
				{
					TopLeftObject.SetActive(value: true);
				}
				if (TopRightObject != null)
				{
					TopRightObject.SetActive(value: true);
				}
				if (BottomLeftObject != null)
				{
					BottomLeftObject.SetActive(value: true);
				}
				MainUI_Top.SetActive(value: true);
				if (BuildFunctionPanel._instance != null && BuildFunctionPanel._instance.mList.size > 0)
				{
					foreach (BuildFunciton buildFunction in BuildFunctionPanel._instance.mList)
					{
						buildFunction.CheckCollectFunction();
					}
				}
				if (GuideManager.sGuideMark.GetStep(29, false) != -1)
				{
					GuideManager.SetGuideOpen(GuideType.Guide_NewGuide2, null);
				}
				// Stored messages are applied only when building presence matches the sociaty
				// state: with no sociaty, 1028 present and 1027 absent; with one, 1027 present and
				// 1028 absent. Entry 0 is read as a clean response and entry 1 as a build
				// response, each applied only when its result is 1. The list is cleared either
				// way.
				if (TouchManager.sServerMessage.Count > 0)
				{
					bool flag = false;
					Building building1027 = TouchManager.GetBuilding(1027);
					Building building1028 = TouchManager.GetBuilding(1028);
					if (HeroData.s_heroData.m_SociatyID.Length == 0)
					{
						if (building1028 != null && building1027 == null)
						{
							flag = true;
						}
					}
					else if (building1027 != null && building1028 == null)
					{
						flag = true;
					}
					if (flag)
					{
						build.C0305_BuildCleanRespMessage cleanResp = (build.C0305_BuildCleanRespMessage)TouchManager.sServerMessage[0];
						if (cleanResp.result == 1)
						{
							TouchManager.sTouchManager.ClearOK(cleanResp.buildId);
						}
						build.C0303_BuildNewRespMessage newResp = (build.C0303_BuildNewRespMessage)TouchManager.sServerMessage[1];
						if (newResp.result == 1)
						{
							TouchManager.sTouchManager.SetCreateOK(newResp.buildId);
						}
						TouchManager.sTouchManager.NotTouchBG.gameObject.SetActive(value: true);
					}
					TouchManager.sServerMessage.Clear();
				}
				UIManager.Instance().ShowUI(GAMEUI.UI_BUILD_PANEL, HidenUIType.NO);
				m_Cover.SetActive(value: false);
				if (GameManager.s_ShowHuoDong && !GuideManager.CheckGuideRuning())
				{
					GoToDataManager.Instance().ActivityUIEntrance();
				}
				GameManager.s_ShowHuoDong = false;
			}
			else
			{
				m_Cover.SetActive(value: true);
				m_Mark.alpha = Mathf.Lerp(1f, 0.0018f, MainUIData.Instance().m_MarkTime / MainUIData.Instance().m_MaxMarkTime);
			}
		}
		// Enter-show skips the fade and drops the mark to its faint alpha at once.
		if (MainUIData.Instance().bEnterShow)
		{
			m_Mark.alpha = 0.0018f;
			MainUIData.Instance().bEnterShow = false;
		}
		UpdateTime();
		// 65536 bank 0 resets the panel. It hides gold touch and hero show and refreshes the role
		// labels. Every shown convert item is hidden and moved to the convertList pool before the
		// scroll view resets.
		if (MainUIData.Instance().CheckFlag(65536, 0))
		{
			GoldTouch.SetActive(value: false);
			ShowHero.SetActive(value: false);
			// A role name equal to the role id as text is shown as empty.
			if (HeroData.s_heroData.m_RoleName == HeroData.s_heroData.m_RoleID.ToString())
			{
				((Component)m_MainUI_RoleName).GetComponent<UILabel>().text = string.Empty;
			}
			else
			{
				((Component)m_MainUI_RoleName).GetComponent<UILabel>().text = HeroData.s_heroData.m_RoleName;
			}
			m_MainUI_RoleLevel.text = HeroData.s_heroData.m_Level.ToString();
			m_MainUI_RoleVIPLevel.text = RechargeUIData.Instance().vipLevel.ToString();
			m_MainUI_RoleIcon.spriteName = HeadUIData.Instance().HeadID.ToString();
			m_MainUI_RoleBgIcon.spriteName = HeadUIData.Instance().BorderID.ToString();
			for (int i = 0; i < ConvertList.size; i++)
			{
				GameObject convertItem = ConvertList[i];
				convertItem.SetActive(value: false);
				convertList.Add(convertItem);
			}
			ScrollView.GetComponent<UIScrollView>().ResetPosition();
			ConvertList.Clear();
			MainUIData.Instance().ClearFlag(65536, 0);
			HintManager.Instance().RefreshMainMenuPoint();
		}
		// Plain show and hide requests: 64/128 in bank 1 for the top-right group, 8/16 in bank 0
		// for the bottom-left group, and 1/2 in bank 0 for the column's BottomOffset.
		if (MainUIData.Instance().CheckFlag(64, 1))
		{
			TopRightObject.SetActive(value: true);
			MainUIData.Instance().ClearFlag(64, 1);
		}
		if (MainUIData.Instance().CheckFlag(128, 1))
		{
			TopRightObject.SetActive(value: false);
			MainUIData.Instance().ClearFlag(128, 1);
		}
		if (MainUIData.Instance().CheckFlag(8, 0))
		{
			BottomLeftObject.SetActive(value: true);
			MainUIData.Instance().ClearFlag(8, 0);
		}
		if (MainUIData.Instance().CheckFlag(16, 0))
		{
			BottomLeftObject.SetActive(value: false);
			MainUIData.Instance().ClearFlag(16, 0);
		}
		if (MainUIData.Instance().CheckFlag(1, 0))
		{
			MainUI_BottomOffset.SetActive(value: true);
			MainUIData.Instance().ClearFlag(1, 0);
		}
		if (MainUIData.Instance().CheckFlag(2, 0))
		{
			MainUI_BottomOffset.SetActive(value: false);
			MainUIData.Instance().ClearFlag(2, 0);
		}
		// 32 bank 0 shows the top-left HUD, chat and activity, and opens the column instantly
		// through GuideComponentSetUp.
		if (MainUIData.Instance().CheckFlag(32, 0))
		{
			TopLeftObject.SetActive(value: true);
			MainUI_Top.SetActive(value: true);
			GuideComponentSetUp();
			MainUI_ArrowPanelBg.SetActive(value: false);
			MainUI_chat_Button.SetActive(value: true);
			MainUI_activity_Button.SetActive(value: true);
			MainUIData.Instance().ClearFlag(32, 0);
		}
		// 64 bank 0 hides the top-left HUD. In the city menu the chat button shows unless
		// IsInHeroUI was set, which is cleared either way; elsewhere chat is hidden.
		if (MainUIData.Instance().CheckFlag(64, 0))
		{
			TopLeftObject.SetActive(value: false);
			MainUI_Top.SetActive(value: false);
			if (MainUIData.curSelectUI == MENU_UI_TYPE.MENU_UI_CITY)
			{
				if (!IsInHeroUI)
				{
					MainUI_chat_Button.SetActive(value: true);
				}
				IsInHeroUI = false;
			}
			else
			{
				MainUI_chat_Button.SetActive(value: false);
			}
			MainUI_activity_Button.SetActive(value: false);
			MainUIData.Instance().ClearFlag(64, 0);
		}
		// int.MinValue bank 0 asks to reopen the column. Outside a guide it is dropped, and Update
		// returns for this frame, when the player packed the column by hand.
		if (MainUIData.Instance().CheckFlag(int.MinValue, 0))
		{
			if (!GuideManager.CheckGuideRuning() && !m_AutoOpenMenu)
			{
				MainUIData.Instance().ClearFlag(int.MinValue, 0);
				return;
			}
			GuideComponentSetUp();
			if (!MainUI_battle_Button.spriteName.Equals("MainUI_H_battle"))
			{
				MainUI_battle_Button.spriteName = ((MainUIData.curSelectUI == MENU_UI_TYPE.MENU_UI_CITY && CampaignUIData.s_WantedLevelID != -1) ? "backCity" : "MainUI_battle");
			}
			if (!MainUI_Discovery_Button.spriteName.Equals("MainUI_H_discovery"))
			{
				MainUI_Discovery_Button.spriteName = ((MainUIData.curSelectUI == MENU_UI_TYPE.MENU_UI_CITY && CampaignUIData.s_WantedLevelID == -1 && !MapSystem.m_pWanFaObj.activeSelf) ? "backCity" : "MainUI_discovery");
			}
			MainUI_trail_Button.spriteName = ((MainUIData.curSelectUI == MENU_UI_TYPE.MENU_UI_CITY && CampaignUIData.s_WantedLevelID == -1 && !MapSystem.m_pDiTuObj.activeSelf) ? "backCity" : "MainUI_trail");
			MainUI_battle_Button.MakePixelPerfect();
			MainUI_trail_Button.MakePixelPerfect();
			MainUI_Discovery_Button.MakePixelPerfect();
			if (MainUI_Task_SPrite != null)
			{
				((Behaviour)MainUI_Task_SPrite).enabled = false;
				((Behaviour)MainUI_Task_SPrite).enabled = true;
			}
			SetMainUIRed();
			MainUIData.Instance().ClearFlag(int.MinValue, 0);
		}
		// 4 bank 0 packs the column instantly.
		if (MainUIData.Instance().CheckFlag(4, 0))
		{
			PackupComponentSetUp();
			MainUIData.Instance().ClearFlag(4, 0);
		}
		// 1073741824 bank 0 refreshes only the role name, with the same empty-name rule as above.
		if (MainUIData.Instance().CheckFlag(1073741824, 0))
		{
			if (HeroData.s_heroData.m_RoleName == HeroData.s_heroData.m_RoleID.ToString())
			{
				((Component)m_MainUI_RoleName).GetComponent<UILabel>().text = string.Empty;
			}
			else
			{
				((Component)m_MainUI_RoleName).GetComponent<UILabel>().text = HeroData.s_heroData.m_RoleName;
			}
			MainUIData.Instance().ClearFlag(1073741824, 0);
		}
		// Keeps the shown hero model animating by replaying idle whenever nothing is playing.
		if (MainUIData.Instance().HeroModel != null && !MainUIData.Instance().HeroModel.animation.isPlaying)
		{
			MainUIData.Instance().HeroModel.animation.Play("idle");
		}
		// 67108864 bank 0 starts the hero show. A separate camera, created once, draws on top
		// (depth 18, depth-only clear) and renders only layer 29 (536870912 is 1 << 29), the layer
		// the ground effect is moved to. The main camera's transform is saved and zeroed, its view
		// set to 45 degrees and culling bit 17 added; OnClickHeroBG undoes this.
		if (MainUIData.Instance().CheckFlag(67108864, 0))
		{
			if (vidiconHero == null)
			{
				vidiconHero = new GameObject("vidiconHero");
				Camera heroCamera = vidiconHero.AddComponent<Camera>();
				heroCamera.depth = 18f;
				heroCamera.cullingMask = 536870912;
				heroCamera.clearFlags = CameraClearFlags.Depth;
				ResManager.Instance().LoadHeroActorStarEffect1("Effect/skill/shengxingchenggong/shengxingchenggong", vidiconHero);
			}
			else
			{
				vidiconHero.SetActive(value: true);
			}
			if (mShowHeroEffect == null)
			{
				mShowHeroEffect = UnityEngine.Object.Instantiate(Resources.Load("Effect/UI/jiaosediguang/jiaosediguang")) as GameObject;
				UtilTools.SetLayer(mShowHeroEffect, 29, true);
			}
			mShowHeroEffect.gameObject.SetActive(value: false);
			ShowHero.SetActive(value: true);
			FlashPanelAlphaTweens[0].ResetToBeginning();
			((Behaviour)FlashPanelAlphaTweens[0]).enabled = true;
			((Behaviour)FlashPanelAlphaTweens[1]).enabled = false;
			FlashPanel.SetActive(value: true);
			// ShowHero and FlashPanel are moved to layers 20 and 21 through
			// MainUIData.ChangeLayer.
			MainUIData.Instance().ChangeLayer(ShowHero, 20);
			MainUIData.Instance().ChangeLayer(FlashPanel, 21);
			// Cleared here, so OnClickHeroBG ignores clicks until the flag is set again.
			MainUIData.AltarHeroLoadFinesh = false;
			ActorData actorData = ActorDataManager.Instance().GetActorData(MainUIData.Instance().heroID);
			// Requests the model load; the 33554432 bank-0 step places the model once
			// MainUIData.HeroModel is set.
			ResManager.Instance().LoadHeroModel("Actor/" + actorData.m_ResID + "/" + actorData.m_ResID);
			mShowHeroUI.Init(actorData.m_ID);
			mCameraPosTemp = ((Component)Camera.main).gameObject.transform.position;
			mCameraRotTemp = ((Component)Camera.main).gameObject.transform.eulerAngles;
			((Component)Camera.main).gameObject.transform.position = Vector3.zero;
			((Component)Camera.main).gameObject.transform.eulerAngles = Vector3.zero;
			Camera.main.fieldOfView = 45f;
			Camera.main.cullingMask |= 131072;
			// Hides HUD groups by ui value: cases 1 and 5 keep the top-left group, and other
			// listed cases also hide the building function.
			switch (MainUIData.Instance().ui)
			{
			case 0:
			{
				BottomLeftObject.gameObject.SetActive(value: false);
				TopRightObject.gameObject.SetActive(value: false);
				TopLeftObject.gameObject.SetActive(value: false);
				SummonUIData.Instance().m_ShowHeroClosePanel = true;
				TouchManager.sTouchManager.HiddenBuildingFunction();
				GameObject heroUIObject = GameObject.Find("UI Root/UI_HERO");
				if (heroUIObject != null)
				{
					HeroUIData.ShowHeroHiddenUI = true;
				}
				break;
			}
			case 1:
			case 5:
				BottomLeftObject.gameObject.SetActive(value: false);
				TopRightObject.gameObject.SetActive(value: false);
				break;
			case 2:
				BottomLeftObject.gameObject.SetActive(value: false);
				TopRightObject.gameObject.SetActive(value: false);
				TopLeftObject.gameObject.SetActive(value: false);
				TouchManager.sTouchManager.HiddenBuildingFunction();
				break;
			case 4:
				BottomLeftObject.gameObject.SetActive(value: false);
				TopRightObject.gameObject.SetActive(value: false);
				TopLeftObject.gameObject.SetActive(value: false);
				TouchManager.sTouchManager.HiddenBuildingFunction();
				break;
			}
			MainUIData.Instance().ClearFlag(67108864, 0);
		}
		// 33554432 bank 0 places the loaded model under the show camera at a fixed offset, turned
		// 135 degrees, plays win once and attaches the ground effect. The listed guide steps
		// advance. For ui 7 the materials get a dark shadow shader and ModeFlag shade mode 5;
		// otherwise the hero's voice clip heroID_0 plays.
		if (MainUIData.Instance().CheckFlag(33554432, 0))
		{
			if (MainUIData.Instance().HeroModel != null)
			{
				MainUIData.Instance().HeroModel.transform.parent = vidiconHero.transform;
				Position.x = -0.39f;
				Position.y = -0.22f;
				Position.z = 0.88f;
				MainUIData.Instance().HeroModel.transform.localPosition = Position;
				Position.x = 0f;
				Position.y = 135f;
				Position.z = 0f;
				MainUIData.Instance().HeroModel.transform.localEulerAngles = Position;
				// Loop becomes the default wrap mode and win is then set to play once; afterwards
				// the idle replay above takes over.
				MainUIData.Instance().HeroModel.animation.wrapMode = WrapMode.Loop;
				MainUIData.Instance().HeroModel.SetActive(value: true);
				MainUIData.Instance().HeroModel.animation.Play("win");
				MainUIData.Instance().HeroModel.animation["win"].wrapMode = WrapMode.Once;
				mShowHeroEffect.gameObject.transform.parent = MainUIData.Instance().HeroModel.transform;
				mShowHeroEffect.gameObject.transform.localPosition = Vector3.zero;
				mShowHeroEffect.gameObject.transform.localEulerAngles = Vector3.zero;
				mShowHeroEffect.gameObject.transform.localScale = Vector3.one;
				mShowHeroEffect.gameObject.SetActive(value: true);
				if (GuideManager.CheckGuideRuning() && (GuideManager.sGuideManager.CheckGuideStep(GuideType.Guide_NewGuide2, 17) || GuideManager.sGuideManager.CheckGuideStep(GuideType.Guide_NewGuide2, 74) || GuideManager.sGuideManager.CheckGuideStep(GuideType.Guide_NewGuide2, 69) || GuideManager.sGuideManager.CheckGuideStep(GuideType.Guide_NewGuide6, 4) || GuideManager.sGuideManager.CheckGuideStep(GuideType.Guide_NewGuide15, 4)))
				{
					GuideManager.sGuideManager.Next();
				}
				if (MainUIData.Instance().ui != 7)
				{
					AudioManager.Instance().PlayNormalAudio(MainUIData.Instance().heroID + "_" + 0);
				}
				else
				{
					SkinnedMeshRenderer meshRenderer = MainUIData.Instance().HeroModel.transform.GetComponentInChildren<SkinnedMeshRenderer>();
					if (meshRenderer != null)
					{
						Material[] materials = meshRenderer.materials;
						foreach (Material material in materials)
						{
							// Model 207 uses MShadow2 and every other model MShadow.
							if (MainUIData.Instance().HeroModel.name == "207")
							{
								material.shader = Shader.Find("War3/MShadow2");
							}
							else
							{
								material.shader = Shader.Find("War3/MShadow");
							}
							material.color = new Color(0f, 0f, 0f, 0.7921569f);
						}
						if (MainUIData.Instance().HeroModel.GetComponent<ModeFlag>() != null)
						{
							MainUIData.Instance().HeroModel.GetComponent<ModeFlag>().m_ShadeMode = 5;
						}
					}
				}
			}
			MainUIData.Instance().ClearFlag(33554432, 0);
		}
		// 1048576 bank 0 scrolls the convert list: while the newest item is below y 0, every item
		// moves up 5 per frame. Once it reaches 0, a remaining buyGoldList entry schedules
		// AddBuyItem in 0.5 s, which sets 524288 in bank 0 to add the next item. Example: an item
		// placed at -40 takes 8 frames.
		if (MainUIData.Instance().CheckFlag(1048576, 0))
		{
			if (ConvertList.size > 0 && ConvertList[ConvertList.size - 1].transform.localPosition.y < 0f)
			{
				for (int j = 0; j < ConvertList.size; j++)
				{
					position.x = 0f;
					position.y = ConvertList[j].transform.localPosition.y + 5f;
					ConvertList[j].transform.localPosition = position;
				}
			}
			else
			{
				if (MainUIData.Instance().buyGoldList.Count > 0)
				{
					Invoke("AddBuyItem", 0.5f);
				}
				MainUIData.Instance().ClearFlag(1048576, 0);
			}
		}
		// 8388608 bank 1 takes MainUIData.ConvertScroll into the list. It is placed at y = 40 -
		// size * 40 while fewer than 3 items are shown, else at -40. Example: with 1 item shown it
		// goes to 0, with 2 to -40. The head buyGoldList entry is consumed, and flag 1048576 in
		// bank 0 starts the scroll.
		if (MainUIData.Instance().CheckFlag(8388608, 1))
		{
			MainUIData.Instance().ConvertScroll.transform.parent = ScrollView.transform;
			position.x = 0f;
			if (ConvertList.size < 3)
			{
				position.y = 40 - ConvertList.size * 40;
			}
			else
			{
				position.y = -40f;
			}
			MainUIData.Instance().ConvertScroll.transform.localPosition = position;
			MainUIData.Instance().ConvertScroll.transform.localScale = Vector3.one;
			MainUIData.Instance().ConvertScroll.transform.localEulerAngles = Vector3.zero;
			MainUIData.Instance().ConvertScroll.SetActive(value: true);
			ConvertList.Add(MainUIData.Instance().ConvertScroll);
			MainUIData.Instance().ConvertScroll = null;
			if (MainUIData.Instance().buyGoldList.Count > 0)
			{
				// critTimes 2, 3 and 10 set both multiplier labels; any other value above 1 shows
				// them with their previous text.
				if (MainUIData.Instance().buyGoldList[0].critTimes > 1)
				{
					GoldTouchBaoJi.SetActive(value: true);
					((Behaviour)goldTouchScale).enabled = true;
					goldTouchScale.ResetToBeginning();
					((Behaviour)goldTouchScale2).enabled = true;
					goldTouchScale2.ResetToBeginning();
					((Behaviour)goldTouchAlp).enabled = true;
					goldTouchAlp.ResetToBeginning();
					switch (MainUIData.Instance().buyGoldList[0].critTimes)
					{
					case 2:
						BaoJI2.text = (BaoJI1.text = TextIndex.BAOJI2);
						break;
					case 3:
						BaoJI2.text = (BaoJI1.text = TextIndex.BAOJI3);
						break;
					case 10:
						BaoJI2.text = (BaoJI1.text = TextIndex.BAOJI10);
						break;
					}
				}
				MainUIData.Instance().buyGoldList.RemoveAt(0);
			}
			MainUIData.Instance().SetFlag(1048576, 0);
			MainUIData.Instance().ClearFlag(8388608, 1);
		}
		// 524288 bank 0 prepares the next item: a pooled one goes to SetConvertScrollInfo,
		// otherwise a new one is loaded. Flag 262144 in bank 0 then refreshes the window.
		if (MainUIData.Instance().CheckFlag(524288, 0))
		{
			if (convertList.size > 0)
			{
				GameObject converItem = convertList[0];
				convertList.RemoveAt(0);
				MainUIData.Instance().SetConvertScrollInfo(converItem);
			}
			else
			{
				ResManager.Instance().LoadConvertScroll(TextManager.GetUIDataPath("UI/UIData/UI_ConvertScroll"));
			}
			MainUIData.Instance().SetFlag(262144, 0);
			MainUIData.Instance().ClearFlag(524288, 0);
		}
		if (MainUIData.Instance().CheckFlag(262144, 0))
		{
			if (!ConvertWindow.active)
			{
				ConvertWindow.SetActive(value: true);
			}
			UpdateGold();
			MainUIData.Instance().ClearFlag(262144, 0);
		}
		// 131072 bank 0 opens the gold-touch panel with its open animation, the convert list
		// hidden and fresh numbers.
		if (MainUIData.Instance().CheckFlag(131072, 0))
		{
			GoldTouch.SetActive(value: true);
			OnClickZhanShuFlagGold();
			ConvertWindow.SetActive(value: false);
			VIPLevelUp.SetActive(value: false);
			UpdateGold();
			MainUIData.Instance().ClearFlag(131072, 0);
		}
		if (MainUIData.Instance().CheckFlag(1, 0))
		{
			m_arrowState = true;
			GuidePackupComponentSetUp();
			MainUIData.Instance().ClearFlag(1, 0);
		}
		// 128 bank 0 packs the column with animation at strength 200.
		if (MainUIData.Instance().CheckFlag(128, 0))
		{
			ArrowPackupComponentControl(200f);
			MainUIData.Instance().ClearFlag(128, 0);
		}
		// 16/32 in bank 1 show and hide the stone button.
		if (MainUIData.Instance().CheckFlag(16, 1))
		{
			MainUI_Stone_Button.SetActive(value: true);
			MainUIData.Instance().ClearFlag(16, 1);
		}
		if (MainUIData.Instance().CheckFlag(32, 1))
		{
			MainUI_Stone_Button.SetActive(value: false);
			MainUIData.Instance().ClearFlag(32, 1);
		}
		// Starts the 0.5-second count-up for gold (8192 bank 0), stone (8 bank 1), diamond (16384
		// bank 0), wood (4096 bank 0) and power (32768 bank 0).
		if (MainUIData.Instance().CheckFlag(8192, 0))
		{
			refreshGold = true;
			GoldTime = 0f;
			MainUIData.Instance().ClearFlag(8192, 0);
		}
		if (MainUIData.Instance().CheckFlag(8, 1))
		{
			refreshStone = true;
			StoneTime = 0f;
			MainUIData.Instance().ClearFlag(8, 1);
		}
		if (MainUIData.Instance().CheckFlag(16384, 0))
		{
			refreshDiamond = true;
			DiamondTime = 0f;
			MainUIData.Instance().ClearFlag(16384, 0);
		}
		if (MainUIData.Instance().CheckFlag(4096, 0))
		{
			refreshWood = true;
			WoodTime = 0f;
			MainUIData.Instance().ClearFlag(4096, 0);
		}
		if (MainUIData.Instance().CheckFlag(32768, 0))
		{
			refreshPower = true;
			PowerTime = 0f;
			MainUIData.Instance().ClearFlag(32768, 0);
		}
		// 2048 bank 0 updates the level label and, when the city UI is showing, its level tip.
		if (MainUIData.Instance().CheckFlag(2048, 0))
		{
			m_MainUI_RoleLevel.text = HeroData.s_heroData.m_Level.ToString();
			MainUIData.Instance().ClearFlag(2048, 0);
			if (UIManager.Instance().isUIShow(GAMEUI.UI_CITY))
			{
				CityUIData.GetLevelTip();
			}
		}
		// 1024 bank 0 refreshes the experience bar. MaxExp is reloaded from the level-up row when
		// it is zero or HeroData.IsUpdateExp is set, before the division. Example: 150 of 600
		// gives 0.25 and the label 150/600.
		if (MainUIData.Instance().CheckFlag(1024, 0))
		{
			if (HeroData.s_heroData.m_MaxExp == 0 || HeroData.IsUpdateExp)
			{
				HeroData.IsUpdateExp = false;
				role_levelup roleLevelUp = HeroData.s_heroData.m_RoleLevelUp;
				HeroData.s_heroData.m_MaxExp = roleLevelUp.upExp;
			}
			m_MainUI_RoleExpBar.value = (float)HeroData.s_heroData.m_curExp / (float)HeroData.s_heroData.m_MaxExp;
			m_MainUI_RoleExp.text = HeroData.s_heroData.m_curExp + "/" + HeroData.s_heroData.m_MaxExp;
			MainUIData.Instance().ClearFlag(1024, 0);
		}
		// Twinkle requests for the wood, stone, gold, power and diamond buttons; each button must
		// carry a UIButtonScale.
		if (MainUIData.Instance().CheckFlag(2097152, 0))
		{
			MainUI_Wood_Button.gameObject.GetComponent<UIButtonScale>().Twinkle(bFinish: true);
			MainUIData.Instance().ClearFlag(2097152, 0);
		}
		if (MainUIData.Instance().CheckFlag(524288, 1))
		{
			MainUI_Stone_Button.gameObject.GetComponent<UIButtonScale>().Twinkle(bFinish: true);
			MainUIData.Instance().ClearFlag(524288, 1);
		}
		if (MainUIData.Instance().CheckFlag(4194304, 0))
		{
			MainUI_gold_Button.gameObject.GetComponent<UIButtonScale>().Twinkle(bFinish: true);
			MainUIData.Instance().ClearFlag(4194304, 0);
		}
		if (MainUIData.Instance().CheckFlag(8388608, 0))
		{
			MainUI_Power_Button.gameObject.GetComponent<UIButtonScale>().Twinkle(bFinish: true);
			MainUIData.Instance().ClearFlag(8388608, 0);
		}
		if (MainUIData.Instance().CheckFlag(16777216, 0))
		{
			MainUI_diamond_Button.gameObject.GetComponent<UIButtonScale>().Twinkle(bFinish: true);
			MainUIData.Instance().ClearFlag(16777216, 0);
		}
		if (MainUIData.Instance().CheckFlag(134217728, 0))
		{
			FreshMainUIHeadInfo();
			MainUIData.Instance().ClearFlag(134217728, 0);
		}
		if (MainUIData.Instance().CheckFlag(268435456, 0))
		{
			m_MainUI_RoleIcon.spriteName = HeadUIData.Instance().HeadID.ToString();
			m_MainUI_RoleBgIcon.spriteName = HeadUIData.Instance().BorderID.ToString();
			MainUIData.Instance().ClearFlag(268435456, 0);
		}
		// 1048576 bank 1 acts on the selected CityLevelShow, whose object name must be a level id,
		// since int.Parse throws otherwise. The last normal level enters the level UI. The level
		// just before it, with its Box shown, claims a chapter-1000 reward for 10001 or 10003 and
		// hides the box.
		if (MainUIData.Instance().CheckFlag(1048576, 1) && CityLevelShow.s_SelectLevelShow != null)
		{
			int levelID = int.Parse(CityLevelShow.s_SelectLevelShow.name);
			battle_info battleInfo = DataManager.GetBattleInfo(levelID);
			if (levelID == CampaignUIData.s_LastNormalLevelID)
			{
				CampaignDetailUI.s_SelectLevelID = CampaignUIData.s_LastNormalLevelID;
				CampaignDetailUI.CheckHelpData();
				LevelUIData.s_enterFromCityLevelShow = true;
				SceneManager.Instance().BackUpdateCurSceneCamera();
				MainUIData.Instance().EnterLevelUI(false, -1, true);
				ActorDataManager.CurBattleID = battleInfo.id;
				ActorDataManager.s_MaxGroup = battleInfo.group;
			}
			else if (levelID == CampaignUIData.s_LastNormalLevelID - 1)
			{
				Transform box = CityLevelShow.s_SelectLevelShow.transform.FindChild("Box");
				if (box != null && box.gameObject.activeSelf)
				{
					if (levelID == 10001)
					{
						CampaignUIData.s_ChapterID = 1000;
						CampaignUIData.s_CampaignRewardsIndex = 1;
						MessageSendManager.Instance().SendProto354(1000, 3);
					}
					else if (levelID == 10003)
					{
						CampaignUIData.s_ChapterID = 1000;
						CampaignUIData.s_CampaignRewardsIndex = 2;
						MessageSendManager.Instance().SendProto354(1000, 6);
					}
					box.gameObject.SetActive(value: false);
					((Component)box.parent).gameObject.SetActive(value: false);
				}
			}
			MainUIData.Instance().ClearFlag(1048576, 1);
		}
		// Runs every frame that reaches this point, whatever flags are set.
		UpdateOpenFogTime();
		// Power label colour by value: 500 and up red, 300 and up yellow, above PowerMax green,
		// otherwise white.
		if (refreshPower)
		{
			PowerTime += Time.deltaTime;
			if (HeroData.s_heroData.m_Power >= 500)
			{
				color.r = 1f;
				color.g = 0.4f;
				color.b = 0f;
				((Component)MainUI_CurPower).GetComponent<UILabel>().color = Color.red;
			}
			else if (HeroData.s_heroData.m_Power >= 300)
			{
				color.r = 1f;
				color.g = 1f;
				color.b = 0f;
				((Component)MainUI_CurPower).GetComponent<UILabel>().color = color;
			}
			else if (HeroData.s_heroData.m_Power > HeroData.s_heroData.m_PowerMax)
			{
				color.r = 0f;
				color.g = 1f;
				color.b = 0f;
				((Component)MainUI_CurPower).GetComponent<UILabel>().color = color;
			}
			else
			{
				color.r = 1f;
				color.g = 1f;
				color.b = 1f;
				((Component)MainUI_CurPower).GetComponent<UILabel>().color = color;
			}
			// For 0.5 s the number counts from srcPower to the current power while the icon
			// shrinks from 1.5 to 1 during the first half. Example: at 0.1 s the text is 20% of
			// the way and the scale is 1.5 - 0.5 * 0.4 = 1.3.
			if (PowerTime >= 0.5f)
			{
				MainUI_CurPower.text = ConfigMainUIValue(HeroData.s_heroData.m_Power) + "/" + HeroData.s_heroData.m_PowerMax;
				PowerItem.transform.localScale = Vector3.one;
				refreshPower = false;
			}
			else
			{
				float powerProgress = PowerTime / 0.5f;
				MainUI_CurPower.text = ConfigMainUIValue((int)Mathf.Lerp(srcPower * 1f, HeroData.s_heroData.m_Power * 1f, powerProgress)) + "/" + HeroData.s_heroData.m_PowerMax;
				powerProgress *= 2f;
				if (powerProgress > 1f)
				{
					powerProgress = 1f;
				}
				PowerItem.transform.localScale = Vector3.one * Mathf.Lerp(1.5f, 1f, powerProgress);
			}
		}
		// Gold follows the same count-up from s_srcGold, scaling around GOLD_V instead of
		// Vector3.one, and diamond below does the same.
		if (refreshGold)
		{
			GoldTime += Time.deltaTime;
			if (GoldTime >= 0.5f)
			{
				MainUI_CurGold.text = ConfigMainUIValue(HeroData.s_heroData.m_Gold);
				GoldItem.transform.localScale = GOLD_V;
				refreshGold = false;
			}
			else
			{
				float goldProgress = GoldTime / 0.5f;
				float goldValue = Mathf.Lerp(s_srcGold * 1f, HeroData.s_heroData.m_Gold * 1f, goldProgress);
				MainUI_CurGold.text = ConfigMainUIValue((int)goldValue);
				goldProgress *= 2f;
				if (goldProgress > 1f)
				{
					goldProgress = 1f;
				}
				GoldItem.transform.localScale = GOLD_V * Mathf.Lerp(1.5f, 1f, goldProgress);
			}
		}
		if (refreshDiamond)
		{
			DiamondTime += Time.deltaTime;
			if (DiamondTime >= 0.5f)
			{
				MainUI_CurDiamond.text = ConfigMainUIValue(HeroData.s_heroData.m_Diamond);
				DiamondItem.transform.localScale = GOLD_V;
				refreshDiamond = false;
			}
			else
			{
				float diamondProgress = DiamondTime / 0.5f;
				MainUI_CurDiamond.text = ConfigMainUIValue((int)Mathf.Lerp(srcDiamond * 1f, HeroData.s_heroData.m_Diamond * 1f, diamondProgress));
				diamondProgress *= 2f;
				if (diamondProgress > 1f)
				{
					diamondProgress = 1f;
				}
				DiamondItem.transform.localScale = GOLD_V * Mathf.Lerp(1.5f, 1f, diamondProgress);
			}
		}
		// Wood and stone use the same count-up with Vector3.one as base scale.
		if (refreshWood)
		{
			WoodTime += Time.deltaTime;
			if (WoodTime >= 0.5f)
			{
				MainUI_CurWood.text = ConfigMainUIValue(HeroData.s_heroData.m_Wood);
				WoodItem.transform.localScale = Vector3.one;
				refreshWood = false;
			}
			else
			{
				float woodProgress = WoodTime / 0.5f;
				MainUI_CurWood.text = ConfigMainUIValue((int)Mathf.Lerp(srcWood * 1f, HeroData.s_heroData.m_Wood * 1f, woodProgress));
				woodProgress *= 2f;
				if (woodProgress > 1f)
				{
					woodProgress = 1f;
				}
				WoodItem.transform.localScale = Vector3.one * Mathf.Lerp(1.5f, 1f, woodProgress);
			}
		}
		if (refreshStone)
		{
			StoneTime += Time.deltaTime;
			if (StoneTime >= 0.5f)
			{
				MainUI_CurStone.text = ConfigMainUIValue(HeroData.s_heroData.m_Stone);
				StoneItem.transform.localScale = Vector3.one;
				refreshStone = false;
			}
			else
			{
				float stoneProgress = StoneTime / 0.5f;
				MainUI_CurStone.text = ConfigMainUIValue((int)Mathf.Lerp(srcStone * 1f, HeroData.s_heroData.m_Stone * 1f, stoneProgress));
				stoneProgress *= 2f;
				if (stoneProgress > 1f)
				{
					stoneProgress = 1f;
				}
				StoneItem.transform.localScale = Vector3.one * Mathf.Lerp(1.5f, 1f, stoneProgress);
			}
		}
	}

	/// <summary>
	/// Shortens large counts for the HUD. Values up to 999999 print as they are. Above that the
	/// value is divided by 1000 and gets k, or is divided by 1000 again and gets m if still above
	/// 999999. Example: 1234567 gives 1234k and 2000000000 gives 2000m. Integer division drops the
	/// remainder.
	/// </summary>
	private string ConfigMainUIValue(int m_CurMainUIValue)
	{
		int value;
		string text;
		if (m_CurMainUIValue > 999999)
		{
			value = m_CurMainUIValue / 1000;
			if (value > 999999)
			{
				value /= 1000;
				if (value > 999999)
				{
					value /= 1000;
					text = value + "b";
				}
				else
				{
					text = value + "m";
				}
			}
			else
			{
				text = value + "k";
			}
		}
		else
		{
			value = m_CurMainUIValue;
			text = value.ToString();
		}
		return text;
	}

	private void FreshMainUIHeadInfo()
	{
	}

	/// <summary>
	/// Counts MainUIData.openFogLeftTime down by the real time since the stored timestamp, then
	/// restamps. Once it goes below 0 it stops changing. Example: 10 s left and 0.5 s since the
	/// last stamp leave 9.5.
	/// </summary>
	private void UpdateOpenFogTime()
	{
		if (MainUIData.Instance().openFogLeftTime >= 0f)
		{
			MainUIData.Instance().openFogLeftTime -= Time.realtimeSinceStartup - MainUIData.Instance().openFogTimeSinceStart;
			MainUIData.Instance().openFogTimeSinceStart = Time.realtimeSinceStartup;
		}
	}

	/// <summary>
	/// Plays the gold-touch open animation. The close tweens are rewound and stopped, so they
	/// cannot finish and call CloseGoldUI, and the open scale restarts. This assumes the close
	/// TweenScale exists whenever the TweenAlpha does.
	/// </summary>
	public void OnClickZhanShuFlagGold()
	{
		AudioManager.Instance().PlayUIAudio("ButtonOK");
		if (m_CloseTweenAlpGold != null)
		{
			m_CloseTweenAlpGold.ResetToBeginning();
			((Behaviour)m_CloseTweenAlpGold).enabled = false;
			m_CloseTweenScaleGold.ResetToBeginning();
			((Behaviour)m_CloseTweenScaleGold).enabled = false;
		}
		if (m_OpenTweenScaleGold != null)
		{
			((Behaviour)m_OpenTweenScaleGold).enabled = true;
			m_OpenTweenScaleGold.ResetToBeginning();
		}
	}

	/// <summary>
	/// Starts the close animation; CloseGoldUI runs when the alpha tween finishes, or at once if
	/// there is none.
	/// </summary>
	public void OnClickCloseGold(GameObject m_Button)
	{
		AudioManager.Instance().PlayUIAudio("ButtonOK");
		if (m_CloseTweenAlpGold != null)
		{
			((Behaviour)m_CloseTweenAlpGold).enabled = true;
			m_CloseTweenAlpGold.ResetToBeginning();
			((Behaviour)m_CloseTweenScaleGold).enabled = true;
			m_CloseTweenScaleGold.ResetToBeginning();
		}
		else
		{
			CloseGoldUI();
		}
	}

	/// <summary>
	/// Sets 65536 in bank 0, so Update hides GoldTouch and recycles the convert items.
	/// </summary>
	public void CloseGoldUI()
	{
		MainUIData.Instance().SetFlag(65536, 0);
		GoldTouchBaoJi.SetActive(value: false);
	}

	/// <summary>
	/// Power counterpart of OnClickZhanShuFlagGold: rewinds and stops the close tweens, then
	/// restarts the open scale.
	/// </summary>
	public void OnClickZhanShuFlagPower()
	{
		AudioManager.Instance().PlayUIAudio("ButtonOK");
		if (m_CloseTweenAlpPower != null)
		{
			m_CloseTweenAlpPower.ResetToBeginning();
			((Behaviour)m_CloseTweenAlpPower).enabled = false;
			m_CloseTweenScalePower.ResetToBeginning();
			((Behaviour)m_CloseTweenScalePower).enabled = false;
		}
		if (m_OpenTweenScalePower != null)
		{
			((Behaviour)m_OpenTweenScalePower).enabled = true;
			m_OpenTweenScalePower.ResetToBeginning();
		}
	}

	/// <summary>
	/// Starts the power close animation; ClosePowerUI runs when the alpha finishes, or at once if
	/// there is none.
	/// </summary>
	public void OnClickClosePower(GameObject m_Button)
	{
		AudioManager.Instance().PlayUIAudio("ButtonOK");
		if (m_CloseTweenAlpPower != null)
		{
			((Behaviour)m_CloseTweenAlpPower).enabled = true;
			m_CloseTweenAlpPower.ResetToBeginning();
			((Behaviour)m_CloseTweenScalePower).enabled = true;
			m_CloseTweenScalePower.ResetToBeginning();
		}
		else
		{
			ClosePowerUI();
		}
	}

	/// <summary>
	/// Hides the whole power window, including its background and both sub-windows.
	/// </summary>
	public void ClosePowerUI()
	{
		PowerBG.gameObject.SetActive(value: false);
		PowerBuy.SetActive(value: false);
		PowerWindow.SetActive(value: false);
		ConfigWindow.SetActive(value: false);
	}

	/// <summary>
	/// Same open animation through the power-buy fields, and it also shows PowerBG and resets the
	/// buy label.
	/// </summary>
	public void OnClickZhanShuFlagPowerBuy()
	{
		AudioManager.Instance().PlayUIAudio("ButtonOK");
		if (m_CloseTweenAlpPowerBuy != null)
		{
			m_CloseTweenAlpPowerBuy.ResetToBeginning();
			((Behaviour)m_CloseTweenAlpPowerBuy).enabled = false;
			m_CloseTweenScalePowerBuy.ResetToBeginning();
			((Behaviour)m_CloseTweenScalePowerBuy).enabled = false;
		}
		if (m_OpenTweenScalePowerBuy != null)
		{
			((Behaviour)m_OpenTweenScalePowerBuy).enabled = true;
			m_OpenTweenScalePowerBuy.ResetToBeginning();
		}
		PowerBG.gameObject.SetActive(value: true);
		PowerBuyLabel.text = TextIndex.TILI_ADD_BUY;
	}

	/// <summary>
	/// Invoked by name from Update 0.5 s after a scroll ends; sets 524288 in bank 0 so the next
	/// purchase result is added.
	/// </summary>
	private void AddBuyItem()
	{
		MainUIData.Instance().SetFlag(524288, 0);
	}
}
