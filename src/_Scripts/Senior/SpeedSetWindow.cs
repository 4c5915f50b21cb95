/*
 * Runs an IMGUI window for editing the time items of the current step's own effect, each item
 * holding a start time, an end time and a rate. SetSpeedWindow hands in the list to edit, the
 * animation length used as the slider maximum and an optional 1-based selection, and makes the
 * window visible. The toolbar creates, saves, deletes or closes, and numbered buttons pick which
 * item the sliders and text fields show. Saving and closing hand the list back to StepWindow's
 * current step, so a step must already be selected there.
 */
using UnityEngine;
using System.Collections.Generic;

[System.Serializable]
public class SpeedSetWindow : EffectWindow
{
    /// <summary>
    /// Set in Awake so other windows can reach the single instance.
    /// </summary>
    public static SpeedSetWindow _sSpeedSetWindow;
    List<TimeItem> mListItem;
    public Dictionary<string, Rect> mLableList;
    private TimeItem mCurTimeItem;
    private Rect mToolsRect;
    private Rect mStartTime;
    private Rect mEndTime;
    private Rect mPreRect;
    private Rect mStartTimeScrollRect;
    private Rect mEndTimeScrollRect;
    public string[] mToolsName = new string[] {"创建", "保存", "删除","关闭"};
    private int mButtonSelect = -1;

    private int mListStartX;
    private int mListStartY;
    private int mListW;
    private int mListH;
    private float mStartScrollValue = 0;
    private float mEndScrollValue = 0;

    private string mStartTimeMessage = "0";
    private string mEndTimeMessage = "0";
    private string mPreMessage = "1";

    private float mActorTime = 0;
    private bool mShow = false;
    private void Awake()
    {
        _sSpeedSetWindow = this;
    }

    /// <summary>
    /// Must run before the window is shown, because it builds the label dictionary and every layout
    /// rectangle from pos; the window starts hidden.
    /// </summary>
    public void Init(int windowid, Rect pos, string name)
    {
        mListItem = new List<TimeItem>();
        mLableList = new Dictionary<string, Rect>();
        mRect = pos;
        mWindowID = windowid;
        mWindowName = name;
        mMaximum = true;
        InitGUILable();
        mShow = false;
    }

    /// <summary>
    /// Lays out fixed 20-pixel rows: the toolbar at y 20, item buttons at 40, start time at 60, end
    /// time at 80 and rate at 100. Each row has a 60-wide label and a 60-wide text field, and the
    /// two time rows add a slider from x 134 to 10 pixels short of the right edge.
    /// </summary>
    void InitGUILable()
    {
        int lableSize = 20;
        int btnSize = 60;
        int space = 20;
        int menuLeftX = 4;
        int keyLeftX = (int)mRect.width / 2;
        int tempSpace = 20;
        int x = (int)(mRect.width / 2) - btnSize - menuLeftX;
        mToolsRect = new Rect(menuLeftX, space, mRect.width, lableSize);
        mListStartX = menuLeftX;
        mListStartY = space + tempSpace;
        // Fits five item buttons across the inner width; a 408-wide window gives buttons 80 pixels
        // wide.
        mListW = (int)((mRect.width - menuLeftX * 2) / 5);
        mListH = lableSize;
        mLableList.Add("起始时间", new Rect(menuLeftX, space + tempSpace * 2, btnSize, lableSize));
        mStartTime = new Rect(menuLeftX + btnSize, space + tempSpace * 2, btnSize, lableSize);
        mStartTimeScrollRect = new Rect(menuLeftX + btnSize * 2 + 10, space + tempSpace * 2 + 3, mRect.width - (menuLeftX + btnSize * 2 + 10) -10, lableSize);

        mLableList.Add("结束时间", new Rect(menuLeftX, space + tempSpace * 3, btnSize, lableSize));
        mEndTime = new Rect(menuLeftX + btnSize, space + tempSpace * 3, btnSize, lableSize);
        mEndTimeScrollRect = new Rect(menuLeftX + btnSize * 2 + 10, space + tempSpace * 3 + 3, mRect.width - (menuLeftX + btnSize * 2 + 10) - 10, lableSize);

        mLableList.Add("倍率", new Rect(menuLeftX, space + tempSpace * 4, btnSize, lableSize));
        mPreRect = new Rect(menuLeftX+btnSize, space + tempSpace * 4, btnSize, lableSize);
    }

    /// <summary>
    /// The list is kept by reference, so edits change the caller's list directly. selectIndex
    /// counts from 1, and 0 leaves the previous selection and field values in place.
    /// </summary>
    public void SetSpeedWindow(List<TimeItem> list,float animtime,int selectIndex = 0)
    {
        mListItem = list;
        mActorTime = animtime;
        mShow = true;
        if (selectIndex != 0)
        {
            SetValue(mListItem[selectIndex - 1]);
            mCurTimeItem = mListItem[selectIndex - 1];
        }
    }

    void OnGUI()
    {
        if (mShow)
        {
            GUI.Window(mWindowID, mRect, WindowInner, mWindowName);
        }
    }

    public void WindowInner(int windowID)
    {
        mPreMessage = GUI.TextField(mPreRect, mPreMessage);
        foreach (var item in mLableList)
        {
            GUI.Label(item.Value, item.Key);
        }
        // Each case resets the toolbar to -1, so a press acts once instead of repeating every
        // frame.
        mButtonSelect = GUI.Toolbar(mToolsRect, mButtonSelect, mToolsName);
        switch (mButtonSelect)
        {
            case 0:
                if (mListItem == null)
                {
                    mListItem = new List<TimeItem>();
                }
                ClearValue();
                TimeItem item = new TimeItem();
                mListItem.Add(item);
                mCurTimeItem = item;
                mButtonSelect = -1;
                break;
            case 1:
                float per;
                // Saving needs a selected item and a rate that parses; otherwise nothing changes.
                // The times come from the slider values, which typed text has already updated on
                // an earlier frame.
                if (mCurTimeItem != null && float.TryParse(mPreMessage, out per))
                {
                    mCurTimeItem.startTime = mStartScrollValue;
                    mCurTimeItem.endTime = mEndScrollValue;
                    mCurTimeItem.timePer = per;
                    StepWindow._sStepWindow.mCurStepMessage.mSelftEffect.timelist = mListItem;
                    Main._sMain.Save();
                }
                mButtonSelect = -1;
                break;
            case 2:
                // Removing null, or an item not in the list, leaves the list unchanged.
                mListItem.Remove(mCurTimeItem);
                mButtonSelect = -1;
                ClearValue();
                break;
            case 3:
                // Close hands the list back without calling Main._sMain.Save.
                StepWindow._sStepWindow.mCurStepMessage.mSelftEffect.timelist = mListItem;
                mShow = false;
                mButtonSelect = -1;
                break;
            default:
                break;
        }

        // Button labels are the 1-based positions, laid out in one row, each mListW wide.
        for (int i = 0; i < mListItem.Count;i++ )
        {
            if (GUI.Button(new Rect(mListStartX + i * mListW, mListStartY, mListW, mListH), (i + 1) + ""))
            {
                SetValue(mListItem[i]);
                mCurTimeItem = mListItem[i];
            }
        }

        // The slider is drawn first and its value rebuilds the text every frame. Typed text
        // replaces the value only when it differs from that text and parses as a float, so text
        // that does not parse is overwritten by the slider value on the next frame.
        mStartScrollValue = GUI.HorizontalSlider(mStartTimeScrollRect, mStartScrollValue, 0, mActorTime);
        mStartTimeMessage = mStartScrollValue + "";
        string tempStartMsg = GUI.TextField(mStartTime, mStartTimeMessage);
        float startVal;
        if (!mStartTimeMessage.Equals(tempStartMsg) && float.TryParse(tempStartMsg, out startVal))
        {
            mStartScrollValue = startVal;
            mStartTimeMessage = tempStartMsg;
        }
        mEndScrollValue = GUI.HorizontalSlider(mEndTimeScrollRect, mEndScrollValue, 0, mActorTime);
        mEndTimeMessage = mEndScrollValue + "";
        string tempEndMsg = GUI.TextField(mEndTime, mEndTimeMessage);
        float endVal;
        if (!mEndTimeMessage.Equals(tempEndMsg) && float.TryParse(tempEndMsg, out endVal))
        {
            mEndScrollValue = endVal;
            mEndTimeMessage = tempEndMsg;
        }
    }
     
    /// <summary>
    /// Copies an item's values into the edit fields; ClearValue restores the defaults of rate 1 and
    /// both times 0.
    /// </summary>
    private void SetValue(TimeItem item)
    {
        mPreMessage = item.timePer+"";
        mStartScrollValue = item.startTime;
        mStartTimeMessage = mStartScrollValue+"";
        mEndScrollValue = item.endTime;
        mEndTimeMessage = mEndScrollValue+"";
    }
    private void ClearValue()
    {
        mPreMessage = "1";
        mStartScrollValue = 0;
        mEndScrollValue = 0;
        mStartTimeMessage = "0";
        mEndTimeMessage = "0";
    }
}
