/*
 * Lazily created singleton holding the limited-promotion state that LimitPromotionActivity writes
 * from each 1330 response and reads when building its list and scroll position.
 */
using UnityEngine;
using System.Collections.Generic;

public class LimitPromotionDatasManager {

    #region Instance
    static LimitPromotionDatasManager _instance;
    public static LimitPromotionDatasManager Instance()
    {
        if(_instance == null)
        {
            _instance = new LimitPromotionDatasManager();
        }
        return _instance;
    }
    #endregion

    public operate_active.ActiveShowItem TextDatas;         //文本

    public int CurrentActiveID;                             //活动ID

    public string StartTime;                                //大字体显示的开始时间
    public string EndTime;                                  //大字体显示的结束时间

    public int AllBuyNum = 0;                               //总购买个数

    /// <summary>
    /// Both lists start empty, so Count checks work before the first response; OnMessage1330
    /// replaces them with the response's own lists.
    /// </summary>
    public List<operate_active.LimitPromoteBoughtCommodityItem> BuyedGoodsInfoList = new List<operate_active.LimitPromoteBoughtCommodityItem>();
    public List<operate_active.LimitPromoteCommodityItem> GoodsConfigList = new List<operate_active.LimitPromoteCommodityItem>();

    /// <summary>
    /// This list keeps its instance: OnMessage1330 clears and refills it on each response.
    /// </summary>
    public List<operate_active.LimitPromoteCommodityItem> GoodsConfigList2 = new List<operate_active.LimitPromoteCommodityItem>();//活动掺选出的商品
}
