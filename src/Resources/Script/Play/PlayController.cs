/*
 * Plays a skill preview between the self role and the enemy role. Init takes both actors from the
 * main windows and calls SetStart, which builds a fresh SkillContext and puts the attacker into
 * ATTACK. Update then ticks the attacker, summons and defenders each frame until the skill
 * controller reports the skill over and the enemy is idle, restarting if repeat is set. It also
 * darkens the background through MSkillBG and runs a short, decaying vertical camera shake.
 */
using UnityEngine;
using System.Collections.Generic;

public class PlayController : MonoBehaviour
{

    public static PlayController _sPlayController;
    private ActorControler mSelf;
    private ActorControler mEnemy;
    private EffectFileMessage mData;
    public bool bPlay = false;
    public bool bRepeat = false;

    private SkillContext m_skillContext;


    void Awake()
    {
        // Registers the static instance that other code reaches this controller through, and
        // attaches the background darkener to the main camera.
        _sPlayController = this;
        mSkillBg = Camera.main.gameObject.AddComponent<MSkillBG>();
    }

    //初始化
    public void Init(EffectFileMessage efm,bool repeat)
    {
        bRepeat = repeat;
        mData = efm;
        Debug.Log(Main._sMain.mSelfEffectWindow.mRoleControll.mActor.GetActor(). gameObject.name);
        mSelf = Main._sMain.mSelfEffectWindow.mRoleControll.mActor;
        mEnemy = Main._sMain.mEnemyEffectWindow.mRoleControll.mActor;
        SetStart();
    }

    public void SetStart()
    {
        bPlay = true;
        List<StepMessage> mStepList = mData.mSteps;
        if (mStepList.Count == 0)
        {
            ErrorPanel._sErrorPanel.SetError("该技能没有设置步骤！");
            bPlay = false;
            return;
        }

        // The same new context is assigned to the attacker, so each start discards the previous
        // run's defenders and skill.
        m_skillContext = mSelf.m_SkillContext = new SkillContext();
        if (m_skillContext.m_defenderList == null)
		{
			m_skillContext.m_defenderList = new NList<ActorControler>();
        }
        m_skillContext.m_defenderList.Clear();
        // The primary enemy comes first, followed by every enemy in EnemysList, each reset to
        // IDLE, so all of them are updated during playback.
        m_skillContext.m_defenderList.Add(mEnemy);

		foreach (var enemy in Main._sMain.EnemysList)
		{
            enemy.SetActorState(ActorState.IDLE,true);
            m_skillContext.m_defenderList.Add(enemy);
		}

		mSelf.m_SkillContext.m_skill = new ActiveSkill();
        mSelf.m_SkillContext.m_skill.EffectFileMessage(mData);

		mSelf.SetActorState(ActorState.ATTACK,true);
		mEnemy.SetActorState(ActorState.IDLE,true);

	}
    
    MSkillBG mSkillBg;
    //技能背景
    public void SetToBlack(float drakValue)
    {
		if (mSkillBg == null)
		{
            mSkillBg = Camera.main.gameObject.AddComponent<MSkillBG>();
            mSkillBg.InitBlack(drakValue);
		}
		else
		{
			mSkillBg.InitBlack(drakValue);
		}

    }
    
    /// <summary>
    /// Ends the darkening by passing 1 to InitBlack, adding MSkillBG first if it is missing.
    /// </summary>
    public void EndBlack()
    {
		if (mSkillBg == null)
		{
			mSkillBg = Camera.main.gameObject.AddComponent<MSkillBG>();
			mSkillBg.InitBlack(1);
		}
		else
		{
			mSkillBg.InitBlack(1);
		}
	}

    void Update()
    {
        if (bPlay)
        {
            mSelf.Update();
            foreach (var summon in Main._sMain.SummonList)
            {
                summon.Update();
            }
			foreach (var enemy in m_skillContext.m_defenderList)
			{
                enemy.Update();
			}

            // Ending needs both a finished skill and an idle enemy. While the enemy is not yet
            // idle, this check repeats on later frames.
            if(mSelf.m_SkillControler != null && mSelf.m_SkillControler.mSkillOver)
            {
                mSelf.SetActorState(ActorState.IDLE,true);
                if(mEnemy.m_curActorState == ActorState.IDLE) {
                    mEnemy.SetActorState(ActorState.IDLE,true);

                    bPlay = false;
                    Debug.LogError("技能释放完毕");
                    Main._sMain.SetSoundOver();
                    EndBlack();

                    // With repeat on, SetStart runs again at once, rebuilding the context and
                    // re-entering ATTACK.
                    if (bRepeat)
                    {
                        SetStart();
                    }
                }

            }

		}
		else
		{
			// Outside playback, the attacker and any existing defenders keep updating. Summons
			// update only when a defender list exists.
			if (mSelf != null)
			{
				mSelf.Update();
			}
			if (m_skillContext != null && m_skillContext.m_defenderList != null)
			{
				foreach (var enemy in m_skillContext.m_defenderList)
				{
					enemy.Update();
				}
				foreach (var summon in Main._sMain.SummonList)
				{
					summon.Update();
				}
			}
		}
      
        if(bIsCameraShake)
        {
            float _deltaTime = Time.realtimeSinceStartup - curShakeTime;
            if(_deltaTime >= maxShakeTIme)
            {
                EndShake();
            }
            else
            {
                // The offset flips sign every frame and shrinks linearly to zero. With range 0.05,
                // shakeDelta is 0.025, so at 0.075 s of 0.15 s the camera sits 0.0125 above or
                // below its saved height.
                shakeDelta = -shakeDelta;
                curShakePostion.y = backUPPosition.y + shakeDelta * (maxShakeTIme - _deltaTime) /maxShakeTIme;
                Camera.main.transform.position=curShakePostion;
                Main._sMain.ActorCamra.transform.position = curShakePostion;
            }
        }
    }

    public void EndShake()
    {
        bIsCameraShake = false;
        // Both cameras return to the position saved when the shake began.
        Camera.main.transform.position = backUPPosition;
        Main._sMain.ActorCamra.transform.position = backUPPosition;
        curShakeTime = 0f;
    }

    private Vector3 backUPPosition;
    public bool bIsCameraShake = false;
    private float curShakeTime;
    private Vector3 curShakePostion;
    private float maxShakeTIme = 0.15f;
    private float shakeDelta = 0.05f;
    /// <summary>
    /// 镜头抖动
    /// </summary>
    /// <param name="_range">震动幅度</param>
    public void ShakeCamera(float _range = 0.05f)
    {
        // A shake that is already running is not restarted or strengthened.
        if (bIsCameraShake)  
        {
            return;
        }
        bIsCameraShake = true;
        shakeDelta = _range * 0.5f;
        curShakeTime = Time.realtimeSinceStartup;
        curShakePostion = backUPPosition = Camera.main.transform.position;
    }
    public void ResetShakeCameraPos()
    {
        if (bIsCameraShake)
        {
            // Rebases a running shake on the camera's current position, so the shake continues
            // around that position.
            curShakePostion = backUPPosition = Camera.main.transform.position;
        }
    }
}
