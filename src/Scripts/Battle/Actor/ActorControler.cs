/*
 * Runs one battle unit: its stats, its state machine, its automatic choice of skill and target,
 * and how queued damage, healing and buffs reach it. m_Info is the unit's own ActorInfo, or a
 * second ActorInfo while the AF.InZhaoHuan flag is set, so the same code serves a summoned form.
 * SetActorState only records a request; UpdateState (called from LateUpdate, or at once when Now
 * is true) runs RealSetActorState's entry actions, and Update runs per-frame work for the current
 * state. Skills fill the per-target modify lists, then CountHurt on the attacker calls CountMyHurt
 * on each target for each wave, which sums the entries and calls Hurt and ChangeHp. Static fields
 * hold per-slot damage totals, scratch lists and hurt-display settings that CountMyHurt sets just
 * before Hurt and resets just after.
 */
using System;
using System.Runtime.CompilerServices;
using UnityEngine;
public class ActorControler : Flagable
{
    public int m_NextManaState;
    public float m_ExCastMana;
    public int m_BossType;
    /// <summary>
    /// HERO or NPC, set by the Init and InitSummonData overloads. CopySummon and DoSummon read it
    /// to choose between ActorDataManager and NpcDataManager, TIAOXIN reads it to show an NPC ball,
    /// and the take-over paths in CountHurt copy it across.
    /// </summary>
    private ActorTempleType m_TempleType;
    /// <summary>
    /// Same value as the literal 0.2 that RealSetActorState gives m_MaxBackTime on entering
    /// HURTBACK.
    /// </summary>
    public const float HURT_BACK_TIME = 0.2f;
    /// <summary>
    /// Same value as the base 0.3 that HURTUP gets before its random ±0.1 offset.
    /// </summary>
    public const float HURT_UP_TIME = 0.3f;
    /// <summary>
    /// Damage total for each of the 12 battle slots, with 0-5 for the player side and 6-11 for the
    /// other side. CountGameHurt adds absolute values to it, so heals raise it too. InitGameHurts
    /// zeroes it and GetMaxGameHurt reads one half.
    /// </summary>
    public static int[] s_GameHurts = new int[12];
    /// <summary>
    /// Scratch list of candidate targets shared by every instance. SetWaitForInput clears and
    /// refills it on each automatic choice, so its contents are only meaningful during that call.
    /// </summary>
    private static NList<ActorControler> s_canAttackActors = new NList<ActorControler>();
    /// <summary>
    /// Score written onto this unit when another unit is choosing a target. It is set to 0 when the
    /// unit is gathered as a candidate, then raised or lowered by the rules for the skill being
    /// weighed.
    /// </summary>
    public float m_AttackScore;
    /// <summary>
    /// Base slot of the unit that summoned this one. CountGameHurt credits damage to this slot
    /// instead of m_BaseIndex while the summoned flag is set.
    /// </summary>
    public int m_SummonerIndex;
    public float m_TempHurtReduce;
    /// <summary>
    /// Stats used while the AF.InZhaoHuan flag is set. CopySummon and DoSummon create it the first
    /// time they need it and reuse it on later summons.
    /// </summary>
    private ActorInfo _OtherInfo;
    /// <summary>
    /// Skill chosen for this turn, by the player or by SetWaitForInput. SkipCurSkill and the BACK
    /// state read its ID, cast cost and icon.
    /// </summary>
    public ActiveSkill m_curSkill;
    /// <summary>
    /// Holds the skill, the attacker, the defender, the effect list and the wave count.
    /// SetWaitForInput takes it from SkillContext.GetSkillContext, and the BACK state hands it to
    /// SkillContext.ReleasesSkillContext.
    /// </summary>
    public SkillContext m_SkillContext;
    public bool isBoss;
    public int m_skillSelectAreaIndex;
    /// <summary>
    /// Remaining summon duration. DoSummon sets it from SummonTime plus a per-level increase, and
    /// CopySummon copies it from the unit being copied.
    /// </summary>
    public float m_ZhaoHuanTime;
    public bool m_ZhaoHuanCanMove = true;
    /// <summary>
    /// While true, Hurt skips the AfterHelth passive triggers that healing normally fires.
    /// </summary>
    public static bool isSelfHealth = false;
    /// <summary>
    /// Set by CountMyHurt around its Hurt call when the attacker's skill has more than one wave;
    /// Hurt then shows positive damage as a HURTWAVE tip.
    /// </summary>
    public static bool isWaveHurt = false;
    /// <summary>
    /// Hurt reaction chosen by the skill: 0 plays BEATTACK, 1 plays HURTUP and 2 plays HURTBACK.
    /// CountMyHurt sets it only for the duration of one Hurt call.
    /// </summary>
    public static int s_HurtState = 0;
    /// <summary>
    /// Number of tips a single hit is split into. Hurt divides the damage by it, and CountMyHurt
    /// resets it to 1 after its Hurt call.
    /// </summary>
    public static int s_ShowWave = 1;
    /// <summary>
    /// Camera shake amount passed with damage tips. CountMyHurt sets it before a normal hit and
    /// sets it back to 0 afterwards.
    /// </summary>
    public static float s_HurtShake = 0f;
    /// <summary>
    /// The unit's own stats. m_Info returns it unless the summoned flag is set, and GetRealInfo
    /// always returns it.
    /// </summary>
    private ActorInfo _Info = new ActorInfo();
    private Actor m_actor;
    public ActorState m_curActorState;
    public ActorState m_lastActorState;
    /// <summary>
    /// Animation state last started by SetAnim; null until an animation has played.
    /// </summary>
    public UnityEngine.AnimationState m_AmState;
    public UnityEngine.AnimationClip m_AmClip;
    /// <summary>
    /// Length of the current clip in seconds. RandomIdleAnim and TIAOXIN shorten it by the random
    /// start offset so that IsAnimEnd still fires when the clip reaches its end.
    /// </summary>
    public float m_AmTime;
    /// <summary>
    /// Time since the current animation started. Update advances it by deltaTime multiplied by the
    /// absolute playback speed, and SetAnim resets it to 0.
    /// </summary>
    public float m_curAmTime;
    public string m_curAnimName;
    /// <summary>
    /// Current slot from 0 to 11. Slots 6 and up are the other side, rows are m_Index / 3 and
    /// columns are m_Index % 3. ChangePos swaps it with another unit's slot.
    /// </summary>
    public int m_Index;
    /// <summary>
    /// Fixed slot used for damage statistics; it stays the same when ChangePos moves the unit.
    /// </summary>
    public int m_BaseIndex;
    public int m_ZhaoHanIndex = -1;
    public bool isAuto = true;
    /// <summary>
    /// Starting offset of the PREPARE walk-in. UpdatePrepare moves from here to the local origin.
    /// </summary>
    private UnityEngine.Vector3 m_BackUpPos;
    /// <summary>
    /// Seconds the PREPARE walk-in takes: the chosen distance divided by m_PreSPeed.
    /// </summary>
    public float m_MoveNeedTime;
    public float m_PreSPeed = 0.5f;
    public int m_TempStepIndex;
    public ActorSkillControler m_SkillControler;
    /// <summary>
    /// Pending state request. SetActorState writes it and UpdateState applies and clears it, so a
    /// later request in the same frame replaces an earlier one that has not been applied.
    /// </summary>
    private ActorState m_StateToSet;
    /// <summary>
    /// When true, RealSetActorState re-enters the requested state even if it is already the current
    /// state.
    /// </summary>
    private bool m_forceSet;
    private DieEffectData m_dEffect;
    /// <summary>
    /// Sub-step counter. Summoning goes 0 (waiting for the model), 1 (growing), 2 (done), and
    /// SetActorState refuses every request while in SUMMON until it reaches 2. Unsummoning uses 0
    /// for shrinking and 1 for finished.
    /// </summary>
    public int m_AttackStep;
    private float MAX_ATTACKTIME = 0.3f;
    /// <summary>
    /// Reset to 0 on every state change by RealSetActorState.
    /// </summary>
    public int m_StateFlag;
    private float MAX_STAYTIME = 0.5f;
    /// <summary>
    /// Result of each wave against this unit, indexed by wave number. CountMyHurt treats a missing
    /// entry as NORMAL.
    /// </summary>
    public NList<AttackResult> m_attackResult = new NList<AttackResult>();
    /// <summary>
    /// Per-wave flag for showing the BANG tip, indexed by wave number. A missing entry means no
    /// tip.
    /// </summary>
    public NList<bool> m_BangList = new NList<bool>();
    /// <summary>
    /// Queued HP changes tagged with owner, wave and type. CountMyHurt consumes the matching Normal
    /// and ChangeBlood entries, and the BACK state applies what is left by type.
    /// </summary>
    public NList<HpModify> m_hpModifyList = new NList<HpModify>();
    /// <summary>
    /// Queued move-bar changes. CountMyHurt applies the entries of one owner and wave together, and
    /// BACK applies the rest as MP or EXMP.
    /// </summary>
    public NList<HpModify> m_mpModifyList = new NList<HpModify>();
    /// <summary>
    /// Buffs waiting to be added, each carrying a prepared Buffer. CountMyHurt or CountHurt adds
    /// them on the matching wave, and BACK adds any that remain.
    /// </summary>
    public NList<HpModify> m_BuffertoAdd = new NList<HpModify>();
    /// <summary>
    /// Buff IDs waiting to be removed. They are removed on wave 0 of the owning attacker and
    /// removed again in BACK for entries still queued.
    /// </summary>
    public NList<HpModify> m_BuffertoRemove = new NList<HpModify>();
    /// <summary>
    /// Buff states waiting to be cleared on wave 0 of the owning attacker.
    /// </summary>
    public NList<HpModify> m_StateToClear = new NList<HpModify>();
    /// <summary>
    /// Entries shown as a DiKang tip on their wave, then dropped.
    /// </summary>
    public NList<HpModify> m_buffRitList = new NList<HpModify>();
    /// <summary>
    /// Partner units tied to this one while m_HeJiState is 1. CanBack refuses to finish the turn
    /// while any partner's m_HeJiState is non-zero.
    /// </summary>
    public NList<ActorControler> m_HeJiList = new NList<ActorControler>();
    private UnityEngine.Vector3 ActorBasPos;
    private float m_AttackTime;
    private Effect m_Effect;
    public EffectItem m_SummonEffect;
    private bool bDelayTime;
    private float bDelayStartTime;
    /// <summary>
    /// Sum of the Normal HP entries of the current wave, after healing has been scaled.
    /// </summary>
    public int m_reducedHp;
    public int m_reducedMp;
    /// <summary>
    /// Summon data for this slot. DoSummon does nothing without it, and ReleaseSummonEffect returns
    /// it to SkillContext.s_freeSummonEffect and clears it.
    /// </summary>
    public SummonEffect m_Summon;
    /// <summary>
    /// Set on a target to revive it. CountHurt applies the revive and clears the field.
    /// </summary>
    public ReLiveEffect m_Relive;
    /// <summary>
    /// Set on a target that the attacker will take control of; CountHurt handles it and clears it.
    /// </summary>
    public bool m_beControled;
    public RebornPassiveEffect m_Reborn;
    /// <summary>
    /// Set on a target whose info and model the attacker takes over in CountHurt.
    /// </summary>
    public bool m_beZhanJu;
    public bool m_ChangeFenShen;
    /// <summary>
    /// Position change requested for this unit by the current skill. CountMyHurt copies it into
    /// m_ChangePosType and runs ChangePos.
    /// </summary>
    public ChangePosType m_changePosState;
    public ChangePosType m_ChangePosType;
    /// <summary>
    /// Unit this one swaps places with. For CHANGEROW, ChangePos also points the partner back at
    /// this unit.
    /// </summary>
    public ActorControler m_ChangedTo;
    public PosBackType m_BackType;
    /// <summary>
    /// Local position right after ChangePos re-parents the model. CHANGEPOS and CHANGEBACK move
    /// from here to the origin over 0.5 s.
    /// </summary>
    public UnityEngine.Vector3 m_BakPos;
    public float m_ChangePosTime;
    public int m_HeJiState;
    /// <summary>
    /// Set when BACK could not end the turn because another unit was still moving; UpdateBack then
    /// polls CanBack each frame.
    /// </summary>
    public bool isForceBack;
    /// <summary>
    /// Time spent in the current hurt-motion state, reset to 0 on entering it.
    /// </summary>
    public float m_HurtBackTime;
    /// <summary>
    /// Duration of the current hurt motion: 0.2 for HURTBACK, 0.2-0.4 for HURTUP, doubled on
    /// entering HURTBACK2.
    /// </summary>
    public float m_MaxBackTime;
    /// <summary>
    /// Farthest offset of the hurt motion: a random height for HURTUP or a small backward z for
    /// HURTBACK.
    /// </summary>
    public UnityEngine.Vector3 m_HurtBackPos;
    /// <summary>
    /// Seconds until the move bar reaches 100 at the current speed, computed by GetMoveBarFullTime.
    /// </summary>
    public float m_barFullTime;
    public short m_NpcID;
    /// <summary>
    /// True only for NPC IDs 31, 32 and 33. Such units play "skill" instead of "idle" unless
    /// transformed, and start PREPARE at the origin.
    /// </summary>
    public bool m_bSpecialNpc;
    /// <summary>
    /// Every m_Info call inside this class therefore reads the summon's stats while the summoned
    /// flag is set, including buff checks and HP.
    /// </summary>
    public ActorInfo m_Info
    {
        get
        {
            if (this.CheckFlag(AF.InZhaoHuan, 0))
            {
                return this._OtherInfo;
            }
            return this._Info;
        }
    }
    /// <summary>
    /// Bypasses the summoned redirection, for corpse, riding and reward checks that must see the
    /// unit's own info.
    /// </summary>
    public ActorInfo GetRealInfo()
    {
        return this._Info;
    }
    /// <summary>
    /// Returns a new, separate ActorInfo on every call.
    /// </summary>
    public static ActorInfo GetOtherInfo()
    {
        return new ActorInfo();
    }
    public static void InitGameHurts()
    {
        for (int i = 0; i < 12; i++)
        {
            ActorControler.s_GameHurts[i] = 0;
        }
    }
    /// <summary>
    /// A null owner is ignored. A summoned owner is credited to its summoner's base slot, so damage
    /// from a summon counts toward the summoner.
    /// </summary>
    public static void CountGameHurt(ActorControler owner, int Hurt)
    {
        if (owner == null)
        {
            return;
        }
        int num = owner.m_BaseIndex;
        if (owner.CheckFlag(AF.InZhaoHuan, 0))
        {
            num = owner.m_SummonerIndex;
        }
        ActorControler.CountGameHurt(num, Hurt);
    }
    /// <summary>
    /// Slots 6-11 are only counted in the last battle of the sequence. With S_BattleCount 3,
    /// curBattle 1 gives 1 + 1 &lt; 3 and the damage is skipped, while curBattle 2 gives 3 &lt; 3
    /// false and it is counted. Slots 0-5 are always counted, and Abs makes heals add as well.
    /// </summary>
    public static void CountGameHurt(int _index, int Hurt)
    {
        int curBattle = BattleManager.Instance().m_curBattle;
        if (_index >= 6 && curBattle + 1 < BattleManager.S_BattleCount)
        {
            return;
        }
        Hurt = Mathf.Abs(Hurt);
        ActorControler.s_GameHurts[_index] += Hurt;
    }
    /// <summary>
    /// Scans slots 0-5, or 6-11 when bMine is false, and returns the largest total. It returns 0
    /// when every total is zero, since totals are built from absolute values.
    /// </summary>
    public static int GetMaxGameHurt(bool bMine = true)
    {
        int num = 0;
        for (int i = 0; i < 6; i++)
        {
            int num2 = i;
            if (!bMine)
            {
                num2 += 6;
            }
            int num3 = ActorControler.s_GameHurts[num2];
            if (num3 > num)
            {
                num = num3;
            }
        }
        return num;
    }
    /// <summary>
    /// Ends the links this unit holds over others. ZHANJU removes the BEIZHANJU buffs this unit
    /// cast on living opponents, WuDu removes ABSORB from living teammates and JiaSuoing removes
    /// BeiJiaSuo from living opponents; the unit's own state buff is removed last in each case. The
    /// loops assume team arrays of six.
    /// </summary>
    public void DoBreak()
    {
        if (this.CheckActorBuffState(BuffState.ZHANJU))
        {
            ActorControler[] otherTeam = BattleManager.Instance().GetCurBattle().GetOtherTeam(this);
            for (int i = 0; i < 6; i++)
            {
                if (otherTeam[i].IsActorAlive(true))
                {
                    otherTeam[i].m_Info.RemoveBuffByCaster(this, BuffSpecialType.BEIZHANJU);
                }
            }
            this.m_Info.RemoveBuff(BuffSpecialType.ZHANJU);
        }
        if (this.CheckActorBuffState(BuffState.WuDu))
        {
            ActorControler[] myTeam = BattleManager.Instance().GetCurBattle().GetMyTeam(this);
            for (int j = 0; j < 6; j++)
            {
                if (myTeam[j].IsActorAlive(true))
                {
                    myTeam[j].m_Info.RemoveBuffByCaster(this, BuffSpecialType.ABSORB);
                }
            }
            this.m_Info.RemoveOneStateBuff(BuffState.WuDu);
        }
        if (this.CheckActorBuffState(BuffState.JiaSuoing))
        {
            ActorControler[] otherTeam2 = BattleManager.Instance().GetCurBattle().GetOtherTeam(this);
            for (int k = 0; k < 6; k++)
            {
                if (otherTeam2[k].IsActorAlive(true))
                {
                    otherTeam2[k].m_Info.RemoveBuffByCaster(this, BuffSpecialType.BeiJiaSuo);
                }
            }
            this.m_Info.RemoveOneStateBuff(BuffState.JiaSuoing);
        }
        if (this.CheckActorBuffState(BuffState.ShiFangYunWu))
        {
            this.m_Info.RemoveOneStateBuff(BuffState.ShiFangYunWu);
        }
    }
    /// <summary>
    /// Runs the side effect of a buff state taking hold. States not listed here do nothing.
    /// </summary>
    public void SetActorBuffState(BuffState bState)
    {
        if (bState == BuffState.HIDEN)
        {
            this.m_actor.SetHiden();
            this.UpdatePassiveSkill(PassiveSkillTrigger.WhenHiden);
        }
        else
        {
            if (bState == BuffState.BeiTunSHI)
            {
                // Being swallowed counts as death without a reward: ClearDieBuff(true) skips its
                // BeiTunSHI branch, and GetDieBox(false, true) lowers the member count without
                // granting gold. ClearActorBuffState undoes these counts when the state ends.
                this.ClearDieBuff(true);
                this.GetDieBox(false, true);
                this.m_Info.RemoveBuffEx(BuffSpecialType.BeiTunShi);
                if(m_actor.m_ModeFlag!=null)
                m_actor.m_ModeFlag.SetDieShader();
                return;
            }
            if (bState == BuffState.NET)
            {
                // Only flying units are pulled down by NET; ground units are unchanged.
                if (this.m_Info.GetFlyType() == UnitFlyType.FLY)
                {
                    this.m_actor.GoToGround();
                }
                return;
            }
            if (bState == BuffState.FLY)
            {
                this.m_actor.GoToFly();
                return;
            }
            if (bState == BuffState.BeRideByBird)
            {
                // Uses Now and force so the BeiRide entry hides the model in this same call.
                this.SetActorState(ActorState.BeiRide, true, true);
                return;
            }
            if (bState == BuffState.FengHuangDan)
            {
                this.m_Info.ChangeFlyType(UnitFlyType.GROUND);
            }
        }
    }
    public bool isActorCanNormalAttack()
    {
        return this.isActorCanAttack() && !this.CheckActorBuffState(BuffState.NET) && !this.CheckActorBuffState(BuffState.FIX);
    }
    /// <summary>
    /// Returns false when any stun-like or binding state is present, so a unit in such a state
    /// cannot dodge.
    /// </summary>
    public bool isActorCanMiss()
    {

        bool newValue = this.CheckActorBuffState(BuffState.STUM) || this.CheckActorBuffState(BuffState.SLEEP) || this.CheckActorBuffState(BuffState.FIX) || this.CheckActorBuffState(BuffState.NET) || this.CheckActorBuffState(BuffState.BeiJiaSuo) || this.CheckActorBuffState(BuffState.ZHANJU);
        return !newValue;
    }
    //是否有指定buff
    public bool CheckActorBuffState(BuffState bState)
    {
        for (int i = 0; i < this.m_Info.m_BufferList.size; i++)
        {
            if (this.m_Info.m_BufferList[i].m_state == bState)
            {
                return true;
            }
        }
        return false;
    }
    /// <summary>
    /// Reverses the effect of a buff state ending. For HIDEN, the model is shown again only when no
    /// other HIDEN buff besides _b remains. For example, with two HIDEN buffs, the ending one
    /// passes itself as _b, the other sets flag to false, and the unit stays hidden.
    /// </summary>
    public void ClearActorBuffState(BuffState bState, Buffer _b = null)
    {
        if (bState == BuffState.HIDEN)
        {
            bool flag = true;
            for (int i = 0; i < this.m_Info.m_BufferList.size; i++)
            {
                if (this.m_Info.m_BufferList[i].m_state == bState && this.m_Info.m_BufferList[i] != _b)
                {
                    flag = false;
                    break;
                }
            }
            if (flag)
            {
                this.m_actor.ClearHiden();
            }
            return;
        }
        // Undoes the bookkeeping done when the swallow began: member count, stars and the dead
        // list. IsActorAlive(false) ignores the BeiTunSHI buff that is still present during this
        // call.
        if (bState == BuffState.BeiTunSHI)
        {
            if (this.IsActorAlive(false))
            {
                if(m_actor.m_ModeFlag!=null)
                m_actor.m_ModeFlag.ResetShader();
                this.SummonOrReborn(true);
                if (this.m_Index >= 6)
                {
                    Battle.s_OtherMemberCount++;
                }
                else
                {
                    Battle.s_MyMemberCount++;
                    BattleManager.s_BattleStars++;
                    BattleManager.s_DieActors.Remove(this);
                }
            }
            return;
        }
        if (bState == BuffState.NET || bState == BuffState.FLY)
        {
            this.m_actor.BackToZero();
            return;
        }
        if (bState == BuffState.FengHuangDan)
        {
            // Reborn happens only if the unit still has HP when FengHuangDan ends.
            if (this.IsActorAlive(true) && this.m_Info.GetHp() > 0)
            {
                this.SetActorState(ActorState.REBORN, false, false);
            }
            return;
        }
        // Releases the YunWu buffs this unit cast on living opponents.
        if (bState == BuffState.ShiFangYunWu)
        {
            ActorControler[] otherTeam = BattleManager.Instance().GetCurBattle().GetOtherTeam(this);
            for (int j = 0; j < 6; j++)
            {
                if (otherTeam[j].IsActorAlive(true))
                {
                    otherTeam[j].m_Info.RemoveBuffByCaster(this, BuffSpecialType.YunWu);
                }
            }
        }
    }
    public ActorTempleType GetTempleType()
    {
        return this.m_TempleType;
    }
    public float GetHudHpValue()
    {
        // Fraction for the HUD bar; for example, 250 of 1000 HP gives 0.25.
        return (float)this.m_Info.GetHp() * 1f / (float)this.m_Info.GetMaxHp();
    }
    public float GetHudMoveBarValue()
    {
        // Converts the 0-100 move bar to 0-1 for the HUD.
        return this.m_Info.GetMoveBar() / 100f;
    }
    /// <summary>
    /// Row of the slot: slots 0-2 give row 0 and slots 9-11 give row 3. Rows 0-1 belong to the
    /// player side and rows 2-3 to the other side.
    /// </summary>
    public int GetMyRow()
    {
        return this.m_Index / 3;
    }
    /// <summary>
    /// Column within the row; slot 7 is row 2, column 1.
    /// </summary>
    public int GetMyCol()
    {
        return this.m_Index % 3;
    }
    public void SetActor(Actor _Actor)
    {
        this.m_actor = _Actor;
    }
    public Actor GetActor()
    {
        return this.m_actor;
    }
    /// <summary>
    /// Returns 0 when the actor has no Animation component or the named state or its clip is
    /// missing.
    /// </summary>
    public float GetAnimTime(string animID)
    {
        if (this.m_actor.m_Anim == null)
        {
            return 0f;
        }
        if (!this.m_actor.m_Anim[animID] || this.m_actor.m_Anim[animID].clip == null)
        {
            return 0f;
        }
        return this.m_actor.m_Anim[animID].clip.length;
    }
    /// <summary>
    /// Treats "no animation yet" as looping, which matches IsAnimEnd never reporting an end in that
    /// case.
    /// </summary>
    public bool IsCurAnimLoop()
    {
        return this.m_AmState == null || this.m_AmState.wrapMode == UnityEngine.WrapMode.Loop;
    }
    //设定速度
    public void SetAnimSpeed(float _speed = 1f)
    {
        this.m_AmState.speed = _speed;
    }
    //_speed 是动画速度
    public void SetAnim(string animID, bool isLoop = false, bool bReverse = false, float _speed = 1f)
    {
        if (this.m_actor == null)
        {
            return;
        }
        if (this.m_actor.m_Anim == null)
        {
            return;
        }
        if (this.CheckActorBuffState(BuffState.DEFENCE) && animID == "idle")
        {
            animID = "idle2";
        }
        if (this.m_actor.m_Anim.GetClip(animID) == null)
        {
            animID = "idle";
        }
        if (this.m_bSpecialNpc && animID == "idle" && !GetActor().m_InBianShen)
        {
            animID = "skill";
        }
        this.m_AmState = this.m_actor.m_Anim[animID];
        if (this.m_AmState == null)
        {
            return;
        }
        if (isLoop)
        {
            this.m_AmState.wrapMode = UnityEngine.WrapMode.Loop;
        }
        else
        {
            this.m_AmState.wrapMode = UnityEngine.WrapMode.ClampForever;
        }
        this.m_actor.m_Anim.Play(animID);
        this.m_AmClip = this.m_AmState.clip;
        this.m_AmTime = this.m_AmClip.length;
        this.m_curAmTime = 0f;
        if (this.m_curAnimName == animID)
        {
            this.m_AmState.time = 0f;
        }
        this.m_curAnimName = animID;
        if (!bReverse)
        {
            this.m_AmState.speed = 1f * _speed;
        }
        else
        {
            this.m_AmState.speed = -1f * _speed;
        }
    }
    /// <summary>
    /// Returns true only for non-looping clips whose elapsed time has passed the clip length; it
    /// returns false when nothing has been played.
    /// </summary>
    public bool IsAnimEnd()
    {
        if (this.m_AmState == null)
        {
            return false;
        }
        if (this.m_AmState.wrapMode == UnityEngine.WrapMode.Loop)
        {
            return false;
        }
        if (this.m_curAmTime > this.m_AmTime)
        {
            return true;
        }
        return false;
    }
    public void SetBeAttack()
    {
        this.SetActorState(ActorState.BEATTACK, true, true);
    }
    /// <summary>
    /// Records a request instead of changing state. A unit in SUMMON accepts nothing until
    /// m_AttackStep is 2, DIE accepts only death, revival or NONE, and UNSUMMON accepts only NONE.
    /// The request runs now when Now is true, otherwise at the next LateUpdate.
    /// </summary>
    public void SetActorState(ActorState _State, bool Now = false, bool force = false)
    {
        if (_State == ActorState.ATTACK)
        {
        }
        if (BattleManager.Instance().m_CurHelperIndex.Contains(this.m_Index) && _State == ActorState.IDLE)
        {
            _State = ActorState.IDLE;
        }
        if (this.m_curActorState== ActorState.SUMMON && this.m_AttackStep != 2)
        {
            return;
        }
        if (this.m_curActorState == ActorState.DIE && (_State != ActorState.DEATH && _State != ActorState.RealDeath && _State != ActorState.NONE && _State != ActorState.RELIVE && _State != ActorState.REBORN && _State != ActorState.REBORN2))
        {
            return;
        }
        if (this.m_curActorState == ActorState.UNSUMMON && _State != ActorState.NONE)
        {
            return;
        }
        this.m_StateToSet = _State;
        this.m_forceSet = force;
        if (Now)
        {
            this.UpdateState();
        }
    }
    /// <summary>
    /// Sets NONE directly, skipping both the guards in SetActorState and the entry actions in
    /// RealSetActorState.
    /// </summary>
    public void SetActorStateNone()
    {
        this.m_lastActorState = this.m_curActorState;
        this.m_curActorState = ActorState.NONE;
    }
    /// <summary>
    /// The pending request is cleared before it is applied, so a deferred SetActorState made inside
    /// the entry action stays pending for the next call instead of being wiped.
    /// </summary>
    public void UpdateState()
    {
        if (this.m_StateToSet != ActorState.NONE)
        {
            ActorState stateToSet = this.m_StateToSet;
            this.m_StateToSet = ActorState.NONE;
            this.RealSetActorState(stateToSet);
        }
    }
    /// <summary>
    /// Finds the first living opponent carrying a BEIZHANJU buff cast by this unit. Returns null
    /// when this unit has no ZHANJU state or no such opponent exists.
    /// </summary>
    public ActorControler GetZhanJuActor()
    {
        ActorControler result = null;
        if (this.CheckActorBuffState(BuffState.ZHANJU))
        {
            ActorControler[] otherTeam = BattleManager.Instance().GetCurBattle().GetOtherTeam(this);
            ActorControler[] array = otherTeam;
            for (int i = 0; i < array.Length; i++)
            {
                ActorControler actorControler = array[i];
                if (actorControler.IsActorAlive(true))
                {
                    Buffer buffByType = actorControler.m_Info.GetBuffByType(BuffSpecialType.BEIZHANJU);
                    if (buffByType != null && buffByType.m_Caster == this)
                    {
                        result = actorControler;
                        break;
                    }
                }
            }
        }
        return result;
    }
    /// <summary>
    /// Starts this unit's turn. Manual units open the skill UI. Automatic units either replay a
    /// received or recorded round, or choose a skill and target by the scoring below, then call
    /// NotifySkillUsed. forceAuto and slefAuto force the automatic path and are passed on to
    /// NotifySkillUsed and SkipCurSkill.
    /// </summary>
    public void SetWaitForInput(bool forceAuto = false, bool slefAuto = false)
    {
        // -1 means no recorded seed, so CountMyHurt will not reseed Unity's Random unless a replay
        // branch sets one.
        Battle.s_curSeed = -1;
        if (this.m_curAnimName != "beAttacked")
        {
            this.SetAnim("idle", true, false, 1f);
        }
        this.m_SkillContext = SkillContext.GetSkillContext();
        BattleManager.Instance().GetCurBattle().m_curDefenderActor = null;
        bool flag = false;
        // A unit holding an opponent in ZHANJU is forced onto the automatic path and must use its
        // ZhanJu skill on that opponent.
        ActorControler zhanJuActor = this.GetZhanJuActor();
        if (zhanJuActor != null)
        {
            flag = true;
        }
        if (this.isAuto || flag || forceAuto || slefAuto)
        {
            // PVP2 without forcing: the action comes from the round received from the other
            // client.
            if (BattleManager.Instance().m_BattleType == BattleType.PVP2 && !forceAuto && !slefAuto  && !flag)
            {
                BattleRoundRecord s_RoundReceived = PvpBattle.s_RoundReceived;
                ActorControler actorByIndex = BattleManager.Instance().GetCurBattle().GetActorByIndex(s_RoundReceived.attackerIndex);
                ActorControler actorByIndex2 = null;
                bool flag2 = false;
                Battle.s_curSeed = s_RoundReceived.randomSeed;
                // -1 and -2 are the skip codes written by SkipCurSkill: -1 when skipping with
                // isNormalAttack true, -2 otherwise.
                if (s_RoundReceived.skillID == -1 || s_RoundReceived.skillID == -2)
                {
                    this.m_curSkill = this.m_Info.GetActiveSkill(0);
                    this.SkipCurSkill(s_RoundReceived.skillID == -1, false, false);
                }
                else
                {
                    s_RoundReceived.RefreshAutoSkill(actorByIndex);
                    this.m_curSkill = (ActiveSkill)this.m_Info.GetSkillByID(s_RoundReceived.skillID);
                    actorByIndex2 = BattleManager.Instance().GetCurBattle().GetActorByIndex(s_RoundReceived.defenderIndex);
                    BattleManager.Instance().GetCurBattle().RefreshSelectArea(actorByIndex, false);
                    BattleManager.Instance().GetCurBattle().m_curDefenderActor = actorByIndex2;
                    BattleManager.Instance().AttachDefenderEffect(BattleManager.Instance().GetCurBattle().m_curDefenderActor.m_actor);
                    this.m_SkillContext.Init(this.m_curSkill, this, BattleManager.Instance().GetCurBattle().m_curDefenderActor);
                    // The recorded seed is set before NotifySkillUsed so the skill's random rolls
                    // match the other client's.
                    UnityEngine.Random.seed = s_RoundReceived.randomSeed;
                    BattleManager.Instance().GetCurBattle().NotifySkillUsed(this, BattleManager.Instance().GetCurBattle().m_curDefenderActor, s_RoundReceived.area, false, false, false);
                }
            }
            else if (BattleManager.Instance().m_BattleType == BattleType.RECORD && !flag)
            {
                BattleRoundRecord curRound = BattleRecordManager.Instance().GetCurRound(BattleManager.Instance().m_curBattle);
                if (curRound != null)
                {
                    ActorControler actorByIndex3 = BattleManager.Instance().GetCurBattle().GetActorByIndex(curRound.attackerIndex);
                    ActorControler actorByIndex4 = null;
                    bool flag3 = false;
                    // Catches up rounds whose attacker is not this unit by replaying them as
                    // automatic actions and advancing the record, until the recorded attacker is
                    // this unit. If a replayed skill reports IsActive false, this unit skips with
                    // a normal attack and the loop stops.
                    while (actorByIndex3 != this)
                    {
                        curRound.RefreshAutoSkill(actorByIndex3);
                        actorByIndex3.m_curSkill = (ActiveSkill)actorByIndex3.m_Info.GetSkillByID(curRound.skillID);
                        if (!actorByIndex3.m_curSkill.IsActive())
                        {
                            flag3 = true;
                            this.m_curSkill = this.m_Info.GetActiveSkill(0);
                            this.SkipCurSkill(true, false, false);
                            break;
                        }
                        actorByIndex4 = BattleManager.Instance().GetCurBattle().GetActorByIndex(curRound.defenderIndex);
                        actorByIndex3.m_SkillContext = SkillContext.GetSkillContext();
                        actorByIndex3.m_SkillContext.Init(actorByIndex3.m_curSkill, actorByIndex3, actorByIndex4);
                        UnityEngine.Random.seed = curRound.randomSeed;
                        Battle.s_curSeed = curRound.randomSeed;
                        BattleManager.Instance().GetCurBattle().NotifySkillUsed(actorByIndex3, actorByIndex4, curRound.area, true, false, false);
                        BattleRecordManager.Instance().NextRound(BattleManager.Instance().m_curBattle);
                        curRound = BattleRecordManager.Instance().GetCurRound(BattleManager.Instance().m_curBattle);
                        actorByIndex3 = BattleManager.Instance().GetCurBattle().GetActorByIndex(curRound.attackerIndex);
                    }
                    // This unit's own round: either a skip code or a skill with a recorded
                    // defender, area and seed; each consumed round advances the record.
                    if (!flag3)
                    {
                        Battle.s_curSeed = curRound.randomSeed;
                        if (curRound.skillID == -1 || curRound.skillID == -2)
                        {
                            this.m_curSkill = this.m_Info.GetActiveSkill(0);
                            this.SkipCurSkill(curRound.skillID == -1, false, false);
                            BattleRecordManager.Instance().NextRound(BattleManager.Instance().m_curBattle);
                        }
                        else
                        {
                            curRound.RefreshAutoSkill(actorByIndex3);
                            this.m_curSkill = (ActiveSkill)this.m_Info.GetSkillByID(curRound.skillID);
                            actorByIndex4 = BattleManager.Instance().GetCurBattle().GetActorByIndex(curRound.defenderIndex);
                            BattleManager.Instance().GetCurBattle().RefreshSelectArea(actorByIndex3, false);
                            BattleManager.Instance().GetCurBattle().m_curDefenderActor = actorByIndex4;
                            BattleManager.Instance().AttachDefenderEffect(BattleManager.Instance().GetCurBattle().m_curDefenderActor.m_actor);
                            this.m_SkillContext.Init(this.m_curSkill, this, BattleManager.Instance().GetCurBattle().m_curDefenderActor);
                            UnityEngine.Random.seed = curRound.randomSeed;
                            BattleManager.Instance().GetCurBattle().NotifySkillUsed(this, BattleManager.Instance().GetCurBattle().m_curDefenderActor, curRound.area, false, false, false);
                            BattleRecordManager.Instance().NextRound(BattleManager.Instance().m_curBattle);
                        }
                    }
                }
                else
                {
                    Battle.SetAuto(false);
                    if (BattleRecordManager.Instance().m_Winer)
                    {
                        BattleManager.Instance().GetCurBattle().SetBattleState(BattleState.WIN, true, true);
                    }
                    else
                    {
                        BattleManager.Instance().GetCurBattle().SetBattleState(BattleState.FAIL, true, true);
                    }
                }
            }
            else
            {
                // Tries active skills from the last slot down to slot 0; for example, with four
                // skills the order is 3, 2, 1, 0. The first skill that passes its precondition is
                // used.
                bool flag4 = false;
                int activeSKillCount = this.m_Info.GetActiveSKillCount();
                for (int i = 0; i < activeSKillCount; i++)
                {
                    this.m_curSkill = this.m_Info.GetActiveSkill(activeSKillCount - 1 - i);
                    if (flag)
                    {
                        if (this.m_curSkill.GetSkillSpecialType() == SkillSpecialType.ZhanJu)
                        {
                            flag4 = true;
                            break;
                        }
                    }
                    else
                    {
                        // Skips ZhanJu skills, any non-normal skill under ChenMO, ChangeStae and
                        // ChangeBlood skills except the listed IDs (12142 only at 20% HP or less),
                        // Skip skills, and skills on cooldown, deleted or hidden.
                        if (this.m_curSkill.GetSkillSpecialType() == SkillSpecialType.ZhanJu || (this.CheckActorBuffState(BuffState.ChenMO) && !this.m_curSkill.isNormalAttack()) || ((this.m_curSkill.GetSkillSpecialType() == SkillSpecialType.ChangeStae || this.m_curSkill.GetSkillSpecialType() == SkillSpecialType.ChangeBlood) && !((this.m_curSkill.GetSkillID() == 12142 && this.m_Info.GetHpPre() <= 0.2f) || this.m_curSkill.GetSkillID() == 13124 || this.m_curSkill.GetSkillID() == 20098)) || (this.m_curSkill.GetSkillSpecialType() == SkillSpecialType.Skip || this.m_curSkill.GetCDPre() > 0f || this.m_curSkill.m_isDelted || this.m_curSkill.m_isHiden))
                        {
                            continue;
                        }
                        // Marks the HUDs this skill can target with m_SelectArea >= 0; a skill
                        // with no available HUD is passed over.
                        BattleManager.Instance().GetCurBattle().RefreshSelectArea(this, false);
                        if (Hud.s_AviableHudCount <= 0)
                        {
                            continue;
                        }
                        // Skill 11112 needs some selectable unit below full HP.
                        if (this.m_curSkill.GetSkillID() == 11112)
                        {
                            for (int j = 0; j < 12; j++)
                            {
                                int num = j;
                                // On the right-hand PVP2 or BATTLEFIGHT client, j becomes (j + 6)
                                // % 12, so 0 maps to 6 and 7 maps to 1. Every HUD is still visited
                                // once; only the order changes.
                                if (BattleManager.Instance().m_BattleType == BattleType.PVP2 && !PvpBattle.s_isRealLeft)
                                {
                                    num = (j + 6) % 12;
                                }
                                else
                                {
                                    if (BattleManager.Instance().m_BattleType == BattleType.BATTLEFIGHT && !BattleFight.s_isRealLeft)
                                    {
                                        num = (j + 6) % 12;
                                    }
                                }
                                Hud hud = UIManager.Instance().m_Huds[num];
                                if (hud.m_SelectArea >= 0 && hud.m_Actor.m_Info.GetHpPre() < 1f)
                                {
                                    flag4 = true;
                                    break;
                                }
                            }
                        }
                        else if (this.m_curSkill.GetSkillID() == 11012 || this.m_curSkill.GetSkillID() == 13122)
                        {
                            for (int k = 0; k < 12; k++)
                            {
                                int num2 = k;
                                if (BattleManager.Instance().m_BattleType == BattleType.PVP2 && !PvpBattle.s_isRealLeft)
                                {
                                    num2 = (k + 6) % 12;
                                }
                                else
                                {
                                    if (BattleManager.Instance().m_BattleType == BattleType.BATTLEFIGHT && !BattleFight.s_isRealLeft)
                                    {
                                        num2 = (k + 6) % 12;
                                    }
                                }
                                Hud hud2 = UIManager.Instance().m_Huds[num2];
                                if (hud2.m_SelectArea >= 0 && hud2.m_Actor.m_Info.GetHpPre() < 0.8f)
                                {
                                    flag4 = true;
                                    break;
                                }
                            }
                        }
                        else if (this.m_curSkill.GetSkillID() == 13025)
                        {
                            ActorControler[] myTeam = BattleManager.Instance().GetCurBattle().GetMyTeam(this);
                            for (int l = 0; l < 6; l++)
                            {
                                ActorControler actorControler = myTeam[l];
                                if (actorControler.IsActorAlive(true) && actorControler.m_Info.GetHpPre() < 0.6f)
                                {
                                    flag4 = true;
                                    break;
                                }
                            }
                        }
                        else if (this.m_curSkill.GetSkillID() == 12124 || this.m_curSkill.GetSkillSpecialType() == SkillSpecialType.HealWave)
                        {
                            ActorControler[] myTeam2 = BattleManager.Instance().GetCurBattle().GetMyTeam(this);
                            for (int m = 0; m < 6; m++)
                            {
                                ActorControler actorControler2 = myTeam2[m];
                                if (actorControler2.IsActorAlive(true) && actorControler2.m_Info.GetHpPre() < 0.8f)
                                {
                                    flag4 = true;
                                    break;
                                }
                            }
                        }
                        else if (this.m_curSkill.GetSkillID() == 12032 || this.m_curSkill.GetSkillID() == 13023 || this.m_curSkill.GetSkillID() == 7)
                        {
                            for (int n = 0; n < 12; n++)
                            {
                                Hud hud3 = UIManager.Instance().m_Huds[n];
                                if (hud3.m_SelectArea >= 0 && hud3.m_Actor.m_Index % 6 <= 2)
                                {
                                    flag4 = true;
                                    break;
                                }
                            }
                        }
                        else if (this.m_curSkill.GetSkillID() == 12033 || this.m_curSkill.GetSkillID() == 13042 || this.m_curSkill.GetSkillID() == 13092)
                        {
                            for (int num3 = 0; num3 < 12; num3++)
                            {
                                Hud hud4 = UIManager.Instance().m_Huds[num3];
                                if (hud4.m_SelectArea >= 0 && hud4.m_Actor.CheckActorBuffState(BuffState.HIDEN))
                                {
                                    flag4 = true;
                                    break;
                                }
                            }
                        }
                        else if (this.m_curSkill.GetSkillID() == 12015)
                        {
                            if (this.m_Info.GetBuffByID(12012) == null && this.m_Info.GetBuffByID(42012) == null)
                            {
                                flag4 = true;
                            }
                        }
                        else if (this.m_curSkill.GetSkillSpecialType() == SkillSpecialType.Health || this.m_curSkill.GetSkillSpecialType() == SkillSpecialType.SoulLink)
                        {
                            for (int num4 = 0; num4 < 12; num4++)
                            {
                                Hud hud5 = UIManager.Instance().m_Huds[num4];
                                if (hud5.m_SelectArea >= 0 && !hud5.m_Actor.m_Info.HasBuff(this.m_curSkill.GetSkillID()))
                                {
                                    flag4 = true;
                                    break;
                                }
                            }
                        }
                        else if (this.m_curSkill.GetSkillSpecialType() == SkillSpecialType.Dispel)
                        {
                            for (int num5 = 0; num5 < 12; num5++)
                            {
                                Hud hud6 = UIManager.Instance().m_Huds[num5];
                                if (hud6.m_SelectArea >= 0)
                                {
                                    ActorControler m_Actor = hud6.m_Actor;
                                    if (m_Actor.IsActorSameNation(this))
                                    {
                                        if (m_Actor.m_Info.IsInDisDeBuffState())
                                        {
                                            flag4 = true;
                                            break;
                                        }
                                    }
                                    else
                                    {
                                        if (m_Actor.CheckFlag(AF.InZhaoHuan, 0))
                                        {
                                            flag4 = true;
                                            break;
                                        }
                                        if (m_Actor.m_Info.IsInDisBuffState())
                                        {
                                            flag4 = true;
                                            break;
                                        }
                                    }
                                }
                            }
                        }
                        else
                        {
                            flag4 = true;
                        }
                        if (flag4)
                        {
                            break;
                        }
                    }
                }
                // A bound unit attacks its bound opponent with area 0 and passes true for the last
                // NotifySkillUsed argument.
                if (flag)
                {
                    BattleManager.Instance().GetCurBattle().m_curDefenderActor = zhanJuActor;
                    BattleManager.Instance().AttachDefenderEffect(BattleManager.Instance().GetCurBattle().m_curDefenderActor.m_actor);
                    this.m_SkillContext.Init(this.m_curSkill, this, BattleManager.Instance().GetCurBattle().m_curDefenderActor);
                    BattleManager.Instance().GetCurBattle().NotifySkillUsed(this, BattleManager.Instance().GetCurBattle().m_curDefenderActor, 0, true, false, true);
                }
                else
                {
                    if (flag4)
                    {
                        // flag5 starts false, so the scoring block below always runs.
                        bool flag5 = false;
                        ActorControler actorControler3 = null;
                        if (!flag5)
                        {
                            // Gathers every selectable HUD's unit as a candidate and zeroes its
                            // score before scoring.
                            ActorControler.s_canAttackActors.Clear();
                            for (int num6 = 0; num6 < 12; num6++)
                            {
                                Hud hud7 = UIManager.Instance().m_Huds[num6];
                                if (hud7.m_SelectArea >= 0)
                                {
                                    ActorControler.s_canAttackActors.Add(hud7.m_Actor);
                                    hud7.m_Actor.m_AttackScore = 0f;
                                }
                            }
                            int size = ActorControler.s_canAttackActors.size;
                            // Scoring for damage skills. For example, a ranged (+3) flying (+1)
                            // target with an attack-type bonus of 0.5 (+1) that also has the
                            // lowest HP (+3) scores 8.
                            if (this.m_curSkill.GetSkillSpecialType() == SkillSpecialType.NONE || this.m_curSkill.GetSkillSpecialType() == SkillSpecialType.flash || this.m_curSkill.GetSkillSpecialType() == SkillSpecialType.FLASH2)
                            {
                                ActorControler actorControler4 = null;
                                int num7 = 2147483647;
                                for (int num8 = 0; num8 < size; num8++)
                                {
                                    ActorControler actorControler5 = ActorControler.s_canAttackActors[num8];
                                    if (actorControler5.m_Info.GetBaseAttackRange() > 1)
                                    {
                                        actorControler5.m_AttackScore += 3f;
                                    }
                                    if (actorControler5.m_Info.GetFlyType() == UnitFlyType.FLY)
                                    {
                                        actorControler5.m_AttackScore += 1f;
                                    }
                                    if (actorControler5.CheckActorBuffState(BuffState.SLEEP))
                                    {
                                        actorControler5.m_AttackScore -= 6f;
                                    }
                                    if (actorControler5.CheckActorBuffState(BuffState.BEIZHANJU))
                                    {
                                        actorControler5.m_AttackScore -= 6f;
                                    }
                                    if (actorControler5.CheckActorBuffState(BuffState.ZHANJU))
                                    {
                                        actorControler5.m_AttackScore += 6f;
                                    }
                                    if (actorControler5.CheckActorBuffState(BuffState.BeiJiaSuo))
                                    {
                                        actorControler5.m_AttackScore -= 6f;
                                    }
                                    if (actorControler5.CheckActorBuffState(BuffState.JiaSuoing))
                                    {
                                        actorControler5.m_AttackScore += 6f;
                                    }
                                    if (actorControler5.CheckActorBuffState(BuffState.WuDu))
                                    {
                                        actorControler5.m_AttackScore += 7f;
                                    }
                                    if (actorControler5.CheckActorBuffState(BuffState.TunSHi))
                                    {
                                        actorControler5.m_AttackScore += 6f;
                                    }
                                    if (actorControler5.CheckActorBuffState(BuffState.YunWu))
                                    {
                                        actorControler5.m_AttackScore -= 6f;
                                    }
                                    if (actorControler5.CheckActorBuffState(BuffState.ShiFangYunWu))
                                    {
                                        actorControler5.m_AttackScore += 6f;
                                    }
                                    // The skill's attack type depends on whether the target is on
                                    // the ground; NONE falls back to the caster's own attack type.
                                    SkillAttackType skillAttackType = this.m_curSkill.GetAttackType(actorControler5.m_Info.GetFlyType() == UnitFlyType.GROUND);
                                    if (skillAttackType == SkillAttackType.NONE)
                                    {
                                        skillAttackType = this.m_Info.GetAttackType();
                                    }
                                    float attackTypeAdd = SkillContext.GetAttackTypeAdd(skillAttackType, actorControler5.m_Info.GetDefenceType());
                                    actorControler5.m_AttackScore += attackTypeAdd * 2f;
                                    // Targets at 10% HP or less gain 1 point.
                                    if (actorControler5.m_Info.GetHpPre() <= 0.1f)
                                    {
                                        actorControler5.m_AttackScore += 1f;
                                    }
                                    if (actorControler5.CheckFlag(AF.InZhaoHuan, 0))
                                    {
                                        actorControler5.m_AttackScore -= 2f;
                                    }
                                    // Tracks the candidate with the lowest current HP; it gets 3
                                    // extra points after the loop.
                                    if (actorControler5.m_Info.GetHp() < num7)
                                    {
                                        num7 = actorControler5.m_Info.GetHp();
                                        actorControler4 = actorControler5;
                                    }
                                    // For non-normal skills, a target immune to the magic or
                                    // physical damage of its selected area loses 12 points, which
                                    // usually removes it from the top.
                                    if (!this.m_curSkill.isNormalAttack())
                                    {
                                        Hud hud8 = UIManager.Instance().m_Huds[actorControler5.m_Index];
                                        RSkillArea[] skillAreas = this.m_curSkill.GetSkillAreas();
                                        SkillArea area = skillAreas[hud8.m_SelectArea].m_Area;
                                        if (actorControler5.IsMagicRit() && !area.m_CanAttackMagicImmunity)
                                        {
                                            actorControler5.m_AttackScore -= 12f;
                                        }
                                        if (actorControler5.IsPhyRit() && !area.m_CanAttackPhyImmunity)
                                        {
                                            actorControler5.m_AttackScore -= 12f;
                                        }
                                    }
                                }
                                if (actorControler4 != null)
                                {
                                    actorControler4.m_AttackScore += 3f;
                                }
                            }
                            else
                            {
                                // Healing-type skills use separate rules.
                                if (this.m_curSkill.GetSkillSpecialType() == SkillSpecialType.Health || this.m_curSkill.GetSkillSpecialType() == SkillSpecialType.SoulLink || this.m_curSkill.GetSkillSpecialType() == SkillSpecialType.HealWave)
                                {
                                    // These pick the candidate with the lowest HP fraction
                                    // directly. The start value of 1.1 lets a full-health
                                    // candidate (1.0) still be picked.
                                    if (this.m_curSkill.GetSkillID() == 11112 || this.m_curSkill.GetSkillID() == 13122 || this.m_curSkill.GetSkillSpecialType() == SkillSpecialType.HealWave)
                                    {
                                        ActorControler actorControler6 = null;
                                        float num9 = 1.1f;
                                        for (int num10 = 0; num10 < size; num10++)
                                        {
                                            ActorControler actorControler7 = ActorControler.s_canAttackActors[num10];
                                            if (actorControler7.m_Info.GetHpPre() < num9)
                                            {
                                                num9 = actorControler7.m_Info.GetHpPre();
                                                actorControler6 = actorControler7;
                                            }
                                        }
                                        if (actorControler6 != null)
                                        {
                                            actorControler3 = actorControler6;
                                        }
                                    }
                                    else
                                    {
                                        // Skill 13025 takes the first gathered candidate.
                                        if (this.m_curSkill.GetSkillID() == 13025)
                                        {
                                            actorControler3 = ActorControler.s_canAttackActors[0];
                                        }
                                        else
                                        {
                                            // Skill 12133: opponents get 6 points, the middle
                                            // column adds 3, and rows 0 or 2 add 1, for both
                                            // sides. For example, opponent slot 7 scores 6 + 3 + 1
                                            // = 10.
                                            if (this.m_curSkill.GetSkillID() == 12133)
                                            {
                                                for (int num11 = 0; num11 < size; num11++)
                                                {
                                                    ActorControler actorControler8 = ActorControler.s_canAttackActors[num11];
                                                    if (!actorControler8.IsActorSameNation(this))
                                                    {
                                                        actorControler8.m_AttackScore += 6f;
                                                        if (actorControler8.m_Index % 3 == 1)
                                                        {
                                                            actorControler8.m_AttackScore += 3f;
                                                        }
                                                        if (actorControler8.m_Index / 3 == 0 || actorControler8.m_Index / 3 == 2)
                                                        {
                                                            actorControler8.m_AttackScore += 1f;
                                                        }
                                                    }
                                                    else
                                                    {
                                                        if (actorControler8.m_Index / 3 == 0 || actorControler8.m_Index / 3 == 2)
                                                        {
                                                            actorControler8.m_AttackScore += 1f;
                                                        }
                                                    }
                                                }
                                            }
                                            else
                                            {
                                                for (int num12 = 0; num12 < size; num12++)
                                                {
                                                    ActorControler actorControler9 = ActorControler.s_canAttackActors[num12];
                                                    // Near-range targets get 3 points, flying targets
                                                    // get 4 except for 13022, and targets without this
                                                    // skill's buff get 6.
                                                    if (this.m_curSkill.GetSkillID() == 13022 || this.m_curSkill.GetSkillID() == 12152 || this.m_curSkill.GetSkillID() == 20058)
                                                    {
                                                        if (actorControler9.m_Info.GetRange() == RangeType.Near)
                                                        {
                                                            actorControler9.m_AttackScore += 3f;
                                                        }
                                                        if (this.m_curSkill.GetSkillID() != 13022 && actorControler9.m_Info.GetFlyType() == UnitFlyType.FLY)
                                                        {
                                                            actorControler9.m_AttackScore += 4f;
                                                        }
                                                        if (!actorControler9.m_Info.HasBuff(this.m_curSkill.GetSkillID()))
                                                        {
                                                            actorControler9.m_AttackScore += 6f;
                                                        }
                                                    }
                                                    else
                                                    {
                                                        // For these IDs the score is level × (1 + star ×
                                                        // 0.5) unless the target is already a SHEEP; for
                                                        // example, level 40 with 3 stars gives 40 × 2.5 =
                                                        // 100. Magic-immune targets lose 445.5.
                                                        if (this.m_curSkill.GetSkillID() == 11123 || this.m_curSkill.GetSkillID() == 12063 || this.m_curSkill.GetSkillID() == 20052 || this.m_curSkill.GetSkillID() == 31011 || this.m_curSkill.GetSkillID() == 31022)
                                                        {
                                                            if (actorControler9.m_Info.GetBuffByType(BuffSpecialType.SHEEP) == null)
                                                            {
                                                                actorControler9.m_AttackScore = (float)actorControler9.m_Info.GetLevel() * (1f + (float)actorControler9.m_Info.GetStar() * 0.5f);
                                                            }
                                                            if (actorControler9.IsMagicRit())
                                                            {
                                                                actorControler9.m_AttackScore -= 445.5f;
                                                            }
                                                        }
                                                        else
                                                        {
                                                            // Skill 11124 prefers targets carrying neither 11124
                                                            // nor 11125.
                                                            if (this.m_curSkill.GetSkillID() == 11124)
                                                            {
                                                                if (!actorControler9.m_Info.HasBuff(11124) && !actorControler9.m_Info.HasBuff(11125))
                                                                {
                                                                    actorControler9.m_AttackScore += 6f;
                                                                }
                                                            }
                                                            else
                                                            {
                                                                // Other heal-type skills prefer targets without
                                                                // their own buff.
                                                                if (!actorControler9.m_Info.HasBuff(this.m_curSkill.GetSkillID()))
                                                                {
                                                                    actorControler9.m_AttackScore += 6f;
                                                                }
                                                            }
                                                        }
                                                    }
                                                    if (actorControler9.m_Info.GetBaseAttackRange() > 1)
                                                    {
                                                        actorControler9.m_AttackScore += 1f;
                                                    }
                                                    // Skill 11122 adds (1 − HP fraction) × 5, so a
                                                    // target at 40% HP gains 3.
                                                    if (this.m_curSkill.GetSkillID() == 11122)
                                                    {
                                                        actorControler9.m_AttackScore += (1f - actorControler9.m_Info.GetHpPre()) * 5f;
                                                    }
                                                    if (!this.m_curSkill.isNormalAttack())
                                                    {
                                                        Hud hud9 = UIManager.Instance().m_Huds[actorControler9.m_Index];
                                                        RSkillArea[] skillAreas = this.m_curSkill.GetSkillAreas();
                                                        SkillArea area = skillAreas[hud9.m_SelectArea].m_Area;
                                                        if (actorControler9.IsMagicRit() && !area.m_CanAttackMagicImmunity)
                                                        {
                                                            actorControler9.m_AttackScore -= 12f;
                                                        }
                                                        if (actorControler9.IsPhyRit() && !area.m_CanAttackPhyImmunity)
                                                        {
                                                            actorControler9.m_AttackScore -= 12f;
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                                else
                                {
                                    // HolyLight gives the lowest-HP candidate 3 extra points after
                                    // the scan.
                                    if (this.m_curSkill.GetSkillSpecialType() == SkillSpecialType.HolyLight)
                                    {
                                        ActorControler actorControler10 = null;
                                        float num13 = 1.1f;
                                        for (int num14 = 0; num14 < size; num14++)
                                        {
                                            ActorControler actorControler11 = ActorControler.s_canAttackActors[num14];
                                            if (actorControler11.m_Info.GetHpPre() < num13)
                                            {
                                                num13 = actorControler11.m_Info.GetHpPre();
                                                actorControler10 = actorControler11;
                                            }
                                            if (actorControler11.IsActorSameNation(this))
                                            {
                                                actorControler10.m_AttackScore += 1f;
                                            }
                                        }
                                        if (actorControler10 != null)
                                        {
                                            actorControler10.m_AttackScore += 3f;
                                        }
                                    }
                                    else
                                    {
                                        // Summon skills: m_Index % 6 at most 2 adds 1, and the
                                        // column adds column × 0.2. Slot 8 therefore scores 1 + 2
                                        // × 0.2 = 1.4.
                                        if (this.m_curSkill.GetSkillSpecialType() == SkillSpecialType.Summon || this.m_curSkill.GetSkillSpecialType() == SkillSpecialType.SpecialSummon)
                                        {
                                            for (int num15 = 0; num15 < size; num15++)
                                            {
                                                ActorControler actorControler12 = ActorControler.s_canAttackActors[num15];
                                                if (actorControler12.m_Index % 6 <= 2)
                                                {
                                                    actorControler12.m_AttackScore += 1f;
                                                }
                                                actorControler12.m_AttackScore += (float)(actorControler12.m_Index % 3) * 0.2f;
                                            }
                                        }
                                        else
                                        {
                                            // Resurrection scores by level × (1 + star × 0.5),
                                            // favouring higher level and star.
                                            if (this.m_curSkill.GetSkillSpecialType() == SkillSpecialType.Resurrection)
                                            {
                                                for (int num16 = 0; num16 < size; num16++)
                                                {
                                                    ActorControler actorControler13 = ActorControler.s_canAttackActors[num16];
                                                    actorControler13.m_AttackScore = (float)actorControler13.m_Info.GetLevel() * (1f + (float)actorControler13.m_Info.GetStar() * 0.5f);
                                                }
                                            }
                                            else
                                            {
                                                // Dispel scores 3 per dispellable debuff on allies
                                                // or per dispellable buff on enemies, and summoned
                                                // enemies gain 5 more.
                                                if (this.m_curSkill.GetSkillSpecialType() == SkillSpecialType.Dispel)
                                                {
                                                    for (int num17 = 0; num17 < size; num17++)
                                                    {
                                                        ActorControler actorControler14 = ActorControler.s_canAttackActors[num17];
                                                        if (actorControler14.IsActorSameNation(this))
                                                        {
                                                            actorControler14.m_AttackScore += 3f * (float)actorControler14.m_Info.GetDisDeBuffCount();
                                                        }
                                                        else
                                                        {
                                                            actorControler14.m_AttackScore += 3f * (float)actorControler14.m_Info.GetDisBuffCount();
                                                            if (actorControler14.CheckFlag(AF.InZhaoHuan, 0))
                                                            {
                                                                actorControler14.m_AttackScore += 5f;
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                            // Only scores above 0 can be picked here; if none qualifies, the first
                            // candidate is used below.
                            if (actorControler3 == null)
                            {
                                if (this.m_curSkill.GetSkillSpecialType() == SkillSpecialType.NONE)
                                {
                                    // A lone candidate is taken without comparing scores.
                                    if (size == 1)
                                    {
                                        actorControler3 = ActorControler.s_canAttackActors[0];
                                    }
                                    else
                                    {
                                        // For NONE skills the first pass finds the best positive
                                        // score, and the second pass then picks the highest score
                                        // strictly below it. With scores 9, 5 and 3 the unit with
                                        // 5 is chosen. With 9 and 0 the second pass finds nothing
                                        // above 0, so the 9 stays chosen.
                                        float num18 = 0f;
                                        for (int num19 = 0; num19 < size; num19++)
                                        {
                                            ActorControler actorControler15 = ActorControler.s_canAttackActors[num19];
                                            if (actorControler15.m_AttackScore > num18)
                                            {
                                                actorControler3 = actorControler15;
                                                num18 = actorControler15.m_AttackScore;
                                            }
                                        }
                                        float num20 = 0f;
                                        for (int num21 = 0; num21 < size; num21++)
                                        {
                                            ActorControler actorControler16 = ActorControler.s_canAttackActors[num21];
                                            if (actorControler16.m_AttackScore < num18 && actorControler16.m_AttackScore > num20)
                                            {
                                                actorControler3 = actorControler16;
                                                num20 = actorControler16.m_AttackScore;
                                            }
                                        }
                                    }
                                }
                                else
                                {
                                    // For all other types, the highest positive score wins.
                                    float num22 = 0f;
                                    for (int num23 = 0; num23 < size; num23++)
                                    {
                                        ActorControler actorControler17 = ActorControler.s_canAttackActors[num23];
                                        if (actorControler17.m_AttackScore > num22)
                                        {
                                            actorControler3 = actorControler17;
                                            num22 = actorControler17.m_AttackScore;
                                        }
                                    }
                                }
                            }
                        }
                        if (actorControler3 == null)
                        {
                            BattleManager.Instance().GetCurBattle().m_curDefenderActor = ActorControler.s_canAttackActors[0];
                        }
                        else
                        {
                            BattleManager.Instance().GetCurBattle().m_curDefenderActor = actorControler3;
                        }
                        // Uses the area the chosen target's HUD was selected with, clamping -1 to
                        // area 0.
                        int num24 = UIManager.Instance().m_Huds[BattleManager.Instance().GetCurBattle().m_curDefenderActor.m_Index].m_SelectArea;
                        if (num24 < 0)
                        {
                            num24 = 0;
                        }
                        BattleManager.Instance().AttachDefenderEffect(BattleManager.Instance().GetCurBattle().m_curDefenderActor.m_actor);
                        this.m_SkillContext.Init(this.m_curSkill, this, BattleManager.Instance().GetCurBattle().m_curDefenderActor);
                        BattleManager.Instance().GetCurBattle().NotifySkillUsed(this, BattleManager.Instance().GetCurBattle().m_curDefenderActor, num24, false, forceAuto ? true : slefAuto, false);
                    }
                    else
                    {
                        // No skill passed its checks, so the turn is skipped as a normal attack,
                        // and the skill UI is hidden when automatic play was forced.
                        if (!flag)
                        {
                            this.m_curSkill = this.m_Info.GetActiveSkill(0);
                            this.SkipCurSkill(true, forceAuto ? true : slefAuto, false);
                        }
                        if (forceAuto || slefAuto)
                        {
                            BattleUIData.Instance().ShowSkill(false);
                            UIManager.Instance().UnSelectAllHud(true);
                        }
                    }
                }
            }
        }
        else
        {
            // Manual play: selects skill 0 and opens the skill panel. When no target is available
            // for a normal attack, the SkipAttack flag is set.
            BattleManager.Instance().GetCurBattle().NotifySkillSelected(0);
            if (Hud.s_AviableHudCount <= 0 && this.m_curSkill.isNormalAttack() && this.m_curSkill.GetSkillSpecialType() != SkillSpecialType.Skip)
            {
                BattleUIData.Instance().SetFlag(BattleUIFlag.SkipAttack, 0);
            }
            BattleUIData.Instance().ShowSkill(true);
        }
        // The ZHANJU binding is removed once this turn has been decided.
        if (this.CheckActorBuffState(BuffState.ZHANJU))
        {
            this.m_Info.RemoveBuff(BuffSpecialType.ZHANJU);
        }
    }
    /// <summary>
    /// Shows the ring in the skill list, then gives a new ring buff from BuffPool to each teammate
    /// the ring accepts. The caster's own buff uses the ring's own effect ID. Loops assume six
    /// teammates.
    /// </summary>
    public void AddRing()
    {
        SkillRing ring = this.m_Info.GetRing();
        if (ring != null)
        {
            ActorControler[] myTeam = BattleManager.Instance().GetCurBattle().GetMyTeam(this);
            BattleUIData.Instance().AddToSkillList(this.m_Index, ring.m_Data.m_SkillName, false, UIManager.Instance().m_Huds[this.m_Index].GetHudPosW());
            for (int i = 0; i < 6; i++)
            {
                if (ring.IsActorCanRing(myTeam[i]))
                {
                    Buffer buff = BuffPool.GetBuff();
                    buff.Init(ring.GetMyBuffID(), myTeam[i], ring.GetLevel(), this);
                    if (myTeam[i] == this)
                    {
                        buff.m_EffectID = ring.GetMyEffectID();
                    }
                    buff.Add();
                }
            }
        }
    }
    /// <summary>
    /// Entry actions for a new state. Re-entering the current state is ignored unless force was
    /// set. The previous state's visuals are undone first: hit shader, position after CHANGEPOS,
    /// position and height after HURTDOWN.
    /// </summary>
    public void RealSetActorState(ActorState _State)
    {
        if (this.m_curActorState == _State && !this.m_forceSet)
        {
            return;
        }
        this.m_StateFlag = 0;
        this.m_lastActorState = this.m_curActorState;
        this.m_curActorState = _State;
        this.m_actor.m_DebugState = _State;

        if (this.m_lastActorState == ActorState.BEATTACK)
        {
            // The rim shader set on being hit is kept while hidden or under buffs 11044, 20078 or
            // 59.
            if (!this.CheckActorBuffState(BuffState.HIDEN) && !this.m_Info.HasBuff(11044) && !this.m_Info.HasBuff(20078) && !this.m_Info.HasBuff(59))
            {
                this.m_actor.m_ModeFlag.ResetShader();
            }
        }
        else
        {
            if (this.m_lastActorState == ActorState.CHANGEPOS)
            {
                this.m_actor.transform.localPosition = Vector3.zero;
            }
        }
        if (this.m_lastActorState == ActorState.HURTDOWN)
        {
            this.m_actor.transform.localPosition = Vector3.zero;
            this.m_actor.BackToZero();
        }
        ActorState curActorState = this.m_curActorState;
        switch (curActorState)
        {
            // Walk-in at battle start. The distance is random: 0.8-1 for the player side and
            // 0.2-0.5 for the other side at speed 0.5, so 0.9 takes 1.8 s. Helpers in NORMAL or
            // GUIDE during PREPARE use 2.2-2.5 at speed 2, about 1.1-1.25 s.
            case ActorState.PREPARE:
                if (this.m_bSpecialNpc)
                {
                    this.SetAnim("skill", true, false, 1f);
                }
                else
                {
                    this.SetAnim("run", true, false, 1f);
                }
                float num = 0f;
                if ((BattleManager.Instance().m_BattleType == BattleType.NORMAL || BattleManager.Instance().m_BattleType == BattleType.GUIDE) && BattleManager.Instance().m_CurHelperIndex.Contains(this.m_Index) && BattleManager.Instance().GetCurBattle().m_curBattleState == BattleState.PREPARE)
                {
                    num = UnityEngine.Random.Range(2.2f, 2.5f);
                    this.m_PreSPeed = 2f;
                }
                else
                {
                    if (this.m_Index < 6)
                    {
                        num = UnityEngine.Random.Range(0.8f, 1f);
                    }
                    else
                    {
                        num = UnityEngine.Random.Range(0.2f, 0.5f);
                    }
                    this.m_PreSPeed = 0.5f;
                }
                this.m_MoveNeedTime = num / this.m_PreSPeed;
                // Battle.s_PrePareTime keeps the longest walk-in among all units.
                if (this.m_MoveNeedTime > Battle.s_PrePareTime)
                {
                     Battle.s_PrePareTime = this.m_MoveNeedTime;
                }
                
                // These resource IDs and special NPCs start at the origin and do not walk in.
                if (this.m_Info.m_ResID == "799" || this.m_Info.m_ResID == "798" || this.m_Info.m_ResID == "797"|| m_bSpecialNpc)
                {
                    ActorControler actorControler = this;
                    Vector3 vector = Vector3.zero;
                    this.m_actor.transform.localPosition = vector;
                    actorControler.m_BackUpPos = vector;
                }
                else
                {
                    ActorControler actorControler2 = this;
                    Vector3 vector2 = new Vector3(0f, 0f, (float)(-(num)));
                    this.m_actor.transform.localPosition = vector2;
                    actorControler2.m_BackUpPos = vector2;
                }
                if (BattleUIData.Instance().m_Boss == this)
                {
                    BattleUIData.Instance().SetFlag(BattleUIFlag.BossNext, 1);
                    BattleUIData.Instance().ClearFlag(BattleUIFlag.BossQuit, 1);
                }
                break;
            // Helper drop-in: the model tweens from 2 units up to the ground over 0.4 s and then
            // shakes the camera and spawns a landing effect. The delay is 1.4 − 0.15 × (helper
            // count − order); with 3 helpers, order 0 lands after 0.95 s and order 2 after 1.25 s.
            case ActorState.HELP_PREPARE:
                this.SetAnim("idle", true, false, 1f);
                TweenPosition tweenPosition = this.m_actor.GetComponent<TweenPosition>();
                if (tweenPosition == null)
                {
                    tweenPosition = this.m_actor.gameObject.AddComponent<TweenPosition>();
                }

                int helperOrder = 0;
                for (int i = 0; i < BattleManager.Instance().m_CurHelperIndex.size; i++)
                {
                    if (BattleManager.Instance().m_CurHelperIndex[i] == this.m_Index)
                    {
                        helperOrder = i;
                        break;
                    }
                }
                // The easing curve is copied from the second TweenPosition on the BattleShip scene
                // object, so that object needs at least two of them.
                Transform transform = SceneManager.Instance().m_BattleSceneObject.transform.FindChild("SceneFlag/Battle0/BattleShip");
                TweenPosition[] components = transform.GetComponents<TweenPosition>();
                float num2 = -0.15f * (float)(BattleManager.Instance().m_CurHelperIndex.size - helperOrder);
                float num3 = 0f;
                tweenPosition.enabled = true;
                tweenPosition.ResetToBeginning();
                tweenPosition.delay = 0.4f + num2 + 1f;
                tweenPosition.from = Vector3.up * 2f;
                tweenPosition.to = Vector3.up * 0f;
                tweenPosition.duration = 0.4f + num3;
                tweenPosition.animationCurve = components[1].animationCurve;
                tweenPosition.AddOnFinished(new EventDelegate.Callback(this.createFallenEffect));
                tweenPosition.AddOnFinished(new EventDelegate.Callback(this.ShakeCamera));
                this.m_actor.transform.localPosition = tweenPosition.from;
                // The shadow rises and grows from 0.05 to its normal scale, starting one second
                // before the body's tween.
                if (!this.m_actor.m_ModeFlag.m_bShowBakeShadow && this.m_actor.m_ModeFlag.m_Shadow != null)
                {
                    TweenPosition tweenPosition2 = this.m_actor.m_ModeFlag.m_Shadow.GetComponent<TweenPosition>();
                    if (tweenPosition2 == null)
                    {
                        tweenPosition2 = this.m_actor.m_ModeFlag.m_Shadow.gameObject.AddComponent<TweenPosition>();
                    }
                    tweenPosition2.enabled = true;
                    tweenPosition2.ResetToBeginning();
                    tweenPosition2.delay = 0.4f + num2;
                    tweenPosition2.from = Vector3.up * -1.98f;
                    tweenPosition2.to = Vector3.up * 0.02f;
                    tweenPosition2.duration = 0.4f + num3;
                    tweenPosition2.animationCurve = components[1].animationCurve;
                    TweenScale tweenScale = this.m_actor.m_ModeFlag.m_Shadow.GetComponent<TweenScale>();
                    if (tweenScale == null)
                    {
                        tweenScale = this.m_actor.m_ModeFlag.m_Shadow.gameObject.AddComponent<TweenScale>();
                    }
                    Vector3 localScale = this.m_actor.m_ModeFlag.m_Shadow.transform.localScale;
                    tweenScale.enabled = true;
                    tweenScale.ResetToBeginning();
                    tweenPosition2.delay = 0.4f + num2;
                    tweenScale.from = Vector3.one * 0.05f;
                    tweenScale.to = localScale;
                    tweenScale.duration = 0.4f + num3;
                    tweenScale.animationCurve = components[1].animationCurve;
                }
                if (GameManager.s_InFirstGuide)
                {
                    Battle.s_PrePareTime = 3.2f;
                }
                else
                {
                    Battle.s_PrePareTime = 2f;
                }
                break;
            case ActorState.IDLE:
                // Shows the stum animation when HP is below 20% or STUM is present, and only for
                // units with m_Hasdying; 150 HP of 1000 gives 750 < 1000. Otherwise a random idle
                // starts unless idle is already playing.
                if ((this.m_Info.GetHp() * 5 < this.m_Info.GetMaxHp() || this.CheckActorBuffState(BuffState.STUM)) && this.m_Info.m_Hasdying)
                {
                    this.SetAnim("stum", true, false, 1f);
                }
                else if (this.m_curAnimName != "idle")
                {
                    this.RandomIdleAnim();
                }
                if (this.m_Info.GetBuffByState(BuffState.NET) != null || this.m_Info.GetBuffByState(BuffState.FLY) != null)
                {
                    this.m_actor.BackToZero();
                }
                break;
            case ActorState.WAITFORINPUT:
                // In PVP2 the player side is forced automatic under s_ForceAuto, and the other
                // side goes automatic when its client has lost the connection.
                if (BattleManager.Instance().m_BattleType == BattleType.PVP2 && Battle.s_ForceAuto && this.m_Index < 6)
                {
                    this.SetWaitForInput(false, true);
                }
                else
                {
                    if (BattleManager.Instance().m_BattleType == BattleType.PVP2 && this.m_Index >= 6 && PvpBattle.s_OtherLoseNet)
                    {
                        this.SetWaitForInput(false, true);
                    }
                    else
                    {
                        if (!this.isAuto && BattleManager.Instance().m_BattleType == BattleType.PVP2)
                        {
                            BattleUIData.Instance().m_ShowFightTime = 1;
                            PvpBattle.ReSetPvpTime();
                        }
                        this.SetWaitForInput(false, false);
                    }
                }
                if (!this.isAuto)
                {
                    if (BattleManager.Instance().GetCurBattle().m_curAttackActor == this)
                    {
                        if (this.m_curAnimName != "beAttacked")
                        {
                            this.SetAnim("random", false, false, 1f);
                        }
                    }
                }
                break;
            case ActorState.PREATTACK:
                this.SetAnim("random", false, false, 1f);
                break;
            // Reuses one ActorSkillControler per unit, creating it on first use, and initialises
            // it with this turn's context. Non-normal skills are announced in the skill list.
            case ActorState.ATTACK:
                if (this.m_SkillContext != null && this.m_SkillContext.m_skill != null)
                {
                    if (this.m_SkillControler == null)
                    {
                        this.m_SkillControler = new ActorSkillControler();
                    }
                    this.m_SkillControler.Init(this.m_SkillContext, this);
                    Vector3 hudPosW = UIManager.Instance().m_Huds[this.m_Index].GetHudPosW();
                    if (!this.m_curSkill.isNormalAttack())
                    {
                        BattleUIData.Instance().AddToSkillList(this.m_Index, this.m_curSkill.GetSkillName(), true, hudPosW);
                    }
                }
                if (((ActiveSkillData)this.m_curSkill.m_Data).m_ClearMoveBuff == 1)
                {
                    this.m_Info.ClearMoveBuff(this.m_curSkill.isNormalAttack());
                }
                break;
            case ActorState.BEATTACK:
            case ActorState.HURTUP:
            case ActorState.HURTBACK:
                this.m_HurtBackTime = 0f;
                // HURTUP rises a random 0.5-0.6 over 0.3 ± 0.1 s. HURTBACK moves 0.40-0.42 back
                // over 0.2 s. BEATTACK keeps the previous values.
                if (_State == ActorState.HURTUP)
                {
                    this.m_HurtBackPos = new Vector3(0f, UnityEngine.Random.Range(0.5f, 0.6f), 0f);
                    this.m_MaxBackTime = 0.3f + UnityEngine.Random.Range(-0.1f, 0.1f);
                }
                if (_State == ActorState.HURTBACK)
                {
                    this.m_HurtBackPos = new Vector3(0f, 0f, UnityEngine.Random.Range(-0.4f, -0.42f));//距离
                    this.m_MaxBackTime = 0.2f;//击飞动画时间
                }
                this.m_AttackStep = 0;
                if (!this.CheckActorBuffState(BuffState.HIDEN) && !this.m_Info.HasBuff(11044) && !this.m_Info.HasBuff(20078) && !this.m_Info.HasBuff(59))
                {
                    this.m_actor.m_ModeFlag.SetRimShader();
                }
                this.SetAnim("beAttacked", false, false, 1f);
                break;
            case ActorState.HURTBACK2:
                this.m_HurtBackTime = 0f;
                // The return phase lasts twice as long as the push back, for example 0.2 becomes
                // 0.4 s.
                this.m_MaxBackTime *= 2f;
                this.SetAnim("run", true, false, 1f);
                break;
            case ActorState.HURTDOWN:
                this.m_HurtBackTime = 0f;
                break;
            case ActorState.MISS:
                this.SetAnim("miss", false, false, 1f);
                break;
            // End of this unit's action: clears camera and defender effects, applies whatever is
            // still queued on this unit, releases the skill context and moves the battle to
            // COUNTSPEED once nothing else is moving.
            case ActorState.BACK:
                if (Battle.s_isSetSkipFight)
                {
                    Battle.s_isAutoToEnd = true;
                    Battle.s_isSetSkipFight = false;
                }
                BattleManager.Instance().ClearDisApper();
                CameraManager.Instance().EndCameraBlack();
                BattleManager.Instance().RemoveDefenderEffect();
                this.m_actor.transform.localPosition = Vector3.zero;
                int num4 = 0;
                if (this.m_curSkill != null)
                {
                    num4 = this.m_curSkill.GetSkillID();
                }
                // For these skill IDs, child effects holding an object named "jianrenfengbao" are
                // released.
                switch (num4)
                {
                    case 57:
                    case 12016:
                    case 20073:
                    case 20152:
                        {
                            GameEffect[] componentsInChildren = this.GetActor().transform.GetComponentsInChildren<GameEffect>();
                            if (componentsInChildren != null)
                            {
                                for (int i = 0; i < componentsInChildren.Length; i++)
                                {
                                    if (componentsInChildren[i].transform.childCount > 0 && componentsInChildren[i].transform.FindChild("jianrenfengbao") != null)
                                    {
                                        EffectManager.Instance().ReleaseEffect(componentsInChildren[i], true);
                                    }
                                }
                            }
                            break;
                        }
                }
                // A ChangeStae skill applies the Normal HP entries queued on the caster and goes
                // straight to COUNTSPEED; both branches do the same.
                if (this.m_curSkill != null && this.m_curSkill.GetSkillSpecialType() == SkillSpecialType.ChangeStae)
                {
                    int j = 0;
                    while (j < this.m_hpModifyList.size)
                    {
                        if (this.m_hpModifyList[j].m_Type == HPModifyType.Normal)
                        {
                            this.Hurt(this.m_hpModifyList[j].m_Type, this.m_hpModifyList[j].m_value, Vector3.zero, 0f, null, TIPTYPE.HURT, false, string.Empty, true);
                            ActorControler.CountGameHurt(this.m_hpModifyList[j].m_Owner, this.m_hpModifyList[j].m_value);
                        }
                        j++;
                    }
                    if (this.isAuto)
                    {
                        if (BattleManager.Instance().m_BattleType == BattleType.PVP2)
                        {
                            PvpBattle.SendPvpMessage(PVP_MSG.ANIMOVER, 0);
                        }
                        BattleManager.Instance().GetCurBattle().SetBattleState(BattleState.COUNTSPEED, true, false);
                        SkillContext.ReleasesSkillContext(this.m_SkillContext);
                    }
                    else
                    {
                        if (BattleManager.Instance().m_BattleType == BattleType.PVP2)
                        {
                            PvpBattle.SendPvpMessage(PVP_MSG.ANIMOVER, 0);
                        }
                        BattleManager.Instance().GetCurBattle().SetBattleState(BattleState.COUNTSPEED, true, false);
                        SkillContext.ReleasesSkillContext(this.m_SkillContext);
                    }
                }
                else
                {
                    UIManager.Instance().m_Huds[this.m_Index].ClearFlash();
                    // Flushes queued changes in this order: buff removals, buff additions, HP
                    // entries by type with their tip types, then move-bar entries. Only the listed
                    // HP types are applied, and hurt types are counted toward damage statistics.
                    if (this.m_hpModifyList.size > 0)
                    {
                        UIManager.Instance().m_Huds[this.m_Index].UpdatePos();
                    }
                    if (this.m_BuffertoRemove.size > 0)
                    {
                        int k = 0;
                        while (k < this.m_BuffertoRemove.size)
                        {
                            this.m_Info.RemoveBuffByID(this.m_BuffertoRemove[k].m_value);
                            k++;
                        }
                        UIManager.Instance().m_Huds[this.m_Index].RefreshBuffs();
                        this.m_BuffertoRemove.Clear();
                    }
                    if (this.m_BuffertoAdd.size > 0)
                    {
                        int l = 0;
                        while (l < this.m_BuffertoAdd.size)
                        {
                            this.m_BuffertoAdd[l].m_Buffer.Add();
                            l++;
                        }
                        UIManager.Instance().m_Huds[this.m_Index].RefreshBuffs();
                        this.m_BuffertoAdd.Clear();
                    }
                    for (int m = 0; m < this.m_hpModifyList.size; m++)
                    {
                        if (this.m_hpModifyList[m].m_Type == HPModifyType.Blood)
                        {
                            this.Hurt(this.m_hpModifyList[m].m_Type, this.m_hpModifyList[m].m_value, Vector3.zero, 0f, null, TIPTYPE.BLOOD, false, string.Empty, true);
                        }
                        if (this.m_hpModifyList[m].m_Type == HPModifyType.HurtBack)
                        {
                            this.Hurt(this.m_hpModifyList[m].m_Type, this.m_hpModifyList[m].m_value, Vector3.zero, 0f, null, TIPTYPE.DBACK, false, string.Empty, true);
                            ActorControler.CountGameHurt(this.m_hpModifyList[m].m_Owner, this.m_hpModifyList[m].m_value);
                        }
                        if (this.m_hpModifyList[m].m_Type == HPModifyType.HurtBack2)
                        {
                            this.Hurt(this.m_hpModifyList[m].m_Type, this.m_hpModifyList[m].m_value, Vector3.zero, 0f, null, TIPTYPE.DBACK, false, string.Empty, true);
                            ActorControler.CountGameHurt(this.m_hpModifyList[m].m_Owner, this.m_hpModifyList[m].m_value);
                        }
                        if (this.m_hpModifyList[m].m_Type == HPModifyType.Normal)
                        {
                            this.Hurt(this.m_hpModifyList[m].m_Type, this.m_hpModifyList[m].m_value, Vector3.zero, 0f, null, TIPTYPE.HURT, false, string.Empty, true);
                            ActorControler.CountGameHurt(this.m_hpModifyList[m].m_Owner, this.m_hpModifyList[m].m_value);
                        }
                        if (this.m_hpModifyList[m].m_Type == HPModifyType.Heal)
                        {
                            this.Hurt(this.m_hpModifyList[m].m_Type, this.m_hpModifyList[m].m_value, Vector3.zero, 0f, null, TIPTYPE.HEALTH, false, string.Empty, true);
                        }
                    }
                    this.m_hpModifyList.Clear();
                    for (int n = 0; n < this.m_mpModifyList.size; n++)
                    {
                        if (this.m_mpModifyList[n].m_Type == HPModifyType.MP)
                        {
                            this.ChangeMoveBar((float)this.m_mpModifyList[n].m_value, Vector3.zero);
                        }
                        else
                        {
                            if (this.m_mpModifyList[n].m_Type == HPModifyType.EXMP)
                            {
                                this.m_Info.m_MoveBarEx += (float)this.m_mpModifyList[n].m_value;
                                this.ShowMoveBarChange((float)this.m_mpModifyList[n].m_value, Vector3.zero);
                            }
                        }
                    }
                    this.m_mpModifyList.Clear();
                    if (this.m_BuffertoRemove.size > 0)
                    {
                        for (int num5 = 0; num5 < this.m_BuffertoRemove.size; num5++)
                        {
                            this.m_Info.RemoveBuffByID(this.m_BuffertoRemove[num5].m_value);
                        }
                        UIManager.Instance().m_Huds[this.m_Index].RefreshBuffs();
                        this.m_BuffertoRemove.Clear();
                    }
                    if (this.m_BuffertoAdd.size > 0)
                    {
                        for (int num6 = 0; num6 < this.m_BuffertoAdd.size; num6++)
                        {
                            this.m_BuffertoAdd[num6].m_Buffer.Add();
                        }
                        UIManager.Instance().m_Huds[this.m_Index].RefreshBuffs();
                        this.m_BuffertoAdd.Clear();
                    }
                    if (this.m_HeJiState == 2)
                    {
                        this.m_HeJiState = 0;
                    }
                    // Automatic contexts go idle and release the context, and only ZhanJu skills
                    // advance the battle from here.
                    if (this.m_SkillContext.isAuo)
                    {
                        bool flag = false;
                        if (this.m_SkillContext.m_skill.GetSkillSpecialType() == SkillSpecialType.ZhanJu)
                        {
                            flag = true;
                        }
                        this.SetActorState(ActorState.IDLE, false, false);
                        SkillContext.ReleasesSkillContext(this.m_SkillContext);
                        if (flag)
                        {
                            if (BattleManager.Instance().m_BattleType == BattleType.PVP2 && this.m_Index < 6)
                            {
                                PvpBattle.s_GetOtherAnimMsg = true;
                            }
                            BattleManager.Instance().GetCurBattle().SetBattleState(BattleState.COUNTSPEED, true, false);
                        }
                    }
                    else
                    {
                        // The battle advances now if CanBack finds no unit mid-motion or this unit
                        // is dead; otherwise isForceBack lets UpdateBack advance it later. In both
                        // cases the context is released.
                        if (this.CanBack() || this.m_curActorState == ActorState.DIE)
                        {
                            this.isForceBack = false;
                            if (BattleManager.Instance().m_BattleType == BattleType.PVP2)
                            {
                                PvpBattle.SendPvpMessage(PVP_MSG.ANIMOVER, 0);
                            }
                            BattleManager.Instance().GetCurBattle().SetBattleState(BattleState.COUNTSPEED, true, false);
                        }
                        else
                        {
                            this.isForceBack = true;
                        }
                        SkillContext.ReleasesSkillContext(this.m_SkillContext);
                    }
                }
                if (this.isAuto)
                {
                    BattleUIData.Instance().ShowSkill(false);
                }
                break;
            // Takes over the current defender's model as a transformation model, then sends the
            // defender into ZHANJU.
            case ActorState.ZHANJUING:
                {
                    ActorControler defender = BattleManager.Instance().GetCurBattle().m_curDefenderActor;
                    defender.GetActor().ReSetMode();
                    GameObject mode = defender.GetActor().m_Mode;
                    defender.GetActor().RemoveMode();
                    this.m_actor.RemoveCorpse();
                    this.m_actor.InitBianShenMode(mode, this.m_Index >= 6, 1f);
                    this.SetAnim("idle", false, false, 1f);
                    this.SummonOrReborn(true);
                    UIManager.Instance().m_Huds[this.m_Index].Refresh();
                    defender.SetActorState(ActorState.ZHANJU, false, false);
                    break;
                }
            // The unit that was taken over releases its ring buffs and the ZHANJU and TunSHi links
            // it held, then is marked dead and counted with GetDieBox.
            case ActorState.ZHANJU:
                {
                    this.ReleaseSummonEffect();
                    SkillRing ring = this.m_Info.GetRing();
                    if (ring != null)
                    {
                        int myBuffID = ring.GetMyBuffID();
                        ActorControler[] myTeam = BattleManager.Instance().GetCurBattle().GetMyTeam(this);
                        for (int num7 = 0; num7 < 6; num7++)
                        {

                            if (myTeam[num7].IsActorAlive(true))
                            {
                                myTeam[num7].m_Info.RemoveBuffByIDByCaster(myBuffID, this);
                            }
                        }
                    }
                    if (this.CheckActorBuffState(BuffState.ZHANJU))
                    {
                        ActorControler[] otherTeam = BattleManager.Instance().GetCurBattle().GetOtherTeam(this);
                        for (int num8 = 0; num8 < otherTeam.Length; num8++)
                        {
                            if (otherTeam[num8].IsActorAlive(true))
                            {
                                otherTeam[num8].m_Info.RemoveBuffByCaster(this, BuffSpecialType.BEIZHANJU);
                            }
                        }
                    }
                    if (this.CheckActorBuffState(BuffState.TunSHi))
                    {
                        ActorControler[] otherTeam2 = BattleManager.Instance().GetCurBattle().GetOtherTeam(this);
                        for (int num9 = 0; num9 < otherTeam2.Length; num9++)
                        {
                            if (otherTeam2[num9] != null)
                            {
                                otherTeam2[num9].m_Info.RemoveBuffByCaster(this, BuffSpecialType.BeiTunShi);
                            }
                        }
                    }
                    this.SetFlag(AF.Die, 0);
                    this.SetFlag(AF.RealDeath, 0);
                    this.GetDieBox(true, true);
                    break;
                }
            // Ridden units are marked dead and hidden, and the model is reset to its local origin
            // for reuse.
            case ActorState.BeiRide:
                this.SetFlag(AF.RealDeath, 0);
                this.SetFlag(AF.Death, 0);
                this.m_Info.RemoveAllBuffStateEx(BuffState.BeRideByBird);
                if ( this.m_actor.m_Mode != null)
                {
                    this.m_actor.m_Mode.SetActive(false);
                    this.m_actor.m_Mode.transform.localPosition = Vector3.zero;
                }
                break;
            // A swallowed summon is unsummoned at once. Any other unit is counted dead without a
            // gold reward, stripped of buffs and hidden.
            case ActorState.BeiTunShi:
                this.ReleaseSummonEffect();
                if (this.CheckFlag(AF.InZhaoHuan, 0))
                {
                    this.UnSummon(true, true);
                    this.UnSummonToDie();
                }
                else
                {
                    this.ClearDieBuff(false);
                    this.SetFlag(AF.RealDeath, 0);
                    this.SetFlag(AF.Death, 0);
                    this.GetDieBox(true, false);
                    this.m_Info.RemoveAllBuff();
                    if (this.m_actor.m_Mode != null)
                    {
                        this.m_actor.m_Mode.SetActive(false);
                        this.m_actor.m_Mode.transform.localPosition = Vector3.zero;
                    }
                }
                break;
            // ReBORN keeps a dying unit from being flagged Die, losing its corpse or being counted
            // dead, so a revival can follow. Effects and sound are skipped in s_isAutoToEnd.
            case ActorState.DIE:
                if ((BattleManager.Instance().m_BattleType == BattleType.GUIDE )&& !this.m_bSpecialNpc)
                {
                    this.m_actor.RemoveExBianshenMode();
                    this.m_actor.RemoveBianShenMode();
                }
                if (this.m_BossType == 1 && BattleUIData.Instance().m_Boss == this)
                {
                    BattleUIData.Instance().m_Boss = null;
                    BattleUIData.Instance().SetFlag(BattleUIFlag.BossQuit, 1);
                }
                this.ReleaseSummonEffect();
                this.ClearDieBuff(false);
                if (!this.CheckActorBuffState(BuffState.ReBORN))
                {
                    this.SetFlag(AF.Die, 0);
                }
                if (!Battle.s_isAutoToEnd)
                {
                    // short.Parse needs m_ResID to be numeric text within the short range,
                    // otherwise it throws.
                    short key = short.Parse(this.m_Info.m_ResID);
                    this.m_dEffect = ActorDataManager.Instance().GetDieEffectData(key);
                    this.createDieEffect();
                    int dieSoundData = ActorDataManager.Instance().GetDieSoundData(key);
                    if (dieSoundData >= 0)
                    {
                        AudioManager.Instance().PlayDieAudio(dieSoundData.ToString());
                    }
                }
                if (!this.GetRealInfo().m_HasCorpse && !this.CheckActorBuffState(BuffState.ReBORN))
                {
                    this.SetFlag(AF.RealDeath, 0);
                }
                if (!this.CheckActorBuffState(BuffState.ReBORN))
                {
                    this.GetDieBox(true, true);
                }
                this.SetAnim("die", false, false, 1f);
                break;
            case ActorState.DEATH:
            case ActorState.DEATH2:
                this.m_actor.RemoveExBianshenMode();
                this.m_actor.RemoveBianShenMode();
                
                if (this.m_actor.m_ModeFlag!=null)
                {            
                    this.m_actor.m_ModeFlag.SetDieShader();
                }
                // A corpse is left only for units that have one, were not taken over by ZhanJu and
                // are not waiting for ReBORN.
                if (this.GetRealInfo().m_HasCorpse && !this.m_beZhanJu && !this.CheckActorBuffState(BuffState.ReBORN))
                {
                    this.m_actor.AddCorpse();
                }
                // Restarts the timer so UpdateDeath sinks the model from a zero start.
                this.m_curAmTime = 0f;
                break;
            case ActorState.NEXT:
                // Empties the move bar; UpdateNext then moves the unit forward at one unit per
                // second.
                this.m_Info.SetMoveBar(0f);
                this.SetAnim("run", true, false, 1f);
                break;
            case ActorState.WIN:
                this.ReleaseSummonEffect();
                this.SetAnim("win", true, false, 1f);
                if (this.m_AmState != null)
                {
                    // A random start time keeps the win animations out of sync across units.
                    this.m_AmState.time = UnityEngine.Random.Range(0f, this.m_AmTime);
                }
                break;
            case ActorState.FAIL:
                this.ReleaseSummonEffect();
                this.SetAnim("stum", true, false, 1f);
                break;
            // Taunt at battle start: applies the ring buff, plays random from a point in its first
            // quarter and extends the preparation time to cover it. A 2 s clip started at 0.3 s
            // leaves m_AmTime at 1.7.
            case ActorState.TIAOXIN:
                this.AddRing();
                this.SetAnim("random", false, false, 1f);
                if (this.m_AmState != null)
                {
                    this.m_AmState.time = UnityEngine.Random.Range(0f, this.m_AmTime / 4f);
                    this.m_AmTime -= this.m_AmState.time;
                }
                if (Battle.s_PrePareTime < this.m_AmTime)
                {
                    Battle.s_PrePareTime = this.m_AmTime;
                }
                if (this.m_TempleType == ActorTempleType.NPC)
                {
                    int myID = this.m_Info.GetMyID();
                    NpcData npcData = NpcDataManager.Instance().GetNpcData(myID);
                    if (npcData != null && !string.IsNullOrEmpty(npcData.m_BallStr))
                    {
                        UIManager.Instance().m_Huds[this.m_Index].ShowBall(npcData.m_BallStr);
                    }
                }
                this.UpdatePassiveSkill(PassiveSkillTrigger.Appear);
                break;
            case ActorState.UNSUMMON:
            case ActorState.UNSUMMON2:
                // UNSUMMON also releases the summon data; UNSUMMON2 keeps it.
                this.UnSummon(this.m_curActorState == ActorState.UNSUMMON, true);
                this.SetAnim("die", false, false, 1f);
                if (this.m_SummonEffect != null && !Battle.s_isAutoToEnd)
                {
                    ActorSkillControler.CreateSkillEffect2(this, this.m_SummonEffect.mEffectName, this.m_SummonEffect.mDurationTime, this.m_SummonEffect.mShowPart, this.m_SummonEffect.mEffectType, this.m_SummonEffect.mFollower, this.m_SummonEffect.mLoop, null, null, 0f, 0f, null, false, 1f);
                }
                break;
            case ActorState.REBORN2:
                this.m_Info.RemoveBuffEx(BuffSpecialType.FeiHuangDan);
                this.RefreshHudHp();
                this.Refresh();
                this.createRebornEffect();
                break;
            // Full reborn: removes the Reborn buff, restores the normal model, shader and
            // position, reapplies the ring buffs, refreshes the HUD and clears every death flag. A
            // level boss becomes the HUD boss again.
            case ActorState.REBORN:
                this.m_Info.RemoveBuff(BuffSpecialType.Reborn);
                this.m_actor.RemoveExBianshenMode();
                this.m_actor.RemoveBianShenMode();
                this.m_actor.ReSetMode();
                this.m_actor.m_ModeFlag.ResetShader();
                this.m_actor.RemoveCorpse();
                this.m_actor.BackToZero();
                this.SummonOrReborn(true);
                this.RefreshHudHp();
                this.Refresh();
                this.SetAnim("random", false, false, 1f);
                this.createRebornEffect();
                this.ClearFlag(AF.Die | AF.Death | AF.RealDeath, 0);
                if (this.m_BossType == 1)
                {
                    BattleUIData.Instance().m_Boss = this;
                    BattleUIData.Instance().SetFlag(BattleUIFlag.BossNext, 1);
                }
                break;
            case ActorState.RELIVE:
                // Undoes the counts made by GetDieBox: member count, and for the player side also
                // stars and the dead list.
                if (this.m_Index >= 6)
                {
                    Battle.s_OtherMemberCount++;
                }
                else
                {
                    Battle.s_MyMemberCount++;
                    BattleManager.s_BattleStars++;
                    BattleManager.s_DieActors.Remove(this);
                }
                this.ClearFlag(AF.Die, 0);
                this.ClearFlag(AF.Death, 0);
                this.ClearFlag(AF.RealDeath, 0);
                this.m_actor.ReSetMode();
                this.m_actor.m_ModeFlag.ResetShader();
                this.m_actor.RemoveCorpse();
                this.SummonOrReborn(true);
                this.RefreshHudHp();
                this.Refresh();
                this.SetAnim("random", false, false, 1f);
                BattleManager.s_DieActors.Remove(this);
                break;
            case ActorState.RELive2:
                this.SummonOrReborn(true);
                this.RefreshHudHp();
                break;
            case ActorState.BossShow:
                this.m_AttackStep = 0;
                break;
            case ActorState.CHANGEPOS:
                // Update moves the unit from m_BakPos to its new slot over 0.5 s.
                this.m_ChangePosTime = 0f;
                break;
            case ActorState.CHANGEBACK:
                this.m_ChangePosTime = 0f;
                if (this.IsActorAlive(true))
                {
                    this.SetAnim("run", true, false, 1f);
                }
                break;
        }
    }
    /// <summary>
    /// Releases every buff link that depends on this unit before it dies or is swallowed. Each
    /// branch removes the buffs this unit cast on the affected team, or the matching buff on the
    /// caster that linked it. Loops assume six-slot teams.
    /// </summary>
    public void ClearDieBuff(bool isBeitunSHi = false)
    {
        SkillRing ring = this.m_Info.GetRing();
        if (ring != null)
        {
            int myBuffID = ring.GetMyBuffID();
            ActorControler[] myTeam = BattleManager.Instance().GetCurBattle().GetMyTeam(this);
            for (int i = 0; i < 6; i++)
            {
                if (myTeam[i].IsActorAlive(true))
                {
                    myTeam[i].m_Info.RemoveBuffByIDByCaster(myBuffID, this);
                }
            }
        }
        // Units with ID 1214 also remove the SOULLINK buffs they cast on teammates.
        if (this.m_Info.GetMyID() == 1214)
        {
            ActorControler[] myTeam2 = BattleManager.Instance().GetCurBattle().GetMyTeam(this);
            for (int j = 0; j < 6; j++)
            {
                if (myTeam2[j].IsActorAlive(true))
                {
                    myTeam2[j].m_Info.RemoveBuffByCaster(this, BuffSpecialType.SOULLINK);
                }
            }
        }
        if (this.CheckActorBuffState(BuffState.ZHANJU))
        {
            ActorControler[] otherTeam = BattleManager.Instance().GetCurBattle().GetOtherTeam(this);
            for (int k = 0; k < 6; k++)
            {
                if (otherTeam[k].IsActorAlive(true))
                {
                    otherTeam[k].m_Info.RemoveBuffByCaster(this, BuffSpecialType.BEIZHANJU);
                }
            }
        }
        if (this.CheckActorBuffState(BuffState.BEIZHANJU))
        {
            Buffer buffByType = this.m_Info.GetBuffByType(BuffSpecialType.BEIZHANJU);
            if (buffByType.m_Caster != null)
            {
                buffByType.m_Caster.m_Info.RemoveBuff(BuffSpecialType.ZHANJU);
            }
        }
        if (this.CheckActorBuffState(BuffState.TunSHi))
        {
            ActorControler[] otherTeam2 = BattleManager.Instance().GetCurBattle().GetOtherTeam(this);
            for (int l = 0; l < 6; l++)
            {
                if (otherTeam2[l] != null)
                {
                    otherTeam2[l].m_Info.RemoveBuffByCaster(this, BuffSpecialType.BeiTunShi);
                }
            }
        }
        // A unit that dies while swallowed was already counted out by GetDieBox when the swallow
        // began. Restoring the counts here keeps the later death from counting it twice;
        // isBeitunSHi true skips this during the swallow itself.
        if (!isBeitunSHi && this.CheckActorBuffState(BuffState.BeiTunSHI))
        {
            Buffer buffByType2 = this.m_Info.GetBuffByType(BuffSpecialType.BeiTunShi);
            if (buffByType2.m_Caster != null)
            {
                buffByType2.m_Caster.m_Info.RemoveBuff(BuffSpecialType.TuShiIng);
            }
            if (this.m_Index >= 6)
            {
                Battle.s_OtherMemberCount++;
            }
            else
            {
                Battle.s_MyMemberCount++;
                BattleManager.s_BattleStars++;
                BattleManager.s_DieActors.Remove(this);
            }
        }
        if (this.CheckActorBuffState(BuffState.WuDu))
        {
            ActorControler[] myTeam3 = BattleManager.Instance().GetCurBattle().GetMyTeam(this);
            for (int m = 0; m < 6; m++)
            {
                if (myTeam3[m].IsActorAlive(true))
                {
                    myTeam3[m].m_Info.RemoveBuffByCaster(this, BuffSpecialType.ABSORB);
                }
            }
            this.m_Info.RemoveOneStateBuff(BuffState.WuDu);
        }
        if (this.CheckActorBuffState(BuffState.JiaSuoing))
        {
            ActorControler[] otherTeam3 = BattleManager.Instance().GetCurBattle().GetOtherTeam(this);
            for (int n = 0; n < 6; n++)
            {
                if (otherTeam3[n].IsActorAlive(true))
                {
                    otherTeam3[n].m_Info.RemoveBuffByCaster(this, BuffSpecialType.BeiJiaSuo);
                }
            }
        }
        if (this.CheckActorBuffState(BuffState.BeiJiaSuo))
        {
            Buffer buffByType3 = this.m_Info.GetBuffByType(BuffSpecialType.BeiJiaSuo);
            if (buffByType3.m_Caster != null)
            {
                buffByType3.m_Caster.m_Info.RemoveOneStateBuff(BuffState.JiaSuoing);
            }
        }
        if (this.CheckActorBuffState(BuffState.ShiFangYunWu))
        {
            ActorControler[] otherTeam4 = BattleManager.Instance().GetCurBattle().GetOtherTeam(this);
            for (int num = 0; num < 6; num++)
            {
                if (otherTeam4[num].IsActorAlive(true))
                {
                    otherTeam4[num].m_Info.RemoveBuffByCaster(this, BuffSpecialType.YunWu);
                }
            }
        }
    }
    /// <summary>
    /// Death bookkeeping for one unit. countDie lowers the side's member count and also kills a
    /// rider that was riding this unit. bShowGold grants the other side's kill rewards. The last
    /// enemy of the final battle fixes the battle's end time.
    /// </summary>
    public void GetDieBox(bool bShowGold = true, bool countDie = true)
    {
        if (this.m_Index >= 6)
        {
            if (countDie)
            {
                Battle.s_OtherMemberCount--;
                // A riding pair counts as two members, and the rider tied to this mount is set to
                // 0 HP.
                if (this.m_Info.GetBuffByType(BuffSpecialType.Riding) != null)
                {
                    Battle.s_OtherMemberCount--;
                }
                ActorControler[] otherTeam = BattleManager.Instance().GetCurBattle().GetOtherTeam(null);
                for (int i = 0; i < otherTeam.Length; i++)
                {
                    Buffer buffByType = otherTeam[i].GetRealInfo().GetBuffByType(BuffSpecialType.BeRiding);
                    if (buffByType != null && buffByType.m_Owner == this)
                    {
                        otherTeam[i].GetRealInfo().SetCurHp(0);
                        break;
                    }
                }
            }
            // Boss-blood battles grant rewards from damage in Hurt instead of from kills;
            // kill-rule battles count this kill in all three records.
            if (BattleManager.Instance().isBossBloodRule())
            {
                bShowGold = false;
            }
            else
            {
                if (BattleManager.Instance().isAkillRule())
                {
                    BattleManager.s_BattleRecord2++;
                    BattleManager.s_BattleRecord3++;
                    BattleManager.s_BattleRecord++;
                }
            }
            if (bShowGold)
            {
                if (BattleManager.Instance().m_BattleType == BattleType.NORMAL)
                {
                    // Gold type 5 shows GOLD and type 3 shows WOOD; bosses pay s_BossMoney instead
                    // of s_NpcMoney.
                    if (BattleManager.s_BattleGoldType == 5 ||  BattleManager.s_BattleGoldType == 3)
                    {
                        int num = BattleManager.s_NpcMoney;
                        if (this.isBoss)
                        {
                            num = BattleManager.s_BossMoney;
                        }
                        Battle.s_BattleDiamond += num;
                        Vector3 hudPos = UIManager.Instance().m_Huds[this.m_Index].GetHudPos();
                        Transform actor = this.GetActor().transform;
                        if (!Battle.s_isAutoToEnd)
                        {
                            if (BattleManager.s_BattleGoldType == 5)
                            {
                                BattleMsgManager.Instance().AddTip(TIPTYPE.GOLD, num, string.Empty, hudPos, 0f, 0, 0, 1f, 0f);
                            }
                            else
                            {
                                BattleMsgManager.Instance().AddTip(TIPTYPE.WOOD, num, string.Empty, hudPos, 0f, 0, 0, 1f, 0f);
                            }
                            if (this.GetActor().m_ModeFlag != null && this.GetActor().m_ModeFlag.m_DefensePoint != null)
                            {
                                GameObject defensePoint = this.GetActor().m_ModeFlag.m_DefensePoint;
                                if (defensePoint == null)
                                {
                                    defensePoint = this.GetActor().gameObject;
                                }
                                actor = defensePoint.transform;
                            }
                            GoldShow.AddGoldShow(actor, (BattleManager.s_BattleGoldType != 5) ? 2 : 0, (!this.isBoss) ? UnityEngine.Random.Range(2, 4) : UnityEngine.Random.Range(3, 5));
                        }
                        // Box key is battle × 10 + side slot, so the unit in slot 8 of battle 2
                        // gives 2 × 10 + 2 = 22. A matching entry is set to -1 so the box is
                        // granted once.
                        int num2 = BattleManager.Instance().m_curBattle * 10 + (this.m_Index - 6);
                        bool flag = false;
                        if (BattleManager.m_AllNpcItems != null)
                        {

                            for (int i = 0; i < BattleManager.m_AllNpcItems.Length; i++)
                            {
                                if (BattleManager.m_AllNpcItems[i] == num2)
                                {
                                    Battle.s_BattleBox++;
                                    if (!Battle.s_isAutoToEnd)
                                    {
                                        BattleMsgManager.Instance().AddTip(TIPTYPE.BOX, 1, string.Empty, hudPos, 0f, 0, 0, 1f, 0f);
                                    }
                                    BattleManager.m_AllNpcItems[i] = -1;
                                    flag = true;
                                }
                            }
                        }
                        if (flag)
                        {
                            if (!Battle.s_isAutoToEnd)
                            {
                                GoldShow.AddGoldShow(actor, 1, 1);
                            }
                        }
                    }
                }
                if (BattleManager.Instance().isAkillRule())
                {
                    // Kill rule: once the kill counter reaches attrCondValue it resets and the
                    // attribute reward is paid; goodsCondValue does the same for goods. With
                    // attrCondValue 3, every third kill pays.
                    int num3 = BattleManager.s_Rule.attrCondValue;
                    Vector3 hudPos2 = UIManager.Instance().m_Huds[this.m_Index].GetHudPos();
                    Transform transform = this.GetActor().transform;
                    if (!Battle.s_isAutoToEnd)
                    {
                        if (this.GetActor().m_ModeFlag != null && this.GetActor().m_ModeFlag.m_DefensePoint != null)
                        {
                            GameObject defensePoint = this.GetActor().m_ModeFlag.m_DefensePoint;
                            if (defensePoint == null)
                            {
                                defensePoint = this.GetActor().gameObject;
                            }
                            transform = defensePoint.transform;
                        }
                    }
                    if (BattleManager.s_BattleRecord2 == num3)
                    {
                        BattleManager.s_BattleRecord2 = 0;
                        if (BattleManager.s_Rule.attriItem != null)
                        {
                            int attriValue = BattleManager.s_Rule.attriItem.attriValue;
                            int attriType = BattleManager.s_Rule.attriItem.attriType;
                            Battle.s_BattleDiamond += attriValue;
                            if (!Battle.s_isAutoToEnd)
                            {
                                if (attriType == 3)
                                {
                                    BattleMsgManager.Instance().AddTip(TIPTYPE.WOOD, attriValue, string.Empty, hudPos2, 0f, 0, 0, 1f, 0f);
                                }
                                else
                                {
                                    BattleMsgManager.Instance().AddTip(TIPTYPE.GOLD, attriValue, string.Empty, hudPos2, 0f, 0, 0, 1f, 0f);
                                }
                                if (attriType == 3)
                                {
                                    GoldShow.AddGoldShow(transform, 2, (!this.isBoss) ? UnityEngine.Random.Range(2, 4) : UnityEngine.Random.Range(3, 5));
                                }
                                else
                                {
                                    GoldShow.AddGoldShow(transform, 0, (!this.isBoss) ? UnityEngine.Random.Range(2, 4) : UnityEngine.Random.Range(3, 5));
                                }
                            }
                        }
                    }
                    num3 = BattleManager.s_Rule.goodsCondValue;
                    if (BattleManager.s_BattleRecord3 == num3)
                    {
                        BattleManager.s_BattleRecord3 = 0;
                        if (BattleManager.s_Rule.goodsList.Count > 0)
                        {
                            if (!Battle.s_isAutoToEnd)
                            {
                                BattleMsgManager.Instance().AddTip(TIPTYPE.BOX, BattleManager.s_Rule.goodsList.Count, string.Empty, hudPos2, 0f, 0, 0, 1f, 0f);
                                GoldShow.AddGoldShow(transform, 1, BattleManager.s_Rule.goodsList.Count);
                            }
                            Battle.s_BattleBox += BattleManager.s_Rule.goodsList.Count;
                            // The goods totals list is built once in goodsList order, so later
                            // additions match by index.
                            if (BattleUIData.s_BattleGoods.Count <= 0)
                            {
                                for (int i = 0; i < BattleManager.s_Rule.goodsList.Count; i++)
                                {
                                    BattleUIData.s_BattleGoods.Add(new common.GoodsItem());
                                    BattleUIData.s_BattleGoods[i].goodsId = BattleManager.s_Rule.goodsList[i].goodsId;
                                    BattleUIData.s_BattleGoods[i].num = 0;
                                }
                            }
                            for (int i = 0; i < BattleManager.s_Rule.goodsList.Count; i++)
                            {
                                BattleUIData.s_BattleGoods[i].num += BattleManager.s_Rule.goodsList[i].num;
                            }
                        }
                    }
                }
            }
            if (Battle.s_OtherMemberCount == 0 && BattleManager.Instance().GetCurBattle().m_battleIndex == BattleManager.S_BattleCount - 1)
            {
                BattleManager.Instance().GetCurBattle().SetDieTime();
                BattleManager.Instance().RemoveDefenderEffect();
            }
        }
        else
        {
            // On the player side, stars are reduced but never below 1, and each fallen unit is
            // added to s_DieActors.
            if (countDie)
            {
                Battle.s_MyMemberCount--;
                if (BattleManager.s_BattleStars > 1)
                {
                    BattleManager.s_BattleStars--;
                }
                if (this.m_Info.GetBuffByType(BuffSpecialType.Riding) != null)
                {
                    Battle.s_MyMemberCount--;
                    if (BattleManager.s_BattleStars > 1)
                    {
                        BattleManager.s_BattleStars--;
                    }
                    ActorControler[] myTeam = BattleManager.Instance().GetCurBattle().GetMyTeam(null);
                    for (int i = 0; i < myTeam.Length; i++)
                    {
                        Buffer buffByType2 = myTeam[i].GetRealInfo().GetBuffByType(BuffSpecialType.BeRiding);
                        if (buffByType2 != null && buffByType2.m_Owner == this)
                        {
                            myTeam[i].GetRealInfo().SetCurHp(0);
                            BattleManager.s_DieActors.Add(myTeam[i]);
                            break;
                        }
                    }
                }
                BattleManager.s_DieActors.Add(this);
            }
        }
        // Win or loss is only checked here while waiting for input.
        if (BattleManager.Instance().GetCurBattle().m_curBattleState == BattleState.WAITFORINPUT)
        {
            BattleManager.Instance().GetCurBattle().CheckWinOrLose();
        }
        UIManager.Instance().m_Huds[this.m_Index].SetState(HUDState.Hidden);
    }
    /// <summary>
    /// Places the death effect on the bone named by m_dEffect.m_Pos, falling back to the model root
    /// when that bone is missing. A non-following effect is detached after placement. Effects on
    /// the other side are rotated, and each lasts 3 s at the actor's scale.
    /// </summary>
    public void createDieEffect()
    {
        if (this.m_dEffect != null)
        {
            GameEffect effect = EffectManager.Instance().GetEffect2(this.m_dEffect.EffectName, false, GameEffectType.Skill);
            effect.gameObject.SetActive(true);
            Actor actor = this.GetActor();
            Transform transform = this.GetActor().transform;
            BuffPos pos = m_dEffect.m_Pos;
            if (pos != BuffPos.FEET)
            {
                if (pos == BuffPos.HEAD && actor.m_ModeFlag.m_Head != null)
                {
                    transform = actor.m_ModeFlag.m_Head.transform;
                }
                else if (pos == BuffPos.LEFTHAND && actor.m_ModeFlag.m_HandLeft != null)
                {
                    transform = actor.m_ModeFlag.m_HandLeft.transform;
                }
                else if (pos == BuffPos.RIGHTHEAD && actor.m_ModeFlag.m_HandRight != null)
                {
                    transform = actor.m_ModeFlag.m_HandRight.transform;
                }
                else if (pos == BuffPos.XIONG && actor.m_ModeFlag.m_DefensePoint != null)
                {
                    transform = actor.m_ModeFlag.m_DefensePoint.transform;
                }
                else if (pos == BuffPos.YAO && actor.m_ModeFlag.m_Spine != null)
                {
                    transform = actor.m_ModeFlag.m_Spine.transform;
                }
                else
                {
                    if (pos == BuffPos.WEAPON && actor.m_ModeFlag.m_Weapon != null)
                    {
                        transform = actor.m_ModeFlag.m_Weapon.transform;
                    }
                }
            }
            effect.gameObject.transform.parent = transform;
            effect.transform.position = transform.transform.position;
            effect.transform.localEulerAngles = Vector3.zero;
            if (!this.m_dEffect.isFollow)
            {
                effect.gameObject.transform.parent = null;
            }
            if (this.m_Index >= 6)
            {
                effect.transform.Rotate(GameEffect.ROTATE_VECTOR);
            }
            effect.Init(null, EffectMoveType.DieAfterTime, transform.transform.position, this);
            effect.SetMaxTime(3f);
            effect.ResetScale();
            effect.SetScale(this.GetActor().m_Scale);
        }
    }
    /// <summary>
    /// Same placement as the death effect, with a fixed effect name at the model root.
    /// </summary>
    public void createRebornEffect()
    {

        GameEffect effect = EffectManager.Instance().GetEffect2("niutouchongsheng", false, GameEffectType.Skill);
        effect.gameObject.SetActive(true);
        Actor actor = this.GetActor();
        Transform transform = this.GetActor().transform;
        effect.gameObject.transform.parent = transform;
        effect.transform.position = transform.transform.position;
        effect.transform.localEulerAngles = Vector3.zero;
        if (this.m_Index >= 6)
        {
            effect.transform.Rotate(GameEffect.ROTATE_VECTOR);
        }
        effect.Init(null, EffectMoveType.DieAfterTime, transform.transform.position, this);
        effect.SetMaxTime(3f);
        effect.ResetScale();
        effect.SetScale(this.GetActor().m_Scale);
    }
    public void ShakeCamera()
    {
        CameraManager.Instance().ShakeCamera(0.05f);
    }
    /// <summary>
    /// Called when the helper drop tween finishes: spawns the landing effect for 2 s and plays
    /// random.
    /// </summary>
    public void createFallenEffect()
    {
        GameEffect effect = EffectManager.Instance().GetEffect2("luodiyan", false, GameEffectType.Skill);
        effect.gameObject.SetActive(true);
        Actor actor = this.GetActor();
        Transform transform = this.GetActor().transform;
        effect.gameObject.transform.parent = transform;
        effect.transform.position = transform.transform.position;
        effect.transform.localEulerAngles = Vector3.zero;
        effect.Init(null, EffectMoveType.STAY, transform.transform.position, this);
        effect.SetMaxTime(2f);
        effect.ResetScale();
        effect.SetScale(this.GetActor().m_Scale);
        this.SetAnim("random", false, false, 1f);
    }
    /// <summary>
    /// Empties the slot: marks it Disabled, releases buff links, clears the summoned flag and hides
    /// the HUD. With countDie it also lowers the member count and may end the battle, just as
    /// GetDieBox does.
    /// </summary>
    public void UnSummon(bool realUnSummon = true, bool countDie = true)
    {
        this.m_AttackStep = 0;
        this.SetFlag(AF.Disabled, 0);
        this.ClearDieBuff(false);
        this.m_Info.RemoveAllBuff();
        this.ClearFlag(AF.InZhaoHuan, 0);
        this.m_ZhaoHuanCanMove = true;
        UtilTools.InitGameObject(this.m_actor.gameObject);
        UIManager.Instance().m_Huds[this.m_Index].SetState(HUDState.Hidden);
        if (realUnSummon)
        {
            this.ReleaseSummonEffect();
        }
        if (countDie)
        {
            if (this.m_Index >= 6)
            {
                Battle.s_OtherMemberCount--;
                if (Battle.s_OtherMemberCount == 0 && BattleManager.Instance().GetCurBattle().m_battleIndex == BattleManager.S_BattleCount - 1)
                {
                    BattleManager.Instance().GetCurBattle().SetDieTime();
                    BattleManager.Instance().RemoveDefenderEffect();
                }
            }
            else
            {
                Battle.s_MyMemberCount--;
            }
            if (BattleManager.Instance().GetCurBattle().m_curBattleState == BattleState.WAITFORINPUT)
            {
                BattleManager.Instance().GetCurBattle().CheckWinOrLose();
            }
        }
    }
    /// <summary>
    /// Skips the turn. Recorded battle types store a round with skill -1 (normal) or -2 (other) and
    /// defender -1, with a fresh seed applied to both Unity's Random and s_curSeed so a replay
    /// reproduces the rolls. Afterwards AfterSkip passives run, the move bar is paid and BACK is
    /// forced.
    /// </summary>
    public void SkipCurSkill(bool isNormalAttack = true, bool bNeedPvpRecord = false, bool noRecord = false)
    {
        if (BattleManager.Instance().m_BattleType == BattleType.PVP || BattleManager.Instance().m_BattleType == BattleType.OTHER_CITY || (BattleManager.Instance().m_BattleType == BattleType.RES_LOOT && ResLootUIData.s_bRecord))
        {
            if (!noRecord)
            {
                BattleRoundRecord battleRoundRecord = new BattleRoundRecord();
                if (isNormalAttack)
                {
                    battleRoundRecord.skillID = -1;
                }
                else
                {
                    battleRoundRecord.skillID = -2;
                }
                battleRoundRecord.attackerIndex = this.m_Index;
                battleRoundRecord.defenderIndex = -1;
                battleRoundRecord.randomSeed = Battle.s_SystemRadom.Next();
                UnityEngine.Random.seed = battleRoundRecord.randomSeed;
                Battle.s_curSeed = battleRoundRecord.randomSeed;
                BattleRecordManager.Instance().SaveRound(BattleManager.Instance().m_curBattle, battleRoundRecord);
            }
        }
        else if (BattleManager.Instance().m_BattleType == BattleType.PVP2)
        {
            // When the other PVP2 client is offline, skipped rounds are kept in s_LoseRounds
            // instead of being sent.
            if (PvpBattle.s_OtherLoseNet)
            {
                BattleRoundRecord battleRoundRecord2 = new BattleRoundRecord();
                if (isNormalAttack)
                {
                    battleRoundRecord2.skillID = -1;
                }
                else
                {
                    battleRoundRecord2.skillID = -2;
                }
                battleRoundRecord2.attackerIndex = this.m_Index;
                battleRoundRecord2.defenderIndex = -1;
                battleRoundRecord2.randomSeed = Battle.s_SystemRadom.Next();
                UnityEngine.Random.seed = battleRoundRecord2.randomSeed;
                Battle.s_curSeed = battleRoundRecord2.randomSeed;
                PvpBattle.s_LoseRounds.Add(battleRoundRecord2);
            }
            else if (bNeedPvpRecord && !noRecord)
            {
                if (isNormalAttack)
                {
                    PvpBattle.s_RoundToSend.skillID = -1;
                }
                else
                {
                    PvpBattle.s_RoundToSend.skillID = -2;
                }
                PvpBattle.s_RoundToSend.attackerIndex = this.m_Index;
                PvpBattle.s_RoundToSend.defenderIndex = -1;
                PvpBattle.s_RoundToSend.randomSeed = Battle.s_SystemRadom.Next();
                UnityEngine.Random.seed = PvpBattle.s_RoundToSend.randomSeed;
                Battle.s_curSeed = UnityEngine.Random.seed;
                PvpBattle.SendPvpMessage(PVP_MSG.FIGHT_RECORD, 0);
            }
        }
        else if (BattleManager.Instance().m_BattleType == BattleType.BATTLEFIGHT)
        {
            // BATTLEFIGHT seeds from a counter that goes up by one on each skip.
            UnityEngine.Random.seed = BattleFight.s_Random++;
        }

        // AfterSkip passives fire for non-normal skips or when the unit is hidden.
        if (!isNormalAttack || this.CheckActorBuffState(BuffState.HIDEN))
        {
            NList<SkillPassive> allPassiveS = this.m_Info.GetAllPassiveS();
            for (int i = 0; i < allPassiveS.size; i++)
            {
                SkillPassive skillPassive =allPassiveS[i];
                skillPassive.DoTrigger(PassiveSkillTrigger.AfterSkip, this, null, 0);
            }
        }
        if (!Battle.s_isAutoToEnd)
        {
            Vector3 hudPos = UIManager.Instance().m_Huds[this.m_Index].GetHudPos();
            if (this.m_curSkill != null)
            {
                BattleMsgManager.Instance().AddTip(TIPTYPE.SKILL, this.m_curSkill.GetIcon(), TextIndex.ACTORCONTROLER_2288_0, hudPos, 0f, 0, 0, 1f, 0f);
            }
            else
            {
                BattleMsgManager.Instance().AddTip(TIPTYPE.SKILL, 3, TextIndex.ACTORCONTROLER_2288_0, hudPos, 0f, 0, 0, 1f, 0f);
            }
        }
        // An extra-round buff is used up instead of paying move bar. Otherwise the skill's cast
        // cost is paid, or 100 without a skill; with cast 60 and bar 100, 40 is left.
        if (this.CheckActorBuffState(BuffState.EX_ROUND))
        {
            this.m_Info.RemoveStateBuff(BuffState.EX_ROUND);
        }
        else
        {
            if (this.CheckActorBuffState(BuffState.EX_ROUND2))
            {
                this.m_Info.RemoveStateBuff(BuffState.EX_ROUND2);
            }
            if (this.m_curSkill != null)
            {
                this.m_Info.ChangeMoveBar(-(float)this.m_curSkill.GetSkillCast());
            }
            else
            {
                this.m_Info.ChangeMoveBar(-100f);
            }
            if (!Battle.s_isAutoToEnd)
            {
                UIManager.Instance().m_Huds[this.m_Index].SetMoveBar(this.GetHudMoveBarValue());
            }
        }
        this.SetActorState(ActorState.BACK, true, true);
    }
    //闲置动画控制
    public void RandomIdleAnim()
    {
        this.SetAnim("idle", false, false, 1f);
        if (this.m_AmState != null)
        {
            this.m_AmState.time = UnityEngine.Random.Range(0f, this.m_AmTime);
            this.m_AmTime -= this.m_AmState.time;
        }
    }
    public void UpdateAttack1()
    {
        if (!Battle.s_isAutoToEnd && this.m_SkillControler != null)
        {
            this.m_SkillControler.Update();
        }
    }
    /// <summary>
    /// Returns to BACK once the revival animation has finished.
    /// </summary>
    public void UpdateRelive()
    {
        if (this.IsAnimEnd())
        {
            this.SetActorState(ActorState.BACK, false, false);
        }
    }
    /// <summary>
    /// Fills this empty slot with a copy of another summoned unit. It raises the member count, sets
    /// the summoned flag, loads stats from hero or NPC data at the other unit's level, clones its
    /// model, and copies its HP, move bar and remaining time. The SUMMON state is set before the
    /// model is attached.
    /// </summary>
    public void CopySummon(ActorControler _summoner, ActorControler _otherActor)
    {
        if (this.m_Index >= 6)
        {
            Battle.s_OtherMemberCount++;
        }
        else
        {
            Battle.s_MyMemberCount++;
        }
        this.m_SummonEffect = _otherActor.m_SummonEffect;
        this.m_AttackStep = 0;
        this.m_actor.m_ZhaoHuanModeOK = false;
        this.ClearFlag(AF.Disabled | AF.Die | AF.Death, 0);
        this.SetFlag(AF.InZhaoHuan, 0);
        this.m_SummonerIndex = _summoner.m_BaseIndex;
        int id = _otherActor.m_Info.m_ID;
        if (this._OtherInfo == null)
        {
            this._OtherInfo = ActorControler.GetOtherInfo();
        }
        this.m_ZhaoHuanCanMove = _otherActor.m_ZhaoHuanCanMove;
        if (_otherActor.m_TempleType == ActorTempleType.HERO)
        {
            ActorData actorData = ActorDataManager.Instance().GetActorData(id);
            this.InitSummonData(actorData, this.m_Index, _otherActor.m_Info.GetLevel(), _otherActor.m_Info.GetGameQulity(), _otherActor.m_Info.GetGameStar());
        }
        else
        {
            NpcData npcData = NpcDataManager.Instance().GetNpcData(id);
            this.InitSummonData(npcData, this.m_Index);
        }
        this.SetActorState(ActorState.SUMMON, true, false);
        GameObject gameObject = UnityEngine.Object.Instantiate(_otherActor.GetActor().m_Mode) as GameObject;
        this.GetActor().InitZhaoHuanMode(gameObject, this.m_Index >= 6, _otherActor.GetActor().m_Scale);
        this.m_Info.SetCurHp(_otherActor.m_Info.GetHp());
        this.m_Info.ChangeMoveBar(_otherActor.m_Info.GetMoveBar());
        this.m_ZhaoHuanTime = _otherActor.m_ZhaoHuanTime;
    }
    /// <summary>
    /// Summons into this slot using m_Summon and returns when it is absent. A dead unit in the slot
    /// is cleared first. Inherited ratios are base + increase × (level − 1); hpJicheng 0.5 with
    /// 0.05 per level at level 5 gives 0.7, so a summoner base of 1000 HP gives 700 max HP.
    /// </summary>
    public void DoSummon(ActorControler _summoner, EffectItem _effect)
    {

        if (this.m_Summon == null)
        {
            return;
        }

        if (this.m_curActorState == ActorState.DIE)
        {
            this.m_Info.RemoveAllBuff();
            this.m_actor.m_Mode.SetActive(false);
            this.m_actor.m_Mode.transform.localPosition = Vector3.zero;
        }
        if (this.m_Index >= 6)
        {
            Battle.s_OtherMemberCount++;
        }
        else
        {
            Battle.s_MyMemberCount++;
        }
        this.m_SummonEffect = _effect;
        this.m_AttackStep = 0;
        this.m_actor.m_ZhaoHuanModeOK = false;
        this.ClearFlag(AF.Disabled | AF.Die | AF.Death, 0);
        this.SetFlag(AF.InZhaoHuan, 0);
        this.m_SummonerIndex = _summoner.m_BaseIndex;
        int summonID = this.m_Summon.SummonID;
        if (this._OtherInfo == null)
        {
            this._OtherInfo = ActorControler.GetOtherInfo();
        }
        this.m_ZhaoHuanCanMove = this.m_Summon.CanMove;
        if (_summoner.m_TempleType == ActorTempleType.HERO)
        {
            ActorData actorData = ActorDataManager.Instance().GetActorData(summonID);
            this.InitSummonData(actorData, this.m_Index, _summoner.m_SkillContext.m_skill.GetRealLevel(), _summoner.m_Info.GetGameQulity(), _summoner.m_Info.GetGameStar());
        }
        else
        {
            NpcData npcData = NpcDataManager.Instance().GetNpcData(summonID);
            this.InitSummonData(npcData, this.m_Index);
        }
        // Damage, reduction, critical and toughness values come from the summoner's current info.
        this._OtherInfo.SetDamageAdd(_summoner.m_Info.GetDamageAdd());
        this._OtherInfo.SetHurtReduce(_summoner.m_Info.GetHurtReduce());
        this._OtherInfo.SetDirectHurtReduce(_summoner.m_Info.GetDirectHurtReduce());
        this._OtherInfo.SetSacredAtk(_summoner.m_Info.GetSacredAtk());
        this._OtherInfo.SetAtkCit(_summoner.m_Info.GetAtkCit());
        this._OtherInfo.SetToughness(_summoner.m_Info.GetToughness());
        // Case -999 is passed on only when the summoner is also automatic.
        if (_summoner.m_Info.m_CaseID == -999 && _summoner.isAuto)
        {
            this.isAuto = true;
            this.m_Info.m_CaseID = -999;
        }
        else
        {
            this.m_Info.m_CaseID = 0;
        }
        string m_ResID = this.m_Info.m_ResID;
        if (this.m_actor.m_InZhaohuan)
        {
            this.m_actor.RemoveZhaoHuanMode();
        }
        this.SetActorState(ActorState.SUMMON, true, false);
        // Load key is (battle index + 1) × 100 + slot, so slot 7 in battle 0 gives 107.
        ResManager.Instance().LoadZhaoHuanActor(string.Concat(new string[]
        {
            "Actor/",
            m_ResID,
            "/",
            m_ResID
        }), (BattleManager.Instance().GetCurBattle().m_battleIndex + 1) * 100 + this.m_Index);
        float num = this.m_Summon.hpJicheng + this.m_Summon.hpJichengAdd * (float)(this.m_Info.GetGameLvel() - 1);
        float num2 = this.m_Summon.atkJicheng + this.m_Summon.atkJichengAdd * (float)(this.m_Info.GetGameLvel() - 1);
        float num3 = this.m_Summon.defJicheng + this.m_Summon.defJichengAdd * (float)(this.m_Info.GetGameLvel() - 1);
        // A ratio of 0 or less keeps the stat from the summon's own data.
        if (num > 0f)
        {
            this.m_Info.SetMaxHp((int)((float)_summoner.m_Info.m_BaseMaxHp * num));
            this.m_Info.m_BaseMaxHp = this.m_Info.GetMaxHp();
        }
        if (num2 > 0f)
        {
            this.m_Info.SetAttack((float)_summoner.m_Info.m_BaseAttack * num2, true);
        }
        if (num3 > 0f)
        {
            this.m_Info.SetDefence((float)_summoner.m_Info.m_BaseDef * num3, true);
        }
        int maxHp = this.m_Info.GetMaxHp();
        // Starting HP fraction is capped at 1, so 1.2 becomes full HP.
        float num4 = this.m_Summon.SummonHp + this.m_Summon.SummonHpAddBylevel * (float)(this.m_Info.GetGameLvel() - 1);
        if (num4 > 1f)
        {
            num4 = 1f;
        }
        int num5 = (int)((float)maxHp * num4);
        this.m_Info.SetCurHp(num5);
        this.m_Info.ChangeMoveBar(100f * (this.m_Summon.SummonMp + this.m_Summon.SummonMpAddBylevel * (float)(this.m_Info.GetGameLvel() - 1)));
        float num6 = this.m_Summon.SummonTime + this.m_Summon.SummonTimeAddBylevel * (float)(this.m_Info.GetGameLvel() - 1);
        this.m_ZhaoHuanTime = num6;
        _summoner.UpdatePassiveSkill(PassiveSkillTrigger.WhenSummon, _summoner, this);
    }
    /// <summary>
    /// Runs when a unit appears: it receives ring buffs from living teammates' rings, casts its own
    /// ring and fires Appear passives. With reSetSkill, cooldowns are cleared for active skills and
    /// for every passive except ReBorn ones.
    /// </summary>
    public void SummonOrReborn(bool reSetSkill = true)
    {
        ActorControler[] myTeam = BattleManager.Instance().GetCurBattle().GetMyTeam(this);
        for (int i = 0; i < 6; i++)
        {
            if (myTeam[i].IsActorAlive(true))
            {
                SkillRing ring = myTeam[i].m_Info.GetRing();
                if (ring != null && ring.IsActorCanRing(this))
                {
                    Buffer buff = BuffPool.GetBuff();
                    buff.Init(ring.GetMyBuffID(), this, ring.GetLevel(), myTeam[i]);
                    buff.Add();
                }
            }
        }
        this.AddRing();
        this.UpdatePassiveSkill(PassiveSkillTrigger.Appear);
        if (reSetSkill)
        {
            int skillCount = this.m_Info.GetSkillCount();
            for (int j = 0; j < skillCount; j++)
            {
                SkillBase skill = this.m_Info.GetSkill(j);
                if (skill.m_Data.m_sType == SkillDataType.Passive)
                {
                    SkillPassive skillPassive = (SkillPassive)skill;
                    PassiveSkillData passiveSkillData = (PassiveSkillData)skillPassive.m_Data;
                    if (passiveSkillData.m_pType != PassiveSkillType.ReBorn)
                    {
                        skillPassive.ClearCD();
                    }
                }
                else
                {
                    if (skill.m_Data.m_sType == SkillDataType.Active)
                    {
                        ActiveSkill activeSkill = (ActiveSkill)skill;
                        activeSkill.ClearCD();
                    }
                }
            }
        }
    }
    /// <summary>
    /// Step 0 waits until the summon model is ready, then shows it at 0.1 scale. Step 1 grows it
    /// with the animation. The scale is progress + 0.1 capped at 1, so halfway gives 0.6.
    /// </summary>
    public void UpdateSummon1()
    {
        if (this.m_AttackStep == 0)
        {
            if (this.m_actor.m_ZhaoHuanModeOK)
            {
                this.m_actor.m_InZhaohuan = true;
                this.m_actor.m_Mode.SetActive(true);
                this.m_actor.SetModeScale(0.1f);
                this.m_AttackStep = 1;
                this.SetAnim("beSummon", false, false, 1f);
                if (this.m_SummonEffect != null)
                {
                    ActorSkillControler.CreateSkillEffect2(this, this.m_SummonEffect.mEffectName, this.m_SummonEffect.mDurationTime, this.m_SummonEffect.mShowPart, this.m_SummonEffect.mEffectType, this.m_SummonEffect.mFollower, this.m_SummonEffect.mLoop, null, null, 0f, 0f, null, false, 1f);
                }
            }
        }
        else
        {
            if (this.m_AttackStep == 1)
            {
                if (this.IsAnimEnd())
                {
                    // The step must reach 2 before IDLE is requested, because SetActorState
                    // ignores requests while in SUMMON with any other step.
                    this.m_AttackStep = 2;
                    this.m_actor.SetModeScale(1f);
                    this.m_actor.m_ModeFlag.ResetScale();
                    this.SetActorState(ActorState.IDLE, true, false);
                    this.SummonOrReborn(true);
                    if (!Battle.s_IsAuto)
                    {
                        UIManager.Instance().m_Huds[this.m_Index].SetState(HUDState.ShowBar);
                    }
                    UIManager.Instance().m_Huds[this.m_Index].Refresh();
                }
                else
                {
                    float num = this.m_curAmTime / this.m_AmTime + 0.1f;
                    if (num > 1f)
                    {
                        num = 1f;
                    }
                    this.m_actor.SetModeScale(num);
                    this.m_actor.m_ModeFlag.ResetScale();
                    this.m_actor.m_ModeFlag.SetScale(num, true, false);
                }
            }
        }
    }
    /// <summary>
    /// Finishes the unsummon: removes the summon model, stops UpdateUnSummon by setting step 1, and
    /// sets NONE directly, which UNSUMMON's guard allows.
    /// </summary>
    public void UnSummonToDie()
    {
        if ((UnityEngine.Object)this.m_actor.m_ModeFlag != null)
        {
            this.m_actor.m_ModeFlag.ResetScale();
        }
        this.m_actor.RemoveZhaoHuanMode();
        this.m_AttackStep = 1;
        this.SetActorStateNone();
    }
    public void UpdateUnSummon()
    {
        if (this.m_AttackStep == 0)
        {
            if (this.IsAnimEnd())
            {
                this.UnSummonToDie();
            }
            else
            {
                // Shrinks with the animation to a floor of 0.1; halfway gives 0.5.
                float num = 1f - this.m_curAmTime / this.m_AmTime;
                if (num < 0.1f)
                {
                    num = 0.1f;
                }
                this.m_actor.SetModeScale(num);
                if ((UnityEngine.Object)this.m_actor.m_ModeFlag != null)
                {
                    this.m_actor.m_ModeFlag.ResetScale();
                    this.m_actor.m_ModeFlag.SetScale(num, true, false);
                }
            }
        }
    }
    public bool IsSummonEnd()
    {
        return this.m_curActorState != ActorState.SUMMON;
    }
    /// <summary>
    /// Slows global time to 0.2 and remembers the animation time at which it started.
    /// </summary>
    public void StartDelayTime()
    {
        this.bDelayTime = true;
        UtilTools.SetTimeScale(0.2f);
        this.bDelayStartTime = this.m_curAmTime;
    }
    public void EndDelayTime()
    {
        this.bDelayTime = false;
        UtilTools.SetTimeScale(1f);
    }
    /// <summary>
    /// Returns every queued entry to SkillStatePool before clearing the lists, so the entries can
    /// be reused. It also clears pending revive, take-over and position requests.
    /// </summary>
    public void ClearAllModify()
    {
        this.m_attackResult.Clear();
        this.m_BangList.Clear();
        for (int i = 0; i < this.m_hpModifyList.size; i++)
        {
            SkillStatePool.AddHpModify(this.m_hpModifyList[i]);
        }
        for (int j = 0; j < this.m_mpModifyList.size; j++)
        {
            SkillStatePool.AddHpModify(this.m_mpModifyList[j]);
        }
        for (int k = 0; k < this.m_BuffertoAdd.size; k++)
        {
            SkillStatePool.AddHpModify(this.m_BuffertoAdd[k]);
        }
        for (int l = 0; l < this.m_BuffertoRemove.size; l++)
        {
            SkillStatePool.AddHpModify(this.m_BuffertoRemove[l]);
        }
        for (int m = 0; m < this.m_StateToClear.size; m++)
        {
            SkillStatePool.AddHpModify(this.m_StateToClear[m]);
        }
        for (int n = 0; n < this.m_buffRitList.size; n++)
        {
            SkillStatePool.AddHpModify(this.m_buffRitList[n]);
        }
        this.m_hpModifyList.Clear();
        this.m_mpModifyList.Clear();
        this.m_BuffertoAdd.Clear();
        this.m_BuffertoRemove.Clear();
        this.m_StateToClear.Clear();
        this.m_buffRitList.Clear();
        this.m_Relive = null;
        this.m_beZhanJu = false;
        this.m_beControled = false;
        this.m_changePosState = ChangePosType.NONE;
    }
    
	//技能作用，伤害计算
	public void CountMyHurt(ActorControler _Owner, int _wave = 0,  float  _dely = 0f,  bool isFlash = false, int _Index = 0, int _HurtState = 0, int _ShowWave = 1, float _Shake = 1f)
    {
        if (_Owner == null)
        {
            _Owner = BattleManager.Instance().GetCurBattle().m_curAttackActor;
        }
        Vector3 hudPos = UIManager.Instance().m_Huds[this.m_Index].GetHudPos();
        hudPos.y += 30f;
        bool bShowBang = false;
        if (this.m_BangList.size > _wave)
        {
            bShowBang = this.m_BangList[_wave];
        }
        AttackResult attackResult = AttackResult.NORMAL;
        if (this.m_attackResult.size > _wave)
        {
            attackResult = this.m_attackResult[_wave];
        }
        // For flash skills a hit result applies only on the wave equal to this target's place in
        // the effect list; target 2 gets its critical only on wave 2, and other waves count as
        // NORMAL.
        if (isFlash && _Index != _wave)
        {
            attackResult = AttackResult.NORMAL;
        }
        // Replay types reseed from s_curSeed so the rolls below repeat.
        if (BattleManager.Instance().m_BattleType == BattleType.RECORD || BattleManager.Instance().m_BattleType == BattleType.RES_LOOT || BattleManager.Instance().m_BattleType == BattleType.PVP || BattleManager.Instance().m_BattleType == BattleType.PVP2)
        {
            if (Battle.s_curSeed != -1)
            {
                UnityEngine.Random.seed = Battle.s_curSeed;
            }
        }
        if (attackResult == AttackResult.BACK)
        {
            if (!Battle.s_isAutoToEnd)
            {
                this.SetActorState(ActorState.MISS, true, false);
                BattleMsgManager.Instance().AddTip(TIPTYPE.MianYi, 0, string.Empty, hudPos, _dely, 0, 0, 1f, 0f);
            }
        }
        else
        {
            if (attackResult == AttackResult.MISS || attackResult == AttackResult.IMMUNITY)
            {
                if (!Battle.s_isAutoToEnd)
                {
                    if (attackResult == AttackResult.MISS)
                    {
                        this.SetActorState(ActorState.MISS, false, false);
                    }
                    BattleMsgManager.Instance().AddTip((attackResult != AttackResult.MISS) ? TIPTYPE.MIandimm : TIPTYPE.MIandmiss, 0, string.Empty, hudPos, _dely, 0, 0, 1f, 0f);
                }
                // Misses and immunities still fire AttackBy, plus AttackByNear for near,
                // normal-step attacks or AttackByFar otherwise, then AfterMiss or AfterImmuy.
                if (this.IsActorCanTrigger())
                {
                    ActiveSkill skill = _Owner.m_SkillContext.m_skill;
                    NList<SkillPassive> allPassiveS = this.m_Info.GetAllPassiveS();
                    for (int i = 0; i < allPassiveS.size; i++)
                    {
                        SkillPassive skillPassive = allPassiveS[i];
                        skillPassive.DoTrigger(PassiveSkillTrigger.AttackBy, this, _Owner, skill.GetSkillID());
                        if (_Owner.m_Info.GetRange() == RangeType.Near && skill.GetStepData().mSkillAttackType == SkillAttackTypeData.NORMAL)
                        {
                            skillPassive.DoTrigger(PassiveSkillTrigger.AttackByNear, this, _Owner, skill.GetSkillID());
                        }
                        else
                        {
                            skillPassive.DoTrigger(PassiveSkillTrigger.AttackByFar, this, _Owner, skill.GetSkillID());
                        }
                        if (attackResult == AttackResult.MISS)
                        {
                            skillPassive.DoTrigger(PassiveSkillTrigger.AfterMiss, this, _Owner, skill.GetSkillID());
                        }
                        else
                        {
                            if (attackResult == AttackResult.IMMUNITY)
                            {
                                skillPassive.DoTrigger(PassiveSkillTrigger.AfterImmuy, this, _Owner, skill.GetSkillID());
                            }
                        }
                    }
                }
            }
            else
            {
                int num = 0;
                for (int i = 0; i < this.m_hpModifyList.size; i++)
                {
                    if (this.m_hpModifyList[i].m_Owner == _Owner && this.m_hpModifyList[i].m_wave == _wave && this.m_hpModifyList[i].IsNormalHurt())
                    {
                        num++;
                    }
                }
                if (num != 0)
                {
                    this.m_reducedHp = 0;
                    // Sums and removes the matching entries; i-- keeps the index valid after
                    // RemoveAt.
                    for (int i = 0; i < this.m_hpModifyList.size; i++)
                    {
                        if (this.m_hpModifyList[i].m_Owner == _Owner && this.m_hpModifyList[i].m_wave == _wave && this.m_hpModifyList[i].IsNormalHurt())
                        {
                            this.m_reducedHp += (int)this.m_hpModifyList[i].m_value;
                            this.m_hpModifyList.RemoveAt(i);
                            i--;
                        }
                    }
                    // A negative total is healing, scaled by the target's heal effect and the
                    // owner's heal ratio: −200 × 1.2 × 0.5 = −120.
                    if (this.m_reducedHp < 0)
                    {
                        float num2 = this.m_reducedHp * this.m_Info.GetHealEffect();
                        if (_Owner != null)
                        {
                            num2 *= _Owner.m_Info.GetHealthRatio();
                        }
                        this.m_reducedHp = (int)num2;
                    }
                    if (attackResult == AttackResult.CIRTAL)
                    {
                        // The statics are set only around this call so Hurt picks the reaction and
                        // the tip split, then set back to their defaults.
                        ActorControler.s_HurtState = _HurtState;
                        ActorControler.s_ShowWave = _ShowWave;
                        this.Hurt(HPModifyType.Normal, this.m_reducedHp, hudPos,_dely, _Owner, TIPTYPE.CRIT, false, string.Empty, true);
                        ActorControler.s_ShowWave = 1;
                        ActorControler.s_HurtState = 0;
                        if (!Battle.s_isAutoToEnd)
                        {
                            BattleUIData.Instance().SetFlag(BattleUIFlag.SkillTop, 0);
                            CameraManager.Instance().ShakeCamera(0.2f * _Shake);
                            if (bShowBang)
                            {
                                BattleMsgManager.Instance().AddTip(TIPTYPE.BANG, 0, string.Empty, hudPos, 0.1f, 0, 0, 1f, 0f);
                            }
                        }
                    }
                    else
                    {
                        if (_Owner.m_SkillContext.m_skillWave > 1)
                        {
                            ActorControler.isWaveHurt = true;
                        }
                        ActorControler.s_HurtState = _HurtState;
                        ActorControler.s_ShowWave = _ShowWave;
                        ActorControler.s_HurtShake = _Shake;
                        this.Hurt(HPModifyType.Normal, this.m_reducedHp, hudPos,_dely, _Owner, TIPTYPE.HURT, false, string.Empty, true);
                        ActorControler.s_HurtShake = 0f;
                        ActorControler.s_ShowWave = 1;
                        ActorControler.s_HurtState = 0;
                        ActorControler.isWaveHurt = false;
                        if (!Battle.s_isAutoToEnd)
                        {
                            if (bShowBang)
                            {
                                BattleMsgManager.Instance().AddTip(TIPTYPE.BANG, 0, string.Empty, hudPos, 0.1f, 0, 0, 1f, 0f);
                            }
                        }
                    }
                    // Only damage above zero is counted toward statistics and fires hit passives;
                    // near or far triggers are skipped in s_isAutoToEnd.
                    if (this.m_reducedHp > 0)
                    {
                        ActorControler.CountGameHurt(_Owner, this.m_reducedHp);
                        if (this.IsActorCanTrigger())
                        {
                            ActiveSkill skill2 = _Owner.m_SkillContext.m_skill;
                            NList<SkillPassive> allPassiveS2 = this.m_Info.GetAllPassiveS();
                            for (int i = 0; i < allPassiveS2.size; i++)
                            {
                                SkillPassive skillPassive2 = allPassiveS2[i];
                                skillPassive2.DoTrigger(PassiveSkillTrigger.AttackBy, this, _Owner, skill2.GetSkillID());
                                if (!Battle.s_isAutoToEnd)
                                {
                                    if (_Owner.m_Info.GetRange() == RangeType.Near && skill2.GetStepData().mSkillAttackType == SkillAttackTypeData.NORMAL)
                                    {
                                        skillPassive2.DoTrigger(PassiveSkillTrigger.AttackByNear, this, _Owner, skill2.GetSkillID());
                                    }
                                    else
                                    {
                                        skillPassive2.DoTrigger(PassiveSkillTrigger.AttackByFar, this, _Owner, skill2.GetSkillID());
                                    }
                                }
                            }
                        }
                    }
                }
                // ChangeBlood entries are applied one by one, not summed.
                for (int i = 0; i < this.m_hpModifyList.size; i++)
                {
                    if (this.m_hpModifyList[i].m_Owner == _Owner && this.m_hpModifyList[i].m_wave == _wave && this.m_hpModifyList[i].m_Type == HPModifyType.ChangeBlood)
                    {
                        this.Hurt(HPModifyType.ChangeBlood, this.m_hpModifyList[i].m_value, hudPos, _dely, _Owner, TIPTYPE.HURT, false, string.Empty, true);
                        this.m_hpModifyList.RemoveAt(i);
                        i--;
                    }
                }
                num = 0;
                for (int i = 0; i < this.m_mpModifyList.size; i++)
                {
                    if (this.m_mpModifyList[i].m_Owner == _Owner && this.m_mpModifyList[i].m_wave == _wave)
                    {
                        num++;
                    }
                }
                if (num != 0)
                {
                    this.m_reducedMp = 0;
                    for (int i = 0; i < this.m_mpModifyList.size; i++)
                    {
                        if (this.m_mpModifyList[i].m_Owner == _Owner && this.m_mpModifyList[i].m_wave == _wave)
                        {
                            this.m_reducedMp += (int)this.m_mpModifyList[i].m_value;
                            this.m_mpModifyList.RemoveAt(i);
                            i--;
                        }
                    }
                    this.ChangeMoveBar((float)this.m_reducedMp, hudPos);
                }
            }
        }

        // For ChangeStae skills or self-casts, removal and state-clear entries are dropped once
        // applied; otherwise they stay queued and are applied again in BACK.
        bool flag = false;
        if (_Owner.m_SkillContext.m_skill.GetSkillSpecialType() == SkillSpecialType.ChangeStae)
        {
            flag = true;
        }
        if (_Owner == this)
        {
            flag = true;
        }
        // Removals and state clears happen only on wave 0, and removals match by owner alone.
        if (_wave == 0 && this.m_BuffertoRemove.size > 0)
        {
            for (int i = 0; i < this.m_BuffertoRemove.size; i++)
            {
                if (this.m_BuffertoRemove[i].m_Owner == _Owner )
                {
                    this.m_Info.RemoveBuffByID((int)this.m_BuffertoRemove[i].m_value);
                    if (flag)
                    {
                        this.m_BuffertoRemove.RemoveAt(i);
                        i--;
                    }
                }
            }
            UIManager.Instance().m_Huds[this.m_Index].RefreshBuffs();
        }
        if (this.m_BuffertoAdd.size > 0)
        {
            for (int i = 0; i < this.m_BuffertoAdd.size; i++)
            {
                if (this.m_BuffertoAdd[i].m_Owner == _Owner && this.m_BuffertoAdd[i].m_wave == _wave)
                {

                    this.m_BuffertoAdd[i].m_Buffer.Add();
                    this.m_BuffertoAdd.RemoveAt(i);
                    i--;
                }
            }
            UIManager.Instance().m_Huds[this.m_Index].RefreshBuffs();
        }
        // Resisted buffs only show a DiKang tip.
        if (this.m_buffRitList.size > 0)
        {
            for (int i = 0; i < this.m_buffRitList.size; i++)
            {
                if (this.m_buffRitList[i].m_Owner == _Owner && this.m_buffRitList[i].m_wave == _wave)
                {
                    if (!Battle.s_isAutoToEnd)
                    {
                        BattleMsgManager.Instance().AddTip(TIPTYPE.DiKang, 0, string.Empty, hudPos, _dely, 0, 0, 1f, 0f);
                    }
                    this.m_buffRitList.RemoveAt(i);
                    i--;
                }
            }
        }
        if (_wave == 0 && this.m_StateToClear.size > 0)
        {
            for (int i = 0; i < this.m_StateToClear.size; i++)
            {
                if (this.m_StateToClear[i].m_Owner == _Owner)
                {

                    this.m_Info.RemoveStateBuff(this.m_StateToClear[i].m_StateToClear);
                    if (flag)
                    {
                        this.m_StateToClear.RemoveAt(i);
                        i--;
                    }
                }
            }
        }
        // Split entries are summed and applied as one normal hit with no owner, so the target's
        // death passives see no attacker.
        int modifyCount = 0;
        for (int i = 0; i < this.m_hpModifyList.size; i++)
        {
            if (this.m_hpModifyList[i].m_Owner == _Owner && this.m_hpModifyList[i].m_wave == _wave && this.m_hpModifyList[i].m_Type == HPModifyType.Split)
            {
                modifyCount++;
            }
        }
        if (modifyCount != 0)
        {
            int num3 = 0;
            for (int i = 0; i < this.m_hpModifyList.size; i++)
            {
                if (this.m_hpModifyList[i].m_Owner == _Owner && this.m_hpModifyList[i].m_wave == _wave && this.m_hpModifyList[i].m_Type == HPModifyType.Split)
                {
                    num3 += (int)this.m_hpModifyList[i].m_value;
                }
            }
            this.Hurt(HPModifyType.Normal, num3, hudPos, _dely - 0f, null, TIPTYPE.HURT, false, string.Empty, true);
            if (num3 > 0)
            {
                ActorControler.CountGameHurt(_Owner, num3);
            }
        }
        // SoulLink damage passes isSoulLink, so Hurt skips the hurt animation and a soul-linked
        // unit survives at 1 HP. It is applied only while the unit is active.
        modifyCount = 0;
        for (int i = 0; i < this.m_hpModifyList.size; i++)
        {
            if (this.m_hpModifyList[i].m_Owner == _Owner && this.m_hpModifyList[i].m_wave == _wave && this.m_hpModifyList[i].m_Type == HPModifyType.SoulLink)
            {
                modifyCount++;
            }
        }
        if (modifyCount != 0)
        {
            int num4 = 0;
            for (int i = 0; i < this.m_hpModifyList.size; i++)
            {
                if (this.m_hpModifyList[i].m_Owner == _Owner && this.m_hpModifyList[i].m_wave == _wave && this.m_hpModifyList[i].m_Type == HPModifyType.SoulLink)
                {
                    num4 += (int)this.m_hpModifyList[i].m_value;
                }
            }
            if (this.IsActorActive())
            {
                this.Hurt(HPModifyType.Normal, num4, hudPos, _dely - 0f, null, TIPTYPE.HURT, true, string.Empty, true);
            }
            if (num4 > 0)
            {
                ActorControler.CountGameHurt(_Owner, num4);
            }
        }
        // Swaps places with m_ChangedTo and sends both units into CHANGEPOS. CHANGEROW makes the
        // partner share this unit's change and return types.
        if (this.m_changePosState != ChangePosType.NONE)
        {
            this.m_ChangePosType = this.m_changePosState;
            this.ChangePos();
            if (this.m_changePosState == ChangePosType.CHANGEROW)
            {
                this.m_ChangedTo.m_ChangePosType = this.m_ChangePosType;
                this.m_ChangedTo.m_BackType = this.m_BackType;
            }
            this.SetActorState(ActorState.CHANGEPOS, true, true);
            this.m_ChangedTo.SetActorState(ActorState.CHANGEPOS, true, true);
        }
        // Resets the last-hurt value after each wave.
        this.m_Info.SetLastHurtHp(0);
    }
    public void ClearChange()
    {
        this.m_ChangePosType = ChangePosType.NONE;
        this.m_changePosState = ChangePosType.NONE;
        this.m_BackType = PosBackType.NONE;
    }
    
    /// <summary>
    /// Swaps slots with m_ChangedTo: m_Index, the team arrays, the parent transforms and the HUD
    /// entries. With this unit in slot 1 and the partner in slot 4, afterwards this unit is in 4
    /// and array[4] points to it. The other side's array uses slot % 6, so 7 is index 1.
    /// </summary>
    public void ChangePos()
    {
        ActorControler changedTo = this.m_ChangedTo;
        if (this.m_ChangePosType == ChangePosType.CHANGEROW)
        {
            changedTo.m_ChangedTo = this;
        }
        Hud myHud = this.GetMyHud();
        Hud myHud2 = this.m_ChangedTo.GetMyHud();
        int num = this.m_Index;
        this.m_Index = this.m_ChangedTo.m_Index;
        this.m_ChangedTo.m_Index = num;
        if (this.m_Index < 6)
        {
            Battle.s_ActorControlers[num] = this.m_ChangedTo;
            Battle.s_ActorControlers[this.m_Index] = this;
        }
        else
        {
            BattleManager.Instance().GetCurBattle().m_OtherActorControlers[num % 6] = this.m_ChangedTo;
            BattleManager.Instance().GetCurBattle().m_OtherActorControlers[this.m_Index % 6] = this;
        }
        Transform transform = this.m_actor.transform.parent;
        Transform parent = this.m_ChangedTo.m_actor.transform.parent;
        this.m_actor.transform.parent = parent;
        this.m_ChangedTo.m_actor.transform.parent = transform;
        // Each model keeps its old world offset under its new parent; CHANGEPOS then moves it from
        // there to the origin.
        this.m_BakPos = this.m_actor.transform.localPosition;
        this.m_ChangedTo.m_BakPos = this.m_ChangedTo.m_actor.transform.localPosition;
        // A dead partner gets RealDeath and loses its corpse, so nothing stays drawn in the slot
        // it left.
        if (!this.m_ChangedTo.IsActorAlive(true))
        {
            this.m_ChangedTo.SetFlag(AF.RealDeath, 0);
            this.m_ChangedTo.GetActor().RemoveCorpse();
        }
        UIManager.Instance().m_Huds[this.m_Index] = myHud;
        UIManager.Instance().m_Huds[num] = myHud2;
    }
    /// <summary>
    /// Attacker side of a wave: shakes the camera for damage skills, then runs CountMyHurt on each
    /// living target and handles revive, control and take-over requests. On the last wave it clears
    /// the effect list, and may end the skill early.
    /// </summary>
    public void CountHurt(int _wave = 0, int _HurtEffect = 0, float _delayshow = 0f, int _ShowWave = 1, float _Shake = (float)1)
    {
        if (!Battle.s_isAutoToEnd && (this.m_SkillContext.m_skill.GetSkillSpecialType() == SkillSpecialType.NONE || this.m_SkillContext.m_skill.GetSkillSpecialType() == SkillSpecialType.flash || this.m_SkillContext.m_skill.GetSkillSpecialType() == SkillSpecialType.FLASH2 || this.m_SkillContext.m_skill.GetSkillSpecialType() == SkillSpecialType.ZiBao || this.m_SkillContext.m_skill.GetSkillSpecialType() == SkillSpecialType.ManaBurn || this.m_SkillContext.m_skill.GetSkillSpecialType() == SkillSpecialType.ManaSuck))
        {
            // The hurt-black effect appears only on the last wave, when wave + 1 equals the wave
            // count.
            if (BattleManager.Instance().m_ShowBlack && _wave + 1 == this.m_SkillContext.m_skillWave)
            {
                CameraManager.Instance().SetHurtBlack();
            }
            CameraManager.Instance().ShakeCamera(0.05f * _Shake);
        }
        if (_wave < 0)
        {
            _wave = 0;
        }
        int size = this.m_SkillContext.m_effectList.size;
        for (int j = 0; j < size; j++)
        {
            ActorControler actorControler = this.m_SkillContext.m_effectList[j];
            if (actorControler.IsActorAlive(true))
            {
                actorControler.CountMyHurt(this, _wave, _delayshow, this.m_SkillContext.m_skill.GetSkillSpecialType() == SkillSpecialType.flash || this.m_SkillContext.m_skill.GetSkillSpecialType() == SkillSpecialType.FLASH2, j, _HurtEffect, _ShowWave, _Shake);
            }
            else
            {
                // Dead targets still receive this wave's buffs.
                if (actorControler.m_BuffertoAdd.size > 0)
                {
                    for (int i = 0; i < actorControler.m_BuffertoAdd.size; i++)
                    {
                        if (actorControler.m_BuffertoAdd[i].m_Owner == this && actorControler.m_BuffertoAdd[i].m_wave == _wave)
                        {
                            actorControler.m_BuffertoAdd[i].m_Buffer.Add();
                            actorControler.m_BuffertoAdd.RemoveAt(i);
                            i--;
                        }
                    }
                    UIManager.Instance().m_Huds[actorControler.m_Index].RefreshBuffs();
                }
            }
            if (this.m_SkillContext.m_skill.GetSkillSpecialType() == SkillSpecialType.CastShiTi)
            {
                actorControler.m_actor.RemoveCorpse();
            }
            if (actorControler.m_Relive != null)
            {
                // Revive HP fraction is InitHp + HpAdd × (skill level − 1); 0.3 + 0.05 × 2 = 0.4
                // of 1000 gives 400, plus exRebornHp. Move bar is set the same way, with
                // exRebornMp divided by 100.
                float num = actorControler.m_Relive.m_InitHp + actorControler.m_Relive.m_HpAdd * (float)(this.m_SkillContext.m_skill.GetLevel() - 1);
                float num2 = (float)actorControler.m_Info.GetMaxHp() * num;
                actorControler.m_Info.SetCurHp((int)(num2 + (float)this.m_SkillContext.m_skill.m_exRebornHp));
                actorControler.m_Info.SetPreMp(actorControler.m_Relive.m_InitMp + actorControler.m_Relive.m_MpAdd * (float)(this.m_SkillContext.m_skill.GetLevel() - 1) + (float)this.m_SkillContext.m_skill.m_exRebornMp / 100f);
                actorControler.SetActorState(ActorState.RELIVE, true, false);
                actorControler.m_Relive = null;
            }
            if (actorControler.m_beControled)
            {
                actorControler.m_beControled = false;
                ActorControler actorControler2 = null;
                // Control looks for the first disabled or dead slot on the attacker's team. A
                // summoned target is copied there with CopySummon; otherwise its info and model
                // move there and the original dies. With no free slot the target simply dies or is
                // unsummoned.
                ActorControler[] myTeam = BattleManager.Instance().GetCurBattle().GetMyTeam(this);
                ActorControler[] array = myTeam;
                foreach (ActorControler member in array)
                {
                    if (member.CheckFlag(AF.Disabled, 0) || member.CheckFlag(AF.Death, 0))
                    {
                        actorControler2 = member;
                        break;
                    }
                }
                if (actorControler2 != null)
                {
                    if (actorControler.CheckFlag(AF.InZhaoHuan, 0))
                    {
                        actorControler2.CopySummon(this, actorControler);
                        actorControler.SetActorState(ActorState.UNSUMMON, true, true);
                    }
                    else
                    {
                        actorControler.SetActorState(ActorState.ZHANJU, true, true);
                        actorControler.m_Info.RemoveAllBuff();
                        actorControler.GetActor().ReSetMode();
                        GameObject mode = actorControler.GetActor().m_Mode;
                        actorControler.GetActor().RemoveMode();
                        actorControler2.m_Info.ClearAllBuff();
                        actorControler2.m_Info.InitByOtherInfo(actorControler.m_Info);
                        actorControler2.ClearFlag(AF.Death | AF.Disabled, 0);
                        actorControler2.ClearFlag(AF.RealDeath, 0);
                        actorControler2.ClearFlag(AF.Die, 0);
                        actorControler2.m_actor.RemoveCorpse();
                        actorControler2.m_TempleType = actorControler.m_TempleType;
                        actorControler2.GetActor().InitBianShenMode(mode, this.m_Index >= 6, 1f);
                        actorControler2.SetAnim("idle", false, false, 1f);
                        actorControler2.SummonOrReborn(true);
                        UIManager.Instance().m_Huds[actorControler2.m_Index].Refresh();
                        actorControler.SetActorState(ActorState.DEATH, true, false);
                    }
                }
                else
                {
                    if (actorControler.CheckFlag(AF.InZhaoHuan, 0))
                    {
                        actorControler.SetActorState(ActorState.UNSUMMON, true, true);
                    }
                    else
                    {
                        actorControler.SetActorState(ActorState.DIE, true, false);
                    }
                }
            }
            // Take-over: the attacker takes the target's info, template type and model, and the
            // target is sent to DEATH.
            if (actorControler.m_beZhanJu)
            {
                actorControler.SetActorState(ActorState.ZHANJU, true, true);
                actorControler.m_Info.RemoveAllBuff();
                actorControler.GetActor().ReSetMode();
                GameObject mode2 = actorControler.GetActor().m_Mode;
                actorControler.GetActor().RemoveMode();
                this.m_Info.ClearAllBuff();
                this.m_Info.InitByOtherInfo(actorControler.m_Info);
                this.m_TempleType = actorControler.m_TempleType;
                this.GetActor().InitBianShenMode(mode2, this.m_Index >= 6, 1f);
                this.SetAnim("idle", false, false, 1f);
                this.SummonOrReborn(true);
                UIManager.Instance().m_Huds[this.m_Index].Refresh();
                actorControler.SetActorState(ActorState.DEATH, true, false);
                actorControler.m_beZhanJu = false;
            }
        }
        // Clears the effect list after the last wave, since the wave index counts from 0.
        if (_wave == this.m_SkillContext.m_skillWave - 1)
        {
            this.m_SkillContext.m_effectList.Clear();
        }
        if (this.m_SkillContext.m_skill.GetSkillSpecialType() == SkillSpecialType.ChangeStae && !this.isAuto)
        {
            BattleUIData.Instance().SetFlag(BattleUIFlag.ShowLB, 0);
        }
      
        if (!Battle.s_isAutoToEnd)
        {
            Battle battle = BattleManager.Instance().GetCurBattle();
            if (battle == null || battle.transform.GetComponent<BattleEffectCamera>() == null || !battle.transform.GetComponent<BattleEffectCamera>().m_bEffect)
            {
                if (BattleManager.Instance().m_BattleType != BattleType.RECORD && BattleManager.Instance().m_BattleType != BattleType.GUIDE && (BattleManager.Instance().m_BattleType != BattleType.FAKE_TYPE_1 || (BattleManager.Instance().m_BattleType == BattleType.FAKE_TYPE_1 && Battle.s_BattleMoveCount >= 15)) || this.m_SkillContext.m_skill.GetSkillID() == 20114 || this.m_SkillContext.m_skill.GetSkillID() == 57 || this.m_SkillContext.m_skill.GetSkillID() == 12016)
                {
                    // For automatic attackers and the listed skill IDs, the last wave ends the
                    // skill controller at once and returns.
                    if (this.isAuto || this.m_SkillContext.m_skill.GetSkillID() == 20114 || this.m_SkillContext.m_skill.GetSkillID() == 57 || this.m_SkillContext.m_skill.GetSkillID() == 56 || this.m_SkillContext.m_skill.GetSkillID() == 12016)
                    {
                        if (_wave + 1 == this.m_SkillContext.m_skillWave)
                        {
                            if (this.m_SkillControler != null)
                            {
                                this.m_SkillControler.SetSkillOver();
                            }
                            return;
                        }
                    }
                    // A multi-wave NONE skill with one target that has died ends early.
                    if (this.m_SkillContext.m_skillWave > 1 && _wave < this.m_SkillContext.m_skillWave && this.m_SkillContext.m_skill.GetSkillSpecialType() == SkillSpecialType.NONE && size == 1 && !this.m_SkillContext.m_effectList[0].IsActorAlive(true) && this.m_SkillControler != null)
                    {
                        this.m_SkillControler.SetSkillOver();
                    }
                }
            }
        }
    }

    //单个目标造成的伤害
	public void Hurt(HPModifyType _MType, int hp, Vector3 pos,float _delay, ActorControler _Owner = null, TIPTYPE _tipType = TIPTYPE.HURT, bool isSoulLink = false, string sValue = "", bool ShowHurt = true)
    {
        if (hp == 0)
        {
            return;
        }
        // Machine-class units cannot be healed.
        if (hp < 0 && this.m_Info.GetMyClass() == UnitClass.Machine)
        {
            return;
        }
        if (!Battle.s_isAutoToEnd && pos == Vector3.zero)
        {
            pos = UIManager.Instance().m_Huds[this.m_Index].GetHudPos();
            pos.y += 40f;
        }
        // An absorb shield takes the whole hit even if the hit is larger than what is left of it.
        // A shield with 100 left hit for 150 goes to −50 and is removed, and no HP is lost.
        if (hp > 0 && _MType != HPModifyType.ChangeBlood)
        {
            Buffer curAbBuffer = this.m_Info.GetCurAbBuffer();
            if (curAbBuffer != null)
            {
                curAbBuffer.m_AbsorbHp -= (float)hp;
                if (curAbBuffer.m_AbsorbHp <= 0f)
                {

                    this.m_Info.RemoveBuff(curAbBuffer);
                }
                if (!Battle.s_isAutoToEnd)
                {
                    BattleMsgManager.Instance().AddTip(TIPTYPE.ABSORB, hp, string.Empty, pos, _delay, 0, 0, 1f, 0f);
                }
                return;
            }
        }
        if (!Battle.s_isAutoToEnd)
        {
            TIPTYPE tipType = _tipType;
            if (tipType == TIPTYPE.HURT && hp < 0)
            {
                tipType = TIPTYPE.HEALTH;
            }
            if (ActorControler.isWaveHurt && hp > 0)
            {
                tipType = TIPTYPE.HURTWAVE;
            }
            int num = 0;
            if (this.m_Index >= 6)
            {
                num = 2;
            }
            else
            {
                num = 1;
            }
            // The hit is split into equal tips 0.1 s apart; 1000 with s_ShowWave 3 shows three
            // tips of 333.
            if (ActorControler.s_ShowWave > 1 && (tipType == TIPTYPE.HURT || tipType == TIPTYPE.HURTWAVE))
            {
                int num2 = Mathf.Abs(hp / ActorControler.s_ShowWave);
                if (num2 == 0)
                {
                    num2 = 1;
                }
                for (int i = 0; i < ActorControler.s_ShowWave; i++)
                {
                    BattleMsgManager.Instance().AddTip(TIPTYPE.HURTWAVE, Mathf.Abs(hp / ActorControler.s_ShowWave), sValue, pos, (float)i * 0.1f, num, this.m_Index, 1f, ActorControler.s_HurtShake);
                }
            }
            else
            {
                BattleMsgManager.Instance().AddTip(tipType, Mathf.Abs(hp), sValue, pos, _delay, num, this.m_Index, 1f, ActorControler.s_HurtShake);
            }
        }
        // Boss-blood rule: damage to other-side units feeds the reward counters, capped so the
        // total does not pass max HP. With a record of 9500 of 10000, an 800 hit counts as 500.
        // attrCondValue and goodsCondValue must be non-zero for the divisions.
        if (hp > 0 && BattleManager.Instance().isBossBloodRule() && this.m_Index >= 6)
        {
            int num4 = hp;
            if (num4 + BattleManager.s_BattleRecord > this.m_Info.GetMaxHp())
            {
                num4 = this.m_Info.GetMaxHp() - BattleManager.s_BattleRecord;
            }
            BattleManager.s_BattleRecord2 += num4;
            BattleManager.s_BattleRecord += num4;
            BattleManager.s_BattleRecord3 += num4;
            int attrCondValue = BattleManager.s_Rule.attrCondValue;
            int num5 = 0;
            // Each full attrCondValue pays one reward, with the remainder carried over; 2300 with
            // 1000 pays 2 and keeps 300.
            num5 = BattleManager.s_BattleRecord2 / attrCondValue;
            BattleManager.s_BattleRecord2 -= attrCondValue * num5;
            Transform transform = this.GetActor().transform;
            if (!Battle.s_isAutoToEnd && this.GetActor().m_ModeFlag != null && this.GetActor().m_ModeFlag.m_DefensePoint != null)
            {
                GameObject defensePoint = this.GetActor().m_ModeFlag.m_DefensePoint;
                if (defensePoint == null)
                {
                    defensePoint = this.GetActor().gameObject;
                }
                transform = defensePoint.transform;
            }
            Vector3 hudPos = UIManager.Instance().m_Huds[this.m_Index].GetHudPos();
            if (num5 > 0 && BattleManager.s_Rule.attriItem != null)
            {
                int attriValue = BattleManager.s_Rule.attriItem.attriValue;
                int attriType = BattleManager.s_Rule.attriItem.attriType;
                Battle.s_BattleDiamond += attriValue * num5;
                if (!Battle.s_isAutoToEnd)
                {
                    if (attriType == 3)
                    {
                        BattleMsgManager.Instance().AddTip(TIPTYPE.WOOD, attriValue * num5, string.Empty, hudPos, 0f, 0, 0, 1f, 0f);
                    }
                    else
                    {
                        BattleMsgManager.Instance().AddTip(TIPTYPE.GOLD, attriValue * num5, string.Empty, hudPos, 0f, 0, 0, 1f, 0f);
                    }
                    if (attriType == 3)
                    {
                        GoldShow.AddGoldShow(transform, 2, (!this.isBoss) ? UnityEngine.Random.Range(2, 4) : UnityEngine.Random.Range(3, 5));
                    }
                    else
                    {
                        GoldShow.AddGoldShow(transform, 0, (!this.isBoss) ? UnityEngine.Random.Range(2, 4) : UnityEngine.Random.Range(3, 5));
                    }
                }
            }
            if (BattleManager.s_Rule.goodsList.Count > 0)
            {
                attrCondValue = BattleManager.s_Rule.goodsCondValue;
                num5 = BattleManager.s_BattleRecord3 / attrCondValue;
                BattleManager.s_BattleRecord3 -= attrCondValue * num5;
                if (num5 > 0)
                {
                    Battle.s_BattleBox += num5;
                    if (!Battle.s_isAutoToEnd)
                    {
                        BattleMsgManager.Instance().AddTip(TIPTYPE.BOX, num5, string.Empty, hudPos, 0f, 0, 0, 1f, 0f);
                        GoldShow.AddGoldShow(transform, 1, num5);
                    }
                    if (BattleUIData.s_BattleGoods.Count <= 0)
                    {
                        for (int k = 0; k < BattleManager.s_Rule.goodsList.Count; k++)
                        {
                            BattleUIData.s_BattleGoods.Add(new common.GoodsItem());
                            BattleUIData.s_BattleGoods[k].goodsId = BattleManager.s_Rule.goodsList[k].goodsId;
                            BattleUIData.s_BattleGoods[k].num = 0;
                        }
                    }
                    for (int k = 0; k < BattleManager.s_Rule.goodsList.Count; k++)
                    {
                        BattleUIData.s_BattleGoods[k].num += BattleManager.s_Rule.goodsList[k].num * num5;
                    }
                }
            }
        }
        this.ChangeHp(hp);
        if (hp <= 0)
        {
            // Healing fires AfterHelth passives unless isSelfHealth is set.
            if (hp < 0 && !ActorControler.isSelfHealth)
            {
                NList<SkillPassive> allPassiveS = this.m_Info.GetAllPassiveS();
                for (int i = 0; i < allPassiveS.size; i++)
                {
                    SkillPassive skillPassive = allPassiveS[i];
                    skillPassive.DoTrigger(PassiveSkillTrigger.AfterHelth, this, _Owner, 0);
                }
            }
            return;
        }

        // Any damage wakes the unit from SLEEP.
        this.m_Info.RemoveStateBuff(BuffState.SLEEP);
        if (this.m_Info.GetHp() <= 0)
        {
            // Soul-linked units survive lethal SoulLink damage at 1 HP and lose the link.
            if (isSoulLink && this.m_Info.HasSoulLink())
            {
                this.m_Info.SetCurHp(1);
                this.m_Info.RemoveBuff(BuffSpecialType.SOULLINK);
                if (!Battle.s_isAutoToEnd)
                {
                    this.SetActorState(ActorState.BEATTACK, true, true);
                    this.RefreshHudHp();
                }
                return;
            }
            // ForNotDieNow passives can keep the unit at 1 HP, but not against BUFFHURT damage.
            // Every other passive gets the Die trigger regardless.
            bool flag = false;
            NList<SkillPassive> allPassiveS2 = this.m_Info.GetAllPassiveS();
            for (int j = 0; j < allPassiveS2.size; j++)
            {
                SkillPassive skillPassive2 = allPassiveS2[j];
                PassiveSkillData passiveSkillData = (PassiveSkillData)skillPassive2.m_Data;
                if (passiveSkillData.m_pType == PassiveSkillType.ForNotDieNow)
                {
                    if (_tipType != TIPTYPE.BUFFHURT && skillPassive2.DoTrigger(PassiveSkillTrigger.Die, this, null, 0))
                    {
                        flag = true;
                    }
                }
                else
                {
                    skillPassive2.DoTrigger(PassiveSkillTrigger.Die, this, null, 0);
                }
            }
            if (flag)
            {
                this.m_Info.SetCurHp(1);
                if (!Battle.s_isAutoToEnd)
                {
                    this.SetActorState(ActorState.BEATTACK, true, true);
                    BattleMsgManager.Instance().AddTip(TIPTYPE.MianYi, 0, string.Empty, pos, 0.2f, 0, 0, 1f, 0f);
                    this.RefreshHudHp();
                }
                return;
            }
            // A summoned unit with ReBORN goes idle; otherwise the attacker's TargetDie passives
            // fire before UNSUMMON or DIE.
            if (this.CheckFlag(AF.InZhaoHuan, 0))
            {
                if (this.CheckActorBuffState(BuffState.ReBORN))
                {
                    this.SetActorState(ActorState.IDLE, true, true);
                }
                else
                {
                    if (_Owner != null)
                    {
                        _Owner.UpdatePassiveSkill(PassiveSkillTrigger.TargetDie, _Owner, this);
                    }
                    this.SetActorState(ActorState.UNSUMMON, true, false);
                }
            }
            else
            {
                if (_Owner != null)
                {
                    _Owner.UpdatePassiveSkill(PassiveSkillTrigger.TargetDie, _Owner, this);
                }
                this.SetActorState(ActorState.DIE, true, false);
            }
        }
        else
        {
            // A survivor reacts according to s_HurtState unless it is attacking, going back, hurt
            // by soul link or told not to show the hit. A reaction already in progress is not
            // restarted.
            if (!Battle.s_isAutoToEnd && !isSoulLink)
            {
                if (ShowHurt && this.m_curActorState != ActorState.ATTACK && this.m_curActorState != ActorState.BACK)
                {
                    if (ActorControler.s_HurtState == 0)
                    {
                        this.SetActorState(ActorState.BEATTACK, true, true);
                    }
                    else
                    {
                        if (ActorControler.s_HurtState == 1)
                        {
                            if (this.m_curActorState != ActorState.HURTUP && this.m_curActorState != ActorState.HURTDOWN)
                            {
                                this.SetActorState(ActorState.HURTUP, true, true);
                            }
                        }
                        else
                        {
                            if (ActorControler.s_HurtState == 2 && this.m_curActorState != ActorState.HURTBACK && this.m_curActorState != ActorState.HURTBACK2)
                            {
                                this.SetActorState(ActorState.HURTBACK, true, true);
                            }
                        }
                    }
                }
            }
        }
    }
    /// <summary>
    /// Pending requests made during the frame are applied here, after every Update.
    /// </summary>
    public void LateUpdate()
    {
        this.UpdateState();
    }
    public void Update()
    {
        float num = Time.deltaTime;
        if (this.m_AmState != null)
        {
            // Scaling by the absolute speed keeps m_curAmTime in clip seconds, so IsAnimEnd also
            // works at other speeds and in reverse.
            num = Time.deltaTime * Mathf.Abs(this.m_AmState.speed);
        }
        this.m_curAmTime += num;
        ActorState curActorState = this.m_curActorState;
        switch (curActorState)
        {
            case ActorState.IDLE:
                this.UpdateIdle();
                break;
            case ActorState.ATTACK:
                this.UpdateAttack1();
                break;
            case ActorState.BEATTACK:
                this.UpdateBeAttack();
                break;
            case ActorState.PREPARE:
                this.UpdatePrepare();
                break;
            case ActorState.MISS:
                this.UpdateMiss();
                break;
            case ActorState.DIE:
                this.UpdateDie();
                break;
            case ActorState.DEATH:
                this.UpdateDeath();
                break;
            case ActorState.NEXT:
                this.UpdateNext();
                break;
            case ActorState.TIAOXIN:
                this.UpdateTiaoXin();
                break;
            case ActorState.SUMMON:
                this.UpdateSummon1();
                break;
            case ActorState.UNSUMMON:
            case ActorState.UNSUMMON2:
                this.UpdateUnSummon();
                break;
            case ActorState.RELIVE:
            case ActorState.REBORN:
                if (this.IsAnimEnd())
                {
                    this.SetAnim("idle", false, false, 1f);
                }
                break;
            case ActorState.WAITFORINPUT:
                {
                    if (this.m_curAnimName == "beAttacked" && this.IsAnimEnd())
                    {
                        this.SetAnim("idle", true, false, 1f);
                    }
                    if (this.m_curAnimName == "random" && this.IsAnimEnd())
                    {
                        this.SetAnim("idle", true, false, 1f);
                    }
                    // In PVP2, when the manual turn timer runs out, the unit counts one automatic
                    // turn, closes the UI and chooses automatically.
                    if (!this.isAuto && !Battle.s_ForceAuto && BattleManager.Instance().m_BattleType == BattleType.PVP2 && PvpBattle.s_PvpFightTime <= 0f)
                    {
                        PvpBattle.s_PvpAutoTime++;
                        this.SetActorState(ActorState.IDLE, true, true);
                        BattleUIData.Instance().ShowSkill(false);
                        BattleManager.Instance().GetCurBattle().EndDrag(false);
                        UIManager.Instance().UnSelectAllHud(true);
                        this.SetWaitForInput(true, false);
                    }
                    break;
                }
            case ActorState.BACK:
                this.UpdateBack();
                break;
            case ActorState.BossShow:
                if (this.IsAnimEnd())
                {
                    this.SetActorState(ActorState.IDLE, true, false);
                }
                break;
            case ActorState.CHANGEPOS:
                this.m_ChangePosTime += Time.deltaTime;
                // After 0.5 s the unit goes idle if alive; at 0.25 s it is halfway.
                if (this.m_ChangePosTime >= 0.5f)
                {
                    if (this.IsActorAlive(true))
                    {
                        this.SetActorState(ActorState.IDLE, false, false);
                    }
                }
                else
                {
                    float t = this.m_ChangePosTime / 0.5f;
                    this.m_actor.transform.localPosition = Vector3.Lerp(this.m_BakPos, Vector3.zero, t);
                }
                break;
            case ActorState.CHANGEBACK:
                this.m_ChangePosTime += Time.deltaTime;
                // CHANGEBACK keeps the current attacker's marker on the model while it moves.
                if (this.m_ChangePosTime > 0.5f)
                {
                    this.m_actor.transform.localPosition = Vector3.zero;
                    if (BattleManager.Instance().GetCurBattle().m_curAttackActor == this)
                    {
                        BattleManager.Instance().RefreshAttackEffect(this.GetActor());
                    }
                }
                else
                {
                    float t2 = this.m_ChangePosTime / 0.5f;
                    this.m_actor.transform.localPosition = Vector3.Lerp(this.m_BakPos, Vector3.zero, t2);
                    if (BattleManager.Instance().GetCurBattle().m_curAttackActor == this)
                    {
                        BattleManager.Instance().RefreshAttackEffect(this.GetActor());
                    }
                }
                break;
            case ActorState.HURTBACK:
                this.UpdateHurtBack();
                break;
            case ActorState.HURTBACK2:
                this.UpdateHurtBack2();
                break;
            case ActorState.HURTUP:
                this.UpdateHurtUp();
                break;
            case ActorState.HURTDOWN:
                this.UpdateHurtDown();
                break;
            }
    }
    /// <summary>
    /// Returns false while any tied partner is still busy or any living unit on either side is
    /// attacking, summoning or in a hurt motion. When all partners are done it clears the tie.
    /// </summary>
    public bool CanBack()
    {
        if (this.m_HeJiState == 1)
        {
            for (int i = 0; i < this.m_HeJiList.size; i++)
            {
                if (this.m_HeJiList[i].m_HeJiState != 0)
                {
                    return false;
                }
            }
            this.m_HeJiState = 0;
            this.m_HeJiList.Clear();
        }
        ActorControler[] myTeam = BattleManager.Instance().GetCurBattle().GetMyTeam(this);
        ActorControler[] array = myTeam;
        for (int i = 0; i < array.Length; i++)
        {
            ActorControler actorControler = array[i];
            if (actorControler != this)
            {
                if (actorControler.IsActorAlive(true))
                {
                    if (actorControler.m_curActorState == ActorState.ATTACK || actorControler.m_curActorState == ActorState.SUMMON || actorControler.m_curActorState == ActorState.HURTUP || actorControler.m_curActorState == ActorState.HURTDOWN || actorControler.m_curActorState == ActorState.HURTBACK || actorControler.m_curActorState == ActorState.HURTBACK2)
                    {
                        return false;
                    }
                }
            }
        }
        myTeam = BattleManager.Instance().GetCurBattle().GetOtherTeam(this);
        ActorControler[] array2 = myTeam;
        for (int i = 0; i < array2.Length; i++)
        {
            ActorControler actorControler = array2[i];
            if (actorControler.IsActorAlive(true))
            {
                if (actorControler.m_curActorState == ActorState.ATTACK || actorControler.m_curActorState == ActorState.SUMMON || actorControler.m_curActorState == ActorState.HURTUP || actorControler.m_curActorState == ActorState.HURTDOWN || actorControler.m_curActorState == ActorState.HURTBACK || actorControler.m_curActorState == ActorState.HURTBACK2)
                {
                    return false;
                }
            }
        }
        return true;
    }
    /// <summary>
    /// Finishes a turn that BACK had to defer, once every unit has come to rest.
    /// </summary>
    public void UpdateBack()
    {
        if (this.isForceBack && this.CanBack())
        {
            this.isForceBack = false;
            if (BattleManager.Instance().m_BattleType == BattleType.PVP2)
            {
                PvpBattle.SendPvpMessage(PVP_MSG.ANIMOVER, 0);
            }
            BattleManager.Instance().GetCurBattle().SetBattleState(BattleState.COUNTSPEED, true, false);
        }
    }
    public void UpdateTiaoXin()
    {
        if (this.IsAnimEnd())
        {

            this.SetAnim("idle", false, false, 1f);
        }
    }
    public void UpdateNext()
    {
        this.m_actor.transform.localPosition = new Vector3(0f, 0f, this.m_curAmTime);
    }
    /// <summary>
    /// Replays idle each time it ends; the stum animation is left as it is.
    /// </summary>
    public void UpdateIdle()
    {
        if (this.IsAnimEnd())
        {
            if (this.m_curAnimName != "stum")
            {
                this.SetAnim("idle", false, false, 1f);
            }
        }
    }
    /// <summary>
    /// Push-back easing: the fraction is sin(90° × min(2t/T, 1)), so the full distance is reached
    /// at half of T. With T 0.2 and t 0.05 the fraction is sin 45° ≈ 0.71. The offset is then held
    /// until T ends and HURTBACK2 begins.
    /// </summary>
    public void UpdateHurtBack()
    {
        this.m_HurtBackTime += Time.deltaTime;
        if (this.m_HurtBackTime > this.m_MaxBackTime)
        {
            this.m_actor.transform.localPosition = this.m_HurtBackPos;
            this.SetActorState(ActorState.HURTBACK2, true, true);
            if (!this.CheckActorBuffState(BuffState.HIDEN) && !this.m_Info.HasBuff(11044) && !this.m_Info.HasBuff(20078) && !this.m_Info.HasBuff(59))
            {
                this.m_actor.m_ModeFlag.ResetShader();
            }
        }
        else
        {
            float num = this.m_HurtBackTime * 2f;
            num /= this.m_MaxBackTime;
            if (num > 1f)
            {
                num = 1f;
            }
            num = Mathf.Sin(0.017453292f * num * 90f);
            if (num > 1f)
            {
                num = 1f;
            }
            this.m_actor.transform.localPosition = Vector3.Lerp(Vector3.zero, this.m_HurtBackPos, num);
        }
    }
    public void UpdateHurtBack2()
    {
        this.m_HurtBackTime += Time.deltaTime;
        // Waits 0.2 s, then returns to the origin over m_MaxBackTime and goes idle.
        float num = this.m_HurtBackTime - 0.2f;
        if (num < 0f)
        {
            return;
        }
        if (num > this.m_MaxBackTime)
        {
            this.m_actor.transform.localPosition = Vector3.zero;
            this.SetActorState(ActorState.IDLE, true, true);
        }
        else
        {
            float t = num / this.m_MaxBackTime;
            this.m_actor.transform.localPosition = Vector3.Lerp(this.m_HurtBackPos, Vector3.zero, t);
        }
    }
    //HURTUP 受击击飞
    public void UpdateHurtUp()
    {
        this.m_HurtBackTime += Time.deltaTime;
        if (this.m_HurtBackTime > this.m_MaxBackTime)
        {
            this.m_actor.transform.localPosition = this.m_HurtBackPos;
            this.SetActorState(ActorState.HURTDOWN, true, true);
            if (!this.CheckActorBuffState(BuffState.HIDEN) && !this.m_Info.HasBuff(11044) && !this.m_Info.HasBuff(20078) && !this.m_Info.HasBuff(59))
            {
                this.m_actor.m_ModeFlag.ResetShader();
            }
        }
        else
        {
            float num = this.m_HurtBackTime / this.m_MaxBackTime;
            num = Mathf.Cos(0.017453292f * (1f - num) * 90f);
            if (num > 1f)
            {
                num = 1f;
            }
            this.m_actor.transform.localPosition = Vector3.Lerp(Vector3.zero, this.m_HurtBackPos, num);
            this.m_actor.SetFlyY(-this.m_actor.transform.localPosition.y + 0.002f);
        }
    }
    /// <summary>
    /// Falls from the height reached back to the ground over the same m_MaxBackTime kept from
    /// HURTUP, then lands and goes idle.
    /// </summary>
    public void UpdateHurtDown()
    {
        this.m_HurtBackTime += Time.deltaTime;
        if (this.m_HurtBackTime > this.m_MaxBackTime)
        {
            this.m_actor.transform.localPosition = Vector3.zero;
            this.m_actor.GoToGround();
            this.SetActorState(ActorState.IDLE, true, true);
        }
        else
        {
            float num = this.m_HurtBackTime / this.m_MaxBackTime;
            num = Mathf.Sin(0.017453292f * num * 90f);
            if (num > 1f)
            {
                num = 1f;
            }
            this.m_actor.transform.localPosition = Vector3.Lerp(this.m_HurtBackPos, Vector3.zero, num);
            this.m_actor.SetFlyY(-this.m_actor.transform.localPosition.y + 0.002f);
        }
    }
    public void UpdateBeAttack()
    {
        // The hit shader is removed after 0.25 s unless hidden or under the listed buffs.
        if (this.m_curAmTime >= 0.25f && !this.CheckActorBuffState(BuffState.HIDEN) && !this.m_Info.HasBuff(11044) && !this.m_Info.HasBuff(20078) && !this.m_Info.HasBuff(59))
        {
            this.m_actor.m_ModeFlag.ResetShader();
        }
        if (this.IsAnimEnd())
        {
            this.SetActorState(ActorState.IDLE, true, false);
        }
    }
    /// <summary>
    /// Helpers in these battle types stay in place during the listed battle states. Other units
    /// move from m_BackUpPos to the origin over m_MoveNeedTime and then go idle.
    /// </summary>
    public void UpdatePrepare()
    {
        if (BattleManager.Instance().GetCurBattle().m_curBattleState == BattleState.PREPARE || BattleManager.Instance().GetCurBattle().m_curBattleState == BattleState.WAITFORINPUT || BattleManager.Instance().GetCurBattle().m_curBattleState == BattleState.COUNTSPEED || BattleManager.Instance().GetCurBattle().m_curBattleState == BattleState.ATTACK || BattleManager.Instance().GetCurBattle().m_curBattleState == BattleState.PREATTACK || BattleManager.Instance().GetCurBattle().m_curBattleState == BattleState.DIALOG || BattleManager.Instance().GetCurBattle().m_curBattleState == BattleState.TIAOXIN)
        {
            if ((BattleManager.Instance().m_BattleType == BattleType.NORMAL || BattleManager.Instance().m_BattleType == BattleType.GUIDE || BattleManager.Instance().m_BattleType == BattleType.FAKE_TYPE_1) && BattleManager.Instance().m_CurHelperIndex.Contains(this.m_Index))
            {
                return;
            }
        }

        if (this.m_curAmTime < this.m_MoveNeedTime)
        {
            this.m_actor.transform.localPosition = Vector3.Lerp(this.m_BackUpPos, Vector3.zero, this.m_curAmTime / this.m_MoveNeedTime);
        }
        else
        {
            this.m_actor.transform.localPosition = Vector3.zero;
            this.SetActorState(ActorState.IDLE, false, false);
        }
    }
    /// <summary>
    /// SHEEP units trigger no passives. This overload passes itself as attacker; the next one
    /// passes both units given.
    /// </summary>
    public void UpdatePassiveSkill(PassiveSkillTrigger _Type)
    {
        if (this.m_Info.GetBuffByType(BuffSpecialType.SHEEP) != null)
        {
            return;
        }
        NList<SkillPassive> allPassiveS = this.m_Info.GetAllPassiveS();
        for (int i = 0; i < allPassiveS.size; i++)
        {
            SkillPassive skillPassive = allPassiveS[i];
            skillPassive.DoTrigger(_Type, this, null, 0);
        }
    }
    public void UpdatePassiveSkill(PassiveSkillTrigger _Type, ActorControler _attacker, ActorControler _defender)
    {
        if (this.m_Info.GetBuffByType(BuffSpecialType.SHEEP) != null)
        {
            return;
        }
        NList<SkillPassive> allPassiveS = this.m_Info.GetAllPassiveS();
        for (int i = 0; i < allPassiveS.size; i++)
        {
            SkillPassive skillPassive = allPassiveS[i];
            skillPassive.DoTrigger(_Type, _attacker, _defender, 0);
        }
    }
    public void UpdateMiss()
    {
        if (this.IsAnimEnd())
        {
            this.SetActorState(ActorState.IDLE, false, false);
        }
    }
    /// <summary>
    /// Shrinks with the death animation when the death effect asks for it, down to 0.1, then moves
    /// to DEATH and drops the ReBORN state.
    /// </summary>
    public void UpdateDie()
    {
        if (this.IsAnimEnd())
        {
            this.m_Info.RemoveAllBuffStateEx(BuffState.ReBORN);
            this.SetActorState(ActorState.DEATH, false, false);
        }
        else
        {
            if (this.m_dEffect != null && this.m_dEffect.Scale)
            {
                float num = 1f - this.m_curAmTime / this.m_AmTime;
                if (num < 0.1f)
                {
                    num = 0.1f;
                }
                this.m_actor.SetModeScale(num);
                this.m_actor.m_ModeFlag.ResetScale();
                this.m_actor.m_ModeFlag.SetScale(num, true, false);
            }
        }
    }
    /// <summary>
    /// Sinks the model 0.2 units per second for up to 1 s, then hides it and sets the Death flag.
    /// Animations of 0.2 s or shorter hide it at once.
    /// </summary>
    public void UpdateDeath()
    {
        if (!this.CheckFlag(AF.Death, 0))
        {
            if (this.m_curAmTime >= 1f || this.m_AmTime <= 0.2f)
            {
                this.SetFlag(AF.Death, 0);
                if (this.m_actor.m_Mode != null)
                {
                    this.m_actor.m_Mode.SetActive(false);
                    this.m_actor.m_Mode.transform.localPosition = Vector3.zero;
                }
            }
            else
            {
                if (this.m_actor.m_Mode != null)
                {
                    this.m_actor.m_Mode.transform.localPosition = new Vector3(0f, this.m_curAmTime * -0.2f, 0f);
                }
            }
        }
    }
    /// <summary>
    /// Time to fill the bar is (100 − bar) / speed; bar 40 at speed 20 gives 3. An extra round
    /// gives 0, and a speed of 0 or less gives MaxValue.
    /// </summary>
    public void GetMoveBarFullTime()
    {
        if (this.CheckActorBuffState(BuffState.EX_ROUND) || this.CheckActorBuffState(BuffState.EX_ROUND2))
        {
            m_barFullTime = 0f;
            return;
        }
        if (m_Info.GetCurSpeed() <= 0f)
        {
            this.m_barFullTime = float.MaxValue;
        }
        else
        {
            this.m_barFullTime = (100f - this.m_Info.GetMoveBar()) / this.m_Info.GetCurSpeed() * 1f;
        }
       

    }
    /// <summary>
    /// Advances the bar by speed × time; speed 20 for 0.5 s adds 10.
    /// </summary>
    public void ApplayMoveBarChange(float _Time)
    {
        this.m_Info.ChangeMoveBar(this.m_Info.GetCurSpeed() * _Time);
        Hud hud = UIManager.Instance().m_Huds[this.m_Index];
        if (hud!=null)
        {
            UIManager.Instance().m_Huds[this.m_Index].SetMoveBar(this.GetHudMoveBarValue());
        }
    }
    public void ChangeMoveBar(float _mb, Vector3 pos)
    {
        if (pos == Vector3.zero)
        {
            pos = UIManager.Instance().m_Huds[this.m_Index].GetHudPos();
            pos.y += 30f;
        }
        BattleMsgManager.Instance().AddTip(TIPTYPE.MOVEBAR, (int)_mb, string.Empty, pos, 0f, 0, 0, 1f, 0f);
        this.m_Info.ChangeMoveBar(_mb);
        Hud hud = UIManager.Instance().m_Huds[this.m_Index];
        if (hud != null)
        {
            UIManager.Instance().m_Huds[this.m_Index].SetMoveBar(this.GetHudMoveBarValue());
        }
    }
    public void ChangeHp(int _HP)
    {
        this.m_Info.ChangeHp(_HP);
        if (!Battle.s_isAutoToEnd)
        {
            this.RefreshHudHp();
        }
    }
    public void ShowMoveBarChange(float _mb, Vector3 pos)
    {
        if (pos == Vector3.zero)
        {
            pos = UIManager.Instance().m_Huds[this.m_Index].GetHudPos();
            pos.y += 30f;
        }
        BattleMsgManager.Instance().AddTip(TIPTYPE.MOVEBAR, (int)_mb, string.Empty, pos, 0f, 0, 0, 1f, 0f);
    }
    public void RefreshHudHp()
    {
        Hud hud = UIManager.Instance().m_Huds[this.m_Index];
        if ((UnityEngine.Object)hud != null)
        {
            UIManager.Instance().m_Huds[this.m_Index].SetHp(this.GetHudHpValue());
        }
    }
    public void Refresh()
    {
        Hud hud = UIManager.Instance().m_Huds[this.m_Index];
        if ((UnityEngine.Object)hud != null)
        {
            UIManager.Instance().m_Huds[this.m_Index].SetMoveBar(this.GetHudMoveBarValue());
        }
    }
    public void RefreshSkillCD(float _Time)
    {
        this.m_Info.RefreshSkillCD(_Time);
    }
    /// <summary>
    /// Distance is the attacker's row within its side plus the target's row within its side plus 2,
    /// minus 1 for each back-row unit whose side has no blocking unit in front. Front slot 1
    /// against front slot 8 gives 0 + 0 + 2 = 2, so the result is true only when dis is at least 2.
    /// </summary>
    public bool CanBeAttack(ActorControler _Actor, int dis = 1)
    {
        if (!_Actor.IsActorAlive(true))
        {
            return false;
        }
        int index = this.m_Index;
        int index2 = _Actor.m_Index;
        int num = index % 6 / 3 + index2 % 6 / 3 + 2;
        if (index % 6 >= 3)
        {
            bool flag = false;
            for (int i = 0; i < 3; i++)
            {
                int index3 = i;
                if (index >= 6)
                {
                    index3 += 6;
                }
                if (BattleManager.Instance().GetCurBattle().GetActorByIndex(index3).IsActorCanBlock())
                {
                    flag = true;
                    break;
                }
            }
            if (!flag)
            {
                num--;
            }
        }
        if (index2 % 6 >= 3)
        {
            bool flag2 = false;
            for (int j = 0; j < 3; j++)
            {
                int index4 = j;
                if (index2 >= 6)
                {
                    index4 += 6;
                }
                if (BattleManager.Instance().GetCurBattle().GetActorByIndex(index4).IsActorCanBlock())
                {
                    flag2 = true;
                    break;
                }
            }
            if (!flag2)
            {
                num--;
            }
        }
        return num <= dis;
    }
    public bool IsActorCanBlock()
    {
        // A blocker must be present and active, not summoning away, swallowed or waiting for
        // ReBORN, and must not carry buff 12012 or 42012.
        return !this.CheckFlag(AF.Disabled, 0) && !this.CheckFlag(AF.Death, 0) && !this.CheckFlag(AF.Die, 0) && !(this.m_actor == null) && this.m_curActorState != ActorState.UNSUMMON && this.m_curActorState != ActorState.UNSUMMON2 && !this.CheckActorBuffState(BuffState.BeiTunSHI) && !this.CheckActorBuffState(BuffState.ReBORN) && this.m_Info.GetBuffByID(12012) == null && this.m_Info.GetBuffByID(42012) == null;
    }
    /// <summary>
    /// Units in any binding or stun-like state do not gain move bar.
    /// </summary>
    public bool isActorCanCountSpeed()
    {
        return !this.CheckFlag(AF.Disabled, 0) && !this.CheckFlag(AF.Death, 0) && !this.CheckFlag(AF.Die, 0) && !(this.m_actor == null) && !this.CheckActorBuffState(BuffState.SLEEP) && !this.CheckActorBuffState(BuffState.BeiTunSHI) && !this.CheckActorBuffState(BuffState.FLY) && !this.CheckActorBuffState(BuffState.STUM) && !this.CheckActorBuffState(BuffState.BEIZHANJU) && !this.CheckActorBuffState(BuffState.JiaSuoing) && !this.CheckActorBuffState(BuffState.ShiFangYunWu) && !this.CheckActorBuffState(BuffState.BeiJiaSuo) && !this.CheckActorBuffState(BuffState.YunWu) && !this.CheckActorBuffState(BuffState.WuDu) && !this.CheckActorBuffState(BuffState.CanNotAttack) && !this.CheckActorBuffState(BuffState.ReBORN) && this.m_curActorState != ActorState.UNSUMMON && this.m_curActorState != ActorState.UNSUMMON2;
    }
    public bool isActorCanApplyCountSpeed()
    {
        return !this.CheckFlag(AF.Disabled, 0) && !this.CheckFlag(AF.Death, 0) && !this.CheckFlag(AF.Die, 0) && !(this.m_actor == null) && this.m_curActorState != ActorState.UNSUMMON && this.m_curActorState != ActorState.UNSUMMON2 && !this.CheckActorBuffState(BuffState.STUM) && !this.CheckActorBuffState(BuffState.ReBORN);
    }
    public bool isActorCanAttack()
    {
        return !this.CheckFlag(AF.Disabled, 0) && !this.CheckFlag(AF.Death, 0) && !this.CheckFlag(AF.Die, 0) && !(this.m_actor == null) && this.m_curActorState != ActorState.UNSUMMON && this.m_curActorState != ActorState.UNSUMMON2 && !this.CheckActorBuffState(BuffState.BeiTunSHI) && !this.CheckActorBuffState(BuffState.ZHANJU) && !this.CheckActorBuffState(BuffState.SLEEP) && !this.CheckActorBuffState(BuffState.STUM) && !this.CheckActorBuffState(BuffState.FLY) && !this.CheckActorBuffState(BuffState.BeiJiaSuo) && !this.CheckActorBuffState(BuffState.JiaSuoing) && !this.CheckActorBuffState(BuffState.ShiFangYunWu) && !this.CheckActorBuffState(BuffState.YunWu) && this.m_Info.GetBuffByType(BuffSpecialType.SHEEP) == null && !this.CheckActorBuffState(BuffState.ReBORN);
    }
    public bool IsActorCanShowHud()
    {
        return !this.CheckFlag(AF.Disabled, 0) && !this.CheckFlag(AF.Death, 0) && !this.CheckFlag(AF.Die, 0) && !this.CheckFlag(AF.Disabled, 0) && !(this.m_actor == null) && this.m_curActorState != ActorState.UNSUMMON && this.m_curActorState != ActorState.UNSUMMON2 && !this.CheckActorBuffState(BuffState.BeiTunSHI) && !this.CheckActorBuffState(BuffState.ReBORN);
    }
    /// <summary>
    /// checkTunSHi false counts swallowed units as alive, for code that must still reach them.
    /// </summary>
    public bool IsActorAlive(bool checkTunSHi = true)
    {
        return !this.CheckFlag(AF.Disabled, 0) && !this.CheckFlag(AF.Death, 0) && !this.CheckFlag(AF.Die, 0) && !(this.m_actor == null) && this.m_curActorState != ActorState.UNSUMMON && this.m_curActorState != ActorState.UNSUMMON2 && (!this.CheckActorBuffState(BuffState.BeiTunSHI) || !checkTunSHi) && !this.CheckActorBuffState(BuffState.ReBORN);
    }
    public bool IsActorCanTrigger()
    {
        return !this.CheckFlag(AF.Disabled, 0) && !this.CheckFlag(AF.Death, 0) && !this.CheckFlag(AF.Die, 0) && !(this.m_actor == null) && this.m_curActorState != ActorState.UNSUMMON && this.m_curActorState != ActorState.UNSUMMON2 && !this.CheckActorBuffState(BuffState.BeiTunSHI) && this.m_Info.GetBuffByType(BuffSpecialType.SHEEP) == null && !this.CheckActorBuffState(BuffState.ReBORN);
    }
    public bool IsActorActive()
    {
        return !this.CheckFlag(AF.Disabled, 0) && !(this.m_actor == null);
    }
    /// <summary>
    /// Same side when both slots are below 6 or both are 6 and up.
    /// </summary>
    public bool IsActorSameNation(ActorControler _a)
    {
        return (this.m_Index >= 6 && _a.m_Index >= 6) || (this.m_Index < 6 && _a.m_Index < 6);
    }
    public bool isAcotrCanNotChangePos()
    {
        // Listed resource IDs and units held by FIX or NET cannot change position.
        return this.m_Info.m_ResID == "799" || this.m_Info.m_ResID == "798" || this.m_Info.m_ResID == "797" || this.m_Info.m_ResID == "607" || this.m_Info.m_ResID == "608" || this.m_Info.m_ResID == "215" || this.CheckActorBuffState(BuffState.FIX) || this.CheckActorBuffState(BuffState.NET);
    }
    /// <summary>
    /// Clears the slot: all flags are reset, Disabled is set, and the queued changes, summon data
    /// and position requests are released.
    /// </summary>
    public void DisAble()
    {
        this._Info.m_CaseID = 0;
        this.SetActorStateNone();
        this.ClearAllFlag(0);
        this.SetFlag(AF.Disabled, 0);
        this.ClearAllModify();
        this.ReleaseSummonEffect();
        this.m_SkillContext = null;
        this.ClearChange();
        this.m_Reborn = null;
    }
    /// <summary>
    /// Returns the summon data to the shared free list once and clears the field.
    /// </summary>
    public void ReleaseSummonEffect()
    {
        if (this.m_Summon != null)
        {
            SkillContext.s_freeSummonEffect.Add(this.m_Summon);
            this.m_Summon = null;
        }
    }
    /// <summary>
    /// Uses a different flag from SetDisappear, so the two hiding mechanisms do not undo each
    /// other.
    /// </summary>
    public void SetRealDisAppear()
    {
        this.SetFlag(AF.DisAppear2, 0);
        if (this.m_actor != null)
        {
            this.m_actor.gameObject.SetActive(false);
        }
    }
    public void ClearRealDisAppear()
    {
        this.ClearFlag(AF.DisAppear2, 0);
        if (this.m_actor != null)
        {
            this.m_actor.gameObject.SetActive(true);
        }
    }
    public void SetDisappear(bool disAppear)
    {
        // Shows the model again only if this mechanism hid it.
        if (disAppear)
        {
            this.SetFlag(AF.DisAppear, 0);
            if (this.m_actor != null)
            {
                this.m_actor.gameObject.SetActive(false);
            }
            return;
        }
        if (this.CheckFlag(AF.DisAppear, 0))
        {
            this.ClearFlag(AF.DisAppear, 0);
            if (this.m_actor != null)
            {
                this.m_actor.gameObject.SetActive(true);
            }
        }
    }
    public void Release()
    {
        this.m_ZhaoHanIndex = -1;
    }
    /// <summary>
    /// Resets the unit for a new battle from level-select data: flags, buffs, state, summon data
    /// and queued changes, as a hero template.
    /// </summary>
    public void InitByLData(LevelSelectData _lData, int _Index, BattleType dataType = BattleType.NORMAL, bool NeedCountFight = false)
    {
        this.isBoss = false;
        this.m_ZhaoHuanTime = 0f;
        this._Info.ClearAllBuff();
        this.ClearAllFlag(0);
        this.SetFlag(AF.Fight, 0);
        this._Info.InitByLevelSelectData(_lData, _Index, dataType, NeedCountFight);
        this.ReleaseSummonEffect();
        this.m_TempleType = ActorTempleType.HERO;
        this.m_BossType = 0;
        this.SetActorStateNone();
        this.m_ExCastMana = 0f;
        this.m_NextManaState = 0;
        this.m_curActorState = ActorState.NONE;
        this.m_lastActorState = ActorState.NONE;
        this.m_StateToSet = ActorState.NONE;
        this.m_ZhaoHuanCanMove = true;
        this.m_SkillContext = null;
        this.m_Reborn = null;
        this.ClearChange();
        this.ClearAllModify();
        this.m_NpcID = 0;
        this.m_bSpecialNpc = false;
    }
    public void Init(ActorData _Data, int _index, int level, int Qulity, int nStar)
    {
        this.m_ZhaoHuanTime = 0f;
        this.ClearAllFlag(0);
        this._Info.ClearAllBuff();
        this.SetFlag(AF.Fight, 0);
        // Star, exp type, level and quality are set before InitByHeroData reads the hero data.
        this._Info.SetStar(nStar);
        this._Info.SetExpType(_Data.m_ExpType);
        this._Info.SetLevel(level);
        this._Info.SetQulity(Qulity);
        this._Info.InitByHeroData(_Data, _index);
        this.ReleaseSummonEffect();
        this.m_TempleType = ActorTempleType.HERO;
        this.m_BossType = 0;
        this.isBoss = false;
        this.m_ExCastMana = 0f;
        this.m_NextManaState = 0;
        this.m_curActorState = ActorState.NONE;
        this.m_lastActorState = ActorState.NONE;
        this.m_StateToSet = ActorState.NONE;
        this.m_ZhaoHuanCanMove = true;
        this.m_SkillContext = null;
        this.m_Reborn = null;
        this.ClearChange();
        this.ClearAllModify();
        this.m_NpcID = 0;
        this.m_bSpecialNpc = false;
    }
    /// <summary>
    /// Resets the unit as an NPC. Boss type 1 registers the unit as the HUD boss, boss data
    /// registers it as the level boss, and IDs 31-33 mark it special.
    /// </summary>
    public void Init(NpcData _Data, int _Index, BattleType _type = BattleType.NORMAL)
    {
        this.m_ZhaoHuanTime = 0f;
        this.ClearAllFlag(0);
        this._Info.ClearAllBuff();
        this.SetFlag(AF.Fight, 0);
        this._Info.InitByNpcData(_Data, _Index, _type);
        this.m_TempleType = ActorTempleType.NPC;
        this.ReleaseSummonEffect();
        this.m_BossType = _Data.m_BossType;
        this.isBoss = false;
        if (this.m_BossType == 1)//boss
        {
            BattleUIData.Instance().m_Boss = this;
        }
        NpcBossData npcBossData = NpcDataManager.Instance().GetNpcBossData(_Data.m_ID);
        if (npcBossData != null)
        {
            BattleUIData.Instance().m_LBoss = this;
            BattleUIData.Instance().m_LBossData = npcBossData;
            BattleUIData.Instance().m_LBossName = _Data.m_Name;
        }
        this.m_ExCastMana = 0f;
        this.m_NextManaState = 0;
        this.m_curActorState = ActorState.NONE;
        this.m_lastActorState = ActorState.NONE;
        this.m_StateToSet = ActorState.NONE;
        this.m_ZhaoHuanCanMove = true;
        this.m_SkillContext = null;
        this.m_Reborn = null;
        this.ClearChange();
        this.ClearAllModify();
        this.m_NpcID = _Data.m_ID;
        this.m_bSpecialNpc = false;
        if (m_NpcID == 31 || m_NpcID == 32 || m_NpcID == 33)//夫妻
        {
            this.m_bSpecialNpc = true;
        }
    }
    /// <summary>
    /// Resets the summon info for a hero template and clears state fields, but leaves the queued
    /// changes.
    /// </summary>
    public void InitSummonData(ActorData _Data, int _index, int level, int Qulity, int nStar)
    {
        this._OtherInfo.ClearAllBuff();
        this._OtherInfo.SetStar(nStar);
        this._Info.SetExpType(_Data.m_ExpType);
        this._OtherInfo.SetLevel(level);
        this._OtherInfo.SetQulity(Qulity);
        this._OtherInfo.InitByHeroData(_Data, _index);
        this.m_TempleType = ActorTempleType.HERO;
        this.isBoss = false;
        this.m_ExCastMana = 0f;
        this.m_NextManaState = 0;
        this.m_curActorState = ActorState.NONE;
        this.m_lastActorState = ActorState.NONE;
        this.m_StateToSet = ActorState.NONE;
        this.m_SkillContext = null;
        this.m_Reborn = null;
        this.ClearChange();
        this.m_NpcID = 0;
        this.m_bSpecialNpc = false;
    }
    /// <summary>
    /// NPC version of the summon reset, using the current battle type.
    /// </summary>
    public void InitSummonData(NpcData _Data, int _Index)
    {
        this._OtherInfo.ClearAllBuff();
        this._OtherInfo.InitByNpcData(_Data, _Index, BattleManager.Instance().m_BattleType);
        this.m_TempleType = ActorTempleType.NPC;
        this.m_BossType = _Data.m_BossType;
        this.isBoss = false;
        this.m_ExCastMana = 0f;
        this.m_NextManaState = 0;
        this.m_curActorState = ActorState.NONE;
        this.m_lastActorState = ActorState.NONE;
        this.m_StateToSet = ActorState.NONE;
        this.m_SkillContext = null;
        this.m_Reborn = null;
        this.ClearChange();
        this.m_NpcID = _Data.m_ID;
        this.m_bSpecialNpc = false;
    }
    public Hud GetMyHud()
    {
        return UIManager.Instance().m_Huds[this.m_Index];
    }
    /// <summary>
    /// Picks a default target for a few skill IDs: the first matching unit in slot order 0-5 that
    /// fits the skill's first area. Skill 13115 falls back to an ally for which IsInDisDeBuffState
    /// is true in the second area, and then sets nArea to 1. Returns null when nothing matches.
    /// </summary>
    public ActorControler GetActiveSkillDefender(ActiveSkill _skill, out int nArea)
    {
        nArea = 0;
        ActorControler result = null;
        if (_skill.GetSkillID() == 11112)
        {
            ActorControler[] myTeam = BattleManager.Instance().GetCurBattle().GetMyTeam(this);
            for (int i = 0; i < 6; i++)
            {
                ActorControler actorControler = myTeam[i];
                if (actorControler.IsActorAlive(true))
                {
                    if (SkillContext.isActorSuit(_skill.GetSkillAreas()[0].m_Area, actorControler, false, _skill.m_exSkillTargetType))
                    {
                        if (actorControler.m_Info.GetHp() < actorControler.m_Info.GetMaxHp())
                        {
                            result = actorControler;
                            break;
                        }
                    }
                }
            }
        }
        else
        {
            if (_skill.GetSkillID() == 11114)
            {
                ActorControler[] myTeam2 = BattleManager.Instance().GetCurBattle().GetMyTeam(this);
                for (int j = 0; j < 6; j++)
                {
                    ActorControler actorControler2 = myTeam2[j];
                    if (actorControler2.IsActorAlive(true))
                    {
                        if (SkillContext.isActorSuit(_skill.GetSkillAreas()[0].m_Area, actorControler2, false, _skill.m_exSkillTargetType))
                        {
                            if (!actorControler2.m_Info.HasBuff(11114))
                            {

                                result = actorControler2;
                                break;
                            }
                        }
                    }
                }
            }
            else
            {
                if (_skill.GetSkillID() == 11124)
                {
                    ActorControler[] otherTeam = BattleManager.Instance().GetCurBattle().GetOtherTeam(this);
                    for (int k = 0; k < 6; k++)
                    {
                        ActorControler actorControler3 = otherTeam[k];
                        if (actorControler3.IsActorAlive(true))
                        {
                            if (SkillContext.isActorSuit(_skill.GetSkillAreas()[0].m_Area, actorControler3, false, _skill.m_exSkillTargetType))
                            {
                                if (!actorControler3.m_Info.HasBuff(11124))
                                {
                                    result = actorControler3;
                                    break;
                                }
                            }
                        }
                    }
                }
                else
                {
                    if (_skill.GetSkillID() == 13115)
                    {
                        ActorControler[] otherTeam2 = BattleManager.Instance().GetCurBattle().GetOtherTeam(this);
                        for (int l = 0; l < 6; l++)
                        {
                            ActorControler actorControler4 = otherTeam2[l];
                            if (actorControler4.IsActorAlive(true))
                            {
                                if (SkillContext.isActorSuit(_skill.GetSkillAreas()[0].m_Area, actorControler4, false, _skill.m_exSkillTargetType))
                                {
                                    if (actorControler4.CheckFlag(AF.InZhaoHuan, 0) || actorControler4.m_Info.IsInDisBuffState())
                                    {
                                        result = actorControler4;
                                        break;
                                    }
                                }
                            }
                        }
                        if (result == null)
                        {
                            ActorControler[] myTeam3 = BattleManager.Instance().GetCurBattle().GetMyTeam(this);
                            for (int m = 0; m < 6; m++)
                            {
                                ActorControler actorControler5 = myTeam3[m];
                                if (actorControler5.IsActorAlive(true))
                                {
                                    if (SkillContext.isActorSuit(_skill.GetSkillAreas()[1].m_Area, actorControler5, false, _skill.m_exSkillTargetType))
                                    {
                                        if (actorControler5.m_Info.IsInDisDeBuffState())
                                        {
                                            nArea = 1;
                                            result = actorControler5;
                                            break;
                                        }
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        if (_skill.GetSkillID() == 13162)
                        {
                            // Skill 13162 targets the caster only while it lacks that buff.
                            if (!this.m_Info.HasBuff(13162))
                            {
                                result = this;
                            }
                        }
                        else
                        {
                            if (_skill.GetSkillID() == 13156)
                            {
                                ActorControler[] otherTeam3 = BattleManager.Instance().GetCurBattle().GetOtherTeam(this);
                                for (int n = 0; n < 6; n++)
                                {
                                    ActorControler actorControler6 = otherTeam3[n];
                                    if (actorControler6.IsActorAlive(true))
                                    {
                                        if (SkillContext.isActorSuit(_skill.GetSkillAreas()[0].m_Area, actorControler6, false, _skill.m_exSkillTargetType))
                                        {
                                            if (!actorControler6.m_Info.HasBuff(13156))
                                            {
                                                result = actorControler6;
                                                break;
                                            }
                                        }
                                    }
                                }
                            }
                            else
                            {
                                if (_skill.GetSkillID() == 12135)
                                {
                                    ActorControler[] myTeam4 = BattleManager.Instance().GetCurBattle().GetMyTeam(this);
                                    for (int num = 0; num < 6; num++)
                                    {
                                        ActorControler actorControler7 = myTeam4[num];
                                        if (actorControler7.IsActorAlive(true))
                                        {
                                            if (SkillContext.isActorSuit(_skill.GetSkillAreas()[0].m_Area, actorControler7, false, _skill.m_exSkillTargetType))
                                            {
                                                if (!actorControler7.m_Info.HasBuff(12135))
                                                {
                                                    result = actorControler7;
                                                    break;
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }
        return result;
    }
    /// <summary>
    /// Immune by the unit's own stats or by the PHYRIT state; the magic check below works the same
    /// way.
    /// </summary>
    public bool IsPhyRit()
    {
        return this.m_Info.GetPhysicalImmunity() || this.CheckActorBuffState(BuffState.PHYRIT);
    }
    public bool IsMagicRit()
    {
        return this.m_Info.GetMaigicImmunity() || this.CheckActorBuffState(BuffState.MAGICRIT);
    }
}
