/*
 * Keeps the client-side state of the one-on-one PvP panel in a singleton that is created on first
 * use. It turns panel actions into server requests and turns the server's responses back into that
 * state. SendPvpUiMsg either queues an HTTP message or calls the shared message sender, depending
 * on the PVPUIMSG value. ParsePvpUIMsg casts the response object for the same value, copies its
 * fields into the public members and raises Flagable flags that the UI polls. A successful LOGIN
 * response sends a MATCH request at once, and an ENTER response passes the message to PvpBattle
 * before marking the battle state.
 */
using UnityEngine;
using System.Collections.Generic;
using pvp_1v1;
using arena;
/// <summary>
/// Picks both the request that SendPvpUiMsg builds and the response type that ParsePvpUIMsg casts
/// OBJ.Obj to. Neither switch has a default case, so a value that is missing from one switch does
/// nothing there.
/// </summary>
public enum PVPUIMSG
{
    INIT,
    CHANGETEAM,
    BUYNUM,
    OPENRANKLIST,
    OPENRECORD,
    PLAYRECORD,
    CONNECT,
    LOGIN,
    MATCH,
    SOCKET,
    CANCEL,
    ENTER
}
/// <summary>
/// All fields are public and are read directly by the panel scripts. The server-derived fields are
/// filled only in ParsePvpUIMsg.
/// </summary>
public class PvpUIData : Flagable
{
    public int m_FightType;
    public int m_MaxWeekScore;
    public int m_CurWeekScore;
    public int m_CurHonor;
    public int m_MaxHonor;
    public int m_NextWeekScore;
    public int m_ScorePreFight;
    public int m_FightLevel;
    public int m_FightLevelMax;
    public string m_FightLevelName;
    public string m_FightLevel2Name;
    public string m_FightLevelSpriteName;
    public string m_FightLevel2SpriteName;
    /// <summary>
    /// Hero ids that CHANGETEAM copies into the lineup request. INIT replaces this reference with
    /// the response's own list, so later edits change that list object.
    /// </summary>
    public List<int> m_DefenceLineUps = new List<int>();
    public int m_WinCount;
    public float m_WinRate;
    public int m_TopCount;
    /// <summary>
    /// Has three slots. INIT writes only the first min(3, topList.Count) slots and leaves the rest
    /// as they were. For example, with two top entries, slot 2 keeps its old name, so read at most
    /// min(m_TopCount, 3) entries.
    /// </summary>
    public string[] m_Top3Names = new string[3];
    /// <summary>
    /// Holds each top entry's score1v1, not a level.
    /// </summary>
    public int[] m_Top3levels = new int[3];
    public string m_ReasonEndTime = string.Empty;    
    public int m_Rank;
    public int m_FightScore;
    public ArenaRecord[] m_Records;
    public static PvpUIData _instance;
    public LevelUI m_LevelUI = null;
    public GameObject m_PvpUIRoot = null;
    /// <summary>
    /// Passed to Send559Proto by PLAYRECORD, so it has to be set before that message is sent.
    /// </summary>
    public string m_TempMsgString;
    /// <summary>
    /// Starts at 1 and is overwritten by the response's season on each successful INIT.
    /// </summary>
    public int m_SaiJi = 1;
    //界面(PvpUI2)检查的标记
    public const int RECORD_SHOW = (int)PVPSTATEDATA.RECORD;
    /// <summary>
    /// The literal constants are single-bit values. RECORD_SHOW and CLOSE_SCENE reuse the enum
    /// flags that ParsePvpUIMsg raises for records and for entering battle.
    /// </summary>
    public const int RECORD_HIDE = 8192;
    public const int LINE_SAVE_SUCCESS = 256;
    public const int LINE_SAVE_FAIL = 512;
    public const int FIGHT_SUCCESS = 1024;
    public const int BATTLE_COVER_SHOW = 2097152;
    public const int BATTLE_COVER_HIDE = 4194304;
    public const int CLOSE_SCENE = (int)PVPSTATEMODEL.ISINBATTLE;
    public const int CLOSE_SCENE_IN_PVP = 16777216;
    //关卡界面(LevelUI)设的标记
    public enum PvpUI_Flag
    {
        PvpUIData_Active = 32,
        PvpUIData_EnterFormationSelectPadIndex = 65536,
        PvpUIData_EnterFormationSelectPadIndex_DiWeiFinish = 262144,
    }
    #region 单例
    /// <summary>
    /// Creates the instance on the first call and returns that same object afterwards. The code
    /// that sets flags calls Instance(), so it works on this shared object.
    /// </summary>
    public static PvpUIData Instance()
    {
        if (_instance == null)
        {
            _instance = new PvpUIData();
            if (_instance == null)
                Debug.LogError("Failed to create the instance of " + typeof(PvpUIData) + " as singleton!");
        }
        return _instance;
    }
    #endregion
    /// <summary>
    /// Attaches the loaded panel under the level UI root and gives it a PvpUI behaviour. m_LevelUI
    /// comes from the root's first child, so the root needs at least one child; GetChild(0) throws
    /// when it has none.
    /// </summary>
    public void NotifyPVPUILoad(GameObject pObj)
    {
        GameObject rootobj = UIManager.Instance().GetUIObject(GAMEUI.UI_LEVEL, false);
        m_LevelUI = (LevelUI)rootobj.transform.GetChild(0).GetComponent<LevelUI>();
        // The panel is reparented before InitGameObject runs, so that the setup applies to the
        // object in its final place.
        pObj.transform.parent = rootobj.transform;
        UtilTools.InitGameObject(pObj);
        m_PvpUIRoot = pObj;
        m_PvpUIRoot.AddComponent<PvpUI>();
    }
    /// <summary>
    /// A single panel request object is kept and reused for every INIT send.
    /// </summary>
    public static C1250_Pvp1v1PanelReqMessage s_PanelObj;
    public void SendPvpUiMsg(PVPUIMSG _msg)
    {
        switch (_msg)
        {
            case PVPUIMSG.INIT:
                // Uses command 1250 with the cached request object.
                MessageObject OBJ = MessageObject.GetMessageObject();
                OBJ.CmdID = 1250;
                if (s_PanelObj == null)
                    s_PanelObj = new pvp_1v1.C1250_Pvp1v1PanelReqMessage();
                OBJ.Obj = s_PanelObj;
                NetManger.Instance().AddHttpMsg(OBJ, NetType.Http_Normal);
                break;
            case PVPUIMSG.CHANGETEAM:
                MessageObject OBJ2 = MessageObject.GetMessageObject();
                OBJ2.CmdID = 1251;
                // Builds a new request each time and copies the current defence hero ids one by
                // one into lineupItems.
                pvp_1v1.C1251_Pvp1v1ChangeLineupReqMessage ChangeTeamObj = new pvp_1v1.C1251_Pvp1v1ChangeLineupReqMessage();
                ChangeTeamObj.lineupItems.Clear();
                foreach (int _curid in m_DefenceLineUps)
                {
                    ChangeTeamObj.lineupItems.Add(_curid);
                }
                OBJ2.Obj = ChangeTeamObj;
                NetManger.Instance().AddHttpMsg(OBJ2, NetType.Http_Normal);
                break;
            case PVPUIMSG.OPENRANKLIST:
                MessageSendManager.Instance().Send1100Proto((int)RankingListType.PVP_RANK);
                break;
            case PVPUIMSG.OPENRECORD:
                MessageSendManager.Instance().Send553Proto(2);
                break;
            case PVPUIMSG.PLAYRECORD:
                // Sends the stored record id. The second argument is the same 2 that OPENRECORD
                // passes to Send553Proto.
                MessageSendManager.Instance().Send559Proto(m_TempMsgString, 2);
                BattleManager.s_RecordInChat = false;
                break;
            case PVPUIMSG.CONNECT:
                // Only opens the socket; LOGIN and MATCH are sent as separate steps.
                NetManger.sNetManger.ConnectSocket(PvpBattle.s_SocketUrl,0);
                break;
            case PVPUIMSG.LOGIN:
                // Authenticates the socket with the HTTP session id. The LOGIN response then
                // starts matchmaking.
                MessageSendManager.Instance().SendProto005(NetManger.Instance().SessionID);
                break;
            case PVPUIMSG.MATCH:
                MessageSendManager.Instance().SendProto1252((int)PVPMatchStatus.ON);
                break;
            case PVPUIMSG.CANCEL:
                MessageSendManager.Instance().SendProto1252((int)PVPMatchStatus.OFF);
                break;
        }
    }
    public void ParsePvpUIMsg(PVPUIMSG _msg, MessageObject OBJ)
    {
        switch (_msg)
        {
            case PVPUIMSG.INIT:

                // A non-zero result counts as success here. Any other value only shows the
                // server's info text.
                pvp_1v1.C1250_Pvp1v1PanelRespMessage _PvpInit = (pvp_1v1.C1250_Pvp1v1PanelRespMessage)OBJ.Obj;
                if (_PvpInit.result != 0)
                {
                    m_FightType = _PvpInit.eventType;
                    m_Rank = _PvpInit.selfRank;
                    m_FightScore = _PvpInit.combat;
                    m_DefenceLineUps = _PvpInit.lineupItems;
                    m_TopCount = 0;
                    if (_PvpInit.topList != null)
                    {
                        m_TopCount = _PvpInit.topList.Count;
                        // Stops at three entries or at the end of topList, whichever comes first.
                        for (int _Num = 0; _Num < 3; _Num++)
                        {
                            if (_Num >= m_TopCount)
                                break;
                            m_Top3Names[_Num] = _PvpInit.topList[_Num].roleName;
                            m_Top3levels[_Num] = _PvpInit.topList[_Num].score1v1;
                        }
                    }
                    m_CurWeekScore = _PvpInit.selfWeekHonor;
                    m_MaxWeekScore = _PvpInit.maxWeekHonor;
                    m_NextWeekScore = _PvpInit.maxNextWeekHonor;
                    m_ReasonEndTime = _PvpInit.endTime;
                    m_MaxHonor = _PvpInit.maxHonor;
                    m_CurHonor = _PvpInit.selfHonor;
                    m_WinCount = _PvpInit.winTimes;
                    m_FightLevel = _PvpInit.score1v1;
                    m_FightLevelMax = _PvpInit.maxScore1v1;
                    m_FightLevelName = _PvpInit.currentScoreLevel.name;
                    m_FightLevel2Name = _PvpInit.nextScoreLevel.name;
                    // The sprite name is "Flag" followed by the level's pic value; for example,
                    // pic 3 gives "Flag3".
                    m_FightLevelSpriteName = "Flag" + _PvpInit.currentScoreLevel.pic;
                    m_FightLevel2SpriteName = "Flag" + _PvpInit.nextScoreLevel.pic;
                    m_ScorePreFight = _PvpInit.winIncrHonor;
                    Instance().m_SaiJi = _PvpInit.season;
                }
                else
                {
                    PopMsgData.Instance().ShowPopMsg(_PvpInit.info, null, 1f);
                }
                // These flags are raised whether INIT succeeded or failed, so the panel is still
                // shown after the error popup.
                LevelUIData.Instance().SetFlag((int)LevelUIState.NEEDSHOW, 1);
                Instance().SetFlag((int)PVPMODELSTATE.NEEDINIT, 0);
                Instance().ClearFlag((int)PVPSTATEDATA.INITED, 0);
                // The prefab is loaded only the first time. On later opens the existing root, kept
                // from NotifyPVPUILoad, is reactivated.
                if (m_PvpUIRoot == null)
                    ResManager.Instance().LoadPvpUI(TextManager.GetUIDataPath("UI/UIData/UI_PvPUI"), 0);
                else
                    m_PvpUIRoot.SetActive(true);
                break;
            case PVPUIMSG.OPENRANKLIST:
                break;
            case PVPUIMSG.OPENRECORD:
                arena.C0553_ArenaBattleRecordRespMessage _AreanRecords = (arena.C0553_ArenaBattleRecordRespMessage)OBJ.Obj;
                // The array is rebuilt at the size of the response, so records left over from an
                // earlier request are dropped.
                m_Records = new ArenaRecord[_AreanRecords.battleRecordItems.Count];
                for (int i = 0; i < _AreanRecords.battleRecordItems.Count; i++)
                {
                    m_Records[i] = new ArenaRecord();
                    m_Records[i].Id = _AreanRecords.battleRecordItems[i].rivalId;
                    m_Records[i].Rank = _AreanRecords.battleRecordItems[i].rank;
                    m_Records[i].Icon = _AreanRecords.battleRecordItems[i].rivalIcon;
                    m_Records[i].Level = _AreanRecords.battleRecordItems[i].rivalLevel;
                    m_Records[i].Name = _AreanRecords.battleRecordItems[i].rivalName;
                    m_Records[i].RandDif = _AreanRecords.battleRecordItems[i].state;
                    m_Records[i].Time = _AreanRecords.battleRecordItems[i].battleTime;
                    m_Records[i].videoId = _AreanRecords.battleRecordItems[i].videoId;
                    m_Records[i].BattleResult = _AreanRecords.battleRecordItems[i].battleResult;
                    m_Records[i].recordID = _AreanRecords.battleRecordItems[i].id;
                }
                // Raises the flag that RECORD_SHOW mirrors so that the panel can draw m_Records.
                SetFlag((int)PVPSTATEDATA.RECORD, 0);
                break;
            case PVPUIMSG.LOGIN:
                user_login.C0005_SocketConnRespMessage _Login = (user_login.C0005_SocketConnRespMessage)OBJ.Obj;
                // A positive result resets the PvP type to 0 and sends the MATCH request right
                // away. A failure goes to the socket manager's error path.
                if (_Login.result > 0)
                {
                    BattleManager.s_PvpType = 0;
                    SendPvpUiMsg(PVPUIMSG.MATCH);
                }
                else
                {
                    NetManger.Instance().GetSocketManager().OnNetError(1, _Login.info);
                }
                break;
            case PVPUIMSG.CHANGETEAM:
                pvp_1v1.C1251_Pvp1v1ChangeLineupRespMessage _ChangeTeam = (pvp_1v1.C1251_Pvp1v1ChangeLineupRespMessage)OBJ.Obj;
                // On success the flag is raised, the level UI is closed and the new combat value
                // is stored. This needs m_LevelUI from NotifyPVPUILoad.
                if (_ChangeTeam.result > 0)
                {
                    Instance().SetFlag((int)PVPSTATEMODEL.CHANGETEAM, 0);
                    Instance().m_LevelUI.OnClickCloseButton(null,false);
                    Instance().m_FightScore = _ChangeTeam.combat;
                }
                else
                {
                    UIManager.Instance().ShowErrorUI(_ChangeTeam.info);
                }
                break;
            case PVPUIMSG.MATCH:
                pvp_1v1.C1252_Pvp1v1ApplyRespMessage _Match = (pvp_1v1.C1252_Pvp1v1ApplyRespMessage)OBJ.Obj;
                // A status of 1 raises NEEDENTER; any other status on success raises WAITENTER. On
                // failure both WAITENTER and ISWAITING are raised and the info text is shown.
                if (_Match.result > 0)
                {
                    if (_Match.currStatus == 1)
                    {
                        Instance().SetFlag((int)PVPMODELSTATE.NEEDENTER, 0);
                    }
                    else
                    {
                        Instance().SetFlag((int)PVPSTATEMODEL.WAITENTER, 0);
                    }
                }
                else
                {
                    Instance().SetFlag((int)PVPSTATEMODEL.WAITENTER, 0);
                    Instance().SetFlag((int)PVPSTATEMODEL.ISWAITING, 0);
                    PopMsgData.Instance().ShowPopMsg(_Match.info, null, 1f);
                }
                break;
            case PVPUIMSG.ENTER:
                // Battle state is reset before PvpBattle parses INITDATA from the same message.
                // ISINBATTLE, which CLOSE_SCENE mirrors, is raised last.
                Instance().SetFlag((int)PVPSTATEMODEL.WAITENTER, 0);
                Instance().SetFlag((int)PVPSTATEMODEL.ISWAITING, 0);
                PvpBattle.InitPvpState();
                PvpBattle.ParsePvpMessage(PVP_MSG.INITDATA, OBJ);
                Instance().SetFlag((int)PVPSTATEMODEL.ISINBATTLE, 0);
                break;
        }
    }
}
