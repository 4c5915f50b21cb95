/*
 * Holds both players' profiles and lineups for a two-player war-gulch fight in static fields, and
 * exchanges the fight's start and end messages with the server. ParseFightMessage handles the
 * start reply by filling both lineups and profiles from the left and right role info, then
 * switching to loading. It handles the end reply by forcing the current battle into win or fail
 * and setting the reward figures. SendFightMessage builds the end request from each side's
 * remaining HP and accumulated damage.
 */
using UnityEngine;
using LevelSelectDataCreater = PvpBattle;

public class BattleFight
{
    //你的对手IconID
    public static int s_OtherIcon;
    //你的对手IconQulity
    public static int s_OtherQulity;
    //你的对手NAME
    public static string s_OtherName;
    //你的对手LEVEL
    public static int s_OtherLevel;

    //你的IconID
    public static int s_MyIcon;
    //你的IconQulity
    public static int s_MyQulity;
    //你的NAME
    public static string s_MyName;
    //你的LEVEL
    public static int s_MyLevel;
    //true肯定是红方
    public static bool s_isRealLeft;

    // 杀敌数
    public static int s_KillNum;
    public static readonly float MAX_FIGHT_TIME = 30f;
    public static string s_BattleScene = "S_caoyuan01";
    public static int s_Random;
    /// <summary>
    /// Six slots per side, filled in place by InitHerosByRoleItems on each start reply.
    /// </summary>
    public static LevelSelectData[] s_LineUpMyData = new LevelSelectData[6];
    public static LevelSelectData[] s_LineUpEnemyData = new LevelSelectData[6];

    //处理服务器返回指令
    public static void ParseFightMessage(BF_MSG _msg, MessageObject OBJ)
    {
        if (_msg == BF_MSG.START)
        {
            // A start reply that arrives outside the battle map state is dropped without touching
            // any field.
            if (GameStateManager.s_CurGameState != GAMESTATE.BATTLEMAP)
            {
                return;
            }
            wargulch.C1409_WarGulchPkStartRespMessage _mMessage = (wargulch.C1409_WarGulchPkStartRespMessage)OBJ.Obj;
            // Side is decided by matching the left role id against the local hero's id, so any
            // other id puts the local player on the right.
            if (_mMessage.leftRoleInfo.roleId == HeroData.s_heroData.m_RoleID)
            {
                s_isRealLeft = true;
            }
            else
            {
                s_isRealLeft = false;
            }
            // When the local player is left, left roles fill s_LineUpMyData and right roles fill
            // s_LineUpEnemyData; otherwise the targets swap, so the "my" array holds the local
            // player's heroes either way.
            LevelSelectData[] _myData = !s_isRealLeft ? s_LineUpEnemyData : s_LineUpMyData;
            LevelSelectDataCreater.InitHerosByRoleItems(_myData, _mMessage.leftRoleInfo, true);
            _myData = s_isRealLeft ? s_LineUpEnemyData : s_LineUpMyData;
            LevelSelectDataCreater.InitHerosByRoleItems(_myData, _mMessage.rightRoleInfo, true);

            // Same side rule as the lineups: the local player's profile comes from leftRoleInfo
            // only when s_isRealLeft is true.
            var _myInfo = !s_isRealLeft ? _mMessage.rightRoleInfo : _mMessage.leftRoleInfo;
            s_MyIcon = _myInfo.icon;
            s_MyQulity = _myInfo.iconFrame;
            s_MyName = _myInfo.roleName;
            s_MyLevel = _myInfo.roleLevel;
            {
                var _otherInfo = s_isRealLeft ? _mMessage.rightRoleInfo : _mMessage.leftRoleInfo;
                s_OtherIcon = _otherInfo.icon;
                s_OtherQulity = _otherInfo.iconFrame;
                s_OtherName = _otherInfo.roleName;
                s_OtherLevel = _otherInfo.roleLevel;
            }
            s_Random = _mMessage.rand;
            GameStateManager.Instance().SetState(GAMESTATE.LOADING, 11);
        }
        else if (_msg == BF_MSG.RESULT)
        {
            wargulch.C1411_WarGulchPkEndRespMessage _mMessage = (wargulch.C1411_WarGulchPkEndRespMessage)OBJ.Obj;
            // An end reply that arrives outside battle is ignored.
            if (!SceneManager.Instance().IsInBattle())return;
            BattleUIData.Instance().HidenWait();
            int _battleFlag = _mMessage.battleResult;
            // Only result 1 applies the outcome; any other value shows the reply's tips as an
            // error instead.
            if (_mMessage.result == 1)
            {
                // battleResult 2 means a win; every other value is treated as a fail.
                if (_battleFlag == 2)
                {
                    if (BattleManager.Instance().GetCurBattle().m_curBattleState != BattleState.WIN)
                    {
                        // The flag is raised only for the duration of this call, and the state is
                        // set only if the battle is not already in it, so a repeated reply does
                        // not re-enter WIN.
                        Battle.s_NotSendMsg = true;
                        BattleManager.Instance().GetCurBattle().SetBattleState(BattleState.WIN, true, false);
                        Battle.s_NotSendMsg = false;
                    }
                }
                else
                {
                    if (BattleManager.Instance().GetCurBattle().m_curBattleState != BattleState.FAIL)
                    {
                        Battle.s_NotSendMsg = true;
                        BattleManager.Instance().GetCurBattle().SetBattleState(BattleState.FAIL, true, false);
                        Battle.s_NotSendMsg = false;
                    }
                    BattleUIData.Instance().SetFlag(0x1000, 0);
                }
                // The kill count is reported as battle experience, with no second experience and
                // zero gold.
                s_KillNum = _mMessage.killNum;
                BattleManager.s_BattleExp = s_KillNum;
                BattleManager.s_ExpType = 30;
                BattleManager.s_BattleExp2 = 0;
                BattleManager.s_BattleGold = 0;
                BattleManager.s_BattleGoldType = 5;
                BattleManager.Instance().GetCurBattle().m_BattleFlag = 1;
                BattleUIData.Instance().SetFlag(0x2000, 1);
                // Walks the first six local controllers, skipping those with no info or without
                // the Fight flag.
                for (int i = 0; i < 6; i++)
                {
                    ActorControler _ctr = Battle.s_ActorControlers[i];
                    if (_ctr.GetRealInfo() == null)
                        continue;
                    if (!_ctr.CheckFlag(AF.Fight, 0)) continue;
                    int _exp = _ctr.GetRealInfo().m_Exp;
                    int _level = _ctr.GetRealInfo().GetLevel();
                    _ctr.GetRealInfo().m_Exp = _exp;
                    // Clears the level-up mark before GetExpre2 runs for each fighting hero.
                    _ctr.GetRealInfo().m_IsLevelUp = false;
                    _ctr.GetRealInfo().GetExpre2();
                }
            }
            else
            {
                UIManager.Instance().ShowErrorUI(_mMessage.tips, Color.white, Error_TYPE.Error_In_BattleFight);
            }
        }
    }
    //发送服务器指令
    public static void SendFightMessage(BF_MSG _msg, int Param = 0)
    {
        // Only RESULT produces a request; other message kinds send nothing.
        if (_msg == BF_MSG.RESULT)
        {
            MessageObject _mMessageOBJ = MessageObject.GetMessageObject();
            _mMessageOBJ.CmdID = 1411;
            wargulch.C1411_WarGulchPkEndReqMessage _mMessage = new wargulch.C1411_WarGulchPkEndReqMessage();
            _mMessage.result = Param;
            ActorControler[] _selfList = Battle.s_ActorControlers;
            ActorControler[] _rivalList = BattleManager.Instance().GetCurBattle().m_OtherActorControlers;
            float hurt = 0;
            foreach (ActorControler control in _selfList)
            {
                // Entries with a case id of zero or less are skipped and add neither HP nor
                // damage.
                if (control.GetRealInfo().m_CaseID <= 0) continue;
                hero.HeroHpItem heroHp = new hero.HeroHpItem();
                // HP fraction is scaled to an integer out of 10000, e.g. 0.37 becomes 3700.
                heroHp.curHP = (int)(control.GetRealInfo().GetHpPre() * 10000);
                // Damage is summed as a float per controller index and truncated once at the end,
                // e.g. 120.6 + 80.7 = 201.3 is sent as 201.
                hurt += ActorControler.s_GameHurts[control.m_Index];
                _mMessage.selfHeroHpItems.Add(heroHp);
                heroHp.heroId = control.GetRealInfo().m_CaseID;
            }
            _mMessage.selfHurt = (int)hurt;
            hurt = 0;
            // Same HP and damage collection for the opponent's controllers of the current battle.
            foreach (ActorControler control in _rivalList)
            {
                if (control.GetRealInfo().m_CaseID <= 0) continue;
                hero.HeroHpItem heroHp = new hero.HeroHpItem();
                heroHp.curHP = (int)(control.GetRealInfo().GetHpPre() * 10000);
                hurt += ActorControler.s_GameHurts[control.m_Index];
                _mMessage.rivalHeroHpItems.Add(heroHp);
                heroHp.heroId = control.GetRealInfo().m_CaseID;
            }
            _mMessage.rivalHurt = (int)hurt;
            _mMessageOBJ.Obj = _mMessage;
            NetManger.Instance().AddHttpMsg(_mMessageOBJ, NetType.Socket);
        }
    }
}
