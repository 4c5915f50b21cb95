using UnityEngine;

/// <summary>
/// The cloud that covers the screen while one view changes to another: once it has closed,
/// it calls OnOpenCloud (the change happens behind it), then it opens and hides itself.
/// </summary>
public class CloudUI : MonoBehaviour
{
    public delegate void OnOpenCloudDelegate();

    const float CLOSE_TIME = 0.5f;
    const float OPEN_TIME = 0.5f;

    public event OnOpenCloudDelegate OnOpenCloud;
    public bool ForceOpen = false;

    float m_Timer;
    bool m_Called;

    void OnEnable()
    {
        m_Timer = 0f;
        m_Called = false;
    }

    void Update()
    {
        m_Timer += Time.deltaTime;
        if (!m_Called && m_Timer >= CLOSE_TIME)
        {
            m_Called = true;
            if (OnOpenCloud != null)
            {
                OnOpenCloud();
            }
        }
        if (m_Called && m_Timer >= CLOSE_TIME + OPEN_TIME)
        {
            gameObject.SetActive(false);
        }
    }
}
