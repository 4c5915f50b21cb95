/*
 * Scrolls a panel of hero-type labels and sprites upward while a fractional type value advances
 * toward a target, wrapping at m_MaxType. OnEnable finds the child widgets once and hides the chat
 * button on every enable. Each frame, the integer part of m_Type picks the row of m_HeroTypeStrs2
 * and the entry of Hero_Sprite2, and the fractional part sets the panel's height and a cross-fade.
 * m_PreType keeps the previous frame's value so the move can stop exactly on the target.
 */
using UnityEngine;

public class HeroHeadPanelUI : MonoBehaviour
{
    public Transform        m_MovePanel;
    public UILabel[]        m_HeadMoveLable  = new UILabel[4];
    public UISprite[]       m_HeadMoveSprite = new UISprite[2];
    public UILabel[]        m_HeadMoveLable2 = new UILabel[2];
    public UISprite         m_HeadOriSprite;
    static string    Hero_Str0 = TextIndex.LEVELUI_137_0;
    static string    Hero_Str1 = TextIndex.LEVELUI_138_0;
    static string[]  Hero_Sprite2 = new string[] { "LineUp_Di_GongHui", "LineUp_Di_MinJie" };

    static string[][] m_HeroTypeStrs2 = new string[][]
    {
        new string[] {Hero_Str0,Hero_Str1,Hero_Str0,Hero_Str1}, 
        new string[] {Hero_Str1,Hero_Str0,Hero_Str1,Hero_Str0}
    };

    void OnEnable()
    {
        if (m_MovePanel == null)
        {
            // Children "0" to "3" each hold a Label; children "1" and "2" also hold Label2 and
            // Sprite2, filled by the j counter starting at 1.
            m_MovePanel = transform.FindChild("MovePanel");
            for (int i = 0; i < m_HeadMoveLable.Length; i++)
            {
                m_HeadMoveLable[i] = m_MovePanel.FindChild(i.ToString() + "/Label").GetComponent<UILabel>();
            }
            int j = 1;
            for (int i = 0; i < m_HeadMoveSprite.Length; i++)
            {
                m_HeadMoveLable2[i] = m_MovePanel.FindChild(j.ToString() + "/Label2").GetComponent<UILabel>();
                m_HeadMoveSprite[i] = m_MovePanel.FindChild(j.ToString() + "/Sprite2").GetComponent<UISprite>();
                ++j;
            }
            m_HeadOriSprite = m_MovePanel.FindChild("1/Sprite1").GetComponent<UISprite>();
        }
        MainUI.MainUI_chat_Button.SetActive(false);
    }

    public float m_Type;
    public float m_PreType;
    public float m_TargetType;
    public Vector3 m_MovePos = Vector3.zero;
    public float m_MaxType = 1;
    public float m_MoveSpeed = 4;

    void Update()
    {
        if (m_Type != m_TargetType)
        {
            // m_Type only ever grows, so a lower target is reached by wrapping past m_MaxType; the
            // integer part must stay below 2 to index the two-row tables.
            m_Type += Time.deltaTime * m_MoveSpeed;
            if (m_Type > m_MaxType)
            {
                m_Type -= m_MaxType;
            }
            // Snaps to the target on the frame its integer part is first reached. Example with
            // m_MaxType 2: going from 0.9 to 1.03 toward target 1, the previous integer 0 differs,
            // so m_Type becomes exactly 1.
            if ((int)m_Type == (int)m_TargetType && (int)m_PreType != (int)m_TargetType)
            {
                m_Type = m_TargetType;
            }

            int type = (int)m_Type;
            float percent = m_Type - type;
            m_MovePos.y = 45 * percent;


            // Between percent 0.5 and 0.8 the sprites and the second Label2 fade in while the
            // first fades out; at 0.65, t is 0.5, so all four sit at alpha 0.5. Past 0.8, Lerp
            // clamps t to 1.
            float per1 = 0.5f;
            if (percent > per1)
            {
                m_HeadMoveSprite[0].alpha = Mathf.Lerp(0, 1.0f, (percent - per1) / (0.8f - per1));
                m_HeadMoveSprite[1].alpha = Mathf.Lerp(0, 1.0f, (percent - per1) / (0.8f - per1));

                m_HeadMoveLable2[0].alpha = Mathf.Lerp(1.0f, 0, (percent - per1) / (0.8f - per1));
                m_HeadMoveLable2[1].alpha = Mathf.Lerp(0, 1.0f, (percent - per1) / (0.8f - per1));
                
            }
            else
            {
                m_HeadMoveSprite[0].alpha = 0;
                m_HeadMoveSprite[1].alpha = 0;

                m_HeadMoveLable2[0].alpha = 1;
                m_HeadMoveLable2[1].alpha = 0;
                
                m_HeadMoveSprite[1].spriteName = Hero_Sprite2[type];
                if (m_Type == m_TargetType) 
                    m_HeadOriSprite.spriteName = Hero_Sprite2[(type + (int)m_MaxType - 1) % (int)m_MaxType];
            }
            for (int i = 0; i < m_HeadMoveLable.Length; i++)
            {
                m_HeadMoveLable[i].text = m_HeroTypeStrs2[type][i];
            }
            m_HeadMoveLable2[0].text = m_HeroTypeStrs2[type][1];
            m_HeadMoveLable2[1].text = m_HeroTypeStrs2[type][2];
            m_MovePanel.localPosition = m_MovePos;

        }
        else
        {
            // At rest the panel returns to zero height and the cross-fade widgets go back to their
            // start state.
            m_MovePos = Vector3.zero;
            int type = (int)m_Type;

            for (int i = 0; i < m_HeadMoveLable.Length; i++)
            {
                m_HeadMoveLable[i].text = m_HeroTypeStrs2[type][i];
            }

            m_HeadMoveSprite[0].alpha = 0;
            m_HeadMoveSprite[1].alpha = 0;

            m_HeadMoveLable2[0].alpha = 1;
            m_HeadMoveLable2[1].alpha = 0;

            m_HeadMoveLable2[0].text = m_HeroTypeStrs2[type][1];
            m_HeadMoveLable2[1].text = m_HeroTypeStrs2[type][2];
        }
        m_MovePanel.localPosition = m_MovePos;
        m_PreType = m_Type;
    }
}
