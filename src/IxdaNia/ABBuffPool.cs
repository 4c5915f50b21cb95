/*
 * Hands out buffs, each newly allocated, and releases them by clearing their references.
 */
using UnityEngine;

namespace IxdaNia
{
public class ABBuffPool
{
	public static ABBuff GetBuff()
	{
		ABBuff result = null;
		result = new ABBuff();
		result.m_relesed = false;
		return result;
	}

	public static void ReleaseBuff(ABBuff _buff)
	{
		_buff.Release();
	}

	public static void UpdateBuff()
	{
	}
}

}
