/*
 * Loads NPC stat rows and boss rows from one binary asset into two dictionaries keyed by ID, and
 * answers lookups from them. Init must run before the getters find anything. Each row is built
 * field by field in the exact order of the file. Changing one read therefore shifts every later
 * field of every later row. Instance() hands out one shared manager.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using System.IO;

public class NpcDataManager
{
    private static NpcDataManager _instance;

    private Dictionary<int, NpcData> m_NpcDatas = new Dictionary<int, NpcData>();
    private Dictionary<int, NpcBossData> m_NpcBossDatas = new Dictionary<int, NpcBossData>();

    public static NpcDataManager Instance()
    {
        if (NpcDataManager._instance == null)
        {
            NpcDataManager._instance = Activator.CreateInstance<NpcDataManager>();
            if (NpcDataManager._instance == null)
            {
                Debug.LogError("Failed to create the instance of " + typeof(NpcDataManager) + " as singleton!");
            }
        }
        return NpcDataManager._instance;
    }

    /// <summary>
    /// Returns null rather than throwing when the ID was not loaded.
    /// </summary>
    public NpcBossData GetNpcBossData(int _ID)
    {
        if(!m_NpcBossDatas.ContainsKey(_ID))
        {
            return null;
        }
        return m_NpcBossDatas[_ID];
    }

    /// <summary>
    /// Uses the same null-for-missing rule as the boss lookup, over the stat table.
    /// </summary>
    public NpcData GetNpcData(int _ID)
    {
        if (!m_NpcDatas.ContainsKey(_ID))
        {
            return null;
        }
        return m_NpcDatas[_ID];
    }

    /// <summary>
    /// Reads two sections, each led by a signed 16-bit count; a count of zero or less reads nothing
    /// for that section. Numbers use BinaryReader's little-endian encoding, and strings go through
    /// DataManager.ReadStringFrombytesFile.
    /// </summary>
    public void Init(TextAsset _Txt)
    {
        MemoryStream ms = null;
        BinaryReader br = null;
        try
        {
            ms = new MemoryStream(_Txt.bytes);
            br = new BinaryReader(ms);
            int count = br.ReadInt16();
            for (int i = 0; i < count; i++)
            {
                NpcData dt = new NpcData();
                dt.m_ID = br.ReadInt16();
                dt.m_Name = DataManager.ReadStringFrombytesFile(br, true);
                dt.m_Icon = br.ReadInt16();
                // The stored byte counts from zero while Race values are offset by one, so 0 in
                // the file becomes Race 1.
                dt.m_Race = (Race)(br.ReadByte() + 1);
                dt.m_Level = br.ReadInt16();
                dt.m_HidenLevel = br.ReadInt16();
                dt.m_Qulity = br.ReadByte();
                dt.m_Star = br.ReadByte();
                dt.m_FlyType = (UnitFlyType)br.ReadByte();
                dt.m_MainPro = (MainPro)br.ReadByte();
                dt.m_Class = (UnitClass)br.ReadByte();
                dt.m_ResID = DataManager.ReadStringFrombytesFile(br, true);
                dt.m_HealthRatio = br.ReadSingle();
                dt.m_MaxHp = br.ReadInt32();
                dt.m_HpRegeneration = br.ReadSingle();
                dt.m_Attack = br.ReadSingle();
                dt.m_SuckBloodLvel = br.ReadSingle();
                dt.m_AttackType = (SkillAttackType)br.ReadByte();
                dt.m_AttackRange = br.ReadByte();
                dt.m_Range = (RangeType)br.ReadByte();
                dt.m_Defence = br.ReadSingle();
                dt.m_DefenceType = (SkillDefenceType)br.ReadByte();
                dt.m_DamageBack = br.ReadSingle();
                dt.m_DamageAdd = br.ReadSingle();
                dt.m_HurtReduce = br.ReadSingle();
                dt.m_Speed = br.ReadSingle();
                dt.m_MissRate = br.ReadSingle();
                dt.m_CirRate = br.ReadSingle();
                dt.m_Toughness = br.ReadSingle();
                dt.m_DirectHurtReduce = br.ReadSingle();
                dt.m_Penetrate = br.ReadSingle();
                dt.m_Scale = br.ReadSingle();
                dt.m_Haste = br.ReadSingle();
                // One byte covers both immunities, so an NPC can be immune to only one kind at a
                // time.
                byte immunity = br.ReadByte();
                dt.m_IsMagicImmunity = immunity == 1;
                dt.m_IsPhysicalmmunity = immunity == 2;
                dt.m_HasCorpse = br.ReadByte() == 1;
                dt.m_BossType = br.ReadByte();
                dt.m_Hasdying = br.ReadByte() == 1;
                dt.m_BallStr = DataManager.ReadStringFrombytesFile(br, true);
                // The skill count is a single byte, so 0 to 255 skills. Each skill is an int32 ID
                // plus an int16 level, 6 bytes, so 3 skills take 18 bytes.
                int _skillNum = br.ReadByte();
                dt.m_SkillCount = _skillNum;
                dt.m_Skills = new int[_skillNum];
                dt.m_SkillLevels = new int[_skillNum];
                for(int j = 0; j < _skillNum; j++)
                {
                    dt.m_Skills[j] = br.ReadInt32();
                    dt.m_SkillLevels[j] = br.ReadInt16();
                }
                // Indexed assignment by ID, so a duplicate ID replaces the earlier row, and a
                // second call to Init refreshes entries rather than duplicating them.
                m_NpcDatas[dt.m_ID] = dt;
            }
            
            count = br.ReadInt16();
            for(int i = 0; i < count; i++)
            {
                NpcBossData dt = new NpcBossData();
                dt.m_ID = br.ReadInt16();
                dt.m_Des = DataManager.ReadStringFrombytesFile(br, true);
                dt.m_Pos = DataManager.ReadStringFrombytesFile(br, true);
                dt.m_Skill = br.ReadInt32();
                // Stored as hundredths: 150 in the file becomes 1.5.
                dt.m_scale = br.ReadInt16() * 0.01f;
                m_NpcBossDatas[dt.m_ID] = dt;
            }
            br.Close();
            ms.Close();
            br = null;
            ms = null;
        }
        catch (IOException)
        {
            Debug.Log("Read Npc bytesFiles ERROR");
        }
    }
}
