/*
 * Loads three tech tables from one binary TextAsset into lists on a shared TechDataManager and
 * looks up entries by linear scan. Init reads the sections in fixed order, each prefixed by a
 * 16-bit count: TechData rows, then TechDataInfo rows, then TechUpdateData rows. The single-item
 * lookups return the first match in file order or null. GetTechInfoByType builds a new list of
 * every info row of one type.
 */
using System.Collections.Generic;
using UnityEngine;
using System.IO;

public class TechData
{
    public short m_Type;
    public string m_Name;
    public string m_Des;
    public short m_UnionLevel;
    public short m_PicID;
};

public class TechDataInfo
{
    public short m_ID;
    public short m_Type;
    public string m_Name;
    public short m_ImageID;
}

public class TechUpdateData
{
    public short m_ID;
    public short m_level;
    public int m_Exp;
    public string m_Des;
}

public class TechDataManager
{
    /// <summary>
    /// 科技管理器的实例唯一变量
    /// </summary>
    private static TechDataManager _instance;

    /// <summary>
    /// Public, unlike the other two lists. Rows with a repeated m_Type are all kept, but
    /// GetTechData returns only the first.
    /// </summary>
    public NList<TechData> m_TechDatas = new NList<TechData>();

    private NList<TechDataInfo> m_TechInfos = new NList<TechDataInfo>();
    private NList<TechUpdateData> m_TechUpdateDatas = new NList<TechUpdateData>();

    /// <summary>
    /// 单例模式 通过这个函数 外部可以调用类的接口及访问内部数据
    /// </summary>
    /// <returns> 科技管理类 的实例</returns>
    public static TechDataManager Instance()
    {
        /// 如果 _instance 不存在，则生成实例对象
        if (_instance == null)
        {
            _instance = new TechDataManager() as TechDataManager;
            if (_instance == null)
            {
                Debug.LogError("Failed to create the instance of " + typeof(TechDataManager) + " as singleton!");
            }
        }

        return _instance;
    }

    public TechData GetTechData(int _Type)
    {
        for (int i = 0; i < m_TechDatas.Count; ++i)
        {
            if (m_TechDatas[i].m_Type == _Type)
            {
                return m_TechDatas[i];
            }
        }
        return null;
    }

    /// <summary>
    /// Scans in file order and returns the first info row whose ID matches, or null when none does.
    /// </summary>
    public TechDataInfo GetPerLuckData(int ID)
    {
        for (int i = 0; i < m_TechInfos.Count; ++i)
        {
            if (m_TechInfos[i].m_ID == ID)
            {
                return m_TechInfos[i];
            }
        }
        return null;
    }

    /// <summary>
    /// Compares each stored 16-bit type with the enum's integer value. Returns an empty list, never
    /// null, when nothing matches.
    /// </summary>
    public List<TechDataInfo> GetTechInfoByType(TechType type)
    {
        List<TechDataInfo> list = new List<TechDataInfo>();
        for (int i = 0; i < m_TechInfos.Count; ++i)
        {
            if (m_TechInfos[i].m_Type == (int)type)
            {
                list.Add(m_TechInfos[i]);
            }
        }
        return list;
    }

    /// <summary>
    /// Both ID and level must match. Rows are scanned in file order, so if a pair is repeated the
    /// earliest row wins.
    /// </summary>
    public TechUpdateData GetGuidLuckNumData(int _ID, int _Level)
    {
        for (int i = 0; i < m_TechUpdateDatas.Count; ++i)
        {
            if (m_TechUpdateDatas[i].m_ID == _ID && m_TechUpdateDatas[i].m_level == _Level)
            {
                return m_TechUpdateDatas[i];
            }
        }
        return null;
    }

    /// <summary>
    /// Adds to the existing lists without clearing them first, so a second call appends another
    /// copy of every table.
    /// </summary>
    public void Init(TextAsset _Txt)
    {
        /// 读取文件	
        MemoryStream MStream = null;
        BinaryReader BinearyReader = null;

        try
        {
            MStream = new MemoryStream(_Txt.bytes);
            BinearyReader = new BinaryReader(MStream);

            int nMaxvalue = BinearyReader.ReadInt16();
            for (int i = 0; i < nMaxvalue; ++i)
            {
                TechData tmpdata = new TechData();
                tmpdata.m_Type = BinearyReader.ReadInt16();
                tmpdata.m_Name = DataManager.ReadStringFrombytesFile(BinearyReader, true);
                tmpdata.m_Des = DataManager.ReadStringFrombytesFile(BinearyReader, true);
                tmpdata.m_UnionLevel = BinearyReader.ReadInt16();
                tmpdata.m_PicID = BinearyReader.ReadInt16();
                m_TechDatas.Add(tmpdata);
            }

            // Each section count is read only after all rows of the previous section, so the
            // sections can't be skipped or reordered.
            nMaxvalue = BinearyReader.ReadInt16();
            for (int i = 0; i < nMaxvalue; ++i)
            {
                TechDataInfo tmpdata = new TechDataInfo();
                tmpdata.m_ID = BinearyReader.ReadInt16();
                tmpdata.m_Type = BinearyReader.ReadInt16();
                tmpdata.m_Name = DataManager.ReadStringFrombytesFile(BinearyReader, true);
                tmpdata.m_ImageID = BinearyReader.ReadInt16();
                m_TechInfos.Add(tmpdata);
            }

            nMaxvalue = BinearyReader.ReadInt16();
            for (int i = 0; i < nMaxvalue; ++i)
            {
                TechUpdateData tmpdata = new TechUpdateData();
                tmpdata.m_ID = BinearyReader.ReadInt16();
                tmpdata.m_level = BinearyReader.ReadInt16();
                tmpdata.m_Exp = BinearyReader.ReadInt32();
                tmpdata.m_Des = DataManager.ReadStringFrombytesFile(BinearyReader, true);
                m_TechUpdateDatas.Add(tmpdata);
            }

            BinearyReader.Close();
            MStream.Close();
            BinearyReader = null;
            MStream = null;
        }
        catch (System.IO.IOException ex)
        {
            // Also reached on end-of-stream from a short file. Rows read before the error stay in
            // the lists.
            Debug.Log("Read Npc bytesFiles ERROR");
        }
    }
}
