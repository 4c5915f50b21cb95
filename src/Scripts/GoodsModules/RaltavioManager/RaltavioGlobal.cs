/*
 * Keeps one shared cache of glyph instances and hero glyph loadouts, filled from server lists.
 * Glyphs are keyed by instance ID and split between a bag map and an on-hero map.
 * Sync_GoodsInstanceItem adds, updates and removes bag entries. RaltavioHeroInfoItem objects are
 * created by Sync_HeroInfoItem and stored per hero ID, and they register and unregister their
 * equipped glyphs through AddHeroGlyphs and RemoveHeroGlyphs. A separate map flags glyphs that
 * arrived after the first goods sync, and the hole, quality and new-item queries read these maps.
 */
using UnityEngine;
using System.Collections.Generic;
using common;
using glyphs;
using System;
using game.main;
using IxdaNia;
public class RaltavioGlobal
{
    /// <summary>
    /// Created lazily by GetSingleton, which the other classes here call. The constructor is
    /// public, but a separately constructed instance shares none of these maps.
    /// </summary>
    private static RaltavioGlobal Singleton;
    /// <summary>
    /// Bag glyphs that are not equipped, keyed by instance ID. Entries are added only by
    /// Sync_GoodsInstanceItem and removed by that sync or by DeleteGlyphs.
    /// </summary>
    private Dictionary<string, RaltavioGlyphs> m_RaltavioGlyphsUnusedDic = new Dictionary<string, RaltavioGlyphs>(); 
    /// <summary>
    /// Glyphs equipped on heroes, keyed by instance ID. RaltavioHeroInfoItem fills this map, and
    /// GetGlyphsById falls back to it.
    /// </summary>
    private Dictionary<string, RaltavioGlyphs> m_RaltavioGlyphsOnHeroDic = new Dictionary<string, RaltavioGlyphs>();
    private Dictionary<int, RaltavioHeroInfoItem> m_HeroDic = new Dictionary<int, RaltavioHeroInfoItem>(); //已上阵英雄
    /// <summary>
    /// Maps a new glyph's ID to its hole id. It stays null until the end of the first
    /// Sync_GoodsInstanceItem call. HaveNewGlyph tests for null, while IsNewGlyph, DeleteGlyphs and
    /// DeleteNewGlyph use the map directly and expect a sync to have run.
    /// </summary>
    private Dictionary<string, int> m_NewGlyphsDic;
    public RaltavioGlobal()
    {
        
    }

    public static RaltavioGlobal GetSingleton()
    {
        if (Singleton == null)
        {
            Singleton = new RaltavioGlobal();
            
        }
       return Singleton;
    }

    /// <summary>
    /// Leaves m_HeroDic untouched and keeps the new-glyph map object alive. Because that map is no
    /// longer null, the next non-change sync flags every incoming glyph as new.
    /// </summary>
    public void ClearAll()
    {
        if (m_RaltavioGlyphsUnusedDic != null)
        {
            m_RaltavioGlyphsUnusedDic.Clear();
        }
        if (m_RaltavioGlyphsOnHeroDic != null)
        {
            m_RaltavioGlyphsOnHeroDic.Clear();
        }
        if (m_NewGlyphsDic != null)
        {
            m_NewGlyphsDic.Clear();
        }
    }

    public void AddHeroGlyphs(RaltavioGlyphs InGlyphs)
    {
        if (InGlyphs == null)
        {
            return;
        }
        // A duplicate ID is ignored, so the first registered instance stays the one GetGlyphsById
        // returns.
        if (!m_RaltavioGlyphsOnHeroDic.ContainsKey(InGlyphs.ID))
        {
            m_RaltavioGlyphsOnHeroDic.Add(InGlyphs.ID, InGlyphs);
        }
    }

    public void RemoveHeroGlyphs(string id)
    {
        m_RaltavioGlyphsOnHeroDic.Remove(id);
    }

    public List<RaltavioGlyphs> GetGlyphsAll()
    {
        // Returns a fresh list of bag glyphs only. Equipped glyphs are excluded, and editing the
        // list does not change the cache.
        List<RaltavioGlyphs> list = new List<RaltavioGlyphs>(m_RaltavioGlyphsUnusedDic.Values);
        return list;
    }

    public RaltavioGlyphs GetGlyphsById(string InId)
    {
        // Looks in the bag first and then among equipped glyphs. Returns null if the ID is in
        // neither map.
        if (m_RaltavioGlyphsUnusedDic.ContainsKey(InId))
        {
            return m_RaltavioGlyphsUnusedDic[InId];
        }
        else if (m_RaltavioGlyphsOnHeroDic.ContainsKey(InId))
        {
            return m_RaltavioGlyphsOnHeroDic[InId];
        }
        return null;
    }
    /// <summary>
    /// 获取可镶嵌符文列表
    /// </summary>
    /// <param name="InKW"></param>
    /// <returns></returns>
    public List<RaltavioGlyphs> GetGlyphsListByKongWei(int InKW)
    {
        List<RaltavioGlyphs> mList = new List<RaltavioGlyphs>(); 
        // Only bag glyphs are offered. For example, with bag glyphs on holes 1, 2 and 1, InKW = 1
        // returns the first and third.
        foreach (RaltavioGlyphs glyphs in m_RaltavioGlyphsUnusedDic.Values)
        {
            if (glyphs.ConfigData.holeId == InKW)
            {
                mList.Add(glyphs);
            }
        }
        return mList;
    }

    public void DeleteGlyphs(string InId)
    {
        m_RaltavioGlyphsUnusedDic.Remove(InId);
        m_NewGlyphsDic.Remove(InId);
    }

    public int GlyphsCount
    {
        // Counts bag and equipped glyphs together.
        get{return m_RaltavioGlyphsUnusedDic.Count + m_RaltavioGlyphsOnHeroDic.Count; } 
    }
    /// <summary>
    /// 是否有背包中可镶嵌符文比InGlyph品质更高的
    /// </summary>
    /// <param name="InGlyph"></param>
    /// <returns></returns>
    public bool HaveBetterGlyph(RaltavioGlyphs InGlyph,int kw)
    {
        // A null current glyph counts as quality 0, so any bag glyph for that hole with a positive
        // quality counts as better. The test is strict, so equal quality does not count.
        int qualityType = InGlyph == null ? 0 : InGlyph.ConfigData.qualityType;
        List<RaltavioGlyphs> mList = GetGlyphsListByKongWei(kw);
        mList.Sort();
        for (int i = 0; i < mList.Count; i++)
        {
            if (mList[i].ConfigData.qualityType > qualityType)
            {
                return true;
            }
        }
        return false;
    }
    public bool IsNewGlyph(string id)
    {
        return m_NewGlyphsDic.ContainsKey(id);
    }
    /// <summary>
    /// true means glyph1 is better than glyph2
    /// </summary>
    /// <param name="glyph1"></param>
    /// <param name="glyph2"></param>
    /// <returns></returns>
    public bool IsBetterGlyph(RaltavioGlyphs glyph1, RaltavioGlyphs glyph2)
    {
        int value1 = glyph1 == null ? 0 : glyph1.ConfigData.qualityType;
        int value2 = glyph2 == null ? 0 : glyph2.ConfigData.qualityType;
        // Null glyphs count as quality 0, and equal qualities give false. For example, qualities 3
        // and 3 return false, and 4 against null returns true.
        return value1 > value2;
    }
    public bool HaveNewGlyph(int kw)
    {
        if (m_NewGlyphsDic == null)
        {
            return false;
        }
        // The values are hole ids, so this is true when any flagged new glyph fits hole kw.
        foreach (int itemKw in m_NewGlyphsDic.Values)
        {
            if (kw == itemKw)
            {
                return true;
            }
        }
        return false;
    }
    public void DeleteNewGlyph(string id)
    {
        m_NewGlyphsDic.Remove(id);
    }
    public void Sync_GoodsInstanceItem(List<GoodsInstanceItem> InGoodsInstanceItemList, bool isChange = false)
    {
        if (InGoodsInstanceItemList == null || InGoodsInstanceItemList.Count == 0)
        {
            return;
        }

        for (int i = 0, icnt = InGoodsInstanceItemList.Count; i < icnt; i++)
        {
            if (m_RaltavioGlyphsUnusedDic.ContainsKey(InGoodsInstanceItemList[i].id))
            {
                // A known bag glyph whose curNum is 0 leaves the bag. When isChange is set, it is
                // first equipped on the hero whose ID is HeroUIData.s_HeroInfo.m_CaseID.
                if (InGoodsInstanceItemList[i].curNum == 0)
                {
                    if (isChange) 
                    {
                        GetSingleton().GetHeroInfoById(HeroUIData.s_HeroInfo.m_CaseID).AddGlyphs(InGoodsInstanceItemList[i]);
                    }
                   
                    m_RaltavioGlyphsUnusedDic.Remove(InGoodsInstanceItemList[i].id);                    
                }
                else
                {
                    // An existing instance is updated in place, so references held elsewhere stay
                    // current.
                    m_RaltavioGlyphsUnusedDic[InGoodsInstanceItemList[i].id].Sync_Glyphs(InGoodsInstanceItemList[i]);
                }
            }
            else
            {
                // An unknown ID whose curNum is 0 is ignored.
                if (InGoodsInstanceItemList[i].curNum > 0)
                {                    
                    RaltavioGlyphs mGlyphs = new RaltavioGlyphs(InGoodsInstanceItemList[i]);
                    m_RaltavioGlyphsUnusedDic.Add(mGlyphs.ID, mGlyphs);
                    // Items arriving with isChange are not flagged. Nothing is flagged during the
                    // very first call, because the map is still null then.
                    if (m_NewGlyphsDic != null && !isChange)
                    {
                        m_NewGlyphsDic[mGlyphs.ID] = mGlyphs.ConfigData.holeId;
                    }
                }
            }
        }
        // The map is created only after the loop, which is what keeps the initial inventory from
        // being marked new.
        if (m_NewGlyphsDic == null)
        {
            m_NewGlyphsDic = new Dictionary<string, int>();
        }
    }

    public RaltavioHeroInfoItem GetHeroInfoById(int InHeroId)
    {
        RaltavioHeroInfoItem heroInfo = null;
        // If the hero ID is absent, TryGetValue leaves heroInfo null and null is returned.
        m_HeroDic.TryGetValue(InHeroId, out heroInfo);

        return heroInfo;
    }

    public void Sync_HeroInfoItem(List<HeroInfoItem> InHeroInfoItemList)
    {
        if (InHeroInfoItemList == null || InHeroInfoItemList.Count == 0)
        {
            return;
        }
        for (int i = 0, icnt = InHeroInfoItemList.Count; i < icnt; i++)
        {
            // A known hero is resynced in place. An unknown one is created, and its constructor
            // resolves and registers its glyphs.
            if (m_HeroDic.ContainsKey(InHeroInfoItemList[i].heroId))
            {
                m_HeroDic[InHeroInfoItemList[i].heroId].Sync_HeroInfo(InHeroInfoItemList[i]);
            }
            else
            {
                RaltavioHeroInfoItem mRaltavioHeroInfoItem = new RaltavioHeroInfoItem(InHeroInfoItemList[i]);
                m_HeroDic.Add(mRaltavioHeroInfoItem.m_HeroId, mRaltavioHeroInfoItem);
            }
        }
    }
    public void Sync_HeroInfoItem(HeroInfoItem InHeroInfoItem)
    {
        if (InHeroInfoItem == null)
        {
            return;
        }
        // Same update-or-create rule as the list overload, for a single hero.
        if (m_HeroDic.ContainsKey(InHeroInfoItem.heroId))
        {
            m_HeroDic[InHeroInfoItem.heroId].Sync_HeroInfo(InHeroInfoItem);
        }
        else
        {
            RaltavioHeroInfoItem mRaltavioHeroInfoItem = new RaltavioHeroInfoItem(InHeroInfoItem);
            m_HeroDic.Add(mRaltavioHeroInfoItem.m_HeroId, mRaltavioHeroInfoItem);
        }
    }


}
