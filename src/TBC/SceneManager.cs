/*
 * Tracks the root objects of the home city, level-select, battle, second battle and battle-map
 * scenes through a lazily created single instance. Each Load method plays music, usually destroys
 * the previous battle root and unloads unused assets, then hands a scene name and a LEVELSCENE
 * number to ResManager. The Notify methods are the completion side: they find the new root by
 * name, set up cameras and helper components, and call LoadingUIData.NotifyLoadingStep to advance
 * loading. The Exit, Destory and ClearAll methods tear these roots down, and the IsIn methods
 * report which root is currently active.
 */
using System;
using UnityEngine;
using Pathfinding;

public class SceneManager
{
	private static SceneManager _instance = null;

	public static readonly string SCENE_RES_PATH = "Scene/";

	public static readonly string HOME_RES_PATH = "Home/City";

	public static readonly string LEVELSELECT_RES_PATH = "Scene/Test/Test";

	public static string s_curLoadBattleScene = "Test";

	/// <summary>
	/// Default battle scene; LoadBattleScene replaces it with the resID of the current battle
	/// whenever battle info exists for it.
	/// </summary>
	public static string s_curBattleScene = "S_caoyuan01";

	public static string s_curLevelScene = "S_zhanyi01";

	public static string s_curFakeFightScene = "S_kaichang01";

	public static string s_curFakeFightScene2 = "S_kaichang02";

	public static string s_curArenaScene = "S_jingjichang01";

	public static string s_curTbcScene = "W_tansuo01";

	public static string s_lastLoadedBattleScene = null;

	public static string s_curOtherCityScene = "S_chengshi01";
	public SceneManager.LOAD_TYPE m_curLoadType;

	public GameObject m_HomeSceneObject;

	public GameObject m_Framers;

	public GameObject m_Targets;

	public GameObject m_BattleSceneObject;

	public GameObject m_BattleSceneObject2;

	public GameObject m_SelectLevelObject;

	public GameObject m_LevelHeroPosition;

	public GameObject m_BattleMapObject;

	/// <summary>
	/// Snapshot of the home camera used by ResetCityCamera and BackUpdateCurSceneCamera; it is null
	/// when no home scene exists.
	/// </summary>
	public CameraData m_HomeCameraData;

	/// <summary>
	/// Home camera settings captured at load and applied to the main camera immediately.
	/// </summary>
	public CameraData m_homeData = new CameraData();

	/// <summary>
	/// Settings captured from the home scene's Camera1.
	/// </summary>
	public CameraData m_homeAnimatorData = new CameraData();

	/// <summary>
	/// Set once the current camera state has been backed up into m_HomeCameraData; ResetCityCamera
	/// clears it.
	/// </summary>
	public bool m_bAlreadyBacked;

	private string[] SceneName = new string[]
	{
		"S_difu01",
		"S_huarongdao01",
		"S_wolonggang01",
		"S_taohuameng01",
		"S_zhugesiyou01",
		"S_tongquetai01",
		"S_zhiquhuizhong01"
	};
	/// <summary>
	/// Created on the first call and reused afterwards; no scene state is loaded here.
	/// </summary>
	public static SceneManager Instance()
	{
		if (SceneManager._instance == null)
		{
			SceneManager._instance = new SceneManager();
			if (SceneManager._instance == null)
			{
				Debug.LogError("Failed to create the instance of " + typeof(SceneManager) + " as singleton!");
			}
		}
		return SceneManager._instance;
	}
	public bool IsInBattle()
	{
		// Unity's bool conversion is false for destroyed objects, so a destroyed root reads as not
		// in battle, and so does an inactive one.
		return this.m_BattleSceneObject && this.m_BattleSceneObject.activeInHierarchy;
	}
	public bool IsInBattleMap()
	{
		return this.m_BattleMapObject && this.m_BattleMapObject.activeInHierarchy;
	}
	public bool IsInHome()
	{
		return this.m_HomeSceneObject && this.m_HomeSceneObject.activeInHierarchy;
	}
	public void LoadHomeScene()
	{
		// An existing home root is reused; only the loading step is advanced.
		if (this.m_HomeSceneObject == null)
		{
			ResManager.Instance().LoadHomeScene();
		}
		else
		{
			LoadingUIData.Instance().NotifyLoadingStep();
		}
	}
	public void LoadBattleScene()
	{
		// Music and scene name both come from the battle info entry. Without one, the music is not
		// changed and the last s_curBattleScene is loaded again.
		if (DataManager.s_Battle_Info.ContainsKey(ActorDataManager.CurBattleID))
		{
			string music = ((battle_info)DataManager.s_Battle_Info[ActorDataManager.CurBattleID]).Music;
			AudioManager.Instance().PlaySceneMusic(music);
		}
		if (this.m_BattleSceneObject != null)
		{
			// The old root is destroyed before UnLoadAllAssets so that assets only it referenced
			// count as unused and can be freed.
			UnityEngine.Object.DestroyImmediate(this.m_BattleSceneObject);
			this.m_BattleSceneObject = null;
		}
		SceneManager.UnLoadAllAssets();
		if (DataManager.s_Battle_Info.ContainsKey(ActorDataManager.CurBattleID))
		{
			SceneManager.s_curBattleScene = ((battle_info)DataManager.s_Battle_Info[ActorDataManager.CurBattleID]).resID;
		}
		ResManager.Instance().LoadBattleScene(SceneManager.s_curBattleScene);
	}
	/// <summary>
	/// Resources.UnloadUnusedAssets starts an asynchronous unload, and GC.Collect then forces a
	/// managed collection.
	/// </summary>
	public static void UnLoadAllAssets()
	{
		Resources.UnloadUnusedAssets();
		GC.Collect();
	}
	public void LoadSelectlevel()
	{
		// Both roots must exist to reuse the scene; if either is missing, the level-select scene
		// is loaded again with code 0 (LEVELSELECT).
		if (this.m_LevelHeroPosition == null || this.m_SelectLevelObject == null)
		{
			this.LoadLevelScene(SceneManager.s_curLevelScene, 0);
		}
		else
		{
			LoadingUIData.Instance().NotifyLoadingStep();
		}
	}
	/// <summary>
	/// Codes 1 and 2 match JUQING01 and JUQING02. This path does not destroy an existing battle
	/// root.
	/// </summary>
	public void LoadFakeFightlevel()
	{
		SceneManager.UnLoadAllAssets();
		this.LoadLevelScene(SceneManager.s_curFakeFightScene, 1);
		AudioManager.Instance().PlaySceneMusic("jingjichang");
	}
	public void LoadFakeFightlevel2()
	{
		SceneManager.UnLoadAllAssets();
		this.LoadLevelScene(SceneManager.s_curFakeFightScene2, 2);
		AudioManager.Instance().PlaySceneMusic("boss");
	}
	/// <summary>
	/// Arena and Tbc both pass 3, so both are handled as ARENA once loaded. The scene name is
	/// recorded in BattleRecordManager, which LoadRecordlevel reads back.
	/// </summary>
	public void LoadArenalevel()
	{
		AudioManager.Instance().PlaySceneMusic("jingjichang");
		if (this.m_BattleSceneObject != null)
		{
			UnityEngine.Object.DestroyImmediate(this.m_BattleSceneObject);
			this.m_BattleSceneObject = null;
		}
		SceneManager.UnLoadAllAssets();
		this.LoadLevelScene(SceneManager.s_curArenaScene, 3);
		BattleRecordManager.Instance().SetSeneName(SceneManager.s_curArenaScene);
	}
	/// <summary>
	/// Same steps as LoadArenalevel, using the Tbc scene name and also code 3.
	/// </summary>
	public void LoadTbclevel()
	{
		AudioManager.Instance().PlaySceneMusic("jingjichang");
		if (this.m_BattleSceneObject != null)
		{
			UnityEngine.Object.DestroyImmediate(this.m_BattleSceneObject);
			this.m_BattleSceneObject = null;
		}
		SceneManager.UnLoadAllAssets();
		this.LoadLevelScene(SceneManager.s_curTbcScene, 3);
		BattleRecordManager.Instance().SetSeneName(SceneManager.s_curTbcScene);
	}
	/// <summary>
	/// The scene name comes from PvpBattle and the code is 6; no name is recorded in
	/// BattleRecordManager.
	/// </summary>
	public void LoadPvp2level()
	{
		AudioManager.Instance().PlaySceneMusic("jingjichang");
		if (this.m_BattleSceneObject != null)
		{
			UnityEngine.Object.DestroyImmediate(this.m_BattleSceneObject);
			this.m_BattleSceneObject = null;
		}
		SceneManager.UnLoadAllAssets();
		this.LoadLevelScene(PvpBattle.s_BattleScene, 6);
	}
	/// <summary>
	/// Destroys both the battle and the map roots before loading the map scene with code 7
	/// (BATTLEMAP).
	/// </summary>
	public void LoadBattleMap()
	{
		AudioManager.Instance().PlaySceneMusic("jingjichang");
		if (this.m_BattleSceneObject != null)
		{
			UnityEngine.Object.DestroyImmediate(this.m_BattleSceneObject);
			this.m_BattleSceneObject = null;
		}
		if (this.m_BattleMapObject != null)
		{
			UnityEngine.Object.DestroyImmediate(this.m_BattleMapObject);
			this.m_BattleMapObject = null;
		}
		SceneManager.UnLoadAllAssets();
		this.LoadLevelScene(BattleMap.Instance().m_BattleMap, 7);
	}
	/// <summary>
	/// Assets are unloaded only when bClear is false, so ClearAll, which passes false, does unload
	/// here.
	/// </summary>
	public void ExitBattleMap(bool bClear = true)
	{
		if (this.m_BattleMapObject != null)
		{
			UnityEngine.Object.DestroyImmediate(this.m_BattleMapObject);
			this.m_BattleMapObject = null;
		}
		if (!bClear)
		{
			SceneManager.UnLoadAllAssets();
		}
	}
	/// <summary>
	/// Unlike LoadBattleMap, the map is cleared through BattleMap before its root is destroyed, and
	/// the fight scene uses code 8.
	/// </summary>
	public void LoadBattleFightLevel()
	{
		AudioManager.Instance().PlaySceneMusic("jingjichang");
		if (this.m_BattleSceneObject != null)
		{
			UnityEngine.Object.DestroyImmediate(this.m_BattleSceneObject);
			this.m_BattleSceneObject = null;
		}
		if (this.m_BattleMapObject != null)
		{
			BattleMap.Instance().Clear();
			UnityEngine.Object.DestroyImmediate(this.m_BattleMapObject);
			this.m_BattleMapObject = null;
		}
		SceneManager.UnLoadAllAssets();
		this.LoadLevelScene(BattleFight.s_BattleScene, 8);
	}
	/// <summary>
	/// The scene comes from the resource point of the current ResLoot event, is loaded with code 4
	/// and is recorded in BattleRecordManager.
	/// </summary>
	public void LoadResLootlevel()
	{
		AudioManager.Instance().PlaySceneMusic("Fight");
		if (this.m_BattleSceneObject != null)
		{
			UnityEngine.Object.DestroyImmediate(this.m_BattleSceneObject);
			this.m_BattleSceneObject = null;
		}
		SceneManager.UnLoadAllAssets();
		string resId = ResLootUIData.GetResPointFromeEvent(ResLootUIData.s_EventID).resId;
		this.LoadLevelScene(resId, 4);
		BattleRecordManager.Instance().SetSeneName(resId);
	}
	/// <summary>
	/// Other-city scene, loaded with code 9 and recorded in BattleRecordManager.
	/// </summary>
	public void LoadOtherCitylevel()
	{
		AudioManager.Instance().PlaySceneMusic("Fight");
		if (this.m_BattleSceneObject != null)
		{
			UnityEngine.Object.DestroyImmediate(this.m_BattleSceneObject);
			this.m_BattleSceneObject = null;
		}
		SceneManager.UnLoadAllAssets();
		this.LoadLevelScene(SceneManager.s_curOtherCityScene, 9);
		BattleRecordManager.Instance().SetSeneName(SceneManager.s_curOtherCityScene);
	}
	/// <summary>
	/// Record type 4 plays the Fight music and other types play the arena music. The scene name is
	/// whatever was last recorded in BattleRecordManager, loaded with code 5.
	/// </summary>
	public void LoadRecordlevel()
	{
		if (ArenaUIData.Instance().m_RecordType == 4)
		{
			AudioManager.Instance().PlaySceneMusic("Fight");
		}
		else
		{
			AudioManager.Instance().PlaySceneMusic("jingjichang");
		}
		if (this.m_BattleSceneObject != null)
		{
			UnityEngine.Object.DestroyImmediate(this.m_BattleSceneObject);
		}
		// Cleared outside the check so the field is null whether or not a root existed.
		this.m_BattleSceneObject = null;
		SceneManager.UnLoadAllAssets();
		this.LoadLevelScene(BattleRecordManager.Instance().GetSceneName(), 5);
	}
	/// <summary>
	/// Callers pass nParam in LEVELSCENE numbering (0 LEVELSELECT through 9 OTHERCITY), the same
	/// numbering that NotifyLevelScenLoaded casts its argument to.
	/// </summary>
	public void LoadLevelScene(string levelName, int nParam)
	{
		ResManager.Instance().LoadLevelScene(levelName, nParam);
	}
	/// <summary>
	/// Requires a loaded home root. Backs up the current camera only once while the home scene is
	/// active, until ResetCityCamera clears the flag.
	/// </summary>
	public void BackUpdateCurSceneCamera()
	{
		if (this.m_HomeSceneObject.activeInHierarchy && !this.m_bAlreadyBacked)
		{
			this.m_bAlreadyBacked = true;
			CameraManager.Instance().BackUpdateCurCamera(this.m_HomeCameraData);
		}
	}
	public void NotifyBattleScenLoaded()
	{
		this.m_BattleSceneObject = GameObject.Find("Battles");
		LoadingUIData.Instance().NotifyLoadingStep();
	}
	/// <summary>
	/// Branches on the LEVELSCENE value. The named objects must exist in the loaded scene, because
	/// the lookup results are used directly.
	/// </summary>
	public void NotifyLevelScenLoaded(int wantedLevel)
	{
		SceneManager.LEVELSCENE lEVELSCENE = (SceneManager.LEVELSCENE)wantedLevel;
		if (lEVELSCENE == SceneManager.LEVELSCENE.LEVELSELECT)
		{
			this.m_SelectLevelObject = GameObject.Find("LevelScreen");
			this.m_LevelHeroPosition = GameObject.Find("LevelUIHeroPosition");
			Transform transform = this.m_SelectLevelObject.transform.FindChild("Camera");
			Camera component = transform.GetComponent<Camera>();
			// 512 is bit 9, so layer 9 is added to what this camera renders before its settings
			// are captured.
			component.cullingMask |= 512;
			// Each scene camera's settings are copied into a LevelCameraMove data object and the
			// camera is then deactivated; Camera gets two snapshots, and Camera4 is also captured
			// for the line-up view.
			CameraManager.Instance().BackUpdateCamera(component, LevelCameraMove.s_CameraData);
			CameraManager.Instance().BackUpdateCamera(component, LevelCameraMove.s_CameraMoveData);
			transform.gameObject.SetActive(false);
			transform = this.m_SelectLevelObject.transform.FindChild("Camera3");
			CameraManager.Instance().BackUpdateCamera(transform.GetComponent<Camera>(), LevelCameraMove.s_CameraData3);
			transform.gameObject.SetActive(false);
			transform = this.m_SelectLevelObject.transform.FindChild("CameraFakeLevel");
			CameraManager.Instance().BackUpdateCamera(transform.GetComponent<Camera>(), LevelCameraMove.s_CameraFakeLevelData);
			transform.gameObject.SetActive(false);
			transform = this.m_SelectLevelObject.transform.FindChild("Camera2");
			CameraManager.Instance().BackUpdateCamera(transform.GetComponent<Camera>(), LevelCameraMove.s_CameraData2);
			transform.gameObject.SetActive(false);
			transform = this.m_SelectLevelObject.transform.FindChild("Camera4");
			CameraManager.Instance().BackUpdateCamera(transform.GetComponent<Camera>(), LevelCameraMove.s_CameraData4);
			CameraManager.Instance().BackUpdateCamera(transform.GetComponent<Camera>(), LevelLineUpCameraMove.s_CameraData4);
			transform.gameObject.SetActive(false);
			transform = this.m_SelectLevelObject.transform.FindChild("Camera5");
			CameraManager.Instance().BackUpdateCamera(transform.GetComponent<Camera>(), LevelCameraMove.s_CameraData5);
			transform.gameObject.SetActive(false);
			transform = this.m_SelectLevelObject.transform.FindChild("Camera6");
			CameraManager.Instance().BackUpdateCamera(transform.GetComponent<Camera>(), LevelCameraMove.s_CameraData6);
			transform.gameObject.SetActive(false);
			transform = this.m_SelectLevelObject.transform.FindChild("Camera7");
			CameraManager.Instance().BackUpdateCamera(transform.GetComponent<Camera>(), LevelCameraMove.s_CameraData7);
			transform.gameObject.SetActive(false);
			transform = this.m_SelectLevelObject.transform.FindChild("Camera8");
			CameraManager.Instance().BackUpdateCamera(transform.GetComponent<Camera>(), LevelCameraMove.s_CameraData8);
			transform.gameObject.SetActive(false);
			GameObject gameObject = this.m_SelectLevelObject.transform.FindChild("scene").gameObject;
			MapSystem mapSystem = gameObject.GetComponent<MapSystem>();
			// Init runs only when the component is added here.
			if (mapSystem == null)
			{
				mapSystem = gameObject.AddComponent<MapSystem>();
				mapSystem.Init();
			}
			Component component2 = this.m_SelectLevelObject.transform.FindChild("scene/Wanfa");
			MeshRenderer meshRenderer = component2.GetComponent<MeshRenderer>();
			// The material is loaded from a folder named by TextManager.getUIDataName().
			meshRenderer.material = (Resources.Load("Splash/" + TextManager.getUIDataName() + "/wanfa") as Material);
			// Both roots stay hidden until level select is shown, and their references remain for
			// LoadSelectlevel to reuse.
			this.m_SelectLevelObject.gameObject.SetActive(false);
			this.m_LevelHeroPosition.gameObject.SetActive(false);
			// Resets the culling-mark flag on the captured data objects after the snapshots are
			// taken.
			LevelCameraMove.s_CameraData.isModifyCullingMark = false;
			LevelCameraMove.s_CameraMoveData.isModifyCullingMark = false;
			LevelCameraMove.s_CameraData2.isModifyCullingMark = false;
			LevelCameraMove.s_CameraData3.isModifyCullingMark = false;
			LevelCameraMove.s_CameraData4.isModifyCullingMark = false;
			LevelCameraMove.s_CameraData5.isModifyCullingMark = false;
			LevelCameraMove.s_CameraData6.isModifyCullingMark = false;
			LevelLineUpCameraMove.s_CameraData4.isModifyCullingMark = false;
			LineUpUIData.InitLineUpHeroPosition(this.m_LevelHeroPosition);
			LoadingUIData.Instance().NotifyLoadingStep();
		}
		else if (lEVELSCENE == SceneManager.LEVELSCENE.JUQING01)
		{
			this.m_BattleSceneObject = GameObject.Find("Battles");
			LoadingUIData.Instance().NotifyLoadingStep();
		}
		else if (lEVELSCENE == SceneManager.LEVELSCENE.JUQING02)
		{
			// The second battle root is hidden immediately, and unlike the other branches, no
			// loading step is signalled.
			this.m_BattleSceneObject2 = GameObject.Find("Battles1");
			this.m_BattleSceneObject2.gameObject.SetActive(false);
		}
		else if (lEVELSCENE == SceneManager.LEVELSCENE.ARENA || lEVELSCENE == SceneManager.LEVELSCENE.RESLOOT || lEVELSCENE == SceneManager.LEVELSCENE.RECORD || lEVELSCENE == SceneManager.LEVELSCENE.OTHERCITY || lEVELSCENE == SceneManager.LEVELSCENE.PVP2 || lEVELSCENE == SceneManager.LEVELSCENE.BATTLEFIGHT)
		{
			// The Arena, ResLoot, Record, OtherCity, PVP2 and BattleFight scenes share a root
			// named Battles.
			this.m_BattleSceneObject = GameObject.Find("Battles");
			LoadingUIData.Instance().NotifyLoadingStep();
		}
		else if (lEVELSCENE == SceneManager.LEVELSCENE.BATTLEMAP)
		{
			this.m_BattleMapObject = GameObject.Find("Battlemap");
			LoadingUIData.Instance().NotifyLoadingStep();
		}
	}
	public void NotifyHomeSceneLoaded()
	{
		// Requires City to have Level, Camera, Camera1, aaplane_1/t and Farmers/Targets children,
		// because each lookup result is used directly.
		this.m_HomeSceneObject = GameObject.Find("City");
		GameObject gameObject = this.m_HomeSceneObject.transform.FindChild("Level").gameObject;
		// CityLevelShow is added on every call.
		gameObject.AddComponent<CityLevelShow>();
		// TouchManager and OtherCityManager are added only when their static instance is null, so
		// a second copy is not created.
		if (TouchManager.sTouchManager == null)
		{
			this.m_HomeSceneObject.AddComponent<TouchManager>();
		}
		if (OtherCityManager.sOtherCityManager == null)
		{
			this.m_HomeSceneObject.AddComponent<OtherCityManager>();
		}
		Camera component = this.m_HomeSceneObject.transform.FindChild("Camera").GetComponent<Camera>();
		component.cullingMask |= 512;
		// The same scene camera is captured twice: m_homeData is applied to the main camera at
		// once, and a fresh m_HomeCameraData is kept as the restore point for ResetCityCamera.
		CameraManager.Instance().BackUpdateCamera(component, this.m_homeData);
		this.m_HomeCameraData = new CameraData();
		CameraManager.Instance().BackUpdateCamera(component, this.m_HomeCameraData);
		Camera component2 = this.m_HomeSceneObject.transform.FindChild("Camera1").GetComponent<Camera>();
		CameraManager.Instance().BackUpdateCamera(component2, this.m_homeAnimatorData);
		CameraManager.Instance().ChangeCameraTo(0f, this.m_homeData, 0);
		GameObject gameObject2 = this.m_HomeSceneObject.transform.FindChild("aaplane_1/t").gameObject;
		// CameraMove is attached to the main camera once and is retargeted to aaplane_1/t on each
		// home load.
		if (CameraManager.Instance().m_cameraMove == null)
		{
			CameraManager.Instance().m_cameraMove = CameraManager.Instance().m_Camera.gameObject.AddComponent<CameraMove>();
		}
		CameraManager.Instance().m_cameraMove.t = gameObject2;
		CameraManager.Instance().m_cameraMove.Target = gameObject2.transform;
		CameraManager.Instance().m_cameraMove.InitTargetCamera();
		// The scene's own camera is disabled because its settings now live in the captured data.
		component.enabled = false;
		this.m_Framers = this.m_HomeSceneObject.transform.FindChild("Farmers").gameObject;
		this.m_Targets = this.m_Framers.transform.FindChild("Targets").gameObject;
		// Three citizens are loaded with the same actor path, then one lumber object is loaded for
		// each entry in lumberList.
		ResManager.Instance().LoadBuildingCitizen("Actor/110/110");
		ResManager.Instance().LoadBuildingCitizen("Actor/110/110");
		ResManager.Instance().LoadBuildingCitizen("Actor/110/110");
		int count = LumberDataManager.Instance().lumberList.Count;
		for (int i = 0; i < count; i++)
		{
			ResManager.Instance().LoadBuildingLumber("Actor/620/620", LumberDataManager.Instance().lumberList[i]);
		}
		// The home root stays hidden until it is shown; Instance() returns this same object.
		SceneManager.Instance().m_HomeSceneObject.SetActive(false);
		LoadingUIData.Instance().NotifyLoadingStep();
	}
	public void NotifyLevelSelectSceneLoaded(GameObject _sceneObject, int param)
	{
	}
	/// <summary>
	/// Only hides the battle root and keeps the reference; the later Load methods destroy it.
	/// </summary>
	public void ExitBattle()
	{
		if (this.m_BattleSceneObject != null)
		{
			this.m_BattleSceneObject.SetActive(false);
			SceneManager.UnLoadAllAssets();
		}
	}
	/// <summary>
	/// Destroys the root and clears the field. Assets are unloaded only when bClear is true and a
	/// root existed.
	/// </summary>
	public void ExitAndDestoryBattle(bool bClear = true)
	{
		if (this.m_BattleSceneObject != null)
		{
			this.m_BattleSceneObject.SetActive(false);
			UnityEngine.Object.DestroyImmediate(this.m_BattleSceneObject);
			this.m_BattleSceneObject = null;
			if (bClear)
			{
				SceneManager.UnLoadAllAssets();
			}
		}
	}
	public void ExitAndDestoryBattle2(bool bClear = true)
	{
		if (this.m_BattleSceneObject2 != null)
		{
			this.m_BattleSceneObject2.SetActive(false);
			UnityEngine.Object.DestroyImmediate(this.m_BattleSceneObject2);
			this.m_BattleSceneObject2 = null;
			if (bClear)
			{
				SceneManager.UnLoadAllAssets();
			}
		}
	}
	/// <summary>
	/// Restores the camera saved at home load and lets BackUpdateCurSceneCamera back up again;
	/// perspective mode is set either way.
	/// </summary>
	public void ResetCityCamera()
	{
		if (this.m_HomeCameraData != null)
		{
			CameraManager.Instance().ChangeCameraTo(0f, this.m_HomeCameraData, 0);
			this.m_bAlreadyBacked = false;
		}
		CameraManager.Instance().SetCameraPerspective(true);
	}
	/// <summary>
	/// Also nulls m_HomeCameraData, so ResetCityCamera afterwards only sets perspective.
	/// </summary>
	public void DestoryHomeScene()
	{
		if (this.m_HomeSceneObject != null)
		{
			UnityEngine.Object.DestroyImmediate(this.m_HomeSceneObject);
			this.m_HomeSceneObject = null;
			this.m_HomeCameraData = null;
		}
	}
	/// <summary>
	/// The hero position root is destroyed only together with the select root.
	/// </summary>
	public void DestoryLevelScene(bool relase = false)
	{
		if (this.m_SelectLevelObject != null)
		{
			UnityEngine.Object.DestroyImmediate(this.m_SelectLevelObject);
			UnityEngine.Object.DestroyImmediate(this.m_LevelHeroPosition);
			this.m_LevelHeroPosition = null;
			this.m_SelectLevelObject = null;
			if (relase)
			{
				SceneManager.UnLoadAllAssets();
			}
		}
	}
	/// <summary>
	/// Each teardown gets false, so the level, battle and second battle teardowns skip unloading,
	/// while ExitBattleMap unloads.
	/// </summary>
	public void ClearAll()
	{
		this.DestoryHomeScene();
		this.DestoryLevelScene(false);
		this.ExitBattleMap(false);
		this.ExitAndDestoryBattle(false);
		this.ExitAndDestoryBattle2(false);
	}
	/// <summary>
	/// Drops the home and battle references without destroying the objects.
	/// </summary>
	public void Release()
	{
		this.m_HomeSceneObject = null;
		this.m_BattleSceneObject = null;
	}
	public enum LOAD_TYPE
	{
		HOME,
		BATTLE,
		LEVELSELECT
	}
	/// <summary>
	/// Values 0 to 9 are the int codes passed to LoadLevelScene.
	/// </summary>
	public enum LEVELSCENE
	{
		LEVELSELECT,
		JUQING01,
		JUQING02,
		ARENA,
		RESLOOT,
		RECORD,
		PVP2,
		BATTLEMAP,
		BATTLEFIGHT,
		OTHERCITY
	}
}
