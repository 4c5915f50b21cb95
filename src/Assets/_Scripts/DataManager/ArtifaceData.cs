/*
 * Holds display data for one artifact: vertical name strings, three colours, resource names and
 * its consume rows.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class ArtifaceData
{
	public string mNameBG;
	public string mName1;

    public string mName2;

    public Color mColorTop;

    public Color mColorBottom;

    public Color mColorOutLine;

	public short mID;
	public string mResID;

    public List<ArtifaceConsumeData> mConsumes;

    /// <summary>
    /// Puts a newline after every character except the last so the name reads top to bottom, e.g.
    /// "ABC" becomes "A\nB\nC"; type 0 sets mName1, and any other value sets mName2.
    /// </summary>
    public void SetName(string str, int type)
    {
		string name = str;
		int insertIndex = 1;
		for (int i = 0; i < str.Length - 1; i++)
		{
			name = name.Insert(insertIndex, "\n");
			insertIndex += 2;
		}
		if (type == 0)
		{
			mName1 = name;
		}
        else
        {
			mName2 = name;
        }
    }

    /// <summary>
    /// Reads "R.G.B" with values in 0 to 255, e.g. "255.128.0" gives (1, 0.502, 0); type 0 sets
    /// top, 1 bottom, 2 outline, and other values are ignored.
    /// </summary>
    public void SetColor(string str, int type)
    {
        string[] color = str.Split(new char[]
        {
            '.'
        });

		Color colorTmp = new Color((int.Parse(color[0]) / 255f), (int.Parse(color[1]) / 255f), (int.Parse(color[2]) / 255f));
        switch (type)
        {
            case 0:
			mColorTop = colorTmp;
                break;
            case 1:	
			mColorBottom = colorTmp;
                break;
            case 2:
			mColorOutLine = colorTmp;
			break;
            default:
                break;
        }
    }
}
