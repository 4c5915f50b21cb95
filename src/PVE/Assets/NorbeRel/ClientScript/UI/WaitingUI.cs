/*
 * Shows a waiting overlay whose contents appear only after it has stayed enabled for s_hideTime,
 * then replays their scale and fade tweens; shorter waits show nothing.
 */
using UnityEngine;

public class WaitingUI : MonoBehaviour
{
    GameObject m_Contents;
    bool bHiden;
    TweenScale m_Tween;
    TweenAlpha m_Tween2;
    float m_Timer = 0;

    public static float s_hideTime = 0.2f;
    public float m_MaxWaitingTime = 16.0f;
    Vector3 m_Rotate = Vector3.zero;

    void OnEnable()
    {
        m_Timer = 0;
        bHiden = true;
        // On the first activation OnEnable runs before Start, while m_Contents is still null.
        if (m_Contents != null)
        {
            m_Contents.SetActive(false);
        }
    }

    // Use this for initialization
    void Start()
    {
        m_Contents = transform.FindChild("Contents").gameObject;
        m_Contents.SetActive(false);
        m_Tween = m_Contents.transform.FindChild("Bg").GetComponent<TweenScale>();
        m_Tween2 = m_Contents.transform.FindChild("Label").GetComponent<TweenAlpha>();
    }

    // Update is called once per frame
    void Update()
    {
        RotateTimeControl();
    }

    void RotateTimeControl()
    {
        m_Timer += Time.deltaTime;
        if (bHiden)
        {
            // Fires once per activation because bHiden drops to false. With the 0.2 s default, the
            // contents appear on the first frame at or past 0.2 s.
            if (m_Timer >= s_hideTime)
            {
                bHiden = false;
                m_Contents.SetActive(true);
                m_Tween.ResetToBeginning();
                m_Tween.enabled = true;
                m_Tween2.ResetToBeginning();
                m_Tween2.enabled = true;
            }
            return;
        }
    }
}
