/*
 * Holds the static state and helpers for a hero cultivation screen built around foods. That state
 * is the loaded food and quality tables, the build and hero being shown, the model used for
 * popups, and flags that are set to true after each refresh. The three WriteDataTo… loaders
 * receive one parsed table cell per call and write it into a current record object, which must
 * already be assigned. The two server-response handlers work out gains and attribute differences
 * from the cached loyalty values, schedule delayed popups, start the exp bar, and only then
 * overwrite the cache with the new values. GetPreBuildID and GetNextBuildID step through
 * s_FoodsFoods and skip foods whose build data is missing or has a zero count.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

/// <summary>
/// Every field declared here is static, so the object returned by Instance carries none of this
/// state itself.
/// </summary>
public class BuildFoodUIData : Flagable
{
    /// <summary>
    /// Created on first call to Instance and then reused.
    /// </summary>
    static BuildFoodUIData _instance  = null;
    /// <summary>
    /// Current record filled column by column by WriteDataToHeroFoodQualityInfo; it must be
    /// assigned before that loader runs.
    /// </summary>
    public static BuildHeroBuildFoodQualityInfo m_FoodQuality = null;
    /// <summary>
    /// Current record filled column by column by WriteDataToHeroFoodFoodInfo; it must be assigned
    /// before that loader runs.
    /// </summary>
    public static BuildHeroBuildFoodFoodInfo    m_FoodFood = null;
    public static int                           s_BuildID = 0;      // 食物表中当前显示的TableID; 
    public static int                           s_HeroID = 0;       // 环位置对应的英雄TableID;
    public static GameObject                    s_Model = null;     // ButtonPopMenu ShowActor
    /// <summary>
    /// Scanned by GetBuildFoodQualityName and GetBuildQualityAttrs; the name lookup falls back to
    /// its last element, so it must not be empty.
    /// </summary>
    public static List<BuildHeroBuildFoodQualityInfo>   s_FoodsQuality = new List<BuildHeroBuildFoodQualityInfo>();
    /// <summary>
    /// Order matters: GetPreBuildID and GetNextBuildID step through it by index and wrap at both
    /// ends.
    /// </summary>
    public static List<BuildHeroBuildFoodFoodInfo>      s_FoodsFoods = new List<BuildHeroBuildFoodFoodInfo>();
    //刷新标志
    public static bool s_RefreshHeroExp = false;
    public static bool s_RefreshHeroQuality = false;
    public static bool s_RefreshDetail = false;
    /// <summary>
    /// Filled by GetBuildQualityAttrs and passed to the rewards UI after a quality rise; it is
    /// cleared at the start of each fill.
    /// </summary>
    public static List<common.AttriTypeValueItem> s_BuildFoodQualityAttrs = new List<common.AttriTypeValueItem>();
    /// <summary>
    /// Lazy, unlocked creation, so it relies on being called from a single thread such as Unity's
    /// main thread.
    /// </summary>
    public static BuildFoodUIData Instance()
    {
        if(_instance == null)
            _instance = new BuildFoodUIData();
        return _instance;
    }
    public static int GetPreBuildID()
    {
        // Stays -1 if s_BuildID is not in the list, so the step below lands on index Count-2 (for
        // 5 entries, (-1-1+5)%5 = 3).
        int index = -1;
        for(int i=0;i<s_FoodsFoods.Count;i++)
        {
            if(s_FoodsFoods[i].m_BuildID == s_BuildID)
            {
                index = i;
                break;
            }
        }
        // Adding Count before the modulo keeps the index non-negative; with 5 entries and the
        // current one at index 0, (0-1+5)%5 = 4 wraps to the last entry.
        index = (index-1+s_FoodsFoods.Count)%s_FoodsFoods.Count;
        int buildID = s_FoodsFoods[index].m_BuildID;

        BuildData curBuild  = BuildDataManager.Instance().GetBuildData((short)buildID);
        // Keeps stepping backward past foods whose build data is missing or whose m_CurCount is 0;
        // the loop ends only when an entry with a nonzero count is reached.
        while(curBuild == null || curBuild.m_CurCount==0)
        {
            index = (index-1+s_FoodsFoods.Count)%s_FoodsFoods.Count;
            buildID = s_FoodsFoods[index].m_BuildID;
            curBuild  = BuildDataManager.Instance().GetBuildData((short)buildID);
        }
        return buildID;
    }
    public static int GetNextBuildID()
    {
        int index = -1;
        for(int i=0;i<s_FoodsFoods.Count;i++)
        {
            if(s_FoodsFoods[i].m_BuildID == s_BuildID)
            {
                index = i;
                break;
            }
        }
        // A missing current build (index -1) gives index 0; with 5 entries, index 4 wraps to
        // (4+1)%5 = 0.
        index = (index+1)%s_FoodsFoods.Count;
        int buildID = s_FoodsFoods[index].m_BuildID;
        BuildData curBuild  = BuildDataManager.Instance().GetBuildData((short)buildID);
        // Same skip rule as GetPreBuildID, moving forward: only a food whose build data exists
        // with a nonzero count ends the loop.
        while(curBuild == null || curBuild.m_CurCount==0)
        {
            index = (index+1)%s_FoodsFoods.Count;
            buildID = s_FoodsFoods[index].m_BuildID;
            curBuild  = BuildDataManager.Instance().GetBuildData((short)buildID);
        }
        return buildID;
    }
    /// <summary>
    /// 检查当前食物是否满足养成条件
    /// </summary>
    public static bool CheckBuildRedPoint(int buildID)
    {
        // The result is dereferenced without a check, so buildID must exist in s_FoodsFoods.
        BuildHeroBuildFoodFoodInfo info = GetBuildFoodFoodInfo(buildID);
        // Owning any one listed goods item is enough, and it is checked before the heroes.
        foreach(int goodsID in info.m_Foods)
        {
            goods_base curGoods = DataManager.Instance().GetGoodsFromID(goodsID);
            if(curGoods.countNumber>0)
            {
                return true;
            }
        }
        foreach(int actorTableID in info.m_Heros)
        {
            LevelSelectData lsd = LevelSelectDataManager.Instance().GetLevelSelectDatabyTID(actorTableID);
            // Heroes without level-select data are skipped; otherwise one hero that is ready for
            // the next quality is enough.
            if(lsd!=null&&CanHeroQuality(lsd.m_LoyaltyQuality,lsd.m_LoyaltyLevel,lsd.m_LoyaltyExp))
            {
                return true;
            }
        }
        return false;
    }
    /// <summary>
    /// 延时弹出属性提示 PopMsg
    /// </summary>
    public static IEnumerator PopDifAtt(string pStr,float time)
    {
        // s_Model is read only after the wait, so the popup appears at wherever the model is at
        // that moment, and s_Model must still be set.
        yield return new WaitForSeconds(time);
        PopMsgData.Instance().ShowPopMsg(pStr, Color.green, s_Model.transform.position,s_Model);
    }
    /// <summary>
    /// 武将升级后刷新
    /// </summary>
    public static void RefreshHeroFoodExp(hero.C0261_HeroLoyaltyExpUpRespMessage obj)
    {
        // The hero is found by the case id sent in the response, not by the table id.
        LevelSelectData lsd = LevelSelectDataManager.Instance().GetLevelSelectDatabyCaseID(obj.loyaltyItem.heroId);
        if(lsd!=null)
        {
            // Must run before the cached loyalty values are overwritten below, because the gain is
            // measured from the old quality, level and exp.
            int addExp = GetAddExpValue(lsd.m_LoyaltyQuality,lsd.m_LoyaltyLevel,lsd.m_LoyaltyExp,obj.loyaltyItem.level,obj.loyaltyItem.exp);
            // Zero delay, so the exp gain shows first, ahead of the attribute lines that follow.
            GameManager.Instance().StartCoroutine(PopDifAtt(TextIndex.GOODS_LOYALTY_ADD+addExp.ToString(),0f));
            //升级属性变化
            GetActorFoodDiff(BuildFood.s_Str,lsd.m_ID,lsd.m_LoyaltyQuality,lsd.m_LoyaltyLevel,obj.loyaltyItem.quality,obj.loyaltyItem.level);
            for(int i=0;i<BuildFood.s_Str.Count;i++)
            {
                // Delays 0.3s, 0.6s, … come after the exp popup, so the attribute lines appear one
                // by one in the order GetActorFoodDiff added them.
                GameManager.Instance().StartCoroutine(PopDifAtt(BuildFood.s_Str[i],0.3f*(i+1)));
            }

            // Caps the exp shown and stored at the new level's threshold; when that level has no
            // table row the cap is 1.
            int curExp = GetCurBuildFoodLevelExp(obj.loyaltyItem.quality,obj.loyaltyItem.level);
            if(curExp<obj.loyaltyItem.exp)
            {
                obj.loyaltyItem.exp = curExp;
            }
            // Receives the old and new exp/level, so it has to be called before lsd is updated on
            // the next lines.
            BuildFood.s_ExpBarUI.Init(lsd.m_LoyaltyExp,lsd.m_LoyaltyLevel,obj.loyaltyItem.exp,obj.loyaltyItem.level,lsd.m_LoyaltyQuality);
            lsd.m_LoyaltyExp = obj.loyaltyItem.exp;
            lsd.m_LoyaltyLevel = obj.loyaltyItem.level;
            lsd.m_LoyaltyQuality = obj.loyaltyItem.quality;
        }
        // Set even when the hero was not found, so a refresh is still signalled.
        s_RefreshHeroExp = true;
    }
    /// <summary>
    /// 武将进阶后刷新
    /// </summary>
    public static void RefreshHeroFoodQuality(hero.C0262_HeroLoyaltyQualityUpRespMessage obj)
    {
        LevelSelectData lsd = LevelSelectDataManager.Instance().GetLevelSelectDatabyCaseID(obj.loyaltyItem.heroId);
        if(lsd!=null)
        {
            GetActorFoodDiff(BuildFood.s_Str,lsd.m_ID,lsd.m_LoyaltyQuality,lsd.m_LoyaltyLevel,obj.loyaltyItem.quality,obj.loyaltyItem.level);
            for(int i=0;i<BuildFood.s_Str.Count;i++)
            {
                // Delays start at 0 (0s, 0.3s, …) because no exp popup goes ahead of these lines.
                GameManager.Instance().StartCoroutine(PopDifAtt(BuildFood.s_Str[i],0.3f*(i)));
            }
            // Old and new values are both the new ones, so the bar is set to its new state rather
            // than animated from the old one.
            BuildFood.s_ExpBarUI.Init(obj.loyaltyItem.exp,obj.loyaltyItem.level,obj.loyaltyItem.exp,obj.loyaltyItem.level,obj.loyaltyItem.quality);
            lsd.m_LoyaltyExp = obj.loyaltyItem.exp;
            lsd.m_LoyaltyLevel = obj.loyaltyItem.level;
            lsd.m_LoyaltyQuality = obj.loyaltyItem.quality;
            // Reward rows are looked up for the quality one below the new quality just stored.
            GetBuildQualityAttrs(lsd.m_LoyaltyQuality - 1);
            // The rewards UI is opened only when a matching quality row supplied entries.
            if(s_BuildFoodQualityAttrs.Count > 0)
                GainRewardsUI.sConfirmationUI.RefreshGoodsRewards(null,s_BuildFoodQualityAttrs,null,true);
        }
        s_RefreshHeroQuality = true;
    }

    /// <summary>
    /// 用于判断是否满足武将升阶条件
    /// </summary>
    public static bool CanHeroQuality(int quality,int level,int exp)
    {
        // A level 0 row must exist for the next quality, so there is somewhere to advance to.
        if(!HaveThisLevel(quality+1,0))
            return false;
        // If the current quality still has a higher level, the hero has to level up rather than
        // advance.
        if(HaveThisLevel(quality,level+1))
            return false;
        foreach(BuildHeroBuildFoodLevelInfo info in BuildFoodDataManager.Instance().m_FoodsLevel.Values)
        {
            // An exact exp match means the bar is full. Example: quality 2 tops out at level 10
            // needing 500 exp; (2,10,500) gives true if a (3,0) row exists, and (2,10,499) gives
            // false.
            if(info.m_Level==level && info.m_Quality==quality && info.m_Exp==exp)
                return true;
        }
        return false;
    }
    /// <summary>
    /// 是否存在该等阶等级
    /// </summary>
    public static bool HaveThisLevel(int quality,int level)
    {
        // Linear scan of every level row; one match on both quality and level is enough.
        foreach(BuildHeroBuildFoodLevelInfo info in BuildFoodDataManager.Instance().m_FoodsLevel.Values)
        {
            if(info.m_Level==level && info.m_Quality==quality)
                return true;
        }
        return false;
    }
    /// <summary>
    /// 获得食物升级后增加的经验
    /// </summary>
    public static int GetAddExpValue(int curQuality,int curLevel,int curExp,int nextLevel,int nextExp)
    {
        // A level drop counts as no gain, as does an exp drop on the same level just below.
        if(nextLevel<curLevel)
            return 0;
        if(curLevel==nextLevel)
        {
            if(nextExp<curExp)
                return 0;
            else
                return nextExp-curExp;
        }
        // Starts from the exp already held on the new level, then adds the rest of the old level
        // and every full level in between. Example: at level 3 with 40 exp, thresholds L3=100 and
        // L4=150, reaching level 5 with 20 exp gives 20+(100-40)+150 = 230.
        int retExp = nextExp;
        foreach(BuildHeroBuildFoodLevelInfo info in BuildFoodDataManager.Instance().m_FoodsLevel.Values)
        {
            // Only rows of the current quality count, so levels belonging to another quality add
            // nothing.
            if(info.m_Quality==curQuality)
            {
                if(info.m_Level==curLevel)
                {
                    retExp += info.m_Exp-curExp;
                }
                else if(info.m_Level>curLevel&&info.m_Level<nextLevel)
                {
                    retExp += info.m_Exp;
                }
            }
        }
        return retExp;
    }
    /// <summary>
    /// 根据食物和heroList GoodsList查找buildInfo
    /// </summary>
    public static BuildHeroBuildFoodFoodInfo GetBuildFoodFoodInfo(int id)
    {
        // Returns the first entry with that build id, or null if there is none.
        foreach(BuildHeroBuildFoodFoodInfo info in s_FoodsFoods)
        {
            if(info.m_BuildID == id)
                return info;
        }
        return null;
    }
    /// <summary>
    /// 根据BuildForHeroTable中的quality查Name
    /// </summary>
    public static string GetBuildFoodQualityName(int quality)
    {
        foreach(BuildHeroBuildFoodQualityInfo info in s_FoodsQuality)
        {
            if(info.m_Quality==quality)
                return info.m_Name;
        }
        // An unknown quality gets the last entry's name; this throws if the list is empty.
        return s_FoodsQuality[s_FoodsQuality.Count-1].m_Name;
    }
    /// <summary>
    /// 获得进阶后增加的游戏币
    /// </summary>
    public static void GetBuildQualityAttrs(int quality)
    {
        // Cleared first, so the list holds only this call's result, or nothing if no row matches.
        s_BuildFoodQualityAttrs.Clear();
        foreach(BuildHeroBuildFoodQualityInfo info in s_FoodsQuality)
        {
            if(info.m_Quality==quality)
            {
                // Each matching row adds two entries in order: game money (type 5), then gold
                // money (type 4).
                common.AttriTypeValueItem ave1 = new common.AttriTypeValueItem();
                ave1.attriType = 5;
                ave1.attriValue = info.m_GameMoney;

                common.AttriTypeValueItem ave2 = new common.AttriTypeValueItem();
                ave2.attriType = 4;
                ave2.attriValue = info.m_GoldMoney;
                s_BuildFoodQualityAttrs.Add(ave1);
                s_BuildFoodQualityAttrs.Add(ave2);
            }
        }
    }
    /// <summary>
    /// 获得经验值 一对多
    /// </summary>
    public static int GetCurBuildFoodLevelExp(int quality,int level)
    {
        // The per-level exp threshold; a missing row returns 1, which RefreshHeroFoodExp then uses
        // as the exp cap.
        BuildHeroBuildFoodLevelInfo info = BuildFoodDataManager.Instance().GetCurBuildFoodLevelInfo(quality,level);
        if(info != null)
            return info.m_Exp;
        return 1;
    }
    /// <summary>
    /// 属性之差 差值 属性id 属性值
    /// </summary>
    public static void GetActorFoodDiff(List<string> _AttList,int _ID,int quality,int level,int quality2,int level2)
    {
        // Cleared first, so nothing is listed when either level row is missing.
        _AttList.Clear();
        // Not null-checked, unlike GetActorFoodAtt, so _ID must match existing actor data.
        ActorData actorData = ActorDataManager.Instance().GetActorData(_ID);
        BuildHeroBuildFoodLevelInfo info = BuildFoodDataManager.Instance().GetCurBuildFoodLevelInfo(quality,level);
        BuildHeroBuildFoodLevelInfo info2 = BuildFoodDataManager.Instance().GetCurBuildFoodLevelInfo(quality2,level2);
        if(info!=null && info2!=null)
        {
            // Elements 0, 1 and 2 of m_ProsAdd feed the formulas under the names atk, hit and
            // magic.
            float atk = actorData.m_ProsAdd[0];
            float hit = actorData.m_ProsAdd[1];
            float magic = actorData.m_ProsAdd[2];
            float mainAtk = atk;
            // The attack formula uses the value for the actor's main attribute: hit for Agile,
            // magic for Intelligence, atk for anything else.
            if(actorData.m_MainPro == MainPro.Agile)
            {
                mainAtk = hit;
            }
            else if(actorData.m_MainPro == MainPro.Intelligence)
            {
                mainAtk = magic;
            }
            
            //攻击速度
            int rate = info.m_FastRate;
            int rate2 = info2.m_FastRate;
            rate = rate2-rate;
            // Only a rise in a rate adds a line; when the rate stays the same or falls, nothing is
            // listed.
            if(rate>0)
            {
                // This line's value is hit*0.1 and does not grow with the size of the rate rise.
                float fast = hit*0.1f;   
                string str = UtilTools.GetProName(61,true) + UtilTools.GetProValue(61,fast,true,true,true,false);
                _AttList.Add(str);
            }
            //攻击力
            rate = info.m_AtkRate;
            rate2 = info2.m_AtkRate;
            rate = rate2-rate;
            if(rate>0)
            {
                // Scales with the rate rise. Example: mainAtk 2 and a rise of 3 gives 2*3*10 = 60.
                float attack = mainAtk*rate*10f;
                string str = UtilTools.GetProName(44,false) + UtilTools.GetProValue(44,attack,false,true,true,false);
                _AttList.Add(str);
            }
            //最大血量
            rate = info.m_hpRate;
            rate2 = info2.m_hpRate;
            rate = rate2-rate;
            if(rate>0)
            {
                // Example: atk 2 and a rise of 1 gives 2*100*1 = 200.
                float hp = atk*100f*rate;
                string str = UtilTools.GetProName(41,false) + UtilTools.GetProValue(41,hp,false,true,true,false);
                _AttList.Add(str);
            }
            //回血
            rate = info.m_HpReStoreRate;
            rate2 = info2.m_HpReStoreRate;
            rate = rate2-rate;
            if(rate>0)
            {
                float hpReStore = atk*rate*1f;
                string str = UtilTools.GetProName(56,false) + UtilTools.GetProValue(56,hpReStore,false,true,true,false);
                _AttList.Add(str);
            }
            //护甲
            rate = info.m_HpArmorRate;
            rate2 = info2.m_HpArmorRate;
            rate = rate2-rate;
            if(rate>0)
            {
                // Example: hit 4 and a rise of 2 gives 4*2*5 = 40.
                float armor = hit*rate*5f;
                string str = UtilTools.GetProName(45,false) + UtilTools.GetProValue(45,armor,false,true,true,false);
                _AttList.Add(str);
            }
            //穿透
            rate = info.m_PenetrateRate;
            rate2 = info2.m_PenetrateRate;
            rate = rate2-rate;
            if(rate>0)
            {
                float penetrate = rate*magic*5f;
                string str = UtilTools.GetProName(59,false) + UtilTools.GetProValue(59,penetrate,false,true,true,false);
                _AttList.Add(str);
            }
            //暴击
            rate = info.m_CritRateRate;
            rate2 = info2.m_CritRateRate;
            rate = rate2-rate;
            if(rate>0)
            {
                float crit = magic*rate*0.1f;
                string str = UtilTools.GetProName(47,false) + UtilTools.GetProValue(47,crit,false,true,true,false);
                _AttList.Add(str);
            }
        }
    }
    /// <summary>
    /// 武将当前等阶等级增加的属性
    /// </summary>
    public static void GetActorFoodAtt(List<string> _AttList,int _ID,int quality,int level)
    {
        // Cleared first, so the list is empty when the actor or the level row is missing.
        _AttList.Clear();
        ActorData actorData = ActorDataManager.Instance().GetActorData(_ID);
        if(actorData!=null)
        {
            BuildHeroBuildFoodLevelInfo info = BuildFoodDataManager.Instance().GetCurBuildFoodLevelInfo(quality,level);
            if(info!=null)
            {
                float atk = actorData.m_ProsAdd[0];
                float hit = actorData.m_ProsAdd[1];
                float magic = actorData.m_ProsAdd[2];
                float mainAtk = atk;
                if(actorData.m_MainPro == MainPro.Agile)
                {
                    mainAtk = hit;
                }
                else if(actorData.m_MainPro == MainPro.Intelligence)
                {
                    mainAtk = magic;
                }
                //攻击力
                int rate = info.m_AtkRate;
                // Uses the same formulas as GetActorFoodDiff, applied to the absolute rates of
                // this level rather than to a rise.
                float attack = mainAtk*rate*10f;
                string attackStr = UtilTools.GetProValue(44,attack,false,true,true,false);

                //最大血量
                rate = info.m_hpRate;
                float hp = atk*100f*rate;
                string hpStr = UtilTools.GetProValue(41,hp,false,true,true,false);

                //回血
                rate = info.m_HpReStoreRate;
                float hpReStore = atk*rate*1f;
                string hpReStoreStr = UtilTools.GetProValue(56,hpReStore,false,true,true,false);

                //护甲
                rate = info.m_HpArmorRate;
                float armor = hit*rate*5f;
                string armorStr = UtilTools.GetProValue(45,armor,false,true,true,false);

                //穿透
                rate = info.m_PenetrateRate;
                float penetrate = rate*magic*5f;
                string penetrateStr = UtilTools.GetProValue(59,penetrate,false,true,true,false);

                //暴击
                rate = info.m_CritRateRate;
                float crit = magic*rate*0.1f;
                string critStr = UtilTools.GetProValue(47,crit,false,true,true,false);

                // Values only, with no property names, in a fixed order: attack, max HP, regen,
                // armor, penetration, crit; readers depend on that order.
                _AttList.Add(attackStr);
                _AttList.Add(hpStr);
                _AttList.Add(hpReStoreStr);
                _AttList.Add(armorStr);
                _AttList.Add(penetrateStr);
                _AttList.Add(critStr);
            }
        }
    }
    /// <summary>
    /// 攻速类属性
    /// </summary>
    public static string GetActorFoodSpeedAtt(int _ID,int quality,int level)
    {
        ActorData actorData = ActorDataManager.Instance().GetActorData(_ID);
        if(actorData!=null)
        {
            BuildHeroBuildFoodLevelInfo info = BuildFoodDataManager.Instance().GetCurBuildFoodLevelInfo(quality,level);
            if(info!=null)
            {
                //攻击速度
                int rate = info.m_FastRate;
                // Unlike the diff version, this scales with the rate. Example: hit 4 and rate 5
                // gives 4*5*0.1 = 2.
                float fast = actorData.m_ProsAdd[1]*rate*0.1f;   
                return UtilTools.GetProValue(61,fast,true,true,true,false);
            }
        }
        // Returned when the actor or the level row is missing.
        return string.Empty;
    }
    /// <summary>
    /// 读取英雄等阶等级属性表
    /// </summary>
    public static void WriteDataToHeroFoodLevelInfo(int mLineIndex, int m_Index, char m_Type, string m_String, int m_Init, float m_Float)
    {
        // m_Index is the column of the current row; each integer column is written from m_Init
        // into BuildFoodDataManager's current m_FoodLevel record, and other indices are ignored.
        switch (m_Index)
        {
        case 0://Quality
            BuildFoodDataManager.Instance().m_FoodLevel.m_Quality = m_Init;
            break;
        case 1://Level
            BuildFoodDataManager.Instance().m_FoodLevel.m_Level = m_Init;
            break;
        case 2://Exp
            BuildFoodDataManager.Instance().m_FoodLevel.m_Exp = m_Init;
            break;
        case 3://AtkRate
            BuildFoodDataManager.Instance().m_FoodLevel.m_AtkRate = m_Init;
            break;
        case 4://HpRate
            BuildFoodDataManager.Instance().m_FoodLevel.m_hpRate = m_Init;
            break;
        case 5://HpReStoreRate
            BuildFoodDataManager.Instance().m_FoodLevel.m_HpReStoreRate = m_Init;
            break;
        case 6://HpArmorRate
            BuildFoodDataManager.Instance().m_FoodLevel.m_HpArmorRate = m_Init;
            break;
        case 7://PenetrateRate
            BuildFoodDataManager.Instance().m_FoodLevel.m_PenetrateRate = m_Init;
            break;
        case 8://CritRateRate
            BuildFoodDataManager.Instance().m_FoodLevel.m_CritRateRate = m_Init;
            break;
        case 9://FastRate
            BuildFoodDataManager.Instance().m_FoodLevel.m_FastRate = m_Init;
            break;
        default:
            break;
        }
    }
    /// <summary>
    /// 读取英雄称号进阶表
    /// </summary>
    public static void WriteDataToHeroFoodQualityInfo(int mLineIndex, int m_Index, char m_Type, string m_String, int m_Init, float m_Float)
    {
        // Column 1 takes the string value; the other columns take m_Init. m_FoodQuality must
        // already point at the record for this row.
        switch (m_Index)
        {
        case 0://Quality
            m_FoodQuality.m_Quality = m_Init;
            break;
        case 1://Name
            m_FoodQuality.m_Name = m_String;
            break;
        case 2://GameMoney
            m_FoodQuality.m_GameMoney = m_Init;
            break;
        case 3://GoldMoney
            m_FoodQuality.m_GoldMoney = m_Init;
            break;
        default:
            break;
        }
    }
    /// <summary>
    /// 读取食物表
    /// </summary>
    public static void WriteDataToHeroFoodFoodInfo(int mLineIndex, int m_Index, char m_Type, string m_String, int m_Init, float m_Float)
    {
        switch (m_Index)
        {
        case 0://BuildID
            m_FoodFood.m_BuildID = m_Init;
            break;
        case 1://HeroID
            // Cleared before parsing, so reading a row again replaces the hero list instead of
            // appending to it.
            m_FoodFood.m_Heros.Clear();
            string[] heroStrs = m_String.Split(',');
            if(heroStrs != null && heroStrs.Length > 0)
            {
                // An empty cell splits into one empty string, which leaves the list empty.
                if(heroStrs[0].Length == 0) break;
                for(int i=0;i<heroStrs.Length;i++)
                {
                    // Empty segments are skipped, so "101,,102," gives [101, 102]; any non-numeric
                    // segment makes int.Parse throw.
                    if(heroStrs[i].Length>0)
                        m_FoodFood.m_Heros.Add(int.Parse(heroStrs[i]));
                }
            }
            break;
        case 2://GoodsID
            m_FoodFood.m_Foods.Clear();
            string[] goodsStrs = m_String.Split(',');
            if(goodsStrs != null && goodsStrs.Length > 0)
            {
                // Same parsing rules as the hero column: an empty cell gives an empty list, and
                // blank segments are skipped.
                if(goodsStrs[0].Length == 0) break;
                for(int i=0;i<goodsStrs.Length;i++)
                {
                    if(goodsStrs[i].Length>0)
                        m_FoodFood.m_Foods.Add(int.Parse(goodsStrs[i]));
                }
            }
            break;
        default:
            break;
        }
    }
    /// <summary>
    /// 角色物体加载回调
    /// </summary>
    public static void NotifyLevelActorLoaded(GameObject _Actor, GameObject pObj, int shadow)
    {
        // Clears out pObj before the new actor is attached to it.
        while (pObj.transform.childCount != 0)
        {
            GameObject ModeChild =  pObj.transform.GetChild(0).gameObject;
            // Detaching first takes the child out of pObj's child count straight away, so
            // GetChild(0) moves on to the next child.
            ModeChild.transform.parent = null;
            GameObject.DestroyImmediate(ModeChild);
        }
        
        // The previous parent is replaced; the actor is reparented under pObj.
        _Actor.transform.parent = pObj .transform;
        UtilTools.InitGameObject(_Actor);
        UtilTools.SetLayer(_Actor,17,true,-1);
        // Requires a ModeFlag component on the actor; this line throws without one.
        _Actor.GetComponent<ModeFlag>().m_PlayAnim = true;
        // Animation is optional; when present it is set to loop.
        if(_Actor.GetComponent<Animation>()!=null)
        {
            _Actor.GetComponent<Animation>().wrapMode = WrapMode.Loop;
        }
        
        if(shadow == 1)
        {
            // Only the first SkinnedMeshRenderer found in the actor's hierarchy is changed.
            SkinnedMeshRenderer ChildMaterialSMR = _Actor.transform.GetComponentInChildren<SkinnedMeshRenderer>();
			if(ChildMaterialSMR!=null)
			{
                Material[] meshMats = ChildMaterialSMR.materials;
                foreach(Material material in meshMats)
                {
                    // The actor named "207" gets its own shader; every other actor gets the shared
                    // one.
                    if(_Actor.name == "207")
                    {
                        material.shader = Shader.Find("War3/MShadow2");
                    }
                    else
                    {
                        material.shader = Shader.Find("War3/MShadow");
                    }
                    // Each material is set to black with the given alpha.
                    material.color = new Color(0f,0f,0f,0.7921569f);
                }
			}
        }
    }
}
