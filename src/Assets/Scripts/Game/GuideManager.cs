/*
 * Runs the scripted tutorial guides. SetGuideOpen records the requested GuideType in sGuideType
 * and shows the guide UI; when this component is enabled with a type set, OnEnable calls
 * StartGuide, which loads the guide's step list and resumes at the step stored in sGuideMark. Each
 * step passes through SetGuideStep, which resolves the target object by path, binds the
 * GuideSendMessage click box to it and arms one-shot countdown fields that Update turns into calls
 * to SetBox, SetParent and SetFiger. Next then records progress, runs per-step side effects and
 * advances the index. RecodeGuide rebuilds sGuideMark from a server string, and CheckGuideStart
 * opens guides after particular battles. Progress goes to the server through SendProto103, and the
 * value -1 marks a guide finished.
 */
using System;
using System.Collections.Generic;
using UnityEngine;




/// <summary>
/// Awake stores the single live instance in sGuideManager so the static helpers can reach it.
/// Per-step state (the target, the current step and the countdown timers) is reset by Next,
/// StartGuide and SetGuideOver. Any code that changes the step index must go through those methods
/// so that the visuals are torn down first.
/// </summary>
public class GuideManager : MonoBehaviour
{
    // Data------------------------------------------
    public static bool sStartLocalGuide;//从本地启动一个引导事件。
    /// <summary>
    /// The guide requested to run. OnEnable starts it when it is not Guide_None. It is set back to
    /// Guide_None by OnDisable, by SetGuideOver and when Next runs past the last step. Many
    /// per-step special cases test this field, while others test mCurGuideType. The two can differ,
    /// for example after SetGuideOver has cleared this one.
    /// </summary>
    public static GuideType sGuideType = GuideType.Guide_None;
    /// <summary>
    /// Assigned in Awake. GetCurGuideType dereferences it without a check, so that call needs Awake
    /// to have run first. CheckGuideRuning tests it for null.
    /// </summary>
    public static GuideManager sGuideManager;
    public static int sGuideStep;
    /// <summary>
    /// While true, SetGuideOpen returns at once and no guide can be opened through it.
    /// </summary>
    public static bool sGuideForceClose;

    /// <summary>
    /// The scene object the current step points at, resolved from mTargetPath by SetGuideStep. Next
    /// clears it. SetBox may replace it with a descendant that actually carries the collider, such
    /// as a building icon, a level item or a lineup hero.
    /// </summary>
    GameObject mTargetObj;
    /// <summary>
    /// Collider on the "OnClick" child that receives the guided tap. It is either sized to the
    /// target's own BoxCollider2D (SetBox and drag steps) or stretched to V2Screen (SetBoxScreen).
    /// Next disables it during the step change.
    /// </summary>
    BoxCollider2D mGuideBox;
    /// <summary>
    /// Reminder ring, a sibling of the click box named "TiXing". OpenTiXing shows it and the
    /// TweenScale finish callback hides it again.
    /// </summary>
    GameObject mTiXingQuan;
    TweenScale mQuanScale;
    Vector3 mTwFigerForm = new Vector3(1, 1, 1);
    Vector3 mTwFigerTo = new Vector3(20, 0, 0);
    Vector3 mTwFigerTo2 = new Vector3(0, 20, 0);
    Vector3 mMoveFigerTo = new Vector3(0, 0, 0);
    GameObject mFinger;
    GameObject mFigerMoveObj;
    UISprite mFigerMoveSprite;
    public List<GameObject> mMapBuildList = new List<GameObject>();
    /// <summary>
    /// GuideFingerMove added in Awake to "figerMove/move". mFigerMoveSprite is the icon under it,
    /// which SetFiger swaps to the target skill's sprite on drag-demo steps.
    /// </summary>
    GuideFingerMove mFigerMoveTwPos;
    /// <summary>
    /// Background of the drag demo. Next reactivates it if it was turned off, so each new step
    /// starts with it visible.
    /// </summary>
    public GameObject mFigerMoveBg;
    public GameObject mTalkingBg;
    /// <summary>
    /// Component added to the click box in Awake. Each step tells it what to forward through
    /// SetOnClickMessage (with a listener), SetOnClickMessage1 (with an object) or SetWating.
    /// </summary>
    GuideSendMessage mGuideSendMessage;
    /// <summary>
    /// The "PanelBox" transform. The click box is briefly parented under the target and then moved
    /// back here by SetParent. OnEnable puts everything under it on layer 21.
    /// </summary>
    Transform mParent;
    /// <summary>
    /// Guide definition returned by GuideDataManager for mCurGuideType. Its mDatas list is indexed
    /// by mCurGuideIndex, and reaching mDatas.Count ends the guide in Next.
    /// </summary>
    Guide mCurGuide;
    /// <summary>
    /// Always mCurGuide.mDatas[mCurGuideIndex] after StartGuide or Next. Nearly every method reads
    /// its touch type, target path, arrow settings and talk text.
    /// </summary>
    GuideData mCurGuideStep;
    /// <summary>
    /// Index of the running step, or -1 once Next has passed the last step. SetBox can rewrite it
    /// on NewGuide2 level steps to jump to the step for the level the player actually needs.
    /// </summary>
    public int mCurGuideIndex;
    /// <summary>
    /// OnClickMark on the "Mark" sprite. Each step passes its mIsForce flag to SetForce. SetBoxWait
    /// hides it, and Next shows it again.
    /// </summary>
    OnClickMark mMark;
    GameObject mFigerParent;
    /// <summary>
    /// The type passed to StartGuide. SetGuideOver and Next report progress under this value even
    /// after sGuideType has been cleared.
    /// </summary>
    public GuideType mCurGuideType;
    /// <summary>
    /// Finger position computed by SetFiger from the click box position, the collider center and
    /// the arrow size.
    /// </summary>
    Vector3 mFigerOff = Vector3.zero;
    /// <summary>
    /// Full-screen collider size in UI units, computed once in Awake and used by SetBoxScreen.
    /// </summary>
    Vector2 V2Screen;

    //Object------------------------------------------
    UISprite mArrow;
    /// <summary>
    /// Speech bubble background behind mInfoLabel. Both SetFiger and SetFiger3D size and place it
    /// around the finger parent's origin.
    /// </summary>
    UISprite mTalkBG;
    /// <summary>
    /// Sprite named "Texture". It is shown on Touch_Img steps, and clicking it plays the video
    /// named by the step's mTouchName.
    /// </summary>
    UISprite mTexture;
    UILabel mInfoLabel;
    /// <summary>
    /// Objects that SetHiddenHud switched off. Next and SetGuideOver reactivate every entry and
    /// clear the list, so anything added here must be safe to turn back on.
    /// </summary>
    List<GameObject> mHiddenList;
    /// <summary>
    /// Highlight ring. SetBox and drag steps place it at the target collider's center, SetFiger3D
    /// places it at a projected 3D point, and SetQuanLayer moves it between layers 20 and 21.
    /// </summary>
    GameObject mQuan;
    ParticleSystem mQuanParticle;

    //召唤师法阵
    GameObject mSummon;
    //支持命名
    GameObject mChangeName;
    //牛逼的红包界面
    GameObject mNBPanel;
    //牛逼的红包，签到部分
    GameObject mNBQianDaoObj;
    //命名输入框
    UIInput mNameSeting;
    /// <summary>
    /// Skip button. Update shows it after 8.5 seconds on an interactive step, and clicking it calls
    /// SetGuideOver, which ends the whole guide and not just the step.
    /// </summary>
    GameObject mSkip;
    /// <summary>
    /// Chest panel that Next opens when NewGuide6 reaches step 1. Clicking its MarkBG runs
    /// OnClickBaoXiang.
    /// </summary>
    GameObject mBaoXiang;
    /// <summary>
    /// Countdown label inside the sign-in part of the NB panel. Update refreshes it every frame
    /// while that part is visible.
    /// </summary>
    UILabel mNBPanelTime;


    /// <summary>
    /// Special speech bubble used by steps with mSpecialTalking text. SetFiger positions it
    /// relative to the ring's parent, and Next hides it.
    /// </summary>
    GameObject mSpecialTalkingObj;
    UILabel mSpecialTalkingLabel;

    /// <summary>
    /// The index the guide held before Next advanced it. StartGuide sets it to the resume index.
    /// </summary>
    public int mLastGuideIndex;


    /// <summary>
    /// Set true by SetGuideOpen and false by OnDisable and SetGuideOver. CheckGuideRuning treats it
    /// as enough, on its own, to report a guide as running.
    /// </summary>
    public static bool s_bInGuide = false;


    //UI
    GameObject mGetGold;

    /// <summary>
    /// Seconds spent on the current interactive step, accumulated in Update for the skip button.
    /// Next, StartGuide and SetGuideOver reset it.
    /// </summary>
    public float GuideTime;
    /// <summary>
    /// When true, the next Update hides the ring clone _TempGuangQuan and clears this flag. Next
    /// sets it false when it creates the clone at NewGuide2 step 49.
    /// </summary>
    public static bool sCloseGuangQuan_KeLong;
    /// <summary>
    /// Copy of mQuan made at NewGuide2 step 49 and parented into the HUD. It is hidden through
    /// sCloseGuangQuan_KeLong.
    /// </summary>
    GameObject _TempGuangQuan;
    /// <summary>
    /// Countdown from a step's mDelayStartTime. When it drops to zero or below, Update calls
    /// SetGuideStep once. Next and SetGuideOver zero it, which cancels a pending start.
    /// </summary>
    public float _DelayTime;
    /// <summary>
    /// Retry timer for target lookup. It is set to 0.05 seconds whenever the step's target path
    /// cannot be resolved yet, and on expiry Update calls RepeatFindTarget.
    /// </summary>
    public float _FindTargetDelayTime;
    /// <summary>
    /// Retry timer for SetBox. It is set to 0.05 seconds when the clickable child inside the target
    /// is not ready, and on expiry Update calls RepeatFindBox.
    /// </summary>
    public float _FindBoxDelayTime;
    /// <summary>
    /// Set to 0.1 seconds after the click box is parented under the target. On expiry SetParent
    /// moves the box back and draws the finger.
    /// </summary>
    public float _SetParentDelayTime;
    /// <summary>
    /// When this countdown crosses zero, Update calls SetFiger.
    /// </summary>
    public float _SetFigerDelayTime;
    /// <summary>
    /// When this countdown crosses zero, Update calls SetGuideStep, the same call _DelayTime leads
    /// to.
    /// </summary>
    public float _SetGuideStepDelayTime;
    /// <summary>
    /// Empty helper object that StartGuide creates when it is absent. Next moves it and hands it to
    /// the camera at NewGuide2 step 8, and destroys it when NewGuide2 finishes.
    /// </summary>
    public GameObject _TempObj;


    /// <summary>
    /// Static access to the running type. It reads sGuideManager without a null check.
    /// </summary>
    public static GuideType GetCurGuideType()
    {
        return sGuideManager.mCurGuideType;
    }

    /// <summary>
    /// Because &amp;&amp; binds tighter than ||, this evaluates as "manager exists and its parent
    /// is active in the hierarchy" or s_bInGuide. s_bInGuide alone therefore makes it true, even
    /// before any manager has woken.
    /// </summary>
    public static bool CheckGuideRuning()
    {
        return sGuideManager != null && sGuideManager.gameObject.transform.parent.gameObject.activeInHierarchy || s_bInGuide;
    }

    /// <summary>
    /// Shows the reminder ring only on drag steps, only when it is not already visible and only
    /// when the step has a target. It restarts the TweenScale and shows the GUIDE_TIXING popup. The
    /// tween's finish callback, registered in Awake, hides the ring again.
    /// </summary>
    public void OpenTiXing()
    {
        if (mTiXingQuan.activeSelf || mCurGuideStep.mTouchType != GuideTouchType.Touch_Drag)
        {
            return;
        }
        if (mTargetObj == null)
        {
            return;
        }
        // Both terms are local positions, so the ring lands where the highlight ring sits relative
        // to the click box.
        mTiXingQuan.gameObject.transform.localPosition = mGuideBox.gameObject.transform.localPosition + mQuan.gameObject.transform.localPosition;
        mTiXingQuan.gameObject.SetActive(true);
        mQuanScale.enabled = true;
        // Rewinds the tween so every call replays the full scale animation rather than continuing
        // from where the last one stopped.
        mQuanScale.ResetToBeginning();
        PopMsgData.Instance().ShowPopMsg(TextIndex.GUIDE_TIXING, Color.green);
    }

    /// <summary>
    /// Registered as the reminder tween's finish callback in Awake. Next also calls it, so a step
    /// change removes any visible reminder.
    /// </summary>
    void CloseTiXing()
    {
        mTiXingQuan.gameObject.SetActive(false);
    }

    /// <summary>
    /// Caches every named UI part by walking the transforms under this object and matching exact
    /// names. GetComponentsInChildren without includeInactive returns only active descendants, so
    /// each named part must be active in the prefab when Awake runs. Most of them are deactivated
    /// here right after being cached. If two descendants share a name, the later one in the walk
    /// overwrites the earlier.
    /// </summary>
    private void Awake()
    {
        sGuideManager = this;
        mHiddenList = new List<GameObject>();
        Transform[] tansfrom = GetComponentsInChildren<Transform>();
        int tempLen = tansfrom.Length;
        for (int i = 0; i < tansfrom.Length; ++i)
        {
            if (tansfrom[i].gameObject.name.Equals("shouzhi"))
            {
                mFinger = tansfrom[i].gameObject;
                // GuideFlame is added at runtime. SetFiger later calls GetComponent<GuideFlame> on
                // mArrow's object and calls SetScale on the result, so that object must carry one.
                mFinger.AddComponent<GuideFlame>();
            }
            else if (tansfrom[i].gameObject.name.Equals("figerMove"))
            {
                mFigerMoveObj = tansfrom[i].gameObject;
                // FindChild takes a path relative to "figerMove", so the prefab needs a "move"
                // child holding "SkillG/IconG", and a "BG" child for mFigerMoveBg.
                mFigerMoveTwPos = mFigerMoveObj.gameObject.transform.FindChild("move").gameObject.AddComponent<GuideFingerMove>();
                mFigerMoveObj.gameObject.SetActive(false);
                mFigerMoveSprite = mFigerMoveTwPos.transform.FindChild("SkillG/IconG").gameObject.GetComponent<UISprite>();
                mFigerMoveBg = mFigerMoveObj.gameObject.transform.FindChild("BG").gameObject;
            }
            else if (tansfrom[i].gameObject.name.Equals("figer"))
            {
                mFigerParent = tansfrom[i].gameObject;
                mArrow = mFigerParent.GetComponentInChildren<UISprite>();
                // mArrow is the first active UISprite found under "figer". SetFiger and SetFiger3D
                // rotate and re-pivot it, and its width and height drive the finger and bubble
                // offsets.
                mFigerParent.gameObject.SetActive(false);
            }
            else if (tansfrom[i].gameObject.name.Equals("Texture"))
            {
                mTexture = tansfrom[i].gameObject.GetComponent<UISprite>();
                // Clicks on this sprite go to OnClickPlayVoide, which plays the video for the
                // current Touch_Img step.
                mTexture.gameObject.AddComponent<UIEventListener>().onClick = OnClickPlayVoide;
                mTexture.gameObject.SetActive(false);
            }
            else if (tansfrom[i].gameObject.name.Equals("OnClick"))
            {
                mGuideBox = tansfrom[i].gameObject.GetComponent<BoxCollider2D>();
                mGuideSendMessage = mGuideBox.gameObject.AddComponent<GuideSendMessage>();
                // "TiXing" is looked up from the click box's parent, so it must be a sibling of
                // "OnClick".
                mTiXingQuan = tansfrom[i].gameObject.transform.parent.gameObject.transform.FindChild("TiXing").gameObject;
                mQuanScale = mTiXingQuan.GetComponent<TweenScale>();
                mQuanScale.AddOnFinished(CloseTiXing);
                mTiXingQuan.gameObject.SetActive(false);
            }
            else if (tansfrom[i].gameObject.name.Equals("Mark"))
            {
                UISprite tempSprite = tansfrom[i].gameObject.GetComponent<UISprite>();
                // Alpha 0.004 keeps the Mark sprite nearly invisible. OnClickPlayVoide writes the
                // same colour back after a video.
                tempSprite.color = new Color(1, 1, 1, 0.004f);
                mMark = tempSprite.gameObject.AddComponent<OnClickMark>();
            }
            else if (tansfrom[i].gameObject.name.Equals("PanelBox"))
            {
                // The container the click box returns to in SetParent. Its contents move to layer
                // 21 in OnEnable.
                mParent = tansfrom[i];
            }
            else if (tansfrom[i].gameObject.name.Equals("text"))
            {
                mInfoLabel = tansfrom[i].gameObject.GetComponent<UILabel>();
            }
            else if (tansfrom[i].gameObject.name.Equals("TalkBG"))
            {
                mTalkBG = tansfrom[i].gameObject.GetComponent<UISprite>();
                mTalkBG.gameObject.SetActive(false);
            }
            else if (tansfrom[i].gameObject.name.Equals("Talking"))
            {
                mSpecialTalkingObj = tansfrom[i].gameObject;
                // "TalkSpecial" holds the special bubble text. Its "BG" child is kept in
                // mTalkingBg so Next can switch it back on.
                mSpecialTalkingLabel = mSpecialTalkingObj.transform.FindChild("TalkSpecial").GetComponent<UILabel>();
                mSpecialTalkingObj.gameObject.SetActive(false);
                mTalkingBg = mSpecialTalkingObj.transform.FindChild("BG").gameObject;
            }
            else if (tansfrom[i].gameObject.name.Equals("quan"))
            {
                mQuan = tansfrom[i].gameObject;
                mQuanParticle = mQuan.gameObject.transform.FindChild("yuanquan").gameObject.GetComponent<ParticleSystem>();
                mQuan.gameObject.SetActive(false);
            }
            else if (tansfrom[i].gameObject.name.Equals("Summon"))
            {
                mSummon = tansfrom[i].gameObject;
                // The summon panel's "Button" closes the panel through SummonOnClick.
                mSummon.transform.FindChild("Button").gameObject.AddComponent<UIEventListener>().onClick = SummonOnClick;
                mSummon.gameObject.SetActive(false);
            }
            else if (tansfrom[i].gameObject.name.Equals("NBPanel"))
            {
                mNBPanel = tansfrom[i].gameObject;
                // The sign-in button in "QianDao" hides the NB panel and opens the server login
                // award UI.
                mNBPanel.transform.FindChild("QianDao/Button").gameObject.AddComponent<UIEventListener>().onClick = OnClickNBPanelQianDao;
                mNBQianDaoObj = mNBPanel.transform.FindChild("QianDao").gameObject;
                mNBPanelTime = mNBQianDaoObj.gameObject.transform.FindChild("Time").GetComponent<UILabel>();
                mNBQianDaoObj.gameObject.SetActive(false);
                mNBPanel.gameObject.SetActive(false);
            }
            else if (tansfrom[i].gameObject.name.Equals("ChangeName"))
            {
                mChangeName = tansfrom[i].gameObject;
                // Confirm sends the typed name. The random button, wired just below, fills the
                // input from the name tables.
                mChangeName.transform.FindChild("ConfirmButton").gameObject.AddComponent<UIEventListener>().onClick = SetNameOnClick;
                mNameSeting = mChangeName.transform.FindChild("InputLabel/InputName").GetComponent<UIInput>();
                GameObject tempRandomButton = mChangeName.transform.FindChild("RandomButton").gameObject;
                UIEventListener tempButton = UIEventListener.Get(tempRandomButton);
                tempButton.onClick = OnClickRandomButton;
                mChangeName.gameObject.SetActive(false);
            }
            else if (tansfrom[i].gameObject.name.Equals("Skip"))
            {
                mSkip = tansfrom[i].gameObject;

                // UIEventListener.Get reuses an existing listener on the object or adds one,
                // unlike the AddComponent calls above.
                UIEventListener tempSkipButton = UIEventListener.Get(mSkip);
                tempSkipButton.onClick = OnClickSkipButton;
                mSkip.gameObject.SetActive(false);
            }
            else if (tansfrom[i].gameObject.name.Equals("BaoXiang"))
            {
                mBaoXiang = tansfrom[i].gameObject;
                GameObject Bg = mBaoXiang.transform.FindChild("MarkBG").gameObject;
                UIEventListener temp = UIEventListener.Get(Bg);
                temp.onClick = OnClickBaoXiang;
                mBaoXiang.gameObject.SetActive(false);
                // The glow child gets a UIEffectQueue initialised with the MarkBG object and 1,
                // mirroring the GetCity setup at the end of Awake.
                mBaoXiang.transform.FindChild("ui_tubiaoguang").gameObject.AddComponent<UIEffectQueue>().Init(Bg,1);
            }
        }
        // Converts the screen width into UI units by scaling with activeHeight over the pixel
        // height; the height component is left in pixels. For example, activeHeight 720 on a
        // 1920x1080 screen gives a ratio of 0.6667 and V2Screen (1280, 1080).
        float height = (float)UIManager.Instance().GetUIRoot().GetComponent<UIRoot>().activeHeight / Screen.height;
        V2Screen = new Vector2(Screen.width * height, Screen.height);
        // GetCity is reached by a direct child path. FindChild also finds inactive children,
        // unlike the component walk above.
        mGetGold = transform.FindChild("GetCity").gameObject;
        mGetGold.SetActive(false);
        GameObject bg = mGetGold.transform.FindChild("GameObject1/Bg1").gameObject;
        UIEventListener.Get(bg).onClick = CloseGetGold;
        mGetGold.AddComponent<UIEffectQueue>().Init(bg,1);
    }
    /// <summary>
    /// Click handler on GetCity's "GameObject1/Bg1" background. It simply hides the panel.
    /// </summary>
    void CloseGetGold(GameObject obj)
    {
        mGetGold.gameObject.SetActive(false);
    }
    /// <summary>
    /// Restarts the panel's TweenScale before activating it, so the open animation plays from its
    /// start.
    /// </summary>
    void OpenGetGold()
    {
        TweenScale mGetGoldTime = mGetGold.GetComponent<TweenScale>();
        mGetGoldTime.enabled = true;
        mGetGoldTime.ResetToBeginning();
        mGetGold.gameObject.SetActive(true);
    }

    /// <summary>
    /// Stores 1000 and 3 in CampaignUIData's chapter and reward-index statics, sends SendProto354
    /// with 1000 and 9, and then hides the chest panel.
    /// </summary>
    void OnClickBaoXiang(GameObject obj)
    {
        CampaignUIData.s_ChapterID = 1000;
        CampaignUIData.s_CampaignRewardsIndex = 3;
        MessageSendManager.Instance().SendProto354(1000, 9);
        mBaoXiang.gameObject.SetActive(false);
    }


    /// <summary>
    /// Starts the requested guide each time the UI is enabled. StartGuide runs before the layer
    /// pass, and then every active transform under PanelBox is set to layer 21. Next also calls
    /// this method directly to chain NewGuide6 into NewGuide22 without closing the UI.
    /// </summary>
    private void OnEnable()
    {
        if (sGuideType != GuideType.Guide_None)
        {
            UtilTools.SetLayer(gameObject, 20, true, -1);
            StartGuide(sGuideType);
            UIManager.Instance().CloseImprovLevelUI();
            // The loop variable named transform hides the component's own transform property
            // inside this loop.
            foreach (Transform transform in mParent.transform.GetComponentsInChildren<Transform>())
            {

                transform.gameObject.layer = 21;
            }
        }


    }
    /// <summary>
    /// Clears the requested type and the in-guide flag, so re-enabling the UI does not restart the
    /// same guide unless SetGuideOpen is called again.
    /// </summary>
    void OnDisable()
    {
        if (sGuideType != GuideType.Guide_None)
        {
            sGuideType = GuideType.Guide_None;
        }
        s_bInGuide = false;
    }
    #region 点击视频按钮
    /// <summary>
    /// Plays the video named by the current step's mTouchName, hides the texture and restores the
    /// Mark sprite's near-invisible colour.
    /// </summary>
    void OnClickPlayVoide(GameObject button)
    {
        //播放指定剧情
        VideoPlay.PlayVideo(mCurGuideStep.mTouchName, false);
        mTexture.gameObject.SetActive(false);
        UISprite tempSprite = mMark.gameObject.GetComponent<UISprite>();
        tempSprite.color = new Color(1, 1, 1, 0.004f);
    }
    #endregion

    #region 点击跳过按钮
    /// <summary>
    /// Ends the entire guide: SetGuideOver reports it as finished to the server and locally.
    /// </summary>
    void OnClickSkipButton(GameObject button)
    {
        AudioManager.Instance().PlayUIAudio("ButtonOK");
        SetGuideOver();
    }
    #endregion

    #region 随机名字按钮
    /// <summary>
    /// UnityEngine.Random.Range with int arguments excludes the upper bound, so indices run 0–201
    /// and 0–1418. name_A therefore needs at least 202 entries and name_B at least 1419.
    /// </summary>
    void OnClickRandomButton(GameObject button)
    {
        AudioManager.Instance().PlayUIAudio("ButtonOK");
        string firstName = (string)DataManager.name_A[UnityEngine.Random.Range(0, 202)];
        string lastName = (string)DataManager.name_B[UnityEngine.Random.Range(0, 1419)];
        mNameSeting.value = firstName + lastName;
    }
    #endregion

    #region 确定设置名字按钮
    /// <summary>
    /// Only an empty string is rejected; a name of spaces passes the length test. On success the
    /// name is sent with Send113Proto and the panel closes at once, without waiting for a reply.
    /// </summary>
    void SetNameOnClick(GameObject obj)
    {
        AudioManager.Instance().PlayUIAudio("ButtonOK");
        if (mNameSeting.value.Length == 0)
        {
            PopMsgData.Instance().ShowPopMsg(TextIndex.GUIDEMANAGER_731_0, Color.red);
        }
        else
        {
            MessageSendManager.Instance().Send113Proto(mNameSeting.value);
            mChangeName.gameObject.SetActive(false);
        }
    }
    #endregion

    #region 签到牛逼红包方法
    void OnClickCloseNBPanel(GameObject obj)
    {
        AudioManager.Instance().PlayUIAudio("ButtonOK");
        mNBQianDaoObj.gameObject.SetActive(false);
        mNBPanel.gameObject.SetActive(false);
    }
    /// <summary>
    /// Closes both the sign-in part and the NB panel, then opens the server login award UI.
    /// </summary>
    void OnClickNBPanelQianDao(GameObject obj)
    {
        AudioManager.Instance().PlayUIAudio("ButtonOK");
        mNBQianDaoObj.gameObject.SetActive(false);
        mNBPanel.gameObject.SetActive(false);
        GoToDataManager.Instance().OpenServerLoginAwardUI();
    }
    #endregion
    #region 法阵事件
    void SummonOnClick(GameObject obj)
    {
        AudioManager.Instance().PlayUIAudio("ButtonOK");
        mSummon.gameObject.SetActive(false);
    }
    #endregion

    /// <summary>
    /// Hides the ring, finger, label and bubble but leaves the click box and Mark as they are, so
    /// the current step's input handling stays in place.
    /// </summary>
    public void HiddenOther()
    {
        mQuan.gameObject.SetActive(false);
        mFigerParent.gameObject.SetActive(false);
        mInfoLabel.gameObject.SetActive(false);
        mTalkBG.gameObject.SetActive(false);
    }

    /// <summary>
    /// The index packs a map and a point as map*100+point; for example, 703 gives mapIndex 7 and
    /// pointIndex 3. Only that pair, with ZiYuan2 not yet finished (step not -1), is passed on to
    /// SetGuideOpen.
    /// </summary>
    public static void CheckMapGuideContinue(int index)
    {
        int mapIndex = index / 100;
        int pointIndex = index % 100;
        if (mapIndex == 7 && pointIndex == 3 && sGuideMark.GetStep((int)GuideType.Guide_ZiYuan2, false) != -1)
        {
            SetGuideOpen(GuideType.Guide_ZiYuan2);
        }
    }

    public GuideType GetCurRunningGuide()
    {
        return mCurGuideType;
    }

    public string GetCurTouchName()
    {
        return mCurGuideStep.mTouchName;
    }

    /// <summary>
    /// Compares with mCurGuideType, not sGuideType, so it still matches the last started guide
    /// after sGuideType has been cleared.
    /// </summary>
    public bool CheckGuideStep(GuideType type, int step)
    {
        if (mCurGuideType == type && mCurGuideIndex == step)
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// Only shows the panel. The random name is filled in by Next at NewGuide11 step 6, not here.
    /// </summary>
    public void OpenSetingName()
    {
        mChangeName.gameObject.SetActive(true);
    }

    /// <summary>
    /// Aborts the running guide. It resets the timers, hides the skip button and ring, restores
    /// everything in mHiddenList and the arrow's alpha, then reports mCurGuideType as -1 to the
    /// server and to sGuideMark before closing the guide UI. Callers inside SetBox return right
    /// after calling this, because the method does not stop their own execution.
    /// </summary>
    public void SetGuideOver()
    {
        GuideTime = 0;
        _DelayTime = 0;
        mSkip.gameObject.SetActive(false);
        mQuan.gameObject.SetActive(false);
        if (mHiddenList.Count > 0)
        {
            foreach (GameObject tempObj in mHiddenList)
            {
                tempObj.gameObject.SetActive(true);
            }
            mHiddenList.Clear();
        }
        // Matches the restore in Next, so whichever way a step ends, the arrow is visible for the
        // next guide.
        if (mArrow.alpha == 0)
        {
            mArrow.alpha = 1f;
        }
        // -1 is the finished marker, the same value Next writes at the end of a guide and
        // RecodeGuide writes for stale guides.
        MessageSendManager.Instance().SendProto103((int)mCurGuideType, -1);
        sGuideMark.SetState((int)mCurGuideType, -1);
        sGuideType = GuideType.Guide_None;
        UIManager.Instance().CloseUI(GAMEUI.UI_GRUID);
        s_bInGuide = false;
    }


    /// <summary>
    /// Per-frame driver. It hides the ring clone on request, runs the skip timer, refreshes the NB
    /// countdown and then advances six one-shot countdowns. Each countdown is decremented only
    /// while positive, so it fires once when it crosses zero and then rests at or below zero until
    /// something re-arms it.
    /// </summary>
    public void Update()
    {
        if (sCloseGuangQuan_KeLong)
        {
            _TempGuangQuan.gameObject.SetActive(false);
            sCloseGuangQuan_KeLong = false;
        }
        // The skip timer runs only while the button is hidden and the requested guide is not
        // NewGuide2. Wait, Talk and Img steps reset it, so only steps that ask for a tap build up
        // toward the 8.5 second threshold.
        if (mSkip != null && !mSkip.activeInHierarchy && sGuideType != GuideType.Guide_NewGuide2)
        {
            if (mCurGuideStep.mTouchType != GuideTouchType.Touch_Wait && mCurGuideStep.mTouchType != GuideTouchType.Touch_Talk && mCurGuideStep.mTouchType != GuideTouchType.Touch_Img)
            {
                GuideTime += Time.deltaTime;
                if (GuideTime > 8.5f)
                {
                    mSkip.gameObject.SetActive(true);
                    mSkip.GetComponentInChildren<UILabel>().gameObject.SetActive(true);
                    mSkip.GetComponentInChildren<UISprite>().gameObject.SetActive(true);
                    GuideTime = 0;
                }
            }
            else
            {
                GuideTime = 0;
            }
        }
        // Shows the time left until the next local midnight. For example, at 21:30:00 EndTime is
        // 00:00 the next day, totalTime is 9,000,000 ms, and TimeTools.GetTime receives 9000
        // seconds.
        if (mNBPanel != null && mNBPanel.activeSelf && mNBQianDaoObj.activeSelf)
        {
            double totalTime;
            System.DateTime nowTime = System.DateTime.Now;
            DateTime nextTime = nowTime.AddDays(1);
            DateTime EndTime = nextTime.Date;
            totalTime = EndTime.Subtract(DateTime.Now).TotalMilliseconds;

            if (totalTime <= 0)
            {
                mNBPanelTime.text = "00:00:00";
            }
            else
            {
                mNBPanelTime.text = TimeTools.GetTime((int)(totalTime / 1000));
            }
        }



        // The order matters only within a single frame. Several timers can fire in the same
        // Update, and the later ones see any state the earlier calls changed.
        if (_DelayTime > 0)
        {
            _DelayTime -= Time.deltaTime;
            if (_DelayTime <= 0)
            {
                SetGuideStep();
            }
        }

        if (_FindTargetDelayTime > 0)
        {
            _FindTargetDelayTime -= Time.deltaTime;
            if (_FindTargetDelayTime <= 0)
            {
                RepeatFindTarget();
            }
        }


        if (_FindBoxDelayTime > 0)
        {
            _FindBoxDelayTime -= Time.deltaTime;
            if (_FindBoxDelayTime <= 0)
            {
                RepeatFindBox();
            }
        }

        if (_SetParentDelayTime > 0)
        {
            _SetParentDelayTime -= Time.deltaTime;
            if (_SetParentDelayTime <= 0)
            {
                SetParent();
            }
        }

        if (_SetFigerDelayTime > 0)
        {
            _SetFigerDelayTime -= Time.deltaTime;
            if (_SetFigerDelayTime <= 0)
            {
                SetFiger();
            }
        }

        if (_SetGuideStepDelayTime > 0)
        {
            _SetGuideStepDelayTime -= Time.deltaTime;
            if (_SetGuideStepDelayTime <= 0)
            {
                SetGuideStep();
            }
        }
    }

    /// <summary>
    /// Builds the NewGuide27 step data from the given target path, talk text and bubble side,
    /// resets its mark to 0 so it starts at the first step, and then opens it through SetGuideOpen.
    /// </summary>
    public static void InitLocalGuideDrag(string target, string talkinfo, GuideSpecailTalkingType type)
    {

        GuideDataManager.Instance().SetGuide(GuideType.Guide_NewGuide27, target, talkinfo, type);
        sGuideMark.SetState((int)GuideType.Guide_NewGuide27, 0);
        SetGuideOpen(GuideType.Guide_NewGuide27);
        sGuideType = GuideType.Guide_NewGuide27;
    }

    //处理方式
    public void Next()
    {

        // Finishes the current step and moves to the next. It tears down the step's visuals and
        // timers, records the finished index, reports it, fires analytics markers, applies any
        // pending jump, and then either wraps up the guide when the list is exhausted or prepares
        // the new step and starts it immediately or after its delay.
        GuideTime = 0;
        _DelayTime = 0;
        mSkip.gameObject.SetActive(false);
        mFigerMoveObj.gameObject.SetActive(false);

        // The reminder ring stays unavailable until SetParent has placed the box for the new step.
        mTiXingCanShow = false;
        // The box is disabled during the transition so a tap cannot reach the old target; it is
        // re-enabled further down when another step follows.
        mGuideBox.enabled = false;
        mQuan.gameObject.SetActive(false);
        mSpecialTalkingObj.gameObject.SetActive(false);
        if (!mFigerMoveBg.activeSelf)
            mFigerMoveBg.SetActive(true);
        if (!mTalkingBg.activeSelf)
            mTalkingBg.SetActive(true);
        CloseTiXing();
        if (mHiddenList.Count > 0)
        {
            foreach (GameObject tempObj in mHiddenList)
            {
                tempObj.gameObject.SetActive(true);
            }
            mHiddenList.Clear();
        }
        //隐藏的东西
        if (mArrow.alpha == 0)
        {
            mArrow.alpha = 1f;
        }
        // The local mark holds the index just completed, so a resume through StartGuide picks up
        // from there.
        sGuideMark.SetState((int)mCurGuideType, mCurGuideIndex);

        // Intermediate steps report through SendProtoGuide, and only when flagged. The last step
        // is reported instead as -1 in the end-of-guide branch.
        if (mCurGuideIndex + 1 < mCurGuide.mDatas.Count)
        {

            SendProtoGuide();
        }
        //发送新手指引打点
        if (sGuideType == GuideType.Guide_NewGuide2)
        {
            if (mCurGuideIndex == 68)
            {
                GameManager.SendGameStep(GAME_STEP.CLICKLU, 0);
            }
            else if (mCurGuideIndex == 72)
            {
                GameManager.SendGameStep(GAME_STEP.CLICKTUJIAN1, 0);
            }
            else if (mCurGuideIndex == 75)
            {
                GameManager.SendGameStep(GAME_STEP.SUMMONLU, 0);
            }
            else if (mCurGuideIndex == 82)
            {
                GameManager.SendGameStep(GAME_STEP.LUGIHT, 0);
            }
            else if (mCurGuideIndex == 91)
            {
                GameManager.SendGameStep(GAME_STEP.QulityUP, 0);
            }
            else if (mCurGuideIndex == 95)
            {
                GameManager.SendGameStep(GAME_STEP.CLICKSHIP1, 0);
            }
            else if (mCurGuideIndex == 98)
            {
                GameManager.SendGameStep(GAME_STEP.CLICKBACK, 0);
            }
            else if (mCurGuideIndex == 101)
            {
                GameManager.SendGameStep(GAME_STEP.BUILDING2, 0);
            }
            else if (mCurGuideIndex == 106)
            {
                GameManager.SendGameStep(GAME_STEP.CLICKSHIP2, 0);
            }
            else if (mCurGuideIndex == 110)
            {
                GameManager.SendGameStep(GAME_STEP.CLICKVEDIO, 0);
            }
            else if (mCurGuideIndex == 116)
            {
                GameManager.SendGameStep(GAME_STEP.CLICKCITY, 0);
            }
        }
        else if (sGuideType == GuideType.Guide_NewGuide6)
        {
            if (mCurGuideIndex == 7)
            {
                GameManager.SendGameStep(GAME_STEP.CLICKTASK, 0);
            }
            else if (mCurGuideIndex == 9)
            {
                GameManager.SendGameStep(GAME_STEP.CLICKAWARD, 0);
            }
            else if (mCurGuideIndex == 13)
            {
                GameManager.SendGameStep(GAME_STEP.CLICKHERO, 0);
            }
            else if (mCurGuideIndex == 16)
            {
                GameManager.SendGameStep(GAME_STEP.UPLU, 0);
            }
        }
        else if (sGuideType == GuideType.Guide_NewGuide15)
        {
            if (mCurGuideIndex == 2)
            {
                GameManager.SendGameStep(GAME_STEP.CLICKTUJIAN2, 0);
            }
            else if (mCurGuideIndex == 5)
            {
                GameManager.SendGameStep(GAME_STEP.Summon2, 0);
            }
            else if (mCurGuideIndex == 10)
            {
                GameManager.SendGameStep(GAME_STEP.UpLevel, 0);
            }
            else if (mCurGuideIndex == 15)
            {
                GameManager.SendGameStep(GAME_STEP.CLICKBATTLE2, 0);
            }
            else if (mCurGuideIndex == 19)
            {
                GameManager.SendGameStep(GAME_STEP.ShangZhen2, 0);
            }
            else if (mCurGuideIndex == 21)
            {
                GameManager.SendGameStep(GAME_STEP.ClickZhanSHu, 0);
            }
        }
        else if (sGuideType == GuideType.Guide_NewGuide5)
        {
            if (mCurGuideIndex == 2)
            {
                GameManager.SendGameStep(GAME_STEP.CLICKHERO2, 0);
            }
            else if (mCurGuideIndex == 4)
            {
                GameManager.SendGameStep(GAME_STEP.UpStar, 0);
            }
            else if (mCurGuideIndex == 7)
            {
                GameManager.SendGameStep(GAME_STEP.MAX, 0);
            }
        }





        mLastGuideIndex = mCurGuideIndex;
        mCurGuideIndex++;

        //情况特殊处理。进行特殊跳转
        if (mCurGuideIndex == sSpecialForm)
        {
            Debug.Log("in sSpecialFrom :" + mCurGuideIndex + " to " + sSpecialTo);
            mCurGuideIndex = sSpecialTo;
            sSpecialForm = -1;
            sSpecialTo = -1;
        }

        // End of the guide. A normal guide is marked -1 locally and on the server. A local guide
        // (sStartLocalGuide) is reset to 0 without any server report and the flag is cleared.
        // Type-specific wrap-ups follow before the UI closes or the next guide is chained.
        if (mCurGuideIndex >= mCurGuide.mDatas.Count)
        {
            mCurGuideIndex = -1;
            if (!sStartLocalGuide)
            {
                sGuideMark.SetState((int)mCurGuideType, mCurGuideIndex);
                MessageSendManager.Instance().SendProto103((int)mCurGuideType, mCurGuideIndex);
            }
            else
            {
                sGuideMark.SetState((int)mCurGuideType, 0);
                sStartLocalGuide = false;
            }
            CameraMove.Move = true;
            if (sGuideType == GuideType.Guide_NewGuide8)
            {
                CampaignUIData.s_LastChapterID = -1;
            }
            if (sGuideType == GuideType.Guide_NewGuide4)
            {
                MainUIData.Instance().SetFlag(int.MinValue, 0);
            }
            if (sGuideType == GuideType.Guide_NewGuide10)
            {
                GoToDataManager.Instance().FirstPayUIEntrance();
            }
            if (sGuideType == GuideType.Guide_NewGuide2)
            {
                LevelUIData.Instance().SetFlag(int.MinValue, 1);
                if (_TempObj != null)
                {
                    Destroy(_TempObj);
                }
            }
            sSpecialForm = -1;
            sSpecialTo = -1;

            // NewGuide6 chains straight into NewGuide22: the mark for id 21 is set to 0 and
            // OnEnable is called directly, so the guide UI stays open.
            if (sGuideType == GuideType.Guide_NewGuide6)
            {
                sGuideType = GuideType.Guide_NewGuide22;
                sGuideMark.SetState(21, 0);
                OnEnable();
            }
            else if (sGuideType == GuideType.Guide_NewGuide17 || sGuideType == GuideType.Guide_NewGuide13 || sGuideType == GuideType.Guide_NewGuide5 || sGuideType == GuideType.Guide_NewGuide9 || sGuideType == GuideType.Guide_NewGuide16)
            {
                sGuideMark.SetState(21, 0);
                sStartLocalGuide = true;
                sGuideType = GuideType.Guide_None;
                UIManager.Instance().CloseUI(GAMEUI.UI_GRUID);
            }
            else
            {
                sGuideType = GuideType.Guide_None;
                UIManager.Instance().CloseUI(GAMEUI.UI_GRUID);
            }
            // Nothing below runs for a finished guide; the remaining code prepares the new step.
            return;
        }

        // Undoes what the previous step may have changed: the box was disabled at the top of Next,
        // Mark may have been hidden by SetBoxWait, and the texture may still be showing from an
        // Img step.
        if (!mGuideBox.enabled)
        {
            mGuideBox.enabled = true;
        }
        if (!mMark.gameObject.activeSelf)
        {
            mMark.gameObject.SetActive(true);
        }
        if (mTexture.gameObject.activeSelf)
        {
            mTexture.gameObject.SetActive(false);
        }



        // From here on, mCurGuideStep describes the new step that every following call reads.
        mCurGuideStep = mCurGuide.mDatas[mCurGuideIndex];
        //隐藏的东西2,箭头，气泡，对话幅
        mFigerParent.gameObject.SetActive(false);
        mInfoLabel.gameObject.SetActive(false);
        mTalkBG.gameObject.SetActive(false);
        mTargetObj = null;
        // Force mode has to be applied before SetGuideStep, which may be delayed by
        // mDelayStartTime.
        mMark.SetForce(mCurGuideStep.mIsForce);
        //处理预创建项目

        if (sGuideType == GuideType.Guide_NewGuide7 && mCurGuideIndex == 2)
        {
            MainUIData.Instance().ChangeLayer(mNBPanel.gameObject, 13);
            mNBPanel.gameObject.SetActive(true);
            mNBQianDaoObj.gameObject.SetActive(true);
        }

        if (sGuideType == GuideType.Guide_NewGuide10 && mCurGuideIndex == 3)
        {
            MainUIData.Instance().ChangeLayer(mNBPanel.gameObject, 13);
            mNBPanel.gameObject.SetActive(true);
            SetFirstPayGoods();
            mNBQianDaoObj.gameObject.SetActive(false);
        }

        if (sGuideType == GuideType.Guide_NewGuide11 && mCurGuideIndex == 6)
        {
            mChangeName.gameObject.SetActive(true);
            OnClickRandomButton(null);
        }
        if (mCurGuideStep.mOpenMemu)
        {
            MainUIData.Instance().SetFlag(int.MinValue, 0);
        }
        //关闭召唤师头像
        if (sGuideType == GuideType.Guide_NewGuide2 && mCurGuideIndex == 95)
        {
            UIManager.Instance().CloseUI(GAMEUI.UI_HERO, true, false);
        }
        //光幕特殊处理
        if (sGuideType == GuideType.Guide_NewGuide2 && mCurGuideIndex == 8)
        {
            _TempObj.transform.position = new Vector3(-6.05669f, 2.9f, 19.28224f);
            CameraMove.SwitchToBuilding(_TempObj);
        }
        if (sGuideType == GuideType.Guide_ZiYuan2 && mCurGuideIndex == 31)
        {
            mGuideSendMessage.ClearDragEvent();
        }
        if (sGuideType == GuideType.Guide_NewGuide2 && mCurGuideIndex == 20)
        {
            UIManager.Instance().CloseUI(GAMEUI.UI_ALTAR);
        }
        if (sGuideType == GuideType.Guide_NewGuide6 && mCurGuideIndex == 13 || sGuideType == GuideType.Guide_DiaoWen && (mCurGuideIndex == 2 || mCurGuideIndex == 4))
        {
            UIManager.Instance().CloseUI(GAMEUI.UI_TASK);
        }
        if (sGuideType == GuideType.Guide_NewGuide2 && mCurGuideIndex == 76)
        {
            UIManager.Instance().CloseUI(GAMEUI.UI_Summon);
        }
        if (sGuideType == GuideType.Guide_NewGuide19 && mCurGuideIndex == 9)
        {
            ShopUIData.Instance().SetFlag(1, 0);
        }
        if ((sGuideType == GuideType.Guide_NewGuide13 && mCurGuideIndex == 14) || (sGuideType == GuideType.Guide_NewGuide2 && (mCurGuideIndex == 24 || mCurGuideIndex == 47 || mCurGuideIndex == 57 || mCurGuideIndex == 83)))
        {
            // PlayerPrefs.GetString returns an empty string when the key is missing. In that case
            // every hero in m_LevelSelectData is added to the lineup and its actor is loaded from
            // "Actor/<ResID>/<ResID>", for example "Actor/302/302".
            string key = PlayerPrefs.GetString(HeroData.s_heroData.m_RoleID + "ATTACK0");
            if (key == null || key.Length == 0)
            {
                for (int index = LevelSelectDataManager.m_LevelSelectData.Count, i = 0; i < index; i++)
                {
                    LineUpUIData.AddLineUpHero(LevelSelectDataManager.m_LevelSelectData[i], false);
                    ResManager.Instance().LoadLineupActor("Actor/" + LevelSelectDataManager.m_LevelSelectData[i].m_ResID + "/" + LevelSelectDataManager.m_LevelSelectData[i].m_ResID, LevelSelectDataManager.m_LevelSelectData[i]);
                }
            }
        }
        if (sGuideType == GuideType.Guide_NewGuide15 && mCurGuideIndex == 7)
        {
            UIManager.Instance().CloseUI(GAMEUI.UI_Summon);
        }


        // NewGuide18 step 3 gives up on the guide when the hero is below the daily task open
        // level.
        if (sGuideType == GuideType.Guide_NewGuide18 && mCurGuideIndex == 3)
        {
            if (HeroData.s_heroData.m_Level < TaskNewUIData.m_DailyOpenLevel)
            {
                SetGuideOver();
            }
        }

        if (sGuideType == GuideType.Guide_NewGuide2 && mCurGuideIndex == 49)
        {
            // The ring clone is dropped into a fixed HUD path at its local origin. GameObject.Find
            // needs that path to exist and be active at this moment.
            _TempGuangQuan = (GameObject)(Instantiate(mQuan, mQuan.transform.position, mQuan.transform.rotation));
            _TempGuangQuan.transform.parent = GameObject.Find("UI Root/HudRoot/Hud10/Arrow10/BG1").transform;
            _TempGuangQuan.transform.localPosition = Vector3.zero;
            _TempGuangQuan.gameObject.SetActive(true);
            sCloseGuangQuan_KeLong = false;
        }

        if (sGuideType == GuideType.Guide_NewGuide2 && mCurGuideIndex == 97)
        {
            LevelUIData.Instance().SetFakeAirShip();
        }
        if (sGuideType == GuideType.Guide_NewGuide2 && mCurGuideIndex == 106)
        {
            LevelUIData.Instance().SetFakeAirShip2();
        }

        if (sGuideType == GuideType.Guide_NewGuide2 && (mCurGuideIndex == 96 || mCurGuideIndex == 107))
        {
            LevelUIData.Instance().SetFlag(1 << 0, 1);
        }

        if (sGuideType == GuideType.Guide_NewGuide2 && mCurGuideIndex == 86)
        {
            NewFuncitonOpenPanel.sIconName = "MainUI_discovery";
            UIManager.Instance().ShowUI(GAMEUI.UI_NewFunctionPanel, HidenUIType.NO);
        }
        if (sGuideType == GuideType.Guide_NewGuide6 && mCurGuideIndex == 19)
        {
            NewFuncitonOpenPanel.sIconName = "MainUI_battle";
            UIManager.Instance().CloseUI(GAMEUI.UI_HERO, true, false);
            UIManager.Instance().ShowUI(GAMEUI.UI_NewFunctionPanel, HidenUIType.NO);
        }
        if (sGuideType == GuideType.Guide_NewGuide2 && mCurGuideIndex == 33)
        {
            mGetGold.gameObject.SetActive(true);
        }
        if (sGuideType == GuideType.Guide_NewGuide6 && mCurGuideIndex == 20)
        {
            MainUIData.Instance().changeIcon = 0;
            MainUIData.Instance().SetFlag(1 << 22, 1);
        }
        if (sGuideType == GuideType.Guide_NewGuide2 && mCurGuideIndex == 87)
        {
            MainUIData.Instance().changeIcon = 1;
            MainUIData.Instance().SetFlag(1 << 22, 1);
        }

        if (sGuideType == GuideType.Guide_NewGuide2 && mCurGuideIndex == 2)
        {
            MainUIData.Instance().bSetRaoChang = true;
        }
        if(sGuideType == GuideType.Guide_NewGuide6 && mCurGuideIndex == 1)
        {
            mBaoXiang.gameObject.SetActive(true);
        }


        // With a positive delay, SetGuideStep runs later from Update through _DelayTime; otherwise
        // it runs straight away.
        if (mCurGuideStep.mDelayStartTime > 0)
        {
            _DelayTime = mCurGuideStep.mDelayStartTime;
        }
        else
        {
            SetGuideStep();

        }
    }

    private void SetFirstPayGoods()
    {
        List<FirstPayGood> datas = GuideDataManager.Instance().GetFirstPayGoods();
        for (int i = 0; i < 4; i++)
        {
            if (datas.Count <= i)
            {
                break;
            }
        }
    }

    /// <summary>
    /// Loads the guide for the given type and resumes it at the step stored in sGuideMark. If
    /// GuideDataManager has no guide for the type, it closes the guide UI and stops. The resume
    /// index is used directly on mDatas, so it must lie inside the list.
    /// </summary>
    public void StartGuide(GuideType type)
    {
        //开始一个引导
        GuideTime = 0;
        _DelayTime = 0;
        if (mSkip != null)
        {
            mSkip.gameObject.SetActive(false);
        }
        mCurGuideType = type;
        // A null guide means there is nothing to show, so the UI is closed before any step state
        // is touched.
        mCurGuide = GuideDataManager.Instance().GetGuideByType(type);
        if (mCurGuide == null)
        {
            UIManager.Instance().CloseUI(GAMEUI.UI_GRUID);
            return;
        }
        mCurGuideIndex = sGuideMark.GetStep((int)type, true);
        //处理特殊跳转步骤。
        if (mCurGuideIndex == sSpecialForm)
        {
            mCurGuideIndex = sSpecialTo;
            sSpecialForm = -1;
            sSpecialTo = -1;
        }

        // Created lazily and kept across guides. It is destroyed only when NewGuide2 finishes in
        // Next.
        if (_TempObj == null)
        {
            _TempObj = new GameObject();
            _TempObj.name = "_TempObj";
        }

        mLastGuideIndex = mCurGuideIndex;
        mCurGuideStep = mCurGuide.mDatas[mCurGuideIndex];
        mFigerParent.gameObject.SetActive(false);
        mInfoLabel.gameObject.SetActive(false);
        mNBPanel.gameObject.SetActive(false);
        mTiXingCanShow = false;
        if (mCurGuideStep.mOpenMemu)
        {
            MainUIData.Instance().SetFlag(int.MinValue, 0);
        }
        // Resuming at NewGuide2 step 106 repeats the SetFakeAirShip2 call that Next makes when it
        // reaches that step, so a resumed guide sees the same scene state.
        if (sGuideType == GuideType.Guide_NewGuide2 && mCurGuideIndex == 106)
        {
            LevelUIData.Instance().SetFakeAirShip2();
        }
        if (sGuideType == GuideType.Guide_NewGuide19)
        {
            UIManager.Instance().CloseUI(GAMEUI.UI_ACTIVITY, true, false);
        }
        mMark.SetForce(mCurGuideStep.mIsForce);
        // Same delay handling as at the end of Next.
        if (mCurGuideStep.mDelayStartTime > 0)
        {
            _DelayTime = mCurGuideStep.mDelayStartTime;
        }
        else
        {
            SetGuideStep();
        }
    }

    #region 重复查找目标
    /// <summary>
    /// Retry entry reached from Update. The root segment of mTargetPath is found with
    /// GameObject.Find, which returns only active objects, and the rest of the path with
    /// Transform.Find. For "UI Root/HudRoot/Hud10" the root is "UI Root" and the rest is
    /// "HudRoot/Hud10". Once both resolve, SetGuideStep runs and repeats the lookup together with
    /// its activeSelf check.
    /// </summary>
    void RepeatFindTarget()
    {
        // The path must contain a '/' after the root name, because Substring(root.Length + 1)
        // reads past the end of a single-segment path.
        string tempString1 = mCurGuideStep.mTargetPath.Split('/')[0];
        GameObject tempObj1 = GameObject.Find(tempString1);
        if (tempObj1 == null)
        {
            _FindTargetDelayTime = 0.05f;
            return;
        }
        Transform tempObj2 = tempObj1.gameObject.transform.Find(mCurGuideStep.mTargetPath.Substring(tempString1.Length + 1));
        if (tempObj2 == null)
        {
            _FindTargetDelayTime = 0.05f;
        }
        else
        {
            SetGuideStep();
        }
    }
    #endregion

    /// <summary>
    /// Looks under the object named by the first two path segments, or under that object's parent,
    /// for children "Hud0" to "Hud11". It hides the "Arrow" child of each one except the Hud named
    /// by showname. The path needs at least two segments and that object must exist.
    /// </summary>
    void CloseOtherArrow(string showname)
    {
        string[] stepPath = mCurGuideStep.mTargetPath.Split('/');
        string tempString = stepPath[0] + "/" + stepPath[1];
        GameObject tempObj = GameObject.Find(tempString);
        //所有name都为必填项。
        Transform tempHudPath = null;
        // A Hud missing under the object is looked for under its parent instead. Every Hud that is
        // found must have an "Arrow" child.
        for (int i = 0; i < 12; i++)
        {
            tempHudPath = tempObj.gameObject.transform.FindChild("Hud" + i);
            if (tempHudPath != null)
            {
                if (showname.Equals("Hud" + i))
                {
                    continue;
                }
                tempHudPath.gameObject.transform.FindChild("Arrow").gameObject.SetActive(false);
            }
            else
            {
                tempHudPath = tempObj.gameObject.transform.parent.FindChild("Hud" + i);
                if (tempHudPath != null)
                {
                    if (showname.Equals("Hud" + i))
                    {
                        continue;
                    }
                    tempHudPath.gameObject.transform.FindChild("Arrow").gameObject.SetActive(false);
                }
            }

        }
    }

    /// <summary>
    /// Invoked by name from SetGuideStep one second after NewGuide2 step 108 starts. It forwards to
    /// Next.
    /// </summary>
    void SetNext()
    {
        Next();
    }

    /// <summary>
    /// Central step setup. It resolves and validates the target, applies force mode, hides the ring
    /// and finger, plays the step's voice and then configures input by touch type. An empty
    /// mTargetPath means the step has no target, which suits Talk, Img, Other and target-less Wait
    /// steps. An unresolvable or inactive target re-arms the 0.05 second retry and returns before
    /// any input is bound.
    /// </summary>
    void SetGuideStep()
    {
        //当步骤修改前，强制修改一系列东西！
        if (sGuideType == GuideType.Guide_NewGuide2 && mCurGuideIndex == 109)
        {
            LevelUIData.Instance().SetFlag(1 << 30, 1);
        }
        //播放闪烁
        if (sGuideType == GuideType.Guide_NewGuide2 && mCurGuideIndex == 108)
        {
            MapSystem.sShowEffectZhanDou = true;
            MapAirShip.sCloseAirShip = true;
            Invoke("SetNext", 1.0f);
        }
        string tempString1;
        GameObject tempObj1;
        Transform tempObj2;
        // mTargetPath must not be null; only its length is tested.
        if (mCurGuideStep.mTargetPath.Length != 0)
        {
            tempString1 = mCurGuideStep.mTargetPath.Split('/')[0];
            tempObj1 = GameObject.Find(tempString1);
            if (tempObj1 == null)
            {
                _FindTargetDelayTime = 0.05f;
                return;
            }
            tempObj2 = tempObj1.gameObject.transform.Find(mCurGuideStep.mTargetPath.Substring(tempString1.Length + 1));
            if (tempObj2 == null)
            {
                _FindTargetDelayTime = 0.05f;
                return;
            }
            mTargetObj = tempObj2.gameObject;
            // The target is also required to be active in itself (activeSelf), so a step waits
            // while its object exists but is switched off.
            if (!mTargetObj.gameObject.activeSelf)
            {
                _FindTargetDelayTime = 0.05f;
                return;
            }
        }


        mMark.SetForce(mCurGuideStep.mIsForce);
        mQuan.gameObject.SetActive(false);
        mFigerParent.gameObject.SetActive(false);



        // Voice playback happens after the target is confirmed, so a retried step plays it once,
        // when it finally proceeds.
        if (mCurGuideStep.mVoice != null && mCurGuideStep.mVoice.Length > 0)
        {
            AudioManager.Instance().PlayGuideAudio(mCurGuideStep.mVoice);
        }
        switch (mCurGuideStep.mTouchType)
        {
            // Drag steps copy the target's BoxCollider2D size and center, so the target must have
            // one. The box is parented under the target with local position, scale and rotation
            // set to (1,1,1), (1,1,1) and (1,1,1) degrees. Unity's parent setter keeps the world
            // position, so when SetParent moves the box back to PanelBox 0.1 seconds later, it
            // stays over the target.
            case GuideTouchType.Touch_Drag:
                if (mCurGuideType == GuideType.Guide_NewGuide2 && mCurGuideIndex == 30)
                {
                    // NewGuide2 steps 30 and 27 also set the battle's current skill type (2 and 0)
                    // and send their analytics markers.
                    Battle.s_curSkillType = 2;
                    GameManager.SendGameStep(GAME_STEP.SKILL2, 0);
                }
                else if (mCurGuideType == GuideType.Guide_NewGuide2 && mCurGuideIndex == 27)
                {
                    Battle.s_curSkillType = 0;
                    GameManager.SendGameStep(GAME_STEP.SKILL1, 0);
                }
                mGuideSendMessage.SetOnClickMessage(mCurGuideStep, GuideTouchType.Touch_Drag, mCurGuideType, mCurGuideIndex, null, mTargetObj);
                //增加根据物体尺寸处理的方法
                BoxCollider2D temp = mTargetObj.gameObject.GetComponent<BoxCollider2D>();
                mGuideBox.size = temp.size;
                mGuideBox.center = temp.center;

                mGuideBox.gameObject.transform.parent = mTargetObj.gameObject.transform;
                mGuideBox.gameObject.transform.localPosition = Vector3.one;
                mGuideBox.gameObject.transform.localScale = Vector3.one;
                mGuideBox.gameObject.transform.localEulerAngles = Vector3.one;
                mGuideBox.gameObject.GetComponent<UISprite>().enabled = false;
                mGuideBox.enabled = true;

                //给圈加位置
                Vector3 quanPosition = mQuan.gameObject.transform.position;
                quanPosition.x = temp.center.x;
                quanPosition.y = temp.center.y;
                quanPosition.z = 0;
                mQuan.gameObject.transform.localPosition = quanPosition;


                _SetParentDelayTime = 0.1f;
                break;
            // A target with a UIEventListener has that listener handed over. Otherwise the object
            // itself is passed through SetOnClickMessage1. SetBox then sizes the box and may swap
            // the target for a child element.
            case GuideTouchType.Touch_UI:

                UIEventListener tempConCurrer = mTargetObj.GetComponent<UIEventListener>();
                if (tempConCurrer != null)
                {
                    mGuideSendMessage.SetOnClickMessage(mCurGuideStep, GuideTouchType.Touch_UI, mCurGuideType, mCurGuideIndex, tempConCurrer, null);
                }
                else
                {
                    mGuideSendMessage.SetOnClickMessage1(mCurGuideStep, GuideTouchType.Touch_UI, mTargetObj, mCurGuideType, mCurGuideIndex);
                }
                SetBox();
                break;
            // A touch name of "?" means the real target is sSpecialObj, the object given to
            // SetGuideOpen, found under mTargetPath. The step's mTouchName is then overwritten
            // with that object's name, so later visits to this step no longer take the "?" branch.
            case GuideTouchType.Touch_3D:
                if (mCurGuideStep.mTouchName.Equals("?"))
                {
                    string tempString = mCurGuideStep.mTargetPath + "/" + sSpecialObj.name;
                    GameObject tempObjj = GameObject.Find(tempString);
                    if (tempObjj == null)
                    {
                        _FindTargetDelayTime = 0.05f;
                        return;
                    }
                    mTargetObj = tempObjj;
                    mCurGuideStep.mTouchName = sSpecialObj.name;
                }
                mGuideSendMessage.SetOnClickMessage(mCurGuideStep, GuideTouchType.Touch_3D, mCurGuideType, mCurGuideIndex, null, null);
                SetBoxScreen();
                SetFiger3D();
                break;
            // Talk steps catch a tap anywhere with a full-screen box, and show no finger or ring.
            case GuideTouchType.Touch_Talk:
                mGuideSendMessage.SetOnClickMessage(mCurGuideStep, GuideTouchType.Touch_Talk, mCurGuideType, mCurGuideIndex, null, null);
                SetBoxScreen();
                break;
            // Wait steps with no target register a wait. For the listed steps SetBoxWait also
            // hides Mark; the other steps disable the box but keep Mark visible.
            case GuideTouchType.Touch_Wait:
                if (mTargetObj == null)
                {
                    mGuideSendMessage.SetWating(mCurGuideStep, GuideTouchType.Touch_Wait, mCurGuideIndex, mCurGuideType);
                    if (mCurGuideType == GuideType.Guide_NewGuide2 && mCurGuideIndex == 31 ||
                        mCurGuideType == GuideType.Guide_NewGuide2 && mCurGuideIndex == 50 ||
                        (mCurGuideType == GuideType.Guide_NewGuide2 && mCurGuideIndex == 28) ||
                        (mCurGuideType == GuideType.Guide_NewGuide2 && mCurGuideIndex == 58) ||
                        (mCurGuideType == GuideType.Guide_NewGuide2 && mCurGuideIndex == 48) ||
                        (mCurGuideType == GuideType.Guide_NewGuide2 && mCurGuideIndex == 61) ||
                        (mCurGuideType == GuideType.Guide_NewGuide2 && mCurGuideIndex == 63) ||
                        (mCurGuideType == GuideType.Guide_NewGuide2 && mCurGuideIndex == 84) ||
                        (mCurGuideType == GuideType.Guide_NewGuide2 && mCurGuideIndex == 111) ||
                        (mCurGuideType == GuideType.Guide_ZiYuan2 && mCurGuideIndex == 7) ||
                        (mCurGuideType == GuideType.Guide_JuDian && mCurGuideIndex == 5) ||
                        (mCurGuideType == GuideType.Guide_NewGuide13 && mCurGuideIndex == 15))
                    {
                        SetBoxWait();
                    }
                    else
                    {
                        mGuideBox.enabled = false;
                        mMark.gameObject.SetActive(true);
                    }

                }
                else
                {
                    if (mTargetObj.gameObject.name.Equals("SM_zhucheng01") || mTargetObj.gameObject.name.Equals("SM_gonghui02") || mTargetObj.gameObject.name.Equals("SM_feitingta01") || mTargetObj.gameObject.name.Equals("SM_jinkuang01") || mTargetObj.gameObject.name.Equals("SM_jitan01") || mTargetObj.gameObject.name.Equals("SM_shangdian02") || mTargetObj.gameObject.name.Equals("SM_shangdian01") || mTargetObj.gameObject.name.Equals("SM_gonghui01")
                        || mTargetObj.gameObject.name.Equals("10001")
                        || mTargetObj.gameObject.name.Equals("10002")
                        || mTargetObj.gameObject.name.Equals("10003")
                        || mTargetObj.gameObject.name.Equals("10004"))
                    {
                        CameraMove.SwitchToBuilding(mTargetObj);
                    }
                    if (mTargetObj.gameObject.name.Equals("205") ||
                        mTargetObj.gameObject.name.Equals("202") ||
                        mTargetObj.gameObject.name.Equals("401") ||
                        mTargetObj.gameObject.name.Equals("204") ||
                        mTargetObj.gameObject.name.Equals("202") ||
                        mTargetObj.gameObject.name.Equals("503") ||
                        mTargetObj.gameObject.name.Equals("InfiniteTrail") ||
                        mTargetObj.gameObject.name.Equals("RaidGlyph") ||
                        mTargetObj.gameObject.name.Equals("FeiTingTa") ||
                        mTargetObj.gameObject.name.Equals("2") ||
                        mTargetObj.gameObject.name.Equals("WorldTree") ||
                        mTargetObj.gameObject.name.Equals("YingXiongShilian") ||
                        mTargetObj.gameObject.name.Equals("HeiAnJunTuan") ||
                        mTargetObj.gameObject.name.Equals("ShiKongLieXi1") ||
                        mTargetObj.gameObject.name.Equals("YeWaiZhanChang") ||
                        mTargetObj.gameObject.name.Equals("PvP1V1") ||
                        mTargetObj.gameObject.name.Equals("PvP"))
                    {
                        MapTouchManager.SwitchToMapBuilding(mTargetObj);
                    }


                    //使用特殊处理的方法进行改进
                    if (mCurGuideStep.mTouchName.Equals("?"))
                    {
                        //寻找目标
                        string tempString = mCurGuideStep.mTargetPath + "/" + sSpecialObj.name;
                        GameObject tempObjj = GameObject.Find(tempString);
                        if (tempObjj == null)
                        {
                            _FindTargetDelayTime = 0.05f;
                            return;
                        }
                        MapTouchManager.SwitchToMapBuilding(tempObjj);
                    }

                    mGuideSendMessage.SetWating(mCurGuideStep, GuideTouchType.Touch_Wait, mCurGuideIndex, mCurGuideType);


                    mGuideBox.enabled = false;

                    mMark.gameObject.SetActive(true);
                }
                break;
            // Image steps hide the HUD, which mHiddenList later restores, show the video texture
            // and take a full-screen tap.
            case GuideTouchType.Touch_Img:
                SetHiddenHud();
                mTexture.gameObject.SetActive(true);
                mGuideSendMessage.SetOnClickMessage(mCurGuideStep, GuideTouchType.Touch_Img, mCurGuideType, mCurGuideIndex, null, null);
                SetBoxScreen();
                break;
            // No default case: a touch type not listed here leaves the step with the ring and
            // finger hidden and no input bound.
            case GuideTouchType.Touch_Other:
                SetBoxScreen();
                mGuideSendMessage.SetOnClickMessage(mCurGuideStep, GuideTouchType.Touch_Other, mCurGuideType, mCurGuideIndex, null, null);
                break;

        }
    }

    /// <summary>
    /// Hides the HUD root and records it in mHiddenList, so Next or SetGuideOver switch it back on.
    /// An already inactive root is not added.
    /// </summary>
    void SetHiddenHud()
    {
        GameObject tempObj = GameObject.Find("UI Root/HudRoot");
        if (!tempObj.gameObject.activeSelf)
        {
            return;
        }
        tempObj.gameObject.SetActive(false);
        mHiddenList.Add(tempObj);
    }

    /// <summary>
    /// Places the finger over a 3D target. It projects the target's world position through the game
    /// camera to viewport space and then back into the UI camera's world space, with z forced to 0.
    /// The arrow is rotated by orientation (Down 0, Up 180, Left 270, Right 90), a mapping that
    /// differs from SetFiger's, and pivoted by mArrowType. Listed steps then hide the finger but
    /// keep the ring.
    /// </summary>
    void SetFiger3D()
    {
        if (mCurGuideStep.mShowFiger)
        {
            mQuan.gameObject.SetActive(true);
            Vector3 arrowPos = CameraManager.Instance().m_Camera.WorldToViewportPoint(mTargetObj.gameObject.transform.position) ;
            arrowPos = UICamera.mainCamera.ViewportToWorldPoint(arrowPos);
            Vector3 eulerAngle = mArrow.gameObject.transform.localEulerAngles;
            if (mCurGuideStep.mArrowOrientation == GuideArrowOrientation.Down)
            {
                eulerAngle.z = 0;
            }
            else if (mCurGuideStep.mArrowOrientation == GuideArrowOrientation.Up)
            {
                eulerAngle.z = 180;
            }
            else if (mCurGuideStep.mArrowOrientation == GuideArrowOrientation.Left)
            {
                eulerAngle.z = 270;
            }
            else if (mCurGuideStep.mArrowOrientation == GuideArrowOrientation.Right)
            {
                eulerAngle.z = 90;
            }
            mArrow.gameObject.transform.localEulerAngles = eulerAngle;


            if (mCurGuideStep.mArrowType == GuideArrowType.Right_Center)
            {
                mArrow.pivot = UIWidget.Pivot.Right;
            }
            else if (mCurGuideStep.mArrowType == GuideArrowType.Center_Center)
            {
                mArrow.pivot = UIWidget.Pivot.Center;
            }
            else if (mCurGuideStep.mArrowType == GuideArrowType.Center_Down)
            {
                mArrow.pivot = UIWidget.Pivot.Bottom;
            }
            else if (mCurGuideStep.mArrowType == GuideArrowType.Left_Down)
            {
                mArrow.pivot = UIWidget.Pivot.BottomLeft;
            }
            else if (mCurGuideStep.mArrowType == GuideArrowType.Left_Up)
            {
                mArrow.pivot = UIWidget.Pivot.TopLeft;
            }
            arrowPos.z = 0f;
            mFigerParent.gameObject.transform.position = arrowPos;
            mFigerParent.gameObject.SetActive(true);
            mFinger.transform.localPosition = Vector3.zero;
            mQuan.gameObject.transform.position = arrowPos;

            // ShiKongLieXi step 4 hides the finger. NewGuide2 steps 22, 45, 55, 79 and 36 send
            // analytics markers and hide the finger; step 66 hides it without sending a marker.
            if (sGuideType == GuideType.Guide_ShiKongLieXi && mCurGuideIndex == 4)
            {

                mFigerParent.gameObject.SetActive(false);
            }
            else if (sGuideType == GuideType.Guide_NewGuide2)
            {
                if (mCurGuideIndex == 22 || mCurGuideIndex == 45 || mCurGuideIndex == 55 || mCurGuideIndex == 79 || mCurGuideIndex == 36 || mCurGuideIndex == 66)
                {
                    if (mCurGuideIndex == 22)
                    {
                        GameManager.SendGameStep(GAME_STEP.CLICKMAP, 0);
                    }
                    else if (mCurGuideIndex == 45)
                    {
                        GameManager.SendGameStep(GAME_STEP.CLICK2, 0);
                    }
                    else if (mCurGuideIndex == 55)
                    {
                        GameManager.SendGameStep(GAME_STEP.CLICK3, 0);
                    }
                    else if (mCurGuideIndex == 79)
                    {
                        GameManager.SendGameStep(GAME_STEP.CLICK4, 0);
                    }
                    else if (mCurGuideIndex == 36)
                    {
                        GameManager.SendGameStep(GAME_STEP.BOX1, 0);
                    }
                    mFigerParent.gameObject.SetActive(false);
                }
            }
        }
        if (mCurGuideStep.mShowTalk)
        {


            // Width is 18 units per character, capped at 200 for the label and 240 for the
            // background, which gets 40 extra. For example, 8 characters give 144 and 184; 15
            // characters give 270, so the caps of 200 and 240 apply. Unlike SetFiger, the heights
            // are left as they are.
            mInfoLabel.text = mCurGuideStep.mInfo;
            int tempCount = mCurGuideStep.mInfo.Length;
            float tempWidth = tempCount * 18;
            mInfoLabel.width = (tempWidth > 200) ? 200 : (int)tempWidth;
            mTalkBG.width = (tempWidth > 200) ? 240 : ((int)tempWidth) + 40;


            // The bubble is placed around the finger parent's local origin. For Down with an arrow
            // height of 60 and a background height of 60, the background (bottom pivot) sits at y
            // = 30 and the label at y = 60. Integer division halves odd sizes downward.
            Vector3 talkingPos = Vector3.zero;

            mInfoLabel.pivot = UIWidget.Pivot.Center;
            mInfoLabel.alignment = NGUIText.Alignment.Center;
            if (mCurGuideStep.mArrowOrientation == GuideArrowOrientation.Down)
            {
                mTalkBG.pivot = UIWidget.Pivot.Bottom;
                talkingPos.y = talkingPos.y + mArrow.height / 2;
                mTalkBG.gameObject.transform.localPosition = talkingPos;
                talkingPos.y = talkingPos.y + mTalkBG.height / 2;
            }
            else if (mCurGuideStep.mArrowOrientation == GuideArrowOrientation.Down_Right)
            {
                mTalkBG.pivot = UIWidget.Pivot.Bottom;
                talkingPos.y = talkingPos.y + mArrow.height / 2;
                mTalkBG.gameObject.transform.localPosition = talkingPos;
                talkingPos.y = talkingPos.y + mTalkBG.height / 2;
            }
            else if (mCurGuideStep.mArrowOrientation == GuideArrowOrientation.Up)
            {
                mTalkBG.pivot = UIWidget.Pivot.Top;
                talkingPos.y = talkingPos.y - mArrow.height / 2;
                mTalkBG.gameObject.transform.localPosition = talkingPos;
                talkingPos.y = talkingPos.y - mTalkBG.height / 2;
            }
            else if (mCurGuideStep.mArrowOrientation == GuideArrowOrientation.Left)
            {
                mTalkBG.pivot = UIWidget.Pivot.Left;
                talkingPos.x = talkingPos.x - mArrow.width / 2;
                mTalkBG.gameObject.transform.localPosition = talkingPos;
                talkingPos.x = talkingPos.x - mTalkBG.width / 2;
            }
            else if (mCurGuideStep.mArrowOrientation == GuideArrowOrientation.Right)
            {
                mTalkBG.pivot = UIWidget.Pivot.Right;
                talkingPos.x = talkingPos.x - mArrow.width / 2;
                mTalkBG.gameObject.transform.localPosition = talkingPos;
                talkingPos.x = talkingPos.x - mTalkBG.width / 2;
            }
            mInfoLabel.gameObject.transform.localPosition = talkingPos;

            mTalkBG.gameObject.SetActive(true);
            mInfoLabel.gameObject.SetActive(true);
        }
    }

    /// <summary>
    /// Sets the layer of the finger parent and of every active descendant.
    /// </summary>
    void SetFigerLayer(int layerIndex)
    {
        foreach (Transform transform in mFigerParent.transform.GetComponentsInChildren<Transform>())
        {

            transform.gameObject.layer = layerIndex;

        }
    }
    /// <summary>
    /// Sets the layer of the ring and of every active descendant. SetFiger picks 21, the layer
    /// OnEnable gives PanelBox, or 20.
    /// </summary>
    void SetQuanLayer(int layerIndex)
    {
        foreach (Transform transform in mQuan.transform.GetComponentsInChildren<Transform>())
        {

            transform.gameObject.layer = layerIndex;

        }
    }
    /// <summary>
    /// Shows the ring at a world position chosen by the caller, independent of the current step's
    /// target.
    /// </summary>
    public void SetSpecialQuan(Vector3 Pos)
    {
        mQuan.gameObject.transform.position = Pos;
        mQuan.gameObject.SetActive(true);
    }
    /// <summary>
    /// 增加自定义输字
    /// </summary>
    /// <param name="info"></param>
    public void CloseMoveFiger(string info = null)
    {
        // Hides the drag demo and the ring, and sets the special bubble's text to the given info,
        // or to TextIndex.DragOut when info is null or empty. The bubble itself stays in whatever
        // visibility state it was in.
        mFigerMoveObj.gameObject.SetActive(false);
        if (info == null || info.Length == 0)
        {
            mSpecialTalkingLabel.text = TextIndex.DragOut;
        }
        else
        {
            mSpecialTalkingLabel.text = info;
        }
        mQuan.gameObject.SetActive(false);
    }
    /// <summary>
    /// Scratch position for the special bubble, recomputed on each SetFiger call from the ring's
    /// parent position.
    /// </summary>
    Vector3 mSpecialTalkingTempVec3;
    /// <summary>
    /// Draws the finger, ring and bubbles for a step whose click box is already placed. SetParent
    /// calls it after reparenting the box, and _SetFigerDelayTime can trigger it too. The finger
    /// offset is read from the box's local position, so the box must already be back under PanelBox
    /// when this runs. A step with special talking text shows that bubble and hides the finger at
    /// the end.
    /// </summary>
    void SetFiger()
    {
        if (mCurGuideStep.mShowFiger)
        {
            mQuan.gameObject.SetActive(true);
            // These steps put the ring on layer 21, the layer OnEnable gave PanelBox; all other
            // steps put it on 20.
            if ((mCurGuideType == GuideType.Guide_NewGuide2 &&
                (mCurGuideIndex == 9 || mCurGuideIndex == 103 ||
                mCurGuideIndex == 19 || mCurGuideIndex == 38 ||
                mCurGuideIndex == 68))
                ||
                (mCurGuideType == GuideType.Guide_DiaoWen) ||
                (mCurGuideType == GuideType.Guide_NewGuide4 && mCurGuideIndex == 11) ||
                (sGuideType == GuideType.Guide_NewGuide7 && mCurGuideIndex == 2) ||
                (sGuideType == GuideType.Guide_NewGuide6 && mCurGuideIndex == 11) ||
                (sGuideType == GuideType.Guide_NewGuide10 && mCurGuideIndex == 3) ||
                (sGuideType == GuideType.Guide_NewGuide14 && mCurGuideIndex == 5))
            {
                SetQuanLayer(21);
            }
            else
            {
                SetQuanLayer(20);
            }
            // Orientation sets the arrow's z rotation and whether the finger is mirrored: Down 90,
            // Up and Left 0, Right 0 mirrored with x scale -1, Down_Right 180. The mirror sign is
            // also passed as an int to GuideFlame.SetScale.
            Vector3 eulerAngle = mArrow.gameObject.transform.localEulerAngles;
            Vector3 localScale = mFinger.gameObject.transform.localScale;
            if (mCurGuideStep.mArrowOrientation == GuideArrowOrientation.Down)
            {
                eulerAngle.z = 90;
                localScale.x = 1;
            }
            else if (mCurGuideStep.mArrowOrientation == GuideArrowOrientation.Up)
            {
                eulerAngle.z = 0;
                localScale.x = 1;
            }
            else if (mCurGuideStep.mArrowOrientation == GuideArrowOrientation.Left)
            {
                eulerAngle.z = 0;
                localScale.x = 1;
            }
            else if (mCurGuideStep.mArrowOrientation == GuideArrowOrientation.Right)
            {
                eulerAngle.z = 0;
                localScale.x = -1;
            }
            else if (mCurGuideStep.mArrowOrientation == GuideArrowOrientation.Down_Right)
            {
                eulerAngle.z = 180;
                localScale.x = 1;
            }
            mFinger.gameObject.transform.localScale = localScale;
            mArrow.gameObject.transform.localEulerAngles = eulerAngle;
            mArrow.gameObject.GetComponent<GuideFlame>().SetScale((int)localScale.x);

            mArrow.pivot = UIWidget.Pivot.Center;

            // The offset starts at the box's local position and adds collider-center and
            // half-arrow terms that depend on orientation. For Down with the box at (100,50),
            // center (20,10) and arrow 80x60: y = 50 + 5 + 30 = 85 and x = 100 + 10 + 40 = 150.
            // Arrow sizes are ints, so an odd size halves downward.
            if (mCurGuideStep.mArrowOrientation == GuideArrowOrientation.Down)
            {
                mFigerOff = mGuideBox.gameObject.transform.localPosition;
                mFigerOff.y += mGuideBox.center.y / 2;
                mFigerOff.x += mGuideBox.center.x / 2;
                mFigerOff.y += mArrow.height / 2;
                mFigerOff.x += mArrow.width / 2;
            }
            else if (mCurGuideStep.mArrowOrientation == GuideArrowOrientation.Down_Right)
            {
                mFigerOff = mGuideBox.gameObject.transform.localPosition;
                mFigerOff.y = mFigerOff.y + mGuideBox.center.y;
                mFigerOff.x = mFigerOff.x - mGuideBox.center.x;
                mFigerOff.y += mArrow.height / 2;
                mFigerOff.x -= mArrow.width / 2;
            }
            else if (mCurGuideStep.mArrowOrientation == GuideArrowOrientation.Up)
            {
                mFigerOff = mGuideBox.gameObject.transform.localPosition;
                mFigerOff.y = mFigerOff.y - mGuideBox.center.y;
                mFigerOff.x = mFigerOff.x + mGuideBox.center.x;
                mFigerOff.y -= mArrow.height / 2;
                mFigerOff.x += mArrow.width / 2;
            }
            else if (mCurGuideStep.mArrowOrientation == GuideArrowOrientation.Left)
            {
                mFigerOff = mGuideBox.gameObject.transform.localPosition;
                mFigerOff.y = mFigerOff.y - mGuideBox.center.y;
                mFigerOff.x = mFigerOff.x + mGuideBox.center.x;
                mFigerOff.y -= mArrow.height / 2;
                mFigerOff.x += mArrow.width / 2;
            }
            else if (mCurGuideStep.mArrowOrientation == GuideArrowOrientation.Right)
            {
                mFigerOff = mGuideBox.gameObject.transform.localPosition;
                mFigerOff.y = mFigerOff.y + mGuideBox.center.y;
                mFigerOff.x = mFigerOff.x + mGuideBox.center.x;
                mFigerOff.y -= mArrow.height / 2;
                mFigerOff.x -= mArrow.width / 2;
            }
            mFigerParent.gameObject.transform.localPosition = mFigerOff;
            mFinger.transform.localPosition = Vector3.zero;

            mFigerParent.gameObject.SetActive(true);
            // Per-step exceptions run after the finger is placed and shown, then hide the finger,
            // or the finger and ring, for steps that show their own prompt.
            if (mCurGuideType == GuideType.Guide_NewGuide2 && mCurGuideIndex == 93)
            {
                mQuan.gameObject.SetActive(false);
                mFigerParent.gameObject.SetActive(false);
            }
            else if (mCurGuideType == GuideType.Guide_NewGuide2 && mCurGuideIndex == 33)
            {
                mFigerParent.gameObject.SetActive(false);
            }
            else if (mCurGuideType == GuideType.Guide_NewGuide2 && (mCurGuideIndex == 36 || mCurGuideIndex == 66))
            {
                mFigerParent.gameObject.SetActive(false);
            }
            else if ((mCurGuideType == GuideType.Guide_NewGuide2 && (mCurGuideIndex == 68 || mCurGuideIndex == 38)))
            {
                mQuan.gameObject.SetActive(false);
                mFigerParent.gameObject.SetActive(false);
            }
            else if (mCurGuideType == GuideType.Guide_NewGuide2 && mCurGuideIndex == 60)
            {
                mFigerParent.gameObject.SetActive(false);
            }
            else if (mCurGuideType == GuideType.Guide_NewGuide10 && mCurGuideIndex == 3)
            {
                mQuan.gameObject.SetActive(false);
                mFigerParent.gameObject.SetActive(false);
            }
            else if (mCurGuideType == GuideType.Guide_NewGuide4 && mCurGuideIndex == 6)
            {
                mQuan.gameObject.SetActive(false);
                mFigerParent.gameObject.SetActive(false);
            }
            else if (mCurGuideType == GuideType.Guide_NewGuide5 && mCurGuideIndex == 7)
            {
                mQuan.gameObject.SetActive(false);
                mFigerParent.gameObject.SetActive(false);
            }
            else if (mCurGuideType == GuideType.Guide_NewGuide6 && (mCurGuideIndex == 11 || mCurGuideIndex == 3 || mCurGuideIndex == 1))
            {
                mQuan.gameObject.SetActive(false);
                mFigerParent.gameObject.SetActive(false);
            }
            else if (mCurGuideType == GuideType.Guide_DiaoWen && mCurGuideIndex == 0)
            {
                mFigerParent.gameObject.SetActive(false);
                mQuan.gameObject.SetActive(false);
            }
            else if (mCurGuideType == GuideType.Guide_NewGuide7 && mCurGuideIndex == 2)
            {
                mFigerParent.gameObject.SetActive(false);
            }
            else if (mCurGuideType == GuideType.Guide_NewGuide19 && mCurGuideIndex == 7)
            {
                mFigerParent.gameObject.SetActive(false);
                mQuan.gameObject.SetActive(false);
            }
            else if (mCurGuideType == GuideType.Guide_NewGuide11 && mCurGuideIndex == 8)
            {
                mFigerParent.gameObject.SetActive(false);
            }
            else if (mCurGuideType == GuideType.Guide_NewGuide27)
            {
                mFigerParent.gameObject.SetActive(false);
            }
        }
        // Unlike SetFiger3D, this also sizes the height. The line count is tempWidth / 200 rounded
        // up. Up to 2 lines use label 40 and background 60; more lines use 20 per line and
        // 20*(lines+1). For example, 30 characters give 540, which is 3 lines, so the label is 60
        // and the background 80. An empty string gives 0 lines, so 40/60 with widths 0 and 40.
        if (mCurGuideStep.mShowTalk)
        {
            mInfoLabel.text = mCurGuideStep.mInfo;
            int tempCount = mCurGuideStep.mInfo.Length;
            float tempWidth = tempCount * 18;
            mInfoLabel.width = (tempWidth > 200) ? 200 : (int)tempWidth;
            mTalkBG.width = (tempWidth > 200) ? 240 : ((int)tempWidth) + 40;

            if (tempWidth % 200 == 0)
            {
                tempCount = (int)tempWidth / 200;
            }
            else
            {
                tempCount = (int)tempWidth / 200 + 1;
            }

            if (tempCount <= 2)
            {
                mInfoLabel.height = 40;
                mTalkBG.height = 60;
            }
            else
            {
                mInfoLabel.height = tempCount * 20;
                mTalkBG.height = (tempCount + 1) * 20;
            }

            Vector3 talkingPos = Vector3.zero;

            mInfoLabel.pivot = UIWidget.Pivot.Center;
            mInfoLabel.alignment = NGUIText.Alignment.Center;
            if (mCurGuideStep.mArrowOrientation == GuideArrowOrientation.Down)
            {
                mTalkBG.pivot = UIWidget.Pivot.Bottom;
                talkingPos.y = talkingPos.y + mArrow.height / 2;
                mTalkBG.gameObject.transform.localPosition = talkingPos;
                talkingPos.y = talkingPos.y + mTalkBG.height / 2;
            }
            else if (mCurGuideStep.mArrowOrientation == GuideArrowOrientation.Down_Right)
            {
                mTalkBG.pivot = UIWidget.Pivot.Bottom;
                talkingPos.y = talkingPos.y + mArrow.height / 2;
                mTalkBG.gameObject.transform.localPosition = talkingPos;
                talkingPos.y = talkingPos.y + mTalkBG.height / 2;
            }
            else if (mCurGuideStep.mArrowOrientation == GuideArrowOrientation.Up)
            {
                mTalkBG.pivot = UIWidget.Pivot.Top;
                talkingPos.y = talkingPos.y - mArrow.height / 2;
                mTalkBG.gameObject.transform.localPosition = talkingPos;
                talkingPos.y = talkingPos.y - mTalkBG.height / 2;
            }
            else if (mCurGuideStep.mArrowOrientation == GuideArrowOrientation.Left)
            {
                mTalkBG.pivot = UIWidget.Pivot.Left;
                talkingPos.x = talkingPos.x + mArrow.width / 2;
                mTalkBG.gameObject.transform.localPosition = talkingPos;
                talkingPos.x = talkingPos.x + mTalkBG.width / 2;
            }
            else if (mCurGuideStep.mArrowOrientation == GuideArrowOrientation.Right)
            {
                mTalkBG.pivot = UIWidget.Pivot.Right;
                talkingPos.x = talkingPos.x - mArrow.width / 2;
                Vector3 tempVec3 = mFigerParent.gameObject.transform.localPosition;
                // With a Right arrow, if the finger sits below -Screen.height/2, the bubble is
                // raised by the overshoot. For example, with a height of 1080 the threshold is
                // -540, and a finger at y = -600 lifts the bubble by 60. The test mixes local
                // units with screen pixels.
                if (tempVec3.y < -Screen.height / 2)
                {
                    talkingPos.y = talkingPos.y + Mathf.Abs(Screen.height / 2 + mFigerParent.gameObject.transform.localPosition.y);
                }
                mTalkBG.gameObject.transform.localPosition = talkingPos;
                talkingPos.x = talkingPos.x - mTalkBG.width / 2;
            }
            mInfoLabel.gameObject.transform.localPosition = talkingPos;

            mInfoLabel.gameObject.SetActive(true);
            mTalkBG.gameObject.SetActive(true);
        }
        // Drag demo for NewGuide27 and NewGuide2 steps 27 and 30. It shows figerMove at the ring's
        // parent position and copies the target's BatlleUISkill icon sprite into the demo, when
        // the target has one.
        if (mCurGuideType == GuideType.Guide_NewGuide27 || (mCurGuideType == GuideType.Guide_NewGuide2 && (mCurGuideIndex == 27 || mCurGuideIndex == 30)))
        {
            Vector3 temp = mQuan.transform.parent.localPosition;
            //特殊债处理对话
            mFigerMoveObj.transform.localPosition = temp;
            mFigerMoveObj.gameObject.SetActive(true);

            //修改技能框
            if (mTargetObj != null)
            {
                BatlleUISkill sprite = mTargetObj.GetComponent<BatlleUISkill>();
                if (sprite != null)
                {
                    mFigerMoveSprite.spriteName = sprite.m_Icon.spriteName;
                }
            }
        }
        // Special bubble offsets from the ring's parent position: Left -280, Right +300, Up +150
        // (with extra x shifts for NewGuide2 steps 24, 27 and 30 and for NewGuide27), Down -150.
        // Showing it hides the finger.
        if (mCurGuideStep.mSpecialTalking != null && mCurGuideStep.mSpecialTalking.Length > 0)
        {
            //重新修改位置与对话。
            mSpecialTalkingTempVec3 = mQuan.transform.parent.localPosition;
            switch (mCurGuideStep.mSpectialTalkingType)
            {
                case GuideSpecailTalkingType.Left:
                    mSpecialTalkingTempVec3.x -= 230;
                    mSpecialTalkingTempVec3.x -= 50;
                    break;
                case GuideSpecailTalkingType.Right:
                    mSpecialTalkingTempVec3.x += 250;
                    mSpecialTalkingTempVec3.x += 50;
                    break;
                case GuideSpecailTalkingType.Up:
                    mSpecialTalkingTempVec3.y += 150;
                    if (mCurGuideType == GuideType.Guide_NewGuide2 && mCurGuideIndex == 24)
                    {
                        mSpecialTalkingTempVec3.x -= 50;
                    }
                    else if (mCurGuideType == GuideType.Guide_NewGuide2 && mCurGuideIndex == 27)
                    {
                        mSpecialTalkingTempVec3.x -= 150;
                    }
                    else if (mCurGuideType == GuideType.Guide_NewGuide2 && mCurGuideIndex == 30)
                    {
                        mSpecialTalkingTempVec3.x -= 150;
                    }
                    else if (mCurGuideType == GuideType.Guide_NewGuide27)
                    {
                        mSpecialTalkingTempVec3.x -= 150;
                    }
                    break;
                case GuideSpecailTalkingType.Down:
                    mSpecialTalkingTempVec3.y -= 150;
                    break;
            }
            mSpecialTalkingObj.transform.localPosition = mSpecialTalkingTempVec3;
            mSpecialTalkingLabel.text = mCurGuideStep.mSpecialTalking;
            mSpecialTalkingObj.gameObject.SetActive(true);


            mFigerParent.gameObject.SetActive(false);
            return;
        }
    }
    /// <summary>
    /// Turns off both the click box and Mark, so nothing from the guide sits over the screen while
    /// the step waits.
    /// </summary>
    public void SetBoxWait()
    {
        mGuideBox.enabled = false;
        mMark.gameObject.SetActive(false);
    }

    /// <summary>
    /// Full-screen tap catcher centered on the box. It does not change the box's parent; it only
    /// resets the local position to (1,1,1), the scale and the rotation.
    /// </summary>
    void SetBoxScreen()
    {
        mGuideBox.enabled = true;
        mGuideBox.size = V2Screen;
        mGuideBox.center = Vector2.zero;

        mGuideBox.gameObject.transform.localPosition = Vector3.one;
        mGuideBox.gameObject.transform.localScale = Vector3.one;
        mGuideBox.gameObject.transform.localEulerAngles = Vector3.one;
    }

    /// <summary>
    /// Retry entry from Update once _FindBoxDelayTime expires.
    /// </summary>
    void RepeatFindBox()
    {
        SetBox();
    }

    /// <summary>
    /// Finds the collider the player must tap on a UI step. A target with its own BoxCollider2D is
    /// used directly. Otherwise guide- and step-specific searches look through the target's
    /// descendants for the real element (by build ID, level ID, hero ResID, item slot or task) and
    /// rebind GuideSendMessage to it. Each search either finds the element, re-arms the 0.05 second
    /// retry, ends the guide with SetGuideOver, or skips the step with Next.
    /// </summary>
    void SetBox()
    {
        mGuideBox.enabled = true;

        BoxCollider2D temp = null;
        temp = mTargetObj.gameObject.GetComponent<BoxCollider2D>();

        if (temp == null)
        {
            if (mCurGuideType == GuideType.Guide_OpenFog && mCurGuideIndex == 1)
            {
                // mTouchName must parse as an int, or int.Parse throws. The highlighted object
                // becomes the function icon, but the click message is bound to the BuildFunciton
                // object itself.
                BuildFunciton[] others = mTargetObj.GetComponentsInChildren<BuildFunciton>();
                int len = others.Length;
                for (int i = 0; i < len; i++)
                {
                    if (others[i].GetBuildID() == int.Parse(mCurGuideStep.mTouchName))
                    {
                        mTargetObj = others[i].mFunction.mIcon.gameObject;
                        temp = mTargetObj.GetComponent<BoxCollider2D>();
                        mGuideSendMessage.SetOnClickMessage1(mCurGuideStep, GuideTouchType.Touch_UI, others[i].gameObject, mCurGuideType, mCurGuideIndex);
                        break;
                    }
                }
            }

            if (mCurGuideType == GuideType.Guide_NewGuide13)
            {
                if (mCurGuideIndex == 10)//需要读取地图建筑，
                {
                    // NewGuide13 step 10 needs map building "502" in the level scene, and that
                    // building's resource point must not be in state 1. Otherwise the guide ends
                    // here.
                    GameObject gold = GameObject.Find("LevelScreen/scene/Ditu/SM_zhanyi01_ditu/502");
                    if (gold == null)
                    {
                        SetGuideOver();
                        return;
                    }
                    MapBuiding building = gold.GetComponent<MapBuiding>();
                    if (building.m_pBuildInfo.resPoint.state == 1)
                    {
                        SetGuideOver();
                        return;
                    }


                    // Looks for the collider whose object name equals mTouchName. If none matches,
                    // temp stays null and the check near the end ends the guide.
                    BoxCollider2D[] others = mTargetObj.GetComponentsInChildren<BoxCollider2D>();
                    if (others == null || others.Length == 0)
                    {
                        SetGuideOver();
                    }
                    int len = others.Length;
                    int count;
                    for (count = 0; count < len; count++)
                    {
                        if (others[count].gameObject.name.Equals(mCurGuideStep.mTouchName))
                        {
                            mTargetObj = others[count].gameObject;
                            temp = mTargetObj.GetComponent<BoxCollider2D>();
                            mGuideSendMessage.SetOnClickMessage1(mCurGuideStep, GuideTouchType.Touch_UI, others[count].gameObject, mCurGuideType, mCurGuideIndex);
                            break;
                        }
                    }
                }
            }
            else if (mCurGuideType == GuideType.Guide_NewGuide15)
            {
                if (mCurGuideIndex == 15)
                {
                    //查找所有CampaignMapItemUI，磨人经过工具查找
                    CampaignMapItemUI[] others = mTargetObj.GetComponentsInChildren<CampaignMapItemUI>();
                    if (others == null)
                    {
                        _FindBoxDelayTime = 0.05f;
                        return;
                    }
                    bool isFind = false;
                    for (int i = 0; i < others.Length; ++i)
                    {
                        if (others[i].m_LevelID == int.Parse(mCurGuideStep.mTouchName))
                        {
                            mGuideSendMessage.SetOnClickMessage1(mCurGuideStep, GuideTouchType.Touch_UI, others[i].gameObject, mCurGuideType, mCurGuideIndex);
                            mTargetObj = others[i].gameObject;
                            temp = mTargetObj.GetComponent<BoxCollider2D>();
                            isFind = true;
                        }
                    }
                    //如果没找到直接跳过。封装方法。
                    if (!isFind)
                    {
                        SetGuideOver();
                        return;
                    }
                }
                else if (mCurGuideIndex == 19)
                {
                    // Picks the lineup item whose hero ResID string equals mTouchName. If that
                    // item's "Cover" child is active, the step is skipped with Next. Without a
                    // match, the Cover lookup runs on the container instead.
                    LineUpItemUI[] others = mTargetObj.transform.GetComponentsInChildren<LineUpItemUI>();
                    for (int i = 0; i < others.Length; ++i)
                    {
                        if (others[i].m_Hero.m_ResID.ToString().Equals(mCurGuideStep.mTouchName))
                        {
                            temp = others[i].gameObject.GetComponentInChildren<BoxCollider2D>();
                            LevelUIData.HeroTeamChange = false;
                            mGuideSendMessage.SetOnClickMessage(mCurGuideStep, GuideTouchType.Touch_UI, mCurGuideType, mCurGuideIndex, others[i].GetComponent<UIEventListener>(), null);
                            mTargetObj = others[i].gameObject;
                            break;
                        }
                    }
                    Transform tempTrans = mTargetObj.gameObject.transform.FindChild("Cover");
                    if (tempTrans.gameObject.activeSelf)
                    {
                        Next();
                        return;
                    }
                }
                else if (mCurGuideIndex == 10)
                {
                    //查找强化石
                    int CountNumber = 0;
                    int maxID = 0;
                    for (int i = 6; i > 0; i--)
                    {
                        goods_exp temp1 = (goods_exp)DataManager.Instance().GetGoodsFromID(i);
                        if (temp1 != null && temp1.countNumber > 0)
                        {
                            maxID = i;
                            CountNumber = temp1.countNumber;
                            break;
                        }
                    }
                    if (CountNumber == 0)
                    {
                        SetGuideOver();
                        return;
                    }
                    Transform tempTrans = mTargetObj.gameObject.transform.FindChild((maxID - 1) + "/" + (maxID - 1));
                    temp = tempTrans.gameObject.GetComponent<BoxCollider2D>();
                    if (tempTrans != null)
                    {
                        mGuideSendMessage.SetOnClickMessage(mCurGuideStep, GuideTouchType.Touch_UI, mCurGuideType, mCurGuideIndex, tempTrans.gameObject.GetComponent<UIEventListener>(), null);
                        mTargetObj = tempTrans.gameObject;
                    }
                }
            }
            else if (mCurGuideType == GuideType.Guide_NewGuide8)
            {
                if (mCurGuideIndex == 6)
                {
                    CampaignMapItemUI[] others = mTargetObj.GetComponentsInChildren<CampaignMapItemUI>();
                    if (others == null)
                    {
                        _FindBoxDelayTime = 0.05f;
                        return;
                    }
                    bool isFind = false;
                    for (int i = 0; i < others.Length; ++i)
                    {
                        if (others[i].m_LevelID == int.Parse(mCurGuideStep.mTouchName))
                        {
                            mGuideSendMessage.SetOnClickMessage1(mCurGuideStep, GuideTouchType.Touch_UI, others[i].gameObject, mCurGuideType, mCurGuideIndex);
                            mTargetObj = others[i].gameObject;
                            temp = mTargetObj.GetComponent<BoxCollider2D>();
                            isFind = true;
                        }
                    }
                    //如果没找到直接跳过。封装方法。
                    if (!isFind)
                    {
                        SetGuideOver();
                        return;
                    }
                }
            }
            else if (mCurGuideType == GuideType.Guide_NewGuide6)
            {

                if (mCurGuideIndex == 16)
                {
                    //查找强化石
                    int CountNumber = 0;
                    int maxID = 0;
                    // Scans goods IDs 1 to 3 upward and keeps the zero-based position, so the
                    // lowest held ID is chosen. ID 1 maps to the path "0/0". Every GetGoodsFromID
                    // result here is dereferenced without a null check.
                    for (int i = 0; i < 3; ++i)
                    {
                        goods_exp temp1 = (goods_exp)DataManager.Instance().GetGoodsFromID(i + 1);
                        if (temp1.countNumber > 0)
                        {
                            maxID = i;
                            CountNumber = temp1.countNumber;
                            break;
                        }
                    }
                    if (CountNumber == 0)
                    {
                        SetGuideOver();
                        return;
                    }
                    Transform tempTrans = mTargetObj.gameObject.transform.FindChild(maxID + "/" + maxID);
                    temp = tempTrans.gameObject.GetComponent<BoxCollider2D>();
                    if (tempTrans != null)
                    {
                        mGuideSendMessage.SetOnClickMessage(mCurGuideStep, GuideTouchType.Touch_UI, mCurGuideType, mCurGuideIndex, tempTrans.gameObject.GetComponent<UIEventListener>(), null);
                        mTargetObj = tempTrans.gameObject;
                    }

                }
                else if (mCurGuideIndex == 9)
                {
                    //查找任务部分
                    TaskItemUI[] others = mTargetObj.GetComponentsInChildren<TaskItemUI>();
                    if (others != null && others.Length > 0)
                    {
                        TaskItemUI temp1 = null;
                        int tempInt = 999;
                        int inttemp2 = 0;
                        for (int i = 0; i < others.Length; ++i)
                        {
                            if (others[i].gameObject.activeSelf)
                            {
                                inttemp2 = int.Parse(others[i].name);
                                if (inttemp2 < tempInt)
                                {
                                    tempInt = inttemp2;
                                    temp1 = others[i];
                                }
                            }
                            else
                            {
                                continue;
                            }
                        }
                        if (temp1 != null)
                        {
                            Transform tempTrans = temp1.m_Btn.transform;
                            if (tempTrans != null)
                            {
                                //已经有优化，如果没有完成，直接跳过。
                                quest.QuestInfoItem questInfo = TaskNewUIData.m_MainTaskList[temp1.m_Index];
                                // The completion target is condData2, or condData1 when condData2
                                // is -1. compareType 0 needs curCount >= target and compareType 1
                                // needs curCount <= target. For example, with condData2 -1,
                                // condData1 5 and curCount 5 under compareType 0, the task is
                                // finished. An unfinished task ends the guide.
                                quest_quest temp2 = (quest_quest)DataManager.s_quest_quest[questInfo.questId];
                                int finishTjValue = temp2.condData2;
                                if (temp2.condData2 == -1)
                                {
                                    finishTjValue = temp2.condData1;
                                }
                                bool isFinish = false;
                                if ((questInfo.curCount >= finishTjValue && questInfo.compareType == 0) || (questInfo.curCount <= finishTjValue && questInfo.compareType == 1))
                                {
                                    isFinish = true;
                                }
                                if (!isFinish)
                                {
                                    SetGuideOver();
                                    return;
                                }
                                temp = tempTrans.gameObject.GetComponent<BoxCollider2D>();
                                mGuideSendMessage.SetOnClickMessage(mCurGuideStep, GuideTouchType.Touch_UI, mCurGuideType, mCurGuideIndex, tempTrans.gameObject.GetComponent<UIEventListener>(), null);
                                mTargetObj = tempTrans.gameObject;
                            }
                            else
                            {
                                _FindBoxDelayTime = 0.05f;
                                return;
                            }
                        }
                        else
                        {
                            _FindBoxDelayTime = 0.05f;
                            return;
                        }
                    }
                    else
                    {
                        _FindBoxDelayTime = 0.05f;
                        return;
                    }

                }
            }

            else if (mCurGuideType == GuideType.Guide_NewGuide4)
            {
                if (mCurGuideIndex == 9)
                {
                    // Matches a building by its m_BuildID as a string against mTouchName. While no
                    // building matches, the search retries instead of ending the guide.
                    BuildingData[] others = mTargetObj.GetComponentsInChildren<BuildingData>();
                    if (others == null || others.Length == 0)
                    {
                        _FindBoxDelayTime = 0.05f;
                        return;
                    }
                    bool isFind = false;
                    int len = others.Length;
                    for (int count = 0; count < len; count++)
                    {
                        if (others[count].mData.m_BuildID.ToString().Equals(mCurGuideStep.mTouchName))
                        {
                            mGuideSendMessage.SetOnClickMessage1(mCurGuideStep, GuideTouchType.Touch_UI, others[count].gameObject, mCurGuideType, mCurGuideIndex);
                            mTargetObj = others[count].gameObject;
                            temp = mTargetObj.GetComponent<BoxCollider2D>();
                            isFind = true;
                            break;
                        }
                    }
                    if (!isFind)
                    {
                        _FindBoxDelayTime = 0.05f;
                        return;
                    }
                }
                if (mCurGuideIndex == 3)
                {
                    BuildFunciton[] others = mTargetObj.GetComponentsInChildren<BuildFunciton>();
                    int len = others.Length;
                    for (int i = 0; i < len; i++)
                    {
                        if (others[i].GetBuildID() == int.Parse(mCurGuideStep.mTouchName))
                        {
                            mTargetObj = others[i].mFunction.mIcon.gameObject;
                            temp = mTargetObj.GetComponent<BoxCollider2D>();
                            mGuideSendMessage.SetOnClickMessage1(mCurGuideStep, GuideTouchType.Touch_UI, others[i].gameObject, mCurGuideType, mCurGuideIndex);
                            break;
                        }
                    }
                }
            }
            else if (mCurGuideType == GuideType.Guide_NewGuide20)
            {
                if (mCurGuideIndex == 8)
                {

                    BuildFunciton[] others = mTargetObj.GetComponentsInChildren<BuildFunciton>();
                    if (others == null || others.Length == 0)
                    {
                        _FindBoxDelayTime = 0.05f;
                        return;
                    }
                    int len = others.Length;
                    for (int i = 0; i < len; i++)
                    {
                        if (others[i].GetBuildID() == int.Parse(mCurGuideStep.mTouchName))
                        {
                            mTargetObj = others[i].mFunction.mIcon.gameObject;
                            temp = mTargetObj.GetComponent<BoxCollider2D>();
                            mGuideSendMessage.SetOnClickMessage1(mCurGuideStep, GuideTouchType.Touch_UI, others[i].gameObject, mCurGuideType, mCurGuideIndex);
                            break;
                        }
                    }

                }
            }
            else if (mCurGuideType == GuideType.Guide_NewGuide19)
            {
                if (mCurGuideIndex == 2)
                {

                    BuildFunciton[] others = mTargetObj.GetComponentsInChildren<BuildFunciton>();
                    if (others == null || others.Length == 0)
                    {
                        _FindBoxDelayTime = 0.05f;
                        return;
                    }
                    int len = others.Length;
                    for (int i = 0; i < len; i++)
                    {
                        if (others[i].GetBuildID() == int.Parse(mCurGuideStep.mTouchName))
                        {
                            mTargetObj = others[i].mFunction.mIcon.gameObject;
                            temp = mTargetObj.GetComponent<BoxCollider2D>();
                            mGuideSendMessage.SetOnClickMessage1(mCurGuideStep, GuideTouchType.Touch_UI, others[i].gameObject, mCurGuideType, mCurGuideIndex);
                            break;
                        }
                    }
                }
            }
            else if (mCurGuideType == GuideType.Guide_NewGuide23)
            {
                if (mCurGuideIndex == 3)
                {

                    BuildFunciton[] others = mTargetObj.GetComponentsInChildren<BuildFunciton>();
                    if (others == null || others.Length == 0)
                    {
                        _FindBoxDelayTime = 0.05f;
                        return;
                    }
                    int len = others.Length;
                    for (int i = 0; i < len; i++)
                    {
                        if (others[i].GetBuildID() == int.Parse(mCurGuideStep.mTouchName))
                        {
                            mTargetObj = others[i].mFunction.mIcon.gameObject;
                            temp = mTargetObj.GetComponent<BoxCollider2D>();
                            mGuideSendMessage.SetOnClickMessage1(mCurGuideStep, GuideTouchType.Touch_UI, others[i].gameObject, mCurGuideType, mCurGuideIndex);
                            break;
                        }
                    }
                }
            }
            else if (mCurGuideType == GuideType.Guide_NewGuide2)
            {
                if (mCurGuideIndex == 7
                    || mCurGuideIndex == 101
                    )
                {
                    BuildingData[] others = mTargetObj.GetComponentsInChildren<BuildingData>();
                    if (others == null || others.Length == 0)
                    {
                        _FindBoxDelayTime = 0.05f;
                        return;
                    }
                    bool isFind = false;
                    int len = others.Length;
                    for (int count = 0; count < len; count++)
                    {
                        if (others[count].mData.m_BuildID.ToString().Equals(mCurGuideStep.mTouchName))
                        {
                            mGuideSendMessage.SetOnClickMessage1(mCurGuideStep, GuideTouchType.Touch_UI, others[count].gameObject, mCurGuideType, mCurGuideIndex);
                            mTargetObj = others[count].gameObject;
                            temp = mTargetObj.GetComponent<BoxCollider2D>();
                            isFind = true;
                            break;
                        }
                    }
                    if (!isFind)
                    {
                        _FindBoxDelayTime = 0.05f;
                        return;
                    }
                }
                // Step 41 also sends the GOLD1 analytics marker before the BuildFunciton search,
                // which uses the same icon-swap as the other build steps.
                if (mCurGuideIndex == 14 || mCurGuideIndex == 41)
                {
                    if (mCurGuideIndex == 41)
                    {
                        GameManager.SendGameStep(GAME_STEP.GOLD1, 0);
                    }
                    BuildFunciton[] others = mTargetObj.GetComponentsInChildren<BuildFunciton>();
                    int len = others.Length;
                    for (int i = 0; i < len; i++)
                    {
                        if (others[i].GetBuildID() == int.Parse(mCurGuideStep.mTouchName))
                        {
                            mTargetObj = others[i].mFunction.mIcon.gameObject;
                            temp = mTargetObj.GetComponent<BoxCollider2D>();
                            mGuideSendMessage.SetOnClickMessage1(mCurGuideStep, GuideTouchType.Touch_UI, others[i].gameObject, mCurGuideType, mCurGuideIndex);
                            break;
                        }
                    }
                }
                // Redirects to the level the player actually needs. fakeID is the smaller of the
                // matched item's m_SelectLevelID and the step's level, then goes up by one if that
                // level already has stars. Levels 10001 to 10004 map to steps 21, 44, 53 and 77;
                // any other value ends the guide. For example, with touch 10002, selection 10003
                // and 10002 starred, fakeID is 10003 and the index becomes 53.
                if (mCurGuideIndex == 21 || mCurGuideIndex == 44 || mCurGuideIndex == 53 || mCurGuideIndex == 77)
                {
                    //查找所有CampaignMapItemUI，磨人经过工具查找
                    CampaignMapItemUI[] others = mTargetObj.GetComponentsInChildren<CampaignMapItemUI>();
                    if (others == null)
                    {
                        _FindBoxDelayTime = 0.05f;
                        return;
                    }
                    bool isFind = false;
                    int j = 0;
                    for (int i = 0; i < others.Length; ++i)
                    {
                        if (others[i].m_LevelID == int.Parse(mCurGuideStep.mTouchName))
                        {
                            isFind = true;
                            j = i;
                            break;
                        }
                    }
                    //如果没找到直接跳过。封装方法。
                    if (!isFind)
                    {
                        SetGuideOver();
                        return;
                    }
                    int fakeID;
                    fakeID = others[j].m_SelectLevelID >= int.Parse(mCurGuideStep.mTouchName) ? int.Parse(mCurGuideStep.mTouchName) : others[j].m_SelectLevelID;
                    bool shouldGo = false;
                    // GetBattleInfo must return an entry for fakeID, since its star field is read
                    // directly.
                    battle_info battleInfo = DataManager.GetBattleInfo(fakeID);
                    if (battleInfo.star > 0)
                    {
                        fakeID += 1;
                    }
                    switch (fakeID)
                    {
                        case 10001:
                            mCurGuideIndex = 21;
                            break;
                        case 10002:
                            mCurGuideIndex = 44;
                            break;
                        case 10003:
                            mCurGuideIndex = 53;
                            break;
                        case 10004:
                            mCurGuideIndex = 77;
                            break;
                        default:
                            shouldGo = true;
                            break;
                    }
                    if (shouldGo)
                    {
                        SetGuideOver();
                        return;
                    }

                    for (int i = 0; i < others.Length; ++i)
                    {
                        if (others[i].m_LevelID == fakeID)
                        {
                            mGuideSendMessage.SetOnClickMessage1(mCurGuideStep, GuideTouchType.Touch_UI, others[i].gameObject, mCurGuideType, mCurGuideIndex);
                            mTargetObj = others[i].gameObject;
                            temp = mTargetObj.GetComponent<BoxCollider2D>();
                            break;
                        }
                    }
                }

                // Same lineup lookup and Cover skip as NewGuide15 step 19.
                if (mCurGuideIndex == 82)
                {
                    LineUpItemUI[] others = mTargetObj.transform.GetComponentsInChildren<LineUpItemUI>();
                    for (int i = 0; i < others.Length; ++i)
                    {
                        if (others[i].m_Hero.m_ResID.ToString().Equals(mCurGuideStep.mTouchName))
                        {
                            temp = others[i].gameObject.GetComponentInChildren<BoxCollider2D>();
                            LevelUIData.HeroTeamChange = false;
                            mGuideSendMessage.SetOnClickMessage(mCurGuideStep, GuideTouchType.Touch_UI, mCurGuideType, mCurGuideIndex, others[i].GetComponent<UIEventListener>(), null);
                            mTargetObj = others[i].gameObject;
                            break;
                        }
                    }
                    Transform tempTrans = mTargetObj.gameObject.transform.FindChild("Cover");
                    if (tempTrans.gameObject.activeSelf)
                    {
                        Next();
                        return;
                    }
                }
            }
            else if (mCurGuideType == GuideType.Guide_JuDian)
            {
                // Lineup selection for JuDian steps 13, 15 and 17, without the Cover check.
                if (mCurGuideIndex == 13 || mCurGuideIndex == 15 || mCurGuideIndex == 17)
                {
                    LineUpItemUI[] others = mTargetObj.transform.GetComponentsInChildren<LineUpItemUI>();
                    for (int i = 0; i < others.Length; ++i)
                    {
                        if (others[i].m_Hero.m_ResID.ToString().Equals(mCurGuideStep.mTouchName))
                        {
                            temp = others[i].gameObject.GetComponentInChildren<BoxCollider2D>();
                            LevelUIData.HeroTeamChange = false;
                            mGuideSendMessage.SetOnClickMessage(mCurGuideStep, GuideTouchType.Touch_UI, mCurGuideType, mCurGuideIndex, others[i].GetComponent<UIEventListener>(), null);
                            mTargetObj = others[i].gameObject;
                            break;
                        }
                    }
                }
            }
            else if (mCurGuideType == GuideType.Guide_NewGuide14 && mCurGuideIndex == 3)
            {
                BuildingData[] others = mTargetObj.GetComponentsInChildren<BuildingData>();
                if (others == null || others.Length == 0)
                {
                    _FindBoxDelayTime = 0.05f;
                    return;
                }
                bool isFind = false;
                int len = others.Length;
                for (int count = 0; count < len; count++)
                {
                    if (others[count].mData.m_BuildID.ToString().Equals(mCurGuideStep.mTouchName))
                    {
                        mGuideSendMessage.SetOnClickMessage1(mCurGuideStep, GuideTouchType.Touch_UI, others[count].gameObject, mCurGuideType, mCurGuideIndex);
                        mTargetObj = others[count].gameObject;
                        temp = mTargetObj.GetComponent<BoxCollider2D>();
                        isFind = true;
                        break;
                    }
                }
                if (!isFind)
                {
                    _FindBoxDelayTime = 0.05f;
                    return;
                }
            }
        }

        //特殊处理3,击打打过的龙的时候
        if (mCurGuideType == GuideType.Guide_NewGuide17 && mCurGuideIndex == 4)
        {
            UILabel temp1 = mTargetObj.GetComponentInChildren<UILabel>();
            if (temp1.text == null || temp1.text.Length == 0)
            {
                _FindBoxDelayTime = 0.05f;
                return;
            }
            try
            {
                if (int.Parse(temp1.text.ToString()) == 10)
                {
                    sSpecialForm = 5;
                    sSpecialTo = 7;
                }
                else
                {
                    SetGuideOver();
                }
            }
            catch
            {
                _FindBoxDelayTime = 0.05f;
                return;
            }
        }

        // A step that still has no collider cannot be tapped, so the guide is ended rather than
        // left waiting.
        if (temp == null)
        {
            SetGuideOver();
            return;
        }
        // Same placement as drag steps: the box takes the collider's size and center under the
        // target, the ring goes to the collider center, and SetParent follows 0.1 seconds later.
        mGuideBox.size = temp.size;
        mGuideBox.center = temp.center;

        mGuideBox.gameObject.transform.parent = mTargetObj.gameObject.transform;
        mGuideBox.gameObject.transform.localPosition = Vector3.one;
        mGuideBox.gameObject.transform.localScale = Vector3.one;
        mGuideBox.gameObject.transform.localEulerAngles = Vector3.one;
        mGuideBox.gameObject.GetComponent<UISprite>().enabled = false;

        //给圈加位置
        Vector3 quanPosition = mQuan.gameObject.transform.position;
        quanPosition.x = temp.center.x;
        quanPosition.y = temp.center.y;
        quanPosition.z = 0;
        mQuan.gameObject.transform.localPosition = quanPosition;

        _SetParentDelayTime = 0.1f;
    }


    /// <summary>
    /// Second half of box placement. The box moves under PanelBox while Unity's parent setter keeps
    /// its world position over the target. Its sprite is re-enabled and its scale reset, then
    /// SetFiger reads the new local position, and finally the reminder ring becomes available.
    /// </summary>
    void SetParent()
    {
        mGuideBox.gameObject.transform.parent = mParent;
        mGuideBox.gameObject.GetComponent<UISprite>().enabled = true;
        mGuideBox.gameObject.transform.localScale = Vector3.one;
        SetFiger();
        mTiXingCanShow = true;
    }
    /// <summary>
    /// True from SetParent until Next or StartGuide clears it.
    /// </summary>
    bool mTiXingCanShow = false;
    /// <summary>
    /// Reports the current index to the server only for steps flagged with mSendProtoMessage. Next
    /// calls it only when another step follows.
    /// </summary>
    public void SendProtoGuide()
    {
        //如果需要发送消息就发送协议，还有指引打点
        if (!mCurGuideStep.mSendProtoMessage)
        {
            return;
        }
        MessageSendManager.Instance().SendProto103((int)mCurGuideType, mCurGuideIndex);
    }

    /// <summary>
    /// Per-guide step store keyed by int guide ID. Callers treat -1 from GetStep as finished and 0
    /// as not yet started. RecodeGuide creates it, and the static helpers use it without a null
    /// check.
    /// </summary>
    public static GuideMessage sGuideMark;

    /// <summary>
    /// The object handed to SetGuideOpen. Steps whose mTouchName is "?" look up a child with this
    /// object's name under their target path.
    /// </summary>
    public static GameObject sSpecialObj;
    public static int sSpecialID;
    /// <summary>
    /// A pending one-shot jump: arriving at sSpecialForm moves to sSpecialTo. Both are reset to -1
    /// once used and whenever a guide finishes in Next.
    /// </summary>
    public static int sSpecialForm;
    public static int sSpecialTo;

    /// <summary>
    /// Guard order: a forced close first; then types never opened this way (OpenFog, ZiYuan,
    /// ZiYuan2, Beattack, JuDian); then a guide already running; then ZhanChang and 1V1. Only after
    /// all of these does it set sGuideType, show the guide UI, store the object and set s_bInGuide.
    /// </summary>
    public static void SetGuideOpen(GuideType type, GameObject obj = null)
    {
        if (sGuideForceClose)
        {
            return;
        }
        if (type == GuideType.Guide_OpenFog || type == GuideType.Guide_ZiYuan || type == GuideType.Guide_ZiYuan2
            || type == GuideType.Guide_Beattack || type == GuideType.Guide_JuDian)
        {
            return;
        }
        // A request is refused only when a type is already set and CheckGuideRuning agrees. A
        // stale sGuideType with the UI inactive and s_bInGuide false does not block a new guide.
        if (sGuideType != GuideType.Guide_None && CheckGuideRuning())
        {
            return;
        }

        if (type == GuideType.Guide_ZhanChang || type == GuideType.Guide_1V1)
        {
            return;
        }

        sGuideType = type;
        UIManager.Instance().ShowUI(GAMEUI.UI_GRUID, HidenUIType.NO);
        sSpecialObj = obj;
        //需要某个地图建筑做特殊标记需要特殊处理。
        s_bInGuide = true;
    }

    //确认引导是否可以进行
    //当不需要重复的时候，在确定是否可以打开这个引导时，首先取出step看看值是否可以使用，如果不可以就不再发送，如果可以就发送。
    public static bool CheckGuideCanRun(GuideType type)
    {
        // Any value other than -1, including 0 for not yet started, means the guide may still run.
        int step = sGuideMark.GetStep((int)type, false);
        if (step != -1)
        {
            return true;
        }
        return false;
    }

    //记录myprefab中的引导信息到我的信息中
    public static void RecodeGuide(string info)
    {
        //强制Del
        string tempString = PlayerPrefs.GetString("Guide");
        // Rebuilds sGuideMark from the server's info string and reconciles the result with the
        // player's actual progress. Any locally saved "Guide" key is deleted first, so only the
        // server string counts. NewGuide2 gets a resume step derived from game state, a few guides
        // are reset to 0 or finished by specific conditions, and most other partly played guides
        // are marked finished locally and on the server.
        if (tempString != null && tempString.Length > 0)
        {
            PlayerPrefs.DeleteKey("Guide");
        }
        //先解析
        if (sGuideMark == null)
        {
            // An existing store is cleared rather than replaced, so references held elsewhere keep
            // pointing at the live data.
            sGuideMark = new GuideMessage();
        }
        else
        {
            sGuideMark.Clear();
        }
        sGuideMark.InitMessage(info);

        // The NewGuide2 resume step comes from milestones checked in order, with later matches
        // overriding earlier ones. For example, building 1003 present and battle 10001 starred,
        // with the later checks false, gives 34. Step 43 applies only when 39 was the result at
        // that point. A stored step of 110 or more marks the guide finished. With no milestone
        // met, it restarts at 0.
        int step = 0;
        step = sGuideMark.GetStep((int)GuideType.Guide_NewGuide2, false);
        if (step != -1)
        {
            int intNumber = 0;
            if (TouchManager.IsHaveBuild(1003))
            {
                intNumber = 12;
            }
            if (LevelSelectDataManager.m_LevelSelectData.Count == 2)
            {
                intNumber = 20;
            }
            if (DataManager.GetBattleInfo(10001).star > 0)
            {
                intNumber = 34;
            }
            if (CheckChapterRewarded(1))
            {
                intNumber = 39;
            }
            if (!TouchManager.CheckBuildOutPutMax(1004) && intNumber == 39)
            {
                intNumber = 43;
            }
            if (DataManager.GetBattleInfo(10002).star > 0)
            {
                intNumber = 52;
            }
            if (DataManager.GetBattleInfo(10003).star > 0)
            {
                intNumber = 65;
            }
            if (CheckChapterRewarded(2))
            {
                intNumber = 72;
            }
            if (LevelSelectDataManager.m_LevelSelectData.Count == 3)
            {
                intNumber = 76;
            }
            if (DataManager.GetBattleInfo(10004).star > 0)
            {
                intNumber = 88;
            }
            if (LevelSelectDataManager.GetHeroQulity(105) >= 1)
            {
                intNumber = 95;
            }
            if (TouchManager.IsHaveBuild(1075))
            {
                intNumber = 106;
            }
            if (step >= 110)
            {
                intNumber = -1;
            }
            sGuideMark.SetState((int)GuideType.Guide_NewGuide2, intNumber);
        }


        // Guide 30 left at step 0 is finished only once battle 10005 has stars. Any other
        // unfinished value finishes it at once.
        step = sGuideMark.GetStep(30, false);
        if (step != -1)
        {
            if (step == 0)
            {
                battle_info info1 = DataManager.GetBattleInfo(10005);
                if (info1.star > 0)
                {
                    sGuideMark.SetState(30, -1);
                    MessageSendManager.Instance().SendProto103(30, -1);
                }
            }
            else
            {
                sGuideMark.SetState(30, -1);
                MessageSendManager.Instance().SendProto103(30, -1);
            }
        }

        // NewGuide4 is reset to 0 and then finished if the main building in the server build list
        // is above level 1.
        step = sGuideMark.GetStep((int)GuideType.Guide_NewGuide4, false);
        if (step != -1)
        {
            sGuideMark.SetState((int)GuideType.Guide_NewGuide4, 0);
            for (int i = 0; i < TouchManager.sServerBuildList.Count; ++i)
            {
                if (TouchManager.sServerBuildList[i].buildId == BuildDataManager.Instance().mBuildBase.mMainBuildID)
                {
                    if (TouchManager.sServerBuildList[i].buildLevel > 1)
                    {
                        //直接跳出
                        sGuideMark.SetState((int)GuideType.Guide_NewGuide4, -1);
                        MessageSendManager.Instance().SendProto103((int)GuideType.Guide_NewGuide4, -1);
                        break;
                    }
                }
            }
        }

        // NewGuide5 is reset to 0 and then finished if hero "302" already has at least 2 stars.
        step = sGuideMark.GetStep((int)GuideType.Guide_NewGuide5, false);
        if (step != -1)
        {
            sGuideMark.SetState((int)GuideType.Guide_NewGuide5, 0);
            int len = LevelSelectDataManager.m_LevelSelectData.Count;
            for (int i = 0; i < len; i++)
            {
                if (LevelSelectDataManager.m_LevelSelectData[i].m_ResID == "302" && LevelSelectDataManager.m_LevelSelectData[i].GetStar() >= 2)
                {
                    sGuideMark.SetState((int)GuideType.Guide_NewGuide5, -1);
                    MessageSendManager.Instance().SendProto103((int)GuideType.Guide_NewGuide5, -1);
                    break;
                }
            }
        }


        // From here on, each listed guide that was started but not finished (step above 0) is
        // marked -1 locally and on the server. Guides still at 0 stay available for
        // CheckGuideStart to open later.
        step = sGuideMark.GetStep((int)GuideType.Guide_NewGuide6, false);
        if (step != -1)
        {
            if (step > 0)
            {
                sGuideMark.SetState((int)GuideType.Guide_NewGuide6, -1);
                MessageSendManager.Instance().SendProto103((int)GuideType.Guide_NewGuide6, -1);
            }
        }

        step = sGuideMark.GetStep((int)GuideType.Guide_NewGuide7, false);
        if (step != -1)
        {
            if (step > 0)
            {
                sGuideMark.SetState((int)GuideType.Guide_NewGuide7, -1);
                MessageSendManager.Instance().SendProto103((int)GuideType.Guide_NewGuide7, -1);
            }
        }

        step = sGuideMark.GetStep((int)GuideType.Guide_NewGuide8, false);
        if (step != -1)
        {
            if (step > 0)
            {
                sGuideMark.SetState((int)GuideType.Guide_NewGuide8, -1);
                MessageSendManager.Instance().SendProto103((int)GuideType.Guide_NewGuide8, -1);
            }
        }

        step = sGuideMark.GetStep((int)GuideType.Guide_NewGuide9, false);
        if (step != -1)
        {
            if (step > 0)
            {
                sGuideMark.SetState((int)GuideType.Guide_NewGuide9, -1);
                MessageSendManager.Instance().SendProto103((int)GuideType.Guide_NewGuide9, -1);
            }
        }

        step = sGuideMark.GetStep((int)GuideType.Guide_NewGuide10, false);
        if (step != -1)
        {
            if (step > 0)
            {
                sGuideMark.SetState((int)GuideType.Guide_NewGuide10, -1);
                MessageSendManager.Instance().SendProto103((int)GuideType.Guide_NewGuide10, -1);
            }
        }

        step = sGuideMark.GetStep(38, false);
        if (step != -1)
        {
            if (step > 0)
            {
                sGuideMark.SetState(38, -1);
                MessageSendManager.Instance().SendProto103(38, -1);
            }
        }

        // Guide 39 is reset to 0 and finished if building 1001 exists.
        step = sGuideMark.GetStep(39, false);
        if (step != -1)
        {
            sGuideMark.SetState(39, 0);
            if (TouchManager.IsHaveBuild(1001))
            {
                sGuideMark.SetState(39, -1);
                MessageSendManager.Instance().SendProto103(39, -1);
            }
        }

        step = sGuideMark.GetStep(8, false);
        if (step != -1)
        {
            if (step > 0)
            {
                sGuideMark.SetState(8, -1);
                MessageSendManager.Instance().SendProto103(8, -1);
            }
        }

        step = sGuideMark.GetStep(7, false);
        if (step != -1)
        {
            if (step > 0)
            {
                sGuideMark.SetState(7, -1);
                MessageSendManager.Instance().SendProto103(7, -1);
            }
        }

        step = sGuideMark.GetStep(9, false);
        if (step != -1)
        {
            if (step > 0)
            {
                sGuideMark.SetState(9, -1);
                MessageSendManager.Instance().SendProto103(9, -1);
            }
        }

        step = sGuideMark.GetStep(17, false);
        if (step != -1)
        {
            if (step > 0)
            {
                sGuideMark.SetState(17, -1);
                MessageSendManager.Instance().SendProto103(17, -1);
            }
        }

        step = sGuideMark.GetStep(25, false);
        if (step != -1)
        {
            if (step > 0)
            {
                sGuideMark.SetState(25, -1);
                MessageSendManager.Instance().SendProto103(25, -1);
            }
        }

        step = sGuideMark.GetStep(11, false);
        if (step != -1)
        {
            if (step > 0)
            {
                sGuideMark.SetState(11, -1);
                MessageSendManager.Instance().SendProto103(11, -1);
            }
        }

        step = sGuideMark.GetStep((int)GuideType.Guide_NewGuide15, false);
        if (step != -1)
        {
            if (step > 0)
            {
                sGuideMark.SetState((int)GuideType.Guide_NewGuide15, -1);
                MessageSendManager.Instance().SendProto103((int)GuideType.Guide_NewGuide15, -1);
            }
        }

        step = sGuideMark.GetStep((int)GuideType.Guide_NewGuide16, false);
        if (step != -1)
        {
            if (step > 0)
            {
                sGuideMark.SetState((int)GuideType.Guide_NewGuide16, -1);
                MessageSendManager.Instance().SendProto103((int)GuideType.Guide_NewGuide16, -1);
            }
        }

        step = sGuideMark.GetStep((int)GuideType.Guide_NewGuide17, false);
        if (step != -1)
        {
            if (step > 0)
            {
                sGuideMark.SetState((int)GuideType.Guide_NewGuide17, -1);
                MessageSendManager.Instance().SendProto103((int)GuideType.Guide_NewGuide17, -1);
            }
        }

        step = sGuideMark.GetStep((int)GuideType.Guide_NewGuide18, false);
        if (step != -1)
        {
            if (step > 0)
            {
                sGuideMark.SetState((int)GuideType.Guide_NewGuide18, -1);
                MessageSendManager.Instance().SendProto103((int)GuideType.Guide_NewGuide18, -1);
            }
        }

        step = sGuideMark.GetStep(19, false);
        if (step != -1)
        {
            if (step > 0)
            {
                sGuideMark.SetState(19, -1);
                MessageSendManager.Instance().SendProto103(19, -1);
            }
        }

        step = sGuideMark.GetStep(20, false);
        if (step != -1)
        {
            if (step > 0)
            {
                sGuideMark.SetState(20, -1);
                MessageSendManager.Instance().SendProto103(20, -1);
            }
        }

        step = sGuideMark.GetStep(26, false);
        if (step != -1)
        {
            if (step > 0)
            {
                sGuideMark.SetState(26, -1);
                MessageSendManager.Instance().SendProto103(26, -1);
            }
        }

        step = sGuideMark.GetStep(22, false);
        if (step != -1)
        {
            if (step > 0)
            {
                sGuideMark.SetState(22, -1);
                MessageSendManager.Instance().SendProto103(22, -1);
            }
        }

        step = sGuideMark.GetStep(23, false);
        if (step != -1)
        {
            if (step > 0)
            {
                sGuideMark.SetState(23, -1);
                MessageSendManager.Instance().SendProto103(23, -1);
            }
        }

        step = sGuideMark.GetStep(24, false);
        if (step != -1)
        {
            if (step > 0)
            {
                sGuideMark.SetState(24, -1);
                MessageSendManager.Instance().SendProto103(24, -1);
            }
        }

    }
    //检查引导是否可以被触发，辅助处理
    public static void CheckGuideStart(int battleID, bool fightover = true)
    {
        // Opens the guide tied to a finished battle, but only when that guide's step is exactly 0,
        // meaning not started. Most cases do nothing when fightover is false. Some cases instead
        // mark their guide finished when a precondition fails, even if it had not started.
        switch (battleID)
        {
            // The 10005 and 10006 cases check fightover inside their own condition, while the
            // other cases return early without it.
            case 10005:
                if (fightover && sGuideMark.GetStep((int)GuideType.Guide_NewGuide6, false) == 0)
                {
                    SetGuideOpen(GuideType.Guide_NewGuide6);
                }
                break;
            case 30009:
                {
                    if (!fightover) return;
                    // NewGuide10 opens only when the activity menu lists an item with menuType 2.
                    // Without one, the guide is reported and stored as -1.
                    if (sGuideMark.GetStep((int)GuideType.Guide_NewGuide10, false) == 0)
                    {//活动。完成后，会检查一遍
                        bool canOpen = true;
                        foreach (menu.MenuItem info in MenuActivityData.Instance().MenuList)
                        {
                            if (info.menuType == 2)
                            {
                                SetGuideOpen(GuideType.Guide_NewGuide10);
                                canOpen = false;
                                break;
                            }
                        }
                        if (canOpen)
                        {
                            MessageSendManager.Instance().SendProto103((int)GuideType.Guide_NewGuide10, -1);
                            sGuideMark.SetState((int)GuideType.Guide_NewGuide10, -1);
                        }
                    }
                    break;
                }
            case 10101:
                if (!fightover)
                {
                    return;
                }
                if (sGuideMark.GetStep((int)GuideType.Guide_NewGuide17, false) == 0)
                {
                    SetGuideOpen(GuideType.Guide_NewGuide17);
                }
                break;
            case 10006:
                if (fightover && sGuideMark.GetStep((int)GuideType.Guide_NewGuide9, false) == 0)
                {
                    SetGuideOpen(GuideType.Guide_NewGuide9);
                }
                break;
            case 10007:
                if (fightover)
                {
                    // NewGuide4 opens only at step 0 with the main building at level 1. Any other
                    // outcome, including a guide already in progress, marks it finished.
                    if (sGuideMark.GetStep((int)GuideType.Guide_NewGuide4, false) == 0 && TouchManager.sTouchManager.GetMainBuildingLevel() == 1)
                    {
                        SetGuideOpen(GuideType.Guide_NewGuide4);
                    }
                    else
                    {
                        sGuideMark.SetState((int)GuideType.Guide_NewGuide4, -1);
                        MessageSendManager.Instance().SendProto103((int)GuideType.Guide_NewGuide4, -1);
                    }
                }
                break;
            case 20002:

                if (!fightover)
                {
                    return;
                }
                if (sGuideMark.GetStep((int)GuideType.Guide_NewGuide5, false) == 0)
                {
                    SetGuideOpen(GuideType.Guide_NewGuide5);
                }
                break;
            case 20003:
                if (!fightover)
                {
                    return;
                }
                if (sGuideMark.GetStep((int)GuideType.Guide_NewGuide16, false) == 0)
                {
                    SetGuideOpen(GuideType.Guide_NewGuide16);
                }
                break;
            case 20004:
                if (!fightover)
                {
                    return;
                }
                if (sGuideMark.GetStep((int)GuideType.Guide_NewGuide7, false) == 0)
                {
                    SetGuideOpen(GuideType.Guide_NewGuide7);
                }
                break;
            case 20005:
                if (!fightover)
                {
                    return;
                }
                if (sGuideMark.GetStep((int)GuideType.Guide_NewGuide9, false) == 0)
                {
                    SetGuideOpen(GuideType.Guide_NewGuide9);
                }
                break;
            case 20001:
                if (!fightover)
                {
                    return;
                }
                // A selected hero with icon 304 marks NewGuide15 finished. The step check then
                // reads -1 and nothing opens. Otherwise the guide opens from step 0.
                int len = LevelSelectDataManager.m_LevelSelectData.Count;
                bool canOpen1 = true;
                for (int i = 0; i < len; i++)
                {
                    if (LevelSelectDataManager.m_LevelSelectData[i].m_Icon == 304)
                    {
                        MessageSendManager.Instance().SendProto103((int)GuideType.Guide_NewGuide15, -1);
                        sGuideMark.SetState((int)GuideType.Guide_NewGuide15, -1);
                        canOpen1 = false;
                        break;
                    }
                }
                if (sGuideMark.GetStep((int)GuideType.Guide_NewGuide15, false) == 0)
                {
                    if (canOpen1)
                    {
                        SetGuideOpen(GuideType.Guide_NewGuide15);
                    }
                }
                break;
            case 20006:
                if (!fightover)
                {
                    return;
                }
                if (sGuideMark.GetStep((int)GuideType.Guide_NewGuide8, false) == 0)
                {
                    SetGuideOpen(GuideType.Guide_NewGuide8);
                }
                break;
            case 20007:
                if (!fightover)
                {
                    return;
                }
                if (sGuideMark.GetStep((int)GuideType.Guide_NewGuide18, false) == 0)
                {
                    SetGuideOpen(GuideType.Guide_NewGuide18);
                }
                break;
        }
    }




    /// <summary>
    /// Checks whether the chapter_info entry 1000's rewards list contains the star value of
    /// chapter_awards entry 1000 + index. For example, index 2 reads awards entry 1002. Both
    /// entries must exist in DataManager's tables, since the casts feed straight into field reads.
    /// </summary>
    public static bool CheckChapterRewarded(int index)
    {
        chapter_info info = (chapter_info)DataManager.s_chapter_info[1000];
        chapter_awards awards = (chapter_awards)DataManager.s_chapter_awards[1000 + index];
        foreach (int tempStar in info.rewards)
        {
            if (tempStar == awards.star)
            {
                return true;
            }
        }
        return false;
    }
}
