/*
 * A lazily created singleton that holds the latest 1337 card data and the formatted times, shared
 * by the activity panel and its click handlers.
 */
using System.Collections.Generic;

public class TimeLimitDatasManager
{
    static TimeLimitDatasManager _instance;

    public operate_active.ActiveShowItem TextDatas;
    public List<operate_active.LimitCardItem> cardItemsList;
    public int CurrentID;
    public bool IsSended;


    public string StartTime;
    public string EndTime;


    public static TimeLimitDatasManager Instance()
    {
        if (_instance == null)
        {
            _instance = new TimeLimitDatasManager();
        }
        return _instance;
    }
}
