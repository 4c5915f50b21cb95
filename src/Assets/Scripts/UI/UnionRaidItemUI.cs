/*
 * Shows one row of the union ranking from UnionRaidUIData.s_UnionRankInfos. The row takes its
 * index from a static counter on the first enable and refreshes on every enable, hiding itself
 * past the end of the list.
 */
using UnityEngine;
using System;

public class UnionRaidItemUI : MonoBehaviour
{
    public UISprite m_Icon;
    public UILabel m_NameL;
    public UILabel m_Rank;
    public UILabel m_Time;

    public int m_Index = -1;
    public static int s_Index = 0;

    void Awake()
    {
        m_Icon = transform.FindChild("Head").GetComponent<UISprite>();
        m_NameL = transform.FindChild("Name").GetComponent<UILabel>();
        m_Time = transform.FindChild("Time").GetComponent<UILabel>();
        m_Rank = transform.FindChild("Rank").GetComponent<UILabel>();
    }

    void OnEnable()
    {
        if (m_Index == -1)
        {
            m_Index = s_Index++;
            // Rows stack 100 apart starting from y 67, so index 2 sits at y -133.
            transform.localPosition = new Vector3(0, 67 + (-100 * m_Index), 0);
            name = m_Index.ToString();
        }

        Refresh();
    }

    void Refresh()
    {
        if (m_Index >= UnionRaidUIData.s_UnionRankInfos.Count)
        {
            gameObject.SetActive(false);
            return;
        }

        UnionRankItemInfo info = UnionRaidUIData.s_UnionRankInfos[m_Index];
        m_Icon.spriteName = "icon" + info.Icon.ToString();
        m_NameL.text = info.Name;
        m_Rank.text = info.Rank.ToString();

        // info.Time is in milliseconds since the Unix epoch, and times 10000 gives ticks.
        // ToLocalTime treats this unspecified-kind value as UTC.
        DateTime date = new DateTime(1970, 1, 1, 0, 0, 0);
        date = date.AddTicks(info.Time * 10000L);
        m_Time.text = date.ToLocalTime().ToString("yyyy/MM/dd HH:mm");
    }
}
