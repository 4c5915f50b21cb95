/*
 * Drives star animations on a result screen with per-frame timers. It switches the parent
 * UIPanel's clipping mode for white flashes and toggles the parent off and on after each switch.
 * StarMoving2 runs a two-step bump, or a plain hold for a gray star, then plays a sound.
 * StarMoving either flies a star from a start to a target position while shrinking and rotating
 * it, or pulses it in place when it sets itself up on enable. Both disable their component when
 * done.
 */
using UnityEngine;

public class StarMoving2 : MonoBehaviour
{
    private float m_MaxTime = 0.1f;
    public float m_MaxTime2 = 0.05f;
    public float m_MaxTime3 = 0.08f;

    public float m_Time;
    public bool m_IsGray = false;

    public int _step = 0;

    public void Init(bool isGray)
    {
        _step = 0;
        m_Time = 0;
        m_IsGray = isGray;
        if (!m_IsGray)
        {
            // Only a lit star flashes; a gray star keeps its current clipping.
            transform.parent.GetComponent<UIPanel>().clipping = UIDrawCall.Clipping.WhiteFlash;
        }
        transform.parent.gameObject.SetActive(false);
        transform.parent.gameObject.SetActive(true);

        transform.localScale = Vector3.one;
    }

    /// <summary>
    /// Every finish path ends here: the scale snaps to 1, updates stop, the sound plays, and
    /// clipping is reset only if a flash mode is still set.
    /// </summary>
    public void End()
    {
        transform.localScale = Vector3.one;
        enabled = false;
        AudioManager.Instance().PlayNormalAudio("xingxing");
        if (transform.parent.GetComponent<UIPanel>() && transform.parent.GetComponent<UIPanel>().clipping != UIDrawCall.Clipping.None)
        {
            transform.parent.GetComponent<UIPanel>().clipping = UIDrawCall.Clipping.None;
            transform.parent.gameObject.SetActive(false);
            transform.parent.gameObject.SetActive(true);
        }
    }

    void Update()
    {
        m_Time += Time.deltaTime;

        if (_step == 0)
        {
            if (m_Time >= m_MaxTime)
            {
                m_Time = 0;
                _step = 1;
                if (m_IsGray)
                {
                    End();
                }
                else
                {
                    // The peak scale of 1.3 is set exactly, and the flash ends as step 1 begins.
                    transform.localScale = Vector3.one * 1.3f;
                    transform.parent.GetComponent<UIPanel>().clipping = UIDrawCall.Clipping.None;
                    transform.parent.gameObject.SetActive(false);
                    transform.parent.gameObject.SetActive(true);
                }
            }
            else
            {
                float _r = m_Time / m_MaxTime;
                if (m_IsGray)
                {
                    // A gray star holds scale 1 for m_MaxTime.
                    transform.localScale = Vector3.one * Mathf.Lerp(1f, 1f, _r);
                }
                else
                {
                    transform.localScale = Vector3.one * Mathf.Lerp(1f, 1.3f, _r);
                }
            }
        }
        else if (_step == 1)
        {
            if (m_Time >= m_MaxTime3)
            {
                End();
            }
            else
            {
                // The ratio divides by m_MaxTime (0.1) while the step ends at m_MaxTime3 (0.08).
                // At 0.08 the ratio is 0.8 and the scale is 1.06, and End then snaps it to 1.
                float _r = m_Time / m_MaxTime;
                transform.localScale = Vector3.one * Mathf.Lerp(1.3f, 1f, _r);
            }
        }
    }
}

public class StarMoving : MonoBehaviour
{
    public const float ROTATE_START = 180f;

    private Vector3 m_StartPos;
    private Vector3 m_TargetPos;

    public float m_Time;
    private float m_MaxTime;

    public float m_MaxTime2 = 0.3f;
    public float m_MaxTime3 = 0.4f;

    public float m_MaxTime4 = 0.1f;
    public float m_MaxTime5 = 0.3f;

    public float m_BigScale = 1.7f;

    /// <summary>
    /// m_Bigger selects the mode: true for the in-place pulse set up by Init(), false for the
    /// fly-in set up by Init(start, target, time).
    /// </summary>
    private bool m_Bigger = false;
    public float PRE_STAR_SCALE = 10f;

    private bool m_bNeedInit = true;


    /// <summary>
    /// Call this after the component is enabled, because while m_bNeedInit is set, OnEnable
    /// overwrites these fields with the pulse setup.
    /// </summary>
    public void Init(Vector3 StartPos, Vector3 TargetPos, float time)
    {
        m_StartPos = StartPos;
        m_TargetPos = TargetPos;
        m_Time = 0;
        m_MaxTime = time;
        m_Bigger = false;
    }

    void OnEnable()
    {
        if (m_bNeedInit)
        {
            Init();
        }
        m_bNeedInit = false;
    }

    public void DeActive()
    {
        enabled = false;
        transform.localScale = Vector3.one;
        transform.parent.GetComponent<UIPanel>().clipping = UIDrawCall.Clipping.WhiteFlash5;
        // DeActive leaves m_bNeedInit as it is and sets WhiteFlash5 clipping without toggling the
        // parent.
        transform.localRotation = Quaternion.Euler(Vector3.forward * 360);
    }

    public void Init()
    {
        // Start and target both equal the current position, so the first 0.15 s only shrinks from
        // PRE_STAR_SCALE and rotates, without moving.
        m_StartPos = transform.localPosition;
        m_TargetPos = transform.localPosition;
        m_Time = 0;
        m_MaxTime = 0.15f;
        m_Bigger = true;
    }

    // Update is called once per frame
    void Update()
    {
        m_Time += Time.deltaTime;

        // The flash window between m_MaxTime4 and m_MaxTime5 is checked every frame in both modes,
        // and the parent is toggled only when the mode actually changes.
        if (m_Time >= m_MaxTime4 && m_Time <= m_MaxTime5)
        {
            if (transform.parent.GetComponent<UIPanel>() && transform.parent.GetComponent<UIPanel>().clipping != UIDrawCall.Clipping.WhiteFlash)
            {
                transform.parent.GetComponent<UIPanel>().clipping = UIDrawCall.Clipping.WhiteFlash;
                transform.parent.gameObject.SetActive(false);
                transform.parent.gameObject.SetActive(true);
            }
        }
        else
        {
            if (transform.parent.GetComponent<UIPanel>() && transform.parent.GetComponent<UIPanel>().clipping != UIDrawCall.Clipping.None)
            {
                transform.parent.GetComponent<UIPanel>().clipping = UIDrawCall.Clipping.None;
                transform.parent.gameObject.SetActive(false);
                transform.parent.gameObject.SetActive(true);
            }
        }

        if (m_Time > m_MaxTime)
        {
            if (m_Bigger)
            {

                // Pulse: after m_MaxTime the star grows to m_BigScale by m_MaxTime2, shrinks back
                // to 1 by m_MaxTime3, then ends on WhiteFlash5 clipping. Example: at 0.35 s with
                // the defaults, (0.35 - 0.3) / 0.1 = 0.5, which gives scale 1.35.
                transform.localRotation = Quaternion.Euler(Vector3.forward * 360);
                if (m_Time > m_MaxTime3)
                {
                    transform.localScale = Vector3.one;
                    if (transform.parent.GetComponent<UIPanel>() && transform.parent.GetComponent<UIPanel>().clipping != UIDrawCall.Clipping.WhiteFlash5)
                    {
                        transform.parent.GetComponent<UIPanel>().clipping = UIDrawCall.Clipping.WhiteFlash5;
                        transform.parent.gameObject.SetActive(false);
                        transform.parent.gameObject.SetActive(true);
                    }

                    enabled = false;
                    m_bNeedInit = true;
                    return;
                }
                else if (m_Time > m_MaxTime2)
                {
                    transform.localScale = Vector3.one * Mathf.Lerp(m_BigScale, 1f, (m_Time - m_MaxTime2) / (m_MaxTime3 - m_MaxTime2));
                }
                else
                {
                    transform.localScale = Vector3.one * Mathf.Lerp(1f, m_BigScale, (m_Time - m_MaxTime) / (m_MaxTime2 - m_MaxTime));
                }


                return;
            }
            else
            {
                // Fly-in finished: snap to the target, stop, play the sound and clear any flash.
                transform.localScale = Vector3.one;
                transform.localPosition = m_TargetPos;
                transform.localRotation = Quaternion.Euler(Vector3.forward * 360);

                enabled = false;
                m_bNeedInit = true;
                AudioManager.Instance().PlayNormalAudio("xingxing");
                if (transform.parent.GetComponent<UIPanel>() && transform.parent.GetComponent<UIPanel>().clipping != UIDrawCall.Clipping.None)
                {
                    transform.parent.GetComponent<UIPanel>().clipping = UIDrawCall.Clipping.None;
                    transform.parent.gameObject.SetActive(false);
                    transform.parent.gameObject.SetActive(true);
                }

                return;
            }
        }
        // Example: at half of m_MaxTime the star is at scale 5.5, midway between the two
        // positions, and rotated 270 degrees.
        float _r = m_Time / m_MaxTime;
        transform.localScale = Vector3.one * Mathf.Lerp(PRE_STAR_SCALE, 1f, _r);
        transform.localPosition = Vector3.Lerp(m_StartPos, m_TargetPos, _r);
        transform.localRotation = Quaternion.Euler(Vector3.forward * Mathf.Lerp(ROTATE_START, 360, _r));
    }
}
