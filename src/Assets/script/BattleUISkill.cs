/*
 * Drives one skill button in the battle bar. A press selects the skill, and pressing the already
 * selected button again toggles its auto-cast flag. A press also starts a half-second long-press
 * timer that opens an animated info panel, which fades two seconds after release. After a press on
 * a castable active skill, moving the pointer off the button makes OnDragOut enter targeting mode;
 * OnDrag then sums movement and steps the battle's target selection, and release ends the drag.
 * Statics shared by every button hold the selected and last castable buttons, the touch helper
 * object and the drag offsets.
 */
using System;
using UnityEngine;

public class BatlleUISkill : MonoBehaviour
{
    /// <summary>
    /// Drag thresholds in 960x640 reference units; the drag handlers compare against the same 40
    /// and 60 values written as literals.
    /// </summary>
    public const float _RELEASE_LEN = 40f;
    public const float _CHANGE_ACTOR_LENY = 40f;
    public const float _CHANGE_ACTOR_LENX = 60f;

    public int m_Index;

    public GameObject m_Select;

    public GameObject m_SelectPanel;

    public GameObject m_GrayPanel;

    public SkillBase m_Skill;

    public UISprite m_Icon;

    public GameObject m_Bg;

    public UISprite m_CD;

    public GameObject m_Auto;

    public GameObject m_AutoEffect;

    public UIPanel m_InfoPanel;

    public GameObject m_Info;

    public UILabel m_SkillType;

    public UILabel m_Title;

    public UILabel m_Des;

    public UILabel m_Des2;

    public UILabel m_CDTime;

    public GameObject m_PObject;

    public UILabel m_PLabel;

    /// <summary>
    /// Button currently shown as selected; SetSelect sends its icon back to its own button when
    /// another button is chosen.
    /// </summary>
    public static BatlleUISkill s_LastSkill;

    /// <summary>
    /// Last selected button whose skill was active and off cooldown; releasing a button that cannot
    /// be cast reselects it.
    /// </summary>
    public static BatlleUISkill s_LastAviableSkill;

    public bool m_ShowInfo;

    /// <summary>
    /// Set on release; during step 1 it starts the two-second wait before the fade.
    /// </summary>
    public bool m_InfoHiden;

    /// <summary>
    /// Info panel phase run by Update: 0 grows the panel, 1 holds it until release plus two
    /// seconds, 2 fades it out.
    /// </summary>
    public int m_ShowInfoStep;

    public float m_ShowInfoTime;

    /// <summary>
    /// Marks the skip button: it takes its texts from skill data 25000, uses sprite "3" as its
    /// icon, and on press hands the skill to the attacker's hud instead of selecting targets.
    /// </summary>
    public bool IsSkippSkill;

    private GuangQuanRemind m_Quan;

    /// <summary>
    /// One helper object shared by all buttons, re-parented under whichever button measures the
    /// touch in FixPos.
    /// </summary>
    public static GameObject s_FixPosObject;

    private bool checkLongPress;

    private float m_LongPressTime;

    /// <summary>
    /// True in targeting mode, from OnDragOut leaving the button area until EndDrag.
    /// </summary>
    private bool isCanDrag;

    /// <summary>
    /// Value of s_MoveLen at the last threshold crossing; later moves are measured from here.
    /// </summary>
    public static Vector2 s_InitPos;

    /// <summary>
    /// Sum of OnDrag deltas since targeting began, in screen units.
    /// </summary>
    public static Vector2 s_MoveLen;

    /// <summary>
    /// False until the first upward move past the threshold starts target selection.
    /// </summary>
    private bool showLine;

    /// <summary>
    /// Set on press only for a castable active skill; OnDragOut does nothing without it.
    /// </summary>
    private bool skillcanDrag;

    /// <summary>
    /// Adds a GuangQuanRemind only when a child named quan exists; otherwise m_Quan stays null and
    /// RefreshIcon skips it.
    /// </summary>
    private void OnEnable()
    {
        if ((UnityEngine.Object)this.m_Quan == (UnityEngine.Object)null)
        {
            Transform transform = base.transform.FindChild("quan");
            if ((UnityEngine.Object)transform != (UnityEngine.Object)null)
            {
                this.m_Quan = transform.gameObject.AddComponent<GuangQuanRemind>();
            }
        }
    }

    /// <summary>
    /// Fills and opens the info panel at scale 0.1, resetting step and timer so that Update grows
    /// it from the start.
    /// </summary>
    public void ShowInfo()
    {
        this.m_ShowInfo = true;
        this.m_ShowInfoStep = 0;
        this.m_ShowInfoTime = 0f;
        this.m_Info.gameObject.SetActive(true);
        if (this.IsSkippSkill)
        {
            SkillDataBase skillData = SkillDataManager.Instance().GetSkillData(25000);
            this.m_Title.text = skillData.m_SkillName;
            this.m_Des.text = skillData.m_Des;
            this.m_Des2.text = TextIndex.BATTLEUI_518_0;
            this.m_SkillType.gameObject.SetActive(false);
        }
        else
        {
            this.m_Title.text = this.m_Skill.GetSkillName();
            this.m_Des.text = this.m_Skill.GetSkillDes();
            if (this.m_Skill.GetDataType() == SkillDataType.Active)
            {
                ActiveSkillData activeSkillData = (ActiveSkillData)this.m_Skill.m_Data;
                ActiveSkill activeSkill = (ActiveSkill)this.m_Skill;
                // Some special skills need a live value before GetDetail builds the text. ManaSuck
                // gets the attacker's m_MoveBarEx truncated to int. TunShi gets the HP of the
                // first enemy with a BeiTunShi buff cast by the attacker, gets no call when none
                // matches, and gets 0 without the TunSHi state. Other skills get ExWave when it is
                // positive.
                if (activeSkillData.m_SpecialType == SkillSpecialType.ManaSuck)
                {
                    activeSkill.SetExParam((int)BattleManager.Instance().GetCurBattle().m_curAttackActor.m_Info.m_MoveBarEx);
                }
                else if (activeSkillData.m_SpecialType == SkillSpecialType.TunShi)
                {
                    if (BattleManager.Instance().GetCurBattle().m_curAttackActor.CheckActorBuffState(BuffState.TunSHi))
                    {
                        ActorControler[] otherTeam = BattleManager.Instance().GetCurBattle().GetOtherTeam(BattleManager.Instance().GetCurBattle().m_curAttackActor);
                        for (int i = 0; i < otherTeam.Length; i++)
                        {
                            Buffer buffByType = otherTeam[i].m_Info.GetBuffByType(BuffSpecialType.BeiTunShi);
                            if (buffByType != null && (object)buffByType.m_Caster == (object)BattleManager.Instance().GetCurBattle().m_curAttackActor)
                            {
                                activeSkill.SetExParam(otherTeam[i].m_Info.GetHp());
                                break;
                            }
                        }
                    }
                    else
                    {
                        activeSkill.SetExParam(0);
                    }
                }
                else if (activeSkill.ExWave > 0)
                {
                    activeSkill.SetExParam(activeSkill.ExWave);
                }
            }
            if (this.m_Skill.IsActive())
            {
                this.m_Skill.m_forceGetString = true;
            }
            this.m_Des2.text = this.m_Skill.GetDetail();
            // A type of 0 hides the label and types 1 and 2 pick a text; any other value shows the
            // label with the text it already had.
            if (this.m_Skill.m_SkillType == 0)
            {
                this.m_SkillType.gameObject.SetActive(false);
            }
            else
            {
                this.m_SkillType.gameObject.SetActive(true);
                if (this.m_Skill.m_SkillType == 1)
                {
                    this.m_SkillType.text = TextIndex.BATTLEUI_571_0;
                }
                else if (this.m_Skill.m_SkillType == 2)
                {
                    this.m_SkillType.text = TextIndex.BATTLEUI_575_0;
                }
            }
        }
        this.m_InfoHiden = false;
        this.m_InfoPanel.alpha = 1f;
        int skillCount = BattleManager.Instance().GetCurBattle().m_curAttackActor.m_Info.GetSkillCount();
        // More than seven skills raises the panel's parent from y 30 to y 130.
        if (skillCount > 7)
        {
            this.m_Info.transform.parent.localPosition = new Vector3(450f, 130f, 0f);
        }
        else
        {
            this.m_Info.transform.parent.localPosition = new Vector3(450f, 30f, 0f);
        }
        this.m_Info.transform.localScale = Vector3.one * 0.1f;
    }

    public void RefreshAuto()
    {
        this.m_Auto.SetActive(this.m_Skill.IsActive());
    }

    public void RefreshAutoEffect()
    {
        if (this.m_Skill != null)
        {
            this.m_AutoEffect.SetActive(this.m_Skill.m_InAuto);
        }
    }

    /// <summary>
    /// Whole seconds are truncated, but any remainder under one second still shows 1: 2.7 shows 2
    /// and 0.4 shows 1. At zero the counter is hidden.
    /// </summary>
    public void RefreshCD()
    {
        this.m_CD.fillAmount = this.m_Skill.GetCDPre();
        if (this.m_Skill.GetCurCDTime() > 0f)
        {
            this.m_CDTime.gameObject.SetActive(true);
            int cdSeconds = (int)this.m_Skill.GetCurCDTime();
            if (cdSeconds == 0)
            {
                cdSeconds = 1;
            }
            this.m_CDTime.text = cdSeconds.ToString();
        }
        else
        {
            this.m_CDTime.gameObject.SetActive(false);
        }
    }

    public void OnClickFormGuide()
    {
        this.SetSelect();
        BattleManager.Instance().GetCurBattle().NotifySkillSelected(this.m_Index);
    }

    /// <summary>
    /// Ratio of the screen to the 960x640 reference, used to scale drag thresholds: a 1920-wide
    /// screen gives 2, so the horizontal step becomes 120.
    /// </summary>
    public float GetLenFixX()
    {
        return (float)Screen.width / 960f;
    }

    public float GetLenFixY()
    {
        return (float)Screen.height / 640f;
    }

    /// <summary>
    /// First, an upward move of more than 40 scaled units asks for the initial target with
    /// GetNextAutoSelect(0). After that, each move past a threshold from s_InitPos re-bases
    /// s_InitPos and requests a step: up 3, down 4, right 2, left 1. The first request that
    /// succeeds shows the arrow and returns, so each drag event takes one step at most; a failed
    /// request falls through to the next direction. Example at scale 1: s_InitPos.y 50 and
    /// s_MoveLen.y 95 give 45, above 40, so 3 is tried.
    /// </summary>
    private void UpdateDragNormal()
    {
        if (!this.showLine)
        {
            if (BatlleUISkill.s_MoveLen.y > 40f * this.GetLenFixY())
            {
                this.showLine = true;
                BatlleUISkill.s_InitPos = BatlleUISkill.s_MoveLen;
                if (BattleManager.Instance().GetCurBattle().GetNextAutoSelect(0))
                {
                    BattleManager.Instance().GetCurBattle().ShowArrow();
                    if (GuideManager.CheckGuideRuning())
                    {
                        if (GuideManager.sGuideType == GuideType.Guide_NewGuide2)
                        {
                            // In Guide_NewGuide2 at guide index 27, the finger hint closes once
                            // the first target appears.
                            if (GuideManager.sGuideManager.mCurGuideIndex == 27)
                            {
                                GuideManager.sGuideManager.CloseMoveFiger(null);
                            }
                        }
                    }
                }
            }
        }
        else
        {
            Vector2 moveDelta = BatlleUISkill.s_MoveLen - BatlleUISkill.s_InitPos;
            if (moveDelta.y > 40f * this.GetLenFixY())
            {
                BatlleUISkill.s_InitPos = BatlleUISkill.s_MoveLen;
                if (BattleManager.Instance().GetCurBattle().GetNextAutoSelect(3))
                {
                    BattleManager.Instance().GetCurBattle().ShowArrow();
                    return;
                }
            }
            if (moveDelta.y < -40f * this.GetLenFixY())
            {
                BatlleUISkill.s_InitPos = BatlleUISkill.s_MoveLen;
                if (BattleManager.Instance().GetCurBattle().GetNextAutoSelect(4))
                {
                    BattleManager.Instance().GetCurBattle().ShowArrow();
                    return;
                }
            }
            if (moveDelta.x > 60f * this.GetLenFixX())
            {
                BatlleUISkill.s_InitPos = BatlleUISkill.s_MoveLen;
                if (BattleManager.Instance().GetCurBattle().GetNextAutoSelect(2))
                {
                    BattleManager.Instance().GetCurBattle().ShowArrow();
                    return;
                }
            }
            if (moveDelta.x < -60f * this.GetLenFixX())
            {
                BatlleUISkill.s_InitPos = BatlleUISkill.s_MoveLen;
                if (BattleManager.Instance().GetCurBattle().GetNextAutoSelect(1))
                {
                    BattleManager.Instance().GetCurBattle().ShowArrow();
                }
            }
        }
    }

    /// <summary>
    /// Self-targeted skills get no steering: one upward move past 40 units, not scaled here, clears
    /// the index and calls GetSlefSelect once.
    /// </summary>
    private void UpdateDragSelf()
    {
        if (!this.showLine && BatlleUISkill.s_MoveLen.y > 40f)
        {
            this.showLine = true;
            Battle.s_curSelectIndex = -1;
            BattleManager.Instance().GetCurBattle().GetSlefSelect();
        }
    }

    /// <summary>
    /// The first upward move past 40 units selects all targets. After that, each horizontal move
    /// past 60 scaled units from s_InitPos re-bases it and shifts the group with GetAllRight or
    /// GetAllLeft. The highlight is refreshed only when the shift succeeds.
    /// </summary>
    private void UpdateDragAll()
    {
        if (!this.showLine)
        {
            if (BatlleUISkill.s_MoveLen.y > 40f)
            {
                this.showLine = true;
                BatlleUISkill.s_InitPos = BatlleUISkill.s_MoveLen;
                Battle.s_curSelectIndex = -1;
                BattleManager.Instance().GetCurBattle().GetSelectAutoAll();
                if (GuideManager.CheckGuideRuning())
                {
                    if (GuideManager.sGuideType == GuideType.Guide_NewGuide2)
                    {
                        if (GuideManager.sGuideManager.mCurGuideIndex == 30)
                        {
                            GuideManager.sGuideManager.CloseMoveFiger(null);
                        }
                    }
                }
            }
        }
        else
        {
            Vector2 moveDelta = BatlleUISkill.s_MoveLen - BatlleUISkill.s_InitPos;
            if (moveDelta.x > 60f * this.GetLenFixX())
            {
                BatlleUISkill.s_InitPos = BatlleUISkill.s_MoveLen;
                if (BattleManager.Instance().GetCurBattle().GetAllRight())
                {
                    BattleManager.Instance().GetCurBattle().RrefreshSelectAll();
                    return;
                }
            }
            if (moveDelta.x < -60f * this.GetLenFixX())
            {
                BatlleUISkill.s_InitPos = BatlleUISkill.s_MoveLen;
                if (BattleManager.Instance().GetCurBattle().GetAllLeft())
                {
                    BattleManager.Instance().GetCurBattle().RrefreshSelectAll();
                    return;
                }
            }
        }
    }

    /// <summary>
    /// Entry points that let guide code replay drag, drag-out, press and release on this button
    /// through the private handlers.
    /// </summary>
    public void OnDragFormGuide(Vector2 delta)
    {
        this.OnDrag(delta);
    }

    public void OnDragFormGuide2()
    {
        this.OnDragOut();
    }

    public void OnDragFormGuide3(bool press)
    {
        this.OnPress(press);
    }

    public void OnDragFormGuide4()
    {
        this.EndDrag(true);
    }

    /// <summary>
    /// Runs only in targeting mode. Coming back within 40 units of the button centre on both axes
    /// cancels with EndDrag(false). Otherwise the delta is added to s_MoveLen and handled by the
    /// routine for Battle.s_curSkillType: 0 and 4 steer, 1 is self, 2 is all, and any other value
    /// does nothing.
    /// </summary>
    private void OnDrag(Vector2 delta)
    {
        if (!this.isCanDrag)
        {
            return;
        }
        this.FixPos();
        Vector3 localPosition = BatlleUISkill.s_FixPosObject.transform.localPosition;
        bool nearButton = Mathf.Abs(localPosition.x) < 40f && Mathf.Abs(BatlleUISkill.s_FixPosObject.transform.localPosition.y) < 40f;
        if (nearButton)
        {
            this.EndDrag(false);
            return;
        }
        BatlleUISkill.s_MoveLen += delta;
        if (Battle.s_curSkillType == 0 || Battle.s_curSkillType == 4)
        {
            this.UpdateDragNormal();
            return;
        }
        if (Battle.s_curSkillType == 1)
        {
            this.UpdateDragSelf();
            return;
        }
        if (Battle.s_curSkillType == 2)
        {
            this.UpdateDragAll();
        }
    }

    /// <summary>
    /// Places the shared helper, parented to this button, at the world point of
    /// UICamera.lastTouchPosition offset by half the button's local scale. Its localPosition is
    /// then the touch offset from the button that OnDrag and OnDragOut test.
    /// </summary>
    private void FixPos()
    {
        if ((UnityEngine.Object)BatlleUISkill.s_FixPosObject == (UnityEngine.Object)null)
        {
            BatlleUISkill.s_FixPosObject = new GameObject("FixPos");
        }
        BatlleUISkill.s_FixPosObject.transform.parent = base.transform;
        UtilTools.InitGameObject(BatlleUISkill.s_FixPosObject);
        Vector3 position = UICamera.currentCamera.ScreenToWorldPoint(new Vector3(UICamera.lastTouchPosition.x + base.transform.localScale.x / 2f, UICamera.lastTouchPosition.y + base.transform.localScale.y / 2f, base.gameObject.transform.position.z));
        BatlleUISkill.s_FixPosObject.transform.position = position;
    }

    /// <summary>
    /// Clears the shared helper reference so a later FixPos creates a new one.
    /// </summary>
    private void OnDestory()
    {
        BatlleUISkill.s_FixPosObject = null;
    }

    /// <summary>
    /// Starts targeting once the pointer leaves the 40-unit box around the button, and only after a
    /// press set skillcanDrag. It stops the long-press timer, hides the info, zeroes the drag
    /// offsets, shows grid effects, switches the camera and darkens the scene, then classifies the
    /// skill for OnDrag.
    /// </summary>
    private void OnDragOut()
    {
        if (!this.skillcanDrag)
        {
            return;
        }
        if (!this.isCanDrag)
        {
            this.FixPos();
            Vector3 localPosition = BatlleUISkill.s_FixPosObject.transform.localPosition;
            bool nearButton = Mathf.Abs(localPosition.x) < 40f && Mathf.Abs(BatlleUISkill.s_FixPosObject.transform.localPosition.y) < 40f;
            if (nearButton)
            {
                return;
            }
            this.isCanDrag = true;
            this.checkLongPress = false;
            this.m_LongPressTime = 0f;
            this.HidenInfo();
            BatlleUISkill.s_MoveLen = Vector2.zero;
            this.showLine = false;
            Battle.s_curSelectIndex = -1;
            BattleManager.Instance().GetCurBattle().ShowGridsEffect();
            BattleManager.Instance().GetCurBattle().SetBattleCamera(5, 1f, 0);
            CameraManager.Instance().SetCameraBlack(0.5f);
            // skillcanDrag is set only for Active data skills, and this cast depends on that. The
            // first real area decides the type: scope All gives 2, SELF nation gives 1, otherwise
            // 0. Summon and SpecialSummon override the type to 4 whatever the area.
            ActiveSkill activeSkill = (ActiveSkill)this.m_Skill;
            RSkillArea rSkillArea = activeSkill.m_RealAreas[0];
            Battle.s_curSkillType = 0;
            if (rSkillArea.m_Area.m_Scope == SkillScope.All)
            {
                Battle.s_curSkillType = 2;
            }
            else if (rSkillArea.m_Area.m_Nation == SKillNation.SELF)
            {
                Battle.s_curSkillType = 1;
            }
            if (activeSkill.GetSkillSpecialType() == SkillSpecialType.Summon || activeSkill.GetSkillSpecialType() == SkillSpecialType.SpecialSummon)
            {
                Battle.s_curSkillType = 4;
            }
        }
    }

    /// <summary>
    /// Release passes true and a return to the button passes false to the battle's EndDrag; camera
    /// mode 1 is restored and the selection index cleared.
    /// </summary>
    private void EndDrag(bool setUse)
    {
        this.isCanDrag = false;
        BattleManager.Instance().GetCurBattle().SetBattleCamera(1, 1f, 0);
        BattleManager.Instance().GetCurBattle().EndDrag(setUse);
        Battle.s_curSelectIndex = -1;
    }

    private void OnPress(bool isPress)
    {
        if (isPress)
        {
            BattleUIData.Instance().SetFlag(8388608, 1);
            AudioManager.Instance().PlayUIAudio("ButtonOK");
            // Any new press closes the previous button's info panel at once.
            if ((UnityEngine.Object)BatlleUISkill.s_LastSkill != (UnityEngine.Object)null)
            {
                BatlleUISkill.s_LastSkill.HidenInfo();
            }
            // Pressing the selected button again toggles auto-cast, except for Active data skills
            // in PVP2. This test must run before SetSelect changes s_LastSkill.
            if (this.m_Skill.IsActive() && (UnityEngine.Object)BatlleUISkill.s_LastSkill == (UnityEngine.Object)this && (BattleManager.Instance().m_BattleType != BattleType.PVP2 || this.m_Skill.GetDataType() != SkillDataType.Active))
            {
                this.m_Skill.m_InAuto = !this.m_Skill.m_InAuto;
                if (this.m_Skill.GetDataType() == SkillDataType.Active)
                {
                    // The attacker keeps a count of active skills in auto mode, changed by one per
                    // toggle.
                    BattleManager.Instance().GetCurBattle().m_curAttackActor.m_Info.m_AutoSkillCount += ((!this.m_Skill.m_InAuto) ? -1 : 1);
                    this.m_AutoEffect.gameObject.SetActive(this.m_Skill.m_InAuto);
                }
                else
                {
                    this.m_AutoEffect.gameObject.SetActive(this.m_Skill.m_InAuto);
                }
            }
            this.SetSelect();
            // The skip button hands its skill to the attacker and fires that attacker's hud click
            // instead of starting targeting.
            if (this.IsSkippSkill)
            {
                int index = BattleManager.Instance().GetCurBattle().m_curAttackActor.m_Index;
                BattleManager.Instance().GetCurBattle().m_curAttackActor.m_curSkill = (ActiveSkill)this.m_Skill;
                Hud.s_AviableHudCount = 0;
                UIManager.Instance().m_Huds[index].OnClick();
            }
            else
            {
                this.skillcanDrag = false;
                // Dragging is allowed only for an active skill off cooldown that ChenMO does not
                // silence; normal attacks are exempt from the silence.
                if (this.m_Skill.GetDataType() == SkillDataType.Active && this.m_Skill.GetCDPre() <= 0f && (!BattleManager.Instance().GetCurBattle().m_curAttackActor.CheckActorBuffState(BuffState.ChenMO) || ((ActiveSkill)this.m_Skill).isNormalAttack()))
                {
                    BattleManager.Instance().GetCurBattle().NotifySkillSelected(this.m_Index);
                    this.skillcanDrag = true;
                }
                // Long-press timing starts even for a skill that cannot be cast, so its info can
                // still be read.
                this.checkLongPress = true;
                this.m_LongPressTime = 0f;
            }
        }
        else
        {
            // Release stops the long-press timer and lets an open panel start its hide countdown
            // in Update.
            this.checkLongPress = false;
            this.m_LongPressTime = 0f;
            this.m_InfoHiden = true;
            this.skillcanDrag = false;
            BattleUIData.Instance().SetFlag(16777216, 1);
            if (this.isCanDrag)
            {
                this.EndDrag(true);
                // During these guide steps a finished drag advances the guide.
                if (GuideManager.CheckGuideRuning() && (GuideManager.sGuideType == GuideType.Guide_NewGuide27 || GuideManager.sGuideManager.mCurGuideIndex == 30 || GuideManager.sGuideManager.mCurGuideIndex == 27))
                {
                    GuideManager.sGuideManager.Next();
                    return;
                }
            }
            else if (!(this.m_Skill.GetDataType() == SkillDataType.Active && this.m_Skill.GetCDPre() <= 0f) && !(this.m_Skill.GetDataType() == SkillDataType.Passive && this.m_Skill.IsActive() && this.m_Skill.GetCDPre() <= 0f) && (UnityEngine.Object)BatlleUISkill.s_LastAviableSkill != (UnityEngine.Object)null && (UnityEngine.Object)BatlleUISkill.s_LastAviableSkill != (UnityEngine.Object)this)
            {
                // Releasing a skill that cannot be cast closes its info and reselects the last
                // castable button, so tapping it only previews it.
                this.HidenInfo();
                BatlleUISkill.s_LastAviableSkill.SetSelect();
            }
        }
    }

    /// <summary>
    /// Sprite "3" is swapped for the name from TextManager.getDatName() plus "_3"; any other name
    /// is left as it is.
    /// </summary>
    public void CheckMutIcon()
    {
        if (this.m_Icon.spriteName == "3")
        {
            this.m_Icon.spriteName = TextManager.getDatName() + "_3";
        }
    }

    /// <summary>
    /// Sets the icon and its tint from the skill and the attacker's state. ManaSuck turns blue
    /// while m_MoveBarEx is positive. TunShi turns red while an enemy carries a BeiTunShi buff cast
    /// by the attacker. ChenMO grays any active skill that is not a normal attack. Skills that are
    /// not active show the overlay and label at half alpha.
    /// </summary>
    public void RefreshIcon()
    {
        if (this.IsSkippSkill)
        {
            this.m_Icon.spriteName = "3";
        }
        else
        {
            this.m_Icon.spriteName = this.m_Skill.GetIcon().ToString();
        }
        this.CheckMutIcon();
        // Resetting to white first keeps a tint from an earlier refresh from carrying over.
        this.m_Icon.color = Color.white;
        if (this.m_Skill.GetDataType() == SkillDataType.Active)
        {
            this.m_PObject.gameObject.SetActive(false);
            this.m_Bg.gameObject.SetActive(true);
            ActiveSkillData activeSkillData = (ActiveSkillData)this.m_Skill.m_Data;
            if (activeSkillData.m_SpecialType == SkillSpecialType.ManaSuck)
            {
                if (BattleManager.Instance().GetCurBattle().m_curAttackActor.m_Info.m_MoveBarEx > 0f)
                {
                    this.m_Icon.color = Color.blue;
                }
                else
                {
                    this.m_Icon.color = Color.white;
                }
            }
            if (activeSkillData.m_SpecialType == SkillSpecialType.TunShi)
            {
                ActiveSkill activeSkill = (ActiveSkill)this.m_Skill;
                if (BattleManager.Instance().GetCurBattle().m_curAttackActor.CheckActorBuffState(BuffState.TunSHi))
                {
                    ActorControler[] otherTeam = BattleManager.Instance().GetCurBattle().GetOtherTeam(BattleManager.Instance().GetCurBattle().m_curAttackActor);
                    foreach (ActorControler actorControler in otherTeam)
                    {
                        Buffer buffByType = actorControler.m_Info.GetBuffByType(BuffSpecialType.BeiTunShi);
                        if (buffByType != null && (object)buffByType.m_Caster == (object)BattleManager.Instance().GetCurBattle().m_curAttackActor)
                        {
                            this.m_Icon.color = Color.red;
                            break;
                        }
                    }
                }
                else
                {
                    this.m_Icon.color = Color.white;
                }
            }
            if (!activeSkillData.m_IsNormalAttack && BattleManager.Instance().GetCurBattle().m_curAttackActor.CheckActorBuffState(BuffState.ChenMO))
            {
                this.SetGray();
            }
            else
            {
                this.UnGray();
            }
            this.m_Icon.alpha = 1f;
        }
        else
        {
            this.m_PObject.gameObject.SetActive(true);
            this.m_Bg.gameObject.SetActive(false);
            this.m_PObject.GetComponent<UISprite>().alpha = 0.5f;
            this.m_Icon.alpha = 0.5f;
            if (this.m_Skill.GetDataType() == SkillDataType.Passive)
            {
                this.m_PLabel.text = TextIndex.BATTLEUI_731_1;
            }
            else
            {
                this.m_PLabel.text = TextIndex.BATTLEUI_733_1;
            }
        }
        if ((UnityEngine.Object)this.m_Quan != (UnityEngine.Object)null)
        {
            this.m_Quan.CheckRemind();
        }
    }

    /// <summary>
    /// Moves the icon under the gray panel and toggles it off and on so it is re-enabled under its
    /// new parent; does nothing if it is already there.
    /// </summary>
    public void SetGray()
    {
        if ((UnityEngine.Object)this.m_Icon.gameObject.transform.parent != (UnityEngine.Object)this.m_GrayPanel.transform)
        {
            this.m_Icon.gameObject.transform.parent = this.m_GrayPanel.transform;
            this.m_Icon.gameObject.SetActive(false);
            this.m_Icon.gameObject.SetActive(true);
        }
    }

    /// <summary>
    /// Returns a grayed icon to the button itself; does nothing when the icon is not grayed.
    /// </summary>
    public void UnGray()
    {
        if ((UnityEngine.Object)this.m_Icon.gameObject.transform.parent == (UnityEngine.Object)this.m_GrayPanel.transform)
        {
            this.m_Icon.gameObject.transform.parent = base.transform;
            this.m_Icon.gameObject.SetActive(false);
            this.m_Icon.gameObject.SetActive(true);
        }
    }

    /// <summary>
    /// Moves the highlight to this button and lifts its icon into the select panel unless it is
    /// grayed. It then sends the previous selection's icon back to its own button at scale one and
    /// records this button.
    /// </summary>
    public void SetSelect()
    {
        this.m_Select.gameObject.SetActive(true);
        this.m_Select.gameObject.transform.localPosition = base.transform.localPosition;
        if ((UnityEngine.Object)this.m_Icon.gameObject.transform.parent != (UnityEngine.Object)this.m_GrayPanel.transform)
        {
            this.m_Icon.gameObject.transform.parent = this.m_SelectPanel.transform;
            this.m_Icon.gameObject.SetActive(false);
            this.m_Icon.gameObject.SetActive(true);
        }
        if ((UnityEngine.Object)BatlleUISkill.s_LastSkill != (UnityEngine.Object)null && (UnityEngine.Object)BatlleUISkill.s_LastSkill != (UnityEngine.Object)this)
        {
            BatlleUISkill.s_LastSkill.m_Icon.gameObject.transform.parent = BatlleUISkill.s_LastSkill.gameObject.transform;
            BatlleUISkill.s_LastSkill.m_Icon.gameObject.SetActive(false);
            BatlleUISkill.s_LastSkill.m_Icon.gameObject.SetActive(true);
            BatlleUISkill.s_LastSkill.m_Icon.transform.localScale = Vector3.one;
        }
        BatlleUISkill.SetLastSkill(this);
    }

    /// <summary>
    /// Only a change of button updates the statics, and the new button also becomes the last
    /// castable one when it is active and off cooldown. Reselecting the same button leaves both
    /// unchanged.
    /// </summary>
    public static void SetLastSkill(BatlleUISkill _skill)
    {
        if ((UnityEngine.Object)BatlleUISkill.s_LastSkill == (UnityEngine.Object)null || (UnityEngine.Object)BatlleUISkill.s_LastSkill != (UnityEngine.Object)_skill)
        {
            BatlleUISkill.s_LastSkill = _skill;
            if (BatlleUISkill.s_LastSkill.m_Skill.GetDataType() == SkillDataType.Active && BatlleUISkill.s_LastSkill.m_Skill.GetCDPre() <= 0f)
            {
                BatlleUISkill.s_LastAviableSkill = BatlleUISkill.s_LastSkill;
            }
        }
    }

    /// <summary>
    /// Step 0 scales the panel from 0.1 to 1 over 0.2 s, so at 0.1 s it is 0.55. Step 1 waits for
    /// release and then 2 s more. Step 2 fades alpha to 0 over 0.2 s and then hides the panel. Step
    /// 2 is checked after step 1, so the switch and the first fade tick happen in the same frame.
    /// </summary>
    public void Update()
    {
        if (this.m_ShowInfo)
        {
            if (this.m_ShowInfoStep == 0)
            {
                this.m_ShowInfoTime += Time.deltaTime;
                if (this.m_ShowInfoTime >= 0.2f)
                {
                    this.m_ShowInfoStep = 1;
                    this.m_Info.transform.localScale = Vector3.one;
                    this.m_ShowInfoTime = 0f;
                }
                else
                {
                    this.m_Info.transform.localScale = Vector3.one * Mathf.Lerp(0.1f, 1f, this.m_ShowInfoTime / 0.2f);
                }
            }
            else if (this.m_ShowInfoStep == 1 && this.m_InfoHiden)
            {
                this.m_ShowInfoTime += Time.deltaTime;
                if (this.m_ShowInfoTime > 2f)
                {
                    this.m_ShowInfoStep = 2;
                    this.m_ShowInfoTime = 0f;
                }
            }
            if (this.m_ShowInfoStep == 2)
            {
                this.m_ShowInfoTime += Time.deltaTime;
                if (this.m_ShowInfoTime >= 0.2f)
                {
                    this.HidenInfo();
                }
                else
                {
                    this.m_InfoPanel.alpha = Mathf.Lerp(1f, 0f, this.m_ShowInfoTime / 0.2f);
                }
            }
        }
        // Holding longer than 0.5 s opens the info once; release or OnDragOut clears
        // checkLongPress before that.
        if (this.checkLongPress)
        {
            this.m_LongPressTime += Time.deltaTime;
            if (this.m_LongPressTime > 0.5f)
            {
                this.ShowInfo();
                this.checkLongPress = false;
            }
        }
    }

    /// <summary>
    /// Resets step, timer and alpha so the next ShowInfo starts from the beginning.
    /// </summary>
    public void HidenInfo()
    {
        this.m_ShowInfoStep = 0;
        this.m_ShowInfoTime = 0f;
        this.m_InfoPanel.alpha = 1f;
        this.m_Info.gameObject.SetActive(false);
        this.m_ShowInfo = false;
    }
}
