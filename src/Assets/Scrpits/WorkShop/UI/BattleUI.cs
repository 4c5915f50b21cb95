/*
 * Holds the state of a battle screen component, one part of a partial Unity MonoBehaviour. It
 * declares timing constants, references to UI widgets (labels, sprites, tweens, sliders and
 * panels) and the flags and timers that go with them. The widgets cover the skill slots, the fight
 * queue, the round counter, chat, win and fail result panels, reward boxes, the boss bar, skip and
 * settings. The fixed-size arrays get their lengths when the component is constructed, but their
 * reference elements stay null until something assigns them. Two read-only properties pick
 * whichever round display is currently active, and closeAllSkillShow hides all six skill-show
 * entries.
 */
using UnityEngine;
using System.Text;
public partial class BattleUI : MonoBehaviour
{
	/// <summary>
	/// Equals the 14 slots of m_SKillContexts. That array is sized with the literal 14, so changing
	/// this constant alone does not resize it.
	/// </summary>
	public const int MAX_SKILLS = 14;

	/// <summary>
	/// Equals the length of the six-slot win-screen arrays (m_WinHeads, m_WinHeadIcon, m_WinHeadBG,
	/// m_WinLevelUp, m_WinExp2, m_WinExps, m_WinExpTxts, m_barStart, m_barEnd, m_WinLevelTxts).
	/// Those arrays are declared with the literal 6, so they and this constant must be changed
	/// together.
	/// </summary>
	private const int MAX_HEADS = 6;

	/// <summary>
	/// Matches the 14-slot arrays from m_WinItems through m_WinItemCover. They are declared with
	/// the literal 14 rather than this constant, so their sizes must be kept in step with it by
	/// hand.
	/// </summary>
	private const int MAX_ITEMS = 14;

	/// <summary>
	/// Public float constants for star, swing, win and result animation values. PRE_STAR_STAYTIME
	/// is zero, and ROTATE_START is the only value above PRE_STAR_SCALE.
	/// </summary>
	public const float PRE_STAR_TIME = 0.2f;

	public const float SWING_TIME = 0.3f;

	public const float PRE_STAR_SCALE = 10f;

	public const float PRE_STAR_STEPTIME = 0.05f;

	public const float PRE_STAR_STEPTIME2 = 0.3f;

	public const float PRE_STAR_STAYTIME = 0f;

	public const float WIN_SCALE_TIME = 0.3f;

	public const float WIN_SCALESTAY_TIME = 0.3f;

	public const float ROTATE_START = 180f;

	public const float FLYTIME = 0.15f;

	public const float HEAD_SHOW_TIME = 0.2f;

	public const float WIN_RESULT_TIME = 1f;

	/// <summary>
	/// Unlike the const values above, these are instance fields, so their values can change at
	/// runtime; both start at 1.
	/// </summary>
	private float Max_BossBarTime = 1f;

	private float Max_HpBarTime = 1f;

	private GameObject m_Contexts;

	/// <summary>
	/// Valid indexes run from 0 to 13, matching MAX_SKILLS; every element is null until assigned.
	/// </summary>
	private BatlleUISkill[] m_SKillContexts = new BatlleUISkill[14];

	private UIPanel m_CPanel;

	private GameObject m_SKills;

	private GameObject m_Select;

	private GameObject m_SelectPanel;

	private GameObject m_GrayPanel;

	private GameObject m_Me;

	private GameObject m_Other;

	private UISprite m_MeIcon;

	private UISprite m_MeQuality;

	private UILabel m_MeLvl;

	private UILabel m_MeName;

	private UISprite m_OtherIcon;

	private UISprite m_OtherQuality;

	private UILabel m_OtherLvl;

	private UILabel m_OtherName;

	private GameObject m_RoundObj;

	private UILabel m_Round;

	private GameObject m_RoundCenterObj;

	private UILabel m_RoundCenter;

	/// <summary>
	/// Four slots, each null until assigned.
	/// </summary>
	private BattleHead[] m_FightHeads = new BattleHead[4];

	private GameObject m_FightQueue2;

	private GameObject m_FightNow;

	private TweenScale m_FightNowScale;

	/// <summary>
	/// Twelve queue items, the same length as m_BattleDetails further down.
	/// </summary>
	private FightQItem[] m_FightItems = new FightQItem[12];

	private float m_TweenMaxTime1 = 0.3f;

	private float m_TweenMaxTime2 = 0.5f;

	private float m_TweenMaxTime3 = 0.5f;

	private Vector3 m_FgihtVector = Vector3.zero;

	private float m_FightQTime;

	private GameObject m_TuZaoPanel;

	/// <summary>
	/// Six slots, the same count as MAX_HEADS; elements are null until assigned.
	/// </summary>
	private UITuZao[] m_TuZaos = new UITuZao[6];

	private GameObject m_TuZao;

	private UILabel m_TuZaoText;

	private UIInput m_TuZaoInput;

	private UILabel m_TuZaoInputText;

	private GameObject m_TuZaoSend;

	private GameObject m_TuZaoB;

	private GameObject m_DianZanB;

	private UILabel m_DianZanTxt;

	private UISprite m_DianZaiSprite;

	private GameObject m_KaiGuanB;

	private UILabel m_KaiGuanTxt;

	private GameObject m_TuZaoList;

	private TweenScale m_TuZaoTween1;

	private TweenScale m_TuZaoTween2;

	private GameObject m_ChangeColor;

	private bool isTweenRound;

	private bool isTweenDiamond;

	private bool isTweenBox;

	private UILabel m_BossLevel;

	private GameObject m_RewardsObj;

	private UILabel m_Diamond;

	private GameObject m_DiamondItem;

	private GameObject m_SelectPanel2;

	private UILabel m_Box;

	private GameObject m_BoxItem;

	private UILabel m_BattleCount;

	private GameObject m_AutoLabel;

	private GameObject m_BCenter;

	private UISprite m_MyBIcon;

	private UISprite m_OtherBIcon;

	private UISprite m_MyBQ;

	private UISprite m_OtherBQ;

	private UILabel m_MyBName;

	private UILabel m_OtherBName;

	private UILabel m_Btime;

	private UILabel m_MyBLevel;

	private UILabel m_OtherBLvel;

	private UISprite m_Mark;

	private UISprite m_Mark2;

	private GameObject m_SceneText;

	private UILabel m_SceneTextTxt;

	private UISprite m_SceneTextBG;

	private GameObject m_Win;

	private GameObject m_WinStars;

	private GameObject m_Fail;

	private UIPanel m_FailFunPanel;

	/// <summary>
	/// Five entries, each null until assigned.
	/// </summary>
	private GameObject[] m_FailFuns = new GameObject[5];

	private GameObject m_FailAgain;

	private GameObject m_FialCity;

	private GameObject m_FailBack;

	private GameObject m_WinEffect;

	private GameObject m_WinEffect2;

	private GameObject m_WinResult;

	private GameObject m_WinResultBG;

	private GameObject m_Best;

	private GameObject m_WinNormal;

	private GameObject m_WinArena;

	private GameObject m_WinResLoot;

	private GameObject m_WinResLootOri;

	private GameObject m_WinRecord;

	private GameObject m_WinMapBoss;

	private GameObject m_WinHeroTrial;

	private GameObject m_WinWorldTree;

	private GameObject m_WinOtherCity;

	private GameObject m_WinRaidGlyph;
    
	private GameObject m_WinInfiniteTrail;
    
	private GameObject m_WinUnionRaid;

	private GameObject m_BoxPanel;

	private GameObject m_Box1;

	private BoxCollider2D m_Box1C;

	private GameObject m_Box2;

	private BoxCollider2D m_Box2C;

	private GameObject m_BoxExit;

	private TweenScale m_BoxTween;

	private int m_curDiamondCount;

	private int m_curBoxCount;

	private UILabel m_BoxDiamond1;

	private UILabel m_BoxDiamond2;

	private UILabel m_ResultTime;

	private GameObject m_WinHead;

	private GameObject[] m_WinHeads = new GameObject[6];

	private UISprite[] m_WinHeadIcon = new UISprite[6];

	private UISprite[] m_WinHeadBG = new UISprite[6];

	private GameObject[] m_WinLevelUp = new GameObject[6];

	private GameObject m_WinItemParent;

	/// <summary>
	/// As an int array, every element starts at 0 rather than null, so reading a slot before setup
	/// yields zero instead of throwing.
	/// </summary>
	private int[] m_WinExp2 = new int[6];

	private UIProgressBar[] m_WinExps = new UIProgressBar[6];

	private UILabel[] m_WinExpTxts = new UILabel[6];

	/// <summary>
	/// m_barStart and m_barEnd are float arrays, so all six entries of each start at 0f.
	/// </summary>
	private float[] m_barStart = new float[6];

	private float[] m_barEnd = new float[6];

	private BattleDetail[] m_BattleDetails = new BattleDetail[12];

	private UILabel[] m_WinLevelTxts = new UILabel[6];

	/// <summary>
	/// Public, so code outside this class can reach these six HudBuff slots; the elements stay null
	/// until filled.
	/// </summary>
	public HudBuff[] m_HudBuffs = new HudBuff[6];

	private GameObject[] m_WinItems = new GameObject[14];

	private UISprite[] m_WinItemIcon = new UISprite[14];

	private UISprite[] m_WinItemIcon2 = new UISprite[14];

	private UISprite[] m_WinItemBG = new UISprite[14];

	private UISprite[] m_WinItemPart = new UISprite[14];

	private UILabel[] m_WinItemCount = new UILabel[14];

	private GameObject[] m_ItemHeadPot = new GameObject[14];

	private TweenAlpha[] m_WinItemCover = new TweenAlpha[14];

	private GameObject m_DetailPanel;

	private UILabel m_DetailMyLable;

	private UILabel m_DetailOtherLable;

	public TweenScale m_OpenDTweenScale;

	public TweenScale m_CloseDTweenScale;

	private GameObject m_SharePanel;

	private GameObject m_ShareFinish;

	/// <summary>
	/// m_Stars and m_StarEffects are both sized 3, one effect slot for each star slot.
	/// </summary>
	private GameObject[] m_Stars = new GameObject[3];

	private GameObject[] m_StarEffects = new GameObject[3];

	private UILabel m_ArenaBestBefore;

	private UILabel m_ArenaBestNow;

	private UILabel m_ArenaBestOffset;

	private UILabel m_ArenaBestRewards;

	private GameObject m_ArenaBestFinish;

	private GameObject m_BossBar;

	private UISlider m_HpBar;

	private UISprite m_HpBarFg;

	private UISprite m_HpBarBg;

	private UISlider m_BossMoveBar;

	private bool bShowBossBar;

	private float showBossBarTime;

	private bool bRefreshHpBar;

	private int HpBarState;

	private float showHpBarTime;

	private UILabel m_Ceng;

	private UILabel m_LevelLabel;

	private UILabel m_ExpLabel;

	private UnityEngine.GameObject m_LevelObj;

	private UILabel m_MoneyLabel;

	private UnityEngine.GameObject m_Money;

    private GameObject m_WinDetail;

	private UnityEngine.GameObject m_FailDetail;

	private GameObject m_WinNext;

	private GameObject m_WinAgain;

	private GameObject m_WinCity;

	private GameObject m_WinArenaFinish;

	private GameObject m_WinArenaShare;

	private GameObject m_WinResLootFinish;

	private GameObject m_WinResLootOriFinish;

	private GameObject m_WinRecordFinish;

	private GameObject m_WinMapBossFinish;

	private GameObject m_WinHeroTrialFinish;

	private GameObject m_WinWorldTreeFinish;

	private GameObject m_WinRaidGlyphFinish;
    
	private GameObject m_WinInfiniteTrailFinish;
    
	private UILabel m_WinInfiniteTrailFinishLabel;
    
	private GameObject m_WinInfiniteTrailCity;

	private UnityEngine.GameObject m_WinOtherCityFinish;
	private UnityEngine.GameObject m_WinUnionRaidFinish;

	private UILabel m_WinUnionRaidDamage;

	private UILabel m_WinUnionRaidDamagePercent;

	private GameObject m_FightQueue;

	private BattleCamera m_BattleCamera;

	private GameObject m_Auto;

	private GameObject m_Speed;

	private GameObject m_BExit;

	private GameObject m_Skip;

	private UILabel m_SkipTxt;

	private TweenScale m_SkipTween;

	private UISprite m_SkipSprite;

	private float m_SkipStartTime;

	private float m_SkipMaxTime;

	private float m_SkipTime;

	private int m_LastSkipTime;

	private bool ShowSkip;

	private bool JumpSkip;

	private GameObject m_ConfirmationUI;

	private TweenScale m_confirmTween;

	private GameObject m_ConfirmOK;

	private GameObject m_ConfirmCancel;

	private UISprite m_SpeedValue;

	private UISprite m_AutoSetting;

	private UILabel m_AutoOn;

	private GameObject BattleSettingBtn;

	private GameObject BattleSetting;

	private GameObject bs_ExitGame;

	private GameObject bs_GoOn;

	private GameObject bs_Sound;

	private GameObject m_MainUIChat;

	private TweenAlpha[] m_chatTweens;

	private UISprite m_chatBG;

	private GameObject m_ChatVoice;

	private UILabel m_ChatLabel;

	public TweenScale m_OpenBSTweenScale;

	public TweenScale m_CloseBSTweenScale;

	/// <summary>
	/// A private instance field rather than a const, set to 0.3 at construction.
	/// </summary>
	private float BAR_CHANGE_TIME = 0.3f;

	public float m_curTimeScale;

	/// <summary>
	/// Static, so one value is shared by every BattleUI instance; it starts false and keeps its
	/// value between instances.
	/// </summary>
	public static bool sOnClickSpeed;

	private bool isTuZaoTimeScale;

	private bool m_MoveBarChanged;

	private float m_MoveBarTime;

	private Vector3 m_TweenTarget;

	private Vector3 m_TweenTarget2;

	private Vector3 m_TweenTarget3;

	private float m_TweenTime1;

	private float m_TweenTime2;

	private float m_TweenTime3;

	private bool isShowWin;

	private bool isShowFail;

	private int m_BlackState;

	private float m_BalckTime;

	private float m_BlackMaxTime = 1f;

	private float m_TweenSceneTxtTime;

	private float m_TweenSTMax = 1.5f;

	private bool isTweenTxt;

	private float m_WinTime;

	private float m_WinTimeMax = 0.15f;

	private int m_WinStep;

	private bool isShowHurt;

	private float m_hurtTime;

	private float m_maxHurtTime = 0.1f;

	private Vector3 ScaleValue = Vector3.one;

	private float backUpScale = 1f;

	private Vector3 _TempVector = Vector3.one;

	private Vector3 _TempVector2 = Vector3.zero;

	/// <summary>
	/// Six slots. closeAllSkillShow dereferences each of them, so all six must be assigned before
	/// that method is called.
	/// </summary>
	private BattleSkillShow[] m_BattleSKillShows = new BattleSkillShow[6];

	private Vector3 winPos = Vector3.zero;

	private int m_HeadCount;

	private bool HidenSkill;

	private bool ShowSkill;

	private float m_SkillTime;

	private float MaxSkillTIme = 0.3f;

	private GameObject TopLeftObject;

	private GameObject TopRightObject;

	private GameObject BottomLeftObject;

	private GameObject BottomRightObject;

	private GameObject TopCenterObject;

	private GameObject CenterObject;

	private UIAlpModify m_TopRightUI;

	private GameObject SpeedQuan;

	private GameObject AutoQuan;

	private UILabel SoundLabel;

	public int m_soundType = 1;

	public float m_ShowTime;

	public float m_MaxShowTime = 1f;

	public bool m_bShowContext;

	public bool m_bHidenContext;

	public UILabel m_FightTime;

	public TweenScale m_FightTween;

	private UILabel m_ExpTitle;

	private UISprite m_ExpTitle2;

	/// <summary>
	/// The components are 69/255, 215/255 and 253/255, roughly 0.27, 0.84 and 0.99. The
	/// three-argument Color constructor sets alpha to 1.
	/// </summary>
	public UnityEngine.Color _C_BLUE_ = new Color((float)69/255f,(float)215/255f,(float)253/255f);

	private GameObject m_Waiting;

	private UILabel m_WaitingTxt;

	private TweenScale m_WaitScale;

	private GameObject m_FailResult;

	private GameObject m_FailScore;

	private GameObject m_FailHonor;

	private UISprite m_FainIcon;

	/// <summary>
	/// Static and not initialised here, so it stays null until some code assigns it; after that,
	/// every instance shares the same builder.
	/// </summary>
	public static StringBuilder s_sb;

	/// <summary>
	/// Returns m_RoundObj when that object's own active flag is set, otherwise m_RoundCenterObj, so
	/// callers get whichever round display is in use. activeSelf ignores parents, so m_RoundObj is
	/// still chosen even when a parent is inactive. m_RoundObj must be non-null or the getter
	/// throws.
	/// </summary>
	private GameObject m_CurRoundObj
	{
		get
		{
			if (this.m_RoundObj.activeSelf)
			{
				return this.m_RoundObj;
			}
			return this.m_RoundCenterObj;
		}
	}

	/// <summary>
	/// Runs the same activeSelf test as m_CurRoundObj, so the label it returns belongs to the
	/// object returned there: m_Round pairs with m_RoundObj and m_RoundCenter with
	/// m_RoundCenterObj.
	/// </summary>
	private UILabel m_CurRound
	{
		get
		{
			if (this.m_RoundObj.activeSelf)
			{
				return this.m_Round;
			}
			return this.m_RoundCenter;
		}
	}

	/// <summary>
	/// Deactivates the GameObject of each BattleSkillShow entry in m_BattleSKillShows.
	/// </summary>
	public void closeAllSkillShow()
	{
		// The bound 6 matches the array length. An unassigned slot makes the gameObject access
		// throw a NullReferenceException, which ends the loop before the later slots are hidden.
		for (int i = 0; i < 6; i++)
		{
			this.m_BattleSKillShows[i].gameObject.SetActive(false);
		}
	}
}
