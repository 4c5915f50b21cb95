public enum GAMEUI
{
	/// <summary>
	/// Set to -1 so the no-screen value lies outside the run that starts at UI_NOTICE = 0.
	/// </summary>
	UI_NONE = -1,
	UI_NOTICE = 0,		//公告页面
	UI_REGISTER,		//账号注册页面
	UI_PROTOCOL,		//账号注册协议
	UI_LOGIN,			//账号登陆页面
	UI_READING,			//账号登陆后的账号读取页面
	UI_ENTRY,			//游戏入口页面
	UI_SERVER,			//选择服务器页面
	UI_LOADING,			//游戏loading页面
	UI_MAIN,			//游戏主页面
	UI_BATTLE,			//游戏战斗页面
	UI_LEVELSELECT,		//选择关卡类型（如代表：传统关卡，远征关卡）
	UI_LEVEL,			//进入关卡页面
	UI_HEADUI,			//头部显示（体力，钻石金币）
	UI_BUILDING,        //建筑显示
	UI_BUILDING_FUNCTION, //建筑功能UI
	UI_BUILDING_MOVE,	// 建筑移动界面
	UI_BUILDING_DEPOT,  // 建筑库
	UI_SHOP,            // 商店
	UI_TASK,            // 任务日常
	UI_HERO,            // 英雄
	UI_SERVENTARGET,    // 七日目标活动
	UI_ACTIVITY,        // 活动通用页面
	UI_GoldenMinerGame, // 淘金游戏
	UI_VIPPROMPT,       // Vip不足提示界面
	UI_DIAMONDPROMPT,   // 钻石不足提示界面
	UI_GOLDPROMPT,      // 金币不足提示界面
	UI_FIRSTPAY,      	// 首充
	UI_RECHARGE,      	// 充值
	UI_ALTAR,			// 祭坛
	UI_BUILD_PANEL,		// 建筑栏
	UI_CITY,			// 城市界面
	UI_POSTBOX,			// 信箱
	UI_BUILDING_INFO_PANEL,	// 建筑升级信息界面
	UI_BUILDING_FOOD_PANEL,	// 建筑吃饭界面
	UI_ENCHANT,			// 附魔界面
	UI_RANKLIST,		// 排行榜界面
	UI_GRUID,			//攻略界面
	UI_CHAT,			//聊天界面
	UI_SOCIATY,			//公会界面
	UI_TBC,				// 大冒险界面
	UI_BUILD_CD_PANEL,	// 打造购买cd面板
	UI_BUILD_LEVELUP_PANEL, //建筑升级面板
	UI_BATLEMAP,
	UI_FaMuRobot,		//法慕机器人（选择对手）
	UI_GainRewards,		//领取奖品
	UI_Summon,			//召唤是否花费钻石
	UI_Source,			//钻石充值
	UI_LimitLottery,    //限时抽卡
	UI_PVPBEST,			//王者争霸
	UI_OtherCityUI,		//查看其他玩家防守界面
	UI_PRELOADING,		// 登陆前的loading界面
	UI_OTHERBUILD_PANEL,// 查看外部建筑
	UI_BuildTech_Panel, // 科技界面
	UI_Friend,			//好友界面
	UI_ZhanBao,			//战报界面
	UI_ActivityRank,    //活动排行榜
	UI_TarotGame,       // 塔罗牌
	UI_ZSGGL,           // 钻石高管理
	UI_Egg,				// 扭蛋
	UI_NewFunctionPanel,// 改鑫时候新开界面
	UI_Artifact,        //附魔圣器进化
	UI_ZhuanPan,		//奇迹大转盘
	UI_DiaoXiang,       //雕镌神符
	UI_QuanMinQiangGou,	//全民抢购
	UI_ActiveSend,// 我要送双倍金币
	UI_SummonResult,    //召唤结果
    /// <summary>
    /// Equals the number of screens from UI_NOTICE to UI_SummonResult, here 66, so it must stay
    /// last and new screens go above it.
    /// </summary>
    UI_COUNT            // 最大界面状态
}

public enum GuideArrowType
{
	Right_Center = 0,
	Center_Center,
	Center_Down,
	Left_Down,
	Center_Up,
	Left_Center,
	Left_Up
}

public enum GuideArrowOrientation
{
	Left = 0,
	Down,
	Right,
	Up,
	Down_Right
}

/// <summary>
/// Internal, so this enum is visible only inside its own assembly.
/// </summary>
internal enum GoTOEnum{
	unified,//统领某处之地
	generalWar,//征战沙场
	eliteWar,//精英远征
	airshipExplore,//飞艇探索
	buildingList,//冒险者的摇篮
	battleCanyon,//战斗峡谷
	arena,//角斗场
	master,//万界信使
	altar,//水晶祭坛
	mercenary,//佣兵酒馆
	darkIntrusion,//暗瘟入侵
	heroTest,//英雄试炼
	recharge,//充值
	vip,//VIP
	timeCrack,//时空裂缝
	firstPay,//首冲有礼
	endlessVoyage,//无尽远洋
	emengWar,//抗瘟战争
};
