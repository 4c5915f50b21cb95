/*
 * Displays one actor on the battle map, driven by state that comes from outside. It holds the
 * actor's loaded model, its HUD, its minimap flag and two effects that are loaded on demand. A
 * small state machine picks the idle, run or skill animation. Server position updates either snap
 * the actor or start a short interpolation, and Update advances that interpolation every frame.
 * Visibility depends on both the hidden flag (mHiden) and the fog result (mVisiable), and
 * ShowModeAndHud applies it to the model, the HUD and the minimap flag together.
 */
using UnityEngine;
using System.Collections.Generic;
using common;

////////////////////////////////////////////////////////////////////
//文件:FightActor.cs
//说明:BattleMap的战斗角色基类,用于控制显示,会自动播放动画的角色的移动,
//当移动到指定位置后会停止播放,除非重新指定再移动到其他位置后
//会重新播放动画,这里的角色播放动画无任何逻辑.
////////////////////////////////////////////////////////////////////
public class FightActor : FogWarBase
{
	public Animation m_Anim;
	public GameObject m_Mode;	
	public ModeFlag m_ModeFlag;	
	public int m_GameState;
	
	public int m_CastID;
	public BattleMapAFlag m_MiniMapFlag;
	public MapHud m_Hud;
	
	public bool m_HudStartLoad;
	public bool m_ModeStartLoad;

	//核心部分
	public string m_HeroName;
	public string m_Rank;
	public int	m_IRank;
	public int 	m_Team;
	
	public bool m_InFight;
	public bool m_NoNet;
	
	/// <summary>
	/// Both effects are created lazily: the Show method asks ResManager to load the prefab when the
	/// field is null, and the matching Notify method stores the result when it arrives.
	/// </summary>
	public GameObject m_JiaSuEffect;//加速效果
	public GameObject m_FanYinEffect;	//反隐
	public float m_FanYinTime = 0f;
	private const float FANYIN_TIME = 3f;
	private const float _MSG_DELAY = 0.25f;
	/// <summary>
	/// These are shared scratch vectors for every actor, and FightHero.GetNextPos also uses
	/// s_TempVector. Callers set only the components they need, so any component they leave alone
	/// keeps whatever value was last written.
	/// </summary>
	public static Vector3 s_TempVector = Vector3.zero;
	public static Vector3 s_TempVector2 = Vector3.zero;
	
	/// <summary>
	/// This is 1 normally and 1.5 while FF_ADDSPEED is active. A value above 1 is what makes the
	/// speed effect show, and it also scales run speed and interpolation time.
	/// </summary>
	public float m_SpeedScale = 1f;
	public List<int> m_HeroList;
	
	public int m_ResID = 105;
	public int m_Level = 1;
	public bool mVisiable = true;
	
	/// <summary>
	/// The effect is placed at the actor's current position and a 3 second countdown starts, which
	/// UpdateEffect consumes. If the effect is not loaded yet, a load keyed by m_CastID is
	/// requested instead, and NotifyFanYinEffect then calls back here.
	/// </summary>
	public void ShowFanYinEffect()
	{
		if(m_FanYinEffect != null)
		{
			m_FanYinEffect.gameObject.SetActive(true);
			m_FanYinEffect.transform.position = mTrans.position;
			m_FanYinTime = 3f;
		}else
		{
			ResManager.Instance().LoadFanYinEffect("Effect/skill/zhanchangfanyin/zhanchangfanyin",m_CastID);
		}
	}
	
	public void ShowJiaSuEffect()
	{
		if(m_JiaSuEffect != null)
		{
			// A hidden actor that is not on the hero's team keeps its speed effect off, so the
			// effect cannot show where the actor is.
			if(mHiden && m_Team != BattleMap.Instance().m_HeroTeam)
			{
				m_JiaSuEffect.gameObject.SetActive(false);
			}else
			{
				m_JiaSuEffect.gameObject.SetActive(true);
			}
		}else
		{
			ResManager.Instance().LoadJiaSuEffect("Effect/skill/zhanchangjiasu/zhanchangjiasu",m_CastID);
		}
	}
	
	public void EndJiaSuEffect()
	{
		if(m_JiaSuEffect != null)
		{
			m_JiaSuEffect.gameObject.SetActive(false);
		}
	}
	
	/// <summary>
	/// If an effect is already held, the newly loaded copy is destroyed, so only one instance
	/// exists per actor.
	/// </summary>
	public void NotifyFanYinEffect(GameObject _Effect)
	{
		if(m_FanYinEffect != null)
		{
			Object.DestroyImmediate(_Effect);
			return;
		}
		
		m_FanYinEffect = _Effect;
		m_FanYinEffect.transform.parent = this.mTrans;
		UtilTools.InitGameObject(_Effect);
		// InitGameObject runs while the effect is a child of the actor. The effect is then moved
		// under the battle map object, so it stays where ShowFanYinEffect places it instead of
		// following the actor.
		m_FanYinEffect.transform.parent = SceneManager.Instance().m_BattleMapObject.transform;
		ShowFanYinEffect();
	}
	
	public void NotifyJiaSuEffect(GameObject _Effect)
	{
		if(m_JiaSuEffect != null)
		{
			Object.DestroyImmediate(_Effect);
			return;
		}
		
		m_JiaSuEffect = _Effect;
		m_JiaSuEffect.transform.parent = this.mTrans;
		UtilTools.InitGameObject(_Effect);
		
		// The buff may have started or ended while the load was in progress, so the current speed
		// scale decides whether the effect appears.
		if(m_SpeedScale > 1f)
		{
			ShowJiaSuEffect();
		}else
		{
			EndJiaSuEffect();
		}
	}
	
	/// <summary>
	/// A value of 0 takes the actor out of the fight. Any other value puts it in the fight and
	/// forces the idle state.
	/// </summary>
	public void SetInBattle(int inBatle)
	{
		if(inBatle == 0)
		{
            m_InFight = false;
			
			if(m_Hud != null)
			{
               m_Hud.SetInFight(false);
			}
		}else
		{
            m_InFight = true;
			
			if( m_Hud != null )
			{
                m_Hud.SetInFight(true);
			}
			
			SetState(STATE_IDLE);
		}
	}
	
	//设置联网中的状态    
	public void SetNoNet( bool isNoNet )
	{
		m_NoNet = isNoNet;
		
		if(m_Hud != null)
		{
			m_Hud.SetNoNet(isNoNet);
		}
		
		if(m_NoNet)
		{
			SetState(STATE_IDLE);
		}
	}
	
	/// <summary>
	/// A restTime of 0 means the flagged state has ended and is cleared. Any other value applies
	/// the state. Flags not tested here, such as FF_DUN, are ignored.
	/// </summary>
	public virtual void InitRoleState(RoleStateItem _state)
	{
		int flag = _state.state;
		int time = _state.restTime;

		if(time == 0)
		{
			if(flag == FF_BATTLE)
			{
				m_InFight = false;
				
				if( m_Hud != null )
				{
					m_Hud.SetInFight(false);
				}
			}
			else if(flag == FF_HIDEN)
			{
				SetUnHiden();
			}
			else if(flag == FF_ADDSPEED)
			{
				m_SpeedScale = 1f;
				EndJiaSuEffect();
			}else if(flag == FF_NoNET)
			{
				SetNoNet(false);
			}
		}else
		{
			if(flag == FF_BATTLE)
			{
				m_InFight = true;
				
				if( m_Hud != null )
				{
					m_Hud.SetInFight(true);
				}
				
				SetState(STATE_IDLE);
			}
			else if(flag == FF_HIDEN)
			{
				SetHiden();
			}
			else if(flag == FF_ADDSPEED)
			{
				m_SpeedScale = 1.5f;
				ShowJiaSuEffect();
			}else if(flag == FF_NoNET)
			{
				SetNoNet(true);
			}
		}
	}
	
	/// <summary>
	/// SetAnim does nothing until this has run, because it needs m_Mode and m_Anim. Visibility, the
	/// hidden state and the idle state are applied again so that a model loaded late matches what
	/// was already set. The model is expected to carry a ModeFlag component.
	/// </summary>
	public void InitMode(GameObject Mode)
	{
		m_Mode = Mode;
		m_Mode.transform.parent = this.mTrans;
		UtilTools.InitGameObject(m_Mode);
		m_Anim = Mode.GetComponent<Animation>();
		m_ModeFlag = Mode.GetComponent<ModeFlag>();
		m_ModeFlag.m_bShowBakeShadow = false;
		
		Mode.transform.localScale = Vector3.one;
		
		Mode.gameObject.SetActive(true);
		SetVisiable(mVisiable);
		
		if(this.mHiden)
		{
			this.SetHiden();
		}
		else
		{
			this.SetUnHiden();
		}
		
		this.SetState(STATE_IDLE);
	}
	
	// Use this for initialization
	void Start () 
	{
	}
	
	public AnimationState m_AmState;
	public AnimationClip m_AmClip;
	public float m_AmTime;
	public float m_curAmTime;
	public string m_curAnimName;
	
	//加载动画
	public void SetAnim(string animID,bool isLoop = false)
	{
		if(m_Mode == null)
		{
			return;
		}
		
		if(m_Anim == null)
		{
			return;
		}
		
		m_AmState = m_Anim[animID];
		
		if( m_AmState == null )
		{
			return;
		}

		//设置重复
		if(isLoop)
		{
			m_AmState.wrapMode = WrapMode.Loop;
		}else
		{
			m_AmState.wrapMode = WrapMode.ClampForever;
		}
		
		m_Anim.Play(animID);
		
		m_AmClip = m_AmState.clip;
		m_AmTime = m_AmClip.length;
		m_curAmTime = 0.0f;
		
		// Play does not restart a state that is already playing, so replaying the same non-looping
		// clip rewinds it by hand.
		if(m_curAnimName == animID && !isLoop)
		{
			m_AmState.time = 0.0f;
		}
		
		m_curAnimName = animID;
	}

	//播放的动画是否已经结束
	public bool IsAnimEnd()
	{
		if(m_AmState == null )
		{
			return false;
		}
		
		if(m_AmState.wrapMode == WrapMode.Loop)
		{
			return false;
		}
		
		if(m_curAmTime > m_AmTime)
		{
			return true;
		}

		return false;
	}
	
	public int m_ActorState = STATE_NONE;
	public int m_LastActorState = STATE_NONE;
	/// <summary>
	/// This records whether the model was last shown, so ShowModeAndHud can restart the state's
	/// animation only when the model goes from hidden to shown.
	/// </summary>
	public bool m_LastActorShow = false;
	public const int STATE_NONE = 0;		    //无
	public const int STATE_IDLE = 1;			//待机
	public const int STATE_RUN = 2;			    //移动
	public const int STATE_KAIQI = 3;			//开启
	public const int STATE_RUNTO = 4;           //状态移动:客户端
	public const int STATE_RUNANDSTOP = 5;      //状态移动:服务器


	/// <summary>
	/// These are the values of RoleStateItem.state that InitRoleState reads.
	/// </summary>
	public const int FF_BATTLE = 0;		//战斗
	public const int FF_HIDEN = 1;		//隐身
	public const int FF_ADDSPEED = 2;	//加速
	public const int FF_DUN = 3;		//无敌
	public const int FF_NoNET = 4;		//联网

	public bool mHiden = false;

	public Vector3 m_TargetPos = Vector3.zero;
	public Vector3 m_TargetDir = Vector3.zero;
	public Vector3 m_NowPos = Vector3.zero;
	public Vector3 m_NowDir = Vector3.zero;
	/// <summary>
	/// This is the distance to the hero, compared in squared form, within which server updates are
	/// interpolated. Beyond it they snap.
	/// </summary>
	private float m_HidenDir = 2.0f;
	private float curRunTime;
	/// <summary>
	/// This is how long the current interpolation lasts, derived from distance and speed and capped
	/// at 0.5 seconds.
	/// </summary>
	private float MaxRunTime = 0.25f;

	//状态切换
	public virtual void SetState( int _state  ,bool bForce = false)
	{
		if( m_ActorState == _state && !bForce )
		{
			return;
		}
		
		m_LastActorState = m_ActorState;
		m_ActorState = _state;
		
		switch(_state)
		{
			case STATE_NONE:
				break;
			
			case STATE_IDLE:
				if( m_curAnimName != "idle" || bForce  )
				{
					SetAnim("idle" , true);
				}
				break;
				
			case STATE_KAIQI:
				SetAnim("skill" , true);
				break;
				
			case STATE_RUN:
			case STATE_RUNTO:
			case STATE_RUNANDSTOP:
				if( m_curAnimName != "run" || bForce  )
				{
					SetAnim("run" , true);
				}
				break;
		}
	}
	
	/// <summary>
	/// Only actors on other teams lose their model, HUD, minimap flag and speed effect. Every actor
	/// gets the hidden shader, so teammates still see their allies.
	/// </summary>
	public virtual void SetHiden()
	{
		mHiden = true;
		
		if( m_Team != BattleMap.Instance().m_HeroTeam )
		{
			ShowModeAndHud(false);
			if(m_JiaSuEffect != null)
			{
				m_JiaSuEffect.SetActive(false);
			}
		}
		
		if(m_ModeFlag != null)
		{
			m_ModeFlag.SetHidenShader(false);
		}
	}
	
	/// <summary>
	/// The shader is always restored, but the model and HUD come back only if fog visibility
	/// (mVisiable) allows it. The speed effect returns only while the speed scale is still above 1.
	/// </summary>
	public virtual void SetUnHiden()
	{
		mHiden = false;
		
		if(m_ModeFlag != null)
		{
			m_ModeFlag.ResetShader(false);
		}
		
		if(!mVisiable)
			return;
		
		ShowModeAndHud(true);
		
		if(m_SpeedScale > 1f)
		{
			if(m_JiaSuEffect != null)
			{
				m_JiaSuEffect.SetActive(true);
			}
		}
	}
	
	public virtual void SetHud( MapHud _hud )
	{
		m_Hud = _hud;
		m_Hud.SetActor(this);
		
		// A HUD that arrives after an enemy has already been hidden, or after it has left fog
		// visibility, is hidden straight away.
		if(mHiden || !mVisiable)
		{
			if( m_Team != BattleMap.Instance().m_HeroTeam )
			{
				_hud.Hiden();
			}
		}
	}
	
	/// <summary>
	/// m_MiniMapFlag must be set here because it is used before any null check. The flag is marked
	/// free and deactivated through ShowModeAndHud before the reference is dropped. The model, the
	/// effects, the HUD and this object are then destroyed.
	/// </summary>
	public void Exit()
	{
		BattleMap.Instance().m_Actors.Remove( this );
		m_MiniMapFlag.inUse = false;
		ShowModeAndHud(false);
		m_MiniMapFlag = null;
		
		if(m_Mode != null)
		{
			Destroy(m_Mode);
			m_Mode = null;
		}
		
		if(m_FanYinEffect != null)
		{
			Destroy(m_FanYinEffect);
			m_FanYinEffect = null;
		}
		
		if(m_JiaSuEffect != null)
		{
			Destroy(m_JiaSuEffect);
			m_JiaSuEffect = null;
		}
		
		if(m_Hud != null)
		{
			Destroy(m_Hud.gameObject);
			m_Hud = null;
		}
		
		Destroy(base.gameObject);
	}
	
    /// <summary>
    /// FogWarBase calls this with the fog result. While the actor is hidden, the value is only
    /// recorded, and SetUnHiden applies it later.
    /// </summary>
    public override void SetVisiable (bool visable)
    {
		mVisiable = visable;
		
		if(mHiden)
			return;
		
		ShowModeAndHud(mVisiable);
    }
	
	//显示或隐藏MOde和Hud
	public void ShowModeAndHud(bool show)
	{
		if( m_Mode != null )
		{
			m_Mode.SetActive(show);
			
			if(m_LastActorShow != show)
			{
				m_LastActorShow = show;
				
				if(m_LastActorShow)
				{
					// Reactivating the model is followed by re-entering the current state with
					// bForce, which restarts its animation.
					SetState(m_ActorState ,true);
				}
			}
		}
		
		if(m_Hud != null)
		{
			if(show)
			{
				m_Hud.Show();
			}
			else
			{
				m_Hud.Hiden();
			}
		}
		
		if(m_MiniMapFlag != null)
		{
		    m_MiniMapFlag.gameObject.SetActive(show);
		}
	}
	
	//设置地图上标示的位置
	public void SetMiniMapFlag()
	{
		
		float localX, localY;
		Vector3 pos = mTrans.position;
		// World x and z map to the flag's local x and y at a scale of 8.42. For example, world
		// (10, 0, 5) becomes local (84.2, 42.1).
		localX = pos.x * 8.42f;
		localY = mTrans.position.z * 8.42f;
		
		s_TempVector2.x = localX;
		s_TempVector2.y = localY;
		m_MiniMapFlag.transform.localPosition = s_TempVector2;
	}
	
	//立即设置当前位置
	public void  SetPos(float x , float z)
	{
		s_TempVector.x = x;
		s_TempVector.z = z;
		mTrans.position = s_TempVector;
	}
	

	//判定客户端域服务器
	public void SetRunToAndDir(float x, float z,float dx, float dz)
	{
		bool bIgnore = false;
		
		//判断距离网络位置的差值
		if(mHiden || !mVisiable)
		{
			bIgnore = true;
		}
		
		if(!bIgnore && BattleMap.Instance().m_Hero != null)
		{	
			
			Vector3 _t = mTrans.position - BattleMap.Instance().m_Hero.mTrans.position;
			
			float towardLine = _t.sqrMagnitude;
			
			if(towardLine > m_HidenDir * m_HidenDir || towardLine < 0.000001f)
			{
				bIgnore = true;
			}
		}
		
		//立即设置
		if(bIgnore)
		{
			s_TempVector.x = x;
			s_TempVector.z = z;            	
			// y is zeroed before the position is assigned. It stays zero for the forward vector
			// built from (dx, 0, dz).
			s_TempVector.y = 0f;
			mTrans.position = s_TempVector;
			
			s_TempVector.x = dx;
			s_TempVector.z = dz;
			mTrans.forward = s_TempVector;

			SetState(STATE_IDLE);
		}else
		{
			m_TargetPos.x = x;
			m_TargetPos.z = z;	
			m_TargetDir.x = dx;
			m_TargetDir.z = dz;		

            m_NowPos = mTrans.position;
            m_NowDir = mTrans.forward;

			curRunTime = 0f;
			// The time is the distance divided by the speed. For example, 0.3 units at a speed
			// scale of 1.5 gives 0.3 / 1.5 = 0.2 seconds, while 2 units at a scale of 1 gives 2
			// seconds, which is capped to 0.5.
			MaxRunTime = (m_TargetPos - m_NowPos).magnitude / (FightHero.RUN_SPEED * m_SpeedScale);
			
			if(MaxRunTime > 0.5f)
			{
				MaxRunTime = 0.5f;
			}
			
			//位置设定为STATE_RUNANDSTOP
			SetState(STATE_RUNANDSTOP);
		}
	}

	/// <summary>
	/// This always interpolates toward the target, with the x and z of the facing taken from dx and
	/// dz, and then enters STATE_RUN. The actor therefore keeps moving forward after reaching the
	/// point.
	/// </summary>
	public void SetPosAndDir(float x, float z,float dx, float dz)
	{
		bool bIgnore = false;
		
		//判断距离网络位置的差值
		if(mHiden || !mVisiable)
		{
			bIgnore = true;
		}
		
		if(!bIgnore && BattleMap.Instance().m_Hero != null)
		{	
			
			Vector3 _t = mTrans.position - BattleMap.Instance().m_Hero.mTrans.position;
			
			float towardLine = _t.sqrMagnitude;
			
			if(towardLine > m_HidenDir * m_HidenDir || towardLine < 0.000001f)
			{
				bIgnore = true;
			}
		}
		
		m_TargetPos.x = x;
		m_TargetPos.z = z;
		m_TargetDir = (m_TargetPos - mTrans.position).normalized;

		m_TargetDir.x = dx;
		m_TargetDir.z = dz;
		
		m_NowPos = mTrans.position;
		m_NowDir = mTrans.forward;
		
		curRunTime = 0f;
		MaxRunTime = (m_TargetPos - m_NowPos).magnitude / (FightHero.RUN_SPEED * m_SpeedScale);
		
		if(MaxRunTime > 0.5f)
		{
			MaxRunTime = 0.5f;
		}
		
		//位置设定为STATE_RUNTO
		SetState(STATE_RUNTO);	
	}
	
	/// <summary>
	/// The countdown runs only while it is positive, and the effect is turned off in the frame it
	/// reaches zero.
	/// </summary>
	public void UpdateEffect()
	{
		if (m_FanYinTime > 0)
		{
			m_FanYinTime -= Time.deltaTime; 
			if (m_FanYinTime <= 0 && m_FanYinEffect != null)
				m_FanYinEffect.SetActive(false);
		}	
	}
	
	//每帧的Update
	public virtual void Update()
	{		
		//播放动画计时
		m_curAmTime += Time.deltaTime;
		
		//可见#并且非隐身状态更新
		if(mVisiable && !mHiden)
		{
			SetMiniMapFlag();
		}
		
		//播放和移动
		switch(m_ActorState)
		{
			case STATE_RUN:
				this.mTrans.position += this.mTrans.forward * FightHero.RUN_SPEED * Time.deltaTime * m_SpeedScale * 0.2f;
				break;
				
			case STATE_RUNANDSTOP:
                curRunTime += Time.deltaTime;
                
                if (curRunTime >= MaxRunTime)
                {
                    this.mTrans.forward = m_TargetDir;
                    this.mTrans.position = m_TargetPos;
                    SetState(STATE_IDLE);
                }
                else
                {
                    // t goes from 0 to just under 1 across MaxRunTime. For example, halfway
                    // through a 0.4 second run, t is 0.5.
                    float t = curRunTime / MaxRunTime;
                    this.mTrans.forward = Vector3.Lerp(m_NowDir, m_TargetDir, t);
                    this.mTrans.position = Vector3.Lerp(m_NowPos, m_TargetPos, t);
                }
			    break;
			case STATE_RUNTO:
                curRunTime += Time.deltaTime;
			
                if (curRunTime >= MaxRunTime)
                {
                    this.mTrans.forward = m_TargetDir;
                    this.mTrans.position = m_TargetPos;
                    SetState(STATE_RUN);
                }
                else
                {
                    float t = curRunTime / MaxRunTime;
                    this.mTrans.forward = Vector3.Lerp(m_NowDir, m_TargetDir, t);
                    this.mTrans.position = Vector3.Lerp(m_NowPos, m_TargetPos, t);
                }              
			    break;
		}
		
		UpdateEffect();
		
	}
	
	public void SetGameState(int _state)
	{
		m_GameState = _state;
	}
	public int m_curResID;
	/// <summary>
	/// While opening is active, the resource id is kept and the HUD bar is shown. When it ends, the
	/// id is reset to 0 and the bar is hidden.
	/// </summary>
	public virtual void SetKaiQI(int _ID , bool kaiqi)
	{		
		if(kaiqi)
		{
			m_curResID = _ID;
			
			if(m_Hud != null)
			{
				m_Hud.ShowBar();
			}
		}
		else
		{
			m_curResID = 0;
			if(m_Hud != null)
			{
				m_Hud.HidenBar();
			}
		}
	}

	/// <summary>
	/// The actor counts as shown only when it is both fog-visible and not hidden.
	/// </summary>
	virtual public bool IsShow()
	{
		if(!mVisiable)
		{
			return false;
		}
		
		if(mHiden)
		{
			return false;
		}
		
		return true;
	}
}
