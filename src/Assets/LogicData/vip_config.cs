/// <summary> config row filled by DataManager </summary>
public class vip_config
{
    /// <summary>
    /// All fields are plain ints with no defaults set, so any column left unfilled reads as 0.
    /// </summary>
    public int vipLevel;
    public int daySweepTicketNum;
    public int dayBuyPowerNum;
    public int dayGoldhandNum;
    /// <summary>
    /// daySkillPoingNum, arenaCDOver and arenaCdReduceDate differ in spelling and casing; match
    /// each name exactly as it stands when reading or filling a row.
    /// </summary>
    public int daySkillPoingNum;
    public int dayResetBattleNum;
    public int dayArenaChallNum;
    public int addMercenaryNum;
    public int addSkillPointNum;
    public int addGlyphsCritOdds;
    public int addPopulationNum;
    public int arenaCDOver;
    public int randomMonger;
    public int sweep;
    public int vipIcons;
    public int expedition;
    public int dayHireLumberNum;
    public int buyKillNumTimes;
    public int tigerMachineNum;
    public int treeResetTimes;
    public int endlessTrialResetTimes;
    public int skillPointReduceRenewDate;
    public int arenaCdReduceDate;
    public int goldhandMultiNum;
    public int skipBattle;
}
