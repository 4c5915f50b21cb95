/*
 * Each activity selector button is bound by creation order to one entry of s_RankListItems. It
 * shows that entry's name, coloured when it is the selected activity. Clicking another activity
 * makes it the default, requests its panel data and rank rewards, and raises RefreshTag so the
 * panel lays out its tabs again.
 */
using UnityEngine;

public class ActivityRankButtonUI : MonoBehaviour
{
    public static int s_Index = 0;
    public static Color SelectColor = new Color(0.2f, 0.7529411764705882f, 0.996078431372549f);
    public static Color UnSelectColor = new Color(0.1607843137254902f, 0.2196078431372549f, 0.2470588235294118f);
    public int m_Index;
    public UILabel m_Lable;

    void Awake()
    {
        m_Index = s_Index++;
        m_Lable = transform.FindChild("Label").GetComponent<UILabel>();
    }

    void OnEnable()
    {
        Refresh();
    }

    void OnClick()
    {
        if (m_Index< ActivityRankUIData.s_RankListItems.Count)
        {
            // Clicking the activity that is already selected sends nothing.
            if (ActivityRankUIData.s_RankListItems[m_Index].activeId!= ActivityRankUIData.s_DefaultRankID)
            {
                ActivityRankUIData.s_DefaultRankID = ActivityRankUIData.s_RankListItems[m_Index].activeId;
                MessageSendManager.Instance().SendProto1446(ActivityRankUIData.s_DefaultRankID);
                MessageSendManager.Instance().SendProto1447(ActivityRankUIData.s_DefaultRankID);

                ActivityRankUIData.Instance().SetFlag(ActivityRankFlag.RefreshTag, 0);

            }
       }
    }

    void Update()
    {
        Refresh();
    }

    void Refresh()
    {
        // With one activity or none there is nothing to choose, so every button hides. A hidden
        // button stops getting Update and only reappears when the panel switches it back on.
        if (ActivityRankUIData.s_RankListItems.Count<=1)
        {
            gameObject.SetActive(false);
            return;
        }

        if (m_Index >= ActivityRankUIData.s_RankListItems.Count)
        {
            gameObject.SetActive(false);
            return;
        }

        if (ActivityRankUIData.s_RankListItems[m_Index].activeId == ActivityRankUIData.s_DefaultRankID)
        {
            m_Lable.color = SelectColor;
        }
        else
        {
            m_Lable.color = UnSelectColor;
        }

        m_Lable.text = ActivityRankUIData.s_RankListItems[m_Index].activeName;
    }
}
