/*
 * Edits the current step's self-role effect in an immediate-mode Unity window: which character
 * model is loaded, which action it plays, how the effect ends, whether it loops, and a list of
 * effect items. Init lays out the window and builds three dropdowns, and OnGUI redraws everything
 * through WindowInner on every GUI event. A dropdown pick comes back through SetComboBox, which
 * loads the model through SelectRole or plays an action through SetAnim.
 * StepWindow._sStepWindow.mCurStepMessage is the shared record this window reads and writes, and
 * SingleEffectWindow edits the item that is selected here. SetRoleEffectWindow fills the window
 * from a saved Effect, and the toolbar's save button writes it back.
 */
using UnityEngine;
using System.Collections.Generic;
using System;

public class RoleEffectWindow : EffectWindow
{
    /// <summary>
    /// Set in Awake so that other windows can reach this window through the class.
    /// </summary>
    public static RoleEffectWindow _sRoleEffectWindow;
    public RoleControll mRoleControll;

    /// <summary>
    /// Maps each label's text to its window-local rect, and WindowInner draws every entry as a
    /// plain label.
    /// </summary>
    public Dictionary<string, Rect> mLableList;

    /// <summary>
    /// Built in InitGUILable in the order role (mType 0), action (1), end type (2), so each mType
    /// also equals its index. SetAnim and SetRoleEffectWindow read mCombox[0..2] directly, so this
    /// order must hold.
    /// </summary>
    public List<Combo> mCombox;

    public Rect mToolsRect;

    public string[] mToolsName = new string[] { "创建", "保存", "删除" };

    /// <summary>
    /// Toolbar index, where -1 means nothing is pressed. Every branch resets it to -1, so a click
    /// acts once instead of repeating on each GUI event.
    /// </summary>
    public int mButtonSelect;

    public Rect mLoopActionRect;

    public bool mActionLoop;

    public ActorControler mActor;

    public bool mShowEndTime = false;
    public Rect mTimeRect;
    /// <summary>
    /// Held as raw text for the text field and parsed only when saving. Text that does not parse
    /// leaves the stored end time unchanged.
    /// </summary>
    public string mEndTime = "0";

    /// <summary>
    /// mMessage_EndType and mMessage_Action hold dropdown values (paths), while mMessage_Role holds
    /// the display name (key) instead.
    /// </summary>
    public string mMessage_EndType = string.Empty;
    public string mMessage_Role = string.Empty;
    public string mMessage_Action = string.Empty;

    private Rect mTimeChangeButtonRect;

    public List<EffectItem> mListItem;
    public EffectItem mCurItem;

    /// <summary>
    /// Origin and size of the row of item buttons. Buttons are laid out left to right, one cell
    /// width apart.
    /// </summary>
    private int mListStartX;
    private int mListStartY;

    private int mListW;
    private int mListH;

    /// <summary>
    /// Origin and size of the row of speed-entry buttons, which starts to the right of the speed
    /// button.
    /// </summary>
    private int mListTimeStartX;
    private int mListTimeStartY;

    private int mListTimeW;
    private int mListTimeH;

    public GameObject mCurRole;

    /// <summary>
    /// Length of the current action's animation. It is copied to SingleEffectWindow and passed to
    /// SpeedSetWindow.
    /// </summary>
    private float mActorTime;

    /// <summary>
    /// Writes the end type, the end time and the loop flag into the current step, then saves the
    /// selected item through SingleEffectWindow. With no step it does nothing, and with no selected
    /// item only the step fields are written.
    /// </summary>
    public void SaveRoleEffectMessage()
    {
        if (StepWindow._sStepWindow.mCurStepMessage == null)
            return;

        StepWindow._sStepWindow.mCurStepMessage.mEndType = Tools.GetEffectEndType(mMessage_EndType);
        float endTime;
        if (float.TryParse(mEndTime, out endTime))
            StepWindow._sStepWindow.mCurStepMessage.mEndTime = endTime;
        StepWindow._sStepWindow.mCurStepMessage.mSelftEffect.loop = mActionLoop;

        if (mCurItem == null)
            return;

        SingleEffectWindow.sSingleEffectWindow.Save(mCurItem);
    }

    void Awake()
    {
        _sRoleEffectWindow = this;
    }

    /// <summary>
    /// Binds mActor to the Actor on role slot 1, so Main._sMain and that slot must exist first.
    /// mRect must be assigned before InitGUILable, because every layout value is derived from its
    /// width.
    /// </summary>
    public void Init(int windowid, Rect pos, string name)
    {
        mListItem = new List<EffectItem>();
        mActor = new ActorControler();
        mActor.SetActor(Main._sMain.GetRoleByIndex(1).GetComponent<Actor>());

        mRect = pos;
        mWindowID = windowid;
        mWindowName = name;
        mMaximum = true;
        mButtonSelect = -1;

        InitGUILable();
    }

    /// <summary>
    /// Two columns split at half the width. For a width of 400: change2 = 200 and label_W = 200 -
    /// 60 - 4 = 136, so the left button sits at x = 64 and the right column's label at x = 204. The
    /// item buttons are (400 - 8) / 5 = 78 wide and the speed buttons (400 - 64) / 5 = 67 wide.
    /// </summary>
    private void InitGUILable()
    {
        mCombox = new List<Combo>();
        mLableList = new Dictionary<string, Rect>();
        int h = 20;
		int w = 60;
		int hh = 20;
		int change = 4;
        int change2 = (int)(mRect.width / 2);
        int ch3 = 20;
		int label_W = (int)(mRect.width / 2) - w - change;

        Rect rect = new Rect(change, hh, w, h);
        Combo com = new Combo();
        com.mButtonRect = new Rect(change + w, hh, label_W, h);
        com.mSelectName = string.Empty;
        com.mDictionary = Tools.GetFilesFormPath(Tools.FileType.Type_Actor);
        com.mType = 0;
        com.mAction = SetComboBox;
        // The dropdown rect adds mRect.xMin and yMin, so it is in screen coordinates, unlike the
        // window-local button rects. It opens one row below its button.
        com.mComboBoxRect = new Rect(mRect.xMin + change + w, mRect.yMin + hh + h, 150f, 150f);
        mCombox.Add(com);
        mLableList.Add("人物模型", rect);

        rect = new Rect(change, hh + ch3, w, h);
        com = new Combo();
        com.mButtonRect = new Rect(change + w, hh + ch3, label_W, h);
        com.mSelectName = string.Empty;
        com.mDictionary = null;
        com.mType = 1;
        com.mDictionary = Tools.GetRoleAnimAll();
        com.mAction = SetComboBox;
        com.mComboBoxRect = new Rect(mRect.xMin + change + w, mRect.yMin + hh + ch3 + h, 150f, 150f);
        mCombox.Add(com);
        mLableList.Add("动作", rect);


        rect = new Rect(change + change2, hh, w, h);
        com = new Combo();
        com.mButtonRect = new Rect(change + w + change2, hh, label_W, h);
        com.mSelectName = string.Empty;
        com.mDictionary = null;
        com.mType = 2;
        com.mDictionary = Tools.GetEndTypeAll();
        com.mAction = SetComboBox;
        com.mComboBoxRect = new Rect(mRect.xMin + change + w + change2, mRect.yMin + hh + h, 150f, 70f);
        mCombox.Add(com);
        mLableList.Add("结束类型", rect);


        mShowEndTime = false;
        mTimeRect = new Rect(change + w + change2, hh + ch3, label_W, h);

        mLoopActionRect = new Rect(change + change2, hh + ch3, w, h);

        mToolsRect = new Rect(change, hh + ch3 * 2, mRect.width, h);

        mListStartX = change;
        mListStartY = hh + ch3 * 3;
        mListW = (int)((mRect.width - change * 2) / 5);
        mListH = h;

        mTimeChangeButtonRect = new Rect(change, hh + ch3 * 4, w, h);

        mListTimeStartX = change + w;
        mListTimeStartY = hh + ch3 * 4;
        mListTimeW = (int)((mRect.width - (change + w)) / 5);
        mListTimeH = h;
    }

	/// <summary>
	/// Used only when obj is non-null and setaction is true. It replaces the model under role slot
	/// 1 with obj as "self" at the local origin, attaches a RoleControll that shares mActor, and
	/// plays the chosen action if there is one.
	/// </summary>
	public void LoadOver(GameObject obj,bool setaction)
	{
		if(obj != null)
		{
            if (setaction)
            {
                GameObject pos = Main._sMain.GetRoleByIndex(1);
                RoleControll control = pos.GetComponentInChildren<RoleControll>();
                if (control != null)
                {
                    // Removes the previous model so that slot 1 holds a single controlled
                    // character.
                    Tools.DestoryChildObject(control.gameObject, true);
                }
                obj.transform.parent = pos.transform;
                obj.name = "self";
                obj.transform.localPosition = Vector3.zero;

                SkinnedMeshRenderer re = obj.GetComponentInChildren<SkinnedMeshRenderer>();
                // Every material on the first skinned mesh found gets the shader from
                // Tools.GetShader.
                foreach (Material mm in re.materials)
                {
                    mm.shader = Tools.GetShader();
                }

                mRoleControll = obj.AddComponent<RoleControll>();
                mRoleControll.mType = RoleType.ROLE;
                mRoleControll.mActor = mActor;
                mCurRole = obj;
                if (!mMessage_Action.Equals(string.Empty))
                {
                    mActor.GetActor().InitMode(obj.gameObject, false, 1.0f);

                    SetAnim();
                }
            
            }

		}
	}
    /// <summary>
    /// The last '/' segment names an asset bundle in streaming assets. For "Role/Hero" it checks
    /// streamingAssets/Hero.assetbundle and, if found, hands "Hero" to ResLoad. Otherwise it loads
    /// the path from Resources and sets the model up in place. A path with no '/' goes to ResLoad
    /// whole.
    /// </summary>
    public void SelectRole(string path,bool setaction = true)
    {
		string[] strs = path.Split(new char[]{'/'});
		if(strs!=null&&strs.Length>1)
		{
			string p = Application.streamingAssetsPath + "/" + strs[strs.Length-1] + ".assetbundle";
			if(Tools.CheckFileExists(p, false))
			{
                ResLoad._sResLoad.LoadRes(ResLoad.ResType.Actor_Self_Res, strs[strs.Length - 1], setaction);
            }
			else
			{
				UnityEngine.Object res = Resources.Load(path);
				if(res != null)
				{
					GameObject obj = GameObject.Instantiate(Resources.Load(path)) as GameObject;
					GameObject pos = Main._sMain.GetRoleByIndex(1);
					RoleControll control = pos.GetComponentInChildren<RoleControll>();
					// Unlike LoadOver, this falls back to destroying mCurRole when slot 1 has no
					// RoleControll.
					if(control != null)
					{
						Tools.DestoryChildObject(control.gameObject, true);
					}
					else if(mCurRole != null)
					{
						Tools.DestoryChildObject(mCurRole.gameObject, true);
					}
                    
					obj.transform.parent = pos.transform;
					obj.name = "self";
                    SkinnedMeshRenderer re = obj.GetComponentInChildren<SkinnedMeshRenderer>();
                    foreach (Material mm in re.materials)
                    {
                        mm.shader = Tools.GetShader();
                    }

					obj.transform.localPosition = Vector3.zero;

					mRoleControll = obj.AddComponent<RoleControll>();
					mRoleControll.mType = RoleType.ROLE;
					mRoleControll.mActor = mActor;
					mCurRole = obj;
					// The action plays only when one is chosen and setaction is true, the same
					// conditions LoadOver checks in the other order.
					if(!mMessage_Action.Equals(string.Empty))
					{
                        if (setaction)
                        {
                            mActor.GetActor().InitMode(obj.gameObject, false, 1.0f);

                            SetAnim();
                        }
					}
				}
			}
		}
		else
		{
            ResLoad._sResLoad.LoadRes(ResLoad.ResType.Actor_Self_Res, path, setaction);
		}

 
    }

    /// <summary>
    /// Callback stored in every Combo. It updates the combo whose mType matches, closes the shared
    /// dropdown, then acts on the type: a role loads its model, an action plays, and an end type of
    /// "TIME" shows the time field while any other end type hides it.
    /// </summary>
    public void SetComboBox(string selectName, string path, int type)
    {
        foreach (Combo c in mCombox)
        {
            if (c.mType == type)
            {
                c.mSelectName = selectName;
                c.mSelectPath = path;

                Main._sMain.m_ComboxBox.mIsDraw = false;


                switch (type)
                {
                    case 0:
                        mMessage_Role = c.mSelectName;
                        SelectRole(path, true);
                        break;
                    case 1:
                        mMessage_Action = c.mSelectPath;
                        SetAnim();
                        break;
                    case 2:
                        mMessage_EndType = c.mSelectPath;
                        if (c.mSelectPath.Equals("TIME"))
                        {
                            mShowEndTime = true;
                        }
                        else
                        {
                            mShowEndTime = false;
                        }
                        break;
                }
            }
        }

    }

    /// <summary>
    /// Finds the action entry whose value equals mMessage_Action. It plays that value on mActor and
    /// the entry's key on the RoleControll, then records the animation length. With no model loaded
    /// or no matching entry, nothing changes.
    /// </summary>
    public void SetAnim()
    {
        if (mRoleControll == null)
            return;

        Dictionary<string, string> list = mCombox[1].mDictionary;

        foreach (KeyValuePair<string, string> i in list)
        {
            if (i.Value.Equals(mMessage_Action))
            {
                mActor.SetAnim(i.Value, mActionLoop, false, 1.0f);

                mRoleControll.SetAnim(i.Key);

                mActorTime = mRoleControll.GetAnimTotalTime(i.Key);

                SingleEffectWindow.sSingleEffectWindow.mActorTime = mActorTime;
                break;
            }
        }
    }

    void OnGUI()
    {
        GUI.Window(mWindowID, mRect, WindowInner, mWindowName);
    }

    public void WindowInner(int windowID)
    {
        // Each toggle's new value is written back only when it differs from the stored one.
        bool max = mMaximum;
        max = GUI.Toggle(ToggleClose, mMaximum, "Mini");

        if (max != mMaximum)
        {
            mMaximum = max;
        }

        bool loop = mActionLoop;
        loop = GUI.Toggle(mLoopActionRect, mActionLoop, "循环");

        if (loop != mActionLoop)
        {
            mActionLoop = loop;
        }



        foreach (KeyValuePair<string, Rect> i in mLableList)
        {
            GUI.Label(i.Value, i.Key);
        }

        if (mShowEndTime)
        {
            mEndTime = GUI.TextField(mTimeRect, mEndTime);
        }

        foreach (Combo i in mCombox)
        {
            if (GUI.Button(i.mButtonRect, i.mSelectName))
            {
                // Opens the shared dropdown with this combo's entries, and the pick comes back
                // through its mAction.
                Main._sMain.GetComboBox().Init(i.mType, i.mComboBoxRect, i.mDictionary, i.mAction);
            }
        }

        mButtonSelect = GUI.Toolbar(mToolsRect, mButtonSelect, mToolsName);
        // Blocks every toolbar action when no step is selected, since each case dereferences
        // mCurStepMessage.
        if (StepWindow._sStepWindow.mCurStepMessage == null)
            mButtonSelect = -1;
        switch (mButtonSelect)
        {
            // Create: the same new item goes into the window list and into the step's list, so
            // later edits reach the step through either one.
            case 0:
                {
                    SingleEffectWindow.sSingleEffectWindow.ClearWindow();

                    EffectItem s = new EffectItem();

                    mListItem.Add(s);
                    mCurItem = s;
                    mButtonSelect = -1;

                    StepWindow._sStepWindow.mCurStepMessage.mSelftEffect.list.Add(s);
                }
                break;

            // Save: role and action are written here, the rest in SaveRoleEffectMessage, and then
            // Main persists everything.
            case 1:
                {
                    StepWindow._sStepWindow.mCurStepMessage.mSelftEffect.roleName = mMessage_Role;
                    StepWindow._sStepWindow.mCurStepMessage.mSelftEffect.action = mMessage_Action;


                    SaveRoleEffectMessage();

                    Main._sMain.Save();

                    mButtonSelect = -1;
                }
                break;
            // Delete: removes mCurItem from both lists. If it is null or absent, List.Remove just
            // returns false.
            case 2:
                {
                    StepWindow._sStepWindow.mCurStepMessage.mSelftEffect.list.Remove(mCurItem);

                    mListItem.Remove(mCurItem);

                    mButtonSelect = -1;

                    SingleEffectWindow.sSingleEffectWindow.ClearWindow();

                }
                break;
        }



        // One button per item, labelled from 1. Selecting one clears the enemy window's item so
        // that SingleEffectWindow edits a single item, and sets mCreateHurt to false.
        for (int i = 0; i < mListItem.Count; i++)
        {
            if (GUI.Button(new Rect(mListStartX + i * mListW, mListStartY, mListW, mListH), (i + 1) + string.Empty))
            {
                EnemyEffectWindow._sEnemyEffectWindow.mCurItem = null;

                mCurItem = mListItem[i];
                SingleEffectWindow.sSingleEffectWindow.SetRoleEffectWindow(mListItem[i]);
                SingleEffectWindow.sSingleEffectWindow.mCreateHurt = false;
            }
        }

        if (mShowEndTime)
        {
            mEndTime = GUI.TextField(mTimeRect, mEndTime);
        }


        if (StepWindow._sStepWindow.mCurStepMessage != null)
        {

            // The main button passes index 0, and each numbered button passes its 1-based position
            // in timelist.
            if (GUI.Button(mTimeChangeButtonRect, "倍速调节"))
            {
                SpeedSetWindow._sSpeedSetWindow.SetSpeedWindow(StepWindow._sStepWindow.mCurStepMessage.mSelftEffect.timelist, mActorTime, 0);
            }

            for (int i = 0; i < StepWindow._sStepWindow.mCurStepMessage.mSelftEffect.timelist.Count; i++)
            {
                if (GUI.Button(new Rect(mListTimeStartX + i * mListTimeW, mListTimeStartY, mListTimeW, mListTimeH), (i + 1) + string.Empty))
                {
                    SpeedSetWindow._sSpeedSetWindow.SetSpeedWindow(StepWindow._sStepWindow.mCurStepMessage.mSelftEffect.timelist, mActorTime, i + 1);
                }
            }
        }



    }

    /// <summary>
    /// Clears only the item list and the dropdown selections. The message fields and the loaded
    /// model stay.
    /// </summary>
    public void ClearWindow()
    {
        mListItem.Clear();

        foreach (Combo i in mCombox)
        {
            i.mSelectName = string.Empty;
            i.mSelectPath = string.Empty;
        }
    }

    /// <summary>
    /// Rebuilds the window from a saved Effect. The role is matched by key, the action by value,
    /// and the end type by converting each value and comparing it with the step's mEndType, which
    /// needs mCurStepMessage to be non-null.
    /// </summary>
    public void SetRoleEffectWindow(Effect selfrole)
    {
        string filePath = string.Empty;

        mListItem.Clear();

        mActionLoop = selfrole.loop;

        Dictionary<string, string> rolelist = mCombox[0].mDictionary;
        foreach (KeyValuePair<string, string> i in rolelist)
        {
            if (i.Key.Equals(selfrole.roleName))
            {
                mCombox[0].mSelectName = selfrole.roleName;
                filePath = i.Value;
                mCombox[0].mSelectPath = filePath;


                mMessage_Role = selfrole.roleName;
                // Set before SelectRole so that its Resources branch plays this action as soon as
                // the model is loaded.
                mMessage_Action = selfrole.action;

                SelectRole(filePath, true);

                break;
            }
        }

        Dictionary<string, string> actionlist = mCombox[1].mDictionary;
        foreach (KeyValuePair<string, string> i in actionlist)
        {
            if (i.Value.Equals(selfrole.action))
            {
                mCombox[1].mSelectName = i.Key;
                mCombox[1].mSelectPath = i.Value;

                mMessage_Action = selfrole.action;

                if (mRoleControll != null)
                {
                    mActor.GetActor().InitMode(mRoleControll.gameObject, false, 1.0f);
                    // Plays with loop passed as true, whatever selfrole.loop holds.
                    mActor.SetAnim(i.Value, true, false ,1.0f);

                    mActorTime = mRoleControll.GetAnimTotalTime(i.Key);

                    SingleEffectWindow.sSingleEffectWindow.mActorTime = mActorTime;
                }

                break;
            }
        }

        Dictionary<string, string> endlist = mCombox[2].mDictionary;
        foreach (KeyValuePair<string, string> i in endlist)
        {
            if (Tools.GetEffectEndType(i.Value) == StepWindow._sStepWindow.mCurStepMessage.mEndType)
            {
                mCombox[2].mSelectName = i.Key;
                mCombox[2].mSelectPath = i.Value;


                if (i.Value.Equals("TIME"))
                {
                    mShowEndTime = true;
                    // The float is turned back into text for the time field.
                    mEndTime = StepWindow._sStepWindow.mCurStepMessage.mEndTime + string.Empty;
                }
                else
                {
                    mShowEndTime = false;
                }

                mMessage_EndType = i.Value;

                break;
            }
        }

        // Items are added by reference, so edits made in this window change selfrole.list's items.
        if (selfrole.list != null && selfrole.list.Count > 0)
        {
            for (int i = 0; i < selfrole.list.Count; i++)
            {
                mListItem.Add(selfrole.list[i]);
            }
        }

    }




}
