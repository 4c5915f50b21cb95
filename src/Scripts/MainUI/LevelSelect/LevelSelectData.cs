/*
 * Holds per-hero runtime state for level selection and hero screens, including equipment, skill
 * and glyph slots, and answers equipment and skill queries from it. Level, star, quality, loyalty,
 * HP percent and most item levels are read back only from values stored through
 * UtilTools.EnCodeInt and decoded with DeCodeInt, so callers must go through the setters and
 * properties rather than the backing fields. Equipment queries combine a slot's star, level and
 * quality with tables from CardEquipDataManager. HeroDetail carries a hero's base and added stats
 * and folds them into one fighting-capacity number.
 */
using System.Collections.Generic;
using UnityEngine;

public class LevelSelectData
{
    /// <summary>
    /// Plain copies written by the setters; the getters read only the encoded twins below, so both
    /// stay in step only through SetLevel, SetStar and SetQulity.
    /// </summary>
    int m_Level;
    int m_Star;
    int m_Qulity;

    int m_Level2;
    int m_Star2;
    int m_Qulity2;

    /// <summary>
    /// Backing fields for the loyalty properties; every read passes them through DeCodeInt.
    /// </summary>
    int m_LoyaltyQuality1 = 1;
    int m_LoyaltyLevel1 = 1;
    int m_LoyaltyExp1;

    public int m_CaseID;
    public int m_ID;
    public int m_DataIndex;
    public int m_curExp = 0;
	public RangeType m_RangeType;
    public int m_Icon;
    public string m_ResID;
    public float m_population;//人口

    public List<common.BuildTechItem> m_TeachList;

    public List<common.AttriTypeValueItem> m_ShenQiList;

    /// <summary>
    /// Fixed slot counts: six equipment, ten skill and six glyph slots, all null until filled.
    /// </summary>
    public MHeroEquipItem[] m_Equip = new MHeroEquipItem[6];
    public MyHeroSkillItem[] m_HeroSkillItem = new MyHeroSkillItem[10];
    public HeroGlyphsItem[] m_HeroGlyphItem = new HeroGlyphsItem[6];

    public NList<AttBuilding> m_AttBuildingList = new NList<AttBuilding>();
    public NList<AttBook> m_AttBookList = new NList<AttBook>();
    public NList<int> m_DestinyList = new NList<int>();


    /// <summary>
    /// Backing field for m_CurHpPercent, starting as the encoded form of 10000.
    /// </summary>
    int m_CurHpPercent2 = UtilTools.EnCodeInt(10000);
    /// <summary>
    /// Hire fields start with -1 for cost and role ID, hiring allowed and empty info.
    /// </summary>
    public int m_HireCost = -1;
    public bool m_HireAble = true;
    public string m_HireInfo = string.Empty;
    public int m_HireRoleID = -1;
    public int m_HireFight;
	public NList<int> m_ActiveLineUps = new NList<int>();
	public NList<int> m_ActiveLineUpQulitys = new NList<int>();

    public float m_RaceHurtAdd;

    public string m_TipString;

    public void SetLevel(int _Level)
    {
        m_Level = _Level;
        m_Level2 = UtilTools.EnCodeInt(_Level);
    }

    public int GetLevel()
    {
        return UtilTools.DeCodeInt(m_Level2);
    }

    public void SetStar(int _Star)
    {
        m_Star = _Star;
        m_Star2 = UtilTools.EnCodeInt(_Star);
    }

    public int GetStar()
    {
        return UtilTools.DeCodeInt(m_Star2);
    }

    public void SetQulity(int _Qulity)
    {
        m_Qulity = _Qulity;
        m_Qulity2 = UtilTools.EnCodeInt(_Qulity);
    }

    /// <summary>
    /// Merges incoming skills into the slot array. For each item the slots are scanned from the
    /// front until the first null: a slot with the same skillId takes the new level, otherwise the
    /// item is stored in that first null slot. Example: slots [A, B, null] with items B then C
    /// updates slot 1 and puts C in slot 2. With all ten slots used and no match, index reaches 10
    /// and the store throws IndexOutOfRangeException.
    /// </summary>
    public void SetSkillItem(List<common.HeroSkillItem> pItems)
    {
        foreach (common.HeroSkillItem item in pItems)
        {
            bool bInHero = false;
            int index = 0;
            for (int i = 0; i < m_HeroSkillItem.Length; i++)
            {
                MyHeroSkillItem locaitem = m_HeroSkillItem[i];
                if (locaitem == null)
                {
                    // The scan ends here, so a skill stored after a null gap is not matched and is
                    // added again at the gap.
                    break;
                }
                if (locaitem.skillId == item.skillId)
                {
                    locaitem.level = item.level;
                    bInHero = true;
                    break;
                }
                index++;
            }

            if (!bInHero)
            {
                m_HeroSkillItem[index] = new MyHeroSkillItem();
                m_HeroSkillItem[index].skillId = item.skillId;
                m_HeroSkillItem[index].level = item.level;
            }
        }
    }


    public int GetQulity()
    {
        return UtilTools.DeCodeInt(m_Qulity2);
    }

    /// <summary>
    /// 忠诚度相关20140731
    /// </summary>
    public int m_LoyaltyQuality
    {
        // Encoded on set and decoded on get, like the other loyalty and HP properties.
        get { return UtilTools.DeCodeInt(m_LoyaltyQuality1); }
        set { m_LoyaltyQuality1 = UtilTools.EnCodeInt(value); }
    }
    public int m_LoyaltyLevel
    {
        get { return UtilTools.DeCodeInt(m_LoyaltyLevel1); }
        set { m_LoyaltyLevel1 = UtilTools.EnCodeInt(value); }
    }
    public int m_LoyaltyExp
    {
        get { return UtilTools.DeCodeInt(m_LoyaltyExp1); }
        set { m_LoyaltyExp1 = UtilTools.EnCodeInt(value); }
    }

    /// <summary>
    /// 英雄当前的HP生命比例
    /// </summary>
    public int m_CurHpPercent
    {
        get { return UtilTools.DeCodeInt(m_CurHpPercent2); }
        set { m_CurHpPercent2 = UtilTools.EnCodeInt(value); }
    }

    //获得该英雄的技能
    public MyHeroSkillItem GetHeroSkillItem(int InSkillId)
    {
        // Scans all ten slots, skipping nulls, and returns the first slot with the ID or null;
        // unlike SetSkillItem it looks past gaps.
        for (int i = 0; i < m_HeroSkillItem.Length; ++i)
        {
            if (m_HeroSkillItem[i] != null && m_HeroSkillItem[i].skillId == InSkillId)
            {
                return m_HeroSkillItem[i];
            }
        }
        return null;
    }

    /// <summary>
    /// Same scan as GetHeroSkillItem but returns the slot index, or -1 when no slot holds the
    /// skill.
    /// </summary>
    public int GetHeroSkillItemIndex(int InSkillId)
    {
        for (int i = 0; i < m_HeroSkillItem.Length; ++i)
        {
            if (m_HeroSkillItem[i] != null && m_HeroSkillItem[i].skillId == InSkillId)
            {
                return i;
            }

        }
        return -1;
    }

    /// <summary>
    /// 有无技能
    /// </summary>
    /// <param name="_SkillID"></param>
    /// <returns></returns>
    public bool HasSkill(int _SkillID)
    {
        // True when any non-null slot holds the ID.
        for (int i = 0; i < m_HeroSkillItem.Length; ++i)
        {
            if (m_HeroSkillItem[i] != null && m_HeroSkillItem[i].skillId == _SkillID)
            {
                return true;
            }
        }

        return false;
    }

    //获得装备图片
    public string GetEquipIcon(int pos,bool isNextStar = false)
    {
        // Positions outside 0..5 return an empty string; inside that range the slot must be
        // filled, since its star is read without a null check.
        if (pos >= 0 && pos < this.m_Equip.Length)
        {
            // With isNextStar the star is one higher, capped at maxStar, so a slot already at the
            // top star shows its current icon.
            int star = !isNextStar? m_Equip[pos].star : (int)(m_Equip[pos].star + 1);
            if (star > CardEquipDataManager.maxStar)
            {
                star = CardEquipDataManager.maxStar;
            }
            // Show data is looked up by hero ID and star, then the icon for this slot is turned
            // into a string.
            return CardEquipDataManager.Instance().GetShowData(this.m_ID, star).GetIcon(pos).ToString();
        }
        return string.Empty;
    }
    //获得装备名字
    public string GetEquipName(int pos, bool isNextStar = false)
    {
        // Same star choice and cap as GetEquipIcon, returning the slot's equipment name instead.
        if (pos >= 0 && pos < this.m_Equip.Length)
        {
            int star = !isNextStar ? m_Equip[pos].star : (int)(m_Equip[pos].star + 1);
            if (star > CardEquipDataManager.maxStar)
            {
                star = CardEquipDataManager.maxStar;
            }
            return CardEquipDataManager.Instance().GetShowData(this.m_ID, star).GetEquipName(pos);
        }
        return string.Empty;
    }

    //获得装备升级要求
    public CardEquipStarUpData GetEquipStarUpData(int pos)
    {
        // Unlike the two methods above there is no range check, so pos must be 0..5 and the slot
        // filled.
        int star = m_Equip[pos].star;
        return CardEquipDataManager.Instance().GetStarUpCastData(m_ID, pos, star);
    }

}

/// <summary>
/// One equipment slot; star, level, quality and exp are decoded on every read, and the helpers look
/// up CardEquipDataManager tables by this slot's position.
/// </summary>
public class MHeroEquipItem
{
    public int position;
	int star2 = UtilTools.EnCodeInt(0);
	int level2;
	int Qulity2=UtilTools.EnCodeInt(0);
    int Exp2=UtilTools.EnCodeInt(0);

    public int star
    {
        get { return UtilTools.DeCodeInt(star2); }
        set { star2 = UtilTools.EnCodeInt(value); }
    }
    public int level
    {
        get { return UtilTools.DeCodeInt(level2); }
        set { level2 = UtilTools.EnCodeInt(value); }
    }
    public int qulity
    {
        get { return UtilTools.DeCodeInt(Qulity2); }
        set { Qulity2 = UtilTools.EnCodeInt(value); }
    }
    public int exp
    {
        get { return UtilTools.DeCodeInt(Exp2); }
        set { Exp2 = UtilTools.EnCodeInt(value); }
    }

    public int GetStrengthMax()
    {
        // Maximum strengthening level for the current quality.
        return CardEquipDataManager.Instance().GetStrengthMax(this.qulity);
    }
    public CardEquipStrAttData GetStrengData()
    {
        // Strength attributes for this position at the current level; the overload below takes any
        // level.
        return CardEquipDataManager.Instance().GetStrengthAtt(this.position, this.level);
    }

    public CardEquipStrAttData GetStrengData(int _level)
    {
        return CardEquipDataManager.Instance().GetStrengthAtt(this.position, _level);
    }

    public CardEquipQulityData GetQulityData()
    {
        return CardEquipDataManager.Instance().GetQulityData(this.position, this.qulity);
    }

    /// <summary>
    /// Returns the formatted gain from one more star. The base is the strength attribute value plus
    /// the quality bonus, and each star's total is base * (1 + star percent) + star fixed value.
    /// Example: base 100 with current percent 0.1 and fixed 5 gives 115; next percent 0.2 and fixed
    /// 10 gives 130; the 15 difference goes to GetProValue.
    /// </summary>
    public string GetStarAddAtt()
    {
        // At or above maxStar there is no next star, so nothing is shown.
        if (this.star >= CardEquipDataManager.maxStar)
            return string.Empty;

        CardEquipStrAttData strData = CardEquipDataManager.Instance().GetStrengthAtt(this.position, this.level);
        // Attribute type used for formatting, 0 when there is no strength row.
        int pro = strData != null ? strData.m_Att : 0;

        CardEquipQulityData qulityData = CardEquipDataManager.Instance().GetQulityData(this.position, this.qulity);
        int value = 0;
        if (strData != null && qulityData != null)
        {
            value = strData.m_AttValue + qulityData.m_AttAdd;
        }
        else
        {
            // Without both rows there is no base value to compare.
            return string.Empty;
        }

        float cur = CardEquipDataManager.Instance().GetStarAttValuePre(this.position, this.star);
        float next = CardEquipDataManager.Instance().GetStarAttValuePre(this.position, this.star + 1);

        int fixCur = CardEquipDataManager.Instance().GetStarAttFixValue(this.position, this.star);
        int fixNext = CardEquipDataManager.Instance().GetStarAttFixValue(this.position, this.star + 1);


        float curTotalValue = (float)(value * (1.0f + cur)) + fixCur;
        float nextTotalValue = (float)(value * (1.0f + next)) + fixNext;

        return UtilTools.GetProValue(pro, nextTotalValue - curTotalValue);
    }

    /// <summary>
    /// Returns the formatted total at the current star, or at the next star capped at maxStar.
    /// Unlike GetStarAddAtt, missing strength or quality rows do not stop it: the base is 0 and the
    /// total is just the star fixed value, e.g. a fixed value of 8 gives 8.
    /// </summary>
    public string GetStarAtts(bool isNextStar = false)
    {
        float totalValue = 0;

        //要返回的是在当前品阶和强化等级情况下星级升级后的属性值
        int star = !isNextStar ? this.star : (int)(this.star + 1);
        if (star > CardEquipDataManager.maxStar)
            star = CardEquipDataManager.maxStar;

        // A negative star skips every lookup and returns "0".
        if (star >= 0)
        {
            //先计算品阶加成
            CardEquipStrAttData strData = CardEquipDataManager.Instance().GetStrengthAtt(this.position, this.level);
            int pro = strData != null ? strData.m_Att : 0;

            CardEquipQulityData qulityData = CardEquipDataManager.Instance().GetQulityData(this.position, this.qulity);
            int value = 0;
            if (strData != null && qulityData != null)
            {
                value = strData.m_AttValue + qulityData.m_AttAdd;
            }
            float preValue = CardEquipDataManager.Instance().GetStarAttValuePre(this.position, star);
            int fixValue = CardEquipDataManager.Instance().GetStarAttFixValue(this.position, star);
            totalValue = (float)(value * (1.0f + preValue)) + fixValue;
            return UtilTools.GetProValue(pro, totalValue);
        }


        return "0";
    }

    public string GetStarAttsName(bool isNextStar = false)
    {
        // The name comes from the strength row for this position and level, or empty when there is
        // none.
        CardEquipStrAttData strData = CardEquipDataManager.Instance().GetStrengthAtt(this.position, this.level);
        if (strData != null)
            return UtilTools.GetProName(strData.m_Att);

        return string.Empty;
    }
}

/// <summary>
/// Skill slot entry with its level kept encoded.
/// </summary>
public class MyHeroSkillItem
{
    public int skillId;
    int level2 = UtilTools.EnCodeInt(0);
    public int level
    {
        get { return UtilTools.DeCodeInt(level2); }
        set { level2 = UtilTools.EnCodeInt(value); }
    }
}

/// <summary>
/// Glyph hole with an encoded level and a plain exp value.
/// </summary>
public class HeroGlyphsHoleItem
{
    public int holeId;
    int level2 = UtilTools.EnCodeInt(0);
    public int level
    {
        get { return UtilTools.DeCodeInt(level2); }
        set { level2 = UtilTools.EnCodeInt(value); }
    }
    public int expValue;
}

/// <summary>
/// Glyph item; only the strengthen level is encoded, while both counts stay plain.
/// </summary>
public class HeroGlyphsItem
{
    public string id;
    public int goodsId;
    public int tradeNum;	//贸易仓库数量
    public int curNum;//自身拥有的数量
    int strengLevel2 = UtilTools.EnCodeInt(0);
    public int strengLevel
    {
        get { return UtilTools.DeCodeInt(strengLevel2); }
        set { strengLevel2 = UtilTools.EnCodeInt(value); }
    }
    public common.GlyphsAttriItem[] attriList;
}

/// <summary>
/// Static stats of a hero: each stat pairs a base value with an Ex or Ext added value, and
/// CountBaseFightCapacity sums each pair; the Grow and Pre fields are not read by that method.
/// </summary>
public class HeroDetail
{
    public int m_AtkRange;

    public int m_Icon;

    public string m_ResID;


    public float m_population;//人口

    public int m_MaxExp;
    public SkillAttackType m_AttackType;

    public SkillDefenceType m_DefenceType;
    public float m_FightingCapacity;


    public short m_NeedBuildingID;
    /// <summary>
    ///  需要建筑物等级
    /// </summary>
    public short m_NeedBuildingLevel;

    public LineUpData[] m_LinUps;

    /// <summary>
    /// 1、力量（基础值）
    /// </summary>
    public float m_STR;

    /// <summary>
    /// 2、敏捷（基础值）
    /// </summary>
    public float m_AGI;

    /// <summary>
    /// 3、智力（基础值）
    /// </summary>
    public float m_INT;

    /// <summary>
    /// 4、力量（附加值）
    /// </summary>
    public float m_ExSTR;

    /// <summary>
    /// 5、敏捷（附加值）
    /// </summary>
    public float m_ExAGI;

    /// <summary>
    /// 6、智力（附加值）
    /// </summary>
    public float m_ExINT;

    /// <summary>
    /// 7、力量（成长因子）
    /// </summary>
    public float m_STRGrow;

    /// <summary>
    /// 8、敏捷（成长因子）
    /// </summary>
    public float m_AGIGrow;

    /// <summary>
    /// 9、智力（成长因子）
    /// </summary>
    public float m_INTGrow;

    /// <summary>
    /// 10、生命值
    /// </summary>
    public float m_Hp;
    /// <summary>
    /// 11、生命值（附加值）
    /// </summary>
    public float m_ExtHp;

    /// <summary>
    /// 12、速度
    /// </summary>
    public float m_Speed;
    /// <summary>
    /// 13、速度（附加值）
    /// </summary>
    public float m_ExtSpeed;

    /// <summary>
    /// 14、攻击
    /// </summary>
    public float m_Attack;
    /// <summary>
    /// 15、攻击（附加值）
    /// </summary>
    public float m_ExtAttack;

    /// <summary>
    /// 16、护甲值
    /// </summary>
    public float m_Defence;
    /// <summary>
    /// 17、护甲值（附加值）
    /// </summary>
    public float m_ExtDefence;

    /// <summary>
    /// 18、闪避几率
    /// </summary>
    public float m_MissRate;
    /// <summary>
    /// 19、闪避几率（附加值）
    /// </summary>
    public float m_Ex_MissRate;
    /// <summary>
    /// 20、暴击几率
    /// </summary>
    public float m_CirRate;
    /// <summary>
    /// 21、暴击几率（附加值）
    /// </summary>
    public float m_ExCirRate;

    /// <summary>
    /// 22、韧性
    /// </summary>
    public float m_Toughness;
    /// <summary>
    /// 23、韧性（附加值）
    /// </summary>
    public float m_ExToughness;

    /// <summary>
    /// 24、伤害减伤
    /// </summary>
    public float m_HurtReduce;
    /// <summary>
    /// 25、伤害减伤（附加值）
    /// </summary>
    public float m_ExHurtReduce;

    /// <summary>
    /// 26、伤害增加
    /// </summary>
    public float m_DamageAdd;
    /// <summary>
    /// 27、伤害增加（附加值）
    /// </summary>
    public float m_ExDamageAdd;
    /// <summary>
    /// 28、治疗比例
    /// </summary>
    public float m_HealthRatio;
    /// <summary>
    /// 29、治疗比例（附加值）
    /// </summary>
    public float m_ExHealthRatio;

    /// <summary>
    /// 30、暴击倍数
    /// </summary>
    public float m_CirMutiple;
    /// <summary>
    /// 31、暴击倍数（附加值）
    /// </summary>
    public float m_ExCirMutiple;

    /// <summary>
    /// 32、神圣攻击
    /// </summary>
    public float m_sacredAtk;
    /// <summary>
    /// 33、神圣攻击（附加值）
    /// </summary>
    public float m_ExsacredAtk;

    /// <summary>
    /// 34、减免神圣攻击
    /// </summary>
    public float m_sacredRit;
    /// <summary>
    /// 35、减免神圣攻击（附加值）
    /// </summary>
    public float m_ExsacredRit;

    /// <summary>
    /// 36、伤害反弹
    /// </summary>
    public float m_DamageBack;
    /// <summary>
    /// 37、伤害反弹（附加值）
    /// </summary>
    public float m_ExDamageBack;

    /// <summary>
    /// 38、生命自动回复
    /// </summary>
    public float m_HpRegeneration;
    /// <summary>
    /// 39、生命自动回复（附加值）
    /// </summary>
    public float m_ExHpRegeneration;

    /// <summary>
    /// 40、吸血比例
    /// </summary>
    public float m_SuckBloodLvel;
    /// <summary>
    /// 41、吸血比例（附加值）
    /// </summary>
    public float m_ExSuckBloodLvel;

    /// <summary>
    /// 42、被治疗比例
    /// </summary>
    public float m_BeHealthRatio;
    /// <summary>
    /// 43、被治疗比例（附加值）
    /// </summary>
    public float m_ExBeHealthRatio;

    /// <summary>
    /// 44、穿透伤害
    /// </summary>
    public float m_penetrate;
    /// <summary>
    /// 45、穿透伤害（附加值）
    /// </summary>
    public float m_Expenetrate;

    /// <summary>
    /// 46、攻速
    /// </summary>
    public float m_Haste;
    /// <summary>
    /// 47、攻速（附加值）
    /// </summary>
    public float m_ExHaste;

    /// <summary>
    /// 48、经验系数
    /// </summary>
    public float m_ExExp;
    /// <summary>
    /// 49、经验系数（附加值）
    /// </summary>
    public float m_ExExExp;

    /// <summary>
    /// 50、金币系数
    /// </summary>
    public float m_ExGold;
    /// <summary>
    /// 51、金币系数（附加值）
    /// </summary>
    public float m_ExExGold;

    /// <summary>
    /// 52、法术抗性
    /// </summary>
    public float m_MagicRit;
    /// <summary>
    /// 53、法术抗性（附加值）
    /// </summary>
    public float m_ExMagicRit;

    /// <summary>
    /// 54、物理抗性
    /// </summary>
    public float m_PhyRit;
    /// <summary>
    /// 55、物理抗性（附加值）
    /// </summary>
    public float m_ExPhyRit;

    /*属性历史记录*/
    //公式用基础值1
    public float m_PreSTR;
    public float m_PreAGI;
    public float m_PreINT;
    public float m_PreHp;
    public float m_PreSpeed;
    public float m_PreAttack;
    public float m_PreDefence;
    public float m_PreMissRate;
    public float m_PreCirRate;
    public float m_PreToughness;
    public float m_PreHurtReduce;
    public float m_PreDamageAdd;
    public float m_PreHealthRatio;
    public float m_PreCirMutiple;
    public float m_PresacredAtk;
    public float m_PresacredRit;
    public float m_PreDamageBack;
    public float m_PreHpRegeneration;
    public float m_PreSuckBloodLvel;
    public float m_PreBeHealthRatio;
    public float m_Prepenetrate;
    public float m_PreHaste;
    public float m_PreMagicRit;
    public float m_PrePhyRit;


    /// <summary>
    /// Sums base and added value per stat and weights them. HP, regeneration, armor, toughness and
    /// dodge are scaled by 1 + hurt reduction; holy resistance, damage back and life steal are
    /// added unscaled; attack, penetration and crit are scaled by 1 + damage increase, holy attack
    /// is added, and only that offensive part is multiplied by speedValue * 0.01. Example: HP 1000,
    /// attack 10, speed 100, all else 0 gives 1000 + 60 * 1.0 = 1060.
    /// </summary>
    public float CountBaseFightCapacity()
    {
        float fHasteValue = this.m_Haste + this.m_ExHaste;

        //计算移动速度
        float HasteRatio = fHasteValue * 0.0001f;
        float speedValue = this.m_Speed + this.m_ExtSpeed;
        // Haste scaled by 0.0001 raises speed before averaging with 100: speed 100 and haste 2000
        // give (100 * 1.2 + 100) * 0.5 = 110, so the offensive part is multiplied by 1.1.
        speedValue = (speedValue * (1 + HasteRatio) + 100.0f) * 0.5f;

        float DamageRatio = this.m_DamageAdd + this.m_ExDamageAdd;
        float HurtReductRatio = this.m_HurtReduce + this.m_ExHurtReduce;


        float fFightingCap =
               ((this.m_Hp + this.m_ExtHp) * 1.0f +
               (this.m_HpRegeneration + this.m_ExHpRegeneration) * 0.12f+
               (this.m_Defence + this.m_ExtDefence) * 5.0f +
               (this.m_Toughness + this.m_ExToughness) * 0.1f +
               (this.m_MissRate + this.m_Ex_MissRate) * 0.1f) * (1 + HurtReductRatio) +

               (this.m_sacredRit + this.m_ExsacredRit) * 5.0f +
               (this.m_DamageBack + this.m_ExDamageBack) * 1.0f +
               (this.m_SuckBloodLvel + this.m_ExSuckBloodLvel) * 1.0f +

               (((this.m_Attack + this.m_ExtAttack) * 6.0f +
               (this.m_penetrate + this.m_Expenetrate) * 5.0f +
               (this.m_CirRate + this.m_ExCirRate) * 0.1f) * (1 + DamageRatio) +
               (this.m_sacredAtk + this.m_ExsacredAtk) * 6.0f) * speedValue * 0.01f;



        return fFightingCap;
    }
}
