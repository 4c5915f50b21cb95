/*
 * Keeps the shared state for PvP challenges started from chat and reacts to their server messages.
 * Invite, refusal and report messages update the static lists and the token set, then raise a flag
 * bit on the lazily created singleton and set ChatUIData.IsInstantiateObj. The Load methods later
 * take one queued entry at a time to build a row, and the Notify methods place that row in the
 * chat panel. Outgoing steps go through SendPvpUiMsg, which reads the manifesto, fund and accept
 * fields that the UI fills in beforehand. Several failure and refusal paths drop the socket and
 * set SocketManager.s_NeedReconnect.
 */
using UnityEngine;
using System.Collections.Generic;

public class BattleInviteInfo
{
    public string token;	//挑战令牌
    public int apply;	//状态, 1=ok, 2=拒绝
    public int money;	//宣战基金
    public string manifesto;	//挑战宣言
    /// <summary>
    /// Filled with the local hero's name for the player's own invite and with the sender's name for
    /// a received one, so it names whoever issued the challenge.
    /// </summary>
    public string roleName;	//被挑战者的名字
    public int roleID;	//被挑战者的ID
    public int roleLevel;	//被挑战者的等级
    public string extra;	//额外信息
}

public class BattleInviteUIData : Flagable
{
    private static BattleInviteUIData instance = null;
    /// <summary>
    /// Paging cursor for the report list: sent with each report request and replaced by the last
    /// value of each report response; it starts as "0" and ClearBattleInvite resets it to empty.
    /// </summary>
    public static string s_LastReponse = "0";
    /// <summary>
    /// Set by the config response; the invite window shows the fund tiers and the remaining/max
    /// count only when s_MaxTime is above zero.
    /// </summary>
    public static int s_RemainTime;
    public static int s_MaxTime;
    /// <summary>
    /// Fund options from the config response, indexed by the window's tier 0, 1 or 2; each config
    /// response replaces the whole list.
    /// </summary>
    public static List<int> s_MoneyList = new List<int>();

    /// <summary>
    /// Queue of invites waiting for a row: the response and notify handlers append to it, and
    /// LoadPvpInviteItem removes from the front.
    /// </summary>
    public static List<BattleInviteInfo> s_BattleInviteInfos = new List<BattleInviteInfo>();
    /// <summary>
    /// Queue of reports waiting for a row; each report response clears it and refills it with the
    /// new page.
    /// </summary>
    public static List<battle_report.ReportInfoItem> s_BattleReports = new List<battle_report.ReportInfoItem>();

    /// <summary>
    /// Manifesto and fund chosen in the invite window, read by the MATCH request and again when the
    /// own invite record is built from a successful response.
    /// </summary>
    public static string s_InviteManifesto = string.Empty;
    public static int s_inviteMoney;

    /// <summary>
    /// Tokens of invites that were refused or became unavailable, added together with flag 8;
    /// ClearBattleInvite empties it, and duplicates are not filtered.
    /// </summary>
    public static List<string> s_ChangeTocken = new List<string>();

    /// <summary>
    /// Token, role ID and extra text sent with the ACCEPT request; s_AcceptTocken is also the token
    /// marked as changed if the accept is refused.
    /// </summary>
    public static string s_AcceptTocken;
    public static int s_AcceptRoleID;
    public static string s_AcceptExt;

    /// <summary>
    /// Created on first access; here it only carries the flag bits 2, 4, 8 and 0x10, which are
    /// distinct powers of two.
    /// </summary>
    public static BattleInviteUIData Instance
    {
        get
        {
            if (instance == null)
            {
                instance = new BattleInviteUIData();
            }
            return instance;
        }
    }

    /// <summary>
    /// Linear search that returns the first invite whose token equals the given one, or null when
    /// none matches or the list is empty.
    /// </summary>
    public static BattleInviteInfo GetBattleInvite(string tocken)
    {
        foreach (BattleInviteInfo info in s_BattleInviteInfos)
        {
            if (info.token == tocken)
            {
                return info;
            }
        }
        return null;
    }

    /// <summary>
    /// Resets the report cursor, removes every row from the battle invite panel and forgets the
    /// changed tokens; the invite and report queues are left as they are.
    /// </summary>
    public static void ClearBattleInvite()
    {
        s_LastReponse = string.Empty;
        // Each pass detaches child 0 and destroys it at once, so childCount drops by one and the
        // loop ends when the panel is empty.
        while (ChatUI.s_chatUI.mBattleInviteChatUserPanel.transform.childCount > 0)
        {
            Transform child = ChatUI.s_chatUI.mBattleInviteChatUserPanel.transform.GetChild(0);
            child.parent = null;
            GameObject.DestroyImmediate(child.gameObject);
        }
        s_ChangeTocken.Clear();
    }

    public static void RefreshPvpInviteResp(pvp_invite.C1870_PvpInviteRespMessage pMsg)
    {
        if (pMsg.status == 1)//成功
        {
            if(pMsg.apply == 1)//提交宣战
            {
                // The record is added before its fields are set; the list holds the same object,
                // so it is complete when read. Name, ID and level come from the local hero.
                BattleInviteInfo cInfo = new BattleInviteInfo();
                s_BattleInviteInfos.Add(cInfo);
                cInfo.token = pMsg.token;
                cInfo.apply = (int)pMsg.apply;
                cInfo.roleName = HeroData.s_heroData.m_RoleName;
                cInfo.roleID = HeroData.s_heroData.m_RoleID;
                cInfo.roleLevel = HeroData.s_heroData.m_Level;
                cInfo.manifesto = s_InviteManifesto;
                cInfo.money = s_inviteMoney;

                Instance.SetFlag(4);
                ChatUIData.IsInstantiateObj = true;
            }
            else if (pMsg.apply == 2)//拒绝应战
            {
                // A refusal marks the token as changed, raises flag 8, then drops any open socket
                // and asks for a reconnect.
                s_ChangeTocken.Add(pMsg.token);
                Instance.SetFlag(8);
                ChatUIData.IsInstantiateObj = true;

                SocketManager sm = NetManger.Instance().GetSocketManager();
                if (sm.GetConnect() == true)
                {
                    sm.Disconnect();
                }
                SocketManager.s_NeedReconnect = true;
            }
        }
        else
        {
            // Any status other than 1 shows the server text and drops the connection in the same
            // way.
            UIManager.Instance().ShowErrorUI(pMsg.info);
            SocketManager sm = NetManger.Instance().GetSocketManager();
            if (sm.GetConnect() == true)
            {
                sm.Disconnect();
            }
            SocketManager.s_NeedReconnect = true;
        }
    }

    public static void RefreshPvpInviteNotify(pvp_invite.C1871_PvpInviteNotifyMessage pMsg)
    {
        if (pMsg.roleId == HeroData.s_heroData.m_RoleID)//boss房间多次收到自己发送的
        {
            return;
        }
        // Received invites are stored with apply 1 and the sender's details, then announced on the
        // main chat strip and the chat battle hint point.
        BattleInviteInfo cInfo = new BattleInviteInfo();
        s_BattleInviteInfos.Add(cInfo);
        cInfo.token = pMsg.token;
        cInfo.apply = 1;
        cInfo.roleName = pMsg.roleName;
        cInfo.roleID = pMsg.roleId;
        cInfo.roleLevel = (int)pMsg.roleLevel;
        cInfo.manifesto = pMsg.manifesto;
        cInfo.extra = pMsg.ext;
        cInfo.money = pMsg.money;

        Instance.SetFlag(4);

        ChatData mChatData = new ChatData();
        // Wraps the name and (LvN) in NGUI colour tags; for a level 30 sender the visible text is
        // the name, then (Lv30), then a space.
        mChatData.RoleName = "[e0b050]" + cInfo.roleName + "([30b0ff]Lv" + cInfo.roleLevel + "[e0b050])[ffffff] ";
        mChatData.Content = TextIndex.CHAT_BATTLE_INVITE_WAITING1;
        ChatData.GetMainUIChatInfo(mChatData);
        ChatUIData.IsInstantiateObj = true;
        HintManager.Instance().RefreshHintPoint(HintManager.Hint_Chat_BattleFight_ID);
    }

    public static void RefreshPvpInviteAcceptResp(pvp_invite.C1872_PvpInviteAcceptRespMessage pMsg)
    {
        if (pMsg.status == 1)//成功
        {
            
        }
        else if (pMsg.status == 2)//拒绝
        {
            // A refused accept marks the token from the last ACCEPT request as changed, drops the
            // socket, and only then shows the server text.
            s_ChangeTocken.Add(s_AcceptTocken);
            Instance.SetFlag(8);
            ChatUIData.IsInstantiateObj = true;

            SocketManager sm = NetManger.Instance().GetSocketManager();
            if (sm.GetConnect() == true)
            {
                sm.Disconnect();
            }
            SocketManager.s_NeedReconnect = true;

            UIManager.Instance().ShowErrorUI(pMsg.info);
        }
        else
        {
            // Other statuses show the error first and then disconnect.
            UIManager.Instance().ShowErrorUI(pMsg.info);
            SocketManager sm = NetManger.Instance().GetSocketManager();
            if (sm.GetConnect() == true)
            {
                sm.Disconnect();
            }
            SocketManager.s_NeedReconnect = true;
        }
    }

    public static void RefreshPvpInviteUnableNotify(pvp_invite.C1873_PvpInviteUnableNotifyMessage pMSg)
    {
        // Only the first invite with this token is set to apply 2; the token is added to
        // s_ChangeTocken whether or not a match was found.
        foreach (BattleInviteInfo info in s_BattleInviteInfos)
        {
            if (info.token == pMSg.token)
            {
                info.apply = 2;
                break;
            }
        }
        s_ChangeTocken.Add(pMSg.token);
        Instance.SetFlag(8);
        ChatUIData.IsInstantiateObj = true;
    }

    public static void RefreshPvpInviteReportNewNotify()
    {
        // Asks for the next report page, passing the current cursor.
        MessageSendManager.Instance().Send1875Proto(s_LastReponse);
    }

    public static void RefreshPvpInviteReportListResp(pvp_invite.C1875_PvpInviteReportListRespMessage pMsg)
    {
        // Replaces the queue with the new page instead of appending to it, then stores the cursor
        // for the next request.
        s_BattleReports.Clear();
        foreach (battle_report.ReportInfoItem cInfo in pMsg.reportList)
        {
            s_BattleReports.Add(cInfo);
        }
        s_LastReponse = pMsg.last;

        Instance.SetFlag(2);
        ChatUIData.IsInstantiateObj = true;
    }

    public static void RefreshPvpInviteCofigResp(pvp_invite.C1876_PvpInviteConfRespMessage pMsg)
    {
        // The list from the message is cast and kept as the new fund list.
        s_MoneyList = (List<int>)pMsg.moneyList;
        s_RemainTime = pMsg.remainTime;
        s_MaxTime = pMsg.maxTime;
    }

    public static void LoadPvpInviteItem()
    {
        // Hands the oldest queued invite to the loader and removes it, so each call builds at most
        // one row and does nothing when the queue is empty.
        if (s_BattleInviteInfos.Count > 0)
        {
            ResManager.Instance().LoadPvpInviteItemUI(TextManager.GetUIDataPath("UI/UIData/UI_PvpInviteItemUI"), s_BattleInviteInfos[0]);
            s_BattleInviteInfos.RemoveAt(0);
        }
    }

    public static void LoadPvpRecordItem()
    {
        // Same one-at-a-time draining as for invites, for report rows.
        if (s_BattleReports.Count > 0)
        {
            ResManager.Instance().LoadPvpReportItemUI(TextManager.GetUIDataPath("UI/UIData/UI_PvpReportItemUI"), s_BattleReports[0]);
            s_BattleReports.RemoveAt(0);
        }
    }

    /// <summary>
    /// Places a loaded row as the last child of the battle invite panel, binds it to the
    /// BattleInviteInfo passed as pParam and names it after the token.
    /// </summary>
    public static void NotifyPvpInviteItemLoad(GameObject pObj, object pParam)
    {
        // childCount is read before reparenting, so the new row is not counted: with 2 rows
        // already present it sits at y = -(2*85+5) = -175, giving 85-unit steps below a 5-unit top
        // gap.
        int siblings = ChatUI.s_chatUI.mBattleInviteChatUserPanel.transform.childCount;
        pObj.transform.parent = ChatUI.s_chatUI.mBattleInviteChatUserPanel.transform;
        UtilTools.InitGameObject(pObj);
        BattleInviteInfo cInfo = (BattleInviteInfo)pParam;
        BattleInviteItemUI bf2c = pObj.AddComponent<BattleInviteItemUI>();
        bf2c.name = cInfo.token;
        bf2c.m_BattleInviteInfo = cInfo;
        pObj.transform.localPosition = Vector3.down * (siblings * 85 + 5);
        bf2c.Refresh();
    }

    /// <summary>
    /// Same placement as for invites, in the same panel, but it binds a report and names the row
    /// after its videoId.
    /// </summary>
    public static void NotifyPvpReportItemLoad(GameObject pObj, object pParam)
    {
        int siblings = ChatUI.s_chatUI.mBattleInviteChatUserPanel.transform.childCount;
        pObj.transform.parent = ChatUI.s_chatUI.mBattleInviteChatUserPanel.transform;
        UtilTools.InitGameObject(pObj);
        battle_report.ReportInfoItem cInfo = (battle_report.ReportInfoItem)pParam;
        BattleReportItemUI bf2c = pObj.AddComponent<BattleReportItemUI>();
        bf2c.name = cInfo.videoId;
        bf2c.m_BattleReportInfo = cInfo;
        pObj.transform.localPosition = Vector3.down * (siblings * 85 + 5);
        bf2c.Refresh();
    }

    /// <summary>
    /// Resets PvP state, feeds the message in as initial data and raises flag 0x10.
    /// </summary>
    public static void RefreshUnionRaidEnter(MessageObject pObj)
    {
        PvpBattle.InitPvpState();
        PvpBattle.ParsePvpMessage(PVP_MSG.INITDATA, pObj);
        Instance.SetFlag(0x10);//EnterRoom
	}

    public static void RefreshUnionRaidSocketLogin(MessageObject pObj)
    {
        // A result above zero means the login succeeded: the PvP type is set to 2 and the
        // challenge is submitted with the stored manifesto and fund. Otherwise the socket reports
        // a network error with code 1 and the server text.
        user_login.C0005_SocketConnRespMessage pRecvMsg = (user_login.C0005_SocketConnRespMessage)pObj.Obj;
        if (pRecvMsg.result > 0)
        {
            BattleManager.s_PvpType = 2;
            BattleInviteUIData.SendPvpUiMsg(UnionRaidSocketMSG.MATCH);
        }
        else
        {
            //登录失败
            NetManger.Instance().GetSocketManager().OnNetError(1, pRecvMsg.info);
        }
    }

    public static void RefreshUnionRaidSocketLoginWithAccept(MessageObject pObj)
    {
        // Same as the login handler above, but a successful login is followed by the ACCEPT
        // request instead.
        user_login.C0005_SocketConnRespMessage pRecvMsg = (user_login.C0005_SocketConnRespMessage)pObj.Obj;
        if (pRecvMsg.result > 0)
        {
            BattleManager.s_PvpType = 2;
            BattleInviteUIData.SendPvpUiMsg(UnionRaidSocketMSG.ACCEPT);
        }
        else
        {
            //登录失败
            NetManger.Instance().GetSocketManager().OnNetError(1, pRecvMsg.info);
        }
    }

    public static void SendPvpUiMsg(UnionRaidSocketMSG _msg)
    {
        // Maps each step to one socket action; values not listed do nothing.
        switch (_msg)
        {
            case UnionRaidSocketMSG.CONNECT:
                {
                    // Any open connection is closed first and a reconnect requested, then a new
                    // socket is opened to the PvP URL; the two connect cases differ only in the
                    // second argument, 4 or 5.
                    SocketManager sm = NetManger.Instance().GetSocketManager();
                    if (sm.GetConnect() == true)
                    {
                        sm.Disconnect();
                    }
                    SocketManager.s_NeedReconnect = true;
                    NetManger.sNetManger.ConnectSocket(PvpBattle.s_SocketUrl, 4);
                }
                break;
            case UnionRaidSocketMSG.CONNECTWithAccept:
                {
                    SocketManager sm = NetManger.Instance().GetSocketManager();
                    if (sm.GetConnect() == true)
                    {
                        sm.Disconnect();
                    }
                    SocketManager.s_NeedReconnect = true;
                    NetManger.sNetManger.ConnectSocket(PvpBattle.s_SocketUrl, 5);
                }
                break;
            case UnionRaidSocketMSG.LOGIN:
                // Logs in on the new socket with the current session ID.
                MessageSendManager.Instance().SendProto005(NetManger.Instance().SessionID);
                break;
            case UnionRaidSocketMSG.MATCH:
                // Message 1870 with 1 submits a challenge; with 2, empty text and a zero fund it
                // cancels one.
                MessageSendManager.Instance().Send1870Proto(1, s_InviteManifesto, s_inviteMoney);
                break;
            case UnionRaidSocketMSG.CANCEL:
                MessageSendManager.Instance().Send1870Proto(2, string.Empty, 0);
                break;
            case UnionRaidSocketMSG.ACCEPT:
                MessageSendManager.Instance().Send1872Proto(s_AcceptTocken, s_AcceptRoleID, s_AcceptExt);
                break;
            default:
                break;
        }

    }

}
