/*
 * Drives the selection marker for the box-finding map. A tap is snapped to the nearest grid cell,
 * the marker moves there, and the chosen cell is stored in MapFindBaodUIData. Each frame the
 * marker is shown while a cell is chosen. During a countdown, the shared spinning timer sprite
 * from MapAirShip is drawn over it. When the open-update flag is raised, the click effect replays
 * at the marker.
 */
using UnityEngine;

public class MapFindBao : MonoBehaviour
{
    private GameObject m_Target;
    private GameObject m_Effect;

    private float m_OffsetX = 0;
    private float m_OffsetY = 0;

    void Awake()
    {
        m_Target = transform.FindChild("Target").gameObject;
        m_Effect = transform.FindChild("dianji").gameObject;
        m_Effect.SetActive(false);

        // Cell spacing is the span between map corners divided by rows plus one and by columns
        // plus one; a vertical span of 2 with 9 rows gives 0.2 per cell.
        m_OffsetY = (MapSystem.s_pMapCorner[1].transform.localPosition.y - MapSystem.s_pMapCorner[0].transform.localPosition.y) / (MapSystem.m_nMapGridRow + 1);
        m_OffsetX = (MapSystem.s_pMapCorner[3].transform.localPosition.x - MapSystem.s_pMapCorner[0].transform.localPosition.x) / (MapSystem.m_nMapGridColumn + 1);
    }

	public void Init()
	{
		m_Target.SetActive(false);
	}

    void OnDisable()
    {
        m_Effect.SetActive(false);
        MapAirShip.m_TimeObj.transform.gameObject.SetActive(false);
    }

    public void Update()
    {
        if (MapFindBaodUIData.s_ShowX != -1 && MapFindBaodUIData.s_ShowY != -1)
        {
            m_Target.SetActive(true);
        }
        else
        {
            m_Target.SetActive(false);
        }

        // The shared timer object is hidden every frame and shown again only by ShowSprite while a
        // countdown runs.
        MapAirShip.m_TimeObj.transform.gameObject.SetActive(false);
        if (MapFindBaodUIData.s_ShowX != -1 && MapFindBaodUIData.s_ShowY != -1 && MapFindBaodUIData.s_StartSelectTime != -1)
        {
            ShowSprite();
        }

        if (MapFindBaodUIData.Instance().CheckFlag((int)EFlagValue.FindBaoUpdate, 0))
        {
            MapFindBaodUIData.Instance().ClearFlag((int)EFlagValue.FindBaoUpdate, 0);
            // Turning the effect off and on restarts it; it is then moved to the marker.
            m_Effect.SetActive(false);
            m_Effect.SetActive(true);
            m_Effect.transform.position = m_Target.transform.position;
        }
    }
    
    public void MousePress(Vector3 point)
    {
        // Taps are ignored while a countdown is running, so the selected cell cannot change
        // mid-countdown.
        if (MapFindBaodUIData.s_StartSelectTime != -1)
        {
            return;
        }

        // Moving the marker to the point and reading localPosition converts the world point into
        // the marker's parent space; the old position is then restored.
        Vector3 tBack = m_Target.transform.position;
        m_Target.transform.position = point;
        Vector3 tLocalPos = m_Target.transform.localPosition;
        m_Target.transform.position = tBack;
        
        int tX = Mathf.RoundToInt((tLocalPos.x - MapSystem.s_pMapCorner[0].transform.localPosition.x) / m_OffsetX);
        int tY = Mathf.RoundToInt((tLocalPos.y - MapSystem.s_pMapCorner[0].transform.localPosition.y) / m_OffsetY);
        // Indexes run from 0 to count plus one on each axis. Y is flipped so stored rows count
        // from the far corner: with 9 rows, tY 0 becomes row 10. Cells already opened are
        // rejected, checked with the flipped row.
        if (tX >= 0 && tX <= MapSystem.m_nMapGridColumn + 1 && tY >= 0 && tY <= MapSystem.m_nMapGridRow + 1 && !MapFindBaodUIData.HasOpen(tX, MapSystem.m_nMapGridRow + 1 - tY))
        {
            // Snaps the marker to the cell's grid point, slightly off the map plane at z 0.008.
            m_Target.transform.localPosition = new Vector3(tX * m_OffsetX + MapSystem.s_pMapCorner[0].transform.localPosition.x, tY * m_OffsetY + MapSystem.s_pMapCorner[0].transform.localPosition.y, 0.008f);
            MapFindBaodUIData.s_ShowX = tX;
            MapFindBaodUIData.s_ShowY = MapSystem.m_nMapGridRow + 1 - tY;
        }
    }

    // 显示搏杀时间图片
    void ShowSprite()
    {
        Vector3 tPosition = m_Target.transform.FindChild("Target").position;
        Vector3 tShowPosition = tPosition;
        tShowPosition = CameraManager.Instance().m_Camera.WorldToViewportPoint(tShowPosition);
        tShowPosition = UICamera.mainCamera.ViewportToWorldPoint(tShowPosition);
        tShowPosition.z = -1;

        Vector3 tDist = CameraManager.Instance().m_Camera.transform.position - tPosition;
        float tDistance = tDist.magnitude;

        float tMaxDistance = 0.05f;
        float tMinDistance = 0.9f;

        // Same distance-to-scale mapping as the airship sprite: near the camera the timer is
        // large, and at 0.9 or farther it shrinks to 0.4.
        float tFactor = Mathf.InverseLerp((tMaxDistance + tMinDistance) / 2 / tMaxDistance, (tMaxDistance + tMinDistance) / 2 / tMinDistance, (tMaxDistance + tMinDistance) / 2 / tDistance);

        float tMaxScale = 1.5f;
        float tMinScale = 0.4f;
        float tLerpScale = Mathf.Lerp(tMaxScale, tMinScale, tFactor);
        float tOffset = Mathf.Lerp(0.2f, 0.03f, tFactor);

        tShowPosition.y += tOffset * transform.localScale.x;

        MapAirShip.m_TimeObj.transform.position = tShowPosition;
        MapAirShip.m_TimeObj.transform.localPosition = new Vector3(MapAirShip.m_TimeObj.transform.localPosition.x, MapAirShip.m_TimeObj.transform.localPosition.y, 0);
        MapAirShip.m_TimeObj.transform.localScale = Vector3.one * tLerpScale;
        MapAirShip.m_TimeObj.transform.gameObject.SetActive(true);
        MapAirShip.m_TimeSpriteSprite.gameObject.transform.localPosition = (Vector3.right * 10.0f * tLerpScale * Mathf.Sin(Time.realtimeSinceStartup * 5))
            + (Vector3.up * 10.0f * tLerpScale * Mathf.Cos(Time.realtimeSinceStartup * 5));
        // Unlike the airship version, the back sprite is hidden here.
        MapAirShip.m_TimeSpriteBack.SetActive(false);
        MapAirShip.m_TimeTxt.gameObject.SetActive(false);
        MapAirShip.m_TimeSprite.gameObject.SetActive(true);
    }
}
