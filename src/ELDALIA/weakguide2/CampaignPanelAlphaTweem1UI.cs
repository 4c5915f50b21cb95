/*
 * Fades the child Panel in after Reset. Alpha holds at 0.01 for the first half of m_MaxTick
 * because Mathf.Lerp clamps the negative fraction, then rises to 1, and the component disables
 * itself.
 */
using UnityEngine;

public class CampaignPanelAlphaTweem1UI : MonoBehaviour
{
    public float m_Tick = 0;

    public float m_MaxTick = 0.5f;

    UIPanel m_Panel;

    void Awake()
    {
        m_Panel = transform.Find("Panel").GetComponent<UIPanel>();
    }

    public void Reset()
    {
        enabled = true;

        m_Tick = 0;
        m_Panel.alpha = 0.01f;
    }

    void OnDisable()
    {
        m_Panel.alpha = 1;
    }

    void Update()
    {
        if (m_Tick < m_MaxTick)
        {//m_MaxTick/2 - m_MaxTick 中间显示动画

            // With m_MaxTick 0.5, a tick of 0.375 gives (0.375-0.25)/0.25 = 0.5, so alpha is about
            // 0.5.
            m_Panel.alpha = Mathf.Lerp(0.01f, 1, (m_Tick - m_MaxTick / 2) / (m_MaxTick / 2));


            m_Tick += Time.deltaTime;
        }
        else
        {
            m_Panel.alpha = 1;
            enabled = false;
        }
    }
}
