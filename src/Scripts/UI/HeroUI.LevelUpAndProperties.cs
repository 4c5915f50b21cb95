/*
 * Runs the hero experience-book panel and fills the hero property panel for the partial HeroUI
 * class. While a book is held, TryUseExpBook runs each frame and spends one book at a time after a
 * delay that gets shorter. Each spent book moves level and exp forward locally through
 * RealUseExpBook, HeroLevelUpByBook and FreshHeroLevelExp, which keep CurHeroLevel,
 * CurHeroExpValue and CurHeroLevelMaxExp and the exp bar in step. AddExpEnd sends the total number
 * of books spent to the server, and OnMessage255 then applies the server's level and exp, or
 * restores the backups if the server refuses. On the property side, FreshHeroPropertyInfo reads
 * m_HeroDetail, fills parallel value, addition and visibility arrays, and packs the visible rows
 * from the top.
 */
using System;
using UnityEngine;
using hero;

public partial class HeroUI : BaseUI {
	//消耗经验书
	private void TryUseExpBook()
	{
        // Keeps going only while books remain locally and the hero is not above the level cap;
        // otherwise the batch is closed and sent at once.
        if (0 < CurExpItemCount && CurHeroLevel <= HeroData.s_heroData.m_RoleLevelUp.heroLevel)
        {
			// The timer adds up frame time, so a book is spent at most once per delay, however
			// high the frame rate.
			m_CurAddExpDelay += Time.deltaTime;
			// The delay shrinks with the number of books already spent in this hold. With 0 spent
			// it is 0.2s, with 10 spent it is 0.115s, and from 20 on it stays at 0.03s, because
			// Mathf.Lerp clamps its factor to 0..1.
			float delay = Mathf.Lerp(0.2f, 0.03f, (float)(m_curExpBook.countNumber - CurExpItemCount) / 20f);
			if(m_CurAddExpDelay > delay)
			{	
                // At the cap level with a full bar no book can add anything, so the current state
                // is saved as the rollback point and the batch ends.
                if(CurHeroLevel == HeroData.s_heroData.m_RoleLevelUp.heroLevel && CurHeroLevelMaxExp == CurHeroExpValue)
                {
                    HeroUIData.CurHeroExpBackup = CurHeroLevelMaxExp;
                    HeroUIData.CurHeroLeveBackup = CurHeroLevel;
                    AddExpEnd();
                }
                else
                {
                    RealUseExpBook();
                }
			}
		}
		else
		{
			AddExpEnd();
		}
	}
	
	private void RealUseExpBook()
	{
		// The local count drops before the exp is computed, so the label at the end shows the
		// count after this book.
		--CurExpItemCount;
		int tempFreshLevel = 0;
		// Total exp the hero would have after this book, before any level carry is applied.
		m_CurAddExpCount = CurHeroExpValue + CurExpItemAddMaxExp;
		// Still under this level's maximum, so only the exp changes and the level stays the same.
		if(m_CurAddExpCount < CurHeroLevelMaxExp)
		{
            FreshHeroLevelExp(CurHeroLevel, m_CurAddExpCount, false);
		}
        else if (CurHeroLevel == HeroData.s_heroData.m_RoleLevelUp.heroLevel)
        {
            tempFreshLevel = FreshHeroLevelExp(CurHeroLevel, CurHeroLevelMaxExp, false);
            // FreshHeroLevelExp returns the refreshed maximum, and this state is saved as the
            // values to roll back to.
            if (tempFreshLevel.Equals(CurHeroLevelMaxExp))
            {
                HeroUIData.CurHeroExpBackup = CurHeroLevelMaxExp;
                HeroUIData.CurHeroLeveBackup = CurHeroLevel;
            }
        }
		else
		{
			// Below the cap with overflow, the leftover exp is carried across one or more levels.
			HeroLevelUpByBook();
		}
		// The timer is reset so the next book waits a full delay from now.
		m_CurAddExpDelay = 0;
		m_ExpBookCounts[m_CurExpIndex].text = CurExpItemCount.ToString();
	}

	public void AddExpEnd()
	{
		// Clears the add-exp state flags first, so the hold loop stops whatever happens below.
		HeroUIData.AddExpState = false;
		usBook = false;
		// countNumber is the stored count and CurExpItemCount is the local count that went down,
		// so their difference is the number of books spent in this batch.
		if(m_curExpBook.countNumber > CurExpItemCount)
		{
			// A single request covers the whole batch: the hero case id, the item id and the
			// number of books eaten. The reply is handled in OnMessage255.
			MessageSendManager.Instance().SendProto255(HeroUIData.s_HeroInfo.m_CaseID, 
			                                           CurExpItemID, 
			                                           m_curExpBook.countNumber - CurExpItemCount);
			AudioManager.Instance().PlayNormalAudio("GetExp");
			SetIconByBookCount(m_CurExpIndex, CurExpItemCount);
		}
		else
		{
			// No book was spent, so only a tip is shown and nothing is sent.
			ShowTipString(TextIndex.HEROEQUIPUI_477_0);
		}
	}

    private int FreshHeroLevelExp(int _Level, int _CurExp, bool isRealExp)
	{
		// Real exp from the server always restarts the bar animation. A local preview restarts it
		// only when level or exp has actually changed.
		if(isRealExp)
		{
	        LevelExpBarUI.Init(CurHeroExpValue, CurHeroLevel, _CurExp, _Level, CurHeroExpType);
		}
		else
		{
			if(CurHeroExpValue != _CurExp || CurHeroLevel != _Level)
			{
		        LevelExpBarUI.Init(CurHeroExpValue, CurHeroLevel, _CurExp, _Level, CurHeroExpType);
			}
		}
		
		// Maximum exp of the target level, which becomes the new CurHeroLevelMaxExp below.
		int MaxExp = ActorDataManager.Instance().GetMaxExp(_Level, CurHeroExpType);
			
		bool IsAllBookEmpty = false;
        goods_exp goods;
        // A full bar at the cap counts the same as having no books: nothing more can be used.
        if (_Level == HeroData.s_heroData.m_RoleLevelUp.heroLevel && _CurExp == MaxExp)
        {
            IsAllBookEmpty = true;
        }
        else
        {
            IsAllBookEmpty = true;
            // Otherwise the panel counts as usable if any of the six slots still has stored stock.
            // This reads countNumber, not the local count.
            for (int i = 0; i < 6; ++i)
            {
                goods = m_GoodsExps[i];
                if (goods != null && goods.countNumber > 0)
                {
                    IsAllBookEmpty = false;
                    break;
                }
            }
        }

        // The old clipping is kept so a change can be detected below.
        UIDrawCall.Clipping temClsp = pn_AddEXPPanel.clipping;

		if(IsAllBookEmpty)
		{
		    pn_AddEXPPanel.clipping = UIDrawCall.Clipping.None;
		}
		else
		{
            pn_AddEXPPanel.clipping = UIDrawCall.Clipping.LightAnimate;
		}
		
		// The panel is turned off and on again only when its clipping mode changed, so that the
		// new mode takes effect.
		if(temClsp != pn_AddEXPPanel.clipping)
		{
			pn_AddEXPPanel.gameObject.SetActive(false);
			pn_AddEXPPanel.gameObject.SetActive(true);
		}

		// Compares against the cached level before it is overwritten, so that level-dependent info
		// is refreshed only on a real change.
		if(CurHeroLevel != _Level)
		{
            SetInfoWhenLevelChange(_Level);
		}
		
		CurHeroLevel = _Level;
		CurHeroExpValue = _CurExp;
		CurHeroLevelMaxExp = MaxExp;
		
        // Returns the maximum exp of the new level, which callers can compare against.
        return CurHeroLevelMaxExp;
	}
	
	//英雄按经验书升级
	private void HeroLevelUpByBook()
	{
		int NextLevel = CurHeroLevel;
		// Starts from the current level's maximum. This method is reached only when the pending
		// exp has reached or passed it.
		CurHeroLevelMaxExp =  ActorDataManager.Instance().GetMaxExp(NextLevel, CurHeroExpType);
		// Example: at level 5 with max 100 and 250 pending, the first pass leaves 150 at level 6
		// (max 120) and the second leaves 30 at level 7. Because the check is strict, leftover exp
		// equal to the maximum stays as a full bar on the same level.
		while(m_CurAddExpCount > CurHeroLevelMaxExp)
		{
			// The next level would pass the cap, so the exp is clamped to the current maximum and
			// nothing more carries over.
			if(NextLevel + 1 > HeroData.s_heroData.m_RoleLevelUp.heroLevel)
			{
				m_CurAddExpCount = CurHeroLevelMaxExp;
				break;
			}
			m_CurAddExpCount -= CurHeroLevelMaxExp;
			++NextLevel;
			CurHeroLevelMaxExp =  ActorDataManager.Instance().GetMaxExp(NextLevel, CurHeroExpType);
		}
        // The display is refreshed once with the final level and the leftover exp.
        FreshHeroLevelExp(NextLevel, m_CurAddExpCount, false);
	}
	
	private void RefreshAddLevelPanel()
	{
		goods_exp goods;
		// Fills all six book slots from stored data. Empty slots (null) keep whatever they showed
		// before.
		for(int i = 0; i < 6; ++i)
		{
			goods = m_GoodsExps[i];
			if(goods != null)
			{
                m_AddExpLabel[i].text = TextIndex.HEROEQUIPUI_977_0 + goods.exp;
                m_ExpBookCounts[i].text = goods.countNumber.ToString() ;
				SetIconByBookCount(i, goods.countNumber);
                m_ExpIcons[i].spriteName = goods.imageId.ToString();
                m_ExpIconBGs[i].spriteName = UtilTools.GetItemBGByQulity(goods.qualityType, false);
			}
		}
	}
	
	private void FreshCurHeroExpAndLevel(int _level, int _Exp)
	{
	    // Writes into the hero info first, so the later detail refresh reads the new level and
	    // exp.
	    HeroUIData.s_HeroInfo.SetLevel(_level);
		HeroUIData.s_HeroInfo.m_curExp = _Exp;
		
		// The bar is animated with real values only when they differ from what the local preview
		// already shows.
		if(CurHeroLevel != _level || CurHeroExpValue != _Exp)
		{
	        FreshHeroLevelExp(_level, _Exp, true);
		}
		
		if(HeroUIData.s_HeroInfo != null)
		{
    	    ActorInfo.SetHeroDetail(m_HeroDetail, HeroUIData.s_HeroInfo, null, false, false);
		}
		FreshComat();
        FreshCurHeroHeadRedPoint();
	}
	
	/// <summary>
	/// Sets m_GoodsState for the slot: 0 means books are available, 1 means empty, and 2 means
	/// empty but the player level meets the book's lvLimit, so the add button is shown.
	/// </summary>
	private void SetIconByBookCount(int _Index, int _Count)
	{
		Transform icon = m_ExpIcons[_Index].transform;
		m_GoodsAdd[_Index].SetActive(false);
		if(_Count > 0)
		{
			m_CurAddLevelObjs[_Index].clipping = UIDrawCall.Clipping.None;
			m_GoodsState[_Index] = 0;
			m_ExpBookCounts[_Index].color = Color.white;
		}
		else
		{
			m_CurAddLevelObjs[_Index].clipping = UIDrawCall.Clipping.GRAYCOLOR;
			m_GoodsState[_Index] = 1;
            if (m_GoodsExps[_Index].lvLimit <= HeroData.s_heroData.m_Level)
            {
                m_GoodsAdd[_Index].SetActive(true);
                m_GoodsState[_Index] = 2;
            }
            m_ExpBookCounts[_Index].color = Color.gray;
		}
        // The object is toggled off and on so the clipping change made above is applied.
        m_CurAddLevelObjs[_Index].gameObject.SetActive(false);
        m_CurAddLevelObjs[_Index].gameObject.SetActive(true);
	}
	
	//消息返回
	private void OnMessage259(MessageObject Obj)
	{
		C0259_HeroBuyGoodsExpRespMessage msg = (C0259_HeroBuyGoodsExpRespMessage)Obj.Obj;
		// status 1 means the purchase worked. The buy panel closes and a flag is set so the book
		// panel is rebuilt.
		if(msg.status == 1)
		{
			m_BuyBookPanel.gameObject.SetActive(false);
			RefreshAddBooksPanel = true;
		}
		else
		{
			ShowTipString(msg.info);
		}
	}
	
	private void OnMessage255(MessageObject Obj)
	{
		C0255_HeroEatExpRespMessage msg = (C0255_HeroEatExpRespMessage)Obj.Obj;
        // result 1 means the server accepted the eat. Its level and exp replace the local preview.
        if (msg.result == 1)
        {
            FreshCurHeroExpAndLevel(msg.heroLevel, msg.heroExp);
            // If a running guide is waiting at an eat-exp step, the guide moves on one step.
            if (GuideManager.CheckGuideRuning())
            {
                if (GuideManager.sGuideManager.CheckGuideStep(GuideType.Guide_NewGuide6, (int)SubStepNewGuide6.Eat_Hero_EXP_Item))
                {
                    GuideManager.sGuideManager.Next();
                }
                if (GuideManager.sGuideManager.CheckGuideStep(GuideType.Guide_NewGuide15, (int)SubStepNewGuide15.RuleGuide_EatNonameUp))
                {
                    GuideManager.sGuideManager.Next();
                }
            }
        }
        else
        {
            // On failure the preview is rolled back to the saved level and exp, and the local book
            // count is restored to its saved value.
            FreshCurHeroExpAndLevel(HeroUIData.CurHeroLeveBackup, HeroUIData.CurHeroExpBackup);
            CurExpItemCount = HeroUIData.CurExpItemCountBackup;
            m_ExpBookCounts[m_CurExpIndex].text = CurExpItemCount.ToString();
            SetIconByBookCount(m_CurExpIndex, CurExpItemCount);
            ShowTipString(msg.info);
            // On failure, a guide waiting at an eat step is ended instead of moved on.
            if (GuideManager.CheckGuideRuning())
            {
                if (GuideManager.sGuideManager.CheckGuideStep(GuideType.Guide_NewGuide6, (int)SubStepNewGuide6.Eat_Hero_EXP_Item))
                {
                    GuideManager.sGuideManager.SetGuideOver();
                }
                else if (GuideManager.sGuideManager.CheckGuideStep(GuideType.Guide_NewGuide15, (int)SubStepNewGuide15.RuleGuide_EatNonameUp))
                {
                    GuideManager.sGuideManager.SetGuideOver();
                }
            }
        }
        // Runs after both success and failure.
        FreshQulityPanel();
	}

	private void InitHeroPropertyPanel()
	{
        // Opening the property view hides the add-exp panel.
        m_AddExpRoot.gameObject.SetActive(false);

        Vector3 pos = m_HeroViews[PROPERTY].transform.localPosition;
        pos.y = -1;
        m_HeroViews[PROPERTY].transform.localPosition = pos;
		// The bottom panel is looked up only once and then cached.
		if(HeroPropertyPanelObject == null)
		{
    		HeroPropertyPanelObject = m_HeroViews[PROPERTY].transform
				.FindChild("HeroPropertyColider/Left/Bottom").GetComponent<UIPanel>();
		}
		HeroPropertyPanelObject.clipOffset = Vector2.zero;
		HeroPropertyPanelObject.transform.localPosition = _ProPanelPos;
        // If a SpringPanel is attached, its target is set to the same position so it does not move
        // the view back to an old target.
        if(m_HeroViews[PROPERTY].transform.GetComponent<SpringPanel>())
        {
            m_HeroViews[PROPERTY].transform.GetComponent<SpringPanel>().target = pos;
        }
    }
	
	private void InitCenterContents()
	{
		// Every lookup below depends on these child paths in the prefab. A renamed node makes
		// FindChild return null.
		m_LeftObj = m_HeroViews[PROPERTY].transform.FindChild("HeroPropertyColider/Left");
		
		m_LeftContentsObj = m_LeftObj.FindChild("HeroGrowUp/Offset");
		m_HeroProperty1 = new Property
		{
			name = m_LeftContentsObj.FindChild("HeroProperty1").GetComponent<UILabel>(),
			growth = m_LeftContentsObj.FindChild("HeroProperty1/Growth").GetComponent<UILabel>(),
			value = m_LeftContentsObj.FindChild("HeroProperty1/Value").GetComponent<UILabel>(),
			icon = m_LeftContentsObj.FindChild("HeroProperty1/Icon").GetComponent<UISprite>()
		};
		
		m_HeroProperty2 = new Property
		{
			name = m_LeftContentsObj.FindChild("HeroProperty2").GetComponent<UILabel>(),
			growth = m_LeftContentsObj.FindChild("HeroProperty2/Growth").GetComponent<UILabel>(),
			value = m_LeftContentsObj.FindChild("HeroProperty2/Value").GetComponent<UILabel>(),
			icon = m_LeftContentsObj.FindChild("HeroProperty2/Icon").GetComponent<UISprite>()
		};
		
		m_HeroPropertyMain = new Property
		{
			name = m_LeftContentsObj.FindChild("HeroPropertyMain").GetComponent<UILabel>(),
			growth = m_LeftContentsObj.FindChild("HeroPropertyMain/Growth").GetComponent<UILabel>(),
			value = m_LeftContentsObj.FindChild("HeroPropertyMain/Value").GetComponent<UILabel>(),
			icon = m_LeftContentsObj.FindChild("HeroPropertyMain/Icon").GetComponent<UISprite>()
		};
		
		m_BottomPropertyObj = m_LeftObj.FindChild("Bottom/Offset");
		for(int i = 0; i < PropertyCount; ++i)
		{
			PropertyList[i] = m_BottomPropertyObj.FindChild(i.ToString());
		}
		
		m_RightObj = m_HeroViews[PROPERTY].transform.FindChild("HeroPropertyColider/Center");
		
		m_RightContentsObj = m_RightObj.FindChild("HeroGrowUp/Offset");
		m_MainProName = m_RightContentsObj.FindChild("Main").GetComponent<UILabel>();
		m_MainProSprite = m_RightContentsObj.FindChild("Main/Icon").GetComponent<UISprite>();
		// The numbered children map to fixed stats: 0 is main value, 1 is main growth, 2 is max
		// HP, 3 is attack and 4 is defence.
		m_MainValueLabel = m_RightContentsObj.FindChild("0/Label").GetComponent<UILabel>();
		m_MainGrowValueLabel = m_RightContentsObj.FindChild("1/Label").GetComponent<UILabel>();
		m_AtkLabel = m_RightContentsObj.FindChild("3/Label").GetComponent<UILabel>();
		m_MaxHpLabel = m_RightContentsObj.FindChild("2/Label").GetComponent<UILabel>();
		m_DefenceLabel = m_RightContentsObj.FindChild("4/Label").GetComponent<UILabel>();
		m_Other = m_RightContentsObj.FindChild("Other").gameObject;
		m_OtherText = m_Other.transform.FindChild("EnableLabel").GetComponent<UILabel>();
		
		Transform Bottom = m_RightObj.FindChild("Bottom/Offset");
		// Six rows, each with a title label, a description label and a flag object.
		for(int i = 0; i < 6; ++i)
		{
			m_SuMingTitles[i] = Bottom.FindChild(i+"/Title").GetComponent<UILabel>();
			m_SumingDeses[i] = Bottom.FindChild(i+"/Label").GetComponent<UILabel>();
			m_SuMingFlags2[i] = Bottom.FindChild(i+"/Flag").gameObject;
		}
		
		m_HeroPropertySV = Bottom.GetComponent<UIScrollView>();
		UIEventListener.Get(m_Other).onClick 	= OnClickOther;
	}
	
	private void OnClickOther(GameObject _other)
	{
		// Toggles the left detail column and switches the button text to match.
		if(m_LeftObj.gameObject.activeInHierarchy)
		{
			m_LeftObj.gameObject.SetActive(false);
			m_OtherText.text = TextIndex.SHOW_DETAIL;
		}
		else
		{
			m_LeftObj.gameObject.SetActive(true);
			m_OtherText.text = TextIndex.HIDEN_DETAIL;
		}
	}
	
	private string GetConfigValue(float m_baseValue)
	{
		// Whole numbers show no decimals and other values show two. Example: 3.0 gives "3" and
		// 3.456 gives "3.46". For negatives, -1.5 floors to -2, so it counts as fractional and
		// gives "-1.50".
		int intValue = Mathf.FloorToInt(m_baseValue);
        if (m_baseValue > intValue)
		{
			return m_baseValue.ToString("F2");
		}
        return m_baseValue.ToString("F0");
	}
	
	private void FreshHeroGrowUpInfo()
	{
		// The main attribute always goes in the Main slot and the other two in slots 1 and 2. The
		// icons are fixed per attribute: STR uses 11, AGI uses 22 and INT uses 33. A MainPro
		// outside these three leaves the labels as they were.
		if(HeroUIData.s_HeroData.m_MainPro == MainPro.Agile)
		{
			m_HeroProperty1.growth.text = GetConfigValue(m_HeroDetail.m_STRGrow);
			m_HeroProperty2.growth.text = GetConfigValue(m_HeroDetail.m_INTGrow);
			m_HeroPropertyMain.growth.text = GetConfigValue(m_HeroDetail.m_AGIGrow);
			m_HeroProperty1.value.text = GetConfigValue(m_HeroDetail.m_STR);
			m_HeroProperty2.value.text = GetConfigValue(m_HeroDetail.m_INT);
			m_HeroPropertyMain.value.text = GetConfigValue(m_HeroDetail.m_AGI);
			
			m_HeroProperty1.name.text = TextIndex.HeroPropertyUI_STR;
			m_HeroProperty2.name.text = TextIndex.HeroPropertyUI_INT;
			m_HeroPropertyMain.name.text = TextIndex.HeroPropertyUI_AGI;
			
			m_HeroProperty1.icon.spriteName = TextIndex.SUMMON_HERO_PRO_11;
			m_HeroProperty2.icon.spriteName = TextIndex.SUMMON_HERO_PRO_33;
			m_HeroPropertyMain.icon.spriteName = TextIndex.SUMMON_HERO_PRO_22;
		}
		else if(HeroUIData.s_HeroData.m_MainPro == MainPro.Intelligence)
		{
			m_HeroProperty1.growth.text = GetConfigValue(m_HeroDetail.m_STRGrow);
			m_HeroProperty2.growth.text = GetConfigValue(m_HeroDetail.m_AGIGrow);
			m_HeroPropertyMain.growth.text = GetConfigValue(m_HeroDetail.m_INTGrow);
			m_HeroProperty1.value.text = GetConfigValue(m_HeroDetail.m_STR);
			m_HeroProperty2.value.text = GetConfigValue(m_HeroDetail.m_AGI);
			m_HeroPropertyMain.value.text = GetConfigValue(m_HeroDetail.m_INT);
			
			m_HeroProperty1.name.text = TextIndex.HeroPropertyUI_STR;
			m_HeroProperty2.name.text = TextIndex.HeroPropertyUI_AGI;
			m_HeroPropertyMain.name.text = TextIndex.HeroPropertyUI_INT;
			
			m_HeroProperty1.icon.spriteName = TextIndex.SUMMON_HERO_PRO_11;
			m_HeroProperty2.icon.spriteName = TextIndex.SUMMON_HERO_PRO_22;
			m_HeroPropertyMain.icon.spriteName = TextIndex.SUMMON_HERO_PRO_33;
		}
		else if(HeroUIData.s_HeroData.m_MainPro == MainPro.Strength)
		{
			m_HeroProperty1.growth.text = GetConfigValue(m_HeroDetail.m_INTGrow);
			m_HeroProperty2.growth.text = GetConfigValue(m_HeroDetail.m_AGIGrow);
			m_HeroPropertyMain.growth.text = GetConfigValue(m_HeroDetail.m_STRGrow);
			m_HeroProperty1.value.text = GetConfigValue(m_HeroDetail.m_INT);
			m_HeroProperty2.value.text = GetConfigValue(m_HeroDetail.m_AGI);
			m_HeroPropertyMain.value.text = GetConfigValue(m_HeroDetail.m_STR);
			
			m_HeroProperty1.name.text = TextIndex.HeroPropertyUI_INT;
			m_HeroProperty2.name.text = TextIndex.HeroPropertyUI_AGI;
			m_HeroPropertyMain.name.text = TextIndex.HeroPropertyUI_STR;
			
			m_HeroProperty1.icon.spriteName = TextIndex.SUMMON_HERO_PRO_33;
			m_HeroProperty2.icon.spriteName = TextIndex.SUMMON_HERO_PRO_22;
			m_HeroPropertyMain.icon.spriteName = TextIndex.SUMMON_HERO_PRO_11;
		}
	}
	
	private void ConfigHeroPropertyData(float m_Value, float m_ExtValue, int m_CurIndex)
	{
		// A stat whose base plus addition is zero is stored as zero and hidden. Example: 5 plus -5
		// is also hidden.
		if(m_Value + m_ExtValue != 0)
		{
			HeroPropertyValue[m_CurIndex] = m_Value;
			HeroPropertyAddValue[m_CurIndex] = m_ExtValue;
			HeroPropertyState[m_CurIndex] = true;
		}
		else
		{
			HeroPropertyValue[m_CurIndex] = 0;
			HeroPropertyAddValue[m_CurIndex] = 0;
			HeroPropertyState[m_CurIndex] = false;
		}
		// Indices 0 to 2 hold STR, AGI and INT. These are never listed in the bottom rows; they
		// are shown in the growth area instead.
		if(m_CurIndex < 3)
		{
			HeroPropertyState[m_CurIndex] = false;
		}
	}
	
	private void FreshHeroPropertyData()
	{
		// The order of calls sets each stat's index. It has to match the property type stored at
		// the same index in HeroProperty, which decides the label and format.
		int tempIndex = 0;
		ConfigHeroPropertyData(m_HeroDetail.m_STR, m_HeroDetail.m_ExSTR, tempIndex);
		++tempIndex;
		ConfigHeroPropertyData(m_HeroDetail.m_AGI, m_HeroDetail.m_ExAGI, tempIndex);
		++tempIndex;
		ConfigHeroPropertyData(m_HeroDetail.m_INT, m_HeroDetail.m_ExINT, tempIndex);
		++tempIndex;
		// HP and its addition are cut down to whole numbers before storing. Example: 12.7 becomes
		// 12.
		ConfigHeroPropertyData((int)m_HeroDetail.m_Hp, (int)m_HeroDetail.m_ExtHp, tempIndex);
		++tempIndex;
		ConfigHeroPropertyData(m_HeroDetail.m_Attack, m_HeroDetail.m_ExtAttack, tempIndex);
		++tempIndex;
		ConfigHeroPropertyData(m_HeroDetail.m_Defence, m_HeroDetail.m_ExtDefence, tempIndex);
		++tempIndex;
		ConfigHeroPropertyData(m_HeroDetail.m_HpRegeneration, m_HeroDetail.m_ExHpRegeneration, tempIndex);
		++tempIndex;
		ConfigHeroPropertyData(m_HeroDetail.m_SuckBloodLvel, m_HeroDetail.m_ExSuckBloodLvel, tempIndex);
		++tempIndex;
		ConfigHeroPropertyData(m_HeroDetail.m_CirRate, m_HeroDetail.m_ExCirRate, tempIndex);
		++tempIndex;
		ConfigHeroPropertyData(m_HeroDetail.m_CirMutiple, m_HeroDetail.m_ExCirMutiple, tempIndex);
		++tempIndex;
		ConfigHeroPropertyData(m_HeroDetail.m_Toughness, m_HeroDetail.m_ExToughness, tempIndex);
		++tempIndex;
		ConfigHeroPropertyData(m_HeroDetail.m_DamageBack, m_HeroDetail.m_ExDamageBack, tempIndex);
		++tempIndex;
		ConfigHeroPropertyData(m_HeroDetail.m_Speed, m_HeroDetail.m_ExtSpeed, tempIndex);
		++tempIndex;
		ConfigHeroPropertyData(m_HeroDetail.m_MissRate, m_HeroDetail.m_Ex_MissRate, tempIndex);
        ++tempIndex;
        ConfigHeroPropertyData(m_HeroDetail.m_penetrate, m_HeroDetail.m_Expenetrate, tempIndex);
		++tempIndex;
		ConfigHeroPropertyData(m_HeroDetail.m_Haste, m_HeroDetail.m_ExHaste, tempIndex);
		++tempIndex;
		ConfigHeroPropertyData(m_HeroDetail.m_HealthRatio, m_HeroDetail.m_ExHealthRatio, tempIndex);
		++tempIndex;
		ConfigHeroPropertyData(m_HeroDetail.m_BeHealthRatio, m_HeroDetail.m_ExBeHealthRatio, tempIndex);
		++tempIndex;
		ConfigHeroPropertyData(m_HeroDetail.m_HurtReduce, m_HeroDetail.m_ExHurtReduce, tempIndex);
		++tempIndex;
		ConfigHeroPropertyData(m_HeroDetail.m_DamageAdd, m_HeroDetail.m_ExDamageAdd, tempIndex);
		++tempIndex;
		ConfigHeroPropertyData(m_HeroDetail.m_sacredAtk, m_HeroDetail.m_ExsacredAtk, tempIndex);
		++tempIndex;
		ConfigHeroPropertyData(m_HeroDetail.m_sacredRit, m_HeroDetail.m_ExsacredRit, tempIndex);
        ++tempIndex;
        ConfigHeroPropertyData(m_HeroDetail.m_MagicRit, m_HeroDetail.m_ExMagicRit, tempIndex);
        ++tempIndex;
        ConfigHeroPropertyData(m_HeroDetail.m_PhyRit, m_HeroDetail.m_ExPhyRit, tempIndex);
        ++tempIndex;
        ConfigHeroPropertyData(m_HeroDetail.m_ExExp, m_HeroDetail.m_ExExExp, tempIndex);
        ++tempIndex;
        ConfigHeroPropertyData(m_HeroDetail.m_ExGold, m_HeroDetail.m_ExExGold, tempIndex);
	}
	
	private void FreshHeroPropertyUI()
	{
		// The row cursor is reset so the visible stats are packed from row 0 again.
		m_CurPropertyIndex = 0;
		CurActivePropertyOffset();
		CurActivePropertyInfo();
	}
	
	private void CurActivePropertyOffset()
	{
		Vector3 pos = m_LeftObj.transform.localPosition;
		// Fixed vertical offset for the left column each time it is refreshed.
		pos.y = 86;
		m_LeftObj.transform.localPosition = pos;
	}
	
	private void CurActivePropertyInfo()
	{
        // Visible stats fill rows one after another. Example: if only indices 3 and 5 are visible,
        // they fill rows 0 and 1, and the rest are hidden below.
        for (int i = 0; i < HeroPropertyState.Length; ++i)
        {
            if (HeroPropertyState[i])
            {
                m_PropertyName = PropertyList[m_CurPropertyIndex].FindChild("Table").GetComponent<UILabel>();
                m_PropertyName.text = UtilTools.GetProName(HeroProperty[i], true) + ":";

                m_PropertyValue = PropertyList[m_CurPropertyIndex].FindChild("Label").GetComponent<UILabel>();
                if (HeroPropertyValue[i] != 0)
                {
                    int tempIntValue = Mathf.FloorToInt(HeroPropertyValue[i]);
                    // Base values and additions both go through GetProValue. The only difference
                    // is the fifth argument, false here and true for the addition.
                    m_PropertyValue.text = UtilTools.GetProValue(HeroProperty[i], HeroPropertyValue[i], true, true, false, true);
                }
                else
                {
                    m_PropertyValue.text = "0";
                }

                m_PropertyAddValue = PropertyList[m_CurPropertyIndex].FindChild("AddtionLabel").GetComponent<UILabel>();
                // The addition label is shown only when there is a nonzero bonus.
                if (HeroPropertyAddValue[i] != 0)
                {
                    m_PropertyAddValue.text = UtilTools.GetProValue(HeroProperty[i], HeroPropertyAddValue[i], true, true, true, true);
                    m_PropertyAddValue.gameObject.SetActive(true);
                }
                else
                {
                    m_PropertyAddValue.gameObject.SetActive(false);
                }
                PropertyList[m_CurPropertyIndex].gameObject.SetActive(true);

                ++m_CurPropertyIndex;
            }
        }
        // Hides every row after the last one used. This relies on PropertyList having at least as
        // many rows as HeroPropertyState has entries.
        for (int i = m_CurPropertyIndex; i < HeroPropertyState.Length; ++i)
        {
            PropertyList[i].gameObject.SetActive(false);
        }
	}
	
	private void FreshHeroPropertyInfo()
	{
		// The data must be built before FreshHeroPropertyUI reads the arrays. The scroll view is
		// reset last, after the rows have changed.
		FreshHeroGrowUpInfo();
		FreshHeroPropertyData();
		FreshHeroPropertyUI();
		FreshHeroMainInfo();
		FreshHeroSuming();
		
		m_HeroPropertySV.ResetPosition();
	}
	
	private void FreshHeroMainInfo()
	{
		if(HeroUIData.s_HeroData.m_MainPro == MainPro.Agile)
		{
			m_MainProName.text = TextIndex.HeroPropertyUI_AGI2;
			m_MainProSprite.spriteName = TextIndex.SUMMON_HERO_PRO_22;
			m_MainValueLabel.text = GetConfigValue(m_HeroDetail.m_AGI) + TextIndex.HeroPropertyUI_Main;
			m_MainGrowValueLabel.text = GetConfigValue(m_HeroDetail.m_AGIGrow);
		}
		else if(HeroUIData.s_HeroData.m_MainPro == MainPro.Intelligence)
		{
			m_MainProName.text = TextIndex.HeroPropertyUI_INT2;
			m_MainProSprite.spriteName = TextIndex.SUMMON_HERO_PRO_33;
			m_MainValueLabel.text = GetConfigValue(m_HeroDetail.m_INT) + TextIndex.HeroPropertyUI_Main;
			m_MainGrowValueLabel.text = GetConfigValue(m_HeroDetail.m_INTGrow);
		}
		else
		{
			m_MainProName.text = TextIndex.HeroPropertyUI_STR2;
			m_MainProSprite.spriteName = TextIndex.SUMMON_HERO_PRO_11;
			m_MainValueLabel.text = GetConfigValue(m_HeroDetail.m_STR) + TextIndex.HeroPropertyUI_Main;
			m_MainGrowValueLabel.text = GetConfigValue(m_HeroDetail.m_STRGrow);
		}
		
		// Attack and defence show the base plus the addition. HP is truncated to a whole number.
		m_AtkLabel.text = GetConfigValue(m_HeroDetail.m_Attack + m_HeroDetail.m_ExtAttack);
		m_MaxHpLabel.text = ((int)(m_HeroDetail.m_Hp + m_HeroDetail.m_ExtHp)).ToString();
		m_DefenceLabel.text = GetConfigValue(m_HeroDetail.m_Defence + m_HeroDetail.m_ExtDefence);
	}
	
	public void RefreshSuMingLabel(UILabel _L, GameObject _T, bool _active)
	{
		// An active row is white with a gradient and shows its flag. An inactive row is gray with
		// no gradient and no flag.
		if(_active)
		{
			_L.color = Color.white;
			_L.applyGradient = true;
			_T.SetActive(true);
		}
		else
		{
			_L.color = Color.gray;
			_L.applyGradient = false;
			_T.SetActive(false);
		}
	}
}
