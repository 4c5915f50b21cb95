/// <summary>
/// Decides whether a ring skill's buff may be placed on a given actor, and builds that skill's
/// colored description text from its buff data. Every accessor casts m_Data to RingSKillData, so
/// m_Data must hold that type. The description is built once and cached in m_CdString.
/// </summary>
public class SkillRing : SkillBase
{
	public int GetMyBuffID()
	{
		return((RingSKillData)m_Data).m_BuffID;
	}
	public short GetMyEffectID()
	{
		return((RingSKillData)m_Data).m_EffectID;
	}
	public string GetSkillName()
	{
		return m_Data.m_SkillName;
	}
	public MainPro GetMainProLimit()
	{
		return ((RingSKillData)m_Data).m_MainProLimit;
	}
	public SkillAttackRangeLimit GetRangeLimit()
	{
		return ((RingSKillData)m_Data).m_RangeLimit;
	}
	/// <summary>
	/// Returns false for a dead actor. The main-attribute limit applies only when it is not None,
	/// and Hero and Boss actors are exempt from it. For the range limit, NEAR accepts only Near
	/// actors and FAR accepts any actor that is not Near.
	/// </summary>
	public bool IsActorCanRing(ActorControler _a)
	{
		if(!_a.IsActorAlive(true))
		{
			return false;
		}
		if( GetMainProLimit() != MainPro.None && _a.m_Info.m_MainPro != GetMainProLimit()
			&&_a.m_Info.GetMyClass()!=UnitClass.Hero && _a.m_Info.GetMyClass()!=UnitClass.Boss)
		{
			return false;
		}
		if(GetRangeLimit() != SkillAttackRangeLimit.ALL)
		{
			if( GetRangeLimit() == SkillAttackRangeLimit.NEAR
				&& _a.m_Info.GetRange() != RangeType.Near)
			{
				return false;
			}
			if( GetRangeLimit() == SkillAttackRangeLimit.FAR
				&& _a.m_Info.GetRange() == RangeType.Near)
			{
				return false;
			}
		
		}
		
		return true;

	}

	
	public override string GetDetail()
	{
		// Any non-empty cached value is reused. Even when the buff is missing, the cached value is
		// just the color prefix, so the lookup never runs a second time.
		if(!string.IsNullOrEmpty(m_CdString))
		{
			return m_CdString;
		}
		RingSKillData  pData = (RingSKillData)m_Data;
			m_CdString = "[ffaa33]"+GetDetailFromData(pData,GetLevel());
		return m_CdString;

	}

	
	/// <summary>
	/// Returns the buff's description at the given level, or an empty string when no buff is
	/// registered under the ring's buff ID.
	/// </summary>
	public static string GetDetailFromData(RingSKillData  pData,int _level)
	{

		int buffID = pData.m_BuffID;
		BuffData pBuffData = SkillDataManager.Instance().GetBuffData( buffID );
		
		if(pBuffData != null)
		{
			return BuffMsgHelper.GetBuffDes(pBuffData,_level,0,0.0f);
			
		}
		
		return string.Empty;
	
		
	}
	
}
