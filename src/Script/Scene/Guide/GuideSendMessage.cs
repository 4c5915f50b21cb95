/*
 * Drives the guide's input one step at a time. Awake adds a UIEventListener to this object, and
 * each setter stores the step data and rebinds onClick, or the drag callbacks, to the handler for
 * that kind of step. A handler passes the click on to the real target, through its UIEventListener
 * or a component's guide method, then parks onClick on OnClickInvalid and calls
 * GuideManager.sGuideManager.Next(), so a step advances once. Update polls game state for waiting
 * steps and reruns lookups that missed their target. Setters must run after Awake, since they
 * write to mEventListener.
 */
using System;
using UnityEngine;

public class GuideSendMessage : MonoBehaviour
{
    //Listener
    UIEventListener mEventListener;
    /// <summary>
    /// Listener that forwarded clicks reach: passed in by SetOnClickMessage, or replaced by the
    /// listener of an object found by name or of mSpecialObj.
    /// </summary>
    UIEventListener mTargetListener;
    UIEventListener.VoidDelegate mMessage;
    //Select Data
    GuideData mData;
    /// <summary>
    /// Selects which handler a setter binds and whether Update runs its wait checks; it becomes
    /// None once a waited step advances.
    /// </summary>
    GuideTouchType mType;
    /// <summary>
    /// Guide type and index of a normal step, set by SetOnClickMessage; the drag handlers test
    /// them.
    /// </summary>
    GuideType mNormalCurType;
    /// <summary>
    /// Guide type and index of a special or waiting step, set by SetWating and SetOnClickMessage1
    /// and read by Update and OnClickSpecial; after a waited step advances the index becomes -1,
    /// which no branch matches, so the same check cannot fire twice.
    /// </summary>
    GuideType mSpecialGuideType;
    int mSpeacialCurIndex;
    int mNormalCurIndex;
    /// <summary>
    /// Object whose component receives special clicks, or the skill button that drag steps steer.
    /// </summary>
    GameObject mSpecialObj;
    int mSpecialParameter;
    float mSpecialTime;
    /// <summary>
    /// Retry timer for name lookups: when mData.mOtherEvent names an object not yet in the scene, a
    /// handler sets mFindEvent and puts 0.5 seconds here, and Update calls that handler again when
    /// the time runs out.
    /// </summary>
    float mFindTime;
    bool mFindEvent;

    void Awake()
    {
        // The setters write to this listener, so they must not run before Awake.
        mEventListener = gameObject.AddComponent<UIEventListener>();
    }

    public void SetWating(GuideData data, GuideTouchType type, int curIndex, GuideType guidetype)
    {
        mData = data;
        mType = type;
        mSpeacialCurIndex = curIndex;
        mSpecialGuideType = guidetype;
        // Clicks are ignored for a waiting step; only Update's checks on mSpecialGuideType and
        // mSpeacialCurIndex move it on.
        mEventListener.onClick = OnClickInvalid;
    }

    void ToNext()
    {
        GuideManager.sGuideManager.Next();
    }


    void Update()
    {
        if(mFindEvent)
        {
            mFindTime -= Time.deltaTime;
            if(mFindTime<= 0f)
            {
                // The flag is cleared before the handler runs again, so a target still missing
                // rearms the timer: the lookup repeats every half second until the object appears
                // or a setter clears mFindEvent.
                mFindEvent = false;
                if (mType == GuideTouchType.Touch_UI)
                {
                    // The handlers ignore their GameObject argument, so null is passed.
                    SendToTargetMessage(null); 
                }
                if(mType == GuideTouchType.Touch_Other)
                {
                    OnClickChange(null);
                }
            }
        }
        //WatingFor Any Specail Event.Example Battle Over
        if (mType == GuideTouchType.Touch_Wait)
        {
            // Each branch below tests one game condition for one guide type and step; when it
            // holds, onClick is parked, the index set to -1, the type set to None (ending this
            // polling) and the guide moved on with Next.
            if (mSpecialGuideType == GuideType.Guide_NewGuide8)
            {
                // Step 4 of this guide has no further condition, so it advances on the first frame
                // after SetWating.
                if (mSpeacialCurIndex == 4)
                {
                    mEventListener.onClick = OnClickInvalid;
                    mSpeacialCurIndex = -1;
                    mType = GuideTouchType.None;
                    GuideManager.sGuideManager.Next();
                }
            }
            else if (mSpecialGuideType == GuideType.Guide_NewGuide3)
            {
                if (mSpeacialCurIndex == 0)
                {
                    // The checks run in this order so each member is read only after what it hangs
                    // on is known not to be null.
                    if (Battle.s_OtherMemberCount > 0)
                    {
                        if (BattleManager.Instance().m_Battles != null && BattleManager.Instance().m_Battles[0] != null)
                        {
                            if (BattleManager.Instance().GetCurBattle().m_curAttackActor != null && BattleManager.Instance().GetCurBattle().m_curAttackActor.GetTempleType() == ActorTempleType.JUNSHI)
                            {
                                mEventListener.onClick = OnClickInvalid;
                                mSpeacialCurIndex = -1;
                                mType = GuideTouchType.None;
                                GuideManager.sGuideManager.Next();
                            }
                        }
                    }
                }
            }
            else if (mSpecialGuideType == GuideType.Guide_NewGuide2)
            {
                if (mSpeacialCurIndex == 0)
                {
                    if (MainUIData.Instance().bFirstShow == false)
                    {
                        mEventListener.onClick = OnClickInvalid;
                        mSpeacialCurIndex = -1;
                        mType = GuideTouchType.None;
                        GuideManager.sGuideManager.Next();
                    }
                }
                else if (mSpeacialCurIndex == 2)
                {
                    // normalizedTime counts passes through the state, so 1 or more means the
                    // camera's current state on layer 0 has played through at least once; e.g. 1.2
                    // is a fifth into the second pass.
                    Animator an = CameraManager.Instance().m_Camera.gameObject.GetComponent<Animator>();
                    AnimatorStateInfo tt = an.GetCurrentAnimatorStateInfo(0);
                    if (an.enabled == true && tt.normalizedTime >= 1f)
                    {
                        mEventListener.onClick = OnClickInvalid;
                        mSpeacialCurIndex = -1;
                        mType = GuideTouchType.None;
                        GuideManager.sGuideManager.Next();
                    }
                }
                else if (mSpeacialCurIndex == 25)
                {
                    if (BattleManager.Instance().GetCurBattle() != null)
                    {
                        if (BattleManager.Instance().GetCurBattle().m_curAttackActor != null)
                        {
                            // Waits until the acting actor's m_Icon is 105 or 303 and the skill UI
                            // flag is set; steps 28, 48, 58 and 61 below each accept only one of
                            // the two values.
                            if ( BattleManager.Instance().GetCurBattle().m_curAttackActor.m_Info.m_Icon == 105
                                 || BattleManager.Instance().GetCurBattle().m_curAttackActor.m_Info.m_Icon == 303)
                            {
                                if (BattleUIData.Instance().m_SetSkillShow)
                                {
                                    mEventListener.onClick = OnClickInvalid;
                                    mSpeacialCurIndex = -1;
                                    mType = GuideTouchType.None;
                                    GuideManager.sGuideManager.Next();
                                }                                
                            }
                        }
                    }
                }
                else if (mSpeacialCurIndex == 28)
                {
                    if (BattleManager.Instance().GetCurBattle() != null)
                    {
                        if (BattleManager.Instance().GetCurBattle().m_curAttackActor != null)
                        {
                            // Besides the icon test, this step also needs m_curBattle to be 0 or
                            // more.
                            if (BattleManager.Instance().GetCurBattle().m_curAttackActor.m_Info.m_Icon == 105 && 
                                BattleManager.Instance().m_curBattle >= 0)
                            {
                                if (BattleUIData.Instance().m_SetSkillShow)
                                {
                                    mEventListener.onClick = OnClickInvalid;
                                    mSpeacialCurIndex = -1;
                                    mType = GuideTouchType.None;
                                    GuideManager.sGuideManager.Next();
                                }                                
                            }
                        }
                    }
                }
                else if(mSpeacialCurIndex == 58 || mSpeacialCurIndex == 48)
                {
                    if (BattleManager.Instance().GetCurBattle() != null)
                    {
                        if (BattleManager.Instance().GetCurBattle().m_curAttackActor != null)
                        {
                            if (BattleManager.Instance().GetCurBattle().m_curAttackActor.m_Info.m_Icon == 303)
                            {
                                if (BattleUIData.Instance().m_SetSkillShow)
                                {
                                    mEventListener.onClick = OnClickInvalid;
                                    mSpeacialCurIndex = -1;
                                    mType = GuideTouchType.None;
                                    GuideManager.sGuideManager.Next();
                                }
                            }
                        }
                    }
                }
                else if (mSpeacialCurIndex == 61)
                {
                    if (BattleManager.Instance().GetCurBattle() != null)
                    {
                        if (BattleManager.Instance().GetCurBattle().m_curAttackActor != null)
                        {
                            if (BattleManager.Instance().GetCurBattle().m_curAttackActor.m_Info.m_Icon == 105)
                            {
                                if (BattleUIData.Instance().m_SetSkillShow)
                                {
                                    mEventListener.onClick = OnClickInvalid;
                                    mSpeacialCurIndex = -1;
                                    mType = GuideTouchType.None;
                                    GuideManager.sGuideManager.Next();
                                }
                            }
                        }
                    }
                }
                else if (mSpeacialCurIndex == 31 || mSpeacialCurIndex == 50 || mSpeacialCurIndex == 63
                    || mSpeacialCurIndex == 84 || mSpeacialCurIndex == 111)
                {
                    // Step 50 also raises the static flag once the Actor under the Grid10 object
                    // of Battle0 is in DEATH state; after that the Find is skipped on later
                    // frames.
                    if (mSpeacialCurIndex == 50)
                    {
                        if (!GuideManager.sCloseGuangQuan_KeLong)
                        {
                            GameObject o = GameObject.Find("Battles/SceneFlag/Battle0/Grid10/Actor");
                            if (o != null)
                            {
                                Actor a = o.GetComponent<Actor>();
                                if (a.m_DebugState == ActorState.DEATH)
                                {
                                    GuideManager.sCloseGuangQuan_KeLong = true;
                                }
                            }
                        }   
                    }
                    if (BattleManager.Instance().GetCurBattle() != null)
                    {
                        if (BattleManager.Instance().GetCurBattle().m_BattleFlag == 1)
                        {
                            // Only these steps report progress before advancing: proto 103 gets
                            // the guide type as an int and the index of the following step, e.g.
                            // step 31 sends 32. They advance only when m_BattleFlag is 1.
                            MessageSendManager.Instance().SendProto103((int)mSpecialGuideType, mSpeacialCurIndex + 1);
                            mEventListener.onClick = OnClickInvalid;
                            mSpeacialCurIndex = -1;
                            mType = GuideTouchType.None;
                            GuideManager.sGuideManager.Next();
                        }
                    }
                }
            }
            else if (mSpecialGuideType == GuideType.Guide_ZiYuan2)
            {
                if(mSpeacialCurIndex == 7)
                {
                    if (BattleManager.Instance().GetCurBattle() != null)
                    {
                        if (BattleManager.Instance().GetCurBattle().m_BattleFlag == 1)
                        {
                            mEventListener.onClick = OnClickInvalid;
                            mSpeacialCurIndex = -1;
                            mType = GuideTouchType.None;
                            GuideManager.sGuideManager.Next();
                        }
                    }
                }
            }
            else if (mSpecialGuideType == GuideType.Guide_NewGuide13)
            {
                if (mSpeacialCurIndex == 15)
                {
                    if (BattleManager.Instance().GetCurBattle() != null)
                    {
                        if (BattleManager.Instance().GetCurBattle().m_BattleFlag == 1)
                        {
                            mEventListener.onClick = OnClickInvalid;
                            mSpeacialCurIndex = -1;
                            mType = GuideTouchType.None;
                            GuideManager.sGuideManager.Next();
                        }
                    }
                }
            }
            else if (mSpecialGuideType == GuideType.Guide_JuDian)
            {
                if (mSpeacialCurIndex == 14 || mSpeacialCurIndex == 16 || mSpeacialCurIndex == 18)
                {
                    // Steps 14, 16 and 18 advance as soon as HeroHeadOnClickStart is false.
                    if (LevelUIData.HeroHeadOnClickStart == false)
                    {
                        mEventListener.onClick = OnClickInvalid;
                        mSpeacialCurIndex = -1;
                        mType = GuideTouchType.None;
                        GuideManager.sGuideManager.Next();
                    }
                }
                else if (mSpeacialCurIndex == 5)
                {
                    if (BattleManager.Instance().GetCurBattle() == null)
                    {
                        // With no current battle this leaves Update for this frame; the check runs
                        // again next frame.
                        return;
                    }
                    if (BattleManager.Instance().GetCurBattle().m_curBattleState == BattleState.WIN)
                    {
                        if (BattleManager.Instance().GetCurBattle().m_BattleFlag == 1)
                        {
                            mEventListener.onClick = OnClickInvalid;
                            mSpeacialCurIndex = -1;
                            mType = GuideTouchType.None;
                            GuideManager.sGuideManager.Next();
                        }
                    }
                    else if (BattleManager.Instance().GetCurBattle().m_curBattleState == BattleState.FAIL)
                    {
                        // A failed battle ends the guide through SetGuideOver instead of moving to
                        // its next step.
                        mEventListener.onClick = OnClickInvalid;
                        mSpeacialCurIndex = -1;
                        mType = GuideTouchType.None;
                        GuideManager.sGuideManager.SetGuideOver();
                    }
                }
            }
        } 
    }


    void SetToNext()
    {
        GuideManager.sGuideManager.Next();
    }

    //Listen Special Trigger Target 
    public void SetOnClickMessage1(GuideData data , GuideTouchType type , GameObject trager , GuideType guidetype , int curIndex)
    {
        mData = data;
        mType = type;
        mSpecialObj = trager;
        mSpecialGuideType = guidetype;
        mSpeacialCurIndex = curIndex;
        mEventListener.onClick = OnClickSpecial;
        mFindEvent = false;
        
    }

    /// <summary>
    /// SetOnClickMessage only adds these callbacks for Touch_Drag and never removes them, so they
    /// stay active until this is called.
    /// </summary>
    public void ClearDragEvent()
    {
        mEventListener.onDrag = null;
        mEventListener.onPress = null;
        mEventListener.onDragOut = null;
    }

    void OnDrag1(GameObject obj, Vector2 v2)
    {
        // Drags go to the BatlleUISkill on mSpecialObj only for Guide_NewGuide27, or for
        // Guide_NewGuide2 when this step's index and the manager's current index are both 27 or
        // both 30.
        if (mNormalCurType == GuideType.Guide_NewGuide27 ||
           (mNormalCurType == GuideType.Guide_NewGuide2 && ((mNormalCurIndex == 27 && GuideManager.sGuideManager.mCurGuideIndex == 27) || (mNormalCurIndex == 30 && GuideManager.sGuideManager.mCurGuideIndex == 30))))
        {
            mSpecialObj.gameObject.GetComponent<BatlleUISkill>().OnDragFormGuide(v2);
        }
    }

    void OnDragOut1(GameObject obj)
    {
        // Unlike OnDrag1, this test uses only the manager's current index. Ending the drag also
        // hides the finger and talking backgrounds.
        if (mNormalCurType == GuideType.Guide_NewGuide27
            || (mNormalCurType == GuideType.Guide_NewGuide2 && (GuideManager.sGuideManager.mCurGuideIndex == 30 || GuideManager.sGuideManager.mCurGuideIndex == 27)))
        {
            mSpecialObj.gameObject.GetComponent<BatlleUISkill>().OnDragFormGuide2();
            GuideManager.sGuideManager.mFigerMoveBg.SetActive(false);
            GuideManager.sGuideManager.mTalkingBg.SetActive(false);
        }
    }

    void OnPress1(GameObject obj, bool press)
    {
        if (mNormalCurType == GuideType.Guide_NewGuide27
           || (mNormalCurType == GuideType.Guide_NewGuide2 && (GuideManager.sGuideManager.mCurGuideIndex == 30 || GuideManager.sGuideManager.mCurGuideIndex == 27)))
        {
            // Press and release are both passed on so the skill button sees the whole gesture.
            mSpecialObj.gameObject.GetComponent<BatlleUISkill>().OnDragFormGuide3(press);
        }
    }

    //Listen Normal Trigger
    public void SetOnClickMessage(GuideData data, GuideTouchType type , GuideType CurType , int step, UIEventListener Listener = null , GameObject TargetObj = null)
    {
        // Cancels any lookup retry left pending by the previous step.
        mFindEvent = false;
        mData = data;
        mType = type;
        mNormalCurIndex = step;
        mNormalCurType = CurType;
        mTargetListener = Listener;
        switch (mType)
        {
            case GuideTouchType.Touch_UI:
                mEventListener.onClick = SendToTargetMessage;
                break;
            case GuideTouchType.Touch_3D:
                mEventListener.onClick = OnClickScreen;
                break;
            case GuideTouchType.Touch_Talk:
                // Shows the step's text in the cinema dialog; clicks then page through it in
                // OnClickTalking.
                UIManager.Instance().ShowCinemaDialog(mData.mInfo, null, null, false, 5f, true);
                mEventListener.onClick = OnClickTalking;
                break;
            case GuideTouchType.Touch_Wait:
                break;
            case GuideTouchType.Touch_Img:
                mEventListener.onClick = OnClickToNext;
                break;
            case GuideTouchType.Touch_Other:
                mEventListener.onClick = OnClickChange;
                break;
            case GuideTouchType.Touch_Drag:
                mEventListener.onDrag = OnDrag1;
                mEventListener.onPress = OnPress1;
                mEventListener.onDragOut = OnDragOut1;
                // Drag callbacks reach the skill button through this object.
                mSpecialObj = TargetObj;
                break;
        }
    }

    /// <summary>
    /// For Touch_Other steps: finds the object named by mOtherEvent, fakes a click on its
    /// UIEventListener, closes the improv level UI and advances. With mOtherEvent null or empty a
    /// click does nothing.
    /// </summary>
    void OnClickChange(GameObject obj)
    {
        if (mData.mOtherEvent != null && mData.mOtherEvent.Length > 0)
        {
            GameObject TargetObj = GameObject.Find(mData.mOtherEvent);
            if (TargetObj == null)
            {
                // A miss with no retry pending arms the half-second retry in Update.
                if (!mFindEvent)
                {
                    mFindEvent = true;
                    mFindTime = 0.5f;
                    return;
                }
                // Reached only when a click comes while a retry is pending; only under
                // GUide_NewGuide25 does the step go on, closing the level UI instead of clicking a
                // target.
                if (GuideManager.sGuideType != GuideType.GUide_NewGuide25)
                    return;
            }
            mEventListener.onClick = OnClickInvalid;
            if (TargetObj == null && GuideManager.sGuideType == GuideType.GUide_NewGuide25)
            {
                UIManager.Instance().CloseUI(GAMEUI.UI_LEVEL, true, false);
            }
            else
            {
                mTargetListener = TargetObj.GetComponent<UIEventListener>();
                mTargetListener.OnClickFormGuide();
            }
            UIManager.Instance().CloseImprovLevelUI();
            GuideManager.sGuideManager.Next();
        }
    }
    /// <summary>
    /// Fallback for special steps with no dedicated handling: takes the UIEventListener from
    /// mSpecialObj and forwards through SendToTargetMessage. Without a listener the error is logged
    /// and OnClickSpecial stays bound, so the next click tries again.
    /// </summary>
    private void SendSpecialOnClick()
    {
        mTargetListener = mSpecialObj.GetComponent<UIEventListener>();
        if (mTargetListener == null)
        {
            Debug.LogError("Guide Error GuideType = " + mNormalCurType + "GuideIndex = " + mSpeacialCurIndex + "  Not Find UIEventListener");
            return;
        }
        mEventListener.onClick = SendToTargetMessage;
        // Calls the handler directly so this same click is forwarded instead of waiting for
        // another.
        SendToTargetMessage(null);
    }
    void OnClickSpecial(GameObject obj)
    {
        // For each guide type, one or two step indices call a component's guide entry point on
        // mSpecialObj directly and advance; every other index and type goes through
        // SendSpecialOnClick.
        if (mSpecialGuideType == GuideType.Guide_OpenFog)
        {
            if (mSpeacialCurIndex == 1)
            {
                BuildFunciton temp = mSpecialObj.gameObject.GetComponent<BuildFunciton>();
                temp.OnClickFormGuide();
                mEventListener.onClick = OnClickInvalid;
                GuideManager.sGuideManager.Next();
            }
            else
            {
                SendSpecialOnClick();
            }
        }
        else if (mSpecialGuideType == GuideType.Guide_NewGuide4)
        {
            if (mSpeacialCurIndex == 3)
            {
                BuildFunciton temp = mSpecialObj.gameObject.GetComponent<BuildFunciton>();
                temp.OnClickFormGuide();
                mEventListener.onClick = OnClickInvalid;
                GuideManager.sGuideManager.Next();
            }
            else
            {
                SendSpecialOnClick();
            }
        }
        else if (mSpecialGuideType == GuideType.Guide_NewGuide23)
        {
            if (mSpeacialCurIndex == 3)
            {
                BuildFunciton temp = mSpecialObj.gameObject.GetComponent<BuildFunciton>();
                temp.OnClickFormGuide();
                mEventListener.onClick = OnClickInvalid;
                GuideManager.sGuideManager.Next();
            }
            else
            {
                SendSpecialOnClick();
            }
        }
        else if (mSpecialGuideType == GuideType.Guide_NewGuide19)
        {
            if(mSpeacialCurIndex == 2)
            {
                BuildFunciton temp = mSpecialObj.gameObject.GetComponent<BuildFunciton>();
                temp.OnClickFormGuide();
                mEventListener.onClick = OnClickInvalid;
                GuideManager.sGuideManager.Next();
            }
            else
            {
                SendSpecialOnClick();
            }
        }
        else if (mSpecialGuideType == GuideType.Guide_NewGuide2)
        {
            if (mSpeacialCurIndex == 14)
            {
                BuildFunciton temp = mSpecialObj.gameObject.GetComponent<BuildFunciton>();
                temp.OnClickFormGuide();
                mEventListener.onClick = OnClickInvalid;
                GuideManager.sGuideManager.Next();
            }
            else if (mSpeacialCurIndex == 41)
            {
                BuildFunciton temp = mSpecialObj.gameObject.GetComponent<BuildFunciton>();
                // Step 41 calls the collect handler with null instead of the guide click.
                temp.OnClickCollect(null);
                mEventListener.onClick = OnClickInvalid;
                GuideManager.sGuideManager.Next();
            }
            else
            {
                SendSpecialOnClick();
            }
        }
        else if (mSpecialGuideType == GuideType.Guide_NewGuide12)
        {
            if (mSpeacialCurIndex == 5)
            {
                BuildingMethod temp = mSpecialObj.gameObject.GetComponent<BuildingMethod>();
                temp.OnClickFormGuide();
                mEventListener.onClick = OnClickInvalid;
                GuideManager.sGuideManager.Next();
            }
            else
            {
                SendSpecialOnClick();
            }
        }
        else if(mSpecialGuideType == GuideType.Guide_NewGuide20)
        {
            if (mSpeacialCurIndex == 4)
            {
                BuildingMethod temp = mSpecialObj.gameObject.GetComponent<BuildingMethod>();
                temp.OnClickFormGuide();
                mEventListener.onClick = OnClickInvalid;
                GuideManager.sGuideManager.Next();
            }
            else if (mSpeacialCurIndex == 8)
            {
                BuildFunciton temp = mSpecialObj.gameObject.GetComponent<BuildFunciton>();
                temp.OnClickFormGuide();
                mEventListener.onClick = OnClickInvalid;
                GuideManager.sGuideManager.Next();
            }
            else
            {
                SendSpecialOnClick();
            }
        }
        else if (mSpecialGuideType == GuideType.Guide_NewGuide15)
        {
            if (mSpeacialCurIndex == 23)
            {
                LevelUIGroupItem temp = mSpecialObj.gameObject.GetComponent<LevelUIGroupItem>();
                temp.OnClick();
                mEventListener.onClick = OnClickInvalid;
                GuideManager.sGuideManager.Next();
            }
            else if (mSpeacialCurIndex == 15)
            {
                CampaignMapItemUI temp = mSpecialObj.gameObject.GetComponent<CampaignMapItemUI>();
                temp.OnClickFromGuide();
                mEventListener.onClick = OnClickInvalid;
                GuideManager.sGuideManager.Next();
            }
            else
            {
                SendSpecialOnClick();
            }
        }
        else if (mSpecialGuideType == GuideType.Guide_NewGuide8)
        {
            if (mSpeacialCurIndex == 6)
            {
                CampaignMapItemUI temp = mSpecialObj.gameObject.GetComponent<CampaignMapItemUI>();
                temp.OnClickFromGuide();
                mEventListener.onClick = OnClickInvalid;
                GuideManager.sGuideManager.Next();
            }
            else
            {
                SendSpecialOnClick();
            }
        }
        else
        {
            SendSpecialOnClick();
        }
    }

    /// <summary>
    /// Any click on an image step advances it.
    /// </summary>
    void OnClickToNext(GameObject obj)
    {
        mEventListener.onClick = OnClickInvalid;
        GuideManager.sGuideManager.Next();
    }

    /// <summary>
    /// Parking handler bound after each step advances, so further clicks on this listener do
    /// nothing until a setter binds a new handler.
    /// </summary>
    void OnClickInvalid(GameObject obj)
    {
        Debug.Log("~~~~~~~~~~~~~~~~~~~");
    }

    void OnClickTalking(GameObject obj)
    {
        // The dialog returns false once it has nothing more to show; only then does the step
        // advance.
        bool isTalk = UIManager.Instance().m_CinemaDialog.OnClickButtonFormGuide();
        //Talk 
        if (isTalk == false)
        {
            mEventListener.onClick = OnClickInvalid;
            GuideManager.sGuideManager.Next();
        }
        // Music is restarted on every click, chosen in this order: "Fight" in battle, "BigMap"
        // while the level UI is active, otherwise "MainCity".
        if (SceneManager.Instance().IsInBattle())
        {
            AudioManager.Instance().PlaySceneMusic("Fight");
        }
        else if (LevelUIData.Instance().s_LevelUI != null && LevelUIData.Instance().s_LevelUI.gameObject.activeInHierarchy)
        {
            AudioManager.Instance().PlaySceneMusic("BigMap");

        }
        else
        {
            AudioManager.Instance().PlaySceneMusic("MainCity");
        }
    }


    void SendToTargetMessage(GameObject obj)
    {
        // With mOtherEvent set, the target is found by name or hierarchy path; while it is missing
        // the click is dropped and Update retries, and since onClick stays bound a user click also
        // retries.
        if (mData.mOtherEvent != null && mData.mOtherEvent.Length > 0)
        {
            GameObject TargetObj = GameObject.Find(mData.mOtherEvent);
            if (TargetObj == null)
            {
                if(!mFindEvent)
                {
                    mFindEvent = true;
                    mFindTime = 0.5f;
                    return;
                }
                return;
            }
            mEventListener.onClick = OnClickInvalid;
            // The earlier target listener, if any, is clicked first, then the found object's
            // listener; both get OnClickFormGuide before mTargetListener is replaced.
            if (mTargetListener != null)
                mTargetListener.OnClickFormGuide();
            mTargetListener = TargetObj.GetComponent<UIEventListener>();
            mTargetListener.OnClickFormGuide();
            GuideManager.sGuideManager.Next();
        }
        else
        {
            // Without mOtherEvent the click goes to mTargetListener. onClick is parked before the
            // call, so if the call throws, the exception is only logged and Next is not reached.
            try
            {
                mEventListener.onClick = OnClickInvalid;
                mTargetListener.OnClickFormGuide();
                GuideManager.sGuideManager.Next();
            }
            catch (Exception ex)
            {
                Debug.Log(ex);
            }
        }
    }
    void OnClickScreen(GameObject obj)
    {
        Ray ray;
        Vector3 mousePos;
        // Only the first touch is used; with no touches the method returns and the step keeps
        // waiting.
        if (Input.touchCount > 0)
        {
            mousePos = new Vector3();
            mousePos.x = Input.touches[0].position.x;
            mousePos.y = Input.touches[0].position.y;
            mousePos.z = 0;
            ray = Camera.main.ScreenPointToRay(mousePos);
        }
        else
        {
            return;
        }
        // 产生一条射线，从摄像机的位置到点击的位置
        RaycastHit rayHit;
        // Casts from the main camera through the touch point against colliders.
        if (Physics.Raycast(ray, out rayHit)) // 返回真表示射线照射到了物体
        {
            // A hit on the object named mTouchName runs its touch method and advances. For a step
            // with mIsForce false, a hit elsewhere or no hit at all also advances, but without
            // HandleMethod; a forced step waits for the right object.
            if (rayHit.transform.gameObject.name.Equals(mData.mTouchName))
            {
                HandleMethod(rayHit.transform.gameObject);
                mEventListener.onClick = OnClickInvalid;
                GuideManager.sGuideManager.Next();
                return;
            }
            else
            {
                if (mData.mIsForce == false)
                {
                    mEventListener.onClick = OnClickInvalid;
                    GuideManager.sGuideManager.Next();
                    return;
                }
            } 
        }
        if (mData.mIsForce == false)
        {
            mEventListener.onClick = OnClickInvalid;
            GuideManager.sGuideManager.Next(); 
        }
    }

    /// <summary>
    /// Maps mTouchMethodID to the touched step's action: 1 the map touch handler, 2 the general
    /// touch handler, 3 CheckCollection on the Building that was hit; any other id does nothing
    /// here.
    /// </summary>
    void HandleMethod(GameObject obj)
    {
        switch (mData.mTouchMethodID)
        {
            case 1:
                MapTouchManager.Instance().OnGuideClickScreen();
                break;
            case 2:
                TouchManager.sTouchManager.OnClickFormGuide();
                break;
            case 3:
                obj.gameObject.GetComponent<Building>().CheckCollection();
                break;
            default:
                break;
        }
    }
}
