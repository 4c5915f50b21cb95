/*
 * Runs a time-limited lottery panel. Init binds the child widgets and click handlers. OnEnable
 * registers handlers for three server replies and asks for the activity info, and OnDisable
 * removes those handlers. The info reply fills in the draw costs, the free-draw countdown, the
 * rank reward rows, the top three ranks and the point milestone buttons, whose claim states live
 * in m_isShowAward and whose rewards go into the shared LimitLotteryData. Draw replies are only
 * stored and flagged; Update handles them on the next frame and then reveals the drawn item frames
 * one at a time. Update also turns the shown actor when it is dragged.
 */
using UnityEngine;
using System.Collections.Generic;
using System;
using System.Text;
using drawcard;
using operate_active;
using common;

public class TimeLimitLottery : BaseUI
{
    /// <summary>
    /// Sizes the milestone label, sprite, effect and state arrays. Init expects labels named
    /// SALabel1 to SALabel7 and sprites named 0 to 6 under Score, and OnClickSAButton parses those
    /// sprite names back into array indices.
    /// </summary>
    const int mSALength = 7;//积分抽奖独特物品奖励显示数量长度
    /// <summary>
    /// Number of top-rank slots, R1 to R3, that OnMessage1317 fills from pointsRankList.
    /// </summary>
    const int mRankLength = 3;
    const int MAX_LINE = 8;

    private UILabel lb_ActiveName;
    private UILabel lb_Title;
    private UILabel lb_SurplusTime;

    private UILabel lb_FreeTime;

    private GameObject lb_AwardPanel;
    private UILabel lb_AwardDes;
    private UILabel lb_MyScore;
    private UILabel lb_MyRank;

    private UILabel lb_Cost;
    private UILabel lb_Cost10;

    private UILabel[] lb_SALabels;//积分抽奖独特物品积分数值
    private UISprite[] sp_SASprites;//积分抽奖独特物品奖励图片
    private GameObject[] lb_SAEffect;//积分抽奖独特物品特效


    private GameObject lb_more;

    private GameObject lb_ScoreItem;
    /// <summary>
    /// Holds the label under the milestone sprite clicked last. OnRewardsClose parses its text as
    /// the point value it sends with the claim, so the label must still hold the integer score that
    /// OnMessage1317 wrote.
    /// </summary>
    private UILabel pointAward = new UILabel();

    private GameObject m_Star;
    /// <summary>
    /// The actor node under Content/Actorshow. HeroRotateControl changes its Y euler angle while
    /// the showcase is dragged.
    /// </summary>
    public static GameObject m_actor;
    /// <summary>
    /// Six reward slots in the milestone popup. OnClickSAButton fills them with attributes first
    /// and then goods, and stops once all six are in use.
    /// </summary>
    private GameObject[] ScoreAwardGoods = new GameObject[6];
    private UISprite[] ScoreAwardGoodsSprite = new UISprite[6];
    private UISprite[] ScoreAwardGoodsQuality = new UISprite[6];
    private GameObject[] ScoreAwardGoodsClip = new GameObject[6];
    private UILabel[] ScoreAwardGoodsName = new UILabel[6];

    private GameObject go_HelpButton;
    private GameObject go_PlayButton;
    private GameObject go_Play10Button;
    private GameObject go_CloseButton;

    private GameObject[] go_Rank;

    private TweenScale mOpenTweenScale;
    private TweenScale mCloseTweenScale;
    private TweenAlpha mCloseTweenAlp;

    //玩家当前积分
    private int mCurPoint;
    //单抽消耗额
    private int mOneDrawCostGold;
    //十连抽消耗额
    private int mTenDrawCostGold;


    //开始时间
    private long mBeginTime;
    //结束时间
    private long mEndTime;

    //免费CD时间
    private float mFreeTime;

    /// <summary>
    /// One row per rank reward bracket. OnMessage1317 shows the first N rows for N brackets and
    /// hides the rest.
    /// </summary>
    private TimeLimitLine[] m_LimitLines = new TimeLimitLine[8];

    /// <summary>
    /// OnMessage1317 fills the rank reward rows, the showcase name and the skill icons only while
    /// this static field is null.
    /// </summary>
    public static ActorData s_ActorData;

    /// <summary>
    /// Goods id whose name, looked up through DataManager, is shown on the showcase.
    /// </summary>
    public static int s_DisGoodId;

    /// <summary>
    /// Half-width of the tolerance used by CheckFloatEquals. Pointer moves under this many pixels
    /// do not turn the actor.
    /// </summary>
    private float EqualsRange = 0.5f;

    //记录属性类型中第几个属性
    private int m_proIndex;

    private UITable m_SkillTable;
    private UISprite[] m_SkillIcon;
    private GameObject m_SkillInfo;
    private UILabel m_SkillTittle;
    private UILabel m_SkillDesc;
    private UILabel m_SkillDesc1;

    /// <summary>
    /// Claim state for each milestone, written by OnMessage1317 and OnMessage1318: 0 means too few
    /// points, 1 means it can be claimed, 2 means it is already claimed. It picks the popup button
    /// text and decides whether OK sends a claim.
    /// </summary>
    private int[] m_isShowAward;
    void Awake()
    {
        UIInit("UIGameObject");
    }

    private GameObject ScoreAward;//积分抽奖独特物品奖励显示
    private GameObject ScoreAwardBG;//积分抽奖独特物品奖励显示背景
    private GameObject ScoreAwardOk;//积分抽奖独特物品奖励领取按钮
    private UILabel ScoreAwardOKLabel;//积分抽奖独特物品奖励领取按钮文字
    private UITable ScoreAwardGoodsTable ;
    /// <summary>
    /// Index of the milestone popup opened last. OnRewardsClose and OnMessage1318 both read it, so
    /// a claim reply is matched with whichever popup was opened most recently.
    /// </summary>
    public int m_SAIndex;

    private GameObject mReceiveAward;
    private UILabel mReceiveTitle;
    private UISprite mPriceIcon;
    private UILabel mPriceLabel;
    private UILabel mAgainButtonLabel;
    //需要展示的题现
    private GameObject mNeedShowObject;

    /// <summary>
    /// Ten result frames, enough for a ten-draw. ShowIconFrame fills at most this many.
    /// </summary>
    GameObject[] IconFrame = new GameObject[10];
    /// <summary>
    /// The frame that Update is revealing now. OnClickCloseAward sets it back to 0.
    /// </summary>
    int index = 0;
    /// <summary>
    /// ShowIconFrame sets this after filling the frames, and only then does Update start the
    /// reveal.
    /// </summary>
    bool m_flag = false;

    /// <summary>
    /// Static scroll table of the full rank list. onMoreRank attaches a RankListItemManager to it.
    /// </summary>
    public static GameObject m_RankTable;
    GameObject m_rankList;
    GameObject m_closeRank;


    /// <summary>
    /// Activity end in local time. FixedUpdate counts down to it on every step.
    /// </summary>
    DateTime EndTime;

    /// <summary>
    /// Hands a draw reply over to Update. OnMessage600 stores a successful reply here and sets this
    /// flag, and Update handles it and clears the flag. A second reply that arrives before Update
    /// runs replaces the first.
    /// </summary>
    bool b_Message600 = false;
    C0600_DrawCardDrawRespMessage Message600;
    /// <summary>
    /// Finds every widget by a fixed child path, so renaming a node in the prefab makes Init fail
    /// with a null reference. The milestone popup and the draw result panel are hidden once they
    /// are set up. InitActivity runs last to pick up the open and close tweens.
    /// </summary>
    public override void Init()
    {
        lb_ActiveName = GetProperty<UILabel>("ActiveName");
        lb_Title = GetProperty<UILabel>("Title");
        lb_SurplusTime = GetProperty<UILabel>("SurplusTime");
        lb_FreeTime = GetProperty<UILabel>("FreeTime");


        lb_AwardPanel = transform.FindChild("RankAward/AwardDes").gameObject;
        // The rank reward rows are children named 1 to 8 under RankAward/AwardDes, and each gets a
        // new TimeLimitLine component here.
        for (int i = 0; i < 8; i++)
        {
            m_LimitLines[i] = lb_AwardPanel.transform.FindChild((i + 1).ToString()).gameObject.AddComponent<TimeLimitLine>();
        }

        lb_MyScore = GetProperty<UILabel>("MyScore");
        lb_MyRank = GetProperty<UILabel>("MyRank");
        lb_Cost = GetProperty<UILabel>("Cost");
        lb_Cost10 = GetProperty<UILabel>("Cost10");

        lb_more = transform.FindChild("Rank/More").gameObject;
        lb_ScoreItem = transform.FindChild("Score").gameObject;
        go_HelpButton = GetProperty("HelpButton");
        go_PlayButton = GetProperty("PlayButton");
        go_Play10Button = GetProperty("Play10Button");
        go_CloseButton = GetProperty("CloseButton");
        // The milestone arrays are allocated before the loop below fills them by index.
        lb_SALabels = new UILabel[mSALength];
        sp_SASprites = new UISprite[mSALength];
        lb_SAEffect = new GameObject[7];
        m_isShowAward = new int[mSALength];
        for (int i = 0; i < mSALength; ++i)
        {
            lb_SALabels[i] = GetProperty<UILabel>("SALabel" + (i+1));
            // Sprites use zero-based names and labels use one-based names. OnClickSAButton depends
            // on each sprite's name being its index.
            sp_SASprites[i] = lb_ScoreItem.transform.FindChild(string.Empty + i).GetComponent<UISprite>();
            lb_SAEffect[i] = sp_SASprites[i].transform.FindChild("Effect").gameObject;
            // Effects start hidden. OnMessage1317 turns one on only for a milestone that can be
            // claimed.
            lb_SAEffect[i].SetActive(false);
            UIEventListener.Get(sp_SASprites[i].gameObject).onClick = OnClickSAButton;
        }

        ScoreAward = transform.Find("ScoreAward").gameObject;
        ScoreAwardBG = ScoreAward.transform.Find("ScoreAwardBG").gameObject;
        ScoreAwardOk = ScoreAward.transform.Find("OK").gameObject;

        // Tapping the popup background just closes it. Only the OK button can send a claim.
        UIEventListener.Get(ScoreAwardBG).onClick = OnNoRewardsClose;
        UIEventListener.Get(ScoreAwardOk).onClick = OnRewardsClose;

        ScoreAwardOKLabel = ScoreAwardOk.transform.Find("Label").gameObject.GetComponent<UILabel>();
        ScoreAwardGoodsTable = ScoreAward.transform.Find("Contants").GetComponent<UITable>();

        
        // Each of the six slots has a fixed child layout: Icon, with Quality and Chip under it,
        // and Name.
        for (int i = 0; i < ScoreAwardGoods.Length; i++)
        {
            ScoreAwardGoods[i] = ScoreAward.transform.Find("Contants/Goods" + i).gameObject;
            ScoreAwardGoodsSprite[i] = ScoreAwardGoods[i].transform.Find("Icon").gameObject.GetComponent<UISprite>();
            ScoreAwardGoodsQuality[i] = ScoreAwardGoodsSprite[i].transform.Find("Quality").gameObject.GetComponent<UISprite>();
            ScoreAwardGoodsName[i] = ScoreAwardGoods[i].transform.Find("Name").gameObject.GetComponent<UILabel>();
            ScoreAwardGoodsClip[i] = ScoreAwardGoodsSprite[i].transform.Find("Chip").gameObject;
        }

        ScoreAward.SetActive(false);

        m_SkillTable = transform.FindChild("Content/AntorBg/Skill/Items").GetComponent<UITable>();
        // The array is sized by the number of children under Items. Every icon starts hidden until
        // InitHeroItem shows it.
        m_SkillIcon = new UISprite[m_SkillTable.transform.childCount];
        int nIndex = 0;
        foreach (Transform trans in m_SkillTable.transform)
        {
            // Children are stored in transform order, and OnSkillTips parses each child's name as
            // the skill index, so the names must follow this order. onPress fires on both press
            // and release, and OnSkillTips uses that to show and hide the tooltip.
            m_SkillIcon[nIndex] = trans.GetComponent<UISprite>();
            m_SkillIcon[nIndex].gameObject.SetActive(false);
            UIEventListener.Get(m_SkillIcon[nIndex].gameObject).onPress = OnSkillTips;
            nIndex++;
        }

        m_SkillInfo = transform.FindChild("SkillInfo").gameObject;
        m_SkillDesc = m_SkillInfo.transform.FindChild("Desc").GetComponent<UILabel>();
        m_SkillDesc1 = m_SkillInfo.transform.FindChild("Desc1").GetComponent<UILabel>();
        m_SkillTittle = m_SkillInfo.transform.FindChild("Tittle").GetComponent<UILabel>();

        GameObject modle = transform.FindChild("Content/Actorshow").gameObject;
        m_actor = modle.transform.FindChild("actor").gameObject;
        RotateLeftBg = modle.transform.FindChild("RotateLeftBg").GetComponent<TweenAlpha>();
        RotateRightBg = modle.transform.FindChild("RotateRightBg").GetComponent<TweenAlpha>();
        m_Star = transform.FindChild("Content/AntorBg/StartLight").gameObject;
        //初始化抽奖动画界面
        mReceiveAward = this.gameObject.transform.FindChild("ReceiveAward").gameObject;
        mReceiveTitle = mReceiveAward.gameObject.transform.FindChild("AwardList/ReceiveTitle").gameObject.GetComponent<UILabel>();
        mPriceIcon = mReceiveAward.gameObject.transform.FindChild("AwardList/Show/AgainPrice/PriceIcon").gameObject.GetComponent<UISprite>();
        mPriceLabel = mReceiveAward.gameObject.transform.FindChild("AwardList/Show/AgainPrice/PriceLabel").gameObject.GetComponent<UILabel>();
        mAgainButtonLabel = mReceiveAward.gameObject.transform.FindChild("AwardList/Show/AgainButton/AgainLabel").gameObject.GetComponent<UILabel>();
        mNeedShowObject = mReceiveAward.gameObject.transform.FindChild("AwardList/Show").gameObject;
        // For each result frame: hide it, add an IconFrame component, store the frame's index in
        // its info and call Init.
        for (int i = 0; i < 10; i++)
        {
            IconFrame[i] = mReceiveAward.transform.FindChild("AwardList/IconFrame" + i).gameObject;
            IconFrame[i].SetActive(false);
            IconFrameInfo _info;

            IconFrame iconFrame = IconFrame[i].AddComponent<IconFrame>();
            _info = iconFrame._info;
            _info.index = i;
            iconFrame.Init();

            // Asks ResManager for four UI effect resources under keys 1 to 4. Because these calls
            // sit inside the frame loop, they run once per pass.
            ResManager.Instance().LoadItemEffect("Effect/UI/wupin/guangyun lan", 2);
            ResManager.Instance().LoadItemEffect("Effect/UI/wupin/guangyun zi", 3);
            ResManager.Instance().LoadItemEffect("Effect/UI/wupin/guangyun jin", 4);
            ResManager.Instance().LoadItemEffect("Effect/UI/baodian/baodian", 1);
        }
        mReceiveAward.SetActive(false);

        // Three fixed rank slots, found by the names R1, R2 and R3.
        go_Rank = new GameObject[3];
        for (int i = 0; i < mRankLength; i++)
        {
            go_Rank[i] = GetProperty("R" + (i + 1));
        }
        m_rankList = transform.FindChild("RankList").gameObject;
        m_RankTable = m_rankList.transform.FindChild("ScrollView/Table").gameObject;
        m_closeRank = m_rankList.transform.FindChild("Close").gameObject;
        // The full rank list stays hidden until onMoreRank is clicked.
        m_rankList.gameObject.SetActive(false);
        UIEventListener.Get(m_closeRank).onClick = onCloseRank;

        UIEventListener.Get(lb_more).onClick = onMoreRank;


        UIEventListener.Get(go_HelpButton).onClick = OnClickHelp;
        UIEventListener.Get(go_CloseButton).onClick = OnClickClose;
        UIEventListener.Get(go_PlayButton).onClick = OnClickPlayButton;
        UIEventListener.Get(go_Play10Button).onClick = OnClickPlay10Button;

        // The again button is the parent of its label, so its listener is attached to that parent.
        GameObject again = mAgainButtonLabel.gameObject.transform.parent.gameObject;
        again.AddComponent<UIEventListener>().onClick = OnClickAgain;

        GameObject closeAward = mReceiveAward.gameObject.transform.FindChild("AwardList/Show/ConfigButton").gameObject as GameObject;
        closeAward.AddComponent<UIEventListener>().onClick = OnClickCloseAward;
        // Must come after the widget lookups. It reads the tweens on this same object.
        InitActivity();
    }

    /// <summary>
    /// 初始化活动开启关闭
    /// </summary>
    private void InitActivity()
    {
        // Takes the first TweenScale as the open animation and the second, if there is one, as the
        // close animation. The close animation stays disabled until OnClickClose.
        TweenScale[] tweenScales = this.gameObject.GetComponents<TweenScale>();
        if (tweenScales != null && tweenScales.Length > 0)
        {
            mOpenTweenScale = tweenScales[0];
            if (tweenScales.Length > 1)
            {
                mCloseTweenScale = tweenScales[1];
                mCloseTweenScale.enabled = false;
            }
        }
        mCloseTweenAlp = this.gameObject.GetComponent<TweenAlpha>();
        // When the fade finishes, it calls CloseActivityUI, which plays the button sound and
        // closes this UI.
        mCloseTweenAlp.AddOnFinished(CloseActivityUI);
        mCloseTweenAlp.enabled = false;
    }

    /// <summary>
    /// Runs each time the panel is shown. It restarts the open animation, resets the reward scroll
    /// view and registers the three reply handlers. Only then does it send the info request for the
    /// current lottery ID, so a handler is already in place when the info reply comes back.
    /// </summary>
    void OnEnable()
    {
        OnOpenActivity();

        lb_AwardPanel.GetComponent<UIScrollView>().ResetPosition();

        MessageHandle.instance().RegisterMessage((int)LimitLotteryMessage.C1317_LimitDrawInfoRespMessageType, OnMessage1317);
        MessageHandle.instance().RegisterMessage((int)LimitLotteryMessage.C1318_LimitDrawPointRewardRespMessageType, OnMessage1318);
        MessageHandle.instance().RegisterMessage((int)drawcard.drawcardMessage.C0600_DrawCardDrawRespMessageType, OnMessage600);


        MessageSendManager.Instance().SendProto1453(LimitLotteryData.Instance().ID);

    }

    /// <summary>
    /// Removes the same three handlers OnEnable added, so a hidden panel does not react to info,
    /// claim or draw replies.
    /// </summary>
    void OnDisable()
    {
        MessageHandle.instance().UnRegisterMessage((int)LimitLotteryMessage.C1317_LimitDrawInfoRespMessageType, OnMessage1317);
        MessageHandle.instance().UnRegisterMessage((int)LimitLotteryMessage.C1318_LimitDrawPointRewardRespMessageType, OnMessage1318);
        MessageHandle.instance().UnRegisterMessage((int)drawcard.drawcardMessage.C0600_DrawCardDrawRespMessageType, OnMessage600);
    }

    /// <summary>
    /// Gets the current time in milliseconds since 1970 by dividing DateTime.Now ticks by 10,000.
    /// It then takes the whole seconds until mBeginTime and reports the activity open only when
    /// that number is negative. Integer division truncates toward zero, so 1,500 ms after the start
    /// gives -1 and returns true, but 500 ms after the start gives 0 and returns false. A begin
    /// time of 0, which is the value before any info has arrived, counts as open.
    /// </summary>
    bool IsOpen()
    {
        if (mBeginTime != 0)
        {
            DateTime dt = new DateTime(1970, 1, 1, 0, 0, 0, 0);
            long curtime = (DateTime.Now.Ticks - dt.Ticks) / 10000;
            long ctime = (mBeginTime - curtime) / 1000;
            if (ctime < 0)
            {
                return true;
            }
            return false;
        }
        return true;
    }

    /// <summary>
    /// On every fixed step it refreshes the end countdown label and the free-draw text, then lowers
    /// mFreeTime by the step time and clamps it at zero.
    /// </summary>
    void FixedUpdate()
    {
        if (lb_SurplusTime != null)
        {
            lb_SurplusTime.text = ServerTargetDatasManager.Instance().TimeCountdown(EndTime).ToString();
        }

        SetFreeCD();

        if (mFreeTime > 0)
        {
            mFreeTime -= Time.deltaTime;
            if (mFreeTime < 0)
            {
                mFreeTime = 0.0f;
            }
        }
    }

    /// <summary>
    /// Handles the activity info reply. It saves costs, times, IDs and points, builds the reward
    /// rows and showcase when allowed, fills the milestones and the top three, and stores the rank
    /// list for the full list view.
    /// </summary>
    void OnMessage1317(MessageObject Obj)
    {
        C1317_LimitDrawInfoRespMessage msg = (C1317_LimitDrawInfoRespMessage)Obj.Obj;
        mCurPoint = msg.curPoint;
        // The cooldown arrives in milliseconds and is turned into seconds for the countdown that
        // FixedUpdate runs.
        mFreeTime = msg.cardInfoItem.cdTime / 1000;

        mOneDrawCostGold = msg.cardInfoItem.oneAttrValue;
        mTenDrawCostGold = msg.cardInfoItem.tenAttrValue;
        lb_Cost.text = "x" + msg.cardInfoItem.oneAttrValue;
        lb_Cost10.text = "x" + msg.cardInfoItem.tenAttrValue;
        mBeginTime = msg.showItem.startDate;
        mEndTime = msg.showItem.endDate;

        // endDate is treated as milliseconds since 1970 and converted to local time for the
        // countdown.
        EndTime = GetLocalTime(msg.showItem.endDate);
        // Every draw, claim and close request sends these shared IDs.
        LimitLotteryData.Instance().lootID = msg.cardInfoItem.id;
        LimitLotteryData.Instance().activeId = msg.showItem.activeItem.activeId;

        lb_ActiveName.text = msg.showItem.title;
        lb_Title.text = string.Empty;
        
        SetFreeCD();

        // The rank rows, showcase name and description, star display and skill icons are filled
        // only while s_ActorData is null.
        if (s_ActorData == null)
        {
            int num = msg.rankAwardList.Count;
            for (int i = 0; i < 8; i++)
            {
                if (i >= num)
                {
                    m_LimitLines[i].gameObject.SetActive(false);
                    continue;
                }

                m_LimitLines[i].gameObject.SetActive(true);
                // Fills the placeholders in the text template. For rankMin 4, rankMax 10 and
                // scoreMin 500, [a] becomes "4", [g] becomes "-10" and [b] becomes "500". When
                // rankMin equals rankMax, [g] is removed so a single rank is shown.
                string description = TextIndex.TIME_LIMIT_LOTTERY_54;
                description = description.Replace("[a]", string.Empty + msg.rankAwardList[i].rankMin);
                if (msg.rankAwardList[i].rankMax != msg.rankAwardList[i].rankMin)
                {
                    description = description.Replace("[g]", "-" + msg.rankAwardList[i].rankMax);
                }
                else
                {
                    description = description.Replace("[g]", string.Empty);
                }
                description = description.Replace("[b]", string.Empty + msg.rankAwardList[i].scoreMin);
                m_LimitLines[i].Init(description, msg.rankAwardList[i].attrList, msg.rankAwardList[i].goodsList);
            }

            if (s_ActorData != null)
            {
                ResManager.Instance().LoadTimeLimitActor("Actor/" + s_ActorData.m_ResID + "/" + s_ActorData.m_ResID);
            }
            
            UILabel name = this.transform.FindChild("Content/AntorBg/Name").GetComponent<UILabel>();
            name.text = DataManager.Instance().GetGoodsFromID(s_DisGoodId) == null ? string.Empty : DataManager.Instance().GetGoodsFromID(s_DisGoodId).name;

            if (s_ActorData != null)
            {
                UILabel des = this.transform.FindChild("Content/AntorBg/ADes/ActorDes").gameObject.GetComponent<UILabel>();
                des.text = DataManager.Instance().GetGoodsFromID(s_DisGoodId).desc;
                UtilTools.ResizeHeroStarNew(m_Star, s_ActorData.m_DefaultStar);
            }

            InitHeroItem();
        }

        // Moves the reward scroll panel back to a fixed position and clip offset each time info
        // arrives.
        this.lb_AwardPanel.transform.localPosition = new Vector3(-41, 0, 0);
        this.lb_AwardPanel.GetComponent<UIPanel>().clipOffset = new Vector2(0, -32);

        lb_MyScore.text = msg.curPoint.ToString();
        // A rank of zero or less shows a fixed text in place of a number.
        lb_MyRank.text = msg.rank <= 0 ? TextIndex.TIME_LIMIT_LOTTERY_51 : msg.rank.ToString();
        // Milestone rewards are added to the shared scoreRewardList. OnClickSAButton and
        // OnMessage1318 look them up by button index, so the list order must follow condAwards.
        for(int i=0; i<msg.condAwards.Count;i++)
        {
            LimitLotteryData.Instance().scoreRewardList.Add(msg.condAwards[i]);
        }
        // At most seven milestones are shown. Any past the seventh are ignored.
        int nNumIndex = msg.condAwards.Count >= mSALength ? mSALength : msg.condAwards.Count;
        for (int i = 0; i < nNumIndex; i++)
        {
            int score = msg.condAwards[i].condValue;

            lb_SALabels[i].text = score.ToString();

            // The state is checked in this order: too few points first, then already claimed (the
            // score is in awardedPointsList), and otherwise claimable. With 300 points and
            // thresholds 200 and 500, the 500 button turns red and the 200 button turns yellow
            // unless 200 has already been claimed.
            if (msg.curPoint < score)
            {
                //积分小不可领奖
                lb_SALabels[i].color = Color.red;
                sp_SASprites[i].spriteName = "8023";
                m_isShowAward[i] = 0;//积分小不可领奖
            }
            else if (msg.awardedPointsList.Contains(score))
            {
                //积分可领但已领
                lb_SALabels[i].color = Color.gray;
                sp_SASprites[i].spriteName = "8023_1";
                ((BoxCollider2D)sp_SASprites[i].GetComponent<BoxCollider2D>()).enabled = false;
                lb_SAEffect[i].SetActive(false);
                m_isShowAward[i] = 2;//积分可领但已领
            }
            else
            {
                //积分可领未领
                lb_SALabels[i].color = Color.yellow;
                sp_SASprites[i].spriteName = "8023";
                lb_SAEffect[i].SetActive(true);
                m_isShowAward[i] = 1;//积分可领未领
            }
        }
        // Slots past the end of pointsRankList are hidden, so fewer than three ranked players
        // leaves empty slots hidden.
        for (int i = 0; i < go_Rank.Length; i++)
        {
            if (i < msg.pointsRankList.Count)
            {
                go_Rank[i].SetActive(true);
                UILabel name = go_Rank[i].transform.FindChild("Name").GetComponent<UILabel>();
                name.text = msg.pointsRankList[i].roleName;
                UILabel score = go_Rank[i].transform.FindChild("Score").GetComponent<UILabel>();
                score.text = msg.pointsRankList[i].point.ToString();
            }
            else
            {
                go_Rank[i].SetActive(false);
            }
        }
        LimitLotteryData.Instance().rankList = msg.pointsRankList;
    }

    /// <summary>
    /// Adds the milliseconds to the 1970 epoch. The DateTime built here has unspecified kind, which
    /// ToLocalTime treats as UTC before it shifts the value to the local zone.
    /// </summary>
    public DateTime GetLocalTime(long _ServerTime)
    {
        DateTime _StartTime = new DateTime(1970, 1, 1, 0, 0, 0, 0);
        _StartTime = _StartTime.AddMilliseconds(_ServerTime);
        return _StartTime.ToLocalTime();
    }

    /// <summary>
    /// 点击积分抽奖独特物品按钮
    /// </summary>
    /// <param name="go"></param>
    private void OnClickSAButton(GameObject go)
    {
        //显示奖励物品///
        int index = int.Parse(go.name);
        // The sprite's name was parsed as the milestone index. The index is kept for
        // OnRewardsClose and OnMessage1318, and the child label is kept for the point value to
        // send.
        m_SAIndex = index;
        pointAward = go.GetComponentInChildren<UILabel>();
        ScoreAward.SetActive(true);
        // State 0 shows the cancel text and state 1 shows the claim text. State 2 sets no text;
        // claimed buttons already have their collider turned off.
        if (m_isShowAward[index] == 0)
        {
            ScoreAwardOKLabel.text = TextIndex.CONFIRMATIONUI_194_0;//取消
        }
        else if (m_isShowAward[index] == 1)
        {
            ScoreAwardOKLabel.text = TextIndex.POWERPACKAGE_65_0;//领取
        }
        // len counts the slots used so far, across both loops. Attributes with type 0 and goods
        // with id 0 are skipped. With two attributes and five goods, slots 0 and 1 get the
        // attributes, slots 2 to 5 get the first four goods, and the method then returns.
        int len = 0;
        if (LimitLotteryData.Instance().scoreRewardList[index] != null)
        {
            // All six slots are hidden first, so no slots are left over from a milestone opened
            // earlier.
            for (int i = 0; i < 6; i++)
            {
                ScoreAwardGoods[i].SetActive(false);
            }
            for (int i = 0; i < LimitLotteryData.Instance().scoreRewardList[index].attrList.Count; i++)
            {

                if (LimitLotteryData.Instance().scoreRewardList[index].attrList[i].attriType != 0)
                {
                    ScoreAwardGoods[len].SetActive(true);
                    ScoreAwardGoodsSprite[len].spriteName = UtilTools.GetPriceIcon1ByType(LimitLotteryData.Instance().scoreRewardList[index].attrList[i].attriType);
                    ScoreAwardGoodsName[len].text = "x" + LimitLotteryData.Instance().scoreRewardList[index].attrList[i].attriValue.ToString();
                    ScoreAwardGoodsQuality[len].enabled = false;
                    ScoreAwardGoodsClip[len].SetActive(false);
                    len ++;
                }
            }
            for (int i = 0; i < LimitLotteryData.Instance().scoreRewardList[index].goodsList.Count; i++)
            {
                if (LimitLotteryData.Instance().scoreRewardList[index].goodsList[i].goodsId != 0)
                {
                    if (len >= 6)
                    {
                        return;
                    }
                    ScoreAwardGoods[len].SetActive(true);
                    // Goods are read from DataManager.s_goods by id. Only goods show a quality
                    // frame; attribute slots keep it turned off.
                    goods_base goods = (goods_base)(DataManager.s_goods[LimitLotteryData.Instance().scoreRewardList[index].goodsList[i].goodsId]);
                    ScoreAwardGoodsSprite[len].spriteName = goods.imageId.ToString();
                    ScoreAwardGoodsName[len].text = goods.name + "\nx" + LimitLotteryData.Instance().scoreRewardList[index].goodsList[i].num.ToString();
                    ScoreAwardGoodsQuality[len].spriteName = UtilTools.GetItemBGByQulity(goods.qualityType,goods.goodsType);
                    ScoreAwardGoodsQuality[len].enabled = true;
                    ScoreAwardGoodsClip[len].SetActive(false);
                    len ++;
                }
            }
        }
    }

    //点击显示奖励但是没有领取
    void OnNoRewardsClose(GameObject go)
    {
        ScoreAward.SetActive(false);
        AudioManager.Instance().PlayUIAudio("ButtonOK");
    }

    //领取显示(这里两个按钮的处理其实都是一样的，A按钮只是显示作用，而B按钮是有领取功能的)
    void OnRewardsClose(GameObject go)
    {
        // Only a claimable milestone (state 1) sends a claim, using the activity id and the point
        // value from the clicked label. The buttons change only when the reply arrives in
        // OnMessage1318. Every state closes the popup.
        if (m_isShowAward[m_SAIndex] == 1)
        {
            int activityId = LimitLotteryData.Instance().activeId;
            MessageSendManager.Instance().SendProto1318(activityId, int.Parse(pointAward.text));
        }

        ScoreAward.SetActive(false);
        AudioManager.Instance().PlayUIAudio("ButtonOK");
    }

    /// <summary>
    /// 积分抽奖独特物品请求回复
    /// </summary>
    /// <param name="Obj"></param>
    private void OnMessage1318(MessageObject Obj)
    {
        // A result of 1 means success. Otherwise msg.info is shown in a popup and nothing changes.
        C1318_LimitDrawPointRewardRespMessage msg = (C1318_LimitDrawPointRewardRespMessage)Obj.Obj;
        if (msg.result == 1)
        {
            //领取成功//
            for (int i = 0; i < lb_SALabels.Length; i++)
            {
                // Finds the milestone whose label text matches the returned point value, marks it
                // claimed and stops at the first match.
                if (lb_SALabels[i].text.Equals(msg.point.ToString()))
                {
                    lb_SALabels[i].color = Color.gray;
                    sp_SASprites[i].spriteName = "8023_1";
                    ((BoxCollider2D)sp_SASprites[i].GetComponent<BoxCollider2D>()).enabled = false;
                    lb_SAEffect[i].SetActive(false);
                    m_isShowAward[i] = 2;//积分可领但已领
                    break;
                }
            }

            //关闭属性和物品的信息框，显示获奖框//
            int index = m_SAIndex;
            if (LimitLotteryData.Instance().scoreRewardList[index] != null)
            {
                List<AttriTypeValueItem> attrItem = new List<AttriTypeValueItem>();
                List<GoodsItem> goodsItem = new List<GoodsItem>();

                for (int i = 0; i < LimitLotteryData.Instance().scoreRewardList[index].attrList.Count; i++)
                {
                    if (LimitLotteryData.Instance().scoreRewardList[index].attrList[i].attriType != 0)
                    {
                        AttriTypeValueItem pNew = new AttriTypeValueItem();
                        pNew.attriType = LimitLotteryData.Instance().scoreRewardList[index].attrList[i].attriType;
                        pNew.attriValue = LimitLotteryData.Instance().scoreRewardList[index].attrList[i].attriValue;
                        attrItem.Add(pNew);
                    }
                }
                for (int i = 0; i < LimitLotteryData.Instance().scoreRewardList[index].goodsList.Count; i++)
                {
                    if (LimitLotteryData.Instance().scoreRewardList[index].goodsList[i].goodsId != 0)
                    {
                        GoodsItem pNew = new GoodsItem();
                        pNew.goodsId = LimitLotteryData.Instance().scoreRewardList[index].goodsList[i].goodsId;
                        pNew.num = LimitLotteryData.Instance().scoreRewardList[index].goodsList[i].num;
                        goodsItem.Add(pNew);
                    }
                }
                GainRewardsUI.sConfirmationUI.RefreshGoodsRewards(goodsItem, attrItem, null, true);
            }

        }
        else
        {
            PopMsgData.Instance().ShowPopMsg(msg.info, null, 1);
        }
    }


    /// <summary>
    /// 点击抽奖
    /// </summary>
    /// <param name="go"></param>
    private void OnClickPlayButton(GameObject go)
    {
        // A cooldown above zero means the single draw is not free, so the player needs at least
        // the one-draw cost in diamonds. At zero the request is sent with no diamond check.
        int id = LimitLotteryData.Instance().lootID;
        //需要免费
        int needFree = mFreeTime > 0 ? 2 : 1;
        if (needFree == 2)
        {
           if(HeroData.s_heroData.m_Diamond< mOneDrawCostGold)
           {
               MainUIData.Instance().EnterDiamondPromptUI();
               return ;
           }

        }
        // m_type records that this is a single draw. OnHandleMessage600 and OnClickAgain read it
        // back.
        LimitLotteryData.Instance().m_type = 1;
        MessageSendManager.Instance().Send600Proto(id, LimitLotteryData.Instance().m_type, 2, LimitLotteryData.Instance().activeId);
    }

    //点击十连抽
    private void OnClickPlay10Button(GameObject go)
    {
        // The ten-draw requires the activity to have started, by IsOpen, and enough diamonds for
        // the ten-draw cost.
        if (!IsOpen())
        {
            UIManager.Instance().ShowErrorUI(TextIndex.PVPBATTLE_NOINTIME);
            return;
        }
        if(HeroData.s_heroData.m_Diamond<mTenDrawCostGold)
        {
            MainUIData.Instance().EnterDiamondPromptUI();
            return ;
        }

        LimitLotteryData.Instance().m_type = 10;
        int id = LimitLotteryData.Instance().lootID;
        MessageSendManager.Instance().Send600Proto(id, LimitLotteryData.Instance().m_type, 2, LimitLotteryData.Instance().activeId);
    }

    /// <summary>
    /// 抽奖请求消息回复
    /// </summary>
    /// <param name="Obj"></param>
    void OnMessage600(MessageObject Obj)
    {
        // Only stores a successful reply and raises the flag. Update does the UI work on its next
        // frame. A failure shows msg.info as an error.
        C0600_DrawCardDrawRespMessage msg = (C0600_DrawCardDrawRespMessage)Obj.Obj;
        if (msg.result == 1)
        {
            Message600 = msg;
            b_Message600 = true;            
        }
        else
        {
            UIManager.Instance().ShowErrorUI(msg.info);
        }
    }

    /// <summary>
    /// Resets the free cooldown from the reply and opens the result panel. It sets the repeat price
    /// and button text by draw type: the single price is formatted by GameTools.AddComma and the
    /// ten price is not. It then appends the drawn items to the shared itemList and fills the
    /// frames.
    /// </summary>
    void OnHandleMessage600()
    {
        mFreeTime = Message600.cdTime / 1000;
        SetFreeCD();
        mReceiveAward.SetActive(true);
        if (LimitLotteryData.Instance().m_type == 1)
        {
            mPriceLabel.text = GameTools.AddComma(mOneDrawCostGold);
            mAgainButtonLabel.text = TextIndex.TIME_LIMIT_LOTTERY_52;
        }
        else if (LimitLotteryData.Instance().m_type == 10)
        {
            mPriceLabel.text = string.Empty + mTenDrawCostGold;
            mAgainButtonLabel.text = TextIndex.TIME_LIMIT_LOTTERY_53;
        }

        for (int i = 0; i < Message600.itemList.Count; i++ )
        {
            LimitLotteryData.Instance().itemList.Add(Message600.itemList[i]);
        }

        ShowIconFrame();
    }

  
    /// <summary>
    /// Each frame it handles, in order: rotation input, one step of the result reveal, a pending
    /// draw reply, and attaching halo effects.
    /// </summary>
    void Update()
    {
        HeroRotateControl();
        // Only one frame animates at a time. It moves while its Alpha is above zero, and once
        // Alpha reaches zero EndMove runs and the next frame begins, so ten items are revealed one
        // after another.
        if (m_flag && index < LimitLotteryData.Instance().itemList.size)
        {
            IconFrame iconFrame = IconFrame[index].GetComponent<IconFrame>();
            IconFrameInfo _info = iconFrame._info;

            _info.index = index;

            if (iconFrame.Alpha > 0)
            {
                iconFrame.Move();
            }

            if (iconFrame.Alpha <= 0)
            {
                iconFrame.EndMove();
                index++;
            }
        }

        if(b_Message600)
        {
            OnHandleMessage600();
            b_Message600 = false;
        }

        // When the AltarUIData counter reaches 40, the blast and halo objects at index i of its
        // four lists are reparented under frame i and given to that frame. The lists are then
        // cleared and the counter set to zero, so this runs once per batch. Each list must hold at
        // least ten objects.
        if (AltarUIData.Instance().count == 40)
        {
            for (int i = 0; i < 10; i++)
            {
                IconFrame icon = IconFrame[i].GetComponent<IconFrame>();
                GameObject blue = AltarUIData.Instance().ItemHaloBlue[i];
                GameObject purple = AltarUIData.Instance().ItemHaloPurple[i];
                GameObject orange = AltarUIData.Instance().ItemHaloOrange[i];
                GameObject blast = AltarUIData.Instance().ItemBlast[i];

                blast.transform.parent = IconFrame[i].transform;
                blue.transform.parent = IconFrame[i].transform;
                purple.transform.parent = IconFrame[i].transform;
                orange.transform.parent = IconFrame[i].transform;

                icon.ItemBlast = blast;
                icon.ItemHaloBlue = blue;
                icon.ItemHaloPurple = purple;
                icon.ItemHaloOrange = orange;

            }
            AltarUIData.Instance().ItemHaloBlue.Clear();
            AltarUIData.Instance().ItemHaloPurple.Clear();
            AltarUIData.Instance().ItemHaloOrange.Clear();
            AltarUIData.Instance().ItemBlast.Clear();
            AltarUIData.Instance().count = 0;

        }

    }

    void ShowIconFrame()
    {       
        // Fills at most ten frames from the shared itemList, in order.
        for (int i = 0; i < LimitLotteryData.Instance().itemList.size; i++)
        {
            if (i > 9)
            {
                break;
            }

            IconFrame iconFrame = IconFrame[i].GetComponent<IconFrame>();
            iconFrame.Instance();

            IconFrameInfo _info = iconFrame._info;

            _info.type = LimitLotteryData.Instance().itemList[i].type;

            //info.type == 4表示东西不能加入背包，info.type == 3表示物品可以加入背包，info.type==2表示英雄可以加入英雄栏
            if (_info.type > 0)//英雄或物品
            {
                // A positive type marks a hero or an item, and the frame info records that in
                // init.
                _info.init = true;
            }
            else//武将碎片或英雄碎片
            {
                _info.init = false;
            }

            _info.id = LimitLotteryData.Instance().itemList[i].goodsItem.goodsId;//物品id

            // When the id is not a known goods, it is treated as an actor. The frame shows that
            // actor's icon and name, with quality 1 and a fixed head background.
            goods_base _goods = DataManager.Instance().GetGoodsFromID(_info.id);
            string s = string.Empty;
            if (_goods != null)
            {

                _info.quality  = _goods.qualityType;

                iconFrame.SetInfo(_goods);

                s = _goods.name;

            }
            else
            {
                iconFrame.CloseAllIcon();
                ActorData actorData = ActorDataManager.Instance().GetActorData(_info.id);

                iconFrame.HeroIcon.GetComponent<UISprite>().spriteName = actorData.m_Icon.ToString();
                _info.quality = 1;
                iconFrame.GetComponent<UISprite>().spriteName = "HeadBg_1";
                s = actorData.m_Name;
            }

            int num = LimitLotteryData.Instance().itemList[i].goodsItem.num;

            // The count and name are written before the frame is turned on. m_flag is set after
            // the loop so Update begins the reveal with frame 0.
            iconFrame.SetCount(num, s);
            

            IconFrame[i].SetActive(true);
            
            IconFrame[i].GetComponent<IconFrame>().Instance();            
        }
        m_flag = true;       
    }
    /// <summary>
    /// 点击再次抽取
    /// </summary>
    /// <param name="obj"></param>
    private void OnClickAgain(GameObject obj) 
    {
        // Closes the current results first, which sends the close request, clears itemList and
        // resets the reveal. It then checks diamonds for the same draw type as last time and
        // repeats the draw. Unlike OnClickPlayButton, the single-draw check here does not look at
        // the free cooldown.
        OnClickCloseAward(null);
        if (LimitLotteryData.Instance().m_type == 1)
        {
            if (HeroData.s_heroData.m_Diamond < mOneDrawCostGold)
            {
                MainUIData.Instance().EnterDiamondPromptUI();
                return;
            }
        }
        else if (LimitLotteryData.Instance().m_type == 10)
        {
            if (HeroData.s_heroData.m_Diamond < mTenDrawCostGold)
            {
                MainUIData.Instance().EnterDiamondPromptUI();
                return;
            }
        }
        int id = LimitLotteryData.Instance().lootID;
        MessageSendManager.Instance().Send600Proto(id, LimitLotteryData.Instance().m_type, 2, LimitLotteryData.Instance().activeId);
    }

    /// <summary>
    /// Sends the close request for the activity and clears the shared itemList, since
    /// OnHandleMessage600 only ever appends to it. It then hides the panel, sets the reveal back to
    /// frame 0 and calls Instance on all ten frames.
    /// </summary>
    private void OnClickCloseAward(GameObject obj)
    {
        MessageSendManager.Instance().SendProto1301(LimitLotteryData.Instance().activeId);
        AudioManager.Instance().PlayUIAudio("ButtonOK");
        LimitLotteryData.Instance().itemList.Clear();
        mReceiveAward.SetActive(false);
        index = 0;
        for (int i = 0; i < IconFrame.Length; i++)
        {
            IconFrame iconFrame = IconFrame[i].GetComponent<IconFrame>();

            iconFrame.Instance();
        }
    }

    /// <summary>
    /// When the fade tween is present, both close tweens are restarted. The UI is then closed at
    /// once through CloseActivityUI.
    /// </summary>
    void OnClickClose(GameObject go)
    {
        if (mCloseTweenAlp != null)
        {
            mCloseTweenAlp.enabled = true;
            mCloseTweenAlp.ResetToBeginning();
            mCloseTweenScale.enabled = true;
            mCloseTweenScale.ResetToBeginning();
        }
        CloseActivityUI();
    }

    /// <summary>
    /// While the cooldown is running, shows the remaining seconds, rounded (125.6 becomes 126) and
    /// formatted by GetTimeStr, followed by a suffix text, and shows the cost group that holds
    /// lb_Cost. At zero it hides the cost group and shows the free text.
    /// </summary>
    private void SetFreeCD()
    {
        if (mFreeTime > 0)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append(UtilTools.GetTimeStr(Mathf.RoundToInt(mFreeTime)));
            sb.Append(TextIndex.TIME_LIMIT_LOTTERY_120);
            lb_FreeTime.text = sb.ToString();
            ((Transform)lb_Cost.transform.parent).gameObject.SetActive(true);
        }
        else
        {
            ((Transform)lb_Cost.transform.parent).gameObject.SetActive(false);
            lb_FreeTime.text = TextIndex.TIME_LIMIT_LOTTERY_125;
        }
    }

    /// <summary>
    /// Sets both close tweens back to the start and disables them, then restarts the open scale, so
    /// showing the panel again does not replay the last close.
    /// </summary>
    private void OnOpenActivity()
    {
        if (mCloseTweenAlp != null)
        {
            mCloseTweenAlp.ResetToBeginning();
            mCloseTweenAlp.enabled = false;
            mCloseTweenScale.ResetToBeginning();
            mCloseTweenScale.enabled = false;
        }

        if (mOpenTweenScale != null)
        {
            mOpenTweenScale.enabled = true;
            mOpenTweenScale.ResetToBeginning();
        }
    }

    /// <summary>
    /// Plays the button sound and closes this UI through UIManager with fixed flags.
    /// </summary>
    private void CloseActivityUI()
    {
        AudioManager.Instance().PlayUIAudio("ButtonOK");
        UIManager.Instance().CloseUI(GAMEUI.UI_LimitLottery,true,false);
    }

    private void OnClickHelp(GameObject go)
    {
        UIManager.Instance().ShowHelpUI(EHelpType.XSZH);
        AudioManager.Instance().PlayUIAudio("ButtonOK");
    }
    /// <summary>
    /// Hides the full rank list. The top three slots are not touched.
    /// </summary>
    void onCloseRank(GameObject obj)
    {
        m_rankList.SetActive(false);

    }
    /// <summary>
    /// Shows the full rank list and makes sure its table has an active item manager.
    /// </summary>
    void onMoreRank(GameObject obj)
    {
        m_rankList.SetActive(true);
        ItemAddCompent(m_RankTable);

    }

    /// <summary>
    /// Adds a RankListItemManager the first time. On later opens it disables and re-enables the
    /// manager, which makes Unity run its OnDisable and OnEnable again, since the object was just
    /// set active.
    /// </summary>
    void ItemAddCompent(GameObject obj)
    {
        obj.SetActive(true);
        RankListItemManager itemManager = obj.GetComponent<RankListItemManager>();
        if (itemManager == null)
        {
            itemManager = obj.AddComponent<RankListItemManager>();
            
        }
        else
        {
            itemManager.enabled = false;
            itemManager.enabled = true;
        }
    }

    /// <summary>
    /// Icon i stands for s_ActorData.m_Skills[i]. A skill with no data, or a normal attack, leaves
    /// its icon hidden. There must be at least as many icons as skills.
    /// </summary>
    private void InitHeroItem()
    {
        if (s_ActorData == null) return;

        for (int i = 0; i < s_ActorData.m_Skills.Length; i++)
        {
            SkillDataBase pData = SkillDataManager.Instance().GetSkillData(s_ActorData.m_Skills[i]);
            if (pData != null && pData.m_IsNormalAttack == false)
            {
                m_SkillIcon[i].spriteName = pData.m_SkillIcon.ToString();
                m_SkillIcon[i].gameObject.SetActive(true);
            }
        }
    }

    /// <summary>
    /// Pressing shows the tooltip and releasing hides it. The pressed icon's name is parsed as the
    /// skill index.
    /// </summary>
    private void OnSkillTips(GameObject pObj, bool bPress)
    {
        int nIndex = int.Parse(pObj.name);
        if (true == bPress) 
        {
            LevelSelectData pData = LevelSelectDataManager.Instance().GetLevelSelectDatabyTID(s_ActorData.m_ID);
            SkillDataBase skillData = SkillDataManager.Instance().GetSkillData(s_ActorData.m_Skills[nIndex]);
            if (skillData != null)
            {
                int skillID = skillData.m_SkillID;
                m_SkillTittle.text = skillData.m_SkillName;
                m_SkillDesc.text = SkillDataHelper.GetDesNormal(skillData, pData);

                // With no level select data, the description uses level 1 and no hero info.
                if (pData == null)
                {
                    m_SkillDesc1.text = SkillDataHelper.GetDes(skillData, 1, null, null);
                }
                else
                {
                    MyHeroSkillItem pSkillItem = pData.GetHeroSkillItem(skillID);

                    RaltavioHeroInfoItem pHeroInfo = RaltavioGlobal.GetSingleton().GetHeroInfoById(pData.m_CaseID);

                    int addlvl = 0;
                    if (pHeroInfo != null)
                    {
                        addlvl = pHeroInfo.GetSkillLevelAdd(skillID, pData.m_CaseID);
                    }


                    m_SkillDesc.text = SkillDataHelper.GetDesNormal(skillData, pData);
                    if (pSkillItem == null || pSkillItem.level == 0)
                    {
                        m_SkillDesc1.text = SkillDataHelper.GetDes(skillData, 1, pHeroInfo, null);
                        m_SkillTittle.text = skillData.m_SkillName;
                    }
                    else
                    {
                        // The description level adds the learned level, the extra level from
                        // HeroNewSkillUIData and addlvl, but the title leaves out the middle term.
                        // With level 3, extra 1 and addlvl 2, the description uses level 6 and the
                        // title reads lv5.
                        m_SkillDesc1.text = SkillDataHelper.GetDes(skillData, pSkillItem.level + HeroNewSkillUIData.Instance().GetSkillAddLevel(pSkillItem.skillId) + addlvl, pHeroInfo, pData);
                        m_SkillTittle.text = skillData.m_SkillName + " lv" + (pSkillItem.level + addlvl);
                    }
                }
            }

            m_SkillInfo.SetActive(true);
        }
        else
        {
            m_SkillInfo.SetActive(false);
        }
    }

    ///<summary>
    ///英雄动画预览控制
    ///</summary>
    Vector2 position2;

    /// <summary>
    /// A press starts a drag only when the UI raycast hits an object named ShowBG. While the button
    /// is held, the first frame records the pointer x and plays the arrow tweens forward. Later
    /// frames turn the actor whenever the pointer x has moved past the tolerance. Releasing
    /// reverses the arrow tweens and resets them.
    /// </summary>
    private void HeroRotateControl()
    {
        if (Input.GetMouseButtonDown(0))
        {
            rotateStart = false;
            bool isInUI = UICamera.Raycast(Input.mousePosition);
            if (isInUI && UICamera.hoveredObject.name.Equals("ShowBG"))
            {
                rotateStart = true;
                m_FirstButtonDown = true;
            }            
        }

        if (Input.GetMouseButton(0))
        {
            if (!rotateStart)
            {
                return;
            }

            bool isInUI = UICamera.Raycast(Input.mousePosition);
            if (isInUI)
            {
                position2 = new Vector2(Input.mousePosition.x, Input.mousePosition.y);

                if (m_FirstButtonDown)
                {
                    isTween = true;
                    BackUpRotate = position2.x;
                    m_FirstButtonDown = false;
                    RotateLeftBg.PlayForward();
                    RotateRightBg.PlayForward();
                }
                else if (!CheckFloatEquals(BackUpRotate, position2.x))
                {
                    // The actor turns by the pointer change, times the frame time, times 15.
                    // Dragging 20 pixels left at a 0.02 s frame adds 20 × 0.02 × 15 = 6 degrees of
                    // yaw, and dragging right turns it the other way.
                    float changx = BackUpRotate - position2.x;
                    Vector3 angle = m_actor.transform.eulerAngles;
                    angle.y += changx * Time.deltaTime * 15f;
                    m_actor.transform.eulerAngles = angle;

                    BackUpRotate = (float)position2.x;
                }
            }
            else
            {
                // When the pointer leaves the UI, the first-press flag is cleared. The next move
                // back in rotates against the last stored x instead of starting a new drag.
                m_FirstButtonDown = false;                
            }
        }
        else
        {
           rotateStart = false;            
        }
        if (Input.GetMouseButtonUp(0))
        {
            rotateStart = false;
            //播放箭头的tween反向
            if (isTween)
            {
                RotateLeftBg.PlayReverse();
                RotateRightBg.PlayReverse();

                RotateLeftBg.ResetToBeginning();
                RotateRightBg.ResetToBeginning();

                isTween = false;
            }
        }
    }
    ///<summary>
    ///判断两个float是否相等，误差是在float范围内的
    /// </summary>    
    private bool CheckFloatEquals(float a, float b)
    {
        // Both branches test the same open interval around b, so the sign of b does not change the
        // result. For b = 100, a = 100.4 gives true and a = 100.5 gives false.
        if (b >= 0)
        {
            if (a < b + EqualsRange && a > b - EqualsRange)
            {
                return true;
            }
            return false;
        }
        else
        {
            if (a > b - EqualsRange && a < b + EqualsRange)
            {
                return true;
            }
            return false;
        }
    }


    /// <summary>
    /// Set when the arrow tweens play forward, so the release plays them in reverse only once.
    /// </summary>
    private bool isTween = false;//第一下滑动播放两边的箭头的tween
    /// <summary>
    /// Holds the pointer's screen x from the previous rotation step, not an angle.
    /// </summary>
    private float BackUpRotate = 0; //存储当前Console的rotation的x值

    /// <summary>
    /// Marks the first held frame after a valid press. That frame only records the pointer x and
    /// does not rotate.
    /// </summary>
    private bool m_FirstButtonDown = false;

    /// <summary>
    /// 节点设置
    /// </summary>
    TweenAlpha RotateLeftBg;    
    TweenAlpha RotateRightBg;

    /// <summary>
    /// True only while a drag that began on ShowBG is held. Pressing elsewhere, releasing, or no
    /// button being held clears it.
    /// </summary>
    bool rotateStart = false;
}
