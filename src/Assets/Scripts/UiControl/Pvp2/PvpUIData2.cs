/*
 * Keeps client state for the team-arena panel in a singleton that is created on first use. The
 * state covers three-team defence and attack lineups and their backup copies, opponents, awards,
 * and which side is being edited. SendPvpUiMsg builds HTTP requests from this state, and
 * ParsePvpUIMsg copies the responses back and raises Flagable flags that the PvpUI2 panel polls.
 * m_curLineUp decides which side the Get/Set helpers and the lineup-save request work on, so
 * ChangeLine must run before the other side is edited. INIT pads both lineup lists and copies them
 * into the *2 lists; a successful CHANGETEAM copies only the current side again.
 */
using UnityEngine;
using System.Collections.Generic;
using pvp_1v1;
using arena;
using hero;
using arena_team;


public class PvpUIData2 : Flagable
{
    /// <summary>
    /// Not initialised. It is set by INIT and set back to null by Clear, and the helpers
    /// dereference it, so INIT has to arrive before any lineup helper runs.
    /// </summary>
    public List<TeamLineup> m_DefenceLineUps ;
    /// <summary>
    /// Backup of the defence teams that BackUpTeam fills. Each entry is its own TeamLineup with its
    /// own copy of the ids.
    /// </summary>
    public List<TeamLineup> m_DefenceLineUps2 = new List<TeamLineup>();
    public List<TeamLineup> m_AtkLineUps;
    public List<TeamLineup> m_AtkLineUps2 = new List<TeamLineup>();
    /// <summary>
    /// The lock lists are emptied by Clear, and GetCurLockList returns the one for the current
    /// side.
    /// </summary>
    public List<int> m_AtkLocks = new List<int>();
    public List<int> m_DefLocks = new List<int>();
    /// <summary>
    /// Flat list of the side's non-zero hero ids, rebuilt by SetMemberList across every team of
    /// that side.
    /// </summary>
    public List<int> m_AtkMemLists = new List<int>();
    public List<int> m_DefMemLists = new List<int>();

    public int m_AtkFight;
    /// <summary>
    /// Replaced by each successful GETOTHER response. SetSelect indexes into it and expects it to
    /// be non-null.
    /// </summary>
    public List<ArenaRoleItem> m_OpPlayers;

    public string[] m_Top3Names = new string[3];
    /// <summary>
    /// Unlike the ranks' names, these are strings taken from each top entry's data6.
    /// </summary>
    public string[] m_Top3levels = new string[3];
    
    public int m_curSelectIndex;
    public int m_awardsIndex;
    /// <summary>
    /// -1 means no award page has been chosen since Clear, so the next ChangeAwards call always
    /// raises the refresh flag.
    /// </summary>
    public int m_LastAwardsIndex = -1;
    public int m_HighestScore;
    public int m_AwardScore;
    /// <summary>
    /// Sent as the score field of the GETAWARDS request.
    /// </summary>
    public int m_GetAwardScore;
    public int m_curSkilType;
    public ArenaRoleItem m_curOpPlayer;
    public long m_TimeToEnd;
    public int m_CurScore;
    public string m_FightLevelName;
    /// <summary>
    /// Score of the next section above m_CurScore, or 0 when there is none.
    /// </summary>
    public int m_MaxScore;
    public int m_TeamSkill;
    public int m_TeamAtkSkill;
    /// <summary>
    /// Either TEAMLABLE.DIFEND or another value. Every value other than DIFEND is treated as the
    /// attack side.
    /// </summary>
    public int m_curLineUp;
    public int m_DefLineState;
    public int m_AtkLineState;
    public bool m_NeedShowFight;
    public int m_TopCount;
    public int m_Rank;
    public int m_RankID;
    public int m_FightScore;
    public int m_curTiaoZhan;
    public int m_TiaoZhanMax;
    /// <summary>
    /// When this is not PVPMODEL.NULL, a successful lineup save raises NEEDSENDFIGHT.
    /// </summary>
    public int m_NextState;
    public int[] m_isTeamEmpty = new int[3];
    public ArenaRecord[] m_Records;
    /// <summary>
    /// ChangePage compares against this value, so setting the page it already holds does nothing.
    /// </summary>
    public PVPUIPAGE m_PageToSet = PVPUIPAGE.NONE;
    public string m_TempMsgString;
    //界面(PvpUI2)检查的标记
    public const int HIDE_SELF = 1;
    public const int REFRESH_ALL_UI = (int)PVPMODELSTATE.NEEDINIT;
    public const int SET_AWARDLIST = (int)PVPSTATEDATA.NEEDSETAWARDS;
    public const int BUZHEN_REFRESH_TEAM = (int)PVPSTATEDATA.NEEDREFUSHPLAYERFIGHT;
    public const int BUZHEN_REFRESH_TAG_SKILL = (int)PVPSTATEDATA.NEEDINITSKILL;
    public const int BUZHEN_REFRESH_TAB = (int)PVPSTATEDATA.ALREADYINIT;
    public const int SKILL_DEFRESH_NAME = (int)PVPSTATEDATA.NEEDINITTACTICSDATA;
    public const int CHANGE_PAGE = (int)PVPSTATEDATA.NEEDLOADPAGE;
    public const int DUISHOU_INIT_PLAYERINFO = (int)PVPSTATEDATA.NEEDINITOPPLAYER;
    public const int REFRESH_JIANSHEN = (int)PVPSTATEDATA.NEEDUPTATESKILL;
    public const int NEXTSTATE = (int)PVPSTATEDATA.NEEDSENDFIGHT;
    public const int SETDUISHOU = 16384;
    public const int FIGHT_DISHOU = 32768;
    //队伍线状态
    public const int BUZHENING = (int)TEAMSTATE.MODIFY;
    //m_NextState
    public const int HIDE_PAGE = (int)PVPMODEL.HIDE_PAGE;
    public const int SAVE_DEF = (int)PVPMODEL.SAVE_DEF;
    public const int SAVE_ATK = (int)PVPMODEL.SAVE_ATK;
    /// <summary>
    /// Lists that came from server responses are dropped to null, while the lists this object owns
    /// are emptied in place. The view goes back to the defence side and award index 0. m_NextState,
    /// m_PageToSet and the flags are not touched.
    /// </summary>
    public void Clear()
    {
        if (m_AtkLineUps != null)
        {
            m_AtkLineUps.Clear();
            m_AtkLineUps = null;
        }
        if (m_DefenceLineUps != null)
        {
            m_DefenceLineUps.Clear();
            m_DefenceLineUps = null;
        }
        if (m_OpPlayers != null)
        {
            m_OpPlayers.Clear();
            m_OpPlayers = null;
        }
        m_AtkLocks.Clear();
        m_DefLocks.Clear();
        m_AtkLineUps2.Clear();
        m_DefenceLineUps2.Clear();
        m_AtkMemLists.Clear();
        m_DefMemLists.Clear();
        m_curOpPlayer = null;
        m_curLineUp = (int)TEAMLABLE.DIFEND;
        m_LastAwardsIndex = -1 ;
        m_awardsIndex = 0 ;
        m_curSelectIndex = 0 ;
        m_HighestScore = 0 ;
        m_AwardScore = 0;
        ClearAllLineUpState();
    }
	
	/// <summary>
	/// Pads each team to at least six slots and the list to at least three teams, and sets each
	/// team's id to its index. For example, [[5,7]] becomes [[5,7,0,0,0,0],[0×6],[0×6]] with ids 0,
	/// 1 and 2. If the list is null, the padding goes into a new local list that the caller never
	/// sees.
	/// </summary>
	public void FixTeamLine(List<TeamLineup> _Team)
	{
		if(_Team == null)
			_Team = new List<TeamLineup>() ;
		for(int _Num = 0 ; _Num < 3; _Num++)
		{
			TeamLineup _curTeam = null ;
			// The index only ever equals Count when the list is shorter. Each append raises Count
			// by one, so the missing teams are added in order.
			if(_Num == _Team.Count)
			{
				_curTeam = new TeamLineup() ;
				_Team.Add(_curTeam) ;
			}
			else
			{
				_curTeam = _Team[_Num] ;
			}
			_curTeam.id = _Num ;
			int _CurNum = _curTeam.lineup.Count ;
			// Lineups already six or more slots long are left unchanged.
			for(int _Num2 = _CurNum; _Num2 < 6; _Num2++)
			{
				_curTeam.lineup.Add(0);
			}
		}
	}
    //设置显示奖励
    public void ChangeAwards(int _index)
    { 
        // Raises NEEDSETAWARDS when the index changes, or once after a reset. For example, after
        // Clear, ChangeAwards(0) raises it because the last index is -1. A second ChangeAwards(0)
        // does nothing.
        if(m_LastAwardsIndex == -1 || m_awardsIndex != _index)
        {
            m_LastAwardsIndex = m_awardsIndex;
            m_awardsIndex = _index;
            //显示发送
            SetFlag((int)PVPSTATEDATA.NEEDSETAWARDS, 0);
        }
    }
    //获得当前的队伍线符
    public List<TeamLineup> GetcurTeamLineUp()
    {
        // Returns the stored list itself, not a copy, so changes made through it edit the side's
        // live teams. It is null before INIT.
        if (m_curLineUp == (int)TEAMLABLE.DIFEND)
            return m_DefenceLineUps;
        else
            return m_AtkLineUps;
    }
    //获得当前队伍的锁列表
    public List<int> GetCurLockList()
    {
        if (m_curLineUp == (int)TEAMLABLE.DIFEND)
            return m_DefLocks;
        else
            return m_AtkLocks;
    }
    //获得当前的队伍的匹配列表
    public List<int> GetCurMemberList()
    {
        if (m_curLineUp == (int)TEAMLABLE.DIFEND)
            return m_DefMemLists;
        else
            return m_AtkMemLists;
    }
    //设置原本的列表
    public void SetMemberList(List<int> _Mlist, List<TeamLineup> _team)
    {
        // Clears the target list and then collects every non-zero slot in team order, keeping
        // duplicates and skipping null teams. For example, [[3,0],[0,8]] gives [3,8].
        _Mlist.Clear();
        for (int _num = 0; _num < _team.Count; _num++)
        {
            TeamLineup _curTeam = _team[_num];
            if (_curTeam != null)
            {
                for (int _lineupNum = 0; _lineupNum < _curTeam.lineup.Count; _lineupNum++)
                {
                    if (_curTeam.lineup[_lineupNum] != 0)
                    {
                        _Mlist.Add(_curTeam.lineup[_lineupNum]);
                    }
                }
            }
        }
    }
    //是否在正确的队伍线符中
    public bool IsActorLineUp(int _castID)
    {
         // Searches only the side chosen by m_CurLineUp and returns on the first matching slot. An
         // id of 0 matches any empty padded slot.
         List<TeamLineup> _Team = Instance().GetcurTeamLineUp();
         for (int _num = 0; _num < _Team.Count; _num++)
         {
             TeamLineup _curTeam = _Team[_num];
             if (_curTeam != null)
             {
                 for (int _lineupNum = 0; _lineupNum < _curTeam.lineup.Count; _lineupNum++)
                 {
                     if (_curTeam.lineup[_lineupNum] == _castID)
                     {
                         return true;
                     }
                 }
             }
         }
         return false;
    }
    //获得出书的卡牌数量
    public int GetCurTeamNum()
    {
        // Counts only slots with an id above zero. SetMemberList, by contrast, keeps every
        // non-zero id, so negative ids are counted differently.
        int _Num = 0;
        List<TeamLineup> _Team = Instance().GetcurTeamLineUp();
        for (int _num = 0; _num < _Team.Count; _num++)
        {
            TeamLineup _curTeam = _Team[_num];
            if (_curTeam != null)
            {
                for (int _lineupNum = 0; _lineupNum < _curTeam.lineup.Count; _lineupNum++)
                {
                    if (_curTeam.lineup[_lineupNum] > 0)
                    {
                        _Num++;
                    }
                }
            }
        }
        return _Num;
    }
    //获得当前的奖励
    public NList<PvpAwardData> GetCurAwards()
    {
        // Maps the award index to one of the three tables in Pvp2DataManager and returns null for
        // any other index.
        if (Instance().m_awardsIndex == (int)AWARDSINDEX.DAY)
        {
            return Pvp2DataManager.Instance().m_dayAwards;
        }
        else if (Instance().m_awardsIndex == (int)AWARDSINDEX.WEEK)
        {
            return Pvp2DataManager.Instance().m_weekAwards;
        }
        else if (Instance().m_awardsIndex == (int)AWARDSINDEX.SECTION)
        {
            return Pvp2DataManager.Instance().m_SecionAwards;
        }
        return null;
    }
    //获得当前队伍线符的状态
    public int GetCurLineUpState()
    {
        if (m_curLineUp == (int)TEAMLABLE.DIFEND)
            return m_DefLineState;
        else
            return m_AtkLineState;
    }
    //设置当前队伍线符的状态
    public void SetCurLineUpState(int _State)
    {
        if (m_curLineUp == (int)TEAMLABLE.DIFEND)
            m_DefLineState =  _State;
        else
            m_AtkLineState =  _State;
    }
    //清理所有的队伍线符状态
    public void ClearAllLineUpState()
    {
        m_AtkLineState = (int)TEAMSTATE.NORMAL;
        m_DefLineState = (int)TEAMSTATE.NORMAL;
    }
    //设置当前队伍次复
    public void ChangeLine( int _Line)
    {
        // The three refresh flags are raised only when the side actually changes.
        if (m_curLineUp != _Line)
        {
            m_curLineUp = _Line;
            SetFlag((int)PVPSTATEDATA.NEEDREFUSHPLAYERFIGHT, 0);
            SetFlag((int)PVPSTATEDATA.NEEDINITSKILL, 0);
            SetFlag((int)PVPSTATEDATA.ALREADYINIT, 0);
        }
    }
    //设置修改队伍线符
    public void SetModifyLineUp()
    {
        // Marks the current side as being edited and rebuilds its member list from its current
        // teams before any edit starts.
        Instance().SetCurLineUpState((int)TEAMSTATE.MODIFY);
        if (m_curLineUp == (int)TEAMLABLE.DIFEND)
        {
            SetMemberList(m_DefMemLists, m_DefenceLineUps);
        }
        else
        {
            SetMemberList(m_AtkMemLists, m_AtkLineUps);
        }
        SetFlag((int)PVPSTATEDATA.NEEDREFUSHPLAYERFIGHT, 0);
    }
    //想Nex状态转化
    public void CheckSetNextState(int nState)
    {
        // Every team on the current side must hold at least one id above zero. The inner break
        // stops at the first such id. For example, if the second team is all zeros, a popup is
        // shown and nothing is sent. An empty team list passes.
        bool _hastteam = true;
        List<TeamLineup> _Team = Instance().GetcurTeamLineUp();
        for (int _num = 0; _num < _Team.Count; _num++)
        {
            TeamLineup _curTeam = _Team[_num];
            int _curNumm = 0;
            if (_curTeam != null)
            {
                for (int _lineupNum = 0; _lineupNum < _curTeam.lineup.Count; _lineupNum++)
                {
                    int _curheroid = _curTeam.lineup[_lineupNum];
                    if (_curheroid > 0)
                    {
                        _curNumm++;
                        break;
                    }
                }
            }
            if (_curNumm == 0)
            {
                _hastteam = false;
                break;
            }
        }
        if (_hastteam)
        {
            // The next state is stored before the save request goes out, so the CHANGETEAM
            // response can raise NEEDSENDFIGHT.
            Instance().m_NextState = nState;
            Instance().SendPvpUiMsg(PVPUIMSG2.CHANGETEAM);
        }
        else
        {
            PopMsgData.Instance().ShowPopMsg(TextIndex.CAN_NOT_CHANGETEAM, null, 1f);
        }
    }
    //改变状态
    public void ChangePage(PVPUIPAGE _Page)
    {
        if (m_PageToSet == _Page)
        {
            return;
        }
        m_PageToSet = _Page;
        SetFlag((int)PVPSTATEDATA.NEEDLOADPAGE, 0);
    }
    #region 单例
    public static PvpUIData2 _instance;
    public static PvpUIData2 Instance()
    {
        if (_instance == null)
        {
            _instance = new PvpUIData2();
            if (_instance == null)
                Debug.LogError("Failed to create the instance of " + typeof(PvpUIData2) + " as singleton!");
        }
        return _instance;
    }
    #endregion
    //加载UI
    public LevelUI m_LevelUI = null;
    public GameObject m_PvpUIRoot = null;
    /// <summary>
    /// Same attach steps as the one-on-one panel, but it adds PvpUI2. The root's first child must
    /// carry LevelUI.
    /// </summary>
    public void NotifyPVPUILoad(GameObject pObj)
    {
        GameObject rootobj = UIManager.Instance().GetUIObject(GAMEUI.UI_LEVEL, false);
        m_LevelUI = (LevelUI)rootobj.transform.GetChild(0).GetComponent<LevelUI>();
        pObj.transform.parent = rootobj.transform;
        UtilTools.InitGameObject(pObj);
        m_PvpUIRoot = pObj;
        m_PvpUIRoot.AddComponent<PvpUI2>();
    }
    //设置当前的对手
    public void SetSelect(int _index)
    {
        // The index is stored even when it is out of range; in that case m_curOpPlayer becomes
        // null. FIGHT reads m_curOpPlayer's fields.
        m_curSelectIndex = _index;
        if (_index >= 0 && _index < m_OpPlayers.Count)
        {
            m_curOpPlayer = m_OpPlayers[m_curSelectIndex];
        }
        else
        {
            m_curOpPlayer = null;
        }
        
    }
    //pvp的消息响应
    public static arena_team.C3000_ArenaTeamPanelReqMessage s_PanelObj;
    public void SendPvpUiMsg(PVPUIMSG2 _msg)
    {
        switch (_msg)
        {
            case PVPUIMSG2.INIT:
                MessageObject _message = MessageObject.GetMessageObject();
                _message.CmdID = (int)GAME.C3000_ARENATEAM_PANEL;
                if (s_PanelObj == null)
                    s_PanelObj = new arena_team.C3000_ArenaTeamPanelReqMessage();
                _message.Obj = s_PanelObj;
                NetManger.Instance().AddHttpMsg(_message, NetType.Http_Normal);
                break;
            case PVPUIMSG2.GETOTHER:
                MessageObject OBJOP = MessageObject.GetMessageObject();
                OBJOP.CmdID = (int)GAME.C3004_ARENATEAM_RIVALS;
                arena_team.C3004_ArenaTeamRivalsReqMessage ReqOp = new C3004_ArenaTeamRivalsReqMessage();
                OBJOP.Obj = ReqOp;
                NetManger.Instance().AddHttpMsg(OBJOP, NetType.Http_Normal);
                break;
            case PVPUIMSG2.FIGHT:
                MessageObject OBJATK = MessageObject.GetMessageObject();
                OBJATK.CmdID = (int)GAME.C3005_ARENATEAM_DARESTART;
                arena_team.C3005_ArenaTeamDareStartReqMessage ReqAtk = new C3005_ArenaTeamDareStartReqMessage();
                // The order id and role id come from the opponent chosen in SetSelect.
                ReqAtk.orderId = m_curOpPlayer.orderId;
                ReqAtk.rivalRoleId = m_curOpPlayer.roleId;
                OBJATK.Obj = ReqAtk;
                NetManger.Instance().AddHttpMsg(OBJATK, NetType.Http_Normal);
                break;
            case PVPUIMSG2.AWARDS:
                MessageObject OBJATA = MessageObject.GetMessageObject();
                OBJATA.CmdID = (int)GAME.C3007_ARENATEAM_SECTIONAWARDINFO;
                arena_team.C3007_ArenaTeamSectionAwardInfoReqMessage ReqAta = new C3007_ArenaTeamSectionAwardInfoReqMessage();
                OBJATA.Obj = ReqAta;
                NetManger.Instance().AddHttpMsg(OBJATA, NetType.Http_Normal);
                break;
            case PVPUIMSG2.GETAWARDS:
                MessageObject OBJSKILL = MessageObject.GetMessageObject();
                OBJSKILL.CmdID = (int)GAME.C3008_ARENATEAM_SECTIONAWARDINFO;
                arena_team.C3008_ArenaTeamSectionAwardReqMessage ReqSkill = new C3008_ArenaTeamSectionAwardReqMessage();
                ReqSkill.score = m_GetAwardScore;
                OBJSKILL.Obj = ReqSkill;
                NetManger.Instance().AddHttpMsg(OBJSKILL, NetType.Http_Normal);
                break;
            case PVPUIMSG2.SETSKILL:
                MessageObject OBJSKILL2 = MessageObject.GetMessageObject();
                OBJSKILL2.CmdID = (int)GAME.C3003_ARENATEAM_CHANGETACTICS;
                arena_team.C3003_ArenaTeamChangeTacticsReqMessage ReqSkill2 = new C3003_ArenaTeamChangeTacticsReqMessage();
                // The type is DIFEND only when both m_curSkilType and m_curLineUp are ATK; every
                // other combination sends ATK. The tactic id comes from
                // PVPSkillItemUI.s_curSkillData.
                if (m_curSkilType == (int)TEAMLABLE.ATK && m_curLineUp == (int)TEAMLABLE.ATK)
                {
                    ReqSkill2.type = (int)TEAMLABLE.DIFEND;
                }
                else
                {
                    ReqSkill2.type = (int)TEAMLABLE.ATK;
                }
                ReqSkill2.tacticsId = PVPSkillItemUI.s_curSkillData.m_ID;
                OBJSKILL2.Obj = ReqSkill2;
                NetManger.Instance().AddHttpMsg(OBJSKILL2, NetType.Http_Normal);
                break;
            case PVPUIMSG2.CHANGETEAM:
                MessageObject OBJCHANGE = MessageObject.GetMessageObject();
                OBJCHANGE.CmdID = (int)GAME.C3002_ARENATEAM_CHANGELINEUP;
                arena_team.C3002_ArenaTeamChangeLineupReqMessage ReqChange = new C3002_ArenaTeamChangeLineupReqMessage();
                // The request gets the current side's TeamLineup objects themselves, not copies.
                // The type is DIFEND when the current side is not DIFEND, and ATK otherwise.
                List<TeamLineup> _team = GetcurTeamLineUp();
                ReqChange.teams.Clear();
                for (int _num = 0; _num < _team.Count;_num++)
                {
                    ReqChange.teams.Add(_team[_num]);
                }
                if (m_curLineUp != (int)TEAMLABLE.DIFEND)
                    ReqChange.type = (int)TEAMLABLE.DIFEND;
                else
                    ReqChange.type = (int)TEAMLABLE.ATK;
                OBJCHANGE.Obj = ReqChange;
                NetManger.Instance().AddHttpMsg(OBJCHANGE, NetType.Http_Normal);
                break;
             case PVPUIMSG2.OPENRANKLIST:
                MessageSendManager.Instance().Send1100Proto(m_RankID);
                break;
            case PVPUIMSG2.OPENRECORD:
                MessageSendManager.Instance().Send553Proto(2);
                break;
            case PVPUIMSG2.PLAYRECORD:
                MessageSendManager.Instance().Send559Proto(m_TempMsgString,2);
                BattleManager.s_RecordInChat = false;
                break;
        }
    }
    //PVP消息解析
    public void ParsePvpUIMsg(PVPUIMSG2 _msg,MessageObject OBJ)
    {
        switch(_msg)
        {
            case PVPUIMSG2.INIT:
                arena_team.C3000_ArenaTeamPanelRespMessage _Pvp2Init = (arena_team.C3000_ArenaTeamPanelRespMessage)OBJ.Obj;
                // A non-zero result counts as success. On failure only the popup is shown, but the
                // panel is still loaded or reactivated below.
                if (_Pvp2Init.result != 0)
                {
                    m_Rank = _Pvp2Init.selfRank;
                    m_CurScore = _Pvp2Init.curScore;
                    m_MaxScore = 0;
                    // For example, when the next section's data has a score of 1200, m_MaxScore
                    // becomes 1200. When there is no next section it stays 0.
                    Section_Data _data = Pvp2DataManager.Instance().GetNextSectionData(m_CurScore);
                    if (_data != null)
                        m_MaxScore = _data.m_Score ;
                    m_FightLevelName = _Pvp2Init.sectionName;
                    m_FightScore = _Pvp2Init.defendCombat;
                    m_TeamSkill =  _Pvp2Init.defendTactics;
                    m_curTiaoZhan = _Pvp2Init.lastDareNum;
                    m_TiaoZhanMax = _Pvp2Init.dareNumMax;
                    m_RankID = _Pvp2Init.rankId;
                    m_DefenceLineUps =  _Pvp2Init.defendTeams;
                    m_AtkLineUps = _Pvp2Init.attackTeams ;
					// Padding runs first because the backups and member lists below walk the
					// padded teams. That way each backup has three teams of six slots.
					FixTeamLine(m_DefenceLineUps);
					FixTeamLine(m_AtkLineUps) ;
                    BackUpAtkTeam();
                    BackUpDefTeam();
                    SetMemberList(m_DefMemLists, m_DefenceLineUps);
                    SetMemberList(m_AtkMemLists, m_AtkLineUps);
                    m_TeamAtkSkill = _Pvp2Init.attackTactics;
                    m_TopCount = 0 ;
                    if (_Pvp2Init.scoreTop3 != null)
                    {
                        m_TopCount = _Pvp2Init.scoreTop3.Count ;
                        for (int _Num = 0; _Num < 3; _Num++)
                        {
                            if (_Num >= m_TopCount)
                                break;
                            // Names come from data4 and scores from data6 for at most the first
                            // three entries.
                            m_Top3Names[_Num] = _Pvp2Init.scoreTop3[_Num].data4;
                            m_Top3levels[_Num] = _Pvp2Init.scoreTop3[_Num].data6;
                        }
                    }
                    m_TimeToEnd = _Pvp2Init.timeToEnd;
                    // These refresh flags are raised only on success.
                    Instance().SetFlag((int)PVPMODELSTATE.NEEDINIT, 0);
                    Instance().ClearFlag((int)PVPSTATEDATA.INITED, 0);
                    LevelUIData.Instance().SetFlag((int)LevelUIState.NEEDSHOW, 1);
                }
                else 
                {
                    PopMsgData.Instance().ShowPopMsg(_Pvp2Init.info,null, 1f);
                }
                if (m_PvpUIRoot == null)
                    ResManager.Instance().LoadPvpUI(TextManager.GetUIDataPath("UI/UIData/UI_PvPUI2"), 2);
                else
                    m_PvpUIRoot.SetActive(true);
                break;
            case PVPUIMSG2.GETOTHER:
                arena_team.C3004_ArenaTeamRivalsRespMessage _Pvp2Op = (arena_team.C3004_ArenaTeamRivalsRespMessage)OBJ.Obj;
                if (_Pvp2Op.result != 0)
                {
                    // The opponent list is stored before the flag and the page change, so that the
                    // opponent page can read it.
                    m_OpPlayers = _Pvp2Op.rivalItems;
                    Instance().SetFlag((int)PVPSTATEDATA.NEEDINITOPPLAYER, 0);
                    ChangePage(PVPUIPAGE.DUISHOU);
                }
                else 
                {
                    PopMsgData.Instance().ShowPopMsg(_Pvp2Op.info,null, 1f);
                }
                break;
            case PVPUIMSG2.AWARDS:
                arena_team.C3007_ArenaTeamSectionAwardInfoRespMessage _Pvp2Awards = (arena_team.C3007_ArenaTeamSectionAwardInfoRespMessage)OBJ.Obj;
                // This branch has no result check: both values are copied straight from the
                // response.
                m_AwardScore = _Pvp2Awards.awardedScore;
                m_HighestScore = _Pvp2Awards.bestScore;
                break;
            case PVPUIMSG2.SETSKILL:
                arena_team.C3003_ArenaTeamChangeTacticsRespMessage _Pvp2Skill = (arena_team.C3003_ArenaTeamChangeTacticsRespMessage)OBJ.Obj;
                if (_Pvp2Skill.result != 0)
                {
                    // The new tactic goes into m_TeamSkill when either value is DIFEND, and into
                    // m_TeamAtkSkill otherwise.
                    if (m_curSkilType == (int)TEAMLABLE.DIFEND || m_curLineUp == (int)TEAMLABLE.DIFEND)
                    {
                        m_TeamSkill = PVPSkillItemUI.s_curSkillData.m_ID;
                    }
                    else
                    {
                        m_TeamAtkSkill = PVPSkillItemUI.s_curSkillData.m_ID;
                    }
                    Instance().SetFlag((int)PVPSTATEDATA.NEEDINITSKILL, 0);
                    // "{x}" in the success text is replaced by the chosen tactic's name.
                    PopMsgData.Instance().ShowPopMsg(TextIndex.SKILL_SET_SUCCESS.Replace("{x}", PVPSkillItemUI.s_curSkillData.m_Name), null, 1f);
                }
                else 
                {
                    // On failure the selected tactic is set back to its backup, and
                    // NEEDINITTACTICSDATA tells the panel to redraw the names.
                    PVPSkillItemUI.s_curSkillData = PVPSkillItemUI.s_curSkillBackUp;
                    Instance().SetFlag((int)PVPSTATEDATA.NEEDINITTACTICSDATA, 0);
                    PopMsgData.Instance().ShowPopMsg(_Pvp2Skill.info,null, 1f);
                }
                break;
            case PVPUIMSG2.OPENRANKLIST:
                break;
            case PVPUIMSG2.OPENRECORD:
                arena.C0553_ArenaBattleRecordRespMessage _AreanRecords = (arena.C0553_ArenaBattleRecordRespMessage)OBJ.Obj;
                // The array is rebuilt at the response's size, so older records are dropped.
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
                SetFlag((int)PVPSTATEDATA.RECORD, 0);
                break;
            case PVPUIMSG2.CHANGETEAM:
                arena_team.C3002_ArenaTeamChangeLineupRespMessage _Pvp2ChangeTeam = (arena_team.C3002_ArenaTeamChangeLineupRespMessage)OBJ.Obj;
                // On success the side goes back to NORMAL and only the current side's member list
                // and backup are rebuilt. A defence save also raises NEEDUPTATESKILL. On failure
                // the side stays in its edit state with the edits left in place.
                if (_Pvp2ChangeTeam.result > 0)
                {
                    Instance().SetCurLineUpState((int)TEAMSTATE.NORMAL);
                    Instance().SetFlag((int)PVPSTATEDATA.NEEDREFUSHPLAYERFIGHT, 0);
                    if (m_curLineUp == (int)TEAMLABLE.DIFEND)
                    {
                        SetMemberList(m_DefMemLists,m_DefenceLineUps);
                        BackUpDefTeam();
                        Instance().SetFlag((int)PVPSTATEDATA.NEEDUPTATESKILL, 0);
                    }
                    else
                    {
                        SetMemberList(m_AtkMemLists, m_AtkLineUps);
                        BackUpAtkTeam();
                    }
                    // This raises the follow-up flag that NEXTSTATE mirrors, but only when
                    // CheckSetNextState stored a pending state.
                    if (m_NextState != (int)PVPMODEL.NULL)
                    {
                        Instance().SetFlag((int)PVPSTATEDATA.NEEDSENDFIGHT, 0);
                    }
                }
                else
                {
                    PopMsgData.Instance().ShowPopMsg(_Pvp2ChangeTeam.info,null, 1f);
                }
                break;
        }
    }
    //备份进攻队伍
	public void BackUpAtkTeam()
	{
		BackUpTeam(m_AtkLineUps,m_AtkLineUps2) ;
	}
    //备份防守队伍
	public void BackUpDefTeam()
	{
		BackUpTeam(m_DefenceLineUps,m_DefenceLineUps2) ;
	}
    //备份队伍
	public void BackUpTeam(List<TeamLineup> _team,List<TeamLineup> _team2)
	{
		// Copies each team's id and slot values into the matching backup entry. It reuses existing
		// entries and appends new ones when the backup is shorter.
		for(int _Num = 0; _Num < _team.Count ; _Num++)
		{
			arena_team.TeamLineup _curTeamLineUP = null ;
			if(_team2.Count <= _Num)
			{
				_curTeamLineUP = new TeamLineup() ;
				_team2.Add(_curTeamLineUP) ;
			}
			else
			{
				_curTeamLineUP = _team2[_Num] ;
				if(_curTeamLineUP == null)
				{
					_team2[_Num] = new TeamLineup() ;
				}
			}
			TeamLineup _old = _team[_Num] ;
			_curTeamLineUP.id = _old.id ;
			_curTeamLineUP.lineup.Clear() ;
			for(int _Numm = 0 ;_Numm < _old.lineup.Count ; _Numm++)
			{
				_curTeamLineUP.lineup.Add (_old.lineup[_Numm]) ;
			}
		}
		// Removes extra backup entries from the end, so the remaining indices stay valid. For
		// example, with 3 source teams and 5 backups, index 4 is removed and then index 3.
		int _count = _team2.Count -1 ;
		for(int _Num = _count; _Num >= _team.Count ; _Num--)
		{
			_team2.RemoveAt(_Num) ;
		}
	}
}
/// <summary>
/// Picks both the request that PvpUIData2.SendPvpUiMsg builds and the response that ParsePvpUIMsg
/// casts. A value that has no case in a switch does nothing there.
/// </summary>
public enum PVPUIMSG2
{
    INIT,
    GETOTHER,
    FIGHT,
    AWARDS,
    GETAWARDS ,
    SETSKILL,
    CHANGETEAM,
    OPENRANKLIST,
    OPENRECORD,
    PLAYRECORD
}
