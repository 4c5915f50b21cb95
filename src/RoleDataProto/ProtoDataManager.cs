/*
 * Turns server protocol messages into the client's hero and warehouse caches. InitHeroDatas
 * rebuilds every hero list from a full hero-list response, AddNewHeroDatas appends one hero, and
 * DepotDataFresh applies changes to goods counts. All state lives in static lists here and on
 * LevelSelectDataManager, so the singleton instance only groups the methods. InitHeroDatas and
 * DepotDataFresh always rebuild s_ProtoData_Material from the soul goods in s_ProtoData_Depot by
 * calling DepotMaterialClear and then DepotMaterialFresh; AddNewHeroDatas does the same only when
 * the hero's actor data is found. Hint red points are raised or removed along the way through
 * HintManager.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using common;
using hero;
using warehouse;

/// <summary>
/// 协议数据管理器
/// </summary>
public class ProtoDataManager
{
    /// <summary>
    /// Created on first call to Instance(). The class keeps no per-instance fields, so every
    /// instance method works on the static lists.
    /// </summary>
    static ProtoDataManager _instance;

    /// <summary>
    /// Goods the player holds with a non-zero count, one entry per goods id. DepotAllDataFresh
    /// keeps the list up to date and SortAllDepotData orders it.
    /// </summary>
    public static List<goods_base> s_ProtoData_Depot = new List<goods_base>();
    /// <summary>
    /// Equip and enchant goods with a non-zero count. Unlike the depot list, an entry that is
    /// already present has its countNumber overwritten on each sync.
    /// </summary>
    public static List<goods_base> s_ProtoData_EnchantDepot = new List<goods_base>();
    /// <summary>
    /// Soul goods whose count is enough to summon a hero the player can still carry. The list is
    /// rebuilt from scratch after each hero or depot update.
    /// </summary>
    public static List<goods_base> s_ProtoData_Material = new List<goods_base>();
    /// <summary>
    /// Gate for the increase red point and the VIP message in DepotDataFresh: a count increase
    /// triggers them only while this is true.
    /// </summary>
    public static bool s_First150 = false;

    public static List<HeroSkillLevelUpItem> m_SkillLevelUp = new List<HeroSkillLevelUpItem>();
    public static List<HeroSkillItem> m_HeroSkillUpdate = null;

    public static int HeroDataLevelBackUp = 0;
    public static int HeroDataMaxPowerBackUp = 0;
    public static int HeroDataCurPowerBackUp = 0;
    public static int HeroDataMaxLevelBackUp = 0;

    public static ProtoDataManager Instance()
    {
        if (_instance == null)
        {
            _instance = new ProtoDataManager();
            if (_instance == null)
            {
                Debug.LogError("Failed to create the instance of " + typeof(ProtoDataManager) + " as singleton!");
            }
        }
        return _instance;
    }

    //处理英雄数据
    public LevelSelectData GetSelectHeroInfo(int mIndex)
    {
        // Returns the hero at mIndex in the full hero list, or null when the list is empty or
        // mIndex is past its end. For example, with 3 heroes, index 3 yields null.
        if (LevelSelectDataManager.m_LevelSelectData.Count > 0 && mIndex < LevelSelectDataManager.m_LevelSelectData.Count)
        {
            return LevelSelectDataManager.m_LevelSelectData[mIndex];
        }
        else
        {
            return null;
        }
    }

    /// <summary>
    /// 初始化
    /// </summary>
    /// <param name="_Obj"></param>
    public void InitHeroDatas(C0250_HeroListRespMessage _Obj)
    {
        // Full reset: the master list, the front and back line lists and the five race lists are
        // all emptied, so a repeated hero-list response does not duplicate entries.
        LevelSelectDataManager.m_LevelSelectData.Clear();
        LevelSelectDataManager.m_LevelFirstLineData.Clear();
        LevelSelectDataManager.m_LevelSecondLineData.Clear();
        LevelSelectDataManager.m_HUMAN_LevelSelectData.Clear();
        LevelSelectDataManager.m_ORC_LevelSelectData.Clear();
        LevelSelectDataManager.m_NIGHTELF_LevelSelectData.Clear();
        LevelSelectDataManager.m_UNDEAD_LevelSelectData.Clear();
        LevelSelectDataManager.m_ZHONGLI_LevelSelectData.Clear();

        ActorData _tmp;
        // Owned counts are zeroed for every actor template first, so templates with no hero in
        // this response end at 0. Templates that do have heroes are recounted below.
        foreach (ActorData data in ActorDataManager.Instance().m_ActorDatas.Values)
        {
            data.m_OwnNumber = 0;
        }

        // i holds the item count and j walks the items. An item whose heroTid has no ActorData is
        // logged and skipped, and joins no list.
        for (int i = _Obj.itemList.Count, j = 0; j < i; j++)
        {
            HeroInfoItem _Cur = _Obj.itemList[j];
            LevelSelectData m_add = new LevelSelectData();
            m_add.m_CaseID = _Cur.heroId;
            // m_CaseID takes the server's heroId and m_ID takes heroTid, which is the key for
            // every ActorData lookup and own-number count.
            m_add.m_ID = _Cur.heroTid;
            _tmp = ActorDataManager.Instance().GetActorData(m_add.m_ID);
            if (_tmp != null)
            {
                m_add.SetLevel(_Cur.level);
                m_add.SetStar(_Cur.star);
                m_add.m_RangeType = _tmp.m_Range;
                m_add.m_Icon = _tmp.m_Icon;
                m_add.m_ResID = _tmp.m_ResID;
                m_add.m_curExp = _Cur.exp;
                m_add.SetQulity(_Cur.quality);
                m_add.m_population = _tmp.m_Food;
                m_add.m_LoyaltyExp = _Cur.loyaltyExp;
                m_add.m_LoyaltyLevel = _Cur.loyaltyLevel;
                m_add.m_LoyaltyQuality = _Cur.loyaltyQuality;
                // Loyalty exp is clamped to the cap for the current loyalty quality and level. For
                // example, if the cap is 500 and the server sends 620, 500 is stored.
                int _CurMaxExp = BuildFoodUIData.GetCurBuildFoodLevelExp(m_add.m_LoyaltyQuality, m_add.m_LoyaltyLevel);
                if (_CurMaxExp < m_add.m_LoyaltyExp)
                {
                    m_add.m_LoyaltyExp = _CurMaxExp;
                }
                // Records the hero's position in the response's item list.
                m_add.m_DataIndex = j;

                // Exactly six equipment slots are read, so equipItems must hold at least six
                // entries. Each slot stores its own index as its position.
                for (int m = 0; m < 6; m++)
                {
                    HeroEquipItem _CurTwo = _Cur.equipItems[m];
                    MHeroEquipItem _curEquipItem = new MHeroEquipItem();
                    m_add.m_Equip[m] = _curEquipItem;
                    m_add.m_Equip[m].position = m;
                    _curEquipItem.exp = _CurTwo.strengthExp;
                    _curEquipItem.level = _CurTwo.strengthLevel;
                    _curEquipItem.qulity = _CurTwo.quality;
                    _curEquipItem.star = _CurTwo.star;

                }

                // Skills are stored in message order into m_HeroSkillItem, whose length must cover
                // skillItems.Count.
                for (int m = _Cur.skillItems.Count, n = 0; n < m; n++)
                {
                    m_add.m_HeroSkillItem[n] = new MyHeroSkillItem();
                    m_add.m_HeroSkillItem[n].skillId = _Cur.skillItems[n].skillId;
                    m_add.m_HeroSkillItem[n].level = _Cur.skillItems[n].level;
                }
                // Every hero that is not Far range goes to the first line list; Far heroes go to
                // the second.
                if (m_add.m_RangeType != RangeType.Far)
                {
                    LevelSelectDataManager.m_LevelFirstLineData.Add(m_add);
                }
                else
                {
                    LevelSelectDataManager.m_LevelSecondLineData.Add(m_add);
                }
                GetHeroRaceData(_tmp.m_Race, m_add);
                LevelSelectDataManager.m_LevelSelectData.Add(m_add);
                // Recounted after the Add so the count includes this hero. For example, a second
                // copy of the same template sets m_OwnNumber to 2.
                _tmp.m_OwnNumber = GetCurheroOwnNumber(m_add.m_ID);

                // A null list from the server leaves the hero with an empty book list. Each book's
                // level comes from the goods num and its cap from the template's m_MaxBookCount.
                if (_Cur.attrGoodsList != null)
                {
                    m_add.m_AttBookList.Clear();
                    for (int m = _Cur.attrGoodsList.Count, n = 0; n < m; n++)
                    {
                        AttBook newAttBook = new AttBook();
                        newAttBook.bookID = _Cur.attrGoodsList[n].goodsId;
                        newAttBook.level = _Cur.attrGoodsList[n].num;
                        newAttBook.max = _tmp.m_MaxBookCount;
                        m_add.m_AttBookList.Add(newAttBook);
                    }
                }
                else
                {
                    m_add.m_AttBookList.Clear();
                }

                if (_Cur.attrBuildsList != null)
                {
                    m_add.m_AttBuildingList.Clear();
                    for (int m = _Cur.attrBuildsList.Count, n = 0; n < m; n++)
                    {
                        AttBuilding attBuilding = new AttBuilding();
                        attBuilding.buildID = _Cur.attrBuildsList[n].buildTid;
                        // The message carries no building level, so -1 is stored.
                        attBuilding.level = -1;
                        m_add.m_AttBuildingList.Add(attBuilding);
                    }
                }
                else
                {
                    m_add.m_AttBuildingList.Clear();
                }
            }
            else
            {
                Debug.Log("GetActorData m_ID = " + m_add.m_ID + TextIndex.PROTODATAMANAGER_447_0);
            }
        }

        // The material list is rebuilt from the current depot because summon eligibility depends
        // on the owned counts just recomputed.
        DepotMaterialClear();
        for (int i = 0; i < s_ProtoData_Depot.Count; i++)
        {
            int _curID = s_ProtoData_Depot[i].id;
            goods_base _curGoods = DataManager.Instance().GetGoodsFromID(_curID);
            if (_curGoods.goodsType == goods_type.goods_type_soul)
            {
                DepotMaterialFresh(_curGoods);
            }
        }
        // The red-point check, sorting and destiny refresh run once, after all heroes are added.
        // The false argument marks this full load; the single-hero path passes true.
        this.CheckHeroEqutieStateRedPoint();
        LevelSelectDataManager.Instance().SortAllList();
        LevelSelectDataManager.Instance().RefreshAllDestiny(false);
    }

    /// <summary>
    /// 获取当前英雄拥有数量
    /// </summary>
    public int GetCurheroOwnNumber(int _CurHeroID)
    {
        // Counts the heroes in the master list that share template id _CurHeroID; the result is 0
        // if none do.
        int Count = 0;
        for (int i = 0; i < LevelSelectDataManager.m_LevelSelectData.Count; i++)
        {
            if (LevelSelectDataManager.m_LevelSelectData[i].m_ID == _CurHeroID)
            {
                Count++;
            }
        }
        return Count;
    }

    /// <summary>
    /// 获取当前英雄职业类型加载
    /// </summary>
    /// <param name="_CurRace">Race</param>
    /// <param name="_Cur">LevelSelectData</param>
    public void GetHeroRaceData(Race _CurRace, LevelSelectData _Cur)
    {
        // Adds the hero to the list for its race. Any other Race value adds it to none of the five
        // lists.
        if (_CurRace == Race.HUMAN)
        {
            LevelSelectDataManager.m_HUMAN_LevelSelectData.Add(_Cur);
        }
        else if (_CurRace == Race.ORC)
        {
            LevelSelectDataManager.m_ORC_LevelSelectData.Add(_Cur);
        }
        else if (_CurRace == Race.NIGHTELF)
        {
            LevelSelectDataManager.m_NIGHTELF_LevelSelectData.Add(_Cur);
        }
        else if (_CurRace == Race.UNDEAD)
        {
            LevelSelectDataManager.m_UNDEAD_LevelSelectData.Add(_Cur);
        }
        else if (_CurRace == Race.ZHONGLI)
        {
            LevelSelectDataManager.m_ZHONGLI_LevelSelectData.Add(_Cur);
        }
    }

    /// <summary>
    /// Appends one newly obtained hero using the same field mapping as InitHeroDatas, without
    /// clearing any list. Owned counts are recounted only for this hero's template.
    /// </summary>
    public void AddNewHeroDatas(C0254_HeroNewHeroRespMessage _Obj)
    {
        ActorData _tmp;

        LevelSelectData m_add = new LevelSelectData();
        m_add.m_CaseID = _Obj.item.heroId;
        m_add.m_ID = _Obj.item.heroTid;
        _tmp = ActorDataManager.Instance().GetActorData(m_add.m_ID);
        if (_tmp != null)
        {
            m_add.SetLevel(_Obj.item.level);
            m_add.SetStar(_Obj.item.star);
            m_add.m_RangeType = _tmp.m_Range;
            m_add.m_Icon = _tmp.m_Icon;
            m_add.m_ResID = _tmp.m_ResID;
            m_add.SetQulity(_Obj.item.quality);
            m_add.m_population = _tmp.m_Food;
            m_add.m_LoyaltyExp = _Obj.item.loyaltyExp;
            m_add.m_LoyaltyLevel = _Obj.item.loyaltyLevel;
            m_add.m_LoyaltyQuality = _Obj.item.loyaltyQuality;

            // The current count is the index the hero will occupy once it is appended to the
            // master list.
            m_add.m_DataIndex = LevelSelectDataManager.m_LevelSelectData.Count;

            for (int i = 0; i < 6; i++)
            {
                m_add.m_Equip[i] = new MHeroEquipItem();
                m_add.m_Equip[i].position = i;
                m_add.m_Equip[i].star = _Obj.item.equipItems[i].star;
                m_add.m_Equip[i].level = _Obj.item.equipItems[i].strengthLevel;
                m_add.m_Equip[i].qulity = _Obj.item.equipItems[i].quality;
                m_add.m_Equip[i].exp = _Obj.item.equipItems[i].strengthExp;
            }
            for (int i = 0; i < _Obj.item.skillItems.Count; i++)
            {
                m_add.m_HeroSkillItem[i] = new MyHeroSkillItem();
                m_add.m_HeroSkillItem[i].skillId = _Obj.item.skillItems[i].skillId;
                m_add.m_HeroSkillItem[i].level = _Obj.item.skillItems[i].level;
            }
            if (m_add.m_RangeType != RangeType.Far)
            {
                LevelSelectDataManager.m_LevelFirstLineData.Add(m_add);
            }
            else
            {
                LevelSelectDataManager.m_LevelSecondLineData.Add(m_add);
            }
            GetHeroRaceData(_tmp.m_Race, m_add);
            LevelSelectDataManager.m_LevelSelectData.Add(m_add);
            _tmp.m_OwnNumber = GetCurheroOwnNumber(m_add.m_ID);

            common.HeroInfoItem _CurTemp = _Obj.item;
            if (_CurTemp.attrGoodsList != null)
            {
                m_add.m_AttBookList.Clear();
                for (int m = _CurTemp.attrGoodsList.Count, n = 0; n < m; n++)
                {
                    AttBook newAttBook = new AttBook();
                    newAttBook.bookID = _CurTemp.attrGoodsList[n].goodsId;
                    newAttBook.level = _CurTemp.attrGoodsList[n].num;
                    newAttBook.max = _tmp.m_MaxBookCount;
                    m_add.m_AttBookList.Add(newAttBook);
                }
            }
            else
            {
                m_add.m_AttBookList.Clear();
            }

            if (_CurTemp.attrBuildsList != null)
            {
                m_add.m_AttBuildingList.Clear();
                for (int m = _CurTemp.attrBuildsList.Count, n = 0; n < m; n++)
                {
                    AttBuilding attBuilding = new AttBuilding();
                    attBuilding.buildID = _CurTemp.attrBuildsList[n].buildTid;
                    attBuilding.level = -1;
                    m_add.m_AttBuildingList.Add(attBuilding);
                }
            }
            else
            {
                m_add.m_AttBuildingList.Clear();
            }

            // Rebuilt only when the hero was added. An unknown template skips this rebuild but
            // still re-sorts and refreshes destiny below.
            DepotMaterialClear();
            for (int i = 0; i < s_ProtoData_Depot.Count; i++)
            {
                int _curID = s_ProtoData_Depot[i].id;
                goods_base _curGoods = DataManager.Instance().GetGoodsFromID(_curID);
                if (_curGoods.goodsType == goods_type.goods_type_soul)
                {
                    DepotMaterialFresh(_curGoods);
                }
            }
        }
        else
        {
            Debug.Log("GetActorData m_ID = " + m_add.m_ID + TextIndex.PROTODATAMANAGER_447_0);
        }

        LevelSelectDataManager.Instance().SortAllList();
        LevelSelectDataManager.Instance().RefreshAllDestiny(true);
    }

    /// <summary>
    /// 获取装备英雄装备信息
    /// </summary>
    /// <param name="m_HeroIndex"></param>
    /// <param name="m_Index"></param>
    MHeroEquipItem GetCurHeroEquipPositionID(int m_HeroIndex, int m_Index)
    {
        // Indexes the master list and the equip array directly, so both indexes must be in range.
        return LevelSelectDataManager.m_LevelSelectData[m_HeroIndex].m_Equip[m_Index];
    }

    /// <summary>
    /// 刷新仓库数据
    /// </summary>
    /// <param name="obj"></param>
    public void DepotDataFresh(C0150_GoodsSynchRespMessage obj)
    {
        // Each synced entry carries the new total count for one goods id. Goods ids with no entry
        // in DataManager are skipped.
        for (int i = 0; i < obj.itemList.Count; i++)
        {
            int goodsId = obj.itemList[i].goodsId;
            goods_base goods = DataManager.Instance().GetGoodsFromID(goodsId);
            if (goods == null)
            {
                continue;
            }
            // An increase is found by comparing the received num with the cached countNumber
            // before it is overwritten below. For example, 3 cached and 5 received marks power,
            // box or skill point goods with a red point.
            if (obj.itemList[i].num > goods.countNumber && s_First150
                && (goods.goodsType == goods_type.goods_type_power
                || goods.goodsType == goods_type.goods_type_box
                || goods.goodsType == goods_type.goods_type_skillPoint))
            {
                goods.redPoint = true;
                HintManager.Instance().RefreshHintPoint(HintManager.Hint_Hero_Depot_ID);
            }

            if (obj.itemList[i].num > goods.countNumber && s_First150 && goods.goodsType == goods_type.goods_type_vip)
            {
                UIManager.Instance().ShowErrorUI(TextIndex.PROTODATAMANAGER_630_0);
            }
            // Overwritten only after both comparisons above, because they need the old value.
            goods.countNumber = obj.itemList[i].num;
            DepotAllDataFresh(goods, goodsId);
            if (goods.goodsType == goods_type.goods_type_equip || goods.goodsType == goods_type.goods_type_enchant)
            {
                DepotAllEnchantDataFresh(goods, goodsId);
            }
            // A changed soul count forces the summon UI to refresh.
            if (goods.goodsType == goods_type.goods_type_soul)
            {
                SummonUIData.Instance().m_ForceRefresh = true;
            }
        }
        // After every entry is applied, the material list is rebuilt from the whole depot. An
        // exception for one goods is logged and the loop continues.
        DepotMaterialClear();
        for (int i = 0; i < s_ProtoData_Depot.Count; i++)
        {
            int _curID = s_ProtoData_Depot[i].id;
            goods_base _curGoods = DataManager.Instance().GetGoodsFromID(_curID);
            try
            {
                if (_curGoods.goodsType == goods_type.goods_type_soul)
                {
                    DepotMaterialFresh(_curGoods);
                }
            }
            catch (Exception ex)
            {
                Debug.Log(ex.ToString());
            }
        }
        // Sorting runs after the rebuild and does not change which goods are present.
        SortAllDepotData();
        this.CheckHeroEqutieStateRedPoint();
    }

    /// <summary>
    /// 刷新仓库碎片素材数据
    /// </summary>
    /// <param name="_CurGoods"></param>
    public void DepotMaterialFresh(goods_base _CurGoods)
    {
        // Soul goods map to hero templates by adding 1000 to the goods id. For example, goods 25
        // maps to hero 1025, and goods 100 (hero 1100) is skipped.
        int _CurHeroID = _CurGoods.id + 1000;

        //瑞文的灵魂水晶策划说不需要
        if (_CurHeroID == 1100)
        {
            return;
        }

        int _CurIndex = this.CheckCurHeroChipItemIndex(_CurGoods.id); //检查英雄灵魂水晶材料物品是否存在
        ActorData _tmp = ActorDataManager.Instance().GetActorData(_CurHeroID); //获取英雄信息
        if (_tmp != null)
        {
            // Eligible when the goods count reaches the template's m_SummonChip and fewer copies
            // are owned than m_MaxCarray. For example, 40 chips with m_SummonChip 30, 1 owned and
            // m_MaxCarray 2 qualifies.
            if (_CurGoods.countNumber >= _tmp.m_SummonChip && _tmp.m_MaxCarray > Instance().GetCurheroOwnNumber(_CurHeroID))
            {
                HintManager.Instance().RefreshHintPoint(HintManager.Hint_Hero_Summon_ID);
                if (_CurIndex != -1) //如果缓存表中已经存在了
                {
                    s_ProtoData_Material[_CurIndex].countNumber = _CurGoods.countNumber; //替换该数据
                }
                else if (_CurIndex == -1) //如果缓存表中不存在
                {
                    s_ProtoData_Material.Add(_CurGoods);   //直接添加到缓存表中
                }
            }
            else
            {
                // Otherwise any existing entry is removed, so the list holds only souls that can
                // be summoned.
                if (_CurIndex != -1)
                {
                    s_ProtoData_Material.RemoveAt(_CurIndex);
                }
            }
        }
        else
        {
            Debug.Log("hero ID = " + _CurHeroID + TextIndex.PROTODATAMANAGER_447_0);
        }
    }

    /// <summary>
    /// 检查所有英雄绿色品质状态
    /// </summary>
    public void CheckHeroEqutieStateRedPoint()
    {
        // Removes the equip hint first. The loop then only logs heroes whose template is missing
        // or has no first quality entry, and it does not raise the hint again.
        HintManager.Instance().RefreshHintRemovePoint(HintManager.Hint_Hero_List_Equip_ID);

        foreach (LevelSelectData data in LevelSelectDataManager.m_LevelSelectData)
        {
            ActorData tmp = ActorDataManager.Instance().GetActorData(data.m_ID);
            if (tmp != null && tmp.m_QulityDatas[0] != null)
            {
                continue;
            }
            Debug.Log( TextIndex.PROTODATAMANAGER_733_0 + data.m_ID);
        }
    }

    /// <summary>
    /// 清除素材数据
    /// </summary>
    public void DepotMaterialClear()
    {
        // The summon hint is removed together with the list; DepotMaterialFresh raises it again
        // for each eligible soul.
        HintManager.Instance().RefreshHintRemovePoint(HintManager.Hint_Hero_Summon_ID);
        s_ProtoData_Material.Clear();
    }

    /// <summary>
    /// 刷新缓存表数据
    /// </summary>
    /// <param name="goods"></param>
    /// <param name="goodsId"></param>
    public void DepotAllDataFresh(goods_base goods, int goodsId)
    {
        // A zero count removes the goods from the depot list. A non-zero count adds the goods only
        // if absent, so an existing entry is left in place.
        int index = CheckCurItemIndex(goodsId);
        if (goods.countNumber == 0)
        {
            if (index != -1)
            {
                s_ProtoData_Depot.RemoveAt(index);
            }
        }
        else
        {
            if (index == -1)
            {
                s_ProtoData_Depot.Add(goods);
            }

        }
    }

    /// <summary>
    /// 排序所有物品
    /// </summary>
    public void SortAllDepotData()
    {
        // Priority for each goods type, indexed by the type's integer value; a lower number sorts
        // earlier. Every goodsType value must be below the table length.
        int[] _AddLevel = { 999, 12, 11, 7, 14, 10, 9, 6, 8, 15, 2, 1, 4, 3, 5, 15, 16, 17, 18, 19, 20, 21, 22 };
        // Selection sort: for each position i, the goods with the lowest priority from i onward is
        // moved to i. Ties keep the earliest candidate because only a strictly larger value is
        // replaced. For example, priorities 12 and 1 at positions 0 and 1 end with the 1 first.
        for (int i = 0; i < s_ProtoData_Depot.Count; i++)
        {
            goods_base _data1 = (goods_base)s_ProtoData_Depot[i];

            for (int j = i; j < s_ProtoData_Depot.Count; j++)
            {
                goods_base _data2 = (goods_base)s_ProtoData_Depot[j];
                if (_AddLevel[(int)_data1.goodsType] > _AddLevel[(int)_data2.goodsType])
                {
                    _data1 = _data2;
                }
            }
            s_ProtoData_Depot.Remove(_data1);
            s_ProtoData_Depot.Insert(i, _data1);
        }
    }

    /// <summary>
    /// 刷新缓存表数据
    /// </summary>
    /// <param name="goods"></param>
    /// <param name="goodsId"></param>
    public void DepotAllEnchantDataFresh(goods_base goods, int goodsId)
    {
        // Same add and remove rule as DepotAllDataFresh, except that an entry already present has
        // its countNumber set to the new count.
        int index = CheckCurEnchantItemIndex(goodsId);
        if (goods.countNumber == 0)
        {
            if (index != -1)
            {
                s_ProtoData_EnchantDepot.RemoveAt(index);
            }
        }
        else
        {
            if (index != -1)
            {
                s_ProtoData_EnchantDepot[index].countNumber = goods.countNumber;
            }
            else
            {
                s_ProtoData_EnchantDepot.Add(goods);
            }
        }

    }

    /// <summary>
    /// Returns the index of the first depot entry with this goods id, or -1 if there is none.
    /// </summary>
    public int CheckCurItemIndex(int m_ID)
    {
        for (int i = 0; i < s_ProtoData_Depot.Count; i++)
        {
            if (s_ProtoData_Depot[i].id == m_ID)
            {
                return i;
            }
        }
        return -1;
    }

    /// <summary>
    /// Same first-match search over the enchant list; returns -1 when the id is absent.
    /// </summary>
    public int CheckCurEnchantItemIndex(int m_ID)
    {
        for (int i = 0; i < s_ProtoData_EnchantDepot.Count; i++)
        {
            if (s_ProtoData_EnchantDepot[i].id == m_ID)
            {
                return i;
            }
        }
        return -1;
    }

    /// <summary>
    /// Same first-match search over the material list; DepotMaterialFresh uses -1 to choose between
    /// adding and doing nothing.
    /// </summary>
    public int CheckCurHeroChipItemIndex(int m_ID)
    {
        for (int i = 0; i < s_ProtoData_Material.Count; i++)
        {
            if (s_ProtoData_Material[i].id == m_ID)
            {
                return i;
            }
        }
        return -1;
    }

    /// <summary>
    /// Returns null when index is at or past the end of the depot list.
    /// </summary>
    public goods_base GetGoodsFromIndex(int index)
    {
        if (index < s_ProtoData_Depot.Count)
        {
            return s_ProtoData_Depot[index];
        }
        return null;
    }
}
