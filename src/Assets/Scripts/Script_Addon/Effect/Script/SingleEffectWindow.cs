/*
 * Builds and runs an IMGUI editor window for one effect entry: the user picks an effect prefab,
 * move type, show part, sound and hit type from combo boxes, and sets times, loop flags and hurt
 * values. Init calls InitGUILable, which lays out label rects, field rects and five Combo entries
 * whose mType values 0 to 4 equal their list index. A combo button opens Main's shared combo box.
 * The pick comes back through SetComboBox, which updates the mMessage_ strings and previews the
 * chosen effect or sound. WindowInner keeps the string and float fields in step each frame,
 * SetRoleEffectWindow fills them from an EffectItem, and Save parses them back into one.
 */
using UnityEngine;
using System.Collections.Generic;

public class SingleEffectWindow : EffectWindow
{
    /// <summary>
    /// Set in Awake to the instance that woke last, so other code can reach the window without
    /// holding a reference.
    /// </summary>
    public static SingleEffectWindow sSingleEffectWindow;
	
	/// <summary>
	/// Label text mapped to its window-local rect; WindowInner draws every entry as a GUI.Label.
	/// </summary>
	public Dictionary<string,Rect> mLableList;
	/// <summary>
	/// Filled in InitGUILable in mType order 0 to 4, so SetRoleEffectWindow can index it directly
	/// by type.
	/// </summary>
	public List<Combo> mCombox;
	public Rect mSoundStartRect;
	public Rect mSoundTimeScrollRect;
	public Rect mTimeScrollRect;
	public Rect mDurationTimeRect;
	public Rect mFollowerRect;
	public Rect mLoopRect;
	public Rect mSoundLoopRect;
	public Rect mEffectStartTimeRect;
	public Rect mDelayResTimeRect;
	
	public Rect mAngleRect;
	public Rect mAngleNameRect;
	
	/// <summary>
	/// True only while the move type is EMISSION_PARABOLA; gates the angle label and field in
	/// WindowInner.
	/// </summary>
	public bool mShowAngle = false;
	public bool mLoop = false;
	public bool mFollower = false;
	public bool mSoundLoop = false;
	public float mScrollValue = 0;
	public float mSoundValue = 0;
	/// <summary>
	/// Upper bound of both the start-time slider and the sound-time slider.
	/// </summary>
	public float mActorTime = 10.0f;
	public float mSountTime = 3.0f;
	/// <summary>
	/// These three strings mirror the sound slider, the start-time slider and the duration field;
	/// Save parses them, so they must hold numbers when it runs.
	/// </summary>
	public string mSound = "0";
	public string mTime = "0";
	public string mEffectTime = "0";
	public string mMessage_EffectName = string.Empty;
	public string mMessage_EffectType = string.Empty;
	public string mMessage_EffectPart = string.Empty;
	public string mMessage_DelayResTime = string.Empty;
	/// <summary>
	/// Default angle, used until a parabola item is loaded or the field is edited.
	/// </summary>
	public string mMessage_Angle = "45";
	public string mMessage_Sound = string.Empty;
	public string mMessage_HitType = "None";
	public string mMessage_HurtCount = "1";
	public string mMessage_ShakeCamera = "1";
	/// <summary>
	/// Picks which of two labels the mHurt toggle shows; both labels edit the same mHurt flag.
	/// </summary>
	public bool mCreateHurt = false;
	public Rect mCanHurtRect;
	public Rect mWaveCount;
	public Rect mShakeCameraRect;
	public bool mHurt = false;
	
	void Awake()
	{
        sSingleEffectWindow = this;
	}
	
	/// <summary>
	/// Must run before the window is drawn or used: it sets mRect, on which InitGUILable bases
	/// every layout value, and then builds mCombox and mLableList.
	/// </summary>
	public void Init(int windowid ,Rect pos , string name)
	{
		mRect = pos;
		mWindowID = windowid;
		mWindowName = name;
		mMaximum = true;
		InitGUILable();
	}
	
	/// <summary>
	/// Copies the editor state into item. Strings become enums through Tools and numbers through
	/// float.Parse and int.Parse, which throw on text that is not a number. Only the delay field
	/// has an empty case, which gives 0. For example, mTime "1.5" becomes mStartTime 1.5.
	/// </summary>
	public void Save(EffectItem item)
	{
		item.mEffectName = mMessage_EffectName;
		item.mEffectType = Tools.GetMoveType(mMessage_EffectType);
		item.mShowPart = Tools.GetEffectPos(mMessage_EffectPart);
		item.mFollower = mFollower;
		item.mLoop = mLoop;
		item.mStartTime = float.Parse(mTime);
		item.mDurationTime = float.Parse(mEffectTime);
		item.mDelayResTime = string.IsNullOrEmpty(mMessage_DelayResTime) ? 0 : float.Parse(mMessage_DelayResTime);
		item.mAngle = float.Parse(mMessage_Angle);
		item.mSoundName = mMessage_Sound;
		item.mHitType = Tools.GetHitType(mMessage_HitType);
		item.mHurtWave = int.Parse(mMessage_HurtCount);
		item.mSoundStartTime = float.Parse(mSound);
		item.mSoundLoop = mSoundLoop;
		item.mShakeCamera = float.Parse(mMessage_ShakeCamera);
		item.mAction = mHurt;
	}
	
	/// <summary>
	/// Lays out rows 20 pixels apart. width (20) is each row's height, heigth (20) is the first
	/// row's y, and row n sits at heigth + jianju * n. With mRect.width 400, half is 200 and
	/// comoxWidth is 200 - 60 - 4 = 136, so half-width combos end before the right-hand column at x
	/// = 204.
	/// </summary>
	private void InitGUILable()
	{
		  mCombox = new List<Combo>();
	    mLableList = new Dictionary<string, Rect>();
	    	int width = 20;		
	    	int xshow = 60;		
	    	int heigth = 20;
	    	int yoffset = 4;
	    	int half = (int)(mRect.width/2);
            int jianju = 20;
	    	int comoxWidth = (int)(mRect.width / 2) - xshow - yoffset;
	    	//-------
	    	Rect tempLable = new Rect(yoffset,heigth,xshow,width);
	    	Combo tempCombo = new Combo();
	    	// The effect combo spans the full width, less the label column and an 8-pixel margin.
	    	tempCombo.mButtonRect = new Rect(yoffset+xshow,heigth,mRect.width - xshow - 8,width);
	    	tempCombo.mSelectName=string.Empty;
	    	tempCombo.mDictionary = Tools.GetFilesFormPath(Tools.FileType.Type_Skill);
	    	tempCombo.mType=0;
	    	tempCombo.mAction=SetComboBox;
	    	// Button rects are local to the window, but the dropdown rect adds mRect.xMin and yMin
	    	// plus one row height. This places the list just below its button in the coordinate
	    	// space that mRect itself uses.
	    	tempCombo.mComboBoxRect = new Rect( mRect.xMin + yoffset + xshow ,mRect.yMin+heigth+width,150,150);
	    	mCombox.Add(tempCombo);
	    	mLableList.Add("特效",tempLable);
	    	//-------
	    	tempLable = new Rect(yoffset,heigth + jianju,xshow,width);
	    	tempCombo = new Combo();
	    	tempCombo.mButtonRect = new Rect(yoffset + xshow , heigth + jianju,comoxWidth,width);

	    	tempCombo.mSelectName=string.Empty;
	    	tempCombo.mDictionary = Tools.GetEffectMoveTypeAll();
	    	tempCombo.mType=1;
	    	tempCombo.mAction=SetComboBox;
	    	tempCombo.mComboBoxRect = new Rect( mRect.xMin + yoffset + xshow ,mRect.yMin+heigth+width+jianju,150,70);
	    	mCombox.Add(tempCombo);
	    	mLableList.Add("特效类型",tempLable);
	    	// The follower and loop toggles share the move-type row, in the right half.
	    	mFollowerRect = new Rect(yoffset + half,heigth + jianju,xshow,width);
	    	mLoopRect = new Rect(yoffset + half + xshow,heigth + jianju,xshow,width);
	    	//----
	    	tempLable = new Rect(yoffset,heigth + jianju * 2,xshow,width);
	    	tempCombo = new Combo();
	    	tempCombo.mButtonRect = new Rect(yoffset + xshow , heigth + jianju * 2,comoxWidth,width);

	    	tempCombo.mSelectName=string.Empty;
	    	tempCombo.mDictionary = Tools.GetShowPartAll();
	    	tempCombo.mType=2;
	    	tempCombo.mAction=SetComboBox;
	    	tempCombo.mComboBoxRect = new Rect( mRect.xMin + yoffset + xshow ,mRect.yMin+heigth+width+jianju * 2,150,150);
	    	mCombox.Add(tempCombo);
	    	mLableList.Add("出现位置",tempLable);
	    	//----
	    	tempLable = new Rect(yoffset,heigth + jianju * 3,xshow,width);
	    	mLableList.Add("触发时间",tempLable);
	    	mDurationTimeRect = new Rect(yoffset + xshow ,heigth + jianju * 3,xshow,width);
	    	tempLable = new Rect(yoffset + half,heigth + jianju * 3,xshow,width);
	    	mLableList.Add("持续时间",tempLable);
	    	mEffectStartTimeRect = new Rect(yoffset + xshow + half ,heigth + jianju * 3,xshow,width);
		    //----
	    	mTimeScrollRect = new Rect(yoffset,heigth + jianju * 4,mRect.width - 8,width);
	    	//--------------------------
	    	mCanHurtRect = new Rect(yoffset,heigth + jianju * 5,xshow * 2,width);
	    	mLableList.Add("伤害次数",new Rect(yoffset + xshow * 2,heigth + jianju * 6,xshow*2,width));
	    	mWaveCount = new Rect(yoffset + xshow * 3,heigth  + jianju * 6,xshow,width);
	    	tempLable = new Rect(yoffset,heigth + jianju * 6,xshow,width);
	    	mLableList.Add("延迟释放时间",tempLable);
	    	mDelayResTimeRect = new Rect(yoffset + xshow,heigth + jianju * 6,xshow,width);
	    	mAngleNameRect = new Rect(yoffset+half,heigth + jianju * 6,xshow,width);
	    	mAngleRect = new Rect(yoffset + xshow + half,heigth + jianju * 6,xshow,width);
	    	//----------sound and lable
	    		//----
	    	tempLable = new Rect(yoffset,heigth + jianju * 7,xshow,width);
	    	tempCombo = new Combo();
	    	tempCombo.mButtonRect = new Rect(yoffset + xshow , heigth + jianju * 7,comoxWidth,width);
	    	tempCombo.mSelectName=string.Empty;
	    	tempCombo.mDictionary = Tools.GetFilesFormPath(Tools.FileType.Type_Sound);
	    	tempCombo.mType=3;
	    	tempCombo.mAction=SetComboBox;
	    	tempCombo.mComboBoxRect = new Rect( mRect.xMin + yoffset + xshow ,mRect.yMin+heigth+width+jianju * 7,150,150);
	    	mCombox.Add(tempCombo);
	    	mLableList.Add("音乐",tempLable);
	    	//----------------
	    	tempLable = new Rect( yoffset + xshow * 2,heigth + jianju * 5,xshow * 2,width);
	    	tempCombo = new Combo();
	    	tempCombo.mButtonRect = new Rect(yoffset + xshow * 3  , heigth + jianju * 5,comoxWidth,width);
	    	tempCombo.mSelectName=string.Empty;
	    	tempCombo.mDictionary = Tools.GetHitType();
	    	tempCombo.mType=4;
	    	tempCombo.mAction=SetComboBox;
	    	tempCombo.mComboBoxRect = new Rect( mRect.xMin + yoffset + xshow * 3 ,mRect.yMin+heigth+width+jianju * 5,150,150);
	    	mCombox.Add(tempCombo);
	    	mLableList.Add("击退效果",tempLable);
	    	mSoundLoopRect = new Rect( yoffset + half,heigth + jianju * 7,xshow*1.3f,width);
	    	tempLable = new Rect(yoffset,heigth + jianju * 8,xshow,width);
	    	mLableList.Add("音效触发时间",tempLable);
	    	mLableList.Add("震动频率",new Rect(yoffset + xshow * 2,heigth  + jianju * 8,xshow,width));
	    	mShakeCameraRect = new Rect( yoffset + xshow * 3 ,heigth + jianju * 8,xshow,width);
	    	mSoundStartRect = new Rect( yoffset + xshow ,heigth + jianju * 8,xshow,width);
		    // Rows 8 and 9 hold the sound start-time field, the shake field and the sound slider
		    // that drives mSound.
		    mSoundTimeScrollRect = new Rect(yoffset,heigth + jianju * 9,mRect.width - 8,width);
    }
	
	
	
	/// <summary>
	/// Attaches an already loaded effect object under Main's Effect transform at zero local
	/// position and unit scale, activates it, and passes it to ShowCameraEffect. Children are
	/// removed before parenting, so the new object is not among them. A null object does nothing.
	/// </summary>
	public void LoadOver(GameObject obj)
	{
		if(obj != null)
		{
			Tools.DestoryChildObject(Main._sMain.Effect,false);
			obj.transform.parent = Main._sMain.Effect.gameObject.transform;
			obj.transform.localPosition = Vector3.zero;
			obj.transform.localScale = Vector3.one;
			obj.gameObject.SetActive(true);
			Main._sMain.ShowCameraEffect(obj);
		}
	}
	
	/// <summary>
	/// A path containing '/' is treated as a resource path whose last segment names an asset
	/// bundle. If streamingAssetsPath/&lt;segment&gt;.assetbundle exists, the sound loads through
	/// ResLoad; otherwise the clip comes from Resources.Load and plays at once. A path without '/'
	/// goes straight to ResLoad. For example, "Sound/Hit" checks ".../Hit.assetbundle". "None" does
	/// nothing.
	/// </summary>
	public void SelectSound(string path)
	{
	    if (path.Equals("None"))
	    {
	        return;
	    }

        string[] strs = path.Split('/');
        if (strs != null && strs.Length > 1)
        {
            string bundle = Application.streamingAssetsPath + "/" + strs[strs.Length - 1] + ".assetbundle";
            if (Tools.CheckFileExists(bundle, false))
            {
                ResLoad._sResLoad.LoadRes(ResLoad.ResType.Sound_Res, strs[strs.Length - 1], 0);
            }
            else
            {
                var obj = Resources.Load(path);
                if (obj != null)
                {
                    // The cast throws if the resource at path is not an AudioClip.
                    AudioClip audioClip = (AudioClip)obj;
                    Main._sMain.PlaySound(audioClip, 0);
                }
            }
        }
        else
        {
            ResLoad._sResLoad.LoadRes(ResLoad.ResType.Sound_Res, path, 0);
        }
	}

	/// <summary>
	/// Uses the same routing as SelectSound, but for effect prefabs. The Resources fallback
	/// instantiates the prefab and attaches it the way LoadOver does, without calling SetActive.
	/// </summary>
	public void SelectEffect(string path)
	{
	    if (path.Equals("None"))
	    {
	        return;
	    }

        string[] strs = path.Split('/');
        if (strs != null && strs.Length>1)
        {
            string bundle = Application.streamingAssetsPath + "/" +strs[strs.Length-1]+".assetbundle";
            if (Tools.CheckFileExists(bundle, false))
            {
                ResLoad._sResLoad.LoadRes(ResLoad.ResType.Skill_Effect, strs[strs.Length-1],null);
            }
            else
            {
                var obj = Resources.Load(path);
                if (obj != null)
                {
                    // The object is instantiated before the Effect children are cleared and
                    // parented after, so the clear does not reach it.
                    GameObject tempObj = Instantiate(Resources.Load(path)) as GameObject;
                    Tools.DestoryChildObject(Main._sMain.Effect, false);
                    tempObj.transform.parent = Main._sMain.Effect.gameObject.transform;
                    tempObj.transform.localPosition = Vector3.zero;
                    tempObj.transform.localScale = Vector3.one;
                    Main._sMain.ShowCameraEffect(tempObj);
                }
            }
        }
        else
        {
            ResLoad._sResLoad.LoadRes(ResLoad.ResType.Skill_Effect, path, null);
        }
	}
	
 	/// <summary>
 	/// Callback stored in every Combo's mAction and handed to the shared combo box; type selects
 	/// the one combo to update. Besides storing the pick, it hides the combo box and copies either
 	/// the name (effect, sound) or the path (move type, part, hit type) into the matching mMessage_
 	/// field, which Save later parses.
 	/// </summary>
 	public void SetComboBox(string selectName,string path,int type)
	{
 		foreach(Combo combo in mCombox)
		{
			if(combo.mType == type)
			{
			    combo.mSelectName = selectName;
			    combo.mSelectPath = path;
				Main._sMain.m_ComboxBox.mIsDraw = false;
				switch(type)
				{
				    case 0:
				    	mMessage_EffectName = combo.mSelectName;
				    	// Picking an effect or a sound also previews it at once.
				    	SelectEffect(path);
				    	break;
				    case 1:
				    	mMessage_EffectType = combo.mSelectPath;
				    	// Only the parabola move type shows the angle field; any other type hides
				    	// it but keeps mMessage_Angle.
				    	if(mMessage_EffectType.Equals("EMISSION_PARABOLA"))
				    	{
				    	    mShowAngle = true;
				    	}else
				    	{
				    	    mShowAngle = false;
				    	}
				    	break;
				    case 2:
				    	mMessage_EffectPart = combo.mSelectPath;
				    	break;
				    case 3:
				    	mMessage_Sound = combo.mSelectName;
				    	SelectSound(path);
				    	break;
				    case 4:
				    	mMessage_HitType = combo.mSelectPath;
				    	break;
				}
			}
		}
	}
    /// <summary>
    /// Runs on every GUI event; WindowInner supplies the window's contents.
    /// </summary>
    void OnGUI()
    {
        GUI.Window(mWindowID, mRect, WindowInner, mWindowName);
    }

    /// <summary>
    /// Each toggle is drawn from its field and written back only when its value changes.
    /// </summary>
    public void WindowInner(int windowID)
    {
        //----------------------
        bool mTempMax = mMaximum;
        mTempMax = GUI.Toggle(ToggleClose,mMaximum,"Mini");
        if(mTempMax != mMaximum)
        {
            mMaximum = mTempMax;
        }
        bool mTempToggle = mLoop;
        mTempToggle = GUI.Toggle(mLoopRect,mLoop,"循环");
        if(mTempToggle != mLoop)
        {
            mLoop = mTempToggle;
        }
        mTempToggle = mFollower;
        mTempToggle = GUI.Toggle(mFollowerRect,mFollower,"跟随");
        if(mTempToggle != mFollower)
        {
            mFollower = mTempToggle;
        }
        
        // Both branches edit mHurt; mCreateHurt only changes the label.
        if (mCreateHurt)
        {
            mTempToggle = mHurt;
            mTempToggle = GUI.Toggle(mCanHurtRect, mHurt, "是否产生伤害");
            if (mTempToggle != mHurt)
            {
                mHurt = mTempToggle;
            }
        }
        else
        {
            mTempToggle = mHurt;
            mTempToggle = GUI.Toggle(mCanHurtRect, mHurt, "伤害动作");
            if (mTempToggle != mHurt)
            {
                mHurt = mTempToggle;
            }
        }
        mTempToggle = mSoundLoop;
        mTempToggle = GUI.Toggle(mSoundLoopRect,mSoundLoop,"声音循环");
        if(mTempToggle != mSoundLoop)
        {
            mSoundLoop = mTempToggle;
        }
        foreach(KeyValuePair<string,Rect> item in mLableList)
        {
            GUI.Label(item.Value,item.Key);
        }
        
        //------------COMBO BOX
        foreach(Combo combo in mCombox)
        {
            if(GUI.Button(combo.mButtonRect,combo.mSelectName))
            {
                Main._sMain.GetComboBox().Init(combo.mType,combo.mComboBoxRect,combo.mDictionary,combo.mAction);
            }
        }
        //-------------
        mScrollValue = GUI.HorizontalSlider(mTimeScrollRect,mScrollValue, 0, mActorTime);
        mTime = mScrollValue+string.Empty;
        string temp = GUI.TextField(mDurationTimeRect,mTime);
        if(!temp.Equals(mTime))
        {
        	float parsedTime;
        	if(float.TryParse(temp, out parsedTime))
        		mScrollValue = parsedTime;
        	mTime = temp;
        }
        // The sound start time uses the same pairing, also bounded by mActorTime.
        mSoundValue = GUI.HorizontalSlider(mSoundTimeScrollRect,mSoundValue, 0, mActorTime);
        mSound = mSoundValue+string.Empty;
        temp = GUI.TextField(mSoundStartRect,mSound);
        if(!temp.Equals(mSound))
        {
        	float parsedSound;
        	if(float.TryParse(temp, out parsedSound))
        		mSoundValue = parsedSound;
        	mSound = temp;
        }
        mMessage_HurtCount = GUI.TextField(mWaveCount,mMessage_HurtCount);
        mMessage_ShakeCamera = GUI.TextField(mShakeCameraRect,mMessage_ShakeCamera);
        mEffectTime = GUI.TextField(mEffectStartTimeRect,mEffectTime);
        mMessage_DelayResTime = GUI.TextField(mDelayResTimeRect,mMessage_DelayResTime);
        // The angle field appears only while mShowAngle is set.
        if(mShowAngle)
        {
            GUI.Label(mAngleNameRect,"抛物线角度");
            mMessage_Angle = GUI.TextField(mAngleRect,mMessage_Angle);
        }
    }
    
    /// <summary>
    /// Blanks every combo's label and path and resets the start time to 0. The mMessage_ fields,
    /// toggles, sound time and other text fields keep their values.
    /// </summary>
    public void ClearWindow()
    {
    	foreach(Combo combo in mCombox)
    	{
    		combo.mSelectName = string.Empty;
    		combo.mSelectPath = string.Empty;
    	}
    	mScrollValue = 0;
    	mTime = 0+string.Empty;
    }
    
    /// <summary>
    /// Loads an EffectItem into the editor. Plain values are copied as strings. Each combo is found
    /// by a linear search of its dictionary: the item's name is compared with the key (effect,
    /// sound), its enum with Tools' conversion of the value (move type, part), or its hit type's
    /// ToString with the value. A combo with no match keeps its previous selection and message.
    /// </summary>
    public void SetRoleEffectWindow(EffectItem selfrole)
    {
    	mLoop = selfrole.mLoop;
        mFollower = selfrole.mFollower;
    	mTime = selfrole.mStartTime+string.Empty;
    	mScrollValue = selfrole.mStartTime;
    	mEffectTime = selfrole.mDurationTime+string.Empty;
    	mMessage_DelayResTime = selfrole.mDelayResTime+string.Empty;
    	mMessage_HurtCount = selfrole.mHurtWave+string.Empty;
    	mMessage_ShakeCamera = selfrole.mShakeCamera+string.Empty;
    	
    	string path = string.Empty;
	    mHurt = selfrole.mAction;
	    mSoundLoop = selfrole.mSoundLoop;
    	Dictionary<string,string> mCombos = mCombox[0].mDictionary;
    	foreach(KeyValuePair<string,string> item in mCombos)
    	{
    		if(item.Key.Equals(selfrole.mEffectName))
    		{
    			mCombox[0].mSelectName = selfrole.mEffectName;
    			path = item.Value;
    			mCombox[0].mSelectPath = path;
    			mMessage_EffectName = selfrole.mEffectName;
				// A matched effect is also previewed, as with a combo pick.
				SelectEffect(path);
    			break;
    		}
    	}
    	mCombos = mCombox[1].mDictionary;
    	foreach(KeyValuePair<string,string> item in mCombos)
    	{
    		if(Tools.GetMoveType(item.Value) == selfrole.mEffectType)
    		{
    			mCombox[1].mSelectName = item.Key;
    			mCombox[1].mSelectPath = item.Value;
    			mMessage_EffectType = item.Value;
    			if(mMessage_EffectType.Equals("EMISSION_PARABOLA"))
			    	{
			    	    mShowAngle = true;
			    	    // The angle is loaded only for the parabola type.
			    	    mMessage_Angle = selfrole.mAngle+string.Empty;
			    	}else
			    	{
			    	    mShowAngle = false;
			    	}
    			break;
    		}
    	}
    	mCombos = mCombox[2].mDictionary;
    	foreach(KeyValuePair<string,string> item in mCombos)
    	{
    		if(Tools.GetEffectPos(item.Value) == selfrole.mShowPart)
    		{
    			mCombox[2].mSelectName = item.Key;
    			mCombox[2].mSelectPath = item.Value;
    			mMessage_EffectPart = item.Value;
    			break;
    		}
    	}
    	mCombos = mCombox[3].mDictionary;
    	foreach(KeyValuePair<string,string> item in mCombos)
    	{
    		if(item.Key.Equals(selfrole.mSoundName))
    		{
    			mCombox[3].mSelectName = item.Key;
    			mCombox[3].mSelectPath = item.Value;
    			mMessage_Sound = item.Key;
    			// The sound start time is set only when the sound is found; mSound itself is
    			// rebuilt from mSoundValue in the next WindowInner.
    			mSoundValue = selfrole.mSoundStartTime;
    			break;
    		}
    	}
    	//mHitType
    	mCombos = mCombox[4].mDictionary;
		    foreach(KeyValuePair<string,string> item in mCombos)
		    {
		    	if(item.Value.Equals(selfrole.mHitType.ToString()))
		    	{
		    		mCombox[4].mSelectName = item.Key;
		    		mCombox[4].mSelectPath = item.Value;
		    		mMessage_HitType = item.Value;
		    		break;
		    	}
		    }
    } 
}
