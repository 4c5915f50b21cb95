/*
 * Holds shared battle UI state as a lazily created singleton: UI flag bits chosen from the battle
 * type, the boss and its show panels, fail conditions, fight-text and fight-time requests, and a
 * pooled queue of skill entries to display. Init resets the flags and sets base bits from
 * BattleManager's battle type, then ShowUI and ShowSkill toggle further bits. Wait and HidenWait
 * only raise request booleans rather than touching the UI directly.
 */
using System.Collections.Generic;
using UnityEngine;
using common;

public class SKillToShow
{
    public int m_Index;
    public string m_Name;
    public bool m_isActive;
    public Vector3 m_Pos;
}

public partial class BattleUIData : Flagable
{
    public static List<GoodsItem> s_BattleGoods;

    #region singleton
    private static BattleUIData _instance = null;
    /// <summary>
    /// Creates the instance on the first call and returns that same object on every later call.
    /// </summary>
    public static BattleUIData Instance()
    {
        if (_instance == null)
        {
            _instance = new BattleUIData();

            if (_instance == null)
            {
                Debug.LogError("Failed to create the instance of " + typeof(BattleUIData) + " as singleton!");
            }

        }
        return _instance;
    }
    #endregion
    public bool m_SetSkillShow = false;

    public ActorControler m_Boss = null;
    public ActorControler m_LBoss = null;
    public string m_LBossName;
    public NpcBossData m_LBossData = null;

    //界面
    //boss血条进度
    public float m_CurHpBar;
    public float m_SrcHpBar;
    public float m_DestHpBar;
    //boss移动条进度Moving
    public float m_CurBar;
    public float m_DestBar;

    public Vector3 m_DiamondPos = Vector3.zero;
    public Vector3 m_BoxPos = Vector3.zero;
    public GameObject m_GetCity = null;
    public GameObject m_VideoEnd = null;

    public ShipShow m_ShipShow = null;
    public SkillShow m_SkillShow = null;
    public GuideShow m_GuideShow = null;
    public BossShow m_BossShow = null;

    //教学
    public bool m_bShowGuide = false;   //是否需要教学
    public bool m_ExitGame = false;

    //失败条件
    public float m_BlackModify = 1.0f;
    public FailFuntion[] m_FailFuns = new FailFuntion[2];
    public int[] m_FailHeroIDs = new int[2];

    public int m_ShowFightTime = 0;
    public bool m_HidenFightTime = false;

    public bool m_ShowFightText = false;
    public bool m_HidenFightText = false;
    public string m_FighStr = string.Empty;

    public bool m_UpdateFightTime = false;
    public int m_LastFightTime = 0;

    public float m_MapTime = 0;
    public bool m_ShowMapTime = false;

    public NList<SKillToShow> m_SkillToShow = new NList<SKillToShow>();
    public NList<SKillToShow> m_SkillToShowPool = new NList<SKillToShow>();

    /// <summary>
    /// Showing sets bit 2 plus one bit chosen by battle type: PVP and PVP2 add 16777216, RECORD
    /// adds 512 with second argument 1, and any other type adds 8388608. Hiding sets bits 1 and
    /// 8388608.
    /// </summary>
    public void ShowUI(bool bShow, BattleType pType)
    {
        if (bShow)
        {
            SetFlag(2, 0);
            if (pType == BattleType.PVP || pType == BattleType.PVP2)
                SetFlag(16777216, 0);
            else if(pType == BattleType.RECORD)
                SetFlag(512, 1);
			else
				SetFlag(8388608, 0);
		}
        else
        {
            SetFlag(1, 0);
			SetFlag(8388608, 0);
        }
    }

    public void ShowSkill(bool bShow)
    {
        // 24 is 8 plus 16, so clearing it first leaves just one of the two skill bits set after
        // this call.
        ClearFlag(24, 0);

        if (bShow)
        {
            SetFlag(8, 0);
        }
        else
        {
            SetFlag(16, 0);
        }
        m_SetSkillShow = bShow;
    }

    public void Init()
    {
		// Clears all flags for argument 0 before setting base bits, so earlier bits there do not
		// carry over. RECORD and BATTLEFIGHT then get 536870912, PVP2 gets neither battle-type
		// bit, and every other type gets 268435456.
		ClearAllFlag(0);
		SetFlag(262144, 0);
		SetFlag(8192, 0);
		SetFlag(524288, 0);
        if (BattleManager.Instance().m_BattleType == BattleType.RECORD || BattleManager.Instance().m_BattleType == BattleType.PVP2 || BattleManager.Instance().m_BattleType == BattleType.BATTLEFIGHT)
        {
            if (BattleManager.Instance().m_BattleType != BattleType.PVP2)
            {
                SetFlag(536870912, 0);
            }
        }
        else
        {
            SetFlag(268435456, 0);
        }
    }

    public bool IsInBossFight()
    {
        // True only in the last battle while a boss is assigned: with S_BattleCount 3, m_curBattle
        // must be 2.
        return m_Boss != null && BattleManager.Instance().m_curBattle == (BattleManager.S_BattleCount - 1);
    }

    public void InitBossMoveBar()
    {
        if (m_Boss != null)
        {
            // Stores the target as a fraction, e.g. a GetMoveBar value of 75 gives 0.75.
            m_DestBar = m_Boss.m_Info.GetMoveBar() / 100.0f;
        }
    }

    public void ShowBoss()
    {
        if (m_Boss != null && m_BossShow != null)
        {
            m_BossShow.Show(m_Boss.m_Info.m_ShowName, m_Boss.m_Info.m_ShowIcon, m_Boss.m_Info.m_ID);
        }
    }

    public void Wait(string _str, bool showFightTime = false)
    {
        // m_ShowFightTime 2 marks that the timer was started here, which HidenWait checks before
        // also requesting the timer be hidden.
        m_FighStr = _str;
        m_ShowFightText = true;

		if (showFightTime)
		{
			m_ShowFightTime = 2;
			PvpBattle.s_PvpFightTime = PvpBattle.MAX_FIGHT_TIME;
		}
    }

    public void HidenWait()
    {
        if (m_ShowFightTime == 2)
        {
            m_HidenFightTime = true;
        }
        m_HidenFightText = true;
    }

    public void AddToSkillList(int _Index, string _Name, bool isActive, Vector3 _pos)
    {
        SKillToShow tShow = null;

        // Reuses a pooled entry when one exists and overwrites all four fields, so no stale data
        // remains.
        if (m_SkillToShowPool.size > 0)
        {
            tShow = m_SkillToShowPool.Pop();
        }
        else
        {
            tShow = new SKillToShow();
        }

        tShow.m_Index = _Index;
        tShow.m_Name = _Name;
        tShow.m_isActive = isActive;
        tShow.m_Pos = _pos;
        m_SkillToShow.Add(tShow);
    }

}
