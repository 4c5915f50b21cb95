/*
 * Holds the latest discount response, created lazily on first Instance() call, so the page and its
 * item views read the same title, dates and item list.
 */
using UnityEngine;
using System.Collections.Generic;

//商品折扣
public class DiscountDatasManager
{
    private static DiscountDatasManager _instance;
    public int CurrentActiveID;
    public int CurrentTargetID;
    public string StartTime;
    public string EndTime;
    public operate_active.ActiveShowItem TextDatas;
    public List<operate_active.OperateDiscountItem> DiscountItemDatasList = new List<operate_active.OperateDiscountItem>();

    public static DiscountDatasManager Instance()
    {
        if (_instance == null)
        {
            _instance = new DiscountDatasManager();
        }

        return _instance;
    }
}
