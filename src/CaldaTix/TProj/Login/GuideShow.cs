/*
 * Plays a short intro banner. The background and title slide in together, then the name text
 * slides in, the banner holds, and finally the panel fades out and deactivates itself. Show starts
 * the sequence and can freeze game time. Update advances m_ShowStep, timing each step with
 * Time.realtimeSinceStartup, so the animation still runs while the time scale is 0. _curTime is
 * reset at each step change, so the elapsed time always counts from the start of the current step.
 */
using UnityEngine;

public class GuideShow : MonoBehaviour
{
    public GameObject m_BG;
    public GameObject m_Text;
    public GameObject m_Title;

    private Vector3 _vStart = Vector3.zero;
    private Vector3 _vTitle = new Vector3(0.0f, 35.0f, 0.0f);
    private Vector3 _vText = new Vector3(0.0f, -45.0f, 0.0f);

    public bool bShow = false;
    public float _curTime = 0.0f;
    public int m_ShowStep = 0; //0:播放两侧,1:播放两侧,2:播放中间,3:飞出中间

    public float timeScale;
    public bool bStop = false;
    public bool bHasInit = false;
    public UIPanel m_UPanel;

    void Awake()
    {
        Init();
    }

    /// <summary>
    /// Guarded by bHasInit, so Show and Awake can both call it and the child lookups happen once.
    /// </summary>
    private void Init()
    {
        if (!bHasInit)
        {
            m_BG = this.transform.FindChild("RoundBG").gameObject;
            m_Text = this.transform.FindChild("BossName").gameObject;
            m_Title = this.transform.FindChild("Title").gameObject;
            m_UPanel = this.gameObject.GetComponent<UIPanel>();
            this.bHasInit = true;
        }
    }
    /// <summary>
    /// Places the pieces off to the sides and restores full alpha and unit scale, undoing the
    /// previous run's fade. It does nothing if the children were not found.
    /// </summary>
    public void intAllPos()
    {
        if (m_BG != null)
        {
            _vStart.x = -1200.0f;
            m_BG.transform.localPosition = _vStart;
            _vText.x = 700;
            m_Text.transform.localPosition = _vText;
            _vTitle.x = -700;
            m_Title.transform.localPosition = _vTitle;

            m_UPanel.alpha = 1.0f;
            m_UPanel.transform.localScale = Vector3.one;
        }
    }
    /// <summary>
    /// Ignored while a run is in progress, so repeated calls cannot restart the animation or
    /// overwrite the saved time scale.
    /// </summary>
    public void Show(bool _stop)
    {
        if (bShow)
        {
            return;
        }

        this.gameObject.SetActive(true);
        Init();
        intAllPos();

        bStop = _stop;
        if (bStop)
        {
            // Saves the current scale before zeroing it; step 2 restores it only when bStop is
            // set.
            timeScale = Time.timeScale;
            UtilTools.SetTimeScale(0);
        }
        bShow = true;
        _curTime = Time.realtimeSinceStartup;
        m_ShowStep = 0;
    }

    // Update is called once per frame
    void Update()
    {
        if (bShow)
        {
            // Elapsed real time within the current step.
            float IGTime = Time.realtimeSinceStartup - _curTime;
            if (m_ShowStep == 0)
            {
                if (IGTime < 0.2f)
                {
                    // At 0.1 s, _precent is 0.5, so the background sits at x 480 and the title at
                    // x -480.
                    float _precent = IGTime / 0.2f;
                    float v = Mathf.Lerp(960.0f, 0, _precent);
                    _vStart.x = v;
                    m_BG.transform.localPosition = _vStart;

                    v = Mathf.Lerp(-960.0f, 0, _precent);
                    _vTitle.x = v;
                    m_Title.transform.localPosition = _vTitle;
                }
                else
                {
                    m_ShowStep = 1;
                    _curTime = Time.realtimeSinceStartup;
                    m_BG.transform.localPosition = Vector3.one;
                    _vTitle.x = 0.0f;
                    m_Title.transform.localPosition = _vTitle;
                }
            }
            else if (m_ShowStep == 1)
            {
                if (IGTime < 0.2f)
                {
                    float _precent = IGTime / 0.2f;
                    float v = Mathf.Lerp(960.0f, 0, _precent);

                    _vText.x = v;
                    m_Text.transform.localPosition = _vText;
                }
                else
                {
                    m_ShowStep = 2;
                    _curTime = Time.realtimeSinceStartup;
                    _vText.x = 0.0f;
                    m_Text.transform.localPosition = _vText;
                }
            }
            else if (m_ShowStep == 2)
            {
                // Holds the banner for 0.8 s with nothing moving.
                if (IGTime < 0.8f)
                {
                }
                else
                {
                    m_ShowStep = 3;
                    _curTime = Time.realtimeSinceStartup;
                    // Game time resumes here, before the fade, so the fade plays alongside normal
                    // play.
                    if (bStop)
                    {
                        UtilTools.SetTimeScale(timeScale);
                    }
                }
            }
            else if (m_ShowStep == 3)
            {
                if (IGTime < 0.2f)
                {
                    float _precent = IGTime / 0.2f;
                    m_UPanel.alpha = Mathf.Lerp(1.0f, 0.0f, _precent);
                }
                else
                {
                    // Step 4 is never handled, and bShow is cleared, so Update stops and Show can
                    // run again.
                    m_ShowStep = 4;
                    _curTime = Time.realtimeSinceStartup;
                    this.gameObject.SetActive(false);
                    bShow = false;
                }
            }
        }
    }
}
