/*
 * Shows a list of strings as 20-pixel buttons inside a GUI window, and the owner draws it by
 * calling DrawWindow during its own OnGUI. The list scrolls by mouse wheel or a scrollbar. A click
 * stores the item in mSelectName and passes it to mFunc. mFindID is static, so setting it scrolls
 * whichever instance draws next.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

/// <summary>
/// 列表界面
/// </summary>
public class ListWindow
{

    public Func<string, bool> mFunc;

    public Rect mWindow;
    public int mID;
    public List<string> mList;

    public string mSelectName = string.Empty;

    public Rect mScrollBar;
    public float mScrollValue; 
    public float mD_Value;

    public ListWindow(Rect rect, int id, Func<string, bool> func, List<string> list)
    {
        mFunc = func;
        mWindow = rect;
        mID = id;
        mList = list;        
        // Sits 20 pixels in from the right edge, below the title bar.
        mScrollBar = new Rect(mWindow.width - 20, 20, 18, mWindow.height - 22);
    }

    float m_MouseScroll;

    /// <summary>
    /// Shared by all instances and reset to -1 once applied.
    /// </summary>
    public static int mFindID = -1;

    public void AddItem(string name)
    {
        mList.Add(name);
    }

    public void DeleteItem(string name)
    {
        mList.Remove(name);
    }

    public void ChangeItem(int index, string name)
    {
        mList[index] = name;
    }

    public void DrawWindow()
    {
        
        OnGUI();
    }

    void OnGUI()
    {
        // Scrolling the wheel down, a negative value, raises mScrollValue. The step is scaled by
        // deltaTime and 0.2, and the result is clamped to 0..1.
        m_MouseScroll = Input.GetAxis("Mouse ScrollWheel");

        if (m_MouseScroll < 0)
        {
            mScrollValue += Math.Abs(m_MouseScroll) * Time.deltaTime * 0.2f;
        }
        else if (m_MouseScroll > 0)
        {
            mScrollValue -= Math.Abs(m_MouseScroll) * Time.deltaTime * 0.2f;
        }

        if (mScrollValue > 1)
        {
            mScrollValue = 1;
        }
        else if (mScrollValue < 0)
        {
            mScrollValue = 0;
        }

        if (mFindID != -1)
        {
            // Converts an item index to a scroll fraction: item 5 of 20 gives 0.25.
            float value = (float)mFindID / (float)mList.Count;
            mScrollValue = value;
            mFindID = -1;
        }

        GUI.Window(mID, mWindow, WindowInner, "当前选中:" + mSelectName);
    }

    public void WindowInner(int windowid)
    {
        // Pixels by which the rows overflow. For example, 30 items in a 300-high window give
        // 600-300+20 = 320, so a value of 1 shifts every row up 320.
        mD_Value = (mList.Count * 20 - mWindow.height) + 20 < 0 ? 0 : (mList.Count * 20 - mWindow.height) + 20;
        if (mD_Value > 0)
        {
            // A thumb size of 0.2 with a maximum of 1.2 keeps the value in 0..1.
            mScrollValue = GUI.VerticalScrollbar(mScrollBar, mScrollValue, 0.2f, 0, 1.2f);
        }

        int i = 0; 
        foreach (string item in mList)
        {
            int value = (int)(20 + i * 20 - mD_Value * mScrollValue);
            // Rows scrolled above y 10 are skipped, but i still advances so later rows keep their
            // positions.
            if (value < 10)
            {
                i++;
                continue;
            }
            else
            {
                if (GUI.Button(new Rect(5, (int)(20 + i * 20 - mD_Value * mScrollValue), mWindow.width - 30, 20), item))
                {
                    mSelectName = item;
                    mFunc(item);
                }
                i++;
            }
        }
    }
}
