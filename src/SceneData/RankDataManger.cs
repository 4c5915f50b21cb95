/*
 * Holds scene, rank and battlefield-skill tables that SceneDataManager.Init reads from one binary
 * asset; Init also stores a trailing float on BattleMap. Scenes and skills go into Hashtables
 * keyed by int id and ranks into an array in file order. The getters return null for unknown ids
 * or out-of-range indexes. RankDataManger is a MonoBehaviour whose Start and Update are empty.
 */
using System.Collections;
using System.IO;
using UnityEngine;

/// <summary>
/// 段位奖励
/// </summary>
public class RankData
{
    public int Rank1;
    public int Rank2;
    public int AllKill;
    public string Name;

    public int m_Att1;
    public int m_AttValue1;
    public int m_Att2;
    public int m_AttValue2;
}

/// <summary>
/// 场景
/// </summary>
public class sceneData
{
    public string Name;
    public string Map;
}

/// <summary>
/// 战场技能数据
/// </summary>
public class MapSkillData
{
    /// <summary>
    /// CD
    /// </summary>
    public float m_CDTime;

    /// <summary>
    /// 效果持续时间
    /// </summary>
    public float m_EffectTime;
}

public class RankDataManger : MonoBehaviour
{

    void Start()
    {

    }

    void Update()
    {

    }
}

public class SceneDataManager
{
    /// <summary>
    /// 单例
    /// </summary>
    static SceneDataManager _instance;

    /// <summary>
    /// 段位数据
    /// </summary>
    RankData[] m_RankDatas;

    /// <summary>
    /// 场景数据
    /// </summary>
    Hashtable m_SceneDatas = new Hashtable();

    /// <summary>
    /// 技能数据
    /// </summary>
    Hashtable m_SkillDatas = new Hashtable();

    public static SceneDataManager Instance()
    {
        if (_instance == null)
        {
            _instance = new SceneDataManager();
            if (_instance == null)
            {
                Debug.LogError("Failed to create the instance of " + typeof(SceneDataManager) + " as singleton!");
            }
        }
        return _instance;
    }

    /// <summary>
    /// 根据ID取场景数据
    /// </summary>
    /// <param name="_ID"></param>
    /// <returns></returns>
    public sceneData GetSceneData(int _ID)
    {
        // Keys were added as boxed ints, so a lookup with an int id matches; a key boxed as
        // another numeric type would not.
        if (m_SceneDatas.ContainsKey(_ID))
            return (sceneData)m_SceneDatas[_ID];
        return null;
    }

    /// <summary>
    /// 战场技能数据
    /// </summary>
    /// <param name="_ID"></param>
    /// <returns></returns>
    public MapSkillData GetMapSkillData(int _ID)
    {
        // Skill ids are read as Int16 but widened to int before they are added, so int lookups
        // match.
        if (m_SkillDatas.ContainsKey(_ID))
            return (MapSkillData)m_SkillDatas[_ID];
        return null;
    }

    /// <summary>
    /// 取得段位数量
    /// </summary>
    /// <returns></returns>
    public int GetRankCount()
    {
        // m_RankDatas is allocated only by Init, so call this after Init has run.
        return m_RankDatas.Length;
    }

    /// <summary>
    /// 根据段位索引值获取取得段位数据
    /// </summary>
    /// <param name="_rank">段位索引值</param>
    /// <returns></returns>
    public RankData GetRankData(int _rank)
    {
        // Returns null for negative or too-large indexes.
        if (_rank < 0 || _rank >= m_RankDatas.Length)
            return null;
        return m_RankDatas[_rank];
    }

    /// <summary>
    /// 初始化
    /// </summary>
    /// <param name="_Txt"></param>
    public void Init(TextAsset _Txt)
    {
        MemoryStream input = null;
        BinaryReader reader = null;

        try
        {
            input = new MemoryStream(_Txt.bytes);
            reader = new BinaryReader(input);
            //存储地图信息
            short _Len = reader.ReadInt16();
            for (int i = 0; i < _Len; i++)
            {
                sceneData _data = new sceneData();
                int _id = reader.ReadInt32();
                _data.Name = DataManager.ReadStringFrombytesFile(reader, true);
                _data.Map = DataManager.ReadStringFrombytesFile(reader, true);
                // Hashtable.Add throws ArgumentException on a repeated id, and the IOException
                // handler below does not catch it.
                m_SceneDatas.Add(_id, _data);
            }

            //存储段位信息
            _Len = reader.ReadInt16();
            m_RankDatas = new RankData[_Len];
            for (int i = 0; i < _Len; i++)
            {
                RankData _data = new RankData();
                // The leading byte is read to keep the stream in step, but its value is not
                // stored; a rank's index is its position in the array.
                byte Rank = reader.ReadByte();
                _data.Rank1 = reader.ReadInt16();
                _data.Rank2 = reader.ReadInt16();
                _data.AllKill = reader.ReadInt32();
                _data.Name = DataManager.ReadStringFrombytesFile(reader, true);
                _data.m_Att1 = reader.ReadInt16();
                _data.m_AttValue1 = reader.ReadInt32();
                _data.m_Att2 = reader.ReadInt16();
                _data.m_AttValue2 = reader.ReadInt32();
                m_RankDatas[i] = _data;
            }
            //存储技能信息
            _Len = reader.ReadInt16();
            for (int i = 0; i < _Len; i++)
            {
                MapSkillData _data = new MapSkillData();
                int _id = reader.ReadInt16();
                // CD and effect time are stored in the file as whole numbers and converted to
                // float.
                _data.m_CDTime = (float)reader.ReadInt16();
                _data.m_EffectTime = (float)reader.ReadInt16();
                m_SkillDatas.Add(_id, _data);
            }
            //本地图格子的resumor  王位战特殊格子需要用到
            BattleMap.Instance().m_resDis = reader.ReadSingle();

            reader.Close();
            input.Close();
            reader = null;
            input = null;
        }
        catch (IOException)
        {
            Debug.Log("Read Build bytesFiles ERROR");
        }
    }


}
