/*
 * Loads luck tables from one binary asset into memory and answers lookups over them. Init must run
 * first. It fills two lists of records and a dictionary of per-ID limits, in the file's order.
 * Every getter then only scans or indexes that in-memory state. Instance() hands out one shared
 * manager, so all callers see the same tables.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using System.IO;

public class LuckDataManager
{
    private static LuckDataManager _instance;
    
    private NList<GuidLuckData> m_GuidLuckDatas = new NList<GuidLuckData>();
    private NList<PerLuckData> m_PerLuckDatas = new NList<PerLuckData>();
    /// <summary>
    /// Created on the first GetPerLuckTypes call and reused after that. Each call clears and
    /// refills it, so a list kept from an earlier call changes under the caller.
    /// </summary>
    private NList<int> m_PerLuckTypes;
    private Dictionary<int, int> m_PerLuckLimits = new Dictionary<int, int>();

    /// <summary>
    /// Creates the single shared instance on the first call; later calls return that same object.
    /// </summary>
    public static LuckDataManager Instance()
    {
        if (LuckDataManager._instance == null)
        {
            LuckDataManager._instance = Activator.CreateInstance<LuckDataManager>();
            if (LuckDataManager._instance == null)
            {
                Debug.LogError("Failed to create the instance of " + typeof(LuckDataManager) + " as singleton!");
            }
        }
        return LuckDataManager._instance;
    }

    /// <summary>
    /// Scans the list in load order and returns the first record whose m_ID matches. Null means no
    /// such record, and the same happens before Init has run.
    /// </summary>
    public GuidLuckData GetGuidLuckData(int _copyID)
    {
        foreach (GuidLuckData _dt in m_GuidLuckDatas)
        {
            if (_dt.m_ID == _copyID)
            {
                return _dt;
            }
        }
        return null;
    }

    public PerLuckData GetPerLuckData(int _copyID)
    {
        foreach (PerLuckData _dt in m_PerLuckDatas)
        {
            if (_dt.m_ID == _copyID)
            {
                return _dt;
            }
        }
        return null;
    }

	/// <summary>
	/// Walks m_PerLuckDatas in load order and collapses only adjacent equal types, so types
	/// 1,1,2,2,1 give 1,2,1. Each type appears once only when the data file groups its rows by
	/// type.
	/// </summary>
	public NList<int> GetPerLuckTypes()
	{
		if(m_PerLuckTypes == null)
		{
			m_PerLuckTypes = new NList<int>();
		}
		
		m_PerLuckTypes.Clear();
		int luckType = -1;
		foreach(PerLuckData dt in m_PerLuckDatas)
		{
			if(dt.m_Type != luckType)
			{
				luckType = dt.m_Type;
				m_PerLuckTypes.Add(luckType);
			}
		}
		return m_PerLuckTypes;
	}
	
	/// <summary>
	/// Clears the caller's list, then refills it with every row of the given type in load order. If
	/// nothing matches, the list is left empty.
	/// </summary>
	public void GetPerLuckList(NList<PerLuckData> _list, int _Type)
	{
		_list.Clear();
		foreach(PerLuckData dt in m_PerLuckDatas)
		{
			if(dt.m_Type == _Type)
			{
				_list.Add(dt);
			}
		}
	}
	
	/// <summary>
	/// IDs missing from the limit table give 0.
	/// </summary>
	public int GetPerLuckLimit(int _luckID)
	{
		if(m_PerLuckLimits.ContainsKey(_luckID))
		{
			return m_PerLuckLimits[_luckID];
		}
		return 0;
	}

    /// <summary>
    /// Reads three sections, each led by a signed 16-bit count, as little-endian BinaryReader
    /// values. The order of the reads is the file layout, so they must stay in step with the data
    /// file. Rows are appended, so a second call to Init adds another copy of both lists, while
    /// limits are overwritten by key.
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
                // Each row is six int16 values, 12 bytes in all.
                GuidLuckData dt = new GuidLuckData();
                dt.m_ID = br.ReadInt16();
                dt.m_Type = br.ReadInt16();
                dt.m_UninLevel = br.ReadInt16();
                dt.m_Att = br.ReadInt16();
                dt.m_goodsID = br.ReadInt16();
                dt.m_techID = br.ReadInt16();
                m_GuidLuckDatas.Add(dt);
            }

            count = br.ReadInt16();
            for (int i = 0; i < count; i++)
            {
                // The fixed part of a row is 46 bytes: three int16 header values, four int16/int32
                // pairs, three int32 values and two int16 values. The name string follows it.
                PerLuckData dt = new PerLuckData();
                dt.m_ID = br.ReadInt16();
                dt.m_Type = br.ReadInt16();
                dt.m_Vip = br.ReadInt16();
                
                // Slots 0 and 1 of each array are filled as type/count pairs, each an int16
                // followed by an int32.
                dt.m_Atts[0] = br.ReadInt16();
                dt.m_AttCounts[0] = br.ReadInt32();
                dt.m_Atts[1] = br.ReadInt16();
                dt.m_AttCounts[1] = br.ReadInt32();
                dt.m_Foods[0] = br.ReadInt16();
                dt.m_FoodCounts[0] = br.ReadInt32();
                dt.m_Foods[1] = br.ReadInt16();
                dt.m_FoodCounts[1] = br.ReadInt32();
				
				dt.m_cast = br.ReadInt32();
                
				dt.m_Num = br.ReadInt32();
                dt.m_GetAtt = br.ReadInt16();
                dt.m_GetFood = br.ReadInt16();
                dt.m_GetCount = br.ReadInt32();
                dt.m_LuckName = DataManager.ReadStringFrombytesFile(br, true);
                m_PerLuckDatas.Add(dt);
            }
			
			count = br.ReadInt16();
			for (int i = 0; i < count; i++)
			{
                int luckID = br.ReadInt16();
                int luckLimit = br.ReadInt16();
				// Indexed assignment, so a repeated ID keeps the last limit read.
				m_PerLuckLimits[luckID] = luckLimit;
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
