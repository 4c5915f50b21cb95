// Stand-ins for NGUI's input controls (UIInput, UIToggle, UIProgressBar, UISlider, UIScrollBar): they keep their value
// and run their onChange callbacks when it changes.
using System.Collections.Generic;
using UnityEngine;

public class UIInput : MonoBehaviour
{
    public UILabel label;
    string mValue = "";

    public string value
    {
        get { return mValue; }
        set
        {
            mValue = value ?? "";
            if (label == null) label = GetComponentInChildren<UILabel>();
            if (label != null) label.text = mValue;
        }
    }
}

public class UIToggle : MonoBehaviour
{
    static readonly List<UIToggle> sList = new List<UIToggle>();

    public int group;
    public bool optionCanBeNone;
    public List<EventDelegate> onChange = new List<EventDelegate>();
    bool mValue;

    public bool value
    {
        get { return mValue; }
        set { Set(value); }
    }

    void Awake()
    {
        if (!sList.Contains(this)) sList.Add(this);
    }

    void OnDestroy()
    {
        sList.Remove(this);
    }

    // A tap turns it on; a tap on a grouped toggle that is on leaves it on unless the group may have none.
    void OnClick()
    {
        if (!enabled) return;
        if (group != 0 && mValue && !optionCanBeNone) return;
        Set(!mValue);
    }

    void Set(bool state)
    {
        if (!sList.Contains(this)) sList.Add(this);
        if (mValue == state) return;
        mValue = state;
        if (state && group != 0)
        {
            UIToggle[] all = sList.ToArray();
            for (int i = 0; i < all.Length; i++)
            {
                UIToggle other = all[i];
                if (other != this && other != null && other.group == group && other.mValue) other.Set(false);
            }
        }
        EventDelegate.Execute(onChange);
    }
}

public class UIProgressBar : MonoBehaviour
{
    public UIWidget foregroundWidget;
    public UIWidget backgroundWidget;
    public List<EventDelegate> onChange = new List<EventDelegate>();
    float mValue = 1f;

    public float value
    {
        get { return mValue; }
        set
        {
            float v = Mathf.Clamp01(value);
            if (v == mValue) return;
            mValue = v;
            EventDelegate.Execute(onChange);
        }
    }

    // The bar's alpha is that of its widgets.
    public float alpha
    {
        get
        {
            if (foregroundWidget != null) return foregroundWidget.alpha;
            if (backgroundWidget != null) return backgroundWidget.alpha;
            return 1f;
        }
        set
        {
            if (foregroundWidget != null) foregroundWidget.alpha = value;
            if (backgroundWidget != null) backgroundWidget.alpha = value;
        }
    }
}

public class UISlider : UIProgressBar
{
}

public class UIScrollBar : UIProgressBar
{
}
