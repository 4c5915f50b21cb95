/*
 * Draws and drives the floating battle HUD for one actor: health and move bars, buff slots, a
 * bobbing target arrow, a selection flash and summon previews. Awake finds the fixed child
 * hierarchy. Init binds an ActorControler and picks a display state. SetSelect and SetState then
 * switch the visible parts as battle input phases change. SetHp and SetMoveBar only record start
 * and target values, and LateUpdate animates them each frame while also keeping the bars and arrow
 * over the actor's on-screen position. The summon-circle effect s_ZhaoHuanEffect2 is static, so
 * every HUD shares one instance.
 */
using UnityEngine;

public class Hud : MonoBehaviour {
	/// <summary>
	/// Length in seconds of one arrow bob cycle. It also sets the default flash period.
	/// </summary>
	private const float MAXARROWTIME = 1f;

	private float m_MaxFlashTime = MAXARROWTIME;
	private GameObject[] m_Arrows = new GameObject[4];

	//ui
	public HudBuff[] m_HudBuffs = new HudBuff[4];
	/// <summary>
	/// A value below zero means this HUD is not a target of the current skill. LateUpdate's click
	/// timer and OnClickBG only act in that case, and HidenSummonShow re-shows the summon effect
	/// only when the value is not -1.
	/// </summary>
	public int m_SelectArea = 0;
	public HudSelectType m_SelectType = HudSelectType.Normal ;
	public ActorControler m_Actor = null;						//当前的AI

	private GameObject m_Bars = null;
	private UISprite m_Hero = null;
	private UISlider m_HpBar = null;							//血条	
	private UISlider m_MoveBar = null;							//移动条
	private UISprite hpFG = null;								//血条前景
	private UISprite hurtSPrite = null;
	private UISprite HealSprite = null;
	private UIPanel hurtPanel = null;
	private UISprite hpBG = null;
	private GameObject m_Timer = null;					//回合条
	private UILabel m_TimeText = null;						//回合倒计数
	private UILabel m_Level = null;							//等级
	private UISprite m_Flash = null;						//闪光表示
	private UISprite m_Flash2 = null;
	private GameObject m_Arrow = null;						//箭头
	public Color m_Color = Color.green;							// 箭头等颜色

	private GameObject m_ArrowBg = null;					//箭头热区
	private GameObject m_ArrowBg2 = null;					//箭头热区
	private BoxCollider2D m_Box = null;						//热区碰撞
	private GameObject m_BG = null;							//背景
	private bool canSelect = false;

	private float m_offsetY = 0f;									// 箭头的y偏移
	public GameEffect m_ZhaoHuanEffect = null;							//招唤特效
	public static GameEffect s_ZhaoHuanEffect2 = null;					// 全体的魔法阵

	//flash
	private bool inFlash = false;							//是否处在攻击但未被选中中
	private float m_FlashTime = 0f;

	// 被操作英雄标识
	private UISprite m_HeroFlag = null;

	// Ball;
	private GameObject m_Ball = null;
	private UISprite m_BallBg = null;
	private UILabel m_BallTxt = null;

	// 父容器
	public UIPanel m_Panel = null;

	// 召唤界面展示
	private GameObject m_SummonShow = null;
	public UILabel m_Des = null;

	private bool m_InRelive = false;					// 在复活阶段
	public UNSELECT m_UnselectReason = UNSELECT.ALL;	// 不可选择的原因
	
	public HUDState m_hudState = HUDState.Show;

	// 血条变化
	public float m_CurHpBar = 0; 
	public float m_SrcHpBar = 0;
	public float m_DestHpBar = 0;
	/// <summary>
	/// Counts down from HP_CHANGE_BAR while the hurt or heal strip shrinks.
	/// </summary>
	public float m_HpBarTime = HP_CHANGE_BAR;
	public float m_MoveBarTime = BAR_CHANGE_TIME;
	/// <summary>
	/// 0 means idle, 1 means the damage strip is shown and 2 means the heal strip is shown. SetHp
	/// sets it and LateUpdate returns it to 0.
	/// </summary>
	public int m_HpChangeState = 0;
	public bool m_MoveBarChanged = false;
	public float m_CurBar = 0;
	public float m_DestBar = 0;

	/// <summary>
	/// Width in UI units of a full health bar. GetHurtClip multiplies 0 to 1 bar values by it to
	/// get clip widths and offsets.
	/// </summary>
	public const float BAR_SIZE = 84f;

	public const float HP_CHANGE_BAR = 0.7f;
	public const float BAR_CHANGE_TIME = 0.5f;

	float m_ArrowTime = 0f;
	private bool isArrowDown = false;
	private bool isArrowFly = false;
	public bool hasClick = false;
	public float m_ClickTime = 0f;

	/// <summary>
	/// Raised by every SetSelect call with can true, including calls with bRealSet false. Nothing
	/// in this class lowers it.
	/// </summary>
	public static int s_AviableHudCount = 0;

	// 召唤兽等标记
	public void ShowSummon( string _RESID )
	{
		if ( m_Actor == null )
		{
			return;
		}
		
		// Setup stops early when there is no actor or no running battle.
		Battle curBattle = BattleManager.Instance().GetCurBattle();
		if( curBattle == null )
		{
			return;
		}
		
		// The container is created once per HUD and reused. It is named after the actor's grid
		// index.
		if ( m_SummonShow == null )
		{
			m_SummonShow = new GameObject( "SummonShow" + m_Actor.m_Index );
		}
		
		if ( m_ZhaoHuanEffect != null )
		{
			m_ZhaoHuanEffect.gameObject.SetActive(false);
		}
		
		// The container is placed under the actor's grid cell while UtilTools.InitGameObject runs,
		// then detached, so it keeps the placement it got there.
		m_SummonShow.SetActive( true );
		m_SummonShow.transform.parent = curBattle.Grids[m_Actor.m_Index].transform;
		UtilTools.InitGameObject( m_SummonShow );
		m_SummonShow.transform.parent = null;
		// If the preview already holds a model with this resource name, the method returns without
		// reloading or hiding the actor. Any other model is destroyed first so the container holds
		// at most one child.
		if (m_SummonShow.transform.childCount > 0) {
			Transform tr = m_SummonShow.transform.GetChild (0);
			if(tr != null){
				if(tr.name == _RESID.ToString ()){
					return;
				}
				else{
					DestroyImmediate (tr.gameObject);
				}
			}
		}
		// A living actor is hidden so the summon preview can stand in its place.
		if ( m_Actor.IsActorAlive() )
		{
			m_Actor.SetDisappear( true );
		}
		
		// 普通召唤兽
		ResManager.Instance().LoadSummonShowActor( 
		                                          "Actor/" + _RESID + "/" + _RESID, 
		                                          m_Actor.m_Index );
	}
	
	/// <summary>
	/// Hides the preview container and restores the actor's visibility. With bHidenEffect false,
	/// the summon circle comes back only while this HUD is a skill target.
	/// </summary>
	public void HidenSummonShow( bool bHidenEffect = false )
	{
		if ( m_SummonShow != null )
		{
			m_SummonShow.SetActive( false );
		}
		
		if ( bHidenEffect )
		{
			if ( m_ZhaoHuanEffect != null )
			{
				m_ZhaoHuanEffect.gameObject.SetActive(false);
			}
		}
		else
		{
			if ( m_SelectArea != -1 && m_ZhaoHuanEffect != null )
			{
				m_ZhaoHuanEffect.gameObject.SetActive(true);
			}
		}
		
		if ( m_Actor.IsActorAlive() )
		{
			m_Actor.SetDisappear( false );
		}
	}
	
	/// <summary>
	/// Destroys only the container's first child, which is the preview model. The container itself
	/// is kept for reuse.
	/// </summary>
	public void ReleaseSummonShow()
	{
		if ( m_SummonShow == null )
		{
			return ;
		}

		if (m_SummonShow.transform.childCount > 0) {
			Transform tr = m_SummonShow.transform.GetChild (0);
			if(tr != null){
				DestroyImmediate (tr.gameObject);
			}
		}
	}
	
	/// <summary>
	/// Receives a loaded preview model. If the container or the battle no longer exists, the object
	/// is destroyed at once so it is not left loose in the scene. Otherwise it is attached under
	/// the container and given the die shader through its ModeFlag.
	/// </summary>
	public void NotifySummonLoaded(GameObject _O)
	{
		if ( m_SummonShow == null )
		{
			DestroyImmediate(_O);
			return ;
		}
		
		Battle curBattle = BattleManager.Instance().GetCurBattle();
		if( curBattle == null )
		{
			DestroyImmediate(_O);
			return;
		}
		
		_O.transform.parent = m_SummonShow.transform;
		UtilTools.InitGameObject( _O );
		
		ModeFlag flag = _O.GetComponentInChildren<ModeFlag>();
		if ( flag != null )
		{
			flag.SetDieShader();
		}
	}

	// 初始化
	private void Awake()
	{	
		// Every path below must exist in the prefab, because FindChild results are dereferenced
		// with no null checks.
		m_Panel = this.GetComponent<UIPanel>();

		m_Bars = transform.FindChild ("Bars").gameObject;
		m_BG = transform.FindChild ("BG").gameObject;
		m_HpBar = transform.FindChild( "Bars/HpBar" ).GetComponent<UISlider>();		
		m_MoveBar = transform.FindChild ("Bars/MoveBar").GetComponent<UISlider> ();
		hpFG = m_HpBar.transform.FindChild ("Foreground").GetComponent<UISprite> ();
		hpBG = m_HpBar.transform.FindChild ("Background").GetComponent<UISprite> ();
		m_Hero = m_HpBar.transform.FindChild ("Hero").GetComponent<UISprite> ();
		hurtSPrite = m_Bars.transform.FindChild ("Hurt/hurt").GetComponent<UISprite>();
		HealSprite = m_Bars.transform.FindChild ("Hurt/health").GetComponent<UISprite>();
		hurtPanel = m_Bars.transform.FindChild ("Hurt").GetComponent<UIPanel>();
		m_MoveBar.value = 0;

		// Buff slots are the children Buffs/Buff1 to Buffs/Buff4. Each one gets a HudBuff
		// component, is initialised and starts hidden.
		for( int i = 0 ; i < 4 ; ++i )
		{
			m_HudBuffs[i] = m_Bars.transform.FindChild( "Buffs/Buff" + (i+1) ).gameObject.AddComponent<HudBuff>();
			m_HudBuffs[i].Init();
			m_HudBuffs[i].gameObject.SetActive(false);
		}
		
		m_Flash = transform.FindChild( "Bars/Flash" ).gameObject.GetComponent<UISprite>();
		m_Flash2 = transform.FindChild( "Bars/Flash2" ).gameObject.GetComponent<UISprite>();

		m_HeroFlag = transform.FindChild( "Bars/Flag" ).gameObject.GetComponent<UISprite>();
		m_Timer = transform.FindChild( "Bars/Time" ).gameObject;
		m_TimeText = transform.FindChild( "Bars/Time/Time" ).GetComponent<UILabel> () ;
		m_Level = transform.FindChild( "Bars/Level" ).GetComponent<UILabel> ();
		m_Arrow = transform.FindChild( "Arrow" ).gameObject;
		// Arrow variants live at Arrow/Arrow/0 to Arrow/Arrow/3. SetArrowShow selects among them
		// by index.
		for (int i = 0; i < 4; ++i) {
			m_Arrows[i] = m_Arrow.transform.FindChild("Arrow/" + i).gameObject;
		}
		m_ArrowBg = transform.FindChild( "Arrow/BG1" ).gameObject;
		m_ArrowBg2 = transform.FindChild( "Arrow/BG2" ).gameObject;

		m_Ball = transform.FindChild( "Ball" ).gameObject;
		m_BallBg = transform.FindChild( "Ball/Ball" ).gameObject.GetComponent<UISprite>();
		m_BallTxt = transform.FindChild( "Ball/Text" ).gameObject.GetComponent<UILabel>();
		m_Des = transform.FindChild( "Bars/Des" ).gameObject.GetComponent<UILabel>();


		// The selection collider stays off until SetSelect or SetFackSelect enables it.
		m_Box = m_Bars.GetComponent<BoxCollider2D>();
		m_Box.enabled = false;
		m_Arrow.SetActive( false );
		m_Flash.gameObject.SetActive(false);
		m_Flash2.gameObject.SetActive(false);
		
		// Both arrow hot zones confirm the target. Clicks on the bars or the background go to
		// OnClickBG, which only shows why the actor can't be chosen.
		UIEventListener listener = UIEventListener.Get( m_ArrowBg2 );
		listener.onClick = OnClickArrow;
		
		listener = UIEventListener.Get( m_ArrowBg );
		listener.onClick = OnClickArrow;
		
		listener = UIEventListener.Get( m_Bars );
		listener.onClick = OnClickBG;
		
		// 背景点击
		listener = UIEventListener.Get( m_BG );
		listener.onClick = OnClickBG;
	}
	
	// 初始化布夫
	public void InitBuffs()
	{
		// Resets the animation step and timer of every slot so a reused HUD does not carry over a
		// half-played effect.
		for( int i = 0 ; i < 4 ; ++i )
		{
			if ( m_HudBuffs[i] == null )
			{
				continue;
			}
			
			HudBuff hb = m_HudBuffs[i];
			hb.gameObject.SetActive( false );
			hb.m_EffectStep = 0;
			hb.m_EffectTime = 0f;

		}
	}
	
	// 刷新布夫
	public void RefreshBuffs()
	{
		if ( m_Actor == null )
		{
			return;
		}

		// Boss actors do not use these four slots. They only raise the BOSS_BUFF flag so the
		// shared boss UI refreshes instead.
		if ( m_Actor.m_BossType != (int)BossType.TYPE_BOSS ) {
			int cnt = m_Actor.m_Info.m_BufferList.size;
			int cur = 0;
			// The first four buffs in list order fill the slots and any further buffs are not
			// shown. For example, with 2 buffs slots 0 and 1 show and slots 2 and 3 are hidden.
			for( int i = 0 ; i < 4 ; i++ )
			{
				if (cur < cnt ) {
					Buffer buff = m_Actor.m_Info.m_BufferList[ cur ];
					m_HudBuffs[i].gameObject.SetActive( true );
					
					// time;
					if (buff.m_MaxTime <= 0 ) {
						m_HudBuffs[i].m_Time.gameObject.SetActive( false );
					} else {
						m_HudBuffs[i].m_Time.gameObject.SetActive( true );
						m_HudBuffs[i].m_Time.text = ((int)buff.m_curTime).ToString();
					}
					
					// nums
					if ( buff.m_Numbers > 1 ) {
						m_HudBuffs[i].m_Nums.gameObject.SetActive( true );
						m_HudBuffs[i].m_Nums.text = buff.m_Numbers.ToString();
					} else {
						m_HudBuffs[i].m_Nums.gameObject.SetActive( false );
					}
					
					// icon
					m_HudBuffs[i].m_Icon.spriteName = buff.m_Data.m_Icon.ToString();
					if ( buff.m_Data.m_BuffType == BuffType.DeBuff ) {
						m_HudBuffs[i].m_IconBG.spriteName = "ItemBg_4";
					} else {
						m_HudBuffs[i].m_IconBG.spriteName = "ItemBg_2";
					}
					// add effect					
					if (buff.m_JustAdd) {
						m_HudBuffs[i].SetShowEffect();
						buff.m_JustAdd = false;
					}
					cur++;
				} else {
					m_HudBuffs[i].gameObject.SetActive( false );
					cur++;
				}
			}
		} else {
			BattleUIData.Instance().SetFlag( (int)UIDataFlag.BOSS_BUFF , 1 );
		}
	}

	// 显示全体召唤特效
	public static void ShowZhaoHuan2( Vector3 _pos )
	{
		if( s_ZhaoHuanEffect2 == null )
		{
			s_ZhaoHuanEffect2 = EffectManager.Instance().GetEffect2("qungong", false,GameEffectType.Skill);
			UtilTools.InitGameObject( s_ZhaoHuanEffect2.gameObject );
			s_ZhaoHuanEffect2.Init( null , EffectMoveType.STAY , _pos , null );
		}

		s_ZhaoHuanEffect2.gameObject.transform.position = _pos;
		s_ZhaoHuanEffect2.gameObject.SetActive( true );
	}

	public static void DisAbleZhaoHuan2()
	{
		if ( s_ZhaoHuanEffect2 != null )
		{
			s_ZhaoHuanEffect2.gameObject.SetActive(false);
		}
	}

	/// <summary>
	/// Releases the shared effect and clears the static field, so the next ShowZhaoHuan2 call
	/// creates a new one.
	/// </summary>
	public static void ReleaseZhaoHuan2()
	{
		if ( s_ZhaoHuanEffect2 != null )
		{
			EffectManager.Instance().ReleaseEffect( s_ZhaoHuanEffect2 );
			s_ZhaoHuanEffect2 = null;
		}
	}

	/// <summary>
	/// Turns on selection with arrow variant 0 and shows the HUD. Unlike SetSelect, it does not
	/// touch s_AviableHudCount, the target area, the flash sprite or the summon and revive effects.
	/// </summary>
	public void SetFackSelect()
	{
		canSelect = true;
		m_Box.enabled = true;
		SetState (HUDState.Show);
		SetArrowShow (0);
	}
	
	// 设置其是否可被选择
	public void SetSelect( bool can , bool bRealSet = true , int _sArea = -1 , HudSelectType _sType = HudSelectType.Normal )
	{
		if ( can ) {
			++s_AviableHudCount;
		}
		m_SelectArea = _sArea;
		if ( !bRealSet )
		{
			return ;
		}

		if(BattleManager.Instance().m_BattleType == BattleType.RECORD)
		{
			return;
		}
		
		// Leaving selection while in a revive preview hides the actor model again, unless the
		// actor has really entered the RELIVE state.
		if ( can == false && m_InRelive )
		{
			if ( m_Actor.m_curActorState != ActorState.RELIVE )
			{
				m_Actor.GetActor().m_Mode.SetActive( false );
			}
			m_InRelive = false;
		}
		
		canSelect = can;
		m_Box.enabled = can;
		m_Arrow.SetActive( can );
		m_Flash2.gameObject.SetActive( can );

		if ( can )
		{
			// When the current attacker's skill is a summon type, or has this one specific skill
			// ID, a dead target slot shows the summon circle. The circle is created once, parented
			// to the actor and reused after that.
			if ( BattleManager.Instance().GetCurBattle() != null 
			    && BattleManager.Instance().GetCurBattle().m_curAttackActor != null
			    && (
			        BattleManager.Instance().GetCurBattle().m_curAttackActor.m_curSkill.GetSkillSpecialType() == SkillSpecialType.Summon
			        || BattleManager.Instance().GetCurBattle().m_curAttackActor.m_curSkill.GetSkillSpecialType() == SkillSpecialType.SpecialSummon
			        || BattleManager.Instance().GetCurBattle().m_curAttackActor.m_curSkill.GetSkillID() == 31423
			        ) )
			{
				if ( !m_Actor.IsActorAlive() )
				{
					if ( m_ZhaoHuanEffect == null )
					{
						m_ZhaoHuanEffect = EffectManager.Instance().GetEffect2("zhaohuanfazhen", false ,GameEffectType.Skill);
						m_ZhaoHuanEffect.gameObject.SetActive(true);
						m_ZhaoHuanEffect.gameObject.transform.parent = m_Actor.GetActor().gameObject.transform;
						UtilTools.InitGameObject( m_ZhaoHuanEffect.gameObject );
						
						m_ZhaoHuanEffect.Init( null , EffectMoveType.STAY , m_Actor.GetActor().gameObject.transform.position , m_Actor );
					}
					
					m_ZhaoHuanEffect.gameObject.SetActive(true);
					// Every Xffect child is re-enabled and its position reset so the particle
					// effect restarts at the circle's current place.
					Xft.XffectComponent[] xfc = m_ZhaoHuanEffect.gameObject.GetComponentsInChildren<Xft.XffectComponent>();
					if(xfc != null)
					{
						if(xfc.Length > 0)
						{
							for(int i = 0 ; i < xfc.Length; i++)
							{
								xfc[i].gameObject.SetActive(true);
								xfc[i].ResetPostion();
							}
						}
						
					}
				}
			}
		}
		else
		{
			if ( m_ZhaoHuanEffect != null )
			{
				m_ZhaoHuanEffect.gameObject.SetActive(false);
			}
		}

		// A resurrection skill shows the dead actor's model as a preview while it can be chosen.
		// m_InRelive remembers this so deselecting or hiding can undo it.
		if ( can )
		{
			if ( BattleManager.Instance().GetCurBattle() != null 
			    && BattleManager.Instance().GetCurBattle().m_curAttackActor != null
			    && BattleManager.Instance().GetCurBattle().m_curAttackActor.m_curSkill.GetSkillSpecialType() == SkillSpecialType.Resurrection )
			{
				m_Actor.GetActor().m_Mode.SetActive( true );
				m_InRelive = true;
			}
		}
		else if ( m_InRelive == true )
		{
			if ( m_Actor.m_curActorState != ActorState.RELIVE )
			{
				m_Actor.GetActor().m_Mode.SetActive( false );
			}
			m_InRelive = false;
		}
		

		// Each selection change restarts the arrow bob from its downward phase at zero offset.
		m_ArrowTime = 0;isArrowDown = true;
		m_offsetY = 0;

		if ( can == false )
		{
			return ;
		}

		// Passes the select type's numeric value as the arrow variant index, then chooses the
		// flash sprite colour for that type.
		SetArrowShow ((int)_sType);
		switch ( _sType )
		{
		case HudSelectType.Friend:
			m_Flash2.spriteName = "BG_Green";
			break;
		case HudSelectType.Good:
			m_Flash2.spriteName = "BG_Green";
			break;
		case HudSelectType.Bad:
			m_Flash2.spriteName = "BG_RED";
			break;
		case HudSelectType.Normal:
			m_Flash2.spriteName = "BG_YELLOW";
			break;
		}
	}

	/// <summary>
	/// Shows only the arrow whose index matches and sets m_Color to match: 0 is light blue (the
	/// same values as _ColrBlue), 1 is yellow, 2 is green and 3 is red. Any other index hides all
	/// four arrows and leaves m_Color as it was.
	/// </summary>
	public void SetArrowShow(int _index) {
		for (int i = 0; i < 4; ++i) {
			m_Arrows[i].SetActive(_index == i);
		}

		if (_index == 3) {
			m_Color = Color.red;
		} else if (_index == 0) {
			m_Color = new Color( 0.2f , 0.7529412f , 1 );
		} else if (_index == 2) {
			m_Color = Color.green;
		} else if (_index == 1) {
			m_Color = Color.yellow;
		}
	}

	public void SetTime( float time )
	{
		// The cast to int truncates toward zero, so 4.9 shows as "4".
		m_TimeText.text = ( (int) time ) + "" ;
	}

	public void HidenBall()
	{
		m_Ball.gameObject.SetActive(false);
	}

	public void ShowBall( string _ball )
	{
		m_BallTxt.text = _ball;
		m_Ball.gameObject.SetActive(true);
	}

	public void SetState( HUDState _state )
	{
		// The ball is hidden on every state change. It is only visible after a later ShowBall
		// call.
		HidenBall();

		switch ( _state )
		{
		case HUDState.Hidden:
			m_Bars.SetActive(false);
			m_BG.SetActive(false);
			hurtPanel.gameObject.SetActive(false);
			m_Arrow.gameObject.SetActive(false);
			m_Flash2.gameObject.SetActive(false);

			if ( m_ZhaoHuanEffect != null )
			{
				m_ZhaoHuanEffect.gameObject.SetActive(false);
			}
			// Hiding the HUD during a revive preview turns the actor model back on and clears the
			// preview flag.
			if ( m_InRelive )
			{
				m_InRelive = false;
				m_Actor.GetActor().m_Mode.SetActive( true );
			}
			
			break;
		case HUDState.Show:
			hurtPanel.gameObject.SetActive(false);
			// Bars and background appear only for normal (non-boss) actors. The round timer shows
			// only while the actor has the InZhaoHuan flag.
			if(m_Actor.m_BossType == (int)BossType.TYPE_NORMAL) {
				m_Bars.SetActive(true);
				m_BG.SetActive(true);
				if ( m_Actor.CheckFlag( AF.InZhaoHuan ) )
				{
					m_Timer.SetActive(true);
				}
				else
				{
					m_Timer.SetActive(false);
				}
			}
			m_Arrow.gameObject.SetActive(true);
			m_Flash2.gameObject.SetActive(true);
			break;
		case HUDState.ShowBar:
			if(m_Actor.m_BossType == (int)BossType.TYPE_NORMAL) {
				m_Bars.SetActive(true);
				m_BG.SetActive(true);
				if ( m_Actor.CheckFlag( AF.InZhaoHuan ) ) {
					m_Timer.SetActive(true);
				} else {
					m_Timer.SetActive(false);
				}
			}
			break;
		case HUDState.ShowArrow:
			m_Arrow.gameObject.SetActive(true);
			m_Flash2.gameObject.SetActive(true);
			
			if ( BattleManager.Instance().GetCurBattle() != null 
			    && BattleManager.Instance().GetCurBattle().m_curAttackActor != null
			    && (
					BattleManager.Instance().GetCurBattle().m_curAttackActor.m_curSkill.GetSkillSpecialType() == SkillSpecialType.Summon
			        || BattleManager.Instance().GetCurBattle().m_curAttackActor.m_curSkill.GetSkillSpecialType() == SkillSpecialType.SpecialSummon
			       ) )
			{
				// Unlike SetSelect, the summon circle created here is not parented to the actor.
				// It is only initialised at the actor's current position.
				if ( m_ZhaoHuanEffect == null )
				{
					m_ZhaoHuanEffect = EffectManager.Instance().GetEffect2("zhaohuanfazhen",false,GameEffectType.Skill);
					m_ZhaoHuanEffect.gameObject.SetActive(true);
					m_ZhaoHuanEffect.Init( null , EffectMoveType.STAY , m_Actor.GetActor().gameObject.transform.position , m_Actor );
				}
				
				m_ZhaoHuanEffect.gameObject.SetActive(true);
				Xft.XffectComponent[] xfc = m_ZhaoHuanEffect.gameObject.GetComponentsInChildren<Xft.XffectComponent>();
				if(xfc != null)
				{
					if(xfc.Length > 0)
					{
						for(int i = 0 ; i < xfc.Length; i++)
						{
							xfc[i].gameObject.SetActive(true);
							xfc[i].ResetPostion();
						}
					}
					
				}
			}
			break;
		}
	}

	// 用指定的对象初始化
	public void Init( ActorControler _actor , bool bForceHiden = false )
	{
		// m_Actor is assigned before the check, so Init(null) unbinds the HUD and leaves it
		// hidden. A non-null actor that is hidden, or forced hidden, still gets the rest of the
		// setup.
		m_Actor = _actor ;	

		if ( _actor == null || _actor.IsActorCanShowHud() == false || bForceHiden )
		{
			SetState( HUDState.Hidden );
			if ( _actor == null )
			{
				return;
			}
		}
		else
		{
			SetState( HUDState.ShowBar );
		}
		 
		// Actors at or beyond the enemy camp's first index use the enemy health and hurt sprites.
		if ( m_Actor.m_Index >= (int)ActorPosIndex.CAMP_ENEMY_BEGIN )
		{
			hpFG.spriteName = "ehp";
			hurtSPrite.spriteName = "hurt";
		}

		// Boss and hero unit classes show the hero icon over a gold bar background. All others use
		// a white background.
		if ( _actor.m_Info.GetMyClass() == UnitClass.Boss 
		    || _actor.m_Info.GetMyClass() == UnitClass.Hero )
		{
			m_Hero.gameObject.SetActive( true );
			hpBG.color = _GoldColor;
		}
		else
		{
			m_Hero.gameObject.SetActive( false );
			hpBG.color = Color.white;
		}

		m_Arrow.name = "Arrow" + m_Actor.m_Index;
		BoxCollider2D bc2d = m_ArrowBg2.GetComponent<BoxCollider2D>();
		// The actor that is the battle's boss gets a much larger arrow hit box (250 by 420 instead
		// of 60 by 60).
		if ( BattleUIData.Instance().m_Boss != null && BattleUIData.Instance().m_Boss == m_Actor )
		{
			bc2d.size = new Vector2(250,420);
		}
		else
		{
			bc2d.size = new Vector2(60,60);
		}

		// 初始化布夫
		InitBuffs();
		// For boss-type actors, the shared boss bar is reset to full before SetHp sends it the
		// real value.
		if(m_Actor.m_BossType == (int)BossType.TYPE_BOSS) {
			BattleUIData.Instance().m_DestHpBar = 1;
			BattleUIData.Instance().m_CurHpBar = 1;
			SetHp(_actor.GetHudHpValue());
		}
		Refresh();
	}

	public void InitAllState()
	{
		m_MoveBarChanged = false;
	}

	/// <summary>
	/// Sets the sliders directly with no animation. This needs a bound actor.
	/// </summary>
	public void Refresh()
	{
		m_HpBar.value = m_Actor.GetHudHpValue();
		m_MoveBar.value = m_Actor.GetHudMoveBarValue ();
		m_Level.text = m_Actor.m_Info.GetGameLvel ().ToString ();
		
		if( m_Actor.CheckFlag( AF.InZhaoHuan ) )
		{
			SetTime( m_Actor.m_ZhaoHuanTime );
		}
	}
	
	// 设置血条
	public void SetHp( float HpPre )
	{
		// Boss-type actors send the new value to the shared boss bar through BattleUIData and
		// leave this HUD's slider untouched.
		if ( m_Actor != null && m_Actor.m_BossType == (int)BossType.TYPE_BOSS )
		{
			BattleUIData.Instance().SetFlag( (int)UIDataFlag.BOSS_HP_ON_RECEIVEDAMAGE , 1 );
			BattleUIData.Instance().m_DestHpBar = HpPre;
			return ;
		}

		if ( m_HpBar != null )
		{
			// The slider jumps straight to HpPre at the end. The old value is kept as the start of
			// the hurt or heal strip, which LateUpdate then shrinks over HP_CHANGE_BAR seconds.
			m_SrcHpBar = m_CurHpBar = m_HpBar.value;
			m_DestHpBar = HpPre;
			m_HpBarTime = HP_CHANGE_BAR;
			if( m_DestHpBar == m_HpBar.value)
			{
				m_HpChangeState = 0;
				hurtPanel.gameObject.SetActive(false);
				
			}else
			{	
				hurtPanel.gameObject.SetActive(true);
				if(m_CurHpBar < m_DestHpBar)
				{
					m_HpChangeState = 2;
					hurtSPrite.gameObject.SetActive(false);
					HealSprite.gameObject.SetActive(true);
					
				}else
				{
					m_HpChangeState = 1;
					HealSprite.gameObject.SetActive(false);
					hurtSPrite.gameObject.SetActive(true);
				}

			}
			
			GetHurtClip ();
			m_HpBar.value = HpPre;
		}
	}

	/// <summary>
	/// Clips the hurt panel to the strip between the current animated value and the target. Its
	/// left edge is always the lower of the two values. Example for damage from 0.8 to 0.5: the
	/// width is 0.3 × 84 = 25.2, WidthUpdate is 58.8, and the offset x is 0.5 × 84 − 29.4 = 12.6.
	/// </summary>
	public void GetHurtClip()
	{
		
		float dWidth = Mathf.Abs (m_DestHpBar - m_CurHpBar) * BAR_SIZE;
		float WidthUpdate = BAR_SIZE - dWidth;
		
		if(m_HpChangeState == 2)
		{
			Vector2 Temp = hurtPanel.clipOffset;
			Temp.x = m_CurHpBar * BAR_SIZE;
			Temp.x -= WidthUpdate / 2;
			hurtPanel.clipOffset = Temp;
		}else
		{
			Vector2 Temp = hurtPanel.clipOffset;
			Temp.x = m_DestHpBar * BAR_SIZE;
			Temp.x -= WidthUpdate / 2;
			hurtPanel.clipOffset = Temp;
		}
		
		
		Vector4 Temp2 = hurtPanel.baseClipRegion;
		Temp2.z = dWidth;
		hurtPanel.baseClipRegion = Temp2;

	}
	
	// 设置行动条
	public void SetMoveBar( float MoveBarPre )
	{
		// Boss-type actors pass this HUD's current move value and the target to the shared boss
		// bar instead of animating here.
		if ( m_Actor != null && m_Actor.m_BossType == (int)BossType.TYPE_BOSS )
		{
			BattleUIData.Instance().SetFlag( (int)UIDataFlag.BOSS_MOVEBAR_ON_MOVE , 1 );
			BattleUIData.Instance().m_CurBar = m_MoveBar.value;
			BattleUIData.Instance().m_DestBar = MoveBarPre;
			return ;
		}

		// Only records the start and target values. LateUpdate interpolates between them over
		// BAR_CHANGE_TIME seconds.
		if ( m_MoveBar != null )
		{
			m_MoveBarChanged = true;
			m_CurBar = m_MoveBar.value;
			m_DestBar = MoveBarPre;
			m_MoveBarTime = BAR_CHANGE_TIME;
		}
	}
	
	public void UpdatePos()
	{
		// Projects the model's HUD anchor from the scene camera's viewport into the UI camera's
		// world space. Local coordinates are then floored to whole units.
		Vector3 worldpt = CameraManager.Instance().m_Camera.WorldToViewportPoint( m_Actor.GetActor().m_ModeFlag.m_Hud.transform.position );
		worldpt = UICamera.mainCamera.ViewportToWorldPoint( worldpt );
		this.transform.localPosition = Vector3.zero;
		m_Bars.transform.position = worldpt;
		worldpt = m_Bars.transform.localPosition;
		worldpt.x = Mathf.FloorToInt(worldpt.x);
		// The model's HUD offset is used in full in auto battle and scaled by HP_CHANGE_BAR (0.7)
		// otherwise.
		worldpt.y = Mathf.FloorToInt(worldpt.y) + m_Actor.GetActor().m_ModeFlag.m_HudOffset * (Battle.s_IsAuto ? 1 : HP_CHANGE_BAR);
		worldpt.z = 0f;
		m_Bars.transform.localPosition = worldpt;
		m_BG.transform.localPosition = worldpt;
		m_Ball.transform.localPosition = worldpt;
	}
	
	public Vector3 GetHudPos()
	{
		return m_Bars.transform.localPosition;
	}
	
	public Vector3 GetHudPosW()
	{
		return m_Bars.transform.position;
	}
	
	/// <summary>
	/// Starts the drop-in animation that LateUpdate plays before the normal bob.
	/// </summary>
	public void SetFly()
	{
		isArrowFly = true;
		m_ArrowTime = 0f;
	}
	
	private void LateUpdate()
	{
		if ( m_Actor == null ) {
			return;
		}
		// ui
		if ( m_SelectArea < 0 ) // 不是被技能选中的
		{
			if ( m_Actor.GetActor() == null )
			{
				return;
			}
			
			if ( m_Actor.GetActor().m_Mode == null || m_Actor.GetActor().m_ModeFlag == null )
			{
				return;
			}
			
			if ( m_Actor.GetActor().m_ModeFlag == null )
			{
				return;
			}
			
			if ( m_Actor.GetActor().m_ModeFlag.m_Hud == null )
			{
				return;
			}

			//点击拾取
			if (hasClick) {
				m_ClickTime += Time.deltaTime;
				// hasClick clears after 0.3 seconds, so OnClickBG shows the reason popup at most
				// once in that window.
				if(m_ClickTime > 0.3f)
				{
					hasClick = false;
				}
			}
		}

		if ( m_Actor.GetActor() != null 
		    && m_Actor.GetActor().m_Mode != null 
		    && m_Actor.GetActor().m_ModeFlag != null 
		    && m_Actor.GetActor().m_ModeFlag.m_Hud != null )
		{
			UpdatePos();

			// While the actor can be chosen, the arrow follows the model's screen position plus a
			// vertical offset.
			if (canSelect)
			{
				Vector3 worldpt = CameraManager.Instance().m_Camera.WorldToViewportPoint( m_Actor.GetActor().m_Mode.transform.position );
				m_Arrow.transform.position = UICamera.mainCamera.ViewportToWorldPoint( worldpt );
				
				worldpt = m_Arrow.transform.localPosition;
				worldpt.x = Mathf.FloorToInt(worldpt.x);
				worldpt.y = Mathf.FloorToInt(worldpt.y);
				worldpt.z = 0f;
				worldpt = m_Arrow.transform.localPosition;
				worldpt.x = Mathf.FloorToInt(worldpt.x);
				worldpt.y = Mathf.FloorToInt(worldpt.y);
				worldpt.z = 0f;
				float y = worldpt.y;
				// Fly mode sets b to four times the elapsed fraction, so it finishes in a quarter
				// cycle. The offset eases from 200 at b = 0 (cos 90° is 0) down to 10 at b = 1
				// (cos 0° is 1). After that the normal bob takes over.
				if (isArrowFly) {
					float b = m_ArrowTime / MAXARROWTIME * 4;
					if (b >= 1 ) {
						b = 1f;
						isArrowFly = false;
					}
					
					b = Mathf.Cos( Mathf.Deg2Rad * (1 - b) * 90);
					m_offsetY = Mathf.Lerp(200, 10, b);
				} else if (isArrowDown) {
					m_offsetY = Mathf.Lerp(30, 10, m_ArrowTime / MAXARROWTIME);
				} else {
					m_offsetY = Mathf.Lerp(10, 30, m_ArrowTime / MAXARROWTIME);
				}
				
				m_offsetY += 115f;
				worldpt.y += m_offsetY;
				m_Arrow.transform.localPosition = worldpt;			
				// tween
				m_ArrowTime += Time.deltaTime;
				if ( m_ArrowTime >= MAXARROWTIME) {
					m_ArrowTime = 0f;
					isArrowDown = !isArrowDown;
					if (isArrowFly) {
						isArrowFly = false;
					}
				}
			}
		}
		else
		{
			// Without model parts, the arrow is placed from the actor's own transform and raised
			// by 150 instead of 115.
			if (canSelect)
			{
				if ( m_Actor == null || m_Actor.GetActor() == null ) {
					return;
				}

				Vector3 worldpt = CameraManager.Instance().m_Camera.WorldToViewportPoint( m_Actor.GetActor().transform.position );
				m_Arrow.transform.position = UICamera.mainCamera.ViewportToWorldPoint( worldpt );
				worldpt = m_Arrow.transform.localPosition;
				worldpt.x = Mathf.FloorToInt(worldpt.x);
				worldpt.y = Mathf.FloorToInt(worldpt.y);
				worldpt.z = 0f;
				
				if (isArrowDown) {
					m_offsetY = Mathf.Lerp(30, 10, m_ArrowTime / MAXARROWTIME);
				} else {
					m_offsetY = Mathf.Lerp(10, 30, m_ArrowTime / MAXARROWTIME);
				}
				m_offsetY += 150f;
				
				worldpt.y += m_offsetY;
				m_Arrow.transform.localPosition = worldpt;			
				// tween
				m_ArrowTime += Time.deltaTime;
				if ( m_ArrowTime >= MAXARROWTIME) {
					m_ArrowTime = 0f;
					isArrowDown = !isArrowDown;
				}
			}
		}
		
		// 血条
		if ( m_MoveBarChanged )
		{
			m_MoveBarTime -= Time.deltaTime;
			if( m_MoveBarTime <= 0f)
			{
				m_MoveBar.value = m_DestBar;
				m_MoveBarChanged = false;
			}else
			{	
				// Example: 0.2 seconds after SetMoveBar, fRate is (0.5 − 0.2) / 0.5 = 0.6 of the
				// way from m_CurBar to m_DestBar.
				float fRate = (BAR_CHANGE_TIME - m_MoveBarTime) / BAR_CHANGE_TIME;
				m_MoveBar.value = Mathf.Lerp( m_CurBar , m_DestBar , fRate );
			}
		}
		
		// 如果在选中过程中( 闪烁 )
		if ( inFlash )
		{
			m_FlashTime += Time.deltaTime;
			if ( m_FlashTime > m_MaxFlashTime  ) {
				m_FlashTime = 0f ;
			}

			// The alpha follows half a sine wave per period. With a period of 1, alpha is 0 at t =
			// 0, 1 at t = 0.5 and back to 0 at t = 1.
			float fAlpha = (m_FlashTime * 180f) / m_MaxFlashTime;
			fAlpha = Mathf.Sin( Mathf.Deg2Rad * fAlpha );
			m_Flash.alpha = fAlpha;
		}
		
		// 是否处在血条改变阶段
		if ( m_HpChangeState != 0 ) 
		{
			m_HpBarTime -= Time.deltaTime;
			if( m_HpBarTime <= 0f)
			{
				m_HpChangeState = 0;
				hurtPanel.gameObject.SetActive(false);
			}else
			{	
				// Example: 0.35 seconds into a drop from 0.8 to 0.5, fRate is 0.5 and m_CurHpBar
				// is 0.65, so the strip width shrinks to 12.6.
				float fRate = (HP_CHANGE_BAR - m_HpBarTime) / HP_CHANGE_BAR;
				m_CurHpBar = Mathf.Lerp( m_SrcHpBar , m_DestHpBar , fRate );
				
				GetHurtClip();
			}
		}
	}
	
	// 击中
	public void OnClick(){
		if ( BattleManager.Instance().GetCurBattle().m_curBattleState != BattleState.WAITFORINPUT )
		{
			return ;
		}
		
		if ( BattleManager.Instance().GetCurBattle().m_curAttackActor != null 
		    && BattleManager.Instance().GetCurBattle().m_curAttackActor.isAuto )
		{
			return ;
		}
		
		BattleManager.Instance().GetCurBattle().NotifySelected( null , m_Actor , m_SelectArea);

		AudioManager.Instance().PlayUIAudio( "ButtonOK" );

		hasClick = false;
		m_ClickTime = 0f;
	}

	private void OnClickArrow( GameObject g ) 
	{	
		OnClick();
	}

	//设置闪光标识
	public void SetFlash( )
	{
		inFlash = true;
		m_FlashTime = 0f;
		m_Flash.spriteName = "Flash";
		m_Flash.gameObject.SetActive(true);
	}
	
	//清除闪光标识
	public void ClearFlash()
	{
		inFlash = false;
		m_FlashTime = 0f;
		m_Flash.gameObject.SetActive(false);
	}

	// 背景点击
	private void OnClickBG( GameObject g ) 
	{
		// Only HUDs that are not targets, during manual input in the current battle, react. The
		// sound plays on every such click, but the reason popup waits for the debounce.
		if ( m_SelectArea == -1 
		    && BattleManager.Instance().GetCurBattle() != null 
		    && BattleManager.Instance().GetCurBattle().m_curBattleState == BattleState.WAITFORINPUT
		    && Battle.s_IsAuto == false )
		{
			// make sound
			AudioManager.Instance().PlayUIAudio( "ButtonOK" );
			if ( hasClick == false ) {
				m_ClickTime = 0f;
				hasClick = true;
				if ( m_Actor != null && m_Actor.GetActor() != null )
				{
					Vector3 worldpt = CameraManager.Instance().m_Camera.WorldToViewportPoint( m_Actor.GetActor().transform.position );
					PopMsgData.Instance().ShowFightPopMsg( GetunReasonStr( m_UnselectReason ) , UICamera.mainCamera.ViewportToWorldPoint( worldpt ) );
				}
			}
		}
	}

	/// <summary>
	/// Maps each unselectable reason to its tip text. SHEEPSUMMON shares the UNSELESUMMON text, and
	/// any unlisted reason gets the default text.
	/// </summary>
	public static string GetunReasonStr(UNSELECT _uSelect)
	{
		switch (_uSelect) {
		case UNSELECT.ONLY_SELF:
			return TextIndex.HUD_956_0;
		case UNSELECT.ONLY_FRIEND:
			return TextIndex.HUD_958_0;
		case UNSELECT.NEED_SHITI:
			return TextIndex.HUD_960_0;
		case UNSELECT.NEED_EMPTY:
			return TextIndex.HUD_962_0;
		case UNSELECT.CANNOTRELIVE:
			return TextIndex.HUD_964_0;
		case UNSELECT.MAGICIMMU:
			return TextIndex.HUD_966_0;
		case UNSELECT.CANNOTATTACKFLY:
			return TextIndex.HUD_968_0;
		case UNSELECT.CANNOTATTACKGROUND:
			return TextIndex.HUD_970_0;
		case UNSELECT.ONLYSELECTUNDEAD:
			return TextIndex.HUD_972_0;
		case UNSELECT.CANNOTATTACKUNDEAD:
			return TextIndex.HUD_974_0;
		case UNSELECT.UNSELESUMMON:
			return TextIndex.HUD_976_0;
		case UNSELECT.UNSELEHERO:
			return TextIndex.HUD_978_0;
		case UNSELECT.UNSELEMACHE:
			return TextIndex.HUD_980_0;
		case UNSELECT.ONLY_NIUTOU:
			
			return TextIndex.HUD_982_0;
		case UNSELECT.PHYCALIMMU:
			
			return TextIndex.HUD_984_0;
		case UNSELECT.IMFIX:
			
			return TextIndex.HUD_986_0;
		case UNSELECT.SHEEPSUMMON:
			
			return TextIndex.HUD_976_0;
		case UNSELECT.HIDEN:
			
			return TextIndex.HUD_990_0;
		case UNSELECT.NORANGE:
			
			return TextIndex.HUD_992_0;
		case UNSELECT.NOSELLF:
			
			return TextIndex.HUD_994_0;
		case UNSELECT.IMNET:
			
			return TextIndex.HUD_996_0;
		case UNSELECT.NOSUITPOS:
			return TextIndex.HUD_998_0;
		case UNSELECT.NOTINT:
			return TextIndex.HUD_1000_0;
		case UNSELECT.NOBUFF:
			return TextIndex.HUD_1002_0;
		case UNSELECT.NODEBUFF:
			return TextIndex.HUD_1004_0;
		case UNSELECT.ONLYSUMMON:
			return TextIndex.HUD_TIP_ONLYSUMMON;
		case UNSELECT.NOSHEEP:
			return TextIndex.HUD_TIP_NOCHANGE;
		default:
			return TextIndex.HUD_1006_0;
		}
	}
	
	/// <summary>
	/// Bar background tint for boss and hero units.
	/// </summary>
	public readonly static Color _GoldColor = new Color( 1 , (208 / 255f) , (56 / 255f) );
	public readonly static Color _ColrBlue = new Color(0.2f, 0.7529412f, 1);

	/// <summary>
	/// Releases this HUD's summon circle and the shared static one, so calling it on any HUD clears
	/// the shared circle for all of them. It then destroys the preview model.
	/// </summary>
	public void ReleaseAllEffect()
	{
		// 招唤特效
		if ( m_ZhaoHuanEffect != null )
		{
			EffectManager.Instance().ReleaseEffect( m_ZhaoHuanEffect );
			m_ZhaoHuanEffect = null;
		}
		
		if ( s_ZhaoHuanEffect2 != null )
		{
			EffectManager.Instance().ReleaseEffect( s_ZhaoHuanEffect2 );
			s_ZhaoHuanEffect2 = null;
		}
		
		ReleaseSummonShow();
	}
}
