/*
 * Fills and drives a panel that shows one guild's header and member list. Awake finds child
 * widgets by path and wires click listeners, OnEnable picks which buttons show from
 * HeroData.s_heroData.m_SociatyStep and replays the open tween, and Init copies a guild.GuildItem
 * into the header labels and refreshes the list. Most clicks play a sound and then either send a
 * numbered proto through MessageSendManager or set a flag on SociatyUIData. Update polls flags on
 * the HaveSociatyUIData singleton, which also keeps the server member list and the loaded member
 * objects, and clears each flag after acting on it so each setting is handled once.
 */
using UnityEngine;
using System.Collections.Generic;

public class HaveSociatyUI : MonoBehaviour
{
    private UISprite mSociatyIcon;
    private UILabel mSociatyName;
    private UILabel mSociatyLeaderName;
    private UILabel mSociatyId;
    private UILabel mSociatyLevel;        
    private UILabel mSociatyMember;
    private UILabel mDKP;
    /// <summary>
    /// OnEnable writes this local position back each time the panel opens, so any earlier move of
    /// the panel is undone.
    /// </summary>
    private Vector3 mPostion = new Vector3(0, -30, 0);

    private UIScrollView mScrollView;
    private GameObject mButtonManager;
    private GameObject mButtonJoinManager;
    private GameObject mButtonYaoQingManager;
    private SociatyMoBaiUI mMoBaiPanel;

    guild.GuildItem mInfo;
    SociatyWorldSayPanel mWorldSayPanel;

    SociatyMainItemManager mSociatyMemeberManager;
    GameObject mChangeNoticeButton;
    GameObject mExitSociatyButton;

    TweenScale m_TweenScale;

    /// <summary>
    /// Every lookup uses a fixed child path, so renaming or moving a child in the prefab makes
    /// FindChild return null and this method throws. Listeners and helper components are added
    /// here, once per instance, so they are never added twice.
    /// </summary>
    void Awake()
    {
        
        GameObject top = transform.FindChild("TopMessage").gameObject;
        mSociatyIcon = top.transform.FindChild("Icon").GetComponent<UISprite>();
        mSociatyName = top.transform.FindChild("Name").GetComponent<UILabel>();
        mSociatyId = top.transform.FindChild("ID").GetComponent<UILabel>();
        mSociatyMember = top.transform.FindChild("Members").GetComponent<UILabel>();
        mSociatyLevel = top.transform.FindChild("Level").GetComponent<UILabel>();
        mSociatyLeaderName = top.transform.FindChild("LeaderName").GetComponent<UILabel>();
        mDKP = top.transform.FindChild("DKP").GetComponent<UILabel>();
        
        mScrollView = transform.FindChild("MemberList").gameObject.GetComponent<UIScrollView>();
        mSociatyMemeberManager = mScrollView.transform.FindChild("Table").gameObject.AddComponent<SociatyMainItemManager>();

        mButtonManager = transform.FindChild("ButtonManager/ButtonBG").gameObject;
        mButtonManager.AddComponent<UIEventListener>().onClick = OnClickButtonManager;
        mButtonYaoQingManager = transform.FindChild("ButtonYaoQing/ButtonBG").gameObject;
        mButtonYaoQingManager.AddComponent<UIEventListener>().onClick = OnClickButtonYaoQingManager;
        mButtonJoinManager = transform.FindChild("ButtonJoinManager/ButtonBG").gameObject;
        mButtonJoinManager.AddComponent<UIEventListener>().onClick = OnClickButtonJoinManager;

        mWorldSayPanel = transform.FindChild("WorldSay").gameObject.AddComponent<SociatyWorldSayPanel>();


        transform.FindChild("ButtonLog/LogButton").gameObject.AddComponent<UIEventListener>().onClick = OnClickButtonLog;


        mMoBaiPanel = transform.FindChild("MoBaiPanel").gameObject.AddComponent<SociatyMoBaiUI>();
        // The MoBai panel starts hidden and is only shown again when Update sees flag 128.
        mMoBaiPanel.gameObject.SetActive(false);

        transform.FindChild("Close").gameObject.AddComponent<UIEventListener>().onClick = OnClickClose;

        mExitSociatyButton = transform.FindChild("ExitSociaty").gameObject;
        mExitSociatyButton.AddComponent<UIEventListener>().onClick = OnClickExitSoicaty;


        mChangeNoticeButton = transform.FindChild("NoticeChange").gameObject;
        mChangeNoticeButton.AddComponent<UIEventListener>().onClick = OnClickChangeNotice;

        m_TweenScale = transform.GetComponent<TweenScale>();
    }

    /// <summary>
    /// Only records the change type and raises flag 16 on SociatyUIData; the panel that reacts to
    /// the flag is driven elsewhere.
    /// </summary>
    void OnClickChangeNotice(GameObject obj)
    {
        SociatyChangeInfoPanel.sType = 0;
        SociatyUIData.Instance().SetFlag(16, 0);
    }

    void OnClickExitSoicaty(GameObject obj)
    {
        AudioManager.Instance().PlayUIAudio("ButtonOK");

        // The handler is added on every click and removed in HandleMessage after one answer, so it
        // stays subscribed at most once per open dialog.
        ConfirmationUI.sConfirmationUI.clickEvent += HandleMessage;
        // The dialog id passed to Show comes back to HandleMessage as its argument. Steps other
        // than 2 get id 1. Step 2 with exactly one server member gets id 2. Step 2 with more
        // members gets an OK-only dialog with id 3, which HandleMessage does not act on.
        if (HeroData.s_heroData.m_SociatyStep != 2)
            ConfirmationUI.sConfirmationUI.Show(ConfirmationType.OK_And_Canel, TextIndex.SOCIATYSELFSETTING_65_0, 1);
        else if (HaveSociatyUIData.Instance().mServerMembersList.Count == 1)
        {
            ConfirmationUI.sConfirmationUI.Show(ConfirmationType.OK_And_Canel, TextIndex.SOCIATYSELFSETTING_66_0, 2);
        }
        else
            ConfirmationUI.sConfirmationUI.Show(ConfirmationType.OK, TextIndex.SOCIATYSELFSETTING_67_0, 3);
    }

    /// <summary>
    /// Only steps 0, 1 and 2 are handled; any other value leaves the buttons as they were the last
    /// time the panel was shown. The step 1 and step 2 branches differ only in the YaoQing and
    /// notice buttons.
    /// </summary>
    void OnEnable()
    {
        if (HeroData.s_heroData.m_SociatyStep == 1)
        {
            // Each button reference is the ButtonBG child, so its parent is toggled to hide the
            // whole button.
            mButtonManager.gameObject.transform.parent.gameObject.SetActive(true);
            mButtonJoinManager.gameObject.transform.parent.gameObject.SetActive(true);
            mButtonYaoQingManager.gameObject.transform.parent.gameObject.SetActive(false);
            mChangeNoticeButton.gameObject.SetActive(false);
        }
        else if (HeroData.s_heroData.m_SociatyStep == 0)
        {
            mButtonManager.gameObject.transform.parent.gameObject.SetActive(false);
            mButtonJoinManager.gameObject.transform.parent.gameObject.SetActive(false);
            mButtonYaoQingManager.gameObject.transform.parent.gameObject.SetActive(false);
            mChangeNoticeButton.gameObject.SetActive(false);
        }
        else if (HeroData.s_heroData.m_SociatyStep == 2)
        {
            mButtonManager.gameObject.transform.parent.gameObject.SetActive(true);
            mButtonJoinManager.gameObject.transform.parent.gameObject.SetActive(true);
            mButtonYaoQingManager.gameObject.transform.parent.gameObject.SetActive(true);
            mChangeNoticeButton.gameObject.SetActive(true);     
        }

        mWorldSayPanel.gameObject.SetActive(false);
        mMoBaiPanel.gameObject.SetActive(false);
        gameObject.transform.localPosition = mPostion;
        // Records on SociatyUIData which close type applies while this panel is open.
        SociatyUIData.Instance().mCloseType = SociatyClosePanelType.CloseHaveSociatyPanel;
        if (m_TweenScale != null)
        {
            m_TweenScale.enabled = true;
            m_TweenScale.ResetToBeginning();
        }
    }

    /// <summary>
    /// Must run after Awake, because it writes into the labels that Awake looked up.
    /// </summary>
    public void Init(guild.GuildItem info)
    {
        mInfo = info;
        mDKP.text = "DKP:"+HeroData.s_heroData.m_Dkp;
        mSociatyName.text = info.name;
        mSociatyId.text = TextIndex.HAVESOCIATYUI_118_0 + info.gid;
        // An out-of-range icon id is wrapped and written back into info. For example, with 10 icon
        // entries an icon of 13 becomes 3.
        if (info.icon > SociatyDataManager.Instance().m_SociatyIconDatas.Count)
        {
            info.icon = info.icon % SociatyDataManager.Instance().m_SociatyIconDatas.Count;
        }
        mSociatyIcon.spriteName = SociatyDataManager.Instance().m_SociatyIconDatas[(short)info.icon];
        mSociatyLevel.text = info.level + "";
        mSociatyLeaderName.text = info.masterName;
        // Uses NGUI colour tags. The current count is tinted EAA241 unless the guild is full, so
        // 12 of 20 shows 12 highlighted and 20 of 20 shows plainly, with the slash and the maximum
        // in 949494.
        mSociatyMember.text = "[949494]" + TextIndex.SOCIATYINFOPANEL_64_0 + (info.currentMember != info.maxMember ? ("[EAA241]" + info.currentMember + "[-]") : (info.currentMember + "[-]")) + "[949494]/" + info.maxMember + "[-]";

        InitItem();
    }

    void OnClickClose(GameObject obj)
    {
        SociatyUIData.Instance().SetFlag(4096, 0);
    }

    void OnClickButtonLog(GameObject obj)
    {
        AudioManager.Instance().PlayUIAudio("ButtonOK");
        MessageSendManager.Instance().SendProto901();
    }

    void OnClickButtonManager(GameObject obj)
    {
        AudioManager.Instance().PlayUIAudio("ButtonOK");
        SociatyUIData.Instance().SetFlag(128, 0);
    }

    void OnClickButtonJoinManager(GameObject obj)
    {
        AudioManager.Instance().PlayUIAudio("ButtonOK");
        MessageSendManager.Instance().SendProto908();
    }

    /// <summary>
    /// Ids 1 and 2 both mark the exit as the player's own and send proto 919 with -1. Every other
    /// id, including 3 and any cancel result, only unsubscribes.
    /// </summary>
    void HandleMessage(int id)
    {
        switch (id)
        {
            case 1:
                HaveSociatyUIData.Instance().mSelfExit = true;
                MessageSendManager.Instance().SendProto919(-1);
                break;

            case 2:
                HaveSociatyUIData.Instance().mSelfExit = true;
                MessageSendManager.Instance().SendProto919(-1);
                break;
        }

        ConfirmationUI.sConfirmationUI.clickEvent -= HandleMessage;
    }

    void OnClickButtonYaoQingManager(GameObject obj)
    {
        AudioManager.Instance().PlayUIAudio("ButtonOK");
        mWorldSayPanel.gameObject.SetActive(true);
    }

    /// <summary>
    /// Turning the manager off and on makes Unity call its OnDisable and OnEnable, which rebuild
    /// the list. The scroll view is then reset so the rebuilt list starts at its first position.
    /// </summary>
    void InitItem()
    {
        mSociatyMemeberManager.enabled = false;
        mSociatyMemeberManager.enabled = true;

        mScrollView.ResetPosition();
    }

    /// <summary>
    /// The two checks are independent, so both flags can be handled in the same frame. Flag 8
    /// refreshes the selected member's MoBai count before the panel re-inits. Flag 128 opens the
    /// panel.
    /// </summary>
    void Update()
    {
        if (HaveSociatyUIData.Instance().CheckFlag(8, 0))
        {
            // mMemberPanelSelect must have been set by the time flag 8 is raised, or this line
            // throws.
            HaveSociatyUIData.Instance().mMemberPanelSelect.SetMoBaiCount();
            mMoBaiPanel.Init();

            HaveSociatyUIData.Instance().ClearFlag(8, 0);
        }

        if (HaveSociatyUIData.Instance().CheckFlag(128, 0))
        {
            mMoBaiPanel.gameObject.SetActive(true);
            mMoBaiPanel.Init();

            HaveSociatyUIData.Instance().ClearFlag(128, 0);
        }
    }
}


public class SociatyActivity
{
    public int mID;
    public string mIcon;
    public string mName;
    public bool mOpen;
    public string mNotOpenInfo;
}

/// <summary>
/// Shared state between this panel and the code that fills it. Instance creates the single object
/// lazily on first call and returns the same one afterwards.
/// </summary>
public class HaveSociatyUIData : Flagable
{
    public List<GameObject> mMembersList = new List<GameObject>();
    public List<GameObject> mActivityObjList = new List<GameObject>();
    public List<SociatyActivity> mActivityList = new List<SociatyActivity>();
    public guild.GuildItem mSociatyItem;
    public guild.GuildMemberItem mMySelfItem;
    public List<guild.GuildMemberItem> mServerMembersList;
    public SociatyMemberItem mMemberPanelSelect;
    public int DKP;
    private static HaveSociatyUIData _instance;
    public const int WORSHIP = HaveSociatyUIDataFlag.RefreshMemberMoBaiCount;

    public string mNotice;
    public bool mSelfExit;
    public bool mInSoicaty;

    public static HaveSociatyUIData Instance()
    {      
        if (_instance == null)
        {
            _instance = new HaveSociatyUIData();
            if (_instance == null)
            {
                Debug.LogError("Failed to create the instance of " + typeof(HaveSociatyUIData) + " as singleton!");
            }
        }
        return _instance as HaveSociatyUIData;
    }

    /// <summary>
    /// Each loaded member object gets its own SociatyMemberItem, built from info. The object is
    /// hidden and then appended to mMembersList, so the list keeps load order.
    /// </summary>
    public void NotifySociatyMemberItemModelLoaded(GameObject obj, guild.GuildMemberItem info)
    {
        SociatyMemberItem my = obj.AddComponent<SociatyMemberItem>();
        my.Init(info);
        obj.gameObject.SetActive(false);
        mMembersList.Add(obj);
    }
}
