/*
 * Draws the step list window: numbered buttons choose a step, and the toolbar creates a step,
 * saves, or deletes the selected one. The window title doubles as the selection, holding a fixed
 * two-character prefix followed by the step number, which the delete and switch code read back
 * with Substring(2). Choosing a step first has the role and enemy windows save their edits and
 * copies those effects into the previously selected step. It then clears both windows and loads
 * the new step's effects into them.
 */
using UnityEngine;
using System.Collections.Generic;

[System.Serializable]
public class StepWindow : EffectWindow{
    public static StepWindow _sStepWindow;

    public string[] mToolsName = new string[] { "创建", "保存", "删除" };
    public int mButtonSelect = -1;

    public List<StepMessage> mStepList;
    public List<Rect> StepRectList;
    public Rect mToolsRect;
    public StepMessage mCurStepMessage;
    /// <summary>
    /// Sets the static instance and places the toolbar row at y 20 across the full width.
    /// </summary>
    public void Init(int windowid, Rect pos, string name)
    {
        _sStepWindow = this;
        mRect = pos;
        mWindowID = windowid;
        mWindowName = name;
        mMaximum = true;

        float tempX = 0;
        float tempY = 20f;
        mToolsRect = new Rect(tempX, tempY, mRect.width, 20f);
    }

    /// <summary>
    /// The list is kept by reference and the selection is cleared, so the next step button press
    /// copies nothing back.
    /// </summary>
    public void Init(List<StepMessage> message)
    {
        mStepList = message;
        mCurStepMessage = null;
    }

    void OnGUI()
    {
        GUI.Window(mWindowID, mRect, WindowInner, mWindowName);
    }

    public void WindowInner(int windowID)
    {
        // The Mini toggle only flips mMaximum.
        bool tempTogMax = mMaximum;
        if (mMaximum)
        {
            tempTogMax = GUI.Toggle(ToggleClose, true, "Mini");
        }
        else
        {
            tempTogMax = GUI.Toggle(ToggleClose, false, "Mini");
        }
        if (tempTogMax != mMaximum)
        {
            mMaximum = tempTogMax;
        }
        mButtonSelect = GUI.Toolbar(mToolsRect, mButtonSelect, mToolsName);
        switch (mButtonSelect)
        {
            case 0:
                // A new step is appended but not selected, and both effect windows are cleared.
                StepMessage m = new StepMessage();
                if (mStepList == null)
                {
                    mStepList = new List<StepMessage>();
                }
                mStepList.Add(m);
                RoleEffectWindow._sRoleEffectWindow.ClearWindow();
                EnemyEffectWindow._sEnemyEffectWindow.ClearWindow();
                mButtonSelect = -1;
                break;
            case 1:
                Main._sMain.Save();
                mButtonSelect = -1;
                break;
            case 2:
                int num;
                // When the title is the bare prefix, Substring(2) is empty, TryParse gives 0 and
                // no index matches -1, so nothing is removed. The removal itself is left to
                // FileWindow.RemoveStep.
                int.TryParse(mWindowName.Substring(2), out num);
                for (int i = 0; i < mStepList.Count;i++)
                {
                    if (i == num-1)
                    {
                        FileWindow._sFileWindow.RemoveStep(i);
                        mCurStepMessage = null;
                        break;
                    }
                }
                mWindowName = "阶段";
                mButtonSelect = -1;
                break;
            default:
                break;
        }
        if (mStepList != null)
        {
            int i = 1;
            foreach (var item in mStepList)
            {
                // Buttons are 20 pixels tall starting at y 50, so the third step's button sits at
                // y 90.
                if (GUI.Button(new Rect(2, 50 + (i - 1) * 20, mRect.width - 4, 20), i + ""))
                {
                    if (mCurStepMessage != null)
                    {
                        RoleEffectWindow._sRoleEffectWindow.SaveRoleEffectMessage();
                        EnemyEffectWindow._sEnemyEffectWindow.SaveEnemyEffectMessage();
                        // mCurStepMessage is non-null only after a button press has set a numbered
                        // title. This parse therefore finds the previous step's number before the
                        // title changes below.
                        mStepList[int.Parse(mWindowName.Substring(2)) - 1].mSelftEffect = mCurStepMessage.mSelftEffect;
                        mStepList[int.Parse(mWindowName.Substring(2)) - 1].mEnemyEffect = mCurStepMessage.mEnemyEffect;
                    }
                    mWindowName = "阶段" + (i);
                    mCurStepMessage = mStepList[i-1];
                    RoleEffectWindow._sRoleEffectWindow.ClearWindow();
                    EnemyEffectWindow._sEnemyEffectWindow.ClearWindow();
                    RoleEffectWindow._sRoleEffectWindow.SetRoleEffectWindow(mCurStepMessage.mSelftEffect);
                    EnemyEffectWindow._sEnemyEffectWindow.SetEnemyEffectWindow(mCurStepMessage.mEnemyEffect);
                }
                i++;
            }
        }
    }
}
