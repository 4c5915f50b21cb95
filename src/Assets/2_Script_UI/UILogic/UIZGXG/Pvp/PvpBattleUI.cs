/*
 * Drives a PvP battle screen. The screen shows the player's rank, daily scores and kills, the
 * six-slot defence formation and a rank table, and it has matchmaking and buy/sell-kill panels. On
 * first enable, InitAll looks up every widget once by fixed child path and binds each button to a
 * handler. Most handlers play a click sound, then either send a message through
 * PvpBattleUIData.SendPvpUiMsg or set a flag. Replies come back as flags on the PvpBattleUIData
 * and PvpUIData singletons; Update polls, clears and applies them each frame. The refresh methods
 * and handlers all rely on InitAll having run first.
 */
using UnityEngine;

/// <summary>
/// 跨服战主UI逻辑
/// </summary>
public class PvpBattleUI : MonoBehaviour
{
    /// <summary>
    /// Default orange (236, 162, 43 over 255) for the buy-count and sell-kill-count labels when
    /// they are not in their red warning state; it is a public static, so it is shared by every
    /// instance.
    /// </summary>
    public static Color _NORMAL_C = new Color(236f / 255f, 162f/255f, 43f / 255f);
    #region 最大排名数
    /// <summary>
    /// 最大排名数
    /// </summary>
    private const int MAX_RANK_COUNT = 14;
    #endregion

    #region 最大阵法数
    /// <summary>
    /// 最大阵法数
    /// </summary>
    private const int MAX_LINE_UP = 6;
    #endregion

    #region 游戏内容界面物体
    /// <summary>
    /// 界面物体
    /// </summary>
    private GameObject m_Panel;

    /// <summary>
    /// 中间的界面
    /// </summary>
    private GameObject m_CenterObj;

    /// <summary>
    /// 主内容
    /// </summary>
    private GameObject m_MainContantObj;

    /// <summary>
    /// 左上角
    /// </summary>
    private GameObject m_LeftTopObj;
    #endregion

    /// <summary>
    /// 阻挡界面
    /// </summary>
    private GameObject m_CoverOnj;

    #region 主内容
    /// <summary>
    /// 主内容
    /// </summary>
    private GameObject m_Main_Bg1;

    /// <summary>
    /// 主内容
    /// </summary>
    private GameObject m_Main_Bg2;

    /// <summary>
    /// 主内容中的防御队伍
    /// </summary>
    private GameObject m_Main_Defence;

    /// <summary>
    /// 排行榜按钮
    /// </summary>
    private GameObject m_RankList;

    /// <summary>
    /// 我的等级
    /// </summary>
    private UILabel m_MyLevel;

    /// <summary>
    /// 头衔
    /// </summary>
    private UISprite m_Title;

    /// <summary>
    /// 我的戦斗力
    /// </summary>
    private UILabel m_MyScore;

    /// <summary>
    /// 积分进度条
    /// </summary>
    private UISlider m_ScoreBar;

    /// <summary>
    /// 每日战功
    /// </summary>
    private UILabel m_DayScore;

    /// <summary>
    /// 积分文字
    /// </summary>
    private UILabel m_ScoreShow;

    /// <summary>
    /// 级别战功
    /// </summary>
    private UILabel m_WinCount;

    /// <summary>
    /// 总击杀
    /// </summary>
    private UILabel m_AllKill;

    /// <summary>
    /// 每日击杀
    /// </summary>
    private UILabel m_DayKill;

    /// <summary>
    /// 每日荣誉值
    /// </summary>
    private UILabel m_HornorTex;

    /// <summary>
    /// 阵法调整
    /// </summary>
    private GameObject m_ChangeDefenceBtn;

    /// <summary>
    /// 战斗按钮
    /// </summary>
    private GameObject m_FightBtn;

    /// <summary>
    /// 战斗按钮文字
    /// </summary>
    private UILabel m_FightTime;

    /// <summary>
    /// 战斗按钮
    /// </summary>
    private UILabel m_FightText;

    /// <summary>
    /// 商店按钮
    /// </summary>
    private GameObject m_ShopBtn;

    /// <summary>
    /// 帮助按钮
    /// </summary>
    private GameObject m_Help;

    #endregion

    #region 一些排名信息
    /// <summary>
    /// 军衔名称
    /// </summary>
    private UILabel[] m_JunXianName = new UILabel[MAX_RANK_COUNT];

    /// <summary>
    /// 军衔得分列表
    /// </summary>
    private UILabel[] m_JunXianScore = new UILabel[MAX_RANK_COUNT];

    /// <summary>
    /// 军衔下限
    /// </summary>
    private UILabel[] m_JunXianLimit = new UILabel[MAX_RANK_COUNT];
    #endregion

    /// <summary>
    /// 寻找对手界面
    /// </summary>
    private GameObject m_Finding;
    
    /// <summary>
    /// Scale tween on the Finding panel; Fight restarts it each time the panel opens, and it is
    /// null-checked because the panel may have no TweenScale.
    /// </summary>
    private TweenScale m_findTween;
    /// <summary>
    /// 寻找对手头像
    /// </summary>
    private UISprite m_FindingHead;

    /// <summary>
    /// 取消匹配按钮
    /// </summary>
    private GameObject m_FindingCancel;

    /// <summary>
    /// 关闭按钮
    /// </summary>
    private GameObject m_CloseButton;

    /// <summary>
    /// 等待剩余人
    /// </summary>
    private UILabel m_LeftPerson;
    

    #region 防守阵法变量

    /// <summary>
    /// 防守阵法头像
    /// </summary>
    private UISprite[] m_DefenceHead = new UISprite[MAX_LINE_UP];

    /// <summary>
    /// 防守阵法头像品级
    /// </summary>
    private UISprite[] m_DefenceQuality = new UISprite[MAX_LINE_UP];

    /// <summary>
    /// 防守阵法头像星星
    /// </summary>
    private GameObject[] m_DefenceStar = new GameObject[MAX_LINE_UP];

    /// <summary>
    /// 防守阵法头像等级
    /// </summary>
    private UILabel[] m_DefenceLevel = new UILabel[MAX_LINE_UP];

    /// <summary>
    /// 防守阵法排次
    /// </summary>
    private UILabel[] m_DefencePai = new UILabel[MAX_LINE_UP];
    #endregion

    /// <summary>
    /// 调整类型的文字
    /// </summary>
    private UILabel m_TiaoZheng;

    /// <summary>
    /// 增加击杀数量
    /// </summary>
    private TweenScale m_AddKillScale;

    /// <summary>
    /// 击杀数量标签
    /// </summary>
    private UILabel m_KillNum;


    /// <summary>
    /// "Add" button under Bg1; clicking it only requests buy info, and the shop panel opens later
    /// when Update sees the BUY_KILL flag.
    /// </summary>
    private GameObject m_AddKill;

    /// <summary>
    /// 增加击杀数的界面
    /// </summary>
    private GameObject m_AddKillPanel;

    /// <summary>
    /// 买按钮
    /// </summary>
    private GameObject m_BuyKill;

    /// <summary>
    /// 卖按钮
    /// </summary>
    private GameObject m_SellKill;

    /// <summary>
    /// Label on the sell button; Update sets it to the sell text or the in-progress text from
    /// sellState, and turns it red when there are too few kills to sell.
    /// </summary>
    private UILabel m_SellLabel;

    /// <summary>
    /// Kills one sale takes (sellKillNum); turned red when that is more than today's kills
    /// (m_CurKill).
    /// </summary>
    private UILabel m_SellKillCount;

    /// <summary>
    /// Gold a sale returns (gainGoldMoney).
    /// </summary>
    private UILabel m_SellGoldCount;

    /// <summary>
    /// Kills one purchase gives (buyKillNum).
    /// </summary>
    private UILabel m_BuyKillCount;

    /// <summary>
    /// Cost of one purchase (costGoldMoney); turned red when it exceeds
    /// HeroData.s_heroData.m_Diamond.
    /// </summary>
    private UILabel m_BuyGoldCount;

    /// <summary>
    /// Shows "curBuyTimes/dayBuyTimes"; red once the daily limit is reached, for example 5/5, and
    /// _NORMAL_C otherwise.
    /// </summary>
    private UILabel m_BuyCount;


    /// <summary>
    /// Cancel button of the shop panel; it only hides the panel and sends nothing.
    /// </summary>
    private GameObject m_closeShop;

    public bool bInitRanks = false;

    #region 生命周期函数

    /// <summary>
    /// Runs on every enable. m_MainContantObj is null only before InitAll has run, so the lookups
    /// and bindings happen once per component.
    /// </summary>
    void OnEnable()
    {
        if (m_MainContantObj == null)
        {
            this.InitAll();
        }
        // Shrinks the main content to 0.1 and rewinds its TweenScale to factor 0, so the pop-in
        // tween replays from the start on every open.
        m_MainContantObj.transform.localScale = Vector3.one * 0.1f;
        m_MainContantObj.GetComponent<TweenScale>().enabled = true;
        m_MainContantObj.GetComponent<TweenScale>().tweenFactor = 0f;
        // Sets the CLOSE_COVER flag on PvpBattleUIData with value 0.
        PvpBattleUIData.Instance().SetFlag((int)EPVPBATTLEUIDATA_FLAG.CLOSE_COVER, 0);

        // 手动调用函数逻辑
        if (PvpBattleUIData.Instance().CheckFlag((int)EPVPBATTLEUIDATA_FLAG.CLOSE_BATTLE) == true)
        {
            // Alpha is reset to 1 before deactivating, so a later open does not start with a faded
            // panel.
            this.m_Panel.GetComponent<UIPanel>().alpha = 1.0f;
            // SetActive(false) does not end this method; the lines below still run.
            this.gameObject.SetActive(false);
            PvpBattleUIData.Instance().ClearFlag((int)EPVPBATTLEUIDATA_FLAG.CLOSE_BATTLE);
        }
        // Clears BattleMap's OPEN_SELECT flag on each enable.
        BattleMap.Instance().ClearFlag((int)EPVPBATTLEMAP_FLAG.OPEN_SELECT);
        if (m_LeftPerson != null)
        {
            // "??" is the placeholder for the waiting count until the REHREH_LEFT_PERSON flag
            // brings a real value; it is null-checked because InitAll may not have found it.
            m_LeftPerson.text = "??";
        }
        // The player's head ID is used directly as the sprite name on the matchmaking panel.
        if (m_FindingHead != null)
            m_FindingHead.spriteName = HeadUIData.Instance().HeadID.ToString();
    }

    #endregion

    #region 相关刷新函数

    /// <summary>
    /// 刷新分数
    /// </summary>
    private void RefreshScores()
    {
        //战斗分数时的文
        m_FightText.text = PvpUIData.Instance().m_FightType == 0 ? TextIndex.PVPUI_235_0 : TextIndex.PVPUI_235_1;
        // 当前军衔
        this.m_MyLevel.text = BattleMap.GetRankNameFromRank(PvpBattleUIData.Instance().m_Rank);
        // 头衔等级
        this.m_Title.spriteName = "j" + (MAX_RANK_COUNT - PvpBattleUIData.Instance().m_Rank);


        // 距离下一级
        if (PvpBattleUIData.Instance().m_MaxDayScore == 0)
        {
            // A zero maximum would divide by zero, so the bar is shown empty instead.
            this.m_ScoreBar.value = 0;
        }
        else
        {
            // Multiplying by 1.0f makes the division floating point, so 30 of 120 gives 0.25
            // rather than an integer 0.
            this.m_ScoreBar.value = (float)(PvpBattleUIData.Instance().m_CurDayScore * 1.0f / PvpBattleUIData.Instance().m_MaxDayScore);
        }
        // Shows the score gained per fight with a leading "+".
        this.m_DayScore.text = "+" + PvpBattleUIData.Instance().m_ScorePreFight;
        //显示战功
        this.m_ScoreShow.text = PvpBattleUIData.Instance().m_CurDayScore + "/" + PvpBattleUIData.Instance().m_MaxDayScore;
        //级别战功
        this.m_WinCount.text = PvpBattleUIData.Instance().m_WinCount.ToString();
        //每日击杀
        this.m_DayKill.text = PvpBattleUIData.Instance().m_CurKill.ToString();
        // 当前总击杀
        this.m_AllKill.text = PvpBattleUIData.Instance().m_AllKill.ToString();
        //每日战功
        this.m_HornorTex.text = PvpBattleUIData.Instance().m_CurHonor + "/" + PvpBattleUIData.Instance().m_MaxHonor;
        // 剩余时间文字
        this.m_FightTime.text = PvpBattleUIData.Instance().m_FightTime ;
        //指定是匹配时间，还是战斗时间
        if (PvpBattleUIData.Instance().m_EnterState == 0)
        {
            // The m_EnterState branch overrides the button text chosen from m_FightType above.
            // States 0 and 1 both show the sign-up text, 2 shows the enter text, and any other
            // value keeps the m_FightType text.
            this.m_FightText.text = TextIndex.PVPBATTLE_BAOMING;
        }
        else if (PvpBattleUIData.Instance().m_EnterState == 1)
        {
            this.m_FightText.text = TextIndex.PVPBATTLE_BAOMING;
        }
        else if (PvpBattleUIData.Instance().m_EnterState == 2)
        {
            // Fight refuses only state 0, so the button also works in states 1 and 2.
            this.m_FightText.text = TextIndex.PVPBATTLE_JINRU;
        }
    }

    #endregion

    #region 初始化变量全会

    /// <summary>
    /// 初始化所有
    /// </summary>
    private void InitAll()
    {
        // Each lookup uses a fixed path under its parent; if a child is missing, FindChild returns
        // null and the following .gameObject access throws. The order matters: Panel, CenterOffset
        // and MainContents are found before anything beneath them.
        this.m_Panel = this.gameObject.transform.FindChild("Panel").gameObject;
        // The Cover object sits beside Panel, not inside it; Update shows and hides it from the
        // COVER_OPEN and CLOSE_COVER flags.
        this.m_CoverOnj = this.gameObject.transform.FindChild("Cover").gameObject;
        this.m_CenterObj = this.m_Panel.transform.FindChild("CenterOffset").gameObject;
        this.m_MainContantObj = this.m_CenterObj.transform.FindChild("MainContents").gameObject;
        
        // Bg1 holds the rank, title, team, defence heads, shop, help, add-kill and rank-list
        // widgets; Bg2 holds the score bar, counters, fight button and rank table.
        this.m_Main_Bg1 = this.m_MainContantObj.transform.FindChild("Bg1").gameObject;
        this.m_Main_Bg2 = this.m_MainContantObj.transform.FindChild("Bg2").gameObject;

        #region 主内容
        this.m_MyLevel = this.m_Main_Bg1.transform.FindChild("Level").gameObject.GetComponent<UILabel>();
        this.m_Title = this.m_Main_Bg1.transform.FindChild("LevelP").gameObject.GetComponent<UISprite>();
        // Filled with m_FightScore by RefreshLineDefence.
        this.m_MyScore = this.m_Main_Bg1.transform.FindChild("Team/Score").gameObject.GetComponent<UILabel>();


        // The add-kill button's click handler is bound at the end of InitAll, together with the
        // other late bindings.
        this.m_AddKill = this.m_Main_Bg1.transform.FindChild("Add").gameObject;
        
        #region this.m_Main_Defence中设置赋值
        // Child names are 1-based (Head1 to Head6), hence i + 1. Each head holds its own Quality,
        // Stars, Sprite/Level and Pai children.
        for (int i = 0; i < MAX_LINE_UP; i++)
        {
            //阵法面板头像
            this.m_DefenceHead[i] = this.m_Main_Bg1.transform.FindChild("Team/Sprite/Head" + (i + 1)).gameObject.GetComponent<UISprite>();
            //阵法面板头像品质
            this.m_DefenceQuality[i] = m_DefenceHead[i].transform.FindChild("Quality").gameObject.GetComponent<UISprite>();
            //阵法面板头像星星
            this.m_DefenceStar[i] = m_DefenceHead[i].transform.FindChild("Stars").gameObject;
            //阵法面板头像等级
            this.m_DefenceLevel[i] = m_DefenceHead[i].transform.FindChild("Sprite/Level").gameObject.GetComponent<UILabel>();
            //阵法面板排资
            this.m_DefencePai[i] = m_DefenceHead[i].transform.FindChild("Pai").gameObject.GetComponent<UILabel>();
        }
        #endregion

        // 积分进度条
        this.m_ScoreBar = this.m_Main_Bg2.transform.FindChild("Scores/Bar").gameObject.GetComponent<UISlider>();
        // 积分数
        this.m_DayScore = this.m_Main_Bg2.transform.FindChild("Scores/weekScore").gameObject.GetComponent<UILabel>();
        //当前战功
        this.m_ScoreShow = this.m_Main_Bg2.transform.FindChild("Scores/ScoreShow").gameObject.GetComponent<UILabel>();
        //级别战功
        this.m_WinCount = this.m_Main_Bg2.transform.FindChild("Scores/LevelShow/WinCount").gameObject.GetComponent<UILabel>();

        // 总自击杀
        this.m_AllKill = this.m_Main_Bg2.transform.FindChild("Scores/LevelShow/Level").gameObject.GetComponent<UILabel>();
        // 日击杀
        this.m_DayKill = this.m_Main_Bg2.transform.FindChild("Scores/LevelShow/MaxScore").gameObject.GetComponent<UILabel>();
        // 时间文字
        this.m_FightTime = this.m_Main_Bg2.transform.FindChild("Fight2/Label").gameObject.GetComponent<UILabel>();
        // Honour label, shown as "current/max" by RefreshScores.
        this.m_HornorTex = this.m_Main_Bg2.transform.FindChild("Honor/weekScore").gameObject.GetComponent<UILabel>();

        #region this.m_Main_Rank 排行榜中设置赋值
        // Fills rows Rank1 to Rank14 once, since InitAll runs once. Rows at or past
        // SceneDataManager's rank count are hidden; for example, 10 ranks hides rows 11 to 14.
        for (int i = 0; i < MAX_RANK_COUNT; i++)
        {
            Transform rank = this.m_Main_Bg2.transform.FindChild("Ranks/RankPanel/Rank" + (i + 1));
            m_JunXianName[i] = rank.FindChild("Label").gameObject.GetComponent<UILabel>();
            m_JunXianLimit[i] = rank.FindChild("Label2").gameObject.GetComponent<UILabel>();
            m_JunXianScore[i] = rank.FindChild("Label3").gameObject.GetComponent<UILabel>();

            // GetRankData is called only for indices below the count, so the lookup stays in
            // range.
            if (i >= SceneDataManager.Instance().GetRankCount())
            {
                rank.gameObject.SetActive(false);
            }
            else
            {
                RankData data = SceneDataManager.Instance().GetRankData(i);
                m_JunXianName[i].text = data.Name;
                // Equal bounds show one value: 0 shows the "no limit" text, and any other number
                // shows that number. Unequal bounds show "Rank2-Rank1", so Rank2 = 1 and Rank1 =
                // 50 gives "1-50".
                if (data.Rank1 == data.Rank2)
                {

                    if (data.Rank1 == 0)
                        m_JunXianLimit[i].text = TextIndex.BUXIAN;
                    else
                        m_JunXianLimit[i].text = data.Rank1.ToString();
                }
                else
                {
                    m_JunXianLimit[i].text = data.Rank2 + "-" + data.Rank1;
                }
                // The third column shows each rank's AllKill value.
                m_JunXianScore[i].text = data.AllKill.ToString();
            }
        }
        #endregion
        #endregion

        #region 找对手界面
        // The matchmaking panel sits under MainContents and starts hidden; only Fight shows it.
        this.m_Finding = this.m_MainContantObj.transform.FindChild("Finding").gameObject;
        m_findTween = m_Finding.GetComponent<TweenScale>();
        this.m_FindingHead = m_Finding.transform.FindChild("My/Sprite").GetComponent<UISprite>();
        this.m_FindingCancel = m_Finding.transform.FindChild("Cancel").gameObject;
        // Waiting count label, reset to "??" on enable, on cancel and on battle start.
        m_LeftPerson = m_Finding.transform.FindChild("Waiting2").GetComponent<UILabel>();

        m_Finding.gameObject.SetActive(false);
        #endregion

        #region 增加击杀数界面
        // 整体界面
        this.m_AddKillPanel = this.m_MainContantObj.transform.FindChild("Shop").gameObject;
        // May be null; Update checks it before restarting the shop tween.
        m_AddKillScale = m_AddKillPanel.GetComponent<TweenScale>();
        // "卖"按钮
        this.m_SellKill = this.m_AddKillPanel.transform.FindChild("Sell").gameObject;
        // "买"按钮
        this.m_BuyKill = this.m_AddKillPanel.transform.FindChild("Buy").gameObject;
        this.m_SellKillCount = this.m_AddKillPanel.transform.FindChild("Kill1/Count").GetComponent<UILabel>();
        this.m_SellGoldCount = this.m_AddKillPanel.transform.FindChild("Gold1/Count").GetComponent<UILabel>();
        this.m_BuyKillCount = this.m_AddKillPanel.transform.FindChild("Kill2/Count").GetComponent<UILabel>();
        this.m_BuyGoldCount = this.m_AddKillPanel.transform.FindChild("Gold2/Count").GetComponent<UILabel>();
        this.m_BuyCount = this.m_AddKillPanel.transform.FindChild("CountTitle/Count").GetComponent<UILabel>();
        // "买"还是"卖"文字
        this.m_SellLabel = this.m_SellKill.transform.FindChild("Time").GetComponent<UILabel>();
        //击杀数量
        this.m_KillNum = this.m_AddKillPanel.transform.FindChild("title2/Count").GetComponent<UILabel>();
        // Hidden at startup; the panel is shown only by the BUY_KILL branch in Update.
        this.m_closeShop = this.m_AddKillPanel.transform.FindChild("Cancel").gameObject;
        m_AddKillPanel.gameObject.SetActive(false);
        #endregion

        #region 左上角界面
        #region 排行榜下面的按钮
        this.m_RankList = this.m_Main_Bg1.transform.FindChild("RankList").gameObject;
        #endregion

        // 阵法调整
        this.m_ChangeDefenceBtn = this.m_Main_Bg1.transform.FindChild("Team/FreshButton").gameObject;
        // Assigning onClick with = replaces any delegate already on the listener instead of adding
        // another.
        UIEventListener.Get(m_ChangeDefenceBtn).onClick = ChangeDefenceLineUP;
        this.m_TiaoZheng = this.m_ChangeDefenceBtn.transform.FindChild("Label").GetComponent<UILabel>();

        // 商店按钮
        this.m_ShopBtn = this.m_Main_Bg1.transform.FindChild("Shop").gameObject;
        UIEventListener.Get(m_ShopBtn).onClick = ShopOpen;

        // 战斗按钮
        this.m_FightBtn = this.m_Main_Bg2.transform.FindChild("Fight").gameObject;
        this.m_FightText = this.m_FightBtn.transform.FindChild("Label").GetComponent<UILabel>();
        // The fight button's label is the same m_FightText that RefreshScores rewrites.
        UIEventListener.Get(m_FightBtn).onClick = Fight;
        // 帮助
        this.m_Help = this.m_Main_Bg1.transform.FindChild("Help").gameObject;
        UIEventListener.Get(m_Help).onClick = Help;
        #endregion

        #region 右上角界面
        // The close button lives under LeftTopOffset, which is outside MainContents, so the
        // content tween does not scale it.
        this.m_LeftTopObj = this.m_Panel.transform.FindChild("LeftTopOffset").gameObject;
        this.m_CloseButton = this.m_LeftTopObj.transform.FindChild("CloseButton").gameObject;
        #region 初始化按钮
        // These bindings come last because the fields they use are found only in the sections
        // above.
        UIEventListener.Get(m_CloseButton).onClick = ArenaUIClose;
        UIEventListener.Get(m_RankList).onClick = OpenRankList;
        UIEventListener.Get(m_FindingCancel).onClick = CancelFight;
        UIEventListener.Get(m_AddKill).onClick = OnAddKill;
        UIEventListener.Get(m_BuyKill).onClick = OnBuyAddKill;
        UIEventListener.Get(m_SellKill).onClick = OnSellAddKill;
        UIEventListener.Get(m_closeShop).onClick = OnCloseAddKill;
        #endregion
        #endregion

    }

    #endregion

	/// <summary>
	/// Only asks for the buy/sell figures; the panel opens when the reply sets BUY_KILL.
	/// </summary>
	private void OnAddKill(GameObject Button)
	{
        AudioManager.Instance().PlayUIAudio("ButtonOK");
        PvpBattleUIData.Instance().SendPvpUiMsg(PVPBATTLEUIMSG.BUYINFO);
	}

    /// <summary>
    /// Closes the panel locally and sends no message.
    /// </summary>
    private void OnCloseAddKill(GameObject Button)
    {
        AudioManager.Instance().PlayUIAudio("ButtonOK");
        m_AddKillPanel.gameObject.SetActive(false);
    }

    /// <summary>
    /// 卖出击杀数
    /// </summary>
    /// <param name="Button"></param>
    private void OnSellAddKill(GameObject Button)
    {
        AudioManager.Instance().PlayUIAudio("ButtonOK");
         // Refuses a sale when it needs more kills than today's count. For example, a sale needing
         // 10 with 8 kills is refused, while exactly 10 is allowed.
         if(PvpBattleUIData.Instance().sellKillNum > PvpBattleUIData.Instance().m_CurKill)
        {
            PopMsgData.Instance().ShowPopMsg(TextIndex.SELL_KILL_E_NOKILL, null,1f);
            return;
        }
        // sellState 1 blocks a second request; Update shows the in-progress text for any nonzero
        // sellState.
        if(PvpBattleUIData.Instance().sellState == 1)
        {
            PopMsgData.Instance().ShowPopMsg(TextIndex.SELL_KILL_E_INSELL, null,1f);
            return;
        }
        // SELL is sent only after both checks pass.
        PvpBattleUIData.Instance().SendPvpUiMsg(PVPBATTLEUIMSG.SELL);
    }

    /// <summary>
    /// 购买击杀数量
    /// </summary>
    /// <param name="Button"></param>
    private void OnBuyAddKill(GameObject Button)
    {
        AudioManager.Instance().PlayUIAudio("ButtonOK");
        // Diamonds are checked before the daily limit, so a player short of both sees the diamond
        // prompt.
        if(PvpBattleUIData.Instance().costGoldMoney > HeroData.s_heroData.m_Diamond)
        {
             MainUIData.Instance().EnterDiamondPromptUI();
             return;
        }
        // With curBuyTimes at or above dayBuyTimes (for example 3 of 3), the VIP prompt for
        // buyKillNumTimes opens instead of buying.
        if(PvpBattleUIData.Instance().curBuyTimes >= PvpBattleUIData.Instance().dayBuyTimes)
        {
            VIPPromptUIData.Instance().GetVIPData(VIPType.buyKillNumTimes);
            return;
        }
        PvpBattleUIData.Instance().SendPvpUiMsg(PVPBATTLEUIMSG.BUY);
    }

    #region 初始化侦听回调函数

    /// <summary>
    /// 阵法调整
    /// </summary>
    /// <param name="Button"></param>
    private void ChangeDefenceLineUP(GameObject Button)
    {
        AudioManager.Instance().PlayUIAudio("ButtonOK");
        // Hands m_Panel to the level UI to open the formation screen. On return, the
        // REFRESH_FORMATION flag triggers RefreshLineDefence.
        PvpBattleUIData.Instance().m_LevelUI.OnClickEnterLineUpFromPvpBattle(this.m_Panel);
    }

    /// <summary>
    /// 商店开启
    /// </summary>
    /// <param name="Button"></param>
    private void ShopOpen(GameObject Button)
    {
        // The shop detail request for shop 8 is sent before the shop UI is shown.
        AudioManager.Instance().PlayUIAudio("ButtonOK");
        //第九个商店    ：8
        MessageSendManager.Instance().SendShopDetail(8, true);
        UIManager.Instance().ShowUI(GAMEUI.UI_SHOP,HidenUIType.NO);
    }

    /// <summary>
    /// 战斗函数
    /// </summary>
    /// <param name="Button"></param>
    private void Fight(GameObject Button)
    {
        // The checks run in order: a fight score of 0 or less is refused first, then entry state
        // 0. Only after both pass is the matchmaking panel shown.
        AudioManager.Instance().PlayUIAudio("ButtonOK");

        #region 进入条件判断
        // 如果战斗评分小于等于0，则不允许战斗
        if (PvpBattleUIData.Instance().m_FightScore <= 0 )
        {
            UIManager.Instance().ShowErrorUI(TextIndex.PVPBATTLEUI_279_0);
            return;
        }
        if (PvpBattleUIData.Instance().m_EnterState == 0)
        {
            UIManager.Instance().ShowErrorUI(TextIndex.PVPBATTLE_NOINTIME);
            return;
        }

        #endregion

        // The panel is shown at once with its tween rewound. The cancel button stays hidden until
        // the BAT_BUTTON_ON flag arrives.
        m_Finding.gameObject.SetActive(true);
        if (m_findTween != null)
        {
            m_findTween.ResetToBeginning();
            m_findTween.enabled = true;
        }
        m_FindingCancel.gameObject.SetActive(false);
        // Sends CONNECT when SocketManager.ShowConnect(PvpBattle.s_SocketUrl) returns true, and
        // MATCH otherwise.
        if (SocketManager.ShowConnect(PvpBattle.s_SocketUrl))
        {
            PvpBattleUIData.Instance().SendPvpUiMsg(PVPBATTLEUIMSG.CONNECT);
        }
        else
        {
            PvpBattleUIData.Instance().SendPvpUiMsg(PVPBATTLEUIMSG.MATCH);
        }
    }

    /// <summary>
    /// 帮助
    /// </summary>
    /// <param name="Button"></param>
    private void Help(GameObject Button)
    {
        AudioManager.Instance().PlayUIAudio("ButtonOK");
        // Opens the help page for the ZGXG help type.
        UIManager.Instance().ShowHelpUI(EHelpType.ZGXG);
    }

    /// <summary>
    /// 打开排行榜
    /// </summary>
    /// <param name="Button"></param>
    private void OpenRankList(GameObject Button)
    {
        AudioManager.Instance().PlayUIAudio("ButtonOK");
        // Only sends the request; this class does not open the rank list itself.
        PvpBattleUIData.Instance().SendPvpUiMsg(PVPBATTLEUIMSG.OPENRANKLIST);
    }

    /// <summary>
    /// 放弃战斗
    /// </summary>
    /// <param name="Button"></param>
    private void CancelFight(GameObject Button)
    {
        AudioManager.Instance().PlayUIAudio("ButtonOK");
        // CANCEL_BATTLE is set locally before CANCEL is sent, so on the next frame Update hides
        // the matchmaking panel and resets the count without waiting for a reply.
        PvpBattleUIData.Instance().SetFlag((int)EPVPBATTLEUIDATA_FLAG.CANCEL_BATTLE, 0);
        PvpBattleUIData.Instance().SendPvpUiMsg(PVPBATTLEUIMSG.CANCEL);
    }

    /// <summary>
    /// 关闭界面
    /// </summary>
    /// <param name="Button"></param>
    private void ArenaUIClose(GameObject Button)
    {
        AudioManager.Instance().PlayUIAudio("ButtonOK");
        // CLOSE_BATTLE makes Update deactivate this object on the next frame. If the object is
        // inactive by then, OnEnable handles the flag on the next open. The level flag asks for
        // the challenge level-select UI to reopen.
        PvpBattleUIData.Instance().SetFlag((int)EPVPBATTLEUIDATA_FLAG.CLOSE_BATTLE, 0);
        LevelUIData.Instance().SetFlag((int)EUILEVELDATA_FLAG.REOPEN_LEVEL_SELECT_UI_CHALLENGE, (int)ELEVEL_FLAG_TOP.FLAG_ELEVEL_FLAG_TOP_OPEN);


        // Drops an open socket and sets s_NeedReconnect, so closing the screen always leaves the
        // reconnect flag set.
        SocketManager socket = NetManger.Instance().GetSocketManager();
        if (socket.GetConnect())
        {
            socket.Disconnect();
        }
        SocketManager.s_NeedReconnect = true;
    }

    #endregion

    /// <summary>
    /// 刷新阵法
    /// </summary>
    private void RefreshLineDefence()
    {
        // Runs over all six slots. A slot is filled only when its index is inside m_DefenceLineUps
        // and its entry is above 0. For example, {101, 0, 205} fills slots 0 and 2 and leaves 1,
        // 3, 4 and 5 empty.
        for (int i = 0; i < this.m_DefenceLevel.Length; i++)
        {
            if (i < PvpBattleUIData.Instance().m_DefenceLineUps.Count && PvpBattleUIData.Instance().m_DefenceLineUps[i] > 0)
            {
                // The entry is a case ID. Its LevelSelectData gives quality, level and stars, and
                // that data's m_ID selects the ActorData whose icon becomes the head sprite.
                LevelSelectData data = LevelSelectDataManager.Instance().GetLevelSelectDatabyCaseID(PvpBattleUIData.Instance().m_DefenceLineUps[i]);
                ActorData actorData = ActorDataManager.Instance().GetActorData(data.m_ID);
                this.m_DefenceLevel[i].gameObject.SetActive(true);
                this.m_DefenceHead[i].spriteName = actorData.m_Icon.ToString();

                #region 品级
                this.m_DefenceQuality[i].spriteName = UtilTools.GetHeadBGByQulity(data.GetQulity());
                #endregion
                this.m_DefenceLevel[i].text = data.GetLevel().ToString();

                #region 星星
                UtilTools.ResizeHeroStarNew(m_DefenceStar[i], data.GetStar());
                #endregion

                // The Pai label appears only on empty slots, so it is hidden here.
                m_DefencePai[i].gameObject.SetActive(false);
            }
            else
            {
                this.m_DefenceLevel[i].gameObject.SetActive(false);

                #region 头像
                // Empty slots use head sprite "999", quality 0 and zero stars.
                this.m_DefenceHead[i].spriteName = "999";
                #endregion

                #region 品级
                m_DefenceQuality[i].spriteName = UtilTools.GetHeadBGByQulity(0);
                #endregion

                #region 星星
                UtilTools.ResizeHeroStarNew(m_DefenceStar[i], 0);
                #endregion
                m_DefencePai[i].gameObject.SetActive(true);

                #region 阵位
                // Empty slots 0 to 2 show SKILL_272_0 and slots 3 to 5 show SKILL_270_0.
                if(i <= 2)
                    this.m_DefencePai[i].text = TextIndex.SKILL_272_0;
                else
                    this.m_DefencePai[i].text = TextIndex.SKILL_270_0;
                #endregion

            }
        }

        // 个人得分
        m_MyScore.text = PvpBattleUIData.Instance().m_FightScore.ToString();
        // Uses the same threshold as Fight: a score of 0 or less gives one button text, a positive
        // score the other.
        if (PvpBattleUIData.Instance().m_FightScore <= 0)
            m_TiaoZheng.text = TextIndex.PVPBATTLEUI_354_0;
        else
            m_TiaoZheng.text = TextIndex.PVPBATTLEUI_358_0;
    }

    #region Update

    /// <summary>
    /// Polls shared flags every frame. Each branch clears its flag so it acts once per set, and
    /// several branches can fire in the same frame. CLOSE_BATTLE is handled first, but the branches
    /// below still run in that frame.
    /// </summary>
    void Update()
    {
        #region 初始化 标记管理
        // 关闭界面
        if (PvpBattleUIData.Instance().CheckFlag((int)EPVPBATTLEUIDATA_FLAG.CLOSE_BATTLE) == true)
        {
            this.gameObject.SetActive(false);
            PvpBattleUIData.Instance().ClearFlag((int)EPVPBATTLEUIDATA_FLAG.CLOSE_BATTLE);
        }
        // 开启界面
        if (PvpBattleUIData.Instance().CheckFlag((int)EPVPBATTLEUIDATA_FLAG.OPEN_BATTLE) == true)
        {
            // The open flag restores alpha, refreshes the formation and scores, and resets the
            // matchmaking panel and its cancel button.
            this.m_Panel.GetComponent<UIPanel>().alpha = 1.0f;
            PvpBattleUIData.Instance().ClearFlag((int)EPVPBATTLEUIDATA_FLAG.OPEN_BATTLE);
            this.RefreshLineDefence();
            this.RefreshScores();
            // Turning m_Panel off and on again re-runs the enable callbacks of the panel and its
            // children when it was already active.
            this.m_Panel.gameObject.SetActive(false);
            this.m_Panel.gameObject.SetActive(true);
            m_FindingCancel.SetActive(false);
            m_Finding.SetActive(false);
        }

        // 调整阵法界面，回来的时候，刷新阵法
        if (PvpBattleUIData.Instance().CheckFlag((int)EPVPBATTLEUIDATA_FLAG.REFRESH_FORMATION) == true && this.m_Panel.GetComponent<UIPanel>().alpha > 0.0f)
        {
            PvpBattleUIData.Instance().ClearFlag((int)EPVPBATTLEUIDATA_FLAG.REFRESH_FORMATION);
            this.RefreshLineDefence();
        }

        // 进入剧情战斗
        if (PvpBattleUIData.Instance().CheckFlag((int)EPVPBATTLEUIDATA_FLAG.START_BATTLE) == true)
        {
            // Starting a battle resets the matchmaking and shop panels, leaves the level scene,
            // closes the level and main UIs, and switches the game state to LOADING with argument
            // 10.
            this.m_LeftPerson.text = "??";
            m_Finding.gameObject.SetActive(false);
            this.m_AddKillPanel.gameObject.SetActive(false);
            PvpBattleUIData.Instance().m_LevelUI.ExitLevelScence();
            UIManager.Instance().CloseUI(GAMEUI.UI_LEVEL,false);
            UIManager.Instance().CloseUI(GAMEUI.UI_MAIN, false);
            LoadingUIData.Instance().m_ExParam = 0;
            GameStateManager.Instance().SetState(GAMESTATE.LOADING,10);
            // The flag is cleared only after the state change has been requested.
            PvpBattleUIData.Instance().ClearFlag((int)EPVPBATTLEUIDATA_FLAG.START_BATTLE);
            LevelUIData.Instance().SetFlag((int)EUILEVELDATA_FLAG.SET_LEVEL_SELECT_ANIM_DELAY, (int)ELEVEL_FLAG_TOP.FLAG_ELEVEL_FLAG_TOP_SET);

        }
        #endregion

        // 战斗中刷新左下角遮挡界面
        if (PvpBattleUIData.Instance().CheckFlag((int)EPVPBATTLEUIDATA_FLAG.COVER_OPEN) == true)
        {
            // Shows the cover when COVER_OPEN is set on PvpBattleUIData.
            PvpBattleUIData.Instance().ClearFlag((int)EPVPBATTLEUIDATA_FLAG.COVER_OPEN);
            m_CoverOnj.SetActive(true);
        }
        // 战斗失败刷新左下角遮挡界面
        if (PvpUIData.Instance().CheckFlag( (int)EPVPUIDATA_FLAG.CLOSE_COVER) == true)
        {
            // The hide signal is read from PvpUIData, not PvpBattleUIData.
            PvpUIData.Instance().ClearFlag((int)EPVPUIDATA_FLAG.CLOSE_COVER);
            m_CoverOnj.SetActive(false);
        }
        // 寻找对手 开启
        if (PvpBattleUIData.Instance().CheckFlag((int)EPVPBATTLEUIDATA_FLAG.BAT_BUTTON_ON) == true)
        {
            // The matchmaking cancel button becomes usable only when this flag arrives; Fight
            // hides it first.
            PvpBattleUIData.Instance().ClearFlag((int)EPVPBATTLEUIDATA_FLAG.BAT_BUTTON_ON);
            m_FindingCancel.gameObject.SetActive(true);
        }
        // 寻找对手 关闭
        if (PvpBattleUIData.Instance().CheckFlag((int)EPVPBATTLEUIDATA_FLAG.BAT_BUTTON_OFF) == true)
        {
            PvpBattleUIData.Instance().ClearFlag((int)EPVPBATTLEUIDATA_FLAG.BAT_BUTTON_OFF);
            m_FindingCancel.gameObject.SetActive(false);
        }
        // 取消匹配刷新
        if (PvpBattleUIData.Instance().CheckFlag((int)EPVPBATTLEUIDATA_FLAG.CANCEL_BATTLE) == true)
        {
            // Undoes what Fight showed: the waiting count returns to "??" and the panel closes.
            this.m_LeftPerson.text = "??";
            PvpBattleUIData.Instance().ClearFlag((int)EPVPBATTLEUIDATA_FLAG.CANCEL_BATTLE);
            m_Finding.gameObject.SetActive(false);
        }
        // 剩余人数刷新
        if (PvpBattleUIData.Instance().CheckFlag((int)EPVPBATTLEUIDATA_FLAG.REHREH_LEFT_PERSON) == true)
        {
            PvpBattleUIData.Instance().ClearFlag((int)EPVPBATTLEUIDATA_FLAG.REHREH_LEFT_PERSON);
            // Shows m_LeftMemer only when this flag is set; the label keeps its old value between
            // updates.
            m_LeftPerson.text = PvpBattleUIData.Instance().m_LeftMemer.ToString();
        }

        if (PvpBattleUIData.Instance().CheckFlag((int)EPVPBATTLEUIDATA_FLAG.REFRESH_SHOW) == true)
        {
            PvpBattleUIData.Instance().ClearFlag((int)EPVPBATTLEUIDATA_FLAG.REFRESH_SHOW);
            // REFRESH_SHOW updates total kills, rank name, title sprite and purchase count, but
            // not today's kills.
            m_AllKill.text = PvpBattleUIData.Instance().m_AllKill.ToString();
            this.m_MyLevel.text = BattleMap.GetRankNameFromRank(PvpBattleUIData.Instance().m_Rank);
            // The title sprite counts down from MAX_RANK_COUNT; for example, rank 3 gives "j11"
            // and rank 14 gives "j0".
            this.m_Title.spriteName = "j" + (MAX_RANK_COUNT - PvpBattleUIData.Instance().m_Rank);
            m_BuyCount.text = PvpBattleUIData.Instance().curBuyTimes + "/" + PvpBattleUIData.Instance().dayBuyTimes;
            if (PvpBattleUIData.Instance().curBuyTimes >= PvpBattleUIData.Instance().dayBuyTimes)
            {
                // Red at or above the daily limit, for example 5/5; below it, the shared orange.
                m_BuyCount.color = Color.red;
            }
            else
            {
                m_BuyCount.color = _NORMAL_C;
            }
        }

        if (PvpBattleUIData.Instance().CheckFlag((int)EPVPBATTLEUIDATA_FLAG.REFRESH_SCORE) == true)
        {
            PvpBattleUIData.Instance().ClearFlag((int)EPVPBATTLEUIDATA_FLAG.REFRESH_SCORE);
            // REFRESH_SCORE updates today's kills as well, since a purchase or sale changes them.
            m_AllKill.text = PvpBattleUIData.Instance().m_AllKill.ToString();
            m_DayKill.text = PvpBattleUIData.Instance().m_CurKill.ToString();
            this.m_MyLevel.text = BattleMap.GetRankNameFromRank(PvpBattleUIData.Instance().m_Rank);
            this.m_Title.spriteName = "j" + (MAX_RANK_COUNT - PvpBattleUIData.Instance().m_Rank);
            // Only sets red here; the normal colour is restored when the BUY_KILL branch fills the
            // panel again.
            if (PvpBattleUIData.Instance().sellKillNum > PvpBattleUIData.Instance().m_CurKill)
            {
                m_SellKillCount.color = Color.red;
            }
        }

        if (PvpBattleUIData.Instance().CheckFlag((int)EPVPBATTLEUIDATA_FLAG.CLOSE_BUY_KILL) == true)
        {
            // Hides the shop panel when this flag is set.
            PvpBattleUIData.Instance().ClearFlag((int)EPVPBATTLEUIDATA_FLAG.CLOSE_BUY_KILL);
            m_AddKillPanel.SetActive(false);
        }
        if (PvpBattleUIData.Instance().CheckFlag((int)EPVPBATTLEUIDATA_FLAG.BUY_KILL) == true)
        {
            PvpBattleUIData.Instance().ClearFlag((int)EPVPBATTLEUIDATA_FLAG.BUY_KILL);
            // The shop panel opens here, after the BUYINFO reply. The tween is enabled and rewound
            // so it plays from the start.
            m_AddKillPanel.gameObject.SetActive(true);
            if(m_AddKillScale != null)
            {
                m_AddKillScale.enabled = true;
                m_AddKillScale.ResetToBeginning();
            }
            // All four values come from PvpBattleUIData as filled by the reply, alongside today's
            // kill count.
            m_SellGoldCount.text = PvpBattleUIData.Instance().gainGoldMoney.ToString();
            m_SellKillCount.text = PvpBattleUIData.Instance().sellKillNum.ToString();
            m_BuyGoldCount.text = PvpBattleUIData.Instance().costGoldMoney.ToString();
            m_BuyKillCount.text = PvpBattleUIData.Instance().buyKillNum.ToString();

            m_KillNum.text = PvpBattleUIData.Instance().m_CurKill.ToString();
            if (PvpBattleUIData.Instance().sellKillNum > PvpBattleUIData.Instance().m_CurKill)
            {
                m_SellKillCount.color = Color.red;
            }
            else
            {
                m_SellKillCount.color = _NORMAL_C;
            }
            // With sellState 0, the button shows the sell text, red when kills are short and white
            // otherwise. Any other state shows the in-progress text in white.
            if (PvpBattleUIData.Instance().sellState == 0)
            {
                m_SellLabel.text = TextIndex.SELL_KILL;
                if (PvpBattleUIData.Instance().sellKillNum > PvpBattleUIData.Instance().m_CurKill)
                {
                    m_SellLabel.color = Color.red;
                }
                else
                {
                    m_SellLabel.color = Color.white;
                }
            }
            else
            {
                m_SellLabel.text = TextIndex.SELL_KILLING;
                m_SellLabel.color = Color.white;
            }
            // The cost turns red when it exceeds the hero's diamonds; for example, a cost of 50
            // with 30 diamonds shows red. This is the same test OnBuyAddKill uses to open the
            // diamond prompt.
            if (PvpBattleUIData.Instance().costGoldMoney > HeroData.s_heroData.m_Diamond)
            {
                m_BuyGoldCount.color = Color.red;
            }
            else
            {
                m_BuyGoldCount.color = Color.white;
            }
            // Same count and colour rule as the REFRESH_SHOW branch: 2/5 stays orange and 5/5
            // turns red.
            m_BuyCount.text = PvpBattleUIData.Instance().curBuyTimes + "/" + PvpBattleUIData.Instance().dayBuyTimes;
            if (PvpBattleUIData.Instance().curBuyTimes >= PvpBattleUIData.Instance().dayBuyTimes)
            {
                m_BuyCount.color = Color.red;
            }
            else
            {
                m_BuyCount.color = _NORMAL_C;
            }
        }
    }

    #endregion
}
