/*
 * Queues timed notices and shows them one at a time in a single label. AddTimeCounter records each
 * notice with a duration and a real-time start. Update moves expired notices into a waiting list,
 * then shows the waiting notice with the lowest enum value. A shown notice is replaced after
 * s_ShowTime seconds, but only when another notice is waiting. All three lists and the current
 * notice are static, so they are shared by every instance and persist when the component is not
 * active.
 */
using UnityEngine;

public enum TimeCounterType
{
	TCT_SHOP,
	TCT_ATTACKED,
	TCT_RES_GET,
	TCT_OPEN_FOG,
	TCT_RES_REACH,
	TCT_RES_ATTACK,
	/// <summary>
	/// TCT_NONE is set above all real types so that it can act as the "nothing shown" priority bar
	/// in Update.
	/// </summary>
	TCT_NONE = 7,
}

public class TimeCounterInfo
{
	public TimeCounterType m_Type;
	public float m_Time;
	public float m_BeginTime;
	public int m_AttrType = -1;
	public int m_AttrValue = 0;
}


public class MainUITimeCounter : MonoBehaviour
{
	public static System.Collections.Generic.List<TimeCounterInfo> s_TimeCounterInfos = new System.Collections.Generic.List<TimeCounterInfo>();
	public static System.Collections.Generic.List<TimeCounterInfo> s_TimeCounterWaitingInfos = new System.Collections.Generic.List<TimeCounterInfo>();
	public static TimeCounterInfo s_TimeCounterShowInfo;
	
	public GameObject m_ShowObj;
	public UILabel m_ShowText;
	public UISprite m_ShowAttrType;
	
	/// <summary>
	/// Minimum number of seconds a notice stays shown before a waiting notice may replace it.
	/// </summary>
	public static float s_ShowTime = 30;
	
	/// <summary>
	/// The start time is taken from realtimeSinceStartup, so the countdown ignores Time.timeScale.
	/// </summary>
	public static void AddTimeCounter(TimeCounterType pType, float nTime, int AttrType =-1, int AttrValue = 0)
	{
		TimeCounterInfo pTimeCounterInfo = new TimeCounterInfo();
		pTimeCounterInfo.m_Type = pType;
		pTimeCounterInfo.m_Time = nTime;
		pTimeCounterInfo.m_AttrType = AttrType;
		pTimeCounterInfo.m_AttrValue = AttrValue;
		pTimeCounterInfo.m_BeginTime = Time.realtimeSinceStartup;
		
		s_TimeCounterInfos.Add(pTimeCounterInfo);
	}
	
	public static void RefresTimeCounter()
	{
		
	}
	
	void Awake()
	{
		m_ShowObj = transform.FindChild("Obj").gameObject;
		m_ShowText = m_ShowObj.transform.FindChild("Label").GetComponent<UILabel>();		
		m_ShowAttrType = m_ShowObj.transform.FindChild("Res").GetComponent<UISprite>();
	}
	
	void Update()
	{
		for(int i =0; i < s_TimeCounterInfos.Count; i ++)
		{
			TimeCounterInfo pInfo = s_TimeCounterInfos[i];
			// A notice becomes waiting once the real time since it was added exceeds its m_Time.
			// The i-- keeps the loop on the element that moved into the removed slot.
			if(pInfo.m_Time < Time.realtimeSinceStartup - pInfo.m_BeginTime)
			{
				s_TimeCounterWaitingInfos.Add(pInfo);
				s_TimeCounterInfos.Remove(pInfo);
				i--;
			}
		}
		
		// While this map object is active, all waiting notices are discarded and any shown notice
		// is hidden.
		if(MapSystem.m_pDiTuObj != null && MapSystem.m_pDiTuObj.activeInHierarchy)
		{
			s_TimeCounterWaitingInfos.Clear();
			if(s_TimeCounterShowInfo != null)
			{
				m_ShowObj.SetActive(false);
				s_TimeCounterShowInfo = null;
			}
		}
		
		// 拿取到优先级最高的开始显示.
		int priorityValue = (int)TimeCounterType.TCT_NONE;
		// A notice that is already showing sets the bar. A waiting notice replaces it only if its
		// type value is strictly lower, and the replaced notice is not put back into either list.
		if(s_TimeCounterShowInfo != null)
			priorityValue = (int)s_TimeCounterShowInfo.m_Type;
		TimeCounterInfo priorityInfo = null;
		
		foreach(TimeCounterInfo pInfo in s_TimeCounterWaitingInfos)
		{
			if((int)pInfo.m_Type < priorityValue)
			{
				priorityValue = (int)pInfo.m_Type;
				priorityInfo = pInfo;
			}
		}
        if (priorityInfo != null)
        {
            s_TimeCounterWaitingInfos.Remove(priorityInfo);
            s_TimeCounterShowInfo = priorityInfo;
            // The begin time is reused to count how long this notice has been shown.
            priorityInfo.m_BeginTime = Time.realtimeSinceStartup;
            m_ShowObj.SetActive(true);
            m_ShowAttrType.gameObject.SetActive(false);
            switch (s_TimeCounterShowInfo.m_Type)
            {
                case TimeCounterType.TCT_SHOP: { m_ShowText.text = TextIndex.TIMECOUNT_INFO_1; break; }
                case TimeCounterType.TCT_ATTACKED: { m_ShowText.text = TextIndex.TIMECOUNT_INFO_2; break; }
                case TimeCounterType.TCT_RES_GET: { m_ShowAttrType.gameObject.SetActive(true); m_ShowAttrType.spriteName = UtilTools.GetPriceIcon1ByType(s_TimeCounterShowInfo.m_AttrType); m_ShowText.text = s_TimeCounterShowInfo.m_AttrValue.ToString() + TextIndex.TIMECOUNT_INFO_3; break; }
                case TimeCounterType.TCT_OPEN_FOG: { m_ShowText.text = TextIndex.TIMECOUNT_INFO_4; break; }
                case TimeCounterType.TCT_RES_REACH: { m_ShowAttrType.gameObject.SetActive(true); m_ShowAttrType.spriteName = UtilTools.GetPriceIcon1ByType(s_TimeCounterShowInfo.m_AttrType); m_ShowText.text = s_TimeCounterShowInfo.m_AttrValue.ToString() + TextIndex.TIMECOUNT_INFO_5; break; }
                case TimeCounterType.TCT_RES_ATTACK: { m_ShowText.text = TextIndex.TIMECOUNT_INFO_6; break; }
            }
        }
		
		if(s_TimeCounterShowInfo != null && s_ShowTime < Time.realtimeSinceStartup - s_TimeCounterShowInfo.m_BeginTime)
		{
			if(s_TimeCounterWaitingInfos.Count > 0)
			{
				m_ShowObj.SetActive(false);
				s_TimeCounterShowInfo = null;
			}
		}
	}
}
