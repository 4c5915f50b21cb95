/*
 * A frame entry in the head UI: HeroBorderInfo holds the table row and whether the frame is
 * usable, and HeroBorder binds that row to a sprite and a label. Refresh enables the frame when
 * the player's VIP level reaches the row's requirement. A click then either selects the frame or
 * shows its gain text.
 */
using UnityEngine;

public class HeroBorderInfo
{
    public system_setup_icons_frame _data;
    public bool enable;
    public string explain;

}
public class HeroBorder : MonoBehaviour
{
    public HeroBorderInfo m_Info;
    public UISprite BorderIcon;
    public UILabel BorderName;
    public bool inited = false;
    public GameObject m_Select;

    void Start()
    {
        BorderIcon = transform.Find("BorderIcon").GetComponent<UISprite>();
        BorderName = transform.Find("BorderName").GetComponent<UILabel>();
        m_Select = BorderIcon.transform.FindChild("Cur").gameObject;
        m_Select.SetActive(false);
    }

    public void Refresh()
    {
        BorderIcon.spriteName = m_Info._data.iconsFrame.ToString();
        BorderName.text = m_Info._data.iconsName;


        // The frame is enabled when the row's VIP level is at most the player's. For example, a
        // row needing 3 with a player at 5 is enabled.
        if (m_Info._data.vipLevel > RechargeUIData.Instance().vipLevel)
        {
            m_Info.enable = false;
        }
        else
        {
            m_Info.enable = true;
        }
        m_Info.explain = m_Info._data.gainDesc;
    }

    void OnClick()
    {

        if (m_Info.enable)
        {
            // The frame id is parsed back from the sprite name that Refresh set from iconsFrame.
            HeadUIData.Instance().BorderID = int.Parse(BorderIcon.GetComponent<UISprite>().spriteName);
            HeadUIData.Instance().SetFlag(32);
            MessageSendManager.Instance().Send115Proto(m_Info._data.iconsFrameId, 1);
        }
        else
        {
            HeadUIData.Instance().BorderExplain = m_Info.explain;
            HeadUIData.Instance().SetFlag(64);
        }
    }
}
