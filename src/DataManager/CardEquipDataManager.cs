/*
 * Loads the hero equipment tables from one binary asset and answers lookups by position, level,
 * quality, hero and star. Init reads a sheet count, then for each sheet its name, row and column
 * counts, column names and column type chars. It then reads every row in the fixed field order of
 * that sheet's case. The four static caps come from the base sheet, and the rest go into
 * dictionaries under combined keys. Each getter forms the same key as Init and returns the stored
 * entry, or null, 0 or 0f when none was read, so lookups give data only after Init has run.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 英雄装备配置 (DATA_TYPE.CARD_E): strengthen, quality, awaken (star) tables by equipment position.
/// The file holds sheets as the other multi-sheet tables do (name, rows, columns, column names, column types, rows);
/// each sheet is read by its name in the column order below.
/// </summary>
public class CardEquipDataManager
{
    /// <summary>
    /// Set from the base sheet; if it has several rows, the last row's values stay.
    /// </summary>
    public static int maxStar;
    public static int starLevel;
    public static int maxQuality;
    public static int maxLevel;

    /// <summary>
    /// Holds at most two star_init rows in file order; any further rows are read and dropped.
    /// </summary>
    public CardEquipStarInitData[] m_StarInitDatas = new CardEquipStarInitData[2];

    private Dictionary<int, CardEquipStrAttData> m_StrAtts = new Dictionary<int, CardEquipStrAttData>();
    private Dictionary<int, CardEquipQulityData> m_QulityDatas = new Dictionary<int, CardEquipQulityData>();
    /// <summary>
    /// Keyed by quality alone, so when several positions list the same quality, the last row read
    /// sets its cap.
    /// </summary>
    private Dictionary<int, int> m_StrengthMax = new Dictionary<int, int>();
    private Dictionary<int, CardEquipShowData> m_ShowDatas = new Dictionary<int, CardEquipShowData>();
    private Dictionary<int, CardEquipStarUpData> m_StarUpDatas = new Dictionary<int, CardEquipStarUpData>();
    /// <summary>
    /// Rates stored as fractions: a file value of 1500 becomes 0.15.
    /// </summary>
    private Dictionary<int, float> m_StarAttPres = new Dictionary<int, float>();
    private Dictionary<int, int> m_StarAttFixs = new Dictionary<int, int>();
    private Dictionary<int, EquipStarUpSkillData> m_StarUpSkills = new Dictionary<int, EquipStarUpSkillData>();
    private Dictionary<int, CardEOpenLimit> m_OpenLimits = new Dictionary<int, CardEOpenLimit>();
    private Dictionary<int, string> m_AttrDescs = new Dictionary<int, string>();

    private static CardEquipDataManager _instance;

    public static CardEquipDataManager Instance()
    {
        if (_instance == null)
        {
            _instance = new CardEquipDataManager();
        }
        return _instance;
    }

    /// <summary>
    /// Example: Key(3, 25) is 3025. Keys stay apart only while b lies from 0 to 999; star_up passes
    /// pos * 100 + star, so hero 101, position 2, star 5 gives 101205.
    /// </summary>
    private static int Key(int a, int b)
    {
        return a * 1000 + b;
    }

    public void Init(TextAsset _Txt)
    {
        System.IO.MemoryStream Stream = null;
        System.IO.BinaryReader Reader = null;
        try
        {
            Stream = new System.IO.MemoryStream(_Txt.bytes);
            Reader = new System.IO.BinaryReader(Stream);

            int sheetCount = Reader.ReadInt32();
            // Counts star_init rows across the sheet so each lands in the next slot of
            // m_StarInitDatas.
            int starInit = 0;
            for (int i = 0; i < sheetCount; i++)
            {
                string sheet = DataManager.ReadStringFrombytesFile(Reader, false);
                int lineCount = Reader.ReadInt32();
                int colCount = Reader.ReadInt32();
                // A sheet with no rows and no columns carries no column names or types, so reading
                // goes straight on to the next sheet name.
                if (lineCount == 0 && colCount == 0)
                {
                    continue;
                }
                // Column names and the type chars after them are read and discarded; the row
                // layout is fixed by each case below.
                for (int j = 0; j < colCount; j++)
                {
                    DataManager.ReadStringFrombytesFile(Reader, false);
                }
                for (int j = 0; j < colCount; j++)
                {
                    Reader.ReadChar();
                }
                for (int j = 0; j < lineCount; j++)
                {
                    // Every sheet that has rows needs a case here: rows under a name with no case
                    // are not consumed, and the next read would start inside them.
                    switch (sheet)
                    {
                        case "base":
                            maxStar = Reader.ReadInt32();
                            starLevel = Reader.ReadInt32();
                            maxQuality = Reader.ReadInt32();
                            maxLevel = Reader.ReadInt32();
                            break;
                        case "strength":
                            {
                                int pos = Reader.ReadInt32();
                                int level = Reader.ReadInt32();
                                CardEquipStrAttData data = new CardEquipStrAttData();
                                data.m_Att = Reader.ReadInt32();
                                data.m_AttValue = Reader.ReadInt32();
                                data.m_UpExp = Reader.ReadInt32();
                                data.m_CastGold = Reader.ReadInt32();
                                m_StrAtts[Key(pos, level)] = data;
                            }
                            break;
                        case "quality":
                            {
                                int pos = Reader.ReadInt32();
                                int qulity = Reader.ReadInt32();
                                CardEquipQulityData data = new CardEquipQulityData();
                                data.m_AttAdd = Reader.ReadInt32();
                                data.m_RoleLevel = Reader.ReadInt32();
                                // The strength cap is stored under the quality alone, apart from
                                // the position-keyed quality data.
                                m_StrengthMax[qulity] = Reader.ReadInt32();
                                // The number of pairs read comes from the lengths of the arrays
                                // that CardEquipQulityData creates, so those lengths must match
                                // the sheet's columns.
                                for (int k = 0; k < data.m_CastAtt.Length; k++)
                                {
                                    // The narrowing casts keep only the low bits: a file value of
                                    // 300 read into the byte array becomes 44.
                                    data.m_CastAtt[k] = (byte)Reader.ReadInt32();
                                    data.m_CastAttCount[k] = Reader.ReadInt32();
                                }
                                for (int k = 0; k < data.m_CastGoods.Length; k++)
                                {
                                    data.m_CastGoods[k] = (short)Reader.ReadInt32();
                                    data.m_CastGoodsCount[k] = Reader.ReadInt32();
                                }
                                m_QulityDatas[Key(pos, qulity)] = data;
                            }
                            break;
                        case "show":
                            {
                                int heroId = Reader.ReadInt32();
                                int star = Reader.ReadInt32();
                                CardEquipShowData data = new CardEquipShowData();
                                for (int k = 0; k < data.m_Icons.Length; k++)
                                {
                                    data.m_Icons[k] = (short)Reader.ReadInt32();
                                }
                                for (int k = 0; k < data.m_EquipNames.Length; k++)
                                {
                                    data.m_EquipNames[k] = DataManager.ReadStringFrombytesFile(Reader, true);
                                }
                                m_ShowDatas[Key(heroId, star)] = data;
                            }
                            break;
                        case "star_up":
                            {
                                int heroId = Reader.ReadInt32();
                                int pos = Reader.ReadInt32();
                                int star = Reader.ReadInt32();
                                CardEquipStarUpData data = new CardEquipStarUpData();
                                data.m_CastDiamond = Reader.ReadInt32();
                                for (int k = 0; k < data.m_GoodsCast.Length; k++)
                                {
                                    data.m_GoodsCast[k] = Reader.ReadInt32();
                                    data.m_GoodsCount[k] = Reader.ReadInt32();
                                }
                                // Packs position and star into the second key part, the same way
                                // GetStarUpCastData does.
                                m_StarUpDatas[Key(heroId, pos * 100 + star)] = data;
                            }
                            break;
                        case "star_att":
                            {
                                int pos = Reader.ReadInt32();
                                int star = Reader.ReadInt32();
                                // The rate is read as an integer in ten-thousandths, and the fixed
                                // value follows it in the same row.
                                m_StarAttPres[Key(pos, star)] = Reader.ReadInt32() / 10000f;
                                m_StarAttFixs[Key(pos, star)] = Reader.ReadInt32();
                            }
                            break;
                        case "star_init":
                            {
                                CardEquipStarInitData data = new CardEquipStarInitData();
                                data.m_Pos = Reader.ReadInt32();
                                data.m_Att = Reader.ReadInt32();
                                data.m_AttValue = Reader.ReadInt32();
                                data.m_Name = DataManager.ReadStringFrombytesFile(Reader, true);
                                data.m_Des = DataManager.ReadStringFrombytesFile(Reader, true);
                                if (starInit < m_StarInitDatas.Length)
                                {
                                    // Rows beyond the array's two slots are still read, so the
                                    // stream stays in step, but they are not kept.
                                    m_StarInitDatas[starInit++] = data;
                                }
                            }
                            break;
                        case "star_skill":
                            {
                                int heroId = Reader.ReadInt32();
                                EquipStarUpSkillData data = new EquipStarUpSkillData();
                                data.m_Name = DataManager.ReadStringFrombytesFile(Reader, true);
                                data.m_Des = DataManager.ReadStringFrombytesFile(Reader, true);
                                data.m_SkillID = Reader.ReadInt32();
                                data.m_SkillPro = (GLYPHS_SKILL_PRO)Reader.ReadInt32();
                                data.m_Value = Reader.ReadInt32();
                                // The file value is in hundredths: 250 becomes 2.5.
                                data.m_Pre = Reader.ReadInt32() / 100.0f;
                                data.m_exFight = Reader.ReadInt32();
                                // One skill per hero; a later row for the same hero replaces the
                                // earlier one.
                                m_StarUpSkills[heroId] = data;
                            }
                            break;
                        case "open_limit":
                            {
                                int pos = Reader.ReadInt32();
                                CardEOpenLimit data = new CardEOpenLimit();
                                data.m_RoleLevel = Reader.ReadInt32();
                                data.m_BattleID = Reader.ReadInt32();
                                data.m_Des = DataManager.ReadStringFrombytesFile(Reader, true);
                                m_OpenLimits[pos] = data;
                            }
                            break;
                        case "attr_desc":
                            {
                                int attrType = Reader.ReadInt32();
                                m_AttrDescs[attrType] = DataManager.ReadStringFrombytesFile(Reader, true);
                            }
                            break;
                    }
                }
            }
            Reader.Close();
            Stream.Close();
            Reader = null;
            Stream = null;
        }
        catch (System.IO.IOException)
        {
            // EndOfStreamException derives from IOException, so a file cut short ends here,
            // keeping every entry read before the break; other exceptions pass to the caller.
            Debug.Log("CardEquipDataManager Init ERROR");
        }
    }

    public CardEquipStrAttData GetStrengthAtt(int _pos, int _level)
    {
        CardEquipStrAttData data;
        // TryGetValue leaves data at null when the key is missing, so callers must check the
        // result.
        m_StrAtts.TryGetValue(Key(_pos, _level), out data);
        return data;
    }

    public CardEquipQulityData GetQulityData(int _pos, int _qulity)
    {
        CardEquipQulityData data;
        m_QulityDatas.TryGetValue(Key(_pos, _qulity), out data);
        return data;
    }

    public int GetStrengthMax(int _qulity)
    {
        int max;
        // Returns 0 for a quality that no quality row listed.
        m_StrengthMax.TryGetValue(_qulity, out max);
        return max;
    }

    public CardEquipShowData GetShowData(int _heroID, int _star)
    {
        CardEquipShowData data;
        m_ShowDatas.TryGetValue(Key(_heroID, _star), out data);
        return data;
    }

    public CardEquipStarUpData GetStarUpCastData(int _heroID, int _pos, int _star)
    {
        CardEquipStarUpData data;
        // Uses the same packed key as the star_up case: hero 101, position 2, star 5 looks up
        // Key(101, 205).
        m_StarUpDatas.TryGetValue(Key(_heroID, _pos * 100 + _star), out data);
        return data;
    }

    public float GetStarAttValuePre(int _pos, int _star)
    {
        float pre;
        // Returns 0f when the star_att sheet has no row for this position and star.
        m_StarAttPres.TryGetValue(Key(_pos, _star), out pre);
        return pre;
    }

    public int GetStarAttFixValue(int _pos, int _star)
    {
        int fix;
        m_StarAttFixs.TryGetValue(Key(_pos, _star), out fix);
        return fix;
    }

    public CardEquipStarInitData GetStarInitData(int _pos)
    {
        // Scans both slots in order, so if two rows share a position the first one read wins; null
        // means no row had it.
        for (int i = 0; i < m_StarInitDatas.Length; i++)
        {
            if (m_StarInitDatas[i] != null && m_StarInitDatas[i].m_Pos == _pos)
            {
                return m_StarInitDatas[i];
            }
        }
        return null;
    }

    public EquipStarUpSkillData GetStarUpSkill(int _heroID)
    {
        EquipStarUpSkillData data;
        // Null when the star_skill sheet has no row for this hero.
        m_StarUpSkills.TryGetValue(_heroID, out data);
        return data;
    }

    public CardEOpenLimit GetOpenLimit(int _pos)
    {
        CardEOpenLimit data;
        // Null when the open_limit sheet has no row for this position.
        m_OpenLimits.TryGetValue(_pos, out data);
        return data;
    }

    public string GetAttrDesc(int _attrType)
    {
        string desc;
        // Null when the attr_desc sheet has no row for this attribute type.
        m_AttrDescs.TryGetValue(_attrType, out desc);
        return desc;
    }
}
