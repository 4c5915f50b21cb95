/*
 * Shows the guild log as entries grouped under date headings. The entries come from the static
 * sServerLogsList. On first open, InitLog asks ResManager to load one heading per date change and
 * one item per entry. SociatyLogUIData gathers the loaded objects and sets flag (1, 0), which
 * Update sees. RefreshLogList then reparents every object under MemberList and calls InitLog
 * again. Once no entries remain to load, InitLog calls UpdateLogItemPostion, which stacks headings
 * and entries downward by their line counts.
 */
using UnityEngine;
using System.Collections.Generic;
using guild;

#region 帮派日志
/// <summary>
/// 帮派日志
/// </summary>
public class SociatyLogUI : MonoBehaviour {

	/// <summary>
	/// Shared and static. Both InitLog and SociatyLogUIData compare counts against it, and it is
	/// assumed non-null once items exist.
	/// </summary>
	public static List<GuildLogItem> sServerLogsList; //日志列表数据
	GameObject        mLogParent;  //items父节点
	Vector3           mStartPostion;
	Vector2           mStartOffPostion;

	TweenScale m_TweenScale;

    /// <summary>
    /// Holds the date of the most recent heading requested, so later loads start a new heading only
    /// when the date changes.
    /// </summary>
    public string mLastTime;  //上一次打开日志窗口的最后一个时间
	void Awake()
	{
		UnityEngine.GameObject mBG = gameObject.transform.FindChild("Close").gameObject;
		mBG.AddComponent<UIEventListener>().onClick = OnClickCloseLog;
		mLogParent     = gameObject.transform.FindChild("MemberList").gameObject;
		// The starting position and clip offset are saved so that OnEnable can scroll the list
		// back to the top on every open.
		mStartPostion  = mLogParent.transform.localPosition;
		mStartOffPostion = mLogParent.GetComponent<UIPanel>().clipOffset;
		m_TweenScale  = transform.GetComponent<TweenScale>();

		gameObject.transform.FindChild("Scroll").gameObject.GetComponent<UIDragScrollView>().scrollView = mLogParent.GetComponent<UIScrollView>();
	}

	void OnClickCloseLog(GameObject obj)
	{
        AudioManager.Instance().PlayUIAudio("ButtonOK"); 
		gameObject.SetActive(false);
	}

	void OnDisable()
	{
	}
	
	void OnEnable()
	{
		InitLog();
		mLogParent.transform.localPosition = mStartPostion;
		mLogParent.GetComponent<UIPanel>().clipOffset = mStartOffPostion;
		if(m_TweenScale != null)
		{
			m_TweenScale.ResetToBeginning();
			m_TweenScale.enabled = true;
		}
	}

	void Update()
	{
		// The flag is cleared after the refresh, so each loading round triggers one refresh.
		if(SociatyLogUIData.Instance().CheckFlag(1, 0))
		{
			RefreshLogList(); 
			SociatyLogUIData.Instance().ClearFlag(1, 0);
		}
	}

	/// <summary>
	/// 加载
	/// </summary>
	void InitLog()
	{
		// The first load requests a heading for the first entry's date, then walks the entries.
		// Each change of date from the previous entry requests a new heading before the entry
		// itself, so entries are expected to arrive grouped by date.
		if(SociatyLogUIData.Instance().mLogItemList.Count == 0)
		{
			if(sServerLogsList != null && sServerLogsList.Count > 0)
			{
				string mtime = sServerLogsList[0].time.Substring(0,10);
				ResManager.Instance().LoadSociatyLogTagItem(TextManager.GetUIDataPath("UI/UIData/UI_SociatyLogItem"), mtime);
				string mtime1 = string.Empty;
				foreach(GuildLogItem info in sServerLogsList)
				{
					mtime1 = info.time.Substring(0,10);
					if(!mtime.Equals(mtime1))
					{
						ResManager.Instance().LoadSociatyLogTagItem(TextManager.GetUIDataPath("UI/UIData/UI_SociatyLogItem"), mtime1);
						ResManager.Instance().LoadSociatyLogItem(TextManager.GetUIDataPath("UI/UIData/UI_SociatyLogItem"), info);
						mtime = mtime1;
					}else{
						ResManager.Instance().LoadSociatyLogItem(TextManager.GetUIDataPath("UI/UIData/UI_SociatyLogItem"), info);
					}

				}
                mLastTime = sServerLogsList[0].time.Substring(0, 10);
			}
		}else{
			List<GameObject> mGameObjectList = SociatyLogUIData.Instance().mLogItemList;
			bool isload      = false;
			// New entries are assumed to sit at the front of the server list. For example, 12
			// entries with 10 loaded give mCount 2: indices 0-1 are loaded as new, and entries
			// 2-11 refill objects 0-9.
			int mCount       = sServerLogsList.Count - mGameObjectList.Count;
			if(mCount < 0)
			{
				mCount = 0;
			}
			for(int i = 0;i<sServerLogsList.Count;i++)
			{
				if(mCount > i)
				{
					isload = true;
					// Makes SociatyLogUIData insert the incoming objects at the front of
					// mLogItemList instead of appending them.
					SociatyLogUIData.Instance().mLoadNewLogItem = true;
                    
					if(!mLastTime.Equals(sServerLogsList[i].time.Substring(0,10)))
					{
						mLastTime = sServerLogsList[i].time.Substring(0,10);
						ResManager.Instance().LoadSociatyLogTagItem(TextManager.GetUIDataPath("UI/UIData/UI_SociatyLogItem"), mLastTime);
						ResManager.Instance().LoadSociatyLogItem(TextManager.GetUIDataPath("UI/UIData/UI_SociatyLogItem"), sServerLogsList[i]);
					}else{
						ResManager.Instance().LoadSociatyLogItem(TextManager.GetUIDataPath("UI/UIData/UI_SociatyLogItem"), sServerLogsList[i]);
					}
				}else{
					mGameObjectList[i - mCount].GetComponent<SociatyLogItem>().Init(sServerLogsList[i]);
				}
			}
			// Layout happens only when nothing new was requested. Otherwise it waits for the
			// loaded-flag round that calls RefreshLogList, and then InitLog again.
			if(!isload)
			{
				UpdateLogItemPostion();
			}
		}
	}
	/// <summary>
	/// 刷新日志列表
	/// </summary>
	void RefreshLogList()
	{
		List<GameObject> mGameObjectList = SociatyLogUIData.Instance().mLogItemList;
		foreach(GameObject mItem in mGameObjectList)
		{
			mItem.transform.parent = mLogParent.transform;
			mItem.gameObject.transform.localScale         = Vector3.one;
			// The y coordinate is overwritten later by UpdateLogItemPostion. The x and z
			// coordinates stay at 1.
			mItem.gameObject.transform.localPosition = Vector3.one;
			mItem.gameObject.SetActive(true);
		}
		mGameObjectList = SociatyLogUIData.Instance().mLogTitleList;
		foreach(GameObject mItem in mGameObjectList)
		{
			mItem.transform.parent = mLogParent.transform;
			mItem.gameObject.transform.localScale         = Vector3.one;
			mItem.gameObject.transform.localPosition = Vector3.one;
			mItem.gameObject.SetActive(true);
		}
		InitLog();
	}

	/// <summary>
	/// 更新日志列表
	/// </summary>
	void UpdateLogItemPostion()
	{
		UIPanel mPanel = gameObject.GetComponent<UIPanel>();
		string  mtime  = string.Empty;
		int     mtitle = 0;
		List<GameObject> mGameObjectList = SociatyLogUIData.Instance().mLogItemList;
		List<GameObject> mTitleObjs = SociatyLogUIData.Instance().mLogTitleList;
		int     mCount = sServerLogsList.Count;
		// Layout runs downward from y 0. A heading takes 40, and an entry takes 40 × mLine + 40.
		// For example, a new date puts a heading at 0 and an entry of 2 lines at -40, so the next
		// item lands at -160.
		int     mYPostion = 0;
		int     itemSize  = 40;
		Vector3 mLocalPos = Vector3.zero;
		SociatyLogItem mSociatyLogItem = null;
		for(int i = 0;i<mGameObjectList.Count;i++)
		{
			// Objects beyond the server list's length are hidden.
			if(mCount <= i)
			{
				mGameObjectList[i].gameObject.SetActive(false);
			}else{
				mSociatyLogItem = mGameObjectList[i].GetComponent<SociatyLogItem>();
				// Inactive entries are skipped and take up no space.
				if(!mSociatyLogItem.gameObject.activeSelf)
				{
                    continue;
				}
				if(mtime.Equals(mSociatyLogItem.mTime))
				{
					mLocalPos = mSociatyLogItem.gameObject.transform.localPosition;
					mLocalPos.y = mYPostion;
					mSociatyLogItem.gameObject.transform.localPosition = mLocalPos;
					mYPostion -= itemSize*mSociatyLogItem.mLine + itemSize;
				}else{
					mtime = mSociatyLogItem.mTime;
					// Headings are reused in list order and retitled with the date. This assumes
					// there are at least as many heading objects as date groups.
					SociatyLogItem mitem = mTitleObjs[mtitle].gameObject.GetComponent<SociatyLogItem>();
					mitem.Init(mtime);
					mLocalPos = mTitleObjs[mtitle].gameObject.transform.localPosition;
					mLocalPos.y = mYPostion;
					mTitleObjs[mtitle].gameObject.transform.localPosition = mLocalPos;
					mtitle ++;
					mYPostion -= itemSize;
					mLocalPos = mSociatyLogItem.gameObject.transform.localPosition;
					mLocalPos.y = mYPostion;
					mSociatyLogItem.gameObject.transform.localPosition = mLocalPos;
					mYPostion -= itemSize*mSociatyLogItem.mLine + itemSize;
				}
			
			}
		}
		// Any heading objects left unused after the last group are hidden.
		if(mtitle < mTitleObjs.Count)
		{
			for(int i = mtitle;i<mTitleObjs.Count;i++)
			{
				mTitleObjs[i].gameObject.SetActive(false);
			}
		}
	}
}
#endregion
