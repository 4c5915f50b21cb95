/*
 * An error popup. Init registers the instance and hides it, SetError stores a message and shows
 * the window, and the OK button in its body hides it again.
 */
using UnityEngine;

public class ErrorPanel : EffectWindow 
{
    public string ErrorInfo = "错误提示错误提示错误提示错误提示错误提示错误提示错误提示错误提示错误提示错误提示错误提示错误提示";
    public static ErrorPanel _sErrorPanel;
    public bool Show = false ;

    public ErrorPanel() { }
    public void Init(int windowid,Rect pos)
    {
        _sErrorPanel = this;
        mWindowID = windowid;
        mRect = pos;
        mWindowName = "错误提示";
        Show = false;
    }

    void OnGUI()
    {
        if(Show)
        {
            GUI.Window(mWindowID,mRect,WindowInner,mWindowName);        
        }
    }

    public void SetError(string error)
    {
        ErrorInfo = error;
        Show = true;
    }
    public void WindowInner(int windowID)
    {
        GUI.Label(new Rect(0,20,mRect.width,mRect.height*0.75f),ErrorInfo);
        // The button spans the middle half of the width in the lower quarter, below the label.
        if( GUI.Button(new Rect(mRect.width*0.25f,mRect.height*0.75f,mRect.width/2,mRect.height*0.25f),"确定") )
        {
            Show = false;
        }
    }
}
