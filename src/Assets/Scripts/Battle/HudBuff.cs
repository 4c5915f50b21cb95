/*
 * Animates one buff icon in or out. SetShowEffect or SetHidenEffect arms a timed step, and Update
 * then scales and fades the time, count, icon and background until the step ends, when it snaps
 * them to their final state. Init must run first, since Update uses the components it finds.
 */
using UnityEngine;

public class HudBuff : MonoBehaviour
{
    public int m_EffectStep = 0;
    public float m_EffectTime = 0;
    public float m_MaxEffectTime = 0;

    public UILabel m_Time;
    public UILabel m_Nums;
    public UISprite m_Icon;
    public UISprite m_IconBG;

    private bool isShow = true;

    public void Init()
    {
        m_Time = transform.FindChild("Time").GetComponent<UILabel>();
        m_Nums = transform.FindChild("Num").GetComponent<UILabel>();
        m_Icon = transform.FindChild("Bg").GetComponent<UISprite>();
        // The background is the child named Bg under the icon, which is itself named Bg.
        m_IconBG = m_Icon.transform.FindChild("Bg").GetComponent<UISprite>();
        m_EffectStep = 0;
    }

    public void SetShowEffect()
    {
        m_EffectStep = 1;
        m_EffectTime = 0;
        m_MaxEffectTime = 0.3f;
        transform.localScale = Vector3.one * 0.3f;
        this.isShow = true;
    }

    public void SetHidenEffect()
    {
        m_EffectStep = 1;
        m_EffectTime = 0;
        m_MaxEffectTime = 0.2f;
        transform.localScale = Vector3.one;

        this.isShow = false;
    }

    public void Update()
    {
        if(m_EffectStep != 0)
        {
            // Time.deltaTime is scaled, so the effect pauses while the time scale is zero.
            m_EffectTime += Time.deltaTime;

            if(m_EffectStep == 1)
            {
                float _per = m_EffectTime / m_MaxEffectTime;
                if(m_EffectTime > m_MaxEffectTime)
                {
                    m_EffectStep = 0;
                    m_EffectTime = 0;
                    transform.localScale = isShow ? Vector3.one : Vector3.one * 0.3f;
                    float _end = isShow ? 1 : 0;
                    m_Time.alpha = _end;
                    m_Icon.alpha = _end;
                    m_IconBG.alpha = _end;
                    m_Nums.alpha = _end;
                }
                else
                {
                    // Example: showing at 0.15 s of 0.3 gives _per 0.5, scale 0.65 and alpha 0.65.
                    // Hiding at 0.1 s of 0.2 gives scale 0.65 and alpha 0.5.
                    float _p = isShow ? _per : 1 - _per;
                    this.transform.localScale = Vector3.one * Mathf.Lerp(0.3f, 1, _p);
                    float _value = isShow ? Mathf.Lerp(0.3f, 1, _per) : 1 - _per;
                    m_Time.alpha = _value;
                    m_Icon.alpha = _value;
                    m_Nums.alpha = _value;
                    m_IconBG.alpha = _value;
                }
            }
        }
    }
}
