using UnityEngine;

// the world map's touch panel (LevelUI's "BgTouch"): it keeps the point the map camera looks at
// and moves it to a map building when one is picked; a tap on it picks what the map camera's ray hits
public class MapTouchManager : MonoBehaviour
{
    public static MapTouchManager _instance;

    public static float m_curCameraTime = 0f;
    public static float m_MaxCameraTime = 1f;
    public static bool m_IsSwitchBuilding = false;
    public static bool m_HasSwitchBuidling = false;
    public static float m_pSwitchTime = 0f;
    public static float m_pMaxSwitchTime = 0.5f;
    public static GameObject m_pSwitchBuilding;

    public Transform Target;
    public float mDegX = 0f;
    public float mDegY = 45f;
    public float mCurDistance = 0.9f;   // from the map's middle: the whole map (0.84 across) is in view
    public float BattlePosNearOffset = 0f;

    private Vector3 m_SwitchFrom;

    public static MapTouchManager Instance()
    {
        return _instance;
    }

    void Awake()
    {
        _instance = this;
        if (Target == null)
        {
            Target = new GameObject("MapCameraTarget").transform;
        }
    }

    void OnDestroy()
    {
        if (_instance == this)
        {
            _instance = null;
        }
    }

    public static void SwitchToMapBuilding(GameObject _building)
    {
        if (_building == null)
        {
            return;
        }
        m_pSwitchBuilding = _building;
        m_IsSwitchBuilding = true;
        m_HasSwitchBuidling = true;
        m_pSwitchTime = 0f;
        if (_instance != null)
        {
            _instance.m_SwitchFrom = _instance.Target.position;
        }
    }

    // the picked building stands out a little
    public static void SetMapBuildingScale(GameObject _building)
    {
        if (m_pSwitchBuilding != null && m_pSwitchBuilding != _building)
        {
            m_pSwitchBuilding.transform.localScale = Vector3.one;
        }
        if (_building != null)
        {
            _building.transform.localScale = Vector3.one * 1.1f;
        }
    }

    // a guide step taps the screen: the building the camera went to gets the click
    public void OnGuideClickScreen()
    {
        if (m_pSwitchBuilding != null)
        {
            m_pSwitchBuilding.SendMessage("OnClick", null, SendMessageOptions.DontRequireReceiver);
        }
    }

    // a tap on the map: the ray from the map camera hits the map (treasure hunt: the spot to dig) or a cell's collider
    // (a cell that can open next offers its fog to open: MapSystem function 99; a building does what its tip does)
    void OnClick()
    {
        Camera pCamera = CameraManager.Instance().m_Camera;
        RaycastHit hit;
        if (pCamera == null || !Physics.Raycast(pCamera.ScreenPointToRay(UICamera.lastTouchPosition), out hit))
        {
            return;
        }
        if (MapSystem.s_pTanBao.activeInHierarchy)
        {
            MapSystem.s_pFindBaoComp.MousePress(hit.point);
            return;
        }
        MapBuiding pBuilding = hit.transform.GetComponent<MapBuiding>();
        if (pBuilding == null)
        {
            return;
        }
        if (pBuilding.m_bNextOpen)
        {
            MapSystem.s_nNextOpenIndex = pBuilding.m_Row * 100 + pBuilding.m_Column;
            MapSystem.s_nNextFunction = 99;
        }
        else
        {
            pBuilding.OnClickTip(pBuilding.gameObject);
        }
    }

    void Update()
    {
        if (m_curCameraTime < m_MaxCameraTime && m_curCameraTime + Time.deltaTime >= m_MaxCameraTime)
        {
            // the camera's way onto the map is over: the map's menu
            LevelUIData.Instance().SetFlag((uint)LevelUIData.LevelUI_Flag.LevelUIData_MapSelectPanelOpen, 1);
        }
        m_curCameraTime += Time.deltaTime;
        if (!m_IsSwitchBuilding)
        {
            return;
        }
        m_pSwitchTime += Time.deltaTime;
        if (m_pSwitchBuilding != null)
        {
            Target.position = Vector3.Lerp(m_SwitchFrom, m_pSwitchBuilding.transform.position, Mathf.Clamp01(m_pSwitchTime / m_pMaxSwitchTime));
        }
        if (m_pSwitchTime >= m_pMaxSwitchTime)
        {
            m_IsSwitchBuilding = false;
        }
    }
}
