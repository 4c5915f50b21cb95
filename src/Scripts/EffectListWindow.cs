/*
 * Shows an IMGUI window whose body holds one toggle that flips the inherited mMaximum flag.
 * DrawWindow draws it on demand. The file path it is given is stored but not read here.
 */
using UnityEngine;

public class EffectListWindow : EffectWindow
{
    public string mFilePath = string.Empty;
    public EffectListWindow(int windowid,Rect pos,string name,string path)
    {
        mRect = pos;
        mWindowID = windowid;
        mWindowName = name;
        mMaximum = true;
        float h = pos.width - 20;
        float v = pos.height - 180;
        mFilePath = path;        
    }

    public override void DrawWindow()
    {
        OnGUI();
        base.DrawWindow();
    }

   

    void OnGUI()
    {		
        GUI.Window(mWindowID,mRect,WindowInner,mWindowName);
    }

    public void WindowInner(int windowID)
    {
        bool old = mMaximum;
        if(mMaximum)
        {
            old = GUI.Toggle(ToggleClose,true,"Mini");
        }
        else
        {
            old = GUI.Toggle(ToggleClose,false,"Mini");
        }

        // Only a change of the toggle is written back, so the flag keeps its value on frames where
        // the user does not click.
        if(old != mMaximum)
        {
            mMaximum = old;
            Debug.Log("11111111");
        }
    }
}
