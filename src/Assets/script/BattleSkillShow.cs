/*
 * Plays a short popup line of text. Init caches a pair of scale tweens on BG, a position tween and
 * an alpha tween on Label, and an optional alpha tween on the root, and hooks Close to the end of
 * the label's alpha tween. Reset reactivates the object and rewinds the tweens. SetTxt sets the
 * text and marks the popup as in use. Close deactivates it and clears inUse, so inUse shows
 * whether it is still playing.
 */
using UnityEngine;

public class BattleSkillShow : MonoBehaviour
{
    public TweenScale[] m_TScales;

    public TweenAlpha m_TAlp3;

    public TweenPosition m_TPos;

    public TweenAlpha m_Alp2;

    public GameObject m_Effect;

    public bool inUse;

    public UILabel m_Txt;

    public void Reset()
    {
        base.gameObject.SetActive(true);
        // BG must carry at least two TweenScale components, since indexes 0 and 1 are both used.
        this.m_TScales[0].enabled = true;
        this.m_TScales[0].ResetToBeginning();
        if (this.m_TAlp3 != null)
        {
            this.m_TAlp3.enabled = true;
            this.m_TAlp3.ResetToBeginning();
        }
        this.m_TPos.enabled = true;
        this.m_TPos.ResetToBeginning();
        this.m_TScales[1].enabled = true;
        this.m_TScales[1].ResetToBeginning();
        this.m_Alp2.enabled = true;
        this.m_Alp2.ResetToBeginning();
    }

    public void SetTxt(string _TX)
    {
        this.inUse = true;
        this.m_Txt.text = _TX;
    }

    public void Init()
    {
        this.m_TAlp3 = base.transform.GetComponent<TweenAlpha>();
        this.m_TScales = base.transform.FindChild("BG").GetComponents<TweenScale>();
        this.m_TPos = base.transform.FindChild("Label").GetComponent<TweenPosition>();
        this.m_Alp2 = base.transform.FindChild("Label").GetComponent<TweenAlpha>();
        this.m_Effect = base.transform.FindChild("ui_jihuoqingyuan1").gameObject;
        this.m_Txt = base.transform.FindChild("Label").GetComponent<UILabel>();
        this.m_Alp2.AddOnFinished(new EventDelegate.Callback(this.Close));
    }

    public void Close()
    {
        base.gameObject.SetActive(false);
        this.inUse = false;
    }
}
