/*
 * Moves a ship marker across the map over m_AllTime seconds of real time. A curved Vectrosity
 * arrow marks its route and shrinks as the ship advances, and a shared countdown label sits above
 * the ship. Init fixes the endpoints, builds or reuses the arrow, aims the ship and starts the
 * clock. LateUpdate then interpolates the position each frame; once time is up it swaps the label
 * for a sprite and raises a level UI flag. The timer widgets and command flags are static, so
 * every ship shares one label, one bar and one set of flags that other code sets.
 */
using UnityEngine;
using Vectrosity;

// 飞船移动
public class MapAirShip : MonoBehaviour
{
    Material mLineMaterial;
    Texture2D mFrontTex;
    /// <summary>
    /// Created once by InitArrow and reused by later Init calls, which only resize and re-spline
    /// it.
    /// </summary>
    VectorLine mTargetLine;

    public GameObject m_StartObj = null;
    public static GameObject m_TargetObj = null;

    /// <summary>
    /// Local-space endpoints that drive the ship's own movement; m_CenterPosion is their midpoint
    /// pushed 0.06 along local forward, so the path bends through it.
    /// </summary>
    public Vector3 m_StartPosion;
    public Vector3 m_CenterPosion;
    public Vector3 m_EndPosition;
    public static Vector3 m_CurPosition;

    /// <summary>
    /// World-space endpoints used only for the arrow spline, which is drawn in 3D world space.
    /// </summary>
    public Vector3 m_AbsStartPosion;
    public Vector3 m_AbsEndPosition;

    public static float s_AirShipSpeed = 120.0f;
    /// <summary>
    /// Flight duration in seconds; setting it to 0 makes LateUpdate treat the flight as finished on
    /// the next frame.
    /// </summary>
    public float m_AllTime = 10.0f;
    public float m_StartTime = 0.0f;

    /// <summary>
    /// 1 flies from the start object to the target; 2 and 3 fly the other way, and 3 also
    /// suppresses the countdown label and arrival handling.
    /// </summary>
    public int m_ShipType = 0;
    /// <summary>
    /// Number of points the arrow spline is sampled into, between 10 and 20, set in Init.
    /// </summary>
    public int m_GridNum = 0;

    public static GameObject m_TimeObj = null;
    public static UILabel m_TimeTxt = null;

    public static GameObject m_TimeSprite = null; 
    public static GameObject m_TimeSpriteSprite = null; 
    public static GameObject m_TimeSpriteBack = null; 

    public static UISprite m_TimeBar = null;
    /// <summary>
    /// Shared arrival latch: reset by Init and set once per flight in LateUpdate, so the arrival
    /// steps run a single time.
    /// </summary>
    public static bool m_bArrival = false;

    GameObject m_pArrow = null;

    /// <summary>
    /// Must be set by other code after arrival for the sprite to follow the ship; LateUpdate clears
    /// it while in flight.
    /// </summary>
    public static bool m_bShowSprite = false;

    public Vector3[] m_ArrowPositions;

    private void Start()
    {
    }

    void InitArrow()
    {
        mLineMaterial = Resources.Load("map/Materials/Arrow") as Material;
        mFrontTex = Resources.Load("map/Materials/arrowStart") as Texture2D;
        // Sets the defaults Vectrosity applies to lines made afterwards, so it has to run before
        // MakeLine.
        VectorLine.SetLineParameters(Color.white, mLineMaterial, 40.0f, 50.0f, 1, LineType.Continuous, Joins.None);
        // The five-point array is only a placeholder; Init resizes the line to m_GridNum points
        // before re-splining it.
        mTargetLine = VectorLine.MakeLine("Arrow", new Vector3[5]);
        mTargetLine.MakeSpline(m_ArrowPositions);
        mTargetLine.Draw3DAuto();

        // Keeps the scene object named Vector Arrow so OnEnable, OnDisable and the arrival code
        // can toggle the arrow together with the ship.
        m_pArrow = GameObject.Find("Vector Arrow");
        UtilTools.InitGameObject(m_pArrow);
    }

    void InitPos()
    {
        // Control points run from end to start: index 0 is the end, 2 the start, 1 their midpoint
        // lifted 0.02 world units so the curve arcs. With the end at index 0, lowering drawEnd
        // trims the line from the start side.
        m_ArrowPositions = new Vector3[3];
        m_ArrowPositions[2] = m_AbsStartPosion;
        m_ArrowPositions[0] = m_AbsEndPosition;
        m_ArrowPositions[1] = (m_AbsStartPosion + m_AbsEndPosition) / 2 + Vector3.up * 0.02f;
    }

    private void OnEnable()
    {
        // OnEnable and OnDisable mirror the ship's visibility onto the shared timer label and the
        // arrow, which live outside this object.
        if (m_TimeObj != null)
        {
            m_TimeObj.SetActive(true);
        }
        if (m_pArrow != null)
        {
            m_pArrow.gameObject.SetActive(true);
        }
    }

    public void Init(GameObject pStart, GameObject pTarget, int type = 1)
    {
        m_ShipType = type;
        m_StartObj = pStart;
        m_TargetObj = pTarget;
        // Any other type leaves the previous endpoints in place.
        if (m_ShipType == 1)
        {
            m_StartPosion = pStart.transform.localPosition;
            m_EndPosition = pTarget.transform.localPosition;
            m_AbsStartPosion = pStart.transform.position;
            m_AbsEndPosition = pTarget.transform.position;
        }
        else if (m_ShipType == 2 || m_ShipType == 3)
        {
            m_EndPosition = pStart.transform.localPosition;
            m_StartPosion = pTarget.transform.localPosition;
            m_AbsEndPosition = pStart.transform.position;
            m_AbsStartPosion = pTarget.transform.position;
        }
        m_CenterPosion = ((m_StartPosion + m_EndPosition) / 2) + Vector3.forward * 0.06f;
        
        // InitPos must run first because InitArrow and the MakeSpline below read m_ArrowPositions.
        InitPos();
        if (mTargetLine == null)
        {
            InitArrow();
        }
        // Point count grows with route length: a local length of 1 gives Lerp(10, 20, 0.5) = 15,
        // and lengths of 2 or more clamp to 20. Resize comes before MakeSpline so the spline is
        // sampled into exactly that many points.
        m_GridNum = Mathf.RoundToInt(Mathf.Lerp(10, 20, (m_EndPosition - m_StartPosion).magnitude / 2));
        mTargetLine.Resize(m_GridNum);
        mTargetLine.MakeSpline(m_ArrowPositions);
        m_pArrow.SetActive(true);

        transform.localPosition = m_StartPosion;
        // Vector3.Angle is unsigned, 0 to 180. The cross product with up has z equal to the
        // direction's x, so a rightward route (z > 0) uses 360 minus the angle, giving the full
        // turn range around Z.
        float angle = Vector3.Angle(m_EndPosition - m_StartPosion, Vector3.up);
        float z = Vector3.Cross(m_EndPosition - m_StartPosion, Vector3.up).z;
        if (z > 0)
        {
            transform.localRotation = Quaternion.Euler(0, 0, 360.0f - angle);
        }
        else
        {
            transform.localRotation = Quaternion.Euler(0, 0, angle);
        }
        // Real time ignores Time.timeScale, so the flight keeps its pace when the time scale
        // changes. The static timer widgets must already be assigned, as they are used here
        // without null checks.
        m_StartTime = Time.realtimeSinceStartup;
        transform.gameObject.SetActive(true);
        m_TimeObj.SetActive(true);
        m_TimeTxt.gameObject.SetActive(true);
        m_TimeSprite.gameObject.SetActive(false);
        // The bar starts at its minimum width of 15; ShowSprite widens it later.
        m_TimeBar.width = 15;
        m_bArrival = false;

        // When an ancestor is disabled the ship stays set up, but the external arrow and label are
        // hidden again.
        if (UtilTools.IsParentDisable(gameObject))
        {
            m_pArrow.SetActive(false);
            m_TimeObj.SetActive(false);
        }
    }

    private void OnDisable() 
    {
        if (m_TimeObj != null)
        {
            m_TimeObj.SetActive(false);
        }
        if (m_pArrow != null)
        {
            m_pArrow.gameObject.SetActive(false);
        }

        // OnDisable also runs when a parent is deactivated; for type 3 this clears the ship's own
        // active flag, so it stays hidden when the parent comes back.
        if (m_ShipType == 3)
        {
        	gameObject.SetActive(false);
        }
    }

    public static bool sSetEndPos = false;
    public static bool sCloseAirShip = false;

    // Update is called once per frame
    void Update()
    {
        // These static commands are shared by all ships: the first instance whose Update runs acts
        // on each one and clears it. Zeroing m_AllTime makes LateUpdate run the arrival steps on
        // the next frame.
        if (sSetEndPos)
        {
            transform.localPosition = m_EndPosition;
            m_AllTime = 0;
            sSetEndPos = false;
            m_pArrow.SetActive(false);
        }
        if (sCloseAirShip)
        {
            sCloseAirShip = false;
            gameObject.SetActive(false);
        }
    }

    void LateUpdate()
    {
    	if (gameObject.activeSelf == false)
    	{
    		return;
    	}
        if (Time.realtimeSinceStartup - m_StartTime > m_AllTime)
        {
            if (m_bArrival == false)
            {
                //飞船到
                m_bArrival = true;

                // Guide mode and type 3 stop right after latching arrival, so the arrow hiding,
                // label swap and flag below never run for that flight.
                if (GameManager.s_InFirstGuide || m_ShipType == 3)
                {
                    return;
                }

                m_pArrow.SetActive(false);

                m_TimeTxt.gameObject.SetActive(false);
                m_TimeSpriteBack.SetActive(true);
                m_TimeBar.width = 15;
                m_TimeSprite.gameObject.SetActive(true);
                m_CurPosition = m_EndPosition;
                transform.localPosition = m_CurPosition;
                if (m_ShipType == 1)
                {
                    // The flag tells the level UI that a new tip is available, chosen by ship
                    // type.
                    LevelUIData.Instance().SetFlag((int)LevelUIData.EFlagIndex.BeginFoundArsenal, (int) LevelUIData.EFlagValue.BeginFoundArsenalNewTip);
                }else if (m_ShipType == 2)
                {
                    LevelUIData.Instance().SetFlag((int)LevelUIData.EFlagIndex.BeginFindTreasure, (int) LevelUIData.EFlagValue.BeginFindTreasureNewTip);
                }
            }
            if (m_bShowSprite)
            {
                ShowSprite();
            }
        }
        else
        {
            // The flight is two straight halves through m_CenterPosion, each mapped to 0..1. With
            // m_AllTime 10, at 3 s the first lerp uses 0.6 between start and center. At 7 s the
            // second uses (7 - 5) / 10 * 2 = 0.4 between center and end.
            if (Time.realtimeSinceStartup - m_StartTime < m_AllTime / 2)
            {
                m_CurPosition = Vector3.Lerp(m_StartPosion, m_CenterPosion, (Time.realtimeSinceStartup - m_StartTime) / m_AllTime * 2);
            }
            else
            {
                m_CurPosition = Vector3.Lerp(m_CenterPosion, m_EndPosition, (Time.realtimeSinceStartup - m_StartTime - m_AllTime / 2) / m_AllTime * 2);
            }

            // drawEnd falls from m_GridNum - 1 to 0 over the flight; with 15 points, at half time
            // it is Lerp(14, 0, 0.5) = 7, so only the half toward the end remains drawn.
            mTargetLine.drawEnd = Mathf.RoundToInt(Mathf.Lerp(m_GridNum - 1, 0, (Time.realtimeSinceStartup - m_StartTime) / m_AllTime));

            transform.localPosition = m_CurPosition;
            ShowTime();

            // Cleared during flight so a sprite request only takes effect after arrival.
            m_bShowSprite = false;
        }
    }

    // 显示搏杀时间图片
    void ShowSprite()
    {
        // Projects the child Target from the map camera into the UI camera's world space, so the
        // label sits over the ship on screen.
        Vector3 tPosition = transform.FindChild("Target").transform.position;
        Vector3 tShowPosition  = tPosition;
        tShowPosition = CameraManager.Instance().m_Camera.WorldToViewportPoint(tShowPosition);
        tShowPosition = UICamera.mainCamera.ViewportToWorldPoint(tShowPosition);
        tShowPosition.z = -1;

        Vector3 tDist = CameraManager.Instance().m_Camera.transform.position - tPosition;
        float tDistance = tDist.magnitude;

        float tMaxDistance = 0.05f;
        float tMinDistance = 0.9f;

        // Scale follows camera distance d: the bounds are 0.475/0.05 = 9.5 and 0.475/0.9 ≈ 0.53,
        // and the value is 0.475/d. So d = 0.05 gives factor 0, d = 0.9 gives 1, clamped beyond.
        // For d = 0.2 the factor is about 0.79 and the scale about 0.63.
        float tFactor = Mathf.InverseLerp((tMaxDistance + tMinDistance) / 2 / tMaxDistance, (tMaxDistance + tMinDistance) / 2 / tMinDistance, (tMaxDistance + tMinDistance) / 2 / tDistance);

        float tMaxScale = 1.5f;
        float tMinScale = 0.4f;
        float tLerpScale = Mathf.Lerp(tMaxScale, tMinScale, tFactor);
        float tOffset = Mathf.Lerp(0.2f, 0.03f, tFactor);

        tShowPosition.y += tOffset * transform.localScale.x;

        m_TimeObj.transform.position = tShowPosition;
        // Zeroing local z after setting the world position keeps the label on its UI panel's
        // plane.
        m_TimeObj.transform.localPosition = new Vector3(m_TimeObj.transform.localPosition.x, m_TimeObj.transform.localPosition.y, 0);
        m_TimeObj.transform.localScale = Vector3.one * tLerpScale;
        m_TimeObj.transform.gameObject.SetActive(true);

        // Moves the inner sprite round a circle of radius 10 times the scale, at 5 radians per
        // second.
        m_TimeSpriteSprite.gameObject.transform.localPosition = (Vector3.right * 10.0f * tLerpScale * Mathf.Sin(Time.realtimeSinceStartup * 5))
            + (Vector3.up * 10.0f * tLerpScale * Mathf.Cos(Time.realtimeSinceStartup * 5));
        m_TimeBar.width = Mathf.RoundToInt(Mathf.Lerp(15, 100, (3 - MapSystem.s_nOpenFogTime) / 2));
        m_TimeSpriteBack.SetActive(true);
        m_TimeTxt.gameObject.SetActive(false);
        m_TimeSprite.gameObject.SetActive(true);
    }

    // 显示搏杀时间倒计时
    void ShowTime()
    {
        Vector3 tPosition = transform.FindChild("Target").transform.position;
        Vector3 tShowPosition = tPosition;
        tShowPosition = CameraManager.Instance().m_Camera.WorldToViewportPoint(tShowPosition);
        tShowPosition = UICamera.mainCamera.ViewportToWorldPoint(tShowPosition);
        tShowPosition.z = -1;

        Vector3 tDist = CameraManager.Instance().m_Camera.transform.position - tPosition;
        float tDistance = tDist.magnitude;

        float tMaxDistance = 0.05f;
        float tMinDistance = 0.9f;

        // Same distance mapping as ShowSprite, but the label scales between 1.2 and 0.5 and gets a
        // smaller lift.
        float tFactor = Mathf.InverseLerp((tMaxDistance + tMinDistance) / 2 / tMaxDistance, (tMaxDistance + tMinDistance) / 2 / tMinDistance, (tMaxDistance + tMinDistance) / 2 / tDistance);

        float tMaxScale = 1.2f;
        float tMinScale = 0.5f;
        float tLerpScale = Mathf.Lerp(tMaxScale, tMinScale, tFactor);
        float tOffset = Mathf.Lerp(0.15f, 0.02f, tFactor);

        tShowPosition.y += tOffset * transform.localScale.x;

        m_TimeObj.transform.position = tShowPosition;
        m_TimeObj.transform.localPosition = new Vector3(m_TimeObj.transform.localPosition.x, m_TimeObj.transform.localPosition.y, 0);
        m_TimeObj.transform.localScale = Vector3.one * tLerpScale;
        if (GameManager.s_InFirstGuide || m_ShipType == 3)
        {
            m_TimeObj.transform.gameObject.SetActive(false);
        }
        else
        {
            m_TimeObj.transform.gameObject.SetActive(true);
        }

        string tTimeStr = string.Empty;
        // Remaining whole seconds plus one, capped at the rounded duration: with m_AllTime 10 the
        // label starts at 10 rather than 11, and shows 1 from 9.5 s on.
        int tAllSecond = Mathf.RoundToInt(m_AllTime - (Time.realtimeSinceStartup - m_StartTime)) + 1;
        if (tAllSecond > Mathf.RoundToInt(m_AllTime))
        {
            tAllSecond = Mathf.RoundToInt(m_AllTime);
        }
        // Each unit is appended only when the remainder strictly exceeds its size, so exactly 60
        // seconds is written as a seconds count, and a zero remainder adds nothing.
        if (tAllSecond > 3600)
        {
            tTimeStr += (tAllSecond / 3600).ToString() + TextIndex.ACTIVITYMANAGEDATA_52_3;
            tAllSecond %= 3600;
        }
        if (tAllSecond > 60)
        {
            tTimeStr += (tAllSecond / 60).ToString() + TextIndex.BUILDINFOUI_48_0;
            tAllSecond %= 60;
        }
        if (tAllSecond > 0)
        {
            tTimeStr += (tAllSecond).ToString() + TextIndex.SKILLDATA_1192_0;
        }

        m_TimeTxt.text = tTimeStr;

        m_TimeTxt.gameObject.SetActive(true);
        m_TimeSprite.gameObject.SetActive(false);
    }
}
