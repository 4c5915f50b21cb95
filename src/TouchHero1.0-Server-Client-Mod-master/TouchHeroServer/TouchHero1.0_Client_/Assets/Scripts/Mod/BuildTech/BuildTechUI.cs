/*
 * Drives the build-tech panel by polling bit flags on the BuildTechUIData singleton every frame.
 * OnEnable reads the current level of building 1078 into that singleton. It then either asks
 * ResManager to load one list item per tech definition or, when items already exist, passes each
 * static sTechList entry to UpdataData. Update moves loaded items into the grid, opens the info
 * panel, builds or hides the role list and raises a tech's level in sTechList. Each flag is
 * cleared after it is handled, and BuildTechInfoUI raises the flags 8 and 16 that this class
 * consumes.
 */
using System;
using System.Collections.Generic;
using common;
using UnityEngine;

public class BuildTechUI : MonoBehaviour
{
	/// <summary>
	/// Static, so it is shared by every instance. OnEnable pushes every entry into BuildTechUIData,
	/// and Update's flag-64 branch increments the techLevel of the entry whose techId matches the
	/// selected tech.
	/// </summary>
	public static List<BuildTechItem> sTechList;

	private UILabel mScienceValue;

	private UIGrid mGrid;

	private BuildTechInfoUI mInfoUI;

	private GameObject mRoleListObj;

	private UIGrid mRoleGrid;

	private UIScrollView mScrollView;

	private UIScrollView mScrollViewItem;

	/// <summary>
	/// Caches child widgets by path. A missing path makes FindChild return null, and the chained
	/// GetComponent then throws. BuildTechInfoUI is added at runtime rather than found, so its
	/// Awake waits until InfoPanel is active.
	/// </summary>
	private void Awake()
	{
		this.mGrid = base.transform.FindChild("ListPanel/Grid").GetComponent<UIGrid>();
		this.mScienceValue = base.transform.FindChild("Value").GetComponent<UILabel>();
		base.transform.FindChild("Close").gameObject.AddComponent<UIEventListener>().onClick = new UIEventListener.VoidDelegate(this.CloseUI);
		this.mInfoUI = base.transform.FindChild("InfoPanel").gameObject.AddComponent<BuildTechInfoUI>();
		this.mScrollViewItem = base.gameObject.transform.FindChild("ListPanel").GetComponent<UIScrollView>();
		// The Scroll drag area and the role panel's BG are bound to the scroll views that own each
		// grid, so dragging over them moves the right list.
		UIDragScrollView component = base.transform.FindChild("Scroll").GetComponent<UIDragScrollView>();
		component.scrollView = this.mGrid.gameObject.transform.parent.gameObject.GetComponent<UIScrollView>();
		this.mRoleListObj = base.transform.FindChild("RolePanel").gameObject;
		this.mRoleGrid = this.mRoleListObj.transform.FindChild("ListPanel/Grid").GetComponent<UIGrid>();
		this.mScrollView = this.mRoleGrid.gameObject.transform.parent.gameObject.GetComponent<UIScrollView>();
		this.mRoleListObj.transform.FindChild("BG").GetComponent<UIDragScrollView>().scrollView = this.mScrollView;
	}

	private void CloseUI(GameObject obj)
	{
		// After closing, bit 32 is set for both values of the second argument and bit 16 is
		// cleared for argument 1, reversing OnEnable's changes under argument 1.
		UIManager.Instance().CloseUI(GAMEUI.UI_BuildTech_Panel, false, false);
		MainUIData.Instance().SetFlag(32, 0);
		MainUIData.Instance().SetFlag(32, 1);
		MainUIData.Instance().ClearFlag(16, 1);
	}

	private void OnEnable()
	{
		// Runs on every activation and again from RefreshUI, so the science value is re-read each
		// time.
		BuildTechUIData.Instance().mCurBuildLevel = TouchManager.GetBuilding(1078).mCurLevel;
		// An empty item list means nothing has been loaded yet, so one item load is requested per
		// tech definition. Otherwise existing items are updated from sTechList, a step skipped
		// while that list is null.
		if (BuildTechUIData.Instance().mList == null || BuildTechUIData.Instance().mList.Count == 0)
		{
			Dictionary<short, BuildTechData> allBuildTechData = BuildDataManager.Instance().GetAllBuildTechData();
			List<short> list = new List<short>(allBuildTechData.Keys);
			for (int i = 0; i < list.Count; i++)
			{
				ResManager.Instance().LoadBuildTechItem(TextManager.GetUIDataPath("UI/UIData/UI_BuildTechItem"), allBuildTechData[list[i]]);
			}
		}
		else if (BuildTechUI.sTechList != null)
		{
			for (int j = 0; j < BuildTechUI.sTechList.Count; j++)
			{
				BuildTechUIData.Instance().UpdataData(BuildTechUI.sTechList[j]);
			}
		}
		this.mScienceValue.text = BuildTechUIData.Instance().mCurBuildLevel + string.Empty;
		MainUIData.Instance().SetFlag(64, 0);
		MainUIData.Instance().ClearFlag(32, 1);
		MainUIData.Instance().SetFlag(16, 1);
	}

	/// <summary>
	/// Each branch checks one bit and clears it after acting, so a request raised elsewhere is
	/// served once. Bits set together are handled in the order written.
	/// </summary>
	private void Update()
	{
		if (BuildTechUIData.Instance().CheckFlag(1, 0))
		{
			this.RefreshUI();
			BuildTechUIData.Instance().ClearFlag(1, 0);
		}
		if (BuildTechUIData.Instance().CheckFlag(4, 0))
		{
			this.mInfoUI.gameObject.SetActive(true);
			this.mInfoUI.SetData();
			BuildTechUIData.Instance().ClearFlag(4, 0);
		}
		if (BuildTechUIData.Instance().CheckFlag(8, 0))
		{
			this.InitRole();
			this.mRoleListObj.gameObject.SetActive(true);
			BuildTechUIData.Instance().ClearFlag(8, 0);
		}
		if (BuildTechUIData.Instance().CheckFlag(16, 0))
		{
			this.mRoleListObj.gameObject.SetActive(false);
			BuildTechUIData.Instance().ClearFlag(16, 0);
		}
		if (BuildTechUIData.Instance().CheckFlag(32, 0))
		{
			this.RefreshRoleUI();
			BuildTechUIData.Instance().ClearFlag(32, 0);
		}
		// Redraws the selected tech's info first, then adds one level to the matching sTechList
		// entry. Only the first match changes.
		if (BuildTechUIData.Instance().CheckFlag(64, 0))
		{
			this.mInfoUI.SetData();
			for (int i = 0; i < BuildTechUI.sTechList.Count; i++)
			{
				if (BuildTechUI.sTechList[i].techId == BuildTechUIData.Instance().mCurSelect.mData.ID)
				{
					BuildTechUI.sTechList[i].techLevel += 1;
					break;
				}
			}
			BuildTechUIData.Instance().ClearFlag(64, 0);
		}
	}

	/// <summary>
	/// Shows one role item per entry of the selected tech's RoleType, reusing pooled GameObjects
	/// where it can. RoleType must hold at least one entry, because its last element is read.
	/// </summary>
	private void InitRole()
	{
		short[] roleType = BuildTechUIData.Instance().mCurSelect.mData.RoleType;
		if (BuildTechUIData.Instance().mRoleList == null || BuildTechUIData.Instance().mRoleList.Count == 0)
		{
			BuildTechUIData.Instance().mEndRole = roleType[roleType.Length - 1];
			for (int i = 0; i < roleType.Length; i++)
			{
				ResManager.Instance().LoadBuildTechRoleItem(TextManager.GetUIDataPath("UI/UIData/UI_BuildTechRoleItem"), roleType[i]);
			}
		}
		else
		{
			// For example, 3 role types with 5 pooled items reinitialise items 0 to 2 and hide 3
			// and 4. With 6 role types, item 5 is loaded and flag becomes true.
			bool flag = false;
			List<GameObject> mRoleList = BuildTechUIData.Instance().mRoleList;
			for (int j = 0; j < roleType.Length; j++)
			{
				if (j >= mRoleList.Count)
				{
					ResManager.Instance().LoadBuildTechRoleItem(TextManager.GetUIDataPath("UI/UIData/UI_BuildTechRoleItem"), roleType[j]);
					BuildTechUIData.Instance().mEndRole = roleType[roleType.Length - 1];
					flag = true;
				}
				else
				{
					mRoleList[j].GetComponent<BuildTechRoleItem>().InitItem((int)roleType[j]);
					mRoleList[j].gameObject.SetActive(true);
				}
			}
			for (int k = roleType.Length; k < mRoleList.Count; k++)
			{
				mRoleList[k].gameObject.SetActive(false);
			}
			// Repositions here only when every slot was reused. When new loads were requested, the
			// grid is left as it is.
			if (!flag)
			{
				this.mRoleGrid.repositionNow = true;
				this.mScrollView.InvalidateBounds();
				this.mScrollView.ResetPosition();
			}
		}
	}

	/// <summary>
	/// Places every loaded role item under the role grid with unit scale and zero position, then
	/// lets the grid lay them out and resets the scroll view.
	/// </summary>
	private void RefreshRoleUI()
	{
		List<GameObject> mRoleList = BuildTechUIData.Instance().mRoleList;
		for (int i = 0; i < mRoleList.Count; i++)
		{
			mRoleList[i].gameObject.transform.parent = this.mRoleGrid.gameObject.transform;
			mRoleList[i].gameObject.transform.localScale = Vector3.one;
			mRoleList[i].gameObject.transform.localPosition = Vector3.zero;
			mRoleList[i].gameObject.SetActive(true);
		}
		this.mRoleGrid.repositionNow = true;
		this.mScrollView.InvalidateBounds();
		this.mScrollView.ResetPosition();
	}

	private void RefreshUI()
	{
		List<BuildTechItemUI> mList = BuildTechUIData.Instance().mList;
		for (int i = 0; i < mList.Count; i++)
		{
			mList[i].gameObject.transform.parent = this.mGrid.gameObject.transform;
			// Names each row from its ID by integer addition: ID 5 gives "1005".
			mList[i].gameObject.name = 1000 + mList[i].mData.ID + string.Empty;
			mList[i].gameObject.transform.localScale = Vector3.one;
			mList[i].gameObject.transform.localPosition = Vector3.zero;
			mList[i].gameObject.SetActive(true);
		}
		// Re-runs OnEnable so the science value and, now that the list is non-empty, the sTechList
		// updates are applied to the placed items.
		this.OnEnable();
		this.mGrid.repositionNow = true;
		this.mScrollViewItem.InvalidateBounds();
		this.mScrollViewItem.ResetPosition();
	}
}
