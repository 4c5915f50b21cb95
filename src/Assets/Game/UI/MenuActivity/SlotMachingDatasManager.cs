/*
 * A lazily created singleton that holds the slot machine's server data and the flags shared across
 * frames by the page and its three columns. TimeCountdown turns the draw cooldown into
 * minutes-and-seconds text and raises refresh flags when it reaches zero.
 */
using System;
using System.Collections.Generic;
using operate_active;

public class SlotMachingDatasManager
{
	private static SlotMachingDatasManager _instance;

	public ActiveShowItem TextDats;

	public int CurrentActiveID;

	public int RemainingNumber;

	public List<string> NoticeList = new List<string>();

	public int resIcon;

	public int resIconNum;

	public List<int> IconSortList = new List<int>();

	public bool IsGetResIcon;

	public int result;

	public string info;

	public List<TigerMachineResIconItem> AllResIconList = new List<TigerMachineResIconItem>();

	public bool IsOver;

	public string hintInfo;

	public int drawCD;

	public int recordDrawCD;

	public bool IsUpdateRedPoint;

	public bool IsFirstColumnOver;

	public bool IsSecondColumnOver;

	public bool IsSended;

	public string StartTime;

	public string EndTime;

	private string Minutes = string.Empty;

	private string Seconds = string.Empty;

	public bool IsClick = true;

	public DateTime SaveTime;

	public static SlotMachingDatasManager Instance()
	{
		if (SlotMachingDatasManager._instance == null)
		{
			SlotMachingDatasManager._instance = new SlotMachingDatasManager();
		}
		return SlotMachingDatasManager._instance;
	}

	/// <summary>
	/// Remaining time is _drawCD minus the whole seconds since SaveTime, clamped at 0 and kept in
	/// recordDrawCD so OnEnable can resume it. For example, 300 with 75 seconds elapsed gives 225,
	/// shown as "03:45" plus a suffix.
	/// </summary>
	public string TimeCountdown(int _drawCD)
	{
		DateTime now = DateTime.Now;
		TimeSpan timeSpan = now.Subtract(this.SaveTime);
		int num = _drawCD - (int)timeSpan.TotalSeconds;
		if (num < 0)
		{
			num = 0;
		}
		this.recordDrawCD = num;
		TimeSpan timeSpan2 = new TimeSpan(0, 0, num);
		if (timeSpan2.Minutes < 10)
		{
			this.Minutes = "0" + timeSpan2.Minutes;
		}
		else
		{
			this.Minutes = timeSpan2.Minutes.ToString();
		}
		if (timeSpan2.Seconds < 10)
		{
			this.Seconds = "0" + timeSpan2.Seconds;
		}
		else
		{
			this.Seconds = timeSpan2.Seconds.ToString();
		}
		// At 00:00 the cooldown is cleared and the page, menu and red-dot refreshes are flagged.
		if (timeSpan2.Minutes == 0 && timeSpan2.Seconds == 0)
		{
			this.drawCD = 0;
			MenuActivityData.Instance().MenuActivityPointDeal();
			SlotMachingActivity.s_UpdateInfo = true;
			MenuActivity.s_UpdateMenuActivePoint = true;
			SlotMachingDatasManager.Instance().IsUpdateRedPoint = true;
		}
		return this.Minutes + ":" + this.Seconds + TextIndex.TigerMachine_160_0;
	}
}
