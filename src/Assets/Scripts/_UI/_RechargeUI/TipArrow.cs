/*
 * Shows the two arrow children of this object according to how far the linked NGUI panel has
 * scrolled vertically from its starting clip offset. Init must run before Update, which reads the
 * cached components.
 */
using UnityEngine;

public class TipArrow : MonoBehaviour 
{
    public GameObject m_ScrollObj;

    private UIScrollView m_ScrollView;
    private UIPanel m_Panel;
    private GameObject m_LeftArrow;
    private GameObject m_RightArrow;

    public float m_InitY = -46f;

    public void Init()
    {
        m_ScrollView = m_ScrollObj.GetComponent<UIScrollView>();
        m_Panel = m_ScrollObj.GetComponent<UIPanel>();
        m_LeftArrow = transform.FindChild("Left").gameObject;
        m_RightArrow = transform.FindChild("Right").gameObject;
        InitY();
    }

    public void InitY()
    {
        if (m_Panel != null)
        {
            m_InitY = m_Panel.clipOffset.y;
        }
    }

    void Update()
    {
        Bounds mBounds = m_ScrollView.bounds;
        // sum is content height minus visible height, for example 500 − 300 = 200. With m_InitY at
        // −46, the Right arrow stays shown while clipOffset.y is above −244.
        int sum = Mathf.RoundToInt(Mathf.Abs(mBounds.max.y - mBounds.min.y) - (float)m_Panel.baseClipRegion.w);

        if (m_Panel.clipOffset.y < m_InitY)
        {
            m_LeftArrow.SetActive(true);
        }
        else
        {
            m_LeftArrow.SetActive(false);
        }

        if (m_Panel.clipOffset.y > m_InitY - (sum - 2))
        {
            m_RightArrow.SetActive(true);
        }
        else
        {
            m_RightArrow.SetActive(false);
        }
    }
}
