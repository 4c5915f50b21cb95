/*
 * Holds the lumber-yard state. A lazily created single instance keeps the produce-per-level and
 * hire-cost tables, which Init reads from a binary asset, along with the hires left and the list
 * of hired robots. Server replies feed Sync_C0142, which replaces the robot list, and Sync_C0140,
 * which adds one robot and uses up one hire; DeleteRobot removes a collected robot. The class is
 * not a MonoBehaviour, so Update only runs when something calls it; each call counts down every
 * robot's remainDate once per elapsed second. GetProduce and GetCost return 0 until Init has
 * filled the tables.
 */
using System.Collections.Generic;
using UnityEngine;
using System.IO;

/// <summary>
/// 伐木场数据管理器.
/// </summary>
public class LumberDataManager
{
    /// <summary>
    /// Hires left today. The server list reply sets it and each hire reply lowers it by one;
    /// GetCost works out how many hires are already used from it.
    /// </summary>
    public int CanHireNum { get; private set; }
    int[] m_ProduceSpeed;
    int[] m_Consume;
    public int existTime = 0;
    static LumberDataManager _instance = null;
    /// <summary>
    /// Time accumulator for Update: lastTime is the previous realtimeSinceStartup reading, and
    /// SecTime is the time gathered since the last one-second tick.
    /// </summary>
    float lastTime = 0.0f;
    float SecTime = 0.0f;

    public List<lumber.LumberItem> lumberList = new List<lumber.LumberItem>();
    int index = 0;

    public static LumberDataManager Instance()
    {
        if (_instance == null)
            _instance = new LumberDataManager();
        return _instance;
    }

    /// <summary>
    /// 获取当前生产率.
    /// </summary>
    /// <returns></returns>
    public int GetProduce()
    {
        if (m_ProduceSpeed == null)
            return 0;
        // The tables are indexed by level - 1, so level 1 reads entry 0. For example, speeds {10,
        // 20, 30} at level 3 with existTime 60 give 30 * 60 = 1800.
        int level = HeroData.s_heroData.m_Level;
        if (level > m_ProduceSpeed.Length)
            return 0;

        return m_ProduceSpeed[level - 1] * existTime;
    }

    public int GetProduce(int level)
    {
        if (m_ProduceSpeed == null)
            return 0;

        if (level > m_ProduceSpeed.Length)
            return 0;

        return m_ProduceSpeed[level - 1] * existTime;
    }

    /// <summary>
    /// 获取当前雇佣花费.
    /// </summary>
    /// <returns></returns>
    public int GetCost()
    {
        if (m_Consume == null)
            return 0;

        vip_config vipConfig = DataManager.s_vip_config[RechargeUIData.Instance().vipLevel];
        int numCanHire = vipConfig.dayHireLumberNum;

        // Hires already used = VIP daily allowance - hires left; an allowance of 5 with 3 left
        // gives index 2. An index outside the table falls back to the last entry, so hires past
        // the table's end keep the last listed cost.
        int num_already_hire = numCanHire - CanHireNum;
        if (num_already_hire < 0 || num_already_hire >= m_Consume.Length)
        {
            num_already_hire = m_Consume.Length - 1;
        }

        return m_Consume[num_already_hire];
    }

    /// <summary>
    /// 更新机器人存活时间.
    /// </summary>
    public void Update()
    {
        // Because lastTime starts at 0, the first call gathers the whole time since startup and
        // ticks at once.
        SecTime += Time.realtimeSinceStartup - lastTime;
        lastTime = Time.realtimeSinceStartup;

        if (SecTime > 1.0f)
        {
            if (lumberList != null && lumberList.Count > 0)
            {
                for (int i = 0; i < lumberList.Count; ++i)
                {
                    if (lumberList[i].remainDate >= 0)
                    {
                        --lumberList[i].remainDate;
                    }
                }
            }
            // Setting SecTime back to 0 rather than subtracting 1 drops the overflow: with 0.6 s
            // between calls, ticks come at 1.2 s, 2.4 s and so on. A remainDate of 0 still ticks
            // once, ends at -1 and stays there.
            SecTime = 0.0f;
        }
    }

    /// <summary>
    /// 删除指定找到的伐木机器人
    /// </summary>
    /// <param name="id"></param>
    public void DeleteRobot(int id)
    {
        if (lumberList == null)
            return;

        for (int i = 0; i < lumberList.Count; ++i)
        {
            if (lumberList[i].lumberId == id)
            {
                lumberList.RemoveAt(i);
                --index;
                break;
            }
        }
    }

    /// <summary>
    /// 同步角色身上的伐木机器人列表.
    /// </summary>
    /// <param name="obj"></param>
    public void Sync_C0142(lumber.C0142_LumberListRespMessage obj)
    {
        CanHireNum = obj.canHireNum;

        // The list is cleared and refilled from the reply rather than merged.
        lumberList.Clear();
        lumberList.AddRange(obj.lumberList);
    }

    /// <summary>
    /// 同步新雇佣的机器人.
    /// </summary>
    /// <param name="obj"></param>
    public void Sync_C0140(lumber.C0140_LumberHireRespMessage obj)
    {
        if (lumberList == null)
            lumberList = new List<lumber.LumberItem>();
        lumberList.Add(obj.lumberItem);
        CanHireNum -= 1;

        // The asset path is fixed, so every hired robot loads the same model for its new item.
        ResManager.Instance().LoadBuildingLumber("Actor/620/620", obj.lumberItem);
    }

    public void Init(TextAsset _Txt)
    {
        MemoryStream stream = null;
        BinaryReader reader = null;
        try
        {
            stream = new MemoryStream(_Txt.bytes);
            reader = new BinaryReader(stream);
            // The binary layout is read in order: an Int16 count and that many Int32 produce
            // speeds; an Int16 count and that many Int32 costs; one more Int16 that is read only
            // to move past it; then an Int32 existTime.
            int lenght = reader.ReadInt16();
            m_ProduceSpeed = new int[lenght];
            for (int i = 0; i < lenght; i++)
            {
                m_ProduceSpeed[i] = reader.ReadInt32();
            }

            lenght = reader.ReadInt16();
            m_Consume = new int[lenght];
            for (int i = 0; i < lenght; i++)
            {
                m_Consume[i] = reader.ReadInt32();
            }

            lenght = reader.ReadInt16();
            existTime = reader.ReadInt32();

            reader.Close();
            stream.Close();
            reader = null;
            stream = null;
        }
        catch (IOException)
        {
            // A truncated asset raises EndOfStreamException, which is an IOException, so it is
            // logged here; any table filled before the failure stays as it is.
            Debug.Log("Read Build bytesFiles ERROR");
        }
    }
}
