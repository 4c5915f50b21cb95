/*
 * Drives a shader float from 0 to 1 over m_ShineTime seconds, then holds it at 0 until the cycle
 * ends; each new cycle length is picked at random between m_StepTime1 and m_StepTime2.
 */
using UnityEngine;

public class GoldShine : MonoBehaviour
{
   
    public float m_ShineTime = 0.5f;
    public float m_MaxTime = 4;
    public float m_StepTime1 = 3;
    public float m_StepTime2 = 5;
    float m_curTime = 0;

    float m_offset = 0;

    void Update()
    {
        m_curTime += Time.deltaTime;
        if (m_curTime >= m_MaxTime)
        {
            m_curTime = 0;
            m_MaxTime = Random.Range(m_StepTime1, m_StepTime2);
        }
        if (m_curTime <= m_ShineTime)
        {
            // With m_ShineTime at 0.5, the offset is 0.5 at 0.25 seconds into the cycle.
            m_offset = m_curTime / m_ShineTime;
        }
        else
        {
            m_offset = 0;
        }

        renderer.material.SetFloat("_Scroll2X", m_offset);
    }
}
