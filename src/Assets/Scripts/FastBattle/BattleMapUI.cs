/*
 * Drives the battle-map HUD by polling flags on the BattleMap singleton. Each frame, Update checks
 * a flag, clears it, and copies the matching BattleMap values into labels, sprites and tweens.
 * Start finds every widget by its child path under "Context". It also attaches BattleMapAFlag,
 * GameJoystick and BattleMapSkill components at runtime and wires the click handlers. It then
 * hides the context and raises the four score flags, so the first Update fills the score labels.
 * OnEnable and OnDisable switch chat to the battle-map channel and back, and s_BattleMapUI exposes
 * the live instance to other code.
 */
using System;
using wargulch;
using UnityEngine;

public class BattleMapUI : MonoBehaviour
{
	/// <summary>
	/// Number of rank rows on the detail panel: Start looks up Rank1 to Rank10, and the detail loop
	/// hides rows beyond the received rankItems count.
	/// </summary>
	private const int MAX_RANK = 10;
	public GameObject m_Context;
	private UIPanel m_Panel;

	public GameObject m_Reses;
	public GameObject m_SpeechObj;
	public GameObject m_SpeechBtn;
	public UISprite m_MyRes;
	public UISprite m_OtherRes;
	public UILabel m_MyResPoint;
	public UILabel m_MyResCount;
	public UILabel m_OtherResPoint;
	public UILabel m_OtherResCount;
	public TweenScale m_MyResTween;
	public TweenScale m_OtherResTween;
	
	public GameObject m_MiniMap;
	public GameObject m_Pad;
	public UILabel m_Timer;
	public UILabel m_Timer2;
	public TweenScale m_TimerScale;
	
	public GameObject m_Result;
	public GameObject m_ResultWin;
	public GameObject m_ResultFail;
	public GameObject m_Detail;

	public GameObject m_ResultContinue;
	public UILabel m_KillNum;
	public UILabel m_GongXun;
	public GameObject m_DetailButton;

	/// <summary>
	/// Parallel arrays indexed by rank row: entry i of each belongs to the child "Rank(i+1)".
	/// </summary>
	public GameObject[] m_Ranks = new GameObject[MAX_RANK];
	public UILabel[] m_Names = new UILabel[MAX_RANK];
	public UILabel[] m_Kills = new UILabel[MAX_RANK];
	public UILabel[] m_Dpses = new UILabel[MAX_RANK];
	
	public GameObject m_MuBiao;
	public UILabel m_MuBiaoTime;
    //UI组
    public GameObject m_BottomLeft;
    public GameObject m_BottomRight;
    public GameObject m_TopRight;

	/// <summary>
	/// Pool of 20 minimap markers. SetActor claims the first one not inUse, and EneterBattle
	/// releases them all. Start fills exactly 20 slots, so this length and that loop must change
	/// together.
	/// </summary>
	public BattleMapAFlag[] m_MapActors = new BattleMapAFlag[20];
	/// <summary>
	/// Resource-point flag sprites Flag1 to Flag5, picked by ID in SetResPoint.
	/// </summary>
	public UISprite[] m_MapFlags = new UISprite[5];
    //MSG UI
    public UIPanel m_MSG;
    public GameObject m_DQMSG;
    public UISprite m_DQHead;
    public UISprite m_DQBar;
    public GameObject m_DQTan;
    public UILabel m_DQStr;
    public UISprite m_DQFlag;
    //kill
    public GameObject m_KillMSG;

    public UISprite m_Head1;
    public UISprite m_Bar1;

    public UISprite m_Head2;
    public UISprite m_Bar2;

    public UILabel m_KillStr;
    public GameObject m_KillTan;
	
	/// <summary>
	/// The three skill buttons, built in Start from Skill1 to Skill3 with Init(1) to Init(3).
	/// </summary>
	private BattleMapSkill[] m_Skills = new BattleMapSkill[3];
    public static BattleMapUI s_BattleMapUI;
    
    public GameObject m_DetailBg;
    
    
	/// <summary>
	/// Fade-in state for the whole context: alpha = curTime / maxTime, so 0.5 s after entering
	/// gives 0.25 and full opacity comes at 2 s.
	/// </summary>
	private bool ShowPanel = false;
	private float curTime;
	private float maxTime = 2f;

	/// <summary>
	/// Last whole second written to the pre-battle countdown, so the text and the pulse tween
	/// change only when the integer value changes.
	/// </summary>
	private int m_LastTime = 15;
    /// <summary>
    /// Remaining display time of the current kill or capture banner, in real seconds; curShowTime
    /// is the real time of the previous frame, used to measure each step.
    /// </summary>
    public float ShowMsgTime = 1.5f;
    private bool showMsg = false;
    public float curShowTime = 0;

    /// <summary>
    /// Rewinds the tween and re-enables it so it plays again from the start; used for the score pop
    /// and the countdown pulse.
    /// </summary>
    public void RestTween(TweenScale _tween)
	{
		_tween.ResetToBeginning();
		_tween.enabled = true;
	}
	/// <summary>
	/// Runs on Flag_EnterScene: hides the bottom-left and top-right groups and the skill buttons.
	/// It also frees every minimap marker so SetActor can hand them out again.
	/// </summary>
	void EneterBattle()
	{
        m_BottomLeft.SetActive(false);
        m_TopRight.SetActive(false);

		for(int i=0;i<m_Skills.Length;i++)
		{
			m_Skills[i].gameObject.SetActive(false);
		}
		for (int i=0;i<m_MapActors.Length;i++)
		{
			if (m_MapActors[i]!=null)
			{
				m_MapActors[i].inUse = false;
				m_MapActors[i].gameObject.SetActive(false);
			}
		}
	}
	/// <summary>
	/// Only m_BottomLeft is null-checked. When it is still unassigned, for example on an OnEnable
	/// before Start has resolved the widgets, nothing is done.
	/// </summary>
	void ExitBattle()
	{
        if (m_BottomLeft != null)
        {
            m_BottomLeft.SetActive(true);
            m_TopRight.SetActive(true);
	        for (int i = 0; i < m_Skills.Length; i++)
	        {
	            m_Skills[i].gameObject.SetActive(true);
	            // Skills come back with their cooldowns cleared.
	            m_Skills[i].ClearCD();
	        }
        }
	}
	void OnEnable()
	{
		if (m_MuBiao!=null)
		{
			m_MuBiao.gameObject.SetActive(false);
		}
		if (m_Timer2!=null)
		{
			m_Timer2.gameObject.SetActive(false);
		}

        // The current channel is saved before switching so that OnDisable can put it back.
        ChatUIData.Instance.m_TypeBeforBattleMap = ChatUIData.Instance.m_Type;
        ChatUIData.Instance.m_Type = ChatChannelType.Channel_BattleMapChannel;
        
        this.ExitBattle();
	}
    private void OnDisable()
    {
        ChatUIData.Instance.m_Type = ChatUIData.Instance.m_TypeBeforBattleMap;
    }
	// Use this for initialization
	void Start ()
	{
	    s_BattleMapUI = this;
		// Every lookup below uses a fixed child path; a renamed or moved child makes Start fail
		// with a null reference at that line.
		m_Context = transform.FindChild("Context").gameObject;
		m_Panel = m_Context.GetComponent<UIPanel>();
		// Starting at zero alpha lets the Flag_EnterBattle fade in Update begin from invisible.
		m_Panel.alpha = 0f;

	    m_BottomLeft = m_Context.transform.FindChild("BottomLeft").gameObject;
        m_BottomRight = m_Context.transform.FindChild("BottomRight").gameObject;
        m_TopRight = m_Context.transform.FindChild("TopRight").gameObject;


        m_Reses = m_Context.transform.FindChild("TopCenter/Reses").gameObject;
        m_SpeechObj = m_Context.transform.FindChild("TopCenter/Speech").gameObject;
        m_SpeechBtn = m_Context.transform.FindChild("BottomRight/SpeechBtn").gameObject;
    

		m_MyRes = m_Reses.transform.FindChild("MY/Res").GetComponent<UISprite>();
		m_OtherRes = m_Reses.transform.FindChild("Other/Res").GetComponent<UISprite>();
		m_MyResPoint = m_Reses.transform.FindChild("MY/Points/Count").GetComponent<UILabel>();
		m_MyResCount = m_Reses.transform.FindChild("MY/Res/Count").GetComponent<UILabel>();
		m_OtherResPoint = m_Reses.transform.FindChild("Other/Points/Count").GetComponent<UILabel>();
		m_OtherResCount = m_Reses.transform.FindChild("Other/Res/Count").GetComponent<UILabel>();
		m_MyResTween = m_MyResPoint.gameObject.GetComponent<TweenScale>();
		m_OtherResTween = m_OtherResPoint.gameObject.GetComponent<TweenScale>();
        

		m_Timer =  m_Context.transform.FindChild("TopLeft/FightTime").GetComponent<UILabel>();
		m_Timer2 =  m_Context.transform.FindChild("TopCenter/FightTime2").GetComponent<UILabel>();
		m_TimerScale =  m_Timer2.gameObject.GetComponent<TweenScale>();
		
		
		m_MuBiao =  m_Context.transform.FindChild("TopCenter/mubiao").gameObject;
		m_MuBiaoTime =  m_MuBiao.transform.FindChild("FightTime3").GetComponent<UILabel>();

	    m_MSG = m_Context.transform.FindChild("TopCenter/Msg").GetComponent<UIPanel>();
	    //kill MSG
	    m_KillMSG = m_MSG.transform.FindChild("Kill").transform.gameObject;

	    m_Head1 = m_KillMSG.transform.FindChild("Head1").GetComponent<UISprite>();

        m_Bar1 = m_Head1.transform.FindChild("Bar1").GetComponent<UISprite>();

	    m_Head2 = m_KillMSG.transform.FindChild("Head2").GetComponent<UISprite>();

        m_Bar2 = m_Head2.transform.FindChild("Bar1").GetComponent<UISprite>();

	    m_KillTan = m_KillMSG.transform.FindChild("Tan").gameObject;

	    m_KillStr = m_KillMSG.transform.FindChild("KillStr").GetComponent<UILabel>();
        //占领 MSG
	    m_DQMSG = m_MSG.transform.FindChild("zhanLing").transform.gameObject;
        m_DQHead = m_DQMSG.transform.FindChild("Head1").GetComponent<UISprite>();

        m_DQBar = m_DQHead.transform.FindChild("Bar1").GetComponent<UISprite>();

        m_DQTan = m_DQMSG.transform.FindChild("Tan").gameObject;

        m_DQStr = m_DQMSG.transform.FindChild("ZhanStr").GetComponent<UILabel>();

        m_DQFlag = m_DQMSG.transform.FindChild("Flag1").GetComponent<UISprite>();

		m_MiniMap =  m_Context.transform.FindChild("TopRight/MiniMap").gameObject;
		for (int i=0;i<20;i++)
		{
			// Each marker sprite Res1 to Res20 under Bg2 gets a BattleMapAFlag with its UISprite
			// cached, which SetActor later recolours.
			m_MapActors[i] = m_MiniMap.transform.FindChild("Bg2/Res"+(i+1)).gameObject.AddComponent<BattleMapAFlag>();
			m_MapActors[i].m_sprite = m_MapActors[i].gameObject.GetComponent<UISprite>();
		}
		for (int i=0;i<5;i++)
		{
			m_MapFlags[i] = m_MiniMap.transform.FindChild("Bg2/Flag"+(i+1)).gameObject.GetComponent<UISprite>();
		}
		
		m_Pad = m_Context.transform.FindChild("BottomLeft/Pad").gameObject;
		m_Pad.AddComponent<GameJoystick>();
		for (int i = 0; i < 3; i++)
	    {
		    m_Skills[i] = m_Context.transform.FindChild("BottomRight/Skills/Skill" + (i+1)).gameObject.AddComponent<BattleMapSkill>();
		    // Init receives 1 to 3; Update later matches m_SkillId against
		    // BattleMap.m_RestSkillID.
		    m_Skills[i].Init(i+1);
	    }
		
		
		m_Result = m_Context.transform.FindChild("Center/Result").gameObject;		
		m_ResultWin = m_Result.transform.FindChild("Result/Win").gameObject;
		m_ResultFail = m_Result.transform.FindChild("Result/Fail").gameObject;
		
		m_Detail = m_Result.transform.FindChild("Panel").gameObject;
		m_ResultContinue = m_Result.transform.FindChild("Continue").gameObject;
		m_KillNum = m_Result.transform.FindChild("KillNum").GetComponent<UILabel>();
		m_GongXun = m_Result.transform.FindChild("gongxunCount").GetComponent<UILabel>();
		m_DetailButton = m_Result.transform.FindChild("DetailB").gameObject;
		
		m_DetailBg = m_Detail.transform.FindChild("BG").gameObject;

		for (int i=0;i<MAX_RANK;i++)
		{
		    m_Ranks[i] = m_Detail.transform.FindChild("Rank" + (i + 1)).gameObject;
		    m_Names[i] = m_Ranks[i].transform.FindChild("Name").GetComponent<UILabel>();
		    m_Kills[i] = m_Ranks[i].transform.FindChild("Kill").GetComponent<UILabel>();
		    m_Dpses[i] = m_Ranks[i].transform.FindChild("dps").GetComponent<UILabel>();
		}
		
		UIEventListener.Get(this.m_ResultContinue).onClick = OnCloseReuslt;
		UIEventListener.Get(this.m_DetailButton).onClick = OnOpenDetail;
		UIEventListener.Get(this.m_DetailBg).onClick = OnCloseDetail;
		UIEventListener.Get(m_SpeechBtn).onPress = OnPressSpeechButton;
		
		// The context stays hidden until Update sees Flag_EnterBattle.
		m_Context.gameObject.SetActive(false);
		
		// The detail flag is cleared so the rank panel does not open on its own. The four score
		// flags are set so the first Update writes the current scores.
		BattleMap.Instance().ClearFlag(BattleMap.Flag_ShowDetail);
		BattleMap.Instance().SetFlag(BattleMap.Flag_SetMyResCount);
		BattleMap.Instance().SetFlag(BattleMap.Flag_SetMyResPoint);
		BattleMap.Instance().SetFlag(BattleMap.Flag_SetOtherResPoint);
		BattleMap.Instance().SetFlag(BattleMap.Flag_SetOtherResCount);
		
		// The recorder is kept on ChatUIData, so it is created once and later instances reuse it;
		// its finished buffers go to VoiceSendReady.
		if(null == ChatUIData.Instance.m_Record)
		{
			ChatUIData.Instance.m_Record = USpeeker.GetInstance();
			ChatUIData.Instance.m_Record.onSendBuffer = ChatUIData.Instance.VoiceSendReady;
		}
	}
	
	/// <summary>
	/// Hold-to-talk: pressing prepares a voice send, and releasing ends the recording.
	/// </summary>
	private void OnPressSpeechButton(GameObject button, bool bPress)
	{
		AudioManager.Instance().PlayUIAudio("ButtonOK");
		
		if(bPress)
		{
			ChatUIData.Instance.VoiceSendPrepare();	
		}
		else
		{
			ChatUIData.Instance.m_Record.EndRecord();
		}
	}
	
	private void OnCloseReuslt(GameObject g)
	{
		AudioManager.Instance().PlayUIAudio("ButtonOK");
		
		this.m_Result.gameObject.SetActive(false);
		// Closing the result hands exit control to BattleManager through s_ExitGame.
		BattleManager.s_ExitGame = ExitType.EXITMAP;
	}
	private void OnOpenDetail(GameObject g)
	{
		AudioManager.Instance().PlayUIAudio("ButtonOK");
		
		// The panel is not shown here; Update reacts to the flag and fills the rank rows.
		BattleMap.Instance().SetFlag(BattleMap.Flag_ShowDetail);
	}
	private void OnCloseDetail(GameObject g)
	{
		AudioManager.Instance().PlayUIAudio("ButtonOK");
		
		this.m_Detail.gameObject.SetActive(false);
	}
	void OnDestory()
	{
        s_BattleMapUI = null;
	}

    /// <summary>
    /// An actor that has no marker takes the first free one from the pool. One that already has a
    /// marker keeps it, and only its sprite is reset. The sprite is "t1" for the hero, "t3" for
    /// teammates and "t2" for enemies, and the actor then places itself through SetMiniMapFlag.
    /// </summary>
    public void SetActor(FightActor _actor,bool isSameTeam=true)
	{
        if (null == _actor.m_MiniMapFlag)
        {
            for (int iterIndex = 0; iterIndex < m_MapActors.Length; iterIndex++)
            {
                if (!m_MapActors[iterIndex].inUse)
                {
                    m_MapActors[iterIndex].inUse = true;
                    _actor.m_MiniMapFlag = m_MapActors[iterIndex];
                    break;
                }
            }
        }


		if (isSameTeam)
		{
		    if (_actor == BattleMap.Instance().m_Hero) _actor.m_MiniMapFlag.m_sprite.spriteName = "t1";
		    else _actor.m_MiniMapFlag.m_sprite.spriteName = "t3";
		}
		else
		    _actor.m_MiniMapFlag.m_sprite.spriteName = "t2";

        _actor.SetMiniMapFlag();
	}
	

	public void SetResPoint(ResPoint _actor,int _ID)
	{
		// _ID indexes m_MapFlags, so it must be from 0 to 4.
		_actor.SetFlag(m_MapFlags[_ID],_ID);
	}
	
	void Update()
	{
		if (m_SpeechObj != null)
		{
			if(ChatUIData.Instance.m_Record != null)
			{
				// The speech indicator shows while the recorder is processing or an encode is
				// running.
				m_SpeechObj.SetActive(ChatUIData.Instance.m_Record.bProcessing || EncodeProcesser.bStartProcess);
			}
			else
			{
				m_SpeechObj.SetActive(false);
			}
		}

        //show MSG
	    if (BattleMap.Instance().CheckFlag(BattleMap.Flag_Msg))
	    {
	        // A new message restarts a 1.5 s banner from zero alpha; the kind of banner is chosen
	        // by m_MSGTYPE.
	        BattleMap.Instance().ClearFlag(BattleMap.Flag_Msg);
	        showMsg = true;
            ShowMsgTime = 1.5f;
            curShowTime = Time.realtimeSinceStartup;
            this.m_MSG.alpha = 0f;
            // Type 1 is a capture banner. A role whose camp differs from the hero's team gets red
            // bar, flag f2 and red text; the hero's own camp gets Blue, f1 and green.
            if (BattleMap.Instance().m_MSGTYPE == 1)
            {
                m_KillMSG.SetActive(false);
                m_DQMSG.SetActive(true);
                m_DQHead.spriteName = BattleMap.Instance().m_ResMsg.robRoleItem.icon.ToString();
                m_DQBar.spriteName = BattleMap.Instance().m_ResMsg.robRoleItem.campType != BattleMap.Instance().m_HeroTeam ? "redBg" : "Blue";
                m_DQFlag.spriteName = BattleMap.Instance().m_ResMsg.robRoleItem.campType != BattleMap.Instance().m_HeroTeam ? "f2" : "f1";
                m_DQStr.color = BattleMap.Instance().m_ResMsg.robRoleItem.campType != BattleMap.Instance().m_HeroTeam? Color.red : Color.green;
                m_DQStr.text = BattleMap.Instance().m_ResMsg.robRoleItem.roleName + TextIndex.BATTLEFIGHT_DQ;

            }
            // Type 2 is a kill banner, coloured by the same camp rule.
            if (BattleMap.Instance().m_MSGTYPE == 2)
            {
                m_KillMSG.SetActive(true);
                m_DQMSG.SetActive(false);

                if (BattleMap.Instance().m_KillMsg.winner != null)
                {
                    m_Head1.spriteName = BattleMap.Instance().m_KillMsg.winner.icon.ToString();
                    m_Bar1.spriteName = BattleMap.Instance().m_KillMsg.winner.campType != BattleMap.Instance().m_HeroTeam ? "redBg" : "Blue";
                    m_KillStr.color = BattleMap.Instance().m_KillMsg.winner.campType != BattleMap.Instance().m_HeroTeam ? Color.red : Color.green;
                }
                if (BattleMap.Instance().m_KillMsg.loser != null)
                {
                    m_Head2.spriteName = BattleMap.Instance().m_KillMsg.loser.icon.ToString();
                    m_Bar2.spriteName = BattleMap.Instance().m_KillMsg.loser.campType != BattleMap.Instance().m_HeroTeam ? "redBg" : "Blue";
                }
                // The kill text is rebuilt only when both winner and loser are present; otherwise
                // the label keeps its previous text.
                if (BattleMap.Instance().m_KillMsg.loser != null && BattleMap.Instance().m_KillMsg.winner != null)
                {
                    m_KillStr.text = BattleMap.Instance().m_KillMsg.winner.roleName + TextIndex.BATTLEFIGHT_KIll + BattleMap.Instance().m_KillMsg.loser.roleName;
                }
                
            }
            
	    }
	    if (showMsg)
	    {
            // Real time is used, so the banner timing ignores Time.timeScale.
            float curTime = Time.realtimeSinceStartup - curShowTime;
            curShowTime = Time.realtimeSinceStartup;
            if (ShowMsgTime <= 0)
	        {
	            showMsg = false;
                m_MSG.alpha = 0;
	        }
	        else
	        {
	            ShowMsgTime -= curTime;
	            // While more than 1 s remains (the first 0.5 s), alpha ramps up as (1.5 - t) * 2;
	            // at t = 1.25 that gives 0.5. After that alpha holds at 1 until the time runs out
	            // and the banner is hidden.
	            if (ShowMsgTime > 1f)
	            {
	                float tempA = 1.5f - ShowMsgTime;
                    m_MSG.alpha = tempA * 2;
	            }
                else m_MSG.alpha = 1;
	        }
	    }


		if (BattleMap.Instance().CheckFlag(BattleMap.Flag_TimeOfskill))
		{
			BattleMap.Instance().ClearFlag(BattleMap.Flag_TimeOfskill);
			for (int i = 0; i < 3; i++)
			{
				// Only the first skill whose id matches m_RestSkillID gets its cooldown reset.
				if (m_Skills[i].m_SkillId == BattleMap.Instance().m_RestSkillID)
				{
					m_Skills[i].ReSetCD();
					break;
				}
			}
			
		}




		if (BattleMap.Instance().CheckFlag(BattleMap.Flag_EnterBattle))
		{
			BattleMap.Instance().ClearFlag(BattleMap.Flag_EnterBattle);
			m_Context.gameObject.SetActive(true);
			ShowPanel = true;
			curTime = 0;
		}
		//比分
		if (BattleMap.Instance().CheckFlag(BattleMap.Flag_SetMyResPoint))
		{
			BattleMap.Instance().ClearFlag(BattleMap.Flag_SetMyResPoint);
			m_MyResPoint.text = BattleMap.Instance().m_myResPoint+"";
			RestTween(m_MyResTween);
		}
		if (BattleMap.Instance().CheckFlag(BattleMap.Flag_SetOtherResPoint))
		{
			BattleMap.Instance().ClearFlag(BattleMap.Flag_SetOtherResPoint);
			m_OtherResPoint.text = BattleMap.Instance().m_otherResPoint+"";		
			RestTween(m_OtherResTween);
			
		}
		
		//资源
		if (BattleMap.Instance().CheckFlag(BattleMap.Flag_SetMyResCount))
		{
			BattleMap.Instance().ClearFlag(BattleMap.Flag_SetMyResCount);
			// NGUI colour markup colours the count green. The bar width is 18 plus a share of 102
			// in integer maths: count 50 of max 200 gives 18 + 5100 / 200 = 43 px, and a full bar
			// is 120 px.
			m_MyResCount.text = "[00ff00]" + BattleMap.Instance().m_myResCount+"[-]/"+BattleMap.Instance().m_MaxScore;
			m_MyRes.width = 18+102*BattleMap.Instance().m_myResCount/BattleMap.Instance().m_MaxScore;
		}
		if (BattleMap.Instance().CheckFlag(BattleMap.Flag_SetOtherResCount))
		{
			BattleMap.Instance().ClearFlag(BattleMap.Flag_SetOtherResCount);
			m_OtherResCount.text = "[ff0000]" +BattleMap.Instance().m_otherResCount+"[-]/"+BattleMap.Instance().m_MaxScore;
			m_OtherRes.width = 18+102*BattleMap.Instance().m_otherResCount/BattleMap.Instance().m_MaxScore;
		}

		
		// The objective panel and the countdown label share the top centre, so showing one hides
		// the other.
		if (BattleMap.Instance().CheckFlag(BattleMap.Flag_ShowMuBiao))
		{
			m_MuBiao.SetActive(true);
			m_Timer2.gameObject.SetActive(false);
			BattleMap.Instance().ClearFlag(BattleMap.Flag_ShowMuBiao);
		}
		
		
		float DeltaTime;
		if (BattleMap.Instance().m_BattleTime>0) //战斗总计时
		{
			// The battle clock counts down by real elapsed time, stored back into m_BattleRealTime
			// each frame, so it keeps pace even if the time scale changes.
			DeltaTime = Time.realtimeSinceStartup - BattleMap.Instance().m_BattleRealTime;
			BattleMap.Instance().m_BattleRealTime = Time.realtimeSinceStartup;
			BattleMap.Instance().m_BattleTime -= DeltaTime;
		}
		if (BattleMap.Instance().CheckFlag(BattleMap.Flag_StartBattle))
		{
			// At zero the clock shows "--:--" and the start flag is cleared, so the label stops
			// updating.
			if (BattleMap.Instance().m_BattleTime<=0)
			{
				BattleMap.Instance().ClearFlag(BattleMap.Flag_StartBattle);
				m_Timer.text = "--:--";
			}
			else
			{
				m_Timer.text = BattleUI.GetRoundTimeTxt(BattleMap.Instance().m_BattleTime);
			}
		}
		
		
		
		if (BattleMap.Instance().CheckFlag(BattleMap.Flag_Result))
		{
			// The flag is left set while a battle scene is active, so the result panel opens on
			// the first frame after it ends.
			if (SceneManager.Instance().IsInBattle())
				return;

			BattleMap.Instance().ClearFlag(BattleMap.Flag_Result);						
			
			m_Result.gameObject.SetActive(true);
			m_KillNum.text = BattleMap.Instance().m_Resultresp.killNum.ToString();
			m_GongXun.text = BattleMap.Instance().m_Resultresp.merit.ToString();
			// warResult 2 means a win; any other value shows the fail panel.
			if (BattleMap.Instance().m_Resultresp.warResult==2) //胜利！2为获胜
			{
				m_ResultWin.SetActive(true);
				m_ResultFail.SetActive(false);
			}
			else
			{
				m_ResultWin.SetActive(false);
				m_ResultFail.SetActive(true);
			}
		}
		
		if (BattleMap.Instance().CheckFlag(BattleMap.Flag_ShowDetail))
		{
			BattleMap.Instance().ClearFlag(BattleMap.Flag_ShowDetail);						
			
			m_Detail.gameObject.SetActive(true);

		    for (int i = 0; i < MAX_RANK; i++)
		    {
		        // Rows past the received rank count are hidden. Filled rows are green for the
		        // hero's camp and red for the other camp.
		        if (i >= BattleMap.Instance().m_Detailresp.rankItems.Count)
		        {
		            m_Ranks[i].gameObject.SetActive(false);
		        }
		        else
		        {
		            WarGulchRankItem curResultData = BattleMap.Instance().m_Detailresp.rankItems[i];
		            m_Ranks[i].gameObject.SetActive(true);
		            m_Names[i].text = curResultData.roleName;
		            m_Kills[i].text = curResultData.killNum.ToString();
		            m_Dpses[i].text = curResultData.hurtTotal.ToString();
		            if (curResultData.camp == BattleMap.Instance().m_HeroTeam)
		            {
		                m_Names[i].color = Color.green;
		                m_Kills[i].color = Color.green;
		                m_Dpses[i].color = Color.green;
		            }
		            else
		            {
		                m_Names[i].color = Color.red;
		                m_Kills[i].color = Color.red;
		                m_Dpses[i].color = Color.red;
		            }
		        }
		    }
		}
		
		
		
		
		// The pre-battle countdown uses scaled Time.deltaTime, unlike the battle clock. The cast
		// truncates, so 9.7 s shows as 9. Once it reaches zero, m_BattleStart turns true and this
		// block stops running.
		if (!BattleMap.Instance().m_BattleStart)
		{
			BattleMap.Instance().m_FightTime -=Time.deltaTime;
			int nowTime = (int)BattleMap.Instance().m_FightTime;
			if (m_LastTime != nowTime)
			{
				m_LastTime = nowTime;
				RestTween(m_TimerScale);
				m_MuBiaoTime.text = m_Timer2.text = nowTime.ToString();
			}
			if (BattleMap.Instance().m_FightTime<=0)				
			{
				m_Timer2.gameObject.SetActive(false);
				m_MuBiao.gameObject.SetActive(false);
				
				BattleMap.Instance().m_BattleStart = true;
			}
			
			
			// An active objective panel always wins over the countdown label.
			if (m_MuBiao.activeInHierarchy)
			{
				m_Timer2.gameObject.SetActive(false);
			}
		}
		if (BattleMap.Instance().CheckFlag(BattleMap.Flag_NearEnd))
		{
			BattleMap.Instance().ClearFlag(BattleMap.Flag_NearEnd);
			// Near the end the countdown label reappears unless the fight time has already run
			// out.
			if (BattleMap.Instance().m_FightTime<=0f)
			{
				m_Timer2.gameObject.SetActive(false);
				m_MuBiao.gameObject.SetActive(false);
			}
			else
			m_Timer2.gameObject.SetActive(true);
			if (m_MuBiao.activeInHierarchy)
			{
				m_Timer2.gameObject.SetActive(false);
			}
		}
		if (BattleMap.Instance().CheckFlag(BattleMap.Flag_EnterScene))
		{
			BattleMap.Instance().ClearFlag(BattleMap.Flag_EnterScene);
			EneterBattle();
		}
		if (BattleMap.Instance().CheckFlag(BattleMap.Flag_ExitScene))
		{
			BattleMap.Instance().ClearFlag(BattleMap.Flag_ExitScene);
			ExitBattle();
		}
		
		// Fades the context in over maxTime seconds after Flag_EnterBattle.
		if (ShowPanel)
		{
			curTime += Time.deltaTime;
			if (curTime>=maxTime)
			{
				m_Panel.alpha = 1;
				ShowPanel = false;
			}
			else
			{
				float nAlpha = curTime/maxTime;
				m_Panel.alpha = nAlpha;
			}
		}
	}
}
