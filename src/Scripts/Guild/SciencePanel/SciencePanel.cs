/*
 * Drives the guild science window. Awake looks up labels, sliders and buttons by child name and
 * builds a ViewItem for the manager page and for each of the five technology pages. Clicking a
 * feature button checks the guild level, sends a request and stores in OpenView which page to
 * open. Update then polls ScienceUIData flags, and when a response arrives it runs OpenView or
 * redraws the manager or guild-level data. ShowView pushes pages on UIStack and hides the one
 * below, and OnClickClose pops them until the stack empties and then signals the guild UI through
 * a flag.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;


public class SciencePanel : MonoBehaviour
{
    /// <summary>
    /// Signature of the deferred page-opening callback stored in OpenView.
    /// </summary>
    public delegate void ViewDelegate();

    GameObject go_Close;

    UILabel		lb_EXPInManager;
    UILabel     lb_DonateNumInManager;
    UILabel     lb_LevelInManager;
    UISlider    sl_LevelBarInManager;

    UILabel     lb_EXPInGuildLevel;
    UILabel     lb_DonateNumInGuildLevel;
    UILabel     lb_LevelInGuildLevel;
    UILabel     lb_NameInGuildLevel;
    UISlider    sl_LevelBarInGuildLevel;



    /// <summary>
    /// ViewItem is a struct, so these fields are filled in place in Awake. Copies pushed on UIStack
    /// still share the same GameObject and item array references.
    /// </summary>
    ViewItem                            ManagerView;
    ViewItem                            GuildLevelView;
    ViewItem                            RedPacketView;
    ViewItem                            LaboratoryView;
    ViewItem                            TarotCardView;
    ViewItem                            GoldMinerView;
    /// <summary>
    /// Keys must equal the (int)m_Type of the matching TechData entries, because
    /// RefreshManagerAfter950Message uses that cast to find the button to fill. Types without a key
    /// are skipped there.
    /// </summary>
    Dictionary<int, ScienceButton>		Buttons;

    /// <summary>
    /// Set by a button click before its request is sent, and invoked from Update when flag 4 is
    /// raised, so a page opens only after its response is cached. It is not cleared after use, so a
    /// later flag 4 runs the last stored callback again.
    /// </summary>
    private ViewDelegate				OpenView;

    TechDataManager                     m_ConfigData;
    ScienceUIData                       m_NetData;

    TweenScale                          m_TweenScale;

    /// <summary>
    /// Pages in the order they were shown; the top entry is the visible page. Cleared each time the
    /// window is enabled.
    /// </summary>
    Stack<ViewItem>                     UIStack; 


    void Awake()
    {
        // Created before anything else because OnEnable clears it, and OnEnable can run right
        // after Awake.
        UIStack = new Stack<ViewItem>();

        m_ConfigData        = TechDataManager.Instance();
        m_NetData           = ScienceUIData.Instance();

        // Every child name below must exist in the hierarchy, because most lookup results are
        // dereferenced without null checks.
        Transform zone      = transform;

        //Panels
        Transform zone1     = zone.FindChild("Manager");
        Transform scrollView= zone1.FindChild("ScrollView");
        Transform zone2     = zone.FindChild("GuildLevel");
        Transform zone3     = zone.FindChild("RedPacket");
        Transform zone4     = zone.FindChild("Laboratory");
        Transform zone5     = zone.FindChild("TarotCard");
        Transform zone6     = zone.FindChild("GoldMiner");

        // The manager page uses TechType.None, which SetViewInfo treats as a request to redraw the
        // manager data instead of item rows.
        ManagerView.ViewType= TechType.None;
        ManagerView.gobj    = zone1.gameObject;

        lb_EXPInManager     = zone1.FindChild("EXP").GetComponent<UILabel>();
        lb_DonateNumInManager = zone1.FindChild("DonateNum").GetComponent<UILabel>();
        lb_LevelInManager   = zone1.FindChild("Level").GetComponent<UILabel>();
        sl_LevelBarInManager = zone1.FindChild("LevelBar").GetComponent<UISlider>();

        go_Close            = zone.FindChild("BG/Close").gameObject;
        UIEventListener.Get(go_Close).onClick = OnClickClose;

        GameObject go_DonateButton = zone1.FindChild("DonateButton").gameObject;
        UIEventListener.Get(go_DonateButton).onClick = OnClickDonateButton;
  

        Transform GoldMinerButton   = scrollView.FindChild("GoldMiner");
        Transform TarotCardButton   = scrollView.FindChild("TarotCard");
        Transform RedPacketButton   = scrollView.FindChild("RedPacket");
        Transform LaboratoryButton  = scrollView.FindChild("Laboratory");

        UIEventListener.Get(GoldMinerButton.gameObject).onClick     = OnClickGoldMinerButton;
        UIEventListener.Get(TarotCardButton.gameObject).onClick     = OnClickTarotCardButton;
        UIEventListener.Get(RedPacketButton.gameObject).onClick     = OnClickRedPacketButton;
        UIEventListener.Get(LaboratoryButton.gameObject).onClick    = OnClickLaboratoryButton;

        Buttons = new Dictionary<int, ScienceButton>();

        // ScienceButton is a struct, so each one is filled completely before Add copies it into
        // the dictionary, and a new instance is made for every button.
        ScienceButton last = new ScienceButton();
        last.lb_Des = UtilTools.GetComponentInChildren<UILabel>(GoldMinerButton, "Des");
        last.lb_Name = UtilTools.GetComponentInChildren<UILabel>(GoldMinerButton, "Name");
        last.lb_OpenLevel = UtilTools.GetComponentInChildren<UILabel>(GoldMinerButton, "OpenLevel");
        last.sp_Sprite = UtilTools.GetComponentInChildren<UISprite>(GoldMinerButton, "Sprite");
        Buttons.Add(3, last);

        last = new ScienceButton();

        last.lb_Des = UtilTools.GetComponentInChildren<UILabel>(TarotCardButton, "Des");
        last.lb_Name = UtilTools.GetComponentInChildren<UILabel>(TarotCardButton, "Name");
        last.lb_OpenLevel = UtilTools.GetComponentInChildren<UILabel>(TarotCardButton, "OpenLevel");
        last.sp_Sprite = UtilTools.GetComponentInChildren<UISprite>(TarotCardButton, "Sprite");
        Buttons.Add(4, last);

        last = new ScienceButton();
        last.lb_Des = UtilTools.GetComponentInChildren<UILabel>(RedPacketButton, "Des");
        last.lb_Name = UtilTools.GetComponentInChildren<UILabel>(RedPacketButton, "Name");
        last.lb_OpenLevel = UtilTools.GetComponentInChildren<UILabel>(RedPacketButton, "OpenLevel");
        last.sp_Sprite = UtilTools.GetComponentInChildren<UISprite>(RedPacketButton, "Sprite");
        Buttons.Add(5, last);

        last = new ScienceButton();
        last.lb_Des = UtilTools.GetComponentInChildren<UILabel>(LaboratoryButton, "Des");
        last.lb_Name = UtilTools.GetComponentInChildren<UILabel>(LaboratoryButton, "Name");
        last.lb_OpenLevel = UtilTools.GetComponentInChildren<UILabel>(LaboratoryButton, "OpenLevel");
        last.sp_Sprite = UtilTools.GetComponentInChildren<UISprite>(LaboratoryButton, "Sprite");
        Buttons.Add(2, last);

        //*********************************************************************************

        GuildLevelView.ViewType = TechType.GuildLevel;
        GuildLevelView.gobj = zone2.gameObject;
        lb_EXPInGuildLevel = zone2.FindChild("EXP").GetComponent<UILabel>();
        lb_DonateNumInGuildLevel = zone2.FindChild("DonateNum").GetComponent<UILabel>();
        lb_LevelInGuildLevel = zone2.FindChild("Level").GetComponent<UILabel>();
        lb_NameInGuildLevel = zone2.FindChild("Name").GetComponent<UILabel>();
        sl_LevelBarInGuildLevel = zone2.FindChild("LevelBar").GetComponent<UISlider>();
        // Each technology page has three row slots, found by InitItemsUI under children named "0",
        // "1" and "2".
        GuildLevelView.items = new ScienceItem[3];
        InitItemsUI(TechType.GuildLevel, GuildLevelView.items, zone2);

        RedPacketView.ViewType = TechType.RedPacket;
        RedPacketView.gobj = zone3.gameObject;
        RedPacketView.items = new ScienceItem[3];
        InitItemsUI(TechType.RedPacket, RedPacketView.items, zone3);

        LaboratoryView.ViewType = TechType.Laboratory;
        LaboratoryView.gobj = zone4.gameObject;
        LaboratoryView.items = new ScienceItem[3];
        InitItemsUI(TechType.Laboratory, LaboratoryView.items, zone4);
        

        TarotCardView.ViewType = TechType.TarotCard;
        TarotCardView.gobj = zone5.gameObject;
        TarotCardView.items = new ScienceItem[3];
        InitItemsUI(TechType.TarotCard, TarotCardView.items, zone5);
      

        GoldMinerView.ViewType = TechType.GoldMiner;
        GoldMinerView.gobj = zone6.gameObject;

        GoldMinerView.items = new ScienceItem[3];
        InitItemsUI(TechType.GoldMiner, GoldMinerView.items, zone6);
     

        // Optional; OnEnable restarts the opening animation only when this component is present.
        m_TweenScale = GetComponent<TweenScale>();
    }

    /// <summary>
    /// Runs each time the window is shown. It drops the page history of an earlier opening, records
    /// CloseSciencePanel as the close type in SociatyUIData, and replays the scale tween from its
    /// start.
    /// </summary>
    void OnEnable()
    {
        UIStack.Clear();

        SociatyUIData.Instance().mCloseType = SociatyClosePanelType.CloseSciencePanel;

        if (m_TweenScale != null)
        {
            m_TweenScale.enabled = true;
            m_TweenScale.ResetToBeginning();
        }
    }

    //**************************View
    void Update()
    {
        // Each flag is cleared right after its handler runs, so every response is processed once.
        // The checks run in a fixed order: in a frame with both flag 1 and flag 4 raised, the
        // manager page is shown first and the requested page is then pushed on top of it.
        if (m_NetData.CheckFlag(1, 0))
        {
            ShowManagerView();
            ScienceUIData.Instance().ClearFlag(1, 0);
        }

        if (m_NetData.CheckFlag(4, 0))
        {
            // OpenView stays null until a feature or donate button has been clicked, so an early
            // flag 4 is only cleared.
            if (OpenView != null)
            {
                OpenView();
            }
            ScienceUIData.Instance().ClearFlag(4, 0);
        }

        if (m_NetData.CheckFlag(16, 0))
        {
            // Reads m_952Data, so this redraw relies on OnMessage952 having stored the response
            // before it raised flag 16.
            RefreshCurScienceAfter952And953Message(m_NetData.m_952Data.technologyInfo, m_NetData.m_952Data.countItem);
            ScienceUIData.Instance().ClearFlag(16, 0);
        }

        if (m_NetData.CheckFlag(8, 0))
        {
            ShowGuildLevelView();
            ScienceUIData.Instance().ClearFlag(8, 0);
        }
    }

    /// <summary>
    /// Builds one ScienceItem per slot from the child named by its index. A slot whose child is
    /// missing stays a default struct with null references. Each donate button's listener carries a
    /// ScienceItemParam whose type is fixed here, while its id and attrType are filled later by
    /// SetInfo, so a click sends whatever the row last showed.
    /// </summary>
    private void InitItemsUI(TechType type, ScienceItem[] items, Transform mTran)
    {
        List<TechDataInfo> data = m_ConfigData.GetTechInfoByType(type);
        GameObject gobj = null;

        if (items == null || mTran == null)
        {
            return;
        }

        for (int i = 0; i < items.Length; i++)
        {
            // Slot i is looked up by the child name i.ToString(), for example "2" for the third
            // row.
            Transform tran = mTran.FindChild(i.ToString());
            if (tran == null)
            {
                continue;
            }
            gobj = tran.gameObject;

            Transform content = tran.FindChild("Content");

            items[i] = new ScienceItem
            {
                gobj = gobj,
                content = UtilTools.GetGameObjectInChildren(tran, "Content"),
                notOpen = UtilTools.GetGameObjectInChildren(tran, "NotOpen"),

                sl_EXPBar = UtilTools.GetComponentInChildren<UISlider>(content, "EXPBar"),
                lb_EXP = UtilTools.GetComponentInChildren<UILabel>(content, "EXP"),
                lb_Level = UtilTools.GetComponentInChildren<UILabel>(content, "Level"),

                lb_Title = UtilTools.GetComponentInChildren<UILabel>(content, "Title"),
                lb_CurrDes = UtilTools.GetComponentInChildren<UILabel>(content, "CurrDes"),
                lb_NextDes = UtilTools.GetComponentInChildren<UILabel>(content, "NextDes"),


                sp_ItemIcon = UtilTools.GetComponentInChildren<UISprite>(content, "Icon"),

                sp_ItemQuality = UtilTools.GetComponentInChildren<UISprite>(content, "Quality"),
                go_DonateButton = UtilTools.GetGameObjectInChildren(content, "DonateButton"),

                te_TweenEff = tran.GetComponent<UITweener>(),

                lb_Value = UtilTools.GetComponentInChildren<UILabel>(content, "Value"),
                lb_DKP = UtilTools.GetComponentInChildren<UILabel>(content, "DKP")
            };

            // The param object is a class instance shared by the array element and the listener,
            // so later writes to param.id in SetInfo are seen by the click handler.
            UIEventListener itemListen = UIEventListener.Get(items[i].go_DonateButton);
            if (itemListen != null)
            {
                itemListen.onClick  = OnClickRelDonateButton;
                items[i].param      = new ScienceItemParam();
                items[i].param.type = type;

                itemListen.parameter = items[i].param;
            }

            if (items[i].te_TweenEff != null)
            {
                // Staggers the entry animation: slot 0 starts at 0 s, slot 1 at 0.15 s and slot 2
                // at 0.30 s, and each plays for 0.15 s.
                items[i].te_TweenEff.duration = 0.15f;
                items[i].te_TweenEff.delay = i * 0.15f;
            }
        }
    }

    /// <summary>
    /// Replays every row's tween when a page is shown; UtilTools.ShowTweenEff receives each tweener
    /// as found in InitItemsUI.
    /// </summary>
    private void ShowItemEff(ScienceItem[] items)
    {
        if (items == null)
        {
            return;
        }
        for (int i = 0; i < items.Length; i++)
        {            
            UtilTools.ShowTweenEff(items[i].te_TweenEff);    
        }
    }

    /// <summary>
    /// One row of a page: on technology pages it shows a technology with its level progress, and on
    /// the guild-level page it shows one donation option.
    /// </summary>
    private struct ScienceItem
    {
        public ScienceItemParam param; 
        public GameObject   gobj;
        public GameObject   content;
        public GameObject   notOpen;

        public UISlider     sl_EXPBar;
        public UILabel      lb_EXP;
        public UILabel      lb_Level;

        public UILabel      lb_Title;
        public UILabel      lb_CurrDes;
        public UILabel      lb_NextDes;
        public UISprite     sp_ItemIcon;

        public UISprite     sp_ItemQuality;
        public GameObject   go_DonateButton;
        public UITweener    te_TweenEff;

        //for GuildLevel
        public UILabel lb_DKP;
        public UILabel lb_Value;

        /// <summary>
        /// Fills a technology row from config lookups by id and level. The current level's entry
        /// gives the experience cap and the current description, and the entry for level + 1 gives
        /// the preview text. A null item or an id missing from config switches the row to its
        /// not-open placeholder. For example, exp 30 at a level whose m_Exp is 120 shows "30 / 120"
        /// with a bar value of 0.25.
        /// </summary>
        public void SetInfo(guilddonate.GuildTechnologyItem item)
        {
            if (item == null)
            {
                IsOpen(false);
                return;
            }
            // Stored before the config check, so the donate click sends this item's id even if the
            // row is then hidden.
            param.id = item.id;

            TechDataInfo info = TechDataManager.Instance().GetPerLuckData(item.id);
            if (info == null)
            {
                Debug.LogError("Data  Not Found!");
                IsOpen(false);
                return;
            }

            sp_ItemIcon.spriteName = info.m_ImageID.ToString();

            lb_Title.text = info.m_Name;
            lb_Level.text = item.level.ToString();

            TechUpdateData currData = TechDataManager.Instance().GetGuidLuckNumData(item.id,item.level);
            if (currData != null)
            {
                lb_EXP.text = item.exp + " / " + currData.m_Exp;
                sl_EXPBar.value = ((float)item.exp) / ((float)currData.m_Exp);
                lb_CurrDes.text = currData.m_Des;
            }
            else
            {
                // No config entry for the current level is shown as the top level: "Max", a full
                // bar and TextIndex.SCIENCE1 as the description.
                lb_EXP.text = "Max";
                sl_EXPBar.value = 1;
                lb_CurrDes.text = TextIndex.SCIENCE1;
            }

            TechUpdateData nextData = TechDataManager.Instance().GetGuidLuckNumData(item.id, item.level + 1);
            // The preview falls back to TextIndex.SCIENCE1 when config has no entry for the next
            // level.
            lb_NextDes.text = nextData == null ? TextIndex.SCIENCE1 : nextData.m_Des;
        }

        /// <summary>
        /// Fills a donation option on the guild-level page. The id is the technology that receives
        /// the donation and attrType is the kind of resource consumed; OnClickRelDonateButton sends
        /// both through Send952Proto. A null option shows the not-open placeholder.
        /// </summary>
        public void SetInfo(guilddonate.GuildDonateConsumeItem data, int id)
        {
            if (data != null)
            {
                sp_ItemIcon.spriteName  = UtilTools.GetDonationIcon(data.consumeAttriType);
                lb_Title.text           = UtilTools.GetDonationName(data.consumeAttriType);

                lb_Value.text           = data.consumeAttriValue.ToString();
                lb_EXP.text             = "+ " +data.exp;
                lb_DKP.text             = "+ "+data.dkp;
                param.id                = id;
                param.attrType          = data.consumeAttriType;
            }
            else
            {
                IsOpen(false);
            }
        }

        /// <summary>
        /// Keeps the row's content and its not-open placeholder in opposite states.
        /// </summary>
        public void IsOpen(bool bOpen)
        {
            content.SetActive(bOpen);
            notOpen.SetActive(!bOpen);
        }
    }

    /// <summary>
    /// Click payload attached to a row's donate button; type says which page the row belongs to,
    /// and that decides which request a click sends.
    /// </summary>
    class ScienceItemParam
    {
        public int   id;
        public TechType type;
        public int	 attrType;
    }

    /// <summary>
    /// A feature entry on the manager page. SetLevel compares the guild level with the open level
    /// from config, then sets the text colors and icon.
    /// </summary>
    struct ScienceButton
    {
        static Color OpenNameColor      = new Color(0xEA / 255.0f, 0xA2 / 255.0f, 0x17 / 255.0f);
        static Color NotOpenNameColor   = new Color(0x94 / 255.0f, 0x94 / 255.0f, 0x94 / 255.0f);

        static Color OpenLevelColor     = new Color(0xEA / 255.0f, 0xA2 / 255.0f, 0x17 / 255.0f);
        static Color NotOpenLevelColor  = new Color(0xFF / 255.0f, 0x00 / 255.0f, 0x00 / 255.0f);

        public bool isOpen;

        public UILabel lb_Name;
        public UILabel lb_OpenLevel;
        public UILabel lb_Des;

        public UISprite sp_Sprite;

        public void SetLevel(int openLevel, int level)
        {
            // The required level is always displayed, whether or not the feature is unlocked.
            lb_OpenLevel.text = openLevel.ToString();

            // Equal levels count as open. Example: with openLevel 5, level 4 is locked and levels
            // 5 or higher are open.
            if (level < openLevel)
            {
                lb_Name.color       = NotOpenNameColor;
                lb_OpenLevel.color  = NotOpenLevelColor;

                sp_Sprite.spriteName = "Lock2";
                isOpen = false;
            }
            else
            {
                lb_Name.color       = OpenNameColor;
                lb_OpenLevel.color  = OpenLevelColor;

                sp_Sprite.spriteName = "Sociaty_Go";
                isOpen = true;
            }
        }

    }

    /// <summary>
    /// A page record holding its root object, its row slots and the TechType that SetViewInfo
    /// switches on.
    /// </summary>
    struct ViewItem
    {
        public GameObject gobj;
        public ScienceItem[] items;

        public TechType ViewType;
    }


    //***********************************************************************************
    //******************************* Manager View 
    //***********************************************************************************
    void ShowManagerView()
    {
        // Pushes the manager page first, then fills it from the cached 950 response.
        ShowView(ManagerView);

        RefreshManagerAfter950Message();
    }

    /// <summary>
    /// Sets each feature button's name, description and lock state from config, using the level of
    /// the guild-level technology from the 950 response, then fills the manager header. m_950Data
    /// must already be cached before this runs.
    /// </summary>
    void RefreshManagerAfter950Message()
    {
        NList<TechData> data = m_ConfigData.m_TechDatas;

        foreach(TechData info in data)
        {
            if (Buttons.ContainsKey((int)info.m_Type))
            {
                Buttons[(int)info.m_Type].lb_Des.text = info.m_Des;
                Buttons[(int)info.m_Type].lb_Name.text = info.m_Name;
                Buttons[(int)info.m_Type].SetLevel(info.m_UnionLevel, m_NetData.m_950Data.guildLevelTeach.level);
            }
        }

        {
            // Current-level config gives the experience cap; a missing entry shows "Max" with a
            // full bar, as on the item rows.
            TechUpdateData updata = m_ConfigData.GetGuidLuckNumData(m_NetData.m_950Data.guildLevelTeach.id, m_NetData.m_950Data.guildLevelTeach.level);
            if (updata != null)
            {
                lb_EXPInManager.text = m_NetData.m_950Data.guildLevelTeach.exp + "/" + updata.m_Exp;
                sl_LevelBarInManager.value = ((float)m_NetData.m_950Data.guildLevelTeach.exp) / ((float)updata.m_Exp);
            }
            else
            {
                lb_EXPInManager.text = "Max";
                sl_LevelBarInManager.value = 1;
            }

            lb_LevelInManager.text = m_NetData.m_950Data.guildLevelTeach.level.ToString();
            // Shows the remaining donations over the maximum: maxDonateCount 10 with donateCount 3
            // gives "7/10".
            lb_DonateNumInManager.text = (m_NetData.m_950Data.countItem.maxDonateCount - m_NetData.m_950Data.countItem.donateCount ) + "/" + m_NetData.m_950Data.countItem.maxDonateCount;
        }
    }

    /// <summary>
    /// Dispatches on page type. TechType.None or a null item array redraws the manager data. The
    /// guild-level page reads donation options from the 953 response, and every other type reads
    /// technologies from the 951 response.
    /// </summary>
    void SetViewInfo(TechType type ,ScienceItem[] items)
    {
        if (type == TechType.None || items == null )
        {
            RefreshManagerAfter950Message();
            return;
        }

        if (type != TechType.GuildLevel)
        {
            // Entries map by position, so entry i fills slot i. With two entries, the third slot
            // shows the not-open placeholder.
            List<guilddonate.GuildTechnologyItem> info = m_NetData.m_951Data.technologyList;
            for (int i = 0; i < items.Length; i++)
            {
                if (i < info.Count)
                {
                    items[i].IsOpen(true);
                    items[i].SetInfo(info[i]);
                }
                else
                {
                    items[i].IsOpen(false);
                }
            }
        }
        else
        {
            List<guilddonate.GuildDonateConsumeItem> info = m_NetData.m_953Data.consumeItem;
            int id = m_NetData.m_953Data.techItem.id;
            for (int i = 0; i < items.Length; i++)
            {
                if (i < info.Count)
                {
                    items[i].IsOpen(true);
                    items[i].SetInfo(info[i], id);
                }
                else
                {
                    items[i].IsOpen(false);
                }
            }

            // The guild-level page header uses the technology and the donation counts carried in
            // the same 953 response.
            RefreshCurScienceAfter952And953Message(m_NetData.m_953Data.techItem ,m_NetData.m_953Data.countItme);
        }
    }

    // Message Data 952 and 953

    void RefreshCurScienceAfter952And953Message(guilddonate.GuildTechnologyItem item ,guilddonate.GuildDonateCountItem count)
    {
        // Draws the guild-level page header for one technology. Update calls it after a 952
        // response and SetViewInfo calls it after a 953 response. When the id is missing from
        // config, the name label shows only ":".
        TechDataInfo perLuckInfo = m_ConfigData.GetPerLuckData(item.id);
        string name = perLuckInfo == null ? string.Empty : perLuckInfo.m_Name;
        lb_NameInGuildLevel.text = name + ":";
        lb_LevelInGuildLevel.text = item.level.ToString();

        TechUpdateData updata = m_ConfigData.GetGuidLuckNumData(item.id, item.level);
        if (updata != null)
        {
            lb_EXPInGuildLevel.text = item.exp + "/" + updata.m_Exp;
            sl_LevelBarInGuildLevel.value = ((float)item.exp) / ((float)updata.m_Exp);
        }
        else
        {
            lb_EXPInGuildLevel.text = "Max";
            sl_LevelBarInGuildLevel.value = 1;
        }

        // Uses the same remaining-over-maximum form as the manager page.
        lb_DonateNumInGuildLevel.text = (count.maxDonateCount - count.donateCount) + "/" + count.maxDonateCount;
    }

    //***********************************************************************************
    //******************************* Button Click 
    //***********************************************************************************

    bool CheckOpen(TechType type)
    {
        // Returns false with no message when the type has no config entry. Otherwise it compares
        // the cached 950 guild level with the open level. When the guild is too low, it shows a
        // pop-up with "x" in the template text replaced by the required level.
        TechData info = m_ConfigData.GetTechData((int)type);
        if (info != null)
        {
            if (m_NetData.m_950Data.guildLevelTeach.level < info.m_UnionLevel)
            {
                PopMsgData.Instance().ShowPopMsg(TextIndex.SCIENCE_OPEN1 + " " +
                                                 TextIndex.SCIENCE_OPEN2.Replace("x" ,info.m_UnionLevel.ToString())
                                                 , null, 1f);
                return false;
            }
            return true;
        }
        return false;
    }

    /// <summary>
    /// The page is not shown here. The 951 request is sent and OpenView is set, so Update opens the
    /// page once the response raises flag 4.
    /// </summary>
    void OnClickLaboratoryButton(GameObject gobj)
    {
        if (CheckOpen(TechType.Laboratory))
        {
            MessageSendManager.Instance().Send951Proto(TechType.Laboratory);
            OpenView = ShowLaboratoryView;
        }
    }

    void ShowLaboratoryView()
    {
        ShowView(LaboratoryView);
        SetViewInfo(LaboratoryView.ViewType,LaboratoryView.items);
    }

    void OnClickGoldMinerButton(GameObject gobj)
    {
        if (CheckOpen(TechType.GoldMiner))
        {
            MessageSendManager.Instance().Send951Proto(TechType.GoldMiner);
            OpenView = ShowGoldMinerView;
        }
    }

    void ShowGoldMinerView()
    {
        ShowView(GoldMinerView);
        SetViewInfo(GoldMinerView.ViewType, GoldMinerView.items);
    }

    void OnClickTarotCardButton(GameObject gobj)
    {
        if (CheckOpen(TechType.TarotCard))
        {
            MessageSendManager.Instance().Send951Proto(TechType.TarotCard);
            OpenView = ShowTarotCardView;
        }
    }

    void ShowTarotCardView()
    {
        ShowView(TarotCardView);
        SetViewInfo(TarotCardView.ViewType, TarotCardView.items);
    }

    void OnClickRedPacketButton(GameObject gobj)
    {
        if (CheckOpen(TechType.RedPacket))
        {
            MessageSendManager.Instance().Send951Proto(TechType.RedPacket);
            OpenView = ShowRedPacketView;
        }
    }

    void ShowRedPacketView()
    {
        ShowView(RedPacketView);
        SetViewInfo(RedPacketView.ViewType, RedPacketView.items);
    }

    /// <summary>
    /// Requests 953 data for the guild-level technology id from the 950 response. The donation page
    /// appears when that response raises flag 4.
    /// </summary>
    void OnClickDonateButton(GameObject gobj)
    {
        if (CheckOpen(TechType.GuildLevel))
        {
            int id = m_NetData.m_950Data.guildLevelTeach.id;
            MessageSendManager.Instance().Send953Proto(id);
            OpenView = ShowGuildLevelView;
        }
    }

    void ShowGuildLevelView()
    {
        ShowView(GuildLevelView);
        SetViewInfo(GuildLevelView.ViewType, GuildLevelView.items);
    }

    /// <summary>
    /// A row on a technology page opens the guild-level donation page for that row's technology
    /// through a 953 request. A row on the guild-level page sends a 952 donation with the id and
    /// resource kind stored in its param. The 952 response then redraws only the header, through
    /// flag 16.
    /// </summary>
    void OnClickRelDonateButton(GameObject gobj)
    {
        UIEventListener listen = UIEventListener.Get(gobj);
        if (listen != null)
        {
            ScienceItemParam param = listen.parameter as ScienceItemParam;
            if (param.type != TechType.GuildLevel)
            {
                MessageSendManager.Instance().Send953Proto(param.id);
                OpenView = ShowGuildLevelView;
            }
            else
            {
                MessageSendManager.Instance().Send952Proto(param.id, param.attrType);
            }
        }
    }

    //******************************************************************************

    void OnClickClose(GameObject gobj)
    {
        // Pops the visible page. When nothing remains below it, the whole window is treated as
        // closed by raising flag 4096 on SociatyUIData. Otherwise the popped page is hidden and
        // the page below is shown again. Example: with the manager and a technology page on the
        // stack, the first close returns to the manager and the second closes the window.
        ViewItem last = UIStack.Count > 0 ? UIStack.Pop() : new ViewItem();

        if (UIStack.Count == 0)
        {
            UIStack.Clear();
            SociatyUIData.Instance().SetFlag(4096, 0);
        }
        else
        {
            last.gobj.SetActive(false);
            ViewItem next = UIStack.Peek();
            next.gobj.SetActive(true);
            // Redraws from the cached responses without a new request, so the values shown are the
            // ones last received.
            SetViewInfo(UIStack.Peek().ViewType, UIStack.Peek().items);
        }
    }

    /// <summary>
    /// Hides the current top page, pushes the new one and shows it with its row animations. The
    /// page stays on the stack until OnClickClose pops it.
    /// </summary>
    private void ShowView(ViewItem view)
    {
        if (UIStack.Count > 0)
        {
            GameObject tgobj = UIStack.Peek().gobj;
            tgobj.SetActive(false);
        }

        UIStack.Push(view);

        view.gobj.SetActive(true);
        ShowItemEff(view.items);
    }
}
