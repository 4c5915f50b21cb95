/*
 * Loads team-copy tables from one binary TextAsset into three dictionaries on a shared
 * TeamDataManager. Copy definitions are keyed by ID, two-slot reward rows by a combined ID and
 * member key, and NPC stat rows by NPC ID. Init reads the three sections in that fixed order, each
 * led by a 16-bit count. The three getters return null for missing keys. The reward getter
 * rebuilds the same combined key that Init used when storing a row.
 */
using System.Collections.Generic;
using UnityEngine;
using System.IO;

public class TeamCopyData
{
    public short m_ID;
    public string m_copyName;
    public short m_HeroID;
    public short m_ImageID;
    /// <summary>
    /// Always three entries, filled by Init from three consecutive 32-bit values.
    /// </summary>
    public int[] m_Battles = new int[3];
    public string m_Tip;


}

public class TeamReWardData
{
    public short m_ID;
    public short m_Member;
    /// <summary>
    /// Parallel two-slot arrays: index 0 across all three arrays forms one type/ID/count reward,
    /// and index 1 forms the other.
    /// </summary>
    public byte[] m_ReWardType = new byte[2];
    public short[] m_ReWardID = new short[2];
    public int[] m_ReWardCount = new int[2];
}

public class TeamNpcData
{
    public short m_NPCID;
    public int m_Attack;
    public int m_MaxHp;
    public int m_DirectDefence;
    public float m_HurtAdd;
    public float m_HurtReduce;
    public float m_Cir;
    public float m_Touth;
    /// <summary>
    /// Always three entries, read as 16-bit values after the four float stats.
    /// </summary>
    public short[] m_AddLevel = new short[3];
}

// 队伍副本管理器
public class TeamDataManager
{
    /// <summary>
    /// 队伍副本管理器的实例唯一变量
    /// </summary>
    private static TeamDataManager _instance;



	// dictionary 存储序列化数据
	private Dictionary<int, TeamCopyData> m_TeamCopyDatas = new Dictionary<int, TeamCopyData>();
    private Dictionary<int, TeamReWardData> m_TeamReWardDatas = new Dictionary<int, TeamReWardData>();
    private Dictionary<int, TeamNpcData> m_TeamNpcDatas = new Dictionary<int, TeamNpcData>();
    /// <summary>
    /// 单例模式 通过这个函数 外部可以调用类的接口及访问内部数据
    /// </summary>
    /// <returns> 队伍副本管理类 的实例</returns>
    public static TeamDataManager Instance()
    {
        /// 如果 _instance 不存在，则生成实例对象
        if (_instance == null)
        {
            _instance = new TeamDataManager() as TeamDataManager;
            if (_instance == null)
            {
                Debug.LogError("Failed to create the instance of " + typeof(TeamDataManager) + " as singleton!");
            }
        }

        return _instance;
    }
    // 获取组队副本的数据
    public TeamCopyData GetTeamCopyData(int _ID)
    {
        if (!m_TeamCopyDatas.ContainsKey(_ID))
        {
            return null;
        }
        return m_TeamCopyDatas[_ID];
    }

    /// <summary>
    /// Combines a copy ID and a member count into one int key. For example, ID 12 with 3 members
    /// gives 3*30000+12 = 90012. Distinct pairs give distinct keys only while IDs stay within
    /// 0..29999.
    /// </summary>
    public int GetReWardKey(int _ID, int _Member)
    {
        int _key = _Member * 30000 + _ID;
        return _key;
    }
    // 获取组队副本的奖励数据
    public TeamReWardData GetTeamReWardData(int _ID, int _Member)
    {
        // Must use the same key formula as Init, because both storing and lookup go through
        // GetReWardKey.
        _ID = GetReWardKey(_ID, _Member);
        if (!m_TeamReWardDatas.ContainsKey(_ID))
        {
            return null;
        }
        return m_TeamReWardDatas[_ID];
    }

    // 获取怪物的数据
    public TeamNpcData GetTeamNpcData(int _ID)
    {
        if (!m_TeamNpcDatas.ContainsKey(_ID))
        {
            return null;
        }
        return m_TeamNpcDatas[_ID];
    }

    /// <summary>
    /// 组队副本的数据
    /// </summary>
    /// <param name="_Txt"> 组队副本数据配置文件 </param>
    public void Init(TextAsset _Txt)
    {
        /// 读取文件	
        MemoryStream MStream = null;
        BinaryReader BinearyReader = null;

        try
        {
            MStream = new MemoryStream(_Txt.bytes);
            BinearyReader = new BinaryReader(MStream);

            /// 组队副本的数据读取及添加到 Dictionary
            int nMaxvalue = BinearyReader.ReadInt16();

	        // Each copy record holds an ID, a name string, a hero ID, an image ID, three battle
	        // values and a tip string. A repeated ID throws ArgumentException on Add, and the
	        // IOException handler does not catch it.
	        for (int i = 0; i < nMaxvalue; ++i)
	        {
		        TeamCopyData tmpdata = new TeamCopyData();
		        tmpdata.m_ID = BinearyReader.ReadInt16();
		        tmpdata.m_copyName = DataManager.ReadStringFrombytesFile(BinearyReader, true);
		        tmpdata.m_HeroID = BinearyReader.ReadInt16();
                tmpdata.m_ImageID = BinearyReader.ReadInt16();
		        int index = 0;
		        while (index < 3)
		        {
			        tmpdata.m_Battles[index] = BinearyReader.ReadInt32();
			        ++index;
		        }
                tmpdata.m_Tip = DataManager.ReadStringFrombytesFile(BinearyReader, true);
                m_TeamCopyDatas.Add(tmpdata.m_ID, tmpdata);
	        }

            //队伍副本奖励
            nMaxvalue = BinearyReader.ReadInt16();

            for (int i = 0; i < nMaxvalue; ++i)
            {
                TeamReWardData tmpdata = new TeamReWardData();
                tmpdata.m_ID = BinearyReader.ReadInt16();
                tmpdata.m_Member = BinearyReader.ReadInt16();
                // The slot fields are interleaved per slot in the stream (type, ID and count for
                // slot 0, then the same for slot 1), not stored array by array.
                tmpdata.m_ReWardType[0] = BinearyReader.ReadByte();
                tmpdata.m_ReWardID[0] = BinearyReader.ReadInt16();
                tmpdata.m_ReWardCount[0] = BinearyReader.ReadInt32();
                tmpdata.m_ReWardType[1] = BinearyReader.ReadByte();
                tmpdata.m_ReWardID[1] = BinearyReader.ReadInt16();
                tmpdata.m_ReWardCount[1] = BinearyReader.ReadInt32();
                // Stored under the combined key so that GetTeamReWardData can find the row from an
                // ID and a member count.
                int _key = GetReWardKey(tmpdata.m_ID, tmpdata.m_Member);
                m_TeamReWardDatas.Add(_key, tmpdata);
            }

            //怪物数据
            nMaxvalue = BinearyReader.ReadInt16();
            // Each NPC record holds a 16-bit ID, three 32-bit stats, four floats, then three
            // 16-bit levels.
            for (int i = 0; i < nMaxvalue; ++i)
            {
                TeamNpcData tmpdata = new TeamNpcData();
                tmpdata.m_NPCID = BinearyReader.ReadInt16();
                tmpdata.m_Attack = BinearyReader.ReadInt32();
                tmpdata.m_MaxHp = BinearyReader.ReadInt32();
                tmpdata.m_DirectDefence = BinearyReader.ReadInt32();
                tmpdata.m_HurtAdd = BinearyReader.ReadSingle();
                tmpdata.m_HurtReduce = BinearyReader.ReadSingle();
                tmpdata.m_Cir = BinearyReader.ReadSingle();
                tmpdata.m_Touth = BinearyReader.ReadSingle();
                tmpdata.m_AddLevel[0] = BinearyReader.ReadInt16();
                tmpdata.m_AddLevel[1] = BinearyReader.ReadInt16();
                tmpdata.m_AddLevel[2] = BinearyReader.ReadInt16();
                m_TeamNpcDatas.Add(tmpdata.m_NPCID, tmpdata);
            }

            /// 关闭读取文件
            BinearyReader.Close();
            MStream.Close();
            BinearyReader = null;
            MStream = null;
        }
        catch (System.IO.IOException ex)
        {
            // A short file ends up here after logging. Sections read before the error stay loaded,
            // and later sections stay empty.
            Debug.Log("Read Npc bytesFiles ERROR");
        }
    }
}
