/*
 * Holds the shop screen's state from server replies in static fields and binds Unity item objects
 * to it. SetGoodsList and SetGoodsListRefresh each clear m_pGoods and refill it in server order,
 * so a goods entry's list index is the index later passed to the item setup methods. The two
 * RefreshEquipBox overloads write into the shared s_ShopEquipBoxInfo. The NotifyInitShopItemUI
 * methods parent an item under ShopContents or ShopContents2 and then wire its child widgets, so
 * both containers must be assigned before either method is called.
 */
using System.Collections.Generic;
using UnityEngine;
using common;

/// <summary>
/// One shop slot, copied field by field from a server goods item; SetBuyGoodsOut later changes only
/// m_nStatus.
/// </summary>
public class ShopGoodsData
{
    public goods_base m_pGoods;		//物品数据

    public int        m_nCount;		//物品数量

    public int        m_nPriceType;	//物品购买类型

    public int        m_nPriceValue;//物品购买价格

    public int        m_nStatus;	//物品状态	--以下客户端用

                                    //0不可购买，道具为货币不足
                                    //1已购买
                                    //2未激活，VIP而未达到等级，英雄而未达到等级
    public int        m_nLimitType;	//物品限制类型：

                                    //0无限制
                                    //1_VIP等级
                                    //2_玩家等级
                                    //3_战队等级
    public int        m_nLimitValue;//物品限制类型
}

/// <summary>
/// Draw-box state shared through ShopUIData.s_ShopEquipBoxInfo; m_ID stays -1 until a draw-info
/// reply sets it.
/// </summary>
public class ShopEquipBoxInfo
{
    public int m_ID = -1;
    public int m_CurFreeTime;
    public float m_CD;
    public int m_TotalFreeTime;
    public int m_CostType;
    public int m_CostValue1;
    /// <summary>
    /// Costs for a single draw and a ten draw, taken from oneAttrValue and tenAttrValue.
    /// </summary>
    public int m_CostValue10;
    public int m_NextHeroTime;
    public int m_GoodsID;
    public string m_Tip1;
    public string m_Tip10;
    public int m_Score;
    public int m_ScoreType;

    /// <summary>
    /// Cleared and refilled on each draw-info reply rather than replaced, so any holder of this
    /// list sees the new ids.
    /// </summary>
    public List<int> m_ShowGoods = new List<int>();
}

/// <summary>
/// Shop type paired with its unlock level; GetOpenShopLevel searches these by m_nType.
/// </summary>
public class ShopOrderInfo
{
    public int m_nType;              //类型
    public string m_pName;           //名称

    public int m_nLevel;             //解锁等级
}

public partial class ShopUIData : Flagable
{
    /// <summary>
    /// Static, so every ShopUIData instance reads and writes the same lists.
    /// </summary>
    public static List<ShopOrderInfo> s_pShopOrders = new List<ShopOrderInfo>();

    public static List<ShopGoodsData> m_pGoods = new List<ShopGoodsData>();

    /// <summary>
    /// Starts at 6 but is overwritten with the reply's goods count each time the list is filled.
    /// </summary>
    public static int m_nGoodsCount = 6;								//商店物品数量

    public static int m_nShopDefaultType = -1;							//从句柄菜单内进入商店的请求类型

    public static int m_nShopType = 1;

    public static string m_nRefrehTime;							//刷新时间

    public static string m_nShopName;									//商店名称

    public static int m_nShopMoneyType;								//商店货币类型

    /// <summary>
    /// Set elsewhere before a purchase; SetBuyGoodsOut does nothing while it is null.
    /// </summary>
    public static ShopGoodsData m_pBuyGoods = null;						//购买的物品信息

    public static int m_BuyIndex = -1;										//购买索引

    public static int m_nRefreshType = -1;								//刷新货币类型

    public static int m_nRefreshTimes = -1;							//强制刷新次数

    public static int m_nRefreshPrice = -1;							//强制刷新价格

    public static float m_nLimitTime = 0;					//到刷新剩余时间
    public static long m_nLimitTimeSinceStart = 0;					//到启动游戏剩余时间
    public static List<int> m_pSellGoodsList = new List<int>();		//出售货物列表

    public static ShopEquipBoxInfo s_ShopEquipBoxInfo = new ShopEquipBoxInfo();

    public static bool m_TouchGoodsItemLeft = true;

    /// <summary>
    /// Channels are given on a 0–255 scale and divided by 255 to get Unity's 0–1 range; for example
    /// 239 / 255 ≈ 0.937.
    /// </summary>
    public static Color m_NameNormalColor = new Color(239 / 255.0f, 236 / 255.0f, 215 / 255.0f);
    public static Color m_PriceNormalColor = new Color(204 / 255.0f, 178 / 255.0f, 110 / 255.0f);
    public static Color m_PriceRedColor = new Color(255 / 255.0f, 0 / 255.0f, 0 / 255.0f);
    public static Color m_PriceGrayColor = new Color(148 / 255.0f, 148 / 255.0f, 148 / 255.0f);

    //是需要重设窗口
    //点击刷新
    public static bool m_ResetWindow = false;

    private static ShopUIData _instance = null;
    /// <summary>
    /// Creates the single instance lazily on first call, and every later call returns that same
    /// object.
    /// </summary>
    public static ShopUIData Instance()
    {
        if (_instance == null)
        {
            _instance = new ShopUIData();
            if (_instance == null)
            {
                Debug.LogError("Failed to create the instance of " + typeof(ShopUIData) + " as singleton!");
            }
        }
        return _instance;
    }

    /// <summary>
    /// Linear scan that returns the level of the first order with a matching type. An unknown type
    /// returns 1000000, so callers see a level far above any normal one.
    /// </summary>
    public int GetOpenShopLevel(int type)
    {
        for (int i = 0; i < s_pShopOrders.Count; ++i)
        {
            if (s_pShopOrders[i].m_nType == type)
            {
                return s_pShopOrders[i].m_nLevel;
            }
        }
        return 1000000;
    }

    /// <summary>
    /// Full shop reply: resets the goods list and stores the shop's type, name, money type and
    /// forced-refresh cost before rebuilding the slots.
    /// </summary>
    public void SetGoodsList(shop.C0750_ShopDetailRespMessage obj)
    {
        m_pGoods.Clear();

        m_nShopType = obj.type;
        m_nRefrehTime = obj.nextRefresh;
        m_nShopName = obj.shopName;
        m_nShopMoneyType = obj.showAttrType;

        m_nRefreshType = obj.forceRefreshCostAttr;
        m_nRefreshPrice = obj.forceRefreshCost;
        m_nRefreshTimes = obj.forceRefreshTimes;

        // Only a value of 0 disables the refresh button; any other value enables it.
        if (obj.canRefresh == 0)
        {
            SetFlag((uint)EShopUIFlag.EUF_BtnRefreshDisabled);
        }
        else
        {
            SetFlag((uint)EShopUIFlag.EUF_BtnRefreshEnabled);
        }

        List<shop.ShopGoodsItem> goods_list = obj.goodsList;

        // Keeps the count equal to the number of slots built below, e.g. 8 reply items give
        // m_nGoodsCount 8.
        m_nGoodsCount = goods_list.Count;

        for (int i = 0; i < goods_list.Count; i++)
        {
            shop.ShopGoodsItem item_temp = goods_list[i];

            // Adding and then writing through m_pGoods[i] only works because the list was cleared
            // above, so the new entry lands at index i.
            m_pGoods.Add(new ShopGoodsData());

            // The goods definition is looked up by id; the reply carries only the id.
            m_pGoods[i].m_pGoods = DataManager.Instance().GetGoodsFromID(item_temp.goodsId);
            m_pGoods[i].m_nCount = item_temp.goodsNum;
            m_pGoods[i].m_nPriceType = item_temp.attrId;
            m_pGoods[i].m_nPriceValue = item_temp.price;
            m_pGoods[i].m_nStatus = item_temp.status;
            m_pGoods[i].m_nLimitType = item_temp.condType;
            m_pGoods[i].m_nLimitValue = item_temp.condValue;
        }

        // Only shop type 1 resets the function icon of building 1001 and hides the shop hint, and
        // only when that building exists.
        if (obj.type == 1)
        {
            Building building = TouchManager.GetBuilding(1001);
            if (building != null)
            {
                TouchManager.GetBuilding(1001).mFunctionUI.SetFunctionIcon("TopFunction_Shop");
                HintManager.ShopHintShow = false;
            }
        }
    }

    /// <summary>
    /// Refresh reply: rebuilds the slots and refresh cost the same way as SetGoodsList but keeps
    /// the shop type, name and money type, and sets no refresh-button flag.
    /// </summary>
    public void SetGoodsListRefresh(shop.C0752_ShopRefreshRespMessage obj)
    {
        m_pGoods.Clear();

        m_nRefrehTime = obj.nextRefresh;
        m_nRefreshType = obj.forceRefreshCostAttr;
        m_nRefreshPrice = obj.forceRefreshCost;
        m_nRefreshTimes = obj.forceRefreshTimes;

        List<shop.ShopGoodsItem> goods_list = obj.goodsList;

        m_nGoodsCount = goods_list.Count;

        for (int i = 0; i < goods_list.Count; i++)
        {
            shop.ShopGoodsItem item_temp = goods_list[i];

            m_pGoods.Add(new ShopGoodsData());

            m_pGoods[i].m_pGoods = DataManager.Instance().GetGoodsFromID(item_temp.goodsId);
            m_pGoods[i].m_nCount = item_temp.goodsNum;
            m_pGoods[i].m_nPriceType = item_temp.attrId;
            m_pGoods[i].m_nPriceValue = item_temp.price;
            m_pGoods[i].m_nStatus = item_temp.status;
            m_pGoods[i].m_nLimitType = item_temp.condType;
            m_pGoods[i].m_nLimitValue = item_temp.condValue;
        }
    }

    /// <summary>
    /// Draw result: converts each drawn item into a GoodsItem for the reward window, then updates
    /// only the cooldown and current free count; other box fields keep their earlier values.
    /// </summary>
    public void RefreshEquipBox(drawcard.C0600_DrawCardDrawRespMessage pMsg)
    {
        List<GoodsItem> itemList = new List<GoodsItem>();
        foreach (drawcard.DrawCardItem item in pMsg.itemList)
        {
            GoodsItem temp = new GoodsItem();
            temp.goodsId = item.goodsItem.goodsId;
            temp.num = item.goodsItem.num;
            itemList.Add(temp);
        }
        GainRewardsUI.sConfirmationUI.RefreshGoodsRewards(itemList);
        s_ShopEquipBoxInfo.m_CD = pMsg.cdTime;
        s_ShopEquipBoxInfo.m_CurFreeTime = pMsg.curFreeNum;
    }
    /// <summary>
    /// Full draw-box reply. The score type comes from the message's own attrType, not from
    /// cardInfo.
    /// </summary>
    public void RefreshEquipBox(shop.C0753_ShopDrawInfoRespMessage pMsg)
    {
        s_ShopEquipBoxInfo.m_ID = pMsg.cardInfo.id;
        s_ShopEquipBoxInfo.m_CurFreeTime = pMsg.cardInfo.curFreeNum;
        s_ShopEquipBoxInfo.m_CD = pMsg.cardInfo.cdTime;
        s_ShopEquipBoxInfo.m_TotalFreeTime = pMsg.cardInfo.dayFreeNum;
        s_ShopEquipBoxInfo.m_CostType = pMsg.cardInfo.attrType;
        s_ShopEquipBoxInfo.m_CostValue1 = pMsg.cardInfo.oneAttrValue;
        s_ShopEquipBoxInfo.m_CostValue10 = pMsg.cardInfo.tenAttrValue;
        s_ShopEquipBoxInfo.m_NextHeroTime = pMsg.cardInfo.timesToDrawHero;
        s_ShopEquipBoxInfo.m_GoodsID = pMsg.cardInfo.goodsId;
        s_ShopEquipBoxInfo.m_Tip1 = pMsg.cardInfo.oneTips;
        s_ShopEquipBoxInfo.m_Tip10 = pMsg.cardInfo.tenTips;
        s_ShopEquipBoxInfo.m_Score = pMsg.cardInfo.score;
        s_ShopEquipBoxInfo.m_ScoreType = pMsg.attrType;
        s_ShopEquipBoxInfo.m_ShowGoods.Clear();
        foreach (int i in pMsg.cardInfo.showGoodsIds)
        {
            s_ShopEquipBoxInfo.m_ShowGoods.Add(i);
        }

        // Raised after every field is written, so anything reacting to the flag reads complete box
        // data.
        SetFlag((uint)EShopUIFlag.EUF_SucceedRefreshBox);
    }

    /// <summary>
    /// Marks the pending purchase as bought (status 1) and signals the UI.
    /// </summary>
    public void SetBuyGoodsOut()
    {
        if (m_pBuyGoods != null)
        {
            m_pBuyGoods.m_nStatus = 1;
            SetFlag((uint)EShopUIFlag.EUF_SucceedBuyGoods);
        }
    }
    /// <summary>
    /// Places the item in the first container, then binds its widgets.
    /// </summary>
    public void NotifyInitShopItemUI(GameObject _IItem,int _Index)
    {
        InitItemPosition(_IItem, _Index);
        InitItemDisplay(_IItem, _Index);
    }
    /// <summary>
    /// Same as NotifyInitShopItemUI, but parents the item under ShopContents2.
    /// </summary>
    public void NotifyInitShopItemUI2(GameObject _IItem,int _Index)
    {
        InitItemPosition2(_IItem, _Index);
        InitItemDisplay(_IItem,_Index);
    }
    public void InitItemPosition(GameObject _IItem,int _Index)
    {
        // Names the object after its index plus 100, e.g. index 3 becomes "103".
        _IItem.name = (100 + _Index).ToString();
        // Assigning transform.parent keeps the world transform, so the local scale is reset to one
        // afterwards.
        _IItem.transform.parent = ShopContents.transform;
        _IItem.transform.localScale = Vector3.one;
    }
    public void InitItemPosition2(GameObject _IItem,int _Index)
    {
        _IItem.name = (100 + _Index).ToString();
        _IItem.transform.parent = ShopContents2.transform;
        _IItem.transform.localScale = Vector3.one;
    }
    /// <summary>
    /// Reuses an existing ShopItemUI or adds one, then binds child widgets by path. Any missing
    /// child path makes .gameObject throw, so the prefab must contain every path listed.
    /// </summary>
    public void InitItemDisplay(GameObject _IItem,int _Index)
    {
        _IItem.SetActive(true);

        ShopItemUI shopItemUI = _IItem.GetComponent<ShopItemUI>();
        if (shopItemUI == null)
        {
            shopItemUI = _IItem.AddComponent<ShopItemUI>();
        }

        shopItemUI.m_nIndex = _Index;
        shopItemUI.m_pItem = _IItem;
        shopItemUI.m_pGrayPanel = _IItem.transform.FindChild("Gray").gameObject.GetComponent<UIPanel>();
        shopItemUI.m_pSprite = _IItem.transform.FindChild("Gray/Sprite").gameObject.GetComponent<UISprite>();
        shopItemUI.m_pName = _IItem.transform.FindChild("Normal/Name").gameObject.GetComponent<UILabel>();
        shopItemUI.m_pIcon = _IItem.transform.FindChild("Gray/Bg/Icon").gameObject.GetComponent<UISprite>();
        shopItemUI.m_pGlyph = _IItem.transform.FindChild("Gray/Bg/Icon/Glyph").gameObject.GetComponent<UISprite>();
        shopItemUI.m_pEffect = _IItem.transform.FindChild("Gray/Bg/Icon/Effect").gameObject;
        shopItemUI.m_pEffectEffect = _IItem.transform.FindChild("Gray/Bg/Icon/Effect/Effect").gameObject;
        shopItemUI.m_pQuality = _IItem.transform.FindChild("Gray/Bg").gameObject.GetComponent<UISprite>();
        shopItemUI.m_pChip = _IItem.transform.FindChild("Gray/Bg/Chip").gameObject.GetComponent<UISprite>();
        shopItemUI.m_pPot = _IItem.transform.FindChild("Gray/Bg/Pot").gameObject.GetComponent<UISprite>();
        shopItemUI.m_pCount = _IItem.transform.FindChild("Normal/Count").gameObject.GetComponent<UILabel>();
        shopItemUI.m_pCountLable = _IItem.transform.FindChild("Normal/CountLable").gameObject;
        shopItemUI.m_pPrice = _IItem.transform.FindChild("Normal/Price").gameObject.GetComponent<UILabel>();
        shopItemUI.m_pPriceTips = _IItem.transform.FindChild("Normal/PriceTip").gameObject.GetComponent<UILabel>();
        shopItemUI.m_pTips = _IItem.transform.FindChild("Normal/Tips").gameObject.GetComponent<UILabel>();
        shopItemUI.m_pPriceType = _IItem.transform.FindChild("Gray/IconSprite").gameObject.GetComponent<UISprite>();
        shopItemUI.m_pSoldOut = _IItem.transform.FindChild("Normal/SoldOut").gameObject;
        shopItemUI.m_bRefresh = true;
        // Both grids and scroll views are repositioned on every call, whichever container the item
        // went into.
        ShopContents.GetComponent<UIGrid>().Reposition();
        ShopContents.transform.parent.GetComponent<UIScrollView>().ResetPosition();
        ShopContents2.GetComponent<UIGrid>().Reposition();
        ShopContents2.transform.parent.GetComponent<UIScrollView>().ResetPosition();
    }

    /// <summary>
    /// Grid objects that items are parented to; InitItemDisplay also calls GetComponent on their
    /// parents, which must hold a UIScrollView.
    /// </summary>
    public static GameObject ShopContents;
    public static GameObject ShopContents2;
}
