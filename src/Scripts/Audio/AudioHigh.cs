/*
 * Each time it is enabled, fades the attached AudioSource up from 0 to 0.6 over m_MaxTime seconds
 * and then disables itself, waiting while no clip is set.
 */
using UnityEngine;

public class AudioHigh : MonoBehaviour
{
    AudioSource pSource;
    float m_Time;
    public float m_MaxTime = 3f;
    void OnEnable()
    {
        if (pSource == null)
        {
            pSource = gameObject.GetComponent<AudioSource>();
        }
        m_Time = 0;
    }
    void Update()
    {
        if (pSource.clip == null)
        {
            return;
        }

        if (m_Time > m_MaxTime)
        {
            enabled = false;
        }

        // Lerp clamps t, so the volume stops at 0.6; with m_MaxTime 3, after 1.5 s it is 0.3.
        pSource.volume = Mathf.Lerp(0, 0.6f, m_Time / m_MaxTime);
        m_Time += Time.deltaTime;
    }	
}
