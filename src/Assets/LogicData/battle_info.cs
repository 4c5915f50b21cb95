/*
 * One battle's config row with no logic; the list and array fields start empty or zero-filled, so
 * they are never null before they are filled.
 */
using System.Collections.Generic;

/// <summary> config row filled by DataManager </summary>
public class battle_info
{
    public int id;
    public string name;
    public int difficulty;
    public int chapterId;
    public int preBattleId1;
    public int preBattleId2;
    public int hideBattle;
    public int order;
    public int group;
    public string resID;
    public int consumePower;
    public int dayChallengeNum;
    public int raidGameMoney;
    public int raidGoldMoney;
    public int raidGoodsId;
    /// <summary>
    /// Starts as an empty list, not null.
    /// </summary>
    public List<int> helperId = new List<int>();
    public int helperLevel;
    public int helperQulity;
    public int helperStar;
    public int helperFail;
    /// <summary>
    /// Fixed at five entries, all zero until they are set.
    /// </summary>
    public int[] showGoodsIds = new int[5];
    public string desc;
    public int scene;
    public string showName;
    public string npcTalk;
    public string Terrain;
    public string Music;
    public int levelLimit;
    public string levelColorPal;
    public bool isGuide;
    public int showIcon;
    public int star;
    public int challengeNum;
    public int resetTime;
    public int boxStatus;
    public bool needRefresh;
    public int extraFightTime;
}
