/*
 * Drives a tabbed chat window with seven channels: world, sociaty, private, system, battle report,
 * team and battle invite. Start looks up the fixed child hierarchy, wires the tab and button
 * handlers and selects the world channel. From then on, Update does several jobs. It sends a
 * heartbeat every two seconds. It recolors the tabs when IsSwitchChannelState is raised. It adds
 * one chat row per frame while ChatUIData.IsInstantiateObj is set, and it reacts to flags raised
 * on ChatUIData and BattleInviteUIData. Rows are capped at MaxChatUICount per channel; past that,
 * the oldest row is moved to the bottom and reused instead of creating a new one.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Shown and hidden through UIManager as GAMEUI.UI_CHAT; its message rows come from the ChatData
/// lists and the per-channel GameObject arrays held on ChatUIData.
/// </summary>
public class ChatUI : MonoBehaviour
{
    #region 定义对象
    public static string s_UserInputInfo = string.Empty;
    public static Byte[] s_UserVoiceInfo = null;

    public static bool IsInitObj = false;                                                 //判断聊天频道中是否其他频道已经实例化过了

    /// <summary>
    /// Row cap per channel panel. When a panel's child count reaches this value,
    /// InstantiateChatUserObj reuses existing rows instead of creating new ones. Every per-channel
    /// GameObject array passed in needs at least this many slots, because slot s_GameObjectCount -
    /// 1 is written directly.
    /// </summary>
    public static int MaxChatUICount = 50;                                              //一个聊天频道中最多聊天是条数

    /// <summary>
    /// Root of all the lookups in Start; every tab, panel and button below is found under it by
    /// name.
    /// </summary>
    private GameObject mChatWindow;                                                     //聊天页面

    /// <summary>
    /// Found in Awake rather than Start because OnEnable, which Unity runs before Start, already
    /// reparents it through OnClickZhanShuFlag.
    /// </summary>
    private GameObject mChatBG;                                                         //聊天背景

    private GameObject mChatClose;                                                      //聊天关闭

    private GameObject mChatSetting;                                                    //聊天设置

    private GameObject mChatSend;                                                       //聊天发送

    /// <summary>
    /// Tab root object; its "Label" child (mWorldChatButton) takes the click and carries the
    /// BoxCollider2D, and "Arrow" and "RedPoint" are siblings of that label.
    /// </summary>
    private GameObject mWorldChat;                                                      //世界按钮

    private GameObject mWorldChatButton;                                                //世界按钮

    private GameObject mWorldChatArrow;                                                 //世界按钮箭头

    private UILabel mWorldLable;                                                        //世界按钮频道字体

    private GameObject mSociatyChat;                                                    //仙盟按钮

    private GameObject mSociatyChatButton;                                              //仙盟按钮

    private GameObject mSociatyChatArrow;                                               //仙盟按钮箭头

    private UILabel mSociatyLable;                                                      //仙盟按钮频道字体

    private GameObject mPersinalChat;                                                   //私聊按钮

    private GameObject mPersinalChatButton;                                             //私聊按钮

    private GameObject mPersinalChatArrow;                                              //私聊按钮箭头

    private UILabel mPersinalLable;                                                     //私聊按钮频道字体

    private GameObject mSystemChat;                                                     //系统按钮

    private GameObject mSystemChatButton;                                               //系统按钮

    private GameObject mSystemChatArrow;                                                //系统按钮箭头

    private UILabel mSystemLable;                                                       //系统按钮频道字体

    private GameObject mBattleReportChat;                                               //战报按钮

    private GameObject mBattleReportChatButton;                                         //战报按钮

    private GameObject mBattleReportChatArrow;                                          //战报按钮箭头

    private UILabel mBattleReportLable;                                                 //战报按钮频道字体

    private GameObject mTeamChat;                                                       //队伍按钮

    private GameObject mTeamChatButton;                                                 //队伍按钮

    private GameObject mTeamChatArrow;                                                  //队伍按钮箭头

    private UILabel mTeamLable;                                                         //队伍按钮频道字体

    private GameObject mBattleInviteChat;                                               //约战按钮

    private GameObject mBattleInviteChatButton;                                         //约战按钮

    private GameObject mBattleInviteChatArrow;                                          //约战按钮箭头

    private UILabel mBattleInviteLable;                                                 //约战按钮频道字体

    private GameObject mBattleInviteInviteButton;                                       //约战页面

    /// <summary>
    /// Input background; it holds the UIInput whose value each tab switch clears and the
    /// BoxCollider2D that the Set*Color methods enable only for channels that accept typing.
    /// </summary>
    public GameObject mChatText;                                                    //文本框

    public GameObject mChatTextLable;                                               //聊天文本输入框

    public GameObject mTextPanel;                                                   //聊天文本输入界面

    private GameObject mChatTextClear;                                              //清空聊天信息 

    public GameObject mWorldChatUser;                                               //世界聊天界面

    /// <summary>
    /// The ChatUserPanel child whose children are the message rows; its childCount is compared
    /// against the channel's ChatData list to decide whether a row is missing.
    /// </summary>
    private GameObject mWorldChatUserPanel;                                             //世界聊天界面

    public GameObject mSociatyChatUser;                                             //仙盟聊天界面

    private GameObject mSociatyChatUserPanel;                                           //仙盟聊天界面

    public GameObject mPersinalChatUser;                                            //私聊聊天界面

    private GameObject mPersinalChatUserPanel;                                          //私聊聊天界面

    public GameObject mSystemChatUser;                                              //系统聊天界面

    private GameObject mSystemChatUserPanel;                                            //系统聊天界面

    public GameObject mBattleReportChatUser;                                        //战报聊天界面

    private GameObject mBattleReportChatUserPanel;                                      //战报聊天界面

    public GameObject mTeamChatUser;                                                //队伍聊天界面

    private GameObject mTeamChatUserPanel;                                              //队伍聊天界面

    public GameObject mBattleInviteChatUser;                                            //约战聊天界面

    public GameObject mBattleInviteChatUserPanel;                                   //约战聊天界面

    private GameObject mChatSettingUIObj;                                           //聊天设置界面

    private GameObject mBattleInviteInviteObj;                                      //约战邀请界面

    private GameObject mChatSpeech;                                                  //聊天语音按钮

    private GameObject mChatUser;																		   //聊天界面  

    public GameObject mCheckRoleUI;                                                 //检查人物界面


    /// <summary>
    /// ChatUserUI of the most recently created row; the recycling branch of InstantiateChatUserObj
    /// calls UpdateChatUIList on it, so it refers to whichever row was last instantiated.
    /// </summary>
    public ChatUserUI mChatUserUI;                                                        //chatuser

    #region RedPoint
    public GameObject mPrivateChatObjName;              //私聊对象名

    public GameObject mWorldRedPoint;                   //世界红点

    public GameObject mSociatyRedPoint;                 //仙盟红点

    public GameObject mPersinalRedPoint;                //私聊红点

    public GameObject mSystemRedPoint;                  //系统红点

    public GameObject mBattleFightRedPoint;             //约战红点

    #endregion

    /// <summary>
    /// Set in Start to this component; AccordingChannelTypeInstantiateObj reaches the battle invite
    /// panel through it.
    /// </summary>
    public static ChatUI s_chatUI;

    /// <summary>
    /// Only these four tab colliders are toggled: the selected tab's collider is disabled so it
    /// cannot be clicked again, and the rest are enabled.
    /// </summary>
    public BoxCollider2D mWorldCollider;

    public BoxCollider2D mSociatyCollider;

    private BoxCollider2D mPersinalCollider;

    private BoxCollider2D mSystemCollider;

    /// <summary>
    /// UpdateCurrentPosition treats a UIScrollBar value of exactly 1 as the view resting at the
    /// newest message.
    /// </summary>
    private GameObject mWorldScrollBar;

    private GameObject mSociatyScrollBar;

    private GameObject mPersinalScrollBar;

    private GameObject mBattleReportScrollBar;

    private GameObject mTeamScrollBar;

    public GameObject mSpeechBox;

    private int index;

    #region UI入场动画
    // 打开时的动画
    public TweenScale m_OpenTweenScale;
    // 关闭时的动画
    public TweenScale m_CloseTweenScale;
    // 关闭消失动画
    public TweenAlpha m_CloseTweenAlp;
    // 缩放控件
    private UIScaleControl m_UIScaleControl;
    // 透明度控件
    private UIAlphaControl m_UIAlphaControl;
    #endregion

    #region Hint 要用的变量 定义
    /// <summary>
    /// Per-channel counters passed as the number argument of InstantiateChatUserObj and on to
    /// UpdateCurrentPosition, which uses their parity to decide how many shifts to make.
    /// </summary>
    private int worldnumber = 0;

    private int sociatynumber = 0;

    private int persinalnumber = 0;

    private int battlereportnumber = 0;

    private int Teamnumber = 0;
    #endregion

    #region 公用的时间间隔
    public static float WorldTimeInterval = 0f;

    public static float SociatyTimeInterval = 0f;

    public static float PersinalTimeInterval = 0f;

    public static float BattleMapTimeInterval = 0f;

    public static float timeInterval = 0.0f;

    /// <summary>
    /// Raised by Start and by the world, sociaty, private and system tab handlers, then consumed
    /// and reset by DisPlayCurrentChatChannel on the next Update; the battle report, team and
    /// invite tabs recolor directly instead.
    /// </summary>
    public static bool IsSwitchChannelState = false;

    /// <summary>
    /// Records that OnEnable set flag 1024 on TeamUIData, so OnDisable clears it only when this
    /// window was the one that set it.
    /// </summary>
    bool hidenTeam = false;
    #endregion
    
    public static bool IsClickWorld = false;                            //主页面散人按钮判断条件

    #endregion

    /// <summary>
    /// Runs before OnEnable and Start, so mChatBG is ready when the first OnEnable reparents it.
    /// </summary>
    private void Awake()
    {
        mChatBG = transform.FindChild("ChatBG").gameObject;
    }

    #region 初始化脚本
    /// <summary>
    /// Depends on the child names below existing: Transform.FindChild returns null for a missing
    /// child, and the chained .gameObject then throws, ending Start early with later fields unset.
    /// </summary>
    private void Start()
    {
        // The recorder is created once per ChatUIData singleton and reused across openings of this
        // window; its onSendBuffer callback hands finished recordings to
        // ChatUIData.VoiceSendReady.
        if (ChatUIData.Instance.m_Record == null)
        {
            ChatUIData.Instance.m_Record = USpeeker.GetInstance();
            ChatUIData.Instance.m_Record.onSendBuffer = ChatUIData.Instance.VoiceSendReady;
        }

        // Same object as this; later code reads s_chatUI from a static context.
        s_chatUI = GetComponent<ChatUI>();

        //获得ChatUser
        mChatUser = ResManager.Instance().LoadUIDataAssetBundleImmediately(TextManager.GetUIDataPath("UI/UIData/UI_ChatUser")) as GameObject;

        #region 获得ChatWindow对象
        // The ChatWindow child holds every other lookup below, so it must be found first.
        mChatWindow = transform.FindChild("ChatWindow").gameObject;

        mSpeechBox = mChatWindow.transform.FindChild("Speech").gameObject;

        mWorldScrollBar = mChatWindow.transform.FindChild("WorldScrollBar").gameObject;

        mSociatyScrollBar = mChatWindow.transform.FindChild("SociatyScrollBar").gameObject;

        mPersinalScrollBar = mChatWindow.transform.FindChild("PersinalScrollBar").gameObject;

        mBattleReportScrollBar = mChatWindow.transform.FindChild("BattleReportScrollBar").gameObject;

        mTeamScrollBar = mChatWindow.transform.FindChild("TeamScrollBar").gameObject;

        mChatClose = mChatWindow.transform.FindChild("CloseChatButton").gameObject;

        mChatSetting = mChatWindow.transform.FindChild("ChatSettingButton").gameObject;
        mChatSend = mChatWindow.transform.FindChild("ChatSendButton").gameObject;

        mWorldChat = mChatWindow.transform.FindChild("WorldChatButton").gameObject;
        // mWorldChatButton and mWorldLable are the same "Label" child, looked up twice: one as the
        // click target, one as the UILabel that gets recolored.
        mWorldChatButton = mWorldChat.transform.FindChild("Label").gameObject;
        mWorldChatArrow = mWorldChat.transform.FindChild("Arrow").gameObject;
        mWorldRedPoint = mWorldChat.transform.FindChild("RedPoint").gameObject;
        mWorldLable = mWorldChat.transform.FindChild("Label").GetComponent<UILabel>();
        mWorldCollider = mWorldChatButton.GetComponent<BoxCollider2D>();

        mSociatyChat = mChatWindow.transform.FindChild("SociatyChatButton").gameObject;
        mSociatyChatButton = mSociatyChat.transform.FindChild("Label").gameObject;
        mSociatyChatArrow = mSociatyChat.transform.FindChild("Arrow").gameObject;
        mSociatyLable = mSociatyChat.transform.FindChild("Label").GetComponent<UILabel>();
        mSociatyRedPoint = mSociatyChat.transform.FindChild("RedPoint").gameObject;
        mSociatyCollider = mSociatyChatButton.GetComponent<BoxCollider2D>();

        mPersinalChat = mChatWindow.transform.FindChild("PersinalChatButton").gameObject;
        mPersinalChatButton = mPersinalChat.transform.FindChild("Label").gameObject;
        mPersinalChatArrow = mPersinalChat.transform.FindChild("Arrow").gameObject;
        mPersinalLable = mPersinalChat.transform.FindChild("Label").GetComponent<UILabel>();

        mSystemChat = mChatWindow.transform.FindChild("SystemChatButton").gameObject;
        mSystemChatButton = mSystemChat.transform.FindChild("Label").gameObject;
        mSystemChatArrow = mSystemChat.transform.FindChild("Arrow").gameObject;
        mSystemLable = mSystemChat.transform.FindChild("Label").GetComponent<UILabel>();

        mBattleReportChat = mChatWindow.transform.FindChild("BattleReportChatButton").gameObject;
        mBattleReportChatButton = mBattleReportChat.transform.FindChild("Label").gameObject;
        mBattleReportChatArrow = mBattleReportChat.transform.FindChild("Arrow").gameObject;
        mBattleReportLable = mBattleReportChat.transform.FindChild("Label").GetComponent<UILabel>();

        mTeamChat = mChatWindow.transform.FindChild("TeamChatButton").gameObject;
        mTeamChatButton = mTeamChat.transform.FindChild("Label").gameObject;
        mTeamChatArrow = mTeamChat.transform.FindChild("Arrow").gameObject;
        mTeamLable = mTeamChat.transform.FindChild("Label").GetComponent<UILabel>();

        mBattleInviteChat = mChatWindow.transform.FindChild("BattleInviteChatButton").gameObject;
        mBattleInviteChatButton = mBattleInviteChat.transform.FindChild("Label").gameObject;
        mBattleInviteChatArrow = mBattleInviteChat.transform.FindChild("Arrow").gameObject;
        mBattleInviteLable = mBattleInviteChat.transform.FindChild("Label").GetComponent<UILabel>();
        // Invite button nested in the battle invite tab; SetmBattleInviteColor is the only method
        // in this class that shows it, and the other Set*Color methods hide it.
        mBattleInviteInviteButton = mBattleInviteChat.transform.FindChild("Invite").gameObject;
        mBattleFightRedPoint = mBattleInviteChat.transform.FindChild("RedPoint").gameObject;
        mPersinalRedPoint = mPersinalChat.transform.FindChild("RedPoint").gameObject;
        mPersinalCollider = mPersinalChatButton.GetComponent<BoxCollider2D>();

        mSystemRedPoint = mSystemChat.transform.FindChild("RedPoint").gameObject;
        mSystemCollider = mSystemChatButton.GetComponent<BoxCollider2D>();

        mChatText = mChatWindow.transform.FindChild("UserInputTextBG").gameObject;
        mChatTextLable = mChatText.transform.FindChild("UserInputTextLable").gameObject;
        mTextPanel = mChatText.transform.FindChild("TextPanel").gameObject;
        mPrivateChatObjName = mChatText.transform.FindChild("PrivateObjNameLable").gameObject;
        mChatTextClear = mChatText.transform.FindChild("ClearButton").gameObject;

        mWorldChatUser = mChatWindow.transform.FindChild("WorldChatUser").gameObject;
        mWorldChatUserPanel = mWorldChatUser.transform.FindChild("ChatUserPanel").gameObject;

        mSociatyChatUser = mChatWindow.transform.FindChild("SociatyChatUser").gameObject;
        mSociatyChatUserPanel = mSociatyChatUser.transform.FindChild("ChatUserPanel").gameObject;

        mPersinalChatUser = mChatWindow.transform.FindChild("PersinalChatUser").gameObject;
        mPersinalChatUserPanel = mPersinalChatUser.transform.FindChild("ChatUserPanel").gameObject;

        mSystemChatUser = mChatWindow.transform.FindChild("SystemChatUser").gameObject;
        mSystemChatUserPanel = mSystemChatUser.transform.FindChild("ChatUserPanel").gameObject;

        mBattleReportChatUser = mChatWindow.transform.FindChild("BattleReportChatUser").gameObject;
        mBattleReportChatUserPanel = mBattleReportChatUser.transform.FindChild("ChatUserPanel").gameObject;

        mTeamChatUser = mChatWindow.transform.FindChild("TeamChatUser").gameObject;
        mTeamChatUserPanel = mTeamChatUser.transform.FindChild("ChatUserPanel").gameObject;

        mBattleInviteChatUser = mChatWindow.transform.FindChild("BattleInviteChatUser").gameObject;
        mBattleInviteChatUserPanel = mBattleInviteChatUser.transform.FindChild("ChatUserPanel").gameObject;

        mChatSettingUIObj = mChatWindow.transform.FindChild("ChatSettingUI").gameObject;
        mBattleInviteInviteObj = mChatWindow.transform.FindChild("BattleInviteUI").gameObject;        
        mChatSpeech = mChatWindow.transform.FindChild("ChatSpeechButton").gameObject;

        mCheckRoleUI = mChatWindow.transform.FindChild("CheckRoleUI").gameObject;
        #endregion

        #region 聊天窗口添加单击事件
        // Close goes through OnClickClose, which may ask for confirmation and plays the close
        // tweens before CloseChatUI runs.
        UIEventListener.Get(mChatClose).onClick = OnClickClose;

        UIEventListener.Get(mChatSetting).onClick = OnClickChatSettingButton;

        // onPress is raised with true on press and false on release, which gives push-to-talk:
        // press starts recording and release ends it.
        UIEventListener.Get(mChatSpeech).onPress = OnPressChatSpeechButton;

        UIEventListener.Get(mChatSend).onClick = OnClickSendButton;

        UIEventListener.Get(mWorldChatButton).onClick = OnClickWorldButton;

        UIEventListener.Get(mSociatyChatButton).onClick = OnClickSociatyButton;

        UIEventListener.Get(mPersinalChatButton).onClick = OnClickPersinalButton;

        UIEventListener.Get(mSystemChatButton).onClick = OnClickSystemButton;

        UIEventListener.Get(mBattleReportChatButton).onClick = OnClickBattleReportButton;

        UIEventListener.Get(mTeamChatButton).onClick = OnClickTeamButton;

        UIEventListener.Get(mBattleInviteChatButton).onClick = OnClickBattleInviteButton;

        UIEventListener.Get(mChatTextClear).onClick = OnClickChatTextClearButton;

        UIEventListener.Get(mBattleInviteInviteButton).onClick = OnClickBattleInviteInviteButton;

        #endregion

        #region 初始化ChatUIDate中的频道类型
        // Opens on the world channel; IsSwitchChannelState makes the first Update color the world
        // tab as selected.
        ChatUIData.Instance.SetType(ChatChannelType.Channel_WorldChannel);


        IsSwitchChannelState = true;

        // InitChatUIPanel must run before any close, since OnClickClose and OnClickZhanShuFlag
        // rely on the tween fields it fills.
        InitChatUIPanel();
        InitBG(mChatBG);
        #endregion
    }
    /// <summary>
    /// 初始化聊天窗口动画
    /// </summary>
    private void InitChatUIPanel()
    {
        // Component order decides roles: the first TweenScale on this object is the open animation
        // and the second is the close animation, which starts disabled.
        TweenScale[] m_tempTweenScale = gameObject.GetComponents<TweenScale>();

        if (m_tempTweenScale != null && m_tempTweenScale.Length > 0)
        {
            m_OpenTweenScale = m_tempTweenScale[0];

            if (m_tempTweenScale.Length > 1)
            {
                m_CloseTweenScale = m_tempTweenScale[1];
                m_CloseTweenScale.enabled = false;
            }

        }

        // The object must carry a TweenAlpha. When that fade finishes it calls CloseChatUI, so the
        // window closes at the end of the fade rather than when the close button is pressed.
        m_CloseTweenAlp = gameObject.GetComponent<TweenAlpha>();
        m_CloseTweenAlp.AddOnFinished(CloseChatUI);

        m_CloseTweenAlp.enabled = false;

    }

    /// <summary>
    /// Runs on every opening, and before Start on the first one, when m_CloseTweenAlp is still
    /// null; OnClickZhanShuFlag then skips the close-tween reset and only restarts the open tween
    /// if present.
    /// </summary>
    private void OnEnable()
    {
        OnClickZhanShuFlag();

        // While the team UI reports itself shown, flag 1024 is set on it and hidenTeam remembers
        // that OnDisable must undo it.
        if (TeamUIData.Instance().IsTeamUIShow())
        {
            hidenTeam = true;
            TeamUIData.Instance().SetFlag(1024, 0);
        }       

    }

    /// <summary>
    /// Undoes OnEnable: clears 1024 and, if the team UI still reports itself shown afterwards, sets
    /// flag 2048 on it.
    /// </summary>
    private void OnDisable()
    {
        if (hidenTeam)
        {
            hidenTeam = false;
            TeamUIData.Instance().ClearFlag(1024, 0);
            if (TeamUIData.Instance().IsTeamUIShow())
            {
                TeamUIData.Instance().SetFlag(2048, 0);
            }
        }
    }
    #endregion

    #region 刷新脚本
    /// <summary>
    /// Accumulates frame time for the heartbeat. Resetting to 0 drops any overshoot, so at 60 fps
    /// the reset happens around 2.016 s and the real period is a little over two seconds.
    /// </summary>
    private float time = 0f;
    private void Update()
    {
        time += Time.deltaTime;
        if(time >= 2f)
        {
            time = 0f;
            UpdateHeartTime();
        }

        // Must run before row creation so a tab switch made in the previous frame is recolored
        // first.
        DisPlayCurrentChatChannel();

        #region 实例化ChatUser
        // Creates at most one row per frame. For example, three unseen world messages with two
        // rows on screen take three frames: rows 3, 4 and 5, the third frame adds nothing and
        // clears the flag.
        if (ChatUIData.IsInstantiateObj)
        {
            ChatUIData.IsDisPlayRedPoint();

            AccordingChannelTypeInstantiateObj();

        }
        #endregion

        #region 关闭私聊界面清空聊天信息
        // Flag 1 on ChatUIData is handled once: the private chat info is refreshed and the flag is
        // cleared in the same frame.
        if (ChatUIData.Instance.CheckFlag(1, 0))
        {
            ChatUIData.Instance.UpdatePrivateChatInfo();
            ChatUIData.Instance.ClearFlag(1, 0);
        }
        #endregion

        #region 战斗邀请
        // Flag 16 on BattleInviteUIData closes the main and chat UIs, shows the main chat button,
        // switches the game to LOADING with argument 9 and clears the flag so this happens once.
        if (BattleInviteUIData.Instance.CheckFlag(16, 0))
        {
            UIManager.Instance().CloseUI(GAMEUI.UI_MAIN, false, false);
            UIManager.Instance().CloseUI(GAMEUI.UI_CHAT,false,false);
            MainUI.MainUI_chat_Button.SetActive(true);
            GameStateManager.Instance().SetState(GAMESTATE.LOADING, 9);
            BattleInviteUIData.Instance.ClearFlag(16, 0);
        }
        #endregion

        // The speech box shows while the recorder is processing or EncodeProcesser is running, and
        // stays hidden when no recorder exists.
        if (mSpeechBox != null && ChatUIData.Instance.m_Record != null)
            mSpeechBox.SetActive(ChatUIData.Instance.m_Record.bProcessing || EncodeProcesser.bStartProcess);
        else if (mSpeechBox != null)
            mSpeechBox.SetActive(false);
    }
    #endregion

    #region 聊天窗口按钮监听事件
    /// <summary>
    /// 发送按钮
    /// </summary>
    private void OnClickSendButton(GameObject button)
    {
        // Sending is allowed only on channels other than battle report, system, team and battle
        // invite; those four show CHATUIDATA_249_0 instead.
        AudioManager.Instance().PlayUIAudio ("ButtonOK");
        if (ChatUIData.Instance.m_Type != ChatChannelType.Channel_BattleReportChannel && ChatUIData.Instance.m_Type != ChatChannelType.Channel_SystemChannel && ChatUIData.Instance.m_Type != ChatChannelType.Channel_TeamChannel && ChatUIData.Instance.m_Type != ChatChannelType.Channel_BattleInviteChannel)
        {
            // The limit is read from the displayed label text, not from the UIInput value: 120
            // characters go on to ChatSendCondition, while 121 shows CHATUIDATA_238_0 and sends
            // nothing.
            if (mChatTextLable.GetComponent<UILabel>().text.Length <= 120)
            {
                ChatUIData.Instance.ChatSendCondition();
            }
            else
            {
                PopMsgData.Instance().ShowPopMsg(TextIndex.CHATUIDATA_238_0, null, 1.0f);
            }
        }
        else
        {
            PopMsgData.Instance().ShowPopMsg(TextIndex.CHATUIDATA_249_0, null, 1.0f);
        }
    }


    /// <summary>
    /// 语音发送
    /// </summary>
    /// <param name="button"></param>
    void OnPressChatSpeechButton(GameObject button, bool bPress)
    {
        // The button sound plays on both press and release, and the same four channels as the send
        // button are rejected.
        AudioManager.Instance().PlayUIAudio ("ButtonOK");
        if (ChatUIData.Instance.m_Type != ChatChannelType.Channel_BattleReportChannel && ChatUIData.Instance.m_Type != ChatChannelType.Channel_TeamChannel && ChatUIData.Instance.m_Type != ChatChannelType.Channel_SystemChannel && ChatUIData.Instance.m_Type != ChatChannelType.Channel_BattleInviteChannel)
        {
          
            // Press starts VoiceSendPrepare and release calls EndRecord on the recorder created in
            // Start; the finished buffer then reaches ChatUIData through onSendBuffer.
            if (bPress == true)
            {
                ChatUIData.Instance.VoiceSendPrepare();
            }
            else
            {
                ChatUIData.Instance.m_Record.EndRecord();
            }
        }
        else
        {
            PopMsgData.Instance().ShowPopMsg(TextIndex.CHATUIDATA_249_0, null, 1.0f);
        }
    }

    /// <summary>
    /// 关闭聊天界面
    /// </summary>
    private void OnClickChatClose(GameObject button)
    {
		// Closes immediately with no tween and saves the channel name under the user id plus
		// "channel", the same key CloseChatUI writes.
		AudioManager.Instance().PlayUIAudio ("ButtonOK");
        UIManager.Instance().CloseUI(GAMEUI.UI_CHAT, true, false);
        PlayerPrefs.SetString(JsonDataDeal.s_UserId + "channel", ChatUIData.Instance.m_Type.ToString());
        MainUI.MainUI_chat_Button.SetActive(true);
    }


    /// <summary>
    /// 设置聊天反馈界面
    /// </summary>
    /// <param name="button"></param>
    private void OnClickChatSettingButton(GameObject button)
    {
        // The settings panel is activated first, and ChatSettingUI is added only on the first
        // opening; later openings reuse the component already attached.
        AudioManager.Instance().PlayUIAudio ("ButtonOK");
        //设置聊天设置界面
        mChatSettingUIObj.SetActive(true);

        ChatSettingUI temp = mChatSettingUIObj.GetComponent<ChatSettingUI>();
        if (temp == null)
        {
            mChatSettingUIObj.AddComponent<ChatSettingUI>();
        }
    }

    /// <summary>
    /// 点击世界按钮
    /// </summary>
    private void OnClickWorldButton(GameObject button)
    {
		// All tab handlers follow one order: toggle colliders, request row creation, show only
		// this channel's panel, set ChatUIData's type, reset the input line, then recolor tabs.
		AudioManager.Instance().PlayUIAudio ("ButtonOK");
        mWorldCollider.enabled = false;
        mSociatyCollider.enabled = true;
        mPersinalCollider.enabled = true;
        mSystemCollider.enabled = true;

        ChatUIData.IsInstantiateObj = true;

        IsSwitchChannelState = true;

        mWorldChatUser.SetActive(true);
        mSociatyChatUser.SetActive(false);
        mPersinalChatUser.SetActive(false);
        mSystemChatUser.SetActive(false);
        mBattleReportChatUser.SetActive(false);
        mTeamChatUser.SetActive(false);
        mBattleInviteChatUser.SetActive(false);

        ChatUIData.Instance.SetType(ChatChannelType.Channel_WorldChannel);

        // The private target name is hidden on this channel, so the input label gets the full 520
        // width and the fixed x of -258.4 again.
        mChatTextLable.GetComponent<UILabel>().width = 520;

        mPrivateChatObjName.SetActive(false);
        ChatUIData.Instance.UpdateChatTextObj();

        // Stops any running text scroll from the private channel before the label is moved back.
        ChatUIData.IsMoveText = false;
        ChatUIData.Instance.MoveFinished();
        mChatTextLable.transform.localPosition = new Vector3(-258.4f, mChatTextLable.transform.localPosition.y, mChatTextLable.transform.localPosition.z);

        mChatText.GetComponent<UIInput>().value = null;

        SetWorldStateColor();
    }
    /// <summary>
    /// 点击仙盟按钮
    /// </summary>
    private void OnClickSociatyButton(GameObject button)
    {
        AudioManager.Instance().PlayUIAudio ("ButtonOK");
        // A hero with an empty m_SociatyID sees CHATUI_248_0, and the channel, panels and
        // colliders stay as they were.
        if (HeroData.s_heroData.m_SociatyID == string.Empty || HeroData.s_heroData.m_SociatyID.Length == 0)
        {
            PopMsgData.Instance().ShowPopMsg(TextIndex.CHATUI_248_0, null, 1.0f);
        }
        else
        {
            mWorldCollider.enabled = true;
            mSociatyCollider.enabled = false;
            mPersinalCollider.enabled = true;
            mSystemCollider.enabled = true;

            ChatUIData.IsInstantiateObj = true;
            
            IsSwitchChannelState = true;

            mSociatyChatUser.SetActive(true);
            mWorldChatUser.SetActive(false);
            mPersinalChatUser.SetActive(false);
            mSystemChatUser.SetActive(false);
            mBattleReportChatUser.SetActive(false);
            mTeamChatUser.SetActive(false);
            mBattleInviteChatUser.SetActive(false);

            ChatUIData.Instance.SetType(ChatChannelType.Channel_SociatyChannel);

            mChatTextLable.GetComponent<UILabel>().width = 520;

            mPrivateChatObjName.SetActive(false);
            ChatUIData.Instance.UpdateChatTextObj();

            ChatUIData.IsMoveText = false;
            ChatUIData.Instance.MoveFinished();
            mChatTextLable.transform.localPosition = new Vector3(-258.4f, mChatTextLable.transform.localPosition.y, mChatTextLable.transform.localPosition.z);

            mChatText.GetComponent<UIInput>().value = null;

            SetSociatyStateColor();
        }
    }

    /// <summary>
    /// 点击私聊按钮
    /// </summary>
    public void OnClickPersinalButton(GameObject button)
    {
		// Private channel: the input label is placed to the right of the private target's name
		// label whenever that name is not empty.
		AudioManager.Instance().PlayUIAudio ("ButtonOK");
        mWorldCollider.enabled = true;
        mSociatyCollider.enabled = true;
        mPersinalCollider.enabled = false;
        mSystemCollider.enabled = true;

        ChatUIData.IsInstantiateObj = true;

        IsSwitchChannelState = true;

        mPersinalChatUser.SetActive(true);
        mSystemChatUser.SetActive(false);
        mWorldChatUser.SetActive(false);
        mSociatyChatUser.SetActive(false);
        mBattleReportChatUser.SetActive(false);
        mTeamChatUser.SetActive(false);
        mBattleInviteChatUser.SetActive(false);

        ChatUIData.Instance.SetType(ChatChannelType.Channel_PersinalChannel);

        mPrivateChatObjName.SetActive(true);

        // With a name label at x -258 and width 80, the input text starts at -178 and its current
        // width shrinks by 80, for example from 520 to 440, before PrivateChatTextMove runs.
        if (mPrivateChatObjName.GetComponent<UILabel>().text.Equals(string.Empty))
        {
            mChatTextLable.transform.localPosition = new Vector3(mPrivateChatObjName.transform.localPosition.x, mChatTextLable.transform.localPosition.y, mChatTextLable.transform.localPosition.z);
        }
        else
        {
            mChatTextLable.transform.localPosition = new Vector3(mPrivateChatObjName.transform.localPosition.x + mPrivateChatObjName.GetComponent<UILabel>().width, mChatTextLable.transform.localPosition.y, mChatTextLable.transform.localPosition.z);
            mChatTextLable.GetComponent<UILabel>().width = mChatTextLable.GetComponent<UILabel>().width - mPrivateChatObjName.GetComponent<UILabel>().width;
            ChatUIData.Instance.PrivateChatTextMove();
        }
        ChatUIData.Instance.UpdateChatTextObj();

        mChatText.GetComponent<UIInput>().value = null;

        SetPersinalStateColor();
    }

    /// <summary>
    /// 点击系统按钮
    /// </summary>
    public void OnClickSystemButton(GameObject button)
    {
		// Opening the system tab marks the system red point as seen and hides it before the
		// channel switch.
		AudioManager.Instance().PlayUIAudio ("ButtonOK");
        mWorldCollider.enabled = true;
        mSociatyCollider.enabled = true;
        mPersinalCollider.enabled = true;
        mSystemCollider.enabled = false;

        ChatUIData.IsDisPlaySystemRedPoint = true;

        ChatUIData.IsInstantiateObj = true;

        mSystemRedPoint.SetActive(false);

        IsSwitchChannelState = true;

        mPersinalChatUser.SetActive(false);
        mSystemChatUser.SetActive(true);
        mWorldChatUser.SetActive(false);
        mSociatyChatUser.SetActive(false);
        mBattleReportChatUser.SetActive(false);
        mTeamChatUser.SetActive(false);
        mBattleInviteChatUser.SetActive(false);

        ChatUIData.Instance.SetType(ChatChannelType.Channel_SystemChannel);

        // Uses the same name-offset layout as the private channel, although SetSystemStateColor
        // later disables typing on this channel.
        mPrivateChatObjName.SetActive(true);

        if (mPrivateChatObjName.GetComponent<UILabel>().text.Equals(string.Empty))
        {
            mChatTextLable.transform.localPosition = new Vector3(mPrivateChatObjName.transform.localPosition.x, mChatTextLable.transform.localPosition.y, mChatTextLable.transform.localPosition.z);
        }
        else
        {
            mChatTextLable.transform.localPosition = new Vector3(mPrivateChatObjName.transform.localPosition.x + mPrivateChatObjName.GetComponent<UILabel>().width, mChatTextLable.transform.localPosition.y, mChatTextLable.transform.localPosition.z);
            mChatTextLable.GetComponent<UILabel>().width = mChatTextLable.GetComponent<UILabel>().width - mPrivateChatObjName.GetComponent<UILabel>().width;
            ChatUIData.Instance.PrivateChatTextMove();
        }
        ChatUIData.Instance.UpdateChatTextObj();

        mChatText.GetComponent<UIInput>().value = null;

        SetSystemStateColor();
    }

    /// <summary>
    /// 点击战报按钮
    /// </summary>
    private void OnClickBattleReportButton(GameObject button)
    {
        // Unlike the first four tabs, this one leaves IsSwitchChannelState alone and colors itself
        // through SetmBattleReportColor; all four cached colliders are enabled because this tab
        // has none cached.
        AudioManager.Instance().PlayUIAudio ("ButtonOK");

        mWorldCollider.enabled = true;
        mSociatyCollider.enabled = true;
        mPersinalCollider.enabled = true;
        mSystemCollider.enabled = true;

        ChatUIData.IsInstantiateObj = true;

        mWorldChatUser.SetActive(false);
        mSociatyChatUser.SetActive(false);
        mPersinalChatUser.SetActive(false);
        mSystemChatUser.SetActive(false);
        mBattleReportChatUser.SetActive(true);
        mTeamChatUser.SetActive(false);
        mBattleInviteChatUser.SetActive(false);

        ChatUIData.Instance.SetType(ChatChannelType.Channel_BattleReportChannel);

        mChatTextLable.GetComponent<UILabel>().width = 520;

        mPrivateChatObjName.SetActive(false);
        ChatUIData.Instance.UpdateChatTextObj();
        ChatUIData.IsMoveText = false;
        ChatUIData.Instance.MoveFinished();
        mChatTextLable.transform.localPosition = new Vector3(-258.4f, mChatTextLable.transform.localPosition.y, mChatTextLable.transform.localPosition.z);

        mChatText.GetComponent<UIInput>().value = null;

        SetmBattleReportColor();
    }

    /// <summary>
    /// 点击队伍按钮
    /// </summary>
    private void OnClickTeamButton(GameObject button)
    {
		// Same pattern as the battle report tab, showing the team panel and coloring through
		// SetTeamColor.
		AudioManager.Instance().PlayUIAudio ("ButtonOK");
        mWorldCollider.enabled = true;
        mSociatyCollider.enabled = true;
        mPersinalCollider.enabled = true;
        mSystemCollider.enabled = true;

        ChatUIData.IsInstantiateObj = true;

        mWorldChatUser.SetActive(false);
        mSociatyChatUser.SetActive(false);
        mPersinalChatUser.SetActive(false);
        mSystemChatUser.SetActive(false);
        mBattleReportChatUser.SetActive(false);
        mTeamChatUser.SetActive(true);
        mBattleInviteChatUser.SetActive(false);

        ChatUIData.Instance.SetType(ChatChannelType.Channel_TeamChannel);

        mChatTextLable.GetComponent<UILabel>().width = 520;

        mPrivateChatObjName.SetActive(false);
        ChatUIData.Instance.UpdateChatTextObj();
        ChatUIData.IsMoveText = false;
        ChatUIData.Instance.MoveFinished();
        mChatTextLable.transform.localPosition = new Vector3(-258.4f, mChatTextLable.transform.localPosition.y, mChatTextLable.transform.localPosition.z);

        mChatText.GetComponent<UIInput>().value = null;

        SetTeamColor();
    }


    /// <summary>
    /// 点击约战邀请按钮
    /// </summary>
    private void OnClickBattleInviteButton(GameObject button)
    {
		// Same pattern as the battle report tab, plus a 1876 request sent on every switch to this
		// channel.
		AudioManager.Instance().PlayUIAudio ("ButtonOK");
        mWorldCollider.enabled = true;
        mSociatyCollider.enabled = true;
        mPersinalCollider.enabled = true;
        mSystemCollider.enabled = true;

        ChatUIData.IsInstantiateObj = true;

        mWorldChatUser.SetActive(false);
        mSociatyChatUser.SetActive(false);
        mPersinalChatUser.SetActive(false);
        mSystemChatUser.SetActive(false);
        mBattleReportChatUser.SetActive(false);
        mTeamChatUser.SetActive(false);
        mBattleInviteChatUser.SetActive(true);

        ChatUIData.Instance.SetType(ChatChannelType.Channel_BattleInviteChannel);

        mChatTextLable.GetComponent<UILabel>().width = 520;

        mPrivateChatObjName.SetActive(false);
        ChatUIData.Instance.UpdateChatTextObj();
        ChatUIData.IsMoveText = false;
        ChatUIData.Instance.MoveFinished();
        mChatTextLable.transform.localPosition = new Vector3(-258.4f, mChatTextLable.transform.localPosition.y, mChatTextLable.transform.localPosition.z);

        mChatText.GetComponent<UIInput>().value = null;

        //切换到约战再发送一次请求（处理有跨界情况）
        MessageSendManager.Instance().Send1876Proto();

        SetmBattleInviteColor();
    }

    /// <summary>
    /// 打开约战邀请界面
    /// </summary>
    /// <param name="button"></param>
    private void OnClickBattleInviteInviteButton(GameObject button)
    {
        // While the socket manager reports a connection, CHAT_BATTLE_INVITE_YET is shown and the
        // invite panel stays closed.
        AudioManager.Instance().PlayUIAudio ("ButtonOK");

        SocketManager sockets = NetManger.Instance().GetSocketManager();
        if (sockets.GetConnect())
        {
            PopMsgData.Instance().ShowPopMsg(TextIndex.CHAT_BATTLE_INVITE_YET, gameObject, 1.0f);
            return;
        }

        mBattleInviteInviteObj.SetActive(true);

        // BattleInviteUI is attached on first opening only; later openings reuse the existing
        // component.
        BattleInviteUI temp = mBattleInviteInviteObj.GetComponent<BattleInviteUI>();
        if (temp == null)
        {
            mBattleInviteInviteObj.AddComponent<BattleInviteUI>();
        }
    }

    /// <summary>
    /// 点击清空按钮
    /// </summary>
    /// <param name="button"></param>
    private void OnClickChatTextClearButton(GameObject button)
    {
        // Clearing is allowed on the same channels as sending. The width is reset to 520 minus the
        // name label width, so with an 80-wide name the input becomes 440 wide.
        AudioManager.Instance().PlayUIAudio ("ButtonOK");

        if (ChatUIData.Instance.m_Type != ChatChannelType.Channel_BattleReportChannel && ChatUIData.Instance.m_Type != ChatChannelType.Channel_TeamChannel && ChatUIData.Instance.m_Type != ChatChannelType.Channel_SystemChannel && ChatUIData.Instance.m_Type != ChatChannelType.Channel_BattleInviteChannel)
        {
            mChatText.GetComponent<UIInput>().value = null;

            mChatTextLable.GetComponent<UILabel>().width = 520 - mPrivateChatObjName.GetComponent<UILabel>().width;
        }
        else
        {
            PopMsgData.Instance().ShowPopMsg(TextIndex.CHATUIDATA_249_0, null, 1.0f);
        }
    }

    #endregion

    #region 实例化预设
    /// <summary>
    /// 根据频道类型实例化预设
    /// </summary>
    private void AccordingChannelTypeInstantiateObj()
    {
        // Runs once per frame while ChatUIData.IsInstantiateObj is set. Each channel adds a row if
        // its panel has fewer children than its ChatData list has entries, and otherwise clears
        // the flag.
        ChatChannelType type = ChatUIData.Instance.m_Type;

        switch (type)
        {
            #region 世界聊天实例化对象
        case ChatChannelType.Channel_WorldChannel:

            int worldchildcount = mWorldChatUserPanel.transform.childCount;
            if (worldchildcount < ChatData.WorldChatDataList.Count)
            {
                InstantiateChatUserObj(mWorldChatUserPanel, ChatUIData.s_WorldGameObjectArray, mWorldScrollBar, ChatData.WorldChatDataList, worldnumber);
            }
            else
            {
                ChatUIData.IsInstantiateObj = false;
            }
            break;
            #endregion

            #region 公会聊天实例化对象
        case ChatChannelType.Channel_SociatyChannel:

            int sociatychildcount = mSociatyChatUserPanel.transform.childCount;
            if (sociatychildcount < ChatData.SociatyChatDataList.Count)
            {
                InstantiateChatUserObj(mSociatyChatUserPanel, ChatUIData.s_SociatyGameObjectArray, mSociatyScrollBar, ChatData.SociatyChatDataList, sociatynumber);
            }
            else
            {
                ChatUIData.IsInstantiateObj = false;
            }

            // The sociaty, private and team cases also clear their hint point on every frame this
            // method runs for them, whether a row was added or not.
            HintManager.Instance().RefreshHintRemovePoint(HintManager.Hint_Chat_Social_ID);
            
            break;
            #endregion

            #region 私聊实例化对象
        case ChatChannelType.Channel_PersinalChannel:

            int persinalchildcount = mPersinalChatUserPanel.transform.childCount;
            if (persinalchildcount < ChatData.PersinalChatDataList.Count)
            {
                InstantiateChatUserObj(mPersinalChatUserPanel, ChatUIData.s_PersinalGameObjectArray, mPersinalScrollBar, ChatData.PersinalChatDataList, persinalnumber);
            }
            else
            {
                ChatUIData.IsInstantiateObj = false;
            }

            HintManager.Instance().RefreshHintRemovePoint(HintManager.Hint_Chat_Personal_ID);
            
            break;
            #endregion


            #region 系统实例化对象
        case ChatChannelType.Channel_SystemChannel:

            int systemchildcount = mSystemChatUserPanel.transform.childCount;
            if (systemchildcount < ChatData.SystemChatDataList.Count)
            {
                // The system case passes mWorldScrollBar and its own current child count as the
                // scroll bar and number arguments.
                InstantiateChatUserObj(mSystemChatUserPanel, ChatUIData.s_SystemGameObjectArray, mWorldScrollBar, ChatData.SystemChatDataList, systemchildcount);
            }
            else
            {
                ChatUIData.IsInstantiateObj = false;
            }
            break;
            #endregion

            #region 战报聊天实例化对象
        case ChatChannelType.Channel_BattleReportChannel:

            int battlereportchildcount = mBattleReportChatUserPanel.transform.childCount;
            if (battlereportchildcount < ChatData.BattleReportChatDataList.Count)
            {
                InstantiateChatUserObj(mBattleReportChatUserPanel, ChatUIData.s_BattleReportGameObjectArray, mBattleReportScrollBar, ChatData.BattleReportChatDataList, battlereportnumber);
            }
            else
            {
                ChatUIData.IsInstantiateObj = false;
            }
            break;
            #endregion

            #region 队伍聊天实例化对象
        case ChatChannelType.Channel_TeamChannel:
            int Teamchildcount = mTeamChatUserPanel.transform.childCount;

            if (Teamchildcount < ChatData.TeamChatDataList.Count)
            {
                InstantiateChatUserObj(mTeamChatUserPanel, ChatUIData.s_TeamGameObjectArray, mTeamScrollBar, ChatData.TeamChatDataList, Teamnumber);
            }
            else
            {
                ChatUIData.IsInstantiateObj = false;
            }

            HintManager.Instance().RefreshHintRemovePoint(HintManager.Hint_Chat_Team_ID);

            break;
            #endregion

            #region 约战邀请实例化对象
        case ChatChannelType.Channel_BattleInviteChannel:

            // The invite channel builds no rows here. The flag is cleared up front, and both
            // queues are drained by repeated loader calls, each of which must remove an entry or
            // the loop will not end.
            ChatUIData.IsInstantiateObj = false;

            while (BattleInviteUIData.s_BattleInviteInfos.Count > 0)
            {
                BattleInviteUIData.LoadPvpInviteItem();
            }
            while (BattleInviteUIData.s_BattleReports.Count > 0)
            {
                BattleInviteUIData.LoadPvpRecordItem();
            }

            // Flag 8 is handled once. Every token in s_ChangeTocken names a row under the invite
            // panel, and a matching row gets apply set to 2 and is refreshed; tokens with no
            // matching row are skipped, and the list is then cleared.
            if (BattleInviteUIData.Instance.CheckFlag(8, 0))
            {
                BattleInviteUIData.Instance.ClearFlag(8, 0);
                foreach (var token in BattleInviteUIData.s_ChangeTocken)
                {
                    Transform temp = s_chatUI.mBattleInviteChatUserPanel.transform.FindChild(token);
                    if (temp != null)
                    {
                        BattleInviteItemUI itemui = temp.GetComponent<BattleInviteItemUI>();
                        if (itemui != null)
                        {
                            itemui.m_BattleInviteInfo.apply = 2;
                            itemui.Refresh();
                        }
                    }
                }
                BattleInviteUIData.s_ChangeTocken.Clear();
            }

            HintManager.Instance().RefreshHintRemovePoint(HintManager.Hint_Chat_BattleFight_ID);
            break;
            #endregion

        }
    }

    /// <summary>
    /// 实例化chatuser
    /// </summary>
    /// <param name="chatUserParentObj"></param>
    private void InstantiateChatUserObj(GameObject chatUserParentObj, GameObject[] _GameObjectArray, GameObject scrollBar,List<ChatData> dateList,int number)
    {
        // Adds one row, or recycles the oldest when the panel is full. Child count is read before
        // any change, so it excludes the row this call might create.
        int chatUserParentObjChildCount = chatUserParentObj.transform.childCount;
        UIPanel panel = chatUserParentObj.GetComponent<UIPanel>();
        UIGrid grid = chatUserParentObj.GetComponent<UIGrid>();


        // The scroll view is switched on once the panel holds five or more rows; with fewer, it
        // stays as it was.
        if (chatUserParentObjChildCount >= 5)
        {
            chatUserParentObj.GetComponent<UIScrollView>().enabled = true;
        }

        if (chatUserParentObjChildCount < MaxChatUICount)
        {
            // Spawned far off-screen, so it is not seen before the grid repositions it under the
            // panel on its next update.
            GameObject ch = Instantiate(mChatUser, new Vector3(100000.0f, 100000.0f, 0.0f), Quaternion.identity) as GameObject;
            ch.AddComponent<ChatUserUI>();
            mChatUserUI = ch.GetComponent<ChatUserUI>();

            ch.transform.parent = chatUserParentObj.transform;
            ch.transform.localScale = Vector3.one;
            chatUserParentObj.GetComponent<UIGrid>().repositionNow = true;

            //判断实例化后的对象
            ChatUIData.s_GameObjectCount = chatUserParentObj.transform.childCount;
            // Rows are named by their 1-based count and stored at count - 1; the third row is
            // named "3" and stored at index 2.
            ch.name = ChatUIData.s_GameObjectCount.ToString();
            // From the sixth row on, the panel content is shifted through UpdateCurrentPosition so
            // the view can follow new messages.
            if (ChatUIData.s_GameObjectCount > 5)
            {
                //实例化时如果没有滑动到第1位，则不滑动到底（解决滑动到底可能会导致军团中的消息无法查看的问题）
                UpdateCurrentPosition(scrollBar, chatUserParentObj, panel, grid, dateList, number);
            }
            _GameObjectArray[ChatUIData.s_GameObjectCount - 1] = ch;

            mChatUserUI.UpdateChatUIList(_GameObjectArray);
        }
        else
        {
            #region 实例化的chatuser缓存代码（达到最多聊天条数后，实例化预设时只对坐标进行修改）
            // The panel is full, so rows are repositioned instead of created. Each row is placed
            // one cellHeight below the previous one, then the oldest (slot 0) goes below the last.
            // With rows A, B, C, A at y 0 and cellHeight h, this gives B at -h, C at -2h and A at
            // -3h.
            ChatUIData.s_GameObjectCount = chatUserParentObjChildCount;
            for (int i = 1; i < ChatUIData.s_GameObjectCount; i++)
            {
                _GameObjectArray[i].transform.localPosition = new Vector3(_GameObjectArray[i - 1].transform.localPosition.x, _GameObjectArray[i - 1].transform.localPosition.y - grid.cellHeight, _GameObjectArray[i - 1].transform.localPosition.z);
            }
            _GameObjectArray[0].transform.localPosition = new Vector3(_GameObjectArray[ChatUIData.s_GameObjectCount - 1].transform.localPosition.x, _GameObjectArray[ChatUIData.s_GameObjectCount - 1].transform.localPosition.y - grid.cellHeight, _GameObjectArray[ChatUIData.s_GameObjectCount - 1].transform.localPosition.z);

            //实例化时如果没有滑动到第1位，则不滑动到底（解决滑动到底可能会导致军团中的消息无法查看的问题）
            UpdateCurrentPosition(scrollBar, chatUserParentObj, panel, grid, dateList, number);

            //改为按照数组排序将缓存的chatuser按照数组顺序进行排序（更改位置坐标之后）
            GameObject temp = _GameObjectArray[0];

            // Rotates the array left so it matches the new on-screen order: [A, B, C] becomes [B,
            // C, A], and slot count - 1 again holds the bottom row.
            for (int i = 0; i < ChatUIData.s_GameObjectCount - 1; i++)
            {
                _GameObjectArray[i] = _GameObjectArray[i + 1];
            }
            _GameObjectArray[ChatUIData.s_GameObjectCount - 1] = temp;

            //将超出最大值的消息删除
            dateList.Remove(dateList[0]);

            mChatUserUI.UpdateChatUIList(_GameObjectArray);
            #endregion
        }
    }
    #endregion

    #region 聊天频道的定时器
    /// <summary>
    /// 心跳包发送时间
    /// </summary>
    public void UpdateHeartTime()
    {
        // Called from Update about every two seconds while this window is enabled.
        MessageSendManager.Instance().SendProto0001(true);
    }

    /// <summary>
    /// 显示当前点击的聊天频道
    /// </summary>
    private void DisPlayCurrentChatChannel()
    {
        // Consumes the switch flag once. Only the world, sociaty, private and system channels are
        // recolored here; other channel types just clear the flag.
        if (IsSwitchChannelState == true)
        {
            IsSwitchChannelState = false;
            switch(ChatUIData.Instance.m_Type)
            {
                case ChatChannelType.Channel_WorldChannel:
                    SetWorldStateColor();
                    break;
                case ChatChannelType.Channel_SociatyChannel:
                    SetSociatyStateColor();
                    break;
                case ChatChannelType.Channel_PersinalChannel:
                    SetPersinalStateColor();
                    break;
                case ChatChannelType.Channel_SystemChannel:
                    SetSystemStateColor();
                    break;
            }
        }
    }
    #endregion

    #region 点击战书事件
    //刷新UI缩放
    public void OnClickZhanShuFlag()
    {
        // Resets the close tweens to their start and disables them so a new opening does not
        // resume a half-played close. This needs the second TweenScale whenever the TweenAlpha
        // exists. The open tween is then restarted.
        if (m_CloseTweenAlp != null)
        {
            m_CloseTweenAlp.ResetToBeginning();
            m_CloseTweenAlp.enabled = false;
            m_CloseTweenScale.ResetToBeginning();
            m_CloseTweenScale.enabled = false;
        }
        
        // 获取入场动画控件  
        if (m_OpenTweenScale != null)
        {
            m_OpenTweenScale.enabled = true;
            m_OpenTweenScale.ResetToBeginning();
        }

        // Lifting the background to this object's parent at unit scale means the scale tweens on
        // this object no longer scale it; CloseChatUI puts it back.
        mChatBG.transform.parent = transform.parent;

        mChatBG.transform.localScale = Vector3.one;
    }
    #endregion

    #region 点击聊天页面关闭事件
    /// <summary>
    /// 设置点击聊天界面关闭
    /// </summary>
    public void OnClickClose(GameObject m_Button)
    {
        // While the socket manager reports a connection, closing first asks for confirmation and
        // leaves the rest to HandleCancleBattleFight.
        SocketManager sockets = NetManger.Instance().GetSocketManager();

        if (sockets.GetConnect())
        {
            ConfirmationUI.sConfirmationUI.clickEvent += new ConfirmationUI.OnClickDelegate(HandleCancleBattleFight);
            ConfirmationUI.sConfirmationUI.Show(ConfirmationType.OK_And_Canel, TextIndex.CHAT_BATTLE_INVITE_QUIT, 1);
            return;
        }

        //打开主页面
        if (SceneManager.Instance().IsInHome())
        {
            // At home, int.MinValue is set as a flag on MainUIData before the close starts.
            MainUIData.Instance().SetFlag(int.MinValue ,0);  
        }


        // 关闭出场动画  
        if (m_CloseTweenAlp != null)
        {
            // When the fade exists, the real close (CloseChatUI) runs from its finished callback;
            // without it the window closes right away.
            m_CloseTweenAlp.enabled = true;
            m_CloseTweenAlp.ResetToBeginning();
            m_CloseTweenScale.enabled = true;
            m_CloseTweenScale.ResetToBeginning();
        }
        else
        {
            CloseChatUI();
        }
    }
    /// <summary>
    /// Choice 1 repeats the OnClickClose steps after the confirmation. Any choice unsubscribes this
    /// handler; removal works with a new delegate instance because C# delegates compare equal by
    /// target and method.
    /// </summary>
    public void HandleCancleBattleFight(int id)
    {
        if (id == 1)
        {
            if (SceneManager.Instance().IsInHome())
            {
                MainUIData.Instance().SetFlag(int.MinValue, 0);
            }


            // 关闭出场动画  
            if (m_CloseTweenAlp != null)
            {
                m_CloseTweenAlp.enabled = true;
                m_CloseTweenAlp.ResetToBeginning();
                m_CloseTweenScale.enabled = true;
                m_CloseTweenScale.ResetToBeginning();
            }
            else
            {
                CloseChatUI();
            }
        }

        ConfirmationUI.sConfirmationUI.clickEvent -= new ConfirmationUI.OnClickDelegate(HandleCancleBattleFight);
    }
    /// <summary>
    /// 关闭聊天页面回调
    /// </summary>
    public void CloseChatUI()
    {
        // The background is moved back under this object before the window closes, undoing
        // OnClickZhanShuFlag. The current channel is saved under the user id plus "channel".
        mChatBG.transform.parent = transform;
        UIManager.Instance().CloseUI(GAMEUI.UI_CHAT, true, false);
        PlayerPrefs.SetString(JsonDataDeal.s_UserId + "channel", ChatUIData.Instance.m_Type.ToString());
        MainUI.MainUI_chat_Button.SetActive(true);

        //仍在连接中时，退出界面时发送退出请求
        SocketManager sockets = NetManger.Instance().GetSocketManager();
        // A connection still open at close gets a 1870 message with arguments 2, an empty string
        // and 0, and s_NeedReconnect is then raised in every case.
        if (sockets.GetConnect())
        {
            MessageSendManager.Instance().Send1870Proto(2, string.Empty,0);
        }

        SocketManager.s_NeedReconnect = true;
    }
    #endregion


    #region InitBG
    /// <summary>
    /// Deactivates the object, moves it out to the parent and back, then reactivates it. In Unity,
    /// reparenting places it as the last child of this transform.
    /// </summary>
    public void InitBG(GameObject BG)
    {
        BG.SetActive(false);
        BG.transform.parent = transform.parent;
        BG.transform.parent = transform;

        BG.SetActive(true);
    }
    #endregion

    #region PoolManager
    /// <summary>
    /// A scroll bar below 1 means the user has scrolled away from the newest row. Then only a
    /// message from this hero snaps the bar to 1 and shifts the content once, or twice when number
    /// is odd; messages from others increment number. At value 1, the content shifts once.
    /// </summary>
    private void UpdateCurrentPosition(GameObject scrollBar, GameObject chatUserParentObj, UIPanel panel, UIGrid grid, List<ChatData> dateList, int number)
    {
        if (scrollBar.GetComponent<UIScrollBar>().value != 1)
        {
            if (dateList[dateList.Count - 1].RoleId == HeroData.s_heroData.m_RoleID)
            {
                scrollBar.GetComponent<UIScrollBar>().value = 1;
                GridSort(chatUserParentObj, panel, grid);
                if (number % 2 != 0)
                {
                    GridSort(chatUserParentObj, panel, grid);
                }
                number = 0;
            }
            if (dateList[dateList.Count - 1].RoleId != HeroData.s_heroData.m_RoleID)
            {
                number++;
            }
        }
        else
        {
            GridSort(chatUserParentObj, panel, grid);
        }
    }

    private void GridSort(GameObject chatUserParentObj,UIPanel panel, UIGrid grid)
    {
        // Moves the panel up one cellHeight and its clip offset down by the same amount, so rows
        // move up while the visible area stays put. With cellHeight 60, y goes 100 to 160 and
        // clipOffset.y goes 0 to -60.
        chatUserParentObj.transform.localPosition = new Vector3(chatUserParentObj.transform.localPosition.x, chatUserParentObj.transform.localPosition.y + grid.cellHeight, chatUserParentObj.transform.localPosition.z);
        panel.clipOffset = new Vector2(panel.clipOffset.x, panel.clipOffset.y - grid.cellHeight);
    }
    #endregion
    #region 字体设置为灰色
    /// <summary>
    /// 设置世界聊天的频道为蓝色
    /// </summary>
    private void SetWorldStateColor()
    {
        // Each Set*Color method follows one scheme. The chosen tab's label is blue and the rest
        // gray, and only its arrow shows. The invite button shows only for the invite tab. The
        // input collider and placeholder text are set by whether the channel accepts typing.
        ActivityFontColor.Instance().OneBlueEffect(mWorldLable);
        ActivityFontColor.Instance().GrayEffect(mSociatyLable);
        ActivityFontColor.Instance().GrayEffect(mPersinalLable);
        ActivityFontColor.Instance().GrayEffect(mSystemLable);
        ActivityFontColor.Instance().GrayEffect(mBattleReportLable);
        ActivityFontColor.Instance().GrayEffect(mBattleInviteLable);
        ActivityFontColor.Instance().GrayEffect(mTeamLable);

        mWorldChatArrow.SetActive(true);
        mSociatyChatArrow.SetActive(false);
        mPersinalChatArrow.SetActive(false);
        mSystemChatArrow.SetActive(false);
        mTeamChatArrow.SetActive(false);
        mBattleReportChatArrow.SetActive(false);
        mBattleInviteChatArrow.SetActive(false);

        mBattleInviteInviteButton.SetActive(false);

        // World accepts typing, so the input collider is on and the placeholder is
        // CHATUIDATA_412_0.
        mChatText.GetComponent<BoxCollider2D>().enabled = true;

        mChatTextLable.GetComponent<UILabel>().text = TextIndex.CHATUIDATA_412_0;
    }
    /// <summary>
    /// 设置仙盟聊天的字体为蓝色
    /// </summary>
    private void SetSociatyStateColor()
    {
		// Same as the world layout with the sociaty tab selected; typing stays enabled.
		ActivityFontColor.Instance().GrayEffect(mWorldLable);
		ActivityFontColor.Instance().OneBlueEffect(mSociatyLable);
		ActivityFontColor.Instance().GrayEffect(mPersinalLable);
		ActivityFontColor.Instance().GrayEffect(mSystemLable);
		ActivityFontColor.Instance().GrayEffect(mBattleReportLable);
		ActivityFontColor.Instance().GrayEffect(mBattleInviteLable);
		ActivityFontColor.Instance().GrayEffect(mTeamLable);

        mWorldChatArrow.SetActive(false);
        mSociatyChatArrow.SetActive(true);
        mPersinalChatArrow.SetActive(false);
        mSystemChatArrow.SetActive(false);
        mTeamChatArrow.SetActive(false);
        mBattleReportChatArrow.SetActive(false);
        mBattleInviteChatArrow.SetActive(false);

        mBattleInviteInviteButton.SetActive(false);

        mChatText.GetComponent<BoxCollider2D>().enabled = true;

        mChatTextLable.GetComponent<UILabel>().text = TextIndex.CHATUIDATA_412_0;
    }
    /// <summary>
    /// 设置系统聊天的字体为蓝色
    /// </summary>
    private void SetSystemStateColor()
    {
        // Typing is off on the system channel: the input collider is disabled and the placeholder
        // switches to CHATUIDATA_249_0, the same text the send and clear buttons show here.
        ActivityFontColor.Instance().GrayEffect(mWorldLable);
        ActivityFontColor.Instance().GrayEffect(mSociatyLable);
        ActivityFontColor.Instance().GrayEffect(mPersinalLable);
        ActivityFontColor.Instance().GrayEffect(mBattleReportLable);
        ActivityFontColor.Instance().GrayEffect(mBattleInviteLable);
        ActivityFontColor.Instance().GrayEffect(mTeamLable);
        ActivityFontColor.Instance().OneBlueEffect(mSystemLable);

        mWorldChatArrow.SetActive(false);
        mSociatyChatArrow.SetActive(false);
        mPersinalChatArrow.SetActive(false);
        mSystemChatArrow.SetActive(true);
        mTeamChatArrow.SetActive(false);
        mBattleReportChatArrow.SetActive(false);
        mBattleInviteChatArrow.SetActive(false);

        mBattleInviteInviteButton.SetActive(false);

        mChatText.GetComponent<BoxCollider2D>().enabled = false;

        mChatTextLable.GetComponent<UILabel>().text = TextIndex.CHATUIDATA_249_0;
    }

    /// <summary>
    /// 设置私聊的字体为蓝色
    /// </summary>
    private void SetPersinalStateColor()
    {
        // Private chat keeps typing enabled with the CHATUIDATA_412_0 placeholder, like world and
        // sociaty.
        ActivityFontColor.Instance().GrayEffect(mWorldLable);
        ActivityFontColor.Instance().GrayEffect(mSociatyLable);
        ActivityFontColor.Instance().OneBlueEffect(mPersinalLable);
        ActivityFontColor.Instance().GrayEffect(mSystemLable);
        ActivityFontColor.Instance().GrayEffect(mBattleReportLable);
        ActivityFontColor.Instance().GrayEffect(mBattleInviteLable);
        ActivityFontColor.Instance().GrayEffect(mTeamLable);

        mWorldChatArrow.SetActive(false);
        mSociatyChatArrow.SetActive(false);
        mPersinalChatArrow.SetActive(true);
        mSystemChatArrow.SetActive(false);
        mTeamChatArrow.SetActive(false);
        mBattleReportChatArrow.SetActive(false);
        mBattleInviteChatArrow.SetActive(false);

        mBattleInviteInviteButton.SetActive(false);

        mChatText.GetComponent<BoxCollider2D>().enabled = true;

        mChatTextLable.GetComponent<UILabel>().text = TextIndex.CHATUIDATA_412_0;
    }
    /// <summary>
    /// 设置队伍聊天的字体为蓝色
    /// </summary>
    private void SetTeamColor()
    {
        // Team is a read-only channel in this class: the collider is off and the placeholder is
        // CHATUIDATA_249_0.
        ActivityFontColor.Instance().GrayEffect(mWorldLable);
        ActivityFontColor.Instance().GrayEffect(mSociatyLable);
        ActivityFontColor.Instance().GrayEffect(mPersinalLable);
        ActivityFontColor.Instance().GrayEffect(mSystemLable);
        ActivityFontColor.Instance().GrayEffect(mBattleReportLable);
        ActivityFontColor.Instance().OneBlueEffect(mTeamLable);
        ActivityFontColor.Instance().GrayEffect(mBattleInviteLable);
        
        mWorldChatArrow.SetActive(false);
        mSociatyChatArrow.SetActive(false);
        mPersinalChatArrow.SetActive(false);
        mSystemChatArrow.SetActive(false);
        mTeamChatArrow.SetActive(true);
        mBattleReportChatArrow.SetActive(false);
        mBattleInviteChatArrow.SetActive(false);

        mBattleInviteInviteButton.SetActive(false);

        mChatText.GetComponent<BoxCollider2D>().enabled = false;

        mChatTextLable.GetComponent<UILabel>().text = TextIndex.CHATUIDATA_249_0;
    }

    /// <summary>
    /// 设置战报聊天的字体为蓝色
    /// </summary>
    private void SetmBattleReportColor()
    {
        // Battle report is read-only like system and team.
        ActivityFontColor.Instance().GrayEffect(mWorldLable);
        ActivityFontColor.Instance().GrayEffect(mSociatyLable);
        ActivityFontColor.Instance().GrayEffect(mPersinalLable);
        ActivityFontColor.Instance().GrayEffect(mSystemLable);
        ActivityFontColor.Instance().OneBlueEffect(mBattleReportLable);
        ActivityFontColor.Instance().GrayEffect(mBattleInviteLable);
        ActivityFontColor.Instance().GrayEffect(mTeamLable);

        mWorldChatArrow.SetActive(false);
        mSociatyChatArrow.SetActive(false);
        mPersinalChatArrow.SetActive(false);
        mSystemChatArrow.SetActive(false);
        mTeamChatArrow.SetActive(false);
        mBattleReportChatArrow.SetActive(true);
        mBattleInviteChatArrow.SetActive(false);

        mBattleInviteInviteButton.SetActive(false);

        mChatText.GetComponent<BoxCollider2D>().enabled = false;

        mChatTextLable.GetComponent<UILabel>().text = TextIndex.CHATUIDATA_249_0;
    }

    /// <summary>
    /// 设置约战邀请的字体为蓝色
    /// </summary>
    private void SetmBattleInviteColor()
    {
        // The invite channel is read-only for typing, but it alone makes the invite button
        // visible.
        ActivityFontColor.Instance().GrayEffect(mWorldLable);
        ActivityFontColor.Instance().GrayEffect(mSociatyLable);
        ActivityFontColor.Instance().GrayEffect(mPersinalLable);
        ActivityFontColor.Instance().GrayEffect(mSystemLable);
        ActivityFontColor.Instance().GrayEffect(mBattleReportLable);
        ActivityFontColor.Instance().GrayEffect(mTeamLable);
        ActivityFontColor.Instance().OneBlueEffect(mBattleInviteLable);

        mWorldChatArrow.SetActive(false);
        mSociatyChatArrow.SetActive(false);
        mPersinalChatArrow.SetActive(false);
        mSystemChatArrow.SetActive(false);
        mTeamChatArrow.SetActive(false);
        mBattleReportChatArrow.SetActive(false);
        mBattleInviteChatArrow.SetActive(true);
        mBattleInviteInviteButton.SetActive(true);

        mChatText.GetComponent<BoxCollider2D>().enabled = false;

        mChatTextLable.GetComponent<UILabel>().text = TextIndex.CHATUIDATA_249_0;
    }
    #endregion
}
