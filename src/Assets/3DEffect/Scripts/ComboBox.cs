/*
 * Draws a column of GUI buttons, one per dictionary key, starting at mRect and stacked by its
 * height. Init stores the list, the callback and the type, and turns drawing on. A click turns
 * drawing off and passes the key, its value and the stored type to the callback.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary> the effect editor's drop-down list: shows the names of a dictionary, a click picks one </summary>
public class ComboBox : MonoBehaviour
{
    public bool mIsDraw = false;

    int mType;
    Rect mRect;
    Dictionary<string, string> mDictionary;
    Action<string, string, int> mAction;

    public void Init(int _Type, Rect _Rect, Dictionary<string, string> _Dictionary, Action<string, string, int> _Action)
    {
        mType = _Type;
        mRect = _Rect;
        mDictionary = _Dictionary;
        mAction = _Action;
        mIsDraw = true;
    }

    void OnGUI()
    {
        if (!mIsDraw || mDictionary == null)
        {
            return;
        }
        int i = 0;
        foreach (KeyValuePair<string, string> item in mDictionary)
        {
            // Button i is i heights below the first: with y 100 and height 20, the third key is at
            // y 140.
            if (GUI.Button(new Rect(mRect.x, mRect.y + i * mRect.height, mRect.width, mRect.height), item.Key))
            {
                mIsDraw = false;
                if (mAction != null)
                {
                    mAction(item.Key, item.Value, mType);
                }
                // Stops the loop after a pick, so at most one callback fires per frame.
                break;
            }
            i++;
        }
    }
}
