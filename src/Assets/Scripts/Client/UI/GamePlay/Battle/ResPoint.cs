/*
 * Tracks one map point's owning team and its opening state. SetTeam keeps BattleMap's own and
 * other point counters in step and picks the minimap sprite and the in-scene flag. SetState runs
 * the numbered states: 1 sends KAIQI, 2 starts a countdown, 3 sends KAIQISUCCESS, and 4 sends
 * KAIQICANCEL. These states also show or hide the hero's HUD bar. Update moves between states each
 * frame from the hero's distance and the countdown; a point owned by the hero's team is never
 * opened.
 */
using UnityEngine;

public partial class ResPoint : MonoBehaviour 
{
	public Transform mTrans;
	public int m_ID;
	public UISprite m_Flag;
	public Transform[] m_GameFlags = new Transform[3];
	public int m_Team = -1;
	public int m_LastTeam = -1;
	public int m_State  = 0;
	public int m_LastState = 0;
	void Awake()
	{
		mTrans = this.transform;
		// The flags are indexed 0 for the hero's team, 1 for another team and 2 for team 0, as
		// SetTeam selects them through SetMFlag.
		m_GameFlags[0] = mTrans.FindChild("SM_zhanchang01_qizi01");
		m_GameFlags[1] = mTrans.FindChild("SM_zhanchang01_qizi02");
		m_GameFlags[2] = mTrans.FindChild("SM_zhanchang01_qizi03");
	}
	public void SetFlag(UISprite _flag,int _ID)
	{
		m_Flag = _flag;
		Vector3 _pos ;
		// Maps world x and z onto the UI flag's local x and y, scaled by 8.42, so world (10, 0, 5)
		// lands at (84.2, 42.1, 0).
		_pos = new Vector3(mTrans.position.x * 8.42f, mTrans.position.z * 8.42f, 0);
		m_Flag.transform.localPosition = _pos;
		m_Flag.gameObject.SetActive(true);
		m_Flag.transform.FindChild("Count").GetComponent<UILabel>().text = _ID.ToString();
	}
	public void SetMFlag(int _Index)
	{
		// Shows only the flag at _Index. An index outside 0 to 2 hides all three.
		for(int i = 0;i < m_GameFlags.Length;++i)
		{
			m_GameFlags[i].gameObject.SetActive(i == _Index);
		}
	}
	/// <summary>
	/// Teams -1 and 0 are never counted: leaving a real team decrements its counter, and joining
	/// one increments it. A change from the hero's team to 0 only lowers m_myResPoint by 1. An
	/// unchanged team touches no counter but still refreshes the flags.
	/// </summary>
	public void SetTeam(int _Team)
	{
		m_LastTeam = m_Team;
		m_Team = _Team;
		if(m_LastTeam != m_Team)
		{
			if(m_LastTeam != -1 && m_LastTeam != 0)
			{
				if(m_LastTeam == BattleMap.Instance().m_HeroTeam)
				{
					BattleMap.Instance().m_myResPoint --;
					BattleMap.Instance().SetFlag(4,0);
				}
				else
				{
					BattleMap.Instance().m_otherResPoint --;
					BattleMap.Instance().SetFlag(8,0);
				}
			}
			if(m_Team != 0 && m_Team != -1)
			{
				if(m_Team == BattleMap.Instance().m_HeroTeam)
				{
					BattleMap.Instance().m_myResPoint ++;
					BattleMap.Instance().SetFlag(4,0);

				}
				else
				{
					BattleMap.Instance().m_otherResPoint ++;
					BattleMap.Instance().SetFlag(8,0);
				}
			}
		}
		if(m_Flag != null)
		{
			if(m_Team == 0)
			{
				m_Flag.spriteName = "f";
				SetMFlag(2);
			}
			else if(m_Team == BattleMap.Instance().m_HeroTeam)
			{
				m_Flag.spriteName = "f1";
				SetMFlag(0);
			}
			else
			{
				m_Flag.spriteName = "f2";
				SetMFlag(1);
			}
		}
	}
	float m_curTime  = 0f;
	public void SetState(int _state)
	{
		// Repeating the current state is ignored, so each BattleMap message is sent once per
		// transition.
		if(m_State == _state)
		{
			return;
		}
		m_LastState = m_State;
		m_State = _state;
		if(m_State == 0)
		{
			if(BattleMap.Instance().m_Hero != null && BattleMap.Instance().m_Hero.m_Hud != null)
			{
				BattleMap.Instance().m_Hero.m_Hud.HidenBar();
			}
			m_curTime = 0;
		}
		else if(m_State == 1)
		{
			BattleMap.Instance().SendBMMsg(BMMSG.KAIQI,m_ID);
		}
		else if(m_State == 2)
		{
			if(BattleMap.Instance().m_Hero != null && BattleMap.Instance().m_Hero.m_Hud != null)
			{
				BattleMap.Instance().m_Hero.m_Hud.ShowBar();
			}
			// The countdown restarts from BattleMap's KaiQiTime each time state 2 is entered.
			m_curTime = BattleMap.Instance().KaiQiTime;
		}
		else if(m_State == 3)
		{
			BattleMap.Instance().SendBMMsg(BMMSG.KAIQISUCCESS,m_ID);
			if(BattleMap.Instance().m_Hero != null && BattleMap.Instance().m_Hero.m_Hud != null)
			{
				BattleMap.Instance().m_Hero.m_Hud.HidenBar();
			}

		}
		else if(m_State == 4)
		{
			if(BattleMap.Instance().m_Hero != null && BattleMap.Instance().m_Hero.m_Hud != null)
			{
				BattleMap.Instance().m_Hero.m_Hud.HidenBar();
			}
			BattleMap.Instance().SendBMMsg(BMMSG.KAIQICANCEL,m_ID);
		}
	}
	void Update()
	{
		// Only points not owned by the hero's team react to the hero coming close.
		if(m_State == 0 )
		{
			if(m_Team != BattleMap.Instance().m_HeroTeam)
			{
				if(BattleMap.Instance().m_Hero != null)
				{
					Vector3 _vec = mTrans.position - BattleMap.Instance().m_Hero.mTrans.position;
					if(_vec.sqrMagnitude < BattleMap.Instance().m_resDis * BattleMap.Instance().m_resDis)
					{
						SetState(1);
					}
				}
			}

		}
		if(m_State == 1 || m_State == 2)
		{
			if(m_Team != BattleMap.Instance().m_HeroTeam)
			{
				// Cancelling needs the squared distance to reach 1.2 times the squared entry
				// radius. With m_resDis 5, the hero enters under 5 but cancels only at about 5.48.
				// A null hero also cancels.
				if(BattleMap.Instance().m_Hero == null || (mTrans.position - BattleMap.Instance().m_Hero.mTrans.position).sqrMagnitude >= BattleMap.Instance().m_resDis * BattleMap.Instance().m_resDis * 1.2f)
				{
					SetState(4);
				}
			}
		}

		if(m_State == 2 && m_Team != BattleMap.Instance().m_HeroTeam)
		{
			m_curTime -= Time.deltaTime;
			if(m_curTime <= 0)
			{
				SetState(3);
			}

		}
		// State 4 returns to 0 in the same frame, after the state-0 check has already run, so a
		// new approach is detected from the next frame on.
		if(m_State == 4)
		{
			SetState(0);
		}
	}

}
