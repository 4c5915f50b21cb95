/*
 * TimeLimitLine fills up to seven TimeLimitItem slots with one row of rewards and hides the slots
 * it does not use. Each TimeLimitItem caches its widgets on Init and displays either an attribute
 * reward or a goods reward through Set. Only goods rewards respond to clicks. Setting a soul-type
 * goods also records it in TimeLimitLottery's static fields when nothing is recorded there yet.
 */
using System.Collections.Generic;
using UnityEngine;

public class TimeLimitItem : MonoBehaviour
{
    public UISprite m_Icon;
    public UISprite m_Border;
    public UILabel m_count;

    public int m_Type;
    public int m_Value;
    /// <summary>
    /// The m_Icon null check makes the lookup and click binding run only once per item.
    /// </summary>
    public void Init()
    {
        if (m_Icon == null)
        {
            m_Border = transform.GetComponent<UISprite>();
            m_Icon = transform.FindChild("Icon").GetComponent<UISprite>();
            m_count = transform.FindChild("Count").GetComponent<UILabel>();
            UIEventListener.Get(m_Border.gameObject).onClick = OnClickItem;
        }
    }

    /// <summary>
    /// Only goods (m_Type 1) open an info view; attribute rewards, set with m_Type 0, ignore
    /// clicks.
    /// </summary>
    public void OnClickItem(GameObject _O)
    {
        if (m_Type == 1)
        {
            UIManager.Instance().ShowGoodsInfo(m_Value);
        }
    }

    public void Set(common.AttriTypeValueItem _Item)
    {
        gameObject.SetActive(true);
        m_Type = 0;
        m_Value = _Item.attriType;
        m_Icon.spriteName = UtilTools.GetPriceIconByType(_Item.attriType);
        m_Border.spriteName = UtilTools.GetHeadPriceByCount(_Item.attriType,_Item.attriValue);
        m_count.text = ActivityManageData.Instance().ValueTransformDeal(_Item.attriValue, true);
    }

    public void Set(common.GoodsItem _Item)
    {
        gameObject.SetActive(true);
        m_Type = 1;

        int GoodsID = _Item.goodsId;
        m_Value = GoodsID;
        goods_base GoodsData = DataManager.Instance().GetGoodsFromID(GoodsID);
        // Only the first soul goods seen while s_ActorData is null is recorded. The actor id is
        // 1000 plus the goods id, so goods 25 maps to actor 1025.
        if (TimeLimitLottery.s_ActorData == null && GoodsData.goodsType == goods_type.goods_type_soul)
        {
            TimeLimitLottery.s_DisGoodId = GoodsID;
            TimeLimitLottery.s_ActorData = ActorDataManager.Instance().GetActorData(1000 + GoodsID);
        }
        m_Border.spriteName = UtilTools.GetItemBGByQulity(GoodsData.qualityType, GoodsData.goodsType);
        m_Icon.spriteName = GoodsData.imageId.ToString();
        m_count.text = ActivityManageData.Instance().ValueTransformDeal(_Item.num, true);
    }
}

public class TimeLimitLine : MonoBehaviour
{
    public static int m_DisGoodId;
    public UILabel m_des;
    public TimeLimitItem[] m_Items = new TimeLimitItem[7];

    /// <summary>
    /// Attributes fill slots from 0, and goods follow at index i plus the attribute count. For
    /// example, 2 attributes and 3 goods fill slots 0 to 4, and slots 5 and 6 are hidden. The two
    /// lists together must hold at most 7 entries.
    /// </summary>
    public void Init(string _des, List<common.AttriTypeValueItem> _AttList, List<common.GoodsItem> _goodsList)
    {
        InitObj();
        m_des.text = _des;
        int count = 0;
        for (int i = 0; i < _AttList.Count; i++)
        {
            common.AttriTypeValueItem _Item = _AttList[i];
            m_Items[i].Set(_Item);
            count++;
        }
        for (int i = 0; i < _goodsList.Count; i++)
        {
            common.GoodsItem _Item = _goodsList[i];
            m_Items[i + _AttList.Count].Set(_Item);
            count++;
        }

        for (int i = count; i < 7; i++)
        {
            m_Items[i].gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// Runs once, keyed on m_des being null. It expects children named "1" to "7" under "Des" and
    /// adds a TimeLimitItem to each.
    /// </summary>
    public void InitObj()
    {
        if (m_des == null)
        {
            m_des = transform.FindChild("Des").GetComponent<UILabel>();
            for (int i = 0; i < 7; i++)
            {
                m_Items[i] = m_des.transform.FindChild((i + 1).ToString()).gameObject.AddComponent<TimeLimitItem>();

                m_Items[i].Init();
            }
        }
    }
}
