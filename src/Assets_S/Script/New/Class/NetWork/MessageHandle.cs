/*
 * Routes server response messages into client-side game state and UI. One shared MessageHandle
 * receives each MessageObject in MessageController. It takes the absolute command id and picks a
 * ConfigXxx method for that hundred range, where the negative id selects a branch that casts
 * Obj.Obj to the matching protocol message and writes into data singletons, static fields and UI
 * flags. After that built-in handling, any delegates registered for the positive id through
 * RegisterMessage run, and the message object is released last. The Result field is set by several
 * handlers and consumed once by DisplayUIAfterWaitingUIEnd. isEquipGlyphs carries a glyph-inlay
 * outcome from a -500 response to the next -150 warehouse sync.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using user_login;
using equip;
using hero;
using role_attri;
using attriBuy;
using sign;
using shop;
using social;
using battle;
using chat;
using daily;
using quest;
using hint;
using mail;
using build;
using broadcast;
using glyphs;
using vip;
using systemset;
using arena;
using drawcard;
using fog;
using operate_active;
using charge;
using guild;
using mapboss;
using rank;
using lumber;
using giftcode;
using artifact;
using nether;
using statue;
using findbox;
using compose;
using buildtech;
using guildcopy;
using pvp_1v1;
using resloot;
using herotrial;
using worldfall;
using team_copy;
using herotrain;
using battle_report;
using worldtree;
using pvp_invite;
using menu;
using goldenminer;
using endless_trial;
using heroforum;
using guilddonate;
using treasure;

/// <summary>
/// One process-wide dispatcher obtained through instance(). Its built-in branches run before
/// registered subscriber delegates for the same message, so subscribers already see the data
/// singletons updated.
/// </summary>
public class MessageHandle
{
    /// <summary>
    /// Callback signature for subscribers. Several callbacks for one id are merged into a single
    /// multicast delegate, and each of them receives the same MessageObject the built-in handlers
    /// have already processed.
    /// </summary>
    public delegate void DelMessage(MessageObject Obj);

    /// <summary>
    /// Backing field for the singleton. It stays null until the first instance() call creates the
    /// shared object.
    /// </summary>
    private static MessageHandle mMessageHandle;
    /// <summary>
    /// Keyed by the positive command id, because OnMessageReceive looks up Mathf.Abs of CmdID. The
    /// value is the combined delegate of every subscriber for that id. A key can remain with a null
    /// value after its last handler is removed.
    /// </summary>
    private Dictionary<int, DelMessage> mMessageDict = new Dictionary<int, DelMessage>();
    /// <summary>
    /// Set true by handlers whose follow-up UI work is deferred until the waiting screen ends.
    /// DisplayUIAfterWaitingUIEnd reads it once and clears it, so a second call without a new
    /// qualifying response does nothing.
    /// </summary>
    private bool Result = false;

    /// <summary>
    /// Gets one entry per RegisterMessage call, duplicates included, and loses one entry per
    /// UnRegisterMessage call. OpenUI only asks whether 1300 is present in it.
    /// </summary>
    List<int> MessageIdList = new List<int>();
    /// <summary>
    /// Set true by a successful -500 inlay response and false by a failed one. The next -150 sync
    /// that carries instance items passes it to Sync_GoodsInstanceItem and the glyph view, then
    /// resets it to false.
    /// </summary>
    private bool isEquipGlyphs = false;
    private bool isfirstGame = false;

    /// <summary>
    /// Creates the handler on the first call and returns that same object on every later call, so
    /// all registrations share one dictionary.
    /// </summary>
    public static MessageHandle instance()
    {
        if (mMessageHandle == null)
        {
            mMessageHandle = new MessageHandle();
        }

        return mMessageHandle;
    }

    /// <summary>
    /// Appends MessageHandler to the delegate stored for MessageId. When no entry exists,
    /// TryGetValue leaves CurMessageList null and Delegate.Combine(null, handler) returns the
    /// handler itself. Registering the same handler twice makes it run twice per message. For
    /// example, two calls with the same id and method produce an invocation list of length two.
    /// </summary>
    public void RegisterMessage(int MessageId, DelMessage MessageHandler)
    {
        DelMessage CurMessageList = null;
        mMessageDict.TryGetValue(MessageId, out CurMessageList);
        mMessageDict[MessageId] = (DelMessage)Delegate.Combine(CurMessageList, MessageHandler);
        // The id is recorded even if it is already listed, so the list mirrors the number of
        // registrations rather than the set of ids.
        MessageIdList.Add(MessageId);
    }

    /// <summary>
    /// Delegate.Remove drops the last occurrence of MessageHandler from the invocation list. When
    /// nothing remains, the stored value becomes null but the key stays, and OnMessageReceive skips
    /// null values. Removing a handler that was never added leaves the delegate unchanged.
    /// </summary>
    public void UnRegisterMessage(int MessageId, DelMessage MessageHandler)
    {
        DelMessage CurMessageList = null;
        if (mMessageDict.TryGetValue(MessageId, out CurMessageList))
        {
            if (CurMessageList != null)
            {
                mMessageDict[MessageId] = (DelMessage)Delegate.Remove(mMessageDict[MessageId], MessageHandler);
            }
        }
        // The first matching id entry is removed whether or not the dictionary held the handler.
        // With two registrations under 1300, one unregister still leaves 1300 listed, and OpenUI
        // keeps reacting.
        MessageIdList.Remove(MessageId);
    }

    /// <summary>
    /// Server responses arrive with negative command ids, while subscribers register positive ids,
    /// so the lookup strips the sign. For example, a CmdID of -250 invokes whatever was registered
    /// under 250. Ids with no entry, or with a null entry, are ignored.
    /// </summary>
    protected void OnMessageReceive(MessageObject Obj)
    {
        DelMessage CurMessageList = null;
        int X = Mathf.Abs(Obj.CmdID);
        if (mMessageDict.TryGetValue(X, out CurMessageList))
        {
            if (CurMessageList != null)
            {
                CurMessageList(Obj);
            }
        }
    }
    /// <summary>
    /// Acts only on -1300, when at least one subscriber has registered 1300 and the activity
    /// manager reports its UI may open. No range method has a -1300 branch, so this is the only
    /// built-in handling for that id, and it runs before the 1300 subscribers because
    /// MessageController calls it first.
    /// </summary>
    public void OpenUI(int id)
    {
        if (id == -1300)
        {
            if (MessageIdList.Contains(1300) == true)
            {

                if (ActivityManageData.Instance().IsOpenActiviteUI == true)
                {
                    GoToDataManager.Instance().ActivityUI();
                }
            }
        }

    }

    /// <summary>
    /// Entry point for every received message. It opens the activity UI if needed, runs the
    /// built-in handler chosen by the absolute id range, then invokes registered subscribers, and
    /// finally releases the object. A null message is dropped before any of this.
    /// </summary>
    public void MessageController(MessageObject Obj)
    {
        if (Obj == null)
        {
            return;
        }
        // id keeps its sign and goes to the range methods, whose branches compare against negative
        // values; X is sign-stripped and used only to choose the range. A positive id therefore
        // reaches a method but matches no branch. For example, 150 selects
        // ConfigMix100ToMax200Message, finds no equal id, and only subscribers react.
        int id = Obj.CmdID;
        int X = Mathf.Abs(id);
        // Runs before range dispatch and subscribers, so a -1300 response can open the activity UI
        // ahead of any other handling.
        OpenUI(id);
        if (X <= 99)
        {
            ConfigLess100Message(id, Obj);
        }
        else if (X >= 100 && X <= 199)
        {
            ConfigMix100ToMax200Message(id, Obj);
        }
        else if (X >= 200 && X <= 299)
        {
            ConfigMix200ToMax300Message(id, Obj);
        }
        else if (X >= 300 && X <= 399)
        {
            ConfigMix300ToMax400Message(id, Obj);
        }
        else if (X >= 400 && X <= 499)
        {
            ConfigMix400ToMax500Message(id, Obj);
        }
        else if (X >= 500 && X <= 599)
        {
            ConfigMix500ToMax600Message(id, Obj);
        }
        else if (X >= 600 && X <= 699)
        {
            ConfigMix600ToMax700Message(id, Obj);
        }
        else if (X >= 700 && X <= 799)
        {
            ConfigMix700ToMax800Message(id, Obj);
        }
        else if (X >= 800 && X <= 899)
        {
            ConfigMix800ToMax900Message(id, Obj);
        }
        else if (X >= 900 && X <= 999)
        {
            ConfigMix900ToMax1000Message(id, Obj);
        }
        else if (X >= 1000 && X <= 1099)
        {
            ConfigMix1000ToMax1100Message(id, Obj);
        }
        else if (X >= 1100 && X <= 1199)
        {
            ConfigMix1100ToMax1200Message(id, Obj);
        }
        else if (X >= 1200 && X <= 1299)
        {
            ConfigMix1200ToMax1300Message(id, Obj);
        }
        else if (X >= 1300 && X <= 1499)
        {
            // This range covers two hundreds, 1300 through 1499, in a single method. Ids from 1400
            // to 1499 must therefore be added there rather than to a separate method.
            ConfigMix1300ToMax1500Message(id, Obj);
        }
        else if (X >= 1500 && X <= 1599)
        {
            ConfigMix1500ToMax1600Message(id, Obj);
        }
        else if (X >= 1600 && X <= 1699)
        {
            ConfigMix1600ToMax1700Message(id, Obj);
        }
        else if (X >= 1700 && X <= 1799)
        {
            ConfigMix1700ToMax1800Message(id, Obj);
        }
        else if (X >= 1800 && X <= 1899)
        {
            ConfigMix1800ToMax1900Message(id, Obj);
        }
        else if (X >= 1900 && X <= 1999)
        {
            ConfigMix1900ToMax1999Message(id, Obj);
        }
        else if (X >= 2000 && X <= 2099)
        {
            ConfigMix2000ToMax2099Message(id, Obj);
        }
        else if (X >= 3000 && X <= 3099)
        {
            ConfigMix3000ToMax3099Message(id, Obj);
        }
        // Runs for every non-null message. This includes ids from 2100 to 2999 or above 3099 that
        // no range matched, and messages whose Config method returned early, such as -303 queued
        // while no TouchManager exists, because that return leaves only the inner method.
        OnMessageReceive(Obj);

        // Last use of Obj in this path. Handlers that need the payload after this call keep their
        // own reference to Obj.Obj's content, as several branches do by storing the cast message.
        MessageObject.RelaseMessageObject(Obj);
    }

    /// <summary>
    /// Handles ids whose absolute value is at most 99: error and tip popups, the post-login guide
    /// and loading decision, socket login acknowledgements, confirmation prompts and shutdown
    /// notices.
    /// </summary>
    private void ConfigLess100Message(int id, MessageObject Obj)
    {
        if (id == -2)
        {
            // The server error text is shown with white colour and no special error type, so no
            // follow-up action such as returning to login is attached.
            common.C0002_ErrorRespMessage Message2 = (common.C0002_ErrorRespMessage)Obj.Obj;
            UIManager.Instance().ShowErrorUI(Message2.info, Color.white, Error_TYPE.NONE);
        }
        else if (id == -3)
        {
            // A plain tip notification, shown as a background pop message without any state
            // change.
            common.C0003_TipNotifyMessage Message40 = (common.C0003_TipNotifyMessage)Obj.Obj;

            PopMsgData.Instance().ShowPopBgMsg(Message40.msgContext);
        }
        else if (id == -4)
        {
            // Replays the guide record text that the -101 login response stored in
            // HeadUIData.GuideString, so this message must arrive after a successful -101.
            GuideManager.RecodeGuide(HeadUIData.Instance().GuideString);
            // The PlayerPrefs key is the user id followed by GUIDE, so the first-guide decision is
            // stored per account on this device. A stored value of 1 means the first guide was
            // already started once.
            if (PlayerPrefs.GetInt(JsonDataDeal.s_UserId + "GUIDE") != 1)
            {
                // Only a role at level 1 or below enters the first guide. The key is written and
                // saved before the state change, so a crash during the guide loading does not
                // start the guide again.
                if (HeroData.s_heroData.m_Level <= 1)
                {
                    PlayerPrefs.SetInt(JsonDataDeal.s_UserId + "GUIDE", 1);
                    PlayerPrefs.Save();
                    GameManager.s_InFirstGuide = true;
                    GameManager.s_FirstGuideStep = 0;
                    GameStateManager.Instance().SetState(GAMESTATE.LOADING, (int)Loading_Type.FRIST_GUIDE_LOADING);
                }
                else
                {
                    // A higher-level role without the key skips the guide but does not get the key
                    // written, so each login re-evaluates it and takes this same path.
                    GameManager.s_InFirstGuide = false;
                    EntryUIData.ShowLoadingUI();
                }
            }
            else
            {
                GameManager.s_InFirstGuide = false;
                EntryUIData.ShowLoadingUI();
            }
            // Platform report, in this order: platform server string, server id, current server
            // name, role id and role level, all taken after the role data from -101 has been
            // applied.
            string[] platFormString = { PlatFormManager.server, ServerUIData.serverId.ToString(),
			EntryUIData.CurrentServer, HeroData.s_heroData.m_RoleID.ToString(),
			HeroData.s_heroData.m_Level.ToString() };
            // The platform object may be absent, in which case nothing is reported and login
            // continues normally.
            if (null != PlatFormManager.s_MyPlatForm)
            {
                PlatFormManager.s_MyPlatForm.SendPlatFormMsg(platFormString);
            }
        }
        else if (id == -5)
        {
            // The same -5 id means different logins depending on which socket connection is
            // active. The connection type picks the PVP, PVP battle, arena-best or 3v3 handler,
            // and any other type leaves the message to subscribers.
            int SocketType = NetManger.Instance().GetSocketManager().m_ConnetType;

            if (SocketType == (int)SOCKET_TYPE.PVP)
            {
                PvpUIData.Instance().ParsePvpUIMsg(PVPUIMSG.LOGIN, Obj);
            }
            else if (SocketType == (int)SOCKET_TYPE.PVP_BATTLE)
            {
                PvpBattleUIData.Instance().ParsePvpUIMsg(PVPBATTLEUIMSG.LOGIN, Obj);
            }
            else if (SocketType == (int)SOCKET_TYPE.ARENA_BEST)
            {
                PvpBestUIData.Instance().ParsePvpBestUIMsg(PvpBestMsg.LOGIN, Obj);
            }
            else if (SocketType == (int)SOCKET_TYPE.PVP_3V3)
            {
                BattleInviteUIData.RefreshUnionRaidSocketLogin(Obj);
            }
            else if (SocketType == (int)SOCKET_TYPE.PVP_3V3_INVITE_ACCEPT)
            {
                BattleInviteUIData.RefreshUnionRaidSocketLoginWithAccept(Obj);
            }
        }
        else if (id == -7)
        {
            common.C0007_ConfirmNotifyMessage ConfirmNotify = (common.C0007_ConfirmNotifyMessage)Obj.Obj;
            if (ConfirmationUI.sConfirmationUI != null)
            {
                // Shows an OK/Cancel prompt with the server's tip text and forwards
                // ConfirmNotify.param unchanged. Nothing is shown while no confirmation UI
                // instance exists.
                ConfirmationUI.sConfirmationUI.Show(ConfirmationType.OK_And_Canel, ConfirmNotify.tips, 0, null, null, false, null, false, ConfirmNotify.param);
            }
        }
        else if (id == -10)
        {
            user_login.C0010_ServerShutDownTipsRespMessage msg = (user_login.C0010_ServerShutDownTipsRespMessage)Obj.Obj;
            // Inserted at index 0, whereas -461 broadcasts are appended, so a shutdown notice is
            // placed ahead of broadcasts already waiting in the list.
            GameManager.s_DownBroadList.Insert(0, msg.info);
        }
    }



    /// <summary>
    /// Processes the first login response. It flags the HTTP manager as having read it, copies
    /// download URLs, protocol version, time zone and role creation time, then blocks further
    /// message handling before initialising logic data and switching to pre-loading. The data must
    /// be stored before SetState because the pre-loading state follows the URLs and version set
    /// here.
    /// </summary>
    public void Handle101Part(MessageObject Obj)
    {
        NetManger.Instance().GetHttpManager().SetHasRead101(true);

        user_login.C0101_UserLoginRespMessage Message41 = (user_login.C0101_UserLoginRespMessage)Obj.Obj;

        GameManager.s_curGameGStep = (int)Message41.step;

        // The URL index is reset to 0 alongside the new list, so downloads start from the first
        // URL of this login's list rather than an index left over from an earlier session.
        AssetBundleManager.Instance().s_Url = Message41.clientDataUrlList;
        AssetBundleManager.Instance().s_UrlIndex = 0;
        AssetBundleManager.Instance().VersionNumber = Message41.clientDataVersion;

        // s_ServerCodeVersion gates later behaviour: the -850 handler requests proto 802 only when
        // it is at least 6.
        GameManager.s_ServerCodeVersion = Message41.protoVersion;
        GameManager.Instance().m_TimeOffset = Message41.timeZone;
        GameManager.Instance().m_roleCreateTime = Message41.createTime;
        isfirstGame = (Message41.createRole == 0) ? false : true;


        // Blocking message handling before InitLogicDataManager and the state change keeps queued
        // responses from being processed against data that has not been initialised yet.
        NetManger.Instance().GetHttpManager().SetBlockMsgHandle(true);
        DataManager.Instance().InitLogicDataManager();
        GameStateManager.Instance().SetState(GAMESTATE.PRE_LOADING);
    }

    /// <summary>
    /// Handles ids 100 to 199: login and logout, role and icon settings, resource purchases,
    /// sign-in, warehouse sync and item actions, and lumber hiring.
    /// </summary>
    private void ConfigMix100ToMax200Message(int id, MessageObject Obj)
    {
        if (id == -100)
        {
            // Forced exit: shows the reason with the passport error type and clears all pending
            // HTTP work.
            user_login.C0100_UserForcedExitRespMessage Message = (user_login.C0100_UserForcedExitRespMessage)Obj.Obj;
            UIManager.Instance().ShowErrorUI(Message.info, Color.white, Error_TYPE.PassPortError);
            NetManger.Instance().GetHttpManager().ClearAll();
        }
        else if (id == -101)
        {
            user_login.C0101_UserLoginRespMessage Message = (user_login.C0101_UserLoginRespMessage)Obj.Obj;

            // type 1 is the success case. Every role, UI, timer and URL field below is refreshed
            // from the login payload. Any other value is treated as a failed login and sends the
            // player back to the login state.
            if (Message.type == 1)
            {
                HeroData.s_heroData.m_RoleID = Message.roleId;

                HeroData.s_heroData.m_RoleName = Message.roleName;
                HeroData.s_heroData.RefreshInfo(Message.attriList, true);
                HeroData.s_heroData.m_modifyNameCost = Message.modifyNameGoldMoney;

                HeroData.s_heroData.m_SociatyID = Message.guildId;
                HeroData.s_heroData.m_MaxLevel = Message.roleLevelMax;

                MainUIData.Instance().number = Message.curGoldhandNum;
                MainUIData.Instance().powerCount = Message.curPowerBuyNum;
                HeroUIData.SkillAddCount = Message.curSkillBuyNum;
                // Recording realtimeSinceStartup here gives the main UI a local reference point
                // for recovery timing measured from this login.
                MainUIData.Instance().recoverTime = Time.realtimeSinceStartup;

                // Resetting s_First150 makes the next -150 warehouse sync clear all cached goods
                // before applying data, so a re-login never keeps counts from a previous role.
                ProtoDataManager.s_First150 = false;
                RechargeUIData.Instance().vipLevel = Message.vipLevel;

                TimeManager.Instance().Init(Message.serverTime);

                // Restarts the skill point timer with the current count, the server renew time and
                // the literal 300 as third argument. -256 passes SkillDataManager's interval and
                // -260 the server's cd in the same position.
                HeroNewSkillUIData.Instance().SetSkilPoint(HeroNewSkillUIData.Instance().m_SkillCount, Message.skillPointRenewTime, 300);

                HeadUIData.Instance().BorderID = Message.frame;
                HeadUIData.Instance().HeadID = Message.icon;
                // The same heartbeat limit is applied to both the HTTP and the socket managers, so
                // both connections use the interval chosen by the server.
                NetManger.Instance().GetHttpManager().SetHeartMaxTime(Message.heartBeatTime);
                NetManger.Instance().GetSocketManager().SetHeartMaxTime(Message.heartBeatTime);

                HeadUIData.Instance().GuideString = Message.guildInfo;

                // Server time and the local realtime are captured together, so other code can
                // derive the current server time from elapsed local time since this pair.
                GameManager.Instance().m_serverOpenedDays = Message.serverOpenedDays;
                GameManager.Instance().m_ServerTime = Message.serverTime;
                GameManager.Instance().m_CurTime = Time.realtimeSinceStartup;

                MapAirShip.s_AirShipSpeed = Message.mapOneGridMoveSec;
                PvpBattle.s_SocketUrl = Message.sockConnInfo;
                TaskNewUIData.m_DailyOpenLevel = Message.dailyShowLvLimit;

                // The arena challenge cooldown is divided by 1000 before being registered with
                // CDManager. For example, 65000 becomes 65. ArenaUIData's OnCDTimeOut is called
                // when it runs out.
                CDManager.AddCDEvent(CD_Event_Type.ArenaCD, Message.arenaDareCd / 1000, new OnCDTimeOut(ArenaUIData.Instance().OnCDTimeOut));

                // Unlike Handle101Part, this path replaces the URL list and version but leaves
                // s_UrlIndex as it was.
                AssetBundleManager.Instance().s_Url = Message.clientDataUrlList;
                AssetBundleManager.Instance().VersionNumber = Message.clientDataVersion;

                EntryUI.SavaEntryGameCurrentIndex();
                MenuActivityData.Instance().tigerMachineCD = Message.tigerMachineCd;
                MenuActivityData.Instance().tigerMachineRemainNum = Message.tigerMachineRemainNum;
            }
            else
            {
                // Failed login: shows the reason, closes the loading UI, clears HTTP work,
                // switches to the login state immediately and closes the waiting UI opened for
                // player data.
                UIManager.Instance().ShowErrorTextUI(Message.info);
                UIManager.Instance().CloseUI(GAMEUI.UI_LOADING);
                NetManger.Instance().GetHttpManager().ClearAll();
                GameStateManager.Instance().SetStateNow(GAMESTATE.LOGIN, (int)Login_Type.LOGIN);
                WaitingUIData.Instance().CloseWaitingUI((int)WAITINGTYPE.WAITINGTYPE_INIT_PLAYER_DATA);
            }
            // Runs after both success and failure, so locally saved preferences are re-read and
            // the line-up function is reset even when login was rejected.
            PlayerPrefsDataManager.Instance().PlayerPrefsDataReadAll();
            LevelSelectDataManager.m_SelectLineupFunction = LINE_UP_FUNCTION.NONE;
        }
        else if (id == -102)
        {
            // Only type 0 performs the logout. It exits to the login screen, logs out of the
            // platform object if one exists, and re-enables guides that -104 may have
            // force-closed.
            user_login.C0102_UserLogoutRespMessage Message24 = (user_login.C0102_UserLogoutRespMessage)Obj.Obj;
            if (Message24.type == 0)
            {
                GameManager.Instance().ExitToLogion();
                if (null != PlatFormManager.s_MyPlatForm)
                {
                    PlatFormManager.s_MyPlatForm.Logout();
                }
                GuideManager.sGuideForceClose = false;
            }
        }
        else if (id == -104)
        {
            // Marks guides as force-closed before ending any guide that is currently running. -102
            // clears the mark again on logout.
            GuideManager.sGuideForceClose = true;
            if (GuideManager.CheckGuideRuning())
            {
                GuideManager.sGuideManager.SetGuideOver();
            }

        }
        else if (id == -105)
        {
            common.C0105_CdChangeRespMessage Message = (common.C0105_CdChangeRespMessage)Obj.Obj;

            switch (Message.cdType)
            {
                case 0:
                    break;
                case 1:
                    break;
            }
        }
        else if (id == -110)
        {
            // When no icon list exists yet, the message's list object itself is adopted. Otherwise
            // each newly activated icon is appended, and icons already present are not filtered,
            // so a repeated id appears twice.
            systemset.C0110_RoleIconsActiveRespMessage Message = (systemset.C0110_RoleIconsActiveRespMessage)Obj.Obj;
            if (HeadUIData.Instance().HaveIcons == null)
            {
                HeadUIData.Instance().HaveIcons = Message.activIconses;
            }
            else
            {
                for (int i = 0; i < Message.activIconses.Count; i++)
                {
                    HeadUIData.Instance().HaveIcons.Add(Message.activIconses[i]);
                }
            }
        }
        else if (id == -111)
        {
            systemset.C0111_RoleIconsInfoRespMessage Message = (systemset.C0111_RoleIconsInfoRespMessage)Obj.Obj;
            // Replaces the whole owned-icon list with the server's list, unlike -110 which
            // appends.
            HeadUIData.Instance().HaveIcons = Message.activedIconses;
        }
        else if (id == -112)
        {
            systemset.C0112_KeFuHelpRespMessage Message42 = (systemset.C0112_KeFuHelpRespMessage)Obj.Obj;

            // On success, clears the pending-request flag and shows the fixed GM tip in red. On
            // failure, the server's info text is shown.
            if (Message42.result == 1)
            {
                HeadUIData.Instance().SetFlag(HeadUIData.SENDREQUEST, 0);
                PopMsgData.Instance().ShowPopMsg(TextIndex.GM_TIPS, new Vector3(0, -0.5f, 0), Color.red, null);
            }
            else
            {
                PopMsgData.Instance().ShowPopMsg(Message42.info, null, 1);
            }

        }
        else if (id == -113)
        {
            systemset.C0113_RoleModifyNameRespMessage Message = (systemset.C0113_RoleModifyNameRespMessage)Obj.Obj;
            // A successful rename either advances the guide if it sits at step 6 of
            // Guide_NewGuide11, or clears the change-name flag when no guide is running. In both
            // cases the new name and the next rename cost are stored and the main UI is told to
            // redraw the name.
            if (Message.type == 1)
            {
                if (GuideManager.CheckGuideRuning())
                {
                    if (GuideManager.sGuideManager.CheckGuideStep(GuideType.Guide_NewGuide11, 6))
                    {
                        GuideManager.sGuideManager.Next();
                    }
                }
                else
                {
                    HeadUIData.Instance().SetFlag(HeadUIData.CHANGENAME, 0);
                }
                HeroData.s_heroData.m_RoleName = Message.roleName;
                HeroData.s_heroData.m_modifyNameCost = Message.modifyNameGoldMoney;
                MainUIData.Instance().SetFlag(MainUIData.REFRASH_ROLENAME);
            }
            else
            {
                // On failure during that guide step, the error is shown and the name entry is
                // reopened, so the guide cannot move past step 6 without a valid name. Outside the
                // guide, only the error pops up.
                if (GuideManager.CheckGuideRuning())
                {
                    if (GuideManager.sGuideManager.CheckGuideStep(GuideType.Guide_NewGuide11, 6))
                    {
                        PopMsgData.Instance().ShowPopMsg(Message.info, Color.red, 2.0f, null);
                        GuideManager.sGuideManager.OpenSetingName();
                    }
                }
                else
                {
                    PopMsgData.Instance().ShowPopMsg(Message.info, null, 1);
                }

            }

        }
        else if (id == -115)
        {
            systemset.C0115_RoleModifySystemSetRespMessage Message = (systemset.C0115_RoleModifySystemSetRespMessage)Obj.Obj;

            if (Message.type == 1)
            {
                // _headId holds the head the player picked before sending the request. It becomes
                // the real HeadID only once the server confirms.
                HeadUIData.Instance().HeadID = HeadUIData.Instance()._headId;
                HeadUIData.Instance().SetFlag(HeadUIData.CHANGEHEAD, 0);
            }
            else
            {
                PopMsgData.Instance().ShowPopMsg(Message.info, null, 1);
            }
        }
        else if (id == -116)
        {
            role_attri.C0116_RoleAttriChangeRespMessage Message = (role_attri.C0116_RoleAttriChangeRespMessage)Obj.Obj;
            // The current hero data is backed up before the refresh, so the main UI can compare
            // old and new attribute values.
            MainUIData.Instance().HeroDataBackUp();
            HeroData.s_heroData.RefreshInfo(Message.items);
        }
        else if (id == -117)  //金币
        {
            attriBuy.C0117_AttriBuyGoldRespMessage Message = (attriBuy.C0117_AttriBuyGoldRespMessage)Obj.Obj;

            // On success, the purchase results are merged into buyGoldList and the daily purchase
            // count is updated, then the gold and building UIs are flagged for refresh.
            if (Message.result == 1)
            {
                // A non-empty list gets the new results appended. A null or empty list is replaced
                // by the message's own list object, so later appends from another -117 go into
                // that object.
                if (MainUIData.Instance().buyGoldList != null &&
                        MainUIData.Instance().buyGoldList.Count > 0)
                {
                    for (int i = 0; i < Message.execItems.Count; i++)
                    {
                        MainUIData.Instance().buyGoldList.Add(Message.execItems[i]);
                    }
                }
                else
                {
                    MainUIData.Instance().buyGoldList = Message.execItems;
                }

                MainUIData.Instance().number = Message.curDayNum;
                // While the task panel is shown, the daily list is requested again, because buying
                // gold can complete daily tasks.
                if (TaskNewUIData.m_TaskShow)
                    MessageSendManager.Instance().Send420Proto();
                MainUIData.Instance().SetFlag(MainUIData.ADDGOLD);
                BuildingUIData.Instance().SetFlag(BuildingUIData.REFRESH);
            }
            else
            {
                PopMsgData.Instance().ShowPopMsg(Message.info, null, 1);
            }

        }
        else if (id == -118)
        {
            attriBuy.C0118_AttriBuyPowerRespMessage Message = (attriBuy.C0118_AttriBuyPowerRespMessage)Obj.Obj;

            if (Message.result == 1)
            {
                // Stores the new power purchase count and flags the main UI to reset its power
                // display before showing the success popup.
                MainUIData.Instance().powerCount = Message.curNum;
                MainUIData.Instance().SetFlag(MainUIData.RESETPOWER, 1);

                PopMsgData.Instance().ShowPopMsg(TextIndex.TILI_ADD_BUY_SUCCESS, Color.green, 2.0f, null);
            }
            else
            {
                PopMsgData.Instance().ShowPopMsg(Message.info, null, 1);
            }
        }
        else if (id == -119) //技能点
        {
            attriBuy.C0119_AttriBuySkillPointRespMessage Message = (attriBuy.C0119_AttriBuySkillPointRespMessage)Obj.Obj;
            if (Message.result == 1)
            {
                // Stores the skill point purchase count, which -101 also initialises from
                // curSkillBuyNum.
                HeroUIData.SkillAddCount = Message.curNum;
            }
            else
            {
                PopMsgData.Instance().ShowPopMsg(Message.info, null, 1);
            }
        }
        else if (id == -120)
        {
            // Copies the monthly sign-in state into SignUIData, sets Result for deferred UI work
            // and updates the sign UI's state and activity point. The time data is flagged
            // initialised last, after all fields are in place.
            sign.C0120_SignInfoRespMessage Message = (sign.C0120_SignInfoRespMessage)Obj.Obj;
            SignUIData.Instance().days = Message.days;
            SignUIData.Instance().month = Message.month;
            SignUIData.Instance().ServerStartData = Message.serverStartDate;
            SignUIData.Instance().status = Message.status;
            SignUIData.Instance().SetFlag(SignUIData.SIGN_INFO, 0);
            Result = true;
            SignUI.GetSignState(Message.status);
            SignUIData.Instance().mDatas = Message.showItem;
            ActivityListItem.UpdateCurrentPoint(Message.showItem.activeItem);

            SignUIData.Instance().CurrentTotalDays = Message.totalDays;
            SignUIData.Instance().TotalReceiveAwardDays = Message.totalRecvAwardDays;

            SignUI.IsInitTimeData = true;
        }
        else if (id == -121)
        {
            sign.C0121_SignAwardRespMessage Message = (sign.C0121_SignAwardRespMessage)Obj.Obj;

            if (Message.result == 1)
            {
                // change marks that the sign state moved, and the new status replaces the old one
                // before the award flag is set.
                SignUIData.Instance().change = true;
                SignUIData.Instance().status = Message.status;
                SignUIData.Instance().SetFlag(SignUIData.SIGN_AWARD, 0);
            }
            else
            {
                PopMsgData.Instance().ShowPopMsg(Message.info, null, 1);
            }
        }
        else if (id == -122)
        {
            sign.C0122_MonthSignTotalRewardRespMessage Message = (sign.C0122_MonthSignTotalRewardRespMessage)Obj.Obj;

            if (Message.result == 1)
            {
                // A successful monthly total reward opens the reward UI. The granted items
                // themselves are not read from this message here.
                SignUI.OpenRewardUI();
            }
            else
            {
                PopMsgData.Instance().ShowPopMsg(Message.info, null, 1);
            }
        }
        else if (id == -131)
        {
            // No payload is cast: the id alone makes the main UI show power purchase information.
            MainUIData.Instance().ShowPowerBuyInfo();
        }
        else if (id == -150) //获取仓库
        {
            warehouse.C0150_GoodsSynchRespMessage Message = (warehouse.C0150_GoodsSynchRespMessage)Obj.Obj;

            // s_First150 is false right after -101, so the first sync after login resets every
            // goods count and red point to zero, removes the depot hint and clears the depot,
            // enchant and material caches before any data is applied.
            if (ProtoDataManager.s_First150 == false)
            {
                HintManager.Instance().RefreshHintRemovePoint(HintManager.Hint_Hero_Depot_ID);
                foreach (goods_base goods in DataManager.s_goods.Values)
                {
                    goods.countNumber = 0;
                    goods.redPoint = false;
                }
                ProtoDataManager.s_ProtoData_Depot.Clear();
                ProtoDataManager.s_ProtoData_EnchantDepot.Clear();
                ProtoDataManager.s_ProtoData_Material.Clear();
            }

            // Glyph instances are synced only when the message carries some. The isEquipGlyphs
            // flag from a preceding -500 tells the sync and the open glyph panel that the change
            // came from inlaying.
            if (Message.instanceItemList.Count > 0)
            {
                RaltavioGlobal.GetSingleton().Sync_GoodsInstanceItem(Message.instanceItemList, isEquipGlyphs);
                if (HeroGlyphsUIRoot.go_GlyphsPanel != null
                    && HeroGlyphsUIRoot.go_GlyphsPanel.activeSelf)
                {
                    RaltavioHeroInfoItem hInfo = RaltavioGlobal.GetSingleton().GetHeroInfoById(HeroUIData.s_HeroInfo.m_CaseID);
                    HeroGlyphsUIRoot.src_Glyphs.RefreshView(hInfo, isEquipGlyphs);
                }
                // Cleared only inside this branch, so a sync without instance items leaves the
                // flag set for a later sync.
                isEquipGlyphs = false;
            }


            if (Message.itemList.Count > 0)
            {
                // An item with a count of 0 hides the goods panel. Any other count refreshes the
                // glyph view or the depot view depending on the current filter, and experience
                // goods also refresh the hero's exp book display. Ids with no goods definition are
                // skipped after the refresh flag has been set.
                foreach (common.GoodsItem item in Message.itemList)
                {
                    if (item.num == 0)
                    {
                        DepotUIData.Instance().SetFlag(DepotUIData.HIDE_GOOD_PANEL, 0);
                    }
                    else
                    {
                        if (DepotUIData.CurItemFliter == goods_fliter_type.goods_type_fliter_glyph)
                        {
                            DepotUIData.Instance().SetFlag(DepotUIData.REFRESH_GLYPH, 0);
                        }
                        else
                        {
                            DepotUIData.Instance().SetFlag(DepotUIData.REFRESH_DEPOT, 0);
                        }

                        goods_base goods = DataManager.Instance().GetGoodsFromID(item.goodsId);
                        if (null == goods)
                        {
                            continue;
                        }

                        if (goods.goodsType == goods_type.goods_type_exp)
                        {
                            HeroUIData.Instance().SetFlag(HeroUIData.REFRESH_EXP_BOOK, 1);
                        }
                    }
                }
            }

            // The first sync clears depot materials before refreshing and then sets s_First150, so
            // later syncs refresh incrementally without clearing.
            if (ProtoDataManager.s_First150 == false)
            {
                ProtoDataManager.Instance().DepotMaterialClear();
                ProtoDataManager.Instance().DepotDataFresh(Message);
                ProtoDataManager.s_First150 = true;
            }
            else
            {
                ProtoDataManager.Instance().DepotDataFresh(Message);
            }
            DepotUIData.Instance().SetFlag(DepotUIData.HIDE_INFO, 0);
            // If the glyph strengthen panel is open, its material counts are redrawn from the
            // just-refreshed depot.
            if (HeroGlyphsUIRoot.go_GlyphsIntensify != null
                && HeroGlyphsUIRoot.go_GlyphsIntensify.activeSelf)
            {
                HeroGlyphsUIRoot.src_GlyphsIntensify.RefreshMaterialNum();
            }

            // Red points and the building function panel are recomputed after the depot data is
            // final.
            HeroUIData.Instance().CheckAllRedPoint();
            if (BuildFunctionPanel._instance != null)
            {
                BuildFunctionPanel._instance.UpdateFuncion();
            }
        }
        else if (id == -151)
        {
            warehouse.C0151_GoodsSellRespMessage Message = (warehouse.C0151_GoodsSellRespMessage)Obj.Obj;

            if (Message.result == 1)
            {
                // Sell, compose and one-key sell set Result only on success, so
                // DisplayUIAfterWaitingUIEnd runs the depot follow-up only for accepted requests.
                Result = true;
            }
            else
                UIManager.Instance().ShowErrorUI(Message.info);
        }
        else if (id == -152)// 合成
        {
            compose.C0152_GoodsComposeRespMessage Message = (compose.C0152_GoodsComposeRespMessage)Obj.Obj;

            if (Message.result == 1)
            {
                Result = true;
            }
            else
                UIManager.Instance().ShowErrorUI(Message.info);
        }
        else if (id == -153)
        {
            warehouse.C0153_GoodsOneKeySellRespMessage Message = (warehouse.C0153_GoodsOneKeySellRespMessage)Obj.Obj;
            if (Message.result == 1)
            {
                Result = true;
            }
            else
                UIManager.Instance().ShowErrorUI(Message.info);
        }
        else if (id == -154)
        {
            warehouse.C0154_GoodsUseRespMessage Message = (warehouse.C0154_GoodsUseRespMessage)Obj.Obj;

            if (Message.result == 1)
            {
                // Using an item shows the reward window only when it produced goods or attributes.
                // An empty but successful result shows nothing.
                if (Message.goodsList.Count > 0 || Message.attrList.Count > 0)
                {
                    GainRewardsUI.sConfirmationUI.RefreshGoodsRewards(Message.goodsList, Message.attrList, null, true);
                }

            }
            else
            {
                UIManager.Instance().ShowErrorUI(Message.info);
            }
        }
        else if (id == -140) //雇佣
        {
            lumber.C0140_LumberHireRespMessage Message = (lumber.C0140_LumberHireRespMessage)Obj.Obj;

            if (Message.result == 1)
            {
                // Successful hiring sets the lumber success flag before syncing the lumber data
                // from the message.
                FaMuFlag.EmolpoyeeSuccess = true;
                LumberDataManager.Instance().Sync_C0140(Message);
            }
            else
            {
                UIManager.Instance().ShowErrorUI(Message.info);
            }
        }
        else if (id == -142)
        {
            lumber.C0142_LumberListRespMessage Message = (lumber.C0142_LumberListRespMessage)Obj.Obj;
            // The lumber list is always synced from the message, with no result check.
            LumberDataManager.Instance().Sync_C0142(Message);
        }
    }

    /// <summary>
    /// Handles ids 200 to 299: equipment, hero lists and skills, hero attribute books and loyalty,
    /// and the social and friend messages.
    /// </summary>
    private void ConfigMix200ToMax300Message(int id, MessageObject Obj)
    {
        if (id == -200)
        {
            equip.C0200_EquipEnchantRespMessage Message = (equip.C0200_EquipEnchantRespMessage)Obj.Obj;
            if (Message.result == 1)
            {
                // Enchanting can complete daily tasks, so the daily list is requested again while
                // the task panel is shown.
                if (TaskNewUIData.m_TaskShow)
                    MessageSendManager.Instance().Send420Proto();
            }
            else
            {
                UIManager.Instance().ShowErrorUI(Message.info);
            }
        }
        else if (id == -201)
        {

            equip.C0201_EquipOnRespMessage Message = (equip.C0201_EquipOnRespMessage)Obj.Obj;

            if (Message.result == 1)
            {
                // Result lets the deferred UI step refresh after equipping, and the equipment
                // effect flag is set right away.
                Result = true;
                HeroUIData.Instance().SetFlag(HeroUIData.REFRESH_EQUIP_EFFECT);
            }
            else
            {
                UIManager.Instance().ShowErrorUI(Message.info);
            }

        }
        else if (id == -202)
        {
            equip.C0202_EquipOneKeyOnRespMessage Message = (equip.C0202_EquipOneKeyOnRespMessage)Obj.Obj;

            if (Message.result == 1)
            {
                Result = true;
                HeroUIData.Instance().SetFlag(HeroUIData.HIDE_DEPOT_ONLY, 1);
            }
            else
            {
                UIManager.Instance().ShowErrorUI(Message.info);
            }
        }
        else if (id == -250)
        {
            // Hero data is initialised and synced only for a non-empty list. An empty or null
            // message is just logged, leaving the existing hero data untouched.
            hero.C0250_HeroListRespMessage Message = (hero.C0250_HeroListRespMessage)Obj.Obj;

            if (Message != null)
            {
                if (Message.itemList.Count > 0)
                {
                    ProtoDataManager.Instance().InitHeroDatas(Message);
                    Result = true;
                    RaltavioGlobal.GetSingleton().Sync_HeroInfoItem(Message.itemList);
                }
                else
                {
                    Debug.Log("C0250_HeroListRespMessage count = " + Message.itemList.Count);
                }
            }
            else
            {
                Debug.Log("hero.C0250_HeroListRespMessage obj = null");
            }
        }
        else if (id == -253) // 召唤
        {
            hero.C0253_HeroSummonRespMessage Message = (hero.C0253_HeroSummonRespMessage)Obj.Obj;

            // Success refreshes the summon UI and failure shows the error. The info text is logged
            // in both cases.
            if (Message.result == 1)
            {
                SummonUIData.Instance().RefreshCallSummon();
            }
            else
            {
                UIManager.Instance().ShowErrorUI(Message.info);
            }

            Debug.Log(Message.info);
        }

        else if (id == -254)
        {
            hero.C0254_HeroNewHeroRespMessage Message = (hero.C0254_HeroNewHeroRespMessage)Obj.Obj;

            if (Message != null)
            {
                // A single new hero is added to the proto data, synced to the global hero info,
                // and the hero list is flagged for redraw.
                ProtoDataManager.Instance().AddNewHeroDatas(Message);
                RaltavioGlobal.GetSingleton().Sync_HeroInfoItem(Message.item);
                HeroUIData.Instance().SetFlag(HeroUIData.REFRESH_HEROLIST, 0);
            }
        }
        else if (id == -256)
        {
            hero.C0256_HeroSkillLevelUpRespMessage Message26 = (hero.C0256_HeroSkillLevelUpRespMessage)Obj.Obj;
            // The pending skill point consumption is reset before the result is read, so both
            // success and failure start from zero.
            HeroUIData.CurSkillPointConsume = 0;

            if (Message26.result == 1)
            {
                ProtoDataManager.m_HeroSkillUpdate = Message26.skillItem;
                HeroUIData.Instance().FreshCurHeroSkillInfo(Message26.heroId);
                HeroNewSkillUIData.Instance().SetSkilPoint(Message26.curSkillPoint, Message26.skillPointRenewTime, SkillDataManager.Instance().m_SkillInterval);
                // The money display is flagged only when the server's gold differs from the local
                // value, then the server value replaces it.
                if (HeroData.s_heroData.m_Gold != Message26.gameMoney)
                {
                    MainUIData.Instance().SetFlag(MainUIData.RESETMONEY, 0);
                }
                HeroData.s_heroData.m_Gold = Message26.gameMoney;
                HeroUI.s_NeedReCountDetail = true;
            }
            else
            {
                MainUIData.Instance().SetFlag(MainUIData.RESETMONEY, 0);
                // On failure, the gold the client had already deducted for the pending skill
                // upgrades is added back through GetAddSkillLevelMoney, and the pending upgrade
                // list is cleared, undoing the optimistic change.
                HeroData.s_heroData.m_Gold += HeroNewSkillUIData.Instance().GetAddSkillLevelMoney();
                HeroNewSkillUIData.Instance().m_SkillAddInfo.Clear();
                UIManager.Instance().ShowErrorUI(Message26.info);
            }
        }
        else if (id == -257)
        {
            hero.C0257_HeroEatAttrGoodsRespMessage Message = (hero.C0257_HeroEatAttrGoodsRespMessage)Obj.Obj;

            if (Message.result == 1)
            {
                // Updates the attribute book of the hero currently shown in the hero UI, not
                // necessarily the one named in the message.
                LevelSelectData levelSelectData = LevelSelectDataManager.Instance().GetLevelSelectDatabyCaseID(HeroUIData.s_HeroInfo.m_CaseID);
                if (levelSelectData != null)
                {
                    // If the hero already has a book entry, only the first entry's level is set to
                    // goodsNum. Otherwise a new book is created, with max taken from the hero data
                    // when available, and appended.
                    if (levelSelectData.m_AttBookList.size > 0)
                    {
                        AttBook attBook = (AttBook)levelSelectData.m_AttBookList[0];
                        attBook.level = Message.goodsNum;
                    }
                    else
                    {
                        AttBook attBook = new AttBook();
                        attBook.bookID = Message.goodsId;
                        attBook.level = Message.goodsNum;
                        if (HeroUIData.s_HeroData != null)
                        {
                            attBook.max = HeroUIData.s_HeroData.m_MaxBookCount;
                        }
                        levelSelectData.m_AttBookList.Add(attBook);
                    }
                }
                // refreshBook is set to 2 after the book data changes, whether or not a line-up
                // entry was found.
                HeroUIData.Instance().refreshBook = 2;
            }
            else
            {
                UIManager.Instance().ShowErrorUI(Message.info);
            }
        }
        else if (id == -260)  //获取技能点
        {
            hero.C0260_SkillPointDataRespMessage Message = (hero.C0260_SkillPointDataRespMessage)Obj.Obj;
            // Restarts the skill point timer with the server's count, renew time and cd.
            HeroNewSkillUIData.Instance().SetSkilPoint(Message.curSkillPoint, Message.skillPointRenewTime, Message.skillPointCd);
        }
        else if (id == -263)
        {
            hero.C0263_HeroAttrNotifyRespMessage Message23 = (hero.C0263_HeroAttrNotifyRespMessage)Obj.Obj;

            // Level and experience are pushed into the line-up data of the hero named in the
            // message. Unknown hero ids are ignored.
            int HeroID = Message23.heroAttrItem.heroId;

            LevelSelectData levelSelectData = LevelSelectDataManager.Instance().GetLevelSelectDatabyCaseID(HeroID);
            if (levelSelectData != null)
            {
                levelSelectData.SetLevel(Message23.heroAttrItem.level);
                levelSelectData.m_curExp = Message23.heroAttrItem.exp;
            }
        }
        else if (id == -261)
        {
            hero.C0261_HeroLoyaltyExpUpRespMessage Message = (hero.C0261_HeroLoyaltyExpUpRespMessage)Obj.Obj;

            // Loyalty experience and quality responses hand the whole message to the food UI data
            // on status 1 and show the error otherwise.
            if (Message.status == 1)
            {
                BuildFoodUIData.RefreshHeroFoodExp(Message);
            }
            else
            {
                UIManager.Instance().ShowErrorUI(Message.info);
            }
        }
        else if (id == -262)
        {
            hero.C0262_HeroLoyaltyQualityUpRespMessage Message = (hero.C0262_HeroLoyaltyQualityUpRespMessage)Obj.Obj;

            if (Message.status == 1)
            {
                BuildFoodUIData.RefreshHeroFoodQuality(Message);
            }
            else
            {
                UIManager.Instance().ShowErrorUI(Message.info);
            }
        }
        else if (id == -220)
        {
            social.C0220_SocialPanelRespMessage Message = (social.C0220_SocialPanelRespMessage)Obj.Obj;

            // Stores the friend cap and the player's signature for the social panel.
            FriendUIData.Instance().mMaxFriends = Message.maxNum;
            FriendUIData.Instance().mSignature = Message.signature;
        }
        else if (id == -221)
        {
            social.C0221_SocialFriendListRespMessage Message = (social.C0221_SocialFriendListRespMessage)Obj.Obj;

            // The whole message and its friend list are kept, and the list view is flagged to
            // redraw from mListData.
            FriendUIData.Instance().mMessageData = Message;
            FriendUIData.Instance().mListData = Message.friendList;
            FriendUIData.Instance().SetFlag(FriendUIData.LIST);
        }
        else if (id == -222)
        {
            social.C0222_SocialReceiveStrengthRespMessage Message = (social.C0222_SocialReceiveStrengthRespMessage)Obj.Obj;

            // Success flags the accept action and shows the server's info in green. Failure shows
            // the same field as an error popup.
            if (Message.status == 1)
            {
                FriendUIData.Instance().SetFlag(FriendUIData.ACCEPT);
                PopMsgData.Instance().ShowPopMsg(Message.info, Color.green);
            }
            else
            {
                PopMsgData.Instance().ShowPopMsg(Message.info, null, 1);
            }
        }
        else if (id == -223)
        {
            social.C0223_SocialOneKeyReceiveStrengthRespMessage Message = (social.C0223_SocialOneKeyReceiveStrengthRespMessage)Obj.Obj;

            if (Message.status == 1)
            {
                FriendUIData.Instance().SetFlag(FriendUIData.ACCEPTALL);
                PopMsgData.Instance().ShowPopMsg(Message.info, Color.green);
            }
            else
            {
                PopMsgData.Instance().ShowPopMsg(Message.info, null, 1);
            }
        }
        else if (id == -224)
        {
            social.C0224_SocialGiveStrengthRespMessage Message = (social.C0224_SocialGiveStrengthRespMessage)Obj.Obj;

            if (Message.status == 1)
            {
                // Single and one-key strength gifts show a fixed success text rather than the
                // server's info on success.
                FriendUIData.Instance().SetFlag(FriendUIData.PROMISE);
                PopMsgData.Instance().ShowPopMsg(TextIndex.GiveScuess, Color.green);
            }
            else
            {
                PopMsgData.Instance().ShowPopMsg(Message.info, null, 1);
            }
        }
        else if (id == -225)
        {
            social.C0225_SocialOneKeyGiveStrengthRespMessage Message = (social.C0225_SocialOneKeyGiveStrengthRespMessage)Obj.Obj;

            if (Message.status == 1)
            {
                FriendUIData.Instance().SetFlag(FriendUIData.PROMISEALL);
                PopMsgData.Instance().ShowPopMsg(TextIndex.GiveScuess, Color.green);
            }
            else
            {
                PopMsgData.Instance().ShowPopMsg(Message.info, null, 1);
            }
        }
        else if (id == -226)
        {
            social.C0226_SocialDeleteFriendRespMessage Message = (social.C0226_SocialDeleteFriendRespMessage)Obj.Obj;

            if (Message.status == 1)
            {
                // Steps back one page when the list length minus one is a multiple of 10, and
                // never goes below page 1. For example, 11 friends on page 2 gives 10 % 10 == 0,
                // so page 1 is requested. With 1 friend, page 1 would become 0 and is reset to 1.
                if ((FriendUIData.Instance().mListData.Count - 1) % 10 == 0)
                {
                    FriendUIData.Instance().mCurPage = FriendUIData.Instance().mCurPage - 1;
                    if (FriendUIData.Instance().mCurPage == 0)
                    {
                        FriendUIData.Instance().mCurPage = 1;
                    }
                }
                // The friend list page and the friend count are both requested again, so the panel
                // rebuilds from server data.
                MessageSendManager.Instance().SendProto221(FriendUIData.Instance().mCurPage);
                MessageSendManager.Instance().SendProto234();
                FriendUIData.Instance().SetFlag(FriendUIData.REFRESH);
            }
            else
            {
                PopMsgData.Instance().ShowPopMsg(Message.info, null, 1);
            }
        }
        else if (id == -227)
        {
            social.C0227_SocialRecommendRespMessage Message = (social.C0227_SocialRecommendRespMessage)Obj.Obj;

            // Recommended players replace the current list, which is flagged for redraw.
            FriendUIData.Instance().mListData = Message.recommendList;
            FriendUIData.Instance().SetFlag(FriendUIData.LIST);
        }
        else if (id == -228)
        {
            social.C0228_SocialValidateFriendRespMessage Message = (social.C0228_SocialValidateFriendRespMessage)Obj.Obj;

            if (Message.status == 1)
            {
                // When the request came from the guild panel, mInSoicaty is only reset and the
                // friend UI flags are skipped. Otherwise more than one selected id means a batch
                // apply, and one id a single apply.
                if (!HaveSociatyUIData.Instance().mInSoicaty)
                {
                    if (FriendUIData.Instance().mIDList.Count > 1)
                    {
                        FriendUIData.Instance().SetFlag(FriendUIData.APPLY_ALL);
                    }
                    else
                    {
                        FriendUIData.Instance().SetFlag(FriendUIData.APPLY_SINGLE);
                    }
                }
                else
                {
                    HaveSociatyUIData.Instance().mInSoicaty = false;
                }
                PopMsgData.Instance().ShowPopMsg(TextIndex.ApplyScuess, Color.green);
            }
            else
            {
                PopMsgData.Instance().ShowPopMsg(Message.info, null, 1);
            }
        }
        else if (id == -229)
        {
            social.C0229_SocialSearchFriendRespMessage Message = (social.C0229_SocialSearchFriendRespMessage)Obj.Obj;

            // The search results replace the list before the emptiness check, so an empty search
            // clears the shown list and then shows the not-found tip.
            FriendUIData.Instance().mListData = Message.searchList;
            FriendUIData.Instance().SetFlag(FriendUIData.LIST);

            if (FriendUIData.Instance().mListData.Count == 0)
            {
                PopMsgData.Instance().ShowPopMsg(TextIndex.NotFindFriend, null, 1);
            }
        }
        else if (id == -230)
        {
            social.C0230_SocialAddFriendRespMessage Message = (social.C0230_SocialAddFriendRespMessage)Obj.Obj;

            if (Message.status == 1)
            {
                // Adding a friend requests both the validation list and the friend count again
                // before showing the success text.
                MessageSendManager.Instance().SendProto233();
                MessageSendManager.Instance().SendProto234();
                PopMsgData.Instance().ShowPopMsg(TextIndex.AddScuess, Color.green);
            }
            else
            {
                PopMsgData.Instance().ShowPopMsg(Message.info, null, 1);
            }

        }
        else if (id == -231)
        {
            social.C0231_SocialRefuseFriendRespMessage Message = (social.C0231_SocialRefuseFriendRespMessage)Obj.Obj;

            if (Message.status == 1)
            {
                // With more than one selected id, the list is cleared locally. With one id, the
                // validation list is requested again.
                if (FriendUIData.Instance().mIDList.Count > 1)
                {
                    FriendUIData.Instance().mListData.Clear();
                    FriendUIData.Instance().SetFlag(FriendUIData.LIST);
                }
                else
                {
                    MessageSendManager.Instance().SendProto233();
                }
            }
            else
            {
                PopMsgData.Instance().ShowPopMsg(Message.info, null, 1);
            }
        }
        else if (id == -232)
        {
            social.C0232_SocialChangeSignatureRespMessage Message = (social.C0232_SocialChangeSignatureRespMessage)Obj.Obj;

            if (Message.status == 1)
            {
                // A successful signature change only flags the word field. The new text itself is
                // not read from this message.
                FriendUIData.Instance().SetFlag(FriendUIData.WORD);
            }
            else
            {
                PopMsgData.Instance().ShowPopMsg(Message.info, null, 1);
            }
        }
        else if (id == -233)
        {
            social.C0233_SocialValidateListRespMessage Message = (social.C0233_SocialValidateListRespMessage)Obj.Obj;

            // The pending validation list replaces the shown list.
            FriendUIData.Instance().mListData = Message.validateList;
            FriendUIData.Instance().SetFlag(FriendUIData.LIST);
        }
        else if (id == -234)
        {
            social.C0234_SocialFriendNumRespMessage Message = (social.C0234_SocialFriendNumRespMessage)Obj.Obj;

            // Stores the current friend count and flags the count display.
            FriendUIData.Instance().mCurFriends = Message.curNum;
            FriendUIData.Instance().SetFlag(FriendUIData.NUM);
        }
        else if (id == -235)
        {
            // The team UI parses this friend list itself, keyed by its FRIENDLIST message type.
            TeamUIData.Instance().ParseTeamUIMsg(TEAMUIMSG.FRIENDLIST, Obj);
        }
    }

    // 战斗奖励
    private void SetAwardItems(List<common.AttriTypeValueItem> _List)
    {
        // Resets the shared battle reward fields, then reads up to two attribute items: the first
        // becomes the gold type and value, the second the exp type and value. s_BattleExp is not
        // touched when fewer than two items arrive. For example, [(a, 100), (b, 20)] gives gold
        // type a, gold 100, exp type b, exp 20, and an empty list leaves gold 0 and gold type 5.
        BattleManager.s_BattleGold = 0;  //金币
        BattleManager.s_BattleGoldType = 5;
        BattleManager.s_ExpType = (int)BattleAddType.EN_HeroExp;

        int itemCount = _List.Count;
        if (itemCount > 0)
        {
            BattleManager.s_BattleGoldType = (int)_List[0].attriType;
            BattleManager.s_BattleGold = _List[0].attriValue;   //gold  exp
            if (itemCount > 1)
            {
                BattleManager.s_ExpType = (int)_List[1].attriType;
                BattleManager.s_BattleExp = _List[1].attriValue;
            }
        }
    }

    /// <summary>
    /// Handles ids 300 to 399: campaign battle start and end, sweeps, chapter rewards, and city
    /// building create, move, upgrade, reap, clean and speed-up.
    /// </summary>
    private void ConfigMix300ToMax400Message(int id, MessageObject Obj)
    {
        if (id == -350)
        {
            battle.C0350_BattleStartRespMessage Message = (battle.C0350_BattleStartRespMessage)Obj.Obj;

            if (Message.result == 1)
            {
                // The previous reward list is cleared before the message's own goods list replaces
                // it, so BattleUIData then refers to this message's list.
                if (BattleUIData.s_BattleGoods != null)
                {
                    BattleUIData.s_BattleGoods.Clear();
                }
                BattleUIData.s_BattleGoods = Message.awardItem.goodsList;

                SetAwardItems(Message.awardItem.attrList);

                // Collects all battle NPCs after the rewards are set and before the battle type
                // chooses which UI to start.
                BattleManager.GetAllBattleNpc();

                // Glyph raids unlock their UI, the infinite trial waits and initialises its battle
                // view, and every other battle type starts the level UI.
                switch (Message.battleType)
                {
                    case (int)BATTLE_TYPE.RBT_Result_Glyph:
                        RaidGlyphUIdata.Instance().SetFlag(RaidGlyphUIdata.RGUI_UNLOCK);
                        break;
                    case (int)BATTLE_TYPE.RBT_Infinite_Trial:
                        InfiniteTrailUIdata.Instance().SetFlag(InfiniteTrailUIdata.WAIT);
                        BattleUIData.Instance().SetFlag(BattleUIData.INIT_INFINITETRAIL, 1);
                        break;
                    default:
                        LevelUIData.Instance().SetFlag(LevelUIData.BATTLE_START);
                        break;
                }

                LineUpUIData.RefreshGuildHeroInfo(Message.mercenaryInfo);

                // The server's sign is kept as the battle key, which the battle end request relies
                // on.
                Battle.s_BattleKey = Message.sign;
            }
            else
            {
                // An empty error text shows nothing, so the server can reject silently.
                if (Message.info.Length > 0)
                {
                    UIManager.Instance().ShowErrorUI(Message.info);
                }
            }

        }
        else if (id == -351)
        {
            battle.C0351_BattleEndRespMessage Message = (battle.C0351_BattleEndRespMessage)Obj.Obj;

            if (Message.result == 1)
            {
                // Results are applied only while the local battle state is WIN. Otherwise a
                // successful end message changes no data here.
                if (BattleManager.Instance().GetCurBattle().m_curBattleState == BattleState.WIN)
                {
                    BattleManager.Instance().GetCurBattle().m_BattleFlag = 1;
                    BattleManager.s_BattleStars = Message.resultItem.star;

                    SetAwardItems(Message.resultItem.attrList);
                    // For this battle type, role experience overrides what SetAwardItems took from
                    // the second attribute item, and the exp type is forced back to hero
                    // experience.
                    if (BattleManager.Instance().m_BattleType == BattleType.EN_CHARLES_BATTLE)
                    {
                        BattleManager.s_BattleExp = Message.resultItem.roleExpAdd;//exp
                        BattleManager.s_BattleExp2 = 1;
                        BattleManager.s_ExpType = (int)BattleAddType.EN_HeroExp;
                    }


                    // For each hero result, the six actor slots are searched for the hero's case
                    // id, and the first match gets the new experience, level-up flag and added
                    // experience.
                    for (int i = 0; i < Message.resultItem.heroAttriItems.Count; i++)
                    {
                        common.HeroAttriItem item = Message.resultItem.heroAttriItems[i];
                        for (int j = 0; j < 6; j++)
                        {
                            ActorControler pActor = Battle.s_ActorControlers[j];
                            if (pActor.GetRealInfo() != null && pActor.GetRealInfo().m_CaseID == item.heroId)
                            {
                                int curLevel = pActor.GetRealInfo().GetLevel();
                                pActor.GetRealInfo().m_Exp = item.exp;
                                // The level-up flag is set only when the server level is higher.
                                // For example, a current level of 10 with 11 from the server marks
                                // a level-up and sets 11, while 10 clears the flag.
                                if (item.level > curLevel)
                                {
                                    pActor.GetRealInfo().m_IsLevelUp = true;
                                    pActor.GetRealInfo().SetLevel(item.level);
                                }
                                else
                                {
                                    pActor.GetRealInfo().m_IsLevelUp = false;
                                }
                                pActor.GetRealInfo().GetExpre2();
                                pActor.GetRealInfo().m_AddExp = item.addExp;
                                break;
                            }
                        }
                        // Line-up data is updated for every result item, including heroes that no
                        // actor slot matched.
                        LevelSelectDataManager.Instance().FreshHeroLevelAndExp(item);
                    }
                    // Campaign data for the current battle is looked up and skipped when absent.
                    battle_info basis = (battle_info)DataManager.s_Battle_Info[ActorDataManager.CurBattleID];
                    if (basis != null)
                    {
                        // A stored star count of 0 means this is the first clear, so it is
                        // recorded as the last finished level and the open and finished chapters
                        // are recomputed.
                        if (basis.star == 0)
                        {
                            CampaignUIData.s_CampaignLastFinishLevel = ActorDataManager.CurBattleID;
                            CampaignUIData.s_CampaignLastFinishTime = 0;
                            CampaignUIData.GetOpenAndFinishChapter(CampaignUIData.s_CampaignLastFinishLevel);
                        }

                        // Stars only ever increase. A stored 2 with a new 3 becomes 3, while a new
                        // 1 keeps 2.
                        if (basis.star < BattleManager.s_BattleStars)
                        {
                            basis.star = BattleManager.s_BattleStars;
                        }
                        basis.challengeNum = Message.resultItem.curChallengeNum;
                    }
                    CampaignUIData.GetLastID();
                }

            }
            else
            {
                UIManager.Instance().ShowErrorUI(Message.info, Color.white, Error_TYPE.Error_In_Battle);
            }
        }
        else if (id == -352)
        {
            // Full campaign sync: every battle's stars, challenges, box status and reset count,
            // and every chapter's claimed rewards are zeroed first, so anything absent from the
            // message counts as unplayed.
            battle.C0352_BattleInfoRespMessage Message = (battle.C0352_BattleInfoRespMessage)Obj.Obj;

            foreach (int battleId in DataManager.s_Battle_Info.Keys)
            {
                battle_info Info = (battle_info)DataManager.s_Battle_Info[battleId];
                Info.star = 0;
                Info.challengeNum = 0;
                Info.boxStatus = 0;
                Info.resetTime = 0;
            }

            foreach (int chapterId in DataManager.s_chapter_info.Keys)
            {
                chapter_info Info = (chapter_info)DataManager.s_chapter_info[chapterId];
                Info.rewards.Clear();
            }

            for (int i = 0; i < Message.battleInfoList.Count; i++)
            {
                // Entries whose battle id has no local record are skipped.
                battle_info Info = (battle_info)DataManager.s_Battle_Info[Message.battleInfoList[i].battleId];
                if (Info != null)
                {
                    Info.star = Message.battleInfoList[i].star;
                    Info.challengeNum = Message.battleInfoList[i].curChallengeNum;
                    Info.boxStatus = Message.battleInfoList[i].passBoxStatus;
                    Info.resetTime = Message.battleInfoList[i].resetNum;
                }
            }

            // Each listed chapter gets its claimed star rewards rebuilt from awardStars.
            for (int i = 0; i < Message.chapterAwardItems.Count; i++)
            {
                chapter_info Info = (chapter_info)DataManager.s_chapter_info[Message.chapterAwardItems[i].chapterId];
                if (Info != null)
                {
                    Info.rewards.Clear();
                    foreach (int star in Message.chapterAwardItems[i].awardStars)
                    {
                        Info.rewards.Add(star);
                    }
                }
            }
            CampaignUIData.GetLastID();
            // Result is set after the campaign data is complete, so the deferred UI step sees the
            // final state.
            Result = true;
        }
        else if (id == -353)  //扫荡
        {
            battle.C0353_BattleRaidsRespMessage Message = (battle.C0353_BattleRaidsRespMessage)Obj.Obj;
            if (Message.result == 1)
            {
                // Sweep results go to the sweep component of the level UI. A glyph raid also
                // spends one of the local remaining tries.
                LevelUIData.Instance().s_LevelUI.SweepCampaignComp.RefreshSweepInfo(Message);
                if (Message.battleType == (int)BATTLE_TYPE.RBT_Result_Glyph)
                {
                    RaidGlyphUIdata.s_LeftTime--;
                    RaidGlyphUIdata.Instance().SetFlag(RaidGlyphUIdata.RGUI_BEGIN);
                }
            }
            else
                if (!MainUIData.Instance().EnterSpecialUIByResult(Message.result, VIPType.battleRaidsMixTimes) && Message.info.Length > 1)
                {

                    // The error is shown only if EnterSpecialUIByResult did not handle the result
                    // code and the info text is longer than one character.
                    UIManager.Instance().ShowErrorUI(Message.info);
                }

        }
        else if (id == -354)
        {
            battle.C0354_ChapterAwardRespMessage Message = (battle.C0354_ChapterAwardRespMessage)Obj.Obj;

            if (Message.result == 1)
            {
                // Chapter rewards are rebuilt from the message before any UI reacts.
                chapter_info Info = (chapter_info)DataManager.s_chapter_info[Message.chapterAwardItem.chapterId];
                if (Info != null)
                {
                    Info.rewards.Clear();
                    foreach (int star in Message.chapterAwardItem.awardStars)
                    {
                        Info.rewards.Add(star);
                    }
                }

                // During guide steps 67 or 37 of Guide_NewGuide2, or anywhere in Guide_NewGuide6,
                // the guide advances and the static reward view opens. Without a guide, the static
                // view is used when no campaign UI exists, and the campaign UI's own method
                // otherwise.
                if (GuideManager.CheckGuideRuning())
                {
                    if (GuideManager.sGuideManager.CheckGuideStep(GuideType.Guide_NewGuide2, 67)
                        || GuideManager.sGuideManager.CheckGuideStep(GuideType.Guide_NewGuide2, 37)
                        || (GuideManager.sGuideManager.mCurGuideType == GuideType.Guide_NewGuide6))
                    {
                        GuideManager.sGuideManager.Next();
                        CampaignUI.OnShowChatperReceiveRewards2();
                    }
                }
                else if (CampaignUIData.s_CampaignUI == null)
                {

                    CampaignUI.OnShowChatperReceiveRewards2();
                }
                else
                {
                    CampaignUIData.s_CampaignUI.OnShowChatperReceiveRewards();
                }
            }
            else
            {
                UIManager.Instance().ShowErrorUI(Message.info);
                // A failed reward claim ends any running guide, so the guide does not wait for a
                // reward that will not come.
                if (GuideManager.CheckGuideRuning())
                {
                    GuideManager.sGuideManager.SetGuideOver();
                }
            }
        }
        else if (id == -355)
        {
            battle.C0355_BattleEscapeRespMessage Message = (battle.C0355_BattleEscapeRespMessage)Obj.Obj;

            if (Message.result == 1)
            {
                // A successful escape marks the battle UI for exiting the game.
                BattleUIData.Instance().m_ExitGame = true;
            }
            else
            {
                UIManager.Instance().ShowErrorUI(Message.info);
            }
        }
        else if (id == -356)  //副本重置
        {
            battle.C0356_BattleResetDareNumRespMessage Message = (battle.C0356_BattleResetDareNumRespMessage)Obj.Obj;
            if (Message.result == 1)
            {
                // Resetting the challenge count sets it to 0 and stores the server's reset count.
                // Unknown battle ids are ignored.
                if (DataManager.GetBattleInfo(Message.battleId) != null)
                {
                    DataManager.GetBattleInfo(Message.battleId).challengeNum = 0;
                    DataManager.GetBattleInfo(Message.battleId).resetTime = Message.resetNum;
                }
            }
            else
            {
                UIManager.Instance().ShowErrorUI(Message.info);
            }
        }
        else if (id == -357)
        {
            battle.C0357_BattlePassBoxRespMessage Message = (battle.C0357_BattlePassBoxRespMessage)Obj.Obj;
            if (Message.result == 1)
            {
                if (DataManager.GetBattleInfo(Message.battleId) != null)
                {
                    // Box status 1 and needRefresh mark the box as opened, and the reward window
                    // shows the goods and attributes.
                    DataManager.GetBattleInfo(Message.battleId).boxStatus = 1;
                    DataManager.GetBattleInfo(Message.battleId).needRefresh = true;
                    GainRewardsUI.sConfirmationUI.RefreshGoodsRewards(Message.goods, Message.attris, null, true);

                }
            }
            else
            {
                UIManager.Instance().ShowErrorUI(Message.info);
            }
        }
        else if (id == -358)
        {
            battle.C0358_BattleDetailInfoRespMessage Message = (battle.C0358_BattleDetailInfoRespMessage)Obj.Obj;

            // The new challenge maximum is stored together with a flag that tells the campaign UI
            // it changed.
            CampaignUIData.Instance().m_MaxCount = Message.dareNumMax;
            CampaignUIData.Instance().m_ChangeMaxCount = true;
        }
        else if (id == -300)
        {
            build.C0300_BuildInfoRespMessage Message = (build.C0300_BuildInfoRespMessage)Obj.Obj;

            // Building data is cleared, then the build cooldown and its local timestamp are stored
            // together, so the remaining time can be computed from elapsed realtime.
            BuildDataManager.Instance().ClearBuildData();

            GameManager.sRealTime = Time.realtimeSinceStartup;
            GameManager.sCreateBuildCD = Message.remainTime;

            foreach (common.BuildInfoItem item in Message.buildInfoList)
            {
                // The server build list is created on first use, and each build item is appended
                // to it.
                if (null == TouchManager.sServerBuildList)
                {
                    TouchManager.sServerBuildList = new List<common.BuildInfoItem>();
                }
                TouchManager.sServerBuildList.Add(item);
            }
        }
        else if (id == -302)
        {
            build.C0302_BuildMoveRespMessage Message = (build.C0302_BuildMoveRespMessage)Obj.Obj;

            if (Message.result == 1)
            {
                // Move success confirms the build's new position, and failure tells the touch
                // manager the move did not complete before the error is shown.
                TouchManager.sTouchManager.SetMoveOk(Message.buildId);
            }
            else
            {
                TouchManager.sTouchManager.SetMoveNotComplent(Message.buildId);
                UIManager.Instance().ShowErrorUI(Message.info);
            }
        }
        else if (id == -303)
        {
            build.C0303_BuildNewRespMessage Message = (build.C0303_BuildNewRespMessage)Obj.Obj;

            if (Message.result == 1)
            {
                GameManager.sRealTime = Time.realtimeSinceStartup;
                GameManager.sCreateBuildCD = Message.remainTime;
                // Without a touch manager, the response is queued in sServerMessage and the method
                // returns. Only this method returns, so subscribers still run afterwards.
                if (TouchManager.sTouchManager == null)
                {
                    TouchManager.sServerMessage.Add(Message);
                    return;
                }
                else
                {
                    TouchManager.sTouchManager.SetCreateOK(Message.buildId);
                    // The build hint is shown or removed depending on whether any building can
                    // still be built.
                    if (BuildDataManager.Instance().HaveBuildCanBuild())
                    {
                        HintManager.Instance().RefreshHintPoint(HintManager.Hint_Build_ID);
                    }
                    else
                    {
                        HintManager.Instance().RefreshHintRemovePoint(HintManager.Hint_Build_ID);
                    }

                    // Guide steps 10 and 104 of Guide_NewGuide2 and step 12 of Guide_NewGuide4
                    // advance. Any other running guide, or an active city UI without a guide,
                    // enables the NotTouchBG blocker.
                    if (GuideManager.CheckGuideRuning())
                    {
                        if (GuideManager.sGuideManager.CheckGuideStep(GuideType.Guide_NewGuide2, 10)
                            || GuideManager.sGuideManager.CheckGuideStep(GuideType.Guide_NewGuide2, 104)
                            || GuideManager.sGuideManager.CheckGuideStep(GuideType.Guide_NewGuide4, 12))
                        {
                            GuideManager.sGuideManager.Next();
                        }
                        else
                        {
                            TouchManager.sTouchManager.NotTouchBG.gameObject.SetActive(true);
                        }
                    }
                    else
                    {
                        if(CityUI.sCityUI.gameObject.transform.parent.gameObject.activeSelf)
                        {
                            TouchManager.sTouchManager.NotTouchBG.gameObject.SetActive(true);
                        }
                    }
                }
            }
            else
            {
                // On failure, the touch manager is told the creation did not complete, if it
                // exists, before the error is shown.
                if (TouchManager.sTouchManager != null)
                    TouchManager.sTouchManager.SetCreateNotComplent();
                UIManager.Instance().ShowErrorUI(Message.info);
            }
        }
        else if (id == -301)
        {
            build.C0301_BuildUplevelRespMessage Message = (build.C0301_BuildUplevelRespMessage)Obj.Obj;

            // The build cooldown and its timestamp are updated on both success and failure, so the
            // timer matches the server either way.
            if (Message.result == 1)
            {
                TouchManager.sTouchManager.SetUpLevel(Message.buildId);
                GameManager.sRealTime = Time.realtimeSinceStartup;
                GameManager.sCreateBuildCD = Message.remainTime;
                BuildLevelUpUIData.Instance().SetFlag(BuildLevelUpUIData.INIT);
                if (GuideManager.CheckGuideRuning())
                {
                    if (GuideManager.sGuideManager.CheckGuideStep(GuideType.Guide_NewGuide4, 5))
                    {
                        GuideManager.sGuideManager.Next();
                    }
                }
            }
            else
            {
                UIManager.Instance().ShowErrorUI(Message.info);
                GameManager.sRealTime = Time.realtimeSinceStartup;
                GameManager.sCreateBuildCD = Message.remainTime;
            }
        }
        else if (id == -304)
        {
            build.C0304_BuildReapRespMessage Message = (build.C0304_BuildReapRespMessage)Obj.Obj;

            // The result code and output go to the touch manager unchanged. The guide advances at
            // step 42 of Guide_NewGuide2 regardless of result.
            TouchManager.sTouchManager.SetCollectProduce(Message.buildId, Message.result, Message.output);
            if (GuideManager.CheckGuideRuning())
            {
                if (GuideManager.sGuideManager.CheckGuideStep(GuideType.Guide_NewGuide2, 42))
                {
                    GuideManager.sGuideManager.Next();
                }
            }
        }
        else if (id == -305)
        {
            build.C0305_BuildCleanRespMessage Message = (build.C0305_BuildCleanRespMessage)Obj.Obj;
            if (Message.result == 1)
            {
                // A clean response is queued when no touch manager exists, just like -303.
                // Otherwise the guide advances at step 5 of Guide_NewGuide20 before the clean is
                // confirmed.
                if (TouchManager.sTouchManager == null)
                {
                    TouchManager.sServerMessage.Add(Message);
                }
                else
                {
                    if (GuideManager.CheckGuideRuning())
                    {
                        if (GuideManager.sGuideManager.CheckGuideStep(GuideType.Guide_NewGuide20, 5))
                        {
                            GuideManager.sGuideManager.Next();
                        }
                    }
                    TouchManager.sTouchManager.ClearOK(Message.buildId);
                }
            }
            else
            {

                UIManager.Instance().ShowErrorUI(Message.info);
                // A failed clean ends any running guide after showing the error.
                if (GuideManager.CheckGuideRuning())
                {
                    GuideManager.sGuideManager.SetGuideOver();
                }
            }
        }
        else if (id == -306)
        {
            build.C0306_BuildReduceTimeRespMessage Message = (build.C0306_BuildReduceTimeRespMessage)Obj.Obj;
            if (Message.result == 1)
            {
                // A successful speed-up sets the build cooldown to zero immediately.
                GameManager.sCreateBuildCD = 0f;
                PopMsgData.Instance().ShowPopMsg(TextIndex.MESSAGEHANDLE_1055_0, Color.green, 2.0f, null);
            }
            else
            {
                UIManager.Instance().ShowErrorUI(Message.info);
            }
        }

    }

    /// <summary>
    /// Handles ids 400 to 499: main and daily quests, chat and voice messages, and scrolling
    /// broadcasts.
    /// </summary>
    private void ConfigMix400ToMax500Message(int id, MessageObject Obj)
    {
        if (id == -400)
        {
            quest.C0400_QuestListRespMessage Message = (quest.C0400_QuestListRespMessage)Obj.Obj;

            // The main task list is rebuilt from the message in TaskNewUIData.
            TaskNewUIData.RefreshMainTaskList(Message);
        }
        else if (id == -401)
        {
            quest.C0401_QuestAwardRespMessage Message = (quest.C0401_QuestAwardRespMessage)Obj.Obj;
            // Result is set before the result check, so the deferred UI step runs even for a
            // rejected claim.
            Result = true;
            if (Message.result == 1)
            {
                TaskNewUIData.RefeshMainTaskRewards(Message);
                if (GuideManager.CheckGuideRuning())
                {
                    if (GuideManager.sGuideManager.CheckGuideStep(GuideType.Guide_NewGuide6, 10))
                    {
                        GuideManager.sGuideManager.Next();
                    }
                }
            }
            else
            {
                // A rejected main-quest claim requests the quest list again so the shown state
                // matches the server, then shows the error.
                MessageSendManager.Instance().Send400Proto();
                UIManager.Instance().ShowErrorUI(Message.info);
            }
        }
        else if (id == -402)
        {
            quest.C0402_QuestCompleteNotifyMessage Message = (quest.C0402_QuestCompleteNotifyMessage)Obj.Obj;
        }
        else if (id == -420)
        {
            daily.C0420_DailyListRespMessage Message = (daily.C0420_DailyListRespMessage)Obj.Obj;

            TaskNewUIData.RefreshDailyTaskList(Message);
        }
        else if (id == -421)
        {
            daily.C0421_DailyAwardRespMessage Message = (daily.C0421_DailyAwardRespMessage)Obj.Obj;
            Result = true;
            if (Message.result == 1)
            {
                TaskNewUIData.RefeshDailyTaskRewards(Message);
            }
            else
            {

                // A rejected daily claim requests the daily list again before showing the error.
                MessageSendManager.Instance().Send420Proto();
                UIManager.Instance().ShowErrorUI(Message.info);
            }

        }
        else if (id == -422)
        {
            daily.C0422_DailyAwardOneKeyRespMessage Message = (daily.C0422_DailyAwardOneKeyRespMessage)Obj.Obj;
            Result = true;
            if (Message.result == 1)
            {

            }
            else
            {
                UIManager.Instance().ShowErrorUI(Message.info);
            }
        }
        else if (id == -450)
        {
            // Incoming chat lines are stored in ChatUIData's static fields one field at a time,
            // and the UI reads those statics when it instantiates the entry, so each new message
            // overwrites the previous one.
            chat.C0450_ChatNewsRespMessage Message = (chat.C0450_ChatNewsRespMessage)Obj.Obj;

            Result = true;

            //set globle chat information
            ChatUIData.s_Channel = Message.channel;

            ChatUIData.s_RoleId = Message.chatInfo.roleId;
            ChatUIData.s_RoleIcons = Message.chatInfo.roleIcons;
            ChatUIData.s_RoleName = Message.chatInfo.roleName;
            ChatUIData.s_RoleLevel = Message.chatInfo.roleLevel;
            ChatUIData.s_Data = Message.chatInfo.date;
            ChatUIData.s_Content = Message.chatInfo.content;
            ChatUIData.s_IconFram = Message.chatInfo.iconFrame;
            ChatUIData.s_VIP = Message.chatInfo.vipLevel;
            ChatUIData.s_Voice = Message.chatInfo.voiceData;

            ChatUIData.s_VideoID = Message.chatInfo.videoId;
            ChatUIData.s_VideoType = Message.chatInfo.recordType;

            ChatUIData.s_GuildInvite = Message.chatInfo.guildInvite;
            ChatUIData.s_TeamInvite = Message.chatInfo.teamInvite;

            // A sender role id of -1 marks a system notice, shown through the notice path. Player
            // lines are instantiated only while the chat UI accepts updates.
            if (ChatUIData.s_RoleId == -1)
            {
                ChatUIData.Instance.InstantiateSystemNoctice(ChatUIData.s_Content);
            }
            else
            {
                if (ChatUIData.Instance.IsUpdateChatInfo == true)
                    ChatUIData.Instance.InstantiateOtherInfo();
            }

        }
        else if (id == -451)
        {
            chat.C0451_ChatSendRespMessage Message = (chat.C0451_ChatSendRespMessage)Obj.Obj;

            // The send result, error text and echoed content are stored before the own-message
            // entry is created.
            ChatUIData.s_SendInfoResult = Message.result;
            ChatUIData.s_sendErrorInfo = Message.info;

            ChatUIData.s_OwnContent = Message.content;

            // Any error text other than an empty string is shown. The own entry is created
            // afterwards in every case, with no voice data and video type -1.
            if (ChatUIData.s_sendErrorInfo != string.Empty)
            {
                UIManager.Instance().ShowErrorTextUI(ChatUIData.s_sendErrorInfo);
            }
            ChatUIData.Instance.InstantiateOwnInfo(null, string.Empty, -1);

        }
        else if (id == -452)
        {
            chat.C0452_ChatVoiceRespMessage Message = (chat.C0452_ChatVoiceRespMessage)Obj.Obj;

            ChatUIData.s_SendInfoResult = Message.result;
            ChatUIData.s_sendErrorInfo = Message.info;
            if (ChatUIData.s_sendErrorInfo != string.Empty)
            {
                UIManager.Instance().ShowErrorTextUI(ChatUIData.s_sendErrorInfo);
            }
            // A voice send creates the own entry with the locally recorded voice info instead of
            // null.
            ChatUIData.Instance.InstantiateOwnInfo(ChatUI.s_UserVoiceInfo, string.Empty, -1);

        }
        else if (id == -453)
        {
            chat.C0453_ChatVoiceNewRespMessage Message = (chat.C0453_ChatVoiceNewRespMessage)Obj.Obj;
            // Unlike -450, s_GuildInvite and s_TeamInvite are not assigned here, so they keep the
            // values from the last -450. InstantiateOtherInfo also runs without the
            // IsUpdateChatInfo check.
            Result = true;

            ChatUIData.s_Channel = Message.channel;

            ChatUIData.s_RoleId = Message.chatInfo.roleId;
            ChatUIData.s_RoleIcons = Message.chatInfo.roleIcons;
            ChatUIData.s_RoleName = Message.chatInfo.roleName;
            ChatUIData.s_RoleLevel = Message.chatInfo.roleLevel;
            ChatUIData.s_Data = Message.chatInfo.date;
            ChatUIData.s_Content = Message.chatInfo.content;
            ChatUIData.s_IconFram = Message.chatInfo.iconFrame;
            ChatUIData.s_VIP = Message.chatInfo.vipLevel;
            ChatUIData.s_Voice = Message.chatInfo.voiceData;

            ChatUIData.s_VideoID = Message.chatInfo.videoId;
            ChatUIData.s_VideoType = Message.chatInfo.recordType;

            ChatUIData.Instance.InstantiateOtherInfo();

        }
        else if (id == -460)
        {
            broadcast.C0460_BroadcastListRespMessage Message = (broadcast.C0460_BroadcastListRespMessage)Obj.Obj;

            // The broadcast list is rebuilt from scratch, wrapping each server item in a
            // NoticeItem.
            GameManager.s_BroadCastNList.Clear();

            for (int i = 0; i < Message.broadcastList.Count; i++)
            {
                NoticeItem pItem = new NoticeItem();
                pItem.m_BItem = Message.broadcastList[i];

                GameManager.s_BroadCastNList.Add(pItem);
            }

        }
        else if (id == -461)
        {
            broadcast.C0461_BroadcastRespMessage Message = (broadcast.C0461_BroadcastRespMessage)Obj.Obj;

            // Appended at the end, so it is queued behind earlier broadcasts, unlike the -10
            // shutdown notice.
            GameManager.s_DownBroadList.Add(Message.content);
        }
        else if (id == -462)
        {
            broadcast.C0462_BroadcastUpdateRespMessage Message = (broadcast.C0462_BroadcastUpdateRespMessage)Obj.Obj;

            // The matching notice gets the new content and has its day and time markers cleared,
            // so its schedule is checked again. The scan stops at the first match.
            for (int i = 0; i < GameManager.s_BroadCastNList.size; i++)
            {
                NoticeItem pItem = GameManager.s_BroadCastNList[i];

                if (pItem.m_BItem.id == Message.broadcast.id)
                {
                    pItem.m_BItem = Message.broadcast;
                    pItem.bInDay = false;
                    pItem.bInTime = false;
                    break;
                }
            }

        }
        else if (id == -463)
        {
            broadcast.C0463_BroadcastDelRespMessage Message = (broadcast.C0463_BroadcastDelRespMessage)Obj.Obj;

            // For each deleted id, the first notice with that id is removed.
            for (int i = 0; i < Message.delIdList.Count; i++)
            {
                int delId = Message.delIdList[i];

                for (int j = 0; j < GameManager.s_BroadCastNList.size; j++)
                {
                    NoticeItem pItem = GameManager.s_BroadCastNList[j];

                    if (pItem.m_BItem.id == delId)
                    {
                        GameManager.s_BroadCastNList.RemoveAt(j);
                        break;
                    }
                }
            }
        }
    }

    /// <summary>
    /// Handles ids 500 to 699... more precisely 500 to 599: glyph inlay, removal, destruction and
    /// strengthening, and all arena messages.
    /// </summary>
    private void ConfigMix500ToMax600Message(int id, MessageObject Obj)
    {
        if (id == -500)
        {
            glyphs.C0500_GlyphsInlayRespMessage Message = (glyphs.C0500_GlyphsInlayRespMessage)Obj.Obj;
            if (Message.result == 1)
            {
                // Only sets isEquipGlyphs and moves the guide. The inlaid glyph data itself
                // arrives in the next -150 warehouse sync.
                isEquipGlyphs = true;
                if (GuideManager.CheckGuideRuning())
                {
                    if (GuideManager.sGuideManager.CheckGuideStep(GuideType.Guide_DiaoWen, 10))
                        GuideManager.sGuideManager.Next();
                }
            }
            else
            {
                UIManager.Instance().ShowErrorUI(Message.info);
                isEquipGlyphs = false;
                // On failure, a guide at step 10 of Guide_DiaoWen is ended rather than left
                // waiting.
                if (GuideManager.CheckGuideRuning())
                {
                    if (GuideManager.sGuideManager.CheckGuideStep(GuideType.Guide_DiaoWen, 10))
                        GuideManager.sGuideManager.SetGuideOver();
                }
            }

        }
        else if (id == -501)
        {
            glyphs.C0501_GlyphsApartRespMessage Message = (glyphs.C0501_GlyphsApartRespMessage)Obj.Obj;
            if (Message.result == 1)
            {
                // The removed glyph is m_RaltavioGlyphs, from the hero currently shown in the hero
                // UI.
                RaltavioHeroInfoItem pInfo = RaltavioGlobal.GetSingleton().GetHeroInfoById(HeroUIData.s_HeroInfo.m_CaseID);
                pInfo.RemoveGlyphs(HeroGlyphsUIRoot.m_RaltavioGlyphs);
            }
            else
            {
                UIManager.Instance().ShowErrorUI(Message.info);
            }
        }
        else if (id == -502)
        {
            glyphs.C0502_GlyphsDestoryRespMessage Message = (glyphs.C0502_GlyphsDestoryRespMessage)Obj.Obj;
            if (Message.result == 1)
            {
                RaltavioHeroInfoItem pInfo = RaltavioGlobal.GetSingleton().GetHeroInfoById(HeroUIData.s_HeroInfo.m_CaseID);
                pInfo.RemoveGlyphs(HeroGlyphsUIRoot.m_RaltavioGlyphs);
                HeroGlyphsUIRoot.src_Glyphs.RefreshView(pInfo, false);
            }
            else
            {
                UIManager.Instance().ShowErrorUI(Message.info);
            }
        }
        else if (id == -503)
        {
            glyphs.C0503_GlyphsStrengRespMessage Message = (glyphs.C0503_GlyphsStrengRespMessage)Obj.Obj;

            // The glyph is synced from the message before the result is checked, so failed
            // attempts also update its state.
            HeroGlyphsUIRoot.m_RaltavioGlyphs.Sync_503(Message);
            if (Message.result == 1)
            {
                HeroGlyphsUIRoot.src_GlyphsIntensify.RefreshView(true);
                // For a one-key strengthen, a summary dialog lists the reached level and the total
                // cost: stone count and money per level times Message.num. For example, stoneNum 3
                // with num 4 shows 12 stones.
                if (MessageSendManager.Instance().isOnekey)
                {
                    //提升数
                    int add = Message.num;
                    //消耗水晶数, 铜币数
                    goods_glyphs_strength sConfig = goods_glyphsConfigManager.GetSingleton().GetStrength(HeroGlyphsUIRoot.m_RaltavioGlyphs.StrengLevel);
                    // Close removes itself from clickEvent when clicked, so the handler fires once
                    // for this dialog.
                    ConfirmationUI.sConfirmationUI.clickEvent += Close;
                    ConfirmationUI.sConfirmationUI.Show(ConfirmationType.OK, TextIndex.MESSAGEHANDLE_1359_0 + HeroGlyphsUIRoot.m_RaltavioGlyphs.StrengLevel
                        + TextIndex.MESSAGEHANDLE_1359_1 + (sConfig.stoneNum * add) + TextIndex.MESSAGEHANDLE_1359_2 + (sConfig.consumeGameMoney * add));
                }
                if (GuideManager.CheckGuideRuning())
                {
                    if (GuideManager.sGuideManager.CheckGuideStep(GuideType.Guide_DiaoWen, 15))
                        GuideManager.sGuideManager.Next();
                }
            }
            else
            {
                HeroGlyphsUIRoot.src_GlyphsIntensify.RefreshView(false);
                if (MessageSendManager.Instance().isOnekey)
                {
                    string repText = TextIndex.MESSAGEHANDLE_1374_0;
                    goods_glyphs_strength nextsConfig = goods_glyphsConfigManager.GetSingleton().GetStrength(HeroGlyphsUIRoot.m_RaltavioGlyphs.StrengLevel + 1);
                    goods_base goods = DataManager.Instance().GetGoodsFromID(nextsConfig.stoneId);
                    if (goods == null || (goods != null && goods.countNumber < nextsConfig.stoneNum))
                        repText = TextIndex.MESSAGEHANDLE_1379_0;
                    repText = Message.info;
                    ConfirmationUI.sConfirmationUI.clickEvent += Close;
                    //提示数
                    int add = Message.num;
                    // The dialog text starts with the server's info string, followed by the number
                    // of levels gained.
                    ConfirmationUI.sConfirmationUI.Show(ConfirmationType.OK, repText
                        + TextIndex.MESSAGEHANDLE_1382_0 + add + TextIndex.MESSAGEHANDLE_1382_1);
                }
                if (GuideManager.CheckGuideRuning())
                {
                    if (GuideManager.sGuideManager.CheckGuideStep(GuideType.Guide_DiaoWen, 15))
                        GuideManager.sGuideManager.SetGuideOver();
                }
            }
            // The one-key flag is cleared whatever the result, so the next response is treated as
            // a single strengthen unless it is set again.
            MessageSendManager.Instance().isOnekey = false;
        }
        else if (id == -550)
        {
            arena.C0550_ArenaPanelRespMessage Message = (arena.C0550_ArenaPanelRespMessage)Obj.Obj;

            if (Message.result == 1)
            {
                // Panel failure also ends any running guide, since the arena UI will not open.
                ArenaUIData.Instance().RefreshAnena(Message);
            }
            else
            {
                UIManager.Instance().ShowErrorUI(Message.info);
                if (GuideManager.CheckGuideRuning())
                {
                    GuideManager.sGuideManager.SetGuideOver();
                }
            }
        }
        else if (id == -551)
        {
            arena.C0551_ArenaRefreshRespMessage Message = (arena.C0551_ArenaRefreshRespMessage)Obj.Obj;

            if (Message.result == 1)
            {
                ArenaUIData.Instance().RefreshPlayer(Message);
            }
            else
            {
                UIManager.Instance().ShowErrorUI(Message.info);
            }
        }
        else if (id == -552)
        {
            arena.C0552_ArenaChangeLineupRespMessage Message = (arena.C0552_ArenaChangeLineupRespMessage)Obj.Obj;

            if (Message.result == 1)
            {
                // Each defence line-up hero is copied into the matching CHALLENGE slot by index,
                // and -1 marks slots whose hero is unknown.
                for (int i = 0; i < ArenaUIData.s_DefenceLineUps.Count; i++)
                {
                    LevelSelectData pHero = LevelSelectDataManager.Instance().GetLevelSelectDatabyCaseID(ArenaUIData.s_DefenceLineUps[i]);
                    if (pHero != null)
                    {
                        LevelSelectDataManager.m_LineUpData[(int)LINE_UP_FUNCTION.CHALLENGE][i] = pHero.m_CaseID;
                    }
                    else
                    {
                        LevelSelectDataManager.m_LineUpData[(int)LINE_UP_FUNCTION.CHALLENGE][i] = -1;
                    }
                }
                ArenaUIData.Instance().SetFlag(ArenaUIData.RESETAREAN);

                // The line-up UI is closed through its own close handler, and the new combat value
                // becomes the shown score.
                ArenaUIData.s_LevelUI.OnClickCloseButton(null, false);

                ArenaUIData.s_MyScore = Message.combat;

            }
            else
            {
                UIManager.Instance().ShowErrorUI(Message.info);
            }
        }
        else if (id == -553)
        {
            arena.C0553_ArenaBattleRecordRespMessage Message = (arena.C0553_ArenaBattleRecordRespMessage)Obj.Obj;

            // eventType 1 goes to the arena record view. Every other value is treated as a PVP
            // record.
            if (Message.eventType == 1)
            {
                ArenaUIData.Instance().RefreshRecord(Message);
            }
            else
            {
                PvpUIData.Instance().ParsePvpUIMsg(PVPUIMSG.OPENRECORD, Obj);
            }
        }
        else if (id == -554)
        {
            arena.C0554_ArenaBattleStartRespMessage Message = (arena.C0554_ArenaBattleStartRespMessage)Obj.Obj;

            if (Message.result == 1)
            {
                // Battle start hides the current rank display and refreshes the player's own data.
                ArenaUIData.Instance().SetFlag(ArenaUIData.HIDENCURRANK);

                ArenaUIData.Instance().RefreshMySelftData(Message);
            }
            else
            {

                PopMsgData.Instance().ShowPopMsg(Message.info, null, 1);
            }
        }
        else if (id == -555)
        {
            arena.C0555_ArenaBattleEndRespMessage Message = (arena.C0555_ArenaBattleEndRespMessage)Obj.Obj;

            if (Message.result == 1)
            {
                // Arena battles give no experience or gold here, so the shared reward fields are
                // set to the same zero defaults SetAwardItems starts from.
                BattleManager.s_BattleExp = 0;
                BattleManager.s_ExpType = (int)BattleAddType.EN_HeroExp;
                BattleManager.s_BattleExp2 = 0;
                BattleManager.s_BattleGold = 0;
                BattleManager.s_BattleGoldType = 5;

                // The previous rank is saved before the new one is stored, so the result screen
                // can show the change.
                ArenaUIData.s_MyRankBefore = ArenaUIData.s_MyRank;
                ArenaUIData.s_MyRank = Message.curRank;
                ArenaUIData.s_RankRewards = Message.awardGoldMoney;
                ArenaUIData.s_ArenaRecordId = Message.videoId;
                ArenaUIData.s_ArenaRecordEnemyName = Message.rivalName;

                BattleManager.Instance().GetCurBattle().m_BattleFlag = 1;
                // Actors in the six slots that pass CheckFlag(AF.Fight) keep their experience, get
                // their level-up flag cleared, and their experience display recomputed.
                for (int i = 0; i < 6; i++)
                {
                    ActorControler pActor = Battle.s_ActorControlers[i];
                    if (pActor.GetRealInfo() != null && pActor.CheckFlag(AF.Fight))
                    {
                        int localExp = pActor.GetRealInfo().m_Exp;
                        int localLvl = pActor.GetRealInfo().GetLevel();
                        pActor.GetRealInfo().m_Exp = localExp;
                        pActor.GetRealInfo().m_IsLevelUp = false;
                        pActor.GetRealInfo().GetExpre2();
                    }
                }
            }
            else
            {
                UIManager.Instance().ShowErrorUI(Message.info);
            }
        }
        else if (id == -556)//重置挑战时间
        {
            arena.C0556_ArenaResetDareNumRespMessage Message = (arena.C0556_ArenaResetDareNumRespMessage)Obj.Obj;

            if (Message.result == 1)
            {
                // Both the free count and the level limit are set from lastDareNum.
                ArenaUIData.s_FreeTime = Message.lastDareNum;
                ArenaUIData.s_LevelLimit = Message.lastDareNum;
                ArenaUIData.Instance().SetFlag(ArenaUIData.NCTIME);
                ArenaUIData.Instance().SetFlag(ArenaUIData.SYSTEM, 0);
                ArenaUIData.Instance().SetFlag(ArenaUIData.OPENRESET);
            }
            else
            {
                UIManager.Instance().ShowErrorUI(Message.info);
            }
        }
        else if (id == -558)
        {
            arena.C0558_ArenaResetDareCdRespMessage Message = (arena.C0558_ArenaResetDareCdRespMessage)Obj.Obj;

            if (Message.result == 1)
            {
                // Clearing the cooldown flags the system display and the next challenge.
                ArenaUIData.Instance().SetFlag(ArenaUIData.SYSTEM);
                ArenaUIData.Instance().SetFlag(ArenaUIData.NEXT);
            }
            else
            {
                UIManager.Instance().ShowErrorUI(Message.info);
            }
        }
        else if (id == -559)
        {
            arena.C0559_ArenaVideoRespMessage Message = (arena.C0559_ArenaVideoRespMessage)Obj.Obj;

            ArenaUIData.Instance().RefreshVideo(Message);
        }
        else if (id == -560)
        {
            arena.C0560_BattleVideoShareRespMessage Message = (arena.C0560_BattleVideoShareRespMessage)Obj.Obj;

            if (Message.result == 1)
            {
                // A shared replay is posted as the player's own chat entry, using the video info
                // as content and passing the video id and record type.
                ChatUIData.s_SendInfoResult = Message.result;
                ChatUIData.s_sendErrorInfo = Message.info;

                ChatUIData.s_OwnContent = Message.videoInfo;

                UIManager.Instance().ShowErrorTextUI(TextIndex.MESSAGEHANDLE_1562_0);
                ChatUIData.Instance.InstantiateOwnInfo(null, Message.videoId, Message.recordType);
            }
            else
            {
                UIManager.Instance().ShowErrorUI(Message.info);
            }
        }
        else if (id == -561)
        {
            // Replay comments, comment lists and likes are parsed entirely by BattleRecordManager.
            BattleRecordManager.Instance().ParseVedioText(Obj);
        }
        else if (id == -562)
        {
            BattleRecordManager.Instance().ParseGetVedioText(Obj);
        }
        else if (id == -563)
        {
            BattleRecordManager.Instance().ParseDianZan(Obj);
        }
        else if (id == -564)
        {
            arena.C0564_ArenaScorePanelRespMessage Message = (arena.C0564_ArenaScorePanelRespMessage)Obj.Obj;

            // Each arena score, reward and worship response is forwarded whole to ArenaUIData.
            // Failures show the server's error text.
            ArenaUIData.Instance().RefreshArenaScore(Message);
        }
        else if (id == -565)
        {
            arena.C0565_ArenaScoreAwardRespMessage Message = (arena.C0565_ArenaScoreAwardRespMessage)Obj.Obj;

            if (Message.result == 1)
            {
                ArenaUIData.Instance().RefreshArenaScoreGet(Message);
            }
            else
            {
                UIManager.Instance().ShowErrorUI(Message.info);
            }
        }
        else if (id == -566)
        {
            arena.C0566_ArenaBestRankAwardPanelRespMessage Message = (arena.C0566_ArenaBestRankAwardPanelRespMessage)Obj.Obj;

            ArenaUIData.Instance().RefreshArenaRewards(Message);
        }
        else if (id == -567)
        {
            arena.C0567_ArenaBestRankRewardRespMessage Message = (arena.C0567_ArenaBestRankRewardRespMessage)Obj.Obj;

            if (Message.result == 1)
            {
                ArenaUIData.Instance().RefreshArenaGetRewards(Message);
            }
            else
            {
                UIManager.Instance().ShowErrorUI(Message.info);
            }
        }
        else if (id == -568)
        {
            arena.C0568_ArenaWorshipPanelRespMessage Message = (arena.C0568_ArenaWorshipPanelRespMessage)Obj.Obj;

            if (Message.result == 1)
            {
                ArenaUIData.Instance().RefreshPrayGodPanel(Message);
            }
            else
            {
                UIManager.Instance().ShowErrorUI(Message.info);
            }
        }
        else if (id == -569)
        {
            arena.C0569_ArenaWorshipExecRespMessage Message = (arena.C0569_ArenaWorshipExecRespMessage)Obj.Obj;

            if (Message.result == 1)
            {
                ArenaUIData.Instance().RefreshPrayGodGet(Message);
            }
            else
            {
                UIManager.Instance().ShowErrorUI(Message.info);
            }
        }
    }

    /// <summary>
    /// Handles ids 600 to 699: card draws and their free timers, fog map and air-ship exploration,
    /// resource points and their loot and revenge battles.
    /// </summary>
    private void ConfigMix600ToMax700Message(int id, MessageObject Obj)
    {
        if (id == -600)
        {
            drawcard.C0600_DrawCardDrawRespMessage Message = (drawcard.C0600_DrawCardDrawRespMessage)Obj.Obj;
            if (Message.result == 1)
            {
                // moduleType 3 refreshes the shop's equipment box, and 2 does no altar work. Any
                // other module fills the altar's result list, starts its animations, moves the
                // building list to layer 23, and requests the draw info again with proto 601.
                if (Message.moduleType == 3)
                {
                    ShopUIData.Instance().RefreshEquipBox(Message);
                }
                else if (Message.moduleType != 2)
                {

                    AltarUIData.Instance().itemList.Clear();
                    for (int i = 0; i < Message.itemList.Count; i++)
                    {
                        AltarUIData.Instance().itemList.Add(Message.itemList[i]);
                    }
                    AltarUIData.Instance().SetFlag(AltarUIData.BEGIN_TALK);
                    AltarUIData.Instance().SetFlag(AltarUIData.BEGIN);
                    MainUIData.Instance().ChangeLayer(BuildingListUI.sBuilding.gameObject, 23);
                    AltarUIData.Instance().SetFlag(AltarUIData.REFRASHONLY);
                    MessageSendManager.Instance().Send601Proto();
                }
                // The guide at step 6 of Guide_NewGuide19 advances on any successful draw, and a
                // failed draw ends any running guide.
                if (GuideManager.CheckGuideRuning())
                {
                    if (GuideManager.sGuideManager.CheckGuideStep(GuideType.Guide_NewGuide19, 6))
                    {
                        GuideManager.sGuideManager.Next();
                    }
                }
            }
            else
            {
                UIManager.Instance().ShowErrorUI(Message.info);
                if (GuideManager.CheckGuideRuning())
                {
                    GuideManager.sGuideManager.SetGuideOver();
                }
            }
        }
        else if (id == -601)
        {
            drawcard.C0601_DrawCardInfoRespMessage Message = (drawcard.C0601_DrawCardInfoRespMessage)Obj.Obj;

            // The altar base data is created on first use before the card entries are read.
            if (AltarManager.Instance().mAltarBase == null)
            {
                AltarManager.Instance().mAltarBase = new AltarData();
            }

            List<common.DrawCardInfoItem> cardInfos = Message.cardInfoItems;

            for (int i = 0; i < cardInfos.Count; i++)
            {
                // NORMAL entries set the normal free cooldown, used free count, daily free limit
                // and gold costs. HEROIC entries set the heroic cooldown, diamond costs, draws
                // until a hero and remaining heroic free draws. Any other id is taken as a
                // limited-time card.
                if (cardInfos[i].id == (int)ALTAR_TYPE.NORMAL)
                {
                    BuildFunctionPanel.sNormalFreeCD = cardInfos[i].cdTime / 1000;
                    AltarUIData.Instance().normalCount = cardInfos[i].curFreeNum;
                    AltarManager.Instance().mAltarBase.mFreeCounts = (int)cardInfos[i].dayFreeNum;
                    AltarManager.Instance().mAltarBase.mGoldOneComuse = cardInfos[i].oneAttrValue;
                    AltarManager.Instance().mAltarBase.mGoldTenComuse = cardInfos[i].tenAttrValue;

                    AltarUIData.Instance().goldID = (int)cardInfos[i].id;
                }
                else if (cardInfos[i].id == (int)ALTAR_TYPE.HEROIC)
                {
                    BuildFunctionPanel.sHeroicFreeCD = cardInfos[i].cdTime / 1000;

                    AltarManager.Instance().mAltarBase.mDiamondOneComuse = cardInfos[i].oneAttrValue;
                    AltarManager.Instance().mAltarBase.mDiamondTenComuse = cardInfos[i].tenAttrValue;
                    AltarManager.Instance().mAltarBase.mToHeroCount = (int)cardInfos[i].timesToDrawHero;
                    // Remaining heroic free draws is the daily limit minus the used count. For
                    // example, 3 per day with 1 used leaves 2.
                    BuildFunctionPanel.sHeroCount = (int)(cardInfos[i].dayFreeNum - cardInfos[i].curFreeNum);
                    AltarUIData.Instance().diamondID = (int)cardInfos[i].id;
                }
                else
                {
                    AltarUIData.Instance().mLimitEndTime = cardInfos[i].cdTime / 1000;
                    AltarUIData.Instance().mLimitData = cardInfos[i];
                }
            }
            // With exactly two entries, any limited-time card from earlier is dropped.
            if (cardInfos.Count == 2)
            {
                AltarUIData.Instance().mLimitData = null;
            }

            if (AltarManager.Instance().mAltarBase == null)
            {
                AltarManager.Instance().mAltarBase = new AltarData();
            }

            // When the used normal count equals the daily limit, the normal cooldown is set to -1,
            // a value that no longer counts down.
            if (AltarUIData.Instance().normalCount == AltarManager.Instance().mAltarBase.mFreeCounts)
            {
                BuildFunctionPanel.sNormalFreeCD = -1;
            }
            // The card function is closed only when normal draws are on cooldown or used up, and
            // heroic draws are on cooldown or have none left.
            if (BuildFunctionPanel.sNormalFreeCD > 0 || AltarUIData.Instance().normalCount == AltarManager.Instance().mAltarBase.mFreeCounts)
            {
                if ((BuildFunctionPanel.sHeroicFreeCD > 0 || BuildFunctionPanel.sHeroCount <= 0) && BuildFunctionPanel._instance != null)
                {
                    BuildFunctionPanel._instance.CloseCardFunction();
                }
            }

            // Free normal draws left is the limit minus the used count. For example, a limit of 5
            // with 3 used gives 2.
            BuildFunctionPanel.sFreeCount = AltarManager.Instance().mAltarBase.mFreeCounts - AltarUIData.Instance().normalCount;
            AltarUIData.Instance().SetFlag(AltarUIData.INIT);
        }
        else if (id == -602)
        {
            drawcard.C0602_DrawCardFreeTimeRespMessage message = (drawcard.C0602_DrawCardFreeTimeRespMessage)Obj.Obj;
            List<drawcard.DrawCardCdItem> items = message.cdItems;
            for (int i = 0; i < items.Count; i++)
            {
                if (items[i].attrType == (int)CurrencyType.STR_GOLD_HAND)
                {
                    // A cooldown of 0 or less becomes -1 so it is not shown as counting down.
                    // Positive values are divided by 1000, for example 12000 becomes 12.
                    if (items[i].cdTime <= 0)
                    {
                        BuildFunctionPanel.sNormalFreeCD = -1;
                    }
                    else
                    {
                        BuildFunctionPanel.sNormalFreeCD = items[i].cdTime / 1000;
                    }
                    BuildFunctionPanel.sFreeCount = (int)items[i].surplusFreeNum;
                }
                else if (items[i].attrType == (int)CurrencyType.STR_DIAMOND_RETAIN)
                {
                    BuildFunctionPanel.sHeroicFreeCD = items[i].cdTime / 1000;
                    BuildFunctionPanel.sHeroCount = (int)items[i].surplusFreeNum;
                }
            }
        }
        else if (id == -650)//雾地图信息
        {
            fog.C0650_MapInfoRespMessage Message = (fog.C0650_MapInfoRespMessage)Obj.Obj;
            // The whole fog map message is handed to MapSystem.
            MapSystem.RefreshMapInfo(Message);
        }
        else if (id == -651)
        {
            fog.C0651_MapOpenFogStartRespMessage Message = (fog.C0651_MapOpenFogStartRespMessage)Obj.Obj;

            if (Message.result == 1)
            {
                // The air-ship start is applied first, then the guide at step 8 of
                // Guide_NewGuide13 advances. Failure at that step ends the guide.
                MapSystem.RefreshAirShipBegin(Message);
                if (GuideManager.CheckGuideRuning())
                {
                    if (GuideManager.sGuideManager.CheckGuideStep(GuideType.Guide_NewGuide13, 8))
                    {
                        GuideManager.sGuideManager.Next();
                    }
                }
            }
            else
            {
                UIManager.Instance().ShowErrorUI(Message.info);

                if (GuideManager.CheckGuideRuning())
                {
                    if (GuideManager.sGuideManager.CheckGuideStep(GuideType.Guide_NewGuide13, 8))
                    {
                        GuideManager.sGuideManager.SetGuideOver();
                    }
                }
            }
        }
        else if (id == -652)
        {
            fog.C0652_MapOpenFogEndRespMessage Message = (fog.C0652_MapOpenFogEndRespMessage)Obj.Obj;

            if (Message.result == 1)
            {
                MapSystem.RefreshAirShipEnd(Message);
            }
            else
            {
                UIManager.Instance().ShowErrorUI(Message.info);
            }
        }
        else if (id == -653)
        {
            fog.C0653_MapFogAutoOpenRespMessage Message = (fog.C0653_MapFogAutoOpenRespMessage)Obj.Obj;

            MapSystem.RefreshAutoOpoen(Message);

        }
        else if (id == -654)
        {
            fog.C0654_MapOpenBoxRespMessage Message24 = (fog.C0654_MapOpenBoxRespMessage)Obj.Obj;

            if (Message24.result == 1)
            {
                MapSystem.RefreshOponBox(Message24);
            }
            else
            {
                UIManager.Instance().ShowErrorUI(Message24.info);
            }
        }
        else if (id == -656)
        {
            fog.C0656_MapHintRespMessage Message = (fog.C0656_MapHintRespMessage)Obj.Obj;

            // Each map reminder type starts the matching main UI counter with the remaining time.
            // Resource reach and resource get also pass the output type and value, and the others
            // pass -1 and 0.
            switch (Message.type)
            {
                case (int)MapRemindType.MRT_FOG_OPEN:
                    MainUITimeCounter.AddTimeCounter(TimeCounterType.TCT_OPEN_FOG, Message.openRemainTime, -1, 0);
                    break;
                case (int)MapRemindType.MRT_RES_REACH:
                    MainUITimeCounter.AddTimeCounter(TimeCounterType.TCT_RES_REACH, Message.openRemainTime, Message.outputAttrItem.attriType, Message.outputAttrItem.attriValue);
                    break;
                case (int)MapRemindType.MRT_RES_GET:
                    MainUITimeCounter.AddTimeCounter(TimeCounterType.TCT_RES_GET, Message.openRemainTime, Message.outputAttrItem.attriType, Message.outputAttrItem.attriValue);
                    break;
                case (int)MapRemindType.MRT_RES_ATTACK:
                    MainUITimeCounter.AddTimeCounter(TimeCounterType.TCT_RES_ATTACK, Message.openRemainTime, -1, 0);
                    break;
                case (int)MapRemindType.MRT_ATTACKED:
                    MainUITimeCounter.AddTimeCounter(TimeCounterType.TCT_ATTACKED, Message.openRemainTime, -1, 0);
                    break;
            }
        }
        else if (id == -657)
        {
        }
        else if (id == -658)//资源采集点
        {
            fog.C0658_MapEventUpdateRespMessage Message = (fog.C0658_MapEventUpdateRespMessage)Obj.Obj;
            // Every updated map event is stored as resource point info. Events of type 6 with shop
            // time left also start the random shop counter and animation.
            foreach (fog.MapEventItem item in Message.eventItemList)
            {
                ResLootUIData.SetResPointInfo(item);
                if (item.type == 6 && item.randShopSurplusTime > 0)
                {
                    LevelUIData.ShopTotalTime = item.randShopSurplusTime;
                    LevelUIData.Instance().SetFlag(LevelUIData.ANIM, 1);
                    MainUITimeCounter.AddTimeCounter(TimeCounterType.TCT_SHOP, 0, -1, 0);
                    // Guide 25 is opened only when its recorded step is 0 and the role is at level
                    // 14 or higher.
                    if (GuideManager.sGuideMark.GetStep((int)GuideType.GUide_NewGuide25, false) == 0
                        && HeroData.s_heroData.m_Level >= 14)
                    {
                        GuideManager.SetGuideOpen(GuideType.GUide_NewGuide25);
                    }
                }
            }
        }
        else if (id == -659)
        {
            fog.C0659_MapResReapRespMessage Message = (fog.C0659_MapResReapRespMessage)Obj.Obj;

            if (Message.result == 1)
            {
                ResLootUIData.RefreshResLootGet(Message);
            }
            else
            {
                UIManager.Instance().ShowErrorUI(Message.info);
            }
        }
        else if (id == -675)
        {
            resloot.C0675_ResPointLootStartRespMessage Message = (resloot.C0675_ResPointLootStartRespMessage)Obj.Obj;

            if (Message.result == 1)
            {
                // Before the fight, s_bRecord is false. For player-owned points it turns true
                // after the player line-up is rebuilt from the rival data, while NPC points keep
                // it false.
                ResLootUIData.Instance().SetFlag(ResLootUIData.HIDEREVENGEINFO);

                ResLootUIData.s_bRecord = false;
                if (!ResLootUIData.IsNpcRes())
                {
                    ResLootUIData.ClearPlayerLineUp();
                    ResLootUIData.RefreshPlayerLineUp(Message.rivalItem);
                    ResLootUIData.s_bRecord = true;
                }
            }
            else
            {
                UIManager.Instance().ShowErrorUI(Message.info);
            }

        }
        else if (id == -676)
        {
            resloot.C0676_ResPointRefreshRivalRespMessage Message = (resloot.C0676_ResPointRefreshRivalRespMessage)Obj.Obj;
            if (Message.result == 1)
            {
                ResLootUIData.RefreshResLootRefresh(Message);
            }
            else
            {
                UIManager.Instance().ShowErrorUI(Message.info);
            }
        }
        else if (id == -679)
        {
            resloot.C0679_ResPointInfoRespMessage Message = (resloot.C0679_ResPointInfoRespMessage)Obj.Obj;
            if (Message.result == 1)
            {
                ResLootUIData.RefrehResLootInfo(Message);
            }
            else
            {
                UIManager.Instance().ShowErrorUI(Message.info);
            }
        }
        else if (id == -680)
        {
            resloot.C0680_ResPointLootEndRespMessage Message = (resloot.C0680_ResPointLootEndRespMessage)Obj.Obj;

            if (Message.result == 1)
            {
                // Experience fields are zeroed and the goods list is guaranteed to exist and be
                // empty before the loot income is read.
                BattleManager.s_BattleExp = 0;
                BattleManager.s_BattleExp2 = 0;

                if (BattleUIData.s_BattleGoods == null)
                {
                    BattleUIData.s_BattleGoods = new List<common.GoodsItem>();
                }
                BattleUIData.s_BattleGoods.Clear();

                SetAwardItems(Message.lootIncome);


                // Extra rewards are added only when the event has a map building whose resource
                // point is in state 0.
                if (DataManager.s_pMapBuild[Message.resPointItem.eventId] != null)
                {
                    Res_Loot_Info mBase = ((map_world_build)DataManager.s_pMapBuild[Message.resPointItem.eventId]).resPoint;
                    if (mBase != null && mBase.state == 0)
                    {
                        Res_Point pResPoint = ResLootUIData.GetResPointFromeEvent(Message.resPointItem.eventId);

                        if (pResPoint != null)
                        {
                            // goodsId and goodsNum are parallel arrays read by the same index, and
                            // ids of 0 or less are skipped.
                            for (int i = 0; i < pResPoint.goodsId.Length; i++)
                            {
                                if (pResPoint.goodsId[i] > 0)
                                {
                                    common.GoodsItem pItem = new common.GoodsItem();
                                    pItem.goodsId = pResPoint.goodsId[i];
                                    pItem.num = pResPoint.goodsNum[i];
                                    BattleUIData.s_BattleGoods.Add(pItem);
                                }
                            }

                            for (int i = 0; i < pResPoint.attriType.Length; i++)
                            {
                                if (pResPoint.attriType[i] > 0)
                                {
                                    // EXP sets battle experience, the gold currency sets battle
                                    // gold, and any other type becomes the exp type with its
                                    // value. When several attribute entries exist, later ones
                                    // overwrite earlier ones.
                                    switch (pResPoint.attriType[i])
                                    {
                                        case (int)CurrencyType.EXP:
                                            BattleManager.s_BattleExp2 = 1;
                                            BattleManager.s_BattleExp = pResPoint.attriValue[i];	//exp
                                            break;
                                        case (int)CurrencyType.STR_GOLD_HAND:
                                            BattleManager.s_BattleGold = pResPoint.attriValue[i];	//gold  exp
                                            break;
                                        default:
                                            BattleManager.s_BattleExp2 = 0;
                                            BattleManager.s_ExpType = pResPoint.attriType[i];
                                            BattleManager.s_BattleExp = pResPoint.attriValue[i];	//exp
                                            break;
                                    }
                                }
                            }
                        }
                    }
                }

                // The battle is flagged as ended before the loot fight result is shown.
                BattleManager.Instance().GetCurBattle().m_BattleFlag = 1;
                ResLootUIData.RefreshResLootFight(Message);
            }
            else
            {
                UIManager.Instance().ShowErrorUI(Message.info, Color.white, Error_TYPE.Error_In_Battle);
            }
        }
        else if (id == -681)
        {
            resloot.C0681_ResPointOutputInfoRespMessage Message = (resloot.C0681_ResPointOutputInfoRespMessage)Obj.Obj;
            ResLootUIData.RefreshAllResPointState(Message);
        }
        else if (id == -682)
        {
            resloot.C0682_ResLootChangeLineupRespMessage Message = (resloot.C0682_ResLootChangeLineupRespMessage)Obj.Obj;

            if (Message.result == 1)
            {
                ResLootUIData.RefrehResLootChange(Message);
            }
            else
            {
                UIManager.Instance().ShowErrorUI(Message.info);
            }
        }
        else if (id == -683)
        {
            resloot.C0683_ResLootRevengeStartRespMessage Message = (resloot.C0683_ResLootRevengeStartRespMessage)Obj.Obj;

            if (Message.result == 1)
            {
                // Revenge start switches the level UI to revenge mode and rebuilds the rival
                // line-up for recording.
                LevelUIData.Instance().SetFlag(LevelUIData.MAP_ROB_REVENGE, 1);
                ResLootUIData.s_bRecord = true;
                ResLootUIData.ClearPlayerLineUp();
                ResLootUIData.RefreshPlayerLineUp(Message.rivalItem);
            }
            else
            {
                UIManager.Instance().ShowErrorUI(Message.info);
            }
        }
        else if (id == -684)
        {
            resloot.C0684_ResLootRevengeEndRespMessage Message = (resloot.C0684_ResLootRevengeEndRespMessage)Obj.Obj;

            if (Message.result == 1)
            {
                BattleManager.Instance().GetCurBattle().m_BattleFlag = 1;

                BattleManager.s_BattleExp = 0;
                BattleManager.s_BattleExp2 = 0;

                // After reading the loot income, the player-win view is shown only when the combat
                // result is not NONE.
                SetAwardItems(Message.lootResItems);

                if (Message.lootResult != (int)COMBAT_RESULT.NONE)
                {
                    ResLootUIData.RefreshResLootPlayerWin();
                }
            }
            else
            {
                UIManager.Instance().ShowErrorUI(Message.info);
            }
        }
        else if (id == -685)
        {
            resloot.C0685_ResPointEnterRespMessage Message = (resloot.C0685_ResPointEnterRespMessage)Obj.Obj;

            if (Message.result == 1)
            {
                // Entering a resource point marks the city UI as showing another player's city.
                CityUI.sCityUI.mInOtherCity = true;
                ResLootUIData.RefreshResLootPlayerWin(Message);
            }
            else
            {
                UIManager.Instance().ShowErrorUI(Message.info);
            }
        }
        else if (id == -686)
        {
            resloot.C0686_ResLootBattleRecordRespMessage Message = (resloot.C0686_ResLootBattleRecordRespMessage)Obj.Obj;
            ResLootUIData.RefreshEventRecord(Message);
        }
        else if (id == -687)
        {
            resloot.C0687_ResLootHeroLineupRespMessage Message = (resloot.C0687_ResLootHeroLineupRespMessage)Obj.Obj;
            // The defence player list is rebuilt from the message's line-up ids.
            ResLootUIData.s_DefencePlayers.Clear();
            foreach (int item in Message.lineup)
            {
                ResLootUIData.s_DefencePlayers.Add(item);
            }


        }
    }

    /// <summary>
    /// Handles ids 700 to 799: mail lists, reads and attachments, and shop listing, buying,
    /// refreshing and equipment boxes.
    /// </summary>
    private void ConfigMix700ToMax800Message(int id, MessageObject Obj)
    {
        if (id == -700)
        {
            mail.C0700_MailListRespMessage Message = (mail.C0700_MailListRespMessage)Obj.Obj;

            if (Message.result == 1)
            {
                PostboxUIData.Instance().RefrehMailList(Message);
            }
            else
            {
                UIManager.Instance().ShowErrorUI(Message.info);
            }
        }
        else if (id == -701)
        {
            mail.C0701_MailReadRespMessage Message = (mail.C0701_MailReadRespMessage)Obj.Obj;

            if (Message.result == 1)
            {
                // The mailbox is flagged for refresh on both success and failure, so it redraws
                // from whatever state the server kept.
                PostboxUIData.Instance().SetFlag(PostboxUIData.REFRESH);
            }
            else
            {
                UIManager.Instance().ShowErrorUI(Message.info);
                PostboxUIData.Instance().SetFlag(PostboxUIData.REFRESH);
            }
        }
        else if (id == -702)
        {
            mail.C0702_MailGetAttachmentRespMessage Message = (mail.C0702_MailGetAttachmentRespMessage)Obj.Obj;

            if (Message.result == 1)
            {
                PostboxUIData.Instance().SetFlag(PostboxUIData.REFRESH);
            }
            else
            {
                UIManager.Instance().ShowErrorUI(Message.info);
                PostboxUIData.Instance().SetFlag(PostboxUIData.REFRESH);
            }
        }
        else if (id == -703)
        {
            mail.C0703_MailNewRespMessage Message = (mail.C0703_MailNewRespMessage)Obj.Obj;
        }
        else if (id == -704)
        {
            mail.C0704_MailReadOneKeyRespMessage Message = (mail.C0704_MailReadOneKeyRespMessage)Obj.Obj;

            if (Message.result == 1)
            {
                PostboxUIData.Instance().RefreshOneKey(Message);
            }
            else
            {
                UIManager.Instance().ShowErrorUI(Message.info);
            }
        }
        else if (id == -750)
        {
            shop.C0750_ShopDetailRespMessage Message = (shop.C0750_ShopDetailRespMessage)Obj.Obj;
            // A new shop detail resets the window position and redraws the goods. The guide at
            // step 3 of Guide_NewGuide19 advances.
            ShopUIData.Instance().SetGoodsList(Message);
            ShopUIData.m_ResetWindow = true;
            ShopUIData.Instance().SetFlag(ShopUIData.SHOP_FRASH);

            if (GuideManager.CheckGuideRuning())
            {
                if (GuideManager.sGuideManager.CheckGuideStep(GuideType.Guide_NewGuide19, 3))
                {
                    GuideManager.sGuideManager.Next();
                }
            }
        }
        else if (id == -751)
        {
            shop.C0751_ShopBuyRespMessage Message = (shop.C0751_ShopBuyRespMessage)Obj.Obj;

            if (Message.result == 1)
            {
                ShopUIData.m_ResetWindow = false;
                ShopUIData.Instance().SetFlag(ShopUIData.BUY_GOOD);
                // The buy flag is set on success and on failure. Only shops other than EQUIP mark
                // the bought goods as sold out and redraw.
                if (ShopUIData.m_nShopType != (int)ShopType.EQUIP)
                {
                    ShopUIData.Instance().SetBuyGoodsOut();
                    ShopUIData.Instance().SetFlag(ShopUIData.SHOP_FRASH);
                }
            }
            else
            {
                UIManager.Instance().ShowErrorUI(Message.info);
                ShopUIData.Instance().SetFlag(ShopUIData.BUY_GOOD);
            }
        }
        else if (id == -752)
        {
            shop.C0752_ShopRefreshRespMessage Message = (shop.C0752_ShopRefreshRespMessage)Obj.Obj;

            if (Message.result == 1)
            {
                // A refresh replaces the goods and redraws. The CHANGE_ITEM flag is set on failure
                // too, so the refresh button recovers.
                ShopUIData.Instance().SetGoodsListRefresh(Message);
                ShopUIData.m_ResetWindow = true;
                ShopUIData.Instance().SetFlag(ShopUIData.SHOP_FRASH);
                ShopUIData.Instance().SetFlag(ShopUIData.CHANGE_ITEM);
            }
            else
            {
                UIManager.Instance().ShowErrorUI(Message.info);
                ShopUIData.Instance().SetFlag(ShopUIData.CHANGE_ITEM);
            }

        }
        else if (id == -753) //召唤获取的装备是否取走
        {
            shop.C0753_ShopDrawInfoRespMessage Message = (shop.C0753_ShopDrawInfoRespMessage)Obj.Obj;
            ShopUIData.Instance().RefreshEquipBox(Message);
        }
    }

    /// <summary>
    /// Handles ids 800 to 899: VIP values and gift claims, VIP welfare, and the recharge price
    /// list.
    /// </summary>
    private void ConfigMix800ToMax900Message(int id, MessageObject Obj)
    {

        if (id == -800)
        {
            vip.C0800_VipValueRespMessage Message = (vip.C0800_VipValueRespMessage)Obj.Obj;

            // VIP level, charged diamonds and claimed reward levels are replaced, and the main UI
            // and panel are told to show the change.
            RechargeUIData.Instance().vipLevel = Message.vipLevel;
            RechargeUIData.Instance().chargeDiamond = Message.chargeDiamond;
            RechargeUIData.Instance().vipRewardsList = Message.rewardList;
            MainUIData.Instance().SetFlag(MainUIData.RESET_VIP);
            TbcUIData.Instance().SetFlag(TbcUIData.SHOW_VIP_GIFT);
        }
        else if (id == -801)
        {
            vip.C0801_VipGiftRespMessage Message = (vip.C0801_VipGiftRespMessage)Obj.Obj;

            if (Message.status == 1)
            {
                // The claimed level is added to the list, and the reward window is filled from the
                // local VIP config for that level, not from the message.
                RechargeUIData.Instance().vipRewardsList.Add(Message.level);
                RechargeUIData.Instance().SetFlag(RechargeUIData.REFRASH_VIP);
                vip_goods pGood = (vip_goods)DataManager.s_vip_config_goods[Message.level];
                List<common.AttriTypeValueItem> pAttriList = new List<common.AttriTypeValueItem>();
                List<common.GoodsItem> pGoodList = new List<common.GoodsItem>();
                // AttrType and AttrValue, like GoodsID and GoodsNum, are parallel lists read by
                // the same index.
                for (int i = 0; i < pGood.AttrType.Count; i++)
                {
                    common.AttriTypeValueItem pAttri = new common.AttriTypeValueItem();
                    pAttri.attriType = pGood.AttrType[i];
                    pAttri.attriValue = pGood.AttrValue[i];
                    pAttriList.Add(pAttri);
                }
                for (int i = 0; i < pGood.GoodsID.Count; i++)
                {
                    common.GoodsItem pGoods = new common.GoodsItem();
                    pGoods.goodsId = pGood.GoodsID[i];
                    pGoods.num = pGood.GoodsNum[i];
                    pGoodList.Add(pGoods);
                }
                GainRewardsUI.sConfirmationUI.RefreshGoodsRewards(pGoodList, pAttriList, null, true);
            }
            else
            {
                UIManager.Instance().ShowErrorUI(Message.info);
            }
        }
        else if (id == -850)
        {
            // The goods list is cleared before the message is read, then refilled in order from
            // itemList.
            RechargeUIData.Instance().goodsList.Clear();
            charge.C0850_ChargeMoneyListRespMessage Message = (charge.C0850_ChargeMoneyListRespMessage)Obj.Obj;
            RechargeUIData.Instance().RefreshRechagerInfo(Message);

            for (int i = 0; i < Message.itemList.Count; i++)
            {
                RechargeUIData.Instance().goodsList.Add(Message.itemList[i]);
            }
            // From protocol version 6, the VIP welfare data is requested first, and its -802
            // response sets the INIT flag. Older servers get INIT set here directly.
            if (GameManager.s_ServerCodeVersion >= 6)
            {
                MessageSendManager.Instance().Send802Proto();

            }
            else
            {
                RechargeUIData.Instance().SetFlag(RechargeUIData.INIT);
            }
        }
        else if (id == -802)
        {
            vip.C0802_VIPWelfareRespMessage Message = (vip.C0802_VIPWelfareRespMessage)Obj.Obj;
            RechargeUIData.Instance().VIPWelfareInfo = Message;

            RechargeUIData.Instance().SetFlag(RechargeUIData.INIT);
        }
    }

    /// <summary>
    /// Handles ids 900 to 999: guild info, members, creation, applications, duties, worship,
    /// mercenaries, treasure hunting, red packets, donations and level changes.
    /// </summary>
    private void ConfigMix900ToMax1000Message(int id, MessageObject Obj)
    {
        if (id == -900)
        {
            guild.C0900_GuildInfoRespMessage Message = (guild.C0900_GuildInfoRespMessage)Obj.Obj;

            if (Message.result == 1)
            {
                // Guild DKP and guild info are stored only on success.
                HaveSociatyUIData.Instance().DKP = Message.dkp;
                HaveSociatyUIData.Instance().mSociatyItem = Message.guidInfo;
            }
            else
            {
                UIManager.Instance().ShowErrorUI(Message.info);
            }
        }
        else if (id == -903) //公会成员
        {
            guild.C0903_GuildMemberListRespMessage Message = (guild.C0903_GuildMemberListRespMessage)Obj.Obj;

            if (Message.result == 1)
            {
                HaveSociatyUIData.Instance().mServerMembersList = Message.memberList;

                // The player's own entry is located by role id, and it supplies the duty and
                // worship counts stored on the hero. The scan stops at the first match.
                foreach (guild.GuildMemberItem item in HaveSociatyUIData.Instance().mServerMembersList)
                {
                    if (item.roleId == HeroData.s_heroData.m_RoleID)
                    {
                        HaveSociatyUIData.Instance().mMySelfItem = item;
                        HeroData.s_heroData.m_SociatyStep = item.duty;
                        HeroData.s_heroData.m_MoBaiCurCount = item.curWorshipNum;
                        HeroData.s_heroData.m_MoBaiMaxCount = item.worshipMax;
                        break;
                    }
                }
            }
            else
            {
                UIManager.Instance().ShowErrorUI(Message.info);
            }
        }
        else if (id == -904) //创建工会
        {
            guild.C0904_GuildCreateRespMessage Message = (guild.C0904_GuildCreateRespMessage)Obj.Obj;

            if (Message.result == 1)
            {
                // The new guild id is stored, the guild UI is closed and the creation success
                // panel is shown.
                HeroData.s_heroData.m_SociatyID = Message.gid;

                UIManager.Instance().CloseUI(GAMEUI.UI_SOCIATY);
                SociatyUIData.Instance().SetMessagePanel(SociatyMessageType.CreateSociatySuccess);
            }
            else
            {
                PopMsgData.Instance().ShowPopMsg(Message.info, null, 1);
            }
        }
        else if (id == -905)  //公会列表
        {
            guild.C0905_GuildListRespMessage Message = (guild.C0905_GuildListRespMessage)Obj.Obj;

            if (Message.result == 1)
            {
                // The guild list and page count are stored before the guild UI is flagged to build
                // its first view.
                NotSociatyUI.sServerSociatyMessage = Message.guildList;
                NotSociatyUIData.Instance().mMaxPage = Message.totalPage;
                SociatyUIData.Instance().SetFlag(SociatyUIData.INIT);
            }
            else
            {
                PopMsgData.Instance().ShowPopMsg(Message.info, null, 1);
            }
        }
        else if (id == -906)//申请加入工会
        {
            guild.C0906_GuildApplyRespMessage Message = (guild.C0906_GuildApplyRespMessage)Obj.Obj;

            if (Message.result == 1)
            {
                NotSociatyUIData.Instance().SetFlag(NotSociatyUIData.MESSAGE_SOCIATY);
                // The success tip is shown only when the selected guild needs approval.
                if (NotSociatyUIData.Instance().mSociatySelect.mServerMessage.checkable)
                    PopMsgData.Instance().ShowPopMsg(TextIndex.MESSAGEHANDLE_2090_0, Color.green, 2.0f, null);
            }
            else
            {
                UIManager.Instance().ShowErrorUI(Message.info);
            }
        }
        else if (id == -919)//踢人和退出工会
        {
            guild.C0919_GuildExitRespMessage Message = (guild.C0919_GuildExitRespMessage)Obj.Obj;

            if (Message.result == 1)
            {
                // When the player left on their own and was the only member, the dismiss message
                // is shown instead of the exit message. Otherwise the response is taken as a kick.
                if (HaveSociatyUIData.Instance().mSelfExit)
                {
                    HaveSociatyUIData.Instance().mSelfExit = false;
                    if (HaveSociatyUIData.Instance().mServerMembersList.Count == 1)
                    {
                        SociatyUIData.Instance().SetMessagePanel(SociatyMessageType.DismissSociatySuccess);
                    }
                    else
                    {
                        SociatyUIData.Instance().SetMessagePanel(SociatyMessageType.ExitSociatySuccess);
                    }
                }
                else
                {
                    SociatyUIData.Instance().SetMessagePanel(SociatyMessageType.RemoveMemberSuccess);
                }
            }
            else
            {
                UIManager.Instance().ShowErrorUI(Message.info);
            }
        }
        else if (id == -902)//修改公告
        {
            guild.C0902_GuildNoticeEditRespMessage Message = (guild.C0902_GuildNoticeEditRespMessage)Obj.Obj;

            if (Message.result == 1)
            {
                SociatyUIData.Instance().SetFlag(SociatyUIData.NOTICE);
            }
            else
            {
                UIManager.Instance().ShowErrorUI(Message.info);
            }
        }
        else if (id == -917) //帮主专让
        {
            guild.C0917_GuildMasterDeliverRespMessage Message = (guild.C0917_GuildMasterDeliverRespMessage)Obj.Obj;

            if (Message.result == 1)
            {
                SociatyUIData.Instance().SetMessagePanel(SociatyMessageType.LeaderChangeSuccess);
            }
            else
            {
                UIManager.Instance().ShowErrorUI(Message.info);
            }

        }
        else if (id == -920)
        {
            guild.C0920_GuildElderCommissionRespMessage Message = (guild.C0920_GuildElderCommissionRespMessage)Obj.Obj;

            if (Message.result == 1)
            {
                SociatyUIData.Instance().SetMessagePanel(SociatyMessageType.MemberStepSuccess);
            }
            else
            {
                UIManager.Instance().ShowErrorUI(Message.info);
            }
        }
        else if (id == -909)//审批成员/拒绝成员(单个)
        {
            guild.C0909_GuildProcessApplyRespMessage Message = (guild.C0909_GuildProcessApplyRespMessage)Obj.Obj;

            if (Message.result == 1)
            {
                // A returned member means the application was accepted. No member means it was
                // refused. A failure requests the application list again.
                if (Message.member != null)
                {
                    SociatyUIData.Instance().SetMessagePanel(SociatyMessageType.AddMemberSuccess, Message.member);
                }
                else
                {
                    SociatyUIData.Instance().SetMessagePanel(SociatyMessageType.RefuseMemberSuccess);
                }
            }
            else
            {
                UIManager.Instance().ShowErrorUI(Message.info);
                MessageSendManager.Instance().SendProto908();
            }
        }
        else if (id == -908) //申请工会列表
        {
            guild.C0908_GuildApplyListRespMessage Message = (guild.C0908_GuildApplyListRespMessage)Obj.Obj;

            SociatyManagerUI.sApplyList = Message.applyList;
            SociatyUIData.Instance().SetFlag(SociatyUIData.MANAGER_FLAG);
        }
        else if (id == -925)//工会是否需要审批
        {
            guild.C0925_GuildModifyJoinTypeRespMessage Message = (guild.C0925_GuildModifyJoinTypeRespMessage)Obj.Obj;

            if (Message.result == 1)
            {
                // A failed approval-mode change sets RESET so the toggle reverts to its previous
                // value.
                SociatyManagerUIData.Instance().SetFlag(SociatyManagerUIData.CHANGE_CHECK);
            }
            else
            {
                SociatyManagerUIData.Instance().SetFlag(SociatyManagerUIData.RESET);

                UIManager.Instance().ShowErrorUI(Message.info);
            }
        }
        else if (id == -918) //工会膜拜
        {
            guild.C0918_GuildWorshipRespMessage Message = (guild.C0918_GuildWorshipRespMessage)Obj.Obj;

            if (Message.result == 1)
            {
                HaveSociatyUIData.Instance().SetFlag(HaveSociatyUIData.WORSHIP);

                // The worship reward text is built from the value plus the currency name. Currency
                // types not listed add no name.
                string Str = TextIndex.MESSAGEHANDLE_2188_0 + Message.attriValue + TextIndex.MESSAGEHANDLE_2188_1;

                if (Message.attriType == (short)CurrencyType.STR_GOLD_HAND)
                {
                    Str += TextIndex.BUILDDATA_242_0;
                }
                else if (Message.attriType == (short)CurrencyType.STR_DIAMOND_RETAIN)
                {
                    Str += TextIndex.BUILDDATA_244_0;
                }
                else if (Message.attriType == (short)CurrencyType.STR_HONOUR)
                {
                    Str += TextIndex.BUILDDATA_246_0;
                }
                else if (Message.attriType == (short)CurrencyType.STR_DKP)
                {
                    Str += TextIndex.MESSAGEHANDLE_2196_0;
                }
                PopMsgData.Instance().ShowPopMsg(Str, Color.white, 2.0f, null);
            }
            else
            {
                UIManager.Instance().ShowErrorUI(Message.info);
            }
        }
        else if (id == -926)//取消申请工会
        {
            guild.C0926_GuildCancelApplyRespMessage Message = (guild.C0926_GuildCancelApplyRespMessage)Obj.Obj;

            if (Message.result == 1)
            {
                NotSociatyUIData.Instance().SetFlag(NotSociatyUIData.APPLY_OK);
            }
            else
            {
                UIManager.Instance().ShowErrorUI(Message.info);
            }

        }
        else if (id == -907) //加入工会通知
        {
            guild.C0907_GuildAccessNotifyMessage Message = (guild.C0907_GuildAccessNotifyMessage)Obj.Obj;

            // Join notifications close the guild UI and clear its pending flags before storing the
            // server-pushed guild id. Guide 23 opens only when guide 22's recorded step is 0.
            NotSociatyUIData.Instance().ClearFlag(NotSociatyUIData.UNITE_SOCIATY);
            SociatyUIData.Instance().ClearFlag(SociatyUIData.INIT);
            UIManager.Instance().CloseUI(GAMEUI.UI_SOCIATY);

            HeroData.s_heroData.m_SociatyID = Message.gid;  //加入工会服务器主动推的消息

            PopMsgData.Instance().ShowPopMsg(TextIndex.MESSAGEHANDLE_2225_0, Color.green, 2.0f, null);
            if (GuideManager.sGuideMark.GetStep((int)GuideType.Guide_NewGuide22, false) == 0)
            {
                GuideManager.SetGuideOpen(GuideType.Guide_NewGuide23);
            }
        }
        else if (id == -901) //公会日志
        {
            guild.C0901_GuildLogRespMessage Message = (guild.C0901_GuildLogRespMessage)Obj.Obj;

            if (Message.result == 1)
            {
                SociatyLogUI.sServerLogsList = Message.logs;

                SociatyUIData.Instance().SetFlag(SociatyUIData.LOG_FLAG);
            }
            else
            {
                UIManager.Instance().ShowErrorUI(Message.info);
            }
        }
        else if (id == -927) //公会已解散
        {
            // Dissolution empties the guild id and closes the guild UI. The message carries no
            // payload that is read.
            HeroData.s_heroData.m_SociatyID = string.Empty;
            UIManager.Instance().CloseUI(GAMEUI.UI_SOCIATY);
        }
        else if (id == -922) //玩家自动派遣(在线)
        {
            guild.C0922_GuildMercenarySelfRespMessage Message = (guild.C0922_GuildMercenarySelfRespMessage)Obj.Obj;

            if (Message.result == 1)
            {
                // Online self-dispatch stores the dispatched heroes and flags the guild UI's back
                // notice.
                SociatyHeroCampUIData.Instance().mDispatchHeroList = Message.mercenarySelf;
                SociatyUIData.Instance().SetFlag(SociatyUIData.BACK_NOTICE);
            }
            else
            {
                UIManager.Instance().ShowErrorUI(Message.info);
            }
        }
        else if (id == -921) //玩家派遣(离线)
        {
            guild.C0921_GuildMercenaryRespMessage Message = (guild.C0921_GuildMercenaryRespMessage)Obj.Obj;

            if (Message.result == 1)
            {
                SociatyHeroCampUIData.Instance().mDispatchHeroList = Message.mercenarySelf;
                SociatyHeroCampUIData.Instance().SetFlag(SociatyHeroCampUIData.BACK);
                SociatyHeroCampUIData.Instance().SetFlag(SociatyHeroCampUIData.SENGLECAMP);
            }
            else
            {
                UIManager.Instance().ShowErrorUI(Message.info);
            }
        }
        else if (id == -924) //全部派遣(在线)
        {
            guild.C0924_GuildMercenaryAllRespMessage Message = (guild.C0924_GuildMercenaryAllRespMessage)Obj.Obj;

            if (Message.result == 1)
            {
                SociatyHeroCampUIData.Instance().mSociatyHeroList = Message.mercenaryAll;
                SociatyHeroCampUIData.Instance().SetFlag(SociatyHeroCampUIData.BACKALL);
            }
            else
            {
                UIManager.Instance().ShowErrorUI(Message.info);
            }
        }
        else if (id == -929) //工会佣兵战斗部署
        {
            guild.C0929_GuildMercenaryBattleRespMessage Message = (guild.C0929_GuildMercenaryBattleRespMessage)Obj.Obj;

            if (Message.result == 1)
            {
                LineUpUIData.RefreshGuildHeroInfo(Message);
            }
            else
            {
                UIManager.Instance().ShowErrorUI(Message.info);
            }
        }
        else if (id == -930) //批量邀请工会成员
        {
            guild.C0930_GuildInviteRespMessage Message = (guild.C0930_GuildInviteRespMessage)Obj.Obj;

            // Any positive result counts as success for the batch invite.
            if (Message.result > 0)
            {
                PopMsgData.Instance().ShowPopMsg(TextIndex.SOCIATY_FACHENG2, Color.green);
            }
            else
            {
                PopMsgData.Instance().ShowPopMsg(Message.info, null, 1);
            }
        }
        else if (id == -923) //佣兵撤回
        {
            guild.C0923_GuildMercenaryAwardRespMessage Message = (guild.C0923_GuildMercenaryAwardRespMessage)Obj.Obj;

            if (Message.result == 1)
            {
                // The recall text shows the hero name and the sum of guard and hire money. Each
                // amount also gets its own line with the currency name from the hero camp config.
                // After that, the self-dispatch list is requested again with proto 922.
                string Str = TextIndex.MESSAGEHANDLE_2316_0 + SociatyHeroCampUIData.Instance().mBackHeroName + TextIndex.MESSAGEHANDLE_2316_1 + (Message.guardGameMoney + Message.hireGameMoney);
                string BackName = string.Empty;
                short mType = SociatyDataManager.Instance().mHeroCampConfig.mAttriType;

                switch (mType)
                {
                    case (short)CurrencyType.STR_GOLD_HAND:
                        BackName = TextIndex.BUILDDATA_242_0;
                        break;
                    case (short)CurrencyType.STR_DIAMOND_RETAIN:
                        BackName = TextIndex.BUILDDATA_244_0;
                        break;
                    case (short)CurrencyType.STR_HONOUR:
                        BackName = TextIndex.BUILDDATA_246_0;
                        break;
                }
                Str += BackName;
                Str += '\n';

                Str += TextIndex.MESSAGEHANDLE_2332_0 + Message.guardGameMoney + BackName;
                Str += '\n';

                Str += TextIndex.MESSAGEHANDLE_2334_0 + Message.hireGameMoney + BackName;

                SociatyHeroCampUIData.Instance().mBackMessage = Str;
                SociatyHeroCampUIData.Instance().SetFlag(SociatyHeroCampUIData.BACK_AFTER);
                MessageSendManager.Instance().SendProto922();
            }
            else
            {
                UIManager.Instance().ShowErrorUI(Message.info);
            }
        }
        else if (id == -932) //工会寻宝战斗结束
        {
            goldenminer.C0932_GoldenMinerOverRespMessage Message = (goldenminer.C0932_GoldenMinerOverRespMessage)Obj.Obj;
            if (Message.status == 1)
            {
                // A successful treasure hunt end shows rewards. Failure closes the game UI and
                // tells the guild UI no refresh is needed.
                ControlRotate.ShowRewards = true;
            }
            else
            {
                PopMsgData.Instance().ShowPopMsg(Message.info, null, 1);
                UIManager.Instance().CloseUI(GAMEUI.UI_GoldenMinerGame, false, true);
                SociatyUIData.Instance().SetFlag(SociatyUIData.REFRESH_GOLDMINER_NO);
            }
        }
        else if (id == -931) //公会寻宝地图初始化消息
        {
            // The map data is parsed first, and the game UI is entered only when it is not already
            // shown.
            GoldenMinerData.Instance().OnMessage0931(Obj);
            if (!UIManager.Instance().isUIShow(GAMEUI.UI_GoldenMinerGame))
            {
                MainUIData.Instance().EnterGoldenMinerUI();
            }
        }

        else if (id == -936)
        {
            SocialRedPackUIData.Instance().ParseRPUIMsg(RP_MSG.MAIN_INIT, Obj);
        }
        else if (id == -942)//微信红包发送
        {
            SocialRedPackUIData.Instance().SetFlag(SocialRedPackUIData.SEND_RP);
        }

        else if (id == -950)
        {
            guilddonate.C0950_GuildDonatePanelRespMessage Message = (guilddonate.C0950_GuildDonatePanelRespMessage)Obj.Obj;
            // The science view is flagged before the donation panel data is applied.
            SociatyUIData.Instance().SetFlag(SociatyUIData.REFRESH_SCIENCE);
            ScienceUIData.Instance().OnMessage950(Message);
        }
        else if (id == -951)
        {
            guilddonate.C0951_GuildTechnologyInfoRespMessage Message = (guilddonate.C0951_GuildTechnologyInfoRespMessage)Obj.Obj;
            ScienceUIData.Instance().OnMessage951(Message);
        }
        else if (id == -952)
        {
            guilddonate.C0952_GuildDonateDoRespMessage Message = (guilddonate.C0952_GuildDonateDoRespMessage)Obj.Obj;
            if (Message.status == 1)
            {
                ScienceUIData.Instance().OnMessage952(Message);
            }
            else
            {
                PopMsgData.Instance().ShowPopMsg(Message.info, null, 1);
            }
        }
        else if (id == -953)
        {
            guilddonate.C0953_GuildDonateConsumeRespMessage Message = (guilddonate.C0953_GuildDonateConsumeRespMessage)Obj.Obj;
            ScienceUIData.Instance().OnMessage953(Message);
        }
        else if (id == -928)
        {
            guild.C0928_GuildLevelNotifyMessage Message = (guild.C0928_GuildLevelNotifyMessage)Obj.Obj;
            // The stored guild info gets the new level and member cap in place.
            HaveSociatyUIData.Instance().mSociatyItem.level = Message.guildLevel;
            HaveSociatyUIData.Instance().mSociatyItem.maxMember = Message.maxMember;
        }
    }


    /// <summary>
    /// Handles ids 1000 to 1099: hint points, artifacts, statues and the field boss battles and
    /// sweeps.
    /// </summary>
    private void ConfigMix1000ToMax1100Message(int id, MessageObject Obj)
    {
        if (id == -1000)//提示列表
        {
            hint.C1000_HintListRespMessage Message = (hint.C1000_HintListRespMessage)Obj.Obj;

            // Hint list, add and remove messages are passed whole to HintManager.
            HintManager.Instance().RefreshHintList(Message);
        }
        else if (id == -1001)
        {
            hint.C1001_HintAddRespMessage Message = (hint.C1001_HintAddRespMessage)Obj.Obj;

            HintManager.Instance().RefreshHintPoint(Message);
        }
        else if (id == -1002)
        {
            hint.C1002_HintRemoveRespMessage Message = (hint.C1002_HintRemoveRespMessage)Obj.Obj;

            HintManager.Instance().RefreshHintRemovePoint(Message);
        }
        else if (id == -1021)//神器
        {
            artifact.C1021_ArtifactListRespMessage Message = (artifact.C1021_ArtifactListRespMessage)Obj.Obj;

            ArtifaceUIData.Instance().mArtifaceListData = Message;
        }
        else if (id == -1051)  //野外怪
        {
            mapboss.C1051_MapBossPanelRespMessage Message = (mapboss.C1051_MapBossPanelRespMessage)Obj.Obj;
            MapMonsterUIData.RefreshMapMonsterInfo(Message);
        }
        else if (id == -1052)
        {
            mapboss.C1052_MapBossDareStartRespMessage Message = (mapboss.C1052_MapBossDareStartRespMessage)Obj.Obj;

            if (Message.result == 1)
            {
                // The goods list is emptied or created, and gold plus the three battle record
                // counters are zeroed, before the boss battle starts with the server's award rule
                // and battle key.
                if (BattleUIData.s_BattleGoods != null)
                {
                    BattleUIData.s_BattleGoods.Clear();
                }
                else
                {
                    BattleUIData.s_BattleGoods = new List<common.GoodsItem>();
                }
                BattleManager.s_BattleGold = 0;
                MapMonsterUIData.Instance().SetFlag(MapMonsterUIData.BEGIN_UI);
                LineUpUIData.RefreshGuildHeroInfo(Message.mercenaryInfo);
                BattleManager.s_BattleRecord = 0;
                BattleManager.s_BattleRecord2 = 0;
                BattleManager.s_BattleRecord3 = 0;
                BattleManager.s_Rule = Message.awardRuleItem;
                Battle.s_BattleKey = Message.sign;
            }
            else
            {
                if (Message.info.Length > 0)
                {
                    UIManager.Instance().ShowErrorUI(Message.info);
                }
            }

        }
        else if (id == -1031)
        {
            statue.C1031_StatueListRespMessage Message = (statue.C1031_StatueListRespMessage)Obj.Obj;

            DiaoXiangUIData.Instance().mServerItemList = Message.statueList;
        }
        else if (id == -1053)
        {
            mapboss.C1053_MapBossDareEndRespMessage Message = (mapboss.C1053_MapBossDareEndRespMessage)Obj.Obj;

            if (Message.result == 1)
            {
                if (BattleManager.Instance().GetCurBattle().m_curBattleState == BattleState.WIN)
                {
                    BattleManager.Instance().GetCurBattle().m_BattleFlag = 1;
                    // Boss rewards take role experience as hero experience and gold from the
                    // battle's own diamond counter. Stars are written over the stored value
                    // without the comparison -351 uses.
                    BattleManager.s_BattleStars = Message.resultItem.star;
                    BattleManager.s_BattleExp = Message.resultItem.roleExpAdd;
                    BattleManager.s_BattleExp2 = 1;
                    BattleManager.s_ExpType = (int)BattleAddType.EN_HeroExp;
                    BattleManager.s_BattleGoldType = 5;
                    BattleManager.s_BattleGold = Battle.s_BattleDiamond;


                    for (int i = 0; i < Message.resultItem.heroAttriItems.Count; i++)
                    {
                        common.HeroAttriItem item = Message.resultItem.heroAttriItems[i];
                        for (int j = 0; j < 6; j++)
                        {
                            ActorControler pActor = Battle.s_ActorControlers[j];
                            if (pActor.GetRealInfo() != null && pActor.GetRealInfo().m_CaseID == item.heroId)
                            {
                                int curLevel = pActor.GetRealInfo().GetLevel();
                                pActor.GetRealInfo().m_Exp = item.exp;
                                if (item.level > curLevel)
                                {
                                    pActor.GetRealInfo().m_IsLevelUp = true;
                                    pActor.GetRealInfo().SetLevel(item.level);
                                }
                                else
                                {
                                    pActor.GetRealInfo().m_IsLevelUp = false;
                                }
                                pActor.GetRealInfo().m_AddExp = item.addExp;
                                pActor.GetRealInfo().GetExpre2();
                                break;
                            }
                        }
                        LevelSelectDataManager.Instance().FreshHeroLevelAndExp(item);
                    }


                    battle_info basis = (battle_info)DataManager.s_Battle_Info[ActorDataManager.CurBattleID];
                    if (basis != null)
                    {
                        basis.star = BattleManager.s_BattleStars;
                        basis.challengeNum = Message.resultItem.curChallengeNum;
                    }

                }
            }
            else
            {
                UIManager.Instance().ShowErrorUI(Message.info, Color.white, Error_TYPE.Error_In_Battle);
            }
        }
        else if (id == -1054)
        {
            mapboss.C1054_MapBossDetailRespMessage Message = (mapboss.C1054_MapBossDetailRespMessage)Obj.Obj;
            if (Message.result == 1)
            {
                MapMonsterUIData.RefreshMapMonsterBattleInfo(Message);
            }
            else
            {
                UIManager.Instance().ShowErrorUI(Message.info);
            }
        }
        else if (id == -1056)
        {
            mapboss.C1056_MapBossRaidsRespMessage Message = (mapboss.C1056_MapBossRaidsRespMessage)Obj.Obj;

            if (Message.result == 1)
            {
                // The boss at s_Index gets its cooldown divided by 1000 and its remaining tries.
                // The single attribute reward is wrapped in a list only if present.
                MapMonsterUIData.s_MapInfo.bossInfo[MapMonsterUIData.s_Index].cd = Message.dareCd / 1000;
                MapMonsterUIData.s_MapInfo.bossInfo[MapMonsterUIData.s_Index].leftTime = Message.dareNum;

                List<common.AttriTypeValueItem> attriItems = new List<common.AttriTypeValueItem>();

                if (Message.attrItem != null)
                {
                    attriItems.Add(Message.attrItem);
                }

                GainRewardsUI.sConfirmationUI.RefreshGoodsRewards(Message.goodsItems, attriItems, null, true);
                MapMonsterUIData.Instance().SetFlag(MapMonsterUIData.BATTLE_END);
                MapMonsterUIData.Instance().SetFlag(MapMonsterUIData.REFRESH_MODEL);
            }
            else
            {
                UIManager.Instance().ShowErrorUI(Message.info);
            }
        }
    }

    /// <summary>
    /// Handles ids 1100 to 1199: rank lists, rank details and gift code results.
    /// </summary>
    private void ConfigMix1100ToMax1200Message(int id, MessageObject Obj)
    {
        if (id == -1100)
        {
            rank.C1100_RankBaseInfoRespMessage Message = (rank.C1100_RankBaseInfoRespMessage)Obj.Obj;
            // Both rank responses set Result after refreshing the list, so the deferred UI step
            // runs.
            RankListUIData.Instance().RefreshList(Message);
            Result = true;
        }
        else if (id == -1102)
        {
            rank.C1102_RankDetailRoleInfoRespMessage Message = (rank.C1102_RankDetailRoleInfoRespMessage)Obj.Obj;
            RankListUIData.Instance().RefreshDetail(Message);
            Result = true;
        }
        else if (id == -1150)
        {
            giftcode.C1150_GiftCodeVerificationRespMessage Message = (giftcode.C1150_GiftCodeVerificationRespMessage)Obj.Obj;
            // The gift code result text is shown whatever the outcome.
            UIManager.Instance().ShowErrorTextUI(Message.info);
        }
    }

    /// <summary>
    /// Handles ids 1200 to 1299: nether battles and boxes, 1v1 PVP matching and fighting, and
    /// find-box activities.
    /// </summary>
    private void ConfigMix1200ToMax1300Message(int id, MessageObject Obj)
    {
        if (id == -1200)
        {
            nether.C1200_NetherPanelRespMessage Message = (nether.C1200_NetherPanelRespMessage)Obj.Obj;

            TbcUIData.Instance().RefreshTbcPanel(Message);
        }
        else if (id == -1201)
        {
            nether.C1201_NetherBattleStartRespMessage Message = (nether.C1201_NetherBattleStartRespMessage)Obj.Obj;
            if (Message.result == 1)
            {
                // The nether panel closes and the battle key is stored for the end request.
                TbcUIData.Instance().SetFlag(TbcUIData.CLOSE);
                LineUpUIData.RefreshGuildHeroInfo(Message.mercenaryInfo);
                Battle.s_BattleKey = Message.sign;
            }
            else
            {
                UIManager.Instance().ShowErrorUI(Message.info);
            }
        }

        else if (id == -1202)
        {
            nether.C1202_NetherBattleEndRespMessage Message = (nether.C1202_NetherBattleEndRespMessage)Obj.Obj;

            if (Message.result == 1)
            {
                // Nether battles reset the shared reward fields to the zero defaults before the
                // end info is applied.
                BattleManager.s_BattleExp = 0;
                BattleManager.s_ExpType = (int)BattleAddType.EN_HeroExp;
                BattleManager.s_BattleExp2 = 0;
                BattleManager.s_BattleGold = 0;
                BattleManager.s_BattleGoldType = 5;
                BattleManager.Instance().GetCurBattle().m_BattleFlag = 1;

                TbcUIData.Instance().RefreshTbcBattleEndInfo(Message);
            }
            else
            {
                UIManager.Instance().ShowErrorUI(Message.info, Color.white, Error_TYPE.Error_In_Battle);
            }
        }
        else if (id == -1203)
        {
            nether.C1203_NetherOpenBoxRespMessage Message = (nether.C1203_NetherOpenBoxRespMessage)Obj.Obj;

            if (Message.result == 1)
            {
                TbcUIData.Instance().RefreshTbcBox(Message);
            }
            else
            {
                UIManager.Instance().ShowErrorUI(Message.info);
            }
        }

        else if (id == -1204)
        {
            nether.C1204_NetherResetRespMessage Message = (nether.C1204_NetherResetRespMessage)Obj.Obj;

            if (Message.result == 1)
            {
                TbcUIData.Instance().RefreshTbcReset(Message);
            }
            else
            {
                UIManager.Instance().ShowErrorUI(Message.info);
            }
        }


        else if (id == -1250)
        {
            PvpUIData.Instance().ParsePvpUIMsg(PVPUIMSG.INIT, Obj);
        }
        else if (id == -1251)
        {
            // When entered from s_enterFromZuiQiang, a team change only hides the level info.
            // Otherwise the PVP UI processes it.
            if (LevelUIData.s_enterFromZuiQiang)
            {
                LevelUIData.Instance().SetFlag(LevelUIData.HIDEINFO);
            }
            else
            {
                PvpUIData.Instance().ParsePvpUIMsg(PVPUIMSG.CHANGETEAM, Obj);
            }
        }
        else if (id == -1252)
        {
            PvpUIData.Instance().ParsePvpUIMsg(PVPUIMSG.MATCH, Obj);
        }
        else if (id == -1253)
        {
            PvpBattle.ParsePvpMessage(PVP_MSG.RESULT, Obj);
        }
        else if (id == -1254)
        {
            // s_PvpType picks the receiver: 0 for normal PVP, 1 for the best arena and 2 for the
            // union raid invite. Other values are ignored.
            if (BattleManager.s_PvpType == 0)
            {
                PvpUIData.Instance().ParsePvpUIMsg(PVPUIMSG.ENTER, Obj);
            }
            else if (BattleManager.s_PvpType == 1)
            {
                PvpBestUIData.Instance().ParsePvpBestUIMsg(PvpBestMsg.FIGHT, Obj);
            }
            else if (BattleManager.s_PvpType == 2)
            {
                BattleInviteUIData.RefreshUnionRaidEnter(Obj);
            }
        }
        else if (id == -1255)
        {
            pvp_1v1.C1255_Pvp1v1ReadyRespMessage Message = (pvp_1v1.C1255_Pvp1v1ReadyRespMessage)Obj.Obj;

            // index 1 means both sides are prepared. Any other index is taken as the end of the
            // opening animation.
            if (Message.index == 1)
            {
                PvpBattle.ParsePvpMessage(PVP_MSG.PREPARE_READY, Obj);
            }
            else
            {
                PvpBattle.ParsePvpMessage(PVP_MSG.ANIMOVER, Obj);
            }
        }
        else if (id == -1256)
        {
            pvp_1v1.C1256_Pvp1v1ShotRespMessage Message = (pvp_1v1.C1256_Pvp1v1ShotRespMessage)Obj.Obj;
        }
        else if (id == -1257)
        {
            PvpBattle.ParsePvpMessage(PVP_MSG.FIGHT_RECORD, Obj);
        }
        else if (id == -1258)
        {
            PvpBattle.ParsePvpMessage(PVP_MSG.RENSHU, Obj);
        }
        else if (id == -1259)
        {
            PvpBattle.ParsePvpMessage(PVP_MSG.OTHER_LOSENET, Obj);
        }
        else if (id == -1280)
        {
            findbox.C1280_FindBoxPanelRespMessage Message = (findbox.C1280_FindBoxPanelRespMessage)Obj.Obj;
            MapFindBaodUIData.RefreshFindBaoPanel(Message);
        }
        else if (id == -1281)
        {
            findbox.C1281_FindBoxOpenRespMessage Message = (findbox.C1281_FindBoxOpenRespMessage)Obj.Obj;
            if (Message.status == 1)
            {
                MapFindBaodUIData.RefreshFindBaoOpen(Message);
            }
            else
            {
                UIManager.Instance().ShowErrorUI(Message.info);
            }
        }
        else if (id == -1282)
        {
            findbox.C1282_FindBoxHistoryRespMessage Message = (findbox.C1282_FindBoxHistoryRespMessage)Obj.Obj;
            MapFindBaodUIData.RefreshFindBaoHistory(Message);
        }
    }

    /// <summary>
    /// Handles ids 1300 to 1499: operating activities, funds, slot machine, eggs, wheel, the battle
    /// map, the PVP battle field, notices, rank activities and menus.
    /// </summary>
    private void ConfigMix1300ToMax1500Message(int id, MessageObject Obj)
    {
        if (id == -1303)
        {
            operate_active.C1303_FirstPayRewardRespMessage Message = (operate_active.C1303_FirstPayRewardRespMessage)Obj.Obj;

            if (Message.result == 1)
            {
                FirstPayUIData.Instance().GetReward();
            }
            else
            {
                UIManager.Instance().ShowErrorUI(Message.info);
            }

        }
        else if (id == -1313)
        {
            operate_active.C1313_GrowFundRewardRespMessage Message = (operate_active.C1313_GrowFundRewardRespMessage)Obj.Obj;

            if (Message.result == 1)
            {
                // Claims on funds, welfare, targets, promotions, exchanges and discounts request
                // the activity detail again with proto 1301 and the current activity id, so the
                // list reflects the claim.
                GrowFundItem.GoodsRewards();
                MessageSendManager.Instance().SendProto1301(GrowFundDatas.Instance().CurrentActiveID);
            }
            else
            {
                UIManager.Instance().ShowErrorUI(Message.info);
            }
        }
        else if (id == -1316)
        {
            operate_active.C1316_GrowFundBuyRespMessage Message = (operate_active.C1316_GrowFundBuyRespMessage)Obj.Obj;

            // Result 0 shows the error and 1 reports the purchase. Other values produce no
            // reaction.
            if (Message.result == 0)
            {
                UIManager.Instance().ShowErrorUI(Message.info);
            }
            if (Message.result == 1)
            {
                MessageSendManager.Instance().SendProto1301(GrowFundDatas.Instance().CurrentActiveID);
                PopMsgData.Instance().ShowPopMsg(TextIndex.VIPPREFERENTIALACTIVITY_123_0, Color.green, 1.0f, null);
            }
        }
        else if (id == -1321)//冰雪奇缘
        {
            operate_active.C1321_TigerMachinePlayRespMessage Message = (operate_active.C1321_TigerMachinePlayRespMessage)Obj.Obj;
            // Slot results are stored before the success check. The draw cooldown is updated on
            // both outcomes.
            SlotMachingDatasManager.Instance().resIcon = Message.resIcon;
            SlotMachingDatasManager.Instance().resIconNum = Message.goldMoney;
            SlotMachingDatasManager.Instance().IsGetResIcon = true;
            SlotMachingDatasManager.Instance().result = Message.result;
            SlotMachingDatasManager.Instance().info = Message.info;
            SlotMachingDatasManager.Instance().hintInfo = Message.hintInfo;
            SlotMachingDatasManager.Instance().IsClick = false;
            if (Message.result == 1)
            {
                SlotMachingActivity.IsSuccess = true;
            }
            else
            {
                UIManager.Instance().ShowErrorUI(Message.info);
            }
            SlotMachingDatasManager.Instance().drawCD = Message.drawCd;
        }
        else if (id == -1322)//冰雪奇缘
        {
            operate_active.C1322_TigerMachineNoticeRespMessage Message = (operate_active.C1322_TigerMachineNoticeRespMessage)Obj.Obj;
            // Each notice is appended, and the activity is told there is something new to show.
            SlotMachingDatasManager.Instance().NoticeList.Add(Message.content);
            SlotMachingActivity.IsUpdateNotice = true;
        }
        else if (id == -1323)
        {
            operate_active.C1323_GrowFundWelfareRespMessage Message = (operate_active.C1323_GrowFundWelfareRespMessage)Obj.Obj;

            if (Message.result == 1)
            {
                WelfateItem.GoodsRewards();
                MessageSendManager.Instance().SendProto1301(GrowFundDatas.Instance().CurrentActiveID);
            }
            else
            {
                UIManager.Instance().ShowErrorUI(Message.info);
            }
        }
        else if (id == -1329)
        {
            operate_active.C1329_TargetRewardRespMessage Message = (operate_active.C1329_TargetRewardRespMessage)Obj.Obj;
            if (Message.result == 1)
            {
                // The reward is matched to the server-target or target-reward activity by id. If
                // neither matches while the hero trial menu is selected, the selected friend
                // target's first condition is set to state 3 and its stored rewards are shown.
                if (Message.activeId == ServerTargetDatasManager.Instance().CurrentActiveID)
                {
                    ServerTargetItem.GoodsRewards();
                    MessageSendManager.Instance().SendProto1301(ServerTargetDatasManager.Instance().CurrentActiveID);
                }
                else if (Message.activeId == TargetRewardDatas.Instance().CurrentActiveID)
                {
                    TargetRewardItem.GoodsRewards();
                    MessageSendManager.Instance().SendProto1301(TargetRewardDatas.Instance().CurrentActiveID);
                }
                else if (MenuActivityItem.s_curSlectMenu == (int)ActivityType.Hero_trial)
                {
                    List<common.GoodsItem> goodsItems = null;
                    List<common.AttriTypeValueItem> attriTypeValueItems = null;
                    operate_active.TargetCondItem targetcond = MainUIData.s_FriendData.targetItems[AskFriendUI.s_SelectIndex].condItems[0];
                    targetcond.state = 3;
                    MainUIData.s_RefreshFriendData = true;
                    if (targetcond.goodsItems != null)
                    {
                        goodsItems = targetcond.goodsItems;
                    }
                    if (targetcond.attrItems != null)
                    {
                        attriTypeValueItems = targetcond.attrItems;
                    }
                    GainRewardsUI.sConfirmationUI.RefreshGoodsRewards(goodsItems, attriTypeValueItems, null, true);
                }
            }
            else
            {
                PopMsgData.Instance().ShowPopMsg(Message.info, null, 1);
            }
        }
        else if (id == -1331)
        {
            operate_active.C1331_LimitPromoteBuyRespMessage Message = (operate_active.C1331_LimitPromoteBuyRespMessage)Obj.Obj;

            if (Message.result == 1)
            {
                MessageSendManager.Instance().SendProto1301(LimitPromotionDatasManager.Instance().CurrentActiveID);
                PopMsgData.Instance().ShowPopMsg(TextIndex.GROWTHFUNDACTIVITY_649_0, Color.green, 1.0f, null);
            }
            else
            {
                UIManager.Instance().ShowErrorUI(Message.info);
            }
        }
        else if (id == -1335) //兑换
        {
            operate_active.C1335_OperateExchangeRespMessage Message = (operate_active.C1335_OperateExchangeRespMessage)Obj.Obj;

            if (Message.result == 1)
            {
                MessageSendManager.Instance().SendProto1301(PropExchangeDatasManager.Instance().CurrentActiveID);
                PropExchangeItem.GoodsRewards(Message.isShow);
            }
            else
            {
                UIManager.Instance().ShowErrorUI(Message.info);
            }
        }
        else if (id == -1339)//中秋折扣
        {
            operate_active.C1339_OperateDiscountRewardRespMessage Message = (operate_active.C1339_OperateDiscountRewardRespMessage)Obj.Obj;

            if (Message.status == 1)
            {
                //领取礼包
                MessageSendManager.Instance().SendProto1301(DiscountDatasManager.Instance().CurrentActiveID);
                DiscountItem.GoodsRewards();
            }
            else
            {
                UIManager.Instance().ShowErrorUI(Message.info);
            }
        }

        else if (id == -1342) //回归福利
        {
            operate_active.C1342_RepayDetailRespMessage Message = (operate_active.C1342_RepayDetailRespMessage)Obj.Obj;

            AcitivityPayBack.sAcitivityPayBack.SetInfo(Message);
        }
        else if (id == -1343) //领取回归奖励
        {
            operate_active.C1343_RepayRewardRespMessage Message = (operate_active.C1343_RepayRewardRespMessage)Obj.Obj;

            // The success field is named resutl in this message.
            if (Message.resutl == 1)
            {
                GoToDataManager.Instance().ActivityUIEntrance();
            }
            else
            {
                UIManager.Instance().ShowErrorUI(Message.info);
            }
        }
        else if (id == -1346)
        {
            EggsManagerData.Instance().mMessage = (operate_active.C1346_GoldEggRespMessage)Obj.Obj;
            // When a refresh was pending, the open egg UI is refreshed and the flag is cleared.
            // Otherwise the egg UI is opened with the new data.
            if (EggsManagerData.Instance().mRefreshdEgg)
            {
                EggsManagerData.Instance().mRefreshdEgg = false;
                EggsManagerData.Instance().SetFlag(EggsManagerData.REFRESH);
            }
            else
            {
                UIManager.Instance().ShowUI(GAMEUI.UI_Egg, HidenUIType.NO);
            }
        }
        else if (id == -1347)
        {
            EggsManagerData.Instance().mMessageEggs = (operate_active.C1347_GoldEggSmashRespMessage)Obj.Obj;
            if (EggsManagerData.Instance().mMessageEggs.result == 1)
            {
                EggsManagerData.Instance().SetFlag(EggsManagerData.CRUSH);
            }
            else
            {
                PopMsgData.Instance().ShowPopMsg(EggsManagerData.Instance().mMessageEggs.info, new Vector3(0, -0.5f, 0), Color.red, null);
            }
        }
        else if (id == -1348)//转盘
        {
            ZhuanPanUIData.Instance().mData = (operate_active.C1348_LuckWheelDetailRespMessage)Obj.Obj;
            UIManager.Instance().ShowUI(GAMEUI.UI_ZhuanPan, HidenUIType.NO);
        }
        else if (id == -1350) //魔幻战场
        {
            // Battle map messages are all passed to BattleMap with the matching BMMSG type. The
            // PVP battle field messages go to PvpBattleUIData.
            BattleMap.Instance().ParseBMMsg(BMMSG.ENTERMAP, Obj);
        }
        else if (id == -1351) //魔幻战场
        {
            BattleMap.Instance().ParseBMMsg(BMMSG.MOVE, Obj);
        }
        else if (id == -1352) //魔幻战场
        {
            BattleMap.Instance().ParseBMMsg(BMMSG.STOP, Obj);
        }
        else if (id == -1354) //魔幻战场
        {
            BattleMap.Instance().ParseBMMsg(BMMSG.OTHERADD, Obj);
        }
        else if (id == -1355) //魔幻战场
        {
            BattleMap.Instance().ParseBMMsg(BMMSG.STATE, Obj);
        }
        else if (id == -1353) //魔幻战场
        {
            BattleMap.Instance().ParseBMMsg(BMMSG.HERONUM, Obj);
        }
        else if (id == -1356) //魔幻战场
        {
            BattleMap.Instance().ParseBMMsg(BMMSG.HERORELIVE, Obj);
        }
        else if (id == -1357) //魔幻战场
        {
            BattleMap.Instance().ParseBMMsg(BMMSG.OTHEREXIT, Obj);
        }
        else if (id == -1358) //魔幻战场
        {
            PvpBattleUIData.Instance().ParsePvpUIMsg(PVPBATTLEUIMSG.SCENEID, Obj);
        }
        else if (id == -1359)//进入
        {
            BattleMap.Instance().ParseBMMsg(BMMSG.INBATTLE, Obj);
        }
        else if (id == -1370)
        {
            ActiveSendUI.mData = (operate_active.C1370_OperateActivePushRespMessage)Obj.Obj;
        }


        else if (id == -1400) //魔幻战场
        {
            PvpBattleUIData.Instance().ParsePvpUIMsg(PVPBATTLEUIMSG.INIT, Obj);
        }
        else if (id == -1401) //魔幻战场
        {
            PvpBattleUIData.Instance().ParsePvpUIMsg(PVPBATTLEUIMSG.CHANGETEAM, Obj);
        }
        else if (id == -1402) //魔幻战场
        {
            PvpBattleUIData.Instance().ParsePvpUIMsg(PVPBATTLEUIMSG.MATCH, Obj);
        }
        else if (id == -1403) //魔幻战场
        {
            PvpBattleUIData.Instance().ParsePvpUIMsg(PVPBATTLEUIMSG.MATCHRESULT, Obj);
        }

        else if (id == -1405) //魔幻战场
        {
            BattleMap.Instance().ParseBMMsg(BMMSG.USESKILL, Obj);
        }
        else if (id == -1404) //魔幻战场
        {
            BattleMap.Instance().ParseBMMsg(BMMSG.MAPDETAIL, Obj);
        }
        else if (id == -1407) //魔幻战场
        {
            BattleMap.Instance().ParseBMMsg(BMMSG.OTHER_SKILL, Obj);
        }
        else if (id == -1408) //魔幻战场
        {
            BattleMap.Instance().ParseBMMsg(BMMSG.RESINFO, Obj);
        }
        else if (id == -1409)
        {
            BattleFight.ParseFightMessage(BF_MSG.INIT, Obj);
        }
        else if (id == -1411)
        {
            BattleFight.ParseFightMessage(BF_MSG.RESULT, Obj);
        }
        else if (id == -1412) //魔幻战场
        {
            BattleMap.Instance().ParseBMMsg(BMMSG.BATTLERESULT, Obj);
        }
        else if (id == -1413) //魔幻战场
        {
            BattleMap.Instance().ParseBMMsg(BMMSG.BATTLEDETAIL, Obj);
        }
        else if (id == -1414) //魔幻战场
        {
            BattleMap.Instance().ParseBMMsg(BMMSG.KAIQI, Obj);
        }
        else if (id == -1415) //魔幻战场
        {
            BattleMap.Instance().ParseBMMsg(BMMSG.KAIQIRESULT2, Obj);
        }
        else if (id == -1417) //魔幻战场
        {
            BattleMap.Instance().ParseBMMsg(BMMSG.KAIQIRESULT, Obj);
        }
        else if (id == -1418) //魔幻战场
        {
            BattleMap.Instance().ParseBMMsg(BMMSG.RESTEAM, Obj);
        }
        else if (id == -1419)
        {
            PvpBattleUIData.Instance().ParsePvpUIMsg(PVPBATTLEUIMSG.BUYINFO, Obj);
        }
        else if (id == -1420)
        {
            PvpBattleUIData.Instance().ParsePvpUIMsg(PVPBATTLEUIMSG.SELL, Obj);
        }
        else if (id == -1421)
        {
            PvpBattleUIData.Instance().ParsePvpUIMsg(PVPBATTLEUIMSG.BUY, Obj);
        }
        else if (id == -1422)
        {
            PvpBattleUIData.Instance().ParsePvpUIMsg(PVPBATTLEUIMSG.ENTER, Obj);
        }
        else if (id == -1423)  //击杀过场通知
        {
            BattleMap.Instance().ParseBMMsg(BMMSG.KILLMSG, Obj);
        }
        else if (id == -1424)  //战胜玩家公告
        {
            BattleMap.Instance().ParseBMMsg(BMMSG.DQMSG, Obj);
        }
        else if (id == -1425)  //公共副本 进入场景
        {
            BattleMap.Instance().ParseBMMsg(BMMSG.ENTERMAP2, Obj);
        }
        else if (id == -1438)
        {
            operate_active.C1438_NoticeRespMessage Message = (operate_active.C1438_NoticeRespMessage)Obj.Obj;
            // Notice text is stored before the notice UI is shown, so the UI reads it on open.
            NoticeUIData.s_GameNoticeDes = Message.item.activeDesc;
            UIManager.Instance().ShowUI(GAMEUI.UI_NOTICE, HidenUIType.NO);
        }
        else if (id == -1440)
        {
            operate_active.C1440_OperateOutDateRespMessage Message = (operate_active.C1440_OperateOutDateRespMessage)Obj.Obj;
            // When an expired activity is reported while the player is inside activities, the
            // activity list is requested again with 1300 and 0. The server message is shown in
            // every case.
            if (Message.activeId != 0 && ActivityManageData.Instance().IsInActivity == true)
            {
                MessageSendManager.Instance().SendProto1300(0);
            }
            UIManager.Instance().ShowErrorUI(Message.info);
        }

        else if (id == -1443)
        {
            operate_active.C1443_TargetDoneNumAwardRespMessage Message = (operate_active.C1443_TargetDoneNumAwardRespMessage)Obj.Obj;

            if (Message.result == 1)
            {
                ServenTargetActivity.OpenRewardUI();
            }
            else
            {
                UIManager.Instance().ShowErrorUI(Message.info);
            }
        }

        else if (id == -1445) //排行榜信息
        {
            operate_active.C1445_OperateRankListRespMessage Message = (operate_active.C1445_OperateRankListRespMessage)Obj.Obj;
            ActivityRankUIData.RefreshRankList(Message);
        }
        else if (id == -1446) //排行榜前三玩家
        {
            operate_active.C1446_OperateRankPanelRespMessage Message = (operate_active.C1446_OperateRankPanelRespMessage)Obj.Obj;

            ActivityRankUIData.RefreshRankPanelList(Message);
        }
        else if (id == -1447)
        {
            operate_active.C1447_OperateRankRewardRespMessage Message = (operate_active.C1447_OperateRankRewardRespMessage)Obj.Obj;

            ActivityRankUIData.RefreshRankRewardsList(Message);
        }
        else if (id == -1448)
        {
            operate_active.C1448_OperateTargetRewardRespMessage Message = (operate_active.C1448_OperateTargetRewardRespMessage)Obj.Obj;

            ActivityRankUIData.RefreshRankRewards1List(Message);
        }
        else if (id == -1449)
        {
            operate_active.C1449_OperateRankInfoRespMessage Message = (operate_active.C1449_OperateRankInfoRespMessage)Obj.Obj;
            ActivityRankUIData.RefreshRankPlayerList(Message);
        }
        else if (id == -1450)
        {
            menu.C1450_MenuListRespMessage Message = (menu.C1450_MenuListRespMessage)Obj.Obj;
            // The menu list feeds both the activity menu and the activity tips.
            MenuActivityData.Instance().GetData(Message.items);
            ActiveTipsData.Instance().GetData(Message.items);
        }
        else if (id == -1451)
        {
            menu.C1451_MenuUpdateRespMessage Message = (menu.C1451_MenuUpdateRespMessage)Obj.Obj;
            bool isHad = false;
            bool isChange = false;
            // An existing menu entry with the same id gets its status and time updated, and an
            // unknown id is appended. isChange is false at its check, so the menu flag is set on
            // every update.
            for (int i = 0; i < MenuActivityData.Instance().MenuList.Count; i++)
            {
                if (MenuActivityData.Instance().MenuList[i].menuId == Message.item.menuId)
                {
                    isHad = true;
                    MenuActivityData.Instance().MenuList[i].status = Message.item.status;
                    MenuActivityData.Instance().MenuList[i].beforeTimes = Message.item.beforeTimes;
                }
            }
            if (!isHad)
            {
                MenuActivityData.Instance().MenuList.Add(Message.item);
            }
            if (!isChange)
            {
                MenuActivityData.Instance().SetFlag(1);
                isChange = true;
            }
            ActiveTipsData.Instance().GetData(Message.item);
        }
        else if (id == -1452)
        {
            menu.C1452_MenuRemoveRespMessage Message = (menu.C1452_MenuRemoveRespMessage)Obj.Obj;
            // Entries with the removed menu id are taken out before the menu is flagged and the
            // tip is destroyed.
            for (int i = 0; i < MenuActivityData.Instance().MenuList.Count; i++)
            {
                if (MenuActivityData.Instance().MenuList[i].menuId == Message.menuId)
                {
                    MenuActivityData.Instance().MenuList.Remove(MenuActivityData.Instance().MenuList[i]);
                }
            }
            MenuActivityData.Instance().SetFlag(1);
            ActiveTipsItem.DestroyActive(Message.menuId);
        }

        else if (id == -1431)
        {
            operate_active.C1431_RushListRespMessage Message = (operate_active.C1431_RushListRespMessage)Obj.Obj;
            // Rush sale data is stored before its UI opens.
            QuanMinQiangGouUIData.Instance().mServerDatasAll = Message;
            UIManager.Instance().ShowUI(GAMEUI.UI_QuanMinQiangGou, HidenUIType.NO);
        }
    }

    /// <summary>
    /// Handles ids 1500 to 1599: hero forum, rune tower and endless trial panels, and hero trial
    /// battles and sweeps.
    /// </summary>
    private void ConfigMix1500ToMax1600Message(int id, MessageObject Obj)
    {
        if (id == -1500)
        {
            heroforum.C1500_HeroForumPanelRespMessage Message = (heroforum.C1500_HeroForumPanelRespMessage)Obj.Obj;
            if (Message.result == 1)
            {
                ForumUIData.RefreshForumPanel(Message);
            }
            else
            {
                // Forum and trial errors are shown only when the info text is not empty.
                if (Message.info.Length > 0)
                {
                    UIManager.Instance().ShowErrorUI(Message.info);
                }
            }
        }
        else if (id == -1501)
        {
            heroforum.C1501_HeroForumCommentRespMessage Message = (heroforum.C1501_HeroForumCommentRespMessage)Obj.Obj;

            if (Message.result == 1)
            {
                ForumUIData.RefreshForumComment(Message);
            }
            else
            {
                if (Message.info.Length > 0)
                {
                    UIManager.Instance().ShowErrorUI(Message.info);
                }
            }
        }
        else if (id == -1502)
        {
            heroforum.C1502_HeroForumLikeRespMessage Message = (heroforum.C1502_HeroForumLikeRespMessage)Obj.Obj;

            if (Message.result == 1)
            {
                ForumUIData.RefreshForumLike(Message);
            }
            else
            {
                if (Message.info.Length > 0)
                {
                    UIManager.Instance().ShowErrorUI(Message.info);
                }
            }
        }

        else if (id == -1510)//符文塔挑战信息
        {
            treasure.C1510_TreasurePanelRespMessage Message = (treasure.C1510_TreasurePanelRespMessage)Obj.Obj;

            RaidGlyphUIdata.Instance().RefreshRaidGlyphInfo(Message);
        }
        else if (id == -1516)
        {
            endless_trial.C1516_EndlessTrialPanelRespMessage Message = (endless_trial.C1516_EndlessTrialPanelRespMessage)Obj.Obj;

            InfiniteTrailUIdata.Instance().RefreshInfiniteTrailInfo(Message);
        }
        else if (id == -1517)
        {
            endless_trial.C1517_EndlessTrialResetRespMessage Message = (endless_trial.C1517_EndlessTrialResetRespMessage)Obj.Obj;
            if (Message.status == 1)
            {
                InfiniteTrailUIdata.Instance().ResetInfiniteTrail(Message);
            }
            else
            {
                if (Message.info.Length > 0)
                {
                    UIManager.Instance().ShowErrorUI(Message.info);
                }
            }
        }
        else if (id == -1551)
        {
            herotrial.C1551_HeroTrialPanelRespMessage Message = (herotrial.C1551_HeroTrialPanelRespMessage)Obj.Obj;

            HeroTrialUIData.RefreshHeroTrial(Message);
        }
        else if (id == -1552)
        {
            herotrial.C1552_HeroTrialStartRespMessage Message = (herotrial.C1552_HeroTrialStartRespMessage)Obj.Obj;
            if (Message.result == 1)
            {
                // Hero trial start follows the same order as -350: replace the goods list, set
                // rewards, collect NPCs, start the UI, then store the battle key.
                if (BattleUIData.s_BattleGoods != null)
                {
                    BattleUIData.s_BattleGoods.Clear();
                }
                BattleUIData.s_BattleGoods = Message.awardItem.goodsList;

                SetAwardItems(Message.awardItem.attrList);

                BattleManager.GetAllBattleNpc();

                HeroTrialUIData.Instance().SetFlag(HeroTrialUIData.BEGIN);

                LineUpUIData.RefreshGuildHeroInfo(Message.mercenaryInfo);

                Battle.s_BattleKey = Message.sign;
            }
            else
            {
                if (Message.info.Length > 0)
                {
                    UIManager.Instance().ShowErrorUI(Message.info);
                }
            }
        }
        else if (id == -1553)
        {
            herotrial.C1553_HeroTrialEndRespMessage Message = (herotrial.C1553_HeroTrialEndRespMessage)Obj.Obj;

            if (Message.result == 1)
            {
                if (BattleManager.Instance().GetCurBattle().m_curBattleState == BattleState.WIN)
                {
                    BattleManager.Instance().GetCurBattle().m_BattleFlag = 1;
                    BattleManager.s_BattleStars = Message.resultItem.star;
                    SetAwardItems(Message.resultItem.attrList);

                    // Role experience overrides the exp value from SetAwardItems, and the stars
                    // are written over the stored value.
                    BattleManager.s_BattleExp = Message.resultItem.roleExpAdd;
                    BattleManager.s_BattleExp2 = 1;

                    for (int i = 0; i < Message.resultItem.heroAttriItems.Count; i++)
                    {
                        common.HeroAttriItem item = Message.resultItem.heroAttriItems[i];
                        for (int j = 0; j < 6; j++)
                        {
                            ActorControler pActor = Battle.s_ActorControlers[j];
                            if (pActor.GetRealInfo() != null && pActor.GetRealInfo().m_CaseID == item.heroId)
                            {
                                int curLevel = pActor.GetRealInfo().GetLevel();
                                pActor.GetRealInfo().m_Exp = item.exp;
                                if (item.level > curLevel)
                                {
                                    pActor.GetRealInfo().m_IsLevelUp = true;
                                    pActor.GetRealInfo().SetLevel(item.level);
                                }
                                else
                                {
                                    pActor.GetRealInfo().m_IsLevelUp = false;
                                }
                                pActor.GetRealInfo().GetExpre2();
                                pActor.GetRealInfo().m_AddExp = item.addExp;
                                break;
                            }
                        }
                        LevelSelectDataManager.Instance().FreshHeroLevelAndExp(item);
                    }

                    battle_info basis = (battle_info)DataManager.s_Battle_Info[ActorDataManager.CurBattleID];
                    if (basis != null)
                    {
                        basis.star = BattleManager.s_BattleStars;
                        basis.challengeNum = Message.resultItem.curChallengeNum;
                    }
                }
            }
            else
            {
                UIManager.Instance().ShowErrorUI(Message.info, Color.white, Error_TYPE.Error_In_Battle);
            }
        }

        else if (id == -1554)  //扫荡
        {
            herotrial.C1554_BattleRaidsRespMessage Message = (herotrial.C1554_BattleRaidsRespMessage)Obj.Obj;
            if (Message.result == 1)
            {
                LevelUIData.Instance().s_LevelUI.SweepCampaignComp.RefreshSweepInfo(Message);
            }
            else
            {
                if (Message.info.Length > 0)
                {
                    UIManager.Instance().ShowErrorUI(Message.info);
                }
            }
        }
    }

    /// <summary>
    /// Handles ids 1600 to 1699: world tree battles and resets, and the best-arena messages.
    /// </summary>
    private void ConfigMix1600ToMax1700Message(int id, MessageObject Obj)
    {
        if (id == -1600)
        {
            worldtree.C1600_WorldTreePanelRespMessage Message = (worldtree.C1600_WorldTreePanelRespMessage)Obj.Obj;
            WorldTreeUIdata.Instance().RefreshWorldTreeInfo(Message);
        }
        else if (id == -1601)
        {
            worldtree.C1601_WorldTreeBattleStartRespMessage Message = (worldtree.C1601_WorldTreeBattleStartRespMessage)Obj.Obj;
            if (Message.result == 1)
            {
                if (BattleUIData.s_BattleGoods != null)
                {
                    BattleUIData.s_BattleGoods.Clear();
                }
                BattleUIData.s_BattleGoods = Message.awardItem.goodsList;

                SetAwardItems(Message.awardItem.attrList);

                BattleManager.GetAllBattleNpc();

                // The battle key is stored before the world tree UI starts the battle.
                Battle.s_BattleKey = Message.sign;

                WorldTreeUIdata.Instance().SetFlag(WorldTreeUIdata.BEGIN);

            }
            else
            {

                UIManager.Instance().ShowErrorUI(Message.info);
            }
        }
        else if (id == -1602)
        {
            worldtree.C1602_WorldTreeBattleEndRespMessage Message = (worldtree.C1602_WorldTreeBattleEndRespMessage)Obj.Obj;
            if (Message.result == 1)
            {
                if (BattleManager.Instance().GetCurBattle().m_curBattleState == BattleState.WIN)
                {
                    BattleManager.Instance().GetCurBattle().m_BattleFlag = 1;
                    BattleManager.s_BattleStars = Message.resultItem.star;
                    SetAwardItems(Message.resultItem.attrList);

                    BattleManager.s_BattleExp = Message.resultItem.roleExpAdd;
                    BattleManager.s_BattleExp2 = 1;

                    // Gold is taken again from the first attribute item after SetAwardItems,
                    // giving the same value for a non-empty list.
                    if (Message.resultItem.attrList.Count > 0)
                    {
                        BattleManager.s_BattleGold = Message.resultItem.attrList[0].attriValue;  //铜币
                    }


                    for (int i = 0; i < Message.resultItem.heroAttriItems.Count; i++)
                    {
                        common.HeroAttriItem item = Message.resultItem.heroAttriItems[i];
                        for (int j = 0; j < 6; j++)
                        {
                            ActorControler pActor = Battle.s_ActorControlers[j];
                            if (pActor.GetRealInfo() != null && pActor.GetRealInfo().m_CaseID == item.heroId)
                            {
                                int curLevel = pActor.GetRealInfo().GetLevel();
                                pActor.GetRealInfo().m_Exp = item.exp;
                                if (item.level > curLevel)
                                {
                                    pActor.GetRealInfo().m_IsLevelUp = true;
                                    pActor.GetRealInfo().SetLevel(item.level);
                                }
                                else
                                {
                                    pActor.GetRealInfo().m_IsLevelUp = false;
                                }
                                pActor.GetRealInfo().GetExpre2();
                                pActor.GetRealInfo().m_AddExp = item.addExp;
                                break;
                            }
                        }
                        LevelSelectDataManager.Instance().FreshHeroLevelAndExp(item);
                    }

                    battle_info basis = (battle_info)DataManager.s_Battle_Info[ActorDataManager.CurBattleID];
                    if (basis != null)
                    {
                        basis.star = BattleManager.s_BattleStars;
                        basis.challengeNum = Message.resultItem.curChallengeNum;
                    }
                }
            }
            else
            {
                UIManager.Instance().ShowErrorUI(Message.info, Color.white, Error_TYPE.Error_In_Battle);
            }
        }
        else if (id == -1603)
        {
            worldtree.C1603_WorldTreeResetRespMessage Message = (worldtree.C1603_WorldTreeResetRespMessage)Obj.Obj;
            if (Message.result == 1)
            {
                WorldTreeUIdata.Instance().ResetWorldTreeInfo(Message);
            }
            else
            {

                UIManager.Instance().ShowErrorUI(Message.info);

            }
        }


        else if (id == -1650)
        {
            // Best-arena messages are forwarded to PvpBestUIData by their PvpBestMsg type.
            PvpBestUIData.Instance().ParsePvpBestUIMsg(PvpBestMsg.INIT, Obj);
        }
        else if (id == -1651)
        {
            PvpBestUIData.Instance().ParsePvpBestUIMsg(PvpBestMsg.INFO, Obj);
        }
        else if (id == -1652)
        {
            PvpBestUIData.Instance().ParsePvpBestUIMsg(PvpBestMsg.TOUZHU, Obj);
        }
        else if (id == -1653)
        {
            PvpBestUIData.Instance().ParsePvpBestUIMsg(PvpBestMsg.ENTER, Obj);
        }
        else if (id == -1654)
        {
            PvpBestUIData.Instance().ParsePvpBestUIMsg(PvpBestMsg.SAiZHI, Obj);
        }
        else if (id == -1655)
        {
            PvpBestUIData.Instance().ParsePvpBestUIMsg(PvpBestMsg.STOP, Obj);
        }
        else if (id == -1656)
        {
            PvpBestUIData.Instance().ParsePvpBestUIMsg(PvpBestMsg.AWARD, Obj);
        }
        else if (id == -1657)
        {
            PvpBestUIData.Instance().ParsePvpBestUIMsg(PvpBestMsg.MEMBERUP, Obj);
        }
        else if (id == -1658)
        {
            PvpBestUIData.Instance().ParsePvpBestUIMsg(PvpBestMsg.SWITCH, Obj);
        }
    }

    /// <summary>
    /// Handles ids 1700 to 1799: building technology list, notifications and studying.
    /// </summary>
    public void ConfigMix1700ToMax1800Message(int id, MessageObject Obj)
    {
        if (id == -1700)
        {
            buildtech.C1700_BuildTechListRespMessage Message = (buildtech.C1700_BuildTechListRespMessage)Obj.Obj;

            BuildTechUI.sTechList = Message.buildTechList;
        }
        if (id == -1702)
        {
            buildtech.C1702_BuildTechNotifyRespMessage Message = (buildtech.C1702_BuildTechNotifyRespMessage)Obj.Obj;

            // Notified technologies are appended to the known list, or become the list when none
            // exists yet.
            if (BuildTechUI.sTechList == null)
            {
                BuildTechUI.sTechList = Message.buildTechList;
            }
            else
            {
                for (int i = 0; i < Message.buildTechList.Count; i++)
                {
                    BuildTechUI.sTechList.Add(Message.buildTechList[i]);
                }
            }
        }
        else if (id == -1701)
        {
            buildtech.C1701_BuildTechStudyRespMessage Message = (buildtech.C1701_BuildTechStudyRespMessage)Obj.Obj;

            if (Message.result == 1)
            {
                // A successful study raises the selected technology's level by one locally.
                BuildTechUIData.Instance().mCurSelect.mCurLevel += 1;
                BuildTechUIData.Instance().SetFlag(BuildTechUIData.SELECT_UPDATA);
            }
            else
            {
                UIManager.Instance().ShowErrorUI(Message.info);
            }
        }
    }

    /// <summary>
    /// Handles ids 1800 to 1899: extra challenge counts, battle reports and PVP invites.
    /// </summary>
    public void ConfigMix1800ToMax1900Message(int id, MessageObject Obj)
    {
        if (id == -1800)
        {
            worldfall.C1800_BattleAddDareNumRespMessage Message = (worldfall.C1800_BattleAddDareNumRespMessage)Obj.Obj;

            foreach (worldfall.CopyTypeAddDareNumItem item in Message.copyTypeAddDareNumItems)
            {
                // Normal maps to difficulty 0 and Hero to 1. Any other copy type stays 0 and so
                // updates the normal battles.
                int copyType = 0;
                switch (item.copyType)
                {
                    case (int)copyType_Enum.EN_Normal:
                        copyType = 0;  //普通
                        break;
                    case (int)copyType_Enum.EN_Hero:
                        copyType = 1;  //英雄
                        break;
                }
                foreach (battle_info info in DataManager.s_Battle_Info.Values)
                {
                    if (info.difficulty == copyType)
                    {
                        info.extraFightTime = item.addNum;
                    }
                }
            }


            // Per-battle extra counts are applied after the per-type ones, so they win for the
            // battles they name.
            foreach (worldfall.BattleIdAddDareNumItem item in Message.battleIdAddDareNumItems)
            {
                battle_info info = DataManager.GetBattleInfo(item.battleId);
                if (info != null)
                {
                    info.extraFightTime = item.addNum;
                }
            }
        }
        else if (id == -1850)
        {
            battle_report.C1850_ReportListRespMessage Message = (battle_report.C1850_ReportListRespMessage)Obj.Obj;
            if (Message.status == 1)
            {
                ZhanBaoUIData.Instance().RefreshList(Message);
            }
            else
            {
                UIManager.Instance().ShowErrorUI(Message.info);
            }
            // Result is set for the report list whatever its status.
            Result = true;
        }

        else if (id == -1870)
        {
            pvp_invite.C1870_PvpInviteRespMessage Message = (pvp_invite.C1870_PvpInviteRespMessage)Obj.Obj;

            BattleInviteUIData.RefreshPvpInviteResp(Message);
            Result = true;
        }
        else if (id == -1871)
        {
            pvp_invite.C1871_PvpInviteNotifyMessage Message = (pvp_invite.C1871_PvpInviteNotifyMessage)Obj.Obj;

            BattleInviteUIData.RefreshPvpInviteNotify(Message);
        }
        else if (id == -1872)
        {
            pvp_invite.C1872_PvpInviteAcceptRespMessage Message = (pvp_invite.C1872_PvpInviteAcceptRespMessage)Obj.Obj;

            BattleInviteUIData.RefreshPvpInviteAcceptResp(Message);
        }
        else if (id == -1873)
        {
            pvp_invite.C1873_PvpInviteUnableNotifyMessage Message = (pvp_invite.C1873_PvpInviteUnableNotifyMessage)Obj.Obj;

            BattleInviteUIData.RefreshPvpInviteUnableNotify(Message);
        }
        else if (id == -1874)
        {
            BattleInviteUIData.RefreshPvpInviteReportNewNotify();
        }
        else if (id == -1875)
        {
            pvp_invite.C1875_PvpInviteReportListRespMessage Message = (pvp_invite.C1875_PvpInviteReportListRespMessage)Obj.Obj;

            BattleInviteUIData.RefreshPvpInviteReportListResp(Message);
        }
        else if (id == -1876)
        {
            pvp_invite.C1876_PvpInviteConfRespMessage Message = (pvp_invite.C1876_PvpInviteConfRespMessage)Obj.Obj;

            BattleInviteUIData.RefreshPvpInviteCofigResp(Message);
        }
    }

    /// <summary>
    /// Handles ids 1900 to 1999: guild hero training and the friendship team copies.
    /// </summary>
    public void ConfigMix1900ToMax1999Message(int id, MessageObject Obj)
    {
        if (id == -1900)
        {
            herotrain.C1900_HeroTrainAltarPanelRespMessage Message = (herotrain.C1900_HeroTrainAltarPanelRespMessage)Obj.Obj;

            if (Message.result == 1)
            {
                SociatyHeroTrainUIData.Instance().mData = (herotrain.C1900_HeroTrainAltarPanelRespMessage)Obj.Obj;

                SociatyUIData.Instance().SetFlag(SociatyUIData.HEROTRAIN);
            }
            else
            {
                UIManager.Instance().ShowErrorUI(Message.info);
            }
        }
        else if (id == -1901)
        {
            herotrain.C1901_HeroTrainTrainRespMessage Message = (herotrain.C1901_HeroTrainTrainRespMessage)Obj.Obj;

            if (Message.result == 1)
            {
                SociatyHeroTrainUIData.Instance().SetFlag(SociatyHeroTrainUIData.SELF_QUICK_COMP);
            }
            else
            {
                UIManager.Instance().ShowErrorUI(Message.info);
            }


        }
        else if (id == -1902)
        {
            herotrain.C1902_HeroTrainCampRespMessage Message = (herotrain.C1902_HeroTrainCampRespMessage)Obj.Obj;

            if (Message.result == 1)
            {
                SociatyHeroTrainUIData.Instance().mDataSpeed = (herotrain.C1902_HeroTrainCampRespMessage)Obj.Obj;

                SociatyHeroTrainUIData.Instance().SetFlag(SociatyHeroTrainUIData.SELF_TIME);
            }
            else
            {
                UIManager.Instance().ShowErrorUI(Message.info);
            }
        }
        else if (id == -1903)
        {
            herotrain.C1903_HeroTrainRoleHeroRespMessage Message = (herotrain.C1903_HeroTrainRoleHeroRespMessage)Obj.Obj;

            if (Message.result == 1)
            {
                SociatyHeroTrainUIData.Instance().mOtherData = (herotrain.C1903_HeroTrainRoleHeroRespMessage)Obj.Obj;

                SociatyHeroTrainUIData.Instance().SetFlag(SociatyHeroTrainUIData.OTHER_TRAIN_REQUEST);
            }
            else
            {
                UIManager.Instance().ShowErrorUI(Message.info);
            }
        }
        else if (id == -1904)
        {
            herotrain.C1904_HeroTrainHelpRespMessage Message = (herotrain.C1904_HeroTrainHelpRespMessage)Obj.Obj;

            if (Message.result == 1)
            {
                SociatyHeroTrainUIData.Instance().mHelpData = Message;

                // Help responses lower the local remaining help count by one without waiting for a
                // new panel message.
                SociatyHeroTrainUIData.Instance().mDataSpeed.helpNum -= 1;
                SociatyHeroTrainUIData.Instance().SetFlag(SociatyHeroTrainUIData.HELP_UI); 
                SociatyHeroTrainUIData.Instance().SetFlag(SociatyHeroTrainUIData.SELF_QUICK);
                PopMsgData.Instance().ShowPopMsg(Message.info, Color.green, 1.0f, null);
            }
            else
            {
                UIManager.Instance().ShowErrorUI(Message.info);
            }
        }
        else if (id == -1905)
        {
            herotrain.C1905_HeroTrainRandomHelpRespMessage Message = (herotrain.C1905_HeroTrainRandomHelpRespMessage)Obj.Obj;

            if (Message.result == 1)
            {
                PopMsgData.Instance().ShowPopMsg(Message.info, Color.green, 1.0f, null);
                SociatyHeroTrainUIData.Instance().mDataSpeed.helpNum -= 1;
                SociatyHeroTrainUIData.Instance().SetFlag(SociatyHeroTrainUIData.HELP_UI);

            }
            else
            {
                UIManager.Instance().ShowErrorUI(Message.info);
            }
        }
        else if (id == -1906)
        {
            herotrain.C1906_HeroTrainOpenAltarRespMessage Message = (herotrain.C1906_HeroTrainOpenAltarRespMessage)Obj.Obj;

            if (Message.result == 1)
            {
                PopMsgData.Instance().ShowPopMsg(TextIndex.OpenOk, Color.green, 1.0f, null);
                SociatyHeroTrainUIData.Instance().SetFlag(SociatyHeroTrainUIData.OK);
            }
            else
            {
                UIManager.Instance().ShowErrorUI(Message.info);
            }
        }
        else if (id == -1907)
        {
            herotrain.C1907_HeroTrainHeroInTrainRespMessage Message = (herotrain.C1907_HeroTrainHeroInTrainRespMessage)Obj.Obj;

            // The list of hero ids in training replaces the hero UI's list.
            HeroUIData.Instance().m_TrainingHeros = Message.heroIdList;
        }

        else if (id == -1950)
        {
            TeamUIData.Instance().ParseTeamUIMsg(TEAMUIMSG.INIT, Obj);                      //友情副本界面初始化
        }
        else if (id == -1951)
        {
            TeamUIData.Instance().ParseTeamUIMsg(TEAMUIMSG.INITTEAM, Obj);                  //友情副本队伍初始化 组队大厅推送
        }
        else if (id == -1952)
        {
            TeamUIData.Instance().ParseTeamUIMsg(TEAMUIMSG.SETHERO, Obj);                   //添加英雄到队伍
        }
        else if (id == -1953)
        {
            TeamUIData.Instance().ParseTeamUIMsg(TEAMUIMSG.AUTOADD, Obj);                   //自动添加英雄到队伍
        }
        else if (id == -1954)
        {
            TeamUIData.Instance().ParseTeamUIMsg(TEAMUIMSG.EXIT, Obj);                      //退出（解散）队伍
        }
        else if (id == -1955)
        {
            TeamUIData.Instance().ParseTeamUIMsg(TEAMUIMSG.INVITE, Obj);                    //好友界面    邀请好友进入队伍
        }
        else if (id == -1956)
        {
            TeamUIData.Instance().ParseTeamUIMsg(TEAMUIMSG.ACCEPT, Obj);                   //接受好友组队邀请
        }
        else if (id == -1957)
        {
            TeamUIData.Instance().ParseTeamUIMsg(TEAMUIMSG.OPENBOX, Obj);                   //开宝箱
        }
        else if (id == -1958)
        {
            TeamUIData.Instance().ParseTeamUIMsg(TEAMUIMSG.STARFIGHT, Obj);                  //发起挑战
        }
        else if (id == -1959)
        {
            TeamUIData.Instance().ParseTeamUIMsg(TEAMUIMSG.END, Obj);                       //战斗结束（组队大厅数据更新）
        }
    }

    /// <summary>
    /// Handles ids 2000 to 2099: guild copy panels, rewards, ranks and battles.
    /// </summary>
    public void ConfigMix2000ToMax2099Message(int id, MessageObject Obj)
    {
        if (id == -2000) //公会副本界面
        {
            guildcopy.C2000_GuildCopyPanelRespMessage Message = (guildcopy.C2000_GuildCopyPanelRespMessage)Obj.Obj;

            if (Message.result == 1)
            {
                UnionRaidUIData.RefreshUnionRaidPanel(Message);
            }
            else
            {
                UIManager.Instance().ShowErrorUI(Message.info);
            }
        }
        else if (id == -2001) //难度详情
        {
            guildcopy.C2001_GuildCopyDetailRespMessage Message = (guildcopy.C2001_GuildCopyDetailRespMessage)Obj.Obj;

            if (Message.result == 1)
            {
                UnionRaidUIData.RefreshUnionRaidDetail(Message);
            }
            else
            {
                UIManager.Instance().ShowErrorUI(Message.info);
            }
        }
        else if (id == -2002) //领取奖励
        {
            guildcopy.C2002_GuildCopyClearAwardRespMessage Message = (guildcopy.C2002_GuildCopyClearAwardRespMessage)Obj.Obj;

            if (Message.result == 1)
            {
                UnionRaidUIData.RefreshUnionRaidReward(Message);
            }
            else
            {
                UIManager.Instance().ShowErrorUI(Message.info);
            }
        }

        else if (id == -2004) //该难度下工会副本伤害排行榜
        {
            guildcopy.C2004_GuildCopyHurtRanksRespMessage Message = (guildcopy.C2004_GuildCopyHurtRanksRespMessage)Obj.Obj;

            UnionRaidUIData.RefreshUnionPlayerRank(Message);
        }
        else if (id == -2005)//工会副本通关时间排行榜
        {
            guildcopy.C2005_GuildCopyClearRanksRespMessage Message = (guildcopy.C2005_GuildCopyClearRanksRespMessage)Obj.Obj;

            UnionRaidUIData.RefreshUnionItemRank(Message);
        }
        else if (id == -2006)
        {
            guildcopy.C2006_GuildCopyBattleStartRespMessage Message = (guildcopy.C2006_GuildCopyBattleStartRespMessage)Obj.Obj;

            if (Message.result == 1)
            {
                UnionRaidUIData.EnterFight(Message);
            }
            else
            {
                UIManager.Instance().ShowErrorUI(Message.info);
            }

        }
        else if (id == -2007)
        {
            guildcopy.C2007_GuildCopyBattleEndRespMessage Message = (guildcopy.C2007_GuildCopyBattleEndRespMessage)Obj.Obj;

            if (Message.result != 1)
            {
                UIManager.Instance().ShowErrorUI(Message.info);
            }
            // The battle is flagged as ended, and experience and gold are zeroed even when the
            // server rejected the result.
            BattleManager.Instance().GetCurBattle().m_BattleFlag = 1;

            BattleManager.s_BattleExp = 0;
            BattleManager.s_BattleExp2 = 0;
            BattleManager.s_BattleGold = 0;
        }
    }

    /// <summary>
    /// Handles ids 3000 to 3099, each passed to PvpUIData2 with its PVPUIMSG2 type.
    /// </summary>
    public void ConfigMix3000ToMax3099Message(int id, MessageObject Obj)
    {
        if (id == -3000)
        {
            PvpUIData2.Instance().ParsePvpUIMsg(PVPUIMSG2.INIT, Obj);
        }
        else if (id == -3002)
        {
            PvpUIData2.Instance().ParsePvpUIMsg(PVPUIMSG2.CHANGETEAM, Obj);
        }
        else if (id == -3003)
        {
            PvpUIData2.Instance().ParsePvpUIMsg(PVPUIMSG2.SETSKILL, Obj);
        }
        else if (id == -3005)
        {
            PvpUIData2.Instance().ParsePvpUIMsg(PVPUIMSG2.FIGHT, Obj);
        }
        else if (id == -3004)
        {
            PvpUIData2.Instance().ParsePvpUIMsg(PVPUIMSG2.GETOTHER, Obj);
        }
        else if (id == -3007)
        {
            PvpUIData2.Instance().ParsePvpUIMsg(PVPUIMSG2.AWARDS, Obj);
        }
        else if (id == -3008)
        {
            PvpUIData2.Instance().ParsePvpUIMsg(PVPUIMSG2.GETAWARDS, Obj);
        }
    }

    /// <summary>
    /// Called when the waiting screen ends. It does nothing unless a handler set Result, then
    /// clears Result and runs the follow-up for the current waiting type.
    /// </summary>
    public void DisplayUIAfterWaitingUIEnd()
    {
        if (Result == false)
        {
            return;
        }
        Result = false;
        if (WaitingUIData.CurWaitingDataType == (int)WAITINGTYPE.WAITINGTYPE_PVP_INIT)
        {

        }

        else if (WaitingUIData.CurWaitingDataType == (int)WAITINGTYPE.WAITINGTYPE_BATTLE_START)
        {
            MainUIData.Instance().EnterLevelUI(false, -1, true);
        }
        else if (WaitingUIData.CurWaitingDataType == (int)WAITINGTYPE.WAITINGTYPE_HERO_UP_LEVEL)
        {
            HeroUIData.Instance().SetFlag(HeroUIData.REFRESH_INFO);
        }
        else if (WaitingUIData.CurWaitingDataType == (int)WAITINGTYPE.WAITINGTYPE_DEPOT_SELL)
        {
            // After a sale, the goods panel is hidden when none are left. For example, owning 5
            // and selling 5 gives 0. Otherwise the view matching the filter refreshes, and the
            // money display refreshes in both cases.
            if (DepotUIData.m_goods.countNumber - DepotUIData.CurSellNumber <= 0)
            {
                DepotUIData.Instance().SetFlag(DepotUIData.HIDE_GOOD_PANEL);
            }
            else
            {
                if (DepotUIData.CurItemFliter == goods_fliter_type.goods_type_fliter_glyph)
                {
                    DepotUIData.Instance().SetFlag(DepotUIData.REFRESH_GLYPH);
                }
                else
                {
                    DepotUIData.Instance().SetFlag(DepotUIData.REFRESH_DEPOT);
                }
            }
            DepotUIData.Instance().SetFlag(DepotUIData.REFRESH_MONEY);
        }

        else if (WaitingUIData.CurWaitingDataType == (int)WAITINGTYPE.WAITINGTYPE_BUY_COUNT)
        {
            // Buy count changes refresh both the gold and the token display of the shop.
            ShopUIData.Instance().SetFlag(ShopUIData.REFRESH_GOLD);
            ShopUIData.Instance().SetFlag(ShopUIData.REFRESH_TOKEN);
        }
        else if (WaitingUIData.CurWaitingDataType == (int)WAITINGTYPE.PVP_BEGIN_ANIM) //pvp开始动画
        {

        }
        else if (WaitingUIData.CurWaitingDataType == (int)WAITINGTYPE.WAITINGTYPE_MAP_BUILD_CREATE)
        {

        }
        else if (WaitingUIData.CurWaitingDataType == (int)WAITINGTYPE.WAITINGTYPE_ANEM_ROTA) // 竞技场等待
        {
        }
        else if (WaitingUIData.CurWaitingDataType == (int)WAITINGTYPE.WAITINGTYPE_FIRST_CHANGE_NAME)
        {
            // After the first name change, the rank list UI opens.
            MainUIData.Instance().EnterRankListUI();
        }
    }

    /// <summary>
    /// One-shot confirmation handler. It unsubscribes itself, so the next dialog does not call it
    /// again.
    /// </summary>
    private void Close(int id)
    {
        ConfirmationUI.sConfirmationUI.clickEvent -= Close;
    }
}//Class_end
