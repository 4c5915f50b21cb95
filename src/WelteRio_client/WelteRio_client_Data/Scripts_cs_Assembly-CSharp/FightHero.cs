/*
 * The player's own actor. Joystick input moves it directly every frame, and while it runs it sends
 * MOVE messages to the battle map, followed by a STOP message when it returns to idle. A rigidbody
 * and capsule collider are added at Start so that collision callbacks can count contacts, and
 * those contacts shrink steps that push into an obstacle. Hide, HUD and state handling are
 * overridden so the hero is never hidden from its own client.
 */
using UnityEngine;

////////////////////////////////////////////////////////////////////
//文件:FightHero.cs
//说明:BattleMap的玩家角色类
//它继承了FightActor类,负责玩家的角色移动与战斗相关逻辑
////////////////////////////////////////////////////////////////////
public class FightHero : FightActor
{	
	public Transform m_CameraTarget;	
		
	public GameObject m_KaiQiEffect;
	public float m_kaiQiEffectTime = 0f;
	private const float MAX_KAIQI_TIME = 3.00f;
	/// <summary>
	/// FightActor also uses this speed to compute interpolation times and drift speed.
	/// </summary>
	public static readonly float RUN_SPEED = 1f;

	private Rigidbody mRigidbody;
	private bool Moving;
	private int mCollisionCount;
	private Vector3 mTriggerDirection = Vector3.zero;
	private bool bEnableMove = true;

	/// <summary>
	/// When the effect is missing, NotifyKaiQiEffectLoad receives the loaded object and shows it
	/// for MAX_KAIQI_TIME.
	/// </summary>
	public void ShowKaiQiEffect()
	{
		if(m_KaiQiEffect != null)
		{
			m_kaiQiEffectTime = MAX_KAIQI_TIME;
			m_KaiQiEffect.SetActive(true);
		}else
		{
            ResManager.Instance().LoadKaiQiEffect("Effect/skill/zhanchangbaqi/zhanchangbaqi");
		}
	}
	
    //初始化
    public void Start()
    {
        //CmaraTarget
        if (m_CameraTarget == null)
        {
            GameObject camtar = new GameObject("_CT");
            camtar.transform.parent = this.transform;
            // The offset (-4.354, 6.308, -4.204) scaled by 0.7 gives about (-3.05, 4.42, -2.94)
            // above and behind the hero, with the camera target pitched 45° and yawed 45°.
            camtar.transform.localPosition = new Vector3(-4.354f, 6.308f, -4.204f) * 0.7f; //45 45 0
            camtar.transform.localEulerAngles = new Vector3(45,45,0);
            m_CameraTarget = camtar.transform;
			
			LoadingUIData.Instance().NotifyLoadingStep();
        }

        //-------------------------------------------------网络帧同步需要
        //rigidbody 主角刚体与碰撞体组件
        if (mRigidbody == null)
        {
            // The body has no gravity and its velocity is zeroed on every contact, so the physics
            // engine never moves the hero. It exists only so the collision callbacks fire.
            mRigidbody = gameObject.AddComponent<Rigidbody>();
			mRigidbody.useGravity = false;

            CapsuleCollider cc = gameObject.AddComponent<CapsuleCollider>();
            Vector3 vectorCenter = cc.center;
			
			vectorCenter.y = 0.31f;
            cc.radius = 0.3f;
			cc.height = 0.5f;
			cc.center = vectorCenter;
        }
    }
    
    public Vector3 m_MoveDirct = Vector3.zero;

    //移动逻辑按摇杆的移动直接改变主角的位置，不用游戏本身的引擎
    private void UpdateMove()
    {
		if(!BattleMap.Instance().m_BattleStart)
		{
			return;
		}
		
		if(m_InFight)
		{
			return;
		}
		
        float _x = 0f;
        float _z = 0f;
		
		if(GameJoystick.s_GameJoystick != null)
		{
			_x = GameJoystick.s_GameJoystick.m_Direct.x;
			_z = GameJoystick.s_GameJoystick.m_Direct.y;
		}


		m_MoveDirct.x = _x;
		m_MoveDirct.z = _z;

        if (m_MoveDirct.x == 0f && m_MoveDirct.z == 0f)
        {
            if (m_ActorState == STATE_RUN)
            {
                SetState(STATE_IDLE);
            }
        }
        else
        {
            Move(m_MoveDirct * RUN_SPEED * Time.deltaTime * m_SpeedScale);
        }
    }
    
	//每帧的Update
	public override void Update()
	{
        UpdateMove();

		UpdateRunMsg();

		SetMiniMapFlag();
		UpdateEffect();
		if(m_kaiQiEffectTime > 0)
		{
			m_kaiQiEffectTime -= Time.deltaTime;
			if( m_kaiQiEffectTime <= 0 && m_KaiQiEffect != null )
			m_KaiQiEffect.gameObject.SetActive(false);
		}
	}

	
	public void NotifyKaiQiEffectLoad(GameObject _effect)
	{
		m_KaiQiEffect = _effect;
		m_KaiQiEffect.transform.parent = this.mTrans;
		UtilTools.InitGameObject(_effect);
		m_kaiQiEffectTime = MAX_KAIQI_TIME;
		m_KaiQiEffect.SetActive(true);
	}
	
	public float m_runTime = 0;
	private const float RUN_MSG_DELAY = 0.5f;
	/// <summary>
	/// While running out of a fight, MOVE is resent every 0.5 seconds. Entering STATE_RUN sends one
	/// at once and resets the timer.
	/// </summary>
	private void UpdateRunMsg()
	{
		if(m_ActorState == STATE_RUN)
		{
			m_runTime = m_runTime + Time.deltaTime;
			
			if(m_runTime >= RUN_MSG_DELAY)
			{
				if(!m_InFight)
				{
					BattleMap.Instance().SendBMMsg(BMMSG.MOVE,0);
				}
				m_runTime = 0;
			}
		}
	}
	
#region 移动逻辑，用于战斗中的碰撞检测
	//根据当前位置和方向估计下步的位置,为避免有problem，估计为1/2步
	public Vector3 GetNextPos()
	{
		s_TempVector = this.mTrans.position + this.mTrans.forward * 1f * RUN_SPEED * 0.5f * m_SpeedScale;
        s_TempVector.y = 0f;

		return s_TempVector;
	}
	
	public bool IsMoving(Vector3 _Dir)
	{
		// A squared length of 0.0001 means any step shorter than 0.01 units counts as not moving.
		if(_Dir.sqrMagnitude < 0.0001)
		{
			return false;
		}

        return true;
	}
	private void Move(Vector3 _Dir)
	{
        if (IsMoving(_Dir))
        {
            Moving = true;
            this.mTrans.forward = _Dir.normalized;

			RealMove(_Dir);

			SetState(STATE_RUN);
        }
        else
        {
            Moving = false;
        }
	}
	/// <summary>
	/// While any contact is open, the step is cut according to the angle between it and the
	/// direction to the last contact. cos holds that angle in degrees. At 90° or less (into the
	/// obstacle) the step is scaled by 0.01, and beyond that by 0.75. Moving straight away at 180°
	/// keeps 75% of the step.
	/// </summary>
	private void RealMove(Vector3 _Dir)
	{
		if(mCollisionCount != 0)
		{
			bEnableMove = false;
		}
		else
		{
			bEnableMove = true;
		}

		if(!bEnableMove)
		{
			float cos = Vector3.Angle(_Dir, mTriggerDirection);
			if(cos <= 90.0f)
			{
				_Dir *= 0.01f;
			}	
			else
			{
				_Dir *= 0.75f;
			}
		}
		
		//根据出现碰撞后的碰撞对象的方向来决定主角下一步的移动量_Dir
		//每帧修改_Dir的*Time.deltaTime一定要在比如设置_Dir变量前就做好*号操作
		
        Vector3 newPos = this.mTrans.position + _Dir;
		this.mTrans.position = newPos;
	}

	//------------------------------------------------------------网络帧同步需要
    private void OnCollisionEnter(Collision collision)
    {
		GameObject touch = collision.gameObject;

		// Objects on layer 28 are ignored here, and also in Stay and Exit, which keeps the
		// increments and decrements paired.
		if(touch.layer == 28)//预留中间层
		{
			return;
		}

		mCollisionCount++;
		
		// Only the first contact point sets the blocked direction. A later collision replaces it,
		// even when earlier contacts are still open.
		Vector3 othetPos = collision.contacts[0].point;
		
		mTriggerDirection = othetPos - this.transform.position;
		
		mRigidbody.velocity = Vector3.zero;
    }

    private void OnCollisionStay(Collision collision)
    {
		GameObject touch = collision.gameObject;
		if(touch.layer == 28)
		{
			return;
		}
		mRigidbody.velocity = Vector3.zero;
    }

	private void OnCollisionExit(Collision collision)
    {
		GameObject touch = collision.gameObject;
		if(touch.layer == 28)
		{
			return;
		}
		mCollisionCount--;

		mRigidbody.velocity = Vector3.zero;
		mRigidbody.drag = 0.0f;

    }
#endregion

    /// <summary>
    /// mHiden is not changed, so the hero stays visible to its own client and only the shader
    /// changes.
    /// </summary>
    public override void SetHiden()
    {
		if(m_ModeFlag != null)
		{
			m_ModeFlag.SetHidenShader(false);
		}
    }
	
	public override void SetUnHiden()
    {
		if(m_ModeFlag != null)
		{
			m_ModeFlag.ResetShader(false);
		}
    }
    public override void SetHud(MapHud _hud )
    {
        m_Hud = _hud;
        m_Hud.SetActor(this);
    }
	
		//状态切换
	public override void SetState( int _state ,bool bForce = false)
	{
		if(m_ActorState == _state)
		{
			return;
		}
		
		m_LastActorState = m_ActorState;
		m_ActorState = _state;
		
		switch(_state)
		{
			case STATE_IDLE:
				//如果状态修改到IDLE，且之前为移动状态且不在战斗中，则通知服务器停止!
				if(m_LastActorState == STATE_RUN && !m_InFight)
				{
					BattleMap.Instance().SendBMMsg(BMMSG.STOP,0);
				}
				
				SetAnim("idle" , true);
				break;

			case STATE_RUN:
				m_runTime = 0;
				if(!m_InFight)
				{
					BattleMap.Instance().SendBMMsg(BMMSG.MOVE,0);
				}
				
				SetAnim("run" , true);
				break;
			case STATE_KAIQI:
				SetAnim("skill" , true);
				break;
		}
	}
	
	public void UpdateState()
	{
	}
	
	public override bool IsShow()
	{
		return true;
	}
}
