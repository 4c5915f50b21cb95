/*
 * Formats an integer with a comma before every third digit counted from the right, so 1234567
 * becomes 1,234,567.
 */
using UnityEngine;

public class GameTools
{
	public static string AddComma(int num)
	{
		string str=num.ToString();
		string strCopy=num.ToString();
		int nFinger=0;
		for(int i=str.Length-1;i>0;i--)
		{
            if (nFinger == 2)
            {
                strCopy = strCopy.Insert(i, ",");
                nFinger = 0;
            }
            else
				nFinger++;
		}
		return strCopy;
	}
}
