/*
 * Alternates a boss between an idle hold and a random attack clip. After each attack or skill
 * clip, the next Update plays "idle" and waits m_nMaxChangeTime seconds. It then plays "attack" or
 * "skill" at even odds and waits for that clip's length, or 1 second if no clip exists. Timers use
 * unscaled time.
 */
using UnityEngine;

public class MapBossAnimation1 : MonoBehaviour {
    public float m_nMaxChangeTime = 10.0f;
    public bool m_bDeactive = true;
    float m_nChangeTime = 10.0f;
    float m_nTime = 0.0f;

    ModeFlag m_pModeFlag;
    void Awake()
    {
        m_pModeFlag = transform.GetComponent<ModeFlag>();
    }

    //被隐藏
    void OnDisable()
    {
        if (m_bDeactive)
        {
            gameObject.SetActive(false);
        }
    }

    bool bIdle = false;
    void Update()
    {
        if (m_nTime > 0.0f)
        {
            m_nTime -= Time.unscaledDeltaTime;
            return;
        }
        // bIdle makes idle and attack turns alternate, because each branch flips it.
        if (m_nChangeTime > 0.0f && !bIdle)
        {
            m_nChangeTime -= Time.unscaledDeltaTime;
            m_pModeFlag.PlayAnim("idle", true);
            m_nTime = m_nMaxChangeTime;
            bIdle = true;
            return;
        }
        // Range(0, 100) gives 0..99, so 50..99 picks "attack" and 0..49 picks "skill".
        string sAnimName = UnityEngine.Random.Range(0, 100) >= 50? "attack": "skill";
        m_pModeFlag.PlayAnim(sAnimName, false);
        if (animation[sAnimName] != null)
        {
            m_nTime = animation[sAnimName].length;
        }
        else
        {
            m_nTime = 1;
        }
        m_nChangeTime = 10.0f;
        bIdle = false;
    }
}
