/*
 * Drives the PVP main screen. InitAll looks up every widget once by its hierarchy path and wires
 * the button clicks. The click handlers mostly play a sound and then either raise flags on
 * PvpUIData or send it PVPUIMSG requests. Update polls PvpUIData flags each frame, clears each one
 * it finds and applies the matching change: refreshing the screen, opening or closing records,
 * toggling the matchmaking widgets, or leaving for a loading state. Scores, ranks, the defence
 * lineup and records are copied from the PvpUIData singleton by RefreshScores, RefreshLineDefence
 * and RefreshRecord when their flags arrive.
 */
using System;
using UnityEngine;
using JsonFx.Json;


public class PvpUI : MonoBehaviour
{
    /// <summary>
    /// Sizes of the widget arrays below; the refresh loops iterate exactly these counts, so data
    /// beyond them is never drawn.
    /// </summary>
    const int MAX_RANK_COUNT = 3;       //显示前3名
    const int MAX_LINE_UP = 6;          // 缩减为一排6个

    /// <summary>
    /// Ten record rows named Player0 to Player9 under RecordsContents/Contents; RefreshRecord hides
    /// any row with no matching record.
    /// </summary>
    const int RECORD_COUNT = 10;
    GameObject m_Panel;
    GameObject m_CenterObj;
    GameObject m_MainContantObj;
    GameObject m_RecordsObj;
    GameObject m_LeftTopObj;
    /// <summary>
    /// Cover object, shown by flag 2097152 and hidden by flag 4194304 in Update.
    /// </summary>
    GameObject m_CoverOnj;

    GameObject m_Main_Bg1;
    
    GameObject m_Main_Bg2;
    GameObject m_Main_Defence;
    GameObject m_RankList;



    UILabel m_MyLevel;
    UILabel m_MyScore;
    UISlider m_ScoreBar;
    UILabel m_WeekScore;
    UILabel m_ScoreShow;
    UILabel m_WinCount;
    UILabel m_FightLevel;
    UILabel m_MaxScore;
    
    UILabel m_EndTime;
	//prestige
    UILabel m_HornorTex;
    UILabel m_SaiJiTex;
    UILabel m_JiFenTex;
    UISprite m_FLag1;
    UISprite m_Flag2;
    UILabel m_Flag1Name;
    UILabel m_Flag2Name;
	
    UILabel[] m_First3Name = new UILabel[MAX_RANK_COUNT];
    UILabel[] m_First3Score = new UILabel[MAX_RANK_COUNT];

    /// <summary>
    /// Indexed by defence slot 0 to 5, matching the scene objects Head1 to Head6.
    /// </summary>
    UISprite[] m_DefenceHead = new UISprite[MAX_LINE_UP];
    UISprite[] m_DefenceQuality = new UISprite[MAX_LINE_UP];
    GameObject[] m_DefenceStar = new GameObject[MAX_LINE_UP];
    UILabel[] m_DefenceLevel = new UILabel[MAX_LINE_UP];
    
    UILabel[] m_DefencePai = new UILabel[MAX_LINE_UP];

    GameObject m_ChangeDefenceBtn;
    UILabel m_TiaoZheng;
    GameObject m_FightBtn;
    UILabel m_FightText;

    GameObject m_ShopBtn;
    GameObject m_RecordsBtn;
    GameObject m_Help;

    /// <summary>
    /// Matchmaking overlay; Fight shows it, and its cancel button is toggled by flags 8 and 16.
    /// </summary>
    GameObject m_Finding;
    UISprite m_FindingHead;
    GameObject m_FindingCancel;

    GameObject m_CloseButton;

    /// <summary>
    /// Parallel arrays where index i is row Player{i}; the Play and Share buttons of a row are
    /// renamed to that row's video id.
    /// </summary>
    GameObject[] m_RecordObj = new GameObject[RECORD_COUNT];
    UISprite[] m_RecordHead = new UISprite[RECORD_COUNT];
    UILabel[] m_RecordLevel = new UILabel[RECORD_COUNT];
    UILabel[] m_RecordName = new UILabel[RECORD_COUNT];
    UILabel[] m_RecordTime = new UILabel[RECORD_COUNT];
    GameObject[] m_RecordWin = new GameObject[RECORD_COUNT];
    GameObject[] m_RecordLose = new GameObject[RECORD_COUNT];
    GameObject[] m_RecordPlay = new GameObject[RECORD_COUNT];
    GameObject[] m_RecordShare = new GameObject[RECORD_COUNT];

    /// <summary>
    /// Runs on every activation. Only the first one builds the widget references, with
    /// m_MainContantObj serving as the marker that this has already happened.
    /// </summary>
    void OnEnable()
    {
        if (m_MainContantObj == null)
        {
            InitAll();
        }
        
        // Restarts the opening animation from scale 0.1 at tween factor 0 on each activation.
        m_MainContantObj.transform.localScale = Vector3.one*0.1f;
        m_MainContantObj.GetComponent<TweenScale>().enabled=true;
        m_MainContantObj.GetComponent<TweenScale>().tweenFactor = 0.0f;
        // Queues hiding of the cover; Update consumes flag 4194304 on the next frame.
        PvpUIData.Instance().SetFlag(4194304, 0);

        // If flag 1 is still pending (ArenaUIClose raises it), the screen deactivates itself at
        // once instead of waiting for Update, restoring the panel alpha first.
        if (PvpUIData.Instance().CheckFlag(1, 0))
        {
            m_Panel.GetComponent<UIPanel>().alpha = 1f;
            this.transform.gameObject.SetActive(false);
            PvpUIData.Instance().ClearFlag(1, 0);
        }

        // Drops any pending 16777216 request so that Update cannot start a replay requested before
        // this activation.
        PvpUIData.Instance().ClearFlag(16777216, 0);

    }

    /// <summary>
    /// Copies score, rank, season and top-three data from PvpUIData into the labels; Update calls
    /// it when flag 4 is raised.
    /// </summary>
    void RefreshScores()
    {
        // The values -1 and 0 and any other m_FightType each select a different fight text; Fight
        // refuses to start while the type is -1.
        if (PvpUIData.Instance().m_FightType == -1)
            m_FightText.text = TextIndex.PVPUI_235_2;
        else if (PvpUIData.Instance().m_FightType == 0)
            m_FightText.text = TextIndex.PVPUI_235_0;
        else
            m_FightText.text = TextIndex.PVPUI_235_1;

        // A rank of zero or below shows the TextIndex.PVPUI_108_0 text instead of a number.
        m_MyLevel.text = PvpUIData.Instance().m_Rank <= 0 ? TextIndex.PVPUI_108_0 : PvpUIData.Instance().m_Rank.ToString();
        // Guards the division: m_FightLevel 30 with m_FightLevelMax 120 gives a bar value of 0.25,
        // while a max of 0 would yield infinity or NaN.
        if (PvpUIData.Instance().m_FightLevelMax == 0)
        {
            m_ScoreBar.value = 0;
        }
        else
        {
            m_ScoreBar.value = PvpUIData.Instance().m_FightLevel * 1.0f / PvpUIData.Instance().m_FightLevelMax;
        }
        m_WeekScore.text = "+" + PvpUIData.Instance().m_ScorePreFight.ToString();
        m_ScoreShow.text = PvpUIData.Instance().m_CurWeekScore + "/" + PvpUIData.Instance().m_MaxWeekScore;

        m_WinCount.text = PvpUIData.Instance().m_WinCount.ToString();
        m_FightLevel.text = PvpUIData.Instance().m_FightLevel.ToString();
        m_MaxScore.text = PvpUIData.Instance().m_NextWeekScore.ToString();

        m_HornorTex.text = PvpUIData.Instance().m_CurHonor + "/" + PvpUIData.Instance().m_MaxHonor;
        m_EndTime.text = PvpUIData.Instance().m_ReasonEndTime;

        m_JiFenTex.text = PvpUIData.Instance().m_FightLevel + "/" + PvpUIData.Instance().m_FightLevelMax;

        m_FLag1.spriteName = PvpUIData.Instance().m_FightLevelSpriteName;
        m_Flag2.spriteName = PvpUIData.Instance().m_FightLevel2SpriteName;
        m_Flag1Name.text = PvpUIData.Instance().m_FightLevelName;
        m_Flag2Name.text = PvpUIData.Instance().m_FightLevel2Name;

        // The season number gets an S prefix; for example, m_SaiJi 3 is shown as S3.
        m_SaiJiTex.text = "S" + PvpUIData.Instance().m_SaiJi;

        // Always writes all three rows. Rows at or past m_TopCount show -- so names from an
        // earlier refresh are overwritten; for example, m_TopCount 1 fills row 0 and blanks rows 1
        // and 2.
        for (int i = 0; i < MAX_RANK_COUNT; i++)
        {
            if (i < PvpUIData.Instance().m_TopCount)
            {
                m_First3Name[i].text = PvpUIData.Instance().m_Top3Names[i];
                m_First3Score[i].text = PvpUIData.Instance().m_Top3levels[i].ToString();
            }
            else
            {
                m_First3Name[i].text = "--";
                m_First3Score[i].text = "--";
            }
        }
    }
    /// <summary>
    /// Resolves every widget by path and registers the click handlers. A renamed or missing child
    /// makes the .gameObject or GetComponent access throw, so the scene layout and these paths must
    /// change together.
    /// </summary>
    void InitAll()
    {
        m_Panel = this.transform.FindChild("Panel").gameObject;
        m_CoverOnj = this.transform.FindChild("Cover").gameObject;
        m_CenterObj = m_Panel.transform.FindChild("CenterOffset").gameObject;
        m_MainContantObj = m_CenterObj.transform.FindChild("MainContents").gameObject;
        m_RecordsObj = m_CenterObj.transform.FindChild("RecordsContents").gameObject;

        //Main
        m_Main_Bg1 = m_MainContantObj.transform.FindChild("Bg1").gameObject;
        m_Main_Bg2 = m_MainContantObj.transform.FindChild("Bg2").gameObject;
        //prestige
        m_MyLevel = m_Main_Bg1.transform.FindChild("Level").gameObject.GetComponent<UILabel>(); ;
        m_MyScore = m_Main_Bg1.transform.FindChild("Team/Score").gameObject.GetComponent<UILabel>(); ;
        int i = 0;
        // Slot objects use the 1-based names Head1 to Head6, while the arrays are 0-based.
        for (i = 0; i < MAX_LINE_UP; i++)
        {
            m_DefenceHead[i] = m_Main_Bg1.transform.FindChild("Team/Sprite/Head" + (i + 1).ToString()).gameObject.GetComponent<UISprite>();
            m_DefenceQuality[i] = m_DefenceHead[i].transform.FindChild("Quality").gameObject.GetComponent<UISprite>();
            m_DefenceStar[i] = m_DefenceHead[i].transform.FindChild("Stars").gameObject;
            m_DefenceLevel[i] = m_DefenceHead[i].transform.FindChild("Sprite/Level").gameObject.GetComponent<UILabel>();
            m_DefencePai[i] = m_DefenceHead[i].transform.FindChild("Pai").gameObject.GetComponent<UILabel>();
        }

        m_ScoreBar = m_Main_Bg2.transform.FindChild("Scores/Bar").gameObject.GetComponent<UISlider>();
        m_WeekScore = m_Main_Bg2.transform.FindChild("Scores/LevelShow/weekScore").gameObject.GetComponent<UILabel>();
        m_ScoreShow = m_Main_Bg2.transform.FindChild("Scores/ScoreShow").gameObject.GetComponent<UILabel>();
        m_WinCount = m_Main_Bg2.transform.FindChild("Scores/LevelShow/WinCount").gameObject.GetComponent<UILabel>();
        m_FightLevel = m_Main_Bg2.transform.FindChild("Scores/LevelShow/Level").gameObject.GetComponent<UILabel>();
        m_MaxScore = m_Main_Bg2.transform.FindChild("Scores/LevelShow/MaxScore").gameObject.GetComponent<UILabel>();
        m_EndTime = m_Main_Bg1.transform.FindChild("Team/endTime").gameObject.GetComponent<UILabel>();
        //prestige
        m_HornorTex = m_Main_Bg2.transform.FindChild("Scores/LevelShow/weekScore2").gameObject.GetComponent<UILabel>();
        m_SaiJiTex = m_Main_Bg2.transform.FindChild("Scores/SaiJi/Txt").gameObject.GetComponent<UILabel>();
        m_JiFenTex = m_Main_Bg2.transform.FindChild("Scores/Bar/Txt").gameObject.GetComponent<UILabel>();

        m_FLag1 = m_Main_Bg2.transform.FindChild("Scores/Flag1").gameObject.GetComponent<UISprite>();
        m_Flag2 = m_Main_Bg2.transform.FindChild("Scores/Flag2").gameObject.GetComponent<UISprite>();
        m_Flag1Name = m_Main_Bg2.transform.FindChild("Scores/Flag1/Label").gameObject.GetComponent<UILabel>();
        m_Flag2Name = m_Main_Bg2.transform.FindChild("Scores/Flag2/Label").gameObject.GetComponent<UILabel>();
		//score
		for(i=0;i<MAX_RANK_COUNT;i++)
        {
            m_First3Name[i] = m_Main_Bg2.transform.FindChild("Ranks/Rank" + (i + 1) + "/Label2").gameObject.GetComponent<UILabel>();
            m_First3Score[i] = m_Main_Bg2.transform.FindChild("Ranks/Rank" + (i + 1) + "/Label3").gameObject.GetComponent<UILabel>();
        }

        m_Finding = m_MainContantObj.transform.FindChild("Finding").gameObject;
        m_FindingHead = m_Finding.transform.FindChild("My/Sprite").GetComponent<UISprite>();
        m_FindingCancel = m_Finding.transform.FindChild("Cancel").gameObject;
        // The overlay starts hidden; Fight shows it, and flags 64 and 4 hide it again.
        m_Finding.gameObject.SetActive(false);

        // All Play buttons share RecordPlay and all Share buttons share RecordShare. The handlers
        // tell rows apart only by the button name, which RefreshRecord sets to the record's video
        // id.
        for (i = 0; i < RECORD_COUNT; i++)
        {
            m_RecordObj[i] = m_RecordsObj.transform.FindChild("Contents/Player" + i.ToString()).gameObject;
            m_RecordHead[i] = m_RecordObj[i].transform.FindChild("Head").gameObject.GetComponent<UISprite>();
            m_RecordLevel[i] = m_RecordObj[i].transform.FindChild("Sprite/Level").gameObject.GetComponent<UILabel>();
            m_RecordName[i] = m_RecordObj[i].transform.FindChild("Name").gameObject.GetComponent<UILabel>();
            m_RecordTime[i] = m_RecordObj[i].transform.FindChild("Time").gameObject.GetComponent<UILabel>();
            m_RecordWin[i] = m_RecordObj[i].transform.FindChild("Win").gameObject;
            m_RecordLose[i] = m_RecordObj[i].transform.FindChild("Lose").gameObject;
            m_RecordPlay[i] = m_RecordObj[i].transform.FindChild("Play").gameObject;
            m_RecordShare[i] = m_RecordObj[i].transform.FindChild("Share").gameObject;
            UIEventListener.Get(m_RecordPlay[i]).onClick = RecordPlay;
            UIEventListener.Get(m_RecordShare[i]).onClick = RecordShare;
        }

        UIEventListener.Get(m_RecordsObj.transform.FindChild("Cancle").gameObject).onClick = RecordsUIClose;
        m_RankList = m_Main_Bg2.transform.FindChild("RankList").gameObject;
        m_ChangeDefenceBtn = m_Main_Bg1.transform.FindChild("Team/FreshButton").gameObject;
        UIEventListener.Get(m_ChangeDefenceBtn).onClick = ChangeDefenceLineUP;
        m_TiaoZheng = m_ChangeDefenceBtn.transform.FindChild("Label").GetComponent<UILabel>();
        m_ShopBtn = m_Main_Bg1.transform.FindChild("Shop").gameObject;
        UIEventListener.Get(m_ShopBtn).onClick = ShopOpen;
        m_RecordsBtn = m_Main_Bg1.transform.FindChild("Record").gameObject;
        UIEventListener.Get(m_RecordsBtn).onClick = RecordsOpen;
        m_FightBtn = m_Main_Bg2.transform.FindChild("Fight").gameObject;
        UIEventListener.Get(m_FightBtn).onClick = Fight;
        m_Help = m_Main_Bg1.transform.FindChild("Help").gameObject;
        UIEventListener.Get(m_Help).onClick = Help;

        m_FightText = m_Main_Bg2.transform.FindChild("Fight2/Label").gameObject.GetComponent<UILabel>();
        // This first text distinguishes only 0 from other values; RefreshScores later also handles
        // -1.
        m_FightText.text = PvpUIData.Instance().m_FightType == 0 ? TextIndex.PVPUI_235_0 : TextIndex.PVPUI_235_1;

        m_LeftTopObj = m_Panel.transform.FindChild("LeftTopOffset").gameObject;
        m_CloseButton = m_LeftTopObj.transform.FindChild("CloseButton").gameObject;
        UIEventListener.Get(m_CloseButton).onClick = ArenaUIClose;

        UIEventListener.Get(m_RankList).onClick = OpenRankList;
        UIEventListener.Get(m_FindingCancel).onClick = CancelFight;
    }
    /// <summary>
    /// Hands m_Panel to the level UI so lineup editing opens from this screen.
    /// </summary>
    void ChangeDefenceLineUP(GameObject Button)
    {
        AudioManager.Instance().PlayUIAudio("ButtonOK");
        PvpUIData.Instance().m_LevelUI.OnClickEnterLineUpFromPvp2(m_Panel);
    }

    void ShopOpen(GameObject Button)
    {
        AudioManager.Instance().PlayUIAudio("ButtonOK");
        // The shop detail request (argument 7) is sent before the shop UI is shown.
        MessageSendManager.Instance().SendShopDetail(7,true);
        UIManager.Instance().ShowUI(GAMEUI.UI_SHOP, HidenUIType.NO);
    }

    /// <summary>
    /// Matchmaking entry point. A zero or negative m_FightScore or a fight type of -1 is rejected
    /// with a pop-up; otherwise the finding overlay opens with the player's own head icon.
    /// </summary>
    void Fight(GameObject Button)
    {
        AudioManager.Instance().PlayUIAudio("ButtonOK");
        if (PvpUIData.Instance().m_FightScore <= 0)
        {
            PopMsgData.Instance().ShowPopMsg(TextIndex.PVPBATTLEUI_279_0, null, 1.0f);
            return;
        }
        if (PvpUIData.Instance().m_FightType == -1)
        {
            PopMsgData.Instance().ShowPopMsg(TextIndex.PVPUI_235_3, null, 1.0f);
            return;
        }
        
        m_Finding.gameObject.SetActive(true);
        m_FindingHead.spriteName = HeadUIData.Instance().HeadID.ToString();
        // The cancel button stays hidden until Update sees flag 8.
        m_FindingCancel.gameObject.SetActive(false);
        //马上请求换服务器 Socket.Connect

        if (SocketManager.ShowConnect(PvpBattle.s_SocketUrl))
        {
            PvpUIData.Instance().SendPvpUiMsg(PVPUIMSG.CONNECT);
        }
        else
        {
            PvpUIData.Instance().SendPvpUiMsg(PVPUIMSG.MATCH);
        }
    }

    void Help(GameObject Button)
    {
        AudioManager.Instance().PlayUIAudio("ButtonOK");
        UIManager.Instance().ShowHelpUI(EHelpType.DSZB);
    }

    void RecordsOpen(GameObject Button)
    {
        AudioManager.Instance().PlayUIAudio("ButtonOK");
        
        PvpUIData.Instance().SendPvpUiMsg(PVPUIMSG.OPENRECORD);
    }

    /// <summary>
    /// A button still named Play has not been filled by RefreshRecord, and an empty name carries no
    /// video id, so neither sends anything. Otherwise the video id is passed through
    /// m_TempMsgString along with PLAYRECORD.
    /// </summary>
    void RecordPlay(GameObject Button)
    {
        AudioManager.Instance().PlayUIAudio("ButtonOK");
        if (Button.name != "Play" && Button.name != string.Empty)
        {
            PvpUIData.Instance().m_TempMsgString = Button.name;
            PvpUIData.Instance().SendPvpUiMsg(PVPUIMSG.PLAYRECORD);
        }
    }

    /// <summary>
    /// Shares the row's video id, taken from the button name, together with the own role name and
    /// the text of the Name label in the same row.
    /// </summary>
    void RecordShare(GameObject Button)
    {
        AudioManager.Instance().PlayUIAudio("ButtonOK");
        if (Button.name != "Play" && Button.name != string.Empty)
        {
            ChatUIData.Instance.SendVideoShare(Button.name, 2, HeroData.s_heroData.m_RoleName, Button.transform.parent.FindChild("Name").GetComponent<UILabel>().text);
        }
    }

    /// <summary>
    /// Closing is deferred: flag 8192 makes Update deactivate the records panel.
    /// </summary>
    void RecordsUIClose(GameObject Button)
    {
        AudioManager.Instance().PlayUIAudio("ButtonOK");
        PvpUIData.Instance().SetFlag(8192, 0);
    }

    void OpenRankList(GameObject Button)
    {
        AudioManager.Instance().PlayUIAudio("ButtonOK");
        PvpUIData.Instance().SendPvpUiMsg(PVPUIMSG.OPENRANKLIST);
    }

    /// <summary>
    /// Flag 64 hides the finding overlay on the next Update, while CANCEL is sent in the same
    /// click.
    /// </summary>
    void CancelFight(GameObject Button)
    {
        AudioManager.Instance().PlayUIAudio("ButtonOK");
        PvpUIData.Instance().SetFlag(64, 0);
        PvpUIData.Instance().SendPvpUiMsg(PVPUIMSG.CANCEL);
    }

    /// <summary>
    /// Flag 1 makes Update deactivate this object, and flag 1 is also raised on LevelUIData with
    /// second argument 1. The socket is closed only if it is connected, but s_NeedReconnect is set
    /// in either case.
    /// </summary>
    void ArenaUIClose(GameObject Button)
    {
        AudioManager.Instance().PlayUIAudio("ButtonOK");
        PvpUIData.Instance().SetFlag(1, 0);
        LevelUIData.Instance().SetFlag(1, 1);


        SocketManager tempSocket = NetManger.Instance().GetSocketManager();
        if (tempSocket.GetConnect())
        {
            tempSocket.Disconnect();
        }
        SocketManager.s_NeedReconnect = true;
    }

    /// <summary>
    /// Draws the six defence slots from m_DefenceLineUps. Each entry is a case ID resolved through
    /// LevelSelectDataManager, and the resulting m_ID is then used with ActorDataManager to get the
    /// head icon.
    /// </summary>
    void RefreshLineDefence()
    {
        for(int i=0;i< m_DefenceLevel.Length;i++)
        {
            // A slot is filled only when the list reaches that index and the entry is positive;
            // for example, [12, 0, 7, 5] fills slots 0, 2 and 3 and leaves slots 1, 4 and 5 empty.
            if(i < PvpUIData.Instance().m_DefenceLineUps.Count && PvpUIData.Instance().m_DefenceLineUps[i] > 0)
            {
                LevelSelectData levelSelectData = LevelSelectDataManager.Instance().GetLevelSelectDatabyCaseID(PvpUIData.Instance().m_DefenceLineUps[i]);
                ActorData actorData = ActorDataManager.Instance().GetActorData(levelSelectData.m_ID);

                m_DefenceLevel[i].gameObject.SetActive(true);
    
                m_DefenceHead[i].spriteName = actorData.m_Icon.ToString();

                m_DefenceQuality[i].spriteName = UtilTools.GetHeadBGByQulity(levelSelectData.GetQulity());
                m_DefenceLevel[i].text = levelSelectData.GetLevel().ToString();
                UtilTools.ResizeHeroStarNew(m_DefenceStar[i], levelSelectData.GetStar());
                m_DefencePai[i].gameObject.SetActive(false);

                
            }
            else
            {
                // Empty slot: the level label is hidden, the head sprite becomes 999, quality 0 is
                // used for the background and no stars are shown, while the Pai label becomes
                // visible.
                m_DefenceLevel[i].gameObject.SetActive(false);
                m_DefenceHead[i].spriteName = "999";
                m_DefenceQuality[i].spriteName = UtilTools.GetHeadBGByQulity(0);
                UtilTools.ResizeHeroStarNew(m_DefenceStar[i], 0);
                 m_DefencePai[i].gameObject.SetActive(true);
                // Slots 0 to 2 and slots 3 to 5 get different placeholder texts.
                if(i<=2)
                    m_DefencePai[i].text = TextIndex.SKILL_272_0;
                else
                    m_DefencePai[i].text = TextIndex.SKILL_270_0;
            }
        }

        m_MyScore.text = PvpUIData.Instance().m_FightScore.ToString();

        // The button label depends on whether m_FightScore is positive, the same test Fight uses
        // before allowing a match.
        if (PvpUIData.Instance().m_FightScore <= 0)
        {
            m_TiaoZheng.text = TextIndex.PVPBATTLEUI_354_0;
        }
        else
        {
            m_TiaoZheng.text = TextIndex.PVPBATTLEUI_358_0;
        }
    }
    //Update is called once per frame
    void Update()
    {
        // Each branch clears its own flag, so it acts once per raise. Deactivating the object
        // under flag 1 does not stop the rest of this call, so the later branches still run this
        // frame.
        if (PvpUIData.Instance().CheckFlag(1, 0))
        {
            this.transform.gameObject.SetActive(false);
            PvpUIData.Instance().ClearFlag(1, 0);
        }
       
        if (PvpUIData.Instance().CheckFlag(4, 0))
        {
            m_Panel.GetComponent<UIPanel>().alpha = 1f;
            PvpUIData.Instance().ClearFlag(4, 0);

            // Full refresh for flag 4. Deactivating and then reactivating m_Panel makes its
            // children run OnDisable and OnEnable again, and the matchmaking overlay is then
            // closed.
            RefreshLineDefence();
            RefreshScores();
            m_Panel.gameObject.SetActive(false);
            m_Panel.gameObject.SetActive(true);
            m_FindingCancel.SetActive(false);
            m_Finding.SetActive(false);
        }
        // The honour text here uses HeroData's m_RongYu rather than the PvpUIData.m_CurHonor that
        // RefreshScores shows.
        if (PvpUIData.Instance().CheckFlag(128, 0))
        {
            m_HornorTex.text = HeroData.s_heroData.m_RongYu + "/" + PvpUIData.Instance().m_MaxHonor;
            PvpUIData.Instance().ClearFlag(128, 0);
        }
        // While the panel alpha is 0 the flag stays set, so the lineup refresh waits until the
        // panel is visible.
        if (PvpUIData.Instance().CheckFlag(131072, 0) && (m_Panel.GetComponent<UIPanel>().alpha > 0))
        {
            PvpUIData.Instance().ClearFlag(131072, 0);
            RefreshLineDefence();
        }
        // Leaves the level scene and enters LOADING with argument 9; the 16777216 branch below
        // does the same with 8. Both branches raise flag 8192 on LevelUIData.
        if (PvpUIData.Instance().CheckFlag(8388608, 0))
        {
            PvpUIData.Instance().m_LevelUI.ExitLevelScence();
            UIManager.Instance().CloseUI(GAMEUI.UI_LEVEL, false, false);
            UIManager.Instance().CloseUI(GAMEUI.UI_MAIN, false, false);
            GameStateManager.Instance().SetState(GAMESTATE.LOADING, 9);
            PvpUIData.Instance().ClearFlag(8388608, 0);
            LevelUIData.Instance().SetFlag(8192, 1);
        }
        //进入回放
        if (PvpUIData.Instance().CheckFlag(16777216, 0))
        {
            PvpUIData.Instance().m_LevelUI.ExitLevelScence();
            UIManager.Instance().CloseUI(GAMEUI.UI_LEVEL, false, false);
            UIManager.Instance().CloseUI(GAMEUI.UI_MAIN, false, false);
            GameStateManager.Instance().SetState(GAMESTATE.LOADING, 8);
            // m_IsLeft is true only when the recorded attacker's id equals the own role ID.
            BattleManager.Instance().m_IsLeft = ArenaUIData.Instance().m_RecordAttackPlayer.id == HeroData.s_heroData.m_RoleID ? true : false;
            PvpUIData.Instance().ClearFlag(16777216, 0);
            LevelUIData.Instance().SetFlag(8192, 1);
        }
        // If the show and hide cover flags arrive in the same frame, the hide check runs later and
        // wins.
        if (PvpUIData.Instance().CheckFlag(2097152, 0))
        {
            PvpUIData.Instance().ClearFlag(2097152, 0);
            m_CoverOnj.SetActive(true);
        }
        if (PvpUIData.Instance().CheckFlag(4194304, 0))
        {
            PvpUIData.Instance().ClearFlag(4194304, 0);
            m_CoverOnj.SetActive(false);
        }
        // The records are refreshed before the panel becomes visible, so rows never show stale
        // data on open.
        if (PvpUIData.Instance().CheckFlag(4096, 0))
        {
            PvpUIData.Instance().ClearFlag(4096, 0);
            RefreshRecord();
            m_RecordsObj.SetActive(true);
        }
        if (PvpUIData.Instance().CheckFlag(8192, 0))
        {
            PvpUIData.Instance().ClearFlag(8192, 0);
            m_RecordsObj.SetActive(false);
        }
        // Flag 8 shows the cancel button and flag 16 hides it; flag 16 is checked later, so it
        // wins if both are set.
        if (PvpUIData.Instance().CheckFlag(8, 0))
        {
            PvpUIData.Instance().ClearFlag(8, 0);
            m_FindingCancel.gameObject.SetActive(true);

        }
        if (PvpUIData.Instance().CheckFlag(16, 0))
        {
            PvpUIData.Instance().ClearFlag(16, 0);
            m_FindingCancel.gameObject.SetActive(false);
        }
        if (PvpUIData.Instance().CheckFlag(64, 0))
        {
            PvpUIData.Instance().ClearFlag(64, 0);
            m_Finding.gameObject.SetActive(false);
        }
    }


    /// <summary>
    /// Fills up to ten rows from m_Records and hides the rest, including the labels for win or lose
    /// and the elapsed time.
    /// </summary>
    void RefreshRecord()
    {
        for (int i = 0; i < RECORD_COUNT; i++)
        {
            if (i < PvpUIData.Instance().m_Records.Length)
            {
                m_RecordObj[i].SetActive(true);
                m_RecordHead[i].spriteName = PvpUIData.Instance().m_Records[i].Icon.ToString();
                m_RecordLevel[i].text = PvpUIData.Instance().m_Records[i].Level.ToString();
                m_RecordName[i].text = PvpUIData.Instance().m_Records[i].Name.ToString();
                m_RecordPlay[i].name = PvpUIData.Instance().m_Records[i].videoId;
                m_RecordShare[i].name = PvpUIData.Instance().m_Records[i].videoId;
                // Only BattleResult 2 shows the win mark; any other value shows the lose mark.
                if (PvpUIData.Instance().m_Records[i].BattleResult== 2)
                {
                    m_RecordWin[i].SetActive(true);
                    m_RecordLose[i].SetActive(false);
                }
                else
                {
                    m_RecordWin[i].SetActive(false);
                    m_RecordLose[i].SetActive(true);
                }
                // Elapsed seconds are the ticks between the epoch passed through
                // CurrentTimeZone.ToLocalTime and DateTime.Now, divided by 10,000,000 ticks per
                // second, minus the record's Time divided by 1000. For example, 7,260 seconds
                // becomes 121 minutes after the division by 60.
                DateTime startTime = TimeZone.CurrentTimeZone.ToLocalTime(new System.DateTime(1970, 1, 1));
                DateTime dt = System.DateTime.Now;
                long minutes = (dt.Ticks - startTime.Ticks) / 10000000 - PvpUIData.Instance().m_Records[i].Time / 1000;
               
                minutes = minutes / 60;
                // A record stamped later than the local clock would go negative, so it is clamped
                // to 0 minutes.
                if (minutes < 0)
                    minutes = 0;

                // Anything over 1440 minutes shows whole days, over 60 shows whole hours, and
                // otherwise minutes. For example, 1500 gives 1 day, 125 gives 2 hours, and exactly
                // 60 stays 60 minutes.
                if (minutes > 24 * 60)
                {
                    m_RecordTime[i].text = (minutes / (24 * 60)).ToString() + TextIndex.ARENAUI_400_0;
                }
                else if (minutes > 60)
                {
                    m_RecordTime[i].text = (minutes / 60).ToString() + TextIndex.ARENAUI_404_0;
                }
                else
                {
                    m_RecordTime[i].text = minutes.ToString() + TextIndex.ARENAUI_408_0;
                }

                
            }
            else
            {
                m_RecordObj[i].SetActive(false);
            }
        }
    }

}
