/*
 * Holds the player's role state in one static instance and applies server attribute updates to it.
 * Most numeric resources sit behind properties that store each value through UtilTools.EnCodeInt
 * and decode it with DeCodeInt on every read. RefreshInfo walks a list of type/value items and
 * writes the matching property on s_heroData. For each value that changes, it raises flags on UI
 * data objects, plays gain sounds and refreshes build hints. For level, it also loads the level
 * table row and notifies the platform layer. At the end it asks the build panel, if one exists, to
 * update.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class HeroData
{
    /// <summary>
    /// The shared role state. RefreshInfo writes to this object, not to the instance it is called
    /// on.
    /// </summary>
    public static HeroData s_heroData = new HeroData();
    public static readonly int SPEED_QUAN_LVLIMIT = 10;
    public static readonly int DIAN_JIN_SHOW_LVLIMIT = 12;
    public static readonly int FAMU_SHOW_LVLIMIT = 17;
    public static readonly int RI_CHANG_TASK_LVLIMIT = 11;
    public static readonly int SKILL_OPEN_LVLIMIT = 5;
    public enum Quality { GREEN = 1 }
    public int m_RoleID;
    public int m_SociatyStep;
    public int m_MoBaiMaxCount;
    public int m_MoBaiCurCount;
    public string m_RoleName;
    public int m_modifyNameCost;
    public int m_curExp;
    public int m_MaxExp;
	public int m_MaxLevel;
    /// <summary>
    /// Set to true whenever RefreshInfo applies a level change; nothing in this class sets it back.
    /// </summary>
    public static bool IsUpdateExp = false;
    /// <summary>
    /// The row of DataManager.s_role_levelup for the current level, replaced each time case 8
    /// applies a level.
    /// </summary>
    public role_levelup m_RoleLevelUp;
    public string m_SociatyID;
    /// <summary>
    /// Like every encoded property below, the getter decodes the private backing field on each
    /// read. Compare and assign through the property; the field ending in 2 does not hold the plain
    /// number.
    /// </summary>
    public int m_EquipStar
    {
        get
        {
            return UtilTools.DeCodeInt(this.m_EquipStar2);
        }
        set
        {
            this.m_EquipStar2 = UtilTools.EnCodeInt(value);
        }
    }
    /// <summary>
    /// Besides storing the encoded level, every set raises MainUIData flag 1 &lt;&lt; 21 with
    /// argument 1, including the set made inside RefreshInfo.
    /// </summary>
    public int m_Level
    {
        get
        {
            return UtilTools.DeCodeInt(this.m_Level2);
        }
        set
        {
            this.m_Level2 = UtilTools.EnCodeInt(value);
            MainUIData.Instance().SetFlag(1 << 21, 1);
        }
    }
    public int m_Wood
    {
        get
        {
            return UtilTools.DeCodeInt(this.m_Wood2);
        }
        set
        {
            this.m_Wood2 = UtilTools.EnCodeInt(value);
        }
    }
    public int m_Gold
    {
        get
        {
            return UtilTools.DeCodeInt(this.m_Gold2);
        }
        set
        {
            this.m_Gold2 = UtilTools.EnCodeInt(value);
        }
    }
    public int m_Diamond
    {
        get
        {
            return UtilTools.DeCodeInt(this.m_Diamond2);
        }
        set
        {
            this.m_Diamond2 = UtilTools.EnCodeInt(value);
        }
    }
    public int m_Power
    {
        get
        {
            return UtilTools.DeCodeInt(this.m_Power2);
        }
        set
        {
            this.m_Power2 = UtilTools.EnCodeInt(value);
        }
    }
    public int m_Conquer
    {
        get
        {
            return UtilTools.DeCodeInt(this.m_Conquer2);
        }
        set
        {
            this.m_Conquer2 = UtilTools.EnCodeInt(value);
        }
    }
    public int m_Discovery
    {
        get
        {
            return UtilTools.DeCodeInt(this.m_Discovery2);
        }
        set
        {
            this.m_Discovery2 = UtilTools.EnCodeInt(value);
        }
    }
    public int m_Dkp
    {
        get
        {
            return UtilTools.DeCodeInt(this.m_Dkp2);
        }
        set
        {
            this.m_Dkp2 = UtilTools.EnCodeInt(value);
        }
    }
    public int m_RongYu
    {
        get
        {
            return UtilTools.DeCodeInt(this.m_RongYu2);
        }
        set
        {
            this.m_RongYu2 = UtilTools.EnCodeInt(value);
        }
    }
    public int m_GongXun
    {
        get
        {
            return UtilTools.DeCodeInt(this.m_GongXun2);
        }
        set
        {
            this.m_GongXun2 = UtilTools.EnCodeInt(value);
        }
    }
    public int m_ZhuanPanJiFen
    {
        get
        {
            return UtilTools.DeCodeInt(this.m_ZhuanPanJiFen2);
        }
        set
        {
            this.m_ZhuanPanJiFen2 = UtilTools.EnCodeInt(value);
        }
    }
    public int m_JiSha
    {
        get
        {
            return UtilTools.DeCodeInt(this.m_JiSha2);
        }
        set
        {
            this.m_JiSha2 = UtilTools.EnCodeInt(value);
        }
    }
    public int m_PowerMax
    {
        get
        {
            return UtilTools.DeCodeInt(this.m_PowerMax2);
        }
        set
        {
            this.m_PowerMax2 = UtilTools.EnCodeInt(value);
        }
    }
    public int m_Stone
    {
        get
        {
            return UtilTools.DeCodeInt(this.m_Stone2);
        }
        set
        {
            this.m_Stone2 = UtilTools.EnCodeInt(value);
        }
    }
    public int m_Science
    {
        get
        {
            return UtilTools.DeCodeInt(this.m_Science2);
        }
        set
        {
            this.m_Science2 = UtilTools.EnCodeInt(value);
        }
    }
    public int m_rlValue
    {
        get
        {
            return UtilTools.DeCodeInt(this.m_rlValue2);
        }
        set
        {
            this.m_rlValue2 = UtilTools.EnCodeInt(value);
        }
    }
    public int m_TrialValue
    {
        get
        {
            return UtilTools.DeCodeInt(this.m_TrialValue2);
        }
        set
        {
            this.m_TrialValue2 = UtilTools.EnCodeInt(value);
        }
    }
    /// <summary>
    /// Backing fields start as the encoded form of their starting value, so the getters read 0
    /// before any update arrives. Power max, stone and science read 60 instead.
    /// </summary>
    private int m_Level2 = UtilTools.EnCodeInt(0);
    private int m_Wood2 = UtilTools.EnCodeInt(0);
    private int m_Gold2 = UtilTools.EnCodeInt(0);
    private int m_Diamond2 = UtilTools.EnCodeInt(0);
    private int m_Power2 = UtilTools.EnCodeInt(0);
    private int m_Conquer2 = UtilTools.EnCodeInt(0);
    private int m_Discovery2 = UtilTools.EnCodeInt(0);
    private int m_Dkp2 = UtilTools.EnCodeInt(0);
    private int m_RongYu2 = UtilTools.EnCodeInt(0);
    private int m_GongXun2 = UtilTools.EnCodeInt(0);
    private int m_ZhuanPanJiFen2 = UtilTools.EnCodeInt(0);
    private int m_JiSha2 = UtilTools.EnCodeInt(0);
    private int m_EquipStar2 = UtilTools.EnCodeInt(0);
    private int m_PowerMax2 = UtilTools.EnCodeInt(60);
    private int m_Stone2 = UtilTools.EnCodeInt(60);
    private int m_Science2 = UtilTools.EnCodeInt(60);
    private int m_rlValue2 = UtilTools.EnCodeInt(0);
    private int m_TrialValue2 = UtilTools.EnCodeInt(0);
    /// <summary>
    /// Applies the items in list order; attribute types not handled by the switch are ignored. Most
    /// cases act only when the current value differs from the new one, and force makes them act
    /// anyway. Force also changes which side effects run: it skips the build hint refresh and the
    /// level-up window, and it picks the levelup platform tag instead of upgrade.
    /// </summary>
    public void RefreshInfo(List<common.AttriTypeValueItem> _role_attris, bool force = false)
    {
        for (int i = 0; i < _role_attris.Count; i++)
        {
            common.AttriTypeValueItem item = _role_attris[i];
            int attriType = item.attriType;
            switch (attriType)
            {
                case 2:
					// Experience is a plain field, not encoded, so it is compared and assigned
					// directly.
					if (s_heroData.m_curExp != item.attriValue || force == true)
                    {
                        MainUIData.Instance().SetFlag(1 << 10, 0);
						s_heroData.m_curExp = item.attriValue;
                    }
                    break;
                case 40:
                    if (s_heroData.m_MaxExp != item.attriValue || force == true)
                    {
                        MainUIData.Instance().SetFlag(1 << 10, 0);
                        s_heroData.m_MaxExp = item.attriValue;
                    }
                    break;
                case 3:
                    if (s_heroData.m_Wood != item.attriValue || force == true)
                    {
                        // The old amount is saved before the assignment so the gain check can
                        // compare. The sound plays only when the amount rose and the old amount
                        // was not 0. A first fill from 0 to 500 is silent, while 500 to 700 gives
                        // a rise of 200 and plays GainWoods.
                        MainUI.srcWood = s_heroData.m_Wood;
                        MainUIData.Instance().SetFlag(1 << 12, 0);
                        s_heroData.m_Wood = item.attriValue;
                        int newWood = s_heroData.m_Wood;
						if (newWood - MainUI.srcWood > 0 && MainUI.srcWood != 0)
                        {
                            AudioManager.Instance().PlayNormalAudio("GainWoods");
                        }
                        // Runs only on normal updates. The build hint is shown when some building
                        // can be built and removed otherwise.
                        if (!force)
                        {
                            if (BuildDataManager.Instance().HaveBuildCanBuild())
                            {
                                HintManager.Instance().RefreshHintPoint(HintManager.Hint_Build_ID);
                            }
                            else
                            {
                                HintManager.Instance().RefreshHintRemovePoint(HintManager.Hint_Build_ID);
                            }
                        }
                    }
                    break;
                case 4:
                    if (HeroData.s_heroData.m_Diamond != item.attriValue || force == true)
                    {
                        // Same old/new comparison as wood, with its own saved amount on MainUI and
                        // its own sound.
                        MainUI.srcDiamond = HeroData.s_heroData.m_Diamond;
                        MainUIData.Instance().SetFlag(1 << 14, 0);
                        HeroData.s_heroData.m_Diamond = item.attriValue;
                        int newDiamond = HeroData.s_heroData.m_Diamond;
                        if (newDiamond - MainUI.srcDiamond > 0 && MainUI.srcDiamond != 0)
                        {
                            AudioManager.Instance().PlayNormalAudio("zuanshishouji");//玩家获得钻石
                        }
                    }
                    break;
                case 8:
                    if (s_heroData.m_Level != item.attriValue || force == true)
                    {
                        // Level drives the most follow-up work of any case: UI flags, the level
                        // table row and max power, the level-up window and the platform message.
                        IsUpdateExp = true;
                        MainUIData.Instance().SetFlag(1 << 10, 0);
                        MainUIData.Instance().SetFlag(1 << 11, 0);
                        s_heroData.m_Level = item.attriValue;
                        TaskNewUIData.m_TaskImprovLeveOpen = false;
                        TaskNewUIData.m_LevelImprovLeveOpen = false;
                        // Indexed by the new level, so the table needs an entry for every level
                        // the server can send. The row's maxPower then replaces PowerMax.
                        s_heroData.m_RoleLevelUp = (role_levelup)DataManager.s_role_levelup[s_heroData.m_Level];
                        s_heroData.m_PowerMax = s_heroData.m_RoleLevelUp.maxPower;
                        // The window appears only when the level rises above
                        // ProtoDataManager.HeroDataLevelBackUp, and never on a forced refresh.
                        if (s_heroData.m_Level > ProtoDataManager.HeroDataLevelBackUp && !force)
                        {
                            // Outside battle the window opens at once. Inside battle
                            // m_LevelImprovLeveOpen is set to true instead, marking the window as
                            // still to be shown.
                            if (!LevelUIData.battleStateIsEnter)
                            {
                                TaskNewUIData.m_TaskImprovLeveOpen = false;
                                TaskNewUIData.m_LevelImprovLeveOpen = false;
                                UIManager.Instance().ShowImprovLevelUI();
                            }
                            else
                            {
                                TaskNewUIData.m_LevelImprovLeveOpen = true;
                            }
                        }
                        if (!force)
                        {
                            if (BuildDataManager.Instance().HaveBuildCanBuild())
                            {
                                HintManager.Instance().RefreshHintPoint(HintManager.Hint_Build_ID);
                            }
                            else
                            {
                                HintManager.Instance().RefreshHintRemovePoint(HintManager.Hint_Build_ID);
                            }
                            // Equipment red points are rechecked only on normal level updates,
                            // together with the build hint.
                            HeroUIData.Instance().CheckEQuipRedPoint();
                        }
						// Both branches send the same five strings: a tag, the level and role ID
						// as text, the role name, and an empty last entry. Only the tag differs:
						// upgrade for normal updates, levelup for forced ones. Nothing is sent
						// when no platform object is set.
						if(!force)
						{
							string[] upgradeArray= 
							{
								PlatFormManager.upgrade,
								string.Empty + s_heroData.m_Level,
								string.Empty + s_heroData.m_RoleID,
								s_heroData.m_RoleName,
								string.Empty
							};
							if(PlatFormManager.s_MyPlatForm != null)
							{
								PlatFormManager.s_MyPlatForm.SendPlatFormMsg(upgradeArray);
							}
						}
						else
						{
							string[] upgradeArray= 
							{
								PlatFormManager.levelup,
								string.Empty + s_heroData.m_Level,
								string.Empty + s_heroData.m_RoleID,
								s_heroData.m_RoleName,
								string.Empty
							};
							if(PlatFormManager.s_MyPlatForm != null)
							{
								PlatFormManager.s_MyPlatForm.SendPlatFormMsg(upgradeArray);
							}
						}
                    }
                    break;
                case 5:
                    if (HeroData.s_heroData.m_Gold != item.attriValue || force == true)
                    {
                        // Gold saves its old amount in MainUI.s_srcGold and uses the same
                        // rise-and-not-from-zero rule for its sound.
                        MainUI.s_srcGold = HeroData.s_heroData.m_Gold;
                        MainUIData.Instance().SetFlag(1 << 13, 0);
                        HeroData.s_heroData.m_Gold = item.attriValue;
                        int newGold = s_heroData.m_Gold;
                        if (newGold - MainUI.s_srcGold > 0 && MainUI.s_srcGold != 0)
                        {
                            AudioManager.Instance().PlayNormalAudio("GainMoney");
                        }
                        if (!force)
                        {
                            if (BuildDataManager.Instance().HaveBuildCanBuild())
                            {
                                HintManager.Instance().RefreshHintPoint(HintManager.Hint_Build_ID);
                            }
                            else
                            {
                                HintManager.Instance().RefreshHintRemovePoint(HintManager.Hint_Build_ID);
                            }
                        }
                    }
                    break;
                case 16:
                    if (s_heroData.m_Stone != item.attriValue || force == true)
                    {
                        // Taken from the item before the assignment, so it holds the new stone
                        // amount for the gain check below.
                        int newStone = Convert.ToInt32(item.attriValue);
                        MainUI.srcStone = s_heroData.m_Stone;
                        // Unlike the other resource cases, this flag call passes 1. The gain sound
                        // is the same one wood uses.
                        MainUIData.Instance().SetFlag(1 << 3, 1);
						s_heroData.m_Stone = item.attriValue;
                        if (newStone - MainUI.srcStone > 0 && MainUI.srcStone != 0)
                        {
                            AudioManager.Instance().PlayNormalAudio("GainWoods");
                        }
                        if (!force)
                        {
                            if (BuildDataManager.Instance().HaveBuildCanBuild())
                            {
                                HintManager.Instance().RefreshHintPoint(HintManager.Hint_Build_ID);
                            }
                            else
                            {
                                HintManager.Instance().RefreshHintRemovePoint(HintManager.Hint_Build_ID);
                            }
                        }
                    }
                    break;
                case 23:
                    if (s_heroData.m_Power != item.attriValue || force == true)
                    {
                        MainUI.srcPower = s_heroData.m_Power;
                        MainUIData.Instance().SetFlag(1 << 15, 0);
                        s_heroData.m_Power = item.attriValue;
                        // Records the time of this power change on MainUIData, in real seconds
                        // since startup.
                        MainUIData.Instance().recoverTime = Time.realtimeSinceStartup;
                    }
                    break;
                // Cases 9 and 10 assign without any change check, so force makes no difference to
                // them.
                case 9:
                    HeroNewSkillUIData.Instance().m_SkillCount = item.attriValue;
                    break;
                case 10:
					HeroData.s_heroData.m_Science = item.attriValue;
                    break;
                case 24:
                    if (s_heroData.m_Conquer != item.attriValue || force == true)
                    {
						HeroData.s_heroData.m_Conquer = item.attriValue;
                    }
                    break;
                case 25:
                    if (s_heroData.m_Discovery != item.attriValue || force == true)
                    {
						HeroData.s_heroData.m_Discovery = item.attriValue;
                        // Only discovery and trial value, among these simpler counters, also raise
                        // a flag on another UI's data when they change.
                        TbcUIData.Instance().SetFlag(1 << 9, 0);
                    }
                    break;
                case 26:
                    if (s_heroData.m_rlValue != item.attriValue || force == true) 
                    {
                        s_heroData.m_rlValue = item.attriValue;
                    }
                    break;
                case 11:
                    if (s_heroData.m_TrialValue != item.attriValue || force == true) 
                    {
                        s_heroData.m_TrialValue = item.attriValue;
                        InfiniteTrailUIdata.Instance().SetFlag(1 << 7, 0);
                    }
                    break;
                case 12:
                    if (s_heroData.m_EquipStar != item.attriValue || force == true)
                    {
						s_heroData.m_EquipStar = item.attriValue;
                    }
                    break;
                case 27:
                    if (s_heroData.m_Dkp != item.attriValue || force == true)
                    {
                        s_heroData.m_Dkp = item.attriValue;
                    }
                    break;
                case 18:
                    if (s_heroData.m_ZhuanPanJiFen != item.attriValue || force == true)
                    {
                        s_heroData.m_ZhuanPanJiFen = item.attriValue;
                    }
                    break;
                case 28:
                    if (s_heroData.m_RongYu != item.attriValue || force == true)
                    {
                        s_heroData.m_RongYu = item.attriValue;
                        // The PvP flag is raised only when that UI root exists and is active in
                        // the hierarchy; otherwise the value is stored with no other effect.
                        if (PvpUIData.Instance().m_PvpUIRoot != null && PvpUIData.Instance().m_PvpUIRoot.activeInHierarchy)
                        {
                            PvpUIData.Instance().SetFlag(1 << 7,0);
                        }   
                    }
                    break;
                case 29:
                    if (s_heroData.m_GongXun != item.attriValue || force == true)
                    {
                        s_heroData.m_GongXun = item.attriValue;
                    }
                    break;
                case 30:
                    if (s_heroData.m_JiSha != item.attriValue || force == true)
                    {
                        s_heroData.m_JiSha = item.attriValue;
                    }
                    break;
            }
        }
        // Runs once after the whole list, even when the list was empty or nothing changed.
        if (BuildFunctionPanel._instance != null)
        {
            BuildFunctionPanel._instance.UpdateFuncion();
        }
    }
}
