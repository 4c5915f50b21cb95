/*
 * Holds the latest prop exchange response in a lazily created singleton. As IOperateExchangeItem,
 * it lets other code ask for the exchange list of an activity ID.
 */
using UnityEngine;
using System.Collections.Generic;
using common;
using operate_active;

//道具兑换
public class PropExchangeDatasManager:IOperateExchangeItem
{
    private static PropExchangeDatasManager _instance;
    public operate_active.ActiveShowItem TextDatas;
    public int CurrentActiveID;
    public string StartTime;
    public string EndTime;
    public List<common.GoodsItem> ShowGoodsList = new List<common.GoodsItem>();
    public List<operate_active.OperateExchangeItem> ExchangeGoodsList = new List<operate_active.OperateExchangeItem>();

    public static PropExchangeDatasManager Instance()
    {
        if (_instance == null)
        {
            _instance = new PropExchangeDatasManager();
        }

        return _instance;
    }

    /// <summary>
    /// Returns the stored list only when activeId equals CurrentActiveID, and null for any other
    /// ID.
    /// </summary>
    public List<OperateExchangeItem> GetOperateExchangeItem(int activeId)
    {
        if (activeId == CurrentActiveID)
            return ExchangeGoodsList;
        return null;
    }
}
