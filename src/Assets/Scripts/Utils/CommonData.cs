/// <summary>
/// Defines bit-flag constant sets for many UI screens, plus shared enums and a delegate for UI,
/// maps, line-ups, loading and networking. Each flag class holds int masks that are combined with |
/// and tested with &amp;. Several classes start a second set partway down that reuses bits from the
/// first, so equal values appear under different names. The enums fix numeric values. Some have
/// aliases that share a value, and some end in a COUNT member equal to the number of non-negative
/// values before it.
/// </summary>
public static class HeroFlag
{
    public const int HeroUIClose = 0x0001;
    public const int HeroButtonState = 0x0004;
    public const int HeroUISelectHeadItem = 0x0008;
    public const int FreshHeroUIHeadItem = 0x0010;
    public const int Message203 = 0x0020;
    public const int Message204 = 0x0040;
    public const int Message205 = 0x0080;
    public const int Message206 = 0x0100;
    public const int Message207 = 0x0200;
    public const int Message258 = 0x0400;
    public const int OnNewHero = 0x0800;
    public const int Message209 = 0x1000;
    public const int EquipItemDataFresh = 0x2000;

    /// <summary>
    /// A second range starts at bit 17 (0x020000); 0x4000 through 0x10000 and 0x100000, 0x200000
    /// are not used by any constant here.
    /// </summary>
    public const int HeroStartFresh = 0x020000;
    public const int HeroStartInfoPanelEnable = 0x040000;
    public const int HeroStartInfoPanelDisable = 0x080000;

    public const int EquipAddLevelStart = 0x400000;
    public const int HeroQualityFresh = 0x800000;
    public const int HeroFreshExpAndLevel = 0x1000000;

    public const int HeroSkillInfoFresh = 0x02000000;
    public const int HeroSkillTimeValueDisplay = 0x04000000;

    /// <summary>
    /// These three reuse the values of HeroButtonState, HeroUISelectHeadItem and
    /// FreshHeroUIHeadItem (0x4, 0x8, 0x10), so a mask holding 0x4 tests true for both
    /// HeroButtonState and FreshHeroSkillPanelPosition.
    /// </summary>
    public const int FreshHeroSkillPanelPosition = 0x4;
    public const int FreshHeroStarEffect = 0x8;
    public const int FreshHeroUIAllData = 0x10;

    /// <summary>
    /// It has the same value as HeroStartFresh (0x020000), so C# will not allow both as case labels
    /// in one switch.
    /// </summary>
    public const int NewHeroSummonFresh = 0x020000;

    /// <summary>
    /// 0x20000000 is bit 29, the highest bit this class uses.
    /// </summary>
    public const int FreshHeroCollectItemData = 0x20000000;

    /// <summary>
    /// It has the same value as Message203 (0x0020).
    /// </summary>
    public const int HeroGlyphs = 0x20;

    /// <summary>
    /// EquipOneKeyFresh, FreshHeroEquip and FreshHeroExp have the values of Message204, Message205
    /// and Message207 (0x40, 0x80, 0x200).
    /// </summary>
    public const int EquipOneKeyFresh = 0x40;
    public const int FreshHeroEquip = 0x80;
    public const int FreshHeroExp = 0x200;
}

public static partial class LevelUIFlag
{

    /// <summary>
    /// The first set uses bits from 0x00000001 to 0x00400000 plus InitALL and FightAgain; 0x2 to
    /// 0x8, 0x40, 0x80 and 0x200 are left free in it.
    /// </summary>
    public const int CloseLevelUI = 0x00000001;

    public const int EnableLineUpPanel = 0x00000010;
    public const int DisableLineUpPanel = 0x00000020;

    public const int FreshHeroHeadItem = 0x00000100;

    public const int FreshLeftPopulation = 0x00000400;
    public const int FreshHeroPosition = 0x00000800;
    public const int FreshHeroHeadItemSelectBgEnable = 0x00001000;

    public const int FreshHeroHeadPanelButton = 0x00002000;

    public const int LineupPanelFightButton = 0x00004000;

    public const int LevelSelectUI_Delay = 0x00008000;
    
    public const int LevelSelectUI_ChangeNextTeamDelay = 0x00010000;
    
    public const int HeroHead_AllHeroPanelMove = 0x00020000;
    public const int BottomInfoPanelMove = 0x00040000;
    public const int levelSelectContentBgAlpha = 0x00080000;
    public const int levelSelectContentBg = 0x00100000;
    
    public const int FreshHeroPositionGeZi = 0x00200000;   
    public const int LineUpPanelDisplay = 0x00400000;  
    
    /// <summary>
    /// InitALL and FightAgain sit on bits 29 and 30, away from the panel bits. They have the same
    /// values as EnterRevengeFight and MapFakeRecordOpen in the next set.
    /// </summary>
    public const int InitALL = 0x20000000;
    public const int FightAgain = 0x40000000;

    /// <summary>
    /// A second set starts again at 0x00000001 and reuses the bits above. For example,
    /// EnableMapSelectPanel equals CloseLevelUI and EnableReapResResult equals EnableLineUpPanel
    /// (0x10).
    /// </summary>
    public const int EnableMapSelectPanel = 0x00000001;
    public const int DisableMapSelectPannel = 0x00000004;
    public const int ShowZhanBao = 0x00000008;
    public const int EnableReapResResult = 0x00000010;
    public const int EnableOpenFog = 0x00000020;
    public const int DisableOpenFog = 0x00000040;
    public const int EnableOpenFogResult = 0x00000080;
    public const int DisableOpenFogResult = 0x00000100;
    public const int EnableOpenFogEffect = 0x00000200;
    public const int DisableOpenFogEffect = 0x00000400;
    public const int EnableMapSelectClose = 0x00000800;
    public const int DisableMapSelectClose = 0x00001000;
    public const int EnableMapBuildingTip = 0x00002000;
    public const int DisableMapBuildingTip = 0x00004000;
    public const int DisableMainUI = 0x00008000;
    public const int RefreshLevelInfo = 0x00010000;
    public const int EnableOpenFogView = 0x00020000;
    public const int DisableOpenFogView = 0x00040000;
    public const int BackToZhuCheng = 0x00080000;
    public const int EnableFlowerEffect = 0x00100000;
    public const int DisableFlowerEffect = 0x00200000;
    public const int FreshAllHeroSelectState = 0x00400000;
    public const int ReadyOpenBox = 0x00800000;
    public const int EnableOpenBox = 0x01000000;
    public const int DisableOpenBox = 0x02000000;
    public const int RefreshEventRecord = 0x04000000;
    /// <summary>
    /// 0x08000000 is skipped between RefreshEventRecord and EnableOpenShop.
    /// </summary>
    public const int EnableOpenShop = 0x10000000;
    public const int EnterRevengeFight = 0x20000000;
    public const int MapFakeRecordOpen = 0x40000000;
    /// <summary>
    /// 0x80000000 is above int.MaxValue, so the unchecked cast wraps it to the sign bit,
    /// int.MinValue (-2147483648). Without unchecked, the constant would not compile.
    /// </summary>
    public const int ShowHiddenBuild = unchecked((int)0x80000000);
    /// <summary>
    /// HiddenBuild and ResIdChanged repeat values already used in this set: 0x00000001 is also
    /// EnableMapSelectPanel and 0x00002000 is also EnableMapBuildingTip. Cimena below likewise
    /// equals EnableOpenBox (0x01000000).
    /// </summary>
    public const int HiddenBuild = 0x00000001;
    public const int ResIdChanged = 0x00002000;
    public const int Cimena = 0x01000000;//group 0; only CinemaDialog clears it, nothing sets or checks it
}

public enum MSG_RES
{
    SKILL = 0,		// 技能名
    /// <summary>
    /// BLACK aliases SKILL at 0, and YELLOW continues from it at 1, so the alias leaves no gap in
    /// the numbering.
    /// </summary>
    BLACK = SKILL,
    YELLOW,			// 物理伤害
    RED,			// 暴击伤害
    GREEN,			// 治疗
    BLUE,			// MP

    YELLOW2,		// 物理伤害2,不飘

    DBACK,			// 负气反伤
    BLOOD,			// 吸血

    ICON,			// BUFF类型图标
    BUFF,			// BUFF伤害
    BUFFHeath,		// BUFF 加血

    GOLD,			// 金币
    BOX,			// 宝箱
    WOOD,			// 木材
    BANG,			// 暴击图标

    BUFFPRO,		// 负状态2 
    BUFFPRO2,		// 正状态 

    MIANYI,

    /// <summary>
    /// COUNT is 18. SKILL and BLACK are 0, each later member adds one, and MIANYI ends at 17, so
    /// COUNT equals the number of distinct values and fits an array indexed 0 to 17.
    /// </summary>
    COUNT,
}

public static class LoadingFlag
{
    public const int UpdateText = 0x0001;
    public const int UpdateStep = 0x0002;
    /// <summary>
    /// Bit 0x0004 is skipped between UpdateStep and CLoseLogIN.
    /// </summary>
    public const int CLoseLogIN = 0x0008;
    public const int CloseSelf = 0x0010;
}

public static class MainUIDataFlag
{
    /// <summary>
    /// The first set uses every bit from 0x00000001 to 0x80000000 except 0x00000002.
    /// </summary>
    public const int PackupComponentQuckly = 0x00000001;
    public const int MenuClose = 0x00000004;
    public const int MainUI_BottomOffsetEnable = 0x00000008;
    public const int MainUI_BottomOffsetDisable = 0x00000010;
    public const int MainUI_TopLeftEnable = 0x00000020;
    public const int MainUI_TopLeftDisable = 0x00000040;
    public const int OnlyPackupComponentQuckly = 0x00000080;
    public const int ShowPowerInfo = 0x00000100;
    public const int ShowHeroUI = 0x00000200;
    public const int MainUI_EXP_REFRESH = 0x00000400;
    public const int MainUI_LEVEL_REFRESH = 0x00000800;
    public const int MainUI_WOOD_REFRESH = 0x00001000;
    public const int MainUI_GOLD_REFRESH = 0x00002000;
    public const int MainUI_DIAMOND_REFRESH = 0x00004000;
    public const int MainUI_POWER_REFRESH = 0x00008000;
    public const int MainUIInit = 0x00010000;
    public const int ShowGoldTouch = 0x00020000;
    public const int GoldTouchUpdate = 0x00040000;
    public const int AddConvertScroll = 0x00080000;
    public const int MoveConverScroll = 0x00100000;
    public const int CollectionResourcesWood = 0x00200000;
    public const int CollectionResourcesGold = 0x00400000;
    public const int CollectionResourcesPower = 0x00800000;
    public const int CollectionResourcesRmb = 0x01000000;
    public const int ShowHero = 0x02000000;
    public const int HeroInit = 0x04000000;
    public const int FreshMainUIHeadInfo = 0x08000000;
    public const int UpdateMainUIHeadInfo = 0x10000000;
    public const int ShowRecord = 0x20000000;
    public const int MainUI_NAME_REFRESH = 0x40000000;
    /// <summary>
    /// The unchecked cast wraps 0x80000000 to int.MinValue. A test of (flags &amp; MenuShow) != 0
    /// works, but (flags &amp; MenuShow) &gt; 0 is false, because the masked result is negative.
    /// </summary>
    public const int MenuShow = unchecked((int)0x80000000);

    /// <summary>
    /// A second set restarts at 0x00000001 and overlaps the bits above; for example,
    /// MainUI_Right_BottomOffsetEnable equals PackupComponentQuckly.
    /// </summary>
    public const int MainUI_Right_BottomOffsetEnable = 0x00000001;
    public const int MainUI_Right_BottomOffsetDisable = 0x00000002;
    /// <summary>
    /// It has the same value, 0x00000002, as MainUI_Right_BottomOffsetDisable on the line above, so
    /// a mask with that bit tests true for both.
    /// </summary>
    public const int Show_PowerProp = 0x00000002;
    public const int Show_PowerConfig = 0x00000004;

    public const int MainUI_STONE_REFRESH = 0x00000008;
    public const int MainUI_STONE_SHOW = 0x00000010;
    public const int MainUI_STONE_HIDEN = 0x00000020;

    public const int MainUI_TopRightEnable = 0x00000040;
    public const int MainUI_TopRightDisable = 0x00000080;

    public const int MainUI_FriendRedPointShow = 0x00000100;
    public const int MainUI_FriendRedPointHidden = 0x00000200;

    public const int Open_Sociaty = 0x00000400;
    public const int Close_Sociaty = 0x00000800;
    public const int Close_SociatyToLineUp = 0x00001000;

    public const int Buy_TiLi_Again = 0x00002000;
    public const int Show_Level_Tip = 0x00004000;
    public const int Hiden_Level_Tip = 0x00008000;
    public const int Show_Level_TipPanl = 0x00010000;

    public const int Show_PowerProp1 = 0x00020000;
    public const int Show_PowerProp2 = 0x00040000;

    public const int CollectionResourcesStone = 0x00080000;//阴阳石飘字
    public const int CityLevelShow = 0x00100000;//主城等级Tips
    public const int CheckSmallFunctionUI = 0x00200000;//副本中小功能按钮
    public const int ChangeMainIcon = 0x00400000;//改变主角头像

    public const int BuyGoodSetInfo = 0x00800000;

}

public static class MapFindBaodUIFlag
{
    /// <summary>
    /// 0x0002 is unused here, as in MapMonsterUIFlag and MapOtherCityUIFlag.
    /// </summary>
    public const int CloseUI = 0x0001;
    public const int SHOW_PANEL = 0x0004;
    public const int SHOW_OPEN = 0x0008;
    public const int SHOW_HISTORY = 0x0010;
    public const int SHOW_INFO = 0x0020;
    public const int SHOW_EFFECT = 0x0040;
}

public struct Item
{
    /// <summary>
    /// This struct groups sprite and label references with a GameObject, an id and a needed count.
    /// Assignment copies it, so changing id or needCount on a copy leaves the stored one unchanged,
    /// while the widget fields still refer to the same objects.
    /// </summary>
    public UISprite Icon;
    public UISprite Quality;
    public UISprite Logo;
    public UILabel Name;
    public UILabel Des;
    public UnityEngine.GameObject gobj;
    public int id;
    public int needCount;
}


public static class MapMonsterUIFlag
{
    public const int CloseUI = 0x0001;
    public const int SHOW_PANEL = 0x0004;
    public const int SHOW_BATTLE = 0x0008;
    public const int EnterFight = 0x0010;
    public const int EnableCover = 0x0020;
    public const int DisableCover = 0x0040;
}

public static class MapOtherCityUIFlag
{
    public const int CloseUI = 0x0001;
    /// <summary>
    /// Past CloseUI, the values differ from MapMonsterUIFlag: EnterFight is 0x0008 here but 0x0010
    /// there, and the cover flags are shifted likewise.
    /// </summary>
    public const int SHOW_PLAYER = 0x0004;
    public const int EnterFight = 0x0008;
    public const int EnableCover = 0x0010;
    public const int DisableCover = 0x0020;
    public const int SHOW_UI = 0x0040;
}

public enum MENU_UI_TYPE
{
    /// <summary>
    /// MENU_UI_NONE is -1, so a default MENU_UI_TYPE is MENU_UI_BATTLE (0), not MENU_UI_NONE.
    /// </summary>
    MENU_UI_NONE = -1,
    MENU_UI_BATTLE = 0,//战役
    MENU_UI_HERO = 1,//英雄
    MENU_UI_CITY = MENU_UI_BATTLE,//MainUI sets BATTLE on entering the level map and checks CITY there to show "backCity"
};

public static class NotSociatyUIDataFlag
{
    public const int NotSociatyItemsRefresh = 0x01;
    /// <summary>
    /// 0x02 is skipped, so the bits after NotSociatyItemsRefresh start at 0x04.
    /// </summary>
    public const int CreateIconRefresh = 0x04;
    public const int RefreshList = 0x08;
    public const int RefreshApplySociaty = 0x10;
    public const int RefreshCancelApplySociaty = 0x20;
    public const int CloseCreateUI = 0x40;
}



public enum HudSelectType
{
    /// <summary>
    /// Members take 0 to 3 in order, so default(HudSelectType) is Friend.
    /// </summary>
    Friend,
    Normal,
    Good,
    Bad
}

public static class HaveSociatyUIDataFlag
{
    /// <summary>
    /// Only bits 0x0008, 0x0020, 0x0040 and 0x0080 are used here.
    /// </summary>
    public const int RefreshMemberMoBaiCount = 0x0008;
    public const int InitMemberList = 0x0020;
    public const int RefreshHeroCampCount = 0x0040;
    public const int ShowSelectPanel2 = 0x0080;
}

public static class HeadUIFlag
{
    public const int HeadUIClose = 0x00000001;
    /// <summary>
    /// 0x00000002 is unused. Each following constant doubles the one before, up to RefreshGMText at
    /// 0x00000400.
    /// </summary>
    public const int UpdateHeroHead = 0x00000004;
    public const int UpdateHeroBorder = 0x00000008;
    public const int ChangeHeroHead = 0x00000010;
    public const int ChangeHeroBorder = 0x00000020;
    public const int ShowBorderExplain = 0x00000040;
    public const int ChangeHeroName = 0x00000080;
    public const int Update = 0x00000100;
    public const int HeadUIInit = 0x00000200;
    public const int RefreshGMText = 0x00000400;
}

public enum HeroIconType
{
    /// <summary>
    /// None starts at 1, so OwnHero is 2 and Goods is 5, and a zero-initialised HeroIconType
    /// matches no named member.
    /// </summary>
    None = 1,
    OwnHero,
    VipLevel,
    JJCRank,
    Goods,
}

public static class HeroTrialUIFlag
{
    /// <summary>
    /// CloseUI is 0x0002 here, not the 0x0001 used by the map UI flags. The three values match the
    /// first three of InfiniteTrailUIFlag.
    /// </summary>
    public const int CloseUI = 0x0002;
    public const int RefreshBattlePanel = 0x0004;
    public const int EnterFight = 0x0008;
}

public enum HidenUIType
{
    NOW,
    SOON,
    NO,
}

public enum HttpType
{
    Http_Game,
    Http_Gateway,
}

public static class InfiniteTrailUIFlag
{
    public const int CloseUI = 0x0002;
    public const int RefreshBattlePanel = 0x0004;
    public const int EnterFight = 0x0008;
    /// <summary>
    /// Bits 0x0010 to 0x0080 add reset, cover and money flags above the three values shared with
    /// HeroTrialUIFlag.
    /// </summary>
    public const int ResetBattlePanel = 0x0010;
    public const int EnableCover = 0x0020;
    public const int DisableCover = 0x0040;
    public const int RefreshMoney = 0x0080;
}

public enum LEVEL_CAMERAMOVE_BACKTYPE
{
    /// <summary>
    /// NONE is -1, so MAP_DESCRIBE is 0 and TBC is 4.
    /// </summary>
    NONE = -1,
    MAP_DESCRIBE,
    ARENA,
    RESLOOT,
    MAP_BOSS,
    TBC,
}

public enum LINEUPTYPE
{
    NONE = -1,
    ATTACK0,
    ATTACK1,
    ATTACK2,
    /// <summary>
    /// NORMAL_THIRD aliases ATTACK2 at 2, and ARENA_DEFENCE continues from it at 3.
    /// </summary>
    NORMAL_THIRD = ATTACK2,
    ARENA_DEFENCE,
    RESLOOT_DEFENCE,
    TBC,
    HERO_TRAIL,
    WORLD_TREE,
    PVP2,
    PVPBATTLE,
    /// <summary>
    /// COUNT is 10, covering the values 0 (ATTACK0) to 9 (PVPBATTLE). NONE at -1 and the
    /// NORMAL_THIRD alias are not counted, so COUNT can serve as the length of an array indexed by
    /// these values.
    /// </summary>
    COUNT,
}

public enum LINE_UP_FUNCTION
{
    NONE = -1,
    /// <summary>
    /// NORMAL starts at 0 after NONE = -1, so Union_Raid ends at 14.
    /// </summary>
    NORMAL,
    ARENA_DEF,
    ARENA_ATK,
    /// <summary>
    /// RESLOOT_DEF is 3, the same value as CHALLENGE, so C# will not allow both as case labels in
    /// one switch.
    /// </summary>
    RESLOOT_DEF,
    RESLOOT_ATK,
    MAPBOSS_ATK,
    TBC,
    PVP2,
    PVPBattle,
    HERO_TRIAL,
    World_Tree,
    OtherCity,
    Raid_Glyph,
    Infinite_Trail,
    Union_Raid,
    CHALLENGE = (int)LINEUPTYPE.ARENA_DEFENCE,//row of LevelSelectDataManager.m_LineUpData (ArenaUIData uses 3)
}

public enum LOADING_TYPE
{
    /// <summary>
    /// Values run from 0 (ENTER_HOME) to 19 (GUIDE_FIGHT2). LOADING_LOGIN shares 0 with ENTER_HOME,
    /// so a switch can hold only one of the two.
    /// </summary>
    ENTER_HOME,
    BACK_TO_HOME,
    ENTER_BATTLE,
    GUIDE_FIGHT,
    ENTER_PVP,
    ENTER_RES_LOOT,
    ENTER_MAP_MONSTER,
    ENTER_TBC,
    ENTER_RECORD,
    ENTER_PVP2,
    ENTER_BATTLEMAP,
    ENTER_BATTLEFIGHT,
    ENTER_HEROTRIAL,
    ENTER_WORLDTREE,
    ENTER_OTHERCITY,
    ENTER_RAID_GLYPH,
    ENTER_INFINITE_TRAIL,
    ENTER_UNION_RAID,
    ENTER_TEAM_FIGHT,
    GUIDE_FIGHT2,
    LOADING_LOGIN = ENTER_HOME,//EntryUIData enters the game with LOADING and no param
}

public enum LineUpRangType
{
    All,
    /// <summary>
    /// Main aliases All at 0; Near follows at 1, Far at 2 and Guild at 3.
    /// </summary>
    Main = All,
    Near,
    Far,
    Guild,
}

public enum LineupPanel_HeroType
{
    AllHero,
    FirstLineHero,
    SecondLineHero,
    MercenaryHero,
}

public enum LogInOperationType
{
    Operation_Register,
    Operation_Login,
    Operation_Modify,
}

public enum MainPro
{
    None = -1,
    Strength,
    /// <summary>
    /// Force aliases Strength at 0, and None is -1, so Agile is 1 and Intelligence is 2.
    /// </summary>
    Force = Strength,
    Agile,
    Intelligence,
}

public enum MapWorldBuildType
{
    /// <summary>
    /// Values run from 0 (ZhuCheng) to 15 (InfiniteTrail) in declaration order, so inserting a
    /// member shifts every later value.
    /// </summary>
    ZhuCheng,
    HuoDong,
    ZhanYi,
    BaoZhang,
    BaoXiang,
    Arena,
    Shop,
    Tbc,
    PVP2,
    BattleFight,
    Union,
    HeroTrial,
    AirShipTower,
    WorldTree,
    TeamCopy,
    InfiniteTrail,
}

public enum MapWorldResLootState
{
    Original = 0,
    Mine = 1,
    /// <summary>
    /// Others is set to 3, leaving 2 without a name; a cast of 2 to this enum still compiles and
    /// gives an unnamed value.
    /// </summary>
    Others = 3,
}

public enum MapWorldRewardsState
{
    NoGet,
    Get,
}

enum MenuEnum
{
    /// <summary>
    /// With no access modifier, this top-level enum is internal to its assembly. Values count up
    /// from recharge = 1 to QuanMin = 21, and Shop_3 jumps to 29, leaving 22 to 28 unnamed.
    /// </summary>
    recharge = 1,
    firstpay,
    activity,
    limittime,
    masterarctaft,
    notice_activity,
    serventarget,
    worldfall,
    Strongesttactics,
    combatpowerrankings,
    HuoDongKuai,
    ChengZhangJiJin,
    DengLuJaingLi,
    VipGoods,
    ZSGGL,
    Shop_1,
    Shop_2,
    Eggs,
    ZhuanPan,
    FRiends,
    QuanMin,
    Shop_3 = 29,
}

public enum NetType
{
    Http_Normal,
    Socket,
}

public delegate bool OnCDTimeOut();

public enum PVPBATTLEUIMSG
{
    /// <summary>
    /// Values run from 0 (INIT) to 12 (SCENEID) in declaration order.
    /// </summary>
    INIT,
    CHANGETEAM,
    OPENRANKLIST,
    CONNECT,
    LOGIN,
    MATCH,
    CANCEL,
    ENTER,
    MATCHRESULT,
    BUYINFO,
    BUY,
    SELL,
    SCENEID,
}
