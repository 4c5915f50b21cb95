using UnityEngine;

public class PopulationArrow : MonoBehaviour
{
    public float            m_TargetPopulation;// the target population this battle
    public float            m_OffsetPopulation;// the movement this frame
    public float            m_CurPopulation = 0.1f;// the current population value
    public float            maxOffsetPop = 2; //maximum offset per frame, avoiding moving too fast
    public float            minOffsetPop = 0.05f;//minimum offset per frame
    public float            OffsetMul = 1.8f;//to calculate the movement per frame
    void Update()
    {
        if (m_CurPopulation != m_TargetPopulation || m_OffsetPopulation != 0)
        {
            // The step is 1.8 times the remaining gap, clamped to 2. Example: from 0.1 toward 10
            // gives 17.8, cut to 2. An unclamped step overshoots and leaves -0.8 of the gap, so
            // the value settles by alternating.
            m_OffsetPopulation = (m_TargetPopulation - m_CurPopulation) * OffsetMul;
            // Steps under minOffsetPop snap straight to the target and stop updates.
            if (Mathf.Abs(m_OffsetPopulation) < minOffsetPop)
            {
                m_OffsetPopulation = 0;
                m_CurPopulation = m_TargetPopulation;
            }
            else if (Mathf.Abs(m_OffsetPopulation) > maxOffsetPop)
            {
                m_OffsetPopulation = m_OffsetPopulation / Mathf.Abs(m_OffsetPopulation) * maxOffsetPop;
            }
            m_CurPopulation += m_OffsetPopulation;
            Vector3 vec = Vector3.zero;
            // Maps 0 to s_MaxPopulation onto 80 to -80 degrees about z. Lerp clamps values outside
            // that range.
            vec.z = Mathf.Lerp(80, -80, m_CurPopulation / LineUpUIData.s_MaxPopulation);
            transform.localRotation = Quaternion.Euler(vec);
        }
    }
}
