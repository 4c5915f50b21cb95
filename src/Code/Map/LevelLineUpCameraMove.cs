/*
 * Moves the main camera from wherever it is when the component is enabled to this class's own
 * s_CameraData4 pose over m_MaxCameraTime. The blend is linear, so 0.25 s into the default 1 s
 * puts the camera a quarter of the way.
 */
using UnityEngine;
public class LevelLineUpCameraMove : MonoBehaviour
{
    public float m_MaxCameraTime = 1.0f;
    public float m_curCameraTime = 0.0f;
    public Vector3 m_StartCameraPos;
    public Quaternion m_StartCameraRotation;

    public static CameraData s_CameraData4 = new CameraData();

    void OnEnable()
    {
        m_StartCameraPos = CameraManager.Instance().m_Camera.transform.position;
        m_StartCameraRotation = CameraManager.Instance().m_Camera.transform.rotation;
        m_curCameraTime = 0;
    }

    void OnDisable()
    {
        enabled = false;
    }

    void Update()
    {
        m_curCameraTime += Time.deltaTime;
        // Once time runs out, the camera is set exactly on the target pose instead of relying on
        // the last blend, and the component switches itself off; enabling it again restarts from
        // the current pose.
        if (m_curCameraTime > m_MaxCameraTime)
        {
            enabled = false;
            CameraManager.Instance().m_Camera.transform.position = s_CameraData4.position;
            CameraManager.Instance().m_Camera.transform.rotation = s_CameraData4.quaternion;
        }
        else
        {
            float rate = m_curCameraTime / m_MaxCameraTime;
            CameraManager.Instance().m_Camera.transform.position = Vector3.Lerp(m_StartCameraPos, s_CameraData4.position, rate);
            CameraManager.Instance().m_Camera.transform.rotation = Quaternion.Slerp(m_StartCameraRotation, s_CameraData4.quaternion, rate);
        }
    }
}
