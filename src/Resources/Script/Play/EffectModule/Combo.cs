/*
 * Holds one combo box's name-to-path entries, screen rectangles, current selection and callback.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class Combo
{

    public Dictionary<string, string> mDictionary;

    public Rect mComboBoxRect;

    public Rect mButtonRect;

    public string mSelectName;
    public string mSelectPath;

    public Action<string,string, int> mAction;

    public int mType;

}
