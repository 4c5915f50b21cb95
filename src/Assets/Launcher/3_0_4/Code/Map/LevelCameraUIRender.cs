/*
 * Shows a frozen snapshot of the 3D scene on a UI texture and fades it out while the real camera
 * is moved underneath. On enable, a child camera copies the main camera's pose and renders into a
 * temporary render texture shown by a UITexture. From the second frame on, Update switches that
 * camera off so the texture keeps its last image. It then re-aims the main camera at
 * MapTouchManager's target and records the result in LevelCameraMove.s_CameraMoveData. The panel
 * alpha fades until m_MaxTime passes, and the object then deactivates itself, which releases the
 * texture in OnDisable.
 */
using UnityEngine;
public class LevelCameraUIRender : MonoBehaviour {
    public float m_MaxTime = 0.5f;

    private GameObject m_pCamera = null;
    private UITexture m_pTextureUI = null;
    public float m_Time = 0;

    private void OnEnable()
    {
        // The child lookups run only once; later enables reuse the cached references.
        if (m_pCamera == null)
        {
            Transform cameraT = transform.FindChild("CameraBg");
            m_pCamera = cameraT.gameObject;
            m_pPanel = gameObject.GetComponent<UIPanel>();
            Transform textureT = transform.FindChild("TextureBg");
            m_pTextureUI = textureT.GetComponent<UITexture>();
        }

        UIRoot mRoot = UIManager.Instance().GetUIRoot().GetComponent<UIRoot>();
        float mWidthPotential = (float)mRoot.activeHeight / (float)Screen.height;
        // Each enable takes a fresh temporary texture sized to the UIRoot's manual resolution with
        // a 16-bit depth buffer, and OnDisable gives it back, so every enable is matched by a
        // release.
        m_pRenderTexture = RenderTexture.GetTemporary(mRoot.manualWidth, mRoot.manualHeight, 16, RenderTextureFormat.ARGB32);
        m_pCamera.GetComponent<Camera>().targetTexture = m_pRenderTexture;
        m_pTextureUI.mainTexture = m_pRenderTexture;
        m_pTextureUI.MakePixelPerfect();
        m_pCamera.SetActive(true);
        // Copying the main camera's pose makes the snapshot match what was on screen at the moment
        // of enabling.
        m_pCamera.transform.position = CameraManager.Instance().m_Camera.transform.position;
        m_pCamera.transform.rotation = CameraManager.Instance().m_Camera.transform.rotation;
        m_pCamera.transform.localScale = CameraManager.Instance().m_Camera.transform.localScale;
        m_Time = 0;

        m_pPanel.alpha = 1;
    }

    private UIPanel m_pPanel = null;
    private RenderTexture m_pRenderTexture = null;

    private void OnDisable()
    {
        RenderTexture.ReleaseTemporary(m_pRenderTexture);
        m_pRenderTexture = null;
    }

    private void Update()
    {
        // m_Time is still 0 on the first frame after enabling, so the child camera gets one frame
        // to render before it is switched off. The activeSelf check keeps this block to a single
        // run per enable.
        if (m_Time > 0)
        {
            if (m_pCamera.activeSelf)
            {
                m_pCamera.SetActive(false);

                float AngleY = 0.0f;
                // The yaw snaps to 0 or 360 depending on which half of the circle mDegX is in: 200
                // becomes 360 and 90 becomes 0, and both give the same facing.
                if (MapTouchManager.Instance().mDegX > 180)
                {
                    AngleY = 360.0f;
                }

                bool isBoss = false;
                if (MapTouchManager.m_pSwitchBuilding != null)
                {
                    MapPlayBuiding bl = MapTouchManager.m_pSwitchBuilding.GetComponent<MapPlayBuiding>();
                    MapBuiding sc = MapTouchManager.m_pSwitchBuilding.GetComponent<MapBuiding>();
                    if (bl != null)
                    {
                        if (bl.m_pBuildInfo.type == 7)
                        {
                            isBoss = true;
                            // For the building type checked here, the orbit target moves to the
                            // building's position shifted along world x by BattlePosNearOffset.
                            MapTouchManager.Instance().Target.position = MapTouchManager.m_pSwitchBuilding.transform.position + MapTouchManager.Instance().BattlePosNearOffset * Vector3.right;
                        }
                    }
                    if (sc != null)
                    {
                        if (sc.m_pBuildInfo.type == 3)
                        {
                            isBoss = true;
                            MapTouchManager.Instance().Target.position = MapTouchManager.m_pSwitchBuilding.transform.position + MapTouchManager.Instance().BattlePosNearOffset * Vector3.right;
                        }
                    }
                }
                MapTouchManager.Instance().mDegX = AngleY;

                // Places the camera mCurDistance behind the target, along the direction given by
                // pitch mDegY and the chosen yaw, then turns it to face the target.
                CameraManager.Instance().m_Camera.transform.position = MapTouchManager.Instance().Target.position - Quaternion.Euler(MapTouchManager.Instance().mDegY, AngleY, 0.0f) * Vector3.forward * MapTouchManager.Instance().mCurDistance;
                CameraManager.Instance().m_Camera.transform.LookAt(MapTouchManager.Instance().Target.position);

                LevelCameraMove.s_CameraMoveData.position = CameraManager.Instance().m_Camera.transform.position;
                LevelCameraMove.s_CameraMoveData.quaternion = CameraManager.Instance().m_Camera.transform.rotation;

                if (isBoss)
                {
                    MapBossAnimation sc = MapTouchManager.m_pSwitchBuilding.GetComponentInChildren<MapBossAnimation>();
                    if (sc != null)
                    {
                        sc.RotateBuildingByRender();
                    }
                }
            }
        }
        // Alpha goes from 1 toward 0.01 as m_Time approaches m_MaxTime; with the default 0.5, an
        // m_Time of 0.25 gives about 0.505. Mathf.Lerp clamps, so alpha never drops below 0.01.
        m_pPanel.alpha = Mathf.Lerp(1, 0.01f, m_Time / m_MaxTime);
        m_Time += Time.deltaTime;
        // Deactivating here triggers OnDisable, which releases the render texture.
        if (m_MaxTime < m_Time)
        {
            gameObject.SetActive(false);
        }
    }
}
