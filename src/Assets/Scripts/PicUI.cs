/*
 * Plays a four-image splash sequence before the fight scene, timed by real time since the
 * component was enabled. Each image gets its own copy of its loaded material with a shader found
 * by name, so the _IgnoreColor value that Update animates changes only these copies. Two
 * TweenAlpha components on Texture4 end the sequence: the first to finish enters the fight scene
 * and the second hides the panel. The Skip button does both at once.
 */
using UnityEngine;

public class PicUI : MonoBehaviour 
{
    public TweenAlpha[] m_Tween;
    public UILabel m_Text;
    private GameObject m_Skip;



    private UITexture m_Texture1;
    private UITexture m_Texture2;
    private UITexture m_Texture3;
    private UITexture m_Texture4;

    private float m_Timer = 0;

    private Material m_Texture1Material = new Material("alphaTexture");
    private Material m_Texture2Material = new Material("alphaTexture");
    private Material m_Texture3Material = new Material("alphaTexture");
    private Material m_Texture4Material = new Material("alphaTexture");

    /// <summary>
    /// Time marks in seconds after enabling; each image's _IgnoreColor ramps during the timeCount
    /// seconds just before its mark.
    /// </summary>
    public float time1 = 1.3f;
    public float time2 = 3.3f;
    public float time3 = 7.0f;
    public float time4 = 9.8f;

    public float timeCount = 1.5f;

    public void ShowPic()
    {
        // Activating the object also runs OnEnable, which sets m_Timer again and starts the scene
        // music.
        gameObject.SetActive(true);
        m_Timer = Time.realtimeSinceStartup;
    }

    void Awake()
    {
        // The panel stays hidden until ShowPic activates it.
        gameObject.SetActive(false);
        m_Tween = transform.FindChild("Panel/Texture4").GetComponents<TweenAlpha>();
        // The first tween's finish enters the fight scene and the second's hides the panel.
        m_Tween[0].AddOnFinished(new EventDelegate.Callback(OnFinish));
        m_Tween[1].AddOnFinished(new EventDelegate.Callback(OnClose));

        m_Texture1 = transform.FindChild("Panel/Texture1/1/Texture").GetComponent<UITexture>();
        m_Texture2 = transform.FindChild("Panel/Texture2/2/Texture").GetComponent<UITexture>();
        m_Texture3 = transform.FindChild("Panel/Texture3/3/Texture").GetComponent<UITexture>();
        m_Texture4 = transform.FindChild("Panel/Texture4/4/Texture").GetComponent<UITexture>();

        m_Texture1.material = Resources.Load("Splash/Materials/5") as Material;
        m_Texture2.material = Resources.Load("Splash/Materials/6") as Material;
        m_Texture3.material = Resources.Load("Splash/Materials/7") as Material;
        m_Texture4.material = Resources.Load("Splash/Materials/8") as Material;

        m_Texture1Material.shader    = Shader.Find("War3/OldMovie");
        m_Texture2Material.shader    = Shader.Find("War3/OldMovie");
        m_Texture3Material.shader    = Shader.Find("War3/OldMovie");
        m_Texture4Material.shader    = Shader.Find("War3/OldMovie");

        // Each loaded material's properties are copied into the material with the new shader, and
        // that copy then replaces it on the texture.
        m_Texture1Material.CopyPropertiesFromMaterial(m_Texture1.material);
        m_Texture2Material.CopyPropertiesFromMaterial(m_Texture2.material);
        m_Texture3Material.CopyPropertiesFromMaterial(m_Texture3.material);
        m_Texture4Material.CopyPropertiesFromMaterial(m_Texture4.material);

        m_Texture1.material = m_Texture1Material;
        m_Texture2.material = m_Texture2Material;
        m_Texture3.material = m_Texture3Material;
        m_Texture4.material = m_Texture4Material;

        m_Skip = transform.FindChild("Panel/Skip").gameObject;
        UIEventListener.Get(m_Skip).onClick = OnSkip;
    }

    void OnSkip(GameObject pObj)
    {
        OnFinish();
        OnClose();
    }

    void OnEnable()
    {
        m_Timer = Time.realtimeSinceStartup;
        AudioManager.Instance().PlaySceneMusic("BeiginFirst");
    }

    void OnDisable()
    {

    }

    void OnFinish()
    {
        MainUIData.Instance().EnterFightScene();
    }

    void OnClose()
    {
        gameObject.SetActive(false);        
    }

    void Update()
    {        
        float m_IgnoreColor = m_Texture1Material.GetFloat("_IgnoreColor");
        float pCurrentTime = Time.realtimeSinceStartup - m_Timer;

        // Inside the window before time1, _IgnoreColor runs from 1 down to 0: with time1 1.3 and
        // timeCount 1.5, t = 0.55 gives (1.3 - 0.55) / 1.5 = 0.5. The object is switched off and
        // on each frame, which leaves it active.
        if (pCurrentTime < time1 && pCurrentTime > time1 - timeCount)
        {
            m_Texture1Material.SetFloat("_IgnoreColor", Mathf.Lerp(0f, 1.0f, (time1 - pCurrentTime) / timeCount));
            m_Texture1.gameObject.SetActive(false);
            m_Texture1.gameObject.SetActive(true);
        }
        else
        {
            // Outside its window the value is 0, and texture 1 stays shown until time2 has passed.
            m_Texture1Material.SetFloat("_IgnoreColor", 0f);
            if (pCurrentTime > time2)
            {
                m_Texture1.gameObject.SetActive(false);
            }
        }
        if (pCurrentTime < time2 && pCurrentTime > time2 - timeCount)
        {
            m_Texture2Material.SetFloat("_IgnoreColor", Mathf.Lerp(0f, 1.0f, (time2 - pCurrentTime) / timeCount));
            m_Texture2.gameObject.SetActive(false);
            m_Texture2.gameObject.SetActive(true);
        }
        else
        {
            m_Texture2Material.SetFloat("_IgnoreColor", 0f);
            // Texture 2 is hidden before its window opens and after time3, so it shows from time2
            // - timeCount until time3; texture 3 follows the same rule with time3 and time4.
            if (pCurrentTime < time2 - timeCount || pCurrentTime > time3)
            {
                m_Texture2.gameObject.SetActive(false);
            }
        }
        if (pCurrentTime < time3 && pCurrentTime > time3 - timeCount)
        {
            m_Texture3Material.SetFloat("_IgnoreColor", Mathf.Lerp(0f, 1.0f, (time3 - pCurrentTime) / timeCount));
            m_Texture3.gameObject.SetActive(false);
            m_Texture3.gameObject.SetActive(true);
        }
        else
        {
            m_Texture3Material.SetFloat("_IgnoreColor", 0f);
            if (pCurrentTime < time3 - timeCount || pCurrentTime > time4)
            {
                m_Texture3.gameObject.SetActive(false);
            }
        }
        if (pCurrentTime < time4 && pCurrentTime > time4 - timeCount)
        {
            m_Texture4Material.SetFloat("_IgnoreColor", Mathf.Lerp(0f, 1.0f, (time4 - pCurrentTime) / timeCount));
            m_Texture4.gameObject.SetActive(false);
            m_Texture4.gameObject.SetActive(true);
        }
        else
        {
            m_Texture4Material.SetFloat("_IgnoreColor", 0f);
            // Texture 4 has no end mark and stays shown after time4 until a tween or Skip closes
            // the panel.
            if (pCurrentTime < time4 - timeCount)
            {
                m_Texture4.gameObject.SetActive(false);
            }
        }

    }
}
