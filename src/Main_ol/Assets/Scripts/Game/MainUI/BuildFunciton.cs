/*
 * Builds and drives the floating label and single function icon that hover over one building in
 * the main scene, keeping them pinned to the building's target point on screen. Awake finds the
 * child widgets by name and hides them, and Init must follow to bind a Building and pick the icon
 * through CheckBuildFunction. OpenFunctionShow decides which function id owns the one shared icon
 * and stores it in mFunctionID. OnClickFunction and OnClickCollect later read that id to act. The
 * three static particle objects are created once and reused by every instance of this class.
 */
using UnityEngine;

public class BuildFunciton : MonoBehaviour
{
	/// <summary>
	/// The three particle fields are static and created lazily by PlayCollectionEffect, so one
	/// instance per output type is moved between buildings rather than spawned per collection.
	/// </summary>
	public static GameObject sGoldParticle;

	public static GameObject sRmbParticle;

	public static GameObject sMoodParticle;

	private Building mBuildData;

	private UILabel mName;

	private UILabel mLevel;

	private UISprite mBg;

	private UISprite mUpLevel;

	private UILabel mCount;

	/// <summary>
	/// Local positions captured in Awake; SetNamePostion(true) restores the name, background and
	/// level labels to them.
	/// </summary>
	private Vector3 mPosBaseName;

	private Vector3 mPosBaseLevel;

	/// <summary>
	/// The field initializer is replaced in Awake by the component added to the child named "1";
	/// all icon, move and max-marker access goes through it.
	/// </summary>
	public BuildFunctionItem mFunction = new BuildFunctionItem();

	/// <summary>
	/// Id of the function that currently owns the icon, or -1 when none; set by OpenFunctionShow
	/// and OpenCardFunction, cleared by CheckBuildFunction and CloseCardFunction.
	/// </summary>
	private int mFunctionID = -1;

	private UILabel mShuXing;

	private bool mPiaoDong;

	public int GetBuildInstanceID()
	{
		return mBuildData.mInstanceID;
	}

	public int GetBuildID()
	{
		return mBuildData.mBuildData.m_BuildID;
	}

	public void ShowFunction()
	{
		mFunction.gameObject.transform.parent.gameObject.SetActive(true);
		UpdatePostion();
	}

	public void HiddenFunction()
	{
		mFunction.gameObject.transform.parent.gameObject.SetActive(false);
	}

	/// <summary>
	/// Walks every descendant once and matches by exact object name, caching the label and sprite
	/// references and hiding each one, so Init and the show methods can assume they exist.
	/// </summary>
	private void Awake()
	{
		Transform[] componentsInChildren = GetComponentsInChildren<Transform>();
		foreach (Transform transform in componentsInChildren)
		{
			if (transform.name.Equals("Name"))
			{
				mName = transform.GetComponent<UILabel>();
				mName.gameObject.SetActive(false);
				mPosBaseName = mName.gameObject.transform.localPosition;
			}
			else if (transform.name.Equals("1"))
			{
				// The child named "1" becomes the function icon; children "2" and "3" are only
				// hidden.
				mFunction = transform.gameObject.AddComponent<BuildFunctionItem>();
			}
			else if (transform.name.Equals("2"))
			{
				transform.gameObject.SetActive(false);
			}
			else if (transform.name.Equals("3"))
			{
				transform.gameObject.SetActive(false);
			}
			else if (transform.name.Equals("Level"))
			{
				mLevel = transform.GetComponent<UILabel>();
				mLevel.gameObject.SetActive(false);
				mPosBaseLevel = mLevel.gameObject.transform.localPosition;
			}
			else if (transform.name.Equals("BG"))
			{
				mBg = transform.GetComponent<UISprite>();
				mBg.gameObject.SetActive(false);
			}
			else if (transform.name.Equals("UpLevel"))
			{
				mUpLevel = transform.GetComponent<UISprite>();
				mUpLevel.gameObject.SetActive(false);
			}
			else if (transform.name.Equals("Count"))
			{
				mCount = transform.GetComponent<UILabel>();
				mCount.gameObject.SetActive(false);
			}
			else if (transform.name.Equals("ShuXing"))
			{
				mShuXing = transform.GetComponent<UILabel>();
				mShuXing.gameObject.SetActive(false);
			}
		}
	}

	/// <summary>
	/// Needs Awake to have run, since it writes mName and mBg. It also stores this object on the
	/// building as mFunctionUI, which gives the building a way back to its overhead UI.
	/// </summary>
	public void Init(Transform parent, Building build)
	{
		base.gameObject.transform.parent = parent;
		mBuildData = build;
		mName.text = build.mBuildData.m_BuildName;
		base.gameObject.transform.localScale = Vector3.one;
		build.mFunctionUI = this;
		// Rebuilds the icon from the building's function list before the background is sized.
		CheckBuildFunction();
		// The background takes the name label's width so it spans the building name.
		mBg.width = mName.width;
	}

	private void OnEnable()
	{
	}

	/// <summary>
	/// Repositions even while disabling; UpdatePostion returns quietly if the building or its
	/// target is gone.
	/// </summary>
	private void OnDisable()
	{
		UpdatePostion();
	}

	/// <summary>
	/// Looks up the level-up entry for the current level; with no entry the upgrade marker is
	/// hidden and the method stops, otherwise both attribute/value pairs are tested through
	/// CheckFunctionCondition.
	/// </summary>
	public void SelectCheckLevelUp()
	{
		LevelUpMessage levelUpMessage = mBuildData.mBuildData.GetLevelUpMessage(mBuildData.CurLevel);
		if (levelUpMessage == null)
		{
			if (mUpLevel.gameObject.activeSelf)
			{
				mUpLevel.gameObject.SetActive(false);
			}
			return;
		}
		bool flag = CheckFunctionCondition(levelUpMessage.attType1, levelUpMessage.attValue1);
		bool flag2 = CheckFunctionCondition(levelUpMessage.attType2, levelUpMessage.attValue2);
		if (flag && flag2 && !mUpLevel.gameObject.activeSelf)
		{
			mUpLevel.gameObject.SetActive(false);
			UpdatePostion();
		}
	}

	/// <summary>
	/// Clears the icon and mFunctionID, then offers each id in mBuildData.mFunctions to
	/// OpenFunctionShow in array order. Because OpenFunctionShow refuses to replace an active
	/// collect icon (9), and ids 1 and 16 yield to 91, the array order decides which function wins.
	/// </summary>
	public void CheckBuildFunction()
	{
		int num = -1;
		mFunction.gameObject.SetActive(false);
		mFunctionID = -1;
		for (int i = 0; i < mBuildData.mFunctions.Length; i++)
		{
			num = mBuildData.mFunctions[i];
			switch (num)
			{
			case 91:
			{
				bool flag = true;
				// Id 91 is offered only when the building has level-up entries, the role level
				// required for the next level is at most the hero's level, and GetCanLevelUp is
				// true for the current level.
				flag = ((mBuildData.GetLevelUpMessage().Length <= 0) ? false : ((mBuildData.mBuildData.GetLevelUpRoleLevel(mBuildData.mCurLevel) > HeroData.s_heroData.m_Level) ? false : ((mBuildData.mBuildData.GetCanLevelUp(mBuildData.mCurLevel)) ? true : false)));
				if (flag)
				{
					OpenFunctionShow(91);
				}
				continue;
			}
			case 93:
			{
				// Id 93 needs the hero to reach the BUILD_FOOD switch level and BuildFoodUIData to
				// report a red point for this building id.
				int appSwitchOpenLevel = DataManager.GetAppSwitchOpenLevel(DataManager.APP_SWITCH_TYPE.BUILD_FOOD);
				if (appSwitchOpenLevel <= HeroData.s_heroData.m_Level && BuildFoodUIData.CheckBuildRedPoint(mBuildData.mBuildData.m_BuildID))
				{
					OpenFunctionShow(93);
				}
				continue;
			}
			case 9:
			{
				LevelUpMessage curLevelMessage = mBuildData.mBuildData.GetCurLevelMessage(mBuildData.CurLevel, false);
				// The collect icon appears once stored output reaches the tip threshold, e.g.
				// outputTips 50 and ProduceValue 60 shows it, ProduceValue 40 does not; an
				// outputType of 0 never shows it.
				if (curLevelMessage != null && curLevelMessage.outputType != 0 && (float)mBuildData.ProduceValue >= curLevelMessage.outputTips)
				{
					OpenFunctionShow(9);
				}
				continue;
			}
			// Every other id goes straight to OpenFunctionShow, where CheckShow filters it.
			default:
				OpenFunctionShow(num);
				continue;
			}
		}
	}

	/// <summary>
	/// Resource types 3, 4, 5 and 16 compare wood, diamond, gold and stone against the value; any
	/// other type returns false.
	/// </summary>
	private bool CheckFunctionCondition(int Type, int value)
	{
		bool result = false;
		switch (Type)
		{
		case 3:
			return HeroData.s_heroData.m_Wood >= value;
		case 4:
			return HeroData.s_heroData.m_Diamond >= value;
		case 5:
			return HeroData.s_heroData.m_Gold >= value;
		case 16:
			return HeroData.s_heroData.m_Stone >= value;
		default:
			return result;
		}
	}

	/// <summary>
	/// Picks the particle object by the current level's output type, moves it to the building's
	/// function target with the building's rotation, and scales the particle count by how full
	/// storage is.
	/// </summary>
	public void PlayCollectionEffect()
	{
		int outputType = mBuildData.mCurLevelMessage.outputType;
		ParticleSystem particleSystem = null;
		switch (outputType)
		{
		case 3:
			// The first call creates the object from Resources; later calls only move the existing
			// one.
			if (sMoodParticle == null)
			{
				sMoodParticle = Object.Instantiate(Resources.Load("Effect/skill/mucaishouji/mucaishouqu")) as GameObject;
				sMoodParticle.gameObject.transform.position = mBuildData.mFunctionTarget.gameObject.transform.position;
				sMoodParticle.gameObject.transform.eulerAngles = mBuildData.gameObject.transform.eulerAngles;
			}
			else
			{
				sMoodParticle.gameObject.transform.position = mBuildData.mFunctionTarget.gameObject.transform.position;
				sMoodParticle.gameObject.transform.eulerAngles = mBuildData.gameObject.transform.eulerAngles;
			}
			particleSystem = sMoodParticle.GetComponentInChildren<ParticleSystem>();
			break;
		case 4:
			if (sRmbParticle == null)
			{
				sRmbParticle = Object.Instantiate(Resources.Load("Effect/skill/zuanshishouqu/zuanshishouqu")) as GameObject;
				sRmbParticle.gameObject.transform.position = mBuildData.mFunctionTarget.gameObject.transform.position;
				sRmbParticle.gameObject.transform.eulerAngles = mBuildData.gameObject.transform.eulerAngles;
			}
			else
			{
				sRmbParticle.gameObject.transform.position = mBuildData.mFunctionTarget.gameObject.transform.position;
				sRmbParticle.gameObject.transform.eulerAngles = mBuildData.gameObject.transform.eulerAngles;
			}
			particleSystem = sRmbParticle.GetComponentInChildren<ParticleSystem>();
			break;
		case 5:
			if (sGoldParticle == null)
			{
				sGoldParticle = Object.Instantiate(Resources.Load("Effect/skill/jinbishouqu/jinbishouqu")) as GameObject;
				sGoldParticle.gameObject.transform.position = mBuildData.mFunctionTarget.gameObject.transform.position;
				sGoldParticle.gameObject.transform.eulerAngles = mBuildData.gameObject.transform.eulerAngles;
			}
			else
			{
				sGoldParticle.gameObject.transform.position = mBuildData.mFunctionTarget.gameObject.transform.position;
				sGoldParticle.gameObject.transform.eulerAngles = mBuildData.gameObject.transform.eulerAngles;
			}
			particleSystem = sGoldParticle.GetComponentInChildren<ParticleSystem>();
			break;
		// Type 23 only plays a sound; particleSystem stays null and neither branch below runs for
		// it.
		case 23:
			AudioManager.Instance().PlayNormalAudio("GainWater");
			break;
		}
		// Thresholds are fractions of outputMax; with outputMax 100, ProduceValue 70 gives 15
		// particles, 50 gives 10 and 20 gives 5. Stop then Play restarts the burst even if it is
		// still playing.
		if (outputType == 3 || outputType == 4)
		{
			if ((float)mBuildData.mCurLevelMessage.outputMax * 0.66f < (float)mBuildData.ProduceValue)
			{
				particleSystem.maxParticles = 15;
			}
			else if ((float)mBuildData.mCurLevelMessage.outputMax * 0.33f < (float)mBuildData.ProduceValue)
			{
				particleSystem.maxParticles = 10;
			}
			else
			{
				particleSystem.maxParticles = 5;
			}
			particleSystem.Stop();
			particleSystem.Play();
		}
		else if (outputType == 5)
		{
			// Gold uses the same thresholds with larger counts: 20, 15 and 10.
			if ((float)mBuildData.mCurLevelMessage.outputMax * 0.66f < (float)mBuildData.ProduceValue)
			{
				particleSystem.maxParticles = 20;
			}
			else if ((float)mBuildData.mCurLevelMessage.outputMax * 0.33f < (float)mBuildData.ProduceValue)
			{
				particleSystem.maxParticles = 15;
			}
			else
			{
				particleSystem.maxParticles = 10;
			}
			particleSystem.Stop();
			particleSystem.Play();
		}
	}

	/// <summary>
	/// Plays the effect, sends request 304 with the building's instance id and hides the collect
	/// icon, without the button sound or building particle that OnClickCollect adds.
	/// </summary>
	public void Collection()
	{
		PlayCollectionEffect();
		MessageSendManager.Instance().SendProto304(mBuildData.mInstanceID);
		ColseFunctionShow(9);
	}

	/// <summary>
	/// Compares only the stored id; it stays true after ColseFunctionShow hides the icon, because
	/// that method does not reset mFunctionID.
	/// </summary>
	public bool CheckOpen(int functionID)
	{
		if (mFunctionID == functionID)
		{
			return true;
		}
		return false;
	}

	/// <summary>
	/// Hides each label and sprite only if it is active, leaving the function icon untouched.
	/// </summary>
	public void CloseName()
	{
		if (mName.gameObject.activeSelf)
		{
			mName.gameObject.SetActive(false);
		}
		if (mLevel.gameObject.activeSelf)
		{
			mLevel.gameObject.SetActive(false);
		}
		if (mBg.gameObject.activeSelf)
		{
			mBg.gameObject.SetActive(false);
		}
		if (mUpLevel.gameObject.activeSelf)
		{
			mUpLevel.gameObject.SetActive(false);
		}
		if (mShuXing.gameObject.activeSelf)
		{
			mShuXing.gameObject.SetActive(false);
		}
		// With false, SetNamePostion leaves every position unchanged.
		SetNamePostion(false);
	}

    /// <summary>
    /// The max level shows the fixed max-level text instead of a number.
    /// </summary>
    public void UpdateLevel()
    {
        if (mBuildData.CurLevel == mBuildData.mMaxLevel)
        {
            mLevel.text = TextIndex.BUILDFUNCITON_450_0;
        }
        else
        {
            mLevel.text = UtilTools.GetLevelString(mBuildData.CurLevel);
        }
    }

    /// <summary>
    /// Shows the name and either an attribute summary or the level, then the background, then
    /// restores base positions, follows the building and refreshes the upgrade marker.
    /// </summary>
    public void ShowName()
	{
		if (!mName.gameObject.activeSelf)
		{
			mName.gameObject.SetActive(true);
		}
		// Buildings with function 15 and a current level entry show up to two hero attribute
		// bonuses instead of the level; a type of 0 skips that line.
		if (mBuildData.GetFunction(15) && mBuildData.mCurLevelMessage != null)
		{
			mLevel.gameObject.SetActive(false);
			string empty = string.Empty;
			if (mBuildData.mCurLevelMessage.addHeroAttType1 != 0)
			{
				empty = UtilTools.GetProName(mBuildData.mCurLevelMessage.addHeroAttType1, false) + " " + UtilTools.GetProValue(mBuildData.mCurLevelMessage.addHeroAttType1, mBuildData.mCurLevelMessage.addHeroAttValue1, false, false, true, false);
			}
			if (mBuildData.mCurLevelMessage.addHeroAttType2 != 0)
			{
				// The newline is added only when a first line exists, so a lone second bonus has
				// no leading break.
				if (empty.Length > 0)
				{
					empty += "\n";
				}
				empty = empty + UtilTools.GetProName(mBuildData.mCurLevelMessage.addHeroAttType2, false) + " " + UtilTools.GetProValue(mBuildData.mCurLevelMessage.addHeroAttType2, mBuildData.mCurLevelMessage.addHeroAttValue2, false, false, true, false);
			}
			mShuXing.text = empty;
			mShuXing.gameObject.SetActive(true);
		}
		else if (!mLevel.gameObject.activeSelf)
		{
            mLevel.gameObject.SetActive(true);
            if (mBuildData.CurLevel == mBuildData.mMaxLevel)
            {
                mLevel.text = TextIndex.BUILDFUNCITON_450_0;
            }
            else
            {
                mLevel.text = UtilTools.GetLevelString(mBuildData.CurLevel);
            }
        }
		if (!mBg.gameObject.activeSelf)
		{
			mBg.gameObject.SetActive(true);
		}
		SetNamePostion(true);
		UpdatePostion();
		SelectCheckLevelUp();
	}

	/// <summary>
	/// Checks the icon's object name, which OpenFunctionShow sets to the id string, rather than
	/// mFunctionID.
	/// </summary>
	public void CloseMax()
	{
		if (mFunction.gameObject.name.Equals("9"))
		{
			mFunction.mMax.gameObject.SetActive(false);
		}
	}

	public void OpenMax()
	{
		// Uses exact float equality, so the max marker appears only when stored output equals
		// outputMax exactly.
		if (mFunction.gameObject.name.Equals("9") && mBuildData.mCurLevelMessage != null && (float)mBuildData.ProduceValue == mBuildData.mCurLevelMessage.outputMax)
		{
			mFunction.mMax.gameObject.SetActive(true);
		}
	}

	public void CheckCollectFunction()
	{
		if (CheckOpen(9))
		{
			return;
		}
	}

	public void SetFunctionIcon(string spriteName)
	{
		mFunction.mIcon.spriteName = spriteName;
		mFunction.mIcon.MakePixelPerfect();
	}

	/// <summary>
	/// Hides the icon and releases ownership so any id can claim it again.
	/// </summary>
	public void CloseCardFunction()
	{
		mFunction.gameObject.SetActive(false);
		mFunctionID = -1;
	}

	/// <summary>
	/// Forces the icon to id 2 with a fixed sprite and click handler, without the checks in
	/// OpenFunctionShow.
	/// </summary>
	public void OpenCardFunction()
	{
		mFunction.gameObject.SetActive(true);
		mFunction.mIcon.spriteName = "TopFunction_JiTan2";
		mFunction.mIcon.MakePixelPerfect();
		mFunctionID = 2;
		UIEventListener uIEventListener = mFunction.mIcon.gameObject.GetComponent<UIEventListener>();
		if (uIEventListener == null)
		{
			uIEventListener = UIEventListener.Get(mFunction.mIcon.gameObject);
		}
		uIEventListener.onClick = OnClickFunction;
	}

	public void OpenFeiTingBackFunction()
	{
		mFunction.mIcon.spriteName = "jiantou";
		mFunction.mIcon.MakePixelPerfect();
	}

	public void CloseFeiTingBackFunction()
	{
		mFunction.mIcon.spriteName = "TopFunction_FeiTing";
		mFunction.mIcon.MakePixelPerfect();
	}

	/// <summary>
	/// The listed ids never get an icon; every other id may.
	/// </summary>
	private bool CheckShow(int functionID)
	{
		switch (functionID)
		{
		case 0:
		case 4:
		case 5:
		case 7:
		case 8:
		case 12:
		case 15:
		case 17:
		case 90:
		case 92:
			return false;
		default:
			return true;
		}
	}

	/// <summary>
	/// Claims the shared icon for functionID: it sets the object name to the id string, picks a
	/// sprite, binds the click handler and records the id.
	/// </summary>
	public void OpenFunctionShow(int functionID)
	{
		if (!CheckShow(functionID))
		{
			return;
		}
		// This also blocks re-opening an id whose icon was hidden by ColseFunctionShow until
		// CheckBuildFunction resets mFunctionID to -1.
		if (CheckOpen(functionID))
		{
			return;
		}
		if (mFunction.gameObject.activeSelf)
		{
			if (mFunctionID == functionID)
			{
				return;
			}
			// An active collect icon is never replaced by another function.
			if (mFunctionID == 9)
			{
				return;
			}
		}
		// The listener is reused if present, so each case only swaps its onClick delegate.
		UIEventListener uIEventListener = mFunction.mIcon.gameObject.GetComponent<UIEventListener>();
		if (uIEventListener == null)
		{
			uIEventListener = UIEventListener.Get(mFunction.mIcon.gameObject);
		}
		// Cases that later call MakePixelPerfect resize the sprite to its own dimensions; case 91
		// keeps 40 by 40.
		mFunction.mIcon.width = 40;
		mFunction.mIcon.height = 40;
		switch (functionID)
		{
		case 9:
		{
			// The name string is what CheckFunctionOpen, ColseFunctionShow, CloseMax and OpenMax
			// compare against.
			mFunction.gameObject.name = functionID + string.Empty;
			mFunction.gameObject.SetActive(true);
			mFunction.mMove.Play();
			int outputType = mBuildData.mCurLevelMessage.outputType;
			if (outputType == 3)
			{
				mFunction.mIcon.spriteName = "TopFunction_MuTou";
				mFunction.mIcon.MakePixelPerfect();
			}
			else if (outputType == 4)
			{
				mFunction.mIcon.spriteName = "TopFunction_ZuanShi";
			}
			else if (outputType == 5)
			{
				// While a guide runs, the gold collect icon stays hidden up to guide index 24;
				// mFunctionID still becomes 9.
				if (GuideManager.CheckGuideRuning())
				{
					if (GuideManager.sGuideManager.mCurGuideIndex <= 24)
					{
						mFunction.gameObject.SetActive(false);
					}
					else
					{
						mFunction.mIcon.spriteName = "TopFunction_JinBi";
						mFunction.gameObject.SetActive(true);
					}
				}
				else
				{
					mFunction.mIcon.spriteName = "TopFunction_JinBi";
				}
			}
			else if (outputType == 23)
			{
				mFunction.mIcon.spriteName = "TopFunction_TiLi";
			}
			mFunction.mIcon.MakePixelPerfect();
			uIEventListener.onClick = OnClickCollect;
			if (mBuildData.mCurLevelMessage != null && (float)mBuildData.ProduceValue == mBuildData.mCurLevelMessage.outputMax)
			{
				mFunction.mMax.gameObject.SetActive(true);
			}
			break;
		}
		case 91:
		{
			// Returning here leaves mFunctionID unchanged, so an earlier function keeps the icon.
			bool canLevelUp = mBuildData.mBuildData.GetCanLevelUp(mBuildData.mCurLevel);
			if (!canLevelUp)
			{
				return;
			}
			mFunction.gameObject.name = functionID + string.Empty;
			mFunction.gameObject.SetActive(true);
			mFunction.mIcon.spriteName = "TopFunction_ShengJi";
			mFunction.mMove.Stop();
			uIEventListener.onClick = OnClickFunction;
			break;
		}
		case 10:
			mFunction.gameObject.name = functionID + string.Empty;
			mFunction.gameObject.SetActive(true);
			if (HintManager.SociatyHintShow)
			{
				SetFunctionIcon("jiantou");
			}
			else
			{
				mFunction.mIcon.spriteName = "TopFunction_GongHui";
				mFunction.mIcon.MakePixelPerfect();
			}
			mFunction.mMove.Stop();
			uIEventListener.onClick = OnClickFunction;
			break;
		case 11:
			mFunction.gameObject.name = functionID + string.Empty;
			mFunction.gameObject.SetActive(true);
			mFunction.mIcon.spriteName = "TopFunction_FuMo";
			mFunction.mIcon.MakePixelPerfect();
			mFunction.mMove.Stop();
			uIEventListener.onClick = OnClickFunction;
			break;
		case 16:
			// Ids 16 and 1 do not take the icon away from the level-up function 91.
			if (mFunctionID == 91)
			{
				return;
			}
			mFunction.gameObject.name = functionID + string.Empty;
			mFunction.gameObject.SetActive(true);
			mFunction.mIcon.spriteName = "TopFunction_KeYan";
			mFunction.mIcon.MakePixelPerfect();
			mFunction.mMove.Stop();
			uIEventListener.onClick = OnClickFunction;
			break;
		case 93:
			mFunction.gameObject.name = functionID + string.Empty;
			mFunction.gameObject.SetActive(true);
			mFunction.mIcon.spriteName = "TopFunction_BuJi";
			mFunction.mIcon.MakePixelPerfect();
			mFunction.mMove.Stop();
			uIEventListener.onClick = OnClickFunction;
			break;
		case 1:
			if (mFunctionID == 91)
			{
				return;
			}
			mFunction.gameObject.name = functionID + string.Empty;
			mFunction.gameObject.SetActive(true);
			mFunction.mIcon.spriteName = "TopFunction_CangKu";
			mFunction.mIcon.MakePixelPerfect();
			mFunction.mMove.Stop();
			uIEventListener.onClick = OnClickFunction;
			break;
		case 3:
			mFunction.gameObject.name = functionID + string.Empty;
			mFunction.gameObject.SetActive(true);
			if (HintManager.ShopHintShow)
			{
				SetFunctionIcon("jiantou");
			}
			else
			{
				mFunction.mIcon.spriteName = "TopFunction_Shop";
				mFunction.mIcon.MakePixelPerfect();
			}
			mFunction.mMove.Stop();
			uIEventListener.onClick = OnClickFunction;
			break;
		case 2:
			mFunction.gameObject.name = functionID + string.Empty;
			mFunction.gameObject.SetActive(true);
			// Chooses between the two altar sprites from BuildFunctionPanel's static cooldowns and
			// hero count.
			if ((BuildFunctionPanel.sHeroicFreeCD <= 0f && BuildFunctionPanel.sHeroCount >= 1) || (BuildFunctionPanel.sNormalFreeCD <= 0f && BuildFunctionPanel.sNormalFreeCD != -1f && BuildFunctionPanel.sNormalFreeCD > 0f))
			{
				mFunction.mIcon.spriteName = "TopFunction_JiTan2";
				mFunction.mIcon.MakePixelPerfect();
			}
			else
			{
				mFunction.mIcon.spriteName = "TopFunction_JiTan";
				mFunction.mIcon.MakePixelPerfect();
			}
			mFunction.mMove.Stop();
			uIEventListener.onClick = OnClickFunction;
			break;
		case 6:
			mFunction.gameObject.name = functionID + string.Empty;
			mFunction.gameObject.SetActive(true);
			mFunction.mIcon.spriteName = "TopFunction_FeiTing";
			mFunction.mIcon.MakePixelPerfect();
			mFunction.mMove.Stop();
			uIEventListener.onClick = OnClickFunction;
			break;
		}
		// Ids that pass CheckShow but have no case here are still recorded, without changing the
		// icon.
		mFunctionID = functionID;
	}

	public void SetNamePostion(bool select)
	{
		if (select)
		{
			mName.gameObject.transform.localPosition = mPosBaseName;
			mBg.gameObject.transform.localPosition = mPosBaseName;
			mLevel.gameObject.transform.localPosition = mPosBaseLevel;
		}
	}

	/// <summary>
	/// True only when the icon is active and its object name equals the id as text.
	/// </summary>
	public bool CheckFunctionOpen(int id)
	{
		if (mFunction.gameObject.activeSelf && mFunction.gameObject.name.Equals(id + string.Empty))
		{
			return true;
		}
		return false;
	}

	/// <summary>
	/// Restarts both tweens on the count label to play the floating "+count" text, and appends a
	/// suffix character chosen by output type.
	/// </summary>
	public void ShowCount(int count)
	{
		mPiaoDong = true;
		mCount.gameObject.SetActive(true);
		string text = "+" + count;
		TweenPosition component = mCount.gameObject.GetComponent<TweenPosition>();
		component.enabled = true;
		component.ResetToBeginning();
		TweenColor component2 = mCount.gameObject.GetComponent<TweenColor>();
		component2.enabled = true;
		component2.ResetToBeginning();
		// The finish handler is added only while the list is empty, so repeated calls do not stack
		// MoveEnd.
		if (component2.onFinished.Count == 0)
		{
			component2.AddOnFinished(MoveEnd);
		}
		// Each output type also passes its own constant with 0 to MainUIData.SetFlag; other types
		// get neither a suffix nor a flag call.
		int outputType = mBuildData.mCurLevelMessage.outputType;
		if (outputType == 3)
		{
			MainUIData.Instance().SetFlag(2097152, 0);
			text += ")";
		}
		else if (outputType == 4)
		{
			MainUIData.Instance().SetFlag(16777216, 0);
			text += "\\";
		}
		else if (outputType == 5)
		{
			MainUIData.Instance().SetFlag(4194304, 0);
			text += "(";
		}
		else if (outputType == 23)
		{
			MainUIData.Instance().SetFlag(8388608, 0);
			text += "[";
		}
		mCount.text = text;
	}

	/// <summary>
	/// Runs when the color tween finishes and hides the count label.
	/// </summary>
	private void MoveEnd()
	{
		mCount.gameObject.SetActive(false);
	}

	/// <summary>
	/// Unsubscribes itself, so each confirmation shown from OnClickCollect delivers at most one
	/// click here.
	/// </summary>
	public void HandleMessage(int id)
	{
		ConfirmationUI.sConfirmationUI.clickEvent -= HandleMessage;
	}

	/// <summary>
	/// Runs the same dispatch as a click, with no button object.
	/// </summary>
	public void OnClickFormGuide()
	{
		OnClickFunction(null);
	}

    /// <summary>
    /// Plays the click sound, closes the move UI, calls SetFlag(4, 0), stores this building in
    /// BuildingListUI.sBuilding and closes the building function UI, then acts on mFunctionID.
    /// </summary>
    private void OnClickFunction(GameObject button)
    {
        AudioManager.Instance().PlayUIAudio("ButtonOK");
        BuildingMoveUI.Close();
        MainUIData.Instance().SetFlag(4, 0);
        BuildingListUI.sBuilding = mBuildData;
        UIManager.Instance().CloseUI(GAMEUI.UI_BUILDING_FUNCTION, false);
        // Ids 1, 2, 3, 11 and 13 hide the building function, restore the scene camera and move it
        // to a building-type preset; 92 and ids without a case do nothing more.
        switch (mFunctionID)
        {
            case 1:
                {
                    TouchManager.sTouchManager.HiddenBuildingFunction();
                    SceneManager.Instance().BackUpdateCurSceneCamera();
                    BuildingListUI.sBuilding.SetBuildCamera(Build_Camera_BuildType.DEPOT, Build_Camera_Move_Type.DEPOT);
                }
                break;
            case 2:
                {
                    TouchManager.sTouchManager.HiddenBuildingFunction();
                    SceneManager.Instance().BackUpdateCurSceneCamera();
                    BuildingListUI.sBuilding.SetBuildCamera(Build_Camera_BuildType.ALTAR, Build_Camera_Move_Type.ALTAR, 1f, 0.78f);
                }
                break;
            case 3:
                {
                    TouchManager.sTouchManager.HiddenBuildingFunction();
                    SceneManager.Instance().BackUpdateCurSceneCamera();
                    BuildingListUI.sBuilding.SetBuildCamera(Build_Camera_BuildType.SHOP, Build_Camera_Move_Type.SHOP);
                }
                break;
            case 10:
                {
                    UIManager.Instance().ShowUI(GAMEUI.UI_SOCIATY);
                    break;
                }
            case 11:
                {
                    TouchManager.sTouchManager.HiddenBuildingFunction();
                    SceneManager.Instance().BackUpdateCurSceneCamera();
                    BuildingListUI.sBuilding.SetBuildCamera(Build_Camera_BuildType.ENCHANT, Build_Camera_Move_Type.DEPOT);
                    break;
                }
            case 13:
                {
                    TouchManager.sTouchManager.HiddenBuildingFunction();
                    SceneManager.Instance().BackUpdateCurSceneCamera();
                    BuildingListUI.sBuilding.SetBuildCamera(Build_Camera_BuildType.TBC, Build_Camera_Move_Type.DEPOT);
                }
                break;
            case 91:
                {
                    UIManager.Instance().ShowUI(GAMEUI.UI_BUILD_LEVELUP_PANEL, HidenUIType.NO);
                }
                break;
            case 93:
                {
                    // The open level is checked again at click time; if it is 15, "[x]" in the
                    // message becomes "15".
                    int appSwitchOpenLevel = DataManager.GetAppSwitchOpenLevel(DataManager.APP_SWITCH_TYPE.BUILD_FOOD);
                    if (appSwitchOpenLevel <= HeroData.s_heroData.m_Level)
                    {
                        BuildFoodUIData.s_BuildID = BuildingListUI.sBuilding.mBuildData.m_BuildID;
                        UIManager.Instance().CloseUI(GAMEUI.UI_BUILDING_FUNCTION, false);
                        UIManager.Instance().ShowUI(GAMEUI.UI_BUILDING_FOOD_PANEL, HidenUIType.NO);
                    }
                    else
                    {
                        string strShow = TextIndex.DAILY_TASK_OPEN.Replace("[x]", appSwitchOpenLevel.ToString());
                        PopMsgData.Instance().ShowPopMsg(strShow, null, 1f);
                    }
                }
                break;
            case 16:
                {
                    UIManager.Instance().ShowUI(GAMEUI.UI_BuildTech_Panel, HidenUIType.NO);
                }
                break;
            case 6:
                {
                    //飞艇
                    MainUIData.curSelectUI = MENU_UI_TYPE.MENU_UI_BATTLE;
                    UIManager.Instance().CloseUI(GAMEUI.UI_BUILDING_FUNCTION, false);
                    // Restores the scene camera before entering the level UI with the battle menu
                    // selected.
                    SceneManager.Instance().BackUpdateCurSceneCamera();
                    MainUIData.Instance().EnterLevelUI(false);
                }
                break;
            case 92:
                break;
        }
    }

	/// <summary>
	/// Output type 23 with power at 500 or more shows a confirmation and does not collect; every
	/// other case collects at once.
	/// </summary>
	public void OnClickCollect(GameObject button)
	{
        int outputType = mBuildData.mCurLevelMessage.outputType;
        if (outputType == 23 && HeroData.s_heroData.m_Power >= 500)
        {
            ConfirmationUI.sConfirmationUI.clickEvent += HandleMessage;
            ConfirmationUI.sConfirmationUI.Show(ConfirmationType.OK, TextIndex.BUILDFUNCITON_830_0, 1, null, null, false, null, false, string.Empty);
        }
        else
        {
            AudioManager.Instance().PlayUIAudio("ButtonOK");
            //播粒子
            mBuildData.PlayCollectParticle();
            PlayCollectionEffect();
            MessageSendManager.Instance().SendProto304(mBuildData.mInstanceID);
            // Hides the icon only while it is still named "9".
            ColseFunctionShow(9);
        }
    }

	/// <summary>
	/// Compares the icon name to the given text; it only hides the icon and does not clear mIfMax.
	/// </summary>
	public void ColseFunctionShow(string functionID)
	{
		if (mFunction.gameObject.name.Equals(functionID))
		{
            mFunction.gameObject.SetActive(false);
		}
	}

	/// <summary>
	/// Hides the icon only when its name matches; for the collect id it also clears mIfMax, and
	/// mFunctionID stays as it was.
	/// </summary>
	public void ColseFunctionShow(int functionID)
	{
		if (mFunction.gameObject.name.Equals(functionID + string.Empty))
		{
            mFunction.gameObject.SetActive(false);
			if (functionID == 9)
			{
				mFunction.mIfMax = false;
			}
		}
	}

	/// <summary>
	/// Scales by camera distance d as Lerp(3, 0.2, sqrt(d / 25)): d 0 gives 3, d 6.25 gives 1.6 and
	/// d 25 or more gives 0.2.
	/// </summary>
	private void FixSizeByCamera()
	{
		Vector3 vector = CameraManager.Instance().m_Camera.transform.position - mBuildData.mFunctionTarget.gameObject.transform.position;
		float magnitude = vector.magnitude;
		float num = Mathf.Lerp(3f, 0.2f, Mathf.Sqrt(vector.magnitude / 25f));
		base.transform.localScale = Vector3.one * num;
	}

	/// <summary>
	/// Projects the building's function target from the scene camera into the UI camera and scales
	/// the widget by distance, so it tracks the building on screen.
	/// </summary>
	public void UpdatePostion()
	{
		// Returns without moving when the building or its target is missing, which makes this safe
		// to call from OnDisable.
		if (!(mBuildData == null) && !(mBuildData.mFunctionTarget == null) && !(mBuildData.mFunctionTarget.gameObject == null))
		{
			Vector3 position = mBuildData.mFunctionTarget.gameObject.transform.position;
			// World to viewport on the scene camera, then viewport to world on the UI camera, with
			// z flattened to 0.
			Vector3 vector = CameraManager.Instance().m_Camera.WorldToViewportPoint(position);
			vector = UICamera.mainCamera.ViewportToWorldPoint(vector);
			vector.z = 0f;
			Vector3 vector2 = CameraManager.Instance().m_Camera.transform.position - mBuildData.mFunctionTarget.gameObject.transform.position;
			float magnitude = vector2.magnitude;
			float num3 = 1f;
			float num4 = 21f;
			// With (1 + 21) / 2 = 11, t = InverseLerp(11, 11 / 21, 11 / distance): distance 1
			// gives t 0, distance 21 gives t 1 and distance 11 gives about 0.955; InverseLerp
			// clamps t outside that range.
			float t = Mathf.InverseLerp((num3 + num4) / 2f / num3, (num3 + num4) / 2f / num4, (num3 + num4) / 2f / magnitude);
			float a = 7f;
			float b = 0.55f;
			// Scale runs from 7 at distance 1 down to 0.55 at distance 21; at distance 11 it is
			// about 0.84.
			float num5 = Mathf.Lerp(a, b, t);
			// Adds up to 0.05 height and shrinks as scale grows; scale 0.55 adds about 0.041, and
			// scale 3 or more adds nothing.
			vector.y += Mathf.Lerp(0.05f, 0f, num5 / 3f);
			base.transform.localScale = Vector3.one * num5;
			base.gameObject.transform.position = vector;
		}
	}
}
