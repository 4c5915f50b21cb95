/*
 * Loads PVP rank sections, tactics and three reward tables from one binary asset into the
 * Pvp2DataManager singleton, then answers lookups on them. Init must run before the lookups, and
 * it appends to the lists without clearing them, so each call adds entries. GetSectionData and
 * GetNextSectionData scan the section list from its end, so they rely on the file listing sections
 * in ascending score order, an order Init keeps.
 */
using System.IO;
using UnityEngine;

/// <summary>
/// 段位参数
/// </summary>
public class Section_Data
{
    /// <summary>
    /// 段位积分
    /// </summary>
    public short m_Score;

    /// <summary>
    /// 段位名
    /// </summary>
    public string m_Name;

    /// <summary>
    /// 段位Icon
    /// </summary>
    public short m_Icon;

    /// <summary>
    /// 进攻胜利积分
    /// </summary>
    public short m_ATkWinScore;

    /// <summary>
    /// 进攻失败积分
    /// </summary>
    public short m_ATkFailScore;

    /// <summary>
    /// 防守胜利积分
    /// </summary>
    public short m_DefWinScore;

    /// <summary>
    /// 防守失败积分
    /// </summary>
    public short m_DefFailScore;
}

/// <summary>
/// 战役战术参数
/// </summary>
public class Tactics_Data
{
    /// <summary>
    /// 战术ID
    /// </summary>
    public short m_ID;

    /// <summary>
    /// 战术名
    /// </summary>
    public string m_Name;

    /// <summary>
    /// 战术图标
    /// </summary>
    public short m_Icon;

    /// <summary>
    /// 战术描述
    /// </summary>
    public string m_Des;

    /// <summary>
    /// 战术本身属性
    /// </summary>
    public short m_Att;
    /// <summary>
    /// 属性值
    /// </summary>
    public int m_AttVale;
}

/// <summary>
/// PVP奖励数据结构
/// </summary>
public class PvpAwardData
{
    /// <summary>
    /// 积分
    /// </summary>
    public int m_score;

    /// <summary>
    /// 物品ID
    /// </summary>
    public int[] m_goodsID = new int[3];

    /// <summary>
    /// 物品数量
    /// </summary>
    public int[] m_goodsCount = new int[3];

    /// <summary>
    /// 奖励属性
    /// </summary>
    public int[] m_Atts = new int[3];

    /// <summary>
    /// 属性值
    /// </summary>
    public int[] m_AttValue = new int[3];
}



/// <summary>
/// PVP2数据管理
/// </summary>
public class Pvp2DataManager
{
    /// <summary>
    /// 单例
    /// </summary>
    static Pvp2DataManager _instance;

    /// <summary>
    /// 段位
    /// </summary>
    public NList<Section_Data> m_SectionDatas = new NList<Section_Data>();
    /// <summary>
    /// 战术
    /// </summary>
    public NList<Tactics_Data> m_Tactics = new NList<Tactics_Data>();

    /// <summary>
    /// 每日奖励
    /// </summary>
    public NList<PvpAwardData> m_dayAwards = new NList<PvpAwardData>();
    /// <summary>
    /// 每周奖励
    /// </summary>
    public NList<PvpAwardData> m_weekAwards = new NList<PvpAwardData>();

    /// <summary>
    /// 段位奖励
    /// </summary>
    public NList<PvpAwardData> m_SecionAwards = new NList<PvpAwardData>();


    public static Pvp2DataManager Instance()
    {
        if (_instance == null)
        {
            _instance = new Pvp2DataManager();
            if (_instance == null)
            {
                Debug.LogError("Failed to create the instance of " + typeof(Pvp2DataManager) + " as singleton!");
            }
        }
        return _instance;
    }

    /// <summary>
    /// 获取当前段位
    /// </summary>
    /// <param name="_score"></param>
    /// <returns></returns>
    public Section_Data GetSectionData(int _score)
    {
        // Scans from the highest index down and returns the first section whose threshold is at or
        // below _score. For example, with thresholds 0, 100 and 300, score 150 gives the 100
        // section, and a score below every threshold gives null.
        int _tmpL = m_SectionDatas.size;
        for (int i = _tmpL - 1; i >= 0; i--)
        {
            Section_Data data = m_SectionDatas[i];
            if (_score >= data.m_Score)
                return data;
        }
        return null;
    }

    // 获取下一个段位
    public Section_Data GetNextSectionData(int _score)
    {
        int _tmpL = m_SectionDatas.size;
        for (int i = _tmpL - 1; i >= 0; i--)
        {
            Section_Data data = m_SectionDatas[i];
            if (_score >= data.m_Score)
            {
                // At the top section the top section itself is returned. For example, with
                // thresholds 0, 100 and 300, score 150 yields the 300 section and score 350 yields
                // 300 again.
                if (i == _tmpL - 1)
                    return m_SectionDatas[_tmpL - 1];
                return m_SectionDatas[i + 1];
            }
        }
        return null;
    }

    /// <summary>
    /// 获取战术ById
    /// </summary>
    /// <param name="_id"></param>
    /// <returns></returns>
    public Tactics_Data GetTacticsData(int _id)
    {
        // Linear search by id; returns null if no tactic matches.
        foreach (Tactics_Data _data in m_Tactics)
        {
            if (_data.m_ID == _id)
                return _data;
        }
        return null;
    }


    /// <summary>
    /// 初始化
    /// </summary>
    /// <param name="_Txt"></param>
    public void Init(TextAsset _Txt)
    {
        // Fields are read in exact file order with no markers, so a record layout change must
        // match the asset. Each of the five blocks starts with an Int16 count.
        MemoryStream input = null;
        BinaryReader reader = null;

        try
        {
            input = new MemoryStream(_Txt.bytes);
            reader = new BinaryReader(input);

            //段位信息
            short _Len = reader.ReadInt16();
            for (int i = 0; i < _Len; i++)
            {
                Section_Data data = new Section_Data();
                data.m_Score = reader.ReadInt16();
                data.m_Name = DataManager.ReadStringFrombytesFile(reader, true);
                data.m_Icon = reader.ReadInt16();
                data.m_ATkWinScore = reader.ReadInt16();
                data.m_ATkFailScore = reader.ReadInt16();
                data.m_DefWinScore = reader.ReadInt16();
                data.m_DefFailScore = reader.ReadInt16();
                m_SectionDatas.Add(data);
            }

            //战术信息
            _Len = reader.ReadInt16();
            for (int i = 0; i < _Len; i++)
            {
                Tactics_Data data = new Tactics_Data();
                data.m_ID = reader.ReadInt16();
                // In the tactic record the icon comes before the name, unlike the section record,
                // where the name comes first.
                data.m_Icon = reader.ReadInt16();
                data.m_Name = DataManager.ReadStringFrombytesFile(reader, true);
                data.m_Des = DataManager.ReadStringFrombytesFile(reader, true);
                data.m_Att = reader.ReadInt16();
                data.m_AttVale = reader.ReadInt32();
                m_Tactics.Add(data);
            }

            //每日奖励数据
            _Len = reader.ReadInt16();
            for (int i = 0; i < _Len; i++)
            {
                PvpAwardData data = new PvpAwardData();
                // All three award tables share one layout: an Int32 score, three goods id and
                // count pairs, then three attribute pairs whose id is an Int16 widened to int.
                data.m_score = reader.ReadInt32();

                for (int j = 0; j < 3; j++)
                {
                    data.m_goodsID[j] = reader.ReadInt32();
                    data.m_goodsCount[j] = reader.ReadInt32();
                }
                for (int j = 0; j < 3; j++)
                {
                    data.m_Atts[j] = reader.ReadInt16();
                    data.m_AttValue[j] = reader.ReadInt32();
                }
                m_dayAwards.Add(data);
            }

            //每周奖励数据
            _Len = reader.ReadInt16();
            for (int i = 0; i < _Len; i++)
            {
                PvpAwardData data = new PvpAwardData();
                data.m_score = reader.ReadInt32();

                for (int j = 0; j < 3; j++)
                {
                    data.m_goodsID[j] = reader.ReadInt32();
                    data.m_goodsCount[j] = reader.ReadInt32();
                }
                for (int j = 0; j < 3; j++)
                {
                    data.m_Atts[j] = reader.ReadInt16();
                    data.m_AttValue[j] = reader.ReadInt32();
                }
                m_weekAwards.Add(data);
            }

            //段位奖励数据
            _Len = reader.ReadInt16();
            for (int i = 0; i < _Len; i++)
            {
                PvpAwardData data = new PvpAwardData();
                data.m_score = reader.ReadInt32();
                for (int j = 0; j < 3; j++)
                {
                    data.m_goodsID[j] = reader.ReadInt32();
                    data.m_goodsCount[j] = reader.ReadInt32();
                }
                for (int j = 0; j < 3; j++)
                {
                    data.m_Atts[j] = reader.ReadInt16();
                    data.m_AttValue[j] = reader.ReadInt32();
                }
                m_SecionAwards.Add(data);
            }

            reader.Close();
            input.Close();
            reader = null;
            input = null;
        }
        catch (IOException)
        {
            Debug.Log("Read Npc bytesFiles ERROR");
        }
    }


}
