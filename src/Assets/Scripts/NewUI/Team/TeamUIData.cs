/*
 * Holds team-copy state for the team UI and handles its server traffic. SendTeamUiMsg turns a
 * TEAMUIMSG value into a request queued through NetManger. ParseTeamUIMsg takes the matching
 * response, copies its fields into the public members and sets flags on this object, LevelUIData,
 * BattleUIData or MainUIData for the UI to poll. Order matters: a battle start response stores the
 * hero list and battle key that the lineup builder and the battle-end request later read, and
 * INITTEAM or EXIT responses can loop back into a new INIT list request. Loaded actor objects stay
 * here until Clear destroys them.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
public partial class TeamUIData : Flagable
{
    /// <summary>
    /// Created lazily on the first Instance call and shared afterwards.
    /// </summary>
    public static TeamUIData _instance;
    private LevelUI m_LevelUI;
    private GameObject m_TeamUIRoot;
    public int m_CopyID;
    public string m_CopyName;
    public int m_copyImg;
    public ActorData m_CopyActorData;
    public string m_TeamID;
    public int m_SelectPos;
    public int m_SelectHeroID;
    public int m_LeaderID;
    public int m_BattleID;
    public int m_InviteType;
    public int m_InviteID;
    public int m_HeroIndex;
    /// <summary>
    /// Created on the first INIT request and reused for every later one.
    /// </summary>
    private team_copy.C1950_TeamCopyListReqMessage m_InitData;
    public GameObject m_ShowActor;
    public List<int> m_CopyList;
    public List<team_copy.TeamMemberInfoItem> m_RoomMembers;
    public int m_PassPeopleNum;
    public float m_RefreshTeamTime;
    public int m_MaxRolelevel;
    public List<common.HeroInfoItem> m_HeroList;
    public int m_curFightTime;
    public int m_BoxIndex;
    public int m_OpenedBoxIndex;
    public int m_OpenBoxCount;
    public int m_OpenBoxFee;
    public List<social.SocialFriendSimpleItem> m_FriendList;
    /// <summary>
    /// Default count, kept until a room response overwrites it with maxBattleTimes.
    /// </summary>
    public int m_CopyMaxTime = 3;
    public string m_InviteDes = string.Empty;
    public int m_curPos = -1;
    /// <summary>
    /// Parallel lists: entry i of m_LoadedActorIndexs is the index that arrived with actor i of
    /// m_LoadedActors.
    /// </summary>
    public NList<GameObject> m_LoadedActors = new NList<GameObject>();
    public NList<int> m_LoadedActorIndexs = new NList<int>();
    /// <summary>
    /// fastJoin value sent by AUTOADD. A failed AUTOADD response flips it between 1 and 2.
    /// </summary>
    public int m_AutoStatus = 1;
    /// <summary>
    /// Six lineup slots indexed by each hero's lineupPos, rebuilt by InitHerosByHeroInfoItems.
    /// </summary>
    public LevelSelectData[] m_MyLineUpData = new LevelSelectData[6];

    public static TeamUIData Instance()
    {
        if (_instance == null)
        {
            _instance = Activator.CreateInstance<TeamUIData>();
            if (_instance == null)
            {
                Debug.LogError("Failed to create the instance of " + typeof(TeamUIData) + " as singleton!");
            }
        }
        return _instance;
    }

    /// <summary>
    /// Puts the newly loaded team UI under the level UI object, takes LevelUI from that object's
    /// first child, and adds TeamUI. Keeping pObj in m_TeamUIRoot lets ShowTeamUI reactivate it
    /// instead of loading it again.
    /// </summary>
    public void NotifyTeamUILoad(GameObject pObj)
    {
        GameObject levelObj = UIManager.Instance().GetUIObject(GAMEUI.UI_LEVEL, false);
        m_LevelUI = levelObj.transform.GetChild(0).GetComponent<LevelUI>();
        m_TeamUIRoot = pObj;
        pObj.transform.parent = levelObj.transform;
        UtilTools.InitGameObject(pObj);
        pObj.AddComponent<TeamUI>();
    }

    /// <summary>
    /// An unchanged id returns early and skips the lookups. The INIT response sets m_CopyID to 0,
    /// so the next room's copy is looked up afresh. Name, image and actor data all come from the
    /// copy's table entry.
    /// </summary>
    public void SetCopyID(int _CopyID)
    {
        if (m_CopyID == _CopyID)
        {
            return;
        }
        m_CopyID = _CopyID;
        TeamCopyData copyData = TeamDataManager.Instance().GetTeamCopyData(m_CopyID);
        m_CopyName = copyData.m_copyName;
        m_copyImg = copyData.m_ImageID;
        int heroID = copyData.m_HeroID;
        ActorData actorData = ActorDataManager.Instance().GetActorData(heroID);
        m_CopyActorData = actorData;
    }

    /// <summary>
    /// The slot is m_SelectPos at send time, and a successful SETHERO response copies m_SelectPos
    /// into m_curPos. If m_SelectPos changes before the reply arrives, m_curPos records the new
    /// value rather than the slot that was sent.
    /// </summary>
    public void SendGoHeroSetUpMsg(int _heroID)
    {
        MessageObject msg = MessageObject.GetMessageObject();
        msg.CmdID = 1952;
        team_copy.C1952_TeamCopyHeroJoinReqMessage req = new team_copy.C1952_TeamCopyHeroJoinReqMessage();
        msg.Obj = req;
        req.index = m_SelectPos;
        req.heroId = _heroID;
        NetManger.Instance().AddHttpMsg(msg, NetType.Http_Normal);
    }

    /// <summary>
    /// Each case builds a MessageObject with its command id and request body and queues it on the
    /// normal HTTP channel. The replies are handled by ParseTeamUIMsg.
    /// </summary>
    public void SendTeamUiMsg(TEAMUIMSG _msg)
    {
        switch (_msg)
        {
            case TEAMUIMSG.INIT:
                {
                    MessageObject msg = MessageObject.GetMessageObject();
                    msg.CmdID = 1950;
                    if (m_InitData == null)
                    {
                        m_InitData = new team_copy.C1950_TeamCopyListReqMessage();
                    }
                    msg.Obj = m_InitData;
                    NetManger.Instance().AddHttpMsg(msg, NetType.Http_Normal);
                }
                break;
            // ENTER, REFRESH and CREATE share command 1951 and differ only in the type field: 1, 2
            // and 0 respectively.
            case TEAMUIMSG.ENTER:
                SendRoomMsg(1);
                break;
            case TEAMUIMSG.REFRESH:
                SendRoomMsg(2);
                break;
            case TEAMUIMSG.CREATE:
                SendRoomMsg(0);
                break;
            case TEAMUIMSG.SETHERO:
                // Sends the hero in m_SelectHeroID into slot m_SelectPos.
                SendGoHeroSetUpMsg(m_SelectHeroID);
                break;
            case TEAMUIMSG.AUTOADD:
                {
                    MessageObject msg = MessageObject.GetMessageObject();
                    msg.CmdID = 1953;
                    team_copy.C1953_TeamCopySettingReqMessage req = new team_copy.C1953_TeamCopySettingReqMessage();
                    msg.Obj = req;
                    req.fastJoin = m_AutoStatus;
                    NetManger.Instance().AddHttpMsg(msg, NetType.Http_Normal);
                }
                break;
            case TEAMUIMSG.EXIT:
                {
                    MessageObject msg = MessageObject.GetMessageObject();
                    msg.CmdID = 1954;
                    msg.Obj = new team_copy.C1954_TeamCopyLeaveTeamReqMessage();
                    NetManger.Instance().AddHttpMsg(msg, NetType.Http_Normal);
                }
                break;
            case TEAMUIMSG.INVITE:
                {
                    MessageObject msg = MessageObject.GetMessageObject();
                    msg.CmdID = 1955;
                    team_copy.C1955_TeamCopyInviteJoinReqMessage req = new team_copy.C1955_TeamCopyInviteJoinReqMessage();
                    msg.Obj = req;
                    // The invite fields come from m_InviteDes, m_InviteType and m_InviteID, so
                    // these must be set before INVITE is sent.
                    req.desc = m_InviteDes;
                    req.inviteType = m_InviteType;
                    req.targetRoleId = m_InviteID;
                    NetManger.Instance().AddHttpMsg(msg, NetType.Http_Normal);
                }
                break;
            case TEAMUIMSG.FRIENDLIST:
                {
                    MessageObject msg = MessageObject.GetMessageObject();
                    msg.CmdID = 235;
                    msg.Obj = new social.C0235_SocialFriendSimpleListReqMessage();
                    // Only the friend list and battle start requests set NeedShowWaiting here.
                    msg.NeedShowWaiting = true;
                    NetManger.Instance().AddHttpMsg(msg, NetType.Http_Normal);
                }
                break;
            case TEAMUIMSG.STARFIGHT:
                {
                    MessageObject msg = MessageObject.GetMessageObject();
                    msg.CmdID = 1958;
                    msg.Obj = new team_copy.C1958_TeamCopyBattleStartReqMessage();
                    msg.NeedShowWaiting = true;
                    NetManger.Instance().AddHttpMsg(msg, NetType.Http_Normal);
                }
                break;
            // SendBattleEndMsg maps WIN to result 2 and FAIL to result 1.
            case TEAMUIMSG.WIN:
                SendBattleEndMsg(2);
                break;
            case TEAMUIMSG.FAIL:
                SendBattleEndMsg(1);
                break;
            case TEAMUIMSG.OPENBOX:
                {
                    MessageObject msg = MessageObject.GetMessageObject();
                    msg.CmdID = 1957;
                    msg.Obj = new team_copy.C1957_TeamCopyOpenBoxReqMessage();
                    NetManger.Instance().AddHttpMsg(msg, NetType.Http_Normal);
                }
                break;
        }
    }

    /// <summary>
    /// copyId comes from m_CopyID, so ENTER and REFRESH refer to the copy last set by SetCopyID or
    /// by a room response.
    /// </summary>
    private void SendRoomMsg(int type)
    {
        MessageObject msg = MessageObject.GetMessageObject();
        msg.CmdID = 1951;
        team_copy.C1951_TeamCopyRoomReqMessage req = new team_copy.C1951_TeamCopyRoomReqMessage();
        msg.Obj = req;
        req.copyId = m_CopyID;
        req.type = type;
        NetManger.Instance().AddHttpMsg(msg, NetType.Http_Normal);
    }

    private void SendBattleEndMsg(int result)
    {
        MessageObject msg = MessageObject.GetMessageObject();
        msg.CmdID = 1959;
        team_copy.C1959_TeamCopyBattleEndReqMessage req = new team_copy.C1959_TeamCopyBattleEndReqMessage();
        msg.Obj = req;
        req.battleId = m_BattleID;
        req.result = result;
        // The score and sign come from Battle statics. s_BattleKey is set by a successful
        // STARFIGHT response, so an end request signs with the key of the last started battle.
        req.sumBattleScore = UtilTools.GetFightIntValue(Battle.m_curAllFightScore);
        req.sign = UtilTools.GetSign(Battle.s_BattleKey);
        NetManger.Instance().AddHttpMsg(msg, NetType.Http_Normal);
    }

    /// <summary>
    /// Clears flags 32, 64, 4 and 8, which are set by NotifyCopyActorLoaded, NotifyShowActorLoaded
    /// and the INIT and INITTEAM responses.
    /// </summary>
    public void Clear()
    {
        ClearFlag(32, 0);
        ClearFlag(64, 0);
        ClearFlag(4, 0);
        ClearFlag(8, 0);
        // DestroyImmediate removes each actor at once. Both lists are emptied together so they
        // stay parallel.
        if (m_LoadedActors.size > 0)
        {
            for (int i = 0; i < m_LoadedActors.size; i++)
            {
                UnityEngine.Object.DestroyImmediate(m_LoadedActors[i]);
            }
            m_LoadedActors.Clear();
            m_LoadedActorIndexs.Clear();
        }
        if (m_ShowActor != null)
        {
            UnityEngine.Object.DestroyImmediate(m_ShowActor);
            m_ShowActor = null;
        }
        m_RoomMembers = null;
    }

    /// <summary>
    /// Shared setup for loaded actor models: it loops the idle animation and, when a ModeFlag is
    /// present, applies an outline width of 0.02 and turns shadows off.
    /// </summary>
    private void PrepareActor(GameObject _obj)
    {
        Animation anim = _obj.GetComponentInChildren<Animation>();
        if (anim != null)
        {
            anim["idle"].wrapMode = WrapMode.Loop;
        }
        ModeFlag modeFlag = _obj.GetComponentInChildren<ModeFlag>();
        if (modeFlag != null)
        {
            modeFlag.SetOutLineShader2(0.02f);
            modeFlag.SetNoShadow();
        }
    }

    /// <summary>
    /// The slot index is stored at the same list position as its actor, and flag 32 marks that
    /// another copy actor is ready.
    /// </summary>
    public void NotifyCopyActorLoaded(GameObject _obj, int _Index)
    {
        PrepareActor(_obj);
        m_LoadedActors.Add(_obj);
        m_LoadedActorIndexs.Add(_Index);
        SetFlag(32, 0);
    }

    /// <summary>
    /// Replaces the reference to the single show actor and sets flag 64. Clear destroys whichever
    /// object is held here.
    /// </summary>
    public void NotifyShowActorLoaded(GameObject _obj)
    {
        PrepareActor(_obj);
        m_ShowActor = _obj;
        SetFlag(64, 0);
    }

    /// <summary>
    /// The first show loads the team UI prefab, and NotifyTeamUILoad stores its root when it
    /// arrives. Later shows only reactivate that root.
    /// </summary>
    private void ShowTeamUI()
    {
        if (m_TeamUIRoot == null)
        {
            ResManager.Instance().LoadTeamUI(TextManager.GetUIDataPath("UI/UIData/UI_TeamUI"), 0);
        }
        else
        {
            m_TeamUIRoot.SetActive(true);
        }
    }

    /// <summary>
    /// Each case casts OBJ.Obj to its response type. In the handlers that check it, a status above
    /// 0 means success, and failure text comes from resp.info.
    /// </summary>
    public void ParseTeamUIMsg(TEAMUIMSG _msg, MessageObject OBJ)
    {
        switch (_msg)
        {
            case TEAMUIMSG.INIT:
                {
                    team_copy.C1950_TeamCopyListRespMessage resp = (team_copy.C1950_TeamCopyListRespMessage)OBJ.Obj;
                    m_CopyList = resp.copyList;
                    // Resetting to 0 makes the next SetCopyID load the copy's data again.
                    m_CopyID = 0;
                    LevelUIData.Instance().SetFlag(4, 1);
                    Instance().SetFlag(4, 0);
                    Instance().ClearFlag(1, 0);
                    ShowTeamUI();
                }
                break;
            case TEAMUIMSG.INITTEAM:
                {
                    team_copy.C1951_TeamCopyRoomRespMessage resp = (team_copy.C1951_TeamCopyRoomRespMessage)OBJ.Obj;
                    // Status 2 sets flag 1 and requests the copy list again instead of filling
                    // room state. Any other positive status fills the room fields below.
                    if (resp.status > 0)
                    {
                        if (resp.status == 2)
                        {
                            SetFlag(1, 0);
                            SendTeamUiMsg(TEAMUIMSG.INIT);
                            return;
                        }
                        SetCopyID(resp.copyId);
                        m_TeamID = resp.teamId;
                        m_RoomMembers = resp.members;
                        m_RefreshTeamTime = 0f;
                        m_PassPeopleNum = resp.passPeopleNum;
                        m_LeaderID = resp.leaderRoleId;
                        m_BattleID = resp.battleId;
                        m_AutoStatus = resp.fastJoin;
                        m_CopyMaxTime = resp.maxBattleTimes;
                        LevelUIData.Instance().SetFlag(4, 1);
                        Instance().SetFlag(8, 0);
                        Instance().ClearFlag(1, 0);
                        ShowTeamUI();
                    }
                    else if (!string.IsNullOrEmpty(resp.info))
                    {
                        PopMsgData.Instance().ShowPopMsg(resp.info, null, 1f);
                    }
                }
                break;
            case TEAMUIMSG.AUTOADD:
                {
                    team_copy.C1953_TeamCopySettingRespMessage resp = (team_copy.C1953_TeamCopySettingRespMessage)OBJ.Obj;
                    if (resp.status <= 0)
                    {
                        // On failure the value flips: 2 becomes 1 and anything else becomes 2.
                        // Flag 128 is then set.
                        if (m_AutoStatus == 2)
                        {
                            m_AutoStatus = 1;
                        }
                        else
                        {
                            m_AutoStatus = 2;
                        }
                        SetFlag(128, 0);
                    }
                    if (!string.IsNullOrEmpty(resp.info))
                    {
                        PopMsgData.Instance().ShowPopMsg(resp.info, null, 1f);
                    }
                }
                break;
            case TEAMUIMSG.EXIT:
                {
                    team_copy.C1954_TeamCopyLeaveTeamRespMessage resp = (team_copy.C1954_TeamCopyLeaveTeamRespMessage)OBJ.Obj;
                    // A successful leave takes the same path as INITTEAM status 2: flag 1 is set
                    // and the copy list is requested again.
                    if (resp.status > 0)
                    {
                        SetFlag(1, 0);
                        SendTeamUiMsg(TEAMUIMSG.INIT);
                    }
                    if (!string.IsNullOrEmpty(resp.info))
                    {
                        PopMsgData.Instance().ShowPopMsg(resp.info, null, 1f);
                    }
                }
                break;
            case TEAMUIMSG.INVITE:
                {
                    team_copy.C1955_TeamCopyInviteJoinRespMessage resp = (team_copy.C1955_TeamCopyInviteJoinRespMessage)OBJ.Obj;
                    if (resp.status <= 0)
                    {
                        PopMsgData.Instance().ShowPopMsg(resp.info, null, 1f);
                    }
                    else
                    {
                        PopMsgData.Instance().ShowPopMsg(TextIndex.TEAM_YAOQINGCG, Color.green);
                    }
                }
                break;
            case TEAMUIMSG.ACCEPT:
                {
                    team_copy.C1956_TeamCopyInviteAcceptRespMessage resp = (team_copy.C1956_TeamCopyInviteAcceptRespMessage)OBJ.Obj;
                    if (resp.status <= 0)
                    {
                        PopMsgData.Instance().ShowPopMsg(resp.info, null, 1f);
                    }
                    else
                    {
                        // Accepting closes chat, enters the level UI and sets
                        // MapSystem.s_nNextFunction to 14.
                        UIManager.Instance().CloseUI(GAMEUI.UI_CHAT, false, false);
                        MainUIData.Instance().SetFlag(4, 0);
                        MainUIData.Instance().EnterLevelUI(false, -1, true);
                        MapSystem.s_nNextFunction = 14;
                    }
                }
                break;
            case TEAMUIMSG.OPENBOX:
                {
                    team_copy.C1957_TeamCopyOpenBoxRespMessage resp = (team_copy.C1957_TeamCopyOpenBoxRespMessage)OBJ.Obj;
                    if (resp.status <= 0)
                    {
                        PopMsgData.Instance().ShowPopMsg(resp.info, null, 1f);
                    }
                    else
                    {
                        BattleUIData.Instance().SetFlag(131072, 0);
                        // The opened index is the m_BoxIndex current when the reply arrives. The
                        // count goes up once per successful open.
                        m_OpenedBoxIndex = m_BoxIndex;
                        m_OpenBoxCount++;
                    }
                }
                break;
            case TEAMUIMSG.STARFIGHT:
                {
                    team_copy.C1958_TeamCopyBattleStartRespMessage resp = (team_copy.C1958_TeamCopyBattleStartRespMessage)OBJ.Obj;
                    if (resp.status <= 0)
                    {
                        PopMsgData.Instance().ShowPopMsg(resp.info, null, 1f);
                    }
                    else
                    {
                        m_MaxRolelevel = resp.maxRoleLevel;
                        m_BattleID = resp.battleId;
                        m_HeroList = resp.heroList;
                        // Stores the sign as the battle key that SendBattleEndMsg later signs
                        // with.
                        Battle.s_BattleKey = resp.sign;
                        m_curFightTime = resp.battleTimes;
                        // m_HeroIndex is the lineupPos of the list entry at selfIndex. For
                        // example, selfIndex 1 whose entry has lineupPos 4 gives 4.
                        m_HeroIndex = m_HeroList[resp.selfIndex].lineupPos;
                        m_BoxIndex = 0;
                        m_OpenBoxCount = 0;
                        // Runs after m_HeroList is assigned, because it builds the lineup from it.
                        // After that the level scene is left, the UIs are closed and the loading
                        // state starts.
                        InitHerosByHeroInfoItems();
                        LevelUIData.Instance().s_LevelUI.ExitLevelScence();
                        UIManager.Instance().CloseUI(GAMEUI.UI_LEVEL, false, false);
                        UIManager.Instance().CloseUI(GAMEUI.UI_MAIN, false, false);
                        GameStateManager.Instance().SetState(GAMESTATE.LOADING, 18);
                        LevelUIData.Instance().SetFlag(8192, 1);
                    }
                }
                break;
            case TEAMUIMSG.END:
                {
                    team_copy.C1959_TeamCopyBattleEndRespMessage resp = (team_copy.C1959_TeamCopyBattleEndRespMessage)OBJ.Obj;
                    if (resp.status <= 0)
                    {
                        PopMsgData.Instance().ShowPopMsg(resp.info, null, 1f);
                    }
                    else
                    {
                        // Sets the current battle's m_BattleFlag to 1 and keeps the returned fee
                        // in m_OpenBoxFee.
                        BattleManager.Instance().GetCurBattle().m_BattleFlag = 1;
                        m_OpenBoxFee = resp.fee;
                    }
                }
                break;
            case TEAMUIMSG.SETHERO:
                {
                    team_copy.C1952_TeamCopyHeroJoinRespMessage resp = (team_copy.C1952_TeamCopyHeroJoinRespMessage)OBJ.Obj;
                    if (resp.status <= 0)
                    {
                        PopMsgData.Instance().ShowPopMsg(resp.info, null, 1f);
                    }
                    else
                    {
                        // m_curPos changes only on success, so a rejected slot change leaves the
                        // previous position.
                        m_curPos = m_SelectPos;
                    }
                }
                break;
            case TEAMUIMSG.FRIENDLIST:
                {
                    social.C0235_SocialFriendSimpleListRespMessage resp = (social.C0235_SocialFriendSimpleListRespMessage)OBJ.Obj;
                    m_FriendList = resp.friendList;
                    // An empty list only shows a notice. Flag 16 is set only when there is at
                    // least one friend.
                    if (m_FriendList.Count <= 0)
                    {
                        PopMsgData.Instance().ShowPopMsg(TextIndex.TEAM_NO_FRIEND, null, 1f);
                    }
                    else
                    {
                        Instance().SetFlag(16, 0);
                    }
                }
                break;
        }
    }

    public bool IsTeamUIShow()
    {
        // activeInHierarchy is false when the root or any of its parents is inactive, so a hidden
        // level UI also makes the team UI report as hidden.
        return m_TeamUIRoot != null && m_TeamUIRoot.activeInHierarchy;
    }

    /// <summary>
    /// Rebuilds all six slots: each is nulled first, then each hero fills the slot at its
    /// lineupPos. Heroes at 0 and 3 leave slots 1, 2, 4 and 5 null. If two heroes share a
    /// lineupPos, the later one in the list wins.
    /// </summary>
    public void InitHerosByHeroInfoItems()
    {
        for (int i = 0; i < m_MyLineUpData.Length; i++)
        {
            m_MyLineUpData[i] = null;
        }
        for (int i = 0; i < m_HeroList.Count; i++)
        {
            common.HeroInfoItem heroInfo = m_HeroList[i];
            LevelSelectData selectData = m_MyLineUpData[heroInfo.lineupPos] = new LevelSelectData();
            PvpBattle.InitRoleByInfo(selectData, heroInfo, false);
        }
    }
}
