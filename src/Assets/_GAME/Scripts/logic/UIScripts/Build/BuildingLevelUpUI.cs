/*
 * Drives the building upgrade panel for BuildingListUI.sBuilding. OnEnable fills it each time it
 * opens: the name with the next level, the cost rows via SetLevelUpUI, current against next output
 * for production buildings or info text for others, the build cooldown, and the level requirement
 * coloured by whether it is met. Update ticks the cooldown label and polls BuildLevelUpUIData, a
 * lazily created flag holder, and closes the panel when flag (4, 0) or (1, 0) is set. The upgrade
 * button checks in turn for a next level, hero level, cooldown, resources and GetCreateBuilding.
 * It then either sends proto 301 or shows a ConfirmationUI dialog whose click HandleMessage
 * answers.
 */
using UnityEngine;

public partial class BuildLevelUpUIData : Flagable 
{
	private static BuildLevelUpUIData _instance = null;
	/// <summary>
	/// Created on the first call and returned on later calls; Update polls flags (4, 0) and (1, 0)
	/// on it.
	/// </summary>
	public static BuildLevelUpUIData Instance ()
	{
		if (_instance == null) {
			_instance = new BuildLevelUpUIData ();
			if (_instance == null) {
				Debug.LogError ("Failed to create the instance of " + typeof(BuildLevelUpUIData) + " as singleton!");
			}
		}
		
		return _instance;
	}
}

public class BuildLevelUpUI : MonoBehaviour
{
	GameObject mCDTimeObj;
	GameObject mLevelUpObj;
	GameObject mCurObj;

	UILabel mInfoCur;

	UISprite mIcon;
	UILabel mName;
	UILabel mCDTime;
	UILabel mNeedLevel;

	UILabel mCurCollection;
	UILabel mMaxCollection;

	UILabel mNextCurCollection;
	UILabel mNextMaxCollection;

	GameObject mFree;
	UILabel mTime;

	UISprite mCollectionIcon;
	UISprite mCollectionIcon1;

	GameObject mCollection;
	GameObject mCollection2;

	BuildingNeed mNeed;
	BuildingNeed mNeed2;
	BuildingNeed mNeed3;

	UILabel mInfo;


	// Use this for initialization
	void Awake ()
	{
		// Every widget is looked up by a fixed path, and the three buttons get new listeners here,
		// so the prefab must contain each of these paths.
		mCDTimeObj = transform.FindChild("Center/CDTime").gameObject;
		mLevelUpObj = transform.FindChild ("Center/RightPanel/LevelUp").gameObject;

		mNeed = mLevelUpObj.gameObject.transform.FindChild("BuildNeed1").gameObject.AddComponent<BuildingNeed> ();
		mNeed2 = mLevelUpObj.gameObject.transform.FindChild("BuildNeed2").gameObject.AddComponent<BuildingNeed> ();
		mNeed3 = mLevelUpObj.gameObject.transform.FindChild("BuildNeed3").gameObject.AddComponent<BuildingNeed> ();
		mFree = mLevelUpObj.gameObject.transform.FindChild ("Free").gameObject;

		mCurObj = transform.FindChild ("Center/RightPanel/Cur").gameObject; 
		mCollection = mCurObj.transform.FindChild ("Collection").gameObject;
		mCollection2 = transform.FindChild ("Center/RightPanel/Next/CollectionNext").gameObject;
		mCurCollection = mCollection.transform.FindChild ("Count").gameObject.GetComponent<UILabel>();
		mMaxCollection = mCollection.transform.FindChild ("MaxCount").gameObject.GetComponent<UILabel>();
		mNextCurCollection = mCollection2.transform.FindChild ("Count").gameObject.GetComponent<UILabel>();
		mNextMaxCollection = mCollection2.transform.FindChild ("MaxCount").gameObject.GetComponent<UILabel>();

		mCollectionIcon =  mCollection.transform.FindChild ("Icon").gameObject.GetComponent<UISprite>();
		mCollectionIcon1 =  mCollection.transform.FindChild ("Icon1").gameObject.GetComponent<UISprite>();
		mTime =  mCollection2.transform.FindChild ("Time").gameObject.GetComponent<UILabel>();

		mInfoCur = mCurObj.transform.FindChild ("Info").GetComponent<UILabel>();
		mInfo = transform.FindChild ("Center/RightPanel/Next/Info").GetComponent<UILabel>();

		mName = transform.FindChild ("Center/LeftPanel/Name").GetComponent<UILabel>();
		mIcon = transform.FindChild ("Center/LeftPanel/Icon").GetComponent<UISprite>();
		mNeedLevel = transform.FindChild ("Center/RightPanel/NeedLevel").GetComponent<UILabel>();

		mCDTime = mCDTimeObj.transform.FindChild ("Label").GetComponent<UILabel>();
		GameObject clickObject = mCDTimeObj.transform.FindChild("Speed").gameObject;
		clickObject.AddComponent<UIEventListener>().onClick = OnClickAddSpeed;

		clickObject = transform.FindChild ("Center/Close").gameObject;
		clickObject.AddComponent<UIEventListener>().onClick = OnClickClose;

		clickObject = transform.FindChild ("Center/Button").gameObject;
		clickObject.AddComponent<UIEventListener>().onClick = OnClickLevelUp;
	}

	/// <summary>
	/// GetTypeCount picks the layout: 0 shows the free marker, 1 fills only the third cost row, and
	/// 2 or more fill the first two rows from attType1 and attType2.
	/// </summary>
	void SetLevelUpUI(LevelUpMessage NextLevelMessage){
		int count = NextLevelMessage.GetTypeCount ();
		if(count == 0){
			mNeed.gameObject.SetActive(false);
			mNeed2.gameObject.SetActive(false);
			mNeed3.gameObject.SetActive(false);
			mFree.gameObject.SetActive(true);

		}else if(count == 1){
			mNeed.gameObject.SetActive(false);
			mNeed2.gameObject.SetActive(false);
			mNeed3.SetSprite((int)NextLevelMessage.attType1, NextLevelMessage.attValue1);
			mNeed3.SetSprite((int)NextLevelMessage.attType2, NextLevelMessage.attValue2);
			mNeed3.gameObject.SetActive(true);
			mFree.gameObject.SetActive(false);

		}else{
			mNeed3.gameObject.SetActive(false);
			mNeed.SetSprite( (int)NextLevelMessage.attType1, NextLevelMessage.attValue1);
			mNeed2.SetSprite( (int)NextLevelMessage.attType2 , NextLevelMessage.attValue2);
			mFree.gameObject.SetActive(false);
		}
	}

	void OnDisable ()
	{
		// Sets flag 32 with both second arguments, 0 and 1; OnEnable clears (32, 1) again when the
		// panel next opens.
		MainUIData.Instance().SetFlag(32, 0);
		MainUIData.Instance ().SetFlag (32, 1);
	}

	void OnEnable ()
	{
		// With no selected building, the panel closes itself before any field is read.
		if (BuildingListUI.sBuilding == null) {
			UIManager.Instance().CloseUI(GAMEUI.UI_BUILD_LEVELUP_PANEL, false);
			return;
		}
		MainUIData.Instance ().SetFlag (64, 0);

		MainUIData.Instance ().ClearFlag (32, 1);
		MainUIData.Instance ().SetFlag (16, 1);
		BuildData data = BuildingListUI.sBuilding.mBuildData;
		mIcon.spriteName = "Build" + data.m_IconID;
		mInfo.text = data.m_BuildInfo;

		LevelUpMessage curLevelMessage = BuildingListUI.sBuilding.mCurLevelMessage; 
		// GetLevelUpMessage at the current level supplies the next level's data. Null means there
		// is no further level, so the name gets the max-level suffix and the cost rows keep what
		// they showed before.
		LevelUpMessage NextLevelMessage = BuildingListUI.sBuilding.mBuildData.GetLevelUpMessage( BuildingListUI.sBuilding.mCurLevel);
		if (NextLevelMessage == null) {
			mName.text = data.m_BuildName + TextIndex.BUILDINGMETHOD_357_0;
		}else{
			mName.text = data.m_BuildName + TextIndex.BUILDINGMETHOD_358_0 + " " + TextIndex.BUILDINGDATA_236_1 + " " +NextLevelMessage.level;
			SetLevelUpUI(NextLevelMessage);
		}
		
		// curLevelMessage is read without a null check, so a selected building needs a current
		// level message.
		if(curLevelMessage.tipType == BuildTipType.Production){
			mCollection.gameObject.SetActive(true);
			mCollection2.gameObject.SetActive(true);
			mInfoCur.gameObject.SetActive(false);
			
			switch(curLevelMessage.outputType){
			case (int)AttType.MONEY:
			case (int)AttType.RONGDIAN:
			case (int)AttType.JIFEN:
			case (int)AttType.FRIENDSHIP:
				string sprite = null;
				switch(curLevelMessage.outputType){
				case (int)AttType.MONEY:
					sprite = "money_3";
					break;
				case (int)AttType.RONGDIAN:
					sprite = "money_4";
					break;
				case (int)AttType.JIFEN:
					sprite = "money_5";
					break;
				case (int)AttType.FRIENDSHIP:
					sprite = "money_23";
					break;
				}
				if(sprite!=null){
					mCollectionIcon.spriteName = sprite;
					mCollectionIcon1.spriteName = sprite;
				}
				break;
			}

			// mTime sits in the next-level collection row and shows the collection period with a
			// minutes suffix.
			mTime.text =  "/" + curLevelMessage.time + "分钟";
			// At max level, the next-level counts keep their previous text.
			if(NextLevelMessage != null){
				mNextCurCollection.text = NextLevelMessage.outputValueOneTime + string.Empty;
				mNextMaxCollection.text = NextLevelMessage.outputMax + string.Empty;
			}
			
			mCurCollection.text = curLevelMessage.outputValueOneTime + string.Empty;
			mMaxCollection.text = curLevelMessage.outputMax + string.Empty;
			
		}else{
			mCollection.gameObject.SetActive(false);
			mCollection2.gameObject.SetActive(false);
			mInfoCur.gameObject.SetActive(true);
			mInfoCur.text = curLevelMessage.levelUpInfo;
		}

		// The cooldown row appears only while a build cooldown is running; Update then keeps its
		// text current.
		if (GameManager.sCreateBuildCD > 0) {
			mCDTimeObj.gameObject.SetActive (true);
			mCDTime.text = TextIndex.BUILDLEVELUPUI_157_0 + TimeTools.GetTime (GameManager.sCreateBuildCD);
		} else {
			mCDTimeObj.gameObject.SetActive (false);
		}

		// In NGUI colour tags, [-] closes the gold tag so a met requirement's number turns green,
		// while an unmet one stays gold. The main building is limited only by hero level.
		if( data.m_BuildID == BuildDataManager.Instance().mBuildBase.mMainBuildID){
			if(NextLevelMessage !=null){
				if(NextLevelMessage.needLevel > HeroData.s_heroData.m_Level){
					mNeedLevel.text = "[E8CB69]" + TextIndex.BUILDLEVELUPUI_165_0 + NextLevelMessage.needLevel + TextIndex.BUILDLEVELUPUI_165_1;					
				}else{
					mNeedLevel.text = "[E8CB69]" + TextIndex.BUILDLEVELUPUI_165_0 + "[-][05C92F]"  + NextLevelMessage.needLevel + TextIndex.BUILDLEVELUPUI_165_1;
				}
			}else{
				mNeedLevel.text = "[E8CB69]" + TextIndex.BUILDLEVELUPUI_165_0 + "[-][05C92F]"  + curLevelMessage.needLevel + TextIndex.BUILDLEVELUPUI_165_1;
			}
		}else{
			if(NextLevelMessage != null){
				// Other buildings check main-city level first, then hero level. For example, a
				// next level needing main city 5 while the main building is at 4 shows the
				// main-city line in gold, even if hero level is also short.
				if(NextLevelMessage.mainCityLevel > TouchManager.sTouchManager.GetMainBuildingLevel()){
					mNeedLevel.text = "[E8CB69]" + TextIndex.BUILDLEVELUPUI_181_0 + NextLevelMessage.mainCityLevel + TextIndex.BUILDLEVELUPUI_165_1;
				}else if(NextLevelMessage.needLevel > HeroData.s_heroData.m_Level){
					mNeedLevel.text = "[E8CB69]" + TextIndex.BUILDLEVELUPUI_165_0 + NextLevelMessage.needLevel + TextIndex.BUILDLEVELUPUI_165_1;	
				}else{
					mNeedLevel.text = "[E8CB69]" + TextIndex.BUILDLEVELUPUI_181_0 + "[-][05C92F]"  + NextLevelMessage.mainCityLevel + TextIndex.BUILDLEVELUPUI_165_1;
				}
			}else{
				// At max level, the current level's requirement is shown as met.
				mNeedLevel.text = "[E8CB69]" + TextIndex.BUILDLEVELUPUI_181_0 + "[-][05C92F]"  + curLevelMessage.mainCityLevel + TextIndex.BUILDLEVELUPUI_165_1;
			}
		}
	}

	void Update()
	{
		// The label refreshes every frame while the cooldown runs; once it reaches 0 the row is
		// hidden, and the activeSelf check avoids repeating that call.
		if (GameManager.sCreateBuildCD > 0) {
			mCDTime.text = TextIndex.BUILDLEVELUPUI_200_0 +  TimeTools.GetTime(GameManager.sCreateBuildCD) + "[-]";
		} else {
			if (mCDTimeObj.activeSelf) {
				mCDTimeObj.gameObject.SetActive (false);
			}
		}
		// Flag (4, 0) closes through OnClickClose, with its sound and MainUIData flags, while (1,
		// 0) just closes the panel; each flag is cleared after handling so it acts once.
		if (BuildLevelUpUIData.Instance ().CheckFlag (4, 0)) {
			OnClickClose(null);
			BuildLevelUpUIData.Instance ().ClearFlag (4, 0);

		}
		if (BuildLevelUpUIData.Instance ().CheckFlag (1, 0)) {
			UIManager.Instance().CloseUI(GAMEUI.UI_BUILD_LEVELUP_PANEL, false);
			BuildLevelUpUIData.Instance ().ClearFlag (1, 0);
		}
	}

	/// <summary>
	/// Answers the ConfirmationUI click subscribed in OnClickLevelUp. Id 91 sends proto 301 for the
	/// selected building, id 100 opens the cooldown panel, and any id removes the handler, so it
	/// answers only one dialog.
	/// </summary>
	private void HandleMessage(int id)
	{
		switch(id){
		case 91:
			MessageSendManager.Instance().SendProto301(BuildingListUI.sBuilding.mInstanceID);
			break;
		case 100:
			UIManager.Instance().ShowUI(GAMEUI.UI_BUILD_CD_PANEL, HidenUIType.NO);
			break;
		}
		ConfirmationUI.sConfirmationUI.clickEvent -= HandleMessage;
	}

	void OnClickLevelUp(GameObject obj)
	{
		AudioManager.Instance().PlayUIAudio("ButtonOK");
		// Subscribed before the checks so that a dialog shown below reports back. Branches that
		// show no dialog unsubscribe at once, so a later unrelated confirmation does not reach
		// this handler.
		ConfirmationUI.sConfirmationUI.clickEvent += HandleMessage;
		// An empty level-up message means there is no further level, and the max-level text is
		// shown instead.
		if( BuildingListUI.sBuilding.GetLevelUpMessage().Length > 0 ){
            // Checks run in order: hero level, then a running cooldown (which opens the cooldown
            // panel instead of a dialog), then resources via GetCanLevelUp, then
            // GetCreateBuilding. Proto 301 is sent straight away only when all of them pass.
            int needLevel = BuildingListUI.sBuilding.mBuildData.GetLevelUpRoleLevel(BuildingListUI.sBuilding.mCurLevel);
            if (needLevel > HeroData.s_heroData.m_Level)
            {
                ConfirmationUI.sConfirmationUI.Show(ConfirmationType.OK, TextIndex.BUILDINGMETHOD_339_0 + needLevel + TextIndex.BUILDINGMETHOD_339_1);
            }
            else if (GameManager.sCreateBuildCD > 0)
            {
               
                UIManager.Instance().ShowUI(GAMEUI.UI_BUILD_CD_PANEL, HidenUIType.NO);
                ConfirmationUI.sConfirmationUI.clickEvent -= HandleMessage;
            }
			else if( BuildingListUI.sBuilding.mBuildData.GetCanLevelUp(BuildingListUI.sBuilding.mCurLevel)){
                if (BuildingListUI.sBuilding.GetCreateBuilding())
                {
                    ConfirmationUI.sConfirmationUI.Show(ConfirmationType.OK, TextIndex.BUILDLEVELUPUI_246_0);
                }
                else
                {
                    MessageSendManager.Instance().SendProto301(BuildingListUI.sBuilding.mInstanceID);
                    ConfirmationUI.sConfirmationUI.clickEvent -= HandleMessage;
                }
            }
            else
            {
                // When GetCanLevelUp fails, the dialog shows GetLackString for the current level.
                ConfirmationUI.sConfirmationUI.Show(ConfirmationType.OK, BuildingListUI.sBuilding.mBuildData.GetLackString(BuildingListUI.sBuilding.mCurLevel));
            }
		}else{
			ConfirmationUI.sConfirmationUI.Show(ConfirmationType.OK, BuildingListUI.sBuilding.mBuildData.m_BuildName + TextIndex.BUILDINGMETHOD_357_0);
		}
	}

	void OnClickClose (GameObject obj)
	{
		AudioManager.Instance ().PlayUIAudio ("ButtonOK");
        // Sets (32, 0), then clears and sets (32, 1) on MainUIData, which leaves the same end
        // state as OnDisable.
        MainUIData.Instance().SetFlag(int.MinValue, 0);
		MainUIData.Instance().SetFlag(32, 0);
		MainUIData.Instance().ClearFlag (32, 1);
		MainUIData.Instance().SetFlag(32, 1);

		UIManager.Instance().CloseUI( GAMEUI.UI_BUILD_LEVELUP_PANEL, false);
	}

	void OnClickAddSpeed(GameObject obj)
	{
		AudioManager.Instance ().PlayUIAudio ("ButtonOK");
		UIManager.Instance().ShowUI(GAMEUI.UI_BUILD_CD_PANEL, HidenUIType.NO);
	}
	
}
