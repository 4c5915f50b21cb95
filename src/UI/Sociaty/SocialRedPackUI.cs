/*
 * Runs the guild red-packet window. It has three pages: a main list of guild packets, a send page
 * with a pop-up of concrete packet options, and a grab page with packet and record lists. A
 * ranking pop-up sits over them. Clicks and most server replies write state into the
 * SocialRedPackUIData singleton and raise bit flags (1 main, 2 send, 4 grab, 8 rank, 16 shortage
 * tip). Update polls each flag, clears it and redraws the matching part. Replies 937, 938 and 941
 * also patch labels directly, and every handler relies on the child references Awake caches.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

/// <summary>
/// Single window component. The page, tween and list objects below are all cached once in Awake and
/// reused every time the window is shown.
/// </summary>
public class SocialRedPackUI : MonoBehaviour
{
    /// <summary>
    /// Same value as the flag bit Update tests before redrawing the main panel.
    /// </summary>
    public const int MAIN = 1; //更新主面板
    //布局对象
    private GameObject m_PaiMingPanl;

    private GameObject m_MainPanel;
    private GameObject m_SendPanl;
    private GameObject m_GetPanel;
    private GameObject m_BlackBg;
    private GameObject m_BgClose;

    private UILabel m_Title;
    private TweenScale m_TweenScale;

    private GameObject m_HongBaoTitle;
    private GameObject m_HaoTitle;
    private GameObject m_HongBaoList;
    private GameObject m_HongBaoView;
    private GameObject m_HaoList;
    private GameObject m_HaoView;
    /// <summary>
    /// The main panel's three packet slots, found as children named "0", "1" and "2".
    /// OnClickMainHongBao parses the clicked slot's name back into an index into m_MainRPList.
    /// </summary>
    private GameObject[] m_HongBaos = new GameObject[3];
    private UISprite[] m_HongBaoTypes = new UISprite[3];
    private UILabel[] m_HongBaoNames = new UILabel[3];
    private GameObject[] m_HongBaoOUts = new GameObject[3];
    private UILabel[] m_HongBaoLockTexts = new UILabel[3];
    private GameObject[] m_HongBaoLocks = new GameObject[3];
    private UILabel m_HongBaoGet;
    private UISprite m_HongBaoGetType;
    private UILabel[] m_HongBaoTotals = new UILabel[3];
    private UISprite[] m_HongBaoTotalTypes = new UISprite[3];
    private UILabel[] m_HongBaoCounts = new UILabel[3];
    private UILabel[] m_HongBaoMaxs = new UILabel[3];
    private GameObject m_RankClose;
    private UILabel m_RankTitle;
    private UILabel m_HaoBaoCount;
    private UILabel m_HaoMoneyCount;

    private TweenScale m_PaiMingTweenScale;

    private GameObject m_MainSendButton;
    private UILabel m_MainSendZhe;

    private GameObject m_MainGetButton;
    private GameObject m_MainRankButton;

    /// <summary>
    /// The send page's three type slots, also named "0" to "2". Their names index the list returned
    /// by GetPerLuckTypes.
    /// </summary>
    private GameObject[] m_SendHongBaos = new GameObject[3];
    private UISprite[] m_SendHongBaoTypes = new UISprite[3];
    private UILabel[] m_SendHongBaoNames = new UILabel[3];
    private GameObject[] m_SendHongBaoLocks = new GameObject[3];
    private UILabel[] m_SendHongBaoLockTexts = new UILabel[3];

    private UILabel m_SendCount;
    private UILabel m_SendCountMax;
    private GameObject m_SendMainButton;
    private GameObject m_SendGetButton;
    private GameObject m_SendRankButton;

    private GameObject m_RealSendPanel;
    private GameObject m_RealSendPanelClose;
    /// <summary>
    /// The two concrete packet options in the send pop-up, found as children named "1" and "2".
    /// OnClickRealSendButton subtracts 1 from that name.
    /// </summary>
    private GameObject[] m_SendRPacks = new GameObject[2];
    private UISprite[] m_SendRPackIcons = new UISprite[2];
    private UILabel[] m_SendRPackContexts = new UILabel[2];
    private UILabel[] m_SendRPackNames = new UILabel[2];
    private UILabel[] m_SendRPackCounts = new UILabel[2];
    /// <summary>
    /// Four reward slots, two per option: option i uses entries i*2 and i*2+1. For example, option
    /// 1 uses slots 2 and 3.
    /// </summary>
    private UISprite[] m_SendRPackGetIcons = new UISprite[4];
    private UILabel[] m_SendRPackGetCounts = new UILabel[4];
    private UISprite[] m_SendSendIcons = new UISprite[2];
    private UILabel[] m_SendSendCounts = new UILabel[2];
    private UILabel[] m_SendSendMoneys = new UILabel[2];
    private GameObject[] m_SendSendButtons = new GameObject[2];
    private TweenScale m_RSendTweenScale;

    private GameObject m_GetSendButton;
    private UILabel m_GetSendZhe;

    private GameObject m_GetMianButton;
    private UILabel m_GetPackCount;
    private GameObject m_LeftView;
    private GameObject m_RightView;
    private GameObject m_HongBaoTip;
    private GameObject m_HongBaoTip2;

    /// <summary>
    /// Refilled by GetPerLuckList for nSendType each time the pop-up is built.
    /// OnClickRealSendButton reads it by option index, so it matches whatever the pop-up last
    /// showed.
    /// </summary>
    private NList<PerLuckData> m_RealSendList = new NList<PerLuckData>();
    private int nSendType;

    /// <summary>
    /// Handoff from OnClickSendHongBao to Update. The click only records the type and sets this,
    /// and the pop-up is built on Update's next pass.
    /// </summary>
    private bool bShowRealSendPanel;

    /// <summary>
    /// List components added lazily to their scroll views the first time a page or ranking needs
    /// them, then reused. InitByData rebuilds their contents.
    /// </summary>
    private HongBaoManager m_HongBaoManager;
    private RPRecordManager m_RPManager;
    private HongYunRankManager m_HongYunRManager;
    private HongBaoRankManager m_HongBaoRanager;
    /// <summary>
    /// Every path looked up here must exist under this object, because each result is dereferenced
    /// at once and a missing child would stop Awake with an exception.
    /// </summary>
    private void Awake()
    {
        //寻找布局
        m_PaiMingPanl = transform.FindChild("PaiMingPanel").gameObject;
        m_MainPanel = transform.FindChild("MainPanel").gameObject;
        m_SendPanl = transform.FindChild("SendPanel").gameObject;
        m_GetPanel = transform.FindChild("GetPanel").gameObject;
        m_BlackBg = transform.FindChild("BG/BlackBG").gameObject;
        m_BgClose = transform.FindChild("BG/Close").gameObject;
        m_Title = transform.FindChild("Title").GetComponent<UILabel>();
        m_TweenScale = transform.GetComponent<TweenScale>();
        m_PaiMingTweenScale = m_PaiMingPanl.GetComponent<TweenScale>();
        m_HongBaoTitle = m_PaiMingPanl.transform.FindChild("HongbaoTitle").gameObject;
        m_HaoTitle = m_PaiMingPanl.transform.FindChild("HaoTitle").gameObject;
        m_HongBaoList = m_PaiMingPanl.transform.FindChild("HongBaoList").gameObject;
        m_HongBaoView = m_HongBaoList.transform.FindChild("View").gameObject;
        m_HaoList = m_PaiMingPanl.transform.FindChild("HaoList").gameObject;
        m_HaoView = m_HaoList.transform.FindChild("View").gameObject;
        m_RankClose = m_PaiMingPanl.transform.FindChild("Close").gameObject;
        m_RankTitle = m_PaiMingPanl.transform.FindChild("Title").GetComponent<UILabel>();
        m_HongBaoGet = m_HongBaoTitle.transform.FindChild("packCount").GetComponent<UILabel>();
        m_HongBaoGetType = m_HongBaoGet.transform.FindChild("Type").GetComponent<UISprite>();
        m_HaoBaoCount = m_HaoTitle.transform.FindChild("packCount").GetComponent<UILabel>();
        m_HaoMoneyCount = m_HaoTitle.transform.FindChild("MySendCount").GetComponent<UILabel>();
        UIEventListener.Get(m_RankClose).onClick = OnClickRankClose;
        // Caches the three main-panel slots. All of them share one click handler, which tells them
        // apart by object name.
        for (int i = 0; i < 3; i++)
        {
            m_HongBaos[i] = m_MainPanel.transform.FindChild(i.ToString()).gameObject;
            m_HongBaoTypes[i] = m_HongBaos[i].transform.FindChild("Icon").GetComponent<UISprite>();
            m_HongBaoNames[i] = m_HongBaos[i].transform.FindChild("Label").GetComponent<UILabel>();
            m_HongBaoOUts[i] = m_HongBaos[i].transform.FindChild("out").gameObject;
            m_HongBaoLocks[i] = m_HongBaos[i].transform.FindChild("BG/Lock").gameObject;
            m_HongBaoLockTexts[i] = m_HongBaos[i].transform.FindChild("BG/Lock/Label").GetComponent<UILabel>();
            m_HongBaoTotalTypes[i] = m_HongBaos[i].transform.FindChild("GameObject/Total").GetComponent<UISprite>();
            m_HongBaoTotals[i] = m_HongBaoTotalTypes[i].transform.FindChild("TotalCount").GetComponent<UILabel>();
            m_HongBaoCounts[i] = m_HongBaos[i].transform.FindChild("GameObject/Count").GetComponent<UILabel>();
            m_HongBaoMaxs[i] = m_HongBaos[i].transform.FindChild("GameObject/Max").GetComponent<UILabel>();
            UIEventListener.Get(m_HongBaos[i]).onClick = OnClickMainHongBao;
        }
        m_MainSendButton = m_MainPanel.transform.FindChild("SendButton/ButtonBG").gameObject;
        m_MainSendZhe = m_MainPanel.transform.FindChild("SendButton/zhe/Label").GetComponent<UILabel>();
        m_MainGetButton = m_MainPanel.transform.FindChild("Button/ButtonBG").gameObject;
        m_MainRankButton = m_MainPanel.transform.FindChild("RankButton/ButtonBG").gameObject;
        // The "Info" sibling of the grab button serves as a shortage tip. Flag 16 shows it and
        // OnClickGetButton hides it.
        m_HongBaoTip = m_MainGetButton.transform.parent.FindChild("Info").gameObject;

        UIEventListener.Get(m_MainSendButton).onClick = OnClickSendButton;
        UIEventListener.Get(m_MainGetButton).onClick = OnClickGetButton;
        UIEventListener.Get(m_MainRankButton).onClick = OnClickRankButton;
        UIEventListener.Get(m_BgClose).onClick = OnClickBgClose;

        m_SendCount = m_SendPanl.transform.FindChild("Count").GetComponent<UILabel>();
        m_SendCountMax = m_SendCount.transform.FindChild("Count").GetComponent<UILabel>();
        m_SendMainButton = m_SendPanl.transform.FindChild("SociatyButton/ButtonBG").gameObject;
        m_SendGetButton = m_SendPanl.transform.FindChild("Button/ButtonBG").gameObject;
        m_SendRankButton = m_SendPanl.transform.FindChild("RankButton/ButtonBG").gameObject;
        // Second copy of the tip on the send page. Both copies are always shown and hidden
        // together.
        m_HongBaoTip2 = m_SendGetButton.transform.parent.FindChild("Info").gameObject;
        UIEventListener.Get(m_SendMainButton).onClick = OnClickMainButton;
        UIEventListener.Get(m_SendGetButton).onClick = OnClickGetButton;
        UIEventListener.Get(m_SendRankButton).onClick = OnClickRankButton;
        for (int i = 0; i < 3; i++)
        {
            m_SendHongBaos[i] = m_SendPanl.transform.FindChild(i.ToString()).gameObject;
            m_SendHongBaoTypes[i] = m_SendHongBaos[i].transform.FindChild("Icon").GetComponent<UISprite>();
            m_SendHongBaoNames[i] = m_SendHongBaos[i].transform.FindChild("Label").GetComponent<UILabel>();
            m_SendHongBaoLockTexts[i] = m_SendHongBaos[i].transform.FindChild("BG/Lock/Label").GetComponent<UILabel>();
            m_SendHongBaoLocks[i] = m_SendHongBaos[i].transform.FindChild("BG/Lock").gameObject;

            UIEventListener.Get(m_SendHongBaos[i]).onClick = OnClickSendHongBao;
        }

        m_RealSendPanel = m_SendPanl.transform.FindChild("SendPanel").gameObject;
        m_RealSendPanelClose = m_RealSendPanel.transform.FindChild("Close").gameObject;
        m_RSendTweenScale = m_RealSendPanel.GetComponent<TweenScale>();
        UIEventListener.Get(m_RealSendPanelClose).onClick = OnClickRealSendClose;
        // Builds the two pop-up options, each with two reward icon/count pairs plus a cost icon,
        // cost count, price and send button.
        for (int i=0;i<2;i++)
        {
            m_SendRPacks[i] = m_RealSendPanel.transform.FindChild((i + 1).ToString()).gameObject;
            m_SendRPackIcons[i] = m_SendRPacks[i].transform.FindChild("Icon").GetComponent<UISprite>();
            m_SendRPackContexts[i] = m_SendRPackIcons[i].transform.FindChild("ConBg/Condition").GetComponent<UILabel>();
            m_SendRPackNames[i] = m_SendRPacks[i].transform.FindChild("Name").GetComponent<UILabel>();
            m_SendRPackCounts[i] = m_SendRPackNames[i].transform.FindChild("Count2").GetComponent<UILabel>();
            m_SendRPackGetIcons[i * 2] = m_SendRPacks[i].transform.FindChild("0").GetComponent<UISprite>();
            m_SendRPackGetIcons[i * 2 + 1] = m_SendRPacks[i].transform.FindChild("1").GetComponent<UISprite>();
            m_SendRPackGetCounts[i * 2] = m_SendRPacks[i].transform.FindChild("GetCount1").GetComponent<UILabel>();
            m_SendRPackGetCounts[i * 2 + 1] = m_SendRPacks[i].transform.FindChild("GetCount2").GetComponent<UILabel>();
            m_SendSendIcons[i] = m_SendRPacks[i].transform.FindChild("SendIcon").GetComponent<UISprite>();
            m_SendSendCounts[i] = m_SendRPacks[i].transform.FindChild("SendCount").GetComponent<UILabel>();
            m_SendSendMoneys[i] = m_SendRPacks[i].transform.FindChild("Money").GetComponent<UILabel>();
            m_SendSendButtons[i] = m_SendRPacks[i].transform.FindChild("Button").gameObject;
            UIEventListener.Get(m_SendSendButtons[i]).onClick = OnClickRealSendButton;
            // Reward icons are clickable. OnClickItem reads a goods id from the name of the icon's
            // first child, and Update writes that name while filling the slot.
            UIEventListener.Get(m_SendRPackGetIcons[i*2].gameObject).onClick = OnClickItem;
            UIEventListener.Get(m_SendRPackGetIcons[i*2+1].gameObject).onClick = OnClickItem;

        }

        m_GetSendButton = m_GetPanel.transform.FindChild("Button/ButtonBG").gameObject;
        m_GetSendZhe = m_GetPanel.transform.FindChild("Button/zhe/Label").GetComponent<UILabel>();
        m_GetMianButton = m_GetPanel.transform.FindChild("SociatyButton/ButtonBG").gameObject;
        UIEventListener.Get(m_GetMianButton).onClick = OnClickMainButton;
        UIEventListener.Get(m_GetSendButton).onClick = OnClickSendButton;
        m_GetPackCount = m_GetPanel.transform.FindChild("LeftTitle/Count").GetComponent<UILabel>();
        m_LeftView = m_GetPanel.transform.FindChild("LeftList/View").gameObject;
        m_RightView = m_GetPanel.transform.FindChild("RightList/View").gameObject;
    }
    /// <summary>
    /// Asks the data layer for the main list. Update redraws the main panel only when flag 1 is
    /// set.
    /// </summary>
    private void OnClickMainButton(GameObject _Button)
    {
        SocialRedPackUIData.Instance().SendRPUiMsg(RP_MSG.MAIN_INIT);
    }
    /// <summary>
    /// Passes bit 2, the bit Update tests to draw the send page from the data already held in
    /// SocialRedPackUIData.
    /// </summary>
    private void OnClickSendButton(GameObject _Button)
    {
        SocialRedPackUIData.Instance().SetFlag(2, 0);
    }
    private void OnClickGetButton(GameObject _Button)
    {
        // Clears both shortage tips before requesting the personal packet list.
        m_HongBaoTip.SetActive(false);
        m_HongBaoTip2.SetActive(false);
        SocialRedPackUIData.Instance().SendRPUiMsg(RP_MSG.PERLIST);
    }
    private void OnClickRankButton(GameObject _Button)
    {
        // Rank type 1 selects the second ranking variant in Update's flag-8 branch. The 937 reply
        // sets type 0 instead.
        SocialRedPackUIData.Instance().m_RankType = 1;
        SocialRedPackUIData.Instance().SendRPUiMsg(RP_MSG.RANK);
    }
    private void OnClickRealSendClose(GameObject _Button)
    {
        m_RealSendPanel.SetActive(false);
    }
    private void OnClickBgClose(GameObject _Button)
    {
        gameObject.SetActive(false);
    }
    private void OnClickRankClose(GameObject _Button)
    {
        m_PaiMingPanl.SetActive(false);
    }
    /// <summary>
    /// Parses the first child's name as a goods id. Attribute rewards are named "0" and are
    /// ignored; food rewards carry their goods id, so a child named 1203 opens ShowGoodsInfo(1203).
    /// The name must stay numeric or int.Parse throws.
    /// </summary>
    private void OnClickItem(GameObject _Button)
    {
        int id = int.Parse(_Button.transform.GetChild(0).name);
        if (id != 0) UIManager.Instance().ShowGoodsInfo(id);
    }
    /// <summary>
    /// The parent name "2" gives t = 1 and option m_RealSendList[1]. The chosen id is stored in
    /// m_curSendLuckID before the VIP and count checks, and SEND is only requested when both pass.
    /// </summary>
    private void OnClickRealSendButton(GameObject _Button)
    {
        string index = _Button.transform.parent.name;
        int t = int.Parse(index) - 1;
        SocialRedPackUIData.Instance().m_curSendLuckID = m_RealSendList[t].m_ID;
        PerLuckData _PerLuck = LuckDataManager.Instance().GetPerLuckData(SocialRedPackUIData.Instance().m_curSendLuckID);
        // When no PerLuckData is found, the VIP check is skipped and the send goes ahead to the
        // count check.
        if (_PerLuck != null && _PerLuck.m_Vip > RechargeUIData.Instance().vipLevel)
        {
            // The template's "}" marks the value slot. A required VIP of 3 replaces every "}" with
            // "3".
            PopMsgData.Instance().ShowPopMsg(TextIndex.SOCIATY_KEFA.Replace("}",_PerLuck.m_Vip.ToString()));
            return;
        }

        // The cap is checked again here because OnMessage938 raises m_SendCount after each
        // successful send, so a pop-up left open can reach the limit.
        if (SocialRedPackUIData.Instance().m_SendCount>=SocialRedPackUIData.Instance().m_MaxSendCount)
        {
            PopMsgData.Instance().ShowPopMsg(TextIndex.SOCIATY_HONGBAOMAX);
            return;
        }
        SocialRedPackUIData.Instance().SendRPUiMsg(RP_MSG.SEND);
    }
    /// <summary>
    /// The slot name "0" to "2" indexes m_MainRPList. A packet whose m_UninLevel is above zero
    /// needs at least that guild level. On success the id goes into m_curMainLuckyID, which the
    /// ranking pop-up later reads for its reward icon.
    /// </summary>
    private void OnClickMainHongBao(GameObject _Button)
    {
        string index = _Button.name;
        int t = int.Parse(index);
        guildlucky.LuckyGuildInfoItem _LuckyItem = SocialRedPackUIData.Instance().m_MainRPList[t];
        GuidLuckData _GuildLuck = LuckDataManager.Instance().GetGuidLuckData(_LuckyItem.luckyId);
        if (_GuildLuck.m_UninLevel>0 && HaveSociatyUIData.Instance().mSociatyItem.level<_GuildLuck.m_UninLevel)
        {
            PopMsgData.Instance().ShowPopMsg(TextIndex.Sociaty_WorldUnLock.Replace("}",_GuildLuck.m_UninLevel.ToString()));
            return;
        }
        SocialRedPackUIData.Instance().m_curMainLuckyID = _LuckyItem.luckyId;
        SocialRedPackUIData.Instance().SendRPUiMsg(RP_MSG.GETMAIN);
        
    }
    /// <summary>
    /// Maps the clicked slot to a packet type, then checks the type's guild-level limit (0 means
    /// none) and the send cap. Building the pop-up is left to Update through nSendType and
    /// bShowRealSendPanel.
    /// </summary>
    private void OnClickSendHongBao(GameObject _Button)
    {
        string index = _Button.name;
        int t = int.Parse(index);
        NList<int> _Types = LuckDataManager.Instance().GetPerLuckTypes();
        int _Type = _Types[t];
        int _Limit = LuckDataManager.Instance().GetPerLuckLimit(_Type);
        if (_Limit>0 && HaveSociatyUIData.Instance().mSociatyItem.level<_Limit)
        {
            PopMsgData.Instance().ShowPopMsg(TextIndex.Sociaty_WorldUnLock.Replace("}",_Limit.ToString()));
            return;
        }
        if (SocialRedPackUIData.Instance().m_SendCount >= SocialRedPackUIData.Instance().m_MaxSendCount)
        {
            PopMsgData.Instance().ShowPopMsg(TextIndex.SOCIATY_HONGBAOMAX);
            return;
        }
        bShowRealSendPanel = true;
        nSendType = _Type;
    }
    void OnEnable()
    {
        // Restarts the window's open tween from its first frame on every show.
        m_TweenScale.enabled = true;
        m_TweenScale.ResetToBeginning();
        SociatyUIData.Instance().mCloseType = SociatyClosePanelType.CloseRedPackPanel;
        // Each reply handler registered here is paired with an unregistration in OnDisable, so
        // replies are handled only while the window is enabled.
        MessageHandle.instance().RegisterMessage(937, OnMessage937);	//红包功能返回
        MessageHandle.instance().RegisterMessage(938, OnMessage938);	//发红包返回
        MessageHandle.instance().RegisterMessage(939, OnMessage939);	//幸运排行
        MessageHandle.instance().RegisterMessage(940, OnMessage940);	//打开界面返回
        MessageHandle.instance().RegisterMessage(941, OnMessage941);

        // Sub-pages, the ranking pop-up and both tips start hidden. Update brings back the page
        // whose flag is raised.
        m_SendPanl.SetActive(false);
        m_GetPanel.SetActive(false);
        m_PaiMingPanl.SetActive(false);
        m_HongBaoTip.SetActive(false);
        m_HongBaoTip2.SetActive(false);


    }
    void OnDisable()
    {
        MessageHandle.instance().UnRegisterMessage(937, OnMessage937);	//红包功能返回
        MessageHandle.instance().UnRegisterMessage(938, OnMessage938);	//发红包返回
        MessageHandle.instance().UnRegisterMessage(939, OnMessage939);	//幸运排行
        MessageHandle.instance().UnRegisterMessage(940, OnMessage940);	//打开界面返回
        MessageHandle.instance().UnRegisterMessage(941, OnMessage941);

        // Mirrors OnEnable: the same five message numbers are released with the same methods.
        SociatyUIData.Instance().SetFlag(4096, 0);
    }
    /// <summary>
    /// Each block clears its flag before drawing, so one flag draws once. ShowPage hides the
    /// ranking pop-up when the page changes, so the ranking block runs after the page blocks; a
    /// flag 8 raised in the same frame is then not hidden again.
    /// </summary>
    void Update()
    {
        //更新主面板
        if(SocialRedPackUIData.Instance().CheckFlag(1))
        {
            SocialRedPackUIData.Instance().ClearFlag(1);
            ShowPage(RP_PAGE.MAIN);
            m_BlackBg.SetActive(true);
            int size = SocialRedPackUIData.Instance().m_MainRPList.Count;
            // Always walks three slots. With two packets, slots 0 and 1 are filled and slot 2 is
            // hidden.
            for (int i=0;i<3;i++)
            {
                if (i < size)
                {
                    guildlucky.LuckyGuildInfoItem _LuckyItem = SocialRedPackUIData.Instance().m_MainRPList[i];
                    m_HongBaos[i].SetActive(true);
                    GuidLuckData _GuildLuck = LuckDataManager.Instance().GetGuidLuckData(_LuckyItem.luckyId);
                    m_HongBaoTypes[i].spriteName = UtilTools.GetHongBaoIcon(_GuildLuck.m_Type);
                    m_HongBaoNames[i].text = UtilTools.GetHongBaoName(_GuildLuck.m_Type);
                    // Status 1 shows the "out" overlay in place of the packet icon. OnMessage937
                    // applies the same swap when a grab yields a reward.
                    if (_LuckyItem.status == 1)
                    {
                        m_HongBaoOUts[i].SetActive(true);
                        m_HongBaoTypes[i].gameObject.SetActive(false);
                    }
                    else
                    {
                        m_HongBaoOUts[i].SetActive(false);
                        m_HongBaoTypes[i].gameObject.SetActive(true);
                    }
                    // Locked slots stay clickable. OnClickMainHongBao repeats this level test and
                    // refuses the click with the same text.
                    if (_GuildLuck.m_UninLevel > 0 && HaveSociatyUIData.Instance().mSociatyItem.level < _GuildLuck.m_UninLevel)
                    {
                        m_HongBaoLockTexts[i].text = TextIndex.Sociaty_WorldUnLock.Replace("}",_GuildLuck.m_UninLevel.ToString());
                        m_HongBaoLocks[i].SetActive(true);
                    }
                    else
                    {
                        m_HongBaoLocks[i].SetActive(false);
                    }
                    // The total's icon comes from the attribute type when m_Att > 0, otherwise
                    // from the goods image. When neither applies, or the goods is not found, the
                    // sprite keeps its previous name.
                    if(_GuildLuck.m_Att>0)
                    {
                        m_HongBaoTotalTypes[i].spriteName = UtilTools.GetPriceIcon1ByType(_GuildLuck.m_Att);
                    }
                    else if(_GuildLuck.m_goodsID>0)
                    {
                        goods_base _goods = DataManager.Instance().GetGoodsFromID(_GuildLuck.m_goodsID);
                        if(_goods!=null)
                        {
                            m_HongBaoTotalTypes[i].spriteName = _goods.imageId.ToString();
                        }
                    }
                    m_HongBaoTotals[i].text = _LuckyItem.luckyValue.ToString();
                    // Shows remaining over total, for example remNum 3 and luckyNum 10 give
                    // "3/10".
                    m_HongBaoCounts[i].text = _LuckyItem.remNum + "/" + _LuckyItem.luckyNum;
                    m_HongBaoMaxs[i].text = _LuckyItem.bestName;
                }
                else
                {
                    m_HongBaos[i].SetActive(false);
                }
            }
            // A discount badge appears only below 1. It shows the factor in tenths, truncated, so
            // 0.5 shows 5 followed by the ZHEKOU text.
            if (SocialRedPackUIData.Instance().m_ZheKou < 1)
            {
                m_MainSendZhe.transform.parent.gameObject.SetActive(true);
                m_MainSendZhe.text = (int)(SocialRedPackUIData.Instance().m_ZheKou * 10) + TextIndex.ZHEKOU;
            }
            else
            {
                m_MainSendZhe.transform.parent.gameObject.SetActive(false);
            }
        }
        //更新不足提醒
        if(SocialRedPackUIData.Instance().CheckFlag(16))
        {
            SocialRedPackUIData.Instance().ClearFlag(16);
            m_HongBaoTip.SetActive(true);
            m_HongBaoTip2.SetActive(true);
        }
        //更新发红包面板
        if (SocialRedPackUIData.Instance().CheckFlag(2))
        {
            SocialRedPackUIData.Instance().ClearFlag(2);
            ShowPage(RP_PAGE.SEND);
            m_RealSendPanel.SetActive(false);
            m_BlackBg.SetActive(true);
            // The current send count and cap are split across two labels, for example "2" and
            // "/5".
            m_SendCount.text = SocialRedPackUIData.Instance().m_SendCount.ToString();
            m_SendCountMax.text = "/" + SocialRedPackUIData.Instance().m_MaxSendCount;
            // Up to three packet types are shown. Slots past the list size are hidden, the same
            // way as on the main panel.
            NList<int> _Types = LuckDataManager.Instance().GetPerLuckTypes();
            int size = _Types.size;
            for (int i=0;i<3;i++)
            {
                if (i<size)
                {
                    int _Type = _Types[i];
                    m_SendHongBaos[i].SetActive(true);
                    m_SendHongBaoTypes[i].spriteName = UtilTools.GetHongBaoIcon(_Type);
                    m_SendHongBaoNames[i].text = UtilTools.GetHongBaoName(_Type);
                    int _Limit = LuckDataManager.Instance().GetPerLuckLimit(_Type);
                    // Same unlock rule OnClickSendHongBao enforces: a limit above zero needs at
                    // least that guild level.
                    if (_Limit > 0 && HaveSociatyUIData.Instance().mSociatyItem.level < _Limit)
                    {
                        m_SendHongBaoLockTexts[i].text = TextIndex.Sociaty_WorldUnLock.Replace("}",_Limit.ToString());
                        m_SendHongBaoLocks[i].SetActive(true);
                    }
                    else
                    {
                        m_SendHongBaoLocks[i].SetActive(false);
                        m_HongBaoTypes[i].gameObject.SetActive(true);
                    }
                    
                }
                else
                {
                    m_SendHongBaos[i].SetActive(false);
                }
            }
            
        }
        // Builds the option pop-up for the type chosen in OnClickSendHongBao. Its scale tween is
        // restarted only when the panel has one.
        if (bShowRealSendPanel)
        {
            bShowRealSendPanel = false;
            m_RealSendPanel.SetActive(true);
            if(m_RSendTweenScale!=null)
            {
                m_RSendTweenScale.enabled = true;
                m_RSendTweenScale.ResetToBeginning();
            }
            
            // Reloads the options for nSendType into m_RealSendList. Only the first two entries
            // are drawn, and extra option objects are hidden.
            LuckDataManager.Instance().GetPerLuckList(m_RealSendList, nSendType);
            int leng = m_RealSendList.size;
            for(int i=0;i<2;i++)
            {
                if (i < leng)
                {
                    m_SendRPacks[i].SetActive(true);
                    PerLuckData _data = m_RealSendList[i];
                    m_SendRPackIcons[i].spriteName = UtilTools.GetHongBaoIcon(nSendType);
                    m_SendRPackNames[i].text = _data.m_LuckName;
                    m_SendRPackContexts[i].text = TextIndex.SOCIATY_KEFA.Replace("}", _data.m_Vip.ToString());
                    m_SendRPackCounts[i].text = "x" + _data.m_Num;
                    // index counts the reward slots filled for this option, from 0 to 2. Attribute
                    // rewards are taken first, and foods fill whatever slots remain.
                    int index = 0;
                    for (int j=0;j< _data.m_Atts.Length;j++)
                    {
                        if(_data.m_Atts[j]>0&&_data.m_AttCounts[j]>0)
                        {
                            m_SendRPackGetIcons[i * 2 + index].spriteName = UtilTools.GetPriceIcon1ByType(_data.m_Atts[j]);
                            m_SendRPackGetCounts[i * 2 + index].text = "x" + _data.m_AttCounts[j];
                            // Attribute rewards get child name "0", which OnClickItem treats as no
                            // item.
                            m_SendRPackGetIcons[i * 2 + index].transform.GetChild(0).name = "0";
                            m_SendRPackGetIcons[i * 2 + index].gameObject.SetActive(true);
                            m_SendRPackGetCounts[i * 2 + index].gameObject.SetActive(true);
                            index++;
                            if (index >= 2) break;
                        }
                    }
                    if(index<2)
                    {
                        for (int j = 0; j < _data.m_Foods.Length; j++)
                        {
                            // A food counts only when both its id and its count are positive and
                            // its goods record exists. Otherwise the slot is left for the next
                            // entry.
                            if (_data.m_Foods[j] > 0 && _data.m_FoodCounts[j] > 0)
                            {
                                int _FoodID = _data.m_Foods[j];
                                goods_base _item = DataManager.Instance().GetGoodsFromID(_FoodID);
                                if(_item!=null)
                                {
                                    m_SendRPackGetIcons[i * 2 + index].spriteName = _item.imageId.ToString();
                                    m_SendRPackGetCounts[i * 2 + index].text = "x" + _data.m_FoodCounts[j];
                                    // Food rewards carry their goods id in the child name so
                                    // OnClickItem can open that item's info.
                                    m_SendRPackGetIcons[i * 2 + index].transform.GetChild(0).name = _item.id.ToString();
                                    m_SendRPackGetIcons[i * 2 + index].gameObject.SetActive(true);
                                    m_SendRPackGetCounts[i * 2 + index].gameObject.SetActive(true);
                                    index++;
                                    if (index >= 2) break;
                                }
                                
                            }
                        }
                    }
                    // With fewer than two rewards found, the second slot's icon and count are
                    // hidden.
                    if(index<2)
                    {
                        m_SendRPackGetIcons[i * 2 + 1].gameObject.SetActive(false);
                        m_SendRPackGetCounts[i * 2 + 1].gameObject.SetActive(false);
                    }
                    // The cost icon is the attribute type when m_GetAtt > 0, otherwise the
                    // m_GetFood goods image.
                    if(_data.m_GetAtt>0)
                    {
                        m_SendSendIcons[i].spriteName = UtilTools.GetPriceIcon1ByType(_data.m_GetAtt);
                    }
                    else if(_data.m_GetFood>0)
                    {
                        int _GetFood = _data.m_GetFood;
                        goods_base _item = DataManager.Instance().GetGoodsFromID(_GetFood);
                        if (_item != null)
                        {
                            m_SendSendIcons[i].spriteName = _item.imageId.ToString();
                        }
                    }
                    m_SendSendCounts[i].text = "x"+_data.m_GetCount;
                    // The discounted price is truncated to an int: m_cast 150 at 0.5 shows "x75",
                    // and 99 at 0.5 shows "x49".
                    if(SocialRedPackUIData.Instance().m_ZheKou<1)
                    {
                        m_SendSendMoneys[i].text = "x" + (int)(_data.m_cast * SocialRedPackUIData.Instance().m_ZheKou);
                    }
                    else
                    {
                        m_SendSendMoneys[i].text = "x" + _data.m_cast;
                    }
                    
                }
                else
                {
                    m_SendRPacks[i].SetActive(false);
                }
            }
        }
        //更新抢红包面板
        if(SocialRedPackUIData.Instance().CheckFlag(4))
        {
            SocialRedPackUIData.Instance().ClearFlag(4);
            ShowPage(RP_PAGE.GET);
            m_BlackBg.SetActive(false);
            UIScrollView _scorllView = m_LeftView.transform.parent.GetComponent<UIScrollView>();
            if (_scorllView != null)
                _scorllView.ResetPosition();
            _scorllView = m_RightView.transform.parent.GetComponent<UIScrollView>();
            if (_scorllView != null)
                _scorllView.ResetPosition();
            if (m_HongBaoManager == null)
                m_HongBaoManager = m_RightView.AddComponent<HongBaoManager>();
            m_HongBaoManager.InitByData();
            if (m_RPManager == null)
                m_RPManager = m_LeftView.AddComponent<RPRecordManager>();
            m_RPManager.InitByData();
            // Shows grabs used over the daily maximum, for example "2/5". OnMessage941 updates the
            // same label after each grab.
            m_GetPackCount.text = SocialRedPackUIData.Instance().m_GetCount + "/" + SocialRedPackUIData.Instance().m_MaxGetCount;
            if (SocialRedPackUIData.Instance().m_ZheKou < 1)
            {
                m_GetSendZhe.transform.parent.gameObject.SetActive(true);
                m_GetSendZhe.text = (int)(SocialRedPackUIData.Instance().m_ZheKou * 10) + TextIndex.ZHEKOU;
            }
            else
            {
                m_GetSendZhe.transform.parent.gameObject.SetActive(false);
            }
        }
        //更新排名面板
        if (SocialRedPackUIData.Instance().CheckFlag(8))
        {
            SocialRedPackUIData.Instance().ClearFlag(8);
            m_PaiMingPanl.SetActive(true);
            if (m_PaiMingTweenScale!=null)
            {
                m_PaiMingTweenScale.enabled = true;
                m_PaiMingTweenScale.ResetToBeginning();
            }
            
            // Type 0 comes from a guild-packet grab reply (OnMessage937). Any other value shows
            // the second list, filled by OnMessage939.
            if(SocialRedPackUIData.Instance().m_RankType==0)
            {
                m_RankTitle.text = TextIndex.SOCIATY_RANK1;
                m_HongBaoTitle.SetActive(true);
                m_HaoTitle.SetActive(false);
                m_HongBaoList.SetActive(true);
                m_HaoList.SetActive(false);
                UIScrollView _scorllView = m_HongBaoList.transform.GetComponent<UIScrollView>();
                if (_scorllView != null)
                    _scorllView.ResetPosition();
                if (m_HongYunRManager == null)
                    m_HongYunRManager = m_HongBaoView.AddComponent<HongYunRankManager>();
                // The reward icon follows the packet last opened from the main panel, using the
                // same attribute-then-goods rule as the main slots.
                GuidLuckData _GuilidData = LuckDataManager.Instance().GetGuidLuckData(SocialRedPackUIData.Instance().m_curMainLuckyID);
                if(_GuilidData!=null)
                {
                    if(_GuilidData.m_Att>0)
                    {
                        m_HongBaoGetType.spriteName = UtilTools.GetPriceIcon1ByType(_GuilidData.m_Att);
                    }
                    else if(_GuilidData.m_goodsID>0)
                    {
                        goods_base _goods = DataManager.Instance().GetGoodsFromID(_GuilidData.m_goodsID);
                        if(_goods!=null)
                            m_HongBaoGetType.spriteName = _goods.imageId.ToString();
                    }
                }
                // m_guildGetCount is the reward value stored by OnMessage937.
                m_HongBaoGet.text = "x" + SocialRedPackUIData.Instance().m_guildGetCount;
                m_HongYunRManager.InitByData();
            }
            else
            {
                m_RankTitle.text = TextIndex.SOCIATY_RANK2;
                m_HongBaoTitle.SetActive(false);
                m_HaoTitle.SetActive(true);
                m_HaoList.SetActive(true);
                m_HongBaoList.SetActive(false);
                UIScrollView _scorllView = m_HaoList.transform.GetComponent<UIScrollView>();
                if (_scorllView != null)
                    _scorllView.ResetPosition();
                if(m_HongBaoRanager == null)
                    m_HongBaoRanager = m_HaoView.AddComponent<HongBaoRankManager>();
                m_HongBaoRanager.InitByData();
                // Totals from the 939 reply are shown beside the list.
                m_HaoBaoCount.text = SocialRedPackUIData.Instance().m_HaoSendCount.ToString();
                m_HaoMoneyCount.text = SocialRedPackUIData.Instance().m_HaoSendMoney.ToString();
            }
            
        }
    }

    /// <summary>
    /// Does nothing when the page is already current. Otherwise it hides the ranking pop-up and the
    /// old page, records the old page in m_lastpage, shows the new one and sets the title. Pages
    /// GetPageByIndex does not know return null and are skipped.
    /// </summary>
    private void ShowPage(RP_PAGE _Page)
    {
        if (SocialRedPackUIData.Instance().m_curPage == _Page) return;
        m_PaiMingPanl.SetActive(false);
        GameObject _Game = GetPageByIndex(SocialRedPackUIData.Instance().m_curPage);
        if (_Game != null) _Game.SetActive(false);
        SocialRedPackUIData.Instance().m_lastpage = SocialRedPackUIData.Instance().m_curPage;
        SocialRedPackUIData.Instance().m_curPage = _Page;
        _Game = GetPageByIndex(_Page);
        if (_Game != null) _Game.SetActive(true);

        if (_Page == RP_PAGE.MAIN)
        {
            m_Title.text = TextIndex.SOCIATY_HONGBAO;

        }
        else if (_Page == RP_PAGE.GET)
        {
            m_Title.text = TextIndex.SOCIATY_QIANGHONGBAO;

        }
        else if (_Page == RP_PAGE.SEND)
        {
            m_Title.text = TextIndex.SOCIATY_FAHONGBAO;
        }
    }
    /// <summary>
    /// Maps the page enum to its panel. Any other value gives null, which ShowPage checks before
    /// use.
    /// </summary>
    private GameObject GetPageByIndex(RP_PAGE _Page)
    {
        if (_Page == RP_PAGE.MAIN)
        {
            return m_MainPanel;
        }
        else if (_Page == RP_PAGE.SEND)
        {
            return m_SendPanl;
        }
        else if (_Page == RP_PAGE.GET)
        {
            return m_GetPanel;
        }
        return null;
    }
    /// <summary>
    /// Reply to grabbing a guild packet. On success the reply patches the matching main slot in
    /// place, without a full redraw. On failure its info text is shown.
    /// </summary>
    private void OnMessage937(MessageObject OBJ)
    {
        guildlucky.C0937_LuckyGuildRespMessage msg = (guildlucky.C0937_LuckyGuildRespMessage)OBJ.Obj;
        if (msg.status > 0)
        {
            SocialRedPackUIData.Instance().m_guildGetCount = msg.rewardValue;
            int _luckyID = msg.luckyId;
            int _count = SocialRedPackUIData.Instance().m_MainRPList.Count;
            guildlucky.LuckyGuildInfoItem _GuildItem = null;
            // Finds the slot whose luckyId matches the reply with a linear scan of m_MainRPList.
            int index = 0;
            for (int i=0;i<_count;i++)
            {
                _GuildItem = SocialRedPackUIData.Instance().m_MainRPList[i];
                if(_GuildItem.luckyId==_luckyID)
                {
                    index = i;
                    break;
                }
            }
            if(msg.rewardValue>0)
            {
                m_HongBaoOUts[index].SetActive(true);
                m_HongBaoTypes[index].gameObject.SetActive(false);
            }
            // The remaining count comes from the reply and the total from the cached item, for
            // example "4/10".
            m_HongBaoCounts[index].text = msg.remNum + "/" + _GuildItem.luckyNum;
            m_HongBaoMaxs[index].text = msg.bestName;

            // Opens the ranking only when records came back. The list is stored in the same call
            // that raises flag 8, so it is in place before Update reads it.
            if (msg.recordList == null || msg.recordList.Count == 0)
            {

            }
            else
            {
                SocialRedPackUIData.Instance().m_RankType = 0;
                SocialRedPackUIData.Instance().SetFlag(8);
                SocialRedPackUIData.Instance().m_RcordRankList = msg.recordList;
            }
            // A successful reply can still carry a message to show.
            if(!string.IsNullOrEmpty(msg.info))
            {
                PopMsgData.Instance().ShowPopMsg(msg.info);
            }
        }
        else
        {
            PopMsgData.Instance().ShowPopMsg(msg.info);
        }
    }
    /// <summary>
    /// Reply to sending a packet. Success bumps the local send count and its label rather than
    /// redrawing the page, and that count is what the cap checks in the click handlers compare
    /// against.
    /// </summary>
    private void OnMessage938(MessageObject OBJ)
    {
        guildlucky.C0938_LuckySendRespMessage msg = (guildlucky.C0938_LuckySendRespMessage)OBJ.Obj;
        if (msg.status > 0)
        {
            PopMsgData.Instance().ShowPopMsg(TextIndex.SOCIATY_FACHENG, Color.green);
            SocialRedPackUIData.Instance().m_SendCount++;
            m_SendCount.text = SocialRedPackUIData.Instance().m_SendCount.ToString();
        }
        else
        {
            PopMsgData.Instance().ShowPopMsg(msg.info);
        }
    }
    /// <summary>
    /// Stores the ranking list and the sender's totals, then raises flag 8. The variant shown
    /// depends on m_RankType, which OnClickRankButton set to 1.
    /// </summary>
    private void OnMessage939(MessageObject OBJ)
    {
        guildlucky.C0939_LuckyRankRespMessage msg = (guildlucky.C0939_LuckyRankRespMessage)OBJ.Obj;
        SocialRedPackUIData.Instance().m_HaoRankList = msg.rankList;
        SocialRedPackUIData.Instance().m_HaoSendCount = msg.num;
        SocialRedPackUIData.Instance().m_HaoSendMoney = msg.value;
        SocialRedPackUIData.Instance().SetFlag(8);
    }
    /// <summary>
    /// Stores the grab limits, the packet list and the records, then raises flag 4 so Update draws
    /// the grab page.
    /// </summary>
    private void OnMessage940(MessageObject OBJ)
    {
        guildlucky.C0940_LuckyRwardRespMessage msg = (guildlucky.C0940_LuckyRwardRespMessage)OBJ.Obj;
        SocialRedPackUIData.Instance().m_MaxGetCount = msg.maxTime;
        SocialRedPackUIData.Instance().m_GetCount = msg.curTime;
        SocialRedPackUIData.Instance().m_RPList = msg.luckyList;
        SocialRedPackUIData.Instance().m_RecordList = msg.recordList;
        
        SocialRedPackUIData.Instance().SetFlag(4);
    }
    /// <summary>
    /// Reply to grabbing a personal packet. Success raises the used-grab count, patches the packet
    /// list and appends the new record. Failure shows the server text.
    /// </summary>
    private void OnMessage941(MessageObject OBJ)
    {
        guildlucky.C0941_LuckyPersonalRespMessage msg = (guildlucky.C0941_LuckyPersonalRespMessage)OBJ.Obj;
        if (msg.status > 0)
        {
            SocialRedPackUIData.Instance().m_GetCount++;
            m_GetPackCount.text = SocialRedPackUIData.Instance().m_GetCount + "/" + SocialRedPackUIData.Instance().m_MaxGetCount;
            // The packet list is patched only once the grab page has created its manager. The
            // record is appended either way.
            if(m_HongBaoManager!=null)
            {
                for(int i=0;i<SocialRedPackUIData.Instance().m_RPList.Count;i++)
                {
                    guildlucky.LuckyPersonalItem _RPItem = SocialRedPackUIData.Instance().m_RPList[i];
                    if(_RPItem.id==msg.id)
                    {
                        // The item is updated in place and marked with status 1. It is removed
                        // once remNum reaches 0, and the loop breaks straight after, so it never
                        // reads the shifted list.
                        _RPItem.remNum = msg.remNum;
                        _RPItem.status = 1;
                        if(msg.remNum==0)
                        {
                            SocialRedPackUIData.Instance().m_RPList.Remove(_RPItem);
                        }
                        break;
                    }
                }
                m_HongBaoManager.InitByData();
            }
            // The new record is appended to the shared list, then the record view is rebuilt if it
            // exists.
            SocialRedPackUIData.Instance().m_RecordList.Add(msg.record);
            if(m_RPManager!=null)
            {
                m_RPManager.InitByData();
            }
        }
        else
        {
            PopMsgData.Instance().ShowPopMsg(msg.info);
        }
    }
}
