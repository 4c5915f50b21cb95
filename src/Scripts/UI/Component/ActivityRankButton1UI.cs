/*
 * Each tab button in the rank panel's Btns1 row sends, when clicked, the request matching its
 * index for the activity in s_DefaultRankID. Every frame it colours its label by whether that
 * index equals s_SelectIndex, which the rank data class sets as each response arrives.
 */
using UnityEngine;

public class ActivityRankButton1UI : MonoBehaviour
{
    public static int s_Index = 0;
    public static int s_SelectIndex = 0;
    public static Color SelectColor = new Color(0.2f, 0.7529411764705882f, 0.996078431372549f);
    public static Color UnSelectColor = new Color(0.1607843137254902f, 0.2196078431372549f, 0.2470588235294118f);
    public int m_Index;
    public UILabel m_Lable;

    void Awake()
    {
        // Indexes follow creation order: the first instance gets 0, the next gets 1, and so on.
        m_Index = s_Index++;
        m_Lable = transform.FindChild("Label").GetComponent<UILabel>();
    }

    void OnEnable()
    {
    }

    void OnClick()
    {
        switch (m_Index)
        {
            case 0:
            MessageSendManager.Instance().SendProto1447(ActivityRankUIData.s_DefaultRankID);
            break;
            case 1:
            MessageSendManager.Instance().SendProto1448(ActivityRankUIData.s_DefaultRankID);
            break;
            case 2:
            MessageSendManager.Instance().SendProto1449(ActivityRankUIData.s_DefaultRankID);
            break;
        }
    }

    void Update()
    {
        Refresh();
    }

    void Refresh()
    {
        if (m_Index == s_SelectIndex)
        {
            m_Lable.color = SelectColor;
        }
        else
        {
            m_Lable.color = UnSelectColor;
        }
    }
}
