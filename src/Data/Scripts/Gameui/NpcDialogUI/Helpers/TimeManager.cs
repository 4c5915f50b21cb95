/*
 * Keeps a singleton that records the server's time in seconds together with local clock markers
 * taken at the same moment, and keeps the hero's skill points within the VIP-adjusted maximum.
 */
using UnityEngine;
using System;

public class TimeManager
{
	private static TimeManager _instance=null;

	public static long m_ServerBaseTime=0;
	public static long m_RealTimeDateTick=0;
	public static float m_RealTimeBaseTime=0;
	public static long m_SkillRecoverTime=0;
	
	public TimeManager ()
	{
	}
	
	public static TimeManager Instance()
	{
		if(_instance==null)
        {
			_instance = System.Activator.CreateInstance(typeof( TimeManager)) as TimeManager;
			if(_instance == null)
            {
				Debug.LogError("Failed to create the instance of "+typeof(TimeManager)+" as singleton!");
			}
		}
		return _instance;
	}
	
	public void Init(long m_ServerTime)
	{
		// The server time arrives in milliseconds and is stored as seconds.
		m_ServerBaseTime=m_ServerTime/1000;
		m_RealTimeDateTick=System.DateTime.Now.Ticks;
		m_RealTimeBaseTime=Time.realtimeSinceStartup;
		
		vip_config m_vConfig=DataManager.s_vip_config[RechargeUIData.Instance().vipLevel];
		// For example, a base maximum of 20 plus a VIP bonus of 5 caps the points at 25.
		int m_MaxPoint=SkillDataManager.Instance().m_SkillPointMax+m_vConfig.addSkillPointNum;
		if(HeroUIData.CurSkillPoint>m_MaxPoint)
			HeroUIData.CurSkillPoint=m_MaxPoint;
	}
	
	public void SetCurSkillRecoverTime(long m_CurTime,int m_CurSkillPoint)
	{
		m_SkillRecoverTime=m_CurTime/1000;
		HeroUIData.CurSkillPoint=m_CurSkillPoint;
	}
}
