/*
 * Drives the altar draw screen. Awake caches widgets by hierarchy path, builds two overlay cameras
 * and wires the buttons. Each draw button checks for a free draw, draw items or enough currency,
 * asks for confirmation when the glyph collection holds 200 or more entries, then SetStartRaffle
 * sends the draw request. Later stages are not callbacks: Update polls bit flags in the
 * AltarUIData singleton, handles each raised flag and clears it, so other code only sets a flag
 * and this view reacts on the next frame. Shared state lives in AltarUIData, MainUIData, HeroData
 * and the static free-draw timers on BuildFunctionPanel.
 */
using UnityEngine;
using System.Collections.Generic;

public class AltarNewUI : MonoBehaviour
{

    /// <summary>
    /// Gold altar widgets under the Left branch; the diamond ones below sit under Right. All are
    /// looked up once in Awake and only toggled or relabelled afterwards.
    /// </summary>
    GameObject mGoldRedPoint;
    UILabel mGoldOneConsume;
    UILabel mGoldFreeTimes;
    UILabel mGoldTenConsume;
    UILabel mGoldFreeCD;
    GameObject mDiamondCD;
    GameObject mGoldCD;
    GameObject mGoldFree;
    GameObject mDiamondRedPoint;
    UILabel mDiamondOneConsume;
    UILabel mDiamondFreeCD;
    UILabel mDiamondTenConsume;
    GameObject mNeedShowObject;
    GameObject mReceiveAward;
    GameObject mLeft;
    GameObject mRight;                          
    GameObject mLimitAltar;
    GameObject mBuildEffect;

    UILabel mReceiveTitle;//关于抽取到的物品的标题
    UISprite mPriceIcon;//再抽取一次需要的货币图标
    UILabel mPriceLabel;//再抽取一次需要的货币数量
    UILabel mAgainButtonLabel;//再抽取一次上面的文字
    GameObject mCloseObj;
    GameObject mBlackBg;
    GameObject mPanelBgObj;
    GameObject mPanelOneObj;
    UILabel mGetHeroCount;
    GameObject mMustGetObj;
    GameObject mCountGetObj;
    UISprite mDiamondOneIcon;

    /// <summary>
    /// Exactly ten result slots, IconFrame0 to IconFrame9. The result loops in Update never go past
    /// index 9.
    /// </summary>
    private GameObject[] IconFrame = new GameObject[10];
    /// <summary>
    /// Four preview icons of the limited altar. SetConfig fills them by position from showGoodsIds.
    /// </summary>
    private UISprite[] mLimitIconFrame = new UISprite[4];

    /// <summary>
    /// Created in Awake, shown in OnEnable and hidden in OnDisable. While the lantern rotates, its
    /// transform is copied from the main camera each frame.
    /// </summary>
    GameObject vidiconAltar;
    /// <summary>
    /// Spotlight camera that renders only layer 11. Update turns it on and off through the
    /// CAMERA_BUILDDING_OPEN, CAG_CLOSE and CAG_OPEN flags.
    /// </summary>
    Camera CameraBuilding;
    Camera cameraAltar;

    /// <summary>
    /// Seconds accumulated while LANTERN_ROTATION is set. Rotation ends once this reaches 2.7. It
    /// is reset in SetStartRaffle and when the rotation finishes.
    /// </summary>
    private float mRotationTime = 0f;//相机转动时间
    
    private Transform mBlackBgParent;

    /// <summary>
    /// Added at runtime in Awake. The two view-goods buttons set mViewType and then activate its
    /// object.
    /// </summary>
    private AltarGetPanelUI mGetPanelUI;

    UILabel mLimitCD;
    UILabel mLimitOneConsume;
    UILabel mLimitFiveConsume;
    GameObject mLimitCDObj;
    /// <summary>
    /// Every other method dereferences the references cached here, so this must have run first.
    /// Transform.Find returns null for a path missing from the prefab, and the following
    /// .gameObject then throws.
    /// </summary>
    void Awake()
    {
        mLeft = transform.Find("Left").gameObject;
        mRight = transform.Find("Right").gameObject;  
        mLimitAltar = transform.Find("Right2").gameObject;
        mLimitCDObj = mLimitAltar.transform.Find("CD").gameObject;
        mLimitCD = mLimitAltar.transform.Find("CD/Time").gameObject.GetComponent<UILabel>();
        mLimitOneConsume = mLimitAltar.transform.Find("PanelOne/RightOne/Label").gameObject.GetComponent<UILabel>();
        mLimitFiveConsume = mLimitAltar.transform.Find("Ten/Consume").gameObject.GetComponent<UILabel>();
        // Paths Panel/Icon0/Sprite to Panel/Icon3/Sprite, one per array slot.
        for(int i = 0;i< mLimitIconFrame.Length;++i)
        {
            mLimitIconFrame[i] = mLimitAltar.transform.Find("Panel/Icon"+i+"/Sprite").GetComponent<UISprite>();
        }
        mGoldCD = transform.Find("Left/CD").gameObject;
        mGoldFreeCD = transform.Find("Left/CD/Time").gameObject.GetComponent<UILabel>();

        mGoldOneConsume = transform.Find("Left/PanelOne/LeftOne/Label").gameObject.GetComponent<UILabel>();
        mDiamondOneIcon = transform.Find("Right/PanelOne/RightOne/Icon").gameObject.GetComponent<UISprite>();
        
        mGoldFreeTimes = transform.Find("Left/Free/Times").gameObject.GetComponent<UILabel>();
        mGoldTenConsume = transform.Find("Left/Ten/Consume").gameObject.GetComponent<UILabel>();
        mGoldRedPoint = transform.Find("Left/PanelOne/LeftOne/RedPoint").gameObject;
        mGoldFree = transform.Find("Left/Free").gameObject;
        
        mDiamondCD = transform.Find("Right/CD").gameObject;
        mDiamondRedPoint = transform.Find("Right/PanelOne/RightOne/RedPoint").gameObject;
        mDiamondOneConsume = transform.Find("Right/PanelOne/RightOne/Label").gameObject.GetComponent<UILabel>();
        mDiamondFreeCD = transform.Find("Right/CD/Time").gameObject.GetComponent<UILabel>();
        mDiamondTenConsume = transform.Find("Right/Ten/Consume").gameObject.GetComponent<UILabel>();

        mCloseObj = transform.Find("CloseWidget").gameObject;

        mReceiveAward = transform.Find("ReceiveAward").gameObject;

        mReceiveTitle = mReceiveAward.gameObject.transform.Find("AwardList/ReceiveTitle").gameObject.GetComponent<UILabel>();
        mPriceIcon = mReceiveAward.gameObject.transform.Find("AwardList/Show/AgainPrice/PriceIcon").gameObject.GetComponent<UISprite>();
        mPriceLabel = mReceiveAward.gameObject.transform.Find("AwardList/Show/AgainPrice/PriceLabel").gameObject.GetComponent<UILabel>();
        mAgainButtonLabel = mReceiveAward.gameObject.transform.Find("AwardList/Show/AgainButton/AgainLabel").gameObject.GetComponent<UILabel>();
        mNeedShowObject = mReceiveAward.gameObject.transform.Find("AwardList/Show").gameObject;
        mGetHeroCount = transform.FindChild("Right/Panel/Count/GetHeroCount").gameObject.GetComponent<UILabel>();
        mCountGetObj = transform.FindChild("Right/Panel/Count").gameObject;
        mMustGetObj = transform.FindChild("Right/Panel/MustGet").gameObject;

        // The panel component is attached here, not in the prefab, so each instance gets its own
        // AltarGetPanelUI.
        mGetPanelUI = transform.FindChild("GetPanel").gameObject.AddComponent<AltarGetPanelUI>();
        
        //设置事件监听
        UIEventListener.Get(transform.FindChild("Left/GetButton").gameObject).onClick = OnClickViewGoods1;
        UIEventListener.Get(transform.FindChild("Right/GetButton").gameObject).onClick = OnClickViewGoods2;
        UIEventListener.Get(transform.FindChild("Right2/Ten/Button").gameObject).onClick = OnClickLimitFive;
        UIEventListener.Get(transform.FindChild("Right2/PanelOne/RightOne/Button").gameObject).onClick = OnClickLimitOne;

        // Each slot gets an IconFrame component that knows its own index before Init runs. The
        // rest of the class reaches the slots through GetComponent<IconFrame>().
        for (int i = 0; i < 10; i++)
        {
            IconFrame[i] = mReceiveAward.transform.FindChild("AwardList/IconFrame" + i).gameObject;
            IconFrame icon = IconFrame[i].AddComponent<IconFrame>();
            icon._info.index = i;
            icon.Init();

            ResManager.Instance().LoadItemEffect("Effect/UI/wupin/guangyun lan", GAME_ITEM_EFFECT.GAME_ITEM_EFFECT_LAN);
            ResManager.Instance().LoadItemEffect("Effect/UI/wupin/guangyun zi", GAME_ITEM_EFFECT.GAME_ITEM_EFFECT_ZI);
            ResManager.Instance().LoadItemEffect("Effect/UI/wupin/guangyun jin", GAME_ITEM_EFFECT.GAME_ITEM_EFFECT_JIN);
            ResManager.Instance().LoadItemEffect("Effect/UI/baodian/baodian", GAME_ITEM_EFFECT.GAME_ITEM_EFFECT_BAODIAN);
        }

        // Overlay camera for layer 23 only. It starts as a copy of the main camera, then has its
        // depth, mask and clear flags overridden.
        vidiconAltar = new GameObject("vidiconAltar");
        cameraAltar = vidiconAltar.AddComponent<Camera>();
        cameraAltar.CopyFrom(CameraManager.Instance().m_Camera);
        // Depth 21 draws after cameras with lower depth. Clearing only depth keeps their image
        // underneath.
        cameraAltar.depth = 21;
        cameraAltar.cullingMask = (1 << 23);
        cameraAltar.clearFlags = CameraClearFlags.Depth;

        //祭坛聚光灯相机
        CameraBuilding = transform.Find("CameraBuild").gameObject.GetComponent<Camera>();
        CameraBuilding.CopyFrom(CameraManager.Instance().m_Camera);
        CameraBuilding.depth = 4;
        CameraBuilding.cullingMask = (1 << 11);
        CameraBuilding.clearFlags = CameraClearFlags.Depth;

        // The listener goes on the label's parent, the AgainButton object, not on the label
        // itself.
        mAgainButtonLabel.gameObject.transform.parent.gameObject.AddComponent<UIEventListener>().onClick = OnClickAgain;

        mReceiveAward.gameObject.transform.FindChild("AwardList/Show/ConfigButton").gameObject.AddComponent<UIEventListener>().onClick = OnClickCloseAward;

        //祭坛一次
        transform.FindChild("Left/PanelOne/LeftOne/Button").gameObject.AddComponent<UIEventListener>().onClick = OnClickGoldOne;

        //祭坛十次
        transform.FindChild("Left/Ten/Button").gameObject.AddComponent<UIEventListener>().onClick = OnClickGoldTen;

        //大祭坛一次
        transform.FindChild("Right/PanelOne/RightOne/Button").gameObject.AddComponent<UIEventListener>().onClick = OnClickDiamondOne;

        //大祭坛十次
        transform.FindChild("Right/Ten/Button").gameObject.AddComponent<UIEventListener>().onClick = OnClickDiamondTen;



        //panel上关闭按钮
        GameObject _closeBtn = transform.FindChild("CloseWidget").gameObject;
        // The click handler is attached to the first UISprite found under CloseWidget.
        _closeBtn.GetComponentInChildren<UISprite>().gameObject.AddComponent<UIEventListener>().onClick = OnClickClose;

        //关闭按钮位置初始化，iPhone5适配
        UtilTools.InitAnchors(transform.FindChild("CloseWidget").gameObject, null, 60, 68, -1, 1, false);

        // Stretches the background to cover the whole screen in UI units.
        UISprite bg = transform.FindChild("BG").GetComponent<UISprite>();
        UIRoot uiroot = UIManager.Instance().GetUIRoot().GetComponent<UIRoot>() as UIRoot;
        // Converts screen pixels to UIRoot units. For example, activeHeight 768 on a 2048x1536
        // screen gives a ratio of 0.5.
        float ratio = (float)uiroot.activeHeight / Screen.height;

        // With that ratio the size is 1024+2 by 768+2, one extra unit on each side beyond the
        // truncated size.
        bg.width = (int)(Screen.width * ratio) + 2;
        bg.height = (int)(Screen.height * ratio) + 2;
        // The limited altar stays hidden until SetConfig or a panel restore finds limited data.
        mLimitAltar.gameObject.SetActive(false);
    }

    /// <summary>
    /// Writes the view type before activating the panel, so the value is already set when the
    /// panel's own enable logic runs. Type 1 is the left altar and type 2 the right.
    /// </summary>
    private void OnClickViewGoods1(GameObject obj)
    {
        AltarUIData.Instance().mViewType = 1;
        mGetPanelUI.gameObject.SetActive(true);
    }
    private void OnClickViewGoods2(GameObject obj)
    {
        AltarUIData.Instance().mViewType = 2;
        mGetPanelUI.gameObject.SetActive(true);
    }
    //再次抽取刷新消耗逻辑
    private void RefreshAgainCommuse()
    {

        // Only a single diamond draw changes here. If the player holds goods 8016, the again price
        // shows that item's icon and a count such as "3/1"; otherwise it shows the diamond cost.
        // Update calls this when ALTAR_AGAIN_CONSUME is raised.
        if (AltarUIData.Instance().mAltarType == AltarType.DiamondOne)
        {
            goods_base goods = DataManager.Instance().GetGoodsFromID(8016);
            if (goods != null && goods.countNumber > 0)
            {
                mPriceIcon.spriteName = goods.imageId + "";
                mPriceLabel.text = goods.countNumber + "/1";
            }
            else
            {
                mPriceIcon.spriteName = "money_4";
                mPriceLabel.text = GameTools.AddComma(AltarManager.Instance().mAltarBase.mDiamondOneComuse);
            }
        }
    }
    /// <summary>
    /// Starts a draw of the given type and records it in AltarUIData.mAltarType. HandleMessage,
    /// OnClickAgain and the Update stages all read that value later to know which draw is running.
    /// </summary>
    private void SetStartRaffle(AltarType type)
    {
        //转动开始
        mRotationTime = 0f;
        AltarUIData.Instance().mAltarType = type;
        // Gold and diamond cases also prepare the result screen's title and the price of the again
        // button. Send600Proto gets the altar id and the number of draws: 1, 10, or 5 for the
        // limited altar.
        switch (type)
        {
            case AltarType.GoldOne:
                mReceiveTitle.text = TextIndex.ALTARUI_223_0;
                mAgainButtonLabel.text = TextIndex.ALTARUI_222_0;
                mPriceIcon.spriteName = "money_5";
                mPriceLabel.text = GameTools.AddComma(AltarManager.Instance().mAltarBase.mGoldOneComuse);
                MessageSendManager.Instance().Send600Proto(AltarUIData.Instance().goldID, 1, 1, 0);
                break;
            case AltarType.DiamondOne:
                mReceiveTitle.text = TextIndex.ALTARUI_242_0;
                mAgainButtonLabel.text = TextIndex.ALTARUI_222_0;
                mPriceIcon.spriteName = "money_4";
                mPriceLabel.text = GameTools.AddComma(AltarManager.Instance().mAltarBase.mDiamondOneComuse);
                MessageSendManager.Instance().Send600Proto(AltarUIData.Instance().diamondID, 1, 1, 0);
                break;
            case AltarType.DiamondTen:
                mReceiveTitle.text = TextIndex.ALTARUI_301_0;
                mAgainButtonLabel.text = TextIndex.ALTARUI_289_0;
                mPriceIcon.spriteName = "money_4";
                mPriceLabel.text = GameTools.AddComma(AltarManager.Instance().mAltarBase.mDiamondTenComuse);
                MessageSendManager.Instance().Send600Proto(AltarUIData.Instance().diamondID, 10, 1, 0);
                break;
            case AltarType.GoldTen:
                mReceiveTitle.text = TextIndex.ALTARUI_290_0;
                mAgainButtonLabel.text = TextIndex.ALTARUI_289_0;
                mPriceIcon.spriteName = "money_5";
                mPriceLabel.text = GameTools.AddComma(AltarManager.Instance().mAltarBase.mGoldTenComuse);
                MessageSendManager.Instance().Send600Proto(AltarUIData.Instance().goldID, 10, 1, 0);
                break;
            // Limited draws skip the labels because their results go through GainRewardsUI in
            // SetShowGoods, not the local award list.
            case AltarType.LimitOne:
                {
                    MessageSendManager.Instance().Send600Proto(AltarUIData.Instance().mLimitData.id, 1, 1, 0);
                    break;
                }
            case AltarType.LimitFive:
                {
                    MessageSendManager.Instance().Send600Proto(AltarUIData.Instance().mLimitData.id, 5, 1, 0);
                    break;
                }
        }
        // Plays for any type passed in, including types the switch does not handle.
        AudioManager.Instance().PlayNormalAudio("AltarOpen");
    }

    /// <summary>
    /// Callback for the insufficient-currency dialogs. Id 1 and 2 match the tags passed to Show in
    /// CheckGold and CheckDiamond.
    /// </summary>
    public void HandleMoneyMessage(int id)
    {
        // Gold shortfall sets the NORMAL_ALTAR main flag. Diamond shortfall opens recharge and
        // closes this screen.
        if (id == 1)
        {
            MainUIData.Instance().SetFlag((int)MainFlag.NORMAL_ALTAR, 0);
        }
        else if (id == 2)
        {
            MainUIData.Instance().EnterRechargeUI();
            UIManager.Instance().CloseUI(GAMEUI.UI_ALTAR, false, false);
        }

        // Unsubscribes itself, so each subscription made by a failed check fires at most once.
        ConfirmationUI.sConfirmationUI.clickEvent -= HandleMoneyMessage;
    }
    //提示会超容，是否转化成晶石。id=0时，转化成晶石，id=-1时，什么都不做
    public void HandleMessage(int id)
    {
        // On 0 it replays the draw stored in mAltarType by the click handler that opened the
        // dialog. On -1 it forgets that draw. Any other id only unsubscribes.
        switch (id)
        {
            case -1:
                {
                    AltarUIData.Instance().mAltarType = AltarType.None;
                    break;
                }
            case 0:
                {
                    SetStartRaffle(AltarUIData.Instance().mAltarType);
                    break;
                }
        }
        ConfirmationUI.sConfirmationUI.clickEvent -= HandleMessage;
    }
    //圣坛界面关闭
    void OnClickClose(GameObject obj)
    {
        // Closes through UIManager, so OnDisable runs the camera and flag reset. The two SetFlag
        // calls then update the main UI flags.
        UIManager.Instance().CloseUI(GAMEUI.UI_ALTAR, false, false);
        MainUIData.Instance().SetFlag(int.MinValue, 0);
        MainUIData.Instance().SetFlag((int)MainFlag.RELOAD_DATA, 0);
    }

    #region 消耗货币检测
    //检测金币
    public bool CheckGold(int _gold)
    {
        // Passes when the cost is at most the current gold; a cost of 500 with exactly 500 gold
        // passes. On a shortfall it always returns false. Players at or above
        // DIAN_JIN_SHOW_LVLIMIT get a confirmation dialog tagged 1; lower levels only get a red
        // pop message.
        if (_gold > HeroData.s_heroData.m_Gold)
        {
            if (HeroData.s_heroData.m_Level >= HeroData.DIAN_JIN_SHOW_LVLIMIT)
            {
                ConfirmationUI.sConfirmationUI.clickEvent += HandleMoneyMessage;
                ConfirmationUI.sConfirmationUI.Show(ConfirmationType.OK_And_Canel, TextIndex.MAINUIDATA_367_0, 1);
            }
            else
                PopMsgData.Instance().ShowPopMsg(TextIndex.ALTARUI_164_0, Color.red);
            return false;
        }
        return true;
    }
    //检测钻石
    public bool CheckDiamond(int _diamond, bool showConfirmation = true)
    {
        // On a shortfall it subscribes HandleMoneyMessage and shows a dialog tagged 2 before
        // returning false. Equal amounts pass.
        if (_diamond > HeroData.s_heroData.m_Diamond)
        {
            ConfirmationUI.sConfirmationUI.clickEvent += HandleMoneyMessage;
            ConfirmationUI.sConfirmationUI.Show(ConfirmationType.OK_And_Canel, TextIndex.MAINUIDATA_376_0, 2);

            return false;
        }
        return true;
    }
    //检测召唤卷数量 0:一次 1:十次
    public bool CheckHaveTools(int type)
    {
        // Counts goods 8016. Type 0 needs at least 1 and type 1 needs at least 10; for example,
        // holding 9 passes type 0 and fails type 1. A missing item record or any other type
        // returns false.
        goods_base goods = DataManager.Instance().GetGoodsFromID(8016);
        if (goods == null)
        {
            return false;
        }

        if (type == 0 && goods.countNumber >= 1)
        {
            return true;
        }
        else if (type == 1 && goods.countNumber >= 10)
        {
            return true;
        }
        return false;
    }
    #endregion

    void OnClickLimitOne(GameObject obj)
    {
        // A single limited draw costs oneAttrValue diamonds. The type is stored before the dialog
        // so that HandleMessage can start the same draw on confirm.
        if (CheckDiamond(AltarUIData.Instance().mLimitData.oneAttrValue))
        {
            if (RaltavioGlobal.GetSingleton().GetGlyphsAll().Count >= 200)
            {
                AltarUIData.Instance().mAltarType = AltarType.LimitOne;
                ConfirmationUI.sConfirmationUI.clickEvent += HandleMessage;
                ConfirmationUI.sConfirmationUI.Show(ConfirmationType.OK_And_Canel, TextIndex.ALTARUI_270_0);
            }
            else
            {
                SetStartRaffle(AltarType.LimitOne);
            }
        }
    }


    void OnClickLimitFive(GameObject obj)
    {
        // The five-draw price is tenAttrValue, and the request sends 5 draws.
        if (CheckDiamond(AltarUIData.Instance().mLimitData.tenAttrValue))
        {
            if (RaltavioGlobal.GetSingleton().GetGlyphsAll().Count >= 200)
            {
                AltarUIData.Instance().mAltarType = AltarType.LimitFive;
                ConfirmationUI.sConfirmationUI.clickEvent += HandleMessage;
                ConfirmationUI.sConfirmationUI.Show(ConfirmationType.OK_And_Canel, TextIndex.ALTARUI_270_0);
            }
            else
            {
                SetStartRaffle(AltarType.LimitFive);
            }
        }
    }
    //金币祭坛一次
    void OnClickGoldOne(GameObject obj)
    {
        // A free draw needs fewer than 5 normal draws and an expired gold cooldown. Because ||
        // short-circuits, CheckGold and its dialog only run when no free draw is available. For
        // example, normalCount 4 with CD 0 draws free, while normalCount 5 checks gold.
        if (((AltarUIData.Instance().normalCount < 5) && BuildFunctionPanel.sNormalFreeCD <= 0) || CheckGold(AltarManager.Instance().mAltarBase.mGoldOneComuse))
        {
            if (RaltavioGlobal.GetSingleton().GetGlyphsAll().Count >= 200)
            {
                AltarUIData.Instance().mAltarType = AltarType.GoldOne;
                ConfirmationUI.sConfirmationUI.clickEvent += HandleMessage;
                ConfirmationUI.sConfirmationUI.Show(ConfirmationType.OK_And_Canel, TextIndex.ALTARUI_270_0);
            }
            else
            {
                SetStartRaffle(AltarType.GoldOne);
            }
        }
    }
    //金币祭坛十次
    void OnClickGoldTen(GameObject obj)
    {
        // No free option for ten gold draws; only the gold check gates it.
        if (CheckGold(AltarManager.Instance().mAltarBase.mGoldTenComuse))
        {
            if (RaltavioGlobal.GetSingleton().GetGlyphsAll().Count >= 200)
            {
                AltarUIData.Instance().mAltarType = AltarType.GoldTen;
                ConfirmationUI.sConfirmationUI.clickEvent += HandleMessage;
                ConfirmationUI.sConfirmationUI.Show(ConfirmationType.OK_And_Canel, TextIndex.ALTARUI_270_0);
            }
            else
            {
                SetStartRaffle(AltarType.GoldTen);
            }
        }
    }
    //钻石祭坛一次
    void OnClickDiamondOne(GameObject obj)
    {
        // Payment is tried in this order: a free heroic draw (cooldown expired and sHeroCount
        // above 0), then one goods 8016, then diamonds. The diamond dialog only appears when both
        // earlier options fail.
        if (((BuildFunctionPanel.sHeroicFreeCD <= 0) && (BuildFunctionPanel.sHeroCount > 0)) || CheckHaveTools(0) || CheckDiamond(AltarManager.Instance().mAltarBase.mDiamondOneComuse))
        {
            if (RaltavioGlobal.GetSingleton().GetGlyphsAll().Count >= 200)
            {
                AltarUIData.Instance().mAltarType = AltarType.DiamondOne;
                ConfirmationUI.sConfirmationUI.clickEvent += HandleMessage;
                ConfirmationUI.sConfirmationUI.Show(ConfirmationType.OK_And_Canel, TextIndex.ALTARUI_270_0);
            }
            else
            {
                SetStartRaffle(AltarType.DiamondOne);
            }
        }
    }
    //钻石祭坛十次
    void OnClickDiamondTen(GameObject obj)
    {
        // Ten goods 8016 cover the draw; otherwise the diamond ten price must be affordable.
        if (CheckHaveTools(1) || CheckDiamond(AltarManager.Instance().mAltarBase.mDiamondTenComuse))
        {
            if (RaltavioGlobal.GetSingleton().GetGlyphsAll().Count >= 200)
            {
                AltarUIData.Instance().mAltarType = AltarType.DiamondTen;
                ConfirmationUI.sConfirmationUI.clickEvent += HandleMessage;
                ConfirmationUI.sConfirmationUI.Show(ConfirmationType.OK_And_Canel, TextIndex.ALTARUI_270_0);
            }
            else
            {
                SetStartRaffle(AltarType.DiamondTen);
            }
        }
    }

    //再次抽取
    void OnClickAgain(GameObject obj)
    {
        // Repeats the last draw stored in mAltarType. Limited and None types never change canBuy,
        // so they go straight to the glyph check.
        bool canBuy = true;
        switch (AltarUIData.Instance().mAltarType)
        {
            case AltarType.GoldOne:
                // CheckGold runs first and may show its dialog even when the free-draw test below
                // turns canBuy back to true.
                if (!CheckGold(AltarManager.Instance().mAltarBase.mGoldOneComuse))
                {
                    canBuy = false;
                }
                if ((AltarUIData.Instance().normalCount < 5) && (BuildFunctionPanel.sNormalFreeCD <= 0))
                {
                    canBuy = true;
                }
                break;
            case AltarType.GoldTen:
                if (!CheckGold(AltarManager.Instance().mAltarBase.mGoldTenComuse))
                {
                    canBuy = false;
                }
                break;
            case AltarType.DiamondOne:
                // Starts false and is raised by a free draw or an item; CheckDiamond is consulted
                // only if neither is available.
                canBuy = false;
                if ((BuildFunctionPanel.sHeroicFreeCD <= 0) && (BuildFunctionPanel.sHeroCount > 0) || CheckHaveTools(0))
                {
                    canBuy = true;
                }
                if (CheckHaveTools(0))
                {
                    canBuy = true;
                }
                if (!canBuy)
                {
                    if (CheckDiamond(AltarManager.Instance().mAltarBase.mDiamondOneComuse, false))
                    {
                        canBuy = true;
                    }
                }
                break;
            case AltarType.DiamondTen:
                canBuy = false;
                if (CheckHaveTools(1))
                {
                    canBuy = true;
                }
                if (!canBuy)
                {
                    if (CheckDiamond(AltarManager.Instance().mAltarBase.mDiamondTenComuse, false))
                    {
                        canBuy = true;
                    }
                }
                break;
        }

        // The confirmation path leaves mAltarType as it is, so HandleMessage replays the same
        // draw. When nothing can pay, the result view closes instead.
        if (canBuy)
        {
            if (RaltavioGlobal.GetSingleton().GetGlyphsAll().Count >= 200)
            {
                ConfirmationUI.sConfirmationUI.clickEvent += HandleMessage;
                ConfirmationUI.sConfirmationUI.Show(ConfirmationType.OK_And_Canel, TextIndex.ALTARUI_270_0);
            }
            else
            {
                SetStartRaffle(AltarUIData.Instance().mAltarType);
            }
        }
        else//返回到上一个界面
            OnClickCloseAward(null);
    }
    //物品展示界面关闭
    void OnClickCloseAward(GameObject obj)
    {
        // Resets every result slot, then restores the main panels. The limited panel comes back
        // only when limited data exists. OnClickAgain calls this with null; the argument is not
        // read.
        AudioManager.Instance().PlayUIAudio("ButtonOK");
        mReceiveAward.SetActive(false);

        for (int i = 0; i < IconFrame.Length; i++)
        {
            IconFrame icon = IconFrame[i].GetComponent<IconFrame>();
            icon.Instance();
        }

        mLeft.gameObject.SetActive(true);
        mRight.gameObject.SetActive(true);
        if (AltarUIData.Instance().mLimitData != null)
        {
            mLimitAltar.gameObject.SetActive(true);
        }
        mCloseObj.gameObject.SetActive(true);
        MainUIData.Instance().SetFlag((int)MainFlag.TAB_BUTTON, 1);
    }
    //刷新UI配置消耗
    void SetConfig()
    {
        // Applies configuration and free-draw state to both altars and, once per opening, to the
        // limited panel. Update calls this when RECONFIG is raised.
        AltarData mAltarData = AltarManager.Instance().mAltarBase;

        //金币祭坛
        if ((AltarUIData.Instance().normalCount < 5) && BuildFunctionPanel.sNormalFreeCD <= 0)
        {
            // Free text wrapped in NGUI colour markup, with the red point and free block shown in
            // place of the cooldown.
            mGoldOneConsume.text = "[ffbf27]" + TextIndex.ALTARUI_167_0 + "[-]";
            mGoldRedPoint.gameObject.SetActive(true);
            mGoldCD.gameObject.SetActive(false);
            mGoldFree.gameObject.SetActive(true);
        }
        else
        {
            mGoldOneConsume.text = GameTools.AddComma(mAltarData.mGoldOneComuse);
            mGoldRedPoint.gameObject.SetActive(false);
            mGoldCD.gameObject.SetActive(true);
            mGoldFree.gameObject.SetActive(false);
        }

        mGoldTenConsume.text = "x " + GameTools.AddComma(mAltarData.mGoldTenComuse);
        // Remaining free draws against the total: mFreeCounts 5 with normalCount 2 shows "( 3 / 5
        // )".
        mGoldFreeTimes.text = "( " + (mAltarData.mFreeCounts - AltarUIData.Instance().normalCount) + " / " + mAltarData.mFreeCounts + " )";

        //大祭坛
        if ((BuildFunctionPanel.sHeroicFreeCD <= 0) && (BuildFunctionPanel.sHeroCount > 0))//如果有免费次数
        {
            mDiamondOneConsume.text = "[ffbf27]" + TextIndex.ALTARUI_167_0 + "[-]";
            mDiamondCD.gameObject.SetActive(false);
            mDiamondRedPoint.gameObject.SetActive(true);
        }
        else
        {
            mDiamondRedPoint.gameObject.SetActive(false);
            // Without a free heroic draw, the single-draw price works as in RefreshAgainCommuse:
            // the held count of goods 8016 if any, else the diamond cost.
            goods_base goods = DataManager.Instance().GetGoodsFromID(8016);
            if (goods != null && goods.countNumber > 0)
            {
                mDiamondOneIcon.spriteName = goods.imageId + "";
                mDiamondOneConsume.text = goods.countNumber + "/1";
            }
            else
            {
                mDiamondOneIcon.spriteName = "money_4";
                mDiamondOneConsume.text = GameTools.AddComma(mAltarData.mDiamondOneComuse);
            }
            mDiamondCD.gameObject.SetActive(true);
            mDiamondFreeCD.text = TimeTools.GetTime((int)BuildFunctionPanel.sHeroicFreeCD);
        }
        mDiamondTenConsume.text = "x " + GameTools.AddComma(mAltarData.mDiamondTenComuse);
        // mToHeroCount picks the hint: 1 shows MustGet, 0 hides both hints, and any other value
        // shows the count label with that number.
        if (mAltarData.mToHeroCount == 1)
        {
            mMustGetObj.gameObject.SetActive(true);
            mCountGetObj.gameObject.SetActive(false);
        }
        else if (mAltarData.mToHeroCount == 0)
        {
            mMustGetObj.gameObject.SetActive(false);
            mCountGetObj.gameObject.SetActive(false);
        }
        else
        {
            mMustGetObj.gameObject.SetActive(false);
            mCountGetObj.gameObject.SetActive(true);
            mGetHeroCount.text = mAltarData.mToHeroCount + "";
        }
        // mUpdateLimintPanel is set in OnEnable and cleared at the end of this block. The layout
        // and limited panel are rebuilt only on the first RECONFIG after each opening.
        if(AltarUIData.Instance().mUpdateLimintPanel)//是否刷新限时祭坛
        {
            // Without limited data the two altars are placed symmetrically at x -188 and 188. With
            // it they move to -315 and 0.
            if(AltarUIData.Instance().mLimitData == null)
            {
                mLimitAltar.gameObject.SetActive(false);
                Vector3 mLeftPos = mLeft.transform.localPosition;
                mLeftPos.x = -188f;
                mLeft.transform.localPosition = mLeftPos;
                Vector3 mRightPos = mRight.transform.localPosition;
                mRightPos.x = 188f;
                mRight.transform.localPosition = mRightPos;
            }
            else
            {
                Vector3 mLeftPos = mLeft.transform.localPosition;
                mLeftPos.x = -315f;
                mLeft.transform.localPosition = mLeftPos;
                Vector3 mRightPos = mRight.transform.localPosition;
                mRightPos.x = 0;
                mRight.transform.localPosition = mRightPos;
                if (AltarUIData.Instance().mLimitData.cdTime <= 0)//不展示cd时间
                {
                    mLimitCDObj.gameObject.SetActive(false);
                }
                else
                {
                    mLimitCDObj.gameObject.SetActive(false);
                    mLimitCD.text = TimeTools.GetTime(AltarUIData.Instance().mLimitData.cdTime);
                }
                // Limited prices are shown as plain numbers, without AddComma.
                mLimitFiveConsume.text = AltarUIData.Instance().mLimitData.tenAttrValue.ToString();
                mLimitOneConsume.text = AltarUIData.Instance().mLimitData.oneAttrValue.ToString();
                // Fills the preview icons by position, so showGoodsIds needs at most four ids to
                // stay within mLimitIconFrame.
                for(int i = 0;i< AltarUIData.Instance().mLimitData.showGoodsIds.Count;++i)
                {
                    goods_Hero goods = DataManager.Instance().GetGoodsFromID(AltarUIData.Instance().mLimitData.showGoodsIds[i]) as goods_Hero;
                    // The frame background is chosen from the item's quality and type; the inner
                    // sprite uses the item image.
                    mLimitIconFrame[i].transform.parent.gameObject.GetComponent<UISprite>().spriteName = UtilTools.GetItemBGByQulity(goods.qualityType, goods.goodsType);
                    mLimitIconFrame[i].spriteName = goods.imageId.ToString();
                }
                mLimitAltar.gameObject.SetActive(true);
            }
            AltarUIData.Instance().mUpdateLimintPanel = false;
        }
    }


    void OnEnable()
    {
        // The main UI is shown again first, because this screen is meant to appear over it.
        UIManager.Instance().ShowUI(GAMEUI.UI_MAIN, HidenUIType.NO);//界面需要显示主界面，所以以防主界面被其他显示在祭坛关闭以后要再次打开

        // Requests fresh altar data. The limited panel is then marked for one rebuild on the next
        // SetConfig.
        MessageSendManager.Instance().Send601Proto();
        AltarUIData.Instance().mUpdateLimintPanel = true;
        MainUIData.Instance().MainUIFlagInit();
        if (vidiconAltar != null)
            vidiconAltar.SetActive(true);

        mReceiveAward.SetActive(false);
        // Moves the altar building to the UI_BUILDING layer while the screen is open. OnDisable
        // moves it back.
        MainUIData.Instance().ChangeLayer(BuildingListUI.sBuilding.gameObject, (int)LAYER_TYPE.UI_BUILDING);

        //随着祭坛聚光灯位置变化
        CameraBuilding.CopyFrom(CameraManager.Instance().m_Camera);

        //打开祭坛后相机会自动比例调整相机的位置
        CameraBuilding.depth = 4;
        // CopyFrom overwrote depth, mask and clear flags with the main camera's, so they are set
        // again here.
        CameraBuilding.cullingMask = (1 << 11);
        CameraBuilding.clearFlags = CameraClearFlags.Depth;
        mLeft.SetActive(true);
        mRight.SetActive(true);
        if (AltarUIData.Instance().mLimitData != null)
        {
            mLimitAltar.gameObject.SetActive(true);
        }
        mCloseObj.gameObject.SetActive(true);
        mGoldCD.gameObject.SetActive(false);

        // The altar effect is a child of building 1003. It is looked up once, cached, and kept
        // hidden until the lantern rotation starts.
        if (mBuildEffect == null)
            mBuildEffect = TouchManager.GetBuilding(1003).gameObject.transform.FindChild("jitanzhaohuan").gameObject;
        mBuildEffect.gameObject.SetActive(false);
    }
    void OnDisable()
    {
        // Undoes what the open screen changed: the black background alpha, the overlay camera and
        // the altar and main UI flags. Clearing the flags stops any half-finished stage from
        // resuming on the next opening.
        BuildingCamera.s_BlackBg.alpha = 0;
        vidiconAltar.SetActive(false);
        AltarUIData.Instance().ClearAllFlag();
        MainUIData.Instance().MainFlagClear();
        //关闭祭坛后，相机坐标位置重置，消除影响
        SceneManager.Instance().ResetCityCamera();
        // ResetCityCamera undoes the rotation applied to the main camera. The building then
        // returns to its default layer.
        TouchManager.sTouchManager.ShowBuildingFunction();
        MainUIData.Instance().ChangeLayer(BuildingListUI.sBuilding.gameObject);
    }
    //展示获取物品界面
    void SetShowGoods()
    {
        // Used for limited draws at the end of the rotation. It copies each drawn id and count
        // into GoodsItem entries for GainRewardsUI, with CloseRewardsPanel as the close callback.
        NList<drawcard.DrawCardItem> itemList = AltarUIData.Instance().itemList;

        List<common.GoodsItem> goods = new List<common.GoodsItem>();
        drawcard.DrawCardItem _item = null;

        for (int i = 0; i < itemList.size; i++)
        {
            _item = itemList[i];

            common.GoodsItem _goodsItem = new common.GoodsItem();
            _goodsItem.goodsId = _item.goodsItem.goodsId;
            _goodsItem.num = _item.goodsItem.num;

            goods.Add(_goodsItem);
        }

        GainRewardsUI.sConfirmationUI.RefreshGoodsRewards(goods, null, CloseRewardsPanel, true);

        // set按钮再抽取
        if (AltarUIData.Instance().mAltarType == AltarType.LimitOne)
        {
            // Only LimitOne and LimitFive reach here, so the else branch serves the five-draw
            // type.
            GainRewardsUI.sConfirmationUI.SetAgain(OnClickLimitOne, 1);
        }
        else
        {
            GainRewardsUI.sConfirmationUI.SetAgain(OnClickLimitFive, 5);
        }
    }
    /// <summary>
    /// Restores the main panels after GainRewardsUI closes. Unlike OnClickCloseAward, it leaves the
    /// result slots and audio alone.
    /// </summary>
    public void CloseRewardsPanel()
    {

        mLeft.gameObject.SetActive(true);
        mRight.gameObject.SetActive(true);
        if (AltarUIData.Instance().mLimitData != null)
        {
            mLimitAltar.gameObject.SetActive(true);
        }
        mCloseObj.gameObject.SetActive(true);
        MainUIData.Instance().SetFlag((int)MainFlag.TAB_BUTTON, 1);
    }
    void Update()
    {
        #region 金币祭坛免费冷却倒计时
        // activeSelf guards make SetActive run only when the cooldown state changes. The countdown
        // text itself is refreshed every frame.
        if (BuildFunctionPanel.sNormalFreeCD > 0)//如果有冷却时间
        {
            if (!mGoldCD.activeSelf)//冷却时间不显示时
            {
                mGoldCD.gameObject.SetActive(true);
                mGoldFree.gameObject.SetActive(false);
                mGoldRedPoint.gameObject.SetActive(false);
            }
            mGoldFreeCD.text = TimeTools.GetTime((int)BuildFunctionPanel.sNormalFreeCD);
        }
        else
        {
            if (mGoldCD.activeSelf)//冷却时间显示时
            {
                mGoldCD.gameObject.SetActive(false);
                mGoldFree.gameObject.SetActive(true);
                // Once the cooldown ends, the red point appears only if free draws remain.
                if (AltarUIData.Instance().normalCount < 5)
                    mGoldRedPoint.gameObject.SetActive(true);
            }
            // While the result view shows a single gold draw, the again price switches to the free
            // text as soon as a free draw is available.
            if (mReceiveAward.activeSelf && AltarUIData.Instance().mAltarType == AltarType.GoldOne)
            {
                if (AltarUIData.Instance().normalCount < 5)
                    mPriceLabel.text = "[ffbf27]" + TextIndex.ALTARUI_167_0 + "[-]";
            }
        }
        #endregion

        #region 限时祭坛冷却
        if(AltarUIData.Instance().mLimitEndTime > 0)
        {
            // Counts the limited timer down by frame time. The int cast truncates, so 3.7 seconds
            // displays as 3.
            AltarUIData.Instance().mLimitEndTime -= Time.deltaTime;
            mLimitCD.text = TimeTools.GetTime((int)AltarUIData.Instance().mLimitEndTime);
        }
        #endregion
        #region 钻石祭坛免费冷却倒计时
        // Same cooldown handling for the heroic altar. Here the red point follows the cooldown
        // alone.
        if (BuildFunctionPanel.sHeroicFreeCD > 0)//如果有冷却时间
        {
            if (!mDiamondCD.activeSelf)//冷却时间不显示时
            {
                mDiamondCD.gameObject.SetActive(true);
                mDiamondRedPoint.gameObject.SetActive(false);
            }
            mDiamondFreeCD.text = TimeTools.GetTime((int)BuildFunctionPanel.sHeroicFreeCD);
        }
        else
        {
            if (mDiamondCD.activeSelf)//冷却时间显示时
            {
                mDiamondCD.gameObject.SetActive(false);
                mDiamondRedPoint.gameObject.SetActive(true);
            }
            if (mReceiveAward.activeSelf && AltarUIData.Instance().mAltarType == AltarType.DiamondOne)
                mPriceLabel.text = "[ffbf27]" + TextIndex.ALTARUI_167_0 + "[-]";
        }
        #endregion



        #region 消息添加flag
        //请求消息完成后，将消耗从RECONFIG状态拿到外面刷新
        if (AltarUIData.Instance().CheckFlag((uint)AltarFlag.ALTAR_AGAIN_CONSUME, 0))
        {
            // Each flag block below runs once per raise and clears its flag, so the step is not
            // repeated on later frames.
            RefreshAgainCommuse();
            AltarUIData.Instance().ClearFlag((uint)AltarFlag.ALTAR_AGAIN_CONSUME, 0);
        }
        //请求消息完成后，既（种子流程以后）第一次打开祭坛界面时，刷新祭坛配置
        if (AltarUIData.Instance().CheckFlag((uint)AltarFlag.RECONFIG, 0))
        {
            SetConfig();
            // When the guide is at step 15 of Guide_NewGuide2, the first reconfiguration advances
            // it.
            if (GuideManager.CheckGuideRuning())
            {
                if (GuideManager.sGuideManager.CheckGuideStep(GuideType.Guide_NewGuide2, 15))
                    GuideManager.sGuideManager.Next();
            }
            AltarUIData.Instance().ClearFlag((uint)AltarFlag.RECONFIG, 0);
        }
        //吸入灯光后，展示聚光灯并且播放进入动画
        if (AltarUIData.Instance().CheckFlag((uint)AltarFlag.INTO_ALTAR, 0))
        {
            // Entering the altar hides every panel and hands the entry animation to the main UI
            // through PLAY_ANIM.
            mLeft.gameObject.SetActive(false);
            mRight.gameObject.SetActive(false);
            mLimitAltar.gameObject.SetActive(false);
            mCloseObj.gameObject.SetActive(false);
            mReceiveAward.gameObject.SetActive(false);
            MainUIData.Instance().SetFlag((int)MainFlag.PLAY_ANIM, 1);
            AltarUIData.Instance().ClearFlag((uint)AltarFlag.INTO_ALTAR, 0);
        }

        //帧动画完成後开始播放球转动
        if (AltarUIData.Instance().CheckFlag((uint)AltarFlag.LANTERN_ROTATION, 0))
        {
            // Rotation lasts about 2.7 seconds of frame time. angle is applied per frame, so the
            // total turn depends on frame rate: at 60 fps, roughly 162 steps.
            if (mRotationTime < 2.7f)//转动时间未到时继续转动
            {
                mRotationTime += Time.deltaTime;
                // Orbits the main camera around the altar building's position.
                CameraManager.Instance().m_Camera.transform.RotateAround(BuildingListUI.sBuilding.gameObject.transform.position, AltarUIData.Instance().axis, AltarUIData.Instance().angle);//绕着场景中的某个点围绕某一轴旋转
                //随着祭坛聚光灯位置变化
                cameraAltar.transform.position = CameraManager.Instance().m_Camera.transform.position;
                // Both overlay cameras copy the main camera's pose so their layers stay aligned
                // with the scene.
                cameraAltar.transform.rotation = CameraManager.Instance().m_Camera.transform.rotation;
                CameraBuilding.transform.position = CameraManager.Instance().m_Camera.transform.position;
                CameraBuilding.transform.rotation = CameraManager.Instance().m_Camera.transform.rotation;
                if (mBuildEffect != null && !mBuildEffect.activeSelf)
                    mBuildEffect.SetActive(true);

            }
            else
            {
                // When rotation ends, the building layer is reapplied and the flag and timer are
                // reset.
                MainUIData.Instance().ChangeLayer(BuildingListUI.sBuilding.gameObject, (int)LAYER_TYPE.UI_BUILDING);
                AltarUIData.Instance().ClearFlag((uint)AltarFlag.LANTERN_ROTATION, 0);
                mRotationTime = 0f;
                // Limited draws show results through GainRewardsUI. Other draws continue to
                // START_SHOW below.
                if (AltarUIData.Instance().mAltarType == AltarType.LimitOne || AltarUIData.Instance().mAltarType == AltarType.LimitFive)
                {
                    SetShowGoods();
                }
                else
                {
                    AltarUIData.Instance().SetFlag((uint)AltarFlag.START_SHOW, 0);
                }
                if (mBuildEffect != null && mBuildEffect.activeSelf)
                    mBuildEffect.SetActive(false);
            }
        }
        //处理包裹开启
        if (AltarUIData.Instance().CheckFlag((uint)AltarFlag.START_SHOW, 0))
        {
            //中间展示完成后播放背景消失动画
            if (!mReceiveAward.activeSelf)
            {
                // Fills the result slots from itemList, at most ten because of the break at index
                // 9.
                mReceiveAward.SetActive(true);
            }
            for (int i = 0; i < AltarUIData.Instance().itemList.size; i++)
            {
                if (i > 9)
                    break;
                IconFrame icon = IconFrame[i].GetComponent<IconFrame>();
                icon.Instance();
                IconFrameInfo im = icon._info;
                im.type = AltarUIData.Instance().itemList[i].type;
                // A type above 0 marks the slot for the hero presentation that SET_SHOW runs when
                // it reaches this slot.
                if (im.type > 0)
                {
                    im.init = true;
                }
                else
                {
                    im.init = false;
                }
                im.id = AltarUIData.Instance().itemList[i].goodsItem.goodsId;

                goods_base goods = DataManager.Instance().GetGoodsFromID(im.id);
                string name = "";
                // Items that are not heroes take their quality and icon from SetInfo. The other
                // branch clears the icons, shows the head image and uses the green quality
                // background.
                if (goods != null && goods.goodsType != goods_type.goods_type_hero)
                {
                    im.quality = goods.qualityType;
                    icon.SetInfo(goods);
                    name = goods.name;
                }
                else
                {
                    icon.CloseAllIcon();

                    icon.HeroIcon.GetComponent<UISprite>().spriteName = goods.imageId + "";
                    im.quality = (int)HeroData.Quality.GREEN;
                    icon.GetComponent<UISprite>().spriteName = "HeadBg_" + im.quality;
                    name = goods.name;
                }

                int num = AltarUIData.Instance().itemList[i].goodsItem.num;
                im.num = num;
				icon.SetCount(num, name);
                IconFrame[i].SetActive(true);
                IconFrame[i].GetComponent<IconFrame>().Instance();

            }
            // Only slot 0 gets its Destination here: (0, -30) for single draws and (-280, 40) for
            // multi draws.
            IconFrame temp = IconFrame[0].GetComponent<IconFrame>();
            if (AltarUIData.Instance().mAltarType == AltarType.GoldOne || AltarUIData.Instance().mAltarType == AltarType.DiamondOne)
            {
                temp.Destination.x = 0;
                temp.Destination.y = -30;
            }
            else
            {
                temp.Destination.x = -280;
                temp.Destination.y = 40;
            }

            // Hands over to SET_SHOW and empties itemList, so the slots now hold the only copy of
            // this result.
            AltarUIData.Instance().ClearFlag((uint)AltarFlag.START_SHOW, 0);
            AltarUIData.Instance().SetFlag((uint)AltarFlag.SET_SHOW, 0);
            AltarUIData.Instance().itemList.Clear();
        }

        //按下物品计数时
        if (AltarUIData.Instance().count == 40)
        {
            // When count is exactly 40, the halo and blast effect objects from AltarUIData are
            // moved under the ten slots and handed to them. Each of the four lists needs at least
            // ten entries.
            for (int i = 0; i < 10; i++)
            {
                IconFrame icon = IconFrame[i].GetComponent<IconFrame>();
                GameObject itemBlue = AltarUIData.Instance().ItemHaloBlue[i];
                GameObject itemPurple = AltarUIData.Instance().ItemHaloPurple[i];
                GameObject itemOrange = AltarUIData.Instance().ItemHaloOrange[i];
                GameObject ItemBlast = AltarUIData.Instance().ItemBlast[i];
                ItemBlast.transform.parent = IconFrame[i].transform;
                itemBlue.transform.parent = IconFrame[i].transform;
                itemPurple.transform.parent = IconFrame[i].transform;
                itemOrange.transform.parent = IconFrame[i].transform;
                icon.ItemBlast = ItemBlast;
                icon.ItemHaloBlue = itemBlue;
                icon.ItemHaloPurple = itemPurple;
                icon.ItemHaloOrange = itemOrange;
            }
            // The lists are emptied and count is reset, so the effects are handed over only once.
            AltarUIData.Instance().ItemHaloBlue.Clear();
            AltarUIData.Instance().ItemHaloPurple.Clear();
            AltarUIData.Instance().ItemHaloOrange.Clear();
            AltarUIData.Instance().ItemBlast.Clear();
            AltarUIData.Instance().count = 0;
        }

        //祭坛场景相机打开
        if (AltarUIData.Instance().CheckFlag((uint)AltarFlag.CAMERA_BUILDDING_OPEN, 0))
        {
            // Camera toggles raised by other code. CAG_CLOSE and CAG_OPEN also hide or show the
            // result view together with the spotlight camera.
            CameraBuilding.gameObject.SetActive(true);
            AltarUIData.Instance().ClearFlag((uint)AltarFlag.CAMERA_BUILDDING_OPEN, 0);
        }
        //祭坛场景相机关闭
        if (AltarUIData.Instance().CheckFlag((uint)AltarFlag.CAG_CLOSE, 0))
        {
            CameraBuilding.gameObject.SetActive(false);
            mReceiveAward.SetActive(false);
            AltarUIData.Instance().ClearFlag((uint)AltarFlag.CAG_CLOSE, 0);

        }
        //祭坛场景相机打开
        if (AltarUIData.Instance().CheckFlag((uint)AltarFlag.CAG_OPEN, 0))
        {
            CameraBuilding.gameObject.SetActive(true);
            mReceiveAward.SetActive(true);
            AltarUIData.Instance().ClearFlag((uint)AltarFlag.CAG_OPEN, 0);
        }

        //控制xuli帧
        if (AltarUIData.Instance().CheckFlag((uint)AltarFlag.SET_SHOW, 0))
        {
            if (!mReceiveAward.activeSelf)
            {
                mReceiveAward.SetActive(true);
            }
            // The again and confirm controls stay hidden while slots are animating.
            if (mNeedShowObject.activeSelf)
            {
                mNeedShowObject.gameObject.SetActive(false);
            }
            //控制icon移动
            IconFrame temp = IconFrame[AltarUIData.Instance().index].GetComponent<IconFrame>();
            // Works on one slot per frame, selected by AltarUIData.index.
            MainUIData.Instance().clipNum = temp._info.num;
            //判断是否是英雄 是的话关相机 打开界面没英雄
            if (temp._info.init)
            {
                // For a marked slot, type 1 clears heroChip and any other type sets it. init is
                // then reset so the presentation starts only once for this slot.
                if (temp._info.type == 1)
                {
                    MainUIData.Instance().heroChip = false;
                }
                else
                {
                    MainUIData.Instance().heroChip = true;
                }
                temp._info.init = false;
                // SET_SHOW is cleared and the result view hidden while the main UI presents the
                // hero.
                AltarUIData.Instance().ClearFlag((uint)AltarFlag.SET_SHOW, 0);
                mReceiveAward.SetActive(false);
                MainUIData.Instance().heroID = temp._info.id;//英雄ID
                goods_base goods0 = DataManager.Instance().GetGoodsFromID(MainUIData.Instance().heroID);

                // Hero goods give their m_HeroID and star count. For type 2 items that are not
                // heroes, the id plus 1000 is looked up as a hero: item 2005 would read hero goods
                // 3005.
                if (goods0.goodsType == goods_type.goods_type_hero)
                {
                    goods_Hero goods = (goods_Hero)goods0;
                    MainUIData.Instance().heroID = goods.m_HeroID;
                    MainUIData.Instance().stars = goods.m_Star;//英雄星级
                }
                else if (temp._info.type == 2)
                {
                    MainUIData.Instance().heroID += 1000;
                    goods_Hero goods = (goods_Hero)DataManager.Instance().GetGoodsFromID(MainUIData.Instance().heroID);
                    MainUIData.Instance().stars = goods.m_Star;//英雄星级
                }

                // Records this screen as the caller and raises BELLS on the main UI.
                MainUIData.Instance().ui = (int)GAMEUI.UI_ALTAR;
                CameraBuilding.gameObject.SetActive(false);
                MainUIData.Instance().SetFlag((int)MainFlag.BELLS, 0);

            }
            // The slot keeps moving while its Alpha is above 0 and finishes its move once Alpha
            // reaches 0.
            if (temp.Alpha > 0)
            {
                temp.Move();
            }
            else
            {
                temp.EndMove();
                // A ten draw walks slots 0 to 9; a single draw stops after slot 0. On the last
                // slot, index is reset, the controls reappear and SET_SHOW is cleared.
                if ((AltarUIData.Instance().index == 9) || (AltarUIData.Instance().index == 0 && (AltarUIData.Instance().mAltarType == AltarType.DiamondOne || AltarUIData.Instance().mAltarType == AltarType.GoldOne)))
                {
                    AltarUIData.Instance().index = 0;
                    mNeedShowObject.gameObject.SetActive(true);
                    AltarUIData.Instance().ClearFlag((uint)AltarFlag.SET_SHOW, 0);
                }
                else
                {
                    AltarUIData.Instance().index++;
                }
            }
        }



        #endregion

    }
}
