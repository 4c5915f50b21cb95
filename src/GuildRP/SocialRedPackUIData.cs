/*
 * Holds the guild red-packet screen state as one lazily created shared instance. It turns each
 * RP_MSG request kind into an HTTP message queued on NetManger, using command IDs 936 to 941. The
 * three request kinds that target a specific packet read their ID from a field, so callers must
 * set m_curMainLuckyID, m_curSendLuckID or m_curGetLuckID before calling SendRPUiMsg. ParseRPUIMsg
 * applies only the MAIN_INIT reply: it stores the packet list, send counts and discount, then
 * clears two flags. The HongBao list managers count and index the list fields here when they lay
 * out rows.
 */
using UnityEngine;
using System.Collections.Generic;

public class  SocialRedPackUIData:Flagable
{
    /// <summary>
    /// Created on the first Instance() call and returned to every later caller.
    /// </summary>
    static SocialRedPackUIData _instance = null;
    public const int SEND_RP = 16; //有人发了红包: 更新不足提醒

    /// <summary>
    /// Built once on the first MAIN_INIT send and attached again on each later one, unlike the
    /// other cases, which build a fresh request every time.
    /// </summary>
    guildlucky.C0936_LuckyPanelReqMessage m_InitData;

    public int m_curMainLuckyID;  //大红包的抢红包ID
    public int m_curSendLuckID;//小红包的ID
    public string m_curGetLuckID;//领取人红包ID
    public List<guildlucky.LuckyGuildInfoItem> m_MainRPList;//公共团队的可以抢的包
    public int m_SendCount;
    public int m_MaxSendCount;//最大发送次数
    public int m_GetCount;  //已经领取的数量
    /// <summary>
    /// HongBaoSelcetUI refuses a grab when m_GetCount is at or above this value, so while both
    /// still hold their default 0 every grab is refused.
    /// </summary>
    public int m_MaxGetCount;//最大领取次数

    public RP_PAGE m_curPage = RP_PAGE.NONE;
    public RP_PAGE m_lastpage = RP_PAGE.NONE; //last页面

    /// <summary>
    /// Stays 1 until a MAIN_INIT reply copies its discount in.
    /// </summary>
    public float  m_ZheKou = 1f;
    public int m_RankType; //0是个人,1是幸运王,2是发红包排行

    public int m_guildGetCount; //累计领取次数

    public int m_HaoSendCount;  //累计发送次数
    public int m_HaoSendMoney;//累计发送金额

    public List<guildlucky.LuckyPersonalItem> m_RPList;//个人红包群
    public List<string> m_RecordList;//领取记录
    public List<guildlucky.LuckyGuildRecordItem> m_RcordRankList;
    public List<guildlucky.LuckyRankInfoItem> m_HaoRankList;


    public static SocialRedPackUIData Instance()
    {
        if (_instance == null)
        {
            _instance = new SocialRedPackUIData();
            if (_instance == null)
            {
                Debug.LogError("Failed to create the instance of " + typeof(SocialRedPackUIData) + " as singleton!");
            }
        }
        return _instance;
    }

    public void SendRPUiMsg(RP_MSG _msg)
    {
        // Each case takes a pooled message, sets its command ID and request body, and queues it;
        // an RP_MSG value with no case sends nothing.
        switch (_msg)
        {
            case RP_MSG.MAIN_INIT:
                {
                    MessageObject obj = MessageObject.GetMessageObject();
                    obj.CmdID = 936;
                    if (m_InitData == null)
                    {
                        m_InitData = new guildlucky.C0936_LuckyPanelReqMessage();
                    }
                    obj.Obj = m_InitData;
                    NetManger.Instance().AddHttpMsg(obj, NetType.Http_Normal);
                }
                break;
            case RP_MSG.GETMAIN:
                {
                    MessageObject obj = MessageObject.GetMessageObject();
                    obj.CmdID = 937;
                    guildlucky.C0937_LuckyGuildReqMessage info = new guildlucky.C0937_LuckyGuildReqMessage();
                    obj.Obj = info;
                    // The ID is read at send time, so it must be set before this call.
                    info.luckyId = m_curMainLuckyID;
                    NetManger.Instance().AddHttpMsg(obj, NetType.Http_Normal);
                }
                break;
            case RP_MSG.SEND:
                {
                    MessageObject obj = MessageObject.GetMessageObject();
                    obj.CmdID = 938;
                    guildlucky.C0938_LuckySendReqMessage info = new guildlucky.C0938_LuckySendReqMessage();
                    obj.Obj = info;
                    info.luckyId = m_curSendLuckID;
                    NetManger.Instance().AddHttpMsg(obj, NetType.Http_Normal);
                }
                break;
            case RP_MSG.RANK:
                {
                    MessageObject obj = MessageObject.GetMessageObject();
                    obj.CmdID = 939;
                    guildlucky.C0939_LuckyRankReqMessage info = new guildlucky.C0939_LuckyRankReqMessage();
                    obj.Obj = info;
                    NetManger.Instance().AddHttpMsg(obj, NetType.Http_Normal);
                }
                break;
            case RP_MSG.PERLIST:
                {
                    MessageObject obj = MessageObject.GetMessageObject();
                    obj.CmdID = 940;
                    guildlucky.C0940_LuckyRwardReqMessage info = new guildlucky.C0940_LuckyRwardReqMessage();
                    obj.Obj = info;
                    NetManger.Instance().AddHttpMsg(obj, NetType.Http_Normal);
                }
                break;
            case RP_MSG.GETPER:
                {
                    MessageObject obj = MessageObject.GetMessageObject();
                    obj.CmdID = 941;
                    guildlucky.C0941_LuckyPersonalReqMessage info = new guildlucky.C0941_LuckyPersonalReqMessage();
                    // HongBaoSelcetUI stores the clicked packet's ID here just before requesting
                    // GETPER.
                    info.id = m_curGetLuckID;
                    obj.Obj = info;
                    NetManger.Instance().AddHttpMsg(obj, NetType.Http_Normal);
                }
                break;
        }
        
    }

    public void ParseRPUIMsg(RP_MSG _msg, MessageObject OBJ)
    {
        // Only the MAIN_INIT reply is handled; any other kind leaves the state unchanged. The
        // message body is cast straight to the panel reply type.
        switch (_msg)
        {
            case RP_MSG.MAIN_INIT:
                {
                    guildlucky.C0936_LuckyPanelRespMessage info = (guildlucky.C0936_LuckyPanelRespMessage)OBJ.Obj;
                    m_MainRPList = info.luckyList;

                    m_MaxSendCount = info.maxTime;
                    m_SendCount = info.curTime;
                    m_ZheKou = info.discount;
                    // Runs after the new values are stored, clearing flag 524288 on SociatyUIData
                    // and this instance's MAIN flag.
                    SociatyUIData.Instance().SetFlag(524288, false);
                    Instance().SetFlag((long)SocialRedPackUI.MAIN, false);
                }
                break;
        }
    }
}
