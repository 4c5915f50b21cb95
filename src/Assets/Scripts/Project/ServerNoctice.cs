using UnityEngine;

/// <summary>
/// The notice line (UI_NoticePanel) that shows one broadcast at a time:
/// type 0 the top line, 1 the lower line. Idle again once the text has been shown long enough.
/// </summary>
public class ServerNoctice : MonoBehaviour
{
    const float SHOW_TIME = 8f;

    public bool isIdle = true;
    UILabel m_Label;
    float m_ShowTime;

    public void Init(int _Type)
    {
        m_Label = GetComponentInChildren<UILabel>();
        gameObject.SetActive(false);
        isIdle = true;
    }

    public void AddInfo(string info)
    {
        if (m_Label != null)
        {
            m_Label.text = info;
        }
        gameObject.SetActive(true);
        m_ShowTime = 0f;
        isIdle = false;
    }

    void Update()
    {
        if (isIdle)
        {
            return;
        }
        m_ShowTime += Time.deltaTime;
        if (m_ShowTime >= SHOW_TIME)
        {
            isIdle = true;
            gameObject.SetActive(false);
        }
    }

    public void Release()
    {
        Destroy(gameObject);
    }
}
