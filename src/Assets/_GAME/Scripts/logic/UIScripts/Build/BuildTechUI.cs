/*
 * Builds and tracks the tech items of a building panel. BuildTechUIData is a lazily created shared
 * object. Each loaded item object goes to NotifyBuildTechItemLoad, which attaches a
 * BuildTechItemUI, initialises and hides it, and sets flag (1, 0) once the count reaches the
 * number of tech entries. Role items are handled the same way and set flag (32, 0). Server updates
 * reach the matching item through UpdataData, and clicking an item makes it the single current
 * selection and sets flag (4, 0).
 */
using UnityEngine;
using System.Collections.Generic;
using common;

public class BuildTechItemUI : MonoBehaviour {
	
	UISprite mIcon;
	UISprite mBG;
	UILabel mName;
	UILabel mLevel;
	GameObject mGreyPanel;

	public BuildTechData mData;
	int CurLevel = 1;
	
	void Awake()
	{
		mIcon = transform.FindChild("Icon").GetComponent<UISprite>();
		mBG = transform.FindChild("BG").GetComponent<UISprite>();
		mName = transform.FindChild("Name").GetComponent<UILabel>();
		mLevel = transform.FindChild("Level").GetComponent<UILabel>();
		// GetComponentInChildren also searches this object itself and returns the first active
		// UIPanel; that panel is hidden here until Init decides whether the item is locked.
		mGreyPanel = GetComponentInChildren<UIPanel>().gameObject;
		mGreyPanel.gameObject.SetActive (false);
	}
	
	public void Init(BuildTechData data)
	{
		mData = data;
		mName.text = data.Name;
		mIcon.spriteName = data.ResID + string.Empty;

		// Unlocked items keep their icon and background under the item itself. Locked ones are
		// reparented under the grey panel so they show with it, and the label names the building
		// level required.
		if ( BuildTechUIData.Instance().mCurBuildLevel >= data.OpenNeedLevel) {
			mGreyPanel.gameObject.SetActive (false);
			mLevel.text = "[FFA100]" + "Lv.1";
			mIcon.transform.parent = transform;
			mBG.transform.parent = transform;
		} else {

			mGreyPanel.gameObject.SetActive (true);
			mLevel.text = "[808080]"+TextIndex.STUDY_BUILD+"[FF0000]"+data.OpenNeedLevel +"[808080]";
			mIcon.transform.parent = mGreyPanel.gameObject.transform;
			mBG.transform.parent = mGreyPanel.gameObject.transform;
		}
	}

	/// <summary>
	/// The setter reads mData.MaxLevel, so Init must have run first; at the max level the label
	/// shows the max text instead of a number.
	/// </summary>
	public int mCurLevel{
		set{
			CurLevel = value;
			if( mLevel != null){
				if( CurLevel == mData.MaxLevel ){
					mLevel.text = "[00FF00]" +  TextIndex.STUDY_MAX;
				}else{
					mLevel.text = "[FFA100]" + "Lv." + CurLevel;
				}
			}
		}
        get
        {
            return CurLevel;
        }
	}

	public void UpdateData(common.BuildTechItem data)
	{
		if ( BuildTechUIData.Instance().mCurBuildLevel >= mData.OpenNeedLevel) {
			mGreyPanel.gameObject.SetActive (false);
			mIcon.transform.parent = transform;
			mBG.transform.parent = transform;
		} else {

			mGreyPanel.gameObject.SetActive (true);
		}
		// The mCurLevel setter on the next line then replaces this text with its coloured form or
		// with the max text.
		mLevel.text = "Lv." + data.techLevel;
		mCurLevel = data.techLevel;
	}


	void OnClick()
	{
		// Keeps a single selection: the previous item is unselected before this one is stored and
		// selected.
		if(BuildTechUIData.Instance().mCurSelect!=null)
		{
			BuildTechUIData.Instance().mCurSelect.UnSelect();
		}
		BuildTechUIData.Instance().mCurSelect = this;
		Select();
		BuildTechUIData.Instance().SetFlag(4, 0);
	}

	public void UnSelect()
	{
	}

	public void Select()
	{
	}
}
public partial class BuildTechUIData : Flagable
{
	static BuildTechUIData _instance = null;
	
	public List<BuildTechItemUI> mList;

	public List<GameObject> mRoleList;

	public BuildTechItemUI mCurSelect;

	public int mCurCount;

	/// <summary>
	/// Starts at 5 until something assigns it; Init and UpdateData compare it with each item's
	/// OpenNeedLevel.
	/// </summary>
	public int mCurBuildLevel = 5;

	/// <summary>
	/// -1 means the total has not been read yet; NotifyBuildTechItemLoad fills it on the first
	/// load.
	/// </summary>
	public int mMaxCount = -1;
	
	public int mEndRole = -1;
	
	public static BuildTechUIData Instance()
	{
		if (_instance == null) 
		{
			_instance = new BuildTechUIData();
			if (_instance == null) 
			{
				Debug.LogError("Failed to create the instance of " + typeof(BuildTechUIData) + " as singleton!");
			}
		}
		
		return _instance;
	}
	
	public void NotifyBuildTechItemLoad(GameObject obj, BuildTechData data)
	{
		BuildTechItemUI tempUI = obj.AddComponent<BuildTechItemUI>();
		tempUI.Init(data);
		if(mList == null)
		{
			mList = new List<BuildTechItemUI>();
		}
		mList.Add(tempUI);
		mCurCount++;
		// The total is read only once, so with 12 tech entries the flag is set on the 12th load.
		// The flag fires only on equality, so any loads past the total do not set it again.
		if( mMaxCount == -1){
			mMaxCount = BuildDataManager.Instance().GetAllBuildTechData().Count;
		}
		if( mCurCount == mMaxCount){
			SetFlag(1, 0);
		}
		tempUI.gameObject.SetActive(false);
	}

	public void NotifyBuildTechRoleItemLoad(GameObject obj, int id){
		obj.AddComponent<BuildTechRoleItem>().InitItem(id);
		if (mRoleList == null) {
			mRoleList = new List<GameObject> ();
		}
		mRoleList.Add (obj);

		// While mEndRole is still -1, no id matches and the flag is never set.
		if (mEndRole == id) {
			SetFlag (32, 0);
		} 
		obj.gameObject.SetActive (false);
	}

	public void UpdataData(common.BuildTechItem data){
		// mList exists only after at least one NotifyBuildTechItemLoad call; only the first item
		// with a matching ID is updated.
		for (int i = 0; i < mList.Count; i++) {
			if (mList[i].mData.ID == data.techId){
				mList[i].UpdateData(data);
				break;
			}
		}

	}


}
