/*
 * Keeps the state of a one-on-one PVP battle in static fields and converts between the local
 * battle and the server's socket messages. ParsePvpMessage applies each incoming response to the
 * current battle's state, the opponent profile and both lineups. SendPvpMessage builds the ready,
 * shot, give-up and result requests. The code treats local indices below 6 as the player's side.
 * When s_isRealLeft is false the server sees the player on the right, so hero indices are shifted
 * by 6 in both directions. INITDATA sets s_isRealLeft, and every later shot translation depends on
 * it.
 */
using UnityEngine;
using LevelSelectDataCreater = PvpBattle;

public class PvpBattle
{
	/// <summary>
	/// Turn thinking time in seconds. INITDATA overwrites it from the match message and falls back
	/// to 20 when the server sends zero or less.
	/// </summary>
	public static float MAX_FIGHT_TIME = 30f;
	public static string s_BattleScene = "S_jingjichang01";
	public static LevelSelectData[] s_LineUpSelfData = new LevelSelectData[6];
	public static LevelSelectData[] s_LineUpEnemyData = new LevelSelectData[6];
	public static int s_OtherIcon;
	public static int s_OtherQulity;
	public static string s_OtherName;
	public static int s_OtherLvel;
	/// <summary>
	/// Single reused records: s_RoundToSend is read by SendPvpMessage(FIGHT_RECORD), and
	/// s_RoundReceived is overwritten by each received FIGHT_RECORD.
	/// </summary>
	public static BattleRoundRecord s_RoundToSend = new BattleRoundRecord();
	public static BattleRoundRecord s_RoundReceived = new BattleRoundRecord();
	/// <summary>
	/// Set when the opponent's signal arrives before this client is in PVPWAITING. It is cleared at
	/// once when the battle is already waiting.
	/// </summary>
	public static bool s_GetOtherPrepareMsg = false;
	public static bool s_GetOtherAnimMsg = false;
	public static PVP_WAIT s_PvpWaitState = PVP_WAIT.NONE;
	public static int s_PvpFightStep = 0;
    public static int s_curRondSeed;
	public static float s_PvpFightTime = MAX_FIGHT_TIME;
	public static int s_PvpAutoTime = 0;
	public static string s_SocketUrl = string.Empty;
	/// <summary>
	/// Server round index. InitPvpState sets it to 1, each sent shot pre-increments it, and
	/// received shots can only raise it.
	/// </summary>
	public static int s_PvpFightIndex = 0;
	//是不是pk提示服务器我应该在左方 不再方配队时候需要
	public static bool s_isRealLeft = true;
	public static int s_MyScoreAdd = 0;
    public static int s_MyHonorAdd = 0;

	//玩家断线
	public static bool s_OtherLoseNet = false;
	public static bool s_HasSetOtherAuto = false;
	/// <summary>
	/// Rounds kept while the opponent is disconnected. They are attached to the result request and
	/// then cleared.
	/// </summary>
	public static NList<BattleRoundRecord> s_LoseRounds = new NList<BattleRoundRecord>();

	/// <summary>
	/// Shortens the turn timer by 10 seconds per s_PvpAutoTime, with a 5-second floor. With
	/// MAX_FIGHT_TIME 30, a count of 1 gives 20, and a count of 3 gives 0, which is clamped to 5.
	/// </summary>
	public static void ReSetPvpTime()
	{
		s_PvpFightTime = MAX_FIGHT_TIME - s_PvpAutoTime * 10;
		if(s_PvpFightTime < 5f)
		{
			s_PvpFightTime = 5f;
		}
	}
	//战斗初始化PVP信息
	public static void InitPvpState()
	{
		s_GetOtherPrepareMsg = false;
		s_GetOtherAnimMsg = false;
		s_PvpFightStep = 0;		//PVP战斗帧
		s_PvpWaitState = PVP_WAIT.NONE;
		s_PvpFightIndex = 1;	//pvp战斗回合
		s_OtherLoseNet = false;
		s_LoseRounds.Clear();
	}

	public static void ParsePvpMessage(PVP_MSG _msg,MessageObject OBJ)
	{
		switch(_msg)
		{
		// If the battle is already in PVPWAITING, the signal is consumed immediately and the
		// battle moves to COUNTSPEED; otherwise s_GetOtherPrepareMsg stays true.
		case PVP_MSG.PREPARE_READY:									//玩家发的准备信号
			s_GetOtherPrepareMsg = true;
			if(BattleManager.Instance().GetCurBattle().m_curBattleState == BattleState.PVPWAITING)
			{
				s_GetOtherPrepareMsg = false;
				BattleManager.Instance().GetCurBattle().SetBattleState(BattleState.COUNTSPEED);
			}
			if(PvpBattle.s_PvpWaitState == PVP_WAIT.WAITFORPREPARE)
			{
				BattleUIData.Instance().HidenWait();
			}
			break;
		case PVP_MSG.FIGHT_RECORD:									//发送PVP战斗数据
 			// A shot that arrives during TIAOXIN first forces the battle into COUNTSPEED before
 			// the shot is applied.
 			if(BattleManager.Instance().GetCurBattle().m_curBattleState == BattleState.TIAOXIN)
			{
				BattleManager.Instance().GetCurBattle().SetBattleState(BattleState.COUNTSPEED,true,true);
			}
			pvp_1v1.C1257_Pvp1v1ShotFromTargetRespMessage rsp = (pvp_1v1.C1257_Pvp1v1ShotFromTargetRespMessage)OBJ.Obj;
            // Only the first round item is read. targetHeroId packs the defender above bit 8 and
            // the area in the low bits: 769 gives defender 3 (769 >> 8) and area 1 (769 & 1). Only
            // the lowest area bit is kept here.
            s_RoundReceived.attackerIndex = rsp.videoRoundItem[0].attackHeroId;
			s_RoundReceived.defenderIndex = rsp.videoRoundItem[0].targetHeroId >> 8;
			s_RoundReceived.area = rsp.videoRoundItem[0].targetHeroId & 1;
			s_RoundReceived.skillID = rsp.videoRoundItem[0].skillId;
			s_RoundReceived.randomSeed = rsp.videoRoundItem[0].rand;

			// When the player is on the server's right, the attacker is moved up into the local
			// enemy range and the defender is mirrored. For example, server defender 2 becomes
			// local 8, and server 8 becomes local 2.
			if(s_isRealLeft == false)
			{   
				s_RoundReceived.attackerIndex = s_RoundReceived.attackerIndex + 6;
				if(s_RoundReceived.defenderIndex < 6)
				{
					s_RoundReceived.defenderIndex +=6;
				}
				else
				{
					s_RoundReceived.defenderIndex -= 6;
				}
			}

			// The round index only moves forward, so a late or repeated message cannot lower it.
			if(s_PvpFightIndex < rsp.index)
			{
				s_PvpFightIndex = rsp.index;
			}
			// Every received shot ends in WAITFORINPUT. The wait UI is hidden only if this client
			// was waiting for the opponent's move.
			BattleManager.Instance().GetCurBattle().SetBattleState(BattleState.WAITFORINPUT);
			if(PvpBattle.s_PvpWaitState == PVP_WAIT.WAITFOROTHER)
			{
				BattleUIData.Instance().HidenWait();
			}
			break;
		case PVP_MSG.ANIMOVER:										//战斗动画结束
			s_GetOtherAnimMsg = true;
			if(BattleManager.Instance().GetCurBattle().m_curBattleState == BattleState.PVPWAITING)
			{
				s_GetOtherAnimMsg = false;
				// After the opponent's animation-done signal, input resumes here only when the
				// current attacker is on the local side (index below 6).
				if(BattleManager.Instance().GetCurBattle().m_curAttackActor.m_Index < 6)
				{
					BattleManager.Instance().GetCurBattle().SetBattleState(BattleState.WAITFORINPUT);
				}
			}
			if(PvpBattle.s_PvpWaitState == PVP_WAIT.WAITFOROTHERANIM)			//处于战斗胜利等待界面
			{
				BattleUIData.Instance().HidenWait();
			}
			break;
		case PVP_MSG.INITDATA:														//玩家数据				
			pvp_1v1.C1254_Pvp1v1MatchRespMessage S_Msg = (pvp_1v1.C1254_Pvp1v1MatchRespMessage) OBJ.Obj;

			// The side is decided by matching the left role's id against the player's own role id.
			// The opposite role's icon, frame, level and name become the opponent profile.
			if(S_Msg.leftRoleInfo.roleId == HeroData.s_heroData.m_RoleID)
			{
				s_isRealLeft = true;
			}
			else
			{
				s_isRealLeft = false;
			}

			hero.ArenaRoleItem otherInfo = s_isRealLeft ? S_Msg.rightRoleInfo : S_Msg.leftRoleInfo;
			s_OtherIcon = otherInfo.icon;
			s_OtherQulity = otherInfo.iconFrame;
			s_OtherLvel = otherInfo.roleLevel;
			s_OtherName = otherInfo.roleName;

			if(s_isRealLeft)
			{
				// The alias resolves to this class, so these calls go to InitHerosByRoleItems
				// below. Passing false keeps heroes with zero HP in the lineup.
				LevelSelectDataCreater.InitHerosByRoleItems( s_LineUpSelfData,S_Msg.leftRoleInfo,false);
				LevelSelectDataCreater.InitHerosByRoleItems( s_LineUpEnemyData,S_Msg.rightRoleInfo,false);
			}
			else
			{
				LevelSelectDataCreater.InitHerosByRoleItems( s_LineUpEnemyData,S_Msg.leftRoleInfo,false);
				LevelSelectDataCreater.InitHerosByRoleItems( s_LineUpSelfData,S_Msg.rightRoleInfo,false);
			}

			MAX_FIGHT_TIME =  S_Msg.thinkShotSecond;											//PVP最大回合时间
			if(MAX_FIGHT_TIME <= 0)
			{
				MAX_FIGHT_TIME = 20;
			}
			s_PvpAutoTime = 0;
			break;
		case PVP_MSG.RESULT:															//战斗结果
			// A result that arrives outside a battle scene is dropped before the wait UI or any
			// field is touched.
			if(!SceneManager.Instance().IsInBattle())
			{
				return;
			}
			BattleUIData.Instance().HidenWait();
			pvp_1v1.C1253_Pvp1v1ResultRespMessage S_Msg2 = (pvp_1v1.C1253_Pvp1v1ResultRespMessage)OBJ.Obj;
			// A result value other than 1 skips every battle-state and reward change and only
			// shows the error text.
			bool bWin = S_Msg2.result == 1;
			ArenaUIData.s_ArenaRecordId = S_Msg2.videoId;
			ArenaUIData.s_ArenaRecordEnemyName = S_Msg2.targetRoleName;
			if(bWin)
			{
				if(S_Msg2.battleResult == 2)								//胜利
				{
					if(BattleManager.Instance().GetCurBattle().m_curBattleState !=  BattleState.WIN)
					{
						// Battle.s_NotSendMsg is true only for the duration of the forced state
						// change. The change is skipped when the battle is already in that state.
						Battle.s_NotSendMsg = true;
						BattleManager.Instance().GetCurBattle().SetBattleState(BattleState.WIN,true);
						Battle.s_NotSendMsg = false;
					}
				}
				else														//失败
				{
					if(BattleManager.Instance().GetCurBattle().m_curBattleState !=  BattleState.FAIL)
					{
						Battle.s_NotSendMsg = true;
						BattleManager.Instance().GetCurBattle().SetBattleState(BattleState.FAIL,true);
						Battle.s_NotSendMsg = false;
					}
					BattleUIData.Instance().SetFlag(32768,1);
				}
				// The score change fills the first reward slot. For eventType 3, the second slot
				// takes changedMoney and s_MyHonorAdd is overwritten with it; otherwise the second
				// slot shows the honor change.
				s_MyScoreAdd = S_Msg2.changedScore1v1;
				s_MyHonorAdd = S_Msg2.changedHonor;
				BattleManager.s_BattleExp = s_MyScoreAdd;
				BattleManager.s_ExpType = 40;
				BattleManager.s_BattleExp2 = 0;
				if(S_Msg2.eventType == 3)
				{
					s_MyHonorAdd = BattleManager.s_BattleGold = S_Msg2.changedMoney;
					BattleManager.s_BattleGoldType = 4;
				}
				else
				{
					BattleManager.s_BattleGold = s_MyHonorAdd;
					BattleManager.s_BattleGoldType = 28;
				}
				BattleManager.Instance().GetCurBattle().m_BattleFlag = 1;
			}
			else
			{
				UIManager.Instance().ShowErrorUI(TextIndex.PVPBATTLE_207_0);
			}

			break;
		case PVP_MSG.RENSHU:		//玩家认输
			pvp_1v1.C1258_Pvp1v1GiveUpRespMessage S_Msg3 = (pvp_1v1.C1258_Pvp1v1GiveUpRespMessage)OBJ.Obj;
			// The exit type follows s_PvpType: 1 gives PVP3, 2 gives PVP4, and any other value
			// gives PVP2. A result other than 1 leaves s_ExitGame unchanged.
			if(S_Msg3.result == 1)
			{
				if(BattleManager.s_PvpType == 1)
				{
					BattleManager.s_ExitGame = ExitType.PVP3;
				}
				else if(BattleManager.s_PvpType == 2)
				{
					BattleManager.s_ExitGame = ExitType.PVP4;
				}
				else
				{
					BattleManager.s_ExitGame = ExitType.PVP2;
				}
			}
			break;
		case PVP_MSG.OTHER_LOSENET:		//玩家断线
			// Starts an empty lost-round log and resets s_HasSetOtherAuto for this disconnection.
			s_OtherLoseNet = true;
			s_LoseRounds.Clear();
			s_HasSetOtherAuto = false;
			break;
		}
	}
	//PVPstart
    public static void InitRoleByInfo(LevelSelectData _Hero, common.HeroInfoItem pItem, bool isBattleFight = false)
    {
        LineUpUIData.SetLevelSelectDataByHeroInfo(_Hero, pItem, isBattleFight);
    }
	//PVPend
	public static void InitHerosByRoleItems(LevelSelectData[] _Heros,hero.ArenaRoleItem _AItems,bool isBattleFight = false)
	{
		for(int i = 0  ; i < _Heros.Length;++i)
		{
			_Heros[i] = null;
		}
		for(int i = 0  ; i < _AItems.heroItemList.Count;++i)
		{
			common.HeroInfoItem _item = _AItems.heroItemList[i];
			if(_item.curHP == 0 && isBattleFight == true)
			{
				continue;
			}
            LevelSelectData _Hero = _Heros[_item.lineupPos] = new LevelSelectData();
            InitRoleByInfo(_Hero, _item, isBattleFight);
		}
	}

	public static void SendPvpMessage(PVP_MSG _msg,int Param = 0)
	{
		switch(_msg)
		{
		// Prepare-ready and animation-done send the same ready request, carrying the current round
		// index. Nothing is sent once the opponent is marked disconnected.
		case PVP_MSG.PREPARE_READY:
		case PVP_MSG.ANIMOVER:
			if(s_OtherLoseNet == true)
			{
				return;
			}

			MessageObject obj = MessageObject.GetMessageObject();
			obj.CmdID = 1255;
			pvp_1v1.C1255_Pvp1v1ReadyReqMessage pack = new pvp_1v1.C1255_Pvp1v1ReadyReqMessage();
			pack.index = s_PvpFightIndex;
			obj.Obj = pack;
			// whoNext is 1 when the head of the fight queue has an index below 6 and 2 otherwise.
			// With an empty queue it is not set.
			if(Battle.s_FightQueue.Count > 0)
			{
				ActorControler con = Battle.s_FightQueue[0];
				if(con.m_Index < 6)
				{
					pack.whoNext = 1;
				}
				else
				{
					pack.whoNext = 2;
				}
			}
			NetManger.Instance().AddHttpMsg(obj, NetType.Socket);
			break;
		case PVP_MSG.RENSHU:
			MessageObject obj2 = MessageObject.GetMessageObject();
			obj2.CmdID = 1258;
            pvp_1v1.C1258_Pvp1v1GiveUpReqMessage pack2 = new pvp_1v1.C1258_Pvp1v1GiveUpReqMessage();
			obj2.Obj = pack2;

            NetManger.Instance().AddHttpMsg(obj2, NetType.Socket);
			break;
		case PVP_MSG.FIGHT_RECORD:
            // The index is bumped before sending, so the first shot after InitPvpState goes out as
            // round 2.
            s_PvpFightIndex ++;					//服务器每局回合数记录
			MessageObject obj3 = MessageObject.GetMessageObject();
			obj3.CmdID = 1256;
            pvp_1v1.C1256_Pvp1v1ShotReqMessage pack3 = new pvp_1v1.C1256_Pvp1v1ShotReqMessage();
			pack3.index = s_PvpFightIndex;
			pack3.videoRoundItem.Clear();

			common.BattleVideoRoundItem roundItem = new common.BattleVideoRoundItem();
			if(s_isRealLeft)
			{
				roundItem.attackHeroId = s_RoundToSend.attackerIndex;
				roundItem.targetHeroId = s_RoundToSend.defenderIndex;
			}
			else
			{
				roundItem.attackHeroId = s_RoundToSend.attackerIndex + 6;
				if(s_RoundToSend.defenderIndex < 6)
				{
					roundItem.targetHeroId = s_RoundToSend.defenderIndex + 6;
				}
				else
				{
					roundItem.targetHeroId = s_RoundToSend.defenderIndex - 6;
				}
			}
            roundItem.skillId = s_RoundToSend.skillID;
            roundItem.rand = s_RoundToSend.randomSeed;
			// Shift binds tighter than |, so defender 3 with area 1 packs to 3 << 8 | 1 = 769.
			roundItem.targetHeroId = (roundItem.targetHeroId << 8 | s_RoundToSend.area);
			pack3.videoRoundItem.Add(roundItem);
			obj3.Obj = pack3;

            NetManger.Instance().AddHttpMsg(obj3, NetType.Socket);
			break;
		case PVP_MSG.RESULT:
			MessageObject obj4 = MessageObject.GetMessageObject();
			obj4.CmdID = 1253;
			pvp_1v1.C1253_Pvp1v1ResultReqMessage pack4 = new pvp_1v1.C1253_Pvp1v1ResultReqMessage();
			// Param is passed through unchanged as the request's win value.
			pack4.win = Param;
			obj4.Obj = pack4;
			// Rounds logged during the disconnection are appended to the result request. They use
			// the same side mapping as single shots, except that the attacker is mirrored in both
			// directions.
			if(s_OtherLoseNet)//有玩家断开网络记录战斗视频
			{
				for(int i = 0 ; i < s_LoseRounds.size ; ++i)
				{
					common.BattleVideoRoundItem item = new common.BattleVideoRoundItem();
					BattleRoundRecord record = s_LoseRounds[i];
					if(s_isRealLeft)
					{
						item.attackHeroId = record.attackerIndex;
						item.targetHeroId = record.defenderIndex;
					}
					else
					{
						if(record.attackerIndex < 6)
						{
							item.attackHeroId = record.attackerIndex + 6;
						}
						else
						{
							item.attackHeroId = record.attackerIndex - 6;
						}
						if(record.defenderIndex < 6)
						{
							item.targetHeroId = record.defenderIndex + 6;
						}
						else
						{
							item.targetHeroId = record.defenderIndex - 6;
						}
					}
					item.skillId = record.skillID;
					item.rand = record.randomSeed;

					item.targetHeroId = (item.targetHeroId << 8 | record.area);

					pack4.videoRoundItem.Add(item);
				}
				s_LoseRounds.Clear();
			}
			NetManger.Instance().AddHttpMsg(obj4, NetType.Socket);
			break;
		}
	}
}
