/*
 * Keeps the town's building placement state: a 72 by 72 occupancy grid over a ground plane, the
 * list of live Building components, and the parallel list of server records. Init turns the
 * plane's transform into a world origin (StartX, StartZ) and a cell size (AddX, AddZ), and every
 * placement converts between cell indices and world positions with those four statics. The
 * NotifyBuildModelLoaded overloads set up a loaded model, either as a server building or as a new
 * one in edit mode. CheckCanUse checks a candidate footprint, and BuildOK or BuildMoveComplete
 * sends it to the server. SetCreateOK, SetCreateNotComplent, SetMoveOk and SetMoveNotComplent
 * apply the server's replies. Touch handlers select buildings by raycast, and nearly every step
 * works on the shared static MoveObj.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Pathfinding;
using Xft;
using common;
#region [BuildListPanel Data]

/// <summary>
/// 建筑物全局类
/// 以及设置tagcs的摆放的开启关闭
/// </summary>
public class TouchManager : MonoBehaviour
{
    /// <summary>
    /// Singleton handle. Awake stores only the first instance, so a later instance never replaces
    /// it. Static code such as UpdateBuildProduce and BuildMoveComplete goes through this field.
    /// </summary>
    public static TouchManager sTouchManager;

    /// <summary>
    /// LateUpdate treats hovering over this object the same as hovering over no UI, so building
    /// updates keep running while it is under the pointer.
    /// </summary>
    public static GameObject s_TouchMark;

    /// <summary>
    /// Selection ring effect, fetched by name from EffectManager. On selection it is placed under
    /// the chosen building's mYingZi. Clearing a selection deactivates it and moves it to the world
    /// origin.
    /// </summary>
    public static GameEffect sSelectGameEffect;

    /// <summary>
    /// 游戏中的建筑数组
    /// </summary>
    public static List<Building> sBuildList = new List<Building>();
    /// <summary>
    /// Server-side record for each building, matched to Building components through buildId ==
    /// mInstanceID. It stays null until something assigns it, and Clear sets it back to null.
    /// IsHaveBuild, CheckBuildOutPutMax and the load handlers read it without a null check, so they
    /// need it assigned first. A new building appends an item with buildId 0, and SetCreateOK fills
    /// that id in later.
    /// </summary>
    public static List<BuildInfoItem> sServerBuildList;

    /// <summary>
    /// 从服务器返回的消息队列
    /// </summary>
    public static List<object> sServerMessage = new List<object>();

    /// <summary>
    /// 建筑物特效
    /// </summary>
    public static XffectComponent sSelect;

    /// <summary>
    /// Counts the server buildings finished by NotifyBuildModelLoaded(obj, item). When the count
    /// equals sServerBuildList.Count, the build hint point is refreshed once. Clear resets it to 0.
    /// </summary>
    private int mLoadBuildCount = 0;

    /// <summary>
    /// 格子的宽度
    /// </summary>
    public static int GridLength = 72;

    /// <summary>
    /// 格子的长度
    /// </summary>
    public static int GridHeight = 72;

    /// <summary>
    /// 是否在编辑模式
    /// </summary>
    bool EditMode = false;

    /// <summary>
    /// 格子背景
    /// </summary>
    private GameObject GeZiPanel;

    public GameObject ListPanel;

    public GameObject ListPanel1;

    /// <summary>
    /// 设置是否可以建造的数组
    /// </summary>
    private int[,] m_Grid;


    /// <summary>
    /// 平面的长和宽
    /// </summary>
    private Vector3 size;

    /// <summary>
    /// 平面的位置
    /// </summary>
    private Vector3 Postion;

    /// <summary>
    /// 开始位置
    /// </summary>
    public static float StartX, StartZ;

    /// <summary>
    /// 每个小格子的长宽
    /// </summary>
    public static float AddX, AddZ;

    /// <summary>
    /// 建筑物的高度
    /// </summary>
    public static float BulidY;

    /// <summary>
    /// Overlay that blocks touches. Clicking it shows the BUILD_RUNCREATE popup. InitNotTouchPanel
    /// parents it under UIRoot3, and OnDestroy destroys it.
    /// </summary>
    public GameObject NotTouchBG;

    /// <summary>
    /// Extra camera that renders only layer 24, the layer buildings use while being dragged. It has
    /// depth 3 and clears only depth, so it draws over the main camera's image.
    /// </summary>
    public Camera MoveCamera;

    /// <summary>
    /// 切换镜头
    /// </summary>
    private Building MainBuilding = null;

    /// <summary>
    /// Screen position of the finger that began the current press. OnMoveScreen compares later
    /// touches against it.
    /// </summary>
    private Vector2 m_PressPosition = Vector2.zero;

    /// <summary>
    /// 按下拖动
    /// </summary>
    private bool m_IsPress = false;

    /// <summary>
    /// 临时建造的建筑物
    /// </summary>
    public static GameObject MoveObj = null;

    /// <summary>
    /// 最后临时的地图索引
    /// </summary>
    public static int[] sFinalMapIndex = new int[4];

    private bool readok = true;

    /// <summary>
    /// 当创建建筑物时，刚刚新建的建筑物的id
    /// </summary>
    public static int sInstanceID = -1;

    /// <summary>
    /// 是否新创建的建筑物
    /// </summary>
    public bool NewCreate = false;

    /// <summary>
    /// 创建建筑物的锁
    /// </summary>
    public bool CreateBuildingOk = true;
    /// <summary>
    /// 是否已启用池数据
    /// </summary>
    public bool UsePoolBuild = false;

    /// <summary>
    /// 记录主城父物体的原始父物体
    /// </summary>
    public static Transform sCityParent;

    /// <summary>
    /// Order matters: ReadData allocates m_Grid before Init starts creating server buildings, whose
    /// load handling writes into the grid.
    /// </summary>
    void Awake()
    {
        if (sTouchManager == null)
        {
            sTouchManager = this;
        }
        ReadData();    
        Init();
        if (sSelectGameEffect == null)
        {
            // The effect is static, so only the first Awake fetches it. It is activated here so
            // Update can find its XffectComponent.
            sSelectGameEffect = EffectManager.Instance().GetEffect2("jianzhuxianzhong", false, GameEffectType.Skill);
            sSelectGameEffect.gameObject.SetActive(true);
        }
        // Reuses a scene object named MoveCamera if one exists. Otherwise it builds one by copying
        // the main camera's settings.
        if (MoveCamera == null)
        {      
            GameObject Obj = GameObject.Find("MoveCamera");
            if (Obj != null)
            {
                MoveCamera = Obj.GetComponent<Camera>();
            }
            else
            {
                Obj = new GameObject("MoveCamera", new Type[] { typeof(Camera) });
                Obj.layer = 0;
                MoveCamera = Obj.camera;
                MoveCamera.CopyFrom(Camera.main);
                MoveCamera.tag = "_BuildCamera";
                MoveCamera.depth = 3;
                // Culls everything except layer 24, so this camera renders only buildings in the
                // dragging state.
                MoveCamera.cullingMask = 1 << 24;
                MoveCamera.clearFlags = CameraClearFlags.Depth;
            }
        }

        // Requests the blocking panel prefab, which InitNotTouchPanel sets up.
        ResManager.Instance().LoadNotTouchPanel(TextManager.GetUIDataPath("UI/UIData/UI_NotTouchPanel"));
    }

    public void OnClickNotTouchBG(GameObject obj)
    {
        PopMsgData.Instance().ShowPopMsg(TextIndex.BUILD_RUNCREATE, Color.red, 2, null);
    }

    /// <summary>
    /// Returns true when any server record with template id == id has curOutput equal to outputMax
    /// for its current level. It returns false when no record matches or none is full. If several
    /// records share the template, any one being full is enough.
    /// </summary>
    public static bool CheckBuildOutPutMax(int id)
    {
        foreach(BuildInfoItem info in sServerBuildList)
        {
            if (info.buildTId == id)
            {
                BuildData buildData=BuildDataManager.Instance().GetBuildData((short)id);
                LevelUpMessage message=buildData.GetCurLevelMessage(info.buildLevel,false);
                if (message.outputMax == info.curOutput)
                {
                    return true;
                }
            }
        }
        return false;
    }

    /// <summary>
    /// [外面使用] 刚进入城的时候设置加载这个未点击层
    /// </summary>
    /// <param name="obj"></param>
    public void InitNotTouchPanel(GameObject obj)
    {
        // Attaches the loaded overlay under UIRoot3 with zero position and unit scale. The click
        // listener goes on its first UISprite child, and the overlay starts hidden.
        NotTouchBG = obj;
        NotTouchBG.transform.parent = GameObject.Find("UIRoot3").transform;
        NotTouchBG.transform.localPosition = Vector3.zero;
        NotTouchBG.transform.localScale = Vector3.one;

        // AddComponent is called on every run, so calling this method twice adds a second
        // UIEventListener.
        NotTouchBG.GetComponentInChildren<UISprite>().gameObject.AddComponent<UIEventListener>().onClick = OnClickNotTouchBG;
        NotTouchBG.gameObject.SetActive(false);
    }

    /// <summary>
    /// Resets the shared state before a fresh city load. Building objects are only dropped from the
    /// list, not destroyed here. sServerBuildList becomes null until it is assigned again.
    /// </summary>
    public void Clear()
    {
        MainBuilding = null;
        sBuildList.Clear();
        if ( sServerBuildList != null )
        {
            sServerBuildList.Clear();
            sServerBuildList = null;
        }
        sServerMessage.Clear();
        mLoadBuildCount = 0;
    }

    /// <summary>
    /// Finds the building whose m_BuildID equals mBuildBase.mMainBuildID, caches it and returns its
    /// CurLevel. It returns -1 while no such building is in sBuildList, and in that case nothing is
    /// cached, so the next call searches again.
    /// </summary>
    public int GetMainBuildingLevel()
    {
        if (MainBuilding == null)
        {
            int ID=BuildDataManager.Instance().mBuildBase.mMainBuildID;
            for (int i=0;i<sBuildList.Count;i++)
            {
                if (sBuildList[i].mBuildData.m_BuildID == ID)
                {
                    MainBuilding = sBuildList[i];
                    return MainBuilding.CurLevel;
                }
            }
            return -1;
        }
        else
        {
            return MainBuilding.CurLevel;
        }
    }

    /// <summary>
    /// 搜集所有的仓库not群雄逐鹿才其提示
    /// </summary>
    /// <returns></returns>
    public void GetRemindBuild()
    {
        Building build= null;
        float time = 0;


        float wood = 0;
        for (int i = 0; i < sBuildList.Count; i++)
        {
            build = sBuildList[i];
            if (sBuildList[i].mBuildData.m_BuildID == 1004)//金库
            {
                time = build.GetMaxTime();
                if (time > 0)
                {
                    GameManager.Instance().AddRemindItem(time, TextIndex.REMIND_GOLD);
                }
            }
            else if (sBuildList[i].mBuildData.m_BuildID == 1015)
            {
                time = build.GetMaxTime();
                if (time > 0)
                {
                    GameManager.Instance().AddRemindItem(time, TextIndex.REMIND_RMB);
                }
            }
            else if (sBuildList[i].mBuildData.m_BuildID == 1008 || sBuildList[i].mBuildData.m_SameID == 1008)//伐木场
            {
                if (build.GetMaxTime() > wood)
                {

                }
                wood = build.GetMaxTime();
            }
        }
        if (wood > 0)
        {
            GameManager.Instance().AddRemindItem(wood, TextIndex.REMIND_WOOD);
        }
    }

    /// <summary>
    /// Scans the whole list without stopping, so with duplicates it returns the last match in list
    /// order. It returns null when nothing matches.
    /// </summary>
    public static Building GetBuilding(int id)
    {
        Building reslut = null;
        for (int i = 0; i < sBuildList.Count; i++)
        {
            if(sBuildList[i].mBuildData.m_BuildID==id)
            {
                reslut = sBuildList[i];
            }
        }
        return reslut;
    }
    /// <summary>
    /// Collects every building with this m_ResID and returns one at random. The integer
    /// Random.Range excludes its upper bound, so 3 matches give an index of 0, 1 or 2. It returns
    /// null when there is no match.
    /// </summary>
    public static Building GetBuilding(string resID)
    {
        List<Building> lis_Result = new List<Building>();
        for (int i = 0; i < sBuildList.Count; i++)
        {
            if (sBuildList[i].mBuildData.m_ResID == resID)
            {
                lis_Result.Add(sBuildList[i]);
            }
        }
        if (lis_Result.Count == 0)
        {
            return null;
        }
        int val = UnityEngine.Random.Range(0, lis_Result.Count);
        return lis_Result[val];
    }

    void OnEnable()
    {

    }
    void OnDestroy()
    {
        // The blocking overlay lives under UIRoot3 rather than under this object, so it must be
        // destroyed explicitly.
        if (NotTouchBG != null)
        {
            GameObject.Destroy(NotTouchBG);
            NotTouchBG = null;
        }
    }
    void OnDisable()
    {
        // Calls SetBuildCreateOver on every building when this component is disabled, for example
        // when Back is not active and another city is shown.
        if (sBuildList != null && sBuildList.Count > 0)
        {
            for (int i = 0; i < sBuildList.Count; i++)
            {
                sBuildList[i].SetBuildCreateOver();
            }
        }
    }
    /// <summary>
    /// 传过来需要查询的建筑ID ,反馈是否有这个建筑
    /// </summary>
    /// <param name="id"></param>
    public static bool IsHaveBuild(int id)
    {
        // Returns true when any server record has buildTId == id. It iterates sServerBuildList
        // directly, so the list must be assigned.
        foreach (BuildInfoItem info in sServerBuildList)
        {
            if (info.buildTId == id)
            {
                return true;
            }
        }
        return false;
    }
    
    /// <summary>
    /// 初始化函数
    /// </summary>
    private void Init()
    {
        // Derives the grid mapping from the plane's scale, treating its world size as localScale /
        // 10. Example: localScale.x 14.4 at x 0 gives StartX = -0.72 and AddX = 14.4 / 72 / 10 =
        // 0.02. The 72 cells then span -0.72 to 0.72.
        GameObject planeObj = gameObject.transform.FindChild("aaplane_1").gameObject;
        size = planeObj.gameObject.transform.localScale;
        Postion = planeObj.gameObject.transform.position;
        StartX = Postion.x - size.x / 20;
        StartZ = Postion.z - size.z / 20;
        AddX = size.x / GridLength / 10;
        AddZ = size.z / GridHeight / 10;
        BulidY = gameObject.transform.FindChild("aaplane_1").gameObject.transform.position.y;
        // Server buildings are requested only if the list was filled before Awake. Otherwise
        // Create(BuildInfoItem) must be called later for each record.
        if (sServerBuildList != null)
        {
            foreach (BuildInfoItem info in sServerBuildList)
            {   
                Create(info);
            }
        }
    }

    void Start()
    {
        // The grid overlay is found by scene path, given a BuildingGrid and hidden. It is shown
        // only while a building is being placed or moved.
        GeZiPanel = GameObject.Find("City/aaplane_1");
        GeZiPanel.AddComponent<BuildingGrid>();
        GeZiPanel.gameObject.SetActive(false);
    }

    /// <summary>
    /// Shows or hides the grid overlay. It does nothing before Start has found it.
    /// </summary>
    public void SetGeZi(bool open)
    {
        if (GeZiPanel != null)
        {
            if (open)
            {
                GeZiPanel.gameObject.SetActive(true);
            }
            else
            {
                GeZiPanel.gameObject.SetActive(false);
            }
        }
    }

    void Update()
    {
        // Caches the ring's first XffectComponent. The effect is activated briefly because
        // GetComponentsInChildren without includeInactive skips inactive objects, and then
        // deactivated again.
        if (sSelect == null)
        {
            sSelectGameEffect.gameObject.SetActive(true);
            XffectComponent[] arryxt = sSelectGameEffect.gameObject.GetComponentsInChildren<XffectComponent>();
            if (arryxt.Length > 0)
            {
                sSelect = arryxt[0];
            }
            sSelectGameEffect.gameObject.SetActive(false);
        }
    }

    void LateUpdate()
    {
        // While the pointer is over a UI object other than s_TouchMark, buildings only get
        // UpdateAnim. Their full UpdateBuild and the placement drag are skipped for that frame.
        if (UICamera.hoveredObject != null && UICamera.hoveredObject != s_TouchMark)
        {
            if (sBuildList != null && sBuildList.Count > 0)
            {
                foreach (Building building in sBuildList)
                {
                    building.UpdateAnim();
                }
            }
            return;
        }

        if (sBuildList != null && sBuildList.Count > 0)
        {
            for (int i = 0; i < sBuildList.Count; i++)
            {
                sBuildList[i].UpdateBuild();
            }
        }

        // While a new building is unconfirmed, MoveObj is driven through UpdateMove every frame.
        // It logs an error if the object has disappeared.
        if (NewCreate == true)
        {
            if (MoveObj == null)
            {
                UnityEngine.Debug.LogError("New Create Build Miss");
            }
            else
            {
                MoveObj.GetComponent<Building>().UpdateMove();
            }
            return;
        }
    }
    /// <summary>
    /// <Building.cs>脚本里面处理了
    /// </summary>
    public static void UpdateBuildProduce()
    {
        // Runs production only while this component is disabled. A disabled MonoBehaviour receives
        // no LateUpdate, so production would otherwise stop while another city is shown.
        if (!sTouchManager.enabled)
        {
            if (sBuildList != null && sBuildList.Count > 0)
            {
                foreach (Building building in sBuildList)
                {
                    building.UpdateProduce();
                }
            }
        }
    }

    /// <summary>
    /// Adds BuildScale to a selected building at most once. It does nothing for null or when the
    /// component is already there.
    /// </summary>
    private void SetBuildingScale(Building pBuilding)
    {
        if (pBuilding == null)
        {
            return;
        }

        BuildScale buildScale = pBuilding.transform.gameObject.GetComponent<BuildScale>();
        if (buildScale != null)
        {
            return;
        }

        pBuilding.transform.gameObject.AddComponent<BuildScale>();
    }

    /// <summary>
    /// Cancels the pending tap once fingers move off the press point. With two touches both must be
    /// more than 10 pixels away. With one touch, that touch must be more than 10 pixels away. Zero
    /// or more than two touches cancel at once. Example: press at (100, 100) and finger at (106,
    /// 108) is exactly 10 away, so the tap stays pending.
    /// </summary>
    public void OnMoveScreen()
    {
        if (m_IsPress)
        {
            if (Input.touches.Length == 2)
            {
                Vector2 oneTouchOffset = Input.touches[0].position - m_PressPosition;
                if (oneTouchOffset.magnitude > 10)
                {
                    Vector2 twoTouchOffset = Input.touches[1].position - m_PressPosition;
                    if (twoTouchOffset.magnitude > 10)
                    {
                        m_IsPress = false;
                    }
                }
            }
            else if (Input.touches.Length == 1)
            {
                Vector2 touchPosition = Input.touches[0].position;
                Vector3 offsetPosition = touchPosition - m_PressPosition;
                if (offsetPosition.magnitude > 10)
                {
                    m_IsPress = false;
                }
            }
            else
            {
                m_IsPress = false;
            }
        }
    }

    public void OnReleaseScreen()
    {
        // Releases are ignored while the main UI's first-show flag is set.
        if (MainUIData.Instance().bFirstShow)
        {
            return;
        }
        // In edit mode a release only ends the drag; it never selects.
        if (EditMode == true)
        {
            Building buildingObj = MoveObj.GetComponent<Building>();
            if (Input.touches.Length == 2)
            {
                Vector2 checkFirstTouch, checkSecondTouch;
                checkFirstTouch = Vector2.zero;
                checkSecondTouch = Vector2.zero;
                // Takes the finger that just ended as the first touch. If neither finger has
                // ended, both vectors stay zero, end up the same distance from mLastTouchPosition,
                // and the drag continues.
                if (Input.touches[0].phase == TouchPhase.Ended)
                {
                    checkFirstTouch.x = Input.touches[0].position.x;
                    checkFirstTouch.y = Input.touches[0].position.y;
                    checkSecondTouch.x = Input.touches[1].position.x;
                    checkSecondTouch.y = Input.touches[1].position.y;
                }
                else if (Input.touches[1].phase == TouchPhase.Ended)
                {
                    checkFirstTouch.x = Input.touches[1].position.x;
                    checkFirstTouch.y = Input.touches[1].position.y;
                    checkSecondTouch.x = Input.touches[0].position.x;
                    checkSecondTouch.y = Input.touches[0].position.y;
                }

                checkFirstTouch -= buildingObj.mLastTouchPosition;
                checkSecondTouch -= buildingObj.mLastTouchPosition;

                // Ends the drag only when the lifted finger is closer to the drag's last touch
                // point than the other finger, meaning the dragging finger is the one released.
                if (checkFirstTouch.magnitude < checkSecondTouch.magnitude)
                {
                    CameraMove.Move = true;
                    buildingObj.SetMove(false);
                }

            }
            else if (Input.touches.Length <= 1)
            {
                CameraMove.Move = true;
                buildingObj.SetMove(false);
            }
            return;
        }

        if (m_IsPress == true)
        {
            // With two touches the ray comes from the finger that ended. Otherwise it comes from
            // touch 0.
            Ray ray = Camera.main.ScreenPointToRay((Vector3)Input.touches[0].position);
            if (Input.touches.Length == 2)
            {
                if (Input.GetTouch(1).phase == TouchPhase.Ended)
                {
                    ray = Camera.main.ScreenPointToRay((Vector3)Input.touches[1].position);
                }
                else
                {
                    ray = Camera.main.ScreenPointToRay((Vector3)Input.touches[0].position);
                }
            }

            // Clears the press before raycasting, so each tap is handled once.
            m_IsPress = false;

            Vector3 hitPoint = new Vector3();
            RaycastHit hit;
            if (Physics.Raycast(ray, out hit))
            {
                hitPoint = hit.point;
                // Layers 15 and 24 are the ones SetLayer gives to placed and dragged buildings, so
                // a hit on either selects that building.
                if (hit.transform.gameObject.layer == 15 || hit.transform.gameObject.layer == 24)
                {
                    if (MoveObj != null)
                    {
                        // Deselects the previous selection first, so only one building shows as
                        // selected.
                        Building build = MoveObj.GetComponent<Building>();
                        build.HiddenColor();
                        build.SetSelect(false, true);
                    }

                    MoveObj = hit.transform.gameObject;

                    Building build_current = MoveObj.GetComponent<Building>();
                    build_current.SetSelect(true, true);
                    build_current.SetMove(false);
                    // The camera moves to the building only when CheckCollection returns false.
                    bool hintopen = build_current.CheckCollection();
                    if (!hintopen)
                    {
                        CameraMove.SwitchToBuilding(MoveObj);
                    }

                    SetBuildingScale(build_current);
                    MainUIData.Instance().SetFlag(4, 0); // mainmenu hidden

                    // If the building list UI already exists, it is shown and filled directly.
                    // Otherwise the functions and building are stored in its static fields before
                    // ShowUI.
                    if (BuildingListUI.Instance() != null)
                    {
                        UIManager.Instance().ShowUI(GAMEUI.UI_BUILDING_FUNCTION, HidenUIType.NO);
                        BuildingListUI.Instance().InitFunction(build_current.mFunctions,build_current);
                        BuildingListUI.sBuilding = build_current;
                    }
                    else
                    {
                        BuildingListUI.sInit = build_current.mFunctions;
                        BuildingListUI.sBuilding = build_current;
                        UIManager.Instance().ShowUI(GAMEUI.UI_BUILDING_FUNCTION, HidenUIType.NO);
                    }

                    // Places the ring. Length 24 gets scale 1, and other lengths get 0.133 per
                    // cell, so length 3 gives 0.399. The ring sits 0.09 below the building's
                    // mYingZi. Both branches set the same position and scale.
                    if (sSelectGameEffect == null)
                    {
                        sSelectGameEffect = EffectManager.Instance().GetEffect2("jianzhuxianzhong", false, GameEffectType.Skill);
                        build_current.HiddenColor();
                        if (build_current.mBuildData.m_Length == 24)
                        {
                            sSelect.Scale = 1;
                        }
                        else
                        {
                            // Here the effect has just been fetched again, but sSelect still
                            // refers to the component cached earlier by Update.
                            sSelect.Scale = 0.133f * build_current.mBuildData.m_Length;
                        }
                        
                        Vector3 tmpPos2 = sSelectGameEffect.gameObject.transform.position;
                        tmpPos2.x = build_current.mYingZi.gameObject.transform.position.x;
                        tmpPos2.y = build_current.mYingZi.gameObject.transform.position.y - 0.09f;
                        tmpPos2.z = build_current.mYingZi.gameObject.transform.position.z;
                        sSelectGameEffect.gameObject.SetActive(true);
                        sSelectGameEffect.gameObject.transform.position = tmpPos2;
                        //特效缩放 因为特效大小不对形状不对 所以只能一步步缩小  
                        sSelect.ResetPostion();
                    }
                    else
                    {
                        if (build_current.mBuildData.m_Length == 24)
                        {
                            sSelect.Scale = 1;
                        }
                        else
                        {
                            sSelect.Scale = 0.133f * build_current.mBuildData.m_Length;
                        }
                       
                        Vector3 tmpPos2 = sSelectGameEffect.gameObject.transform.position;
                        tmpPos2.x = build_current.mYingZi.gameObject.transform.position.x;
                        tmpPos2.y = build_current.mYingZi.gameObject.transform.position.y - 0.09f;
                        tmpPos2.z = build_current.mYingZi.gameObject.transform.position.z;
                        sSelectGameEffect.gameObject.SetActive(true);
                        sSelectGameEffect.gameObject.transform.position = tmpPos2;
                        //特效缩放 因为特效大小不对形状不对 所以只能一步步缩小  
                        sSelect.ResetPostion();
                    }
                }
                //新手指引需要点击显示大地图关卡
                else if (hit.transform.parent != null && hit.transform.parent.GetComponent<CityLevelShow>() != null)
                {
                    // Tapping a child of a CityLevelShow stores the tapped object and raises flag
                    // 1048576 instead of selecting a building.
                    CityLevelShow.s_SelectLevelShow = hit.transform.gameObject;
                    MainUIData.Instance().SetFlag(1048576, 1); //选择地图关卡
                }
                else
                {
                    // Tapping anything else clears the selection and raises flag int.MinValue.
                    CancelBuildSelect();
                    MainUIData.Instance().SetFlag(int.MinValue, 0); // command show
                }
            }
            else
            {
                CancelBuildSelect();
            }
        }
        else
        {
            // The press was cancelled by moving, so the release closes the function UI instead of
            // selecting.
            UIManager.Instance().CloseUI(GAMEUI.UI_BUILDING_FUNCTION);
        }
    }

    /// <summary>
    /// Drops the current selection, closes the function UI and unfreezes the camera. It passes
    /// !EditMode as SetSelect's second argument.
    /// </summary>
    private void CancelBuildSelect()
    {
        CameraMove.Move = true;
        UIManager.Instance().CloseUI(GAMEUI.UI_BUILDING_FUNCTION);
        if (MoveObj != null)
        {
            Building build = MoveObj.GetComponent<Building>();
            if (EditMode == true)
            {
                build.SetMove(false);
            }
            build.SetSelect(false, !EditMode);
        }
        if (sSelectGameEffect)
        {
            sSelectGameEffect.gameObject.SetActive(false);
            sSelectGameEffect.gameObject.transform.position = Vector3.zero;
        }
    }

    /// <summary>
    /// Same as CancelBuildSelect, except the camera lock and the function UI are left as they are.
    /// </summary>
    public void DisableShowSelectMoveObj()
    {
        if (MoveObj != null)
        {
            Building build = MoveObj.GetComponent<Building>();
            if (EditMode == true)
            {
                build.SetMove(false);
            }
            build.SetSelect(false, !EditMode);
        }
        if (sSelectGameEffect)
        {
            sSelectGameEffect.gameObject.SetActive(false);
            sSelectGameEffect.gameObject.transform.position = Vector3.zero;
        }
    }

    public void OnClickFormGuide()
    {
        // Simulates a tap so the guide's click runs the same selection path as a real release.
        m_IsPress = true;
        OnReleaseScreen();
               
    }

    public void OnPressScreen()
    {
        // Set even when the method returns early below, so any press starts a pending tap.
        m_IsPress = true;
        if (Input.touches.Length > 0 && Input.touches.Length <= 2)
        {
            Vector3 inputPosition = Vector3.zero;
            // Picks the finger that has just begun. With two touches, touch 0 is checked before
            // touch 1. If no finger is in Began phase, the press position is left unchanged.
            if ((Input.touches.Length == 1) && (Input.touches[0].phase == TouchPhase.Began))
            {
                inputPosition.x = Input.touches[0].position.x;
                inputPosition.y = Input.touches[0].position.y;
                inputPosition.z = 0;
            }
            else if ((Input.touches.Length == 2) && (Input.touches[0].phase == TouchPhase.Began))
            {
                inputPosition.x = Input.touches[0].position.x;
                inputPosition.y = Input.touches[0].position.y;
                inputPosition.z = 0;
            }
            else if ((Input.touches.Length == 2) && (Input.touches[1].phase == TouchPhase.Began))
            {
                inputPosition.x = Input.touches[1].position.x;
                inputPosition.y = Input.touches[1].position.y;
                inputPosition.z = 0;
            }
            else
            {
                return;
            }

            m_PressPosition = inputPosition;

            Ray ray = Camera.main.ScreenPointToRay(inputPosition);
            Vector3 hitPoint = new Vector3();
            RaycastHit hit;
            if (EditMode == true)
            {
                // In edit mode only layer 24 within 1000 units is hit. A hit makes that object
                // MoveObj, freezes the camera and starts the drag from this touch point.
                if (Physics.Raycast(ray, out hit, 1000, 1 << 24))
                {
                    CameraMove.Move = false;
                    MoveObj = hit.transform.gameObject;
                    Building buildingObj = MoveObj.GetComponent<Building>();
                    buildingObj.SetMove(true);
                    buildingObj.mLastTouchPosition = new Vector2(inputPosition.x, inputPosition.y);
                    return;
                }
            }
        }
    }

    /// <summary>
    /// Like CancelBuildSelect, but always passes true as SetSelect's second argument.
    /// </summary>
    public void ClearCurBuilding()
    {
        CameraMove.Move = true;
        UIManager.Instance().CloseUI(GAMEUI.UI_BUILDING_FUNCTION);
        if (MoveObj != null)
        {
            Building build = MoveObj.GetComponent<Building>();
            if (EditMode == true)
            {
                build.SetMove(false);
            }
            build.SetSelect(false, true);
        }
        if (sSelectGameEffect)
        {
            sSelectGameEffect.gameObject.SetActive(false);
            sSelectGameEffect.gameObject.transform.position = Vector3.zero;
        }
    }

    private void ReadData()
    {
        // Allocates the grid and marks every cell free (1).
        m_Grid = new int[GridLength, GridHeight];
        for (int i = 0; i < GridLength; i++)
        {
            for (int j = 0; j < GridHeight; j++)
            {
                m_Grid[i, j] = 1;
            }
        }
    }

    /// <summary>
    /// Sets up the replacement building loaded after ClearOK. It is placed at sFinalMapIndex
    /// instead of under the screen centre and committed at once without an edit step. The collider
    /// is made square using the larger of x and y, and thin in z.
    /// </summary>
    public void NotifyBuildModelLoaded2(GameObject obj, short id)
    {
        MoveObj = obj;
        BuildData data = BuildDataManager.Instance().GetBuildData(id);
        BoxCollider box = obj.AddComponent<BoxCollider>();
        box.center = new Vector3(0, 0, 0.0005f);
        Vector3 size = box.size;
        float tmp = Mathf.Max(size.x, size.y);
        size.x = size.y = tmp;
        size.z = 0.001f;
        box.size = size;
        obj.name = data.m_ResID;

        Building build = obj.AddComponent<Building>();
        build.Init(id);
        build.SetShowShadow();

        // Even lengths put the centre on a cell boundary and odd lengths put it mid-cell. Example:
        // x index 10, length 4 gives StartX + 12 * AddX. Length 3 gives StartX + AddX / 2 + 11 *
        // AddX, the middle of cells 10 to 12.
        if (data.m_Length % 2 == 0)
        {
            obj.transform.position =
                new Vector3(StartX + AddX * (sFinalMapIndex[0] + build.mBuildData.m_Length / 2),
                    BulidY + 0.05f,
                    StartZ + (build.mBuildData.m_Height / 2 + sFinalMapIndex[2]) * AddZ);
        }
        else
        {
            obj.transform.position =
                new Vector3(StartX + AddX / 2 + AddX * (sFinalMapIndex[0] + build.mBuildData.m_Length / 2),
                    BulidY + 0.05f,
                    StartZ + AddZ / 2 + (build.mBuildData.m_Height / 2 + sFinalMapIndex[2]) * AddZ);
        }
        obj.transform.parent = this.transform;
        build.SetMove(false);
        GeZiPanel.gameObject.SetActive(false);
        EditMode = false;
        SetLayer(MoveObj, 15);

        build.Record(sFinalMapIndex[0], sFinalMapIndex[2]);
        build.SetFianlMapIndex();
        build.SetUpLevelPostion(StartX,StartZ,AddX,AddZ);
        ///新建的建筑物 因为添加完两条远程消息 应该优先插入 然后再更新建筑ArrayList
        BuildInfoItem item = new BuildInfoItem();
        item.buildLevel = 1;
        item.posX = sFinalMapIndex[0];
        item.posZ = sFinalMapIndex[2];
        build.SetColor(Building.White);
     
        item.buildId = 0;//id用于911消息里使用
        item.buildTId = build.mBuildData.m_BuildID;
        sServerBuildList.Add(item);
        sBuildList.Add(build);
        NewCreate = false;
        build.CreateAnimInit();
        // Uses any id that arrived earlier through SetCreateOK while MoveObj was null.
        SetCreateOK(sInstanceID);
        CheckCanUse(obj.transform.position);
        // CheckCanUse runs first and may re-record the footprint, so the cells marked here are
        // whatever it last recorded.
        int[] array = build.GetRecord();
        for (int i = array[0]; i < array[0] + array[1]; i++)
        {
            for (int j = array[2]; j < array[2] + array[3]; j++)
            {
                m_Grid[i, j] = 0;
            }
        }
    }

    /// <summary>
    /// 加载预设体完毕回调函数
    /// </summary>
    public void NotifyBuildModelLoaded(GameObject obj, short id,string name)
    {
        if (MoveObj != null)
        {
            Building build2 = MoveObj.GetComponent<Building>();
            build2.SetSelect(false, true);
        }

        UnityEngine.Ray ray = UnityEngine.Camera.main.ScreenPointToRay(new Vector3(Screen.width / 2, Screen.height / 2, 0));
        RaycastHit hit;
        Vector3 hitPoint = new Vector3();
        NewCreate = true;
        if (sSelectGameEffect)
        {
            sSelectGameEffect.gameObject.SetActive(false);
            sSelectGameEffect.gameObject.transform.position = Vector3.zero;
        }
        //射线检测地图    检查视口显示范围最左下角横纵坐标最大或最小时，计算出放置建筑的中心在横轴上的坐标是否落在缩放过的0，72区间之间
        if (Physics.Raycast(ray, out hit))
        {
            hitPoint = hit.point;
        }
        else
        {
            // When the screen-centre ray hits nothing, the camera move target's position is used
            // instead.
            hitPoint = CameraManager.Instance().m_cameraMove.t.transform.position;
        }
        // The cast truncates toward zero, so a point up to one cell below StartX still maps to
        // cell 0. Only points further out give a negative index.
        int hitPointx = (int)((hitPoint.x - StartX) / AddX);
        int hitPointz = (int)((hitPoint.z - StartZ) / AddZ);
        

        // Certain guide steps force a fixed cell, overriding the screen-centre cell.
        if (GuideManager.CheckGuideRuning())
        {
            if (GuideManager.sGuideManager.CheckGuideStep(GuideType.Guide_NewGuide2,8))
            {
                hitPointx = 23;
                hitPointz = 33;
            }
            if (GuideManager.sGuideManager.CheckGuideStep(GuideType.Guide_NewGuide4, 10))
            {
                hitPointx = 4;
                hitPointz = 25;
            }
            if (GuideManager.sGuideManager.CheckGuideStep(GuideType.Guide_NewGuide2, 102))
            {
                hitPointx = 18;
                hitPointz = 23;
            }
            if (GuideManager.sGuideManager.CheckGuideStep(GuideType.Guide_NewGuide14, 4))
            {
                hitPointx = 11;
                hitPointz = 24;
            }
        }
        BuildData data = BuildDataManager.Instance().GetBuildData(id);
        // A negative index becomes m_Length / 2 on both axes. An index past the grid is clamped to
        // the last cell, 71.
        if (hitPointx < 0)
        {
            hitPointx = data.m_Length / 2;
        }
        if (hitPointz < 0)
        {
            hitPointz = data.m_Length / 2;
        }
        if (hitPointx >= GridLength)
        {
            hitPointx = GridLength -1;
        }
        if (hitPointz >= GridHeight)
        {
            hitPointz = GridHeight -1;
        }
        BoxCollider box = obj.AddComponent<BoxCollider>();
        box.center = new Vector3(0, 0, 0.002f);
        Vector3 size = box.size;
        // The collider is square, Building.OneSize per cell of m_Length.
        size.x = size.y = Building.OneSize * (data.m_Length);
        size.z = 0.001f;
        box.size = size;
        obj.name = data.m_ResID;

        NavmeshCut cut= obj.AddComponent<NavmeshCut>();
        cut.type = NavmeshCut.MeshType.Circle;
        cut.circleRadius = 0.6f;

        Building build = obj.AddComponent<Building>();
        CameraMove.SwitchToBuilding(obj);
        build.Init(id);
        build.SetMove(true);
        build.SetMove(false);
        build.SetHiddenShadow();

        // The cell is treated as the centre, so there is no + length / 2 offset here. Odd lengths
        // add half a cell to sit mid-cell.
        if (data.m_Length % 2 == 0)
        {
            obj.transform.position = new Vector3(StartX + AddX * (hitPointx), BulidY + 0.05f, StartZ + (hitPointz) * AddZ);
        }
        else
        {
            obj.transform.position = new Vector3(StartX + AddX / 2 + AddX * (hitPointx), BulidY + 0.05f, StartZ + AddZ / 2 + (hitPointz) * AddZ);
        }
        obj.transform.parent = this.transform;
        MoveObj = obj;
        SetLayer(MoveObj, 24);
        GeZiPanel.gameObject.SetActive(true);
        build.mYingZi.gameObject.SetActive(true);
        CameraMove.Move = false;
        EditMode = true;

        // Colours the building red or green and records the footprint for the starting position.
        CheckCanUse(obj.transform.position);
        // After placing for one of the forced guide steps above, the guide moves on.
        if (GuideManager.CheckGuideRuning())
        {
            if (GuideManager.sGuideManager.CheckGuideStep(GuideType.Guide_NewGuide2, 8)
                || GuideManager.sGuideManager.CheckGuideStep(GuideType.Guide_NewGuide2, 102)
                || GuideManager.sGuideManager.CheckGuideStep(GuideType.Guide_NewGuide4, 10)
                 || GuideManager.sGuideManager.CheckGuideStep(GuideType.Guide_NewGuide14, 4)
                )
            {
                GuideManager.sGuideManager.Next();
            }
        }
    }


    /// <summary>
    /// 从服务器加载模型地图
    /// </summary>
    /// <param name="obj">加载的模型</param>
    /// <param name="item">服务器的数据</param>
    public void NotifyBuildModelLoaded(GameObject obj, BuildInfoItem item)
    {
        BuildData data = BuildDataManager.Instance().GetBuildData((short)item.buildTId);

        Building build = obj.AddComponent<Building>();

        NavmeshCut cut = obj.AddComponent<NavmeshCut>();
        cut.type = NavmeshCut.MeshType.Circle;
        cut.circleRadius = 0.6f;//全城的建筑都进行切割操作
        obj.name = data.m_ResID;

        // For template 1004, the gold template's level-1 output is raised by the houses before
        // Init reads the data.
        if (item.buildTId == 1004)
        {
            UpdateGoldOutPut();
        }
        build.Init(item);
        build.SetMove(false);
        obj.transform.parent = this.transform;
        // DoubleMove puts the centre on a cell boundary, and other types put it mid-cell. Both
        // axes are offset by m_Length / 2.
        if (build.mMoveType == Building.BuildingType.DoubleMove)
        {
            obj.transform.position = new Vector3(StartX + AddX * (item.posX + data.m_Length / 2), BulidY + 0.05f, StartZ + (item.posZ + data.m_Length / 2) * AddZ);
        }
        else
        {
            obj.transform.position = new Vector3(StartX + AddX / 2 + AddX * (item.posX + data.m_Length / 2),
                BulidY + 0.05f,
                StartZ + AddZ / 2 + (item.posZ + data.m_Length / 2) * AddZ);
        }
        MoveObj = obj;

        build.SetShowShadow();

        build.Record(item.posX, item.posZ);
        build.SetFianlMapIndex();
        build.SetUpLevelPostion(StartX, StartZ, AddX, AddZ);
        sBuildList.Add(build);

        // Cells are marked only when the last server building has arrived, and then for all of
        // them at once. Indices at or above 72 are skipped.
        if (sBuildList.Count == sServerBuildList.Count)
        {
            foreach (Building b in sBuildList)
            {
                int[] array = b.GetRecord();
                for (int i = array[0]; i < array[0] + array[1]; i++)
                {
                    for (int j = array[2]; j < array[2] + array[3]; j++)
                    {
                        if (i >= GridLength || j >= GridHeight)
                            continue;
                        m_Grid[i, j] = 0;
                    }
                }
            }
        }

        // Template 1028 counts toward template 1027. A template with m_SameID counts toward that
        // id. Any other template counts toward itself.
        if (data.m_BuildID == 1028) //箭塔
        {
            BuildData data2 = BuildDataManager.Instance().GetBuildData(1027);//炼狱
            data2.m_CurCount++;
        }
        else if (data.m_SameID != 0)
        {
            BuildData data3 = BuildDataManager.Instance().GetBuildData((short)data.m_SameID);
            data3.m_CurCount++;
        }
        else
        {
            data.m_CurCount++;
        }
        mLoadBuildCount++;
        // Once every server building has loaded, the build hint point is added or removed
        // depending on whether anything can still be built.
        if (mLoadBuildCount == sServerBuildList.Count)
        {
            if (BuildDataManager.Instance().HaveBuildCanBuild())
            {
                HintManager.Instance().RefreshHintPoint(HintManager.Hint_Build_ID);
            }
            else
                HintManager.Instance().RefreshHintRemovePoint(HintManager.Hint_Build_ID);
        }
    }

    /// <summary>
    /// Returns CurLevel of the first building with this template id, or -1 when none exists.
    /// </summary>
    public int GetCurBuildLevel(int m_BuildID)
    {
        foreach (Building w1 in sBuildList)
        {
            if (w1.mBuildData.m_BuildID == m_BuildID)
            {
                return w1.CurLevel;
            }
        }
        return -1;

    }

    public void Create(BuildInfoItem item)
    {
        BuildData data = BuildDataManager.Instance().GetBuildData((short)item.buildTId);

        // Requests the prefab for a server record. The record goes along with the request so the
        // loaded model can be matched to it.
        ResManager.Instance().LoadBuildModel("Building/prefebs/"+data.m_ResID, item);
    }

    /// <summary>
    /// Starts creating a new building of template id. It shows YingZi1 on all buildings and drops
    /// the current selection. If the pool holds a matching object, that object is reused at once.
    /// Otherwise the prefab is requested from ResManager.
    /// </summary>
    public void Create(short id)
    {
        foreach (Building w1 in sBuildList)
        {
            w1.SetYingZi1Show();
        }
        if (MoveObj != null)
        {
            Building build2 = MoveObj.GetComponent<Building>();
            build2.SetSelect(false, true);
            MoveObj = null;
        }
        BuildData data = BuildDataManager.Instance().GetBuildData(id);
        bool isExist = true;
        for (int i = 0; i < OtherCityManager.sNewBuildPool.Count; i++)
        {
            OtherBuildManager build = OtherCityManager.sNewBuildPool[i].gameObject.GetComponent<OtherBuildManager>();
            if (build.mData.ID == id)
            {
                isExist = false;
                build.gameObject.SetActive(true);
                NotifyBuildModelLoaded(build.gameObject, id, data.m_ResID);
                UsePoolBuild = true;
                build.enabled = false;
                build.mUsed = false;
                break;
            }
        }
        // isExist stays true only when no pooled object matched.
        if (isExist)
        {
            ResManager.Instance().LoadBuildModel("Building/prefebs/" + data.m_ResID, id);
        }
    }

    /// <summary>
    /// Sets the layer on the object and its direct children only. Grandchildren keep their layers.
    /// </summary>
    public void SetLayer(GameObject obj, int layer)
    {
        obj.layer = layer;
        int count = obj.transform.childCount;
        for (int i = 0; i < count; ++i)
        {
            Transform trans = obj.transform.GetChild(i);
            trans.gameObject.layer = layer;
        }
    }

    
    /// <summary>
    /// Cancels a placement or move. It hides the footprint, whitens the other buildings, hides
    /// their YingZi1 and then lets SetReduction undo the edit.
    /// </summary>
    public void SetMoveCancel()
    {
        Building build2 = MoveObj.GetComponent<Building>();
        build2.mYingZi.gameObject.SetActive(false);
        build2.SetShowShadow();
        foreach (Building build in sBuildList)
        {
            if (build.mInstanceID != build2.mInstanceID)
            {
                build.SetColor(Building.White);
            }
            build.SetYingZi1Hidden();
        }
        build2.ReductionSharder();
        SetReduction();
        if (null != build2.mFunctionUI)
        {
            build2.mFunctionUI.UpdatePostion();
        }
    }

    /// <summary>
    /// Leaves edit mode without committing. A new building is destroyed, and a moved one snaps back
    /// to its final map index. Its cells are marked taken again. It returns false only when nothing
    /// is being edited, and in that case function UIs have still been shown.
    /// </summary>
    public bool SetReduction()
    {
        ShowBuildingFunction();
        if (MoveObj == null)
        {
            return false;
        }
        Building build = MoveObj.GetComponent<Building>();
        if (BuildMoveRemind.sBuildMoveRemind != null)
        {
            BuildMoveRemind.sBuildMoveRemind.gameObject.SetActive(false);
        }
        build.mYingZi.gameObject.SetActive(false);

        BoxCollider box = MoveObj.GetComponent<BoxCollider>();
        Vector3 size = box.center;
        // Divides the collider centre by 4 to undo the multiply in SetMove. Example: 0.002 becomes
        // 0.008 while editing and then 0.002 again.
        size.z = size.z / 4;
        box.center = size;
        if (NewCreate == true)
        {
            build.SetMove(false);
            if (UsePoolBuild)
            {
                UsePoolBuild = false;
                for (int i = 0; i < OtherCityManager.sNewBuildPool.Count; i++)
                {
                    OtherBuildManager otherBuild = OtherCityManager.sNewBuildPool[i].GetComponent<OtherBuildManager>();
                    if (otherBuild.mData.ID == build.mBuildData.m_BuildID)
                    {
                        OtherCityManager.sNewBuildPool.RemoveAt(i);
                        break;
                    }
                }
            }
            GameObject.Destroy(MoveObj);
            NewCreate = false;
        }
        else
        {
            Vector3 pos = MoveObj.transform.position;
            int[] array = build.GetFinalMapIndex();
            if (build.mMoveType == Building.BuildingType.DoubleMove)
            {
                // Restores the centre from the final index. Final x 10 and width 3 give 10 + 1 =
                // 11 cells, plus half a cell unless DoubleMove.
                pos.x = StartX + ((array[0] + array[1] / 2) * AddX);
                pos.z = StartZ + ((array[2] + array[3] / 2) * AddZ);
                MoveObj.transform.position = pos;
            }
            else
            {
                pos.x = StartX + AddX / 2 + ((array[0] + array[1] / 2) * AddX);
                pos.z = StartZ + AddZ / 2 + ((array[2] + array[3] / 2) * AddZ);
                MoveObj.transform.position = pos;
            }
            build.SetMove(false);
            for (int i = array[0]; i < array[0] + array[1]; i++)
            {
                for (int j = array[2]; j < array[2] + array[3]; j++)
                {
                    m_Grid[i, j] = 0;
                }
            }
            build.SetColor(Building.White);
            build.ReductionSharder();
        }

        GeZiPanel.gameObject.SetActive(false);
        CameraMove.Move = true;
        SetLayer(MoveObj, 15);
        MoveObj = null;
        EditMode = false;
        if (null != build.mFunctionUI)
        {
            build.mFunctionUI.UpdatePostion();
        }
        return true;
    }

    /// <summary>
    /// Puts the selected existing building into edit mode. It hides the ring, shows the grid, puts
    /// the object on layer 24 and shows YingZi1 on the others. It also hides every building's
    /// function UI.
    /// </summary>
    public void SetMove()
    {
        if (sSelectGameEffect != null)
        {
            sSelectGameEffect.gameObject.SetActive(false);
            sSelectGameEffect.gameObject.transform.position = Vector3.zero;
        }
        GeZiPanel.gameObject.SetActive(true);
        Building build = MoveObj.GetComponent<Building>();
        build.SetMove(true);
        build.SetMove(false);
        build.GradientSharder();
        SetLayer(MoveObj, 24);

        BoxCollider box = MoveObj.GetComponent<BoxCollider>();
        Vector3 size = box.center;
        // Pushes the collider centre out by 4 while editing. SetReduction and BuildOK divide it
        // back.
        size.z = size.z * 4;
        box.center = size;
        EditMode = true;
        build.mYingZi.gameObject.SetActive(true);
        // Runs after the MoveObj call, so mYingZi ends on layer 15 even if the first call reached
        // it.
        SetLayer(build.mYingZi, 15);
        build.SetHiddenShadow();
        foreach (Building build2 in sBuildList)
        {
            if (build2.mInstanceID != build.mInstanceID)
            {
                build2.SetYingZi1Show();
            }
            build2.HiddenFunctionUI();
        }
    }
    /// <summary>
    /// Sends the drag result to the server. A new building sends proto 303 with template id and
    /// recorded cell. An unmoved building is restored locally and the move UI closed. A moved
    /// building sends proto 302 with its instance id. Unlike BuildOK, it changes neither the grid
    /// nor the lists.
    /// </summary>
    public void BuildMoveComplete()
    {
        if (MoveObj == null)
        {
            UnityEngine.Debug.LogError(TextIndex.TOUCHMANAGER_1121_0);
            return;
        }
        Building build = MoveObj.GetComponent<Building>();
        int[] array = build.GetRecord();

        if (NewCreate == true)
        {
            MessageSendManager.Instance().SendProto303(build.mBuildData.m_BuildID, array[0], array[2]);
        }
        else if (array[0] == build.GetFinalMapIndex()[0] && array[2] == build.GetFinalMapIndex()[2])
        {
            sTouchManager.SetMoveNotComplent(build.mInstanceID);
            UIManager.Instance().CloseUI(GAMEUI.UI_BUILDING_MOVE);
        }
        else
        {
            MessageSendManager.Instance().SendProto302(build.mInstanceID, array[0], array[2]);
        }
    }

    /// <summary>
    /// Commits the drag locally and sends it to the server. The recorded cells are marked taken
    /// before any reply. For a new building, records are appended to both lists with buildId 0, to
    /// be filled by SetCreateOK or removed by SetCreateNotComplent.
    /// </summary>
    public void BuildOK()
    {
        if (MoveObj == null)
        {
            UnityEngine.Debug.LogError(TextIndex.TOUCHMANAGER_1121_0);
            return;
        }
        Building build = MoveObj.GetComponent<Building>();
        build.mYingZi.gameObject.SetActive(false);
        int[] array = build.GetRecord();
        build.ReductionSharder();
        if (NewCreate == true)
        {
            MessageSendManager.Instance().SendProto303(build.mBuildData.m_BuildID, array[0], array[2]);
        }
        else if (array[0] == build.GetFinalMapIndex()[0] && array[2] == build.GetFinalMapIndex()[2])
        {
            ;
        }
        else
        {
            MessageSendManager.Instance().SendProto302(build.mInstanceID, array[0], array[2]);
        }
        for (int i = array[0]; i < array[0] + array[1]; i++)
        {
            for (int j = array[2]; j < array[2] + array[3]; j++)
            {
                m_Grid[i, j] = 0;
            }
        }
        // Undoes the collider offset from SetMove.
        BoxCollider box = MoveObj.GetComponent<BoxCollider>();
        Vector3 size = box.center;
        size.z = size.z / 4;
        box.center = size;

        foreach (Building build2 in sBuildList)
        {
            build2.SetColor(Building.White);
            build2.ShowFunctionUI();
            build2.SetShowShadow();
            build2.SetYingZi1Hidden();
        }

        build.SetMove(false);
        GeZiPanel.gameObject.SetActive(false);
        EditMode = false;
        SetLayer(MoveObj, 15);
        if (NewCreate == true)
        {
            build.SetFianlMapIndex();
            build.SetUpLevelPostion(StartX, StartZ, AddX, AddZ);
            BuildInfoItem item = new BuildInfoItem();
            item.buildLevel = 1;
            item.posX = array[0];
            item.posZ = array[2];
            build.SetColor(Building.White);
            item.buildId = 0;
            item.buildTId = build.mBuildData.m_BuildID;
            sServerBuildList.Add(item);
            sBuildList.Add(build);
            NewCreate = false;
            build.CreateAnimInit();
        }
    }

    /// <summary>
    /// Removes the building with instance id. ClearMapIndex frees the cells of MoveObj, not of the
    /// matched entry, so the removed building is expected to be the selected one.
    /// </summary>
    public void ClearOK(int id)
    {
        for (int i = 0; i < sBuildList.Count; i++)
        {
            if (sBuildList[i].mInstanceID == id)
            {
                ClearMapIndex();
                MoveObj = null;
                // A non-empty m_newBuildID is parsed as a template id, and its prefab is loaded at
                // the removed building's final map index through sFinalMapIndex.
                if (sBuildList[i].mBuildData.m_newBuildID.Length > 0)
                {
                    BuildData data = BuildDataManager.Instance().GetBuildData(short.Parse(sBuildList[i].mBuildData.m_newBuildID));
                    sFinalMapIndex = sBuildList[i].GetFinalMapIndex();

                    ResManager.Instance().LoadBuildModel2("Building/prefebs/" + data.m_ResID, data.m_BuildID);
                }

                if (sSelectGameEffect)
                {
                    sSelectGameEffect.gameObject.SetActive(false);
                    sSelectGameEffect.gameObject.transform.position = Vector3.zero;
                }

                if (BuildFunctionPanel._instance != null)
                {
                    BuildFunctionPanel._instance.DestoryBuildFunction(sBuildList[i].mInstanceID);
                }
                GameObject.Destroy(sBuildList[i].gameObject);
                sBuildList.RemoveAt(i);
            }
        }
    }

    /// <summary>
    /// A result of 1 means the collect succeeded: the stored value resets to 0, function 9 closes,
    /// the gained value is shown and the produce timer is cleared. Any other result makes the
    /// building refresh its produce value.
    /// </summary>
    public void SetCollectProduce(int id, int result, int value)
    {
        foreach (Building b in sBuildList)
        {
            if (b.mInstanceID == id)
            {
                if (result == 1)
                {
                    b.ProduceValue = 0;
                    b.CloseFunction(9);//关闭采集

                    b.ShowCount(value);//有个飘动的文字效果显示获得值
                    b.ClearProduceTime();
                }
                else
                {
                    b.UpdateProduceValue();
                }
            }
        }
    }

    /// <summary>
    /// Raises the level of the building with instance id by one and plays its animation. If it is
    /// the main building, the level-up UI is shown.
    /// </summary>
    public void SetUpLevel(int id)
    {
        foreach (Building b in sBuildList)
        {
            if (b.mInstanceID == id)
            {
                b.CurLevel += 1;
                b.CreateAnimInit();
                b.PlayAnim();
                b.CheckLevelUpMax();
                if (b.mBuildData.m_BuildID == BuildDataManager.Instance().mBuildBase.mMainBuildID)
                {
                    UIManager.Instance().ShowMainBuildLevelUI();
                }
            }
        }
    }

    //此建造OK在服务器回调之后播建造特效
    /// <summary>
    /// <发送303建筑创建消息以及回复消息>
    /// </summary>
    /// <param name="id"></param>
    public void SetCreateOK(int id)
    {
        // A reply that arrives before the model exists is parked in sInstanceID, and
        // NotifyBuildModelLoaded2 replays it.
        if (MoveObj == null)
        {
            sInstanceID = id;
            return;
        }
        sInstanceID = -1;
        Building build = MoveObj.GetComponent<Building>();
        build.mInstanceID = id;
        // Relies on the new building's record being the last entry, as BuildOK and
        // NotifyBuildModelLoaded2 append it.
        sServerBuildList[sServerBuildList.Count - 1].buildId = id;
        if (build.mBuildData.m_SameID != 0)
        {
            BuildData data = BuildDataManager.Instance().GetBuildData((short)build.mBuildData.m_SameID);
            data.m_CurCount++;
        }
        else
        {
            build.mBuildData.m_CurCount++;
        }
        build.SetYingZi1Hidden();
        build.SetShowShadow();
        build.HiddenColor();
        build.PlayAnim();
        AudioManager.Instance().PlayNormalAudio("building");

        HeroUIData.Instance().CheckQulityUpRedPoint();
        //每当有新的房子建成 就更新金库的容量
        short type = BuildDataManager.Instance().mBuildBase.mHousesID;
        // A new house adds its current output cap and per-collection output to every gold
        // building's current level data. Example: gold cap 1000 plus house cap 200 gives 1200.
        if (build.mBuildData.m_BuildID == type || build.mBuildData.m_SameID == type)
        {
            short goldid = BuildDataManager.Instance().mBuildBase.mGoldID;
            for (int i = 0; i < sBuildList.Count; i++)
            {
                if (sBuildList[i].mBuildData.m_BuildID == goldid)
                {
                    sBuildList[i].mCurLevelMessage.outputMax += build.mCurLevelMessage.outputMax;
                    sBuildList[i].mCurLevelMessage.outputValueOneTime += build.mCurLevelMessage.outputValueOneTime;
                }
            }             
        }
        // A pooled object is now owned by the city, so its pool entry is removed.
        if (UsePoolBuild)
        {
            UsePoolBuild = false;
            for (int i = 0; i < OtherCityManager.sNewBuildPool.Count; i++)
            {
                OtherBuildManager otherBuild = OtherCityManager.sNewBuildPool[i].GetComponent<OtherBuildManager>();
                if (otherBuild.mData.ID == build.mBuildData.m_BuildID)
                {
                    OtherCityManager.sNewBuildPool.RemoveAt(i);
                    break;
                }
            }
        }
    }

    /// <summary>
    /// When a gold record exists, it sums the level-1 outputValueOneTime and outputMax of every
    /// house-type record. Those sums go into the gold template's level-1 data. Example: two houses
    /// at 200 cap and 5 supply add 400 and 10. It adds rather than assigns, so each call raises the
    /// values again.
    /// </summary>
    private void UpdateGoldOutPut()
    {
        short goldid = BuildDataManager.Instance().mBuildBase.mGoldID;
        for (int i = 0; i < sServerBuildList.Count; i++)
        {
            if (sServerBuildList[i].buildTId == goldid)
            {
                int tableSupply = 0;
                int tableMax = 0;
                int type = BuildDataManager.Instance().mBuildBase.mHousesID;
                for (int j = 0; j < sServerBuildList.Count; j++)
                {
                    BuildData data = BuildDataManager.Instance().GetBuildData((short)sServerBuildList[j].buildTId);
                    if(data.m_BuildID != type && data.m_SameID != type)
                    {
                        continue;
                    }
                    LevelUpMessage message = data.GetCurLevelMessage(1, false);
                    tableSupply += message.outputValueOneTime;
                    tableMax += message.outputMax;
                }
                BuildData goldData = BuildDataManager.Instance().GetBuildData((short)goldid);
                goldData.GetCurLevelMessage(1, false).outputMax += tableMax;
                goldData.GetCurLevelMessage(1, false).outputValueOneTime += tableSupply;
                break;
            }
        }
    }
    //此建造Not Compnet 在服务器回调之前播建造特效
    public void SetCreateNotComplent()
    {
        Building build = MoveObj.GetComponent<Building>();
        build.CloseCreateAnim();
        int[] array = build.GetRecord();
        build.SetMove(false);
        for (int i = array[0]; i < array[0] + array[1]; i++)
        {
            for (int j = array[2]; j < array[2] + array[3]; j++)
            {
                m_Grid[i, j] = 1;
            }
        }
        sBuildList.RemoveAt(sBuildList.Count - 1);
        sServerBuildList.RemoveAt(sServerBuildList.Count - 1);
        GameObject.Destroy(MoveObj);
        MoveObj = null;
    }

    /// <summary>
    /// Accepts a move reply. The building's final map index is updated, and its new x and z are
    /// copied into the server record with the same buildId.
    /// </summary>
    public void SetMoveOk(int id)
    {
        Building build = null;
        for (int i = 0; i < sBuildList.Count; i++)
        {
            if (sBuildList[i].mInstanceID == id)
            {
                sBuildList[i].SetFianlMapIndex();
                sBuildList[i].SetUpLevelPostion(StartX, StartZ, AddX, AddZ);
                build = sBuildList[i];
                break;
            }
        }
        for (int i = 0; i < sServerBuildList.Count; i++)
        {
            if (sServerBuildList[i].buildId == id)
            {
                sServerBuildList[i].posX = build.GetFinalMapIndex()[0];
                sServerBuildList[i].posZ = build.GetFinalMapIndex()[2];
                break;
            }
        }
    }

    ///<取消建筑物的摆放 并且开启进度条积累完成消息>
    public void SetMoveNotComplent(int id)
    {
        foreach (Building build in sBuildList)
        {
            if (build.mInstanceID == id)
            {
                Vector3 pos = build.gameObject.transform.position;
                int[] array = build.GetFinalMapIndex();
                if (build.mMoveType == Building.BuildingType.DoubleMove)
                {
                    pos.x = StartX + ((array[0] + array[1] / 2) * AddX);
                    pos.z = StartZ + ((array[2] + array[3] / 2) * AddZ);
                    MoveObj.transform.position = pos;
                }
                else
                {
                    pos.x = StartX + AddX / 2 + ((array[0] + array[1] / 2) * AddX);
                    pos.z = StartZ + AddZ / 2 + ((array[2] + array[3] / 2) * AddZ);
                    MoveObj.transform.position = pos;
                }

                // Marks the final footprint taken, then frees the recorded footprint. Cells in
                // both end up free because of this order.
                for (int i = array[0]; i < array[0] + array[1]; i++)
                {
                    for (int j = array[2]; j < array[2] + array[3]; j++)
                    {
                        m_Grid[i, j] = 0;
                    }
                }

                array = build.GetRecord();
                for (int i = array[0]; i < array[0] + array[1]; i++)
                {
                    for (int j = array[2]; j < array[2] + array[3]; j++)
                    {
                        m_Grid[i, j] = 1;
                    }
                }

                //reset origin grid state
                array = build.GetFinalMapIndex();
                // Resets the recorded footprint to the final position so the next drag starts from
                // there.
                build.Record(array[0], array[2]);
            }
        }
    }

    /// <summary>
    /// Frees both the final and the recorded footprint of MoveObj, skipping indices at or above 72.
    /// It does nothing when nothing is selected.
    /// </summary>
    public void ClearMapIndex()
    {
        if (MoveObj == null)
        {
            return;
        }
        Building build = MoveObj.GetComponent<Building>();
        int[] array = build.GetFinalMapIndex();
        for (int i = array[0]; i < array[0] + array[1]; i++)
        {
            for (int j = array[2]; j < array[2] + array[3]; j++)
            {
                if (i >= GridLength || j >= GridHeight)
                {
                    continue;
                }
                m_Grid[i, j] = 1;
            }
        }

        array = build.GetRecord();
        for (int i = array[0]; i < array[0] + array[1]; i++)
        {
            for (int j = array[2]; j < array[2] + array[3]; j++)
            {
                if (i >= GridLength || j >= GridHeight)
                {
                    continue;
                }
                m_Grid[i, j] = 1;
            }
        }
    }

    /// <summary>
    /// Checks the footprint under pos. An occupied centre cell, or any footprint cell off the grid
    /// or taken, turns the building red, leaves it at pos and raises flag 8. A fully free footprint
    /// turns it green, snaps it to the grid, records it and raises flag 4. The cell index truncates
    /// and is clamped to 0 to 71 first.
    /// </summary>
    public void CheckCanUse(Vector3 pos)
    {
        Building build = MoveObj.GetComponent<Building>();
        Vector3 final = pos;
        if (build.mMoveType == Building.BuildingType.DoubleMove)
        {
            //建筑物为双格子时
            int x = (int)((final.x - StartX) / AddX);
            int z = (int)((final.z - StartZ) / AddZ);
            if (x < 0)
            {
                x = 0;
            }
            if (z < 0)
            {
                z = 0;
            }
            if (x >= GridLength)
            {
                x = GridLength - 1;
            }
            if (z >= GridHeight)
            {
                z = GridHeight - 1;
            }
            // An occupied centre cell also resets the record to (0, 0). The later failures below
            // keep the previous record.
            if ((x >= 0 && z >= 0 && x < GridLength && z < GridHeight && m_Grid[x, z] == 0))
            {
                build.SetColor(Color.red);
                pos.y = MoveObj.gameObject.transform.position.y;
                MoveObj.gameObject.transform.position = pos;
                build.Record(0, 0);
                if (BuildMoveRemind.sBuildMoveRemind != null)
                {
                    BuildMoveRemind.sBuildMoveRemind.SetShow(build);
                }
                BuildingMoveData.Instance().SetFlag(8, 0);
            }
            else
            {
                // The footprint starts half the size before the centre. Even length 2 at centre 20
                // covers cells 19 and 20, and snaps to StartX + 20 * AddX, the boundary between
                // them.
                int x2 = x - build.mBuildData.m_Length / 2;
                int z2 = z - build.mBuildData.m_Height / 2;
                for (int i = x2; i < x2 + build.mBuildData.m_Length; i++)
                {
                    for (int j = z2; j < z2 + build.mBuildData.m_Height; j++)
                    {
                        if (i < 0 || j < 0 || i >= GridLength || j >= GridHeight)
                        {
                            build.SetColor(Color.red);
                            pos.y = MoveObj.gameObject.transform.position.y;
                            MoveObj.gameObject.transform.position = pos;
                            if (BuildMoveRemind.sBuildMoveRemind != null)
                            {
                                BuildMoveRemind.sBuildMoveRemind.SetShow(build);
                            }
                            BuildingMoveData.Instance().SetFlag(8, 0);
                            return;
                        }
                        else if (m_Grid[i, j] == 0)
                        {
                            build.SetColor(Color.red);
                            pos.y = MoveObj.gameObject.transform.position.y;
                            MoveObj.gameObject.transform.position = pos;
                            if (BuildMoveRemind.sBuildMoveRemind != null)
                            {
                                BuildMoveRemind.sBuildMoveRemind.SetShow(build);
                            }
                            BuildingMoveData.Instance().SetFlag(8, 0);
                            return;
                        }
                    }
                }
                CreateBuildingOk = true;
                BuildingMoveData.Instance().SetFlag(4, 0);
                if (BuildMoveRemind.sBuildMoveRemind != null)
                {
                    BuildMoveRemind.sBuildMoveRemind.gameObject.SetActive(false);
                }
                Vector3 vec = MoveObj.transform.position;
                vec.x = StartX + x * AddX;
                vec.z = StartZ + z * AddZ;
                MoveObj.transform.position = vec;
                build.SetColor(Color.green);
                build.Record(x2, z2);
            }
        }
        else
        {
            int x = (int)((final.x - StartX) / AddX);
            int z = (int)((final.z - StartZ) / AddZ);
            if (x < 0)
            {
                x = 0;
            }
            if (z < 0)
            {
                z = 0;
            }
            if (x >= GridLength)
            {
                x = GridLength - 1;
            }
            if (z >= GridHeight)
            {
                z = GridHeight - 1;
            }
            if ((x >= 0 && z >= 0 && x < GridLength && z < GridHeight && m_Grid[x, z] == 0))
            {
                build.SetColor(Color.red);
                pos.y = MoveObj.gameObject.transform.position.y;
                MoveObj.gameObject.transform.position = pos;
                build.Record(0, 0);
                BuildingMoveData.Instance().SetFlag(8, 0);
                if (BuildMoveRemind.sBuildMoveRemind != null)
                {
                    BuildMoveRemind.sBuildMoveRemind.SetShow(build);
                }
            }
            else
            {
                //就判定为建筑物所占的面积值 (如果你坐标轴放在建筑中心，就等价于 2格/2 = 1格)
                int x2 = x - build.mBuildData.m_Length / 2;
                // Odd length 3 at centre 20 covers cells 19 to 21 and snaps to StartX + AddX / 2 +
                // 20 * AddX, the middle of cell 20. The branch is chosen by mMoveType, not by
                // length parity.
                int z2 = z - build.mBuildData.m_Height / 2;
                for (int i = x2; i < x2 + build.mBuildData.m_Length; i++)
                {
                    for (int j = z2; j < z2 + build.mBuildData.m_Height; j++)
                    {
                        if (i < 0 || j < 0 || i >= GridLength || j >= GridHeight)
                        {
                            build.SetColor(Color.red);
                            pos.y = MoveObj.gameObject.transform.position.y;
                            MoveObj.gameObject.transform.position = pos;
                            BuildingMoveData.Instance().SetFlag(8, 0);
                            if (BuildMoveRemind.sBuildMoveRemind != null)
                            {
                                BuildMoveRemind.sBuildMoveRemind.SetShow(build);
                            }
                            return;
                        }
                        else if (m_Grid[i, j] == 0)
                        {
                            build.SetColor(Color.red);
                            pos.y = MoveObj.gameObject.transform.position.y;
                            MoveObj.gameObject.transform.position = pos;
                            BuildingMoveData.Instance().SetFlag(8, 0);
                            if (BuildMoveRemind.sBuildMoveRemind != null)
                            {
                                BuildMoveRemind.sBuildMoveRemind.SetShow(build);
                            }
                            return;
                        }
                    }
                }
                CreateBuildingOk = true;
                BuildingMoveData.Instance().SetFlag(4, 0);
                if (BuildMoveRemind.sBuildMoveRemind != null)
                {
                    BuildMoveRemind.sBuildMoveRemind.gameObject.SetActive(false);
                }
                Vector3 vec = MoveObj.transform.position;
                vec.x = StartX + AddX / 2 + x * AddX;
                vec.z = StartZ + AddZ / 2 + z * AddZ;
                MoveObj.transform.position = vec;
                build.SetColor(Color.green);
                build.Record(x2, z2);
            }
        }
    }

    public GameObject GetMoveObj()
    {
        // Unity's bool conversion is false for a destroyed object, so a destroyed MoveObj returns
        // a real null.
        if (MoveObj)
        {
            return MoveObj;
        }
        return null;
    }

    public void ShowBuildingFunction()
    {
        // Shows the function UI of every building.
        for (int i = 0; i < sBuildList.Count; i++)
        {
            sBuildList[i].ShowFunctionUI();
        }
    }

    public void HiddenBuildingFunction()
    {
        // Hides the function UI of every building.
        for (int i = 0; i < sBuildList.Count; i++)
        {
            sBuildList[i].HiddenFunctionUI();
        }
    }

    // 国战 点击自己的建筑物   回到自己城池 的功能 
    public void GoBackCity()
    {
        // Plays the cloud transition and runs Back when it calls back.
        UIManager.Instance().ShowCloud(true, Back);
    }

    /// <summary>
    /// Returns from another city to the own city. It re-enables this manager and disables
    /// OtherCityManager. It resets each building to its server position and returns pooled objects.
    /// It also reopens the function panel, closes the other-city UIs and restores the CityUI
    /// parent.
    /// </summary>
    public void Back()
    {

        SceneManager.Instance().BackUpdateCurSceneCamera();

        sTouchManager.enabled = true;
        OtherCityManager.sOtherCityManager.enabled = false;
        BuildingTouchCheck.CheckBuilding = true;
        BuildInfoItem item=null;
        Building build=null;
        for (int i=0;i<sServerBuildList.Count;i++)
        {
            item = sServerBuildList[i];
            for (int j = 0; j < sBuildList.Count; j++)
            {
                build = sBuildList[j];
                // Buildings are matched to server records by instance id, and only matched ones
                // are repositioned and reactivated.
                if (build.mInstanceID == sServerBuildList[i].buildId)
                {
                    build.mUsed = false;
                    build.enabled = true;
                    if (build.mMoveType == Building.BuildingType.DoubleMove)
                    {
                        build.gameObject.transform.position =new Vector3(StartX + AddX * (item.posX + build.mBuildData.m_Length / 2), BulidY + 0.05f, StartZ + (item.posZ + build.mBuildData.m_Length / 2) * AddZ);
                    }
                    else
                    {
                        build.gameObject.transform.position = new Vector3(StartX + AddX / 2 + AddX * (item.posX + build.mBuildData.m_Length / 2),BulidY + 0.05f , StartZ + AddZ / 2 + (item.posZ + build.mBuildData.m_Length / 2) * AddZ);
                    }
                    build.gameObject.SetActive(true);
                    OtherBuildManager tempobj = build.gameObject.GetComponent<OtherBuildManager>();
                    if (tempobj != null)
                    {

                        // A building may also carry an OtherBuildManager from the other-city view,
                        // which is switched off here.
                        tempobj.mUsed = false;//不使用这个建筑
                        tempobj.enabled = false;
                    }
                }
            }
        }
        //归还临时
        for (int i = 0; i < OtherCityManager.sNewBuildPool.Count; i++)
        {
            OtherBuildManager otherBuild = OtherCityManager.sNewBuildPool[i].GetComponent<OtherBuildManager>();
            if (otherBuild !=null)
            {
                otherBuild.mUsed = false;//不使用这个建筑
                otherBuild.enabled = false;
                otherBuild.gameObject.SetActive(false);
            }
        }
        // BuildFunctionPanel._instance must exist when Back runs.
        BuildFunctionPanel._instance.gameObject.SetActive(true);
        BuildFunctionPanel._instance.mSetUpdate = true;
        // Unhooks GoBackCity from the cloud's open event so returning does not trigger it again.
        UIManager.Instance().m_Cloud.OnOpenCloud -= new CloudUI.OnOpenCloudDelegate(GoBackCity);
        CloudUIData.Instance().SetFlag(4, 0);
        UIManager.Instance().CloseUI(GAMEUI.UI_OtherCityUI, true);
        UIManager.Instance().CloseUI(GAMEUI.UI_OTHERBUILD_PANEL);
        //返回的时候恢复 小马父物体
        CityUI.sCityUI.gameObject.transform.parent=sCityParent;

        MainUIData.Instance().SetFlag(8, 1); //city
        MainUIData.Instance().SetFlag(64, 1); //open greenidar
    }

}
#endregion
