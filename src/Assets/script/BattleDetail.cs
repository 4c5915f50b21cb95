/*
 * Animates one row of a battle damage summary. Init caches the child widgets and must run before
 * Show. Show fills the portrait, quality frame, stars and level from an actor, and reads that
 * actor's damage from ActorControler.s_GameHurts by its index. Update then counts the label up
 * from 0 to the damage over m_MaxTime seconds, while the bar fills toward the fraction passed to
 * Show.
 */
using UnityEngine;

public class BattleDetail : MonoBehaviour
{
    public UISprite m_Head;

    public UILabel m_Hurt;

    public UISprite m_Bar;

    public UISprite m_Qulity;

    public GameObject m_Stars;

    public UILabel m_Level;

    public int m_HurtValue;

    public float m_MaxTime = 1f;

    public float m_curTime;

    public bool bShow;

    public float m_ResultPre = 1f;

    public void Init()
    {
        this.m_Hurt = base.transform.FindChild("Text").GetComponent<UILabel>();
        this.m_Head = base.transform.FindChild("Head").GetComponent<UISprite>();
        this.m_Bar = base.transform.FindChild("Line").GetComponent<UISprite>();
        this.m_Qulity = this.m_Head.transform.FindChild("Quality").GetComponent<UISprite>();
        this.m_Stars = this.m_Head.transform.FindChild("Stars").gameObject;
        this.m_Level = this.m_Head.transform.FindChild("Sprite/Level").GetComponent<UILabel>();
    }

    public void Show(ActorControler _Actor, float pre)
    {
        this.m_Head.spriteName = _Actor.GetRealInfo().m_Icon.ToString();
        this.m_Qulity.spriteName = UtilTools.GetHeadBGByQulity(_Actor.GetRealInfo().GetQulity());
        UtilTools.ResizeHeroStarNew(this.m_Stars, _Actor.GetRealInfo().GetStar());
        this.m_Level.text = _Actor.GetRealInfo().GetLevel().ToString();
        this.m_HurtValue = ActorControler.s_GameHurts[_Actor.m_Index];
        // Restarting the timer and zeroing the bar and label lets Show be called again on the same
        // row to replay the count-up.
        this.bShow = true;
        this.m_curTime = 0f;
        this.m_Bar.fillAmount = 0f;
        this.m_ResultPre = pre;
        this.m_Hurt.text = "0";
    }

    public void Update()
    {
        if (this.bShow)
        {
            this.m_curTime += Time.deltaTime;
            // bShow is cleared before this frame's write, so the last frame still draws the full
            // value, with progress clamped to 1.
            if (this.m_curTime >= this.m_MaxTime)
            {
                this.bShow = false;
            }
            float progress = this.m_curTime / this.m_MaxTime;
            if (progress > 1f)
            {
                progress = 1f;
            }
            // Example: m_HurtValue 500 with m_curTime 0.5 of m_MaxTime 1 shows 250; with
            // m_ResultPre 0.8 the bar is at 0.4.
            int shownHurt = (int)Mathf.Lerp(0f, (float)this.m_HurtValue * 1f, progress);
            this.m_Hurt.text = shownHurt.ToString();
            this.m_Bar.fillAmount = progress * this.m_ResultPre;
        }
    }
}
