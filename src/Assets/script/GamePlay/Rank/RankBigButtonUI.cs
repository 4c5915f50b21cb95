/*
 * Group button in the rank list that shows the name of its rank_list_group. Child widgets are
 * looked up in OnEnable when m_Sprite is unset. So if SetGroup is called before the first enable,
 * it only stores the group, and the name is written when the button is enabled.
 */
using UnityEngine;

public class RankBigButtonUI : MonoBehaviour
{
    public UISprite   m_Sprite;
    public UISprite   m_Arrow;
    public GameObject m_Button;
    public UILabel    m_Text;
    public rank_list_group m_pGroup;
    /// <summary>
    /// A gray of 184/255 on each channel, used for unselected buttons.
    /// </summary>
    public static Color UNSELECT_COLOR = new Color(0xB8 / 255f, 0xB8 / 255f, 0xB8 / 255f);
    public static Color SELECT_COLOR = Color.white;

    void OnEnable()
    {
        if (m_Sprite == null)
            Init();
        
        if(m_pGroup != null)
            m_Text.text = m_pGroup.name;
    }

    void Init()
    {
        GameObject pObject = this.gameObject;
        m_Sprite = pObject.transform.FindChild("Sprite").GetComponent<UISprite>();
        m_Text   = pObject.transform.FindChild("Label").GetComponent<UILabel>();
        m_Button = pObject.transform.FindChild("Button").gameObject;
        m_Arrow  = pObject.transform.FindChild("Arrow").GetComponent<UISprite>();
    }

    public void SetGroup(rank_list_group pGroup)
    {
        m_pGroup = pGroup;
        if (m_Text != null && pGroup != null)
        {
            m_Text.text = m_pGroup.name;
        }
    }
}
