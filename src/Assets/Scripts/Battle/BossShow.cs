/*
 * Plays a boss introduction as a step machine driven from Update. Show freezes game time, switches
 * the camera and boss music, and resets the panel. Update then slides the title and name in,
 * scrolls the background clip, fades and slides everything out, and finally restores the saved
 * time scale and moves the current battle to BOSS_END. Timing uses Time.realtimeSinceStartup
 * because the time scale is zero during the show, and _curTime is reset at each step change so
 * each step measures its own elapsed time.
 */
using UnityEngine;
using common;

public class BossShow : MonoBehaviour
{
    Vector3 _vStart = Vector3.zero;
    /// <summary>
    /// Only x of these positions is animated; y stays at 25 for the title and -45 for the name.
    /// </summary>
    Vector3 _vBossTitle = new Vector3(0f, 25f, 0f);
    Vector3 _vBossName = new Vector3(180f, -45f, 0f);
    Vector2 _ClipVector = Vector2.zero;

    public GameObject m_BG = null;

    public GameObject m_BossTitle = null;
    public UILabel m_BossName = null;

    public UIPanel m_UPanel = null;

    public bool bHasInit = false;
    public bool bShow = false;
    public float _curTime = 0;
    float timeScale = 0;
    public int m_ShowStep = 0;

    /// <summary>
    /// Places the title at x 700 and the name at x -700, away from their rest positions of 0 and
    /// 180. Also hides the background and resets alpha and clip offset. Does nothing until m_BG has
    /// been found.
    /// </summary>
    public void intAllPos()
    {
        if (m_BG != null)
        {
            m_BG.gameObject.SetActive(false);
            _vBossTitle.x = 700f;
            m_BossTitle.transform.localPosition = _vBossTitle;
            _vBossName.x = -700f;
            m_BossName.transform.localPosition = _vBossName;
            m_UPanel.alpha = 1f;
            m_UPanel.clipOffset = Vector2.zero;
        }
    }
    public void Show(string _BossName, int _Icon, int _BossID)
    {
        // A second call while a show runs is ignored, so the saved time scale is not overwritten
        // with zero.
        if (bShow)
            return;

        gameObject.SetActive(true);
        // Init also runs in Awake; the bHasInit guard makes repeat calls harmless, and intAllPos
        // needs the references it fills.
        Init();
        intAllPos();
        bShow = true;
        _curTime = Time.realtimeSinceStartup;
        m_ShowStep = 0;

        m_BossName.text = _BossName;

        timeScale = Time.timeScale;
        UtilTools.SetTimeScale(0f);

        CameraManager.Instance().SetBossShow();

        // Random.Range with int bounds returns 0 to 99, so values 0 to 50 (51 of 100) choose
        // Boss2.
        int _value = Random.Range(0, 100);
        if (_value <= 50)
        {
            AudioManager.Instance().PlaySceneMusic("Boss2");
        }
        else
        {
            AudioManager.Instance().PlaySceneMusic("Boss");
        }

    }
    void Awake()
    {
        Init();
    }

    void Init()
    {
        if (!bHasInit)
        {
            m_BG = transform.FindChild("RoundBG").gameObject;
            m_BossName = transform.FindChild("BossName").GetComponent<UILabel>();
            m_BossTitle = transform.FindChild("Title").gameObject;

            m_UPanel = this.gameObject.GetComponent<UIPanel>();
            bHasInit = true;
        }
    }

    void Update()
    {
        if (bShow)
        {
            float _totalTime = Time.realtimeSinceStartup - _curTime;
            // Step 0 waits 0.2 s before the slide-in begins.
            if (m_ShowStep == 0)
            {
                if (_totalTime >= 0.2f)
                {
                    m_ShowStep = 1;
                    _curTime = Time.realtimeSinceStartup;
                }
            }
            else if (m_ShowStep == 1)
            {
                if (_totalTime < 0.2f)
                {
                    // Example: 0.1 s into step 1 gives _per 0.5, so the name sits at x -260 and
                    // the title at x 350.
                    float _per = _totalTime / 0.2f;

                    float tx = Mathf.Lerp(-700f, 180f, _per);

                    _vBossName.x = tx;
                    m_BossName.transform.localPosition = _vBossName;

                    tx = Mathf.Lerp(700f, 0f, _per);

                    _vBossTitle.x = tx;
                    m_BossTitle.transform.localPosition = _vBossTitle;
                }
                else
                {
                    // Snaps both to their rest positions, since the last frame of the lerp rarely
                    // lands exactly on 1.
                    m_ShowStep = 2;
                    _curTime = Time.realtimeSinceStartup;
                    m_BG.gameObject.SetActive(true);

                    _vBossName.x = 180f;
                    m_BossName.transform.localPosition = _vBossName;

                    _vBossTitle.x = 0f;
                    m_BossTitle.transform.localPosition = _vBossTitle;
                }
            }
            else if (m_ShowStep == 2)
            {
                if (_totalTime < 2f)
                {
                    // The clip offset x equals the seconds elapsed in this step, moving from 0
                    // toward 2.
                    _ClipVector.x = _totalTime;
                    m_UPanel.clipOffset = _ClipVector;
                }
                else
                {
                    m_ShowStep = 3;
                    _curTime = Time.realtimeSinceStartup;
                    m_BG.gameObject.SetActive(false);
                }
            }
            else if (m_ShowStep == 3)
            {
                if (_totalTime < 0.2f)
                {
                    float _per = _totalTime / 0.2f;
                    m_UPanel.alpha = Mathf.Lerp(1f, 0f, _per);

                    float tx = Mathf.Lerp(180f, -700f, _per);
                    _vBossName.x = tx;
                    m_BossName.transform.localPosition = _vBossName;

                    tx = Mathf.Lerp(0f, 700f, _per);
                    _vBossTitle.x = tx;
                    m_BossTitle.transform.localPosition = _vBossTitle;
                }
                else
                {
                    // Restores the time scale saved in Show before notifying the camera and
                    // battle, so the battle resumes at its earlier speed.
                    m_ShowStep = 4;
                    m_BG.gameObject.SetActive(false);

                    m_UPanel.alpha = 1f;
                    UtilTools.SetTimeScale(timeScale);
                    this.gameObject.SetActive(false);
                    bShow = false;
                    CameraManager.Instance().EndBossShow();

                    BattleManager.Instance().GetCurBattle().SetBattleState(BattleState.BOSS_END, true, false);
                }
            }
        }
    }
}
