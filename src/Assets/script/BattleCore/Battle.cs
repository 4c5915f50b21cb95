/*
 * Runs one stage of a turn-based fight on a 12-slot grid. Slots 0-5 are the player side, held in
 * the static s_ActorControlers array, and slots 6-11 are the opposing side, held in
 * m_OtherActorControlers; GetActorByIndex maps a slot number to the right controller. Init builds
 * the grids, enemy models and camera data for the given BattleType. Update runs timed state
 * transitions each frame, and LateUpdate applies the state most recently queued by SetBattleState
 * through UpdateState and RealSetBattleState. Entering COUNTSPEED uses GetFightQueue and
 * CountSpeed to pick the next attacker from move-bar fill times. The selection methods drive HUD
 * and grid highlighting, and NotifySkillUsed resolves a chosen skill.
 */
using System;
using UnityEngine;
using System.Collections.Generic;
using Vectrosity;

/// <summary>
/// Static members hold state shared by every Battle instance and read by other classes: the
/// player-side controllers, the current selection, the turn queue and the auto flags. Instance
/// members belong to one stage, which other code reaches through
/// BattleManager.Instance().GetCurBattle().
/// </summary>
public class Battle : MonoBehaviour
{
    /// <summary>
    /// Result codes. The same values, 1 for a loss and 2 for a win, are what s_FinalResult holds
    /// and what the FAIL and WIN entry actions pass to the result messages.
    /// </summary>
    public const int FAIL = 1;

    public const int WIN = 2;

    public const int PINGJU = 3;

    /// <summary>
    /// Number of slots per side. The grid has twice this many slots. Many loops in this class use
    /// the literals 6 and 12 for the same sizes, so they must stay in step with this value.
    /// </summary>
    public const int MAX_ACTORS = 6;

    /// <summary>
    /// Starting value of s_BattleRoundTime for the PvE types listed in GetBattleTime. Each turn the
    /// COUNTSPEED entry subtracts m_MoveBarTime * 10 from it.
    /// </summary>
    public const float MAX_ROUND_TIME = 90f;

    /// <summary>
    /// Starting round time for every type not listed in GetBattleTime, including PVP, PVP2 and TBC.
    /// RECORD replaces it with the recorded time.
    /// </summary>
    public const float MAX_PVP_ROUND_TIME = 120f;

    /// <summary>
    /// Size of m_Cameras. Init fills slot i from the child named "_Camera" + (i + 1), so the
    /// children are "_Camera1" to "_Camera6".
    /// </summary>
    public const int CAMERA_DATA_COUNT = 6;

    /// <summary>
    /// Indexes into m_Cameras for SetBattleCamera. AUTO is used when s_IsAuto is set and SELECT
    /// otherwise, in the PREPARE, PREPARE2 and BOSS_END entries.
    /// </summary>
    public const int CAMERA_INDEX_AUTO = 0;

    public const int CAMERA_INDEX_SELECT = 1;

    public const int CAMERA_INDEX_INSCENE = 2;

    public const int CAMERA_INDEX_BOSSSTART = 3;

    public const int CAMERA_INDEX_BOSSEND = 4;

    /// <summary>
    /// SetBattleCamera falls back to CAMERA_INDEX_SELECT when this slot was never filled because
    /// the scene had no "_Camera6" child.
    /// </summary>
    public const int CAMERA_INDEX_SELECT2 = 5;

    /// <summary>
    /// Seconds the NEXT state waits in Update before it moves to WAIT and starts the next stage.
    /// NEXT2 skips this wait.
    /// </summary>
    public const float BATTLE_NEXT_TIME = 1f;

    /// <summary>
    /// Player-side controllers for slots 0-5. The array is static, so it is shared across stages;
    /// this class reads it but never allocates its elements, so they must be filled before Init or
    /// Update run.
    /// </summary>
    public static ActorControler[] s_ActorControlers = new ActorControler[MAX_ACTORS];

    public static Actor[] s_Actors = new Actor[MAX_ACTORS];

    /// <summary>
    /// Value of s_BattleRoundTime just before the COUNTSPEED entry subtracts the current turn's
    /// time from it.
    /// </summary>
    public static float s_LastRondTime = 0;

    /// <summary>
    /// Remaining fight time. InitBattleTime resets it and each COUNTSPEED turn reduces it. Reaching
    /// zero ends the fight: FAIL for most types, a forced player loss shown as WIN for TBC. The
    /// NEXT and WIN heals also use it, through GetHpRe(s_BattleRoundTime * 0.1f).
    /// </summary>
    public static float s_BattleRoundTime = 0;

    /// <summary>
    /// Reward counters. InitBattleRound zeroes them and InitBattleTime leaves them alone.
    /// </summary>
    public static int s_BattleDiamond = 0;

    public static int s_BattleMoney = 0;

    public static int s_BattleExp = 0;

    public static int s_BattleBox = 0;

    /// <summary>
    /// Count of turns started. The COUNTSPEED entry adds one whenever it is entered from a
    /// different state, so a forced COUNTSPEED re-entry does not count. The dialog, guide and
    /// FAKE_TYPE_1 rules in SetBattleState key off values such as 1, 2, 3, 7, 8, 11, 12, 16 and 17.
    /// InitBattleTime resets it to 0.
    /// </summary>
    public static int s_BattleMoveCount = 0;

    /// <summary>
    /// Living members per side. CheckWinOrLose ends the stage when either count is zero or below;
    /// this class only reads them.
    /// </summary>
    public static int s_MyMemberCount = 0;

    public static int s_OtherMemberCount = 0;

    public static float m_curAllFightScore = 0;

    /// <summary>
    /// Zero-based stage index of this Battle. Init forms model-load tags as (m_battleIndex + 1) *
    /// 100 + slot, and NotifyZhaoHuanMode and NotifyBianShenMode decode the same encoding to ignore
    /// callbacks for other stages.
    /// </summary>
    public int m_battleIndex = 0;

    public GameObject m_Scene;

    /// <summary>
    /// Opponent controllers for slots 6-11. Init creates them once with m_Index and m_BaseIndex set
    /// to 6-11 and reuses them when Init runs again.
    /// </summary>
    public ActorControler[] m_OtherActorControlers;

    public CinemaManager m_Cinema;

    /// <summary>
    /// State that triggers the cinema. InitCenema decodes it from the take object's name, and
    /// SetBattleState replaces this state with CINEMA while m_Cinema exists.
    /// </summary>
    public BattleState m_CinemaState;

    /// <summary>
    /// State to go to once the CINEMA or FIRST_GUIDE_VIDEO interlude finishes. SetBattleState
    /// stores the state it intercepted here.
    /// </summary>
    public BattleState m_CinemaPreState;

    /// <summary>
    /// Time spent in DIALOG or FIRST. The entries of those states reset it, and FIRST uses it to
    /// move on after 3 seconds.
    /// </summary>
    public float m_DialogTime;

    /// <summary>
    /// Makes the DIALOG branch of Update open a dialog only once per entry. The DIALOG entry resets
    /// it.
    /// </summary>
    public bool m_Dialogshow;

    public static string s_BattleKey;

    public int m_battleCount = 3; //一个战斗的回合个数

    /// <summary>
    /// One Grid per slot, indexed by slot number 0-11. Init adds the components to the scene's
    /// "Grid0" to "Grid11" children the first time it runs.
    /// </summary>
    public Grid[] Grids = new Grid[12];

    public CameraData[] m_Cameras = new CameraData[CAMERA_DATA_COUNT];

    /// <summary>
    /// Ground points midway between grids 1 and 4 (player side) and grids 7 and 10 (opponent side),
    /// at height 0.1. RrefreshSelectAll places the Hud.ShowZhaoHuan2 marker at the center of the
    /// selected side.
    /// </summary>
    public Vector3 m_OurCenter;

    public Vector3 m_OtherCenter;

    /// <summary>
    /// When true, NotifySkillUsed computes hurt right away, sends the attacker straight to BACK and
    /// skips the grid, skill and effect UI. The NEXT, NEXT2, WIN and FAIL requests clear it.
    /// </summary>
    public static bool s_isAutoToEnd = false;

    public static bool s_isSetSkipFight = false;

    /// <summary>
    /// Arrow drawer, created on first use by ShowArrow(attacker, defender) and shown or hidden by
    /// the arrow methods.
    /// </summary>
    public static BattleArrows s_BattleArrows;

    /// <summary>
    /// Currently and previously highlighted slots, 0-11, or -1 for none. Every selection helper
    /// copies the current value into s_lastSelectIndex before changing it, so the refresh code can
    /// undo the old highlight.
    /// </summary>
    public static int s_curSelectIndex;

    public static int s_lastSelectIndex;

    /// <summary>
    /// Helper object parented to the attacker and turned toward the defender. Its position and
    /// right axis give the arrow's start and side directions.
    /// </summary>
    public static GameObject m_pArrow;

    private static VectorLine mTargetLine = null;

    public static Vector3[] m_ArrowPositions = new Vector3[2];

    /// <summary>
    /// When false, HidenArrow returns after clearing grid effects, so the arrow stays as it is and
    /// no SetUse click is sent. ShowArrow() sets it back to true.
    /// </summary>
    public static bool bArrowShow = true;

    /// <summary>
    /// Selection mode used by EndDrag and the arrow code: 0 and 4 use the arrow (4 also shows a
    /// summon preview), 1 selects self and 2 selects a whole side. Any other value makes EndDrag do
    /// nothing.
    /// </summary>
    public static int s_curSkillType = 0;

    static Material mLineMaterial;

    static Texture2D mFrontTex = null;

    /// <summary>
    /// Shared preview SkillContext, created lazily. The selection code fills its defender list only
    /// to highlight targets; NotifySkillUsed works on the attacker's own m_SkillContext instead.
    /// </summary>
    public static SkillContext s_FakeSkillContext;

    public Transform m_SceneFlag;

    /// <summary>
    /// The state whose entry actions last ran. m_lastBattleState keeps the one before it, which the
    /// COUNTSPEED entry checks to see whether the fight is just starting.
    /// </summary>
    public BattleState m_curBattleState;

    private BattleState m_lastBattleState;

    public static float COUNT_SPEED_TIME = 0.10f;

    public static float AUTO_INPUT_TIME = 0.01f;

    /// <summary>
    /// Several entry actions set this to 0, and the PREATTACK entry sets it to the attacker's
    /// m_AmTime. Update compares m_StateTime against it to leave PREPARE, PREPARE2, BOSS_END,
    /// HELPERPREPARE, TIAOXIN and PREATTACK.
    /// </summary>
    public static float s_PrePareTime = 0;   //预备战斗时间，用i于技能镜头过渡

    /// <summary>
    /// The PREATTACK2 entry overwrites it with the attacker's m_AmTime. The camera move in Update
    /// always spans at least 0.25 seconds, even when this value is smaller.
    /// </summary>
    public static float s_PrePare2Time = 0.25f;   //预备攻击时间

    /// <summary>
    /// Set to true when HELPERPREPARE finishes and to false when PREPARE finishes. The DIALOG state
    /// checks it to pick the dedicated text for battle 10002.
    /// </summary>
    public static bool s_bFinishHelper = false;

    /// <summary>
    /// Start and end camera positions of the PREATTACK2 move, both captured by the PREATTACK2
    /// entry.
    /// </summary>
    public static Vector3 s_PrePare2BackUpCameraPos;

    public static Vector3 s_PrePare2TargetCameraPos;

    /// <summary>
    /// Slow-motion window. SetDieTime sets the time scale to 0.2, Update adds scaled delta time to
    /// m_DieTime, and ClearDieTime restores the scale once it passes 0.65.
    /// </summary>
    public bool m_InDieTime = false;

    public float m_DieTime = 0;

    /// <summary>
    /// Progress through the LBoss_SHOW timeline, 0 then 1 then 2, so that the show call and the
    /// effect removal in Update each run only once. The LBoss_SHOW entry resets it to 0.
    /// </summary>
    public int m_bShowNpcBossState = 0;

    /// <summary>
    /// The WIN and FAIL entries set it to 1 for RECORD battles. The WIN branch of Update waits for
    /// 1, then shows the win UI and moves to WIN2.
    /// </summary>
    public int m_BattleFlag = 0;

    /// <summary>
    /// Makes GoToAttack act only once per turn, even though the WAITFORINPUT branch of Update calls
    /// it every frame for auto attackers. The WAITFORINPUT entry resets it.
    /// </summary>
    public bool hasGoAttak = false;

    /// <summary>
    /// Seconds since the last transition. Update adds to it every frame and RealSetBattleState
    /// resets it to 0.
    /// </summary>
    private float m_StateTime = 0f;

    private float m_CountTime = 0f;

    /// <summary>
    /// The first actor found by the PREPARE, BOSS_SHOW or PREPARE2 entries. The COUNTSPEED entry
    /// clears it when the fight starts.
    /// </summary>
    public static Actor m_CameraTarget;

    /// <summary>
    /// Turn order rebuilt by GetFightQueue, sorted by ascending m_barFullTime. The BOSS_SHOW and
    /// PREPARE2 entries empty it, and CountSpeed removes summoned units whose time runs out.
    /// </summary>
    public static List<ActorControler> s_FightQueue = new List<ActorControler>();

    public static List<ActorControler> s_AllActorsList = new List<ActorControler>();

    /// <summary>
    /// Queue length before the COUNTSPEED entry rebuilds the queue. Zero raises the FAST UI flag
    /// instead of TURN.
    /// </summary>
    public static int s_LastQueueSize = 0;

    public static bool s_NotSendMsg = false;

    /// <summary>
    /// For MAP_BOSS, RECORD and UNION_RAID, every SetBattleState call sets this to 2, or to 1 when
    /// FAIL is turned into WIN. The MAP_BOSS and UNION_RAID result messages send it.
    /// </summary>
    public static int s_FinalResult = 0;

    /// <summary>
    /// Turn time summed across turns by CountSpeed. Once it reaches 1, every living actor gets
    /// GetHpRe(s_JumpTime) applied and the sum returns to 0.
    /// </summary>
    public static float s_JumpTime = 0f;

    /// <summary>
    /// Pending state written by SetBattleState and applied by UpdateState. NONE means nothing is
    /// pending. A later request in the same frame overwrites an earlier one that was not applied
    /// with Now.
    /// </summary>
    public BattleState m_StateToSet;  //用于设置队列

    /// <summary>
    /// Force flag stored with the pending state. When true, RealSetBattleState runs the entry
    /// actions again even if the state does not change.
    /// </summary>
    public bool m_foceSet = false;

    public static bool s_IsAuto = false;

    public static bool s_ForceAuto = false;

    public static bool s_SavedAuto = false;

    /// <summary>
    /// Speed setting read by SetBattleSpeed and GetcurGameTimeScale. Only 1, 2, 3 and 5 have their
    /// own entries, and the two methods map 3 differently.
    /// </summary>
    public static int s_FightSpeed = 1;

    /// <summary>
    /// The actor whose turn it is, chosen by CountSpeed, and the target it picked, set by
    /// NotifySelected.
    /// </summary>
    public ActorControler m_curAttackActor;

    public ActorControler m_curDefenderActor;

    /// <summary>
    /// Fill time of the actor chosen by CountSpeed. CountSpeed starts it at 10000 so any real time
    /// is smaller, and uses 0 for an extra-round actor. The COUNTSPEED entry deducts ten times this
    /// value from the round time.
    /// </summary>
    public float m_MoveBarTime = 0f;

    /// <summary>
    /// Set by CheckWinOrLose once a result is decided and cleared by Init. While it is set,
    /// CheckWinOrLose returns true at once and SetBattleState drops COUNTSPEED requests, so no new
    /// turn starts.
    /// </summary>
    public bool m_hasCheck = false;

    /// <summary>
    /// Last seed given to UnityEngine.Random by NotifySkillUsed.
    /// </summary>
    public static int s_curSeed = 1;

    /// <summary>
    /// Seed source for the round records. DateTime.Ticks counts 100-nanosecond units, so Ticks /
    /// 10000 is milliseconds; the int cast keeps the low 32 bits.
    /// </summary>
    public static System.Random s_SystemRadom = new System.Random((int)(DateTime.Now.Ticks / 10000));

    /// <summary>
    /// Returns MAX_ROUND_TIME for NORMAL, GUIDE, RES_LOOT, TEAM_FIGHT and FAKE_TYPE_1, and
    /// MAX_PVP_ROUND_TIME for every other type.
    /// </summary>
    public static float GetBattleTime(BattleType _type)
    {
        if (_type == BattleType.NORMAL || _type == BattleType.GUIDE || _type == BattleType.RES_LOOT || _type == BattleType.TEAM_FIGHT || _type == BattleType.FAKE_TYPE_1)
        {
            return MAX_ROUND_TIME;
        }
        return MAX_PVP_ROUND_TIME;
    }

    /// <summary>
    /// Starts a new stage's clock. RECORD takes the time saved in BattleRecordManager instead of
    /// the table value, so the per-turn deductions start from the recorded figure. Also resets the
    /// turn counter and s_JumpTime, but leaves the reward counters alone.
    /// </summary>
    public static void InitBattleTime(BattleType _type)
    {
        s_BattleRoundTime = GetBattleTime(_type);

        if (_type == BattleType.RECORD)
        {
            s_BattleRoundTime = BattleRecordManager.s_RecordTime;
        }

        s_BattleMoveCount = 0;

        s_JumpTime = 0;
    }

    /// <summary>
    /// Full reset at the start of a round: clock, turn counter and all reward counters.
    /// </summary>
    public static void InitBattleRound(BattleType _type)
    {
        InitBattleTime(_type);
        s_BattleDiamond = 0;
        s_BattleMoney = 0;
        s_BattleBox = 0;
        s_BattleExp = 0;
    }

    /// <summary>
    /// Column of a slot (slot / 3, 0-3) mapped to a logical order in which columns 0 and 1 swap and
    /// 2 and 3 stay. Logical columns from 0 to 3 are therefore slots 3-5, 0-2, 6-8 and 9-11. For
    /// example, slot 1 is real column 0 and logical column 1.
    /// </summary>
    public int GetLogicCol(int _col)
    {
        if (_col == 0)
        {
            return 1;
        }
        else if (_col == 1)
        {
            return 0;
        }
        return _col;
    }

    /// <summary>
    /// Turns a logical column back into a real one. Swapping 0 and 1 is its own inverse, so the
    /// mapping is the same as in GetLogicCol.
    /// </summary>
    public int GetRealCol(int _logicCol)
    {
        if (_logicCol == 0)
        {
            return 1;
        }
        else if (_logicCol == 1)
        {
            return 0;
        }
        return _logicCol;
    }

    /// <summary>
    /// Selects the attacker itself, for self-targeted skills. It outlines the attacker in its HUD
    /// color and calls SetFly on its HUD. m_curAttackActor must be set.
    /// </summary>
    public void GetSlefSelect()
    {
        s_lastSelectIndex = s_curSelectIndex;
        s_curSelectIndex = m_curAttackActor.m_Index;
        if (m_curAttackActor.GetActor() != null && m_curAttackActor.GetActor().m_ModeFlag != null)
        {
            m_curAttackActor.GetActor().m_ModeFlag.SetOutLineShader3(UIManager.Instance().m_Huds[m_curAttackActor.m_Index].m_Color, 0.003f);
        }

        UIManager.Instance().m_Huds[m_curAttackActor.m_Index].SetFly();
    }

    /// <summary>
    /// Picks the best-scoring selectable slot with GetIndexLen (direction 0), then refreshes the
    /// whole-side highlight around it.
    /// </summary>
    public void GetSelectAutoAll()
    {
        GetNextAutoSelect(0);
        RrefreshSelectAll();
    }

    /// <summary>
    /// Highlights every unit that the current skill would hit from s_curSelectIndex, after clearing
    /// the previous side. The previous side is cleared as a whole, so leftover outlines from a
    /// multi-target preview go away too.
    /// </summary>
    public void RrefreshSelectAll()
    {
        //清除之前的选中
        if (s_lastSelectIndex != -1 && s_lastSelectIndex != s_curSelectIndex)
        {
            // A previous selection in slots 0-5 means the player side was highlighted, so its six
            // slots are cleared. Otherwise slots 6-11 are cleared.
            if (s_lastSelectIndex <= 5)
            {
                for (int i = 0; i < 6; ++i)
                {
                    ActorControler _ac = GetActorByIndex(i);
                    if (_ac != null && _ac.GetActor() != null && _ac.GetActor().m_ModeFlag != null)
                    {
                        _ac.GetActor().m_ModeFlag.ResetFromOutLine();
                    }
                    Grids[i].HidenHurtEffect();
                }
            }
            else  //敌人全体
            {
                for (int i = 0; i < 6; ++i)
                {
                    ActorControler _ac = GetActorByIndex(i + 6);
                    if (_ac != null && _ac.GetActor() != null && _ac.GetActor().m_ModeFlag != null)
                    {
                        _ac.GetActor().m_ModeFlag.ResetFromOutLine();
                    }
                    Grids[i + 6].HidenHurtEffect();
                }
            }
        }

        // The preview context is rebuilt from scratch: clearing the defender list first keeps
        // targets from the last preview out, and the selected unit is added before GetAllDefenders
        // expands the list around it.
        if (s_curSelectIndex != -1)
        {
            ActorControler ac = GetActorByIndex(s_curSelectIndex);

            if (ac != null)
            {
                if (s_FakeSkillContext == null)
                {
                    s_FakeSkillContext = new SkillContext();
                }

                s_FakeSkillContext.Init(m_curAttackActor.m_curSkill, m_curAttackActor, ac);
                // The HUD's m_SelectArea is the skill-area index chosen when the HUD was made
                // selectable, and -1 means not selectable. The preview uses that area's shape.
                s_FakeSkillContext.InitArea(UIManager.Instance().m_Huds[s_curSelectIndex].m_SelectArea);
                s_FakeSkillContext.m_defenderList.Clear();
                s_FakeSkillContext.m_defenderList.Add(ac);
                s_FakeSkillContext.GetAllDefenders(ac);

                // Each unit in the preview list gets its grid's hurt effect and an outline in its
                // own HUD color.
                for (int i = 0; i < s_FakeSkillContext.m_defenderList.size; ++i)
                {
                    ac = s_FakeSkillContext.m_defenderList[i];
                    int _index = ac.m_Index;
                    Grids[_index].ShowHurtEffect();
                    if (ac.GetActor() != null && ac.GetActor().m_ModeFlag != null)
                    {
                        ac.GetActor().m_ModeFlag.SetOutLineShader3(UIManager.Instance().m_Huds[ac.m_Index].m_Color, 0.003f);
                    }
                }
            }

            //召唤的指示效果
            Hud.DisAbleZhaoHuan2();
            // Shows the marker at the center of the side the selection is on, after removing any
            // old one.
            if (s_curSelectIndex <= 5)
            {
                Hud.ShowZhaoHuan2(m_OurCenter);
            }
            else
            {
                Hud.ShowZhaoHuan2(m_OtherCenter);
            }
        }
    }

    /// <summary>
    /// Moves the selection from the opponent side to the first selectable player-side slot,
    /// scanning 0 to 5. Returns false without changing anything if the selection is already on the
    /// player side or no slot there is selectable.
    /// </summary>
    public bool GetAllLeft()
    {
        if (s_curSelectIndex > 5)
        {
            for (int i = 0; i < 6; ++i)
            {
                if (UIManager.Instance().m_Huds[i].m_SelectArea != -1)
                {
                    s_lastSelectIndex = s_curSelectIndex;
                    s_curSelectIndex = i;
                    return true;
                }
            }
        }
        return false;
    }

    /// <summary>
    /// Mirror of GetAllLeft: moves a player-side selection to the first selectable slot in 6-11,
    /// scanning upward.
    /// </summary>
    public bool GetAllRight()
    {
        if (s_curSelectIndex <= 5)
        {
            for (int i = 0; i < 6; ++i)
            {
                int _index = 6 + i;
                if (UIManager.Instance().m_Huds[_index].m_SelectArea != -1)
                {
                    s_lastSelectIndex = s_curSelectIndex;
                    s_curSelectIndex = _index;
                    return true;
                }
            }
        }
        return false;
    }

    //自动选择行动选择优先级 逻辑 前，右，左
    public bool GetNextAutoSelect(int _Dir)
    {
        if (_Dir == 0)//无指定方向
        {
            // Lowest score so far. It starts above any score GetIndexLen can return, which is at
            // most 8. Because of the strict < below, equal scores keep the lower slot: if slots 2
            // and 11 both score 0, slot 2 wins.
            int _temp = 99999;
            int _dirSelect = -1;

            int _targetCount = UIManager.Instance().m_Huds.Length;
            int _curTarget = m_curAttackActor.m_Index;
            for (int i = 0; i < _targetCount; ++i)
            {
                Hud _target = UIManager.Instance().m_Huds[i];
                if (_target.m_SelectArea != -1)//可被选
                {
                    // Scoring uses only the candidate's position, so the choice does not depend on
                    // where the attacker stands.
                    int _len = GetIndexLen(_curTarget, i);
                    if (_len < _temp)
                    {
                        _temp = _len;
                        _dirSelect = i;
                    }
                }
            }

            if (_dirSelect != -1)
            {
                s_lastSelectIndex = s_curSelectIndex;
                s_curSelectIndex = _dirSelect;
                return true;
            }
        }
        else if (_Dir == 1)//前
        {
            // Front: steps to lower logical columns. In each column it tries the current row
            // first, then the next rows, wrapping mod 3. For slot 7 (column 2, row 1, logical 2)
            // it tries logical 1 = real column 0, that is slots 1, 2 and 0.
            int _curSelectIndex = s_curSelectIndex;
            int _curCol = _curSelectIndex / 3;
            int _curRow = _curSelectIndex % 3;
            _curCol = GetLogicCol(_curCol);

            for (int i = 1; i <= 3; ++i)
            {
                int _next = _curCol - i;
                if (_next < 0)
                {
                    // No column lies in front of logical column 0 (slots 3-5), so a selection
                    // there cannot move forward.
                    return false;
                }

                for (int j = 0; j < 3; ++j)
                {
                    int _row = (j + _curRow) % 3;
                    int _target = 3 * GetRealCol(_next) + _row;
                    if (UIManager.Instance().m_Huds[_target].m_SelectArea != -1)
                    {
                        s_lastSelectIndex = s_curSelectIndex;
                        s_curSelectIndex = _target;
                        return true;
                    }
                }
            }
        }
        else if (_Dir == 2) //后
        {
            // Back: same search toward higher logical columns. From slot 1 (logical column 1) the
            // first column tried is real column 2, that is slots 7, 8 and 6.
            int _curSelectIndex = s_curSelectIndex;
            int _curCol = _curSelectIndex / 3;
            int _curRow = _curSelectIndex % 3;
            _curCol = GetLogicCol(_curCol);

            for (int i = 1; i <= 3; ++i)
            {
                int _next = _curCol + i;
                // Logical column 3 (slots 9-11) is the last, so the search stops there.
                if (_next > 3)
                {
                    return false;
                }

                for (int j = 0; j < 3; ++j)
                {
                    int _row = (j + _curRow) % 3;
                    int _target = 3 * GetRealCol(_next) + _row;
                    if (UIManager.Instance().m_Huds[_target].m_SelectArea != -1)
                    {
                        s_lastSelectIndex = s_curSelectIndex;
                        s_curSelectIndex = _target;
                        return true;
                    }
                }
            }
        }
        else if (_Dir == 3) //左
        {
            // Left: lower rows. It first scans rows below the current one in the same column,
            // then, for each lower row, all four real columns starting at the current one and
            // wrapping mod 4. From slot 5 (column 1, row 2) it tries 4 and 3, then row 1 as 4, 7,
            // 10, 1, then row 0 as 3, 6, 9, 0.
            int _curSelectIndex = s_curSelectIndex;
            int _curCol = _curSelectIndex / 3;
            int _curRow = _curSelectIndex % 3;

            if (_curRow > 0)
            {
                for (int i = 1; i <= (_curRow - 0); ++i)
                {
                    int _row = _curRow - i;
                    if (_row < 0)
                    {
                        break;
                    }

                    int _target = 3 * _curCol + _row;
                    if (UIManager.Instance().m_Huds[_target].m_SelectArea != -1)
                    {
                        s_lastSelectIndex = s_curSelectIndex;
                        s_curSelectIndex = _target;
                        return true;
                    }
                }
            }

            // Second pass over lower rows across all columns. It returns false once the row drops
            // below 0.
            for (int i = 1; i <= (2 - 0); ++i)
            {
                int _row = _curRow - i;
                if (_row < 0)
                {
                    return false;
                }

                for (int j = 0; j < 4; ++j)
                {
                    int _col = (j + _curCol) % 4;
                    int _target = 3 * _col + _row;
                    if (UIManager.Instance().m_Huds[_target].m_SelectArea != -1)
                    {
                        s_lastSelectIndex = s_curSelectIndex;
                        s_curSelectIndex = _target;
                        return true;
                    }
                }
            }
        }
        else if (_Dir == 4) //右
        {
            // Right: higher rows, mirroring left. Below row 2, _curSelectIndex + i is the same
            // column one or two rows up. From slot 3 it tries 4 and 5, then row 1 as 4, 7, 10, 1,
            // then row 2 as 5, 8, 11, 2.
            int _curSelectIndex = s_curSelectIndex;
            int _curCol = _curSelectIndex / 3;
            int _curRow = _curSelectIndex % 3;

            if (_curRow < 2)
            {
                for (int i = 1; i <= 2; ++i)
                {
                    if (_curRow + i > 2)
                    {
                        break;
                    }

                    int _target = _curSelectIndex + i;
                    if (UIManager.Instance().m_Huds[_target].m_SelectArea != -1)
                    {
                        s_lastSelectIndex = s_curSelectIndex;
                        s_curSelectIndex = _target;
                        return true;
                    }
                }
            }

            // Second pass over higher rows across all columns. It returns false once the row
            // passes 2.
            for (int i = 1; i <= 2; ++i)
            {
                int _row = _curRow + i;
                if (_row >= 3)
                {
                    return false;
                }

                for (int j = 0; j < 4; ++j)
                {
                    int _col = (j + _curCol) % 4;
                    int _target = 3 * _col + _row;
                    if (UIManager.Instance().m_Huds[_target].m_SelectArea != -1)
                    {
                        s_lastSelectIndex = s_curSelectIndex;
                        s_curSelectIndex = _target;
                        return true;
                    }
                }
            }
        }

        return false;
    }

    //去选择优先级
    public int GetIndexLen(int srcIndex, int destIndex)
    {
        int _result = 0;
        int _destCol = destIndex / 3;

        if (_destCol <= 1)//敌人
        {
            _result = 3 * _destCol;
        }
        else
        {
            _result = 3 * (3 - _destCol);
        }

        int _destRow = destIndex % 3;

        _result += (2 - _destRow);
        return _result;
    }

    /// <summary>
    /// Draws the arrow from the current attacker to the selected slot. The selection must hold a
    /// valid slot whose actor exists.
    /// </summary>
    public void ShowArrow()
    {
        bArrowShow = true;
        ShowArrow(m_curAttackActor, GetActorByIndex(s_curSelectIndex));
    }

    /// <summary>
    /// Ends a drag by calling the hide routine that matches s_curSkillType. setUse is passed on and
    /// decides whether the selected HUD receives OnClick.
    /// </summary>
    public void EndDrag(bool setUse = true)
    {
        if (s_curSkillType == 0 || s_curSkillType == 4)
        {
            HidenArrow(setUse);
        }
        else if (s_curSkillType == 1)
        {
            HidenSlefSelect(setUse);
        }
        else if (s_curSkillType == 2)
        {
            HidenAllSelect(setUse);
        }
    }

    /// <summary>
    /// Finishes a selection. With brealSet the selected HUD gets OnClick; with resetColor its
    /// outline is removed. Does nothing when nothing is selected.
    /// </summary>
    public void SetUse(bool brealSet = true, bool resetColor = true)
    {
        if (s_curSelectIndex != -1)
        {
            if (brealSet)
            {
                UIManager.Instance().m_Huds[s_curSelectIndex].OnClick();
            }

            if (resetColor)
            {
                ActorControler ac = GetActorByIndex(s_curSelectIndex);

                if (ac != null)
                {
                    if (ac.GetActor() != null && ac.GetActor().m_ModeFlag != null)
                    {
                        ac.GetActor().m_ModeFlag.ResetFromOutLine();
                    }
                }
            }
        }
    }

    /// <summary>
    /// Always ends the dark-camera effect and clears every grid effect. For mode 4 it also hides
    /// the summon previews on the player-side HUDs, passing setUse on. The arrow is only taken
    /// down, and SetUse only called, while bArrowShow is true.
    /// </summary>
    public void HidenArrow(bool setUse = true)
    {
        CameraManager.Instance().EndCameraBlack();
        HidenAllGridsEffect();
        if (s_curSkillType == 4)
        {
            for (int i = 0; i < 6; ++i)
            {
                UIManager.Instance().m_Huds[i].HidenSummonShow(setUse);
            }
        }

        if (bArrowShow == false)
        {
            return;
        }

        if (s_BattleArrows != null)
        {
            s_BattleArrows.gameObject.SetActive(false);
        }

        if (m_pArrow != null)
        {
            // Detaches the helper flag from the attacker, so the flag no longer follows that
            // actor.
            m_pArrow.transform.parent = null;
        }

        SetUse(setUse);
    }

    /// <summary>
    /// Hides the self-selection preview, then finishes the selection with the outline reset.
    /// </summary>
    public void HidenSlefSelect(bool setUse = true)
    {
        CameraManager.Instance().EndCameraBlack();
        HidenAllGridsEffect();
        SetUse(setUse);
    }

    /// <summary>
    /// Hides a whole-side preview. SetUse is told not to reset colors because the loop below clears
    /// the outline of every unit in the preview list, not only the selected one.
    /// </summary>
    public void HidenAllSelect(bool setUse = true)
    {
        CameraManager.Instance().EndCameraBlack();
        HidenAllGridsEffect();
        SetUse(setUse, false);
        if (s_FakeSkillContext != null)
        {
            for (int i = 0; i < s_FakeSkillContext.m_defenderList.size; ++i)
            {
                ActorControler ac = s_FakeSkillContext.m_defenderList[i];
                if (ac.GetActor() != null && ac.GetActor().m_ModeFlag != null)
                {
                    ac.GetActor().m_ModeFlag.ResetFromOutLine();
                }
            }
        }
        // Also removes the side marker placed by RrefreshSelectAll.
        Hud.DisAbleZhaoHuan2();
    }

    /// <summary>
    /// Previews a targeted skill: draws the arrow, undoes the previous slot's highlight, builds the
    /// preview defender list (with splash and special cases) and marks each listed slot. attacker
    /// and defender must both have actors, because their transforms are used before defender is
    /// checked for null.
    /// </summary>
    public void ShowArrow(ActorControler attacker, ActorControler defender)
    {
        if (s_BattleArrows == null)
        {
            GameObject go = new GameObject("BattleArrows");
            s_BattleArrows = go.AddComponent<BattleArrows>();
        }
        if (m_pArrow == null)
        {
            m_pArrow = new GameObject("BattleArrowsFlag");
        }

        // Parents the flag to the attacker, resets its local placement with InitGameObject, then
        // turns it toward the defender so its position and right axis describe the arrow's base.
        m_pArrow.transform.parent = attacker.GetActor().transform;
        UtilTools.InitGameObject(m_pArrow);

        m_pArrow.transform.LookAt(defender.GetActor().transform.position);
        Transform _targetFlag = m_pArrow.transform;

        s_BattleArrows.gameObject.SetActive(true);

        s_BattleArrows.ShowArrows(_targetFlag.position, -_targetFlag.right, _targetFlag.right, defender.GetActor().transform.position);

        // Hurt markers are cleared before the new list is drawn. The previous slot gets its plain
        // selectable effect back and loses its outline.
        HidenHurtGridsEffect();
        if (s_lastSelectIndex != -1 && s_curSelectIndex != s_lastSelectIndex)
        {
            ActorControler _lac = GetActorByIndex(s_lastSelectIndex);

            if (_lac != null)
            {
                if (_lac.GetActor() != null && _lac.GetActor().m_ModeFlag != null)
                {
                    _lac.GetActor().m_ModeFlag.ResetFromOutLine();
                }
            }

            Grids[s_lastSelectIndex].ShowEffect();
            // In mode 4, hides the summon previews of the old list while it still holds the
            // previous targets; it is rebuilt below.
            if (s_FakeSkillContext != null && s_curSkillType == 4)
            {
                for (int i = 0; i < s_FakeSkillContext.m_defenderList.size; ++i)
                {
                    int _index = s_FakeSkillContext.m_defenderList[i].m_Index;
                    UIManager.Instance().m_Huds[_index].HidenSummonShow(false);
                }
            }
        }

        if (defender != null)
        {
            if (defender.GetActor() != null && defender.GetActor().m_ModeFlag != null)
            {
                defender.GetActor().m_ModeFlag.SetOutLineShader3(UIManager.Instance().m_Huds[defender.m_Index].m_Color, 0.003f);
            }
            UIManager.Instance().m_Huds[defender.m_Index].SetFly();
        }

        if (s_FakeSkillContext == null)
        {
            s_FakeSkillContext = new SkillContext();
        }

        s_FakeSkillContext.Init(attacker.m_curSkill, attacker, defender);
        s_FakeSkillContext.InitArea(UIManager.Instance().m_Huds[s_curSelectIndex].m_SelectArea);
        s_FakeSkillContext.m_defenderList.Clear();
        s_FakeSkillContext.m_defenderList.Add(defender);
        s_FakeSkillContext.GetAllDefenders(defender);
        // Summon skills never target the summoner: the current attacker is removed from the
        // preview list.
        if (s_FakeSkillContext.m_skill.GetSkillSpecialType() == SkillSpecialType.Summon || s_FakeSkillContext.m_skill.GetSkillSpecialType() == SkillSpecialType.SpecialSummon)
        {
            s_FakeSkillContext.m_defenderList.Remove(m_curAttackActor);  //召唤不会召出自己
        }

        // Adds splash targets to the preview for plain skills whose selected area starts with a
        // Hurt effect and has any splash rate: the effect's base or per-level rate, or the skill's
        // extra rate.
        if (attacker.m_curSkill.GetSkillSpecialType() == SkillSpecialType.NONE)
        {
            ActiveSkill _skillA = attacker.m_curSkill;
            RSkillArea[] _skilllAreasA = _skillA.GetSkillAreas();
            // Indexes the skill areas by the selected HUD's m_SelectArea, so the selection must be
            // a selectable slot and not -1.
            SkillArea _skillAreaA = _skilllAreasA[UIManager.Instance().m_Huds[s_curSelectIndex].m_SelectArea].m_Area;
            SKillEffect _skillAreaAEffect = _skillAreaA.m_Effects[0];
            if (_skillAreaAEffect.m_Type == SkillEffectType.Hurt)
            {
                bool _isSplultering = false;
                HurtEffect _effectHurt = (HurtEffect)_skillAreaAEffect;
                if (_effectHurt.SputteringRate > 0 || _effectHurt.SputteringAddByLevel > 0)
                {
                    _isSplultering = true;
                }
                else
                {
                    if (_skillA.m_exSputteringRate > 0)
                    {
                        _isSplultering = true;
                    }
                }

                if (_isSplultering)
                {
                    int _myRow = defender.GetMyRow();
                    int _selfIndex = defender.m_Index;
                    UnitFlyType _myFlyType = defender.m_Info.GetFlyType();
                    ActorControler[] _targets = BattleManager.Instance().GetCurBattle().GetMyTeam(defender);

                    // Splash neighbours are the defender's teammates in the same row whose m_Index
                    // differs by exactly 1, that are alive and share the defender's fly type. For
                    // a defender in slot 7 only slots 6 and 8 can qualify.
                    for (int i = 0; i < 6; ++i)
                    {
                        ActorControler _target = _targets[i];
                        if (_target == defender)
                        {
                            continue;
                        }
                        if (_target.GetMyRow() != _myRow)
                        {
                            continue;
                        }
                        if (Mathf.Abs(_target.m_Index - _selfIndex) > 1)
                        {
                            continue;
                        }
                        if (_target.IsActorAlive() == false)
                        {
                            continue;
                        }
                        if (_target.m_Info.GetFlyType() != _myFlyType)
                        {
                            continue;
                        }
                        s_FakeSkillContext.m_defenderList.Add(_target);
                    }
                }
            }
        }
        // Special case for skill 12133 with area 0: the preview drops the chosen unit and lists
        // its living teammates of the same fly type that are either in the same row with an index
        // one away or in another row with an index three away. For a defender in slot 7 those are
        // slots 6, 8 and 10, each only if its row check passes.
        if (attacker.m_curSkill.GetSkillID() == 12133 && UIManager.Instance().m_Huds[s_curSelectIndex].m_SelectArea == 0)
        {
            //25秒压强斩的特殊处理 会再选择相邻的负方两个人
            s_FakeSkillContext.m_defenderList.Remove(defender);
            ActorControler[] _targets = BattleManager.Instance().GetCurBattle().GetMyTeam(defender);
            int _myRow = defender.GetMyRow();
            for (int i = 0; i < 6; ++i)
            {
                ActorControler _target = _targets[i];
                if (!_target.IsActorAlive())
                {
                    continue;
                }
                if (_target == defender)
                {
                    continue;
                }
                if (_target.GetMyRow() != _myRow && Mathf.Abs(_target.m_Index - defender.m_Index) != 3)
                {
                    continue;
                }
                if (_target.GetMyRow() == _myRow && Mathf.Abs(_target.m_Index - defender.m_Index) != 1)
                {
                    continue;
                }
                if (_target.m_Info.GetFlyType() != defender.m_Info.GetFlyType())
                {
                    continue;
                }
                s_FakeSkillContext.m_defenderList.Add(_target);
            }
        }

        // Marks every previewed slot. In mode 4, if the skill's first real area starts with a
        // Summon effect, each listed HUD also shows the summoned unit's model, found by ActorData
        // resource ID.
        for (int i = 0; i < s_FakeSkillContext.m_defenderList.size; ++i)
        {
            int _index = s_FakeSkillContext.m_defenderList[i].m_Index;
            Grids[_index].ShowHurtEffect();
            if (s_curSkillType == 4)
            {
                SkillArea _area = s_FakeSkillContext.m_skill.m_RealAreas[0].m_Area;
                if (_area.m_Effects[0].m_Type == SkillEffectType.Summon)
                {
                    SummonEffect _sumonEffect = (SummonEffect)_area.m_Effects[0];
                    ActorData _actorData = ActorDataManager.Instance().GetActorData(_sumonEffect.SummonID);
                    if (_actorData != null)
                    {
                        UIManager.Instance().m_Huds[_index].ShowSummon(_actorData.m_ResID);
                    }
                }
            }
        }
    }

    /// <summary>
    /// Shows the selectable effect on each slot whose HUD has an area assigned. The loop runs over
    /// the HUD array but indexes Grids, so it relies on there being no more HUDs than grids.
    /// </summary>
    public void ShowGridsEffect()
    {
        for (int i = 0; i < UIManager.Instance().m_Huds.Length; ++i)
        {
            if (UIManager.Instance().m_Huds[i].m_SelectArea != -1)
            {
                Grids[i].ShowEffect();
            }
        }
    }

    /// <summary>
    /// Removes both the selectable effect and the hurt marker from all 12 grids.
    /// </summary>
    public void HidenAllGridsEffect()
    {
        for (int i = 0; i < 12; ++i)
        {
            Grids[i].HidenEffect();
            Grids[i].HidenHurtEffect();
        }
    }

    public void HidenHurtGridsEffect()
    {
        for (int i = 0; i < 12; ++i)
        {
            Grids[i].HidenHurtEffect();
        }
    }

    public void InitGridEffect()
    {
        for (int i = 0; i < 12; ++i)
        {
            Grids[i].InitEffect();
        }
    }

    public void ReleaseGridEffect()
    {
        for (int i = 0; i < 12; ++i)
        {
            Grids[i].ReleaseEffect();
        }
    }

    /// <summary>
    /// Sets up the optional cinema. If a "cinema" child exists, only its first child is read, and
    /// its name must parse as an integer. Name / 1000 gives the BattleState that triggers the
    /// cinema and name % 100 the take to load; for example "5003" gives state 5 and take "3".
    /// </summary>
    public void InitCenema()
    {
        Transform _cinema = transform.FindChild("cinema");

        if (_cinema != null)
        {
            m_Cinema = _cinema.gameObject.AddComponent<CinemaManager>();

            foreach (Transform _takeID in _cinema.transform)
            {
                if (_takeID != null)
                {
                    string _id = _takeID.gameObject.name;
                    int _allID = int.Parse(_id);
                    m_CinemaState = (BattleState)(_allID / 1000);
                    string _combineID = (_allID % 100).ToString();
                    m_Cinema.LoadJasonTake(_combineID);
                    break;
                }
            }
            m_Cinema.m_pBattle = this;
        }
    }

    /// <summary>
    /// Prepares a stage. It clears the result latch, starts recording for recorded types, creates
    /// the opponent controllers once, gives each grid its rotation and each opponent slot a model
    /// and controller data according to dataType, then fills the side centers and camera data. It
    /// finishes by hiding the battle object and the scene flag, so they stay hidden until other
    /// code turns them on.
    /// </summary>
    public void Init(Transform _battleFlag, BattleType dataType = BattleType.NORMAL, int _index = 0)
    {
        m_hasCheck = false;
        if (dataType == BattleType.PVP || dataType == BattleType.OTHER_CITY || (dataType == BattleType.RES_LOOT && ResLootUIData.s_bRecord == true))
        {
            BattleRecordManager.Instance().Init();
        }

        m_SceneFlag = _battleFlag;
        if (m_OtherActorControlers == null)
        {
            m_OtherActorControlers = new ActorControler[MAX_ACTORS];

            for (int i = 0; i < MAX_ACTORS; ++i)
            {
                m_OtherActorControlers[i] = new ActorControler();
                m_OtherActorControlers[i].m_Index = i + MAX_ACTORS;
                m_OtherActorControlers[i].m_BaseIndex = i + MAX_ACTORS;
            }
        }

        // Table key for this stage's enemy line-up. For example, CurBattleID 12 with m_battleIndex
        // 0 gives 120001.
        int _battleID = ActorDataManager.CurBattleID * 10000 + m_battleIndex + 1;
        battle_npc _battleData = null;

        // Only these six types read the battle_npc table. Any other type leaves _battleData null;
        // their branches below do not use it.
        if (dataType == BattleType.NORMAL || dataType == BattleType.MAP_BOSS || dataType == BattleType.HERO_TRIAL || dataType == BattleType.WORLD_TREE || dataType == BattleType.UNION_RAID || dataType == BattleType.TEAM_FIGHT)
        {
            _battleData = (battle_npc)DataManager.s_Battle_npc[_battleID];
        } //后面的都不需要戏份

        for (int i = 0; i < 12; ++i)
        {
            // Grids are found and created only on the first Init. Later stages reuse them and only
            // reset their rotation.
            if (Grids[i] == null)
            {
                Grids[i] = _battleFlag.FindChild("Grid" + i).gameObject.AddComponent<Grid>();
                Grids[i].m_Index = i;
            }

            // Player-side grids keep rotation 0 and opponent grids turn 180 degrees about Y, so
            // the two sides face each other.
            if (i <= 5)
            {
                Grids[i].transform.localRotation = Quaternion.Euler(new Vector3(0, 0, 0));
            }
            else
            {
                Grids[i].transform.localRotation = Quaternion.Euler(new Vector3(0, 180, 0));
            }

            // Only the opponent slots 6-11 get actors below. The player-side controllers are set
            // up outside this method.
            if (i <= 5)
            {
                continue;
            }

            switch (dataType)
            {
                case BattleType.NORMAL:
                case BattleType.MAP_BOSS:
                case BattleType.HERO_TRIAL:
                case BattleType.WORLD_TREE:
                case BattleType.UNION_RAID:
                case BattleType.TEAM_FIGHT:
                    // npcs[i - 6] is the NPC for opponent slot i - 6; a value of 0 or less means
                    // the slot is empty. An empty slot still gets a released or blank Actor, so
                    // the SetActor call at the end of the loop always has one, and its controller
                    // is disabled.
                    int _npcID = _battleData.npcs[i - 6];
                    if (_npcID <= 0)
                    {
                        if (Grids[i].m_Actor != null)
                        {
                            Grids[i].m_Actor.Release();
                        } 
                        else
                        {
                            GameObject actorObj = new GameObject("Actor");
                            Grids[i].SetActor(actorObj.AddComponent<Actor>());
                            actorObj.transform.parent = Grids[i].transform;
                            UtilTools.InitGameObject(actorObj);
                        }
                        m_OtherActorControlers[i - 6].DisAble();
                    }
                    else
                    {
                        NpcData _npcData = NpcDataManager.Instance().GetNpcData(_npcID);

                        // Opponent controllers are initialized with the side-local slot 0-5.
                        m_OtherActorControlers[i - 6].Init(_npcData, i - 6, dataType);

                        string _name = _npcData.m_ResID.ToString();

                        // A model can be reused when the grid's actor already holds a first child
                        // named after the wanted resource ID. Then it is only re-initialized and
                        // no load is started. Otherwise the old model is detached before Destroy,
                        // because Unity destroys objects only at the end of the frame and the old
                        // model would otherwise stay a child until then.
                        bool _isLoad = true; //如果有这样一个话是否需要加载

                        if (Grids[i].m_Actor != null)
                        {
                            Transform _child = Grids[i].m_Actor.transform.GetChild(0);
                            if (_child != null && _child.name == _name)
                            {
                                _isLoad = false;
                                Grids[i].m_Actor.Init(true, true);
                            }
                            else
                            {
                                _child.transform.parent = null;
                                GameObject.Destroy(_child.gameObject);

                            }
                        }
                        else
                        {
                            GameObject actorObj = new GameObject("Actor");
                            Grids[i].SetActor(actorObj.AddComponent<Actor>());
                            actorObj.transform.parent = Grids[i].transform;
                            UtilTools.InitGameObject(actorObj);
                        }
                        // bossGridId is a 1-based opponent slot, and 0 means no boss. For example,
                        // bossGridId 2 marks opponent slot 1, which is grid 7.
                        if (_battleData.bossGridId != 0 &&  (_battleData.bossGridId - 1) == i - 6)
                        {
                            m_OtherActorControlers[i - 6].isBoss = true;
                        }

                        if (_isLoad)
                        {
                            // Load tag (m_battleIndex + 1) * 100 + grid index. For example, stage
                            // 0 at grid 8 gives 108. NotifyZhaoHuanMode and NotifyBianShenMode
                            // decode tags of this form with / 100 and % 100.
                            ResManager.Instance().LoadActor("Actor/" + _name + "/" + _name, (m_battleIndex + 1) * 100 + i);
                        }
                    }
                    break;
                // Same handling as the table-driven branch, but the NPC IDs come from
                // BattleManager.FAKENPC and no boss is marked.
                case BattleType.FAKE_TYPE_1:
                    int _npcIdFakeType1 = BattleManager.FAKENPC[i - 6];
                    if (_npcIdFakeType1 <= 0)
                    {
                        if (Grids[i].m_Actor != null)
                        {
                            Grids[i].m_Actor.Release();
                        }
                        else
                        {
                            GameObject actorObj = new GameObject("Actor");
                            Grids[i].SetActor(actorObj.AddComponent<Actor>());
                            actorObj.transform.parent = Grids[i].transform;
                            UtilTools.InitGameObject(actorObj);
                        }
                        m_OtherActorControlers[i - 6].DisAble();
                    }
                    else
                    {
                        NpcData _npcData = NpcDataManager.Instance().GetNpcData(_npcIdFakeType1);

                        m_OtherActorControlers[i - 6].Init(_npcData, i - 6, dataType);

                        string _name = _npcData.m_ResID.ToString();

                        bool _isLoad = true; //如果有这样一个话是否需要加载

                        if (Grids[i].m_Actor != null)
                        {
                            Transform _child = Grids[i].m_Actor.transform.GetChild(0);
                            if (_child != null && _child.name == _name)
                            {
                                _isLoad = false;
                                Grids[i].m_Actor.Init(true, true);
                            }
                            else
                            {
                                _child.transform.parent = null;
                                GameObject.Destroy(_child.gameObject);

                            }
                        }
                        else
                        {
                            GameObject actorObj = new GameObject("Actor");
                            Grids[i].SetActor(actorObj.AddComponent<Actor>());
                            actorObj.transform.parent = Grids[i].transform;
                            UtilTools.InitGameObject(actorObj);
                        }

                        if (_isLoad)
                        {
                            ResManager.Instance().LoadActor("Actor/" + _name + "/" + _name, (m_battleIndex + 1) * 100 + i);
                        }
                    }
                    break;

                // PVP and TBC take the opponents from ArenaUIData. TBC sets each unit's HP percent
                // from TbcUIData and treats a unit at 0 or below as an empty slot; PVP sets it to
                // 10000. Every slot, empty ones included, is passed to
                // BattleRecordManager.SetEnemyData.
                case BattleType.PVP:
                case BattleType.TBC:
                    LevelSelectData _pvpData = ArenaUIData.LineUpEnemyData[i - 6];
                    if (BattleManager.Instance().m_BattleType == BattleType.TBC && _pvpData != null)
                    {
                        _pvpData.m_CurHpPercent = TbcUIData.Instance().GetEnemyHp(_pvpData.m_CaseID);
                        if (_pvpData.m_CurHpPercent <= 0)
                        {
                            _pvpData = null;
                        }
                    }
                    else if (_pvpData != null)
                    {
                        _pvpData.m_CurHpPercent = 10000;
                    }
                    BattleRecordManager.Instance().SetEnemyData(m_battleIndex, _pvpData, i - 6);
                    string _pvpName = string.Empty;
                    int _pvpID = 0;
                    if (_pvpData == null)
                    {
                        if (Grids[i].m_Actor != null)
                        {
                            Grids[i].m_Actor.Release();
                        }
                        else
                        {
                            GameObject actorObj = new GameObject("Actor");
                            Grids[i].SetActor(actorObj.AddComponent<Actor>());
                            actorObj.transform.parent = Grids[i].transform;
                            UtilTools.InitGameObject(actorObj);
                        }
                        m_OtherActorControlers[i - 6].DisAble();
                    }
                    else
                    {
                        _pvpID = _pvpData.m_ID;
                        ActorData _data = ActorDataManager.Instance().GetActorData(_pvpID);
                        if (_data != null)
                        {
                            _pvpName = _data.m_ResID.ToString();
                        }

                        bool _isLoad = true; //如果有这样一个话是否需要加载

                        if (Grids[i].m_Actor != null)
                        {
                            Transform _child = Grids[i].m_Actor.transform.GetChild(0);
                            if (_child != null && _child.name == _pvpName)
                            {
                                _isLoad = false;
                                Grids[i].m_Actor.Init(true, true);
                            }
                            else
                            {
                                _child.transform.parent = null;
                                GameObject.Destroy(_child.gameObject);

                            }
                        }
                        else
                        {
                            GameObject actorObj = new GameObject("Actor");
                            Grids[i].SetActor(actorObj.AddComponent<Actor>());
                            actorObj.transform.parent = Grids[i].transform;
                            UtilTools.InitGameObject(actorObj);
                        }

                        if (_isLoad)
                        {
                            ResManager.Instance().LoadActor("Actor/" + _pvpName + "/" + _pvpName, (m_battleIndex + 1) * 100 + i);
                        }

                        // Player-data line-ups are initialized with the grid index 6-11, unlike
                        // the NPC branches, which pass 0-5.
                        m_OtherActorControlers[i - 6].InitByLData(_pvpData, i, dataType, false);
                    }
                    break;
                // RES_LOOT reads the map building for the current event. resPoint.state 0 builds
                // NPC opponents from the event's Res_Npc list, and state 3 builds player line-up
                // opponents and records them. For any other state this loop leaves the slot's
                // actor as it was.
                case BattleType.RES_LOOT:
                    map_world_build mb = (map_world_build)DataManager.s_pMapBuild[ResLootUIData.s_EventID];
                    if (mb.resPoint.state == 0)
                    {
                        Res_Npc _resNpc = ResLootUIData.GetResNpcFromeEvent(ResLootUIData.s_EventID);

                        int _npcIDRLoot = _resNpc.npcId[i - 6];

                        if (_npcIDRLoot <= 0)
                        {
                            if (Grids[i].m_Actor != null)
                            {
                                Grids[i].m_Actor.Release();
                            }
                            else
                            {
                                GameObject actorObj = new GameObject("Actor");
                                Grids[i].SetActor(actorObj.AddComponent<Actor>());
                                actorObj.transform.parent = Grids[i].transform;
                                UtilTools.InitGameObject(actorObj);
                            }
                            m_OtherActorControlers[i - 6].DisAble();
                        }
                        else
                        {
                            NpcData _npcData = NpcDataManager.Instance().GetNpcData(_npcIDRLoot);
                            // This NPC branch passes the grid index and BattleType.NORMAL, not the
                            // side-local slot and dataType as the NORMAL branch does.
                            m_OtherActorControlers[i - 6].Init(_npcData, i, BattleType.NORMAL);

                            string _name = _npcData.m_ResID.ToString();

                            bool _isLoad = true; //如果有这样一个话是否需要加载

                            if (Grids[i].m_Actor != null)
                            {
                                Transform _child = Grids[i].m_Actor.transform.GetChild(0);
                                if (_child != null && _child.name == _name)
                                {
                                    _isLoad = false;
                                    Grids[i].m_Actor.Init(true, true);
                                }
                                else
                                {
                                    _child.transform.parent = null;
                                    GameObject.Destroy(_child.gameObject);

                                }
                            }
                            else
                            {
                                GameObject actorObj = new GameObject("Actor");
                                Grids[i].SetActor(actorObj.AddComponent<Actor>());
                                actorObj.transform.parent = Grids[i].transform;
                                UtilTools.InitGameObject(actorObj);
                            }

                            if (_isLoad)
                            {
                                ResManager.Instance().LoadActor("Actor/" + _name + "/" + _name, (m_battleIndex + 1) * 100 + i);
                            }
                        }
                    }
                    else if (mb.resPoint.state == 3)
                    {
                        LevelSelectData _rlData = ResLootUIData.GetLineUpEnemyData(m_battleIndex)[i - 6];
                        BattleRecordManager.Instance().SetEnemyData(m_battleIndex, _rlData, i - 6);
                        string _rlName = string.Empty;
                        int _rlID = 0;
                        if (_rlData == null)
                        {
                            if (Grids[i].m_Actor != null)
                            {
                                Grids[i].m_Actor.Release();
                            }
                            else
                            {
                                GameObject actorObj = new GameObject("Actor");
                                Grids[i].SetActor(actorObj.AddComponent<Actor>());
                                actorObj.transform.parent = Grids[i].transform;
                                UtilTools.InitGameObject(actorObj);
                            }
                            m_OtherActorControlers[i - 6].DisAble();
                        }
                        else
                        {
                            _rlID = _rlData.m_ID;
                            ActorData _data = ActorDataManager.Instance().GetActorData(_rlID);
                            if (_data != null)
                            {
                                _rlName = _data.m_ResID.ToString();
                            }

                            bool _isLoad = true; //如果有这样一个话是否需要加载

                            if (Grids[i].m_Actor != null)
                            {
                                Transform _child = Grids[i].m_Actor.transform.GetChild(0);
                                if (_child != null && _child.name == _rlName)
                                {
                                    _isLoad = false;
                                    Grids[i].m_Actor.Init(true, true);
                                }
                                else
                                {
                                    _child.transform.parent = null;
                                    GameObject.Destroy(_child.gameObject);

                                }
                            }
                            else
                            {
                                GameObject actorObj = new GameObject("Actor");
                                Grids[i].SetActor(actorObj.AddComponent<Actor>());
                                actorObj.transform.parent = Grids[i].transform;
                                UtilTools.InitGameObject(actorObj);
                            }

                            if (_isLoad)
                            {
                                ResManager.Instance().LoadActor("Actor/" + _rlName + "/" + _rlName, (m_battleIndex + 1) * 100 + i);
                            }

                            m_OtherActorControlers[i - 6].InitByLData(_rlData, i, dataType, false);
                        }
                    }
                    break;
                case BattleType.OTHER_CITY:
                    LevelSelectData _ocData = ResLootUIData.GetLineUpEnemyData(m_battleIndex)[i - 6];
                    BattleRecordManager.Instance().SetEnemyData(m_battleIndex, _ocData, i - 6);
                    string _ocName = string.Empty;
                    int _ocID = 0;
                    if (_ocData == null)
                    {
                        if (Grids[i].m_Actor != null)
                        {
                            Grids[i].m_Actor.Release();
                        }
                        else
                        {
                            GameObject actorObj = new GameObject("Actor");
                            Grids[i].SetActor(actorObj.AddComponent<Actor>());
                            actorObj.transform.parent = Grids[i].transform;
                            UtilTools.InitGameObject(actorObj);
                        }
                        m_OtherActorControlers[i - 6].DisAble();
                    }
                    else
                    {
                        _ocID = _ocData.m_ID;
                        ActorData _data = ActorDataManager.Instance().GetActorData(_ocID);
                        if (_data != null)
                        {
                            _ocName = _data.m_ResID.ToString();
                        }

                        bool _isLoad = true; //如果有这样一个话是否需要加载

                        if (Grids[i].m_Actor != null)
                        {
                            Transform _child = Grids[i].m_Actor.transform.GetChild(0);
                            if (_child != null && _child.name == _ocName)
                            {
                                _isLoad = false;
                                Grids[i].m_Actor.Init(true, true);
                            }
                            else
                            {
                                _child.transform.parent = null;
                                GameObject.Destroy(_child.gameObject);

                            }
                        }
                        else
                        {
                            GameObject actorObj = new GameObject("Actor");
                            Grids[i].SetActor(actorObj.AddComponent<Actor>());
                            actorObj.transform.parent = Grids[i].transform;
                            UtilTools.InitGameObject(actorObj);
                        }

                        if (_isLoad)
                        {
                            ResManager.Instance().LoadActor("Actor/" + _ocName + "/" + _ocName, (m_battleIndex + 1) * 100 + i);
                        }

                        m_OtherActorControlers[i - 6].InitByLData(_ocData, i, dataType, false);
                    }
                    break;
                // A replay reads the enemy line-up saved under the _index argument, not under
                // m_battleIndex.
                case BattleType.RECORD:
                    LevelSelectData _lsData = BattleRecordManager.Instance().GetEnemyData(_index, i - 6);
                    string _lsName = string.Empty;
                    int _lsID = 0;
                    if (_lsData == null)
                    {
                        if (Grids[i].m_Actor != null)
                        {
                            Grids[i].m_Actor.Release();
                        }
                        else
                        {
                            GameObject actorObj = new GameObject("Actor");
                            Grids[i].SetActor(actorObj.AddComponent<Actor>());
                            actorObj.transform.parent = Grids[i].transform;
                            UtilTools.InitGameObject(actorObj);
                        }
                        m_OtherActorControlers[i - 6].DisAble();
                    }
                    else
                    {
                        _lsID = _lsData.m_ID;
                        ActorData _data = ActorDataManager.Instance().GetActorData(_lsID);
                        if (_data != null)
                        {
                            _lsName = _data.m_ResID.ToString();
                        }

                        bool _isLoad = true; //如果有这样一个话是否需要加载

                        if (Grids[i].m_Actor != null)
                        {
                            Transform _child = Grids[i].m_Actor.transform.GetChild(0);
                            if (_child != null && _child.name == _lsName)
                            {
                                _isLoad = false;
                                Grids[i].m_Actor.Init(true, true);
                            }
                            else
                            {

                                _child.transform.parent = null;
                                GameObject.Destroy(_child.gameObject);

                            }
                        }
                        else
                        {
                            GameObject actorObj = new GameObject("Actor");
                            Grids[i].SetActor(actorObj.AddComponent<Actor>());
                            actorObj.transform.parent = Grids[i].transform;
                            UtilTools.InitGameObject(actorObj);
                        }

                        if (_isLoad)
                        {
                            ResManager.Instance().LoadActor("Actor/" + _lsName + "/" + _lsName, (m_battleIndex + 1) * 100 + i);
                        }

                        m_OtherActorControlers[i - 6].InitByLData(_lsData, i, dataType, false);
                    }
                    break;
                // PVP2 and BATTLEFIGHT share one branch and differ only in where the enemy line-up
                // comes from.
                case BattleType.PVP2:
                case BattleType.BATTLEFIGHT:
                    LevelSelectData _pvp2Data = dataType == BattleType.PVP2 ? PvpBattle.s_LineUpEnemyData[i - 6] : BattleFight.s_LineUpEnemyData[i - 6];
                    string _pvp2Name = string.Empty;
                    int _pvp2ID = 0;
                    if (_pvp2Data == null)
                    {
                        if (Grids[i].m_Actor != null)
                        {
                            Grids[i].m_Actor.Release();
                        }
                        else
                        {
                            GameObject actorObj = new GameObject("Actor");
                            Grids[i].SetActor(actorObj.AddComponent<Actor>());
                            actorObj.transform.parent = Grids[i].transform;
                            UtilTools.InitGameObject(actorObj);
                        }
                        m_OtherActorControlers[i - 6].DisAble();
                    }
                    else
                    {
                        _pvp2ID = _pvp2Data.m_ID;
                        ActorData _data = ActorDataManager.Instance().GetActorData(_pvp2ID);
                        if (_data != null)
                        {
                            _pvp2Name = _data.m_ResID.ToString();
                        }

                        bool _isLoad = true; //如果有这样一个话是否需要加载

                        if (Grids[i].m_Actor != null)
                        {
                            Transform _child = Grids[i].m_Actor.transform.GetChild(0);
                            if (_child != null && _child.name == _pvp2Name)
                            {
                                _isLoad = false;
                                Grids[i].m_Actor.Init(true, true);
                            }
                            else
                            {
                                _child.transform.parent = null;
                                GameObject.Destroy(_child.gameObject);

                            }
                        }
                        else
                        {
                            GameObject actorObj = new GameObject("Actor");
                            Grids[i].SetActor(actorObj.AddComponent<Actor>());
                            actorObj.transform.parent = Grids[i].transform;
                            UtilTools.InitGameObject(actorObj);
                        }

                        if (_isLoad)
                        {
                            ResManager.Instance().LoadActor("Actor/" + _pvp2Name + "/" + _pvp2Name, (m_battleIndex + 1) * 100 + i);
                        }

                        m_OtherActorControlers[i - 6].InitByLData(_pvp2Data, i, dataType, false);
                    }
                    break;
            }

            // Binds every opponent controller to its grid's actor after the branch for its type
            // has run.
            m_OtherActorControlers[i - 6].SetActor(Grids[i].m_Actor);

        }

        // Side centers are the midpoints of the two middle grids of each side. y is pinned at 0.1
        // whatever the grid heights are.
        m_OurCenter = (Grids[1].transform.position + Grids[4].transform.position) / 2;
        m_OurCenter.y = 0.1f;
        m_OtherCenter = (Grids[7].transform.position + Grids[10].transform.position) / 2;
        m_OtherCenter.y = 0.1f;

        for (int i = 0; i < 6; ++i)
        {
            // A missing camera child is skipped, so its m_Cameras entry stays as it was, null on a
            // first Init.
            Transform _transform = _battleFlag.FindChild("_Camera" + (i + 1));
            if (_transform == null)
            {
                continue;
            }
            if (m_Cameras[i] == null)
            {
                m_Cameras[i] = new CameraData();
            }

            var _camera = _transform.GetComponent<Camera>();

            // ORs in bit 9 (512 = 1 << 9), which adds layer 9 to what this camera renders before
            // its settings are copied.
            _camera.cullingMask |= 512;

            _camera.depth = 2;

            // Copies the scene camera's settings into CameraData, then adjusts the stored field of
            // view. For example, s_Screenfield 0.5 lowers it by 4.5 degrees, and at 2048×1536 or
            // 1024×768 it gains 1.5.
            CameraManager.Instance().BackUpdateCamera(_camera, m_Cameras[i]);

            if (GameManager.s_Screenfield > 0.05f)
            {
                m_Cameras[i].fieldOfView -= 9 * GameManager.s_Screenfield;
            }

            if (Screen.width == 2048 && Screen.height == 1536)
            {
                m_Cameras[i].fieldOfView += 1.5f;
            }
            else if (Screen.width == 1024 && Screen.height == 768)
            {
                m_Cameras[i].fieldOfView += 1.5f;
            }

            m_Cameras[i].isModifyCullingMark = false;
            // The scene cameras are switched off; from here on only the copied CameraData is used,
            // through SetBattleCamera.
            _transform.gameObject.SetActive(false);
            _transform.GetComponent<Camera>().enabled = false;
        }

        gameObject.SetActive(false);
        m_SceneFlag.gameObject.SetActive(false);
    }

    /// <summary>
    /// Per-frame driver. It advances the state timer, makes timed transitions for the current
    /// state, pumps BattleMsgManager, then updates all 12 controllers and the slow-motion window.
    /// Transitions requested here without Now are applied in LateUpdate of the same frame.
    /// </summary>
    public void Update()
    {
        m_StateTime += Time.deltaTime;
        switch (m_curBattleState)
        {
            case BattleState.PREPARE:

                // PREPARE moves to TIAOXIN once the timer passes s_PrePareTime. For PVP2 it also
                // builds the turn queue and tells the other player it is ready.
                if (m_StateTime >= s_PrePareTime)
                {
                    s_bFinishHelper = false;
                    SetBattleState(BattleState.TIAOXIN);
                    if (BattleManager.Instance().m_BattleType == BattleType.PVP2)
                    {
                        GetFightQueue();
                        PvpBattle.SendPvpMessage(PVP_MSG.PREPARE_READY, 0);
                    }
                }
                break;

            // BOSS_SHOW moves on after 2.45 seconds, just before the 2.5-second camera move
            // started by its entry ends.
            case BattleState.BOSS_SHOW:
                if (m_StateTime >= 2.45f)
                {
                    SetBattleState(BattleState.BOSS_SHOW2);
                    BattleUIData.Instance().ShowBoss();
                }

                break;

            case BattleState.PREPARE2:
            case BattleState.BOSS_END:
                {
                    // After preparing, a fight whose last stage has an LBoss shows that boss
                    // first; every other fight starts counting turns.
                    if (m_StateTime >= s_PrePareTime)
                    {
                        if (BattleUIData.Instance().m_LBoss != null && BattleManager.Instance().m_curBattle == (BattleManager.S_BattleCount - 1))
                        {
                            SetBattleState(BattleState.LBoss_SHOW);
                        }
                        else
                        {
                            SetBattleState(BattleState.COUNTSPEED);
                        }
                    }
                }
                break;

            // LBoss timeline, with m_bShowNpcBossState keeping each step to one run: at 0.8 s the
            // NPC show, at 1.5 s removal of the boss effect, and at 8 s in auto mode or 16 s
            // otherwise the show is hidden and turn counting starts.
            case BattleState.LBoss_SHOW:
                {
                    if (m_StateTime >= 0.8f && m_bShowNpcBossState == 0)
                    {
                        if (NpcShow.s_NpcShow != null)
                        {
                            NpcShow.s_NpcShow.Show(BattleUIData.Instance().m_LBoss.GetActor(), 0);
                        }
                        m_bShowNpcBossState = 1;
                    }
                    if (m_StateTime >= 1.5f && m_bShowNpcBossState == 1)
                    {
                        BattleManager.Instance().RemoveShowBossEffect();
                        m_bShowNpcBossState = 2;
                    }
                    if (m_StateTime >= (s_IsAuto ? 8f : 16f))
                    {
                        if (NpcShow.s_NpcShow != null)
                        {
                            NpcShow.s_NpcShow.gameObject.SetActive(false);
                        }
                        SetBattleState(BattleState.COUNTSPEED);
                    }

                }
                break;

            case BattleState.FIRST_GUIDE_VIDEO:
                BattleFirstGuideVideo.UpdateVideo();
                break;
            case BattleState.FIRST_GUIDE_VIDEO_END:
                break;
            case BattleState.HELPERPREPARE:
                
                // When the helper intro ends, a NORMAL fight goes to TIAOXIN, except battle 10002,
                // which goes straight to COUNTSPEED; a GUIDE fight goes to COUNTSPEED. Other types
                // stay in HELPERPREPARE.
                if (m_StateTime >= s_PrePareTime)
                {
                    s_bFinishHelper = true;
                    if (BattleManager.Instance().m_BattleType == BattleType.NORMAL)
                    {
                        // 10002为新手关，直接开始战斗
                        if (ActorDataManager.CurBattleID == 10002)
                        {
                            SetBattleState(BattleState.COUNTSPEED);
                        }
                        else
                        {
                            SetBattleState(BattleState.TIAOXIN);
                        }
                    }
                    else if (BattleManager.Instance().m_BattleType == BattleType.GUIDE)
                    {
                        SetBattleState(BattleState.COUNTSPEED);
                    }
                }
                break;

            case BattleState.TIAOXIN:
                if (m_StateTime >= s_PrePareTime)
                {
                    // PVP2 only starts counting once the other side's prepare message has arrived,
                    // or immediately if the other side has lost its connection. Otherwise it waits
                    // in PVPWAITING with WAITFORPREPARE.
                    if (BattleManager.Instance().m_BattleType == BattleType.PVP2)
                    {
                        if (PvpBattle.s_GetOtherPrepareMsg)
                        {
                            SetBattleState(BattleState.COUNTSPEED, true);
                        }
                        else if (PvpBattle.s_OtherLoseNet)
                        {
                            SetBattleState(BattleState.COUNTSPEED);
                        }
                        else
                        {
                            PvpBattle.s_PvpWaitState = PVP_WAIT.WAITFORPREPARE;
                            SetBattleState(BattleState.PVPWAITING, true);
                        }
                    }
                    else
                    {
                        if (BattleUIData.Instance().m_LBoss != null && BattleManager.Instance().m_curBattle == (BattleManager.S_BattleCount - 1))
                        {
                            SetBattleState(BattleState.LBoss_SHOW);
                        }
                        else
                        {
                            SetBattleState(BattleState.COUNTSPEED);
                        }
                    }

                }
                break;

            case BattleState.CINEMA:
                // Once the cinema finishes, its component is destroyed and the state it
                // intercepted is requested again. m_Cinema is now null, so SetBattleState will not
                // intercept it a second time.
                if (m_Cinema.IsFinish())
                {
                    Destroy(m_Cinema);
                    m_Cinema = null;
                    SetBattleState(m_CinemaPreState);

                    if (UIManager.Instance().m_CinemaBack != null)
                    {
                        UIManager.Instance().m_CinemaBack.m_Close = true;
                    }
                }
                break;
            // DIALOG2 is a fixed 2-second pause, entered from the FAKE_TYPE_1 rules in
            // SetBattleState, before counting resumes.
            case BattleState.DIALOG2: //开始滚动几回合使用
                if (m_StateTime >= 2f)
                {
                    SetBattleState(BattleState.COUNTSPEED);
                }
                break;
            case BattleState.DIALOG:
                // Opens at most one dialog per DIALOG entry. Before the first turn it uses the
                // battle's firstDialogs entry for this stage, or the fixed text for battle 10002
                // after the helper intro. A dialog entry is only shown when its Length is over 5.
                if (s_BattleMoveCount == 0 && !m_Dialogshow)
                {
                    m_Dialogshow = true;
                    if (s_bFinishHelper == true && ActorDataManager.CurBattleID == 10002 && BattleManager.Instance().m_curBattle == 0)
                    {
                        UIManager.Instance().ShowCinemaDialog(TextIndex.BATTLE_10002_TEXT_1, null, this);
                    }
                    else
                    {
                        battle_dialog _dialog = (battle_dialog)DataManager.s_Battle_dialog[ActorDataManager.CurBattleID];
                        if (_dialog != null)
                        {
                            if (_dialog.firstDialogs[BattleManager.Instance().m_curBattle].Length > 5)
                            {
                                UIManager.Instance().ShowCinemaDialog(_dialog.firstDialogs[BattleManager.Instance().m_curBattle], null, this, true, 5);
                            }
                        }
                    }
                }
                else if (s_BattleMoveCount != 0 && !m_Dialogshow) //需要对回合进行判定
                {
                    m_Dialogshow = true;
                    if (BattleManager.Instance().m_BattleType == BattleType.GUIDE && BattleManager.Instance().m_curBattle == 0)
                    {
                        if (s_BattleMoveCount == 1)
                        {
                            UIManager.Instance().ShowCinemaDialog(TextIndex.BATTLE_GUIDE_TEXT_1, null, this);
                        }
                        else if (s_BattleMoveCount == 2)
                        {
                            UIManager.Instance().ShowCinemaDialog(TextIndex.BATTLE_GUIDE_TEXT_2, null, this);
                        }
                        else if (s_BattleMoveCount == 7)
                        {
                            UIManager.Instance().ShowCinemaDialog(TextIndex.BATTLE_GUIDE_TEXT_3, null, this);
                        }
                        else if (s_BattleMoveCount == 8)
                        {
                            UIManager.Instance().ShowCinemaDialog(TextIndex.BATTLE_GUIDE_TEXT_4, null, this);
                        }
                    }
                    else
                    {
                        bool _guideShown = false;
                        if (BattleManager.Instance().m_BattleType == BattleType.GUIDE && BattleManager.Instance().m_curBattle == 1)
                        {
                            if (s_BattleMoveCount == 1 || s_BattleMoveCount == 2 || s_BattleMoveCount == 3)
                            {
                                if (s_BattleMoveCount == 1)
                                {
                                    UIManager.Instance().ShowCinemaDialog(TextIndex.BATTLE_GUIDE_TEXT_5, null, this);
                                }
                                else if (s_BattleMoveCount == 2)
                                {
                                    UIManager.Instance().ShowCinemaDialog(TextIndex.BATTLE_GUIDE_TEXT_6, null, this);
                                }
                                _guideShown = true;
                            }
                        }
                        if (!_guideShown)
                        {
                            battle_dialog _dialog = (battle_dialog)DataManager.s_Battle_dialog[ActorDataManager.CurBattleID];
                            if (_dialog != null)
                            {
                                if (_dialog.afterDialogs[BattleManager.Instance().m_curBattle].Length > 5)
                                {
                                    UIManager.Instance().ShowCinemaDialog(_dialog.afterDialogs[BattleManager.Instance().m_curBattle], null, this, true, 5);
                                }
                            }
                        }
                    }
                }
                // Counts time in DIALOG. This branch never leaves DIALOG itself; ShowCinemaDialog
                // receives this Battle as an argument.
                m_DialogTime += Time.deltaTime;
                break;

            case BattleState.FIRST:
                // The FIRST intro moves on to PREPARE after 3 seconds.
                if (m_DialogTime > 3)
                {
                    SetBattleState(BattleState.PREPARE);
                }
                m_DialogTime += Time.deltaTime;
                break;

            case BattleState.WAITFORINPUT:
                {
                    // Auto attackers act straight from the input state. GoToAttack's hasGoAttak
                    // guard keeps the calls on later frames from doing anything.
                    if (m_curAttackActor.isAuto)
                    {
                        GoToAttack();
                    }
                }
                break;
            case BattleState.NEXT:
                {
                    if (m_StateTime >= BATTLE_NEXT_TIME)
                    {
                        SetBattleState(BattleState.WAIT);
                        BattleManager.Instance().StartNextBattle();
                    }
                }
                break;
            // NEXT2 moves to the next stage in the same frame, without the BATTLE_NEXT_TIME wait
            // that NEXT uses.
            case BattleState.NEXT2:
                SetBattleState(BattleState.WAIT);
                BattleManager.Instance().StartNextBattle();
                break;
            case BattleState.BACKPOS:
                // After 0.5 seconds of moving back, input is requested again. SetBattleState
                // checks once more whether another move back is needed.
                if (m_StateTime >= 0.5f)
                {
                    SetBattleState(BattleState.WAITFORINPUT);
                }
                break;

            case BattleState.PREATTACK:
                // Once the push-camera time set by the PREATTACK entry has passed, the cube is
                // hidden, the screen darkens, units are hidden or shown through SetDisAppear for
                // the skill's effects, the effect camera is set up, and ATTACK is forced.
                if (m_StateTime >= s_PrePareTime)
                {
                    BattleManager.Instance().HidenCube();
                    CameraManager.Instance().SetCameraBlack(0.5f);
                    ActorControler _attacker = BattleManager.Instance().GetCurBattle().m_curAttackActor;
                    BattleManager.Instance().SetDisAppear(_attacker, _attacker.m_SkillContext.m_Defender, _attacker.m_SkillContext.m_effectList);
                    BattleEffectCamera _battleEffectCamera = transform.GetComponent<BattleEffectCamera>();
                    if (_battleEffectCamera == null)
                    {
                        _battleEffectCamera = transform.gameObject.AddComponent<BattleEffectCamera>();
                    }
                    _battleEffectCamera.InitEffectCamera(m_curAttackActor, m_curDefenderActor, m_curAttackActor.m_SkillContext.m_effectList);
                    SetBattleState(BattleState.ATTACK, false, true);
                }
                break;

            case BattleState.PREATTACK2:
                // PREATTACK2 moves the camera along a spherical path from the saved position to
                // the zoomed one, over max(s_PrePare2Time, 0.25) seconds. With s_PrePare2Time 0.5,
                // at 0.25 s it is halfway. If s_PrePare2Time is below 0.25, ATTACK starts before
                // the path is finished.
                if (m_StateTime >= s_PrePare2Time)
                {
                    ActorControler _attacker2 = BattleManager.Instance().GetCurBattle().m_curAttackActor;
                    BattleManager.Instance().SetDisAppear(_attacker2, _attacker2.m_SkillContext.m_Defender, _attacker2.m_SkillContext.m_effectList);
                    SetBattleState(BattleState.ATTACK);
                }
                else
                {
                    if (m_StateTime <= ((s_PrePare2Time > 0.25f)? s_PrePare2Time : 0.25f))
                    {
                        CameraManager.Instance().m_Camera.transform.position = Vector3.Slerp(s_PrePare2BackUpCameraPos, s_PrePare2TargetCameraPos, m_StateTime / ((s_PrePare2Time > 0.25f)? s_PrePare2Time : 0.25f));
                    }
                }
                break;
            case BattleState.WIN:
                // For RECORD (m_BattleFlag 1), the win banner and sound come 2 seconds after WIN
                // is entered, and the state then moves to WIN2.
                if (m_StateTime >= 2.0f && m_BattleFlag == 1)
                {
                    m_BattleFlag = 0;
                    BattleUIData.Instance().SetFlag(BattleUIFlag.WIN, 0);
                    AudioManager.Instance().PlayNormalAudio("Battle_Win");
                    SetBattleState(BattleState.WIN2);
                }
                break;

            case BattleState.PVPWAITING:
                // The only exit handled here is the other side losing its connection; the wait
                // state chooses where play resumes. Otherwise PVPWAITING is left by a request from
                // outside this method.
                if (PvpBattle.s_OtherLoseNet)
                {
                    if (PvpBattle.s_PvpWaitState == PVP_WAIT.WAITFORPREPARE)
                    {
                        SetBattleState(BattleState.COUNTSPEED, true);
                    }
                    else if (PvpBattle.s_PvpWaitState == PVP_WAIT.WAITFOROTHERANIM)
                    {
                        SetBattleState(BattleState.WAITFORINPUT, true);
                    }
                    else if (PvpBattle.s_PvpWaitState == PVP_WAIT.WAITFOROTHER)
                    {
                        SetBattleState(BattleState.WAITFORINPUT, true);
                    }
                }
                break;
        }
        BattleMsgManager.Instance().Update();
        // Controllers update in side order: for PVP2 or BATTLEFIGHT when this client is not on the
        // real left, the loop starts at slot 6 (i 0 → slot 6, i 6 → slot 0).
        for (int i = 0; i < 12; ++i)
        {
            int _index = i;
            if (BattleManager.Instance().m_BattleType == BattleType.PVP2 && PvpBattle.s_isRealLeft == false)
            {
                _index = (i + 6) % 12;
            }
            else if (BattleManager.Instance().m_BattleType == BattleType.BATTLEFIGHT && BattleFight.s_isRealLeft == false)
            {
                _index = (i + 6) % 12;
            }
            ActorControler _ac = GetActorByIndex(_index);
            if (_ac != null)
            {
                _ac.Update();
            }
        }

        // Time.deltaTime is scaled, so at 0.2 the 0.65-second window lasts about 3.25 real
        // seconds.
        if (m_InDieTime == true)
        {
            m_DieTime += Time.deltaTime;
            if (m_DieTime > 0.65f)
            {
                ClearDieTime();
            }
        }
    }

    /// <summary>
    /// Starts the slow-motion window. Update ends it through ClearDieTime.
    /// </summary>
    public void SetDieTime()
    {
        m_InDieTime = true;
        UtilTools.SetTimeScale(0.2f);
    }

    /// <summary>
    /// Ends slow motion and restores time scale 1. Calling it while no window is open does nothing.
    /// </summary>
    public void ClearDieTime()
    {
        if (m_InDieTime)
        {
            m_InDieTime = false;
            m_DieTime = 0;
            UtilTools.SetTimeScale(1);
            BattleUIData.Instance().SetFlag(BattleUIFlag.DIE, 0);
        }
    }

    /// <summary>
    /// Rebuilds the turn order. It collects every controller that can count speed, in the same side
    /// order as Update, computing each one's m_barFullTime, then insertion-sorts them by ascending
    /// fill time. Every controller in slots 0-11 must exist, because none is null-checked.
    /// </summary>
    public void GetFightQueue()
    {
        s_FightQueue.Clear();
        s_AllActorsList.Clear();
        for (int i = 0; i < 12; ++i)
        {
            int _index = i;
            if (BattleManager.Instance().m_BattleType == BattleType.PVP2 && PvpBattle.s_isRealLeft == false)
            {
                _index = (i + 6) % 12;
            }
            else if (BattleManager.Instance().m_BattleType == BattleType.BATTLEFIGHT && BattleFight.s_isRealLeft == false)
            {
                _index = (i + 6) % 12;
            }
            ActorControler _actor = GetActorByIndex(_index);
            if (!_actor.isActorCanCountSpeed())
            {
                continue;
            }
            _actor.GetMoveBarFullTime();
            s_AllActorsList.Add(_actor);
        }

        for (int i = 0; i < s_AllActorsList.Count; ++i)
        {
            ActorControler _actor = s_AllActorsList[i];
            // The first collected actor goes in first whatever its buffs are. After that, actors
            // with an extra-round buff jump to the front, so the last one collected ends up first.
            if (s_FightQueue.Count == 0)
            {
                s_FightQueue.Insert(0, _actor);
            }
            else if (_actor.CheckActorBuffState(BuffState.EX_ROUND) || _actor.CheckActorBuffState(BuffState.EX_ROUND2))
            {
                s_FightQueue.Insert(0, _actor);
            }
            else
            {
                // Goes in before the first queued actor with a strictly larger fill time, so equal
                // times keep collection order. Times 3, 1, 2 give [3], then [1, 3], then [1, 2,
                // 3].
                int _finsh = s_FightQueue.Count;
                for (int j = 0; j < s_FightQueue.Count; ++j)
                {
                    if (s_FightQueue[j].m_barFullTime > _actor.m_barFullTime)
                    {
                        _finsh = j;
                        break;
                    }
                }
                s_FightQueue.Insert(_finsh, _actor);
            }
        }
    }

    /// <summary>
    /// Applies the state queued during this frame's Update, and other calls, before the
    /// controllers' LateUpdate, which runs in plain slot order 0-11.
    /// </summary>
    public void LateUpdate()
    {
        UpdateState();

        for (int i = 0; i < 12; ++i)
        {
            ActorControler _ac = GetActorByIndex(i);
            if (_ac != null)
            {
                _ac.LateUpdate();
            }
        }
    }

    /// <summary>
    /// Starts the current turn's attack, once per turn because of hasGoAttak. A boss attacker, or
    /// FAKE_TYPE_1 without the dark screen, goes straight to ATTACK. Without the dark screen, and
    /// always in PVP, PVP2 and RECORD, the effect camera is tried and PREATTACK2 is used if it
    /// finds a shot. Otherwise the push-camera PREATTACK path runs.
    /// </summary>
    public void GoToAttack(ActorControler _attacker = null)
    {
        if (hasGoAttak)
        {
            return;
        }
        hasGoAttak = true;
        if (_attacker == null)
        {
            _attacker = m_curAttackActor;
        }

        ActiveSkillData _asd = (ActiveSkillData)_attacker.m_curSkill.m_Data;
        if (BattleUIData.Instance().m_Boss != null && BattleUIData.Instance().m_Boss == _attacker)
        {
            SetBattleState(BattleState.ATTACK, false, true);
        }
        else if (_asd.m_showBlack == false || BattleManager.Instance().m_BattleType == BattleType.PVP2 || BattleManager.Instance().m_BattleType == BattleType.RECORD || BattleManager.Instance().m_BattleType == BattleType.PVP)
        {
            if (BattleManager.Instance().m_BattleType == BattleType.FAKE_TYPE_1)
            {
                SetBattleState(BattleState.ATTACK, false, true);
            }
            else
            {
                BattleEffectCamera _battleEffectCamera = transform.GetComponent<BattleEffectCamera>();
                if (_battleEffectCamera == null)
                {
                    _battleEffectCamera = transform.gameObject.AddComponent<BattleEffectCamera>();
                }
                // PREATTACK2 is used only when the effect camera found a shot and the fight is not
                // GUIDE.
                bool _bfound = _battleEffectCamera.InitEffectCamera(_attacker, m_curDefenderActor, _attacker.m_SkillContext.m_effectList);
                if (_bfound && BattleManager.Instance().m_BattleType != BattleType.GUIDE)
                {
                    SetBattleState(BattleState.PREATTACK2, false, true);
                }
                else
                {
                    SetBattleState(BattleState.ATTACK, false, true);
                }
            }
        }
        else
        {
            // The dark-screen path clears queued battle messages and hides units through
            // SetRealDisAppear before the push camera starts.
            BattleMsgManager.Instance().Clear();
            BattleManager.Instance().SetRealDisAppear(_attacker);
            SetBattleState(BattleState.PREATTACK);
        }

        // Manual attackers have their skill bar hidden once the attack starts.
        if (_attacker.isAuto == false)
        {
            BattleUIData.Instance().ShowSkill(false);
        }
    }

    /// <summary>
    /// Switches the view to a stored camera, with a delay and a mode. A SELECT2 request whose data
    /// is missing uses SELECT instead. The other indexes must have been filled by Init.
    /// </summary>
    public void SetBattleCamera(int Index, float delayTime = 0f, int _Mode = 0)
    {
        if (Index == CAMERA_INDEX_SELECT2 && m_Cameras[Index] == null)
        {
            Index = CAMERA_INDEX_SELECT;
        }

        CameraManager.Instance().m_curBattleCamera = Index;

        CameraManager.Instance().ChangeCameraTo(delayTime, m_Cameras[Index], _Mode);
    }

    /// <summary>
    /// Queues a state after a chain of rewrites: result, dialog, helper, cinema, guide and
    /// first-guide-video rules can each swap the state that was asked for. The result goes into
    /// m_StateToSet and is applied now when Now is set, otherwise in the next LateUpdate. force
    /// lets the same state run its entry actions again.
    /// </summary>
    public void SetBattleState(BattleState _state, bool Now = false, bool force = false)
    {
        // Once a result is decided, new turns are refused so the end-of-fight states cannot be
        // overwritten.
        if (m_hasCheck)
        {
            if (_state == BattleState.COUNTSPEED)
            {
                return;
            }
        }

        // Leaving a stage or ending the fight turns off the fast-resolve and skip flags.
        if (_state == BattleState.NEXT || _state == BattleState.NEXT2)
        {
            s_isSetSkipFight = false;
            s_isAutoToEnd = false;
        }
        if (_state == BattleState.WIN || _state == BattleState.FAIL)
        {
            s_isAutoToEnd = false;
            s_isSetSkipFight = false;
            BattleEffectCamera _battleEffectCamera = transform.GetComponent<BattleEffectCamera>();
            if (_battleEffectCamera != null)
            {
                _battleEffectCamera.StopEffectCamera();
            }
        }

        // For GUIDE and FAKE_TYPE_1, WIN is never queued. If a dialog is already showing,
        // m_GetCity is shown; otherwise an after-dialog longer than 5 is queued as DIALOG, and
        // with no such dialog m_GetCity is shown. The early return skips every rule below.
        if (_state == BattleState.WIN)
        {
            if (BattleManager.Instance().m_BattleType == BattleType.GUIDE || BattleManager.Instance().m_BattleType == BattleType.FAKE_TYPE_1)
            {
                if (m_curBattleState == BattleState.DIALOG)
                {
                    BattleUIData.Instance().m_GetCity.SetActive(true);
                }
                else
                {
                    battle_dialog _dialog = (battle_dialog)DataManager.s_Battle_dialog[ActorDataManager.CurBattleID];

                    if (_dialog != null && _dialog.afterDialogs[BattleManager.Instance().m_curBattle].Length > 5)
                    {
                        _state = BattleState.DIALOG;
                        m_StateToSet = _state;
                        m_foceSet = force;
                        if (Now)
                        {
                            UpdateState();
                        }
                    }
                    else
                    {
                        BattleUIData.Instance().m_GetCity.SetActive(true);
                    }
                }
                return;
            }
        }
        // An attacker that changed position, and must move back once it has attacked, goes to
        // BACKPOS instead. For FRONT and BACK that happens when its swap partner is dead and not
        // BLOCK-buffed and it is neither FIX- nor NET-buffed. For CHANGEROW it happens when it is
        // neither FIX- nor NET-buffed and the partner can still change position.
        if (_state == BattleState.WAITFORINPUT)
        {
            if (m_curAttackActor.m_ChangePosType != ChangePosType.NOCHANGE && m_curAttackActor.m_BackType == PosBackType.WHENATTACK)
            {
                if (m_curAttackActor.m_ChangePosType == ChangePosType.FRONT || m_curAttackActor.m_ChangePosType == ChangePosType.BACK)
                {
                    if (!m_curAttackActor.m_ChangedTo.IsActorAlive() && !m_curAttackActor.m_ChangedTo.CheckActorBuffState(BuffState.BLOCK) && !m_curAttackActor.CheckActorBuffState(BuffState.FIX) && !m_curAttackActor.CheckActorBuffState(BuffState.NET))
                    {
                        _state = BattleState.BACKPOS;
                    }
                }
                else if (m_curAttackActor.m_ChangePosType == ChangePosType.CHANGEROW && !m_curAttackActor.CheckActorBuffState(BuffState.FIX) && !m_curAttackActor.CheckActorBuffState(BuffState.NET) && !m_curAttackActor.m_ChangedTo.isAcotrCanNotChangePos())
                {
                    _state = BattleState.BACKPOS;
                }
            }
        }

        // These types always report through WIN: a FAIL request becomes WIN with s_FinalResult 1,
        // and any other request resets s_FinalResult to 2.
        if (BattleManager.Instance().m_BattleType == BattleType.MAP_BOSS || BattleManager.Instance().m_BattleType == BattleType.RECORD || BattleManager.Instance().m_BattleType == BattleType.UNION_RAID)
        {
            s_FinalResult = 2;
            if (_state == BattleState.FAIL)
            {
                s_FinalResult = 1;
                _state = BattleState.WIN;
            }
        }
        // TIAOXIN on the first turn of an unstarred NORMAL or GUIDE fight turns into DIALOG when
        // there is a firstDialogs entry longer than 5. Otherwise stage 0 of a NORMAL fight with a
        // level helper goes to HELPERPREPARE. The whole check runs only when there is no helper or
        // the helper index list is not empty.
        if (_state == BattleState.TIAOXIN)
        {
            if (m_curBattleState != BattleState.DIALOG && m_curBattleState != BattleState.HELPERPREPARE)
            {

                if (s_BattleMoveCount == 0)
                {
                    if (BattleManager.Instance().m_BattleType == BattleType.NORMAL || BattleManager.Instance().m_BattleType == BattleType.GUIDE)
                    {
                        if (DataManager.GetBattleInfo(ActorDataManager.CurBattleID).star == 0)
                        {
                            if (LevelUIData.s_bLevelHeperExist == false || BattleManager.Instance().m_CurHelperIndex.size != 0)
                            {
                                battle_dialog _dialog = (battle_dialog)DataManager.s_Battle_dialog[ActorDataManager.CurBattleID];
                                if (_dialog != null && _dialog.firstDialogs[BattleManager.Instance().m_curBattle].Length > 5)
                                {
                                    _state = BattleState.DIALOG;
                                }
                                else if (BattleManager.Instance().m_curBattle == 0 && BattleManager.Instance().m_BattleType == BattleType.NORMAL)
                                {
                                    if (LevelUIData.s_bLevelHeperExist == true)
                                    {
                                        _state = BattleState.HELPERPREPARE;
                                    }
                                }
                            }
                        }
                    }
                }
            }
            else if (m_curBattleState == BattleState.DIALOG && BattleManager.Instance().m_BattleType == BattleType.NORMAL &&
                LevelUIData.s_bLevelHeperExist == true && BattleManager.Instance().m_curBattle == 0 && BattleManager.Instance().m_CurHelperIndex.size > 0)
            {
                _state = BattleState.HELPERPREPARE;
            }

        }
        else if (ActorDataManager.CurBattleID == 10002 && BattleManager.Instance().m_curBattle == 0 && _state == BattleState.COUNTSPEED && m_curBattleState != BattleState.DIALOG && s_BattleMoveCount == 0
            && LevelUIData.s_bLevelHeperExist == true &&
            BattleManager.Instance().m_CurHelperIndex.size > 0
            && DataManager.GetBattleInfo(ActorDataManager.CurBattleID).star == 0)
        {
            // 10002为新手关，战斗开始为了不跳该剧情
            // 此时如果进入自动循环会跳过该剧情播放
            _state = BattleState.DIALOG;
        }
        else
        {
            if (_state == BattleState.COUNTSPEED && m_curBattleState != BattleState.DIALOG && m_curBattleState != BattleState.HELPERPREPARE)
            {
                // GUIDE fights with helpers get a dialog before counting at turns 1 and 2 of stage
                // 1, and at turns 1, 2, 7 and 8 of stage 0.
                if (((s_BattleMoveCount == 1 || s_BattleMoveCount == 2) && BattleManager.Instance().m_curBattle == 1) ||
                    ((s_BattleMoveCount == 1 || s_BattleMoveCount == 2 || s_BattleMoveCount == 7 || s_BattleMoveCount == 8) && BattleManager.Instance().m_curBattle == 0))
                {
                    if (BattleManager.Instance().m_BattleType == BattleType.GUIDE &&
                    LevelUIData.s_bLevelHeperExist == true && BattleManager.Instance().m_CurHelperIndex.size > 0)
                    {
                        _state = BattleState.DIALOG;

                    }
                }
            }

            if (_state == BattleState.COUNTSPEED && m_curBattleState != BattleState.DIALOG && m_curBattleState != BattleState.DIALOG2 && m_curBattleState != BattleState.HELPERPREPARE)
            {
                // FAKE_TYPE_1 stage 0 pauses in DIALOG2 at turns 3 and 11 with a speech balloon:
                // over HUD 7 at turn 3, which also turns slot 2 to auto, reports game step FIGHT2
                // and sets it idle, and over HUD 1 at turn 11.
                if ((s_BattleMoveCount == 3 || s_BattleMoveCount == 11) && (BattleManager.Instance().m_curBattle == 0 && BattleManager.Instance().m_BattleType == BattleType.FAKE_TYPE_1))
                {
                    _state = BattleState.DIALOG2;
                    if (s_BattleMoveCount == 3)
                    {
                        UIManager.Instance().m_Huds[7].ShowBall(TextIndex.FAKE_TEXT1);
                        s_ActorControlers[2].isAuto = true;
                        GameManager.SendGameStep(GAME_STEP.FIGHT2, 1);
                        s_ActorControlers[2].SetActorState(ActorState.IDLE, true, true);
                    }
                    else
                    {
                        UIManager.Instance().m_Huds[1].ShowBall(TextIndex.FAKE_TEXT2);
                    }

                }
            }

            if (_state == BattleState.COUNTSPEED)
            {
                //攻击之前特殊处理
                if ((s_BattleMoveCount == 12 || s_BattleMoveCount == 17) && (BattleManager.Instance().m_curBattle == 0 && BattleManager.Instance().m_BattleType == BattleType.FAKE_TYPE_1))
                {
                    if (s_BattleMoveCount == 12)
                    {
                        ActorControler _actorControler1 = GetActorByIndex(4);
                        if (_actorControler1 != null)
                        {
                            _actorControler1.isAuto = true;
                            _actorControler1.m_Info.m_CaseID = -999;
                        }
                    }
                    else
                    {
                        ActorControler _actorControler1 = GetActorByIndex(1);
                        if (_actorControler1 != null)
                        {
                            _actorControler1.isAuto = true;
                            _actorControler1.m_Info.m_CaseID = -999;
                        }
                    }
                }

                // FAKE_TYPE_1 stage 0 turn steps: at turn 1 slot 4 goes manual and a drag guide
                // points at the first skill button; at turn 2 it returns to auto; at turn 16 game
                // step FIGHT3 is reported.
                if ((s_BattleMoveCount == 1 || s_BattleMoveCount == 2 || s_BattleMoveCount == 16) && (BattleManager.Instance().m_curBattle == 0 && BattleManager.Instance().m_BattleType == BattleType.FAKE_TYPE_1))
                {
                    if (s_BattleMoveCount == 1)
                    {
                        s_ActorControlers[4].isAuto = false;
                        GuideManager.InitLocalGuideDrag("UI Root/UI_BATTLE/UI_BattleUI/Context/BottomRight/Skills/Skill1", string.Empty, GuideSpecailTalkingType.Up);
                        GameManager.SendGameStep(GAME_STEP.FIGHT1, 0);
                    }
                    else if (s_BattleMoveCount == 2)
                    {
                        s_ActorControlers[4].isAuto = true;
                        GameManager.SendGameStep(GAME_STEP.FIGHT2, 0);
                    }
                    else if (s_BattleMoveCount == 3)
                    {
                        s_ActorControlers[2].isAuto = true;
                    }
                    else
                    {
                        GameManager.SendGameStep(GAME_STEP.FIGHT3, 0);
                    }
                }
                else if (m_curBattleState == BattleState.DIALOG && s_BattleMoveCount == 1 && BattleManager.Instance().m_BattleType == BattleType.GUIDE && LevelUIData.s_bLevelHeperExist == true && BattleManager.Instance().m_curBattle == 0 && BattleManager.Instance().m_CurHelperIndex.size > 0)
                {
                    _state = BattleState.HELPERPREPARE;
                }
                else if (BattleManager.Instance().m_curBattle != 0 && _state == BattleState.COUNTSPEED && m_curBattleState != BattleState.DIALOG && s_BattleMoveCount == 0)
                {
                    if (BattleManager.Instance().m_BattleType == BattleType.NORMAL || BattleManager.Instance().m_BattleType == BattleType.GUIDE)
                    {
                        if (DataManager.GetBattleInfo(ActorDataManager.CurBattleID).star == 0)
                        {
                            battle_dialog _dialog = (battle_dialog)DataManager.s_Battle_dialog[ActorDataManager.CurBattleID];
                            if (_dialog != null)
                            {
                                if (_dialog.firstDialogs[BattleManager.Instance().m_curBattle].Length > 5)
                                {
                                    _state = BattleState.DIALOG;
                                }
                            }
                        }
                    }
                }
            }
        }

        // A win of an unstarred NORMAL or GUIDE fight shows the stage's after-dialog first. When
        // the current state is already DIALOG, the WIN request goes through.
        if (_state == BattleState.WIN && m_curBattleState != BattleState.DIALOG)
        {
            if (BattleManager.Instance().m_BattleType == BattleType.NORMAL || BattleManager.Instance().m_BattleType == BattleType.GUIDE)
            {
                if (DataManager.GetBattleInfo(ActorDataManager.CurBattleID).star == 0)
                {
                    battle_dialog _dialog = (battle_dialog)DataManager.s_Battle_dialog[ActorDataManager.CurBattleID];
                    if (_dialog != null)
                    {
                        if (_dialog.afterDialogs[BattleManager.Instance().m_curBattle].Length > 5)
                        {
                            _state = BattleState.DIALOG;
                        }
                    }
                }
            }
        }

        // Whichever request matches the cinema's trigger state is replaced by CINEMA, and the
        // request is saved to resume later. A request made while the cinema is playing is not
        // intercepted again.
        if (m_Cinema != null && _state == m_CinemaState)
        {
            if (m_curBattleState != BattleState.CINEMA)
            {
                m_CinemaPreState = _state;
                _state = BattleState.CINEMA;
            }
        }

        // During the first guide, NEXT2 is held back for the guide video. The first time, the
        // device quality is also settled: a successful low-phone check picks one of two reduced
        // settings by s_HighCount and screen width, a failed check records state 2, and the chosen
        // state is saved in PlayerPrefs under "LowSet".
        if (GameManager.s_InFirstGuide && _state == BattleState.NEXT2)
        {
            if (m_curBattleState != BattleState.FIRST_GUIDE_VIDEO)
            {
                if (QulitySetter.s_LowPhoneState == 0 && GameManager.s_InFirstGuide)
                {
                    if (QulitySetter.s_LowCheckSuccess)
                    {
                        //极低配机器
                        if (QulitySetter.s_HighCount <= 6 && Screen.width < 1280)
                        {
                            QulitySetter.s_LowPhoneState = 3;
                            GameManager.s_LowMemory = true;
                            QulitySetter.SetLowphone2();
                            Debug.LogError("Phone Set To Very Low~~~~~~~~~~~~~~~~~~" + QulitySetter.s_HighCount);
                        }
                        else
                        {
                            QulitySetter.s_LowPhoneState = 1;
                            GameManager.s_LowMemory = true;
                            QulitySetter.SetLowphone();
                            Debug.LogError("Phone Set To Low~~~~~~~~~~~~~~~~~~" + QulitySetter.s_HighCount);
                        }
                    }
                    else
                    {
                        QulitySetter.s_LowPhoneState = 2;
                    }

                    QulitySetter.s_startCheckPhone = false;
                    PlayerPrefs.SetInt("LowSet", QulitySetter.s_LowPhoneState);
                    PlayerPrefs.Save();
                }

                m_CinemaPreState = _state;
                _state = BattleState.FIRST_GUIDE_VIDEO;
            }
        }

        // Leaving PVPWAITING for any state removes the waiting UI.
        if (m_curBattleState == BattleState.PVPWAITING)
        {
            BattleUIData.Instance().HidenWait();
        }
        m_StateToSet = _state;
        m_foceSet = force;
        if (Now)
        {
            UpdateState();
        }
    }

    /// <summary>
    /// Applies the pending state. The slot is cleared before RealSetBattleState runs, so a state
    /// requested by the entry actions, such as COUNTSPEED asking for WAITFORINPUT, stays pending
    /// for the next call instead of being erased.
    /// </summary>
    public void UpdateState()
    {
        if (m_StateToSet != BattleState.NONE)
        {
            BattleState _state = m_StateToSet;
            m_StateToSet = BattleState.NONE;
            RealSetBattleState(_state);
        }
    }

    /// <summary>
    /// Runs the entry actions of _state. Re-entering the current state is ignored unless the
    /// pending request was forced. Every real transition saves the previous state and restarts the
    /// state timer.
    /// </summary>
    public void RealSetBattleState(BattleState _state)
    {
        if (m_curBattleState == _state && m_foceSet == false)
        {
            return;
        }
        m_lastBattleState = m_curBattleState;
        m_curBattleState = _state;
        m_StateTime = 0;
        switch (_state)
        {
            case BattleState.PREPARE:
                // Turns the grids back on, which the FIRST entry had hidden, hides all HUDs and
                // puts every living unit into PREPARE. s_PrePareTime is 0 here, so the camera
                // switch has no delay.
                for (int i = 0; i < 12; ++i)
                {
                    Grids[i].gameObject.SetActive(true);
                }
                s_PrePareTime = 0;
                ActorControler _ac = null;
                for (int i = 0; i < MAX_ACTORS * 2; ++i)
                {
                    UIManager.Instance().m_Huds[i].SetState(HUDState.Hidden);
                    _ac = GetActorByIndex(i);
                    if (_ac.IsActorAlive())
                    {
                        _ac.SetActorState(ActorState.PREPARE);
                        if (m_CameraTarget == null)
                        {
                            m_CameraTarget = _ac.GetActor();
                        }
                    }
                }
                BattleUIData.Instance().SetFlag(BattleUIFlag.IN_BATTLE, 0);
                BattleUIData.Instance().SetFlag(BattleUIFlag.FOCUS, 0);
                if (BattleManager.Instance().m_BattleType == BattleType.NORMAL && GuideManager.CheckGuideRuning() && ActorDataManager.s_isGuide)
                {
                    BattleUIData.Instance().m_bShowGuide = true;
                }
                int pc = s_IsAuto ? CAMERA_INDEX_AUTO : CAMERA_INDEX_SELECT;
                SetBattleCamera(pc, s_PrePareTime / 2, 0);
                break;
            case BattleState.FIRST_GUIDE_VIDEO:
                BattleFirstGuideVideo.s_BattleObj = gameObject;
                BattleFirstGuideVideo.Init();
                break;
            case BattleState.FIRST_GUIDE_VIDEO_END:
                {
                    BattleUIData.Instance().m_VideoEnd.SetActive(true);
                }
                break;
            // Helper intro. Living units listed in m_CurHelperIndex play HELP_PREPARE and the
            // others idle. The first helper's voice (ID + "_0") plays unless the first guide is
            // running.
            case BattleState.HELPERPREPARE:
                {
                    BattleUIData.Instance().m_ShipShow.Show();
                    ActorControler _tempAc = null;
                    bool m_bPlaySound = false;
                    for (int ai = 0; ai < 12; ai++)
                    {
                        _tempAc = GetActorByIndex(ai);
                        if (_tempAc.IsActorAlive())
                        {
                            if (BattleManager.Instance().m_CurHelperIndex.Contains(ai))
                            {
                                _tempAc.SetActorState(ActorState.HELP_PREPARE, false);
                                if (m_bPlaySound == false && !GameManager.s_InFirstGuide)
                                {
                                    AudioManager.Instance().PlayNormalAudio(_tempAc.m_Info.m_ID + "_0");
                                    m_bPlaySound = true;
                                }
                            }
                            else
                            {
                                _tempAc.SetActorState(ActorState.IDLE, false);
                            }
                        }
                    }
                    // Moves the scene's BattleShip toward grid 1. It needs at least two
                    // TweenPosition and three TweenScale components, and each entry adds one more
                    // second to the delays they already have.
                    Transform _transform = SceneManager.Instance().m_BattleSceneObject.transform.FindChild("SceneFlag/Battle0").FindChild("BattleShip");
                    if(_transform != null)
                    {
                        Vector3 _pos = Grids[1].transform.localPosition;
                        _transform.gameObject.SetActive(true);
                        TweenPosition[] _tweenPositions = _transform.GetComponents<TweenPosition>();
                        _tweenPositions[0].enabled = true;
                        _tweenPositions[0].ResetToBeginning();
                        _tweenPositions[0].to = _pos;
                        _tweenPositions[0].delay += 1;
                        _tweenPositions[1].enabled = true;
                        _tweenPositions[1].ResetToBeginning();
                        _tweenPositions[1].from = _pos;
                        _tweenPositions[1].delay += 1;

                        TweenScale[] _tweenScales = _transform.GetComponents<TweenScale>();
                        _tweenScales[0].enabled = true;
                        _tweenScales[0].ResetToBeginning();
                        _tweenScales[0].delay += 1;
                        _tweenScales[1].enabled = true;
                        _tweenScales[1].ResetToBeginning();
                        _tweenScales[1].delay += 1;
                        _tweenScales[2].enabled = true;
                        _tweenScales[2].ResetToBeginning();
                        _tweenScales[2].delay += 1;
                    }
                }
                break;
            // Resets the boss-show steps and attaches the show effect to the LBoss. Update drives
            // the rest of the timeline.
            case BattleState.LBoss_SHOW:
                {
                    m_bShowNpcBossState = 0;
                    BattleManager.Instance().AttachShowBossEffect(BattleUIData.Instance().m_LBoss.GetActor());
                }
                break;
            // Boss intro. It empties the turn queue, hides every HUD and every living unit except
            // the boss, removes dead units' models and corpses, plays the boss's "random"
            // animation and moves to the BOSSEND camera over 2.5 seconds.
            case BattleState.BOSS_SHOW:
                s_FightQueue.Clear();
                BattleUIData.Instance().SetFlag(BattleUIFlag.INBOSSMAGIC, 1);
                BattleUIData.Instance().m_BlackModify = 3.5f;
                BattleUIData.Instance().SetFlag(BattleUIFlag.GUIDE, 0);
                {
                    ActorControler _ac2 = null;
                    for (int i = 0; i < MAX_ACTORS * 2; ++i)
                    {
                        UIManager.Instance().m_Huds[i].SetState(HUDState.Hidden);
                        _ac2 = GetActorByIndex(i);
                        if (_ac2.IsActorAlive() && BattleUIData.Instance().m_Boss != _ac2)
                        {
                            _ac2.GetActor().gameObject.SetActive(false);
                        }
                        if ((_ac2.CheckFlag(AF.Die | AF.Death)) && _ac2.GetActor() != null && _ac2.GetActor().m_Mode != null)
                        {
                            _ac2.GetActor().m_Mode.SetActive(false);
                            _ac2.GetActor().RemoveCorpse();
                        }

                        if (m_CameraTarget == null)
                        {
                            m_CameraTarget = _ac2.GetActor();
                        }
                    }
                    BattleUIData.Instance().m_Boss.SetActorState(ActorState.BossShow);
                    BattleUIData.Instance().m_Boss.SetAnim("random", false, false, 1);
                }
                SetBattleCamera(CAMERA_INDEX_BOSSEND, 2.5f, 1);
                break;

            // Ends the boss intro. Every actor object is turned back on, living units prepare and
            // living opponents fire their Appear passives. s_PrePareTime is 0, so the camera delay
            // 0 * 0.95 is 0.
            case BattleState.BOSS_END:
                s_PrePareTime = 0;
                ActorControler _ac3 = null;
                for (int i = 0; i < MAX_ACTORS * 2; ++i)
                {
                    _ac3 = GetActorByIndex(i);
                    _ac3.GetActor().gameObject.SetActive(true);
                    if (_ac3.IsActorAlive())
                    {
                        _ac3.GetActor().m_Mode.SetActive(true);
                        _ac3.SetActorState(ActorState.PREPARE);
                        if (i >= 6)
                        {
                            _ac3.UpdatePassiveSkill(PassiveSkillTrigger.Appear);
                        }
                    }
                }
                float _bosstime = s_PrePareTime * 0.95f;
                BattleUIData.Instance().SetFlag(BattleUIFlag.IN_BATTLE, 0);
                int bAuto = s_IsAuto ? CAMERA_INDEX_AUTO : CAMERA_INDEX_SELECT;
                SetBattleCamera(bAuto, _bosstime, 0);
                break;

            // Preparation for a later stage: the same reset as PREPARE, plus Appear passives for
            // living opponents and removal of dead units' models and corpses.
            case BattleState.PREPARE2:
                s_FightQueue.Clear();

                BattleUIData.Instance().SetFlag(BattleUIFlag.INBOSSMAGIC, 1);
                s_PrePareTime = 0;
                BattleUIData.Instance().SetFlag(BattleUIFlag.GUIDE, 0);
                BattleUIData.Instance().SetFlag(BattleUIFlag.FOCUS, 0);
                ActorControler aControler = null;
                for (int i = 0; i < MAX_ACTORS * 2; ++i)
                {
                    UIManager.Instance().m_Huds[i].SetState(HUDState.Hidden);
                    aControler = GetActorByIndex(i);
                    if (aControler.IsActorAlive())
                    {
                        aControler.SetActorState(ActorState.PREPARE);
                        if (i >= 6)
                        {
                            aControler.UpdatePassiveSkill(PassiveSkillTrigger.Appear);
                        }
                    }
                    if ((aControler.CheckFlag(AF.Die | AF.Death)))
                    {
                        if (aControler.GetActor().m_Mode != null)
                        {
                            aControler.GetActor().m_Mode.SetActive(false);
                        }
                        aControler.GetActor().RemoveCorpse();
                    }

                    if (m_CameraTarget == null)
                    {
                        m_CameraTarget = aControler.GetActor();
                    }
                }
                BattleUIData.Instance().SetFlag(BattleUIFlag.IN_BATTLE, 0);
                float time2 = s_PrePareTime * 0.95f;
                int b2Auto = s_IsAuto ? CAMERA_INDEX_AUTO : CAMERA_INDEX_SELECT;
                SetBattleCamera(b2Auto, time2, 0);
                break;

            // Every living unit plays TIAOXIN. s_PrePareTime 0 lets Update move on in the next
            // frame.
            case BattleState.TIAOXIN:
                s_PrePareTime = 0;
                ActorControler tempAControler = null;
                for (int i = 0; i < MAX_ACTORS * 2; ++i)
                {
                    tempAControler = GetActorByIndex(i);
                    if (tempAControler.IsActorAlive())
                    {
                        tempAControler.SetActorState(ActorState.TIAOXIN, false);
                    }
                }
                break;

            // Swaps the attacker back into place: both units play CHANGEBACK. A row change clears
            // the partner's change record as well as the attacker's.
            case BattleState.BACKPOS:
                m_curAttackActor.ChangePos();
                m_curAttackActor.SetActorState(ActorState.CHANGEBACK);
                m_curAttackActor.m_ChangedTo.SetActorState(ActorState.CHANGEBACK);
                if (m_curAttackActor.m_ChangePosType == ChangePosType.CHANGEROW)
                {
                    m_curAttackActor.m_ChangedTo.ClearChange();
                }
                m_curAttackActor.ClearChange();
                break;

            // Starts a turn. It shows the battle UI when coming from an opening state, counts the
            // turn, checks for a result, idles units and handles rebirths, rebuilds the queue,
            // lets CountSpeed choose the attacker and advance everyone, refreshes the HUDs,
            // deducts round time and then asks for input or waiting.
            case BattleState.COUNTSPEED:
                if (m_lastBattleState == BattleState.PREPARE || m_lastBattleState == BattleState.PREPARE2 ||m_lastBattleState == BattleState.BOSS_END || m_lastBattleState == BattleState.LBoss_SHOW || m_lastBattleState == BattleState.TIAOXIN || ((m_lastBattleState == BattleState.DIALOG || m_lastBattleState == BattleState.HELPERPREPARE) && (BattleManager.Instance().m_BattleType == BattleType.NORMAL || BattleManager.Instance().m_BattleType == BattleType.GUIDE || BattleManager.Instance().m_BattleType == BattleType.FAKE_TYPE_1)) || m_lastBattleState == BattleState.PVPWAITING)
                {
                    if (BattleManager.Instance().IsRealBattle() || BattleManager.Instance().m_BattleType == BattleType.GUIDE || BattleManager.Instance().m_BattleType == BattleType.FAKE_TYPE_1)
                    {
                        BattleUIData.Instance().ShowUI(true, BattleManager.Instance().m_BattleType);
                    }
                    m_CameraTarget = null;
                    if (m_lastBattleState == BattleState.BOSS_END)
                    {
                        BattleUIData.Instance().SetFlag(BattleUIFlag.COUNTSPEED, 1);
                        BattleUIData.Instance().SetFlag(int.MinValue, 0);
                    }
                }

                // Only a change into COUNTSPEED counts as a new turn. The forced re-entry used
                // when the chosen attacker is dead does not count again.
                if (m_lastBattleState != BattleState.COUNTSPEED)
                {
                    ++s_BattleMoveCount;
                }

                for (int i = 0; i < 12; ++i)
                {
                    UIManager.Instance().m_Huds[i].m_Actor.ClearAllModify();
                }

                // If CheckWinOrLose has applied a result, FAIL, WIN or NEXT are already entered at
                // this point, because it passes Now. The break keeps the rest of this entry from
                // running over that state.
                if (CheckWinOrLose())
                {
                    break;
                }

                _ac = null;
                for (int i = 0; i < MAX_ACTORS * 2; ++i)
                {
                    int _index = i;
                    if (BattleManager.Instance().m_BattleType == BattleType.PVP2 && PvpBattle.s_isRealLeft == false)
                    {
                        _index = (i + 6) % 12;
                    }
                    else if (BattleManager.Instance().m_BattleType == BattleType.BATTLEFIGHT && BattleFight.s_isRealLeft == false)
                    {
                        _index = (i + 6) % 12;
                    }
                    _ac = GetActorByIndex(_index);
                    if (_ac.IsActorAlive() && _ac.m_curActorState != ActorState.BEATTACK)
                    {
                        _ac.SetActorState(ActorState.IDLE, false);
                    }


                    // Rebirth takes two passes. A unit with m_Step above 0 has it set to 0; at the
                    // next COUNTSPEED it revives with HP m_InitHp + m_HpAdd × (level − 1) from the
                    // Reborn buff, at level 1 without the buff. For example, 100 + 50 × (3 − 1) =
                    // 200.
                    if (_ac.m_Reborn != null)
                    {
                        if (_ac.m_Reborn.m_Step <= 0)
                        {
                            //复活

                            int _reLevel = 1;

                            Buffer _rebornBuff = _ac.m_Info.GetBuffByType(BuffSpecialType.Reborn);

                            if (_rebornBuff != null)
                            {
                                _reLevel = _rebornBuff.m_Level;
                            }
                            _ac.m_Info.RemoveBuff(BuffSpecialType.Reborn);

                            _ac.m_Info.SetCurHp((int)(_ac.m_Reborn.m_InitHp + _ac.m_Reborn.m_HpAdd * (_reLevel - 1)));

                            _ac.m_Info.SetPreMp(_ac.m_Reborn.m_InitMp + _ac.m_Reborn.m_MpAdd * (_reLevel - 1));
                            Buffer _feiHuanDan = _ac.m_Info.GetBuffByType(BuffSpecialType.FeiHuangDan);
                            if (_feiHuanDan != null)
                            {
                                _ac.SetActorState(ActorState.REBORN2);
                            }
                            else
                            {
                                _ac.SetActorState(ActorState.REBORN);
                            }
                            _ac.m_Reborn = null;
                        }
                        else
                        {
                            _ac.m_Reborn.m_Step = 0;
                        }
                    }
                }
                // A zero count before the rebuild raises the FAST flag, otherwise TURN.
                // GetFightQueue must run before CountSpeed, because CountSpeed reads the
                // m_barFullTime values it computes.
                s_LastQueueSize = s_FightQueue.Count;

                GetFightQueue();
                if (s_LastQueueSize == 0)
                {
                    BattleUIData.Instance().SetFlag(BattleUIFlag.FAST, 1);
                }
                else
                {
                    BattleUIData.Instance().SetFlag(BattleUIFlag.TURN, 1);
                }
                CountSpeed();
                BattleUIData.Instance().SetFlag(BattleUIFlag.AUTO, 1);

                // In FAKE_TYPE_1, whether HUD bars show follows the newly chosen attacker's auto
                // flag, not s_IsAuto.
                bool tempAuto = s_IsAuto;
                if (BattleManager.Instance().m_BattleType == BattleType.FAKE_TYPE_1 && m_curAttackActor != null)
                {
                    tempAuto = m_curAttackActor.isAuto;
                }

                for (int i = 0; i < 12; ++i)
                {
                    int _index = i;
                    if (BattleManager.Instance().m_BattleType == BattleType.PVP2 && PvpBattle.s_isRealLeft == false)
                    {
                        _index = (i + 6) % 12;
                    }
                    else if (BattleManager.Instance().m_BattleType == BattleType.BATTLEFIGHT && BattleFight.s_isRealLeft == false)
                    {
                        _index = (i + 6) % 12;
                    }
                    _ac = GetActorByIndex(_index);
                    if (_ac.IsActorCanShowHud() && !tempAuto)
                    {
                        UIManager.Instance().m_Huds[_index].SetState(HUDState.ShowBar);
                    }
                    else
                    {
                        UIManager.Instance().m_Huds[_index].SetState(HUDState.Hidden);
                    }
                    // m_MoveBar3 is the bar value kept for display: readings below 25 become 0,
                    // and an extra-round unit shows a full 100.
                    _ac.m_Info.m_MoveBar3 = _ac.m_Info.GetMoveBar();
                    if (_ac.m_Info.m_MoveBar3 < 25)
                    {
                        _ac.m_Info.m_MoveBar3 = 0;
                    }

                    if (_ac.CheckActorBuffState(BuffState.EX_ROUND) || _ac.CheckActorBuffState(BuffState.EX_ROUND2))
                    {
                        _ac.m_Info.m_MoveBar3 = 100;
                    }
                }

                // A dead chosen attacker forces a fresh COUNTSPEED to choose again. No attacker at
                // all is treated as a loss.
                if (m_curAttackActor != null)
                {
                    if (m_curAttackActor.IsActorAlive())
                    {
                        s_LastRondTime = s_BattleRoundTime;
                        // Turn time costs ten times the bar time: m_MoveBarTime 0.8 takes 8
                        // seconds, 90 to 82. At zero or below, TBC sets the HP of every active
                        // player unit to 0 and forces WIN, while other types request FAIL.
                        s_BattleRoundTime -= m_MoveBarTime * 10f;
                        if (s_BattleRoundTime <= 0)
                        {

                            if (BattleManager.Instance().m_BattleType == BattleType.TBC)
                            {
                                for (int i = 0; i < 6; ++i)
                                {
                                    if (s_ActorControlers[i].IsActorActive())
                                    {
                                        s_ActorControlers[i].GetRealInfo().SetCurHp(0);
                                    }
                                }
                                SetBattleState(BattleState.WIN, true, true);
                            }
                            else
                            {
                                SetBattleState(BattleState.FAIL);
                            }
                            s_BattleRoundTime = 0;
                            BattleUIData.Instance().SetFlag(BattleUIFlag.TIME, 0);
                            break;
                        }
                        BattleUIData.Instance().SetFlag(BattleUIFlag.TIME, 0);
                        BattleManager.Instance().AttachAttackerEffect(m_curAttackActor.GetActor(), m_curAttackActor.m_Index >= 6);
                        // In an online PVP2 fight, a local attacker (slot below 6) gets input at
                        // once on the first step, and later only after the other side's animation
                        // message. A remote attacker sets the wait reason and waits in PVPWAITING,
                        // unless GetZhanJuActor returns an actor, in which case input is
                        // requested.
                        if (BattleManager.Instance().m_BattleType == BattleType.PVP2 && PvpBattle.s_OtherLoseNet == false)
                        {
                            if (m_curAttackActor.m_Index < 6)
                            {
                                if (PvpBattle.s_PvpFightStep == 0)
                                {
                                    SetBattleState(BattleState.WAITFORINPUT, true);
                                    PvpBattle.s_PvpFightStep = 1;
                                }
                                else
                                {
                                    if (PvpBattle.s_GetOtherAnimMsg)
                                    {
                                        PvpBattle.s_GetOtherAnimMsg = false;
                                        SetBattleState(BattleState.WAITFORINPUT, true);
                                    }
                                    else
                                    {
                                        PvpBattle.s_PvpWaitState = PVP_WAIT.WAITFOROTHERANIM;
                                        SetBattleState(BattleState.PVPWAITING, true);
                                    }
                                }
                            }
                            else
                            {
                                if (PvpBattle.s_PvpFightStep == 0)
                                {
                                    PvpBattle.s_PvpFightStep = 1;
                                    PvpBattle.s_PvpWaitState = PVP_WAIT.WAITFORPREPARE;
                                }
                                else
                                {
                                    PvpBattle.s_PvpWaitState = PVP_WAIT.WAITFOROTHER;
                                }
                                if (m_curAttackActor.GetZhanJuActor() != null)
                                {
                                    SetBattleState(BattleState.WAITFORINPUT);
                                }
                                else
                                {
                                    SetBattleState(BattleState.PVPWAITING, true);
                                }
                            }
                        }
                        else
                        {
                            SetBattleState(BattleState.WAITFORINPUT);
                        }
                    }
                    else
                    {
                        SetBattleState(BattleState.COUNTSPEED, false, true);
                    }
                }
                else
                {
                    SetBattleState(BattleState.FAIL);
                    SetAuto(false);
                }
                break;

            // Opens input for the attacker. Outside RECORD and PVP2, every other unit with
            // auto-skill charges left that can attack and is not ChenMO-buffed fires its first
            // auto skill that is available, affordable from its move bar and has a target. Each
            // such unit gets its own new context and NotifySkillUsed with forAutoSkill set, which
            // plays the attack without going through GoToAttack.
            case BattleState.WAITFORINPUT:
                BattleEffectCamera _battleEffectCamera = transform.GetComponent<BattleEffectCamera>();
                if (_battleEffectCamera != null)
                {
                    _battleEffectCamera.StopEffectCamera();
                }

                //自动放技能的逻辑
                if (BattleManager.Instance().m_BattleType != BattleType.RECORD && BattleManager.Instance().m_BattleType != BattleType.PVP2)
                {
                    for (int i = 0; i < 12; ++i)
                    {
                        ActorControler _iterActor = GetActorByIndex(i);
                        if (_iterActor == m_curAttackActor)
                        {
                            continue;
                        }
                        //检测可以放技能
                        if (_iterActor.isActorCanAttack() && _iterActor.m_Info.m_AutoSkillCount > 0 && !_iterActor.CheckActorBuffState(BuffState.ChenMO))
                        {
                            int _iterActiveCount = _iterActor.m_Info.GetActiveSKillCount();
                            for (int j = 0; j < _iterActiveCount; ++j)
                            {
                                ActiveSkill _activeSkill = _iterActor.m_Info.GetActiveSkill(j);
                                if (_activeSkill.m_InAuto && _activeSkill.IsAviableSkill() && _activeSkill.GetSkillCast() <= _iterActor.m_Info.GetMoveBar())
                                {
                                    int _exs = -1;
                                    ActorControler _defender = _iterActor.GetActiveSkillDefender(_activeSkill, out _exs);
                                    if (_defender != null)
                                    {
                                        _iterActor.m_SkillContext = SkillContext.GetSkillContext();
                                        _iterActor.m_curSkill = _activeSkill;
                                        _iterActor.m_SkillContext.Init(_activeSkill, _iterActor, _defender);
                                        BattleManager.Instance().GetCurBattle().NotifySkillUsed(_iterActor, _defender, _exs, true);
                                        break;
                                    }
                                }
                            }
                        }
                    }
                }

                // Resets the GoToAttack guard for the new input phase.
                hasGoAttak = false;
                m_curAttackActor.SetActorState(ActorState.WAITFORINPUT, true, true);
                break;

            // The push camera runs for the attacker's m_AmTime, and s_PrePareTime is set to the
            // same value, which Update waits for before forcing ATTACK.
            case BattleState.PREATTACK:
                m_curAttackActor.SetActorState(ActorState.PREATTACK);
                s_PrePareTime = m_curAttackActor.m_AmTime;
                CameraManager.Instance().StartPushCamera(this.m_curAttackActor, s_PrePareTime);
                BattleManager.Instance().ShowCube();
                break;

            // Saves the camera position and computes a target on the camera's current forward line
            // through a point 0.2 above the attacker, at 0.6 of the present distance. From 10
            // units away it ends 6 units back from that point. The rotation is unchanged.
            case BattleState.PREATTACK2:
                {
                    CameraManager.Instance().SetCameraBlack(0.5f);
                    Camera _camera = CameraManager.Instance().m_Camera;
                    s_PrePare2BackUpCameraPos = _camera.transform.position;

                    Vector3 _center = new Vector3(m_curAttackActor.GetActor().transform.position.x, m_curAttackActor.GetActor().transform.position.y + 0.2f, m_curAttackActor.GetActor().transform.position.z);
                    float _length = (_center - _camera.transform.position).magnitude;
                    float _zoom = _length * 0.6f;
                    s_PrePare2TargetCameraPos = _center - _camera.transform.rotation * Vector3.forward * _zoom;

                    m_curAttackActor.SetActorState(ActorState.PREATTACK);
                    s_PrePare2Time = m_curAttackActor.m_AmTime;
                }
                break;

            case BattleState.ATTACK:
                m_curAttackActor.SetActorState(ActorState.ATTACK, false);
                break;

            // Leaving a stage. Player units (slots 0-5) hide their HUDs. A TunSHi unit finds the
            // first opponent whose BeiTunShi buff it cast and forces that unit's BeiTunShi state.
            // Living units either stop acting (summoned and unable to move) or lose buff 20142 and
            // their NET and STUM buffs, are healed or have their CDs reset, and play NEXT.
            case BattleState.NEXT:
            case BattleState.NEXT2:
                BattleManager.Instance().RemoveAttackerEffect();
                ActorControler _acctemp = null;
                for (int i = 0; i < MAX_ACTORS; ++i)
                {
                    _acctemp = GetActorByIndex(i);

                    UIManager.Instance().m_Huds[i].SetState(HUDState.Hidden);

                    if (_acctemp.CheckActorBuffState(BuffState.TunSHi))
                    {
                        ActorControler[] _targets = GetOtherTeam(null);
                        for (int j = 0; j < MAX_ACTORS; ++j)
                        {
                            Buffer _tempBuf = _targets[j].m_Info.GetBuffByType(BuffSpecialType.BeiTunShi);
                            if (_tempBuf != null)
                            {
                                if (_tempBuf.m_Caster == _acctemp)
                                {
                                    _targets[j].SetActorState(ActorState.BeiTunShi, true, true);
                                    break;
                                }
                            }
                        }
                    }
                    if (_acctemp.IsActorAlive())
                    {
                        if (_acctemp.CheckFlag(AF.InZhaoHuan) && !_acctemp.m_ZhaoHuanCanMove)
                        {
                            _acctemp.SetActorStateNone();
                        }
                        else
                        {
                            int _tempBuffID = 20142;
                            _acctemp.m_Info.RemoveBuffByID(_tempBuffID);
                            _acctemp.m_Info.RemoveStateBuff(BuffState.NET);
                            _acctemp.m_Info.RemoveStateBuff(BuffState.STUM);
                            // These types reset entry skill CDs instead of healing. Other types
                            // heal by GetHpRe of a tenth of the remaining round time, passed to
                            // Hurt as a negative Heal, with isSelfHealth set only around that
                            // call.
                            if (BattleManager.Instance().m_BattleType == BattleType.RECORD || BattleManager.Instance().m_BattleType == BattleType.RES_LOOT || BattleManager.Instance().m_BattleType == BattleType.OTHER_CITY)
                            {
                                _acctemp.m_Info.ReSetAllEnterSkillCD();
                            }
                            else
                            {
                                int _temphp = _acctemp.m_Info.GetHpRe(s_BattleRoundTime * 0.1f);
                                ActorControler.isSelfHealth = true;
                                _acctemp.Hurt(HPModifyType.Heal, -_temphp, UIManager.Instance().m_Huds[i].GetHudPos(), 0, null, TIPTYPE.HURT);
                                ActorControler.isSelfHealth = false;
                            }
                            _acctemp.SetActorState(ActorState.NEXT, false);
                        }
                    }
                }
                GoldShow.ReleaseALL();
                BattleUIData.Instance().SetFlag(BattleUIFlag.HUDTOP, 0);
                BattleUIData.Instance().SetFlag(BattleUIFlag.DAMAGETOP, 0);
                BattleUIData.Instance().ClearFlag(BattleUIFlag.RECORD, 1);
                BattleUIData.Instance().SetFlag(BattleUIFlag.REALTIPS, 1);
                BattleUIData.Instance().ShowUI(false, BattleManager.Instance().m_BattleType);
                ClearCorpse();
                // NEXT2 starts the next stage right away. The WAIT request is only queued, and it
                // is applied later by UpdateState.
                if (_state == BattleState.NEXT2)
                {
                    SetBattleState(BattleState.WAIT);
                    for (int i = 0; i < 12; ++i)
                    {
                        UIManager.Instance().m_Huds[i].m_Panel.alpha = 1;
                    }
                    BattleManager.Instance().StartNextBattle();
                }

                break;

            // Win. It heals and cheers living player units with HP above 0, using a tenth of the
            // remaining time (50 s left gives GetHpRe(5)), hides all HUDs, sends the win code 2
            // through the channel for this battle type, and for NORMAL also sends a platform
            // mission event.
            case BattleState.WIN:
                {
                    ActorControler _acControlertemp = null;
                    for (int i = 0; i < MAX_ACTORS; ++i)
                    {
                        _acControlertemp = GetActorByIndex(i);

                        UIManager.Instance().m_Huds[i].SetState(HUDState.Hidden);

                        if (_acControlertemp.IsActorAlive() && s_ActorControlers[i].GetRealInfo().GetHp() > 0)
                        {
                            int _temphp = _acControlertemp.m_Info.GetHpRe(s_BattleRoundTime * 0.1f);
                            ActorControler.isSelfHealth = true;
                            _acControlertemp.Hurt(HPModifyType.Heal, -_temphp, UIManager.Instance().m_Huds[i].GetHudPos(), 0, null, TIPTYPE.HURT);
                            ActorControler.isSelfHealth = false;
                            _acControlertemp.SetActorState(ActorState.WIN, false);
                        }
                    }

                    for (int i = MAX_ACTORS; i < MAX_ACTORS * 2; ++i)
                    {
                        UIManager.Instance().m_Huds[i].SetState(HUDState.Hidden);
                    }

                    BattleUIData.Instance().SetFlag(BattleUIFlag.WAITSHOW, 0);
                    if (BattleManager.Instance().m_BattleType == BattleType.PVP)
                    {
                        MessageSendManager.Instance().Send555Proto(2);
                    }
                    else if (BattleManager.Instance().m_BattleType == BattleType.RES_LOOT)
                    {
                        MessageSendManager.Instance().SendProto680(ResLootUIData.s_EventID, 2);
                    }
                    else if (BattleManager.Instance().m_BattleType == BattleType.RECORD)
                    {
                        // RECORD has no server message; the flag lets Update show the win banner 2
                        // seconds later.
                        BattleManager.Instance().GetCurBattle().m_BattleFlag = 1;
                    }
                    else if (BattleManager.Instance().m_BattleType == BattleType.MAP_BOSS)
                    {
                        MessageSendManager.Instance().SendProto1053(s_FinalResult);
                    }
                    else if (BattleManager.Instance().m_BattleType == BattleType.TBC)
                    {
                        MessageSendManager.Instance().SendProto1202(2);
                    }
                    else if (BattleManager.Instance().m_BattleType == BattleType.PVP2)
                    {
                        if (s_NotSendMsg == false)
                        {
                            PvpBattle.SendPvpMessage(PVP_MSG.RESULT, 2);
                        }
                    }
                    else if (BattleManager.Instance().m_BattleType == BattleType.BATTLEFIGHT)
                    {
                        if (s_NotSendMsg == false)
                        {
                            BattleFight.SendFightMessage(BF_MSG.RESULT, 2);
                        }
                    }
                    else if (BattleManager.Instance().m_BattleType == BattleType.HERO_TRIAL)
                    {
                        MessageSendManager.Instance().SendProto1553(2);
                    }
                    else if (BattleManager.Instance().m_BattleType == BattleType.WORLD_TREE)
                    {
                        MessageSendManager.Instance().SendProto1602(2);
                    }
                    else if (BattleManager.Instance().m_BattleType == BattleType.RAID_GLYPH)
                    {
                        MessageSendManager.Instance().SendProto351(2, true);
                    }
                    else if (BattleManager.Instance().m_BattleType == BattleType.INFINITE_TRAIL)
                    {
                        MessageSendManager.Instance().SendProto351(2, true);
                    }
                    else if (BattleManager.Instance().m_BattleType == BattleType.OTHER_CITY)
                    {
                        MessageSendManager.Instance().SendProto684(2);
                    }
                    else if (BattleManager.Instance().m_BattleType == BattleType.UNION_RAID)
                    {
                        MessageSendManager.Instance().Send2007Proto(s_FinalResult);
                    }
                    else if (BattleManager.Instance().m_BattleType == BattleType.TEAM_FIGHT)
                    {
                        TeamUIData.Instance().SendTeamUiMsg(TEAMUIMSG.WIN);
                    }
                    else
                    {
                        MessageSendManager.Instance().SendProto351(2, true);
                    }
                    if (BattleManager.Instance().m_BattleType == BattleType.NORMAL)
                    {

                        string[] _td = new string[5];
                        _td[0] = PlatFormManager.TD_MISSION;
                        _td[1] = "2";
                        _td[2] = ActorDataManager.CurBattleID.ToString();
                        _td[3] = string.Empty;
                        _td[4] = string.Empty;
                        PlatFormManager.s_MyPlatForm.SendPlatFormMsg(_td);
                    }

                    AudioManager.Instance().PlayNormalAudio("BattleWin");

                }
                break;

            // Loss. It hides opponent HUDs, shows the boss camera and fail UI, ends the guide if
            // it is at Guide_NewGuide13 step 15, sends the loss code 1 for this battle type, then
            // fills the fail-tip slots in m_FailFuns and m_FailHeroIDs.
            case BattleState.FAIL:
                {
                    for (int i = MAX_ACTORS; i < MAX_ACTORS * 2; ++i)
                    {
                        UIManager.Instance().m_Huds[i].SetState(HUDState.Hidden);
                    }
                    CameraManager.Instance().SetBossShow();
                    BattleUIData.Instance().SetFlag(BattleUIFlag.FAIL, 0);
                    AudioManager.Instance().PlayNormalAudio("Battle_Lose");
                    AudioManager.Instance().LowOtherSceneAudio("null");
                    if (GuideManager.sGuideManager != null)
                    {
                        if (GuideManager.CheckGuideRuning() && GuideManager.sGuideManager.CheckGuideStep(GuideType.Guide_NewGuide13, 15))
                        {
                            GuideManager.sGuideManager.SetGuideOver();
                        }
                    }

                    if (BattleManager.Instance().m_BattleType == BattleType.PVP)
                    {
                        MessageSendManager.Instance().Send555Proto(1);
                    }
                    else if (BattleManager.Instance().m_BattleType == BattleType.RES_LOOT)
                    {
                        MessageSendManager.Instance().SendProto680(ResLootUIData.s_EventID, 1);
                    }
                    else if (BattleManager.Instance().m_BattleType == BattleType.RECORD)
                    {
                        BattleManager.Instance().GetCurBattle().m_BattleFlag = 1;
                    }
                    else if (BattleManager.Instance().m_BattleType == BattleType.MAP_BOSS)
                    {
                        MessageSendManager.Instance().SendProto1053(s_FinalResult);
                    }
                    else if (BattleManager.Instance().m_BattleType == BattleType.TBC)
                    {
                        MessageSendManager.Instance().SendProto1202(1);
                    }
                    else if (BattleManager.Instance().m_BattleType == BattleType.PVP2)
                    {
                        if (s_NotSendMsg == false)
                        {
                            PvpBattle.SendPvpMessage(PVP_MSG.RESULT, 1);
                        }
                    }
                    else if (BattleManager.Instance().m_BattleType == BattleType.BATTLEFIGHT)
                    {
                        if (s_NotSendMsg == false)
                        {
                            BattleFight.SendFightMessage(BF_MSG.RESULT, 1);
                        }
                        BattleUIData.Instance().ClearFlag(BattleUIFlag.FAIL, 0);
                    }
                    else if (BattleManager.Instance().m_BattleType == BattleType.HERO_TRIAL)
                    {
                        MessageSendManager.Instance().SendProto1553(1);
                    }
                    else if (BattleManager.Instance().m_BattleType == BattleType.WORLD_TREE)
                    {
                        MessageSendManager.Instance().SendProto1602(1);
                    }
                    else if (BattleManager.Instance().m_BattleType == BattleType.RAID_GLYPH)
                    {
                        MessageSendManager.Instance().SendProto351(1, false);
                    }
                    else if (BattleManager.Instance().m_BattleType == BattleType.INFINITE_TRAIL)
                    {
                        MessageSendManager.Instance().SendProto351(1, false);
                    }
                    else if (BattleManager.Instance().m_BattleType == BattleType.OTHER_CITY)
                    {
                        MessageSendManager.Instance().SendProto684(1);
                    }
                    else if (BattleManager.Instance().m_BattleType == BattleType.UNION_RAID)
                    {
                        MessageSendManager.Instance().Send2007Proto(s_FinalResult);
                    }
                    else if (BattleManager.Instance().m_BattleType == BattleType.TEAM_FIGHT)
                    {
                        TeamUIData.Instance().SendTeamUiMsg(TEAMUIMSG.FAIL);
                    }
                    else
                    {
                        MessageSendManager.Instance().SendProto351(1, false);
                    }
                    if (BattleManager.Instance().m_BattleType == BattleType.NORMAL)
                    {

                        string[] _td = new string[5];
                        _td[0] = PlatFormManager.TD_MISSION;
                        _td[1] = "3";
                        _td[2] = ActorDataManager.CurBattleID.ToString();
                        _td[3] = string.Empty;
                        _td[4] = string.Empty;
                        PlatFormManager.s_MyPlatForm.SendPlatFormMsg(_td);
                    }
                    // Tip order: equipment, quality, skill and level fill one slot each, with the
                    // skill and level checks only while fewer than 2 are filled, and a star tip
                    // takes the next slot last. PVP2 reads its own line-up, and TEAM_FIGHT looks
                    // only at the player's hero slot.
                    int _countTips = 0;

                    bool bTips = false;
                    LevelSelectData _lsd = null;

                    //先判定是否是需要换装可进阶或者换装未装备
                    for (int j = 0; j < 6; ++j)
                    {
                        if (BattleManager.Instance().m_BattleType == BattleType.PVP2)
                        {
                            _lsd = PvpBattle.s_LineUpSelfData[j];
                        }
                        else if (BattleManager.Instance().m_BattleType == BattleType.TEAM_FIGHT)
                        {
                            if (j != TeamUIData.Instance().m_HeroIndex)
                            {
                                continue;
                            }
                            _lsd = TeamUIData.Instance().m_MyLineUpData[j];
                        }
                        else
                        {
                            _lsd = LevelSelectDataManager.GetLineUpData(j);
                        }

                        if (_lsd != null)
                        {
                            if (HeroUIData.Instance().CheckHeroCanGotoEquip(_lsd))
                            {
                                bTips = true;
                            }

                            // bTips stays true once set, but the loop breaks here, so at most one
                            // equipment tip is added.
                            if (bTips)
                            {
                                BattleUIData.Instance().m_FailFuns[_countTips] = FailFuntion.EQUIP_UP;
                                BattleUIData.Instance().m_FailHeroIDs[_countTips] = _lsd.m_CaseID;
                                ++_countTips;
                                break;
                            }
                        }
                    }

                    _lsd = null;
                    bool bQualityUp = false;
                    for (int j = 0; j < 6; ++j)
                    {
                        if (BattleManager.Instance().m_BattleType == BattleType.PVP2)
                        {
                            _lsd = PvpBattle.s_LineUpSelfData[j];
                        }
                        else if (BattleManager.Instance().m_BattleType == BattleType.TEAM_FIGHT)
                        {
                            if (j != TeamUIData.Instance().m_HeroIndex)
                            {
                                continue;
                            }
                            _lsd = TeamUIData.Instance().m_MyLineUpData[j];
                        }
                        else
                        {
                            _lsd = LevelSelectDataManager.GetLineUpData(j);
                        }

                        if (_lsd != null)
                        {
                            if (HeroUIData.Instance().IsQulityUpRedPoint(_lsd))
                            {
                                bQualityUp = true;
                            }

                            if (bQualityUp)
                            {
                                BattleUIData.Instance().m_FailFuns[_countTips] = FailFuntion.QULITY_UP;
                                BattleUIData.Instance().m_FailHeroIDs[_countTips] = _lsd.m_CaseID;
                                ++_countTips;
                                break;
                            }
                        }
                    }

                    _lsd = null;
                    bool bSkillUp = false;
                    if (_countTips < 2)
                    {
                        for (int j = 0; j < 6; ++j)
                        {
                            if (BattleManager.Instance().m_BattleType == BattleType.PVP2)
                            {
                                _lsd = PvpBattle.s_LineUpSelfData[j];
                            }
                            else if (BattleManager.Instance().m_BattleType == BattleType.TEAM_FIGHT)
                            {
                                if (j != TeamUIData.Instance().m_HeroIndex)
                                {
                                    continue;
                                }
                                _lsd = TeamUIData.Instance().m_MyLineUpData[j];
                            }
                            else
                            {
                                _lsd = LevelSelectDataManager.GetLineUpData(j);
                            }

                            if (_lsd != null)
                            {
                                // Checks skills from index 1 upward. A skill is flagged when its
                                // level plus the table's m_MaxLevel is below the hero data level:
                                // level 3 with 10 against level 20 gives 13 < 20.
                                for (int k = 1; k < _lsd.m_HeroSkillItem.Length; ++k)
                                {
                                    MyHeroSkillItem _every = _lsd.m_HeroSkillItem[k];
                                    if (_every == null)
                                    {
                                        continue;
                                    }
                                    SkillDataBase _skillData = SkillDataManager.Instance().GetSkillData(_every.skillId);
                                    int _troadmax = _skillData.m_MaxLevel;
                                    if (_lsd.m_HeroSkillItem[k].level + _troadmax < HeroData.s_heroData.m_Level)
                                    {
                                        BattleUIData.Instance().m_FailFuns[_countTips] = FailFuntion.SKILL_UP;
                                        BattleUIData.Instance().m_FailHeroIDs[_countTips] = _lsd.m_CaseID;
                                        ++_countTips;
                                        bSkillUp = true;
                                        break;
                                    }
                                }
                            }
                            if (bSkillUp == true)
                            {
                                break;
                            }
                        }
                    }
                    _lsd = null;
                    bool bLevelUp = false;
                    if (_countTips < 2)
                    {
                        for (int j = 0; j < 6; ++j)
                        {
                            if (BattleManager.Instance().m_BattleType == BattleType.PVP2)
                            {
                                _lsd = PvpBattle.s_LineUpSelfData[j];
                            }
                            else if (BattleManager.Instance().m_BattleType == BattleType.TEAM_FIGHT)
                            {
                                if (j != TeamUIData.Instance().m_HeroIndex)
                                {
                                    continue;
                                }
                                _lsd = TeamUIData.Instance().m_MyLineUpData[j];
                            }
                            else
                            {
                                _lsd = LevelSelectDataManager.GetLineUpData(j);
                            }
                            if (_lsd != null && _lsd.GetLevel() < HeroData.s_heroData.m_RoleLevelUp.heroLevel)
                            {
                                BattleUIData.Instance().m_FailFuns[_countTips] = FailFuntion.LEVEL_UP;
                                BattleUIData.Instance().m_FailHeroIDs[_countTips] = _lsd.m_CaseID;
                                ++_countTips;
                                bLevelUp = true;
                                break;
                            }
                        }
                        // With no hero below the level cap and no tip so far, the first hero in
                        // the line-up still gets a LEVEL_UP tip, so at least one tip is shown.
                        if (bLevelUp == false)
                        {
                            if (_countTips < 1)
                            {
                                for (int j = 0; j < 6; ++j)
                                {
                                    if (BattleManager.Instance().m_BattleType == BattleType.PVP2)
                                    {
                                        _lsd = PvpBattle.s_LineUpSelfData[j];
                                    }
                                    else if (BattleManager.Instance().m_BattleType == BattleType.TEAM_FIGHT)
                                    {
                                        if (j != TeamUIData.Instance().m_HeroIndex)
                                        {
                                            continue;
                                        }
                                        _lsd = TeamUIData.Instance().m_MyLineUpData[j];
                                    }
                                    else
                                    {
                                        _lsd = LevelSelectDataManager.GetLineUpData(j);
                                    }

                                    if (_lsd != null)
                                    {
                                        BattleUIData.Instance().m_FailFuns[_countTips] = FailFuntion.LEVEL_UP;
                                        BattleUIData.Instance().m_FailHeroIDs[_countTips] = _lsd.m_CaseID;
                                        ++_countTips;
                                        break;
                                    }
                                }
                            }
                        }
                    }
                    bool bStarUp = false;
                    _lsd = null;
                    // STAR_UP is written at the next slot without raising the count. Its hero is
                    // the first one with enough clips (goods ID = hero ID − 1000, so hero 1005
                    // reads goods 5), otherwise the first hero in the line-up.
                    if (_countTips < 2)
                    {
                        BattleUIData.Instance().m_FailFuns[_countTips] = FailFuntion.STAR_UP;
                        for (int j = 0; j < 6; ++j)
                        {
                            if (BattleManager.Instance().m_BattleType == BattleType.PVP2)
                            {
                                _lsd = PvpBattle.s_LineUpSelfData[j];
                            }
                            else if (BattleManager.Instance().m_BattleType == BattleType.TEAM_FIGHT)
                            {
                                if (j != TeamUIData.Instance().m_HeroIndex)
                                {
                                    continue;
                                }
                                _lsd = TeamUIData.Instance().m_MyLineUpData[j];
                            }
                            else
                            {
                                _lsd = LevelSelectDataManager.GetLineUpData(j);
                            }
                            if (_lsd != null)
                            {
                                int star = _lsd.GetStar();
                                ActorData actor = ActorDataManager.Instance().GetActorData(_lsd.m_ID);
                                int needItem = ActorDataManager.Instance().GetHeroStarUpNeedClips(star, actor.m_StarType);
                                int clipID = _lsd.m_ID - 1000;
                                goods_base _currentGoods = DataManager.Instance().GetGoodsFromID(clipID);

                                if (_currentGoods != null && _currentGoods.countNumber >= needItem)
                                {
                                    BattleUIData.Instance().m_FailHeroIDs[_countTips] = _lsd.m_CaseID;
                                    bStarUp = true;
                                    break;
                                }
                            }
                        }
                        if (bStarUp == false)
                        {
                            for (int j = 0; j < 6; ++j)
                            {
                                if (BattleManager.Instance().m_BattleType == BattleType.PVP2)
                                {
                                    _lsd = PvpBattle.s_LineUpSelfData[j];
                                }
                                else if (BattleManager.Instance().m_BattleType == BattleType.TEAM_FIGHT)
                                {
                                    if (j != TeamUIData.Instance().m_HeroIndex)
                                    {
                                        continue;
                                    }
                                    _lsd = TeamUIData.Instance().m_MyLineUpData[j];
                                }
                                else
                                {
                                    _lsd = LevelSelectDataManager.GetLineUpData(j);
                                }
                                if (_lsd != null)
                                {
                                    BattleUIData.Instance().m_FailHeroIDs[_countTips] = _lsd.m_CaseID;
                                    break;
                                }
                            }
                        }
                    }
                }
                break;
            case BattleState.CINEMA:
                m_Cinema.Play();
                break;

            // Starts a dialog. Living units go idle, except units already in BEATTACK and helpers
            // still in PREPARE, which keep their state.
            case BattleState.DIALOG:
                {
                    m_DialogTime = 0;
                    m_Dialogshow = false;
                    ActorControler _dialogAc = null;
                    for (int i = 0; i < 12; ++i)
                    {
                        _dialogAc = GetActorByIndex(i);
                        if (_dialogAc.IsActorAlive())
                        {
                            if (BattleManager.Instance().m_CurHelperIndex.Contains(_dialogAc.m_Index))
                            {
                                if (_dialogAc.m_curActorState == ActorState.PREPARE)
                                {
                                    continue;
                                }
                                else
                                {
                                    if (_dialogAc.m_curActorState != ActorState.BEATTACK)
                                    {
                                        _dialogAc.SetActorState(ActorState.IDLE, false);
                                    }
                                }
                            }
                            else
                            {
                                if (_dialogAc.m_curActorState != ActorState.BEATTACK)
                                {
                                    _dialogAc.SetActorState(ActorState.IDLE, false);
                                }
                            }
                        }
                    }
                }
                break;

            // Intro: shows the cinema backdrop, switches off the main camera and hides the grids.
            // The PREPARE entry turns the grids back on.
            case BattleState.FIRST:
                UIManager.Instance().ShowCinemaBackDialog();
                m_DialogTime = 0;
                CameraManager.Instance().m_Camera.gameObject.SetActive(false);
                for (int i = 0; i < 12; ++i)
                {
                    Grids[i].gameObject.SetActive(false);
                }
                break;

            // Picks the waiting text. UnityEngine.Random.Range(1, 100) with int arguments gives
            // 1-99. For prepare and animation waits, 1-33, 34-66 and 67-99 each pick one of three
            // texts. For WAITFOROTHER, 1-90 splits into nine texts of ten values each and 91-99
            // gives THINK_1.
            case BattleState.PVPWAITING:
                {
                    string _thinkIndex = TextIndex.BATTLE_1991_0;
                    if (PvpBattle.s_PvpWaitState == PVP_WAIT.WAITFORPREPARE)
                    {
                        int _rIndex = UnityEngine.Random.Range(1, 100);
                        _thinkIndex = TextIndex.BATTLE_WAIT_ENTER1;
                        if (_rIndex <= 33)
                        {
                            _thinkIndex = TextIndex.BATTLE_WAIT_ENTER2;
                        }
                        else if (_rIndex <= 66)
                        {
                            _thinkIndex = TextIndex.BATTLE_WAIT_ENTER3;
                        }
                    }
                    else if (PvpBattle.s_PvpWaitState == PVP_WAIT.WAITFOROTHERANIM)
                    {
                        int _rIndex = UnityEngine.Random.Range(1, 100);
                        _thinkIndex = TextIndex.BATTLE_WAIT_ANIM1;
                        if (_rIndex <= 33)
                        {
                            _thinkIndex = TextIndex.BATTLE_WAIT_ANIM2;
                        }
                        else if (_rIndex <= 66)
                        {
                            _thinkIndex = TextIndex.BATTLE_WAIT_ANIM3;
                        }
                    }
                    else if (PvpBattle.s_PvpWaitState == PVP_WAIT.WAITFOROTHER)
                    {
                        int _rIndex = UnityEngine.Random.Range(1, 100);
                        _thinkIndex = TextIndex.BATTLE_THINK_1;
                        if (_rIndex <= 10)
                        {
                            _thinkIndex = TextIndex.BATTLE_THINK_2;
                        }
                        else if (_rIndex <= 20)
                        {
                            _thinkIndex = TextIndex.BATTLE_THINK_3;
                        }
                        else if (_rIndex <= 30)
                        {
                            _thinkIndex = TextIndex.BATTLE_THINK_4;
                        }
                        else if (_rIndex <= 40)
                        {
                            _thinkIndex = TextIndex.BATTLE_THINK_5;
                        }
                        else if (_rIndex <= 50)
                        {
                            _thinkIndex = TextIndex.BATTLE_THINK_6;
                        }
                        else if (_rIndex <= 60)
                        {
                            _thinkIndex = TextIndex.BATTLE_THINK_7;
                        }
                        else if (_rIndex <= 70)
                        {
                            _thinkIndex = TextIndex.BATTLE_THINK_8;
                        }
                        else if (_rIndex <= 80)
                        {
                            _thinkIndex = TextIndex.BATTLE_THINK_9;
                        }
                        else if (_rIndex <= 90)
                        {
                            _thinkIndex = TextIndex.BATTLE_THINK_10;
                        }
                    }
                    // The second argument is true only while the other player is choosing a move.
                    BattleUIData.Instance().Wait(_thinkIndex, PvpBattle.s_PvpWaitState == PVP_WAIT.WAITFOROTHER);
                }
                break;
        }
    }

    /// <summary>
    /// Removes the corpse of every slot that has an actor. The controllers themselves must exist.
    /// </summary>
    public void ClearCorpse()
    {
        ActorControler _ac = null;
        for (int i = 0; i < 12; ++i)
        {
            _ac = GetActorByIndex(i);
            if (_ac.GetActor() != null)
            {
                _ac.GetActor().RemoveCorpse();
            }
        }
    }

    //检测战斗是否结束
    public bool CheckWinOrLose()
    {
        if (m_hasCheck)
        {
            return true;
        }
        if (s_MyMemberCount <= 0)
        {
            SetBattleState(BattleState.FAIL, true, true);
            SetAuto(false);
            m_hasCheck = true;
            return true;
        }
        // 检查援军死亡
        if (BattleManager.Instance().m_BattleType == BattleType.NORMAL)
        {
            battle_info _battleData = DataManager.GetBattleInfo(ActorDataManager.CurBattleID);
            if(_battleData.helperId.Count>0 && _battleData.helperFail == 0)
            {
                for (int i = 0; i < MAX_ACTORS; ++i)
                {
                    ActorControler _ac = GetActorByIndex(i);
                    if (_ac.m_Info != null)//判断是否存在援军
                    {
                        if(_ac.GetRealInfo().m_CaseID == -999 && _ac.m_Info.GetHp() <= 0)
                        {
                            SetBattleState(BattleState.FAIL, true, true);
                            SetAuto(false);
                            m_hasCheck = true;
                            return true;
                        }
                    }
                }
            }
        }

        // With the enemy side empty: PVP, TBC, TEAM_FIGHT, and RES_LOOT or RECORD on their last
        // stage win at once. Any other fight with stages left goes to NEXT after stopping the
        // effect camera, and a fight on its last stage wins.
        if (s_OtherMemberCount <= 0)
        {
            if (BattleManager.Instance().m_BattleType == BattleType.PVP || (BattleManager.Instance().m_BattleType == BattleType.RES_LOOT && BattleManager.S_BattleCount == (m_battleIndex + 1)) || (BattleManager.Instance().m_BattleType == BattleType.TBC) || (BattleManager.Instance().m_BattleType == BattleType.RECORD && BattleManager.S_BattleCount == (m_battleIndex + 1)) || (BattleManager.Instance().m_BattleType == BattleType.TEAM_FIGHT))
            {
                SetBattleState(BattleState.WIN, true, true);
                SetAuto(false);
            }
            else if (BattleManager.Instance().m_curBattle < BattleManager.S_BattleCount - 1)
            {
                BattleEffectCamera _battleEffectCamera = transform.GetComponent<BattleEffectCamera>();
                if (_battleEffectCamera != null)
                {
                    _battleEffectCamera.StopEffectCamera();
                }

                SetBattleState(BattleState.NEXT, true, true);
            }
            else
            {
                SetBattleState(BattleState.WIN, true, true);
                SetAuto(false);
            }
            m_hasCheck = true;
            return true;
        }

        return false;
    }

    #region  算条

    /// <summary>
    /// Chooses the next attacker and advances time for everyone. It must run after GetFightQueue,
    /// which computes the m_barFullTime values read here. If no actor can count speed,
    /// m_curAttackActor keeps its previous value and m_MoveBarTime stays 10000.
    /// </summary>
    public void CountSpeed()
    {
        m_MoveBarTime = 10000;

        ActorControler _ac = null;
        for (int i = 0; i < 12; ++i)
        {
            int _index = i;

            if (BattleManager.Instance().m_BattleType == BattleType.PVP2 && PvpBattle.s_isRealLeft == false)
            {
                _index = (i + 6) % 12;
            }
            else if (BattleManager.Instance().m_BattleType == BattleType.BATTLEFIGHT && BattleFight.s_isRealLeft == false)
            {
                _index = (i + 6) % 12;
            }
            _ac = GetActorByIndex(_index);
            // The first actor, in side order, with an extra-round buff that can count speed takes
            // the turn at once with zero time. Except on turn 1 it gets a skill-list label and a
            // one-second effect at its defense point or its root.
            if (_ac.CheckActorBuffState(BuffState.EX_ROUND2) || _ac.CheckActorBuffState(BuffState.EX_ROUND))
            {
                if (_ac.isActorCanCountSpeed())
                {
                    if (s_BattleMoveCount != 1)
                    {
                        Vector3 _pos = UIManager.Instance().m_Huds[_ac.m_Index].GetHudPosW();
                        BattleUIData.Instance().AddToSkillList(_ac.m_Index, TextIndex.BATTLE_2119_0, false, _pos);

                        GameEffect _gameEffect = EffectManager.Instance().GetEffect2("fengkuanglianji", false, GameEffectType.Skill);
                        _gameEffect.gameObject.SetActive(true);

                        Actor _actor1 = _ac.GetActor();
                        Transform _bindTransform = _ac.GetActor().transform;
                        if (_actor1.m_ModeFlag != null && _actor1.m_ModeFlag.m_DefensePoint != null)
                        {
                            _bindTransform = _actor1.m_ModeFlag.m_DefensePoint.transform;
                        }

                        _gameEffect.gameObject.transform.parent = _bindTransform;
                        _gameEffect.transform.position = _bindTransform.transform.position;
                        _gameEffect.Init(null, EffectMoveType.DieAfterTime, _bindTransform.transform.position, null);
                        _gameEffect.SetMaxTime(1);
                        _gameEffect.ResetScale();
                        _gameEffect.SetScale(_ac.GetActor().m_Scale);
                    }
                    m_MoveBarTime = 0;
                    m_curAttackActor = _ac;
                    break;
                }
            }

            // Otherwise the smallest fill time wins. With the strict <, an equal time keeps the
            // earlier actor in side order.
            if (_ac.isActorCanCountSpeed())
            {
                float _temp = _ac.m_barFullTime;
                if (_temp < m_MoveBarTime)
                {
                    m_MoveBarTime = _temp;
                    m_curAttackActor = _ac;
                }
            }
        }

        if (m_curAttackActor != null)
        {
            UIManager.Instance().m_Huds[m_curAttackActor.m_Index].SetFlash();
        }

        // A negative minimum is clamped to 0, and the method returns before anyone's bar, CD or
        // buffs advance.
        if (m_MoveBarTime < 0)
        {
            m_MoveBarTime = 0;
            return;
        }
        // Sums the elapsed time so that regeneration is applied once it reaches 1 (0.3 per turn
        // triggers on the fourth turn at 1.2).
        s_JumpTime += m_MoveBarTime;
        for (int i = 0; i < 12; ++i)
        {
            int _index = i;

            if (BattleManager.Instance().m_BattleType == BattleType.PVP2 && PvpBattle.s_isRealLeft == false)
            {
                _index = (i + 6) % 12;
            }
            else if (BattleManager.Instance().m_BattleType == BattleType.BATTLEFIGHT && BattleFight.s_isRealLeft == false)
            {
                _index = (i + 6) % 12;
            }
            _ac = GetActorByIndex(_index);
            // Bars advance by the raw time. Skill CDs, summon timers and buffs use ten times that
            // value, the same scale as the round time.
            if (_ac.isActorCanApplyCountSpeed())
            {
                _ac.ApplayMoveBarChange(m_MoveBarTime);
                _ac.RefreshSkillCD(m_MoveBarTime * 10);
            }

            if (_ac.IsActorAlive())
            {
                //判定召唤
                if (_ac.CheckFlag(AF.InZhaoHuan))
                {
                    // A summoned unit whose timer runs out is removed through UNSUMMON and taken
                    // out of the queue, unless it is the unit about to act.
                    _ac.m_ZhaoHuanTime -= m_MoveBarTime * 10;
                    if (_ac.m_ZhaoHuanTime < 0)
                    {
                        _ac.m_ZhaoHuanTime = 0;
                        //快到自己回合直接将召唤物消除不死
                        if (_ac != m_curAttackActor)
                        {
                            _ac.SetActorState(ActorState.UNSUMMON);
                            s_FightQueue.Remove(_ac);
                        }
                    }
                    UIManager.Instance().m_Huds[_index].SetTime(_ac.m_ZhaoHuanTime);
                }
                if (_ac.CheckActorBuffState(BuffState.MaoTou))
                {
                    _ac.m_Info.RemoveStateBuff(BuffState.HIDEN);
                }
                // Every living unit applies GetHpRe(s_JumpTime) through ChangeHp(-hurt) in the
                // same pass. s_JumpTime is reset only after the loop, so all of them use the same
                // value.
                if (s_JumpTime >= 1)
                {
                    int hurt = _ac.m_Info.GetHpRe(s_JumpTime);
                    _ac.ChangeHp(-hurt);
                }
                _ac.m_Info.UpdateBuff(m_MoveBarTime * 10f);
                // update hud
                UIManager.Instance().m_Huds[_index].RefreshBuffs();

                _ac.UpdatePassiveSkill(PassiveSkillTrigger.EveryRound);
            }

            // Units with BeiTunSHI have their buffs advanced here as well, even when they are not
            // alive.
            if (_ac.CheckActorBuffState(BuffState.BeiTunSHI))
            {
                _ac.m_Info.UpdateBuff(m_MoveBarTime * 10f);
            }


            // A BLOCK buff has its own timer advanced for every slot, alive or not.
            Buffer _blockBuff = _ac.m_Info.GetBuffByState(BuffState.BLOCK);
            if (_blockBuff != null)
            {
                _blockBuff.Update(m_MoveBarTime * 10);
            }
        }

        if (s_JumpTime >= 1)
        {
            s_JumpTime = 0;
        }
    }

    #endregion    // 算条 end

    /// <summary>
    /// Maps slot 0-11 to its controller: 0-5 from the static player array, 6-11 from this stage's
    /// opponent array at i − 6.
    /// </summary>
    public ActorControler GetActorByIndex(int i)
    {
        if (i >= 6)
        {
            return m_OtherActorControlers[i - 6];
        }
        else
        {
            return s_ActorControlers[i];
        }
    }

    /// <summary>
    /// Sets the global auto flag and refreshes the AUTO UI flag. Controllers only follow it after
    /// SetActorAutoState.
    /// </summary>
    public static void SetAuto(bool auto)
    {
        s_IsAuto = auto;
        BattleUIData.Instance().SetFlag(BattleUIFlag.AUTO, 0);
    }

    /// <summary>
    /// Time scale for the speed setting: 1 → 1.1, 2 → 1.4, 3 → 1.8, 5 → 2.5, anything else → 1.
    /// </summary>
    public static void SetBattleSpeed()
    {
        if (s_FightSpeed == 1)
        {
            UtilTools.SetTimeScale(1.1f);
        }
        else if (s_FightSpeed == 2)
        {
            UtilTools.SetTimeScale(1.4f);
        }
        else if (s_FightSpeed == 3)
        {
            UtilTools.SetTimeScale(1.8f);
        }
        else if (s_FightSpeed == 5)
        {
            UtilTools.SetTimeScale(2.5f);
        }
        else
        {
            UtilTools.SetTimeScale(1);
        }
    }

    /// <summary>
    /// Reports 1 → 1.1, 2 → 1.4, 5 → 2.5, and 2 for every other value, including 3 and 0.
    /// </summary>
    public static float GetcurGameTimeScale()
    {
        if (s_FightSpeed == 1)
        {
            return 1.1f;
        }
        else if (s_FightSpeed == 2)
        {
            return 1.4f;
        }
        else if (s_FightSpeed == 5)
        {
            return 2.5f;
        }
        else
        {
            return 2f;
        }
    }

    /// <summary>
    /// Copies s_IsAuto into every player controller, except -999 units, which are always auto.
    /// Their HUD bars show only in manual mode for living units, unless HidenAll is set. Hidden
    /// (DisAppear) units keep their HUD as it is.
    /// </summary>
    public void SetActorAutoState(bool HidenAll = false)
    {
        for (int i = 0; i < 6; ++i)
        {
            ActorControler _actor = GetActorByIndex(i);
            if (_actor.m_Info.m_CaseID == -999)//npcd单独处理
            {
                _actor.isAuto = true;
            }
            else
            {
                _actor.isAuto = s_IsAuto;
            }

            if ((_actor.CheckFlag(AF.DisAppear) || _actor.CheckFlag(AF.DisAppear2)))
            {
                continue;
            }

            if ((s_IsAuto || _actor.IsActorAlive() == false || HidenAll || _actor.m_Info.m_CaseID == -999))
            {
                UIManager.Instance().m_Huds[_actor.m_Index].SetState(HUDState.Hidden);
            }
            else
            {
                UIManager.Instance().m_Huds[_actor.m_Index].SetState(HUDState.ShowBar);

            }
        }
    }
    /// <summary>
    /// Applies s_ForceAuto to the HUDs. If a player-side attacker is waiting for input, both states
    /// are set to NONE so the forced WAITFORINPUT runs its entry actions again under the new
    /// setting.
    /// </summary>
    public void RefreshForceAuto()
    {
        for (int i = 0; i < 6; ++i)
        {
            ActorControler _actor = GetActorByIndex(i);
            if (s_ForceAuto || _actor.IsActorAlive() == false || _actor.m_Info.m_CaseID == -999)
            {
                UIManager.Instance().m_Huds[_actor.m_Index].SetState(HUDState.Hidden);
            }
            else
            {
                UIManager.Instance().m_Huds[_actor.m_Index].SetState(HUDState.ShowBar);

            }
        }
        if (m_curBattleState == BattleState.WAITFORINPUT)
        {
            if (m_curAttackActor != null && m_curAttackActor.m_Index < 6)
            {
                m_curBattleState = BattleState.NONE;
                m_curAttackActor.m_curActorState = ActorState.NONE;

                if (s_ForceAuto)
                {
                    BattleUIData.Instance().ShowSkill(false);
                }
                SetBattleState(BattleState.WAITFORINPUT, true, true);
            }

        }
        if (m_curBattleState == BattleState.ATTACK)
        {
            if (m_curAttackActor.m_curSkill.GetSkillSpecialType() == SkillSpecialType.Skip)
            {
                if (m_curAttackActor != null && m_curAttackActor.m_Index < 6 && s_ForceAuto)
                {
                    BattleUIData.Instance().ShowSkill(false);
                }

            }
        }
        CameraManager.Instance().RefreshCamera2();
        if (s_ForceAuto)
        {
            UIManager.Instance().UnSelectAllHud(true);
        }
    }

    /// <summary>
    /// Applies s_IsAuto everywhere. An attacker waiting for input, or one in ATTACK with a Skip
    /// skill, is reset to NONE and sent back through WAITFORINPUT, so an auto attacker then acts
    /// through Update.
    /// </summary>
    public void RefreshAutoState()
    {
        SetActorAutoState();

        if (m_curBattleState == BattleState.WAITFORINPUT)
        {
            m_curBattleState = BattleState.NONE;
            if (m_curAttackActor != null)
            {
                m_curAttackActor.m_curActorState = ActorState.NONE;

                if (m_curAttackActor.isAuto)
                {
                    BattleUIData.Instance().ShowSkill(false);
                }
            }

            SetBattleState(BattleState.WAITFORINPUT, true, true);
        }
        if (m_curBattleState == BattleState.ATTACK)
        {
            if (m_curAttackActor.m_curSkill.GetSkillSpecialType() == SkillSpecialType.Skip)
            {
                if (m_curAttackActor != null)
                {
                    m_curAttackActor.m_curActorState = ActorState.NONE;

                    if (m_curAttackActor.isAuto)
                    {
                        BattleUIData.Instance().ShowSkill(false);
                    }
                }
                SetBattleState(BattleState.WAITFORINPUT, true, true);
            }
        }
        CameraManager.Instance().RefreshCamera();
        if (s_IsAuto)
        {
            UIManager.Instance().UnSelectAllHud(true);
        }
    }

    public void RefreshSpeed()
    {
    }

    /// <summary>
    /// Makes skill nIndex the current skill, recomputes the selectable HUDs and clears grid
    /// effects. The cast requires the skill at that index to be an ActiveSkill. When no HUD is
    /// selectable for a normal attack, the attacker's own HUD gets a fake select.
    /// </summary>
    public void NotifySkillSelected(int nIndex)
    {
        ActiveSkill _activeSkill = (ActiveSkill)m_curAttackActor.m_Info.GetSkill(nIndex);
        m_curAttackActor.m_curSkill = _activeSkill;
        RefreshSelectArea(m_curAttackActor);

        HidenAllGridsEffect();

        if (Hud.s_AviableHudCount <= 0 && _activeSkill.isNormalAttack())
        {
            UIManager.Instance().m_Huds[m_curAttackActor.m_Index].SetFackSelect();
        }
    }

    /// <summary>
    /// Marks which HUDs the attacker's current skill can target. Each visible area j makes its
    /// valid units selectable with area index j. With bRealSet, units that are left out also get an
    /// m_UnselectReason for the UI.
    /// </summary>
    public void RefreshSelectArea(ActorControler _attacker, bool bRealSet = true)
    {
        UIManager.Instance().UnSelectAllHud(bRealSet);

        ActiveSkill _activeSkill = _attacker.m_curSkill;

        RSkillArea[] _skilllAreas = _activeSkill.GetSkillAreas();

        for (int j = 0; j < _skilllAreas.Length; ++j)
        {
            RSkillArea _rSkillArea = _skilllAreas[j];
            if (_rSkillArea.isHiden)
            {
                continue;
            }
            SkillArea _skillArea = _skilllAreas[j].m_Area;
            SkillScope _skillScope = _skillArea.m_Scope;
            if (_activeSkill.m_ScopeModifyed)
            {
                _skillScope = _activeSkill.m_ModifyedScope;
            }

            // SELF areas can only pick the attacker. A Summon skill with no suitable position here
            // marks the attacker NOSUITPOS and skips this area.
            if (_skillArea.m_Nation == SKillNation.SELF)
            {
                if (bRealSet)
                {
                    for (int i = 0; i < MAX_ACTORS * 2; ++i)
                    {
                        if (i != _attacker.m_Index)
                        {
                            UIManager.Instance().m_Huds[i].m_UnselectReason = UNSELECT.ONLY_SELF;
                        }
                    }
                }

                if (_activeSkill.GetSkillSpecialType() == SkillSpecialType.Summon)
                {
                    bool _isAsuitPosHere = SkillContext.isASuitPosHere(_attacker, _skillArea, _activeSkill);
                    if (_isAsuitPosHere == false)
                    {
                        UIManager.Instance().m_Huds[_attacker.m_Index].m_UnselectReason = UNSELECT.NOSUITPOS;
                        continue;
                    }
                }
                UIManager.Instance().m_Huds[_attacker.m_Index].SetSelect(true, bRealSet, j, HudSelectType.Friend);
                continue;
            }

            if (_skillArea.m_Nation == SKillNation.FRIEND)
            {
                if (bRealSet)
                {
                    ActorControler[] _enemys = GetOtherTeam(null);

                    for (int i = 0; i < MAX_ACTORS; ++i)
                    {
                        // Opponents' reasons are only filled when empty, so a reason set by an
                        // earlier area stays.
                        if (UIManager.Instance().m_Huds[_enemys[i].m_Index].m_UnselectReason == UNSELECT.NONE)
                        {
                            UIManager.Instance().m_Huds[_enemys[i].m_Index].m_UnselectReason = UNSELECT.ONLY_FRIEND;
                        }
                    }
                }

                // FRIEND areas pick teammates that pass isActorSuit; SpecialSummon skills use its
                // other mode. Units with a rebirth buff are skipped, and BuffSteal only takes
                // teammates with a stealable debuff.
                ActorControler[] _targets = GetMyTeam(null);

                for (int i = 0; i < MAX_ACTORS; ++i)
                {
                    ActorControler _actor = _targets[i];
                    if (_activeSkill.GetSkillSpecialType() == SkillSpecialType.SpecialSummon)
                    {
                        if (!SkillContext.isActorSuit(_skillArea, _skillScope, _actor, false, true, bRealSet, _activeSkill.m_exSkillTargetType))
                        {
                            continue;
                        }
                    }
                    else if (!SkillContext.isActorSuit(_skillArea, _skillScope, _actor, false, false, bRealSet, _activeSkill.m_exSkillTargetType))
                    {
                        continue;
                    }

                    if (_actor.CheckActorBuffState(BuffState.ReBORN))
                    {
                        continue;
                    }
                    if ((_activeSkill.GetSkillSpecialType() == SkillSpecialType.BuffSteal && !_actor.m_Info.HasStealDeBuff()))
                    {
                        if (bRealSet)
                        {
                            UIManager.Instance().m_Huds[_actor.m_Index].m_UnselectReason = UNSELECT.NODEBUFF;
                        }
                        continue;
                    }

                    UIManager.Instance().m_Huds[_actor.m_Index].SetSelect(true, bRealSet, j, HudSelectType.Friend);
                }
                continue;
            }


            if (_skillArea.m_Nation == SKillNation.FRIEND_NOT_SELF)
            {
                if (bRealSet)
                {
                    ActorControler[] _enemys = GetOtherTeam(null);

                    for (int i = 0; i < MAX_ACTORS; ++i)
                    {
                        if (UIManager.Instance().m_Huds[_enemys[i].m_Index].m_UnselectReason == UNSELECT.NONE)
                        {
                            UIManager.Instance().m_Huds[_enemys[i].m_Index].m_UnselectReason = UNSELECT.ONLY_FRIEND;
                        }
                    }
                    UIManager.Instance().m_Huds[_attacker.m_Index].m_UnselectReason = UNSELECT.NOSELLF;
                }

                // FRIEND_NOT_SELF skips the attacker. ManaSuck keeps only Boss, Hero or
                // Intelligence teammates with m_MoveBarEx above 0.
                ActorControler[] teams = GetMyTeam(null);
                for (int i = 0; i < MAX_ACTORS; ++i)
                {
                    ActorControler _actor = teams[i];
                    if (_actor == _attacker)
                    {
                        continue;
                    }
                    if (_actor.CheckActorBuffState(BuffState.ReBORN))
                    {
                        continue;
                    }
                    if (_activeSkill.GetSkillSpecialType() == SkillSpecialType.ManaSuck)
                    {
                        if (_actor.m_Info.GetMyClass() == UnitClass.Boss || _actor.m_Info.GetMyClass() == UnitClass.Hero || _actor.m_Info.m_MainPro == MainPro.Intelligence)
                        {
                            if (_actor.m_Info.m_MoveBarEx <= 0)
                            {
                                continue;
                            }
                        }
                        else
                        {
                            continue;
                        }
                    }
                    if ((_activeSkill.GetSkillSpecialType() == SkillSpecialType.BuffSteal && !_actor.m_Info.HasStealDeBuff()))
                    {
                        if (bRealSet)
                        {
                            UIManager.Instance().m_Huds[_actor.m_Index].m_UnselectReason = UNSELECT.NODEBUFF;
                        }
                        continue;
                    }

                    if (!SkillContext.isActorSuit(_skillArea, _skillScope, teams[i], false, false, bRealSet, _activeSkill.m_exSkillTargetType))
                    {
                        continue;
                    }

                    UIManager.Instance().m_Huds[_actor.m_Index].SetSelect(true, bRealSet, j, HudSelectType.Friend);
                }

                continue;
            }

            if (_skillArea.m_Nation == SKillNation.ENEMY)
            {
                // A TunShi skill offers no enemy targets while the attacker already has the TunSHi
                // buff.
                if (_activeSkill.GetSkillSpecialType() == SkillSpecialType.TunShi && _attacker.CheckActorBuffState(BuffState.TunSHi))
                {
                    continue;
                }
                ActorControler[] _enemys = GetOtherTeam(null);
                // Starfall only targets enemies with the MaoTou buff. If any has it, the method
                // returns here, so later skill areas are not processed.
                if (_activeSkill.GetSkillSpecialType() == SkillSpecialType.Starfall)
                {
                    bool _isFound = false;
                    for (int i = 0; i < MAX_ACTORS; ++i)
                    {
                        ActorControler _target = _enemys[i];
                        if (_target.CheckActorBuffState(BuffState.ReBORN))
                        {
                            continue;
                        }

                        if (_target.CheckActorBuffState(BuffState.MaoTou))
                        {
                            _isFound = true;

                            HudSelectType _htype = HudSelectType.Normal;
                            SkillAttackType _stype = _attacker.m_curSkill.GetAttackType(_target.m_Info.GetFlyType() == UnitFlyType.GROUND);
                            if (_stype == SkillAttackType.NONE)
                            {
                                _stype = _attacker.m_Info.GetAttackType();
                            }
                            //克制
                            float _add = SkillContext.GetAttackTypeAdd(_stype, _target.m_Info.GetDefenceType());
                            if (_add < 1)
                            {
                                _htype = HudSelectType.Bad;
                            }
                            else if (_add > 1)
                            {
                                _htype = HudSelectType.Good;
                            }
                            UIManager.Instance().m_Huds[_target.m_Index].SetSelect(true, bRealSet, j, _htype);
                        }
                    }
                    if (_isFound)
                    {
                        return;
                    }
                }
                // Enemy filters in order: rebirth, fly rules for TunShi and PreZhanJu, units
                // already BEIZHANJU, the -999 unit on turn 1 of the first guide, mana classes,
                // stealable buffs, FIX and NET limits on the attacker, summons, FLY buff, HIDEN,
                // isActorSuit and range. A unit that passes them all is selectable.
                for (int i = 0; i < MAX_ACTORS; ++i)
                {
                    ActorControler _target = _enemys[i];
                    if (_target.CheckActorBuffState(BuffState.ReBORN))
                    {
                        continue;
                    }

                    if ((_activeSkill.GetSkillSpecialType() == SkillSpecialType.TunShi || _activeSkill.GetSkillSpecialType() == SkillSpecialType.PreZhanJu) && _target.m_Info.GetOrFlyType() == UnitFlyType.FLY)
                    {
                        continue;
                    }

                    if (_activeSkill.GetSkillSpecialType() == SkillSpecialType.PreZhanJu && _target.CheckActorBuffState(BuffState.BEIZHANJU))
                    {
                        continue;
                    }


                    if (GameManager.s_InFirstGuide && _target.GetRealInfo().m_CaseID == -999 && s_BattleMoveCount == 1 && m_battleIndex == 0)
                    {
                        continue;
                    }

                    // Mana skills accept only Boss, Hero or Intelligence targets. Every other
                    // target is marked NOTINT.
                    if (_activeSkill.GetSkillSpecialType() == SkillSpecialType.ManaBurn || _activeSkill.GetSkillSpecialType() == SkillSpecialType.ManaSuck)
                    {
                        if (_target.m_Info.GetMyClass() == UnitClass.Boss || _target.m_Info.GetMyClass() == UnitClass.Hero || _target.m_Info.m_MainPro == MainPro.Intelligence)
                        {
                        }
                        else
                        {
                            if (bRealSet)
                            {
                                UIManager.Instance().m_Huds[_target.m_Index].m_UnselectReason = UNSELECT.NOTINT;
                            }
                            continue;
                        }
                    }

                    if ((_activeSkill.GetSkillSpecialType() == SkillSpecialType.BuffSteal && !_target.m_Info.HasStealBuff()))
                    {
                        if (bRealSet)
                        {
                            UIManager.Instance().m_Huds[_target.m_Index].m_UnselectReason = UNSELECT.NOBUFF;
                        }
                        continue;
                    }

                    if (_attacker.CheckActorBuffState(BuffState.FIX) && !_activeSkill.CanUseWhenFixed())
                    {
                        if (bRealSet)
                        {
                            UIManager.Instance().m_Huds[_target.m_Index].m_UnselectReason = UNSELECT.IMFIX;
                        }
                        continue;
                    }

                    if (_attacker.CheckActorBuffState(BuffState.NET) && _attacker.m_Info.GetRange() == RangeType.Near && !_activeSkill.CanUseWhenNet())
                    {
                        if (bRealSet)
                        {
                            UIManager.Instance().m_Huds[_target.m_Index].m_UnselectReason = UNSELECT.IMNET;
                        }
                        continue;
                    }

                    if (!_skillArea.m_CanAttackSummonUnit && _target.CheckFlag(AF.InZhaoHuan))
                    {
                        // sheep summone
                        if (bRealSet)
                        {
                            UIManager.Instance().m_Huds[_target.m_Index].m_UnselectReason = UNSELECT.SHEEPSUMMON;
                        }
                        continue;
                    }
                    if (_target.CheckActorBuffState(BuffState.FLY))
                    {
                        continue;
                    }

                    // Hidden targets can still be picked when the attacker has ATTACK_HIDEN, the
                    // scope is All or the area allows hidden targets.
                    if (_target.CheckActorBuffState(BuffState.HIDEN) &&
                            !_attacker.CheckActorBuffState(BuffState.ATTACK_HIDEN) && _skillScope != SkillScope.All && !_skillArea.m_CanSelectHiden)
                    {
                        if (bRealSet)
                        {
                            UIManager.Instance().m_Huds[_target.m_Index].m_UnselectReason = UNSELECT.HIDEN;
                        }
                        continue;
                    }
                    if (!SkillContext.isActorSuit(_skillArea, _skillScope, _enemys[i], false, false, bRealSet, _activeSkill.m_exSkillTargetType))
                    {
                        continue;
                    }

                    // Reach is the skill's range for the attacker's base range plus 1, plus the
                    // target's m_BeAttackRange. All-scope areas ignore it.
                    if (!_target.CanBeAttack(_attacker, _activeSkill.GettAttackRange(_attacker.m_Info.GetAttackRange() + 1) + _target.m_Info.m_BeAttackRange) && _skillScope != SkillScope.All)
                    {
                        if (bRealSet)
                        {
                            UIManager.Instance().m_Huds[_target.m_Index].m_UnselectReason = UNSELECT.NORANGE;
                        }
                        continue;
                    }

                    // 判断克制关系
                    HudSelectType _type = HudSelectType.Normal;
                    SkillAttackType _skillAttackType = _attacker.m_curSkill.GetAttackType(_target.m_Info.GetFlyType() == UnitFlyType.GROUND);
                    if (_skillAttackType == SkillAttackType.NONE)
                    {
                        _skillAttackType = _attacker.m_Info.GetAttackType();
                    }
                    float _add = SkillContext.GetAttackTypeAdd(_skillAttackType, _target.m_Info.GetDefenceType());
                    //克制
                    if (_add < 1)
                    {
                        _type = HudSelectType.Bad;
                    }
                    else if (_add > 1)
                    {
                        _type = HudSelectType.Good;
                    }
                    UIManager.Instance().m_Huds[_target.m_Index].SetSelect(true, bRealSet, j, _type);
                }
            }
        }
    }

    /// <summary>
    /// Team array for a slot number. It is the shared array itself, not a copy.
    /// </summary>
    public ActorControler[] GetMyTeamByIndex(int _index)
    {
        if (_index < 6)
        {
            return s_ActorControlers;
        }
        return m_OtherActorControlers;
    }

    /// <summary>
    /// Team of _Actor, or of the current attacker when _Actor is null. The shared array is returned
    /// directly.
    /// </summary>
    public ActorControler[] GetMyTeam(ActorControler _Actor = null)
    {
        if (_Actor == null)
        {
            _Actor = m_curAttackActor;
        }

        if (_Actor.m_Index < 6)
        {
            return s_ActorControlers;
        }
        else
        {
            return m_OtherActorControlers;
        }
    }


    /// <summary>
    /// Opposing team of _Actor, or of the current attacker when _Actor is null.
    /// </summary>
    public ActorControler[] GetOtherTeam(ActorControler _Actor = null)
    {
        if (_Actor == null)
        {
            _Actor = m_curAttackActor;
        }
        if (_Actor.m_Index >= 6)
        {
            return s_ActorControlers;
        }
        else
        {
            return m_OtherActorControlers;
        }
    }

    /// <summary>
    /// Resolves a chosen skill. It handles skips, seeds the random generator for recorded or
    /// synchronised play, picks the area, lets a taunting teammate take the hit, builds the
    /// defender list and applies the effects, starts the attack animation or resolves it at once,
    /// loads the effect data, then charges the move-bar and HP costs and shows the line-up skill
    /// banner.
    /// </summary>
    public void NotifySkillUsed(ActorControler _attacker, ActorControler _defender, int _AreaIndex = 0, bool forAutoSkill = false, bool needPvpRecord = false, bool noRecord = false)
    {
        if (s_isAutoToEnd == false)
        {
            BattleUIData.Instance().m_HidenFightTime = true;
            BattleManager.Instance().GetCurBattle().HidenAllGridsEffect();
        }
        // A Skip skill makes the current attacker pass. An area of −1 also passes, with other
        // flags, and unlocks the skill button.
        if (_attacker.m_curSkill.GetSkillSpecialType() == SkillSpecialType.Skip)
        {
            if (s_isAutoToEnd == false)
            {
                BattleUIData.Instance().ShowSkill(false);
            }
            m_curAttackActor.SkipCurSkill(false, needPvpRecord, noRecord);
            return;
        }

        if (_AreaIndex == -1)
        {
            if (s_isAutoToEnd == false)
            {
                BattleUIData.Instance().ShowSkill(false);
            }
            m_curAttackActor.SkipCurSkill(true, true, noRecord);
            if(s_isAutoToEnd == false)
            {
                BattleUIData.Instance().SetFlag(BattleUIFlag.FORCE_UNLOCK_SKILL_BT, 0);
            }
            return;
        }

        // Recorded fights draw a new seed from s_SystemRadom, seed UnityEngine.Random with it and
        // save the round. A replay seeds from the stored round, so the random draws that follow
        // repeat the recorded ones.
        if (BattleManager.Instance().m_BattleType == BattleType.PVP || BattleManager.Instance().m_BattleType == BattleType.OTHER_CITY || (BattleManager.Instance().m_BattleType == BattleType.RES_LOOT && ResLootUIData.s_bRecord))
        {
            if (!noRecord)
            {
                BattleRoundRecord _record = new BattleRoundRecord();
                _record.skillID = _attacker.m_curSkill.GetSkillID();
                _record.RefreshSkillIDforAuto(_attacker);
                _record.attackerIndex = _attacker.m_Index;
                _record.defenderIndex = _defender.m_Index;
                _record.area = _AreaIndex;
                _record.randomSeed = s_SystemRadom.Next();
                UnityEngine.Random.seed = _record.randomSeed;
                s_curSeed = UnityEngine.Random.seed;
                BattleRecordManager.Instance().SaveRound(m_battleIndex, _record);
            }
        }
        else if (BattleManager.Instance().m_BattleType == BattleType.RECORD)
        {
            BattleRoundRecord _record = BattleRecordManager.Instance().GetCurRound(m_battleIndex);
            UnityEngine.Random.seed = _record.randomSeed;
            s_curSeed = UnityEngine.Random.seed;
        }

        // PVP2 keeps rounds locally while the other side is disconnected. Otherwise, when
        // needPvpRecord is set, it fills the shared s_RoundToSend and sends it to the other
        // player. BATTLEFIGHT seeds from its own counter and then increments it.
        if (BattleManager.Instance().m_BattleType == BattleType.PVP2)
        {
            if (PvpBattle.s_OtherLoseNet)
            {
                BattleRoundRecord _record = new BattleRoundRecord();
                _record.skillID = _attacker.m_curSkill.GetSkillID();
                _record.RefreshSkillIDforAuto(_attacker);
                _record.attackerIndex = _attacker.m_Index;
                _record.defenderIndex = _defender.m_Index;
                _record.area = _AreaIndex;
                _record.randomSeed = s_SystemRadom.Next();
                UnityEngine.Random.seed = _record.randomSeed;
                s_curSeed = UnityEngine.Random.seed;
                PvpBattle.s_LoseRounds.Add(_record);
            }
            else
            {
                if (needPvpRecord && !noRecord)
                {
                    BattleRoundRecord _record = PvpBattle.s_RoundToSend;
                    _record.skillID = _attacker.m_curSkill.GetSkillID();
                    _record.RefreshSkillIDforAuto(_attacker);
                    _record.attackerIndex = _attacker.m_Index;
                    _record.defenderIndex = _defender.m_Index;
                    _record.area = _AreaIndex;
                    _record.randomSeed = s_SystemRadom.Next();
                    UnityEngine.Random.seed = _record.randomSeed;
                    s_curSeed = UnityEngine.Random.seed;
                    PvpBattle.SendPvpMessage(PVP_MSG.FIGHT_RECORD, 0);
                }
            }
        }
        else if (BattleManager.Instance().m_BattleType == BattleType.BATTLEFIGHT)
        {
            UnityEngine.Random.seed = BattleFight.s_Random++;
            s_curSeed = UnityEngine.Random.seed;
        }

        ActiveSkill _activeSkill = _attacker.m_curSkill;

        RSkillArea[] _skilllAreas = _activeSkill.GetSkillAreas();

        // _AreaIndex must be a valid index into the skill's areas.
        _attacker.m_SkillContext.m_curArea = _skilllAreas[_AreaIndex].m_Area;


        //普通技能照顾背后的单位
        if (_attacker.m_curSkill.GetSkillSpecialType() == SkillSpecialType.NONE)
        {
            if (_attacker.m_SkillContext.m_curArea.m_Nation == SKillNation.ENEMY)
            {
                if (_attacker.m_SkillContext.m_curArea.m_Scope == SkillScope.Caroline || _attacker.m_SkillContext.m_curArea.m_Scope == SkillScope.Spotter)
                {
                    // Among the defender's teammates with its fly type that can still count speed,
                    // the first whose TAUNT passive triggers becomes the defender and fires its
                    // WhenTaunt passive. The search then stops.
                    ActorControler[] _allactorControler = GetMyTeam(_defender);
                    foreach (ActorControler _actor in _allactorControler)
                    {
                        if (_actor == _defender)
                        {
                            continue;
                        }

                        if (_actor.m_Info.GetFlyType() != _defender.m_Info.GetFlyType())
                        {
                            continue;
                        }

                        if (!_actor.isActorCanCountSpeed())
                        {
                            continue;
                        }


                        bool _isloop = false;
                        var _passives = _actor.m_Info.GetAllPassiveS();
                        for (int i = 0; i < _passives.size; ++i)
                        {
                            SkillPassive _sp = _passives[i];
                            if (_sp.GetSkillSPecialType() == PassiveSkillType.TAUNT && _sp.DoTrigger(PassiveSkillTrigger.None, _actor, _defender, 0))
                            {
                                _isloop = true;
                                _defender = _actor;
                                // 嘲讽
                                break;
                            }
                        }

                        if (_isloop)
                        {
                            _actor.UpdatePassiveSkill(PassiveSkillTrigger.WhenTaunt, _actor, _attacker);
                            break;
                        }
                    }
                }
            }
        }
        // The context is rebuilt for the final defender, and the skill's CD is reset, before the
        // defender list is made.
        _attacker.m_SkillContext.Init(_attacker.m_curSkill, _attacker, _defender);
        _attacker.m_SkillContext.m_skill.ResetCDTime();

        _attacker.m_SkillContext.m_defenderList.Clear();
        _attacker.m_SkillContext.m_defenderList.Add(_defender);
        _attacker.m_SkillContext.GetAllDefenders(_defender);  //过滤的是手动选择的单位
        if (_attacker.m_SkillContext.m_skill.GetSkillSpecialType() == SkillSpecialType.Summon || _attacker.m_SkillContext.m_skill.GetSkillSpecialType() == SkillSpecialType.SpecialSummon)
        {
            _attacker.m_SkillContext.m_defenderList.Remove(_attacker);  //召唤不会召出自己
        }

        // Effects are applied before the auto flag is stored in the context.
        _attacker.m_SkillContext.DoEffect();

        _attacker.m_SkillContext.isAuo = forAutoSkill;

        if (s_isAutoToEnd)
        {
            // Fast resolve: hurt is computed for each wave and the attacker jumps to BACK, with no
            // animation in between.
            for (int i = 0; i < _attacker.m_SkillContext.m_skillWave; ++i)
            {
                _attacker.CountHurt(i, 0);
            }
            _attacker.SetActorState(ActorState.BACK, true, true);
        }
        else
        {
            // Auto skills from the WAITFORINPUT pass go straight to ATTACK. Chosen skills go
            // through GoToAttack, which picks the camera route.
            if (forAutoSkill)
            {
                _attacker.SetActorState(ActorState.ATTACK, false);
            }
            else
            {
                GoToAttack(_attacker);
            }
        }

        if (s_isAutoToEnd == false)
        {
            // Effect data comes from the skill's effect ID, or from the context's replacement ID
            // when it is not 0. If neither matches, the fixed ID 11121 is used.
            int _areaIndex = _attacker.m_curSkill.m_Data.m_EffectID;
            
            if (_attacker.m_SkillContext.m_modifyedEffect != 0)
            {
                _areaIndex = _attacker.m_SkillContext.m_modifyedEffect;
            }
            EffectFileMessage _efm = SkillEffectDataManager.Instance().MatchingSkillEffect(_areaIndex);
            if (_efm == null)
            {
                _efm = SkillEffectDataManager.Instance().MatchingSkillEffect(11121);
            }
            _attacker.m_curSkill.EffectFileMessage(_efm);
        }

        // An EX_ROUND buff is used up instead of paying the cost. EX_ROUND2 is used up and the
        // cost is still paid.
        if (_attacker.CheckActorBuffState(BuffState.EX_ROUND))
        {
            _attacker.m_Info.RemoveOneStateBuff(BuffState.EX_ROUND);
        }
        else
        {
            if (_attacker.CheckActorBuffState(BuffState.EX_ROUND2))
            {
                _attacker.m_Info.RemoveOneStateBuff(BuffState.EX_ROUND2);
            }

            float _priSkillCast = _activeSkill.GetSkillCast();
            // A mana surcharge is deferred one cast: state 1 becomes 2, and in state 2
            // m_ExCastMana is added and both are reset. Cost 30 with a surcharge of 20 takes 50
            // from the bar.
            if (_attacker.m_NextManaState == 1)
            {
                _attacker.m_NextManaState = 2;
            }
            else if (_attacker.m_NextManaState == 2)
            {
                _priSkillCast += _attacker.m_ExCastMana;
                _attacker.m_NextManaState = 0;
                _attacker.m_ExCastMana = 0;
            }
            _attacker.m_Info.ChangeMoveBar(-_priSkillCast);
            UIManager.Instance().m_Huds[_attacker.m_Index].SetMoveBar(_attacker.GetHudMoveBarValue());
        }

        // HP cost is a fraction of current HP, truncated, and taken only when the product is above
        // 1: 1000 × 0.1 costs 100, while 9 × 0.1 costs nothing.
        float _skillhpCast = _activeSkill.GetHpCast();
        if (_skillhpCast > 0)
        {
            int curHp = _attacker.m_Info.GetHp();
            float curMod = curHp * _skillhpCast;
            if (curMod > 1)
            {
                int modify = (int)curMod;
                _attacker.Hurt(HPModifyType.ChangeBlood, modify, Vector3.zero, 0f);
            }
        }
        // Line-up skills show a banner with each living line-up member found in the attacker's
        // team by real info ID, plus the line-up and skill names.
        if (_activeSkill.m_SkillType == 1)
        {
            BattleUIData.Instance().m_SkillShow.Clear();
            int _lineid = _activeSkill.m_SkillLineID;
            LineUpData lineData = ActorDataManager.Instance().GetLineUpData(_lineid);
            ActorControler[] targets = BattleManager.Instance().GetCurBattle().GetMyTeam(_attacker);
            for (int i = 0; i < lineData.Heros.Length; ++i)
            {
                short _id = lineData.Heros[i];
                if (_id > 0)
                {
                    for (int j = 0; j < targets.Length; ++j)
                    {
                        if (targets[j].GetRealInfo().m_ID == _id)
                        {
                            BattleUIData.Instance().m_SkillShow.AddActor(targets[j]);
                            break;
                        }
                    }
                }
            }
            BattleUIData.Instance().m_SkillShow.Show(true, lineData.Name, _activeSkill.GetSkillName());

        }
    }

    /// <summary>
    /// Confirms the target chosen by the player. If no HUD is selectable and the skill is a normal
    /// attack, the turn is skipped; otherwise the skill is resolved and marked for PVP sync. All 12
    /// HUDs are deselected afterwards.
    /// </summary>
    public void NotifySelected(ActorControler _attacker, ActorControler _actor, int AreaIndex = 0)
    {
        if (_attacker == null)
        {
            _attacker = m_curAttackActor;
        }

        Hud.DisAbleZhaoHuan2();
        m_curDefenderActor = _actor;
        PvpBattle.s_PvpAutoTime = 0;
        if (Hud.s_AviableHudCount <= 0 && _attacker.m_curSkill.isNormalAttack())
        {
            BattleUIData.Instance().ShowSkill(false);
            m_curAttackActor.SkipCurSkill(true, true, false);
            BattleUIData.Instance().SetFlag(BattleUIFlag.FORCE_UNLOCK_SKILL_BT, 0);
        }
        else
        {
            NotifySkillUsed(_attacker, _actor, AreaIndex, false, true);
        }

        for (int i = 0; i < MAX_ACTORS * 2; ++i)
        {
            UIManager.Instance().m_Huds[i].SetSelect(false);
        }

    }

    /// <summary>
    /// Model-load callback. Tag 108 means stage index 0 (108 / 100 = 1 = m_battleIndex + 1) and
    /// slot 8; tags for other stages are ignored. The scale factor is 0.9 + 0.03 × (star − 1), so
    /// star 5 gives 1.02.
    /// </summary>
    public void NotifyZhaoHuanMode(GameObject _actor, int _Index)
    {
        int battelIndex = _Index / 100;
        int Index = _Index % 100;

        if (battelIndex != m_battleIndex + 1)
        {
            return;
        }
        //召唤物
        ActorControler _tempActor = GetActorByIndex(Index);
        float _factor = 0.9f + (_tempActor.m_Info.GetStar() - 1) * 0.03f;
        _tempActor.GetActor().InitZhaoHuanMode(_actor, Index >= 6, _factor);
    }

    /// <summary>
    /// Model-load callback. Tags above 1000 mean the extended form and lose 1000 before decoding:
    /// 1207 gives the extended form for stage index 1 and slot 7. After the model is swapped, the
    /// current animation is replayed with its loop setting.
    /// </summary>
    public void NotifyBianShenMode(GameObject _actor, int _Index)
    {
        bool bEx = false;
        if (_Index > 1000)//扩展处理
        {
            bEx = true;
            _Index -= 1000;
        }

        int battelIndex = _Index / 100;
        int Index = _Index % 100;

        if (battelIndex != m_battleIndex + 1)
        {
            return;
        }

        ActorControler _targetActor = GetActorByIndex(Index);
        if (bEx)
        {
            _targetActor.GetActor().InitBianShenModeEx(_actor, Index >= 6);
        }
        else
        {
            _targetActor.GetActor().InitBianShenMode(_actor, Index >= 6);
        }
       
        _targetActor.SetAnim(_targetActor.m_curAnimName, _targetActor.IsCurAnimLoop(), false, 1);
    }
}
