/*
 * Shows one depot slot and reports clicks on it. In glyph filter mode GoodsID is a glyph id;
 * otherwise it is a number keying DataManager.s_goods, with "0" meaning empty. OnEnable flags a
 * redraw that Update performs through RefreshItem on the next frame, setting sprites, labels,
 * rotation and the box effect, which is created the first time it is needed. Each frame Update
 * also shows the box effect only while the slot lies inside its parent panel's clip area. OnClick
 * stores the chosen glyph or goods in DepotUIData and raises a flag there.
 */
using System;
using UnityEngine;

	public class DepotItemInfo : MonoBehaviour
	{
        /// <summary>
        /// Shared by all slots and rebuilt each frame before use, so no value carries over between
        /// slots.
        /// </summary>
        public static Rect s_pPanelRect = new Rect();

		public int Index = 0;
		
		public GameObject DepotItem = null;
		
		public GameObject BlankDepotItem = null;

		public UISprite GoodsDepotItem = null;
		
		public UISprite GoodsDepotItemGlyph = null;
		
		public UISprite GoodsDepotItemBg = null;
		
		public UISprite GoodsDepotItemChip = null;
		
		public GameObject GoodsDepotItemPot = null;
		
		public UILabel GoodsDepotItemLable = null;
		public GameObject BoxEffect;
		
		/// <summary>
		/// "0" marks an empty slot; outside glyph mode the string is parsed as an integer.
		/// </summary>
		public string GoodsID = "0";

        public bool bRefresh = false;

        /// <summary>
        /// Item rect in the panel-centred frame, recomputed each frame for the box effect test.
        /// </summary>
        public Rect s_pEffectRect = new Rect();

		/// <summary>
		/// Ids of zero or less select nothing and play no sound.
		/// </summary>
		void OnClick()
		{
			if(DepotUIData.CurItemFliter == goods_fliter_type.goods_type_fliter_glyph)
			{
				if(GoodsID != "0")
				{
					DepotUIData.m_Glyph = RaltavioGlobal.GetSingleton().GetGlyphsById(GoodsID);
					
					if(DepotUIData.m_Glyph != null)
					{
						DepotUIData.Instance().SetFlag(128, 0);
						
						AudioManager.Instance().PlayUIAudio("ButtonOK");
					}
				}
			}
			else
			{
				int mGoodsid = Int32.Parse(GoodsID);
				
				if(mGoodsid > 0)
				{
					DepotUIData.m_goods = (goods_base)(DataManager.s_goods[mGoodsid]);

					DepotUIData.Instance().SetFlag(8, 0);
					
					AudioManager.Instance().PlayUIAudio("ButtonOK");
				}
			}
		}
        void OnEnable()
        {
            bRefresh = true;
        }
        /// <summary>
        /// The redraw is deferred from OnEnable to the first Update, so a GoodsID assigned right
        /// after enabling is still drawn.
        /// </summary>
        void Update()
        {
            if (bRefresh)
            {
                RefreshItem();
                bRefresh = false;
            }

            int nGoodsId = int.Parse(GoodsID);
            goods_base goods = (goods_base)(DataManager.s_goods[nGoodsId]);

            if (goods != null && goods.goodsType == goods_type.goods_type_box && BoxEffect != null)
            {
                UIPanel panel = this.transform.parent.GetComponent<UIPanel>();

                // The panel rect is centred on the origin with the clip size, and the item centre
                // is shifted by clipOffset into the same frame. Example: clipOffset (0,100) and
                // item position (50,180) give centre (50,80).
                s_pPanelRect.center = Vector2.zero;
                s_pPanelRect.width = panel.baseClipRegion.z;
                s_pPanelRect.height = panel.baseClipRegion.w;

                Vector3 pos = transform.localPosition;
                Vector2 PanelOffset = panel.clipOffset;

                Vector2 newpos = new Vector2(pos.x, pos.y) - PanelOffset;

                s_pEffectRect.center = newpos;
                s_pEffectRect.width = GoodsDepotItemBg.width;
                s_pEffectRect.height = GoodsDepotItemBg.height;

                // The effect is visible only while UtilTools.IsRectInRect reports the item rect
                // inside the clip rect, so boxes scrolled out of view hide their effect.
                if (UtilTools.IsRectInRect(s_pEffectRect, s_pPanelRect))
                {
                    BoxEffect.SetActive(true);
                }
                else
                {
                    BoxEffect.SetActive(false);
                }
            }
        }

		/// <summary>
		/// In glyph mode this also overwrites the shared DepotUIData.m_Glyph, leaving the last
		/// refreshed slot's glyph, or null, there.
		/// </summary>
		public void RefreshItem()
		{
			if(DepotUIData.CurItemFliter == goods_fliter_type.goods_type_fliter_glyph)
			{
				if(GoodsID != "0")
				{
					DepotUIData.m_Glyph = RaltavioGlobal.GetSingleton().GetGlyphsById(GoodsID);
					
					if(DepotUIData.m_Glyph != null)
					{
						GoodsDepotItemBg.gameObject.SetActive(true);

						if(DepotUIData.m_Glyph.StrengLevel > 0)
						{
							GoodsDepotItemLable.gameObject.SetActive(true);
							
							GoodsDepotItemLable.text = "+" + DepotUIData.m_Glyph.StrengLevel.ToString();
						}
						else
						{
							GoodsDepotItemLable.gameObject.SetActive(false);
						}
						
						GoodsDepotItem.spriteName = UtilTools.GetGlyphSpriteByQualityType(DepotUIData.m_Glyph.ConfigData.qualityType);

                        GoodsDepotItem.width = 45;

                        GoodsDepotItem.height = 55;

						int mGrop = DepotUIData.m_Glyph.ConfigData.holeId;
						
						// Rotates the glyph sprite 60 degrees per hole: holeId 2 gives -120
						// degrees, and holeId 5 gives 60*(6-5) = 60 degrees.
						if(mGrop < 4)
						{
							GoodsDepotItem.transform.localEulerAngles = new Vector3(0, 0, -60*mGrop);
						}
						else
						{
							GoodsDepotItem.transform.localEulerAngles = new Vector3(0, 0, 60*(6- mGrop));
						}
						
						GoodsDepotItemPot.SetActive(false);
						
						GoodsDepotItemBg.spriteName = UtilTools.GetItemBGByQulity
							(DepotUIData.m_Glyph.ConfigData.qualityType,
							 DepotUIData.m_Glyph.ConfigData.goodsType);
						
						GoodsDepotItemGlyph.gameObject.SetActive(true);
						
						GoodsDepotItemGlyph.spriteName = "Glyph" + DepotUIData.m_Glyph.ConfigData.imageId.ToString();
					}
					else
					{
						GoodsDepotItemBg.gameObject.SetActive(false);
					}
				}
				else
				{
					GoodsDepotItemBg.gameObject.SetActive(false);
				}
				
				// The blank slot stays active whether or not a glyph is shown.
				BlankDepotItem.SetActive(true);
			}
			else
			{		
				int mGoodsId = Int32.Parse(GoodsID);
				
				GoodsDepotItemBg.gameObject.SetActive(mGoodsId > 0);
				
				BlankDepotItem.SetActive(true);
				
				if(mGoodsId > 0)
				{
					goods_base goods = (goods_base)(DataManager.s_goods[mGoodsId]);
					
					GoodsDepotItemLable.text = goods.countNumber.ToString();

                    GoodsDepotItemLable.gameObject.SetActive(goods.countNumber > 1);
					
					GoodsDepotItem.spriteName = goods.imageId.ToString();

                    GoodsDepotItem.width = 55;

                    GoodsDepotItem.height = 55;

					// Resets the rotation a glyph may have left on this reused sprite, just as the
					// 55x55 size above undoes glyph mode's 45x55.
					GoodsDepotItem.transform.localEulerAngles = Vector3.zero;
					
					GoodsDepotItemPot.SetActive(goods.redPoint);
					
					GoodsDepotItemBg.spriteName = UtilTools.GetItemBGByQulity(goods.qualityType, goods.goodsType);
					
					GoodsDepotItemGlyph.gameObject.SetActive(false);

					// Hidden first so a non-box item does not keep an effect from an earlier item
					// in this slot; Update then shows or hides it by visibility.
					if(BoxEffect != null)
					{
						BoxEffect.SetActive(false);
					}

					if(goods.goodsType == goods_type.goods_type_box)
					{
						// Created once per slot from the asset bundle and reused; the 230 scale is
						// applied only at creation.
						if(BoxEffect == null)
						{
							BoxEffect = Instantiate(ResManager.Instance().LoadAssetBundleImmediately("Effect/UI/ui_gaojiwupin/ui_gaojiwupin", typeof(GameObject))) as GameObject;
							
							BoxEffect.transform.parent = transform;

                            UtilTools.InitGameObjectRP(BoxEffect);

                            BoxEffect.transform.localScale = Vector3.one * 230f;
						}
						
						BoxEffect.SetActive(true);
					}
				}
			}
		}
	}
