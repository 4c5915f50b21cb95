/*
 * Runs the startup version check and the incremental download of UI asset bundles. Start stops if
 * the bundled code version is newer than the running one. Otherwise it reads the resource version,
 * moves to step 1 and starts CheckVersion, which sends the gateway request and moves to step 2.
 * Progress is kept in the static step, and each change, made through SetVersionCheckStep, is
 * handled once in Update; at step 3 Update attaches GameManager. StartLoadUIMD5 compares a remote
 * manifest with the local UIMD5 file and downloads the differing files one at a time through
 * StartLoadUIRes. It then saves the new resource version and moves to step 3.
 */
using UnityEngine;
using System;
using System.IO;
using System.Collections;
using System.Collections.Generic;
using System.Security.Cryptography;
using System.Text;


public class GameVersionManager : MonoBehaviour
{
    //资源版本号
    public static int s_ResVersion = 0;
    //main AB 版本号和md5值列表
    AssetBundleData s_uiPreAssetBundleData = ScriptableObject.CreateInstance<AssetBundleData>();

    //服务器上加载下来的 main AB文件
    AssetBundleData s_uiCurAseerBundleData;
    //对比后，需要下载的 mian AB 文件
    AssetBundleData s_uiDiffAssetBundleData = ScriptableObject.CreateInstance<AssetBundleData>();

    //需要加载的文件个数
    int s_uiDownLoadCount = 0;
    /// <summary>
    /// While true, StartLoadUIMD5 will not start another download; StartLoadUIRes clears it only
    /// after a file is saved.
    /// </summary>
    bool s_beginLoad = false;	//是否在加载中
    /// <summary>
    /// Points one past the file currently downloading, because it is incremented as soon as a
    /// download starts.
    /// </summary>
    int s_beginLoadIdex = 0;	//起始加载的索引
    bool s_bLoadUI = false;

    /// <summary>
    /// Handed to GameManager.Init at step 3.
    /// </summary>
    public static Hashtable s_DownLoadedRes = new Hashtable();
    public static int s_VersionCheckStep = 0;
    public static bool s_VesionStepChanged = false;

    //处理资源更新的UI类
    private VersionCheckUI m_VersionChcekUI;
    private GameObject m_Splash;
    private GameObject m_Fire;
    private GameObject m_Version;

    /// <summary>
    /// The download in progress, read by Update for the progress text.
    /// </summary>
    WWW s_UIWWW = null;

    /// <summary>
    /// Candidate storage directories, tried in order by CheckAndroidSDCard.
    /// </summary>
    public static string[] ANDROID_SDCARD_DIR = new string[]
    {
        "/sdcard/data/data/com.norralio.war/files",
        "/storage/sdcard0/data/data/com.norralio.war/files",
        "/storage/sdcard1/data/data/com.norralio.war/files",
        "/mnt/sdcard/data/data/com.norralio.war/files",
        "/mnt/sdcard0/data/data/com.norralio.war/files",
        "/mnt/sdcard1/data/data/com.norralio.war/files",
        "/mnt/sdcard-ext/data/data/com.norralio.war/files",
        "/mnt/ext_sdcard/data/data/com.norralio.war/files",
        "/storage/extSdCard/data/data/com.norralio.war/files",
        "/mnt/sdcard/ext_sd/data/data/com.norralio.war/files",
        "/mnt/sdcard/extra_sd/data/data/com.norralio.war/files",
        "/mnt/extrasd_bind/data/data/com.norralio.war/files",
        "/mnt/sdcard/external_SD/data/data/com.norralio.war/files"
    };

    /// <summary>
    /// Unity calls Start after Init has run synchronously in GameProxy, so the UI references are
    /// set here.
    /// </summary>
    void Start()
    {

        bool bDllChange = CheckDllVersion();
        // When the bundled code is newer, startup stops and only the quit dialog remains.
        if (!bDllChange)
        {
            GetResVersion();

			SetVersionCheckStep(1);

            PlatFormManager.ReceivePlatFormMessage("1");

            StartCoroutine(CheckVersion());

        }
    }


    public void Init(VersionCheckUI _UI, GameObject _splash, GameObject _fire, GameObject _version)
    {
        m_VersionChcekUI = _UI;
        m_Splash = _splash;
        m_Fire = _fire;
        m_Version = _version;
    }


    public IEnumerator CheckVersion()
    {
        yield return new WaitForSeconds(0.1f);
        SetVersionCheckStep(2);

        VersionCheck.SendGateWayVersionCheckData();
        // Resets the timeout state that Update checks during step 2.
        VersionCheck.s_CheckType = 0;
        VersionCheck.s_GameWayCheckTime = 0.0f;

        yield return new WaitForSeconds(0.1f);

    }

    /// <summary>
    /// Moves to the given step after a 0.3 second wait.
    /// </summary>
    public IEnumerator FakeVersionChecekDelay(int nSetp)
    {
        yield return new WaitForSeconds(0.3f);
        SetVersionCheckStep(nSetp);

    }



    /// <summary>
    /// Setting the current step again does nothing, so Update's switch runs once for each real
    /// change of step.
    /// </summary>
    public static void SetVersionCheckStep(int _Step)
    {
        if (s_VersionCheckStep == _Step)
            return;
        s_VesionStepChanged = true;
        s_VersionCheckStep = _Step;
    }

    // Update is called once per frame
    void Update()
    {
        if (s_VesionStepChanged)
        {

            switch (s_VersionCheckStep)
            {
                case 1:
                    m_VersionChcekUI.m_CheckText.text = TextIndex.GAMEVERSIONMANAGER_108_0;
                    break;
                case 2:
                    break;
                case 3:
                    {
                        m_VersionChcekUI.m_CheckText.text = TextIndex.GAMEVERSIONMANAGER_119_0;

						// Step 3 hands over to GameManager along with the downloaded resource
						// table, and schedules step 4 for 0.3 seconds later.
						GameManager gameMgr =gameObject.AddComponent<GameManager>();

						GameManager.Init(gameMgr, s_DownLoadedRes, m_Splash, m_Fire, m_Version);
						StartCoroutine(FakeVersionChecekDelay(4));
                        break;

                    }
                case 4:
                    m_VersionChcekUI.m_CheckText.text = TextIndex.GAMEVERSIONMANAGER_130_0;
                    break;
                case 5:
                    break;
                case 6:
                    break;
            }
            s_VesionStepChanged = false;


        }

        // While s_CheckType stays 0, the gateway reply is still awaited. After 15 seconds of frame
        // time the check type becomes 2 and startup moves to step 3 anyway.
        if (s_VersionCheckStep == 2)
        {
            if(VersionCheck.s_CheckType == 0)
            {
                VersionCheck.s_GameWayCheckTime += Time.deltaTime;
                if(VersionCheck.s_GameWayCheckTime>15f)
                {
                    VersionCheck.s_CheckType = 2;
                    SetVersionCheckStep(3);
                }
            }

            if (s_bLoadUI)
            {
                if (s_UIWWW != null)
                {
                    // s_beginLoadIdex minus one is the index of the file being downloaded. With 4
                    // files, the third file (index 3) half done gives (3 - 1 + 0.5) / 4 = 0.625,
                    // shown as 63%. Before the first download starts, the result is negative and
                    // is clamped to 0.
                    float progress = (s_beginLoadIdex - 1 + s_UIWWW.progress) * 1.0f / s_uiDiffAssetBundleData.tittle.Count;
                    if (progress < 0)
                        progress = 0;

                    int scalePKProgress = Mathf.RoundToInt(progress * 100);

                    m_VersionChcekUI.m_CheckText.text = TextIndex.GAMEVERSIONMANAGER_108_2 + "  " + scalePKProgress + "%";
                }
            }
        }
        // The network manager is updated every frame from here.
        NetManger.Instance().Update();
    }
    public void Release()
    {
        m_VersionChcekUI = null;
        // Clears the static resource table as well, which GameManager.Init received at step 3.
        s_DownLoadedRes = null;
        m_Splash = null;
        m_Fire = null;
        m_Version = null;
        Destroy(this);
    }

    public bool CheckDllVersion()
    {
        // Loads the confirmation panel first, because the dialog below relies on
        // ConfirmationUI.sConfirmationUI.
        UIManager.Instance().LoadSysComfirmationPanel();

        UnityEngine.Object file = Resources.Load("UI2/CodeVersion");
        if (file != null)
        {
            string version = (file as TextAsset).text;
            // Int32.Parse throws if the bundled text is not a plain integer.
            int nVersion = Int32.Parse(version);
            if (nVersion > GameProxy.s_CodeVersion)
            {
                // The whole download directory is wiped before the user is asked to quit, so a
                // later launch starts with no downloaded files.
                RemoveDll();
                SetVersionCheckStep(0);

                ConfirmationUI.sConfirmationUI.clickEvent += HandleMessage2;
                ConfirmationUI.sConfirmationUI.Show(ConfirmationType.OK, TextIndex.LOGINNETMSGHANDER_106_4);
                return true;

            }
        }

	    return false;

    }	
	
	
	
	/// <summary>
	/// Quits on button 0, then always unsubscribes itself, so a later dialog does not call it
	/// again.
	/// </summary>
	public static void HandleMessage2(int id)
	{
		switch (id)
		{
		case 0:
			Application.Quit();
			break;
		default:
			break;
		}
		ConfirmationUI.sConfirmationUI.clickEvent -= HandleMessage2;
	}
	
	/// <summary>
	/// Deletes the whole asset directory recursively, including the UIMD5 and ResVersion files, and
	/// does nothing if it does not exist.
	/// </summary>
	public void RemoveDll()
	{
		if (false == Directory.Exists(s_uiAssetsPath))
			return;
		Directory.Delete(s_uiAssetsPath, true);
    }
	
	
	
    /// <summary>
    /// Downloads the code file and checks its MD5. On a match it saves the file and asks the user
    /// to quit (HandleMessage); on a mismatch OK resends the gateway check (HandleMessage1). If the
    /// download returns no bytes, nothing happens.
    /// </summary>
    public IEnumerator StartLoadDll(string url, int version, string md5Code)
    {
        m_VersionChcekUI.m_CheckText.text = TextIndex.GAMEVERSIONMANAGER_108_1;
        WWW dllWWW = new WWW(url);
        yield return dllWWW;
        if (dllWWW.bytes != null)
        {
            MD5 md5 = new MD5CryptoServiceProvider();
            byte[] md5String = md5.ComputeHash(dllWWW.bytes);

            string fileMD5 = "";

            foreach (byte value in md5String)
            {
                // Convert.ToString(b, 16) gives lowercase hex with no leading zero, so bytes under
                // 16 get one added: 0x0a becomes "0a". The result is always 32 characters, and
                // because the comparison is case-sensitive the expected value must be lowercase.
                string byteStr = Convert.ToString(value, 16);
                if (value < 16)
                {
                    byteStr = "0" + byteStr;
                }

                fileMD5 += byteStr;
            }

            //检测MD5值
            if (md5Code == fileMD5)
            {
                AssetBundleManager.Instance().CreateFile(s_uiAssetsPath, "Assembly-CSharp.dll", dllWWW.bytes);

                ConfirmationUI.sConfirmationUI.clickEvent += HandleMessage;
                ConfirmationUI.sConfirmationUI.Show(ConfirmationType.OK, TextIndex.LOGINNETMSGHANDER_106_1);
            }
            else
            {
                ConfirmationUI.sConfirmationUI.clickEvent += HandleMessage1;
                ConfirmationUI.sConfirmationUI.Show(ConfirmationType.OK, TextIndex.LOGINNETMSGHANDER_106_2);
            }

        }
    }


    public static void HandleMessage(int id)
    {
        switch (id)
        {
            case 0:
                Application.Quit();
                break;
            default:
                break;
        }
        ConfirmationUI.sConfirmationUI.clickEvent -= HandleMessage;
    }

    /// <summary>
    /// On button 0 this restarts the gateway version check.
    /// </summary>
    public static void HandleMessage1(int id)
    {
        switch (id)
        {
            case 0:

                VersionCheck.SendGateWayVersionCheckData();
                break;
            default:
                break;
        }
        ConfirmationUI.sConfirmationUI.clickEvent -= HandleMessage1;
    }

    public static string ANDROID_SDCARD;
    /// <summary>
    /// On Android, each candidate directory is tried in order, and the first one whose
    /// CreateDirectory call does not throw is kept; exceptions are swallowed. On other platforms
    /// the loop body never runs. If no directory is chosen, HaveCardValue is set to 0.
    /// </summary>
    public static void CheckAndroidSDCard()
    {
        ANDROID_SDCARD = string.Empty;

        string packageName = PlatFormManager.s_MyPlatForm.GetString("s_PackageName");
        for (int i = 0; Application.platform == RuntimePlatform.Android && i < ANDROID_SDCARD_DIR.Length; i++)
        {
            try
            {
                string sdcardDir = ANDROID_SDCARD_DIR[i];

                var dirInfo = System.IO.Directory.CreateDirectory(sdcardDir);
                if (dirInfo != null)
                {
                    ANDROID_SDCARD = sdcardDir;
                    break;
                }
            }
            catch (Exception)
            {
            }
        }

        if (ANDROID_SDCARD == string.Empty)
        {
            VersionCheck.s_versionCheckArgs.HaveCardValue = 0;
        }

        Debug.Log("dir: "+ ANDROID_SDCARD);
        Debug.Log("dir: " + Application.persistentDataPath);
    }

    public static string s_DataPath;

    /// <summary>
    /// On iOS this is the persistent data path, on Android the directory chosen by
    /// CheckAndroidSDCard (empty if none was found), and elsewhere a folder under
    /// Application.dataPath.
    /// </summary>
    public static string s_uiAssetsPath
    {
        get
        {
            if (Application.platform == RuntimePlatform.IPhonePlayer)
            {
                return Application.persistentDataPath;
            }
            else if (Application.platform == RuntimePlatform.Android)
            {
                return ANDROID_SDCARD;
            }
            else
            {
                return Application.dataPath + "/data/data/com.norralio.war/files";
            }
        }
    }

    public IEnumerator StartLoadUIMD5(string url, int version, string resUrl)
    {
        m_VersionChcekUI.m_CheckText.text = TextIndex.GAMEVERSIONMANAGER_108_2;
        // Yielding a plain value makes the coroutine wait one frame; the same holds for the later
        // "yield return 0.1" lines.
        yield return 2;
        WWW UIMD5WWW = new WWW(url);
        yield return UIMD5WWW;


        // If the manifest bundle fails to load, no files are downloaded and no version is saved,
        // but startup still moves to step 3.
        if (UIMD5WWW.assetBundle != null)
        {
            s_uiCurAseerBundleData = UIMD5WWW.assetBundle.mainAsset as AssetBundleData;
            // Unload(false) frees the bundle but keeps the manifest asset already taken from it.
            UIMD5WWW.assetBundle.Unload(false);
            // Waits one frame at a time until the local manifest file exists, since LoadUIMD5File
            // reads it directly.
            while (!File.Exists(s_uiAssetsPath + "/UIMD5"))
            {
                yield return 0.1;
            }
            LoadUIMD5File();

            // 根据版本号和md5值比较允许需要下载的数据
            GetDiffUIMD5Data();

            s_uiDownLoadCount = s_uiDiffAssetBundleData.tittle.Count;
            Debug.Log("DownLoad UI count" + s_uiDownLoadCount);
            s_beginLoadIdex = 0;
            s_beginLoad = false;
            if (s_uiDownLoadCount > 0)
            {
                s_bLoadUI = true;
            }
            // Starts at most one download at a time; the next one begins only after StartLoadUIRes
            // clears s_beginLoad. After a file fails for good, neither the flag nor the count
            // changes, so this loop keeps waiting while the error dialog offers to quit.
            while (s_uiDownLoadCount > 0)
            {
                if (!s_beginLoad)
                {
                    s_beginLoad = true;

                    //每次只下载文件,延迟0.1s
                    string pTittle = s_uiDiffAssetBundleData.tittle[s_beginLoadIdex];
                    string normalMd5Str = s_uiDiffAssetBundleData.content[s_beginLoadIdex];
                    string zipMd5Str = s_uiDiffAssetBundleData.md5Value[s_beginLoadIdex];

                    StartCoroutine(StartLoadUIRes(resUrl, pTittle, normalMd5Str, zipMd5Str, 3));

                    s_beginLoadIdex++;
                }
                yield return 0.1;
            }
            s_bLoadUI = false;
            SaveResVersion(version);
        }
        SetVersionCheckStep(3);
    }

    /// <summary>
    /// Downloads url + name and accepts the bytes if their MD5 matches either the plain or the
    /// zipped hash. A plain match is written as-is; a zipped match goes through
    /// AssetBundleManager.CreateFile. A starting repeatCount of 3 allows up to four attempts before
    /// the error dialog appears.
    /// </summary>
    public IEnumerator StartLoadUIRes(string url, string name, string normalMd5, string zipMd5, int repeatCount)
    {
        s_UIWWW = new WWW(url + name);
        yield return s_UIWWW;

        MD5 md5 = new MD5CryptoServiceProvider();
        byte[] bytes =s_UIWWW.bytes;
        byte[] md5String = md5.ComputeHash(bytes);

        string fileMD5 = "";

        foreach (byte value in md5String)
        {
            string valueStr = Convert.ToString(value, 16);
            if (value < 16)
            {
                valueStr = "0" + valueStr;
            }

            fileMD5 += valueStr;
        }

        if (normalMd5 == fileMD5|| zipMd5 == fileMD5)
        {
            // The name may include subfolders. For example, name "UI/Atlas/a.unity3d" gives the
            // file "a.unity3d" in s_uiAssetsPath + "/UI/Atlas".
            string targetUrl = s_uiAssetsPath + "/" + name;
            string targetName = targetUrl.Substring(targetUrl.LastIndexOf("/") + 1);
            string targetDir = targetUrl.Substring(0, targetUrl.LastIndexOf("/"));

            if (normalMd5 == fileMD5)
            {
                System.IO.Directory.CreateDirectory(targetDir);
                System.IO.File.WriteAllBytes(targetDir + "/" + targetName, s_UIWWW.bytes);
            }
            else
            {
                AssetBundleManager.Instance().CreateFile(targetDir, targetName, s_UIWWW.bytes);
            }

            bool isFileExist = File.Exists((targetDir + "/" + targetName));
            if (!isFileExist)
            {
                ConfirmationUI.sConfirmationUI.clickEvent += HandleMessage;
                ConfirmationUI.sConfirmationUI.Show(ConfirmationType.OK, TextIndex.LOGINNETMSGHANDER_106_5);
            }
            else
            {
                // Records the new hashes in the local manifest, updating the existing row or
                // appending a new one, and saves right away. Files already downloaded therefore
                // stay recorded if the update stops partway.
                int curIndex = s_uiPreAssetBundleData.tittle.IndexOf(name);
                if (curIndex != -1)
                {
                    s_uiPreAssetBundleData.content[curIndex] = normalMd5;
                    s_uiPreAssetBundleData.md5Value[curIndex] = zipMd5;
                }
                else
                {
                    s_uiPreAssetBundleData.tittle.Add(name);
                    s_uiPreAssetBundleData.content.Add(normalMd5);
                    s_uiPreAssetBundleData.md5Value.Add(zipMd5);
                }

                SaveUIMD5File();

                s_beginLoad = false;
                s_uiDownLoadCount--;
            }

        }
        else
        {
            if (repeatCount == 0)
            {
                ConfirmationUI.sConfirmationUI.clickEvent += HandleMessage;
                ConfirmationUI.sConfirmationUI.Show(ConfirmationType.OK, TextIndex.LOGINNETMSGHANDER_106_3);
            }
            else
            {
                StartCoroutine(StartLoadUIRes(url, name, normalMd5, zipMd5, repeatCount - 1));
            }
        }
    }
    
    /// <summary>
    /// Rebuilds the download list. A remote entry is included when the local manifest lacks it or
    /// when its plain hash differs; a change to the zipped hash alone is not detected. Files listed
    /// only locally are left alone. IndexOf finds the first match, so duplicate titles use the
    /// first row.
    /// </summary>
    public void GetDiffUIMD5Data()
    {
        s_uiDiffAssetBundleData.tittle.Clear();
        s_uiDiffAssetBundleData.content.Clear();
        s_uiDiffAssetBundleData.md5Value.Clear();
        foreach (string _tittle in s_uiCurAseerBundleData.tittle)
        {
            int preIndex = s_uiPreAssetBundleData.tittle.IndexOf(_tittle);
            string contentStr = s_uiCurAseerBundleData.content[s_uiCurAseerBundleData.tittle.IndexOf(_tittle)];
            string zipContentStr = s_uiCurAseerBundleData.md5Value[s_uiCurAseerBundleData.tittle.IndexOf(_tittle)];
            if (preIndex != -1)
            {
                if (s_uiPreAssetBundleData.content[preIndex] != contentStr)
                {
                    s_uiDiffAssetBundleData.tittle.Add(_tittle);
                    s_uiDiffAssetBundleData.content.Add(contentStr);
                    s_uiDiffAssetBundleData.md5Value.Add(zipContentStr);
                }

            }
            else
            {
                s_uiDiffAssetBundleData.tittle.Add(_tittle);
                s_uiDiffAssetBundleData.content.Add(contentStr);
                s_uiDiffAssetBundleData.md5Value.Add(zipContentStr);
            }
        }
    }

    /// <summary>
    /// Runs only when no local manifest exists. It seeds the manifest from the bundled UI2/UIMD5
    /// resource, or keeps the empty instance if that resource is absent. It drops two named entries
    /// so the diff treats them as missing and downloads them, then writes the file.
    /// </summary>
    public void CreateUIMD5File()
    {
        string _pFileUrl = s_uiAssetsPath + "/UIMD5";
        if (!File.Exists(_pFileUrl))
        {
            AssetBundleData file = Resources.Load("UI2/UIMD5") as AssetBundleData;
            if (file != null)
            {
                s_uiPreAssetBundleData = file;
            }

			int indexData = s_uiPreAssetBundleData.tittle.IndexOf("UI/UIDataManifest.unity3d");

            if (indexData >= 0)
            {
                s_uiPreAssetBundleData.tittle.RemoveAt(indexData);
                s_uiPreAssetBundleData.content.RemoveAt(indexData);
                s_uiPreAssetBundleData.md5Value.RemoveAt(indexData);
            }

			int indexFontData = s_uiPreAssetBundleData.tittle.IndexOf("UI/Atlas/Font/FZY3JW.unity3d");
			if(indexFontData >= 0)
			{
				s_uiPreAssetBundleData.tittle.RemoveAt(indexFontData);
				s_uiPreAssetBundleData.content.RemoveAt(indexFontData);
				s_uiPreAssetBundleData.md5Value.RemoveAt(indexFontData);
			}

            SaveUIMD5File();
        }
    }

    public void SaveUIMD5File()
    {
        // Nothing is written while the asset path is empty, as on Android with no usable storage
        // directory.
        if (s_uiAssetsPath != string.Empty)
        {
            System.IO.Directory.CreateDirectory(s_uiAssetsPath);
            string _pFilePath = s_uiAssetsPath + "/UIMD5";

            //遍历组装数据编码
            string urlAndMd5Str = string.Empty;
            int nCount = s_uiPreAssetBundleData.tittle.Count;
            for (int i = 0; i < nCount; i++)
            {
                if (urlAndMd5Str != string.Empty)
                {
                    urlAndMd5Str += "\n";
                }
                // Each row is "title,plainHash,zipHash", with rows joined by "\n" and no trailing
                // newline; two rows give "a,x,y\nb,z,w".
                urlAndMd5Str += s_uiPreAssetBundleData.tittle[i] + "," + s_uiPreAssetBundleData.content[i]
                    + "," + s_uiPreAssetBundleData.md5Value[i];
            }
            System.IO.File.WriteAllBytes(_pFilePath, Encoding.Default.GetBytes(urlAndMd5Str));
        }
    }

    public void LoadUIMD5File()
    {
        string _pFileUrl = s_uiAssetsPath + "/UIMD5";
        byte[] urlAndMd5 = System.IO.File.ReadAllBytes(_pFileUrl);
        string _pText = Encoding.Default.GetString(urlAndMd5);
        // An empty file leaves the in-memory lists unchanged. Every line needs three
        // comma-separated fields, so titles and hashes must not contain commas or newlines.
        if (_pText != string.Empty)
        {
            string[] urlAndMd5Arry = _pText.Split('\n');

            s_uiPreAssetBundleData.tittle.Clear();
            s_uiPreAssetBundleData.content.Clear();
            s_uiPreAssetBundleData.md5Value.Clear();

            foreach (string str in urlAndMd5Arry)
            {
                string[] strTemp = str.Split(',');
                s_uiPreAssetBundleData.tittle.Add(strTemp[0]);
                s_uiPreAssetBundleData.content.Add(strTemp[1]);
                s_uiPreAssetBundleData.md5Value.Add(strTemp[2]);
            }
        }
    }

    public void SaveResVersion(int resVersion)
    {
        
        System.IO.Directory.CreateDirectory(s_uiAssetsPath);
        string _pFileUrl = s_uiAssetsPath + "/ResVersion";
        System.IO.File.WriteAllText(_pFileUrl, resVersion.ToString());
    }

    /// <summary>
    /// Loads the bundled version first. If the saved version is not higher, the whole download
    /// directory is wiped and the manifest is reseeded from the bundle. With bundled 31, a saved 29
    /// or 31 causes a wipe and gives 31, while a saved 35 is kept and gives 35. A marker file named
    /// "inner" in the asset directory sets GameURLS.isInner.
    /// </summary>
    public void GetResVersion()
    {
        UnityEngine.Object file = Resources.Load("UI2/ResVersion");
        
        if (file != null)
        {
            string version = (file as TextAsset).text;
            GameProxy.s_ResVersion = Int32.Parse(version);
        }

        string resVersionPath = s_uiAssetsPath + "/ResVersion";
        if (File.Exists(resVersionPath))
        {
            string resVersionContent = File.ReadAllText(resVersionPath);
            int resVersion = Int32.Parse(resVersionContent);
            if (resVersion <= GameProxy.s_ResVersion) 
            {
                resVersion = GameProxy.s_ResVersion;
                System.IO.Directory.Delete(s_uiAssetsPath, true);
                CreateUIMD5File();
        }
            if(resVersion > 0)
            {
                GameProxy.s_ResVersion = resVersion;
            }
        }

        Debug.LogError("inner file path: " + s_uiAssetsPath + "/inner");
        if(File.Exists(s_uiAssetsPath + "/inner"))
        {
            GameURLS.isInner = true;
        }else{
            GameURLS.isInner = false;
        }
    }

}
