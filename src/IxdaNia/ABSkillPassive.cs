using UnityEngine;

namespace IxdaNia
{
// a passive skill's extra values that glyphs and equipment add (as SkillPassive keeps them)
public class ABSkillPassive : ABSkill
{
	public int m_exSkillCeng;

	public float m_exRebornMp;

	public PassiveSkillScope m_ExScope;

	public float m_ExTriggerRate;

	public float m_exHpTrigger;
}
}
