/*
 * Runs the inheritance panel that moves a strengthen level between the glyph in a hero's slot and
 * a warehouse glyph of the same hole. SetInfo picks the direction from the hero glyph's level,
 * fills the fixed side and binds the filtered candidates to the grid; SetGlyphsFromWarehouse fills
 * the other side as grid items are checked. OnClickChuanChengButton validates the pair and the
 * gold, ShowCheckWindow shows the before and after values, OnClickCCButton sends message 504, and
 * OnMessage504 applies the level swap locally. The two direction flags and both glyph references
 * are shared by all of these and cleared in OnDisable.
 */
using UnityEngine;
using System.Collections.Generic;
using common;
using glyphs;

public class HeroUIGlyphsChuanCheng : BaseUI
{
	#region key
    private UILabel lb_GlyphName;
    private UILabel lb_StrengthenCost;
    private UILabel lb_SuccessTitle;
    private UILabel lb_StrengthenFrom;
    private UILabel lb_AttributeAddFrom;
    private UILabel lb_AttributeActiveFrom;
    private UILabel lb_StrengthenTo;
    private UILabel lb_AttributeAddTo;
    private UILabel lb_AttributeActiveTo;
    private UILabel lb_LeftName;
    private UILabel lb_LeftLevel;
    private UILabel lb_LeftValue;
    private UILabel lb_LeftIntensify;
    private UILabel lb_RightLevel;

    private UISprite sp_KW;
    private UISprite sp_LeftBg;
    private UISprite sp_LeftOutSprite;
    private UISprite sp_LeftSprite;
    private UISprite sp_RightBg;
    private UISprite sp_RightOutSprite;
    private UISprite sp_RightSprite;

    private GameObject go_Cost;
    private GameObject go_CheckWindow;
    private GameObject go_LeftInfo;
    private GameObject go_SuccessBg;
    private GameObject go_CloseButton;
    private GameObject go_ChuanChengButton;
    private GameObject go_CCButton;
    private GameObject go_CancelButton;
    #endregion

	#region data
    private HeroUIGlyphsItemManager src_GlyphsItemManager;
    /// <summary>
    /// Glyph in the hero's slot, set by SetInfo; the check window, confirm and response paths do
    /// nothing while it is null.
    /// </summary>
    private RaltavioGlyphs m_RaltavioGlyphsInHero = null;
    /// <summary>
    /// Warehouse glyph currently checked in the grid, or null when none; it is the other party of
    /// the inheritance and its ID is what message 504 sends.
    /// </summary>
    private RaltavioGlyphs m_RaltavioGlyphsInHouse = null;
    /// <summary>
    /// Direction flags written only by SetInfo: condition1 when the hero glyph is at level 0 and
    /// will receive a level, condition2 when it is strengthened and will give its level. The scan
    /// can set at most one of them, so later branches test condition1 first and treat neither as no
    /// valid pair.
    /// </summary>
    private bool condition1 = false;
    private bool condition2 = false;
    /// <summary>
    /// Grid item of the checked warehouse glyph, redrawn with its new level after a successful
    /// reply.
    /// </summary>
    private HeroUIGlyphsItem itemScript;
	#endregion

	#region event
    /// <summary>
    /// Scans same-hole glyphs to choose a direction, then filters that list in place down to the
    /// glyphs fitting the direction and hands it sorted to the grid. When nothing fits, only a pop
    /// message is shown and the panel is not opened.
    /// </summary>
    public void SetInfo(RaltavioGlyphs InGlyphs)
    {
		UIInit("UIGameObject");
        if (InGlyphs == null) {
			return;
		}
        //初始化释魂中甲
        m_RaltavioGlyphsInHero = InGlyphs;
        lb_GlyphName.text = InGlyphs.ConfigData.name;
        lb_GlyphName.color = UtilTools.GetGlyphsNameColor(InGlyphs.ConfigData.qualityType);
        sp_KW.spriteName = "checked_" + InGlyphs.ConfigData.holeId;
        //筛选出符合条件的甲符集合
        condition1 = false;          //释魂未强化时，可从强化等级更高的甲符传承
        condition2 = false;         //释魂已强化时，可传承给强化等级更低的甲符
        int _KongWeiId = InGlyphs.ConfigData.holeId;			//筛选相同空位的甲符
        List<RaltavioGlyphs> _RaltavioGlyphsList = RaltavioGlobal.GetSingleton().GetGlyphsListByKongWei(_KongWeiId);
		for (int i = 0; i < _RaltavioGlyphsList.Count; i++) 
		{
            // Example: a hero glyph at level 0 with MaxStrengLevel 10 meets a candidate at level
            // 5, sets condition1 and stops the scan. A hero glyph at level 6 instead sets
            // condition2 for any candidate whose MaxStrengLevel is at least 6, and keeps scanning.
            if (InGlyphs.StrengLevel == 0 && _RaltavioGlyphsList[i].StrengLevel <= InGlyphs.MaxStrengLevel)
            {
                condition1 = true;
                break;
            } 
            else if (InGlyphs.StrengLevel > 0 && InGlyphs.StrengLevel <= _RaltavioGlyphsList[i].MaxStrengLevel)
            {
                condition2 = true;
            }
		}
        //显示
		if (condition1)
        {
            // Receiving direction: the hero glyph is the target on the right, and the left slot
            // shows an empty placeholder frame until a warehouse glyph is checked.
            go_LeftInfo.SetActive(false);
            //右侧显示当前甲符
            lb_RightLevel.text = InGlyphs.StrengLevel <= 0 ? string.Empty : "+ " + InGlyphs.StrengLevel;
            lb_LeftLevel.text = string.Empty;
            sp_LeftBg.spriteName = string.Empty;
            sp_LeftOutSprite.spriteName = "ItemBg_1";
            sp_LeftSprite.spriteName = string.Empty;
            sp_RightBg.spriteName = UtilTools.GetGlyphBgByImgId(InGlyphs.ConfigData.imageId);
            sp_RightOutSprite.spriteName = UtilTools.GetItemBGByQulity(InGlyphs.ConfigData.qualityType);
            sp_RightSprite.spriteName = UtilTools.GetGlyphSpByQuality(InGlyphs.ConfigData.qualityType);
            //筛选满足条件的甲符集合
			for (int i = 0; i < _RaltavioGlyphsList.Count; i++) 
            {
                // Keeps only candidates strictly above the hero level and not above its
                // MaxStrengLevel; with level 0 and max 10, levels 0 and 12 are dropped and 5
                // stays. The i-- revisits the index that RemoveAt has just shifted the next item
                // into.
                if (_RaltavioGlyphsList[i].StrengLevel <= InGlyphs.StrengLevel || _RaltavioGlyphsList[i].StrengLevel > InGlyphs.MaxStrengLevel)
                {
                    _RaltavioGlyphsList.RemoveAt(i);
					i--;
				}
			}
            //打开界面
			HeroGlyphsUIRoot.OpenUI(EGlyphsUI.GlyphsChuanCheng);
            //绑定数据
            _RaltavioGlyphsList.Sort();
            src_GlyphsItemManager.SetInfo(_RaltavioGlyphsList);
        }
        else if (condition2)
        {
            // Giving direction: the hero glyph is the source on the left, and the right slot waits
            // for the target.
            go_LeftInfo.SetActive(true);
            //左侧显示当前甲符
            lb_LeftLevel.text = InGlyphs.StrengLevel <= 0 ? string.Empty : "+ " + InGlyphs.StrengLevel;
            lb_LeftName.text = UtilTools.GetProName(InGlyphs.ConfigData.attriType, true);
            lb_LeftValue.text = "+ " + InGlyphs.BaseAttributeRate + " %";
            lb_LeftIntensify.text = "+ " + InGlyphs.StrengLevel;
            sp_LeftBg.spriteName = UtilTools.GetGlyphBgByImgId(InGlyphs.ConfigData.imageId);
            sp_LeftOutSprite.spriteName = UtilTools.GetItemBGByQulity(InGlyphs.ConfigData.qualityType);
            sp_LeftSprite.spriteName = UtilTools.GetGlyphSpByQuality(InGlyphs.ConfigData.qualityType);
            lb_RightLevel.text = string.Empty;
            sp_RightBg.spriteName = string.Empty;
            sp_RightOutSprite.spriteName = "ItemBg_1";
            sp_RightSprite.spriteName = string.Empty;
            //筛选满足条件的甲符集合
			for (int i = 0; i < _RaltavioGlyphsList.Count; i++) 
			{
				// Keeps only candidates below the hero level whose MaxStrengLevel can hold it;
				// with the hero at 6, a level-2 glyph with max 10 stays, while a level-2 glyph
				// with max 5 and a level-6 glyph are dropped.
				if (_RaltavioGlyphsList[i].StrengLevel >= InGlyphs.StrengLevel || _RaltavioGlyphsList[i].MaxStrengLevel < InGlyphs.StrengLevel)
                {
                    _RaltavioGlyphsList.RemoveAt(i);
					i--;
				}
			}
            //打开界面
			HeroGlyphsUIRoot.OpenUI(EGlyphsUI.GlyphsChuanCheng);
			//绑定数据
            _RaltavioGlyphsList.Sort();
            src_GlyphsItemManager.SetInfo(_RaltavioGlyphsList);
		}
		else
		{
            PopMsgData.Instance().ShowPopMsg(TextIndex.HEROUIGLYPHSCHUANCHENG_134_0);
		}
        //初始化界面
        go_Cost.SetActive(false);
    }
    /// <summary>
    /// Runs when a grid item is checked or unchecked: the checked glyph fills the slot the
    /// direction left empty (left when receiving, right when giving) and becomes
    /// m_RaltavioGlyphsInHouse, and unchecking clears that slot and the reference. With no
    /// direction set it only hides the cost and clears the selection.
    /// </summary>
    public void SetGlyphsFromWarehouse(RaltavioGlyphs InGlyphs, bool isCheck, HeroUIGlyphsItem item) {
        if (InGlyphs == null) {
			return;
		}
        if (condition1)
        {
            if (isCheck)
            {
                go_LeftInfo.SetActive(true);
                lb_LeftName.text = UtilTools.GetProName(InGlyphs.ConfigData.attriType, true);
                lb_LeftLevel.text = InGlyphs.StrengLevel <= 0 ? string.Empty : "+ " + InGlyphs.StrengLevel;
                lb_LeftValue.text = "+ " + InGlyphs.BaseAttributeRate + " %";
                lb_LeftIntensify.text = "+ " + InGlyphs.StrengLevel;
                sp_LeftBg.spriteName = UtilTools.GetGlyphBgByImgId(InGlyphs.ConfigData.imageId);
                sp_LeftOutSprite.spriteName = UtilTools.GetItemBGByQulity(InGlyphs.ConfigData.qualityType);
                sp_LeftSprite.spriteName = UtilTools.GetGlyphSpByQuality(InGlyphs.ConfigData.qualityType);
				m_RaltavioGlyphsInHouse = InGlyphs;
            }
            else
            {
                go_LeftInfo.SetActive(false);
                sp_LeftBg.spriteName = string.Empty;
                sp_LeftOutSprite.spriteName = "ItemBg_1";
                sp_LeftSprite.spriteName = string.Empty;
                m_RaltavioGlyphsInHouse = null;
            }
        }
        else if (condition2)
        {
            if (isCheck)
            {
                lb_RightLevel.text = InGlyphs.StrengLevel <= 0 ? string.Empty : "+ " + InGlyphs.StrengLevel;
                sp_RightBg.spriteName = UtilTools.GetGlyphBgByImgId(InGlyphs.ConfigData.imageId);
                sp_RightOutSprite.spriteName = UtilTools.GetItemBGByQulity(InGlyphs.ConfigData.qualityType);
                sp_RightSprite.spriteName = UtilTools.GetGlyphSpByQuality(InGlyphs.ConfigData.qualityType);
				m_RaltavioGlyphsInHouse = InGlyphs;
            }
            else
            {
                lb_RightLevel.text = string.Empty;
                sp_RightBg.spriteName = string.Empty;
                sp_RightOutSprite.spriteName = "ItemBg_1";
                sp_RightSprite.spriteName = string.Empty;
                m_RaltavioGlyphsInHouse = null;
            }
        }
        else {
            go_Cost.SetActive(false);
            m_RaltavioGlyphsInHouse = null;
            return;
        }
        itemScript = item;
        go_Cost.SetActive(isCheck);
        // The cost is read from the StrengthenConfigData of the higher-level glyph, the one giving
        // its level, matching the rule OnClickChuanChengButton charges by. Example: hero at 0 and
        // warehouse glyph at 5 uses the warehouse glyph's inheritGameMoney.
        lb_StrengthenCost.text = m_RaltavioGlyphsInHero.StrengLevel <= InGlyphs.StrengLevel ? InGlyphs.StrengthenConfigData.inheritGameMoney.ToString() : m_RaltavioGlyphsInHero.StrengthenConfigData.inheritGameMoney.ToString();
    }
    /// <summary>
    /// Tells callers whether the glyph with this ID is the one currently checked; false when
    /// nothing is checked.
    /// </summary>
    public bool ContainGlyphs(string id) {
        return m_RaltavioGlyphsInHouse != null && m_RaltavioGlyphsInHouse.ID.Equals(id);
    }
    /// <summary>
    /// Handles the server reply to message 504. Only on result 1 does it move the level locally:
    /// the higher side passes its level to the lower side, clamped to the receiver's
    /// MaxStrengLevel, and drops to 0, while equal levels change nothing. Example: hero at 7 and a
    /// warehouse glyph at 0 with max 5 end as warehouse 5 and hero 0.
    /// </summary>
    public void OnMessage504(MessageObject Obj)
    {
	    if (m_RaltavioGlyphsInHero == null || m_RaltavioGlyphsInHouse == null)
        {
        	return;
        }
        C0504_GlyphsInheritRespMessage msg = (C0504_GlyphsInheritRespMessage)Obj.Obj;
        if (msg.result != 1)
		{
            Debug.LogError(TextIndex.HEROUIGLYPHSCHUANCHENG_232_0);
            UIManager.Instance().ShowErrorUI(msg.info);
            return;
        }
        //处理强化相关数据
        if (m_RaltavioGlyphsInHero.StrengLevel > m_RaltavioGlyphsInHouse.StrengLevel)
        {
            m_RaltavioGlyphsInHouse.StrengLevel = m_RaltavioGlyphsInHero.StrengLevel <= m_RaltavioGlyphsInHouse.MaxStrengLevel ? m_RaltavioGlyphsInHero.StrengLevel : m_RaltavioGlyphsInHouse.MaxStrengLevel;
            m_RaltavioGlyphsInHero.StrengLevel = 0;
        }
        else if (m_RaltavioGlyphsInHero.StrengLevel < m_RaltavioGlyphsInHouse.StrengLevel)
        {
            m_RaltavioGlyphsInHero.StrengLevel = m_RaltavioGlyphsInHouse.StrengLevel <= m_RaltavioGlyphsInHero.MaxStrengLevel ? m_RaltavioGlyphsInHouse.StrengLevel : m_RaltavioGlyphsInHero.MaxStrengLevel;
            m_RaltavioGlyphsInHouse.StrengLevel = 0;
        }
        // The level text moves from the left slot to the right to show the transfer, then the grid
        // item and the glyph panel are refreshed from the new levels.
        lb_RightLevel.text = lb_LeftLevel.text;
        lb_LeftLevel.text = string.Empty;
        itemScript.SetInfo(m_RaltavioGlyphsInHouse);
        HeroGlyphsUIRoot.src_Glyphs.RefreshStrengthenLevel(m_RaltavioGlyphsInHero.StrengLevel);
        go_CheckWindow.SetActive(false);
        // Switching the effect off before on re-enables it even when it was already active.
        HeroGlyphsUIRoot.go_CCEffect.SetActive(false);
        HeroGlyphsUIRoot.go_CCEffect.SetActive(true);
    }
    //------------------------------------------------------------------------------------------
    //传承按钮点击事件
    private void OnClickCCButton(GameObject go) {
        // Confirm button of the check window: sends the hole, the warehouse glyph ID and
        // condition1 as the direction; nothing changes locally until OnMessage504 receives the
        // reply.
        if (m_RaltavioGlyphsInHero != null && m_RaltavioGlyphsInHouse != null) {
            int _CaseId = HeroUIData.s_HeroInfo.m_CaseID;
            int _KongWei = m_RaltavioGlyphsInHero.ConfigData.holeId;
            MessageSendManager.Instance().SendProto504(_CaseId, _KongWei, m_RaltavioGlyphsInHouse.ID, condition1);
        }
        AudioManager.Instance().PlayUIAudio("ButtonOK");
    }
    //详情界面传承按钮点击事件
    private void OnClickChuanChengButton(GameObject go)
	{
        //前置条件判断
        if (m_RaltavioGlyphsInHouse == null) {
            PopMsgData.Instance().ShowPopMsg(TextIndex.HEROUIGLYPHSCHUANCHENG_272_0);
            return;
        }
        // After the selection check, the pair must differ in level, the level must flow from the
        // higher glyph into one whose MaxStrengLevel can hold it, and the hero needs enough gold;
        // each failure shows a message and stops before the check window opens.
        if (m_RaltavioGlyphsInHero.StrengLevel == m_RaltavioGlyphsInHouse.StrengLevel) {
            PopMsgData.Instance().ShowPopMsg(TextIndex.HEROUIGLYPHSCHUANCHENG_277_0);
            return;
        }
        if (condition1)
        {
            // Receiving direction: the hero glyph must be the lower one and its MaxStrengLevel
            // must reach the warehouse glyph's level.
            if (m_RaltavioGlyphsInHero.StrengLevel > m_RaltavioGlyphsInHouse.StrengLevel)
            {
                PopMsgData.Instance().ShowPopMsg(TextIndex.HEROUIGLYPHSCHUANCHENG_284_0);
                return;
            }
            if (m_RaltavioGlyphsInHero.MaxStrengLevel < m_RaltavioGlyphsInHouse.StrengLevel)
            {
                PopMsgData.Instance().ShowPopMsg(TextIndex.HEROUIGLYPHSCHUANCHENG_289_0);
                return;
            }
        }
        else if (condition2)
        {
            // Giving direction mirrors this: the hero glyph must be the higher one and the
            // warehouse glyph's MaxStrengLevel must reach it.
            if (m_RaltavioGlyphsInHero.StrengLevel < m_RaltavioGlyphsInHouse.StrengLevel)
            {
                PopMsgData.Instance().ShowPopMsg(TextIndex.HEROUIGLYPHSCHUANCHENG_284_0);
                return;
            }
            if (m_RaltavioGlyphsInHero.StrengLevel > m_RaltavioGlyphsInHouse.MaxStrengLevel)
            {
                PopMsgData.Instance().ShowPopMsg(TextIndex.HEROUIGLYPHSCHUANCHENG_289_0);
                return;
            }
        }
        //花费金币判断
        int _CostNum = m_RaltavioGlyphsInHero.StrengLevel <= m_RaltavioGlyphsInHouse.StrengLevel ? m_RaltavioGlyphsInHouse.StrengthenConfigData.inheritGameMoney : m_RaltavioGlyphsInHero.StrengthenConfigData.inheritGameMoney;
		// Too little gold opens the gold prompt instead of the check window.
		if (HeroData.s_heroData.m_Gold < _CostNum)
        {
            MainUIData.Instance().EnterGoldPromptUI();
            return;
        }
        //打开二次确认窗口
        ShowCheckWindow();
        AudioManager.Instance().PlayUIAudio("ButtonOK");
	}
    /// <summary>
    /// Fills the confirmation window: the From labels show the current level, attribute rate and
    /// active count of the glyph receiving the level, and the To labels show those of the glyph
    /// giving it.
    /// </summary>
    private void ShowCheckWindow() {
        if (m_RaltavioGlyphsInHero == null || m_RaltavioGlyphsInHouse == null) {
            return;
        }
        go_CheckWindow.SetActive(true);
        RaltavioGlyphs _RaltavioGlyphs = null;
        RaltavioGlyphs _Temp = null;
        if (condition1)
        {
            _RaltavioGlyphs = m_RaltavioGlyphsInHouse;
            _Temp = m_RaltavioGlyphsInHero;
        }
        else if (condition2)
        {
            _RaltavioGlyphs = m_RaltavioGlyphsInHero;
            _Temp = m_RaltavioGlyphsInHouse;
        }
        if (_Temp == null || _RaltavioGlyphs == null) {
            return;
        }
        lb_StrengthenFrom.text = "+" + _Temp.StrengLevel;
        lb_StrengthenTo.text = "+" + _RaltavioGlyphs.StrengLevel;
        lb_AttributeAddFrom.text = "+" + _Temp.BaseAttributeRate + "%";
        lb_AttributeAddTo.text = "+" + _RaltavioGlyphs.BaseAttributeRate + "%";
        lb_AttributeActiveFrom.text = "+" + _Temp.ActiveNum;
        lb_AttributeActiveTo.text = "+" + _RaltavioGlyphs.ActiveNum;
    }
    //取消按钮点击事件
    private void OnClickCancelButton(GameObject go)
    {
        go_CheckWindow.SetActive(false);
        AudioManager.Instance().PlayUIAudio("ButtonOK");
    }
	//帮助按钮点击事件
    private void OnClickHelpButton(GameObject go)
    {
        UIManager.Instance().ShowHelpUI(EHelpType.GlyphChuanCheng);
    }
    //关闭界面事件
    private void OnClickCloseBtn(GameObject go)
    {
        // Closing returns to the detail panel for the glyph currently selected in the glyph panel,
        // with the hero info fetched by case ID.
        gameObject.SetActive(false);
        AudioManager.Instance().PlayUIAudio("ButtonOK");
        HeroGlyphsUIRoot.src_GlyphsInfo.SetInfo(HeroGlyphsUIRoot.src_Glyphs.currentSelectGly, RaltavioGlobal.GetSingleton().GetHeroInfoById(HeroUIData.s_HeroInfo.m_CaseID));
    }
	#endregion

	#region base
	//添加事件监听
    private void OnEnable()
    {
		// The handler is registered only while the panel is enabled, so replies to 504 reach
		// OnMessage504 only while it is shown.
		MessageHandle.instance().RegisterMessage(504, OnMessage504);
    }
    //删除事件监听
    private void OnDisable()
    {
        // Clearing both glyphs and flags on hide makes a late reply find null references and
        // return, and makes the next SetInfo start with no direction set.
        m_RaltavioGlyphsInHero = null;
        m_RaltavioGlyphsInHouse = null;
        condition1 = false;
        condition2 = false;
		MessageHandle.instance().UnRegisterMessage(504, OnMessage504);
    }
    //界面初始化
    public override void Init()
    {
        #region Key
        lb_GlyphName = GetProperty<UILabel>("GlyphName");
        lb_StrengthenCost = GetProperty<UILabel>("StrengthenCost");
        lb_SuccessTitle = GetProperty<UILabel>("SuccessTitle");
        lb_StrengthenFrom = GetProperty<UILabel>("StrengthenFrom");
        lb_AttributeAddFrom = GetProperty<UILabel>("AttributeAddFrom");
        lb_AttributeActiveFrom = GetProperty<UILabel>("AttributeActiveFrom");
        lb_StrengthenTo = GetProperty<UILabel>("StrengthenTo");
        lb_AttributeAddTo = GetProperty<UILabel>("AttributeAddTo");
        lb_AttributeActiveTo = GetProperty<UILabel>("AttributeActiveTo");
        lb_LeftName = GetProperty<UILabel>("LeftName");
        lb_LeftLevel = GetProperty<UILabel>("LeftLevel");
        lb_LeftValue = GetProperty<UILabel>("LeftValue");
        lb_LeftIntensify = GetProperty<UILabel>("LeftIntensify");
        lb_RightLevel = GetProperty<UILabel>("RightLevel");

        sp_KW = GetProperty<UISprite>("KW");
        sp_LeftBg = GetProperty<UISprite>("LeftBg");
        sp_LeftOutSprite = GetProperty<UISprite>("LeftOutSprite");
        sp_LeftSprite = GetProperty<UISprite>("LeftSprite");
        sp_RightBg = GetProperty<UISprite>("RightBg");
        sp_RightOutSprite = GetProperty<UISprite>("RightOutSprite");
        sp_RightSprite = GetProperty<UISprite>("RightSprite");

        go_Cost = GetProperty("Cost");
        go_CheckWindow = GetProperty("CheckWindow");
        go_LeftInfo = GetProperty("LeftInfo");
        go_CloseButton = GetProperty("CloseButton");
        go_ChuanChengButton = GetProperty("ChuanChengButton");
        go_CCButton = GetProperty("CCButton");
        go_CancelButton = GetProperty("CancelButton");
        // The help button is only wired here, so it needs no field.
        GameObject go_HelpButton = GetProperty("HelpButton");
        src_GlyphsItemManager = GetProperty<HeroUIGlyphsItemManager>("CCGrid");
        #endregion

        // The inheritance effect is placed on the left slot's frame.
        HeroGlyphsUIRoot.go_CCEffect.transform.position = sp_LeftOutSprite.transform.position;
        UIEventListener eventListener = UIEventListener.Get(go_ChuanChengButton);
        eventListener.onClick = OnClickChuanChengButton;
        eventListener = UIEventListener.Get(go_CloseButton);
        eventListener.onClick = OnClickCloseBtn;
        eventListener = UIEventListener.Get(go_CCButton);
        eventListener.onClick = OnClickCCButton;
        eventListener = UIEventListener.Get(go_CancelButton);
        eventListener.onClick = OnClickCancelButton;
        eventListener = UIEventListener.Get(go_HelpButton);
        eventListener.onClick = OnClickHelpButton;
    }
    #endregion
}
