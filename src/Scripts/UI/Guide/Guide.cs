/*
 * Holds a list of GuideData entries, empty after construction.
 */
using System.Collections.Generic;

public class Guide 
{
	public List<GuideData> mDatas;
	
	public Guide()
	{
		mDatas = new List<GuideData>();
	}
}
