/*
 * Lists the saved effect files by their numeric name and lets the user create, save, delete or
 * search them. Init lays out the toolbar and entry row and builds a ListWindow whose clicks come
 * back to OnClick. OnClick makes the clicked file current and pushes it to the skill, step, role
 * and enemy windows. WindowInner shows a name or ID entry row while create or find is active, and
 * new files are added to Main's EffectMessageList and the list window together. RemoveStep deletes
 * one step of the current file and saves.
 */
using UnityEngine;
using System.Collections.Generic;
using System;

public class FileWindow : EffectWindow 
{
    public static FileWindow _sFileWindow;
    public ListWindow mListWindow;
    public string[] mToolsName = new string[]{"创建","保存","删除","查找"};
    public int mButtonSelect = -1;
    public bool mCreateSelect = false;
    public bool mFind = false;
    public string mEffectName = string.Empty;
    public Rect mToolsRect;
    public Rect mRect_LableName = new Rect(0,40,30,20);
    public Rect mRect_ShowName;
    public Rect mRect_ButtonY ;
    public Rect mRect_ButtonN ;
    public string mFilePath = string.Empty;

    public EffectFileMessage mCurEffectMessage = null;
    public FileWindow() { }

    /// <summary>
    /// Lays out row one as the toolbar and row two as a label, text field and two confirm buttons.
    /// For width 200 the text field spans 30..130, Y starts at 130 and N at 165, each (100-30)/2 =
    /// 35 wide.
    /// </summary>
    public void Init(int windowid, Rect pos,string name,string path)
    {
        _sFileWindow = this;
        mRect = pos;
        mWindowID = windowid;
        mWindowName = name;
        mMaximum = true;
        mFilePath = path;
        float startY = 20;
        float startX = 30;
        float gap = 0;
        mToolsRect = new Rect(0,startY,mRect.width,20);
        
        startY+=20;
        mRect_ShowName = new Rect(30,startY,mRect.width / 2,20);

        startX += mRect.width/2;
        gap = (mRect.width / 2 - mRect_LableName.width)/2;
        mRect_ButtonY = new Rect(startX,startY,gap,20);
        startX = startX + gap;
        mRect_ButtonN = new Rect(startX ,startY,gap,20);

        List<string> list = new List<string>();
        // Each label is the file's mName as text, the form OnClick parses back.
        foreach(EffectFileMessage item in Main._sMain.EffectMessageList)
        {
            list.Add(item.mName + string.Empty);
        }

        // The list sits below the two rows at y=60, and its height is 0.38 of the screen height
        // less this window's own height.
        mListWindow = new ListWindow(new Rect(0,60,pos.width,Screen.height*0.38f - pos.height),
                                     StaticWindowID.Top_FileWindow_ListWindow,
                                     OnClick,
                                     list);
    }

    /// <summary>
    /// Removes the step at index from the current file, clears the role and enemy windows and
    /// saves. An out-of-range index or no current file changes nothing.
    /// </summary>
    public void RemoveStep(int index)
    {
        if(mCurEffectMessage != null)
        {
            for(int i = 0;i< mCurEffectMessage.mSteps.Count;i++)
            {
                if(i == index)
                {
                    mCurEffectMessage.mSteps.RemoveAt(i);
                    RoleEffectWindow._sRoleEffectWindow.ClearWindow();
                    EnemyEffectWindow._sEnemyEffectWindow.ClearWindow();
                    Main._sMain.Save();
                    break;
                }
            }
        }
    }

    /// <summary>
    /// Parses the clicked label back to an int and selects the first file whose mName equals it,
    /// then resets the dependent windows. It returns true whether or not a file matched; a label
    /// that is not an integer makes int.Parse throw.
    /// </summary>
    public bool OnClick(string name)
    {
        foreach(EffectFileMessage item in Main._sMain.EffectMessageList)
        {
            if(item.mName == int.Parse(name))
            {
                mCurEffectMessage = item;
                SkillWindow._sSkillWindow.SetSkill(item);
                StepWindow._sStepWindow.Init(item.mSteps);
                RoleEffectWindow._sRoleEffectWindow.ClearWindow();
                EnemyEffectWindow._sEnemyEffectWindow.ClearWindow();
                Main._sMain.InitDrak();
                break;
            }
        }
        return true;
    }

    void OnGUI()
    {
        // The list window is drawn before this window on each GUI pass.
        mListWindow.DrawWindow();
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
        
        if(old != mMaximum)
        {
            mMaximum = old;
        }

        // The toolbar value is handled at the end of this method, so an entry row opened by a
        // click first appears on the next GUI pass.
        mButtonSelect = GUI.Toolbar(mToolsRect,mButtonSelect,mToolsName);
        if(mCreateSelect)
        {
            GUI.Label(mRect_LableName,"名字");
            mEffectName = GUI.TextField(mRect_ShowName,mEffectName);
            if(GUI.Button(mRect_ButtonY,"Y"))
            {
                // A duplicate name is reported through ErrorPanel, and the row stays open for
                // editing.
                if(Tools.CheckNameExists(mEffectName))
                {
                    //警告
                    ErrorPanel._sErrorPanel.SetError("特效名字已存在！");
                    return;
                }                
                //创建
                EffectFileMessage fm =new EffectFileMessage();
                // The name must be integer text, or int.Parse throws. The new ID is one more than
                // the file count, so 6 when five files exist.
                fm.mName = int.Parse(mEffectName);
                fm.mID = Main._sMain.EffectMessageList.Count + 1;
                Main._sMain.EffectMessageList.Add(fm);
                mListWindow.AddItem(mEffectName);
                mCreateSelect = false;
                mButtonSelect = -1;
            }
            if(GUI.Button(mRect_ButtonN,"N"))
            {
                mCreateSelect = false;
                mButtonSelect = -1;
            }
        }
        if(mFind)
        {
            GUI.Label(mRect_LableName,"ID");
            mEffectName = GUI.TextField(mRect_ShowName,mEffectName);
            if(GUI.Button(mRect_ButtonY,"Y"))
            {
                // Compares the typed text with each file's mName as a string and hands ListWindow
                // the list position, not the ID.
                int index = Main._sMain.EffectMessageList.FindIndex(s=>s.mName.ToString().Equals(mEffectName));
                if(index == -1)
                {                    
                    //警告
                    ErrorPanel._sErrorPanel.SetError("不存在该技能！");
                    return;
                }
                ListWindow.mFindID = index;
                mFind = false;
                mButtonSelect = -1;
            }
            if(GUI.Button(mRect_ButtonN,"N"))
            {
                mFind = false;
                mButtonSelect = -1;
            }
        }

        // Each toolbar choice closes the other entry mode, and the value returns to -1 afterwards
        // so a click acts once.
        if(mButtonSelect != -1)
        {
            switch(mButtonSelect)
            {
            case 0:
                mCreateSelect = true;
                mFind = false;
                break;
            case 1:                
                mCreateSelect = false;
                mFind = false;
                Main._sMain.Save();
                break;
            case 2:
                mFind = false;
                mCreateSelect = false;
                // Delete passes the list window's selected name to Main.
                Main._sMain.Delete(mListWindow.mSelectName);
                break;
            case 3:
                mFind = true;
                mCreateSelect = false;
                break;
            }
            mButtonSelect = -1;
        }
    }
}
