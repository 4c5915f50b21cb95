/*
 * Popup that shows one goods item with a title and text. On confirm it sends a request to use one
 * of that item, then plays the close animation. Awake finds the child widgets by path and treats
 * the first TweenScale on the object as the open tween and the second as the close tween. The
 * close tween's finish callback deactivates the object. ShowAddAttr fills the popup and stores the
 * item ID that OnOK sends.
 */
using UnityEngine;

public class AddAttrUI : MonoBehaviour
{
    private GameObject m_Obj = null;
    private UISprite m_Quality = null;
    private UISprite m_Icon = null;
    private UILabel m_Num = null;
    private UILabel m_Info = null;
    private UILabel m_Value = null;
    private UILabel m_Tittle = null;
    private GameObject m_Close = null;
    private GameObject m_OK = null;
    private TweenScale m_OpenTweenScale = null;
    private TweenScale m_CloseTweenScale = null;
    private TweenAlpha m_CloseTweenAlpha = null;

    /// <summary>
    /// Goods ID set by ShowAddAttr and sent by OnOK.
    /// </summary>
    int m_ID = 0;
	
	void  Awake ()
	{
        m_Obj = transform.gameObject;

        Transform transWindow = m_Obj.transform.FindChild("Window");
        
        m_Quality = transWindow.FindChild("Bg/Quality").GetComponent<UISprite>();
        m_Icon = m_Quality.transform.FindChild("Icon").GetComponent<UISprite>();
        m_Num = m_Quality.transform.FindChild("Num").GetComponent<UILabel>();
        m_Info = transWindow.FindChild("Bg/Info").GetComponent<UILabel>();
        m_Value = m_Info.transform.FindChild("Value").GetComponent<UILabel>();

        m_Tittle = transWindow.FindChild("Tittle").GetComponent<UILabel>();

        m_Close = transWindow.FindChild("Close").gameObject;
        m_OK = transWindow.FindChild("Button").gameObject;

        UIEventListener.Get(m_Close).onClick = OnClose;
        UIEventListener.Get(m_OK).onClick = OnOK;

        // Component order matters: index 0 is the open tween and index 1 the close tween.
        TweenScale[] ts = m_Obj.GetComponents<TweenScale>();
        if (ts != null && ts.Length > 0)
        {
            m_OpenTweenScale = ts[0];
            if (ts.Length > 1)
            {
                m_CloseTweenScale = ts[1];
                // Disabled so the close tween does not play while opening.
                m_CloseTweenScale.enabled = false;
            }
            m_CloseTweenScale.AddOnFinished(Close);
        }

        m_CloseTweenAlpha = m_Obj.GetComponent<TweenAlpha>();
	}

    void OnOK(GameObject pObj)
    {
        AudioManager.Instance().PlayUIAudio("ButtonOK");
        // Requests use of one item with the stored ID.
        MessageSendManager.Instance().SendGoodsUse154Proto(m_ID, 1);
        OnClose(null);
    }

    void Close()
    {
        m_Obj.SetActive(false);
    }

    /// <summary>
    /// Closing is animated. The object is deactivated only when the close scale tween finishes and
    /// calls Close.
    /// </summary>
    void OnClose(GameObject pObj)
    {
        AudioManager.Instance().PlayUIAudio("ButtonOK");
        m_CloseTweenAlpha.enabled = true;
        m_CloseTweenAlpha.ResetToBeginning();

        m_CloseTweenScale.enabled = true;
        m_CloseTweenScale.ResetToBeginning();
    }

    /// <summary>
    /// An unknown ID hides the popup and leaves m_ID unchanged. m_Num shows the goods' countNumber,
    /// and m_Value is not set here.
    /// </summary>
    public void ShowAddAttr(int id, string tittle, string info)
    {
        goods_base good = DataManager.Instance().GetGoodsFromID(id);

        if (good == null)
        {
            m_Obj.SetActive(false);
            return;
        }

        m_Obj.SetActive(true);
        m_ID = id;

        m_Quality.spriteName = UtilTools.GetItemBGByQulity(good.qualityType, good.goodsType);
        m_Icon.spriteName = good.imageId.ToString();
        m_Num.text = good.countNumber.ToString();
        m_Info.text = info;
        m_Tittle.text = tittle;

        // The close tweens are rewound and disabled before the open tween starts, so reopening
        // after a close does not begin from the closed pose.
        m_CloseTweenScale.ResetToBeginning();
        m_CloseTweenScale.enabled = false;
        m_CloseTweenAlpha.ResetToBeginning();
        m_CloseTweenAlpha.enabled = false;
        m_OpenTweenScale.enabled = true;

        m_OpenTweenScale.ResetToBeginning();
    }
}
