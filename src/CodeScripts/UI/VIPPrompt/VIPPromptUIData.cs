/*
 * Works out which higher VIP level first improves a given perk and by how much, then asks the main
 * UI to open the VIP prompt. GetVIPData starts from the player's level and the next one,
 * CompareData walks up the levels until the chosen value grows, and GetAddNumData turns the gap
 * into description text. The result is handed over through vipDescInfo and the isGetData flag,
 * which VIPPromptUI.Update reads and clears.
 */
using UnityEngine;

public class VIPPromptUIData
{
	private static VIPPromptUIData _instance;
	
	public string vipDescInfo = string.Empty;
	
	/// <summary>
	/// Cleared only when no higher level improves the perk; it decides whether the prompt is opened
	/// at the end of GetVIPData.
	/// </summary>
	private bool isShow = true;
	
	private int descVipLevel;
	private int descAddNum;
	
	/// <summary>
	/// These hold the perk values at the player's level and at the level being compared. Both are
	/// reset to zero on each request, and types whose case only breaks leave them at zero.
	/// </summary>
	private int value1;
	private int value2;
	
	public bool isGetData = false;
	
	public static VIPPromptUIData Instance()
	{
		if(_instance == null)
		{
			_instance = new VIPPromptUIData();
		}
		return _instance;
	}
	public void GetVIPData(VIPType type)
	{
		isShow = true;
		value1 = 0;
		value2 = 0;
		
		// Only a player below the highest level, counted from the s_vip_config_base length, is
		// compared. At the top level the search is skipped, isShow stays true and vipDescInfo
		// keeps whatever text it held before.
		if(RechargeUIData.Instance().vipLevel < DataManager.s_vip_config_base.Length - 1)
		{
			int currentIndex = RechargeUIData.Instance().vipLevel;
			int nextIndex = currentIndex + 1;
			vip_config currentVip = DataManager.s_vip_config[currentIndex];
			vip_config nextVip = DataManager.s_vip_config[nextIndex];
			
			CompareData(currentVip,nextVip,nextIndex,type);
		}
		
		// Set even when no description was built, so VIPPromptUI's next Update copies vipDescInfo
		// in either case.
		isGetData = true;
		if(isShow)
		{
			MainUIData.Instance().EnterVIPPromptUI();
		}
	}
	
	/// <summary>
	/// config1 stays at the player's level, while config2 and nextIndex move up one level per
	/// recursive call. Example: with daySweepTicketNum 5, 5 and 8 at levels 2, 3 and 4, a level-2
	/// player's call for level 3 finds no gain and recurses, and the call for level 4 sets
	/// descVipLevel to 4.
	/// </summary>
	private void CompareData(vip_config config1,vip_config config2,int nextIndex,VIPType type)
	{
		switch(type)
		{
		case VIPType.daySweepTicketNum:
			value1 = config1.daySweepTicketNum;
			value2 = config2.daySweepTicketNum;
			break;
		case VIPType.dayBuyPowerNum:
			value1 = config1.dayBuyPowerNum;
			value2 = config2.dayBuyPowerNum;
			break;
		case VIPType.dayGoldhandNum:
			value1 = config1.dayGoldhandNum;
			value2 = config2.dayGoldhandNum;
			break;
		case VIPType.daySkillPointNum:
			value1 = config1.daySkillPoingNum;
			value2 = config2.daySkillPoingNum;
			break;
		case VIPType.dayResetBattleNum:
			value1 = config1.dayResetBattleNum;
			value2 = config2.dayResetBattleNum;
			break;
		case VIPType.dayArenaChallNum:
			value1 = config1.dayArenaChallNum;
			value2 = config2.dayArenaChallNum;
			break;
		case VIPType.addMercenaryNum:
			value1 = config1.addMercenaryNum;
			value2 = config2.addMercenaryNum;
			break;
		case VIPType.addSkillPointNum:
			break;
		case VIPType.addGlyphsCritOdds:
			break;
		case VIPType.addPopulationNum:
			break;
		case VIPType.arenaCDOver:
			value1 = config1.arenaCDOver;
			value2 = config2.arenaCDOver;
			break;
		case VIPType.randomMonger:
			break;
		case VIPType.battleRaidsMixTimes:
			value1 = config1.sweep;
			value2 = config2.sweep;
			break;
		case VIPType.vipIcons:
			value1 = config1.vipIcons;
			value2 = config2.vipIcons;
			break;
		case VIPType.expedition:
			value1 = config1.expedition;
			value2 = config2.expedition;
			break;
		case VIPType.dayHireLumberNum:
			value1 = config1.dayHireLumberNum;
			value2 = config2.dayHireLumberNum;
			break;
		case VIPType.buyKillNumTimes:
			value1 = config1.buyKillNumTimes;
			value2 = config2.buyKillNumTimes;
			break;
		case VIPType.tigerMachineNum:
			value1 = config1.tigerMachineNum;
			value2 = config2.tigerMachineNum;
			break;
		case VIPType.treeResetTimes:
			value1 = config1.treeResetTimes;
			value2 = config2.treeResetTimes;
			break;
		case VIPType.endlessTrialResetTimes:
			value1 = config1.endlessTrialResetTimes;
			value2 = config2.endlessTrialResetTimes;
			break;
		case VIPType.skillPointReduceRenewSec:
			break;
		case VIPType.arenaCdReduceSec:
			break;
		case VIPType.sociaty:
			// For this type the compared values do not depend on config2: the player's level is
			// set against SociatyDataManager's mVipLevel, so every recursive call sees the same
			// gap.
			value1 = RechargeUIData.Instance().vipLevel;
			value2 = SociatyDataManager.Instance().mVipLevel;
			break;
		}
		
		// A gain of zero or less does not trigger a prompt. For the types whose case only breaks,
		// both values stay zero, so the search always runs to the top level and ends with the pop
		// message.
		if(value2 - value1 > 0)
		{
			descVipLevel = nextIndex;
			GetAddNumData(config1,config2,type);
		}
		else
		{
			nextIndex += 1;
			if(nextIndex <= DataManager.s_vip_config_base.Length-1)
			{
				config2 = DataManager.s_vip_config[nextIndex];
				CompareData(config1,config2,nextIndex,type);
			}
			else
			{
				// No level up to the highest offers more, so the prompt is suppressed and a pop
				// message is shown instead.
				isShow = false;
				PopMsgData.Instance().ShowPopMsg(TextIndex.SLOTMACHING_88_0);
			}
		}
	}
	
	/// <summary>
	/// Builds vipDescInfo by joining TextIndex pieces around descVipLevel and, for counted perks,
	/// the gain descAddNum. Example: a value rising from 5 to 8 gives descAddNum 3, which is placed
	/// between the two pieces.
	/// </summary>
	private void GetAddNumData(vip_config config1,vip_config config2,VIPType type)
	{
		switch(type)
		{
		case VIPType.daySweepTicketNum:
			descAddNum = config2.daySweepTicketNum-config1.daySweepTicketNum;
			vipDescInfo = TextIndex.VIPPROMPYUIDATA_85_0 + descVipLevel + TextIndex.VIPPROMPYUIDATA_86_0 + descAddNum + TextIndex.VIPPROMPYUIDATA_86_1;
			break;
		case VIPType.dayBuyPowerNum:
			descAddNum = config2.dayBuyPowerNum-config1.dayBuyPowerNum;
			vipDescInfo = TextIndex.VIPPROMPYUIDATA_85_0 + descVipLevel + TextIndex.VIPPROMPYUIDATA_95_0 + descAddNum + TextIndex.VIPPROMPYUIDATA_95_1;
			break;
		case VIPType.dayGoldhandNum:
			descAddNum = config2.dayGoldhandNum-config1.dayGoldhandNum;
			vipDescInfo = TextIndex.VIPPROMPYUIDATA_85_0 + descVipLevel + TextIndex.VIPPROMPYUIDATA_100_0 + descAddNum + TextIndex.VIPPROMPYUIDATA_95_1;
			break;
		case VIPType.daySkillPointNum:
			descAddNum = config2.daySkillPoingNum-config1.daySkillPoingNum;
			vipDescInfo = TextIndex.VIPPROMPYUIDATA_85_0 + descVipLevel + TextIndex.VIPPROMPYUIDATA_95_0 + descAddNum + TextIndex.VIPPROMPYUIDATA_95_1;
			break;
		case VIPType.dayResetBattleNum:
			descAddNum = config2.dayResetBattleNum-config1.dayResetBattleNum;
			vipDescInfo = TextIndex.VIPPROMPYUIDATA_85_0 + descVipLevel + TextIndex.VIPPROMPYUIDATA_105_0 + descAddNum + TextIndex.VIPPROMPYUIDATA_95_1;
			break;
		case VIPType.dayArenaChallNum:
			descAddNum = config2.dayArenaChallNum-config1.dayArenaChallNum;
			vipDescInfo = TextIndex.VIPPROMPYUIDATA_85_0 + descVipLevel + TextIndex.VIPPROMPYUIDATA_95_0 + descAddNum + TextIndex.VIPPROMPYUIDATA_95_1;
			break;
		case VIPType.addMercenaryNum:
			descAddNum = config2.addMercenaryNum-config1.addMercenaryNum;
			vipDescInfo = TextIndex.VIPPROMPYUIDATA_85_0 + descVipLevel + TextIndex.VIPPROMPYUIDATA_110_0 + descAddNum + TextIndex.VIPPROMPYUIDATA_110_1;
			break;
		case VIPType.addSkillPointNum:
			break;
		case VIPType.addGlyphsCritOdds:
			break;
		case VIPType.addPopulationNum:
			break;
		case VIPType.arenaCDOver:
			descAddNum = config2.arenaCDOver-config1.arenaCDOver;
			vipDescInfo = TextIndex.VIPPROMPYUIDATA_85_0 + descVipLevel + TextIndex.VIPPROMPYUIDATA_115_0;
			break;
		case VIPType.randomMonger:
			break;
		case VIPType.battleRaidsMixTimes:
			descAddNum = config2.sweep-config1.sweep;
			vipDescInfo = TextIndex.VIPPROMPYUIDATA_85_0 + descVipLevel + TextIndex.VIPPROMPYUIDATA_115_0;
			break;
		case VIPType.vipIcons:
			descAddNum = config2.vipIcons-config1.vipIcons;
			vipDescInfo = TextIndex.VIPPROMPYUIDATA_85_0 + descVipLevel + TextIndex.VIPPROMPYUIDATA_115_1;
			break;
		case VIPType.expedition:
			descAddNum = config2.expedition-config1.expedition;
			vipDescInfo = TextIndex.VIPPROMPYUIDATA_85_0 + descVipLevel + TextIndex.VIPPROMPYUIDATA_105_0 + descAddNum + TextIndex.VIPPROMPYUIDATA_95_1;
			break;
		case VIPType.dayHireLumberNum:
			descAddNum = config2.dayHireLumberNum-config1.dayHireLumberNum;
			vipDescInfo = TextIndex.VIPPROMPYUIDATA_85_0 + descVipLevel + TextIndex.VIPPROMPYUIDATA_120_0 + descAddNum + TextIndex.VIPPROMPYUIDATA_95_1;
			break;
		case VIPType.buyKillNumTimes:
			descAddNum = config2.buyKillNumTimes-config1.buyKillNumTimes;
			vipDescInfo = TextIndex.VIPPROMPYUIDATA_85_0 + descVipLevel + TextIndex.VIPPROMPYUIDATA_95_0 + descAddNum + TextIndex.VIPPROMPYUIDATA_95_1;
			break;
		case VIPType.tigerMachineNum:
			descAddNum = config2.tigerMachineNum-config1.tigerMachineNum;
			vipDescInfo = TextIndex.VIPPROMPYUIDATA_85_0 + descVipLevel + TextIndex.VIPPROMPYUIDATA_125_0 + descAddNum + TextIndex.VIPPROMPYUIDATA_95_1;
			break;
		case VIPType.treeResetTimes:
			descAddNum = config2.treeResetTimes-config1.treeResetTimes;
			vipDescInfo = TextIndex.VIPPROMPYUIDATA_85_0 + descVipLevel + TextIndex.VIPPROMPYUIDATA_105_0 + descAddNum + TextIndex.VIPPROMPYUIDATA_95_1;
			break;
		case VIPType.endlessTrialResetTimes:
			descAddNum = config2.endlessTrialResetTimes-config1.endlessTrialResetTimes;
			vipDescInfo = TextIndex.VIPPROMPYUIDATA_85_0 + descVipLevel + TextIndex.VIPPROMPYUIDATA_105_0 + descAddNum + TextIndex.VIPPROMPYUIDATA_95_1;
			break;
		case VIPType.skillPointReduceRenewSec:
			break;
		case VIPType.arenaCdReduceSec:
			break;
		case VIPType.sociaty:
			// The level shown here is mVipLevel, not descVipLevel; for this type descVipLevel is
			// always the player's level plus one.
			vipDescInfo = TextIndex.VIPPROMPYUIDATA_85_0 + SociatyDataManager.Instance().mVipLevel + TextIndex.VIPPROMPYUIDATA_115_0;
			break;
		}
	}
}
