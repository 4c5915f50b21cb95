using UnityEngine;

/// <summary>
/// The main city's camera: it keeps looking at its target t, which a drag or a building moves.
/// Move says whether the player may drag it; mDontMove stops it while a screen covers the city. It rests while the city
/// is hidden (its target with it): the world map's views move the camera then.
/// </summary>
public class CameraMove : MonoBehaviour
{
    public static bool Move = true;
    static CameraMove s_CameraMove;

    public bool mDontMove = false;
    public GameObject t;
    public Transform Target;
    Vector3 m_Offset;

    void Awake()
    {
        s_CameraMove = this;
    }

    public void InitTargetCamera()
    {
        if (Target != null)
        {
            m_Offset = transform.position - Target.position;
        }
    }

    void LateUpdate()
    {
        if (Target != null && !mDontMove && Target.gameObject.activeInHierarchy)
        {
            transform.position = Target.position + m_Offset;
        }
    }

    //镜头移到建筑上
    public static void SwitchToBuilding(GameObject build)
    {
        if (s_CameraMove == null || s_CameraMove.Target == null || build == null)
        {
            return;
        }
        Vector3 pos = build.transform.position;
        s_CameraMove.Target.position = new Vector3(pos.x, s_CameraMove.Target.position.y, pos.z);
    }
}
