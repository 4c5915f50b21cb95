/*
 * Wraps one glyph instance from the server. It copies the instance fields and resolves the
 * template config through goods_glyphsConfigManager. It also derives strength-dependent values,
 * such as how many sub-attributes are active and the scaled base attribute. Scoring uses the
 * static scratch array s_ModifyAtts: GetGlyphsScore zeroes and fills it, then GetAttScore weights
 * the filled slots, so the array only reflects the last glyph scored. Sorting through IComparable
 * puts newly flagged glyphs first and then higher quality.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using common;
using glyphs;
using UnityEngine;
using game.main;
using IxdaNia;
/// <summary>
/// glyphs back pack class
/// </summary>
public class RaltavioGlyphs : RaltavioBase, IComparable<RaltavioGlyphs>
{
    /// <summary>
    /// Holds the EnCodeInt form of the strength level; read and write it through StrengLevel, never
    /// directly.
    /// </summary>
    private int realStrengLevel = 0.EnCodeInt();
    public RaltavioGlyphs(common.GoodsInstanceItem InGoodsInstanceItem)
    {
        ID = InGoodsInstanceItem.id;
        TemplateID = InGoodsInstanceItem.goodsId;
        StrengLevel = InGoodsInstanceItem.strengLevel;
        TradeNum = InGoodsInstanceItem.tradeNum;
        GlyphsAttriList = InGoodsInstanceItem.glyphsAttriList;
        StrengthCurNum = InGoodsInstanceItem.curNum;
        StrengthMaxNum = InGoodsInstanceItem.strengthMaxNum;

        // Must run after TemplateID is set, because the config is looked up by template ID.
        ConfigData = goods_glyphsConfigManager.GetSingleton().GetData(TemplateID);
    }
    /// <summary>
    /// Scratch space shared by all glyphs and by GetModifyedAtt. A slot index is the attribute id
    /// minus BattleProperty.PhysicalDamage.
    /// </summary>
    public static float[] s_ModifyAtts = new float[40];

    int IComparable<RaltavioGlyphs>.CompareTo(RaltavioGlyphs other)
    {
        // Sorts in descending order of score. For example, with this = 5 and other = 1000003, the
        // result 999998 is positive, so the new glyph sorts before this one.
        return other.GetSortScore() - GetSortScore();
    }
    public string ID { get; private set; }

    public int TemplateID { get; private set; }

    public int StrengthCurNum { get; private set; }

    public int StrengthMaxNum { get; private set; }

    /// <summary>
    /// The setter encodes and the getter decodes, so callers only see the plain level.
    /// </summary>
    public int StrengLevel {
        get
        {
            return realStrengLevel.DeCodeInt(); }
        set 
        {
            realStrengLevel = value.EnCodeInt();
        }
    }

    public int TradeNum { get; private set; }

    public List<GlyphsAttriItem> GlyphsAttriList { get; private set; }

    public int ActiveNum {
        get 
        {
            goods_glyphs_strength config = goods_glyphsConfigManager.GetSingleton().GetStrength(StrengLevel);
            if(config != null)
            {
                // Takes the smaller of the config's active count and the number of rolled
                // sub-attributes. For example, a config of 4 with 3 attributes gives 3.
                return config.activeNum <= GlyphsAttriList.Count ? config.activeNum : GlyphsAttriList.Count;
            }
            return 0;
        }    
    }

    public int NextActiveLevel
    {
        get
        {
            // Scans levels above the current one for the first whose active count is one higher.
            // For example, at level 3 with 2 active, the first later level with activeNum 3 is
            // returned; if there is none, 0 is returned.
            int mActiveNum = ActiveNum;
            int count = goods_glyphsConfigManager.GetSingleton().GetStrengthCount();
            for (int i = StrengLevel + 1; i < count; ++i)
            {
                goods_glyphs_strength pStrength = goods_glyphsConfigManager.GetSingleton().GetStrength(i);
                if (pStrength != null && pStrength.activeNum == (mActiveNum + 1))
                {
                    return pStrength.level;
                }
            }
            return 0;
        }
    }

    /// <summary>
    /// -100 marks "not yet computed". The value comes from the hero's level on first read and is
    /// then cached, so later hero level changes do not affect this instance.
    /// </summary>
    private int m_MaxStrengLevel = -100;

    public int MaxStrengLevel
    {
        get
        {
            if(m_MaxStrengLevel == -100)
            {
                m_MaxStrengLevel = goods_glyphsConfigManager.GetSingleton().GetMaxStrengthLevel(HeroData.s_heroData.m_Level);
            }
            return m_MaxStrengLevel;
        }
    }

    public float BaseAttributeValue
    {
        get 
        {
            float rate = 1f;
            // Level 0 keeps a multiplier of 1. Otherwise attriRate is read in ten-thousandths, so
            // attriValue 200 with attriRate 15000 gives 300.
            if (StrengLevel > 0)
            {
                goods_glyphs_strength config = goods_glyphsConfigManager.GetSingleton().GetStrength(StrengLevel);
                rate = config.attriRate / 10000f;
            }
            return ConfigData.attriValue * rate;
        }
    }
    public float BaseAttributeRate
    {
        get
        {
            float rate = 0f;
            // Returns attriRate divided by 100, so 15000 gives 150.
            if (StrengLevel >= 0)
            {
                goods_glyphs_strength config = goods_glyphsConfigManager.GetSingleton().GetStrength(StrengLevel);
                rate = config.attriRate / 100f;
            }
            return rate;
        }
    }

    public goods_glyphs ConfigData { get; private set; }

    public goods_glyphs_strength StrengthenConfigData
    {
        get { return goods_glyphsConfigManager.GetSingleton().GetStrength(StrengLevel); }
    }

    public void Sync_Glyphs(GoodsInstanceItem InGoodsInstanceItem)
    {
        ID = InGoodsInstanceItem.id;
        TemplateID = InGoodsInstanceItem.goodsId;
        StrengLevel = InGoodsInstanceItem.strengLevel;
        TradeNum = InGoodsInstanceItem.tradeNum;
        GlyphsAttriList = InGoodsInstanceItem.glyphsAttriList;
        StrengthCurNum = InGoodsInstanceItem.curNum;
        StrengthMaxNum = InGoodsInstanceItem.strengthMaxNum;
        ConfigData = goods_glyphsConfigManager.GetSingleton().GetData(TemplateID);
    }

    public void Sync_GlyphsAttriList(List<GlyphsAttriItem> InGlyphsAttri)
    {
        GlyphsAttriList = InGlyphsAttri;
    }

    public void Sync_503(C0503_GlyphsStrengRespMessage obj)
    {
        // Only result 1 raises the level by one. The strength counters are copied from the
        // response whatever the result.
        if (obj.result == 1)
        {
            ++StrengLevel;
        }
        StrengthCurNum = obj.strengthCurNum;
        StrengthMaxNum = obj.strengthMaxNum;
    }
    public static float GetModifyedAtt(int _AttIndex)
    {
        // An id in range reads its slot. A nonzero id out of range is logged, and 0 returns 0
        // silently.
        if(_AttIndex >= BattleProperty.PhysicalDamage && _AttIndex <= BattleProperty.Max)
        {
            int index = _AttIndex - BattleProperty.PhysicalDamage;
            return s_ModifyAtts[index];
        }
        else if(_AttIndex != 0)
        {
            Debug.LogError(TextIndex.BOCGLYPHS_140_0+ _AttIndex);
        }
        return 0;
    }

    /// <summary>
    /// 符文属性作用效果
    /// </summary>
    /// <returns></returns>
    public int GetGlyphsScore(bool isBase = true, LevelSelectData _lData = null)
    {
        float score = 0f;
        int i;
        // The shared array is cleared so only this glyph's contributions are summed.
        for(i = 0;i< s_ModifyAtts.Length;++i)
        {
            s_ModifyAtts[i] = 0f;
        }
        int attrType = ConfigData.attriType;
        int value;
        if ((attrType >= BattleProperty.PhysicalDamage) && (attrType <= BattleProperty.Max))
        {
            int index = attrType - BattleProperty.PhysicalDamage;
            // Base mode uses the raw config value, while the other mode uses the strength-scaled
            // BaseAttributeValue.
            s_ModifyAtts[index] += !isBase ? BaseAttributeValue : ConfigData.attriValue ;
        }
        else if (attrType != 0)
            Debug.LogError(TextIndex.ACTORINFO_1306_0 + attrType);
        List<GlyphsAttriItem> mlist = GlyphsAttriList;
        // Base mode counts every sub-attribute at its attriMax. Otherwise only the first ActiveNum
        // entries count, at their rolled attriValue.
        int mlistCount = !isBase ? ActiveNum : mlist.Count;
        for (i = 0; i < mlistCount; i++) 
        {
          
            // Type 0 is a plain attribute. A nonzero type is a hero template id, and attriType is
            // then a skill id, where -1 means all of that hero's skills.
            if (mlist[i].type == 0)
            {
                attrType = mlist[i].attriType;
                if ((attrType >= BattleProperty.PhysicalDamage) && (attrType <= BattleProperty.Max))
                {
                    int index = attrType - BattleProperty.PhysicalDamage;
                    s_ModifyAtts[index] += !isBase ? mlist[i].attriValue : mlist[i].attriMax;
                }
                else if (attrType != 0)
                    Debug.LogError(TextIndex.ACTORINFO_1323_0 + attrType);
            }
            else
            {
                int id = mlist[i].type; //id is herotemplateid
                int skillid = mlist[i].attriType;
                value = !isBase ? mlist[i].attriValue : mlist[i].attriMax;
                // Every skill of the hero adds its fight score times the value, plus
                // addBattleScore once per skill. For example, with skills scored 10 and 20, value
                // 3 and addBattleScore 5, the total is 35 + 65 = 100.
                if (skillid == -1)
                {
                    // When a level context is given outside base mode, entries for other heroes,
                    // and skills that hero lacks, are skipped.
                    if (!isBase && _lData != null)
                    {
                        if (id != _lData.m_ID)
                            continue;
                    }
                    ActorData aData = ActorDataManager.Instance().GetActorData(id);
                    if (aData != null)
                    {
                        int aDCount = aData.m_SkillCount;
                        for (int j = 0; j < aDCount; j++)
                        {
                            if(!isBase && _lData != null)
                            {
                                if (!_lData.HasSkill(aData.m_Skills[j]))
                                    continue;
                            }
                            SkillDataBase pSkillData = SkillDataManager.Instance().GetSkillData(aData.m_Skills[j]);
                            if (pSkillData != null)
                            {
                                score += pSkillData.m_FightScore * value;
                                score += ConfigData.addBattleScore;
                            }
                        }
                    }
                }
                else
                {
                    // For a single skill, the same filter also requires the context to own that
                    // skill.
                    if (!isBase && _lData != null)
                    {
                        if (id != _lData.m_ID)
                            continue;
                        if (!_lData.HasSkill(skillid))
                            continue;
                    }
                    SkillDataBase pSkillData = SkillDataManager.Instance().GetSkillData(skillid);
                    if (pSkillData != null)
                    {
                        score += pSkillData.m_FightScore * value;
                        score += ConfigData.addBattleScore;
                    }
                }
            }
        }
        // Adds the weighted attribute total from s_ModifyAtts, then truncates toward zero.
        score += GetAttScore();
        if (isBase)
            score *= 1f;
        return (int)score;
    }

    public float GetAttScore()
    {
        // Weighted sum of selected s_ModifyAtts slots, for example weight 6 for id 47 and 0.24 for
        // id 41. It is only meaningful right after the array is filled, as GetGlyphsScore does.
        float temp = GetModifyedAtt(41) * 0.24f + GetModifyedAtt(44) * 1f + GetModifyedAtt(56) * 2f +
            GetModifyedAtt(45) * 1f + GetModifyedAtt(61) * 2f + GetModifyedAtt(47) * 6f +
                GetModifyedAtt(59) * 1f + GetModifyedAtt(50) * 1f + GetModifyedAtt(49) * 1f +
                    GetModifyedAtt(46)*1f + GetModifyedAtt(57)*1f + GetModifyedAtt(55)*1f +
                        GetModifyedAtt(48)*1f;
        return temp;
    }

    public int GetSortScore()
    {
        // A new glyph gains 1000000, which outranks any quality. For example, a new glyph of
        // quality 3 scores 1000003, while an old one of quality 5 scores 5.
        int isnewItem = RaltavioGlobal.GetSingleton().IsNewGlyph(ID)?1000000:0;
        return isnewItem + ConfigData.qualityType;
    }
}
