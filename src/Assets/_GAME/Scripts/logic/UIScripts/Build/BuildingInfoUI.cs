/*
 * Shows the info panel for the building stored in BuildingListUI.sBuilding. InitConfig finds the
 * widgets and wires the three close controls. Init runs on every OnEnable and fills the icon,
 * name, level and the main-city level needed for the next upgrade. It then shows one of two detail
 * areas: the BuildCollectionUI output panel or the attribute text in ShuXing. It picks the area by
 * checking, in order, for a collection function, function 15, building 1060 and finally the
 * level's info text, and stops at the first that applies.
 */
using UnityEngine;

public class BuildInfoUI : MonoBehaviour
{
	UILabel mBuildInfo;
	UILabel mBuildName;
	UISprite mBuildIcon;

	BuildCollectionUI mCollection;
    GameObject mMark;
	UILabel mShuXing;
	GameObject mNeedLevelObj;
	UILabel mCurLevel;
	UILabel Level;
	UILabel mNeedMainBuildLevel;
	/// <summary>
	/// Set once Awake has run InitConfig, so Init can tell whether the widgets still need finding.
	/// </summary>
	bool mInstance = false;

	void Awake()
	{
		InitConfig ();
		mInstance = true;
	}

	void InitConfig(){
		GameObject clickObject = gameObject.transform.FindChild("Center/Collection").gameObject;
		// The collection area gets its own BuildCollectionUI and starts hidden; Init shows it only
		// for the branches that use it.
		mCollection = clickObject.AddComponent<BuildCollectionUI>();
		mCollection.gameObject.SetActive(false);

        mMark = gameObject.transform.FindChild("Center/Mark").gameObject;
        // A handler is attached only when Mark has no listener yet, so an existing listener keeps
        // its own click handler.
        if (mMark.GetComponent<UIEventListener>() == null)
        {
            UIEventListener uie = UIEventListener.Get(mMark);
            uie.onClick = OnClose;
        }

		clickObject = gameObject.transform.FindChild("Center/Close").gameObject;
		clickObject.AddComponent<UIEventListener>().onClick = OnClose;

		clickObject = gameObject.transform.FindChild("Center/CloseButton").gameObject;
		clickObject.AddComponent<UIEventListener>().onClick = OnClose;
		
		mBuildIcon = gameObject.transform.FindChild("Center/Icon").gameObject.GetComponent<UISprite>();
		mBuildInfo = gameObject.transform.FindChild("Center/Info").gameObject.GetComponent<UILabel>();
		mBuildName = gameObject.transform.FindChild("Center/Name").gameObject.GetComponent<UILabel>();
		mShuXing = gameObject.transform.FindChild("Center/ShuXing").gameObject.GetComponent<UILabel>();
		mNeedLevelObj = gameObject.transform.FindChild("Center/NeedLevel").gameObject;
		mNeedMainBuildLevel = mNeedLevelObj.gameObject.transform.FindChild ("Level").GetComponent<UILabel> ();
		mCurLevel = gameObject.transform.FindChild("Center/CurLevel").gameObject.GetComponent<UILabel>();
	}

	public void Init ()
	{
		// Covers Init being called before Awake has found the widgets.
		if(!mInstance){
			InitConfig();
		}
		// sBuilding must be set before the panel is enabled, because every line below reads it.
		Building selectBuilding = BuildingListUI.sBuilding;
		// The requirement row is hidden at max level and when no message exists for the next
		// level. Otherwise, for a building at level 3, it shows the main-city level required for
		// level 4.
		if (selectBuilding.CurLevel == (int)selectBuilding.mMaxLevel) {
			mNeedLevelObj.gameObject.SetActive(false);
		}else{
			LevelUpMessage needLevelMessage = selectBuilding.mBuildData.GetCurLevelMessage(selectBuilding.CurLevel + 1, false);
			if(needLevelMessage == null){
				mNeedLevelObj.gameObject.SetActive(false);
			}else{
				mNeedMainBuildLevel.text = UtilTools.GetLevelString((int)needLevelMessage.mainCityLevel);
				mNeedLevelObj.gameObject.SetActive(true);

			}
		}
		mCurLevel.text = "Lv." + selectBuilding.CurLevel.ToString();
		mBuildIcon.spriteName = "Build" + selectBuilding.mBuildData.m_IconID;
		mBuildInfo.text = selectBuilding.mBuildData.m_BuildInfo;
		if(!selectBuilding.mBuildData.m_InfoPanelShouLevel){
			mBuildName.text = selectBuilding.mBuildData.m_BuildName;
		}else{
			mBuildName.text = selectBuilding.mBuildData.m_BuildName + " " + TextIndex.BUILDFUNCITON_452_0 + " " + selectBuilding.CurLevel;
		}


		// The first collection function found with a current level message wins and returns early,
		// so the later branches run only for other buildings.
		foreach (int item in selectBuilding.mBuildData.m_Functions) {
			if(item == (int)FunctionType.COLLECTION && selectBuilding.mCurLevelMessage != null){
				mCollection.Init(selectBuilding.mCurLevelMessage, false);
				mCollection.gameObject.SetActive(true);
				mShuXing.gameObject.SetActive(false);
				return;
			}
			
		}
		// Function 15 lists up to two hero attribute bonuses, and a type of 0 skips that line. The
		// newline is added only after an existing first line, so a lone second bonus has no
		// leading break.
		if (selectBuilding.GetFunction(15)) {
			string str = string.Empty;
			if(selectBuilding.mCurLevelMessage.addHeroAttType1 != 0){
				str = UtilTools.GetRaceName (selectBuilding.mBuildData.m_Race) + 
					UtilTools.GetProName (selectBuilding.mCurLevelMessage.addHeroAttType1, false) + " [00FF00]" + 
					UtilTools.GetProValue (selectBuilding.mCurLevelMessage.addHeroAttType1, 
					                       selectBuilding.mCurLevelMessage.addHeroAttValue1, false, false, true) + "[-]";
			}
			if(selectBuilding.mCurLevelMessage.addHeroAttType2 != 0){
				if(str.Length > 0){
					str += "\n";
				}
				str+= UtilTools.GetRaceName (selectBuilding.mBuildData.m_Race) + 
					UtilTools.GetProName (selectBuilding.mCurLevelMessage.addHeroAttType2, false) + " [00FF00]" + 
						UtilTools.GetProValue (selectBuilding.mCurLevelMessage.addHeroAttType2, 
					                       selectBuilding.mCurLevelMessage.addHeroAttValue2, false, false, true) + "[-]";
			}
			mShuXing.text = str;
			mCollection.gameObject.SetActive(false);
			mShuXing.gameObject.SetActive(true);
			return;
		}


		// Building 1060, matched by its own or its shared ID, shows the collection panel with the
		// add captions rather than the captions used in the branch above.
		if (selectBuilding.mBuildData.m_BuildID == 1060 || selectBuilding.mBuildData.m_SameID == 1060) {
			mCollection.Init (selectBuilding.mCurLevelMessage, false, true);
			mShuXing.gameObject.SetActive(false);
			mCollection.gameObject.SetActive(true);
			return;
		}
		// Attribute text shows only when the current level has a non-empty curLevelInfo; otherwise
		// both detail areas end hidden.
		if (selectBuilding.mCurLevelMessage != null && selectBuilding.mCurLevelMessage.curLevelInfo != null && selectBuilding.mCurLevelMessage.curLevelInfo.Length > 0) {
			mShuXing.text = selectBuilding.mCurLevelMessage.levelUpInfo;
			mShuXing.gameObject.SetActive(true);
		} else {
			mShuXing.gameObject.SetActive(false);
		}

		mCollection.gameObject.SetActive(false);
	}

	void Start(){
		InitLevelSelectAnchors ();
	}

	void OnEnable()
	{
		// Refreshing on each enable keeps the panel in step with whichever building was selected
		// since it last showed.
		Init();
	}

	///  <summary>
	///  初始化背景UI的锚点.
	///  </summary>
	void InitLevelSelectAnchors()
	{
		GameObject backFrame = transform.FindChild("Center").gameObject;
		UtilTools.InitAnchors(backFrame, null);
	}

	///  <summary>
	///  关闭UI.
	///  </summary>
	void OnClose(GameObject button)
	{
		AudioManager.Instance().PlayUIAudio("ButtonOK");
        MainUIData.Instance().SetFlag(int.MinValue, 0);

		UIManager.Instance().CloseUI(GAMEUI.UI_BUILDING_INFO_PANEL, false);
	}
}
