using UnityEngine;

// darkens the scene behind a skill: InitBlack sets how dark, SetToBlack darkens, EndBlack lights it again
public class MSkillBG : MonoBehaviour
{
    public float m_BlackValue = 1f;
    public bool m_IsBlack = false;

    public void InitBlack(float _value)
    {
        m_BlackValue = _value;
    }

    public void SetToBlack()
    {
        m_IsBlack = true;
    }

    public void EndBlack()
    {
        m_IsBlack = false;
    }
}
