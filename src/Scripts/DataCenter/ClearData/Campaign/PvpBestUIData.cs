/*
 * Holds the war-gulch PvP panel state in a lazily created singleton and runs its request and
 * response cycle. SendPvpUiMsg builds and queues one request for each PVPBATTLEUIMSG action.
 * ParsePvpUIMsg casts the matching response, copies its fields into the public members and raises
 * flag bits for the UI to react to. NotifyPVPUILoad hangs the loaded PvP UI under the level UI;
 * after that, INIT responses only reactivate it instead of loading it again. A successful LOGIN
 * response immediately sends ENTER or MATCH depending on m_EnterState, so the flow runs CONNECT,
 * then LOGIN, then ENTER or MATCH, and a failed ENTER sends INIT again.
 */
using System.Collections.Generic;
using UnityEngine;
using scene;
using wargulch;
using pvp_group;
using user_login;
using chat;

public partial class PvpBattleUIData : Flagable
{

    /// <summary>
    /// Today's merit cap, copied from todayMeritMax in the INIT response.
    /// </summary>
    public int m_MaxDayScore;
    /// <summary>
    /// Today's merit so far, copied from todayMerit in the INIT response.
    /// </summary>
    public int m_CurDayScore;
    /// <summary>
    /// Overall merit and its cap, from merit and meritMax in the INIT response.
    /// </summary>
    public int m_CurHonor;
    public int m_MaxHonor;
    /// <summary>
    /// Today's kill count. INIT and a successful SELL overwrite it; BUY leaves it alone.
    /// </summary>
    public int m_CurKill = 0;
    /// <summary>
    /// Merit gained per fight, from meritAdd in the INIT response.
    /// </summary>
    public int m_ScorePreFight;
    /// <summary>
    /// Total kill count. INIT, and every successful BUY or SELL, overwrite it.
    /// </summary>
    public int m_AllKill = 0;
    public int m_WinCount = 0;
    public int m_Rank;
    public int m_FightScore;
    /// <summary>
    /// Entry state from the INIT response. The LOGIN handler sends ENTER when this is 2 and MATCH
    /// for any other value, including the default 1.
    /// </summary>
    public int m_EnterState = 1;
    /// <summary>
    /// Defence lineup ids. INIT replaces this list with the response's lineup, and CHANGETEAM sends
    /// its current contents.
    /// </summary>
    public List<int> m_DefenceLineUps = new List<int>();
    public string m_FightTime = string.Empty;

    /// <summary>
    /// Number of roles still missing from the match; each MATCHRESULT response overwrites it.
    /// </summary>
    public int m_LeftMemer = 9;

    /// <summary>
    /// Trade panel values copied from the BUYINFO response. curBuyTimes is also overwritten by a
    /// successful BUY.
    /// </summary>
    public int sellKillNum;
    public int gainGoldMoney;
    public int buyKillNum;
    public int costGoldMoney;
    public int curBuyTimes;
    public int dayBuyTimes;
    public int sellState;

    #region 单例
    /// <summary>
    /// The shared instance, created on the first call to Instance().
    /// </summary>
    public static PvpBattleUIData _instance = null;

    static PvpBattleUIData()
    {
    }

    /// <summary>
    /// Creates the instance on the first call and returns that same object on every later call.
    /// </summary>
    public static PvpBattleUIData Instance()
    {
        if (_instance == null)
        {
            _instance = new PvpBattleUIData();
            if (_instance == null)
                Debug.LogError("Failed to create the instance of " + typeof(PvpBattleUIData) + " as singleton!");

        }
        return _instance;
    }
    #endregion

    /// <summary>
    /// Set by NotifyPVPUILoad. The CHANGETEAM handler closes this level UI. While m_PvpUIRoot is
    /// null, the INIT handler loads the PvP UI instead of reactivating it.
    /// </summary>
    public LevelUI m_LevelUI;
    public GameObject m_PvpUIRoot;
    /// <summary>
    /// Takes the freshly loaded PvP UI object and reads the LevelUI from the first child of the
    /// level UI object. It then reparents the new object under the level UI, stores it as the root
    /// and attaches PvpBattleUI. The level UI object must already exist and have at least one
    /// child.
    /// </summary>
    public void NotifyPVPUILoad(GameObject pObj)
    {
        GameObject LevelUIObj = UIManager.Instance().GetUIObject(GAMEUI.UI_LEVEL);
        m_LevelUI = LevelUIObj.transform.GetChild(0).GetComponent<LevelUI>();
        pObj.transform.parent = (LevelUIObj.transform);
        UtilTools.InitGameObject(pObj);
        m_PvpUIRoot = pObj;
        m_PvpUIRoot.AddComponent<PvpBattleUI>();

    }
    /// <summary>
    /// pvp操作相应接口
    /// </summary>
    /// <param name="_msg"></param>
    public void SendPvpUiMsg(PVPBATTLEUIMSG _msg)
    {
        // HTTP actions wrap their request in a MessageObject whose CmdID matches the number in the
        // request class name. RANKLIST, CONNECT, LOGIN, MATCH and CANCEL go through other helpers
        // instead.
        switch (_msg)
        {
            case PVPBATTLEUIMSG.INIT:
                {
                    MessageObject MO = MessageObject.GetMessageObject();
                    MO.CmdID = 1400;
                    // The panel request is cached in the static s_PanelObj and reused on every
                    // INIT.
                    if (s_PanelObj == null)
                    {
                        s_PanelObj = new wargulch.C1400_WarGulchPanelReqMessage();
                    }
                    MO.Obj = s_PanelObj;
                    NetManger.Instance().AddHttpMsg(MO, NetType.Http_Normal);
                    break;
                }
            case PVPBATTLEUIMSG.BUYINFO:
                {
                    MessageObject MO = MessageObject.GetMessageObject();
                    MO.CmdID = 1419;
                    wargulch.C1419_WarGulchDealPanelReqMessage pMes = new wargulch.C1419_WarGulchDealPanelReqMessage();
                    MO.Obj = pMes;
                    NetManger.Instance().AddHttpMsg(MO, NetType.Http_Normal);
                    break;
                }
            case PVPBATTLEUIMSG.BUY:
                {
                    MessageObject MO = MessageObject.GetMessageObject();
                    MO.CmdID = 1421;
                    wargulch.C1421_WarGulchBuyKillNumReqMessage pMes = new wargulch.C1421_WarGulchBuyKillNumReqMessage();
                    MO.Obj = pMes;
                    NetManger.Instance().AddHttpMsg(MO, NetType.Http_Normal);
                    break;
                }
            case PVPBATTLEUIMSG.SELL:
                {
                    MessageObject MO = MessageObject.GetMessageObject();
                    MO.CmdID = 1420;
                    wargulch.C1420_WarGulchSellKillNumReqMessage pMes = new wargulch.C1420_WarGulchSellKillNumReqMessage();
                    MO.Obj = pMes;
                    NetManger.Instance().AddHttpMsg(MO, NetType.Http_Normal);
                    break;
                }
            case PVPBATTLEUIMSG.CHANGETEAM:
                {
                    MessageObject MO = MessageObject.GetMessageObject();
                    MO.CmdID = 1401;
                    wargulch.C1401_WarGulchChangeLineupReqMessage pMes = new wargulch.C1401_WarGulchChangeLineupReqMessage();
                    // The list is cleared first, then m_DefenceLineUps is copied in id by id, so
                    // the request carries exactly the current lineup.
                    pMes.lineup.Clear();
                    foreach (int Id in m_DefenceLineUps)
                        pMes.lineup.Add(Id);
                    MO.Obj = pMes;
                    NetManger.Instance().AddHttpMsg(MO, NetType.Http_Normal);
                    break;
                }
            case PVPBATTLEUIMSG.ENTER:
                {
                    MessageObject MO = MessageObject.GetMessageObject();
                    MO.CmdID = 1422;
                    wargulch.C1422_WarGulchEnterSceneReqMessage pMes = new wargulch.C1422_WarGulchEnterSceneReqMessage();
                    MO.Obj = pMes;
                    // ENTER is the only request here that asks for a timeout display and is sent
                    // over the socket rather than normal HTTP.
                    MO.NeedShowTimeOut = true;
                    NetManger.Instance().AddHttpMsg(MO, NetType.Socket);
                    break;
                }
            case PVPBATTLEUIMSG.OPENRANKLIST:
                {
                    // The rank list request goes through MessageSendManager instead of a
                    // MessageObject built here.
                    MessageSendManager.Instance().Send1100Proto(5);
                    break;
                }
            case PVPBATTLEUIMSG.CONNECT:
                // Opens the socket to PvpBattle.s_SocketUrl. LOGIN is the next step once it is
                // connected.
                NetManger.sNetManger.ConnectSocket(PvpBattle.s_SocketUrl, 1);
                break;
            case PVPBATTLEUIMSG.LOGIN:
                // Logs in on the socket with NetManger's session id. The reply arrives in
                // ParsePvpUIMsg as LOGIN, which then sends ENTER or MATCH.
                MessageSendManager.Instance().SendProto005(NetManger.Instance().SessionID);
                break;
            case PVPBATTLEUIMSG.MATCH:
                // MATCH and CANCEL send the same 1402 proto, with argument 1 and 2 respectively.
                MessageSendManager.Instance().SendProto1402(1);
                break;
            case PVPBATTLEUIMSG.CANCEL:
                MessageSendManager.Instance().SendProto1402(2);
                break;
        };
    }

    /// <summary>
    /// pvp消息处理
    /// </summary>
    /// <param name="_msg"></param>
    /// <param name="OBJ"></param>
    public string m_TempMsgString = null;
    /// <summary>
    /// Static request object reused by every INIT in SendPvpUiMsg; created on first use.
    /// </summary>
    public static C1400_WarGulchPanelReqMessage s_PanelObj = null; 
    /// <summary>
    /// Casts OBJ.Obj to the response type for _msg, so the caller must pass the response that
    /// matches the message kind; otherwise the cast throws InvalidCastException.
    /// </summary>
    public void ParsePvpUIMsg(PVPBATTLEUIMSG _msg, MessageObject OBJ)
    {
        switch (_msg)
        {
            case PVPBATTLEUIMSG.INIT:
                {
                    LevelUIData.Instance().SetFlag(4, 1);//关闭ｌｅｖｅｌ面板
                    // Raises bit 4 and clears bit 1 on this singleton before the response fields
                    // are copied in.
                    PvpBattleUIData.Instance().SetFlag(4);
                    PvpBattleUIData.Instance().ClearFlag(1);
                    wargulch.C1400_WarGulchPanelRespMessage pMsg = (wargulch.C1400_WarGulchPanelRespMessage)OBJ.Obj;
                    m_Rank= pMsg.armyRank;
                    m_FightScore = pMsg.combat;
                    m_CurDayScore = pMsg.todayMerit;
                    m_MaxDayScore = pMsg.todayMeritMax;
                    m_CurHonor = pMsg.merit;
                    m_MaxHonor = pMsg.meritMax;
                    m_WinCount = pMsg.winTimes;
                    m_AllKill = pMsg.killNumTotal;
                    m_CurKill = pMsg.todayKillNum;
                    m_ScorePreFight = pMsg.meritAdd;
                    m_FightTime = pMsg.openTime;
                    m_EnterState =pMsg.state;
                    // m_DefenceLineUps is replaced by the response's lineup, and CHANGETEAM later
                    // sends back whatever this list holds.
                    m_DefenceLineUps = pMsg.lineup;
                    // The first INIT loads the PvP UI from resources; every later INIT just
                    // reactivates the existing root.
                    if (m_PvpUIRoot == null)
                    {
                        ResManager.Instance().LoadPvpUI(TextManager.GetUIDataPath("UI/UIData/UI_PvPBattleUI"),1);
                    }
                    else
                    {
                        m_PvpUIRoot.SetActive(true);//打开主界面
                    }

                    break;
                }
            case PVPBATTLEUIMSG.BUY:
                {
                    wargulch.C1421_WarGulchBuyKillNumRespMessage pMesg = (wargulch.C1421_WarGulchBuyKillNumRespMessage)OBJ.Obj;
                    // A result of zero or below counts as failure: the server's info text is shown
                    // and bit 4096 is raised. On success, the kill total, rank and buy count are
                    // updated and bit 1024 is raised.
                    if (pMesg.result <= 0)
                    {
                        UIManager.Instance().ShowErrorUI(pMesg.info);
                        SetFlag(4096);
                    }
                    else
                    {
                        m_AllKill = pMesg.killNumTotal;
                        m_Rank = pMesg.armyRank;
                        curBuyTimes = pMesg.curBuyTimes;
                        SetFlag(1024);//通知UI刷新
                    }
                    break;
                }
            case PVPBATTLEUIMSG.BUYINFO:
                {
                    wargulch.C1419_WarGulchDealPanelRespMessage pMesg = (wargulch.C1419_WarGulchDealPanelRespMessage)OBJ.Obj;
                    // All seven trade values are copied and bit 512 is raised with no result
                    // check, so any BUYINFO response refreshes the trade panel.
                    sellKillNum = pMesg.sellKillNum;
                    gainGoldMoney = pMesg.gainGoldMoney;
                    buyKillNum = pMesg.buyKillNum;
                    costGoldMoney = pMesg.costGoldMoney;
                    curBuyTimes = pMesg.curBuyTimes;
                    dayBuyTimes = pMesg.dayBuyTimes;
                    sellState = pMesg.sellState;
                    SetFlag(512);//通知UI刷新
                    break;
                }
            case PVPBATTLEUIMSG.SELL:
                {
                    wargulch.C1420_WarGulchSellKillNumRespMessage pMesg = (wargulch.C1420_WarGulchSellKillNumRespMessage)OBJ.Obj;
                    // Same success rule as BUY, but a successful SELL refreshes today's kills
                    // instead of the buy count.
                    if (pMesg.result <= 0)
                    {
                        UIManager.Instance().ShowErrorUI(pMesg.info);
                        SetFlag(4096);
                    }
                    else
                    {
                        m_AllKill = pMesg.killNumTotal;
                        m_Rank = pMesg.armyRank;
                        m_CurKill = pMesg.todayKillNum;
                        SetFlag(1024);//通知UI刷新
                    }
                    break;
                }
            case PVPBATTLEUIMSG.LOGIN:
                {
                    user_login.C0005_SocketConnRespMessage pMesg = (user_login.C0005_SocketConnRespMessage)OBJ.Obj;
                    if (pMesg.result > 0)//连接成功
                    {
                        // After a successful socket login, an entry state of 2 sends ENTER
                        // directly and any other state starts matching. A failed login is passed
                        // to the socket manager's error handler with code 1.
                        if (Instance().m_EnterState == 2)
                        {
                            SendPvpUiMsg(PVPBATTLEUIMSG.ENTER);
                        }
                        else
                        {
                            SendPvpUiMsg(PVPBATTLEUIMSG.MATCH);
                        }
                    }
                    else
                    {
                        NetManger.Instance().GetSocketManager().OnNetError(1, pMesg.info);
                    }
                    break;
                }
            case PVPBATTLEUIMSG.CHANGETEAM:
                {
                    wargulch.C1401_WarGulchChangeLineupRespMessage pMesg = (wargulch.C1401_WarGulchChangeLineupRespMessage)OBJ.Obj;
                    // On success, raises bit 131072, closes the level UI through m_LevelUI and
                    // stores the new combat value. This relies on NotifyPVPUILoad having set
                    // m_LevelUI; a failure only shows the error text.
                    if (pMesg.result > 0)
                    {
                        Instance().SetFlag(131072);
                        Instance().m_LevelUI.OnClickCloseButton(null);
                        Instance().m_FightScore = pMesg.combat;
                    }
                    else
                    {
                        UIManager.Instance().ShowErrorUI(pMesg.info);
                    }
                    break;
                }
            case PVPBATTLEUIMSG.MATCH:
                {
                    wargulch.C1402_WarGulchApplyRespMessage pMesg = (wargulch.C1402_WarGulchApplyRespMessage)OBJ.Obj;
                    // A successful apply with curStatus 1 raises bit 8, and any other status
                    // raises 64. A failed apply shows a pop message and raises both 64 and 16.
                    if (pMesg.result > 0)
                    {
                        if (pMesg.curStatus == 1)
                        {
                            Instance().SetFlag(8);
                        }
                        else
                        {
                            Instance().SetFlag(64);
                        }
                    }
                    else
                    {
                        PopMsgData.Instance().ShowPopMsg(pMesg.info, null);
                        Instance().SetFlag(64);
                        Instance().SetFlag(16);
                    }
                    break;
                }
            case PVPBATTLEUIMSG.ENTER:
                {
                    wargulch.C1422_WarGulchEnterSceneRespMessage pMesg = (wargulch.C1422_WarGulchEnterSceneRespMessage)OBJ.Obj;
                    // Bits 64 and 16 are raised whatever the result. On failure the error is shown
                    // and a new INIT request is sent, which reloads the panel data.
                    Instance().SetFlag(64);
                    Instance().SetFlag(16);
                    if (pMesg.result <= 0)
                    {
                        UIManager.Instance().ShowErrorUI(pMesg.info);
                        SendPvpUiMsg(PVPBATTLEUIMSG.INIT);
                    }
                    break;
                }
            case PVPBATTLEUIMSG.MATCHRESULT:
                {
                    wargulch.C1403_WarGulchMatchRespMessage pMesg = (wargulch.C1403_WarGulchMatchRespMessage)OBJ.Obj;
                    // lackRoleNum is stored as is; bit 262144 then tells listeners it changed.
                    m_LeftMemer = pMesg.lackRoleNum;
                    Instance().SetFlag(262144);
                    break;
                }
            case PVPBATTLEUIMSG.SCENEID:
                {
                    scene.C1358_SceneSwitchNotifyMessage pMsg = (scene.C1358_SceneSwitchNotifyMessage)OBJ.Obj;
                    // Looks up the scene data for the new scene id and stores its map on BattleMap
                    // before raising bit 8388608. GetSceneData must return an entry for this id.
                    int m_SceneId = pMsg.sceneId; //开始进入的SceneID
                    BattleMap.Instance().m_BattleMap = SceneDataManager.Instance().GetSceneData(m_SceneId).Map;
                    Instance().SetFlag(8388608);


                }
                break;
        };
    }
}
