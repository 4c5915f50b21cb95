using UnityEngine;

// a thing the gold miner's hook can catch; ResetParent puts it back where it lay
public class MineObject : MonoBehaviour
{
    private Transform m_Parent;
    private Vector3 m_LocalPos;

    void Awake()
    {
        m_Parent = transform.parent;
        m_LocalPos = transform.localPosition;
    }

    public void ResetParent()
    {
        transform.parent = m_Parent;
        transform.localPosition = m_LocalPos;
    }
}
