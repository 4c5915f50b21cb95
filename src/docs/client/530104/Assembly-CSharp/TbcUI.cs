/*
 * Shows an opponent's lineup with an attack button, a list of reward chests for even levels, a
 * reset counter and links to the shop, ranking and help. Init runs once and looks up every widget
 * by its child path, then builds the slide and fade tweens for the bottom bar. Clicks call
 * handlers directly, and these mostly switch sub-panels or send a request through
 * MessageSendManager. Results that arrive later are raised as bit flags on TbcUIData. Update polls
 * those flags every frame, clears each one it finds and refreshes the matching view. The current
 * level, reset count, enemy info and box rewards all live in the TbcUIData singleton, so each
 * refresh reads them again.
 */
using UnityEngine;

public class TbcUI : MonoBehaviour
{
    public GameObject m_Panel;
    /// <summary>
    /// Shown and hidden only by flags 8 and 16 in Update.
    /// </summary>
    private GameObject m_Cover;

    private GameObject m_SelecPanelObj;
    private GameObject m_TipContainerObj;
    private GameObject m_PlayerInfoObj;
    private GameObject m_PlayerInfo;

    /// <summary>
    /// Components are taken from PlayerInfo in component order: opening uses m_PlayerInfoAlpha[0],
    /// and closing uses m_PlayerInfoScale[1] and m_PlayerInfoAlpha[1].
    /// </summary>
    private TweenScale[] m_PlayerInfoScale;
    private TweenAlpha[] m_PlayerInfoAlpha;
    /// <summary>
    /// Created in Init on the bar background. The Up pair plays when the panel opens and the Down
    /// pair plays when it closes.
    /// </summary>
    private TweenPosition m_PanelPosUp;
    private TweenPosition m_PanelPosDown;
    private TweenAlpha m_PanelAlphaUp;
    private TweenAlpha m_PanelAlphaDown;

    private GameObject m_Touch;
    private GameObject m_CloseBtn;

    private UILabel m_Money;
    private UILabel m_LeftTime;
    private GameObject m_OpenShop;
    private GameObject m_ResetTime;
    private GameObject m_RewardsBtn;
    private GameObject m_OpenHelp;
    private GameObject m_OpenRank;

    private UILabel m_PlayerTittle;
    private UILabel m_PlayerScroe;
    private GameObject m_PlayerAttack;
    private UILabel m_PlayerLevel;
    private UILabel m_PlayerName;
    private UISprite m_PlayerIcon;
    private UISprite m_PlayerQuality;
    /// <summary>
    /// Head slots are indexed by sibling order under Head, and RefreshPlayerInfo indexes them by
    /// each hero's LineUpPos.
    /// </summary>
    private UISprite[] m_PlayerHeadIcon;
    private UISprite[] m_PlayerHeadQuality;
    private GameObject[] m_PlayerHeadStar;
    private UILabel[] m_PlayerHeadLvl;

    private UIProgressBar[] m_PlayerHp;
    private GameObject[] m_PlayerHeadDie;


    private GameObject m_ResetParentObj;
    private GameObject m_ResetResetObj;
    private UILabel m_ResetResetLeftTime;
    private GameObject m_ResetResetOK;
    private GameObject m_ResetResetCancle;

    private GameObject m_ResetVipObj;
    private UILabel m_ResetVipLevel;
    private GameObject m_ResetVipOK;
    private GameObject m_ResetVipCancle;

    private GameObject m_ResetNoObj;
    private GameObject m_ResetNoOK;

    private GameObject m_FinishTbc;
    private GameObject m_FinishTbcClose;


    private GameObject ReceiveAward;
	private GameObject ReceiveAwardOk;
	private Transform ReceiveAwardWindow;
	private Transform ReceiveAwardLable;
	/// <summary>
	/// Four fixed slots, filled from the children AwardCount1 to AwardCount4.
	/// </summary>
	private UILabel[] ReceiveAwardCount = new UILabel[4];
	private UISprite[] ReceiveAwardItem = new UISprite[4];
	private UISprite[] ReceiveAwardAttribute = new UISprite[4];
	private UISprite[] ReceiveAwardChip = new UISprite[4];
	private UISprite[] ReceiveAwardFrame = new UISprite[4];
	private UISprite[] ReceiveAwardHero = new UISprite[4];
	private UITable ReceiveAwardList;

    private GameObject m_RewardsObj;
    private GameObject m_RewardsClose;
    private UILabel m_RewardsCurLevel;
    private UIPanel m_RewardsPanel;
    private UITable m_RewardsTable;
    /// <summary>
    /// One entry per child of the rewards table. Row i stands for level (i+1)*2, so row 0 is level
    /// 2 and row 2 is level 6.
    /// </summary>
    private GameObject[] m_RewardsArray;
    private UILabel[] m_RewardsLevels;
    private UILabel[] m_RewardsLevels1;
    private GameObject[] m_RewardsGetBtn;
    private UILabel[] m_RewardsUnGetTip;

    private GameObject[] m_RewardsGetObj;
    private GameObject[] m_RewardsUnGetObj;

    private UISprite[] m_RewardsGoodSprite;
    /// <summary>
    /// Jagged arrays, because each row gets as many attribute slots as its Reward/Attrs node has
    /// children.
    /// </summary>
    private UISprite[][] m_RewardsAttrSprite;
    private UILabel[][] m_RewardsAttrNum;

    /// <summary>
    /// Runs once, from OnEnable, while m_Panel is still null. It resolves widgets by child path and
    /// wires their handlers, so these path strings must match the hierarchy under this object.
    /// </summary>
    private void Init()
    {       
        m_Panel = transform.FindChild("Panel").gameObject;
        m_Cover = transform.FindChild("Cover").gameObject;
        m_SelecPanelObj = m_Panel.transform.FindChild("SelectPanel").gameObject;
        m_TipContainerObj = m_Panel.transform.FindChild("TipContainer").gameObject;
        m_PlayerInfoObj = m_Panel.transform.FindChild("PlayerInfo").gameObject;
        m_ResetParentObj = m_Panel.transform.FindChild("Reset").gameObject;
        m_FinishTbc = m_Panel.transform.FindChild("Finish").gameObject;
        m_PlayerInfoScale = m_PlayerInfoObj.GetComponents<TweenScale>();
        m_PlayerInfoAlpha = m_PlayerInfoObj.GetComponents<TweenAlpha>();

        GameObject PanelBg = m_SelecPanelObj.transform.FindChild("Sprite").gameObject;
        m_PanelPosUp = PanelBg.AddComponent<TweenPosition>();
        // The bar slides between half the active height below centre ±41. For activeHeight 640,
        // -640/2 = -320, so it goes from -361 up to -279.
        int nCurHei = UIManager.Instance().GetUIRoot().GetComponent<UIRoot>().activeHeight;
        m_PanelPosUp.from = Vector3.up * (-nCurHei / 2 - 41);
        m_PanelPosUp.to = Vector3.up * (-nCurHei / 2 + 41);
        m_PanelPosUp.duration = 0.2f;
        m_PanelPosUp.delay = 0.3f;
        m_PanelPosUp.SetOnFinished(OnOpenPlayerInfoFinish);

        // Parks the bar far below the screen so nothing shows before the Up tween first plays.
        PanelBg.transform.localPosition = Vector3.up * (-1000);

        m_PanelPosDown = PanelBg.AddComponent<TweenPosition>();
        m_PanelPosDown.to = Vector3.up * (-nCurHei / 2 - 41);
        m_PanelPosDown.from = Vector3.up * (-nCurHei / 2 + 41);
        m_PanelPosDown.duration = 0.2f;
        // The Down tween is created disabled so it stays still until OnClosePlayerInfo enables it
        // and resets its factor.
        m_PanelPosDown.enabled = false;
        // When the slide-down ends, OnClosePlayerInfoFinish raises flag 32, and Update then hides
        // m_Panel.
        m_PanelPosDown.SetOnFinished(OnClosePlayerInfoFinish);

        GameObject PanelCircle = m_SelecPanelObj.transform.FindChild("Circle").gameObject;
        // Starts at 0.01 to match the fade-in's start value, so the circle doesn't flash before
        // the delayed fade begins.
        PanelCircle.GetComponent<UISprite>().alpha = 0.01f;
        m_PanelAlphaUp = PanelCircle.AddComponent<TweenAlpha>();
        m_PanelAlphaUp.from = 0.01f;
        m_PanelAlphaUp.to = 1.0f;
        m_PanelAlphaUp.delay = 0.3f;
        m_PanelAlphaUp.duration = 0.2f;
        m_PanelAlphaDown = PanelCircle.AddComponent<TweenAlpha>();
        m_PanelAlphaDown.from = 1.0f;
        m_PanelAlphaDown.to = 0.01f;
        m_PanelAlphaDown.duration = 0.2f;
        m_PanelAlphaDown.enabled = false;

        m_Touch = m_Panel.transform.FindChild("BgTouch").gameObject;
        m_CloseBtn = m_SelecPanelObj.transform.FindChild("Close").gameObject;
        // Registered on onPress, not onClick. OnClose filters out the release.
        UIEventListener.Get(m_CloseBtn).onPress = OnClose;

        m_PlayerInfo = m_PlayerInfoObj.transform.FindChild("PlayerInfo").transform.gameObject;

        m_PlayerTittle = m_PlayerInfo.transform.FindChild("Tittle").GetComponent<UILabel>();
        m_PlayerScroe = m_PlayerInfo.transform.FindChild("Score").GetComponent<UILabel>();
        m_PlayerName = m_PlayerInfo.transform.FindChild("Name").GetComponent<UILabel>();
        m_PlayerLevel = m_PlayerInfo.transform.FindChild("Level").GetComponent<UILabel>();
        m_PlayerIcon = m_PlayerInfo.transform.FindChild("Player").GetComponent<UISprite>();
        m_PlayerQuality = m_PlayerInfo.transform.FindChild("Player/Sprite").GetComponent<UISprite>();


        m_PlayerAttack = m_PlayerInfo.transform.FindChild("Attack").gameObject;
        UIEventListener.Get(m_PlayerAttack).onClick = OnAttack;

        m_OpenHelp = m_PlayerInfo.transform.FindChild("Help").gameObject;
        UIEventListener.Get(m_OpenHelp).onClick = OnOpenHelp;


        Transform HeadTran = m_PlayerInfo.transform.FindChild("Head");

        // i and nCount are reused later as the counter and size for the reward rows.
        int i = 0;
        int nCount = HeadTran.childCount;

        m_PlayerHeadIcon = new UISprite[nCount];
        m_PlayerHeadQuality = new UISprite[nCount];
        m_PlayerHeadStar = new GameObject[nCount];
        m_PlayerHeadDie = new GameObject[nCount];
        m_PlayerHeadLvl = new UILabel[nCount];

        m_PlayerHp = new UIProgressBar[nCount];

        // foreach over a Transform visits its direct children in sibling order, so slot i is the
        // i-th child of Head.
        foreach (Transform tranChild in HeadTran)
        {
            m_PlayerHeadIcon[i] = tranChild.GetComponent<UISprite>();
            m_PlayerHeadQuality[i] = tranChild.FindChild("Quality").GetComponent<UISprite>();
            m_PlayerHeadStar[i] = tranChild.FindChild("Stars").gameObject;
            m_PlayerHeadDie[i] = tranChild.FindChild("Die").gameObject;
            m_PlayerHeadLvl[i] = tranChild.FindChild("Sprite/Level").GetComponent<UILabel>();

            m_PlayerHp[i] = tranChild.FindChild("Hp").GetComponent<UIProgressBar>();

            i++;
        }

        m_Money = m_SelecPanelObj.transform.FindChild("Sprite/Money").GetComponent<UILabel>();
        m_LeftTime = m_SelecPanelObj.transform.FindChild("Sprite/Time").GetComponent<UILabel>();
        m_OpenShop = m_SelecPanelObj.transform.FindChild("Sprite/Shop").gameObject;
        UIEventListener.Get(m_OpenShop).onClick = OnOpenShop;

        m_ResetTime = m_SelecPanelObj.transform.FindChild("Sprite/Reset").gameObject;
        UIEventListener.Get(m_ResetTime).onClick = OnResetTime;

        m_RewardsBtn = m_SelecPanelObj.transform.FindChild("Sprite/Reward").gameObject;
        UIEventListener.Get(m_RewardsBtn).onClick = OnRewardOpen;

        m_OpenRank = m_SelecPanelObj.transform.FindChild("Sprite/Rank").gameObject;
        UIEventListener.Get(m_OpenRank).onClick = OnOpenRank;


        m_ResetResetObj = m_ResetParentObj.transform.FindChild("Reset").gameObject;
        m_ResetVipObj = m_ResetParentObj.transform.FindChild("VIP").gameObject;
        m_ResetNoObj = m_ResetParentObj.transform.FindChild("No").gameObject;

        m_ResetResetLeftTime = m_ResetResetObj.transform.FindChild("Time").GetComponent<UILabel>();
        m_ResetResetOK = m_ResetResetObj.transform.FindChild("OK").gameObject;
        m_ResetResetCancle = m_ResetResetObj.transform.FindChild("Cancle").gameObject;

        UIEventListener.Get(m_ResetResetOK).onClick = OnResetResetTimeOK;
        UIEventListener.Get(m_ResetResetCancle).onClick = OnResetCancle;


        m_ResetVipLevel = m_ResetVipObj.transform.FindChild("Level").GetComponent<UILabel>();
        m_ResetVipOK = m_ResetVipObj.transform.FindChild("OK").gameObject;
        m_ResetVipCancle = m_ResetVipObj.transform.FindChild("Cancle").gameObject;

        UIEventListener.Get(m_ResetVipOK).onClick = OnResetVipOK;
        UIEventListener.Get(m_ResetVipCancle).onClick = OnResetCancle;

        m_ResetNoOK = m_ResetNoObj.transform.FindChild("Cancle").gameObject;
        UIEventListener.Get(m_ResetNoOK).onClick = OnResetCancle;

        m_FinishTbcClose = m_FinishTbc.transform.FindChild("No/Cancle").gameObject;
        UIEventListener.Get(m_FinishTbcClose).onPress = OnClose;


		ReceiveAward = transform.FindChild("ReceiveAward").gameObject;
		ReceiveAwardOk = ReceiveAward.transform.FindChild("ReceivePanel/ReceiveWindow/ReceiveButton").gameObject;
		UIEventListener.Get(ReceiveAwardOk).onClick = OnReceiveRewardsClose;
		ReceiveAwardLable = ReceiveAward.transform.FindChild("ReceivePanel/ReceiveWindow/Lable");

		ReceiveAwardWindow = ReceiveAward.transform.FindChild("ReceivePanel/ReceiveWindow");
		ReceiveAwardList = ReceiveAwardWindow.FindChild("AwardList").GetComponent<UITable>();

		for(int  nkk = 0 ; nkk < ReceiveAwardCount.Length ; ++nkk )
		{
			// Child names count from 1, so slot 0 reads AwardCount1.
			ReceiveAwardCount[nkk]      = ReceiveAwardList.transform.FindChild("AwardCount" + (nkk + 1).ToString()).gameObject.GetComponent<UILabel>();
			ReceiveAwardItem[nkk]       = ReceiveAwardCount[nkk].transform.FindChild("AwardItem").gameObject.GetComponent<UISprite>();
			ReceiveAwardAttribute[nkk]  = ReceiveAwardCount[nkk].transform.FindChild("AwardAttribute").gameObject.GetComponent<UISprite>();
			ReceiveAwardChip[nkk]       = ReceiveAwardCount[nkk].transform.FindChild("AwardChip").gameObject.GetComponent<UISprite>();
			ReceiveAwardFrame[nkk]      = ReceiveAwardCount[nkk].transform.FindChild("AwardFrame").gameObject.GetComponent<UISprite>();
			ReceiveAwardHero[nkk]       = ReceiveAwardCount[nkk].transform.FindChild("AwardHero").gameObject.GetComponent<UISprite>();

		}

		// Starts hidden. OnReceiveRewardsClose hides it again after the button is pressed.
		ReceiveAward.SetActive(false);

        m_RewardsObj = m_PlayerInfoObj.transform.FindChild("Rewards").transform.gameObject;
        m_RewardsClose = m_RewardsObj.transform.FindChild("Close").gameObject;
        UIEventListener.Get(m_RewardsClose).onClick = OnRewardClose;

        m_RewardsCurLevel = m_RewardsObj.transform.FindChild("Level").GetComponent<UILabel>();
        m_RewardsPanel = m_RewardsObj.transform.FindChild("Panel").GetComponent<UIPanel>();
        m_RewardsTable = m_RewardsPanel.transform.FindChild("Table").GetComponent<UITable>();
        nCount = m_RewardsTable.transform.childCount;

        m_RewardsArray = new GameObject[nCount];
        m_RewardsLevels = new UILabel[nCount];
        m_RewardsLevels1 = new UILabel[nCount];
        m_RewardsGetBtn = new GameObject[nCount];
        m_RewardsUnGetTip = new UILabel[nCount];

        m_RewardsGetObj = new GameObject[nCount];
        m_RewardsUnGetObj = new GameObject[nCount];

        m_RewardsGoodSprite = new UISprite[nCount];
        m_RewardsAttrSprite = new UISprite[nCount][];
        m_RewardsAttrNum = new UILabel[nCount][];

        i = 0;
        int j;
        foreach (Transform tranChild in m_RewardsTable.transform)
        {
            m_RewardsArray[i] = tranChild.gameObject;
            m_RewardsLevels[i] = tranChild.FindChild("Get/Level").GetComponent<UILabel>();
            m_RewardsLevels1[i] = tranChild.FindChild("UnGet/Level").GetComponent<UILabel>();
            // Both the Get and UnGet labels share one text, with "[x]" replaced by the row number
            // plus one. Row 0 shows 1.
            m_RewardsLevels[i].text = m_RewardsLevels1[i].text = TextIndex.TBC_REWARDS_LEVEL.Replace("[x]", (i + 1).ToString());

            m_RewardsGetBtn[i] = tranChild.FindChild("Get/Btn").gameObject;
            m_RewardsUnGetTip[i] = tranChild.FindChild("UnGet/Tip").GetComponent<UILabel>();

            // Every row shares one handler that sends no row index. RefreshRewardsArray makes a
            // row's Get button visible only for the current level.
            UIEventListener.Get(m_RewardsGetBtn[i]).onClick = OnRewardGet;

            m_RewardsGetObj[i] = tranChild.FindChild("Get").gameObject;
            m_RewardsUnGetObj[i] = tranChild.FindChild("UnGet").gameObject;

            m_RewardsGoodSprite[i] = tranChild.FindChild("Reward/Goods").GetComponent<UISprite>();
            Transform BuftranChild = tranChild.FindChild("Reward/Attrs");
            int BufnCount = BuftranChild.childCount;
            m_RewardsAttrSprite[i] = new UISprite[BufnCount];
            m_RewardsAttrNum[i] = new UILabel[BufnCount];

            j = 0;
            foreach (Transform Buftran in BuftranChild)
            {
                m_RewardsAttrSprite[i][j] = Buftran.GetComponent<UISprite>();
                m_RewardsAttrNum[i][j] = Buftran.FindChild("Num").GetComponent<UILabel>();

                j++;
            }

            i++;
        }
    }

    /// <summary>
    /// onPress fires on press with true and on release with false. Acting only on true closes once
    /// per tap.
    /// </summary>
    private void OnClose(GameObject pObj, bool bPress)
    {
        if (bPress)
        {
            OnClosePlayerInfo();
        }
    }

    /// <summary>
    /// Restarts the opening animation from its first frame. It then picks the rewards view for an
    /// even m_CurLevel or the enemy view for an odd one.
    /// </summary>
    void OpenPlayerInfo()
    {		
        m_Panel.SetActive(true);
        m_FinishTbc.SetActive(false);
        m_PlayerInfoObj.SetActive(true);

        // Stops the closing scale tween so it can't keep shrinking the info panel while it fades
        // in.
        m_PlayerInfoScale[1].enabled = false;

        m_PlayerInfoObj.transform.localScale = Vector3.one;
        m_PlayerInfoObj.GetComponent<UIPanel>().alpha = 0.01f;

        // Setting tweenFactor to 0 rewinds the tween, so it replays from alpha 0.01 even if it has
        // already run.
        m_PlayerInfoAlpha[0].enabled = true;
        m_PlayerInfoAlpha[0].tweenFactor = 0;

        int nCurHei = UIManager.Instance().GetUIRoot().GetComponent<UIRoot>().activeHeight;

        m_PanelPosUp.enabled = true;
        m_PanelPosUp.tweenFactor = 0;
        m_PanelAlphaUp.enabled = true;
        m_PanelAlphaUp.tweenFactor = 0;

        // Passes the enemy lineup to ArenaUIData only when enemy info exists.
        if (TbcUIData.Instance().m_TbcEnemyInfo!=null)
        {
            ArenaUIData.Instance().RefreshPlayerLineUp(TbcUIData.Instance().m_TbcEnemyInfo.LineUp);
        }

        if (TbcUIData.Instance().m_CurLevel % 2 == 0)
        {
            m_PlayerInfo.SetActive(false);
            m_RewardsObj.SetActive(true);
            UIScrollView scrollView = m_RewardsPanel.GetComponent<UIScrollView>();
            // Each chest row is 244 wide. For m_CurLevel 6, 244*((7/2)-1) = 488 scrolls row 2,
            // which is level 6, into view. The offset is capped at 2890.
            float Offset = 244*((TbcUIData.Instance().m_CurLevel+1)/2 - 1) ;
            if (Offset > 2890)
            {
                Offset = 2890;
            }

            // Bounds are recomputed and the view is reset before the move, so the offset counts
            // from the start of the list and doesn't add to the last scroll.
            scrollView.InvalidateBounds();
            scrollView.ResetPosition();
            scrollView.MoveRelative(Vector3.left * Offset);
            RefreshRewardsArray();
        }
        else
        {
            m_PlayerInfo.SetActive(true);
            m_RewardsObj.SetActive(false);
        }

        
    }

    /// <summary>
    /// Plays the closing scale, fade and slide from their start. Hiding m_Panel happens later,
    /// through OnClosePlayerInfoFinish and flag 32.
    /// </summary>
    void OnClosePlayerInfo()
    {        
        m_PlayerInfoScale[1].enabled = true;
        m_PlayerInfoScale[1].tweenFactor = 0;

        // Turns off the fade-in so it can't fight the fade-out on the same panel.
        m_PlayerInfoAlpha[0].enabled = false;
        m_PlayerInfoAlpha[1].enabled = true;
        m_PlayerInfoAlpha[1].tweenFactor = 0;

        m_PanelPosDown.enabled = true;
        m_PanelPosDown.tweenFactor = 0;
        m_PanelAlphaDown.enabled = true;
        m_PanelAlphaDown.tweenFactor = 0;

        m_FinishTbc.SetActive(false);
    }

    void OnOpenPlayerInfoFinish()
    {
    }

    /// <summary>
    /// Runs when the Down slide ends. It sets the panel alpha back to 1 for the next open and
    /// raises flag 32, which makes Update hide m_Panel and set LevelUIData flag 1.
    /// </summary>
    void OnClosePlayerInfoFinish()
    {        
        m_PlayerInfoAlpha[1].enabled = false;
        m_PlayerInfoAlpha[1].enabled = false;

        m_PlayerInfoObj.GetComponent<UIPanel>().alpha = 1;

        TbcUIData.Instance().SetFlag(32, 0);        
    }

    void OnAttack(GameObject pObj)
    {
        // Hands m_Panel to the level UI, which opens the lineup screen for this fight.
        LevelUIData.Instance().s_LevelUI.OnClickEnterLineUpFromTbcFight(m_Panel);
        AudioManager.Instance().PlayUIAudio("ButtonOK");
    }

    void OnOpenShop(GameObject pObj)
    {
        // Requests the shop contents with argument 5, then opens the shop UI without hiding the
        // current UI.
        MessageSendManager.Instance().SendShopDetail(5, true);
        UIManager.Instance().ShowUI(GAMEUI.UI_SHOP, HidenUIType.NO);

        AudioManager.Instance().PlayUIAudio("ButtonOK");
    }

    void OnOpenRank(GameObject pObj)
    {
        MessageSendManager.Instance().Send1100Proto(13);
        AudioManager.Instance().PlayUIAudio("ButtonOK");
    }

    void OnOpenHelp(GameObject pObj)
    {
        UIManager.Instance().ShowHelpUI(EHelpType.XKTS);
        AudioManager.Instance().PlayUIAudio("ButtonOK");
    }

    /// <summary>
    /// The claim request carries no row or level. It follows the claimable state that
    /// RefreshRewardsArray shows.
    /// </summary>
    void OnRewardGet(GameObject pObj)
    {
        MessageSendManager.Instance().SendProto1203();
    }

    /// <summary>
    /// Opened from the bar's reward button. It uses the same 244-per-row scroll as OpenPlayerInfo,
    /// but caps the offset at 2646.
    /// </summary>
    void OnRewardOpen(GameObject pObj)
    {        
        AudioManager.Instance().PlayUIAudio("ButtonOK");
                
        m_RewardsObj.gameObject.SetActive(true);
        m_PlayerInfo.gameObject.SetActive(false);

        UIScrollView scrollView = m_RewardsPanel.GetComponent<UIScrollView>();
        // For m_CurLevel 3, (4/2)-1 = 1 gives an offset of 244, which is the row for level 2.
        float Offset = 244 * ((TbcUIData.Instance().m_CurLevel + 1) / 2 - 1);
        if (Offset > 2646)
        {
            Offset = 2646;
        }

        scrollView.InvalidateBounds();
        scrollView.ResetPosition();
        scrollView.MoveRelative(Vector3.left * Offset);
        RefreshRewardsArray();
    }

    /// <summary>
    /// Rebuilds every chest row from the reward config and m_CurLevel. Update calls it on flag
    /// 2048, and the reward views call it when they open.
    /// </summary>
    void RefreshRewardsArray()
    {
        // Shows the round as (m_CurLevel+1)/2, so levels 5 and 6 both show 3.
        m_RewardsCurLevel.text = TextIndex.TBC_REWARDS_CUR_LEVEL.Replace("{x}", ((TbcUIData.Instance().m_CurLevel + 1) / 2).ToString());

        int i, j;
        for (i = 0; i < m_RewardsLevels.Length; i++)
        {
            int nLevel = i + 1;

            // Rewards are looked up by even level, so row i asks for level (i+1)*2.
            TbcReward tbcReward = TbcUIData.GetTbcRewards(nLevel * 2);
            // All slots are hidden first, so attributes left from an earlier refresh or a null
            // config don't stay visible.
            for(j = 0 ; j < m_RewardsAttrSprite[i].Length ;  j++)
            {
                m_RewardsAttrSprite[i][j].gameObject.SetActive(false);
            }

            if (tbcReward!=null)
            {
                int k = 0;
                for(j = 0 ; j < tbcReward.attriType.Count ; j++)
                {
                    // Only attributes with a positive type and value are shown. k packs them to
                    // the front, and any beyond the row's slot count are dropped.
                    if (tbcReward.attriType[j] > 0 && tbcReward.attriValue[j] > 0 && k < m_RewardsAttrSprite[i].Length)
                    {
                        m_RewardsAttrSprite[i][k].gameObject.SetActive(true);
                        m_RewardsAttrSprite[i][k].spriteName = UtilTools.GetPriceIcon1ByType(tbcReward.attriType[j]);
                        m_RewardsAttrNum[i][k].text = tbcReward.attriValue[j].ToString();

                        k++;
                    }
                }
            }

            m_RewardsGoodSprite[i].spriteName = "BigBox";
            m_RewardsGoodSprite[i].MakePixelPerfect();
            // Scales the sprite to width 110 and keeps its shape. A 220x180 sprite becomes 110x90.
            // The height is computed before the width is overwritten, so the ratio uses the native
            // width.
            m_RewardsGoodSprite[i].height = m_RewardsGoodSprite[i].height * 110 / m_RewardsGoodSprite[i].width;
            m_RewardsGoodSprite[i].width = 110;


            // If the row's level equals m_CurLevel, the Get button shows. If it is lower, the
            // chest is shown opened. If it is higher, a not-yet-reached tip shows.
            if (nLevel * 2 == TbcUIData.Instance().m_CurLevel)
            {
                m_RewardsGetObj[i].SetActive(true);
                m_RewardsUnGetObj[i].SetActive(false);
            }
            else if (nLevel * 2 < TbcUIData.Instance().m_CurLevel)
            {
                m_RewardsUnGetTip[i].text = TextIndex.POWERPACKAGE_59_0;
                m_RewardsGoodSprite[i].spriteName = "BigBox_Open";
                m_RewardsGoodSprite[i].MakePixelPerfect();
                m_RewardsGoodSprite[i].height = m_RewardsGoodSprite[i].height * 110 / m_RewardsGoodSprite[i].width;
                m_RewardsGoodSprite[i].width = 110;

                m_RewardsGetObj[i].SetActive(false);
                m_RewardsUnGetObj[i].SetActive(true);

            }
            else
            {
                m_RewardsUnGetTip[i].text = TextIndex.SERVERTARGETITEM_41_1;
                m_RewardsGetObj[i].SetActive(false);
                m_RewardsUnGetObj[i].SetActive(true);

            }
        }
    }

    /// <summary>
    /// This parameterless form is what Update passes as the callback to GainRewardsUI.
    /// </summary>
    void OnRewardClose()
    {
        OnRewardClose(null);
    }

    void OnRewardClose(GameObject pObj)
    {        
        AudioManager.Instance().PlayUIAudio("ButtonOK");

        // On an even level the rewards list was the whole view, so the panel closes. On an odd
        // level the view returns to the enemy info.
        if (TbcUIData.Instance().m_CurLevel % 2 == 0)
        {
            OnClosePlayerInfo();
        }
        else
        {
            m_PlayerInfo.SetActive(true);
            m_RewardsObj.SetActive(false);
        }
    }

    /// <summary>
    /// Opens the reset dialog with exactly one of three children active: remaining resets, a higher
    /// VIP level that allows more, or no option.
    /// </summary>
    void OnResetTime(GameObject pObj)
    {
        m_ResetParentObj.SetActive(true);
        m_ResetVipObj.SetActive(false);
        m_ResetNoObj.SetActive(false);
        m_ResetResetObj.SetActive(false);

        // The allowed reset count comes from the VIP config row at the player's current VIP level.
        int resetTime = DataManager.s_vip_config[RechargeUIData.Instance().vipLevel].expedition;
        if (TbcUIData.Instance().m_CurResetTime >= resetTime)
        {
            int nVip = -1;
            // Scans upward from the current VIP level and skips null rows. The current row can't
            // match, because its count equals resetTime and is not greater.
            for (int i = RechargeUIData.Instance().vipLevel; i < DataManager.s_vip_config.Length; i++)
            {
                if (DataManager.s_vip_config[i] != null && DataManager.s_vip_config[i].expedition > resetTime)
                {
                    nVip = i;
                    break;
                }
            }
            if (nVip != -1)                
            {
                m_ResetVipObj.SetActive(true);
                m_ResetVipLevel.text = nVip.ToString();
            }
            else              
            {
                m_ResetNoObj.SetActive(true);
            }
        }
        else              
        {
            m_ResetResetObj.SetActive(true);
            // With 3 allowed and 1 used, this shows 2.
            m_ResetResetLeftTime.text = (resetTime - TbcUIData.Instance().m_CurResetTime).ToString();
        }

        AudioManager.Instance().PlayUIAudio("ButtonOK");
    }

    void OnResetResetTimeOK(GameObject pObj)
    {
        // The dialog is hidden before the reset request is sent.
        m_ResetParentObj.SetActive(false);
        MessageSendManager.Instance().SendProto1204();
        AudioManager.Instance().PlayUIAudio("ButtonOK");
    }

    void OnResetVipOK(GameObject pObj)
    {
        m_ResetParentObj.SetActive(false);
        MainUIData.Instance().EnterRechargeUI();
        AudioManager.Instance().PlayUIAudio("ButtonOK");
    }

    void OnResetCancle(GameObject pObj)
    {
        m_ResetParentObj.SetActive(false);
        AudioManager.Instance().PlayUIAudio("ButtonOK");
    }

    void OnEnable()
    {
        // The main UI is shown on every enable. Init runs only on the first enable, while m_Panel
        // is null.
        UIManager.Instance().ShowUI(GAMEUI.UI_MAIN, HidenUIType.NO);

        if (m_Panel==null)
        {
            Init();
        }
    }

    void OnDisable()
    {
    }

    /// <summary>
    /// Each block tests a TbcUIData flag, acts on it and clears it, so each raise is handled once.
    /// Blocks run in this fixed order within a frame.
    /// </summary>
    void Update()
    {
        // Flag 4 leaves the level scene, closes the level and main UIs, switches to the loading
        // state and then sets LevelUIData flag 8192.
        if (TbcUIData.Instance().CheckFlag(4, 0))
        {
            LevelUIData.Instance().s_LevelUI.ExitLevelScence();
            UIManager.Instance().CloseUI(GAMEUI.UI_LEVEL, false, false);
            UIManager.Instance().CloseUI(GAMEUI.UI_MAIN, false, false);
            GameStateManager.Instance().SetState(GAMESTATE.LOADING, 7);
            TbcUIData.Instance().ClearFlag(4, 0);

            LevelUIData.Instance().SetFlag(8192, 1);            
        }
        
        if (TbcUIData.Instance().CheckFlag(32, 0))
        {
            // Hides the panel only if it is active, so LevelUIData flag 1 is set once per hide.
            if (m_Panel.gameObject.activeSelf)
            {
                m_Panel.SetActive(false);
                LevelUIData.Instance().SetFlag(1, 1);
            }

            TbcUIData.Instance().ClearFlag(32, 0);
        }
        
        // Flag 2 opens the panel at full alpha and then runs the opening sequence.
        if (TbcUIData.Instance().CheckFlag(2, 0))
        {
            m_Panel.SetActive(true);
            m_Panel.GetComponent<UIPanel>().alpha = 1;

            OpenPlayerInfo();

            TbcUIData.Instance().ClearFlag(2, 0);
        }

        // Flag 1024 shows the finish panel in place of the player info and replays only the bar's
        // Up tweens.
        if (TbcUIData.Instance().CheckFlag(1024, 0))
        {
            m_Panel.SetActive(true);
            m_Panel.GetComponent<UIPanel>().alpha = 1;

            m_FinishTbc.SetActive(true);
            m_PlayerInfoObj.SetActive(false);

            
            m_PanelPosUp.enabled = true;
            m_PanelPosUp.tweenFactor = 0;
            m_PanelAlphaUp.enabled = true;
            m_PanelAlphaUp.tweenFactor = 0;

            TbcUIData.Instance().ClearFlag(1024, 0);
        }

        if (TbcUIData.Instance().CheckFlag(2048, 0))
        {
            RefreshRewardsArray();
            TbcUIData.Instance().ClearFlag(2048, 0);
        }

        // Flag 8 is checked before flag 16, so if both are set in the same frame the cover ends up
        // hidden.
        if (TbcUIData.Instance().CheckFlag(8, 0))
        {
            TbcUIData.Instance().ClearFlag(8, 0);
            m_Cover.SetActive(true);
        }

        if (TbcUIData.Instance().CheckFlag(16, 0))
        {
            TbcUIData.Instance().ClearFlag(16, 0);
            m_Cover.SetActive(false);            
        }

        if (TbcUIData.Instance().CheckFlag(64, 0))
        {
            TbcUIData.Instance().ClearFlag(64, 0);
            RefreshPlayerInfo();
        }

        if (TbcUIData.Instance().CheckFlag(128, 0))
        {
            TbcUIData.Instance().ClearFlag(128, 0);

            // Shows the gained-rewards pop-up with OnRewardClose as its callback, and also fills
            // the local receive list.
            GainRewardsUI.sConfirmationUI.RefreshGoodsRewards(TbcUIData.Instance().m_TbcBoxGoods, TbcUIData.Instance().m_TbcBoxAttr, OnRewardClose, true);
            AudioManager.Instance().PlayUIAudioGetRewards();

            RefreshRewardInfo();
        }

        if (TbcUIData.Instance().CheckFlag(256, 0))
        {
            TbcUIData.Instance().ClearFlag(256, 0);
            RefreshTime();
        }

        if (TbcUIData.Instance().CheckFlag(512, 0))
        {
            TbcUIData.Instance().ClearFlag(512, 0);
            RefreshMoney();
        }
    }

    void RefreshTime()
    {
        // Remaining resets are the VIP allowance minus the resets used, the same value OnResetTime
        // shows.
        int resetTime = DataManager.s_vip_config[RechargeUIData.Instance().vipLevel].expedition;
        m_LeftTime.text = (resetTime - TbcUIData.Instance().m_CurResetTime).ToString();
    }

    void RefreshMoney()
    {
        m_Money.text = HeroData.s_heroData.m_Discovery.ToString();
    }

    /// <summary>
    /// Fills up to four receive slots with the box contents. Non-zero attributes take the first
    /// slots and goods fill the rest.
    /// </summary>
    void RefreshRewardInfo()
    {
        int i;
        // All four slots are hidden first, so a smaller box leaves its unused slots empty.
        for (i = 0; i < 4; i++)
        {
            ReceiveAwardCount[i].gameObject.SetActive(false);
        }

        int BufIndex;

        BufIndex = 0;

        for (i = 0; i < TbcUIData.Instance().m_TbcBoxAttr.Count; i++)
        {
            if (TbcUIData.Instance().m_TbcBoxAttr[i].attriValue != 0)
            {
                ReceiveAwardCount[BufIndex].gameObject.SetActive(true);
                ReceiveAwardAttribute[BufIndex].spriteName = UtilTools.GetPriceIcon1ByType(TbcUIData.Instance().m_TbcBoxAttr[i].attriType);
                ReceiveAwardCount[BufIndex].text = UtilTools.GetPriceTip(TbcUIData.Instance().m_TbcBoxAttr[i].attriType) + "x" + TbcUIData.Instance().m_TbcBoxAttr[i].attriValue.ToString();
                ReceiveAwardFrame[BufIndex].spriteName = UtilTools.GetHeadPriceByCount(TbcUIData.Instance().m_TbcBoxAttr[i].attriType, TbcUIData.Instance().m_TbcBoxAttr[i].attriValue);
                ReceiveAwardItem[BufIndex].gameObject.SetActive(false);
                ReceiveAwardHero[BufIndex].gameObject.SetActive(false);
                ReceiveAwardChip[BufIndex].gameObject.SetActive(false);

                ReceiveAwardAttribute[BufIndex].gameObject.SetActive(true);
                BufIndex++;
            }
        }

        for (i = 0; i < TbcUIData.Instance().m_TbcBoxGoods.Count; i++)
        {
            // Goods with id 0 are skipped, and goods stop once all four slots are used.
            if (TbcUIData.Instance().m_TbcBoxGoods[i].goodsId != 0 && BufIndex < 4)
            {
                ReceiveAwardCount[BufIndex].gameObject.SetActive(true);
                // The goods id is used as the key into DataManager.s_goods.
                goods_base item = (goods_base)DataManager.s_goods[TbcUIData.Instance().m_TbcBoxGoods[i].goodsId];
                ReceiveAwardItem[BufIndex].spriteName = item.imageId.ToString();
                ReceiveAwardHero[BufIndex].spriteName = item.imageId.ToString();
                ReceiveAwardCount[BufIndex].text = item.name + "x" + TbcUIData.Instance().m_TbcBoxGoods[i].num.ToString();
                ReceiveAwardFrame[BufIndex].spriteName = UtilTools.GetItemBGByQulity(item.qualityType, item.goodsType);
                // Soul goods show the hero sprite and other goods show the item sprite. Both get
                // the same image id.
                ReceiveAwardItem[BufIndex].gameObject.SetActive(item.goodsType != goods_type.goods_type_soul);
                ReceiveAwardHero[BufIndex].gameObject.SetActive(item.goodsType == goods_type.goods_type_soul);
                ReceiveAwardAttribute[BufIndex].gameObject.SetActive(false);
                BufIndex++;
            }
        }

        // Asks the table to lay out again, since the set of visible slots has changed.
        ReceiveAwardList.repositionNow = true;
    }

    /// <summary>
    /// Updates the head slots and header from TbcUIData.m_TbcEnemyInfo. All head slots are hidden
    /// first, and only lineup entries with Id above zero are shown again.
    /// </summary>
    void RefreshPlayerInfo()
    {
        for (int j = 0; j < m_PlayerHeadIcon.Length; ++j)
        {
            m_PlayerHeadIcon[j].gameObject.SetActive(false);
        }

        for(int i = 0 ; i < TbcUIData.Instance().m_TbcEnemyInfo.LineUp.Count ; i++)
        {
            if (TbcUIData.Instance().m_TbcEnemyInfo.LineUp[i].Id > 0)
            {
            ArenaPlayerLineUp BufHero = TbcUIData.Instance().m_TbcEnemyInfo.LineUp[i];

                if (BufHero != null)
            {
                // LineUpPos is used directly as the slot index into the Head children.
                int index = BufHero.LineUpPos;

                    m_PlayerHeadIcon[index].gameObject.SetActive(true);
                    ActorData Actordata = ActorDataManager.Instance().GetActorData(BufHero.Id);
                    m_PlayerHeadIcon[index].spriteName = Actordata.m_Icon.ToString();
                    m_PlayerHeadQuality[index].spriteName = UtilTools.GetHeadBGByQulity(BufHero.Quality);
                    m_PlayerHeadLvl[index].text = BufHero.Level.ToString();

                    // CurHp is read on a 10000 scale, so 7500 fills the bar to 0.75.
                    m_PlayerHp[index].value = BufHero.CurHp / 10000f;
                UtilTools.ResizeHeroStarNew(m_PlayerHeadStar[index], BufHero.Star);
                // The death marker shows once CurHp is zero or below.
                m_PlayerHeadDie[index].SetActive(BufHero.CurHp <= 0);
            }
        }
        }	

        m_PlayerIcon.spriteName = TbcUIData.Instance().m_TbcEnemyInfo.Icon.ToString();
        m_PlayerQuality.spriteName = TbcUIData.Instance().m_TbcEnemyInfo.Quality;
        m_PlayerLevel.text = TbcUIData.Instance().m_TbcEnemyInfo.Level.ToString();
        m_PlayerName.text = TbcUIData.Instance().m_TbcEnemyInfo.Name.ToString();
        m_PlayerScroe.text = TextIndex.RESLOOTUI_507_0 + TbcUIData.Instance().m_TbcEnemyInfo.Score.ToString();
        // Shows the round number (m_CurLevel+1)/2 in place of "{x}".
        m_PlayerTittle.text = TextIndex.RUQIN_COUNT.Replace("{x}", ((TbcUIData.Instance().m_CurLevel + 1) / 2).ToString());
    }

    /// <summary>
    /// Closes the receive-rewards window and plays the button sound.
    /// </summary>
    void OnReceiveRewardsClose(GameObject Button)
    {
		this.ReceiveAward.SetActive(false);
        AudioManager.Instance().PlayUIAudio("ButtonOK");
	}
}
