/*
 * Plays a pop-in for an item panel. After an optional wait given by a negative start time, the
 * panel scales from PRE_STAR_SCALE down to 1 over m_MaxTime. A white cover tween starts after
 * m_BeginWhiteTime, and the component disables itself after m_EndWhiteTime. Init sets the start
 * time and duration that OnEnable and Update read.
 */
using UnityEngine;

public class ItemMoving : MonoBehaviour
{
    private TweenAlpha m_TweenAlpha;
    private UIPanel m_Panel;

    public float m_BeginWhiteTime = 0.15f;
    public float m_EndWhiteTime = 0.29f;
    public float PRE_STAR_SCALE = 3f;

    public float m_BeginTime;
    public float m_Time;
    private float m_MaxTime;

    /// <summary>
    /// This is set again when the pop-in ends, so the next enable restarts the clock from
    /// m_BeginTime; an enable after DeActive does not restart it.
    /// </summary>
    private bool m_bNeedInit = true;
    void OnEnable()
    {
        if (m_Panel == null)
        {
            m_Panel = transform.GetComponent<UIPanel>();
            m_TweenAlpha = transform.FindChild("Cover").GetComponent<TweenAlpha>();
        }
        if (m_bNeedInit)
        {
            m_Time = m_BeginTime;
        }
        m_bNeedInit = false;
    }

    public void DeActive()
    {
        enabled = false;
        transform.localScale = Vector3.one;
        m_Panel.clipping = UIDrawCall.Clipping.None;
    }
    public void Init(float beginTime)
    {
        m_BeginTime = beginTime;
        m_MaxTime = 0.15f;
    }
    // Update is called once per frame
    void Update()
    {
        {
            m_Time += Time.deltaTime;

            if (m_Time < 0)
            {
                // Example: with beginTime -0.2, the panel stays nearly transparent for 0.2 s
                // before the scale-in starts.
                m_Panel.alpha = 0.01f;
                return;
            }
            else
            {
                m_Panel.alpha = 1f;
            }

            if (m_Time > m_BeginWhiteTime)
            {
                if (m_TweenAlpha.enabled == false || m_TweenAlpha.gameObject.activeSelf == false)
                {
                    m_TweenAlpha.gameObject.SetActive(true);
                    m_TweenAlpha.ResetToBeginning();
                    m_TweenAlpha.enabled = true;
                }
            }
            if (m_Time > m_EndWhiteTime)
            {
                transform.localScale = Vector3.one;
                enabled = false;
                m_bNeedInit = true;
                m_TweenAlpha.gameObject.SetActive(false);
            }


            if (m_Time <= m_MaxTime)
            {
                float _r = m_Time / m_MaxTime;
                // Example: at m_Time 0.075 of 0.15, _r is 0.5 and the scale is 2 with the default
                // of 3.
                transform.localScale = Vector3.one * Mathf.Lerp(PRE_STAR_SCALE, 1f, _r);
            }
            else
            {
                transform.localScale = Vector3.one;
            }
        }
    }
}
