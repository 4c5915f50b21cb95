/*
 * Singleton state for the activity bar: the menu list, red-dot flags, hint collections and a
 * countdown formatter. GetData copies the incoming list into MenuList and raises flag (1, 0) for
 * MenuActivity.Update. Hint entries move between lists. AddPoint shows a marker and moves a
 * matching item from AddActiveHintID to ActiveHintID. RemovePoint hides a marker and drops it from
 * ActiveHintID. InitSetPoint and GetActiveHintIDType read InitHintId and ActiveHintID to decide
 * whether a marker is shown and which sprite it uses.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// 功能描述：活动栏数据
/// </summary>
public class MenuActivityData : Flagable
{
    private static MenuActivityData _instance;
    public bool IsDisPlayRedPoint = false;
    public bool IsOpenFirstPay = false;//是否开启首充活动
    public bool IsOpenLimitTime = false;//是否开启限时抢购

    public Dictionary<int, int> menuDic = new Dictionary<int, int>();
    public List<menu.MenuItem> MenuList = new List<menu.MenuItem>();

    public List<int> InitHintId = new List<int>();              //有Hint点的id
    public List<int> AddHintId = new List<int>();              //新增的ID
    public List<int> RemoveHintId = new List<int>();            //移除的ID
    public List<hint.HintItem> ActiveHintID = new List<hint.HintItem>();//有HintPoint点的数据
    public List<hint.HintItem> AddActiveHintID = new List<hint.HintItem>();//新增加的HINTItem数据

    string Minutes = string.Empty;
    string Seconds = string.Empty;
    /// <summary>
    /// Reference time for TimeCountdown. Elapsed time is measured from it.
    /// </summary>
    private System.DateTime SaveTime;

    public bool showServerPoint;//不踢服相关显示小红点
    public bool showLimitPoint;//限时抢购显示小红点
    public bool showActivePoint;//活动栏显示小红点
    public int tigerMachineCD;//老虎机倒计时
    public int tigerMachineRemainNum;//老虎机剩余次数
    public bool IsUpdateTimeCD;//是否倒计时
    public bool OtherActivePointState = false;//活动是否有可以领取的小红点

    /// <summary>
    /// 菜单周质按钮判断
    /// </summary>
    public static MenuActivityData Instance()
    {
        if (_instance == null)
        {
            _instance = new MenuActivityData();
        }
        return _instance;
    }

    /// <summary>
    /// 活动栏是否显示小红点处理
    /// </summary>
    public void MenuActivityPointDeal()
    {
        // Checks every operating activity except the slot machine's current one. The first with
        // status 1 sets OtherActivePointState to true and ends the loop. Each other non-slot entry
        // sets it to false. If the list is empty or holds only the slot activity, the previous
        // value stays.
        for (int i = 0; i < ActivityManageData.Instance().OperateActiveNList.size; i++)
        {
            if (ActivityManageData.Instance().OperateActiveNList[i].activeId != SlotMachingDatasManager.Instance().CurrentActiveID)
            {
                if (ActivityManageData.Instance().OperateActiveNList[i].status == 1)//可以领取时小红点显示
                {
                    OtherActivePointState = true;
                    break;
                }
                else
                {
                    OtherActivePointState = false;
                }
            }
        }
    }

    /// <summary>
    /// 倒计时
    /// </summary>
    /// <param name="receivetime">时间</param>
    /// <param name="disTime">文本</param>
    public void TimeCountdown(ref int receivetime, ref string disTime)
    {
        System.DateTime mNow = System.DateTime.Now;
        System.TimeSpan time = mNow.Subtract(SaveTime);
        // Remaining seconds are receivetime minus the seconds elapsed since SaveTime, floored at
        // 0. For example, 125 with 5 seconds elapsed gives 120, shown as "02:00". Only the minutes
        // and seconds parts of the TimeSpan are shown, so 3700 seconds shows as "01:40".
        int IntervalTime = receivetime - (int)time.TotalSeconds;
        if (IntervalTime <= 0)
        {
            IntervalTime = 0;
        }
        System.TimeSpan _time = new System.TimeSpan(0, 0, IntervalTime);

        if (_time.Minutes < 10)
        {
            Minutes = "0" + _time.Minutes.ToString();
        }
        else
        {
            Minutes = _time.Minutes.ToString();
        }

        if (_time.Seconds < 10)
        {
            Seconds = "0" + _time.Seconds.ToString();
        }
        else
        {
            Seconds = _time.Seconds.ToString();
        }

        // Sets receivetime to 0 once the display reads 00:00, so the caller can see that the
        // countdown has ended.
        if (_time.Minutes == 0 && _time.Seconds == 0)
        {
            receivetime = 0;
        }

        disTime = Minutes + ":" + Seconds;
    }


    public void GetData(List<menu.MenuItem> _data)
    {
        MenuList.Clear();
        for (int i = 0; i < _data.Count; i++)
        {
            MenuList.Add(_data[i]);
        }
        Instance().SetFlag(1, 0);
    }
    /// <summary>
    /// If the id is queued in AddHintId, the marker is shown and the id is used up. Otherwise, the
    /// first AddActiveHintID item with this id chooses the sprite by hintType (1 HOT, 2 InfoPrompt,
    /// 3 NEW, anything else empty), is shown, and moves to ActiveHintID.
    /// </summary>
    public void AddPoint(int id, GameObject obj)
    {
        if (AddHintId.Contains(id))
        {
            obj.SetActive(true);
            AddHintId.Remove(id);
        }
        else
        {
            if (AddActiveHintID.Count > 0)
            {
                for (int i = 0; i < AddActiveHintID.Count; i++)
                {
                    if (id == AddActiveHintID[i].id)
                    {
                        string sps = string.Empty;
                        switch (AddActiveHintID[i].hintType)
                        {
                            case 1:
                                sps = "HOT";
                                break;
                            case 2:
                                sps = "InfoPrompt";
                                break;
                            case 3:
                                sps = "NEW";
                                break;
                        }
                        obj.GetComponent<UISprite>().spriteName = sps;
                        obj.SetActive(true);
                        ActiveHintID.Add(AddActiveHintID[i]);
                        AddActiveHintID.RemoveAt(i);
                        break;
                    }
                }
            }
        }
    }

    public void RemovePoint(int id, GameObject obj)
    {
        // Acts only for ids queued in RemoveHintId. It hides the marker, uses up the id, and
        // removes the first ActiveHintID entry with that id.
        if (RemoveHintId.Contains(id))
        {
            obj.SetActive(false);
            RemoveHintId.Remove(id);
            Debug.Log("Delete ID = " + id);

            for (int i = 0; i < ActiveHintID.Count; i++)
            {
                if (ActiveHintID[i].id == id)
                {
                    ActiveHintID.RemoveAt(i);
                    break;
                }
            }
        }
    }

    /// <summary>
    /// Returns true when the id is in InitHintId or ActiveHintID. Passing isSet as true makes it
    /// return true whatever the lists hold.
    /// </summary>
    public bool InitSetPoint(int constType, bool isSet = false)
    {
        if (InitHintId.Contains(constType))
        {
            isSet = true;
        }
        for (int i = 0; i < ActiveHintID.Count; i++)
        {
            if (ActiveHintID[i].id == constType)
            {
                isSet = true;
                break;
            }
        }
        return isSet;
    }

    public string GetActiveHintIDType(int constType)
    {
        int hintType = -1;

        // The loop does not stop at a match, so with duplicate ids the last match's hintType is
        // used. No match, or an unknown type, gives an empty string.
        for (int i = 0; i < ActiveHintID.Count; i++)
        {
            if (ActiveHintID[i].id == constType)
            {
                hintType = ActiveHintID[i].hintType;
            }
        }
        if (hintType == -1)
        {
            return string.Empty;
        }
        else
        {
            switch (hintType)
            {
                case 1:
                    return "HOT";
                case 2:
                    return "InfoPrompt";
                case 3:
                    return "NEW";
                default:
                    return string.Empty;
            }
        }
    }

}
