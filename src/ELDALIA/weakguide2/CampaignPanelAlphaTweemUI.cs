/*
 * Cross-fades the Panel/Center panel for a chapter change. Reset restarts the timer, and the first
 * half fades the panel out. At the first frame of the second half, s_NextChapterID is copied into
 * s_ChapterID and GetPrivousLevel runs. The second half then fades the panel back in.
 */
using UnityEngine;

public class CampaignPanelAlphaTweemUI : MonoBehaviour
{
    UIPanel m_LeftPanel;

    /// <summary>
    /// The timer starts equal to m_MaxTick, so nothing animates until Reset. After the fade, Update
    /// keeps setting alpha to 1 every frame.
    /// </summary>
    public float m_Tick = 0.5f;

    public float m_MaxTick = 0.5f;

    void Awake()
    {
        m_LeftPanel = transform.Find("Panel/Center").GetComponent<UIPanel>();
    }

    public void Reset()
    {
        m_Tick = 0;
    }

    void Update()
    {
        if (m_Tick < m_MaxTick / 2)
        {//  0 - m_MaxTick/2 左边退出动画

            m_LeftPanel.alpha = Mathf.Lerp(1, 0.01f, m_Tick / (m_MaxTick / 2));


            m_Tick += Time.deltaTime;
        }
        else if (m_Tick < m_MaxTick)
        {//m_MaxTick/2 - m_MaxTick 中间显示动画

            if (CampaignUIData.s_NextChapterID != CampaignUIData.s_ChapterID)
            {
                CampaignUIData.s_ChapterID = CampaignUIData.s_NextChapterID;
                CampaignUIData.GetPrivousLevel();
            }

            m_LeftPanel.alpha = Mathf.Lerp(0.01f, 1, (m_Tick - m_MaxTick / 2) / (m_MaxTick / 2));


            m_Tick += Time.deltaTime;
        }
        else
        {
            m_LeftPanel.alpha = 1;
        }
    }
}
