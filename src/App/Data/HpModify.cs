/*
 * Carries one health change; IsNormalHurt is true only for the Normal and Heal kinds.
 */
using System;

public class HpModify
{
	public HPModifyType m_Type;
	public int m_value;
	public int m_wave;
	public ActorControler m_Owner;
	public Buffer m_Buffer;
	public BuffState m_StateToClear;

	public bool IsNormalHurt()
	{
		return this.m_Type == HPModifyType.Normal || this.m_Type == HPModifyType.Heal;
	}
}
