/*
 * Loads building definitions, their per-level upgrade rules, building technology tables and hero
 * food level tables from binary TextAsset tables, then answers gameplay questions about them.
 * BuildDataManager.Init must run before InitLevelUp. InitLevelUp attaches each LevelUpMessage to
 * its building by ID, then adds every entry with a nonzero m_SameID to the main entry's
 * mListSameData. BuildTechInit must likewise run before BuildTechInitLevelUp. Once a main
 * building's m_CurCount is above zero, creation and level queries read the variant at
 * mListSameData[m_CurCount - 1]. Cost checks compare cost types 3, 4, 5 and 16 against the shared
 * HeroData.s_heroData stocks, and read the main-city level from TouchManager.sTouchManager.
 */
using System;
using UnityEngine;
using System.IO;
using System.Collections.Generic;

/// <summary>
/// One building row read by BuildDataManager.Init. The fields from m_BuildID to m_Race mirror the
/// table columns; m_Functions is derived by SetFunctions. m_CurCount and mListSameData change at
/// run time.
/// </summary>
public class BuildData
{
	public short 		m_BuildID;
	public string 		m_ResID;
	public string		m_FunctionType;
	/// <summary>
	/// Built by SetFunctions from m_FunctionType; stays null until SetFunctions runs.
	/// </summary>
	public int[]		m_Functions;
	public string 		m_BuildName;
	public short 		m_Length;
	public short		m_Height;
	public short 		m_NeedLevel;
	public bool			m_CanMove;
	public short 		m_MaxCount;
	public bool			m_CanLevelUp;
	public bool			m_CanFood;
	public bool			m_Born;

	public string 		m_IconID;         //建筑ICON
	public string 		m_Tips;           //建筑创建界面里面的描述
	public int	  		m_Tpye;           //建筑类型

	/// <summary>
	/// Index into mListSameData as m_CurCount - 1 once above zero. ClearBuildData resets it to 0,
	/// and GetCreateBuildID treats -1 the same as 0.
	/// </summary>
	public short   		m_CurCount;
	public string 		m_BuildInfo;

	public string		m_Music;

	/// <summary>
	/// Stays null until the first AddLevelUpMessage, so the lookups that check for null return null
	/// or 1 before InitLevelUp has run.
	/// </summary>
	public NList<LevelUpMessage>	mListLevelUp;

	public string		m_newBuildID;
	public short		m_ClearNeedLevel;
	public int			m_ClearType;
	public int			m_ClearValue;
	/// <summary>
	/// 0 marks a main entry. Any other value is the dictionary key of the main entry this row is
	/// added under in InitLevelUp.
	/// </summary>
	public int			m_SameID;
	/// <summary>
	/// Variants added by InitLevelUp in the order the manager's dictionary enumerates them;
	/// position k holds the variant used when m_CurCount is k + 1.
	/// </summary>
	public NList<BuildData>	mListSameData;
	public int			mMainCityLevel;
	/// <summary>
	/// Null when the source string was empty, which makes GetShowBuild return false.
	/// </summary>
	public int[]		m_CardName;
	public	string		m_SequenceID;
	public Race			m_Race;

	public	bool		m_InfoPanelShouLevel;

	public	int			m_ActiveID;
	public	bool		m_NeedOpenActivePanel;

	public BuildData ()
	{
	}
	//根据龙魂排除了一个或多个关卡的时候，建筑按钮不显示
	public bool GetShowBuild()
	{
		// A null list also returns false, the same answer as a match; only a non-null list with no
		// match returns true.
		if(m_CardName == null)
		{
			return false;
		}
		LevelSelectData _Data = null;
		// Compares every LevelSelectData entry with every m_CardName entry and stops at the first
		// equal ID.
		for(int i = 0; i < LevelSelectDataManager.m_LevelSelectData.Count; i++)
		{
			_Data = LevelSelectDataManager.m_LevelSelectData[i];
			for(int j = 0; j < m_CardName.Length; j++)
			{
				if(_Data.m_ID == m_CardName[j])
				{
					//被排除的龙魂拦截到了，不显示该建筑
					return false;
				}
			}
		}
		//没有拦截到被排除了的龙魂
		return true;
	}

	public string GetClearString()
	{
		// -1 means this building has no clear condition, so callers get an empty string instead of
		// a label.
		if(m_ClearType == -1)
		{
			return string.Empty;
		}
		// For example, type 5 with value 200 gives BUILDDATA_111_0, then GetTypeToString(5), then
		// "200", then BUILDDATA_111_1.
		return TextIndex.BUILDDATA_111_0 + GetTypeToString(m_ClearType) + m_ClearValue + TextIndex.BUILDDATA_111_1;
	}

	/// <summary>
	/// Creates the list on first use so a main entry with no variants keeps mListSameData null,
	/// which other methods test for.
	/// </summary>
	public void AddSameData(BuildData data)
	{
		if(mListSameData == null)
		{
			mListSameData = new NList<BuildData>();
		}
		mListSameData.Add(data);
	}
	public string GetFunctions()
	{
		string _str = string.Empty;
		// Each entry gets a trailing '|', so [90, 1] becomes "90|1|". A null m_Functions throws
		// NullReferenceException here.
		foreach(int i in m_Functions)
		{
			_str += i + "|";
		}
		return  _str;
	}

	/// <summary>
	/// Returns the first LevelUpMessage whose level equals the argument exactly (not level + 1), or
	/// null. With create set on a main entry that has variants and m_CurCount above zero, it
	/// searches the current variant's list instead of its own.
	/// </summary>
	public LevelUpMessage GetCurLevelMessage(int level,bool create = false)
	{
		if(create)
		{
			if(mListSameData == null)
			{
				if(mListLevelUp == null)
				{
					return null;
				}
				LevelUpMessage message = null;
				foreach(LevelUpMessage lm in mListLevelUp)
				{
					if(lm.level  == level)
					{
						message = lm;
						break;
					}
				}
				return message;
			}
			else
			{
				// No variant is in use yet, so the main entry's own list applies.
				if(m_CurCount == 0)
				{
					if(mListLevelUp == null)
					{
						return null;
					}
					LevelUpMessage message = null;
					foreach(LevelUpMessage lm in mListLevelUp)
					{
						if(lm.level  == level)
						{
							message = lm;
							break;
						}
					}
					return message;
				}
				else
				{
					// With m_CurCount 2 this reads mListSameData[1]. A count above the list size
					// throws from the indexer.
					BuildData bd = mListSameData[m_CurCount - 1];
					if(bd == null)
					{
						return null;
					}
					if(bd.mListLevelUp == null)
					{
						return null;
					}
					LevelUpMessage message = null;
					foreach(LevelUpMessage lm in bd.mListLevelUp)
					{
						if(lm.level  == level)
						{
							message = lm;
							break;
						}
					}
					return message;
				}

			}
		}
		else
		{
			if(mListLevelUp == null)
			{
				return null;
			}
			LevelUpMessage message = null;
			foreach(LevelUpMessage lm in mListLevelUp)
			{
				if(lm.level  == level)
				{
					message = lm;
					break;
				}
			}
			return message;
		}
	}

	/// <summary>
	/// Requires mListLevelUp to be non-null. It targets the row for level + 1 and reports the first
	/// blocking rule: main-city level, then hero level, then each resource shortfall appended by
	/// CheckConditionStr.
	/// </summary>
	public string GetLackString(int level)
	{
		string str = TextIndex.BUILDDATA_179_0;
		foreach(LevelUpMessage m in mListLevelUp)
		{
			if(m.level == level + 1)
			{
				if(m.mainCityLevel > TouchManager.sTouchManager.GetMainBuildingLevel())
				{
					// Returns at once, so a main-city gap hides any hero-level or resource
					// shortfall.
					return TextIndex.BUILDDATA_184_0 + m.mainCityLevel;
				}
				if(m.needLevel > HeroData.s_heroData.m_Level)
				{
					return TextIndex.HEROUIGLYPHSINTENSIFY_203_0 + m.needLevel;
				}
				
				str += CheckConditionStr(m.attType1,m.attValue1);
				
				str += CheckConditionStr(m.attType2,m.attValue2);
				
				str += TextIndex.BUILDDATA_187_0;
				return str;
			}
		}
		// Reached when no row exists for level + 1, which covers a building already at its top
		// level.
		return TextIndex.BUILDDATA_191_0;
	}

	/// <summary>
	/// Returns the hero level needed to reach level + 1, or -1 when there is no such row.
	/// </summary>
	public int GetLevelUpRoleLevel(int level)
	{
		foreach(LevelUpMessage m in mListLevelUp)
		{
			if(m.level == level + 1)
			{
				return m.needLevel;
			}
		}
		return -1;
	}

	/// <summary>
	/// True only when both cost slots, the main-city level and the hero level all pass for the
	/// level + 1 row. A missing row gives false.
	/// </summary>
	public bool GetCanLevelUp(int level)
	{
		foreach(LevelUpMessage m in mListLevelUp)
		{
			if(m.level == level + 1)
			{
				
				bool one = CheckCondition(m.attType1,m.attValue1);
				bool two = CheckCondition(m.attType2,m.attValue2);
				bool mainLevel = m.mainCityLevel <= TouchManager.sTouchManager.GetMainBuildingLevel();
				bool roleLevel = m.needLevel <= HeroData.s_heroData.m_Level;
				if(one && two && mainLevel && roleLevel)
				{
					return true;
				}
				else
				{
					return false;
				}
			}
		}
		return false;
	}
	/// <summary>
	/// Null rows are skipped. haveAdd becomes true only when a cost value is positive, so a free
	/// upgrade returns just BUILDDATA_232_0 without the BUILDDATA_225_0 prefix.
	/// </summary>
	public string GetUpLevelToString(int level)
	{
		string str = string.Empty;
		bool haveAdd = false;
		foreach(LevelUpMessage m in mListLevelUp)
		{
			if(m == null)
			{
				continue;
			}
			if(m.level == level + 1)
			{
				str += TextIndex.BUILDDATA_225_0;
				if(m.attValue1 > 0)
				{
					str += m.attValue1;
					str += GetTypeToString(m.attType1);
					// The separator follows only the first cost, so two costs read as value1,
					// label1, separator, value2, label2.
					str += TextIndex.BUILDDATA_228_0;
					haveAdd = true;
				}
				if(m.attValue2 > 0)
				{
					str += m.attValue2;
					str += GetTypeToString(m.attType2);
					haveAdd = true;
				}
				str += "\n";
				str += TextIndex.BUILDDATA_232_0;
				break;
			}
		}
		if(haveAdd)
		{
			return str;
		}
		else
		{
			return TextIndex.BUILDDATA_232_0;
		}
	}

	/// <summary>
	/// Maps the cost type codes also used by CheckCondition to a text label; any other code gives
	/// an empty label.
	/// </summary>
	public string GetTypeToString(int Type)
	{
		if(Type == 3)
		{
			return TextIndex.BUILDDATA_242_0;
		}
		else if(Type == 4)
		{
			return TextIndex.BUILDDATA_244_0;
		}
		else if(Type == 5)
		{
			return TextIndex.BUILDDATA_246_0;
		}
		else if(Type == 16)
		{
			return TextIndex.STONE;
		}
		return string.Empty;
	}

	/// <summary>
	/// Highest level among the rows, never below 1. A null list or rows that stop at level 1 both
	/// give 1.
	/// </summary>
	public int GetMaxLevel()
	{
		if(mListLevelUp == null)
		{
			return 1;
		}
		int level = 1;
		foreach(LevelUpMessage m in mListLevelUp)
		{
			if(m.level > level)
			{
				level = m.level;
			}
		}
		return level;
	}

	/// <summary>
	/// With variants and m_CurCount 3, this returns mListSameData[2].m_BuildID. Otherwise it
	/// returns this entry's own ID.
	/// </summary>
	public short GetCreateBuildID()
	{
		if(mListSameData == null || m_CurCount == 0 || m_CurCount == -1)
		{
			return m_BuildID;
		}
		return mListSameData[m_CurCount -1].m_BuildID;
	}

	/// <summary>
	/// Checks the level 1 row of whichever entry would be built next. It returns 1 when creation is
	/// allowed and 0 when there is no level 1 row or the entry is m_Born. It returns the failing
	/// cost's attType when a resource is short, 2 when the hero level is too low, and 6 when the
	/// main city is too low. The checks run in that order.
	/// </summary>
	public int CheckCanCreate()
	{
		if(mListSameData == null || m_CurCount == 0)
		{
			if(mListLevelUp == null)
			{
				// With no level rows there is nothing to check, so creation is reported as
				// allowed.
				return 1;
			}
			LevelUpMessage lm = null;
			foreach(LevelUpMessage m in mListLevelUp)
			{
				if(m.level == 1)
				{
					lm = m;
					break;
				}
			}
			if(lm == null)
			{
				return 0;
			}
			if(m_Born)
			{
				return 0;
			}
			bool one = CheckCondition(lm.attType1,lm.attValue1);
			bool two = CheckCondition(lm.attType2,lm.attValue2);
			bool three = HeroData.s_heroData.m_Level >= lm.needLevel;
			// Returns the failing type itself; e.g. attType1 5 with value 300 against 200 gold
			// returns 5. An unknown type code fails CheckCondition and is returned the same way.
			if(!one)
			{
				return lm.attType1;
			}
			if(!two)
			{
				return lm.attType2;
			}
			if(!three)
			{
				return 2;
			}
			if(TouchManager.sTouchManager.GetMainBuildingLevel() < lm.mainCityLevel)
			{
				return 6;
			}
			return 1;
		}
		else
		{
			BuildData m_bd = null;
			// A main entry (m_SameID 0) checks itself even when variants exist; other entries
			// index their own mListSameData.
			if(m_SameID == 0)
			{
				m_bd = this;
			}
			else
			{
				m_bd = mListSameData[m_CurCount - 1];
			}
			if(m_bd.mListLevelUp == null)
			{
				return 1;
			}
			LevelUpMessage lm = null;
			foreach(LevelUpMessage m in m_bd.mListLevelUp)
			{
				if(m.level == 1)
				{
					lm = m;
					break;
				}
			}
			if(lm == null)
			{
				return 0;
			}
			if(m_bd.m_Born)
			{
				return 0;
			}
			bool one = CheckCondition(lm.attType1,lm.attValue1);
			bool two = CheckCondition(lm.attType2,lm.attValue2);
			bool three = HeroData.s_heroData.m_Level >= lm.needLevel;
			if(!one)
			{
				return lm.attType1;
			}
			if(!two)
			{
				return lm.attType2;
			}
			if(!three)
			{
				return 2;
			}
			if(TouchManager.sTouchManager.GetMainBuildingLevel() < lm.mainCityLevel)
			{
				return 6;
			}
			return 1;
		}
	}

	/// <summary>
	/// Returns an empty string when the hero holds enough. Otherwise it returns the type label plus
	/// the missing amount; e.g. 300 wood needed with 120 held gives BUILDDATA_349_0 + "180". Type 0
	/// and unknown types add nothing.
	/// </summary>
	private string CheckConditionStr(int Type,int value)
	{
		if(Type == 3)
		{
			if(HeroData.s_heroData.m_Wood >= value)
			{
				return string.Empty;
			}
			else
			{
				return TextIndex.BUILDDATA_349_0+(value - HeroData.s_heroData.m_Wood);
			}
		}
		else if(Type == 4)
		{
			if(HeroData.s_heroData.m_Diamond >= value)
			{
				return string.Empty;
			}
			else
			{
				return TextIndex.BUILDDATA_244_0 + (value - HeroData.s_heroData.m_Diamond);
			}
		}
		else if(Type == 5)
		{
			if(HeroData.s_heroData.m_Gold >= value)
			{
				return string.Empty;
			}
			else
			{
				return TextIndex.BUILDDATA_246_0 + (value - HeroData.s_heroData.m_Gold);
			}
		}
		else if(Type == 16)
		{
			if(HeroData.s_heroData.m_Stone >= value)
			{
				return string.Empty;
			}
			else
			{
				return TextIndex.STONE + (value - HeroData.s_heroData.m_Stone);
			}
		}
		else if(Type == 0)
		{
			return string.Empty;
		}
		return string.Empty;
	}

	/// <summary>
	/// Type 0 means an unused cost slot and always passes. Unknown types fail, so rows must only
	/// use 0, 3, 4, 5 or 16.
	/// </summary>
	private bool CheckCondition(int Type,int value)
	{
		if(Type == 3)
		{
			return HeroData.s_heroData.m_Wood >= value;
		}
		else if(Type == 4)
		{
			return HeroData.s_heroData.m_Diamond >= value;
		}
		else if(Type == 5)
		{
			return HeroData.s_heroData.m_Gold >= value;
		}
		else if(Type == 16)
		{
			return HeroData.s_heroData.m_Stone >= value;
		}
		else if(Type == 0)
		{
			return true;
		}
		return false;
	}

	/// <summary>
	/// Row for level - 1, the previous step; GetLevelUpMessage below looks up level + 1.
	/// </summary>
	public LevelUpMessage GetLastLevelUpMessage(int level)
	{
		if(mListLevelUp == null)
		{
			return null;
		}

		foreach(LevelUpMessage m in mListLevelUp)
		{
			if(m.level == level - 1)
			{
				return m;
			}
		}
		return null;
	}

	public LevelUpMessage GetLevelUpMessage(int level)
	{
		if(mListLevelUp == null)
		{
			return null;
		}
		foreach(LevelUpMessage m in mListLevelUp)
		{
			if(m.level == level + 1)
			{
				return m;
			}
		}
		return null;
	}

	public void AddLevelUpMessage(LevelUpMessage message)
	{
		if(mListLevelUp == null)
		{
			mListLevelUp = new NList<LevelUpMessage>();
		}
		mListLevelUp.Add(message);
	}

	/// <summary>
	/// Must run after m_CanMove, m_CanLevelUp, m_CanFood, m_Tpye and m_BuildID are set, because
	/// they size and fill the array; Init calls it only after reading them. Codes 92, 90, 91 and 93
	/// come first, in that order, then each parsed table code except "0", "8", "7" and "14". For
	/// example, "1,8,3" with only m_CanMove set and m_Tpye 5 gives length 3 - 1 + 1 = 3 and [90, 1,
	/// 3].
	/// </summary>
	public void SetFunctions(string s)
	{
		string[] func = s.Split(',');

		int length = func.Length;
		int i;
		// First pass only counts the filtered entries so the array is allocated at its exact size.
		for(i = 0;i < func.Length;i ++)
		{
			if(
				func[i].Equals("0")  ||
				func[i].Equals("8")  ||
				func[i].Equals("7")  ||
				func[i].Equals("14")
				)
			{
				length --;
			}
		}
		if(m_CanMove)
		{
			length ++;
		}
		if(m_CanLevelUp)
		{
			length ++;
		}
		if(m_CanFood)
		{
			length ++;
		}
		// Buildings with m_Tpye below 3 get code 92, except IDs 1029 to 1034. The same test is
		// repeated below and must stay identical, or the array length and the fill count disagree.
		if(m_Tpye < 3 && !(m_BuildID >= 1029 && m_BuildID <= 1034))
		{
			length ++;
		}
		m_Functions = new int[length];
		int nowIndex = 0;
		if(m_Tpye < 3 && !(m_BuildID >= 1029 && m_BuildID <= 1034))
		{
			m_Functions[nowIndex] = 92;
			nowIndex ++;
		}
		if(m_CanMove)
		{
			m_Functions[nowIndex] = 90;
			nowIndex ++;
		}
		if(m_CanLevelUp)
		{
			m_Functions[nowIndex] = 91;
			nowIndex ++;
		}
		if(m_CanFood)
		{
			m_Functions[nowIndex] = 93;
			nowIndex ++;
		}
		// Second pass writes the remaining codes in table order, after the flag codes.
		for(int i2 = 0;i2 < func.Length;i2 ++)
		{
			if(
				func[i2].Equals("0")  ||
				func[i2].Equals("8")  ||
				func[i2].Equals("7")  ||
				func[i2].Equals("14")
				)
			{

			}
			else
			{
				try
				{
					m_Functions[nowIndex] = int.Parse(func[i2]);
				}catch(Exception)
				{
					nowIndex = nowIndex;
				}
				nowIndex ++;
			}

		}
	}

	/// <summary>
	/// Splits on ',' and parses each part. A non-numeric part such as an empty piece from "3,,4"
	/// throws FormatException.
	/// </summary>
	public void SetCardName(string s)
	{
		if(s.Length == 0)
		{
			m_CardName = null;
		}
		else
		{
			string[] str = s.Split(','); 
			m_CardName = new int[str.Length];   
			for(int i = 0; i < str.Length;  i ++)
			{   
				m_CardName[i] = int.Parse(str[i]);   
			}
		}
	}

	/// <summary>
	/// Expects "length*height", e.g. "3*2" gives m_Length 3 and m_Height 2. A part that fails
	/// TryParse sets its field to 0. Fewer than two parts leaves both fields unchanged.
	/// </summary>
	public void SetBuildArea(string s)
	{
		string[] str = s.Split('*');
		if(str.Length >= 2)
		{
			short.TryParse(str[0], out m_Length);
			short.TryParse(str[1], out m_Height);
		}
	}
}

/// <summary>
/// One building technology row filled by BuildTechInit; its level rows are attached later by
/// BuildTechInitLevelUp.
/// </summary>
public class BuildTechData
{
	public short		ID;
	public string 		Name;
	public short 		MaxLevel;
	public short 		OpenNeedLevel;
	public short[]		RoleType;
	public string		Info;
	public string		ResID;

	public NList<BuildTechLevelUpData> mListLevelUp;

	public BuildTechData()
	{}

	/// <summary>
	/// Parses a comma-separated list into RoleType; an empty string splits to one empty part and
	/// throws FormatException.
	/// </summary>
	public void SetRoleID(string id)
	{
		string[] str = id.Split(',');
		RoleType = new short[str.Length];
		for(int i = 0; i < str.Length;i++)
		{
			RoleType[i] = short.Parse(str[i]);
		}
	}
	
	public void AddLevelUpMessage(BuildTechLevelUpData data)
	{
		if(mListLevelUp == null)
		{
			mListLevelUp = new NList<BuildTechLevelUpData>();
		}
		mListLevelUp.Add(data);
	}

	/// <summary>
	/// Unlike BuildData's lookups, this matches the level exactly instead of level + 1. It returns
	/// null when nothing matches or no rows are loaded.
	/// </summary>
	public BuildTechLevelUpData GetLevelUpData(int level)
	{
		if(mListLevelUp == null)
		{
			return null;
		}
		for(int i = 0; i < mListLevelUp.size; i++)
		{
			if(mListLevelUp[i].Level == level)
			{
				return mListLevelUp[i];
			}
		}
		return null;
	}
	public string GetInfoByLevel(int level)
	{
		if(mListLevelUp == null)
		{
			return string.Empty;
		}
		for(int i = 0; i < mListLevelUp.size; i++)
		{
			if(mListLevelUp[i].Level == level)
			{
				return mListLevelUp[i].Info;
			}
		}
		return string.Empty;
	}
}

/// <summary>
/// One level row of a building technology. Its two cost slots use the same type codes as
/// BuildData's CheckCondition.
/// </summary>
public class BuildTechLevelUpData
{
	public short	Level;
	public byte		attType1;
	public int		attValue1;
	public byte		attType2;
	public int		attValue2;
	public string	Info;
	public short	NeedMainBuild;
	public short	effectType;
	public int		effectValue;
	
	public BuildTechLevelUpData()
	{}

	/// <summary>
	/// Counts cost slots with a known type and a positive value, giving 0, 1 or 2.
	/// </summary>
	public int GetTypeCount()
	{
		int count = 0;
		if(attType1 == 3 || attType1 == 4 ||
		   attType1 == 5 || attType1 == 16)
		{
			if(attValue1 > 0)
			{
				count++;
			}
		}
		if(attType2 == 3 || attType2 == 4 ||
		   attType2 == 5 || attType2 == 16)
		{
			if(attValue2 > 0)
			{
				count++;
			}
		}
		return count;
	}
}

/// <summary>
/// Owns the building and technology dictionaries keyed by ID. They are filled once by the Init
/// methods and shared through the lazily created Instance().
/// </summary>
public class BuildDataManager
{
	public BuildBase mBuildBase;

	private Dictionary<short,BuildData>		m_BuildDatas = new Dictionary<short, BuildData>();
	private Dictionary<short,BuildTechData>	m_BuildTechDatas = new Dictionary<short, BuildTechData>();
	private static BuildDataManager _instance;
	
	public BuildDataManager()
	{}
	//获取BuildDataManager数据实体
	public static BuildDataManager Instance()
	{
		if (_instance == null)
		{
			_instance = new BuildDataManager();
		}
		
		return _instance;
	}

	/// <summary>
	/// Resets every building's m_CurCount to 0 and destroys all objects held in BuildingUIData's
	/// list before emptying it. Count-based lookups then fall back to main entries.
	/// </summary>
	public void ClearBuildData()
	{
		// The keys are copied to a list so they can be reached by index in the loop below.
		List<short> listKeys = new List<short>(m_BuildDatas.Keys);
		for(int i = 0;i < m_BuildDatas.Count;i ++)
		{
			m_BuildDatas[listKeys[i]].m_CurCount = 0;
		}
		for(int i = 0;i < BuildingUIData.Instance().mListBuildData.size;i ++)
		{
			UnityEngine.Object.Destroy(BuildingUIData.Instance().mListBuildData[i]);
		}
		BuildingUIData.Instance().mListBuildData.Clear();
	}

	/// <summary>
	/// True as soon as any building could be created now. It skips entries with m_Tpye -1 or 3 and
	/// those marked m_Born. Variant rows defer to their main entry's current variant, which can be
	/// checked once for each variant pointing at it.
	/// </summary>
	public bool HaveBuildCanBuild()
	{
		BuildData data = null;
		foreach(KeyValuePair<short,BuildData> item in m_BuildDatas)
		{
			data = item.Value;
			if(data.m_Tpye == -1 || data.m_Tpye == 3 || data.m_Born)
			{
				continue;
			}
			if(data.m_SameID != 0)
			{
				BuildData mainData = m_BuildDatas[(short)data.m_SameID];
				// Only a main entry that already has at least one building and is below its cap
				// has a next variant to test.
				if(mainData.m_CurCount >= 1 && mainData.m_CurCount < mainData.m_MaxCount)
				{
					BuildData mainData2 = mainData.mListSameData[mainData.m_CurCount -1];
					if(mainData2.CheckCanCreate() == 1)
					{
						return true;
					}
				}
			}
			else
			{
				// Main entries at their m_MaxCount cap cannot add another building.
				if(data.m_CurCount >= data.m_MaxCount)
				{
					continue;
				}
				if(data.mListSameData == null)
				{
					if(data.CheckCanCreate() == 1
					   && !data.GetShowBuild())
					{
						return true;
					}
				}
				else if(data.m_CurCount == 0)
				{
					if(data.CheckCanCreate() == 1
					   && !data.GetShowBuild())
					{
						return true;
					}
				}
				else
				{
					// With variants in use, the next build is the variant at m_CurCount - 1, so
					// that entry's conditions decide.
					if(data.mListSameData[data.m_CurCount - 1].CheckCanCreate() == 1)
					{
						return true;
					}
				}
			}
		}
		return false;
	}

	public Dictionary<short,BuildData> GetAllBuildData()
	{
		return m_BuildDatas;
	}
	public Dictionary<short,BuildTechData> GetAllBuildTechData()
	{
		return m_BuildTechDatas;
	}
	public BuildTechData GetBuildTechData(short _ID)
	{
		if(!m_BuildTechDatas.ContainsKey(_ID))
		{
			return null;
		}
		return m_BuildTechDatas[_ID];
	}

	public int GetBuildDataCount()
	{
		return m_BuildDatas.Count;
	}

	/// <summary>
	/// Unknown IDs fall back to the entry keyed 1000. If that key is also missing, the indexer
	/// throws KeyNotFoundException.
	/// </summary>
	public BuildData GetBuildData(short _ID)
	{
		if(m_BuildDatas.ContainsKey(_ID))
		{
			return m_BuildDatas[_ID];
		}
		return m_BuildDatas[1000];
	}

	/// <summary>
	/// Reads a row count, then fixed-width rows followed by three strings, in exactly this field
	/// order. Must run after Init, because rows for unknown building IDs are only logged and
	/// dropped. A truncated file raises an IOException-derived exception, which is caught and
	/// logged; rows already read stay attached. Calling it again attaches the rows again.
	/// </summary>
	public void InitLevelUp(TextAsset _Txt)
	{
		System.IO.MemoryStream Stream = null;
		System.IO.BinaryReader Reader = null;
		try
		{
			Stream = new System.IO.MemoryStream(_Txt.bytes);
			Reader = new System.IO.BinaryReader(Stream);
			int max = Reader.ReadInt16();
			string str1 = string.Empty;
			for(int i = 0;i < max;i ++)
			{
				LevelUpMessage message = new LevelUpMessage();

				short ID = Reader.ReadInt16();

				message.level = Reader.ReadByte();
				message.attType1 = Reader.ReadByte();
				message.attValue1 = Reader.ReadInt32();
				message.attType2 = Reader.ReadByte();
				message.attValue2 = Reader.ReadInt32();
				message.needLevel = Reader.ReadByte();
				message.outputType = Reader.ReadByte();
				message.outputValueOneTime = Reader.ReadInt32();
				message.time = Reader.ReadInt32();
				message.outputMax = Reader.ReadInt32();
				message.outputTips = Reader.ReadInt32();
				message.mainCityLevel = Reader.ReadInt32();
				message.cdTime = Reader.ReadInt32();
				message.addHeroAttType1 = Reader.ReadInt32();
				message.addHeroAttValue1 = Reader.ReadInt32();
				message.addHeroAttType2 = Reader.ReadInt32();
				message.addHeroAttValue2 = Reader.ReadInt32();
				message.tipType = (BuildTipType) Reader.ReadByte();

				message.levelUpInfo = DataManager.ReadStringFrombytesFile(Reader,true);
				message.curLevelInfo = DataManager.ReadStringFrombytesFile(Reader,true);
				message.info2 = DataManager.ReadStringFrombytesFile(Reader,true);
				if(m_BuildDatas.ContainsKey(ID))
				{
					m_BuildDatas[ID].AddLevelUpMessage(message);
				}
				else
				{
					Debug.LogError("no build id: " + ID);
				}
			}
			Reader.Close();
			Stream.Close();
			Reader = null;
			Stream = null;

			// Linking variants here, after all rows are loaded, lets each variant carry its level
			// rows. A m_SameID with no matching entry throws KeyNotFoundException, which the
			// IOException handler does not catch.
			foreach(KeyValuePair<short,BuildData> item in m_BuildDatas)
			{
				BuildData data = item.Value;
				if(data.m_SameID != 0)
				{
					BuildData mainData = m_BuildDatas[(short)data.m_SameID];
					mainData.AddSameData(data);
				}
			}
		}
		catch(System.IO.IOException)
		{
			Debug.Log("Read Build bytesFiles ERROR");
		}
	}

	/// <summary>
	/// After a leading count, reads six 16-bit IDs and values into a fresh BuildBase. Every
	/// exception is logged and swallowed, so mBuildBase may be only partly filled.
	/// </summary>
	public void InitBuildBase(TextAsset _Txt)
	{
		System.IO.MemoryStream Stream = null;
		System.IO.BinaryReader Reader = null;
		try
		{
			Stream = new System.IO.MemoryStream(_Txt.bytes);
			Reader = new System.IO.BinaryReader(Stream);
			int max = Reader.ReadInt16();
			mBuildBase = new BuildBase();
			mBuildBase.mConsume = Reader.ReadInt16();
			mBuildBase.mReduceTime = Reader.ReadInt16();
			mBuildBase.mGoodsID = Reader.ReadInt16();
			mBuildBase.mMainBuildID = Reader.ReadInt16();
			mBuildBase.mGoldID = Reader.ReadInt16();
			mBuildBase.mHousesID = Reader.ReadInt16();
		}
		catch(System.Exception e)
		{
			Debug.Log(e.ToString());
		}
	}

	/// <summary>
	/// Reads a row count, then one building per row in this exact column order. m_BuildID is read
	/// first because SetFunctions needs it. Rows with a repeated ID replace the earlier one. Only
	/// IOException-derived errors, such as a truncated file, are caught; parse errors from
	/// SetFunctions or SetCardName propagate.
	/// </summary>
	public void Init(TextAsset _Txt)
	{

		System.IO.MemoryStream Stream = null;
		System.IO.BinaryReader Reader = null;
		try
		{
			Stream = new System.IO.MemoryStream(_Txt.bytes);
			Reader = new System.IO.BinaryReader(Stream);
			int max = Reader.ReadInt16();
			string str1 = string.Empty;
			for(int i = 0;i < max;i ++)
			{
				BuildData data = new BuildData();
				data.m_BuildID = Reader.ReadInt16();

				data.m_ResID = DataManager.ReadStringFrombytesFile(Reader,true);

				str1 = DataManager.ReadStringFrombytesFile(Reader,true);

				// The raw function string is kept here, and SetFunctions receives it only after
				// the flags and m_Tpye below have been read.
				data.m_FunctionType = str1; 
				data.m_BuildName = DataManager.ReadStringFrombytesFile(Reader,true);

				data.SetBuildArea(DataManager.ReadStringFrombytesFile(Reader,true));

				data.m_NeedLevel = Reader.ReadInt16();

				data.m_Born = Reader.ReadByte() == 0?false:true;

				data.m_MaxCount = Reader.ReadInt16();
				data.m_CanMove = Reader.ReadByte() == 0?false:true;
				data.m_CanLevelUp = Reader.ReadByte() == 0?false:true;
				data.m_CanFood = Reader.ReadByte() == 0?false:true;


				data.m_Tpye = Reader.ReadInt32();

				data.SetFunctions(str1);

				data.m_IconID = DataManager.ReadStringFrombytesFile(Reader,true);
				data.m_Tips = DataManager.ReadStringFrombytesFile(Reader,true);

				data.m_BuildInfo = DataManager.ReadStringFrombytesFile(Reader,true);

				data.m_newBuildID = DataManager.ReadStringFrombytesFile(Reader,true);

				data.m_Music = DataManager.ReadStringFrombytesFile(Reader,true);

				data.m_ClearNeedLevel = Reader.ReadInt16();

				data.m_ClearType = Reader.ReadInt32();
				data.m_ClearValue = Reader.ReadInt32();
				data.m_SameID = Reader.ReadInt32();
				data.mMainCityLevel = Reader.ReadInt32();
				str1 = DataManager.ReadStringFrombytesFile(Reader,true);
				data.SetCardName(str1);

				data.m_SequenceID = DataManager.ReadStringFrombytesFile(Reader,true);

				data.m_InfoPanelShouLevel = Reader.ReadBoolean();

				data.m_Race = (Race)Reader.ReadByte();

				// Older data lacks these two columns, so they are read only when
				// s_ServerCodeVersion exceeds 4. Otherwise m_ActiveID stays 0 and
				// m_NeedOpenActivePanel stays false.
				if(GameManager.s_ServerCodeVersion > 4)
				{			
					str1 = DataManager.ReadStringFrombytesFile(Reader,true);
					if(str1 != null && str1.Length > 0)
					{
						data.m_ActiveID = int.Parse(str1);
					}
					else
					{
						data.m_ActiveID = -1;
					}
					
					str1 = DataManager.ReadStringFrombytesFile(Reader,true);
					if(str1 != null && str1.Length > 0)
					{
						// "1" gives false and any other number gives true; an empty string gives
						// false.
						data.m_NeedOpenActivePanel = int.Parse(str1) == 1?false:true;
					}
					else
					{
						data.m_NeedOpenActivePanel = false;
					}
				}

				m_BuildDatas[data.m_BuildID] = data;
			}
			Reader.Close();
			Stream.Close();
			Reader = null;
			Stream = null;
		}
		catch(System.IO.IOException)
		{
			Debug.Log("Read Build bytesFiles ERROR");
		}
	}

	/// <summary>
	/// Reads a count, then one technology row per entry; a repeated ID replaces the earlier row.
	/// Must run before BuildTechInitLevelUp.
	/// </summary>
	public void BuildTechInit(TextAsset _Txt)
	{		
		System.IO.MemoryStream Stream = null;
		System.IO.BinaryReader Reader = null;
		try
		{
			Stream = new System.IO.MemoryStream(_Txt.bytes);
			Reader = new System.IO.BinaryReader(Stream);
			int max = Reader.ReadInt16();
			string str1 = string.Empty;

			for(int i = 0;i < max;i ++)
			{
				BuildTechData data = new BuildTechData();
				data.ID = Reader.ReadInt16();				
				data.Name = DataManager.ReadStringFrombytesFile(Reader,true);				
				data.MaxLevel = Reader.ReadInt16();				
				data.OpenNeedLevel = Reader.ReadInt16();				
				data.SetRoleID(DataManager.ReadStringFrombytesFile(Reader,true));				
				data.Info = DataManager.ReadStringFrombytesFile(Reader,true);				
				data.ResID = DataManager.ReadStringFrombytesFile(Reader,true);
				
				m_BuildTechDatas[data.ID] = data;
			}
			Reader.Close();
			Stream.Close();
			Reader = null;
			Stream = null;
		}
		catch(System.IO.IOException)
		{
			Debug.Log("Read Build bytesFiles ERROR");
		}
	}

	public void BuildTechInitLevelUp(TextAsset _Txt)
	{
		System.IO.MemoryStream Stream = null;
		System.IO.BinaryReader Reader = null;
		try
		{
			Stream = new System.IO.MemoryStream(_Txt.bytes);
			Reader = new System.IO.BinaryReader(Stream);
			int max = Reader.ReadInt16();
			string str1 = string.Empty;
			for(int i = 0;i < max;i ++)
			{
				BuildTechLevelUpData data = new BuildTechLevelUpData();
				short ID = Reader.ReadInt16();
				data.Level = Reader.ReadInt16();
				data.attType1 = Reader.ReadByte();
				data.attValue1 = Reader.ReadInt32();
				data.attType2 = Reader.ReadByte();
				data.attValue2 = Reader.ReadInt32();
				data.effectType = Reader.ReadInt16();
				data.effectValue = Reader.ReadInt32();
				data.NeedMainBuild = Reader.ReadInt16();
				data.Info = DataManager.ReadStringFrombytesFile(Reader,true);
				
				// A level row for an ID that BuildTechInit did not load throws
				// KeyNotFoundException, which escapes the IOException handler.
				m_BuildTechDatas[ID].AddLevelUpMessage(data);
			}
			Reader.Close();
			Stream.Close();
			Reader = null;
			Stream = null;
		}
		catch(System.IO.IOException)
		{
			Debug.Log("Read Build bytesFiles ERROR");
		}
	}
}

/// <summary>
/// Hero food stats for one quality and level pair, stored under the key built by GetFoodKey.
/// </summary>
public class BuildHeroBuildFoodLevelInfo
{
	public int m_Quality;
	public int m_Level;

	public int m_Exp;
	public int m_AtkRate;
	public int m_hpRate;
	public int m_HpReStoreRate;
	public int m_HpArmorRate;
	public int m_PenetrateRate;
	public int m_CritRateRate;
	public int m_FastRate;
	public int GetMyKey()
	{
		return GetFoodKey(m_Quality,m_Level);
	}

	/// <summary>
	/// For example, quality 3 at level 12 gives 12003. Keys stay distinct while quality is within 0
	/// to 999.
	/// </summary>
	public static int GetFoodKey(int quality,int level)
	{
		return level * 1000 + quality;
	}
}

public class BuildFoodDataManager
{
	public Dictionary<int,BuildHeroBuildFoodLevelInfo> m_FoodsLevel = new Dictionary<int, BuildHeroBuildFoodLevelInfo>();
	public BuildHeroBuildFoodLevelInfo m_FoodLevel;

	 
	private static BuildFoodDataManager _instance;
	
	public BuildFoodDataManager()
	{}
	//获取BuildFoodDataManager数据实体
	public static BuildFoodDataManager Instance()
	{
		if (_instance == null)
		{
			_instance = new BuildFoodDataManager();
		}
		
		return _instance;
	}


	public BuildHeroBuildFoodLevelInfo GetCurBuildFoodLevelInfo(int quality,int level)
	{
		int key = BuildHeroBuildFoodLevelInfo.GetFoodKey(quality,level);
		if(m_FoodsLevel.ContainsKey(key))
		{
			return m_FoodsLevel[key];
		}
		return null;
	}
	
	/// <summary>
	/// Clears earlier data, then walks a multi-table file. Each table starts with a name, a row
	/// count and a column count. Column names and one char per column are skipped, then each row is
	/// read as ten ints. A table with zero rows and zero columns is skipped, and the loop stops
	/// after the first other table. IOException is swallowed, keeping any rows already stored.
	/// </summary>
	public void Init(TextAsset _Txt)
	{
		m_FoodsLevel.Clear();
		System.IO.MemoryStream Stream = null;
		System.IO.BinaryReader Reader = null;
		try
		{
			Stream = new System.IO.MemoryStream(_Txt.bytes);
			Reader = new System.IO.BinaryReader(Stream);

			int multiTableNumber = Reader.ReadInt32();
			for(int i = 0;i < multiTableNumber;i++)
			{
				string str = DataManager.ReadStringFrombytesFile(Reader,true);
				int tableLineCount = Reader.ReadInt32();
				int realDataCount = Reader.ReadInt32();
				if(tableLineCount == 0 && realDataCount == 0)
				{
					continue;
				}
				for(int j = 0;j < realDataCount;j++)
				{
					str = DataManager.ReadStringFrombytesFile(Reader,true);
				}
				for(int j = 0;j < realDataCount;j++)
				{
					Reader.ReadChar();
				}
				for(int j = 0;j < tableLineCount;j ++)
				{
					BuildHeroBuildFoodLevelInfo data = new BuildHeroBuildFoodLevelInfo();					
					data.m_Quality = Reader.ReadInt32();
					data.m_Level = Reader.ReadInt32();
					data.m_Exp = Reader.ReadInt32();
					data.m_AtkRate = Reader.ReadInt32();
					data.m_hpRate = Reader.ReadInt32();
					data.m_HpReStoreRate = Reader.ReadInt32();
					data.m_HpArmorRate = Reader.ReadInt32();
					data.m_PenetrateRate = Reader.ReadInt32();
					data.m_CritRateRate = Reader.ReadInt32();
					data.m_FastRate = Reader.ReadInt32();				
					// A repeated quality and level pair overwrites the earlier row.
					m_FoodsLevel[data.GetMyKey()] = data;
				}
				break;
			}
			Reader.Close();
			Stream.Close();
			Reader = null;
			Stream = null;
		}
		catch(System.IO.IOException)
		{

		}
	}
}

/// <summary>
/// Fixed six-slot holder; indices outside 0 to 5 throw IndexOutOfRangeException.
/// </summary>
public class CardEquipShowData 
{
	public short[] 	m_Icons = new short[6];
	public string[] 	m_EquipNames = new string[6];
	
	public short GetIcon(int _index)
	{
		return m_Icons[_index];
	}
	
	public string GetEquipName(int _index)
	{
		return m_EquipNames[_index];
	}
}

public class CardEquipStarInitData 
{
	public int 		m_Pos;
	public int		m_Att;
	public int		m_AttValue;
	public string 	m_Des;
	public string 	m_Name;
}

/// <summary>
/// m_GoodsCast and m_GoodsCount are parallel arrays, so slot i of one pairs with slot i of the
/// other.
/// </summary>
public class CardEquipStarUpData
{
	public int 		m_CastDiamond;
	public int[] 	m_GoodsCast = new int[2];
	public int[]	m_GoodsCount = new int[2];
}

/// <summary>
/// Cost arrays come in pairs: two attribute costs with their counts and four goods with their
/// counts, matched by index.
/// </summary>
public class CardEquipQulityData 
{
	public int 				m_AttAdd;
	public int				m_RoleLevel;
	public byte[]			m_CastAtt = new byte[2];
	public int[]			m_CastAttCount = new int[2];
	public short[]			m_CastGoods = new short[4];
	public int[]			m_CastGoodsCount = new int[4];
}
