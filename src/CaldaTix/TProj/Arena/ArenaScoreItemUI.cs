/*
 * Builds one row of the arena score-reward list and fills it from the shared static list
 * ArenaUIData.s_ArenaScoreInfoList. Each instance claims the next row index from a static counter
 * in Awake. It then either fills itself from the entry at that index or deactivates when the list
 * is shorter. SetItemInfo renames the row to a number derived from its score. The comparer sorts
 * rows by that number, with inactive rows placed last.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

/// <summary>
/// Orders rows by parsing their object names as integers, so each row must already be named by
/// SetItemInfo; a non-numeric name makes int.Parse throw. Any inactive row is given 99999, which
/// places it after active rows such as "1050".
/// </summary>
public class ArenaScoreItemUIComparer : IComparer<ArenaScoreItemUI>
{
    public int Compare(ArenaScoreItemUI x, ArenaScoreItemUI y)
    {
        int indexL = int.Parse(x.transform.name);
        int indexR = int.Parse(y.transform.name);

        if (!x.gameObject.activeSelf)
        {
            indexL = 99999;
        }
        if (!y.gameObject.activeSelf)
        {
            indexR = 99999;
        }

        return indexL.CompareTo(indexR);
    }
}

public class ArenaScoreItemUI : MonoBehaviour {

    public static Color s_YellowColor = new Color(0.91764706f, 0.63529414f, 0.09019608f);
    public static Color s_GrayColor = new Color(0.5803922f, 0.5803922f, 0.5803922f);

    public GameObject m_Reach;
    public UILabel m_Tip;
    public UILabel m_Score;
    public List<UISprite> m_Qualitys = new List<UISprite>();
    public List<UISprite> m_Icons = new List<UISprite>();
    public List<UISprite> m_Glyps = new List<UISprite>();
    public List<UILabel> m_Counts = new List<UILabel>();
    public List<GameObject> m_Chips = new List<GameObject>();

    public int m_Index;
    /// <summary>
    /// Shared by every instance and only incremented here, so each row's index follows the order in
    /// which rows ran Awake.
    /// </summary>
    public static int m_Tick = 0;

	void Awake () 
    {
        m_Reach = transform.FindChild("Reach").gameObject;
        m_Tip = transform.FindChild("Tip").GetComponent<UILabel>();
        m_Score = transform.FindChild("Score").GetComponent<UILabel>();

        Transform gonggnTran = transform.FindChild("Goods");
        // Each "Goods" child adds exactly one entry to each of the five lists, so the same index
        // refers to the frame, icon, glyph, chip and count of one slot.
        foreach (Transform pTran in gonggnTran)
        {
            m_Qualitys.Add(pTran.GetComponent<UISprite>());
            m_Icons.Add(pTran.FindChild("Icon").GetComponent<UISprite>());
            m_Glyps.Add(pTran.FindChild("Icon/Glyph").GetComponent<UISprite>());
            m_Chips.Add(pTran.FindChild("Chip").gameObject);
            m_Counts.Add(pTran.FindChild("Count").GetComponent<UILabel>());
        }

        m_Index = m_Tick; m_Tick++;

        // Rows beyond the number of score entries are hidden rather than filled, and the comparer
        // then sorts them to the end.
        if (m_Index < ArenaUIData.s_ArenaScoreInfoList.Count)
        {
            SetItemInfo(ArenaUIData.s_ArenaScoreInfoList[m_Index]);
        }
        else
        {
            gameObject.SetActive(false);
        }
	}

    public void SetItemInfo(ArenaScoreInfoItem pInfo)
    {
        // For example, Score 50 gives the name "1050", which the comparer parses back to 1050.
        transform.name = (1000 + pInfo.Score).ToString();

        m_Reach.SetActive(pInfo.State != 0);
        m_Score.text = pInfo.Score.ToString();

        // State 0, 1 and 2 each set the tip text and colours; any other state leaves the previous
        // text and colours in place.
        if (pInfo.State == 0)
        {
            m_Tip.text = TextIndex.SERVERTARGETITEM_41_1;
            m_Tip.color = s_GrayColor;
            m_Score.color = s_GrayColor;
        }
        else if (pInfo.State == 1)
        {
            m_Tip.text = TextIndex.ARENAUI_COMPLETE;
            m_Tip.color = s_YellowColor;
            m_Score.color = s_YellowColor;
        }
        else if (pInfo.State == 2)
        {
            m_Tip.text = TextIndex.POWERPACKAGE_59_0;
            m_Tip.color = s_GrayColor;
            m_Score.color = s_YellowColor;
        }

        int sortIndex = 0;

        // Goods fill slots first, then attributes continue from the same sortIndex. With 3 slots,
        // 2 goods and 2 attributes, the goods take slots 0 and 1, the first attribute takes slot
        // 2, and the second attribute is dropped.
        for (int i = 0; i < pInfo.Goods.Count; i++)
        {
            goods_base goodInfo = DataManager.Instance().GetGoodsFromID(pInfo.Goods[i].goodsId);

            if (sortIndex < m_Qualitys.Count)
            {
                m_Qualitys[sortIndex].gameObject.SetActive(true);
                m_Qualitys[sortIndex].spriteName = UtilTools.GetHeadBGByQulity(goodInfo.qualityType);
                m_Icons[sortIndex].spriteName = goodInfo.imageId.ToString();

                m_Counts[sortIndex].text = pInfo.Goods[i].num.ToString();

                sortIndex++;
            }
        }

        for (int i = 0; i < pInfo.Attrs.Count; i++)
        {
            if (sortIndex < m_Qualitys.Count)
            {
                m_Qualitys[sortIndex].gameObject.SetActive(true);
                m_Qualitys[sortIndex].spriteName = UtilTools.GetHeadPriceByCount(pInfo.Attrs[i].attriType, pInfo.Attrs[i].attriValue);
                m_Icons[sortIndex].spriteName = UtilTools.GetPriceIconByType(pInfo.Attrs[i].attriType);

                m_Counts[sortIndex].text = ActivityManageData.Instance().ValueTransformDeal(pInfo.Attrs[i].attriValue, true);

                // Attribute slots hide their chip marker; goods slots leave the chip as it was.
                m_Chips[sortIndex].SetActive(false);

                sortIndex++;
            }
        }

        // Hides the slots left unused so an earlier, longer fill does not stay visible.
        for (int i = sortIndex; i < m_Qualitys.Count; i++)
        {
            m_Qualitys[i].gameObject.SetActive(false);
        }

        ArenaUIData.Instance().SetFlag(134217728, 0);
    }
}
