/// <summary>
/// Keeps a static pool of HpModify objects. AddHpModify clears the owner, buffer, wave and state
/// before pooling an object, and GetHpModify creates a fresh one only when the pool is empty.
/// </summary>
public class SkillStatePool
{
	public static  NList<HpModify> s_HpModifyList = new NList<HpModify>();
	public static void AddHpModify(HpModify _hpModify)
	{
		_hpModify.m_wave = 0;
		_hpModify.m_Owner = null;
		_hpModify.m_Buffer = null;
		_hpModify.m_StateToClear = BuffState.NONE;
		s_HpModifyList.Add(_hpModify);
	}

	public static HpModify GetHpModify()
	{
		if(s_HpModifyList.size <= 0)
		{
			s_HpModifyList.Add(new HpModify());
		}
		return s_HpModifyList.Pop();
	}

	
	
}
