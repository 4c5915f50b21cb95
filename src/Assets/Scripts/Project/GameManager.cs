/*
 * Acts as the game's root MonoBehaviour: static Init wires up audio, the main camera, network
 * message registration and quality settings, then starts loading the shared asset bundle, and
 * NorifyShareAssetLoaded moves the game toward the LOGIN state. Each frame, Update and LateUpdate
 * drive the other managers, feed queued broadcast notices to two lazily created panels, and let
 * GameStateManager apply any state change requested earlier. On pause it turns pending reminders
 * into one encoded string for the platform's local notifications, and on resume it clears them.
 * Logout teardown runs through registered callbacks, and tutorial progress is reported to the
 * server as steps that only ever increase.
 */
using UnityEngine;
using System.Collections;
using System;
using System.Collections.Generic;

public class GameManager : MonoBehaviour 
{
    /// <summary>
    /// Set only by Init, and only when still empty, so Instance() returns null until Init has run
    /// once.
    /// </summary>
    private static GameManager _instance;
    public UITexture m_Splash;
    public GameObject m_Fire;
    public GameObject m_Version;

    private bool allDataLoaded = false;
    public static int s_ServerCodeVersion = 3;
    public static bool s_InFirstGuide = false; //新手引导优先状态， 不显示下载等界面
    public static int s_FirstGuideStep = 0;
    
    /// <summary>
    /// Holds 1.5 until Init overwrites it with the screen aspect ratio minus 1.5.
    /// </summary>
    public static float s_Screenfield = 1.5f;
    public static bool s_ShowHuoDong = true;
    public static bool s_LowMemory = false;  //安卓2G内存以下限制内存占用
    public static bool s_BossEffect = true;
	/// <summary>
	/// Every item here is updated every frame by UpdateNotice, even while the top and bottom queues
	/// are paused.
	/// </summary>
	public static NList<NoticeItem> s_BroadCastNList = new NList<NoticeItem>();
	/// <summary>
	/// The top and bottom lists are FIFO queues: UpdateNotice hands at most one message per frame
	/// from each to its panel.
	/// </summary>
	public static NList<string> s_TopBroadList = new NList<string>();
	public static NList<string> s_DownBroadList = new NList<string>();
	public static ServerNoctice s_TopNotice;
	public static ServerNoctice s_DownNotice;
    /// <summary>
    /// sRealTime is the realtime stamp of the last cooldown step; set it together with
    /// sCreateBuildCD when a cooldown starts, or the first step subtracts all the time since the
    /// previous stamp.
    /// </summary>
    public static float sRealTime=0f;
    public static float sCreateBuildCD=0f;
    public long m_roleCreateTime = 0;
    public int m_serverOpenedDays = 0;  
    public static bool IsUpdate=false;//主界面秒数更新
	/// <summary>
	/// Only the first call stores the singleton, but every call reruns the rest of the setup
	/// against that stored instance. The camera lookup by the "MainCamera" tag must find an object,
	/// and message registration runs before any network use; the shared bundle load comes last,
	/// once everything it may trigger is wired.
	/// </summary>
	public static void Init(Component _Mgr, Hashtable _DownLoadList, GameObject splash , GameObject fire, GameObject version)
	{
		if ( _instance == null )
			_instance = _Mgr as GameManager;
		ResManager.s_DownLoadedData = _DownLoadList;
        AudioManager.Instance().Init();
        CameraManager.Instance().m_Camera = GameObject.FindGameObjectWithTag("MainCamera").GetComponent<Camera>();
        // These bit operations remove layers 12 and 5 from the camera's culling mask and add layer
        // 9, and repeating them leaves the mask unchanged.
        CameraManager.Instance().m_Camera.cullingMask &= ~(1 << 12);
        CameraManager.Instance().m_Camera.cullingMask &= ~(1 << 5);   
        CameraManager.Instance().m_Camera.cullingMask |= (1 << 9); 
        Xft.XffectComponent.s_MyGameCamera = CameraManager.Instance().m_Camera;
        _instance.m_Splash = splash.GetComponentInChildren<UITexture>();
        _instance.m_Fire = fire;
        _instance.m_Version = version;
        ClientMessageInit.InitializeClientNetProtoBuf();
        ServerMessageInit.InitializeServerNetProtoBuf(); //以后所有服务器消息注册都放在这里     
        // For example, a 1920x1080 screen gives 1.778 - 1.5 ≈ 0.278, and a 4:3 screen gives about
        // -0.167.
        s_Screenfield = Screen.width * 1.0f / Screen.height - 1.5f;
		QulitySetter.GetSavedQulity();
		QulitySetter.InitQulitySet();

        ResManager.Instance().LoadSharedAssetBundle();
	}
    public static GameManager Instance()
    {
        return _instance;
    }
	public void OnDisable () 
	{
		// destruction singleton pattern
		NetManger.Relase();
	}
    /// <summary>
    /// Reached once the shared bundle is ready, and goes straight on to the login state.
    /// </summary>
    public void NorifyShareAssetLoaded()
    {
        EnterGame();
    }
	/// <summary>
	/// Marks loading as complete and lets the HTTP manager handle messages again.
	/// </summary>
	public void NotifyAllDataLoaded()
	{
		allDataLoaded = true;
        NetManger.Instance().GetHttpManager().SetBlockMsgHandle(false);
	}
	/// <summary>
	/// SetState only queues LOGIN; the switch and its UI happen in the next ApplyStateModify, which
	/// LateUpdate calls. Unloading unused assets and collecting garbage here frees what startup
	/// loading left behind.
	/// </summary>
	public static void EnterGame()
	{
        GameStateManager.Instance().SetState(GAMESTATE.LOGIN);
        Resources.UnloadUnusedAssets();
        System.GC.Collect();
    }
    /// <summary>
    /// The splash is shown or hidden through the parent of its texture, and the version object is
    /// hidden on every call.
    /// </summary>
    public void ShowSplash( bool bShow , bool bShowFire = false , int layer = 20)
    {
        m_Splash.transform.parent.gameObject.SetActive(bShow);
        m_Fire.transform.gameObject.SetActive(bShowFire);
        m_Version.transform.gameObject.SetActive(false);
    }
	public void NotifyTextureLoaded()
	{
        m_Splash.gameObject.SetActive(true);
	}
    /// <summary>
    /// Empties all three notice lists and calls Release on any existing panel; the static
    /// references are kept, so UpdateNotice will not create new panels afterwards.
    /// </summary>
    public void ClearNotice()
    {
        s_DownBroadList.Clear();
        s_TopBroadList.Clear();
        s_BroadCastNList.Clear();
        if (s_TopNotice != null)
        {
            s_TopNotice.Release();
        }
        if (s_DownNotice != null)
        {
            s_DownNotice.Release();
        }
    }

	/// <summary>
	/// Top and bottom notices stay queued during login loading and while the first guide runs. Each
	/// panel is built from the same notice prefab the first time its queue has content, with
	/// Init(0) for the top and Init(1) for the bottom. A message is dequeued only when its panel
	/// reports isIdle, so messages play one after another.
	/// </summary>
	public void UpdateNotice()
	{
		for (int i=0; i <s_BroadCastNList.size;i++)
		{
			s_BroadCastNList[i].Update();
		}
        if(GameStateManager.s_CurGameState == GAMESTATE.LOADING && LoadingUIData.Instance().m_curLoadingType==LOADING_TYPE.LOADING_LOGIN)
        {
            return;
        }
        if (s_InFirstGuide)
		{
			return;
		}
       
        if (s_TopBroadList.size > 0)
        {
            if (s_TopNotice == null)
            {
                object resNotice = ResManager.Instance().LoadUIDataAssetBundleImmediately(TextManager.GetUIDataPath("UI/UIData/UI_NoticePanel"));
                GameObject goNotice = GameObject.Instantiate(resNotice as GameObject) as GameObject;
                s_TopNotice = goNotice.AddComponent<ServerNoctice>();
                s_TopNotice.Init(0);
            }
            if (s_TopNotice.isIdle)
            {
                s_TopNotice.AddInfo(s_TopBroadList[0]);
                s_TopBroadList.RemoveAt(0);
            }
        }
        if (s_DownBroadList.size > 0)
        {
            if (s_DownNotice == null)
            {
                object resNotice = ResManager.Instance().LoadUIDataAssetBundleImmediately(TextManager.GetUIDataPath("UI/UIData/UI_NoticePanel"));
                GameObject goNotice = GameObject.Instantiate(resNotice as GameObject) as GameObject;
                s_DownNotice = goNotice.AddComponent<ServerNoctice>();
                s_DownNotice.Init(1);
            }
            if (s_DownNotice.isIdle)
            {
                s_DownNotice.AddInfo(s_DownBroadList[0]);
                s_DownBroadList.RemoveAt(0);
            }
        }
    }
    /// <summary>
    /// A reuse pool of reminders: entries are never removed, only marked unused by ClearRemind and
    /// then overwritten by the next AddRemindItem call.
    /// </summary>
    List<Remind> mRemindStr = new List<Remind> ();
    /// <summary>
    /// The time is truncated to whole seconds, and unlike the int overload a zero time is still
    /// stored. The first unused entry is reused; otherwise a new one is appended.
    /// </summary>
    public void AddRemindItem(float sendTime, string dec)
    {
        if (mRemindStr.Count == 0)
        {
            mRemindStr.Add(new Remind((int)sendTime,dec));
        }
        else
        {
            for(int i = 0; i < mRemindStr.Count; i++)
            {
                if(!mRemindStr[i].useing)
                {
                    mRemindStr[i].Update((int)sendTime,dec);
                    return;
                }
            }
            mRemindStr.Add(new Remind((int)sendTime,dec));
        }
    }
    /// <summary>
    /// Keeps the Remind objects for reuse and only marks them free, so SortRemind skips them.
    /// </summary>
    void ClearRemind()
    {
        for (int i = 0; i < mRemindStr.Count; i++)
        {
            mRemindStr[i].useing = false;
        }
    }
    /// <summary>
    /// A zero delay is dropped. Otherwise the first free entry is overwritten; when all are in use,
    /// a new one is appended.
    /// </summary>
    public void AddRemindItem(int sendTime, string dec)
    {
        if(sendTime == 0)
        {
            return;
        }
        if (mRemindStr.Count == 0)
        {
            mRemindStr.Add(new Remind(sendTime, dec));
        }
        else
        {
            bool b_add = true;
            for (int i = 0; i < mRemindStr.Count; i++)
            {
                if (!mRemindStr[i].useing)
                {
                    mRemindStr[i].Update(sendTime, dec);
                    return;
                }
            }
            if (b_add)
            {
                mRemindStr.Add(new Remind(sendTime, dec));
            }
        }        
    }
    /// <summary>
    /// clock is an hour such as "12". The date comes from server time plus m_TimeOffset, but the
    /// difference is taken against the device clock. At 10:30 with "12", the difference is -90
    /// minutes, so 5400 seconds are stored; at 13:00, today's 12:00 has passed, so tomorrow's date
    /// is used and 82800 seconds (23 hours) are stored.
    /// </summary>
    void CheckRemindTask(string clock,string dec)
    {
        long curServerTime = Instance().GetServerTime();
        DateTime serverNow = UtilTools.s_BaseTime.AddMilliseconds((curServerTime +
         Instance().m_TimeOffset));
        string str = String.Format("{0:yyyy-MM-dd HH:mm}", serverNow);
        string[] day_time = str.Split(' ');
        string dayClock = day_time[0] + " " +clock+":00";        
        TimeSpan cha = DateTime.Now.Subtract(DateTime.Parse(dayClock));
        // Within about a day the difference is at most 86,400,000 ms, which fits in an int.
        double totalmillisenconds = (int)cha.TotalMilliseconds;
        if (totalmillisenconds < 0)
        {            
            AddRemindItem(Mathf.Abs((int)(totalmillisenconds / 1000)), dec);
        }
        else
        {
            // Today's target has already passed, so the same hour is rebuilt on the next server
            // day; the difference is then negative, and Mathf.Abs turns it into the wait in
            // seconds.
            str = String.Format("{0:yyyy-MM-dd HH:mm}", serverNow.AddDays(1));
            day_time = str.Split(' ');
            dayClock = day_time[0]+ " " + clock+":00";
            totalmillisenconds = (int)(DateTime.Now.Subtract(DateTime.Parse(dayClock)).TotalMilliseconds);
            AddRemindItem(Mathf.Abs((int)(totalmillisenconds/1000)), dec);
        }
    }
    /// <summary>
    /// Same as CheckRemindTask, except clock already carries minutes, such as "18:30", so no ":00"
    /// is appended.
    /// </summary>
    void CheckRemindTask2(string clock, string dec)
    {
        long curServerTime = Instance().GetServerTime();
        DateTime serverNow = UtilTools.s_BaseTime.AddMilliseconds((curServerTime +
         Instance().m_TimeOffset));
        string str = String.Format("{0:yyyy-MM-dd HH:mm}", serverNow);
        string[] day_time = str.Split(' ');
        string dayClock = day_time[0] + " " + clock;
        TimeSpan cha = DateTime.Now.Subtract(DateTime.Parse(dayClock));
        double totalmillisenconds = (int)cha.TotalMilliseconds;
        if (totalmillisenconds < 0)
        {
            AddRemindItem(Mathf.Abs((int)(totalmillisenconds / 1000)), dec);
        }
        else
        {
            str = String.Format("{0:yyyy-MM-dd HH:mm}", serverNow.AddDays(1));
            day_time = str.Split(' ');
            dayClock = day_time[0] + " " + clock;
            totalmillisenconds = (int)(DateTime.Now.Subtract(DateTime.Parse(dayClock)).TotalMilliseconds);
            AddRemindItem(Mathf.Abs((int)(totalmillisenconds / 1000)), dec);
        }
    }
    /// <summary>
    /// Sorting uses Remind's own comparison. Each active entry is then written as
    /// "delta&amp;text#", where delta is its time minus the previous active entry's time, and the
    /// last '#' is cut off. For entries at 300 "A" and 900 "B" in that order, the result is
    /// "300&amp;A#600&amp;B". With no active entries, the result is an empty string.
    /// </summary>
    string SortRemind()
    {
        mRemindStr.Sort();
        
        string str = string.Empty;
        int lastTime = 0;
        int temp = 0;
        for(int i=0;i<mRemindStr.Count;i++)
        {
           if(mRemindStr[i].useing)
            {
                temp = mRemindStr[i].time - lastTime;
                str += temp + "&"+mRemindStr[i].dec+"#";
                // Adding the delta makes lastTime equal to this entry's time, so the next delta is
                // measured from it.
                lastTime += temp;
            }
        }
       return  str.Length > 0 ? str.Substring(0,str.Length-1) : str;
    }
    /// <summary>
    /// Reminders are built only when s_PushState is 0 or less. Skill, building and power reminders
    /// are added only in HOME, BATTLE or BATTLEMAP, because they read home and hero data. The daily
    /// clock reminders are added in every state, and the sorted result goes to the platform in a
    /// single call.
    /// </summary>
    void SetGameRemind()
    {
        //发送本地推送
        if (QulitySetter.s_PushState > 0)
        {
            return;
        }
        if (GameStateManager.s_CurGameState == GAMESTATE.HOME || 
            GameStateManager.s_CurGameState == GAMESTATE.BATTLE||
            GameStateManager.s_CurGameState == GAMESTATE.BATTLEMAP)
        {

            HeroNewSkillUIData.Instance().GetRemindSkillPoint();
            TouchManager.sTouchManager.GetRemindBuild();//活动建筑时间前  
            // Power is short of level plus max. Each missing point counts as 6 minutes; for
            // example, level 30, max 100 and power 120 give 10 points, or 3600 seconds.
            if (HeroData.s_heroData.m_Level + HeroData.s_heroData.m_PowerMax > HeroData.s_heroData.m_Power)
            {
                AddRemindItem((HeroData.s_heroData.m_Level + HeroData.s_heroData.m_PowerMax - HeroData.s_heroData.m_Power)*6*60, TextIndex.REMIND_POWER);
            }
        }
        CheckRemindTask("12", TextIndex.REMIND_TASK1);
        CheckRemindTask("18", TextIndex.REMIND_TASK2);
        CheckRemindTask("21", TextIndex.REMIND_TASK3);
        CheckRemindTask("8", TextIndex.REMIND_TASK4);
        CheckRemindTask("9", TextIndex.REMIND_SHOP5);
        CheckRemindTask2("18:30", TextIndex.REMIND_SHOP5);
        CheckRemindTask("5", TextIndex.REMIND_SHOP6);

        string str = SortRemind();
        PlatFormManager.s_MyPlatForm.Remind(str);
    }
    /// <summary>
    /// Pausing schedules local reminders. Resuming clears them on both the platform and locally,
    /// finishes any pending bind or friend request step, and sends message 0001 if a session is
    /// already open.
    /// </summary>
    void OnApplicationPause(bool isPause)
    {
        if (isPause)
        {
            SetGameRemind();
        }
        else
        {
            PlatFormManager.s_MyPlatForm.ClearRemind();
            ClearRemind();
            if (PlatFormManager.s_FaceStep!=PlatFormManager.FaceStep.None)
            {
                if (PlatFormManager.s_FaceStep == PlatFormManager.FaceStep.Bind)
                {
                    PlatFormManager.RefreshBind();
                    if (PlatFormManager.isBinded())
                    {
                        PlatFormManager.SendBindFace();
                        AskFriendUI.s_NeedRefresh = true;
                    }
                }
                else if (PlatFormManager.s_FaceStep == PlatFormManager.FaceStep.Friend)
                {
                   if (PlatFormManager.isFriendSuccess())
                   {
                       PlatFormManager.SendAskFriends();
                       AskFriendUI.s_NeedRefresh = true;                    
                   }
                }
                // Resetting the step makes the bind or friend result handle only once per return
                // to the app.
                PlatFormManager.s_FaceStep = PlatFormManager.FaceStep.None;
            }
            if(!string.IsNullOrEmpty(NetManger.Instance().SessionID))
            {
                MessageSendManager.Instance().SendProto0001(true);
            }
        }
    }
    void OnDestory()
    {
        NetManger.Relase();
    }
	/// <summary>
	/// Schedules reminders before releasing the network manager, so they are set even as the app
	/// closes.
	/// </summary>
	void OnApplicationExit()
	{
        SetGameRemind();
        NetManger.Relase();
	}

    /// <summary>
    /// Subtracts the realtime passed since the last step; CD 10 with sRealTime 100 and now 100.5
    /// leaves 9.5. The value can end slightly below zero, and updates stop once it does.
    /// </summary>
    public  void UpdateCreateBuildCD()
    {
        if(sCreateBuildCD>0)
        {
            sCreateBuildCD -= Time.realtimeSinceStartup-sRealTime;
            sRealTime = Time.realtimeSinceStartup;
        }
    }
    /// <summary>
    /// Runs only when IsUpdate is set and the menu dictionary has entries, and counts down only
    /// keys whose value is positive.
    /// </summary>
    public void UpdateMenuTime()
    {
        if (MenuActivityData.Instance().menuDic.Values.Count == 0|| !IsUpdate)
        {
            return;
        }
        foreach (KeyValuePair<int, int> item in MenuActivityData.Instance().menuDic)
        {
            if (item.Value>0)
            {
                MenuActivityItem.DisTime(item.Key);
            }
        }
    }
 	/// <summary>
 	/// Runs camera, audio, cooldowns, building production and notices every frame; Escape asks the
 	/// platform to exit.
 	/// </summary>
 	void Update () 
    {
        //更新相机震动
        CameraManager.Instance().Update();
        AudioManager.Instance().Update();
        CDManager.Update();
        if(TouchManager.sTouchManager != null)
        {
            TouchManager.UpdateBuildProduce();
        }
        UpdateCreateBuildCD();
        if ( Input.GetKeyDown(KeyCode.Escape) )
        {
            PlatFormManager.Exit();
        }
		UpdateNotice();
        UpdateMenuTime();
        LumberDataManager.Instance().Update();
	}
    /// <summary>
    /// Buildings update production first. The pending game state is applied after all Update calls,
    /// so a state requested this frame takes effect in this frame. A requested battle exit runs
    /// once and is then reset to Empty, and the network update runs last.
    /// </summary>
    void LateUpdate()
    {
        if (TouchManager.sTouchManager != null && TouchManager.sBuildList != null &&
            TouchManager.sBuildList.Count > 0)
        {
            foreach (Building item in TouchManager.sBuildList)
            {
                item.UpdateProduce();
            }
        }
        GameStateManager.Instance().ApplyStateModify();
        if (BattleManager.s_ExitGame !=ExitType.Empty)
        {
            BattleManager.Instance().ExitBattle();
            BattleManager.s_ExitGame = ExitType.Empty;
        }
        NetManger.Instance().Update();
    }
    void Destory()
    {
        HttpRequest.DestoryClient = true;
    }
    /// <summary>
    /// The message "100" releases the GameProxy on this object, if it has one; every other message
    /// is passed on to PlatFormManager.
    /// </summary>
    public void ReceivePlatFormMessage(string msg)
    {
        if (msg == "100")
        {
            GameProxy gameProxy = this.GetComponent<GameProxy>();
            if (gameProxy)
            {
                gameProxy.Release();                
            }          
        }
        else
        {
            PlatFormManager.ReceivePlatFormMessage(msg);
        }
    }
    /// <summary>
    /// Server time in milliseconds, extended by the realtime passed since the last sync;
    /// m_ServerTime and m_CurTime must be set together. For example, 1,000,000 synced at 50 s, read
    /// at 52.25 s, gives 1,002,250.
    /// </summary>
    public long GetServerTime()
    {
        return m_ServerTime + (int)((Time.realtimeSinceStartup - m_CurTime) * 1000);
    }
    /// <summary>
    /// Takes the device's local epoch milliseconds, subtracts them from server time, and shifts
    /// DateTime.Now by that gap to get server time in local terms. It returns its DayOfWeek as 0
    /// for Sunday through 6 for Saturday.
    /// </summary>
    public int GetCurWeek()
    {
        System.DateTime startTime = TimeZone.CurrentTimeZone.ToLocalTime(new System.DateTime(1970, 1, 1));
        long tType = (DateTime.Now.Ticks - startTime.Ticks) / 10000;
        long times = GetServerTime() - tType;
        DateTime serverTime = DateTime.Now.AddTicks(times * 10000);
        return (int)serverTime.DayOfWeek;
    }
    /// <summary>
    /// Milliseconds added to server time when the reminder checks build the server date.
    /// </summary>
    public int m_TimeOffset = 0; //时区差
	public float m_CurTime;
    public long m_ServerTime;
    #region Reset Data
    //用户掉线和角色重置处理
    public delegate void OnLogOut();
    /// <summary>
    /// Callbacks run by DoLogOut during ExitToLogion, in the order they were registered.
    /// </summary>
    List<OnLogOut> m_LogOutList = new List<OnLogOut>();
    /// <summary>
    /// The full teardown runs only when the state is not already LOGOUT. SetStateNow shows the
    /// login UI at once, but s_CurGameState is then left as LOGOUT. So a second call before the
    /// next state change skips the teardown and only resets the battle flags and lottery data.
    /// </summary>
    public void ExitToLogion()
    {
        if (GameStateManager.s_CurGameState != GAMESTATE.LOGOUT)
        {
            CameraManager.Instance().m_Camera.backgroundColor = Color.black;
            CameraManager.Instance().EndBossShow();
            UIManager.Instance().CloseWaiting();
            UIManager.Instance().CloseReconnect();
            UIManager.Instance().CloseImprovLevelUI();
            UIManager.Instance().CloseHelpUI();
            UIManager.Instance().CloseAllUI();
            UIManager.Instance().CloseAllHud();
            if (TouchManager.sTouchManager != null)
            {
                TouchManager.sTouchManager.Clear();
            }
            SceneManager.Instance().ClearAll();
            EffectManager.Instance().ClearAll();
            HeroUIData.Instance().m_EnterParam = 0;
            SweepCmapaignItem.index = 0;
            ShowSplash(true, true, 5);
           
            UIManager.Instance().RelaseUI(GAMEUI.UI_LEVEL, false);
            UIManager.Instance().RelaseUI(GAMEUI.UI_CHAT, false);
            BuildDataManager.Instance().ClearBuildData();
            SociatyUIData.Instance().mRedPoint.Clear();
            UIManager.Instance().RelaseUI(GAMEUI.UI_BUILD_PANEL, true);

            MainUIData.Instance().SetFlag(32, 1);
            MainUIData.Instance().SetFlag(int.MinValue, 0);
            MainUIData.Instance().SetFlag(512, 1);
            CampaignUIData.s_WantedLevelID = -1;
            MainUIData.curSelectUI = MENU_UI_TYPE.MENU_UI_NONE;
            for (int i = 0; i < LevelSelectDataManager.LineupPanelHeroData.Length; i++)
            {
                LevelSelectDataManager.LineupPanelHeroData[i] = null;
            }
            HeroSkillItemUI.s_SkillData = null;
            
            TeamUIData.Instance().Clear();
            HeroData.s_heroData.m_SociatyID = string.Empty;
            SocialRedPackUIData.Instance().ClearFlag(16, 0);
            MainUIData.Instance().hascheckAllRed = false;
            BattleMsgManager.Instance().Clear();
            if (GainRewardsUI.sConfirmationUI != null)
            {
                GainRewardsUI.sConfirmationUI.gameObject.SetActive(false);
            }
            if (UIManager.Instance().m_CinemaDialog != null)
            {
                UIManager.Instance().m_CinemaDialog.gameObject.SetActive(false);
            }
            // Shared data is cleared before the notices and callbacks, so each callback sees the
            // reset state.
            RaltavioGlobal.GetSingleton().ClearAll();
            ClearNotice();
            DoLogOut();
            s_ShowHuoDong = true;
            PvpUIData2.Instance().Clear();
            
            GameStateManager.Instance().SetStateNow(GAMESTATE.LOGIN);
        }
        Battle.s_isAutoToEnd = false;
        Battle.s_isSetSkipFight = false;
        GameStateManager.s_CurGameState = GAMESTATE.LOGOUT;
        TimeLimitLottery.s_ActorData = null;
    }
    /// <summary>
    /// The same delegate is added at most once; UnRegisterLogOunt removes it again.
    /// </summary>
    public void RegisterLogOut(OnLogOut _LogOut)
    {
        if (!m_LogOutList.Contains(_LogOut))
        {
            m_LogOutList.Add(_LogOut);
        }
    }
    public void UnRegisterLogOunt(OnLogOut _LogOut)
    {
        m_LogOutList.Remove(_LogOut);
    }
    protected void  DoLogOut()
    {
        for (int i = 0; i < m_LogOutList.Count; i++)
        {
            m_LogOutList[i]();
        }
    }
    #endregion
    #region GameStepData
    /// <summary>
    /// Highest tutorial step reported to the server in this session.
    /// </summary>
    public static int s_curGameGStep = 0;
    /// <summary>
    /// The sent step is the enum value plus _Ex. Nothing is sent once the current step is past
    /// GAME_STEP7_END, and only higher steps are sent: at 40, step 38 is ignored, and step 42 is
    /// sent and becomes current. The message goes out as command 106 on the normal HTTP queue, with
    /// no waiting UI.
    /// </summary>
    public static void SendGameStep(GAME_STEP _Gstep,int _Ex=0)
    {
        int new_step = (int)_Gstep+_Ex;
        if (s_curGameGStep > (int)GAME_STEP.GAME_STEP7_END)
            return;
        if (new_step > s_curGameGStep)
        {
            s_curGameGStep = new_step;
            MessageObject msgObject = MessageObject.GetMessageObject();
            msgObject.CmdID = 106;
            user_login.C0106_RoleStepReqMessage msg = new user_login.C0106_RoleStepReqMessage();
            msg.step = new_step;
            msgObject.Obj = msg;
            msgObject.NeedShowWaiting = false;
            NetManger.Instance().AddHttpMsg(msgObject, NetType.Http_Normal);
        }
    }
    /// <summary>
    /// Chooses the fight-start step for the tutorial range the current step is in. The first check
    /// is an exact match, and the others use exclusive bounds, one of them the literal 45; outside
    /// every range, nothing is sent.
    /// </summary>
    public static void SendFightStep()
    {
        if (s_curGameGStep == (int)GAME_STEP.SELECTLEVEL7_END)
            SendGameStep(GAME_STEP.STARGIHT); 
        else if (s_curGameGStep > 45 && s_curGameGStep < (int)GAME_STEP.GENERAL4_END)
            SendGameStep(GAME_STEP.STARGIHT2);
        else if (s_curGameGStep > (int)GAME_STEP.NEXT_MONTH_END && s_curGameGStep < (int)GAME_STEP.CELLBLOCK7_1_OPEN)
            SendGameStep(GAME_STEP.STARGIHT3);
        else if (s_curGameGStep > (int)GAME_STEP.CELLBLOCK7_3_END && s_curGameGStep < (int)GAME_STEP.GUOSHOUWEI10_END)
            SendGameStep(GAME_STEP.STARGIHT4);
        else if (s_curGameGStep > (int)GAME_STEP.DONGXIAN10_5_END && s_curGameGStep < (int)GAME_STEP.SHILI17_END)
            SendGameStep(GAME_STEP.STARGIHT5);
        else if (s_curGameGStep > (int)GAME_STEP.GUOSHOUWEI18_END && s_curGameGStep < (int)GAME_STEP.GUOSHOUWEI24_END)
            SendGameStep(GAME_STEP.STARGIHT6);
        else if (s_curGameGStep > (int)GAME_STEP.SHENMI24_END && s_curGameGStep < (int)GAME_STEP.YICUAN_END)
            SendGameStep(GAME_STEP.STARGIHT7);
    }
    /// <summary>
    /// The fight-over counterpart: most ranges include their lower bound and exclude their upper
    /// bound, so the step reached by the matching fight start falls inside.
    /// </summary>
    public static void SendFightOver()
    {
        if (s_curGameGStep == (int)GAME_STEP.STARGIHT)
            SendGameStep(GAME_STEP.FIGHTOVER);
        else if (s_curGameGStep >= (int)GAME_STEP.GENERAL4_END && s_curGameGStep < (int)GAME_STEP.NEXT_MONTH_END)
            SendGameStep(GAME_STEP.FIGHTOVER2);
        else if (s_curGameGStep >= (int)GAME_STEP.CELLBLOCK7_1_OPEN && s_curGameGStep < (int)GAME_STEP.CELLBLOCK_WORK)
            SendGameStep(GAME_STEP.FIGHTOVER3);
        else if (s_curGameGStep >= (int)GAME_STEP.GUOSHOUWEI10_END && s_curGameGStep < (int)GAME_STEP.DONGXIAN10_5_END)
            SendGameStep(GAME_STEP.FIGHTOVER4);
        else if (s_curGameGStep >= (int)GAME_STEP.SHILI17_END && s_curGameGStep < (int)GAME_STEP.GUOSHOUWEI18_END)
            SendGameStep(GAME_STEP.FIGHTOVER5);
        else if (s_curGameGStep >= (int)GAME_STEP.GUOSHOUWEI24_END && s_curGameGStep < (int)GAME_STEP.SHENMI24_END)
            SendGameStep(GAME_STEP.FIGHTOVER6);
        else if (s_curGameGStep >= (int)GAME_STEP.YICUAN_END && s_curGameGStep < (int)GAME_STEP.YICUAN17_END)
            SendGameStep(GAME_STEP.FIGHTOVER7);
    }
    #endregion
}

/// <summary>
/// Keeps current, next and last states as statics. Changes are queued with SetState and take effect
/// only when ApplyStateModify runs, from LateUpdate or from SetStateNow.
/// </summary>
public class GameStateManager
{
    public static GAMESTATE s_CurGameState;
    public static GAMESTATE s_NextGameState;
    public static GAMESTATE s_LastGameState;
    public static int       s_Params;


    private static GameStateManager _instance;
    /// <summary>
    /// Created lazily on the first call and reused afterwards.
    /// </summary>
    public static GameStateManager Instance()
    {
        if (_instance == null)
        {
            _instance = System.Activator.CreateInstance<GameStateManager>();

            if (_instance == null)
            {
                Debug.LogError("Failed to create the instance of " + typeof(GameStateManager) + " as singleton!");
            }
        }

        return _instance;
    }
    /// <summary>
    /// Only records the request and resets the parameter to 0; a later request in the same frame
    /// replaces an earlier one.
    /// </summary>
    public void SetState(GAMESTATE _State)
    {
        s_NextGameState = _State;
        s_Params = 0;
    }
    public void SetState(GAMESTATE _State, int param)
    {
        s_NextGameState = _State;
        s_Params = param;
    }
    /// <summary>
    /// Unlike SetState, the default parameter here is 1, and the change is applied at once.
    /// </summary>
    public void SetStateNow(GAMESTATE _State, int param = 1)
    {
        SetState(_State, param);
        ApplyStateModify();
    }

    /// <summary>
    /// NONE means nothing is pending. The current state moves to s_LastGameState before the new one
    /// runs its entry actions, and states with no case still become current. s_Params is read as a
    /// LOADING_TYPE for LOADING; in HOME, a value of 1 triggers the first-entry cleanup.
    /// </summary>
    public void ApplyStateModify()
    {
        if (s_NextGameState != GAMESTATE.NONE)
        {
            s_LastGameState = s_CurGameState;
            s_CurGameState = s_NextGameState;
            switch (s_CurGameState)
            {
                case GAMESTATE.LOGIN:
                    UIManager.Instance().ShowUI(GAMEUI.UI_LOGIN);
                    UIManager.Instance().ShowUI(GAMEUI.UI_GainRewards, HidenUIType.NO);
                    UIManager.Instance().LoadComfirmationPanel();

                    break;
                case GAMESTATE.PRE_LOADING:
                    UIManager.Instance().ShowUI(GAMEUI.UI_LOADING, HidenUIType.NO);
                    break;
                case GAMESTATE.LOADING:     
                    LoadingUIData.Instance().StartLoading((LOADING_TYPE)s_Params);
                    break;
                case GAMESTATE.FAKE_LEVEL_NEW:
                    GameManager.s_FirstGuideStep = 0;
                    if (TouchManager.sSelectGameEffect != null)
                    {
                        TouchManager.sSelectGameEffect.gameObject.SetActive(false);
                    }
                    UIManager.Instance().RelaseUI(GAMEUI.UI_NOTICE, false);
                    UIManager.Instance().RelaseUI(GAMEUI.UI_LOGIN, false);
                    UIManager.Instance().RelaseUI(GAMEUI.UI_SERVER, false);
                    UIManager.Instance().RelaseUI(GAMEUI.UI_ENTRY, false);
                    UIManager.Instance().RelaseUI(GAMEUI.UI_READING, false);
                    UIManager.Instance().RelaseUI(GAMEUI.UI_SERVER, true);
                    UIManager.Instance().m_PicUI.ShowPic();
                    break;
                case GAMESTATE.HOME:
                    if (s_Params == 1)
                    {
                        if (UIManager.Instance().m_CinemaDialog != null)
                            UIManager.Instance().m_CinemaDialog.ClearAllActor();
                        SceneManager.Instance().m_SelectLevelObject.gameObject.SetActive(false);
                        MainUIData.Instance().SetFirestShow();
                    }
                    UIManager.Instance().RelaseUI(GAMEUI.UI_NOTICE, false);
                    UIManager.Instance().RelaseUI(GAMEUI.UI_LOGIN, false);
                    UIManager.Instance().RelaseUI(GAMEUI.UI_SERVER, false);
                    UIManager.Instance().RelaseUI(GAMEUI.UI_ENTRY, false);
                    UIManager.Instance().RelaseUI(GAMEUI.UI_READING, false);
                    UIManager.Instance().RelaseUI(GAMEUI.UI_SERVER, true);
                    ChatUIData.Instance.IsUpdateChatInfo = true;

                    BattleUIData.Instance().SetFlag(1048576, 0);

                    UIManager.Instance().ShowUI(GAMEUI.UI_MAIN);
                    UIManager.Instance().ShowUI(GAMEUI.UI_CITY, HidenUIType.NO);
                    if (MainUIData.Instance().bFirstShow)
                    {
                        CameraManager.Instance().ChangeCameraTo(0, SceneManager.Instance().m_homeAnimatorData, 0);
                    }
                    break;
                case GAMESTATE.BATTLE:
                    UIManager.Instance().ShowUI(GAMEUI.UI_BATTLE);
                    BattleUIData.Instance().Init();

                    break;
            }

            // Clearing the request makes each change apply only once.
            s_NextGameState = GAMESTATE.NONE;
        }
    }
}

/// <summary>
/// Caches GameObjects in named groups. Objects taken back from a group refresh its timestamp, and
/// idle groups are trimmed over time by Update.
/// </summary>
public class ObjectCachePool
{ 
    float m_lastUpdateTime;
    NList<CachedObjectInfo> m_pool = new NList<CachedObjectInfo>();

    //向池中压入对象
    public void AddCacheObject(string _name, GameObject _object)
    {
        // A missing group is created on first use, and adding refreshes its timestamp, so recently
        // used groups are not trimmed.
        CachedObjectInfo info = GetCacheInfo(_name);
        if (info == null)
        {
            info = AddCacheInfo(_name);
        }

        info.AddCatchObject(_object);
        if (info.m_hashTableObject.Count > 0)
        {
            info.m_time = Time.realtimeSinceStartup;
        }
    }
    CachedObjectInfo AddCacheInfo(string _name)
    {
        CachedObjectInfo _info = new CachedObjectInfo();
        _info.m_name = _name;
        m_pool.Add(_info);
        return _info;
    }
    /// <summary>
    /// A linear search by name that returns the first match, or null.
    /// </summary>
    public CachedObjectInfo GetCacheInfo(string _name)
    {
        for (int i = 0; i < m_pool.size; i++ )
        {
            if (m_pool[i].m_name == _name)
            {
                return m_pool[i];
            }
        }
        return null;
    }
    /// <summary>
    /// Returns null when the group is missing or empty, and refreshes the timestamp only when an
    /// object was handed out.
    /// </summary>
    public GameObject GetCacheObject(string _name)
    {
        CachedObjectInfo _info = GetCacheInfo(_name);
        if (_info == null)
            return null;
        GameObject _obj = _info.GetCacheObject();
        if (_obj != null)
        {
            _info.m_time = Time.realtimeSinceStartup;
        }
        return _obj;
    }
    /// <summary>
    /// Destroys every cached object, clears the slots, and then releases the list itself.
    /// </summary>
    public void Clear()
    {
        for (int i = 0; i < m_pool.size; i++)
        {
            CachedObjectInfo info = m_pool[i];
            info.Clear();
            m_pool[i] = null;
        }
        m_pool.Release();
    }
    /// <summary>
    /// Every 5 seconds one randomly chosen group is checked. Each full 5 seconds since its last use
    /// costs it one object, up to the number it holds: idle 17 s removes 3. Because trimming does
    /// not refresh the timestamp, later checks keep trimming. Null or empty groups are removed from
    /// the pool.
    /// </summary>
    public void Update()
    {
        float curTime = Time.realtimeSinceStartup;
        //5秒判断一次
        if (curTime - m_lastUpdateTime >= 5)
        {
            m_lastUpdateTime = curTime;
            if (m_pool.size > 0)
            {
                // The integer Random.Range excludes its upper bound, so the index always lies
                // within the pool.
                int poolIndex = UnityEngine.Random.Range(0, m_pool.size);
                if (poolIndex >= 0)
                {
                    CachedObjectInfo info = m_pool[poolIndex];
                    if (info == null)
                    {
                        m_pool.RemoveAt(poolIndex);
                        return;
                    }
                    float tempTime = Time.realtimeSinceStartup - info.m_time;
                    int shrinkCount = (int)(tempTime / 5); //5秒缩减一个
                    if (shrinkCount > 0)
                    {
                        int maxShrink = info.m_keyList.size;
                        if (maxShrink <= 0)
                        {
                            m_pool.RemoveAt(poolIndex);
                            return;
                        }
                        shrinkCount = shrinkCount > maxShrink ? maxShrink : shrinkCount;
                        info.Shrink(shrinkCount);
                    }
                }
            }
        }
    }

    private enum CacheType
    {
        GAMEOBJECT,
    }
    /// <summary>
    /// A first-in, first-out store keyed by each object's hash code. Hashtable.Add throws on a
    /// duplicate key, so the same object cannot be cached twice in one group.
    /// </summary>
    public class CachedObjectInfo
    {
        public string m_name;
        public System.Collections.Hashtable m_hashTableObject = new System.Collections.Hashtable();
        public NList<int> m_keyList = new NList<int>();
        public float m_time;

        public void AddCatchObject(GameObject _object)
        {
            int instanceID = _object.GetHashCode();
            m_hashTableObject.Add(instanceID, _object);
            m_keyList.Add(instanceID);
        }
        /// <summary>
        /// Hands out the oldest object and removes it from both the key list and the table.
        /// </summary>
        public GameObject GetCacheObject()
        {
            GameObject _obj = null;
            if (m_keyList.size > 0)
            {
                int key = m_keyList[0];
                _obj = m_hashTableObject[key] as GameObject;
                m_keyList.RemoveAt(0);
                m_hashTableObject.Remove(key);
            }
            return _obj;
        }
        /// <summary>
        /// Expects at least one entry; GameObject.Destroy takes effect at the end of the frame.
        /// </summary>
        public void DestroyOneCache()
        {
            int key = m_keyList[0];
            GameObject obj = m_hashTableObject[key] as GameObject;
            m_hashTableObject.Remove(key);
            m_keyList.RemoveAt(0);
            GameObject.Destroy(obj);
        }
        /// <summary>
        /// Returns when the group is empty; otherwise the caller keeps the count no larger than the
        /// number of stored keys.
        /// </summary>
        public void Shrink(int maxShrinkCount)
        {
            if (m_hashTableObject.Count == 0)
                return;
            for (int i = 0; i < maxShrinkCount; i++)
            {
                DestroyOneCache();
            }
        }
        /// <summary>
        /// Destroys the objects immediately, then nulls both collections, so the group must not be
        /// used afterwards.
        /// </summary>
        public void Clear()
        {
            foreach (GameObject item in m_hashTableObject.Values)
            {
                GameObject.DestroyImmediate(item);
            }
            m_hashTableObject.Clear();
            m_keyList.Clear();
            m_keyList = null;
            m_hashTableObject = null;
        }
    }
}



/// <summary>
/// Process-wide access to the spawn pools through one static, read-only instance.
/// </summary>
public class Poolmanager
{
    public static readonly SpawnPoolsDict Pools = new SpawnPoolsDict();
}


/// <summary>
/// Holds a fixed array with a single slot; Get creates the pool on first request and returns null
/// for an index past the end.
/// </summary>
public class SpawnPoolsDict
{
    private SpawnPool[] m_Pools;
    public SpawnPoolsDict()
    {
        m_Pools = new SpawnPool[1];
    }
    public SpawnPool Get(int Index)
    {
        if (Index >= m_Pools.Length)
        {
            return null;
        }
        if (m_Pools[Index] == null)
        {
            m_Pools[Index] = new SpawnPool();
        }
        return m_Pools[Index];
    }
    /// <summary>
    /// Expects Get to have created the pool at this index first.
    /// </summary>
    public void Clear(int Index)
    {
        m_Pools[Index].Release();
    }
    public void ClearAll()
    {
       
    }
}
