/*
 * Wraps System.Random so that a battle can be reseeded; the same seed then gives the same
 * sequence.
 */
using UnityEngine;

public class ABRandom
{
	private global::System.Random m_Random = new global::System.Random();

	public void SetSeed(int _seed)
	{
		m_Random = new global::System.Random(_seed);
	}

	public int Range(int max)
	{
		return m_Random.Next(max);
	}

	public int Range(int min, int max)
	{
		return m_Random.Next(min, max);
	}

	public int Next()
	{
		return m_Random.Next();
	}
}
