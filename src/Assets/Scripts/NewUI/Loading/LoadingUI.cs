/*
 * Drives the loading screen. Awake finds the child widgets, loads a splash background and
 * subscribes to texture updates. OnEnable resets the bar, the effect position and the tip text
 * each time the screen is shown. Update polls flags on the LoadingUIData singleton to close
 * screens, set a new bar target or swap the tip. The bar width then eases from its previous target
 * toward the new one, and the effect object slides along with the bar's tip.
 */
using System;
using UnityEngine;
public class LoadingUI : MonoBehaviour
{
    public UILabel m_LoadingText;
    public UILabel m_LoadingPre;
    public UISprite m_FgBar;
    public UITexture m_BG;

    /// <summary>
    /// Full bar width in pixels. A percentage maps onto it, so 50% gives 50 * 820 / 100 = 410.
    /// </summary>
    private const int MAX_LEN = 820;
    public int m_targetLen = MAX_LEN;

    public GameObject Effect_Guang;

    /// <summary>
    /// x range of the effect object: it sits at GUANG_START when the bar is empty and at GUANG_END
    /// when the bar width equals REAL_LEN.
    /// </summary>
    private const int GUANG_START = -352;
    private const int GUANG_END = 410;
    private const int REAL_LEN = 820;
    private const int FG_START = -400;
    private const int FG_H = 46;
    private Vector3 GuangLocal = new Vector3(GUANG_START, -280, -2);
    private Vector3 GuanNow = new Vector3(GUANG_START, -280, -2);

    public ParticleSystem[] Effects;

    private Transform Flag;
    private float m_Timer = 0;

    /// <summary>
    /// m_curLen eases from m_lastLen toward m_targetLen, and m_Timer counts seconds since the last
    /// new target.
    /// </summary>
    private float m_curLen = 0;
    private int m_lastLen = 0;
    public int m_StartLen = 0;//原始值
    private void OnEnable()
    {
        // For these loading types the home scene object is hidden while this screen is up.
        if (LoadingUIData.Instance().m_curLoadingType == LOADING_TYPE.ENTER_BATTLE
            || LoadingUIData.Instance().m_curLoadingType == LOADING_TYPE.ENTER_PVP
            || LoadingUIData.Instance().m_curLoadingType == LOADING_TYPE.ENTER_TBC
            || LoadingUIData.Instance().m_curLoadingType == LOADING_TYPE.ENTER_RES_LOOT
            || LoadingUIData.Instance().m_curLoadingType == LOADING_TYPE.ENTER_RECORD
            || LoadingUIData.Instance().m_curLoadingType == LOADING_TYPE.ENTER_MAP_MONSTER
            || LoadingUIData.Instance().m_curLoadingType == LOADING_TYPE.ENTER_OTHERCITY
            || LoadingUIData.Instance().m_curLoadingType == LOADING_TYPE.ENTER_WORLDTREE
            || LoadingUIData.Instance().m_curLoadingType == LOADING_TYPE.ENTER_RAID_GLYPH
            || LoadingUIData.Instance().m_curLoadingType == LOADING_TYPE.ENTER_INFINITE_TRAIL
            || LoadingUIData.Instance().m_curLoadingType == LOADING_TYPE.ENTER_UNION_RAID
            || LoadingUIData.Instance().m_curLoadingType == LOADING_TYPE.ENTER_HEROTRIAL)
        {
            SceneManager.Instance().m_HomeSceneObject.SetActive(false);
        }
        // Resets the easing state so a re-shown screen starts from m_StartLen rather than from the
        // width left by the previous run.
        m_curLen = m_StartLen;
        m_lastLen = m_StartLen;
        m_Timer = 0f;
        m_targetLen = 0;
        if (m_FgBar != null)
        {
            m_FgBar.type = UIBasicSprite.Type.Simple;
            m_FgBar.SetDimensions(m_StartLen, FG_H);
        }

        if (Effect_Guang != null)
        {
            Effect_Guang.transform.localPosition = GuangLocal;
        }

        if (DataManager.m_loading_tips != null)
        {
            // Random.Range with int arguments excludes the upper bound, so the index runs from 0
            // to Count - 1.
            m_LoadingText.text = DataManager.m_loading_tips[UnityEngine.Random.Range(0, DataManager.m_loading_tips.Count)];
        }
    }
    void Awake()
    {
        m_LoadingText = transform.Find("LoadText").gameObject.GetComponent<UILabel>();
        m_LoadingPre = transform.Find("LoadingStep").gameObject.GetComponent<UILabel>();
        m_FgBar = transform.Find("Bar/BG2").gameObject.GetComponent<UISprite>();
        Effect_Guang = transform.Find("ui_jiazaiguang").gameObject;
        m_BG = transform.Find("Texture").gameObject.GetComponent<UITexture>();

        // The background is loaded from Resources under a language-dependent folder, with a
        // numbered texture name. OnTexutureLoaded can replace it later.
        int Num = LoadingDataManger.Instance().GetTextureName();

        m_BG.mainTexture = Resources.Load("Splash/" + TextManager.getUIDataName() + "/" + Num) as Texture;
        Flag = transform.Find("Bar/Flag");
        // Removed again in OnDestroy, so the singleton's event does not keep calling into a
        // destroyed component.
        LoadingUIData.Instance().s_TextureEvent += OnTexutureLoaded;
    }
    void OnTexutureLoaded(Texture _T)
    {
        if (m_BG != null)
        {
            m_BG.mainTexture = _T;
        }
    }
    void OnDestroy()
    {
        LoadingUIData.Instance().s_TextureEvent -= OnTexutureLoaded;
    }
    void Update()
    {
        // Each one-shot flag is cleared right after its action, so the action runs once each time
        // the flag is set.
        if (LoadingUIData.Instance().CheckFlag((int)LOADING_FLAG.CLOSE_ENTRY, 0))
        {
            UIManager.Instance().CloseUI(GAMEUI.UI_ENTRY, false, true);
            LoadingUIData.Instance().ClearFlag((int)LOADING_FLAG.CLOSE_ENTRY, 0);
        }
        if (LoadingUIData.Instance().CheckFlag((int)LOADING_FLAG.CLOSE_, 0))
        {
            UIManager.Instance().CloseUI(GAMEUI.UI_LOADING, false, false);
            LoadingUIData.Instance().ClearFlag((int)LOADING_FLAG.CLOSE_, 0);
        }
        if (LoadingUIData.Instance().CheckFlag((int)LOADING_FLAG.REFRESH, 0))
        {
            LoadingUIData.Instance().RealUpdate();
            int Pre = LoadingUIData.Instance().GetLoadingPre();
            // The new easing starts at the old target rather than at the width drawn this frame,
            // and resetting m_Timer restarts the easing.
            m_lastLen = m_targetLen;
            m_targetLen = Pre * MAX_LEN / 100;
            m_LoadingPre.text = Pre + "%";
            m_Timer = 0;
        }
        if (LoadingUIData.Instance().CheckFlag((int)LOADING_FLAG.CHANGETEXT, 0))
        {
            if (DataManager.m_loading_tips != null)
            {
                m_LoadingText.text = DataManager.m_loading_tips[UnityEngine.Random.Range(0, DataManager.m_loading_tips.Count)];
            }
            LoadingUIData.Instance().ClearFlag((int)LOADING_FLAG.CHANGETEXT, 0);
        }

        m_Timer += Time.deltaTime;
        // Mathf.Lerp clamps t to 0..1, so with t = m_Timer * 2 the bar reaches its target half a
        // second after each new target. For example, 0.25 s after moving from 0 toward 410 the
        // width is 205.
        m_curLen = Mathf.Lerp(m_lastLen, m_targetLen, m_Timer * 2);
        int len = (int)m_curLen;
        // Widths above 330 are drawn sliced; widths of 330 and below are drawn as a simple sprite.
        if (len <= 330)
        {
            m_FgBar.type = UIBasicSprite.Type.Simple;
        }
        else
        {
            m_FgBar.type = UIBasicSprite.Type.Sliced;
        }
        m_FgBar.SetDimensions(len, FG_H);
        // The effect's x follows the bar tip. For len 410, f = 0.5 and x = -352 + 0.5 * 762 = 29.
        float f = len * 1f / REAL_LEN;
        GuanNow.x = Mathf.Lerp(GUANG_START, GUANG_END, f);
        Effect_Guang.transform.localPosition = GuanNow;
    }
}
