/*
 * A Unity behaviour that acts as the central controller of an effect-editing scene. On Awake it
 * reads a tab-separated skill list from a Data folder beside the project folder and builds the
 * editor's IMGUI windows as components on this same GameObject. It also publishes itself through
 * the static _sMain. OnGUI draws global buttons for effect reset, preview-camera cycling, time
 * scale and two panel toggles. It also draws a camera keyframe timeline, whose keyframes stay
 * sorted by frame in the current effect held by FileWindow._sFileWindow, and a darkness panel.
 * Save pushes pending edits into the messages, then writes the whole list back to FilePath, while
 * Update moves the selected role onto a clicked slot.
 */
using System.Collections.Generic;
using System.IO;
using System;
using System.Linq;
using UnityEngine;

public class Main : MonoBehaviour
{
    #region    // 行列数
    public const int SelfIndex = 1;   // 己方
    public const int EnemyIndex = 10;   // 敌方

    #endregion

    #region    // 设备的宽高
    /// <summary>
    /// Reference design size; Center works out to (480, 320).
    /// </summary>
    float Width = 960;
    float Height = 640;
    Vector2 Left_Top = new Vector2(0, 0);
    Vector2 Left_Bottom = new Vector2(0, 640);
    Vector2 Right_Top = new Vector2(960, 0);
    Vector2 Right_Bottom = new Vector2(960, 640);
    Vector2 Center = new Vector2(960 / 2, 640 / 2);
    // 屏幕高宽调节系数
    float WidthCoefficient = 1;
    float HeightCoefficient = 1;
    #endregion
    #region    // 各个窗口
    public FileWindow mFileWindow;
    public StepWindow mStepWindow;
    public RoleEffectWindow mSelfEffectWindow;
    public EnemyEffectWindow mEnemyEffectWindow;
    public FuncitonWindow mFunctionWindow;
    public SkillWindow mSkillWindow;
    public SingleEffectWindow mSingleEffectWindow;
    public SpeedSetWindow mSpeedSetWindow;

    #endregion

    #region    // OnGUI 中各窗口要使用的变量
    //可关闭窗口 
    public List<EffectWindow> WindowList = new List<EffectWindow>();
    // 当前技能组
    public List<EffectFileMessage> EffectMessageList = new List<EffectFileMessage>();
    public ComboBox m_ComboxBox;


    #endregion


    #region // O B J E C T 
    /// <summary>
    /// Set in Awake; Save and other windows reach this instance through it.
    /// </summary>
    public static Main _sMain;
    public GameObject Effect;
    public GameObject EffectLayerCamera;
    public GameObject ActorCamera;
    //物体
    public List<ActorControler> EnemysList;
    public List<ActorControler> SummonList;
    public List<Camera> Cameras;
    public List<Camera> EffectWindowCameras;
    public Camera EffectCamra;
    public Camera ActorCamra;
    public List<GameObject> Screens;
    public int CurScreen;


    #endregion



    #region    // 声音
    public List<AudioSource> SoundList;

    #endregion
    //设备默认大小 960 X 640 
    public List<GameObject> Roles = new List<GameObject>();   // 可以添加角色的位置
    private Rect mButtonResetRect;
    private Rect mChangeViewResetRect;
    private Rect mButtonx1Rect;
    private Rect mButtonx2Rect;
    private Rect mButtonx3Rect;
    private Rect mButtonx4Rect;
    private Rect mDrakPanelRect;
    private Rect mCameraRect;
    private Rect mOptionRect;



    /// <summary>
    /// Which entry of EffectWindowCameras the preview camera currently copies.
    /// </summary>
    private int EffectCamraIndex;
    /// <summary>
    /// Effect that the reset button replays; it is set by ShowCameraEffect and may be null.
    /// </summary>
    private Xft.XffectComponent m_CameraEffect;

    #region Camera 

    /// <summary>
    /// Frame selected on the camera timeline.
    /// </summary>
    public int m_curIndex;
    /// <summary>
    /// First frame shown on the timeline, moved by the slider or the goto button.
    /// </summary>
    private float barValue;
    /// <summary>
    /// 0 hides the option window, 1 edits the keyframe at m_curIndex, 2 offers to add one there.
    /// </summary>
    public int m_SelctOption;
    private Rect mLabelRect = new Rect(150, 70, 200, 80);
    private float ScrollValue = 0.2f;
    private Rect _rectFrame = new Rect();
    private Rect _rectBox = new Rect();
    /// <summary>
    /// Upper bound of the timeline slider; with 45 columns visible, the last reachable frame is
    /// 644.
    /// </summary>
    float MAX_FRAMES = 600;
    private string gotoStr = "0";

    #region Select Window

    private Rect mOpLabelRect = new Rect(50, 70, 50, 30);
    private Rect mDelLabelRect = new Rect(50, 0, 50, 30);
    private Rect mOwnerRect = new Rect(0, 35, 100, 20);

    private Rect mAngleRect = new Rect(10, 65, 50, 20);
    private Rect mAngleRect2 = new Rect(60, 65, 90, 20);
    private Rect mViewRect = new Rect(10, 200, 60, 25);
    private Rect mViewRect2 = new Rect(60, 200, 100, 25);
    private Rect mDepthRect = new Rect(10, 225, 60, 25);
    private Rect mDepthRect2 = new Rect(60, 225, 90, 25);
    #endregion

    // Drak
    private bool DrakOpen;
    private Rect OpenDrakRect = new Rect(10, 15, 40, 20);
    private Rect DrakLabel = new Rect(70, 15, 40, 20);
    private Rect DrakLabel2 = new Rect(10, 35, 60, 20);
    private Rect DrakLabel3 = new Rect(10, 55, 60, 20);
    private Rect DrakValueRect = new Rect(100, 15, 50, 20);
    private Rect DrakStartTimeRect = new Rect(70, 35, 50, 20);
    private Rect DrakContinuTimeRect = new Rect(70, 55, 50, 20);
    private Rect DrakSaveRect = new Rect(10, 75, 50, 20);

    /// <summary>
    /// Darkness settings are kept as raw text while editing and are only parsed in SaveDrak.
    /// </summary>
    private string DrakValue = "1";
    private string DrakStartTime = "0";
    private string DrakContinuTime = "0";
    #endregion
    /// <summary>
    /// Set by ReadEffectMessage and used by Save as the output file.
    /// </summary>
    public string FilePath = string.Empty;

    public Main()
    {
    }

    /// <summary>
    /// Returns the slot at index in Roles, using the same indexing as OnChangeRolePos.
    /// </summary>
    public GameObject GetRoleByIndex(int index)
    {
        return this.Roles[index];
    }


    /// <summary>
    /// Keyframe being edited in the option window; it is null when none is selected.
    /// </summary>
    CameraAnimData curAnimData;

    [SerializeField]
    private bool bShowCamera;
    [SerializeField]
    private bool bShowDrakPanel;
    // Use this for initialization
    void Awake()
    {
        // Needs at least two entries in Screens.
        this.Screens[0].gameObject.SetActive(true);
        this.Screens[1].gameObject.SetActive(false);
        this.CurScreen = 1;
        // Uses the public field declared at the end of the class, which is 60 unless the inspector
        // sets it.
        Application.targetFrameRate = this.targetFrameRate;
        _sMain = this;
        this.EnemysList = new List<ActorControler>();
        this.SummonList = new List<ActorControler>();
        this.Effect = GameObject.Find("Effect");

        // Screen.width and Screen.height are ints, but Width and Height are floats, so these are
        // real ratios.
        WidthCoefficient = Screen.width / Width;
        HeightCoefficient = Screen.height / Height;
        // Fills EffectMessageList and FilePath before the windows are built.
        ReadEffectMessage();    // 获取 m 窗口的技能列表

        // The top band is 38% of screen height split by fifths of width, using integer division.
        // At 960 wide, the file window is 0–192, steps 192–384, self and enemy effects share
        // 384–672 stacked in halves, and single effect is 672–960.
        mFileWindow = gameObject.AddComponent<FileWindow>();
        mFileWindow.Init(StaticWindowID.Top_FileWindow, new Rect(0, 0, Screen.width / 5, 60), "文件", string.Empty);
        WindowList.Add(mFileWindow);

        mStepWindow = gameObject.AddComponent<StepWindow>();
        mStepWindow.Init(StaticWindowID.Top_StepWindow, new Rect(Screen.width / 5, 0, Screen.width / 5, Screen.height * 0.38f), "阶段");
        WindowList.Add(mStepWindow);

        mSelfEffectWindow = gameObject.AddComponent<RoleEffectWindow>();
        mSelfEffectWindow.Init(StaticWindowID.Top_SelfEffectWindow, new Rect(Screen.width / 5 * 2, 0, Screen.width / 5 * 1.5f, Screen.height * 0.38f / 2), "自身特效");
        WindowList.Add(mSelfEffectWindow);

        mEnemyEffectWindow = gameObject.AddComponent<EnemyEffectWindow>();
        mEnemyEffectWindow.Init(StaticWindowID.Top_EnemyEffectWindow, new Rect(Screen.width / 5 * 2, Screen.height * 0.38f / 2, Screen.width / 5 * 1.5f, Screen.height * 0.38f / 2), "敌方特效");
        WindowList.Add(mEnemyEffectWindow);

        mSingleEffectWindow = gameObject.AddComponent<SingleEffectWindow>();
        mSingleEffectWindow.Init(StaticWindowID.Left_SingleEffectWindow, new Rect(Screen.width / 5 * 3.5f, 0, Screen.width / 5 * 1.5f, Screen.height * 0.38f), "特效");
        WindowList.Add(mSingleEffectWindow);

        mFunctionWindow = gameObject.AddComponent<FuncitonWindow>();
        // The second band starts at 38% height: skills take the left 15%, operations the next 15%,
        // and speed settings the next 30%.
        mFunctionWindow.Init(StaticWindowID.Left_FunctionWindow, new Rect(Screen.width * 0.15f, Screen.height * 0.38f, Screen.width * 0.15f, Screen.height * 0.32f), "操作");
        WindowList.Add(mFunctionWindow);

        mSkillWindow = gameObject.AddComponent<SkillWindow>();
        mSkillWindow.Init(StaticWindowID.Left_SkillWindow, new Rect(0, Screen.height * 0.38f, Screen.width * 0.15f, Screen.height * 0.32f), "技能");
        WindowList.Add(mSkillWindow);

        mSpeedSetWindow = gameObject.AddComponent<SpeedSetWindow>();
        mSpeedSetWindow.Init(StaticWindowID.TimeChangeWindow, new Rect(Screen.width * 0.3f, Screen.height * 0.38f, Screen.width * 0.3f, Screen.height * 0.32f), "步骤速度调节");
        WindowList.Add(mSpeedSetWindow);

        // Created like the others, but kept out of WindowList.
        ErrorPanel mErrorPanel = gameObject.AddComponent<ErrorPanel>();
        mErrorPanel.Init(StaticWindowID.Error_Window, new Rect(Screen.width / 2 - 150, Screen.height / 2, 300, 150));
        // Init finds scene objects by name, so "UICamera", "CameraEffect" and "Camera" must exist.
        Init();
    }


    /// <summary>
    /// 场景初始化
    /// </summary>
    public void Init()
    {
        EffectCamraIndex = 0;
        // The preview camera whose transform the view button overwrites.
        EffectCamra = GameObject.Find("UICamera").gameObject.GetComponent<Camera>();
        // Reset and view buttons sit at the bottom-left, 24 pixels above the bottom edge.
        mButtonResetRect = new Rect(4, Screen.height - 24, 60, 20);
        mChangeViewResetRect = new Rect(64, Screen.height - 24, 60, 20);
        EffectLayerCamera = GameObject.Find("CameraEffect").gameObject;
        ActorCamera = GameObject.Find("Camera").gameObject;
        ActorCamra = ActorCamera.GetComponent<Camera>();

        // Buttons are right-aligned at 38% height: x2 is at the far right, then from right to left
        // x1, camera and the darkness toggle, with the darkness panel left of those.
        mButtonx1Rect = new Rect(Screen.width - 160, Screen.height * 0.38f, 80, 30);
        mButtonx2Rect = new Rect(Screen.width - 80, Screen.height * 0.38f, 80, 30);
        mButtonx3Rect = new Rect(Screen.width - 240, Screen.height * 0.38f, 80, 30);
        mButtonx4Rect = new Rect(Screen.width - 320, Screen.height * 0.38f, 80, 30);
        mDrakPanelRect = new Rect(Screen.width - 520, Screen.height * 0.38f, 200, 100);

        // Camera timeline is 480x200 at the bottom-right; the option window sits to its left.
        mCameraRect = new Rect(Screen.width - 500, Screen.height - 200, 480, 200);
        mOptionRect = new Rect(Screen.width - 660, Screen.height - 250, 150, 250);
    }
    /// <summary>
    /// 获取 技能列表
    /// </summary>
    private void ReadEffectMessage()
    {
        List<string> m_Str = null;
        // Drops the last path segment, normally "Assets" in the editor; for example,
        // "C:/proj/Assets" gives "C:/proj/" and FilePath becomes "C:/proj/Data/123.txt".
        string m_Path = Application.dataPath;
        string[] str = m_Path.Split('/');
        m_Path = string.Empty;
        for (int i = 0; i < str.Length - 1; i++)
        {
            m_Path += str[i] + '/';
        }
        FilePath = m_Path + "Data/123.txt";
        Debug.Log(FilePath);
        if (Tools.CheckFileExists(FilePath, true))
        {
            m_Str = Tools.GetInfoFormPath(FilePath);
        }
        // M 窗口中的技能列表
        if (m_Str == null || m_Str.Count == 0)
        {
            //必须有文件;
            return;
        }
        // Sorting by the numeric ID happens on the raw lines, before each is parsed into an
        // EffectFileMessage.
        m_Str.Sort(SortByID);
        for (int i = 0; i < m_Str.Count; i++)
        {
            EffectFileMessage m_EffectFileMessage = new EffectFileMessage();
            m_EffectFileMessage.Create(m_Str[i]);
            EffectMessageList.Add(m_EffectFileMessage);
        }
    }
    /// <summary>
    /// Orders lines by the integer in their second tab-separated field; for example, "A\t12" vs
    /// "B\t3" returns 1, so B comes first. Each line needs at least two fields and an integer in
    /// the second, or int.Parse and the indexing throw.
    /// </summary>
    private int SortByID(string obj1, string obj2)
    {
        string[] param1 = obj1.Split('\t');
        string[] param2 = obj2.Split('\t');
        int P1 = int.Parse(param1[1]);
        int P2 = int.Parse(param2[1]);
        if (P1 > P2)
        {
            return 1;
        }
        else if (P1 < P2)
        {
            return -1;
        }
        else
        {
            return 0;
        }

    }



    /// <summary>
    /// Lazily adds one ComboBox component and hands the same one out afterwards.
    /// </summary>
    public ComboBox GetComboBox()
    {
        if (m_ComboxBox == null)
        {
            m_ComboxBox = gameObject.AddComponent<ComboBox>();
        }
        return m_ComboxBox;
    }
    /// <summary>
    /// GetComponent gives null when obj has no XffectComponent, which makes the reset button do
    /// nothing.
    /// </summary>
    public void ShowCameraEffect(GameObject obj)
    {
        m_CameraEffect = obj.GetComponent<Xft.XffectComponent>();
    }

    #region OnGUI
    private void OnGUI()
    {

        #region 全局技能的 2  重置 + 视角

        // Replays the effect: it reactivates and resets the Xffect, then plays the root particle
        // systems. It next stops and plays every particle system in the hierarchy, including the
        // root again since GetComponentsInChildren includes it. Finally it toggles each Animator's
        // object off and on so it is re-enabled.
        if (GUI.Button(mButtonResetRect, "重置"))
        {
            if (m_CameraEffect != null)
            {
                m_CameraEffect.gameObject.SetActive(true);
                m_CameraEffect.Reset();
                ParticleSystem[] m_ParticleSystems = m_CameraEffect.gameObject.GetComponents<ParticleSystem>();
                if (m_ParticleSystems != null)
                {
                    foreach (var item in m_ParticleSystems)
                    {
                        item.Play();
                    }
                }
                m_ParticleSystems = m_CameraEffect.gameObject.GetComponentsInChildren<ParticleSystem>();
                if (m_ParticleSystems != null)
                {
                    foreach (var item in m_ParticleSystems)
                    {
                        item.Stop();
                        item.Play();
                    }
                }
                Animator[] m_Animators = m_CameraEffect.gameObject.GetComponentsInChildren<Animator>();
                if (m_Animators != null)
                {
                    foreach (var item in m_Animators)
                    {
                        item.gameObject.SetActive(false);
                        item.gameObject.SetActive(true);
                    }
                }
            }
        }



        // Cycles through EffectWindowCameras with wrap-around (with 3 cameras: 0→1→2→0), copying
        // only position, rotation and far clip plane. The first press moves to index 1.
        if (GUI.Button(mChangeViewResetRect, "视角"))
        {
            EffectCamraIndex++;
            if (EffectCamraIndex >= EffectWindowCameras.Count)
            {
                EffectCamraIndex = 0;
            }
            EffectCamra.transform.position = EffectWindowCameras[EffectCamraIndex].gameObject.transform.position;
            EffectCamra.transform.rotation = EffectWindowCameras[EffectCamraIndex].gameObject.transform.rotation;
            EffectCamra.farClipPlane = EffectWindowCameras[EffectCamraIndex].farClipPlane;
        }
        // x1 and x2 set the global time scale, which also affects effect and animation speed.
        if (GUI.Button(mButtonx1Rect, "x1"))
        {
            Time.timeScale = 1;
        }

        if (GUI.Button(mButtonx2Rect, "x2"))
        {
            Time.timeScale = 2;
        }
        if (GUI.Button(mButtonx3Rect, "camera"))
        {
            bShowCamera = !bShowCamera;
        }
        if (GUI.Button(mButtonx4Rect, "暗度调节"))
        {
            bShowDrakPanel = !bShowDrakPanel;
        }
        if (bShowDrakPanel)
        {
            // Window IDs must be unique per GUI pass; the camera and option windows use the
            // literal IDs 2000 and 2001.
            GUI.Window(StaticWindowID.Main_DarkWindow, mDrakPanelRect, new GUI.WindowFunction(DarkWindowInner), string.Empty);
        }


        if (bShowCamera)
        {
            GUI.Window(2000, mCameraRect, new GUI.WindowFunction(WindowInner), string.Empty);
        }
        else
        {
            // Hiding the timeline also clears the option mode, so the option window closes with
            // it.
            m_SelctOption = 0;
        }
        if (m_SelctOption != 0)
        {
            GUI.Window(2001, mOptionRect, new GUI.WindowFunction(OptionWindowInner), string.Empty);
        }
        #endregion



    }
    #endregion






    /// <summary>
    /// Linear search that sets curAnimData to the first keyframe with a matching keyIndex, or to
    /// null when none matches.
    /// </summary>
    public void GetCurAnimData(NList<CameraAnimData> _List, int _index)
    {
        curAnimData = null;
        for (int a = 0; a < _List.size; a++)
        {
            if (_List[a].keyIndex == _index)
            {
                curAnimData = _List[a];
                break;
            }
        }

    }
    /// <summary>
    /// Same search returning only a bool; the timeline calls it for each of its 45 columns on every
    /// GUI pass.
    /// </summary>
    public bool isKeyFrame(NList<CameraAnimData> _List, int _index)
    {
        for (int a = 0; a < _List.size; a++)
        {
            if (_List[a].keyIndex == _index)
                return true;
        }
        return false;
    }
    public void OptionWindowInner(int windowID)
    {

        // Add mode draws only the ADD button, then returns.
        if (m_SelctOption == 2)
        {
            if (GUI.Button(mOpLabelRect, "ADD"))
            {
                CameraAnimData curFrame = new CameraAnimData();
                curFrame.keyIndex = m_curIndex;
                NList<CameraAnimData> m_CameraData = FileWindow._sFileWindow.mCurEffectMessage.m_cameraData;
                if (m_CameraData.size <= 0)
                {
                    m_CameraData.Add(curFrame);
                }
                else
                {
                    // Inserts before the first keyframe with a larger index so the list stays
                    // ascending; with keys 10 and 30, adding 20 inserts at position 1, and adding
                    // 40 appends.
                    bool bAdd = false;
                    for (int c = 0; c < m_CameraData.size; c++)
                    {
                        int iKeyIndex = m_CameraData[c].keyIndex;
                        if (iKeyIndex > m_curIndex)
                        {
                            bAdd = true;
                            m_CameraData.Insert(c, curFrame);
                            break;
                        }
                    }

                    if (bAdd == false)
                    {
                        m_CameraData.Add(curFrame);
                    }
                }
                // The new frame becomes the edited one, and the window shows the editor from the
                // next pass.
                curAnimData = curFrame;
                m_SelctOption = 1;
            }
            return;
        }

        // DEL switches to add mode and removes the first keyframe at the selected frame. The
        // return skips drawing the editor for the removed frame; if nothing matches, drawing
        // continues this pass.
        if (GUI.Button(mDelLabelRect, "DEL"))
        {
            m_SelctOption = 2;
            NList<CameraAnimData> m_CameraData = FileWindow._sFileWindow.mCurEffectMessage.m_cameraData;
            for (int itr = 0; itr < m_CameraData.size; itr++)
            {
                if (m_CameraData[itr].keyIndex == m_curIndex)
                {
                    m_CameraData.RemoveAt(itr);
                    curAnimData = null;
                    return;
                }
            }
        }

        if (curAnimData == null)
            return;

        // One rect is reused for both toggles by moving its x.
        mOwnerRect.x = 0;
        curAnimData.isParentMe = GUI.Toggle(mOwnerRect, curAnimData.isParentMe, "参照攻击者");
        mOwnerRect.x = 90;
        curAnimData.isLine = GUI.Toggle(mOwnerRect, curAnimData.isLine, "差值");

        // Each label and slider pair is shifted down 20 pixels per row, overriding the rects'
        // initial y. Angles and positions are limited to -180..180 by the sliders.
        mAngleRect.y = 60;
        mAngleRect2.y = 60;
        GUI.Label(mAngleRect, curAnimData.localAngle.x.ToString("F2"));
        curAnimData.localAngle.x = GUI.HorizontalSlider(mAngleRect2, curAnimData.localAngle.x, -180, 180);

        mAngleRect.y = 80;
        mAngleRect2.y = 80;
        GUI.Label(mAngleRect, curAnimData.localAngle.y.ToString("F2"));
        curAnimData.localAngle.y = GUI.HorizontalSlider(mAngleRect2, curAnimData.localAngle.y, -180, 180);

        mAngleRect.y = 100;
        mAngleRect2.y = 100;
        GUI.Label(mAngleRect, curAnimData.localAngle.z.ToString("F2"));
        curAnimData.localAngle.z = GUI.HorizontalSlider(mAngleRect2, curAnimData.localAngle.z, -180, 180);

        mAngleRect.y = 120;
        mAngleRect2.y = 120;
        GUI.Label(mAngleRect, curAnimData.localPosition.x.ToString("F2"));
        curAnimData.localPosition.x = GUI.HorizontalSlider(mAngleRect2, curAnimData.localPosition.x, -180, 180);

        mAngleRect.y = 140;
        mAngleRect2.y = 140;
        GUI.Label(mAngleRect, curAnimData.localPosition.y.ToString("F2"));
        curAnimData.localPosition.y = GUI.HorizontalSlider(mAngleRect2, curAnimData.localPosition.y, -180, 180);

        mAngleRect.y = 160;
        mAngleRect2.y = 160;
        GUI.Label(mAngleRect, curAnimData.localPosition.z.ToString("F2"));
        curAnimData.localPosition.z = GUI.HorizontalSlider(mAngleRect2, curAnimData.localPosition.z, -180, 180);

        GUI.Label(mViewRect, "V:" + curAnimData.fieldOfView.ToString());
        // The cast to int truncates, so field of view (1..60) and depth (0..20) only take whole
        // values.
        curAnimData.fieldOfView = (int)GUI.HorizontalSlider(mViewRect2, curAnimData.fieldOfView, 1, 60);

        GUI.Label(mDepthRect, "D:" + curAnimData.depth.ToString());
        curAnimData.depth = (int)GUI.HorizontalSlider(mDepthRect2, curAnimData.depth, 0, 20);
    }
    /// <summary>
    /// 暗度控制
    /// </summary>
    /// <param name="windowID"></param>
    public void DarkWindowInner(int windowID)
    {
        DrakOpen = GUI.Toggle(OpenDrakRect, DrakOpen, "开启");
        GUI.Label(DrakLabel, "暗度");
        DrakValue = GUI.TextField(DrakValueRect, DrakValue);
        GUI.Label(DrakLabel2, "开始时间");
        DrakStartTime = GUI.TextField(DrakStartTimeRect, DrakStartTime);
        GUI.Label(DrakLabel3, "持续时间");
        DrakContinuTime = GUI.TextField(DrakContinuTimeRect, DrakContinuTime);
        // Runs the full Save, which also rewrites the whole data file, not just the darkness
        // fields.
        if (GUI.Button(DrakSaveRect, "保存"))
        {
            Save();
        }
    }
    /// <summary>
    /// Copies the selected effect's darkness settings into the text fields; appending string.Empty
    /// converts the numbers to text.
    /// </summary>
    public void InitDrak()
    {
        if (FileWindow._sFileWindow.mCurEffectMessage != null)
        {
            DrakOpen = FileWindow._sFileWindow.mCurEffectMessage.mDrak;
            DrakValue = FileWindow._sFileWindow.mCurEffectMessage.mDrakValue + string.Empty;
            DrakStartTime = FileWindow._sFileWindow.mCurEffectMessage.mDrakStartTime + string.Empty;
            DrakContinuTime = FileWindow._sFileWindow.mCurEffectMessage.mDrakContinuTime + string.Empty;
        }
    }

    /// <summary>
    /// mDrak is copied unconditionally, but each number is stored only if its text parses as a
    /// float; "abc" leaves the previous value in place.
    /// </summary>
    private void SaveDrak()
    {
        if (FileWindow._sFileWindow.mCurEffectMessage != null)
        {
            FileWindow._sFileWindow.mCurEffectMessage.mDrak = DrakOpen;
            float value;
            if (float.TryParse(DrakValue, out value))
                FileWindow._sFileWindow.mCurEffectMessage.mDrakValue = value;
            if (float.TryParse(DrakStartTime, out value))
                FileWindow._sFileWindow.mCurEffectMessage.mDrakStartTime = value;
            if (float.TryParse(DrakContinuTime, out value))
                FileWindow._sFileWindow.mCurEffectMessage.mDrakContinuTime = value;
        }
    }

    public void WindowInner(int windowID)
    {
        // Without a selected effect, or without camera data, the window shows only a label or a
        // create button.
        if (FileWindow._sFileWindow.mCurEffectMessage == null)
        {
            GUI.Label(mLabelRect, "未选中任何特效");
            return;
        }
        if (FileWindow._sFileWindow.mCurEffectMessage.m_cameraData == null)
        {
            if (GUI.Button(mLabelRect, "创建"))
            {
                FileWindow._sFileWindow.mCurEffectMessage.m_cameraData = new NList<CameraAnimData>();
            }
            return;
        }
        NList<CameraAnimData> m_CameraData = FileWindow._sFileWindow.mCurEffectMessage.m_cameraData;
        // 45 columns spaced 10 pixels apart from x=15; column a shows frame (int)(barValue + a),
        // so barValue 12.7 shows frames 12..56. The selected frame is drawn red.
        int itrCount = 45;

        _rectFrame.width = 9;
        _rectFrame.height = 120;
        _rectBox.width = 9;
        _rectBox.height = 9;

        for (int a = 0; a < itrCount; a++)
        {
            _rectFrame.x = 10 * a + 15;
            _rectFrame.y = 20;
            int curIndex = (int)(a + barValue);
            if (curIndex == m_curIndex)
            {
                GUI.color = Color.red;
            }
            else
            {
                GUI.color = Color.white;
            }

            #region     // 按钮
            bool bKeyFrame = isKeyFrame(m_CameraData, curIndex);
            if (GUI.Button(_rectFrame, string.Empty))
            {
                m_curIndex = curIndex;

                // Clicking a keyframe loads it for editing; clicking any other frame offers to add
                // one.
                if (bKeyFrame)
                {
                    m_SelctOption = 1;
                    GetCurAnimData(m_CameraData, m_curIndex);
                }
                else
                {
                    m_SelctOption = 2;	//add; 
                }
            }
            #endregion

            #region    // 可选标记
            // A green box under a column marks a keyframe.
            if (bKeyFrame == true)
            {
                _rectBox.x = _rectFrame.x;
                _rectBox.y = 70;
                GUI.color = Color.green;
                GUI.Box(_rectBox, string.Empty);
                GUI.color = Color.white;
            }
            #endregion

        }

        #region    // 下方数值
        _rectBox.x = 10;
        _rectBox.y = 140;
        _rectBox.width = 150;
        _rectBox.height = 30;
        GUI.Label(_rectBox, "当前选中: " + m_curIndex);

        _rectBox.x = 100;
        // Time is the frame index divided by CameraAnimData.ANIM_FPS, shown with two decimals.
        GUI.Label(_rectBox, "当前Time: " + (m_curIndex * 1.0f / CameraAnimData.ANIM_FPS).ToString("F2"));

        _rectBox.x = 200;
        // The label's end is start + 45, while the columns cover start to start + 44.
        GUI.Label(_rectBox, "当前范围: " + (int)barValue + "-" + (int)(barValue + 45));

        _rectBox.width = 80;
        _rectBox.x = 300;
        gotoStr = GUI.TextField(_rectBox, gotoStr);


        _rectBox.width = 50;
        _rectBox.x = 400;
        if (GUI.Button(_rectBox, "goto"))
        {
            // Moves the first visible frame to the typed number.
            barValue = int.Parse(gotoStr);
        }

        _rectBox.x = 20;
        _rectBox.y = 170;
        _rectBox.width = 450;
        _rectBox.height = 80;
        barValue = GUI.HorizontalSlider(_rectBox, barValue, 0, MAX_FRAMES);
        #endregion
    }



    /// <summary>
    /// For a matching entry, it removes the entry, clears the step list, removes it from the file
    /// window's list, and writes the file.
    /// </summary>
    public void Delete(string name)
    {
        for (int itr = 0; itr < EffectMessageList.Count; itr++)
        {
            if (EffectMessageList[itr].mName.Equals(name))
            {
                EffectMessageList.RemoveAt(itr);
                StepWindow._sStepWindow.mStepList.Clear();
                FileWindow._sFileWindow.mListWindow.DeleteItem(name);
                Save();
            }
        }
    }

    /// <summary>
    /// Order matters: the darkness panel and the skill, role and enemy windows write their edits
    /// into the messages before each message is turned into a line and the whole list is written to
    /// FilePath.
    /// </summary>
    public void Save()
    {
        SaveDrak();
        SkillWindow._sSkillWindow.SaveSkillMessage();
        RoleEffectWindow._sRoleEffectWindow.SaveRoleEffectMessage();
        EnemyEffectWindow._sEnemyEffectWindow.SaveEnemyEffectMessage();
        List<string> m_Str = new List<string>();
        foreach (EffectFileMessage item in _sMain.EffectMessageList)
        {
            m_Str.Add(item.GetEffectFileMessageToString());
        }
        Tools.WriteData(m_Str, _sMain.FilePath);
    }

    private void Update()
    {
        // A left click is raycast from Camera.main; only hits on layer 11 count as role-slot
        // buttons.
        if (Input.GetMouseButtonDown(0))
        {
            Ray _ray = Camera.main.ScreenPointToRay(Input.mousePosition);
            RaycastHit tem = new RaycastHit();
            if (Physics.Raycast(_ray, out tem))
            {
                if (tem.transform.gameObject.layer == 11)
                {
                    OnChangeRolePos(tem.transform.gameObject);
                }
            }
        }
    }



    #region    // 播放兵释方
    /// <summary>
    /// Turns off looping on the first playing source only, so that sound ends after its current
    /// pass.
    /// </summary>
    public void SetSoundOver()
    {
        for (int i = 0; i < SoundList.Count; i++)
        {
            if (SoundList[i].isPlaying)
            {
                SoundList[i].loop = false;
                break;
            }
        }
    }

    /// <summary>
    /// Reuses the first idle AudioSource or adds a new one, so the pool grows but never shrinks.
    /// Type 3 loops and type 0 plays once; any other type keeps the reused source's previous loop
    /// setting.
    /// </summary>
    public void PlaySound(AudioClip audio, int type = 0)
    {
        if (this.SoundList == null)
        {
            this.SoundList = new List<AudioSource>();
        }
        AudioSource m_AudioSource = null;
        for (int i = 0; i < SoundList.Count; i++)
        {
            if (!SoundList[i].isPlaying)
            {
                m_AudioSource = SoundList[i];
                break;
            }
        }
        if (m_AudioSource == null)
        {
            m_AudioSource = this.gameObject.AddComponent<AudioSource>();
            SoundList.Add(m_AudioSource);
        }
        m_AudioSource.minDistance = 500;

        if (type == 0 || type == 3)
        {
            m_AudioSource.clip = audio;
            if (type == 3)
            {
                m_AudioSource.loop = true;
            }
            else
            {
                m_AudioSource.loop = false;
            }
            m_AudioSource.Play();
        }
        else
        {
            m_AudioSource.clip = audio;
            m_AudioSource.Play();

        }
        Debug.Log("Play Sound");
    }
    #endregion


    /// <summary>
    /// 更改角色的位置
    /// </summary>
    /// <param name="button"></param>
    private void OnChangeRolePos(GameObject button)
    {
        int index = int.Parse(button.transform.parent.gameObject.name);

        // Indices up to 5 place the role window's current role, while higher ones place the enemy
        // window's; for example, a button under "7" puts the enemy role at Roles[7].
        if (index <= 5)
        {
            if (RoleEffectWindow._sRoleEffectWindow.mCurRole != null)
            {
                // A slot that already holds a RoleControll is left unchanged and a message is
                // logged.
                if (this.Roles[index].GetComponentInChildren<RoleControll>() == null)
                {
                    // Reparents the role to the slot, centres it, then binds its actor to the
                    // slot's Actor and initialises it.
                    RoleEffectWindow._sRoleEffectWindow.mCurRole.transform.parent = this.Roles[index].transform;
                    RoleEffectWindow._sRoleEffectWindow.mCurRole.transform.localPosition = Vector3.zero;
                    RoleEffectWindow._sRoleEffectWindow.mRoleControll.mActor.SetActor(this.Roles[index].gameObject.GetComponent<Actor>());
                    RoleEffectWindow._sRoleEffectWindow.mRoleControll.mActor.GetActor().InitMode(RoleEffectWindow._sRoleEffectWindow.mCurRole, false, 1f);
                }
                else
                {
                    Debug.Log("该位置有人");
                }
            }
        }
        else
        {
            if (EnemyEffectWindow._sEnemyEffectWindow.mCurRole != null)
            {
                if (this.Roles[index].GetComponentInChildren<RoleControll>() == null)
                {
                    EnemyEffectWindow._sEnemyEffectWindow.mCurRole.transform.parent = this.Roles[index].transform;
                    EnemyEffectWindow._sEnemyEffectWindow.mCurRole.transform.localPosition = Vector3.zero;
                    EnemyEffectWindow._sEnemyEffectWindow.mRoleControll.mActor.SetActor(this.Roles[index].gameObject.GetComponent<Actor>());
                    EnemyEffectWindow._sEnemyEffectWindow.mRoleControll.mActor.GetActor().InitMode(EnemyEffectWindow._sEnemyEffectWindow.mCurRole, false, 1f);
                }
                else
                {
                    Debug.Log("该位置有人");
                }
            }
        }
    }
    /// <summary>
    /// Public, so the inspector can change it; Awake applies it to Application.targetFrameRate.
    /// </summary>
    public int targetFrameRate = 60;
}
