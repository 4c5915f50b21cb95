/*
 * Keeps the hero-trial configuration list and applies the server's panel response to it.
 * RefreshHeroTrial updates each known trial's remaining attempts and the best star count of its
 * battles. It also sets and clears flags on the level and hero-trial data objects. It then either
 * requests the panel prefab or reactivates the existing root. When the prefab arrives,
 * NotifyHeroTrialUILoad parents it under the level UI and attaches HeroTrialUI. The static root
 * and UI fields are the state shared by these two paths.
 */
using UnityEngine;

// 不同英雄试炼的数据
public class hero_trial_info
{
	 public int id;                                //编号
	 public string name;                           // 名称
	 public int panelIcon;                         // 头像ID
	 public int race;                              // 种族
	 public int dayDareNum;                        // 每日挑战次数
	 public int classID;                           //副本分类;
	 public string desc;                            // 简介
	 public string instruction;                     // 描述
	 public int lastTime;                           // 剩余次数
	 public System.Collections.Generic.List<int> weekTerm = new System.Collections.Generic.List<int>();      // 开启周期
	 public System.Collections.Generic.List<int> battleID = new System.Collections.Generic.List<int>();       // 不同难度的战斗编号
	 public System.Collections.Generic.List<int> icons = new System.Collections.Generic.List<int>();          // 关卡奖励物品图标
	 public System.Collections.Generic.List<int> showGoodsId = new System.Collections.Generic.List<int>();       // 关卡奖励物品模型编号

     public hero_trial_info()
	{
		
	}

    /// <summary>
    /// Linear scan of weekTerm for an exact match; an empty list means the trial is never open.
    /// </summary>
    public bool IsWeekOpen(int week)
	{
		foreach (int weekday in weekTerm)
		{
			if (weekday == week)
			{
				return true;
			}
		}

		return false;
	}
}

public class HeroTrialUIData:Flagable {

    public const int BEGIN = 0x0008;
    public static bool s_CloseHeroTrail = false;
	public static GameObject s_HeroTrialUIRoot;
    public static HeroTrialUIData _instance;
    public static int s_BattleRace = -1;
    public static int s_BattlesSelct;
    public static bool s_BattleRaceNew = false;

    public static battle_info s_SelectBattle;

    // 英雄试炼的UI
    public static HeroTrialUI s_HeroTrialUI;

    public System.Collections.Generic.List<hero_trial_info> m_HeroTrialInfos = new System.Collections.Generic.List<hero_trial_info>();

    /// <summary>
    /// Linear search by id that returns the first match, or null when no entry has that id.
    /// </summary>
    public hero_trial_info GetHeroTrialInfo(int id)
    {
        foreach (hero_trial_info panel_info in m_HeroTrialInfos)
        {
            if (panel_info.id == id)
            {
                return panel_info;
            }
        }

        return null;
    }

    public static HeroTrialUIData Instance()
    {
        if (_instance == null)
        {
            _instance = new HeroTrialUIData();
            if (_instance == null)
            {
                Debug.LogError("Failed to create the instance of " + typeof(HeroTrialUIData) + " as singleton!");
            }
        }
        return _instance;
    }

	// 下载完面板界面后通知其它脚本
	public static void NotifyHeroTrialUILoad(GameObject pObj)
	{
		// Storing the root here is what lets later refreshes reactivate it instead of loading the
		// prefab again.
		s_HeroTrialUIRoot = pObj;
		GameObject parent = UIManager.Instance().GetUIObject(GAMEUI.UI_LEVEL);
		pObj.transform.parent = parent.transform;
		UtilTools.InitGameObject(pObj);
		s_HeroTrialUI = pObj.AddComponent<HeroTrialUI>();
	}

    // 收到重新刷新英雄试炼的协议
    public static void RefreshHeroTrial(herotrial.C1551_HeroTrialPanelRespMessage pMsg)
    {
        LevelUIData.Instance().SetFlag((int)LevelUiEnum.UIMASK_HERO_PANEL, (int)global::ClearFlag.FLAG_END);
        // Instance() creates the singleton if needed, so the direct _instance use on the next line
        // cannot see null.
        HeroTrialUIData.Instance().SetFlag((int)HeroTrialUIEnum.UIMASK_OPEN_RESP, (int)global::ClearFlag.FLAG_BEGIN);
        _instance.ClearFlag((int)HeroTrialUIEnum.UIMASK_Destory, (int)global::ClearFlag.FLAG_BEGIN);

        foreach (herotrial.HeroTrialPanelItem panel_item in pMsg.panelItems)
        {
            // Response items whose id is not in m_HeroTrialInfos are skipped without error.
            hero_trial_info panel_info = HeroTrialUIData.Instance().GetHeroTrialInfo(panel_item.id);
            if (panel_info == null)
            {
                continue;
            }

            // 剩余挑战次数
            panel_info.lastTime = panel_item.surplusNum;

            // 刷新不同难度的最大星级
            foreach (herotrial.HeroTrialInfoItem info_item in panel_item.infoItems)
            {
                // Star counts are written onto the shared battle_info records, so anything else
                // reading those battles sees the new values.
                battle_info battle = DataManager.GetBattleInfo(info_item.battleId);
                if (battle == null)
                {
                    continue;
                }
                battle.star = info_item.maxStar;
            }
        }

        HeroTrialUIData.s_CloseHeroTrail = false;

        // 加载英雄试炼界面
        if (HeroTrialUIData.s_HeroTrialUIRoot == null)
        {
            // Until NotifyHeroTrialUILoad stores the root, every refresh takes this branch and
            // requests the prefab.
            ResManager.Instance().LoadHeroTrialUI(TextManager.GetUIDataPath("UI/UIData/UI_HeroTrialUI"));                                  // 下载试炼界面
        }
        else
        {
            HeroTrialUIData.s_HeroTrialUIRoot.SetActive(true);
        }
    }

    public int GetSelectRace()
    {
        // s_BattlesSelct is a list position, not a trial id, and must be within the bounds of
        // m_HeroTrialInfos.
        return m_HeroTrialInfos[s_BattlesSelct].race;
    }
}
