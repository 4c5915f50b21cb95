/*
 * Plays a ship banner as a chain of NGUI tweens. Show reactivates the object and restarts the ship
 * position tween and the name's alpha and scale tweens. When the ship tween finishes, ShowName
 * activates the name object. When the name's alpha tween then finishes, Close deactivates both the
 * name and the whole banner. Awake wires these callbacks once.
 */
using UnityEngine;

public class ShipShow : MonoBehaviour {

    private TweenPosition m_ShipTweenPos;
    private TweenScale m_NameTweenScale;
    private TweenAlpha m_NameTweenAlpha;

    void Awake()
    {
        m_ShipTweenPos = this.transform.FindChild("Ship").GetComponent<TweenPosition>();

        m_NameTweenAlpha = this.transform.FindChild("SkillName/SkillName2").GetComponent<TweenAlpha>();
        m_NameTweenScale = this.transform.FindChild("SkillName/SkillName2").GetComponent<TweenScale>();

        m_ShipTweenPos.AddOnFinished(ShowName);
        m_NameTweenAlpha.AddOnFinished(Close);

    }

    void ShowName()
    {
        if (this.m_NameTweenAlpha != null)
        {
            this.m_NameTweenAlpha.gameObject.SetActive(true);
        }
    }

    void Close()
    {
        if (this.gameObject != null)
        {
            this.gameObject.SetActive(false);
        }

        if (this.m_NameTweenAlpha != null)
        {
            m_NameTweenAlpha.gameObject.SetActive(false);
        }
    }

    void OnDisable()
    {
        
    }

    /// <summary>
    /// The name tweens are restarted here, but their object stays inactive until ShowName runs, so
    /// the name's fade runs only after the ship arrives.
    /// </summary>
    public void Show(){
        if (this.gameObject != null)
        {
            this.gameObject.SetActive(true);
        }

        if (this.m_NameTweenAlpha != null)
        {
            this.m_NameTweenAlpha.ResetToBeginning();
            this.m_NameTweenAlpha.enabled = true;
        }

        if (this.m_NameTweenScale != null)
        {
            m_NameTweenScale.ResetToBeginning();
            m_NameTweenScale.enabled = true;
        }

        if (this.m_ShipTweenPos != null)
        {
            m_ShipTweenPos.ResetToBeginning();
            m_ShipTweenPos.enabled = true;
        }
    }
}
