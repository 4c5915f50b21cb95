/*
 * Holds the client state of the group PVP screen in a lazily created singleton and carries its
 * traffic with the server. SendPvpBestUiMsg and the two member methods queue requests by command
 * id. ParsePvpBestUIMsg takes the matching responses, stores their data here and raises Flagable
 * bits that the screen checks. GetCurSelect turns a clicked bracket slot into a node and a role
 * and then asks for bets or a replay. GetMyCurNode finds the local player and their opponent, and
 * InitTeam keeps the newest formation. Many sends read state left by earlier responses, such as
 * m_PlayID, m_MatchType and m_curSelectRole.
 */
using UnityEngine;
using System.Collections.Generic;
using LitJson;
using pvp_group;

public class PvpBestUIData : Flagable
{
    /// <summary>
    /// These two lists are parallel and rebuilt by InitTeam: entry i is a hero id of the local
    /// player and the post that hero holds.
    /// </summary>
    public NList<int> m_UpSelectDatas = new NList<int>();
    public NList<int> m_UpSelectPoss = new NList<int>();

    /// <summary>
    /// Cleared when a new ENTER request is sent.
    /// </summary>
    public NList<int> m_Lockeds = new NList<int>();

    /// <summary>
    /// 1-based bracket slot chosen on screen; values above 15 address the second half of the
    /// bracket (see GetCurSelect).
    /// </summary>
    public int m_curSelectIndex;
    public int m_maxMember = 3;
    public int m_Season = 1;

    public string m_OpenDate = string.Empty;
    public int m_curGroup = -1;

    public string m_PlayID = string.Empty;


    /// <summary>
    /// Countdown set by the INIT response: m_StateTime seconds were left at m_StateRealTime, a
    /// realtimeSinceStartup reading.
    /// </summary>
    public static float m_StateTime;
    public static int m_LastStateTime;
    public static float m_StateRealTime;

    public float m_OpenStateTime = 60f;

    //界面(PvpBestUI)检查的标记
    public const int FLAG_MSG_SHOW_LINEUP = 4;
    public const int FLAG_MSG_SHOW_Info = 8;
    public const int FLAG_MSG_SHOW_INFO2 = 16;
    public const int FLAG_MSG_SHOW_FIND = 32;
    public const int FLAG_MSG_HIDE_FIND = 64;
    public const int FLAG_MSG_SHOW_CANCEL_RESULT = 256;
    public const int FLAGS_MSG_CONNECT = 512;
    public const int FLAG_MSG_SHOW_HELP = 1024;
    public const int FLAG_MSG_SHOW_AWARD = 2048;
    public const int FLAG_MSG_SHOW_CANCEL = 4096;

    //m_OpenStatus
    public const int OPEN_NOT = 0;
    public const int OPEN_YES = 1;
    public const int OPEN_ING = 2;
    //m_RoleState
    public const int ROLE_READY = 1;

    public static PvpBestUIData _instance = null;
    /// <summary>
    /// The INIT request has no fields set here, so one static instance is reused by every INIT
    /// send.
    /// </summary>
    public static C1650_PvpGroupPanelReqMessage s_InitMsg;

    public int m_SelectType;
    public PvpGroupNodeRoleItem m_curSelectRole;
    public PvpGroupNodeItem m_curSelectNode;

    /// <summary>
    /// Highest formation version InitTeam has accepted; ENTER resets it to 0 so the first formation
    /// of a new match passes.
    /// </summary>
    public int m_TeamVersion;
    static public PvpGroupApplyFormationItem m_TeamData;
    public static int s_curFindingHero = 0;


    public List<PvpGroupNodeItem> m_GroupList;
    public int m_LeafCount;
    public List<PvpGroupTimeItem> m_TimeList;
    public int m_OpenStatus;
    public int m_RoleState;
    public int m_MatchType;

    public string m_HelContext;

    public int m_OPRoleID = -1;
    public string m_OPName = string.Empty;
    public int m_OPIcon = -1;

    public int m_SelectBet;
    public bool m_InNode = false;
    public C1651_PvpGroupBetPanelRespMessage m_BetPanel;


    /// <summary>
    /// Stays null until an AWARD response arrives; AwardShowManager reads it.
    /// </summary>
    public List<PvpGroupRewardInfoItem> m_ReWards = null;

    /// <summary>
    /// Finding countdown set by InitTeam: m_FindingFightTime seconds were left at
    /// m_FindingRealFightTime.
    /// </summary>
    static public float m_FindingFightTime;
    static public float m_FindingRealFightTime;

    static public PvpBestUIData Instance()
    {
        // Created on the first call; later calls return the same object.
        if (null == _instance)
        {
            _instance = new PvpBestUIData();
            if (null == _instance)
            {
                Debug.LogError("Failed to create the instance of " + typeof(PvpBestUIData) + " as singleton!");
            }
        }
        return _instance;
    }

    public void NotifyPVPBestUILoad(GameObject pObj)
    {
        return;
    }

    public void GetFinalNode()
    {
    }

    /// <summary>
    /// m_GroupList must already hold the nodes from the INIT response, because the chosen node is
    /// looked up there.
    /// </summary>
    public void GetCurSelect()
    {
        m_curSelectRole = null;
        m_curSelectNode = null;

        int _1stNum = 0;
        int _roleIndex = 0;

        int _SelectPos = m_curSelectIndex;
        int _stage = 0;
        // Indices 16 to 31 reuse the first-half layout shifted by 15, with stage 4 offsetting node
        // ids: index 20 becomes slot 5.
        if (_SelectPos > 15)
        {
            _stage = 4;
            _SelectPos -= 15;
        }

        // The slot is now 0-based. Slots 0 to 7 are players, two per node: slot 4 is role 0 of
        // node 2, or of node 6 when the stage is 4.
        _SelectPos--;
        m_SelectType = 1;
        if (_SelectPos < 8)
        {
            m_SelectType = 0;
            _1stNum = _SelectPos / 2 + _stage;
            _roleIndex = _SelectPos % 2;
        }
        else if (_SelectPos < 12)
        {
            // Slots 8 to 11 select whole nodes: slot 9 is node 1, or node 5 in the second half.
            _SelectPos -= 8;
            _1stNum = _SelectPos + _stage;
        }
        else if (_SelectPos < 14)
        {
            _SelectPos -= 12;
            // Slots 12 and 13 map to nodes 8 and 9 in the first half and to 10 and 11 in the
            // second; slot 14 gives node 12 or 13, and slot 15 gives node 14.
            if (_stage == 0)
                _1stNum = _SelectPos + 8;
            else
                _1stNum = _SelectPos + 10;
        }
        else if (_SelectPos == 14)
        {
            if (_stage == 0)
                _1stNum = 12;
            else
                _1stNum = 13;
        }
        else if (_SelectPos == 15)
        {
            _1stNum = 14;
        }

        // Linear search by nodeId. The role is taken only when the node has a player at that
        // position, so an empty seat leaves m_curSelectRole null.
        for (int i = 0; i < m_GroupList.Count; i++)
        {
            if (m_GroupList[i].nodeId == _1stNum)
            {
                m_curSelectNode = m_GroupList[i];
                if (m_SelectType == 0 && m_curSelectNode.roleInfo.Count > _roleIndex)
                {
                    m_curSelectRole = m_curSelectNode.roleInfo[_roleIndex];
                }

                break;
            }
        }

        if (m_SelectType == 0)
        {
            if (m_curSelectRole != null)
            {
                // Player slot with a player: request that player's bet panel, which comes back
                // through the INFO case of ParsePvpBestUIMsg.
                SendPvpBestUiMsg(PvpBestMsg.INFO);
            }
        }
        else
        {
            if (m_curSelectNode != null)
            {
                // A node with a video id has a replay to request; otherwise the node status picks
                // which not-started message appears.
                if (!string.IsNullOrEmpty(m_curSelectNode.videoId))
				{
					BattleManager.s_RecordInChat = false;
                    MessageSendManager.Instance().Send559Proto(m_curSelectNode.videoId, 2);
                }
                else
                {
                    if(m_curSelectNode.status == 1)
                        PopMsgData.Instance().ShowPopMsg(TextIndex.PVPBEST_NOSTART, null);
                    else if (m_curSelectNode.status == 2)
                        PopMsgData.Instance().ShowPopMsg(TextIndex.PVPBEST_NOSTART2, null);
                    else
                        PopMsgData.Instance().ShowPopMsg(TextIndex.PVPBEST_NOSTART3, null);
                }
            }
            else
            {
                // No node with the computed id is in the list.
                PopMsgData.Instance().ShowPopMsg(TextIndex.PVPBEST_NOSTART3, null);
            }
        }
    }

    public void SendMemberUpMsg(int _heroID,int _pos)
    {
        // Remembers which hero is being placed before the join request goes out.
        s_curFindingHero = _heroID;
        MessageObject _Obj1 = MessageObject.GetMessageObject();
        _Obj1.CmdID = 1657;
        C1657_PvpGroupHeroJoinReqMessage _msg = new C1657_PvpGroupHeroJoinReqMessage();
        _Obj1.Obj = _msg;
        _msg.heroId = _heroID;
        _msg.post = _pos;
        NetManger.Instance().AddHttpMsg(_Obj1);
    }

    public void SendMemberChangeMsg(int _heroID, int _heroID2)
    {
        MessageObject _Obj1 = MessageObject.GetMessageObject();
        _Obj1.CmdID = 1658;
        C1658_PvpGroupHeroSwitchReqMessage _msg = new C1658_PvpGroupHeroSwitchReqMessage();
        _Obj1.Obj = _msg;
        _msg.heroId1 = _heroID;
        _msg.heroId2 = _heroID2;
        NetManger.Instance().AddHttpMsg(_Obj1);
    }

    public void SendPvpBestUiMsg(PvpBestMsg _msg)
    {
        switch (_msg)
        {
            case PvpBestMsg.INIT:
                {
                    MessageObject obj = MessageObject.GetMessageObject();
                    obj.CmdID = 1650;
                    if (s_InitMsg == null)
                    {
                        s_InitMsg = new C1650_PvpGroupPanelReqMessage();
                    }
                    obj.Obj = s_InitMsg;
                    NetManger.Instance().AddHttpMsg(obj);
                }
                break;
            case PvpBestMsg.INFO:
                {
                    MessageObject obj = MessageObject.GetMessageObject();
                    obj.CmdID = 1651;
                    C1651_PvpGroupBetPanelReqMessage msg = new C1651_PvpGroupBetPanelReqMessage();
                    obj.Obj = msg;
                    msg.playId = m_PlayID;
                    // INFO and TOUZHU read m_curSelectRole, so GetCurSelect must have found a role
                    // first.
                    msg.roleId = m_curSelectRole.roleId;
                    msg.matchType = m_MatchType;
                    NetManger.Instance().AddHttpMsg(obj);
                }
                break;
            case PvpBestMsg.TOUZHU:
                {
                    MessageObject obj = MessageObject.GetMessageObject();
                    obj.CmdID = 1652;
                    C1652_PvpGroupBetReqMessage msg = new C1652_PvpGroupBetReqMessage();
                    obj.Obj = msg;
                    msg.playId = m_PlayID;
                    msg.matchType = m_MatchType;
                    msg.roleId = m_curSelectRole.roleId;
                    // m_SelectBet indexes the options of the last INFO response. The TOUZHU
                    // response reads the same index again, so it must not change while the request
                    // is pending.
                    msg.betType = m_BetPanel.betOptions[m_SelectBet].betType;
                    NetManger.Instance().AddHttpMsg(obj);
                }
                break;
            case PvpBestMsg.CONNECT:
                {
                    NetManger.sNetManger.ConnectSocket(PvpBattle.s_SocketUrl, 2);
                }
                break;
            case PvpBestMsg.LOGIN:
                {
                    // The LOGIN response sends ENTER when its result is positive, so CONNECT,
                    // LOGIN and ENTER run as a chain.
                    MessageSendManager.Instance().SendProto005(NetManger.Instance().SessionID);
                }
                break;
            case PvpBestMsg.ENTER:
                {
                    BattleManager.s_PvpType = 1;
                    // Resetting the version and the locks lets InitTeam accept the first formation
                    // of the new match, whatever its version.
                    Instance().m_TeamVersion = 0;
                    Instance().m_Lockeds.Clear();
                    MessageObject obj = MessageObject.GetMessageObject();
                    obj.CmdID = 1653;
                    C1653_PvpGroupEnterMatchReqMessage msg = new C1653_PvpGroupEnterMatchReqMessage();
                    obj.Obj = msg;
                    msg.applyType = 1;
                    msg.matchType = m_MatchType;
                    obj.NeedShowTimeOut = true;
                    // ENTER and CANCEL go over the socket rather than HTTP, and ENTER also asks
                    // for the timeout display.
                    NetManger.Instance().AddHttpMsg(obj, NetType.Socket);
                }
                break;
            case PvpBestMsg.CANCEL:
                {
                    MessageObject obj = MessageObject.GetMessageObject();
                    // CANCEL reuses command 1653 with applyType 2; the ENTER response branch tells
                    // the two apart by applyType.
                    obj.CmdID = 1653;
                    C1653_PvpGroupEnterMatchReqMessage msg = new C1653_PvpGroupEnterMatchReqMessage();
                    obj.Obj = msg;
                    msg.applyType = 2;
                    msg.matchType = m_MatchType;
                    NetManger.Instance().AddHttpMsg(obj, NetType.Socket);
                }
                break;
            case PvpBestMsg.SAiZHI:
                {
                    MessageObject obj = MessageObject.GetMessageObject();
                    obj.CmdID = 1654;
                    C1654_PvpGroupRuleReqMessage msg = new C1654_PvpGroupRuleReqMessage();
                    obj.Obj = msg;
                    msg.matchType = m_MatchType;
                    NetManger.Instance().AddHttpMsg(obj);
                }
                break;
            case PvpBestMsg.AWARD:
                {
                    MessageObject obj = MessageObject.GetMessageObject();
                    obj.CmdID = 1656;
                    C1656_PvpGroupRewardInfoReqMessage msg = new C1656_PvpGroupRewardInfoReqMessage();
                    obj.Obj = msg;
                    msg.matchType = m_MatchType;
                    NetManger.Instance().AddHttpMsg(obj);
                }
                break;
            // Kinds with no case here, such as FIGHT or STOP, send nothing.
            default:
                break;
        }
    }

    public void GetMyCurNode()
    {
        // These are reset on every call, so a failed search leaves no opponent id and m_InNode
        // false.
        m_OPRoleID = -1;
        m_InNode = false;

        // Open status 0 and 3 leave the player outside any node.
        if (m_OpenStatus == 0 || m_OpenStatus == 3)
        {
            return;
        }
        else if (m_OpenStatus == 1)
        {
            for (int i = 0; i < m_GroupList.Count; i++)
            {
                for (int j = 0; j < m_GroupList[i].roleInfo.Count; j++)
                {
                    if (m_GroupList[i].roleInfo[j].roleId == HeroData.s_heroData.m_RoleID)
                    {
                        m_InNode = true;
                        // The opponent is slot 1 when the player is in slot 0, and slot 0
                        // otherwise; it is read only when the node has a second role.
                        int _star = j == 0 ? 1 : 0;
                        if(m_GroupList[i].roleInfo.Count > 1)
                            m_OPRoleID = m_GroupList[i].roleInfo[_star].roleId;
                        // Status 1 stops at the first match and records only the opponent's id.
                        return;
                    }
                }
            }
        }
        else if (m_OpenStatus == 2)
        {
            // Status 2 searches only while the role state is ROLE_READY. It also records the
            // opponent's name and icon and keeps scanning after a match, so a later match wins.
            // Name and icon are not reset at the top, so they keep earlier values when nothing is
            // found.
            if(m_RoleState != 1)
            {
                m_OPRoleID = -1;
                return;
            }
            for (int i = 0; i < m_GroupList.Count; i++)
            {
                for (int j = 0; j < m_GroupList[i].roleInfo.Count; j++)
                {
                    if (m_GroupList[i].roleInfo[j].roleId == HeroData.s_heroData.m_RoleID)
                    {
                        m_InNode = true;
                        int _star = j == 0 ? 1 : 0;
                        if (m_GroupList[i].roleInfo.Count > 1)
                        {
                            m_OPRoleID = m_GroupList[i].roleInfo[_star].roleId;
                            m_OPName = m_GroupList[i].roleInfo[_star].roleName;
                            m_OPIcon = m_GroupList[i].roleInfo[_star].roleHeader;
                        }
                    }
                }
            }
        }
    }

    public void ParsePvpBestUIMsg(PvpBestMsg _msg, MessageObject OBJ)
    {
        switch (_msg)
        {
            case PvpBestMsg.INIT:
                {
                    C1650_PvpGroupPanelRespMessage data = (C1650_PvpGroupPanelRespMessage)OBJ.Obj;

                    // On status 1 the bracket, timers and ids are replaced, the screen is opened
                    // and the player's node located, and only then is FLAG_MSG_SHOW_LINEUP (4)
                    // raised.
                    if (data.status == 1)
                    {
                        m_GroupList = data.roleNodes;
                        m_TimeList = data.timeNodes;

                        m_Season = data.season;
                        m_OpenDate = data.tips;
                        m_OpenStatus = data.openStatus;
                        m_RoleState = data.roleStatus;
                        m_OpenStateTime = 60f;
                        m_PlayID = data.playId;
                        m_MatchType = data.matchType;


                        m_LastStateTime = data.nextStageRemainTime;
                        m_StateTime = (m_LastStateTime) * 1.0f;
                        m_StateRealTime = Time.realtimeSinceStartup;

                        
                        UIManager.Instance().ShowUI(GAMEUI.UI_PVPBEST, HidenUIType.NO);

                        GetMyCurNode();
                        
                        SetFlag(4);
                    }
                    else
                    {
                        UIManager.Instance().ShowErrorUI(data.info);
                    }
                }
                break;
            case PvpBestMsg.INFO:
                {
                    // The response is stored even when its status is not 1, replacing any earlier
                    // bet panel.
                    m_BetPanel = (C1651_PvpGroupBetPanelRespMessage)OBJ.Obj;

                    if (m_BetPanel.status == 1)
                    {
                        // 8 is FLAG_MSG_SHOW_Info.
                        SetFlag(8);
                    }
                    else
                    {
                        UIManager.Instance().ShowErrorUI(m_BetPanel.info);
                    }
                }
                break;
            case PvpBestMsg.TOUZHU:
                {
                    C1652_PvpGroupBetRespMessage data = (C1652_PvpGroupBetRespMessage)OBJ.Obj;

                    if (data.status == 1)
                    {
                        // On success the chosen option is written into the stored panel as the
                        // placed bet, using the same m_SelectBet index that the request used.
                        m_BetPanel.betedType = m_BetPanel.betOptions[m_SelectBet].betType;
                        SetFlag(16);
                    }
                    else
                    {
                        UIManager.Instance().ShowErrorUI(data.info);
                    }
                }
                break;
            case PvpBestMsg.LOGIN:
                {
                    user_login.C0005_SocketConnRespMessage socketmsg = (user_login.C0005_SocketConnRespMessage)OBJ.Obj;
                    // A positive result continues with ENTER; otherwise the socket manager reports
                    // a net error with the server text.
                    if (socketmsg.result > 0)
                        SendPvpBestUiMsg(PvpBestMsg.ENTER);
                    else
                        NetManger.Instance().GetSocketManager().OnNetError(1, socketmsg.info);
                }
                break;
            case PvpBestMsg.ENTER:
                {
                    UIManager.Instance().CloseWaiting();
                    C1653_PvpGroupEnterMatchRespMessage msg = (C1653_PvpGroupEnterMatchRespMessage)OBJ.Obj;
                    if (msg.status > 0)
                    {
                        // applyType 1 answers ENTER, so the formation and hero limit are taken;
                        // otherwise it answers CANCEL and FLAG_MSG_HIDE_FIND (64) is raised.
                        if (msg.applyType == 1)
                        {
                            if (msg.formation != null)
                            {
                                InitTeam(msg.formation);
                            }
                            m_maxMember = msg.maxHeroNum;
                        }
                        else
                        {
                            Instance().SetFlag(64);
                        }
                    }
                    else
                    {
                        // Failure raises both SHOW_FIND (32) and HIDE_FIND (64) and shows the
                        // server text.
                        Instance().SetFlag(32);
                        Instance().SetFlag(64);
                        PopMsgData.Instance().ShowPopMsg(msg.info);
                    }
                }
                break;
            case PvpBestMsg.FIGHT:
                // A match was found: hide finding and show the cancel result (256). PvpBattle
                // state is set up before the data is parsed into it, and FLAGS_MSG_CONNECT (512)
                // is raised last.
                Instance().SetFlag(64);
                Instance().SetFlag(256);

                PvpBattle.InitPvpState();
                PvpBattle.ParsePvpMessage(PVP_MSG.INITDATA, OBJ);

                Instance().SetFlag(512);
                break;
            case PvpBestMsg.SAiZHI:
                {
                    C1654_PvpGroupRuleRespMessage data = (C1654_PvpGroupRuleRespMessage)OBJ.Obj;

                    if (data.status > 0)
                    {
                        m_HelContext = data.info;
                        Instance().SetFlag(1024);
                    }
                    else
                    {
                        PopMsgData.Instance().ShowPopMsg(data.info);
                    }
                }
                break;
            case PvpBestMsg.STOP:
                {
                    // STOP acts only while the screen is open: it hides finding and requests INIT
                    // again to refresh the bracket.
                    if (UIManager.Instance().isUIShow(GAMEUI.UI_PVPBEST))
                    {
                        Instance().SetFlag(64);
                        Instance().SetFlag(256);
                        Instance().SendPvpBestUiMsg(PvpBestMsg.INIT);
                    }

                }
                break;
            case PvpBestMsg.AWARD:
                {
                    C1656_PvpGroupRewardInfoRespMessage data = (C1656_PvpGroupRewardInfoRespMessage)OBJ.Obj;

                    if (data.status > 0)
                    {
                        // Stores the list that AwardShowManager binds, then raises
                        // FLAG_MSG_SHOW_AWARD (2048).
                        m_ReWards = data.rewardList;
                        Instance().SetFlag(2048);
                    }
                    else
                    {
                        PopMsgData.Instance().ShowPopMsg(data.info);
                    }
                }
                break;
            case PvpBestMsg.MEMBERUP:
                {
                    C1657_PvpGroupHeroJoinRespMessage msg = (C1657_PvpGroupHeroJoinRespMessage)OBJ.Obj;


                    if (msg.status > 0)
                    {
                        
                        // MEMBERUP and SWITCH both pass a returned formation to InitTeam, which
                        // drops it if its version is older.
                        if (msg.formation != null)
                        {
                            InitTeam(msg.formation);
                        }
                    }
                    else
                    {
                        PopMsgData.Instance().ShowPopMsg(msg.info);
                    }

                }
                break;
            case PvpBestMsg.SWITCH:
                {
                    C1658_PvpGroupHeroSwitchRespMessage msg = (C1658_PvpGroupHeroSwitchRespMessage)OBJ.Obj;


                    if (msg.status > 0)
                    {
                        
                        if (msg.formation != null)
                        {
                            InitTeam(msg.formation);
                        }
                    }
                    else
                    {
                        PopMsgData.Instance().ShowPopMsg(msg.info);
                    }

                }
                break;
                
            default:
                break;
        }
    }

    public void InitTeam(PvpGroupApplyFormationItem _teamdata)
    {
        // Equal versions are accepted: with m_TeamVersion at 3, version 3 is applied and version 2
        // is dropped.
        if (_teamdata.version >= m_TeamVersion)
        {
            // 32 and 4096 are FLAG_MSG_SHOW_FIND and FLAG_MSG_SHOW_CANCEL.
            Instance().SetFlag(32);
            Instance().SetFlag(4096);
            m_TeamData = _teamdata;
            m_TeamVersion = m_TeamData.version;

            // A remainTime of -1 leaves the running finding countdown as it was.
            if (_teamdata.remainTime != -1)
            {
                m_FindingFightTime = _teamdata.remainTime * 1.0f;
                m_FindingRealFightTime = Time.realtimeSinceStartup;
            }

            m_UpSelectDatas.Clear();
            m_UpSelectPoss.Clear();

            // Only the local player's member entry is copied; if no entry matches, both lists stay
            // empty.
            for (int i = 0; i < _teamdata.members.Count; i++)
            {
                var m = _teamdata.members[i];
                if (m.roleId == HeroData.s_heroData.m_RoleID)
                {
                    foreach (var h in m.heroList)
                    {
                        m_UpSelectDatas.Add(h.heroId);
                        m_UpSelectPoss.Add(h.post);
                    }
                    break;
                }
            }
        }
    }
}
