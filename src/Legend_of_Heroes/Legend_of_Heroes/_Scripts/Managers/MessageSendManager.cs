/*
 * Builds the client's outgoing server requests and hands them to NetManger for sending. Most
 * public methods follow one pattern: take a MessageObject from MessageObject.GetMessageObject, set
 * CmdID to the request's command number, and fill a request body from the arguments or from static
 * UI and battle state. The method then attaches the body as Obj, sometimes sets DataType,
 * NeedShowWaiting, NeedShowTimeOut or isHeart, and calls NetManger.Instance().AddHttpMsg, adding
 * NetType.Socket for socket-channel requests. Battle start requests read the shared lineup in
 * LevelSelectDataManager, and several of them write ActorDataManager.CurBattleID, which the
 * matching end requests read back, so a start must be sent before its end. Several end requests
 * carry the fight score from Battle.m_curAllFightScore and a sign from UtilTools.GetSign over
 * Battle.s_BattleKey. Callers reach the manager through the lazily created Instance.
 */
using hero;
using equip;
using battle;
using compose;
using resloot;
using vip;
using goldenminer;
using mapboss;
using artifact;
using nether;
using glyphs;
using user_login;
using build;
using daily;
using arena;
using guild;
using quest;
using common;
using giftcode;
using battle_report;
using mail;
using operate_active;
using pvp_1v1;
using worldtree;
using heroforum;
using social;
using pvp_invite;
using drawcard;
using guildcopy;
using rank;
using menu;
using tarot;
using team_copy;
using sign;
using fog;
using System.Collections.Generic;
using attriBuy;
using warehouse;
using guilddonate;
using shop;
using chat;
using forward;
using herotrial;
using statue;
using lumber;
using buildtech;
using herotrain;
using treasure;
using endless_trial;
using charge;
using systemset;
using wargulch;
using findbox;

/// <summary>
/// 为所有的消息发送构建Message 
/// </summary>
public class MessageSendManager
{
    /// <summary>
    /// Backing store for Instance; it stays null until the first Instance call creates the manager,
    /// and every later call returns this same object.
    /// </summary>
    private static MessageSendManager _instance;

    #region 战斗相关
    /// <summary>
    /// Start-battle body that SendProto350 reuses instead of rebuilding; it is created on first
    /// use, and its hero list and mercenary entry are reset on every call so nothing from an
    /// earlier battle leaks into the next request.
    /// </summary>
    private C0350_BattleStartReqMessage s_Data350;          /// 开始战斗
    /// <summary>
    /// Static end-battle body reused by SendProto351; being static, it is shared by all instances,
    /// created on the first send and refilled each time, with its dead-hero list cleared before new
    /// ids are added.
    /// </summary>
    public static C0351_BattleEndReqMessage s_battleEndMsgData;


    #endregion
    //是否选择了一键完成
    public bool isOnekey = false;
    #region  初始相关消息 
    /// <summary>
    /// Returns the shared manager, creating it on the first call, so no separate setup step is
    /// needed before any Send method is used.
    /// </summary>
    public static MessageSendManager Instance()
    {
        if (_instance == null)
        {
            _instance = new MessageSendManager();
            if (_instance == null)
            {
                UnityEngine.Debug.LogError("Failed to create the instance of " + typeof(MessageSendManager) + " as singleton!");
            }
        }
        return _instance;
    }
    #endregion 

    #region 英雄 
    /// <summary>
    /// 英雄list
    /// </summary>
    public void SendHeroProto()
    {
        // Most senders start like this: get a MessageObject, set CmdID to the command number the
        // server expects, then attach a request body as Obj; requests that carry no fields, such
        // as this hero list request, still attach an empty body.
        MessageObject message = MessageObject.GetMessageObject();
        message.CmdID = 250;
        C0250_HeroListReqMessage proto0250 = new C0250_HeroListReqMessage();
        message.Obj = proto0250;
        // With no NetType argument the message takes NetManger's default channel; senders that
        // must use the socket connection pass NetType.Socket as a second argument instead.
        NetManger.Instance().AddHttpMsg(message);
    }

    /// <summary>
    /// 绑定FACEBOOK
    /// </summary>
    public void SendBinFaceBookProto()
    {
        // Command 236 with an empty body; this method adds no account data of its own to the bind
        // request.
        MessageObject message = MessageObject.GetMessageObject();
        message.CmdID = 236;
        C0236_SocialBindReqMessage proto = new C0236_SocialBindReqMessage();
        message.Obj = proto;
        NetManger.Instance().AddHttpMsg(message);
    }

    public void SendAskFriends(int _count)
    {
        MessageObject message = MessageObject.GetMessageObject();
        message.CmdID = 237;
        C0237_SocialShareReqMessage proto = new C0237_SocialShareReqMessage();
        message.Obj = proto;
        proto.shareNum = 1;
        NetManger.Instance().AddHttpMsg(message);
    }


    /// <summary>
    /// 兑换英雄
    /// </summary>
    public void Send258Proto(int chipID, int count)
    {
        // Both arguments go straight into the body (chip id into targetChipId, count into num)
        // with no range check here, so a zero or negative count reaches the server as given.
        MessageObject message = MessageObject.GetMessageObject();
        message.CmdID = 258;
        C0258_HeroCommonChipExchangeReqMessage proto0258 = new C0258_HeroCommonChipExchangeReqMessage();
        proto0258.targetChipId = chipID;
        proto0258.num = count;
        message.Obj = proto0258;
        NetManger.Instance().AddHttpMsg(message);
    }

    public void Send261Proto(int id, int foodId)
    {
        // The first argument fills heroId and the second foodId; the order of the two assignments
        // below has no effect on the request.
        MessageObject messageObject = MessageObject.GetMessageObject();
        messageObject.CmdID = 261;
        C0261_HeroLoyaltyExpUpReqMessage proto = new C0261_HeroLoyaltyExpUpReqMessage();
        proto.foodId = foodId;
        proto.heroId = id;
        messageObject.Obj = proto;
        NetManger.Instance().AddHttpMsg(messageObject);
    }

    public void Send262Proto(int id)
    {
        // Command 262 carries only the hero id; nothing else about the hero is read here.
        MessageObject messageObject = MessageObject.GetMessageObject();
        messageObject.CmdID = 262;
        C0262_HeroLoyaltyQualityUpReqMessage proto = new C0262_HeroLoyaltyQualityUpReqMessage();
        proto.heroId = id;
        messageObject.Obj = proto;
        NetManger.Instance().AddHttpMsg(messageObject);
    }
    #endregion

    #region 仓库相关
    public void GetCurDepotFromSevers()
    {
        // Requests a goods sync with command 150; the body has no fields, so the server decides
        // what to return.
        MessageObject messageObject = MessageObject.GetMessageObject();
        messageObject.CmdID = 150;
        C0150_GoodsSynchReqMessage proto = new C0150_GoodsSynchReqMessage();
        messageObject.Obj = proto;
        NetManger.Instance().AddHttpMsg(messageObject);
    }

    #endregion

    #region  用户登录相关

    /// <summary>
    /// 用户登出
    /// </summary>
    public void Send102Proto()
    {
        // Logout is sent as command 102 with an empty body through the default channel.
        MessageObject message = MessageObject.GetMessageObject();
        message.CmdID = 102;
        C0102_UserLogoutReqMessage proto = new C0102_UserLogoutReqMessage();
        message.Obj = proto;
        NetManger.Instance().AddHttpMsg(message);
    }

    #endregion

    #region 设置相关

    /// <summary>
    /// 意见反馈
    /// </summary>
    /// <param name="m_Text"></param>
    public void Send112Proto(int type, string m_Text)
    {
        // The feedback category and the free text are passed through unchanged; this method does
        // not trim, limit or check the text.
        MessageObject message = MessageObject.GetMessageObject();
        message.CmdID = 112;
        C0112_KeFuHelpReqMessage proto = new C0112_KeFuHelpReqMessage();
        proto.type = type;
        proto.info = m_Text;
        message.Obj = proto;
        NetManger.Instance().AddHttpMsg(message);
    }

    /// <summary>
    /// 改名
    /// </summary>
    /// <param name="m_Text"></param>
    public void Send113Proto(string m_Text)
    {
        // The new role name is copied as given; this method performs no length or content check
        // before queueing it.
        MessageObject message = MessageObject.GetMessageObject();
        message.CmdID = 113;
        C0113_RoleModifyNameReqMessage proto = new C0113_RoleModifyNameReqMessage();
        proto.roleName = m_Text;
        message.Obj = proto;
        NetManger.Instance().AddHttpMsg(message);
    }
    /// <summary>
    /// 系统设置
    /// </summary>
    public void Send115Proto(int m_ID, int m_Type)
    {
        // Note the mapping: the first argument, m_ID, fills value and the second, m_Type, fills
        // type, so callers must pass them in that order.
        MessageObject message = MessageObject.GetMessageObject();
        message.CmdID = 115;
        C0115_RoleModifySystemSetReqMessage proto = new C0115_RoleModifySystemSetReqMessage();
        proto.type = m_Type;
        proto.value = m_ID;
        message.Obj = proto;
        NetManger.Instance().AddHttpMsg(message);
    }
    #endregion

    #region 购买或兑换属性资源
    public void Send117Proto(int count)
    {
        // The requested amount is placed in num unchecked, so a count of zero or below is sent as
        // is.
        MessageObject message = MessageObject.GetMessageObject();
        message.CmdID = 117;
        C0117_AttriBuyGoldReqMessage proto = new C0117_AttriBuyGoldReqMessage();
        proto.num = count;
        message.Obj = proto;
        NetManger.Instance().AddHttpMsg(message);
    }
    public void Send118Proto()
    {
        // Command 118 takes no parameters; each call queues one request.
        MessageObject message = MessageObject.GetMessageObject();
        message.CmdID = 118;
        C0118_AttriBuyPowerReqMessage proto = new C0118_AttriBuyPowerReqMessage();
        message.Obj = proto;
        NetManger.Instance().AddHttpMsg(message);
    }
    public void Send119Proto()
    {
        // Command 119 takes no parameters; each call queues one request.
        MessageObject message = MessageObject.GetMessageObject();
        message.CmdID = 119;
        C0119_AttriBuySkillPointReqMessage proto = new C0119_AttriBuySkillPointReqMessage();
        message.Obj = proto;
        NetManger.Instance().AddHttpMsg(message);
    }
    #endregion

    #region 充值
    public void Send850Proto()
    {
        // Requests the charge list with command 850 and an empty body.
        MessageObject message = MessageObject.GetMessageObject();
        message.CmdID = 850;
        C0850_ChargeMoneyListReqMessage proto = new C0850_ChargeMoneyListReqMessage();
        message.Obj = proto;
        NetManger.Instance().AddHttpMsg(message);
    }

    public void Send851Proto(int _id, int fee)
    {
    }

    #endregion

    #region 签到相关

    public void Send120Proto()
    {
        // Unlike most senders in this region, this one tags the message with DataType 2; senders
        // that leave DataType alone keep whatever value GetMessageObject hands back.
        MessageObject message = MessageObject.GetMessageObject();
        message.CmdID = 120;
        C0120_SignInfoReqMessage proto = new C0120_SignInfoReqMessage();
        message.Obj = proto;
        message.DataType = 2;
        NetManger.Instance().AddHttpMsg(message);
    }
    /// <summary>
    /// 补签一级界面点击 补签该天
    /// </summary>
    public void Send121Proto()
    {
        // Command 121 sends no day index, so the body carries no choice of which day to sign.
        MessageObject message = MessageObject.GetMessageObject();
        message.CmdID = 121;
        C0121_SignAwardReqMessage proto = new C0121_SignAwardReqMessage();
        message.Obj = proto;
        NetManger.Instance().AddHttpMsg(message);
    }
    /// <summary>
    /// 累计领取
    /// </summary>
    public void Send122Proto()
    {
        // Command 122 carries no fields; the body is empty.
        MessageObject message = MessageObject.GetMessageObject();
        message.CmdID = 122;
        C0122_MonthSignTotalRewardReqMessage proto = new C0122_MonthSignTotalRewardReqMessage();
        message.Obj = proto;
        NetManger.Instance().AddHttpMsg(message);
    }

    #endregion

    #region 任务 日常任务

    /// <summary>
    /// 请求任务信息
    /// </summary>
    public void Send400Proto()
    {
        // Quest list request, command 400, with an empty body.
        MessageObject message = MessageObject.GetMessageObject();
        message.CmdID = 400;
        C0400_QuestListReqMessage proto = new C0400_QuestListReqMessage();
        message.Obj = proto;
        NetManger.Instance().AddHttpMsg(message);
    }
    /// <summary>
    /// 请求领取任务
    /// </summary>
    /// <param name="taskID"></param>
    public void Send401Proto(int taskID)
    {
        // The quest id goes into questId and the message is tagged with DataType 18, a tag
        // distinct from the daily-task reward sender below.
        MessageObject message = MessageObject.GetMessageObject();
        message.CmdID = 401;
        C0401_QuestAwardReqMessage proto = new C0401_QuestAwardReqMessage();
        proto.questId = taskID;
        message.Obj = proto;
        message.DataType = 18;
        NetManger.Instance().AddHttpMsg(message);
    }
    /// <summary>
    /// 请求日常任务信息
    /// </summary>
    public void Send420Proto()
    {
        // Daily list request, command 420, with an empty body.
        MessageObject message = MessageObject.GetMessageObject();
        message.CmdID = 420;
        C0420_DailyListReqMessage proto = new C0420_DailyListReqMessage();
        message.Obj = proto;
        NetManger.Instance().AddHttpMsg(message);

    }
    /// <summary>
    /// 请求领取日常任务
    /// </summary>
    /// <param name="taskID"></param>
    public void Send421Proto(int taskID)
    {
        // The daily task id goes into dailyId, and the message is tagged with DataType 19.
        MessageObject message = MessageObject.GetMessageObject();
        message.CmdID = 421;
        C0421_DailyAwardReqMessage proto = new C0421_DailyAwardReqMessage();
        proto.dailyId = taskID;
        message.Obj = proto;
        message.DataType = 19;
        NetManger.Instance().AddHttpMsg(message);
    }

    /// <summary>
    /// 一键领取任务
    /// </summary>
    public void Send422Proto()
    {
        // One-key claim of daily rewards; command 422 sends no ids, so nothing here selects which
        // tasks are claimed.
        MessageObject message = MessageObject.GetMessageObject();
        message.CmdID = 422;
        C0422_DailyAwardOneKeyReqMessage proto = new C0422_DailyAwardOneKeyReqMessage();
        message.Obj = proto;
        NetManger.Instance().AddHttpMsg(message);
    }
    #endregion

    #region 聊天

    /// <summary>
    /// 发送聊天信息
    /// </summary>
    public void Send451Proto(int channel, string chatInfo)
    {
        // This overload leaves oppoRoleId at the body's default; use the three-argument overload
        // when a target role must be named.
        MessageObject message = MessageObject.GetMessageObject();
        message.CmdID = 451;
        C0451_ChatSendReqMessage proto = new C0451_ChatSendReqMessage();
        proto.channel = channel;
        proto.content = chatInfo;
        message.Obj = proto;
        NetManger.Instance().AddHttpMsg(message);
    }

    public void Send451Proto(int channel, string chatInfo, int oppoRoleId)
    {
        // Same as the two-argument overload but also fills oppoRoleId, so the same command 451
        // serves both forms.
        MessageObject message = MessageObject.GetMessageObject();
        message.CmdID = 451;
        C0451_ChatSendReqMessage proto = new C0451_ChatSendReqMessage();
        proto.channel = channel;
        proto.content = chatInfo;
        proto.oppoRoleId = oppoRoleId;
        message.Obj = proto;
        NetManger.Instance().AddHttpMsg(message);
    }

    /// <summary>
    /// 发送语音信息
    /// </summary>
    public void Send452Proto(int channel, byte[] chatInfo, int oppoRoleId = -1)
    {
        // The voice bytes are attached as given; callers that omit oppoRoleId send -1 in that
        // field.
        MessageObject message = MessageObject.GetMessageObject();
        message.CmdID = 452;
        C0452_ChatVoiceReqMessage proto = new C0452_ChatVoiceReqMessage();
        proto.channel = channel;
        proto.voiceData = chatInfo;
        proto.oppoRoleId = oppoRoleId;
        message.Obj = proto;
        NetManger.Instance().AddHttpMsg(message);
    }

    public void SendVideoShare(string id, int type, string name1, string name2)
    {
        // Builds the share text from two text constants around the two names; for names A and B
        // the middle reads "A  VS  B", with two spaces on each side of VS.
        string str = TextIndex.MESSAGESENDMANAGER_211_0 + name1 + "  VS  " + name2 + TextIndex.MESSAGESENDMANAGER_211_1;
        MessageObject message = MessageObject.GetMessageObject();
        // The video share uses command 560, and the type argument is placed in recordType.
        message.CmdID = 560;
        C0560_BattleVideoShareReqMessage proto = new C0560_BattleVideoShareReqMessage();
        proto.videoId = id;
        proto.videoInfo = str;
        proto.recordType = type;
        message.Obj = proto;
        NetManger.Instance().AddHttpMsg(message);
    }

    #endregion

    #region 竞技场

    public void Send550Proto()
    {
        // Arena panel request, command 550, empty body.
        MessageObject message = MessageObject.GetMessageObject();
        message.CmdID = 550;
        C0550_ArenaPanelReqMessage proto = new C0550_ArenaPanelReqMessage();
        message.Obj = proto;
        NetManger.Instance().AddHttpMsg(message);
    }

    public void Send551Proto()
    {
        MessageObject message = MessageObject.GetMessageObject();
        message.CmdID = 551;
        // Arena refresh request, command 551, empty body.
        C0551_ArenaRefreshReqMessage proto = new C0551_ArenaRefreshReqMessage();
        message.Obj = proto;
        NetManger.Instance().AddHttpMsg(message);
    }

    public void Send552Proto(List<int> LinUps)
    {
        // The body's list is cleared first so it holds exactly the caller's ids in the caller's
        // order; a null argument makes the foreach throw a NullReferenceException.
        MessageObject message = MessageObject.GetMessageObject();
        message.CmdID = 552;
        C0552_ArenaChangeLineupReqMessage proto = new C0552_ArenaChangeLineupReqMessage();
        proto.lineupItems.Clear();
        foreach (int linup in LinUps)
        {
            proto.lineupItems.Add(linup);
        }

        message.Obj = proto;
        NetManger.Instance().AddHttpMsg(message);
    }

    public void Send553Proto(int _Event = 1)
    {
        // eventType defaults to 1 when the caller passes nothing.
        MessageObject message = MessageObject.GetMessageObject();
        message.CmdID = 553;
        C0553_ArenaBattleRecordReqMessage proto = new C0553_ArenaBattleRecordReqMessage();
        message.Obj = proto;
        proto.eventType = _Event;
        NetManger.Instance().AddHttpMsg(message);
    }

    public void Send554Proto()
    {
        MessageObject message = MessageObject.GetMessageObject();
        message.CmdID = 554;
        C0554_ArenaBattleStartReqMessage proto = new C0554_ArenaBattleStartReqMessage();
        // The rival comes from the arena selection state, so ArenaUIData.s_SelectPlayer must
        // already index a valid entry of s_Players or the lookup throws.
        proto.rivalRoleId = ArenaUIData.s_Players[ArenaUIData.s_SelectPlayer].Id;
        proto.lineupItems.Clear();
        // Each lineup slot produces one entry, 0 for an empty slot, so positions are kept; slots
        // [101, null, 303] become [101, 0, 303]. This builder has no hired-hero branch, so every
        // filled slot sends its own case id.
        for (int i = 0; i < LevelSelectDataManager.LineupPanelHeroData.Length; i++)
        {
            if (LevelSelectDataManager.LineupPanelHeroData[i] != null)
                proto.lineupItems.Add(LevelSelectDataManager.LineupPanelHeroData[i].m_CaseID);
            else
                proto.lineupItems.Add(0);
        }
        message.Obj = proto;
        NetManger.Instance().AddHttpMsg(message);
    }

    public void Send555Proto(int result)
    {
        MessageObject message = MessageObject.GetMessageObject();
        message.CmdID = 555;
        // The result code is passed through, and the scene name and rounds come from
        // BattleRecordManager, so the battle must have been recorded before this is sent.
        C0555_ArenaBattleEndReqMessage proto = new C0555_ArenaBattleEndReqMessage();
        proto.result = result;
        proto.sceneId = BattleRecordManager.Instance().GetSceneName();
        proto.roundItems.Clear();
        // One round item is built per recorded round, in list order, so the server receives the
        // rounds in the order they were recorded.
        foreach (var var in BattleRecordManager.Instance().GetRoundList())
        {
            BattleVideoRoundItem video = new BattleVideoRoundItem();
            video.attackHeroId = var.attackerIndex;
            // The shift binds tighter than the OR, so this is (defenderIndex << 8) | area;
            // defenderIndex 3 and area 2 give 768 | 2 = 770. The low 8 bits hold the area, so
            // areas from 0 to 255 stay apart from the defender index.
            video.targetHeroId = (var.defenderIndex << 8 | var.area);
            video.skillId = var.skillID;
            video.rand = var.randomSeed;
            proto.roundItems.Add(video);
        }
        message.Obj = proto;
        NetManger.Instance().AddHttpMsg(message);
    }

    public void Send556Proto()
    {
        MessageObject message = MessageObject.GetMessageObject();
        message.CmdID = 556;
        // Resets the arena challenge count with command 556 and an empty body.
        C0556_ArenaResetDareNumReqMessage proto = new C0556_ArenaResetDareNumReqMessage();
        message.Obj = proto;
        NetManger.Instance().AddHttpMsg(message);
    }

    public void Send564Proto()
    {
        MessageObject message = MessageObject.GetMessageObject();
        message.CmdID = 564;
        // Score panel request, command 564, empty body.
        C0564_ArenaScorePanelReqMessage proto = new C0564_ArenaScorePanelReqMessage();
        message.Obj = proto;
        NetManger.Instance().AddHttpMsg(message);
    }

    public void Send565Proto()
    {
        MessageObject message = MessageObject.GetMessageObject();
        message.CmdID = 565;
        C0565_ArenaScoreAwardReqMessage proto = new C0565_ArenaScoreAwardReqMessage();
        proto.score = -1;
        message.Obj = proto;
        NetManger.Instance().AddHttpMsg(message);
    }

    public void Send566Proto()
    {
        MessageObject message = MessageObject.GetMessageObject();
        message.CmdID = 566;
        // Best-rank award panel request, command 566, empty body.
        C0566_ArenaBestRankAwardPanelReqMessage proto = new C0566_ArenaBestRankAwardPanelReqMessage();
        message.Obj = proto;
        NetManger.Instance().AddHttpMsg(message);
    }

    public void Send567Proto(int rankIndex)
    {
        MessageObject message = MessageObject.GetMessageObject();
        message.CmdID = 567;
        C0567_ArenaBestRankRewardReqMessage proto = new C0567_ArenaBestRankRewardReqMessage();
        // The rank index chosen by the caller is sent as rank.
        proto.rank = rankIndex;
        message.Obj = proto;
        NetManger.Instance().AddHttpMsg(message);
    }

    public void Send568Proto()
    {
        MessageObject message = MessageObject.GetMessageObject();
        message.CmdID = 568;
        // Worship panel request, command 568, empty body.
        C0568_ArenaWorshipPanelReqMessage proto = new C0568_ArenaWorshipPanelReqMessage();
        message.Obj = proto;
        NetManger.Instance().AddHttpMsg(message);
    }

    public void Send569Proto(int targetRoleID = 0)
    {
        MessageObject message = MessageObject.GetMessageObject();
        message.CmdID = 569;
        C0569_ArenaWorshipExecReqMessage proto = new C0569_ArenaWorshipExecReqMessage();
        // targetRoleId defaults to 0 when the caller gives no target.
        proto.targetRoleId = targetRoleID;
        message.Obj = proto;
        NetManger.Instance().AddHttpMsg(message);
    }
    #endregion

    #region 排行榜

    public void Send1100Proto(int id)
    {
        MessageObject message = MessageObject.GetMessageObject();
        // idType is fixed at 1 and the message is tagged with DataType 17; only the rank id comes
        // from the caller.
        message.CmdID = 1100;
        C1100_RankBaseInfoReqMessage proto = new C1100_RankBaseInfoReqMessage();
        proto.rankId = id;
        proto.idType = 1;
        message.Obj = proto;
        message.DataType = 17;
        NetManger.Instance().AddHttpMsg(message);
    }

    public void Send1101Proto(int rankId, string key)
    {
        MessageObject message = MessageObject.GetMessageObject();
        // The rank id and the key string are passed through; the key is sent as given.
        message.CmdID = 1101;
        C1101_RankDetailInfoReqMessage proto = new C1101_RankDetailInfoReqMessage();
        proto.rankId = rankId;
        proto.key = key;
        message.Obj = proto;
        NetManger.Instance().AddHttpMsg(message);
    }
    #endregion

    #region 重置挑战次数cd

    public void Send558Proto()
    {
        // Command 558 sends no fields; the body is empty.
        MessageObject message = MessageObject.GetMessageObject();
        message.CmdID = 558;
        C0558_ArenaResetDareCdReqMessage proto = new C0558_ArenaResetDareCdReqMessage();
        message.Obj = proto;
        NetManger.Instance().AddHttpMsg(message);
    }

    #endregion

    #region  请求录像

    public void Send559Proto(string videoID, int _event = 1)
    {
        // The video id string is passed through, and eventType defaults to 1 when omitted,
        // matching Send553Proto's default.
        MessageObject message = MessageObject.GetMessageObject();
        message.CmdID = 559;
        C0559_ArenaVideoReqMessage proto = new C0559_ArenaVideoReqMessage();
        proto.videoId = videoID;
        proto.eventType = _event;
        message.Obj = proto;
        NetManger.Instance().AddHttpMsg(message);
    }

    #endregion
    #region 抽卡
    public void Send600Proto(int _type, int _number, int moduleType = 1, int activeId = 0)
    {
        // The card type fills id and the count fills num; moduleType defaults to 1 and the
        // optional activeId goes into param, 0 when omitted.
        MessageObject message = MessageObject.GetMessageObject();
        message.CmdID = 600;
        C0600_DrawCardDrawReqMessage proto = new C0600_DrawCardDrawReqMessage();
        proto.id = _type;
        proto.num = _number;
        proto.moduleType = moduleType;
        proto.param = activeId;

        // Guide info is attached only while a guide is running and it is Guide_NewGuide2; the step
        // sent is fixed at 16 whatever step the guide is currently on.
        if (GuideManager.CheckGuideRuning() && GuideManager.sGuideType == GuideType.Guide_NewGuide2)
        {
            proto.guide = new GuideInfoItem();
            proto.guide.guideId = (int)GuideManager.sGuideType;
            proto.guide.step = 16;
        }
        message.Obj = proto;
        NetManger.Instance().AddHttpMsg(message);
        // The game step is reported after the request is queued, for every draw call, whatever the
        // server later answers.
        GameManager.SendGameStep(GAME_STEP.CALL);

    }
    public void Send601Proto()
    {
        // Draw card info request, command 601, empty body.
        MessageObject message = MessageObject.GetMessageObject();
        message.CmdID = 601;
        C0601_DrawCardInfoReqMessage proto = new C0601_DrawCardInfoReqMessage();
        message.Obj = proto;
        NetManger.Instance().AddHttpMsg(message);
    }

    #endregion
    #region 信件
    /// <summary>
    /// 通知服务器请求 邮件信息
    /// </summary>
    public void Send700Proto()
    {
        // Mail list request, command 700, empty body.
        MessageObject message = MessageObject.GetMessageObject();
        message.CmdID = 700;
        C0700_MailListReqMessage proto = new C0700_MailListReqMessage();
        message.Obj = proto;
        NetManger.Instance().AddHttpMsg(message);
    }
    /// <summary>
    /// 通知服务器 阅读该信件
    /// </summary>
    /// <param name="_id"></param>
    public void Send701Proto(string _id, int type)
    {
        // The mail id string and the read type are passed through as given.
        MessageObject message = MessageObject.GetMessageObject();
        message.CmdID = 701;
        C0701_MailReadReqMessage proto = new C0701_MailReadReqMessage();
        proto.id = _id;
        proto.type = type;
        message.Obj = proto;
        NetManger.Instance().AddHttpMsg(message);
    }
    /// <summary>
    /// 领取附件
    /// </summary>
    /// <param name="_id"></param>
    public void Send702Proto(string _id)
    {
        // Claims the attachment of the mail with the given id; no other field is set.
        MessageObject message = MessageObject.GetMessageObject();
        message.CmdID = 702;
        C0702_MailGetAttachmentReqMessage proto = new C0702_MailGetAttachmentReqMessage();
        proto.id = _id;
        message.Obj = proto;
        NetManger.Instance().AddHttpMsg(message);
    }
    /// <summary>
    /// 一键领取邮件附件和一键读取邮件
    /// </summary>
    public void Send704Proto()
    {
        // One-key read and claim, command 704, with no mail ids, so nothing here limits which
        // mails are covered.
        MessageObject message = MessageObject.GetMessageObject();
        message.CmdID = 704;
        C0704_MailReadOneKeyReqMessage proto = new C0704_MailReadOneKeyReqMessage();
        message.Obj = proto;
        NetManger.Instance().AddHttpMsg(message);
    }
    #endregion

    #region 登陆
    public void Send101Proto(int DataType)
    {
        // Assembles the login body from static state: UserLogin.s_userArgs, ServerUIData,
        // PlatFormManager and TextManager. Each is read at the moment of the call, so all must be
        // filled in before login is sent.
        MessageObject message = MessageObject.GetMessageObject();
        message.CmdID = 101;
        C0101_UserLoginReqMessage proto = new C0101_UserLoginReqMessage();
        proto.resType = UserLogin.s_userArgs.ResTypeValue;//-- 驱动类型
        proto.emulatorType = 3;    //--手机类型
        proto.versionNumber = UserLogin.s_userArgs.ResVersionValue;//-- 版本信息 
        // The token comes from the server JSON under the key "tokenId" and is turned into a
        // string.
        proto.tokenId = ServerUIData.s_ServerJsonData["tokenId"].ToString();

        proto.channelId = PlatFormManager.s_ChannelId;
        proto.langType = UserLogin.s_userArgs.LangTypeValue;// --语言
        // The protocol version is a fixed value in this code, not read from configuration.
        proto.protoVersion = 6;
        proto.langName = TextManager.s_GameLang;//--语言
        proto.unixFormatTime = 8;//--时区

        // serverId is converted to a string here, whereas SendProto005 assigns
        // ServerUIData.serverId to its body without conversion.
        proto.serverId = ServerUIData.serverId.ToString();//-- 服务器Id
        proto.remark1 = "10";//-- android 10  ios 11 
        proto.remark2 = "11";// 设置页面----> 系统信息
        // The sign is whatever UserLogin.s_SignResultStr holds, so it must be computed before this
        // call.
        proto.sign = UserLogin.s_SignResultStr;//-- 校验字段
        message.Obj = proto;
        // DataType comes from the caller, so the same login command can be tagged differently by
        // different call sites.
        message.DataType = DataType;
        NetManger.Instance().AddHttpMsg(message);

    }
    #endregion



    #region  战斗相关

    /// <summary>
    /// 开始战斗
    /// </summary>
    public void SendProto350(int battleType = 1)
    {
        // Start-battle request for command 350, built on the shared s_Data350 body; battleType
        // defaults to 1.
        MessageObject message = MessageObject.GetMessageObject();
        message.CmdID = 350;
        // The body and its dareItem are created once and then reused by later calls.
        if (s_Data350 == null)
        {
            s_Data350 = new C0350_BattleStartReqMessage();
            s_Data350.dareItem = new BattleDareItem();
        }
        // The battle id is taken from ActorDataManager.CurBattleID, which must already hold the
        // chosen battle.
        s_Data350.dareItem.battleId = ActorDataManager.CurBattleID;
        // Clearing the list and nulling mercenaryItem is required because the body is reused;
        // without it, the previous call's ids and hired hero would be sent again.
        s_Data350.dareItem.heroIds.Clear();
        s_Data350.dareItem.battleType = battleType;
        s_Data350.dareItem.mercenaryItem = null;
        // One entry per lineup slot: empty slots and hired heroes send 0, and own heroes send
        // their case id. With slots [101, null, hired 205 from role 9, 303], heroIds is [101, 0,
        // 0, 303] and the mercenary entry is role 9, hero 205, lineupPos 2.
        for (int i = 0; i < LevelSelectDataManager.LineupPanelHeroData.Length; i++)
        {
            if (LevelSelectDataManager.LineupPanelHeroData[i] != null)
            {
                // A slot counts as hired when its case id is a key of m_LevelSelectGuildData.
                if (LevelSelectDataManager.m_LevelSelectGuildData.ContainsKey(LevelSelectDataManager.LineupPanelHeroData[i].m_CaseID))
                {
                    MercenaryItem mercenaryItem = new MercenaryItem();
                    mercenaryItem.roleId = LevelSelectDataManager.LineupPanelHeroData[i].m_HireRoleID;
                    mercenaryItem.heroId = LevelSelectDataManager.LineupPanelHeroData[i].m_CaseID;
                    mercenaryItem.lineupPos = i;
                    // The body has a single mercenary field, so if several slots match, the later
                    // slot's entry replaces the earlier one.
                    s_Data350.dareItem.mercenaryItem = mercenaryItem;
                    s_Data350.dareItem.heroIds.Add(0);
                }
                else
                {
                    s_Data350.dareItem.heroIds.Add(LevelSelectDataManager.LineupPanelHeroData[i].m_CaseID);
                }
            }
            else
                s_Data350.dareItem.heroIds.Add(0);
        }
        // The shared body itself is attached, so the next SendProto350 call refills this same
        // object.
        message.Obj = s_Data350;
        NetManger.Instance().AddHttpMsg(message);
    }

    /// <summary>
    /// 重置挑战次数
    /// </summary>
    public void SendProto356(int battleID)
    {
        // The battle id whose challenge count is to be reset is the only field.
        MessageObject message = MessageObject.GetMessageObject();
        message.CmdID = 356;
        C0356_BattleResetDareNumReqMessage proto356 = new C0356_BattleResetDareNumReqMessage();
        proto356.battleId = battleID;
        message.Obj = proto356;
        NetManger.Instance().AddHttpMsg(message);
    }

    /// <summary>
    /// 打开关内宝箱
    /// </summary>
    /// <param name="battleID"></param>
    public void SendProto357(int battleID)
    {
        // Opens the in-stage box for the given battle id with command 357.
        MessageObject message = MessageObject.GetMessageObject();
        message.CmdID = 357;
        C0357_BattlePassBoxReqMessage proto = new C0357_BattlePassBoxReqMessage();
        proto.battleId = battleID;
        message.Obj = proto;
        NetManger.Instance().AddHttpMsg(message);
    }

    /// <summary>
    /// 结束战斗
    /// </summary>
    public void SendProto351(int result = 1, bool ShowWaiting = true)
    {
        // End-battle request built on the static s_battleEndMsgData; result defaults to 1.
        MessageObject message = MessageObject.GetMessageObject();
        message.CmdID = 351;
        if (s_battleEndMsgData == null)
        {
            s_battleEndMsgData = new C0351_BattleEndReqMessage();
        }
        // The battle id is read from ActorDataManager.CurBattleID, so it must still be the battle
        // that SendProto350 started.
        s_battleEndMsgData.battleId = ActorDataManager.CurBattleID;
        s_battleEndMsgData.result = result;
        s_battleEndMsgData.dieHeroIds.Clear();
        // s_DieActors exposes size; when it is 0 the loop is skipped and dieHeroIds stays empty
        // after the clear above.
        if (BattleManager.s_DieActors.size > 0)
        {
            foreach (var var in BattleManager.s_DieActors)
            {
                // Each dead actor contributes its case id through GetRealInfo, in the order
                // s_DieActors yields them.
                s_battleEndMsgData.dieHeroIds.Add(var.GetRealInfo().m_CaseID);
            }
        }
        // The fight score is converted to an int by UtilTools.GetFightIntValue before it is
        // stored.
        s_battleEndMsgData.sumBattleScore = UtilTools.GetFightIntValue(Battle.m_curAllFightScore);//int类型
        // The sign is computed from Battle.s_BattleKey at send time, so the key must be the one
        // for the battle being ended.
        s_battleEndMsgData.sign = UtilTools.GetSign(Battle.s_BattleKey);

        message.Obj = s_battleEndMsgData;
        NetManger.Instance().AddHttpMsg(message);
    }

    /// <summary>
    /// 获取战斗信息
    /// </summary>
    public void SendProto352(int roleID, int DataType)
    {
        // The role id fills roleId, and DataType comes from the caller.
        MessageObject message = MessageObject.GetMessageObject();
        message.CmdID = 352;
        C0352_BattleInfoReqMessage proto352 = new C0352_BattleInfoReqMessage();
        proto352.roleId = roleID;
        message.Obj = proto352;
        message.DataType = DataType;
        NetManger.Instance().AddHttpMsg(message);
    }

    /// <summary>
    /// 扫荡
    /// </summary>
    public void SendProto353(int battleID, int num, int battleType = 1)
    {
        // A raid count of 0 is raised to 1, so SendProto353(5, 0) sends raidsNum 1; negative
        // counts are not changed.
        if (num == 0)
        {
            num = 1;
        }
        MessageObject message = MessageObject.GetMessageObject();
        message.CmdID = 353;
        C0353_BattleRaidsReqMessage proto353 = new C0353_BattleRaidsReqMessage();
        proto353.battleId = battleID;
        proto353.raidsNum = num;
        proto353.battleType = battleType;
        message.Obj = proto353;
        NetManger.Instance().AddHttpMsg(message);
    }

    /// <summary>
    /// 领取章节星级宝箱
    /// </summary>
    /// <param name="chapterID"></param>
    /// <param name="star"></param>
    public void SendProto354(int chapterID, int star)
    {
        // The chapter id and the star tier are passed through as chapterId and star.
        MessageObject message = MessageObject.GetMessageObject();
        message.CmdID = 354;
        C0354_ChapterAwardReqMessage proto354 = new C0354_ChapterAwardReqMessage();
        proto354.chapterId = chapterID;
        proto354.star = star;
        message.Obj = proto354;
        NetManger.Instance().AddHttpMsg(message);
    }

    #endregion

    #region 装备相关

    /// <summary>
    /// 请求 穿戴装备
    /// </summary>
    public void SendProto201(int heroID, int equipPosition, int equipId, int DataType)
    {
        // The position and equip id are wrapped in a HeroEquipOnItem, which is attached as onItem
        // for the given hero; DataType comes from the caller.
        MessageObject message = MessageObject.GetMessageObject();
        message.CmdID = 201;
        C0201_EquipOnReqMessage proto = new C0201_EquipOnReqMessage();

        HeroEquipOnItem onItem = new HeroEquipOnItem();
        onItem.equipPosition = equipPosition;
        onItem.equipId = equipId;

        proto.heroId = heroID;
        proto.onItem = onItem;

        message.Obj = proto;
        message.DataType = DataType;
        NetManger.Instance().AddHttpMsg(message);
    }
    /// <summary>
    /// 请求一键装备
    /// </summary>
    /// <param name="heroID"></param>
    public void SendProto202(int heroID, List<HeroEquipOnItem> itemList)
    {
        // The caller's items are appended to onItemList in order; this method does not filter or
        // check them.
        MessageObject message = MessageObject.GetMessageObject();
        message.CmdID = 202;
        C0202_EquipOneKeyOnReqMessage proto = new C0202_EquipOneKeyOnReqMessage();

        proto.heroId = heroID;
        proto.onItemList.AddRange(itemList);
        message.Obj = proto;
        NetManger.Instance().AddHttpMsg(message);
    }

    #endregion

    #region 建筑
    /// <summary>
    /// 查询建筑状态
    /// </summary>
    public void SendProto300()
    {
        // Build state query, command 300, empty body.
        MessageObject message = MessageObject.GetMessageObject();
        message.CmdID = 300;
        C0300_BuildInfoReqMessage proto = new C0300_BuildInfoReqMessage();
        message.Obj = proto;
        NetManger.Instance().AddHttpMsg(message);
    }
    /// <summary>
    /// 通知服务器建筑需要升级
    /// </summary>
    /// <param name="buildID"></param>
    public void SendProto301(int buildID)
    {
        // Upgrade request; only the build id is sent.
        MessageObject message = MessageObject.GetMessageObject();
        message.CmdID = 301;
        C0301_BuildUplevelReqMessage proto = new C0301_BuildUplevelReqMessage();
        proto.buildId = buildID;

        message.Obj = proto;
        NetManger.Instance().AddHttpMsg(message);
    }
    /// <summary>
    /// 通知服务器建筑需要移动
    /// </summary>
    /// <param name="buildID"></param>
    /// <param name="startX"></param>
    /// <param name="startZ"></param>
    public void SendProto302(int buildID, int startX, int startZ)
    {
        // startX and startZ go into posX and posZ, so the caller supplies the new grid position
        // directly.
        MessageObject message = MessageObject.GetMessageObject();
        message.CmdID = 302;
        C0302_BuildMoveReqMessage proto = new C0302_BuildMoveReqMessage();
        proto.buildId = buildID;
        proto.posX = startX;
        proto.posZ = startZ;
        message.Obj = proto;
        NetManger.Instance().AddHttpMsg(message);
    }
    /// <summary>
    /// 通知服务器请求建造一个建筑 
    /// </summary>
    /// <param name="buildID"></param>
    /// <param name="startX"></param>
    /// <param name="startZ"></param>
    public void SendProto303(int buildID, int startX, int startZ)
    {
        // Unlike the other build requests, the id here fills buildTId rather than buildId,
        // together with the target position.
        MessageObject message = MessageObject.GetMessageObject();
        message.CmdID = 303;
        C0303_BuildNewReqMessage proto = new C0303_BuildNewReqMessage();
        proto.buildTId = buildID;
        proto.posX = startX;
        proto.posZ = startZ;

        message.Obj = proto;
        NetManger.Instance().AddHttpMsg(message);
    }
    /// <summary> 
    /// 通知服务器收取资源需要请求数据
    /// </summary>
    /// <param name="buildID"></param>
    public void SendProto304(int buildID)
    {
        // Resource collection request for one building, by its build id.
        MessageObject message = MessageObject.GetMessageObject();
        message.CmdID = 304;
        C0304_BuildReapReqMessage proto = new C0304_BuildReapReqMessage();
        proto.buildId = buildID;
        message.Obj = proto;
        NetManger.Instance().AddHttpMsg(message);
    }
    /// <summary>
    /// 通知服务器 摧毁建筑
    /// </summary>
    /// <param name="buildID"></param>
    public void SendProto305(int buildID)
    {
        // Destroy request; only the build id is sent.
        MessageObject message = MessageObject.GetMessageObject();
        message.CmdID = 305;
        C0305_BuildCleanReqMessage proto = new C0305_BuildCleanReqMessage();
        proto.buildId = buildID;
        message.Obj = proto;
        NetManger.Instance().AddHttpMsg(message);
    }

    #endregion

    #region 仓库商店相关-装备制作
    /// <summary>
    /// 通知服务器 要制作装备
    /// </summary>
    /// <param name="targetGoodsId"></param>
    public void SendProto152(int targetGoodsId)
    {
        // The compose types are written with the compose namespace, and the message is tagged with
        // DataType 8.
        MessageObject message = MessageObject.GetMessageObject();
        message.CmdID = 152;
        compose.C0152_GoodsComposeReqMessage proto = new compose.C0152_GoodsComposeReqMessage();
        proto.targetGoodsId = targetGoodsId;
        message.Obj = proto;
        message.DataType = 8;
        NetManger.Instance().AddHttpMsg(message);
    }
    #endregion

    #region 英雄相关
    /// <summary>
    /// 请求 升阶
    /// </summary>
    public void SendProto252(int m_HeroID)
    {
        // Command 252 with the hero id, tagged with DataType 9.
        MessageObject message = MessageObject.GetMessageObject();
        message.CmdID = 252;
        C0252_HeroStarUpgradeReqMessage proto = new C0252_HeroStarUpgradeReqMessage();
        proto.heroId = m_HeroID;
        message.Obj = proto;
        message.DataType = 9;
        NetManger.Instance().AddHttpMsg(message);
    }

    /// <summary>
    /// 请求 进阶
    /// </summary>
    public void SendProto251(int m_HeroID)
    {
        // Command 251 with the hero id, tagged with DataType 10.
        MessageObject message = MessageObject.GetMessageObject();
        message.CmdID = 251;
        C0251_HeroQualityUpgradeReqMessage proto = new C0251_HeroQualityUpgradeReqMessage();
        proto.heroId = m_HeroID;
        message.Obj = proto;
        message.DataType = 10;
        NetManger.Instance().AddHttpMsg(message);
    }
    #endregion

    #region 装备出售, 药剂出售
    public void SendSellProto(int GoodsId, int GoodsNum)
    {
        // Sell uses command 151 and DataType 11; the goods id and count are passed through
        // unchecked.
        MessageObject message = MessageObject.GetMessageObject();
        message.CmdID = 151;

        C0151_GoodsSellReqMessage proto = new C0151_GoodsSellReqMessage();
        proto.goodsId = GoodsId;
        proto.goodsNum = GoodsNum;
        message.Obj = proto;
        message.DataType = 11;
        NetManger.Instance().AddHttpMsg(message);
    }

    public void SendOneKeySellProto()
    {
        // Copies every id in ShopUIData.m_pSellGoodsList into the body; an empty list sends an
        // empty request. The message is tagged with DataType 15.
        MessageObject message = MessageObject.GetMessageObject();
        message.CmdID = 153;

        C0153_GoodsOneKeySellReqMessage proto = new C0153_GoodsOneKeySellReqMessage();
        proto.goodsIdList.Clear();
        for (int i = 0; i < ShopUIData.m_pSellGoodsList.Count; ++i)
        {
            proto.goodsIdList.Add(ShopUIData.m_pSellGoodsList[i]);
        }
        message.Obj = proto;
        message.DataType = 15;
        NetManger.Instance().AddHttpMsg(message);
    }

    /// <summary>
    /// 通知服务器 使用物品
    /// </summary>
    public void SendGoodsUse154Proto(int goodsId, int num = 1)
    {
        // num defaults to 1, so callers that omit it use one item.
        MessageObject message = MessageObject.GetMessageObject();
        message.CmdID = 154;
        C0154_GoodsUseReqMessage proto = new C0154_GoodsUseReqMessage();
        proto.goodsId = goodsId;
        proto.goodsNum = num;
        message.Obj = proto;
        NetManger.Instance().AddHttpMsg(message);
    }
    #endregion

    #region 商店
    /// <summary>
    /// 通知服务器请求 小小商店信息
    /// </summary>
    public void SendShopDetail(int type, bool bDefault = true)
    {
        // With bDefault true (the default), the type is also stored as
        // ShopUIData.m_nShopDefaultType before sending; pass false to open a shop without changing
        // that stored type.
        MessageObject message = MessageObject.GetMessageObject();
        message.CmdID = 750;
        C0750_ShopDetailReqMessage proto = new C0750_ShopDetailReqMessage();
        if (bDefault)
        {
            ShopUIData.m_nShopDefaultType = type;
        }

        proto.type = type;
        message.Obj = proto;
        message.DataType = 12;
        NetManger.Instance().AddHttpMsg(message);
    }

    //buy
    public void SendShopBuy(int type, int index, int id)
    {
        // The shop type, slot index and goods id are sent together, tagged with DataType 13.
        MessageObject message = MessageObject.GetMessageObject();
        message.CmdID = 751;
        C0751_ShopBuyReqMessage proto = new C0751_ShopBuyReqMessage();
        proto.type = type;
        proto.index = index;
        proto.goodsId = id;
        message.Obj = proto;
        message.DataType = 13;
        NetManger.Instance().AddHttpMsg(message);
    }

    //refresh
    public void SendShopRefresh(int type)
    {
        // Refreshes one shop type, tagged with DataType 14.
        MessageObject message = MessageObject.GetMessageObject();
        message.CmdID = 752;
        C0752_ShopRefreshReqMessage proto = new C0752_ShopRefreshReqMessage();
        proto.type = type;
        message.Obj = proto;
        message.DataType = 14;
        NetManger.Instance().AddHttpMsg(message);
    }
    #endregion

    #region 英雄相关
    /// <summary>
    /// 请求 药剂使用（主角用）
    /// </summary>
    public void SendProto255(int m_HeroID, int m_GoodsId, int m_GoodsNum)
    {
        // The hero, goods id and count are passed through as given.
        MessageObject message = MessageObject.GetMessageObject();
        message.CmdID = 255;
        C0255_HeroEatExpReqMessage proto = new C0255_HeroEatExpReqMessage();
        proto.heroId = m_HeroID;
        proto.goodsId = m_GoodsId;
        proto.goodsNum = m_GoodsNum;
        message.Obj = proto;
        NetManger.Instance().AddHttpMsg(message);
    }

    /// <summary>
    /// 请求 技能升阶
    /// </summary>
    public void SendProto256(int m_HeroID)
    {
        // Builds one level-up item per entry in HeroNewSkillUIData's m_SkillAddInfo, pairing each
        // skill id with its added level; an empty dictionary sends no items, and item order
        // follows the dictionary's enumeration order.
        MessageObject message = MessageObject.GetMessageObject();
        message.CmdID = 256;
        C0256_HeroSkillLevelUpReqMessage proto = new C0256_HeroSkillLevelUpReqMessage();
        proto.heroId = m_HeroID;

        foreach (int skillid in HeroNewSkillUIData.Instance().m_SkillAddInfo.Keys)
        {
            HeroSkillLevelUpItem item = new HeroSkillLevelUpItem();
            item.skillId = skillid;
            item.addLevel = HeroNewSkillUIData.Instance().m_SkillAddInfo[skillid];
            proto.levelUpItems.Add(item);
        }

        message.Obj = proto;
        NetManger.Instance().AddHttpMsg(message);
    }

    /// <summary>
    /// 请求 属性药剂使用（物品用）
    /// </summary>
    public void SendProto257(int m_HeroID, int GoodsID)
    {
        // goodsNum is fixed at 1, so each call uses a single item.
        MessageObject message = MessageObject.GetMessageObject();
        message.CmdID = 257;
        C0257_HeroEatAttrGoodsReqMessage proto = new C0257_HeroEatAttrGoodsReqMessage();
        proto.heroId = m_HeroID;
        proto.goodsId = GoodsID;
        proto.goodsNum = 1;
        message.Obj = proto;
        NetManger.Instance().AddHttpMsg(message);
    }

    ///<summary>
    ///利用英雄碎片呼唤英雄
    ///</summary>
    public void SendProto253(int m_HeroID)
    {
        // The argument fills heroTId, and the message is tagged with DataType 16.
        MessageObject message = MessageObject.GetMessageObject();
        message.CmdID = 253;
        C0253_HeroSummonReqMessage proto = new C0253_HeroSummonReqMessage();
        proto.heroTId = m_HeroID;
        message.Obj = proto;
        message.DataType = 16;
        NetManger.Instance().AddHttpMsg(message);
    }
    #endregion

    #region 心跳
    /// <summary>
    /// 发送心跳
    /// </summary>
    public void SendProto0001(bool isHttp = true)
    {
        // Heartbeat with an empty body; it is marked isHeart and shows no waiting indicator.
        MessageObject message = MessageObject.GetMessageObject();
        message.CmdID = 1;
        C0001_ActiveTestReqMessage proto = new C0001_ActiveTestReqMessage();
        message.Obj = proto;
        message.NeedShowWaiting = false;
        message.isHeart = true;
        // isHttp false sends the heartbeat over the socket channel; the default sends it through
        // the default channel.
        if (!isHttp)
        {
            NetManger.Instance().AddHttpMsg(message, NetType.Socket);
        }
        else
        {
            NetManger.Instance().AddHttpMsg(message);
        }
    }
    #endregion
    #region GRIL消息发送
    public void SendProto200()
    {
    }
    #endregion

    #region 地图迷雾
    public void SendProto650()
    {
        // Map info request, command 650, empty body.
        MessageObject message = MessageObject.GetMessageObject();
        message.CmdID = 650;
        C0650_MapInfoReqMessage proto = new C0650_MapInfoReqMessage();
        message.Obj = proto;
        NetManger.Instance().AddHttpMsg(message);
    }

    public void SendProto651(int index)
    {
        // The index argument is sent as fogId to start opening that fog cell.
        MessageObject message = MessageObject.GetMessageObject();
        message.CmdID = 651;
        C0651_MapOpenFogStartReqMessage proto = new C0651_MapOpenFogStartReqMessage();
        proto.fogId = index;
        message.Obj = proto;
        NetManger.Instance().AddHttpMsg(message);
    }

    public void SendProto652()
    {
        // The end-fog request carries no fog id, so it refers to whatever opening the server has
        // in progress.
        MessageObject message = MessageObject.GetMessageObject();
        message.CmdID = 652;
        C0652_MapOpenFogEndReqMessage proto = new C0652_MapOpenFogEndReqMessage();
        message.Obj = proto;
        NetManger.Instance().AddHttpMsg(message);
    }

    public void SendProto654(int index)
    {
        // The index argument is sent as eventId.
        MessageObject message = MessageObject.GetMessageObject();
        message.CmdID = 654;
        C0654_MapOpenBoxReqMessage proto = new C0654_MapOpenBoxReqMessage();
        proto.eventId = index;
        message.Obj = proto;
        NetManger.Instance().AddHttpMsg(message);
    }

    public void SendProto659(int eventID)
    {
        // Collects from a map resource event, identified by its event id.
        MessageObject message = MessageObject.GetMessageObject();
        message.CmdID = 659;
        C0659_MapResReapReqMessage proto = new C0659_MapResReapReqMessage();
        proto.eventId = eventID;
        message.Obj = proto;
        NetManger.Instance().AddHttpMsg(message);
    }

    public void SendProto675(int eventID, List<int> lineup)
    {
        // The lineup list is cleared and then refilled from the caller's list, in order.
        MessageObject message = MessageObject.GetMessageObject();
        message.CmdID = 675;
        C0675_ResPointLootStartReqMessage proto = new C0675_ResPointLootStartReqMessage();
        proto.eventId = eventID;

        proto.lineup.Clear();
        for (int i = 0; i < lineup.Count; i++)
        {
            proto.lineup.Add(lineup[i]);
        }
        message.Obj = proto;
        NetManger.Instance().AddHttpMsg(message);
    }

    //刷新对手
    public void SendProto676(int eventID)
    {
        // Requests new rivals for the given resource point event.
        MessageObject message = MessageObject.GetMessageObject();
        message.CmdID = 676;
        C0676_ResPointRefreshRivalReqMessage proto = new C0676_ResPointRefreshRivalReqMessage();
        proto.eventId = eventID;
        message.Obj = proto;
        NetManger.Instance().AddHttpMsg(message);
    }

    //开始战斗
    public void SendProto678(int eventID, List<int> lineup)
    {
    }

    //请求资源点详情
    public void SendProto679(int eventID)
    {
        // Requests resource point details for the given event id.
        MessageObject message = MessageObject.GetMessageObject();
        message.CmdID = 679;
        C0679_ResPointInfoReqMessage proto = new C0679_ResPointInfoReqMessage();
        proto.eventId = eventID;
        message.Obj = proto;
        NetManger.Instance().AddHttpMsg(message);
    }

    //结束战斗
    public void SendProto680(int eventID, int reslut)
    {
        // Builds the loot result from the event id, the result code, the converted fight score and
        // the scene name recorded by BattleRecordManager.
        MessageObject message = MessageObject.GetMessageObject();
        message.CmdID = 680;
        C0680_ResPointLootEndReqMessage proto = new C0680_ResPointLootEndReqMessage();
        proto.eventId = eventID;
        proto.lootResult = reslut;
        proto.sumBattleScore = UtilTools.GetFightIntValue(Battle.m_curAllFightScore);
        proto.sceneId = BattleRecordManager.Instance().GetSceneName();
        proto.roundItems.Clear();
        // Round items are packed as in Send555Proto, with target = (defenderIndex << 8) | area.
        foreach (var var in BattleRecordManager.Instance().GetRoundList())
        {
            BattleVideoRoundItem video = new BattleVideoRoundItem();
            video.attackHeroId = var.attackerIndex;
            video.targetHeroId = (var.defenderIndex << 8 | var.area);
            video.skillId = var.skillID;
            video.rand = var.randomSeed;
            proto.roundItems.Add(video);
        }

        proto.secondRoundItems.Clear();
        // GetRoundList(1) supplies a second recorded list, which goes to secondRoundItems; both
        // lists are cleared before filling.
        foreach (var var in BattleRecordManager.Instance().GetRoundList(1))
        {
            BattleVideoRoundItem video = new BattleVideoRoundItem();
            video.attackHeroId = var.attackerIndex;
            video.targetHeroId = (var.defenderIndex << 8 | var.area);
            video.skillId = var.skillID;
            video.rand = var.randomSeed;
            proto.secondRoundItems.Add(video);
        }

        message.Obj = proto;
        NetManger.Instance().AddHttpMsg(message);
    }

    //资源点产出率
    public void SendProto681()
    {
        // Output rate request, command 681, empty body.
        MessageObject message = MessageObject.GetMessageObject();
        message.CmdID = 681;
        C0681_ResPointOutputInfoReqMessage proto = new C0681_ResPointOutputInfoReqMessage();
        message.Obj = proto;
        NetManger.Instance().AddHttpMsg(message);
    }

    //更换阵型
    public void SendProto682(List<int> lineup)
    {
        // Replaces the saved lineup with the caller's list, cleared and copied in order.
        MessageObject message = MessageObject.GetMessageObject();
        message.CmdID = 682;
        C0682_ResLootChangeLineupReqMessage proto = new C0682_ResLootChangeLineupReqMessage();
        proto.lineup.Clear();
        for (int i = 0; i < lineup.Count; i++)
        {
            proto.lineup.Add(lineup[i]);
        }
        message.Obj = proto;
        NetManger.Instance().AddHttpMsg(message);
    }

    public void SendProto683(List<int> lineup)
    {
        // The rival is read from ResLootUIData.s_ActorID, so it must be set before calling; the
        // lineup comes from the argument.
        MessageObject message = MessageObject.GetMessageObject();
        message.CmdID = 683;
        C0683_ResLootRevengeStartReqMessage proto = new C0683_ResLootRevengeStartReqMessage();
        proto.rivalId = ResLootUIData.s_ActorID;

        proto.lineup.Clear();
        for (int i = 0; i < lineup.Count; i++)
        {
            proto.lineup.Add(lineup[i]);
        }
        message.Obj = proto;
        NetManger.Instance().AddHttpMsg(message);
    }

    public void SendProto684(int result)
    {
        // Same body layout as SendProto680 without an event id: result, score, scene and two
        // packed round lists.
        MessageObject message = MessageObject.GetMessageObject();
        message.CmdID = 684;
        C0684_ResLootRevengeEndReqMessage proto = new C0684_ResLootRevengeEndReqMessage();
        proto.battleResult = result;
        proto.sumBattleScore = UtilTools.GetFightIntValue(Battle.m_curAllFightScore);
        proto.sceneId = BattleRecordManager.Instance().GetSceneName();
        proto.roundItems.Clear();
        // First round list, packed like the arena rounds.
        foreach (var var in BattleRecordManager.Instance().GetRoundList())
        {
            BattleVideoRoundItem video = new BattleVideoRoundItem();
            video.attackHeroId = var.attackerIndex;
            video.targetHeroId = (var.defenderIndex << 8 | var.area);
            video.skillId = var.skillID;
            video.rand = var.randomSeed;
            proto.roundItems.Add(video);
        }

        proto.secondRoundItems.Clear();
        // Second round list from GetRoundList(1).
        foreach (var var in BattleRecordManager.Instance().GetRoundList(1))
        {
            BattleVideoRoundItem video = new BattleVideoRoundItem();
            video.attackHeroId = var.attackerIndex;
            video.targetHeroId = (var.defenderIndex << 8 | var.area);
            video.skillId = var.skillID;
            video.rand = var.randomSeed;
            proto.secondRoundItems.Add(video);
        }

        message.Obj = proto;
        NetManger.Instance().AddHttpMsg(message);
    }

    public void SendProto685(int eventID)
    {
        // Enters a resource point by its event id.
        MessageObject message = MessageObject.GetMessageObject();
        message.CmdID = 685;
        C0685_ResPointEnterReqMessage proto = new C0685_ResPointEnterReqMessage();
        proto.eventId = eventID;
        message.Obj = proto;
        NetManger.Instance().AddHttpMsg(message);
    }

    /// <summary>
    /// 攻占记录
    /// </summary>
    public void SendProto686()
    {
        // Battle record request for resource looting, empty body.
        MessageObject message = MessageObject.GetMessageObject();
        message.CmdID = 686;
        C0686_ResLootBattleRecordReqMessage proto = new C0686_ResLootBattleRecordReqMessage();
        message.Obj = proto;
        NetManger.Instance().AddHttpMsg(message);
    }
    #endregion

    #region VIP相关
    /// <summary>
    /// 请求VIP礼包
    /// </summary>
    /// <param name="level"></param>
    public void SendProto801(int level)
    {
        // The VIP level whose gift is requested goes into level.
        MessageObject message = MessageObject.GetMessageObject();
        message.CmdID = 801;
        C0801_VipGiftReqMessage proto = new C0801_VipGiftReqMessage();
        proto.level = level;
        message.Obj = proto;
        NetManger.Instance().AddHttpMsg(message);
    }
    #endregion

    #region 引导相关
    public void SendProto103(int guidetype, int step)
    {
        // The guide type fills the body's guildId field, and the step fills step.
        MessageObject message = MessageObject.GetMessageObject();
        message.CmdID = 103;
        C0103_RoleGuideReqMessage proto = new C0103_RoleGuideReqMessage();
        proto.guildId = guidetype;
        proto.step = step;
        message.Obj = proto;
        // No waiting indicator is shown for guide progress.
        message.NeedShowWaiting = false;
        NetManger.Instance().AddHttpMsg(message);
        // The same guide type and step are also passed to the platform layer as a five-string
        // array headed by TD_GUIDE, with the last two entries empty.
        string[] dataTmp = { PlatFormManager.TD_GUIDE, guidetype.ToString(), step.ToString(), string.Empty, string.Empty };
        PlatFormManager.s_MyPlatForm.SendPlatFormMsg(dataTmp);
    }
    #endregion
    #region 金矿奔跑
    public void SendProto0931()
    {
        // Panel request, command 931, empty body.
        MessageObject message = MessageObject.GetMessageObject();
        message.CmdID = 931;
        C0931_GoldenMinerPanelReqMessage proto = new C0931_GoldenMinerPanelReqMessage();
        message.Obj = proto;
        NetManger.Instance().AddHttpMsg(message);
    }

    /// <summary>
    /// 离开关卡
    /// </summary>
    public void SendProto0932(List<GoldenMinerItem> propList)
    {
        // Copies every prop item from the caller into propList, in order.
        MessageObject message = MessageObject.GetMessageObject();
        message.CmdID = 932;
        C0932_GoldenMinerOverReqMessage proto = new C0932_GoldenMinerOverReqMessage();

        proto.propList.Clear();
        for (int i = 0; i < propList.Count; ++i)
        {
            proto.propList.Add(propList[i]);
        }
        message.Obj = proto;
        NetManger.Instance().AddHttpMsg(message);
    }
    #endregion
    #region 神魔降临
    /// <summary>
    /// 神魔降临面板
    /// </summary>
    public void SendProto1051()
    {
        // Panel request, command 1051, empty body.
        MessageObject message = MessageObject.GetMessageObject();
        message.CmdID = 1051;
        C1051_MapBossPanelReqMessage proto = new C1051_MapBossPanelReqMessage();
        message.Obj = proto;
        NetManger.Instance().AddHttpMsg(message);
    }

    /// <summary>
    /// 神魔战斗开始
    /// </summary>
    public void SendProto1052(int activeId)
    {
        // Besides building the request, this method sets ActorDataManager.CurBattleID and
        // s_MaxGroup from MapMonsterUIData.s_BattleInfo; SendProto1053 later reads that battle id.
        MessageObject message = MessageObject.GetMessageObject();
        message.CmdID = 1052;
        C1052_MapBossDareStartReqMessage proto = new C1052_MapBossDareStartReqMessage();
        proto.id = activeId;

        proto.dareItem = new BattleDareItem();
        ActorDataManager.CurBattleID = MapMonsterUIData.s_BattleInfo.id;
        ActorDataManager.s_MaxGroup = MapMonsterUIData.s_BattleInfo.group;
        proto.dareItem.battleId = ActorDataManager.CurBattleID;

        proto.dareItem.heroIds.Clear();
        // Same lineup rule as SendProto350: empty and hired slots send 0, and a hired hero becomes
        // the single mercenary entry with its slot index. dareItem is new on every call, so no
        // reset is needed.
        for (int i = 0; i < LevelSelectDataManager.LineupPanelHeroData.Length; i++)
        {
            if (LevelSelectDataManager.LineupPanelHeroData[i] != null)
            {
                if (LevelSelectDataManager.m_LevelSelectGuildData.ContainsKey(LevelSelectDataManager.LineupPanelHeroData[i].m_CaseID))
                {
                    MercenaryItem mercenaryItem = new MercenaryItem();
                    mercenaryItem.roleId = LevelSelectDataManager.LineupPanelHeroData[i].m_HireRoleID;
                    mercenaryItem.heroId = LevelSelectDataManager.LineupPanelHeroData[i].m_CaseID;
                    mercenaryItem.lineupPos = i;
                    proto.dareItem.mercenaryItem = mercenaryItem;
                    proto.dareItem.heroIds.Add(0);
                }
                else
                {
                    proto.dareItem.heroIds.Add(LevelSelectDataManager.LineupPanelHeroData[i].m_CaseID);
                }
            }
            else
                proto.dareItem.heroIds.Add(0);
        }
        message.Obj = proto;
        NetManger.Instance().AddHttpMsg(message);
    }

    /// <summary>
    /// 神魔战斗结束
    /// result	是	int	1表示胜利，2表示失败
    /// </summary>
    public void SendProto1053(int result)
    {
        // The battle id comes from ActorDataManager.CurBattleID, the value SendProto1052 set.
        MessageObject message = MessageObject.GetMessageObject();
        message.CmdID = 1053;
        C1053_MapBossDareEndReqMessage proto = new C1053_MapBossDareEndReqMessage();
        proto.battleId = ActorDataManager.CurBattleID;
        proto.result = 2;
        proto.dieHeroIds.Clear();
        // star starts at m_curBattle + 1; result 1 lowers it back to m_curBattle, and any other
        // result sets 3. With m_curBattle 1, result 1 gives star 1 and result 2 gives star 3.
        int star = BattleManager.Instance().m_curBattle + 1;
        if (result == 1)
        {
            star--;
        }
        else
        {
            star = 3;
        }
        proto.star = star;
        // The battle record string is taken from BattleManager.s_BattleRecord.
        proto.record = BattleManager.s_BattleRecord;
        proto.sumBattleScore = UtilTools.GetFightIntValue(Battle.m_curAllFightScore);//int类型
        // Dead heroes are added by case id only when s_DieActors is not empty.
        if (BattleManager.s_DieActors.size > 0)
        {
            foreach (var var in BattleManager.s_DieActors)
            {
                proto.dieHeroIds.Add(var.GetRealInfo().m_CaseID);
            }
        }
        proto.sign = UtilTools.GetSign(Battle.s_BattleKey);
        message.Obj = proto;
        NetManger.Instance().AddHttpMsg(message);
    }

    /// <summary>
    /// 角色详情
    /// </summary>
    public void SendProto1054(int id)
    {
        // Detail request for the given id, command 1054.
        MessageObject message = MessageObject.GetMessageObject();
        message.CmdID = 1054;
        C1054_MapBossDetailReqMessage proto = new C1054_MapBossDetailReqMessage();
        proto.id = id;
        message.Obj = proto;
        NetManger.Instance().AddHttpMsg(message);
    }

    /// <summary>
    /// 发送扫荡
    /// </summary>
    public void SendProto1056(int id, int battleID)
    {
        // Raid request carrying both the activity id and the battle id.
        MessageObject message = MessageObject.GetMessageObject();
        message.CmdID = 1056;
        C1056_MapBossRaidsReqMessage proto = new C1056_MapBossRaidsReqMessage();
        proto.id = id;
        proto.battleId = battleID;
        message.Obj = proto;
        NetManger.Instance().AddHttpMsg(message);
    }

    #endregion

    #region 社团--未加入社团
    public void SendProto905(string name, int page = 1)
    {
        // The search type follows the name: an empty name sends searchType 1 and any other name
        // sends 0. A null name throws at the Length check.
        MessageObject message = MessageObject.GetMessageObject();
        message.CmdID = 905;
        C0905_GuildListReqMessage proto = new C0905_GuildListReqMessage();
        proto.guildName = name;
        if (name.Length == 0)
        {
            proto.searchType = 1;
        }
        else
        {
            proto.searchType = 0;
        }
        proto.pageIndex = page;
        // The page size is fixed at 10, and the requested page is stored in
        // NotSociatyUIData.mCurPage before the request is queued.
        proto.pageSize = 10;
        NotSociatyUIData.Instance().mCurPage = page;
        message.Obj = proto;
        NetManger.Instance().AddHttpMsg(message);
    }

    public void SendProto906(string id)
    {
        // Applies to the guild whose id string is given.
        MessageObject message = MessageObject.GetMessageObject();
        message.CmdID = 906;
        C0906_GuildApplyReqMessage proto = new C0906_GuildApplyReqMessage();
        proto.gid = id;
        message.Obj = proto;
        NetManger.Instance().AddHttpMsg(message);
    }
    #endregion

    #region 社团--已加入社团
    public void SendProto900()
    {
        // Guild info request, command 900, empty body.
        MessageObject message = MessageObject.GetMessageObject();
        message.CmdID = 900;
        C0900_GuildInfoReqMessage proto = new C0900_GuildInfoReqMessage();
        message.Obj = proto;
        NetManger.Instance().AddHttpMsg(message);
    }

    public void SendProto903()
    {
        // Member list request, command 903, empty body.
        MessageObject message = MessageObject.GetMessageObject();
        message.CmdID = 903;
        C0903_GuildMemberListReqMessage proto = new C0903_GuildMemberListReqMessage();
        message.Obj = proto;
        NetManger.Instance().AddHttpMsg(message);
    }

    public void SendProto904(string name, int iconid, string notice)
    {
        // Creates a guild from the given name, icon id and notice, passed through unchecked.
        MessageObject message = MessageObject.GetMessageObject();
        message.CmdID = 904;
        C0904_GuildCreateReqMessage proto = new C0904_GuildCreateReqMessage();
        proto.name = name;
        proto.icon = iconid;
        proto.notice = notice;
        message.Obj = proto;
        NetManger.Instance().AddHttpMsg(message);
    }

    public void SendProto919(int id)
    {
        // The role id passed in is the one that leaves the guild.
        MessageObject message = MessageObject.GetMessageObject();
        message.CmdID = 919;
        C0919_GuildExitReqMessage proto = new C0919_GuildExitReqMessage();
        proto.roleId = id;
        message.Obj = proto;
        NetManger.Instance().AddHttpMsg(message);
    }

    public void SendProto917(int id)
    {
        // Hands the guild master role to the given role id.
        MessageObject message = MessageObject.GetMessageObject();
        message.CmdID = 917;
        C0917_GuildMasterDeliverReqMessage proto = new C0917_GuildMasterDeliverReqMessage();
        proto.newMasterId = id;
        message.Obj = proto;
        NetManger.Instance().AddHttpMsg(message);
    }

    public void SendProto920(int id, int type)
    {
        // The role id and the commission type are passed through.
        MessageObject message = MessageObject.GetMessageObject();
        message.CmdID = 920;
        C0920_GuildElderCommissionReqMessage proto = new C0920_GuildElderCommissionReqMessage();
        proto.roleId = id;
        proto.type = type;
        message.Obj = proto;
        NetManger.Instance().AddHttpMsg(message);
    }

    public void SendProto902(string info)
    {
        // Replaces the guild notice with the given text.
        MessageObject message = MessageObject.GetMessageObject();
        message.CmdID = 902;
        C0902_GuildNoticeEditReqMessage proto = new C0902_GuildNoticeEditReqMessage();
        proto.notice = info;
        message.Obj = proto;
        NetManger.Instance().AddHttpMsg(message);
    }

    public void SendProto901()
    {
        // Guild log request, command 901, empty body.
        MessageObject message = MessageObject.GetMessageObject();
        message.CmdID = 901;
        C0901_GuildLogReqMessage proto = new C0901_GuildLogReqMessage();
        message.Obj = proto;
        NetManger.Instance().AddHttpMsg(message);
    }

    public void SendProto908()
    {
        // Apply list request, command 908, empty body.
        MessageObject message = MessageObject.GetMessageObject();
        message.CmdID = 908;
        C0908_GuildApplyListReqMessage proto = new C0908_GuildApplyListReqMessage();
        message.Obj = proto;
        NetManger.Instance().AddHttpMsg(message);
    }

    public void SendProto909(string id, bool access)
    {
        // Answers one application: access true accepts it and false rejects it.
        MessageObject message = MessageObject.GetMessageObject();
        message.CmdID = 909;
        C0909_GuildProcessApplyReqMessage proto = new C0909_GuildProcessApplyReqMessage();
        proto.applyId = id;
        proto.access = access;
        message.Obj = proto;
        NetManger.Instance().AddHttpMsg(message);
    }

    public void SendProto925(bool check, int level)
    {
        // Sends the approval flag and minimum level, with no waiting indicator.
        MessageObject message = MessageObject.GetMessageObject();
        message.CmdID = 925;
        C0925_GuildModifyJoinTypeReqMessage proto = new C0925_GuildModifyJoinTypeReqMessage();
        proto.check = check;
        proto.minLevel = level;
        message.Obj = proto;
        message.NeedShowWaiting = false;
        NetManger.Instance().AddHttpMsg(message);
    }

    public void SendProto918(int roleid)
    {
        // The target role id is placed in warshipRoleId.
        MessageObject message = MessageObject.GetMessageObject();
        message.CmdID = 918;
        C0918_GuildWorshipReqMessage proto = new C0918_GuildWorshipReqMessage();
        proto.warshipRoleId = roleid;
        message.Obj = proto;
        NetManger.Instance().AddHttpMsg(message);
    }

    public void SendProto926(string id)
    {
        // Cancels the application to the guild with the given id.
        MessageObject message = MessageObject.GetMessageObject();
        message.CmdID = 926;
        C0926_GuildCancelApplyReqMessage proto = new C0926_GuildCancelApplyReqMessage();
        proto.guildId = id;
        message.Obj = proto;
        NetManger.Instance().AddHttpMsg(message);
    }

    public void SendProto930(string info)
    {
        // The invite text is sent as content.
        MessageObject message = MessageObject.GetMessageObject();
        message.CmdID = 930;
        C0930_GuildInviteReqMessage proto = new C0930_GuildInviteReqMessage();
        proto.content = info;
        message.Obj = proto;
        NetManger.Instance().AddHttpMsg(message);
    }

    public void SendProto929(bool _needShowWait = false)
    {
        // battleType follows the current lineup function: value 0 gives 1, ARENA_ATK 2,
        // RESLOOT_ATK 3, TBC 4 and MAPBOSS_ATK 5; any other function leaves battleType unset by
        // this method.
        MessageObject message = MessageObject.GetMessageObject();
        message.CmdID = 929;
        C0929_GuildMercenaryBattleReqMessage proto = new C0929_GuildMercenaryBattleReqMessage();
        if ((int)LevelSelectDataManager.m_SelectLineupFunction == 0)
        {
            proto.battleType = 1;
        }
        else if (LevelSelectDataManager.m_SelectLineupFunction == LINE_UP_FUNCTION.ARENA_ATK)
        {
            proto.battleType = 2;
        }
        else if (LevelSelectDataManager.m_SelectLineupFunction == LINE_UP_FUNCTION.RESLOOT_ATK)
        {
            proto.battleType = 3;
        }
        else if (LevelSelectDataManager.m_SelectLineupFunction == LINE_UP_FUNCTION.TBC)
        {
            proto.battleType = 4;
        }
        else if (LevelSelectDataManager.m_SelectLineupFunction == LINE_UP_FUNCTION.MAPBOSS_ATK)
        {
            proto.battleType = 5;
        }
        message.Obj = proto;
        // The timeout display comes from the argument, which defaults to false.
        message.NeedShowTimeOut = _needShowWait;
        NetManger.Instance().AddHttpMsg(message);
    }

    /// <summary>
    /// 礼包码
    /// </summary>
    /// <param name="codeNumber"></param>
    public void SendProto1150(string codeNumber)
    {
        // The gift code text is sent unchanged for server verification.
        MessageObject message = MessageObject.GetMessageObject();
        message.CmdID = 1150;
        C1150_GiftCodeVerificationReqMessage proto = new C1150_GiftCodeVerificationReqMessage();
        proto.codeNumber = codeNumber;
        message.Obj = proto;
        NetManger.Instance().AddHttpMsg(message);
    }
    #endregion

    #region 猎魔
    /// <summary>
    /// 猎魔面板
    /// </summary>
    public void SendProto1200()
    {
        // Panel request, command 1200, empty body.
        MessageObject message = MessageObject.GetMessageObject();
        message.CmdID = 1200;
        C1200_NetherPanelReqMessage proto = new C1200_NetherPanelReqMessage();
        message.Obj = proto;
        NetManger.Instance().AddHttpMsg(message);

    }

    /// <summary>
    /// 猎魔开始战斗
    /// </summary>
    public void SendProto1201()
    {
        // The level id comes from TbcUIData.Instance().m_CurLevel, and the lineup is built into
        // NetherDareItem.lineup with the same slot rule as SendProto350.
        MessageObject message = MessageObject.GetMessageObject();
        message.CmdID = 1201;
        C1201_NetherBattleStartReqMessage proto = new C1201_NetherBattleStartReqMessage();
        proto.NetherDareItem = new NetherDareItem();
        proto.NetherDareItem.levelId = TbcUIData.Instance().m_CurLevel;
        proto.NetherDareItem.lineup.Clear();
        proto.NetherDareItem.mercenaryItem = null;
        for (int i = 0; i < LevelSelectDataManager.LineupPanelHeroData.Length; i++)
        {
            if (LevelSelectDataManager.LineupPanelHeroData[i] != null)
            {
                if (LevelSelectDataManager.m_LevelSelectGuildData.ContainsKey(LevelSelectDataManager.LineupPanelHeroData[i].m_CaseID))
                {
                    MercenaryItem mercenaryItem = new MercenaryItem();
                    mercenaryItem.roleId = LevelSelectDataManager.LineupPanelHeroData[i].m_HireRoleID;
                    mercenaryItem.heroId = LevelSelectDataManager.LineupPanelHeroData[i].m_CaseID;
                    // Hired heroes here also carry their current HP, taken from m_CurHpPercent.
                    mercenaryItem.curHP = LevelSelectDataManager.LineupPanelHeroData[i].m_CurHpPercent;
                    mercenaryItem.lineupPos = i;
                    proto.NetherDareItem.mercenaryItem = mercenaryItem;
                    // The hired hero's id, role, HP and slot are copied into
                    // TbcUIData.m_TbcHireHeroInfo, so that shared state follows the last hired
                    // slot sent.
                    TbcUIData.Instance().m_TbcHireHeroInfo.heroId = mercenaryItem.heroId;
                    TbcUIData.Instance().m_TbcHireHeroInfo.roleId = mercenaryItem.roleId;
                    TbcUIData.Instance().m_TbcHireHeroInfo.curHp = mercenaryItem.curHP;
                    TbcUIData.Instance().m_TbcHireHeroInfo.lineupPos = mercenaryItem.lineupPos;
                    proto.NetherDareItem.lineup.Add(0);
                }
                else
                {
                    proto.NetherDareItem.lineup.Add(LevelSelectDataManager.LineupPanelHeroData[i].m_CaseID);
                }
            }
            else
            {
                proto.NetherDareItem.lineup.Add(0);
            }

        }
        message.Obj = proto;
        NetManger.Instance().AddHttpMsg(message);
    }

    /// <summary>
    /// 猎魔结束战斗
    /// </summary>
    public void SendProto1202(int result)
    {
        // levelId is read again from TbcUIData.m_CurLevel, so it must still match the level
        // SendProto1201 started.
        MessageObject message = MessageObject.GetMessageObject();
        message.CmdID = 1202;
        C1202_NetherBattleEndReqMessage proto = new C1202_NetherBattleEndReqMessage();
        proto.levelId = TbcUIData.Instance().m_CurLevel;
        proto.battleResult = result;
        proto.sumBattleScore = UtilTools.GetFightIntValue(Battle.m_curAllFightScore);

        // Only actors that are not Disabled and have a case id above 0 are reported for the
        // player's side.
        foreach (ActorControler controler in Battle.s_ActorControlers)
        {
            if ((!controler.CheckFlag(AF.Disabled)) && controler.GetRealInfo().m_CaseID > 0)
            {
                HeroHpItem heroHpItem = new HeroHpItem();
                // A hired hero is reported through the single mercenaryHeroHpItem, and own heroes
                // are added to selfHeroHpItems.
                if (LevelSelectDataManager.m_LevelSelectGuildData.ContainsKey(controler.GetRealInfo().m_CaseID))
                {
                    proto.mercenaryHeroHpItem = heroHpItem;
                    heroHpItem.heroId = controler.GetRealInfo().m_CaseID;
                    // HP is sent as an integer scaled by 10000: a ratio of 0.4567 becomes 4567,
                    // and the cast drops any fraction, so 0.12345 becomes 1234.
                    heroHpItem.curHP = (int)(controler.GetRealInfo().GetHpPre() * 10000);
                }
                else
                {
                    heroHpItem.heroId = controler.GetRealInfo().m_CaseID;
                    heroHpItem.curHP = (int)(controler.GetRealInfo().GetHpPre() * 10000);
                    proto.selfHeroHpItems.Add(heroHpItem);
                }
            }
        }

        // Rival HP comes from the current battle's m_OtherActorControlers; entries with case id 0
        // or below are skipped, and no Disabled check is applied on this side.
        foreach (ActorControler controler in BattleManager.Instance().GetCurBattle().m_OtherActorControlers)
        {
            HeroHpItem heroHpItem = new HeroHpItem();
            if (controler.GetRealInfo().m_CaseID > 0)
            {
                heroHpItem.heroId = controler.GetRealInfo().m_CaseID;
                heroHpItem.curHP = (int)(controler.GetRealInfo().GetHpPre() * 10000);
                proto.rivalHeroHpItems.Add(heroHpItem);
            }
        }
        // The sign is computed from Battle.s_BattleKey as the last field filled.
        proto.sign = UtilTools.GetSign(Battle.s_BattleKey);
        message.Obj = proto;
        NetManger.Instance().AddHttpMsg(message);
    }

    /// <summary>
    /// 猎魔开宝箱
    /// </summary>
    public void SendProto1203()
    {
        // Opens the box of the level in TbcUIData.m_CurLevel.
        MessageObject message = MessageObject.GetMessageObject();
        message.CmdID = 1203;
        C1203_NetherOpenBoxReqMessage proto = new C1203_NetherOpenBoxReqMessage();
        proto.levelId = TbcUIData.Instance().m_CurLevel;
        message.Obj = proto;
        NetManger.Instance().AddHttpMsg(message);
    }

    /// <summary>
    /// 猎魔重置挑战次数
    /// </summary>
    public void SendProto1204()
    {
        // Reset request, command 1204, empty body.
        MessageObject message = MessageObject.GetMessageObject();
        message.CmdID = 1204;
        C1204_NetherResetReqMessage proto = new C1204_NetherResetReqMessage();
        message.Obj = proto;
        NetManger.Instance().AddHttpMsg(message);
    }
    #endregion

    #region 符文
    /// <summary>
    /// 符文装配
    /// </summary>
    public void SendProto500(int heroId, RaltavioGlyphs InGlyphs)
    {
        // The hole comes from the glyph's own ConfigData.holeId and the glyph id from InGlyphs.ID,
        // so a null glyph throws here.
        MessageObject message = MessageObject.GetMessageObject();
        message.CmdID = 500;
        C0500_GlyphsInlayReqMessage proto = new C0500_GlyphsInlayReqMessage();
        proto.heroId = heroId;
        proto.holeId = InGlyphs.ConfigData.holeId;
        proto.glyphsId = InGlyphs.ID;
        message.Obj = proto;
        // The glyph being sent is stored in HeroGlyphsUIRoot.m_RaltavioGlyphs; that static holds
        // whichever glyph was sent last by these glyph methods.
        HeroGlyphsUIRoot.m_RaltavioGlyphs = InGlyphs;
        NetManger.Instance().AddHttpMsg(message);
    }

    /// <summary>
    /// 符文卸下
    /// </summary>
    public void SendProto501(int heroId, RaltavioGlyphs InGlyphs)
    {
        // Only the hero and hole are sent; the glyph object is used for its hole id and stored in
        // the shared static.
        MessageObject message = MessageObject.GetMessageObject();
        message.CmdID = 501;
        C0501_GlyphsApartReqMessage proto = new C0501_GlyphsApartReqMessage();
        proto.heroId = heroId;
        proto.holeId = InGlyphs.ConfigData.holeId;
        message.Obj = proto;
        HeroGlyphsUIRoot.m_RaltavioGlyphs = InGlyphs;
        NetManger.Instance().AddHttpMsg(message);
    }

    /// <summary>
    /// 符文摧毁
    /// </summary>
    public void SendProto502(int heroId, RaltavioGlyphs InGlyphs)
    {
        // Same fields as the remove request: the hero and the hole taken from the glyph's config.
        MessageObject message = MessageObject.GetMessageObject();
        message.CmdID = 502;
        C0502_GlyphsDestoryReqMessage proto = new C0502_GlyphsDestoryReqMessage();
        proto.heroId = heroId;
        proto.holeId = InGlyphs.ConfigData.holeId;
        message.Obj = proto;
        HeroGlyphsUIRoot.m_RaltavioGlyphs = InGlyphs;
        NetManger.Instance().AddHttpMsg(message);
    }

    /// <summary>
    /// 符文强化
    /// </summary>
    /// <param name="heroId">英雄Id</param>
    /// <param name="InGlyphs">符文Id</param>
    /// <param name="isOneKey">是否选择一键强化</param>
    public void SendProto503(int heroId, RaltavioGlyphs InGlyphs, bool isOneKey = false)
    {
        // The one-key choice is kept in the isOnekey field for later reads, and the body receives
        // it as 1 for true and 0 for false.
        isOnekey = isOneKey;
        MessageObject message = MessageObject.GetMessageObject();
        message.CmdID = 503;
        C0503_GlyphsStrengReqMessage proto = new C0503_GlyphsStrengReqMessage();
        proto.heroId = heroId;
        proto.holeId = InGlyphs.ConfigData.holeId;
        proto.oneKey = isOneKey == false ? 0 : 1;
        message.Obj = proto;
        HeroGlyphsUIRoot.m_RaltavioGlyphs = InGlyphs;
        NetManger.Instance().AddHttpMsg(message);
    }

    /// <summary>
    /// 符文继承
    /// </summary>
    public void SendProto504(int heroId, int holeId, string glyphsId, bool bagToHero)
    {
        // All fields come straight from the arguments, and this method does not update
        // HeroGlyphsUIRoot.m_RaltavioGlyphs.
        MessageObject message = MessageObject.GetMessageObject();
        message.CmdID = 504;
        C0504_GlyphsInheritReqMessage proto = new C0504_GlyphsInheritReqMessage();
        proto.heroId = heroId;
        proto.holeId = holeId;
        proto.glyphsId = glyphsId;
        proto.bagToHero = bagToHero;
        message.Obj = proto;
        NetManger.Instance().AddHttpMsg(message);
    }

    /// 向socket server发送登录请求
    /// <summary>
    /// Sends the proto005.
    /// </summary>
    public void SendProto005(string sessionID)
    {
        // Socket login carries the HTTP session id and the server id, so the HTTP login must have
        // produced the session first; it goes over NetType.Socket with the timeout shown.
        MessageObject message = MessageObject.GetMessageObject();
        message.CmdID = 5;
        C0005_SocketConnReqMessage proto = new C0005_SocketConnReqMessage();
        proto.httpSessionId = sessionID;
        proto.serverId = ServerUIData.serverId;
        message.Obj = proto;
        message.NeedShowTimeOut = true;
        NetManger.Instance().AddHttpMsg(message, NetType.Socket);
    }

    /// <summary>
    /// 符文洗练
    /// </summary>
    public void SendProto506(int heroId, RaltavioGlyphs InGlyphs)
    {
        // Like the other glyph operations, the hole comes from the glyph config and the glyph is
        // stored in the shared static.
        MessageObject message = MessageObject.GetMessageObject();
        message.CmdID = 506;
        C0506_GlyphsBaptizeReqMessage proto = new C0506_GlyphsBaptizeReqMessage();
        proto.heroId = heroId;
        proto.holeId = InGlyphs.ConfigData.holeId;
        message.Obj = proto;
        HeroGlyphsUIRoot.m_RaltavioGlyphs = InGlyphs;
        NetManger.Instance().AddHttpMsg(message);
    }

    /// <summary>
    /// 符文保存洗练属性
    /// </summary>
    public void SendProto507(int heroId, RaltavioGlyphs InGlyphs)
    {
        // Saves the rerolled attributes for the given hero and hole, and records the glyph in the
        // shared static.
        MessageObject message = MessageObject.GetMessageObject();
        message.CmdID = 507;
        C0507_GlyphsSaveAttriReqMessage proto = new C0507_GlyphsSaveAttriReqMessage();
        proto.heroId = heroId;
        proto.holeId = InGlyphs.ConfigData.holeId;
        message.Obj = proto;
        HeroGlyphsUIRoot.m_RaltavioGlyphs = InGlyphs;
        NetManger.Instance().AddHttpMsg(message);
    }

    /// <summary>
    /// 符文熔炼
    /// </summary>
    public void SendProto508(List<string> glyphsIdList)
    {
        // Appends all glyph ids from the caller's list, in order.
        MessageObject message = MessageObject.GetMessageObject();
        message.CmdID = 508;
        C0508_GlyphsSmeltReqMessage proto = new C0508_GlyphsSmeltReqMessage();
        proto.glyphsIdList.AddRange(glyphsIdList);
        message.Obj = proto;
      NetManger.Instance().AddHttpMsg(message);
    }
    #endregion

    #region 佣兵团
    /// <summary>
    /// 佣兵团，查看当前雇佣情况
    /// </summary>
    public void SendProto924()
    {
        // Request for the current hire state, command 924, empty body.
        MessageObject message = MessageObject.GetMessageObject();
        message.CmdID = 924;
        C0924_GuildMercenaryAllReqMessage proto = new C0924_GuildMercenaryAllReqMessage();
        message.Obj = proto;
        NetManger.Instance().AddHttpMsg(message);
    }

    /// <summary>
    /// 佣兵团，查看自己佣兵团情况
    /// </summary>
    public void SendProto922()
    {
        // Request for the player's own mercenary entries, command 922, empty body.
        MessageObject message = MessageObject.GetMessageObject();
        message.CmdID = 922;
        C0922_GuildMercenarySelfReqMessage proto = new C0922_GuildMercenarySelfReqMessage();
        message.Obj = proto;
        NetManger.Instance().AddHttpMsg(message);
    }

    /// <summary>
    /// 佣兵团，领取雇佣奖励
    /// </summary>
    public void SendProto923(int heroid)
    {
        // Claims the reward for the given hero id.
        MessageObject message = MessageObject.GetMessageObject();
        message.CmdID = 923;
        C0923_GuildMercenaryAwardReqMessage proto = new C0923_GuildMercenaryAwardReqMessage();
        proto.heroId = heroid;
        message.Obj = proto;
        NetManger.Instance().AddHttpMsg(message);
    }

    /// <summary>
    /// 佣兵团，雇佣操作
    /// </summary>
    public void SendProto921(int heroid)
    {
        // Hires out or hires the given hero id, depending on server rules.
        MessageObject message = MessageObject.GetMessageObject();
        message.CmdID = 921;
        C0921_GuildMercenaryReqMessage proto = new C0921_GuildMercenaryReqMessage();
        proto.heroId = heroid;
        message.Obj = proto;
        NetManger.Instance().AddHttpMsg(message);
    }

    public void SendProto306(int type)
    {
        MessageObject message = MessageObject.GetMessageObject();
        message.CmdID = 306;
        C0306_BuildReduceTimeReqMessage proto = new C0306_BuildReduceTimeReqMessage();
        message.Obj = proto;
        NetManger.Instance().AddHttpMsg(message);
    }
    #endregion

    #region 1V1
    public void SendProto1252(int _Type)
    {
        // The PvP apply type goes over the socket channel, and a timeout is shown while waiting.
        MessageObject message = MessageObject.GetMessageObject();
        message.CmdID = 1252;
        C1252_Pvp1v1ApplyReqMessage proto = new C1252_Pvp1v1ApplyReqMessage();
        proto.type = _Type;
        message.Obj = proto;
        message.NeedShowTimeOut = true;
        NetManger.Instance().AddHttpMsg(message, NetType.Socket);
    }
    #endregion

    #region 运营活动
    /// <summary>
    /// 请求运营活动列表,传入id则检查活动是否开放
    /// </summary>
    /// <param name="activeId"></param>
    public void SendProto1300(int activeId = 0)
    {
        // activeId defaults to 0, which requests the list; a nonzero id asks about that one
        // activity.
        MessageObject message = MessageObject.GetMessageObject();
        message.CmdID = 1300;
        C1300_OperateActiveListReqMessage proto = new C1300_OperateActiveListReqMessage();
        proto.activeId = activeId;
        message.Obj = proto;
        NetManger.Instance().AddHttpMsg(message);
    }

    /// <summary>
    /// 请求运营活动子信息
    /// </summary>
    /// <param name="activeId"></param>
    public void SendProto1301(int activeId)
    {
        // The detail request shows no waiting indicator.
        MessageObject message = MessageObject.GetMessageObject();
        message.CmdID = 1301;
        C1301_OperateActiveDetailReqMessage proto = new C1301_OperateActiveDetailReqMessage();
        proto.activeId = activeId;
        message.Obj = proto;
        message.NeedShowWaiting = false;
        NetManger.Instance().AddHttpMsg(message);
    }

    /// <summary>
    /// 请求初次充值，直接领取奖励
    /// </summary>
    public void SendProto1303()
    {
        // Command 1303 carries no fields; the body is empty.
        MessageObject message = MessageObject.GetMessageObject();
        message.CmdID = 1303;
        C1303_FirstPayRewardReqMessage proto = new C1303_FirstPayRewardReqMessage();
        message.Obj = proto;
        NetManger.Instance().AddHttpMsg(message);
    }

    /// <summary>
    /// 请求领取成长基金，条件领取
    /// </summary>
    public void SendProto1313(int activeId,int conValue)
    {
        // conValue goes into condValue alongside the activity id.
        MessageObject message = MessageObject.GetMessageObject();
        message.CmdID = 1313;
        C1313_GrowFundRewardReqMessage proto = new C1313_GrowFundRewardReqMessage();
        proto.activeId = activeId;
        proto.condValue = conValue;
        message.Obj = proto;
        NetManger.Instance().AddHttpMsg(message);
    }

    /// <summary>
    /// 请求成长基金，购买基金
    /// </summary>
    public void SendProto1316()
    {
        // Command 1316 carries no fields; the body is empty.
        MessageObject message = MessageObject.GetMessageObject();
        message.CmdID = 1316;
        C1316_GrowFundBuyReqMessage proto = new C1316_GrowFundBuyReqMessage();
        message.Obj = proto;
        NetManger.Instance().AddHttpMsg(message);
    }

    /// <summary>
    /// 限时抽卡分数领取
    /// </summary>
    public void SendProto1318(int activeId,int point)
    {
        // Sends the activity id and the point value whose reward is claimed.
        MessageObject message = MessageObject.GetMessageObject();
        message.CmdID = 1318;
        C1318_LimitDrawPointRewardReqMessage proto = new C1318_LimitDrawPointRewardReqMessage();
        proto.activeId = activeId;
        proto.point = point;
        message.Obj = proto;
        NetManger.Instance().AddHttpMsg(message);
    }

    /// <summary>
    /// 老虎机
    /// </summary>
    public void SendProto1321()
    {
        // Command 1321 carries no fields; the body is empty.
        MessageObject message = MessageObject.GetMessageObject();
        message.CmdID = 1321;
        C1321_TigerMachinePlayReqMessage proto = new C1321_TigerMachinePlayReqMessage();
        message.Obj = proto;
        NetManger.Instance().AddHttpMsg(message);
    }

    /// <summary>
    /// 请求领取成长基金，福利奖励
    /// </summary>
    public void SendProto1323(int buyNum)
    {
        // The buy count chosen by the caller goes into buyNum.
        MessageObject message = MessageObject.GetMessageObject();
        message.CmdID = 1323;
        C1323_GrowFundWelfareReqMessage proto = new C1323_GrowFundWelfareReqMessage();
        proto.buyNum = buyNum;
        message.Obj = proto;
        NetManger.Instance().AddHttpMsg(message);
    }

    /// <summary>
    /// 请求七日目标奖励
    /// </summary>
    public void SendProto1329(int activeId,int targetId,int condId)
    {
        // The third argument fills condIndex, not an id field, so callers pass the condition's
        // index.
        MessageObject message = MessageObject.GetMessageObject();
        message.CmdID = 1329;
        C1329_TargetRewardReqMessage proto = new C1329_TargetRewardReqMessage();
        proto.activeId = activeId;
        proto.targetId = targetId;
        proto.condIndex = condId;
        message.Obj = proto;
        NetManger.Instance().AddHttpMsg(message);
    }

    /// <summary>
    /// 请求限时抢购购买
    /// </summary>
    public void SendProto1331(int activeId,int goodsId)
    {
        // goodsId is sent as commodityId.
        MessageObject message = MessageObject.GetMessageObject();
        message.CmdID = 1331;
        C1331_LimitPromoteBuyReqMessage proto = new C1331_LimitPromoteBuyReqMessage();
        proto.activeId = activeId;
        proto.commodityId = goodsId;
        message.Obj = proto;
        NetManger.Instance().AddHttpMsg(message);
    }

    /// <summary>
    /// 运营活动 - 快捷导引兑换
    /// </summary>
    public void SendProto1335(int activeId,int lay)
    {
        // Sends the activity id and the chosen lay value.
        MessageObject message = MessageObject.GetMessageObject();
        message.CmdID = 1335;
        C1335_OperateExchangeReqMessage proto = new C1335_OperateExchangeReqMessage();
        proto.activeId = activeId;
        proto.lay = lay;
        message.Obj = proto;
        NetManger.Instance().AddHttpMsg(message);
    }

    /// <summary>
    /// 作用：请求运营活动的 折扣 领取奖励
    /// </summary>
    /// <param name="activeId">  活动ID </param>
    /// <param name="index">  index 0/1</param>
    /// <param name="param">  param  serverId</param>
    public void SendProto1339(int activeId,int index,string param="")
    {
        // Sends the activity id, index and param; param may be omitted by the caller.
        MessageObject message = MessageObject.GetMessageObject();
        message.CmdID = 1339;
        C1339_OperateDiscountRewardReqMessage proto = new C1339_OperateDiscountRewardReqMessage();
        proto.activeId = activeId;
        proto.index = index;
        proto.param = param;
        message.Obj = proto;
        NetManger.Instance().AddHttpMsg(message);
    }

    #endregion

    #region 跨服战
    public void SendProto1402(int _Type)
    {
        // Sent over the socket channel with the timeout shown, like the 1v1 apply.
        MessageObject message = MessageObject.GetMessageObject();
        message.CmdID = 1402;
        C1402_WarGulchApplyReqMessage proto = new C1402_WarGulchApplyReqMessage();
        proto.type = _Type;
        message.NeedShowTimeOut = true;
        message.Obj = proto;
        NetManger.Instance().AddHttpMsg(message, NetType.Socket);
    }
    #endregion

    #region 伐木
    /// <summary>
    /// Sends the proto140.
    /// </summary>
    public void SendProto140()
    {
        // Command 140 carries no fields; the body is empty.
        MessageObject message = MessageObject.GetMessageObject();
        message.CmdID = 140;
        C0140_LumberHireReqMessage proto = new C0140_LumberHireReqMessage();
        message.Obj = proto;
        NetManger.Instance().AddHttpMsg(message);
    }

    /// <summary>
    /// Sends the proto141.
    /// </summary>
    public void SendProto141(int id)
    {
        // The id is sent as lumberId.
        MessageObject message = MessageObject.GetMessageObject();
        message.CmdID = 141;
        C0141_LumberAwardReqMessage proto = new C0141_LumberAwardReqMessage();
        proto.lumberId = id;
        message.Obj = proto;
        NetManger.Instance().AddHttpMsg(message);
    }
    #endregion

    #region 七日目标
    public void SendProto1442(int activeId)
    {
        // Requests the done-count panel for the given activity.
        MessageObject message = MessageObject.GetMessageObject();
        message.CmdID = 1442;
        C1442_TargetDoneNumPanelReqMessage proto = new C1442_TargetDoneNumPanelReqMessage();
        proto.activeId = activeId;
        message.Obj = proto;
        NetManger.Instance().AddHttpMsg(message);
    }


    public void SendProto1443(int activeId)
    {
        // Claims the done-count reward for the given activity.
        MessageObject message = MessageObject.GetMessageObject();
        message.CmdID = 1443;
        C1443_TargetDoneNumAwardReqMessage proto = new C1443_TargetDoneNumAwardReqMessage();
        proto.activeId = activeId;
        message.Obj = proto;
        NetManger.Instance().AddHttpMsg(message);
    }
    #endregion

    #region 运营活动排行榜
    public void SendProto1445(int activeId)
    {
        // The activity ranking requests 1445 to 1449 each send only the activity id.
        MessageObject message = MessageObject.GetMessageObject();
        message.CmdID = 1445;
        C1445_OperateRankListReqMessage proto = new C1445_OperateRankListReqMessage();
        proto.activeId = activeId;
        message.Obj = proto;
        NetManger.Instance().AddHttpMsg(message);
    }

    public void SendProto1446(int activeId)
    {
        // Same single-field body as the rank list request.
        MessageObject message = MessageObject.GetMessageObject();
        message.CmdID = 1446;
        C1446_OperateRankPanelReqMessage proto = new C1446_OperateRankPanelReqMessage();
        proto.activeId = activeId;
        message.Obj = proto;
        NetManger.Instance().AddHttpMsg(message);
    }

    public void SendProto1447(int activeId)
    {
        // Claims the ranking reward of the given activity.
        MessageObject message = MessageObject.GetMessageObject();
        message.CmdID = 1447;
        C1447_OperateRankRewardReqMessage proto = new C1447_OperateRankRewardReqMessage();
        proto.activeId = activeId;
        message.Obj = proto;
        NetManger.Instance().AddHttpMsg(message);
    }

    public void SendProto1448(int activeId)
    {
        // Claims the target reward of the given activity.
        MessageObject message = MessageObject.GetMessageObject();
        message.CmdID = 1448;
        C1448_OperateTargetRewardReqMessage proto = new C1448_OperateTargetRewardReqMessage();
        proto.activeId = activeId;
        message.Obj = proto;
        NetManger.Instance().AddHttpMsg(message);
    }

    public void SendProto1449(int activeId)
    {
        // Requests ranking info for the given activity.
        MessageObject message = MessageObject.GetMessageObject();
        message.CmdID = 1449;
        C1449_OperateRankInfoReqMessage proto = new C1449_OperateRankInfoReqMessage();
        proto.activeId = activeId;
        message.Obj = proto;
        NetManger.Instance().AddHttpMsg(message);
    }
    #endregion

    #region 菜单 功能预览 活动预览
    public void SendProto1450()
    {
        // Menu list request, command 1450, empty body.
        MessageObject message = MessageObject.GetMessageObject();
        message.CmdID = 1450;
        C1450_MenuListReqMessage proto = new C1450_MenuListReqMessage();
        message.Obj = proto;
        NetManger.Instance().AddHttpMsg(message);
    }

    public void SendProto1453(int menuId)
    {
        // Requests one menu entry by its id.
        MessageObject message = MessageObject.GetMessageObject();
        message.CmdID = 1453;
        C1453_MenuFuncReqMessage proto = new C1453_MenuFuncReqMessage();
        proto.menuId = menuId;
        message.Obj = proto;
        NetManger.Instance().AddHttpMsg(message);
    }
    #endregion

    #region 跳转功能
    public void SendProto1470(int forwardId)
    {
        // Sends the forward id chosen by the caller.
        MessageObject message = MessageObject.GetMessageObject();
        message.CmdID = 1470;
        C1470_ForwardFuncReqMessage proto = new C1470_ForwardFuncReqMessage();
        proto.forwardId = forwardId;
        message.Obj = proto;
        NetManger.Instance().AddHttpMsg(message);
    }
    #endregion

    #region 英雄论坛
    public void SendProto1500(int id, long time)
    {
        // Sends the hero template id and preCommentTime; a time of 0 asks for the first page.
        MessageObject message = MessageObject.GetMessageObject();
        message.CmdID = 1500;
        C1500_HeroForumPanelReqMessage proto = new C1500_HeroForumPanelReqMessage();
        proto.heroTid = id;
        proto.preCommentTime = time;
        message.Obj = proto;
        NetManger.Instance().AddHttpMsg(message);
        // After queueing, s_bAddForumInfo records whether this was a follow-up page (nonzero time)
        // or the first page (time 0).
        if (time == 0)
        {
            ForumUIData.s_bAddForumInfo = false;
        }
        else
        {
            ForumUIData.s_bAddForumInfo = true;
        }
    }

    public void SendProto1501(int id, string info)
    {
        // Posts the comment text for the given hero template id.
        MessageObject message = MessageObject.GetMessageObject();
        message.CmdID = 1501;
        C1501_HeroForumCommentReqMessage proto = new C1501_HeroForumCommentReqMessage();
        proto.heroTid = id;
        proto.content = info;
        message.Obj = proto;
        NetManger.Instance().AddHttpMsg(message);
    }

    public void SendProto1502(int id, string commentId)
    {
        // Likes one comment, by its id string, under the given hero.
        MessageObject message = MessageObject.GetMessageObject();
        message.CmdID = 1502;
        C1502_HeroForumLikeReqMessage proto = new C1502_HeroForumLikeReqMessage();
        proto.heroTid = id;
        proto.commentId = commentId;
        message.Obj = proto;
        NetManger.Instance().AddHttpMsg(message);
    }
    #endregion

    #region 异空宝藏
    public void SendProto1510()
    {
        // Panel request, command 1510, empty body.
        MessageObject message = MessageObject.GetMessageObject();
        message.CmdID = 1510;
        C1510_TreasurePanelReqMessage proto = new C1510_TreasurePanelReqMessage();
        message.Obj = proto;
        NetManger.Instance().AddHttpMsg(message);
    }

    #endregion
    #region 无尽試炼
    public void SendProto1516()
    {
        // Panel request, command 1516, empty body.
        MessageObject message = MessageObject.GetMessageObject();
        message.CmdID = 1516;
        C1516_EndlessTrialPanelReqMessage proto = new C1516_EndlessTrialPanelReqMessage();
        message.Obj = proto;
        NetManger.Instance().AddHttpMsg(message);
    }
    public void SendProto1517()
    {
        // Reset request, command 1517, empty body.
        MessageObject message = MessageObject.GetMessageObject();
        message.CmdID = 1517;
        C1517_EndlessTrialResetReqMessage proto = new C1517_EndlessTrialResetReqMessage();
        message.Obj = proto;
        NetManger.Instance().AddHttpMsg(message);
    }
    #endregion




    #region 英雄试炼

    public void SendProto1551(int id)
    {
        MessageObject message = MessageObject.GetMessageObject();
        message.CmdID = 1551;
        C1551_HeroTrialPanelReqMessage proto = new C1551_HeroTrialPanelReqMessage();
        message.Obj = proto;
        NetManger.Instance().AddHttpMsg(message);
    }
    /// <summary>
    /// The trial id is read from HeroTrialUIData's m_HeroTrialInfos at s_BattlesSelct, so that
    /// selection must be valid.
    /// </summary>
    public void SendProto1552()
    {
        MessageObject message = MessageObject.GetMessageObject();
        message.CmdID = 1552;
        C1552_HeroTrialStartReqMessage proto = new C1552_HeroTrialStartReqMessage();
        proto.id = HeroTrialUIData.Instance().m_HeroTrialInfos[HeroTrialUIData.s_BattlesSelct].id;
        proto.dareItem = new BattleDareItem();
        proto.dareItem.battleId = HeroTrialUIData.s_SelectBattle.id;
        proto.dareItem.heroIds.Clear();
        proto.dareItem.mercenaryItem = null;
        // CurBattleID and s_MaxGroup are set from the selected battle here; SendProto1553 reads
        // CurBattleID back.
        ActorDataManager.CurBattleID = HeroTrialUIData.s_SelectBattle.id;
        ActorDataManager.s_MaxGroup = HeroTrialUIData.s_SelectBattle.group;
        // Same lineup rule as SendProto350: empty and hired slots send 0, and the hired hero
        // becomes the single mercenary entry.
        for (int i = 0; i < LevelSelectDataManager.LineupPanelHeroData.Length; i++)
        {
            if (LevelSelectDataManager.LineupPanelHeroData[i] != null)
            {
                if (LevelSelectDataManager.m_LevelSelectGuildData.ContainsKey(LevelSelectDataManager.LineupPanelHeroData[i].m_CaseID))
                {
                    MercenaryItem mercenaryItem = new MercenaryItem();
                    mercenaryItem.roleId = LevelSelectDataManager.LineupPanelHeroData[i].m_HireRoleID;
                    mercenaryItem.heroId = LevelSelectDataManager.LineupPanelHeroData[i].m_CaseID;
                    mercenaryItem.lineupPos = i;
                    proto.dareItem.mercenaryItem = mercenaryItem;
                    proto.dareItem.heroIds.Add(0);
                }
                else
                {
                    proto.dareItem.heroIds.Add(LevelSelectDataManager.LineupPanelHeroData[i].m_CaseID);
                }
            }
            else
                proto.dareItem.heroIds.Add(0);
        }
        message.Obj = proto;
        NetManger.Instance().AddHttpMsg(message);
    }

    public void SendProto1553(int result)
    {
        // The end body reads ActorDataManager.CurBattleID, as set by SendProto1552.
        MessageObject message = MessageObject.GetMessageObject();
        message.CmdID = 1553;
        C1553_HeroTrialEndReqMessage proto = new C1553_HeroTrialEndReqMessage();
        proto.battleId = ActorDataManager.CurBattleID;
        proto.result = result;
        proto.dieHeroIds.Clear();
        // Dead heroes are added by case id only when any died.
        if (BattleManager.s_DieActors.size > 0)
        {
            foreach (var var in BattleManager.s_DieActors)
            {
                proto.dieHeroIds.Add(var.GetRealInfo().m_CaseID);
            }
        }
        proto.sumBattleScore = UtilTools.GetFightIntValue(Battle.m_curAllFightScore);//int类型
        proto.sign = UtilTools.GetSign(Battle.s_BattleKey);


        message.Obj = proto;
        NetManger.Instance().AddHttpMsg(message);
    }

    public void SendProto1554(int id, int num)
    {
        // The raid request sends the battle id and raid count unchanged, with no 0-to-1 adjustment
        // as in SendProto353.
        MessageObject message = MessageObject.GetMessageObject();
        message.CmdID = 1554;
        C1554_BattleRaidsReqMessage proto = new C1554_BattleRaidsReqMessage();
        proto.battleId = id;
        proto.raidsNum = num;
        message.Obj = proto;
        NetManger.Instance().AddHttpMsg(message);
    }
    #endregion

    #region 英雄世界树
    public void SendProto1600()
    {
        // Panel request, command 1600, empty body.
        MessageObject message = MessageObject.GetMessageObject();
        message.CmdID = 1600;
        C1600_WorldTreePanelReqMessage proto = new C1600_WorldTreePanelReqMessage();
        message.Obj = proto;
        NetManger.Instance().AddHttpMsg(message);
    }
    public void SendProto1601()
    {
        // The tree id is WorldTreeUIdata.s_BattlesSelct and the battle id comes from
        // s_SelectBattle.
        MessageObject message = MessageObject.GetMessageObject();
        message.CmdID = 1601;
        C1601_WorldTreeBattleStartReqMessage proto = new C1601_WorldTreeBattleStartReqMessage();
        proto.treeId = WorldTreeUIdata.s_BattlesSelct;
        proto.dareItem = new BattleDareItem();
        proto.dareItem.battleId = WorldTreeUIdata.s_SelectBattle.id;
        proto.dareItem.heroIds.Clear();
        proto.dareItem.mercenaryItem = null;
        // This method also sets CurBattleID and s_MaxGroup, which SendProto1602 relies on.
        ActorDataManager.CurBattleID = WorldTreeUIdata.s_SelectBattle.id;
        ActorDataManager.s_MaxGroup =  WorldTreeUIdata.s_SelectBattle.group;
        // Same slot rule as SendProto350 for own, hired and empty slots.
        for (int i = 0; i < LevelSelectDataManager.LineupPanelHeroData.Length; i++)
        {
            if (LevelSelectDataManager.LineupPanelHeroData[i] != null)
            {
                if (LevelSelectDataManager.m_LevelSelectGuildData.ContainsKey(LevelSelectDataManager.LineupPanelHeroData[i].m_CaseID))
                {
                    MercenaryItem mercenaryItem = new MercenaryItem();
                    mercenaryItem.roleId = LevelSelectDataManager.LineupPanelHeroData[i].m_HireRoleID;
                    mercenaryItem.heroId = LevelSelectDataManager.LineupPanelHeroData[i].m_CaseID;
                    mercenaryItem.lineupPos = i;
                    proto.dareItem.mercenaryItem = mercenaryItem;
                    proto.dareItem.heroIds.Add(0);
                }
                else
                {
                    proto.dareItem.heroIds.Add(LevelSelectDataManager.LineupPanelHeroData[i].m_CaseID);
                }
            }
            else
                proto.dareItem.heroIds.Add(0);
        }



        message.Obj = proto;
        NetManger.Instance().AddHttpMsg(message);
    }
    public void SendProto1602(int result)
    {
        // The end request uses CurBattleID, the converted fight score and the battle key sign.
        MessageObject message = MessageObject.GetMessageObject();
        message.CmdID = 1602;
        C1602_WorldTreeBattleEndReqMessage proto = new C1602_WorldTreeBattleEndReqMessage();
        proto.battleId = ActorDataManager.CurBattleID;
        proto.result = result;
        proto.sumBattleScore = UtilTools.GetFightIntValue(Battle.m_curAllFightScore);//int类型
        message.Obj = proto;
        proto.sign = UtilTools.GetSign(Battle.s_BattleKey);
        NetManger.Instance().AddHttpMsg(message);
    }
    public void SendProto1603()
    {
        // The reset applies to the tree currently selected in WorldTreeUIdata.
        MessageObject message = MessageObject.GetMessageObject();
        message.CmdID = 1603;
        C1603_WorldTreeResetReqMessage proto = new C1603_WorldTreeResetReqMessage();
        proto.treeId = WorldTreeUIdata.s_BattlesSelct;
        message.Obj = proto;
        NetManger.Instance().AddHttpMsg(message);
    }
    #endregion

    #region 建筑科技
    public void SendProto1701(int id)
    {
        // Sends the tech id to study.
        MessageObject messageObject = MessageObject.GetMessageObject();
        messageObject.CmdID = 1701;
        C1701_BuildTechStudyReqMessage proto = new C1701_BuildTechStudyReqMessage();
        proto.techId = id;
        messageObject.Obj = proto;
        NetManger.Instance().AddHttpMsg(messageObject);
    }
    #endregion
    #region 装备强化
    public void SendProto203(int heroId, int position, List<GoodsItem> goodsList = null)
    {
        // goodsList is optional; when it is null no goods are appended.
        MessageObject message = MessageObject.GetMessageObject();
        message.CmdID = 203;
        C0203_EquipStrengthReqMessage proto = new C0203_EquipStrengthReqMessage();
        proto.heroId = heroId;
        proto.position = position;
        if (goodsList != null)
        {
            proto.goodsItemList.AddRange(goodsList);
        }

        message.Obj = proto;
        NetManger.Instance().AddHttpMsg(message);
    }
    public void SendProto204(int heroId, int position)
    {
        // One-key strengthen for the hero and equipment position given.
        MessageObject message = MessageObject.GetMessageObject();
        message.CmdID = 204;
        C0204_EquipStrengthOneKeyReqMessage proto = new C0204_EquipStrengthOneKeyReqMessage();
        proto.heroId = heroId;
        proto.position = position;
        message.Obj = proto;
        NetManger.Instance().AddHttpMsg(message);
    }
    public void SendProto205(int heroId, int position)
    {
        // Quality upgrade for the equipment at the given position.
        MessageObject message = MessageObject.GetMessageObject();
        message.CmdID = 205;
        C0205_EquipQualityReqMessage proto = new C0205_EquipQualityReqMessage();
        proto.heroId = heroId;
        proto.position = position;
        message.Obj = proto;
        NetManger.Instance().AddHttpMsg(message);
    }
    public void SendProto206(int heroId, int position)
    {
        // Star-up for the equipment at the given position.
        MessageObject message = MessageObject.GetMessageObject();
        message.CmdID = 206;
        C0206_EquipStarUpReqMessage proto = new C0206_EquipStarUpReqMessage();
        proto.heroId = heroId;
        proto.position = position;
        message.Obj = proto;
        NetManger.Instance().AddHttpMsg(message);
    }
    public void SendProto207(int heroId, int position)
    {
        // Star-down for the equipment at the given position.
        MessageObject message = MessageObject.GetMessageObject();
        message.CmdID = 207;
        C0207_EquipStarDownReqMessage proto = new C0207_EquipStarDownReqMessage();
        proto.heroId = heroId;
        proto.position = position;
        message.Obj = proto;
        NetManger.Instance().AddHttpMsg(message);
    }

    #endregion
    #region 社交系统

    public void SendProto220()
    {
        // Social panel request, command 220, empty body.
        MessageObject message = MessageObject.GetMessageObject();
        message.CmdID = 220;
        C0220_SocialPanelReqMessage proto = new C0220_SocialPanelReqMessage();
        message.Obj = proto;
        NetManger.Instance().AddHttpMsg(message);
    }

    public void SendProto221(int page)
    {
        // The page number is passed through as page.
        MessageObject message = MessageObject.GetMessageObject();
        message.CmdID = 221;
        C0221_SocialFriendListReqMessage proto = new C0221_SocialFriendListReqMessage();
        proto.page = page;
        message.Obj = proto;
        NetManger.Instance().AddHttpMsg(message);
    }

    public void SendProto222(int id)
    {
        // Receives strength from the friend with the given role id.
        MessageObject message = MessageObject.GetMessageObject();
        message.CmdID = 222;
        C0222_SocialReceiveStrengthReqMessage proto = new C0222_SocialReceiveStrengthReqMessage();
        proto.roleId = id;
        message.Obj = proto;
        NetManger.Instance().AddHttpMsg(message);
    }

    public void SendProto223()
    {
        // One-key receive, with no ids sent.
        MessageObject message = MessageObject.GetMessageObject();
        message.CmdID = 223;
        C0223_SocialOneKeyReceiveStrengthReqMessage proto = new C0223_SocialOneKeyReceiveStrengthReqMessage();
        message.Obj = proto;
        NetManger.Instance().AddHttpMsg(message);
    }

    public void SendProto224(int id)
    {
        // Gives strength to the friend with the given role id.
        MessageObject message = MessageObject.GetMessageObject();
        message.CmdID = 224;
        C0224_SocialGiveStrengthReqMessage proto = new C0224_SocialGiveStrengthReqMessage();
        proto.roleId = id;
        message.Obj = proto;
        NetManger.Instance().AddHttpMsg(message);
    }

    public void SendProto225()
    {
        // One-key give, with no ids sent.
        MessageObject message = MessageObject.GetMessageObject();
        message.CmdID = 225;
        C0225_SocialOneKeyGiveStrengthReqMessage proto = new C0225_SocialOneKeyGiveStrengthReqMessage();
        message.Obj = proto;
        NetManger.Instance().AddHttpMsg(message);
    }

    public void SendProto226(int id)
    {
        // Deletes the friend with the given role id.
        MessageObject message = MessageObject.GetMessageObject();
        message.CmdID = 226;
        C0226_SocialDeleteFriendReqMessage proto = new C0226_SocialDeleteFriendReqMessage();
        proto.roleId = id;
        message.Obj = proto;
        NetManger.Instance().AddHttpMsg(message);
    }

    public void SendProto227()
    {
        // Recommendation request, command 227, empty body.
        MessageObject message = MessageObject.GetMessageObject();
        message.CmdID = 227;
        C0227_SocialRecommendReqMessage proto = new C0227_SocialRecommendReqMessage();
        message.Obj = proto;
        NetManger.Instance().AddHttpMsg(message);
    }

    public void SendProto228(List<int> data)
    {
        MessageObject message = MessageObject.GetMessageObject();
        message.CmdID = 228;
        C0228_SocialValidateFriendReqMessage proto = new C0228_SocialValidateFriendReqMessage();

        // Copies all role ids from the list in order; an empty list sends an empty request.
        for (int i = 0; i < data.Count; ++i)
        {
            proto.roleIdList.Add(data[i]);
        }

        message.Obj = proto;
        NetManger.Instance().AddHttpMsg(message);
    }

    public void SendProto229(string findname)
    {
        // The search text is sent in param.
        MessageObject message = MessageObject.GetMessageObject();
        message.CmdID = 229;
        C0229_SocialSearchFriendReqMessage proto = new C0229_SocialSearchFriendReqMessage();
        proto.param = findname;
        message.Obj = proto;
        NetManger.Instance().AddHttpMsg(message);
    }

    public void SendProto230(List<int> data)
    {
        MessageObject message = MessageObject.GetMessageObject();
        message.CmdID = 230;
        C0230_SocialAddFriendReqMessage proto = new C0230_SocialAddFriendReqMessage();

        // Each role id is copied into roleIdList in order.
        for (int i = 0; i < data.Count; ++i)
        {
            proto.roleIdList.Add(data[i]);
        }

        message.Obj = proto;
        NetManger.Instance().AddHttpMsg(message);
    }

    public void SendProto231(List<int> data)
    {
        MessageObject message = MessageObject.GetMessageObject();
        message.CmdID = 231;
        C0231_SocialRefuseFriendReqMessage proto = new C0231_SocialRefuseFriendReqMessage();

        // Same copy pattern, for refusals.
        for (int i = 0; i < data.Count; ++i)
        {
            proto.roleIdList.Add(data[i]);
        }

        message.Obj = proto;
        NetManger.Instance().AddHttpMsg(message);
    }

    public void SendProto232(string info)
    {
        // Sends the new signature text as given.
        MessageObject message = MessageObject.GetMessageObject();
        message.CmdID = 232;
        C0232_SocialChangeSignatureReqMessage proto = new C0232_SocialChangeSignatureReqMessage();
        proto.signature = info;
        message.Obj = proto;
        NetManger.Instance().AddHttpMsg(message);
    }

    public void SendProto233()
    {
        // Validation list request, command 233, empty body.
        MessageObject message = MessageObject.GetMessageObject();
        message.CmdID = 233;
        C0233_SocialValidateListReqMessage proto = new C0233_SocialValidateListReqMessage();
        message.Obj = proto;
        NetManger.Instance().AddHttpMsg(message);
    }

    public void SendProto234()
    {
        // Friend count request, command 234, empty body.
        MessageObject message = MessageObject.GetMessageObject();
        message.CmdID = 234;
        C0234_SocialFriendNumReqMessage proto = new C0234_SocialFriendNumReqMessage();
        message.Obj = proto;
        NetManger.Instance().AddHttpMsg(message);
    }
    #endregion

    #region 英雄祭天
    public void SendProto1900()
    {
        // Altar panel request, command 1900, empty body.
        MessageObject message = MessageObject.GetMessageObject();
        message.CmdID = 1900;
        C1900_HeroTrainAltarPanelReqMessage proto = new C1900_HeroTrainAltarPanelReqMessage();
        message.Obj = proto;
        NetManger.Instance().AddHttpMsg(message);
    }
    public void SendProto1901(int alterid, int heroid)
    {
        // Puts the given hero on the given altar; alterid fills altarId.
        MessageObject message = MessageObject.GetMessageObject();
        message.CmdID = 1901;
        C1901_HeroTrainTrainReqMessage proto = new C1901_HeroTrainTrainReqMessage();
        proto.altarId = alterid;
        proto.heroId = heroid;
        message.Obj = proto;
        NetManger.Instance().AddHttpMsg(message);
    }
    public void SendProto1902()
    {
        // Camp request, command 1902, empty body.
        MessageObject message = MessageObject.GetMessageObject();
        message.CmdID = 1902;
        C1902_HeroTrainCampReqMessage proto = new C1902_HeroTrainCampReqMessage();
        message.Obj = proto;
        NetManger.Instance().AddHttpMsg(message);
    }
    public void SendProto1903(int id)
    {
        // Requests another role's heroes by role id.
        MessageObject message = MessageObject.GetMessageObject();
        message.CmdID = 1903;
        C1903_HeroTrainRoleHeroReqMessage proto = new C1903_HeroTrainRoleHeroReqMessage();
        proto.roleId = id;
        message.Obj = proto;
        NetManger.Instance().AddHttpMsg(message);
    }
    public void SendProto1904(int roleid, int heroid)
    {
        // roleid fills targetRoleId, naming whose hero is helped.
        MessageObject message = MessageObject.GetMessageObject();
        message.CmdID = 1904;
        C1904_HeroTrainHelpReqMessage proto = new C1904_HeroTrainHelpReqMessage();
        proto.targetRoleId = roleid;
        proto.heroId = heroid;
        message.Obj = proto;
        NetManger.Instance().AddHttpMsg(message);
    }
    public void SendProto1905()
    {
        // Random help request with no fields.
        MessageObject message = MessageObject.GetMessageObject();
        message.CmdID = 1905;
        C1905_HeroTrainRandomHelpReqMessage proto = new C1905_HeroTrainRandomHelpReqMessage();
        message.Obj = proto;
        NetManger.Instance().AddHttpMsg(message);
    }
    public void SendProto1906(int id)
    {
        // Opens the altar with the given id.
        MessageObject message = MessageObject.GetMessageObject();
        message.CmdID = 1906;
        C1906_HeroTrainOpenAltarReqMessage proto = new C1906_HeroTrainOpenAltarReqMessage();
        proto.altarId = id;
        message.Obj = proto;
        NetManger.Instance().AddHttpMsg(message);
    }

    #endregion


    #region 战报
    public void Send1850Proto(int type)
    {
        // The report type is passed through, and the message is tagged with DataType 20.
        MessageObject message = MessageObject.GetMessageObject();
        message.CmdID = 1850;
        C1850_ReportListReqMessage proto = new C1850_ReportListReqMessage();
        proto.type = type;
        message.Obj = proto;
        message.DataType = 20;
        NetManger.Instance().AddHttpMsg(message);
    }

    #endregion
        
    #region 邀请对战
    public void Send1870Proto(int apply,string manifesto,int money)
    {
        // Sent over the socket channel and tagged with DataType 21, the same tag as the accept
        // request below.
        MessageObject message = MessageObject.GetMessageObject();
        message.CmdID = 1870;
        C1870_PvpInviteReqMessage proto = new C1870_PvpInviteReqMessage();
        proto.apply = apply;
        proto.manifesto = manifesto;
        proto.money = money;
        message.Obj = proto;
        message.DataType = 21;
        NetManger.Instance().AddHttpMsg(message, NetType.Socket);
    }

    public void Send1872Proto(string token,int roleId,string ext)
    {
        // Accepts an invite using the token, the role id and the ext string, over the socket
        // channel.
        MessageObject message = MessageObject.GetMessageObject();
        message.CmdID = 1872;
        C1872_PvpInviteAcceptReqMessage proto = new C1872_PvpInviteAcceptReqMessage();
        proto.token = token;
        proto.roleId = roleId;
        proto.ext = ext;
        message.Obj = proto;
        message.DataType = 21;
        NetManger.Instance().AddHttpMsg(message, NetType.Socket);
    }

    public void Send1875Proto(string last)
    {
        // The last string is passed through, and this list request uses the default channel with
        // DataType 22.
        MessageObject message = MessageObject.GetMessageObject();
        message.CmdID = 1875;
        C1875_PvpInviteReportListReqMessage proto = new C1875_PvpInviteReportListReqMessage();
        proto.last = last;
        message.Obj = proto;
        message.DataType = 22;
        NetManger.Instance().AddHttpMsg(message);
    }

    public void Send1876Proto()
    {
        // Config request, command 1876, empty body.
        MessageObject message = MessageObject.GetMessageObject();
        message.CmdID = 1876;
        C1876_PvpInviteConfReqMessage proto = new C1876_PvpInviteConfReqMessage();
        message.Obj = proto;
        NetManger.Instance().AddHttpMsg(message);
    }


    #endregion

    #region 刮刮乐
    public void Send2050Proto()
    {
        // The tarot requests 2050 to 2054 all send empty bodies.
        MessageObject message = MessageObject.GetMessageObject();
        message.CmdID = 2050;
        C2050_TarotInfoReqMessage proto = new C2050_TarotInfoReqMessage();
        message.Obj = proto;
        NetManger.Instance().AddHttpMsg(message);
    }
    public void Send2051Proto()
    {
        // Command 2051 carries no fields; the body is empty.
        MessageObject message = MessageObject.GetMessageObject();
        message.CmdID = 2051;
        C2051_TarotDoneReqMessage proto = new C2051_TarotDoneReqMessage();
        message.Obj = proto;
        NetManger.Instance().AddHttpMsg(message);
    }
    public void Send2052Proto()
    {
        // Command 2052 carries no fields; the body is empty.
        MessageObject message = MessageObject.GetMessageObject();
        message.CmdID = 2052;
        C2052_TarotChangeReqMessage proto = new C2052_TarotChangeReqMessage();
        message.Obj = proto;
        NetManger.Instance().AddHttpMsg(message);
    }
    public void Send2053Proto()
    {
        // Command 2053 carries no fields; the body is empty.
        MessageObject message = MessageObject.GetMessageObject();
        message.CmdID = 2053;
        C2053_TarotGatherReqMessage proto = new C2053_TarotGatherReqMessage();
        message.Obj = proto;
        NetManger.Instance().AddHttpMsg(message);
    }
    public void Send2054Proto()
    {
        // Command 2054 carries no fields; the body is empty.
        MessageObject message = MessageObject.GetMessageObject();
        message.CmdID = 2054;
        C2054_TarotIntroductionReqMessage proto = new C2054_TarotIntroductionReqMessage();
        message.Obj = proto;
        NetManger.Instance().AddHttpMsg(message);
    }
    #endregion

    #region 社团异兽
    public void Send2000Proto()
    {
        // Panel request, command 2000, empty body.
        MessageObject message = MessageObject.GetMessageObject();
        message.CmdID = 2000;
        C2000_GuildCopyPanelReqMessage proto = new C2000_GuildCopyPanelReqMessage();
        message.Obj = proto;
        NetManger.Instance().AddHttpMsg(message);
    }
    public void Send2001Proto(int battleID)
    {
        // Detail request for one battle id.
        MessageObject message = MessageObject.GetMessageObject();
        message.CmdID = 2001;
        C2001_GuildCopyDetailReqMessage proto = new C2001_GuildCopyDetailReqMessage();
        proto.battleId = battleID;
        message.Obj = proto;
        NetManger.Instance().AddHttpMsg(message);
    }
    public void Send2002Proto(int battleID)
    {
        // Clear-award claim for one battle id.
        MessageObject message = MessageObject.GetMessageObject();
        message.CmdID = 2002;
        C2002_GuildCopyClearAwardReqMessage proto = new C2002_GuildCopyClearAwardReqMessage();
        proto.battleId = battleID;
        message.Obj = proto;
        NetManger.Instance().AddHttpMsg(message);
    }
    public void Send2004Proto(int battleID)
    {
        // Hurt ranking request for one battle id.
        MessageObject message = MessageObject.GetMessageObject();
        message.CmdID = 2004;
        C2004_GuildCopyHurtRanksReqMessage proto = new C2004_GuildCopyHurtRanksReqMessage();
        proto.battleId = battleID;
        message.Obj = proto;
        NetManger.Instance().AddHttpMsg(message);
    }
    public void Send2005Proto(int battleID)
    {
        // Clear ranking request for one battle id.
        MessageObject message = MessageObject.GetMessageObject();
        message.CmdID = 2005;
        C2005_GuildCopyClearRanksReqMessage proto = new C2005_GuildCopyClearRanksReqMessage();
        proto.battleId = battleID;
        message.Obj = proto;
        NetManger.Instance().AddHttpMsg(message);
    }
    public void Send2006Proto()
    {
        MessageObject message = MessageObject.GetMessageObject();
        message.CmdID = 2006;
        C2006_GuildCopyBattleStartReqMessage proto = new C2006_GuildCopyBattleStartReqMessage();
        // The battle id comes from ActorDataManager.CurBattleID, which must already be set by the
        // caller's flow.
        proto.battleId = ActorDataManager.CurBattleID;

        // heroIds sits directly on this body; empty slots and hired slots both contribute 0, and
        // own heroes send their case id.
        for (int i = 0; i < LevelSelectDataManager.LineupPanelHeroData.Length; i++)
        {
            if (LevelSelectDataManager.LineupPanelHeroData[i] != null)
            {
                if (LevelSelectDataManager.m_LevelSelectGuildData.ContainsKey(LevelSelectDataManager.LineupPanelHeroData[i].m_CaseID))
                {
                    MercenaryItem mercenaryItem = new MercenaryItem();
                    mercenaryItem.roleId = LevelSelectDataManager.LineupPanelHeroData[i].m_HireRoleID;
                    mercenaryItem.heroId = LevelSelectDataManager.LineupPanelHeroData[i].m_CaseID;
                    mercenaryItem.lineupPos = i;
                    proto.heroIds.Add(0);
                }
                else
                {
                    proto.heroIds.Add(LevelSelectDataManager.LineupPanelHeroData[i].m_CaseID);
                }
            }
            else
            {
                proto.heroIds.Add(0);
            }
        }
        message.Obj = proto;
        NetManger.Instance().AddHttpMsg(message);
    }

    public void Send2007Proto(int result)
    {
        MessageObject message = MessageObject.GetMessageObject();
        message.CmdID = 2007;
        C2007_GuildCopyBattleEndReqMessage proto = new C2007_GuildCopyBattleEndReqMessage();
        // Battle id, result, score and sign are filled in the same way as the other end requests.
        proto.battleId = ActorDataManager.CurBattleID;
        proto.result = result;
        proto.sumBattleScore = UtilTools.GetFightIntValue(Battle.m_curAllFightScore);
        proto.sign = UtilTools.GetSign(Battle.s_BattleKey);
        // A negative boss HP is clamped to 0, so overkill does not inflate the damage sent.
        int hp=UnionRaidUIData.s_Boss.GetHp();
        if (hp<0)
        {
            hp = 0;
        }
        // Damage is max HP minus the earlier damage minus the HP left: with max 10000, earlier
        // damage 3000 and HP 5000, hurt is 2000; with HP -200 clamped to 0, hurt is 7000.
        proto.hurt = (UnionRaidUIData.s_BossMaxHp - UnionRaidUIData.s_BossHurtPre)-hp;
        message.Obj = proto;
        NetManger.Instance().AddHttpMsg(message);
    }
    #endregion

    #region 宝箱密林
    public void Send1280Proto()
    {
        // Panel request, command 1280, empty body.
        MessageObject message = MessageObject.GetMessageObject();
        message.CmdID = 1280;
        C1280_FindBoxPanelReqMessage proto = new C1280_FindBoxPanelReqMessage();
        message.Obj = proto;
        NetManger.Instance().AddHttpMsg(message);
    }
    public void Send1281Proto(int x, int y)
    {
        // Sends the x and y of the cell to open; z is set to 1 on every call.
        MessageObject message = MessageObject.GetMessageObject();
        message.CmdID = 1281;
        C1281_FindBoxOpenReqMessage proto = new C1281_FindBoxOpenReqMessage();
        proto.x = x;
        proto.y = y;
        proto.z = 1;
        message.Obj = proto;
        NetManger.Instance().AddHttpMsg(message);
    }
    public void Send1282Proto()
    {
        // History request, command 1282, empty body.
        MessageObject message = MessageObject.GetMessageObject();
        message.CmdID = 1282;
        C1282_FindBoxHistoryReqMessage proto = new C1282_FindBoxHistoryReqMessage();
        message.Obj = proto;
        NetManger.Instance().AddHttpMsg(message);
    }

    #endregion


    #region 组队试炼
    public void Send1956Proto(string teamId)
    {
        // Accepts the team invite by its team id.
        MessageObject message = MessageObject.GetMessageObject();
        message.CmdID = 1956;
        C1956_TeamCopyInviteAcceptReqMessage proto = new C1956_TeamCopyInviteAcceptReqMessage();
        proto.teamId = teamId;
        message.Obj = proto;
        NetManger.Instance().AddHttpMsg(message);
    }

    #endregion

    #region 新天赋
    public void Send950Proto()
    {
        // Donation panel request, command 950, empty body.
        MessageObject message = MessageObject.GetMessageObject();
        message.CmdID = 950;
        C0950_GuildDonatePanelReqMessage proto = new C0950_GuildDonatePanelReqMessage();
        message.Obj = proto;
        NetManger.Instance().AddHttpMsg(message);
    }
    public void Send951Proto(TechType type)
    {
        MessageObject message = MessageObject.GetMessageObject();
        message.CmdID = 951;
        // The TechType value is cast to int for the type field.
        C0951_GuildTechnologyInfoReqMessage proto = new C0951_GuildTechnologyInfoReqMessage();
        proto.type=(int)type;
        message.Obj = proto;
        NetManger.Instance().AddHttpMsg(message);
    }
    public void Send952Proto(int id,int attrType)
    {
        MessageObject message = MessageObject.GetMessageObject();
        message.CmdID = 952;
        // Donates to the given id with the chosen attribute type.
        C0952_GuildDonateDoReqMessage proto = new C0952_GuildDonateDoReqMessage();
        proto.id = id;
        proto.attrType = attrType;
        message.Obj = proto;
        NetManger.Instance().AddHttpMsg(message);
    }
    public void Send953Proto(int id)
    {
        MessageObject message = MessageObject.GetMessageObject();
        message.CmdID = 953;
        // Consume request for the given id.
        C0953_GuildDonateConsumeReqMessage proto = new C0953_GuildDonateConsumeReqMessage();
        proto.id = id;
        message.Obj = proto;
        NetManger.Instance().AddHttpMsg(message);
    }
    #endregion

    #region 幸运礼包
    public void Send1341Proto(int activeId)
    {
        // Joins the lucky activity by its id.
        MessageObject message = MessageObject.GetMessageObject();
        message.CmdID = 1341;
        C1341_GoodLuckJoinReqMessage proto = new C1341_GoodLuckJoinReqMessage();
        proto.activeId = activeId;
        message.Obj = proto;
        NetManger.Instance().AddHttpMsg(message);
    }
    #endregion

    #region 砸蛋活动
    public void Send1347Proto(int activeId, int pos)
    {
        // Smashes the egg at pos in the given activity.
        MessageObject message = MessageObject.GetMessageObject();
        message.CmdID = 1347;
        C1347_GoldEggSmashReqMessage proto = new C1347_GoldEggSmashReqMessage();
        proto.activeId = activeId;
        proto.pos = pos;
        message.Obj = proto;
        NetManger.Instance().AddHttpMsg(message);
    }
    #endregion

    #region 神器
    public void Send1022Proto(int id)
    {
        // Requests the unlock conditions of one artifact.
        MessageObject message = MessageObject.GetMessageObject();
        message.CmdID = 1022;
        C1022_ArtifactCondReqMessage proto = new C1022_ArtifactCondReqMessage();
        proto.artifactId = id;
        message.Obj = proto;
        NetManger.Instance().AddHttpMsg(message);
    }
    public void Send1023Proto(int id)
    {
        // Unlocks the given artifact.
        MessageObject message = MessageObject.GetMessageObject();
        message.CmdID = 1023;
        C1023_ArtifactUnlockReqMessage proto = new C1023_ArtifactUnlockReqMessage();
        proto.artifactId = id;
        message.Obj = proto;
        NetManger.Instance().AddHttpMsg(message);
    }
    public void Send1024Proto(int id,int mode,int num)
    {
        MessageObject message = MessageObject.GetMessageObject();
        // The third argument, num, fills the type field, while mode is sent as mode.
        message.CmdID = 1024;
        C1024_ArtifactTrainReqMessage proto = new C1024_ArtifactTrainReqMessage();
        proto.artifactId = id;
        proto.mode = mode;
        proto.type = num;
        message.Obj = proto;
        NetManger.Instance().AddHttpMsg(message);
    }
    public void Send1025Proto(int id, int  type)
    {
        // The operation type and artifact id are passed through.
        MessageObject message = MessageObject.GetMessageObject();
        message.CmdID = 1025;
        C1025_ArtifactOperateReqMessage proto = new C1025_ArtifactOperateReqMessage();
        proto.artifactId = id;
        proto.type = type;
        message.Obj = proto;
        NetManger.Instance().AddHttpMsg(message);
    }

    #endregion

    #region 转盘
    public void Send1349Proto(int id,int count)
    {
        // The spin count is sent as num for the given activity.
        MessageObject message = MessageObject.GetMessageObject();
        message.CmdID = 1349;
        C1349_LuckWheelTurnReqMessage proto = new C1349_LuckWheelTurnReqMessage();
        proto.activeId = id;
        proto.num = count;
        message.Obj = proto;
        NetManger.Instance().AddHttpMsg(message);
    }
    public void Send1439Proto(int id)
    {
        // The refresh request uses command 1439 and sends only the activity id.
        MessageObject message = MessageObject.GetMessageObject();
        message.CmdID = 1439;
        C1439_LuckWheelRefreshReqMessage proto = new C1439_LuckWheelRefreshReqMessage();
        proto.activeId = id;
        message.Obj = proto;
        NetManger.Instance().AddHttpMsg(message);
    }
    #endregion

    #region 签到
    public void Send1343Proto()
    {
        // Command 1343 carries no fields; the body is empty.
        MessageObject message = MessageObject.GetMessageObject();
        message.CmdID = 1343;
        C1343_RepayRewardReqMessage proto = new C1343_RepayRewardReqMessage();
        message.Obj = proto;
        NetManger.Instance().AddHttpMsg(message);
    }
    #endregion
    #region VIP特权
    public void Send802Proto()
    {
        // Command 802 carries no fields; the body is empty.
        MessageObject message = MessageObject.GetMessageObject();
        message.CmdID = 802;
        C0802_VIPWelfareReqMessage proto = new C0802_VIPWelfareReqMessage();
        message.Obj = proto;
        NetManger.Instance().AddHttpMsg(message);
    }
    #endregion

    #region 王者荣耀
    public void Send1032Proto(int id,int quality,int title)
    {
        // Statue id, quality and title are sent as given; the use request below sends the same
        // three fields under command 1033.
        MessageObject message = MessageObject.GetMessageObject();
        message.CmdID = 1032;
        C1032_EnableStatueReqMessage proto = new C1032_EnableStatueReqMessage();
        proto.statueId = id;
        proto.quality = quality;
        proto.title = title;
        message.Obj = proto;
        NetManger.Instance().AddHttpMsg(message);
    }
    public void Send1033Proto(int id, int quality, int title)
    {
        // Same fields as the enable request, under command 1033.
        MessageObject message = MessageObject.GetMessageObject();
        message.CmdID = 1033;
        C1033_UseStatueReqMessage proto = new C1033_UseStatueReqMessage();
        proto.statueId = id;
        proto.quality = quality;
        proto.title = title;
        message.Obj = proto;
        NetManger.Instance().AddHttpMsg(message);
    }
    #endregion

    #region 关卡信息
    public void Send358Proto(int id)
    {
        // Requests details for the given battle id.
        MessageObject message = MessageObject.GetMessageObject();
        message.CmdID = 358;
        C0358_BattleDetailInfoReqMessage proto = new C0358_BattleDetailInfoReqMessage();
        proto.battleId = id;
        message.Obj = proto;
        NetManger.Instance().AddHttpMsg(message);
    }
    #endregion

    #region 跨服冲榜
    public void Send1432Proto(int activeid, int batchid)
    {
        // Detail request for one activity batch.
        MessageObject message = MessageObject.GetMessageObject();
        message.CmdID = 1432;
        C1432_RushDetailReqMessage proto = new C1432_RushDetailReqMessage();
        proto.activeId = activeid;
        proto.batchId = batchid;
        message.Obj = proto;
        NetManger.Instance().AddHttpMsg(message);
    }
    public void Send1433Proto(int activeid, int batchid, int groupid, int bet)
    {
        // Places a bet of the given size on a group within an activity batch.
        MessageObject message = MessageObject.GetMessageObject();
        message.CmdID = 1433;
        C1433_RushBetReqMessage proto = new C1433_RushBetReqMessage();
        proto.activeId = activeid;
        proto.batchId = batchid;
        proto.groupId = groupid;
        proto.bet = bet;
        message.Obj = proto;
        NetManger.Instance().AddHttpMsg(message);
    }
    public void Send1434Proto(int activeid)
    {
        // Shop request for the given activity.
        MessageObject message = MessageObject.GetMessageObject();
        message.CmdID = 1434;
        C1434_RushShopReqMessage proto = new C1434_RushShopReqMessage();
        proto.activeId = activeid;
        message.Obj = proto;
        NetManger.Instance().AddHttpMsg(message);
    }
    public void Send1435Proto(int activeid, int exchangeId)
    {
        // Exchanges the given exchange id within the activity.
        MessageObject message = MessageObject.GetMessageObject();
        message.CmdID = 1435;
        C1435_RushExchangeReqMessage proto = new C1435_RushExchangeReqMessage();
        proto.activeId = activeid;
        proto.exchangeId = exchangeId;
        message.Obj = proto;
        NetManger.Instance().AddHttpMsg(message);
    }
    #endregion
}
