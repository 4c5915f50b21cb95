using System.Collections.Generic;
using UnityEngine;
using Object = UnityEngine.Object;
#if EnvSuit_Publish
using nLoginHelper;
using ZLibEvent;
#endif

public partial class DepotUIData : Flagable
{

    private static DepotUIData _instance = null;
    public static DepotUIData Instance()
    {
        if (_instance == null)
        {
            _instance = new DepotUIData();
            if (_instance == null)
            {
                Debug.LogError("Failed to create the instance of " + typeof(DepotUIData).ToString() + " as singleton!");

            }
        }
        return _instance;
    }

    public static List<string> GoodsSortItems = new List<string>();
    public static GameObject DepotUIDataItem;

    public static GameObject SellButton;
    public static GameObject UseButton;
    public static int CurSelectItemSellType = 0;
    public static int CurSelectItemSellPrice = 0;
    public static int CurSelectItemNumber = 0;
    public static bool EnterFromMenu = false;
    public static goods_base m_goods;
    public static RaltavioGlyphs m_Glyph;

    public static int CurSellNumber = 0;
    public static int CurSellPrice = 0;
    public static int CurUseInfoCount = 0;
    public static goods_fliter_type CurItemFliter = goods_fliter_type.EGFT_ALL;

    //初始化背包
    public void NotifyInitDepotUIItem(GameObject _IItem, int _Index)
    {
        _IItem.SetActive(true);
        InitItemPosition(_IItem, _Index);

        InitItemDisplay(_IItem, _Index);
        
    }

    /*
     * 构建整个物品列表
     */
    public void InitItemPosition(GameObject _IItem, int _Index)
    {
        Vector3 t_pos = new Vector3(-135, 155, 0);
        float px = 90;
        float py = -108;

        int t_col = _Index / 4;
        int t_row = _Index % 4;

        _IItem.name = _Index.ToString();
        _IItem.transform.parent = DepotUIDataItem.transform;

        if (t_col > 0)
        {
            t_pos.x += (px * t_row);
        }
        else
        {
            t_pos.x += (px * _Index);
        }

        t_pos.y += (py * t_col);
        _IItem.transform.localPosition = t_pos;
        _IItem.transform.localScale = new Vector3(1, 1, 1);
    }

    /*初始化item内容显示
     * */
    public void InitItemDisplay(GameObject _IItem, int _Index)
    {
        DepotItemInfo t_itemInfo = _IItem.GetComponent<DepotItemInfo>();
        if (t_itemInfo == null)
        {
            t_itemInfo = _IItem.AddComponent<DepotItemInfo>();
        }
        t_itemInfo.Index = _Index;
        t_itemInfo.DepotItem = _IItem;
        t_itemInfo.BlankDepotItem = _IItem.transform.FindChild("BlankDepotItem").gameObject;
        t_itemInfo.GoodsDepotItemBg = _IItem.transform.FindChild("DepotItem").gameObject.GetComponent<UISprite>();
        t_itemInfo.GoodsDepotItem = _IItem.transform.FindChild("DepotItem/Icon").gameObject.GetComponent<UISprite>();
        t_itemInfo.GoodsDepotItemGlyph = _IItem.transform.FindChild("DepotItem/Icon/Glyph").gameObject.GetComponent<UISprite>();
        t_itemInfo.GoodsDepotItemChip = _IItem.transform.FindChild("DepotItem/chip").gameObject.GetComponent<UISprite>();
        t_itemInfo.GoodsDepotItemPot = _IItem.transform.FindChild("DepotItem/Pot").gameObject;
        t_itemInfo.GoodsDepotItemLable = _IItem.transform.FindChild("DepotItem/Label").gameObject.GetComponent<UILabel>();
        if (_Index < GoodsSortItems.Count)
        {
            t_itemInfo.GoodsID = GoodsSortItems[_Index];
        }
        else
        {
            t_itemInfo.GoodsID = "0";
        }
        t_itemInfo.bRefresh = true;
    }
}
