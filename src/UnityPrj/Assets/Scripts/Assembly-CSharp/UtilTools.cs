using System;
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using System.Security.Cryptography;

public partial class UtilTools
{
    #region Member Get Value
    /// <summary>
    /// Tier colors returned by GetQualityColor and GetGoodsQualityColor. They are public mutable
    /// statics, so assigning a new value to one changes every later result of those methods.
    /// </summary>
    public static Color COLOR_WRITE = new Color(1, 1, 1);
    public static Color COLOR_BLUE = new Color(0.2f, 0.7529412f, 0.99607843f);
    public static Color COLOR_GREE = new Color(0.019607844f, 0.7882353f, 0.18431373f);
    public static Color COLOR_PURPLE = new Color(0.85882354f, 0, 1);
    public static Color COLOR_ORANGE = new Color(0.9254902f, 0.5803922f, 0.14509805f);
    public static Color COLOR_RED = new Color(1, 0, 0);
    public static Color COLOR_Build_Enbale = new Color(1f, 1f, 1f);
    public static Color COLOR_Build_Disable = new Color(1f, 0f, 0f);

    /// <summary>
    /// 重置物体的本地坐标、缩放和旋转
    /// </summary>
    /// <param name="_Obj"></param>
    public static void InitGameObject(GameObject _Obj)
    {
        _Obj.transform.localPosition = Vector3.zero;
        _Obj.transform.localScale = Vector3.one;
        _Obj.transform.localRotation = Quaternion.identity;
    }

    /// <summary>
    /// Resets only local position and rotation, so a scale that was set on purpose is kept.
    /// </summary>
    public static void InitGameObjectRP(GameObject _Obj)
    {
        _Obj.transform.localPosition = Vector3.zero;
        _Obj.transform.localRotation = Quaternion.identity;
    }

    /// <summary>
    /// Resets local position and scale and leaves the local rotation as it is.
    /// </summary>
    public static void InitGameObjectPS(GameObject _Obj)
    {
        _Obj.transform.localPosition = Vector3.zero;
        _Obj.transform.localScale = Vector3.one;
    }

    /// <summary>
    /// Resets scale and rotation and leaves localPosition alone, so the object stays where it was
    /// placed.
    /// </summary>
    public static void InitGameObjectRS(GameObject _Obj)
    {
        _Obj.transform.localScale = Vector3.one;
        _Obj.transform.localRotation = Quaternion.identity;
    }

    /// <summary>
    /// All four comparisons are strict. A rect whose edge touches or equals an edge of outRect
    /// counts as not inside, and so does a rect equal to outRect.
    /// </summary>
    public static bool IsRectInRect(Rect inRect, Rect outRect)
    {
        return (inRect.xMax < outRect.xMax && inRect.xMin > outRect.xMin && inRect.yMax < outRect.yMax && inRect.yMin > outRect.yMin);
    }

    /// <summary>
    /// Maps EGlyphsType values, cast to int, to glyph frame sprite names. Any other int gives an
    /// empty string, which callers must handle as "no sprite".
    /// </summary>
    public static string GetGlyphSpriteByQualityType(int InQuality)
    {
        string ResultSprite;

        switch (InQuality)
        {
            case (int)EGlyphsType.White:
                {
                    ResultSprite = "GlyphsGray";
                }
                break;
            case (int)EGlyphsType.Green:
                {
                    ResultSprite = "GlyphsGreen";
                }
                break;
            case (int)EGlyphsType.Blue:
                {
                    ResultSprite = "GlyphsBlue";
                }
                break;
            case (int)EGlyphsType.Purple:
                {
                    ResultSprite = "GlyphsPurple";
                }
                break;
            case (int)EGlyphsType.Orange:
                {
                    ResultSprite = "GlyphsOrange";
                }
                break;
            default:
                {
                    ResultSprite = string.Empty;
                }
                break;
        }

        return ResultSprite;
    }

    /// <summary>
    /// Inserts commas every `digit` characters, counted from the right of the decimal string.
    /// Example with digit 3: 1234567 has length 7, so count=1 and division=2, which gives
    /// "1,234,567"; 123456 has length 6, so count hits 0, becomes 3 and division drops to 1, which
    /// gives "123,456".
    /// </summary>
    public static string MemberAddComma(int num, int digit=3)
    {
        string formatString = num.ToString();
        // count is the length of the leftmost group. division is the number of full groups, and so
        // the number of commas before the adjustment below.
        int count = formatString.Length % digit;
        int division = formatString.Length / digit;
        
        // When the length is an exact multiple of digit, the leftmost group is a full group, so
        // one fewer comma is needed and the first comma goes after `digit` characters rather than
        // after zero.
        if (count == 0)
        {
            division--;
            count = digit;
        }
        
        for (int i = 0; i < division; ++i)
        {
            // Each earlier insertion shifts the later positions right by one character, hence the
            // extra "+ i". For 1234567 the commas go in at index 1 and then at 1+3+1=5.
            formatString = formatString.Insert(count + i * digit + i, ",");
        }

        return formatString;
    }

    /// <summary>
    /// Picks one of two head background sprites by comparing count with a threshold set per
    /// currency type: 500 for type 3, 5 for type 4, 100 for type 16, 10 for type 23 and 10000 for
    /// type 5. For example, type 16 with count 99 gives "HeadBg_2" and count 100 gives "HeadBg_9".
    /// </summary>
    public static string GetHeadPriceByCount(int type, int count)
    {
        switch (type)
        {
            case 3:
                {
                    if (count < 500)
                    {
                        return "HeadBg_2";
                    }
                    else
                    {
                        return "HeadBg_9";
                    }
                }
            case 4:
                {
                    if (count < 5)
                    {
                        return "HeadBg_2";
                    }
                    else
                    {
                        return "HeadBg_9";
                    }
                }
            case 16:
                {
                    if (count < 100)
                    {
                        return "HeadBg_2";
                    }
                    else
                    {
                        return "HeadBg_9";
                    }
                }
            case 23:
                {
                    if (count < 10)
                    {
                        return "HeadBg_2";
                    }
                    else
                    {
                        return "HeadBg_9";
                    }
                }
            case 5:
                {
                    if (count < 10000)
                    {
                        return "HeadBg_2";
                    }
                    else
                    {
                        return "HeadBg_9";
                    }
                }
        }

        // Every type not listed above uses a threshold of 5.
        if (count < 5)
        {
            return "HeadBg_2";
        }
        else
        {
            return "HeadBg_9";
        }
       
    }

    /// <summary>
    /// Builds the sprite name from a zero-based quality, so _Q 0 gives "HeadBg_1". No range check
    /// is done.
    /// </summary>
    public static string GetHeadBGByQulity(int _Q)
    {
        return "HeadBg_" + (_Q + 1);
    }

    /// <summary>
    /// Item frame by goods_quality. When isClip is true, the clip frame set from GetClipBGByQulity
    /// is used instead. Unknown qualities fall back to "HeadBg_1".
    /// </summary>
    public static string GetItemBGByQulity(int _Q,bool isClip = false)
    {
        if (isClip)
            return GetClipBGByQulity(_Q);

        switch ((goods_quality)_Q)
        {
            case goods_quality.white:
                {
                    return "HeadBg_1";
                }
            case goods_quality.green:
                {
                    return "HeadBg_2";
                }
            case goods_quality.blue:
                {
                    return "HeadBg_5";
                }
            case goods_quality.purple:
                {
                    return "HeadBg_9";
                }
            case goods_quality.orange:
                {
                    return "HeadBg_14";
                }
            default:
                {
                    return "HeadBg_1";
                }
        }
    }

    /// <summary>
    /// Same mapping as the bool overload, but the clip set is chosen when the goods type is soul,
    /// equipchip or JueXing.
    /// </summary>
    public static string GetItemBGByQulity(int _Q, goods_type _goodsType)
    {
        if (_goodsType == goods_type.goods_type_soul
            || _goodsType == goods_type.goods_type_equipchip
            || _goodsType == goods_type.goods_type_JueXing)
            return GetClipBGByQulity(_Q);

        switch ((goods_quality)_Q)
        {
            case goods_quality.white:
                {
                    return "HeadBg_1";
                }
            case goods_quality.green:
                {
                    return "HeadBg_2";
                }
            case goods_quality.blue:
                {
                    return "HeadBg_5";
                }
            case goods_quality.purple:
                {
                    return "HeadBg_9";
                }
            case goods_quality.orange:
                {
                    return "HeadBg_14";
                }
            default:
                {
                    return "HeadBg_1";
                }
        }
    }

    /// <summary>
    /// Clip frames by quality. White and green share "Clip2", and unknown values fall back to
    /// "Clip4", not to the lowest tier.
    /// </summary>
    private static string GetClipBGByQulity(int _Q)
    {
        switch ((goods_quality)_Q)
        {
            case goods_quality.white:
                {
                    return "Clip2";
                }
            case goods_quality.green:
                {
                    return "Clip2";
                }
            case goods_quality.blue:
                {
                    return "Clip3";
                }
            case goods_quality.purple:
                {
                    return "Clip4";
                }
            case goods_quality.orange:
                {
                    return "Clip5";
                }
            default:
                {
                    return "Clip4";
                }
        }
    }

    /// <summary>
    /// Shop item backgrounds by goods_quality. Unknown qualities fall back to "HeadBg_1", which
    /// comes from the item frame set rather than the SociatyItemBG set.
    /// </summary>
    public static string GetShopBGByQulity(int _Q)
    {
        switch ((goods_quality)_Q)
        {
            case goods_quality.white:
                {
                    return "SociatyItemBG9";
                }
            case goods_quality.green:
                {
                    return "SociatyItemBG8";
                }
            case goods_quality.blue:
                {
                    return "SociatyItemBG3";
                }
            case goods_quality.purple:
                {
                    return "SociatyItemBG1";
                }
            case goods_quality.orange:
                {
                    return "SociatyItemBG4";
                }
            default:
                {
                    return "HeadBg_1";
                }
        }
    }

    /// <summary>
    /// Currency icon sprite for a price type. Types 3, 4 and 5 map to bare numeric sprite names,
    /// and 99 reuses "money_2". Every other type builds "money_" plus the number.
    /// </summary>
    public static string GetPriceIconByType(int _T)
    {
        switch (_T)
        {
            case 3:
                {
                    return "4"; //木材
                }
            case 4:
                {
                    return "5"; //钻石
                }
            case 5:
                {
                    return "6"; //金币
                }
            case 99:
                {
                    return "money_2";   //VIP经验
                }
            default:
                {
                    return "money_" + _T.ToString();    //1经验 2魔龙结晶 6石头 11勇者徽章 12星魂
                }
        }
    }

    /// <summary>
    /// Unlike GetPriceIconByType, this has no special cases, so type 3 gives "money_3".
    /// </summary>
    public static string GetPriceIcon1ByType(int _T)
    {
        return "money_" + _T.ToString();
    }

    /// <summary>
    /// Reads the player's current amount of a currency straight from the HeroData.s_heroData
    /// singleton. That object must exist before this is called.
    /// </summary>
    public static int GetPriceValue(int _T)
    {
        switch (_T)
        {
            case 2:
                {
                    return HeroData.s_heroData.m_curExp;
                }
            case 3:
                {
                    return HeroData.s_heroData.m_Wood;
                }
            case 4:
                {
                    return HeroData.s_heroData.m_Diamond;
                }
            case 5:
                {
                    return HeroData.s_heroData.m_Gold;
                }
            case 16:
                {
                    return HeroData.s_heroData.m_Stone;
                }
            case 11:
                {
                    return HeroData.s_heroData.m_TrialValue;
                }
            case 24:
                {   //征服点数
                    return HeroData.s_heroData.m_Conquer;
                }
            case 25:
                {   //发现点数
                    return HeroData.s_heroData.m_Discovery;
                }
            case 26:
                {   //荣誉点数
                    return HeroData.s_heroData.m_rlValue;
                }
            case 27:
                {   //积分
                    return HeroData.s_heroData.m_Dkp;
                }
            case 28:
                {   //荣誉
                    return HeroData.s_heroData.m_RongYu;
                }
            case 29:
                {   //功勋
                    return HeroData.s_heroData.m_GongXun;
                }
            case 30:
                {   //击杀
                    return HeroData.s_heroData.m_JiSha;
                }
            case 12:
                {   //星魂
                    return HeroData.s_heroData.m_EquipStar;
                }
            case 18:
                {   //抽奖积分
                    return HeroData.s_heroData.m_ZhuanPanJiFen;
                }
        }

        // Types that are not listed, including type 99 and type 6, read as 0 and do not fail.
        return 0;
    }

    /// <summary>
    /// 获取tip里面对应的描述
    /// </summary>
    /// <param name="_T"></param>
    /// <returns></returns>
    public static string GetPriceTip(int _T)
    {
        // Keys are the same price type ids used by GetPriceValue and GetPriceIconByType, plus 8,
        // 17, 23 and 99. Any other id gives an empty string, so a tooltip built from it would be
        // blank.
        switch (_T)
        {
            case 2:
                {
                    return TextIndex.PRICE_TIP_2;
                }
            case 3:
                {
                    return TextIndex.PRICE_TIP_3;
                }
            case 4:
                {
                    return TextIndex.PRICE_TIP_4;
                }
            case 5:
                {
                    return TextIndex.PRICE_TIP_5;
                }
            case 16:
                {
                    return TextIndex.PRICE_TIP_16;
                }
            case 23:
                {
                    return TextIndex.PRICE_TIP_23;
                }
            case 24:
                {
                    return TextIndex.PRICE_TIP_24;
                }
            case 25:
                {
                    return TextIndex.PRICE_TIP_25;
                }
            case 26:
                {
                    return TextIndex.PRICE_TIP_26;
                }
            case 27:
                {
                    return TextIndex.PRICE_TIP_27;
                }
            case 28:
                {
                    return TextIndex.PRICE_TIP_28;
                }
            case 29:
                {
                    return TextIndex.PRICE_TIP_29;
                }
            case 30:
                {
                    return TextIndex.PRICE_TIP_30;
                }
            case 11:
                {
                    return TextIndex.PRICE_TIP_11;
                }
            case 12:
                {
                    return TextIndex.PRICE_TIP_12;
                }
            case 17:
                {
                    return TextIndex.PRICE_TIP_17;
                }
            case 8:
                {
                    return TextIndex.PRICE_TIP_8;
                }
            case 18:
                {
                    return TextIndex.PRICE_TIP_18;
                }
            case 99:
                {
                    return TextIndex.VIP_EXP;
                }
        }

        return string.Empty;
    }

    /// <summary>
    /// Adds num to the matching HeroData.s_heroData field; a negative num lowers it. Plain int
    /// addition is used and nothing here clamps the result. Type ids not listed are ignored without
    /// any signal. The stone field is reached through type 6 here, while GetPriceValue reads it
    /// through type 16.
    /// </summary>
    public static void ChangPriceValue(int _T,int num)
    {
        switch (_T)
        {
            case 2:
                {   //经验
                    HeroData.s_heroData.m_curExp += num;
                }
                break;
            case 3:
                {   //木材
                    HeroData.s_heroData.m_Wood += num;
                }break;
            case 4:
                {   //钻石
                    HeroData.s_heroData.m_Diamond += num;
                }break;
            case 5:
                {   //金币
                    HeroData.s_heroData.m_Gold += num;
                }break;
            case 6:
                {   //石头
                    HeroData.s_heroData.m_Stone += num;
                }break;
            case 11:
                {
                    HeroData.s_heroData.m_TrialValue += num;
                }break;
            case 24:
                {   //征服点数
                    HeroData.s_heroData.m_Conquer += num;
                }break;
            case 25:
                {   //发现点数
                    HeroData.s_heroData.m_Discovery += num;
                }break;
            case 26:
                {   //荣誉点数
                    HeroData.s_heroData.m_rlValue += num;
                }break;
            case 27:
                {   //积分
                    HeroData.s_heroData.m_Dkp += num;
                }break;
            case 28:
                {   //荣誉
                    HeroData.s_heroData.m_RongYu += num;
                }break;
            case 29:
                {   //功勋
                    HeroData.s_heroData.m_GongXun += num;
                }break;
            case 30:
                {   //击杀
                    HeroData.s_heroData.m_JiSha += num;
                }break;
            case 12:
                {   //星魂
                    HeroData.s_heroData.m_EquipStar += num;
                }break;
        }
    }

    /// <summary>
    /// Localized attack type text. An unmatched type returns null rather than an empty string, so
    /// the caller must check for null before concatenating or measuring. GetAttackType covers the
    /// same cases plus HunLuan.
    /// </summary>
    public static string GetCollectHeroAttackType(SkillAttackType m_CurType)
    {
        if (m_CurType == SkillAttackType.Puncture)
        {
            return TextIndex.HEROSUMMON_825_0;
        }
        else if (m_CurType == SkillAttackType.Siege)
        {
            return TextIndex.HEROSUMMON_829_0;
        }
        else if (m_CurType == SkillAttackType.Magic)
        {
            return TextIndex.HEROSUMMON_833_0;
        }
        else if (m_CurType == SkillAttackType.Hero)
        {
            return TextIndex.HEROSUMMON_837_0;
        }
        else if (m_CurType == SkillAttackType.Common)
        {
            return TextIndex.HEROSUMMON_841_0;
        }

        return null;
    }

    /// <summary>
    /// Localized armor type text. An unmatched type returns null; GetDefenceType returns an empty
    /// string instead.
    /// </summary>
    public static string GetCollectHeroArmor(SkillDefenceType m_CurType)
    {
        if (m_CurType == SkillDefenceType.Common)
        {
            return TextIndex.HEROSUMMON_850_0;
        }
        else if (m_CurType == SkillDefenceType.HeavyArmour)
        {
            return TextIndex.HEROSUMMON_854_0;
        }
        else if (m_CurType == SkillDefenceType.CityArmour)
        {
            return TextIndex.HEROSUMMON_858_0;
        }
        else if (m_CurType == SkillDefenceType.MediumArmour)
        {
            return TextIndex.HEROSUMMON_862_0;
        }
        else if (m_CurType == SkillDefenceType.HeroArmour)
        {
            return TextIndex.HEROSUMMON_866_0;
        }
        else if (m_CurType == SkillDefenceType.NoArmour)
        {
            return TextIndex.HEROSUMMON_870_0;
        }

        return null;
    }

    /// <summary>
    /// Range 1 and range 2 each have a label, and any other value returns null.
    /// </summary>
    public static string GetCollectHeroRange(int m_Range)
    {
        if (m_Range == 1)
        {
            return TextIndex.HEROEQUIPUI_1126_0;
        }
        else if (m_Range == 2)
        {
            return TextIndex.HEROEQUIPUI_1130_0;
        }

        return null;
    }

    /// <summary>
    /// Sprite for the same two range codes as GetCollectHeroRange. Any other value returns null.
    /// </summary>
    public static string GetCollectHeroRangeSprite(int m_Range)
    {
        if (m_Range == 1)
        {
            return "jinzhan";
        }
        else if (m_Range == 2)
        {
            return "yuancheng";
        }

        return null;
    }

    /// <summary>
    /// Race name-plate background. Races not listed fall back to the human sprite, so the result is
    /// never null.
    /// </summary>
    public static string GetHeroRaceBg(Race m_Race)
    {
        switch (m_Race)
        {
            case Race.HUMAN:
                {
                    return "Summon_Name_Human";
                }
            case Race.ORC:
                {
                    return "Summon_Name_Orc";
                }
            case Race.NIGHTELF:
                {
                    return "Summon_Name_Elf";
                }
        }

        return "Summon_Name_Human";
    }

    /// <summary>
    /// Main-attribute icon from the "Common_" set. Values not listed fall back to the Strength
    /// icon.
    /// </summary>
    public static string GetHeroProIconSprite(MainPro _CurPro)
    {
        if (_CurPro == MainPro.Strength)
        {
            return "Common_Li";
        }
        else if (_CurPro == MainPro.Agile)
        {
            return "Common_Min";
        }
        else if (_CurPro == MainPro.Intelligence)
        {
            return "Common_Zhi";
        }

        return "Common_Li";
    }

    /// <summary>
    /// Same mapping as GetHeroProIconSprite but drawn from the "Sumon_" sprite set, with the same
    /// Strength fallback.
    /// </summary>
    public static string GetHeroProIconSprite1(MainPro _CurPro)
    {
        if (_CurPro == MainPro.Strength)
        {
            return "Sumon_Li";
        }
        else if (_CurPro == MainPro.Agile)
        {
            return "Sumon_Min";
        }
        else if (_CurPro == MainPro.Intelligence)
        {
            return "Sumon_ZhiLi";
        }

        return "Sumon_Li";
    }

    /// <summary>
    /// Localized race name; a race not listed gives an empty string.
    /// </summary>
    public static string GetRaceName(Race type)
    {
        switch (type)
        {
            case Race.HUMAN:
                return TextIndex.RACE_HUMAN;
            case Race.ORC:
                return TextIndex.RACE_ORC;
            case Race.NIGHTELF:
                return TextIndex.RACE_ELF;
            default:
                return string.Empty;
        }
    }

    /// <summary>
    /// Returns the main-attribute label with an NGUI color tag in front and no closing tag. Values
    /// other than 0, 1 and 2 reuse the label for 0.
    /// </summary>
    public static string GetHeroProIcon(int m_CurPro)
    {
        if (m_CurPro == 0)
        {
            return "[ff0000]" + TextIndex.SUMMON_HERO_PRO_1;
        }
        else if (m_CurPro == 1)
        {
            return "[05a005]" + TextIndex.SUMMON_HERO_PRO_2;
        }
        else if (m_CurPro == 2)
        {
            return "[0f5fff]" + TextIndex.SUMMON_HERO_PRO_3;
        }

        return "[ff0000]" + TextIndex.SUMMON_HERO_PRO_1;
    }

    /// <summary>
    /// Assigns a render layer to an object and, by default, to its whole subtree. With setChild
    /// false only _Obj changes and ignoreLayer is not checked. With the default ignoreLayer of -1
    /// no object matches, because Unity layers are never negative.
    /// </summary>
    public static void SetLayer(GameObject _Obj,int layer,bool setChild = true,int ignoreLayer = -1)
    {
        if (!setChild)
        {
            _Obj.layer = layer;
            return;
        }

        // An object already on ignoreLayer keeps its layer, but the recursion below still visits
        // its children, so they can still be changed.
        if (_Obj.layer != ignoreLayer)
        {
            _Obj.layer = layer;
        }

        // The child count is read once before the loop. Each child is handled by a recursive call,
        // so the depth of recursion follows the depth of the hierarchy.
        int count = _Obj.transform.childCount;
        for (int i = 0; i < count; ++i)
        {
            Transform childTrans = _Obj.transform.GetChild(i);
            SetLayer(childTrans.gameObject, layer, true, ignoreLayer);
        }
    }

    /// <summary>
    /// Anchors the object's UIWidget to Parent and applies the four offsets through the side
    /// anchors, using the object's own transform as the reference. The object must carry a
    /// UIWidget, otherwise the first SetAnchor call throws.
    /// </summary>
    public static void InitAnchors(GameObject m_Object,Transform Parent,float m_left,float m_right,float m_bottom,float m_top,bool UpdateEnable = false)
    {
        UIWidget m_UI = m_Object.transform.GetComponent<UIWidget>();
        if (Parent == null)
        {
            // A null Parent falls back to the UIManager's UI root, so callers can anchor to the
            // whole screen.
            Parent = UIManager.Instance().GetUIRoot().transform;
        }
        m_UI.SetAnchor(Parent);
        m_UI.leftAnchor.SetHorizontal(m_Object.transform, m_left);
        m_UI.rightAnchor.SetHorizontal(m_Object.transform, m_right);
        m_UI.bottomAnchor.SetVertical(m_Object.transform, m_bottom);
        m_UI.topAnchor.SetVertical(m_Object.transform, m_top);
        if (UpdateEnable)
        {
            // With UpdateEnable the anchors are recomputed only when the widget is enabled, not
            // every frame. Without it the widget keeps whatever update mode it already had.
            m_UI.updateAnchors = UIRect.AnchorUpdate.OnEnable;
        }
    }

    /// <summary>
    /// 获取对应的颜色
    /// </summary>
    /// <param name="m_Quality"></param>
    /// <returns></returns>
    public static UnityEngine.Color GetQualityColor(int m_Quality)
    {
        // Quality tiers fall into color bands: 0 is white, 1-3 green, 4-7 blue, 8-12 purple and
        // 13-18 orange. -1 is gray, and any other value is white. For example, quality 10 is
        // purple.
        switch (m_Quality)
        {
            case 0:
                return COLOR_WRITE;
            case 1:
            case 2:
            case 3:
                return COLOR_GREE;
            case 4:
            case 5:
            case 6:
            case 7:
                return COLOR_BLUE;
            case 8:
            case 9:
            case 10:
            case 11:
            case 12:
                return COLOR_PURPLE;
            case 13:
            case 14:
            case 15:
            case 16:
            case 17:
            case 18:
                return COLOR_ORANGE;
            case -1:
                return Color.gray;
            default:
                return COLOR_WRITE;
        }
    }

    /// <summary>
    /// 获取品质背景图标
    /// </summary>
    /// <param name="m_Quality"></param>
    /// <returns></returns>
    public static string GetQualityLevelBg(int m_Quality)
    {
        // Uses the same bands as GetQualityColor, picking HeroLv_1 to HeroLv_5. Both -1 and values
        // outside 0-18 give an empty string.
        switch (m_Quality)
        {
            case 0:
                return "HeroLv_1";
            case 1:
            case 2:
            case 3:
                return "HeroLv_2";
            case 4:
            case 5:
            case 6:
            case 7:
                return "HeroLv_3";
            case 8:
            case 9:
            case 10:
            case 11:
            case 12:
                return "HeroLv_4";
            case 13:
            case 14:
            case 15:
            case 16:
            case 17:
            case 18:
                return "HeroLv_5";
            case -1:
                return string.Empty;
            default:
                return string.Empty;
        }
    }

    /// <summary>
    /// Wraps the title text in an NGUI color tag and closes it with "[-]". Titles other than 1-4
    /// give an empty string.
    /// </summary>
    public static string GetDiaoXiangTitle(int title)
    {
        switch (title)
        {
            case 4:
                {
                    return "[aa069d]" + TextIndex.DiaoXiangTitle4 + "[-]";
                }
            case 1:
                {
                    return "[ffffff]" + TextIndex.DiaoXiangTitle1 + "[-]";
                }
            case 2:
                {
                    return "[167b14]" + TextIndex.DiaoXiangTitle2 + "[-]";
                }
            case 3:
                {
                    return "[1ca3eb]" + TextIndex.DiaoXiangTitle3 + "[-]";
                }
        }

        return string.Empty;
    }

    /// <summary>
    /// 获取对应文本
    /// </summary>
    /// <param name="m_Quality"></param>
    /// <returns></returns>
    public static string GetQualityName(int m_Quality)
    {
        // One localized name per quality tier from 0 to 18. Any other value falls back to the name
        // for 0.
        switch (m_Quality)
        {
            case 0:
                return TextIndex.UTILTOOLS_266_0;
            case 1:
                return TextIndex.UTILTOOLS_268_0;
            case 2:
                return TextIndex.UTILTOOLS_270_0;
            case 3:
                return TextIndex.UTILTOOLS_270_1;
            case 4:
                return TextIndex.UTILTOOLS_272_0;
            case 5:
                return TextIndex.UTILTOOLS_274_0;
            case 6:
                return TextIndex.UTILTOOLS_276_0;
            case 7:
                return TextIndex.UTILTOOLS_276_1;
            case 8:
                return TextIndex.UTILTOOLS_278_0;
            case 9:
                return TextIndex.UTILTOOLS_280_0;
            case 10:
                return TextIndex.UTILTOOLS_282_0;
            case 11:
                return TextIndex.UTILTOOLS_284_0;
            case 12:
                return TextIndex.UTILTOOLS_284_1;
            case 13:
                return TextIndex.UTILTOOLS_286_0;
            case 14:
                return TextIndex.UTILTOOLS_286_1;
            case 15:
                return TextIndex.UTILTOOLS_286_2;
            case 16:
                return TextIndex.UTILTOOLS_286_3;
            case 17:
                return TextIndex.UTILTOOLS_286_4;
            case 18:
                return TextIndex.UTILTOOLS_286_5;
        }

        return TextIndex.UTILTOOLS_266_0;
    }

    /// <summary>
    /// Returns the position of a quality inside its color band, counting from 0. For example, 8
    /// gives 0 and 10 gives 2, matching the bands of GetQualityColor. Values outside 0-18 give 0.
    /// </summary>
    public static int GetQualityValue(int m_Quality)
    {
        switch (m_Quality)
        {
            case 0:
                return 0;
            case 1:
                return 0;
            case 2:
                return 1;
            case 3:
                return 2;
            case 4:
                return 0;
            case 5:
                return 1;
            case 6:
                return 2;
            case 7:
                return 3;
            case 8:
                return 0;
            case 9:
                return 1;
            case 10:
                return 2;
            case 11:
                return 3;
            case 12:
                return 4;
            case 13:
                return 0;
            case 14:
                return 1;
            case 15:
                return 2;
            case 16:
                return 3;
            case 17:
                return 4;
            case 18:
                return 5;
        }

        return 0;
    }

    /// <summary>
    /// Unlike GetQualityColor, this takes a goods quality from 0 to 4, with one color per value.
    /// Anything else is white.
    /// </summary>
    public static Color GetGoodsQualityColor(int m_Quality)
    {
        switch (m_Quality)
        {
            case 0:
            return COLOR_WRITE;
            case 1:
            return COLOR_GREE;
            case 2:
            return COLOR_BLUE;
            case 3:
            return COLOR_PURPLE;
            case 4:
            return COLOR_ORANGE;
        }

        return COLOR_WRITE;
    }

    /// <summary>
    /// Turns a Color into a 24-bit RGB string that NGUIMath.DecimalToHex24 produces, for use inside
    /// NGUI color tags.
    /// </summary>
    public static string EncodeColor(Color c)
    {
        // The ">>" binds tighter than "&", so the packed RGBA int is first shifted right 8 bits to
        // drop alpha. The mask then keeps 24 bits, which also clears any sign bits the shift
        // brought in.
        int encode = 0xffffff & NGUIMath.ColorToInt(c) >> 8;
        return NGUIMath.DecimalToHex24(encode);
    }

    /// <summary>
    /// Returns the attack type text, with HunLuan added. Unmatched types give an empty string
    /// rather than the null that GetCollectHeroAttackType returns.
    /// </summary>
    public static string GetAttackType(SkillAttackType _t)
    {
        if (_t == SkillAttackType.Puncture)
        {
            return TextIndex.HEROSUMMON_825_0;
        }
        else if (_t == SkillAttackType.Siege)
        {
            return TextIndex.HEROSUMMON_829_0;
        }
        else if (_t == SkillAttackType.Magic)
        {
            return TextIndex.HEROSUMMON_833_0;
        }
        else if (_t == SkillAttackType.Hero)
        {
            return TextIndex.HEROSUMMON_837_0;
        }
        else if (_t == SkillAttackType.Common)
        {
            return TextIndex.HEROSUMMON_841_0;
        }
        else if (_t == SkillAttackType.HunLuan)
        {
            return TextIndex.UTILTOOLS_373_0;
        }
        return string.Empty;
    }

    /// <summary>
    /// Attack icon per type. Common and HunLuan share "HeroUI_Attack1", and unmatched types give an
    /// empty string.
    /// </summary>
    public static string GetAttackSprite(SkillAttackType _t)
    {
        if (_t == SkillAttackType.Puncture)
        {
            return "HeroUI_Attack2";
        }
        else if (_t == SkillAttackType.Siege)
        {
            return "HeroUI_Attack5";
        }
        else if (_t == SkillAttackType.Magic)
        {
            return "HeroUI_Attack4";
        }
        else if (_t == SkillAttackType.Hero)
        {
            return "HeroUI_Attack3";
        }
        else if (_t == SkillAttackType.Common)
        {
            return "HeroUI_Attack1";
        }
        else if (_t == SkillAttackType.HunLuan)
        {
            return "HeroUI_Attack1";
        }
        return string.Empty;
    }

    /// <summary>
    /// Same texts as GetCollectHeroArmor, but unmatched types give an empty string.
    /// </summary>
    public static string GetDefenceType(SkillDefenceType _t)
    {
        if (_t == SkillDefenceType.Common)
        {
            return TextIndex.HEROSUMMON_850_0;
        }
        else if (_t == SkillDefenceType.HeavyArmour)
        {
            return TextIndex.HEROSUMMON_854_0;
        }
        else if (_t == SkillDefenceType.CityArmour)
        {
            return TextIndex.HEROSUMMON_858_0;
        }
        else if (_t == SkillDefenceType.MediumArmour)
        {
            return TextIndex.HEROSUMMON_862_0;
        }
        else if (_t == SkillDefenceType.HeroArmour)
        {
            return TextIndex.HEROSUMMON_866_0;
        }
        else if (_t == SkillDefenceType.NoArmour)
        {
            return TextIndex.HEROSUMMON_870_0;
        }
        return string.Empty;
    }

    /// <summary>
    /// Armor icon per defence type. Unmatched types give an empty string.
    /// </summary>
    public static string GetDefenceSprite(SkillDefenceType _t)
    {
        if (_t == SkillDefenceType.Common)
        {
            return "HeroUI_Armor2";
        }
        else if (_t == SkillDefenceType.HeavyArmour)
        {
            return "HeroUI_Armor4";
        }
        else if (_t == SkillDefenceType.CityArmour)
        {
            return "HeroUI_Armor6";
        }
        else if (_t == SkillDefenceType.MediumArmour)
        {
            return "HeroUI_Armor3";
        }
        else if (_t == SkillDefenceType.HeroArmour)
        {
            return "HeroUI_Armor5";
        }
        else if (_t == SkillDefenceType.NoArmour)
        {
            return "HeroUI_Armor1";
        }
        return string.Empty;
    }

    /// <summary>
    /// Whole values print with no decimals and any fractional value prints with two. For example,
    /// 3.0 gives "3" and 3.456 gives "3.46". For a negative value such as -2.5 the floor is -3, so
    /// it still prints as "-2.50".
    /// </summary>
    public static string GetFloatSring(float _value)
    {
        int toInt = Mathf.FloorToInt(_value);
        bool isFloat = false;

        if (_value > toInt)
        {
            isFloat = true;
        }

        if (!isFloat)
        {
            return toInt.ToString();
        }

        return _value.ToString("F2");
    }

    /// <summary>
    /// Works like GetProValue but is meant to be paired with GetProNameSpecial. For attribute 0 or
    /// 1 the sign is shown by picking a different name there, so here the value is made positive
    /// and no "+" is added. Attribute 58 also counts as a percentage here.
    /// </summary>
    public static string GetProValueSpecial(int basePro, float _value, bool isPanel = false, bool needF2 = false, bool neePlus = true, bool RealValue = false)
    {
        // Negating here and turning off neePlus means a value of -30 prints as "30".
        // GetProNameSpecial gives the negative name for the same input.
        if(basePro == 0 || basePro == 1)
        {
            if (_value < 0)
                _value = -_value;

            neePlus = false;
        }

        bool isHasPercent = false;
        string head = string.Empty;
        if (_value > 0)
        {
            if (neePlus)
            {
                head = "+";
            }
        }

        // With RealValue, these ids are first scaled down by 10000. The later division by 0.01
        // multiplies by 100, so the net effect is a division by 100. For example, 1500 becomes
        // 0.15 and then about 15.
        if (RealValue)
        {
            if (basePro == 47 ||
                basePro == 46 ||
                basePro == 55 ||
                basePro == 69 ||
                basePro == 70 ||
                basePro == 57 ||
                basePro == 68 ||
                basePro == 66 ||
                basePro == 67
                )
            {
                _value = _value * 0.0001f;
            }
        }
       
        // Percentage attributes. Without RealValue the stored value is divided by 100, so 1500
        // prints as "+15%". With RealValue, ids not in the earlier list (for example 52) are
        // multiplied by 100, so 0.25 prints as "+25%".
        if (
            basePro == 47 ||
            basePro == 52 ||
            basePro == 49 ||
            basePro == 50 ||
            basePro == 55 ||
            basePro == 62 ||
            basePro == 63 ||
            basePro == 69 ||
            basePro == 70 ||
            basePro == 57 ||
            basePro == 64 ||
            basePro == 65 ||
            basePro == 68 ||
            basePro == 66 ||
            basePro == 67
            )
        {
            // The ternary divides by 0.01 (that is, multiplies by 100) for real fractional values,
            // and divides by 100 for stored integer values.
            _value = _value / (RealValue ? 0.01f : 100);
            isHasPercent = true;
        }
        else if (
            basePro == 46 ||
            basePro == 58
            )
        {
            _value = _value / (RealValue ? 0.01f : 100);
            isHasPercent = true;
        }
        else if (basePro == 61 && isPanel == false)
        {
            _value = _value / (RealValue ? 0.01f : 100);
            isHasPercent = true;
        }
        else if (basePro == -1)
        {
            // Id -1 is shown as a percentage as given, with no scaling.
            isHasPercent = true;
        }

        // Any fractional part left after scaling switches to decimal output. Otherwise the floored
        // int is appended, so 15.0 prints as "15".
        int toInt = Mathf.FloorToInt(_value);
        bool isFloat = false;

        if (_value > toInt)
        {
            isFloat = true;
        }

        if (isFloat)
        {
            if (needF2)
            {
                head += _value.ToString("F2");
            }
            else
            {
                head += _value.ToString();
            }

        }
        else
        {
            head += toInt;
        }

        if (isHasPercent)
        {
            head += "%";
        }

        return head;
    }

    /// <summary>
    /// Formats an attribute value for display. A "+" is added to positive values when neePlus is
    /// set, the value is scaled and gets "%" for percentage ids, and decimals are shown only when a
    /// fraction remains. Attribute 61 counts as a percentage only outside the panel, in line with
    /// the two names GetProName gives it.
    /// </summary>
    public static string GetProValue(int basePro, float _value, bool isPanel = false, bool needF2 = false, bool neePlus = true, bool RealValue = false)
    {
        bool isHasPercent = false;
        string head = string.Empty;
        if (_value > 0)
        {
            if (neePlus)
            {
                head = "+";
            }
        }

        if (RealValue)
        {
            if (basePro == 47 ||
                basePro == 46 ||
                basePro == 55 ||
                basePro == 69 ||
                basePro == 70 ||
                basePro == 57 ||
                basePro == 68 ||
                basePro == 66 ||
                basePro == 67
                )
            {
                // Divides by 10000 the ids that RealValue passes in as real fractions, so that the
                // shared percentage step below gives the same result for both input forms.
                _value = _value / 10000.0f;
            }
        }

        if (
            basePro == 47 ||
            basePro == 52 ||
            basePro == 49 ||
            basePro == 50 ||
            basePro == 55 ||
            basePro == 62 ||
            basePro == 63 ||
            basePro == 69 ||
            basePro == 70 ||
            basePro == 57 ||
            basePro == 64 ||
            basePro == 65 ||
            basePro == 68 ||
            basePro == 66 ||
            basePro == 67
            )
        {
            // For example, for 47 with RealValue false, 250 becomes 2.5, which prints as "+2.5"
            // (or "+2.50" with needF2) followed by "%".
            _value = _value / (RealValue ? 0.01f : 100);
            isHasPercent = true;
        }
        else if (basePro == 46)
        {
            _value = _value / (RealValue ? 0.01f : 100);
            isHasPercent = true;
        }
        else if (basePro == 61 && isPanel == false)
        {
            _value = _value / (RealValue ? 0.01f : 100);
            isHasPercent = true;
        }
        else if(basePro == -1)
        {
            isHasPercent = true;
        }

        int toInt = Mathf.FloorToInt(_value);
        bool isFloat = false;

        if (_value > toInt)
        {
            isFloat = true;
        }

        if (isFloat)
        {
            if (needF2)
            {
                head += _value.ToString("F2");
            }
            else
            {
                head += _value.ToString();
            }

        }
        else
        {
            head += toInt;
        }

        if (isHasPercent)
        {
            head += "%";
        }

        return head;
    }

    /// <summary>
    /// Name counterpart to GetProValueSpecial. For attributes 0 and 1 the sign of Value selects
    /// between a positive and a negative text, because the value itself is printed unsigned. -7
    /// builds a combined label ending in "x". Everything else goes to GetProName.
    /// </summary>
    public static string GetProNameSpecial(int basePro, float Value, bool inPanel = false)
    {
        if (basePro == -7)
        {
            return TextIndex.UTILTOOLS_527_1 + ": " + TextIndex.UTILTOOLS_490_0 + "x";
        }
        else if (basePro == 0)
        {
            if (Value >= 0) return TextIndex.UTILTOOLS_527_0;
            else return TextIndex.UTILTOOLS_527_1;
        }
        else if (basePro == 1) 
        {
            if(Value >= 0) return TextIndex.UTILTOOLS_529_0;
            else return TextIndex.UTILTOOLS_529_1;
        }
        else return GetProName(basePro, inPanel);
    }

    /// <summary>
    /// Localized name of an attribute id. Several ids share one text, for example 25, 41 and 68.
    /// Ids not listed return null, so callers that concatenate the result will insert nothing, and
    /// callers that measure it must check for null.
    /// </summary>
    public static string GetProName(int basePro, bool inPanel = false)
    {
        switch (basePro)
        {
            case 31:
                {
                    return TextIndex.ACTORINFO_3089_0; //力量
                }
            case 32:
                {
                    return TextIndex.ACTORINFO_3092_0; //智力
                }
            case 33:
                {
                    return TextIndex.ACTORINFO_3094_0; //敏捷
                }
            case 40:
                {
                    return TextIndex.UTILTOOLS_482_0;
                }
            case 25:
            case 41:
            case 68:
                {
                    return TextIndex.UTILTOOLS_484_0;
                }
            case 42:
                {
                    return TextIndex.UTILTOOLS_486_0;
                }
            case 43:
                {
                    return TextIndex.UTILTOOLS_488_0;
                }
            case 23:
            case 44:
            case 66:
                {
                    return TextIndex.UTILTOOLS_490_0;
                }
            case 24:
            case 45:
            case 67:
                {
                    return TextIndex.UTILTOOLS_492_0;
                }
            case 46:
                {
                    return TextIndex.UTILTOOLS_494_0;
                }
            case 47:
                {
                    return TextIndex.UTILTOOLS_496_0;
                }
            case 48:
                {
                    return TextIndex.UTILTOOLS_498_0;
                }
            case 49:
                {
                    return TextIndex.UTILTOOLS_500_0;
                }
            case 50:
                {
                    return TextIndex.UTILTOOLS_502_0;
                }
            case 51:
                {
                    return TextIndex.UTILTOOLS_504_0;
                }
            case 52:
                {
                    return TextIndex.UTILTOOLS_506_0;
                }
            case 53:
                {
                    return TextIndex.UTILTOOLS_508_0;
                }
            case 54:
                {
                    return TextIndex.UTILTOOLS_510_0;
                }
            case 55:
                {
                    return TextIndex.UTILTOOLS_512_0;
                }
            case 56:
                {
                    return TextIndex.UTILTOOLS_514_0;
                }
            case 57:
                {
                    return TextIndex.UTILTOOLS_516_0;
                }
            case 58:
                {
                    return TextIndex.UTILTOOLS_518_0;
                }
            case 59:
                {
                    return TextIndex.UTILTOOLS_520_0;
                }
            // Attribute 61 has a separate label inside the panel. Outside it, it shares the name
            // of 43 and is formatted as a percentage by GetProValue.
            case 61:
                {
                    if (inPanel) return TextIndex.UTILTOOLS_523_0;
                    return TextIndex.UTILTOOLS_488_0;
                }
            case 0:
                {
                    return TextIndex.UTILTOOLS_527_0;
                }
            case 1:
                {
                    return TextIndex.UTILTOOLS_529_0;
                }
            case -1:
                {
                    return TextIndex.UTILTOOLS_531_0;
                }
            case 17:
                {
                    return TextIndex.UTILTOOLS_533_0;
                }
            case 16:
                {
                    return TextIndex.UTILTOOLS_535_0;
                }
            case 18:
                {
                    return TextIndex.UTILTOOLS_537_0;
                }
            case 62:
                {
                    return TextIndex.UTILTOOLS_539_0;
                }
            case 63:
                {
                    return TextIndex.UTILTOOLS_541_0;
                }
            case 64:
                {
                    return TextIndex.UTILTOOLS_508_0;
                }
            case 65:
                {
                    return TextIndex.UTILTOOLS_510_0;
                }
            case 69:
                {
                    return TextIndex.UTILTOOLS_541_1;
                }
            case 70:
                {
                    return TextIndex.UTILTOOLS_541_2;
                }
            default:
                {
                    break;
                }
        }

        return null;
    }

    /// <summary>
    /// Shows the first `count` star objects and hides the rest, then sets each visible star's size
    /// and x position from row count-1 of the tables. With the default tables count must be 1-5 and
    /// pStars must hold at least count items. For example, count 3 places stars at x -15, 0 and 15
    /// with sizes 18, 20 and 18.
    /// </summary>
    public static void ResizeHeroStar(GameObject[] pStars, int count, int[][] pos = null, int[][] size = null)
    {
        if (pos == null) pos = STAR_POS;
        if (size == null) size = STAR_SIZE;

        int i = 0;
        // This pass covers every star, so stars left over from an earlier, larger count get
        // hidden.
        for (i = 0; i < pStars.Length; ++i) pStars[i].SetActive(i < count);
        for (i = 0; i < count; ++i)
        {
            UISprite sprite = pStars[i].GetComponent<UISprite>();
            // Width and height are set to the same value, so every star stays square. The y
            // position is kept and z is set to 0.
            sprite.SetDimensions(size[count - 1][i], size[count - 1][i]);
            sprite.transform.localPosition = new Vector3(pos[count - 1][i], sprite.transform.localPosition.y, 0);
        }
    }

    /// <summary>
    /// Row n holds the x positions for n+1 stars, spread evenly around 0. The single-star row is an
    /// int[1], whose one element is 0.
    /// </summary>
    private static int[][] STAR_POS = new int[][] { 
        new int[1], 
        new int[]{ -8, 8 },
        new int[]{ -15, 0, 15 },
        new int[]{-21, -7, 7, 21},
        new int[]{-24, -12, 0, 12, 24}
    };
    /// <summary>
    /// Sizes that go with STAR_POS row by row. The middle star is larger in the 3-star and 5-star
    /// rows.
    /// </summary>
    private static int[][] STAR_SIZE = new int[][] { 
        new int[]{ 20 }, 
        new int[]{ 18, 18},
        new int[]{ 18, 20, 18 },
        new int[]{ 15, 15, 15, 15 },
        new int[]{ 15, 18, 20, 18, 15 }
    };
    /// <summary>
    /// Shared scratch buffer reused by the GameObject overload of ResizeHeroStar, so repeated calls
    /// do not allocate. It is only reallocated when a parent has a different child count.
    /// </summary>
    private static GameObject[] Stars = new GameObject[9];
    /// <summary>
    /// Gathers pParent's direct children, in order, into the shared Stars buffer and lays them out
    /// with the default tables. The star objects must be direct children and count must fit the
    /// tables.
    /// </summary>
    public static void ResizeHeroStar(GameObject pParent, int count)
    {
        int i = 0;
        // Resizing to exactly the child count keeps Stars.Length equal to the number of children.
        // ResizeHeroStar loops over Stars.Length, so stale entries from another parent would
        // otherwise be toggled too.
        if (Stars.Length != pParent.transform.childCount) Stars = new GameObject[pParent.transform.childCount];
        foreach (Transform t in pParent.transform) Stars[i++] = t.gameObject;
        ResizeHeroStar(Stars, count);
    }

    /// <summary>
    /// Null-checked wrapper that forwards to the Transform overload.
    /// </summary>
    public static void ResizeHeroStarNew(GameObject pParent, int count)
    {
        if (pParent != null)
        {
            ResizeHeroStarNew(pParent.transform, count);
        }
    }

    /// <summary>
    /// Only toggles visibility: the first count direct children are activated and the rest
    /// deactivated. Positions and sizes are not changed. A count of 0 or less hides them all, and a
    /// count above the child count shows them all.
    /// </summary>
    public static void ResizeHeroStarNew(Transform pParent, int count)
    {
        if (pParent != null)
        {
            int i = 0;
            foreach (Transform t in pParent)
            {
                if (i < count)
                {
                    t.gameObject.SetActive(true);
                }
                else
                {
                    t.gameObject.SetActive(false);
                }
                i++;
            }
        }
    }

    /// <summary>
    /// Unix epoch used by GetLocalTimeStr as the base for millisecond timestamps.
    /// </summary>
    static public DateTime s_BaseTime = new DateTime(1970, 1, 1, 0, 0, 0);

    /// <summary>
    /// Returns the local hour of the estimated current server time. GetCurrentServerTime explains
    /// how that time is worked out; the Minute and Second variants differ only in which field they
    /// return.
    /// </summary>
    public static int GetCurrentServerHour(long time)
    {
        DateTime localTime1 = new DateTime(1970, 1, 1, 0, 0, 0, 0);
        // Adds to the given millisecond epoch timestamp the time elapsed since GameManager's
        // m_CurTime, measured with Time.realtimeSinceStartup in seconds and scaled by 1000. For
        // example, time T with 2.5 s elapsed gives T+2500 ms.
        localTime1 = localTime1.AddMilliseconds(time + (Time.realtimeSinceStartup - GameManager.Instance().m_CurTime) * 1000);
        // The DateTime built from the epoch has Unspecified kind, which ToLocalTime treats as UTC,
        // so the result is shifted into the device's time zone.
        DateTime localTime2 = localTime1.ToLocalTime();

        return localTime2.Hour;
    }

    public static int GetCurrentServerMinute(long time)
    {
        DateTime localTime1 = new DateTime(1970, 1, 1, 0, 0, 0, 0);
        localTime1 = localTime1.AddMilliseconds(time + (Time.realtimeSinceStartup - GameManager.Instance().m_CurTime) * 1000);
        DateTime localTime2 = localTime1.ToLocalTime();

        return localTime2.Minute;
    }

    public static int GetCurrentServerSecond(long time)
    {
        DateTime localTime1 = new DateTime(1970, 1, 1, 0, 0, 0, 0);
        localTime1 = localTime1.AddMilliseconds(time + (Time.realtimeSinceStartup - GameManager.Instance().m_CurTime) * 1000);
        DateTime localTime2 = localTime1.ToLocalTime();

        return localTime2.Second;
    }

    /// <summary>
    /// Full local DateTime for the same estimate that the Hour, Minute and Second helpers take one
    /// field from.
    /// </summary>
    public static DateTime GetCurrentServerTime(long time)
    {
        DateTime localTime1 = new DateTime(1970, 1, 1, 0, 0, 0, 0);
        localTime1 = localTime1.AddMilliseconds(time + (Time.realtimeSinceStartup - GameManager.Instance().m_CurTime) * 1000);
        DateTime localTime2 = localTime1.ToLocalTime();

        return localTime2;
    }

    /// <summary>
    /// Short duration text from a number of seconds, using the coarsest unit that fits. At one day
    /// or more only whole days are shown. From one hour up, hours and any minutes are shown. Below
    /// that, minutes and seconds are shown. For example, 3725 gives 1 hour 2 minutes and 125 gives
    /// 2 minutes 5 seconds.
    /// </summary>
    public static string GetTimeStr(int nTime)
    {
        string sReturn = string.Empty;

        if (nTime >= 86400)
        {
            // Truncating to whole hours before dividing only affects precision; the printed value
            // is nTime/86400, so 90000 shows as 1 day.
            nTime = (nTime / 3600) * 3600;
            sReturn = sReturn + nTime / 86400 + TextIndex.ACTIVITYMANAGEDATA_52_4;

        }
        else if (nTime >= 3600)
        {
            // Drops the seconds, prints hours, then takes the remainder within the hour. Minutes
            // are added only when that remainder is a minute or more.
            nTime = (nTime / 60) * 60;
            sReturn = sReturn + nTime / 3600 + TextIndex.ACTIVITYMANAGEDATA_52_3;
            nTime = nTime % 3600;
            if (nTime / 60 != 0)
                sReturn = sReturn + nTime / 60 + TextIndex.BUILDINFOUI_48_0;

        }
        else
        {
            // The minute part appears only above 60 seconds. The seconds part is added when it is
            // non-zero, or when nothing has been written yet, so an input of 0 still gives "0"
            // seconds.
            if (nTime > 60)
            {
                sReturn = sReturn + nTime / 60 + TextIndex.BUILDINFOUI_48_0;
            }

            nTime = nTime % 60;

            if (nTime != 0 || sReturn == string.Empty)
            {
                sReturn = sReturn + nTime + TextIndex.SKILLDATA_1192_0;
            }

        }
        return sReturn;
    }

    /// <summary>
    /// Formats seconds as "MM:SS" with zero-padding. For example, 125 gives "02:05" and 45 gives
    /// "00:45". Minutes are not capped, so 6000 seconds gives "100:00".
    /// </summary>
    public static string GetTimeStr1(int nTime)
    {
        string sReturn = string.Empty;

        if (nTime > 60)
        {
            int cnMin = nTime / 60;
            nTime = nTime % 60;
            if (cnMin < 10)
            {
                sReturn += "0";
            }
            sReturn += cnMin;
        }
        else
        {
            sReturn += "00";
        }
        sReturn += ":";

        if (nTime < 10)
        {
            sReturn += "0";
        }
        sReturn += nTime;
        return sReturn;
    }

    /// <summary>
    /// Clock text for the server time plus GameManager's m_TimeOffset, counted as milliseconds from
    /// the epoch. No ToLocalTime is applied, so m_TimeOffset must already hold any zone shift.
    /// </summary>
    public static string GetLocalTimeStr()
    {
        long serverTime = GameManager.Instance().GetServerTime();

        return s_BaseTime.AddMilliseconds(serverTime + GameManager.Instance().m_TimeOffset).ToString("HH:mm:ss");
    }

    /// <summary>
    /// Walks up the hierarchy and returns true if this object or any ancestor has activeSelf set to
    /// false. It checks each object's own flag, not activeInHierarchy.
    /// </summary>
    public static bool IsParentDisable(GameObject pObject)
    {
        if (!pObject.activeSelf) return true;
        if (pObject.transform.parent != null) return IsParentDisable(pObject.transform.parent.gameObject);
        return false;
    }

    /// <summary>
    /// Lays out the active direct children in a horizontal row centred on x=0, Offset apart, in
    /// sibling order. y and z are kept, inactive children are not touched, and nothing happens if
    /// no child is active.
    /// </summary>
    public static void AlighItemsByHorizonal(GameObject pParent, int Offset)
    {
        int childCount = 0;
        for (int i = 0; i < pParent.transform.childCount; ++i) if (pParent.transform.GetChild(i).gameObject.activeSelf) childCount++;
        if (childCount == 0) return;
        // Integer division truncates. For 3 children and Offset 100 the start is -100, giving
        // -100, 0 and 100. For 2 children and Offset 101 the start is -50, giving -50 and 51.
        int Base = -(childCount - 1) * Offset / 2;
        for (int i = 0; i < pParent.transform.childCount; ++i)
        {
            GameObject pChild = pParent.transform.GetChild(i).gameObject;
            if (pChild.activeSelf)
            {
                pChild.transform.localPosition = new Vector3(Base, pChild.transform.localPosition.y, pChild.transform.localPosition.z);
                Base += Offset;
            }
        }
    }

    /// <summary>
    /// Cached request for the scene bundle file. It is created on the first call to
    /// LoadAssetsBundleScene and reused by every later call.
    /// </summary>
    public static WWW s_AssetsBundleScene = null;
    /// <summary>
    /// Coroutine that must be run with StartCoroutine. It yields once per frame until the bundle
    /// file has downloaded, then until the named scene has loaded additively, so the current scene
    /// stays.
    /// </summary>
    public static IEnumerator LoadAssetsBundleScene(string name)
    {
        if (s_AssetsBundleScene == null)
        {
            s_AssetsBundleScene = new WWW( "file:///" + Application.dataPath + "/AssetsBundle/Scene.unity3d");
        }

        while (!s_AssetsBundleScene.isDone)
        {
            yield return null;
        }

        // Reading assetBundle loads the bundle, which makes its scenes available to load by name
        // in the next step.
        AssetBundle bundle = s_AssetsBundleScene.assetBundle;
        // name must be the name of a scene inside that bundle. The scene is added next to the
        // scenes already loaded, not in place of them.
        AsyncOperation asy = Application.LoadLevelAdditiveAsync(name);

        while (!asy.isDone)
        {
            yield return null;
        }
    }

    /// <summary>
    /// Same sprite set as GetGlyphSpriteByQualityType, but keyed by the literal values 1-5.
    /// Anything else gives an empty string.
    /// </summary>
    public static string GetGlyphSpByQuality(int InQuality)
    {
        string ResultSprite;

        switch (InQuality)
        {
            case 1:
                {
                    ResultSprite = "GlyphsGray";
                }
                break;
            case 2:
                {
                    ResultSprite = "GlyphsGreen";
                }
                break;
            case 3:
                {
                    ResultSprite = "GlyphsBlue";
                }
                break;
            case 4:
                {
                    ResultSprite = "GlyphsPurple";
                }
                break;
            case 5:
                {
                    ResultSprite = "GlyphsOrange";
                }
                break;
            default:
                {
                    ResultSprite = string.Empty;
                }
                break;
        }

        return ResultSprite;
    }

    /// <summary>
    /// Builds the glyph background sprite name by appending the image id, for example 7 gives
    /// "Glyph7".
    /// </summary>
    public static string GetGlyphBgByImgId(int id)
    {
        return "Glyph" + id;
    }

    /// <summary>
    /// Name color for glyph quality 2-5, built from 0-255 channel values divided by 255. Quality 1
    /// and every other value stay white, and alpha stays 1.
    /// </summary>
    public static Color GetGlyphsNameColor(int quality)
    {
        Color resultColor = Color.white;

        switch (quality)
        {
            case 2:
                {
                    resultColor.r = 41f / 255f;
                    resultColor.g = 246f / 255f;
                    resultColor.b = 55f / 255f;
                }
                break;
            case 3:
                {
                    resultColor.r = 76f / 255f;
                    resultColor.g = 164f / 255f;
                    resultColor.b = 254f / 255f;
                }
                break;
            case 4:
                {
                    resultColor.r = 177f / 255f;
                    resultColor.g = 61f / 255f;
                    resultColor.b = 244f / 255f;
                }
                break;
            case 5:
                {
                    resultColor.r = 235f / 255f;
                    resultColor.g = 161f / 255f;
                    resultColor.b = 43f / 255f;
                }
                break;
        } 

        return resultColor;
    }
    /// <summary>
    /// Icon for where an item comes from. All shop types and JXBX share "Source_1", which is also
    /// the result for None and for any unlisted type.
    /// </summary>
    public static string GetSourceSprite(ESourceType stype)
    {
        switch (stype)
        {
            case ESourceType.Battle:
                {
                    return "Source_2";
                }
            case ESourceType.Shop_Normal:
            case ESourceType.Shop_JJC:
            case ESourceType.Shop_HeiAn:
            case ESourceType.Shop_GongHui:
            case ESourceType.Shop_ZhengBa:
            case ESourceType.Shop_ZhanGe:
            case ESourceType.Shop_Glyph:
            case ESourceType.Shop_YuanHang:
            case ESourceType.JXBX:
                {
                    return "Source_1";
                }
            case ESourceType.Lottery:
            case ESourceType.Sign:
            case ESourceType.FirstPay:
                {
                    return "Source_3";
                }
            case ESourceType.Summon:
                {
                    return "Source_4";
                }
            case ESourceType.None:
                {
                    return "Source_1"; //默认图片
                }
        }

        return "Source_1";
    }

    /// <summary>
    /// Sets Unity's global Time.timeScale. 0 freezes scaled time and 1 restores normal speed; it
    /// affects every script that uses scaled time.
    /// </summary>
    public static void SetTimeScale(float _t)
    {
        Time.timeScale = _t;
    }

    /// <summary>
    /// Fixed XOR mask used by the EnCode/DeCode pairs. Applying it twice returns the original bits,
    /// so each DeCode undoes its EnCode.
    /// </summary>
    public static readonly int _KEY_CODE = 0x34D6;
    public static int EnCodeInt(int _Value)
    {
        return _Value ^ _KEY_CODE;
    }

    public static int DeCodeInt(int _Value)
    {
        return _Value ^ _KEY_CODE;
    }

    /// <summary>
    /// Takes the raw IEEE bits of the float as an int through BitConverter, then XORs them with the
    /// mask. DeCodeFloat reverses both steps, so the round trip returns the exact same float bits,
    /// NaN included.
    /// </summary>
    public static int EnCodeFloat(float _Value)
    {
        byte[] floatBytes = BitConverter.GetBytes(_Value);

        int intValue = BitConverter.ToInt32(floatBytes, 0);

        return intValue ^ _KEY_CODE;
    }

    /// <summary>
    /// XORs the mask off and then reads the same four bytes back as a float. The byte order matches
    /// EnCodeFloat because both calls use the machine's BitConverter order.
    /// </summary>
    public static float DeCodeFloat(int _Value)
    {
        int intValue = _Value ^ _KEY_CODE;

        byte[] intBytes = BitConverter.GetBytes(intValue);

        return BitConverter.ToSingle(intBytes, 0);
    }

    /// <summary>
    /// Shared builder reused by both GetYearDayTime overloads. Each call clears it first and
    /// returns a new string from ToString, so earlier results stay valid.
    /// </summary>
    public static StringBuilder s_sb;

    #endregion

    #region Color

    /// <summary>
    /// NGUI color tag that opens text for a goods_quality tier, without the closing "[-]".
    /// Qualities not listed give an empty string, so the text keeps its default color.
    /// </summary>
    public static string GetQulityColorStr(int _Q)
    {
        string _nameStr = string.Empty;
        switch ((goods_quality)_Q)
        {
            case goods_quality.Normal:
                {
                    _nameStr = "[ffffff]";
                }
                break;
            case goods_quality.NormalPlus:
                {
                    _nameStr = "[167b14]";
                }
                break;
            case goods_quality.NormalPlus2:
                {
                    _nameStr = "[167b14]";
                }
                break;
            case goods_quality.NormalPlus3:
                {
                    _nameStr = "[167b14]";
                }
                break;
            case goods_quality.Excellent:
                {
                    _nameStr = "[1ca3eb]";
                }
                break;
            case goods_quality.ExcellentPlus:
                {
                    _nameStr = "[1ca3eb]";
                }
                break;
            case goods_quality.ExcellentPlus2:
                {
                    _nameStr = "[1ca3eb]";
                }
                break;
            case goods_quality.ExcellentPlus3:
                {
                    _nameStr = "[1ca3eb]";
                }
                break;
            case goods_quality.Epic:
                {
                    _nameStr = "[aa069d]";
                }
                break;
            case goods_quality.EpicPlus:
                {
                    _nameStr = "[aa069d]";
                }
                break;
            case goods_quality.EpicPlus2:
                {
                    _nameStr = "[aa069d]";
                }
                break;
            case goods_quality.EpicPlus3:
                {
                    _nameStr = "[aa069d]";
                }
                break;
            case goods_quality.EpicPlus4:
                {
                    _nameStr = "[aa069d]";
                }
                break;
            case goods_quality.Legend:
                {
                    _nameStr = "[ecc425]";
                }
                break;
            case goods_quality.LegendPlus:
                {
                    _nameStr = "[ecc425]";
                }
                break;
            case goods_quality.LegendPlus2:
                {
                    _nameStr = "[ecc425]";
                }
                break;
            case goods_quality.LegendPlus3:
                {
                    _nameStr = "[ecc425]";
                }
                break;
            case goods_quality.LegendPlus4:
                {
                    _nameStr = "[ecc425]";
                }
                break;
            case goods_quality.LegendPlus5:
                {
                    _nameStr = "[ecc425]";
                }
                break;
            case goods_quality.Common:
                {
                    _nameStr = "[ffffff]";
                }
                break;
        }

        return _nameStr;
    }

    /// <summary>
    /// Localized quality name wrapped in that tier's color tag and "[-]". Qualities not listed give
    /// an empty string, not an uncolored name.
    /// </summary>
    public static string GetQulityColorName(int _Q)
    {
        string _nameStr = string.Empty;
        switch ((goods_quality)_Q)
        {
            case goods_quality.Normal:
                {
                    _nameStr = "[ffffff]" +GetQualityName(_Q) + "[-]";
                }
                break;
            case goods_quality.NormalPlus:
                {
                    _nameStr = "[167b14]" + GetQualityName(_Q) + "[-]";
                }
                break;
            case goods_quality.NormalPlus2:
                {
                    _nameStr = "[167b14]" + GetQualityName(_Q) + "[-]";
                }
                break;
            case goods_quality.NormalPlus3:
                {
                    _nameStr = "[167b14]" + GetQualityName(_Q) + "[-]";
                }
                break;
            case goods_quality.Excellent:
                {
                    _nameStr = "[1ca3eb]" + GetQualityName(_Q) + "[-]";
                }
                break;
            case goods_quality.ExcellentPlus:
                {
                    _nameStr = "[1ca3eb]" + GetQualityName(_Q) + "[-]";
                }
                break;
            case goods_quality.ExcellentPlus2:
                {
                    _nameStr = "[1ca3eb]" + GetQualityName(_Q) + "[-]";
                }
                break;
            case goods_quality.ExcellentPlus3:
                {
                    _nameStr = "[1ca3eb]" + GetQualityName(_Q) + "[-]";
                }
                break;
            case goods_quality.Epic:
                {
                    _nameStr = "[aa069d]" + GetQualityName(_Q) + "[-]";
                }
                break;
            case goods_quality.EpicPlus:
                {
                    _nameStr = "[aa069d]" + GetQualityName(_Q) + "[-]";
                }
                break;
            case goods_quality.EpicPlus2:
                {
                    _nameStr = "[aa069d]" + GetQualityName(_Q) + "[-]";
                }
                break;
            case goods_quality.EpicPlus3:
                {
                    _nameStr = "[aa069d]" + GetQualityName(_Q) + "[-]";
                }
                break;
            case goods_quality.EpicPlus4:
                {
                    _nameStr = "[aa069d]" + GetQualityName(_Q) + "[-]";
                }
                break;
            case goods_quality.Legend:
                {
                    _nameStr = "[ecc425]" + GetQualityName(_Q) + "[-]";
                }
                break;
            case goods_quality.LegendPlus:
                {
                    _nameStr = "[ecc425]" + GetQualityName(_Q) + "[-]";
                }
                break;
            case goods_quality.LegendPlus2:
                {
                    _nameStr = "[ecc425]" + GetQualityName(_Q) + "[-]";
                }
                break;
            case goods_quality.LegendPlus3:
                {
                    _nameStr = "[ecc425]" + GetQualityName(_Q) + "[-]";
                }
                break;
            case goods_quality.LegendPlus4:
                {
                    _nameStr = "[ecc425]" + GetQualityName(_Q) + "[-]";
                }
                break;
            case goods_quality.LegendPlus5:
                {
                    _nameStr = "[ecc425]" + GetQualityName(_Q) + "[-]";
                }
                break;
            case goods_quality.Common:
                {
                    // Common reuses the name of Normal rather than looking up a name for its own
                    // value.
                    _nameStr = "[ffffff]" + GetQualityName((int)goods_quality.Normal) + "[-]";
                }
                break;
        }

        return _nameStr;
    }
    #endregion

    #region Hero Quality
    /// <summary>
    /// Builds the title for a quality upgrade: fixed text around the hero name, followed by the
    /// colored quality name from GetQulityColorName.
    /// </summary>
    public static string GetQualityImproTitle(string name, int _Q)
    {
        string nextStr = TextIndex.HEROQuality_1 + name + TextIndex.HEROQuality_2;
        nextStr = nextStr + GetQulityColorName(_Q);

        return nextStr;
    }

    /// <summary>
    /// Builds the title for a star upgrade, with the star text in a green tag. Star counts other
    /// than 1-7 fall back to the one-star text.
    /// </summary>
    public static string GetStarImproTitle(string name, int startNum)
    {
        string nextStr = TextIndex.HEROQuality_1 + name + TextIndex.HEROStart_1;
        switch (startNum)
        {
            case 1:
                {
                    nextStr = nextStr + "[00dc2f]" + TextIndex.HEROStart1 + "[-]";
                }
                break;
            case 2:
                {
                    nextStr = nextStr + "[00dc2f]" + TextIndex.HEROStart2 + "[-]";
                }
                break;
            case 3:
                {
                    nextStr = nextStr + "[00dc2f]" + TextIndex.HEROStart3 + "[-]";
                }
                break;
            case 4:
                {
                    nextStr = nextStr + "[00dc2f]" + TextIndex.HEROStart4 + "[-]";
                }
                break;
            case 5:
                {
                    nextStr = nextStr + "[00dc2f]" + TextIndex.HEROStart5 + "[-]";
                }
                break;
            case 6:
                {
                    nextStr = nextStr + "[00dc2f]" + TextIndex.HEROStart6 + "[-]";
                }
                break;
            case 7:
                {
                    nextStr = nextStr + "[00dc2f]" + TextIndex.HEROStart7 + "[-]";
                }
                break;
            default:
                {
                    nextStr = nextStr + "[00dc2f]" + TextIndex.HEROStart1 + "[-]";
                }
                break;
        }

        return nextStr;
    }
    #endregion

    /// <summary>
    /// Resource name for ids 3, 4, 5 and 16. Other ids give an empty string.
    /// </summary>
    public static string GetValueName(int id)
    {
        string str = string.Empty;

        switch (id)
        {
            case 3:
                str = TextIndex.BUILDDATA_242_0;
                break;
            case 4:
                str = TextIndex.BUILDDATA_244_0;
                break;
            case 5:
                str = TextIndex.BUILDDATA_246_0;
                break;
            case 16:
                str = TextIndex.STONE;
                break;
            default:
                break;
        }

        return str;
    }

    /// <summary>
    /// 优化获取组件的时候循环调用的性能
    /// </summary>
    /// <typeparam name="T"></typeparam>
    /// <param name="mParent"></param>
    /// <param name="childName"></param>
    /// <returns></returns>
    public static T GetComponentInChildren<T>(Transform mParent, string childName) where T : Component
    {
        // A null parent or an empty name returns null before any lookup is made.
        if (mParent == null || string.IsNullOrEmpty(childName))
        {
            return (T)null;
        }

        // FindChild searches by name or by a slash-separated path relative to mParent, so deeper
        // descendants need a full path. A missing child or a missing component gives null.
        Transform retTransform = mParent.FindChild(childName);
        if (retTransform == null)
        {
            return (T)null;
        }

        T result = retTransform.GetComponent<T>();
        return result;
    }

    /// <summary>
    /// 优化获取组件的时候循环调用的性能
    /// </summary>
    /// <param name="mParent"></param>
    /// <param name="childName"></param>
    /// <returns></returns>
    public static GameObject GetGameObjectInChildren(Transform mParent, string childName)
    {
        // Same lookup as GetComponentInChildren but returns the GameObject. A null or empty input,
        // or no match, returns null.
        if (mParent == null || string.IsNullOrEmpty(childName))
        {
            return null;
        }

        Transform retTransform = mParent.FindChild(childName);
        if (retTransform == null)
        {
            return null;
        }

        return retTransform.gameObject;
    }

    /// <summary>
    /// Replays each tweener in the array. A null array is ignored, and null entries are skipped by
    /// the single overload.
    /// </summary>
    public static void ShowTweenEff(UITweener[] tweens)
    {
        if (tweens == null)
        {
            return;
        }
        for (int i = 0; i < tweens.Length; i++)
        {
            ShowTweenEff(tweens[i]);
        }
    }

    /// <summary>
    /// A null tweener is ignored.
    /// </summary>
    public static void ShowTweenEff(UITweener tweens)
    {
        if (tweens == null)
        {
            return;
        }
        // Resetting first makes the tween play again from its start value instead of staying at
        // its end state from the last run.
        tweens.ResetToBeginning();
        tweens.Play();
    }

    /// <summary>
    /// Red-envelope name for each MassType. Types not listed give an empty string.
    /// </summary>
    public static string GetHongBaoName(int _type)
    {
        if (_type == (int)MassType.Gold)
        {
            return TextIndex.SOCIATY_HONGBAO1;
        }
        if (_type == (int)MassType.Diamond)
        {
            return TextIndex.SOCIATY_HONGBAO2;
        }
        if (_type == (int)MassType.Bag)
        {
            return TextIndex.SOCIATY_HONGBAO3;
        }
        if (_type == (int)MassType.Forest)
        {
            return TextIndex.SOCIATY_HONGBAO4;
        }
        if (_type == (int)MassType.Stone)
        {
            return TextIndex.SOCIATY_HONGBAO5;
        }
        return string.Empty;
    }

    /// <summary>
    /// Icon for the same MassType values as GetHongBaoName, drawn from the Donation_ sprites. Types
    /// not listed give an empty string.
    /// </summary>
    public static string GetHongBaoIcon(int _type)
    {
        if (_type == (int)MassType.Gold)
        {
            return "Donation_Gold";
        }
        if (_type == (int)MassType.Diamond)
        {
            return "Donation_Diamond";
        }
        if (_type == (int)MassType.Bag)
        {
            return "Donation_Box";
        }
        if (_type == (int)MassType.Forest)
        {
            return "Donation_Wood";
        }
        if (_type == (int)MassType.Stone)
        {
            return "Donation_Stone";
        }
        return string.Empty;
    }

    /// <summary>
    /// Donation icon keyed by ResourceType instead of MassType. It shares sprite names with
    /// GetHongBaoIcon, and types not listed give an empty string.
    /// </summary>
    public static string GetDonationIcon(int _type)
    {
        switch (_type)
        {
            case (int)ResourceType.WOOD:
                {
                    return "Donation_Wood";
                }
            case (int)ResourceType.DIAMOND:
                {
                    return "Donation_Diamond";
                }
            case (int)ResourceType.GOLD:
                {
                    return "Donation_Gold";
                }
            case (int)ResourceType.STONE:
                {
                    return "Donation_Stone";
                }
           
        }

        return string.Empty;
    }

    /// <summary>
    /// Localized resource name for the same four ResourceType values as GetDonationIcon. Anything
    /// else gives an empty string.
    /// </summary>
    public static string GetDonationName(int _type)
    {
        switch (_type)
        {
            case (int)ResourceType.WOOD:
                {
                    return TextIndex.SCIENCE_Wood;
                }
            case (int)ResourceType.DIAMOND:
                {
                    return TextIndex.SCIENCE_Diamond;
                }
            case (int)ResourceType.GOLD:
                {
                    return TextIndex.SCIENCE_Gold;
                }
            case (int)ResourceType.STONE:
                {
                    return TextIndex.SCIENCE_Stone;
                }
        }
        return string.Empty;
    }

    /// <summary>
    /// Grade icon per kfs_grade_type. Unknown grades fall back to "ICON_A" rather than to the
    /// lowest grade.
    /// </summary>
    public static string GetScoreIcon(int _Score)
    {
        switch (_Score)
        {
            case (int)kfs_grade_type.kfs_grade_type_B:
                {
                    return "ICON_B";
                }
            case (int)kfs_grade_type.kfs_grade_type_A:
                {
                    return "ICON_A";
                }
            case (int)kfs_grade_type.kfs_grade_type_S:
                {
                    return "ICON_S";
                }
            case (int)kfs_grade_type.kfs_grade_type_SS:
                {
                    return "ICON_SS";
                }
            case (int)kfs_grade_type.kfs_grade_type_SSS:
                {
                    return "ICON_SSS";
                }
        }

        return "ICON_A";
    }

    /// <summary>
    /// Rounds down toward negative infinity, so 99.9 gives 99 and -0.5 gives -1.
    /// </summary>
    public static int GetFightIntValue(float _Fight)
    {
        return Mathf.FloorToInt(_Fight);
    }

    /// <summary>
    /// Formats "HH:00,DD/MM/" followed by the year, with zero-padding. The minutes argument is only
    /// used for the 23:59 case; otherwise the time always shows ":00". For example, Hour 9, Day 7,
    /// Month 3 gives "09:00,07/03/" followed by the year.
    /// </summary>
    public static string GetYearDayTime(int Year,int Month,int Day,int Hour,int Min)
    {
        // 23:59 is shown as "24:00", so an end of day reads as a whole hour.
        if (Hour == 23 && Min == 59)
        {
            Hour = 24;
        }

        // Creates the shared builder on first use.
        if(s_sb == null)
        {
            s_sb = new StringBuilder();
        }
        else
        {
            // Clears the text from the previous call while keeping the allocated buffer.
            s_sb.Remove(0, s_sb.Length);
        }

        if (Hour < 10)
        {
            s_sb.Append("0");
        }
        s_sb.Append(Hour);
        s_sb.Append(":00");

        s_sb.Append(",");

        if (Day < 10)
        {
            s_sb.Append("0");
        } 
        s_sb.Append(Day);
        s_sb.Append("/");
        if (Month < 10)
        {
            s_sb.Append("0");
        }
        s_sb.Append(Month);
        s_sb.Append("/");
        s_sb.Append(Year);

        return s_sb.ToString();
    }

    /// <summary>
    /// 获取Day/Mouth/Year
    /// </summary>
    /// <param name="Year"></param>
    /// <param name="Month"></param>
    /// <param name="Day"></param>
    /// <returns></returns>
    public static string GetYearDayTime(int Year, int Month, int Day)
    {
        // Same shared-builder handling as the five-argument overload, writing only "DD/MM/" and
        // the year.
        if (s_sb == null)
        {
            s_sb = new StringBuilder();
        }
        else
        {
            s_sb.Remove(0, s_sb.Length);
        }
        if (Day < 10)
        {
            s_sb.Append("0");
        }
        s_sb.Append(Day);
        s_sb.Append("/");
        if (Month < 10)
        {
            s_sb.Append("0");
        }
        s_sb.Append(Month);
        s_sb.Append("/");
        s_sb.Append(Year);

        return s_sb.ToString();
    }

    /// <summary>
    /// 获取等级字符串
    /// </summary>
    /// <param name="_level"></param>
    /// <returns></returns>
    public static string GetLevelString(int _level)
    {
        return TextIndex.BUILDFUNCITON_452_0 + " " + _level;
    }

    /// <summary>
    /// 获取等级字符串
    /// </summary>
    /// <param name="_level"></param>
    /// <returns></returns>
    public static string GetLevelString(string _level)
    {
        return TextIndex.BUILDFUNCITON_452_0 + " " + _level;
    }

    /// <summary>
    /// 获取等级字符串（头部带空格）
    /// </summary>
    /// <param name="_level"></param>
    /// <returns></returns>
    public static string GetLevelString2(int _level)
    {
        // Same as GetLevelString(int) with a leading space, for joining onto other text.
        return " " + TextIndex.BUILDFUNCITON_452_0 + " " + _level;
    }

    /// <summary>
    /// 签名生成
    /// </summary>
    /// <param name="_sign"></param>
    /// <returns></returns>
    public static string GetSign(string _sign)
    {
        // Returns the input unchanged; no signing is done here.
        return _sign;
    }

    //获取MD5，返回32位的字符串。
    public static string GetMDString(string _sign)
    {
        // A new MD5 provider is created on every call.
        MD5 md5 = new MD5CryptoServiceProvider();
        string returnvalue = "";
        // Hashes the UTF-8 bytes of the input with a fixed suffix appended, so the same input
        // always gives the same digest.
        byte[] result = md5.ComputeHash(Encoding.UTF8.GetBytes(_sign + "SIGN_SALT_PLACEHOLDER"));
        foreach (byte b in result)
        {
            // Each of the 16 bytes becomes lowercase hex, and values below 16 get a leading "0".
            // This gives exactly two characters per byte, 32 in total.
            string val = System.Convert.ToString(b, 16);
            if (b < 16)
            {
                val = "0" + val;
            }
            returnvalue += val;
        }
        return returnvalue;
    }
}
