/*
 * Drives a six-slot team-copy screen with two views: a battle picker and a team room with up to
 * six member slots, reward hints and invite dialogs. InitAll runs once, on the first OnEnable, to
 * find the child objects and wire their click handlers. Button handlers either toggle local
 * widgets or write fields on the TeamUIData singleton and send it a TEAMUIMSG. TeamUIData talks
 * back only through bit flags, which Update polls every frame, clearing each one and redrawing the
 * matching part of the screen. While a room member list exists, Update also requests a refresh
 * every ten seconds.
 */
using UnityEngine;

public class TeamUI : MonoBehaviour
{
    /// <summary>
    /// Number of battle slots in the picker; the team-room member arrays are also sized by it, so
    /// both views assume six entries.
    /// </summary>
    const int MAX_BATTLES = 6;
    /// <summary>
    /// Length of m_RoomMemberList; it must stay at least MAX_BATTLES because Update clears and
    /// reads that list with a MAX_BATTLES loop.
    /// </summary>
    const int MAX_BEMBERS = 6;

    GameObject m_Panel;
    private GameObject m_CenterObj;
    private GameObject m_MainContantObj;
    private GameObject m_CoverOnj;

    GameObject m_Help;
    GameObject m_TeamHelp;

    GameObject m_TeamClose;
    GameObject m_Close;

    GameObject m_BattleSelect;
    GameObject m_TeamSelect;

    /// <summary>
    /// Per-slot widgets of the battle picker, index i bound to the child "Battles/i".
    /// </summary>
    GameObject[] m_Battles = new GameObject[MAX_BATTLES];
    UILabel[] m_BattleNames = new UILabel[MAX_BATTLES];
    GameObject[] m_BattleTeams = new GameObject[MAX_BATTLES];
    GameObject[] m_BattleEnters = new GameObject[MAX_BATTLES];
    UILabel[] m_BattleTips = new UILabel[MAX_BATTLES];
    UISprite[] m_BattleImages = new UISprite[MAX_BATTLES];
    GameObject[] m_BattleActors = new GameObject[MAX_BATTLES];
    /// <summary>
    /// The name of each slot's "0" child records the copy ID last drawn into that slot, so
    /// unchanged slots are not reloaded.
    /// </summary>
    GameObject[] m_BattleIDs = new GameObject[MAX_BATTLES];

    GameObject m_Teams;
    GameObject m_Show;
    GameObject m_ShowActor;
    UILabel m_ShowName;
    UISprite m_ShowIcon;

    /// <summary>
    /// Per-slot widgets of the team room, index i bound to the child "Team/i".
    /// </summary>
    UISprite[] m_MemberIcons = new UISprite[MAX_BATTLES];
    UISprite[] m_MemberQulitys = new UISprite[MAX_BATTLES];
    GameObject[] m_MemberStars = new GameObject[MAX_BATTLES];
    UILabel[] m_MemberLVs = new UILabel[MAX_BATTLES];

    GameObject[] m_MemberAdds = new GameObject[MAX_BATTLES];

    GameObject[] m_BarXuWei = new GameObject[MAX_BATTLES];
    UILabel[] m_BarNames = new UILabel[MAX_BATTLES];
    UILabel[] m_BarStates = new UILabel[MAX_BATTLES];
    GameObject[] m_BarTitle = new GameObject[MAX_BATTLES];

    GameObject[] m_memberTiaoZheng = new GameObject[MAX_BATTLES];

    GameObject m_BarTip;
    UILabel m_BarTipRen;

    /// <summary>
    /// Two reward display slots in the reward tip, filled in order by the flag-8 handler so shown
    /// rewards are packed from slot 0.
    /// </summary>
    UISprite[] m_BarClip = new UISprite[2];
    UISprite[] m_BarClipQulity = new UISprite[2];
    UILabel[] m_BarClipCount = new UILabel[2];

    UISprite[] m_BarD = new UISprite[2];

    GameObject m_WorldAsk;
    GameObject m_UnionAsk;
    GameObject m_FriendAsk;

    GameObject m_Exit;
    GameObject m_NoQuick;
    GameObject m_NoQuickKey;

    GameObject m_Fight;

    GameObject m_Select;
    GameObject m_Selectclose;

    UIPanel m_SelectPanel;
    TweenScale m_SelectTween;
    GameObject m_SelectView;

    GameObject m_WorldYaoQing;
    GameObject m_WorldYaoQingClose;
    UILabel m_WorldYaoQingTitle;
    UILabel m_WorldYaoQingTip;
    UIInput m_WorldYaoQingInput;
    GameObject m_WorldYaoQingSend;
    TweenScale m_WorldTween;
    TweenScale m_FriendTween;

    GameObject m_FriendYaoQing;
    UIPanel m_FriendYPanel;
    GameObject m_FriendYView;
    GameObject m_FriendYClose;

    /// <summary>
    /// Both managers are added to their scroll views on first use and then reused for every later
    /// open.
    /// </summary>
    private TeamSelectManager m_teamSelectManager;
    private FriendSelectManager m_friendSelectManager;

    /// <summary>
    /// Room members placed by their seat index; a seat stays null when no member claims it.
    /// </summary>
    public team_copy.TeamMemberInfoItem[] m_RoomMemberList = new team_copy.TeamMemberInfoItem[MAX_BEMBERS];
    /// <summary>
    /// Set by OnClickBattle when the chosen copy's actor has level-select data; Create and Enter
    /// refuse to proceed without it.
    /// </summary>
    private bool hasHero = false;

    /// <summary>
    /// Shrinks the main contents to a tenth of their size and restarts their TweenScale from factor
    /// 0, so the panel grows in each time it is shown.
    /// </summary>
    public void TweenMain()
    {
        m_MainContantObj.transform.localScale = Vector3.one * 0.1f;
        m_MainContantObj.GetComponent<TweenScale>().enabled = true;
        m_MainContantObj.GetComponent<TweenScale>().tweenFactor = 0;
    }


    /// <summary>
    /// m_MainContantObj is null only before InitAll has run, so this is the lazy one-time setup.
    /// </summary>
    void OnEnable()
	{
        if (m_MainContantObj == null)
        {
            InitAll();
        }
        TweenMain();
        // Update sees this flag and hides the cover object.
        TeamUIData.Instance().SetFlag(4194304);
        // If a close request is already pending, the panel's alpha is restored and the object is
        // turned off at once, and the flag is cleared so Update does not act on it again.
        if(TeamUIData.Instance().CheckFlag(1))
        {
            m_Panel.GetComponent<UIPanel>().alpha = 1.0f;
            gameObject.SetActive(false);
            TeamUIData.Instance().ClearFlag(1);
        }
        m_MainContantObj.SetActive(true);
        if (MainUI.MainUI_chat_Button != null)
            MainUI.MainUI_chat_Button.SetActive(true);
	}

    /// <summary>
    /// Looks up every widget by fixed child path and binds click handlers; a missing child makes
    /// FindChild return null and the following member access throw, so the prefab hierarchy must
    /// match these paths exactly.
    /// </summary>
    private void InitAll()
    {
        m_Panel = transform.FindChild("Panel").gameObject;
        m_CoverOnj = transform.FindChild("Cover").gameObject;
        m_CenterObj = m_Panel.transform.FindChild("CenterOffset").gameObject;
        m_MainContantObj = m_CenterObj.transform.FindChild("MainContents").gameObject;
        m_BattleSelect = m_MainContantObj.transform.FindChild("BattleSelect").gameObject;
        m_TeamSelect = m_MainContantObj.transform.FindChild("TeamSelect").gameObject;

        m_Help = m_BattleSelect.transform.FindChild("Help").gameObject;
        m_TeamHelp = m_TeamSelect.transform.FindChild("Help").gameObject;
        m_TeamClose = m_TeamSelect.transform.FindChild("Cancle").gameObject;
        m_Close = m_BattleSelect.transform.FindChild("Cancle").gameObject;

        UIEventListener.Get(m_Close).onClick = OnClickBattleClose;
        UIEventListener.Get(m_TeamClose).onClick = OnTeamClose;
        UIEventListener.Get(m_Help).onClick = OnClickHelp;
        UIEventListener.Get(m_TeamHelp).onClick = OnClickHelp;

        for (int i = 0; i < MAX_BATTLES; i++)
        {
            // Each battle slot is a child named by its digit; OnClickBattle later parses that name
            // back into the slot index.
            m_Battles[i] = m_BattleSelect.transform.FindChild("Battles/" + i).gameObject;
            m_BattleNames[i] = m_Battles[i].transform.FindChild("Bar/Name").GetComponent<UILabel>();
            m_BattleTeams[i] = m_Battles[i].transform.FindChild("Bar/Team").gameObject;
            m_BattleEnters[i] = m_Battles[i].transform.FindChild("Bar/Enter").gameObject;
            m_BattleTips[i] = m_Battles[i].transform.FindChild("Tip/Tip").GetComponent<UILabel>();
            m_BattleImages[i] = m_Battles[i].transform.FindChild("Icon").GetComponent<UISprite>();
            m_BattleActors[i] = m_Battles[i].transform.FindChild("Actor").gameObject;
            m_BattleIDs[i] = m_Battles[i].transform.FindChild("0").gameObject;

            UIEventListener.Get(m_Battles[i]).onClick = OnClickBattle;
            UIEventListener.Get(m_BattleEnters[i]).onClick = OnClickBattleEnter;
            UIEventListener.Get(m_BattleTeams[i]).onClick = OnClickBattleCreate;
        }

        m_Teams = m_TeamSelect.transform.FindChild("Teams").gameObject;
        m_Show = m_TeamSelect.transform.FindChild("Show").gameObject;
        m_ShowActor = m_Show.transform.FindChild("Actor").gameObject;
        m_ShowIcon = m_Show.transform.FindChild("Icon").GetComponent<UISprite>();
        m_ShowName = m_Show.transform.FindChild("Bar/Name").GetComponent<UILabel>();

        for (int i = 0; i < MAX_BATTLES; i++)
        {
            // Team slots are named by digit too; OnClickTeamAdd reads the index from the parent
            // name of the clicked Add button.
            Transform tTeam = m_Teams.transform.FindChild("Team/" + i);
            m_MemberIcons[i] = tTeam.FindChild("Icon").GetComponent<UISprite>();
            m_MemberQulitys[i] = tTeam.FindChild("Quality").GetComponent<UISprite>();
            m_MemberStars[i] = tTeam.FindChild("Stars").gameObject;
            m_MemberLVs[i] = tTeam.FindChild("Sprite/Level").GetComponent<UILabel>();

            m_MemberAdds[i] = tTeam.FindChild("Add").gameObject;

            m_BarXuWei[i] = tTeam.FindChild("Bar/Name").gameObject;
            m_BarNames[i] = tTeam.FindChild("Bar/Name2").GetComponent<UILabel>();
            m_BarStates[i] = tTeam.FindChild("Bar/Name3").GetComponent<UILabel>();
            m_BarTitle[i] = tTeam.FindChild("Title").gameObject;
            m_BarTitle[i].gameObject.GetComponent<UILabel>().text = "C";
            m_memberTiaoZheng[i] = tTeam.FindChild("AddT").gameObject;

            // Both the Add and the adjust buttons of a slot open the same hero-selection list.
            UIEventListener.Get(m_MemberAdds[i]).onClick = OnClickTeamAdd;

            UIEventListener.Get(m_memberTiaoZheng[i]).onClick = OnClickTeamTiaoZheng;
        }

        m_BarTip = m_Teams.transform.FindChild("Team/Tip").gameObject;
        m_BarTipRen = m_BarTip.transform.FindChild("Tip1").GetComponent<UILabel>();
        // Reward widgets exist as pairs named Icon0/Icon1 and Dimond0/Dimond1; the count labels
        // Tip2 and Tip3 map to slots 0 and 1.
        for (int i = 0; i < 2; i++)
        {
            m_BarClip[i] = m_BarTip.transform.FindChild("Icon" + i).GetComponent<UISprite>();
            m_BarClipQulity[i] = m_BarClip[i].transform.FindChild("BG").GetComponent<UISprite>();
            m_BarD[i] = m_BarTip.transform.FindChild("Dimond" + i).GetComponent<UISprite>();
        }
        m_BarClipCount[0] = m_BarTip.transform.FindChild("Tip2").GetComponent<UILabel>();
        m_BarClipCount[1] = m_BarTip.transform.FindChild("Tip3").GetComponent<UILabel>();

        m_WorldAsk = m_Teams.transform.FindChild("World").gameObject;
        m_UnionAsk = m_Teams.transform.FindChild("Union").gameObject;
        m_FriendAsk = m_Teams.transform.FindChild("Friend").gameObject;

        m_Exit = m_Teams.transform.FindChild("Exit").gameObject;
        m_NoQuick = m_Teams.transform.FindChild("NoQuick").gameObject;
        m_NoQuickKey = m_NoQuick.transform.FindChild("Cancle").gameObject;

        m_Fight = m_Teams.transform.FindChild("Go").gameObject;

        UIEventListener.Get(m_NoQuick).onClick = OnClickNoQuick;
        UIEventListener.Get(m_Exit).onClick = OnClickExit;
        UIEventListener.Get(m_WorldAsk).onClick = OnClickWorld;
        UIEventListener.Get(m_UnionAsk).onClick = OnClickUnion;
        UIEventListener.Get(m_FriendAsk).onClick = OnClickFriend;
        UIEventListener.Get(m_Fight).onClick = OnClickFight;

        m_Select = m_TeamSelect.transform.FindChild("Select").gameObject;
        m_SelectTween = m_Select.GetComponent<TweenScale>();
        m_Selectclose = m_Select.transform.FindChild("Close").gameObject;
        m_SelectPanel = m_Select.transform.FindChild("Panel").GetComponent<UIPanel>();
        m_SelectView = m_SelectPanel.transform.FindChild("View").gameObject;

        UIEventListener.Get(m_Selectclose).onClick = OnClickSelectClose;

        m_WorldYaoQing = m_TeamSelect.transform.FindChild("YaoQing1").gameObject;
        m_WorldYaoQingTitle = m_WorldYaoQing.transform.FindChild("Tip").GetComponent<UILabel>();
        m_WorldYaoQingTip = m_WorldYaoQing.transform.FindChild("Tip2").GetComponent<UILabel>();
        m_WorldYaoQingClose = m_WorldYaoQing.transform.FindChild("Close").gameObject;
        m_WorldYaoQingInput = m_WorldYaoQing.transform.FindChild("UserInputTextBG").GetComponent<UIInput>();
        m_WorldYaoQingSend = m_WorldYaoQing.transform.FindChild("Send").gameObject;
        m_WorldTween = m_WorldYaoQing.GetComponent<TweenScale>();

        m_FriendYaoQing = m_TeamSelect.transform.FindChild("YaoQing2").gameObject;
        m_FriendYClose = m_FriendYaoQing.transform.FindChild("Close").gameObject;
        m_FriendYPanel = m_FriendYaoQing.transform.FindChild("Panel").GetComponent<UIPanel>();
        m_FriendYView = m_FriendYPanel.transform.FindChild("View").gameObject;
        m_FriendTween = m_FriendYaoQing.GetComponent<TweenScale>();

        UIEventListener.Get(m_WorldYaoQingClose).onClick = OnClickWorldClose;
        UIEventListener.Get(m_WorldYaoQingSend).onClick = OnClickWorldSend;
        UIEventListener.Get(m_FriendYClose).onClick = OnClickFriendClose;

        // Both views and all popups start hidden; the flag-4 or flag-8 handler in Update decides
        // which view appears.
        m_BattleSelect.SetActive(false);
        m_TeamSelect.SetActive(false);
        m_NoQuick.SetActive(false);
        m_WorldYaoQing.SetActive(false);
        m_FriendYaoQing.SetActive(false);
        m_Select.SetActive(false);

        // Every battle slot starts collapsed, showing its name and hiding Enter, Team and the tip,
        // the same state OnClickBattle restores on the previously chosen slot.
        for (int i = 0; i < MAX_BATTLES; i++)
        {
            m_BattleNames[i].gameObject.SetActive(true);
            m_BattleEnters[i].SetActive(false);
            m_BattleTeams[i].SetActive(false);
            m_BattleTips[i].gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// Closes the whole screen. Nulling the member list and zeroing the timer stop the ten-second
    /// refresh in Update.
    /// </summary>
    void OnClickBattleClose(GameObject Button)
    {
        m_BattleSelect.SetActive(false);
        gameObject.SetActive(false);
        TeamUIData.Instance().m_RoomMembers = null;
        TeamUIData.Instance().m_RefreshTeamTime = 0;
        LevelUIData.Instance().SetFlag(1, 1);
    }

    void OnTeamClose(GameObject Button)
    {
        // Hides both views and every popup so nothing is left open the next time the screen is
        // enabled.
        m_BattleSelect.SetActive(false);
        m_TeamSelect.SetActive(false);
        gameObject.SetActive(false);
        TeamUIData.Instance().m_RoomMembers = null;
        TeamUIData.Instance().m_RefreshTeamTime = 0;

        m_Select.SetActive(false);
        m_WorldYaoQing.SetActive(false);
        m_FriendYaoQing.SetActive(false);

        LevelUIData.Instance().SetFlag(1, 1);
    }

    void OnClickHelp(GameObject Button)
    {
        AudioManager.Instance().PlayUIAudio("ButtonOK");
        UIManager.Instance().ShowHelpUI(EHelpType.HXDK);
    }

    /// <summary>
    /// Index of the expanded battle slot, or -1 when none is; the flag-4 handler resets it on each
    /// redraw.
    /// </summary>
    public int m_curIndex = -1;

    void OnClickBattle(GameObject Button)
    {
        AudioManager.Instance().PlayUIAudio("ButtonOK");
        string tIndexStr = Button.name;
        // int.Parse throws on a non-numeric object name, so battle slots must keep digit names.
        int index = int.Parse(tIndexStr);
        // Slots beyond the copy list are ignored, as is a click on the slot that is already
        // expanded.
        if (index >= TeamUIData.Instance().m_CopyList.Count)
        {
            return;
        }
        if (index == m_curIndex)
        {
            return;
        }
        // Collapses the previously expanded slot before expanding the new one, so at most one slot
        // is expanded.
        if (m_curIndex != -1)
        {
            m_BattleNames[m_curIndex].gameObject.SetActive(true);
            m_BattleEnters[m_curIndex].SetActive(false);
            m_BattleTeams[m_curIndex].SetActive(false);
            m_BattleTips[m_curIndex].gameObject.SetActive(false);
        }
        m_curIndex = index;
        // SetCopyID is expected to fill m_CopyActorData, which the next lookup reads.
        TeamUIData.Instance().SetCopyID(TeamUIData.Instance().m_CopyList[m_curIndex]);

        hasHero = false;
        // For example, if the copy's actor ID has no level-select entry, hasHero stays false and
        // both buttons turn gray.
        LevelSelectData tData = LevelSelectDataManager.Instance().GetLevelSelectDatabyTID(TeamUIData.Instance().m_CopyActorData.m_ID);
        if(tData != null)
        {
            hasHero = true;
        }

        m_BattleNames[m_curIndex].gameObject.SetActive(false);
        if (!hasHero)
        {
            m_BattleEnters[m_curIndex].GetComponent<UISprite>().spriteName = "GrayButton";
            m_BattleTeams[m_curIndex].GetComponent<UISprite>().spriteName = "GrayButton";
        }
        else
        {
            m_BattleEnters[m_curIndex].GetComponent<UISprite>().spriteName = "Sociaty_Button_Yellow";
            m_BattleTeams[m_curIndex].GetComponent<UISprite>().spriteName = "Sociaty_Button_Yellow";
        }
        m_BattleTips[m_curIndex].gameObject.SetActive(true);
        m_BattleEnters[m_curIndex].SetActive(true);
        m_BattleTeams[m_curIndex].SetActive(true);
    }

    /// <summary>
    /// Creates a room for the chosen copy, or shows a failure message if hasHero is false.
    /// </summary>
    void OnClickBattleCreate(GameObject Button)
    {
        AudioManager.Instance().PlayUIAudio("ButtonOK");
        if (!hasHero)
        {
            PopMsgData.Instance().ShowPopMsg(TextIndex.SELECT_HEROFAIL);
            return;
        }
        TeamUIData.Instance().SendTeamUiMsg(TEAMUIMSG.CREATE);
    }

    /// <summary>
    /// Joins a room for the chosen copy under the same hasHero check, with its own failure message.
    /// </summary>
    void OnClickBattleEnter(GameObject Button)
    {
        AudioManager.Instance().PlayUIAudio("ButtonOK");
        if (!hasHero)
        {
            PopMsgData.Instance().ShowPopMsg(TextIndex.SELECT_HEROFAIL2);
            return;
        }
        TeamUIData.Instance().SendTeamUiMsg(TEAMUIMSG.ENTER);
    }

    /// <summary>
    /// Plays the button sound and opens the DSZB help page.
    /// </summary>
    void Help(GameObject Button)
    {
        AudioManager.Instance().PlayUIAudio("ButtonOK");
        UIManager.Instance().ShowHelpUI(EHelpType.DSZB);
    }

    void OnClickNoQuick(GameObject Button)
    {
        AudioManager.Instance().PlayUIAudio("ButtonOK");
        // Toggles between 1 and 2; any other stored value becomes 1. The key widget is visible
        // only in state 2, and the flag-128 handler redraws it with the same rule.
        if (TeamUIData.Instance().m_AutoStatus == 1)
        {
            TeamUIData.Instance().m_AutoStatus = 2;
        }
        else
        {
            TeamUIData.Instance().m_AutoStatus = 1;
        }

        TeamUIData.Instance().SendTeamUiMsg(TEAMUIMSG.AUTOADD);
        m_NoQuickKey.SetActive(TeamUIData.Instance().m_AutoStatus == 2);
    }

    public int m_curClickTeamIndex;
    void OnClickTeamAdd(GameObject Button)
    {
        AudioManager.Instance().PlayUIAudio("ButtonOK");
        // The clicked object is the slot's Add child, so the slot index comes from its parent's
        // digit name.
        string tIndexStr = Button.transform.parent.name;
        int index = int.Parse(tIndexStr);

        m_curClickTeamIndex = index;

        // The chosen seat goes to TeamUIData too, so the selection manager and later messages know
        // which seat is being filled.
        TeamUIData.Instance().m_SelectPos = index;
  
        m_Select.SetActive(true);
        if (m_SelectTween != null)
        {
            m_SelectTween.enabled = true;
            m_SelectTween.ResetToBeginning();
        }
        // Resets the tween and the scroll position so the list opens at its start on every open.
        UIScrollView tScroview = m_SelectPanel.GetComponent<UIScrollView>();
        if (tScroview != null)
        {
            tScroview.ResetPosition();

        }

        if (m_teamSelectManager == null)
        {
            m_teamSelectManager = m_SelectView.AddComponent<TeamSelectManager>();
        }
        m_teamSelectManager.InitByData(m_curClickTeamIndex);
    }

    void OnClickTeamTiaoZheng(GameObject Button)
    {
        AudioManager.Instance().PlayUIAudio("ButtonOK");
        // Adjusting always targets the player's own seat, which the flag-8 handler stores in
        // m_curPos.
        m_curClickTeamIndex = TeamUIData.Instance().m_SelectPos = TeamUIData.Instance().m_curPos;

        m_Select.SetActive(true);
        if (m_teamSelectManager == null)
        {
            m_teamSelectManager = m_SelectView.AddComponent<TeamSelectManager>();
        }
        m_teamSelectManager.InitByData(m_curClickTeamIndex);
    }

    void OnClickExit(GameObject Button)
    {
        AudioManager.Instance().PlayUIAudio("ButtonOK");
        TeamUIData.Instance().SendTeamUiMsg(TEAMUIMSG.EXIT);
    }


    void OnClickFight(GameObject Button)
    {
        AudioManager.Instance().PlayUIAudio("ButtonOK");
        TeamUIData.Instance().SendTeamUiMsg(TEAMUIMSG.STARFIGHT);
    }


    void OnClickSelectClose(GameObject Button)
    {
        AudioManager.Instance().PlayUIAudio("ButtonOK");
        // Closing is done through flag 256, so the list hides on the next Update, the same way
        // other code can request it.
        TeamUIData.Instance().SetFlag(256);
    }

    void OnClickWorldSend(GameObject Button)
    {
        AudioManager.Instance().PlayUIAudio("ButtonOK");
        // The invite text is the template tip followed by the player's typed text wrapped in an
        // NGUI colour tag; for input "hi" it ends with "[DB00FF]hi[-]".
        TeamUIData.Instance().m_InviteDes = m_WorldYaoQingTip.text + "[DB00FF]" + m_WorldYaoQingInput.value + "[-]";
        TeamUIData.Instance().SendTeamUiMsg(TEAMUIMSG.INVITE);
        m_WorldYaoQing.SetActive(false);
    }

    void OnClickWorld(GameObject Button)
    {
        // World (type 0) and union (type 1) invites share one dialog and differ only in this type
        // value.
        TeamUIData.Instance().m_InviteType = 0;
        AudioManager.Instance().PlayUIAudio("ButtonOK");
        m_WorldYaoQing.SetActive(true);
        if (m_WorldTween != null)
        {
            m_WorldTween.ResetToBeginning();
            m_WorldTween.enabled = true;
        }
        // Every "}" in the template is replaced by the current copy name.
        m_WorldYaoQingTip.text = TextIndex.TEAM_TAOFA.Replace("}", TeamUIData.Instance().m_CopyName);
        m_WorldYaoQingTitle.text = TextIndex.TEAM_YAOQING;
    }


    void OnClickUnion(GameObject Button)
    {
        TeamUIData.Instance().m_InviteType = 1;
        AudioManager.Instance().PlayUIAudio("ButtonOK");
        m_WorldYaoQing.SetActive(true);
        if (m_WorldTween != null)
        {
            m_WorldTween.ResetToBeginning();
            m_WorldTween.enabled = true;
        }
        m_WorldYaoQingTip.text = TextIndex.TEAM_TAOFA.Replace("}", TeamUIData.Instance().m_CopyName);
        m_WorldYaoQingTitle.text = TextIndex.TEAM_YAOQING;
    }

    void OnClickWorldClose(GameObject Button)
    {
        AudioManager.Instance().PlayUIAudio("ButtonOK");
        m_WorldYaoQing.SetActive(false);
    }

    void OnClickFriend(GameObject Button)
    {
        TeamUIData.Instance().m_InviteType = 2;
        AudioManager.Instance().PlayUIAudio("ButtonOK");
        // Friend invites skip the text dialog: the description is set directly and the friend list
        // is requested; the flag-16 handler then opens the friend dialog.
        TeamUIData.Instance().m_InviteDes = TextIndex.TEAM_TAOFA.Replace("}", TeamUIData.Instance().m_CopyName);
        TeamUIData.Instance().SendTeamUiMsg(TEAMUIMSG.FRIENDLIST);
    }

    void OnClickFriendClose(GameObject Button)
    {
        AudioManager.Instance().PlayUIAudio("ButtonOK");
        m_FriendYaoQing.SetActive(false);
    }

    /// <summary>
    /// Polls TeamUIData flags each frame. Each block clears its own flag, so a request is handled
    /// once; several flags set in the same frame are handled in this order.
    /// </summary>
    void Update()
    {
        // Closes whichever view is open. Those handlers never read their argument, so null is
        // passed.
        if(TeamUIData.Instance().CheckFlag(1))
        {
            if(m_BattleSelect.activeInHierarchy)
            {
                OnClickBattleClose(null);
            }
            if(m_TeamSelect.activeInHierarchy)
            {
                OnTeamClose(null);
            }

            TeamUIData.Instance().ClearFlag(1);
        }

        // Flags 1024 and 2048 hide and show the main contents; showing also replays the grow
        // tween.
        if(TeamUIData.Instance().CheckFlag(1024))
        {
            TeamUIData.Instance().ClearFlag(1024);
            m_MainContantObj.SetActive(false);
        }

        if(TeamUIData.Instance().CheckFlag(2048))
        {
            TeamUIData.Instance().ClearFlag(2048);
            m_MainContantObj.SetActive(true);
            TweenMain();
        }

        // Puts asynchronously loaded picker actors into place. m_LoadedActorIndexs[i] gives the
        // slot for m_LoadedActors[i], any old actor there is destroyed first, and the loaded actor
        // is re-layered to match the slot.
        if (TeamUIData.Instance().CheckFlag(32))
        {
            TeamUIData.Instance().ClearFlag(32);
            for (int i = 0; i < TeamUIData.Instance().m_LoadedActors.size; i++)
            {
                int tIndex = TeamUIData.Instance().m_LoadedActorIndexs[i];
                GameObject tActor = TeamUIData.Instance().m_LoadedActors[i];
                if (m_BattleActors[tIndex].transform.childCount > 0)
                {
                    DestroyImmediate(m_BattleActors[tIndex].transform.GetChild(0).gameObject);
                }
                tActor.transform.parent = m_BattleActors[tIndex].transform;
                UtilTools.InitGameObject(tActor);
                UtilTools.SetLayer(tActor, m_BattleActors[tIndex].layer);

            }

            // Both lists are cleared together so the next batch starts with matching indexes.
            TeamUIData.Instance().m_LoadedActors.Clear();
            TeamUIData.Instance().m_LoadedActorIndexs.Clear();
        }

        // Draws the battle picker. Turning the panel off and on again reruns its children's
        // OnDisable and OnEnable, and m_curIndex = -1 means no slot is expanded.
        if (TeamUIData.Instance().CheckFlag(4))
        {
            m_Panel.GetComponent<UIPanel>().alpha = 1.0f;
            TeamUIData.Instance().ClearFlag(4);
            m_Panel.gameObject.SetActive(false);
            m_Panel.gameObject.SetActive(true);
            m_curIndex = -1;
            m_BattleSelect.SetActive(true);
            m_TeamSelect.SetActive(false);
            int tCount = TeamUIData.Instance().m_CopyList.Count;
            for (int i = 0; i < MAX_BATTLES; i++)
            {
                // With, say, 4 copies, slots 0 to 3 are shown and slots 4 and 5 are hidden.
                if (i >= tCount)
                {
                    m_Battles[i].SetActive(false);
                    continue;
                }
                m_Battles[i].SetActive(true);
                int tCopyID = TeamUIData.Instance().m_CopyList[i];
                m_BattleNames[i].gameObject.SetActive(true);
                m_BattleTeams[i].gameObject.SetActive(false);
                m_BattleEnters[i].gameObject.SetActive(false);
                // Labels, image and actor are rebuilt only when the slot's recorded copy ID
                // differs; otherwise the slot keeps what it already shows.
                if (m_BattleIDs[i].name != tCopyID.ToString())
                {
                    TeamCopyData tData = TeamDataManager.Instance().GetTeamCopyData(tCopyID);
                    m_BattleNames[i].text = tData.m_copyName;
                    m_BattleTips[i].text = tData.m_Tip;
                    m_BattleImages[i].spriteName = "TeamBg" + tData.m_ImageID;
                    m_BattleIDs[i].name = tCopyID.ToString();
                    int tActorID = tData.m_HeroID;
                    ActorData tActorData = ActorDataManager.Instance().GetActorData(tActorID);
                    string tResID = tActorData.m_ResID.ToString();
                    // A slot with no actor starts a load, which later lands through flag 32; an
                    // existing actor named after the needed resource ID is kept, and any other
                    // actor is destroyed and reloaded.
                    if (m_BattleActors[i].transform.childCount == 0)
                    {
                        ResManager.Instance().LoadCopyActor("Actor/" + tResID + "/" + tResID, i);
                    }
                    else
                    {
                        Transform tTran = m_BattleActors[i].transform.GetChild(0);
                        if (tTran.name == tResID.ToString())
                        {
                            // This continue only skips the reload; the slot's text and recorded ID
                            // were already updated above.
                            continue;
                        }
                        else
                        {
                            DestroyImmediate(tTran.gameObject);
                            ResManager.Instance().LoadCopyActor("Actor/" + tResID + "/" + tResID, i);
                        }
                    }
                }
            }
        }
        
        // Replaces the room's preview actor with the one TeamUIData has loaded, then clears that
        // reference so the same object is not reparented twice.
        if (TeamUIData.Instance().CheckFlag(64))
        {
            TeamUIData.Instance().ClearFlag(64);
            if (m_ShowActor.transform.childCount > 0)
            {
                DestroyImmediate(m_ShowActor.transform.GetChild(0).gameObject);
            }
            if(TeamUIData.Instance().m_ShowActor != null)
            {
                TeamUIData.Instance().m_ShowActor.transform.parent = m_ShowActor.transform;
                UtilTools.InitGameObject(TeamUIData.Instance().m_ShowActor);
                UtilTools.SetLayer(TeamUIData.Instance().m_ShowActor, m_ShowActor.layer);
                TeamUIData.Instance().m_ShowActor = null; 
            }
        }

        // Flags 256 and 512 close the hero-selection list and the friend invite dialog.
        if(TeamUIData.Instance().CheckFlag(256))
        {
            m_Select.SetActive(false);
            TeamUIData.Instance().ClearFlag(256);
        }

        if(TeamUIData.Instance().CheckFlag(512))
        {
            m_FriendYaoQing.SetActive(false);
            TeamUIData.Instance().ClearFlag(512);
        }

        // Draws the team room: it switches views, picks the preview actor, lays out the seats,
        // sets the own-player buttons and fills the next reward tip.
        if (TeamUIData.Instance().CheckFlag(8))
        {
            TeamUIData.Instance().ClearFlag(8);
            m_BattleSelect.SetActive(false);
            m_TeamSelect.SetActive(true);
            m_Fight.SetActive(true);
            m_Show.SetActive(true);
            m_Exit.SetActive(false);
            m_FriendAsk.SetActive(false);
            // The expanded picker slot's tip is hidden so it does not show when the picker is
            // drawn again.
            if (m_curIndex != -1)
            {
                m_BattleTips[m_curIndex].gameObject.SetActive(false);
            }
            string tResID = TeamUIData.Instance().m_CopyActorData.m_ResID;
            // Same reuse rule as the picker: keep a preview actor whose name matches the resource
            // ID, otherwise destroy it and load a new one at index 0.
            if (m_ShowActor.transform.childCount == 0)
            {
                ResManager.Instance().LoadShowActor("Actor/" + tResID + "/" + tResID, 0);
            }
            else
            {
                Transform tTran = m_ShowActor.transform.GetChild(0);
                if (tTran.name == tResID.ToString())
                {
                    m_ShowActor.SetActive(true);
                }
                else
                {
                    DestroyImmediate(tTran.gameObject);
                    ResManager.Instance().LoadShowActor("Actor/" + tResID + "/" + tResID, 0);
                }
            }

            // Members are placed by their own index field, not list order. Indexes outside 0 to 5
            // are dropped, and if two members share an index, the later one wins.
            int tCount = TeamUIData.Instance().m_RoomMembers.Count;
            for (int i = 0; i < MAX_BATTLES; i++)
            {
                m_RoomMemberList[i] = null;
            }
            for (int i = 0; i < tCount; i++)
            {
                int tIndex = TeamUIData.Instance().m_RoomMembers[i].index;
                if (tIndex >= 0 && tIndex < 6)
                {
                    m_RoomMemberList[tIndex] = TeamUIData.Instance().m_RoomMembers[i];
                }
            }

            for (int i = 0; i < MAX_BATTLES; i++)
            {
                team_copy.TeamMemberInfoItem tItem = m_RoomMemberList[i];
                // A missing member or a heroTid of 0 leaves the seat empty with its Add button
                // showing.
                if (tItem == null || tItem.heroTid == 0)
                {
                    m_MemberAdds[i].gameObject.SetActive(true);
                    m_memberTiaoZheng[i].SetActive(false);
                    m_MemberIcons[i].gameObject.SetActive(false);
                    m_MemberQulitys[i].gameObject.SetActive(false);
                    m_MemberStars[i].SetActive(false);
                    m_MemberLVs[i].gameObject.SetActive(false);

                    m_BarXuWei[i].gameObject.SetActive(true);
                    m_BarNames[i].gameObject.SetActive(false);
                    m_BarStates[i].gameObject.SetActive(false);
                    m_BarTitle[i].gameObject.SetActive(false);
                }
                else
                {
                    m_MemberAdds[i].gameObject.SetActive(false);
                    ActorData tData = ActorDataManager.Instance().GetActorData(tItem.heroTid);
                    m_MemberIcons[i].gameObject.SetActive(true);
                    m_MemberIcons[i].spriteName = tData.m_Icon.ToString();

                    m_MemberQulitys[i].gameObject.SetActive(true);
                    m_MemberQulitys[i].spriteName = UtilTools.GetHeadBGByQulity(tItem.heroQuality);
                    m_MemberStars[i].SetActive(true);
                    m_MemberLVs[i].gameObject.SetActive(true);
                    UtilTools.ResizeHeroStarNew(m_MemberStars[i], tItem.heroStar);
                    m_MemberLVs[i].text = tItem.heroLevel.ToString();

                    m_BarXuWei[i].gameObject.SetActive(false);
                    m_BarNames[i].gameObject.SetActive(true);
                    m_BarNames[i].text = tItem.roleName;
                    m_BarStates[i].gameObject.SetActive(true);
                    // A member with 0 passes shows a not-started text; otherwise the progress
                    // reads like "[2/3]" against m_CopyMaxTime.
                    if (tItem.passTimes == 0)
                    {
                        m_BarStates[i].text = TextIndex.TEAM_NO_START;
                    }
                    else
                    {
                        m_BarStates[i].text = "[" + tItem.passTimes + "/" + TeamUIData.Instance().m_CopyMaxTime + "]";
                    }
                    // The title widget appears only on the leader's seat.
                    if (tItem.roleId == TeamUIData.Instance().m_LeaderID)
                    {
                        m_BarTitle[i].gameObject.SetActive(true);
                    }
                    else
                    {
                        m_BarTitle[i].gameObject.SetActive(false);
                    }
                    // Only the player's own seat shows the adjust button, and its index is stored
                    // as m_curPos for OnClickTeamAdjust.
                    if (tItem.roleId == HeroData.s_heroData.m_RoleID)
                    {
                        TeamUIData.Instance().m_curPos = i;
                        m_memberTiaoZheng[i].gameObject.SetActive(true);
                    }
                    else
                    {
                        m_memberTiaoZheng[i].gameObject.SetActive(false);
                    }
                }

            }
            // Finds the player's own entry in the raw member list and stops at the first match.
            for (int i = 0; i < tCount; i++)
            {
                team_copy.TeamMemberInfoItem tItem = TeamUIData.Instance().m_RoomMembers[i];
                if (tItem.roleId == HeroData.s_heroData.m_RoleID)
                {
                    // Fight is hidden once the player's passes equal the copy's maximum.
                    if (tItem.passTimes == TeamUIData.Instance().m_CopyMaxTime)
                    {
                        m_Fight.SetActive(false);
                    }
                    if (tItem != null && tItem.roleId == HeroData.s_heroData.m_RoleID)
                    {
                        // With no passes yet the Exit button appears; with one or more, the
                        // picker's actor previews in all six slots are destroyed.
                        if (tItem.passTimes <= 0)
                        {
                            m_Exit.SetActive(true);
                        }
                        else
                        {
                            for (int j = 0; j < 6; j++)
                            {
                                if (m_BattleActors[j].transform.childCount > 0)
                                {
                                    DestroyImmediate(m_BattleActors[j].transform.GetChild(0).gameObject);
                                }
                            }
                        }

                    }
                    break;
                }
            }

            m_ShowName.text = TeamUIData.Instance().m_CopyName;
            m_ShowIcon.spriteName = "TeamBg" + TeamUIData.Instance().m_copyImg;

            // Only the leader sees the auto-add toggle and the friend invite button.
            m_NoQuick.SetActive(HeroData.s_heroData.m_RoleID == TeamUIData.Instance().m_LeaderID);
            m_FriendAsk.SetActive(HeroData.s_heroData.m_RoleID == TeamUIData.Instance().m_LeaderID);

            m_NoQuickKey.SetActive(TeamUIData.Instance().m_AutoStatus == 2);
            TeamReWardData tRewardData = null;
            // Finds the next reward tier above the current pass count: with 3 passed it tries 4, 5
            // and then 6, taking the first tier that has data; with 6 passed it shows tier 6.
            if (TeamUIData.Instance().m_PassPeopleNum == 6)
            {
                tRewardData = TeamDataManager.Instance().GetTeamReWardData(TeamUIData.Instance().m_CopyID, 6);
            }
            else
            {
                for (int i = TeamUIData.Instance().m_PassPeopleNum + 1; i <= 6; i++)
                {
                    tRewardData = TeamDataManager.Instance().GetTeamReWardData(TeamUIData.Instance().m_CopyID, i);
                    if (tRewardData != null)
                    {
                        break;
                    }
                }
            }
            // No tier data means the reward tip is hidden.
            if (tRewardData == null)
            {
                m_BarTip.SetActive(false);
            }
            else
            {
                m_BarTip.SetActive(true);
                // Every "{" in the template is replaced by the tier's member count.
                m_BarTipRen.text = TextIndex.TEAM_REN.Replace("{", tRewardData.m_Member.ToString());
                // For each reward with a count of 0 or less, the slot counted from the end is
                // hidden. With counts [0,5], slot 1 is hidden and the second loop puts reward 1
                // into slot 0.
                for (int i = 0; i < 2; i++)
                {
                    int tRewardCount = tRewardData.m_ReWardCount[i];
                    if (tRewardCount <= 0)
                    {
                        m_BarClip[1 - i].gameObject.SetActive(false);
                        m_BarD[1 - i].gameObject.SetActive(false);
                        m_BarClipCount[1 - i].gameObject.SetActive(false);
                    }
                }

                int tIndex = 0;
                // Positive rewards are packed from slot 0 upward, and tIndex advances only for
                // them.
                for (int i = 0; i < 2; i++)
                {
                    int tRewardCount = tRewardData.m_ReWardCount[i];
                    if (tRewardCount <= 0)
                    {
                        continue;
                    }
                    int tType = tRewardData.m_ReWardType[i];
                    int tID = tRewardData.m_ReWardID[i];
                    m_BarClipCount[tIndex].text = "X" + tRewardCount;
                    m_BarClipCount[tIndex].gameObject.SetActive(true);
                    // Type 0 rewards show a goods icon with a quality frame taken from the goods
                    // table; other types show the price icon for the reward ID.
                    if (tType == 0)
                    {
                        m_BarD[tIndex].gameObject.SetActive(false);
                        m_BarClip[tIndex].gameObject.SetActive(true);
                        goods_base tGoodData = DataManager.Instance().GetGoodsFromID(tID);
                        if (tGoodData != null)
                        {
                            m_BarClip[tIndex].spriteName = tGoodData.imageId.ToString();
                            m_BarClipQulity[tIndex].spriteName = UtilTools.GetItemBGByQulity(tGoodData.qualityType, tGoodData.goodsType);
                        }

                    }
                    else
                    {
                        m_BarD[tIndex].gameObject.SetActive(true);
                        m_BarClip[tIndex].gameObject.SetActive(false);
                        m_BarD[tIndex].spriteName = UtilTools.GetPriceIcon1ByType(tID);
                    }
                    tIndex++;
                }

            }
        }

        // Opens the friend invite dialog after the friend list arrives. The tween and scroll
        // position are reset and the list is rebuilt through the reused manager.
        if (TeamUIData.Instance().CheckFlag(16))
        {
            TeamUIData.Instance().ClearFlag(16);
            m_FriendYaoQing.gameObject.SetActive(true);
            if (m_FriendTween != null)
            {
                m_FriendTween.ResetToBeginning();
                m_FriendTween.enabled = true;
            }
            UIScrollView tScroview = m_FriendYPanel.GetComponent<UIScrollView>();
            if (tScroview != null)
            {
                tScroview.ResetPosition();

            }

            if (m_friendSelectManager == null)
            {
                m_friendSelectManager = m_FriendYView.AddComponent<FriendSelectManager>();
            }
            m_friendSelectManager.InitByData();
        }

        // Flag 2097152 shows the cover object and flag 4194304 hides it; OnEnable sets the hiding
        // flag.
        if (TeamUIData.Instance().CheckFlag(2097152))
        {
            TeamUIData.Instance().ClearFlag(2097152);
            m_CoverOnj.SetActive(true);
        }

        if (TeamUIData.Instance().CheckFlag(4194304))
        {
            TeamUIData.Instance().ClearFlag(4194304);
            m_CoverOnj.SetActive(false);
        }
        // Redraws the auto-add key when the auto status changes from outside the click handler.
        if(TeamUIData.Instance().CheckFlag(128))
        {
            TeamUIData.Instance().ClearFlag(128);
            m_NoQuickKey.SetActive(TeamUIData.Instance().m_AutoStatus == 2);
        }
        // While a member list exists, a REFRESH is sent about every 10 seconds of frame time. The
        // timer resets to 0 rather than subtracting 10, so leftover time is dropped, and closing
        // the screen nulls the list, which stops this.
        if (TeamUIData.Instance().m_RoomMembers != null)
        {
            TeamUIData.Instance().m_RefreshTeamTime += Time.deltaTime;
            if (TeamUIData.Instance().m_RefreshTeamTime >= 10)
            {
                TeamUIData.Instance().m_RefreshTeamTime = 0;
                TeamUIData.Instance().SendTeamUiMsg(TEAMUIMSG.REFRESH);
            }
        }


    }

}
