/*
 * Base class for the editor's IMGUI windows, holding shared rectangle, title, id and minimise
 * state.
 */
using UnityEngine;

public class EffectWindow : MonoBehaviour 
{
    public Rect mRect;
    public string mWindowName;
    public Rect ToggleClose = new Rect(3,-2,50,20);
    public int mWindowID = -1;
    public bool mMaximum = true;

    public virtual void DrawWindow() { }
}
