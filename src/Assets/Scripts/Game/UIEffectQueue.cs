using UnityEngine;

/// <summary> keeps a particle effect drawn just above (or below) the UI panel of a widget; drawing order only </summary>
public class UIEffectQueue : MonoBehaviour
{
    public GameObject m_Target;
    public int m_Offset;

    public void Init(GameObject _Target, int _Offset)
    {
        m_Target = _Target;
        m_Offset = _Offset;
    }
}
