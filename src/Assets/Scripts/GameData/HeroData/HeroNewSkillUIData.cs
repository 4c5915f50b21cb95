/*
 * Tracks the hero's skill points and the skill upgrades the player has queued but not yet sent.
 * m_SkillCount holds the points the server last reported, and m_SkillAddInfo counts queued levels
 * per skill ID. Points regenerate over time, one per SkillDataManager m_SkillInterval seconds,
 * measured from the sync made in SetSkilPoint. The Get and Check methods combine these with the
 * current hero from HeroUIData.s_HeroInfo to give costs, remaining points and limits, and
 * SendSkillAddProto sends the queue once anything is in it.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class HeroNewSkillUIData : Flagable
{
    public int m_SkillCount;
    /// <summary>
    /// Seconds of regeneration already accrued at the last sync, so regeneration continues from
    /// there instead of restarting.
    /// </summary>
    public long m_SkillCountSeverPreAdd;
    /// <summary>
    /// Local time, in whole seconds, when SetSkilPoint last ran; regeneration is measured from
    /// this.
    /// </summary>
    public long m_SkillCountSeverTick;
    public long m_SkillCountPreTick;

    private static HeroNewSkillUIData _instance;
    public Dictionary<int, int> m_SkillAddInfo = new Dictionary<int, int>();
    /// <summary>
    /// Bit field with one bit per index from 0 to 31; GetSkillAdd reports whether any bit is set.
    /// </summary>
    public int m_SkillCanAdd;

    public static HeroNewSkillUIData Instance()
    {
        if (null == _instance)
        {
            _instance = new HeroNewSkillUIData();
            if (null == _instance)
                Debug.LogError("Failed to create the instance of " + typeof(HeroNewSkillUIData) + " as singleton!");
        }
        return _instance;
    }

    /// <summary>
    /// Clears bit index&amp;31 and then ORs in flag at that position, so flag is expected to be 0
    /// or 1. Index 33, for instance, writes bit 1.
    /// </summary>
    public void SetSkillCanAdd(int index, int flag )
    {
        m_SkillCanAdd &= ~( 1 << ( index & 0x1f ) );
        m_SkillCanAdd |= flag << ( index & 0x1f );
    }

    public bool GetSkillAdd()
    {
        return ( m_SkillCanAdd != 0 );
    }

    public int GetSkillAddLevel(int skillID)
    {
        if (m_SkillAddInfo.ContainsKey(skillID))
            return m_SkillAddInfo[skillID];
        return 0;
    }

    public void AddSkillAddLevel(int SkillID)
    {
        if (m_SkillAddInfo.ContainsKey(SkillID))
            m_SkillAddInfo[SkillID]++;
        else
            m_SkillAddInfo.Add(SkillID, 1);
    }

    //升级所有需要的技能点
    public int GetAddSkillLevelMoney()
    {
        // Sums the price of every queued level. For a skill at level 3 with two queued levels and
        // m_MaxLevel 10, it prices levels 13 and 14; when m_MaxLevel is 255 the offset is dropped
        // and levels 3 and 4 are priced. Skills the hero does not have add nothing.
        int num = 0;
        LevelSelectData info = HeroUIData.s_HeroInfo;
        foreach (int skillID in m_SkillAddInfo.Keys)
        {
            SkillDataBase skillInfo = SkillDataManager.Instance().GetSkillData(skillID);
            for (int i = 0; i < m_SkillAddInfo[skillID]; i++)
            {
                if (info.GetHeroSkillItem(skillID) != null)
                {
                    if (skillInfo.m_MaxLevel != 255)
                        num += SkillDataManager.Instance().GetSkillMoney(skillInfo.m_MoneyType, skillInfo.m_MaxLevel + info.GetHeroSkillItem(skillID).level + i);
                    else
                        num += SkillDataManager.Instance().GetSkillMoney(skillInfo.m_MoneyType, info.GetHeroSkillItem(skillID).level + i);
                }
            }
        }
        return num;
    }

    //技能点
    //获取左自然增长最多技能点数
    public int GetMaxSkillNum()
    {
        // The cap on stored points is the base maximum plus the bonus from the VIP config entry
        // for the current VIP level, and that entry must exist in s_vip_config.
        return SkillDataManager.Instance().m_SkillPointMax + DataManager.s_vip_config[RechargeUIData.Instance().vipLevel].addSkillPointNum;
    }


    public int GetLeftSkillNum()
    {
        // Points on hand are the reported count plus what has regenerated since, minus every
        // queued level. A negative result is only logged and is still returned.
        int num = m_SkillCount;
        num += GetIncreasePoint();
        foreach (int each in m_SkillAddInfo.Values)
        {
            num -= each;
        }
        if (num < 0)
            Debug.Log(TextIndex.HERONEWSKILLUIDATA_107_0);//需要技能点错误
        return num;
    }

    public int GetCurSkillLevel(int skillID)
    {
        LevelSelectData info = HeroUIData.s_HeroInfo;
        // Assumes the hero owns the skill; if GetHeroSkillItem returned null here, the call would
        // throw.
        return info.GetHeroSkillItem(skillID).level + GetSkillAddLevel(skillID);
    }

    public int GetCurSkilCost(int skillID)
    {
        SkillDataBase skillInfo = SkillDataManager.Instance().GetSkillData(skillID);
        if (skillInfo.m_MaxLevel != 255)
            return SkillDataManager.Instance().GetSkillMoney(skillInfo.m_MoneyType, GetCurSkillLevel(skillID) + skillInfo.m_MaxLevel);
        return SkillDataManager.Instance().GetSkillMoney(skillInfo.m_MoneyType, GetCurSkillLevel(skillID));
    }

    //检查是否达到最大升级
	public bool CheckSkillAddAtMax()
    {
        // Compares the queued total only with the cap, not with the points actually available.
        int num = GetMaxSkillNum();
        foreach (int each in m_SkillAddInfo.Values)
        {
            num -= each;
        }
        return num <= 0;
    }
		
    //检查升级的钱是否够
    public bool CheckCurSkillMoneyEnough(int skillID)
    {
        return GetCurSkilCost(skillID) <= HeroData.s_heroData.m_Gold;
    }

    public bool IsGiftSkill(int skillID)
    {
        SkillDataBase skillInfo = SkillDataManager.Instance().GetSkillData(skillID);
        if (skillInfo.m_MaxLevel == 255)
            return true;
        return false;
    }


    public bool CheckCurSkillAddEnable(int skillID)
    {
        LevelSelectData info = HeroUIData.s_HeroInfo;
        SkillDataBase skillInfo = SkillDataManager.Instance().GetSkillData(skillID);
        // Adds m_MaxLevel as an offset. With an offset of 10 and a skill at level 5, the next
        // level is allowed only while the hero is above level 15.
        if (GetCurSkillLevel(skillID) + skillInfo.m_MaxLevel >= info.GetLevel())
            return false;
        return true;
    }

    public void SendSkillAddProto( int m_ID = 0)
    {        
		// A non-positive m_ID falls back to the current hero's case ID, and nothing is sent when
		// no level is queued.
		int caseId = (m_ID <= 0) ? HeroUIData.s_HeroInfo.m_CaseID : m_ID;
        if (m_SkillAddInfo.Count > 0)
        {
			MessageSendManager.Instance().SendProto256(caseId);
        }
    }

    //技能自然增加部分
    public void SetSkilPoint(int Num, long preAddTime, float skillInterval = 300.0f)
    {
        m_SkillCount = Num;
        long dateTick = System.DateTime.Now.Ticks;      //计算两次玩家技能点增加速度
        // Ticks are 100 ns, so preAddTime times 10000 is treated as milliseconds in ticks, and
        // dividing by 10^7 turns the difference into seconds already accrued toward regeneration
        // at this sync.
        m_SkillCountSeverPreAdd = (dateTick - TimeManager.m_RealTimeDateTick - (preAddTime - TimeManager.m_ServerBaseTime * 1000L) * 10000L) / 10000000L;
        m_SkillCountSeverTick = GetCurTick();
        m_SkillCountPreTick = m_SkillCountSeverTick;

        // A new server count supersedes the queue, so queued levels are dropped.
        m_SkillAddInfo.Clear();
        SkillDataManager.Instance().m_SkillInterval = skillInterval; 
    }

    //线上技能统一
    public long GetCurTick()
    {
        return System.DateTime.Now.Ticks / 10000000L;
    }

    public int GetMaxIncreaseSkillNum()
    {
        return GetMaxSkillNum() - m_SkillCount;
    }

    public int GetIncreasePoint()
    {
        if (m_SkillCount >= GetMaxSkillNum())
            return 0;
        long dateTick = GetCurTick();
        // Counts whole intervals elapsed. With a 300 s interval and 120 s accrued at sync, 200 s
        // later gives (200+120)/300 = 1 point, capped at the room left below the maximum.
        int time =(int)((dateTick - m_SkillCountSeverTick + m_SkillCountSeverPreAdd) / SkillDataManager.Instance().m_SkillInterval);
        if (time >= GetMaxIncreaseSkillNum())
            return GetMaxIncreaseSkillNum();
        return time;
    }

    //获取自然增长技能点增长一个的时间
    public string GetInCreaseTimeStr()
    {
        if (m_SkillCount >= GetMaxSkillNum())
        {
            if (GetLeftSkillNum() == GetMaxSkillNum())
                return TextIndex.HERONEWSKILLUIDATA_212_0;
            return string.Empty;
        }
        long dateTick = GetCurTick();
        int time = (int)((dateTick - m_SkillCountSeverTick + m_SkillCountSeverPreAdd) / SkillDataManager.Instance().m_SkillInterval);
        if (time >= GetMaxIncreaseSkillNum())
        {
            if (GetLeftSkillNum() == GetMaxSkillNum())
                return TextIndex.HERONEWSKILLUIDATA_212_0;//"待分配技能点数";
            return string.Empty;
        }
        // Computes the seconds until the next point. With 420 s elapsed and a 300 s interval, 420
        // % 300 = 120, leaving 180, which is shown as (03:00); the prefix always puts a 0 before
        // the minutes.
        int totalTime = (int)(dateTick - m_SkillCountSeverTick + m_SkillCountSeverPreAdd);
        totalTime %= (int)SkillDataManager.Instance().m_SkillInterval;
        totalTime = (int)SkillDataManager.Instance().m_SkillInterval - totalTime;
        string str = "(0";
        str += (totalTime / 60).ToString();
        str += ":";
        totalTime %= 60;
        if (totalTime < 10)
            str += "0";
        str += totalTime.ToString();
        str += ")";
        return str;
    }

    public void UpdateSkillPointAddTime()
    {
        // Once regeneration alone would reach the cap, queued upgrades are sent; SendSkillAddProto
        // does nothing if the queue is empty.
        if (m_SkillCount < GetMaxSkillNum())
        {
            long dateTick = GetCurTick();
            float time = (dateTick - m_SkillCountSeverTick + m_SkillCountSeverPreAdd) / SkillDataManager.Instance().m_SkillInterval;
            if (time >= GetMaxIncreaseSkillNum())
            {
				SendSkillAddProto();
            }
        }
    }

    public void GetRemindSkillPoint()
    {
        if (m_SkillCount < GetMaxSkillNum())
        {
            // The reminder delay is the full time to regenerate from the stored count to the cap,
            // without counting time already accrued.
            GameManager.Instance().AddRemindItem((GetMaxSkillNum() - m_SkillCount) * SkillDataManager.Instance().m_SkillInterval, TextIndex.REMIND_SKILLMAX);//技能点达到上限
        }
    }
}
