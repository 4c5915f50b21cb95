/*
 * Loads hero configuration from one binary TextAsset and serves it through lookup methods on a
 * lazily created shared instance. Init must run before any getter that reads the arrays. It fills
 * the actor dictionaries (by numeric ID and by resource-ID string), level-up experience, a flat
 * star-up table, lineups, death effects and sounds, skill books, destinies, star skills and team
 * score thresholds. It also registers every hero as a goods entry with DataManager. When a key is
 * missing, the getters return null, -1, 0 or a large cap instead of throwing.
 */
using System.Collections.Generic;
using System.IO;
using UnityEngine;

public class ActorDataManager
{
	private static ActorDataManager _instance;
	public Dictionary<int, ActorData> m_ActorDatas = new Dictionary<int, ActorData>();
	/// <summary>
	/// Holds the same ActorData objects as m_ActorDatas, keyed by m_ResID, which is the Int16
	/// resource number read in Init written as a decimal string.
	/// </summary>
	public Dictionary<string, ActorData> m_ActorDatas2 = new Dictionary<string, ActorData>();
	private Dictionary<int, LineUpData> m_LineUpDatas = new Dictionary<int, LineUpData>();
	private Dictionary<int, DieEffectData> m_DieEffects = new Dictionary<int, DieEffectData>();
	private Dictionary<int, int> m_SoundEffects = new Dictionary<int, int>();
	private Dictionary<int, ActorDestiny> m_Destinys = new Dictionary<int, ActorDestiny>();
	/// <summary>
	/// Maximum experience per level, keyed as type * 1000 + level; see GetMaxExp.
	/// </summary>
	public Dictionary<int, int> m_LevelUpData = new Dictionary<int, int>();
	public int[] m_Books = null;
	public ActorStarSkill[] m_StarSkills = null;
	public int[] m_TeamScores = null;
	/// <summary>
	/// Flat star-up table with ONE_SDATA_LEN ints per record and one record per star of each star
	/// type, indexed as in GetHeroStarUpNeedClips.
	/// </summary>
	public int[] m_StarUpData = null;
	/// <summary>
	/// Field offsets inside one star-up record; Init writes the fields in this order: chips as
	/// Int16, money as Int32, convert as Int16, fight as Int32.
	/// </summary>
	public const int STAR_CHIP_NUM = 0;
	public const int STAR_GAME_MONEY = 1;
	public const int STAR_CONVERT_TYPE = 2;
	public const int STAR_ADD_FIGHT = 3;
	public const int ONE_SDATA_LEN = 4;

	public static int CurBattleID;
	public static string CurBattleName;
	public static int CurHideBattle;
	public static int s_MaxGroup;
	public static bool s_isGuide;

	public ActorDataManager()
	{
	}

	/// <summary>
	/// Creates the shared instance on first call; the public constructor can still make other
	/// instances, and each of those has its own empty tables.
	/// </summary>
	public static ActorDataManager Instance()
	{
		if (_instance == null)
		{
			_instance = new ActorDataManager();
		}

		return _instance;
	}

	public ActorDestiny GetActorDestiny(int heroid, int ID)
	{
		// Packs hero and destiny ID into one key, e.g. hero 12 with destiny 3 gives 123; keys stay
		// distinct only while ID is between 0 and 9.
		int key = heroid * 10 + ID;
		if (!m_Destinys.ContainsKey(key))
		{
			return null;
		}
		return m_Destinys[key];
	}

	public void AddAcorDestiny(ActorDestiny _D)
	{
		// Uses the same key packing as GetActorDestiny, so a later destiny with the same hero and
		// ID replaces the earlier one.
		int key = _D.m_HeroID * 10 + _D.m_ID;
		m_Destinys[key] = _D;
	}
	public int GetDieSoundData(int resID)
	{
		// -1 signals that no death sound is stored for this resource ID.
		if (!m_SoundEffects.ContainsKey(resID))
		{
			return -1;
		}
		return m_SoundEffects[resID];
	}
	public int GetHeroStarUpNeedClips(int star, int starType)
	{
		// Record index: stars count from 1 within a star type, and each type takes
		// ActorData.MAX_STARS records, so star 1 of type 1 is record 0 and star 2 of type 2 is
		// record MAX_STARS + 1.
		int key = (star - 1) + (starType - 1) * ActorData.MAX_STARS;
		// A negative index, e.g. star 0 of type 1, returns 0 instead of reading the table.
		if (key < 0)
		{
			return 0;
		}
		// Scales the index to the record's first int, the chip count, so record 1 starts at
		// element 4; Init must have filled m_StarUpData, and an index past its end gives 0.
		key = key * ONE_SDATA_LEN;
		if (key >= m_StarUpData.Length)
		{
			return 0;
		}
		return m_StarUpData[key];
	}
	public int GetHeroConvertCount(int star, int starType)
	{
		int key = (star - 1) + (starType - 1) * ActorData.MAX_STARS;
		if (key < 0)
		{
			return 0;
		}
		// Uses the same record lookup as GetHeroStarUpNeedClips but reads the convert field at
		// offset 2.
		key = key * ONE_SDATA_LEN + STAR_CONVERT_TYPE;
		if (key >= m_StarUpData.Length)
		{
			return 0;
		}
		return m_StarUpData[key];
	}
	public int GetHeroStarUpMoney(int star, int starType)
	{
		int key = (star - 1) + (starType - 1) * ActorData.MAX_STARS;
		if (key < 0)
		{
			return 0;
		}
		// Offset 1 holds the record's game money.
		key = key * ONE_SDATA_LEN + STAR_GAME_MONEY;
		if (key >= m_StarUpData.Length)
		{
			return 0;
		}
		return m_StarUpData[key];
	}
	public int GetHeroStarAddFight(int star, int starType)
	{
		int key = (star - 1) + (starType - 1) * ActorData.MAX_STARS;
		if (key < 0)
		{
			return 0;
		}
		// Offset 3 holds the record's added fight value.
		key = key * ONE_SDATA_LEN + STAR_ADD_FIGHT;
		if (key >= m_StarUpData.Length)
		{
			return 0;
		}
		return m_StarUpData[key];
	}	
	public DieEffectData GetDieEffectData(int resID)
	{
		if (!m_DieEffects.ContainsKey(resID))
		{
			return null;
		}
		return m_DieEffects[resID];
	}
	public LineUpData GetLineUpData(int _ID)
	{
		if (!m_LineUpDatas.ContainsKey(_ID))
		{
			return null;
		}
		return m_LineUpDatas[_ID];
	}
	public ActorData GetActorData(int _ID)
	{
		if (!m_ActorDatas.ContainsKey(_ID))
		{
			return null;
		}
		return m_ActorDatas[_ID];
	}
	public ActorData GetActorDataByResID(string _ID)
	{
		if (!m_ActorDatas2.ContainsKey(_ID))
		{
			return null;
		}
		return m_ActorDatas2[_ID];
	}
	/// <summary>
	/// Counts owned units: an actor with m_OwnNumber above 0 adds that number, and any other actor
	/// adds 1, so owned counts of 3, 0 and 2 give 3 + 1 + 2 = 6. It reads through Instance(), so it
	/// sums the shared instance's table whichever instance it is called on.
	/// </summary>
	public int GetActorCount()
	{
		ActorData _data;
		int result = 0;
		foreach (int _key in Instance().m_ActorDatas.Keys)
		{
			_data = Instance().GetActorData(_key);
			if (_data.m_OwnNumber > 0)
			{
				result += _data.m_OwnNumber;
			}
			else
			{
				result += 1;
			}
		}
		return result;
	}
	public int GetMaxExp(int _level, int _Type)
	{
		// A level of 0 or below, or an unknown key, returns 999999999 as the cap.
		if (_level <= 0)
		{
			return 999999999;
		}
		// For example, type 2 at level 15 gives key 2015, so the keys read from the level-up
		// section in Init must use this form.
		int key = _Type * 1000 + _level;
		if (!m_LevelUpData.ContainsKey(key))
		{
			return 999999999;
		}
		return m_LevelUpData[key];
	}
	/// <summary>
	/// Turns a team score into a grade from the threshold table. The first threshold the score
	/// reaches, at index i, gives 4 - i + 1, so index 0 gives 5 and index 4 gives 1; a score below
	/// every threshold also gives 1. The scan stops at the first match, so the table order decides
	/// the result.
	/// </summary>
	public int GetTeamScores(int _AllScore)
	{
		int star = 0;
		for (int i = 0; i < m_TeamScores.Length; i++)
		{
			if (_AllScore >= m_TeamScores[i])
			{
				star = 4 - i;
				break;
			}
		}
		return star + 1;
	}
	/// <summary>
	/// Parses the sections in a fixed order with no markers between them, so the file layout must
	/// match these reads exactly. An IOException, such as the EndOfStreamException from a short
	/// file, ends loading silently and keeps whatever was already stored.
	/// </summary>
	public void Init(TextAsset _Txt)
	{
		MemoryStream _ReadStrem = null;
		BinaryReader _Reader = null;
		try
		{
			_ReadStrem = new MemoryStream(_Txt.bytes);
			_Reader = new BinaryReader(_ReadStrem);
			int _ActorCount = _Reader.ReadInt16();
			for (int i = 0; i < _ActorCount; i++)
			{
				ActorData _ActorData = new ActorData();
				_ActorData.m_ID = _Reader.ReadInt16();		
				_ActorData.m_PieceID = _Reader.ReadInt16();		
				_ActorData.m_Icon = _Reader.ReadInt16();
				_ActorData.m_Name = DataManager.ReadStringFrombytesFile(_Reader, true);
				_ActorData.m_MaxCarray = _Reader.ReadByte();
				_ActorData.m_Race = (Race)_Reader.ReadByte();
				_ActorData.m_Food = _Reader.ReadSingle();
				_ActorData.m_FlyType = (UnitFlyType)_Reader.ReadByte();
				_ActorData.m_Class = (UnitClass)_Reader.ReadByte();
				// The resource number is kept as a string so it can serve as the key for
				// m_ActorDatas2.
				_ActorData.m_ResID = _Reader.ReadInt16().ToString();
				_ActorData.m_MainPro = (MainPro)_Reader.ReadByte();
				_ActorData.m_AttackType = (SkillAttackType)_Reader.ReadByte();
				_ActorData.m_DefenceType = (SkillDefenceType)_Reader.ReadByte();
				_ActorData.m_AttackRange = _Reader.ReadByte();
				_ActorData.m_Range = (RangeType)_Reader.ReadByte();
				_ActorData.m_HealthRatio = _Reader.ReadSingle();
				_ActorData.m_ProsAdd[0] = _Reader.ReadSingle();
				_ActorData.m_ProsAdd[1] = _Reader.ReadSingle();
				_ActorData.m_ProsAdd[2] = _Reader.ReadSingle();
				_ActorData.m_DefaultStar = _Reader.ReadByte();
				// One float per star, ActorData.MAX_STARS floats in all.
				for (int maxStarIndex = 0; maxStarIndex < ActorData.MAX_STARS; maxStarIndex++)
				{
					_ActorData.m_StarsAdd[maxStarIndex] = _Reader.ReadSingle();
				}
				_ActorData.m_HealEffect = _Reader.ReadSingle();
				_ActorData.m_Des = DataManager.ReadStringFrombytesFile(_Reader, true);
				_ActorData.m_Des2 = DataManager.ReadStringFrombytesFile(_Reader, true);
				_ActorData.m_SummonChip = _Reader.ReadInt16();
				// One byte encodes immunity: 1 means magic, 2 means physical, and any other value
				// means neither.
				byte _IsMagicImmunity = _Reader.ReadByte();
				_ActorData.m_IsMagicImmunity = _IsMagicImmunity == 1;
				_ActorData.m_IsPhysicalImmunity = _IsMagicImmunity == 2;
				_ActorData.m_HasCorpse = _Reader.ReadByte() == 1;
				_ActorData.m_MaxBookCount = _Reader.ReadInt16();
				// A negative book count is clamped to 0.
				if (_ActorData.m_MaxBookCount < 0)
				{
					_ActorData.m_MaxBookCount = 0;
				}

				_ActorData.m_ModeScale = _Reader.ReadSingle();
				_ActorData.m_ModeOffset = _Reader.ReadSingle();


				_ActorData.m_ExpType = _Reader.ReadByte();
				_ActorData.m_AttAbility = _Reader.ReadInt16();
				_ActorData.m_DefAbility = _Reader.ReadInt16();
				_ActorData.m_HelpAbility = _Reader.ReadInt16();
				_ActorData.m_Score = _Reader.ReadInt16();
				_ActorData.m_StarType = _Reader.ReadByte();
				// Seven attribute pairs follow, each an Int16 type and an Int32 value.
				for (int i1 = 0; i1 < 7; i1++)
				{
					_ActorData.m_StarAtts[i1] = _Reader.ReadInt16();
					_ActorData.m_starAttValues[i1] = _Reader.ReadInt32();
				}
				

				// The lineup count is a single byte, so there are at most 255 entries.
				int ssssss = _Reader.ReadByte();
				_ActorData.m_lineups = new int[ssssss];
				for (int i1 = 0; i1 < ssssss; i1++)
				{
					_ActorData.m_lineups[i1] = _Reader.ReadInt16();

				}

				// Each skill is an Int16 ID followed by a byte giving the quality it needs.
				_ActorData.m_SkillCount = _Reader.ReadByte();
				_ActorData.m_Skills = new int[_ActorData.m_SkillCount];
				_ActorData.m_SkillNeedQualitys = new int[_ActorData.m_SkillCount];
				for (int j = 0; j < _ActorData.m_SkillCount; j++)
				{
					_ActorData.m_Skills[j] = _Reader.ReadInt16();
					_ActorData.m_SkillNeedQualitys[j] = (int)_Reader.ReadByte();
				}

				// Quality records are written by position k into m_QulityDatas, so the byte count
				// must fit that collection.
				int _QulityCount = _Reader.ReadByte();
				for (int k = 0; k < _QulityCount; k++)
				{
					ActorQulityData _QualityData = new ActorQulityData();
					_ActorData.m_QulityDatas[k] = _QualityData;
					_QualityData.m_BasePros[0] = _Reader.ReadSingle();
					_QualityData.m_BasePros[1] = _Reader.ReadSingle();
					_QualityData.m_BasePros[2] = _Reader.ReadSingle();
					_QualityData.m_MaxHp = _Reader.ReadInt32();
					_QualityData.m_HpRegeneration = _Reader.ReadSingle();
					_QualityData.m_Speed = _Reader.ReadSingle();
					_QualityData.m_Attack = _Reader.ReadSingle();
					_QualityData.m_DamageAdd = _Reader.ReadSingle();
					_QualityData.m_SuckBloodLvel = _Reader.ReadSingle();
					_QualityData.m_Defence = _Reader.ReadSingle();
					_QualityData.m_HurtReduce = _Reader.ReadSingle();
					_QualityData.m_DamageBack = _Reader.ReadSingle();
					_QualityData.m_MissRate = _Reader.ReadSingle();
					_QualityData.m_CirRate = _Reader.ReadSingle();
					_QualityData.m_Toughness = _Reader.ReadSingle();
					_QualityData.m_LimitHeroLevel = _Reader.ReadByte();
					// Four upgrade goods follow, each an Int16 ID and an Int16 count.
					for (int i11 = 0; i11 < 4; i11++)
					{
						_QualityData.m_QupGoods[i11] = _Reader.ReadInt16();
						_QualityData.m_QupGoodsCount[i11] = _Reader.ReadInt16();
					}
					_QualityData.m_NeedBuilding = _Reader.ReadInt16();
					_QualityData.m_NeedBuildingLevel = _Reader.ReadInt16();
					_QualityData.m_NeedMoney = _Reader.ReadInt32();
					_QualityData.m_SacerdAttack = _Reader.ReadSingle();
					_QualityData.m_Sacreddefense = _Reader.ReadSingle();
					_QualityData.m_Penetrate = _Reader.ReadSingle();
					_QualityData.m_Haste = _Reader.ReadSingle();
				}


				
				// A later actor with the same ID or resource ID replaces the earlier one in that
				// dictionary.
				this.m_ActorDatas[(int)_ActorData.m_ID] = _ActorData;
				this.m_ActorDatas2[_ActorData.m_ResID] = _ActorData;

				// Each hero is also registered as a goods entry; its quality type is 5 when
				// m_Class is 1 or more, otherwise 4.
				goods_Hero _Info  = new goods_Hero();
				_Info.name = _ActorData.m_Name;
				_Info.id = _ActorData.m_ID;
				_Info.m_HeroID = _ActorData.m_ID;
				_Info.desc = _ActorData.m_Des;
				_Info.goodsType = goods_type.goods_type_hero;
				_Info.m_Star = (int)_ActorData.m_DefaultStar;
				_Info.imageId = _ActorData.m_Icon;
				_Info.m_range = _ActorData.m_Range;
				_Info.m_Score = (int)_ActorData.m_Score;
				if ((int)_ActorData.m_Class >= 1)
				{
					_Info.qualityType = 5;
				}
				else
				{
					_Info.qualityType = 4;
				}

				DataManager.AddGoods(_Info);
			}


			int _LevelUpDataCount = _Reader.ReadInt16();
			for (int j = 0; j < _LevelUpDataCount; j++)
			{
				// Both key and value are Int32; the key is read first because C# evaluates the
				// index before the assigned value.
				this.m_LevelUpData[_Reader.ReadInt32()] = _Reader.ReadInt32();
			}

			int _StarUpCount = _Reader.ReadInt16();
			// Allocated to exactly count * ONE_SDATA_LEN ints, which sets the upper bound checked
			// by the star-up getters.
			m_StarUpData = new int[_StarUpCount * ONE_SDATA_LEN];
			for (int j = 0; j < _StarUpCount; j++)
			{
				m_StarUpData[j * ONE_SDATA_LEN] = _Reader.ReadInt16();
				m_StarUpData[j * ONE_SDATA_LEN + 1] = _Reader.ReadInt32();
				m_StarUpData[j * ONE_SDATA_LEN + 2] = _Reader.ReadInt16();
				m_StarUpData[j * ONE_SDATA_LEN + 3] = _Reader.ReadInt32();
			}


			int _LineCount = _Reader.ReadInt16();
			for (int i2 = 0; i2 < _LineCount; i2++)
			{
				LineUpData _LineData = new LineUpData();
				_LineData.ID = _Reader.ReadInt16();
				_LineData.Name = DataManager.ReadStringFrombytesFile(_Reader, true);
				// The hero count is a byte, and it sizes the hero, added-skill and
				// added-skill-level arrays alike.
				int _HdsCount = _Reader.ReadByte();
				_LineData.Heros = new short[_HdsCount];
				_LineData.addSkill = new short[_HdsCount];
				_LineData.addSkillLevel = new short[_HdsCount];
				for (int j = 0; j < _HdsCount; j++)
				{
					_LineData.Heros[j] = _Reader.ReadInt16();
				}


				// Two attribute triples follow, each a byte type, an Int32 value and an Int32
				// extra value.
				for (int i1 = 0; i1 < 2; i1++)
				{
					_LineData.attTypes[i1] = _Reader.ReadByte();
					_LineData.attValues[i1] = _Reader.ReadInt32();
					_LineData.attExValue[i1] = _Reader.ReadInt32();
				}


				// The added skills come after the attributes, one Int16 skill and one Int16 level
				// per hero, in hero order.
				for (int i1 = 0; i1 < _HdsCount; i1++)
				{
					_LineData.addSkill[i1] = _Reader.ReadInt16();
					_LineData.addSkillLevel[i1] = _Reader.ReadInt16();
				}

				_LineData.description = DataManager.ReadStringFrombytesFile(_Reader, true);
				this.m_LineUpDatas[(int)_LineData.ID] = _LineData;
			}


			int _DieEffectCount = _Reader.ReadInt16();
			for (int k = 0; k < _DieEffectCount; k++)
			{
				DieEffectData _DieData = new DieEffectData();
				// Keyed by resource ID; the effect name, a position byte and two flag bytes
				// follow, where 1 means true.
				short _ResID = _Reader.ReadInt16();
				_DieData.EffectName = DataManager.ReadStringFrombytesFile(_Reader, true);
				_DieData.m_Pos = (BuffPos)_Reader.ReadByte();
				_DieData.isFollow = _Reader.ReadByte() == 1;
				_DieData.Scale = _Reader.ReadByte() == 1;
				this.m_DieEffects[(int)_ResID] = _DieData;
			}


			int _DieSEC = _Reader.ReadInt16();
			for (int k = 0; k < _DieSEC; k++)
			{
				// Maps a resource ID to the Int32 sound ID that GetDieSoundData returns.
				short _ResID = _Reader.ReadInt16();
				int _SoundID = _Reader.ReadInt32();
				m_SoundEffects[(int)_ResID] = _SoundID;
			}

			//技能书
			int _BookCount = _Reader.ReadInt16();
			m_Books = new int[_BookCount];
			for (int j = 0; j < _BookCount; j++)
			{
				m_Books[j] = _Reader.ReadInt16();
			}


			int _DestinyCount = _Reader.ReadInt16();
			for (int j = 0; j < _DestinyCount; j++)
			{
				ActorDestiny _Destiny = new ActorDestiny();
				_Destiny.m_HeroID = _Reader.ReadInt16();
				_Destiny.m_ID = _Reader.ReadInt16();
				_Destiny.m_Name = DataManager.ReadStringFrombytesFile(_Reader, true);
				// Five Int16 member IDs per destiny.
				for (int i1 = 0; i1 < 5; i1++)
				{
					_Destiny.m_Members[i1] = _Reader.ReadInt16();
				}
				_Destiny.m_att = _Reader.ReadInt16();
				_Destiny.m_attValue = _Reader.ReadInt32();
				AddAcorDestiny(_Destiny);
			}

			//读取武将星级技能表
			int _StarSkillCount = _Reader.ReadInt16();
			// Star skill pairs are kept in file order, star first and then skill.
			m_StarSkills = new ActorStarSkill[_StarSkillCount];
			for (int i2 = 0; i2 < _StarSkillCount; i2++)
			{
				m_StarSkills[i2] = new ActorStarSkill();
				m_StarSkills[i2].m_Star = _Reader.ReadInt16();
				m_StarSkills[i2].m_Skill = _Reader.ReadInt16();
			}


			//读取武将评分
			int _HeroScoreLevel = _Reader.ReadInt16();
			// Score thresholds are kept in file order, which is the order GetTeamScores scans.
			m_TeamScores = new int[_HeroScoreLevel];
			for (int i2 = 0; i2 < _HeroScoreLevel; i2++)
			{
				m_TeamScores[i2] = _Reader.ReadInt16();
			}

			_Reader.Close();
			_ReadStrem.Close();
			_Reader = null;
			_ReadStrem = null;
		}
		catch (IOException)
		{
			
		}
	}

}
