/*
 * Runs the activity window: a list of activities and a page area that shows one activity page at a
 * time. A page is selected either from a list row or from the initial ID after the list message.
 * AddComponentData then picks the page by activity type, sends the request for its data, and
 * creates the page on first use or shows it again. Update polls flags on ActivityManageData to
 * rebuild the list, open the initial page, and show or hide parts of the window. Opening plays the
 * open tween, and closing asks UIManager to close the window when the fade ends.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class ActivityManageUI : MonoBehaviour
{
    /// <summary>
    /// Assigned in Start, so the static helpers do nothing if they are called before this window's
    /// first Start.
    /// </summary>
    private static ActivityManageUI current;

    /// <summary>
    /// Filled only by InitObjToDic.
    /// </summary>
    public Dictionary<int, GameObject> objDic = new Dictionary<int, GameObject>();

    private GameObject mActivityWindow;

    private GameObject mActivityList;

    private GameObject mActivityPage;

    private GameObject mActivityClose;

    private GameObject mActivityBG;

    private GameObject mPanel;

    private GameObject mSlotMachineBg;

    private GameObject mActivityListPanel;
    private GameObject mActivityListSubPanel;
    private GameObject mActivityListParent;
    /// <summary>
    /// Each page field stays null until InstancePage creates that page, then holds it for reuse.
    /// </summary>
    private GameObject mDailySignPage;

    private GameObject mFirstRechargePage;

    private GameObject mTimeLimitPage;

    private GameObject mVIPPrivilegePage;

    private GameObject mVIPPreferentialPage;

    private GameObject mGrowthFundPage;

    private GameObject mLevelingPage;

    private GameObject mAttackPowerPage;

    private GameObject mTotalSignPage;

    private GameObject mSlotMachingPage;

    private GameObject mTotalAwardPage;

    private GameObject mTotalBuyPage;

    private GameObject mGoodsExchangerPage;

    private GameObject mCollectPropPage;

    private GameObject mWorldFallPage;

    private GameObject mLimitTimePromotionPage;

    private GameObject mDiscountPage;

    private GameObject mTargetRewardPage;

    private GameObject mPayBackPage;

    private GameObject mReceiveAward;

    private GameObject mGoodsPanel;

    private GameObject mGoodsName;

    private GameObject mGoodsIntroduction;

    /// <summary>
    /// Every page created so far, in creation order; SetPageState walks it to show one page and
    /// hide the rest.
    /// </summary>
    private List<GameObject> mObjPageList = new List<GameObject>();

    private GameObject mPageObj;

    /// <summary>
    /// The first TweenScale on this object plays on open; the second, if present, plays on close.
    /// </summary>
    private TweenScale mOpenTweenScale;

    private TweenScale mCloseTweenScale;

    private TweenAlpha mCloseTweenAlp;

    private void Awake()
    {
        this.mActivityBG = base.transform.FindChild("Bg").gameObject;
        this.mActivityWindow = base.transform.FindChild("ActivityWindow").gameObject;
        this.mActivityList = this.mActivityWindow.transform.FindChild("ActivityList").gameObject;
        this.mActivityPage = this.mActivityWindow.transform.FindChild("ActivityPage").gameObject;
        this.mActivityClose = this.mActivityWindow.transform.FindChild("CloseActivity").gameObject;
        this.mReceiveAward = this.mActivityWindow.transform.FindChild("ReceiveAward").gameObject;
        // ReceiveAward is added here, and AddComponentData adds it again if it is missing.
        this.mReceiveAward.AddComponent<ReceiveAward>();
        this.mActivityListPanel = this.mActivityList.transform.FindChild("Panel").gameObject;
        this.mGoodsPanel = this.mActivityWindow.transform.FindChild("GoodsPanel").gameObject;
        this.mGoodsName = this.mGoodsPanel.transform.FindChild("GoodsName").gameObject;
        this.mGoodsIntroduction = this.mGoodsPanel.transform.FindChild("GoodsIntroduction").gameObject;
        this.mPanel = this.mActivityWindow.transform.FindChild("Panel").gameObject;
        this.mSlotMachineBg = this.mPanel.transform.FindChild("SlotMachineBG").gameObject;
        UIEventListener closeListener = UIEventListener.Get(this.mActivityClose);
        closeListener.onClick = new UIEventListener.VoidDelegate(this.OnClickClose);
        UIEventListener slotBgListener = UIEventListener.Get(this.mSlotMachineBg);
        slotBgListener.onClick = new UIEventListener.VoidDelegate(this.OnClickSlotBG);
    }

    private void Start()
    {
        this.Init();
        // Set only after Init, so calls through ComponentData and the other static helpers find
        // the tweens already prepared.
        ActivityManageUI.current = this;
    }

    private void Init()
    {
        this.InitActivityUIPanel();
        this.InitBG();
    }

    public static void ComponentData(int _id, int _activeType)
    {
        if (ActivityManageUI.current != null)
        {
            ActivityManageUI.current.AddComponentData(_id, _activeType);
        }
    }

    private void AddComponentData(int _id, int _activeType)
    {
        // Each type sets its data manager's current ID where it has one, requests data, then shows
        // its page. Type 10 uses Send120Proto instead of SendProto1301, type 11 sends only while
        // IsSended is false, and types 18 and 22 share one page. Other types only reach the
        // ReceiveAward check.
        if (_activeType == 10)
        {
            SignUIData.Instance().CurrentActiveID = _id;
            MessageSendManager.Instance().Send120Proto();
            this.InstancePage<SignUI>("UI_ActiveSignUI", ref this.mDailySignPage);
        }
        else if (_activeType == 2)
        {
            MessageSendManager.Instance().SendProto1301(_id);
            this.InstancePage<TimeLimitActivity>("UI_ActiveTimeLimitReward", ref this.mTimeLimitPage);
        }
        else if (_activeType == 3)
        {
            TargetRewardDatas.Instance().CurrentActiveID = _id;
            MessageSendManager.Instance().SendProto1301(_id);
            this.InstancePage<TargetRewardActivity>("UI_ActiveTargetReward", ref this.mTargetRewardPage);
        }
        else if (_activeType == 6)
        {
            GrowFundDatas.Instance().CurrentActiveID = _id;
            MessageSendManager.Instance().SendProto1301(_id);
            this.InstancePage<GrowthFundActivity>("UI_ActiveGrowFund", ref this.mGrowthFundPage);
        }
        else if (_activeType == 11)
        {
            SlotMachingDatasManager.Instance().CurrentActiveID = _id;
            if (!SlotMachingDatasManager.Instance().IsSended)
            {
                MessageSendManager.Instance().SendProto1301(_id);
                SlotMachingDatasManager.Instance().IsSended = true;
            }
            this.InstancePage<SlotMachingActivity>("UI_ActiveSlotMachine", ref this.mSlotMachingPage);
        }
        else if (_activeType == 16)
        {
            LimitPromotionDatasManager.Instance().CurrentActiveID = _id;
            MessageSendManager.Instance().SendProto1301(_id);
            this.InstancePage<LimitPromotionActivity>("UI_ActiveLimitTimePromotion", ref this.mLimitTimePromotionPage);
        }
        else if (_activeType == 17)
        {
            PropExchangeDatasManager.Instance().CurrentActiveID = _id;
            MessageSendManager.Instance().SendProto1301(_id);
            this.InstancePage<PropExchangeActivity>("UI_ActiveCollectPropExchange", ref this.mCollectPropPage);
        }
        else if (_activeType == 18)
        {
            MessageSendManager.Instance().SendProto1301(_id);
            this.InstancePage<WorldFallActivity>("UI_ActiveWorldFall", ref this.mWorldFallPage);
        }
        else if (_activeType == 19)
        {
            DiscountDatasManager.Instance().CurrentActiveID = _id;
            MessageSendManager.Instance().SendProto1301(_id);
            this.InstancePage<DiscountActivity>("UI_ActiveDiscount", ref this.mDiscountPage);
        }
        else if (_activeType == 22)
        {
            MessageSendManager.Instance().SendProto1301(_id);
            this.InstancePage<WorldFallActivity>("UI_ActiveWorldFall", ref this.mWorldFallPage);
        }
        else if (_activeType == 25)
        {
            MessageSendManager.Instance().SendProto1301(_id);
            this.InstancePage<AcitivityPayBack>("UI_ActivePayBack", ref this.mPayBackPage);
        }
        ReceiveAward component2 = this.mReceiveAward.GetComponent<ReceiveAward>();
        if (component2 == null)
        {
            this.mReceiveAward.AddComponent<ReceiveAward>();
        }
    }

    private void InitBG()
    {
        this.mActivityBG.SetActive(false);
        // Ends with the background as an active child of this window at scale one;
        // OnClickOpenActivity later moves it to the parent.
        this.mActivityBG.transform.parent = base.transform.parent;
        this.mActivityBG.transform.parent = base.transform;
        this.mActivityBG.SetActive(true);
        this.mActivityBG.transform.localScale = Vector3.one;
    }

    private void InitActivityUIPanel()
    {
        TweenScale[] components = base.gameObject.GetComponents<TweenScale>();
        // Relies on component order: index 0 is the open tween and index 1 the close tween.
        if (components != null && components.Length > 0)
        {
            this.mOpenTweenScale = components[0];
            if (components.Length > 1)
            {
                this.mCloseTweenScale = components[1];
                this.mCloseTweenScale.enabled = false;
            }
        }
        this.mCloseTweenAlp = base.gameObject.GetComponent<TweenAlpha>();
        // The window closes only when the fade finishes. This object must carry a TweenAlpha,
        // because it is used directly here.
        this.mCloseTweenAlp.AddOnFinished(new EventDelegate.Callback(this.CloseActivityUI));
        this.mCloseTweenAlp.enabled = false;
    }

    /// <summary>
    /// Pairs each page ID with the page at the same index in mObjPageList, so both lists must be in
    /// the same order. Dictionary.Add throws if an ID is already a key.
    /// </summary>
    private void InitObjToDic()
    {
        for (int i = 0; i < ActivityManageData.Instance().activePageIDList.Count; i++)
        {
            this.objDic.Add(ActivityManageData.Instance().activePageIDList[i], this.mObjPageList[i]);
        }
    }

    private void OnEnable()
    {
        // Each enable replays the open tween and moves the background out to the parent.
        this.OnClickOpenActivity();
        ActivityManageData.Instance().IsUpdateListItem = true;
        ActivityManageData.Instance().IsInActivity = true;
        ActivityManageData.Instance().IsOpenActiviteUI = false;
        // Rebuilds the list from the data already stored; a fresh list arrives later through
        // IsReceiveData in Update.
        ActivityListItemManager.DataDeal();
        ActivityManageData.Instance().CurrentDisplayActive = true;
    }

    private void OnDisable()
    {
        // Stops handling the list message and resets what the next opening expects: no current
        // activity, the initial highlight re-armed, and no forced activity.
        MessageHandle.instance().UnRegisterMessage(1300, new MessageHandle.DelMessage(ActivityManageData.Instance().OnMessage1300));
        ActivityManageData.Instance().CurrentActivity = 0;
        ActivityManageData.Instance().IsInActivity = false;
        ActivityManageData.Instance().IsOpenActiviteUI = true;
        ActivityManageData.Instance().IsInitActivityItemState = true;
        ActivityManageData.Instance().CurrentDisplayActive = false;
        ActivityManageData.Instance().ForceGoToActivity = 0;
    }

    private void DataDeal()
    {
        // If InitActivityID is 0 and the list is non-empty, the first entry opens. Otherwise every
        // entry with that ID opens, and if none matches, no page opens.
        if (ActivityManageData.Instance().InitActivityID == 0 && ActivityManageData.Instance().OperateActiveNList.size > 0)
        {
            this.AddComponentData(ActivityManageData.Instance().OperateActiveNList[0].activeId, ActivityManageData.Instance().OperateActiveNList[0].activeType);
        }
        else
        {
            for (int i = 0; i < ActivityManageData.Instance().OperateActiveNList.size; i++)
            {
                if (ActivityManageData.Instance().InitActivityID == ActivityManageData.Instance().OperateActiveNList[i].activeId)
                {
                    this.AddComponentData(ActivityManageData.Instance().OperateActiveNList[i].activeId, ActivityManageData.Instance().OperateActiveNList[i].activeType);
                }
            }
        }
    }

    private void Update()
    {
        // Each flag is handled once and cleared in the same frame.
        if (ActivityManageData.Instance().IsActiveDataDeal)
        {
            this.DataDeal();
            ActivityManageData.Instance().IsActiveDataDeal = false;
        }
        // Flag 1 shows the receive award object, flag 4 hides the background and window, and flag
        // 8 shows them again. If 4 and 8 are both set, 8 is applied last and the window stays
        // visible.
        if (ActivityManageData.Instance().CheckFlag(1, 0))
        {
            this.mReceiveAward.SetActive(true);
            ActivityManageData.Instance().ClearFlag(1, 0);
        }
        if (ActivityManageData.Instance().CheckFlag(4, 0))
        {
            this.mActivityBG.gameObject.SetActive(false);
            this.mActivityWindow.gameObject.SetActive(false);
            ActivityManageData.Instance().ClearFlag(4, 0);
        }
        if (ActivityManageData.Instance().CheckFlag(8, 0))
        {
            this.mActivityBG.gameObject.SetActive(true);
            this.mActivityWindow.gameObject.SetActive(true);
            ActivityManageData.Instance().ClearFlag(8, 0);
        }
        // Checked every frame: clicks on the slot background are blocked while IsClick is true and
        // allowed otherwise.
        if (SlotMachingDatasManager.Instance().IsClick)
        {
            this.mSlotMachineBg.GetComponent<BoxCollider2D>().enabled = false;
        }
        else
        {
            this.mSlotMachineBg.GetComponent<BoxCollider2D>().enabled = true;
        }
        // After a list message, the list manager is added to the list panel if missing, then the
        // list is rebuilt. AddComponent on an active object runs Awake at once, so DataDeal finds
        // the new instance.
        if (ActivityManageData.Instance().IsReceiveData)
        {
            ActivityListItemManager component = this.mActivityListPanel.GetComponent<ActivityListItemManager>();
            if (component == null)
            {
                component = this.mActivityListPanel.AddComponent<ActivityListItemManager>();
            }
            ActivityListItemManager.DataDeal();
            ActivityManageData.Instance().UpdateRedPoint = true;
            ActivityManageData.Instance().IsReceiveData = false;
        }
    }

    public static void SetPanelState(bool _isPressed, string _name, string _desc, GameObject _obj)
    {
        if (ActivityManageUI.current != null)
        {
            ActivityManageUI.current.SetGoodsPanelState(_isPressed, _name, _desc, _obj);
        }
    }

    private void SetGoodsPanelState(bool _isPressed, string _name, string _desc, GameObject _obj)
    {
        if (_isPressed)
        {
            this.mGoodsPanel.SetActive(true);
            // The panel is placed at the pressed object's world position, then raised 120 local
            // units above it.
            this.mGoodsPanel.transform.position = _obj.transform.position;
            this.mGoodsPanel.transform.localPosition = new Vector3(this.mGoodsPanel.transform.localPosition.x, this.mGoodsPanel.transform.localPosition.y + 120f, this.mGoodsPanel.transform.localPosition.z);
            this.mGoodsName.GetComponent<UILabel>().text = _name;
            this.mGoodsIntroduction.GetComponent<UILabel>().text = _desc;
        }
        else
        {
            this.mGoodsPanel.SetActive(false);
        }
    }

    private void OnClickOpenActivity()
    {
        // Close tweens are rewound and stopped so the window does not fade out again;
        // mCloseTweenScale must exist whenever mCloseTweenAlp does.
        if (this.mCloseTweenAlp != null)
        {
            this.mCloseTweenAlp.ResetToBeginning();
            this.mCloseTweenAlp.enabled = false;
            this.mCloseTweenScale.ResetToBeginning();
            this.mCloseTweenScale.enabled = false;
        }
        if (this.mOpenTweenScale != null)
        {
            this.mOpenTweenScale.enabled = true;
            this.mOpenTweenScale.ResetToBeginning();
        }
        // While open, the background sits under the parent, so the scale tweens on this object do
        // not resize it.
        this.mActivityBG.transform.parent = base.transform.parent;
        this.mActivityBG.transform.localPosition = Vector3.zero;
        this.mActivityBG.transform.localScale = Vector3.one;
    }

    private void OnClickClose(GameObject _obj)
    {
        AudioManager.Instance().PlayUIAudio("ButtonOK");
        // With an alpha tween, closing completes in its finish callback; without one, the window
        // closes immediately.
        if (this.mCloseTweenAlp != null)
        {
            this.mCloseTweenAlp.enabled = true;
            this.mCloseTweenAlp.ResetToBeginning();
            this.mCloseTweenScale.enabled = true;
            this.mCloseTweenScale.ResetToBeginning();
        }
        else
        {
            this.mActivityBG.transform.localPosition = Vector3.zero;
            this.CloseActivityUI();
        }
    }

    private void CloseActivityUI()
    {
        // The background goes back under this window first, so it leaves together with the window
        // when UIManager closes it.
        this.mActivityBG.transform.parent = base.transform;
        UIManager.Instance().CloseUI(GAMEUI.UI_ACTIVITY, true, false);
    }

    private GameObject InstancePage<T>(string ResourcesData, ref GameObject obj) where T : Component
    {
        // A page is created only on its first request: the prefab is loaded by name, parented
        // under the page area, given component T if missing, and made the only visible page. Later
        // calls just show the existing page.
        if (obj == null)
        {
            this.mPageObj = (ResManager.Instance().LoadUIDataAssetBundleImmediately(TextManager.GetUIDataPath("UI/UIData/" + ResourcesData)) as GameObject);
            obj = (UnityEngine.Object.Instantiate(this.mPageObj) as GameObject);
            obj.transform.parent = this.mActivityPage.transform;
            obj.name = ResourcesData;
            obj.transform.localPosition = Vector3.zero;
            obj.transform.localScale = Vector3.one;
            T t = obj.gameObject.GetComponent<T>();
            if (t == null)
            {
                t = obj.gameObject.AddComponent<T>();
            }
            if (!this.mObjPageList.Contains(obj))
            {
                this.mObjPageList.Add(obj);
                this.SetPageState(obj);
            }
        }
        else
        {
            this.SetPageState(obj);
        }
        return obj;
    }

    private void SetPageState(GameObject obj)
    {
        for (int i = 0; i < this.mObjPageList.Count; i++)
        {
            // Pages are matched by name, which InstancePage sets to the resource name.
            if (this.mObjPageList[i].name == obj.name)
            {
                this.mObjPageList[i].SetActive(true);
            }
            else
            {
                this.mObjPageList[i].SetActive(false);
            }
        }
    }

    public static void ChangeButtonState(GameObject _button, string _SpriteName)
    {
        if (ActivityManageUI.current != null)
        {
            ActivityManageUI.current.SetButtonState(_button, _SpriteName);
        }
    }

    private void SetButtonState(GameObject _button, string _SpriteName)
    {
        // _button must carry a UISprite.
        _button.GetComponent<UISprite>().spriteName = _SpriteName;
    }

    private void OnClickSlotBG(GameObject obj)
    {
        // Clicking the slot background only shows a popup message.
        PopMsgData.Instance().ShowPopMsg(TextIndex.ACTIVITYCLICK_297_0, null, 1f);
    }
}
