/*
 * Sub-item button in the rank list that shows the name of its rank_list_item. When clicked, it
 * becomes the one selected button among its siblings. On the first OnEnable, while m_Arrow is
 * unset, it looks up its widgets and binds the click handler. A click first resets every sibling
 * that has this component to the unselected arrow, color and background. It then marks itself
 * selected and requests the rank list for the item's id.
 */
using UnityEngine;

public class RankSmallButtonUI : MonoBehaviour
{
    public UISprite m_Arrow;
    public UISprite m_Sprite;
    public UILabel  m_Text;
    public GameObject m_Button;
    public rank_list_item m_pItem;
    public static string UNSELECT_BG = "trail_line_black";
    public static string SELECT_BG = "Rank_Select";
    public static Color SELECT_COLOR = new Color((float)1, (float)1, (float)1);
    public static Color UNSELECT_COLOR = new Color((float)148 / 255, (float)148 / 255, (float)148 / 255);

    void OnEnable()
    {
        if (m_Arrow == null)
            Init();
        if(m_pItem != null)
            m_Text.text = m_pItem.name;
    }
    void Init()
    {
        GameObject pGameObject = this.gameObject;
        m_Arrow = pGameObject.transform.FindChild("Arrow").GetComponent<UISprite>();
        m_Text = pGameObject.transform.FindChild("Label").GetComponent<UILabel>();
        m_Sprite = pGameObject.transform.FindChild("Sprite").GetComponent<UISprite>();
        m_Button = pGameObject.transform.FindChild("Button").gameObject;
        UIEventListener.Get(m_Button).onClick = OnClickButton;
    }

    public void SetItem(rank_list_item pItem)
    {
        m_pItem = pItem;
        if (m_Text != null && pItem != null)
            m_Text.text = pItem.name;
    }

    void OnPress(bool bPressed)
    { 
        
    }

    void OnClickButton(GameObject pObj)
    {
        // The parent's children include this button itself, so it is reset here and then selected
        // again below.
        foreach (Transform pTransform in transform.parent)
        {
            RankSmallButtonUI pBut = pTransform.GetComponent<RankSmallButtonUI>();
            if (pBut != null)
            {
                pBut.m_Arrow.gameObject.SetActive(false);
                pBut.m_Text.color = UNSELECT_COLOR;
                pBut.m_Sprite.spriteName = UNSELECT_BG;
            }
        }
        m_Arrow.gameObject.SetActive(true);
        m_Text.color = SELECT_COLOR;
        m_Sprite.spriteName = SELECT_BG;
        // With no item set, the selection still changes on screen, but no request is sent.
        if (m_pItem != null)
        {
            MessageSendManager.Instance().Send1100Proto(m_pItem.id);
        }
        AudioManager.Instance().PlayUIAudio("ButtonOK");
    }
}
