using System;
using System.Collections.Generic;
using UnityEngine;
public class UIManager
{
    public static GameObject s_UIRoot;
    /// <summary>
    /// Set by Instance() on first access and cleared by Release(); the next Instance() call after a
    /// Release builds a fresh manager with an empty pool and stack.
    /// </summary>
    private static UIManager _instance;
    /// <summary>
    /// LoadUI reads this table with the GAMEUI value as the index, so each entry's position must
    /// match its enum value. UI_CITY is never looked up here, because LoadUI builds the city screen
    /// from an empty object. GetUIObject stops values at or above UI_COUNT before any lookup
    /// reaches this table.
    /// </summary>
    public static readonly string[] UI_RES_PATH = new string[]
        {"UI/UIData/UI_NoticeUI",
        "UI/UIData/UI_RegisterUI",
        "UI/UIData/UI_ProtocolUI",
        "UI/UIData/UI_LoginUI",
        "UI/UIData/UI_ReadingUI",
        "UI/UIData/UI_EntryUI",
        "UI/UIData/UI_ServerUI",
        "UI/UIData/UI_LoadingUI",
        "UI/UIData/UI_MainUI",
        "UI/UIData/UI_BattleUI",
        "UI/UIData/UI_LevelSelectUI",
        "UI/UIData/UI_LevelUI",
        "UI/UIData/UI_HeadUI",
        "UI/UIData/UI_BuildingPanelUI",
        "UI/UIData/UI_BuildFunctionsUI",
        "UI/UIData/UI_BuildingMove",
        "UI/UIData/UI_BuildingDepot",
        "UI/UIData/UI_ShopUI",
        "UI/UIData/UI_TaskUI",
        "UI/UIData/UI_HeroUI",
        "UI/UIData/UI_ActivityServenTarget",
        "UI/UIData/UI_ActivityUI",
        "UI/UIData/GoldenMinerGame",
        "UI/UIData/UI_VIPPromptUI",
        "UI/UIData/UI_DiamondPromptUI",
        "UI/UIData/UI_GoldPromptUI",
        "UI/UIData/UI_ActiveFirstPay",
        "UI/UIData/UI_RechargeUI",
        "UI/UIData/UI_AltarNewUI",
        "UI/UIData/UI_BuildFunctionPanel",
        string.Empty,
        "UI/UIData/UI_PostboxUI",
        "UI/UIData/UI_BuildDesPanel",
        "UI/UIData/UI_BuildFood",
        "UI/UIData/UI_EnchantUI",
        "UI/UIData/UI_RankListUI",
        "UI/UIData/UI_Guide",
        "UI/UIData/UI_ChatUI",
        "UI/UIData/UI_SociatyUI",
        "UI/UIData/UI_TbcUI",
        "UI/UIData/UI_BuildCDPanel", //建造CD
        "UI/UIData/UI_BuildLevelUp", // 建筑升级
        "UI/UIData/UI_MapBattleUI",
        "UI/UIData/UI_FaMuRobot",
        "UI/UIData/UI_GainRewards",
        "UI/UIData/UI_Summon",
        "UI/UIData/UI_Source",
        "UI/UIData/UI_TimeLimitActivity",
        "UI/UIData/UI_PvpBest",
        "UI/UIData/UI_OtherCity",
        "UI/UIData/UI_PreLoading",
        "UI/UIData/UI_BuildFunctionPanel",
        "UI/UIData/UI_BuildTech", // 建筑科技
        "UI/UIData/UI_FriendUI", // 好友
        "UI/UIData/UI_ZhanBao",
        "UI/UIData/UI_ActivityRankUI",
        "UI/UIData/UI_TarotCards",
        "UI/UIData/UI_ZSGGL",
        "UI/UIData/UI_Eggs",
        "UI/UIData/UI_NewFuncitonOpen",
        "UI/UIData/UI_Artifact",
        "UI/UIData/UI_ActiveZhuanPan",
        "UI/UIData/UI_TongXiang",
        "UI/UIData/UI_QuanMinQiangGou",
        "UI/UIData/UI_ActiveSend"
        };
    public static readonly string  UI_ROOT_PATH = "UI/Root/UIRoot";
    /// <summary>
    /// Each overlay field stays null until its Show method first instantiates the prefab; after
    /// that the same instance is reactivated and refilled rather than rebuilt.
    /// </summary>
    public WaitingUI m_Waiting = null;
    public ReconnectUI m_ReConnectUI = null;
    public ErrorUI m_Error = null;
    public ErrorTextUI m_TextError = null;
    public ImprovLevelUI m_ImprovLevelUI = null;
    public CinemaDialogUI m_CinemaDialog = null;
    public CinemaBackUI m_CinemaBack = null;
    public CloudUI m_Cloud = null;
    public GoodsInfoUI m_GoodsInfo = null;
    public HeroTipUI m_HeroTip = null;
    public AddAttrUI m_AddAttr = null;
    public PicUI m_PicUI = null;
    /// <summary>
    /// Cached results of GameObject.Find for the scene roots. The getters search again whenever
    /// Unity's null check reports the cached object as null, which includes the case where it has
    /// been destroyed.
    /// </summary>
    public GameObject m_UIRoot = null;
    public GameObject m_UIRoot2 = null;
    public GameObject m_UIRoot3 = null;
    public GameObject m_UIRoot4 = null;
    /// <summary>
    /// Created on demand by GetHudRoot under UI Root; NotifyUILoaded parents every HUD registered
    /// through a negative type here.
    /// </summary>
    public GameObject m_HudRoot = null;
    public GameObject m_HudRootPanel = null;
    /// <summary>
    /// Container created on demand by GetMapHudRoot; ClearAllMapHud destroys the MapHud objects
    /// below it.
    /// </summary>
    public GameObject m_MapHud = null;
    // the bundle names UiManagerModel.cs's UIManagerContainer gives a manager (nothing else reads them)
    public string selfAssetBundleName;
    public string uiJson;
    public string uiManagerDependAssetBundleName;
    /// <summary>
    /// Clears only the dependency bundle name; selfAssetBundleName and uiJson keep their values.
    /// </summary>
    public void RemoveAllDependPairs() { uiManagerDependAssetBundleName = null; }
   
    /// <summary>
    /// Twelve HUD slots filled by NotifyUILoaded when it receives a negative type: -1 fills slot 0
    /// and -12 fills slot 11. A slot stays null until its HUD object arrives.
    /// </summary>
    public Hud[] m_Huds = new Hud[12];

    /// <summary>
    /// Help-style panels loaded through ResManager. Each field stays null until its Notify...Loaded
    /// method stores the loaded object, so every Show call made before that requests another load.
    /// </summary>
    private HelpUI m_help = null;
    private GameObject m_famu = null;
    private GameObject m_JJCHelp = null;
    private GameObject m_TarotHelp = null;
    private GameObject m_UnionRaidHelp = null;

    /// <summary>
    /// Open screens in the order they were last shown, with the last element treated as the top.
    /// ShowUI moves a type to the end by removing it and appending it again, so a type appears at
    /// most once. Types rejected by IsUIEnterStack are never added.
    /// </summary>
    private NList<GAMEUI> m_UIStack = new NList<GAMEUI>();

    /// <summary>
    /// One slot per GAMEUI value below UI_COUNT. A slot holds the placeholder object made by
    /// LoadUI, not the loaded prefab itself, so a non-null slot only means loading has started. The
    /// prefab becomes a child of the placeholder once NotifyUILoaded runs.
    /// </summary>
    private GameObject[] m_kUIObjPool = new GameObject[(int)GAMEUI.UI_COUNT];
    /// <summary>
    /// For each screen, the screen that has to be hidden when its content arrives. ShowUI fills it
    /// when hiding is deferred, and NotifyUILoaded acts on it. UI_NONE means nothing is waiting.
    /// </summary>
    private GAMEUI[] m_UIToHiden = new GAMEUI[(int)GAMEUI.UI_COUNT];

    public bool isShopShow = true;

    /// <summary>
    /// Scene screens (hero, level, city, TBC) that ShowUI queued for hiding while another scene
    /// screen opens. The queue is emptied in ShowUI if the new content is already present, or else
    /// in NotifyUILoaded.
    /// </summary>
    public NList<GAMEUI> m_HidenList = new NList<GAMEUI>();

    public void CloseAllUI()
    {
        for (int i = 0; i < m_kUIObjPool.Length; i++)
        {
            if (m_kUIObjPool[i] != null)
            {
                // bShowFrontUI is false so that closing one screen does not re-show another in the
                // middle of the loop, and bDestoryed is false so the objects stay pooled and are
                // only deactivated. Each call also removes the type from m_UIStack.
                CloseUI((GAMEUI)i, false, false);
            }
        }
    }
    public void ShowReconnect()
    {
        if (m_ReConnectUI == null)
        {
            // On the first call the prefab is loaded through ResManager, instantiated and put
            // under UIRoot3; later calls only reactivate it, since this overlay has no content to
            // set.
            GameObject pData = GameObject.Instantiate(ResManager.Instance().LoadUIDataAssetBundleImmediately(TextManager.GetUIDataPath("UI/UIData/UI_ReconnectUI"))) as GameObject;
            m_ReConnectUI = pData.AddComponent<ReconnectUI>();
            m_ReConnectUI.gameObject.transform.parent = GetUIRoot3().transform;
            m_ReConnectUI.gameObject.transform.localScale = Vector3.one;
        }
        m_ReConnectUI.gameObject.SetActive(true);
    }
	public void CheckWaiting()
	{
		// Only reactivates a waiting overlay that already exists. It neither creates one nor
		// touches WaitingUI.s_hideTime, so the last value set by ShowWaiting still applies.
		if(m_Waiting != null && !m_Waiting.gameObject.activeSelf)
		{
			m_Waiting.gameObject.SetActive(true);
		}
	}

    public void ShowWaiting(float _hTime = 0.2f)
    {
        if (m_Waiting == null)
        {
            GameObject pData = GameObject.Instantiate(ResManager.Instance().LoadUIDataAssetBundleImmediately(TextManager.GetUIDataPath("UI/UIData/UI_WaitingUI"))) as GameObject;
            m_Waiting = pData.AddComponent<WaitingUI>();
            m_Waiting.gameObject.transform.parent = GetUIRoot3().transform;
            m_Waiting.gameObject.transform.localScale = Vector3.one;
        }
        // The static hide time is overwritten on every call before activation, so it applies to
        // whichever waiting overlay is shown next (0.2 unless the caller passes another value).
        WaitingUI.s_hideTime = _hTime;
        m_Waiting.gameObject.SetActive(true);
    }
   
    public void ShowCloud(bool forceOpen = false, CloudUI.OnOpenCloudDelegate OnOpenCloud = null)
    {
        if (m_Cloud == null)
        {
            GameObject pData = GameObject.Instantiate(ResManager.Instance().LoadUIDataAssetBundleImmediately(TextManager.GetUIDataPath("UI/UIData/UI_CloudUI"))) as GameObject;
            m_Cloud = pData.AddComponent<CloudUI>();
            m_Cloud.gameObject.transform.parent = GetUIRoot3().transform;
            m_Cloud.gameObject.transform.localScale = Vector3.one;
        }
        // ForceOpen is reassigned on every call, so an earlier true does not carry over to a later
        // call that uses the default.
        m_Cloud.ForceOpen = forceOpen;
        // Handlers are added with += on each call. The default OnOpenCloudLevel removes itself
        // when it runs, but a handler supplied by the caller is not removed here.
        if (OnOpenCloud == null)
            m_Cloud.OnOpenCloud += OnOpenCloudLevel;
        else
            m_Cloud.OnOpenCloud += OnOpenCloud;
        m_Cloud.gameObject.SetActive(true);
    }
    public void OnOpenCloudLevel()
    {
        // SOON lets the current top stay visible until the level content has arrived, if it is not
        // loaded yet; see ShowUI.
        UIManager.Instance().ShowUI(GAMEUI.UI_LEVEL, HidenUIType.SOON);
        // Unsubscribing here makes the default level-opening handler fire only once per ShowCloud
        // call that added it.
        m_Cloud.OnOpenCloud -= OnOpenCloudLevel;
    }

    public void ShowErrorUI(string m_Contents)
    {
        // This short form also dismisses the waiting overlay before showing the error in white
        // with Error_TYPE.NONE.
        CloseWaiting();
        ShowErrorUI(m_Contents, Color.white);
    }
    public void LoadComfirmationPanel()
    {
        // A new confirmation panel is instantiated when there is no static instance, or when the
        // current one is the system variant whose name contains "SysConfirmationUI". Otherwise the
        // existing panel is left as it is.
        if (ConfirmationUI.sConfirmationUI == null || ConfirmationUI.sConfirmationUI.name.Contains("SysConfirmationUI"))
        {
            GameObject pData = GameObject.Instantiate(ResManager.Instance().LoadUIDataAssetBundleImmediately(TextManager.GetUIDataPath("UI/UIData/UI_ConfirmationUI"))) as GameObject;
            pData.transform.parent = GetUIRoot3().transform;
            pData.transform.localScale = Vector3.one;
            pData.AddComponent<ConfirmationUI>();
        }
    }

    public void LoadSysComfirmationPanel()
    {
        // Unlike the other panels, this one is loaded from Resources rather than through
        // ResManager, with TextManager.getUIDataName() appended to the path. A new copy is made on
        // every call.
        GameObject pData = GameObject.Instantiate(Resources.Load("UI2/UI_SysConfirmationUI" + TextManager.getUIDataName()))as GameObject;
        pData.transform.parent = GetUIRoot3().transform;
        pData.transform.localScale = Vector3.one;
        pData.AddComponent<ConfirmationUI>();
    }

    public void LoadFirstPic()
    {
        // Only requests the picture UI. NotifyFirstPic takes the loaded object, parents it under
        // UIRoot3 and attaches PicUI into m_PicUI.
        ResManager.Instance().LoadPicUI("UI/UIData/UI_Pic");
    }

    public void NotifyFirstPic(GameObject pObj)
    {
        pObj.transform.parent = GetUIRoot3().transform;
        UtilTools.InitGameObject(pObj);
        m_PicUI = pObj.AddComponent<PicUI>();
    }

    public void ShowAddAttr(int id, string tittle, string info)
    {
        if (m_AddAttr == null)
        {
           GameObject pData = GameObject.Instantiate(ResManager.Instance().LoadUIDataAssetBundleImmediately(TextManager.GetUIDataPath("UI/UIData/UI_AddAttr"))) as GameObject;
           m_AddAttr = pData.AddComponent<AddAttrUI>();
           m_AddAttr.gameObject.transform.parent = GetUIRoot2().transform;
           m_AddAttr.gameObject.transform.localScale = Vector3.one;
           // InitGameObject runs only when the panel is first created, after it has been parented
           // under UIRoot2; later calls skip straight to ShowAddAttr.
           UtilTools.InitGameObject(pData);
        }
        m_AddAttr.ShowAddAttr(id, tittle, info);
    }

    public void ShowGoodsInfo(int id)
    {
        if (m_GoodsInfo == null)
        {
            // Goods info sits under UIRoot2, while the hero tip below goes under UIRoot3; the same
            // id-driven pattern is used for both.
            GameObject pData = GameObject.Instantiate(ResManager.Instance().LoadUIDataAssetBundleImmediately(TextManager.GetUIDataPath("UI/UIData/UI_GooodsInfo"))) as GameObject;
            m_GoodsInfo = pData.AddComponent<GoodsInfoUI>();
            m_GoodsInfo.gameObject.transform.parent = GetUIRoot2().transform;
            m_GoodsInfo.gameObject.transform.localScale = Vector3.one;
        }
        m_GoodsInfo.SetGoodsInfo(id);
    }

    public void ShowHeroTip(int id)
    {
        if (m_HeroTip == null)
        {
            GameObject pData = GameObject.Instantiate(ResManager.Instance().LoadUIDataAssetBundleImmediately(TextManager.GetUIDataPath("UI/UIData/UI_GoodActorTipUI"))) as GameObject;
            m_HeroTip = pData.AddComponent<HeroTipUI>();
            m_HeroTip.gameObject.transform.parent = GetUIRoot3().transform;
            m_HeroTip.gameObject.transform.localScale = Vector3.one;
        }
        m_HeroTip.SetHeroTip(id);
    } 

    public void CloseGoodsInfo()
    {
        if (m_GoodsInfo != null)
        {
            // Does nothing if the goods panel was never opened.
            m_GoodsInfo.Close();
        }
    }

    public void ShowErrorUI(string m_Contents, Color pColor, Error_TYPE param = Error_TYPE.NONE)
    {
        if(m_Error == null)
        {
            GameObject pData = GameObject.Instantiate(ResManager.Instance().LoadUIDataAssetBundleImmediately(TextManager.GetUIDataPath("UI/UIData/UI_ErrorUI"))) as GameObject;
            m_Error = pData.AddComponent<ErrorUI>();
            m_Error.gameObject.transform.parent = GetUIRoot3().transform;
            m_Error.gameObject.transform.localScale = Vector3.one;
        }

        m_Error.m_Param = param;
        m_Error.m_DisplayContents = m_Contents;
        m_Error.m_pColor = pColor;
        // Turning the object off and then on makes Unity run its disable and enable callbacks
        // again, so new contents, colour and param take effect even if the error panel was already
        // visible.
        m_Error.gameObject.SetActive(false);
        m_Error.gameObject.SetActive(true);
    }

    public void NotifyErrorUIActorLoaded(GameObject actor, GameObject pParent)
    {
        actor.transform.parent = pParent.transform;
        UtilTools.InitGameObject(actor);
        // Layer 20 is the same number that GetUIparent maps to UIRoot3.
        UtilTools.SetLayer(actor, 20, true);
        Animation pAnim = actor.GetComponent<Animation>();
        // The actor's "idle" clip is set to loop.
        pAnim["idle"].wrapMode = WrapMode.Loop;

        // The outline shader and no-shadow settings are applied only when a ModeFlag exists
        // somewhere under the actor.
        ModeFlag pModeFlag = actor.GetComponentInChildren<ModeFlag>();
        if (pModeFlag != null)
        {
            pModeFlag.SetOutLineShader2(0.020f);
            pModeFlag.SetNoShadow();
        }

    }

    public void ShowErrorTextUI(string m_Contents)
    {
        if (m_TextError == null)
        {
            GameObject pData = GameObject.Instantiate(ResManager.Instance().LoadUIDataAssetBundleImmediately(TextManager.GetUIDataPath("UI/UIData/UI_ErrorTextUI"))) as GameObject;
            m_TextError = pData.AddComponent<ErrorTextUI>();
            m_TextError.gameObject.transform.parent = GetUIRoot3().transform;
            m_TextError.gameObject.transform.localScale = Vector3.one;
        }

        m_TextError.m_DisplayContents = m_Contents;
        // Unlike ShowErrorUI there is no off/on toggle here, so calling this on an already active
        // panel does not re-run its enable callbacks.
        m_TextError.gameObject.SetActive(true);
    }

    public void ShowImprovLevelUI()
    {
        if (m_ImprovLevelUI == null)
        {
            GameObject pData = GameObject.Instantiate(ResManager.Instance().LoadUIDataAssetBundleImmediately(TextManager.GetUIDataPath("UI/UIData/UI_ImprovLevelUI"))) as GameObject;
            m_ImprovLevelUI = pData.AddComponent<ImprovLevelUI>();
            m_ImprovLevelUI.gameObject.transform.parent = GetUIRoot2().transform;
            m_ImprovLevelUI.gameObject.transform.localScale = Vector3.one;
            // The panel is pushed to z = -50 inside UIRoot2, and its BlackBg child is put on layer
            // 5, Unity's built-in UI layer.
            m_ImprovLevelUI.gameObject.transform.localPosition = new Vector3(0f, 0f, -50f);
            m_ImprovLevelUI.gameObject.transform.FindChild("Panel/BlackBg").gameObject.layer = 5;
        }

        m_ImprovLevelUI.gameObject.SetActive(true);
        m_ImprovLevelUI.InitImprovLevelData();
        AudioManager.Instance().PlayNormalAudio("GainWater");
    }

	public void ShowMainBuildLevelUI(){
		// Shares m_ImprovLevelUI and its setup with ShowImprovLevelUI; the only difference is that
		// InitMainBuildLevelData is called instead of InitImprovLevelData.
		if (m_ImprovLevelUI == null)
		{
            GameObject pData = GameObject.Instantiate(ResManager.Instance().LoadUIDataAssetBundleImmediately(TextManager.GetUIDataPath("UI/UIData/UI_ImprovLevelUI"))) as GameObject;
            m_ImprovLevelUI = pData.AddComponent<ImprovLevelUI>();
            m_ImprovLevelUI.gameObject.transform.parent = GetUIRoot2().transform;
            m_ImprovLevelUI.gameObject.transform.localScale = Vector3.one;
            m_ImprovLevelUI.gameObject.transform.localPosition = new Vector3(0f, 0f, -50f);
            m_ImprovLevelUI.gameObject.transform.FindChild("Panel/BlackBg").gameObject.layer = 5;
		}
		
		m_ImprovLevelUI.gameObject.SetActive(true);
		m_ImprovLevelUI.InitMainBuildLevelData();
		AudioManager.Instance().PlayNormalAudio("GainWater");
		
	}

    public void CloseImprovLevelUI()
    {
        // The task flag is cleared even when the panel was never created.
        TaskNewUIData.m_LevelImprovLeveOpen = false;
        if (m_ImprovLevelUI != null)
        {
            m_ImprovLevelUI.gameObject.SetActive(false);
        }
    }

    public void ShowCinemaDialog(string m_pDialog, CinemaManager pCinema, Battle pBattle, bool bTime = false, float _Time = 5.0f, bool bGuild = false)
    {
        if (m_CinemaDialog == null)
        {
            GameObject pData = GameObject.Instantiate(ResManager.Instance().LoadUIDataAssetBundleImmediately(TextManager.GetUIDataPath("UI/UIData/UI_CinemaUI"))) as GameObject;
            m_CinemaDialog = pData.AddComponent<CinemaDialogUI>();
            m_CinemaDialog.gameObject.transform.parent = GetUIRoot3().transform;
            m_CinemaDialog.gameObject.transform.localScale = Vector3.one;
        }

        m_CinemaDialog.m_DisplayContents = m_pDialog;
        m_CinemaDialog.m_Cinema = pCinema;
        m_CinemaDialog.m_Battle = pBattle;
        m_CinemaDialog.m_Guild = bGuild;
        m_CinemaDialog.m_bTimeLimit = bTime;
        // Both counters start from _Time, so each call restarts the countdown at full length (5
        // seconds by default). m_bTimeLimit decides whether the countdown is used.
        m_CinemaDialog.m_MaxTimeTick = m_CinemaDialog.m_TimeTick = _Time;
        m_CinemaDialog.gameObject.SetActive(true);
    }

    public void ShowCinemaBackDialog()
    {
        if (m_CinemaBack == null)
        {
            GameObject pData = GameObject.Instantiate(ResManager.Instance().LoadUIDataAssetBundleImmediately(TextManager.GetUIDataPath("UI/UIData/UI_CinemaBackUI"))) as GameObject;
            m_CinemaBack = pData.AddComponent<CinemaBackUI>();
            m_CinemaBack.gameObject.transform.parent = GetUIRoot3().transform;
            m_CinemaBack.gameObject.transform.localScale = Vector3.one;
        }
        m_CinemaBack.gameObject.SetActive(true);
    }

    public void CloseWaiting()
    {
		if(m_Waiting != null){
        	m_Waiting.gameObject.SetActive(false);
		}
    }
    public void CloseReconnect()
    {
        // Only deactivates the reconnect overlay when it exists and is active.
        if (m_ReConnectUI != null && m_ReConnectUI.gameObject.activeSelf)
        {
            m_ReConnectUI.gameObject.SetActive(false);
        }
    }

    public static UIManager Instance()
    {
        if (_instance == null)
        {
            // Creating the instance calls GetHudRoot, which needs a scene object named "UI Root"
            // to parent HudRoot under, so that root must already be present the first time
            // Instance() is called.
            _instance = new UIManager();
            if (_instance == null)
            {
                Debug.LogError("Failed to create the instance of " + typeof(UIManager) + " as singleton!");
            }
            _instance.GetHudRoot();
        }
        return _instance;
    }

    public static void Release()
    {
        if (_instance != null)
        {
            // ClearUI empties the stack, destroys every pooled screen and hides the HUDs before
            // the singleton is dropped.
            _instance.ClearUI();
            _instance = null;
        }
    }

    public GameObject GetUIRoot()
    {
        if (m_UIRoot == null)
        {
            // GameObject.Find only finds active objects, so the lookup succeeds only while the
            // root is active.
            m_UIRoot = GameObject.Find("UI Root");
        }
        return m_UIRoot;
    }

    public GameObject GetUIRoot2()
    {
        if (m_UIRoot2 == null)
        {
            m_UIRoot2 = GameObject.Find("UIRoot2");
        }
        return m_UIRoot2;
    }

    public GameObject GetUIRoot3()
    {
        if (m_UIRoot3 == null)
        {
            m_UIRoot3 = GameObject.Find("UIRoot3");
        }
        return m_UIRoot3;
    }

    public GameObject GetUIRoot4()
    {
        if (m_UIRoot4 == null)
        {
            m_UIRoot4 = GameObject.Find("UIRoot4");
        }
        return m_UIRoot4;
    }

    public GameObject GetHudRoot()
    {
        if (m_HudRoot == null)
        {
            // HudRoot is a new empty object under UI Root with unit scale; the HUDs in
            // NotifyUILoaded are parented here.
            m_HudRoot = new GameObject("HudRoot");
            m_HudRoot.transform.parent = GetUIRoot().transform;
            m_HudRoot.transform.localScale = Vector3.one;
        }
        return m_HudRoot;
    }

    public GameObject GetMapHudRoot()
    {
        if (m_MapHud == null)
        {
            m_MapHud = new GameObject("MapHudRoot");
            m_MapHud.transform.parent = GetUIRoot().transform;
            m_MapHud.transform.localScale = Vector3.one;
        }
        return m_MapHud;
    }

    public void ClearAllMapHud()
    {
        if(m_MapHud != null)
        {
            // GetComponentsInChildren is called without includeInactive, so MapHud objects under
            // an inactive parent are not collected. DestroyImmediate removes the rest in this same
            // call.
            MapHud[] hudlist = m_MapHud.transform.GetComponentsInChildren<MapHud>();
            foreach(MapHud hud in hudlist)
            {
                GameObject.DestroyImmediate(hud.gameObject);
            }
        }
    }
    public void UnSelectAllHud(bool brealSet = true)
    {
        for (int i = 0; i < m_Huds.Length; i++)
        {
            // Clears the selection of every slot and resets its unselect reason.
            m_Huds[i].SetSelect(false, brealSet, -1, HudSelectType.Normal);         
            m_Huds[i].m_UnselectReason = UNSELECT.NONE;
        }

        // The static available-HUD count is reset to 0 after the loop.
        Hud.s_AviableHudCount = 0;
    }
    public void CloseAllHud()
    {
        for (int i = 0; i < m_Huds.Length; i++)
        {
            // Slots whose HUD has not arrived yet are skipped.
            if (m_Huds[i] != null)
            {
                m_Huds[i].SetState(HUDState.Hidden);
            }
        }
    }

    public void ClearUI()
    {
        // The stack is emptied before the pool. Destroy is deferred to the end of the frame, but
        // each pool slot is nulled at once, so a later ShowUI loads that screen again.
        m_UIStack.Clear();
        for (int i = 0; i < (int)GAMEUI.UI_COUNT; i++)
        {
            if (m_kUIObjPool[i] != null)
            {
                GameObject.Destroy(m_kUIObjPool[i]);
                m_kUIObjPool[i] = null;
            }
        }
        CloseAllHud();
    }


    public bool isUILoaded(GAMEUI _ui)
    {
        // True as soon as the placeholder exists, even if the prefab content has not arrived yet.
        if (m_kUIObjPool[(int)_ui] != null)
            return true;
        else
            return false;
    }

    public bool isUIShow(GAMEUI _ui)
    {
        // activeInHierarchy is used, so a sub-city screen counts as hidden when the city
        // placeholder above it is inactive, even if the screen's own object is active.
        if (m_kUIObjPool[(int)_ui] != null && m_kUIObjPool[(int)_ui].gameObject.activeInHierarchy)
            return true;
        else
            return false;
    }

    public GameObject ShowUI(GAMEUI uiType)
    {
        // NOW hides the current top at once instead of waiting for the new content.
        return ShowUI(uiType, HidenUIType.NOW);
    }

    public bool IsUIEnterStack(GAMEUI uiType)
    {
        // The listed screens and every sub-city screen are never pushed onto m_UIStack. Showing
        // them leaves the top unchanged, and CloseUI will never re-show them as a front screen.
        return uiType != GAMEUI.UI_LOADING 
            && uiType != GAMEUI.UI_BATTLE 
            && uiType != GAMEUI.UI_MAIN 
            && uiType != GAMEUI.UI_BUILDING_INFO_PANEL 
            && uiType != GAMEUI.UI_BUILDING_FOOD_PANEL 
            && uiType != GAMEUI.UI_GRUID
            && uiType != GAMEUI.UI_GainRewards
            && uiType != GAMEUI.UI_BATLEMAP
            && uiType != GAMEUI.UI_OTHERBUILD_PANEL
            && !IsSubCityUI(uiType);
    }

    public bool IsUIInStack(GAMEUI uiType)
    {
        for (int i = 0; i < m_UIStack.size; i++)
        {
            if (m_UIStack[i] == uiType)
            {
                return true;
            }
        }
        return false;
    }

    public bool IsUIInStackNotTop(GAMEUI uiType)
    {
        // The last element, which is the top, is skipped. On an empty stack the bound is -1, so
        // the method returns false.
        for (int i = 0; i < m_UIStack.size - 1; i++)
        {
            if(m_UIStack[i] == uiType)
            {
                return true;
            }
        }
        return false;
    }

    public bool IsCityUIStackFirst()
    {     
        if (m_UIStack.size == 0) return false;
        // Checks only the top entry; an empty stack gives false.
        if (m_UIStack[m_UIStack.size - 1] == GAMEUI.UI_CITY)
        {
            return true;
        }
        return false;
    }
    public bool IsCityOrLevelOrHeroUIStackFirst()
    {
        if (m_UIStack.size == 0) return false;

        if (m_UIStack[m_UIStack.size - 1] == GAMEUI.UI_CITY)
        {
            // Postbox and head UI are sub-city screens and never enter the stack, so they are
            // checked directly: the city counts as the top only when neither of them exists as an
            // active object.
            if ((GetUIObject(GAMEUI.UI_POSTBOX, false) == null || !GetUIObject(GAMEUI.UI_POSTBOX, false).activeSelf) 
                && (GetUIObject(GAMEUI.UI_HEADUI, false) == null || !GetUIObject(GAMEUI.UI_HEADUI, false).activeSelf))
                return true;
            else
                return false ;
        }
        if (m_UIStack[m_UIStack.size - 1] == GAMEUI.UI_LEVEL || m_UIStack[m_UIStack.size - 1] == GAMEUI.UI_HERO)
        {
            return true;
        }
        return false;
    }

    public bool IsSubCityUI(GAMEUI uiType)
    {
        // Sub-city screens are parented under the city placeholder by GetUIparent, are kept out of
        // the stack, and re-enable building touch checks when closed.
        return uiType == GAMEUI.UI_BUILDING_MOVE
            || uiType == GAMEUI.UI_BUILDING_FUNCTION
            || uiType == GAMEUI.UI_BUILD_PANEL
            || uiType == GAMEUI.UI_BUILDING_DEPOT
            || uiType == GAMEUI.UI_BUILDING
            || uiType == GAMEUI.UI_ALTAR
            || uiType == GAMEUI.UI_HEADUI
            || uiType == GAMEUI.UI_POSTBOX
            || uiType == GAMEUI.UI_BUILDING_INFO_PANEL
            || uiType == GAMEUI.UI_BUILDING_FOOD_PANEL
            || uiType == GAMEUI.UI_BUILD_CD_PANEL
            || uiType == GAMEUI.UI_BUILD_LEVELUP_PANEL
            || uiType == GAMEUI.UI_BuildTech_Panel;
    }

    public bool isUIContainScene(GAMEUI uiType)
    {
        // Screens of this kind are hidden when another one opens, through m_HidenList in ShowUI.
        return uiType == GAMEUI.UI_HERO || uiType == GAMEUI.UI_LEVEL || uiType == GAMEUI.UI_CITY || uiType == GAMEUI.UI_TBC;
    }

    public GameObject ShowUI(GAMEUI uiType, HidenUIType _HidenType)
    {
        GAMEUI curUI = GAMEUI.UI_NONE;
        // Any deferred hide left over from an earlier show of this screen is dropped first.
        m_UIToHiden[(int)uiType] = GAMEUI.UI_NONE;
        if (_HidenType != HidenUIType.NO && m_UIStack.size > 0)
        {
            // curUI is the screen that may be hidden. With HidenUIType.NO, or with an empty stack,
            // it stays UI_NONE and nothing is hidden.
            curUI = m_UIStack[m_UIStack.size - 1];
        }

        // Showing the city hides every stacked screen except the city, closes the depot and shop
        // (unless NO was passed) and empties the stack. IsUIEnterStack then pushes the city, so
        // the stack becomes just [UI_CITY].
        if (uiType == GAMEUI.UI_CITY)
        {
            for(int i = 0; i< m_UIStack.size;i++)
            {
                if(m_UIStack[i] != GAMEUI.UI_CITY)                
                   HidenUI(m_UIStack[i]);
            }
            if(_HidenType != HidenUIType.NO)
            {
                CloseUI(GAMEUI.UI_BUILDING_DEPOT, false, false);
                CloseUI(GAMEUI.UI_SHOP, false, false);
            }
            m_UIStack.Clear();

            // Forcing NO here stops the top-hiding step below, because the screens were already
            // hidden above.
            _HidenType = HidenUIType.NO;
        }
        else if (isUIContainScene(uiType))
        {
            m_HidenList.Clear();
            // The bound size - 1 leaves out the current top, which the curUI hiding step handles.
            // Example: with stack [CITY, TASK], showing LEVEL queues CITY in m_HidenList.
            for (int i = 0; i < m_UIStack.size - 1; i++)
            {
                GAMEUI ui = m_UIStack[i];
                if( ui != uiType  && isUIContainScene(ui))
                {
                    m_HidenList.Add(ui);
                }
            }
        }

        if (IsUIEnterStack(uiType))
        {
            // Remove and then Add moves an already stacked type to the top instead of adding it
            // twice.
            m_UIStack.Remove(uiType);
            m_UIStack.Add(uiType);
        }
        

        // Passing create = true starts loading through LoadUI if the screen is not pooled; the
        // placeholder then comes back with no children until NotifyUILoaded runs.
        GameObject go = GetUIObject(uiType, true);
        if (go != null)
        {            

            if (_HidenType != HidenUIType.NO && curUI != GAMEUI.UI_NONE )
            {
                // The previous top is hidden now if NOW was requested or the content is already
                // loaded (the placeholder has children). Otherwise the hide waits for the content.
                // Example: stack [CITY, TASK] and ShowUI(LEVEL, SOON) with LEVEL not loaded stores
                // TASK in m_UIToHiden[LEVEL], and NotifyUILoaded hides TASK and CITY later.
                if (_HidenType == HidenUIType.NOW || go.transform.childCount > 0)
                {
                    GameObject hide = GetUIObject(curUI, false);
                    if (hide != null)
                    {
                        // The guide screen's placeholder is named "UI_GRUID" by LoadUI and is
                        // never hidden as a previous top.
                        if (hide.name.Equals("UI_GRUID") == false)
                        {
                            hide.SetActive(false);
                        }
                    }
                }
                else
                {
                    m_UIToHiden[(int)uiType] = curUI;
                }
            }            

            // Queued scene screens are hidden now only if the content is present; otherwise they
            // stay queued for NotifyUILoaded.
            if(m_HidenList.size > 0 && go.transform.childCount > 0)
            {
                for(int i = 0;i < m_HidenList.size;i++)
                {
                    GAMEUI ui = m_HidenList[i];
                    HidenUI(ui);
                }
                m_HidenList.Clear();
            }

            // Runs last, so if the screen being shown was also the previous top and was hidden
            // above, it is switched back on here.
            if (!go.activeInHierarchy)
            {
                go.SetActive(true);
            }
            
        }

        return go;
    }

    public GameObject GetUIObject(GAMEUI uiType, bool create = false)
    {
        int index = (int)uiType;
        // Values at or above UI_COUNT have no pool slot and give null, whether or not create is
        // set.
        if (index >= (int)GAMEUI.UI_COUNT)
        {
            return null;
        }
        GameObject pObj = m_kUIObjPool[(int)uiType];
        if (pObj == null)
        {
            if (create)
            {
                pObj = LoadUI(uiType);
            }
            else
            {
                return null;
            }
        }
        return pObj;
    }

    private GameObject LoadUI(GAMEUI uiType)
    {
        GameObject go = new GameObject(uiType.ToString());
        
        // The placeholder is stored before loading is requested, so a repeated ShowUI finds it and
        // does not request the same prefab again.
        m_kUIObjPool[(int)uiType] = go;
        if (uiType == GAMEUI.UI_CITY)
        {
            // The city has no prefab: an empty "city" object is passed straight to NotifyUILoaded,
            // which parents it and attaches CityUI.
            NotifyUILoaded(new GameObject("city"), (int)uiType);
            return go;
        }
        string respath = UI_RES_PATH[(int)uiType];
        // The path from UI_RES_PATH goes through TextManager.GetUIDataPath, and the enum value is
        // passed along so that the loaded object can be matched to this pool slot.
        ResManager.Instance().LoadUI(TextManager.GetUIDataPath(respath), (int)uiType);
        return go;
    }

    public Transform GetUIparent(int _Type, int _layer = 5)
    {
        GAMEUI uiType = (GAMEUI)_Type;
        // Sub-city screens go under the city placeholder, which is created through GetUIObject if
        // it is missing, so hiding the city also hides them.
        if (IsSubCityUI(uiType))
        {
            return GetUIObject(GAMEUI.UI_CITY, true).transform;
        }

        // Otherwise the layer picks the root: 13 gives UIRoot2, 20 gives UIRoot3, 21 gives
        // UIRoot4, and any other value, such as 5, gives UI Root.
        if (_layer == 13)
            return GetUIRoot2().transform;

        if (_layer == 20)
            return GetUIRoot3().transform;

        if(_layer == 21)
            return GetUIRoot4().transform;

        return GetUIRoot().transform;
    }

    public void NotifyUIRefresh(GameObject pObj, Material pMaterial)
    {
        if (pObj != null)
        {
            // Does nothing when UtilTools.IsParentDisable reports the object's parents as
            // disabled.
            if (UtilTools.IsParentDisable(pObj))
            {
                return;
            }
            // Inactive children are included (true), but only sprites that are enabled and whose
            // atlas uses the given material are marked changed.
            UISprite[] list = pObj.GetComponentsInChildren<UISprite>(true);
            foreach (UISprite item in list)
            {
                if (item.enabled && item.atlas != null && item.atlas.spriteMaterial == pMaterial)
                {
                    item.MarkAsChanged();
                }
            }
        }
    }

   

    public void NotifyUILoaded(GameObject _ui, int _Type)
    {
        // Zero or positive values are screen types. Negative values are HUD slots, handled in the
        // else branch.
        if (_Type >= 0)
        {
            if (m_kUIObjPool[_Type] != null)
            {
                _ui.transform.parent = m_kUIObjPool[_Type].transform;
                // The placeholder copies the content's layer; GetUIparent uses that layer below to
                // choose the root.
                m_kUIObjPool[_Type].layer = _ui.layer;
                _ui.gameObject.SetActive(true);
            }
            // Performs the hide that ShowUI deferred for this screen.
            if (m_UIToHiden[_Type] != GAMEUI.UI_NONE)
            {
                HidenUI(m_UIToHiden[_Type]);
            }
            if (m_HidenList.size > 0)
            {
                for (int i = 0; i < m_HidenList.size; i++)
                {
                    GAMEUI ui = m_HidenList[i];
                    // The loaded screen itself is skipped while the other queued scene screens are
                    // hidden, and the queue is then emptied.
                    if ((int)ui != _Type)
                    {
                        HidenUI(ui);
                    }
                }
                m_HidenList.Clear();
            }
            GameObject ui_pObj = m_kUIObjPool[_Type];
            if (ui_pObj != null)
            {
                ui_pObj.transform.parent = GetUIparent(_Type,ui_pObj.layer);
                ui_pObj.transform.localScale = Vector3.one;
                // Level, hero and battle placeholders are left inactive after loading, so they
                // only appear when shown later. Every other screen is activated here.
                if ((int)GAMEUI.UI_LEVEL == _Type
                    || (int)GAMEUI.UI_HERO == _Type
                    || (int)GAMEUI.UI_BATTLE == _Type)
                {
                    ui_pObj.SetActive(false);
                }
                else
                {
                    ui_pObj.SetActive(true);
                }
            }
            // The component is attached to the loaded content, not to the placeholder.
            InitUIByType((GAMEUI)_Type, _ui);
        }
        else
        {
            // HUD slots arrive as negative one-based numbers. Example: -3 becomes 3, passes the
            // check against the 12 slots, and becomes slot 2, named "Hud2".
            _Type = -_Type;
            if (_Type <= m_Huds.Length)
            {
                _Type -= 1;
                // Only the first object to arrive for a slot is registered and reported to
                // BattleManager; later ones for the same slot are left untouched.
                if (m_Huds[_Type] == null)
                {
                    m_Huds[_Type] = _ui.AddComponent<Hud>();
                    _ui.transform.parent = GetHudRoot().transform;
                    _ui.name = "Hud" + _Type;
                    _ui.transform.localScale = Vector3.one;
                    BattleManager.Instance().NotiyHudInit(_Type);
                }
            }
        }      
    }

    public void HidenUI(GAMEUI _Type)
    {
        GameObject curUI = GetUIObject(_Type, false);
        if (curUI != null )
        {
            // The guide placeholder, named "UI_GRUID", is never deactivated here, matching the
            // same exception in ShowUI.
            if (curUI.name.Equals("UI_GRUID") == false)
            {
                curUI.SetActive(false);
            }
        }
    }

 

    private void InitUIByType(GAMEUI uiType, GameObject uiObj)
    {
        // Types with no case, and UI_ENCHANT, get no component.
        switch (uiType)
        {
            case GAMEUI.UI_NOTICE:
                {
                    uiObj.AddComponent<NoticeUI>();
                    break;
                }
            case GAMEUI.UI_PROTOCOL:
                {
                    uiObj.AddComponent<ProtocolUI>();
                    break;
                }
            case GAMEUI.UI_LOGIN:
                {
                    uiObj.AddComponent<LoginUI>();
					break;
                }
            case GAMEUI.UI_READING:
                {
                    uiObj.AddComponent<ReadingUI>();
                    break;
                }
            case GAMEUI.UI_ENTRY:
                {
                    uiObj.AddComponent<EntryUI>();
                    break;
                }
            case GAMEUI.UI_SERVER:
                {
                    uiObj.AddComponent<ServerInstanceUI>();
					break;
                }
            case GAMEUI.UI_LOADING:
                {
                    uiObj.AddComponent<LoadingUI>();
					break;
                }
            case GAMEUI.UI_MAIN:
                {
                    uiObj.AddComponent<MainUI>();
					// Main, level and battle-map screens each advance the loading progress by one
					// step when attached.
					LoadingUIData.Instance().NotifyLoadingStep();
					break;
                }
            case GAMEUI.UI_LEVEL:
                {
					LoadingUIData.Instance().NotifyLoadingStep();
					// The placeholder above the level content was just deactivated in
					// NotifyUILoaded, so it is switched on for the duration of AddComponent; Unity
					// runs the new component's Awake only inside an active hierarchy. The earlier
					// active state is then restored.
					bool bFlag = uiObj.transform.parent.gameObject.activeSelf;
					uiObj.transform.parent.gameObject.SetActive(true);
					uiObj.AddComponent<LevelUI>();
					uiObj.transform.parent.gameObject.SetActive(bFlag);
					break;
                }
            case GAMEUI.UI_BATTLE:
                {
                    uiObj.AddComponent<BattleUI>();					
                    break;
                }
            case GAMEUI.UI_HEADUI:
                {
                    uiObj.AddComponent<HeadUI>();
                    break;
                }
            case GAMEUI.UI_BuildTech_Panel:
                {
                    uiObj.AddComponent<BuildTechUI>();
                    break;
                }
            case GAMEUI.UI_Friend:
                {
                    uiObj.AddComponent<FriendUI>();
                    break;
                }
            case GAMEUI.UI_BUILDING:
                {
                    uiObj.AddComponent<BuildingUI>();
                    break;
                }
            case GAMEUI.UI_BUILDING_FUNCTION:
                {
                    uiObj.AddComponent<BuildingListUI>();
                    break;
                }
            case GAMEUI.UI_BUILDING_MOVE:
                {
                    uiObj.AddComponent<BuildingMoveUI>();
                    break;
                }
            case GAMEUI.UI_BUILDING_DEPOT:
                {
                    uiObj.AddComponent<DepotUI>();
                    break;
                }
            case GAMEUI.UI_SHOP:
                {
                    uiObj.AddComponent<ShopUI>();
                    break;
                }
            case GAMEUI.UI_ENCHANT:
                {
                    break;
                }
            case GAMEUI.UI_TASK:
                {
                    uiObj.AddComponent<TaskNewUI>();
                    break;
                }
            case GAMEUI.UI_HERO:
                {
                    uiObj.AddComponent<HeroUI>();
                    // The hero content object is also handed to HeroUIData as the parent for
                    // glyphs.
                    HeroUIData.Instance().SetGlyphsParentObj(uiObj);
                    break;
                }
            case GAMEUI.UI_SERVENTARGET:
                {
                    uiObj.AddComponent<ServenTargetActivity>();
                    break;
                }
            case GAMEUI.UI_ACTIVITY:
                {
                    uiObj.AddComponent<ActivityManageUI>();
                    break;
                }

            case GAMEUI.UI_ActivityRank:
                {
                    uiObj.AddComponent<ActivityRankUI>();
                    break;
                }
            case GAMEUI.UI_GoldenMinerGame:
                {
                    uiObj.AddComponent<GameUI>();
                    break;
                }
            case GAMEUI.UI_VIPPROMPT:
                {
                    uiObj.AddComponent<VIPPromptUI>();
                    break;
                }
            case GAMEUI.UI_DIAMONDPROMPT:
                {
                    uiObj.AddComponent<DiamondPromptUI>();
                    break;
                }
            case GAMEUI.UI_GOLDPROMPT:
                {
                    uiObj.AddComponent<GoldPromptUI>();
                    break;
                }
            case GAMEUI.UI_FIRSTPAY:
                {
                    uiObj.AddComponent<FirstPayUI>();
                    break;
                }
            case GAMEUI.UI_RECHARGE:
                {
                    uiObj.AddComponent<RechargeUI>();
                    break;
                }
            case GAMEUI.UI_ALTAR:
                {
                    uiObj.AddComponent<AltarNewUI>();
                    break;
                }
            case GAMEUI.UI_BUILD_PANEL:
                {
                    uiObj.AddComponent<BuildFunctionPanel>();
                    break;
                }
            case GAMEUI.UI_OTHERBUILD_PANEL:
                {
                    uiObj.AddComponent<OtherBuildFunctionPanel>();
                    break;
                }
            case GAMEUI.UI_CITY:
                {
                    uiObj.AddComponent<CityUI>();
                    break;
                }
            case GAMEUI.UI_POSTBOX:
                {
                    uiObj.AddComponent<PostboxUI>();
                    break;
                }
            case GAMEUI.UI_CHAT:
                {
                    uiObj.AddComponent<ChatUI>();
                    break;
                }
            case GAMEUI.UI_BUILDING_INFO_PANEL:
                {
                    uiObj.AddComponent<BuildInfoUI>();
                    break;
                }
            case GAMEUI.UI_BUILDING_FOOD_PANEL:
                {
                    uiObj.AddComponent<BuildFood>();
                    break;
                }
            case GAMEUI.UI_BUILD_CD_PANEL:
                {
                    uiObj.AddComponent<BuildingCreateCDPanel>();
                    break;
                }
            case GAMEUI.UI_GRUID:
                {
                    uiObj.AddComponent<GuideManager>();
                    break;
                }
            case GAMEUI.UI_RANKLIST:
                {
                    uiObj.AddComponent<RankListUI>();
                    break;
                }
            case GAMEUI.UI_SOCIATY:
                {
                    uiObj.AddComponent<SociatyUI>();
                    break;
                }
            case GAMEUI.UI_OtherCityUI:
                {
                    uiObj.AddComponent<OtherCityUI>();
                    break;
                }
            case GAMEUI.UI_TBC:
                {
                    uiObj.AddComponent<TbcUI>();
                    break;
                }
            case GAMEUI.UI_BUILD_LEVELUP_PANEL:
                {
                    uiObj.AddComponent<BuildLevelUpUI>();
                    break;
                }
            case GAMEUI.UI_BATLEMAP:
                {
                    uiObj.AddComponent<BattleMapUI>();
                    LoadingUIData.Instance().NotifyLoadingStep();
                    break;
                }
            case GAMEUI.UI_GainRewards:
                {
                    uiObj.AddComponent<GainRewardsUI>();
                    break;
                }
            case GAMEUI.UI_Summon:
                {
                    uiObj.AddComponent<SummonUI>();
                    break;
                }
            case GAMEUI.UI_Source:
                {
                    uiObj.AddComponent<SourceUI>();
                    break;
                }
            case GAMEUI.UI_LimitLottery:
                {
                    uiObj.AddComponent<TimeLimitLottery>();
                    break;
                }
            case GAMEUI.UI_PVPBEST:
                {
                    uiObj.AddComponent<PvpBestUI>();
                    break;
                }
            case GAMEUI.UI_ZhanBao:
                {
                    uiObj.AddComponent<ZhanBaoUI>();
                    break;
                }
            case GAMEUI.UI_TarotGame:
                {
                    uiObj.AddComponent<TarotCardUI>();
                    break;
                }
            case GAMEUI.UI_ZSGGL:
                {
                    uiObj.AddComponent<ZSGGLUI>();
                    break;
                }
            case GAMEUI.UI_Egg:
                {
                    uiObj.AddComponent<EggsManager>();
                    break;
                }
            case GAMEUI.UI_NewFunctionPanel:
                {
                    uiObj.AddComponent<NewFuncitonOpenPanel>();
                    break;
                }

            case GAMEUI.UI_Artifact:
                {
                    uiObj.AddComponent<ArtifactUI>();
                    break;
                }
            case GAMEUI.UI_ZhuanPan:
                {
                    uiObj.AddComponent<ZhuanPanUI>();
                    break;
                }
            case GAMEUI.UI_DiaoXiang:
                {
                    uiObj.AddComponent<DiaoXiangPanelManager>();
                    break;
                }
            case GAMEUI.UI_QuanMinQiangGou:
                {
                    uiObj.AddComponent<QuanMinQiangGouUI>();
                    break;
                }
            case GAMEUI.UI_ActiveSend:
                {
                    uiObj.AddComponent<ActiveSendUI>();
                    break;
                }
        }
    }

    public void CloseUI(GAMEUI uiType, bool bShowFrontUI = true, bool bDestoryed = false)
    {
        // Closing any sub-city screen turns building touch checks back on.
        if (IsSubCityUI(uiType))
        {
            BuildingTouchCheck.CheckBuilding = true;
        }

        // The type is removed from the stack even if no object is pooled for it.
        m_UIStack.Remove(uiType);
        DoCloseUI(uiType, bDestoryed);

        if (m_UIStack.size > 0)
        {
            // Only a non-empty stack with bShowFrontUI set re-shows the new top, using
            // HidenUIType.NO so nothing else gets hidden.
            if (bShowFrontUI)
            {
                GAMEUI showui = m_UIStack[m_UIStack.size - 1];
                // When the top is the task, summon or source screen, the screen beneath it is
                // shown first so it is visible behind. Example: closing a pop-up over [CITY, HERO,
                // TASK] calls ShowUI(HERO, NO), giving [CITY, TASK, HERO], and then ShowUI(TASK,
                // NO), giving [CITY, HERO, TASK] again. If the screen beneath is the city,
                // ShowUI(CITY) hides the others and cuts the stack down to the city first.
                if((showui == GAMEUI.UI_TASK || showui == GAMEUI.UI_Summon || showui == GAMEUI.UI_Source) && m_UIStack.size > 1)
                {
                    GAMEUI showui1 = m_UIStack[m_UIStack.size - 2];
                    ShowUI(showui1, HidenUIType.NO);
                }
                ShowUI(showui, HidenUIType.NO);
            }
        }
    }

    public void RelaseUI(GAMEUI uiType, bool bRelease = false)
    {
        // Always destroys the screen. Unlike CloseUI, it leaves m_UIStack as it is and re-shows
        // nothing.
        DoCloseUI(uiType, true, bRelease);
    }
    private void DoCloseUI(GAMEUI uiType, bool bDestoryed, bool bRelease = false)
    {
        int index = (int)uiType;
        if (index >= (int)GAMEUI.UI_COUNT)
        {
            return; 
        }

        GameObject pObj = m_kUIObjPool[index];
        if (pObj != null)
        {

            if (bDestoryed)
            {
                // DestroyImmediate removes the object now, and clearing the slot makes the next
                // ShowUI load the prefab again.
                GameObject.DestroyImmediate(pObj);
                m_kUIObjPool[index] = null;
                // Unloading unused assets and forcing a garbage collection only happens when
                // bRelease is set, and only on the destroy path.
                if (bRelease)
                {
                    Resources.UnloadUnusedAssets();
                    System.GC.Collect();
                }
            }
            else
            {
                pObj.SetActive(false);
            }
        }
    }
    //-------------------------------------HelpUI----------------------------
    public void ShowHelpUI(EHelpType type)
    {
        // On the first request the panel is loaded with the parameter, and NotifyHelpUILoaded
        // applies that parameter. Later requests reactivate the stored panel and pass it a new
        // parameter.
        if (m_help == null)
        {
            ResManager.Instance().LoadHelpUI(TextManager.GetUIDataPath("UI/UIData/UI_HelpPanel"), new HelpParam(){helpType = type});
        }
        else
        {
            m_help.gameObject.SetActive(true);
            m_help.SetInfo(new HelpParam(){helpType = type});
        }
    }

    public void ShowHelpUI(string _title, string _content)
    {
        // Same flow as the EHelpType overload, but with a free title and content instead of a help
        // type.
        if (m_help == null)
        {
            ResManager.Instance().LoadHelpUI(TextManager.GetUIDataPath("UI/UIData/UI_HelpPanel"), new HelpParam(){title = _title, content = _content});
        }
        else
        {
            m_help.gameObject.SetActive(true);
            m_help.SetInfo(new HelpParam(){title = _title, content = _content});
        }
    }

    public void NotifyHelpUILoaded(GameObject go, HelpParam type)
    {
        // The loaded panel is stored here, so later Show calls reuse it. It is placed at the
        // origin of UIRoot2 before the parameter is applied.
        m_help = go.AddComponent<HelpUI>();
        go.transform.parent = GetUIRoot2().transform;
        go.transform.localPosition = Vector3.zero;
        go.transform.localScale = Vector3.one;
        m_help.SetInfo(type);
    }

    public void CloseHelpUI()
    {
        // Only hides the panel; it stays in m_help for reuse.
        if(m_help != null)
        {
            m_help.gameObject.SetActive(false);
        }
    }

    //-------------------------------------FaMuRobotUI----------------------------

    public void ShowFaMuRobotUI()
    {
        // Loads the robot panel only while m_famu is null; after that it is reactivated.
        if(m_famu == null)
        {
            ResManager.Instance().LoadLumberRootUI(TextManager.GetUIDataPath("UI/UIData/UI_FaMuRobot"));
        }
        else
        {
            m_famu.SetActive(true);
        }
    }

    public void NotifyLumberRootUILoaded(GameObject go)
    {
        m_famu = go;
        go.AddComponent<UIFaMuRobot>();
        go.transform.parent = GetUIRoot().transform;
        // Unlike the help panels, this one goes under UI Root and is moved to z = -200.
        go.transform.localPosition = new Vector3(0, 0,-200);
        go.transform.localScale = Vector3.one;

    }
    //竞技场规则面板
    public void ShowJJCHelpUI()
    {
        if(m_JJCHelp==null)
        {
            // Loads the panel on first use; NotifyJJCHelpUILoaded stores it so later calls just
            // reactivate it.
            ResManager.Instance().LoadJJCHelpUI(TextManager.GetUIDataPath("UI/UIData/UI_HelpJJC"));
        }
        else
        {
            m_JJCHelp.gameObject.SetActive(true);
        }
    }
   public void NotifyJJCHelpUILoaded(GameObject go)
   {
        // Stored first, so any Show call made after this point reuses the object; it is centred in
        // UIRoot2 at unit scale.
        m_JJCHelp = go;
        go.AddComponent<HelpJJCUI>();
        go.transform.parent = GetUIRoot2().transform;
        go.transform.localPosition = Vector3.zero;
        go.transform.localScale = Vector3.one;
   }

    //--------------------------------------------
    public void ShowTarotHelpUI()
    {
        if(m_TarotHelp==null)
        {
            // Same load-once pattern, with NotifyTarotHelpUILoaded storing the result.
            ResManager.Instance().LoadTarotHelpUI(TextManager.GetUIDataPath("UI/UIData/UI_HelpTarot"));
        }
        else
        {
            m_TarotHelp.gameObject.SetActive(true);
        }
    }
    public void NotifyTarotHelpUILoaded(GameObject go)
    {
        // Attaches HelpTarotUI and centres the panel in UIRoot2.
        m_TarotHelp = go;
        go.AddComponent<HelpTarotUI>();
        go.transform.parent = GetUIRoot2().transform;
        go.transform.localPosition = Vector3.zero;
        go.transform.localScale = Vector3.one;
    }

    // ---------------------------------------------------------

    public void ShowUnionRaidHelpUI()
    {
        if(m_UnionRaidHelp == null)
        {
            // Same load-once pattern, with NotifyUnionRaidHelpUILoaded storing the result.
            ResManager.Instance().LoadUnionRaidHelpUI(TextManager.GetUIDataPath("UI/UIData/UI_HelpUnionRaid"));
        }
        else
        {
            m_UnionRaidHelp.gameObject.SetActive(true);
        }
    }
    public void NotifyUnionRaidHelpUILoaded(GameObject go)
    {
        // Attaches HelpUnionRaid and centres the panel in UIRoot2.
        m_UnionRaidHelp = go;
        go.AddComponent<HelpUnionRaid>();
        go.transform.parent = GetUIRoot2().transform;
        go.transform.localPosition = Vector3.zero;
        go.transform.localScale = Vector3.one;
    }
    // 获得前往界面
    public void ShowSourceUI(int goodsId, int nNeedCount = 0)
    {
        // The static goods id and required count are set before the screen is shown, so they are
        // already in place when SourceUI reads them. nNeedCount defaults to 0.
        SourceUI.m_goodsId = goodsId;
        SourceUI.m_goodsNeed = nNeedCount;
        // NO keeps the current top visible under the source screen. UI_Source does enter the
        // stack, and CloseUI re-shows the screen below it when it is on top.
        UIManager.Instance().ShowUI(GAMEUI.UI_Source, HidenUIType.NO);
        
    }
}
