/*
 * Holds the friend screen's shared state in one lazily created instance and signals the view
 * through flag bits inherited from Flagable. FriendUI reads these fields and polls the flags each
 * frame. OpenFriendUI stores the list data. NotifyFriendItemModelLoaded is called once per loaded
 * item model; it pools the item and raises RefreshList when a batch is complete.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Each constant is a distinct single bit, so several requests can be pending together;
/// FriendUI.Update clears each one after handling it.
/// </summary>
public class FriendUIDataFlag
{
	public const int RefreshList = 0x01;
	public const int InitList = 0x04;
	
	public const int RefreshReceiveItem = 0x08;
	public const int RefreshReceiveItems = 0x10;
	public const int RefreshGiveItem = 0x20;
	public const int RefreshGiveItems = 0x40;
	
	public const int CloseRolePanel = 0x80;
	public const int RefreshShenQingItem = 0x100;
	public const int RefreshShenQingItems = 0x200;
	
	public const int OpenRolePanel = 0x400;
	public const int ChangeQianMing = 0x800;
	
	public const int RefreshFriendCount = 0x1000;
}

public partial class FriendUIData : Flagable
{
	public FriendTagType mCurTag = null;
	
	private static FriendUIData _instance;
	
	public string mSignature = string.Empty;
	
	/// <summary>
	/// FriendUI shows these as "current/max" and derives the friend-list page count from
	/// mCurFriends.
	/// </summary>
	public int mMaxFriends = 100;
	public int mCurFriends = 100;
	
	/// <summary>
	/// Pool of item components reused across pages and tabs; it only grows here.
	/// </summary>
	public List<FriendItem> mListItem = new List<FriendItem>();
	public List<social.SocialFriendItem> mListData = null;
	public List<social.SocialFriendItem> mListAll = null;
	
	public social.C0221_SocialFriendListRespMessage mMessageData = null;
	
	public FriendItem mCurSelectItem =  null;
	
	/// <summary>
	/// Shared buffer that the bulk-action handlers clear and refill before each send.
	/// </summary>
	public List<int> mIDList = new List<int>();
	
	public int mCurPage = 1;
	
	public bool mNeedChangeMessage = true;
	
	public string mNewQianMing = string.Empty;
	
	public int mMaxLoadCount = 10;
	public bool mShowRedPoint = false;
	
	/// <summary>
	/// Creates the object on the first call and returns that same object afterwards.
	/// </summary>
	public static FriendUIData Instance()
	{
		if (_instance == null) 
		{
			_instance = Activator.CreateInstance<FriendUIData> ();
			if (_instance == null) 
			{
				Debug.LogError("Failed to create the instance of " + typeof(FriendUIData) + " as singleton!");
			}
		}
		return _instance;
	}
	
	// Description: Open FriendUI
	public void OpenFriendUI(social.C0221_SocialFriendListRespMessage message)
	{
		mMessageData = message;
		// mListData becomes the message's own friendList object, which InitList then pages
		// through.
		mListData = mMessageData.friendList;
	}

	public void NotifyFriendItemModelLoaded(GameObject obj, social.SocialFriendItem data)
	{
		FriendItem item = obj.AddComponent<FriendItem>();
		item.Init(data);
		mListItem.Add(item);
		// Stays hidden until the RefreshList handler parents and activates every pooled item.
		item.gameObject.SetActive(false);
		// With 3 entries the flag is set on the third load; with 23 entries it is set on the 10th
		// and again on the 23rd.
		if(mListItem.Count == mListData.Count||
		   mListItem.Count == mMaxLoadCount)
		{
			SetFlag(FriendUIDataFlag.RefreshList);
		}
	}
}
