/*
 * Holds sociaty configuration tables parsed from binary TextAssets: per-level limits and unlocks,
 * per-role-level donation costs and gains, an icon name table, and a few single-value settings.
 * Each Init method reads one asset laid out as a 16-bit count followed by fixed-layout records.
 * The results go into public dictionaries or fields on the one shared SociatyDataManager. The
 * getters read those tables afterwards, so the matching Init must run first. The donation lookup
 * falls back to the highest configured level and caches that entry after its first use.
 */
using System.Collections.Generic;
using UnityEngine;
using System.IO;
/// <summary>
/// One row of the level table, keyed by mLevel; the field order matches the read order in
/// InitLevel.
/// </summary>
public class SociatyLevelData
{
    public short mLevel;
    public int mNeedContribution;
    public short mMaxmember;
    public short mDonateRmbTimes;
    public short mDonateMoneyTimes;
    public short mDonateWoodTimes;
    public bool mCanStruckTask;
    public bool mCanShop;
    public bool mCanMercenary;
    public bool mCanSociatyWar;
}
/// <summary>
/// One row of the donation table, keyed by mLevel and filled by InitContribution in declaration
/// order.
/// </summary>
public class SociatyContributionData
{
    public short mLevel;
    public int mConsumeRmb;
    public int mConsumeMoney;
    public int mConsumeWood;
    public short mGetDkp;
    public short mGetDevoteValue;
}
/// <summary>
/// Filled by InitConfig from two separate sections: mDkpMax comes from the third section and every
/// other field from the second.
/// </summary>
public class SociatyHeroCampConfig
{
    public int mCommonReward;
    public short mMinTime;
    public short mMemberNum;
    public short mAttriType;
    public short mLevel;
    public int mDkpMax;
}
public class SociatyDataManager
{
    /// <summary>
    /// Icon names keyed by id; GetIconID searches this dictionary by value.
    /// </summary>
    public Dictionary<short, string> m_SociatyIconDatas = new Dictionary<short, string>();
    private static SociatyDataManager _instance;
    public Dictionary<short, SociatyLevelData> m_SociatyLevelDatas = new Dictionary<short, SociatyLevelData>();
    public Dictionary<short, SociatyContributionData> m_SociatyContributionDatas = new Dictionary<short, SociatyContributionData>();
    /// <summary>
    /// Set by InitConfig's first section. Each record there overwrites these two fields, so only
    /// the last record's values remain.
    /// </summary>
    public short mVipLevel; 
    public short mNeedMoney;
    public SociatyHeroCampConfig mHeroCampConfig;

    /// <summary>
    /// Cache for the highest-keyed donation entry. It is set on the first fallback and never
    /// recomputed, so rows added later by InitContribution do not change it.
    /// </summary>
    SociatyContributionData m_SociatyContributionDataMax = null;
    /// <summary>
    /// Returns the exact row when the level is a key, otherwise the highest-keyed row. With keys
    /// 10, 20 and 30, level 20 gives row 20, while both level 35 and level 15 give row 30. The
    /// fallback does not pick the nearest level. The level is cast to short before lookup.
    /// </summary>
    public SociatyContributionData GetSociatyDonation(int roleLevel)
    {
        if (m_SociatyContributionDatas.ContainsKey((short)roleLevel))
            return m_SociatyContributionDatas[(short)roleLevel];
        else
        {
            if (m_SociatyContributionDataMax == null)
            {
                // Scans all keys for the largest, because dictionary key order is not sorted.
                List<short> tmplist = new List<short>(m_SociatyContributionDatas.Keys);
                short keyMax = tmplist[0];
                for (int i = 1; i < m_SociatyContributionDatas.Count; i++)
                {
                    if (tmplist[i] > keyMax)
                    {
                        keyMax = tmplist[i];
                    }
                }
                m_SociatyContributionDataMax = m_SociatyContributionDatas[keyMax];
            }
            return m_SociatyContributionDataMax;
        }
    }
    /// <summary>
    /// Returns -1 for a level that is not in the table, so callers can probe without an exception.
    /// </summary>
    public int GetSociatyLevelUpValue(short curLevel)
    {
        if (m_SociatyLevelDatas.ContainsKey(curLevel))
            return m_SociatyLevelDatas[curLevel].mNeedContribution;
        return -1;
    }
    /// <summary>
    /// Throws KeyNotFoundException for an unknown level; GetSociatyLevelUpValue is the non-throwing
    /// probe.
    /// </summary>
    public SociatyLevelData GetSociatyLevelData(short curLevel)
    {
        return m_SociatyLevelDatas[curLevel];
    }
    public static SociatyDataManager Instance()
    {
        if (_instance == null)
        {
            _instance = new SociatyDataManager() as SociatyDataManager;
            if (_instance == null)
            {
                Debug.LogError("Failed to create the instance of " + typeof(SociatyDataManager) + " as singleton!");
            }
        }
        return _instance;
    }
    /// <summary>
    /// Linear search by value using ordinal string equality. Returns the first matching key in
    /// dictionary order, or 1 when nothing matches, so an unknown name is indistinguishable from a
    /// real id 1.
    /// </summary>
    public int GetIconID(string name)
    {
        foreach (KeyValuePair<short, string> data in m_SociatyIconDatas)
        {
            if (data.Value.Equals(name))
                return data.Key;
        }
        return 1;
    }
    /// <summary>
    /// 公会等级配置信息初始化
    /// </summary>
    /// <param name="_Txt"></param>
    public void InitLevel(TextAsset _Txt)
    {
        MemoryStream MStream = null;
        BinaryReader BinearyReader = null;
        try
        {
            MStream = new MemoryStream(_Txt.bytes);
            BinearyReader = new BinaryReader(MStream);
            int nMaxvalue = BinearyReader.ReadInt16();
            for (int i = 0; i < nMaxvalue; ++i)
            {
                SociatyLevelData Data = new SociatyLevelData();
                Data.mLevel = BinearyReader.ReadInt16();
                Data.mNeedContribution = BinearyReader.ReadInt32();
                Data.mMaxmember = BinearyReader.ReadInt16();
                Data.mDonateRmbTimes = BinearyReader.ReadInt16();
                Data.mDonateMoneyTimes = BinearyReader.ReadInt16();
                Data.mDonateWoodTimes = BinearyReader.ReadInt16();
                Data.mCanStruckTask = BinearyReader.ReadBoolean();
                Data.mCanShop = BinearyReader.ReadBoolean();
                Data.mCanMercenary = BinearyReader.ReadBoolean();
                Data.mCanSociatyWar = BinearyReader.ReadBoolean();
                // Add is used, so a repeated mLevel throws ArgumentException. That exception is
                // not caught by the IOException handler below.
                m_SociatyLevelDatas.Add( Data.mLevel, Data);
            }
            BinearyReader.Close();
            MStream.Close();
            BinearyReader = null;
            MStream = null;
        }
        catch (System.IO.IOException ex)
        {
            Debug.Log("Read Build bytesFiles ERROR");
        }
    }

    /// <summary>
    /// Uses the same pattern as InitLevel. Each row is a 16-bit level, three 32-bit costs and two
    /// 16-bit gains. A repeated level throws on Add.
    /// </summary>
    public void InitContribution(TextAsset _Txt)
    {
        MemoryStream MStream = null;
        BinaryReader BinearyReader = null;
        try
        {
            MStream = new MemoryStream(_Txt.bytes);
            BinearyReader = new BinaryReader(MStream);
            int nMaxvalue = BinearyReader.ReadInt16();
            for (int i = 0; i < nMaxvalue; ++i)
            {
                SociatyContributionData Data = new SociatyContributionData();
                Data.mLevel = BinearyReader.ReadInt16();
                Data.mConsumeRmb = BinearyReader.ReadInt32();
                Data.mConsumeMoney = BinearyReader.ReadInt32();
                Data.mConsumeWood = BinearyReader.ReadInt32();
                Data.mGetDkp = BinearyReader.ReadInt16();
                Data.mGetDevoteValue = BinearyReader.ReadInt16();
                m_SociatyContributionDatas.Add(Data.mLevel, Data);
            }
            BinearyReader.Close();
            MStream.Close();
            BinearyReader = null;
            MStream = null;
        }
        catch (System.IO.IOException ex)
        {
            Debug.Log("Read Build bytesFiles ERROR");
        }
    }

    /// <summary>
    /// 公会 图标
    /// </summary>
    /// <param name="_Txt"></param>
    public void InitIcon(TextAsset _Txt)
    {
        MemoryStream MStream = null;
        BinaryReader BinearyReader = null;
        try
        {
            MStream = new MemoryStream(_Txt.bytes);
            BinearyReader = new BinaryReader(MStream);
            int nMaxvalue = BinearyReader.ReadInt16();
            string strAll = string.Empty;
            for (int i = 0; i < nMaxvalue; ++i)
            {
                short id = BinearyReader.ReadInt16();
                // The id is read before its string because it precedes the string in the stream. A
                // repeated id overwrites the earlier name instead of throwing, unlike the level
                // and contribution tables.
                if (m_SociatyIconDatas.ContainsKey(id))
                {
                    m_SociatyIconDatas[id] = DataManager.ReadStringFrombytesFile(BinearyReader, true);
                }
                else
                {
                    m_SociatyIconDatas.Add(id, DataManager.ReadStringFrombytesFile(BinearyReader, true));
                }
            }
            BinearyReader.Close();
            MStream.Close();
            BinearyReader = null;
            MStream = null;
        }
        catch (System.IO.IOException ex)
        {
            Debug.Log("Read Build bytesFiles ERROR");
        }
    }

    /// <summary>
    /// The file has three sections, each led by its own 16-bit count. Records within a section
    /// overwrite the same fields, so with a count of 2 only the second record survives. The third
    /// section writes into the object created by the second, so a non-zero third count needs a
    /// non-zero second count in the same file or an earlier call. With a zero second count,
    /// mHeroCampConfig keeps whatever it held before.
    /// </summary>
    public void InitConfig(TextAsset _Txt)
    {
        MemoryStream MStream = null;
        BinaryReader BinearyReader = null;
        try
        {
            MStream = new MemoryStream(_Txt.bytes);
            BinearyReader = new BinaryReader(MStream);
            int nMaxvalue = BinearyReader.ReadInt16();
            for (int i = 0; i < nMaxvalue; ++i)
            {
                mVipLevel = BinearyReader.ReadInt16();
                mNeedMoney = BinearyReader.ReadInt16();
            }
            nMaxvalue = BinearyReader.ReadInt16();
            for (int i = 0; i < nMaxvalue; ++i)
            {
                // A fresh object is created for each record and replaces any earlier one, which
                // also drops an mDkpMax set by an earlier InitConfig call.
                mHeroCampConfig = new SociatyHeroCampConfig();
                mHeroCampConfig.mCommonReward = BinearyReader.ReadInt32();
                mHeroCampConfig.mMinTime = BinearyReader.ReadInt16();
                mHeroCampConfig.mMemberNum = BinearyReader.ReadInt16();
                mHeroCampConfig.mAttriType = BinearyReader.ReadInt16();
                mHeroCampConfig.mLevel = BinearyReader.ReadInt16();
            }
            nMaxvalue = BinearyReader.ReadInt16();
            for (int i = 0; i < nMaxvalue; ++i)
            {
                // Each record overwrites mDkpMax, so only the last value in this section is kept.
                mHeroCampConfig.mDkpMax = BinearyReader.ReadInt32();
            }
            BinearyReader.Close();
            MStream.Close();
            BinearyReader = null;
            MStream = null;
        }
        catch (System.IO.IOException ex)
        {
            Debug.Log("Read Build bytesFiles ERROR");
        }

    }
}
