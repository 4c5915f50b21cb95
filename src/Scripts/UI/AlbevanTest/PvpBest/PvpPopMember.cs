/*
 * A hero cell that follows the last touch point: Awake finds its child widgets, and Update moves
 * it to the touch position every frame through FixPos.
 */
using UnityEngine;
using scene;
using wargulch;
using pvp_group;
using user_login;
using chat;

public class PvpPopMember : MonoBehaviour
{
    public UILabel m_Level;
    public GameObject m_BG;
    public GameObject m_Star;
    public UISprite m_Icon;
    public UISprite m_Qulity;
    public int m_castID;
    public int m_ID;

    void Awake()
    {
        m_Level = transform.FindChild("Sprite/Level").GetComponent<UILabel>();
        m_BG = transform.FindChild("BG").gameObject;
        m_Star = transform.FindChild("Stars").gameObject;
        m_Icon = transform.FindChild("Icon").GetComponent<UISprite>();
        m_Qulity = transform.FindChild("Quality").GetComponent<UISprite>();
    }
    void Update()
    {
        FixPos();
    }
    public void FixPos()
    {
        // Converts the last touch point, offset by half the local scale, through the current UI
        // camera. Local z is then pinned at -2 whatever the camera returns.
        Vector3 _Pos = UICamera.currentCamera.ScreenToWorldPoint(new Vector3(UICamera.lastTouchPosition.x + transform.localScale.x / 2, UICamera.lastTouchPosition.y + transform.localScale.y / 2, gameObject.transform.position.z));
        transform.position = _Pos;
        transform.localPosition = new Vector3(transform.localPosition.x, transform.localPosition.y, -2);
    }
}
