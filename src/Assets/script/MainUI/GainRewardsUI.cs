/*
 * Shows a popup of rewards in a fixed pool of grid slots, with attribute values first and goods
 * after them, and pages through leftovers when there are more items than slots.
 * RefreshGoodsRewards copies the items into pending lists, fills the slots and removes each shown
 * entry. It then picks a small or large window by item count, restarts every tween, and hides the
 * grid for two Update frames while the table repositions. Close is blocked until the OK button has
 * faded in, and shows the next page if items remain. Otherwise Close records hero or soul
 * follow-up state in MainUIData and calls FinalClose, which fires the stored close callback once.
 * SetAgain adds a repeat button whose click closes the popup and then calls its handler.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;


public class GainRewardsUI : MonoBehaviour
{
    /// <summary>
    /// One of these tip strings is picked at random for each page and written to both the small and
    /// large tip labels.
    /// </summary>
    private string[] m_TipsText = new string[] {
                                                        TextIndex.GAINREWARDS_TEXT1,
                                                        TextIndex.GAINREWARDS_TEXT2,
                                                        TextIndex.GAINREWARDS_TEXT3,
                                                        TextIndex.GAINREWARDS_TEXT4,
                                                        TextIndex.GAINREWARDS_TEXT5,
                                                        TextIndex.GAINREWARDS_TEXT6};
    /// <summary>
    /// Set to a soul good's id plus 1000 for the first such item shown on the current page,
    /// otherwise -1; Close acts on it only when it is positive.
    /// </summary>
    private int m_nHeroGlyphID = -1;
    /// <summary>
    /// Hero id of the last hero good on the current page, otherwise -1; Close uses it only when no
    /// soul id was recorded.
    /// </summary>
    private int m_nHero = -1;
	//////////////////////////////////////////////////////////////////////////////////////
	
	public static bool						b_isActive;
	
	private	GameObject						m_RewardsObj;
	private GameObject						m_RewardsBg;
	private UILabel							m_RewardsTittle;
	private UIPanel							m_RewardsPanel;
	private UITable							m_RewardsGrid;
	/// <summary>
	/// These parallel arrays are indexed by slot, in the order of the grid's children as collected
	/// in Awake.
	/// </summary>
	private UISprite[]						m_RewardsQuality;
	private UISprite[]						m_RewardsIcon;
	private UISprite[]						m_RewardsGlyph;
    private UISprite[]						m_RewardsChip;
    private UILabel[]						m_RewardsName;
	private UILabel[]						m_RewardsCount;
	private GameObject[]					m_RewardsStar;
	private GameObject						m_RewardsEffect;
	
	private TweenScale						m_OpenTweenScale;
	private TweenScale						m_CloseTweenScale;
	
	private TweenAlpha[]					m_AllTweenAlpha;
	private TweenScale[]					m_AllTweenScale;
	
    private GameObject m_Small;
    private UILabel m_SmallTips;
    private GameObject m_Large;
    private UILabel m_LargeTips;
    private GameObject m_SmallOK;
    private GameObject m_LargeOK;

    private TweenAlpha m_SmallTipsTweenAlpha;
    private TweenAlpha m_LargeTipsTweenAlpha;
    private TweenAlpha m_SmallBtnTweenAlpha;
    private TweenAlpha m_LargeBtnTweenAlpha;

    private GameObject mLargeAgain;
    private GameObject mSmallAgain;

    private UILabel mSamllAgainLabel;
    private UILabel mLargeAgainLabel;

    public bool m_ActiveDelegate = false;

    private ParticleSystem m_effect;
    private ParticleSystem m_effectYanHua;
	
    static public GainRewardsUI sConfirmationUI = null;

    /// <summary>
    /// Items still waiting to be shown. Shown or invalid entries are removed, so whatever remains
    /// after the slots are filled becomes the next page.
    /// </summary>
    private List<common.GoodsItem> m_RemainDisplayGoodsItems = new List<common.GoodsItem>();
    private List<common.AttriTypeValueItem> m_RemainDisplayAttrsItems = new List<common.AttriTypeValueItem>();
    static public List<common.AttriTypeValueItem> m_RewardsAttr =  new List<common.AttriTypeValueItem>();
    static public List<common.GoodsItem> m_RewardsGoods =  new List<common.GoodsItem>();

    /// <summary>
    /// Count of the soul good that set m_nHeroGlyphID; it is written each time such an item is
    /// recorded.
    /// </summary>
    static public int m_HeroChipAdd = 0;		// ЪОвхжаЃЌАбКѓЗўЕФеажОЕШЩЯ
    /// <summary>
    /// Number of Update frames left before the hidden grid is reactivated.
    /// </summary>
    static public int s_bForceRepositionTick = 0;	// зјБъгаЪБЛсДэЮѓЃЌажиаТБиДэжаШМзМЁЃ

    private OnCloseDelegate m_OnClose;

    /// <summary>
    /// Handlers added here are replaced, not combined, when RefreshGoodsRewards receives a non-null
    /// onClose, and FinalClose clears them after they fire.
    /// </summary>
    public event OnCloseDelegate closeEvent	// ЕБДАПкЙиБеЪБЕїгУ
    {
        add { m_OnClose += value; }
        remove { m_OnClose -= value; }
    }

    //±ъМЧбаОПШйЯЯЖм
    public OnClickDelegate mOnClickEvent;
    /// <summary>
    /// True only during OnClickAgain, so that Close skips the remaining pages and closes at once.
    /// </summary>
    private bool mAgain = false;

	void OnEnable()
	{	
		// While a guide runs, the popup goes on the guide layer instead of the system layer.
		if(GuideManager.CheckGuideRuning())
				MainUIData.Instance().ChangeLayer(gameObject, (int)PANEL_LAYER.GUIDE_LAYER);
			else
				MainUIData.Instance().ChangeLayer(gameObject, (int)PANEL_LAYER.SYSTEM_LAYER);
	}
	
	void OnDisable()
	{
	}
    void Awake()
    {
	
        sConfirmationUI = this;
		b_isActive = false;
		m_RewardsObj = this.gameObject;
		m_RewardsBg = transform.FindChild("Panel/BG").gameObject;
		m_RewardsPanel = m_RewardsObj.transform.FindChild("Window/Panel").GetComponent<UIPanel>();
		m_RewardsTittle = m_RewardsObj.transform.FindChild("Window/Lable").GetComponent<UILabel>();
		m_RewardsEffect = m_RewardsObj.transform.FindChild("Window/Effect").gameObject;

        m_RewardsGrid = m_RewardsPanel.transform.FindChild("Grid").GetComponent<UITable>();

		// Each child of the grid is one reward slot and must have Icon, Icon/Glyph, Chip, Name,
		// Count and Star children; the slot count caps how many items one page can show.
		int nChild = m_RewardsGrid.transform.childCount;
		m_RewardsIcon = new UISprite[nChild];
		m_RewardsQuality = new UISprite[nChild];
		m_RewardsGlyph = new UISprite[nChild];
		m_RewardsChip = new UISprite[nChild];
		m_RewardsName = new UILabel[nChild];
		m_RewardsCount = new UILabel[nChild];
		m_RewardsStar = new GameObject[nChild];

		int i = 0;
		foreach (Transform child in m_RewardsGrid.transform)
		{
			m_RewardsQuality[i] = child.GetComponent<UISprite>();
			m_RewardsIcon[i] = child.FindChild("Icon").GetComponent<UISprite>();
			m_RewardsGlyph[i] = child.FindChild("Icon/Glyph").GetComponent<UISprite>();
			m_RewardsChip[i] = child.FindChild("Chip").GetComponent<UISprite>();
			m_RewardsName[i] = child.FindChild("Name").GetComponent<UILabel>();
			m_RewardsCount[i] = child.FindChild("Count").GetComponent<UILabel>();
			m_RewardsStar[i] = child.FindChild("Star").gameObject;
			++i;
		}
		
		// Tweens are collected including inactive children, so RefreshGoodsRewards can restart all
		// of them each time.
		m_AllTweenAlpha = m_RewardsObj.GetComponentsInChildren<TweenAlpha>(true);
		m_AllTweenScale = m_RewardsObj.GetComponentsInChildren<TweenScale>(true);

        m_Small = m_RewardsObj.transform.FindChild("Window/Small").gameObject;
        m_Large = m_RewardsObj.transform.FindChild("Window/Large").gameObject;

        m_SmallOK = m_Small.transform.FindChild("OK").gameObject;
        UIEventListener.Get(m_SmallOK).onClick = Close;

        m_LargeOK = m_Large.transform.FindChild("OK").gameObject;
        UIEventListener.Get(m_LargeOK).onClick = Close;

        m_SmallTips = m_Small.transform.FindChild("Tips").GetComponent<UILabel>();
        m_LargeTips = m_Large.transform.FindChild("Tips").GetComponent<UILabel>();

        m_SmallTipsTweenAlpha = m_SmallTips.GetComponent<TweenAlpha>();
        m_LargeTipsTweenAlpha = m_LargeTips.GetComponent<TweenAlpha>();

        m_SmallBtnTweenAlpha = m_SmallOK.GetComponent<TweenAlpha>();
        m_LargeBtnTweenAlpha = m_LargeOK.GetComponent<TweenAlpha>();

        m_effect = transform.FindChild("ui_kuosanlizi/kuosanlizi").transform.GetComponent<ParticleSystem>();
        m_effectYanHua = transform.FindChild("ui_chenggong01/chenggong").transform.GetComponent<ParticleSystem>();

        UIEffectQueue fBG = gameObject.transform.FindChild("ui_shengjibeiguang").gameObject.AddComponent<UIEffectQueue>();
        fBG.Init(m_RewardsBg, 1);
        // The popup starts hidden until RefreshGoodsRewards activates it.
        gameObject.SetActive(false);

        //ФЋ
        mSmallAgain = m_Small.transform.FindChild("Again").gameObject;
        mSamllAgainLabel = mSmallAgain.transform.FindChild("Label").GetComponent<UILabel>();

        mLargeAgain = m_Large.transform.FindChild("Again").gameObject;
        mLargeAgainLabel = mLargeAgain.transform.FindChild("Label").GetComponent<UILabel>();

        UIEventListener.Get(mSmallAgain).onClick = new UIEventListener.VoidDelegate(OnClickAgain);
        UIEventListener.Get(mLargeAgain).onClick = new UIEventListener.VoidDelegate(OnClickAgain);

        // Both windows start with only the OK button, centred.
        DisAbleAgain();
    }
    /// <summary>
    /// Puts the OK buttons back at x = 0 and hides the repeat buttons. Close runs this before
    /// turning a page, so a repeat button set by SetAgain does not carry over to the next page.
    /// </summary>
    public void DisAbleAgain()
    {
        m_LargeOK.transform.localPosition = new Vector3(0f,-247f,0f);
        m_SmallOK.transform.localPosition = new Vector3(0f, -181f, 0f);
        mSmallAgain.gameObject.SetActive(false);
        mLargeAgain.gameObject.SetActive(false);
    }
    //ЙиБе
    public void Close(GameObject pObj)
    {
        DisAbleAgain();
        // Outside a running guide, a click is ignored while a visible OK button is still fading
        // in, and remaining items are shown as a new page instead of closing.
        if (!GuideManager.CheckGuideRuning())
        {
            //БЃжЄЕЅЪЇДЅЗЂ
            if ((m_SmallOK.activeInHierarchy && m_SmallOK.GetComponent<UISprite>().alpha < 1.0f) || 
                (m_LargeOK.activeInHierarchy && m_LargeOK.GetComponent<UISprite>().alpha < 1.0f))
            {
                //ЕШД§дЪађ
                return;
            }

            //ОЙ§ЕіЕєУцАхДэЮѓ
            if (m_RemainDisplayGoodsItems.Count > 0 || m_RemainDisplayAttrsItems.Count > 0)
            {
                if (!mAgain)
                {
                    // Passing false for bClear keeps the pending lists and hands the same close
                    // callback on to the next page.
                    RefreshGoodsRewards(m_RemainDisplayGoodsItems, m_RemainDisplayAttrsItems, m_OnClose, false);
                    return;
                }
            }
        }

        b_isActive = false;
        //UIYindao
        if(m_nHeroGlyphID > 0)
        {
            if(LevelSelectDataManager.Instance().GetLevelSelectDatabyTID(m_nHeroGlyphID) == null)
            {
                MainUIData.Instance().heroChip = false;
                MainUIData.Instance().heroID = m_nHeroGlyphID;
                MainUIData.Instance().ui = 7;
                MainUIData.Instance().SetFlag(0x04000000, 0);
            }
        }
        else if(m_nHero > 0)
        {
            MainUIData.Instance().ui = 2;
            MainUIData.Instance().heroID = m_nHero;
            MainUIData.Instance().SetFlag(0x04000000, 0);
        }

        FinalClose();

        //ВЅЗХвєЮт
        AudioManager.Instance().PlayUIAudio("ButtonOK");
    }

    /// <summary>
    /// Hides the popup without the fade or paging checks and fires the close callback once.
    /// </summary>
    public void FinalClose()
    {
        DisAbleAgain();
        gameObject.SetActive(false);

        if (m_OnClose != null)
        {
            // The callback is cleared before it is invoked, so a callback that reopens the popup
            // with a new onClose keeps that new one.
            OnCloseDelegate onClose = m_OnClose;
            m_OnClose = null;
            onClose();
        }
    }

    // БъМЧВЩМЏЩѓРћ
    public void RefreshGoodsRewards(List<common.GoodsItem> goodsItems, List<common.AttriTypeValueItem> attriItems = null,
                               OnCloseDelegate onClose = null, bool bClear = true)
	{
        // ИПИЕужбу
        if (bClear)
        {
            #region ЛёЕУЩЯЯавЊЯдЪОЕФЮяЦЗМАЪєадаГЫљАќКЌЕФЮяЦЗаХЯЂЕФЮяЦЗБэКЭЪєадБэ
            // A false bClear is used when paging, where the lists already hold the leftovers from
            // the previous page.
            m_RemainDisplayGoodsItems.Clear();
            m_RemainDisplayAttrsItems.Clear();

            if (goodsItems != null)
            {
                // Items are copied, so the caller's lists are left unchanged as shown entries are
                // removed.
                foreach (var goods in goodsItems)
                {
                    m_RemainDisplayGoodsItems.Add(goods);
                }
            }
            if (attriItems != null)
            {
                foreach (var goods in attriItems)
                {
                    m_RemainDisplayAttrsItems.Add(goods);
                }
            }
            #endregion
        }

        //ВЅЗХвєаЇ
		AudioManager.Instance().PlayUIAudioGetRewards();

		//ЙиБеЕШД§ЖЏЛ­
		b_isActive = true;
		// These are reset for each page, so only soul or hero goods on the last shown page affect
		// Close.
		m_nHeroGlyphID = -1;
        m_nHero = -1;
		

		//ЧхПе
		for (int i = 0; i < m_RewardsQuality.Length; ++i)
		{
			// All slots are hidden first, and only the ones filled below are turned back on.
			m_RewardsQuality[i].gameObject.SetActive(false);
		}

	    int displayIndex = 0;
        #region ЪєадDisplay
	    // Each pass takes the head of the list. When the slots run out, the rest stay pending for
	    // the next page.
	    while (m_RemainDisplayAttrsItems.Count != 0)
	    {
	        common.AttriTypeValueItem item = m_RemainDisplayAttrsItems[0];
	        if (displayIndex >= m_RewardsQuality.Length)
	            break;

	        // Null, atNothing or zero-value attributes are dropped without using a slot.
	        if (item == null || item.attriType == (int) AttributeType.atNothing || item.attriValue == 0)
	        {
                m_RemainDisplayAttrsItems.Remove(item);
	        }
	        else
	        {

				//ЕзПђ
				m_RewardsQuality[displayIndex].gameObject.SetActive(true);
                
				m_RewardsIcon[displayIndex].spriteName = UtilTools.GetPriceIconByType(item.attriType);
				m_RewardsQuality[displayIndex].spriteName = UtilTools.GetHeadPriceByCount(item.attriType, item.attriValue);
				m_RewardsChip[displayIndex].gameObject.SetActive(false);
				UtilTools.ResizeHeroStarNew(m_RewardsStar[displayIndex], 0);
				
				//Ъ§СП
                m_RewardsCount[displayIndex].text = ActivityManageData.Instance().ValueTransformDeal(item.attriValue, true);

				//УћЭЈгУ
                m_RewardsName[displayIndex].text = UtilTools.GetPriceTip(item.attriType);
				// Attributes always use quality colour index 0.
				m_RewardsName[displayIndex].color = UtilTools.GetGoodsQualityColor(0);
				
				//ShiftGlyph ResetPos
				m_RewardsGlyph[displayIndex].gameObject.SetActive(false);
                // Clears any glyph rotation and size left in this slot by an earlier page.
                m_RewardsIcon[displayIndex].transform.localEulerAngles = Vector3.zero;
				m_RewardsIcon[displayIndex].width = 62;
                m_RewardsIcon[displayIndex].height = 62;
				
				displayIndex++;

                m_RemainDisplayAttrsItems.Remove(item);
	        }
	    }
        #endregion ЪєадDisplay
        
        
        #region ЮяЦЗDisplay
	    while (m_RemainDisplayGoodsItems.Count != 0)
	    {
	        common.GoodsItem item = m_RemainDisplayGoodsItems[0];
            if (displayIndex >= m_RewardsQuality.Length)
	            break;

            goods_base goodsBase = (goods_base)DataManager.s_goods[item.goodsId];
            // Goods with no table entry or a count of zero or less are dropped without using a
            // slot.
            if (goodsBase == null || item.num <= 0)
            {
                m_RemainDisplayGoodsItems.Remove(item);
            }
            else
            {
                //ЕзПђ
                m_RewardsQuality[displayIndex].gameObject.SetActive(true);

                //Ъ§СП
                m_RewardsCount[displayIndex].text = ActivityManageData.Instance().ValueTransformDeal(item.num, true);

                //УћЭЈгУ
                m_RewardsName[displayIndex].text = goodsBase.name;
                // The goods quality type is shifted down by one to give the colour index.
                m_RewardsName[displayIndex].color = UtilTools.GetGoodsQualityColor(goodsBase.qualityType - 1);
                m_RewardsQuality[displayIndex].spriteName = UtilTools.GetItemBGByQulity(goodsBase.qualityType, goodsBase.goodsType);
                m_RewardsIcon[displayIndex].spriteName = goodsBase.imageId.ToString();

                // РяУцаЩШЫЗћКХЃЈвВдД::СЌВБУЧ)
                if (goodsBase.goodsType == goods_type.goods_type_soul && m_nHeroGlyphID <= 0 && goodsBase.id != 100)
                {
                    m_nHeroGlyphID = goodsBase.id + 1000;
                    m_HeroChipAdd = item.num;
                }
                //ISRepeat
                if (goodsBase.goodsType == goods_type.goods_type_hero)
                {
                    // If several hero goods appear, the id and star count of the last one are
                    // kept.
                    m_nHero = ((goods_Hero)goodsBase).m_HeroID;
                    MainUIData.Instance().stars = ((goods_Hero)goodsBase).m_Star;
                    UtilTools.ResizeHeroStarNew(m_RewardsStar[displayIndex], ((goods_Hero)goodsBase).m_Star);
                }
                else
                {
                    UtilTools.ResizeHeroStarNew(m_RewardsStar[displayIndex], 0);
                }

                //ЭМБъ ShiftGlyph ResetPos
                if (goodsBase.goodsType == goods_type.goods_type_glyph)
                {
                    // The hole id sets the icon rotation in 60-degree steps: hole 2 gives -60 * 2
                    // = -120 degrees, and hole 5 gives 60 * (6 - 5) = 60 degrees.
                    int glyphHoleID = (((goods_glyphs)goodsBase).holeId);
                    if (glyphHoleID < 4)
                    {
                        m_RewardsIcon[displayIndex].transform.localEulerAngles = new Vector3(0f, 0f, (-60 * glyphHoleID));
                    }
                    else
                    {
                        m_RewardsIcon[displayIndex].transform.localEulerAngles = new Vector3(0f, 0f, (60 * (6 - glyphHoleID)));
                    }
                    m_RewardsIcon[displayIndex].spriteName = UtilTools.GetGlyphSpriteByQualityType(goodsBase.qualityType);
                    // Glyph icons use a 50 by 60 frame instead of the 62 by 62 used for other
                    // items.
                    m_RewardsIcon[displayIndex].width = 50;
                    m_RewardsIcon[displayIndex].height = 60;
                    m_RewardsGlyph[displayIndex].gameObject.SetActive(true);
                    m_RewardsGlyph[displayIndex].spriteName = "Glyph" + goodsBase.imageId.ToString();
                }
                else
                {
                    m_RewardsGlyph[displayIndex].gameObject.SetActive(false);
                    m_RewardsIcon[displayIndex].transform.localEulerAngles = Vector3.zero;
                    m_RewardsIcon[displayIndex].width = 62;
                    m_RewardsIcon[displayIndex].height = 62;
                }
                
                //ЫЂ
                displayIndex++;

                m_RemainDisplayGoodsItems.Remove(item);
            }
	    }
        #endregion ЮяЦЗDisplay



		//ХаЖЯ
		if(displayIndex == 0)
		{
			b_isActive = false;
			gameObject.SetActive(false);
			m_OnClose = null;
			if (onClose != null)
				onClose();
			
			return;
		}
		
		//Y Position
		s_bForceRepositionTick = 2;
		
		//ХЩDisplay
		if (displayIndex <= 6)
		{
			m_RewardsGrid.columns = 6;
			m_RewardsGrid.transform.localPosition = Vector3.up * 15f;
			m_Small.SetActive(true);
			m_Large.SetActive(false);
		}
		//XЯЕGrid
		else
		{
			if (displayIndex <= 8)
				m_RewardsGrid.columns = 4;
			else
				m_RewardsGrid.columns = 5;
			
			m_RewardsGrid.transform.localPosition = Vector3.up * (-22f);
			
			m_Small.SetActive(false);
			m_Large.SetActive(true);
		}
		
		m_RewardsGrid.repositionNow = true;
		
		// The grid stays hidden until Update reactivates it, so the slots do not appear at stale
		// positions.
		m_RewardsGrid.gameObject.SetActive(false);
		this.gameObject.SetActive(true);
		m_RewardsEffect.SetActive(false);


        // Every tween is restarted, so the open animation plays again on each page.
        foreach (TweenAlpha tween in m_AllTweenAlpha)
        {
            tween.enabled = true;
            tween.ResetToBeginning();
        }
        foreach (TweenScale tween in m_AllTweenScale)
        {
            tween.enabled = true;
            tween.ResetToBeginning();
        }
		
        // The tips and OK buttons fade in after all the slots; with 6 items the delay is 0.2 + 6 *
        // 0.08 = 0.68 seconds.
        m_SmallTipsTweenAlpha.delay = 0.2f + displayIndex * 0.08f;
        m_LargeTipsTweenAlpha.delay = 0.2f + displayIndex * 0.08f;
        m_SmallBtnTweenAlpha.delay = 0.2f + displayIndex * 0.08f;
        m_LargeBtnTweenAlpha.delay = 0.2f + displayIndex * 0.08f;
        // Starting the OK sprites at the tween's from alpha keeps Close blocked until the fade-in
        // finishes.
        m_SmallOK.GetComponent<UISprite>().alpha = m_SmallBtnTweenAlpha.from;
        m_LargeOK.GetComponent<UISprite>().alpha = m_LargeBtnTweenAlpha.from;

        // A null onClose keeps the current callback, while a non-null one replaces it, including
        // any handlers added through closeEvent.
        if (onClose != null)
            m_OnClose = onClose;

        UILabel SmallTips = m_SmallTips;
        {
            // Random.Range with int arguments excludes the upper bound, so every index of
            // m_TipsText can be picked.
            string tip = m_TipsText[Random.Range(0, m_TipsText.Length)];
            m_LargeTips.text = tip;
            SmallTips.text = tip;
            StartCoroutine(ShowEff());
        }
	}

	void Update () 
	{
        // The tick goes from 2 to 1 on the first frame and from 1 to 0 on the second, which
        // reactivates the grid; a reposition is requested on both frames.
        if (s_bForceRepositionTick > 0)
        {
            s_bForceRepositionTick--;
            if (s_bForceRepositionTick == 0)
                m_RewardsGrid.gameObject.SetActive(true);

			m_RewardsGrid.repositionNow = true;
        }
	}

    // ВЅЗХЬиаЇ
    IEnumerator ShowEff()
    {
        // Starts the first particle effect, then the second 0.7 seconds later; both Play calls
        // include child systems.
        m_effect.Play(true);
        yield return new WaitForSeconds(0.7f);
        m_effectYanHua.Play(true);
        yield break;
    }
    /// <summary>
    /// Closes the popup with paging skipped, which runs the close callback, and then calls the
    /// handler given to SetAgain.
    /// </summary>
    private void OnClickAgain(GameObject obj)
    {
        mAgain = true;
        Close(null);
        if (mOnClickEvent != null)
        {
            mOnClickEvent(null);
        }
        mAgain = false;
    }
    /// <summary>
    /// Shows both repeat buttons with the times count placed into the label at {x}, and moves the
    /// OK buttons 120 to the right to sit beside them.
    /// </summary>
    public void SetAgain(OnClickDelegate onclick, int times)
    {
        mOnClickEvent = onclick;
        mLargeAgainLabel.text = mSamllAgainLabel.text = TextIndex.AltarAgainTimes.Replace("{x}", times.ToString());
        mLargeAgain.gameObject.SetActive(true);
        mSmallAgain.gameObject.SetActive(true);
        m_LargeOK.transform.localPosition = new Vector3(120f, -247f, 0f);
        m_SmallOK.transform.localPosition = new Vector3(120f, -181f, 0f);
    }

	public delegate void OnClickDelegate(GameObject obj);
	public delegate void OnCloseDelegate();
}
