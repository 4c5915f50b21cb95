/*
 * Each row of the reward list works like a player row: it takes the next shared index on first
 * enable, stacks itself at y 95 - 105 × index, and deactivates past the end of
 * s_RankListRewardItems. Its rank column depends on s_RewardsType. Its slots are filled first with
 * goods, then with attribute rewards, and unused slots are hidden. Clicking a goods slot opens
 * that item's info.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

public class ActivityRanRewardsItemkUI : MonoBehaviour
{
    public static int s_Index;
    public int m_Index = -1;
    public UILabel m_Rank;
    public UISprite m_RankSprite;
    public UILabel m_LimitLabel;

    /// <summary>
    /// These lists run in parallel: entry i of each belongs to the i-th child of Goods, because all
    /// four are added in the same loop pass.
    /// </summary>
    public List<UISprite> m_Quality = new List<UISprite>();
    public List<UISprite> m_Icon = new List<UISprite>();
    public List<UILabel> m_Count = new List<UILabel>();
    public List<UISprite> m_Glyph = new List<UISprite>();

    void Awake()
    {
        m_Rank = transform.FindChild("Rank").GetComponent<UILabel>();
        m_RankSprite = transform.FindChild("RankSprite").GetComponent<UISprite>();
        m_LimitLabel = transform.FindChild("LimitLabel").GetComponent<UILabel>();

        Transform tChild = transform.FindChild("Goods");
        foreach (Transform tChildTransform in tChild)
        {
            m_Quality.Add(tChildTransform.GetComponent<UISprite>());
            m_Icon.Add(tChildTransform.FindChild("Icon").GetComponent<UISprite>());
            m_Glyph.Add(tChildTransform.FindChild("Icon/Glyph").GetComponent<UISprite>());
            m_Count.Add(tChildTransform.FindChild("Count").GetComponent<UILabel>());
            // Every slot shares one handler, which tells the slots apart by their object names.
            UIEventListener.Get(tChildTransform.gameObject).onClick = OnClickGoods;
        }
    }

    void OnEnable()
    {
        if (m_Index == -1)
        {
            m_Index = s_Index++;
            transform.localPosition = new Vector3(65, 95 - 105 * m_Index, 0);
        }

        Refresh();
    }

    void Refresh()
    {
        if (m_Index >= ActivityRankUIData.s_RankListRewardItems.Count)
        {
            gameObject.SetActive(false);
            return;
        }

        operate_active.OperateRankRewardItem tRewardItem = ActivityRankUIData.s_RankListRewardItems[m_Index];
        m_LimitLabel.text = tRewardItem.limitDesc;

        // Type 0 comes from rank reward responses and shows a rank, as a sprite for the top three.
        // Type 1 comes from target reward responses and shows the tip text followed by the
        // threshold, so minValue 500 ends the text with "x 500".
        if (ActivityRankUIData.s_RewardsType == 0)
        {
            m_Rank.fontSize = 25;
            m_Rank.text = tRewardItem.minValue.ToString();
            m_RankSprite.spriteName = "rank_" + tRewardItem.minValue.ToString();
            m_RankSprite.gameObject.SetActive(false);
            m_Rank.gameObject.SetActive(false);
            if (tRewardItem.minValue <= 3)
            {
                m_RankSprite.gameObject.SetActive(true);
            }
            else
            {
                m_Rank.gameObject.SetActive(true);
            }
        }
        else
        {
            m_Rank.fontSize = 18;
            m_Rank.text = ActivityRankUIData.s_RankTip + "x " + tRewardItem.minValue.ToString();
            m_RankSprite.gameObject.SetActive(false);
            m_Rank.gameObject.SetActive(true);
        }

        // tCount is the next free slot; goods and attributes beyond the slot count are dropped.
        int tCount = 0;
        foreach (common.GoodsItem iGoodsItem in tRewardItem.goodsList)
        {
            if (tCount < m_Quality.Count)
            {
                goods_base iGoods = DataManager.Instance().GetGoodsFromID(iGoodsItem.goodsId);
                // Goods missing from DataManager still use up a slot, but that slot's widgets are
                // left as they were.
                if (iGoods != null)
                {
                    m_Quality[tCount].gameObject.SetActive(true);
                    m_Quality[tCount].spriteName = UtilTools.GetItemBGByQulity(iGoods.qualityType, iGoods.goodsType);
                    m_Icon[tCount].spriteName = iGoods.imageId.ToString();
                    m_Count[tCount].text = iGoodsItem.num.ToString();
                    m_Glyph[tCount].gameObject.SetActive(false);
                }

                tCount++;
            }
        }

        foreach (common.AttriTypeValueItem iAttriItem in tRewardItem.attrList)
        {
            if (tCount < m_Quality.Count)
            {
                m_Quality[tCount].gameObject.SetActive(true);
                m_Quality[tCount].spriteName = UtilTools.GetHeadPriceByCount(iAttriItem.attriType, iAttriItem.attriValue);
                m_Icon[tCount].spriteName = UtilTools.GetPriceIconByType(iAttriItem.attriType);
                m_Count[tCount].text = ActivityManageData.Instance().ValueTransformDeal(iAttriItem.attriValue, true); ;
                m_Glyph[tCount].gameObject.SetActive(false);
                tCount++;
            }
        }

        // Slots after the last filled one are hidden. For example, with two goods, one attribute
        // and five slots, slots 3 and 4 are hidden.
        for (int tIndex = tCount; tIndex < m_Quality.Count; tIndex++)
        {
            m_Quality[tIndex].gameObject.SetActive(false);
        }
    }

    void OnClickGoods(GameObject pObj)
    {
        if (m_Index >= ActivityRankUIData.s_RankListRewardItems.Count)
        {
            return;
        }

        // Slot names must parse as integers. The index is checked only against goodsList, so a
        // slot whose number is at or past the goods count does nothing.
        int tGoodsIndex = int.Parse(pObj.name);
        operate_active.OperateRankRewardItem tRewardItem = ActivityRankUIData.s_RankListRewardItems[m_Index];
        if (tGoodsIndex < tRewardItem.goodsList.Count)
        {
            goods_base iGoods = DataManager.Instance().GetGoodsFromID(tRewardItem.goodsList[tGoodsIndex].goodsId);
            if (iGoods != null)
            {
                UIManager.Instance().ShowGoodsInfo(iGoods.id);
            }
        }
    }
}
