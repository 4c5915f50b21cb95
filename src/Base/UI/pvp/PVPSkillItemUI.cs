/*
 * Fills one skill entry's icon, name and description from a Tactics_Data and, when its background
 * is clicked, records that entry as the current selection in static fields shared by all entries,
 * then raises flag 128 on PvpUIData2. SetData calls Init itself, so an entry can be filled before
 * any other setup.
 */
using UnityEngine;

public class PVPSkillItemUI : MonoBehaviour
{
    /// <summary>
    /// Static, so there is one selection across all instances; each click overwrites index, ID and
    /// data together.
    /// </summary>
    public static int s_curSelectIndex;
    public static int s_curSkillID;
    public static Tactics_Data s_curSkillData;
    public static Tactics_Data s_curSkillBackUp;

    public UISprite m_SkillIcon;
    public UILabel m_SkillName;
    public UILabel m_SkillDes;
    public GameObject m_clickBg;

    public int m_Index;
    public Tactics_Data m_Data;


	// Use this for initialization
	public void Init () {

        if (m_SkillIcon == null)
        {
            m_SkillIcon = transform.FindChild("Icon").GetComponent<UISprite>();
            m_SkillName = transform.FindChild("Name").GetComponent<UILabel>();
            m_SkillDes = transform.FindChild("Des").GetComponent<UILabel>();
            m_clickBg = transform.FindChild("Bg").gameObject;
            UIEventListener.Get(m_clickBg).onClick = OnClickBG;
        }
	}

    void OnClickBG(GameObject _fight)
    {
        s_curSelectIndex = m_Index;
        s_curSkillID = m_Data.m_ID;
        s_curSkillData = m_Data;
        PvpUIData2.Instance().SetFlag(128, 0); 
    }

    public void SetData(Tactics_Data _data)
    {
        m_Data = _data;
        Init();
        m_SkillIcon.spriteName = m_Data.m_Icon.ToString();
        m_SkillName.text = m_Data.m_Name;
        m_SkillDes.text = m_Data.m_Des;
    }
}
