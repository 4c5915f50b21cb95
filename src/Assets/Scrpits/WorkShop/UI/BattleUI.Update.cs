/*
 * Drives the battle screen's UI every frame by polling one-shot requests that game code leaves on
 * the BattleUIData singleton, either as bits in two flag groups or as plain booleans, then acting
 * on each and clearing it. The blocks run in a fixed order. A flag raised by an earlier block
 * (INIT_BATTLE raising RESET_FIGHT_ITEMS and UBD_CHANGE_SPEED, UPDATE_FIGHT_QUEUE raising
 * TWEEN_FIGHT_QUEUE) is handled later in the same frame, while one raised by a later block (the
 * win sequence raising SHOW_DETAIL) waits a frame. After the flags, timer-driven animations
 * advance by Time.deltaTime: context and black-mask fades, counter tweens, skill bar scaling, the
 * star-by-star win sequence, the fail fade and the boss bars. Much of the state they share lives
 * in BattleUIData, BattleManager and Battle statics.
 */
using UnityEngine;
using System;

public partial class BattleUI : MonoBehaviour 
{
	/// <summary>
	/// Bit values for flag group 0. Every constant is a distinct power of two; the highest is bit
	/// 31, which in a signed int is int.MinValue. Values overlap with ExtraFlag's, so the GROUP
	/// passed with a constant must come from the same class.
	/// </summary>
	private static class MainFlag
	{
		/// <summary>
		/// Passed as the second argument of CheckFlag, SetFlag and ClearFlag to select this group.
		/// </summary>
		public const int GROUP = 0;

		public const int BUD_HIDE_CONTEXTS = 1;
		public const int BUD_UPDATE_SKILLS = 2;
		public const int BUD_SHOW_SKILLS = 8;
		public const int BUD_HIDE_SKILLS = 16;
		public const int BUD_ROUND_DIAMOND = 32;
		public const int BUD_ROUND_STAR_3 = 64;
		public const int BUD_ROUND_STAR_2 = 128;
		public const int BUD_BLACK_ON = 256;
		public const int BUD_BLACK_PING = 512;
		public const int BUD_ROUND_CHANGE = 1024;
		public const int BUD_SHOW_WIN = 2048;
		public const int BUD_SHOW_FAIL = 4096;
		public const int BUD_SHOW_ROUND = 8192;
		public const int BUD_SHOW_DETAIL = 32768;
		public const int BUD_OPEN_BOX = 131072;
		public const int BUD_INIT_BATTLE = 262144;
		public const int UBD_CHANGE_AUTO = 524288;
		public const int BUD_BLACK_OFF = 1048576;
		public const int BUD_BLACK_COME = 2097152;
		public const int BUD_UP_BATTLE_CONTEXT = 4194304;
		public const int BUD_SHOW_BATTLE_START = 8388608;
		public const int BUD_HIDE_BATTLE_START = 16777216;
		public const int BUD_NEED_SKIP = 33554432;
		public const int BUD_NO_NEED_SKIP = 67108864;
		public const int UBD_CHANGE_SPEED = 134217728;
		public const int BUD_SHOW_BATTLECONTROL = 268435456;
		public const int BUD_HIDE_BATTLECONTROL = 536870912;
		public const int BUD_ROUND_STAR = 1073741824;
		/// <summary>
		/// int.MinValue is the sign bit 0x80000000, so it is still a single bit like the other
		/// constants.
		/// </summary>
		public const int BUD_HIDE_TOP_NOW = int.MinValue;
	}

	/// <summary>
	/// Bit values for flag group 1, checked and cleared the same way as MainFlag.
	/// ExtraFlag.BUD_SHOW_BMOVEBAR and MainFlag.BUD_HIDE_CONTEXTS are both 1 and differ only in the
	/// group.
	/// </summary>
	private static class ExtraFlag
	{
		public const int GROUP = 1;

		public const int BUD_SHOW_BMOVEBAR = 1;
		public const int BUD_HIDE_BMOVEBAR = 2;
		public const int BUD_RESRESH_HPBAR = 4;
		public const int BUD_CHANGE_MOBAR = 16;
		public const int BUD_REFRESH_BUFF_ROUND = 32;
		public const int BUD_HIDE_FIGHT_HEADS = 64;
		public const int BUD_SHOW_FIGHT_HEADS = 128;
		public const int BUD_CLEAR_FIGHT_HEADS = 256;
		public const int BUD_SHOW_RECORD_START = 512;
		public const int BUD_SHOW_REAL_TIME_BATTLE_FLAG = 1024;
		public const int BUD_HIDE_REAL_TIME_BATTLE_FLAG = 2048;
		public const int UBD_SHOW_SHARE = 4096;
		public const int BUD_SHOW_MAP_TIME = 8192;
		public const int BUD_EXIT_TO_CITY = 16384;
		public const int BUD_SHOW_FAIL_RESULT = 32768;
		public const int BUD_SHOW_TUZAO = 131072;
		public const int BUD_REFRESH_DIANZAN = 262144;
		public const int BUD_UPDATE_FIGHT_QUEUE = 524288;
		public const int BUD_TWEEN_FIGHT_QUEUE = 1048576;
		public const int BUD_RESET_FIGHT_ITEMS = 2097152;
		public const int BUD_EXIT_INFINITE_TRAIL = 4194304;
		public const int BUD_SHOW_BATTLE = 8388608;
		public const int BUD_HIDE_BATTLE = 16777216;
	}

	/// <summary>
	/// Runs once per frame. Each flag block follows check, act, clear, so a request raised once is
	/// handled once. Two early returns, a pending guide and a round change with no battle name,
	/// skip everything after them and leave the later flags and animations for the next frame.
	/// </summary>
	void Update()
	{
		// UpdateSkip runs before the guide check, so it still runs on frames that the guide return
		// cuts short.
		UpdateSkip();

		// A pending guide request stops the rest of Update for this frame. The request is cleared
		// only once m_GuideShow exists, so until then every frame returns here and no flag below
		// is handled.
		if (BattleUIData.Instance().m_bShowGuide)
		{
			if (BattleUIData.Instance().m_GuideShow != null)
			{
				BattleUIData.Instance().m_GuideShow.Show(true);
				BattleUIData.Instance().m_bShowGuide = false;
			}
			return;
		}


		// MainChatUI raises this static as a one-shot. Each chat tween is reset to its beginning
		// so the slide-in replays before the latest chat line is shown.
		if (MainChatUI.s_ShowBattleInfo)
		{
			MainChatUI.s_ShowBattleInfo = false;
			m_MainUIChat.SetActive(true);
			
			for (int i = 0; i < m_chatTweens.Length; i++)
			{
				m_chatTweens[i].enabled = true ;
				m_chatTweens[i].ResetToBeginning() ;
			}
		
			MainChatUI.DisPlayMainUIChatInfo(m_ChatLabel, m_ChatVoice, m_chatBG) ;
		}

		// These two flags toggle m_BattleCamera: BUD_SHOW_BATTLE disables it and BUD_HIDE_BATTLE
		// enables it. If both are set in one frame, the hide block runs second and the camera ends
		// up enabled.
		if (BattleUIData.Instance().CheckFlag(ExtraFlag.BUD_SHOW_BATTLE, ExtraFlag.GROUP) == true)
		{
			m_BattleCamera.enabled = false;

			BattleUIData.Instance().ClearFlag(ExtraFlag.BUD_SHOW_BATTLE, ExtraFlag.GROUP);
		}

		if (BattleUIData.Instance().CheckFlag(ExtraFlag.BUD_HIDE_BATTLE, ExtraFlag.GROUP) == true)
		{
			m_BattleCamera.enabled = true;

			BattleUIData.Instance().ClearFlag(ExtraFlag.BUD_HIDE_BATTLE, ExtraFlag.GROUP);
		}

		// Cleared after RealExitGame returns, so the exit runs once per request.
		if (BattleUIData.Instance().m_ExitGame == true)
		{
			RealExitGame();

			BattleUIData.Instance().m_ExitGame = false;
		}
			

		// BottomLeftObject follows these two flags in reverse: the show flag hides it and the hide
		// flag shows it.
		if (BattleUIData.Instance().CheckFlag(ExtraFlag.BUD_SHOW_REAL_TIME_BATTLE_FLAG, ExtraFlag.GROUP) == true)
		{
			BottomLeftObject.gameObject.SetActive(false);
			BattleUIData.Instance().ClearFlag(ExtraFlag.BUD_SHOW_REAL_TIME_BATTLE_FLAG, ExtraFlag.GROUP);
		}

		if (BattleUIData.Instance().CheckFlag(ExtraFlag.BUD_HIDE_REAL_TIME_BATTLE_FLAG, ExtraFlag.GROUP) == true)
		{
			BottomLeftObject.gameObject.SetActive(true);
			BattleUIData.Instance().ClearFlag(ExtraFlag.BUD_HIDE_REAL_TIME_BATTLE_FLAG, ExtraFlag.GROUP);
		}

		if (BattleUIData.Instance().CheckFlag(ExtraFlag.UBD_SHOW_SHARE, ExtraFlag.GROUP) == true)
		{
			m_SharePanel.gameObject.SetActive(true);
			BattleUIData.Instance().ClearFlag(ExtraFlag.UBD_SHOW_SHARE, ExtraFlag.GROUP);
		}

		// Starts the context panel fade-in. The m_bShowContext block near the end of Update raises
		// alpha from 0 to 1 over m_MaxShowTime seconds.
		if (BattleUIData.Instance().CheckFlag(MainFlag.BUD_UPDATE_SKILLS, MainFlag.GROUP) == true)
		{
			m_Contexts.SetActive(true);
			m_CPanel.alpha = 0 ;
			m_bShowContext = true ;
			m_ShowTime = 0 ;
			m_MaxShowTime = 1.0f ;

			// CheckSkip runs after the context state is reset here, and again at the end of
			// INIT_BATTLE.
			CheckSkip();

			BattleUIData.Instance().ClearFlag(MainFlag.BUD_UPDATE_SKILLS, MainFlag.GROUP);
		}

		// Only one queued skill popup is shown per frame; the rest wait for later frames. The
		// popped entry goes back to m_SkillToShowPool after its name and position are copied into
		// a show slot.
		if (BattleUIData.Instance().m_SkillToShow.size > 0)
		{
			SKillToShow ssks = BattleUIData.Instance().m_SkillToShow.Pop();

			int nType = 0;

			// Picks one of six popup slots: base 0 for actor indices up to 5, base 3 above. Active
			// skills use the base slot; others use base+1, or base+2 when base+1 is in use. For
			// example, m_Index 8 with an inactive skill starts at 3, moves to 4, and lands on 5 if
			// slot 4 is busy.
			if (ssks.m_Index > 5)
				nType = 3;

			if (!ssks.m_isActive)
			{
				nType++;

				if (m_BattleSKillShows[nType].inUse == true)
					nType++;
			}

			// The chosen slot is reset even when it is in use, so a popup still showing in slot
			// base+2 is replaced by the newer one.
			m_BattleSKillShows[nType].Reset();
			m_BattleSKillShows[nType].SetTxt(ssks.m_Name);
			m_BattleSKillShows[nType].transform.position = ssks.m_Pos;
				
			BattleUIData.Instance().m_SkillToShowPool.Add(ssks);
		}


		// Starts the reverse fade. HidenWin runs at once, and the m_bHidenContext block later
		// fades m_CPanel out over one second and then deactivates m_Contexts.
		if (BattleUIData.Instance().CheckFlag(MainFlag.BUD_HIDE_CONTEXTS, MainFlag.GROUP) == true)
		{	
			m_bShowContext = false;
			m_bHidenContext = true;
			m_ShowTime = 0;
			m_MaxShowTime = 1.0f;

			HidenWin();

			BattleUIData.Instance().ClearFlag(MainFlag.BUD_HIDE_CONTEXTS, MainFlag.GROUP);
		}

		// Calls HidenNow on the top-right panel; the reward tweens further down use Hiden instead
		// when they finish.
		if (BattleUIData.Instance().CheckFlag(MainFlag.BUD_HIDE_TOP_NOW, MainFlag.GROUP))
		{
			m_TopRightUI.HidenNow();

			BattleUIData.Instance().ClearFlag(MainFlag.BUD_HIDE_TOP_NOW, MainFlag.GROUP);
		}


		// Lays out the top HUD at battle start. BATTLEFIGHT shows both combatants' icon, quality
		// frame, name and level from BattleFight statics and hides the round and reward widgets.
		// Other types show the battle counter, round and rewards instead.
		if (BattleUIData.Instance().CheckFlag(MainFlag.BUD_SHOW_BATTLE_START, MainFlag.GROUP) == true)
		{
			if (BattleManager.Instance().m_BattleType == BattleType.BATTLEFIGHT)
			{
				m_BattleCount.gameObject.SetActive(false);
				m_AutoLabel.SetActive(true);
				m_BCenter.SetActive(true);
				m_RoundObj.SetActive(false);
				TopRightObject.SetActive(true);
				m_Me.SetActive(false);
				m_Other.SetActive(false);
				m_RewardsObj.SetActive(false);

				m_FightQueue2.SetActive(true);

				m_MyBIcon.spriteName = BattleFight.s_MyIcon.ToString();
				m_MyBQ.spriteName = BattleFight.s_MyQulity.ToString();
				m_MyBName.text = BattleFight.s_MyName;
				m_MyBLevel.text = BattleFight.s_MyLevel.ToString();

				m_OtherBIcon.spriteName = BattleFight.s_OtherIcon.ToString();
				m_OtherBQ.spriteName = BattleFight.s_OtherQulity.ToString();
				m_OtherBName.text = BattleFight.s_OtherName;
				m_OtherBLvel.text = BattleFight.s_OtherLevel.ToString();
			}
			else
			{
				m_BCenter.SetActive(false);
				m_AutoLabel.SetActive(false);
				m_BattleCount.gameObject.SetActive(true);
				m_RoundObj.SetActive(true);
				m_RoundCenterObj.SetActive(false);
				m_RewardsObj.SetActive(true);
				// While the boss bar is active in the hierarchy, m_FightQueue2 is left in whatever
				// state it already has.
				if (!m_BossBar.activeInHierarchy)
				{
					m_FightQueue2.SetActive(true);
				}
				TopRightObject.SetActive(true);
				m_Me.SetActive(false);
				m_Other.SetActive(false);
			}

			BattleUIData.Instance().ClearFlag(MainFlag.BUD_SHOW_BATTLE_START, MainFlag.GROUP);
		}

		// Common layout for when the start banner goes away. PVP2 then overrides it to show the
		// opponent panel with its background and the PvpBattle statics.
		if (BattleUIData.Instance().CheckFlag(MainFlag.BUD_HIDE_BATTLE_START, MainFlag.GROUP) == true)
		{
			m_RoundObj.SetActive(true);
			m_RoundCenterObj.SetActive(false);
			m_FightQueue2.SetActive(true);
			m_RewardsObj.SetActive(true);
			m_BattleCount.gameObject.SetActive(false);
			TopRightObject.SetActive(false);
			m_Me.SetActive(false);
			m_Other.SetActive(false);
			m_BCenter.SetActive(false);

			if (BattleManager.Instance().m_BattleType == BattleType.PVP2)
			{
				m_BattleCount.gameObject.SetActive(false);
				TopRightObject.SetActive(true);
				m_Other.SetActive(true);
				m_Other.transform.FindChild("Bg").gameObject.SetActive(true);

				m_OtherIcon.spriteName = PvpBattle.s_OtherIcon.ToString();
				m_OtherQuality.spriteName = PvpBattle.s_OtherQulity.ToString();
				m_OtherName.text = PvpBattle.s_OtherName;
				m_OtherLvl.text = PvpBattle.s_OtherLvel.ToString();
			}

			BattleUIData.Instance().ClearFlag(MainFlag.BUD_HIDE_BATTLE_START, MainFlag.GROUP);
		}

		// Replay layout. Both record players come from ArenaUIData, both fight queues are hidden,
		// and the opponent's Bg child is turned off; the PVP2 layout turns it back on.
		if (BattleUIData.Instance().CheckFlag(ExtraFlag.BUD_SHOW_RECORD_START, ExtraFlag.GROUP) == true)
		{
			m_RoundObj.SetActive(false);
			m_RoundCenterObj.SetActive(true);
			m_BattleCount.gameObject.SetActive(false);
			TopRightObject.SetActive(true);
			m_RewardsObj.SetActive(false);
			m_FightQueue.SetActive(false);
			m_FightQueue2.SetActive(false);
			m_Me.SetActive(true);
			m_MeIcon.spriteName = ArenaUIData.Instance().m_RecordAttackPlayer.icon.ToString();
			m_MeQuality.spriteName = ArenaUIData.Instance().m_RecordAttackPlayer.quality.ToString();
			m_MeName.text = ArenaUIData.Instance().m_RecordAttackPlayer.name;
			m_MeLvl.text = ArenaUIData.Instance().m_RecordAttackPlayer.lvl.ToString();
			m_Other.SetActive(true);
			m_Other.transform.FindChild("Bg").gameObject.SetActive(false);
			m_OtherIcon.spriteName = ArenaUIData.Instance().m_RecordDefencePlayer.icon.ToString();
			m_OtherQuality.spriteName = ArenaUIData.Instance().m_RecordDefencePlayer.quality.ToString();
			m_OtherName.text = ArenaUIData.Instance().m_RecordDefencePlayer.name;
			m_OtherLvl.text = ArenaUIData.Instance().m_RecordDefencePlayer.lvl.ToString();

			BattleUIData.Instance().ClearFlag(ExtraFlag.BUD_SHOW_RECORD_START, ExtraFlag.GROUP);
		}

		// Resets the whole battle screen to its opening state. The flag is cleared partway
		// through, and BUD_RESET_FIGHT_ITEMS and UBD_CHANGE_SPEED are raised here. Both are
		// handled further down this same Update, so the fight items and the speed sprite are set
		// in this frame.
		if (BattleUIData.Instance().CheckFlag(MainFlag.BUD_INIT_BATTLE, MainFlag.GROUP))
		{
			m_MainUIChat.SetActive(false);
			BattleUIData.Instance().m_MapTime = 0;
			BattleUIData.Instance().m_ShowMapTime = false;
			m_ConfirmationUI.SetActive(false);
			m_ResultTime.transform.parent.gameObject.SetActive(false);
			m_Waiting.SetActive(false);
			m_Contexts.SetActive(false);
			m_bShowContext = false;
			m_bHidenContext = false;
			m_Win.gameObject.SetActive(false);
			m_Fail.gameObject.SetActive(false);
			m_Mark.gameObject.SetActive(false);
			m_Mark2.gameObject.SetActive(false);
			m_SceneText.gameObject.SetActive(false);
			m_WinResult.gameObject.SetActive(false);
			m_WinResultBG.gameObject.SetActive(false);
			m_DetailPanel.gameObject.SetActive(false);
			// Counters start at "0" because the ROUND_STAR_2 and ROUND_STAR_3 blocks int.Parse
			// these labels, so the labels must always hold integer text.
			m_Box.text = m_Diamond.text = "0";
			// Both reward items return under the parent of m_SelectPanel2, which is their resting
			// place. The pop tweens move them into m_SelectPanel2 itself while they play.
			m_DiamondItem.transform.parent = m_SelectPanel2.transform.parent;
			m_BoxItem.transform.parent = m_SelectPanel2.transform.parent;
			m_BExit.gameObject.SetActive(false);
			m_TuZao.gameObject.SetActive(false);
			m_TuZaoList.SetActive(false);
			m_TuZaoPanel.SetActive(false);
			m_BoxPanel.SetActive(false);

			// Wood drops use the fixed "money_3" sprite; any other battle shows the icon for
			// s_BattleGoldType.
			if (BattleManager.Instance().isDropWood())
				m_DiamondItem.GetComponent<UISprite>().spriteName = "money_3";
			else
				m_DiamondItem.GetComponent<UISprite>().spriteName = UtilTools.GetPriceIcon1ByType(BattleManager.s_BattleGoldType);

			// All four fight-head slots are reset, with true passed only for slot 0. The show and
			// hide blocks later use slots 0 to 2.
			for (int i = 0; i < 4; i++)
			{
				m_FightHeads[i].Init(i == 0);
			}

			m_FightQueue.SetActive(false);
			m_FightQueue2.SetActive(false);
			m_TopRightUI.Hiden();

			BattleUIData.Instance().ClearFlag(MainFlag.BUD_INIT_BATTLE, MainFlag.GROUP);
			BattleUIData.Instance().SetFlag(ExtraFlag.BUD_RESET_FIGHT_ITEMS, ExtraFlag.GROUP);

			m_Skip.SetActive(false);

			// Speed is forced per mode before UBD_CHANGE_SPEED is raised. PVP2 runs at 3 with only
			// the auto toggle and the exit button; BATTLEFIGHT runs at 5 with auto and speed
			// hidden; other types keep the stored speed with both buttons visible.
			if (BattleManager.Instance().m_BattleType == BattleType.PVP2)
			{
				Battle.s_FightSpeed = 3;
				m_Auto.SetActive(true);
				m_Speed.SetActive(false);
				m_BExit.SetActive(true);
			}
			else
			{
				if (BattleManager.Instance().m_BattleType == BattleType.BATTLEFIGHT)
					Battle.s_FightSpeed = 5;

				m_Auto.SetActive(BattleManager.Instance().m_BattleType != BattleType.BATTLEFIGHT);
				m_Speed.SetActive(BattleManager.Instance().m_BattleType != BattleType.BATTLEFIGHT);
			}

			// The like button appears only in replays, and not when the defending player's id is
			// 123.
			if (BattleManager.Instance().m_BattleType == BattleType.RECORD && ArenaUIData.Instance().m_RecordDefencePlayer.id != 123)
				m_DianZanB.SetActive(true);
			else
				m_DianZanB.SetActive(false);

			// Raised so that the UBD_CHANGE_SPEED block below applies Battle.s_FightSpeed and
			// updates its sprite in this same frame.
			BattleUIData.Instance().SetFlag(MainFlag.UBD_CHANGE_SPEED, MainFlag.GROUP);

			// These five battle types never show the settings button; a running guide also hides
			// it further down.
			if (BattleManager.Instance().m_BattleType == BattleType.PVP
			    || BattleManager.Instance().m_BattleType == BattleType.PVP2
			    || BattleManager.Instance().m_BattleType == BattleType.GUIDE
			    || BattleManager.Instance().m_BattleType == BattleType.BATTLEFIGHT
			    || BattleManager.Instance().m_BattleType == BattleType.FAKE_TYPE_1)
			{
				BattleSettingBtn.gameObject.SetActive(false);
			}
			else
			{
				BattleSettingBtn.gameObject.SetActive(true);
			}

			AutoQuan.gameObject.SetActive(false);

			// AutoQuan appears only in battles 10004 and 10005, and only when guide mark 30
			// reports a step other than -1.
			if (ActorDataManager.CurBattleID == 10004 || ActorDataManager.CurBattleID == 10005)
			{
				int step = GuideManager.sGuideMark.GetStep(30, false);

				if (step != -1)
					AutoQuan.gameObject.SetActive(true);
			}

			// BottomLeftObject visibility. Without a guide it is shown, except in GUIDE and
			// FAKE_TYPE_1 battles. Under Guide_NewGuide2 it is hidden for guide indices below 45
			// and from 56 to 78 and shown otherwise, so index 50 shows it and index 60 hides it.
			// Under Guide_NewGuide3 it is shown, and other guide types leave it as it was.
			if (!GuideManager.CheckGuideRuning())
			{
				BottomLeftObject.gameObject.SetActive(true);

				if (BattleManager.Instance().m_BattleType == BattleType.GUIDE || BattleManager.Instance().m_BattleType == BattleType.FAKE_TYPE_1)
					BottomLeftObject.gameObject.SetActive(false);
			}
			else
			{
				if (GuideManager.sGuideType == GuideType.Guide_NewGuide2)
				{
					int guideIndex = GuideManager.sGuideManager.mCurGuideIndex;

					if (guideIndex < 45 || (guideIndex > 55 && guideIndex < 79))
						BottomLeftObject.gameObject.SetActive(false);
					else
						BottomLeftObject.gameObject.SetActive(true);
				}
				else if (GuideManager.sGuideType == GuideType.Guide_NewGuide3)
				{
					BottomLeftObject.gameObject.SetActive(true);
				}

				BattleSettingBtn.gameObject.SetActive(false);
			}

			// SpeedQuan needs all four conditions: hero level below SPEED_QUAN_LVLIMIT, no guide
			// running, battle ID 10007 or higher, and sOnClickSpeed still false.
			if (HeroData.s_heroData.m_Level < HeroData.SPEED_QUAN_LVLIMIT && !GuideManager.CheckGuideRuning()
			    && ActorDataManager.CurBattleID >= 10007 && !sOnClickSpeed)
			{
				SpeedQuan.gameObject.SetActive(true);
			}
			else
			{
				SpeedQuan.gameObject.SetActive(false);
			}

			// Replays show the comment panel and raise BUD_SHOW_TUZAO, which the block near the
			// end of Update handles in this same frame.
			if (BattleManager.Instance().m_BattleType == BattleType.RECORD)
			{
				m_TuZao.gameObject.SetActive(true);
				BattleRecordManager.Instance().m_ShowTuZao = true;
				RefreshTuZao();
				BattleUIData.Instance().SetFlag(ExtraFlag.BUD_SHOW_TUZAO, ExtraFlag.GROUP);
			}

			if (m_BattleCamera != null)
				m_BattleCamera.enabled = true;

			CheckSkip();
		}

		// Auto state drives three widgets together: the sprite "auto" or "auto2", the text "on" or
		// "off", and a blue or gray color.
		if (BattleUIData.Instance().CheckFlag(MainFlag.UBD_CHANGE_AUTO, MainFlag.GROUP) == true)
		{
			m_AutoSetting.spriteName = (Battle.s_IsAuto == false) ? ("auto2") : ("auto");
			m_AutoOn.text = (Battle.s_IsAuto == false) ? ("off") : ("on");
			m_AutoOn.color = (Battle.s_IsAuto == false) ? Color.gray : _C_BLUE_;
			
			BattleUIData.Instance().ClearFlag(MainFlag.UBD_CHANGE_AUTO, MainFlag.GROUP);
		}

		// Battle.SetBattleSpeed runs first. The sprite name is the speed number itself, so a speed
		// of 3 shows sprite "3".
		if (BattleUIData.Instance().CheckFlag(MainFlag.UBD_CHANGE_SPEED, MainFlag.GROUP) == true)
		{
			Battle.SetBattleSpeed() ;
			m_SpeedValue.spriteName = Battle.s_FightSpeed.ToString();
			
			BattleUIData.Instance().ClearFlag(MainFlag.UBD_CHANGE_SPEED, MainFlag.GROUP);
		}

		// Rebuilds the skill bar for the current attacker without the scale-in animation. It then
		// selects slot 0 and passes 0 to NotifySkillSelected.
		if (BattleUIData.Instance().CheckFlag(MainFlag.BUD_UP_BATTLE_CONTEXT, MainFlag.GROUP))
		{
			BattleUIData.Instance().ClearFlag(MainFlag.BUD_UP_BATTLE_CONTEXT, MainFlag.GROUP);

			// The current battle's m_curAttackActor is used without a null check, so an attacker
			// must be set before this flag is raised.
			ActorControler actor = BattleManager.Instance().GetCurBattle().m_curAttackActor;


			ActorInfo aci = actor.m_Info;

			int n = aci.GetSkillCount();

			// All 14 slots are hidden first, so slots beyond the number of listed skills stay
			// hidden.
			for (int i = 0; i < 14; i++)
			{
				m_SKillContexts[i].gameObject.SetActive(false);
			}

			int index = 0;

			bool bSkip = false;

			for (int i = 0; i < n; i++)
			{
				SkillBase sb = aci.GetSkill(i);
				
				bool bNotSkill = false;

				// A skill is left out when it is deleted, when it is hidden and not force-shown,
				// or when it is a second or later active skill of special type Skip. Only the
				// first Skip skill is listed.
				if (sb.m_isDelted)
					bNotSkill = true;
				else if (sb.m_isHiden && !sb.m_forceShow)
					bNotSkill = true;
				else if (sb.GetDataType() == SkillBaseDataType.SKILL_PROTOTYPE_ACTIVE)
				{
					ActiveSkillData a_data = (ActiveSkillData)sb.m_Data;

					if (a_data.m_SpecialType == SkillSpecialType.Skip)
					{	
						if (!bSkip)
						{
							bSkip = true;
						}else{
							bNotSkill = true;
						}	
					}
				}

				if (!bNotSkill)
				{
					// Slots fill from 0 without gaps, while m_Index keeps the skill's position in
					// the actor's list. For skills [A, B deleted, C], the bar shows A in slot 0
					// with index 0 and C in slot 1 with index 2.
					m_SKillContexts[index].m_Skill = sb;

					m_SKillContexts[index].m_Index = i;

					m_SKillContexts[index].gameObject.SetActive(true);

					m_SKillContexts[index].RefreshCD();

					m_SKillContexts[index].RefreshAuto();

					m_SKillContexts[index].RefreshAutoEffect();

					m_SKillContexts[index].RefreshIcon();

					index++;
				}
			}

			// The selection always returns to slot 0 after a rebuild.
			m_SKillContexts[0].SetSelect();

			BattleManager.Instance().GetCurBattle().NotifySkillSelected(0);
		}

		// Uses the same list rules as the block above, plus the scale-in animation. ShowSkill
		// restarts m_SkillTime, and the ShowSkill block near the end scales the slots from 0 to 1
		// over MaxSkillTIme.
		if (BattleUIData.Instance().CheckFlag(MainFlag.BUD_SHOW_SKILLS, MainFlag.GROUP) == true)
		{
			HidenSkill = false;
			ShowSkill = true;
			m_SKills.SetActive(true);
			m_SkillTime = 0;

			BattleUIData.Instance().ClearFlag(MainFlag.BUD_SHOW_SKILLS, MainFlag.GROUP);

			ActorControler actor = BattleManager.Instance().GetCurBattle().m_curAttackActor;
			
			
			ActorInfo aci = actor.m_Info;
			
			for (int i = 0; i < 14; i++)
			{
				m_SKillContexts[i].gameObject.SetActive(false);
			}
			
			int index = 0;

			bool bSkip = false;
			
			for (int i = 0, n = aci.GetSkillCount(); i < n; i++)
			{
				SkillBase sb = aci.GetSkill(i);
				
				bool bNotSkill = false;

				if (sb.m_isDelted)
					bNotSkill = true;
				else if (sb.m_isHiden && !sb.m_forceShow)
					bNotSkill = true;
				else if (sb.GetDataType() == SkillBaseDataType.SKILL_PROTOTYPE_ACTIVE)
				{

					ActiveSkillData a_data = (ActiveSkillData)sb.m_Data;
					
					if (a_data.m_SpecialType == SkillSpecialType.Skip)
					{	
						if (!bSkip)
						{
							bSkip = true;
						}else{
							bNotSkill = true;
						}
					}
				}
				
				if (!bNotSkill)
				{
					m_SKillContexts[index].m_Skill = sb;
					
					m_SKillContexts[index].m_Index = i;
					
					m_SKillContexts[index].gameObject.SetActive(true);
					
					m_SKillContexts[index].RefreshCD();
					
					m_SKillContexts[index].RefreshAuto();

					m_SKillContexts[index].RefreshAutoEffect();

					m_SKillContexts[index].RefreshIcon();

					// Auto effects stay hidden while the bar scales in; the ShowSkill block calls
					// RefreshAutoEffect again when the animation ends.
					m_SKillContexts[index].m_AutoEffect.gameObject.SetActive(false);
					
					index++;
				}
			}
			
			m_SKillContexts[0].SetSelect();

			// Slot 0 starts as a normal skill icon; BUD_NEED_SKIP can switch it to the skip icon
			// later.
			m_SKillContexts[0].IsSkippSkill = false;
			
			m_SKillContexts[0].RefreshIcon();

			// m_Select is hidden during the scale-in and shown again when ShowSkill finishes.
			m_Select.gameObject.SetActive(false);
		}

		// The hide animation starts only if the skill bar is active in the hierarchy. The flag is
		// cleared either way, so a hide request made while the bar is hidden is dropped.
		if (BattleUIData.Instance().CheckFlag(MainFlag.BUD_HIDE_SKILLS, MainFlag.GROUP) == true)
		{
			if (m_SKills.gameObject.activeInHierarchy)
			{       
				// Any info panel of the last selected skill is closed before the bar shrinks.
				if (BatlleUISkill.s_LastSkill != null)
					BatlleUISkill.s_LastSkill.HidenInfo();

				HidenSkill = true;

				for (int i = 0; i < 14; i++)
				{
					m_SKillContexts[i].m_AutoEffect.gameObject.SetActive(false); 
				}

				m_SkillTime = 0;

				m_Select.gameObject.SetActive(false);
			}

			BattleUIData.Instance().ClearFlag(MainFlag.BUD_HIDE_SKILLS, MainFlag.GROUP);
		}
		
		// NEED_SKIP and NO_NEED_SKIP only flip slot 0's skip state and redraw its icon. If both
		// are set, NO_NEED_SKIP runs second and wins.
		if (BattleUIData.Instance().CheckFlag(MainFlag.BUD_NEED_SKIP, MainFlag.GROUP))
		{
			m_SKillContexts[0].IsSkippSkill = true;
			
			m_SKillContexts[0].RefreshIcon();

			BattleUIData.Instance().ClearFlag(MainFlag.BUD_NEED_SKIP, MainFlag.GROUP);
		}
		
		
		if (BattleUIData.Instance().CheckFlag(MainFlag.BUD_NO_NEED_SKIP, MainFlag.GROUP))
		{
			m_SKillContexts[0].IsSkippSkill = false;
			
			m_SKillContexts[0].RefreshIcon();

			BattleUIData.Instance().ClearFlag(MainFlag.BUD_NO_NEED_SKIP, MainFlag.GROUP);
		}

		// Shows the battle counter as the 1-based current battle over the total, so m_curBattle 0
		// out of 3 reads "1/3".
		if (BattleUIData.Instance().CheckFlag(MainFlag.BUD_SHOW_ROUND, MainFlag.GROUP) == true)
		{
			m_BattleCount.text = (BattleManager.Instance().m_curBattle + 1) + "/" + BattleManager.S_BattleCount;

			BattleUIData.Instance().ClearFlag(MainFlag.BUD_SHOW_ROUND, MainFlag.GROUP);
		}

		// SHOW_BATTLECONTROL shows both the auto and speed controls, while HIDE_BATTLECONTROL
		// hides only auto.
		if (BattleUIData.Instance().CheckFlag(MainFlag.BUD_SHOW_BATTLECONTROL, MainFlag.GROUP) == true)
		{
			m_Auto.SetActive(true);
			m_Speed.SetActive(true);
		
			BattleUIData.Instance().ClearFlag(MainFlag.BUD_SHOW_BATTLECONTROL, MainFlag.GROUP);
		}
		
		if (BattleUIData.Instance().CheckFlag(MainFlag.BUD_HIDE_BATTLECONTROL, MainFlag.GROUP) == true)
		{
			m_Auto.SetActive(false);
		
			BattleUIData.Instance().ClearFlag(MainFlag.BUD_HIDE_BATTLECONTROL, MainFlag.GROUP);
		}

		// The flag is cleared before the name check, so an empty CurBattleName drops the request
		// for good. The return then ends this whole Update, and every flag and animation below
		// waits a frame.
		if (BattleUIData.Instance().CheckFlag(MainFlag.BUD_ROUND_CHANGE, MainFlag.GROUP) == true)
		{
			BattleUIData.Instance().ClearFlag(MainFlag.BUD_ROUND_CHANGE, MainFlag.GROUP);

			if (String.IsNullOrEmpty(ActorDataManager.CurBattleName))
				return;

			// Starts the scene title tween run by isTweenTxt. The background starts 3000 wide and
			// 30 high, and the tween resizes it to 800 wide.
			isTweenTxt = true;

			m_SceneText.gameObject.SetActive(true);
			m_SceneTextTxt.alpha = 0;
			m_SceneTextTxt.transform.localScale = Vector3.one;

			m_SceneTextBG.SetDimensions(3000, 30);
			m_TweenSceneTxtTime = 0;
			m_SceneTextTxt.text = ActorDataManager.CurBattleName;

		}



		// m_BlackState runs the full-screen mask: 1 fades in, 2 holds black, 3 fades out, 4 holds
		// and then fades out slowly, and 0 is off. Each flag sets its state and restarts
		// m_BalckTime.
		if (BattleUIData.Instance().CheckFlag(MainFlag.BUD_BLACK_ON, MainFlag.GROUP) == true)
		{
			m_BlackState = 1;
			m_BalckTime = 0;

			BattleUIData.Instance().ClearFlag(MainFlag.BUD_BLACK_ON, MainFlag.GROUP);

			m_Mark.gameObject.SetActive(true);
			m_Mark.alpha = 0;

			m_BlackMaxTime = 1.0f;
		}
		if (BattleUIData.Instance().CheckFlag(MainFlag.BUD_BLACK_PING, MainFlag.GROUP) == true)
		{
			m_BlackState = 3;
			m_BalckTime = 0;
			BattleUIData.Instance().ClearFlag(MainFlag.BUD_BLACK_PING, MainFlag.GROUP);
			m_Mark.gameObject.SetActive(true);
			m_Mark.alpha = 1;
            // The fade-out duration scales with m_BlackModify; state 3 resets the modifier to 1.0
            // when it ends.
            m_BlackMaxTime = 1.0f * BattleUIData.Instance().m_BlackModify;

		}
		if (BattleUIData.Instance().CheckFlag(MainFlag.BUD_BLACK_COME, MainFlag.GROUP) == true)
		{
			m_BlackState = 4;
			m_BalckTime = 0;
            // State 4 keeps the mask fully black for 0.2 s and then fades it over m_BlackMaxTime.
            m_BlackMaxTime = 2.0f;
			BattleUIData.Instance().ClearFlag(MainFlag.BUD_BLACK_COME, MainFlag.GROUP);
			m_Mark.gameObject.SetActive(true);
			m_Mark.alpha = 1;
		}
		// Turns the mask off at once, cancelling any fade in progress.
		if (BattleUIData.Instance().CheckFlag(MainFlag.BUD_BLACK_OFF, MainFlag.GROUP) == true)
		{
			m_BlackState = 0;
			m_BalckTime = 0;
			BattleUIData.Instance().ClearFlag(MainFlag.BUD_BLACK_OFF, MainFlag.GROUP);
			m_Mark.gameObject.SetActive(false);
			m_Mark.alpha = 0;
		}

		// Snaps both reward counters to the Battle totals and ends any running reward tween. Each
		// item moves back to its resting parent at normal scale. SetActive is toggled off and on
		// after the reparent so the widget is re-enabled under its new parent.
		if (BattleUIData.Instance().CheckFlag(MainFlag.BUD_ROUND_STAR, MainFlag.GROUP) == true)
		{
			BattleUIData.Instance().ClearFlag(MainFlag.BUD_ROUND_STAR, MainFlag.GROUP);

			m_Diamond.text = Battle.s_BattleDiamond.ToString();

			isTweenDiamond = false;
			m_DiamondItem.transform.localScale = m_TweenTarget2 = Vector3.one;
			m_DiamondItem.transform.parent = m_SelectPanel2.transform.parent;
			m_DiamondItem.SetActive(false); 
			m_DiamondItem.SetActive(true);
			m_TweenTime2 = 0;

			m_Box.text = Battle.s_BattleBox.ToString();

			isTweenBox = false;
			m_BoxItem.transform.localScale = m_TweenTarget3 = Vector3.one;
			m_BoxItem.transform.parent = m_SelectPanel2.transform.parent;
			m_BoxItem.SetActive(false); 
			m_BoxItem.SetActive(true);
			m_TweenTime3 = 0;
		}

		// Both round labels show s_LastRondTime now. isTweenRound then counts them up to
		// s_BattleRoundTime while scaling the label from 1.2 back to 1.
		if (BattleUIData.Instance().CheckFlag(MainFlag.BUD_ROUND_DIAMOND, MainFlag.GROUP) == true)
		{
			m_Btime.text = m_CurRound.text = GetRoundTimeTxt(Battle.s_LastRondTime) ;

			BattleUIData.Instance().ClearFlag(MainFlag.BUD_ROUND_DIAMOND, MainFlag.GROUP);

			isTweenRound = true;
			m_TweenTarget = Vector3.one * 1.2f;
			m_TweenTime1 = 0;

		}


		// Begins a diamond pop. The count shown now becomes the tween's start, the item moves
		// under m_SelectPanel2 at 1.5 scale, and the isTweenDiamond block counts to
		// Battle.s_BattleDiamond and shrinks it back.
		if (BattleUIData.Instance().CheckFlag(MainFlag.BUD_ROUND_STAR_2, MainFlag.GROUP) == true)
		{
			m_TopRightUI.Show();
			// int.Parse reads the label, so it must hold plain integer text; INIT_BATTLE and
			// ROUND_STAR keep it that way.
			m_curDiamondCount = int.Parse(m_Diamond.text);
			BattleUIData.Instance().ClearFlag(MainFlag.BUD_ROUND_STAR_2, MainFlag.GROUP);

			isTweenDiamond = true;
			m_DiamondItem.transform.localScale = m_TweenTarget2 = Vector3.one * 1.5f;
			m_DiamondItem.transform.parent = m_SelectPanel2.transform;
			m_DiamondItem.SetActive(false); 
			m_DiamondItem.SetActive(true);
			m_TweenTime2 = 0;

			TopRightObject.gameObject.SetActive(true);
		}

		// Same pop as the diamond block, for the box count and m_BoxItem, driven by the isTweenBox
		// block.
		if (BattleUIData.Instance().CheckFlag(MainFlag.BUD_ROUND_STAR_3, MainFlag.GROUP) == true)
		{
			m_TopRightUI.Show();
			m_curBoxCount = int.Parse(m_Box.text);
			BattleUIData.Instance().ClearFlag(MainFlag.BUD_ROUND_STAR_3, MainFlag.GROUP);

			isTweenBox = true;
			m_BoxItem.transform.localScale = m_TweenTarget3 = Vector3.one * 1.5f;
			m_BoxItem.transform.parent = m_SelectPanel2.transform;
			m_BoxItem.SetActive(false); 
			m_BoxItem.SetActive(true);
			m_TweenTime3 = 0;

			TopRightObject.gameObject.SetActive(true);
		}




		// Opens the boss bar with both values at 0. The bShowBossBar block fills HP to 1 and the
		// move bar to m_DestBar over Max_BossBarTime. BattleUIData.m_Boss must be set before this
		// flag, because its level is read here.
		if (BattleUIData.Instance().CheckFlag(ExtraFlag.BUD_SHOW_BMOVEBAR, ExtraFlag.GROUP) == true) // boss行动条
		{
			m_BossBar.gameObject.SetActive(true);
			m_BossMoveBar.value = 0 ;
			m_HpBar.value = 0 ;
			m_HpBarFg.spriteName = "Blood1" ;
			m_HpBarBg.spriteName = "Blood2" ;
            m_HpBarBg.gameObject.SetActive(true) ;
			bShowBossBar = true ;
			showBossBarTime = 0 ;
			BattleUIData.Instance().InitBossMoveBar();
			m_BossLevel.text = BattleUIData.Instance().m_Boss.m_Info.GetLevel().ToString();
			BattleUIData.Instance().ClearFlag(ExtraFlag.BUD_SHOW_BMOVEBAR, ExtraFlag.GROUP);
		}
		if (BattleUIData.Instance().CheckFlag(ExtraFlag.BUD_HIDE_BMOVEBAR, ExtraFlag.GROUP) == true)
		{
			m_BossBar.gameObject.SetActive(false);
			BattleUIData.Instance().ClearFlag(ExtraFlag.BUD_HIDE_BMOVEBAR, ExtraFlag.GROUP);	
		}
		// Starts an HP change from the value currently drawn. m_SrcHpBar takes m_CurHpBar, and the
		// bRefreshHpBar block moves it to m_DestHpBar over Max_HpBarTime.
		if (BattleUIData.Instance().CheckFlag(ExtraFlag.BUD_RESRESH_HPBAR, ExtraFlag.GROUP) == true) // 血条 boss
		{
			BattleUIData.Instance().m_SrcHpBar = BattleUIData.Instance().m_CurHpBar ;
			bRefreshHpBar = true ;
			HpBarState = 0 ;
			showHpBarTime = 0 ;
			BattleUIData.Instance().ClearFlag(ExtraFlag.BUD_RESRESH_HPBAR, ExtraFlag.GROUP);	
		}
		// Restarts the move-bar countdown at BAR_CHANGE_TIME. The m_MoveBarChanged block lerps
		// from m_CurBar to m_DestBar as it counts down.
		if (BattleUIData.Instance().CheckFlag(ExtraFlag.BUD_CHANGE_MOBAR, ExtraFlag.GROUP) == true) // 动画行动条的通知
		{	
			m_MoveBarChanged = true ;
			m_MoveBarTime = BAR_CHANGE_TIME ;
			BattleUIData.Instance().ClearFlag(ExtraFlag.BUD_CHANGE_MOBAR, ExtraFlag.GROUP);	
		}

		if (BattleUIData.Instance().CheckFlag(ExtraFlag.BUD_REFRESH_BUFF_ROUND, ExtraFlag.GROUP) == true)
		{
			RefreshBuffs() ;
			BattleUIData.Instance().ClearFlag(ExtraFlag.BUD_REFRESH_BUFF_ROUND, ExtraFlag.GROUP);
		}

		// Shows up to three upcoming actors from Battle.s_FightQueue. Indices 6 and above get the
		// red frame and others the green one. The delay grows 0.02 s per slot, and slots past the
		// end of the queue are disabled.
		if (BattleUIData.Instance().CheckFlag(ExtraFlag.BUD_SHOW_FIGHT_HEADS, ExtraFlag.GROUP))
		{
			for (int i = 0; i < 3; i++)
			{
				if (i < Battle.s_FightQueue.Count)
				{
					m_FightHeads[i].m_Icon.spriteName = Battle.s_FightQueue[i].m_Info.m_ShowIcon.ToString();

					if (Battle.s_FightQueue[i].m_Index >= 6)
						m_FightHeads[i].m_BG.spriteName = "RedKuang";
					else
						m_FightHeads[i].m_BG.spriteName = "GreenKuang";

					m_FightHeads[i].Show(i * 0.02f);
				}
				else
				{
					m_FightHeads[i].Disable();
				}
			}

			BattleUIData.Instance().ClearFlag(ExtraFlag.BUD_SHOW_FIGHT_HEADS, ExtraFlag.GROUP);
		}

		// Returns all 12 turn-order items to the start of their row, hidden, with the attacker
		// mark cleared. Items 0 to 5 use row y 22 and items 6 to 11 use row y -12, and Show is
		// called with the full rate of 1.0.
		if (BattleUIData.Instance().CheckFlag(ExtraFlag.BUD_RESET_FIGHT_ITEMS, ExtraFlag.GROUP))
		{
			m_FightNow.SetActive(false);

			for (int i = 0; i < 12; i++)
			{
				m_FightItems[i].gameObject.SetActive(false);

				if (i <= 5)
					m_FightItems[i].m_CurPos = new Vector3(0, 22, 0);
				else
					m_FightItems[i].m_CurPos = new Vector3(0, -12, 0);

				m_FightItems[i].Show(1.0f);
				m_FightItems[i].m_IsAttacker = false;
			}

			BattleUIData.Instance().ClearFlag(ExtraFlag.BUD_RESET_FIGHT_ITEMS, ExtraFlag.GROUP);
		}

		// Recomputes every turn-order item from its actor's m_MoveBar3 and arms the slide tween
		// for the frames that follow.
		if (BattleUIData.Instance().CheckFlag(ExtraFlag.BUD_UPDATE_FIGHT_QUEUE, ExtraFlag.GROUP))
		{
			// If the previous slide has not finished, it is completed first. The last attacker
			// goes back to x 0 of its row and each shown item gets Show(1.0f), so the new slide
			// starts from settled positions.
			if (BattleUIData.Instance().CheckFlag(ExtraFlag.BUD_TWEEN_FIGHT_QUEUE, ExtraFlag.GROUP))
			{
				BattleUIData.Instance().ClearFlag(ExtraFlag.BUD_TWEEN_FIGHT_QUEUE, ExtraFlag.GROUP);

				for (int i = 0; i < 12; i++)
				{
					if (m_FightItems[i].isShow)
					{
						if (m_FightItems[i].m_IsAttacker)
						{
							if (i <= 5)
								m_FightItems[i].m_CurPos = new Vector3(0, 22, 0);
							else
								m_FightItems[i].m_CurPos = new Vector3(0, -12, 0);

							m_FightItems[i].m_IsAttacker = false;
						}

						m_FightItems[i].Show(1.0f);
					}
				}
			}

			for (int i = 0; i < 12; i++)
			{
				// The current battle must return an actor for each index from 0 to 11, because the
				// result is used without a null check.
				ActorControler actor = BattleManager.Instance().GetCurBattle().GetActorByIndex(i);

				if (actor.IsActorAlive(true))
				{
					m_FightItems[i].gameObject.SetActive(true);
					m_FightItems[i].m_Icon.spriteName = actor.m_Info.m_ShowIcon.ToString();
					// m_LastPos keeps the position from the previous update before m_CurPos is
					// recomputed below.
					m_FightItems[i].m_LastPos = m_FightItems[i].m_CurPos;
					m_FightItems[i].isShow = true;
					m_FightItems[i]._SameIndex = -1;

					// Maps m_MoveBar3 from the range 25..100 onto 0..285 along the row: bar =
					// (m_MoveBar3 - 25) * 100 / 75, clamped at 0 from below, then x = bar * 2.85.
					// For m_MoveBar3 62.5 this gives bar 50 and x 142.5. Any value at or below 25
					// sits at x 0.
					float bar = actor.m_Info.m_MoveBar3 - 25f;
					bar = bar * 100f / 75f;

					if (actor == BattleManager.Instance().GetCurBattle().m_curAttackActor)
						m_FightItems[i].m_IsAttacker = true;
					else
						m_FightItems[i].m_IsAttacker = false;

					if (bar < 0)
						bar = 0;

					float x = bar * 0.01f * 285f;

					if (i <= 5)
						m_FightItems[i].m_CurPos = new Vector3(x, 22, 0);
					else
						m_FightItems[i].m_CurPos = new Vector3(x, -12, 0);
				}
				else
				{
					m_FightItems[i].gameObject.SetActive(false);
					m_FightItems[i].isShow = false;
				}
			}

			m_FightNow.SetActive(false);

			BattleUIData.Instance().ClearFlag(ExtraFlag.BUD_UPDATE_FIGHT_QUEUE, ExtraFlag.GROUP);
			// Raising the tween flag here means the tween block just below runs in this same
			// frame, with m_FightQTime starting at 0.
			BattleUIData.Instance().SetFlag(ExtraFlag.BUD_TWEEN_FIGHT_QUEUE, ExtraFlag.GROUP);

			m_FightQTime = 0;
		}

		// Slides the items for 0.3 s, passing rate = elapsed / 0.3, capped at 1, to each item's
		// Show. On the first frame past 0.3 s it finishes the slide, moves the attacker into
		// m_FightNow, spreads out overlapping items and clears the flag.
		if (BattleUIData.Instance().CheckFlag(ExtraFlag.BUD_TWEEN_FIGHT_QUEUE, ExtraFlag.GROUP))
		{
			m_FightQTime += Time.deltaTime;

			float rate = m_FightQTime / 0.3f;

			if (rate > 1.0f)
				rate = 1.0f;

			if (m_FightQTime > 0.3f)
			{
				for (int i = 0; i < 12; i++)
				{
					m_FightItems[i].Show(rate);
				}

				if (BattleManager.Instance().GetCurBattle().m_curAttackActor != null)
				{
					ActorControler attacker = BattleManager.Instance().GetCurBattle().m_curAttackActor;

					m_FightNow.transform.FindChild("Icon").GetComponent<UISprite>().spriteName = attacker.m_Info.m_ShowIcon.ToString();

					// The attacker's row item is hidden and parked at x 0 of its row. m_FightNow
					// shows the attacker's icon with a red frame for index 6 and up or green
					// otherwise, and restarts its scale tween.
					int index = attacker.m_Index;

					if (index >= 6)
						m_FightNow.transform.FindChild("Qulity").GetComponent<UISprite>().spriteName = "RedKuang";
					else
						m_FightNow.transform.FindChild("Qulity").GetComponent<UISprite>().spriteName = "GreenKuang";

					m_FightItems[index].gameObject.SetActive(false);

					if (index <= 5)
						m_FightItems[index].m_CurPos = new Vector3(0, 22, 0);
					else
						m_FightItems[index].m_CurPos = new Vector3(0, -12, 0);

					m_FightNow.SetActive(true);
					m_FightItems[index].isShow = false;

					m_FightNowScale.enabled = true;
					m_FightNowScale.ResetToBeginning();
				}

				BattleUIData.Instance().ClearFlag(ExtraFlag.BUD_TWEEN_FIGHT_QUEUE, ExtraFlag.GROUP);

				// Items in the top row that share the same m_CurPos are fanned out 15 units apart.
				// Unity's Vector3 == is approximate, so nearly equal positions count as equal.
				// With three stacked items, _SameIndex becomes 0, 1 and 2, same is 2, and (same -
				// 1 - index) * 15 gives offsets of +15, 0 and -15. Later passes over the second
				// and third items reach the same offsets because _SameIndex is reset to -1.
				for (int i = 0; i < 6; i++)
				{
					int same = 0;

					if (!m_FightItems[i].isShow)
						continue;

					for (int j = i + 1; j < 6; j++)
					{
						if (m_FightItems[j].isShow && m_FightItems[j]._SameIndex == -1 && m_FightItems[j].m_CurPos == m_FightItems[i].m_CurPos)
						{
							m_FightItems[j]._SameIndex = same + 1;
							same++;
						}
					}

					if (same > 0)
					{
						m_FightItems[i]._SameIndex = 0;

						for (int j = i; j < 6; j++)
						{
							if (m_FightItems[j]._SameIndex >= 0)
							{
								float x = m_FightItems[j].m_CurPos.x;
								x += (same - 1 - m_FightItems[j]._SameIndex) * 15f;
								m_FightItems[j].transform.localPosition = new Vector3(x, 22, 0);
								m_FightItems[j]._SameIndex = -1;
							}
						}
					}
				}

				// Same fan-out for the bottom row, items 6 to 11, placed at y -12.
				for (int i = 6; i < 12; i++)
				{
					int same = 0;

					if (!m_FightItems[i].isShow)
						continue;

					for (int j = i + 1; j < 12; j++)
					{
						if (m_FightItems[j].isShow && m_FightItems[j]._SameIndex == -1 && m_FightItems[j].m_CurPos == m_FightItems[i].m_CurPos)
						{
							m_FightItems[j]._SameIndex = same + 1;
							same++;
						}
					}

					if (same > 0)
					{
						m_FightItems[i]._SameIndex = 0;

						for (int j = i; j < 12; j++)
						{
							if (m_FightItems[j]._SameIndex >= 0)
							{
								float x = m_FightItems[j].m_CurPos.x;
								x += (same - 1 - m_FightItems[j]._SameIndex) * 15f;
								m_FightItems[j].transform.localPosition = new Vector3(x, -12, 0);
								m_FightItems[j]._SameIndex = -1;
							}
						}
					}
				}
			}
			else
			{
				for (int i = 0; i < 12; i++)
				{
					m_FightItems[i].Show(rate);
				}
			}
		}

		// Hides the visible heads one after another, with a 0.1 s delay per slot. The second
		// argument is true only for the last visible head, which is index Count - 1, or slot 2
		// when three or more actors are queued.
		if (BattleUIData.Instance().CheckFlag(ExtraFlag.BUD_HIDE_FIGHT_HEADS, ExtraFlag.GROUP))
		{
			for (int i = 0; i < 3; i++)
			{
				if (i < Battle.s_FightQueue.Count)
					m_FightHeads[i].Hiden(i * 0.1f, i == Battle.s_FightQueue.Count - 1 || i == 2);
				else
					m_FightHeads[i].Disable();
			}

			BattleUIData.Instance().ClearFlag(ExtraFlag.BUD_HIDE_FIGHT_HEADS, ExtraFlag.GROUP);
		}

		// Disables all four head slots at once, including slot 3, which the show and hide blocks
		// never touch.
		if (BattleUIData.Instance().CheckFlag(ExtraFlag.BUD_CLEAR_FIGHT_HEADS, ExtraFlag.GROUP))
		{
			BattleUIData.Instance().ClearFlag(ExtraFlag.BUD_CLEAR_FIGHT_HEADS, ExtraFlag.GROUP);

			for (int i = 0; i < 4; i++)
			{
				m_FightHeads[i].Disable();
			}
		}

		// Starts the map-battle countdown at PRE_STAR_SCALE seconds; the BATTLEFIGHT block at the
		// end of Update counts it down.
		if (BattleUIData.Instance().CheckFlag(ExtraFlag.BUD_SHOW_MAP_TIME, ExtraFlag.GROUP))
		{
			BattleUIData.Instance().ClearFlag(ExtraFlag.BUD_SHOW_MAP_TIME, ExtraFlag.GROUP);

			BattleUIData.Instance().m_MapTime = PRE_STAR_SCALE;
			BattleUIData.Instance().m_ShowMapTime = true;
			m_ResultTime.transform.parent.gameObject.SetActive(true);
		}

		// Marks the exit as going to the city and closes the win panel through HidenWin.
		if (BattleUIData.Instance().CheckFlag(ExtraFlag.BUD_EXIT_TO_CITY, ExtraFlag.GROUP))
		{
			BattleManager.s_ExitGame = ExitType.City;
			HidenWin();
			BattleUIData.Instance().ClearFlag(ExtraFlag.BUD_EXIT_TO_CITY, ExtraFlag.GROUP);
		}

		// Opens the two-box reward panel with both boxes closed and their m_Box1C and m_Box2C
		// enabled. Both fee labels are filled with m_OpenBoxFee but hidden, and the exit button
		// stays hidden until a box is opened.
		if (BattleUIData.Instance().CheckFlag(MainFlag.BUD_SHOW_DETAIL, MainFlag.GROUP))
		{
			m_BoxPanel.SetActive(true);
			m_BoxExit.SetActive(false);

			// MakePixelPerfect runs after each sprite swap so the widget takes the new sprite's
			// native size.
			UISprite boxSprite = m_Box1.transform.FindChild("Background").GetComponent<UISprite>();
			boxSprite.spriteName = "BigBox";
			boxSprite.MakePixelPerfect();
			m_Box1C.enabled = true;

			boxSprite = m_Box2.transform.FindChild("Background").GetComponent<UISprite>();
			boxSprite.spriteName = "BigBox";
			boxSprite.MakePixelPerfect();
			m_Box2C.enabled = true;

			m_BoxDiamond1.text = TeamUIData.Instance().m_OpenBoxFee.ToString();
			m_BoxDiamond1.gameObject.SetActive(false);
			m_BoxDiamond2.text = TeamUIData.Instance().m_OpenBoxFee.ToString();
			m_BoxDiamond2.gameObject.SetActive(false);

			if (m_BoxTween != null)
			{
				m_BoxTween.ResetToBeginning();
				m_BoxTween.enabled = true;
			}

			BattleUIData.Instance().ClearFlag(MainFlag.BUD_SHOW_DETAIL, MainFlag.GROUP);
		}

		// Shows the opened sprite on box 1 when m_OpenedBoxIndex is 0, otherwise on box 2, and
		// disables that box's m_Box1C or m_Box2C. When m_OpenBoxCount is 1, the other box's fee
		// label appears, so opening box 2 first reveals m_BoxDiamond1.
		if (BattleUIData.Instance().CheckFlag(MainFlag.BUD_OPEN_BOX, MainFlag.GROUP))
		{
			m_BoxExit.SetActive(true);

			if (TeamUIData.Instance().m_OpenedBoxIndex == 0)
			{
				m_Box1.transform.FindChild("Background").GetComponent<UISprite>().spriteName = "BigBox_Open";
				m_Box1.transform.FindChild("Background").GetComponent<UISprite>().MakePixelPerfect();
				m_Box1C.enabled = false;

				if (TeamUIData.Instance().m_OpenBoxCount == 1)
					m_BoxDiamond2.gameObject.SetActive(true);
			}
			else
			{
				m_Box2.transform.FindChild("Background").GetComponent<UISprite>().spriteName = "BigBox_Open";
				m_Box2.transform.FindChild("Background").GetComponent<UISprite>().MakePixelPerfect();
				m_Box2C.enabled = false;

				if (TeamUIData.Instance().m_OpenBoxCount == 1)
					m_BoxDiamond1.gameObject.SetActive(true);
			}

			BattleUIData.Instance().ClearFlag(MainFlag.BUD_OPEN_BOX, MainFlag.GROUP);
		}

		// Sets up the win screen in one frame and starts the isShowWin step machine near the end
		// of Update. The stars and star effects start hidden, and the machine reveals them one by
		// one.
		if (BattleUIData.Instance().CheckFlag(MainFlag.BUD_SHOW_WIN, MainFlag.GROUP))
		{
			// SendFightOver is called as soon as the win flag is seen, before any of the UI
			// changes.
			GameManager.SendFightOver();

			m_Contexts.SetActive(true);
			m_Win.gameObject.SetActive(true);

			m_Stars[0].gameObject.SetActive(false);
			m_Stars[1].gameObject.SetActive(false);
			m_Stars[2].gameObject.SetActive(false);

			m_StarEffects[0].SetActive(false);
			m_StarEffects[1].SetActive(false);
			m_StarEffects[2].SetActive(false);

			BattleUIData.Instance().ClearFlag(MainFlag.BUD_SHOW_WIN, MainFlag.GROUP);

			// The time scale goes back to 1 before the result animations, which advance by
			// Time.deltaTime.
			UtilTools.SetTimeScale(1.0f);

			// isShowWin and isShowFail are set opposite each other, so only the win sequence runs.
			isShowWin = true;
			m_FightQueue2.SetActive(false);
			m_ConfirmationUI.SetActive(false);
			BattleSettingBtn.gameObject.SetActive(false);
			m_WinEffect.gameObject.SetActive(false);
			m_WinResultBG.SetActive(true);
			m_WinEffect.transform.localScale = Vector3.one;
			m_WinResult.SetActive(false);
			m_WinEffect2.gameObject.SetActive(false);
			isShowFail = false;

			m_WinTime = 0;
			m_WinStep = 0;
			m_WinTimeMax = FLYTIME;
			m_Win.transform.localScale = Vector3.one;

			// s_ExpType 2 uses the m_ExpTitle sprite and a "+" prefix. Any other type shows
			// m_ExpTitle2 with the price icon for that type and a plain number.
			if (BattleManager.s_ExpType == 2)
			{
				m_ExpTitle.gameObject.SetActive(true);
				m_ExpTitle2.gameObject.SetActive(false);
			}
			else
			{
				m_ExpTitle.gameObject.SetActive(false);
				m_ExpTitle2.gameObject.SetActive(true);
				m_ExpTitle2.spriteName = UtilTools.GetPriceIcon1ByType(BattleManager.s_ExpType);
			}

			m_Money.SetActive(true);
			m_MoneyLabel.gameObject.SetActive(true);
			m_Money.GetComponent<UISprite>().spriteName = UtilTools.GetPriceIcon1ByType(BattleManager.s_BattleGoldType);

			// Wood drops only swap the money icon. RECORD, UNION_RAID and TEAM_FIGHT hide the
			// level and exp widgets. Other types show them, except BATTLEFIGHT, which hides the
			// exp parts again.
			if (BattleManager.Instance().isDropWood())
			{
				m_Money.GetComponent<UISprite>().spriteName = "money_3";
			}
			else if (BattleManager.Instance().m_BattleType == BattleType.RECORD
			         || BattleManager.Instance().m_BattleType == BattleType.UNION_RAID
			         || BattleManager.Instance().m_BattleType == BattleType.TEAM_FIGHT)
			{
				m_LevelLabel.gameObject.SetActive(false);
				m_LevelObj.gameObject.SetActive(false);
				m_ExpLabel.gameObject.SetActive(false);
				m_ExpTitle.gameObject.SetActive(false);
				m_ExpTitle2.gameObject.SetActive(false);
			}
			else
			{
				m_LevelLabel.gameObject.SetActive(true);
				m_LevelObj.gameObject.SetActive(true);
				m_ExpLabel.gameObject.SetActive(true);

				if (BattleManager.Instance().m_BattleType == BattleType.BATTLEFIGHT)
				{
					m_ExpLabel.gameObject.SetActive(false);
					m_ExpTitle.gameObject.SetActive(false);
					m_ExpTitle2.gameObject.SetActive(false);
				}
			}

			if (BattleManager.s_ExpType == 2)
				m_ExpLabel.text = "+" + BattleManager.s_BattleExp;
			else
				m_ExpLabel.text = BattleManager.s_BattleExp.ToString();

			// Each battle type switches the result sub-panels on or off. NORMAL also asks
			// GuideManager whether a guide should start for this battle.
			if (BattleManager.Instance().m_BattleType == BattleType.NORMAL)
			{
				m_WinNormal.SetActive(true);
				m_WinItemParent.SetActive(true);
				m_WinResLootOri.SetActive(false);
				m_WinArena.SetActive(false);
				m_WinResLoot.SetActive(false);
				m_WinRecord.SetActive(false);
				m_WinMapBoss.SetActive(false);
				m_WinHeroTrial.SetActive(false);
				m_WinWorldTree.SetActive(false);
				m_WinOtherCity.SetActive(false);
				m_WinRaidGlyph.SetActive(false);
				m_WinInfiniteTrail.SetActive(false);
				m_WinUnionRaid.SetActive(false);

				GuideManager.CheckGuideStart(ActorDataManager.CurBattleID, true);
			}
			else if (BattleManager.Instance().m_BattleType == BattleType.PVP
			         || BattleManager.Instance().m_BattleType == BattleType.PVP2
			         || BattleManager.Instance().m_BattleType == BattleType.BATTLEFIGHT
			         || BattleManager.Instance().m_BattleType == BattleType.TEAM_FIGHT)
			{
				m_WinNormal.SetActive(false);
				m_WinArena.SetActive(true);
				m_WinResLoot.SetActive(false);
				m_WinRecord.SetActive(false);
				m_WinItemParent.SetActive(false);
				m_WinResLootOri.SetActive(false);
				m_WinMapBoss.SetActive(false);
				m_WinHeroTrial.SetActive(false);
				m_WinWorldTree.SetActive(false);
				m_WinOtherCity.SetActive(false);
				m_WinRaidGlyph.SetActive(false);
				m_WinInfiniteTrail.SetActive(false);
				m_WinUnionRaid.SetActive(false);

				// The share button is shown for PVP, PVP2 and TEAM_FIGHT here, but TEAM_FIGHT then
				// hides both the arena panel and the share button.
				m_WinArenaShare.SetActive(BattleManager.Instance().m_BattleType != BattleType.BATTLEFIGHT);

				if (BattleManager.Instance().m_BattleType == BattleType.TEAM_FIGHT)
				{
					m_WinArena.SetActive(false);
					m_WinArenaShare.SetActive(false);
				}

				// The same finish button gets a handler per type: PVP2, BATTLEFIGHT, or the arena
				// handler for PVP and TEAM_FIGHT. Assigning onClick replaces any handler set by an
				// earlier win.
				UIEventListener listener = UIEventListener.Get(m_WinArenaFinish);

				if (BattleManager.Instance().m_BattleType == BattleType.PVP2)
					listener.onClick = OnClickPvp2Finish;
				else if (BattleManager.Instance().m_BattleType == BattleType.BATTLEFIGHT)
					listener.onClick = OnClickMapBattleFinish;
				else
					listener.onClick = OnClickArenaFinish;

				// Guide 26 opens after a PVP win only while guide mark 27 reports step 0.
				if (BattleManager.Instance().m_BattleType == BattleType.PVP && GuideManager.sGuideMark.GetStep(27, false) == 0)
					GuideManager.SetGuideOpen(GuideType.Guide_NewGuide26, null);
			}
			else if (BattleManager.Instance().m_BattleType == BattleType.RES_LOOT)
			{
				m_WinNormal.SetActive(false);
				m_WinArena.SetActive(false);
				m_WinMapBoss.SetActive(false);
				m_WinRecord.SetActive(false);
				m_WinResLootOri.SetActive(false);
				m_WinResLoot.SetActive(false);
				m_WinHeroTrial.SetActive(false);
				m_WinItemParent.SetActive(false);
				m_WinWorldTree.SetActive(false);
				m_WinOtherCity.SetActive(false);
				m_WinRaidGlyph.SetActive(false);
				m_WinInfiniteTrail.SetActive(false);
				m_WinUnionRaid.SetActive(false);

				// Resource raids with dropped goods use the original loot layout with the item
				// row; without goods the plain loot panel is shown.
				if (BattleUIData.s_BattleGoods.Count > 0)
				{
					m_WinResLootOri.SetActive(true);
					m_WinItemParent.SetActive(true);
				}
				else
				{
					m_WinResLoot.SetActive(true);
				}
			}
			else if (BattleManager.Instance().m_BattleType == BattleType.RECORD)
			{
				// Replays grant nothing, so both exp statics are zeroed before the head and
				// counter code below reads them.
				BattleManager.s_BattleExp = 0;
				BattleManager.s_BattleExp2 = 0;

				m_WinNormal.SetActive(false);
				m_WinArena.SetActive(false);
				m_WinResLoot.SetActive(false);
				m_WinRecord.SetActive(true);
				m_Money.SetActive(false);
				m_MoneyLabel.gameObject.SetActive(false);
				m_WinItemParent.SetActive(false);
				m_WinResLootOri.SetActive(false);
				m_WinMapBoss.SetActive(false);
				m_WinHeroTrial.SetActive(false);
				m_WinWorldTree.SetActive(false);
				m_WinOtherCity.SetActive(false);
				m_WinRaidGlyph.SetActive(false);
				m_WinInfiniteTrail.SetActive(false);
				m_WinUnionRaid.SetActive(false);
			}
			else if (BattleManager.Instance().m_BattleType == BattleType.MAP_BOSS)
			{
				m_WinNormal.SetActive(false);
				m_WinArena.SetActive(false);
				m_WinResLoot.SetActive(false);
				m_WinRecord.SetActive(false);
				m_WinResLootOri.SetActive(false);
				m_WinItemParent.SetActive(true);
				m_WinMapBoss.SetActive(true);
				m_WinHeroTrial.SetActive(false);
				m_WinWorldTree.SetActive(false);
				m_WinOtherCity.SetActive(false);
				m_WinRaidGlyph.SetActive(false);
				m_WinInfiniteTrail.SetActive(false);
				m_WinUnionRaid.SetActive(false);
			}
			else if (BattleManager.Instance().m_BattleType == BattleType.TBC)
			{
				m_WinNormal.SetActive(false);
				m_WinArena.SetActive(true);
				m_WinResLoot.SetActive(false);
				m_WinRecord.SetActive(false);
				m_Money.SetActive(false);
				m_MoneyLabel.gameObject.SetActive(false);
				m_WinItemParent.SetActive(false);
				m_WinResLootOri.SetActive(false);
				m_WinMapBoss.SetActive(false);
				m_WinHeroTrial.SetActive(false);
				m_WinWorldTree.SetActive(false);
				m_WinArenaShare.SetActive(false);
				m_WinOtherCity.SetActive(false);
				m_WinRaidGlyph.SetActive(false);
				m_WinInfiniteTrail.SetActive(false);
				m_WinUnionRaid.SetActive(false);

				// TBC reuses the arena panel and finish button, with its own click handler and no
				// share or money widgets.
				UIEventListener listener = UIEventListener.Get(m_WinArenaFinish);
				listener.onClick = OnClickTbcFinish;
			}
			else if (BattleManager.Instance().m_BattleType == BattleType.HERO_TRIAL)
			{
				m_WinStep = 0;
				m_WinNormal.SetActive(false);
				m_WinArena.SetActive(false);
				m_WinResLoot.SetActive(false);
				m_WinRecord.SetActive(false);
				m_WinResLootOri.SetActive(false);
				m_WinItemParent.SetActive(true);
				m_WinMapBoss.SetActive(false);
				m_WinHeroTrial.SetActive(true);
				m_WinWorldTree.SetActive(false);
				m_WinOtherCity.SetActive(false);
				m_WinRaidGlyph.SetActive(false);
				m_WinInfiniteTrail.SetActive(false);
				m_WinUnionRaid.SetActive(false);
			}
			else if (BattleManager.Instance().m_BattleType == BattleType.WORLD_TREE)
			{
				m_WinStep = 0;
				m_WinNormal.SetActive(false);
				m_WinArena.SetActive(false);
				m_WinResLoot.SetActive(false);
				m_WinRecord.SetActive(false);
				m_WinResLootOri.SetActive(false);
				m_WinItemParent.SetActive(true);
				m_WinMapBoss.SetActive(false);
				m_WinHeroTrial.SetActive(false);
				m_WinWorldTree.SetActive(true);
				m_WinOtherCity.SetActive(false);
				m_WinRaidGlyph.SetActive(false);
				m_WinInfiniteTrail.SetActive(false);
				m_WinUnionRaid.SetActive(false);
			}
			else if (BattleManager.Instance().m_BattleType == BattleType.RAID_GLYPH)
			{
				m_WinStep = 0;
				m_WinNormal.SetActive(false);
				m_WinArena.SetActive(false);
				m_WinResLoot.SetActive(false);
				m_WinRecord.SetActive(false);
				m_WinResLootOri.SetActive(false);
				m_WinItemParent.SetActive(true);
				m_WinMapBoss.SetActive(false);
				m_WinHeroTrial.SetActive(false);
				m_WinWorldTree.SetActive(false);
				m_WinOtherCity.SetActive(false);
				m_WinRaidGlyph.SetActive(true);
				m_WinInfiniteTrail.SetActive(false);
				m_WinUnionRaid.SetActive(false);
			}
			else if (BattleManager.Instance().m_BattleType == BattleType.INFINITE_TRAIL)
			{
				m_WinStep = 0;
				m_WinNormal.SetActive(false);
				m_WinArena.SetActive(false);
				m_WinResLoot.SetActive(false);
				m_WinRecord.SetActive(false);
				m_WinResLootOri.SetActive(false);
				m_WinItemParent.SetActive(true);
				m_WinMapBoss.SetActive(false);
				m_WinHeroTrial.SetActive(false);
				m_WinWorldTree.SetActive(false);
				m_WinOtherCity.SetActive(false);
				m_WinRaidGlyph.SetActive(false);
				m_WinInfiniteTrail.SetActive(false);
				m_WinUnionRaid.SetActive(false);

				// The label names the next trial level, with s_CurLevel + 1 filling {x}, so
				// s_CurLevel 2 gives "3". Once s_CurLevel reaches the number of trial battles, the
				// finish-all text is used.
				if (InfiniteTrailUIdata.s_CurLevel < InfiniteTrailUIdata.s_TrialBattles.Count)
					m_WinInfiniteTrailFinishLabel.text = TextIndex.INFINITE_LEVEL_NAME.Replace("{x}", (InfiniteTrailUIdata.s_CurLevel + 1).ToString());
				else
					m_WinInfiniteTrailFinishLabel.text = TextIndex.INFINITE_FINISH_ALL;

				m_WinInfiniteTrail.SetActive(true);
			}
			else if (BattleManager.Instance().m_BattleType == BattleType.OTHER_CITY)
			{
				m_WinStep = 0;
				m_WinNormal.SetActive(false);
				m_WinArena.SetActive(false);
				m_WinResLoot.SetActive(false);
				m_WinRecord.SetActive(false);
				m_WinResLootOri.SetActive(false);
				m_WinItemParent.SetActive(false);
				m_WinMapBoss.SetActive(false);
				m_WinHeroTrial.SetActive(false);
				m_WinWorldTree.SetActive(false);
				m_WinOtherCity.SetActive(true);
				m_WinRaidGlyph.SetActive(false);
				m_WinInfiniteTrail.SetActive(false);
				m_WinUnionRaid.SetActive(false);
			}
			else if (BattleManager.Instance().m_BattleType == BattleType.UNION_RAID)
			{
				m_WinStep = 0;
				m_WinNormal.SetActive(false);
				m_WinArena.SetActive(false);
				m_WinResLoot.SetActive(false);
				m_WinRecord.SetActive(false);
				m_WinResLootOri.SetActive(false);
				m_Money.SetActive(false);
				m_MoneyLabel.gameObject.SetActive(false);
				m_WinItemParent.SetActive(false);
				m_WinMapBoss.SetActive(false);
				m_WinHeroTrial.SetActive(false);
				m_WinWorldTree.SetActive(false);
				m_WinOtherCity.SetActive(false);
				m_WinRaidGlyph.SetActive(false);
				m_WinInfiniteTrail.SetActive(false);
				m_WinUnionRaid.SetActive(true);

				// Damage this fight is max HP minus the HP lost before the fight minus the HP
				// left, with negative HP counted as 0. With max 10000, an earlier loss of 4000 and
				// 3500 left, damage is 2500, shown as 25.00%.
				int hp = UnionRaidUIData.s_Boss.GetHp();

				if (hp < 0)
					hp = 0;

				int damage = UnionRaidUIData.s_BossMaxHp - UnionRaidUIData.s_BossHurtPre - hp;
				float percent = (float)damage / (float)UnionRaidUIData.s_BossMaxHp * 100f;

				m_WinUnionRaidDamage.text = damage.ToString();
				m_WinUnionRaidDamagePercent.text = percent.ToString("f2") + "%";
			}

			// The replay button is hidden in hidden-battle modes and in team fights.
			if (ActorDataManager.CurHideBattle != (int)HideBattleStatus.HBS_NONE || BattleManager.Instance().m_BattleType == BattleType.TEAM_FIGHT)
				m_WinAgain.gameObject.SetActive(false);
			else
				m_WinAgain.gameObject.SetActive(true);

			// Fills the win head slots in order from up to six actors: the player's side, or the
			// other side in a replay where m_IsLeft is false. Actors that fail the AF.Fight check,
			// or whose real info has m_CaseID -999, are skipped, so m_HeadCount can be below 6.
			m_HeadCount = 0;

			for (int i = 0; i < 6; i++)
			{
				ActorControler actor = Battle.s_ActorControlers[i];

				if (BattleManager.Instance().m_BattleType == BattleType.RECORD && !BattleManager.Instance().m_IsLeft)
					actor = BattleManager.Instance().GetCurBattle().m_OtherActorControlers[i];

				if (actor.CheckFlag(AF.Fight, 0) && actor.GetRealInfo().m_CaseID != -999)
				{
					m_WinHeadIcon[m_HeadCount].spriteName = actor.GetRealInfo().m_Icon.ToString();
					m_WinHeadBG[m_HeadCount].spriteName = UtilTools.GetHeadBGByQulity(actor.GetRealInfo().GetQulity());
					m_WinLevelTxts[m_HeadCount].text = actor.GetRealInfo().GetLevel().ToString();

					if (actor.GetRealInfo().m_IsLevelUp)
						m_WinLevelUp[m_HeadCount].gameObject.SetActive(true);
					else
						m_WinLevelUp[m_HeadCount].gameObject.SetActive(false);

					// m_barStart and m_barEnd are the exp bar fractions before and after the
					// fight, and step 8 lerps between them. m_WinExp2 holds the exp to count up
					// and is nonzero only when s_BattleExp2 is 1.
					m_barStart[m_HeadCount] = actor.GetRealInfo().m_ExpPre;
					m_WinExps[m_HeadCount].value = m_barStart[m_HeadCount];
					m_WinExpTxts[m_HeadCount].text = "exp+0";

					// A full exp pool replaces the "exp+0" text with the full-exp string.
					if (actor.GetRealInfo().isExpFull())
						m_WinExpTxts[m_HeadCount].text = TextIndex.HEROEQUIPUI_147_0;

					if (BattleManager.s_BattleExp2 == 1)
						m_WinExp2[m_HeadCount] = actor.GetRealInfo().m_AddExp;
					else
						m_WinExp2[m_HeadCount] = 0;

					m_barEnd[m_HeadCount] = actor.GetRealInfo().m_ExpPre2;

					m_HeadCount++;
				}
			}

			m_LevelLabel.text = HeroData.s_heroData.m_Level.ToString();

			// Head slots past m_HeadCount are hidden; step 7 scales in only the first m_HeadCount.
			for (int i = 0; i < 6; i++)
			{
				if (i >= m_HeadCount)
					m_WinHeads[i].gameObject.SetActive(false);
				else
					m_WinHeads[i].gameObject.SetActive(true);
			}

			// Shows up to 14 dropped goods; slots past the end of the list are hidden.
			if (BattleUIData.s_BattleGoods != null)
			{
				int goodsCount = BattleUIData.s_BattleGoods.Count;

				for (int i = 0; i < 14; i++)
				{
					if (i >= goodsCount)
					{
						m_WinItems[i].gameObject.SetActive(false);
					}
					else
					{
						m_WinItems[i].gameObject.SetActive(true);

						int goodsId = BattleUIData.s_BattleGoods[i].goodsId;
						int num = BattleUIData.s_BattleGoods[i].num;

						// Every goods id must resolve in DataManager, because the result is used
						// without a null check.
						goods_base goods = DataManager.Instance().GetGoodsFromID(goodsId);

						m_WinItemIcon2[i].gameObject.SetActive(false);
						m_WinItemIcon[i].transform.localEulerAngles = Vector3.zero;

						if (goods.goodsType == goods_type.goods_type_hero || goods.goodsType == goods_type.goods_type_soul)
						{
							m_WinItemIcon[i].spriteName = goods.imageId.ToString();
						}
						else if (goods.goodsType == goods_type.goods_type_glyph)
						{
							m_WinItemIcon2[i].gameObject.SetActive(true);
							m_WinItemIcon2[i].spriteName = "Glyph" + goods.imageId;
							m_WinItemIcon[i].spriteName = UtilTools.GetGlyphSpriteByQualityType(goods.qualityType);

							// Rotates the glyph frame by -60 degrees per hole id; ids 4 and 5 use
							// the equal positive angle. Hole 2 gives -120, and hole 5 gives +60,
							// which is the same as -300.
							int holeId = ((goods_glyphs)goods).holeId;

							if (holeId < 4)
								m_WinItemIcon[i].transform.localEulerAngles = new Vector3(0, 0, -60 * holeId);
							else
								m_WinItemIcon[i].transform.localEulerAngles = new Vector3(0, 0, 60 * (6 - holeId));
						}
						else
						{
							m_WinItemIcon[i].spriteName = goods.imageId.ToString();
						}

						// The red dot is shown when HeroUIData reports that a hero needs this
						// goods id for equipment.
						m_ItemHeadPot[i].SetActive(HeroUIData.Instance().CheckHeroEquipNeed(goods.id));
						m_WinItemBG[i].spriteName = UtilTools.GetItemBGByQulity(goods.qualityType, goods.goodsType);
						m_WinItemPart[i].gameObject.SetActive(false);
						m_WinItemCount[i].text = num.ToString();

						// ItemMoving is added on first use and reinitialised on each win, with a
						// delay argument that drops by 0.1 per slot.
						ItemMoving im = m_WinItems[i].GetComponent<ItemMoving>();

						if (im == null)
							im = m_WinItems[i].AddComponent<ItemMoving>();

						im.Init(i * -0.1f);
						im.enabled = true;
					}
				}
			}

			// The best-rank panel needs a PVP win, a lower rank number than before and a positive
			// reward. The offset shows the places gained, so moving from 120 to 95 shows 25.
			if (BattleManager.Instance().m_BattleType == BattleType.PVP && ArenaUIData.s_MyRank < ArenaUIData.s_MyRankBefore && ArenaUIData.s_RankRewards > 0)
			{
				m_Best.SetActive(true);
				m_ArenaBestBefore.text = ArenaUIData.s_MyRankBefore.ToString();
				m_ArenaBestNow.text = ArenaUIData.s_MyRank.ToString();
				m_ArenaBestRewards.text = ArenaUIData.s_RankRewards.ToString();
				m_ArenaBestOffset.text = "（    " + (ArenaUIData.s_MyRankBefore - ArenaUIData.s_MyRank).ToString() + "）";
			}
		}

		// Sets up the fail screen and starts the isShowFail sequence: m_Fail fades in over 0.5 s,
		// then m_FailFunPanel fades in over 1.5 s.
		if (BattleUIData.Instance().CheckFlag(MainFlag.BUD_SHOW_FAIL, MainFlag.GROUP))
		{
			m_Contexts.SetActive(true);
			m_Fail.gameObject.SetActive(true);
			m_WinResultBG.SetActive(true);

			BattleUIData.Instance().ClearFlag(MainFlag.BUD_SHOW_FAIL, MainFlag.GROUP);

			BattleSettingBtn.gameObject.SetActive(false);
			m_ConfirmationUI.SetActive(false);
			isShowFail = true;
			m_FightQueue2.SetActive(false);
			isShowWin = false;

			UtilTools.SetTimeScale(1.0f);

			m_WinTime = 0;
			m_WinStep = 0;
			m_Fail.transform.localScale = Vector3.one;
			m_WinTimeMax = 0.5f;
			m_FailFunPanel.alpha = 0;

			// Only NORMAL battles offer the city and retry buttons; other types get the back
			// button.
			if (BattleManager.Instance().m_BattleType == BattleType.NORMAL)
			{
				m_FialCity.gameObject.SetActive(true);
				m_FailAgain.SetActive(true);
				m_FailBack.SetActive(false);
			}
			else
			{
				m_FialCity.gameObject.SetActive(false);
				m_FailAgain.SetActive(false);
				m_FailBack.SetActive(true);
			}

			m_FailResult.SetActive(false);

			if (BattleManager.Instance().m_BattleType == BattleType.BATTLEFIGHT)
			{
				for (int i = 0; i < 5; i++)
				{
					m_FailFuns[i].gameObject.SetActive(false);
				}
			}
			else
			{
				for (int i = 0; i < 5; i++)
				{
					m_FailFuns[i].gameObject.SetActive(false);
				}

				// m_FailFuns holds 1-based ids. Each id minus one picks one of five suggestion
				// buttons; the first is placed left at x -130 and the second right at x 130. An id
				// of 3 shows m_FailFuns[2], and ids above 5 show nothing.
				int fun = (int)BattleUIData.Instance().m_FailFuns[0] - 1;

				if (fun < 5)
				{
					m_FailFuns[fun].gameObject.SetActive(true);
					m_FailFuns[fun].transform.localPosition = new Vector3(-130, -130, 0);
				}

				fun = (int)BattleUIData.Instance().m_FailFuns[1] - 1;

				if (fun < 5)
				{
					m_FailFuns[fun].gameObject.SetActive(true);
					m_FailFuns[fun].transform.localPosition = new Vector3(130, -130, 0);
				}
			}
		}

		// Shows the score and honor changes with a "+" for zero or positive values, so 12 reads
		// "+12" and -5 reads "-5".
		if (BattleUIData.Instance().CheckFlag(ExtraFlag.BUD_SHOW_FAIL_RESULT, ExtraFlag.GROUP))
		{
			BattleUIData.Instance().ClearFlag(ExtraFlag.BUD_SHOW_FAIL_RESULT, ExtraFlag.GROUP);

			m_FailResult.SetActive(true);
			m_FainIcon.spriteName = UtilTools.GetPriceIcon1ByType(BattleManager.s_BattleGoldType);
			m_FailScore.GetComponent<UILabel>().text = PvpBattle.s_MyScoreAdd < 0 ? PvpBattle.s_MyScoreAdd.ToString() : "+" + PvpBattle.s_MyScoreAdd;
			m_FailHonor.GetComponent<UILabel>().text = PvpBattle.s_MyHonorAdd < 0 ? PvpBattle.s_MyHonorAdd.ToString() : "+" + PvpBattle.s_MyHonorAdd;
		}

		// A replay the player has already liked shows a gray icon, otherwise white; the count
		// comes from BattleRecordManager.
		if (BattleUIData.Instance().CheckFlag(ExtraFlag.BUD_REFRESH_DIANZAN, ExtraFlag.GROUP))
		{
			BattleUIData.Instance().ClearFlag(ExtraFlag.BUD_REFRESH_DIANZAN, ExtraFlag.GROUP);

			if (BattleRecordManager.Instance().m_HasDianZan)
				m_DianZaiSprite.color = Color.gray;
			else
				m_DianZaiSprite.color = Color.white;

			m_DianZanTxt.text = BattleRecordManager.Instance().m_DianZanCount.ToString();
		}

		// With six or fewer comments, each comment goes into a slot from the start and
		// m_TuZaoIndex starts at 0. With more, every slot is filled from the start of the list and
		// m_TuZaoIndex comes from Random.Range(int, int), whose upper bound is exclusive, so it
		// lies in 6..Count-1.
		if (BattleUIData.Instance().CheckFlag(ExtraFlag.BUD_SHOW_TUZAO, ExtraFlag.GROUP))
		{
			BattleUIData.Instance().ClearFlag(ExtraFlag.BUD_SHOW_TUZAO, ExtraFlag.GROUP);

			if (BattleRecordManager.Instance().m_TextList != null && BattleRecordManager.Instance().m_TextList.Count > 0)
			{
				m_TuZaoPanel.gameObject.SetActive(true);

				if (BattleRecordManager.Instance().m_TextList.Count <= 6)
				{
					for (int i = 0; i < m_TuZaos.Length; i++)
					{
						if (i >= BattleRecordManager.Instance().m_TextList.Count)
						{
							m_TuZaos[i].gameObject.SetActive(false);
						}
						else
						{
							m_TuZaos[i].gameObject.SetActive(true);
							m_TuZaos[i].InitPos(BattleRecordManager.Instance().m_TextList[i]);
						}
					}

					BattleRecordManager.Instance().m_TuZaoIndex = 0;
				}
				else
				{
					for (int i = 0; i < m_TuZaos.Length; i++)
					{
						m_TuZaos[i].gameObject.SetActive(true);
						m_TuZaos[i].InitPos(BattleRecordManager.Instance().m_TextList[i]);
					}

					BattleRecordManager.Instance().m_TuZaoIndex = UnityEngine.Random.Range(6, BattleRecordManager.Instance().m_TextList.Count);
				}
			}
		}

		// Sets the exit type to Infinite_Trail on each frame this flag is found set.
		if (BattleUIData.Instance().CheckFlag(ExtraFlag.BUD_EXIT_INFINITE_TRAIL, ExtraFlag.GROUP))
		{
			BattleManager.s_ExitGame = ExitType.Infinite_Trail;
		}

		// PVP fight timer. It counts down only while positive, reveals its label once at or under
		// PRE_STAR_SCALE, and redraws the text and pulse tween only when the whole-second value
		// changes. The cast truncates toward zero, so -0.02 shows 0 and "--" appears only at -1 or
		// below.
		if (BattleUIData.Instance().m_UpdateFightTime)
		{
			if (PvpBattle.s_PvpFightTime > 0)
				PvpBattle.s_PvpFightTime -= Time.deltaTime;

			if (PvpBattle.s_PvpFightTime <= PRE_STAR_SCALE && !m_FightTime.transform.parent.gameObject.activeInHierarchy)
				m_FightTime.transform.parent.gameObject.SetActive(true);

			int fightTime = (int)PvpBattle.s_PvpFightTime;

			if (fightTime != BattleUIData.Instance().m_LastFightTime)
			{
				BattleUIData.Instance().m_LastFightTime = fightTime;

				if (fightTime >= 0)
				{
					m_FightTime.text = fightTime.ToString();
					m_FightTween.enabled = true;
					m_FightTween.ResetToBeginning();
				}
				else
				{
					m_FightTime.text = "--";
				}
			}
		}

		// Starting the timer records the current whole seconds as the last value shown, so no
		// pulse fires on the start frame. Because this block comes after the countdown block,
		// counting begins next frame.
		if (BattleUIData.Instance().m_ShowFightTime > 0)
		{
			BattleUIData.Instance().m_ShowFightTime = 0;
			BattleUIData.Instance().m_UpdateFightTime = true;
			BattleUIData.Instance().m_LastFightTime = (int)PvpBattle.s_PvpFightTime;
		}

		// Hiding stops the countdown and hides the label's parent.
		if (BattleUIData.Instance().m_HidenFightTime)
		{
			m_FightTime.transform.parent.gameObject.SetActive(false);
			BattleUIData.Instance().m_UpdateFightTime = false;
			BattleUIData.Instance().m_HidenFightTime = false;
		}

		// Shows the waiting text m_FighStr and restarts its scale tween.
		if (BattleUIData.Instance().m_ShowFightText)
		{
			m_Waiting.gameObject.SetActive(true);
			m_WaitScale.ResetToBeginning();
			m_WaitingTxt.text = BattleUIData.Instance().m_FighStr;
			m_WaitScale.ResetToBeginning();
			m_WaitScale.enabled = true;
			BattleUIData.Instance().m_ShowFightText = false;
		}

		if (BattleUIData.Instance().m_HidenFightText)
		{
			m_Waiting.gameObject.SetActive(false);
			BattleUIData.Instance().m_HidenFightText = false;
		}

		// Context fade: alpha follows m_ShowTime / m_MaxShowTime, from 0 to 1 when showing and
		// from 1 to 0 when hiding. The hide path deactivates m_Contexts when it is done. Showing
		// takes priority if both flags are true.
		if (m_bShowContext)
		{
			m_ShowTime += Time.deltaTime;

			if (m_ShowTime <= m_MaxShowTime)
			{
				m_CPanel.alpha = Mathf.Lerp(0.0f, 1.0f, m_ShowTime / m_MaxShowTime);
			}
			else
			{
				m_bShowContext = false;
				m_CPanel.alpha = 1;
			}
		}
		else if (m_bHidenContext)
		{
			m_ShowTime += Time.deltaTime;

			if (m_ShowTime <= m_MaxShowTime)
			{
				m_CPanel.alpha = Mathf.Lerp(1.0f, 0.0f, m_ShowTime / m_MaxShowTime);
			}
			else
			{
				m_bHidenContext = false;
				m_Contexts.gameObject.SetActive(false);
				m_CPanel.alpha = 0;
			}
		}

		// Mathf.Lerp clamps t to 0..1, so with m_BalckTime as t the fade-in completes in one
		// second. The state moves to 2 and holds full black once m_BlackMaxTime has passed.
		if (m_BlackState == 1)
		{
			m_BalckTime += Time.deltaTime;
			m_Mark.alpha = Mathf.Lerp(0.0f, 1.0f, m_BalckTime);

			if (m_BalckTime > m_BlackMaxTime)
			{
				m_BlackState = 2;
				m_Mark.alpha = 1;
			}
		}

		// Fades out over one second through the same clamp. With m_BlackModify 2, the mask is
		// clear after 1 s but stays active until 2 s, then goes off and the modifier returns to 1.
		if (m_BlackState == 3)
		{
			m_BalckTime += Time.deltaTime;
			m_Mark.alpha = Mathf.Lerp(1.0f, 0.0f, m_BalckTime);

			if (m_BalckTime > m_BlackMaxTime)
			{
				m_BlackState = 0;
				BattleUIData.Instance().m_BlackModify = 1.0f;
				m_Mark.gameObject.SetActive(false);
			}
		}

		// With m_BlackMaxTime 2, alpha at 1.2 s is 1 - (1.0 / 2.0) = 0.5. The mask is deactivated
		// once m_BalckTime passes m_BlackMaxTime, when alpha is still about 0.1.
		if (m_BlackState == 4)
		{
			m_BalckTime += Time.deltaTime;

			if (m_BalckTime > 0.2f)
				m_Mark.alpha = Mathf.Lerp(1.0f, 0.0f, (m_BalckTime - 0.2f) / m_BlackMaxTime);
			else
				m_Mark.alpha = 1;

			if (m_BalckTime > m_BlackMaxTime)
			{
				m_BlackState = 0;
				m_Mark.gameObject.SetActive(false);
			}
		}

		// Round tween: the label scale goes from m_TweenTarget (1.2) to 1 and the time text from
		// s_LastRondTime to s_BattleRoundTime over m_TweenMaxTime1, ending on the exact final
		// text.
		if (isTweenRound)
		{
			m_TweenTime1 += Time.deltaTime;

			if (m_TweenTime1 > m_TweenMaxTime1)
			{
				isTweenRound = false;
				m_CurRound.transform.localScale = Vector3.one;
				m_Btime.text = m_CurRound.text = GetRoundTimeTxt(Battle.s_BattleRoundTime);
			}
			else
			{
				float rate = m_TweenTime1 / m_TweenMaxTime1;
				m_CurRound.transform.localScale = Vector3.Lerp(m_TweenTarget, Vector3.one, rate);

				float roundTime = Mathf.Lerp(Battle.s_LastRondTime, Battle.s_BattleRoundTime, rate);
				m_Btime.text = m_CurRound.text = GetRoundTimeTxt(roundTime);
			}
		}

		// Count and scale share the tween time, but the scale runs twice as fast: rate is doubled
		// and capped at 1, so the item is back at scale 1 halfway through and returns to its
		// resting parent. Going from 10 to 20 diamonds, at a quarter of the time the label shows
		// 12 and the scale is 1.25.
		if (isTweenDiamond)
		{
			m_TweenTime2 += Time.deltaTime;

			if (m_TweenTime2 > m_TweenMaxTime2)
			{
				isTweenDiamond = false;
				m_TopRightUI.Hiden();
				m_Diamond.text = Battle.s_BattleDiamond.ToString();
				m_DiamondItem.transform.localScale = Vector3.one;
			}
			else
			{
				float rate = m_TweenTime2 / m_TweenMaxTime2;

				int count = (int)Mathf.Lerp(m_curDiamondCount, Battle.s_BattleDiamond, rate);
				m_Diamond.text = count.ToString();

				rate *= 2.0f;

				if (rate > 1.0f)
				{
					rate = 1.0f;

					// The parent check makes the reparent and SetActive toggle happen once, on the
					// first frame past the halfway point.
					if (m_DiamondItem.transform.parent != m_SelectPanel2.transform.parent)
					{
						m_DiamondItem.transform.parent = m_SelectPanel2.transform.parent;
						m_DiamondItem.SetActive(false);
						m_DiamondItem.SetActive(true);
					}
				}

				m_DiamondItem.transform.localScale = Vector3.Lerp(m_TweenTarget2, Vector3.one, rate);
			}
		}

		// Box counter tween, with the same timing rules as the diamond tween.
		if (isTweenBox)
		{
			m_TweenTime3 += Time.deltaTime;

			if (m_TweenTime3 > m_TweenMaxTime3)
			{
				isTweenBox = false;
				m_TopRightUI.Hiden();
				m_Box.text = Battle.s_BattleBox.ToString();
				m_BoxItem.transform.localScale = Vector3.one;
			}
			else
			{
				float rate = m_TweenTime3 / m_TweenMaxTime3;

				int count = (int)Mathf.Lerp(m_curBoxCount, Battle.s_BattleBox, rate);
				m_Box.text = count.ToString();

				rate *= 2.0f;

				if (rate > 1.0f)
				{
					rate = 1.0f;

					if (m_BoxItem.transform.parent != m_SelectPanel2.transform.parent)
					{
						m_BoxItem.transform.parent = m_SelectPanel2.transform.parent;
						m_BoxItem.SetActive(false);
						m_BoxItem.SetActive(true);
					}
				}

				m_BoxItem.transform.localScale = Vector3.Lerp(m_TweenTarget3, Vector3.one, rate);
			}
		}

		// Scene title over m_TweenSTMax, split into thirds. The first third fades the text in and
		// grows the background height from 30 to 60 at width 800. The middle third leaves it
		// unchanged. The last third shrinks the height and the text's y scale from 60 to 0, then
		// hides the title. If m_TweenSTMax were 3, at 0.5 s alpha would be 0.5 and height 45.
		if (isTweenTxt)
		{
			m_TweenSceneTxtTime += Time.deltaTime;

			if (m_TweenSceneTxtTime > m_TweenSTMax)
			{
				isTweenTxt = false;
				m_SceneText.gameObject.SetActive(false);
			}
			else if (m_TweenSceneTxtTime < m_TweenSTMax / 3.0f)
			{
				m_SceneTextTxt.alpha = Mathf.Lerp(0.0f, 1.0f, m_TweenSceneTxtTime * 3.0f / m_TweenSTMax);

				int height = (int)Mathf.Lerp(30.0f, 60.0f, m_TweenSceneTxtTime * 3.0f / m_TweenSTMax);
				m_SceneTextBG.SetDimensions(800, height);
			}
			else if (m_TweenSceneTxtTime > m_TweenSTMax * 2.0f / 3.0f)
			{
				float past = m_TweenSceneTxtTime - m_TweenSTMax * 2.0f / 3.0f;

				int height = (int)Mathf.Lerp(60.0f, 0.0f, past * 3.0f / m_TweenSTMax);
				ScaleValue.y = height;
				m_SceneTextTxt.gameObject.transform.localScale = new Vector3(1.0f, height / 60.0f, 1.0f);
				m_SceneTextBG.SetDimensions(800, height);
			}
		}

		// Scale-in for the skill slots and the last selected skill icon over MaxSkillTIme. When it
		// is done, auto effects are refreshed and m_Select reappears.
		if (ShowSkill)
		{
			m_SkillTime += Time.deltaTime;

			if (m_SkillTime > MaxSkillTIme)
			{
				ShowSkill = false;

				for (int i = 0; i < 14; i++)
				{
					m_SKillContexts[i].transform.localScale = Vector3.one;
					m_SKillContexts[i].RefreshAutoEffect();
				}

				m_Select.gameObject.SetActive(true);

				if (BatlleUISkill.s_LastSkill != null)
					BatlleUISkill.s_LastSkill.m_Icon.transform.localScale = Vector3.one;
			}
			else
			{
				for (int i = 0; i < 14; i++)
				{
					m_SKillContexts[i].transform.localScale = Vector3.one * Mathf.Lerp(0.0f, 1.0f, m_SkillTime / MaxSkillTIme);
				}

				if (BatlleUISkill.s_LastSkill != null)
					BatlleUISkill.s_LastSkill.m_Icon.transform.localScale = Vector3.one * Mathf.Lerp(0.0f, 1.0f, m_SkillTime / MaxSkillTIme);
			}
		}
		
		// Scale-out mirror of the block above. At the end all slots sit at scale 0 and m_SKills is
		// deactivated.
		if (HidenSkill)
		{
			m_SkillTime += Time.deltaTime;
			
			if (m_SkillTime > MaxSkillTIme)
			{
				HidenSkill = false;

				for (int i = 0; i < 14; i++)
				{
					m_SKillContexts[i].transform.localScale = Vector3.zero;
				}

				if (BatlleUISkill.s_LastSkill != null)
					BatlleUISkill.s_LastSkill.m_Icon.transform.localScale = Vector3.zero;

				m_SKills.SetActive(false);
			}
			else
			{
				for (int i = 0; i < 14; i++)
				{
					m_SKillContexts[i].transform.localScale = Vector3.one * Mathf.Lerp(1.0f, 0.0f, m_SkillTime / MaxSkillTIme);
				}

				if (BatlleUISkill.s_LastSkill != null)
					BatlleUISkill.s_LastSkill.m_Icon.transform.localScale = Vector3.one * Mathf.Lerp(1.0f, 0.0f, m_SkillTime / MaxSkillTIme);
			}
		} 


		// Win sequence by m_WinStep: 0 picks the banner, 1 to 3 reveal three stars, 4 and 5 pass
		// in one frame each, 6 shows the results, 7 scales the heads in, 8 counts the rewards, and
		// 9 ends with isShowWin false.
		if (isShowWin)
		{
			if (m_WinStep == 0)
			{
				m_Win.transform.localScale = Vector3.one;

				// These types, and NORMAL in a hidden-battle mode, skip the stars and show
				// winNoStar. RECORD and UNION_RAID show the End banner. Every other type goes to
				// step 1 with the star banner and the effect raised 50 units.
				if (BattleManager.Instance().m_BattleType == BattleType.BATTLEFIGHT
				    || BattleManager.Instance().m_BattleType == BattleType.PVP
				    || BattleManager.Instance().m_BattleType == BattleType.PVP2
				    || BattleManager.Instance().m_BattleType == BattleType.TBC
				    || BattleManager.Instance().m_BattleType == BattleType.WORLD_TREE
				    || BattleManager.Instance().m_BattleType == BattleType.RAID_GLYPH
				    || BattleManager.Instance().m_BattleType == BattleType.INFINITE_TRAIL
				    || BattleManager.Instance().m_BattleType == BattleType.OTHER_CITY
				    || BattleManager.Instance().m_BattleType == BattleType.RES_LOOT
					|| BattleManager.Instance().m_BattleType == BattleType.TEAM_FIGHT
					|| ((BattleManager.Instance().m_BattleType == BattleType.NORMAL) && (ActorDataManager.CurHideBattle != (int)HideBattleStatus.HBS_NONE))
				    )
				{
					m_WinTime = 0;

					m_WinStep = 6 ;

					m_Win.transform.FindChild("WinSprite/winNoStar").gameObject.SetActive(true);

					m_Win.transform.FindChild("WinSprite/win").gameObject.SetActive(false);
					m_Win.transform.FindChild("WinSprite/End").gameObject.SetActive(false);

					m_WinEffect.transform.localPosition = Vector3.zero;
				}
				else if (BattleManager.Instance().m_BattleType == BattleType.RECORD || BattleManager.Instance().m_BattleType == BattleType.UNION_RAID)
				{
					m_WinTime = 0;

					m_WinStep = 6 ;
					
					m_Win.transform.FindChild("WinSprite/winNoStar").gameObject.SetActive(false);
					
					m_Win.transform.FindChild("WinSprite/win").gameObject.SetActive(false);
					m_Win.transform.FindChild("WinSprite/End").gameObject.SetActive(true);

					m_WinEffect.transform.localPosition = Vector3.zero;
				}
				else
				{
					m_WinTime = 0;
					m_WinStep = 1;
					
					m_WinTimeMax = PRE_STAR_STEPTIME;
					
					
					m_Win.transform.FindChild("WinSprite/winNoStar").gameObject.SetActive(false);
					
					m_Win.transform.FindChild("WinSprite/win").gameObject.SetActive(true);
					m_Win.transform.FindChild("WinSprite/End").gameObject.SetActive(false);

					m_WinEffect.transform.localPosition = new Vector3(0, 50, 0);
				}
			}
			else if (m_WinStep == 1)
			{

				//弹出标题完整时
				m_WinTime += Time.deltaTime;
				
				// Each star is lit when s_BattleStars exceeds its index and then waits 0.3 s;
				// otherwise it is gray and waits 0.1 s. With 2 stars the sequence is big, big,
				// then the gray little star.
				if (m_WinTime >= m_WinTimeMax)
				{
					m_WinStep = 2;
					m_WinTime = 0;
					m_WinTimeMax = 0.3f;
					
					m_WinStars.gameObject.SetActive(true) ;
					
					m_Stars[0].gameObject.SetActive(true);
					if (BattleManager.s_BattleStars > 0)
					{
						m_Stars[0].GetComponent<UISprite>().spriteName = "BigStar";
						m_WinTimeMax = 0.3f;
					}
					else
					{
						m_Stars[0].GetComponent<UISprite>().spriteName = "GrayStar";
						m_WinTimeMax = 0.1f;
					}
						
					StarMoving2 sm = m_Stars[0].GetComponent<StarMoving2>();
						
					if(sm == null){
						sm = m_Stars[0].AddComponent<StarMoving2>();
					}
						
					// The first star always gets Init(false); stars two and three pass true when
					// they are gray.
					sm.Init(false);
						
					sm.enabled  = true;
						
					m_StarEffects[0].SetActive(true);
				}
			}
			else if (m_WinStep == 2)
			{
				m_WinTime += Time.deltaTime;
				
				if (m_WinTime >= m_WinTimeMax)
				{
					m_WinStep = 3;
					m_WinTime = 0;
					
					m_Stars[1].gameObject.SetActive(true);
					
					m_StarEffects[1].SetActive(true);
					
					
					if (BattleManager.s_BattleStars > 1)
					{
						m_Stars[1].GetComponent<UISprite>().spriteName = "BigStar";
						m_WinTimeMax = 0.3f;
					}
					else
					{
						m_Stars[1].GetComponent<UISprite>().spriteName = "GrayStar";
						m_WinTimeMax = 0.1f;
					}
					
					StarMoving2 sm = m_Stars[1].GetComponent<StarMoving2>();
					
					if(sm == null){
						sm = m_Stars[1].AddComponent<StarMoving2>();
					}
					
					sm.Init(BattleManager.s_BattleStars > 1 ? false : true);
					
					sm.enabled = true;
				}
			}
			else if (m_WinStep == 3)
			{
				m_WinTime += Time.deltaTime;
				
				if (m_WinTime >= m_WinTimeMax)
				{
					m_WinStep = 4;
					m_WinTime = 0;
					
					
					m_Stars[2].gameObject.SetActive(true);
					
					m_StarEffects[2].SetActive(true);
					
					if (BattleManager.s_BattleStars > 2)
					{
						m_Stars[2].GetComponent<UISprite>().spriteName = "LittleStar";
						m_WinTimeMax = 0.3f;
					}
					else
					{
						m_Stars[2].GetComponent<UISprite>().spriteName = "LittleStarGray";
						m_WinTimeMax = 0.1f;
					}
					
					StarMoving2 sm = m_Stars[2].GetComponent<StarMoving2>();
					
					if(sm == null){
						sm = m_Stars[2].AddComponent<StarMoving2>();
					}
					
					sm.Init(BattleManager.s_BattleStars > 2 ? false : true);
					
					sm.enabled = true;
				}
			}
			else if (m_WinStep == 4)
			{
				m_WinStep = 5;
				m_WinTime = 0;
				m_WinTimeMax = 0.3f;
			}
			else if (m_WinStep == 5)
			{
				m_WinStep = 6;
				m_WinTime = 0;
				m_WinTimeMax = 0.3f;
			}
			else if (m_WinStep == 6)
			{
				m_WinStep = 7;
				m_WinTime = 0;
				// TEAM_FIGHT ends the sequence here and raises BUD_SHOW_DETAIL, which runs next
				// frame because its block sits above this one. Other types show m_WinResult and go
				// on.
				m_WinTimeMax = 0.2f;

				//详情
				
				if (BattleManager.Instance().m_BattleType == BattleType.TEAM_FIGHT)
				{
					BattleUIData.Instance().SetFlag(MainFlag.BUD_SHOW_DETAIL, MainFlag.GROUP);
					
					isShowWin = false;
				}
				else
				{
					m_WinResult.SetActive(true);
				}
				
				
				m_WinEffect.gameObject.SetActive(true);

				if (BattleManager.Instance().m_BattleType == BattleType.RECORD 
				    || BattleManager.Instance().m_BattleType == BattleType.UNION_RAID
                    || BattleManager.Instance().m_BattleType == BattleType.TEAM_FIGHT)
				{
					m_WinHead.SetActive(false);
				}
				else
				{
					m_WinHead.SetActive(true);
				}

				
				// Particles under the win effect, including inactive ones, are cleared before it
				// plays again.
				ParticleSystem[] ps = m_WinEffect.GetComponentsInChildren<ParticleSystem>(true);
				foreach (ParticleSystem p in ps)
				{
					if (p != null)
					{
						p.Clear();
					}
				}
			}
			else if (m_WinStep == 7)
			{
				m_WinTime += Time.deltaTime;

				float uf = m_WinTime / m_WinTimeMax;

				if (uf > 1.0f)
					uf = 1.0f;

				// Heads scale linearly from 0 to 1 over 0.2 s. When done, each head with exp to
				// add pops a green "Exp+" message at its bar.
				for (int i = 0; i < m_HeadCount; i++)
				{
					m_WinHeads[i].gameObject.transform.localScale = Vector3.one * uf;
				}

				if (m_WinTime >= m_WinTimeMax)
				{
					m_WinStep = 8;
					m_WinTime = 0;
					m_WinTimeMax = 1.0f;
					
					for (int i = 0; i < m_HeadCount; i++)
					{
						if (m_WinExp2[i] > 0)
						{
							PopMsgData.Instance().ShowPopMsg("Exp+" + m_WinExp2[i], m_WinExps[i].transform.position, Color.green, null);
						}
					}
				}
				
			}
			else if (m_WinStep == 8)
			{
				m_WinTime += Time.deltaTime;

				float uf = m_WinTime / m_WinTimeMax;
				
				if (uf > 1.0f)
					uf = 1.0f;
				
				// Gold and exp labels count from 0 to their totals over 1 s, truncated to whole
				// numbers.
				int money = (int)Mathf.Lerp(0f, BattleManager.s_BattleGold, uf);
				
				for (int i = 0; i < m_HeadCount; i++)
				{
					int exp = (int)Mathf.Lerp(0f, m_WinExp2[i], uf);
					
					m_WinExpTxts[i].text = "exp+ " + exp;
					
					// Equal start and end values draw a full bar. Otherwise the fraction is lerped
					// and wrapped once past 1 for a level-up: going from 0.8 to 1.3, halfway gives
					// 1.05, drawn as 0.05.
					if (m_barStart[i] == m_barEnd[i])
					{
						m_WinExps[i].value = 1;
					}
					else
					{
						float del = Mathf.Lerp(m_barStart[i], m_barEnd[i], uf);
						
						if (del >= 1)
							del -= 1.0f;
						
						m_WinExps[i].value = del;
					}
					
				}
				
				int exp1 = (int)Mathf.Lerp(0f, BattleManager.s_BattleExp, uf);
				if (BattleManager.s_ExpType == 2)
				    m_ExpLabel.text = "+" + exp1;
				else 
					m_ExpLabel.text = exp1.ToString();
				
				m_MoneyLabel.text = money.ToString();
				
				if (m_WinTime >= m_WinTimeMax)
				{
					m_WinStep = 9;
					m_WinTime = 0;
					isShowWin = false;
					
					m_WinTimeMax = 1.0f;
					
					// A pending level-improvement UI opens once, and then its static is cleared.
					if (TaskNewUIData.m_LevelImprovLeveOpen)
					{
						UIManager.Instance().ShowImprovLevelUI() ;
						TaskNewUIData.m_LevelImprovLeveOpen = false ;
					}
					
				}
			}
		}
		
		// The fail banner's alpha uses 1 - cos(90° * t / max), an ease-in, so at half of 0.5 s it
		// is about 0.29. Then m_FailFunPanel fades in linearly over 1.5 s and the sequence stops.
		if (isShowFail)
		{
			if (m_WinStep == 0)
			{
				m_WinTime += Time.deltaTime;
				
				float ndiv90 = Mathf.Cos(Mathf.Deg2Rad * m_WinTime * 90 / m_WinTimeMax);
				ndiv90 = 1.0f - ndiv90;
				
				if (ndiv90 > 1.0f)
					ndiv90 = 1.0f;
				
				if (m_WinTime >= m_WinTimeMax)
				{
					m_Fail.GetComponent<UIPanel>().alpha = 1.0f;
					m_WinStep = 1;
					m_WinTime = 0;
					m_WinTimeMax = 1.5f;
				}
				else
				{
					m_Fail.GetComponent<UIPanel>().alpha = ndiv90;
				}
			}
			else if (m_WinStep == 1)
			{
				m_WinTime += Time.deltaTime;
				
				float uf = m_WinTime / m_WinTimeMax;
				
				if (uf > 1.0f)
					uf = 1.0f;
				
				if (m_WinTime >= m_WinTimeMax)
				{
					m_FailFunPanel.alpha = 1;
					
					m_WinStep = 0;
					m_WinTime = 0;
					
					isShowFail = false;
				}
				else
				{
					m_FailFunPanel.alpha = Mathf.Lerp(0.0f, 1.0f, uf);
				}
			}
		}

		// Boss bar intro: HP goes to full and the move bar to m_DestBar over Max_BossBarTime, and
		// the final values are set exactly when the time runs out.
		if (bShowBossBar)
		{
			showBossBarTime = showBossBarTime + Time.deltaTime;
			float sin = showBossBarTime / Max_BossBarTime;

			if (sin > 1.0f)
				sin = 1.0f;
			if (showBossBarTime > Max_BossBarTime)
            {
                bShowBossBar = false ;
                m_HpBar.value = 1.0f ;
                m_BossMoveBar.value = BattleUIData.Instance().m_DestBar ;
            }
            else
            {
                m_HpBar.value = Mathf.Lerp(0.0f, 1.0f, sin);
                m_BossMoveBar.value = Mathf.Lerp(0.0f, BattleUIData.Instance().m_DestBar, sin) ;
            }
		}
		// Counts down from BAR_CHANGE_TIME. percent is the elapsed time over the total, so halfway
		// through the bar sits midway between m_CurBar and m_DestBar.
		if (m_MoveBarChanged == true)
		{
			m_MoveBarTime -= Time.deltaTime;
			
			if (m_MoveBarTime <= 0)
			{
				m_BossMoveBar.value = BattleUIData.Instance().m_DestBar;
				m_MoveBarChanged = false;
			}
			else
			{
				float percent = (BAR_CHANGE_TIME - m_MoveBarTime) / BAR_CHANGE_TIME;
				m_BossMoveBar.value = Mathf.Lerp(BattleUIData.Instance().m_CurBar, BattleUIData.Instance().m_DestBar, percent) ;
			}
		}
		// The boss HP fraction drawn is split into four layers of 0.25. Each layer fills the whole
		// bar with its own foreground and background sprite and a layer number. For 0.6, layer 3
		// shows the value (0.6 - 0.5) / 0.25 = 0.4 with Blood2 over Blood3. The last layer hides
		// the background sprite.
		if (bRefreshHpBar)
		{
			showHpBarTime = showHpBarTime + Time.deltaTime;
			if (showHpBarTime >= Max_HpBarTime)
			{
				bRefreshHpBar = false;
				BattleUIData.Instance().m_CurHpBar = BattleUIData.Instance().m_DestHpBar;
			}

			// At the end sin is capped at 1, so the lerp below lands on m_DestHpBar as well.
			float sin = showHpBarTime / Max_HpBarTime;
			if (sin > 1.0f)
				sin = 1.0f;
			BattleUIData.Instance().m_CurHpBar = Mathf.Lerp(BattleUIData.Instance().m_SrcHpBar, BattleUIData.Instance().m_DestHpBar, sin);
			if (BattleUIData.Instance().m_CurHpBar >= 0.75)
			{
				float f = (BattleUIData.Instance().m_CurHpBar - 0.75f) / 0.25f;
				
				m_HpBar.value = f;
				m_HpBarFg.spriteName = "Blood1";
				m_HpBarBg.spriteName = "Blood2";
                m_HpBarBg.gameObject.SetActive(true);
                m_Ceng.gameObject.SetActive(true) ;
                m_Ceng.text = "4" ;
			}
			else if (BattleUIData.Instance().m_CurHpBar >= 0.5)
			{
				float f = (BattleUIData.Instance().m_CurHpBar - 0.5f) / 0.25f;
				
				m_HpBar.value = f;
				m_HpBarFg.spriteName = "Blood2";
				m_HpBarBg.spriteName = "Blood3";
                m_HpBarBg.gameObject.SetActive(true);
                m_Ceng.gameObject.SetActive(true) ;
                m_Ceng.text = "3" ;
			}
			else if (BattleUIData.Instance().m_CurHpBar >= 0.25)
			{
				float f = (BattleUIData.Instance().m_CurHpBar - 0.25f) / 0.25f;
				
				m_HpBar.value = f;
				m_HpBarFg.spriteName = "Blood3";
				m_HpBarBg.spriteName = "Blood4";
                m_HpBarBg.gameObject.SetActive(true);
                m_Ceng.gameObject.SetActive(true) ;
                m_Ceng.text = "2" ;
			}
			else
			{		
				float f = BattleUIData.Instance().m_CurHpBar / 0.25f;
				
				m_HpBar.value = f;
				m_HpBarFg.spriteName = "Blood4";
                m_HpBarBg.spriteName = "Blood4";
                m_HpBarBg.gameObject.SetActive(false);
                m_Ceng.text = "1" ;
			}
		}

		// Map battle countdown. The label shows whole seconds rounded up, so 2.3 shows 3. At zero,
		// OnClickMapBattleFinish(null) is called on each frame while m_ShowMapTime stays set.
		if (BattleManager.Instance().m_BattleType == BattleType.BATTLEFIGHT && BattleUIData.Instance().m_ShowMapTime)
		{
			m_ResultTime.text = Mathf.CeilToInt(BattleUIData.Instance().m_MapTime) + "";

			if (BattleUIData.Instance().m_MapTime > 0)
				BattleUIData.Instance().m_MapTime -= Time.deltaTime;

			if (BattleUIData.Instance().m_MapTime <= 0)
				this.OnClickMapBattleFinish(null);
		}
	}
}
