/*
 * Keeps the time-limited lottery's state in one lazily created shared instance and builds parts of
 * its UI. Callbacks hand it a new GameObject, which it parents under a TimeLimitLottery object and
 * gives a behaviour. A rank row gets a TimeLimitLotteryScoll filled from rankList, and an actor
 * gets a started HeroUIActiveOnly.
 */
using UnityEngine;
using System.Collections.Generic;
using operate_active;
using drawcard;

public class LimitLotteryData
{
	public NList<DrawCardItem> itemList = new NList<DrawCardItem>();
	public NList<OperateAwardItem> scoreRewardList = new NList<OperateAwardItem>();
	/// <summary>
	/// Read by TimeLimitLotteryScoll.SetRank, which shows entry 0, so it must hold at least one
	/// entry before a rank row is built.
	/// </summary>
	public List<LimitDrawPointRank> rankList = new List<LimitDrawPointRank>();
	private static LimitLotteryData m_Instance = null;
	public int activeId;
	public int ID;				// 限时抽卡有两套,经常互相切换,用此ID标识当前的活动
	public int lootID;			// 用此ID标识当前的奖池
	public int m_type;			// 此类型区分当前界面是活动界面还是排行榜界面
	public int m_rankIndex;		// 可视排行赛的名次

    public static LimitLotteryData Instance()
    {
        if (m_Instance == null)
        {
            m_Instance = new LimitLotteryData();
        }
        return m_Instance;
    }

    public void NotifyInitRankListUI(GameObject obj)
    {
        obj.transform.parent = TimeLimitLottery.m_RankTable.transform; ;
        UtilTools.InitGameObject(obj);

        //绑定脚本
        TimeLimitLotteryScoll ss = obj.AddComponent<TimeLimitLotteryScoll>();
        ss.gameObject.SetActive(true);

        //初始化UI
        ss.Init();
        ss.SetRank(m_rankIndex);
    }

    public void NotifyInitTimeLimitActor(GameObject obj)
    {
        obj.transform.parent = TimeLimitLottery.m_actor.transform;
        UtilTools.InitGameObject(obj);
        UtilTools.SetLayer(obj, TimeLimitLottery.m_actor.layer);

        // Reuses a HeroUIActiveOnly already on the object, so only one is ever attached.
        HeroUIActiveOnly heroActiveData = obj.GetComponent<HeroUIActiveOnly>();
        if (heroActiveData == null)
        {
            heroActiveData = obj.AddComponent<HeroUIActiveOnly>();
        }

        heroActiveData.ActiveStart();
    }

    public void Init(TextAsset _Txt)
    {
        if (_Txt == null)
        {
            return;
        }
    }
}
