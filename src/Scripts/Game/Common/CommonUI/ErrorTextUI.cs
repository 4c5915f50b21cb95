/*
 * Shows a message in a popup whose "Bg" sprite widens to fit the text, replaying a scale tween and
 * an alpha tween each time the text is applied; tapping "BgG" hides it. Unity runs OnEnable before
 * Start, so the null check lets Start handle the first display and OnEnable only later
 * reactivations.
 */
using UnityEngine;

public class ErrorTextUI : MonoBehaviour
{
    public string m_DisplayContents;
    
    Transform Contents;
    UILabel m_Content;
    GameObject m_CloseButton;       //按钮关

    UISprite m_SubBg;

    TweenScale m_Scale;
    TweenAlpha m_TweenALp;

    int m_FontWith = 18;

    int m_CurSubBgWith;

    void OnEnable()
    {
        if (Contents != null)
        {
            FreshCurContents();
        }
    }

    void Start()
    {
        Contents = transform.FindChild("Contents");
        m_Content = Contents.GetComponent<UILabel>();

        m_CloseButton = transform.FindChild("BgG").gameObject;
        m_SubBg = transform.FindChild("Bg").GetComponent<UISprite>();

        m_Scale = m_SubBg.transform.GetComponent<TweenScale>();
        m_TweenALp = m_Content.transform.GetComponent<TweenAlpha>();

        FreshCurContents();

        UIEventListener listener = UIEventListener.Get(m_CloseButton);
        listener.onClick = OnClickCloseButton;
    }


    void FreshCurContents()
    {
        m_Content.text = m_DisplayContents;

        // Width is 18 units per character plus 60, floored at 400: 10 characters give 240, raised
        // to 400, while 30 characters give 600.
        m_CurSubBgWith = m_FontWith * m_DisplayContents.Length + 60;

        if (m_CurSubBgWith < 400)
        {
            m_CurSubBgWith = 400;
        }

        m_SubBg.width = m_CurSubBgWith;

        m_Scale.enabled = true;
        m_Scale.ResetToBeginning();

        m_TweenALp.enabled = true;
        m_TweenALp.ResetToBeginning();
        
    }


    void OnClickCloseButton(GameObject m_Button)
    {
        transform.gameObject.SetActive(false);
    }
}
