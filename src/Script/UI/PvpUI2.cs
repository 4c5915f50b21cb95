/*
 * Drives the arena main window and its sub-pages (records, rewards, BuZhen, DuiShou and skill
 * pick) by polling bit flags on the PvpUIData2 and PvpUIData singletons. Button handlers mostly
 * play a click sound and then either send a message or raise state on those singletons, and Update
 * reacts to each raised flag on a later frame, clears it, and refreshes widgets. Widget references
 * are looked up once in InitAll, which OnEnable runs only while m_MainContantObj is still null.
 * Page switches go through RealChangePage, which keeps the previously shown pages in m_PageList so
 * BackToLastPage can return to them.
 */
using UnityEngine;
using System.Collections.Generic;

public class PvpUI2:MonoBehaviour
{
	/// <summary>
	/// Used both for the three top-rank rows and as the row count and row width of the 3×3 defence
	/// grid drawn by RefreshLineDefence.
	/// </summary>
	const int MAX_RANK_COUNT = 3;
	/// <summary>
	/// Slot count of the defence grid, equal to MAX_RANK_COUNT × MAX_RANK_COUNT, so index i*3+ii
	/// stays below 9.
	/// </summary>
	const int MAX_LINE_UP = 9;
	/// <summary>
	/// Number of record rows looked up in InitAll; RefreshRecord hides rows beyond the records
	/// received.
	/// </summary>
	const int RECORD_COUNT = 10;
	
	/// <summary>
	/// Static scratch list shared by every instance; RefreshLineDefence clears and refills it for
	/// each line-up row before drawing that row.
	/// </summary>
	public static NList<int> s_TeamMember = new NList<int>();
	
	//=====================主页面====================//
	GameObject m_Panel;
	GameObject m_CenterObj;	//主页面
	GameObject m_MainContantObj;	//主页面
	GameObject m_RecordsObj;        //记录页面	
	GameObject m_RewardsObj;        //奖励页面
	GameObject m_BuZhenObj;			//布阵页面
	GameObject m_DuiShou;			//对手
	GameObject m_LeftTopObj;		//左上按钮
	GameObject m_SkillObj;			//技能界面
	GameObject m_CoverOnj;			//触摸屏覆盖层
	GameObject m_CloseButton;		//关闭按钮
	
	GameObject m_Main_Bg1;          //左侧背景
	GameObject m_Main_Bg2;          //右侧背景
	GameObject m_Main_Defence;		//防守阵型
	
	UILabel m_EndTime;				//时间
	UILabel m_MyLevel;				//姓名
	UILabel m_MyScore;				//竞技场得分
	UILabel m_FightLevel;			//战力
	UISprite m_RankIcon;			//称号图标
	UILabel m_RankName;				//称号
	UILabel[] m_First3Name = new UILabel[MAX_RANK_COUNT]; //第一名的名字
	UILabel[] m_First3Score = new UILabel[MAX_RANK_COUNT]; //第一名的竞技场得分
	
	//防守阵型
	UISprite[] m_DefenceHead = new UISprite[9];				//头像
	UISprite[] m_DefenceQuality = new UISprite[9];			//头像框
	GameObject[] m_DefenceStar = new GameObject[MAX_LINE_UP];//星级
	UILabel[] m_DefenceLevel = new UILabel[MAX_LINE_UP];	//等级
	
	UISlider m_ScoreBar;			//离排名还差多少
	UILabel m_ScoreShow;			//离排名还差多少
	
	GameObject m_ChangeDefenceBtn;	//调整防守阵型
	UILabel m_TiaoZheng;
	
	GameObject m_FightBtn;			//挑战按钮
	UILabel m_FightText;
	
	GameObject m_ShopBtn;			//商店按钮
	GameObject m_RecordsBtn;        //记录按钮
	GameObject m_Help;              //帮助按钮
	
	GameObject m_Rewards;           //奖励按钮
	GameObject m_ChangeSkillBtn;	//改变技能按钮
	UISprite m_SkillIcon;			//技能
	UILabel m_SKillName;			//技能名字
	GameObject m_RankList;			//排行榜
	
	//====================奖励子界面========================//
	GameObject m_DayButton;			//切换按钮
	GameObject m_WeekButton;
	GameObject m_LevelButton;
	UILabel m_AwardDes;				//描述
	GameObject m_RewardPanel;		//奖励界面
	PvpAwardUI m_AwardUI;
	GameObject m_RewardClose;		//关闭按钮
	
	//=====================记录子界面=======================//
	GameObject[] m_RecordObj = new GameObject[RECORD_COUNT];//记录对象
	UISprite[] m_RecordHead = new UISprite[RECORD_COUNT];//头像
	UILabel[] m_RecordLevel = new UILabel[RECORD_COUNT];//人物等级
	UILabel[] m_RecordName = new UILabel[RECORD_COUNT];//人物姓名
	UILabel[] m_RecordTime = new UILabel[RECORD_COUNT];//时间
	GameObject[] m_RecordWin = new GameObject[RECORD_COUNT];//胜
	GameObject[] m_RecordLose = new GameObject[RECORD_COUNT];//负
	GameObject[] m_RecordPlay = new GameObject[RECORD_COUNT];//播放视频
	GameObject[] m_RecordShare = new GameObject[RECORD_COUNT];//分享视频
	
	//========================布阵=======================//
	PvpBuZhenUI m_BuZhenUI;
	
	//========================对手=======================//
	PvpDuiShowUI m_DuiShouUI;
	
	//========================技能==========================//
	PVPSkillItemUI[] m_Skills= new PVPSkillItemUI[3];  			//技能选择
	UILabel m_RealSkillName;			//选择技能的名称
	GameObject m_SkillOK;			//选技能界面的确定按钮
	
	
	/// <summary>
	/// Page currently shown; SetActivePage maps it to a GameObject, and NONE maps to none.
	/// </summary>
	public PVPUIPAGE m_curPage;		//当前页面
	/// <summary>
	/// Earlier pages, most recent last; each page appears at most once because RealChangePage
	/// removes it before adding it.
	/// </summary>
	public NList<PVPUIPAGE> m_PageList = new NList<PVPUIPAGE>(); //页面堆栈
	
	void OnEnable()
	{
		// InitAll adds components and binds click handlers, so it must run only once; the null
		// check on m_MainContantObj is what ensures that.
		if(m_MainContantObj == null)
		{
			InitAll();
		}
		
		// Restarts the scale tween from factor 0 with the content at one tenth size, so the window
		// pops in each time it is enabled.
		m_MainContantObj.transform.localScale = Vector3.one * 0.1f;
		m_MainContantObj.GetComponent<TweenScale>().enabled = true;
		m_MainContantObj.GetComponent<TweenScale>().tweenFactor = 0.0f;
		
		//隐藏触摸屏覆盖层
		PvpUIData2.Instance().SetFlag(4194304);
		
		//如果是PVP的做了先关闭了PVE的，那么关闭之后TM的PVP的打开
		if(PvpUIData2.Instance().CheckFlag(PvpUIData2.HIDE_SELF))
		{
			m_Panel.GetComponent<UIPanel>().alpha = 1.0f;
			gameObject.SetActive(false);
			PvpUIData2.Instance().ClearFlag(PvpUIData2.HIDE_SELF);
		}
		
		// Clears any pending post-save action so a stale NEXTSTATE request cannot fire after
		// reopening.
		PvpUIData2.Instance().m_NextState = 0;
		PvpUIData2.Instance().ClearFlag(16777216);
		//关闭所有的页面
		ClearAllPage();
		PvpUIData2.Instance().ClearAllLineUpState();
	}
	void RefreshScores()
	{
		// This overwrites the fight-type text set in InitAll with the current/maximum challenge
		// count.
		m_FightText.text = PvpUIData2.Instance().m_curTiaoZhan + "/" + PvpUIData2.Instance().m_TiaoZhanMax;  
		
		//count register
		m_MyLevel.text = (PvpUIData2.Instance().m_Rank <= 0 ? TextIndex.PVPUI_108_0 
			              : PvpUIData2.Instance().m_Rank.ToString());		//排名	if m_Rank == 0 "未入排名"
		
		//进度条
		if(PvpUIData2.Instance().m_MaxScore == 0)
		{
			m_ScoreBar.value = 0;
		}
		else
		{
			m_ScoreBar.value = PvpUIData2.Instance().m_CurScore*1.0f / PvpUIData2.Instance().m_MaxScore;
		}
		m_MyScore.text = PvpUIData2.Instance().m_CurScore.ToString(); //得分
		m_ScoreShow.text = PvpUIData2.Instance().m_CurScore + "/" + PvpUIData2.Instance().m_MaxScore;
		m_FightLevel.text = PvpUIData2.Instance().m_FightScore.ToString();							                  //战力
		m_EndTime.text = PvpUIData2.Instance().m_TimeToEnd.ToString();                    						  //剩余时间
		for(int i = 0;i< MAX_RANK_COUNT ;i++)
		{
			// Only m_TopCount names exist; remaining rows show "--", so a count of 1 fills row 0
			// and blanks rows 1 and 2.
			if(i < PvpUIData2.Instance().m_TopCount)
			{
				m_First3Name[i].text = PvpUIData2.Instance().m_Top3Names[i];
				m_First3Score[i].text = PvpUIData2.Instance().m_Top3levels[i];
			}
			else
			{
				m_First3Name[i].text = "--";
				m_First3Score[i].text = "--";
			}
		}
	}
	void RefreshDefSkills()
	{
		// Looks up the defence skill; when no tactics data matches, the icon and name keep their
		// previous values.
		Tactics_Data backData = Pvp2DataManager.Instance().GetTacticsData(
			PvpUIData2.Instance().m_TeamSkill);
		if (backData != null) {
			m_SkillIcon.spriteName = backData.m_Icon.ToString ();
			m_SKillName.text = backData.m_Name;
			// The BuZhen page mirrors this skill only while the defence line-up (index 0) is the
			// one being edited.
			if(PvpUIData2.Instance().m_curLineUp == 0)
			{
				m_BuZhenUI.RefreshSkill(backData);
			}
		}
		
	}
	
	void RfreshBuZhenSkill()
	{
		// Skill type 0 or line-up 0 means defence, so the defence path is reused; only attack type
		// with attack line-up reads m_TeamAtkSkill.
		if(PvpUIData2.Instance().m_curSkilType == 0 || PvpUIData2.Instance().m_curLineUp == 0)
		{
			RefreshDefSkills();
		}
		else
		{
			Tactics_Data backData = Pvp2DataManager.Instance().GetTacticsData(
			PvpUIData2.Instance().m_TeamAtkSkill);
			m_BuZhenUI.RefreshSkill(backData);
		}
	}
	
	//查找控件对象
	void InitAll()
	{
		// Every lookup below dereferences the result directly, so the prefab must contain each
		// named child path or initialisation stops with an exception.
		m_Panel			= transform.FindChild("Panel").gameObject;
		m_CoverOnj		= transform.FindChild("Cover").gameObject;
		
		//===========主界面================//
		//整体
		m_CenterObj		= m_Panel.transform.FindChild("CenterOffset").gameObject;		//整体
		m_MainContantObj    = m_CenterObj.transform.FindChild("MainContents").gameObject;	//主要内容 
		m_RecordsObj   = m_CenterObj.transform.FindChild("RecordsContents").gameObject;		//战报内容
		m_RewardsObj   = m_CenterObj.transform.FindChild("Rewards").gameObject;				//奖励
		m_BuZhenObj	= m_CenterObj.transform.FindChild("BuZhen").gameObject;					//布阵界面
		m_DuiShou = m_CenterObj.transform.FindChild("DuiShou").gameObject;					//	对手
		m_SkillObj = m_CenterObj.transform.FindChild("Skill").gameObject;					//技能界面
		
		//大背景
		m_Main_Bg1 =  m_MainContantObj.transform.FindChild("Bg1").gameObject;			//左边
		m_Main_Bg2 =  m_MainContantObj.transform.FindChild("Bg2").gameObject;			//右边
	
		//等级
		m_MyLevel = m_Main_Bg2.transform.FindChild("Scores/PaiMing/Level").gameObject.GetComponent<UILabel>();	//排名	
		m_MyScore = m_Main_Bg2.transform.FindChild("Scores/ScoreShow/Level").gameObject.GetComponent<UILabel>();		//得分
		m_FightLevel = m_Main_Bg2.transform.FindChild("Scores/FightShow/Level").gameObject.GetComponent<UILabel>();	//战力
		m_RankName = m_Main_Bg2.transform.FindChild("Scores/Flag1/Label").gameObject.GetComponent<UILabel>();	//称号名字
		m_RankIcon = m_Main_Bg2.transform.FindChild("Scores/Flag1").gameObject.GetComponent<UISprite>();	//称号图标
		
		//防守阵型
		for(int i = 0;i< MAX_LINE_UP;i++)
		{
			m_DefenceHead[i] = m_Main_Bg1.transform.FindChild("Team/Sprite/Head"+(i+1)).gameObject.GetComponent<UISprite>();
			m_DefenceQuality[i] = m_DefenceHead[i].transform.FindChild("Quality").gameObject.GetComponent<UISprite>();
			m_DefenceStar[i] = m_DefenceHead[i].transform.FindChild("Stars").gameObject;
			m_DefenceLevel[i] = m_DefenceHead[i].transform.FindChild("Sprite/Level").gameObject.GetComponent<UILabel>();
		}
		
		//竞技场得分
		m_ScoreBar = m_Main_Bg2.transform.FindChild("Scores/Bar").gameObject.GetComponent<UISlider>();				//得分条
		m_ScoreShow = m_Main_Bg2.transform.FindChild("Scores/Bar/Txt").gameObject.GetComponent<UILabel>();	//进度条文字
		
		//结束时间
		m_EndTime = m_Main_Bg1.transform.FindChild("LineUp/Label/endTime").gameObject.GetComponent<UILabel>();
	
		//前三名
		for(int i = 0;i< MAX_RANK_COUNT;i++)
		{
			m_First3Name[i] = m_Main_Bg2.transform.FindChild("Ranks/Rank"+(i+1)+"/Label2").gameObject.GetComponent<UILabel>();
			m_First3Score[i] = m_Main_Bg2.transform.FindChild("Ranks/Rank"+(i+1)+"/Label3").gameObject.GetComponent<UILabel>();
		}
		
		//记录界面
		for(int i = 0;i<RECORD_COUNT;i++)
		{
			// Record rows are named Player0 to Player9, unlike the one-based Head and Rank
			// children above.
			m_RecordObj[i] = m_RecordsObj.transform.FindChild("Contents/Player"+i).gameObject;//记录对象
			m_RecordHead[i] = m_RecordObj[i].transform.FindChild("Head").gameObject.GetComponent<UISprite>();//头像
			m_RecordLevel[i] = m_RecordObj[i].transform.FindChild("Sprite/Level").gameObject.GetComponent<UILabel>();//人物等级
			m_RecordName[i] = m_RecordObj[i].transform.FindChild("Name").gameObject.GetComponent<UILabel>();//人物姓名
			m_RecordTime[i] = m_RecordObj[i].transform.FindChild("Time").gameObject.GetComponent<UILabel>();//时间
			m_RecordWin[i] = m_RecordObj[i].transform.FindChild("Win").gameObject;//胜
			m_RecordLose[i] = m_RecordObj[i].transform.FindChild("Lose").gameObject;//负
			m_RecordPlay[i] = m_RecordObj[i].transform.FindChild("Play").gameObject;//播放
			m_RecordShare[i] = m_RecordObj[i].transform.FindChild("Share").gameObject;//分享
			// RefreshRecord later renames these Play and Share objects to the record's video id,
			// which the handlers read back from Button.name.
			UIEventListener.Get(m_RecordPlay[i]).onClick = RecordPlay;
			UIEventListener.Get(m_RecordShare[i]).onClick = RecordShare;
		}
		
		//关闭战报
		UIEventListener.Get(m_RecordsObj.transform.FindChild("Cancle").gameObject).onClick = RecordsUIClose;
		
		//排行榜
		m_RankList = m_Main_Bg2.transform.FindChild("RankList").gameObject;
		
		//修改防守阵型
		m_ChangeDefenceBtn = m_Main_Bg2.transform.FindChild("FreshButton").gameObject;
		UIEventListener.Get(m_ChangeDefenceBtn).onClick = ChangeDefenceLineUP;
		m_TiaoZheng = m_ChangeDefenceBtn.transform.FindChild("Label").GetComponent<UILabel>();
		
		//商店
		m_ShopBtn = m_Main_Bg1.transform.FindChild("LineUp/Shop").gameObject;
		UIEventListener.Get(m_ShopBtn).onClick = ShopOpen;
		
		//战报按钮
		m_RecordsBtn = m_Main_Bg1.transform.FindChild("LineUp/Record").gameObject;				//战报按钮
		UIEventListener.Get(m_RecordsBtn).onClick = RecordsOpen;
		
		//挑战
		m_FightBtn = m_Main_Bg2.transform.FindChild("Fight").gameObject;
		UIEventListener.Get(m_FightBtn).onClick = Fight;
		
		//帮助
		m_Help = m_Main_Bg1.transform.FindChild("LineUp/Help").gameObject;
		UIEventListener.Get(m_Help).onClick = Help;
		
		//奖励
		m_Rewards = m_Main_Bg1.transform.FindChild("LineUp/Awards").gameObject;
		UIEventListener.Get(m_Rewards).onClick = Rewards;
		
		//技能页面
		m_ChangeSkillBtn = m_Main_Bg2.transform.FindChild("Scores/Skill/FreshButton").gameObject;
		UIEventListener.Get(m_ChangeSkillBtn).onClick = ChangeSkill;
		m_SkillIcon = m_Main_Bg2.transform.FindChild("Scores/Skill/SkillBG/Icon").GetComponent<UISprite>();
		m_SKillName = m_Main_Bg2.transform.FindChild("Scores/Skill/SkillBG/Label2").GetComponent<UILabel>();
		
		//战斗按钮
		m_FightText = m_Main_Bg2.transform.FindChild("Fight2/Label").gameObject.GetComponent<UILabel>();
		// Placeholder text only; RefreshScores replaces it with the challenge count on the first
		// full refresh.
		m_FightText.text = (PvpUIData.Instance().m_FightType == 0 ? TextIndex.PVPUI_235_0 : TextIndex.PVPUI_235_1);
		
		//――――――――――――奖励界面――――――――――――――――――//
		m_DayButton = m_RewardsObj.transform.FindChild("Title/Buttons/1").gameObject; ;
		m_WeekButton = m_RewardsObj.transform.FindChild("Title/Buttons/2").gameObject;
		m_LevelButton = m_RewardsObj.transform.FindChild("Title/Buttons/3").gameObject;
		m_AwardDes = m_RewardsObj.transform.FindChild("Title/Label2").GetComponent<UILabel>();
		m_RewardPanel = m_RewardsObj.transform.FindChild("Panel").gameObject;
		// The award list component is added at runtime, and RrefreshAwards expects its parent to
		// carry a UIScrollView.
		m_AwardUI = m_RewardPanel.transform.Find("Panel").gameObject.AddComponent<PvpAwardUI>();
		
		m_RewardClose = m_RewardsObj.transform.FindChild("Close").gameObject;
		UIEventListener.Get(m_RewardClose).onClick = RewardClose;
	
		UIEventListener.Get(m_DayButton).onClick = ClickDay;
		UIEventListener.Get(m_WeekButton).onClick = ClickWeek;
		UIEventListener.Get(m_LevelButton).onClick = ClickSection;
		
		//布阵
		m_BuZhenUI = m_BuZhenObj.AddComponent< PvpBuZhenUI >();
		m_BuZhenUI.Init();
		
		//对手
		m_DuiShouUI = m_DuiShou.AddComponent< PvpDuiShowUI >();
		m_DuiShouUI.Init();
		
		//技能页面
		for(int i =0;i<3;i++)
		{
			// Skill items are bound to entries 0 to 2 of m_Tactics, so at least three tactics must
			// be loaded before the first enable.
			m_Skills[i] = m_SkillObj.transform.FindChild("Skill"+i).gameObject.AddComponent<PVPSkillItemUI>();
			m_Skills[i].SetData(Pvp2DataManager.Instance().m_Tactics[i]);
		}
		m_RealSkillName = m_SkillObj.transform.FindChild("Name").gameObject.GetComponent<UILabel>();
		m_SkillOK = m_SkillObj.transform.FindChild("Fight").gameObject;
		UIEventListener.Get(m_SkillOK).onClick = SkillOK;
		
		m_LeftTopObj       = m_Panel.transform.FindChild("LeftTopOffset").gameObject;            //左上按钮
		
		m_CloseButton = m_LeftTopObj.transform.FindChild("CloseButton").gameObject;
		UIEventListener.Get(m_CloseButton).onClick = ArenaUIClose;                  //关闭按钮
		
		//打开排行榜
		UIEventListener.Get(m_RankList).onClick = OpenRankList;
	}
	
	void ChangeDefenceLineUP(GameObject Button)//调整防守阵型
	{
		AudioManager.Instance().PlayUIAudio("ButtonOK");
		
		// Selects the defence line-up before asking for the BuZhen page; Update applies the page
		// change when it sees CHANGE_PAGE.
		PvpUIData2.Instance().ChangeLine(0);
		PvpUIData2.Instance().ChangePage(PVPUIPAGE.BUZHEN);
	}
	void ShopOpen(GameObject Button)
	{
		AudioManager.Instance().PlayUIAudio("ButtonOK");
		MessageSendManager.Instance().SendShopDetail(7, true);	
		UIManager.Instance().ShowUI(GAMEUI.UI_SHOP,HidenUIType.NO);
	}
	
	void Fight(GameObject Button)
	{
		// Opponent data already held is shown directly; otherwise a GETOTHER request is sent, and
		// Update refreshes m_DuiShouUI when DUISHOU_INIT_PLAYERINFO is raised.
		AudioManager.Instance().PlayUIAudio("ButtonOK");
		//有数据，所以直接发显示
		if(PvpUIData2.Instance().m_OpPlayers!= null)
		{
			m_DuiShouUI.gameObject.SetActive(true);
		}
		else  //没有阵型数据，发送消息
		{
			PvpUIData2.Instance().SendPvpUiMsg(PVPUIMSG2.GETOTHER);
		}
		
	}
	
	void Help(GameObject Button)
	{
		AudioManager.Instance().PlayUIAudio("ButtonOK");
		UIManager.Instance().ShowHelpUI(EHelpType.DSZB);
	}
	
	void SkillOK(GameObject Button)
	{
		AudioManager.Instance().PlayUIAudio("ButtonOK");
		// Sends the selection to the server; the chosen skill lives in
		// PVPSkillItemUI.s_curSkillData, set up when the skill page opens.
		PvpUIData2.Instance().SendPvpUiMsg(PVPUIMSG2.SETSKILL);
	}
	
	void ClickWeek(GameObject Button)
	{
		AudioManager.Instance().PlayUIAudio("ButtonOK");
		// Award tabs pass 0 for day, 1 for week and 2 for section to ChangeAwards and switch the
		// description text to match.
		PvpUIData2.Instance().ChangeAwards(1);
		m_AwardDes.text = TextIndex.PVPAWARDS2;
	}
	
	void ClickSection(GameObject Button)
	{
		AudioManager.Instance().PlayUIAudio("ButtonOK");
		PvpUIData2.Instance().ChangeAwards(2);
		m_AwardDes.text = TextIndex.PVPAWARDS3;
	}
	void ClickDay(GameObject Button)
	{
		AudioManager.Instance().PlayUIAudio("ButtonOK");
		PvpUIData2.Instance().ChangeAwards(0);
		m_AwardDes.text = TextIndex.PVPAWARDS1;
	}
	void RewardClose(GameObject Button)
	{
		AudioManager.Instance().PlayUIAudio("ButtonOK");
		m_RewardsObj.SetActive(false);
	}
	
	void ChangeSkill(GameObject Button)
	{
		// Type 0 marks the skill page as editing the defence skill, which SetActivePage uses to
		// pick the starting selection.
		PvpUIData2.Instance().m_curSkilType = 0;  //设置防守
		PvpUIData2.Instance().ChangePage(PVPUIPAGE.SKILL);
	}
	
	void Rewards(GameObject Button)
	{
		AudioManager.Instance().PlayUIAudio("ButtonOK");
		m_RewardsObj.SetActive(true);
		
		//发送消息
		if(PvpUIData2.Instance().m_LastAwardsIndex == -1)
		{
			PvpUIData2.Instance().ChangeAwards(0);
			PvpUIData2.Instance().SendPvpUiMsg(PVPUIMSG2.AWARDS);
		}
	}
	
	void RrefreshAwards()
	{
		if(m_AwardUI != null)
		{
			// Rebuilds the list and then resets the parent scroll view so it starts at the top.
			m_AwardUI.InitByData();
			m_AwardUI.transform.parent.GetComponent<UIScrollView>().ResetPosition();
		}
	}
	
	void RecordsOpen(GameObject Button)     //战报按钮函数
	{
		AudioManager.Instance().PlayUIAudio("ButtonOK");
		// Record requests go through PvpUIData rather than PvpUIData2; the reply is shown by
		// Update on RECORD_SHOW.
		PvpUIData.Instance().SendPvpUiMsg(PVPUIMSG.OPENRECORD);
	}
	
	void RecordPlay(GameObject Button)
	{
		AudioManager.Instance().PlayUIAudio("ButtonOK");
		// The button name holds the video id once RefreshRecord has run; the default name "Play"
		// or an empty name sends nothing.
		if(Button.name != "Play" && Button.name != string.Empty)
		{
			// The id is passed through m_TempMsgString because SendPvpUiMsg takes only the message
			// type.
			PvpUIData.Instance().m_TempMsgString = Button.name;
			PvpUIData.Instance().SendPvpUiMsg(PVPUIMSG.PLAYRECORD);
		}
	}
	void RecordShare(GameObject Button)
	{
		AudioManager.Instance().PlayUIAudio("ButtonOK");
		if(Button.name != "Play" && Button.name != string.Empty)
		{
			// The opponent name is read from the sibling Name label of the same record row.
			ChatUIData.Instance.SendVideoShare(Button.name,2,HeroData.s_heroData.m_RoleName,Button.transform.parent.FindChild("Name").GetComponent<UILabel>().text);
		}
	}
	void RecordsUIClose(GameObject Button)
	{
		AudioManager.Instance().PlayUIAudio("ButtonOK");
		//关闭战报首页页面
		PvpUIData2.Instance().SetFlag(8192);
	}
	
	void OpenRankList(GameObject Button)
	{
		AudioManager.Instance().PlayUIAudio("ButtonOK");
		PvpUIData2.Instance().SendPvpUiMsg( PVPUIMSG2.OPENRANKLIST );
	}
	
	void ArenaUIClose(GameObject Button)
    {
		AudioManager.Instance().PlayUIAudio("ButtonOK");
		// On the main page (or none) the close button closes the whole window, and on other pages
		// it goes back one level.
		if(m_curPage == PVPUIPAGE.MAIN || m_curPage == PVPUIPAGE.NONE)
		{
			//关闭界面
			//如果当前选择的阵型是改变中文字修改成正常的
			PvpUIData2.Instance().SetFlag(PvpUIData2.HIDE_SELF);
			LevelUIData.Instance().SetFlag(1, 1);
			// An unsaved line-up still triggers a CHANGETEAM send, with m_NextState reset so no
			// further page action follows.
			if (PvpUIData2.Instance().GetCurLineUpState() == PvpUIData2.BUZHENING)  //如果当前正在调整阵型没保存发送刷新
			{
				PvpUIData2.Instance().m_NextState = 0;  //关闭页面
				PvpUIData2.Instance().SendPvpUiMsg(PVPUIMSG2.CHANGETEAM);
			}
		}
		else if(m_curPage == PVPUIPAGE.BUZHEN)
		{
			if(PvpUIData2.Instance().GetCurLineUpState() == PvpUIData2.BUZHENING)
			{
				// Saves first; Update calls BackToLastPage when NEXTSTATE arrives with m_NextState
				// set to HIDE_PAGE.
				PvpUIData2.Instance().CheckSetNextState(PvpUIData2.HIDE_PAGE);  //如果当前正在调整阵型，点返回先保存阵型，保存完成后返回
			}
			else
			{
				BackToLastPage();
			}
		}
		else
		{
			BackToLastPage();
		}
    }
	
	
	//显示防守阵容
	void RefreshLineDefence()
	{
		// Draws up to three defence line-ups as rows of three slots; slot index is row*3+column,
		// e.g. row 1, column 2 is slot 5.
		int index = 0;
		int count = PvpUIData2.Instance().m_DefenceLineUps.Count;
		
		for(int i =0;i<MAX_RANK_COUNT;i++)
		{
			//如果不存在
			if(count <= i)
			{
				for(int ii= 0;ii<MAX_RANK_COUNT;ii++)
				{
					int index2 = i*MAX_RANK_COUNT+ii;
					
					m_DefenceLevel[index2].gameObject.SetActive(false);
					m_DefenceHead[index2].spriteName = "999";
					m_DefenceQuality[index2].spriteName = UtilTools.GetHeadBGByQulity(0);
					
					UtilTools.ResizeHeroStarNew(m_DefenceStar[index2],0);
				}
				continue;
			}
			
			// Zero ids are skipped, so members are packed to the left: a line-up of 0, 12, 0, 34
			// fills columns 0 and 1 and blanks column 2.
			s_TeamMember.Clear();
			//存在
			for(int ii = 0;ii<PvpUIData2.Instance().m_DefenceLineUps[i].lineup.Count;ii++)
			{
				int ActorId = PvpUIData2.Instance().m_DefenceLineUps[i].lineup[ii];
				if(ActorId != 0)
				{
					s_TeamMember.Add(ActorId);
				}
			}
			
			//显示行
			for(int ii= 0;ii<MAX_RANK_COUNT;ii++)
			{
				int index2 = i*MAX_RANK_COUNT+ii;
				
				//不足的部分
				if(ii >= s_TeamMember.size)
				{
					m_DefenceLevel[index2].gameObject.SetActive(false);
					m_DefenceHead[index2].spriteName = "999";
					m_DefenceQuality[index2].spriteName = UtilTools.GetHeadBGByQulity(0);
					
					UtilTools.ResizeHeroStarNew(m_DefenceStar[index2],0);
					
					continue;
				}
				
				// Each member id is a case id: the level-select record gives quality, level and
				// star, and its m_ID gives the actor icon.
				LevelSelectData levelselectData  = LevelSelectDataManager.Instance().GetLevelSelectDatabyCaseID (s_TeamMember[ii]);
				ActorData actorData = ActorDataManager.Instance().GetActorData (levelselectData.m_ID);
					
				m_DefenceLevel[index2].gameObject.SetActive(true);
				m_DefenceHead[index2].spriteName = actorData.m_Icon.ToString();
				m_DefenceQuality[index2].spriteName = UtilTools.GetHeadBGByQulity(levelselectData.GetQulity());
				m_DefenceLevel[index2].text = levelselectData.GetLevel().ToString();
					
				UtilTools.ResizeHeroStarNew(m_DefenceStar[index2],levelselectData.GetStar());
			}
		}
			
		m_FightLevel.text = PvpUIData2.Instance().m_FightScore.ToString();
		// The button label is chosen from PvpUIData's fight score, while the label above shows
		// PvpUIData2's.
		if(PvpUIData.Instance().m_FightScore <= 0)          
		{
			m_TiaoZheng.text = TextIndex.PVPBATTLEUI_354_0;
		}
		else
		{
			m_TiaoZheng.text = TextIndex.PVPBATTLEUI_358_0;
			
		}
	}
	
	//--------------页面操作---------------------------
	public void BackToLastPage()
	{
		// An empty stack leaves the current page as it is.
		if(m_PageList.size ==0)
		{
			return;
		}
		
		PVPUIPAGE last = m_PageList.Pop ();
		// bSetStack is false so the page being left is not pushed again; e.g. after
		// MAIN→BUZHEN→SKILL the stack holds MAIN, BUZHEN, and Back shows BUZHEN.
		RealChangePage(last,false);
	}
	
	//关闭所有的页面
	public void ClearAllPage()
	{
		while(m_PageList.size >0)
		{
			// Each stacked page is made current only so that SetActivePage can hide its object.
			m_curPage = m_PageList.Pop();
			SetActivePage(false);
		}
		m_curPage = PVPUIPAGE.MAIN;
		SetActivePage(true);
	}
	
	public void RealChangePage(PVPUIPAGE _Page,bool bSetStack = true)
	{
		// Asking for the page already shown does nothing, so the stack is not changed.
		if(m_curPage == _Page)
		{
			return;
		}
		if(m_curPage != PVPUIPAGE.NONE)
		{
			SetActivePage(false);
		}
		
		
		if(_Page == PVPUIPAGE.MAIN)
		{
			// Reaching MAIN empties the history, so Back from MAIN has nowhere to go.
			m_PageList.Clear();
		}
		else if(bSetStack)
		{
			// Remove then Add moves the page being left to the top without duplicating it.
			m_PageList.Remove(m_curPage);
			m_PageList.Add(m_curPage);
		}
		
		
		m_curPage = _Page;
		SetActivePage(true);
	}
	
	public void SetActivePage(bool bShow)
	{
		GameObject targePage = null;
	   	// Pages without a matching object here, including NONE, are only recorded in m_curPage and
	   	// nothing is toggled.
	   	if(m_curPage == PVPUIPAGE.BUZHEN)
		{
			targePage = m_BuZhenObj;
		}
		else if(m_curPage == PVPUIPAGE.MAIN)
		{
			targePage = m_MainContantObj;
		}
		else if(m_curPage == PVPUIPAGE.DUISHOU)
		{
			targePage = m_DuiShou;
		}
		else if(m_curPage == PVPUIPAGE.SKILL)
		{
			targePage = m_SkillObj;
			
			if(bShow)
			{
				// Raising this flag makes Update copy the selected skill name onto m_RealSkillName
				// on its next pass.
				PvpUIData2.Instance().SetFlag(PvpUIData2.SKILL_DEFRESH_NAME);
				
				int tempId = PvpUIData2.Instance().m_TeamSkill;
				
				//如果是攻击，取得当前攻击阵容的技能
				if(PvpUIData2.Instance().m_curSkilType == 1 && PvpUIData2.Instance().m_curLineUp == 1)
				{
					tempId = PvpUIData2.Instance().m_TeamAtkSkill;
				}
				
				PVPSkillItemUI.s_curSkillData = Pvp2DataManager.Instance().GetTacticsData(tempId);
				
				// An unknown skill id falls back to the first tactics entry so the page always has
				// a selection.
				if (PVPSkillItemUI.s_curSkillData == null) {
					PVPSkillItemUI.s_curSkillData = Pvp2DataManager.Instance().m_Tactics [0];
				}
				
				//备份
				PVPSkillItemUI.s_curSkillBackUp = PVPSkillItemUI.s_curSkillData;
			}
		}
		
		if(targePage != null)
		{
			targePage.SetActive(bShow);
		}
	}
	
	void Update()
	{
		// Deactivating here does not stop this pass; the remaining flag checks below still run
		// this frame.
		if(PvpUIData2.Instance().CheckFlag(PvpUIData2.HIDE_SELF))   //TM是自己关闭的
		{
			gameObject.SetActive(false);
			PvpUIData2.Instance().ClearFlag(PvpUIData2.HIDE_SELF);
		}
		
		// Each flag is cleared when handled, so its action runs once per time it is raised.
		if(PvpUIData2.Instance().CheckFlag(PvpUIData2.REFRESH_ALL_UI))//刷新
		{
			m_Panel.GetComponent<UIPanel>().alpha = 1.0f;
			PvpUIData2.Instance().ClearFlag(PvpUIData2.REFRESH_ALL_UI);
			
			//刷新阵容
			RefreshLineDefence();
			
			//标记分数
			RefreshScores();
			RefreshDefSkills();
			
			//刷新tab按钮
			m_BuZhenUI.RefreshTab();
			// Raised here and handled further down in this same pass, after the tab refresh.
			PvpUIData2.Instance().SetFlag(PvpUIData2.BUZHEN_REFRESH_TEAM);
			
			//激活
			m_Panel.gameObject.SetActive(false);
			m_Panel.gameObject.SetActive(true);
		}

		if(PvpUIData2.Instance().CheckFlag(PvpUIData2.DUISHOU_INIT_PLAYERINFO))
		{
			m_DuiShouUI.Rrefresh();
			PvpUIData2.Instance().ClearFlag(PvpUIData2.DUISHOU_INIT_PLAYERINFO);
		}
		
		//切换界面
		if(PvpUIData2.Instance().CheckFlag(PvpUIData2.CHANGE_PAGE))
		{
			// m_PageToSet is reset to NONE after use so a stale target is not applied again.
			RealChangePage(PvpUIData2.Instance().m_PageToSet);
			PvpUIData2.Instance().m_PageToSet = PVPUIPAGE.NONE;
			PvpUIData2.Instance().ClearFlag(PvpUIData2.CHANGE_PAGE);
		}
		
		//战斗
		if(PvpUIData2.Instance().CheckFlag(PvpUIData2.SETDUISHOU))
		{
			m_DuiShouUI.ShowFight();
			PvpUIData2.Instance().ClearFlag(PvpUIData2.SETDUISHOU);
		}
		
		if(PvpUIData2.Instance().CheckFlag(PvpUIData2.BUZHEN_REFRESH_TAG_SKILL))
		{
			RfreshBuZhenSkill();
			PvpUIData2.Instance().ClearFlag(PvpUIData2.BUZHEN_REFRESH_TAG_SKILL);
		}
		
		if(PvpUIData2.Instance().CheckFlag(PvpUIData2.BUZHEN_REFRESH_TAB))
		{
			m_BuZhenUI.RefreshTab();
			PvpUIData2.Instance().ClearFlag(PvpUIData2.BUZHEN_REFRESH_TAB);
		}
		
		if(PvpUIData2.Instance().CheckFlag(PvpUIData2.SKILL_DEFRESH_NAME))
		{
			if(PVPSkillItemUI.s_curSkillData != null)
			{
				m_RealSkillName.text = PVPSkillItemUI.s_curSkillData.m_Name;
			}
			PvpUIData2.Instance().ClearFlag(PvpUIData2.SKILL_DEFRESH_NAME);
		}
		
		if(PvpUIData2.Instance().CheckFlag(PvpUIData2.BUZHEN_REFRESH_TEAM))
		{
			// The BuZhen page shows the defence line-ups when line-up 0 is selected and the attack
			// line-ups otherwise.
			if(PvpUIData2.Instance().m_curLineUp == 0)
			{
				m_BuZhenUI.RefreshTeam(PvpUIData2.Instance().m_DefenceLineUps);
			}
			else
			{
				m_BuZhenUI.RefreshTeam(PvpUIData2.Instance().m_AtkLineUps);
			}
			
			PvpUIData2.Instance().ClearFlag(PvpUIData2.BUZHEN_REFRESH_TEAM);
		}
		
		if(PvpUIData2.Instance().CheckFlag(PvpUIData2.FIGHT_DISHOU))
		{
			m_DuiShouUI.ShowFight();
			
			PvpUIData2.Instance().ClearFlag(PvpUIData2.FIGHT_DISHOU);
		}
		
		if(PvpUIData2.Instance().CheckFlag(PvpUIData2.SET_AWARDLIST))
		{
			RrefreshAwards();
			PvpUIData2.Instance().ClearFlag(PvpUIData2.SET_AWARDLIST);
		}


		//刷新阵容
		if(PvpUIData2.Instance().CheckFlag(PvpUIData2.REFRESH_JIANSHEN))
		{
			PvpUIData2.Instance().ClearFlag(PvpUIData2.REFRESH_JIANSHEN);
			RefreshLineDefence();
		}

		//-------------------相应pvp------------------//
		//关闭场景
		if(PvpUIData.Instance().CheckFlag(PvpUIData.CLOSE_SCENE))
		{
			// Both scene-close flags leave the level, close the level and main UIs and enter
			// LOADING; they differ only in the number passed to SetState and the side setting
			// below.
			PvpUIData.Instance().m_LevelUI.ExitLevelScence();
			UIManager.Instance().CloseUI(GAMEUI.UI_LEVEL,false,false);
			UIManager.Instance().CloseUI(GAMEUI.UI_MAIN,false,false);
			GameStateManager.Instance().SetState(GAMESTATE.LOADING, 9);
			PvpUIData.Instance().ClearFlag(PvpUIData.CLOSE_SCENE);
			LevelUIData.Instance().SetFlag(8192, 1);
			
		}
		if(PvpUIData.Instance().CheckFlag(PvpUIData.CLOSE_SCENE_IN_PVP))
		{
			PvpUIData.Instance().m_LevelUI.ExitLevelScence();
			UIManager.Instance().CloseUI(GAMEUI.UI_LEVEL,false,false);
			UIManager.Instance().CloseUI(GAMEUI.UI_MAIN,false,false);
			GameStateManager.Instance().SetState(GAMESTATE.LOADING, 8);
			//判断当前自己是否战斗左方，后面的数据结构可能会改
			BattleManager.Instance().m_IsLeft =(ArenaUIData.Instance().m_RecordAttackPlayer.id == HeroData.s_heroData.m_RoleID);
			PvpUIData.Instance().ClearFlag(PvpUIData.CLOSE_SCENE_IN_PVP);
			LevelUIData.Instance().SetFlag(8192, 1);

		}
		
		//显示触摸屏覆盖层
		if(PvpUIData.Instance().CheckFlag(PvpUIData.BATTLE_COVER_SHOW))
		{
			PvpUIData.Instance().ClearFlag(PvpUIData.BATTLE_COVER_SHOW);
			m_CoverOnj.SetActive(true);
		}
		if(PvpUIData.Instance().CheckFlag(PvpUIData.BATTLE_COVER_HIDE ))
		{
			PvpUIData.Instance().ClearFlag(PvpUIData.BATTLE_COVER_HIDE);
			m_CoverOnj.SetActive(false);
		}
		
		//刷新并打开战报
		if(PvpUIData.Instance().CheckFlag(PvpUIData.RECORD_SHOW))
		{
			PvpUIData.Instance().ClearFlag(PvpUIData.RECORD_SHOW);
			RefreshRecord();
			m_RecordsObj.SetActive(true);
		}
		
		//关闭战报界面
		if(PvpUIData.Instance().CheckFlag(PvpUIData.RECORD_HIDE))
		{
			PvpUIData.Instance().ClearFlag(PvpUIData.RECORD_HIDE);
			m_RecordsObj.SetActive(false);
		}
		
		//保存成功
		if(PvpUIData.Instance().CheckFlag(PvpUIData.LINE_SAVE_SUCCESS))
		{
			PvpUIData.Instance().ClearFlag(PvpUIData.LINE_SAVE_SUCCESS);
		}
		
		//保存失败
		if(PvpUIData.Instance().CheckFlag(PvpUIData.LINE_SAVE_FAIL))
		{
			PvpUIData.Instance().ClearFlag(PvpUIData.LINE_SAVE_FAIL);
		}
		
		if(PvpUIData.Instance().CheckFlag(PvpUIData.FIGHT_SUCCESS))
		{
			PvpUIData.Instance().ClearFlag(PvpUIData.FIGHT_SUCCESS);
		}
		
		//---------更改后的状态-------------//
		
		//请求关闭除*信息的一点东西
		if(PvpUIData2.Instance().CheckFlag(PvpUIData2.NEXTSTATE))
		{
			PvpUIData2.Instance().ClearFlag(PvpUIData2.NEXTSTATE);
			// Runs the action queued before a save: HIDE_PAGE goes back, SAVE_DEF and SAVE_ATK
			// switch to line-up 0 or 1.
			if(PvpUIData2.Instance().m_NextState == PvpUIData2.HIDE_PAGE) //返回上一级页面
			{
				BackToLastPage();
			}
			else if(PvpUIData2.Instance().m_NextState == PvpUIData2.SAVE_DEF)
			{
				PvpUIData2.Instance().ChangeLine(0);
			}
			else if(PvpUIData2.Instance().m_NextState == PvpUIData2.SAVE_ATK)
			{
				PvpUIData2.Instance().ChangeLine(1);
			}
			// Reset so a later NEXTSTATE without a new value does nothing.
			PvpUIData2.Instance().m_NextState = 0;
		}
	}
	
	
	//刷新战报数据
	void RefreshRecord()
	{
		for(int i = 0 ; i < RECORD_COUNT; i++)
		{
			// Rows beyond the received record count are hidden, so up to ten are shown.
			if(i < PvpUIData.Instance().m_Records.Length)
			{
				m_RecordObj[i].SetActive(true);//记录对象
				m_RecordHead[i].spriteName = PvpUIData.Instance().m_Records[i].Icon.ToString();//头像
				m_RecordLevel[i].text = PvpUIData.Instance().m_Records[i].Level.ToString();//人物等级
				m_RecordName[i].text = PvpUIData.Instance().m_Records[i].Name.ToString();//人物姓名
				m_RecordPlay[i].name = PvpUIData.Instance().m_Records[i].videoId;//播放
				m_RecordShare[i].name = PvpUIData.Instance().m_Records[i].videoId;//分享
				// Result 2 shows the win marker; every other value shows the lose marker.
				if(PvpUIData.Instance().m_Records[i].BattleResult == 2)  //胜利
				{
					m_RecordWin[i].SetActive(true);
					m_RecordLose[i].SetActive(false);
				}
				else             //失败
				{
					m_RecordWin[i].SetActive(false);
					m_RecordLose[i].SetActive(true);
				}
				
				//时间
				System.DateTime dtStart = System.TimeZone.CurrentTimeZone.ToLocalTime(new System.DateTime(1970, 1, 1));
				System.DateTime dt = System.DateTime.Now;
				// Record Time is divided by 1000 before subtraction, giving the age in seconds,
				// then minutes after the next line.
				long time = (dt.Ticks - dtStart.Ticks) / 10000000 - PvpUIData.Instance().m_Records[i].Time/1000;
				time = time/60;
				// A record stamped ahead of the local clock shows 0 minutes instead of a negative
				// age.
				if(time<0)
				{
					time = 0;
				}
				// Integer division truncates: 1500 minutes shows 1 with ARENAUI_400_0, 90 shows 1
				// with ARENAUI_404_0, 45 shows 45 with ARENAUI_408_0; exactly 60 stays in minutes.
				if(time > 24*60)
				{
					m_RecordTime[i].text = (time/(24*60)).ToString() + TextIndex.ARENAUI_400_0;
				}
				else if(time > 60)
				{
					m_RecordTime[i].text = (time/60).ToString() + TextIndex.ARENAUI_404_0;
				}
				else
				{
					m_RecordTime[i].text =  time.ToString() + TextIndex.ARENAUI_408_0;
				}
			}
			else
			{
				m_RecordObj[i].SetActive(false);//记录对象
			}
		}
	}
}
