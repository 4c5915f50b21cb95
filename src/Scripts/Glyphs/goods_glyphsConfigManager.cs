/*
 * Holds the glyph config tables in one lazily created shared instance: glyph rows by id,
 * strengthen rows by level and suits by id, plus six-slot arrays of per-hole open levels and
 * produce strings. Loaders fill it through SetData, AddStengthInfo and AddSuit, and then
 * AddSuitName, which only changes a suit that is already stored. Lookups return the default value
 * when a key is missing. Strengthen queries scan every row on each call, so their results do not
 * depend on the order rows were added.
 */
using System.Collections.Generic;

/// <summary>
/// 甲符配置: the goods_glyphs rows, the strengthen levels, the suits, and the base values
/// (melt crit rate, wash ratios, hole open levels, the most glyphs, where each hole's glyphs come from)
/// </summary>
public class goods_glyphsConfigManager
{
    private static goods_glyphsConfigManager _instance;

    public int meltCritRate;
    public int baptizeRatio1;
    public int baptizeRatio2;
    public int[] openLevel = new int[6];
    public int maxGlyphsNum;
    // 产出: "shopId|text", or only the text when the glyphs come from the campaign
    public string[] produce = new string[6];

    private Dictionary<int, goods_glyphs> m_Datas = new Dictionary<int, goods_glyphs>();
    private Dictionary<int, goods_glyphs_strength> m_Strengths = new Dictionary<int, goods_glyphs_strength>();
    private Dictionary<int, glyphs_suit> m_Suits = new Dictionary<int, glyphs_suit>();

    public static goods_glyphsConfigManager GetSingleton()
    {
        if (_instance == null)
        {
            _instance = new goods_glyphsConfigManager();
        }
        return _instance;
    }

    public void SetData(goods_glyphs _data)
    {
        // A repeated id replaces the stored row, but DataManager.AddGoods is still called again
        // with the new row.
        m_Datas[_data.id] = _data;
        DataManager.AddGoods(_data);
    }

    public goods_glyphs GetData(int _id)
    {
        goods_glyphs data;
        m_Datas.TryGetValue(_id, out data);
        return data;
    }

    public void AddStengthInfo(goods_glyphs_strength _data)
    {
        m_Strengths[_data.level] = _data;
    }

    public goods_glyphs_strength GetStrength(int _level)
    {
        goods_glyphs_strength data;
        m_Strengths.TryGetValue(_level, out data);
        return data;
    }

    public int GetStrengthCount()
    {
        return m_Strengths.Count;
    }

    public int GetHighestStrengthLevel()
    {
        // Starts at 0, so an empty table, or one with only non-positive keys, gives 0.
        int level = 0;
        foreach (int key in m_Strengths.Keys)
        {
            if (key > level)
            {
                level = key;
            }
        }
        return level;
    }

    // 角色等级可强化到的最高等级
    public int GetMaxStrengthLevel(int _roleLevel)
    {
        int level = 0;
        // Example: level 1 needs role 10, level 2 needs role 20 and level 3 needs role 30; role 25
        // gives 2, and role 5 gives 0.
        foreach (goods_glyphs_strength data in m_Strengths.Values)
        {
            if (data.roleLevel <= _roleLevel && data.level > level)
            {
                level = data.level;
            }
        }
        return level;
    }

    // 第 _activeNum 条属性激活的强化等级
    public int GetStrengthLevelByActiveNum(int _activeNum)
    {
        int level = -1;
        foreach (goods_glyphs_strength data in m_Strengths.Values)
        {
            // Keeps the lowest level whose activeNum reaches the request. Example: level 3 has
            // activeNum 1 and level 6 has activeNum 2, so asking for 2 gives 6; -1 means no row
            // reaches it.
            if (data.activeNum >= _activeNum && (level < 0 || data.level < level))
            {
                level = data.level;
            }
        }
        return level;
    }

    public void AddSuit(int _id, glyphs_suit _suit)
    {
        m_Suits[_id] = _suit;
    }

    public void AddSuitName(int _id, string _name, byte _count)
    {
        glyphs_suit suit = GetSuit(_id);
        // A name for an id not yet added through AddSuit is dropped without notice, so suits must
        // be added first.
        if (suit != null)
        {
            suit.suitName = _name;
            suit.MaxCount = _count;
        }
    }

    public glyphs_suit GetSuit(int _id)
    {
        glyphs_suit suit;
        m_Suits.TryGetValue(_id, out suit);
        return suit;
    }

    public int GetOpenLevel(int _hole)
    {
        // Holes are 0..5 because the array has six slots; any other index throws
        // IndexOutOfRangeException, as it does in GetProduce and GetProduceID.
        return openLevel[_hole];
    }

    public string GetProduce(int _hole)
    {
        string text = produce[_hole];
        if (text == null)
        {
            return string.Empty;
        }
        int split = text.IndexOf('|');
        // "12|Shop" gives "Shop"; text with no bar is returned whole.
        return split < 0 ? text : text.Substring(split + 1);
    }

    public int GetProduceID(int _hole)
    {
        string text = produce[_hole];
        int id = 0;
        // Needs a bar after at least one character, so "|text" gives 0; a non-numeric prefix also
        // gives 0, because TryParse writes 0 on failure.
        if (text != null && text.IndexOf('|') > 0)
        {
            int.TryParse(text.Substring(0, text.IndexOf('|')), out id);
        }
        return id;
    }
}
