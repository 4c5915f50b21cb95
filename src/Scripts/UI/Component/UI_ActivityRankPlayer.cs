/*
 * Each row of the ranked player list takes the next shared index on its first enable, places
 * itself by that index and shows the matching entry of s_RankListPlayerItems. Rows past the end of
 * the list deactivate themselves, so the panel can keep spare rows.
 */
using UnityEngine;
using System;

public class ActivityRankPlayerItemUI : MonoBehaviour
{
    public static int s_Index;
    public int m_Index = -1;
    public UILabel m_Rank;
    public UILabel m_NameLabel;
    public UILabel m_Score;
    public UILabel m_Level;
    public UISprite m_RankSprite;

    void Awake()
    {
        m_Rank = transform.FindChild("Rank").GetComponent<UILabel>();
        m_NameLabel = transform.FindChild("Name").GetComponent<UILabel>();
        m_Score = transform.FindChild("Score").GetComponent<UILabel>();
        m_Level = transform.FindChild("Level").GetComponent<UILabel>();
        m_RankSprite = transform.FindChild("RankSprite").GetComponent<UISprite>();
    }

    void OnEnable()
    {
        if (m_Index == -1)
        {
            m_Index = s_Index++;
            // Rows are spaced 105 units down from y 95, so index 0 sits at 95 and index 2 at -115.
            transform.localPosition = new Vector3(65, 95 - 105 * m_Index, 0);
        }

        Refresh();
    }

    void Refresh()
    {
        if (m_Index >= ActivityRankUIData.s_RankListPlayerItems.Count)
        {
            gameObject.SetActive(false);
            return;
        }

        operate_active.OperateRankInfoItem tPlayerItem = ActivityRankUIData.s_RankListPlayerItems[m_Index];
        m_Rank.text = tPlayerItem.rank.ToString();
        m_NameLabel.text = tPlayerItem.name.ToString();
        m_Score.text = tPlayerItem.value.ToString();
        m_Level.text = tPlayerItem.level.ToString();

        m_RankSprite.spriteName = "rank_" + tPlayerItem.rank.ToString();
        // Both rank displays are hidden first so that exactly one is shown: the sprite named
        // rank_N for ranks up to 3, and the number otherwise.
        m_RankSprite.gameObject.SetActive(false);
        m_Rank.gameObject.SetActive(false);;
        if (tPlayerItem.rank<=3)
        {
            m_RankSprite.gameObject.SetActive(true);
        }
        else
        {
            m_Rank.gameObject.SetActive(true);
        }

      
    }
}
