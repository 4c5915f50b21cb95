/*
 * Runs the growth-fund activity panel, which has two tabs (the fund list and the welfare list)
 * chosen by the shared GrowFundDatas.IsSwitchState flag. OnEnable resets the panel to the fund tab
 * and subscribes to server message 1312. Each 1312 response is copied into the GrowFundDatas
 * singleton, which then drives the rest of the panel: the current tab's item manager, the title
 * and description texts, the buy button look, the scroll position and the red dots. Switching tabs
 * reuses the stored data and sends no request. The investment button checks VIP level and buy
 * state before sending request 1316.
 */
using UnityEngine;

public class GrowthFundActivity : MonoBehaviour {

    private GrowthFundActivity current;

    private GameObject mPanelPage;
    private GameObject mSubPanelPage;

    private GameObject mActivityContent;
    private UILabel mContentDesc;

    private GameObject mFundPackage;
    private GameObject mWelfatePackage;

    private GameObject mTitleText;

    private GameObject mSwitchButton;
    private UISprite mButtonLeft;
    private UISprite mButtonRight;

    private UILabel mLeftLable;
    private UILabel mRightLable;

    private GameObject mInvestmentButton;
    private UIPanel mInvestmentButtonPanel;

    private GameObject mMyBuyButton;
    private UIPanel mMyBuyButtonPanel;
    private UISprite mMyBuyButtonSprite;

    private UILabel mBuyPeopleNum;//购买人数

    /// <summary>
    /// Baseline y position and clip offset of the scrolling sub panel, captured once in Awake;
    /// ResetPosition restores them before applying a new scroll.
    /// </summary>
    float PanelY;
    float PanelOffsetY;

    bool isUpdateOnMessage = true;

    public static bool IsInitData;

    //  红点标记
    bool hasQuanminRed;
    /// <summary>
    /// Set in OnMessage1312. hasQuanminRed is true when some welfare award has rewardStatus 1
    /// (claimable), and hasChengZhangRed is true when some fund award does; RefreshRed turns these
    /// into the button dots.
    /// </summary>
    bool hasChengZhangRed;

    void Awake()
    {
        // Children are found by fixed hierarchy names; if a child is renamed, FindChild returns
        // null and the chained .gameObject or GetComponent call throws here.
        mPanelPage = transform.FindChild("PanelPage").gameObject;
        mSubPanelPage = mPanelPage.transform.FindChild("SubPanelPage").gameObject;
        mActivityContent = mPanelPage.transform.FindChild("ActivityContent").gameObject;
        mContentDesc = mPanelPage.transform.FindChild("CondDesc").GetComponent<UILabel>();
        mFundPackage = mSubPanelPage.transform.FindChild("FundPackage").gameObject;
        mWelfatePackage = mSubPanelPage.transform.FindChild("WelfatePackage").gameObject;

        mTitleText = mPanelPage.transform.FindChild("TitleText").gameObject;
        mSwitchButton = mPanelPage.transform.FindChild("SwitchButton").gameObject;
        mButtonLeft = mSwitchButton.transform.FindChild("Button1").GetComponent<UISprite>();
        mButtonRight = mSwitchButton.transform.FindChild("Button2").GetComponent<UISprite>();
        mLeftLable = mSwitchButton.transform.FindChild("Button1Label").GetComponent<UILabel>();
        mRightLable = mSwitchButton.transform.FindChild("Button2Label").GetComponent<UILabel>();

        mInvestmentButtonPanel = mPanelPage.transform.FindChild("InvestmentPanel").GetComponent<UIPanel>();
        mInvestmentButton = mInvestmentButtonPanel.transform.FindChild("InvestmentButton").gameObject;

        mMyBuyButtonPanel = mPanelPage.transform.FindChild("MyBuyPanel").GetComponent<UIPanel>();
        mMyBuyButton = mMyBuyButtonPanel.transform.FindChild("MyBuyButton").gameObject;
        mMyBuyButtonSprite = mMyBuyButton.transform.FindChild("Bg").GetComponent<UISprite>();

        mBuyPeopleNum = mPanelPage.transform.FindChild("BuyPeopleNum").GetComponent<UILabel>();

        // The switch button and MyBuyButton share OnClickSwitch. MyBuyPanel is shown only on the
        // welfare tab, so pressing it toggles the panel back to the fund tab.
        UIEventListener.Get(mSwitchButton).onClick += OnClickSwitch;

        UIEventListener.Get(mInvestmentButton).onClick += OnClickInvestmentButton;
        UIEventListener.Get(mMyBuyButton).onClick += OnClickSwitch;

        // Must run before any ResetPosition call, because those calls rebuild the scroll from
        // these starting values.
        PanelY = mSubPanelPage.transform.localPosition.y;
        PanelOffsetY = mSubPanelPage.GetComponent<UIPanel>().clipOffset.y;

        current = this;
    }

    #region init

    /// <summary>
    /// Reads only what OnMessage1312 has just stored, so it is called from there after the store
    /// and not from OnEnable.
    /// </summary>
    private void InitDatas()
    {
        mTitleText.GetComponent<UILabel>().text = GrowFundDatas.Instance().TextDatas.title;
        mActivityContent.GetComponent<UILabel>().text = GrowFundDatas.Instance().TextDatas.activeDesc;

        if (GrowFundDatas.Instance().IsSwitchState == true)
        {
            mContentDesc.text = GrowFundDatas.Instance().weltareIntroduction;
        }
        else
        {
            mContentDesc.text = GrowFundDatas.Instance().FundIntroduction;
        }

        // Shows the total buy count received in the response, followed by a fixed text suffix.
        mBuyPeopleNum.text = GrowFundDatas.Instance().BuyPeopleNum + TextIndex.RECHARGEUI_308_1;
    }

    /// <summary>
    /// Every opening starts on the fund tab with unmirrored sprites and hidden red dots; the dots
    /// stay hidden until the next 1312 response recomputes them.
    /// </summary>
    void OnEnable()
    {
        GrowFundDatas.Instance().IsSwitchState = false;
        mButtonLeft.spriteName = "blueblock";
        mButtonRight.spriteName = "yellowblock";
        // This vector is (1,1,1). OnClickSwitch uses Vector3.left for (-1,1,1), which mirrors both
        // sprites horizontally; this line undoes that mirroring.
        mButtonLeft.transform.localScale = Vector3.right + Vector3.up + Vector3.forward;
        mButtonRight.transform.localScale = Vector3.right + Vector3.up + Vector3.forward;
        //  截图界面的红点控制
        this.mButtonLeft.transform.FindChild("red").gameObject.SetActive(false);
        this.mButtonRight.transform.FindChild("red").gameObject.SetActive(false);

        this.mLeftLable.text = TextIndex.GROWTHFUNDACTIVITY_118_1;
        this.mRightLable.text = TextIndex.GROWTHFUNDACTIVITY_118_0;
        this.mInvestmentButtonPanel.gameObject.SetActive(true);
        this.mMyBuyButtonPanel.gameObject.SetActive(false);

        // Paired with the unregister in OnDisable, so 1312 responses update this panel only while
        // it is enabled.
        MessageHandle.instance().RegisterMessage(1312, OnMessage1312);
    }

    void OnDisable()
    {
        MessageHandle.instance().UnRegisterMessage(1312, OnMessage1312);
        // Both packages are hidden, so after the next opening neither list is shown until a 1312
        // response or a tab switch activates one.
        mFundPackage.SetActive(false);
        mWelfatePackage.SetActive(false);
        isUpdateOnMessage = true;
    }

    /// <summary>
    /// Clears both dots, then sets at most one of them. The left dot flags claimable welfare awards
    /// while the fund tab is shown, and the right dot flags claimable fund awards while the welfare
    /// tab is shown.
    /// </summary>
    void RefreshRed()
    {
        this.mButtonLeft.transform.FindChild("red").gameObject.SetActive(false);
        this.mButtonRight.transform.FindChild("red").gameObject.SetActive(false);
        if (this.hasQuanminRed && !GrowFundDatas.Instance().IsSwitchState)
        {
            this.mButtonLeft.transform.FindChild("red").gameObject.SetActive(true);   
        
        }
        if (this.hasChengZhangRed && GrowFundDatas.Instance().IsSwitchState)
        {
            this.mButtonRight.transform.FindChild("red").gameObject.SetActive(true);
        }
    }

    void OnMessage1312(MessageObject Obj)
    {
        // The cast assumes the payload registered under 1312 is a C1312_GrowFundInfoRespMessage;
        // any other payload type throws here.
        operate_active.C1312_GrowFundInfoRespMessage qMsg = (operate_active.C1312_GrowFundInfoRespMessage)Obj.Obj;
        GrowFundDatas.Instance().TextDatas = qMsg.showItem;
        GrowFundDatas.Instance().welfateCondsAwardsList = qMsg.welfateCondsAwards;
        GrowFundDatas.Instance().fundCondAwardsList = qMsg.condAwards;
        GrowFundDatas.Instance().BuyPeopleNum = qMsg.wholeBuyNum;
        GrowFundDatas.Instance().FundIntroduction = qMsg.introduction;
        GrowFundDatas.Instance().weltareIntroduction = qMsg.addIntroduction;
        GrowFundDatas.Instance().BuyState = qMsg.buyState;
        GrowFundDatas.Instance().VIPLevel = qMsg.minVipLevel;

        // Only the visible tab's package gets its item manager started; the other package is built
        // when OnClickSwitch shows it.
        if (GrowFundDatas.Instance().IsSwitchState == true)
        {
            ItemAddCompanent(mWelfatePackage);
        }
        else
        {
            ItemAddCompanent(mFundPackage);
        }
        
        // These three calls must follow the stores above, because each one reads GrowFundDatas.
        InitDatas();
        InitButtonState(GrowFundDatas.Instance().BuyState);
        ResetPosition();

        //  判断红点
        this.hasQuanminRed = false;
        // The scan stops at the first claimable award; an empty list leaves the flag false.
        for (int i = 0; i < GrowFundDatas.Instance().welfateCondsAwardsList.Count; i++)
        {
            if (GrowFundDatas.Instance().welfateCondsAwardsList[i].rewardStatus == 1)
            {
                this.hasQuanminRed = true;
                break;
            }
        }
        this.hasChengZhangRed = false;
        for (int i = 0; i < GrowFundDatas.Instance().fundCondAwardsList.Count; i++)
        {
            if (GrowFundDatas.Instance().fundCondAwardsList[i].rewardStatus == 1)
            {
                this.hasChengZhangRed = true;
                break;
            }
        }
        this.RefreshRed();
        // Passes the response's activeItem to ActivityListItem.UpdateCurrentPoint.
        ActivityListItem.UpdateCurrentPoint(qMsg.showItem.activeItem);
    }

    /// <summary>
    /// Scrolls the list to the first award of the current tab whose rewardStatus is not 3
    /// (claimed), with rows 80 units apart. For statuses [3,3,1,2] the offset is 2, so y becomes
    /// PanelY+160 and clipOffset.y becomes PanelOffsetY-160. If all awards are claimed, or the list
    /// is empty, the offset stays 0 and the list shows its top.
    /// </summary>
    void ResetPosition()
    {
        int panelOffset = 0;
        int panelY = 80;

        int i;
        if (mSubPanelPage != null)
        {
            if (GrowFundDatas.Instance().IsSwitchState == true) //普惠福利
            {
                for (i = 0; i < GrowFundDatas.Instance().welfateCondsAwardsList.Count; ++i)
                {
                    if (GrowFundDatas.Instance().welfateCondsAwardsList[i].rewardStatus != 3)
                    {
                        panelOffset = i;
                        break;
                    }
                }
            }
            else
            {
                for (i = 0; i < GrowFundDatas.Instance().fundCondAwardsList.Count; ++i)
                {
                    if (GrowFundDatas.Instance().fundCondAwardsList[i].rewardStatus != 3)
                    {
                        panelOffset = i;
                        break;
                    }
                }
            }

            // The panel is first reset to its baseline. It is then shifted up while the clip
            // offset moves down by the same amount, which keeps the clipped view aligned with the
            // moved content.
            mSubPanelPage.transform.localPosition = new Vector3(mSubPanelPage.transform.localPosition.x, PanelY, mSubPanelPage.transform.localPosition.z);
            mSubPanelPage.GetComponent<UIPanel>().clipOffset = new Vector2(mSubPanelPage.GetComponent<UIPanel>().clipOffset.x, PanelOffsetY);

            mSubPanelPage.transform.localPosition = new Vector3(mSubPanelPage.transform.localPosition.x, PanelY + panelOffset * panelY, mSubPanelPage.transform.localPosition.z);
            mSubPanelPage.GetComponent<UIPanel>().clipOffset = new Vector2(mSubPanelPage.GetComponent<UIPanel>().clipOffset.x, PanelOffsetY - panelOffset * panelY);

            // The two 0.1 nudges leave clipOffset.y at PanelOffsetY - offset*80 + 0.2; for an
            // offset of 2 that is PanelOffsetY - 159.8.
            mSubPanelPage.GetComponent<UIPanel>().clipOffset = new Vector2(mSubPanelPage.GetComponent<UIPanel>().clipOffset.x, PanelOffsetY - panelOffset * panelY + 0.1f);
            mSubPanelPage.GetComponent<UIPanel>().clipOffset = new Vector2(mSubPanelPage.GetComponent<UIPanel>().clipOffset.x, mSubPanelPage.GetComponent<UIPanel>().clipOffset.y + 0.1f);
        }
    }

    /// <summary>
    /// Activates the package and adds a GrowFundItemManager on first use. On later calls it
    /// disables and re-enables the existing component, so its enable and disable callbacks run
    /// again against the current data.
    /// </summary>
    void ItemAddCompanent(GameObject obj)
    {
        obj.SetActive(true);

        GrowFundItemManager comType = obj.GetComponent<GrowFundItemManager>();
        if (comType == null)
        {
            comType = obj.AddComponent<GrowFundItemManager>();
        }
        else
        {
            comType.enabled = false;
            comType.enabled = true;
        }
    }
    #endregion init
    /// <summary>
    /// Flips the shared tab flag and shows the matching package, button panel and description. It
    /// then refreshes the dots and scroll using data already stored from the last 1312 response.
    /// </summary>
    void OnClickSwitch(GameObject obj)
    {
        GrowFundDatas.Instance().IsSwitchState = !GrowFundDatas.Instance().IsSwitchState;

        if (GrowFundDatas.Instance().IsSwitchState == true)
        {
            mButtonLeft.spriteName = "yellowblock";
            mButtonRight.spriteName = "blueblock";
            // A negative x scale mirrors both switch sprites for the welfare tab.
            mButtonLeft.transform.localScale = Vector3.left + Vector3.up + Vector3.forward;
            mButtonRight.transform.localScale = Vector3.left + Vector3.up + Vector3.forward;
            mFundPackage.SetActive(false);
            mWelfatePackage.SetActive(true);
            ItemAddCompanent(mWelfatePackage);
            this.mInvestmentButtonPanel.gameObject.SetActive(false);
            this.mMyBuyButtonPanel.gameObject.SetActive(true);
        }
        else
        {
            mButtonLeft.spriteName = "blueblock";
            mButtonRight.spriteName = "yellowblock";
            mButtonLeft.transform.localScale = Vector3.right + Vector3.up + Vector3.forward;
            mButtonRight.transform.localScale = Vector3.right + Vector3.up + Vector3.forward;
            mFundPackage.SetActive(true);
            mWelfatePackage.SetActive(false);
            ItemAddCompanent(mFundPackage);
            this.mInvestmentButtonPanel.gameObject.SetActive(true);
            this.mMyBuyButtonPanel.gameObject.SetActive(false);
        }

        if (GrowFundDatas.Instance().IsSwitchState == true)
        {
            mContentDesc.text = GrowFundDatas.Instance().weltareIntroduction;
        }
        else
        {
            mContentDesc.text = GrowFundDatas.Instance().FundIntroduction;
        }
        RefreshRed();
        ResetPosition();
    }

    /// <summary>
    /// Checks two things in turn. First, the player's VIP level from RechargeUIData must reach the
    /// minimum from the response; for example, vipLevel 3 against VIPLevel 5 shows the VIP message.
    /// Second, BuyState 0 (not yet bought) is required before request 1316 is sent; any other state
    /// shows the already-bought message.
    /// </summary>
    void OnClickInvestmentButton(GameObject obj)
    {
        if (RechargeUIData.Instance().vipLevel >= GrowFundDatas.Instance().VIPLevel)
        {
            if (GrowFundDatas.Instance().BuyState == 0)
            {
                MessageSendManager.Instance().SendProto1316();
            }
            else
            {
                PopMsgData.Instance().ShowPopMsg(TextIndex.GROWTHFUNDACTIVITY_27_2, Color.red, 1f);
            }
        }
        else
        {
            PopMsgData.Instance().ShowPopMsg(TextIndex.VIPPREFERENTIALACTIVITY_111_0, Color.red, 1f);
        }
    }
    /// <summary>
    /// State 1 grays both button panels, disables the MyBuy collider and shows the bought sprite;
    /// any other value restores the normal look. The investment button keeps its collider in both
    /// cases, so OnClickInvestmentButton relies on its own BuyState check.
    /// </summary>
    private void InitButtonState(int state)
    {
        switch (state)
        {
            default:
                this.mInvestmentButtonPanel.clipping = UIDrawCall.Clipping.None;
                this.mMyBuyButtonPanel.clipping = UIDrawCall.Clipping.None;
                this.mMyBuyButton.GetComponent<BoxCollider2D>().enabled = true;
                this.mMyBuyButtonSprite.spriteName = "GrowFund_WantBuy";
                break;
            case 1:
                this.mInvestmentButtonPanel.clipping = UIDrawCall.Clipping.GRAYHeroTrail;
                this.mMyBuyButtonPanel.clipping = UIDrawCall.Clipping.GRAYHeroTrail;
                this.mMyBuyButton.GetComponent<BoxCollider2D>().enabled = false;
                this.mMyBuyButtonSprite.spriteName = "GrowFund_HasBuy";
                break;
        }

      
       
        // Turning the investment panel off and on runs its disable and enable callbacks after its
        // clipping mode has changed.
        this.mInvestmentButtonPanel.gameObject.SetActive(false);
        this.mInvestmentButtonPanel.gameObject.SetActive(true);
    }

}
