using UnityEngine;

public class CONSTANT {
	/// <summary>
	/// With three per row, a full team of 6 fills 6 / 3 = 2 rows.
	/// </summary>
	public const int   ACTOR_COUNT = 6;						//队伍数量上限
	public const int   ACTOR_PRE_ROW = 3;					//队伍排数
    /// <summary>
    /// Battle state codes 0 to 3 must stay distinct.
    /// </summary>
    public const int   NOTEND = 0;							//战斗状态 -- 战斗未结束
    public const int   FAIL =   1;							//战斗状态 -- 战斗失败
    public const int   WIN = 2;								//战斗状态 -- 战斗胜利
    public const int   PINGJU = 3;							//战斗状态 -- 战斗平局
    public const float TEN_THOUSAND = 10000.0f;				//万
    /// <summary>
    /// This is the reciprocal of TEN_THOUSAND. For example, 2500 * 0.0001 = 0.25.
    /// </summary>
    public const float ONE_IN_TEN_THOUSAND = 0.0001f;		//万分之一
    public const float MAX_MOVE_BAR = 100.0f;				//能量条
    public const float MAX_ROUND_TIME = 90.0f;				//PVE回合时间90秒
    public const float MAX_PVP_ROUND_TIME = 120.0f;			//PVP回合时间120秒
	public const float HP_ADD_BY_STR = 100f;				//力量关联属性 --生命
	public const float HPReg_ADD_BY_STR = 1f;				//力量关联属性 --生命恢复
	public const float DEF_ADD_BY_AGI = 5f;					//敏捷关联属性 --防御
	public const float HASTE_ADD_BY_AGI = 0.1f;				//敏捷关联属性 --急速
	public const float CIR_ADD_BY_INT = 0.1f;				//智力关联属性 --暴击
	public const float Pen_ADD_BY_INT = 5f;					//智力关联属性 --破甲
	public const float ATK_ADD_BY_PRO = 10f;				//武将等级关联属性 --攻击
	public const float DEFALUT_CIR = 1.5f;					//普通暴击的基础伤害增量
	public const int MAX_QULITY = 18;
}
