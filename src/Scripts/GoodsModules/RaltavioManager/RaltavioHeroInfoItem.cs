/*
 * Holds the glyphs equipped on one hero and turns them into stat and skill modifiers.
 * Sync_HeroInfo rebuilds the list from server data, reusing instances already cached in
 * RaltavioGlobal and registering unknown ones as on-hero glyphs. AddGlyphs and RemoveGlyphs update
 * the global on-hero map alongside the list. The stat, skill and suit-score methods walk each
 * glyph's active sub-attributes and call GetAllMySuit to count suit pieces into the static
 * s_EnabledSuit, then apply each suit tier whose piece count has been reached. Both static fields
 * are shared by all heroes and are overwritten on each call.
 */
using UnityEngine;
using System.Collections;
using common;
using System.Collections.Generic;
using glyphs;
public class RaltavioHeroInfoItem : RaltavioBase
{
    public int m_HeroId;
    private List<RaltavioGlyphs> m_GlyphsList;
    /// <summary>
    /// Written by GetSkillLevelAdd as a side result, so read it right after that call.
    /// </summary>
    public static int s_RaltavioAddScore;
    public RaltavioHeroInfoItem(HeroInfoItem InHeroInfoItem)
    {
        m_HeroId = InHeroInfoItem.heroId;
        // The list must exist before Sync_HeroInfo runs, because that method clears it first.
        m_GlyphsList = new List<RaltavioGlyphs>();
        Sync_HeroInfo(InHeroInfoItem);
    }

    public RaltavioGlyphs GetGlyphsByKongWei(int InKW)
    {
        // Returns the first glyph found for the hole, or null if the hole is empty.
        for (int i = 0; i < m_GlyphsList.Count; i++)
        {
            if (m_GlyphsList[i].ConfigData.holeId == InKW)
            {
                return m_GlyphsList[i];
            }
        }
        return null;
    }

    public void AddGlyphs(GoodsInstanceItem InGlyphs)
    {
        // Builds a new instance from the server item rather than reusing the bag object.
        RaltavioGlyphs mItem = new RaltavioGlyphs(InGlyphs);
        for (int i = 0; i < m_GlyphsList.Count; i++)
        {
            // A glyph already in the same hole is unregistered globally and dropped from the list,
            // and the new one is registered in its place.
            if (m_GlyphsList[i].ConfigData.holeId == mItem.ConfigData.holeId)
            {
                //先解除上阵英雄中这个孔位上的符文
                RaltavioGlobal.GetSingleton().RemoveHeroGlyphs(m_GlyphsList[i].ID);
                m_GlyphsList.RemoveAt(i);
                RaltavioGlobal.GetSingleton().AddHeroGlyphs(mItem);
                // Stops after one replacement, which also avoids iterating a list just shortened
                // by RemoveAt.
                break;
            }
        }
        // The new glyph is appended whether or not a replacement happened.
        m_GlyphsList.Add(mItem);
    }

    public void RemoveGlyphs(RaltavioGlyphs InGlyphs)
    {
        // Removes the glyph from this hero's list and from the global on-hero map.
        m_GlyphsList.Remove(InGlyphs);
        RaltavioGlobal.GetSingleton().RemoveHeroGlyphs(InGlyphs.ID);
    }

    public void Sync_HeroInfo(HeroInfoItem InHeroInfoItem)
    {
        // The list is rebuilt from scratch on every sync.
        m_GlyphsList.Clear();
        for (int i = 0, icnt = InHeroInfoItem.glyphsList.Count; i < icnt; i++)
        {
            string id = InHeroInfoItem.glyphsList[i].id;
            // Reusing the cached instance keeps one shared object per glyph ID; it is updated in
            // place rather than replaced.
            RaltavioGlyphs mItem = RaltavioGlobal.GetSingleton().GetGlyphsById(id);
            if (mItem == null)
            {
                mItem = new RaltavioGlyphs(InHeroInfoItem.glyphsList[i]);
                RaltavioGlobal.GetSingleton().AddHeroGlyphs(mItem);
            }
            else
            {
                mItem.Sync_Glyphs(InHeroInfoItem.glyphsList[i]);
            }
            m_GlyphsList.Add(mItem);
        }
    }
    /// <summary>
    /// Maps a suit id (a boxed int) to the number of pieces worn. GetAllMySuit rebuilds it for
    /// whichever hero called it last.
    /// </summary>
    public static Hashtable s_EnabledSuit = new Hashtable();
    //获得武将身上穿某套装数
    public int GetSuitCount(int _suitID)
    {
        // Counts every glyph whose suit matches, including suit 0 when 0 is passed.
        int suitcount = 0;
        for (int i = 0; i < m_GlyphsList.Count; ++i)
        {
            if (m_GlyphsList[i].ConfigData.suitId == _suitID)
                suitcount++;
        }
        return suitcount;
    }
    /// <summary>
    /// 取得你身上所有相同套装，计数
    /// </summary>
    public void GetAllMySuit()
    {
        // Glyphs with suit id 0 or less are skipped. For example, three pieces of suit 7 plus one
        // glyph of suit 0 give {7: 3}.
        s_EnabledSuit.Clear();
        for (int i = 0; i < m_GlyphsList.Count; ++i)
        {
            RaltavioGlyphs temp = m_GlyphsList[i];
            int suitid = temp.ConfigData.suitId;
            if (suitid > 0)
            {
                if (s_EnabledSuit.ContainsKey(suitid))
                {
                    int count = (int)s_EnabledSuit[suitid];
                    count++;
                    s_EnabledSuit[suitid] = count;
                }
                else
                    s_EnabledSuit[suitid] = 1;
            }
        }
    }

    public void GetAllModifyPros(float[] _Pros)
    {
        // Adds into the caller's array without zeroing it. Slots are indexed by attribute id minus
        // BattleProperty.PhysicalDamage, so callers reset the array themselves.
        for (int i = 0; i < m_GlyphsList.Count; ++i)
        {
            RaltavioGlyphs temp = m_GlyphsList[i];
            int type = temp.ConfigData.attriType;
            if ((type >= BattleProperty.PhysicalDamage) && (type <= BattleProperty.Max))
            {
                int index = type - BattleProperty.PhysicalDamage;
                _Pros[index] += temp.BaseAttributeValue;
            }
            else if (type != 0)
                Debug.LogError(TextIndex.ACTORINFO_1306_0 + type);
            List<GlyphsAttriItem> mlist = temp.GlyphsAttriList;
            int len = temp.ActiveNum;
            // Only active sub-attributes are applied, bounded by both ActiveNum and the list
            // length.
            for (int j = 0; j < len && j < mlist.Count; j++)
            {
                // Entries with a nonzero type are skill modifiers; RefreshAllSkill handles them,
                // not this method.
                if (mlist[j].type == 0)
                {
                    type = mlist[j].attriType;
                    if ((type >= BattleProperty.PhysicalDamage) && (type <= BattleProperty.Max))
                    {
                        int index = type - BattleProperty.PhysicalDamage;
                        _Pros[index] += mlist[j].attriValue;
                    }
                    else if (type != 0)
                        Debug.LogError(TextIndex.ACTORINFO_1323_0 + type);
                }
            }        
        }
        GetAllMySuit();
        foreach (System.Int32 suitid in s_EnabledSuit.Keys)
        {
            // Suit bonuses are added after the per-glyph attributes.
            glyphs_suit mSuit = goods_glyphsConfigManager.GetSingleton().GetSuit(suitid);
            if (mSuit != null)
            {
                int raltavioCount = (int)s_EnabledSuit[suitid];

                for (int i=0;i<mSuit.m_Atts.Count;++i)
                {
                    glyphs_suit_Att tAtts = mSuit.m_Atts[i];
                    // Tiers are read in order, and the loop stops at the first tier needing more
                    // pieces than are worn, so tiers are expected to be in ascending piece order.
                    // For example, with 3 pieces and tiers of 2 and 4, only the 2-piece tier
                    // applies.
                    if (tAtts.count > raltavioCount)
                        break;
                    for (int j = 0; j < tAtts.m_realAtts.Count; ++j)
                    {
                        glyphs_AttBase tAtt = tAtts.m_realAtts[j];
                        // Only type 0 entries are attributes and can be cast to glyphs_Att_Att;
                        // type 1 skill entries are used by RefreshAllSkill.
                        if(tAtt.m_type == 0)
                        {
                            glyphs_Att_Att tAAtt = (glyphs_Att_Att)tAtt;
                            int type = tAAtt.m_Att;
                            if ((type >= BattleProperty.PhysicalDamage) && (type <= BattleProperty.Max))
                            {
                                int index = type - BattleProperty.PhysicalDamage;
                                _Pros[index] += tAAtt.m_Value;
                            }
                            else if (type != 0)
                                Debug.LogError(TextIndex.BOCHEROINFOITEM_197_0 + type +"in  "+suitid);
                        }
                    }
                }
                
            }
        }
    }

    /// <summary>
    /// 刷新技能数据
    /// </summary>
    /// <param name="_List">you need modifyed skillList</param>
    /// <param name="_ID">HeroTemplateID</param>
    public void RefreshAllSkill(NList<IxdaNia.ABSkill> _List, int _ID)
    {
        // First pass: adds extra skill levels from active glyph sub-attributes aimed at hero
        // template _ID.
        for(int i = 0;i < m_GlyphsList.Count;++i)
        {
            RaltavioGlyphs temp = m_GlyphsList[i];
            List<GlyphsAttriItem> mlist = temp.GlyphsAttriList;
            int len = temp.ActiveNum;
            for (int j = 0; j < len && j < mlist.Count; j++)
            {
                if (mlist[j].type != 0)
                {
                    int Temp_ID = mlist[j].type; //id is herotemplateid
                    int skillid = mlist[j].attriType;
                    int value = mlist[j].attriValue;
                    if(_ID == Temp_ID)//表示该技能是由该符文修改
                    {
                        // -1 raises every skill in the list. Otherwise only the first skill with a
                        // matching id is raised. For example, value 2 adds 2 extra levels.
                        if (skillid == -1)
                        {                           
                            for (int k = 0; k < _List.size; ++k)
                            {
                                _List[k].ADDExLevel(value);       
                            }
                        }
                        else
                        {
                            for (int k = 0; k < _List.size; ++k)
                            {
                                if (_List[k].m_Data.m_SkillID == skillid)
                                {
                                    _List[k].ADDExLevel(value);
                                    break;
                                }
                            }
                        }
                    }
                }
            }
        }
        //modify by skill set
        GetAllMySuit();
        // Second pass: each reached suit tier's skill entries modify the first skill with a
        // matching id.
        foreach (System.Int32 suitid in s_EnabledSuit.Keys)
        {
            glyphs_suit mSuit = goods_glyphsConfigManager.GetSingleton().GetSuit(suitid);
            if (mSuit != null)
            {
                int raltavioCount = (int)s_EnabledSuit[suitid];

                for (int i = 0; i < mSuit.m_Atts.Count; ++i)
                {
                    glyphs_suit_Att tAtts = mSuit.m_Atts[i];
                    if (tAtts.count > raltavioCount)
                        break;
                    for (int j = 0; j < tAtts.m_realAtts.Count; ++j)
                    {
                        glyphs_AttBase tAtt = tAtts.m_realAtts[j];                        
                        if (tAtt.m_type == 1)
                        {
                            glyphs_Att_Skill tAAtt = (glyphs_Att_Skill)tAtt;
                            int skID = tAAtt.m_SkillID;
                            for (int k = 0; k < _List.size; ++k)                           
                            {
                                if (_List[k].m_Data.m_SkillID == skID)
                                {
                                    IxdaNia.ABSkill.ModiySkillBySuit(_List[k],tAAtt.m_SkillPro,tAAtt.m_Value,tAAtt.m_Pre);
                                    break;};
                            }                            
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// Same two passes as the ABSkill overload, applied to SkillBase lists.
    /// </summary>
    public void RefreshAllSkill(NList<SkillBase> _List, int _ID)
    {
        for (int i = 0; i < m_GlyphsList.Count; ++i)
        {
            RaltavioGlyphs temp = m_GlyphsList[i];
            List<GlyphsAttriItem> mlist = temp.GlyphsAttriList;
            int len = temp.ActiveNum; 
            for (int j = 0; j < len && j < mlist.Count; j++)
            {
                if (mlist[j].type != 0)
                {
                    int Temp_ID = mlist[j].type; //id is herotemplateid
                    int skillid = mlist[j].attriType;
                    int value = mlist[j].attriValue;
                    if (_ID == Temp_ID)//表示该技能是由该符文修改
                    {
                        if (skillid == -1)
                        {
                            for (int k = 0; k < _List.size; ++k)
                            {
                                _List[k].ADDExLevel(value);
                            }
                        }
                        else
                        {
                            for (int k = 0; k < _List.size; ++k)
                            {
                                if (_List[k].m_Data.m_SkillID == skillid)
                                {
                                    _List[k].ADDExLevel(value);
                                    break;
                                }
                            }
                        }
                    }
                }
            }
        }
        GetAllMySuit();
        foreach (System.Int32 suitid in s_EnabledSuit.Keys)
        {
            glyphs_suit mSuit = goods_glyphsConfigManager.GetSingleton().GetSuit(suitid);
            if (mSuit != null)
            {
                int raltavioCount = (int)s_EnabledSuit[suitid];

                for (int i = 0; i < mSuit.m_Atts.Count; ++i)
                {
                    glyphs_suit_Att tAtts = mSuit.m_Atts[i];
                    if (tAtts.count > raltavioCount)
                        break;
                    for (int j = 0; j < tAtts.m_realAtts.Count; ++j)
                    {
                        glyphs_AttBase tAtt = tAtts.m_realAtts[j];
                        if (tAtt.m_type == 1)
                        {
                            glyphs_Att_Skill tAAtt = (glyphs_Att_Skill)tAtt;
                            int skID = tAAtt.m_SkillID;
                            for (int k = 0; k < _List.size; ++k)
                            {
                                if (_List[k].m_Data.m_SkillID == skID)
                                {
                                    SkillBase.ModiySkillBySuit(_List[k],tAAtt.m_SkillPro, tAAtt.m_Value, tAAtt.m_Pre);
                                    break;
                                }
                            }
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// 套装bonus得分
    /// </summary>
    /// <returns></returns>
    public int GetSuitScore()
    {
        // Sums the reached suit tiers' attribute bonuses, but only those for attribute ids 49 and
        // 50, then truncates to int.
        GetAllMySuit();
        float score = 0f;
        foreach (System.Int32 suitid in s_EnabledSuit.Keys)
        {
            glyphs_suit mSuit = goods_glyphsConfigManager.GetSingleton().GetSuit(suitid);
            if (mSuit != null)
            {
                int raltavioCount = (int)s_EnabledSuit[suitid];

                for (int i = 0; i < mSuit.m_Atts.Count; ++i)
                {
                    glyphs_suit_Att tAtts = mSuit.m_Atts[i];
                    if (tAtts.count > raltavioCount)
                        break;
                    for (int j = 0; j < tAtts.m_realAtts.Count; ++j)
                    {
                        glyphs_AttBase tAtt = tAtts.m_realAtts[j];
                        if (tAtt.m_type == 0)
                        {
                            glyphs_Att_Att tAAtt = (glyphs_Att_Att)tAtt;
                            if (tAAtt.m_Att == 49 || tAAtt.m_Att == 50)
                            {
                                score += tAAtt.m_Value;
                            }
                        }
                    }
                }

            }
        }
        return (int)score;
    }
    /// <summary>
    /// 符文技能项人物得分
    /// </summary>
    /// <returns></returns>
    public int GetSkillLevelAdd(int SkillID,int _ID)
    {
        // The static is reset here and then accumulates addBattleScore for every matching entry.
        s_RaltavioAddScore = 0;
        int skillAdd = 0;
        for (int i = 0; i < m_GlyphsList.Count; ++i)
        {
            RaltavioGlyphs temp = m_GlyphsList[i];
            List<GlyphsAttriItem> mlist = temp.GlyphsAttriList;
            int len = temp.ActiveNum;
            for (int j = 0; j < len && j < mlist.Count; j++)
            {
                if (mlist[j].type != 0)
                {
                    int Temp_ID = mlist[j].type; //id is herotemplateid
                    int skillid = mlist[j].attriType;
                    int value = mlist[j].attriValue;
                    if (_ID == Temp_ID)//表示该技能是由该符文修改
                    {
                        // An entry counts if it targets this skill or all skills. For example,
                        // entries with values 2 (skill -1) and 1 (this skill) return 3.
                        if (skillid == -1 || skillid == SkillID)
                        {
                            skillAdd += value;
                            s_RaltavioAddScore += temp.ConfigData.addBattleScore;
                        }
                    }
                }
            }
        }
        return skillAdd;
    }
}
