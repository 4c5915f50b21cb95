/*
 * Plain data records for statues, their quality tiers and the halls that hold them;
 * DiaoXiangDataManager.Init fills them from a binary table, and DiaoXiangQuality.SetColor turns a
 * color text into a Unity Color.
 */
using System;
using UnityEngine;

public class DiaoXiangData
{
    public int mQuality;
    public int mTitleType;
    public bool mRelyHero;
    public int mScore;
    public int mConsumeAttrType;
    public int mConsumeAttrValue;
    public int[] mAddValue = new int[6];
}


public class DiaoXiangQuality
{
    public int mQuality;
    public int mOpenLevel;
    public string mName;
    public float mContrast;
    public Color mColor;
    public void SetColor(string info)
    {
        // Expects at least three '|'-separated integers from 0 to 255, e.g. "255|128|0" gives
        // about (1, 0.502, 0); extra parts are parsed but unused, and fewer than three or a
        // non-integer part throws.
        string[] strPos = info.Split('|');
        int[] tmpPos = new int[strPos.Length];
        for (int j = 0; j < strPos.Length; ++j)
        {
            tmpPos[j] = int.Parse(strPos[j]);
        }

        mColor = new Color(tmpPos[0]/255.0f, tmpPos[1]/255.0f, tmpPos[2]/255.0f);
    }
}

public class DiaoXiang
{
    public int mStatueId;
    public int mHeroId;
    public int mPostion;
    public int mVenueId;
}

public class DiaoXiangGuanData
{
    public int mVenueID;
    public string mVenueName;
    public int mOpenLevel;
    public Race mRace;
    public DiaoXiang[] mDiaoXiangs = new DiaoXiang[5];

}
