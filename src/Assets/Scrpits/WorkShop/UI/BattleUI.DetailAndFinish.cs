/*
 * Fills the battle detail panel with per-actor damage bars, handles the finish buttons that end a
 * battle, and sets up or resets battle UI state when the component is enabled or disabled.
 * ShowDetail places up to six fighting actors from each side into twelve slots, and sizes each
 * actor's bar against the highest damage on that side. Each finish handler records an exit type in
 * BattleManager.s_ExitGame, then calls HidenWin. The infinite trail handler may instead send the
 * next battle's requests. HidenWin clears the result widgets, drops the current attacker and
 * defender, and ends skipping. OnEnable picks a color grading profile by battle type, and
 * OnDisable hides skill displays and clears skip flags.
 */
using UnityEngine;

public partial class BattleUI : MonoBehaviour
{
    void ShowDetail()
    {
        m_DetailPanel.SetActive(true);
        // When viewing a replayed record from the non-left side, the labels show the recorded
        // attacker and defender names; otherwise fixed text entries are used.
        if (BattleManager.Instance().m_BattleType == BattleType.RECORD && BattleManager.Instance().m_IsLeft == false)
        {
            m_DetailMyLable.text = ArenaUIData.Instance().m_RecordAttackPlayer.name;
            m_DetailOtherLable.text = ArenaUIData.Instance().m_RecordDefencePlayer.name;
        }
        else
        {
            m_DetailMyLable.text = TextIndex.BATTLEUI_2219_0;
            m_DetailOtherLable.text = TextIndex.BATTLEUI_2220_0;
        }
        
		// m_HeadCount packs fighting actors into consecutive slots 0 to 5, so the slots after the
		// last fighter can be hidden below.
		m_HeadCount = 0;
		int maxGameHurt = ActorControler.GetMaxGameHurt(true);
		for (int face = 0; face < 6; face++) {
			ActorControler actor = Battle.s_ActorControlers[face];
			if (actor.CheckFlag(AF.Fight)) {
				// A fighting actor with case ID -999 on this side takes no slot.
				if (actor.GetRealInfo().m_CaseID == -999) {
					continue;
				}
				// When no damage was dealt, the bar is set to zero instead of dividing by zero.
				// Otherwise the bar is this actor's fraction of the side's best; for example, 300
				// against a maximum of 1200 gives 0.25.
				if (maxGameHurt == 0) {
					m_BattleDetails [m_HeadCount].Show (actor, 0f);
				} else {
					m_BattleDetails [m_HeadCount].Show (actor, (float)ActorControler.s_GameHurts [face] / (float)maxGameHurt);
				}
				m_HeadCount++;
			}
		}

		for (int index = 0; index < 6; index++) {
			if (index >= m_HeadCount) {
				m_BattleDetails [index].gameObject.SetActive (false);
			} else
				m_BattleDetails [index].gameObject.SetActive (true);
		}

		// The opposing side uses slots 6 to 11, and its damage entries sit at face + 6 in
		// s_GameHurts.
		m_HeadCount = 0;
		maxGameHurt = ActorControler.GetMaxGameHurt(false);
		for (int face = 0; face < 6; face++) {
			ActorControler actor = BattleManager.Instance ().GetCurBattle ().m_OtherActorControlers [face];
			if (actor.CheckFlag (AF.Fight)) {
				if (maxGameHurt == 0) {
					m_BattleDetails [m_HeadCount + 6].Show (actor, 0f);
				} else {
					m_BattleDetails [m_HeadCount + 6].Show (actor, (float)ActorControler.s_GameHurts [face + 6] / (float)maxGameHurt);
				}
				m_HeadCount++;
			}
		}
		for (int index = 0; index < 6; index++) {
			if (index >= m_HeadCount) {
				m_BattleDetails [index + 6].gameObject.SetActive (false);
			} else
				m_BattleDetails [index + 6].gameObject.SetActive (true);
		}
        // The closing tween is reset and disabled first, so it cannot keep shrinking the panel
        // while the opening tween replays from its start.
        if (m_CloseDTweenScale != null)
        {
            m_CloseDTweenScale.ResetToBeginning();
            m_CloseDTweenScale.enabled = false;
        }
        if (m_OpenDTweenScale != null)
        {
            m_OpenDTweenScale.enabled = true;
            m_OpenDTweenScale.ResetToBeginning();
        }
    }

    void OnClickResLootFinish(GameObject g)
    {
        BattleManager.s_ExitGame = ExitType.Reloot;
        HidenWin();
		AudioManager.Instance().PlayUIAudio("ButtonOK");
    }

    void OnClickRecordFinish(GameObject g)
    {
        BattleManager.s_ExitGame = ExitType.Record;
        HidenWin();
        AudioManager.Instance().PlayUIAudio("ButtonOK"); 
    }

    void OnClickMapBossFinish(GameObject g)
    {
        BattleManager.s_ExitGame = ExitType.MapBoss;
        HidenWin();
        AudioManager.Instance().PlayUIAudio("ButtonOK"); 
    }

    void OnClickHeroTrailFinish(GameObject g)
    {
        BattleManager.s_ExitGame = ExitType.Hero_Trail;
        HidenWin();
        AudioManager.Instance().PlayUIAudio("ButtonOK"); 
    }

    void OnClickWorldTreeFinish(GameObject g)
    {
        BattleManager.s_ExitGame = ExitType.World_Tree;
        HidenWin();
        AudioManager.Instance().PlayUIAudio("ButtonOK"); 
    }

    void OnClickRaidGlyphFinish(GameObject g)
    {
        BattleManager.s_ExitGame = ExitType.Raid_Glyph;
        HidenWin();
        AudioManager.Instance().PlayUIAudio("ButtonOK"); 
    }

    void OnClickInfiniteTrailFinish(GameObject g)
    {
        BattleManager.s_ExitAndBack = true;
        // s_ExitAndBack was just set to true, so this branch depends only on whether s_CurLevel
        // still indexes a trial battle. If it does, the next battle's id and group are loaded and
        // the requests are sent, and s_ExitGame is left unchanged.
        if (InfiniteTrailUIdata.s_CurLevel < InfiniteTrailUIdata.s_TrialBattles.Count && BattleManager.s_ExitAndBack)
        {
            InfiniteTrailInfo info = InfiniteTrailUIdata.s_TrialBattles[InfiniteTrailUIdata.s_CurLevel];
            battle_info battleinfo = DataManager.GetBattleInfo(info.m_BattleID);
            InfiniteTrailUIdata.s_SelectBattle = battleinfo;
            ActorDataManager.CurBattleID = InfiniteTrailUIdata.s_SelectBattle.id;
            ActorDataManager.s_MaxGroup = InfiniteTrailUIdata.s_SelectBattle.group;

            Debug.LogError("OnClickInfiniteTrailFinish  go  battle");
            MessageSendManager.Instance().SendProto350(SendMessageType.BATTLE_HISTORY_CALL);
            MessageSendManager.Instance().SendProto1516();
        }
        else
            BattleManager.s_ExitGame = ExitType.Infinite_Trail;
        HidenWin();
        AudioManager.Instance().PlayUIAudio("ButtonOK"); 
    }

    void OnClickOtherCityFinish (GameObject g)
    {
        BattleManager.s_ExitGame = ExitType.Other_City;
        HidenWin();
        AudioManager.Instance().PlayUIAudio("ButtonOK"); 
    }

    void OnClickUnionRaidFinish(GameObject g)
    {
        BattleManager.s_ExitGame = ExitType.UNION_RAID;
        HidenWin();
        AudioManager.Instance().PlayUIAudio("ButtonOK");
    }

    /// <summary>
    /// Shared by every finish handler. It resets the map timer, hides the win, fail and result
    /// widgets, clears the current attacker and defender references, and calls EndSkip(true).
    /// </summary>
    void HidenWin()
    {

        m_ConfirmationUI.SetActive(false);

        BattleUIData.Instance().m_MapTime = 0;
        BattleUIData.Instance().m_ShowMapTime = false;
        m_ResultTime.transform.parent.gameObject.SetActive(false);
        isShowWin = false;
        isShowFail = false;
        m_Win.gameObject.SetActive(false);
        m_Fail.gameObject.SetActive(false);
        m_WinResult.gameObject.SetActive(false);
        m_WinEffect.gameObject.SetActive(false);
        m_WinEffect2.gameObject.SetActive(false);
        m_WinResultBG.gameObject.SetActive(false);
        m_Best.gameObject.SetActive(false);
        BattleManager.Instance().GetCurBattle().m_curAttackActor = null;
        BattleManager.Instance().GetCurBattle().m_curDefenderActor = null;
        EndSkip(true);
    }

    void OnEnable()
    {
        // The PVP, PVP2, RES_LOOT, OTHER_CITY and RECORD battle types share one profile. Types not
        // named here use the levelColorPal of the current battle's info.
        if (BattleManager.Instance().m_BattleType == BattleType.PVP || BattleManager.Instance().m_BattleType == BattleType.PVP2 || BattleManager.Instance().m_BattleType == BattleType.RES_LOOT || BattleManager.Instance().m_BattleType == BattleType.OTHER_CITY || BattleManager.Instance().m_BattleType == BattleType.RECORD)
        {
            QulitySetter.SetAmplifyColor("scenes/C_jingjichang01");
        }
        else if (BattleManager.Instance().m_BattleType == BattleType.TBC)
        {
            QulitySetter.SetAmplifyColor("scenes/C_kaichang01");
        }
        else if (BattleManager.Instance().m_BattleType == BattleType.BATTLEFIGHT)            // battlefield
        {
            QulitySetter.SetAmplifyColor("scenes/C_caoyuan01");
        }
        else
        {
            QulitySetter.SetAmplifyColor("scenes/" + DataManager.GetBattleInfo(ActorDataManager.CurBattleID).levelColorPal);
        }

        MainChatUI.s_ShowBattleInfo = false;
    }

    void OnDisable()
    {
        closeAllSkillShow();

        HidenSkill = false;
        ShowSkill = false;

        // All fourteen skill context entries are collapsed to zero scale rather than deactivated.
        for (int i = 0; i < 14; ++i)
        {
            m_SKillContexts[i].transform.localScale = Vector3.zero;
        }

        if (BatlleUISkill.s_LastSkill != null)
            BatlleUISkill.s_LastSkill.m_Icon.transform.localScale = Vector3.zero;

        m_SKills.SetActive(false);

        // Both skip flags are cleared together, so the next enable starts without skip state.
        BattleUIData.Instance().ClearFlag(BattleUIFlags.FLAG_SKIP | BattleUIFlags.FLAG_SKIP_BTN);
    }
}
