/*
 * Drives one shared, step-numbered loading sequence for entering home, the guided fights, the
 * battle map and many kinds of battle, and reports its progress as a percentage. StartLoading
 * picks the sequence and its step count, shows the loading UI, and asks for the first step either
 * at once or after a short coroutine delay. Each advance has two phases: NotifyLoadingStep only
 * raises flag 2, and RealUpdate clears that flag, increments m_LoadingStep and dispatches to the
 * Update method for the current type, or to UpdateLoadingEnd when the step reaches
 * m_MaxLoadingSteps. A step that must wait decrements the counter and raises flag 2 again, so the
 * same step reruns on the next advance. Steps that start asynchronous work raise nothing and stay
 * put until another caller invokes NotifyLoadingStep.
 */
using System.Collections;
using UnityEngine;

/// <summary>
/// Uses bits from Flagable. Bit 2 is the pending-advance request that RealUpdate consumes.
/// StartLoading sets bit 8 for the home and guided-fight sequences, UpdateLoadingEnd sets bit 16,
/// and this class never clears either of them.
/// </summary>
public class LoadingUIData : Flagable
{
	/// <summary>
	/// Step labels for the ENTER_HOME sequence. Values start at 1, matching m_LoadingStep after its
	/// first increment, and COUNT (11) equals the m_MaxLoadingSteps that StartLoading sets for it.
	/// UpdateLoadHome compares raw integers, and from step 9 on its work differs from these labels:
	/// 9 waits for the hero UI and 10 for the city level.
	/// </summary>
	public enum HOME_LOAD
	{
		FAKELOADING = 1,
		HOMESCENE,
		FAKELOADING1,
		SHOWMAINUI,
		FAKELOADING2,
		LEVELSCENE,
		LEVELUI,
		HEROUI,
		END,
		LOADCITYLEVEL,
		COUNT
	}

	/// <summary>
	/// Step labels for the common battle sequence: 1 scene, 2 data, 3 players, 4 camera, 5 and 6
	/// effects, 7 readiness check, 8 battle UI, 9 start, 10 final delay. COUNT is 11, the step at
	/// which UpdateLoadingEnd runs.
	/// </summary>
	public enum BATTLE_LOAD
	{
		BATTLESCENE = 1,
		BATTLEDATA,
		BATTLEPLAYER,
		BATTLECAMERA,
		BATTLE_EFFECT,
		BATTLE_EFFECT2,
		BATTLE_NEXT,
		BATTLE_FAKE,
		BATTLE_ENTER,
		BATTLE_WAIT,
		COUNT
	}

	/// <summary>
	/// Labels for the GUIDE_FIGHT steps handled by UpdateFakeFight; COUNT 7 equals the step count
	/// StartLoading sets for that type.
	/// </summary>
	public enum FIGHT_LOAD
	{
		HOMESCENE = 1,
		SHOWMAINUI,
		LEVELSCENE,
		LEVELUI,
		HEROUI,
		END,
		COUNT
	}

	/// <summary>
	/// Labels for GUIDE_FIGHT2: the six guided-fight steps, then the ten battle steps shifted up by
	/// six (BATTLESCENE is 7). COUNT 17 matches its m_MaxLoadingSteps.
	/// </summary>
	public enum FIGHT_LOAD2
	{
		HOMESCENE = 1,
		SHOWMAINUI,
		LEVELSCENE,
		LEVELUI,
		HEROUI,
		END,
		BATTLESCENE,
		BATTLEDATA,
		BATTLEPLAYER,
		BATTLECAMERA,
		BATTLE_EFFECT,
		BATTLE_EFFECT2,
		BATTLE_NEXT,
		BATTLE_FAKE,
		BATTLE_ENTER,
		BATTLE_WAIT,
		COUNT
	}

	/// <summary>
	/// Labels for the ENTER_BATTLEMAP steps; COUNT 7 equals the step count StartLoading sets for
	/// that type.
	/// </summary>
	public enum BATTLEMAP_LOAD
	{
		BATTLESCENE = 1,
		BATTLEDATA,
		BATTLE_WAITMAP,
		BATTLEPLAYER,
		BATTLECAMERA,
		BATTLE_UI,
		COUNT
	}

	/// <summary>
	/// Handler signature for s_TextureEvent; NotifyTextureLoaded passes its texture straight
	/// through to these handlers.
	/// </summary>
	public delegate void OnTexutureLoaded(Texture _T);

	public const int MAX_T = 5;

	/// <summary>
	/// Created lazily by Instance(); all of the loading state below lives on this one object.
	/// </summary>
	private static LoadingUIData _instance;

	public event OnTexutureLoaded s_TextureEvent;

	/// <summary>
	/// Current step. It is 0 before the first advance; RealUpdate increments it, and waiting steps
	/// decrement it so that the same step reruns.
	/// </summary>
	private int m_LoadingStep;

	/// <summary>
	/// Step at which the sequence ends; StartLoading sets 7, 11 or 17 depending on type. It must
	/// stay above 1, because GetLoadingPre and GetPreStep divide by it minus one.
	/// </summary>
	public int m_MaxLoadingSteps = 11;

	/// <summary>
	/// Chooses which Update method RealUpdate dispatches to, and what UpdateLoadingEnd does at the
	/// end.
	/// </summary>
	public LOADING_TYPE m_curLoadingType;

	public string m_LoadingText;

	/// <summary>
	/// Read only by UpdateLoadBattleMap. A value of 0 sends ENTERMAP and 1 sends MAPDETAIL; any
	/// other value sends no message, and 2 also skips the wait for the map hero.
	/// </summary>
	public int m_ExParam;

	/// <summary>
	/// Number of the last loading texture requested. It starts at 1, so a first texture number of 1
	/// loads nothing.
	/// </summary>
	private int curTexture = 1;

	/// <summary>
	/// Returns the shared instance, creating it with new on the first call.
	/// </summary>
	public static LoadingUIData Instance()
	{
		if (_instance == null)
		{
			_instance = new LoadingUIData();
			if (_instance == null)
			{
				Debug.LogError("Failed to create the instance of " + typeof(LoadingUIData) + " as singleton!");
			}
		}
		return _instance;
	}

	/// <summary>
	/// Waits 0.1 seconds of scaled game time, then requests the next advance. In this class it is
	/// started through GameManager.Instance().StartCoroutine.
	/// </summary>
	public IEnumerator FakeLoadingDelay()
	{
		yield return new WaitForSeconds(0.1f);
		NotifyLoadingStep();
	}

	/// <summary>
	/// Same as FakeLoadingDelay, but with a 0.05 second wait.
	/// </summary>
	public IEnumerator FakeLoadingDelay2()
	{
		yield return new WaitForSeconds(0.05f);
		NotifyLoadingStep();
	}

	/// <summary>
	/// Asks LoadingDataManger for a texture number and loads it only when it differs from the last
	/// one. Numbers 12 and up load from Splash/&lt;n&gt;; lower ones load from a subfolder named by
	/// TextManager.getUIDataName(). For example, 12 loads Splash/12, while 3 loads Splash/&lt;that
	/// name&gt;/3.
	/// </summary>
	public void LoadTexture()
	{
		int textureName = LoadingDataManger.Instance().GetTextureName();
		if (textureName != curTexture)
		{
			curTexture = textureName;
			if (textureName >= 12)
			{
				ResManager.Instance().LoadLoadingTexture("Splash/" + textureName);
			}
			else
			{
				ResManager.Instance().LoadLoadingTexture("Splash/" + TextManager.getUIDataName() + "/" + textureName);
			}
		}
	}

	/// <summary>
	/// Forwards the texture to every s_TextureEvent subscriber, and does nothing when none is
	/// attached.
	/// </summary>
	public void NotifyTextureLoaded(Texture _T)
	{
		if (this.s_TextureEvent != null)
		{
			this.s_TextureEvent(_T);
		}
	}

	/// <summary>
	/// Stores the type, then for each listed type resets the step counter, sets the step count and
	/// shows the loading UI. Home and both guided fights request step 1 at once; every other listed
	/// type first waits 0.1 seconds through FakeLoadingDelay. A type with no case is stored, but
	/// nothing else changes, so the previous step counter remains.
	/// </summary>
	public void StartLoading(LOADING_TYPE eType)
	{
		m_curLoadingType = eType;
		switch (m_curLoadingType)
		{
		case LOADING_TYPE.ENTER_HOME:
			GameManager.Instance().ShowSplash(false, false);
			UIManager.Instance().ShowUI(GAMEUI.UI_LOADING);
			SetFlag(8);
			m_LoadingStep = 0;
			m_MaxLoadingSteps = 11;
			// Only raises flag 2; step 1 runs on the next RealUpdate.
			NotifyLoadingStep();
			break;
		case LOADING_TYPE.GUIDE_FIGHT:
			UIManager.Instance().ShowUI(GAMEUI.UI_LOADING);
			UIManager.Instance().LoadFirstPic();
			SetFlag(8);
			// GUIDE_FIGHT runs steps 1 to 6 in UpdateFakeFight and ends at 7.
			m_MaxLoadingSteps = 7;
			m_LoadingStep = 0;
			NotifyLoadingStep();
			break;
		case LOADING_TYPE.GUIDE_FIGHT2:
			UIManager.Instance().ShowUI(GAMEUI.UI_LOADING);
			SetFlag(8);
			// GUIDE_FIGHT2 runs steps 1 to 16 in UpdateFakeFight2 and ends at 17.
			m_MaxLoadingSteps = 17;
			m_LoadingStep = 0;
			NotifyLoadingStep();
			break;
		case LOADING_TYPE.ENTER_BATTLE:
			UIManager.Instance().ShowUI(GAMEUI.UI_LOADING);
			m_LoadingStep = 0;
			m_MaxLoadingSteps = 11;
			// During the first guide, the battle is forced to ID 9999 with the FAKE_TYPE_1 type.
			// Otherwise the type is NORMAL, and a five-field platform message carrying the current
			// battle ID as text is sent.
			if (GameManager.s_InFirstGuide)
			{
				ActorDataManager.CurBattleID = 9999;
				BattleManager.Instance().m_BattleType = BattleType.FAKE_TYPE_1;
			}
			else
			{
				BattleManager.Instance().m_BattleType = BattleType.NORMAL;
				string[] MsgInfo = new string[5]
				{
					PlatFormManager.TD_MISSION,
					"1",
					ActorDataManager.CurBattleID.ToString(),
					string.Empty,
					string.Empty
				};
				PlatFormManager.s_MyPlatForm.SendPlatFormMsg(MsgInfo);
			}
			// Delays step 1 by 0.1 seconds through the coroutine instead of requesting it
			// directly.
			GameManager.Instance().StartCoroutine(FakeLoadingDelay());
			break;
		case LOADING_TYPE.ENTER_PVP:
			UIManager.Instance().ShowUI(GAMEUI.UI_LOADING);
			m_LoadingStep = 0;
			m_MaxLoadingSteps = 11;
			BattleManager.Instance().m_BattleType = BattleType.PVP;
			GameManager.Instance().StartCoroutine(FakeLoadingDelay());
			break;
		case LOADING_TYPE.ENTER_PVP2:
			UIManager.Instance().ShowUI(GAMEUI.UI_LOADING);
			m_LoadingStep = 0;
			m_MaxLoadingSteps = 11;
			BattleManager.Instance().m_BattleType = BattleType.PVP2;
			GameManager.Instance().StartCoroutine(FakeLoadingDelay());
			break;
		case LOADING_TYPE.ENTER_RES_LOOT:
			UIManager.Instance().ShowUI(GAMEUI.UI_LOADING);
			m_LoadingStep = 0;
			m_MaxLoadingSteps = 11;
			BattleManager.Instance().m_BattleType = BattleType.RES_LOOT;
			GameManager.Instance().StartCoroutine(FakeLoadingDelay());
			break;
		case LOADING_TYPE.ENTER_RECORD:
			UIManager.Instance().ShowUI(GAMEUI.UI_LOADING);
			m_LoadingStep = 0;
			m_MaxLoadingSteps = 11;
			BattleManager.Instance().m_BattleType = BattleType.RECORD;
			GameManager.Instance().StartCoroutine(FakeLoadingDelay());
			break;
		case LOADING_TYPE.ENTER_MAP_MONSTER:
			UIManager.Instance().ShowUI(GAMEUI.UI_LOADING);
			m_LoadingStep = 0;
			m_MaxLoadingSteps = 11;
			BattleManager.Instance().m_BattleType = BattleType.MAP_BOSS;
			GameManager.Instance().StartCoroutine(FakeLoadingDelay());
			break;
		case LOADING_TYPE.ENTER_TBC:
			UIManager.Instance().ShowUI(GAMEUI.UI_LOADING);
			m_LoadingStep = 0;
			m_MaxLoadingSteps = 11;
			BattleManager.Instance().m_BattleType = BattleType.TBC;
			GameManager.Instance().StartCoroutine(FakeLoadingDelay());
			break;
		// Leaves m_BattleType unchanged, unlike the other battle entries, and uses seven steps.
		case LOADING_TYPE.ENTER_BATTLEMAP:
			UIManager.Instance().ShowUI(GAMEUI.UI_LOADING);
			m_LoadingStep = 0;
			m_MaxLoadingSteps = 7;
			GameManager.Instance().StartCoroutine(FakeLoadingDelay());
			break;
		case LOADING_TYPE.ENTER_BATTLEFIGHT:
			UIManager.Instance().ShowUI(GAMEUI.UI_LOADING);
			m_LoadingStep = 0;
			m_MaxLoadingSteps = 11;
			BattleManager.Instance().m_BattleType = BattleType.BATTLEFIGHT;
			GameManager.Instance().StartCoroutine(FakeLoadingDelay());
			break;
		case LOADING_TYPE.ENTER_HEROTRIAL:
			UIManager.Instance().ShowUI(GAMEUI.UI_LOADING);
			m_LoadingStep = 0;
			m_MaxLoadingSteps = 11;
			BattleManager.Instance().m_BattleType = BattleType.HERO_TRIAL;
			GameManager.Instance().StartCoroutine(FakeLoadingDelay());
			break;
		case LOADING_TYPE.ENTER_WORLDTREE:
			UIManager.Instance().ShowUI(GAMEUI.UI_LOADING);
			m_LoadingStep = 0;
			m_MaxLoadingSteps = 11;
			BattleManager.Instance().m_BattleType = BattleType.WORLD_TREE;
			GameManager.Instance().StartCoroutine(FakeLoadingDelay());
			break;
		case LOADING_TYPE.ENTER_RAID_GLYPH:
			UIManager.Instance().ShowUI(GAMEUI.UI_LOADING);
			m_LoadingStep = 0;
			m_MaxLoadingSteps = 11;
			BattleManager.Instance().m_BattleType = BattleType.RAID_GLYPH;
			GameManager.Instance().StartCoroutine(FakeLoadingDelay());
			break;
		case LOADING_TYPE.ENTER_INFINITE_TRAIL:
			UIManager.Instance().ShowUI(GAMEUI.UI_LOADING);
			m_LoadingStep = 0;
			m_MaxLoadingSteps = 11;
			BattleManager.Instance().m_BattleType = BattleType.INFINITE_TRAIL;
			GameManager.Instance().StartCoroutine(FakeLoadingDelay());
			break;
		case LOADING_TYPE.ENTER_UNION_RAID:
			UIManager.Instance().ShowUI(GAMEUI.UI_LOADING);
			m_LoadingStep = 0;
			m_MaxLoadingSteps = 11;
			BattleManager.Instance().m_BattleType = BattleType.UNION_RAID;
			GameManager.Instance().StartCoroutine(FakeLoadingDelay());
			break;
		case LOADING_TYPE.ENTER_OTHERCITY:
			UIManager.Instance().ShowUI(GAMEUI.UI_LOADING);
			m_LoadingStep = 0;
			m_MaxLoadingSteps = 11;
			BattleManager.Instance().m_BattleType = BattleType.OTHER_CITY;
			GameManager.Instance().StartCoroutine(FakeLoadingDelay());
			break;
		case LOADING_TYPE.ENTER_TEAM_FIGHT:
			UIManager.Instance().ShowUI(GAMEUI.UI_LOADING);
			m_LoadingStep = 0;
			m_MaxLoadingSteps = 11;
			BattleManager.Instance().m_BattleType = BattleType.TEAM_FIGHT;
			GameManager.Instance().StartCoroutine(FakeLoadingDelay());
			break;
		}
	}

	/// <summary>
	/// Percent complete using integer division, capped at 100. With 11 steps, step 5 gives 5*100/10
	/// = 50 and step 11 gives 110, capped to 100. With 17 steps, step 3 gives 300/16 = 18.
	/// </summary>
	public int GetLoadingPre()
	{
		int num = m_LoadingStep * 100 / (m_MaxLoadingSteps - 1);
		if (num > 100)
		{
			num = 100;
		}
		return num;
	}

	/// <summary>
	/// Size of one step in percent, truncated: 100/10 = 10 for 11 steps, 100/6 = 16 for 7 steps,
	/// and 100/16 = 6 for 17 steps.
	/// </summary>
	public int GetPreStep()
	{
		return 100 / (m_MaxLoadingSteps - 1);
	}

	/// <summary>
	/// Runs when RealUpdate reaches m_MaxLoadingSteps. It picks the next loading texture, raises
	/// flag 16 and switches the game state for the finished type. Home and both guided fights call
	/// BattleMsgManager.Init first. GUIDE_FIGHT switches with SetStateNow instead of SetState. The
	/// battle map, after its state change, also sets BattleMap flag 2 and adds the fog-of-war
	/// system.
	/// </summary>
	public void UpdateLoadingEnd()
	{
		LoadTexture();
		SetFlag(16);
		switch (m_curLoadingType)
		{
		case LOADING_TYPE.ENTER_HOME:
			BattleMsgManager.Instance().Init();
			GameStateManager.Instance().SetState(GAMESTATE.HOME, 1);
			break;
		case LOADING_TYPE.ENTER_BATTLE:
		case LOADING_TYPE.ENTER_PVP:
		case LOADING_TYPE.ENTER_RES_LOOT:
		case LOADING_TYPE.ENTER_MAP_MONSTER:
		case LOADING_TYPE.ENTER_TBC:
		case LOADING_TYPE.ENTER_RECORD:
		case LOADING_TYPE.ENTER_PVP2:
		case LOADING_TYPE.ENTER_BATTLEFIGHT:
		case LOADING_TYPE.ENTER_HEROTRIAL:
		case LOADING_TYPE.ENTER_WORLDTREE:
		case LOADING_TYPE.ENTER_OTHERCITY:
		case LOADING_TYPE.ENTER_RAID_GLYPH:
		case LOADING_TYPE.ENTER_INFINITE_TRAIL:
		case LOADING_TYPE.ENTER_UNION_RAID:
		case LOADING_TYPE.ENTER_TEAM_FIGHT:
			GameStateManager.Instance().SetState(GAMESTATE.BATTLE);
			break;
		case LOADING_TYPE.GUIDE_FIGHT:
			GameManager.Instance().ShowSplash(false, false);
			BattleMsgManager.Instance().Init();
			GameStateManager.Instance().SetStateNow(GAMESTATE.FAKE_LEVEL_NEW);
			break;
		case LOADING_TYPE.GUIDE_FIGHT2:
			GameManager.SendGameStep(GAME_STEP.LOADING);
			GameManager.Instance().ShowSplash(false, false);
			BattleMsgManager.Instance().Init();
			GameStateManager.Instance().SetState(GAMESTATE.BATTLE);
			break;
		case LOADING_TYPE.ENTER_BATTLEMAP:
			GameStateManager.Instance().SetState(GAMESTATE.BATTLEMAP);
			BattleMap.Instance().SetFlag(2);
			BattleMap.Instance().AddFogWarSystem();
			break;
		}
	}

	/// <summary>
	/// Only raises flag 2; the step itself advances in RealUpdate. Code after this call in the same
	/// method therefore still runs before the next step begins.
	/// </summary>
	public void NotifyLoadingStep()
	{
		SetFlag(2);
	}

	/// <summary>
	/// Consumes a pending advance. It clears flag 2 and increments the step, then runs the end
	/// handler when the step equals m_MaxLoadingSteps, or the step handler while it is below. Past
	/// the end it only bumps the counter. Flag 2 is cleared before dispatch, so a handler that
	/// raises it again, to advance or to retry, is not lost.
	/// </summary>
	public void RealUpdate()
	{
		ClearFlag(2);
		m_LoadingStep++;
		if (m_LoadingStep == m_MaxLoadingSteps)
		{
			UpdateLoadingEnd();
		}
		else if (m_LoadingStep < m_MaxLoadingSteps)
		{
			UpdateLoadingStep();
		}
	}

	/// <summary>
	/// Routes the current step to the handler for m_curLoadingType. Seven battle types share
	/// UpdateLoadBattle, which varies only its data setup by type. A type with no case does nothing
	/// here, so the sequence waits until something calls NotifyLoadingStep.
	/// </summary>
	public void UpdateLoadingStep()
	{
		switch (m_curLoadingType)
		{
		case LOADING_TYPE.ENTER_HOME:
			UpdateLoadHome();
			break;
		case LOADING_TYPE.ENTER_BATTLE:
		case LOADING_TYPE.ENTER_MAP_MONSTER:
		case LOADING_TYPE.ENTER_HEROTRIAL:
		case LOADING_TYPE.ENTER_WORLDTREE:
		case LOADING_TYPE.ENTER_RAID_GLYPH:
		case LOADING_TYPE.ENTER_INFINITE_TRAIL:
		case LOADING_TYPE.ENTER_UNION_RAID:
			UpdateLoadBattle();
			break;
		case LOADING_TYPE.ENTER_OTHERCITY:
			UpdateLoadOtherCityBattle();
			break;
		case LOADING_TYPE.GUIDE_FIGHT:
			UpdateFakeFight();
			break;
		case LOADING_TYPE.GUIDE_FIGHT2:
			UpdateFakeFight2();
			break;
		case LOADING_TYPE.ENTER_PVP:
			UpdateLoadPvPBattle();
			break;
		case LOADING_TYPE.ENTER_PVP2:
			UpdateLoadPvP2Battle();
			break;
		case LOADING_TYPE.ENTER_BATTLEMAP:
			UpdateLoadBattleMap();
			break;
		case LOADING_TYPE.ENTER_BATTLEFIGHT:
			UpdateLoadBattleFight();
			break;
		case LOADING_TYPE.ENTER_RES_LOOT:
			UpdateLoadResLootBattle();
			break;
		case LOADING_TYPE.ENTER_RECORD:
			UpdateLoadRecordBattle();
			break;
		case LOADING_TYPE.ENTER_TBC:
			UpdateLoadTbcBattle();
			break;
		case LOADING_TYPE.ENTER_TEAM_FIGHT:
			UpdateLoadTeamBattle();
			break;
		}
	}

	public void CheckLoadingTime(string _Tip = "")
	{
	}

	/// <summary>
	/// GUIDE_FIGHT steps, in order: load the home scene, show the main UI, load the level-selection
	/// scene, create the level UI, create the hero UI, then wait until the hero UI has children.
	/// Steps 1 and 3 start scene loads and raise nothing, so they wait for a NotifyLoadingStep call
	/// from elsewhere.
	/// </summary>
	public void UpdateFakeFight()
	{
		if (m_LoadingStep == 1)
		{
			SceneManager.Instance().LoadHomeScene();
		}
		else if (m_LoadingStep == 2)
		{
			MessageSendManager.Instance().SendProto1450();
			// When the main UI is not yet loaded, ShowUI is called and this step raises nothing,
			// so the advance has to come from elsewhere.
			if (UIManager.Instance().isUILoaded(GAMEUI.UI_MAIN))
			{
				NotifyLoadingStep();
			}
			else
			{
				UIManager.Instance().ShowUI(GAMEUI.UI_MAIN);
			}
		}
		else if (m_LoadingStep == 3)
		{
			SceneManager.Instance().LoadSelectlevel();
		}
		else if (m_LoadingStep == 4)
		{
			if (UIManager.Instance().isUILoaded(GAMEUI.UI_LEVEL))
			{
				NotifyLoadingStep();
			}
			else
			{
				UIManager.Instance().GetUIObject(GAMEUI.UI_LEVEL, true);
			}
		}
		else if (m_LoadingStep == 5)
		{
			if (!UIManager.Instance().isUILoaded(GAMEUI.UI_HERO))
			{
				UIManager.Instance().GetUIObject(GAMEUI.UI_HERO, true);
			}
			// This only requests the advance, so the CloseUI below still runs before step 6; the
			// hero UI is created and then closed at once.
			NotifyLoadingStep();
			UIManager.Instance().CloseUI(GAMEUI.UI_HERO, false, false);
		}
		else if (m_LoadingStep == 6)
		{
			GameObject uIObject = UIManager.Instance().GetUIObject(GAMEUI.UI_HERO, false);
			// Polling step: going back one step and raising flag 2 makes RealUpdate rerun step 6
			// until the hero UI has child objects.
			if (uIObject.transform.childCount <= 0)
			{
				m_LoadingStep--;
				SetFlag(2);
				return;
			}
			UIManager.Instance().CloseUI(GAMEUI.UI_MAIN, false, false);
			PlatFormManager.SendBindFace();
			NotifyLoadingStep();
		}
	}

	/// <summary>
	/// GUIDE_FIGHT2 first repeats the home steps of UpdateFakeFight, without the bind call at step
	/// 6. It then runs the steps of UpdateLoadBattle shifted up by six, releasing the login-flow
	/// UIs before the battle scene loads.
	/// </summary>
	public void UpdateFakeFight2()
	{
		if (m_LoadingStep == 1)
		{
			SceneManager.Instance().LoadHomeScene();
		}
		else if (m_LoadingStep == 2)
		{
			MessageSendManager.Instance().SendProto1450();
			if (UIManager.Instance().isUILoaded(GAMEUI.UI_MAIN))
			{
				NotifyLoadingStep();
			}
			else
			{
				UIManager.Instance().ShowUI(GAMEUI.UI_MAIN);
			}
		}
		else if (m_LoadingStep == 3)
		{
			SceneManager.Instance().LoadSelectlevel();
		}
		else if (m_LoadingStep == 4)
		{
			if (UIManager.Instance().isUILoaded(GAMEUI.UI_LEVEL))
			{
				NotifyLoadingStep();
			}
			else
			{
				UIManager.Instance().GetUIObject(GAMEUI.UI_LEVEL, true);
			}
		}
		else if (m_LoadingStep == 5)
		{
			if (!UIManager.Instance().isUILoaded(GAMEUI.UI_HERO))
			{
				UIManager.Instance().GetUIObject(GAMEUI.UI_HERO, true);
			}
			NotifyLoadingStep();
			UIManager.Instance().CloseUI(GAMEUI.UI_HERO, false, false);
		}
		else if (m_LoadingStep == 6)
		{
			GameObject uIObject = UIManager.Instance().GetUIObject(GAMEUI.UI_HERO, false);
			if (uIObject.transform.childCount <= 0)
			{
				m_LoadingStep--;
				SetFlag(2);
				return;
			}
			UIManager.Instance().CloseUI(GAMEUI.UI_MAIN, false, false);
			// Reapplies the first-guide battle ID and FAKE_TYPE_1 type, because GUIDE_FIGHT2 does
			// not pass through the ENTER_BATTLE case of StartLoading.
			if (GameManager.s_InFirstGuide)
			{
				ActorDataManager.CurBattleID = 9999;
				BattleManager.Instance().m_BattleType = BattleType.FAKE_TYPE_1;
			}
			NotifyLoadingStep();
		}
		else if (m_LoadingStep == 7)
		{
			// Resets the guide step counter, hides the selection effect when present and releases
			// the login-flow UIs. It then loads the battle scene, which raises nothing here and
			// waits for a NotifyLoadingStep call.
			GameManager.s_FirstGuideStep = 0;
			if (TouchManager.sSelectGameEffect != null)
			{
				TouchManager.sSelectGameEffect.gameObject.SetActive(value: false);
			}
			UIManager.Instance().RelaseUI(GAMEUI.UI_NOTICE, false);
			UIManager.Instance().RelaseUI(GAMEUI.UI_LOGIN, false);
			UIManager.Instance().RelaseUI(GAMEUI.UI_SERVER, false);
			UIManager.Instance().RelaseUI(GAMEUI.UI_ENTRY, false);
			UIManager.Instance().RelaseUI(GAMEUI.UI_READING, false);
			UIManager.Instance().RelaseUI(GAMEUI.UI_SERVER, true);
			SceneManager.Instance().LoadBattleScene();
		}
		else if (m_LoadingStep == 8)
		{
			// Initialises data only in the first guide; this step raises no advance itself.
			if (GameManager.s_InFirstGuide)
			{
				BattleManager.Instance().InitFakeBatatle();
			}
		}
		else if (m_LoadingStep == 9)
		{
			BattleManager.Instance().InitFakePlayer();
		}
		else if (m_LoadingStep == 10)
		{
			BattleManager.Instance().InitBattle_Camera();
			BattleManager.Instance().InitBattle();
		}
		else if (m_LoadingStep == 11)
		{
			EffectManager.Instance().PrepareTempEffectLoad();
			LoadMyTeamEffect();
			NotifyLoadingStep();
		}
		else if (m_LoadingStep == 12)
		{
			LoadNpcEffect();
			if (EffectManager.Instance().isNoEffectToLoad())
			{
				NotifyLoadingStep();
			}
			else
			{
				EffectManager.Instance().RealLoadAllTempEffect();
			}
		}
		else if (m_LoadingStep == 13)
		{
			// When the check passes, nothing is raised here; when it fails, step 13 reruns.
			if (!BattleManager.Instance().CheckCanGoToNext())
			{
				m_LoadingStep--;
				SetFlag(2);
			}
		}
		else if (m_LoadingStep == 14)
		{
			if (!UIManager.Instance().isUILoaded(GAMEUI.UI_BATTLE))
			{
				UIManager.Instance().GetUIObject(GAMEUI.UI_BATTLE, true);
			}
			NotifyLoadingStep();
			UIManager.Instance().CloseUI(GAMEUI.UI_BATTLE, false, false);
		}
		else if (m_LoadingStep == 15)
		{
			GameObject uIObject2 = UIManager.Instance().GetUIObject(GAMEUI.UI_BATTLE, false);
			if (uIObject2.transform.childCount <= 0)
			{
				m_LoadingStep--;
				SetFlag(2);
			}
			else
			{
				BattleManager.Instance().StartBattle();
				NotifyLoadingStep();
			}
		}
		else if (m_LoadingStep == 16)
		{
			// Last step with work to do; after the 0.1 second delay, step 17 reaches
			// UpdateLoadingEnd.
			PlatFormManager.SendBindFace();
			GameManager.Instance().StartCoroutine(FakeLoadingDelay());
		}
		else
		{
			// Any step number not handled above simply requests the next one.
			NotifyLoadingStep();
		}
	}

	/// <summary>
	/// ENTER_HOME steps: 0.1 second delays at 1, 3 and 5, home scene at 2, main UI at 4,
	/// level-selection scene at 6, level UI at 7, hero UI at 8 and 9, and the city level at 10;
	/// step 11 ends. The step-2 test stands apart from the chain below, but no branch of that chain
	/// matches 2, so only one handler runs per step.
	/// </summary>
	public void UpdateLoadHome()
	{
		if (m_LoadingStep == 2)
		{
			// The preloading UI is closed before the home-scene load starts, and this step raises
			// nothing itself.
			UIManager.Instance().CloseUI(GAMEUI.UI_PRELOADING, false, true);
			SceneManager.Instance().LoadHomeScene();
		}
		if (m_LoadingStep == 4)
		{
			MessageSendManager.Instance().SendProto1450();
			if (UIManager.Instance().isUILoaded(GAMEUI.UI_MAIN))
			{
				NotifyLoadingStep();
			}
			else
			{
				UIManager.Instance().ShowUI(GAMEUI.UI_MAIN);
			}
		}
		else if (m_LoadingStep == 6)
		{
			SceneManager.Instance().LoadSelectlevel();
		}
		else if (m_LoadingStep == 7)
		{
			if (UIManager.Instance().isUILoaded(GAMEUI.UI_LEVEL))
			{
				NotifyLoadingStep();
			}
			else
			{
				UIManager.Instance().GetUIObject(GAMEUI.UI_LEVEL, true);
			}
		}
		else if (m_LoadingStep == 8)
		{
			if (!UIManager.Instance().isUILoaded(GAMEUI.UI_HERO))
			{
				UIManager.Instance().GetUIObject(GAMEUI.UI_HERO, true);
			}
			// Unlike the guided fights, the bind call and the advance happen here at step 8, and
			// step 9 only waits for the hero UI to fill.
			UIManager.Instance().CloseUI(GAMEUI.UI_HERO, false, false);
			PlatFormManager.SendBindFace();
			NotifyLoadingStep();
		}
		else if (m_LoadingStep == 9)
		{
			GameObject uIObject = UIManager.Instance().GetUIObject(GAMEUI.UI_HERO, false);
			if (uIObject.transform.childCount <= 0)
			{
				m_LoadingStep--;
				SetFlag(2);
			}
			else
			{
				NotifyLoadingStep();
			}
		}
		else if (m_LoadingStep == 10)
		{
			// Advances once the city level reports it is loaded, or when the last normal level ID
			// is above 10004 (10005 and up skip the wait). Otherwise it pumps
			// CityLevelShow.UpdateLoad once and reruns this step.
			if (CityLevelShow.s_LoadOver || CampaignUIData.s_LastNormalLevelID > 10004)
			{
				NotifyLoadingStep();
				return;
			}
			CityLevelShow.sCityLevelShow.UpdateLoad();
			m_LoadingStep--;
			SetFlag(2);
		}
		else if (m_LoadingStep == 3 || m_LoadingStep == 5 || m_LoadingStep == 1)
		{
			// Steps 1, 3 and 5 only pace the bar with a 0.1 second delay.
			GameManager.Instance().StartCoroutine(FakeLoadingDelay());
		}
	}

	/// <summary>
	/// Queues temporary effects for the six slots of Battle.s_ActorControlers, skipping disabled
	/// actors; every slot must hold a controller.
	/// </summary>
	public void LoadMyTeamEffect()
	{
		for (int i = 0; i < 6; i++)
		{
			ActorControler oActorControler = Battle.s_ActorControlers[i];
			if (!oActorControler.CheckFlag(AF.Disabled))
			{
				ActorInfo realInfo = oActorControler.GetRealInfo();
				realInfo.LoadTempEffect();
			}
		}
	}

	/// <summary>
	/// For each enemy group, reads the battle_npc row whose key is CurBattleID*10000 plus the group
	/// number counted from 1 (battle 25, first group gives 250001). It then queues the temporary
	/// effects of every skill of each of that row's six NPCs. Slots with an ID of 0 or less,
	/// unknown NPCs and unknown skills are skipped.
	/// </summary>
	public void LoadNpcEffect()
	{
		for (int i = 0; i < ActorDataManager.s_MaxGroup; i++)
		{
			int key = ActorDataManager.CurBattleID * 10000 + (i + 1);
			battle_npc battle_npc2 = (battle_npc)DataManager.s_Battle_npc[key];
			for (int j = 0; j < 6; j++)
			{
				if (battle_npc2.npcs[j] <= 0)
				{
					continue;
				}
				NpcData npcData = NpcDataManager.Instance().GetNpcData(battle_npc2.npcs[j]);
				if (npcData == null)
				{
					continue;
				}
				for (int k = 0; k < npcData.m_SkillCount; k++)
				{
					int skillID = npcData.m_Skills[k];
					SkillDataBase skillData = SkillDataManager.Instance().GetSkillData(skillID);
					if (skillData != null)
					{
						SkillDataHelper.LoadTempEffect(skillData);
					}
				}
			}
		}
	}

	/// <summary>
	/// Same as LoadMyTeamEffect, but over the six opposing controllers of the current battle;
	/// battles against players use it in place of LoadNpcEffect.
	/// </summary>
	public void LoadOtherTeamEffect()
	{
		Battle curBattle = BattleManager.Instance().GetCurBattle();
		for (int i = 0; i < 6; i++)
		{
			ActorControler oActorControler = curBattle.m_OtherActorControlers[i];
			if (!oActorControler.CheckFlag(AF.Disabled))
			{
				ActorInfo realInfo = oActorControler.GetRealInfo();
				realInfo.LoadTempEffect();
			}
		}
	}

	/// <summary>
	/// Shared ten-step battle load. Steps 1 to 4 (scene, data, players, camera and battle init)
	/// raise no advance themselves, so each waits for a NotifyLoadingStep call made outside this
	/// method. Steps 5 and 6 queue effects, steps 7 and 9 poll, and step 10 adds a 0.1 second delay
	/// before UpdateLoadingEnd runs at step 11.
	/// </summary>
	public void UpdateLoadBattle()
	{
		if (m_LoadingStep == 1)
		{
			SceneManager.Instance().LoadBattleScene();
		}
		else if (m_LoadingStep == 2)
		{
			// The first guide uses fake data. Otherwise UNION_RAID gets its own data type, and
			// every other type routed here uses NORMAL.
			if (GameManager.s_InFirstGuide)
			{
				BattleManager.Instance().InitFakeBatatle();
			}
			else if (m_curLoadingType == LOADING_TYPE.ENTER_UNION_RAID)
			{
				BattleManager.Instance().InitBattleData(BattleType.UNION_RAID);
			}
			else
			{
				BattleManager.Instance().InitBattleData(BattleType.NORMAL);
			}
		}
		else if (m_LoadingStep == 3)
		{
			if (GameManager.s_InFirstGuide)
			{
				BattleManager.Instance().InitFakePlayer();
			}
			else
			{
				BattleManager.Instance().InitBattle_Player();
			}
		}
		else if (m_LoadingStep == 4)
		{
			BattleManager.Instance().InitBattle_Camera();
			BattleManager.Instance().InitBattle();
		}
		else if (m_LoadingStep == 5)
		{
			// Prepares the effect loader before queuing, and requests step 6 directly because
			// queuing alone needs no wait.
			EffectManager.Instance().PrepareTempEffectLoad();
			LoadMyTeamEffect();
			NotifyLoadingStep();
		}
		else if (m_LoadingStep == 6)
		{
			LoadNpcEffect();
			// If nothing was queued, the step advances at once; otherwise RealLoadAllTempEffect
			// starts loading and this step raises nothing.
			if (EffectManager.Instance().isNoEffectToLoad())
			{
				NotifyLoadingStep();
			}
			else
			{
				EffectManager.Instance().RealLoadAllTempEffect();
			}
		}
		else if (m_LoadingStep == 7)
		{
			// Going back one step and raising flag 2 reruns step 7 until the battle manager allows
			// it to continue.
			if (!BattleManager.Instance().CheckCanGoToNext())
			{
				m_LoadingStep--;
				SetFlag(2);
			}
		}
		else if (m_LoadingStep == 8)
		{
			// Creates the battle UI if needed and then closes it again; the advance is requested
			// first, but the close still runs.
			if (!UIManager.Instance().isUILoaded(GAMEUI.UI_BATTLE))
			{
				UIManager.Instance().GetUIObject(GAMEUI.UI_BATTLE, true);
			}
			NotifyLoadingStep();
			UIManager.Instance().CloseUI(GAMEUI.UI_BATTLE, false, false);
		}
		else if (m_LoadingStep == 9)
		{
			GameObject uIObject = UIManager.Instance().GetUIObject(GAMEUI.UI_BATTLE, false);
			// Reruns step 9 until the battle UI has children, then starts the battle.
			if (uIObject.transform.childCount <= 0)
			{
				m_LoadingStep--;
				SetFlag(2);
			}
			else
			{
				BattleManager.Instance().StartBattle();
				NotifyLoadingStep();
			}
		}
		else if (m_LoadingStep == 10)
		{
			// After the 0.1 second delay, step 11 reaches UpdateLoadingEnd, which switches to the
			// BATTLE state.
			GameManager.Instance().StartCoroutine(FakeLoadingDelay());
		}
		else
		{
			NotifyLoadingStep();
		}
	}

	/// <summary>
	/// ENTER_PVP version of the battle steps. It loads the arena level, builds PvP data and sets up
	/// players with the record-battle initialiser; at step 6 it queues the opposing team's effects
	/// instead of NPC effects.
	/// </summary>
	public void UpdateLoadPvPBattle()
	{
		if (m_LoadingStep == 1)
		{
			SceneManager.Instance().LoadArenalevel();
		}
		else if (m_LoadingStep == 2)
		{
			BattleManager.Instance().InitPvpBattleData();
		}
		else if (m_LoadingStep == 3)
		{
			BattleManager.Instance().InitRecordBattle_Player();
		}
		else if (m_LoadingStep == 4)
		{
			BattleManager.Instance().InitBattle_Camera();
			BattleManager.Instance().InitBattle();
		}
		else if (m_LoadingStep == 5)
		{
			EffectManager.Instance().PrepareTempEffectLoad();
			LoadMyTeamEffect();
			NotifyLoadingStep();
		}
		else if (m_LoadingStep == 6)
		{
			LoadOtherTeamEffect();
			if (EffectManager.Instance().isNoEffectToLoad())
			{
				NotifyLoadingStep();
			}
			else
			{
				EffectManager.Instance().RealLoadAllTempEffect();
			}
		}
		else if (m_LoadingStep == 7)
		{
			if (!BattleManager.Instance().CheckCanGoToNext())
			{
				m_LoadingStep--;
				SetFlag(2);
			}
		}
		else if (m_LoadingStep == 8)
		{
			if (!UIManager.Instance().isUILoaded(GAMEUI.UI_BATTLE))
			{
				UIManager.Instance().GetUIObject(GAMEUI.UI_BATTLE, true);
			}
			NotifyLoadingStep();
			UIManager.Instance().CloseUI(GAMEUI.UI_BATTLE, false, false);
		}
		else if (m_LoadingStep == 9)
		{
			GameObject uIObject = UIManager.Instance().GetUIObject(GAMEUI.UI_BATTLE, false);
			if (uIObject.transform.childCount <= 0)
			{
				m_LoadingStep--;
				SetFlag(2);
			}
			else
			{
				BattleManager.Instance().StartBattle();
				NotifyLoadingStep();
			}
		}
		else if (m_LoadingStep == 10)
		{
			GameManager.Instance().StartCoroutine(FakeLoadingDelay());
		}
		else
		{
			NotifyLoadingStep();
		}
	}

	/// <summary>
	/// ENTER_PVP2 version, with its own level, data and player setup, and opposing-team effects at
	/// step 6.
	/// </summary>
	public void UpdateLoadPvP2Battle()
	{
		if (m_LoadingStep == 1)
		{
			SceneManager.Instance().LoadPvp2level();
		}
		else if (m_LoadingStep == 2)
		{
			BattleManager.Instance().InitPvp2BattleData();
		}
		else if (m_LoadingStep == 3)
		{
			BattleManager.Instance().InitPvp2_Player();
		}
		else if (m_LoadingStep == 4)
		{
			BattleManager.Instance().InitBattle_Camera();
			BattleManager.Instance().InitBattle();
		}
		else if (m_LoadingStep == 5)
		{
			EffectManager.Instance().PrepareTempEffectLoad();
			LoadMyTeamEffect();
			NotifyLoadingStep();
		}
		else if (m_LoadingStep == 6)
		{
			LoadOtherTeamEffect();
			if (EffectManager.Instance().isNoEffectToLoad())
			{
				NotifyLoadingStep();
			}
			else
			{
				EffectManager.Instance().RealLoadAllTempEffect();
			}
		}
		else if (m_LoadingStep == 7)
		{
			if (!BattleManager.Instance().CheckCanGoToNext())
			{
				m_LoadingStep--;
				SetFlag(2);
			}
		}
		else if (m_LoadingStep == 8)
		{
			if (!UIManager.Instance().isUILoaded(GAMEUI.UI_BATTLE))
			{
				UIManager.Instance().GetUIObject(GAMEUI.UI_BATTLE, true);
			}
			NotifyLoadingStep();
			UIManager.Instance().CloseUI(GAMEUI.UI_BATTLE, false, false);
		}
		else if (m_LoadingStep == 9)
		{
			GameObject uIObject = UIManager.Instance().GetUIObject(GAMEUI.UI_BATTLE, false);
			// A missing battle UI object is treated like an empty one, so step 9 reruns instead of
			// reading its children.
			if (uIObject == null || uIObject.transform.childCount <= 0)
			{
				m_LoadingStep--;
				SetFlag(2);
			}
			else
			{
				BattleManager.Instance().StartBattle();
				NotifyLoadingStep();
			}
		}
		else if (m_LoadingStep == 10)
		{
			GameManager.Instance().StartCoroutine(FakeLoadingDelay());
		}
		else
		{
			NotifyLoadingStep();
		}
	}

	/// <summary>
	/// Battle-map steps: load the map scene and initialise BattleMap, show the map UI, wait for the
	/// map object and map UI, send the entry message chosen by m_ExParam, then wait for the map
	/// hero before switching to the map camera. Step 7 ends the sequence with the BATTLEMAP state.
	/// </summary>
	public void UpdateLoadBattleMap()
	{
		if (m_LoadingStep == 1)
		{
			SceneManager.Instance().LoadBattleMap();
			BattleMap.Instance().Init();
		}
		else if (m_LoadingStep == 2)
		{
			// When the UI is already loaded the step advances, but ShowUI and BattleMap flag 4096
			// are applied either way.
			if (UIManager.Instance().isUILoaded(GAMEUI.UI_BATLEMAP))
			{
				NotifyLoadingStep();
			}
			UIManager.Instance().ShowUI(GAMEUI.UI_BATLEMAP);
			BattleMap.Instance().SetFlag(4096);
		}
		else if (m_LoadingStep == 3)
		{
			// Both the scene's map object and BattleMapUI.s_BattleMapUI must exist before moving
			// on; otherwise step 3 reruns.
			if (SceneManager.Instance().m_BattleMapObject != null && BattleMapUI.s_BattleMapUI != null)
			{
				NotifyLoadingStep();
			}
			else
			{
				m_LoadingStep--;
				SetFlag(2);
			}
		}
		else if (m_LoadingStep == 4)
		{
			// With 0, the camera update is restored, and BattleMap flag 1024 is set unless
			// PvpBattleUIData.m_EnterState is 2.
			if (m_ExParam == 0)
			{
				CameraManager.Instance().BackUpdateCameraEnable();
				if (PvpBattleUIData.Instance().m_EnterState != 2)
				{
					BattleMap.Instance().SetFlag(1024);
				}
				BattleMap.Instance().SendBMMsg(BMMSG.ENTERMAP);
			}
			else if (m_ExParam == 1)
			{
				BattleMap.Instance().SendBMMsg(BMMSG.MAPDETAIL);
			}
			else
			{
				NotifyLoadingStep();
			}
		}
		else if (m_LoadingStep == 5)
		{
			// Waits for the BattleMap hero unless m_ExParam is 2. Once ready, it switches to the
			// map camera, applies an empty amplify-colour setting and sets the time scale to 1.
			if (BattleMap.Instance().m_Hero != null || m_ExParam == 2)
			{
				CameraManager.Instance().SetMapCamera();
				QulitySetter.SetAmplifyColor(string.Empty);
				UtilTools.SetTimeScale(1f);
				NotifyLoadingStep();
			}
			else
			{
				m_LoadingStep--;
				SetFlag(2);
			}
		}
		// Both branches raise flag 2, so every call ends with an advance request, on top of any
		// request or retry made above.
		if (m_LoadingStep == 6)
		{
			NotifyLoadingStep();
		}
		else
		{
			NotifyLoadingStep();
		}
	}

	/// <summary>
	/// ENTER_BATTLEFIGHT version. Step 1 sets BattleMap flag 2048, clears the map HUDs, loads the
	/// fight level and turns off CameraManager.isBattleCamera before the battle camera is set up at
	/// step 4. Data and players come from the map-battle initialisers, and step 6 queues the
	/// opposing team's effects.
	/// </summary>
	public void UpdateLoadBattleFight()
	{
		if (m_LoadingStep == 1)
		{
			BattleMap.Instance().SetFlag(2048);
			UIManager.Instance().ClearAllMapHud();
			SceneManager.Instance().LoadBattleFightLevel();
			CameraManager.Instance().isBattleCamera = false;
		}
		else if (m_LoadingStep == 2)
		{
			BattleManager.Instance().InitMapBattleData();
		}
		else if (m_LoadingStep == 3)
		{
			BattleManager.Instance().InitMapBattle_Player();
		}
		else if (m_LoadingStep == 4)
		{
			BattleManager.Instance().InitBattle_Camera();
			BattleManager.Instance().InitBattle();
		}
		else if (m_LoadingStep == 5)
		{
			EffectManager.Instance().PrepareTempEffectLoad();
			LoadMyTeamEffect();
			NotifyLoadingStep();
		}
		else if (m_LoadingStep == 6)
		{
			LoadOtherTeamEffect();
			if (EffectManager.Instance().isNoEffectToLoad())
			{
				NotifyLoadingStep();
			}
			else
			{
				EffectManager.Instance().RealLoadAllTempEffect();
			}
		}
		else if (m_LoadingStep == 7)
		{
			if (!BattleManager.Instance().CheckCanGoToNext())
			{
				m_LoadingStep--;
				SetFlag(2);
			}
		}
		else if (m_LoadingStep == 8)
		{
			if (!UIManager.Instance().isUILoaded(GAMEUI.UI_BATTLE))
			{
				UIManager.Instance().GetUIObject(GAMEUI.UI_BATTLE, true);
			}
			NotifyLoadingStep();
			UIManager.Instance().CloseUI(GAMEUI.UI_BATTLE, false, false);
		}
		else if (m_LoadingStep == 9)
		{
			GameObject uIObject = UIManager.Instance().GetUIObject(GAMEUI.UI_BATTLE, false);
			if (uIObject.transform.childCount <= 0)
			{
				m_LoadingStep--;
				SetFlag(2);
			}
			else
			{
				BattleManager.Instance().StartBattle();
				NotifyLoadingStep();
			}
		}
		else if (m_LoadingStep == 10)
		{
			GameManager.Instance().StartCoroutine(FakeLoadingDelay());
		}
		else
		{
			NotifyLoadingStep();
		}
	}

	/// <summary>
	/// ENTER_RES_LOOT version of the battle steps, with its own level and data setup and the
	/// standard player initialiser.
	/// </summary>
	public void UpdateLoadResLootBattle()
	{
		if (m_LoadingStep == 1)
		{
			SceneManager.Instance().LoadResLootlevel();
		}
		else if (m_LoadingStep == 2)
		{
			BattleManager.Instance().InitResLootBattleData();
		}
		else if (m_LoadingStep == 3)
		{
			BattleManager.Instance().InitBattle_Player();
		}
		else if (m_LoadingStep == 4)
		{
			BattleManager.Instance().InitBattle_Camera();
			BattleManager.Instance().InitBattle();
		}
		else if (m_LoadingStep == 5)
		{
			EffectManager.Instance().PrepareTempEffectLoad();
			LoadMyTeamEffect();
			NotifyLoadingStep();
		}
		else if (m_LoadingStep == 6)
		{
			// The map-build entry for ResLootUIData.s_EventID decides which enemy effects to
			// queue: a resource-point state of 0 queues NPC effects, and any other state queues
			// the opposing team's.
			map_world_build map_world_build = (map_world_build)DataManager.s_pMapBuild[ResLootUIData.s_EventID];
			if (map_world_build.resPoint.state == 0)
			{
				LoadNpcEffect();
			}
			else
			{
				LoadOtherTeamEffect();
			}
			if (EffectManager.Instance().isNoEffectToLoad())
			{
				NotifyLoadingStep();
			}
			else
			{
				EffectManager.Instance().RealLoadAllTempEffect();
			}
		}
		else if (m_LoadingStep == 7)
		{
			if (!BattleManager.Instance().CheckCanGoToNext())
			{
				m_LoadingStep--;
				SetFlag(2);
			}
		}
		else if (m_LoadingStep == 8)
		{
			if (!UIManager.Instance().isUILoaded(GAMEUI.UI_BATTLE))
			{
				UIManager.Instance().GetUIObject(GAMEUI.UI_BATTLE, true);
			}
			NotifyLoadingStep();
			UIManager.Instance().CloseUI(GAMEUI.UI_BATTLE, false, false);
		}
		else if (m_LoadingStep == 9)
		{
			GameObject uIObject = UIManager.Instance().GetUIObject(GAMEUI.UI_BATTLE, false);
			if (uIObject.transform.childCount <= 0)
			{
				m_LoadingStep--;
				SetFlag(2);
			}
			else
			{
				BattleManager.Instance().StartBattle();
				NotifyLoadingStep();
			}
		}
		else if (m_LoadingStep == 10)
		{
			GameManager.Instance().StartCoroutine(FakeLoadingDelay());
		}
		else
		{
			NotifyLoadingStep();
		}
	}

	/// <summary>
	/// ENTER_OTHERCITY version, with its own level and data setup, the standard player initialiser
	/// and opposing-team effects at step 6.
	/// </summary>
	public void UpdateLoadOtherCityBattle()
	{
		if (m_LoadingStep == 1)
		{
			SceneManager.Instance().LoadOtherCitylevel();
		}
		else if (m_LoadingStep == 2)
		{
			BattleManager.Instance().InitOtherCityBattleData();
		}
		else if (m_LoadingStep == 3)
		{
			BattleManager.Instance().InitBattle_Player();
		}
		else if (m_LoadingStep == 4)
		{
			BattleManager.Instance().InitBattle_Camera();
			BattleManager.Instance().InitBattle();
		}
		else if (m_LoadingStep == 5)
		{
			EffectManager.Instance().PrepareTempEffectLoad();
			LoadMyTeamEffect();
			NotifyLoadingStep();
		}
		else if (m_LoadingStep == 6)
		{
			LoadOtherTeamEffect();
			if (EffectManager.Instance().isNoEffectToLoad())
			{
				NotifyLoadingStep();
			}
			else
			{
				EffectManager.Instance().RealLoadAllTempEffect();
			}
		}
		else if (m_LoadingStep == 7)
		{
			if (!BattleManager.Instance().CheckCanGoToNext())
			{
				m_LoadingStep--;
				SetFlag(2);
			}
		}
		else if (m_LoadingStep == 8)
		{
			if (!UIManager.Instance().isUILoaded(GAMEUI.UI_BATTLE))
			{
				UIManager.Instance().GetUIObject(GAMEUI.UI_BATTLE, true);
			}
			NotifyLoadingStep();
			UIManager.Instance().CloseUI(GAMEUI.UI_BATTLE, false, false);
		}
		else if (m_LoadingStep == 9)
		{
			GameObject uIObject = UIManager.Instance().GetUIObject(GAMEUI.UI_BATTLE, false);
			if (uIObject.transform.childCount <= 0)
			{
				m_LoadingStep--;
				SetFlag(2);
			}
			else
			{
				BattleManager.Instance().StartBattle();
				NotifyLoadingStep();
			}
		}
		else if (m_LoadingStep == 10)
		{
			GameManager.Instance().StartCoroutine(FakeLoadingDelay());
		}
		else
		{
			NotifyLoadingStep();
		}
	}

	/// <summary>
	/// ENTER_RECORD version: record level, record data and record players, with opposing-team
	/// effects at step 6.
	/// </summary>
	public void UpdateLoadRecordBattle()
	{
		if (m_LoadingStep == 1)
		{
			SceneManager.Instance().LoadRecordlevel();
		}
		else if (m_LoadingStep == 2)
		{
			BattleManager.Instance().InitRecordBattleData();
		}
		else if (m_LoadingStep == 3)
		{
			BattleManager.Instance().InitRecordBattle_Player();
		}
		else if (m_LoadingStep == 4)
		{
			BattleManager.Instance().InitBattle_Camera();
			BattleManager.Instance().InitBattle();
		}
		else if (m_LoadingStep == 5)
		{
			EffectManager.Instance().PrepareTempEffectLoad();
			LoadMyTeamEffect();
			NotifyLoadingStep();
		}
		else if (m_LoadingStep == 6)
		{
			LoadOtherTeamEffect();
			if (EffectManager.Instance().isNoEffectToLoad())
			{
				NotifyLoadingStep();
			}
			else
			{
				EffectManager.Instance().RealLoadAllTempEffect();
			}
		}
		else if (m_LoadingStep == 7)
		{
			if (!BattleManager.Instance().CheckCanGoToNext())
			{
				m_LoadingStep--;
				SetFlag(2);
			}
		}
		else if (m_LoadingStep == 8)
		{
			if (!UIManager.Instance().isUILoaded(GAMEUI.UI_BATTLE))
			{
				UIManager.Instance().GetUIObject(GAMEUI.UI_BATTLE, true);
			}
			NotifyLoadingStep();
			UIManager.Instance().CloseUI(GAMEUI.UI_BATTLE, false, false);
		}
		else if (m_LoadingStep == 9)
		{
			GameObject uIObject = UIManager.Instance().GetUIObject(GAMEUI.UI_BATTLE, false);
			if (uIObject.transform.childCount <= 0)
			{
				m_LoadingStep--;
				SetFlag(2);
			}
			else
			{
				BattleManager.Instance().StartBattle();
				NotifyLoadingStep();
			}
		}
		else if (m_LoadingStep == 10)
		{
			GameManager.Instance().StartCoroutine(FakeLoadingDelay());
		}
		else
		{
			NotifyLoadingStep();
		}
	}

	/// <summary>
	/// ENTER_TEAM_FIGHT version. Step 1 copies the battle ID and group count from the battle info
	/// of TeamUIData.m_BattleID into ActorDataManager before loading the shared battle scene.
	/// Team-specific data and player setup follow, and step 6 queues the opposing team's effects.
	/// </summary>
	public void UpdateLoadTeamBattle()
	{
		if (m_LoadingStep == 1)
		{
			battle_info battleInfo = DataManager.GetBattleInfo(TeamUIData.Instance().m_BattleID);
			ActorDataManager.CurBattleID = battleInfo.id;
			ActorDataManager.s_MaxGroup = battleInfo.group;
			SceneManager.Instance().LoadBattleScene();
		}
		else if (m_LoadingStep == 2)
		{
			BattleManager.Instance().InitTeamBattleData();
		}
		else if (m_LoadingStep == 3)
		{
			BattleManager.Instance().InitTeamBattle_Player();
		}
		else if (m_LoadingStep == 4)
		{
			BattleManager.Instance().InitBattle_Camera();
			BattleManager.Instance().InitBattle();
		}
		else if (m_LoadingStep == 5)
		{
			EffectManager.Instance().PrepareTempEffectLoad();
			LoadMyTeamEffect();
			NotifyLoadingStep();
		}
		else if (m_LoadingStep == 6)
		{
			LoadOtherTeamEffect();
			if (EffectManager.Instance().isNoEffectToLoad())
			{
				NotifyLoadingStep();
			}
			else
			{
				EffectManager.Instance().RealLoadAllTempEffect();
			}
		}
		else if (m_LoadingStep == 7)
		{
			if (!BattleManager.Instance().CheckCanGoToNext())
			{
				m_LoadingStep--;
				SetFlag(2);
			}
		}
		else if (m_LoadingStep == 8)
		{
			if (!UIManager.Instance().isUILoaded(GAMEUI.UI_BATTLE))
			{
				UIManager.Instance().GetUIObject(GAMEUI.UI_BATTLE, true);
			}
			NotifyLoadingStep();
			UIManager.Instance().CloseUI(GAMEUI.UI_BATTLE, false, false);
		}
		else if (m_LoadingStep == 9)
		{
			GameObject uIObject = UIManager.Instance().GetUIObject(GAMEUI.UI_BATTLE, false);
			if (uIObject.transform.childCount <= 0)
			{
				m_LoadingStep--;
				SetFlag(2);
			}
			else
			{
				BattleManager.Instance().StartBattle();
				NotifyLoadingStep();
			}
		}
		else if (m_LoadingStep == 10)
		{
			GameManager.Instance().StartCoroutine(FakeLoadingDelay());
		}
		else
		{
			NotifyLoadingStep();
		}
	}

	/// <summary>
	/// ENTER_TBC version, with its own level and data setup, the standard player initialiser and
	/// opposing-team effects at step 6, followed by the shared readiness, UI and start steps.
	/// </summary>
	public void UpdateLoadTbcBattle()
	{
		if (m_LoadingStep == 1)
		{
			SceneManager.Instance().LoadTbclevel();
		}
		else if (m_LoadingStep == 2)
		{
			BattleManager.Instance().InitTbcBattleData();
		}
		else if (m_LoadingStep == 3)
		{
			BattleManager.Instance().InitBattle_Player();
		}
		else if (m_LoadingStep == 4)
		{
			BattleManager.Instance().InitBattle_Camera();
			BattleManager.Instance().InitBattle();
		}
		else if (m_LoadingStep == 5)
		{
			EffectManager.Instance().PrepareTempEffectLoad();
			LoadMyTeamEffect();
			NotifyLoadingStep();
		}
		else if (m_LoadingStep == 6)
		{
			LoadOtherTeamEffect();
			if (EffectManager.Instance().isNoEffectToLoad())
			{
				NotifyLoadingStep();
			}
			else
			{
				EffectManager.Instance().RealLoadAllTempEffect();
			}
		}
		else if (m_LoadingStep == 7)
		{
			if (!BattleManager.Instance().CheckCanGoToNext())
			{
				m_LoadingStep--;
				SetFlag(2);
			}
		}
		else if (m_LoadingStep == 8)
		{
			if (!UIManager.Instance().isUILoaded(GAMEUI.UI_BATTLE))
			{
				UIManager.Instance().GetUIObject(GAMEUI.UI_BATTLE, true);
			}
			NotifyLoadingStep();
			UIManager.Instance().CloseUI(GAMEUI.UI_BATTLE, false, false);
		}
		else if (m_LoadingStep == 9)
		{
			GameObject uIObject = UIManager.Instance().GetUIObject(GAMEUI.UI_BATTLE, false);
			if (uIObject.transform.childCount <= 0)
			{
				m_LoadingStep--;
				SetFlag(2);
			}
			else
			{
				BattleManager.Instance().StartBattle();
				NotifyLoadingStep();
			}
		}
		else if (m_LoadingStep == 10)
		{
			// After the 0.1 second delay, step 11 reaches UpdateLoadingEnd, which switches to the
			// BATTLE state.
			GameManager.Instance().StartCoroutine(FakeLoadingDelay());
		}
		else
		{
			// Any step number not handled above simply requests the next one.
			NotifyLoadingStep();
		}
	}
}
