/*
 * Loads artifacts, their condition texts and their consume rows from one binary TextAsset and
 * serves them to callers. Init reads the three sections in that order. Consume rows are attached
 * to the already loaded artifact with the same mID, so artifacts must come before them. The list
 * and the dictionary stay null until Init reads at least one entry of their section.
 */
using System.Collections.Generic;
using System.IO;
using UnityEngine;

public class ArtifaceDataManager
{
    private static ArtifaceDataManager _instance;

    private List<ArtifaceData> mArtfaceList;
    private Dictionary<short, string> mArtifaceConditions;

    public static ArtifaceDataManager Instance()
    {
        if (ArtifaceDataManager._instance == null)
        {
            ArtifaceDataManager._instance = new ArtifaceDataManager();
            if (ArtifaceDataManager._instance == null)
            {
                Debug.LogError("Failed to create the instance of " + typeof(ArtifaceDataManager) + " as singleton!");
            }
        }
        return ArtifaceDataManager._instance;
    }

    /// <summary>
    /// Searches linearly by mID and returns null when none matches.
    /// </summary>
    public ArtifaceData GetArtifaceData(int id)
    {
        for (int i = 0; i < this.mArtfaceList.Count; i++)
        {
            if (id == this.mArtfaceList[i].mID)
            {
                return this.mArtfaceList[i];
            }
        }
        return null;
    }

    public string GetArtifaceConditons(int id)
    {
        // The indexer throws KeyNotFoundException for an ID that has no condition text.
        return mArtifaceConditions[((short)id)];
    }

    public ArtifaceConsumeData GetConsumeData(int id, int type)
    {
        // id is a list position in load order, not an mID, and type is 1-based: type 1 returns the
        // first consume row read for that artifact.
        return mArtfaceList[id].mConsumes[type - 1];
    }

    public int GetArtfaceCount()
    {
        return this.mArtfaceList.Count;
    }

    public int GetConsumeGoodsID()
    {
        // Returns the goods ID of the first consume row of the first loaded artifact.
        return mArtfaceList[0].mConsumes[0].mGoodsID;
    }

    public void Init(TextAsset _Txt)
    {
        BinaryReader reader = null;
        MemoryStream stream = null;
        try
        {
            stream = new MemoryStream(_Txt.bytes);
            reader = new BinaryReader(stream);

            // Each artifact is an Int16 ID followed by seven strings: two names, the resource ID,
            // the name background and three colours.
            int _ArtfaceCount = reader.ReadInt16();
            for (int i = 0; i < _ArtfaceCount; i++)
            {
                ArtifaceData tmp = new ArtifaceData();
                tmp.mID = reader.ReadInt16();

                tmp.SetName(DataManager.ReadStringFrombytesFile(reader, true), 0);
                tmp.SetName(DataManager.ReadStringFrombytesFile(reader, true), 1);
				tmp.mResID = DataManager.ReadStringFrombytesFile(reader, true);

				tmp.mNameBG = DataManager.ReadStringFrombytesFile(reader, true);

                tmp.SetColor(DataManager.ReadStringFrombytesFile(reader, true), 0);
                tmp.SetColor(DataManager.ReadStringFrombytesFile(reader, true), 1);
                tmp.SetColor(DataManager.ReadStringFrombytesFile(reader, true), 2);

                if (this.mArtfaceList == null)
                {
                    this.mArtfaceList = new List<ArtifaceData>();
                }
                this.mArtfaceList.Add(tmp);
            }

            _ArtfaceCount = reader.ReadInt16();
            for (int i = 0; i < _ArtfaceCount; i++)
            {
                if (this.mArtifaceConditions == null)
                {
                    this.mArtifaceConditions = new Dictionary<short, string>();
                }
                // Add throws ArgumentException on a repeated ID; that is not an IOException, so it
                // propagates out of Init.
                this.mArtifaceConditions.Add(reader.ReadInt16(), DataManager.ReadStringFrombytesFile(reader, true));
            }

            _ArtfaceCount = reader.ReadInt16();
            short id = 0;
            for (int i = 0; i < _ArtfaceCount; i++)
            {
                ArtifaceConsumeData tmp = new ArtifaceConsumeData();
                id = reader.ReadInt16();
                tmp.mID = id;
                tmp.mType = reader.ReadInt16();
                tmp.mAttrType = reader.ReadInt16();
                tmp.mAttrValue = reader.ReadInt16();
                tmp.mGoodsID = reader.ReadInt16();
                tmp.mGoodsCount = reader.ReadInt16();

                // An ID with no loaded artifact makes GetArtifaceData return null, and this line
                // then throws NullReferenceException.
                if (this.GetArtifaceData(id).mConsumes == null)
                {
                    this.GetArtifaceData(id).mConsumes = new List<ArtifaceConsumeData>();
                }
                this.GetArtifaceData(id).mConsumes.Add(tmp);
            }

            reader.Close();
            stream.Close();
            reader = null;
            stream = null;
        }
        catch (IOException)
        {
            // Only IOException is caught, such as an end-of-stream read from a short file;
            // sections read before it stay loaded.
            Debug.Log("Read Artiface bytesFiles ERROR");
        }
    }
}
