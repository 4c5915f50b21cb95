/*
 * Formats durations given in seconds as text.
 */
using UnityEngine;

public class TimeTools
{
	public TimeTools ()
	{
	}	
	
	public static string GetTime(int time)
	{
		// 3725 gives 01:02:05; hours past 24 are not wrapped.
		int hour=time/3600;
		int minute=(time-hour*3600)/60;
		int second=time%60;
		return ((hour<10)?("0"+hour):(hour+string.Empty))+":"+((minute<10)?("0"+minute):(minute+string.Empty))+":"+((second<10)?("0"+second):(second+string.Empty));	
	}
	
	public static string GetTimeHourAndMinute(int time)
	{
		int hour=time/3600;
		int minute=(time-hour*3600)/60;
		// At an hour or more, seconds are dropped; below an hour, minutes and seconds are shown.
		if(hour>0)
			return hour+TextIndex.SIGNUI_257_2+minute+TextIndex.SIGNUI_257_3;
		int second=time%60;
		return minute+TextIndex.SIGNUI_257_3+second+TextIndex.SKILLDATA_1192_0;
	}
	
	public static string GetTime(float time)
	{
		return GetTime((int)time);
	}
}
