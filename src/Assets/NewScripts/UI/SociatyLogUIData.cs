/*
 * Acts as a lazily created singleton holding the loaded log objects for SociatyLogUI. Loaded
 * entries and headings are wrapped in SociatyLogItem components, initialized, hidden and kept in
 * mLogItemList or mLogTitleList. When the entry count reaches the length of
 * SociatyLogUI.sServerLogsList, or a heading arrives while mRefreshLog is set, flag (1, 0) is
 * raised. SociatyLogUI polls that flag to rebuild its list.
 */
using UnityEngine;
using System.Collections.Generic;
using guild;


#region 日志UI数据
/// <summary>
/// 日志UI数据
/// </summary>
public class SociatyLogUIData : Flagable
{
    private static SociatyLogUIData _instance;
    /// <summary>
    /// Log entry objects are kept in the same order as the server list, so that SociatyLogUI can
    /// match object i - mCount with entry i.
    /// </summary>
    public List<GameObject> mLogItemList = new List<GameObject>();
    public List<GameObject> mLogTitleList = new List<GameObject>();
    public bool mLoadNewLogItem;
    public bool mRefreshLog;

    public static SociatyLogUIData Instance()
    {
        if (_instance == null)
        {
            _instance = new SociatyLogUIData();

            if (_instance == null)
            {
                Debug.LogError("Failed to create the instance of "
                         + typeof(SociatyLogUIData)
                         + " as singleton!");
            }
        }

        return _instance;
    }

	/// <summary>
	/// 日志ITEM加载完成
	/// </summary>
	public void NotifySociatyLogItemModelLoaded(GameObject obj, GuildLogItem info)
	{
		SociatyLogItem item = obj.AddComponent<SociatyLogItem>();
		item.Init(info);
		// While new entries are loading, objects go to the front of the list; otherwise they are
		// appended.
		if(mLoadNewLogItem)
		{
			mLogItemList.Insert(0, obj);
		}else{
			mLogItemList.Add(obj);
		}
		// Hidden here; RefreshLogList activates the objects once the whole set has arrived.
		obj.gameObject.SetActive(false);
		// Only the load that brings the count equal to the server list's length raises the flag
		// and ends front-insertion mode.
		if(mLogItemList.Count == SociatyLogUI.sServerLogsList.Count)
		{
			SetFlag(1, 0);
			mLoadNewLogItem = false;
		}
	}

	public void NotifySociatyLogTagItemModelLoaded(GameObject obj, string name)
	{
		SociatyLogItem item = obj.AddComponent<SociatyLogItem>();
		item.Init(name);
		obj.gameObject.SetActive(false);
		mLogTitleList.Add(obj);
		// A heading raises the flag only when mRefreshLog was set, and that setting is used up
		// here.
		if (mRefreshLog)
		{
			mRefreshLog = false;
			SetFlag(1, 0);
		}
	}
}
#endregion
