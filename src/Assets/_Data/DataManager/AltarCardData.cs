/*
 * Holds one altar card row: an ID, a hero level band, and a list of IDs parsed from text.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class AltarCardData
{
	public int mMinLevel;

	public int mMaxLevel;

	public int mID;

	public List<int> mListID = new List<int>();

	public void InitListID(string str)
	{
		// Drops the last character before splitting on '|', so "3|7|12|" becomes [3, 7, 12].
		str = str.Substring(0, str.Length - 1);
		string[] ss = str.Split(new char[]
		{
			'|'
		});
		int[] tmps = Array.ConvertAll<string, int>(ss, delegate(string s)
		{
			return int.Parse(s);
		});
		this.mListID = new List<int>(tmps);
	}
}
