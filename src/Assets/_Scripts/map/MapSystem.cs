/*
 * Drives the fogged world map. Init builds a row-by-column grid from
 * DataManager.s_pMap.map_world_info, places each cell between four corner markers, and makes a
 * black cover texture in which 4x4-pixel blocks turn white as cells open. Server replies come in
 * through the static Refresh methods, which turn fog ids into cells, call SetGridOpen and
 * CalcMapCanOpen, and time the airship's flight. Grid objects are made lazily by InitMapGrid and
 * filled when loads are reported back through NotifyLoadMapBuild and NotifyLoadMapBuildPlane,
 * keyed by row*100+column. Update handles a pending cover redraw and a pending building function
 * once per frame. All fields are static, and most members index the arrays Init allocates, so Init
 * must run first.
 */
using fog;
using System;
using System.Collections.Generic;
using UnityEngine;
using Xft;

public class MapSystem : MonoBehaviour
{
    /// <summary>
    /// Open state per cell, indexed [row][column]: 0 is fogged and 1 is open. CalcGridCanOpen ORs
    /// neighbour values together, so any nonzero value counts as open.
    /// </summary>
    public static int[][] s_pMapGridOpen = null;
    /// <summary>
    /// Row and column of each cell newly opened since the last cover redraw. This list and the
    /// column list below are parallel lists filled together by SetGridOpen. RefreshMapCoverTexture
    /// consumes them and then clears them.
    /// </summary>
    public static List<int> s_pMapGridOpenRow = new List<int>();
    public static List<int> s_pMapGridOpenColumn = new List<int>();
    /// <summary>
    /// Grid size, read from map_world_info in Init: the row count is the outer array length and the
    /// column count is the length of row 0. The row*100+column index used throughout only decodes
    /// correctly while the column count stays below 100.
    /// </summary>
    public static int m_nMapGridColumn = 0;
    public static int m_nMapGridRow = 0;
    public static float s_nOpenFogTime = 1f;
    public static bool s_bOpenFogTime = false;
    /// <summary>
    /// Local position of each cell under the map object. Init computes these by interpolating
    /// between the four corner markers, and InitMapGrid places newly created cells there.
    /// </summary>
    public static Vector3[][] s_pMapGridPos = null;
    /// <summary>
    /// Corner markers x1 to x4. Indexes 0→1 and 3→2 are the two edges interpolated by row, and the
    /// row blend between them gives the column.
    /// </summary>
    public static GameObject[] s_pMapCorner = new GameObject[4];
    public static GameObject[][] s_pMapGridObject = null;
    /// <summary>
    /// Set by SetGridOpen when a cell opens for the first time. Update then redraws the cover once,
    /// so opening several cells in one frame costs a single texture upload.
    /// </summary>
    public static bool s_bRefreshMapCover = false;
    public static Texture2D s_pCoverTexture = null;
    /// <summary>
    /// CPU copy of the cover texture's pixels. RefreshMapCoverTextureGrid edits it in place, and
    /// the changes only show after SetPixels and Apply.
    /// </summary>
    public static Color[] s_pCoverTextureColor = null;
    public static Texture2D s_pCoverTextureFindBao = null;
    public static Color[] s_pCoverTextureColorFindBao = null;
    /// <summary>
    /// Size given to the BoxCollider of every cell that InitMapGrid creates from scratch.
    /// NotifyLoadMapBuild replaces it with the loaded prefab's collider size.
    /// </summary>
    private static Vector3 s_pObjScaleVec = new Vector3(0.05f, 0.05f, 0.01f);
    private static GameObject m_pMapScene = null;
    public static GameObject m_pDiTuObj = null;
    public static GameObject m_pMapObj = null;
    public static GameObject m_pWanFaObj = null;
    public static XffectComponent s_pOpenFogEffect = null;
    public static GameObject s_pMapCover = null;
    public static GameObject s_pTanBao = null;
    public static GameObject s_pTanBaoTarget = null;
    public static MapFindBao s_pFindBaoComp = null;
    /// <summary>
    /// Camera target object under the map. Init saves its starting local position in
    /// s_pOriCameraTagetVec.
    /// </summary>
    public static GameObject s_pCameraTarget = null;
    public static GameObject s_pAirShip = null;
    /// <summary>
    /// MapAirShip added to the airship in Init. GoToObjectTarget and the Refresh methods write its
    /// m_AllTime and m_StartTime.
    /// </summary>
    public static MapAirShip s_pAirShipComponant = null;
    /// <summary>
    /// Grid object holding the building whose type is CITY. NotifyLoadMapBuild records it together
    /// with its row and column, and InitAirShip passes it as the airship's starting object.
    /// </summary>
    public static GameObject m_pZhuCheng = null;
    //新手引导动画导航
    public static GameObject s_pDemoBegin = null;

    public static int s_NextFunctionFrom = 0;
    /// <summary>
    /// Code of the building function to run. The value -1 means none. Update calls
    /// DoNextBuildFunction while it is not -1 and then sets it back to -1.
    /// </summary>
    public static int s_nNextFunction = -1;
    public static int s_nNextFunctionParam = -1;
    public static int s_nNextFunctionId = -1;
    /// <summary>
    /// Cell the airship is heading to, stored as row*100+column.
    /// </summary>
    public static int s_nNextOpenIndex = -1;
    /// <summary>
    /// Row and column of the CITY cell. GoToObjectTarget measures flight distance from here, and
    /// both start at 0 until a CITY building loads.
    /// </summary>
    public static int m_nZhuChengRow = 0;
    public static int m_nZhuChengColumn = 0;
    /// <summary>
    /// While true, Update keeps the effect on cell [2][2] playing, until a running guide reaches
    /// index 110.
    /// </summary>
    public static bool sShowEffectZhanDou = false;
    public static UILabel s_pNewGridFunc = null;
    /// <summary>
    /// Reset to 0.5 each time ShowNewGridFunction picks a message.
    /// </summary>
    public static float s_nNewGridFuncTime = 0.5f;
    public static MapBuiding s_nNewGirdFuncMapBuilding = null;
    public static Vector3 s_pOriCameraTagetVec;

    public static XffectComponent s_pFlowerEffect;

    //开启格子的时间
    public static float s_nFlowerTime = 1f;
    //开启格子的位置
    public static Vector3 s_pFlowerPos = Vector3.zero;

    void Awake()
    {

    }

    // Use this for initialization
    void Start()
    {
       
    }

    void OnEnable()
    {

    }

    /// <summary>
    /// Finds the map children by path and attaches MapAirShip and MapFindBao. It then builds the
    /// cover texture, allocates the grid arrays, opens the start cell, creates objects and load
    /// requests for open cells with a building, and finally marks the cells that can open next. The
    /// corners must be found before positions are computed, and the open table must be filled
    /// before CalcMapCanOpen reads it.
    /// </summary>
    public void Init()
    {
        m_pDiTuObj = transform.FindChild("Ditu").gameObject;
        m_pMapObj = m_pDiTuObj.transform.FindChild("SM_zhanyi01_ditu/").gameObject;
        s_pMapCover = m_pDiTuObj.transform.FindChild("SM_zhanyi01_mimu/").gameObject;
        s_pTanBao = m_pDiTuObj.transform.FindChild("TanBao").gameObject;
        s_pTanBaoTarget = s_pTanBao.transform.FindChild("Target").gameObject;
        m_pWanFaObj = transform.FindChild("Wanfa").gameObject;

        //格子的四个角
        for (int i = 0; i < 4; i++)
        {
            s_pMapCorner[i] = m_pDiTuObj.transform.FindChild("SM_zhanyi01_ditu/x" + (i + 1)).gameObject;
        }

        s_pDemoBegin = m_pDiTuObj.transform.FindChild("SM_zhanyi01_ditu/xDemoBegin").gameObject;

        s_pCameraTarget = m_pDiTuObj.transform.FindChild("SM_zhanyi01_ditu/CameraTarget").gameObject;

        //飞船
        s_pAirShip = m_pDiTuObj.transform.FindChild("SM_zhanyi01_ditu/AirShip").gameObject;
        s_pAirShipComponant = s_pAirShip.AddComponent<MapAirShip>();

        //开雾
        s_pOpenFogEffect = m_pDiTuObj.transform.FindChild("SM_zhanyi01_ditu/dianji").gameObject.GetComponent<XffectComponent>();

        //开花
        s_pFlowerEffect = m_pDiTuObj.transform.FindChild("SM_zhanyi01_ditu/ui_yanhua02").gameObject.GetComponent<XffectComponent>();

        // Stored so the camera target's starting local position stays available after it moves.
        s_pOriCameraTagetVec = s_pCameraTarget.transform.localPosition;

        // Grid size comes from the table itself. A table with no rows would throw on index 0 here.
        m_nMapGridRow = DataManager.s_pMap.map_world_info.Length;
        m_nMapGridColumn = DataManager.s_pMap.map_world_info[0].Length;

        s_pFindBaoComp = s_pTanBao.AddComponent<MapFindBao>();

        //初始化覆层
        MeshRenderer tRenderer = s_pMapCover.GetComponent<MeshRenderer>();
        // Copies the size and format of the material's "_MainTex2" texture into two new textures
        // without mipmaps. The live cover is put back in the same slot, so the material now shows
        // the editable copy.
        Texture2D pOriTex = (Texture2D)tRenderer.material.GetTexture("_MainTex2");
        s_pCoverTexture = new Texture2D(pOriTex.width, pOriTex.height, pOriTex.format, false);
        s_pCoverTextureFindBao = new Texture2D(pOriTex.width, pOriTex.height, pOriTex.format, false);
        // Point filtering keeps each cell's 4x4 block hard-edged instead of blending into the
        // fogged neighbours.
        s_pCoverTexture.filterMode = FilterMode.Point;
        tRenderer.material.SetTexture("_MainTex2", s_pCoverTexture);
        s_pCoverTexture.SetPixels(pOriTex.GetPixels());
        s_pCoverTextureColor = s_pCoverTexture.GetPixels();

        // The copied pixels are overwritten with black right away, so the whole map starts fully
        // covered. RefreshMapCoverTexture later whitens the cells as they open.
        ResetTextureColor(s_pCoverTextureColor);
        s_pCoverTexture.SetPixels(s_pCoverTextureColor);
        s_pCoverTexture.Apply();

        s_pCoverTextureFindBao.filterMode = FilterMode.Point;
        // The find-treasure texture is only used as a pixel buffer here.
        // RefreshMapCoverTextureFindBao clears it and redraws it.
        s_pCoverTextureColorFindBao = s_pCoverTextureFindBao.GetPixels();

        s_pMapGridOpen = new int[m_nMapGridRow][];
        s_pMapGridPos = new Vector3[m_nMapGridRow][];
        s_pMapGridObject = new GameObject[m_nMapGridRow][];
        for (int i = 0; i < m_nMapGridRow; i++)
        {
            s_pMapGridOpen[i] = new int[m_nMapGridColumn];
            s_pMapGridPos[i] = new Vector3[m_nMapGridColumn];
            s_pMapGridObject[i] = new GameObject[m_nMapGridColumn];
        }
        // Marks cell [2][2] open before the loop, so the starting cell gets its building even
        // before any server data arrives.
        initGridOpen();//初始化开启的控制表
        for (int i = 0; i < m_nMapGridRow; i++)
        {
            for (int j = 0; j < m_nMapGridColumn; j++)
            {
                // The blend factor is (i+1)/(rows+1), so cells are spread evenly strictly between
                // the corners. For example, with 9 rows, row 0 sits at 0.1 and row 8 at 0.9 along
                // each edge, and columns are spread the same way between the two edge points.
                Vector3 pPosLeft = Vector3.Lerp(s_pMapCorner[0].transform.localPosition, s_pMapCorner[1].transform.localPosition, ((float)i + 1) / (m_nMapGridRow + 3 - 2));
                Vector3 pPosRight = Vector3.Lerp(s_pMapCorner[3].transform.localPosition, s_pMapCorner[2].transform.localPosition, ((float)i + 1) / (m_nMapGridRow + 3 - 2));
                s_pMapGridPos[i][j] = Vector3.Lerp(pPosLeft, pPosRight, ((float)j + 1) / (m_nMapGridColumn + 3 - 2));
                int nMapBuild = DataManager.s_pMap.map_world_info[i][j];//表格对应的建筑的ID
                // A negative table value means the cell has no building. Only cells that are open
                // and have a building get an object and a prefab load in Init.
                if (nMapBuild >= 0 && (s_pMapGridOpen[i][j] != 0))
                {
                    InitMapGrid(i, j);
                    MapBuiding pMapBuilding = s_pMapGridObject[i][j].GetComponent<MapBuiding>();
                    pMapBuilding.m_bOpen = (s_pMapGridOpen[i][j] != 0);
                    pMapBuilding.m_nRoate = 1f;
                    pMapBuilding.m_pBuildInfo = (map_world_build)(DataManager.s_pMapBuild[nMapBuild]);
                    // The load is keyed by i*100+j. This matches the index that NotifyLoadMapBuild
                    // decodes to attach the prefab to this cell.
                    ResManager.Instance().LoadMapBuild("map/prefabs/" + pMapBuilding.m_pBuildInfo.resID, i * 100 + j);
                }
            }
        }
        CalcMapCanOpen();
        InitWanfa();
    }

    /// <summary>
    /// Attaches a MapPlayBuiding to each child of the Wanfa object whose name matches an entry's
    /// module, and gives it that entry. Entries with no matching child are skipped. An entry of
    /// type 7 also sends proto 1200 once per match.
    /// </summary>
    public void InitWanfa()
    {
        foreach (MapPlayBuildInfo pBuildInfo in MapPlayBuiding.s_pBuildInfos)
        {
            Transform pWanfaTrans = m_pWanFaObj.transform.FindChild(pBuildInfo.module);
            if (pWanfaTrans != null)
            {
                MapPlayBuiding pPlayBuilding = pWanfaTrans.gameObject.AddComponent<MapPlayBuiding>();
                pPlayBuilding.m_pBuildInfo = pBuildInfo;
                if (pBuildInfo.type == 7)
                {
                    MessageSendManager.Instance().SendProto1200();
                }
            }
        }
    }

    private void OnClick()
    {

    }

    // Update is called once per frame
    void Update()
    {
        // The flag is cleared only after the redraw, and SetGridOpen can set it again in a later
        // frame.
        if (s_bRefreshMapCover)
        {
            RefreshMapCoverTexture();
            s_bRefreshMapCover = false;
        }
        // The function code is reset after dispatch, even when DoNextBuildFunction returns early.
        // A request blocked by the NEW_GRID_FUNC flag is therefore dropped rather than kept for
        // later.
        if (s_nNextFunction != -1)
        {
            DoNextBuildFunction();
            s_nNextFunction = -1;
        }

        //主城战斗循环播放
        if (sShowEffectZhanDou == true)
        {
            if (s_pMapGridObject[2][2] != null)
            {
                Transform pEffectHaixun = s_pMapGridObject[2][2].transform.FindChild("zhucheng(Clone)/zhandouguochang");
                if (pEffectHaixun != null)
                {
                    // When the effect object has become inactive, toggling it off and on restarts
                    // it, so it loops for as long as sShowEffectZhanDou stays true.
                    if (pEffectHaixun.gameObject.activeInHierarchy == false)
                    {
                        //循环播放
                        pEffectHaixun.gameObject.SetActive(false);
                        //设置成激活状态
                        pEffectHaixun.gameObject.SetActive(true);
                    }
                }
            }
            // After a running guide reaches index 110, the effect is switched off and the loop
            // stops.
            if (GuideManager.CheckGuideRuning() && GuideManager.sGuideManager.mCurGuideIndex >= 110)
            {
                //关掉特效
                Transform pEffectHaixun = s_pMapGridObject[2][2].transform.FindChild("zhucheng(Clone)/zhandouguochang");
                pEffectHaixun.gameObject.SetActive(false);
                sShowEffectZhanDou = false;
            }
        }
    }

    #region 格子对象初始化

    /// <summary>
    /// Sends the airship to a cell. When the cell has no object yet and a fallback target is given,
    /// it flies to that target instead. Otherwise it flies to the cell's object and tells its
    /// MapBuiding that it is the target. Flight time is the straight grid distance from the CITY
    /// cell times MapAirShip.s_AirShipSpeed. For example, from (2,2) to (5,6) the distance is
    /// √(9+16)=5. The else branch needs the cell object to exist.
    /// </summary>
    public static void GoToObjectTarget(int row, int column, int type = 1, GameObject pTarget = null)
    {
        if (s_pMapGridObject[row][column] == null && pTarget != null)
        {
            MapSystem.InitAirShip(pTarget, type);
            s_pAirShipComponant.m_AllTime =
                Mathf.Sqrt((Mathf.Abs(row - m_nZhuChengRow) * Mathf.Abs(row - m_nZhuChengRow) +
                        Mathf.Abs(column - m_nZhuChengColumn) * Mathf.Abs(column - m_nZhuChengColumn)))
                        * MapAirShip.s_AirShipSpeed;
        }
        else
        {
            MapSystem.InitAirShip(s_pMapGridObject[row][column], type);
            s_pAirShipComponant.m_AllTime =
                Mathf.Sqrt((Mathf.Abs(row - m_nZhuChengRow) * Mathf.Abs(row - m_nZhuChengRow) +
                        Mathf.Abs(column - m_nZhuChengColumn) * Mathf.Abs(column - m_nZhuChengColumn)))
                        * MapAirShip.s_AirShipSpeed;
            MapBuiding pMapBuilding = s_pMapGridObject[row][column].GetComponent<MapBuiding>();
            pMapBuilding.SetObjectTarget();
        }
    }

    /// <summary>
    /// Full resync from a map info reply. Cover pixels, the open table (the start cell too) and the
    /// pending lists are all cleared. Then only the fog ids set in the reply are reopened through
    /// SetGridOpen. Because every entry was zeroed, each of those cells is queued again, and the
    /// next Update redraws the whole cover.
    /// </summary>
    public static void RefreshMapInfo(fog.C0650_MapInfoRespMessage pInfo)
    {
        ResetTextureColor(s_pCoverTextureColor);
        for (int i = 0; i < s_pMapGridOpen.Length; i++)
        {
            for (int j = 0; j < s_pMapGridOpen[i].Length; j++)
            {
                s_pMapGridOpen[i][j] = 0;
            }
        }

        s_pMapGridOpenRow.Clear();
        s_pMapGridOpenColumn.Clear();

        // Each 64-bit entry in openFogIdList carries 64 fog ids as bits: bit j of entry i is fog
        // id i*64+j, low 32 bits first. For example, entry 1 with bit 5 set is fog id 69.
        for (int i = 0; i < pInfo.openFogIdList.Count; i++)
        {
            for (int j = 0; j < 64; j++)
            {
                int low = (int)pInfo.openFogIdList[i];
                int high = (int)(pInfo.openFogIdList[i] >> 32);

                bool isOpen = false;
                if (j < 32)
                {
                    if ((low & (1 << j)) != 0) { isOpen = true; }
                }
                else
                {
                    if ((high & (1 << (j - 32))) != 0) { isOpen = true; }
                }


                if (isOpen)
                {
                    int nOpenFogid = (int)(i * 64 + j);
                    // Fog ids are 1-based and laid out row-major. With 6 columns, fog id 69
                    // becomes index 68, which is row 11 and column 2. It is kept only if that row
                    // exists.
                    int nRow = (nOpenFogid - 1) / m_nMapGridColumn;
                    int nColumn = (nOpenFogid - 1) % m_nMapGridColumn;
                    if (nRow < m_nMapGridRow && nColumn < m_nMapGridColumn)
                    {
                        SetGridOpen(nRow * 100 + nColumn);
                        s_pMapGridOpen[nRow][nColumn] = 1;
                    }
                }
            }
        }

        CalcMapCanOpen();

        // Type 1 gives the airship target as a fog id. Any other type gives a building id, which
        // has to be searched for in the table.
        if (pInfo.type == 1)
        {
            //原版地图飞船初始化
            RefreshAirShipState(pInfo.openingFogId, pInfo.openRemainTime, pInfo.type);
        }
        else
        {
            //战役地图飞船初始化
            RefreshAirShipStateFromEventID(pInfo.openingFogId, pInfo.openRemainTime, pInfo.type);
        }

        //资源点初始化
        for (int i = 0; i < pInfo.eventItemList.Count; i++)
        {
            MapEventItem localItem = pInfo.eventItemList[i];
            if (localItem.eventId < 10)
            {
                localItem.eventId = localItem.eventId;
            }
            ResLootUIData.SetResPointInfo(localItem);

        }

        LevelUI.sReceiveInformation = true;

        // Once cell [5][3] is open, the MAP_GUIDE guide is marked finished locally and reported
        // with proto 103, unless its step already reads -1.
        if (s_pMapGridOpen[5][3] == 1)
        {
            if (GuideManager.sGuideMark.GetStep((int)GuideAction.MAP_GUIDE, false) != -1)
            {
                GuideManager.sGuideMark.SetState((int)GuideAction.MAP_GUIDE, -1);
                MessageSendManager.Instance().SendProto103((int)GuideAction.MAP_GUIDE, -1);
            }
        }
        // 开放宴会厅/洗浴馆/洗涤站标记完成
        if (s_pMapGridOpen[7][3] == 1)
        {
            if (GuideManager.CheckGuideRuning()
                && GuideManager.GetCurGuideType() == GuideType.Guide_ZiYuan)
            {
                GuideManager.sGuideManager.SetGuideOver();
            }
            GuideManager.sGuideMark.SetState((int)GuideAction.BANQUETHALL, -1);
        }
    }

    /// <summary>
    /// A positive fog id means a flight is in progress. The start time is set back so that elapsed
    /// time equals m_AllTime minus remainTime. For example, with m_AllTime 50 and remainTime 20,
    /// the flight is treated as having started 30 seconds ago by the realtime clock. A fog id of 0
    /// or less hides the airship.
    /// </summary>
    public static void RefreshAirShipState(int fogID, int remainTime, int type)
    {
        if (fogID > 0)
        {
            int row = (fogID - 1) / m_nMapGridColumn;
            int column = (fogID - 1) % m_nMapGridColumn;
            s_nNextOpenIndex = row * 100 + column;
            GoToObjectTarget(row, column, type);
            s_pAirShipComponant.m_StartTime =
                Time.realtimeSinceStartup - (s_pAirShipComponant.m_AllTime - remainTime);
        }
        else
        {
            s_pAirShip.SetActive(false);
        }
    }

    /// <summary>
    /// 战役地图返回时，刷新飞船状态
    /// </summary>
    /// <param name="eventID"></param>
    /// <param name="remainTime"></param>
    /// <param name="type"></param>
    public static void RefreshAirShipStateFromEventID(int eventID, int remainTime, int type)
    {
        //表格数量
        for (int i = 0; i < DataManager.s_pMap.map_world_info.Length; ++i)
        {
            for (int j = 0; j < DataManager.s_pMap.map_world_info[i].Length; ++j)
            {
                if (eventID == DataManager.s_pMap.map_world_info[i][j])
                {
                    int row = i;
                    int column = j;
                    s_nNextOpenIndex = row * 100 + column;
                    GoToObjectTarget(row, column, type);
                    s_pAirShipComponant.m_StartTime =
                Time.realtimeSinceStartup - (s_pAirShipComponant.m_AllTime - remainTime);
                    PopMsgData.Instance().ShowPopMsg(
                        TextIndex.MAPSYSTEM_1085_0,
                        new Vector3(0f, -0.5f, 0f),
                        Color.green,
                        LevelUIData.Instance().s_LevelUI.gameObject,
                        1.5f, 2f, false, 0.2f);
                    return;
                }
            }
        }
        s_pAirShip.SetActive(false);
    }

    /// <summary>
    /// Starts a new flight when openFogId is not -1. The default type 1 is used, the start time is
    /// aligned with openLastTime, a pop message is shown, and the full flight time is registered
    /// with the main UI's open-fog counter.
    /// </summary>
    public static void RefreshAirShipBegin(C0651_MapOpenFogStartRespMessage pInfo)
    {
        if (pInfo.openFogId != -1)
        {
            int row = (pInfo.openFogId - 1) / m_nMapGridColumn;
            int column = (pInfo.openFogId - 1) % m_nMapGridColumn;
            GoToObjectTarget(row, column);
            s_pAirShipComponant.m_StartTime =
                Time.realtimeSinceStartup - (s_pAirShipComponant.m_AllTime - pInfo.openLastTime);
            PopMsgData.Instance().ShowPopMsg(
                TextIndex.MAPSYSTEM_1085_0,
                new Vector3(0f, -0.5f, 0f),
                Color.green,
                LevelUIData.Instance().s_LevelUI.gameObject,
                1.5f, 2f, false, 0.2f);
            MainUIData.Instance().SetOpenFogTime(pInfo.openLastTime);
            MainUITimeCounter.AddTimeCounter(TimeCounterType.TCT_OPEN_FOG, s_pAirShipComponant.m_AllTime);
        }
    }

    /// <summary>
    /// A remaining time of 0 means the flight has arrived. It sets the level UI flags, records the
    /// target as s_nNextOpenIndex, enables the airship sprite and applies the returned resource
    /// points. The cell itself is not opened here. Otherwise only the start time is realigned to
    /// the server's remaining time.
    /// </summary>
    public static void RefreshAirShipEnd(C0652_MapOpenFogEndRespMessage pInfo)
    {
        if (pInfo.openRemainTime == 0)
        {

            LevelUIData.Instance().SetFlag(64, 1);
            LevelUIData.Instance().SetFlag(512, 1);
            LevelUIData.Instance().SetFlag(1, 1);

            int row = (pInfo.openingFogId - 1) / m_nMapGridColumn;
            int column = (pInfo.openingFogId - 1) % m_nMapGridColumn;
            s_nNextOpenIndex = row * 100 + column;
            MapAirShip.m_bShowSprite = true;
            for (int i = 0; i < pInfo.eventItemList.Count; i++)
            {
                MapEventItem localItem = pInfo.eventItemList[i];
                ResLootUIData.SetResPointInfo(localItem);
            }
        }
        else
        {
            s_pAirShipComponant.m_StartTime =
                Time.realtimeSinceStartup - (s_pAirShipComponant.m_AllTime - pInfo.openRemainTime);
        }
    }

    /// <summary>
    /// Opens each fog id from the reply and offers its new-function popup before recomputing which
    /// cells can open. CalcMapCanOpen runs once after all the cells instead of once per cell.
    /// </summary>
    public static void RefreshAutoOpoen(C0653_MapFogAutoOpenRespMessage pInfo)
    {
        foreach (int openFogID in pInfo.openFogIdList)
        {
            int nRow = ((int)openFogID - 1) / m_nMapGridColumn;
            int nColumn = ((int)openFogID - 1) % m_nMapGridColumn;
            SetGridOpen(nRow * 100 + nColumn);
            ShowNewGridFunction(nRow * 100 + nColumn);
        }
        CalcMapCanOpen();
        foreach (MapEventItem eventItem in pInfo.eventItemList)
        {
            ResLootUIData.SetResPointInfo(eventItem);
        }
    }

    /// <summary>
    /// Reuses the function id that was current when the box was clicked as the box id, then raises
    /// the level UI flag for the box reply.
    /// </summary>
    public static void RefreshOponBox(C0654_MapOpenBoxRespMessage pInfo)
    {
        LevelUIData.s_OpenBoxID = s_nNextFunctionId;
        LevelUIData.Instance().SetFlag(16777216, 1);
    }

    //初始化表格的开放
    private void initGridOpen()
    {
        s_pMapGridOpen[2][2] = 1;
    }
    //根据开雾的结果去设置格子的开雾内容
    public static void SetGridOpen(int index)
    {
        bool bSetGrid = false;
        int nRow = index / 100;
        int nColumn = index % 100;
        if (s_pMapGridOpen[nRow][nColumn] != 1)
        {
            s_pMapGridOpen[nRow][nColumn] = 1;
            bSetGrid = true;
            s_pMapGridOpenRow.Add(nRow);
            s_pMapGridOpenColumn.Add(nColumn);
        }
        if (bSetGrid)
        {
            s_bRefreshMapCover = true;
        }
        int nMapBuildInfo = DataManager.s_pMap.map_world_info[nRow][nColumn];
        if (nMapBuildInfo >= 0 && (s_pMapGridOpen[nRow][nColumn] != 0))
        {
            InitMapGrid(nRow, nColumn);
            MapBuiding pMapBuilding = s_pMapGridObject[nRow][nColumn].GetComponent<MapBuiding>();
            pMapBuilding.m_bOpen = (s_pMapGridOpen[nRow][nColumn] != 0);
            pMapBuilding.m_nRoate = 1f;
            pMapBuilding.m_pBuildInfo = (map_world_build)DataManager.s_pMapBuild[nMapBuildInfo];
            if (pMapBuilding.m_pBuildInfo.type == (int)map_world_build.BUILD_TYPE.ESCAPE_STAND)
            {
                pMapBuilding.m_pBuildInfo.state = (int)map_world_build.BUILD_STATE.OPEN;
            }
            if (pMapBuilding.m_pBuild == null && pMapBuilding.m_pBuildInfo.resID.Length > 2)
            {
                ResManager.Instance().LoadMapBuild("map/prefabs/" + pMapBuilding.m_pBuildInfo.resID, nRow * 100 + nColumn);
            }
        }
        //给予食堂开启后触发的引导界面拉位置
        if (s_pMapGridOpen[7][3] == 1 && nRow == 7 && nColumn == 3)
        {
            if (!GuideManager.CheckGuideRuning())
            {
                GuideManager.sGuideMark.SetState((int)GuideAction.BANQUETHALL, -1);
                MessageSendManager.Instance().SendProto103((int)GuideAction.BANQUETHALL, -1);
            }
        }
        if (s_pMapGridOpen[5][3] == 1 && nRow == 5 && nColumn == 3)
        {
            if (!GuideManager.CheckGuideRuning())
            {
                GuideManager.sGuideMark.SetState((int)GuideAction.MAP_GUIDE, -1);
                MessageSendManager.Instance().SendProto103((int)GuideAction.MAP_GUIDE, -1);
            }
        }
    }

    //地图上开启新格子后弹出可用功能提示界面
    public static void ShowNewGridFunction(int index)
    {
        int nRow = index / 100;
        int nColumn = index % 100;
        int nMapBuildInfo = DataManager.s_pMap.map_world_info[nRow][nColumn];

        if (s_pMapGridObject[nRow][nColumn] != null)
        {
            s_nNewGirdFuncMapBuilding = s_pMapGridObject[nRow][nColumn].GetComponent<MapBuiding>();
            if (nMapBuildInfo >= 0 && s_pMapGridOpen[nRow][nColumn] != 0)
            {
                map_world_build pMapBuilding = (map_world_build)DataManager.s_pMapBuild[nMapBuildInfo];
                s_nNewGridFuncTime = 0.5f;

                switch (pMapBuilding.type)
                {
                    case (int)map_world_build.BUILD_TYPE.ESEAPE_POINT:
                        if (pMapBuilding.id != 101 && pMapBuilding.id != 301 && pMapBuilding.id != 302)
                        {
                            if (ResLootUIData.GetResPointFromeEvent(pMapBuilding.id).type == 1)
                            {
                                s_pNewGridFunc.text = TextIndex.MAPSYSTEM_1343_0;
                            }
                            else
                            {
                                s_pNewGridFunc.text = TextIndex.MAPSYSTEM_1347_0;
                            }
                            LevelUIData.Instance().SetFlag(LevelUIData.NEW_GRID_FUNC, 1);
                        }
                        break;
                }
            }
        }
    }

    /// <summary>
    /// Whitens only the queued cells in the pixel array, then uploads the whole array once. The
    /// pixel array keeps earlier cells white, because only RefreshMapInfo resets it.
    /// </summary>
    public static void RefreshMapCoverTexture()
    {
        for (int i = 0; i < s_pMapGridOpenRow.Count; i++)
        {
            RefreshMapCoverTextureGrid(s_pMapGridOpenRow[i], s_pMapGridOpenColumn[i], s_pCoverTextureColor);
        }
        s_pMapGridOpenRow.Clear();
        s_pMapGridOpenColumn.Clear();
        s_pCoverTexture.SetPixels(s_pCoverTextureColor);
        s_pCoverTexture.Apply();
    }

    public static void ResetTextureColor(Color[] pColor)
    {
        for (int i = 0; i < pColor.Length; i++)
        {
            pColor[i] = Color.black;
        }
    }

    /// <summary>
    /// Rebuilds the find-treasure buffer from scratch each call. Item x is 1-based from the left,
    /// and item y is 1-based from the bottom. For example, with 10 rows, item (3,2) becomes column
    /// 2 and row 8, passed as row then column.
    /// </summary>
    public static void RefreshMapCoverTextureFindBao()
    {
        ResetTextureColor(s_pCoverTextureColorFindBao);
        for (int i = 0; i < MapFindBaodUIData.s_FindBoxXyItems.Count; i++)
        {
            int x = MapFindBaodUIData.s_FindBoxXyItems[i].x - 1;
            int y = m_nMapGridRow - MapFindBaodUIData.s_FindBoxXyItems[i].y;
            RefreshMapCoverTextureGrid(y, x, s_pCoverTextureColorFindBao);
        }
        s_pCoverTextureFindBao.SetPixels(s_pCoverTextureColorFindBao);
        s_pCoverTextureFindBao.Apply();
    }

    //此函数代替变更Texture的显示，主要是从每个格子上算出UV值，然后再做修改
    public static void RefreshMapCoverTextureGrid(int x, int y, Color[] pColor)
    {
        int nRow = m_nMapGridRow + 4 - 1 - (x + 2);
        int nColumn = y + 2;
        for (int i = nRow * 4; i < nRow * 4 + 4; i++)
        {
            for (int j = nColumn * 4; j < nColumn * 4 + 4; j++)
            {
                pColor[i * (m_nMapGridColumn + 4) * 4 + j].a = 1;
                pColor[i * (m_nMapGridColumn + 4) * 4 + j].r = 1f;
                pColor[i * (m_nMapGridColumn + 4) * 4 + j].g = 1f;
                pColor[i * (m_nMapGridColumn + 4) * 4 + j].b = 1f;
            }
        }
    }

    /// <summary>
    /// Sets m_bNextOpen on every cell. Cells that can open next get an object and, once, a plane
    /// prefab load keyed by row*100+column. Cells that cannot only have the flag cleared if their
    /// object and MapBuiding already exist, so no objects are created for them.
    /// </summary>
    public static void CalcMapCanOpen()
    {
        for (int i = 0; i < m_nMapGridRow; i++)
        {
            for (int j = 0; j < m_nMapGridColumn; j++)
            {
                bool bCanOpen = CalcGridCanOpen(i, j);
                if (bCanOpen)
                {
                    InitMapGrid(i, j);
                    MapBuiding pMapBuilding = s_pMapGridObject[i][j].GetComponent<MapBuiding>();
                    pMapBuilding.m_bNextOpen = bCanOpen;
                    if (pMapBuilding.m_bNextOpen && pMapBuilding.m_pPlane == null)
                    {
                        ResManager.Instance().LoadMapBuildPlane("Building/prefebs/plan", i * 100 + j);
                    }
                }
                else
                {
                    if (s_pMapGridObject[i][j] != null)
                    {
                        MapBuiding pMapBuilding = s_pMapGridObject[i][j].GetComponent<MapBuiding>();
                        if (pMapBuilding != null)
                        {
                            pMapBuilding.m_bNextOpen = bCanOpen;
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// Ensures s_pMapGridObject holds the cell's object. An already tracked object is kept.
    /// Otherwise a map child named with the row*100+column index is adopted as it is. If neither
    /// exists, a new child is made with that name, placed at the cell position, and given a
    /// BoxCollider and a MapBuiding.
    /// </summary>
    public static void InitMapGrid(int nRow, int nColumn)
    {
        GameObject pGameObj = s_pMapGridObject[nRow][nColumn];
        Transform pObjTrans = m_pMapObj.transform.FindChild((nRow * 100 + nColumn).ToString());
        GameObject pObj = null;
        if (pObjTrans != null)
        {
            pObj = pObjTrans.gameObject;
        }
        if (pGameObj == null && pObj != null)
        {
            pGameObj = pObj;
            s_pMapGridObject[nRow][nColumn] = pObj;
        }
        else if (pGameObj != null && pObj == null)
        {
            pObj = pGameObj;
        }
        else if (pGameObj == null && pObj == null)
        {
            s_pMapGridObject[nRow][nColumn] = new GameObject();
            s_pMapGridObject[nRow][nColumn].name = (nRow * 100 + nColumn).ToString();
            s_pMapGridObject[nRow][nColumn].transform.parent = m_pMapObj.transform;
            UtilTools.InitGameObject(s_pMapGridObject[nRow][nColumn]);
            s_pMapGridObject[nRow][nColumn].transform.localPosition = s_pMapGridPos[nRow][nColumn];
            BoxCollider pGridBoxCollider = s_pMapGridObject[nRow][nColumn].AddComponent<BoxCollider>();
            pGridBoxCollider.size = s_pObjScaleVec;
            MapBuiding pMapBuilding = s_pMapGridObject[nRow][nColumn].AddComponent<MapBuiding>();
            pMapBuilding.m_pCollider = pGridBoxCollider;
        }
    }

    private static bool IsZhanYi(int nRow, int nColumn)
    {
        return false;
    }

    /// <summary>
    /// A cell can open when it is still fogged and at least one of its up, down, left or right
    /// neighbours is open. IsZhanYi returns false, so any nonzero neighbour counts. For example,
    /// with only [2][2] open, exactly (1,2), (3,2), (2,1) and (2,3) can open.
    /// </summary>
    public static bool CalcGridCanOpen(int nRow, int nColumn)
    {
        if (s_pMapGridOpen[nRow][nColumn] != 0)
        {
            return false;
        }
        int nNearStates = 0;

        // Edge checks keep lookups inside the grid, so cells on the border only test the
        // neighbours they have.
        if (nRow > 0)
        {
            if (s_pMapGridOpen[nRow - 1][nColumn] == 0 || IsZhanYi(nRow - 1, nColumn))
            {
                nNearStates = nNearStates | 0;
            }
            else
            {
                nNearStates = nNearStates | s_pMapGridOpen[nRow - 1][nColumn];
            }
        }
        if (nRow < m_nMapGridRow - 1)
        {
            if (s_pMapGridOpen[nRow + 1][nColumn] == 0 || IsZhanYi(nRow + 1, nColumn))
            {
                nNearStates = nNearStates | 0;
            }
            else
            {
                nNearStates = nNearStates | s_pMapGridOpen[nRow + 1][nColumn];
            }
        }

        if (nColumn > 0)
        {
            if (s_pMapGridOpen[nRow][nColumn - 1] == 0 || IsZhanYi(nRow, nColumn - 1))
            {
                nNearStates = nNearStates | 0;
            }
            else
            {
                nNearStates = nNearStates | s_pMapGridOpen[nRow][nColumn - 1];
            }
        }
        if (nColumn < m_nMapGridColumn - 1)
        {
            if (s_pMapGridOpen[nRow][nColumn + 1] == 0 || IsZhanYi(nRow, nColumn + 1))
            {
                nNearStates = nNearStates | 0;
            }
            else
            {
                nNearStates = nNearStates | s_pMapGridOpen[nRow][nColumn + 1];
            }
        }
        return !(nNearStates == 0);
    }
    #endregion
    #region 格子对象响应函数
    /// <summary>
    /// Attaches a loaded building prefab to the cell decoded from _Index, creating the cell first
    /// if needed. The prefab's collider size moves to the cell's collider, and the prefab's own
    /// collider is disabled so only one takes clicks. The prefab is rotated about z by m_nRoate
    /// degrees.
    /// </summary>
    public static void NotifyLoadMapBuild(GameObject _IItem, int _Index)
    {
        // The prefab is hidden here and is not reactivated in this method.
        _IItem.SetActive(false);
        int nRow = _Index / 100;
        int nColumn = _Index % 100;
        if (s_pMapGridObject[nRow][nColumn] == null)
        {
            InitMapGrid(nRow, nColumn);
        }

        _IItem.transform.parent = s_pMapGridObject[nRow][nColumn].transform;
        UtilTools.InitGameObject(_IItem);
        MapBuiding pMapBuilding = s_pMapGridObject[nRow][nColumn].GetComponent<MapBuiding>();
        pMapBuilding.m_pBuild = _IItem;
        if (pMapBuilding.m_pCollider != null && _IItem.GetComponent<BoxCollider>() != null)
        {
            pMapBuilding.m_pCollider.size = _IItem.GetComponent<BoxCollider>().size;
            _IItem.GetComponent<BoxCollider>().enabled = false;
        }
        _IItem.transform.localRotation = Quaternion.AngleAxis(pMapBuilding.m_nRoate, Vector3.forward);
        // Loading the CITY building records it as the airship origin. Flight times computed before
        // this use the default row and column 0.
        if (pMapBuilding.m_pBuildInfo != null && pMapBuilding.m_pBuildInfo.type == (int)map_world_build.BUILD_TYPE.CITY)
        {
            m_pZhuCheng = s_pMapGridObject[nRow][nColumn];
            m_nZhuChengRow = nRow;
            m_nZhuChengColumn = nColumn;
        }
    }

    /// <summary>
    /// Attaches a loaded plane prefab to an existing cell object and keeps the material of its
    /// "aaplane_1" child. A second plane for the same cell is ignored, because CalcMapCanOpen may
    /// request one again before the first arrives.
    /// </summary>
    public static void NotifyLoadMapBuildPlane(GameObject _IItem, int _Index)
    {
        _IItem.SetActive(false);
        int nRow = _Index / 100;
        int nColumn = _Index % 100;

        MapBuiding pMapBuilding = s_pMapGridObject[nRow][nColumn].GetComponent<MapBuiding>();
        if (pMapBuilding.m_pPlane != null)
        {
            return;
        }
        _IItem.transform.parent = s_pMapGridObject[nRow][nColumn].transform;
        UtilTools.InitGameObject(_IItem);
        _IItem.transform.localScale = Vector3.one;
        _IItem.SetActive(true);
        pMapBuilding.m_pPlane = _IItem;
        pMapBuilding.m_pPlaneMaterial = _IItem.transform.FindChild("aaplane_1").renderer.material;
    }

    /// <summary>
    /// Runs the building function chosen in s_nNextFunction, using s_nNextFunctionId and
    /// s_nNextFunctionParam as its arguments. The value of s_NextFunctionFrom is read and reset
    /// first, so it applies to one dispatch only. Nothing runs while the new-grid popup flag is
    /// set.
    /// </summary>
    public static void DoNextBuildFunction()
    {
        bool isGuidOpenGrid = s_NextFunctionFrom == 1;
        s_NextFunctionFrom = 0;
        if (LevelUIData.Instance().CheckFlag(LevelUIData.NEW_GRID_FUNC, 1))
        {
            return;
        }
        switch (s_nNextFunction)
        {
            case 99://工坊
                LevelUIData.Instance().SetFlag(32, 1);
                LevelUIData.Instance().SetFlag(4, 1);
                break;
            case 100:
                break;
            case 2://战役
                //主角色是否通关关卡
                if (DataManager.GetBattleInfo(10005).star > 0)
                {
                    CampaignUIData.s_ChapterID = (int)CAMPAIGN_TYPE.CAMPAIGN_TYPE_NOMAL;
                    CampaignUIData.s_CampaignRewardsIndex = 3;
                    MessageSendManager.Instance().SendProto354(
                        (int)CAMPAIGN_TYPE.CAMPAIGN_TYPE_NOMAL,
                        (int)CampaignUIData.CampaignType.TASK_REWARDS);
                }
                else
                {
                    CampaignDetailUI.s_SelectLevelID = CampaignUIData.s_LastNormalLevelID;
                    CampaignDetailUI.CheckHelpData();
                    battle_info pBattle = (battle_info)DataManager.s_Battle_Info[CampaignUIData.s_LastNormalLevelID];
                    ActorDataManager.CurBattleID = pBattle.id;
                    ActorDataManager.CurHideBattle = pBattle.hideBattle;
                    ActorDataManager.s_MaxGroup = pBattle.group;
                    LevelUIData.Instance().s_LevelUI.OnClickEnterLineUpFromMapLevelFight(LevelUIData.Instance().s_LevelUI.MapSelectPanel);
                }
                break;
            case 0://引导矿区
                // Opens the mine screen only once the hero's level reaches the CITY_DEFENCE_LINE
                // switch level. Otherwise it pops a message with that level put in place of "{x}".
                int nLevelMineDefence = DataManager.GetAppSwitchOpenLevel(DataManager.APP_SWITCH_TYPE.CITY_DEFENCE_LINE);
                if (nLevelMineDefence <= HeroData.s_heroData.m_Level)
                {
                    ResLootUIData.ShowResLootUI(Res_Loot_Type.Mine, -1);
                }
                else
                {
                    PopMsgData.Instance().ShowPopMsg(TextIndex.RESLOOTUI_LEVEL_CAN_SET_DEFENCE.Replace("{x}", nLevelMineDefence.ToString()), null, 1f);
                }
                break;
            case 3://资源点
                // The action depends on the building's state and its resource point type. NPC
                // state opens on type 0 or 1. FLOATING state opens on type 0, and on type 1 it
                // either opens the tower screen or sends proto 679. BATTLE state sends proto 679
                // on type 0 or 2.
                map_world_build pBuildInfo = (map_world_build)DataManager.s_pMapBuild[s_nNextFunctionId];
                Res_Point pResPoint = ResLootUIData.GetResPointFromeEvent(s_nNextFunctionId);
                if (pBuildInfo.state == (int)map_world_build.BUILD_STATE.NPC)
                {
                    if (pResPoint.type == 0 || pResPoint.type == 1)//NPC出现资源点并开启，可以打开
                    {
                        ResLootUIData.ShowResLootUI(Res_Loot_Type.Npc, s_nNextFunctionId);
                    }
                }
                else if (pBuildInfo.state == (int)map_world_build.BUILD_STATE.FLOATING)
                {
                    if (pResPoint.type == 0)
                    {
                        ResLootUIData.ShowResLootUI(Res_Loot_Type.Res, s_nNextFunctionId);
                    }
                    else if (pResPoint.type == 1)
                    {
                        // When the request came from guide opening, an active airship blocks the
                        // tower screen with a message.
                        if (isGuidOpenGrid)
                        {
                            if (s_pAirShip.activeSelf)
                            {
                                PopMsgData.Instance().ShowPopMsg(TextIndex.MAPTOUCHMANAGER_473_0, LevelUIData.Instance().s_LevelUI.gameObject, 1f);
                            }
                            else
                            {
                                ResLootUIData.ShowResLootUI(Res_Loot_Type.TowerGet, s_nNextFunctionId);
                            }
                        }
                        else
                        {

                            MessageSendManager.Instance().SendProto679(s_nNextFunctionId);
                        }
                    }
                }
                else if (pBuildInfo.state == (int)map_world_build.BUILD_STATE.BATTLE)
                {
                    if (pResPoint.type == 0 || pResPoint.type == 2)
                    {
                        MessageSendManager.Instance().SendProto679(s_nNextFunctionId);
                    }
                }
                break;
            case 4://宝箱，根据不同的类型弹出不同的UI
                LevelUIData.s_OpenBoxID = s_nNextFunctionId;
                LevelUIData.Instance().SetFlag(8388608, 1);
                break;
            case 5://play精彩推荐
                MessageSendManager.Instance().Send550Proto();
                break;
            case 8:
                PvpUIData.Instance().SendPvpUiMsg(PVPUIMSG.INIT);
                break;
            case 9:
                PvpBattleUIData.Instance().SendPvpUiMsg(PVPBATTLEUIMSG.INIT);
                break;
            case 6://商店
                // Asks for the shop detail of the building's param. When the building has a
                // resource point, it also opens the shop and copies its timer fields into
                // ShopUIData.
                map_world_build pBuildShopInfo = (map_world_build)DataManager.s_pMapBuild[s_nNextFunctionId];
                MessageSendManager.Instance().SendShopDetail(pBuildShopInfo.param, true);
                if (pBuildShopInfo.resPoint != null)
                {
                    UIManager.Instance().ShowUI(GAMEUI.UI_SHOP, HidenUIType.NO);
                    //时间戳(限免时间)
                    ShopUIData.m_nLimitTime = pBuildShopInfo.resPoint.randomShopCd;
                    //获取游戏开始时刻
                    ShopUIData.m_nLimitTimeSinceStart = pBuildShopInfo.resPoint.realTimeSinceStart;

                    LevelUIData.Instance().SetFlag(4, 1);
                }
                break;
            case 1://战役
                MapMonsterUIData.s_MapMonsterType = s_nNextFunctionParam;
                MessageSendManager.Instance().SendProto1051();
                break;
            case 11:
                MessageSendManager.Instance().SendProto1551(s_nNextFunctionId);
                break;
            case 13:
                MessageSendManager.Instance().SendProto1600();
                break;
            case 14: //组队
                TeamUIData.Instance().SendTeamUiMsg(TEAMUIMSG.INIT);
                break;
            case 15://悬赏任务面板
                MessageSendManager.Instance().SendProto1516();
                break;
            case 7://TBC塔吧洒家

                // Nothing happens at level 0 or below. An even level chooses between the
                // layer-finished and level-pass flags by m_bFinish and clears m_IsSwitchBuilding.
                // An odd level always clears the level-pass flag.
                if (TbcUIData.Instance().m_CurLevel > 0)
                {
                    if (TbcUIData.Instance().m_CurLevel % 2 == 0)
                    {
                        if (TbcUIData.Instance().m_bFinish)
                        {
                            TbcUIData.Instance().LoadTbc();
                            TbcUIData.Instance().SetFlag(Hero_Tower_Babel.isLayerFinish, 0);
                            LevelUIData.Instance().SetFlag(4, 1);
                        }
                        else
                        {
                            TbcUIData.Instance().LoadTbc();
                            TbcUIData.Instance().SetFlag(Hero_Tower_Babel.isLevelPass, 0);
                            LevelUIData.Instance().SetFlag(4, 1);
                        }
                        MapTouchManager.m_IsSwitchBuilding = false;
                    }
                    else
                    {
                        TbcUIData.Instance().LoadTbc();
                        TbcUIData.Instance().SetFlag(Hero_Tower_Babel.isLevelPass, 0);
                        LevelUIData.Instance().SetFlag(4, 1);
                    }
                }
                break;
            case 12://云科技
                UIManager.Instance().ShowCloud(true, LevelUIData.Instance().s_LevelUI.OnOpenCloudFromDituBtn);
                break;
        }
    }

    /// <summary>
    /// Sets up the airship component to fly from the CITY object to pTarget and shows the airship.
    /// m_pZhuCheng may still be null if the CITY building has not loaded.
    /// </summary>
    public static void InitAirShip(GameObject pTarget, int type = 1)
    {
        s_pAirShipComponant.Init(m_pZhuCheng, pTarget, type);
        s_pAirShip.SetActive(true);
    }

    #endregion
}
