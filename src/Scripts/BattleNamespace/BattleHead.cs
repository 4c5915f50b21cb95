/*
 * Animates a battle head icon and its background popping in and out. Show and Hiden each set an
 * optional delay and a direction. Update counts the delay down and returns early until it expires,
 * then runs a scale-and-fade over m_MaxTime. The pop-in grows both sprites from half size and
 * fades them up to 0.8, or to full opacity for the first head; the pop-out reverses this and
 * deactivates the sprites. A pop-out started with isEnd raises a flag on BattleUIData when it
 * finishes.
 */
using UnityEngine;

public class BattleHead : MonoBehaviour
{
    public float m_Time = 0;
    public float m_MaxTime = 0;
    /// <summary>
    /// Show and Hiden set m_Show and m_Hiden as opposites, and Update clears each one when its
    /// animation completes.
    /// </summary>
    public bool m_Show = false;
    public bool m_Hiden = false;
    public UISprite m_Icon;
    public UISprite m_BG;
    public float m_DelayTime = 0;
    public bool m_isDelay = false;
    public Vector3 m_TargetPos = new Vector3(-200, 0, 0);
    public Vector3 m_InitPos;
    public bool m_isEnd = false;
    public bool m_isFirst = false;

    public void Init(bool isFirst)
    {
        m_isFirst=isFirst;
        // Disable runs before the position reset, so any pending delay or animation is dropped and
        // both sprites start hidden.
        Disable();
        transform.localPosition = m_InitPos;
    }

    public void Disable()
    {
        m_isDelay = false;
        m_Show = false;
        m_Hiden = false;

        m_Icon.gameObject.SetActive(false);
        m_BG.gameObject.SetActive(false);
        m_Icon.transform.localScale = Vector3.one;
        m_BG.transform.localScale = Vector3.one;

        // Hiden does not change m_MaxTime, so a pop-out lasts whatever duration was last set here
        // or in Show.
        m_MaxTime = 0.05f;
    }

    public void Show(float _delayTime = 0)
    {
        m_isDelay = true;
        m_DelayTime = _delayTime;
        m_Show = true;
        m_Hiden = false;
        m_Time = 0;
        m_MaxTime = 0.05f;
        // The sprites stay hidden through the delay, and Update activates them only when the delay
        // runs out with m_Show still set.
        m_Icon.gameObject.SetActive(false);
        m_BG.gameObject.SetActive(false);
        transform.localPosition = m_InitPos;
    }

    public void Hiden(float _delayTime = 0,bool isEnd=false)
    {
        m_isDelay = true;
        m_DelayTime = _delayTime;
        m_Hiden = true;
        m_Show = false;
        m_Time = 0;
        m_isEnd = isEnd;
    }


    void Update()
    {
        if (m_isDelay)
        {
            m_DelayTime -= Time.deltaTime;
            if (m_DelayTime <= 0)
            {
                m_isDelay = false;
                if (m_Show)
                {
                    m_Icon.gameObject.SetActive(true);
                    m_BG.gameObject.SetActive(true);
                }
            }
            else
            {
                // No animation step runs while the delay is still counting down.
                return;
            }
        }

        if (m_Show)
        {
            float miniGray=0.8f;
            if(m_isFirst)
            {
                miniGray=1f;
            }
            m_Time += Time.deltaTime;
            if (m_Time > m_MaxTime)
            {
                m_Show = false;
                m_Icon.transform.localScale = Vector3.one;
                m_BG.transform.localScale = Vector3.one;

                m_Icon.alpha = miniGray;
                m_BG.alpha = miniGray;
            }
            else
            {
                // Example: at m_Time 0.025 of 0.05, _r1 is 0.5, which gives scale 0.75 and alpha
                // 0.45 when miniGray is 0.8.
                float _r1 = m_Time / m_MaxTime;
                m_Icon.transform.localScale = Vector3.one * Mathf.Lerp(0.5f, 1.0f, _r1);
                m_BG.transform.localScale = Vector3.one * Mathf.Lerp(0.5f, 1.0f, _r1);
                m_Icon.alpha = Mathf.Lerp(0.1f, miniGray, _r1);
                m_BG.alpha = Mathf.Lerp(0.1f, miniGray, _r1);
            }
        }
        if (m_Hiden)
        {
            // The pop-out always fades from 0.8, whether or not m_isFirst is set.
            float miniGray = 0.8f;
            m_Time += Time.deltaTime;
            if (m_Time > m_MaxTime)
            {
                m_Hiden = false;
                m_Icon.transform.localScale = Vector3.one;
                m_BG.transform.localScale = Vector3.one;

                m_Icon.gameObject.SetActive(false);
                m_BG.gameObject.SetActive(false);
                if (m_isEnd)
                {
                    // m_isEnd is cleared first, so the flag is raised once per Hiden call.
                    m_isEnd = false;
                    BattleUIData.Instance().SetFlag(128, 1);
                }

            }
            else
            {
                float _r1 = m_Time / m_MaxTime;
                m_Icon.transform.localScale = Vector3.one * Mathf.Lerp(1.0f, 0.5f, _r1);
                m_BG.transform.localScale = Vector3.one * Mathf.Lerp(1.0f, 0.5f, _r1);
                m_Icon.alpha = Mathf.Lerp(miniGray, 0.1f, _r1);
                m_BG.alpha = Mathf.Lerp(miniGray, 0.1f, _r1);
            }

        }
    }
}
