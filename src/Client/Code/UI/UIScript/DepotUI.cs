/*
 * Drives the depot (inventory) screen built from NGUI widgets. Awake looks up every child widget
 * by path and binds button handlers. Most coordination with other scripts goes through flags on
 * the DepotUIData singleton: Update polls them each frame, runs the matching routine and clears
 * the flag, so each raise is handled once. Filter buttons change DepotUIData.CurItemFliter and
 * raise rebuild flags. Item selection raises contents-info flags, which fill the info panels from
 * DepotUIData.m_goods or m_Glyph. The sell and use panels keep their counts in DepotUIData static
 * fields and send requests through MessageSendManager. When the screen is not entered from the
 * menu, a black background fades out first.
 */
using UnityEngine;
using System.Collections.Generic;
using game.main;
/// <summary>
/// 仓库
/// </summary>
public class DepotUI : MonoBehaviour
{
    /// <summary>
    /// Length in seconds of the black-background fade run by CloseBuildingControl. For example, 0.3
    /// s after the start the ratio is 0.3 / 0.75 = 0.4, so the alpha is 0.6.
    /// </summary>
    public const float m_CurAlphaEndTime = 0.75f;

    private GameObject DepotUI_TopLeftOffset;
    private GameObject DepotUI_BottomRightOffset;
    private GameObject DepotUI_CloseButton;
    private GameObject DepotUIItemObj;
    private Transform ItemObj;
    private GameObject DepotUI_ContentsInfo;
    private GameObject DepotUI_RaltavioContentsInfo;
    private GameObject DepotFliterButton;
    private GameObject DepotFliterAllButton;
    private GameObject DepotFliterEquipButton;
    private GameObject DepotFliterMaterialButton;
    private GameObject DepotFliterPatchButton;
    private GameObject DepotFliterGlyphButton;
    private GameObject DepotFliterExpButton;

    //-------------------------表头的UI物品的属性-----------------
    private GameObject DepotUI_ContentsInfo_HeadInfo;

    private UISprite HeadInfo_Bg;
    private UISprite HeadInfo_Quality;
    private UISprite HeadInfo_Chip;
    private GameObject HeadInfo_Pot;
    private UILabel HeadInfo_Name;
    private UILabel HeadInfo_Number;

    private UILabel DepotUI_ContentsInfo_Lable;
    private UILabel DepotUI_ContentsInfo_Detail;

    //---------------分解获得信息UIItem的属性------------------
    private GameObject DepotUI_ContentsInfo_PriceInfo;
    private UILabel PriceInfo_Number;
    private UILabel PriceInfo_Tip;
    private UISprite PriceInfo_Bg_Sprite;
    private UISprite SellInfo_Sprite;

    //----------------详细---------------
    private GameObject Depot_ContentsInfo_DetailPanel;
    private UISprite Depot_ContentsInfo_Detail_Icon;
    private UISprite Depot_ContentsInfo_Detail_Icon_Glyph;
    private UISprite Depot_ContentsInfo_Detail_Icon_BG;
    private UILabel Depot_ContentsInfo_Detail_Name;
    private UISprite Depot_ContentsInfo_Detail_Icon_Chip;
    private GameObject Depot_ContentsInfo_Detail_Icon_Pot;
    private GameObject Depot_ContentsInfo_Detail_ContentPanel;
    private GameObject Depot_ContentsInfo_DetailButton;
    private GameObject Depot_ContentsInfo_CloseButton;
    private GameObject Depot_ContentsInfo_SellButton;
    private GameObject Depot_ContentsInfo_UseButton;
    private GameObject Depot_ContentsInfo_Detail_Description;

    //--------------出售信息-------------
    private GameObject Depot_SellInfoPanel;
    private GameObject Depot_SellInfo_Contents;//属性信息
    private GameObject Depot_SellInfo_Close;//关闭按钮
    //头部信息
    private GameObject Depot_SellInfo_Head;
    private UILabel Depot_SellInfo_HeadName;
    private UISprite Depot_SellInfo_HeadIcon;
    private UISprite Depot_SellInfo_HeadQuality;
    private UILabel Depot_SellInfo_HeadNumber;
    private UISprite Depot_SellInfo_HeadChip;
    private GameObject Depot_SellInfo_HeadPot;

    //单价信息
    private GameObject Depot_SellInfo_Price;
    private UILabel Depot_SellInfo_PriceLabel;
    private GameObject Depot_SellInfo_PriceIcon;

    //出售数量信息
    private GameObject Depot_SellInfo_Number;//数量背景
    private UILabel Depot_SellInfo_NumberLable;
    private GameObject Depot_SellInfo_AddButton;
    private GameObject Depot_SellInfo_SubButton;
    private GameObject Depot_SellInfo_MaxButton;

    //确定出售按钮
    private GameObject Depot_SellInfo_ConfirmSellButton;

    //稻米数量信息
    private UILabel Depot_SellInfo_RiceCountInfoLable;
    private UISprite Depot_SellInfo_RiceCountInfoIcon;

    //使用
    private GameObject Depot_UseInfoPanel;
    private GameObject Depot_UseInfoClose;
    private UISprite Depot_UseInfoIcon;
    private UISprite Depot_UseInfoQuality;
    private UILabel Depot_UseInfoName;
    private UILabel Depot_UseInfoCount;
    private UISlider Depot_UseInfoBar;
    private GameObject Depot_UseInfoMinBtn;
    private GameObject Depot_UseInfoMaxBtn;
    private GameObject Depot_UseInfoUseBtn;

    public static readonly int DepotUI_ItemType_exp = 2;
    public static readonly int DepotUI_ItemType_wood = 3;
    public static readonly int DepotUI_ItemType_gold = 4;
    public static readonly int DepotUI_ItemType_silver = 5;

    private GameObject Depot_RaltavioContentsInfo_DetailPanel;
    private UISprite Depot_RaltavioContentsInfo_Icon;
    private UISprite Depot_RaltavioContentsInfo_Icon_Glyph;
    private UISprite Depot_RaltavioContentsInfo_Icon_BG;
    private UILabel Depot_RaltavioContentsInfo_Name;
    private UILabel Depot_RaltavioContentsInfo_Count;
    private UILabel Depot_RaltavioContentsInfo_Score;
    private UILabel Depot_RaltavioContentsInfo_Hole;
    private UILabel Depot_RaltavioContentsInfo_LVL;
    private UILabel Depot_RaltavioContentsInfo_Basic_Attr;
    private UILabel Depot_RaltavioContentsInfo_Basic_Value;
    private UILabel Depot_RaltavioContentsInfo_Suit;
    private UILabel Depot_RaltavioContentsInfo_Desc;
    private UIGrid Depot_RaltavioContentsInfo_Grid;
    private GameObject Depot_RaltavioContentsInfo_DetailButton;

    //结束战斗的UI过度效果
    private bool m_EndBuildingUIBg = false;
    private float m_CurAlphaTime = 0.0f;//结束战斗界面的显示时间
    private float m_CurPre = 0.0f;//结束战斗界面的显示时间占总显示时间的比例
    /// <summary>
    /// Scratch reference reused by DetailPanelDisplay for each gain-chapter lookup; it holds no
    /// state between calls that other methods read.
    /// </summary>
    private battle_info m_battle_info;
    private chapter_info m_chapter_info;
    /// <summary>
    /// Scratch reference to the detail row being filled, found by its index name under the detail
    /// content panel.
    /// </summary>
    private GameObject m_ContentItem;
    private string m_CurChapterName;
    private int m_ChapterID;


    #region

    /// <summary>
    /// Label tints for the filter buttons. The select tint is RGB 51,192,254 and the unselect tint
    /// is 56,100,120, each written as a fraction of 255. DepotTypeButtonRefresh applies them.
    /// </summary>
    private static Color s_Btn_Color_Select = new Color(51f / 255f, 192f/ 255f, 254f / 255f);
    private static Color s_Btn_Color_UnSelect = new Color(56f / 255f, 100f/ 255f, 120f / 255f);

    #endregion

    /// <summary>
    /// Runs after Awake on the first open and again on every later reactivation. It sets the fade
    /// state and clears pending panel-close requests.
    /// </summary>
    void OnEnable()
    {
        // Restarts the fade timer, so each open begins at full black alpha (1 - 0) on the first
        // faded frame.
        InitValue();
        // The fade runs only when the screen was not opened from the menu. Awake has already
        // assigned DepotUI_TopLeftOffset before the first OnEnable, so in practice only
        // EnterFromMenu decides.
        if (DepotUI_TopLeftOffset && !DepotUIData.EnterFromMenu)
        {
            m_EndBuildingUIBg = true;
        }
        else
        {
            m_EndBuildingUIBg = false;
        }

        // Keeps the main UI showing beside the depot; HidenUIType.NO is passed to ShowUI.
        UIManager.Instance().ShowUI(GAMEUI.UI_MAIN, HidenUIType.NO);
        MainUIData.Instance().MainUIFlagInit();

        //退出界面时关闭
        if (DepotUIData.Instance().CheckFlag(DepotUIData.DEPOTUI_CONTENTSINFOCLOSE))
        {
            // Update does not run while the object is disabled, so a close request raised in that
            // time would otherwise wait. It is consumed here instead, and the null checks cover
            // both panels.
            if (DepotUI_ContentsInfo != null)
            {
                DepotUI_ContentsInfo.SetActive(false);
            }
            if (DepotUI_RaltavioContentsInfo != null)
            {
                DepotUI_RaltavioContentsInfo.SetActive(false);
            }

            DepotUIData.Instance().ClearFlag(DepotUIData.DEPOTUI_CONTENTSINFOCLOSE);
        }
    }
    void OnDisable()
    {
        MainUIData.Instance().MainFlagClear();
        // The city camera is reset only on the non-menu path, matching the condition under which
        // the fade ran on enable.
        if (!DepotUIData.EnterFromMenu)
        {
            SceneManager.Instance().ResetCityCamera();
        }

        // Building functions are shown again through the touch manager whenever the depot closes.
        TouchManager.sTouchManager.ShowBuildingFunction();
        // Resets the entry mode, so the next open takes the non-menu path unless a caller sets
        // EnterFromMenu to true again before enabling.
        DepotUIData.EnterFromMenu = false;
        // Forces the black background fully transparent, in case the screen closes while the fade
        // is still in progress.
        ClearBlackBg(0.0f);

        // Removes the depot hint point when the screen closes.
        HintManager.Instance().RefreshHintRemovePoint(HintManager.Hint_Hero_Depot_ID);

        // 界面关闭清除红点
        for (int i = 0; i < ProtoDataManager.s_ProtoData_Depot.Count; i++)
        {
            // Clears the red-dot marker of every depot entry whose id resolves to a goods record;
            // ids that return null are skipped.
            int goodId = ProtoDataManager.s_ProtoData_Depot[i].id;
            goods_base goods = DataManager.Instance().GetGoodsFromID(goodId);
            if (null != goods)
            {
                goods.redPoint = false;
            }
        }
    }
    /// <summary>
    /// Zeroes the fade timer and ratio. It is called on enable and again when CloseBuildingControl
    /// finishes, so a later fade starts from zero.
    /// </summary>
    void InitValue()
    {
        m_CurAlphaTime = 0.0f;
        m_CurPre = 0.0f;
    }
    /// <summary>
    /// 主城相机的参数设置
    /// </summary>
    private void DepotCameraConfig()
    {
        // Puts the shared camera into a fixed perspective pose with a 60-degree field of view and
        // a 0.01 near clip plane.
        Camera myCamera = CameraManager.Instance().m_Camera;
        myCamera.transform.localPosition = new Vector3(0.74f, 6.44f, 0.12f);
        myCamera.transform.localEulerAngles = new Vector3(34.769f, 12.899f, 6.4f);
        myCamera.orthographic = false;
        myCamera.fieldOfView = 60.0f;
        myCamera.nearClipPlane = 0.01f;//近
    }
    void Awake()
    {
        // Starts in fade mode. OnEnable, which runs right after, overwrites this value from
        // EnterFromMenu.
        m_EndBuildingUIBg = true;//表示进入UI效果

        // Every new instance starts on the All filter. DEPOTUI_INIT makes the first Update build
        // the item grid through InitDepotUIData.
        DepotUIData.CurItemFliter = goods_fliter_type.goods_type_fliter_all;
        DepotUIData.Instance().SetFlag(DepotUIData.DEPOTUI_INIT);

        // Every lookup below depends on exact child names in the prefab. If a path is missing,
        // FindChild returns null and the following .gameObject or GetComponent call throws, which
        // stops Awake.
        DepotUI_BottomRightOffset = transform.FindChild("BottomRightOffset").gameObject;
        DepotUIItemObj = DepotUI_BottomRightOffset.transform.FindChild("MainContents/Contents").gameObject;
        DepotUI_TopLeftOffset = transform.FindChild("TopLeftOffset").gameObject;

        DepotFliterButton = DepotUI_BottomRightOffset.transform.FindChild("Button").gameObject;
        DepotFliterAllButton = DepotFliterButton.transform.FindChild("AllButton").gameObject;
        DepotFliterEquipButton = DepotFliterButton.transform.FindChild("EquipButton").gameObject;
        DepotFliterMaterialButton = DepotFliterButton.transform.FindChild("MaterialButton").gameObject;
        DepotFliterPatchButton = DepotFliterButton.transform.FindChild("PatchButton").gameObject;
        DepotFliterGlyphButton = DepotFliterButton.transform.FindChild("GlyphsButton").gameObject;
        DepotFliterExpButton = DepotFliterButton.transform.FindChild("ConsumableButton").gameObject;

        DepotUI_CloseButton = DepotUI_TopLeftOffset.transform.FindChild("CloseButton").gameObject;

        // The grid container is placed in a static field of DepotUIData, so it is reachable
        // outside this component.
        DepotUIData.DepotUIDataItem = DepotUIItemObj;

        DepotUI_ContentsInfo = DepotUI_BottomRightOffset.transform.FindChild("ContentsInfo").gameObject;
        // These static copies are the ones DepotUIContentsInfoInit toggles. The same objects are
        // found again below into Depot_ContentsInfo_SellButton and UseButton, which only get click
        // handlers.
        DepotUIData.SellButton = DepotUI_ContentsInfo.transform.FindChild("Button/SellButton").gameObject;
        DepotUIData.UseButton = DepotUI_ContentsInfo.transform.FindChild("Button/UseButton").gameObject;

        DepotUI_ContentsInfo_HeadInfo = DepotUI_ContentsInfo.transform.FindChild("HeadInfo").gameObject;
        HeadInfo_Bg = DepotUI_ContentsInfo_HeadInfo.transform.FindChild("Bg").transform.GetComponent<UISprite>();
        HeadInfo_Quality = DepotUI_ContentsInfo_HeadInfo.transform.FindChild("Bg/Sprite").transform.GetComponent<UISprite>();
        HeadInfo_Chip = DepotUI_ContentsInfo_HeadInfo.transform.FindChild("Bg/chip").transform.GetComponent<UISprite>();
        HeadInfo_Pot = DepotUI_ContentsInfo_HeadInfo.transform.FindChild("Bg/Pot").gameObject;
        HeadInfo_Name = DepotUI_ContentsInfo_HeadInfo.transform.FindChild("Name").transform.GetComponent<UILabel>();
        HeadInfo_Number = DepotUI_ContentsInfo_HeadInfo.transform.FindChild("Number").transform.GetComponent<UILabel>();

        DepotUI_ContentsInfo_Lable = DepotUI_ContentsInfo.transform.FindChild("Contents/Label").transform.GetComponent<UILabel>();
        DepotUI_ContentsInfo_Detail = DepotUI_ContentsInfo.transform.FindChild("Contents/Detail").transform.GetComponent<UILabel>();

        DepotUI_ContentsInfo_PriceInfo = DepotUI_ContentsInfo.transform.FindChild("PriceInfo").gameObject;
        PriceInfo_Bg_Sprite = DepotUI_ContentsInfo_PriceInfo.transform.FindChild("Icon").transform.GetComponent<UISprite>();
        PriceInfo_Number = DepotUI_ContentsInfo_PriceInfo.transform.FindChild("Number").transform.GetComponent<UILabel>();
        PriceInfo_Tip = DepotUI_ContentsInfo_PriceInfo.transform.FindChild("Number/Tip").transform.GetComponent<UILabel>();

        Depot_ContentsInfo_DetailPanel = DepotUI_BottomRightOffset.transform.FindChild("DetailInfo").gameObject;
        Depot_ContentsInfo_DetailButton = DepotUI_ContentsInfo.transform.FindChild("Button/DetailButton").gameObject;
        Depot_ContentsInfo_SellButton = DepotUI_ContentsInfo.transform.FindChild("Button/SellButton").gameObject;
        Depot_ContentsInfo_UseButton = DepotUI_ContentsInfo.transform.FindChild("Button/UseButton").gameObject;

        Depot_ContentsInfo_CloseButton = Depot_ContentsInfo_DetailPanel.transform.FindChild("Contents/Close").gameObject;
        Depot_ContentsInfo_Detail_ContentPanel = Depot_ContentsInfo_DetailPanel.transform.FindChild("Contents/Content").gameObject;

        Depot_ContentsInfo_Detail_Icon = Depot_ContentsInfo_DetailPanel.transform.FindChild("Contents/Head/Icon").gameObject.GetComponent<UISprite>();
        Depot_ContentsInfo_Detail_Icon_Glyph = Depot_ContentsInfo_Detail_Icon.transform.FindChild("Sprite").gameObject.GetComponent<UISprite>();
        Depot_ContentsInfo_Detail_Icon_BG = Depot_ContentsInfo_DetailPanel.transform.FindChild("Contents/Head/IconBg").gameObject.GetComponent<UISprite>();
        Depot_ContentsInfo_Detail_Name = Depot_ContentsInfo_DetailPanel.transform.FindChild("Contents/Head/Name").gameObject.GetComponent<UILabel>();
        Depot_ContentsInfo_Detail_Icon_Chip = Depot_ContentsInfo_DetailPanel.transform.FindChild("Contents/Head/chip").gameObject.GetComponent<UISprite>();
        Depot_ContentsInfo_Detail_Icon_Pot = Depot_ContentsInfo_DetailPanel.transform.FindChild("Contents/Head/Pot").gameObject;
        Depot_ContentsInfo_Detail_Description = Depot_ContentsInfo_Detail_ContentPanel.transform.FindChild("Description").gameObject;

        DepotUI_RaltavioContentsInfo = DepotUI_BottomRightOffset.transform.FindChild("RaltavioContentsInfo").gameObject;
        Depot_RaltavioContentsInfo_Icon = DepotUI_RaltavioContentsInfo.transform.FindChild("HeadInfo/Bg/Sprite").transform.GetComponent<UISprite>();
        Depot_RaltavioContentsInfo_Icon_Glyph = Depot_RaltavioContentsInfo_Icon.transform.FindChild("Sprite").transform.GetComponent<UISprite>();
        Depot_RaltavioContentsInfo_Icon_BG = DepotUI_RaltavioContentsInfo.transform.FindChild("HeadInfo/Bg").transform.GetComponent<UISprite>();
        Depot_RaltavioContentsInfo_Name = DepotUI_RaltavioContentsInfo.transform.FindChild("HeadInfo/Name").transform.GetComponent<UILabel>();
        Depot_RaltavioContentsInfo_Count = DepotUI_RaltavioContentsInfo.transform.FindChild("HeadInfo/Bg/Strength").transform.GetComponent<UILabel>();
        Depot_RaltavioContentsInfo_Score = DepotUI_RaltavioContentsInfo.transform.FindChild("HeadInfo/Score").transform.GetComponent<UILabel>();
        Depot_RaltavioContentsInfo_Hole = DepotUI_RaltavioContentsInfo.transform.FindChild("HeadInfo/Hole").transform.GetComponent<UILabel>();
        Depot_RaltavioContentsInfo_LVL = DepotUI_RaltavioContentsInfo.transform.FindChild("HeadInfo/Level").transform.GetComponent<UILabel>();
        Depot_RaltavioContentsInfo_Basic_Attr = DepotUI_RaltavioContentsInfo.transform.FindChild("Contents/Basic/Attr").transform.GetComponent<UILabel>();
        Depot_RaltavioContentsInfo_Basic_Value = DepotUI_RaltavioContentsInfo.transform.FindChild("Contents/Basic/Attr/Value").transform.GetComponent<UILabel>();
        Depot_RaltavioContentsInfo_Desc = DepotUI_RaltavioContentsInfo.transform.FindChild("Contents/Detail").transform.GetComponent<UILabel>();
        Depot_RaltavioContentsInfo_Suit = DepotUI_RaltavioContentsInfo.transform.FindChild("Contents/Suit").transform.GetComponent<UILabel>();
        Depot_RaltavioContentsInfo_Grid = DepotUI_RaltavioContentsInfo.transform.FindChild("Contents/Pro/Grid").transform.GetComponent<UIGrid>();
        Depot_RaltavioContentsInfo_DetailButton = DepotUI_RaltavioContentsInfo.transform.FindChild("Button/DetailButton").gameObject;

        // The glyph panel has its own detail button; it opens the source view by glyph template id
        // instead of goods id.
        UIEventListener ListenerRaltavioDetailButton = UIEventListener.Get(Depot_RaltavioContentsInfo_DetailButton);
        ListenerRaltavioDetailButton.onClick = OnClickDepotInfoRaltavioDetailButton;

        Depot_SellInfoPanel = DepotUI_BottomRightOffset.transform.FindChild("SellInfo").gameObject;
        Depot_SellInfo_Contents = Depot_SellInfoPanel.transform.FindChild("Contents").gameObject;
        Depot_SellInfo_Close = Depot_SellInfo_Contents.transform.FindChild("Close").gameObject;

        Depot_SellInfo_Head = Depot_SellInfo_Contents.transform.FindChild("HeadInfo").gameObject;
        Depot_SellInfo_HeadName = Depot_SellInfo_Head.transform.FindChild("Name").transform.GetComponent<UILabel>();
        Depot_SellInfo_HeadIcon = Depot_SellInfo_Head.transform.FindChild("Icon").transform.GetComponent<UISprite>();
        Depot_SellInfo_HeadQuality = Depot_SellInfo_Head.transform.FindChild("IconBg").transform.GetComponent<UISprite>();
        Depot_SellInfo_HeadNumber = Depot_SellInfo_Head.transform.FindChild("Number").transform.GetComponent<UILabel>();
        Depot_SellInfo_HeadChip = Depot_SellInfo_Head.transform.FindChild("chip").transform.GetComponent<UISprite>();
        Depot_SellInfo_HeadPot = Depot_SellInfo_Head.transform.FindChild("Pot").gameObject;

        Depot_SellInfo_Price = Depot_SellInfo_Contents.transform.FindChild("UnitPriceInfo/Price").gameObject;
        Depot_SellInfo_PriceLabel = Depot_SellInfo_Price.transform.FindChild("Label").transform.GetComponent<UILabel>();
        SellInfo_Sprite = Depot_SellInfo_Price.transform.FindChild("Icon").transform.GetComponent<UISprite>();

        Depot_SellInfo_Number = Depot_SellInfo_Contents.transform.FindChild("Number").gameObject;
        Depot_SellInfo_NumberLable = Depot_SellInfo_Number.transform.FindChild("Bg/Label").GetComponent<UILabel>();
        Depot_SellInfo_AddButton = Depot_SellInfo_Number.transform.FindChild("Button/Add").gameObject;
        Depot_SellInfo_SubButton = Depot_SellInfo_Number.transform.FindChild("Button/Sub").gameObject;
        Depot_SellInfo_MaxButton = Depot_SellInfo_Number.transform.FindChild("Button/Max").gameObject;

        Depot_SellInfo_ConfirmSellButton = Depot_SellInfo_Contents.transform.FindChild("SellButton").gameObject;

        Depot_SellInfo_RiceCountInfoIcon = Depot_SellInfo_Contents.transform.FindChild("PriceCountInfo/Price/Icon").GetComponent<UISprite>();
        Depot_SellInfo_RiceCountInfoLable = Depot_SellInfo_Contents.transform.FindChild("PriceCountInfo/Price/Label").GetComponent<UILabel>();

        Depot_UseInfoPanel = DepotUI_BottomRightOffset.transform.FindChild("UseInfo").gameObject;
        Depot_UseInfoIcon = Depot_UseInfoPanel.transform.FindChild("Contents/HeadInfo/Icon").GetComponent<UISprite>();
        Depot_UseInfoQuality = Depot_UseInfoPanel.transform.FindChild("Contents/HeadInfo/IconBg").GetComponent<UISprite>();
        Depot_UseInfoName = Depot_UseInfoPanel.transform.FindChild("Contents/HeadInfo/Name").GetComponent<UILabel>();
        Depot_UseInfoCount = Depot_UseInfoPanel.transform.FindChild("Contents/HeadInfo/Number").GetComponent<UILabel>();
        Depot_UseInfoBar = Depot_UseInfoPanel.transform.FindChild("Contents/Number/Bg").GetComponent<UISlider>();
        Depot_UseInfoClose = Depot_UseInfoPanel.transform.FindChild("Contents/Close").gameObject;
        Depot_UseInfoMinBtn = Depot_UseInfoPanel.transform.FindChild("Contents/Number/Button/Min").gameObject;
        Depot_UseInfoMaxBtn = Depot_UseInfoPanel.transform.FindChild("Contents/Number/Button/Max").gameObject;
        Depot_UseInfoUseBtn = Depot_UseInfoPanel.transform.FindChild("Contents/UseButton").gameObject;

        // Each button gets exactly one onClick delegate. Assigning with = replaces any delegate
        // already on that listener.
        UIEventListener ListenerCloseButton = UIEventListener.Get(DepotUI_CloseButton);
        ListenerCloseButton.onClick = OnClickCloseButton;

        UIEventListener ListenerDetailButton = UIEventListener.Get(Depot_ContentsInfo_DetailButton);
        ListenerDetailButton.onClick = OnClickDepotInfoDetailButton;

        UIEventListener ListenerSellButton = UIEventListener.Get(Depot_ContentsInfo_SellButton);
        ListenerSellButton.onClick = OnClickContentsInfoSellButton;

        UIEventListener ListenerUseButton = UIEventListener.Get(Depot_ContentsInfo_UseButton);
        ListenerUseButton.onClick = OnClickContentsInfoUseButton;

        UIEventListener ListenerContentsInfoCloseButton = UIEventListener.Get(Depot_ContentsInfo_CloseButton);
        ListenerContentsInfoCloseButton.onClick = OnClickContentsInfoCloseButton;

        UIEventListener ListenerSellInfoColse = UIEventListener.Get(Depot_SellInfo_Close);
        ListenerSellInfoColse.onClick = OnClickSellInfoClose;

        UIEventListener ListenerAddButton = UIEventListener.Get(Depot_SellInfo_AddButton);
        ListenerAddButton.onClick = OnClickAddButton;

        UIEventListener ListenerSubButton = UIEventListener.Get(Depot_SellInfo_SubButton);
        ListenerSubButton.onClick = OnClickSubButton;

        UIEventListener ListenerMaxButton = UIEventListener.Get(Depot_SellInfo_MaxButton);
        ListenerMaxButton.onClick = OnClickMaxButton;

        UIEventListener ListenerConfirmSellButton = UIEventListener.Get(Depot_SellInfo_ConfirmSellButton);
        ListenerConfirmSellButton.onClick = OnClickConfirmSellButton;

        UIEventListener ListenerFliterAllButton = UIEventListener.Get(DepotFliterAllButton);
        ListenerFliterAllButton.onClick = OnClickFliterAllButton;

        UIEventListener ListenerFliterEquipButton = UIEventListener.Get(DepotFliterEquipButton);
        ListenerFliterEquipButton.onClick = OnClickFliterEquipButton;

        UIEventListener ListenerFliterMaterialButton = UIEventListener.Get(DepotFliterMaterialButton);
        ListenerFliterMaterialButton.onClick = OnClickFliterMaterialButton;

        UIEventListener ListenerFliterPatchButton = UIEventListener.Get(DepotFliterPatchButton);
        ListenerFliterPatchButton.onClick = OnClickFliterPatchButton;

        UIEventListener ListenerFliterGlyphButton = UIEventListener.Get(DepotFliterGlyphButton);
        ListenerFliterGlyphButton.onClick = OnClickFliterGlyphButton;

        UIEventListener ListenerFliterExpButton = UIEventListener.Get(DepotFliterExpButton);
        ListenerFliterExpButton.onClick = OnClickFliterExpButton;

        UIEventListener.Get(Depot_UseInfoClose).onClick = OnClickUseInfoCloseBtn;
        UIEventListener.Get(Depot_UseInfoMinBtn).onClick = OnClickUseInfoMinBtn;
        UIEventListener.Get(Depot_UseInfoMaxBtn).onClick = OnClickUseInfoMaxBtn;
        UIEventListener.Get(Depot_UseInfoUseBtn).onClick = OnClickUseInfoUseBtn;

        // NGUI resolves this delegate by method name, so renaming OnChangeUseInfo breaks the
        // slider binding without a compile error.
        EventDelegate onChange = new EventDelegate(this, "OnChangeUseInfo");
        Depot_UseInfoBar.onChange.Add(onChange);

        // Called once at the end of Awake; its body is empty.
        InitDepotUIAnchors();
    }
    void InitDepotUIAnchors()
    {

    }
    /// <summary>
    /// The screen is not closed here. The exit flag is raised, and on the next frame Update calls
    /// ExitDepotUI and clears the flag.
    /// </summary>
    void OnClickCloseButton(GameObject Button)
    {
        DepotUIData.Instance().SetFlag(DepotUIData.DEPOTUI_EXIT);
        // Only in the home scene is the main UI asked to show its system menu again.
        if (SceneManager.Instance().IsInHome())
        {
            MainUIData.Instance().SetFlag(MainUIData.MAINUI_SYSTEM_MENU_SHOW);
        }
        AudioManager.Instance().PlayUIAudio("ButtonOK");
    }

    /// <summary>
    /// Deactivates every direct child of the grid container, including item slots and the row bases
    /// in mDiList. InitDepotUIData then reactivates only what the current list needs, so extra
    /// slots from a longer earlier list stay hidden.
    /// </summary>
    void DepotUIItemObjDisable()
    {
        foreach (Transform item in DepotUIItemObj.transform)
        {
            item.gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// Opens the item-source view for the selected goods id; m_goods must already be set by the
    /// time the button is clickable.
    /// </summary>
    void OnClickDepotInfoDetailButton(GameObject Button)
    {
        UIManager.Instance().ShowSourceUI(DepotUIData.m_goods.id);
        AudioManager.Instance().PlayUIAudio("ButtonOK");
    }

    /// <summary>
    /// Same as the goods version, but keyed by the selected glyph's TemplateID.
    /// </summary>
    void OnClickDepotInfoRaltavioDetailButton(GameObject Button)
    {
        UIManager.Instance().ShowSourceUI(DepotUIData.m_Glyph.TemplateID);
        AudioManager.Instance().PlayUIAudio("ButtonOK");
    }

    /// <summary>
    /// Only shows the sell panel. Its icon, price and count were filled earlier by
    /// DepotUIContentsInfoInit when the item was selected.
    /// </summary>
    void OnClickContentsInfoSellButton(GameObject Button)
    {
        Depot_SellInfoPanel.SetActive(true);
        AudioManager.Instance().PlayUIAudio("ButtonOK");
    }
    /// <summary>
    /// Use has three paths. Experience goods jump to the hero bag in level-up mode. A stack of
    /// exactly one is used at once. Larger stacks open the quantity panel.
    /// </summary>
    void OnClickContentsInfoUseButton(GameObject Button)
    {
        // Experience items are not sent as a use request here. The main UI is told to open the
        // hero bag with level-up mode selected instead.
        if (DepotUIData.m_goods.goodsType == goods_type.goods_type_exp)
        {
            UIManager.Instance().ShowUI(GAMEUI.UI_MAIN, HidenUIType.NO);
            //进入UI
            HeroUIData.Instance().m_EnterParam = 1;
            MainUIData.Instance().SetFlag(MainUIData.MAINUI_INIT_SHOW_HEROBAG);
            HeroUIData.Instance().m_fun = FailFuntion.LEVEL_UP;
            // Reads the first level-select entry, so that list must hold at least one element when
            // this path runs.
            HeroUIData.Instance().m_DefaultID = LevelSelectDataManager.m_LevelSelectData[0].m_CaseID;
            AudioManager.Instance().PlayUIAudio("ButtonOK");
        }
        else
        {
            // A single item needs no quantity choice, so a use request for 1 is sent directly and
            // the panel is not shown.
            if (DepotUIData.m_goods.countNumber == 1)
            {
                MessageSendManager.Instance().SendGoodsUse154Proto(DepotUIData.m_goods.id, 1);
            }
            else
            {
                // For larger stacks the panel opens with the count at its maximum, so the slider
                // starts full.
                Depot_UseInfoPanel.SetActive(true);
                Depot_UseInfoIcon.spriteName = DepotUIData.m_goods.imageId.ToString();
                Depot_UseInfoQuality.spriteName = UtilTools.GetItemBGByQulity(DepotUIData.m_goods.qualityType, DepotUIData.m_goods.goodsType);
                Depot_UseInfoName.text = DepotUIData.m_goods.name;
                DepotUIData.CurUseInfoCount = DepotUIData.m_goods.countNumber;
                // NGUI color tags show the chosen count in green and "/total" in white. For
                // example, 3 of 7 renders as "[88dd40]3[ffffff]/7".
                Depot_UseInfoCount.text = "[88dd40]" + DepotUIData.CurUseInfoCount + "[ffffff]/" + DepotUIData.m_goods.countNumber;
                // The slider is the chosen count over the stack size. For example, 7 of 7 gives
                // 1.0 and 1 of 7 gives about 0.143.
                Depot_UseInfoBar.value = (float)DepotUIData.CurUseInfoCount / (float)DepotUIData.m_goods.countNumber;
            }
            // Both non-experience paths play the box-open sound instead of the button sound.
            AudioManager.Instance().PlayNormalAudio("OpenBox");
        }
    }

    void OnClickContentsInfoCloseButton(GameObject Button)
    {
        Depot_ContentsInfo_DetailPanel.SetActive(false);
        AudioManager.Instance().PlayUIAudio("ButtonOK");
    }

    void OnClickSellInfoClose(GameObject Button)
    {
        Depot_SellInfoPanel.SetActive(false);
        AudioManager.Instance().PlayUIAudio("ButtonOK");
    }

    /// <summary>
    /// Raises the sell count by one, capped at the stack size held in CurSelectItemNumber, then
    /// refreshes the count and total labels.
    /// </summary>
    void OnClickAddButton(GameObject Button)
    {
        if (DepotUIData.CurSellNumber < DepotUIData.CurSelectItemNumber)
        {
            DepotUIData.CurSellNumber++;
        }
        Depot_SellInfo_NumberLable.text = DepotUIData.CurSellNumber.ToString();
        // The total is unit price times count. For example, price 25 and count 3 shows 75. The
        // product is int arithmetic.
        Depot_SellInfo_RiceCountInfoLable.text = (DepotUIData.CurSellPrice * DepotUIData.CurSellNumber).ToString();
        AudioManager.Instance().PlayUIAudio("ButtonOK");
    }

    /// <summary>
    /// The filter handlers share one pattern. Clicking the active filter only plays the sound.
    /// Otherwise the filter is stored, the item and scroll-reset flags are raised, and both info
    /// panels are hidden while the list changes.
    /// </summary>
    void OnClickFliterAllButton(GameObject Button)
    {
        if (DepotUIData.CurItemFliter != goods_fliter_type.goods_type_fliter_all)
        {
            DepotUIData.CurItemFliter = goods_fliter_type.goods_type_fliter_all;
            DepotUIData.Instance().SetFlag(DepotUIData.DEPOTUI_ITEM_INIT);
            DepotUIData.Instance().SetFlag(DepotUIData.DEPOTUI_RESETPOS);
            // The selected item may not belong to the new list, so neither info panel is left
            // showing.
            DepotUI_ContentsInfo.SetActive(false);
            DepotUI_RaltavioContentsInfo.SetActive(false);
        }
        AudioManager.Instance().PlayUIAudio("ButtonOK");        
    }
    /// <summary>
    /// Same flow as the All filter, for equipment. DepotTypeButtonRefresh has no case for this
    /// filter, so all four styled buttons stay in their deactive look.
    /// </summary>
    void OnClickFliterEquipButton(GameObject Button)
    {
        if (DepotUIData.CurItemFliter != goods_fliter_type.goods_type_fliter_equip)
        {
            DepotUIData.CurItemFliter = goods_fliter_type.goods_type_fliter_equip;
            DepotUIData.Instance().SetFlag(DepotUIData.DEPOTUI_ITEM_INIT);
            DepotUIData.Instance().SetFlag(DepotUIData.DEPOTUI_RESETPOS);
            DepotUI_ContentsInfo.SetActive(false);
            DepotUI_RaltavioContentsInfo.SetActive(false);
        }
        AudioManager.Instance().PlayUIAudio("ButtonOK");        

    }
    /// <summary>
    /// Same flow for the consumable (exp) filter, which DepotTypeButtonRefresh highlights on the
    /// ConsumableButton object.
    /// </summary>
    void OnClickFliterExpButton(GameObject Button)
    {
        if (DepotUIData.CurItemFliter != goods_fliter_type.goods_type_fliter_exp)
        {
            DepotUIData.CurItemFliter = goods_fliter_type.goods_type_fliter_exp;
            DepotUIData.Instance().SetFlag(DepotUIData.DEPOTUI_ITEM_INIT);
            DepotUIData.Instance().SetFlag(DepotUIData.DEPOTUI_RESETPOS);
            DepotUI_ContentsInfo.SetActive(false);
            DepotUI_RaltavioContentsInfo.SetActive(false);
        }
        AudioManager.Instance().PlayUIAudio("ButtonOK");        

    }
    /// <summary>
    /// Same flow for the material filter.
    /// </summary>
    void OnClickFliterMaterialButton(GameObject Button)
    {
        if (DepotUIData.CurItemFliter != goods_fliter_type.goods_type_fliter_material)
        {
            DepotUIData.CurItemFliter = goods_fliter_type.goods_type_fliter_material;
            DepotUIData.Instance().SetFlag(DepotUIData.DEPOTUI_ITEM_INIT);
            DepotUIData.Instance().SetFlag(DepotUIData.DEPOTUI_RESETPOS);
            DepotUI_ContentsInfo.SetActive(false);
            DepotUI_RaltavioContentsInfo.SetActive(false);
        }
        AudioManager.Instance().PlayUIAudio("ButtonOK");        

    }
    /// <summary>
    /// Same flow for the patch filter; its button is styled with the chip sprites.
    /// </summary>
    void OnClickFliterPatchButton(GameObject Button)
    {
        if (DepotUIData.CurItemFliter != goods_fliter_type.goods_type_fliter_patch)
        {
            DepotUIData.CurItemFliter = goods_fliter_type.goods_type_fliter_patch;
            DepotUIData.Instance().SetFlag(DepotUIData.DEPOTUI_ITEM_INIT);
            DepotUIData.Instance().SetFlag(DepotUIData.DEPOTUI_RESETPOS);
            DepotUI_ContentsInfo.SetActive(false);
            DepotUI_RaltavioContentsInfo.SetActive(false);
        }
        AudioManager.Instance().PlayUIAudio("ButtonOK");        

    }

    /// <summary>
    /// Same flow for the glyph filter. SetGoodsSortItemList reads glyphs from RaltavioGlobal for
    /// this filter instead of the depot list.
    /// </summary>
    void OnClickFliterGlyphButton(GameObject Button)
    {
        if (DepotUIData.CurItemFliter != goods_fliter_type.goods_type_fliter_glyph)
        {
            DepotUIData.CurItemFliter = goods_fliter_type.goods_type_fliter_glyph;
            DepotUIData.Instance().SetFlag(DepotUIData.DEPOTUI_ITEM_INIT);
            DepotUIData.Instance().SetFlag(DepotUIData.DEPOTUI_RESETPOS);
            DepotUI_ContentsInfo.SetActive(false);
            DepotUI_RaltavioContentsInfo.SetActive(false);
        }
        AudioManager.Instance().PlayUIAudio("ButtonOK");        

    }
    
    /// <summary>
    /// Sets the use count to its floor of 1 and moves the slider to 1/total.
    /// </summary>
    void OnClickUseInfoMinBtn(GameObject pBtn)
    {
        AudioManager.Instance().PlayUIAudio("ButtonOK");
        DepotUIData.CurUseInfoCount = 1;
        Depot_UseInfoCount.text = "[88dd40]" + DepotUIData.CurUseInfoCount + "[ffffff]/" + DepotUIData.m_goods.countNumber;
        Depot_UseInfoBar.value = (float)DepotUIData.CurUseInfoCount / (float)DepotUIData.m_goods.countNumber;
    }
    /// <summary>
    /// Sets the use count to the whole stack; the slider goes to 1.0.
    /// </summary>
    void OnClickUseInfoMaxBtn(GameObject pBtn)
    {
        AudioManager.Instance().PlayUIAudio("ButtonOK");
        DepotUIData.CurUseInfoCount = DepotUIData.m_goods.countNumber;
        Depot_UseInfoCount.text = "[88dd40]" + DepotUIData.CurUseInfoCount + "[ffffff]/" + DepotUIData.m_goods.countNumber;
        Depot_UseInfoBar.value = (float)DepotUIData.CurUseInfoCount / (float)DepotUIData.m_goods.countNumber;
    }
    void OnClickUseInfoCloseBtn(GameObject pBtn)
    {
        AudioManager.Instance().PlayUIAudio("ButtonOK");
        Depot_UseInfoPanel.SetActive(false);
    }
    /// <summary>
    /// Hides the panel and sends the use request with the count last set by the slider or the
    /// min/max buttons.
    /// </summary>
    void OnClickUseInfoUseBtn(GameObject pBtn)
    {
        AudioManager.Instance().PlayUIAudio("ButtonOK");
        Depot_UseInfoPanel.SetActive(false);
        MessageSendManager.Instance().SendGoodsUse154Proto(DepotUIData.m_goods.id, DepotUIData.CurUseInfoCount);
    }
    /// <summary>
    /// Slider callback. The count is the slider value times the stack size, rounded, with a floor
    /// of 1.
    /// </summary>
    void OnChangeUseInfo()
    {
        // Mathf.RoundToInt rounds halves to even. For example, 0.5 on a stack of 5 gives 2.5,
        // which becomes 2; 0.7 on 5 gives 3.5, which becomes 4.
        DepotUIData.CurUseInfoCount = (int)Mathf.RoundToInt(Depot_UseInfoBar.value * DepotUIData.m_goods.countNumber);
        // Near the left end the rounding can give 0. For example, 0.05 × 7 = 0.35, which becomes
        // 0. The count is then raised to 1 and the slider snaps to 1/7. Any callback from that set
        // rounds back to 1.
        if (DepotUIData.CurUseInfoCount < 1)
        {
            DepotUIData.CurUseInfoCount = 1;
            Depot_UseInfoBar.value = (float)DepotUIData.CurUseInfoCount / (float)DepotUIData.m_goods.countNumber;
        }
        Depot_UseInfoCount.text = "[88dd40]" + DepotUIData.CurUseInfoCount + "[ffffff]/" + DepotUIData.m_goods.countNumber;
    }

    /// <summary>
    /// Lowers the sell count by one with a floor of 1, then refreshes the count and total labels
    /// the same way as the add button.
    /// </summary>
    void OnClickSubButton(GameObject Button)
    {
        if (DepotUIData.CurSellNumber > 1)
        {
            DepotUIData.CurSellNumber--;
        }
        Depot_SellInfo_NumberLable.text = DepotUIData.CurSellNumber.ToString();
        Depot_SellInfo_RiceCountInfoLable.text = (DepotUIData.CurSellPrice * DepotUIData.CurSellNumber).ToString();
        AudioManager.Instance().PlayUIAudio("ButtonOK");
    }

    /// <summary>
    /// Jumps the sell count straight to the stack size, for example 12 of 12, and recomputes the
    /// total.
    /// </summary>
    void OnClickMaxButton(GameObject Button)
    {
        DepotUIData.CurSellNumber = DepotUIData.CurSelectItemNumber;
        Depot_SellInfo_NumberLable.text = DepotUIData.CurSellNumber.ToString();
        Depot_SellInfo_RiceCountInfoLable.text = (DepotUIData.CurSellPrice * DepotUIData.CurSellNumber).ToString();
        AudioManager.Instance().PlayUIAudio("ButtonOK");
    }

    /// <summary>
    /// Sends the sell request for the current count. The panel stays open here; Update hides it
    /// when DEPOTUI_SELLINFOCLOSE is raised.
    /// </summary>
    void OnClickConfirmSellButton(GameObject Button)
    {
        MessageSendManager.Instance().SendSellProto(DepotUIData.m_goods.id, DepotUIData.CurSellNumber);
        AudioManager.Instance().PlayUIAudio("ButtonOK");
    }

    /// <summary>
    /// Resets the detail panel's four chapter rows, named "0" to "3". Each row's chapter id is set
    /// to -1 and the row is hidden, and so is the description label.
    /// </summary>
    private void DetailPanelDefaultInit()
    {
        // The row count of 4 matches the child names this loop expects. A missing child makes
        // FindChild return null and .gameObject throw.
        for (int i = 0; i < 4; i++)
        {
            m_ContentItem = Depot_ContentsInfo_Detail_ContentPanel.transform.FindChild(i.ToString()).gameObject;
            DepotItemDetailChapterInfo currentItemDetailBagInfo = m_ContentItem.GetComponent<DepotItemDetailChapterInfo>();
            if (currentItemDetailBagInfo == null)
            {
                // The chapter-info component is added the first time a row is touched, so later
                // passes find it and only reset the id.
                currentItemDetailBagInfo = m_ContentItem.AddComponent<DepotItemDetailChapterInfo>();
            }
            currentItemDetailBagInfo.chapterID = -1;
            m_ContentItem.SetActive(false);
        }

        Depot_ContentsInfo_Detail_Description.SetActive(false);
    }
    /// <summary>
    /// Fills the detail panel from the glyph when the glyph filter is active, and from m_goods
    /// otherwise. Each gain chapter fills the row named by its index. With no gain chapters, the
    /// description label shows gainDesc instead.
    /// </summary>
    void DetailPanelDisplay()
    {
        // Glyph icons are 45×55 and rotated by hole, with the glyph symbol shown. Goods icons are
        // square and show the equip-need dot instead.
        if (DepotUIData.CurItemFliter == goods_fliter_type.goods_type_fliter_glyph)
        {
            Depot_ContentsInfo_Detail_Name.text = DepotUIData.m_Glyph.ConfigData.name;
            Depot_ContentsInfo_Detail_Icon.spriteName = UtilTools.GetGlyphSpriteByQualityType(DepotUIData.m_Glyph.ConfigData.qualityType);
            Depot_ContentsInfo_Detail_Icon.width = 45;
            Depot_ContentsInfo_Detail_Icon.height = 55;
            int index = DepotUIData.m_Glyph.ConfigData.holeId;
            // Each hole id turns the icon in 60-degree steps, kept within ±180. For example, hole
            // 2 gives -120; hole 3 gives -180; hole 4 gives 60 × 2 = 120 (the same as -240); hole
            // 5 gives 60.
            if (index < 4)
                Depot_ContentsInfo_Detail_Icon.transform.localEulerAngles = new Vector3(0, 0, -60 * index);
            else
                Depot_ContentsInfo_Detail_Icon.transform.localEulerAngles = new Vector3(0, 0, 60 * (6 - index));
            Depot_ContentsInfo_Detail_Icon_BG.spriteName = UtilTools.GetItemBGByQulity(DepotUIData.m_Glyph.ConfigData.qualityType, DepotUIData.m_Glyph.ConfigData.goodsType);
            Depot_ContentsInfo_Detail_Icon_Glyph.gameObject.SetActive(true);
            Depot_ContentsInfo_Detail_Icon_Glyph.spriteName = "Glyph" + DepotUIData.m_Glyph.ConfigData.imageId;
            Depot_ContentsInfo_Detail_Icon_Chip.gameObject.SetActive(false);
            Depot_ContentsInfo_Detail_Icon_Pot.gameObject.SetActive(false);

            // Rows are taken by the index of the chapter id in gainChapterIDs, so each index used
            // must have a matching child under the content panel.
            if (DepotUIData.m_Glyph.ConfigData.gainChapterIDs != null &&
                DepotUIData.m_Glyph.ConfigData.gainChapterIDs.Length > 0)
            {
                for (int i = 0; i < DepotUIData.m_Glyph.ConfigData.gainChapterIDs.Length; i++)
                {
                    // When the lookup yields null, that index is skipped and its row keeps
                    // whatever state it already had.
                    m_battle_info = (battle_info)DataManager.s_Battle_Info[DepotUIData.m_Glyph.ConfigData.gainChapterIDs[i]];
                    if (m_battle_info != null)
                    {
                        m_ContentItem = Depot_ContentsInfo_Detail_ContentPanel.transform.FindChild(i.ToString()).gameObject;
                        m_ContentItem.transform.FindChild("ChapterName").GetComponent<UILabel>().text = m_battle_info.name;
						string levelName=string.Empty;
						// The difficulty text comes from three entries: 0 and 1 have their own,
						// and any other value uses the third. An open or locked suffix from
						// GetBattleOpen is then appended.
						levelName+=(m_battle_info.difficulty == 0)?TextIndex.DEPOTUI_705_0:((m_battle_info.difficulty == 1)?TextIndex.DEPOTUI_705_1:TextIndex.DEPOTUI_705_3);
						levelName+=(!DataManager.GetBattleOpen(m_battle_info.id))?TextIndex.DEPOTUI_710_1:TextIndex.DEPOTUI_710_0;
                        m_ContentItem.transform.FindChild("LevelName").GetComponent<UILabel>().text = levelName;
                        m_ContentItem.SetActive(true);
                        DepotItemDetailChapterInfo currentItemDetailBagInfo = m_ContentItem.GetComponent<DepotItemDetailChapterInfo>();
                        if (currentItemDetailBagInfo == null)
                        {
                            currentItemDetailBagInfo = m_ContentItem.AddComponent<DepotItemDetailChapterInfo>();
                        }
                        // The row's chapter-info component records which battle the row stands
                        // for.
                        currentItemDetailBagInfo.chapterID = DepotUIData.m_Glyph.ConfigData.gainChapterIDs[i];
                    }
                   
                }
            }
            else
            {
                // Without gain chapters only the description is shown; the rows are not touched in
                // this method.
                Depot_ContentsInfo_Detail_Description.SetActive(true);
                Depot_ContentsInfo_Detail_Description.GetComponent<UILabel>().text = DepotUIData.m_Glyph.ConfigData.gainDesc;
            }
        }
        else
        {
            Depot_ContentsInfo_Detail_Icon_Glyph.gameObject.SetActive(false);
            // Goods icons return to 50×50 because the glyph branch may have resized the same
            // sprite. The glyph overlay is hidden.
            Depot_ContentsInfo_Detail_Icon.width = 50;
            Depot_ContentsInfo_Detail_Icon.height = 50;
            Depot_ContentsInfo_Detail_Icon.spriteName = DepotUIData.m_goods.imageId.ToString();
            Depot_ContentsInfo_Detail_Icon_BG.spriteName = UtilTools.GetItemBGByQulity(DepotUIData.m_goods.qualityType, DepotUIData.m_goods.goodsType);
            Depot_ContentsInfo_Detail_Name.text = DepotUIData.m_goods.name;
            // Shows the dot when CheckHeroEquipNeed returns true for this goods id.
            Depot_ContentsInfo_Detail_Icon_Pot.gameObject.SetActive(HeroUIData.Instance().CheckHeroEquipNeed(DepotUIData.m_goods.id));
            if (DepotUIData.m_goods.gainChapterIDs != null && DepotUIData.m_goods.gainChapterIDs.Length > 0)
            {
                for (int i = 0; i < DepotUIData.m_goods.gainChapterIDs.Length; i++)
                {
                    
                    // Same row-filling steps as the glyph branch, keyed by the goods' gain chapter
                    // ids.
                    m_battle_info = (battle_info)DataManager.s_Battle_Info[DepotUIData.m_goods.gainChapterIDs[i]];
                    if (m_battle_info != null)
                    {
                        m_ContentItem = Depot_ContentsInfo_Detail_ContentPanel.transform.FindChild(i.ToString()).gameObject;
                        m_ContentItem.transform.FindChild("ChapterName").GetComponent<UILabel>().text = m_battle_info.name;
						string levelName=string.Empty;
						levelName+=(m_battle_info.difficulty == 0)?TextIndex.DEPOTUI_705_0:((m_battle_info.difficulty == 1)?TextIndex.DEPOTUI_705_1:TextIndex.DEPOTUI_705_3);
						levelName+=(!DataManager.GetBattleOpen(m_battle_info.id))?TextIndex.DEPOTUI_710_1:TextIndex.DEPOTUI_710_0;
                        m_ContentItem.transform.FindChild("LevelName").GetComponent<UILabel>().text = levelName;
                        m_ContentItem.SetActive(true);
                        DepotItemDetailChapterInfo currentItemDetailBagInfo = m_ContentItem.GetComponent<DepotItemDetailChapterInfo>();
                        if (currentItemDetailBagInfo == null)
                        {
                            currentItemDetailBagInfo = m_ContentItem.AddComponent<DepotItemDetailChapterInfo>();
                        }
                        currentItemDetailBagInfo.chapterID = DepotUIData.m_goods.gainChapterIDs[i];
                    }
                   
                }
            }
            else
            {
                Depot_ContentsInfo_Detail_Description.SetActive(true);
                Depot_ContentsInfo_Detail_Description.GetComponent<UILabel>().text = DepotUIData.m_goods.gainDesc;
            }
        }       
    }

    /// <summary>
    /// The actual close, reached only through the DEPOTUI_EXIT flag handled in Update.
    /// </summary>
    void ExitDepotUI()
    {
        UIManager.Instance().CloseUI(GAMEUI.UI_BUILDING_DEPOT);
    }
    // Update is called once per frame
    void Update()
    {
        // The fade step runs before the flags are read. Flags are then handled in a fixed order,
        // each cleared right after its handler.
        if (m_EndBuildingUIBg)
        {
            CloseBuildingControl();
        }

        // Exit is handled first. If other flags are raised in the same frame, their handlers still
        // run in this frame.
        if (DepotUIData.Instance().CheckFlag(DepotUIData.DEPOTUI_EXIT))
        {
            ExitDepotUI();
            DepotUIData.Instance().ClearFlag(DepotUIData.DEPOTUI_EXIT);
        }
        // The grid rebuild runs before the scroll reset below, so when both flags are raised
        // together the scroll bounds are recomputed on the rebuilt grid.
        if (DepotUIData.Instance().CheckFlag(DepotUIData.DEPOTUI_INIT))
        {
            InitDepotUIData();
            DepotUIData.Instance().ClearFlag(DepotUIData.DEPOTUI_INIT);

        }
        if (DepotUIData.Instance().CheckFlag(DepotUIData.DEPOTUI_RESETPOS))
        {
            // Bounds are invalidated before ResetPosition, so the reset uses the new content size
            // instead of cached bounds.
            DepotUIItemObj.GetComponent<UIScrollView>().InvalidateBounds();
            DepotUIItemObj.GetComponent<UIScrollView>().ResetPosition();
            DepotUIData.Instance().ClearFlag(DepotUIData.DEPOTUI_RESETPOS);
        }
        // Fills the goods info panel and shows it with the glyph panel hidden.
        // DepotUIContentsInfoInit returns early on a null m_goods, but the panel is still made
        // active.
        if (DepotUIData.Instance().CheckFlag(DepotUIData.DEPOTUI_CONTENTSINFOINIT))
        {
            DepotUIContentsInfoInit();
            DepotUI_ContentsInfo.SetActive(true);
            DepotUI_RaltavioContentsInfo.SetActive(false);
            DepotUIData.Instance().ClearFlag(DepotUIData.DEPOTUI_CONTENTSINFOINIT);
        }
        // The glyph counterpart. If both info flags are raised in one frame, this one runs later,
        // so the glyph panel ends up visible.
        if (DepotUIData.Instance().CheckFlag(DepotUIData.DEPOTUI_BOCCONTENTSINFOINIT))
        {
            DepotUIGlyphContentsInfoInit();
            DepotUI_ContentsInfo.SetActive(false);
            DepotUI_RaltavioContentsInfo.SetActive(true);
            DepotUIData.Instance().ClearFlag(DepotUIData.DEPOTUI_BOCCONTENTSINFOINIT);
        }
        // Hides both info panels. OnEnable handles the same flag for requests raised while the
        // screen was disabled.
        if (DepotUIData.Instance().CheckFlag(DepotUIData.DEPOTUI_CONTENTSINFOCLOSE))
        {
            DepotUI_ContentsInfo.SetActive(false);
            DepotUI_RaltavioContentsInfo.SetActive(false);
            DepotUIData.Instance().ClearFlag(DepotUIData.DEPOTUI_CONTENTSINFOCLOSE);
        }
        if (DepotUIData.Instance().CheckFlag(DepotUIData.DEPOTUI_SELLINFOCLOSE))
        {
            Depot_SellInfoPanel.SetActive(false);
            DepotUIData.Instance().ClearFlag(DepotUIData.DEPOTUI_SELLINFOCLOSE);
        }
        if (DepotUIData.Instance().CheckFlag(DepotUIData.DEPOTUI_DETAILPANELCLOSE))
        {
            Depot_ContentsInfo_DetailPanel.SetActive(false);
            DepotUIData.Instance().ClearFlag(DepotUIData.DEPOTUI_DETAILPANELCLOSE);
        }
    }

    /// <summary>
    /// Fills the goods info panel and prepares the sell panel for m_goods. The sell count starts at
    /// 1 and the total at one unit price.
    /// </summary>
    void DepotUIContentsInfoInit()
    {
        string iconName = null;
        string nameString = null;
        string infoString = null;
        string detailString = null;
        int recyclePrice = 0;
        int recyclePriceType = 0;

        // 如果当前选择的物品不存在直接返回
        if (null == DepotUIData.m_goods)
        {
            // With no selection nothing is written, so the labels keep the previous item's values.
            return;
        }
        // 设置当前选择物品的属性
        DepotUIData.CurSelectItemNumber = DepotUIData.m_goods.countNumber;

        // The stack size is stored first, because the add and max buttons cap the sell count at
        // CurSelectItemNumber.
        iconName = DepotUIData.m_goods.imageId.ToString();
        nameString = DepotUIData.m_goods.name;
        detailString = DepotUIData.m_goods.GetDetail();
        infoString = DepotUIData.m_goods.GetInfo();
        recyclePrice = DepotUIData.m_goods.recycleAttriValue;
        recyclePriceType = DepotUIData.m_goods.recycleAttriType;


        // Power, exp, box, vip and skill-point goods get a Use button. Every other type gets a
        // Sell button, and exactly one of the two is shown.
        if (DepotUIData.m_goods.goodsType == goods_type.goods_type_power ||
            DepotUIData.m_goods.goodsType == goods_type.goods_type_exp ||
            DepotUIData.m_goods.goodsType == goods_type.goods_type_box ||
            DepotUIData.m_goods.goodsType == goods_type.goods_type_vip || 
            DepotUIData.m_goods.goodsType == goods_type.goods_type_skillPoint) 
        {
            DepotUIData.SellButton.SetActive(false);
            DepotUIData.UseButton.SetActive(true);            
        }
        else
        {
            DepotUIData.SellButton.SetActive(true);
            DepotUIData.UseButton.SetActive(false);
        }

        // The same icon, quality frame and equip-need dot are written to both the info head and
        // the sell panel head, so the sell panel matches the selection.
        HeadInfo_Bg.spriteName = iconName;
        HeadInfo_Quality.spriteName = UtilTools.GetItemBGByQulity(DepotUIData.m_goods.qualityType, DepotUIData.m_goods.goodsType);
        HeadInfo_Pot.SetActive(HeroUIData.Instance().CheckHeroEquipNeed(DepotUIData.m_goods.id));

        Depot_SellInfo_HeadIcon.spriteName = iconName;
        Depot_SellInfo_HeadQuality.spriteName = UtilTools.GetItemBGByQulity(DepotUIData.m_goods.qualityType, DepotUIData.m_goods.goodsType);
        Depot_SellInfo_HeadPot.SetActive(HeroUIData.Instance().CheckHeroEquipNeed(DepotUIData.m_goods.id));

        HeadInfo_Name.text = nameString;
        Depot_SellInfo_HeadName.text = nameString;

        // Both heads show the full stack count, which is not the sell count.
        HeadInfo_Number.text = DepotUIData.CurSelectItemNumber.ToString();
        Depot_SellInfo_HeadNumber.text = DepotUIData.CurSelectItemNumber.ToString();
        // Each new selection restarts selling at 1, whatever count was chosen for the previous
        // item.
        DepotUIData.CurSellNumber = 1;
        Depot_SellInfo_NumberLable.text = DepotUIData.CurSellNumber.ToString();

        DepotUI_ContentsInfo_Lable.text = infoString;
        DepotUI_ContentsInfo_Detail.text = detailString;

        // The recycle type picks the currency icon and tip text; the recycle value is the unit
        // price.
        PriceInfo_Bg_Sprite.spriteName = UtilTools.GetPriceIcon1ByType(recyclePriceType);
        SellInfo_Sprite.spriteName = UtilTools.GetPriceIcon1ByType(recyclePriceType);
        PriceInfo_Number.text = recyclePrice.ToString();
        PriceInfo_Tip.text = UtilTools.GetPriceTip(recyclePriceType);
        // The unit price is stored so the add, sub and max handlers can recompute the total. With
        // count 1, the total first equals the price.
        DepotUIData.CurSellPrice = recyclePrice;
        Depot_SellInfo_RiceCountInfoIcon.spriteName = UtilTools.GetPriceIcon1ByType(recyclePriceType);
        Depot_SellInfo_RiceCountInfoLable.text = (DepotUIData.CurSellPrice * DepotUIData.CurSellNumber).ToString();
        Depot_SellInfo_PriceLabel.text = recyclePrice.ToString();
    }

    /// <summary>
    /// Fills the glyph info panel from m_Glyph: hole-rotated icon, name, score, hole, level, base
    /// attribute, description and extra attribute rows.
    /// </summary>
    void DepotUIGlyphContentsInfoInit()
    {
        string iconName = null;
        string nameString = null;
        string infoString = null;
        string detailString = null;
        int recyclePrice = 0;
        int recyclePriceType = 0;

        // 如果当前选择的物品不存在直接返回
        if (null == DepotUIData.m_Glyph)
        {
            // With no glyph selected nothing is written, and the previous glyph's values stay.
            return;
        }

        Depot_RaltavioContentsInfo_Icon_BG.spriteName = UtilTools.GetItemBGByQulity(DepotUIData.m_Glyph.ConfigData.qualityType, DepotUIData.m_Glyph.ConfigData.goodsType);
        Depot_RaltavioContentsInfo_Icon.spriteName = UtilTools.GetGlyphSpriteByQualityType(DepotUIData.m_Glyph.ConfigData.qualityType);
        // The same hole-to-angle mapping as DetailPanelDisplay. For example, hole 5 gives 60
        // degrees.
        int index = DepotUIData.m_Glyph.ConfigData.holeId;
        if (index < 4)
            Depot_RaltavioContentsInfo_Icon.transform.localEulerAngles = new Vector3(0, 0, -60 * index);
        else
            Depot_RaltavioContentsInfo_Icon.transform.localEulerAngles = new Vector3(0, 0, 60 * (6 - index));

        Depot_RaltavioContentsInfo_Icon_Glyph.spriteName = "Glyph" + DepotUIData.m_Glyph.ConfigData.imageId;

        Depot_RaltavioContentsInfo_Name.text = DepotUIData.m_Glyph.ConfigData.name;


        // The count label is hidden for glyphs.
        Depot_RaltavioContentsInfo_Count.gameObject.SetActive(false);

        // Shows the glyph score, computed by GetGlyphsScore with true passed.
        Depot_RaltavioContentsInfo_Score.text = DepotUIData.m_Glyph.GetGlyphsScore(true).ToString();
        // The hole id is shown 1-based. For example, hole id 0 shows as "1".
        Depot_RaltavioContentsInfo_Hole.text = (index + 1).ToString();
        Depot_RaltavioContentsInfo_LVL.text = DepotUIData.m_Glyph.StrengLevel.ToString();

        Depot_RaltavioContentsInfo_Basic_Attr.text = UtilTools.GetProName(DepotUIData.m_Glyph.ConfigData.attriType, true);
        Depot_RaltavioContentsInfo_Basic_Value.text = UtilTools.GetProValue(DepotUIData.m_Glyph.ConfigData.attriType, DepotUIData.m_Glyph.ConfigData.attriValue, true, false, true);
        Depot_RaltavioContentsInfo_Desc.text = DepotUIData.m_Glyph.ConfigData.desc;

        // The suit name is looked up and written, or an empty string if the suit is null. The
        // label is then hidden right after.
        glyphs_suit suit = goods_glyphsConfigManager.GetSingleton().GetSuit(DepotUIData.m_Glyph.ConfigData.suitId);
        Depot_RaltavioContentsInfo_Suit.text = (suit != null) ? suit.suitName : string.Empty;
        Depot_RaltavioContentsInfo_Suit.gameObject.SetActive(false);
        List<common.GlyphsAttriItem> proList = DepotUIData.m_Glyph.GlyphsAttriList;

        // Each grid child is one attribute row. Children past the end of the attribute list are
        // hidden, and the rest are filled by index. The row's first child gets the value, and its
        // second child gets the range.
        for (int i = 0; i < Depot_RaltavioContentsInfo_Grid.transform.childCount; ++i)
        {
            if (i >= proList.Count)
            {
                Depot_RaltavioContentsInfo_Grid.transform.GetChild(i).gameObject.SetActive(false);
            }
            else
            {
                Depot_RaltavioContentsInfo_Grid.transform.GetChild(i).gameObject.SetActive(true);

                UILabel strLabel = Depot_RaltavioContentsInfo_Grid.transform.GetChild(i).GetComponent<UILabel>();
                // Type 0 is a plain attribute. Its name gets a trailing colon, its value is
                // formatted by GetProValue, and its range runs from 1 to attriMax, both formatted
                // for that attribute.
                if (proList[i].type == 0)
                {
                    strLabel.text = UtilTools.GetProName(proList[i].attriType, true) + ":";
                    Depot_RaltavioContentsInfo_Grid.transform.GetChild(i).GetChild(0).GetComponent<UILabel>().text =
                        UtilTools.GetProValue(proList[i].attriType, proList[i].attriValue, true, false, true);
                    Depot_RaltavioContentsInfo_Grid.transform.GetChild(i).GetChild(1).GetComponent<UILabel>().text =
                        "(" + UtilTools.GetProValue(proList[i].attriType, 1, true) + "-" + UtilTools.GetProValue(proList[i].attriType, proList[i].attriMax, true) + ")";
                }
                else
                {
                    int attriType = proList[i].attriType;

                    // For other types, an attriType of -1 names the actor found by the row's type
                    // plus a fixed suffix. Any other attriType is read as a skill id.
                    if (attriType == -1)
                    {
                        ActorData data = ActorDataManager.Instance().GetActorData(proList[i].type);
                        strLabel.text = data.m_Name + TextIndex.DEPOTUI_1021_0;

                    }
                    else
                    {
                        // When no skill is found, the label keeps its previous text, which may
                        // belong to another glyph.
                        SkillDataBase data = SkillDataManager.Instance().GetSkillData(proList[i].attriType);
                        if (data != null)
                        {
                            strLabel.text = data.m_SkillName;
                        }
                    }
                    // Non-plain rows show the raw value with a plus sign and a range of "(1-max)".
                    // For example, value 3 and max 5 gives "+3" and "(1-5)".
                    Depot_RaltavioContentsInfo_Grid.transform.GetChild(i).GetChild(0).GetComponent<UILabel>().text =
                   "+" + proList[i].attriValue;
                    Depot_RaltavioContentsInfo_Grid.transform.GetChild(i).GetChild(1).GetComponent<UILabel>().text =
                        "(1-" + proList[i].attriMax + ")";

                }
            }
        }

        // Turning the grid off and on again makes its components run their disable and enable
        // handling after the rows change visibility.
        Depot_RaltavioContentsInfo_Grid.gameObject.SetActive(false);
        Depot_RaltavioContentsInfo_Grid.gameObject.SetActive(true);
    }
    /// <summary>
    /// Sets the alpha of the shared black background sprite. It is found once at "UI Root/BlackBg"
    /// and cached in m_BlackBg. While the object cannot be found, the call does nothing.
    /// </summary>
    public void ClearBlackBg(float m_value)
    {
        // The cache is filled only when empty, so a sprite assigned to the public field beforehand
        // is used as is.
        if (m_BlackBg == null && GameObject.Find("UI Root/BlackBg") != null)
        {
            m_BlackBg = GameObject.Find("UI Root/BlackBg").GetComponent<UISprite>();
        }

        if (m_BlackBg != null)
        {
            m_BlackBg.alpha = m_value;
        }
    }
    /// <summary>
    /// The black background sprite; it is public, so it can be assigned directly instead of being
    /// found by path.
    /// </summary>
    public UISprite m_BlackBg;
    /// <summary>
    /// Advances the fade by one frame's time, and is called from Update while fade mode is on.
    /// Alpha falls linearly from 1 toward 0. When the end time is reached, the building function UI
    /// closes, the timer resets, and fade mode turns off.
    /// </summary>
    void CloseBuildingControl()
    {
        m_CurAlphaTime += Time.deltaTime;
        if (m_CurAlphaTime < m_CurAlphaEndTime)
        {
            // The ratio goes from 0 up toward 1. For example, a 0.15 s total gives 0.2, so the
            // alpha is 0.8.
            m_CurPre = m_CurAlphaTime / m_CurAlphaEndTime;
            ClearBlackBg(1f - m_CurPre);
        }
        else
        {
            // On the frame the end time is reached, no alpha is written. OnDisable later sets the
            // alpha to 0.
            UIManager.Instance().CloseUI(GAMEUI.UI_BUILDING_FUNCTION);
            InitValue();
            m_EndBuildingUIBg = false;
        }
    }

    /// <summary>
    /// Rebuilds DepotUIData.GoodsSortItems as string ids for the current filter. Glyph ids come
    /// from RaltavioGlobal. Otherwise depot goods ids are added in order, and SortGoodsListByType
    /// then sorts or filters them by the filter.
    /// </summary>
    void SetGoodsSortItemList()
    {
        // The list is cleared first, so each call replaces the previous filter's ids.
        DepotUIData.GoodsSortItems.Clear();
        if (DepotUIData.CurItemFliter == goods_fliter_type.goods_type_fliter_glyph)
        {
            List<RaltavioGlyphs> list = RaltavioGlobal.GetSingleton().GetGlyphsAll();
            foreach (RaltavioGlyphs item in list)
            {
                DepotUIData.GoodsSortItems.Add(item.ID.ToString());
            }
        }
        else
        {
            for (int i = 0; i < ProtoDataManager.s_ProtoData_Depot.Count; i++)
            {
                DepotUIData.GoodsSortItems.Add(ProtoDataManager.s_ProtoData_Depot[i].id.ToString());
            }
            DataManager.SortGoodsListByType(DepotUIData.GoodsSortItems, DepotUIData.CurItemFliter);
        }
    }

    /// <summary>
    /// Row bases placed under the grid, one per row of four slots. They are created as needed and
    /// reused on later rebuilds.
    /// </summary>
    List<GameObject> mDiList;//底座
    /// <summary>
    /// The grid grows in whole blocks of this many slots; see InitDepotUIData.
    /// </summary>
    int m_CurItemCount = 20;//一个滚动区域里面最大的物品数
    /// <summary>
    /// Static, so the size read from the first base sprite is shared by every instance of this
    /// class.
    /// </summary>
    static Vector2 mDiBoxSize = Vector2.zero;

    /// <summary>
    /// Resets the All, Material, Patch and Exp buttons to the deactive sprite, unselected tint and
    /// hidden sign. It then highlights the one matching the current filter. Equip and glyph filters
    /// match no case, so none is highlighted.
    /// </summary>
    void DepotTypeButtonRefresh()
    {
        DepotFliterAllButton.GetComponent<UISprite>().spriteName = "Depot_Btn_All_Deactive";
        DepotFliterMaterialButton.GetComponent<UISprite>().spriteName = "Depot_Btn_Material_Deactive";
        DepotFliterPatchButton.GetComponent<UISprite>().spriteName = "Depot_Btn_Chip_Deactive";
        DepotFliterExpButton.GetComponent<UISprite>().spriteName = "Depot_Btn_Use_Deactive";

        DepotFliterAllButton.GetComponentInChildren<UILabel>().color = s_Btn_Color_UnSelect;
        DepotFliterMaterialButton.GetComponentInChildren<UILabel>().color = s_Btn_Color_UnSelect;
        DepotFliterPatchButton.GetComponentInChildren<UILabel>().color = s_Btn_Color_UnSelect;
        DepotFliterExpButton.GetComponentInChildren<UILabel>().color = s_Btn_Color_UnSelect;

        DepotFliterAllButton.transform.FindChild("Sign").gameObject.SetActive(false);
        DepotFliterMaterialButton.transform.FindChild("Sign").gameObject.SetActive(false);
        DepotFliterPatchButton.transform.FindChild("Sign").gameObject.SetActive(false);
        DepotFliterExpButton.transform.FindChild("Sign").gameObject.SetActive(false);

        // Sprite names come in pairs: the plain name for selected and the _Deactive suffix for
        // unselected.
        switch (DepotUIData.CurItemFliter)
        {
            case goods_fliter_type.goods_type_fliter_all:
                DepotFliterAllButton.GetComponent<UISprite>().spriteName = "Depot_Btn_All";
                DepotFliterAllButton.GetComponentInChildren<UILabel>().color = s_Btn_Color_Select;
                DepotFliterAllButton.transform.FindChild("Sign").gameObject.SetActive(true);
                break;
            case goods_fliter_type.goods_type_fliter_material:
                DepotFliterMaterialButton.GetComponent<UISprite>().spriteName = "Depot_Btn_Material";
                DepotFliterMaterialButton.GetComponentInChildren<UILabel>().color = s_Btn_Color_Select;
                DepotFliterMaterialButton.transform.FindChild("Sign").gameObject.SetActive(true);
                break;
            case goods_fliter_type.goods_type_fliter_patch:
                DepotFliterPatchButton.GetComponent<UISprite>().spriteName = "Depot_Btn_Chip";
                DepotFliterPatchButton.GetComponentInChildren<UILabel>().color = s_Btn_Color_Select;
                DepotFliterPatchButton.transform.FindChild("Sign").gameObject.SetActive(true);
                break;
            case goods_fliter_type.goods_type_fliter_exp:
                DepotFliterExpButton.GetComponent<UISprite>().spriteName = "Depot_Btn_Use";
                DepotFliterExpButton.GetComponentInChildren<UILabel>().color = s_Btn_Color_Select;
                DepotFliterExpButton.transform.FindChild("Sign").gameObject.SetActive(true);
                break;
        }
    }

    /// <summary>
    /// Rebuilds the grid for the current filter. Slots and bases are hidden, the id list and button
    /// styles are refreshed, every slot up to a whole number of blocks is created or re-inited, and
    /// one base is placed per row of four.
    /// </summary>
    void InitDepotUIData()
    {
        // Hiding comes first, so only the slots and bases touched below end up active.
        DepotUIItemObjDisable();

        SetGoodsSortItemList();
        DepotTypeButtonRefresh();

        if (mDiList == null)
        {
            mDiList = new List<GameObject>();
        }

        // n is integer division, so the slot count is always the next block above the item count.
        // For example, 0 items give 20 slots, 20 give 40, and 45 give 60.
        int n = DepotUIData.GoodsSortItems.Count / m_CurItemCount;
        for (int i = 0; i < m_CurItemCount * (n + 1); i++)
        {
            // Slots are found by their index as a name. A missing slot is loaded through
            // ResManager with its index, and an existing one is re-inited through DepotUIData.
            ItemObj = DepotUIItemObj.transform.FindChild(i.ToString());
            // The comparison uses UnityEngine.Object's bool conversion, which is false for both
            // null and destroyed objects.
            if (ItemObj == false)
            {
                ResManager.Instance().LoadDepotUIItem(TextManager.GetUIDataPath("UI/UIData/UI_BuildingDepotItem"), i);
            }
            else
            {
                DepotUIData.Instance().NotifyInitDepotUIItem(ItemObj.gameObject, i);
            }
        }

        // One base per four slots. For example, 60 slots give 15 bases.
        for (int i = 0; i < m_CurItemCount * (n + 1) / 4; i++)
        {
            // When i passes the end of mDiList, a new base is created; lower indexes reuse an
            // existing base.
            if (i > mDiList.Count - 1)
            {
                // New bases get a drag-scroll component and a 2D box collider sized to the base
                // sprite, so dragging on them moves the scroll view.
                GameObject go = Instantiate(ResManager.Instance().LoadUIDataAssetBundleImmediately(TextManager.GetUIDataPath("UI/UIData/UI_GoodsDiZuo"))) as GameObject;
                go.AddComponent<UIDragScrollView>();
                // The sprite size is read only from the first base ever created; later bases reuse
                // the cached value.
                if (mDiBoxSize == Vector2.zero)
                {
                    UISprite sp = go.GetComponent<UISprite>();
                    mDiBoxSize = new Vector2(sp.width, sp.height);

                }
                var widht = go.AddComponent<BoxCollider2D>();
                widht.size = mDiBoxSize;

                go.transform.parent = DepotUIItemObj.transform;
                // Rows step down 108 units from y = 155. For example, bases 0, 1 and 2 sit at 155,
                // 47 and -61.
                go.transform.localPosition = new Vector3(0, 155 - i * 108, 0);
                go.transform.localScale = Vector3.one;
                mDiList.Add(go);
            }
            else
            {
                // Reused bases are moved to their row and reactivated; bases beyond the count stay
                // hidden from DepotUIItemObjDisable.
                GameObject go = mDiList[i];
                go.transform.localPosition = new Vector3(0, 155 - i * 108, 0);
                go.SetActive(true);
            }
        }
    }


}
