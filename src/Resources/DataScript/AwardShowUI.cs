/*
 * Renders one award row: AwardShowUI fills a rank label and three reward slots, and each slot is
 * an AwardShowGoods showing an icon, a quality background and an amount. AwardShowUI adds the slot
 * components itself on children "Goods/0" to "Goods/2". Its Init puts attribute rewards first and
 * item rewards after them until all three slots are used. Both classes look up their widgets
 * lazily, so their Init methods work whether or not Awake has already run.
 */
using UnityEngine;
using pvp_group;
using LitJson;

public class AwardShowGoods : MonoBehaviour
{

    private UISprite m_Icon;
    private UISprite m_Qulity;
    private UILabel m_Count;
    private int m_goodsID;
    private int m_AttID;

    /// <summary>
    /// Set only by InitByGoods, so clicks on attribute slots do nothing.
    /// </summary>
    bool isGoods = false;

    private void Awake()
    {
        InitSprite();
    }

    private void InitSprite()
    {
        // m_Icon also marks that the widget lookup and click binding are done.
        if (m_Icon == null)
        {
            m_Icon = transform.FindChild("Icon").GetComponent<UISprite>();
            m_Count = transform.FindChild("Count").GetComponent<UILabel>();
            m_Qulity = transform.GetComponent<UISprite>();

            UIEventListener.Get(gameObject).onClick = OnClickBg;
        }
    }

    public void OnClickBg(GameObject _B)
    {
        if (isGoods)
            UIManager.Instance().ShowGoodsInfo(m_goodsID);
    }

    public void InitByGoods(int _ID , int _Count)
    {
        InitSprite();
        m_goodsID = _ID;
        isGoods = true;
        goods_base _golod = DataManager.Instance().GetGoodsFromID(_ID);
        // If the id is unknown, icon and background keep the sprites they had before, but the
        // count is still written.
        if (_golod != null)
        {
            m_Icon.spriteName = _golod.imageId.ToString();
            m_Qulity.spriteName = UtilTools.GetItemBGByQulity(_golod.qualityType, _golod.goodsType);
        }

        m_Count.text = _Count.ToString();
    }

    public void InitByAtt(int _ID , int _Count)
    {
        InitSprite();
        m_goodsID = _ID;
        isGoods = false;
        // Here _ID is an attribute type; it picks the icon and, together with the amount, the
        // background sprite.
        m_Icon.spriteName = UtilTools.GetPriceIconByType(_ID);
        m_Qulity.spriteName = UtilTools.GetHeadPriceByCount(_ID,_Count);
        m_Count.text = ActivityManageData.Instance().ValueTransformDeal(_Count, true);
    }
}



public class AwardShowUI : MonoBehaviour
{
    private UILabel m_Rank;
    AwardShowGoods[] m_goods = new AwardShowGoods[3];

    private void Awake()
    {
        InitSprites();        
    }

    private void InitSprites()
    {
        if (m_Rank == null)
        {
            m_Rank = transform.FindChild("Rank").GetComponent<UILabel>();
            for (int i = 0; i < 3; i++)
            {
                // Components are added, not fetched, so this must run only once per row; the
                // m_Rank check guards that.
                m_goods[i] = transform.FindChild("Goods/"+i).gameObject.AddComponent<AwardShowGoods>();
            }
        }
    }

    public void Init(PvpGroupRewardInfoItem _fData, PvpGroupRewardInfoItem _fDataPre)
    {
        InitSprites();
        if (_fDataPre == null)
        {
            m_Rank.text = _fData.rank.ToString();
        }
        else
        {
            // The range starts one past the previous tier: previous rank 3 and current 10 give
            // "4-10", while previous 3 and current 4 give "4".
            int _pre = _fDataPre.rank +1;
            int _cur = _fData.rank;
            if (_pre == _cur)
                m_Rank.text = _pre.ToString();
            else
                m_Rank.text = _pre + "-" + _cur;
        }

        // All slots are hidden first so a reused row drops the rewards of its previous tier.
        for (int i = 0; i < 3; i++)
        {
            m_goods[i].gameObject.SetActive(false);
        }

        int num0 = _fData.reward.attributes.Count;
        if (num0 > 3)
            num0 = 3;
        int num1 = num0;
        for (int i = 0; i < num0; i++)
        {
            m_goods[i].gameObject.SetActive(true);
            m_goods[i].InitByAtt(_fData.reward.attributes[i].attriType, _fData.reward.attributes[i].attriValue);
        }

        if (num1 < 3)
        {
            int num2 = _fData.reward.goods.Count;
            // Goods fill the slots left after attributes: 2 attributes and 4 goods put one goods
            // entry, in slot 2.
            if (num2 + num0 > 3)
                num2 = 3 - num0;

            for (int j = 0; j < num2; j++)
            {
                m_goods[j + num1].gameObject.SetActive(true);
                m_goods[j + num1].InitByGoods(_fData.reward.goods[j].goodsId, _fData.reward.goods[j].num);
            }
        }
    }    
}
