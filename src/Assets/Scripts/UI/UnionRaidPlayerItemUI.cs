/*
 * Shows one row of the player score ranking from UnionRaidUIData.s_UnionRankPlayerInfos. The first
 * enable takes a row index from a static counter and places the row at y = 67 - 100*index. Each
 * enable refreshes the row, hiding it past the end of the list.
 */
using UnityEngine;

public class UnionRaidPlayerItemUI : MonoBehaviour
{
    public UISprite m_Icon;
    public UISprite m_Quality;
    public UILabel m_Level;
    public UILabel m_NameL;
    public UILabel m_Rank;
    public UILabel m_Score;

    public int m_Index = -1;
    public static int s_Index = 0;

    void Awake()
    {
        m_Icon = transform.FindChild("Head").GetComponent<UISprite>();
        m_Quality = transform.FindChild("Head/Sprite").GetComponent<UISprite>();
        m_Level = transform.FindChild("Sprite/Level").GetComponent<UILabel>();
        m_NameL = transform.FindChild("Name").GetComponent<UILabel>();
        m_Score = transform.FindChild("Score").GetComponent<UILabel>();
        m_Rank = transform.FindChild("Rank").GetComponent<UILabel>();
    }

    void OnEnable()
    {
        if (m_Index == -1)
        {
            m_Index = s_Index++;
            transform.localPosition = new Vector3(0, 67 + (-100 * m_Index), 0);
            name = m_Index.ToString();
        }

        Refresh();
    }

    void Refresh()
    {
        if (m_Index >= UnionRaidUIData.s_UnionRankPlayerInfos.Count)
        {
            gameObject.SetActive(false);
            return;
        }

        UnionRankPlayerInfo info = UnionRaidUIData.s_UnionRankPlayerInfos[m_Index];
        m_Icon.spriteName = info.Icon.ToString();
        m_NameL.text = info.Name;
        m_Level.text = info.Level.ToString();
        // The shown rank is the list position plus one, so the order of s_UnionRankPlayerInfos
        // sets the ranks rather than any field of the entry.
        m_Rank.text = (m_Index + 1).ToString();
        m_Quality.spriteName = info.Quality;

        m_Score.text = info.Score.ToString();
    }
}
