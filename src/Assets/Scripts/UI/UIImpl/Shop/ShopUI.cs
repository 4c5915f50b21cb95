/*
 * Drives the shop window. Awake caches each widget by its hierarchy path and wires the click
 * handlers. Update then polls ShopUIData flags every frame, runs the matching routine and clears
 * the flag. Most button handlers only set a flag or send a request through MessageSendManager, so
 * their visible effect appears when a later Update sees the flag. Shop state such as the current
 * type, goods, prices and limit timer lives in ShopUIData statics shared with other code. This
 * class reads that state to build the main goods grid, the buy and refresh dialogs, the rare-goods
 * sale panel, and a box-draw view used for shop_auction.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Must sit on the shop window root, because Awake resolves its children by fixed paths from this
/// transform and reads an optional TweenScale from the same object.
/// </summary>
public class ShopUI : MonoBehaviour
{
    #region UI property
    /// <summary>
    /// Main-page widget slots. Awake overwrites most of them by path lookup, so values set in the
    /// Inspector for these are replaced at startup.
    /// </summary>
    public UILabel m_pRefreshLable = null;
    public UILabel m_pRefreshValue = null;
    public UISprite m_pMoneyType = null;
    public UILabel m_pMoneyLable = null;
    public UILabel m_pShopName = null;
    public UISprite m_pRefreshCostType = null;
    public UILabel m_pRefreshCostValue = null;
    public GameObject m_pLeftArrow = null;
    public GameObject m_pRightArrow = null;
    public UILabel m_pLeftName = null;
    public UILabel m_pRightName = null;
    public GameObject m_pMainContents = null;
    public GameObject m_pBuyPanel = null;
    public UISprite m_pBuyIcon = null;
    public UISprite m_pBuyGlyph = null;
    public UISprite m_pBuyQuality = null;
    public UISprite m_pBuyChip = null;
    public UISprite m_pBuyPot = null;
    public UILabel m_pBuyName = null;
    public UILabel m_pBuyCount = null;
    public UILabel m_pBuyHasCount = null;
    public UILabel m_pBuyInfo = null;
    public GameObject m_pBuyHeroTip = null;
    public UILabel m_pBuyPrice = null;
    public UILabel m_pBuyPriceTip = null;
    public UISprite m_pBuyPriceType = null;
    public UILabel m_pLimit = null;
    public UISprite m_pBuyOk = null;
    public GameObject m_pRefreshPanel = null;
    public UISprite m_pRefreshPriceType = null;
    public UILabel m_pRefreshPrice = null;
    public UILabel m_pTimes = null;
    public GameObject m_pSalePanel = null;
    /// <summary>
    /// Table that lays out the summed sale prices. Each direct child is a price label with a child
    /// named Sprite, and Awake collects them into the two lists below in child order.
    /// </summary>
    public UITable m_pSalseGrid = null;
    /// <summary>
    /// Index-aligned with m_pSalePricesValue: entry j is the currency icon for price label j. Both
    /// lists are filled once in Awake from the same children.
    /// </summary>
    public List<UISprite> m_pSalePricesIcon = new List<UISprite>();
    public List<UILabel> m_pSalePricesValue = new List<UILabel>();
    /// <summary>
    /// Four fixed sale slots. CheckSaleGoods never lists more than four rare items, which is why
    /// its scan stops at four and these arrays are sized to match.
    /// </summary>
    public GameObject[] m_pSaleObject = new GameObject[4];
    public UISprite[] m_pSaleIcons = new UISprite[4];
    public UISprite[] m_pSaleQuality = new UISprite[4];
    public UILabel[] m_pSaleCount = new UILabel[4];
    public UILabel[] m_pSaleName = new UILabel[4];
    /// <summary>
    /// CheckSaleGoods also uses this layout for three items, leaving the fourth position unused.
    /// </summary>
    public Vector3[] GOODS_SALE_POS_4 = new Vector3[4]
    {
        new Vector3(-210f,60f,0f),
        new Vector3(20f,60f,0f),
        new Vector3(-210f,-6f,0f),
        new Vector3(20f,-6f,0f)
    };		// 右边售卖物品 四个时的位置

    public Vector3[] GOODS_SALE_POS_2 = new Vector3[2]
    {
        new Vector3(-210f,25f,0f),
        new Vector3(20f,25f,0f)
    };		// 右边售卖物品 两个时的位置

    /// <summary>
    /// Only index 0 is read, because this layout is used only when exactly one item is shown.
    /// </summary>
    public Vector3[] GOODS_SALE_POS_1 = new Vector3[1]{
        new Vector3(-50f,25f,0f)
    };        // 右边售卖物品 一个时的位置

    //  装备抽奖，需要处理下界面
    public GameObject m_pEquipBox;
    public GameObject m_pEquipShopButton;
    public UILabel m_pEquipScoreTxt;
    public UISprite m_pEquipScoreSprite;
    public GameObject m_pEquipLeftArrow;
    public GameObject m_pEquipRightArrow;
    public UILabel m_pEquipLeftName;
    public UILabel m_pEquipRightName;
    public GameObject m_pEquipLoot1Button;
    public GameObject m_pEquipLoot10Button;
    public UILabel m_pEquipLoot1Info;
    public UILabel m_pEquipLoot10Info;
    public UISprite m_pEquipLoot1Sprite;
    public UISprite m_pEquipLoot10Sprite;
    public UILabel m_pEquipLoot1Tip;
    public UILabel m_pEquipLoot10Tip;
    public UILabel m_pEquipMoneyTxt;
    public UISprite m_pEquipMoneySprite;
    /// <summary>
    /// Showcase lists filled in the same child order in Awake, so index i in each list refers to
    /// the same child of EquipBox/Goods. RefreshShopEquipBox relies on this alignment.
    /// </summary>
    public List<UISprite> m_pEquipGoodsIcons = new List<UISprite>();
    public List<UISprite> m_pEquipGoodsQuality = new List<UISprite>();
    public List<UISprite> m_pEquipGoodsGlyph = new List<UISprite>();
    public List<GameObject> m_pEquipGoodsChip = new List<GameObject>();
    public GameObject m_pEquipShop;
    public GameObject m_pEquipShopClose;
    public UIScrollView m_pEquipShopScrollView;
    public UIGrid m_pEquipShopGird;
    public UILabel m_pEquipShopMoneyTxt;
    public UISprite m_pEquipShopMoneySprite;
    #endregion /UI Property

    /// <summary>
    /// Optional open animation on the root object. OnEnable replays it from the start when it is
    /// present.
    /// </summary>
    private TweenScale m_TweenScale;
    /// <summary>
    /// Scroll hint arrows added at runtime in Awake. pTipArrow tracks the main goods list and
    /// pTipArrow1 tracks the box-draw shop list; each gets InitY after its list is rebuilt.
    /// </summary>
    private TipArrow pTipArrow;
    private TipArrow pTipArrow1;
    private GameObject m_RefreshButton;
    private GameObject m_RefreshConsum;
    /// <summary>
    /// Last money value Update saw for ShopUIData.m_nShopMoneyType. Starting at -1 makes the first
    /// differing value trigger RefreshMoney; after that, labels are rebuilt only when the amount
    /// changes.
    /// </summary>
    private int m_pTmpPrice = -1;
    /// <summary>
    /// Scratch data for CheckSaleGoods: maps a recycle attribute type to the summed recycle value
    /// of the listed rare goods. It is cleared at the start of each check.
    /// </summary>
    private Dictionary<int, int> m_pSaleGoodsDic = new Dictionary<int, int>();

    /// <summary>
    /// Runs each time the window is shown. The sale check is requested only while no guide is
    /// running, so the sale panel does not open on top of a guide.
    /// </summary>
    void OnEnable()
    {
        UIManager.Instance().ShowUI(GAMEUI.UI_MAIN);
        MainUIData.Instance().MainUIFlagInit();

        if (!GuideManager.CheckGuideRuning())
        {
            ShopUIData.Instance().SetFlag(ShopUIData.ELE_FLAG.ELE_FLAG_CHECK_SELL_GOODS);
        }
        // The grids may still hold items from an earlier visit, so repositioning here keeps their
        // layout current after reactivation.
        if (ShopUIData.ShopContents != null)
        {
            ShopUIData.ShopContents.GetComponent<UIGrid>().Reposition();
        }
            
        if (ShopUIData.ShopContents2 != null)
        {
            ShopUIData.ShopContents2.GetComponent<UIGrid>().Reposition();
        }

        // ResetToBeginning rewinds the tween, so the opening scale animation plays on every show
        // and not only the first.
        if (m_TweenScale != null)
        { 
            m_TweenScale.enabled = true;
            m_TweenScale.ResetToBeginning();
        }

        AudioManager.Instance().PlayCommonShopSound();
    }

	/// <summary>
	/// Restores the screen the shop returns to, branching on ShopUIData.m_nShopDefaultType. The
	/// branches are separate ifs, so each is tested in turn against the value held at close.
	/// </summary>
	void OnDisable ()
	{
        // Main UI flags are cleared only when the home scene is active and the depot window is
        // absent or hidden. Closing the shop over an open depot therefore keeps the main UI state.
        if (SceneManager.Instance().m_HomeSceneObject.activeSelf)
        {
            if (UIManager.Instance().GetUIObject(GAMEUI.UI_BUILDING_DEPOT, false) == null || !UIManager.Instance().GetUIObject(GAMEUI.UI_BUILDING_DEPOT, false).activeSelf)
            {
                MainUIData.Instance().MainFlagClear();
            }
        }

        if (ShopUIData.m_nShopDefaultType == 1 || ShopUIData.m_nShopDefaultType == 11)
        {
            SceneManager.Instance().ResetCityCamera();
            CameraManager.Instance().m_Camera.orthographicSize = 2.0f;
            TouchManager.sTouchManager.ShowBuildingFunction();

            // Fades out the UI Root/BlackBg overlay if it exists; a missing object is tolerated.
            UISprite sprite = null;
            if (sprite == null && GameObject.Find("UI Root/BlackBg") != null)
                sprite = GameObject.Find("UI Root/BlackBg").gameObject.GetComponent<UISprite>();
            if (sprite != null)
                sprite.alpha = 0.0f;

            if (SceneManager.Instance().IsInHome())
            {
                MainUIData.Instance().SetFlag((int)MainUIData.FLAG_ID.OPEN_HOME_ARROW);
            }
        }
        if (ShopUIData.m_nShopDefaultType == 4 || ShopUIData.m_nShopDefaultType == 3)
        {
            if (SceneManager.Instance().m_SelectLevelObject.activeSelf)
            {
                LevelUIData.Instance().SetFlag((int)LevelUIData.ONLY_FLAG.BACK_LAST_WINDOW, (int)LevelUIData.INTO_FLAG.INTO_FLAG_TITLE);
            }
            
        }
        // Copies the hero's current m_Dkp into HaveSociatyUIData so the society screen shows the
        // current value, then sets its scroll and back-to-main flags and re-enables SociatyBGMove.
        if (ShopUIData.m_nShopDefaultType == 6)
        {
            HaveSociatyUIData.Instance().DKP = HeroData.s_heroData.m_Dkp;
            SociatyUIData.Instance().SetFlag(SociatyUIData.ELE_FLAG_ID.SCROLL_HORIZONTAL_INIT);
            SociatyUIData.Instance().SetFlag(SociatyUIData.ELE_FLAG_ID.ENABLE_BACK_MAIN);
            MainUIData.Instance().MainUIFlagInit();
           
            SociatyBGMove.sTextureCanMove = true;

        }
        // When the shop was opened from shop_zhuanpan, the current score is copied from HeroData
        // before that window is shown again.
        if (ShopUIData.m_nShopDefaultType == (int)shop_type.shop_zhuanpan)
        {
            ZhuanPanUIData.Instance().mData.score = HeroData.s_heroData.m_ZhuanPanJiFen;
            UIManager.Instance().ShowUI(GAMEUI.UI_ZhuanPan);
            
        }

	}
    /// <summary>
    /// Each lookup uses a fixed hierarchy path, so renaming or moving a child in the prefab makes
    /// FindChild return null and the following access throws. This method also publishes the two
    /// goods grids through ShopUIData.ShopContents and ShopContents2, which OnEnable and
    /// InitShopUIData read.
    /// </summary>
    void Awake()
    {
        // MainContents is resolved first because the TipArrow below is attached under it.
        m_pMainContents = transform.FindChild("CenterOffset/MainContents").gameObject;
        ShopUIData.ShopContents = transform.FindChild("CenterOffset/MainContents/Contents/Grid").gameObject;
        
        // The scroll hint component is created here rather than in the prefab. It watches the
        // Contents scroll object, which is assigned before Init is called.
        pTipArrow = m_pMainContents.transform.FindChild("TipArrow").gameObject.AddComponent<TipArrow>();
        pTipArrow.m_ScrollObj = transform.FindChild("CenterOffset/MainContents/Contents").gameObject;
        pTipArrow.Init();
        m_pRefreshLable = transform.FindChild("CenterOffset/MainContents/TimeInfo").gameObject.GetComponent<UILabel>();
        m_pRefreshValue = m_pRefreshLable.transform.FindChild("Value").gameObject.GetComponent<UILabel>();
        m_RefreshConsum = transform.FindChild("CenterOffset/MainContents/FreshInfo").gameObject;
        m_pRefreshCostType = transform.FindChild("CenterOffset/MainContents/FreshInfo").gameObject.GetComponent<UISprite>();
        m_pRefreshCostValue = transform.FindChild("CenterOffset/MainContents/FreshInfo/Num").gameObject.GetComponent<UILabel>();

        m_pMoneyType = transform.FindChild("CenterOffset/MainContents/Money/IconSprite").GetComponent<UISprite>();
        m_pMoneyLable = transform.FindChild("CenterOffset/MainContents/Money/Label").GetComponent<UILabel>();
        m_pShopName = transform.FindChild("CenterOffset/MainContents/Bg2/Label").GetComponent<UILabel>();
        m_pLeftArrow = transform.FindChild("CenterOffset/MainContents/LeftArrow").gameObject;
        m_pRightArrow = transform.FindChild("CenterOffset/MainContents/RightArrow").gameObject;
        m_pLeftName = m_pLeftArrow.transform.FindChild("Name").GetComponent<UILabel>();
        m_pRightName = m_pRightArrow.transform.FindChild("Name").GetComponent<UILabel>();
        // The neighbour shop names start hidden. RefreshArrow only sets their text and never shows
        // them.
        m_pLeftName.gameObject.SetActive(false);
        m_pRightName.gameObject.SetActive(false);
        // The main arrows and the box-draw arrows (wired further down) share these change
        // handlers, so either view cycles through the same shop order.
        UIEventListener.Get(m_pLeftArrow).onClick = OnShopTypeChangeLeft;
        UIEventListener.Get(m_pRightArrow).onClick = OnShopTypeChangeRight;

        m_RefreshButton = transform.FindChild("CenterOffset/MainContents/FreshButton").gameObject;
        UIEventListener refreshlistener = UIEventListener.Get(m_RefreshButton);
        refreshlistener.onClick = OnRefreshShop;


        UIEventListener closeShopUIlistener = UIEventListener.Get(transform.FindChild("LeftTopOffset/CloseButton").gameObject);
        closeShopUIlistener.onClick = OnCloseShopUI;


        m_pBuyPanel = transform.FindChild("CenterOffset/BuyInfo").gameObject;
        m_pBuyIcon = transform.FindChild("CenterOffset/BuyInfo/HeadInfo/Bg/Icon").gameObject.GetComponent<UISprite>();
        m_pBuyGlyph = transform.FindChild("CenterOffset/BuyInfo/HeadInfo/Bg/Icon/Glyph").gameObject.GetComponent<UISprite>();
        m_pBuyQuality = transform.FindChild("CenterOffset/BuyInfo/HeadInfo/Bg").gameObject.GetComponent<UISprite>();
        m_pBuyChip = transform.FindChild("CenterOffset/BuyInfo/HeadInfo/Bg/Chip").gameObject.GetComponent<UISprite>();
        m_pBuyPot = transform.FindChild("CenterOffset/BuyInfo/HeadInfo/Bg/Pot").gameObject.GetComponent<UISprite>();
        m_pBuyName = transform.FindChild("CenterOffset/BuyInfo/HeadInfo/Name").gameObject.GetComponent<UILabel>();
        m_pBuyCount = transform.FindChild("CenterOffset/BuyInfo/HeadInfo/Number").gameObject.GetComponent<UILabel>();
        m_pBuyHasCount = transform.FindChild("CenterOffset/BuyInfo/HeadInfo/Number2").gameObject.GetComponent<UILabel>();
        m_pBuyInfo = transform.FindChild("CenterOffset/BuyInfo/Contents/Info/Panel/Info").gameObject.GetComponent<UILabel>();
        m_pBuyHeroTip = transform.FindChild("CenterOffset/BuyInfo/HeroTip").gameObject;
        m_pBuyPrice = transform.FindChild("CenterOffset/BuyInfo/PriceInfo/Number").gameObject.GetComponent<UILabel>();
        m_pBuyPriceTip = transform.FindChild("CenterOffset/BuyInfo/PriceInfo/Number/Tip").gameObject.GetComponent<UILabel>();
        m_pBuyPriceType = transform.FindChild("CenterOffset/BuyInfo/PriceInfo/Icon").gameObject.GetComponent<UISprite>();
        m_pLimit = transform.FindChild("CenterOffset/BuyInfo/Limit").gameObject.GetComponent<UILabel>();
        m_pLimit.gameObject.SetActive(false);

        m_pBuyOk = transform.FindChild("CenterOffset/BuyInfo/Button/BuyButton").gameObject.GetComponent<UISprite>();
        UIEventListener BuyGoodsOK = UIEventListener.Get(m_pBuyOk.gameObject);
        BuyGoodsOK.onClick = OnShopGoodsBuyOK;
        UIEventListener BuyGoodsCancle = UIEventListener.Get(transform.FindChild("CenterOffset/BuyInfo/Button/CancleButton").gameObject);
        BuyGoodsCancle.onClick = OnShopGoodsBuyCancle;
        // A click that lands on the BuyInfo root itself is handled like Cancel.
        UIEventListener BuyGoodsExit = UIEventListener.Get(transform.FindChild("CenterOffset/BuyInfo").gameObject);
        BuyGoodsExit.onClick = OnShopGoodsBuyCancle;
        UIEventListener.Get(m_pBuyHeroTip).onClick = this.OnShopBuyHeroTip;

        m_pRefreshPanel = transform.FindChild("CenterOffset/RefreshAssetPad").gameObject;
        m_pRefreshPriceType = transform.FindChild("CenterOffset/RefreshAssetPad/Bg2/Sprite").gameObject.GetComponent<UISprite>();
        m_pRefreshPrice = transform.FindChild("CenterOffset/RefreshAssetPad/Bg2/RMB").gameObject.GetComponent<UILabel>();
        m_pTimes = transform.FindChild("CenterOffset/RefreshAssetPad/Bg2/Time").gameObject.GetComponent<UILabel>();

        UIEventListener refreshPanelOK = UIEventListener.Get(transform.FindChild("CenterOffset/RefreshAssetPad/OK").gameObject);
        refreshPanelOK.onClick = OnRefreshShopOK;
        UIEventListener refreshPanelCancle = UIEventListener.Get(transform.FindChild("CenterOffset/RefreshAssetPad/Cancle").gameObject);
        refreshPanelCancle.onClick = OnRefreshShopCancle;

        m_pSalePanel = transform.FindChild("CenterOffset/SaleAssetPad").gameObject;
        m_pSalseGrid = transform.FindChild("CenterOffset/SaleAssetPad/Grid").gameObject.GetComponent<UITable>();
        // Each child of the sale grid supplies one price label and its Sprite icon, which keeps
        // the two lists index-aligned. The number of children caps how many distinct currency
        // totals the sale panel can show.
        foreach (UnityEngine.Transform goods in m_pSalseGrid.transform)
        {
            m_pSalePricesValue.Add(goods.GetComponent<UILabel>());
            m_pSalePricesIcon.Add(goods.FindChild("Sprite").GetComponent<UISprite>());
        }
        // Slots are looked up as Goods0 to Goods3, matching the four-element sale arrays.
        for (int i = 0; i < 4; i++)
        {
            m_pSaleObject[i] = transform.FindChild("CenterOffset/SaleAssetPad/Contants/Goods" + i.ToString()).gameObject;
            m_pSaleIcons[i] = m_pSaleObject[i].transform.FindChild("Icon").gameObject.GetComponent<UISprite>();
            m_pSaleQuality[i] = m_pSaleObject[i].transform.FindChild("Icon/Quality").gameObject.GetComponent<UISprite>();
            m_pSaleCount[i] = m_pSaleObject[i].transform.FindChild("Icon/Count").gameObject.GetComponent<UILabel>();
            m_pSaleName[i] = m_pSaleObject[i].transform.FindChild("Name").gameObject.GetComponent<UILabel>();
        }

        UIEventListener sellGoodsOK = UIEventListener.Get(transform.FindChild("CenterOffset/SaleAssetPad/OK").gameObject);
        sellGoodsOK.onClick = OnSaleGoodsOK;
        UIEventListener sellGoodsCancle = UIEventListener.Get(transform.FindChild("CenterOffset/SaleAssetPad/Cancle").gameObject);
        sellGoodsCancle.onClick = OnSaleGoodsCancle;

        // init equip box refs
        m_pEquipBox = transform.FindChild("CenterOffset/EquipBox").gameObject;
        // All box-draw references are resolved relative to EquipBox, so the whole box can move
        // within the prefab without breaking these paths.
        m_pEquipShopButton = m_pEquipBox.transform.FindChild("ShopButton").gameObject;
        m_pEquipMoneyTxt = m_pEquipBox.transform.FindChild("Money/Label").GetComponent<UILabel>();
        m_pEquipMoneySprite = m_pEquipBox.transform.FindChild("Money/IconSprite").GetComponent<UISprite>();
        m_pEquipLeftArrow = m_pEquipBox.transform.FindChild("LeftArrow").gameObject;
        m_pEquipRightArrow = m_pEquipBox.transform.FindChild("RightArrow").gameObject;
        m_pEquipLeftName = m_pEquipLeftArrow.transform.FindChild("Name").GetComponent<UILabel>();
        m_pEquipRightName = m_pEquipRightArrow.transform.FindChild("Name").GetComponent<UILabel>();
        m_pEquipLeftName.gameObject.SetActive(false);
        m_pEquipRightName.gameObject.SetActive(false);
        m_pEquipLoot1Button = m_pEquipBox.transform.FindChild("1Button").gameObject;
        m_pEquipLoot10Button = m_pEquipBox.transform.FindChild("10Button").gameObject;
        m_pEquipScoreTxt = m_pEquipBox.transform.FindChild("Count").GetComponent<UILabel>();
        m_pEquipScoreSprite = m_pEquipScoreTxt.transform.FindChild("Sprite").GetComponent<UISprite>();
        m_pEquipLoot1Info = m_pEquipBox.transform.FindChild("Info1").GetComponent<UILabel>();
        m_pEquipLoot10Info = m_pEquipBox.transform.FindChild("Info10").GetComponent<UILabel>();
        m_pEquipLoot1Tip = m_pEquipBox.transform.FindChild("Tip1").GetComponent<UILabel>();
        m_pEquipLoot10Tip = m_pEquipBox.transform.FindChild("Tip10").GetComponent<UILabel>();
        m_pEquipLoot1Sprite = m_pEquipLoot1Info.transform.FindChild("Sprite").GetComponent<UISprite>();
        m_pEquipLoot10Sprite = m_pEquipLoot10Info.transform.FindChild("Sprite").GetComponent<UISprite>();

        // Showcase slots are read in child order. Each one also gets OnClickGoodsItemDetail, which
        // parses the child's name as an index, so these children must be named with integers
        // matching their position.
        Transform goodBg = m_pEquipBox.transform.FindChild("Goods");
        foreach (UnityEngine.Transform goods in goodBg)
        {
            m_pEquipGoodsQuality.Add(goods.GetComponent<UISprite>());
            UIEventListener.Get(goods.gameObject).onClick = OnClickGoodsItemDetail;
            m_pEquipGoodsIcons.Add(goods.FindChild("Icon").GetComponent<UISprite>());
            m_pEquipGoodsGlyph.Add(goods.FindChild("Icon/Glyph").GetComponent<UISprite>());
            m_pEquipGoodsChip.Add(goods.FindChild("Chip").gameObject);
        }

        m_pEquipShop = m_pEquipBox.transform.FindChild("Shop").gameObject;
        m_pEquipShopMoneyTxt = m_pEquipShop.transform.FindChild("Count").GetComponent<UILabel>();
        m_pEquipShopMoneySprite = m_pEquipShopMoneyTxt.transform.FindChild("Sprite").GetComponent<UISprite>();
        m_pEquipShopClose = m_pEquipShop.transform.FindChild("Close").gameObject;
        m_pEquipShopScrollView = m_pEquipShop.transform.FindChild("Contents").GetComponent<UIScrollView>();

        // Second scroll hint, for the box-draw shop list. InitShopUIData calls InitY on it after
        // rebuilding that list.
        pTipArrow1 = m_pEquipShop.transform.FindChild("TipArrow").gameObject.AddComponent<TipArrow>();
        pTipArrow1.m_ScrollObj = m_pEquipShopScrollView.gameObject;
        pTipArrow1.Init();
        m_pEquipShopGird = m_pEquipShopScrollView.transform.FindChild("Grid").GetComponent<UIGrid>();

        ShopUIData.ShopContents2 = m_pEquipShopGird.gameObject;

        UIEventListener.Get(m_pEquipLeftArrow).onClick = OnShopTypeChangeLeft;
        UIEventListener.Get(m_pEquipRightArrow).onClick = OnShopTypeChangeRight;
        UIEventListener.Get(m_pEquipShopButton).onClick = OnEquipShopOpen;
        UIEventListener.Get(m_pEquipLoot1Button).onClick = OnEquipShopLoot1;
        UIEventListener.Get(m_pEquipLoot10Button).onClick = OnEquipShopLoot110;
        UIEventListener.Get(m_pEquipShopClose).onClick = OnEquipShopClose;
        // The TweenScale is optional: GetComponent returns null when it is absent, and OnEnable
        // checks for that.
        m_TweenScale = transform.GetComponent<TweenScale>();
    }

    /// <summary>
    /// Callback for the not-enough-gold confirmation that Update subscribes. OK sets BUYMORE_GOLD
    /// on the main UI. Any button then unsubscribes the handler, so each alert handles exactly one
    /// click. Removing via a new delegate works because delegates to the same instance and method
    /// compare equal.
    /// </summary>
    public void HandleMessage( int id)
    {
        switch (id)
        {
            case (int)ConfirmationUI.ButtonID.BUT_OK:
                {
                    MainUIData.Instance().SetFlag((int)MainUIData.FLAG_ID.BUYMORE_GOLD);

                }
                break;
        }

        ConfirmationUI.sConfirmationUI.clickEvent -= new ConfirmationUI.OnClickDelegate(this.HandleMessage);
        AudioManager.Instance().PlayUIAudio("ButtonOK");
    }

	// Update is called once per frame
	void Update () {
        // Flags are tested and cleared in a fixed order. A flag that a routine sets is seen in the
        // same pass only if its check comes later. CheckSaleGoods sets SHOW_SELL_GOODS, which is
        // checked further down, so the sale panel opens in the same frame as the check.
        if (ShopUIData.Instance().CheckFlag(ShopUIData.ELE_FLAG.ELE_FLAG_SET_SHOP_DEPOT))
        {
            ExitShopUI();
            ShopUIData.Instance().ClearFlag(ShopUIData.ELE_FLAG.ELE_FLAG_SET_SHOP_DEPOT);
        }

        if (ShopUIData.Instance().CheckFlag(ShopUIData.ELE_FLAG.ELE_FLAG_ENTER_SHOP) )
        {
            InitShopUIData();
            ShopUIData.Instance().ClearFlag(ShopUIData.ELE_FLAG.ELE_FLAG_ENTER_SHOP);
        }

        if (ShopUIData.Instance().CheckFlag( ShopUIData.ELE_FLAG.ELE_FLAG_SHOW_REFRESH_PANEL))
        {
            InitRefreshPanel();
            ShopUIData.Instance().ClearFlag(ShopUIData.ELE_FLAG.ELE_FLAG_SHOW_REFRESH_PANEL);
        }

        if (ShopUIData.Instance().CheckFlag(ShopUIData.ELE_FLAG.ELE_FLAG_HIDE_REFRESH_PANEL) )
        {
            m_pRefreshPanel.SetActive(false);
            ShopUIData.Instance().ClearFlag(ShopUIData.ELE_FLAG.ELE_FLAG_HIDE_REFRESH_PANEL);
        }

        // The confirmation appears only when the hero's level is at or above
        // HeroData.DIAN_JIN_SHOW_LVLIMIT. Below that level the flag is still cleared, so the alert
        // is dropped without showing anything.
        if (ShopUIData.Instance().CheckFlag(ShopUIData.ELE_FLAG.ELE_FLAG_ALERT_ENOUGH_GOLD) )
        {
            if (HeroData.s_heroData.m_Level >= HeroData.DIAN_JIN_SHOW_LVLIMIT)
            {
                ConfirmationUI.sConfirmationUI.clickEvent += new ConfirmationUI.OnClickDelegate(this.HandleMessage);
                ConfirmationUI.sConfirmationUI.Show( ConfirmationType.OK_And_Canel, TextIndex.BUILDINGDATA_379_0);
            }
            ShopUIData.Instance().ClearFlag(ShopUIData.ELE_FLAG.ELE_FLAG_ALERT_ENOUGH_GOLD);
        }

        if (ShopUIData.Instance().CheckFlag(ShopUIData.ELE_FLAG.ELE_FLAG_BUY_GOODS))
        {
            IniBuyGoodsInfo();
            ShopUIData.Instance().ClearFlag(ShopUIData.ELE_FLAG.ELE_FLAG_BUY_GOODS);
        }

        if (ShopUIData.Instance().CheckFlag(ShopUIData.ELE_FLAG.ELE_FALG_ESC_BUY_INFO))
        {
            m_pBuyPanel.SetActive(false);
            ShopUIData.Instance().ClearFlag(ShopUIData.ELE_FLAG.ELE_FALG_ESC_BUY_INFO);
        }

        if (ShopUIData.Instance().CheckFlag(ShopUIData.ELE_FLAG.ELE_FLAG_ESC_SALE_GOODS))
        {
            m_pSalePanel.SetActive(false);
            ShopUIData.Instance().ClearFlag(ShopUIData.ELE_FLAG.ELE_FLAG_ESC_SALE_GOODS);
        }

        if (ShopUIData.Instance().CheckFlag(ShopUIData.ELE_FLAG.ELE_FLAG_CHECK_SELL_GOODS))
        {
            CheckSaleGoods();
            ShopUIData.Instance().ClearFlag(ShopUIData.ELE_FLAG.ELE_FLAG_CHECK_SELL_GOODS);
        }

        if (ShopUIData.Instance().CheckFlag(ShopUIData.ELE_FLAG.ELE_FLAG_SHOW_SELL_GOODS))
        {
            m_pSalePanel.SetActive(true);
            ShopUIData.Instance().ClearFlag(ShopUIData.ELE_FLAG.ELE_FLAG_SHOW_SELL_GOODS);
        }

        if (ShopUIData.Instance().CheckFlag((ShopUIData.ELE_FLAG.ELE_FLAG_UPDATE_EQUIP_BOX)))
        {
            RefreshShopEquipBox();
            ShopUIData.Instance().ClearFlag(ShopUIData.ELE_FLAG.ELE_FLAG_UPDATE_EQUIP_BOX);
        }

        if (ShopUIData.Instance().CheckFlag(ShopUIData.ELE_FLAG.ELE_FLAG_SHOPNEXT))
        {
            m_RefreshButton.gameObject.SetActive(true);
            m_RefreshConsum.gameObject.SetActive(true);
            ShopUIData.Instance().ClearFlag(ShopUIData.ELE_FLAG.ELE_FLAG_SHOPNEXT);
        }

        if (ShopUIData.Instance().CheckFlag(ShopUIData.ELE_FLAG.ELE_FLAG_PVPSHOPNEXT))
        {
            m_RefreshButton.gameObject.SetActive(false);
            m_RefreshConsum.gameObject.SetActive(false);
            ShopUIData.Instance().ClearFlag(ShopUIData.ELE_FLAG.ELE_FLAG_PVPSHOPNEXT);
        }
        
        // SHOUQIN is converted into ESC_SALE_GOODS. That check sits earlier in this method, so the
        // sale panel hides on the following frame.
        if (ShopUIData.Instance().CheckFlag(ShopUIData.ELE_FLAG.ELE_FLAG_SHOUQIN))
        {
            ShopUIData.Instance().SetFlag(ShopUIData.ELE_FLAG.ELE_FLAG_ESC_SALE_GOODS);
            ShopUIData.Instance().ClearFlag(ShopUIData.ELE_FLAG.ELE_FLAG_SHOUQIN);
        }


        // Recomputes the limit countdown every frame. Ticks divided by 10,000,000 gives whole
        // seconds, and the remaining time is m_nLimitTime minus the seconds elapsed since
        // m_nLimitTimeSinceStart. With a limit of 3600 and a start 1000 seconds ago, t is 2600 and
        // the value label shows that time. At zero or below, the label switches to the expired
        // text and the value is hidden.
        if (IsLimitTimeShop())
        {
            float t = ShopUIData.m_nLimitTime - (System.DateTime.Now.Ticks / 10000000L - ShopUIData.m_nLimitTimeSinceStart);
            if (t <= 0.0f)
            {
                m_pRefreshLable.text = TextIndex.SHOPUI_441_0;
                m_pRefreshValue.gameObject.SetActive(false);
            }
            else
            {
                m_pRefreshLable.text = TextIndex.SHOPUI_445_0;
                m_pRefreshValue.gameObject.SetActive(true);
                m_pRefreshValue.text = GetLimitTime();
            }
        }
        // Money labels refresh only when the owned amount of the shop currency changes, instead of
        // being rebuilt every frame.
        if (m_pTmpPrice != UtilTools.GetPriceValue(ShopUIData.m_nShopMoneyType))
        {
            m_pTmpPrice = UtilTools.GetPriceValue(ShopUIData.m_nShopMoneyType);
            RefreshMoney();
        }
        // Redraws the box-draw costs and ticks the free-draw cooldown every frame. It returns at
        // once while the box view is hidden.
        RefreshShopEquipBoxLootInfo();
    }

    /// <summary>
    /// An expired limited-time shop is refused with an error, using the same elapsed-seconds
    /// formula as Update. Otherwise the confirmation panel is opened on the next Update through a
    /// flag, not directly.
    /// </summary>
    private void OnRefreshShop(GameObject Button)
    {
        if (IsLimitTimeShop())
        {
            float t = ShopUIData.m_nLimitTime - (System.DateTime.Now.Ticks / 10000000L - ShopUIData.m_nLimitTimeSinceStart);
            if (t <= 0.0f)
            {
                UIManager.Instance().ShowErrorUI(TextIndex.SHOPUI_441_0);
                return;
            }
        }

        ShopUIData.Instance().SetFlag(ShopUIData.ELE_FLAG.ELE_FLAG_SHOW_REFRESH_PANEL);
        AudioManager.Instance().PlayUIAudio("ButtonOK");
    }

    /// <summary>
    /// Sends the refresh request for the current shop type. This handler does not hide the
    /// confirmation panel itself.
    /// </summary>
    private void OnRefreshShopOK(GameObject Button)
    {
        MessageSendManager.Instance().SendShopRefresh(ShopUIData.m_nShopType);
        AudioManager.Instance().PlayUIAudio("ButtonOK");
    }

    private void OnRefreshShopCancle(GameObject Button)
    {
        ShopUIData.Instance().SetFlag(ShopUIData.ELE_FLAG.ELE_FLAG_HIDE_REFRESH_PANEL);
        AudioManager.Instance().PlayUIAudio("ButtonOK");
    }

    /// <summary>
    /// Sends a single sell request. CheckSaleGoods fills ShopUIData.m_pSellGoodsList with the ids
    /// of the goods shown in the panel.
    /// </summary>
    private void OnSaleGoodsOK(GameObject Button)
    {
        MessageSendManager.Instance().SendOneKeySellProto();
        AudioManager.Instance().PlayUIAudio("ButtonOK");
    }

    private void OnSaleGoodsCancle(GameObject Button)
    {
        ShopUIData.Instance().SetFlag(ShopUIData.ELE_FLAG.ELE_FLAG_ESC_SALE_GOODS);
        AudioManager.Instance().PlayUIAudio("ButtonOK");
    }

    /// <summary>
    /// Sets BUY_GOODS so that the next Update builds the buy dialog through IniBuyGoodsInfo.
    /// </summary>
    private void OnShopGoodsBuy(GameObject Button)
    {
        ShopUIData.Instance().SetFlag(ShopUIData.ELE_FLAG.ELE_FLAG_BUY_GOODS);
        AudioManager.Instance().PlayUIAudio("ButtonOK");
    }

    /// <summary>
    /// Moves to the previous eligible shop in ShopUIData.s_pShopOrders, wrapping around. Nothing
    /// happens while the current shop is shop_zhuanpan or shop_WBShop, and nothing is sent if the
    /// current type is not in the list. The scan skips shop_zhuanpan, accepts shop_type_PVPShop
    /// only when the hero's m_SociatyID is non-empty, and accepts any other entry whose m_nLevel is
    /// at most the hero's level. Only SendShopDetail is issued here; this window is not changed
    /// directly.
    /// </summary>
    private void OnShopTypeChangeLeft( GameObject Button)
    {
        if (ShopUIData.m_nShopType == (int)shop_type.shop_zhuanpan || ShopUIData.m_nShopType == (int)shop_type.shop_WBShop)
        {
            return;
        }
        int index = 0;
        for (index = 0; index < ShopUIData.s_pShopOrders.Count; ++index)
        {
            if (ShopUIData.m_nShopType == ShopUIData.s_pShopOrders[index].m_nType)
                break;
        }
        if (index < ShopUIData.s_pShopOrders.Count)
        {
            int type = -1;
            for (int i = 0; i < ShopUIData.s_pShopOrders.Count; ++i)
            {
                // Adding Count - 1 before the modulo keeps the index non-negative: with 5 entries
                // and index 0, the next index is (0 + 4) % 5 = 4. Across Count steps the starting
                // entry is reached last, so the current shop can be requested again when no other
                // entry qualifies.
                index = (index + ShopUIData.s_pShopOrders.Count - 1) % ShopUIData.s_pShopOrders.Count;
                if (ShopUIData.s_pShopOrders[index].m_nType == (int)shop_type.shop_zhuanpan)
                {
                    continue;
                }
                if (ShopUIData.s_pShopOrders[index].m_nType == (int)shop_type.shop_type_PVPShop)
                {
                    if (HeroData.s_heroData.m_SociatyID != string.Empty && HeroData.s_heroData.m_SociatyID.Length != 0)
                    {
                        type = ShopUIData.s_pShopOrders[index].m_nType;
                        break;
                    }
                
                }
                else if (ShopUIData.s_pShopOrders[index].m_nLevel <= HeroData.s_heroData.m_Level)
                {
                    type = ShopUIData.s_pShopOrders[index].m_nType;
                    break;
                }
            }
            if (type != -1)
            {
                MessageSendManager.Instance().SendShopDetail(type);
            }
        }
        AudioManager.Instance().PlayUIAudio("ButtonOK");

    }

    /// <summary>
    /// Mirror of OnShopTypeChangeLeft. It scans forward through s_pShopOrders with the same skip
    /// and eligibility rules.
    /// </summary>
    private void OnShopTypeChangeRight( GameObject Button)
    {
        if (ShopUIData.m_nShopType == (int)shop_type.shop_zhuanpan || ShopUIData.m_nShopType == (int)shop_type.shop_WBShop)
        {
            return;
        }
        int index = 0;
        for (index = 0; index < ShopUIData.s_pShopOrders.Count; ++index)
        {
            if (ShopUIData.m_nShopType == ShopUIData.s_pShopOrders[index].m_nType)
                break;
        }

        if (index < ShopUIData.s_pShopOrders.Count)
        {
            int type = -1;
            for (int i = 0; i < ShopUIData.s_pShopOrders.Count; ++i)
            {
                // Forward step with wrap-around: with 5 entries, index 4 becomes (4 + 1) % 5 = 0.
                index = (index + 1) % ShopUIData.s_pShopOrders.Count;
                if (ShopUIData.s_pShopOrders[index].m_nType == (int)shop_type.shop_zhuanpan)
                {
                    continue;
                }
                if (ShopUIData.s_pShopOrders[index].m_nType == (int)shop_type.shop_type_PVPShop)
                {
                    if (HeroData.s_heroData.m_SociatyID != string.Empty && HeroData.s_heroData.m_SociatyID.Length != 0)
                    {
                        type = ShopUIData.s_pShopOrders[index].m_nType;
                        break;
                    }

                }
                else if (ShopUIData.s_pShopOrders[index].m_nLevel <= HeroData.s_heroData.m_Level)
                {
                    type = ShopUIData.s_pShopOrders[index].m_nType;
                    break;
                }
            }
            if (type != -1)
            {
                MessageSendManager.Instance().SendShopDetail(type);
            }
        }
        AudioManager.Instance().PlayUIAudio("ButtonOK");

    }

     /// <summary>
     /// Plays the click sound first. An expired limited-time shop shows the error and closes the
     /// buy dialog through ESC_BUY_INFO. The buy request is sent only when a goods entry is
     /// selected and m_BuyIndex is non-negative. The affordability and limit states that
     /// IniBuyGoodsInfo displays are not checked again here.
     /// </summary>
     private void OnShopGoodsBuyOK( GameObject Button)
     {
         AudioManager.Instance().PlayUIAudio("ButtonOK");
         if (IsLimitTimeShop())
         {
             float t = ShopUIData.m_nLimitTime - (System.DateTime.Now.Ticks / 10000000L - ShopUIData.m_nLimitTimeSinceStart);
             if (t <= 0.0f)
             {
                 UIManager.Instance().ShowErrorUI(TextIndex.SHOPUI_441_0);
                 ShopUIData.Instance().SetFlag(ShopUIData.ELE_FLAG.ELE_FALG_ESC_BUY_INFO);
                 return;
             }
         }
         if (ShopUIData.m_pBuyGoods != null && ShopUIData.m_BuyIndex >= 0)
         {
             MessageSendManager.Instance().SendShopBuy(ShopUIData.m_nShopType, ShopUIData.m_BuyIndex, ShopUIData.m_pBuyGoods.m_pGoods.id);
         }
     }
     /// <summary>
     /// Confirmation callback that sends the buy request for the current selection on OK, then
     /// unsubscribes itself after any button, like HandleMessage. It reads m_pBuyGoods without a
     /// null check, so the selection must still be set when the dialog is answered.
     /// </summary>
     public void HandleSweepOnceMessage(int id)
     {
         switch (id)
         {
             case (int)ConfirmationUI.ButtonID.BUT_OK:
                 {
                     MessageSendManager.Instance().SendShopBuy(ShopUIData.m_nShopType, ShopUIData.m_BuyIndex, ShopUIData.m_pBuyGoods.m_pGoods.id);
                     break;
                 }

         }
         ConfirmationUI.sConfirmationUI.clickEvent -= new ConfirmationUI.OnClickDelegate(this.HandleSweepOnceMessage);
         AudioManager.Instance().PlayUIAudio("ButtonOK");
     }

     /// <summary>
     /// Only soul goods have a hero tip. The actor is looked up by the goods id plus 1000, and
     /// nothing is shown when no actor data exists for that id.
     /// </summary>
     private void OnShopBuyHeroTip(GameObject pObj)
     {
         if (ShopUIData.m_pBuyGoods.m_pGoods.goodsType == goods_type.goods_type_soul)
         {
             ActorData actordata = null;
             actordata = ActorDataManager.Instance().GetActorData(1000 + ShopUIData.m_pBuyGoods.m_pGoods.id);
             if (actordata != null)
             {
                 UIManager.Instance().ShowHeroTip(actordata.m_ID);
             }
         }
     }

    /// <summary>
    /// Shared by the Cancel button and by clicks on the BuyInfo root. The dialog hides on the next
    /// Update.
    /// </summary>
    private void OnShopGoodsBuyCancle( GameObject Button)
    {
        ShopUIData.Instance().SetFlag(ShopUIData.ELE_FLAG.ELE_FALG_ESC_BUY_INFO);
        AudioManager.Instance().PlayUIAudio("ButtonOK");
    }

    /// <summary>
    /// Closing is deferred: Update sees SET_SHOP_DEPOT and calls ExitShopUI.
    /// </summary>
    private void OnCloseShopUI( GameObject Button)
    {
        ShopUIData.Instance().SetFlag(ShopUIData.ELE_FLAG.ELE_FLAG_SET_SHOP_DEPOT);
        AudioManager.Instance().PlayUIAudio("ButtonOK");
    }

    #region Class Method

    /// <summary>
    /// Scans the depot for rare goods and fills up to four sale slots. It also sums their recycle
    /// value per recycle type. When at least one item is found, it requests the sale panel through
    /// SHOW_SELL_GOODS. When none are found, every slot is hidden and the panel is not opened.
    /// </summary>
    private void CheckSaleGoods()
    {
        bool haveGoods = false;
        // The shared id list and the per-type totals are both rebuilt from scratch on each check.
        ShopUIData.m_pSellGoodsList.Clear();
        int nSaleGoodsCount = 0;
        m_pSaleGoodsDic.Clear();
        int i;
        // The scan stops after the fourth rare item, so any further rare goods are neither listed
        // nor counted in the totals.
        for (i = 0; i < ProtoDataManager.s_ProtoData_Depot.Count && nSaleGoodsCount < 4; ++i)
        {
            if (ProtoDataManager.s_ProtoData_Depot[i].goodsType == goods_type.goods_type_rare)
            {
                ShopUIData.m_pSellGoodsList.Add(ProtoDataManager.s_ProtoData_Depot[i].id);
                m_pSaleIcons[nSaleGoodsCount].spriteName = ProtoDataManager.s_ProtoData_Depot[i].imageId.ToString();
                m_pSaleQuality[nSaleGoodsCount].spriteName = UtilTools.GetItemBGByQulity(ProtoDataManager.s_ProtoData_Depot[i].qualityType, ProtoDataManager.s_ProtoData_Depot[i].goodsType);
                m_pSaleCount[nSaleGoodsCount].text = ProtoDataManager.s_ProtoData_Depot[i].countNumber.ToString();
                // The count label is filled but hidden; the count appears as a suffix on the name
                // instead.
                m_pSaleCount[nSaleGoodsCount].gameObject.SetActive(false);
                string goodsName = ProtoDataManager.s_ProtoData_Depot[i].name;
                // Only stacks get a suffix. For example, a count of 3 adds " *3" after the name.
                if (ProtoDataManager.s_ProtoData_Depot[i].countNumber > 1)
                {
                    goodsName += " *" + ProtoDataManager.s_ProtoData_Depot[i].countNumber;
                }
                m_pSaleName[nSaleGoodsCount].text = goodsName;
                // Each recycleAttriType accumulates count times the per-unit recycle value. Two
                // stacks of the same type with counts 2 and 3 and unit value 10 give 20 + 30 = 50.
                if (m_pSaleGoodsDic.ContainsKey(ProtoDataManager.s_ProtoData_Depot[i].recycleAttriType))
                {
                    m_pSaleGoodsDic[ProtoDataManager.s_ProtoData_Depot[i].recycleAttriType] += ProtoDataManager.s_ProtoData_Depot[i].countNumber * ProtoDataManager.s_ProtoData_Depot[i].recycleAttriValue;
                }
                else
                {
                    m_pSaleGoodsDic.Add(ProtoDataManager.s_ProtoData_Depot[i].recycleAttriType, ProtoDataManager.s_ProtoData_Depot[i].countNumber * ProtoDataManager.s_ProtoData_Depot[i].recycleAttriValue);
                }
                nSaleGoodsCount += 1;
                haveGoods = true;
            }
        }
        // Layout depends on how many slots are filled: three or four use the two-by-two positions,
        // two use a single row, and one is centred. Unused slots are hidden.
        for (i = 0; i < 4; i++)
        {
            if (i < nSaleGoodsCount)
            {
                m_pSaleObject[i].SetActive(true);
                if (nSaleGoodsCount >= 3)
                {
                    m_pSaleObject[i].transform.localPosition = GOODS_SALE_POS_4[i];
                }
                else if (nSaleGoodsCount == 2)
                {
                    m_pSaleObject[i].transform.localPosition = GOODS_SALE_POS_2[i];
                }
                else if (nSaleGoodsCount == 1)
                {
                    m_pSaleObject[i].transform.localPosition = GOODS_SALE_POS_1[i];
                }
            }
            else
            {
                m_pSaleObject[i].SetActive(false);
            }
        }
        if (haveGoods && nSaleGoodsCount > 0)
        {
            // Every price label is hidden first so totals from an earlier check do not linger.
            // Then one label is shown per currency type. Types beyond the number of labels are
            // dropped, because j keeps counting past the end of the list.
            foreach (UILabel item in m_pSalePricesValue)
            {
                item.gameObject.SetActive(false);
            }
            int j = 0;
            foreach (int key in m_pSaleGoodsDic.Keys)
            {
                if (j < m_pSalePricesValue.Count)
                {
                    m_pSalePricesValue[j].gameObject.SetActive(true);
                    m_pSalePricesValue[j].text = m_pSaleGoodsDic[key].ToString();
                    m_pSalePricesIcon[j].spriteName = UtilTools.GetPriceIcon1ByType(key);
                }
                j++;
            }
            // Toggling the table off and on and setting repositionNow makes UITable lay out again
            // using only the active labels, which closes gaps left by hidden ones.
            m_pSalseGrid.gameObject.SetActive(false);
            m_pSalseGrid.gameObject.SetActive(true);
            m_pSalseGrid.repositionNow = true;
            ShopUIData.Instance().SetFlag(ShopUIData.ELE_FLAG.ELE_FLAG_SHOW_SELL_GOODS);
        }
    }

    /// <summary>
    /// Closes the shop through UIManager and fades the UI Root/BlackBg overlay if it exists. This
    /// is the same overlay reset that OnDisable performs for some default shop types.
    /// </summary>
    private void ExitShopUI()
    {
        UIManager.Instance().CloseUI(GAMEUI.UI_SHOP);

        UISprite sprite = null;
        if (sprite == null)
        {
            GameObject go = GameObject.Find("UI Root/BlackBg");
            if (go != null)
                sprite = go.GetComponent<UISprite>();
        }
        if (sprite != null)
            sprite.alpha = 0.0f;
    }

    /// <summary>
    /// Fills the buy dialog from ShopUIData.m_pBuyGoods, which must be set before BUY_GOODS is
    /// raised because it is read without a null check. The dialog is placed on the side away from
    /// the touched item. Glyphs get a rotated, resized icon. When the goods' limit is not met, the
    /// price is replaced by a requirement text.
    /// </summary>
    public void IniBuyGoodsInfo()
    {
        m_pBuyPanel.SetActive(true);
        // The dialog's x position is mirrored rather than stored twice. With a prefab x of -300,
        // Abs gives 300, which is kept when m_TouchGoodsItemLeft is true and negated back to -300
        // otherwise.
        Vector3 localPos = m_pBuyPanel.transform.localPosition;
        localPos.x = Mathf.Abs(localPos.x);
        if (!ShopUIData.m_TouchGoodsItemLeft)
            localPos.x = -localPos.x;
        m_pBuyPanel.transform.localPosition = localPos;
        if (ShopUIData.m_pBuyGoods.m_pGoods.goodsType == goods_type.goods_type_glyph)
        {
            m_pBuyIcon.width = 55;
            m_pBuyIcon.height = 65;
            m_pBuyIcon.spriteName = UtilTools.GetGlyphSpriteByQualityType(ShopUIData.m_pBuyGoods.m_pGoods.qualityType);
            m_pBuyPot.gameObject.SetActive(false);
            m_pBuyChip.gameObject.SetActive(false);
            m_pBuyQuality.spriteName = UtilTools.GetItemBGByQulity(ShopUIData.m_pBuyGoods.m_pGoods.qualityType, ShopUIData.m_pBuyGoods.m_pGoods.goodsType);
            int angleId = ((goods_glyphs)ShopUIData.m_pBuyGoods.m_pGoods).holeId;
            // Rotates the glyph icon by 60 degrees per holeId while keeping the angle between -180
            // and 180. Ids 0 to 3 give 0, -60, -120 and -180. Ids 4 and 5 give 60 * 2 = 120 and 60
            // * 1 = 60, which are the same orientations as -240 and -300.
            if (angleId < 4)
            {
                m_pBuyIcon.transform.localEulerAngles = new Vector3(0.0f, 0.0f, -60 * angleId);
            }
            else
            {
                m_pBuyIcon.transform.localEulerAngles = new Vector3(0.0f, 0.0f, 60 * (6 - angleId));
            }
            


            m_pBuyGlyph.gameObject.SetActive(true);
            m_pBuyGlyph.spriteName = "Glyph" + ShopUIData.m_pBuyGoods.m_pGoods.imageId.ToString();
        }
        else
        {
            // Non-glyph goods reset the icon size and rotation, because the same widget may still
            // be shrunk and rotated from an earlier glyph selection.
            m_pBuyIcon.width = 70;
            m_pBuyIcon.height = 70;
            m_pBuyIcon.spriteName = ShopUIData.m_pBuyGoods.m_pGoods.imageId.ToString();
            m_pBuyPot.gameObject.SetActive(HeroUIData.Instance().CheckHeroEquipNeed(ShopUIData.m_pBuyGoods.m_pGoods.id));
            m_pBuyQuality.spriteName = UtilTools.GetItemBGByQulity(ShopUIData.m_pBuyGoods.m_pGoods.qualityType, ShopUIData.m_pBuyGoods.m_pGoods.goodsType);
            m_pBuyGlyph.gameObject.SetActive(false);
            m_pBuyIcon.transform.localEulerAngles = Vector3.zero;
        }
        string name = ShopUIData.m_pBuyGoods.m_pGoods.name;
        m_pBuyName.text = name;
        m_pBuyCount.text = ShopUIData.m_pBuyGoods.m_nCount.ToString();
        m_pBuyHasCount.text = ShopUIData.m_pBuyGoods.m_pGoods.countNumber.ToString();
        // The default text is the info followed by the detail. For glyphs it is overwritten below
        // with the two description lines plus the detail.
        m_pBuyInfo.text = ShopUIData.m_pBuyGoods.m_pGoods.GetInfo() + "\n" + ShopUIData.m_pBuyGoods.m_pGoods.GetDetail();
        if (ShopUIData.m_pBuyGoods.m_pGoods.goodsType == goods_type.goods_type_glyph)
        {
            // For glyphs, the label is first made very tall so the new text is not cut off while
            // it is measured, then shrunk to the printed height so the scroll view gets exact
            // bounds. Other goods use a fixed height of 170.
            m_pBuyInfo.height = 10000;
            m_pBuyInfo.text = ((goods_glyphs)ShopUIData.m_pBuyGoods.m_pGoods).desc2 + "\n[e83cf7]" + ((goods_glyphs)ShopUIData.m_pBuyGoods.m_pGoods).desc3 + "\n" + ShopUIData.m_pBuyGoods.m_pGoods.GetDetail();
            m_pBuyInfo.MarkAsChanged();
            m_pBuyInfo.height = (int)m_pBuyInfo.printedSize.y;
        }
        else
        {
            m_pBuyInfo.MarkAsChanged();
            m_pBuyInfo.height = 170;
        }
        // The info label's parent must carry a UIScrollView. Its bounds are recomputed after the
        // height change, and it returns to its start position.
        UIScrollView scroll = m_pBuyInfo.transform.parent.GetComponent<UIScrollView>();
        scroll.InvalidateBounds();
        scroll.ResetPosition();

        m_pBuyPriceTip.text = UtilTools.GetPriceTip(ShopUIData.m_pBuyGoods.m_nPriceType);
        m_pBuyPrice.text = ShopUIData.m_pBuyGoods.m_nPriceValue.ToString();
        // The price turns red when the owned amount of that currency is below the price; an equal
        // amount counts as affordable.
        if (UtilTools.GetPriceValue(ShopUIData.m_pBuyGoods.m_nPriceType) >= ShopUIData.m_pBuyGoods.m_nPriceValue)
        {
            m_pBuyPrice.color = ShopUIData.m_PriceNormalColor;
        }
        else
        {
            m_pBuyPrice.color = ShopUIData.m_PriceRedColor;
        }
        m_pBuyPriceType.spriteName = UtilTools.GetPriceIcon1ByType(ShopUIData.m_pBuyGoods.m_nPriceType);
        m_pBuyPriceType.gameObject.SetActive(true);
        m_pBuyPrice.gameObject.SetActive(true);
        m_pLimit.gameObject.SetActive(false);

        m_pBuyHeroTip.SetActive(ShopUIData.m_pBuyGoods.m_pGoods.goodsType == goods_type.goods_type_soul);

        // Limit type 1 compares mSociatyItem.level from HaveSociatyUIData, type 2 the hero level,
        // and type 3 m_Rank from PvpUIData, each against m_nLimitValue. When the value is below
        // the limit, the price and its icon are hidden and the requirement text plus the value is
        // shown. Any other limit type leaves the price visible.
        switch (ShopUIData.m_pBuyGoods.m_nLimitType)
        {
            case 1:
                if (HaveSociatyUIData.Instance().mSociatyItem.level < ShopUIData.m_pBuyGoods.m_nLimitValue)
                {
                    m_pBuyPriceType.gameObject.SetActive(false);
                    m_pBuyPrice.gameObject.SetActive(false);
                    m_pLimit.gameObject.SetActive(true);
                    m_pLimit.text = TextIndex.SHOPUI_79_0 + ShopUIData.m_pBuyGoods.m_nLimitValue.ToString();
                }
                break;
            case 2:
                if (HeroData.s_heroData.m_Level < ShopUIData.m_pBuyGoods.m_nLimitValue)
                {
                    m_pBuyPriceType.gameObject.SetActive(false);
                    m_pBuyPrice.gameObject.SetActive(false);
                    m_pLimit.gameObject.SetActive(true);
                    m_pLimit.text = TextIndex.SHOPUI_90_0 + ShopUIData.m_pBuyGoods.m_nLimitValue.ToString();
                }
                break;
            case 3:
                if (PvpUIData.Instance().m_Rank < ShopUIData.m_pBuyGoods.m_nLimitValue)
                {
                    m_pBuyPriceType.gameObject.SetActive(false);
                    m_pBuyPrice.gameObject.SetActive(false);
                    m_pLimit.gameObject.SetActive(true);
                    m_pLimit.text = TextIndex.SHOPUI_101_0 + ShopUIData.m_pBuyGoods.m_nLimitValue.ToString();
                }
                break;
            default:
                break;
        }
    }

    /// <summary>
    /// Shows the refresh confirmation with the refresh currency icon, the price and the times
    /// count. The count is wrapped in an NGUI colour tag that [-] closes.
    /// </summary>
    public void InitRefreshPanel()
    {
        m_pRefreshPanel.SetActive(true);
        
        m_pRefreshPriceType.spriteName = UtilTools.GetPriceIcon1ByType(ShopUIData.m_nRefreshType);
        m_pRefreshPrice.text = ShopUIData.m_nRefreshPrice.ToString();
        m_pTimes.text = TextIndex.SHOPUI_793_0 + "[EAA217]" + ShopUIData.m_nRefreshTimes.ToString() + "[-]";
    }

    /// <summary>
    /// Returns true when the owned amount is at least the price, so an exact match counts as
    /// enough.
    /// </summary>
    public bool CheckMoneyEnough(int type, int price)
    {
        if (UtilTools.GetPriceValue(type) >= price)
            return true;
        return false;
    }

    #endregion /Class Method

    #region MainContents

    /// <summary>
    /// Hides every existing goods item. InitShopUIData then reactivates only the first
    /// m_nGoodsCount, so extra items left from a larger earlier shop stay hidden.
    /// </summary>
    private void DepotShopGoodsDisable()
    {
        foreach (UnityEngine.Transform goods in ShopUIData.ShopContents.transform)
        {
            goods.gameObject.SetActive(false);
        }
    }

    #endregion /MainContents


    #region World Boss
    /// <summary>
    /// Only these two shop types run a countdown. Update, the refresh and buy handlers and
    /// InitShopUIData all branch on this check.
    /// </summary>
    private bool IsLimitTimeShop()
    {
        return ShopUIData.m_nShopType == (int)shop_type.shop_RuneShop || ShopUIData.m_nShopType == (int)shop_type.shop_WBShop;
    }

    /// <summary>
    /// Uses the same remaining-seconds formula as Update, clamped at zero so an expired shop shows
    /// zero rather than a negative time. The float is truncated to int before formatting.
    /// </summary>
    private string GetLimitTime()
    {
        float t = ShopUIData.m_nLimitTime - (System.DateTime.Now.Ticks / 10000000L - ShopUIData.m_nLimitTimeSinceStart);
        if (t <= 0.0f)
        {
            t = 0.0f;
        }
        return UtilTools.GetTimeStr((int)t);
    }

    #endregion /World Boss

    #region  EquipBox

    /// <summary>
    /// For each draw button, shows either the owned count of the draw item or the currency cost,
    /// with the cost in red when unaffordable. For the single draw, remaining free draws take
    /// precedence. The method does nothing while the box is inactive or its m_ID is -1.
    /// </summary>
    private void RefreshShopEquipBoxLootInfo()
    {
        if (!m_pEquipBox.activeSelf || ShopUIData.s_ShopEquipBoxInfo.m_ID == -1) return;
        this.m_pEquipMoneyTxt.text = UtilTools.GetPriceValue(ShopUIData.s_ShopEquipBoxInfo.m_CostType).ToString();
        this.m_pEquipScoreTxt.text = UtilTools.GetPriceValue(ShopUIData.s_ShopEquipBoxInfo.m_ScoreType).ToString();
        goods_base goodBase = DataManager.Instance().GetGoodsFromID(ShopUIData.s_ShopEquipBoxInfo.m_GoodsID);
        // The ten-draw shows the item count only when more than 10 are owned; 12 owned shows
        // "12/10". Otherwise it shows m_CostValue10 in the cost currency.
        if (goodBase.countNumber > 10) // enough to draw lot
        {
            m_pEquipLoot10Sprite.spriteName = goodBase.imageId.ToString();
            m_pEquipLoot10Info.text = goodBase.countNumber.ToString() + "/10";
        }
        else
        {
            m_pEquipLoot10Sprite.spriteName = UtilTools.GetPriceIcon1ByType(ShopUIData.s_ShopEquipBoxInfo.m_CostType);
            m_pEquipLoot10Info.text = ShopUIData.s_ShopEquipBoxInfo.m_CostValue10.ToString();
            if (UtilTools.GetPriceValue(ShopUIData.s_ShopEquipBoxInfo.m_CostType) < ShopUIData.s_ShopEquipBoxInfo.m_CostValue10)
                m_pEquipLoot10Info.color = Color.red;
            else
                m_pEquipLoot10Info.color = Color.white;
        }

        // While m_CurFreeTime is below m_TotalFreeTime a free single draw remains. It shows as a
        // countdown, or as the free text once m_CD reaches zero.
        if (ShopUIData.s_ShopEquipBoxInfo.m_CurFreeTime < ShopUIData.s_ShopEquipBoxInfo.m_TotalFreeTime)
        {
            m_pEquipLoot1Sprite.spriteName = UtilTools.GetPriceIcon1ByType(ShopUIData.s_ShopEquipBoxInfo.m_CostType);
            if (ShopUIData.s_ShopEquipBoxInfo.m_CD > 0.0f)
            {
                // m_CD is rounded for display and then reduced by the frame time, so this call is
                // what counts the cooldown down while the box view is active; 59.6 seconds
                // displays as 60.
                m_pEquipLoot1Info.text = UtilTools.GetTimeStr1(Mathf.RoundToInt(ShopUIData.s_ShopEquipBoxInfo.m_CD));
                ShopUIData.s_ShopEquipBoxInfo.m_CD -= Time.deltaTime;
            }
            else
            {
                m_pEquipLoot1Info.text = TextIndex.ALTARUI_167_0;
            }
        }
        else if (goodBase.countNumber > 0) // enough to draw 1 lot
        {
            m_pEquipLoot1Sprite.spriteName = goodBase.imageId.ToString();
            m_pEquipLoot1Info.text = goodBase.countNumber.ToString() + "/1";
        }
        else
        {
            m_pEquipLoot1Sprite.spriteName = UtilTools.GetPriceIcon1ByType(ShopUIData.s_ShopEquipBoxInfo.m_CostType);
            m_pEquipLoot1Info.text = ShopUIData.s_ShopEquipBoxInfo.m_CostValue1.ToString();
            if (UtilTools.GetPriceValue(ShopUIData.s_ShopEquipBoxInfo.m_CostType) < ShopUIData.s_ShopEquipBoxInfo.m_CostValue1)
                m_pEquipLoot1Info.color = Color.red;
            else
                m_pEquipLoot1Info.color = Color.white;
        }
    }

    /// <summary>
    /// Redraws the static parts of the box view: the currency icons, the tips and the showcase.
    /// Goods beyond the slot count are skipped but still advance the counter, and slots past the
    /// last goods are hidden. With 5 slots and 3 goods, slots 3 and 4 are hidden.
    /// </summary>
    private void RefreshShopEquipBox()
    {
        m_pEquipMoneySprite.spriteName = UtilTools.GetPriceIcon1ByType(ShopUIData.s_ShopEquipBoxInfo.m_CostType);
        m_pEquipScoreSprite.spriteName = UtilTools.GetPriceIcon1ByType(ShopUIData.s_ShopEquipBoxInfo.m_ScoreType);
        m_pEquipLoot1Tip.text = ShopUIData.s_ShopEquipBoxInfo.m_Tip1;
        m_pEquipLoot10Tip.text = ShopUIData.s_ShopEquipBoxInfo.m_Tip10;
        int HasGoodsCount = 0;
        foreach (int goodsID in ShopUIData.s_ShopEquipBoxInfo.m_ShowGoods)
        {
            if (HasGoodsCount < m_pEquipGoodsQuality.Count)
            {
                m_pEquipGoodsQuality[HasGoodsCount].gameObject.SetActive(true);
                goods_base goodBase = DataManager.Instance().GetGoodsFromID(goodsID);
                m_pEquipGoodsQuality[HasGoodsCount].spriteName = UtilTools.GetItemBGByQulity(goodBase.qualityType, goodBase.goodsType);
                m_pEquipGoodsIcons[HasGoodsCount].spriteName = goodBase.imageId.ToString();
            }
            HasGoodsCount += 1;
        }
        for (int i = HasGoodsCount; i < m_pEquipGoodsQuality.Count; i++)
        {
            m_pEquipGoodsQuality[i].gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// Rebuilds the visible shop after ShopUIData changes. shop_auction uses the box-draw view,
    /// with its item list under ShopContents2. Every other type uses the main grid plus a refresh
    /// or countdown label. In both views, items are children named 100 + i: existing ones are
    /// reactivated with m_bRefresh set, and missing ones are requested from ResManager. The money,
    /// arrows and shop name are refreshed last.
    /// </summary>
    private void InitShopUIData()
    {
        if (ShopUIData.m_nShopType == (int)shop_type.shop_auction)
        {
            m_pEquipBox.SetActive(true);
            m_pEquipShop.SetActive(false);
            m_pMainContents.gameObject.SetActive(false);
            // Every item is hidden first so that only indices below m_nGoodsCount show. With 3
            // goods, the names looked up are "100", "101" and "102".
            foreach (Transform itemTran in m_pEquipShopGird.transform)
            {
                itemTran.gameObject.SetActive(false);
            }
            for (int i = 0; i < ShopUIData.m_nGoodsCount; i++)
            {
                Transform goodsTrans = m_pEquipShopGird.transform.FindChild((100 + i).ToString());
                if (!goodsTrans)
                {
                    ResManager.Instance().LoadShopUIItem2(TextManager.GetUIDataPath("UI/UIData/UI_ShopItemUI"), i);
                }
                else
                {
                    goodsTrans.gameObject.SetActive(true);
                    goodsTrans.GetComponent<ShopItemUI>().m_bRefresh = true;
                }
            }
            // This list is repositioned and scrolled back on every entry, whereas the main grid
            // resets only when m_ResetWindow is set.
            m_pEquipShopGird.Reposition();
            m_pEquipShopScrollView.ResetPosition();
            this.pTipArrow1.InitY();
            
        }
        else
        {
            m_pMainContents.gameObject.SetActive(true);
            m_pEquipBox.SetActive(false);
            if (IsLimitTimeShop())
            {
                m_pRefreshLable.text = TextIndex.SHOPUI_871_0;// "次刷新时间倒计时："
                m_pRefreshValue.text = GetLimitTime();
                m_pRefreshValue.gameObject.SetActive(true);
            }
            else
            {
                m_pRefreshLable.text = TextIndex.SHOPUI_874_0;//"下次刷新时刻："
                m_pRefreshValue.text = ShopUIData.m_nRefrehTime;
                m_pRefreshValue.gameObject.SetActive(true);
            }
            
            DepotShopGoodsDisable();

            for (int i = 0; i < ShopUIData.m_nGoodsCount; i++)
            {
                Transform goodsTrans = ShopUIData.ShopContents.transform.FindChild((100 + i).ToString());
                if (!goodsTrans)
                {
                    ResManager.Instance().LoadShopUIItem( TextManager.GetUIDataPath("UI/UIData/UI_ShopItemUI"), i);
                }
                else
                {
                    goodsTrans.gameObject.SetActive(true);
                    goodsTrans.GetComponent<ShopItemUI>().m_bRefresh = true;
                }
            }
            // The layout is reset only when m_ResetWindow is set, and the flag is cleared first so
            // the reset applies once. Up to six goods are pivoted Top; more than six are pivoted
            // TopLeft.
            if (ShopUIData.m_ResetWindow)
            {
                ShopUIData.m_ResetWindow = false;
                if (ShopUIData.m_nGoodsCount <= 6)
                    ShopUIData.ShopContents.transform.parent.GetComponent<UIScrollView>().contentPivot = UIWidget.Pivot.Top;
                else
                    ShopUIData.ShopContents.transform.parent.GetComponent<UIScrollView>().contentPivot = UIWidget.Pivot.TopLeft;
                // ResetPosition runs both before and after the grid reposition and bounds
                // invalidation, so the scroll view ends up placed against the new item layout.
                ShopUIData.ShopContents.transform.parent.GetComponent<UIScrollView>().ResetPosition();
                ShopUIData.ShopContents.GetComponent<UIGrid>().Reposition();
                
                UIScrollView scroll = ShopUIData.ShopContents.transform.parent.GetComponent<UIScrollView>();
                scroll.InvalidateBounds();
                scroll.ResetPosition();
                this.pTipArrow.InitY();
            }
        }

        RefreshMoney();
        RefreshArrow();
        this.m_pShopName.text = ShopUIData.m_nShopName;
        // This runs after RefreshArrow, which sets the main arrows' visibility in both of its
        // branches, so this check overrides them. The box-draw arrows were already copied inside
        // RefreshArrow and are not changed here.
        if (ShopUIData.m_nShopDefaultType == (int)shop_type.shop_zhuanpan)
        {
            
            this.m_pLeftArrow.gameObject.SetActive(false);
            this.m_pRightArrow.gameObject.SetActive(false);
        }
        else
        {
            this.m_pLeftArrow.gameObject.SetActive(true);
            this.m_pRightArrow.gameObject.SetActive(true);
        }
        
    }

    /// <summary>
    /// Fills the neighbour shop names for the arrows by scanning s_pShopOrders from the current
    /// type in each direction. It uses the same PVP-shop and level rules as the change handlers,
    /// then copies the texts and arrow visibility to the box-draw arrows.
    /// </summary>
    private void RefreshArrow()
    {
        int index = 0;
        for (int j = 0; j < ShopUIData.s_pShopOrders.Count; ++j)
        {
            if (ShopUIData.m_nShopType == ShopUIData.s_pShopOrders[j].m_nType)
            {
                index = j;
                break;
            }
        }

        if (index < ShopUIData.s_pShopOrders.Count)
        {
            m_pLeftArrow.gameObject.SetActive(true);
            m_pRightArrow.gameObject.SetActive(true);
            int temp = index;
            for (int i = 0; i < ShopUIData.s_pShopOrders.Count; ++i)
            {
                // The left scan starts one entry before index. With 5 entries and index 0, i = 0
                // gives (0 - 0 + 4) % 5 = 4, and i = 1 gives 3.
                temp = (index - i + ShopUIData.s_pShopOrders.Count - 1) % ShopUIData.s_pShopOrders.Count;
                if (ShopUIData.s_pShopOrders[temp].m_nType == (int)shop_type.shop_type_PVPShop)
                {
                    if (HeroData.s_heroData.m_SociatyID != string.Empty && HeroData.s_heroData.m_SociatyID.Length != 0)
                    {
                        m_pLeftName.text = ShopUIData.s_pShopOrders[temp].m_pName;
                        break;
                    }
                }
                else if (ShopUIData.s_pShopOrders[temp].m_nLevel <= HeroData.s_heroData.m_Level)
                {
                    m_pLeftName.text = ShopUIData.s_pShopOrders[temp].m_pName;
                    break;
                }
            }
            temp = index;
            for (int i = 0; i < ShopUIData.s_pShopOrders.Count; ++i)
            {
                // The right scan starts one entry after index. With 5 entries and index 4, i = 0
                // gives (4 + 0 + 1) % 5 = 0.
                temp = (index + i + 1) % ShopUIData.s_pShopOrders.Count;
                if (ShopUIData.s_pShopOrders[temp].m_nType == (int)shop_type.shop_type_PVPShop)
                {
                    if (HeroData.s_heroData.m_SociatyID != string.Empty && HeroData.s_heroData.m_SociatyID.Length != 0)
                    {
                        m_pRightName.text = ShopUIData.s_pShopOrders[temp].m_pName;
                        break;
                    }
                }
                else if (ShopUIData.s_pShopOrders[temp].m_nLevel <= HeroData.s_heroData.m_Level)
                {
                    m_pRightName.text = ShopUIData.s_pShopOrders[temp].m_pName;
                    break;
                }
            }
        }
        else
        {
            m_pLeftArrow.gameObject.SetActive(false);
            m_pRightArrow.gameObject.SetActive(false);
        }

        // The box-draw arrows mirror the main ones, so whichever view is shown presents the same
        // neighbours.
        m_pEquipLeftName.text = m_pLeftName.text;
        m_pEquipRightName.text = m_pRightName.text;
        m_pEquipLeftArrow.SetActive(m_pLeftArrow.activeSelf);
        m_pEquipRightArrow.SetActive(m_pRightArrow.activeSelf);
    }

    /// <summary>
    /// Updates the currency labels for both views from ShopUIData. The box-draw money text copies
    /// the main label, including its currency tip, and the box shop sprite copies the main money
    /// sprite. The box money sprite itself uses the box cost type.
    /// </summary>
    private void RefreshMoney()
    {
        m_pMoneyType.spriteName = UtilTools.GetPriceIcon1ByType(ShopUIData.m_nShopMoneyType);
        m_pMoneyLable.text = UtilTools.GetPriceValue(ShopUIData.m_nShopMoneyType) + " " + UtilTools.GetPriceTip(ShopUIData.m_nShopMoneyType);
        m_pRefreshCostType.spriteName = UtilTools.GetPriceIcon1ByType(ShopUIData.m_nRefreshType);
        m_pRefreshCostValue.text = "x" + ShopUIData.m_nRefreshPrice.ToString();

        m_pEquipMoneySprite.spriteName = UtilTools.GetPriceIcon1ByType(ShopUIData.s_ShopEquipBoxInfo.m_CostType);
        m_pEquipShopMoneySprite.spriteName = m_pMoneyType.spriteName;
        m_pEquipMoneyTxt.text = m_pEquipShopMoneyTxt.text = m_pMoneyLable.text;
    }

    /// <summary>
    /// Opens the box-draw shop list, then resets its scroll position and bounds.
    /// </summary>
    private void OnEquipShopOpen(GameObject pObj)
    {
        m_pEquipShop.SetActive(true);
        m_pEquipShopScrollView.ResetPosition();
        m_pEquipShopScrollView.InvalidateBounds();
    }

    /// <summary>
    /// During a running guide with no free draws left, the guide is ended and no draw is sent.
    /// Otherwise a single draw is requested, and GainRewardsUI is given this handler as its repeat
    /// action.
    /// </summary>
    private void OnEquipShopLoot1(GameObject pObj)
    {
        if (GuideManager.CheckGuideRuning() && ShopUIData.s_ShopEquipBoxInfo.m_CurFreeTime >= ShopUIData.s_ShopEquipBoxInfo.m_TotalFreeTime)
        {
            GuideManager.sGuideManager.SetGuideOver();
            return;
        }
        MessageSendManager.Instance().Send600Proto(ShopUIData.s_ShopEquipBoxInfo.m_ID, 1, activity_equip_type.activity_equip_type_time, 0);
        GainRewardsUI.sConfirmationUI.SetAgain(OnEquipShopLoot1, 1);
    }

    /// <summary>
    /// Requests ten draws and registers this handler with GainRewardsUI as its repeat action, with
    /// a count of 10.
    /// </summary>
    private void OnEquipShopLoot110(GameObject pObj)
    {
        goods_base goodBase = DataManager.Instance().GetGoodsFromID(ShopUIData.s_ShopEquipBoxInfo.m_GoodsID);
        MessageSendManager.Instance().Send600Proto(ShopUIData.s_ShopEquipBoxInfo.m_ID, 10, activity_equip_type.activity_equip_type_time, 0);
        GainRewardsUI.sConfirmationUI.SetAgain(OnEquipShopLoot110, 10);
    }

    private void OnEquipShopClose(GameObject pObj)
    {
        m_pEquipShop.SetActive(false);
    }

    /// <summary>
    /// The clicked slot's object name is parsed as its index into m_ShowGoods. Names must be
    /// integers or int.Parse throws, and indices at or past the list size are ignored.
    /// </summary>
    private void OnClickGoodsItemDetail(GameObject pObj)
    {
        int idx = int.Parse(pObj.name);
        if (idx < ShopUIData.s_ShopEquipBoxInfo.m_ShowGoods.Count)
        {
            UIManager.Instance().ShowGoodsInfo(ShopUIData.s_ShopEquipBoxInfo.m_ShowGoods[idx]);
        }
    }

    #endregion /EquipBox
}
