/*
 * Draws one shop slot from ShopUIData.m_pGoods[m_nIndex] and turns a click on an available slot
 * into the pending purchase in ShopUIData. RefreshItem builds the whole slot and runs from Update
 * whenever m_bRefresh is set, so callers request a redraw by setting that flag. Each frame, Update
 * also recolors the price when the player's balance in the item's currency changes. For quality 5
 * goods it shows the extra effect only while the quality frame lies fully inside the parent scroll
 * panel's clip area.
 */
using UnityEngine;

public class ShopItemUI : MonoBehaviour
{
	public int m_nIndex;

	public GameObject m_pItem;
    public UIPanel m_pGrayPanel;
    public UISprite m_pSprite;
    public UILabel m_pName;
	public UISprite m_pIcon;
	public GameObject m_pEffect;
    public GameObject m_pEffectEffect;
	public UISprite m_pGlyph;
	public UISprite m_pChip;
	public UISprite m_pPot;
	public UISprite m_pQuality;

	public UILabel m_pPrice;
	public UILabel m_pTips;
	public UILabel m_pPriceTips;
	public UISprite m_pPriceType;

	public UILabel m_pCount;
	public GameObject m_pCountLable;

	public GameObject m_pSoldOut;

	public GameObject m_HeroFlag;

	public bool m_bRefresh;

    /// <summary>
    /// Last balance seen by Update. Starting at -1 makes the first frame differ from any
    /// non-negative balance, so the price color is set at once.
    /// </summary>
    private int m_pTmpPrice = -1;

	private void OnClick()
	{
        // Only slots inside the loaded goods count and with status 0 react; any other click does
        // nothing. Each selection clears the F_BUY_ITEM_SUCCESS flag and records in
        // m_TouchGoodsItemLeft which half of the screen was touched.
        if (m_nIndex < ShopUIData.m_nGoodsCount &&
            ShopUIData.m_pGoods[m_nIndex].m_nStatus == 0 )
		{
            ShopUIData.m_pBuyGoods = ShopUIData.m_pGoods[m_nIndex];
            ShopUIData.m_BuyIndex = m_nIndex;
			ShopUIData.Instance().SetFlag(FlagNGUI.F_BUY_ITEM_SUCCESS, false);
			AudioManager.Instance().PlayUIAudio("ButtonOK");

            if (Input.mousePosition.x < Screen.width / 2)
            {
                ShopUIData.m_TouchGoodsItemLeft = true;
            }
            else
            {
                ShopUIData.m_TouchGoodsItemLeft = false;
            }
		}
	}

	private void Update()
	{
		if (m_bRefresh)
		{
			m_bRefresh = false;
			RefreshItem();
		}

        // Colors follow the same rule as RefreshItem: gray when the status is not 0; otherwise
        // normal when the balance covers the price and red when it does not. For example, a
        // balance of 80 against a price of 100 gives red.
        if (m_pTmpPrice != UtilTools.GetPriceValue(ShopUIData.m_pGoods[m_nIndex].m_nPriceType))
        {
            m_pTmpPrice = UtilTools.GetPriceValue(ShopUIData.m_pGoods[m_nIndex].m_nPriceType);
            if (ShopUIData.m_pGoods[m_nIndex].m_nStatus != 0)
            {
                m_pPrice.color = ShopUIData.m_PriceGrayColor;
            }
            else
            {
                if (UtilTools.GetPriceValue(ShopUIData.m_pGoods[m_nIndex].m_nPriceType) >= ShopUIData.m_pGoods[m_nIndex].m_nPriceValue)
                {
                    m_pPrice.color = ShopUIData.m_PriceNormalColor;
                }
                else
                {
                    m_pPrice.color = ShopUIData.m_PriceRedColor;
                }
            }
        }

        goods_base pInfo = ShopUIData.m_pGoods[m_nIndex].m_pGoods;
        if (pInfo != null && pInfo.qualityType == 5)
        {
            // The effect rect is the sum of local positions from the quality sprite up to the
            // scroll panel, minus the panel's clipOffset, so it shares a frame with the panel rect
            // centered at zero. With a 400-wide clip and the frame centered at x 190 and 40 wide,
            // xMax is 210 > 200, so the effect is hidden.
            UIPanel pPanel = transform.parent.parent.GetComponent<UIPanel>();
            s_pPanelRect.center = Vector2.zero;
            s_pPanelRect.width = pPanel.baseClipRegion.z;
            s_pPanelRect.height = pPanel.baseClipRegion.w;

            Vector3 tmpVec1 = m_pQuality.transform.localPosition + m_pGrayPanel.transform.localPosition
                + transform.localPosition + transform.parent.localPosition;
            Vector2 tmpVec2 = new Vector2(tmpVec1.x, tmpVec1.y) - pPanel.clipOffset;
            s_pEffectRect.center = tmpVec2;
            s_pEffectRect.width = m_pQuality.width;
            s_pEffectRect.height = m_pQuality.height;
          
            if (IsRectInRect(s_pEffectRect, s_pPanelRect))
            {
                m_pEffectEffect.SetActive(true);
            }
            else
            {
                m_pEffectEffect.SetActive(false);
            }
        }
	}

    /// <summary>
    /// Shared by all slots, but each Update overwrites its center, width and height before using
    /// it, so no value carries over between slots.
    /// </summary>
    public static Rect s_pPanelRect = new Rect();
    public Rect s_pEffectRect = new Rect();
    /// <summary>
    /// The comparisons are strict, so a rect touching an edge of the outer rect counts as outside.
    /// </summary>
    private bool IsRectInRect(Rect inRect, Rect outRect)
    {
        return inRect.xMax < outRect.xMax && inRect.xMin > outRect.xMin &&
               inRect.yMax < outRect.yMax && inRect.yMin > outRect.yMin;
    }

	public void RefreshItem()
	{
		bool bStatus = ShopUIData.m_pGoods[m_nIndex].m_nStatus != 0;

		m_pItem.SetActive(true);
		m_pGrayPanel.clipping = (UIDrawCall.Clipping)(ShopUIData.m_pGoods[m_nIndex].m_nStatus == 0 ? 0 : 6);
        // Deactivating and then reactivating the panel object runs its components' Unity disable
        // and enable handling again after the clipping change.
        m_pGrayPanel.gameObject.SetActive(false);
        m_pGrayPanel.gameObject.SetActive(true);
		
		m_pCount.text = ShopUIData.m_pGoods[m_nIndex].m_nCount.ToString();

		m_pPriceTips.text = UtilTools.GetPriceTip((int)ShopUIData.m_pGoods[m_nIndex].m_nPriceType);
		if (bStatus)
		{
			m_pPriceTips.color = ShopUIData.m_PriceGrayColor;
		}
		else
		{
			m_pPriceTips.color = ShopUIData.m_PriceNormalColor;
		}

		m_pPrice.text = ShopUIData.m_pGoods[m_nIndex].m_nPriceValue.ToString();
		if (bStatus)
		{
            m_pSoldOut.SetActive(true);
            m_pPrice.gameObject.SetActive(false);
            m_pPriceType.gameObject.SetActive(false);
		}
        else
        {
            if(UtilTools.GetPriceValue(ShopUIData.m_pGoods[m_nIndex].m_nPriceType) >= ShopUIData.m_pGoods[m_nIndex].m_nPriceValue)
            {
                m_pSoldOut.SetActive(false);
                m_pPrice.gameObject.SetActive(true);
                m_pPrice.color = ShopUIData.m_PriceNormalColor;
                m_pPriceType.gameObject.SetActive(true);
            }
            else
            {
                m_pSoldOut.SetActive(false);
                m_pPrice.gameObject.SetActive(true);
                m_pPrice.color = ShopUIData.m_PriceRedColor;
                m_pPriceType.gameObject.SetActive(true);
            }
        }

        m_pPriceType.spriteName = UtilTools.GetPriceIcon1ByType(ShopUIData.m_pGoods[m_nIndex].m_nPriceType);

		m_pTips.gameObject.SetActive(false);
		// VIP and skill limits always replace the price with a tip. The level limit does so only
		// while the hero is below the value: with limit 30, level 25 shows the tip and level 30
		// shows the price.
		switch (ShopUIData.m_pGoods[m_nIndex].m_nLimitType)
		{
			case (int)goods_limit_type.goods_limit_vip:
				{
					m_pPrice.gameObject.SetActive(false);
		            m_pPriceType.gameObject.SetActive(false);
					m_pTips.gameObject.SetActive(true);
					m_pTips.text = TextIndex.SHOPUI_79_0 + ShopUIData.m_pGoods[m_nIndex].m_nLimitValue.ToString();
				}
				break;
			case (int)goods_limit_type.goods_limit_level:
				{
					if(HeroData.s_heroData.m_Level < ShopUIData.m_pGoods[m_nIndex].m_nLimitValue)
					{
						m_pPrice.gameObject.SetActive(false);
		            	m_pPriceType.gameObject.SetActive(false);
						m_pTips.gameObject.SetActive(true);
						m_pTips.text = TextIndex.SHOPUI_90_0 + ShopUIData.m_pGoods[m_nIndex].m_nLimitValue.ToString();
					}
				}
				break;
			case (int)goods_limit_type.goods_limit_skill:
				{
					m_pPrice.gameObject.SetActive(false);
		            m_pPriceType.gameObject.SetActive(false);
					m_pTips.gameObject.SetActive(true);
					m_pTips.text = TextIndex.SHOPUI_101_0 + ShopUIData.m_pGoods[m_nIndex].m_nLimitValue.ToString();
				}
				break;
		}

		goods_base pInfo = ShopUIData.m_pGoods[m_nIndex].m_pGoods;
		// Without goods data, the name, icon and quality sprites keep whatever they showed before.
		if (pInfo == null)
		{
			return;
		}

		string tmpName = pInfo.name;
        m_pName.text = tmpName + " x " + ShopUIData.m_pGoods[m_nIndex].m_nCount.ToString();
		if (bStatus)
		{
			m_pName.color = ShopUIData.m_PriceGrayColor;
		}
		else
		{
			// qualityType is passed shifted down by one as the color index.
			m_pName.color = UtilTools.GetGoodsQualityColor((int)pInfo.qualityType - 1);
		}
		
		if (pInfo.goodsType == goods_type.goods_type_glyph)
		{
			m_pIcon.width = 55;
			m_pIcon.height = 65;
			m_pIcon.spriteName = UtilTools.GetGlyphSpriteByQualityType((int)pInfo.qualityType);
			m_pChip.gameObject.SetActive(false);
			m_pQuality.spriteName = UtilTools.GetItemBGByQulity((int)pInfo.qualityType, pInfo.goodsType);
			m_pEffect.SetActive(pInfo.qualityType == (int)goods_quality.goods_quality_orange);
            m_pPot.gameObject.SetActive(false);
			m_pGlyph.gameObject.SetActive(true);
			m_pGlyph.spriteName = "Glyph" + pInfo.imageId.ToString();

			int nHoleID = (pInfo as goods_glyphs).holeId;
			// Both branches give the same angle modulo 360, since 60·(6−h) = 360 − 60h. The split
			// keeps the angle within ±180: hole 2 gives −120, and hole 5 gives 60 instead of −300.
			if (nHoleID < 4)
			{
				m_pIcon.transform.localEulerAngles = new Vector3(0, 0, -60 * nHoleID);
			}
			else
			{
				m_pIcon.transform.localEulerAngles = new Vector3(0, 0, 60 * (6 - nHoleID));
			}
		}
		else
		{
			m_pIcon.width = 70;
			m_pIcon.height = 70;
			m_pIcon.spriteName = pInfo.imageId.ToString();
			m_pIcon.transform.localEulerAngles = Vector3.zero;
			m_pQuality.spriteName = UtilTools.GetItemBGByQulity((int)pInfo.qualityType, pInfo.goodsType);
			m_pEffect.SetActive(pInfo.qualityType == (int)goods_quality.goods_quality_orange);
			m_pPot.gameObject.SetActive(HeroUIData.Instance().CheckHeroEquipNeed(pInfo.id));
			m_pGlyph.gameObject.SetActive(false);
		}

        // Whatever the branches above set, the glyph marker ends hidden here. It is shown again
        // only for soul goods whose actor, at goods id plus 1000 (id 25 gives 1025), is of class
        // Hero.
        m_pGlyph.gameObject.SetActive(false);
        if (pInfo.goodsType == goods_type.goods_type_soul)
        {
            int ActorID = pInfo.id + 1000;
            ActorData actorData = ActorDataManager.Instance().GetActorData(ActorID);
            if (actorData != null)
            {
                if (actorData.m_Class == UnitClass.Hero)
                {
                    m_pGlyph.gameObject.SetActive(true);
                }
            }
        }
	}
}
