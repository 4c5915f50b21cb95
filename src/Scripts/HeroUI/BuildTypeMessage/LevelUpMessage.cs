/*
 * Plain data holders for building cost IDs and per-level building upgrade data; only GetTypeCount
 * holds logic.
 */
using UnityEngine;

public class BuildBase
{
    public short mConsume;
    public short mMainBuildID;
    public short mReduceTime;
	public short mGoodsID;
	/// <summary>
	/// Default IDs used unless a caller assigns other values.
	/// </summary>
	public short mGoldID = 1004;
	public short mHousesID = 1060;
}

public class LevelUpMessage
{
	
	/** 当前级别*/
	public byte level;
	/** 这级提升的属性类型n1*/
    public byte attType1;
	/** 这级提升的属性数值 */
    public int attValue1;
	/** 这级提升的属性类型2*/
    public byte attType2;
	/** 这级提升的属性数值2 */
    public int attValue2;
	/* 所需人物等级*/
	public byte needLevel;

	/** * 产出类型*/
	public byte outputType;
	/** * 每次产出数量*/
	public int outputValueOneTime;
	/** * 产出时间*/
	public int time;
	/** * 产出数量上限*/
	public int outputMax;
	/** * 一次收获可获得*/
	public int outputTips;
	
	public int mainCityLevel;
	
	public int cdTime;
	//加成属性
	public int addHeroAttType1;
	public int addHeroAttType2;
	
	public int addHeroAttValue1;
	public int addHeroAttValue2;

    /// <summary>
    /// 堆信息内容
    /// </summary>
    public BuildTipType tipType;
	
	/** 升级提示描述*/
	public string levelUpInfo;
	/** 当前级别描述*/
	public string curLevelInfo;
	public string info2;
	public int GetTypeCount()
	{
		int count = 0;
		// Counts the attribute slots whose type is one of 3, 4, 5 or 16 and whose value is
		// positive, giving a result from 0 to 2. For example, type 4 with value 10 plus type 16
		// with value 0 gives 1.
		if (attType1 == 3 || attType1 == 4 || attType1 == 5 || attType1 == 16)
			if (attValue1 > 0)
            count++;
		if (attType2 == 3 || attType2 == 4 || attType2 == 5 || attType2 == 16)
			if (attValue2 > 0)
            count++;
		return count;
	}
}
