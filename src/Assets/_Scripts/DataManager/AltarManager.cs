/*
 * Holds altar card rows loaded from a binary TextAsset and picks the row whose ID matches and
 * whose level band contains the current hero level. InitAltarCard appends rows in file order, and
 * GetCardData returns the first match.
 */
using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine;

public class AltarManager
{
    private static AltarManager _instance;

    public AltarData mAltarBase;

    public List<AltarCardData> mCardList = new List<AltarCardData>();

    public static AltarManager Instance()
    {
        if (AltarManager._instance == null)
        {
            AltarManager._instance = new AltarManager();
            if (AltarManager._instance == null)
            {
                Debug.LogError("Failed to create the instance of " + typeof(AltarManager) + " as singleton!");
            }
        }
        return AltarManager._instance;
    }

    /// <summary>
    /// The band is half-open: min 10 and max 20 match hero levels 10 to 19, and with no match the
    /// result is null.
    /// </summary>
    public AltarCardData GetCardData(int id)
    {
        for (int i = 0; i < this.mCardList.Count; i++)
        {
            if (this.mCardList[i].mID == id && this.mCardList[i].mMinLevel <= HeroData.s_heroData.m_Level && this.mCardList[i].mMaxLevel > HeroData.s_heroData.m_Level)
            {
                return this.mCardList[i];
            }
        }
        return null;
    }

    /// <summary>
    /// Each row is an Int32 ID, then the minimum and maximum level as Int32, then a '|'-separated
    /// ID string. Rows are appended, so calling this again adds to those already loaded; any
    /// exception is logged, and rows read before it stay.
    /// </summary>
    public void InitAltarCard(TextAsset _Txt)
    {
        BinaryReader reader = null;
        MemoryStream stream = null;
        try
        {
            stream = new MemoryStream(_Txt.bytes);
            reader = new BinaryReader(stream);

            int _ArtfaceCount = reader.ReadInt16();
            for (int i = 0; i < _ArtfaceCount; i++)
            {
                AltarCardData tmp = new AltarCardData();
                tmp.mID = reader.ReadInt32();
                tmp.mMinLevel = reader.ReadInt32();
                tmp.mMaxLevel = reader.ReadInt32();
                tmp.InitListID(DataManager.ReadStringFrombytesFile(reader, true));
                this.mCardList.Add(tmp);
            }
        }
        catch (Exception arg)
        {
            UnityEngine.Debug.Log(arg.ToString());
        }
    }
}
