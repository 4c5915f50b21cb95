/*
 * Drives the seven-day target activity window: it opens and closes the window with tweens, keeps
 * the target list and target page components in sync with ServerTargetDatasManager, and runs the
 * all-award sub panel. Update polls flags on the data manager, so the list and page are rebuilt
 * once each time IsReveiveInfo is raised. Clicking the all-award list button registers for message
 * 1442 and sends a 1442 request; OnMessage1442 then fills the sub panel and starts the countdown.
 * The claim button sends 1443. A static current instance lets list items and other screens reach
 * this window through the static helpers.
 */
using System.Collections.Generic;
using UnityEngine;
using operate_active;
using common;

public class ServenTargetActivity : MonoBehaviour
{
    /// <summary>
    /// Set in Start, so the static helpers do nothing, or for ChangeButtonState fail, until the
    /// window has started once.
    /// </summary>
    static ServenTargetActivity current;
    private GameObject mActivityWindow;
    private GameObject mActivityList;
    private GameObject mActivityPage;
    private GameObject mActivityClose;
    private GameObject mActivityBG;
    private GameObject mActivityListPanel;
    private GameObject mAllAwardButton;
    private GameObject mAllAwardButtonPoint;
    private TweenScale mOpenTweenScale;
    private TweenScale mCloseTweenScale;
    private TweenAlpha mCloseTweenAlp;
    private GameObject mServerTargetPage;
    private GameObject mTargetPanel;
    private GameObject mTargetSubPanel;
    private GameObject mTargetContent;
    private GameObject mTargerPackage;
    private GameObject mGoodsPanel;
    private GameObject mGoodsName;
    private GameObject mGoodsIntroduction;
    private GameObject mAllAwardUI;
    private GameObject mQuestLog;
    private GameObject mSubPanel;
    private GameObject Packages;
    private GameObject AwardButton;
    private GameObject RuleDesc;
    private GameObject ColseButton;
    private UILabel mCurrentProgress;
    private UILabel mCurrentReceive;
    private UILabel mNextReceive;
    private UILabel mSurplusTime;
    private UILabel mRuleContent;
    private UILabel mLeftTitleLable;
    /// <summary>
    /// Filled from the last 1442 response and passed to the reward popup by GetRewardUI.
    /// </summary>
    List<GoodsItem> goodsItems = new List<GoodsItem>();
    List<AttriTypeValueItem> attriItems = new List<AttriTypeValueItem>();

    void Awake()
    {
        // Caches every child the window uses; each path must exist in the prefab, or the
        // .gameObject access throws here.
        mActivityBG = transform.FindChild("Bg").gameObject;
        mActivityWindow = transform.FindChild("ActivityWindow").gameObject;
        mActivityList = mActivityWindow.transform.FindChild("ActivityList").gameObject;
        mActivityPage = mActivityWindow.transform.FindChild("ActivityPage").gameObject;
        mActivityClose = mActivityWindow.transform.FindChild("CloseActivity").gameObject;
        mActivityListPanel = mActivityList.transform.FindChild("Panel").gameObject;
        mAllAwardButton = mActivityListPanel.transform.FindChild("AllAward").gameObject;
        mAllAwardButtonPoint = mAllAwardButton.transform.FindChild("RedPoint").gameObject;
        mServerTargetPage = mActivityPage.transform.FindChild("UI_ActiveTargetPage").gameObject;
        mGoodsPanel = mActivityWindow.transform.FindChild("GoodsPanel").gameObject;
        mGoodsName = mGoodsPanel.transform.FindChild("GoodsName").gameObject;
        mGoodsIntroduction = mGoodsPanel.transform.FindChild("GoodsIntroduction").gameObject;
        mLeftTitleLable = mActivityWindow.transform.FindChild("LeftTitleBg/LeftTitleLabel").GetComponent<UILabel>();
        mAllAwardUI = mActivityWindow.transform.FindChild("AllAwardUI").gameObject;
        mQuestLog = mAllAwardUI.transform.FindChild("QuestLog").gameObject;
        mSubPanel = mQuestLog.transform.FindChild("SubPanel").gameObject;
        Packages = mSubPanel.transform.FindChild("Packages").gameObject;
        AwardButton = mSubPanel.transform.FindChild("AffirmButton").gameObject;
        RuleDesc = mSubPanel.transform.FindChild("RuleDescription").gameObject;
        ColseButton = mAllAwardUI.transform.FindChild("ColseButton").gameObject;

        mCurrentProgress = mSubPanel.transform.FindChild("CurrentProgress").GetComponent<UILabel>();
        mCurrentReceive = mSubPanel.transform.FindChild("CurrentReceive").GetComponent<UILabel>();
        mNextReceive = mSubPanel.transform.FindChild("NextReceive").GetComponent<UILabel>();
        mSurplusTime = mSubPanel.transform.FindChild("SurplusTime").GetComponent<UILabel>();
        mRuleContent = RuleDesc.transform.FindChild("RuleContent").GetComponent<UILabel>();


        // The close button's handler is assigned with '=' and replaces any earlier one, while the
        // other three listeners are added with '+='.
        UIEventListener mCloseListener = UIEventListener.Get(mActivityClose);
        mCloseListener.onClick = new UIEventListener.VoidDelegate(OnClickClose);

        UIEventListener.Get(AwardButton).onClick += OnClickAwardButton;
        UIEventListener.Get(ColseButton).onClick += OnClickCloseButton;
        UIEventListener.Get(mAllAwardButton).onClick += OnClickListAwardButton;


    }

    /// <summary>
    /// Unity runs OnEnable before Start on the first activation, so the first OnClickOpenActivity
    /// call sees null tweens and only repositions the background.
    /// </summary>
    void Start()
    {
        Init();
        current = this;
    }

    void Init()
    {
        InitActivityUIPanel();
        InitBG();
    }

    /// <summary>
    /// The first TweenScale component on this object is taken as the open animation and the second
    /// as the close animation, which starts disabled.
    /// </summary>
    void InitActivityUIPanel()
    {
        TweenScale[] tweenScale = this.gameObject.GetComponents<TweenScale>();
        if (tweenScale != null && tweenScale.Length > 0)
        {
            mOpenTweenScale = tweenScale[0];
            if (tweenScale.Length > 1)
            {
                mCloseTweenScale = tweenScale[1];
                mCloseTweenScale.enabled = false;
            }
        }
        mCloseTweenAlp = this.gameObject.GetComponent<TweenAlpha>();
        // When the close fade finishes, CloseActivityUI runs, so the window is closed only after
        // its close animation.
        mCloseTweenAlp.AddOnFinished(new EventDelegate.Callback(CloseActivityUI));
        mCloseTweenAlp.enabled = false;
    }
    void InitBG()
    {
        mActivityBG.SetActive(false);
        mActivityBG.transform.parent = this.transform.parent;
        mActivityBG.transform.parent = this.transform;
        mActivityBG.SetActive(true);
    }

    /// <summary>
    /// Each time the window is shown it replays the open animation and marks the target panel as
    /// displayed on the data manager.
    /// </summary>
    void OnEnable()
    {
        MainUIData.Instance().SetFlag(64, 0);
        MainUIData.Instance().ClearFlag(32, 1);
        MainUIData.Instance().SetFlag(16, 1);
        MainUIData.Instance().SetFlag(2, 0);
        TouchManager.sTouchManager.HiddenBuildingFunction();
        OnClickOpenActivity();
        ServerTargetDatasManager.Instance().CurrentDisplayServerTarget = true;
    }

    /// <summary>
    /// Returns the shared data manager and main UI to their closed state and drops the 1442
    /// handler, so a later open starts with the all-award panel hidden and no countdown running.
    /// </summary>
    void OnDisable()
    {
        MainUIData.Instance().SetFlag(int.MinValue, 0);
        MainUIData.Instance().SetFlag(32, 0);
        MainUIData.Instance().ClearFlag(32, 1);
        MainUIData.Instance().SetFlag(32, 1);
        MainUIData.Instance().SetFlag(1, 0);
        TouchManager.sTouchManager.ShowBuildingFunction();
        MessageHandle.instance().UnRegisterMessage(1328, ServerTargetDatasManager.Instance().OnMessage1328);
        ServerTargetDatasManager.Instance().CurrentDisplayServerTarget = false;
        MessageHandle.instance().UnRegisterMessage(1442, OnMessage1442);
        mAllAwardUI.SetActive(false);
        ServerTargetDatasManager.Instance().IsReceivedAllAward = false;
        ServerTargetDatasManager.Instance().IsReceiveTargetID = true;
    }

    void Update()
    {

        // IsReveiveInfo works as a one-shot signal: it is consumed and cleared here, so the list
        // and page refresh once per raise, not every frame.
        if (ServerTargetDatasManager.Instance().IsReveiveInfo)
        {
            // The list manager is refreshed before the page, and the left title comes from the
            // manager's TextDatas.
            ListItemManagerAddCompanent();
            ItemAddCompanent();
            mLeftTitleLable.text = ServerTargetDatasManager.Instance().TextDatas.title;
            ServerTargetDatasManager.Instance().IsReveiveInfo = false;

            // A DoneAwardStatus of 1 lights the red dot and makes the claim button clickable and
            // yellow; any other value greys it and turns off its collider.
            if (ServerTargetDatasManager.Instance().DoneAwardStatus == 1)
            {
                mAllAwardButtonPoint.SetActive(true);
                AwardButton.GetComponent<BoxCollider2D>().enabled = true;
                ChangeButtonState(AwardButton, "buttonYellow");
            }
            else
            {
                mAllAwardButtonPoint.SetActive(false);
                AwardButton.GetComponent<BoxCollider2D>().enabled = false;
                ChangeButtonState(AwardButton, "button_hui");
            }
        }

        // While the all-award panel is open, the countdown label is rebuilt every frame from
        // AllAwardSurplusTime.
        if (ServerTargetDatasManager.Instance().IsReceivedAllAward)
        {
            mSurplusTime.text = ServerTargetDatasManager.Instance().AllAwardTimeCountdown(ServerTargetDatasManager.Instance().AllAwardSurplusTime);
        }

        if (ServerTargetDatasManager.Instance().SurplusTimeDone)
        {
            mSurplusTime.gameObject.SetActive(false);
        }
        else
        {
            mSurplusTime.gameObject.SetActive(true);
        }
    }

    /// <summary>
    /// Puts the background back under this window before closing, so it is removed together with
    /// the window.
    /// </summary>
    void CloseActivityUI()
    {
        mActivityBG.transform.parent = this.transform;
        UIManager.Instance().CloseUI(GAMEUI.UI_SERVENTARGET,true,false);
    }

    void OnClickOpenActivity()
    {
        if (mCloseTweenAlp != null)
        {
            mCloseTweenAlp.ResetToBeginning();
            mCloseTweenAlp.enabled = false;
            mCloseTweenScale.ResetToBeginning();
            mCloseTweenScale.enabled = false;
        }
        if (mOpenTweenScale != null)
        {
            mOpenTweenScale.enabled = true;
            mOpenTweenScale.ResetToBeginning();
        }
        // Moves the background up to this window's parent, at zero offset and unit scale, so the
        // window's scale tween does not scale it.
        mActivityBG.transform.parent = this.transform.parent;
        mActivityBG.transform.localPosition = Vector3.zero;
        mActivityBG.transform.localScale = Vector3.one;
    }

    /// <summary>
    /// If there is a fade tween, closing waits for it and for the callback set in
    /// InitActivityUIPanel; without one, the window closes at once.
    /// </summary>
    void OnClickClose(GameObject _obj)
    {
        AudioManager.Instance().PlayUIAudio("ButtonOK");
        if (mCloseTweenAlp != null)
        {
            mCloseTweenAlp.enabled = true;
            mCloseTweenAlp.ResetToBeginning();
            mCloseTweenScale.enabled = true;
            mCloseTweenScale.ResetToBeginning();
        }
        else
        {
            mActivityBG.transform.localPosition = Vector3.zero;
            CloseActivityUI();
        }
    }

    /// <summary>
    /// Static entry point used while an item is pressed; it is ignored if no window has started
    /// yet.
    /// </summary>
    public static void SetPanelState(bool _isPressed, string _name, string _desc, GameObject _obj)
    {
        if (current != null)
            current.SetGoodsPanelState(_isPressed, _name, _desc, _obj);
    }
    void SetGoodsPanelState(bool _isPressed, string _name, string _desc, GameObject _obj)
    {
        if (_isPressed)
        {
            mGoodsPanel.SetActive(true);
            // The tooltip is first placed at the pressed item's world position and then lifted 120
            // local units, so an item at local y 40 gets the panel at y 160.
            mGoodsPanel.transform.position = _obj.transform.position;
            mGoodsPanel.transform.localPosition = new Vector3(mGoodsPanel.transform.localPosition.x, mGoodsPanel.transform.localPosition.y + 120, mGoodsPanel.transform.localPosition.z);
            mGoodsName.GetComponent<UILabel>().text = _name;
            mGoodsIntroduction.GetComponent<UILabel>().text = _desc;
        }
        else
        {
            mGoodsPanel.SetActive(false);
        }
    }

    public static void ChangeButtonState(GameObject _button, string _SpriteName)
    {
        current.SetButtonState(_button, _SpriteName);
    }

    void SetButtonState(GameObject _button, string _SpriteName)
    {
        _button.GetComponent<UISprite>().spriteName = _SpriteName;
    }

    /// <summary>
    /// If the page script is not there yet, AddComponent creates it, which runs its Awake and
    /// OnEnable. Otherwise, turning it off and on again runs OnDisable and OnEnable, so the page
    /// rebuilds from the current data.
    /// </summary>
    void ItemAddCompanent()
    {
        mServerTargetPage.SetActive(true);
        ServenTargetPageActivity _script = mServerTargetPage.GetComponent<ServenTargetPageActivity>();
        if (_script == null)
        {
            _script = mServerTargetPage.AddComponent<ServenTargetPageActivity>();
        }
        else
        {
            _script.enabled = false;
            _script.enabled = true;
        }
    }

    /// <summary>
    /// Uses the same add-or-toggle pattern as ItemAddCompanent, for the list manager on the list
    /// panel.
    /// </summary>
    void ListItemManagerAddCompanent()
    {
        mActivityListPanel.SetActive(true);
        ServenTargetListItemManager _script = mActivityListPanel.GetComponent<ServenTargetListItemManager>();
        if (_script == null)
        {
            _script = mActivityListPanel.AddComponent<ServenTargetListItemManager>();
        }
        else
        {
            _script.enabled = false;
            _script.enabled = true;
        }
    }

    void OnClickAwardButton(GameObject button)
    {
        MessageSendManager.Instance().SendProto1443(ServerTargetDatasManager.Instance().CurrentActiveID);
    }

    void OnClickCloseButton(GameObject button)
    {
        MessageHandle.instance().UnRegisterMessage(1442, OnMessage1442);
        mAllAwardUI.SetActive(false);
        ServerTargetDatasManager.Instance().IsReceivedAllAward = false;
    }

    /// <summary>
    /// The 1442 handler is registered just before the request is sent, so the response reaches
    /// OnMessage1442. The close button and OnDisable unregister it.
    /// </summary>
    void OnClickListAwardButton(GameObject button)
    {
        MessageHandle.instance().RegisterMessage(1442, OnMessage1442);
        MessageSendManager.Instance().SendProto1442(ServerTargetDatasManager.Instance().CurrentActiveID);
    }

    /// <summary>
    /// Builds the all-award panel from a 1442 response. The previous goods, attribute and package
    /// data are cleared first, so nothing from an earlier response remains.
    /// </summary>
    public void OnMessage1442(MessageObject Obj)
    {
        // Records the response time; the data manager uses this together with AllAwardSurplusTime
        // for the countdown.
        ServerTargetDatasManager.Instance().saveTime = Time.realtimeSinceStartup;
        mAllAwardUI.SetActive(true);
        goodsItems.Clear();
        attriItems.Clear();
        ActivityPackageManager.Instance.DList.Clear();

        C1442_TargetDoneNumPanelRespMessage _msg = (C1442_TargetDoneNumPanelRespMessage)Obj.Obj;
        ServerTargetDatasManager.Instance().GoodsId = _msg.goodsId;
        goods_base goods = DataManager.Instance().GetGoodsFromID(_msg.goodsId);

        // If the goods id is not in the data tables, no item is added and the progress labels keep
        // their previous text, but the package grid and the rule text are still refreshed.
        if (goods != null)
        {
            GoodsItem goodsItem = new GoodsItem();
            goodsItem.goodsId = _msg.goodsId;
            goodsItem.num = _msg.meetTargetNum;
            goodsItems.Add(goodsItem);

            ActivityPackageManager.Instance.GetData(goods.imageId.ToString(), _msg.meetTargetNum, goods.name, goods.desc, UtilTools.GetItemBGByQulity(goods.qualityType, goods.goodsType), goods.qualityType, (int)goods.goodsType, 0);

            // The [rrggbb]...[-] tags color parts of the label. With curDoneNum 3 and targetTotal
            // 7, the value shows as 3 in white and "/7" in gold.
            mCurrentProgress.text = "[eaa217]" + TextIndex.SERVERTARGETTIME_310_0 + ":[-][ffffff]" + _msg.curDoneNum.ToString() + "[-][eaa217]/" + _msg.targetTotal.ToString() + "[-]";
            mCurrentReceive.text = "[949494]" + TextIndex.SERVERTARGETTIME_311_0 + ":[-][ffffff]" + _msg.meetTargetNum + "*[-][949494]" + goods.name + "[-]";
            mNextReceive.text = "[949494]" + TextIndex.SERVERTARGETTIME_312_0 + ":[-][00dc2f]" + _msg.nextTargetNum + "*[-][949494]" + goods.name + "[-]";
            // A nextTargetNum of 0 hides the next-reward line.
            if (_msg.nextTargetNum == 0)
            {
                mNextReceive.gameObject.SetActive(false);
            }
            else
            {
                mNextReceive.gameObject.SetActive(true);
            }
        }
        PackageManager.Instance.InitPackageDatas(Packages);

        mRuleContent.text = _msg.desc;

        ServerTargetDatasManager.Instance().AllAwardSurplusTime = _msg.timeToAward;

        ServerTargetDatasManager.Instance().DoneNumAwarded = _msg.doneNumAwarded;
        // Setting this flag makes Update start refreshing the countdown label each frame.
        ServerTargetDatasManager.Instance().IsReceivedAllAward = true;

        if (_msg.doneAwardStatus == 1)
        {
            AwardButton.GetComponent<BoxCollider2D>().enabled = true;
            ChangeButtonState(AwardButton, "buttonYellow");
        }
        else
        {
            AwardButton.GetComponent<BoxCollider2D>().enabled = false;
            ChangeButtonState(AwardButton, "button_hui");
        }
    }

    public static void OpenRewardUI()
    {
        if (current != null)
            current.GetRewardUI();
    }

    /// <summary>
    /// Shows the reward popup with the goods from the last 1442 response.
    /// </summary>
    void GetRewardUI()
    {
        GainRewardsUI.sConfirmationUI.RefreshGoodsRewards(goodsItems, attriItems, null, true);
    }
}
