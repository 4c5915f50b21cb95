/*
 * Drives the friend screen. Awake finds child objects by path and attaches click handlers.
 * OnEnable selects the first tag, resets to page 1 and sends requests. Update polls FriendUIData
 * flags and handles at most one per frame. InitPanel sets the bottom bar and labels for the
 * current tag, then calls InitList, which reuses FriendUIData's pooled FriendItems and asks
 * ResManager to load more when the pool is short. Loaded items come back through
 * FriendUIData.NotifyFriendItemModelLoaded, which raises RefreshList for Update to lay them out.
 */
using UnityEngine;
using System.Collections.Generic;

public class FriendUI : MonoBehaviour {

	// QianMing Part
	private GameObject mQianMingObj = null;
	private UILabel mQianMingLabel = null;
	private UILabel mFriendCountLabel =  null;
	
	// ListPanel
	private UIScrollView mScrollView = null;
	
	// Find Part
	private GameObject mFindObj = null;
	private UIInput mFindInput = null;
	
	// Role Panel
	private GameObject mRolePanel = null;
	
	// Arrow Part
	private GameObject mFriendListTagLeftArrow = null;
	private GameObject mFriendListTagRightArrow = null;
	private GameObject mFriendApplyTagLeftArrow = null;
	private GameObject mFriendApplyTagRightArrow = null;
	private UILabel mFriendListPageLabel = null;
	private UILabel mFriendApplyPageLabel = null;
	
	private UILabel mMyIDLabel = null;
	// Bottom Part
	private UILabel mApplyCountLabel = null;
	
	private GameObject mRedPoint = null;

	private GameObject BottomTag1 = null;
	private GameObject BottomTag2 = null;
	private GameObject BottomTag3 = null;
	
	private FriendTagType mFristTag =  null;
	
	// QianMing Panel
	private QianMingPanel mQianMingPanel= null;
	
	// Scroll
	private UITable mTable = null;
	
	private UILabel mNoHero = null;
	
	// Facebook Button
	private GameObject ButtonFaceBook = null;
	/// <summary>
	/// Each path below must exist under this object, because every lookup result is dereferenced at
	/// once.
	/// </summary>
	void Awake()
	{
		// QianMing scroll
		mQianMingObj = transform.FindChild("QianMing").gameObject;
		mQianMingLabel = mQianMingObj.transform.FindChild("Info").GetComponent<UILabel>();

		GameObject qianming = mQianMingObj.transform.FindChild("Change").gameObject;
		UIEventListener qianmingListener = qianming.AddComponent<UIEventListener>();
		qianmingListener.onClick = OnClickChangeQianMing;
		
		// 4 Tag
		GameObject Tag1 =  transform.FindChild("Tag/ButtonTagFriend").gameObject;
		// Kept in a field because OnEnable selects this tag every time the screen opens.
		mFristTag = Tag1.AddComponent<FriendTagType>();
		mFristTag.mType = FriendTag.FriendList;
		
		GameObject Tag2 =  transform.FindChild("Tag/ButtonTagAddFriend").gameObject;
		FriendTagType temp = Tag2.AddComponent<FriendTagType>();
		temp.mType = FriendTag.AddFriend;
		
		GameObject Tag3 =  transform.FindChild("Tag/ButtonTagApplyFriend").gameObject;
		FriendTagType temp1 = Tag3.AddComponent<FriendTagType>();
		temp1.mType = FriendTag.ApplyFreind;
		// Shown or hidden in OnEnable from FriendUIData.mShowRedPoint.
		mRedPoint = transform.FindChild("Tag/ButtonTagApplyFriend/RedPoint").gameObject;
		
		GameObject Tag4 =  transform.FindChild("Tag/ButtonTagBlack").gameObject;
		FriendTagType temp2 = Tag4.AddComponent<FriendTagType>();
		temp2.mType = FriendTag.FriendBlack;
		
		// Friend Count
		mFriendCountLabel = transform.FindChild("Number").GetComponent<UILabel>();
		
		// Scroll
		GameObject ScrollView =  transform.FindChild("ListPanel").gameObject;
		mScrollView = ScrollView.GetComponent<UIScrollView>();
		// Loaded items are parented to this table in Update, and the table lays them out with
		// Reposition.
		mTable = mScrollView.gameObject.GetComponentInChildren<UITable>();
		
		// Bottom Tag1
		BottomTag1 = transform.FindChild("Bottom/BottomTag1").gameObject;
		mFriendListTagLeftArrow = BottomTag1.transform.FindChild("Left").gameObject;
		UIEventListener tag1LeftListener = mFriendListTagLeftArrow.AddComponent<UIEventListener>();
		tag1LeftListener.onClick = OnClickFriendLeft;

		mFriendListTagRightArrow = BottomTag1.transform.FindChild("Right").gameObject;
		UIEventListener tag1RightListener = mFriendListTagRightArrow.AddComponent<UIEventListener>();
		tag1RightListener.onClick = OnClickFriendRight;

		mFriendListPageLabel = BottomTag1.transform.FindChild("Page").GetComponent<UILabel>();

		GameObject shuaxin = BottomTag1.transform.FindChild("ButtonShuaXin").gameObject;
		UIEventListener shuaxinListener = shuaxin.AddComponent<UIEventListener>();
		shuaxinListener.onClick = OnClickShuaXin;

		GameObject zengsong = BottomTag1.transform.FindChild("ButtonZengSong").gameObject;
		UIEventListener zengsongListener = zengsong.AddComponent<UIEventListener>();
		zengsongListener.onClick = OnClickZengSong;

		GameObject lingque = BottomTag1.transform.FindChild("ButtonLingQue").gameObject;
		UIEventListener lingqueListener = lingque.AddComponent<UIEventListener>();
		lingqueListener.onClick = OnClickLingQue;

		
		// Bottom Tag2
		BottomTag2 = transform.FindChild("Bottom/BottomTag2").gameObject;
		mMyIDLabel = BottomTag2.transform.FindChild("ID").GetComponent<UILabel>();

		GameObject shenqing = BottomTag2.transform.FindChild("ButtonShenQing").gameObject;
		UIEventListener shenqingListener = shenqing.AddComponent<UIEventListener>();
		shenqingListener.onClick = OnClickShenQind;
		
		GameObject genghuan = BottomTag2.transform.FindChild("ButtonGengHuan").gameObject;
		UIEventListener genghuanListener = genghuan.AddComponent<UIEventListener>();
		genghuanListener.onClick = OnClickGengHuan;
		
		// Facebook Button
		ButtonFaceBook = BottomTag2.transform.FindChild("ButtonFaceBook").gameObject;
		UIEventListener faceBookListener = ButtonFaceBook.AddComponent<UIEventListener>();
		faceBookListener.onClick = OnClickFaceBook;
		ButtonFaceBook.SetActive(true);
		
		// Bottom Tag3
		BottomTag3 = transform.FindChild("Bottom/BottomTag3").gameObject;
		mFriendApplyTagLeftArrow = BottomTag3.transform.FindChild("Left").gameObject;
		UIEventListener tag3LeftListener = mFriendApplyTagLeftArrow.AddComponent<UIEventListener>();
		tag3LeftListener.onClick = OnClickFriendApplyLeft;
		
		mFriendApplyTagRightArrow = BottomTag3.transform.FindChild("Right").gameObject;
		UIEventListener tag3RightListener = mFriendApplyTagRightArrow.AddComponent<UIEventListener>();
		tag3RightListener.onClick = OnClickFriendApplyRight;
		
		mFriendApplyPageLabel = BottomTag3.transform.FindChild("Page").GetComponent<UILabel>();
		
		mApplyCountLabel = BottomTag3.transform.FindChild("Value").GetComponent<UILabel>();

		
		GameObject buttonAgree = BottomTag3.transform.FindChild("ButtonTongYi").gameObject;
		UIEventListener buttonAgreeListener = buttonAgree.AddComponent<UIEventListener>();
		buttonAgreeListener.onClick = OnClickAgree;
		
		GameObject buttonRefuse = BottomTag3.transform.FindChild("ButtonJuJue").gameObject;
		UIEventListener buttonRefuseListener = buttonRefuse.AddComponent<UIEventListener>();
		buttonRefuseListener.onClick = OnClickRefuse;
		
		// Find
		mFindObj = transform.FindChild("Find").gameObject;
		mFindInput = mFindObj.transform.FindChild("Input").GetComponent<UIInput>();
		GameObject inputSearch = mFindObj.transform.FindChild("FindButton").gameObject;
		UIEventListener inputSearchListener = inputSearch.AddComponent<UIEventListener>();
		inputSearchListener.onClick = OnClickFind;
		
		// QianMingPanel
		mQianMingPanel = transform.FindChild("QianMingPanel").gameObject.AddComponent<QianMingPanel>();

		// RolePanel
		mRolePanel =  transform.FindChild("RolePanel").gameObject.AddComponent<FriendInfoPanel>().gameObject;
		
		// Close
		GameObject buttonClose =  transform.FindChild("Close/Sprite").gameObject;
		UIEventListener buttonCloseListener = buttonClose.AddComponent<UIEventListener>();
		buttonCloseListener.onClick = OnClickClose;
		
		mNoHero = transform.FindChild("NoHero").GetComponent<UILabel>();
		// Hidden until InitList finds the list data empty.
		mNoHero.gameObject.SetActive(false);

		// Lets drags on the "Scroll" object move the list's scroll view.
		transform.FindChild("Scroll").GetComponent<UIDragScrollView>().scrollView = mScrollView;
	}
	
	void OnEnable()
	{
		// The previously selected tag is stored in FriendUIData and outlives this component being
		// disabled, so it is unselected before the first tag is selected.
		if(FriendUIData.Instance ().mCurTag != null)
		{
			FriendUIData.Instance().mCurTag.UnSelect();
		}
		mFristTag.Select();
		// The page is reset before SendProto221 so that the request asks for page 1.
		FriendUIData.Instance().mCurPage = 1;
		
		MessageSendManager.Instance ().SendProto220();
		MessageSendManager.Instance().SendProto221(FriendUIData.Instance().mCurPage);
		
		MessageSendManager.Instance ().SendProto234();
		
		if(FriendUIData.Instance().mShowRedPoint)
		{
			mRedPoint.gameObject.SetActive(true);
		}
		else
		{
			mRedPoint.gameObject.SetActive(false);
		}

		mRolePanel.gameObject.SetActive(false);
	}
	
	/// <summary>
	/// Needs FriendUIData.mCurTag to be set. The FriendBlack tag matches no case, so the bottom
	/// bars keep their previous state, but InitList still runs.
	/// </summary>
	void InitPanel()
	{
		mFriendCountLabel.text = FriendUIData.Instance().mCurFriends + "/" + FriendUIData.Instance().mMaxFriends;
		
		switch(FriendUIData.Instance().mCurTag.mType)
		{
		case FriendTag.FriendList:
			BottomTag1.gameObject.SetActive(true);
			BottomTag2.gameObject.SetActive (false);
			BottomTag3.gameObject.SetActive(false);
			
			mFindObj.gameObject.SetActive(false);

			// An empty or null signature falls back to the default text.
			if(FriendUIData.Instance().mSignature == null || FriendUIData.Instance().mSignature.Length == 0)
			{
				mQianMingLabel.text = TextIndex.SignDefault;
			}
			else
			{
				mQianMingLabel.text = FriendUIData.Instance().mSignature;
			}
			mQianMingObj.gameObject.SetActive(true);
		
			if(FriendUIData.Instance().mCurFriends == 0)
			{
				mFriendListPageLabel.text = "0/0";
			}
			else
			{
				// Page count is the ceiling of mCurFriends / 10: 23 friends gives 23 / 10 + 1 = 3,
				// shown as "1/3"; 20 friends gives exactly "1/2".
				mFriendListPageLabel.text = FriendUIData.Instance().mCurPage + "/" + ((FriendUIData.Instance().mCurFriends%10 != 0 )? FriendUIData.Instance().mCurFriends / 10 + 1 : FriendUIData.Instance().mCurFriends / 10);
			}
			break;
		case FriendTag.AddFriend:
			BottomTag1.gameObject.SetActive(false);
			BottomTag2.gameObject.SetActive (true);
			BottomTag3.gameObject.SetActive(false);
			
			mQianMingObj.gameObject.SetActive(false);
			mFindObj.gameObject.SetActive(true);
			
			mMyIDLabel.text = HeroData.s_heroData.m_RoleID + string.Empty;
			break;
		case FriendTag.ApplyFreind:
			BottomTag1.gameObject.SetActive(false);
			BottomTag2.gameObject.SetActive (false);
			BottomTag3.gameObject.SetActive(true);
			
			mFindObj.gameObject.SetActive(false);
			mQianMingObj.gameObject.SetActive(false);
			
			if(FriendUIData.Instance().mListData.Count == 0)
			{
				mFriendApplyPageLabel.text = "0/0";
			}
			else
			{
				int totalPage = 0;
				// Pages come from the local list: 10 entries give 1 page, 25 give 25 / 10 + 1 = 3,
				// and 30 give 3.
				if(FriendUIData.Instance().mListData.Count <= 10)
				{
					totalPage = 1;
				}
				else
				{
					if(FriendUIData.Instance().mListData.Count%10 != 0)
					{
						totalPage = FriendUIData.Instance().mListData.Count/10 + 1;
					}
					else
					{
						totalPage = FriendUIData.Instance().mListData.Count/10;
					}
				}
				
				mFriendApplyPageLabel.text = FriendUIData.Instance().mCurPage + "/" + totalPage;
			}
			
			// The count is shown against a fixed 20.
			mApplyCountLabel.text = FriendUIData.Instance().mListData.Count + "/20";
			break;
		}
		
		InitList();
	}
	
	/// <summary>
	/// Empty pool: requests item loads, and the items arrive later through
	/// NotifyFriendItemModelLoaded. Non-empty pool: rebinds existing items to data, loads any that
	/// are missing and hides the rest.
	/// </summary>
	void InitList()
	{
		List<FriendItem> mListItem = FriendUIData.Instance().mListItem;
		List<social.SocialFriendItem> mListData = FriendUIData.Instance().mListData;
		
		mScrollView.ResetPosition();

		if(mListItem.Count == 0)
		{
			for(int i=0;i < mListData.Count;i++)
			{
				// On the FriendList and ApplyFreind tabs only the first 10 entries are requested;
				// the other tabs request every entry.
				if(i >= 10&&  (FriendUIData.Instance().mCurTag.mType == FriendTag.ApplyFreind || FriendUIData.Instance().mCurTag.mType == FriendTag.FriendList))
				{
					break;
				}
				
				ResManager.Instance().LoadFriendItem(TextManager.GetUIDataPath("UI/UIData/UI_FriendItem"), mListData[i]);
			}
		}
		else
		{
			// Stays true only when no new load was requested. While loads are pending, laying out
			// the table is left to the RefreshList handler.
			bool position = true;
			if(FriendUIData.Instance().mCurTag.mType == FriendTag.FriendList)
			{
				// Always binds entries 0 to 9 of mListData whatever mCurPage is; paging on this
				// tab replaces the data through SendProto221.
				int mCount = 0;
				for(int i = 0;i < 10;i++)
				{
					// No More Data
					if(i >= mListData.Count)
					{
						break;
					}
					
					if(i >= mListItem.Count)
					{
						ResManager.Instance().LoadFriendItem(TextManager.GetUIDataPath("UI/UIData/UI_FriendItem"), mListData[i]);
						position = false;
					}
					else
					{
						mListItem[i].Init(mListData[i]);
						mListItem[i].gameObject.SetActive(true);
						mCount++;
					}
				}
				
				// mCount counts only the rebound items, so every pooled item past them is hidden.
				for(int i = mCount; i < mListItem.Count; i++)
				{
					mListItem[i].gameObject.SetActive(false);
				}
			}
			else if(FriendUIData.Instance().mCurTag.mType == FriendTag.ApplyFreind)
			{
				// The apply tab pages locally: page 3 gives startIndex 20 and entries 20 to 29.
				int startIndex = (FriendUIData.Instance().mCurPage  - 1) * 10;
				int mCount = 0;
				
				for(int i = startIndex;i < startIndex + 10;i++)
				{
					// No More Data
					if(i >= mListData.Count)
					{
						break;
					}
					
					// startIndex is a multiple of 10, so the slot is i - startIndex, running 0 to
					// 9; for example i = 23 on page 3 uses slot 3.
					if((startIndex%10)+ i - startIndex >= mListItem.Count)
					{
						ResManager.Instance().LoadFriendItem(TextManager.GetUIDataPath("UI/UIData/UI_FriendItem"), mListData[i]);
						position = false;
					}
					else
					{
						mListItem[(startIndex%10)+ i - startIndex].Init(mListData[i]);
						mListItem[(startIndex%10)+ i - startIndex].gameObject.SetActive(true);
						mCount++;
					}
				}
				
				for(int i = mCount; i < mListItem.Count; i++)
				{
					mListItem[i].gameObject.SetActive(false);
				}
			}
			else
			{
				// Other tabs bind every entry, so the pool grows to match the data count.
				for(int i = 0;i < mListData.Count;i++)
				{
					if(i >= mListItem.Count)
					{
						ResManager.Instance().LoadFriendItem(TextManager.GetUIDataPath("UI/UIData/UI_FriendItem"), mListData[i]);
						position = false;
					}
					else
					{
						mListItem[i].Init(mListData[i]);
						mListItem[i].gameObject.SetActive(true);
					}
				}
				
				for(int i = mListData.Count; i < mListItem.Count; i++)
				{
					mListItem[i].gameObject.SetActive(false);
				}
			}
			
			if(position)
			{
				mTable.Reposition();
			}
		}

		// Picks the empty-list message by tag; FriendBlack has no case and keeps the label's
		// previous text.
		if(mListData == null ||mListData.Count == 0)
		{
			switch(FriendUIData.Instance().mCurTag.mType)
			{
			case FriendTag.FriendList:
					mNoHero.text = TextIndex.NoFriendTitle;
					break;
			case FriendTag.ApplyFreind:
					mNoHero.text = TextIndex.NoAddFriendTitle;
					break;
			case FriendTag.AddFriend:
					mNoHero.text = TextIndex.NoRecommendFriendTitle;
					break;
			}
			mNoHero.gameObject.SetActive(true);
		}
		else
		{
			mNoHero.gameObject.SetActive(false);
		}

	}
	
	// Handle Flag
	void Update () {
		
		// The else-if chain handles one flag per frame in this order; any other set flags wait for
		// later frames.
		if(FriendUIData.Instance().CheckFlag(FriendUIDataFlag.RefreshList))
		{
			mScrollView.ResetPosition();
			
			List<FriendItem> mListItem = FriendUIData.Instance().mListItem;
			for(int i = 0;i < mListItem.Count;i++)
			{
				// New items are moved under the table at unit scale. Their positions are
				// placeholders until Reposition lays them out.
				mListItem[i].transform.parent = mTable.transform;
				mListItem[i].gameObject.transform.localScale = Vector3.one;
				mListItem[i].gameObject.transform.localPosition = Vector3.one;
				// Activates every pooled item, including those InitList hid.
				mListItem[i].gameObject.SetActive(true);
			}
			
			mTable.Reposition();
			FriendUIData.Instance().ClearFlag(FriendUIDataFlag.RefreshList);
		}
		
		else if(FriendUIData.Instance().CheckFlag(FriendUIDataFlag.InitList))
		{
			// Rebuilds the whole panel for the current tag.
			InitPanel();
			FriendUIData.Instance().ClearFlag(FriendUIDataFlag.InitList);
		}
		
		// Refrsh Recieve Item
		else if(FriendUIData.Instance().CheckFlag(FriendUIDataFlag.RefreshReceiveItem))
		{
			// RefreshItem type codes: 0 is receive, 1 is give and 2 is apply. The plural flags
			// pass all = true.
			RefreshItem(0);
			FriendUIData.Instance().ClearFlag(FriendUIDataFlag.RefreshReceiveItem);
		}
		
		else if(FriendUIData.Instance().CheckFlag(FriendUIDataFlag.RefreshReceiveItems))
		{
			RefreshItem(0, true);
			FriendUIData.Instance().ClearFlag(FriendUIDataFlag.RefreshReceiveItems);
		}
		
		// Refrsh Send Item
		else if(FriendUIData.Instance().CheckFlag(FriendUIDataFlag.RefreshGiveItem))
		{
			RefreshItem(1);
			FriendUIData.Instance().ClearFlag(FriendUIDataFlag.RefreshGiveItem);
		}
		
		else if(FriendUIData.Instance().CheckFlag(FriendUIDataFlag.RefreshGiveItems))
		{
			RefreshItem(1, true);
			FriendUIData.Instance().ClearFlag(FriendUIDataFlag.RefreshGiveItems);
		}
		
		// Refrsh Agree Item
		else if(FriendUIData.Instance().CheckFlag(FriendUIDataFlag.RefreshShenQingItem))
		{
			RefreshItem(2);
			FriendUIData.Instance().ClearFlag(FriendUIDataFlag.RefreshShenQingItem);
		}
		
		else if(FriendUIData.Instance().CheckFlag(FriendUIDataFlag.RefreshShenQingItems))
		{
			RefreshItem(2, true);
			FriendUIData.Instance().ClearFlag(FriendUIDataFlag.RefreshShenQingItems);
		}
		
		else if(FriendUIData.Instance().CheckFlag(FriendUIDataFlag.CloseRolePanel))
		{
			mRolePanel.gameObject.SetActive(false);
			FriendUIData.Instance().ClearFlag(FriendUIDataFlag.CloseRolePanel);
		}
		
		else if(FriendUIData.Instance().CheckFlag(FriendUIDataFlag.OpenRolePanel))
		{
			mRolePanel.gameObject.SetActive(true);
			FriendUIData.Instance().ClearFlag(FriendUIDataFlag.OpenRolePanel);
		}

		else if(FriendUIData.Instance().CheckFlag(FriendUIDataFlag.RefreshFriendCount))
		{
			// Uses the same ceiling page formula as InitPanel, but only updates the page label on
			// the FriendList tab.
			mFriendCountLabel.text = FriendUIData.Instance().mCurFriends + "/" + FriendUIData.Instance().mMaxFriends;
			if(FriendUIData.Instance().mCurTag.mType == FriendTag.FriendList)
			{
				if(FriendUIData.Instance().mCurFriends == 0)
				{
					mFriendListPageLabel.text = "0/0";
				}
				else
				{
					mFriendListPageLabel.text = FriendUIData.Instance().mCurPage + "/" + ((FriendUIData.Instance().mCurFriends%10 != 0 )? FriendUIData.Instance().mCurFriends / 10 + 1 : FriendUIData.Instance().mCurFriends / 10);
				}
			}
			FriendUIData.Instance().ClearFlag(FriendUIDataFlag.RefreshFriendCount);
		}
		else if(FriendUIData.Instance().CheckFlag(FriendUIDataFlag.ChangeQianMing))
		{
			mQianMingLabel.text = FriendUIData.Instance().mNewQianMing;
			// Copied into mSignature so that a later InitPanel shows the new text instead of the
			// default.
			FriendUIData.Instance().mSignature = FriendUIData.Instance().mNewQianMing;
			
			mQianMingPanel.gameObject.SetActive(false);
			
			FriendUIData.Instance().ClearFlag(FriendUIDataFlag.ChangeQianMing);
		}
	}
	
	/// <summary>
	/// Type 0 zeroes the item's receive field and calls Receive, type 1 zeroes give and calls Give,
	/// and type 2 calls Apply. With all = true every pooled item is updated, hidden ones included.
	/// Otherwise only the first item whose roleId matches the selected item is updated.
	/// </summary>
	void RefreshItem(int type, bool all = false)
	{
		List<FriendItem> mListItem = FriendUIData.Instance().mListItem;
		if(all)
		{
			for(int i = 0;i < mListItem.Count; i++)
			{
				if(type == 0)
				{
					mListItem[i].mData.receive = 0;
					mListItem[i].Receive();
				}
				else if(type == 1)
				{
					mListItem[i].mData.give = 0;
					mListItem[i].Give();
				}
				else if(type == 2)
				{
					mListItem[i].Apply();
				}
			}
		}
		else
		{
			if(FriendUIData.Instance().mCurSelectItem == null)
			{
				// Does nothing when no item is selected.
				return;
			}
			int id = FriendUIData.Instance().mCurSelectItem.mData.roleId;
			for(int i = 0;i < mListItem.Count; i++)
			{
				if(mListItem[i].mData.roleId == id)
				{
					if(type == 0)
					{
						mListItem[i].mData.receive = 0;
						mListItem[i].Receive();
					}
					else if(type == 1)
					{
						mListItem[i].mData.give = 0;
						mListItem[i].Give();
					}
					else if(type == 2)
					{
						mListItem[i].Apply();
					}
					break;
				}
			}
		}
	}
	
	void OnClickClose(GameObject obj)
	{
		UIManager.Instance().CloseUI(GAMEUI.UI_Friend);
	}
	
	void OnClickFind (GameObject obj)
	{
		AudioManager.Instance().PlayUIAudio("ButtonOK");
		
		// Ignores empty input. A search matching the player's own ID or name shows a pop message
		// and sends nothing.
		if(mFindInput.value.Length > 0)
		{
			if(mFindInput.value.Equals( HeroData.s_heroData.m_RoleID + string.Empty) ||
			   mFindInput.value.Equals( HeroData.s_heroData.m_RoleName))
			{
				PopMsgData.Instance().ShowPopMsg(TextIndex.NotFindSelf);
				return;
			}
			
			MessageSendManager.Instance ().SendProto229(mFindInput.value);
		}
	}
	
	void OnClickAgree (GameObject obj)
	{
		AudioManager.Instance().PlayUIAudio("ButtonOK");
	
		// Collects the roleId of every entry in mListData, not just the visible page; sends
		// nothing when there are none.
		FriendUIData.Instance().mIDList.Clear();
		List<social.SocialFriendItem> mListData = FriendUIData.Instance().mListData;
		for(int i = 0; i < mListData.Count;i++)
		{
			FriendUIData.Instance().mIDList.Add(mListData[i].roleId);
		}
		if(FriendUIData.Instance().mIDList.Count == 0)
		{
			return;
		}
		MessageSendManager.Instance ().SendProto230(FriendUIData.Instance().mIDList);
	}
	
	void OnClickRefuse (GameObject obj)
	{
		AudioManager.Instance().PlayUIAudio("ButtonOK");
		
		// Builds the ID list the same way as OnClickAgree, but sends it with SendProto231.
		FriendUIData.Instance().mIDList.Clear();
		List<social.SocialFriendItem> mListData = FriendUIData.Instance().mListData;
		for(int i = 0; i < mListData.Count;i++)
		{
			FriendUIData.Instance().mIDList.Add(mListData[i].roleId);
		}
		
		if(FriendUIData.Instance().mIDList.Count == 0)
		{
			return;
		}
		
		MessageSendManager.Instance ().SendProto231(FriendUIData.Instance().mIDList);
	}
	
	void OnClickGengHuan (GameObject obj)
	{
		AudioManager.Instance().PlayUIAudio("ButtonOK");
		
		MessageSendManager.Instance().SendProto227();
	}
	
	void OnClickShenQind (GameObject obj)
	{
		AudioManager.Instance().PlayUIAudio("ButtonOK");
		
		// Sends every listed roleId with SendProto228; an empty list sends nothing.
		FriendUIData.Instance().mIDList.Clear();
		List<social.SocialFriendItem> mListData = FriendUIData.Instance().mListData;
		for(int i = 0; i < mListData.Count;i++)
		{
			FriendUIData.Instance().mIDList.Add(mListData[i].roleId);
		}
		
		if(FriendUIData.Instance().mIDList.Count == 0)
		{
			return;
		}
		
		MessageSendManager.Instance ().SendProto228(FriendUIData.Instance().mIDList);
	}

	void OnClickFaceBook(GameObject obj)
	{
		AudioManager.Instance().PlayUIAudio("ButtonOK");

		PlatFormManager.GoFacekBookFriend();
	}
	
	void OnClickChangeQianMing(GameObject obj)
	{
		AudioManager.Instance().PlayUIAudio("ButtonOK");
		
		mQianMingPanel.gameObject.SetActive(true);
	}
	
	void OnClickFriendApplyLeft(GameObject obj)
	{
		AudioManager.Instance().PlayUIAudio("ButtonOK");
		
		// Page 1 is the floor. The apply tab pages locally, so InitPanel re-renders without any
		// request.
		if(FriendUIData.Instance().mCurPage == 1)
		{
			return;
		}
		
		FriendUIData.Instance().mCurPage--;
		InitPanel();
	}
	
	void OnClickFriendApplyRight(GameObject obj)
	{
		AudioManager.Instance().PlayUIAudio("ButtonOK");
		
		social.C0221_SocialFriendListRespMessage mMessageData = FriendUIData.Instance().mMessageData;
		
		// Total pages come from the stored message's friendList: 25 entries give 3 pages, and
		// anything up to 10 gives 1.
		int totalPage = 0;
		if(mMessageData.friendList.Count <= 10)
		{
			totalPage = 1;
		}
		else
		{
			if(mMessageData.friendList.Count % 10 != 0)
			{
				totalPage = mMessageData.friendList.Count / 10 + 1;
			}
			else
			{
				totalPage = mMessageData.friendList.Count / 10;
			}
		}
		
		// Stops at the last page; otherwise it moves forward and re-renders locally.
		if(FriendUIData.Instance().mCurPage == totalPage)
		{
			return;
		}
		
		FriendUIData.Instance().mCurPage++;
		InitPanel();
	}
	
	void OnClickFriendLeft(GameObject obj)
	{
		AudioManager.Instance().PlayUIAudio("ButtonOK");
		
		// Friend-list paging asks the server for the new page. The list is redrawn when the
		// response sets the flags.
		if(FriendUIData.Instance().mCurPage == 1)
		{
			return;
		}
		
		FriendUIData.Instance().mCurPage--;
		
		MessageSendManager.Instance().SendProto221(FriendUIData.Instance().mCurPage);
	}
	
	void OnClickFriendRight(GameObject obj)
	{
		AudioManager.Instance().PlayUIAudio("ButtonOK");
		
		int friendCount = FriendUIData.Instance().mCurFriends;
		// Ceiling of friendCount / 10: 23 friends give 3 pages. With 0 friends totalPage is 0, so
		// the check below blocks the move.
		int totalPage = (friendCount%10 == 0)?friendCount/10:friendCount/10 + 1;
		
		if(FriendUIData.Instance().mCurPage >= totalPage)
		{
			return;
		}
		
		FriendUIData.Instance().mCurPage++;
		
		MessageSendManager.Instance().SendProto221(FriendUIData.Instance().mCurPage);
	}
	
	void OnClickLingQue(GameObject obj)
	{
		AudioManager.Instance().PlayUIAudio("ButtonOK");
		
		MessageSendManager.Instance().SendProto223();
	}
	
	void OnClickZengSong(GameObject obj)
	{
		AudioManager.Instance().PlayUIAudio("ButtonOK");
		
		MessageSendManager.Instance().SendProto225();
	}
	
	void OnClickShuaXin(GameObject obj)
	{
		AudioManager.Instance().PlayUIAudio("ButtonOK");
		
		// Re-requests the current page without changing it.
		MessageSendManager.Instance().SendProto221(FriendUIData.Instance().mCurPage);
	}
}
