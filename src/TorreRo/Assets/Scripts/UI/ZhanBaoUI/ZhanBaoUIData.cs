///战报界面数据
using battle_report;
using System;
using System.Collections.Generic;
using UnityEngine;
using Object = UnityEngine.Object;

public class ZhanBaoUIData : Flagable
{

	/// <summary>
	/// Created on the first call to Instance.
	/// </summary>
	private static ZhanBaoUIData _instance;

	///战报列表
	public List<ReportInfoItem> ReportList = new List<ReportInfoItem>();

	///刷新列表
	public void RefreshList(C1850_ReportListRespMessage obj)
	{
		// Replaces the whole list with the response's list, then raises the flag that
		// ZhanBaoUI.Update polls.
		ReportList = obj.reportList;
		SetFlag(1, 0);
	}

	public static ZhanBaoUIData Instance()
	{
		if (_instance == null)
		{
			_instance = new ZhanBaoUIData();
			if (_instance == null)
			{
				Debug.LogError("Failed to create the instance of " + typeof(ZhanBaoUIData) + " as singleton!");
			}
        }
        return _instance;
    }
}
