/*
 * Holds shared activity state in a singleton created on first use: the server's activity list, the
 * ID to open first, and flags that the list rows and ActivityManageUI poll in Update.
 * OnMessage1300 replaces the list and raises IsReceiveData, IsActiveDataDeal and ListIsInitState.
 * Those flags make the UI rebuild the list, open the initial page and highlight its row. The class
 * also formats server millisecond timestamps and shortens counts for display.
 */
using System;
using System.Collections.Generic;

public class ActivityManageData : Flagable
{
    /// <summary>
    /// Created by Instance on first use, without locking.
    /// </summary>
    private static ActivityManageData _instance;

    /// <summary>
    /// Activity to open first; set by OnMessage1300 and matched by DataDeal in the UI and by the
    /// list rows.
    /// </summary>
    public int InitActivityID;

    public bool UpdateRedPoint;

    public int CurrentActivity;

    public bool IsInActivity;

    public bool IsActiveDataDeal;

    public bool CurrentDisplayActive;

    public bool IsReceiveData;

    public bool ListIsInitState;

    /// <summary>
    /// When above zero, overrides the initial activity chosen from the server message; reset to 0
    /// when the UI is disabled.
    /// </summary>
    public int ForceGoToActivity;

    public NList<operate_active.OperateActiveItem> OperateActiveNList = new NList<operate_active.OperateActiveItem>();

    /// <summary>
    /// Lets only one row apply the initial highlight; set back to true when the UI is disabled.
    /// </summary>
    public bool IsInitActivityItemState = true;

    public List<int> activePageIDList = new List<int>();

    public bool IsUpdateListItem = true;

    public bool IsOpenActiviteUI = true;

    public static ActivityManageData Instance()
    {
        if (ActivityManageData._instance == null)
        {
            ActivityManageData._instance = new ActivityManageData();
        }
        return ActivityManageData._instance;
    }

    public string GetLocalTime(long _ServerTime)
    {
        // Timestamps are milliseconds since the Unix epoch; this DateTime has Unspecified kind,
        // which ToLocalTime treats as UTC.
        DateTime d = new DateTime(1970, 1, 1, 0, 0, 0, 0);
        d = d.AddMilliseconds((double)_ServerTime);
        DateTime dateTime = d.ToLocalTime();
        return UtilTools.GetYearDayTime(dateTime.Year, d.ToLocalTime().Month, d.ToLocalTime().Day, d.ToLocalTime().Hour, d.ToLocalTime().Minute);
    }

    public string GetTimeDifference(long _ServerEndTime)
    {
        DateTime d = new DateTime(1970, 1, 1, 0, 0, 0, 0);
        d = d.AddMilliseconds((double)_ServerEndTime);
        DateTime dateTime = DateTime.Now;
        DateTime dateTime2 = d.ToLocalTime();
        // Both dates are cut to midnight, so the result counts calendar days. Example: an end at
        // 00:30 tomorrow gives 1 even with under an hour left. A past end date gives a negative
        // count.
        DateTime dateTime3 = new DateTime(dateTime2.Year, d.ToLocalTime().Month, d.ToLocalTime().Day);
        DateTime dateTime4 = dateTime.ToLocalTime();
        DateTime dateTime5 = new DateTime(dateTime4.Year, dateTime.ToLocalTime().Month, dateTime.ToLocalTime().Day);
        TimeSpan timeSpan = dateTime3.Subtract(dateTime5);
        string result = timeSpan.Days.ToString() + TextIndex.ACTIVITYMANAGEDATA_67_0;
        return result;
    }

    public void OnMessage1300(MessageObject Obj)
    {
        operate_active.C1300_OperateActiveListRespMessage c1300_OperateActiveListRespMessage = (operate_active.C1300_OperateActiveListRespMessage)Obj.Obj;
        ActivityManageData.Instance().OperateActiveNList.Clear();
        for (int i = 0; i < c1300_OperateActiveListRespMessage.operateActiveList.Count; i++)
        {
            ActivityManageData.Instance().OperateActiveNList.Add(c1300_OperateActiveListRespMessage.operateActiveList[i]);
            // The activity named by the server becomes the initial one only if it is non-zero, is
            // present in the list, and IsOpenServerLoginAward is not set.
            if (c1300_OperateActiveListRespMessage.activeId == c1300_OperateActiveListRespMessage.operateActiveList[i].activeId && c1300_OperateActiveListRespMessage.activeId != 0 && !GoToDataManager.Instance().IsOpenServerLoginAward)
            {
                ActivityManageData.Instance().InitActivityID = c1300_OperateActiveListRespMessage.activeId;
            }
        }
        // With no activity named, the first entry is used; with an empty list, InitActivityID
        // keeps its previous value.
        if (c1300_OperateActiveListRespMessage.activeId == 0 && !GoToDataManager.Instance().IsOpenServerLoginAward && c1300_OperateActiveListRespMessage.operateActiveList.Count > 0)
        {
            ActivityManageData.Instance().InitActivityID = c1300_OperateActiveListRespMessage.operateActiveList[0].activeId;
        }
        // ForceGoToActivity overrides both choices above, even while IsOpenServerLoginAward is
        // set.
        if (this.ForceGoToActivity > 0)
        {
            ActivityManageData.Instance().InitActivityID = this.ForceGoToActivity;
        }
        // Update in ActivityManageUI and in the list rows consumes these three flags in a later
        // frame.
        this.IsReceiveData = true;
        this.IsActiveDataDeal = true;
        this.ListIsInitState = true;
        // Cleared so the login award flag affects only the first list message after it was set.
        GoToDataManager.Instance().IsOpenServerLoginAward = false;
    }

    public string ValueTransformDeal(int mValue, bool _hiden1 = true)
    {
        // A value of 1 returns an empty string unless _hiden1 is false.
        if (mValue == 1 && _hiden1)
        {
            return string.Empty;
        }
        string result;
        // Values above 999 become thousands with at most one truncated decimal: 1500 gives 1.5k,
        // 1250 gives 1.2k, 1050 gives 1k (remainder 50 is under 100), 2000 gives 2k. All other
        // values print as they are.
        if (mValue > 999)
        {
            string text = (mValue / 1000).ToString();
            string text2 = (mValue % 1000).ToString();
            string str;
            if (text2 != "0")
            {
                if (int.Parse(text2) > 99)
                {
                    text2 = (int.Parse(text2) / 100).ToString();
                    str = text + "." + text2 + "k";
                }
                else
                {
                    str = text + "k";
                }
            }
            else
            {
                str = text + "k";
            }
            result = str;
        }
        else
        {
            result = mValue.ToString();
        }
        return result;
    }
}
