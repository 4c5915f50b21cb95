/*
 * Plays the activation banner for an active skill. The caller first resets the lists with Clear
 * and adds one entry per actor with AddActor, then calls Show with the line name and skill name.
 * Update moves through steps timed on real time. The first two heads slide in, the remaining heads
 * slide in one after another, the skill name appears with its tweens, game time and the effect are
 * restored, and the panel fades and flattens before deactivating. While a run is active, Clear,
 * AddActor and Show are all ignored, so the head list cannot change mid-animation.
 */
using UnityEngine;

//主动战法，开启界面
public class SkillShow : MonoBehaviour
{
    public const int MAX_HEADS = 5;
    ParticleSystem m_EnterP;

    public GameObject m_EnterEffect;

    public GameObject m_BG;

    public GameObject[] m_Head = new GameObject[MAX_HEADS];

    public UISprite[] m_HeadIcon = new UISprite[MAX_HEADS];

    public UISprite[] m_HeadBG = new UISprite[MAX_HEADS];

    public UILabel m_Skill;
    public UILabel m_Skill2;
    public TweenAlpha m_Tween1;
    public TweenScale m_Tween2;

    public UILabel m_LineName;

    public UIPanel m_UPanel;

    public bool bHasInit = false;
    public bool bShow = false;
    public float _curTime = 0.0f;
    public float _lastTime;
    public float _ETime;
    public int m_ShowStep = 0; //0:显示1,2........

    public float timeScale;
    public bool bStop = false;

    private Vector3 _VTemp = Vector3.one;

    public int m_HeadsCount = 0;
    public NList<string> m_Actors = new NList<string>();
    public NList<int> m_Qulitys = new NList<int>();

    private Vector3 _vStart = Vector3.zero;
    private Vector3 _vSkill = new Vector3(60.0f, -20.0f, 0.0f);
    private Vector3 _vLine = new Vector3(60.0f, 25.0f, 0.0f);
    /// <summary>
    /// Clears the particles of every particle system under the given object.
    /// </summary>
    public void ReSetEffect(GameObject _effect)
    {
        ParticleSystem[] ps = _effect.GetComponentsInChildren<ParticleSystem>();
        foreach (ParticleSystem it in ps)
        {
            it.Clear();
        }
    }

    /// <summary>
    /// Advances the particle system by _Time seconds, including its children, without restarting
    /// it.
    /// </summary>
    public void RealSampleEffect(ParticleSystem _ps, float _Time)
    {
        _ps.Simulate(_Time, true, false);
    }
    /// <summary>
    /// Runs only between animations, so a list that Show has just read is not emptied while it is
    /// still in use.
    /// </summary>
    public void Clear()
    {
        if (bShow)
        {
            return;
        }
        m_Actors.Clear();
        m_Qulitys.Clear();
    }
    /// <summary>
    /// Keeps m_Qulitys and m_Actors in step, one quality and one icon name per actor, so the same
    /// index describes one head.
    /// </summary>
    public void AddActor(ActorControler _actor){
        if (bShow)
        {
            return;
        }
        m_Qulitys.Add(_actor.m_Info.GetGameQulity());
        m_Actors.Add(_actor.GetRealInfo().m_ShowIcon.ToString());
    }

    /// <summary>
    /// Parks all five heads at x -700. Heads beyond m_HeadsCount are never moved by Update and stay
    /// there.
    /// </summary>
    public void intAllPos()
    {
        if (m_BG != null)
        {
            this.m_BG.transform.localPosition = Vector3.zero;
            for (int i = 0; i < MAX_HEADS; ++i)
            {
                _vStart.x = -700.0f;
                m_Head[i].transform.localPosition = _vStart;
            }
            m_UPanel.alpha = 1.0f;
        }
    }

    public void Show(bool _stop,string LineName, string skillName)
    {
        if (bShow)
        {
            return;
        }
        AudioManager.Instance().PlayUIAudio("TacticActive");

        // The actor count fixes how many heads animate. It must not exceed MAX_HEADS, because the
        // loop below indexes the five-element head arrays with it.
        m_HeadsCount = m_Actors.size;

        this.gameObject.SetActive(true);
        Init();
        intAllPos();

        bStop = _stop;
        if (bStop)
        {
            timeScale = Time.timeScale;
            UtilTools.SetTimeScale(0);
        }
        bShow = true;
        _lastTime=_curTime = Time.realtimeSinceStartup;
        m_ShowStep = 0;
        m_Skill.text = skillName;
        m_Skill2.text = skillName;
        m_Skill2.gameObject.SetActive(false);
        m_Skill.transform.localScale = Vector3.one;
        // m_Skill2 starts larger and hidden; step 2 shows it and restarts its alpha and scale
        // tweens.
        m_Skill2.transform.localScale = Vector3.one * 1.2f;
        m_LineName.text = LineName;
        if (m_EnterEffect != null)
        {
            m_EnterEffect.gameObject.SetActive(false);
        }
        for (int i = 0; i < m_HeadsCount; ++i)
        {
            m_HeadIcon[i].spriteName = this.m_Actors[i];
            m_HeadBG[i].spriteName = UtilTools.GetHeadBGByQulity(m_Qulitys[i]);
        }
        this.m_UPanel.transform.localScale = Vector3.one;
        m_LineName.gameObject.SetActive(false);
        this.m_Skill.gameObject.SetActive(false);
    }

    void Awake()
    {
        Init();
    }

    /// <summary>
    /// Expects children Head1 to Head5, each with "Head" and "HeadBG" sprites, plus "RoundBG",
    /// "SkillName" with "SkillName2", "LineName" and "Effect".
    /// </summary>
    private void Init()
    {
        if (!bHasInit)
        {
            for (int i = 0; i < MAX_HEADS; ++i)
            {
                this.m_Head[i] = this.transform.FindChild("Head" + (i + 1)).gameObject;
                this.m_HeadIcon[i] = this.m_Head[i].transform.FindChild("Head").GetComponent<UISprite>();
                this.m_HeadBG[i] = this.m_Head[i].transform.FindChild("HeadBG").GetComponent<UISprite>();
            }
            m_BG = this.transform.FindChild("RoundBG").gameObject;
            m_Skill = this.transform.FindChild("SkillName").GetComponent<UILabel>();
            m_Skill2 = this.m_Skill.transform.FindChild("SkillName2").GetComponent<UILabel>();
            m_Tween1 = (m_Skill2.transform as Transform).GetComponent<TweenAlpha>();
            m_Tween2 = (m_Skill2.transform as Transform).GetComponent<TweenScale>();
            
            m_LineName = this.transform.FindChild("LineName").GetComponent<UILabel>();
            m_UPanel = this.gameObject.GetComponent<UIPanel>();

            m_EnterEffect = this.transform.FindChild("Effect").gameObject;
            m_EnterP = this.m_EnterEffect.transform.FindChild("suduxian01/suduxian01").GetComponent<ParticleSystem>();
            this.bHasInit = true;
        }
    }

    // Update is called once per frame
    void Update()
    {
        if (bShow)
        {
            float IGTime= Time.realtimeSinceStartup - _curTime;
            // Real time since the previous frame, measured independently of the time scale.
            _ETime = Time.realtimeSinceStartup - _lastTime;
            _lastTime = Time.realtimeSinceStartup;
            if (m_ShowStep == 0)
            {
                if (IGTime < 0.1f)
                {
                    // Over 0.1 s, head 0 moves from x 100 to 0 and head 1 from -200 to -100; at
                    // 0.05 s they sit at 50 and -150.
                    float _precent = IGTime / 0.1f;
                    float v = Mathf.Lerp(100.0f, 0, _precent);
                    _vStart.x = v;
                    m_Head[0].transform.localPosition = _vStart;

                    v = Mathf.Lerp(-200, -100, _precent);
                    _vStart.x = v;
                    m_Head[1].transform.localPosition = _vStart;
                    
                }
                else
                {
                    m_ShowStep = 1;
                    _curTime = Time.realtimeSinceStartup;
                    _vStart.x = 0;
                    m_Head[0].transform.localPosition = _vStart;
                    _vStart.x = -100;
                    m_Head[1].transform.localPosition = _vStart;
                    m_LineName.gameObject.SetActive(true);
                }
            }
            else if (m_ShowStep == 1)
            {
                // Head i starts k*0.1 s into this step, where k = i-2, and slides from -100*(i+1)
                // to -100*i. With 4 heads the step lasts 0.2 s: head 2 moves from -300 to -200
                // during 0 to 0.1 s, and head 3 moves from -400 to -300 during 0.1 to 0.2 s. With
                // 2 or fewer heads the limit is not positive, so the step ends on its first frame.
                if (IGTime < 0.1f * (m_HeadsCount - 2))
                {
                    for (int i = 2; i < m_HeadsCount; ++i)
                    {
                        int k = i - 2;
                        float IGTime1 = IGTime - (k) * 0.1f;
                        float _precent = IGTime1 / 0.1f;
                        if (_precent < 0)
                        {
                            _precent = 0;
                        }
                        if(_precent >= 1)
                        {
                            _precent = 1.0f;
                        }
                        if (_precent == 1.0f)
                        {
                        }
                        if (IGTime1 >= 0)
                        {
                            float v = Mathf.Lerp(-100.0f, 0.0f, _precent);
                            _vStart.x = v + (k + 2) * (-100);
                            m_Head[i].transform.localPosition = _vStart;
                        }
                    }
                }
                else
                {
                    m_ShowStep = 2;
                    m_Skill.gameObject.SetActive(true);
                    m_Skill2.gameObject.SetActive(true);
                    m_Tween1.enabled=true;
                    m_Tween1.ResetToBeginning();
                    m_Tween2.enabled = true;
                    m_Tween2.ResetToBeginning();
                    _curTime = Time.realtimeSinceStartup;
                    // Snaps the last head to its final x of -100*(m_HeadsCount-1) in case the
                    // final frame stopped short of it.
                    _vStart.x = -100 * (m_HeadsCount-1);
                    m_Head[m_HeadsCount - 1].transform.localPosition = _vStart;
                }
            }
            else if (m_ShowStep == 2)
            {
                float t = 0.1f * (m_HeadsCount - 2);
                // Holds for 0.3 s while the skill name tweens play.
                if (IGTime < 0.3f)
                {
                }
                else
                {
                    m_ShowStep = 3;
                    _curTime = Time.realtimeSinceStartup;
                }
            }
            else if (m_ShowStep == 3)
            {
                 // Runs for a single frame without resetting _curTime, so step 4's fade is timed
                 // from the end of step 2.
                 if(bStop)
                        UtilTools.SetTimeScale(timeScale);

                if (m_EnterP != null)
                {
                    if (bStop)
                    {
                        ReSetEffect(m_EnterEffect);
                    }
                    m_EnterEffect.gameObject.SetActive(false);
                }
                m_ShowStep = 4;
            }
            else if (m_ShowStep == 4)
            {
                // Over 0.2 s, the panel alpha and its y scale both fall from 1 to 0 while x and z
                // stay at 1; Show later restores the scale.
                if (IGTime < 0.2f)
                {
                    float _precent = IGTime / 0.2f;
                    m_UPanel.alpha = Mathf.Lerp(1.0f, 0.0f, _precent);
                    _VTemp.y = Mathf.Lerp(1.0f, 0.0f, _precent);
                    m_UPanel.transform.localScale = _VTemp;
                }
                else
                {
                    m_ShowStep = 5;
                    _curTime = Time.realtimeSinceStartup;
                    this.gameObject.SetActive(false);
                    bShow = false;
                }
            }
        }
    }
}
