/*
 * Drives the arena screen built from NGUI widgets. On the first enable, InitAll finds every child
 * widget by path and binds the click handlers. Buttons either send a numbered request through
 * MessageSendManager or raise a bit flag on ArenaUIData. Each frame, Update checks those flags,
 * clears each one it handles so it acts once, then toggles dialogs or calls the Refresh methods.
 * The Refresh methods copy ArenaUIData's static state (opponents, defence lineup, fight counts,
 * cooldown, records, rank rewards) into the widgets. Selection and paging live in the shared
 * statics s_SelectPlayer, s_ShowPray and s_ShowPrayIndex, which handlers write and Refresh methods
 * read.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;

/// <summary>
/// Holds only widget references; every arena value shown is read from ArenaUIData statics, so a
/// refresh always reflects whatever those fields hold at that moment.
/// </summary>
public class ArenaUI : MonoBehaviour
{
    /// <summary>
    /// Number of opponent slots on screen, and also the page size in pray mode: a slot's player
    /// index is page * 5 + slot.
    /// </summary>
    private const int MAX_PLAYER = 5;
    /// <summary>
    /// Number of record rows; records beyond the tenth are not displayed.
    /// </summary>
    private const int RECORD_COUNT = 10;
    private const int ACTOR_STAR_MAX = 5;

    /// <summary>
    /// Each of these flags is a distinct single bit, so several can be pending in ArenaUIData at
    /// once; Update handles each independently and clears it. The Enable/Disable pairs show or hide
    /// one dialog.
    /// </summary>
    public const int DisableFightTime = 32;
    public const int EnableFightTimeNoMoney = 64;
    public const int DisableFightTimeNoMoney = 128;
    public const int EnableResetTime = 256;
    public const int DisableResetTime = 512;
    public const int EnableResetTimeNoMoney = 1024;
    public const int DisableResetTimeNoMoney = 2048;
    public const int EnableRecordContant = 4096;
    public const int DisableRecordContant = 8192;
    /// <summary>
    /// Requests a full redraw of the main content in Update.
    /// </summary>
    public const int RefreshMainContant = 16384;

    /// <summary>
    /// Root panel; its UIPanel alpha is forced to 1 on a full refresh and gates the 0x20000 refresh
    /// in Update.
    /// </summary>
    private GameObject m_Panel;
    private GameObject m_CenterObj;
    private GameObject m_MainContantObj;
    private GameObject m_AddFightTimeObj;
    private GameObject m_AddFightTimeNoMoneyObj;
    private GameObject m_RefreshCoolDownObj;
    private GameObject m_RefreshCoolDownNoMoneyObj;
    private GameObject m_RecordsObj;
    private GameObject m_RewardsObj;

    private GameObject m_LeftTopObj;
    /// <summary>
    /// Cover object shown by flag 0x200000 and hidden by 0x400000, which OnEnable raises.
    /// </summary>
    private GameObject m_CoverOnj;

    /// <summary>
    /// Per-slot widget arrays indexed 0..4, filled from children named Target1..Target5 in InitAll.
    /// </summary>
    private GameObject[] m_Player = new GameObject[MAX_PLAYER];
    private GameObject[] m_PlayerSelect = new GameObject[MAX_PLAYER];
    private UILabel[] m_PlayerLevel = new UILabel[MAX_PLAYER];
    private UILabel[] m_PlayerName = new UILabel[MAX_PLAYER];
    private UILabel[] m_playerScore = new UILabel[MAX_PLAYER];
    private UISprite[] m_PlayerHead = new UISprite[MAX_PLAYER];
    private UISprite[] m_PlayerQuality = new UISprite[MAX_PLAYER];
    private GameObject[] m_PlayerMine = new GameObject[MAX_PLAYER];
    private GameObject[] m_PlayerMineSwitch = new GameObject[MAX_PLAYER];
    private GameObject[] m_PlayerNormal = new GameObject[MAX_PLAYER];
    private UILabel[] m_playerRank = new UILabel[MAX_PLAYER];

    /// <summary>
    /// Widgets shown only in pray mode, one set per slot, under each slot's "Pray" child.
    /// </summary>
    private GameObject[] m_PlayerPray = new GameObject[MAX_PLAYER];
    private UILabel[] m_PlayerPrayRank = new UILabel[MAX_PLAYER];
    private UISprite[] m_PlayerPrayRankSprite = new UISprite[MAX_PLAYER];
    private GameObject[] m_PlayerPrayGod = new GameObject[MAX_PLAYER];
    private UILabel[] m_PlayerPrayCount = new UILabel[MAX_PLAYER];

    private UILabel m_AddFightTimeTime;
    private UILabel m_AddFightTimeRMB;
    private UILabel m_AddFightTimeNoMoneyTxt;

    private UILabel m_ResetTimeTime;
    private UILabel m_ResetTimeRMB;
    private UILabel m_ResetTimeTxt;

    /// <summary>
    /// Record row widgets filled from children Player0..Player9; each row's Play and Share objects
    /// get renamed to the record's video id.
    /// </summary>
    private GameObject[] m_RecordObj = new GameObject[RECORD_COUNT];
    private UISprite[] m_RecordHead = new UISprite[RECORD_COUNT];
    private UILabel[] m_RecordLevel = new UILabel[RECORD_COUNT];
    private UILabel[] m_RecordName = new UILabel[RECORD_COUNT];
    private UILabel[] m_RecordTime = new UILabel[RECORD_COUNT];
    private GameObject[] m_RecordWin = new GameObject[RECORD_COUNT];
    private UILabel[] m_RecordWinLevel = new UILabel[RECORD_COUNT];
    private GameObject[] m_RecordLose = new GameObject[RECORD_COUNT];
    private UILabel[] m_RecordLoseLevel = new UILabel[RECORD_COUNT];
    private GameObject[] m_RecordPlay = new GameObject[RECORD_COUNT];
    private GameObject[] m_RecordShare = new GameObject[RECORD_COUNT];

    private GameObject m_Main_Bg1;
    private GameObject m_Main_Bg2;
    private GameObject m_Main_Defence;
    private UILabel m_MyLevel;
    private UILabel m_MyScore;

    /// <summary>
    /// Sized in InitAll from the child count of "RewardsLabel" rather than from a constant.
    /// </summary>
    private UISprite[] m_DayRewardIcon;
    private UILabel[] m_DayRewardNum;
    private UISprite[] m_DayRewardQuality;
    private GameObject[] m_DayRewardChip;
    private UISprite[] m_DefenceHead;
    private UISprite[] m_DefenceQuality;
    private GameObject[] m_DefenceStar;
    private UILabel[] m_DefenceLevel;
    private GameObject m_ChangeDefenceBtn;

    private UILabel m_LeftFightTime;
    private UILabel m_ResetTime;
    private GameObject m_AddFightTimeBtn;
    private UILabel m_AddFightTimeLabel;

    private GameObject m_ShopBtn;
    private GameObject m_HelpBtn;
    private GameObject m_RecordsBtn;
    private GameObject m_ChangePlayBtn;
    private GameObject m_PayGodPanelBtn;
    private GameObject m_SwitchPlayerBtn;
    private GameObject m_ScoreBtn;
    private GameObject m_ScoreRedPoint;
    private GameObject m_RankRewardBtn;
    private GameObject m_RankRewardPoint;
    private GameObject m_RankList;

    private GameObject m_RankPrayLeftArrow;
    private GameObject m_RankPrayRightArrow;


    private GameObject m_FightBtn;
    private GameObject m_FightFightObj;
    private GameObject m_FightSetObj;
	private GameObject m_TargetLine;
    /// <summary>
    /// Sized from the children of TargetLine/Sprite; the index is a lineup position, so a lineup
    /// position must be below this length.
    /// </summary>
    private UISprite[] m_FightPlayerHead;
    private UISprite[] m_FightPlayerQuality;
    private GameObject[] m_FightPlayerStar;
    private UILabel[] m_FightPlayerLevel;


    private UILabel m_RewardsBestRank;
    private GameObject m_RewardsCloseBtn;
    private GameObject m_RewardsTable;
    /// <summary>
    /// Filled in hierarchy order from the TotalReward children; RefreshRankReward fills them front
    /// to back and hides the rest.
    /// </summary>
    private List<UISprite> m_RewardsTotalRewardQuality = new List<UISprite>();
    private List<UISprite> m_RewardsTotalRewardIcon = new List<UISprite>();
    private List<UILabel> m_RewardsTotalRewardCount = new List<UILabel>();

    private GameObject m_CloseButton;

    public ArenaUI()
    {

    }

    /// <summary>
    /// Resolves every widget by fixed path and wires handlers; it runs from OnEnable only while
    /// m_MainContantObj is still null, so once per instance. A path that no longer exists makes
    /// FindChild return null and the following .gameObject throws, aborting the rest of
    /// initialisation.
    /// </summary>
    private void InitAll()
    {
        m_Panel = transform.FindChild("Panel").gameObject;
        m_CoverOnj = transform.FindChild("Cover").gameObject;
        m_CenterObj = m_Panel.transform.FindChild("CenterOffset").gameObject;
        m_MainContantObj = m_CenterObj.transform.FindChild("MainContents").gameObject;
        m_RewardsObj = m_CenterObj.transform.FindChild("Rewards").gameObject;
        // OnOpen runs when the main content's scale tween finishes, which OnEnable restarts on
        // every enable.
        m_MainContantObj.GetComponent<TweenScale>().SetOnFinished(OnOpen);

        m_AddFightTimeObj = m_CenterObj.transform.FindChild("AddFightTimesPad").gameObject;
        m_AddFightTimeNoMoneyObj = m_CenterObj.transform.FindChild("AddFightTimesNoMoneyPad").gameObject;
        m_RefreshCoolDownObj = m_CenterObj.transform.FindChild("ResetTimesPad").gameObject;
        m_RefreshCoolDownNoMoneyObj = m_CenterObj.transform.FindChild("ResetTimesNoMoneyPad").gameObject;
        m_RecordsObj = m_CenterObj.transform.FindChild("RecordsContents").gameObject;

        m_Main_Bg1 = m_MainContantObj.transform.FindChild("Bg1").gameObject;
        m_Main_Bg2 = m_MainContantObj.transform.FindChild("Bg2").gameObject;


        m_RankList = m_Main_Bg1.transform.FindChild("Sprite").gameObject;
        m_MyLevel = m_Main_Bg1.transform.FindChild("Level").gameObject.GetComponent<UILabel>();
        m_MyScore = m_Main_Bg1.transform.FindChild("Sprite/Score").gameObject.GetComponent<UILabel>();

        Transform rewards = m_Main_Bg1.transform.FindChild("RewardsLabel");
        // iLoop first holds the child count to size the arrays, then is reused as the index; the
        // children must be named "0", "1", … up to count - 1.
        int iLoop = rewards.childCount;
        m_DayRewardIcon = new UISprite[iLoop];
        m_DayRewardQuality = new UISprite[iLoop];
        m_DayRewardChip = new GameObject[iLoop];
        m_DayRewardNum = new UILabel[iLoop];
        for (iLoop = 0; iLoop < m_DayRewardIcon.Length; iLoop++)
        {
            m_DayRewardIcon[iLoop] = rewards.transform.FindChild(iLoop.ToString()).gameObject.GetComponent<UISprite>();
            m_DayRewardQuality[iLoop] = m_DayRewardIcon[iLoop].transform.FindChild("Quality").gameObject.GetComponent<UISprite>();
            m_DayRewardChip[iLoop] = m_DayRewardIcon[iLoop].transform.FindChild("Part").gameObject;
            m_DayRewardNum[iLoop] = m_DayRewardIcon[iLoop].transform.FindChild("Num").gameObject.GetComponent<UILabel>();
        }

   

        m_LeftFightTime = m_Main_Bg2.transform.FindChild("LeftTime").gameObject.GetComponent<UILabel>();
        m_ResetTime = m_Main_Bg2.transform.FindChild("ResetTime").gameObject.GetComponent<UILabel>();
        m_AddFightTimeBtn = m_Main_Bg2.transform.FindChild("AddTime").gameObject;
        // Handlers are assigned with =, replacing any previous delegate; RefreshButton and
        // RefreshPlayerLine rely on this to rebind buttons.
        UIEventListener.Get(m_AddFightTimeBtn).onClick = AddFightTime;
        m_AddFightTimeLabel = m_AddFightTimeBtn.transform.FindChild("CostValue").GetComponent<UILabel>();

        m_ShopBtn = m_Main_Bg2.transform.FindChild("Shop").gameObject;
        UIEventListener.Get(m_ShopBtn).onClick = ShopOpen;
        m_HelpBtn = m_Main_Bg2.transform.FindChild("Help").gameObject;
        UIEventListener.Get(m_HelpBtn).onClick = HelpOpen;
        m_RecordsBtn = m_Main_Bg2.transform.FindChild("Record").gameObject;
        UIEventListener.Get(m_RecordsBtn).onClick = RecordsOpen;
        m_ScoreBtn = m_Main_Bg2.transform.FindChild("Score").gameObject;
        UIEventListener.Get(m_ScoreBtn).onClick = ScoresOpen;
        m_ScoreRedPoint = m_ScoreBtn.transform.FindChild("RedPoint").gameObject;
        m_RankPrayLeftArrow = m_Main_Bg2.transform.FindChild("Left").gameObject;
        m_RankPrayRightArrow = m_Main_Bg2.transform.FindChild("Right").gameObject;
        UIEventListener.Get(m_RankPrayLeftArrow).onClick = PrayLeft;
        UIEventListener.Get(m_RankPrayRightArrow).onClick = PrayRight;

        m_RankRewardBtn = m_Main_Bg2.transform.FindChild("Rewards").gameObject;
        UIEventListener.Get(m_RankRewardBtn).onClick = RewardsOpen;
        m_RankRewardPoint = m_RankRewardBtn.transform.FindChild("RedPoint").gameObject;
        m_ChangePlayBtn = m_Main_Bg2.transform.FindChild("Change").gameObject;
        UIEventListener.Get(m_ChangePlayBtn).onClick = ChangePlayer;
        m_PayGodPanelBtn = m_Main_Bg2.transform.FindChild("God").gameObject;
        UIEventListener.Get(m_PayGodPanelBtn).onClick = PrayGodPanel;
        // The fight button's onClick is not bound here; RefreshPlayerLine assigns either Fight or
        // ChangeDefenceLineUP depending on the selected slot.
        m_FightBtn = m_Main_Bg2.transform.FindChild("TargetLine/Fight").gameObject;
        m_FightFightObj = m_FightBtn.transform.FindChild("Fight").gameObject;
        m_FightSetObj = m_FightBtn.transform.FindChild("Set").gameObject;


        for (iLoop = 0; iLoop < MAX_PLAYER; iLoop++)
        {
            // Slot objects must stay named "Target" plus a one-based digit, because SwitchPlayer
            // and PrayGod parse the number after the sixth character of this name.
            m_Player[iLoop] = m_Main_Bg2.transform.FindChild("Target" + (iLoop + 1).ToString()).gameObject;
            UIEventListener.Get(m_Player[iLoop]).onClick = SwitchPlayer;
            m_PlayerLevel[iLoop] = m_Player[iLoop].transform.FindChild("Sprite/Level").gameObject.GetComponent<UILabel>();
            m_PlayerName[iLoop] = m_Player[iLoop].transform.FindChild("Name").gameObject.GetComponent<UILabel>();
           
            m_playerScore[iLoop] = m_Player[iLoop].transform.FindChild("Score").gameObject.GetComponent<UILabel>();
            m_PlayerHead[iLoop] = m_Player[iLoop].transform.FindChild("Head").gameObject.GetComponent<UISprite>();
            m_PlayerQuality[iLoop] = m_Player[iLoop].transform.FindChild("Head/Quality").gameObject.GetComponent<UISprite>();
            m_PlayerSelect[iLoop] = m_Player[iLoop].transform.FindChild("Back").gameObject;
            m_PlayerMine[iLoop] = m_Player[iLoop].transform.FindChild("Mine").gameObject;
            m_PlayerMineSwitch[iLoop] = m_Player[iLoop].transform.FindChild("MineSwitch").gameObject;
            m_PlayerNormal[iLoop] = m_Player[iLoop].transform.FindChild("Normal").gameObject;
            m_playerRank[iLoop] = m_PlayerNormal[iLoop].transform.FindChild("Level").gameObject.GetComponent<UILabel>();
            m_PlayerPray[iLoop] = m_Player[iLoop].transform.FindChild("Pray").gameObject;
            m_PlayerPrayRank[iLoop] = m_PlayerPray[iLoop].transform.FindChild("PrayLevel").gameObject.GetComponent<UILabel>();
            m_PlayerPrayRankSprite[iLoop] = m_PlayerPray[iLoop].transform.FindChild("PrayLevelSprite").gameObject.GetComponent<UISprite>();
            m_PlayerPrayGod[iLoop] = m_PlayerPray[iLoop].transform.FindChild("PrayGod").gameObject;
            m_PlayerPrayCount[iLoop] = m_PlayerPray[iLoop].transform.FindChild("PrayCount").gameObject.GetComponent<UILabel>();
            // PrayGod locates its slot by climbing two parents (PrayGod → Pray → TargetN), so this
            // nesting must be kept.
            UIEventListener.Get(m_PlayerPrayGod[iLoop]).onClick = PrayGod;
        }

        m_TargetLine = m_Main_Bg2.transform.FindChild("TargetLine").gameObject;

        // Lineup heads are named Head1..HeadN (one-based) while the array is zero-based.
        iLoop = m_Main_Bg2.transform.FindChild("TargetLine/Sprite").childCount;
        m_FightPlayerHead = new UISprite[iLoop];
        m_FightPlayerQuality = new UISprite[iLoop];
        m_FightPlayerStar = new GameObject[iLoop];
        m_FightPlayerLevel = new UILabel[iLoop];
        for (iLoop = 0; iLoop < m_FightPlayerHead.Length; iLoop++)
        {
            m_FightPlayerHead[iLoop] = m_Main_Bg2.transform.FindChild("TargetLine/Sprite/Head" + (iLoop + 1).ToString()).gameObject.GetComponent<UISprite>();
            m_FightPlayerQuality[iLoop] = m_FightPlayerHead[iLoop].transform.FindChild("Quality").gameObject.GetComponent<UISprite>();
            m_FightPlayerStar[iLoop] = m_FightPlayerHead[iLoop].transform.FindChild("Stars").gameObject;
            m_FightPlayerLevel[iLoop] = m_FightPlayerHead[iLoop].transform.FindChild("Sprite/Level").gameObject.GetComponent<UILabel>();
        }
        
        m_AddFightTimeTime = m_AddFightTimeObj.transform.FindChild("Bg2/Times").gameObject.GetComponent<UILabel>();
        m_AddFightTimeRMB = m_AddFightTimeObj.transform.FindChild("Bg2/RMB").gameObject.GetComponent<UILabel>();
        m_AddFightTimeNoMoneyTxt = m_AddFightTimeNoMoneyObj.transform.FindChild("Bg2/Text").gameObject.GetComponent<UILabel>();
        UIEventListener.Get(m_AddFightTimeObj.transform.FindChild("OK").gameObject).onClick = AddFightTimeOK;
        UIEventListener.Get(m_AddFightTimeObj.transform.FindChild("Cancle").gameObject).onClick = AddFightTimeCancle;
        UIEventListener.Get(m_AddFightTimeNoMoneyObj.transform.FindChild("OK").gameObject).onClick = AddFightTimeNoMoneyOK;
        UIEventListener.Get(m_AddFightTimeNoMoneyObj.transform.FindChild("Cancle").gameObject).onClick = AddFightTimeNoMoneyCancle;

        m_ResetTimeTime = m_RefreshCoolDownObj.transform.FindChild("Bg2/Times").gameObject.GetComponent<UILabel>();
        m_ResetTimeRMB = m_RefreshCoolDownObj.transform.FindChild("Bg2/RMB").gameObject.GetComponent<UILabel>();
        m_ResetTimeTxt = m_RefreshCoolDownNoMoneyObj.transform.FindChild("Bg2/Text").gameObject.GetComponent<UILabel>();
        UIEventListener.Get(m_RefreshCoolDownObj.transform.FindChild("OK").gameObject).onClick = ResetTimeOK;
        UIEventListener.Get(m_RefreshCoolDownObj.transform.FindChild("Cancle").gameObject).onClick = ResetTimeCancle;
        UIEventListener.Get(m_RefreshCoolDownNoMoneyObj.transform.FindChild("OK").gameObject).onClick = ResetTimeNoMoneyOK;
        UIEventListener.Get(m_RefreshCoolDownNoMoneyObj.transform.FindChild("Cancle").gameObject).onClick = ResetTimeNoMoneyCancle;

        for (iLoop = 0; iLoop < RECORD_COUNT; iLoop++)
        {
            // Record rows are zero-based (Player0..Player9), unlike the Target slots.
            m_RecordObj[iLoop] = m_RecordsObj.transform.FindChild("Contents/Player" + iLoop.ToString()).gameObject;
            m_RecordHead[iLoop] = m_RecordObj[iLoop].transform.FindChild("Head").gameObject.GetComponent<UISprite>();
            m_RecordLevel[iLoop] = m_RecordObj[iLoop].transform.FindChild("Sprite/Level").gameObject.GetComponent<UILabel>();
            m_RecordName[iLoop] = m_RecordObj[iLoop].transform.FindChild("Name").gameObject.GetComponent<UILabel>();
            m_RecordTime[iLoop] = m_RecordObj[iLoop].transform.FindChild("Time").gameObject.GetComponent<UILabel>();
            m_RecordWin[iLoop] = m_RecordObj[iLoop].transform.FindChild("Win").gameObject;
            m_RecordWinLevel[iLoop] = m_RecordWin[iLoop].transform.FindChild("level").gameObject.GetComponent<UILabel>();
            m_RecordLose[iLoop] = m_RecordObj[iLoop].transform.FindChild("Lose").gameObject;
            m_RecordLoseLevel[iLoop] = m_RecordLose[iLoop].transform.FindChild("level").gameObject.GetComponent<UILabel>();
            m_RecordPlay[iLoop] = m_RecordObj[iLoop].transform.FindChild("Play").gameObject;
            m_RecordShare[iLoop] = m_RecordObj[iLoop].transform.FindChild("Share").gameObject;
            UIEventListener.Get(m_RecordPlay[iLoop]).onClick = RecordPlay;
            UIEventListener.Get(m_RecordShare[iLoop]).onClick = RecordShare;
        }
        UIEventListener.Get(m_RecordsObj.transform.FindChild("Cancle").gameObject).onClick = RecordsUIClose;

        m_LeftTopObj = m_Panel.transform.FindChild("LeftTopOffset").gameObject;
        m_CloseButton = m_LeftTopObj.transform.FindChild("CloseButton").gameObject;
        UIEventListener.Get(m_CloseButton).onClick = ArenaUIClose;
        UIEventListener.Get(m_RankList).onClick = OpenRankList;

        m_RewardsBestRank = m_RewardsObj.transform.FindChild("BestRank").GetComponent<UILabel>();
        m_RewardsCloseBtn = m_RewardsObj.transform.FindChild("Close").gameObject;
        UIEventListener.Get(m_RewardsCloseBtn).onClick = RewardsClose;
        m_RewardsTable = m_RewardsObj.transform.FindChild("Panel/Panel").gameObject;
        // Adds the wrap manager at runtime; RefreshRankReward later fetches it with GetComponent
        // and calls WrapContent.
        ArenaRewardsWrapManager tmp = m_RewardsTable.AddComponent<ArenaRewardsWrapManager>();
        Transform totalReward = m_RewardsObj.transform.FindChild("TotalReward");
        // Enumerating a Transform visits its direct children; each must carry a UISprite plus
        // "Icon" and "Label" children.
        foreach (Transform rewardObj in totalReward)
        {
            m_RewardsTotalRewardQuality.Add(rewardObj.GetComponent<UISprite>());
            m_RewardsTotalRewardIcon.Add(rewardObj.FindChild("Icon").GetComponent<UISprite>());
            m_RewardsTotalRewardCount.Add(rewardObj.FindChild("Label").GetComponent<UILabel>());
        }
    }

    /// <summary>
    /// Shows the player's own rank and score from ArenaUIData.
    /// </summary>
    private void RefreshLineDefence()
    {
        m_MyLevel.text = ArenaUIData.s_MyRank.ToString();
        m_MyScore.text = ArenaUIData.s_MyScore.ToString();
    }
    /// <summary>
    /// Shows the lineup of the selected opponent or, when the hero's own slot is selected, the
    /// hero's defence lineup with a "Set" button instead of "Fight".
    /// </summary>
    private void RefreshPlayerLine()
    {
        // -1 means no selection; the else branch hides the whole target line.
        if (ArenaUIData.s_SelectPlayer != -1)
        {
            // While guide 11 is running the selection is forced to player index 2, whatever was
            // clicked.
            if (GuideManager.CheckGuideRuning() && GuideManager.sGuideManager.mCurGuideType == GuideType.Guide_NewGuide11)
            {
                ArenaUIData.s_SelectPlayer = 2;
            }

            for (int iLoop = 0; iLoop < MAX_PLAYER; iLoop++)
            {
                // s_SelectPlayer is a global index across pages, so the modulo maps it back to a
                // slot: index 7 highlights slot 7 % 5 = 2, the third one.
                m_PlayerSelect[iLoop].SetActive(ArenaUIData.s_SelectPlayer % MAX_PLAYER == iLoop);
            }
            m_TargetLine.SetActive(true);
            // The fight button is hidden in pray mode, even though the target line stays visible.
            m_FightBtn.SetActive(ArenaUIData.s_ShowPray == false);
            // s_Players is indexed with the global selection, so it must hold more than
            // s_SelectPlayer entries.
            List<ArenaPlayerLineUp> fighLineUp = ArenaUIData.s_Players[ArenaUIData.s_SelectPlayer].LineUp;
            // Every head is hidden first so that slots not filled below stay empty.
            for (int iLoop = 0; iLoop < m_FightPlayerHead.Length; iLoop++)
            {
                m_FightPlayerHead[iLoop].gameObject.SetActive(false);
            }

            // Own slot: the lineup comes from s_DefenceLineUps, where each entry is a case ID and
            // a value of 0 or less marks an empty position.
            if (ArenaUIData.s_Players[ArenaUIData.s_SelectPlayer].Id == HeroData.s_heroData.m_RoleID)
            {
                //if it is hero, show set defence line.
                m_FightFightObj.SetActive(false);
                m_FightSetObj.SetActive(true);
                UIEventListener.Get(m_FightBtn).onClick = ChangeDefenceLineUP;

                int baseIndex = 0;
                // baseIndex advances with iLoop, so defence entry i always maps to head i;
                // s_DefenceLineUps.Count must not exceed m_FightPlayerHead.Length.
                for (int iLoop = 0; iLoop < ArenaUIData.s_DefenceLineUps.Count; iLoop++)
                {
                    if (ArenaUIData.s_DefenceLineUps[iLoop] > 0)
                    {
                        // Two lookups are needed: the case ID gives level, quality and stars, and
                        // its m_ID gives the actor's icon.
                        LevelSelectData actor = LevelSelectDataManager.Instance().GetLevelSelectDatabyCaseID(ArenaUIData.s_DefenceLineUps[iLoop]);
                        m_FightPlayerHead[baseIndex].gameObject.SetActive(true);
                        ActorData actordata = ActorDataManager.Instance().GetActorData(actor.m_ID);
                        m_FightPlayerHead[baseIndex].spriteName = actordata.m_Icon.ToString();
                        m_FightPlayerQuality[baseIndex].spriteName = UtilTools.GetHeadBGByQulity(actor.GetQulity());
                        m_FightPlayerLevel[baseIndex].text = actor.GetLevel().ToString();
                        UtilTools.ResizeHeroStarNew(m_FightPlayerStar[baseIndex], actor.GetStar());
                    }
                    else
                    {
                        //reset it with place holder.                    
                        m_FightPlayerHead[baseIndex].gameObject.SetActive(false);
                    }

                    baseIndex++;
                }
            }
            else
            {
                //it is another player, show fight...
                m_FightFightObj.SetActive(true);
                m_FightSetObj.SetActive(false);
                UIEventListener.Get(m_FightBtn).onClick = Fight;
                // Opponent heads are placed by LineUpPos, not by list order, so a lineup [pos 3,
                // pos 0] fills head 3 and head 0 and leaves the others hidden.
                for (int iLoop = 0; iLoop < fighLineUp.Count; iLoop++)
                {
                    int pos = fighLineUp[iLoop].LineUpPos;
                    m_FightPlayerHead[pos].gameObject.SetActive(true);
                    m_FightPlayerHead[pos].spriteName = ActorDataManager.Instance().GetActorData(fighLineUp[iLoop].Id).m_Icon.ToString();
                    m_FightPlayerQuality[pos].spriteName = UtilTools.GetHeadBGByQulity(fighLineUp[iLoop].Quality);
                    m_FightPlayerLevel[pos].text = fighLineUp[iLoop].Level.ToString();
                    UtilTools.ResizeHeroStarNew(m_FightPlayerStar[pos], fighLineUp[iLoop].Star);

                }

                //set default line up, clear it.
                ArenaUIData.Instance().RefreshPlayerLineUp(ArenaUIData.s_Players[ArenaUIData.s_SelectPlayer].LineUp);
            }
        }
        else
        {
            m_TargetLine.SetActive(false);
            m_FightBtn.SetActive(false);
            for (int iLoop = 0; iLoop < m_FightPlayerHead.Length; iLoop++)
            {
                m_FightPlayerHead[iLoop].gameObject.SetActive(false);
            }
        }

    }
    /// <summary>
    /// Fills the five slots. Normal mode shows s_Players[0..4]; pray mode shows the page
    /// s_ShowPrayIndex, e.g. page 2 slot 3 reads index 2 * 5 + 3 = 13, so s_Players must cover the
    /// whole page.
    /// </summary>
    private void RefreshPlayer()
    {
        for (int iLoop = 0; iLoop < MAX_PLAYER; iLoop++)
        {
            ArenaPlayer player = ArenaUIData.s_Players[iLoop];
            if(ArenaUIData.s_ShowPray)
            {
                player = ArenaUIData.s_Players[ArenaUIData.s_ShowPrayIndex * MAX_PLAYER + iLoop];
            }
 

            m_PlayerHead[iLoop].spriteName = player.Icon.ToString();
            m_PlayerName[iLoop].text = player.Name;
            m_PlayerLevel[iLoop].text = player.Level.ToString();
            m_playerRank[iLoop].text = player.Rank.ToString();
            m_playerScore[iLoop].text = player.Score.ToString();
            m_PlayerQuality[iLoop].spriteName = player.Quality;

            m_PlayerNormal[iLoop].SetActive(ArenaUIData.s_ShowPray == false); 
            m_PlayerPray[iLoop].SetActive(ArenaUIData.s_ShowPray);
            // The score is hidden only on the hero's own slot in normal mode; in pray mode every
            // slot shows it.
            m_playerScore[iLoop].gameObject.SetActive(ArenaUIData.s_ShowPray || player.Id != HeroData.s_heroData.m_RoleID);
            m_PlayerMine[iLoop].SetActive(player.Id == HeroData.s_heroData.m_RoleID);
            m_PlayerMineSwitch[iLoop].SetActive(ArenaUIData.s_ShowPray == false && player.Id == HeroData.s_heroData.m_RoleID);
            

            m_PlayerPrayRank[iLoop].text = player.Rank.ToString();
            // Ranks 1–3 are shown as the sprite "rank_1".."rank_3", higher ranks as a number, and
            // the hero's own slot shows neither.
            m_PlayerPrayRankSprite[iLoop].spriteName = "rank_"+player.Rank.ToString();
            m_PlayerPrayRank[iLoop].gameObject.SetActive(player.Rank > 3 && player.Id != HeroData.s_heroData.m_RoleID);
            m_PlayerPrayRankSprite[iLoop].gameObject.SetActive(player.Rank <= 3 && player.Id != HeroData.s_heroData.m_RoleID);
            m_PlayerPrayCount[iLoop].text = player.PayedTime.ToString();
            // The pray button is drawn with "button_hui" when the own rank is 20 or better or the
            // player's PayState is nonzero, otherwise with "BuleButton"; only the sprite changes,
            // the click handler stays bound.
            m_PlayerPrayGod[iLoop].GetComponent<UISprite>().spriteName = (ArenaUIData.s_MyRank <= 20 || player.PayState != 0) ? "button_hui" : "BuleButton";
        }
    }
    /// <summary>
    /// Shows remaining fights and the cooldown. Remaining cooldown is s_ResetTime minus the real
    /// time elapsed since s_ResetTimeSinceNow. Example: 600 s set at realtime 1000, now 1250.4 →
    /// 349.6 s, displayed from RoundToInt(350.59) = 351 seconds.
    /// </summary>
    private void RefreshTime()
    {
        m_LeftFightTime.text = ArenaUIData.s_LeftTime.ToString();

        float restTime = ArenaUIData.s_ResetTime - (Time.realtimeSinceStartup - ArenaUIData.s_ResetTimeSinceNow);
        // The countdown is shown only while fights remain; at 0 fights the add-fight button
        // appears instead.
        if (restTime > 0 && ArenaUIData.s_LeftTime > 0)
        {
            //show the Cooldown
            int timeSecond = Mathf.RoundToInt(restTime + 0.99f);
            string time = UtilTools.GetTimeStr1(timeSecond);
            m_ResetTime.text = time;
            m_ResetTime.gameObject.SetActive(true);
        }
        else
        {
            m_ResetTime.gameObject.SetActive(false);
        }
        m_AddFightTimeBtn.SetActive(ArenaUIData.s_LeftTime == 0);
        // Picks the price of the first tier whose Times exceeds s_FightTimeUse, falling back to
        // the last tier's price. Example with tiers (Times 2, cost 10), (Times 5, cost 20): 3 uses
        // gives 20, 7 uses gives 20 as well. An empty s_ResetInfo leaves the label unchanged.
        for (int iLoop = 0; iLoop < ArenaUIData.s_ResetInfo.Length; iLoop++)
        {
            m_AddFightTimeLabel.text = ArenaUIData.s_ResetInfo[iLoop].Cost.ToString();

            if (ArenaUIData.s_FightTimeUse < ArenaUIData.s_ResetInfo[iLoop].Times)
            {
                break;
            }
        }

        
    }

    /// <summary>
    /// Shows up to ten records and hides unused rows.
    /// </summary>
    private void RefreshRecord()
    {
        for (int iLoop = 0; iLoop < RECORD_COUNT; iLoop++)
        {
            if (iLoop < ArenaUIData.s_Records.Length)
            {
                m_RecordObj[iLoop].SetActive(true);
                m_RecordHead[iLoop].spriteName = ArenaUIData.s_Records[iLoop].Icon.ToString();
                m_RecordLevel[iLoop].text = ArenaUIData.s_Records[iLoop].Level.ToString();
                m_RecordName[iLoop].text = ArenaUIData.s_Records[iLoop].Name.ToString();

                // Both labels get the magnitude of RandDif; only one of Win/Lose is visible below.
                m_RecordWinLevel[iLoop].text = (Mathf.Abs(ArenaUIData.s_Records[iLoop].RandDif)).ToString();
                m_RecordLoseLevel[iLoop].text = (Mathf.Abs(ArenaUIData.s_Records[iLoop].RandDif)).ToString();
                // The video id is stored in the button's GameObject name so RecordPlay and
                // RecordShare can read it back from the clicked object.
                m_RecordPlay[iLoop].name = ArenaUIData.s_Records[iLoop].videoId;
                m_RecordShare[iLoop].name = ArenaUIData.s_Records[iLoop].videoId;
                // BattleResult 2 shows the Win block; any other value shows Lose.
                if (ArenaUIData.s_Records[iLoop].BattleResult == 2)
                {
                    m_RecordWin[iLoop].SetActive(true);
                    m_RecordLose[iLoop].SetActive(false);
                }
                else
                {
                    m_RecordWin[iLoop].SetActive(false);
                    m_RecordLose[iLoop].SetActive(true);
                }

                // Elapsed minutes since the record: seconds since the epoch in local time, minus
                // record Time (milliseconds) / 1000, then / 60 with integer division. Example: now
                // 1,000,000 s, record 999,880,000 ms → 999,880 s → 120 s → 2 minutes.
                DateTime startTime = TimeZone.CurrentTimeZone.ToLocalTime(new DateTime(1970, 1, 1));
                DateTime nowtime = DateTime.Now;
                long lTime = ((nowtime.Ticks - startTime.Ticks) / 10000000 - ArenaUIData.s_Records[iLoop].Time / 1000) / 60;
                // A record stamped in the future shows as 0 minutes.
                if (lTime < 0)
                {
                    lTime = 0;
                }
                // Over 1440 minutes shows whole days (3000 → 2), over 60 shows whole hours (61 →
                // 1), otherwise minutes; exactly 60 stays "60" minutes.
                if (lTime > 60 * 24)
                {
                    m_RecordTime[iLoop].text = (lTime / (60 * 24)).ToString() + TextIndex.ARENAUI_400_0;
                }
                else if (lTime > 60)
                {
                    m_RecordTime[iLoop].text = (lTime / 60).ToString() + TextIndex.ARENAUI_404_0;
                }
                else
                {
                    m_RecordTime[iLoop].text = lTime.ToString() + TextIndex.ARENAUI_408_0;
                }
            }
            else
            {
                m_RecordObj[iLoop].SetActive(false);
            }
        }
    }

    /// <summary>
    /// Runs when the opening scale tween ends and advances guide 11 at step 4 or guide 26 at step
    /// 1, so the guide moves on only after the screen has finished animating in.
    /// </summary>
    void OnOpen()
    {
        if (GuideManager.CheckGuideRuning())
        {
            if (GuideManager.sGuideManager.CheckGuideStep(GuideType.Guide_NewGuide11, 4))
            {
                GuideManager.sGuideManager.Next();
            }

            if (GuideManager.sGuideManager.CheckGuideStep(GuideType.Guide_NewGuide26, 1))
            {
                GuideManager.sGuideManager.Next();
            }


        }
    }

    /// <summary>
    /// Re-enabling replays the open animation from scale 0.1 and raises 0x400000 so the next Update
    /// hides the cover.
    /// </summary>
    private void OnEnable()
    {
        if (m_MainContantObj == null)
        {
            InitAll();
        }

        m_MainContantObj.transform.localScale = Vector3.one * 0.1f;
        m_MainContantObj.GetComponent<TweenScale>().enabled = true;
        m_MainContantObj.GetComponent<TweenScale>().tweenFactor = 0;
        ArenaUIData.Instance().SetFlag(0x400000, 0);

        // A close request (flag 1) still pending from before deactivates the object again right
        // away and consumes the flag.
        if (ArenaUIData.Instance().CheckFlag(1, 0))
        {
            m_Panel.GetComponent<UIPanel>().alpha = 1;
            gameObject.transform.gameObject.SetActive(false);
            ArenaUIData.Instance().ClearFlag(1, 0);
        }

        // Drops any pending record-playback request (0x1000000) so re-opening the screen does not
        // start a replay.
        ArenaUIData.Instance().ClearFlag(0x1000000, 0);

        // The record red point is re-read from the hint manager on every enable, not every frame.
        GameObject redPoint = m_RecordsBtn.transform.FindChild("RedPoint").gameObject;
        if (HintManager.Instance().IsHintActive(HintManager.Hint_WanFa_Arena_Record))
        {
             redPoint.SetActive(true);
        }
        else
        {
			redPoint.SetActive(false);
        }
    }



    /// <summary>
    /// Polls the ArenaUIData flags once per frame in fixed order; each handled flag is cleared so
    /// it acts once. Order matters within a frame, e.g. a pending 0x8 hide is followed by a 0x4
    /// show, so show wins when both are set.
    /// </summary>
    private void Update()
    {
        // Called every frame so the cooldown countdown keeps ticking.
        RefreshTime();

        // Flag 1 is raised by ArenaUIClose; the screen deactivates itself here.
        if (ArenaUIData.Instance().CheckFlag(1, 0))
        {
            gameObject.transform.gameObject.SetActive(false);
            ArenaUIData.Instance().ClearFlag(1, 0);
        }
        // 0x8 hides the main content and close button; 0x4 below restores them.
        if (ArenaUIData.Instance().CheckFlag(0x8, 0))
        {
            m_MainContantObj.SetActive(false);
            m_LeftTopObj.SetActive(false);
            ArenaUIData.Instance().ClearFlag(0x8, 0);
        }
        if (ArenaUIData.Instance().CheckFlag(0x4, 0))
        {
            m_MainContantObj.SetActive(true);
            m_LeftTopObj.SetActive(true);
            ArenaUIData.Instance().ClearFlag(0x4, 0);
        }
        // 0x10 is raised by AddFightTime after it fills the dialog's labels.
        if (ArenaUIData.Instance().CheckFlag(0x10, 0))
        {
            ArenaUIData.Instance().ClearFlag(0x10, 0);
            m_AddFightTimeObj.SetActive(true);
        }
        if (ArenaUIData.Instance().CheckFlag(DisableFightTime, 0))
        {
            ArenaUIData.Instance().ClearFlag(DisableFightTime, 0);
			m_AddFightTimeObj.SetActive(false);
        }
        if (ArenaUIData.Instance().CheckFlag(EnableFightTimeNoMoney, 0))
        {
            ArenaUIData.Instance().ClearFlag(EnableFightTimeNoMoney, 0);
			m_AddFightTimeNoMoneyObj.SetActive(true);
        }
        if (ArenaUIData.Instance().CheckFlag(DisableFightTimeNoMoney, 0))
        {
            ArenaUIData.Instance().ClearFlag(DisableFightTimeNoMoney, 0);
			m_AddFightTimeNoMoneyObj.SetActive(false);
        }
        if (ArenaUIData.Instance().CheckFlag(EnableResetTime, 0))
        {
            ArenaUIData.Instance().ClearFlag(EnableResetTime, 0);
			m_RefreshCoolDownObj.SetActive(true);
        }
        if (ArenaUIData.Instance().CheckFlag(DisableResetTime, 0))
        {
            ArenaUIData.Instance().ClearFlag(DisableResetTime, 0);
			m_RefreshCoolDownObj.SetActive(false);
        }
        if (ArenaUIData.Instance().CheckFlag(EnableResetTimeNoMoney, 0))
        {
            ArenaUIData.Instance().ClearFlag(EnableResetTimeNoMoney, 0);
			m_RefreshCoolDownNoMoneyObj.SetActive(true);
        }
        if (ArenaUIData.Instance().CheckFlag(DisableResetTimeNoMoney, 0))
        {
            ArenaUIData.Instance().ClearFlag(DisableResetTimeNoMoney, 0);
			m_RefreshCoolDownNoMoneyObj.SetActive(false);
        }
        // Records are redrawn from s_Records before the dialog is shown, so it never opens with
        // stale rows.
        if (ArenaUIData.Instance().CheckFlag(EnableRecordContant, 0))
        {
            ArenaUIData.Instance().ClearFlag(EnableRecordContant, 0);
            RefreshRecord();
			m_RecordsObj.SetActive (true);
        }
        if (ArenaUIData.Instance().CheckFlag(DisableRecordContant, 0))
        {
            ArenaUIData.Instance().ClearFlag(DisableRecordContant, 0);
			m_RecordsObj.SetActive (false);
        }
        // Full refresh: order matters because RefreshPlayerLine reads the same s_ShowPray that
        // RefreshPlayer uses. Toggling the panel off and on makes its children run their
        // disable/enable logic again before the buttons are rebound.
        if (ArenaUIData.Instance().CheckFlag(RefreshMainContant, 0))
        {
            m_Panel.GetComponent<UIPanel>().alpha = 1;
            ArenaUIData.Instance().ClearFlag(RefreshMainContant, 0);
            RefreshLineDefence();
            RefreshPlayer();
            RefreshPlayerLine();
            RefreshTime();
            m_Panel.gameObject.SetActive(false);
            m_Panel.gameObject.SetActive(true);

            RefreshButton();
        }
        if (ArenaUIData.Instance().CheckFlag(0x8000, 0))
        {
            ArenaUIData.Instance().ClearFlag(0x8000, 0);
            RefreshPlayer();
            RefreshPlayerLine();
            RefreshButton();
        }
        // Handled only while the panel is visible; otherwise the flag stays set and is retried on
        // later frames.
        if (ArenaUIData.Instance().CheckFlag(0x20000, 0) && m_Panel.GetComponent<UIPanel>().alpha > 0)
        {
            ArenaUIData.Instance().ClearFlag(0x20000, 0);
            RefreshLineDefence();
            RefreshPlayerLine();
        }
        if (ArenaUIData.Instance().CheckFlag(0x10000, 0))
        {
            ArenaUIData.Instance().ClearFlag(0x10000, 0);
            RefreshTime();
        }
        // 0x40000 consumes one fight and starts the cooldown through BeginFight.
        if (ArenaUIData.Instance().CheckFlag(0x40000, 0))
        {
            ArenaUIData.Instance().ClearFlag(0x40000, 0);
            BeginFight();
        }
        // 0x80000 zeroes the cooldown and removes its CD event, so RefreshTime hides the countdown
        // and Fight no longer blocks.
        if (ArenaUIData.Instance().CheckFlag(0x80000, 0))
        {
            ArenaUIData.Instance().ClearFlag(0x80000, 0);
            ArenaUIData.s_ResetTime = 0;
            CDManager.RemoveCDEvent(CD_Event_Type.ArenaCD);
        }
        // 0x100000 restores the fight count to s_FreeTime, counts one more purchase for tier
        // pricing, then retries Fight with the new count.
        if (ArenaUIData.Instance().CheckFlag(0x100000, 0))
        {
            ArenaUIData.Instance().ClearFlag(0x100000, 0);
			ArenaUIData.s_LeftTime = ArenaUIData.s_FreeTime;
            ArenaUIData.s_FightTimeUse++;
            Fight(null);
        }

        if (ArenaUIData.Instance().CheckFlag(0x200000, 0))
        {
            ArenaUIData.Instance().ClearFlag(0x200000, 0);
            m_CoverOnj.SetActive(true);
        }
        
        if (ArenaUIData.Instance().CheckFlag(0x400000, 0))
        {
            ArenaUIData.Instance().ClearFlag(0x400000, 0);
            m_CoverOnj.SetActive(false);
        }

        // 0x800000 consumes a fight, leaves the level scene, closes the level and main UIs and
        // switches to LOADING with argument 4; it also raises DisableRecordContant on LevelUIData.
        if (ArenaUIData.Instance().CheckFlag(0x800000,0))
        {
            BeginFight();
            ArenaUIData.s_LevelUI.ExitLevelScence();
			UIManager.Instance().CloseUI(GAMEUI.UI_LEVEL, false);
			UIManager.Instance().CloseUI(GAMEUI.UI_MAIN, false);
			GameStateManager.Instance().SetState(GAMESTATE.LOADING, 4);
            ArenaUIData.Instance().ClearFlag(0x800000, 0);
            LevelUIData.Instance().SetFlag(DisableRecordContant, 1);
        }
        // 0x1000000 starts a record replay through LOADING with argument 8; m_IsLeft is true when
        // the record's attacker is the hero.
        if (ArenaUIData.Instance().CheckFlag(0x1000000,0))
        {
            ArenaUIData.s_LevelUI.ExitLevelScence();
			UIManager.Instance().CloseUI(GAMEUI.UI_LEVEL, false);
			UIManager.Instance().CloseUI(GAMEUI.UI_MAIN, false);
			GameStateManager.Instance().SetState(GAMESTATE.LOADING, 8);
            BattleManager.Instance().m_IsLeft = ArenaUIData.Instance().m_RecordAttackPlayer.id == HeroData.s_heroData.m_RoleID;
            ArenaUIData.Instance().ClearFlag(0x1000000, 0);
            LevelUIData.Instance().SetFlag(DisableRecordContant, 1);
        }

        // 0x10000000 also updates the best-rank label; 0x20000000 below only rebuilds the reward
        // table.
        if (ArenaUIData.Instance().CheckFlag(0x10000000, 0))
        {
            ArenaUIData.Instance().ClearFlag(0x10000000, 0);
            m_RewardsBestRank.text = ArenaUIData.s_BestRank.ToString();
            RefreshRankReward();
        }
        if (ArenaUIData.Instance().CheckFlag(0x20000000, 0))
        {
            ArenaUIData.Instance().ClearFlag(0x20000000, 0);
            RefreshRankReward();
        }

        // Raised by the page arrows; redraws the slots and the arrow visibility.
        if (ArenaUIData.Instance().CheckFlag(0x40000000, 0))
        {
            ArenaUIData.Instance().ClearFlag(0x40000000, 0);
            RefreshPrayGodPanel();
            RefreshButton();
        }

        // Red points are re-evaluated every frame; only the value 1 shows them.
        m_ScoreRedPoint.SetActive(ArenaUIData.s_ScoreHint == 1);
        m_RankRewardPoint.SetActive(ArenaUIData.s_RewardHint == 1);
    }

    /// <summary>
    /// The Change and God buttons swap roles. Normal mode: Change requests new opponents and God
    /// opens pray mode. Pray mode: Change prays for all and God returns via ChangePlayer. The right
    /// arrow shows while the page is below the last one, (Count - 1) / 5; 12 players give pages
    /// 0..2.
    /// </summary>
    void RefreshButton()
    {
        if(ArenaUIData.s_ShowPray == false)
        {
            UIEventListener.Get(m_ChangePlayBtn).onClick = ChangePlayer;
            UIEventListener.Get(m_PayGodPanelBtn).onClick = PrayGodPanel;
            m_ChangePlayBtn.GetComponentInChildren<UILabel>().text = TextIndex.ARENAUI_CHANGE;
            m_PayGodPanelBtn.GetComponentInChildren<UILabel>().text = TextIndex.ARENAUI_PRAY_PANEL;
            m_RankPrayLeftArrow.SetActive(false);
            m_RankPrayRightArrow.SetActive(false);
        }
        else
        {
            UIEventListener.Get(m_ChangePlayBtn).onClick = PrayGodOnekey;
            UIEventListener.Get(m_PayGodPanelBtn).onClick = ChangePlayer;
            m_ChangePlayBtn.GetComponentInChildren<UILabel>().text = TextIndex.ARENAUI_PRAY_ONKEY;
            m_PayGodPanelBtn.GetComponentInChildren<UILabel>().text = TextIndex.ARENAUI_BACK_FIGHT;
            m_RankPrayLeftArrow.SetActive(ArenaUIData.s_ShowPrayIndex > 0);
            m_RankPrayRightArrow.SetActive(ArenaUIData.s_ShowPrayIndex < (ArenaUIData.s_Players.Count - 1) / MAX_PLAYER);
        }

    }
    /// <summary>
    /// Redraws slots and the lineup after a pray-page change; RefreshButton is called separately by
    /// Update.
    /// </summary>
    void RefreshPrayGodPanel()
    { 
       RefreshPlayer();
       RefreshPlayerLine();
    }
    /// <summary>
    /// Sums every reward tier from the last one backwards while its Rank is at least
    /// s_RankGetIndex, stopping at the first tier below it. That tier's index becomes scrollIndex;
    /// if none is below, scrollIndex stays Count - 2.
    /// </summary>
    void RefreshRankReward()
    {
        // Hashtables keyed by goods id and attribute type merge duplicates: goods 101 ×5 in one
        // tier and ×3 in another total 8.
        Hashtable rewards = new Hashtable();
        Hashtable attrIDs = new Hashtable();
        int scrollIndex = ArenaUIData.s_RankRewardInfo.Count - 2;
        for (int i = ArenaUIData.s_RankRewardInfo.Count - 1; i >= 0; i--)
        {
            ArenaRankRewardInfo info = ArenaUIData.s_RankRewardInfo[i];
            if (info.Rank >= ArenaUIData.s_RankGetIndex)
            {
                for (int j = 0; j < info.GoodsID.Count; j++)
                {
                    // Entries with an id or amount of 0 or less are skipped; GoodsNum and AttriNum
                    // are read with the same index, so they must be at least as long as GoodsID
                    // and AttriType.
                    if (info.GoodsID[j] > 0 && info.GoodsNum[j] > 0)
                    {
                        if (rewards.ContainsKey(info.GoodsID[j]))
                        {
                            rewards[info.GoodsID[j]] = (int)rewards[info.GoodsID[j]] + info.GoodsNum[j];
                        }
                        else
                        {
                            rewards[info.GoodsID[j]] = info.GoodsNum[j];
                        }
                    }
                }
                for (int j = 0; j < info.AttriType.Count; j++)
                {
                    if (info.AttriType[j] > 0 && info.AttriNum[j] > 0)
                    {
                        if (attrIDs.ContainsKey(info.AttriType[j]))
                        {
                            attrIDs[info.AttriType[j]] = (int)attrIDs[info.AttriType[j]] + info.AttriNum[j];
                        }
                        else
                        {
                            attrIDs[info.AttriType[j]] = info.AttriNum[j];
                        }
                    }
                }
            }
            else
            {
                scrollIndex = i;
                break;
            }
        }
        // Goods fill the total slots first, then attributes, stopping when slots run out.
        // Hashtable enumeration order is unspecified, so icon order within each group is not
        // guaranteed.
        int heroBaseIndex = 0;
        foreach (int id in rewards.Keys)
        {
            if (id > 0 && (int)rewards[id] > 0 && heroBaseIndex < m_RewardsTotalRewardQuality.Count)
            {
                goods_base goods = DataManager.Instance().GetGoodsFromID(id);
                m_RewardsTotalRewardQuality[heroBaseIndex].gameObject.SetActive(true);
                m_RewardsTotalRewardQuality[heroBaseIndex].spriteName = UtilTools.GetItemBGByQulity(goods.qualityType, goods.goodsType);
                m_RewardsTotalRewardIcon[heroBaseIndex].spriteName = goods.imageId.ToString();
                m_RewardsTotalRewardCount[heroBaseIndex].text = ((int)rewards[id]).ToString();
                heroBaseIndex++;
            }
        }
        foreach (int id in attrIDs.Keys)
        {
            if (id > 0 && (int)attrIDs[id] > 0 && heroBaseIndex < m_RewardsTotalRewardQuality.Count)
            {
                goods_base goods = DataManager.Instance().GetGoodsFromID(id);
                m_RewardsTotalRewardQuality[heroBaseIndex].gameObject.SetActive(true);
                // Attributes use the price-based background and icon for their type, and their
                // amount is formatted by ValueTransformDeal.
                m_RewardsTotalRewardQuality[heroBaseIndex].spriteName = UtilTools.GetHeadPriceByCount(id,(int)attrIDs[id]);
                m_RewardsTotalRewardIcon[heroBaseIndex].spriteName = UtilTools.GetPriceIconByType(id);
                m_RewardsTotalRewardCount[heroBaseIndex].text = ActivityManageData.Instance().ValueTransformDeal((int)attrIDs[id], true);
                heroBaseIndex++;
            }
        }
        // Slots past the last filled one are hidden, so a shorter total does not leave stale
        // icons.
        for(int i = heroBaseIndex; i < m_RewardsTotalRewardQuality.Count; i++)
        {
            m_RewardsTotalRewardQuality[i].gameObject.SetActive(false);
        }
        m_RewardsTable.SetActive(false);
        m_RewardsTable.SetActive(true);
        // Scrolls so the stopping tier is in view: x = 260 + 242 * scrollIndex, clamped to at most
        // 260 + 242 * (Count - 1) - 315. Example: Count 6, scrollIndex 2 → 744, bound 1155 → 744.
        // clipOffset moves opposite to the panel so the clip window stays fixed on screen.
        int position = 260 + 242 * scrollIndex;
        position = Mathf.Clamp(position, 260, 260 + 242 * (ArenaUIData.s_RankRewardInfo.Count - 1) -315);
        m_RewardsTable.transform.localPosition = Vector3.right * position;
        m_RewardsTable.GetComponent<UIPanel>().clipOffset = Vector2.right * (-position);
        // The wrap manager is stepped Count - 2 times after positioning.
        for (int i = 0; i < ArenaUIData.s_RankRewardInfo.Count - 2; i++)
        {
            m_RewardsTable.GetComponent<ArenaRewardsWrapManager>().WrapContent();
        }
    }
    /// <summary>
    /// Raises flag 1 here, so Update deactivates the screen on the next frame, and also raises flag
    /// 1 with argument 1 on LevelUIData.
    /// </summary>
    void ArenaUIClose(GameObject Button)
    {
        ArenaUIData.Instance().SetFlag(1, 0);
        LevelUIData.Instance().SetFlag(1, 1);

        AudioManager.Instance().PlayUIAudio("ButtonOK");
    }
    /// <summary>
    /// Only sends request 1100 with argument 3 and plays the click sound; nothing is opened here.
    /// </summary>
    void OpenRankList(GameObject Button)
    {
        MessageSendManager.Instance().Send1100Proto(3);
        AudioManager.Instance().PlayUIAudio("ButtonOK");
    }

    /// <summary>
    /// Uses the same tier rule as RefreshTime to pick the price (0 when there are no tiers). It
    /// fills the dialog labels now and raises 0x10 so Update shows the dialog. The times label
    /// shows s_FightTimeUse.
    /// </summary>
    void AddFightTime(GameObject Button)
    {
        int iCostMoney = 0;
        for (int iLoop = 0; iLoop < ArenaUIData.s_ResetInfo.Length; iLoop++)
        {
            iCostMoney = ArenaUIData.s_ResetInfo[iLoop].Cost;

            if (ArenaUIData.s_FightTimeUse < ArenaUIData.s_ResetInfo[iLoop].Times)
            {
                break;
            }
        }
        ArenaUIData.Instance().SetFlag(0x10, 0);
        m_AddFightTimeRMB.text = iCostMoney.ToString();
        m_AddFightTimeTime.text = ArenaUIData.s_FightTimeUse.ToString();
        AudioManager.Instance().PlayUIAudio("ButtonOK");
    }
    /// <summary>
    /// Sends the purchase request without closing the dialog; hiding it is left to a later
    /// DisableFightTime flag.
    /// </summary>
    void AddFightTimeOK(GameObject Button)
    {
        MessageSendManager.Instance().Send556Proto();
        AudioManager.Instance().PlayUIAudio("ButtonOK");
    }
    void AddFightTimeCancle(GameObject Button)
    {
        ArenaUIData.Instance().SetFlag(DisableFightTime, 0);
        AudioManager.Instance().PlayUIAudio("ButtonOK");
    }
    /// <summary>
    /// Closes the no-money dialog and opens the recharge screen.
    /// </summary>
    void AddFightTimeNoMoneyOK(GameObject Button)
    {
        ArenaUIData.Instance().SetFlag(DisableFightTimeNoMoney, 0);
        MainUIData.Instance().EnterRechargeUI();
        AudioManager.Instance().PlayUIAudio("ButtonOK");
    }
    void AddFightTimeNoMoneyCancle(GameObject Button)
    {
        ArenaUIData.Instance().SetFlag(DisableFightTimeNoMoney, 0);
        AudioManager.Instance().PlayUIAudio("ButtonOK");
    }

    /// <summary>
    /// Called when a fight is blocked by the cooldown and the VIP level is high enough; shows the
    /// reset dialog with its price.
    /// </summary>
    void ResetTime()
    {
        ArenaUIData.Instance().SetFlag(EnableResetTime, 0);
        m_ResetTimeRMB.text = ArenaUIData.s_ResetTimeCost.ToString();
    }
    void ResetTimeOK(GameObject Button)
    {
        MessageSendManager.Instance().Send558Proto();
        AudioManager.Instance().PlayUIAudio("ButtonOK");
    }
    void ResetTimeCancle(GameObject Button)
    {
        ArenaUIData.Instance().SetFlag(DisableResetTime, 0);
        AudioManager.Instance().PlayUIAudio("ButtonOK");
    }
    /// <summary>
    /// Shown instead of ResetTime when the VIP level is too low; "{x}" in the text is replaced by
    /// the required VIP level.
    /// </summary>
    void ResetTimeNoMoney()
    {
        ArenaUIData.Instance().SetFlag(EnableResetTimeNoMoney, 0);
        m_ResetTimeTxt.text = TextIndex.ARENAUI_RESET_FIGHT_TIME_VIP.Replace("{x}", ArenaUIData.s_ResetTimeVipLevel.ToString());
    }
    void ResetTimeNoMoneyOK(GameObject Button)
    {
        ArenaUIData.Instance().SetFlag(DisableResetTimeNoMoney, 0);
        MainUIData.Instance().EnterRechargeUI();
        AudioManager.Instance().PlayUIAudio("ButtonOK");
    }
    void ResetTimeNoMoneyCancle(GameObject Button)
    {
        ArenaUIData.Instance().SetFlag(DisableResetTimeNoMoney, 0);
        AudioManager.Instance().PlayUIAudio("ButtonOK");
    }

    /// <summary>
    /// Requests shop 2 details and opens the shop UI right away, without waiting for the reply.
    /// </summary>
    void ShopOpen(GameObject Button)
    {
        MessageSendManager.Instance().SendShopDetail(2, true);
        UIManager.Instance().ShowUI(GAMEUI.UI_SHOP, HidenUIType.NO);
        AudioManager.Instance().PlayUIAudio("ButtonOK");
    }

    void HelpOpen(GameObject Button)
    {
        UIManager.Instance().ShowJJCHelpUI ();
        AudioManager.Instance().PlayUIAudio("ButtonOK");
    }

    /// <summary>
    /// Records are requested from the server; the record red-point hint is cleared at the same
    /// time.
    /// </summary>
    void RecordsOpen(GameObject Button)
    {
        MessageSendManager.Instance().Send553Proto(1);
        AudioManager.Instance().PlayUIAudio("ButtonOK");

        HintManager.Instance().RefreshHintRemovePoint(HintManager.Hint_Arena_Record_ID);
    }
    void ScoresOpen(GameObject Button)
    {
        MessageSendManager.Instance().Send564Proto();
        AudioManager.Instance().PlayUIAudio("ButtonOK");
    }

    /// <summary>
    /// Moves one page back, not below 0, and raises 0x40000000 so Update redraws on the next frame.
    /// </summary>
    void PrayLeft(GameObject Button)
    {
        ArenaUIData.s_ShowPrayIndex--;
        if (ArenaUIData.s_ShowPrayIndex < 0)
        {
            ArenaUIData.s_ShowPrayIndex = 0;
        }
        ArenaUIData.Instance().SetFlag(0x40000000, 0);
    }

    /// <summary>
    /// Moves one page forward, capped at the last page (Count - 1) / 5.
    /// </summary>
    void PrayRight(GameObject Button)
    {
        ArenaUIData.s_ShowPrayIndex++;
        if (ArenaUIData.s_ShowPrayIndex > (ArenaUIData.s_Players.Count - 1) / MAX_PLAYER)
        {
            ArenaUIData.s_ShowPrayIndex = (ArenaUIData.s_Players.Count - 1) / MAX_PLAYER;
        }
        ArenaUIData.Instance().SetFlag(0x40000000, 0);
    }
    /// <summary>
    /// The table is hidden until the server reply triggers RefreshRankReward, which shows it again
    /// at the right scroll position.
    /// </summary>
    void RewardsOpen(GameObject Button)
    {
        AudioManager.Instance().PlayUIAudio("ButtonOK");
        m_RewardsObj.SetActive(true);
        m_RewardsTable.SetActive(false);
        MessageSendManager.Instance().Send566Proto();
    }
    /// <summary>
    /// Rewinds the dialog's scale tween so the next open plays from its start.
    /// </summary>
    void RewardsClose(GameObject Button)
    {
        AudioManager.Instance().PlayUIAudio("ButtonOK");
        m_RewardsObj.SetActive(false);
        m_RewardsObj.GetComponent<TweenScale>().ResetToBeginning();
        m_RewardsObj.GetComponent<TweenScale>().enabled = true;
    }
    /// <summary>
    /// A button still named "Play" or with an empty name has no video id from RefreshRecord and is
    /// ignored.
    /// </summary>
    void RecordPlay(GameObject Button)
    {
        if (Button.name != "Play" && Button.name != string.Empty)
        {
            BattleManager.s_RecordInChat = false;
            MessageSendManager.Instance().Send559Proto(Button.name, 1);
        }
        AudioManager.Instance().PlayUIAudio("ButtonOK");
    }

    /// <summary>
    /// Shares the video id with the hero's name and the row's "Name" label, found through the
    /// button's parent.
    /// </summary>
    void RecordShare(GameObject Button)
    {
        if (Button.name != "Play" && Button.name != string.Empty)
        {
            ChatUIData.Instance.SendVideoShare(Button.name, 1, HeroData.s_heroData.m_RoleName, Button.transform.parent.FindChild("Name").GetComponent<UILabel>().text);
        }
        AudioManager.Instance().PlayUIAudio("ButtonOK");
    }

    void RecordsUIClose(GameObject Button)
    {
        ArenaUIData.Instance().SetFlag(DisableRecordContant, 0);
        AudioManager.Instance().PlayUIAudio("ButtonOK");
    }

    /// <summary>
    /// Opens the lineup editor for the defence team, passing the panel.
    /// </summary>
    void ChangeDefenceLineUP(GameObject Button)
    {
        ArenaUIData.s_LevelUI.OnClickEnterLineUpFromArenaDefence(m_Panel);
        AudioManager.Instance().PlayUIAudio("ButtonOK");
    }

    /// <summary>
    /// Requests a new opponent list; in pray mode this is also the "back to fight" action.
    /// </summary>
    void ChangePlayer(GameObject Button)
    {
        MessageSendManager.Instance().Send551Proto();
        AudioManager.Instance().PlayUIAudio("ButtonOK");
    }
    /// <summary>
    /// Requests the pray panel data; the switch into pray mode is not made here.
    /// </summary>
    void PrayGodPanel(GameObject Button)
    {
        MessageSendManager.Instance().Send568Proto();
        AudioManager.Instance().PlayUIAudio("ButtonOK");
    }

    /// <summary>
    /// The slot number comes from the name after "Target": "Target3" → 3 → slot 2, plus the page
    /// offset; on page 1 that selects player 2 + 5 = 7. Only the lineup is redrawn here.
    /// </summary>
    void SwitchPlayer(GameObject Button)
    {
        string number = Button.gameObject.name.Substring(6);
        int index = int.Parse(number) - 1;
        ArenaUIData.s_SelectPlayer = index + ArenaUIData.s_ShowPrayIndex * MAX_PLAYER;

        RefreshPlayerLine();

        AudioManager.Instance().PlayUIAudio("ButtonOK");
    }

    /// <summary>
    /// The slot is read from the TargetN grandparent and offset by the page, then the player's Id
    /// is sent.
    /// </summary>
    void PrayGod(GameObject button)
    {
        string number = button.transform.parent.parent.gameObject.name.Substring(6);
        int index = int.Parse(number) - 1;
        ArenaPlayer player = ArenaUIData.s_Players[index + ArenaUIData.s_ShowPrayIndex * MAX_PLAYER];
        MessageSendManager.Instance().Send569Proto(player.Id);
        AudioManager.Instance().PlayUIAudio("ButtonOK");
    }
    /// <summary>
    /// Sends 0 as the player id for praying all at once.
    /// </summary>
    void PrayGodOnekey(GameObject button)
    {
        MessageSendManager.Instance().Send569Proto(0);
        AudioManager.Instance().PlayUIAudio("ButtonOK");
    }
    /// <summary>
    /// Selects the slot that owns the clicked object, then applies the same checks as Fight, except
    /// that running out of fights shows an error message instead of the purchase dialog.
    /// </summary>
    void FightPlayer(GameObject Button)
    {
        SwitchPlayer(Button.transform.parent.gameObject);

        bool timeRest = (ArenaUIData.s_ResetTime - (Time.realtimeSinceStartup - ArenaUIData.s_ResetTimeSinceNow) > 0);
        if (ArenaUIData.s_LeftTime <= 0)
        {
            UIManager.Instance().ShowErrorUI(TextIndex.ARENAUI_788_0);
        }
        else if (timeRest)
        {
            if (RechargeUIData.Instance().vipLevel >= ArenaUIData.s_ResetTimeVipLevel)
            {
                ResetTime();
            }
            else
            {
                ResetTimeNoMoney();
            }
        }
        else
        {
            if (ArenaUIData.s_SelectPlayer != -1)
            {
                ArenaUIData.s_LevelUI.OnClickEnterLineUpFromArenaFight(m_Panel);
            }
        }

        AudioManager.Instance().PlayUIAudio("ButtonOK");
    }
    /// <summary>
    /// Checks in order: no fights left opens the purchase dialog; a running cooldown opens the
    /// reset dialog (VIP or no-money variant by vipLevel ≥ s_ResetTimeVipLevel); otherwise it opens
    /// the fight lineup when a player is selected.
    /// </summary>
    void Fight(GameObject Button)
    {
        bool timeRest = (ArenaUIData.s_ResetTime - (Time.realtimeSinceStartup - ArenaUIData.s_ResetTimeSinceNow) > 0);
        if (ArenaUIData.s_LeftTime <= 0)
        {
            AddFightTime(null);
        }
        else if (timeRest)
        {
            if (RechargeUIData.Instance().vipLevel >= ArenaUIData.s_ResetTimeVipLevel)
            {
                ResetTime();
            }
            else
            {
                ResetTimeNoMoney();
            }
        }
        else
        {
            if (ArenaUIData.s_SelectPlayer != -1)
            {
                ArenaUIData.s_LevelUI.OnClickEnterLineUpFromArenaFight(m_Panel);
            }
        }

        AudioManager.Instance().PlayUIAudio("ButtonOK");
    }

    /// <summary>
    /// Uses one fight and restarts the cooldown from now with s_CD. The CD event is added only
    /// while fights remain: from 1 fight left it drops to 0 and no event is registered.
    /// </summary>
    void BeginFight()
    {
        ArenaUIData.s_LeftTime--;
        ArenaUIData.s_ResetTime = ArenaUIData.s_CD;
        ArenaUIData.s_ResetTimeSinceNow = Time.realtimeSinceStartup;

        //add cd event;
        if (ArenaUIData.s_LeftTime > 0)
        {
            CDManager.AddCDEvent(CD_Event_Type.ArenaCD, ArenaUIData.s_ResetTime, ArenaUIData.Instance().OnCDTimeOut);
        }
    }
    /// <summary>
    /// The tier index is the absolute value of the grandparent's name, "-3" → 3. Tiers ranked
    /// better than the best rank achieved show a pop-up message; every other tier sends a claim
    /// request with its Rank.
    /// </summary>
    public void OnClickReward(GameObject pObj)
    {
        int iScrollIndex = Mathf.Abs(int.Parse(pObj.transform.parent.parent.name));
        ArenaRankRewardInfo info = ArenaUIData.s_RankRewardInfo[iScrollIndex];
        if (info.Rank < ArenaUIData.s_BestRank)
        {
            PopMsgData.Instance().ShowPopMsg(TextIndex.SERVERTARGETITEM_41_1, this.gameObject, 1.0f);
        }
        else if (info.Rank < ArenaUIData.s_RankGetIndex)
        {
            MessageSendManager.Instance().Send567Proto(info.Rank);
        }
        else
        {
            MessageSendManager.Instance().Send567Proto(info.Rank);
        }
    }
}
