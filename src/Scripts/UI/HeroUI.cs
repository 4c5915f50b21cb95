/*
 * Part of the hero screen: it declares the widget references and state for the hero, level,
 * property, star-up, quality and rebirth panels, and wires up the equipment strengthen and awaken
 * panel. InitQiangHua looks up each named widget once and binds click handlers, so it must run
 * before any method that reads those fields. UpdateEquipMessage polls bit flags on HeroUIData and
 * runs a handler for each flag that is set, then clears that flag. The two tab handlers switch the
 * panel between the strengthen view and the awaken view and record which one is active in isQHTab.
 */
using UnityEngine;
using System.Collections.Generic;
using common;
using equip;

/// <summary>
/// 英雄属性界面
/// </summary>
public partial class HeroUI : BaseUI
{

	//--------------------------------qianghua upgrade and develop--------------------------------//

	private GameObject go_Window;
	private GameObject go_QiangHua, go_JueXing;
	private GameObject go_QHTab1, go_JXTab2, go_JXLock;
	private GameObject go_EquipInfo;
	/// <summary>
	/// 装备信息相关
	/// </summary>
	private UISprite sp_EquipIcon, sp_EquipQuality, sp_TuPoButton;
	/// <summary>
	/// Filled by InitQiangHua with exactly five sprites, from the EquipStar children named "1" to
	/// "5".
	/// </summary>
	private UISprite[] sp_EquipStar;
	private UILabel lb_EquipName, lb_TPLevel, lb_EquipLevel;
	private UILabel lb_NormalProperty, lb_SpecialProperty;
	private UISprite sp_CostType1, sp_CostType2;
	private UILabel lb_Cost1, lb_Cost2;
	/// <summary>
	/// Sized at init to the number of children under QHEffect, one strengthen-success particle
	/// system per child.
	/// </summary>
	private ParticleSystem[] ps_QH;
	private ParticleSystem ps_TP, ps_JX;
	/// <summary>
	/// Local scales of the level and property labels, captured in InitQiangHua as laid out at init.
	/// </summary>
	private Vector3 m_EquipLevelScale, m_NormalPropertyScale;

	/// <summary>
	/// 强化相关/突破相关
	/// </summary>
	private GameObject go_TuPo;
	private Transform tr_TuPoMaterials;
	private Transform tr_CostSource;
	/// <summary>
	/// Four breakthrough material slots, filled from the TuPoMaterials children "0" to "3", each
	/// with a Num label.
	/// </summary>
	private Item[] m_TuPoMaterials;//4tuposuicai
	private GameObject go_Pos04;
	private UILabel lb_Cost04Pos;
	private GameObject go_Pos56;
	private GameObject go_EquipExpBar;
	private GameObject go_MaterialSelect;
	private Transform tr_MaterialSelect;
	/// <summary>
	/// Four strengthen material slots, filled from the StrengMaterials children "0" to "3"; unlike
	/// the breakthrough slots they get no Des label.
	/// </summary>
	private Item[] m_StrMaterials;//4qianghuacailiao )
	private UIGrid gr_MaterialsList;
	private UISlider sl_EquipExpBar;
	private UILabel lb_EquipEXP, lb_SelectedNum;
	private UILabel lb_Cost56Pos;

	/// <summary>
	/// 觉醒相关
	/// </summary>
	private Item m_LeftEquip, m_RightEquip;
	private Item m_JXMaterial1, m_JXMaterial2;
	private UILabel lb_JueXingDes;
	private GameObject JiangXingButton;
	private GameObject go_EquipStar;
	private Transform tr_EquipStarContents;
	private Item m_EquipStarLeft, m_EquipStarRight;
	private UILabel lb_EquipStarTitle;
	//------------------------------------------------//

	private UILabel[] m_SuMings = new UILabel[SUMING_COUNT];//支持6个速明
	private GameObject[] m_SuMingFlags = new GameObject[SUMING_COUNT]; //速明小旗子 
	private const int SUMING_COUNT = 6;
	/// <summary>
	/// True while the strengthen tab is active; set by OnClickQHTab1 and cleared by OnClickJXTab2
	/// only after its level check passes.
	/// </summary>
	private bool isQHTab = true;
	private int cost1, cost2, costType1, costType2;
	private int m_LastEquipLevel;

	/// <summary>
	/// 强化数据区
	/// </summary>
	List<common.GoodsItem> uploadItems = new List<common.GoodsItem>();
	List<goods_Strength> selectedGoods = new List<goods_Strength>();
	List<goods_Strength> strengthGoods = new List<goods_Strength>();//显示强化材料用的
	List<int> strengthGoodsCount = new List<int>();//每个耗材的数量
	private bool isShowQHEff = false;
	private bool goodsEnough = true;

	/// <summary>
	/// 等级界面相关
	/// </summary>
	private UIPanel pn_AddEXPPanel;
	private ParticleSystem ps_fagong;
	private UISprite sp_MagicAttack, sp_HeroArmor, sp_AttackDistance;
	private UILabel lb_AttackDes, lb_ArmorDes, lb_DistanceDes;
	private UILabel lb_Population;
	private Transform tr_Equips;
	private GameObject[] go_QHTips; //强化和升级的提示
	private GameObject m_AddExpRoot; //加经验的界面
	/// <summary>
	/// Sizes every per-slot array in the experience-item block below, so each of those arrays has
	/// six entries.
	/// </summary>
	private const int MAX_EXP_BOOKS = 6; //最多可使用的经验书数量
	private HeroExpBarUI LevelExpBarUI;
	private UILabel lb_Comat;//通灵度
	private GameObject m_AddEXPButton; //加号按钮
	/// <summary>
	/// Matches the 26 ids in HeroProperty; the four per-property arrays below use the same index as
	/// HeroProperty.
	/// </summary>
	private const int PropertyCount = 26;
	private Vector3 m_ComatScale;//通灵度label的缩小比例

	private UILabel lb_ComatValue, lb_ComatValue2;// 战斗力的值、战斗力变化的值
	private GameObject go_CombaPanel;//战斗力的mask
	private List<UITweener> tw_CombaPanel = new List<UITweener>();
	private UIPlayTween pt_CombaPanel;
	private bool isClickAddLevel = false; //是否点击了增加等级的按钮
	private bool isShowComatEff = false;//是否点击了加等级
	private GameObject AddLevelPanel; //加等级界面

	//经验物品相关
	private Transform AddLevelAddPanel; //加等级面板
	private UISprite[] m_ExpIcons = new UISprite[MAX_EXP_BOOKS];  //物品图片
	private UISprite[] m_ExpIconBGs = new UISprite[MAX_EXP_BOOKS];//物品图片背景色
	private UILabel[] m_AddExpLabel = new UILabel[MAX_EXP_BOOKS]; //经验加成
	private UILabel[] m_ExpBookCounts = new UILabel[MAX_EXP_BOOKS]; //经验物品数量
	private goods_exp[] m_GoodsExps = new goods_exp[MAX_EXP_BOOKS]; //物品数据
	private UIPanel[] m_CurAddLevelObjs = new UIPanel[MAX_EXP_BOOKS]; //可添加的经验书
	private GameObject[] m_GoodsAdd = new GameObject[MAX_EXP_BOOKS];//添加按钮
	private BoxCollider2D[] m_ExpBookBoxs = new BoxCollider2D[MAX_EXP_BOOKS]; //父物品碰撞体
	private GameObject[] m_GoodsMark = new GameObject[MAX_EXP_BOOKS]; //已放入标记
	private int[] m_GoodsState = new int[MAX_EXP_BOOKS]; //物品是否已添加
	private GameObject m_BuyBookPanel;//购买书籍分界面
	private UISprite m_BuyBookIcon; //购买书籍图标
	private UISprite m_BuyBookBG; //购买书籍BG
	private UILabel m_BuyBookName; //购书书籍名字
	private UILabel m_BuyBookDes; //购买书籍描述
	private GameObject m_BuyBookAdd; //购买书籍增加
	private GameObject m_BuyBookDel; //购买书籍删减
	private GameObject m_BookBuy; //购买按钮
	private GameObject m_BookMax; //增加全部按钮
	private UILabel m_MonyCount; //购买书籍所需银币
	private UILabel m_BuyBookLable; //购买书记text
	private int m_BuyBookCount; //购买书记数量
	private GameObject m_BuyBookClose; //关闭


	//经验物品数据
	private int m_CurExpIndex = 1;  //当前使用物品下标
	private int CurExpItemID = 0;  //当前使用物品ID
	private int LastTimeExpItemID = 0;  //上次使用物品ID
	private int CurExpItemCount = 0; //当前物品数量
	private int CurSameExpItemCount = 0; //相同物品数量

	private int CurExpItemAddMaxExp = 0;//物品最大提供经验数
	private goods_exp m_curExpBook; //当前物品数据
	private int CurHeroLevel = 0;      //武将当前等级
	private int CurHeroMaxLevel = 0;    //武将等级最大值
	private int CurHeroExpType = 0;    //类型值
	private int CurHeroExpValue = 0;    //经验值
	private int CurHeroLevelMaxExp = 0; //武将等级所需总经验
	private int m_CurAddExpCount = 0; //箭头增加的经验

	private float m_LastComat = 0f; //上次通灵度
	private float m_CurAddExpDelay = 0f; //当前增加经验值

	private bool usBook = false; //是否使用物品
	private bool hasUseBook = false; // 判断有未有使用过书籍
	private bool RefreshAddBooksPanel = false; //是否刷新可使用界面

	//武将属性集
	public static readonly int EQUIP;
	private HeroUI.Property m_HeroProperty1;
	private HeroUI.Property m_HeroProperty2;
	private HeroUI.Property m_HeroPropertyMain;
	private UIPanel HeroPropertyPanelObject;
	private Transform m_LeftObj;   //左边父物体
	private Transform m_LeftContentsObj;   //左边子物体
	private Transform m_BottomPropertyObj;   //属性父物体
	private Transform m_RightObj;   //右边父物体
	private Transform m_RightContentsObj;   //右边子物体
	private UILabel m_MainProName;   //属性名
	private UISprite m_MainProSprite;   //属性Icon
	private UILabel m_MainValueLabel;   //属性值
	private UILabel m_MainGrowValueLabel;  //主属性成长值
	private UILabel m_AtkLabel;    //攻击力
	private UILabel m_MaxHpLabel;  //生命值
	private UILabel m_DefenceLabel;  //防御值
	private GameObject m_Other;  //其余组件父物体
	private UILabel m_OtherText;  //其余组件父物text
	private UIScrollView m_HeroPropertySV; //scrollview组件
	/// <summary>
	/// Property ids in display order; index i here lines up with index i in HeroPropertyState,
	/// PropertyList, HeroPropertyValue and HeroPropertyAddValue, so adding an id means raising
	/// PropertyCount to match.
	/// </summary>
	private int[] HeroProperty = {31,32,33,41,44,45,56,57,47,52,48,55,43,46,59,61,51,58,49,50,53,54,69,70,62,63};
	private bool[] HeroPropertyState = new bool[PropertyCount]; //是否已显示
	private Transform[] PropertyList = new Transform[PropertyCount]; //需刷新数据集
	private float[] HeroPropertyValue = new float[PropertyCount]; //源属性值
	private float[] HeroPropertyAddValue = new float[PropertyCount]; //增加后属性值
	private UILabel m_PropertyName; //属性名字
	private UILabel m_PropertyValue;  //属性值
	private UILabel m_PropertyAddValue; //增加属性值
	private int m_CurPropertyIndex;
	private Vector3 _ProPanelPos = new Vector3(35f, -8f, 0f); //属性界面位置偏移
	private UILabel[] m_SuMingTitles = new UILabel[SUMING_COUNT];//支持6个速明
	private UILabel[] m_SumingDeses = new UILabel[SUMING_COUNT];  //速明描述
	private GameObject[] m_SuMingFlags2 = new GameObject[SUMING_COUNT]; //速明小旗子 

	//--------------------------------武将介绍界面--------------------------------//
	private Transform m_TopObj;   //顶部绿色父物体
	private Transform m_TopLabel;   //顶部绿色text
	private Transform m_DesPanel;    //描述父物体
	private UILabel m_Pos;  //排兵类型
	private UILabel m_Character;  //武将特性
	/// <summary>
	/// The count and the length of HeroGroudList are both 10 but are set separately, so changing
	/// one does not change the other.
	/// </summary>
	private int HeroGroudCount = 10;  //伙伴圈数量
	private Transform[] HeroGroudList = new Transform[10];   //伙伴圈数组
	private Transform m_GroupHead;   //伙伴头像
	public int _GroupQulity = 0;  //伙伴圈分类数
	public int MAX_GNUM = 5;//一个品质的英雄数量

	//--------------------------------直接显示页面--------------------------------//
	private GameObject BuildingLevel; //建筑等级
	private UILabel BuildingLevelLabel;//建筑等级的文字
	private UILabel BuildingLevelContents;
	private GameObject HeroLevelObj;    //武将等级
	private UILabel HeroLevelLabel;   //武将等级label
	private UILabel HeroLevelContents;
	private UIPanel EvolutionPanel;  //进化面板
	private GameObject EvolutionButton;  //进化按钮
	private GameObject EvolutionRedPoint;//武将进化小红点
	private UILabel EvolutionLabel; //武将进化文字

	/// <summary>
	/// The arrays from here to m_GoodsCounts are parallel and hold four slots; index i in each one
	/// refers to the same material slot.
	/// </summary>
	private GameObject[] m_QulityS = new GameObject[4];   //装备进阶材料集
	private UISprite[] m_QulityIcons = new UISprite[4];   //材料Icon
	private UISprite[] m_FlyIcons = new UISprite[4];   //飞行材料
	private HeroEquipFlyUI[] m_QFlys = new HeroEquipFlyUI[4]; //飞行材料脚本
	private UISprite[] m_QulityGrayIcons = new UISprite[4];   //置灰材料
	private UISprite[] m_QulityBgs = new UISprite[4];   //材料背景色
	private UILabel[] m_QulityCounts = new UILabel[4];    //材料数量
	private GameObject[] m_QulityAdds = new GameObject[4];  //添加按钮
	private GameObject[] m_QulityLocks = new GameObject[4];    //点击添加时所用的脖子上的锁
	private int[] m_GoodsIDs = new int[4];     //id
	private int[] m_GoodsCounts = new int[4];    //个数
	private UILabel m_QulityTip;
	private int m_NeedLevel = 0;   //需求等级
	private int m_NeedMoney = 0;    //需求银币
	private Transform m_GrayPanel; //灰掉父物体
	private Transform m_LevelPanel;   //等级父物体
	private Transform m_AddPanel;   //加父物体
	private UILabel m_NeedMoneyL;   //需求消耗银币 label
	private int UpQulityState = 0;   //升星状态 前行检测各种状态
	private bool isShowQulityEffect = false; //是否显示特效
	private Transform ImproPanelQuality; //升星成功界面
	private Transform QualityContents;
	private Transform QualityContentsHead;
	private Transform QualityBlackBg;
	private UISprite QualityCurLevelHead;
	private UISprite QualityCurLevelHeadbg;
	private UISprite QualityNextLeveHead;
	private UISprite QualityNextLeveHeadbg;
	private Transform QualityContentsProperty;
	private Transform QualityFightingValue;
	private UILabel QualityFighting_CurLevel;
	private UILabel QualityFighting_NextLevel;
	private Transform QualityLeftValue;
	private UILabel QualityLeft_CurLevel;
	private UILabel QualityLeft_NextLevel;
	private UISprite QualityContentsPropertyBg;
	private Transform QualityNewSkill;
	private UISprite QualityNewSkillType;
	private UISprite QualityNewSkillQ;
	private UILabel QualityNewSkillName;
	private UILabel QulityTab;
	private TweenAlpha QualityWorldEffAlpha;
	private TweenScale QualityWorldEffScale;
	private TweenAlpha QualityWorldAlpha;
	private TweenScale QualityWorldScale;
	private UILabel QualityTitle;
	private UILabel QualityNewSkillDes;
	private int QulityUpdateTo;
	private Transform HeroUI_BodyButton;  //武将全身潜规划视图
	private bool showQulityEffect = false;

	//--------------------------------武将碎片兑换--------------------------------//
	private HeroExchangeChipUI HeroExchangeChipUI;

	//--------------------------------武将升星系统--------------------------------//
	private GameObject HeroAddStar;
	private GameObject HeroStarInfo;
	private GameObject HeroStarObjet;
	private GameObject HeroStarLightObjet;
	private Transform ImproPanelObj;
	private ParticleSystem m_EffYanHua;
	private ParticleSystem m_EffLiZi;
	private ParticleSystem m_EffGuang;
	private Transform ImproPanelStar; //升星成功界面
	private Transform ImproPanelStarContents;
	private Transform ImproPanelStarHead;
	private UISprite StarCurLevelHead;
	private UISprite StarCurLevelHeadBg;
	private Transform StarCurLevelStar;
	private UISprite StarNextLevelHead;
	private UISprite StarNextLevelHeadBg;
	private Transform StarNextLevelStar;
	private TweenAlpha StarWorldEffAlpha;
	private TweenScale StarWorldEffScale;
	private TweenAlpha StarWorldAlpha;
	private TweenScale StarWorldScale;
	
	private Transform ImproPanelStarProperty;
	private UILabel ImproPanelPowerCurLevel;
	private UILabel ImproPanelPowerNextLevel;
	private UILabel ImproPanelQuickCurLevel;
	private UILabel ImproPanelQuickNextLevel;
	private UILabel ImproPanelIntelligenCurLevel;
	private UILabel ImproPanelIntelligenNextLevel;
	
	private Transform StarNewSkill;
	private UISprite StarNewSkillType;
	private UISprite StarNewSkillQ;
	private UILabel StarNewSkillName;
	private UILabel StarNewSkillDes;
	private GameObject ImproPanelStarCloseButton;
	private UILabel ImproPanelStarTitle;
	/// <summary>
	/// Delay in seconds, 0.3 by default.
	/// </summary>
	private float m_HeroActorStarEffectDelayTime = 0.3f;//延迟显示升星特效	 
	private bool m_ShowStarUpEffect = false;

	//--------------------------------自身属性区--------------------------------//
	#region 静态实例
	public static HeroUI Instance;

	private LevelSelectData m_CurSlectData;
	private ActorData m_CurActorData;
	private goods_base m_CurGoodsData;
	private MHeroEquipItem m_CurEquipData;

	private HeroDetail m_HeroDetail = new HeroDetail();
	private GameObject m_Training;  //武将试炼
	#endregion

	/// <summary>
	/// Sizes both m_HeroUIButtons and m_HeroViews, so the two arrays always have the same length.
	/// </summary>
	private const int BUTTON_COUNT = 6; //增加突破

	/// <summary>
	/// View ids 1 to 5; they are static readonly ints, not consts, so they cannot be used as switch
	/// case labels.
	/// </summary>
	public static readonly int PROPERTY = 1;
	public static readonly int SKILL = 2;
	public static readonly int GLYPHS = 3;
	public static readonly int TACTICS = 4;
	public static readonly int QULITY = 5;

	/// <summary>
	/// The components are byte values divided by 255; DEFAULT_COLOR works out to (1, 1, 1), full
	/// white, and LIGHT_COLOR to about 0.855 on each channel.
	/// </summary>
	protected Color LIGHT_COLOR = new Color (0xDA / 255.0f, 0xDA / 255.0f, 0xDA / 255.0f);
	protected Color DEFAULT_COLOR = new Color (0xFF / 255.0f, 0xFF / 255.0f, 0xFF / 255.0f);

	private bool isFirst = true;

	private Transform tr_ShowMode;		// 界面显示的形式：试炼，战报
	private Transform tr_HeroShowMode1 ;	// 聚将界面模型显示
	private Transform tr_HeroShowMode2 ;	// 试炼 战报界面模型显示

	private GameObject go_Display;
	private GameObject go_Bottom;		//武将属性按钮面板
	private Transform tr_StartLight ;		// 升星效果

	private UISprite sp_HeroType;
	private UILabel lb_HeroName;				 
	private UILabel lb_HeroLevel;				 
	private UILabel lb_HeroQuality;				 

	private UILabel lb_ChipNum;
	private UISlider sl_ChipBar;

	private UIPanel pn_AddStarPanel;
	private GameObject go_Reborn;
	private UISprite AddStarButton; //武将升星按钮

	private GameObject m_RebornPanel; //藏将阁界面
	private TweenScale m_PanelTween; 
	private GameObject m_RebornHelp;
	private GameObject m_RebornClose;
	private GameObject m_RebornDetail; //藏将阁帮助界面
	private TweenScale m_DetailTween; 
	private UILabel m_RebornTipTitle; //藏将阁提示
	private GameObject m_DetailClose;

	/// <summary>
	/// 详情界面
	/// </summary>
	private GameObject m_DetailNeed; 
	private UISprite m_NeedIcon;
	private UILabel m_NeedCount;
	private UISprite m_NeedIcon2;
	private UILabel m_NeedCount2;
	private UILabel m_HasCount;

	private GameObject m_realReborn;
	private GameObject m_HighReborn;
	private GameObject m_HighRebornShow;
	private UILabel m_HighRebornTip;
	private bool m_bHighReborn = false;

	private GameObject m_RebornList;
	private UIGrid m_RebornGrid;
	private GameObject m_sItem;
	private int m_curRebornType = 1;

	private C0208_RebornReturnRespMessage m_RetunObj  = null;

	/// <summary>
	/// Per the existing note, 0, 1 and 2 mean collapsed and any other value means expanded.
	/// </summary>
	private int reBornState =0;	// 0 1 2 收起 其它展开

	private int m_HeroShowMode = 1;//1 战将试炼 2光荣战绩 模式

	private int m_CurSelectIndex;

	private GameObject[] m_HeroUIButtons = new GameObject[BUTTON_COUNT];
	private GameObject[] m_HeroViews = new GameObject[BUTTON_COUNT];
	/// <summary>
	/// Same byte-over-255 form as the colors above; enableColor and disenableColor tint enabled and
	/// disabled states.
	/// </summary>
	private Color enableColor = new Color (0x13 / 255.0f, 0xd0 / 255.0f, 0xff / 255.0f);
	private Color disenableColor = new Color (0x53 / 255.0f, 0x70 / 255.0f, 0x82 / 255.0f);

	public bool needRefreshView = false;

	/// <summary>
	/// Static, so one flag is shared by every HeroUI instance rather than kept per screen.
	/// </summary>
	public static bool s_NeedReCountDetail = false;

	/// <summary>
	/// Does no setup of its own; widget lookups happen later in InitQiangHua and the other init
	/// methods.
	/// </summary>
	public HeroUI ()
		: base ()
	{

	}

	private int m_CurHeroViewIndex;
	
	private List<string> m_PorChangeList = new List<string> ();

	private bool showChangeList;
	private TweenAlpha RotateLeftBg,RotateRightBg;

	private Vector2 position1, position2;

	private float BackUpRotate = 0f; //备份图像旋转值
	private float CurRotate = 0f; //当前旋转值
	/// <summary>
	/// Tolerance of 0.5 used when comparing the rotation values above.
	/// </summary>
	private float EqualsRange = 0.5f; //默认误差

	private bool m_FirstButtonDown = false; //是否点击图像
	private bool isTween = false;
	private bool rotateStart = false; //是否开始旋转图像
	private Camera HeroActiveCamera;	// 武将UI摄像机

	/// <summary>
	/// 强化相关
	/// </summary>
	#region 强化相关
	private void InitQiangHua()
	{
		
		// Every lookup below goes through GetProperty by widget name, so renaming an object in the
		// prefab breaks the matching line here.
		go_Window = GetProperty ("Window");
		go_QiangHua = GetProperty ("QiangHua");
		go_JueXing = GetProperty ("JueXing");
		
		go_QHTab1 = GetProperty ("QHTab1");
		go_JXTab2 = GetProperty ("JXTab2");
		go_JXLock = GetProperty ("JXLock");
		
		// The two tab objects must be looked up first, since their listeners are attached here.
		UIEventListener.Get (go_QHTab1).onClick = OnClickQHTab1;
		UIEventListener.Get (go_JXTab2).onClick = OnClickJXTab2;
		
		go_EquipInfo = GetProperty ("EquipInfo");
		sp_EquipIcon = GetProperty<UISprite>("EquipIcon");
		sp_EquipQuality = GetProperty<UISprite>("EquipQuality");
		// The star parent is read from its transform, and the five stars are then found as its
		// children by their one-based names.
		Transform _tr = GetProperty("EquipStar").transform;
		sp_EquipStar = new UISprite[5];
		for (int i = 0; i < 5; i++)
			sp_EquipStar[i] = _tr.FindChild((i + 1).ToString()).GetComponent<UISprite>();
		lb_EquipName = GetProperty<UILabel>("EquipName");
		lb_EquipLevel = GetProperty<UILabel>("EquipLevel");
		lb_NormalProperty = GetProperty<UILabel>("NormalProperty");
		lb_SpecialProperty = GetProperty<UILabel>("SpecialProperty");
		Transform _tr2 = GetProperty("QHEffect").transform;
		ps_QH = new ParticleSystem[_tr2.childCount];
		for (int i = 0; i < ps_QH.Length; i++)
			ps_QH[i] = _tr2.GetChild(i).FindChild("qianghuachenggong").GetComponent<ParticleSystem>();
		// Read straight after the labels are fetched, so these hold the layout scales from before
		// any later scaling of the labels.
		m_EquipLevelScale = lb_EquipLevel.transform.localScale;
		m_NormalPropertyScale = lb_NormalProperty.transform.localScale;
		ps_TP = GetProperty("tupochenggong").GetComponent<ParticleSystem>();
		ps_JX = GetProperty("juexing").GetComponent<ParticleSystem>();
		UIEventListener.Get (GetProperty("CloseQingHua")).onClick = OnClickCloseQiangHuaButton;
		
		
		go_Pos04 = GetProperty("Pos04");
		lb_Cost04Pos = GetProperty<UILabel>("Cost04Pos");
		// The one-key, strengthen, automatic and select buttons are bound here; the two strengthen
		// buttons, QiangHuaButton1 in the Pos04 layout and QiangHuaButton2 in the Pos56 layout,
		// share one handler.
		UIEventListener.Get (GetProperty("OnekeyButton")).onClick = OnClickOnekeyButton;
		UIEventListener.Get (GetProperty("QiangHuaButton1")).onClick = OnClickQiangHuaButton;
		go_Pos56 = GetProperty("Pos56");
		go_EquipExpBar = GetProperty("EquipExpBar");
		go_MaterialSelect = GetProperty("MaterialSelect");
		// _tr is reused as a scratch transform for several different parents from here on.
		_tr = GetProperty("StrengMaterials").transform;
		m_StrMaterials = new Item[4];
		for (int i = 0; i < 4; i++)
		{
			// Slot children are named by zero-based index, "0" to "3", unlike the stars above,
			// which start at "1".
			Transform _t = _tr.FindChild(i.ToString());
			m_StrMaterials[i].gobj = _t.gameObject;
			m_StrMaterials[i].Quality = _t.GetComponent<UISprite>();
			m_StrMaterials[i].Icon = _t.FindChild("Sprite").GetComponent<UISprite>();
			// All four slots share OnClickAddMaterialButton, which receives the clicked GameObject
			// and can tell the slots apart by it.
			UIEventListener.Get(_t.gameObject).onClick = OnClickAddMaterialButton;
		}
		gr_MaterialsList = GetProperty<UIGrid>("MaterialList");
		sl_EquipExpBar = GetProperty<UISlider>("EquipExpBar");
		lb_EquipEXP = GetProperty<UILabel>("EquipEXP");
		lb_SelectedNum = GetProperty<UILabel>("SelectedNum");
		lb_Cost56Pos = GetProperty<UILabel>("Cost56Pos");
		UIEventListener.Get (GetProperty("AutomaticButton")).onClick = OnClickAutomaticButton;
		// Same handler as QiangHuaButton1, so both layouts run the same strengthen action.
		UIEventListener.Get (GetProperty("QiangHuaButton2")).onClick = OnClickQiangHuaButton;
		UIEventListener.Get (GetProperty("SelectOverButton")).onClick = OnClickSelectOverButton;
		UIEventListener.Get (GetProperty("SelectOverCloseButton")).onClick = OnClickSelectOverCloseButton;
		
		
		go_TuPo = GetProperty("TuPo");
		// Only the transform is kept for CostSource; no listener is bound to it here.
		tr_CostSource = GetProperty("CostSource").transform;
		tr_TuPoMaterials = GetProperty("TuPoMaterials").transform;
		m_TuPoMaterials = new Item[4];
		for (int i = 0; i < 4; i++)
		{
			Transform _t = tr_TuPoMaterials.FindChild(i.ToString());
			m_TuPoMaterials[i].gobj = _t.gameObject;
			m_TuPoMaterials[i].Quality = _t.GetComponent<UISprite>();
			m_TuPoMaterials[i].Icon = _t.FindChild("Sprite").GetComponent<UISprite>();
			m_TuPoMaterials[i].Des = _t.FindChild("Num").GetComponent<UILabel>();
			// All four breakthrough slots share OnClickTuPoMaterial, which tells them apart by the
			// clicked object.
			UIEventListener.Get(_t.gameObject).onClick = OnClickTuPoMaterial;
		}
		sp_CostType1 = GetProperty<UISprite>("CostType1");
		sp_CostType2 = GetProperty<UISprite>("CostType2");
		lb_Cost1 = GetProperty<UILabel>("Cost1");
		lb_Cost2 = GetProperty<UILabel>("Cost2");
		lb_TPLevel = GetProperty<UILabel>("TPLevel");
		sp_TuPoButton = GetProperty<UISprite>("TuPoButton");
		// The TuPoButton sprite is kept in sp_TuPoButton and the same object also gets a click
		// listener.
		UIEventListener.Get (GetProperty("TuPoButton")).onClick = OnClickTuPoButton;
		
		
		// Left and right equipment cards are built the same way from the child objects Quality,
		// Property, Icon and Name.
		_tr = GetProperty("Left").transform;
		m_LeftEquip.gobj = _tr.gameObject;
		m_LeftEquip.Quality = _tr.FindChild("Quality").GetComponent<UISprite>();
		m_LeftEquip.Des = _tr.FindChild("Property").GetComponent<UILabel>();
		m_LeftEquip.Icon = _tr.FindChild("Icon").GetComponent<UISprite>();
		m_LeftEquip.Name = _tr.FindChild("Name").GetComponent<UILabel>();
		
		_tr = GetProperty("Right").transform;
		m_RightEquip.gobj = _tr.gameObject;
		m_RightEquip.Quality = _tr.FindChild("Quality").GetComponent<UISprite>();
		m_RightEquip.Des = _tr.FindChild("Property").GetComponent<UILabel>();
		m_RightEquip.Icon = _tr.FindChild("Icon").GetComponent<UISprite>();
		m_RightEquip.Name = _tr.FindChild("Name").GetComponent<UILabel>();
		
		_tr = GetProperty("JXMaterial1").transform;
		m_JXMaterial1.gobj = _tr.gameObject;
		// The quality sprite is fetched with the same property name as the transform above, so it
		// sits on the JXMaterial1 object itself rather than on a child.
		m_JXMaterial1.Quality = GetProperty<UISprite>("JXMaterial1");
		m_JXMaterial1.Des = _tr.FindChild("Num").GetComponent<UILabel>();
		m_JXMaterial1.Icon = _tr.FindChild("Icon").GetComponent<UISprite>();
		
		_tr = GetProperty("JXMaterial2").transform;
		m_JXMaterial2.gobj = _tr.gameObject;
		m_JXMaterial2.Quality = GetProperty<UISprite>("JXMaterial2");
		m_JXMaterial2.Des = _tr.FindChild("Num").GetComponent<UILabel>();
		m_JXMaterial2.Icon = _tr.FindChild("Icon").GetComponent<UISprite>();
		lb_JueXingDes = GetProperty<UILabel>("JueXingDes");
		
		// Both awaken materials share OnClickJXMaterial, which receives the clicked gobj and can
		// use it to tell them apart.
		UIEventListener.Get (m_JXMaterial1.gobj).onClick = OnClickJXMaterial;
		UIEventListener.Get (m_JXMaterial2.gobj).onClick = OnClickJXMaterial;
		// JiangXingButton is kept as a field and also bound; JueXingButton is only bound and not
		// stored.
		JiangXingButton = GetProperty ("JiangXingButton");
		UIEventListener.Get (JiangXingButton).onClick = OnClickJiangXingButton;
		UIEventListener.Get (GetProperty("JueXingButton")).onClick = OnClickJueXingButton;
		go_EquipStar = GetProperty("EquipStarUp");
		// The star-up popup's cards and title all sit under its Contents child, so these lookups
		// depend on that nesting.
		tr_EquipStarContents = go_EquipStar.transform.FindChild("Contents");
		_tr = tr_EquipStarContents.FindChild("Left");
		m_EquipStarLeft.gobj = _tr.gameObject;
		m_EquipStarLeft.Quality = _tr.FindChild("Quality").GetComponent<UISprite>();
		m_EquipStarLeft.Icon = _tr.FindChild("Icon").GetComponent<UISprite>();
		m_EquipStarLeft.Name = _tr.FindChild("Name").GetComponent<UILabel>();
		_tr = tr_EquipStarContents.FindChild("Right");
		m_EquipStarRight.gobj = _tr.gameObject;
		m_EquipStarRight.Quality = _tr.FindChild("Quality").GetComponent<UISprite>();
		m_EquipStarRight.Icon = _tr.FindChild("Icon").GetComponent<UISprite>();
		m_EquipStarRight.Name = _tr.FindChild("Name").GetComponent<UILabel>();
		lb_EquipStarTitle = tr_EquipStarContents.FindChild("Title").GetComponent<UILabel>();
		// Clicking the black background under Panel closes the star-up popup through
		// OnClickEquipStarCloseButton.
		Transform _t2 = go_EquipStar.transform.FindChild("Panel/BlackBg");
		UIEventListener.Get(_t2.gameObject).onClick = OnClickEquipStarCloseButton;
		
		GameObject go = GetProperty("SuMing");
		// Each of the six labels comes from a child named "0" to "5" and must have its own child
		// named Flag.
		for (int i = 0; i < SUMING_COUNT; i++)
		{
			m_SuMings[i] = go.transform.FindChild(i.ToString()).GetComponent<UILabel>();
			m_SuMingFlags[i] = m_SuMings[i].transform.FindChild("Flag").gameObject;
		}
		// The listener is on the SuMing parent rather than on each label, so a click anywhere in
		// the group goes to the same handler.
		UIEventListener.Get (go).onClick = OnClickSuMingButton;
		
	}
	
	/// <summary>
	/// Each check uses one bit (32, 64, 128, 256, 512, 4096) with a second argument of 0; the ifs
	/// are independent, so several handlers can run in one call, always in this order.
	/// </summary>
	private void UpdateEquipMessage()
	{
		if (HeroUIData.Instance().CheckFlag(32, 0))
		{
			// The handler runs before ClearFlag, so the flag stays set until the handler has
			// returned.
			OnMessage203();
			HeroUIData.Instance().ClearFlag(32, 0);
		}
		if (HeroUIData.Instance().CheckFlag(64, 0))
		{
			OnMessage204();
			HeroUIData.Instance().ClearFlag(64, 0);
		}
		if (HeroUIData.Instance().CheckFlag(128, 0))
		{
			OnMessage205();
			HeroUIData.Instance().ClearFlag(128, 0);
		}
		if (HeroUIData.Instance().CheckFlag(256, 0))
		{
			OnMessage206();
			HeroUIData.Instance().ClearFlag(256, 0);
		}
		if (HeroUIData.Instance().CheckFlag(512, 0))
		{
			OnMessage207();
			HeroUIData.Instance().ClearFlag(512, 0);
		}
		if (HeroUIData.Instance().CheckFlag(4096, 0))
		{
			// The 4096 bit refreshes the rebirth panel instead of calling an OnMessage handler.
			RefreshReborn ();
			HeroUIData.Instance().ClearFlag(4096, 0);
		}
	}
	
	private void OnClickQHTab1(GameObject gobj)
	{
		isQHTab = true;
		// The clicked tab is passed first and the other tab second, the same order as in
		// OnClickJXTab2.
		ChangeTabState(go_QHTab1.transform, go_JXTab2.transform);
		OpenQiangHuaView();
	}
	private void OnClickJXTab2(GameObject gobj)
	{
		// The awaken tab opens only when the hero level is at least
		// CardEquipDataManager.starLevel; for example, with a level of 20 and a starLevel of 30
		// the popup shows and the current tab stays as it was.
		if (HeroData.s_heroData.m_Level < CardEquipDataManager.starLevel)
		{
			// The message is built by joining the two text pieces around the required level.
			PopMsgData.Instance().ShowPopMsg(TextIndex.OpenLevel1 + CardEquipDataManager.starLevel + TextIndex.OpenLevel2, null, 1F);
			return;
		}
		// Reached only once the level check passes, so isQHTab and the tab visuals stay unchanged
		// when it fails.
		isQHTab = false;
		ChangeTabState(go_JXTab2.transform, go_QHTab1.transform);
		OpenJueXingView();
	}
	#endregion
}
