/*
 * Unity bootstrap component. Awake runs StartGame first, which locks the frame rate, initializes
 * the platform layer, sets the text language, picks the Android storage directory and begins
 * loading fonts. It then records the display resolution and sets up crash reporting. Once
 * StartGame has cleared isStared, Update polls until the platform reports it is initialized and
 * then sends message "1" to itself. That message attaches a GameVersionManager, which carries on
 * the startup. Message "100" tears the bootstrap down through Release.
 */
using UnityEngine;

public class GameProxy : MonoBehaviour {

    public const int PRO_VERSION = 6;

    public static GameVersionManager m_VersionManager;
    public VersionCheckUI m_VersionCheckUI;
    public UIRoot m_UIRoot;
    public GameObject m_Splash;
    public GameObject m_Version;
    public GameObject m_Fire;
    public GameObject m_ZhongGao;
    public UISprite m_ZhongGaoBG;
    public GameObject m_ZhongGaoLabel;

    public static float s_OriScreenWidth;
    public static float s_OriScreenHeight;

    /// <summary>
    /// Compared against the bundled code version in GameVersionManager.CheckDllVersion;
    /// s_ResVersion is overwritten by GameVersionManager.GetResVersion.
    /// </summary>
    public static string _VERSION = "1.0.31";
    public static int s_CodeVersion = 31;
    public static int s_ResVersion = 31;
    /// <summary>
    /// A default only; StartGame replaces it with the platform's "s_Lan" value.
    /// </summary>
    public static string s_AcceptLanguage = "zh-cn";

    private string BuglyAppIDForiOS = string.Empty;
    private string BuglyAppIDForAndroid = "YOUR_BUGLY_ANDROID_APP_ID";
    /// <summary>
    /// Starts true so Update does nothing until StartGame sets it false; Update sets it true again
    /// once the platform is ready, so message "1" is sent exactly once.
    /// </summary>
    bool isStared = true;

    void CloseZhongGao()
    {
        m_ZhongGao.gameObject.SetActive(false);
        StartGame();
    }

    void InitZhongGao()
    {
        m_ZhongGao.gameObject.SetActive(true);
        // Invoke calls by method name, so renaming CloseZhongGao would silently break this
        // two-second delayed close.
        Invoke("CloseZhongGao", 2f);
    }

    void Awake()
    {
        StartGame();

        // Screen.currentResolution is the display's resolution, not the game window's size.
        Resolution res = Screen.currentResolution;

        s_OriScreenWidth = res.width * 1.0f;

        s_OriScreenHeight = Screen.currentResolution.height * 1.0f;

        InitBugly();
    }

    void InitBugly()
    {


        BuglyAgent.ConfigDebugMode(false);
        BuglyAgent.ConfigDefault(PlatFormManager.s_ChannelId + "", null, "User", 0);

        BuglyAgent.InitWithAppId(BuglyAppIDForAndroid);
        BuglyAgent.EnableExceptionHandler();

    }

    /// <summary>
    /// 游戏启动时调用
    /// </summary>
    void StartGame()
    {
        Application.targetFrameRate = 30;		//锁30帧
        PlatFormManager.Init();

        // The platform's language string drives both this field and the text system's language, so
        // PlatFormManager.Init must run before it.
        s_AcceptLanguage = TextManager.s_GameLang = PlatFormManager.GetString("s_Lan");

        Debug.LogError("cur acceptLanguage is " + s_AcceptLanguage);

        TextManager.GetLanByServerFlag();
        TextManager.GetBaseText();

        // Must run before anything reads GameVersionManager.s_uiAssetsPath, because on Android
        // that path is the directory chosen here.
        GameVersionManager.CheckAndroidSDCard();

        ResManager.Instance().StartLoadFontAssetBundle();

        PlatFormManager.GetSignKey();
        
        isStared = false;
    }

    void Update()
    {
        if (!isStared)
        {
            if (PlatFormManager.IsPlatFormInited())
            {
                isStared = true;
                ReceivePlatFormMessage("1");
            }
        }
        // Logs an error on every frame until the platform is ready, including frames after
        // isStared has been cleared.
        if (!PlatFormManager.IsPlatFormInited())
        {
            Debug.LogError("waiting for platform init");
        }

    }

    public void Release()
    {

		// Acts only if message "1" has already created the version manager; otherwise the call
		// does nothing.
		if (m_VersionManager != null) {
			m_VersionManager.Release ();
			m_VersionManager = null;
			m_UIRoot = null;
			Destroy (m_VersionCheckUI.gameObject);
			Destroy (this);
		}

    }

    public void ReceivePlatFormMessage(string msg)
    {
        switch (msg)
        {
            case "1":       //PlatForm Sys Init OK
                // AddComponent runs the manager's Awake at once, but its Start only runs on a
                // later frame. Calling Init here therefore supplies the UI references before Start
                // and Update use them.
                m_VersionManager = gameObject.AddComponent<GameVersionManager>();
                // Seeds the local UI manifest from the bundled copy when no manifest file exists
                // yet.
                m_VersionManager.CreateUIMD5File();
                m_VersionManager.Init(m_VersionCheckUI, m_Splash, m_Fire, m_Version);
                break;
            case "2":       //Http Init OK
                break;
            case "100":     //Out of DLL file on IOS
                Release();
                break;
            default:
                break;
        }
    }
    
}
