/*
 * Drives hero selection and tab switching in HeroUI. A row of hero head items is built from
 * LevelSelectDataManager.m_LevelSelectData, and each child is named by its list index so later
 * lookups by index string find it. Selecting a head loads that hero's data into both these fields
 * and the HeroUIData statics, then refreshes the star, quality, level and piece widgets and loads
 * the actor model. Six tab buttons map to view indices whose panels ChangeHeroView toggles and
 * refreshes. Update consumes dirty flags once per frame and handles drag-to-rotate, and two nested
 * MonoBehaviours animate scale-in and fly-away effects.
 */
using UnityEngine;
using System.Collections.Generic;
using System;

public partial class HeroUI : BaseUI
{
    #region 修改前

    /// <summary>
    /// Shrinks its object from OriScale to TargetScale over MaxTime seconds, restarting on every
    /// enable; with the defaults, at CurTime 0.15 the scale is Lerp(20, 1, 0.5) = 10.5.
    /// </summary>
    public class QualityUpSkillScale : MonoBehaviour
    {
        public float CurTime;
        public float TargetScale = 1f;
        public float OriScale = 20f;
        public float MaxTime = .3f;

        void OnEnable()
        {
            CurTime = 0;
            transform.localScale = Vector3.one * OriScale;
        }

        void Update()
        {
            // Once the time passes MaxTime, the scale is pinned to TargetScale and CurTime stops
            // advancing.
            if (CurTime > MaxTime)
            {
                transform.localScale = Vector3.one * TargetScale;
            }
            else
            {

                transform.localScale = Vector3.one * Mathf.Lerp(OriScale, TargetScale, CurTime / MaxTime);
                // Time advances after the scale is applied, so the first frame after enable shows
                // exactly OriScale.
                CurTime += Time.deltaTime;
            }
        }

    }

    /// <summary>
    /// Holds the widgets for one attribute row: name, value and growth labels plus an icon.
    /// </summary>
    private struct Property
    {
        public UILabel name;
        public UILabel value;
        public UILabel growth;
        public UISprite icon;
    }

    /// <summary>
    /// Returns to show mode 1 by re-parenting the head row under tr_HeroShowMode1 and laying it out
    /// as one horizontal line (maxPerLine 0 with 95-wide cells). It then scrolls the clipped panel
    /// so the selected head is in view.
    /// </summary>
    void OnClickDisplayCloseButton(GameObject gobj)
    {
        m_HeroShowMode = 1;
        go_Bottom.SetActive(true);
        go_Display.SetActive(false);

        tr_ShowMode.parent = tr_HeroShowMode1;
        tr_ShowMode.localScale = Vector3.one;
        tr_ShowMode.localPosition = new Vector3(-375, 0, 0);
        UIGrid tempShowGrid = tr_ShowMode.GetComponent<UIGrid>();
        if (tempShowGrid != null)
        {
            tempShowGrid.cellWidth = 95f;
            tempShowGrid.maxPerLine = 0;
            tempShowGrid.Reposition();
        }

        UIPanel heroEquipPanel = tr_HeroShowMode1.GetComponent<UIPanel>();
        // HorizontalNum is how many cells fit across the panel's visible width.
        float HorizontalNum = heroEquipPanel.GetViewSize().x / tempShowGrid.cellWidth;

        float offsetX = 0;
        // For example, a view width of 380 gives HorizontalNum 4; selecting index 5 gives an
        // offset of 95 * ceil(6 - 4) = 190, which scrolls by two cells.
        if (m_CurSelectIndex + 1 > HorizontalNum)
        {
            offsetX = tempShowGrid.cellWidth * Mathf.CeilToInt(m_CurSelectIndex + 1 - HorizontalNum);
        }

        heroEquipPanel.clipOffset = new Vector2(offsetX, 0);
        // The panel moves left by the same amount its clip offset moves right, so the panel stays
        // put on screen while its content appears scrolled.
        tr_HeroShowMode1.localPosition = new Vector3(405 - offsetX, tr_HeroShowMode1.localPosition.y, 0);

        int rowNum = tr_ShowMode.childCount;
        UIScrollView tempScrollView = tr_HeroShowMode1.GetComponent<UIScrollView>();
        // After re-parenting, each head's drag component is pointed at this panel's scroll view,
        // so dragging on a head scrolls this panel.
        for (int i = 0; i < rowNum; i++)
        {
            tr_ShowMode.GetChild(i).GetComponent<UIDragScrollView>().scrollView = tempScrollView;
        }

    }

    void OnClickForumButton(GameObject gobj)
    {
        MessageSendManager.Instance().SendProto1500(m_CurSlectData.m_ID, 0);
    }

    void OnClickHeroHead(GameObject gobj)
    {
        AudioManager.Instance().PlayUIAudio("ButtonOK");
        // Heads are named by their list index in CreateHeroHeadItem, so the name parses back to
        // that index.
        int index = int.Parse(gobj.name);

        if(m_CurSelectIndex == index)
        {
            return;
        }

        // While HeroActorDone is false, head clicks return early; clearing it here blocks further
        // switches until other code sets it back to true.
        if(!HeroUIData.HeroActorDone)
        {
            return ;
        }
        HeroUIData.HeroActorDone = false;

        // Windows are closed before the data is rebound; the view and the red point are then
        // refreshed for the new hero.
        CloseWindowsWhenChangeSelectHero();
        SetFocusHero(index);  
        RefreshView();
        FreshCurHeroHeadRedPoint();
    }

    void OnClick()
    {
        // Starts the actor's active animation only when the control exists and is not already
        // playing, so repeated clicks do not restart it.
        if(HeroUIData.m_ActiveControl && !HeroUIData.m_ActiveControl.IsActiving())
        {
            HeroUIData.m_ActiveControl.ActiveStart(m_CurActorData.m_ID);
        }
    }

    void OnClickChipSourceButton(GameObject gobj)
    {
        UIManager.Instance().ShowSourceUI(m_CurActorData.m_PieceID, 0);
    }

    /// <summary>
    /// Unhighlights the previous head using the old m_CurSelectIndex before overwriting it; on the
    /// first call m_CurSlectData is null, so that step is skipped. The index must match a named
    /// head child, or the FindChild results are null.
    /// </summary>
    public void SetFocusHero(int index)
    {
        Transform tempHeroHead;
        UISprite tempSprite;
        if (m_CurSlectData != null)
        {
            tempHeroHead = tr_ShowMode.FindChild(m_CurSelectIndex.ToString());
            tempSprite = tempHeroHead.FindChild("BlackBg").GetComponent<UISprite>();
            tempSprite.spriteName = "ItemBg";
            tempSprite.width = 88;
        }

        m_CurSelectIndex = index;

        // The chained assignments keep the HeroUIData statics and these fields pointing at the
        // same objects, which other code reads through HeroUIData.
        HeroUIData.s_HeroInfo = m_CurSlectData = LevelSelectDataManager.Instance().GetLevelSelecData(index);
        HeroUIData.s_HeroData = m_CurActorData = ActorDataManager.Instance().GetActorData(m_CurSlectData.m_ID);
        HeroUIData.s_CurHeroGoods = m_CurGoodsData = DataManager.Instance().GetGoodsFromID(m_CurActorData.m_PieceID);

        CurHeroLevel = m_CurSlectData.GetLevel();
        CurHeroExpType = m_CurActorData.m_ExpType;
        CurHeroExpValue = m_CurSlectData.m_curExp;


        ActorInfo.SetHeroDetail( m_HeroDetail,m_CurSlectData,  null ,false,false);
        
        
        // Fighting capacity is recomputed first, and the baseline in m_LastComat is reset to the
        // newly selected hero's value.
        m_LastComat = m_HeroDetail.m_FightingCapacity;
        isShowComatEff = false;

        // Selected heads use the "HeroSelect" sprite at width 96, against "ItemBg" at 88 for the
        // others.
        tempHeroHead = tr_ShowMode.FindChild(index.ToString());
        tempSprite = tempHeroHead.FindChild("BlackBg").GetComponent<UISprite>();
        tempSprite.spriteName = "HeroSelect";
        tempSprite.width = 96;
        // SetHeroInfo and SetHeroActor read the fields assigned above, so they must come after
        // them.
        SetHeroInfo();
        SetHeroActor();
    }

    private void SetHeroInfo()
    {
        // Each of these three calls updates both the selected head item and the main panel.
        SetInfoWhenStarChange(m_CurSlectData.GetStar());
        SetInfoWhenQualityChange(m_CurSlectData.GetQulity());
        SetInfoWhenLevelChange(m_CurSlectData.GetLevel());

        sp_HeroType.spriteName = UtilTools.GetScoreIcon(m_CurActorData.m_Score);
        lb_HeroName.text = m_CurActorData.m_Name;
        m_Training.SetActive(HeroUIData.Instance().IsTraining(m_CurSlectData.m_CaseID)); 
    }

    private void SetHeroActor()
    {
        string prefabName = m_CurActorData.m_ResID;
        // The resource path repeats the ResID, e.g. ResID "A" loads "Actor/A/A".
        ResManager.Instance().LoadHeroActor("Actor/" + prefabName + "/" + prefabName, m_CurActorData.m_ID);
        if (HeroUIData.s_HeroData != null)
        {
            HeroUIData.Instance().SetHeroBgTexute(HeroUIData.s_HeroData.m_Race);
        }
    }

    private void CloseWindowsWhenChangeSelectHero()
    {
        CloseQiangHuaView();
    }

    /// <summary>
    /// Head stars are children named "1".."n" (1-based), while tr_StartLight and HeroStarObjet use
    /// "0".."n-1". With star 3, head stars 1–3 show, lights 0–2 are lit, and HeroStarObjet shows
    /// children 3 and up.
    /// </summary>
    private void SetInfoWhenStarChange(int star)
    {
        Transform tempStarPanel = tr_ShowMode.FindChild(m_CurSelectIndex + "/Star");
        int starNum = tempStarPanel.childCount;
        for (int i = 1; i <= starNum; i++)
        {
            tempStarPanel.FindChild(i.ToString()).gameObject.SetActive(i <= star);
        }

        starNum = tr_StartLight.childCount;
        for (int i = 0; i < starNum; i++)
        {
            tr_StartLight.FindChild(i.ToString()).gameObject.SetActive(i < star);
            // HeroStarObjet is walked with tr_StartLight's child count, so both need the same
            // number of children named the same way.
            HeroStarObjet.transform.FindChild(i.ToString()).gameObject.SetActive(i >= star);
        }

        SetHeroChip(star);
    }

    /// <summary>
    /// Below MAX_STARS and with a nonzero requirement, shows "have/need" with a progress bar; for
    /// example, 30 of 50 gives "30/50", bar 0.6 and a blue button. Otherwise it shows only the
    /// count with a full bar.
    /// </summary>
    private void SetHeroChip(int star)
    {
        int have = m_CurGoodsData.countNumber;
        int need = ActorDataManager.Instance().GetHeroStarUpNeedClips(star, m_CurActorData.m_StarType);

        // The need != 0 test also keeps the bar's division below from dividing by zero.
        if (need != 0 && m_CurSlectData.GetStar() < ActorData.MAX_STARS)
        {
            lb_ChipNum.text = have + "/" + need;
            sl_ChipBar.value = (float)have / need;
            if (have >= need)
            {
                // ScaleAnimate clipping and the yellow sprite mark that enough pieces are held;
                // the panel's Refresh applies the new clipping.
                pn_AddStarPanel.clipping = UIDrawCall.Clipping.ScaleAnimate;
                pn_AddStarPanel.Refresh();
                AddStarButton.spriteName = "buttonYellow";
            }
            else
            {
                pn_AddStarPanel.clipping = UIDrawCall.Clipping.None;
                pn_AddStarPanel.Refresh();
                AddStarButton.spriteName = "BuleButton";
            }
        }
        else
        {
            // A count of zero is shown as an empty label.
            lb_ChipNum.text = have == 0 ? string.Empty : have.ToString();
            sl_ChipBar.value = 1f;

            pn_AddStarPanel.clipping = UIDrawCall.Clipping.None;
            pn_AddStarPanel.Refresh();
        }
    }

    private void SetInfoWhenQualityChange(int quality)
    {
        Transform tempQualityPanel = tr_ShowMode.FindChild(m_CurSelectIndex + "/Quality");
        UISprite tempQualitySprite = tempQualityPanel.GetComponent<UISprite>();
        tempQualitySprite.spriteName = UtilTools.GetHeadBGByQulity(quality);

        lb_HeroName.color = UtilTools.GetQualityColor(quality);

        int quanlityHeroNum = UtilTools.GetQualityValue(quality);
        // Non-positive quality values leave the label empty; a value of 2 shows "+2". The label
        // uses the same colour as the name.
        lb_HeroQuality.text = quanlityHeroNum <= 0 ? string.Empty : "+" + quanlityHeroNum;
        lb_HeroQuality.color = UtilTools.GetQualityColor(quality);

        // The population label is m_Food followed by the HEROUI_FUZAI text.
        lb_Population.text = m_CurActorData.m_Food + TextIndex.HEROUI_FUZAI;
    }

    private void SetInfoWhenLevelChange(int level)
    {
        // Writes the bare level on the head and "Lv" plus the level on the main panel, e.g. 12
        // gives "Lv12".
        Transform tempLevelPanel = tr_ShowMode.FindChild(m_CurSelectIndex + "/Level");
        UILabel tempLevelLabel = tempLevelPanel.GetComponent<UILabel>();
        tempLevelLabel.text = level.ToString();
        lb_HeroLevel.text = "Lv" + level;
    }

    /// <summary>
    /// Clones child 0 as a template until there are as many heads as heroes; extras are hidden,
    /// never destroyed. With 3 children and 5 heroes, 2 clones are added; with 7 children and 5
    /// heroes, children 5 and 6 are hidden. At least one child must already exist.
    /// </summary>
    private void CreateHeroHeadItem()
    {
        int num = LevelSelectDataManager.m_LevelSelectData.Count;
        int existNum = tr_ShowMode.childCount;
        if (num > existNum)
        {
            GameObject tempActorHead = tr_ShowMode.GetChild(0).gameObject;
            for (int i = 0, length = num - existNum; i < length; i++)
            {
                NGUITools.AddChild(tr_ShowMode.gameObject, tempActorHead);
            }
        }
        // The grid is repositioned after cloning so new heads get their cell positions.
        tr_ShowMode.GetComponent<UIGrid>().Reposition();

        existNum = tr_ShowMode.childCount;

        Transform tempTransform;
        UILabel tempLabel;
        UISprite tempSprite;
        for (int i = 0; i < existNum; i++)
        {
            tempTransform = tr_ShowMode.GetChild(i);
            if (i < num)
            {
                // This index name is the key for every FindChild(index) lookup and for the parse
                // in OnClickHeroHead.
                tempTransform.name = i.ToString();
                tempLabel = tempTransform.FindChild("Level").GetComponent<UILabel>();
                tempLabel.text = LevelSelectDataManager.m_LevelSelectData[i].GetLevel().ToString();
                tempSprite = tempTransform.FindChild("Icon").GetComponent<UISprite>();
                tempSprite.spriteName = LevelSelectDataManager.m_LevelSelectData[i].m_Icon.ToString();

                tempSprite = tempTransform.FindChild("Quality").GetComponent<UISprite>();
                tempSprite.spriteName = UtilTools.GetHeadBGByQulity(LevelSelectDataManager.m_LevelSelectData[i].GetQulity());

                UIEventListener.Get(tempTransform.gameObject).onClick = OnClickHeroHead;
                tempTransform.gameObject.SetActive(true);
                // Every head is reset to the unselected look here; SetFocusHero highlights one
                // afterwards.
                tempSprite = tempTransform.FindChild("BlackBg").GetComponent<UISprite>();
                tempSprite.spriteName = "ItemBg";
                tempSprite.width = 88;

                //set star
                tempTransform = tempTransform.FindChild("Star");
                // tempTransform now points at the Star child, which is safe because the next
                // iteration fetches the head again by index.
                int heroStar = LevelSelectDataManager.m_LevelSelectData[i].GetStar();
                int starNum = tempTransform.childCount;
                for (int j = 1; j <= starNum; j++)
                {
                    tempTransform.FindChild(j.ToString()).gameObject.SetActive(j <= heroStar);
                }
            }
            else
            {
                tempTransform.gameObject.SetActive(false);
            }
        }
    }

    /// <summary>
    /// Unknown button names fall back to EQUIP.
    /// </summary>
    private int GetHeroViewIndexByButton(GameObject Button)
    {
        string ButtonName = Button.name;
        if (ButtonName == "GlyphsButton")
        {
            return GLYPHS;
        }
        else if (ButtonName == "SkillButton")
        {
            return SKILL;
        }
        else if (ButtonName == "PropertyButton")
        {
            return PROPERTY;
        }
        else if (ButtonName == "EquipButton")
        {
            return EQUIP;
        }
        else if (ButtonName == "TacticsButton")
        {
            return TACTICS;
        }
        else if (ButtonName == "QulityButton")
        {
            return QULITY;
        }
        return EQUIP;
    }

	/// <summary>
	/// The fixed loops over 0..5 here and in ChangeHeroView and SetSelectButtonColor rely on the
	/// six tab constants filling exactly those array indices.
	/// </summary>
	private void InitHeroView()
	{
		Transform HeroUIButtonsTrans = transform.FindChild("BottomRight/HeroInfo");
		m_HeroUIButtons[EQUIP] = HeroUIButtonsTrans.FindChild("EquipButton").gameObject;
		m_HeroUIButtons[PROPERTY] = HeroUIButtonsTrans.FindChild("PropertyButton").gameObject;
		m_HeroUIButtons[SKILL] = HeroUIButtonsTrans.FindChild("SkillButton").gameObject;
		m_HeroUIButtons[GLYPHS] = HeroUIButtonsTrans.FindChild("GlyphsButton").gameObject;
		m_HeroUIButtons[TACTICS] = HeroUIButtonsTrans.FindChild("TacticsButton").gameObject;
        m_HeroUIButtons[QULITY] = HeroUIButtonsTrans.FindChild("QulityButton").gameObject;

        for (int i = 0; i < 6; i++)
        {
            UIEventListener.Get(m_HeroUIButtons[i]).onClick = OnClickButton;
        }

		m_HeroViews[EQUIP] = HeroUIButtonsTrans.FindChild("Hero/HeroEquip").gameObject;
		m_HeroViews[PROPERTY] = HeroUIButtonsTrans.FindChild("Hero/HeroProperty").gameObject;
		m_HeroViews[SKILL] = HeroUIButtonsTrans.FindChild("Hero/HeroSkill").gameObject;
		// The glyphs view sits directly under HeroInfo, unlike the others, which sit under "Hero".
		m_HeroViews[GLYPHS] = HeroUIButtonsTrans.FindChild("HeroGlyphs").gameObject;
		m_HeroViews[TACTICS] = HeroUIButtonsTrans.FindChild("Hero/Tactics").gameObject;
        m_HeroViews[QULITY] = HeroUIButtonsTrans.FindChild("Hero/HeroQulity").gameObject;
	}

	private void OnClickButton(GameObject Button)
	{
        AudioManager.Instance().PlayUIAudio("ButtonOK");
        int _ViewIndex =  GetHeroViewIndexByButton(Button);
        
        // Clicking the tab that is already open does nothing.
        if (m_CurHeroViewIndex == _ViewIndex)
		{
			return;
		}

        // While the glyph XiLian window is open, a glyph-tab click hands this button and handler
        // to ReadyClose and stops here.
        if (_ViewIndex == GLYPHS && HeroGlyphsUIRoot.go_GlyphsXiLian != null && HeroGlyphsUIRoot.go_GlyphsXiLian.activeSelf)
        {
            HeroGlyphsUIRoot.src_GlyphsXiLian.ReadyClose(Button, OnClickButton);
            return;
        }

        // These gates check HeroData.s_heroData.m_Level rather than the selected hero's level:
        // glyphs need 15, skills need SKILL_OPEN_LVLIMIT.
        if (_ViewIndex == GLYPHS && HeroData.s_heroData.m_Level < 15)
        {
            PopMsgData.Instance().ShowPopBgMsg(TextIndex.HEROUI_686_0);
            return;
        }

        if (_ViewIndex == SKILL && HeroData.s_heroData.m_Level < HeroData.SKILL_OPEN_LVLIMIT )
        {
            PopMsgData.Instance().ShowPopBgMsg(TextIndex.HEROUI_653_0);
            return;
        }

        // Side panels are closed and the detail toggle text is reset before the new tab is shown.
        CloseQiangHuaView();
        AddLevelPanel.SetActive(false);
        m_LeftObj.gameObject.SetActive(false);
        m_OtherText.text = TextIndex.SHOW_DETAIL;

        ChangeHeroView(_ViewIndex);
	}

	/// <summary>
	/// Shows the previous tab's nested "Point/Point" marker again and hides it on the new tab, then
	/// runs that view's refresh. Unlike OnClickButton, this has no same-index early return, so it
	/// can re-run the current view's refresh.
	/// </summary>
	private void ChangeHeroView(int _ViewIndex)
	{
		if (m_CurHeroViewIndex != _ViewIndex)
		{
            Transform _pPoint = m_HeroUIButtons[m_CurHeroViewIndex].transform.FindChild("Point");
            if (_pPoint != null)
            {
                _pPoint.transform.FindChild("Point").gameObject.SetActive(true);
            }
        }
        UIManager.Instance().CloseWaiting();
		m_CurHeroViewIndex = _ViewIndex;
        Transform _pSelectPoint = m_HeroUIButtons[_ViewIndex].transform.FindChild("Point");
        if (_pSelectPoint != null)
        {
            _pSelectPoint.transform.FindChild("Point").gameObject.SetActive(false);
        }
		
		SetSelectButtonColor();

        m_AddEXPButton.SetActive(true);

		// The experience bar and fighting capacity refresh only for the EQUIP and QULITY tabs.
		if (_ViewIndex == EQUIP || _ViewIndex == QULITY)
		{
			m_AddExpRoot.gameObject.SetActive(true);
            FreshComat();
            FreshHeroLevelExp(m_CurSlectData.GetLevel(), m_CurSlectData.m_curExp, true);
		}
		else
		{
			m_AddExpRoot.gameObject.SetActive(false);
        }

		// Exactly one of the six views is left active.
		for (int i = 0; i < 6; i++)
		{
			if (i == _ViewIndex)
			{
				m_HeroViews[i].SetActive(true);
			}
			else
			{
				m_HeroViews[i].SetActive(false);
			}
		}

        if (_ViewIndex == EQUIP)
        {
            SetEquipTabInfo();  
        }
		else if (_ViewIndex == PROPERTY)
        {
			InitHeroPropertyPanel();

            if (m_LeftObj != null)
            {
                m_LeftObj.gameObject.SetActive(false);
                m_OtherText.text = TextIndex.SHOW_DETAIL;
            }

			FreshHeroPropertyInfo();            
        }
		else if (_ViewIndex == SKILL)
		{
            Transform m_SkillCenter = m_HeroViews[_ViewIndex].transform.FindChild("Center");
            // Turning each child off and back on makes Unity rerun its components' OnDisable and
            // OnEnable, which refreshes the skill entries.
            foreach (Transform trans in m_SkillCenter)
            {
                trans.gameObject.SetActive(false);
                trans.gameObject.SetActive(true);
            }
		}
		else if (_ViewIndex == GLYPHS)
        {
            HeroUIData.Instance().LoadHeroUIGlyphs();
            // Loads the glyph content and sets flag 32 to 1 on HeroUIData.
            HeroUIData.Instance().SetFlag(32, 1);
		}
        else if (_ViewIndex == TACTICS)
        {
            HeroGroupInit();
        }
        else if (_ViewIndex == QULITY)
        {
            FreshQulityPanel();
        }
            
	}

	private void SetSelectButtonColor()
    {
        // The selected tab gets the active sprite and enableColor; every other tab gets the
        // inactive look and disenableColor.
        for (int i = 0; i < 6; i++)
		{
            GameObject _obj = m_HeroUIButtons[i];
            UILabel _pLabel = _obj.transform.FindChild("EnableLabel").GetComponent<UILabel>();
            if (i == m_CurHeroViewIndex)
            {
                MoveSelectPosition(_obj, true);
                _pLabel.color = enableColor;
                
            }
            else
            {
                MoveSelectPosition(_obj, false);
                _pLabel.color = disenableColor;
            }
		}
    }
    /// <summary>
    /// Swaps the active or inactive sprite by button name; GlyphsButton has no branch, so its
    /// sprite is left as is. Any "Sign" child is toggled for every button.
    /// </summary>
    private void MoveSelectPosition(GameObject _Obj, bool _Enable)
    {
        UISprite _pSprite = _Obj.GetComponent<UISprite>();
        if (_Obj.name.Equals("EquipButton"))
        {
            _pSprite.spriteName = _Enable ? "EquipActive" : "EquipDeActive";
        }
        else if (_Obj.name.Equals("PropertyButton"))
        {
            _pSprite.spriteName = _Enable ? "PropertyActive" : "PropertyDeActive";
        }
        else if (_Obj.name.Equals("SkillButton"))
        {
            _pSprite.spriteName = _Enable ? "SkillActive" : "SkillDeActive";
        }
        else if (_Obj.name.Equals("TacticsButton"))
        {
            _pSprite.spriteName = _Enable ? "TacticsActive" : "TacticsDeActive";
        }
        else if (_Obj.name.Equals("QulityButton"))
        {
            _pSprite.spriteName = _Enable ? "QulityActive" : "QulityDeActive";
        }

        Transform _pSignTrans = _Obj.transform.FindChild("Sign");
        if (_pSignTrans != null)
        {
            _pSignTrans.gameObject.SetActive(_Enable);
        }
    }

    private void OnClickCloseButton(GameObject Button)
	{
        AudioManager.Instance().PlayUIAudio("ButtonOK");

        // After closing the UI, MainUI.IsInHeroUI is set to true.
        UIManager.Instance().CloseUI(GAMEUI.UI_HERO, true, false);
        MainUI.IsInHeroUI = true;
	}

    /// <summary>
    /// Recomputes every head's red point and the current one, and refreshes the quality panel only
    /// when that tab is open.
    /// </summary>
    void OnMessage150(MessageObject Obj)
    {
        CheckAllHeadRedPoint();
        FreshCurHeroHeadRedPoint();

        if (m_CurHeroViewIndex == QULITY)
        {
            FreshQulityPanel();
        }
    }

    void CheckAllHeadRedPoint()
    {
        List<LevelSelectData> heroItem = LevelSelectDataManager.m_LevelSelectData;
        for (int i = 0, imax = heroItem.Count; i < imax; i++)
        {
            CheckHeadRedPoint(heroItem[i], i);
        }
    }

    /// <summary>
    /// The red point is hidden first, then shown if any of the three HeroUIData checks passes; a
    /// head without a RedPoint child is skipped.
    /// </summary>
    void CheckHeadRedPoint(LevelSelectData heroData, int index)
    {
        Transform redPoint = tr_ShowMode.FindChild(index + "/RedPoint");
        if (redPoint != null)
        {
            redPoint.gameObject.SetActive(false);

            if (HeroUIData.Instance().CheckTuPoRedPoint(heroData) ||
                HeroUIData.Instance().IsQulityUpRedPoint(heroData) ||
                HeroUIData.Instance().IsHeroCanStarUp(heroData))
            {
                redPoint.gameObject.SetActive(true);
            }
        }
    }

	/// <summary>
	/// Per-frame order matters: a detail recount sets needRefreshView so the refresh happens in the
	/// same frame. Flags 1024 and 2048 each trigger a single refresh and are then cleared.
	/// </summary>
	void Update()
	{
        HeroRotateControl();
        HeroUIData.Instance().UpdateBgTexture();

        if (s_NeedReCountDetail)
        {
            // The flag is cleared before the recount, so each request is handled once.
            s_NeedReCountDetail = false;
            ActorInfo.SetHeroDetail(m_HeroDetail, m_CurSlectData, null ,false,false);
            m_LastComat = m_HeroDetail.m_FightingCapacity;
            needRefreshView = true;
        }

        if (needRefreshView)
        {
            needRefreshView = false;

            RefreshView();
        }

        if(HeroUIData.Instance().CheckFlag(1024, 0))
        {
            SetHeroChip(m_CurSlectData.GetStar());
            HeroUIData.Instance().ClearFlag(1024, 0);
        }

        if (HeroUIData.Instance().CheckFlag(2048, 0))
        {
            RefreshSuMingRight();
            HeroUIData.Instance().ClearFlag(2048, 0);
        }

        UpdateStarUpEffect();
        UpdateQulityEffect();
        ShowChangeList();

        //经验书
        if (usBook)
        {
            TryUseExpBook();
        }

        if (RefreshAddBooksPanel)
        {
            RefreshAddBooksPanel = false;

            RefreshAddLevelPanel();
        }

        UpdateEquipMessage();
	}

    void ShowChangeList()
    {
        // Flushes queued change tips at most once per request, then empties the list so they are
        // not shown again.
        if (showChangeList)
        {
            showChangeList = false;

            if (m_PorChangeList != null)
            {
                foreach (string _tip in m_PorChangeList)
                {
                    ShowTipString(_tip);
                }
                m_PorChangeList.Clear();
            }
        }
    }

    void ShowTipString(string _Tip)
    {
        // s_ShowBGStyle is set to 1 only for this call and put back to 0 afterwards, so other pop
        // messages keep the default style.
        PopMsgData.s_ShowBGStyle = 1;
        PopMsgData.Instance().ShowPopMsg(_Tip, new Vector3(0, -.5f, 0), Color.white, base.gameObject, 1f, 1f, false, 0.2f, false);
        PopMsgData.s_ShowBGStyle = 0;
    }

    #endregion

    #region 修改后

    /// <summary>
    /// Must run before HeroRotateControl, which uses this camera and the two alpha tweens.
    /// </summary>
    void InitHeroRotate()
    {
        RotateLeftBg = this.GetProperty<TweenAlpha>("RotateLeftBg");
        RotateRightBg = this.GetProperty<TweenAlpha>("RotateRightBg");
        HeroActiveCamera = UIManager.Instance().GetUIRoot().transform.FindChild("Camera").GetComponent<Camera>();
    }

    void HeroRotateControl()
    {
        // A press starts a drag only when the ray from the UI camera hits a collider on the object
        // named "UI_HeroUI"; a press anywhere else leaves rotateStart false.
        if (Input.GetMouseButtonDown(0))
        {
            rotateStart = false;
            Ray _ray = HeroActiveCamera.ScreenPointToRay(Input.mousePosition);
            var hits = Physics2D.Raycast(_ray.origin, _ray.direction);
            if (hits && hits.collider.collider2D.gameObject.name.Equals("UI_HeroUI"))
            {
                rotateStart = true;
                position1 = new Vector2(Input.mousePosition.x, Input.mousePosition.y); 
                //记录一下刚开始按下时的坐标
                m_FirstButtonDown = true;
            } 
            
        }
        if (Input.GetMouseButton(0))
        { 
            if (!rotateStart)
            {
                return;
            } 
            Ray _ray = HeroActiveCamera.ScreenPointToRay(Input.mousePosition); 
            var hits = Physics2D.Raycast(_ray.origin, _ray.direction);
            if (hits)
            { 
                position2 = new Vector2(Input.mousePosition.x, Input.mousePosition.y); 
                // The first held frame records the x position and fades in the side backgrounds,
                // but rotates nothing.
                if (m_FirstButtonDown)
                {
                    CurRotate = position1.x - position2.x;
                    
                    BackUpRotate = position2.x;
                    m_FirstButtonDown = false;
                    RotateLeftBg.PlayForward();
                    RotateRightBg.PlayForward();
                    isTween = true;
                }
                else
                {
                    // Later frames rotate by the horizontal delta times deltaTime times 15; a
                    // 20-pixel leftward move in a 1/60 s frame rotates by 20 * (1/60) * 15 = 5.
                    if (!CheckFloatEquals(BackUpRotate ,position2.x ))
                    {
                        CurRotate = BackUpRotate - position2.x;
                        if (HeroUIData.m_ActiveControl)
                        {
                            HeroUIData.m_ActiveControl.ActiveRotateControl(CurRotate*Time.deltaTime*15);
                        } 
                        BackUpRotate = position2.x;
 
                    }
                }
            }
            else
            {
                // When the ray misses, m_FirstButtonDown is cleared, so the next hit goes straight
                // to the delta branch.
                m_FirstButtonDown = false;
            }
        }
        else
        {
            rotateStart = false;
        }
        // On release, the background tweens are reversed and reset to their start, but only if a
        // drag had played them.
        if (Input.GetMouseButtonUp(0))
        {
            rotateStart = false;
            if (isTween)
            {
                RotateLeftBg.PlayReverse();
                RotateRightBg.PlayReverse();
                RotateLeftBg.ResetToBeginning();
                RotateRightBg.ResetToBeginning();
                isTween = false;
            }
        }
    }

    /// <summary>
    /// Returns true when a lies strictly within EqualsRange of b; both branches test the same open
    /// interval.
    /// </summary>
    bool CheckFloatEquals(float a, float b)
    {
        if (b >= 0)
        {
            if (a < b + EqualsRange && a > b - EqualsRange)
            {
                return true;
            }
            return false;
        }
        if (a > b - EqualsRange && a < b + EqualsRange)
        {
            return true;
        }
        return false;
    }
    #endregion

    #region 新增经验

    /// <summary>
    /// Over 0.6 s, spins to 360 degrees on Y, moves to the target in world space at z = 0, shrinks
    /// to 0.3 and fades out, then hides and returns to its origin. Init's time argument can start
    /// it partway through; 0.3 starts at the halfway point.
    /// </summary>
    public class HeroEquipFlyUI : MonoBehaviour
    {
        private Vector3 Target = new Vector3(0f, 360f, 0f);

        private const float MAX_FLY_TIME = 0.6f;

        public float m_Time;

        public float m_MaxTime;

        private Vector3 m_OriPos;

        private Vector3 m_TargetPos;

        private Vector3 m_FirstPos;

        private UISprite m_pSprite;

        public void Init(Vector3 targetPos, float time = .0f)
        {
            m_Time = time;
            m_MaxTime = MAX_FLY_TIME;
            m_OriPos = transform.position;
            m_TargetPos = new Vector3(targetPos.x, targetPos.y, 0f);
        }

        private void OnEnable()
        {
            InitT();
        }

        private void InitT()
        {
            // The null sprite check makes this first-time setup run once, so m_FirstPos keeps the
            // position from the first enable.
            if (m_pSprite == null)
            {
                m_FirstPos = transform.position;
                m_OriPos = transform.position;
                m_pSprite = gameObject.GetComponent<UISprite>();
                m_MaxTime = MAX_FLY_TIME;
            }
        }

        /// <summary>
        /// Resets the transform and alpha and sets m_Time to m_MaxTime, so it will not animate
        /// again until Init rewinds the time.
        /// </summary>
        private void OnDisable()
        {
            enabled = false;
            transform.position = m_OriPos;
            transform.localScale = Vector3.one;
            transform.localEulerAngles = Vector3.zero;
            gameObject.SetActive(false);
            m_pSprite.alpha = 1f;
            m_Time = m_MaxTime;
        }

        /// <summary>
        /// DeActive returns to the position captured at first enable, not to the last Init origin.
        /// </summary>
        public void DeActive()
        {
            InitT();
            enabled = false;
            transform.position = m_FirstPos;
            transform.localScale = Vector3.one;
            gameObject.SetActive(false);
            m_pSprite.alpha = 1f;
        }

        private void Update()
        {
            if (m_Time < m_MaxTime)
            {
                // At m_Time 0.3 the fraction is 0.5: 180 degrees, halfway along the path, scale
                // 0.65 and alpha 0.5.
                float _fT = m_Time / m_MaxTime;
                transform.localEulerAngles = Vector3.Lerp(Vector3.zero, Target, _fT);
                transform.position = Vector3.Lerp(m_OriPos, m_TargetPos, _fT);
                transform.localScale = Vector3.one * Mathf.Lerp(1f, 0.3f, _fT);
                m_pSprite.alpha = Mathf.Lerp(1f, 0f, _fT);
            }
            else
            {
                enabled = false;
                transform.position = m_OriPos;
                transform.localScale = Vector3.one;
                gameObject.SetActive(false);
                m_pSprite.alpha = 1f;
            }
            // Time keeps advancing even after the object hides itself.
            m_Time += Time.deltaTime;
        }
    }
    #endregion
}
