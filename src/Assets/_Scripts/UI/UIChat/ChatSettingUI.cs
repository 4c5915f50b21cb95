/*
 * Runs the chat settings panel, where five static flags control whether world, guild ("Sociaty"),
 * private, battle and voice chat are active; other code can read these flags. Awake grabs the
 * background, and Start finds the child widgets by name, wires the click handlers, picks the open
 * and close tweens, and moves the background to the end of this object's children. OnEnable
 * replays the open tween and lifts the background out to the parent. Closing plays the close
 * tweens when they exist, and the alpha tween's finished callback then puts the background back
 * and hides the panel.
 */
using UnityEngine;
using chat;

public class ChatSettingUI : MonoBehaviour
{
    #region 聊天控制

    /// <summary>
    /// Shared across all instances and kept for the whole session, so a flag keeps its last toggled
    /// value even after the panel closes.
    /// </summary>
    public static bool s_IsReceiveWorldChat = true;

    public static bool s_IsReceiveSociatyChat = true;

    public static bool s_IsReceivePersinalChat = true;

    public static bool s_IsReceiveBattleChat = true;

    public static bool s_IsVoiceBattleChat = true;

    #endregion

    private GameObject mChatSettingWindow;

    /// <summary>
    /// Fetched in Awake, not Start, because OnEnable uses it, and on first activation OnEnable runs
    /// before Start.
    /// </summary>
    private GameObject _chatBG;

    private GameObject mChatSettingClose;

    private GameObject mChatBlackListButton;

    /// <summary>
    /// Each switch button has a "Press" child shown when its flag is on and a "Normal" child shown
    /// when it is off.
    /// </summary>
    private GameObject mWorldChat;
    private GameObject mWorldOpen;
    private GameObject mWorldClose;

    private GameObject mSociatyChat;
    private GameObject mSociatyOpen;
    private GameObject mSociatyClose;

    private GameObject mPersinalChat;
    private GameObject mPersinalOpen;
    private GameObject mPersinalClose;

    private GameObject mVoiceChat;
    private GameObject mVoiceOpen;
    private GameObject mVoiceClose;

    private GameObject mBattleChat;
    private GameObject mBattleOpen;
    private GameObject mBattleClose;

    //黑名单界面
    private GameObject mChatBlackListUIObj;

    void Awake()
    {
        _chatBG = transform.FindChild("ChatBG").gameObject;
    }

    void Start()
    {
        mChatSettingWindow = transform.FindChild("ChatSettingWindow").gameObject;

        mChatSettingClose = mChatSettingWindow.transform.FindChild("CloseChatSettingButton").gameObject;
        mChatBlackListButton = mChatSettingWindow.transform.FindChild("ChatBlackListButton").gameObject;

        mWorldChat = mChatSettingWindow.transform.FindChild("WorldChatSwitchButton").gameObject;
        mWorldOpen = mWorldChat.transform.FindChild("Press").gameObject;
        mWorldClose = mWorldChat.transform.FindChild("Normal").gameObject;

        mSociatyChat = mChatSettingWindow.transform.FindChild("SociatyChatSwitchButton").gameObject;
        mSociatyOpen = mSociatyChat.transform.FindChild("Press").gameObject;
        mSociatyClose = mSociatyChat.transform.FindChild("Normal").gameObject;

        mPersinalChat = mChatSettingWindow.transform.FindChild("PersinalChatSwitchButton").gameObject;
        mPersinalOpen = mPersinalChat.transform.FindChild("Press").gameObject;
        mPersinalClose = mPersinalChat.transform.FindChild("Normal").gameObject;

        mVoiceChat = mChatSettingWindow.transform.FindChild("VoiceChatSwitchButton").gameObject;
        mVoiceOpen = mVoiceChat.transform.FindChild("Press").gameObject;
        mVoiceClose = mVoiceChat.transform.FindChild("Normal").gameObject;

        mBattleChat = mChatSettingWindow.transform.FindChild("BattleRepoltSwitchButton").gameObject;
        mBattleOpen = mBattleChat.transform.FindChild("Press").gameObject;
        mBattleClose = mBattleChat.transform.FindChild("Normal").gameObject;


        mChatBlackListUIObj = mChatSettingWindow.transform.FindChild("ChatBlackListUI").gameObject;


        UIEventListener.Get(mChatSettingClose).onClick = OnClickClose;
        UIEventListener.Get(mWorldChat).onClick = OnClickWorldChat;
        UIEventListener.Get(mSociatyChat).onClick = OnClickSociatyChat;
        UIEventListener.Get(mPersinalChat).onClick = OnClickPersinalChat;
        UIEventListener.Get(mVoiceChat).onClick = OnClickVoiceChat;
        UIEventListener.Get(mBattleChat).onClick = OnClickBattleChat;
        UIEventListener.Get(mChatBlackListButton).onClick = OnClickBlackList;


        InitChatUIPanel();
        InitBG(_chatBG);
    }
    /// <summary>
    /// Setting the parent to the panel's parent and then back to this object leaves the background
    /// as the last child of this object. The object is turned off during the move and back on after
    /// it.
    /// </summary>
    public void InitBG(GameObject BG)
    {
        BG.SetActive(false);
        BG.transform.parent = transform.parent;//设置在界面的最后
        BG.transform.parent = transform;//再设置成父亲
        BG.SetActive(true);
    }
    public TweenScale m_OpenTweenScale;
    public TweenScale m_CloseTweenScale;
    public TweenAlpha m_CloseTweenAlp;
    void InitChatUIPanel()
    {
        // Which tween is which depends on the order of the TweenScale components on this object:
        // the first opens the panel and the second closes it. With only one, m_CloseTweenScale
        // stays unset.
        TweenScale[] _scale = gameObject.GetComponents<TweenScale>();
        if (_scale != null && _scale.Length > 0)
        {
            m_OpenTweenScale = _scale[0];

            if (_scale.Length > 1)
            {
                m_CloseTweenScale = _scale[1];
                m_CloseTweenScale.enabled = false;
            }

        }

        m_CloseTweenAlp = gameObject.GetComponent<TweenAlpha>();
        // CloseChatSettingUI is run only when the alpha tween finishes, so the panel does not hide
        // until the fade-out ends.
        m_CloseTweenAlp.AddOnFinished(CloseChatSettingUI);
        m_CloseTweenAlp.enabled = false;


    }

    /// <summary>
    /// On the first activation Start has not run yet, so the tween fields are null unless they were
    /// set in the Inspector. Start's InitBG then puts the background back under this object.
    /// </summary>
    void OnEnable()
    {
        OnClickZhanShuFlag();
    }

    void OnClickWorldChat(GameObject button)
    {
        AudioManager.Instance().PlayUIAudio("ButtonOK");

        // Each click flips the flag and then shows the Press or Normal child to match the new
        // value.
        s_IsReceiveWorldChat = !s_IsReceiveWorldChat;

        if (s_IsReceiveWorldChat == true)
        {
            mWorldOpen.SetActive(true);
            mWorldClose.SetActive(false);
        }
        else
        {
            mWorldOpen.SetActive(false);
            mWorldClose.SetActive(true);
        }
    }

    void OnClickSociatyChat(GameObject button)
    {
        AudioManager.Instance().PlayUIAudio("ButtonOK");

        s_IsReceiveSociatyChat = !s_IsReceiveSociatyChat;

        if (s_IsReceiveSociatyChat == true)
        {
            mSociatyOpen.SetActive(true);
            mSociatyClose.SetActive(false);
        }
        else
        {
            mSociatyOpen.SetActive(false);
            mSociatyClose.SetActive(true);
        }
    }

    void OnClickVoiceChat(GameObject button)
    {
        AudioManager.Instance().PlayUIAudio("ButtonOK");

        s_IsVoiceBattleChat = !s_IsVoiceBattleChat;

        if (s_IsVoiceBattleChat == true)
        {
            mVoiceOpen.SetActive(true);
            mVoiceClose.SetActive(false);
        }
        else
        {
            mVoiceOpen.SetActive(false);
            mVoiceClose.SetActive(true);
        }
    }

    void OnClickPersinalChat(GameObject button)
    {
        AudioManager.Instance().PlayUIAudio("ButtonOK");

        s_IsReceivePersinalChat = !s_IsReceivePersinalChat;

        if (s_IsReceivePersinalChat == true)
        {
            mPersinalOpen.SetActive(true);
            mPersinalClose.SetActive(false);
        }
        else
        {
            mPersinalOpen.SetActive(false);
            mPersinalClose.SetActive(true);
        }
    }

    void OnClickBattleChat(GameObject button)
    {
        AudioManager.Instance().PlayUIAudio("ButtonOK");

        s_IsReceiveBattleChat = !s_IsReceiveBattleChat;

        if (s_IsReceiveBattleChat == true)
        {
            mBattleOpen.SetActive(true);
            mBattleClose.SetActive(false);
        }
        else
        {
            mBattleOpen.SetActive(false);
            mBattleClose.SetActive(true);
        }
    }

    void OnClickBlackList(GameObject button)
    {
        AudioManager.Instance().PlayUIAudio("ButtonOK");
        UIManager.Instance().ShowErrorTextUI(TextIndex.CHATSETTINGUI_113_0);
    }

    /// <summary>
    /// Stops and rewinds the close tweens so a fade-out cut short cannot finish and hide the panel
    /// again. It then restarts the open tween from its start. The background is moved under the
    /// parent at scale one, so the open scale tween does not resize it.
    /// </summary>
    public void OnClickZhanShuFlag()
    {      
        if (m_CloseTweenAlp != null)
        {
            m_CloseTweenAlp.ResetToBeginning();
            m_CloseTweenAlp.enabled = false;

            m_CloseTweenScale.ResetToBeginning();
            m_CloseTweenScale.enabled = false;
        }

        //界面
        if (m_OpenTweenScale != null)
        {
            m_OpenTweenScale.enabled = true;
            m_OpenTweenScale.ResetToBeginning();
        }


        _chatBG.transform.parent = transform.parent;
        _chatBG.transform.localScale = Vector3.one;
    }

    /// <summary>
    /// 关闭聊天设置界面
    /// </summary>
    /// <param name="m_Button"></param>
    public void OnClickClose(GameObject m_Button)
    {
        // When the fade tween exists, the method returns at once and the close is left to the
        // tween's finished callback. Without the tween, the panel closes right away.
        if (m_CloseTweenAlp != null)
        {
            m_CloseTweenAlp.enabled = true;
            m_CloseTweenAlp.ResetToBeginning();

            m_CloseTweenScale.enabled = true;
            m_CloseTweenScale.ResetToBeginning();
            return;
        }

        CloseChatSettingUI();

    }
    public void CloseChatSettingUI()
    {
        // Putting the background back under this object means it is hidden along with the panel
        // when the panel is deactivated.
        _chatBG.transform.parent = transform;
        AudioManager.Instance().PlayUIAudio("ButtonOK");
        gameObject.SetActive(false);
    }


}
