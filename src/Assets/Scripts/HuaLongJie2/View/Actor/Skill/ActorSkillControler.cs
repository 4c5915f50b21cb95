/*
 * Plays one actor's skill, frame by frame, from step data taken from the skill context. Init loads
 * the first step: its self and enemy effect items, queued sounds, time-scale items and animation.
 * Update then runs once per frame. It advances the step clock, handles screen darkening, and
 * routes by skill type to spawn each effect item once its start time passes; a step ends through
 * Next when its animation ends or its end time is exceeded. Hit spawns hit effects and calls
 * CountHurt, and InitWatingOver then sets a wait that Update counts down before setting the actor
 * state to BACK. All of this shares mCurTime, the item lists, mAttacker and the wave counters, so
 * Init must run before Update.
 */
using System.Collections.Generic;
using UnityEngine;

public class ActorSkillControler
{
	public EffectFileMessage mEffectFileMessage;

	/// <summary>
	/// Index into mEffectFileMessage.mSteps. Next increments it, and CreateAttackStep decrements it
	/// for multi-wave Normal skills so that the same step plays again.
	/// </summary>
	public int mAttackStep;

	/// <summary>
	/// Waves already played. It is compared with mMaxAttWaves by the wave loop in UpdateTypeSingle
	/// and by CreateAttackStep.
	/// </summary>
	public int mAttWaves;

	public float m_AttTime;

	/// <summary>
	/// Set by Init only for NormalFar skills whose skill reports continuing waves and whose wave
	/// count is above one. It switches UpdateTypeSingle to its repeating-wave loop and keeps Hit
	/// from marking the hurt as shown before the last wave.
	/// </summary>
	public bool mIsFaContinues;

	public ActorControler mActorControler;

	/// <summary>
	/// The targets an effect or a hit will act on. CreateAttackStep and UpdateTypeAll fill it from
	/// the defender list, and Hit empties it. MORE_LINE consumes it one target at a time.
	/// </summary>
	private List<ActorControler> mAttacker = new List<ActorControler>();

	/// <summary>
	/// One single-target list per defender slot. It is used when a SINGLE NormalFar skill with a
	/// row or all scope fires one projectile at each defender, so each effect keeps its own target
	/// list.
	/// </summary>
	private List<ActorControler>[] mExAttacker = new List<ActorControler>[6];

	public StepMessage mCurStepMessage;

	public Effect mCurEffect;

	public Effect mCurEffectEnemy;

	public bool mCreateEnemyEffect;

	/// <summary>
	/// Seconds elapsed in the current step. Next resets it, and so does each finished wave in
	/// UpdateTypeSingle; every spawn check compares an item's mStartTime against it.
	/// </summary>
	public float mCurTime;

	public SkillContext mContext;

	public bool mSkillOver;

	/// <summary>
	/// Set by Hit once damage has been shown. While mSkillOver is set and no wait is pending,
	/// Update waits for this flag before sending the actor back.
	/// </summary>
	public bool mHurtShow;

	public bool mRealOver;

	/// <summary>
	/// Interval clock for repeating ALL hits. It only grows while mUpdateSpeaceTime is set, which
	/// CreateAttackStep does when an ALL action item spawns.
	/// </summary>
	public float mSpaceTime;

	public bool mUpdateSpeaceTime;

	public EffectItem mCruEffectItem;

	/// <summary>
	/// The enemy item flagged as the action in the current step. It is kept out of
	/// mEnemyEffectItems so it is never spawned on a timer; it is passed to effects and Hit as the
	/// hit effect.
	/// </summary>
	public EffectItem mHurtEffect;

	public SkillSound mHurtSound;

	/// <summary>
	/// The self item flagged as the action in the current step. CountHurt calls take their hit
	/// type, hurt wave and camera shake from it, so every hurt path needs it set.
	/// </summary>
	public EffectItem mCreateHurtEffect;

	public List<EffectItem> mEnemyEffectItems;

	public List<EffectItem> mSelfEffectItems;

	public List<SkillSound> mSoundList;

	/// <summary>
	/// Time-scale windows of the current step, which UpdateTimeScale applies.
	/// </summary>
	public List<TimeItem> mChangePreList;

	private AudioSource mSoundLoop;

	/// <summary>
	/// Effect with no targets, spawned for ALL skills that have a hit interval; hits then come from
	/// the UpdateTypeAll timer instead.
	/// </summary>
	private GameEffect mSpecial;

	/// <summary>
	/// True once InitWatingOver has run; Update then counts mWatingTime down before ending.
	/// </summary>
	private bool mWatingSkillOver;

	/// <summary>
	/// Hurt index passed to CountHurt for ALL and MORE_LINE hits. Next zeroes it unless called with
	/// setWave false.
	/// </summary>
	private int mHurtWave;

	/// <summary>
	/// Position recorded by Next when entering the move step; UpdateRoleMove lerps from it, and the
	/// final Next puts a Normal attacker back there.
	/// </summary>
	public Vector3 mStartPos;

	/// <summary>
	/// Seconds still to wait after the last hit, so that defender reactions can finish before the
	/// attacker goes back.
	/// </summary>
	private float mWatingTime;

	public int mMaxAttWaves = 1;

	private ActorControler mSummonRole;

	/// <summary>
	/// Time since Init across all steps; it drives the darkening window, which is not tied to any
	/// single step.
	/// </summary>
	private float mSkillTotalTime;

	/// <summary>
	/// True while the camera darkening is applied.
	/// </summary>
	private bool mSetCamerBalck;

	/// <summary>
	/// True once darkening is finished or skipped, so it is not applied again.
	/// </summary>
	private bool mSetBlackOver;

	public bool isForceOver;

	/// <summary>
	/// Creates the lists on first use, then empties them and resets per-step timers and references.
	/// Init calls this first, so the step index, wave counters and darkening flags are set by Init
	/// rather than here.
	/// </summary>
	public void Clear()
	{
		if (mEnemyEffectItems == null)
		{
			mEnemyEffectItems = new List<EffectItem>();
		}
		if (mSelfEffectItems == null)
		{
			mSelfEffectItems = new List<EffectItem>();
		}
		if (mSoundList == null)
		{
			mSoundList = new List<SkillSound>();
		}
		if (mChangePreList == null)
		{
			mChangePreList = new List<TimeItem>();
		}
		mEnemyEffectItems.Clear();
		mSelfEffectItems.Clear();
		mSoundList.Clear();
		mChangePreList.Clear();
		mCurTime = 0f;
		mSpaceTime = 0f;
		mActorControler = null;
		mCurStepMessage = null;
		mSummonRole = null;
		mSkillOver = false;
		mHurtShow = false;
		mUpdateSpeaceTime = false;
		mCreateHurtEffect = null;
	}

	/// <summary>
	/// Plays each queued sound once, when the step clock reaches its time. The over flag both
	/// prevents a replay and lets AddSound reuse the entry.
	/// </summary>
	private void UpdateSound()
	{
		int i = 0;
		for (int count = mSoundList.Count; i < count; i++)
		{
			if (!mSoundList[i].over && mCurTime >= mSoundList[i].time)
			{
				mSoundList[i].over = true;
				AudioManager.Instance().PlayNormalSkillAudio(mSoundList[i], this);
			}
		}
	}

	public void SetLoopSoundOver()
	{
		// The bool cast is Unity's object check, so an AudioSource that has already been destroyed
		// also counts as false.
		if ((bool)mSoundLoop)
		{
			AudioManager.Instance().RemoveAudio(mSoundLoop.clip.name);
			mSoundLoop = null;
		}
	}

	/// <summary>
	/// Marks the given sound's AudioSource as looping and keeps it, so that SetLoopSoundOver can
	/// remove it when the step or the skill ends.
	/// </summary>
	public void SetLoopSound(GameObject sound)
	{
		mSoundLoop = sound.GetComponent<AudioSource>();
		mSoundLoop.loop = true;
	}

	/// <summary>
	/// Reuses the first entry already played before allocating a new one. For example, with entries
	/// [played, pending] the new sound overwrites the first entry and the list stays at two.
	/// </summary>
	private void AddSound(string soundname, float time, bool loop)
	{
		bool flag = true;
		int i = 0;
		for (int count = mSoundList.Count; i < count; i++)
		{
			if (mSoundList[i].over)
			{
				mSoundList[i].over = false;
				mSoundList[i].name = soundname;
				mSoundList[i].time = time;
				mSoundList[i].loop = loop;
				flag = false;
				break;
			}
		}
		if (flag)
		{
			SkillSound skillSound = new SkillSound();
			skillSound.over = false;
			skillSound.name = soundname;
			skillSound.time = time;
			skillSound.loop = loop;
			mSoundList.Add(skillSound);
		}
	}

	public void Init(SkillContext _skillContext, ActorControler contro)
	{
		Clear();
		// Clear has already dropped the controller and current step, so a null context leaves the
		// controller inert.
		if (_skillContext == null)
		{
			return;
		}
		mHurtWave = 0;
		mContext = _skillContext;
		mCreateEnemyEffect = false;
		// Step data for the whole skill. Steps are consumed in order, starting at index 0 below.
		mEffectFileMessage = mContext.m_skill.GetStepData();
		mAttackStep = 0;
		mSkillTotalTime = 0f;
		mSetCamerBalck = false;
		mSetBlackOver = false;
		mActorControler = contro;
		mCurStepMessage = mEffectFileMessage.mSteps[mAttackStep];
		mCurEffect = mCurStepMessage.mSelftEffect;
		SetLoopSoundOver();
		// The mCreate flags live on the step data objects, so they are reset here; otherwise items
		// spawned in an earlier cast would never spawn again.
		for (int i = 0; i < mCurEffect.list.Count; i++)
		{
			mCurEffect.list[i].mCreate = false;
			mSelfEffectItems.Add(mCurEffect.list[i]);
			if (mCurEffect.list[i].mAction)
			{
				mCreateHurtEffect = mCurEffect.list[i];
			}
			// A sound name of "None" or an empty name means the item has no sound.
			if (!mCurEffect.list[i].mSoundName.Equals("None") && mCurEffect.list[i].mSoundName.Length != 0)
			{
				AddSound(mCurEffect.list[i].mSoundName, mCurEffect.list[i].mSoundStartTime, mCurEffect.list[i].mSoundLoop);
			}
		}
		mCurEffectEnemy = mCurStepMessage.mEnemyEffect;
		for (int j = 0; j < mCurEffectEnemy.list.Count; j++)
		{
			mCurEffectEnemy.list[j].mCreate = false;
			// The action item becomes the hit effect instead of being queued, so it only appears
			// through effects and Hit.
			if (mCurEffectEnemy.list[j].mAction)
			{
				mHurtEffect = mCurEffectEnemy.list[j];
			}
			else
			{
				mEnemyEffectItems.Add(mCurEffectEnemy.list[j]);
			}
		}
		// For steps that end on the animation, the end time is taken from the animation's length.
		// UpdateRoleMove and the idle check use it.
		if (mCurStepMessage.mEndType == EffectEndType.ANIM)
		{
			mCurStepMessage.mEndTime = mActorControler.GetAnimTime(mCurEffect.action);
		}
		mActorControler.SetAnim(mCurEffect.action, mCurEffect.loop);
		mSkillOver = false;
		mSpecial = null;
		mAttacker.Clear();
		mWatingSkillOver = false;
		mAttWaves = 0;
		mMaxAttWaves = 1;
		mIsFaContinues = false;
		isForceOver = false;
		foreach (TimeItem timelist in mCurStepMessage.mSelftEffect.timelist)
		{
			timelist.startChange = false;
			timelist.endChange = false;
			mChangePreList.Add(timelist);
		}
		// Normal skills take their wave count from the context. NormalFar takes it only when the
		// skill continues waves, and with more than one wave it turns on the continuous loop.
		if (mEffectFileMessage.mSkillAttackType == EffectSkillType.Normal)
		{
			mMaxAttWaves = mContext.m_skillWave;
		}
		else if (mEffectFileMessage.mSkillAttackType == EffectSkillType.NormalFar && mContext.m_skill.isContinueWave())
		{
			mMaxAttWaves = mContext.m_skillWave;
			if (mMaxAttWaves > 1)
			{
				mIsFaContinues = true;
			}
		}
	}

	/// <summary>
	/// Moves to the next step. When the last step has been passed, the skill is finished instead.
	/// </summary>
	public void Next(bool setWave = true)
	{
		// The hurt index is kept before it may be reset, so that the ALL catch-up below starts
		// from the hits already counted.
		int num = mHurtWave;
		if (setWave)
		{
			mHurtWave = 0;
		}
		Battle.SetBattleSpeed();
		mAttackStep++;
		if (!mIsFaContinues)
		{
			// Spawns any self item of the finished step that never reached its start time, so that
			// step items are not skipped when a step ends early.
			foreach (EffectItem mSelfEffectItem in mSelfEffectItems)
			{
				if (!mSelfEffectItem.mCreate)
				{
					CreateAttackStep(mActorControler, mSelfEffectItem);
				}
			}
		}
		// Past the last step, the skill is marked over and the step lists are left as they are.
		if (mAttackStep >= mEffectFileMessage.mSteps.Count)
		{
			mSkillOver = true;
			if (mEffectFileMessage.mSkillAttackType == EffectSkillType.Normal)
			{
				// A Normal attacker that moved during the move step is put back at the recorded
				// start position, and any camera that follows the attacker is stopped.
				mActorControler.GetActor().gameObject.transform.position = mStartPos;
				BattleManager.Instance().ClearDisApper();
				Battle curBattle = BattleManager.Instance().GetCurBattle();
				if (curBattle != null)
				{
					BattleEffectCamera component = curBattle.transform.GetComponent<BattleEffectCamera>();
					if (component != null && component.m_bEffect && component.m_Type == BattleEffectCameraType.FOLLOW_ATTACKER)
					{
						component.StopEffectCamera();
					}
				}
			}
			// For ALL skills with several waves, the hurt is counted for each wave not yet
			// counted. For example, with m_skillWave 3 and num 1, it calls CountHurt(1) and
			// CountHurt(2).
			for (; mEffectFileMessage.mSkillType == SkillType.ALL && mContext.m_skillWave > 1 && num < mContext.m_skillWave; num++)
			{
				mActorControler.CountHurt(num, (int)mCreateHurtEffect.mHitType, 0f, mCreateHurtEffect.mHurtWave, mCreateHurtEffect.mShakeCamera);
			}
			return;
		}
		// The rest of this method loads the new step in the same way Init loads step 0.
		mHurtShow = false;
		mCurTime = 0f;
		mSelfEffectItems.Clear();
		mEnemyEffectItems.Clear();
		mSoundList.Clear();
		mChangePreList.Clear();
		mHurtEffect = null;
		SetLoopSoundOver();
		mCurStepMessage = mEffectFileMessage.mSteps[mAttackStep];
		mCurEffect = mCurStepMessage.mSelftEffect;
		for (int i = 0; i < mCurEffect.list.Count; i++)
		{
			mCurEffect.list[i].mCreate = false;
			mSelfEffectItems.Add(mCurEffect.list[i]);
			if (mCurEffect.list[i].mAction)
			{
				mCreateHurtEffect = mCurEffect.list[i];
			}
			if (!mCurEffect.list[i].mSoundName.Equals("None") && mCurEffect.list[i].mSoundName.Length != 0)
			{
				AddSound(mCurEffect.list[i].mSoundName, mCurEffect.list[i].mSoundStartTime, mCurEffect.list[i].mSoundLoop);
			}
		}
		mCurEffectEnemy = mCurStepMessage.mEnemyEffect;
		for (int j = 0; j < mCurEffectEnemy.list.Count; j++)
		{
			mCurEffectEnemy.list[j].mCreate = false;
			if (mCurEffectEnemy.list[j].mAction)
			{
				mHurtEffect = mCurEffectEnemy.list[j];
			}
			else
			{
				mEnemyEffectItems.Add(mCurEffectEnemy.list[j]);
			}
		}
		if (mCurStepMessage.mEndType == EffectEndType.ANIM)
		{
			mCurStepMessage.mEndTime = mActorControler.GetAnimTime(mCurEffect.action);
		}
		mActorControler.SetAnim(mCurEffect.action, mCurEffect.loop);
		mSkillOver = false;
		// mMoveStep counts from 1. The position is recorded as the move step starts, before
		// UpdateRoleMove begins to move the actor.
		if (mEffectFileMessage.mSkillAttackType == EffectSkillType.Normal && mAttackStep + 1 == mEffectFileMessage.mMoveStep)
		{
			mStartPos = mActorControler.GetActor().gameObject.transform.position;
		}
		foreach (TimeItem timelist in mCurStepMessage.mSelftEffect.timelist)
		{
			timelist.startChange = false;
			timelist.endChange = false;
			mChangePreList.Add(timelist);
		}
	}

	/// <summary>
	/// Applies each time window once. At startTime the current time scale is multiplied by timePer;
	/// at endTime the battle speed is restored.
	/// </summary>
	private void UpdateTimeScale()
	{
		foreach (TimeItem mChangePre in mChangePreList)
		{
			if (mCurTime >= mChangePre.startTime && !mChangePre.startChange)
			{
				// For example, a timeScale of 1 and a timePer of 0.5 give 0.5. Because the product
				// uses the current scale, overlapping windows multiply together.
				float num = Time.timeScale * mChangePre.timePer;
				UtilTools.SetTimeScale(num);
				mChangePre.startChange = true;
			}
			else if (mCurTime >= mChangePre.endTime && mChangePre.startChange && !mChangePre.endChange)
			{
				Battle.SetBattleSpeed();
				mChangePre.endChange = true;
			}
		}
	}

	/// <summary>
	/// Starts the wait after the final hit. A forced end skips the computation and keeps a wait of
	/// 0.
	/// </summary>
	private void InitWatingOver()
	{
		mWatingSkillOver = true;
		mWatingTime = 0f;
		if (isForceOver)
		{
			return;
		}
		// Normal skills wait for the longest remaining time among the defenders, taken from their
		// m_AmTime minus m_curAmTime.
		if (mEffectFileMessage.mSkillAttackType == EffectSkillType.Normal)
		{
			for (int i = 0; i < mActorControler.m_SkillContext.m_defenderList.size; i++)
			{
				float num = mActorControler.m_SkillContext.m_defenderList[i].m_AmTime - mActorControler.m_SkillContext.m_defenderList[i].m_curAmTime;
				if (num > mWatingTime)
				{
					mWatingTime = num;
				}
			}
		}
		else
		{
			// Other skills wait for the longest reaction animation among living defenders, chosen
			// by each defender's state. Defenders already in DEATH are skipped, and other states
			// add nothing.
			for (int j = 0; j < mActorControler.m_SkillContext.m_defenderList.size; j++)
			{
				if (mActorControler.m_SkillContext.m_defenderList[j].m_curActorState == ActorState.DEATH)
				{
					continue;
				}
				float num2 = 0f;
				if (mActorControler.m_SkillContext.m_defenderList[j].m_curActorState == ActorState.DIE)
				{
					num2 = mActorControler.m_SkillContext.m_defenderList[j].GetAnimTime("die");
				}
				else if (mActorControler.m_SkillContext.m_defenderList[j].m_curActorState == ActorState.BEATTACK)
				{
					num2 = mActorControler.m_SkillContext.m_defenderList[j].GetAnimTime("beAttacked");
				}
				else if (mActorControler.m_SkillContext.m_defenderList[j].m_curActorState == ActorState.MISS)
				{
					num2 = mActorControler.m_SkillContext.m_defenderList[j].GetAnimTime("miss");
				}
				if (num2 > mWatingTime)
				{
					mWatingTime = num2;
				}
			}
		}
		// The wait is cut by 0.1s and held at zero or above. For example, 0.8 becomes 0.7 and 0.05
		// becomes 0.
		if (mWatingTime > 0f)
		{
			mWatingTime -= 0.1f;
		}
		if (mWatingTime < 0f)
		{
			mWatingTime = 0f;
		}
	}

	/// <summary>
	/// Runs once per frame. It handles darkening, then either the end of the skill or the current
	/// step's playback, and then advances the clocks.
	/// </summary>
	public void Update()
	{
		mSkillTotalTime += Time.deltaTime;
		if (mEffectFileMessage.mDrak)
		{
			if (!mSetBlackOver)
			{
				// Darkening starts at mDrakStartTime and ends mDrakContinuTime later. If the
				// second camera is showing, darkening is skipped and marked as done.
				if (!mSetCamerBalck && mSkillTotalTime >= mEffectFileMessage.mDrakStartTime)
				{
					if (CameraManager.Instance().m_ShowCamera2)
					{
						mSetBlackOver = true;
						return;
					}
					CameraManager.Instance().SetCameraBlack(mEffectFileMessage.mDrakValue);
					mSetCamerBalck = true;
				}
				else if (mSetCamerBalck && mSkillTotalTime >= mEffectFileMessage.mDrakStartTime + mEffectFileMessage.mDrakContinuTime)
				{
					CameraManager.Instance().EndCameraBlack();
					mSetBlackOver = true;
				}
			}
		}
		// Once the skill is over, no more items spawn. The code below only waits and then sends
		// the actor back.
		if (mSkillOver)
		{
			if (mWatingSkillOver)
			{
				// While waiting, the attacker goes to a looping idle as soon as its skill
				// animation ends, and the wait counts down each frame.
				if (mActorControler.IsAnimEnd())
				{
					mActorControler.SetAnim("idle", true);
				}
				mWatingTime -= Time.deltaTime;
				if (!(mWatingTime <= 0f))
				{
					return;
				}
				if (mSpecial != null)
				{
					mSpecial = null;
				}
				mSkillOver = true;
				// Battle speed is restored unless the current battle is in its die time.
				if (!(BattleManager.Instance().GetCurBattle() != null) || !BattleManager.Instance().GetCurBattle().m_InDieTime)
				{
					Battle.SetBattleSpeed();
				}
				mActorControler.SetActorState(ActorState.BACK, true);
				SetLoopSoundOver();
				// Darkening is only ended here if it was started and has not already finished.
				if (!mEffectFileMessage.mDrak || mSetBlackOver)
				{
					return;
				}
				CameraManager.Instance().EndCameraBlack();
			}
			else
			{
				// Without a pending wait, the actor goes back only after Hit has shown the hurt.
				if (!mHurtShow)
				{
					return;
				}
				mActorControler.SetActorState(ActorState.BACK, true);
				SetLoopSoundOver();
				if (!mEffectFileMessage.mDrak || mSetBlackOver)
				{
					return;
				}
				CameraManager.Instance().EndCameraBlack();
			}
			return;
		}
		EffectSkillType mSkillAttackType = mEffectFileMessage.mSkillAttackType;
		UpdateSound();
		UpdateTimeScale();
		// Summon skills run only UpdateSummon. Other skills may move the attacker, for Normal
		// skills, and then run the step logic.
		if (mSkillAttackType == EffectSkillType.Summon || mActorControler.m_curSkill.GetSkillSpecialType() == SkillSpecialType.Summon || mActorControler.m_curSkill.GetSkillSpecialType() == SkillSpecialType.SpecialSummon)
		{
			UpdateSummon();
		}
		else
		{
			if (mSkillAttackType == EffectSkillType.Normal)
			{
				UpdateRoleMove();
			}
			UpdateSkill();
		}
		// When the animation ends, the actor switches to idle. In a TIME step this only happens
		// while the step's end time has not yet been reached.
		if (mActorControler.IsAnimEnd())
		{
			if (mCurStepMessage == null)
			{
				mActorControler.SetAnim("idle");
			}
			else if (mCurStepMessage.mEndType == EffectEndType.TIME)
			{
				if (mCurTime < mCurStepMessage.mEndTime)
				{
					mActorControler.SetAnim("idle");
				}
			}
			else
			{
				mActorControler.SetAnim("idle");
			}
		}
		// The clocks advance after processing, so items with a start time of 0 spawn on the first
		// frame of a step.
		mCurTime += Time.deltaTime;
		if (mUpdateSpeaceTime)
		{
			mSpaceTime += Time.deltaTime;
		}
	}

	/// <summary>
	/// ALL skills. With a zero interval, only self items spawn and the action effect carries every
	/// defender. With an interval, hits repeat on a timer.
	/// </summary>
	public void UpdateTypeAll()
	{
		if (mEffectFileMessage.mSpaceTime == 0f)
		{
			foreach (EffectItem mSelfEffectItem in mSelfEffectItems)
			{
				if (!mSelfEffectItem.mCreate && mSelfEffectItem.mStartTime <= mCurTime)
				{
					CreateAttackStep(mActorControler, mSelfEffectItem);
				}
			}
		}
		else
		{
			foreach (EffectItem mSelfEffectItem2 in mSelfEffectItems)
			{
				if (!mSelfEffectItem2.mCreate && mSelfEffectItem2.mStartTime <= mCurTime)
				{
					CreateAttackStep(mActorControler, mSelfEffectItem2);
				}
			}
			// Every interval, mAttacker is refilled from the defenders if it is empty and a hit is
			// applied. mHurtShow is then cleared so that the next tick can hit again.
			if (!(mSpaceTime >= mEffectFileMessage.mSpaceTime))
			{
				return;
			}
			if (mAttacker.Count == 0)
			{
				NList<ActorControler> defenderList = mActorControler.m_SkillContext.m_defenderList;
				foreach (ActorControler item in defenderList)
				{
					mAttacker.Add(item);
				}
			}
			Hit(mAttacker, mHurtEffect);
			mHurtShow = false;
			// The clock restarts from the remainder of the step time. For example, an interval of
			// 0.3 and mCurTime of 0.65 give 0.05.
			mSpaceTime = mCurTime % mEffectFileMessage.mSpaceTime;
		}
	}

	/// <summary>
	/// Spawns self items once each, and spawns each enemy item on every defender.
	/// </summary>
	public void UpdateTypeSingle_More()
	{
		foreach (EffectItem mSelfEffectItem in mSelfEffectItems)
		{
			if (!mSelfEffectItem.mCreate && mSelfEffectItem.mStartTime <= mCurTime)
			{
				CreateAttackStep(mActorControler, mSelfEffectItem);
			}
		}
		foreach (EffectItem mEnemyEffectItem in mEnemyEffectItems)
		{
			if (mEnemyEffectItem.mCreate || !(mEnemyEffectItem.mStartTime <= mCurTime))
			{
				continue;
			}
			foreach (ActorControler item in mActorControler.m_SkillContext.m_defenderList)
			{
				CreateSkillEffect2(item, mEnemyEffectItem.mEffectName, mEnemyEffectItem.mDurationTime, mEnemyEffectItem.mShowPart, EffectMoveType.FLASH, mEnemyEffectItem.mFollower, mEnemyEffectItem.mLoop, null);
				// The flag is set inside the defender loop, so with no defenders the item stays
				// pending and is checked again each frame.
				mEnemyEffectItem.mCreate = true;
			}
		}
	}

	/// <summary>
	/// Same behaviour as UpdateTypeSingle_More: every due enemy item spawns on every defender.
	/// </summary>
	public void UpdateTypeMore_Single()
	{
		foreach (EffectItem mSelfEffectItem in mSelfEffectItems)
		{
			if (!mSelfEffectItem.mCreate && mSelfEffectItem.mStartTime <= mCurTime)
			{
				CreateAttackStep(mActorControler, mSelfEffectItem);
			}
		}
		foreach (EffectItem mEnemyEffectItem in mEnemyEffectItems)
		{
			if (mEnemyEffectItem.mCreate || !(mEnemyEffectItem.mStartTime <= mCurTime))
			{
				continue;
			}
			foreach (ActorControler item in mActorControler.m_SkillContext.m_defenderList)
			{
				CreateSkillEffect2(item, mEnemyEffectItem.mEffectName, mEnemyEffectItem.mDurationTime, mEnemyEffectItem.mShowPart, EffectMoveType.FLASH, mEnemyEffectItem.mFollower, mEnemyEffectItem.mLoop, null);
				mEnemyEffectItem.mCreate = true;
			}
		}
	}

	public void UpdateTypeSingle()
	{
		// Without continuous waves, self items spawn once each and enemy items spawn on the first
		// defender only.
		if (!mIsFaContinues)
		{
			NList<ActorControler> defenderList = mActorControler.m_SkillContext.m_defenderList;
			foreach (EffectItem mSelfEffectItem in mSelfEffectItems)
			{
				if (!mSelfEffectItem.mCreate && mSelfEffectItem.mStartTime <= mCurTime)
				{
					CreateAttackStep(mActorControler, mSelfEffectItem);
				}
			}
			foreach (EffectItem mEnemyEffectItem in mEnemyEffectItems)
			{
				if (!mEnemyEffectItem.mCreate && mEnemyEffectItem.mStartTime <= mCurTime)
				{
					CreateSkillEffect2(defenderList[0], mEnemyEffectItem.mEffectName, mEnemyEffectItem.mDurationTime, mEnemyEffectItem.mShowPart, EffectMoveType.FLASH, mEnemyEffectItem.mFollower, mEnemyEffectItem.mLoop, null);
					mEnemyEffectItem.mCreate = true;
				}
			}
		}
		else
		{
			// Continuous waves replay the step's items. Once every item of a wave has spawned, the
			// step clock and all flags are reset and the wave count grows, until mMaxAttWaves is
			// reached.
			if (mAttWaves >= mMaxAttWaves)
			{
				return;
			}
			bool flag = true;
			NList<ActorControler> defenderList2 = mActorControler.m_SkillContext.m_defenderList;
			foreach (EffectItem mSelfEffectItem2 in mSelfEffectItems)
			{
				if (!mSelfEffectItem2.mCreate && mSelfEffectItem2.mStartTime <= mCurTime)
				{
					// The wave number is given to GameEffect before each spawn, so the effect can
					// tag its hurt with that wave.
					GameEffect.s_HurtIndex = mAttWaves;
					CreateAttackStep(mActorControler, mSelfEffectItem2, mAttWaves);
				}
			}
			foreach (EffectItem mEnemyEffectItem2 in mEnemyEffectItems)
			{
				if (!mEnemyEffectItem2.mCreate && mEnemyEffectItem2.mStartTime <= mCurTime)
				{
					GameEffect.s_HurtIndex = mAttWaves;
					CreateSkillEffect2(defenderList2[0], mEnemyEffectItem2.mEffectName, mEnemyEffectItem2.mDurationTime, mEnemyEffectItem2.mShowPart, EffectMoveType.FLASH, mEnemyEffectItem2.mFollower, mEnemyEffectItem2.mLoop, null);
					mEnemyEffectItem2.mCreate = true;
				}
			}
			foreach (EffectItem mSelfEffectItem3 in mSelfEffectItems)
			{
				if (!mSelfEffectItem3.mCreate)
				{
					flag = false;
					break;
				}
			}
			foreach (EffectItem mEnemyEffectItem3 in mEnemyEffectItems)
			{
				if (!mEnemyEffectItem3.mCreate)
				{
					flag = false;
					break;
				}
			}
			if (!flag)
			{
				return;
			}
			// For example, with mMaxAttWaves 3, waves 0 and 1 restart the current animation. After
			// wave 2, mAttWaves reaches 3 and the early return above stops further spawns.
			mCurTime = 0f;
			mAttWaves++;
			if (mAttWaves < mMaxAttWaves)
			{
				mActorControler.SetAnim(mActorControler.m_curAnimName);
			}
			foreach (EffectItem mSelfEffectItem4 in mSelfEffectItems)
			{
				mSelfEffectItem4.mCreate = false;
			}
			foreach (EffectItem mEnemyEffectItem4 in mEnemyEffectItems)
			{
				mEnemyEffectItem4.mCreate = false;
			}
		}
	}

	/// <summary>
	/// Forces the end. The wait is capped at 0.01s, and isForceOver makes a later InitWatingOver
	/// skip computing a wait.
	/// </summary>
	public void SetSkillOver()
	{
		mSkillOver = true;
		isForceOver = true;
		mWatingSkillOver = true;
		if (mWatingTime > 0.01f)
		{
			mWatingTime = 0.01f;
		}
	}

	/// <summary>
	/// Forces the end like SetSkillOver, but halves whatever wait is already pending.
	/// </summary>
	public void SetSkillOver2()
	{
		mSkillOver = true;
		isForceOver = true;
		mWatingSkillOver = true;
		mWatingTime *= 0.5f;
	}

	/// <summary>
	/// First checks whether the current step has ended and moves to the next one, then spawns the
	/// due items for the skill type. After a step change those checks use the new step with its
	/// clock at 0.
	/// </summary>
	public void UpdateSkill()
	{
		switch (mCurStepMessage.mEndType)
		{
		case EffectEndType.ANIM:
			if (mActorControler.IsAnimEnd())
			{
				Next(mEffectFileMessage.mSkillType != SkillType.MORE_LINE);
			}
			break;
		case EffectEndType.TIME:
		{
			float num = mCurStepMessage.mEndTime;
			if (mContext.m_skill.GetSkillID() == 1 || mContext.m_skill.GetSkillID() == 11022)
			{
				// For these skill IDs, the step length scales with the wave count. For example, an
				// end time of 1.2 with 2 waves gives 0.8.
				num = num / 3f * (float)mContext.m_skillWave;
			}
			if (mContext.m_skill.GetSkillID() == 5 || mContext.m_skill.GetSkillID() == 12035)
			{
				num = num / 6f * (float)mContext.m_skillWave;
			}
			if (mCurTime > num)
			{
				// For ALL skills with several waves, the final wave's hurt is counted here when
				// exactly one wave is left, before the step advances.
				if (mEffectFileMessage.mSkillType == SkillType.ALL && mContext.m_skillWave > 1 && mHurtWave + 1 == mContext.m_skillWave)
				{
					mActorControler.CountHurt(mHurtWave, (int)mCreateHurtEffect.mHitType, 0f, mCreateHurtEffect.mHurtWave, mCreateHurtEffect.mShakeCamera);
				}
				// MORE_LINE passes false so that mHurtWave carries over from step to step.
				Next(mEffectFileMessage.mSkillType != SkillType.MORE_LINE);
			}
			break;
		}
		}
		EffectSkillType mSkillAttackType = mEffectFileMessage.mSkillAttackType;
		if (mSkillAttackType == EffectSkillType.Summon || mActorControler.m_curSkill.GetSkillSpecialType() == SkillSpecialType.Summon || mActorControler.m_curSkill.GetSkillSpecialType() == SkillSpecialType.SpecialSummon)
		{
			UpdateSummon();
			return;
		}
		switch (mEffectFileMessage.mSkillType)
		{
		case SkillType.SINGLE:
			UpdateTypeSingle();
			break;
		case SkillType.MORE_SINGLE:
			UpdateTypeMore_Single();
			break;
		case SkillType.MORE_LINE:
			UpdateTypeMoreSingle();
			break;
		case SkillType.ALL:
			UpdateTypeAll();
			break;
		case SkillType.SINGLE_MORE:
			UpdateTypeSingle_More();
			break;
		}
	}

	/// <summary>
	/// Spawns self items on the caster. When the action item spawns, every defender is told to
	/// summon with the hit effect; after that, the summon is checked for completion each frame.
	/// </summary>
	public void UpdateSummon()
	{
		foreach (EffectItem mSelfEffectItem in mSelfEffectItems)
		{
			if (mSelfEffectItem.mCreate || !(mSelfEffectItem.mStartTime <= mCurTime))
			{
				continue;
			}
			if (mSelfEffectItem == mCreateHurtEffect)
			{
				CreateSkillEffect2(mActorControler, mSelfEffectItem.mEffectName, mSelfEffectItem.mDurationTime, mSelfEffectItem.mShowPart, mSelfEffectItem.mEffectType, mSelfEffectItem.mFollower, mSelfEffectItem.mLoop, null);
				foreach (ActorControler item in mActorControler.m_SkillContext.m_defenderList)
				{
					mSelfEffectItem.mCreate = true;
					item.DoSummon(mActorControler, mHurtEffect);
				}
			}
			else
			{
				CreateSkillEffect2(mActorControler, mSelfEffectItem.mEffectName, mSelfEffectItem.mDurationTime, mSelfEffectItem.mShowPart, mSelfEffectItem.mEffectType, mSelfEffectItem.mFollower, mSelfEffectItem.mLoop, null);
				mSelfEffectItem.mCreate = true;
			}
		}
		if (mCreateHurtEffect.mCreate)
		{
			CheckSummonOver();
		}
	}

	/// <summary>
	/// The first defender whose summon has ended and whose m_ZhaoHuanModeOK is set is enough to
	/// send the caster back and advance the step.
	/// </summary>
	public void CheckSummonOver()
	{
		int size = mActorControler.m_SkillContext.m_defenderList.size;
		bool flag = false;
		for (int i = 0; i < size; i++)
		{
			ActorControler actorControler = mActorControler.m_SkillContext.m_defenderList[i];
			if (actorControler.IsSummonEnd() && actorControler.GetActor().m_ZhaoHuanModeOK)
			{
				flag = true;
				break;
			}
		}
		if (flag)
		{
			mActorControler.SetActorState(ActorState.BACK, true);
			Next();
		}
	}

	/// <summary>
	/// MORE_LINE: self items spawn through CreateAttackStep, and enemy items spawn on the first
	/// defender.
	/// </summary>
	public void UpdateTypeMoreSingle()
	{
		NList<ActorControler> defenderList = mActorControler.m_SkillContext.m_defenderList;
		foreach (EffectItem mSelfEffectItem in mSelfEffectItems)
		{
			if (!mSelfEffectItem.mCreate && mSelfEffectItem.mStartTime <= mCurTime)
			{
				CreateAttackStep(mActorControler, mSelfEffectItem);
			}
		}
		foreach (EffectItem mEnemyEffectItem in mEnemyEffectItems)
		{
			if (!mEnemyEffectItem.mCreate && mEnemyEffectItem.mStartTime <= mCurTime)
			{
				CreateSkillEffect2(defenderList[0], mEnemyEffectItem.mEffectName, mEnemyEffectItem.mDurationTime, mEnemyEffectItem.mShowPart, EffectMoveType.FLASH, mEnemyEffectItem.mFollower, mEnemyEffectItem.mLoop, null);
				mEnemyEffectItem.mCreate = true;
			}
		}
	}

	/// <summary>
	/// Only during the move step, the attacker lerps from mStartPos toward the first defender by
	/// step progress times a factor.
	/// </summary>
	public void UpdateRoleMove()
	{
		if (mAttackStep + 1 == mEffectFileMessage.mMoveStep)
		{
			NList<ActorControler> defenderList = mActorControler.m_SkillContext.m_defenderList;
			// The factor is 0.65, or 0.75 when the defender's m_Index mod 6 is 3 or more. For
			// example, with mEndTime 1, mCurTime 0.5 and factor 0.65, the attacker is 0.325 of the
			// way. Vector3.Lerp clamps, so the attacker stops at the full distance.
			float num = 0.65f;
			int num2 = defenderList[0].m_Index % 6;
			if (num2 >= 3)
			{
				num = 0.75f;
			}
			Vector3 position = defenderList[0].GetActor().gameObject.transform.position;
			int skillID = mActorControler.m_SkillContext.m_skill.GetSkillID();
			// For these skill IDs, the target is a side's center: m_OtherCenter for defenders with
			// index 6 or more, otherwise m_OurCenter.
			if (skillID == 57 || skillID == 12016)
			{
				position = ((defenderList[0].m_Index >= 6) ? BattleManager.Instance().GetCurBattle().m_OtherCenter : BattleManager.Instance().GetCurBattle().m_OurCenter);
			}
			mActorControler.GetActor().transform.position = Vector3.Lerp(mStartPos, position, mCurTime / mCurStepMessage.mEndTime * num);
		}
	}

	/// <summary>
	/// Spawns one self item according to the skill type, and marks the item created.
	/// </summary>
	public void CreateAttackStep(ActorControler initiator, EffectItem item, int _wave = 0)
	{
		NList<ActorControler> defenderList = mActorControler.m_SkillContext.m_defenderList;
		GameEffect gameEffect = null;
		switch (mEffectFileMessage.mSkillType)
		{
		case SkillType.SINGLE:
			if (item.mAction)
			{
				// The hit effect's delay is the gap between its start time and the action item's
				// start time. For example, 0.5 minus 0.2 gives 0.3.
				float num = mHurtEffect.mStartTime - mCreateHurtEffect.mStartTime;
				mHurtEffect.mDelayStartTime = num;
				bool flag = false;
				// NormalFar skills with several defenders and a row-type or all scope fire one
				// effect at each defender, each with its own target list and hurt index.
				if (mEffectFileMessage.mSkillAttackType == EffectSkillType.NormalFar && defenderList.size > 1)
				{
					SkillArea area = mContext.m_skill.GetSkillAreas()[0].m_Area;
					if (area.m_Scope == SkillScope.Row || area.m_Scope == SkillScope.All || area.m_Scope == SkillScope.FarRow || area.m_Scope == SkillScope.NearRow)
					{
						flag = true;
					}
				}
				if (flag)
				{
					for (int i = 0; i < defenderList.size; i++)
					{
						GameEffect.s_HurtIndex = i;
						if (mExAttacker[i] == null)
						{
							mExAttacker[i] = new List<ActorControler>();
						}
						mExAttacker[i].Clear();
						mExAttacker[i].Add(defenderList[i]);
						gameEffect = CreateSkillEffect2(initiator, item.mEffectName, item.mDurationTime, item.mShowPart, item.mEffectType, item.mFollower, item.mLoop, mExAttacker[i], mHurtEffect);
					}
				}
				else
				{
					if (!mAttacker.Contains(defenderList[0]))
					{
						mAttacker.Add(defenderList[0]);
					}
					gameEffect = CreateSkillEffect2(initiator, item.mEffectName, item.mDurationTime, item.mShowPart, item.mEffectType, item.mFollower, item.mLoop, mAttacker, mHurtEffect);
				}
				// Normal skills count a wave per action. Until the last wave, the step index is
				// decremented so that Next replays this step; multi-wave animations also play at
				// speed 3.
				if (mEffectFileMessage.mSkillAttackType == EffectSkillType.Normal)
				{
					if (mMaxAttWaves > 1)
					{
						mActorControler.SetAnimSpeed(3f);
					}
					mAttWaves++;
					if (mAttWaves < mMaxAttWaves)
					{
						mAttackStep--;
					}
				}
			}
			else
			{
				CreateSkillEffect2(initiator, item.mEffectName, item.mDurationTime, item.mShowPart, item.mEffectType, item.mFollower, item.mLoop, null);
			}
			item.mCreate = true;
			break;
		case SkillType.MORE_SINGLE:
			if (item.mAction)
			{
				float num2 = mHurtEffect.mStartTime - mCreateHurtEffect.mStartTime;
				mHurtEffect.mDelayStartTime = num2;
				// One effect per defender, each aimed through SetTargets. This only happens while
				// mAttacker is empty, so the effects are created once per fill.
				if (mAttacker.Count == 0)
				{
					for (int j = 0; j < defenderList.size; j++)
					{
						mAttacker.Add(defenderList[j]);
						GameEffect gameEffect2 = CreateSkillEffect2(initiator, item.mEffectName, item.mDurationTime, item.mShowPart, item.mEffectType, item.mFollower, item.mLoop, null, mHurtEffect);
						gameEffect2.SetTargets(defenderList[j]);
					}
				}
			}
			else
			{
				CreateSkillEffect2(initiator, item.mEffectName, item.mDurationTime, item.mShowPart, item.mEffectType, item.mFollower, item.mLoop, null);
			}
			item.mCreate = true;
			break;
		case SkillType.MORE_LINE:
			if (item.mAction)
			{
				// One effect carries the whole defender list, together with the hit interval and
				// release delay; Hit then works through that list one target at a time.
				if (mAttacker.Count == 0)
				{
					foreach (ActorControler item2 in defenderList)
					{
						mAttacker.Add(item2);
					}
				}
				float num3 = mHurtEffect.mStartTime - mCreateHurtEffect.mStartTime;
				mHurtEffect.mDelayStartTime = num3;
				gameEffect = CreateSkillEffect2(initiator, item.mEffectName, item.mDurationTime, item.mShowPart, item.mEffectType, item.mFollower, item.mLoop, mAttacker, mHurtEffect, mEffectFileMessage.mSpaceTime, mCreateHurtEffect.mDelayResTime);
			}
			else if (item != mHurtEffect)
			{
				CreateSkillEffect2(initiator, item.mEffectName, item.mDurationTime, item.mShowPart, item.mEffectType, item.mFollower, item.mLoop, null);
			}
			else
			{
				CreateSkillEffect2(initiator, item.mEffectName, item.mDurationTime, item.mShowPart, item.mEffectType, item.mFollower, item.mLoop, mAttacker, mHurtEffect);
			}
			item.mCreate = true;
			break;
		case SkillType.ALL:
			if (item.mAction)
			{
				mUpdateSpeaceTime = true;
				// With a nonzero interval, the effect has no targets and is kept in mSpecial, and
				// the hits come from the UpdateTypeAll timer. With a zero interval, the effect
				// carries every defender.
				if (mEffectFileMessage.mSpaceTime != 0f)
				{
					mSpecial = CreateSkillEffect2(initiator, item.mEffectName, item.mDurationTime, item.mShowPart, item.mEffectType, item.mFollower, item.mLoop, null);
				}
				else
				{
					foreach (ActorControler item3 in defenderList)
					{
						mAttacker.Add(item3);
					}
					float num4 = mHurtEffect.mStartTime - mCreateHurtEffect.mStartTime;
					mHurtEffect.mDelayStartTime = num4;
					CreateSkillEffect2(initiator, item.mEffectName, item.mDurationTime, item.mShowPart, item.mEffectType, item.mFollower, item.mLoop, mAttacker, mHurtEffect, mEffectFileMessage.mSpaceTime, mCreateHurtEffect.mDelayResTime, null, true);
				}
			}
			else
			{
				CreateSkillEffect2(initiator, item.mEffectName, item.mDurationTime, item.mShowPart, item.mEffectType, item.mFollower, item.mLoop, null);
			}
			item.mCreate = true;
			break;
		case SkillType.SINGLE_MORE:
			if (item.mAction)
			{
				float num5 = mHurtEffect.mStartTime - mCreateHurtEffect.mStartTime;
				mHurtEffect.mDelayStartTime = num5;
				// Only while mAttacker is empty: it is filled with every defender and one effect
				// carries them all.
				if (mAttacker.Count == 0)
				{
					for (int k = 0; k < defenderList.size; k++)
					{
						mAttacker.Add(defenderList[k]);
					}
					CreateSkillEffect2(initiator, item.mEffectName, item.mDurationTime, item.mShowPart, item.mEffectType, item.mFollower, item.mLoop, mAttacker, mHurtEffect);
				}
			}
			else
			{
				CreateSkillEffect2(initiator, item.mEffectName, item.mDurationTime, item.mShowPart, item.mEffectType, item.mFollower, item.mLoop, null);
			}
			item.mCreate = true;
			break;
		}
		// gameEffect is only assigned for SINGLE and MORE_LINE action items, so the parabola angle
		// applies only to those.
		if (gameEffect != null)
		{
			gameEffect.SetParabolaAngle(item.mAngle);
		}
	}

	/// <summary>
	/// Returns the actor's transform unless a mode-flag bone exists for the requested position.
	/// Position 0 or missing mode flags also fall back to the actor itself.
	/// </summary>
	public static Transform GetActorParent(Actor _actor, EffectPos _pos)
	{
		Transform transform = _actor.transform;
		if (_pos != 0 && _actor.m_ModeFlag != null)
		{
			if (_pos == EffectPos.Head && _actor.m_ModeFlag.m_Head != null)
			{
				transform = _actor.m_ModeFlag.m_Head.transform;
			}
			else if (_pos == EffectPos.HandLeft && _actor.m_ModeFlag.m_HandLeft != null)
			{
				transform = _actor.m_ModeFlag.m_HandLeft.transform;
			}
			else if (_pos == EffectPos.HandRight && _actor.m_ModeFlag.m_HandRight != null)
			{
				transform = _actor.m_ModeFlag.m_HandRight.transform;
			}
			else if (_pos == EffectPos.AttackPoint && _actor.m_ModeFlag.m_AttackPoint != null)
			{
				transform = _actor.m_ModeFlag.m_AttackPoint.transform;
			}
			if (_pos == EffectPos.AttackPoint2 && _actor.m_ModeFlag.m_AttackPoint2 != null)
			{
				transform = _actor.m_ModeFlag.m_AttackPoint2.transform;
			}
			else if (_pos == EffectPos.DefensePoint && _actor.m_ModeFlag.m_DefensePoint != null)
			{
				transform = _actor.m_ModeFlag.m_DefensePoint.transform;
			}
			if (_pos == EffectPos.DefensePoint2 && _actor.m_ModeFlag.m_DefensePoint2 != null)
			{
				transform = _actor.m_ModeFlag.m_DefensePoint2.transform;
			}
		}
		return transform;
	}

	/// <summary>
	/// Takes an effect from EffectManager, attaches it to the bone for pos, and places it there.
	/// </summary>
	public static GameEffect CreateSkillEffect2(ActorControler _controler, string _name, float _time, EffectPos pos, EffectMoveType movetype, bool follow, bool repeate, List<ActorControler> _targets, EffectItem _item = null, float _delayShowTime = 0f, float _delayResTime = 0f, ActorControler Attacker = null, bool _delayResNeedMove = false, float Scale = 1f)
	{
		GameEffect effect2 = EffectManager.Instance().GetEffect2(_name, false, GameEffectType.Skill);
		effect2.gameObject.SetActive(value: true);
		Transform actorParent = GetActorParent(_controler.GetActor(), pos);
		effect2.gameObject.transform.parent = actorParent;
		effect2.transform.position = actorParent.transform.position;
		effect2.transform.localEulerAngles = Vector3.zero;
		// OTHERCENTER uses the opposing side's center when the attacker's index is 5 or below, and
		// the reverse is true when the current area's nation is not ENEMY. For example, index 2
		// with ENEMY gives m_OtherCenter.
		if (pos == EffectPos.OTHERCENTER)
		{
			if (Attacker == null)
			{
				Attacker = _controler;
			}
			effect2.transform.position = ((Attacker.m_Index <= 5) ? BattleManager.Instance().GetCurBattle().m_OtherCenter : BattleManager.Instance().GetCurBattle().m_OurCenter);
			if (Attacker.m_SkillContext != null && Attacker.m_SkillContext.m_curArea.m_Nation != SKillNation.ENEMY)
			{
				effect2.transform.position = ((Attacker.m_Index <= 5) ? BattleManager.Instance().GetCurBattle().m_OurCenter : BattleManager.Instance().GetCurBattle().m_OtherCenter);
			}
		}
		// OURCENTER follows the mirror rule: own side's center for index 5 or below, swapped when
		// the area's nation is ENEMY.
		if (pos == EffectPos.OURCENTER)
		{
			if (Attacker == null)
			{
				Attacker = _controler;
			}
			effect2.transform.position = ((Attacker.m_Index <= 5) ? BattleManager.Instance().GetCurBattle().m_OurCenter : BattleManager.Instance().GetCurBattle().m_OtherCenter);
			if (Attacker.m_SkillContext != null && Attacker.m_SkillContext.m_curArea.m_Nation == SKillNation.ENEMY)
			{
				effect2.transform.position = ((Attacker.m_Index <= 5) ? BattleManager.Instance().GetCurBattle().m_OtherCenter : BattleManager.Instance().GetCurBattle().m_OurCenter);
			}
		}
		// Effects that do not follow are detached, so they stay where they were placed in the
		// world.
		if (!follow)
		{
			effect2.gameObject.transform.parent = null;
			UtilTools.InitGameObjectRS(effect2.gameObject);
		}
		effect2.SetMaxTime(_time);
		// The effect is initialised with the bone position, even when a center position was set
		// above.
		effect2.InitSingleEffect1(_controler, actorParent.transform.position, movetype, repeate, _targets, _item);
		effect2.SetSystemUpdate();
		effect2.SetDelayReleaseTime(_delayResTime);
		effect2.SetDalayNeedMove(_delayResNeedMove);
		effect2.SetDelayShowTime(_delayShowTime);
		// Effects are rotated while the current battle's attacking actor has an index of 6 or
		// more.
		if (BattleManager.Instance().GetCurBattle().m_curAttackActor != null && BattleManager.Instance().GetCurBattle().m_curAttackActor.m_Index >= 6)
		{
			effect2.gameObject.transform.Rotate(GameEffect.ROTATE_VECTOR);
		}
		return effect2;
	}

	/// <summary>
	/// Shows a hit on the targets and counts hurt. The branch taken depends on the skill type and
	/// attack type.
	/// </summary>
	public void Hit(List<ActorControler> Tagers, EffectItem item, int HurtIndex = 0)
	{
		// With no targets, or a hit already shown, it only marks the hit as shown and empties
		// mAttacker; no hurt is counted.
		if (Tagers == null || Tagers.Count == 0 || mHurtShow)
		{
			mHurtShow = true;
			mAttacker.Clear();
			return;
		}
		mHurtShow = true;
		// Continuous waves leave the hit unmarked until the last wave. For example, with 3 waves,
		// indexes 0 and 1 leave it false and index 2 leaves it true.
		if (mIsFaContinues && HurtIndex < mMaxAttWaves - 1)
		{
			mHurtShow = false;
		}
		if (mHurtEffect != null && !mHurtEffect.mSoundName.Equals("None") && mHurtEffect.mSoundName.Length != 0)
		{
			if (mHurtSound == null)
			{
				mHurtSound = new SkillSound();
			}
			mHurtSound.name = mHurtEffect.mSoundName;
			mHurtSound.loop = mHurtEffect.mSoundLoop;
			AudioManager.Instance().PlayNormalSkillAudio(mHurtSound, this);
		}
		// MORE_SINGLE shows a hit on each queued target and counts hurt 0. It then also continues
		// into the else branch below.
		if (mEffectFileMessage.mSkillType == SkillType.MORE_SINGLE)
		{
			foreach (ActorControler attacker in mAttacker)
			{
				CreateSkillEffect2(attacker, item.mEffectName, item.mDurationTime, item.mShowPart, EffectMoveType.FLASH, item.mFollower, item.mLoop, null, null, 0f, 0f, mActorControler);
			}
			mAttacker.Clear();
			mActorControler.CountHurt(0, (int)mCreateHurtEffect.mHitType, 0f, mCreateHurtEffect.mHurtWave, mCreateHurtEffect.mShakeCamera);
		}
		// MORE_LINE hits the first queued target, counts this hurt wave, and removes that target
		// from the queue.
		if (mEffectFileMessage.mSkillType == SkillType.MORE_LINE)
		{
			CreateSkillEffect2(mAttacker[0], item.mEffectName, item.mDurationTime, item.mShowPart, EffectMoveType.FLASH, item.mFollower, item.mLoop, null, null, 0f, 0f, mActorControler);
			mHurtShow = false;
			mActorControler.CountHurt(mHurtWave, (int)mCreateHurtEffect.mHitType, 0f, mCreateHurtEffect.mHurtWave, mCreateHurtEffect.mShakeCamera);
			mHurtWave++;
			ActorControler actorControler = mAttacker[0];
			EffectPos showPart = mHurtEffect.mShowPart;
			Actor actor = actorControler.GetActor();
			Transform actorParent = GetActorParent(actorControler.GetActor(), showPart);
			Vector3 position = actorParent.transform.position;
			mAttacker.RemoveAt(0);
			// When the chain is empty, the wait begins and the step advances. Otherwise a new
			// effect starts from the hit target's bone and continues to the remaining targets.
			if (mAttacker.Count == 0)
			{
				InitWatingOver();
				Next();
			}
			else
			{
				GameEffect gameEffect = CreateSkillEffect2(mActorControler, mCreateHurtEffect.mEffectName, mCreateHurtEffect.mDurationTime, mHurtEffect.mShowPart, mCreateHurtEffect.mEffectType, mCreateHurtEffect.mFollower, mCreateHurtEffect.mLoop, mAttacker, mHurtEffect, mEffectFileMessage.mSpaceTime, mCreateHurtEffect.mDelayResTime);
				gameEffect.InitPost(position);
			}
		}
		else
		{
			foreach (ActorControler Tager in Tagers)
			{
				CreateSkillEffect2(Tager, item.mEffectName, item.mDurationTime, item.mShowPart, EffectMoveType.FLASH, item.mFollower, item.mLoop, null, null, 0f, 0f, mActorControler);
			}
			if (mEffectFileMessage.mSkillType == SkillType.ALL)
			{
				mActorControler.CountHurt(mHurtWave, (int)mCreateHurtEffect.mHitType, 0f, mCreateHurtEffect.mHurtWave, mCreateHurtEffect.mShakeCamera);
				mHurtWave++;
				mAttacker.Clear();
			}
			else if (mEffectFileMessage.mSkillAttackType == EffectSkillType.Normal)
			{
				// mAttWaves was already incremented by CreateAttackStep, so minus one gives this
				// wave's index.
				mActorControler.CountHurt(mAttWaves - 1, (int)mCreateHurtEffect.mHitType, 0f, mCreateHurtEffect.mHurtWave, mCreateHurtEffect.mShakeCamera);
				mAttacker.Clear();
			}
			else if (mEffectFileMessage.mSkillAttackType == EffectSkillType.NormalFar && mEffectFileMessage.mSkillType == SkillType.SINGLE && !mIsFaContinues)
			{
				// All waves are counted at once, staggered by 0.15s. For example, 3 waves use
				// delays 0, 0.15 and 0.3.
				for (int i = 0; i < mContext.m_skillWave; i++)
				{
					mActorControler.CountHurt(i, (int)mCreateHurtEffect.mHitType, (float)i * 0.15f, mCreateHurtEffect.mHurtWave, mCreateHurtEffect.mShakeCamera);
				}
				mAttacker.Clear();
			}
			else
			{
				mActorControler.CountHurt(HurtIndex, (int)mCreateHurtEffect.mHitType, 0f, mCreateHurtEffect.mHurtWave, mCreateHurtEffect.mShakeCamera);
				// With continuous waves, the target list is only emptied when HurtIndex is the
				// latest wave.
				if (mIsFaContinues)
				{
					if (HurtIndex == mAttWaves - 1)
					{
						mAttacker.Clear();
					}
				}
				else
				{
					mAttacker.Clear();
				}
			}
			InitWatingOver();
		}
	}
}
