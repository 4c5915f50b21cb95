/*
 * Each time it is enabled, fades the attached AudioSource from 0.6 down to 0 over m_MaxTime
 * seconds, then stops playback and disables itself.
 */
using UnityEngine;

public class AudioLow : MonoBehaviour
{
    AudioSource pSource;
    float m_Time;
    public float m_MaxTime = 1.0f;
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
        if (m_Time > m_MaxTime)
        {
            pSource.Stop();
            enabled = false;
        }
        pSource.volume = Mathf.Lerp(0.6f, 0, m_Time / m_MaxTime);
        m_Time += Time.deltaTime;
    }	
}
