/*
 * Serves as either a log entry or a date heading in the guild log list, toggling between the Type1
 * and Type2 child layouts. Init(GuildLogItem) shows the time of day, text and optional icon. It
 * also records the entry's date and how many 20-pixel lines the text takes. Init(string) shows a
 * heading. SociatyLogUI reads mTime and mLine to group entries under headings and space them.
 */
using UnityEngine;
using guild;

#region 日志Item
/// <summary>
/// 日志Item
/// </summary>
public class SociatyLogItem : MonoBehaviour
{
	GameObject mType1;     //日志类型1
	GameObject mType2;     //日志类型2
	UISprite   mTypeIcon;
	UILabel    mType1Info;      //[A7C2C2]玩家[A7C2C2]加入公会
	UILabel    mType1Time;      //[A7C2C2]8:00
	UILabel    mType2Info;      //[A7C2C2]2014年4月7日

	public GuildLogItem mData;
	public int mLine;
	public string mTime;
	
	void Awake()
	{
		mType1     = gameObject.transform.FindChild("Type1").gameObject;
		mType1Info = mType1.transform.FindChild("Info").GetComponent<UILabel>();
		mType1Time = mType1.transform.FindChild("Time").GetComponent<UILabel>();
		mTypeIcon  = mType1.transform.FindChild("Type").GetComponent<UISprite>();
		mType2     = gameObject.transform.FindChild("Type2").gameObject;
		mType2Info = mType2.transform.FindChild("Info").GetComponent<UILabel>();
	}
	
	public void Init(GuildLogItem data)
	{
		mType1.gameObject.SetActive(true);
		mType2.gameObject.SetActive(false);
		mData         = data;
		// data.time must hold at least 16 characters. Characters 11-15 are shown as the time, and
		// the first 10 become mTime, the date key used for grouping.
		mType1Time.text = data.time.Substring(11,5);
		mType1Info.text = data.log;
		mTime = data.time.Substring(0,10);
		// Integer division of the label height, so a height of 45 gives mLine 2 and anything under
		// 20 gives 0.
		mLine = mType1Info.height / 20;
		// Only an icon value of 1 shows the type sprite.
		if(data.icon == 1)
		{
			mTypeIcon.gameObject.SetActive(true);
		}else{
			mTypeIcon.gameObject.SetActive(false);
		}
	}
	
	/// <summary>
	/// Heading mode: the heading text is also stored as mTime, and it counts as one line.
	/// </summary>
	public void Init(string name)
	{
		mType1.gameObject.SetActive(false);
		mType2.gameObject.SetActive(true);
		mTime = name;
		mType2Info.text = name;
		mLine = 1;
	}
}
#endregion
