/*
 * Loads one binary table of statue halls, quality tiers, statue records and three int-to-float
 * ratio tables, and serves lookups on them through a lazily created shared instance. Init must run
 * before any getter, because the collections start empty and the dictionary getters throw on a
 * missing key. Init reads the sections strictly in the order halls, qualities, statues, star
 * ratios, quality ratios, number ratios, each preceded by an Int32 record count, so every record's
 * field layout must match the file byte for byte.
 */
using System.Collections.Generic;
using System.IO;
using UnityEngine;

public class DiaoXiangDataManager
{
    static DiaoXiangDataManager _instance;

    /// <summary>
    /// Ratio tables keyed by star, quality and count, filled by the last three sections of Init.
    /// </summary>
    Dictionary<int, float> m_StarRatio = new Dictionary<int, float>();
    Dictionary<int, float> m_QualityRatio = new Dictionary<int, float>();
    Dictionary<int, float> m_NumberRatio = new Dictionary<int, float>();

    Dictionary<int, DiaoXiangQuality> m_DiaoXiangQuality = new Dictionary<int, DiaoXiangQuality>();
    Dictionary<int, DiaoXiangGuanData> m_DiaoXiangGuans = new Dictionary<int, DiaoXiangGuanData>();
    /// <summary>
    /// Statue records in file order, searched linearly by GetDiaoXiangData.
    /// </summary>
    List<DiaoXiangData > mDiaoXiangDatas = new List<DiaoXiangData>();

    public static DiaoXiangDataManager Instance()
    {
        // Creates the instance on the first call and returns that same instance on every later
        // call.
        if (_instance == null)
        {
            _instance = new DiaoXiangDataManager();
            if (_instance == null)
            {
                Debug.LogError("Failed to create the instance of " + typeof(DiaoXiangDataManager) + " as singleton!");
            }
        }
        return _instance;
    }

    public DiaoXiangGuanData GetDiaoXiangGuanData(int key)
    {
        // Plain indexer lookup: an unknown venue ID throws KeyNotFoundException, and the same
        // holds for the other dictionary getters below.
        return m_DiaoXiangGuans[key];
    }

    public int GetDiaoXiangQualityCount()
    {
        return m_DiaoXiangQuality.Count;
    }

    public int GetGuanCount()
    {
        return m_DiaoXiangGuans.Count;
    }

    public float GetStarRatio(int star)
    {
        return m_StarRatio[star];
    }

    public float GetQualityRatio(int Quality)
    {
        return m_QualityRatio[Quality];
    }

    public float GetNumberRatio(int num)
    {
        return m_NumberRatio[num];
    }

    public DiaoXiangQuality GetDiaoXiangQuality(int quality)
    {
        return m_DiaoXiangQuality[quality];
    }

    public DiaoXiangData GetDiaoXiangData(int quality, int title)
    {
        DiaoXiangData tmpDiaoXiang = null;

        // Returns the first record matching both quality and title in file order, or null when
        // none match; a later duplicate is never reached.
        for (int i = 0; i < mDiaoXiangDatas.Count; ++i)
        {
            tmpDiaoXiang = mDiaoXiangDatas[i];
            if (tmpDiaoXiang.mQuality == quality && tmpDiaoXiang.mTitleType == title)
            {
                return tmpDiaoXiang;
            }
        }

        return null;
    }

    public void Init(TextAsset _Txt)
    {
        MemoryStream tmpMS = null;
        BinaryReader tmpReader = null;

        try
        {
            tmpMS = new MemoryStream(_Txt.bytes);
            tmpReader = new BinaryReader(tmpMS);

            //雕像馆
            int gByteCount = tmpReader.ReadInt32();

            // Each hall: ID, name, open level, race as a single byte, then a statue count followed
            // by three Int32 values per statue.
            for (int i = 0; i < gByteCount; ++i)
            {
                DiaoXiangGuanData tmpDiao = new DiaoXiangGuanData();
                tmpDiao.mVenueID = tmpReader.ReadInt32();
                tmpDiao.mVenueName = DataManager.ReadStringFrombytesFile(tmpReader);
                tmpDiao.mOpenLevel = tmpReader.ReadInt32();
                tmpDiao.mRace = (Race)tmpReader.ReadByte();

                int fByteCount = tmpReader.ReadInt32();
                for (int j = 0; j < fByteCount; ++j)
                {
                    DiaoXiang tmpX = new DiaoXiang();
                    tmpX.mStatueId = tmpReader.ReadInt32();
                    tmpX.mHeroId = tmpReader.ReadInt32();
                    tmpX.mPostion = tmpReader.ReadInt32();
                    // Statue j goes into slot j of the five-slot array, so a hall with more than
                    // five statues throws IndexOutOfRangeException, which the IOException handler
                    // does not catch.
                    tmpDiao.mDiaoXiangs[j] = tmpX;
                }

                // Dictionary.Add throws ArgumentException on a repeated venue ID; it is not an
                // IOException, so it escapes Init.
                m_DiaoXiangGuans.Add(tmpDiao.mVenueID, tmpDiao);
            }

            //品阶
            gByteCount = tmpReader.ReadInt32();
            // Each quality: ID, name, open level, a color text parsed by SetColor, then a float
            // contrast.
            for (int i = 0; i < gByteCount; ++i)
            {
                DiaoXiangQuality tmpDiao = new DiaoXiangQuality();
                tmpDiao.mQuality = tmpReader.ReadInt32();
                tmpDiao.mName = DataManager.ReadStringFrombytesFile(tmpReader);
                tmpDiao.mOpenLevel = tmpReader.ReadInt32();
                tmpDiao.SetColor(DataManager.ReadStringFrombytesFile(tmpReader));
                tmpDiao.mContrast = tmpReader.ReadSingle();
                m_DiaoXiangQuality.Add(tmpDiao.mQuality, tmpDiao);
            }

            //雕像数据
            gByteCount = tmpReader.ReadInt32();
            // Each statue record: quality, title, score, then a boolean, two consume values and
            // exactly six Int32 add values; the score precedes the boolean in the file although
            // the class declares them the other way round.
            for (int i = 0; i < gByteCount; ++i)
            {
                DiaoXiangData tmpDiao = new DiaoXiangData();
                tmpDiao.mQuality = tmpReader.ReadInt32();
                tmpDiao.mTitleType = tmpReader.ReadInt32();
                tmpDiao.mScore = tmpReader.ReadInt32();
                tmpDiao.mRelyHero = tmpReader.ReadBoolean();
                tmpDiao.mConsumeAttrType = tmpReader.ReadInt32();
                tmpDiao.mConsumeAttrValue = tmpReader.ReadInt32();

                for (int j = 0; j < 6; ++j)
                {
                    tmpDiao.mAddValue[j] = tmpReader.ReadInt32();
                }

                mDiaoXiangDatas.Add(tmpDiao);
            }

            //加成比列
            gByteCount = tmpReader.ReadInt32();
            // The three ratio sections share one layout, an Int32 key followed by a float, and a
            // repeated key throws in Add.
            for (int i = 0; i < gByteCount; ++i)
            {
                int index = tmpReader.ReadInt32();
                float ratio = tmpReader.ReadSingle();
                m_StarRatio.Add(index, ratio);
            }

            gByteCount = tmpReader.ReadInt32();
            for (int i = 0; i < gByteCount; ++i)
            {
                int index = tmpReader.ReadInt32();
                float ratio = tmpReader.ReadSingle();
                m_QualityRatio.Add(index, ratio);
            }

            gByteCount = tmpReader.ReadInt32();
            for (int i = 0; i < gByteCount; ++i)
            {
                int index = tmpReader.ReadInt32();
                float ratio = tmpReader.ReadSingle();
                m_NumberRatio.Add(index, ratio);
            }

            tmpReader.Close();
            tmpMS.Close();

            tmpReader = null;
            tmpMS = null;

        }
        catch (IOException)
        {
            // EndOfStreamException derives from IOException, so a truncated file lands here: the
            // message is logged and everything read before the failure stays loaded.
            Debug.Log("Read Artiface bytesFiles ERROR");
            return;
        }

    }
}
