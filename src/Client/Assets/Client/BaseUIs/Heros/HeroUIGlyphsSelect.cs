/*
 * Panel for picking the glyph of slot index kw. SetInfo refuses a slot above the hero's level.
 * Otherwise it shows the equipped glyph in the CurrentGlyphs cell and the slot's candidates in the
 * ChangeGrid list, and switches the root to the change view. The produce label leads to either a
 * level or a shop, and message 150 refreshes the candidate list once per enable.
 */
using UnityEngine;
using System.Collections.Generic;


public class HeroUIGlyphsSelect : BaseUI
{
	private HeroUIGlyphsItem src_CurrentGlyphs;
	private HeroUIGlyphsItemManager src_GlyphsItemManager;
	private UISprite sp_KWSprite;
	private UILabel lb_Produce;

	private GameObject go_CloseButton;

	private UIScrollBar sb_ProgressBar;

	private int kw;

	public HeroUIGlyphsSelect()
	{

	}

	public void SetInfo( int InKW , RaltavioGlyphs InCurrentGlyphs )
	{
		UIInit("UIGameObject");
		kw = InKW;
		int level = goods_glyphsConfigManager.GetSingleton().GetOpenLevel(InKW);
		// A locked slot shows the required level and closes the sub-panels without filling
		// anything.
		if(level > HeroData.s_heroData.m_Level)
		{
			PopMsgData.Instance().ShowPopMsg(TextIndex.HEROUIGLYPHSSELECT_25_0 + UtilTools.GetLevelString2(level) , null , 1);
			HeroGlyphsUIRoot.OpenUI( EGlyphsUI.Null );
			return;
		}
		
		// Slot indices are zero-based but sprite names are one-based, so kw 0 uses checked_1.
		sp_KWSprite.spriteName = "checked_" + (InKW+1);
		src_CurrentGlyphs.SetInfo( InCurrentGlyphs );
		lb_Produce.text = goods_glyphsConfigManager.GetSingleton().GetProduce( InKW );
		List<RaltavioGlyphs> glyphsList = RaltavioGlobal.GetSingleton().GetGlyphsListByKongWei( InKW );
		// Sorted ascending here, unlike the melt panel's reversed list.
		glyphsList.Sort();
		HeroGlyphsUIRoot.OpenUI( EGlyphsUI.GlyphsChange );

		src_GlyphsItemManager.SetInfo( glyphsList );
	}

	private void OnClickProduceButton( GameObject go )
	{
		int produceId = goods_glyphsConfigManager.GetSingleton().GetProduceID( kw );
		// A produce id of 0 opens the level screen at the last level instead of a shop. When the
		// last chapter id ends in 010 or 020 the hero or EMeng level is used, so chapter 3010
		// picks s_LastHeroLevelID, and -1 means there is no chapter.
		if( produceId == 0 )
		{
			CampaignUIData.GetLastID();
			int levelID = CampaignUIData.s_LastNormalLevelID;
			if(CampaignUIData.s_LastChapterID!=-1&&CampaignUIData.s_LastChapterID%1000==10)
				levelID = CampaignUIData.s_LastHeroLevelID;
			if(CampaignUIData.s_LastChapterID!=-1&&CampaignUIData.s_LastChapterID%1000==20)
				levelID = CampaignUIData.s_LastEMengLevelID;
			MainUIData.Instance().EnterLevelUI(false,levelID,true);
		}
		else
		{
			MessageSendManager.Instance().SendShopDetail( produceId , true );
			UIManager.Instance().ShowUI( GAMEUI.UI_SHOP , HidenUIType.NO);
		}
	}

	private void OnMessage150( MessageObject Obj )
	{
		List<RaltavioGlyphs> glyphsList = RaltavioGlobal.GetSingleton().GetGlyphsListByKongWei( kw );
		glyphsList.Sort();
		src_GlyphsItemManager.SetInfo( glyphsList );
		// Unregistering itself limits the refresh to one 150 message until OnEnable registers it
		// again.
		MessageHandle.instance().UnRegisterMessage(150 , OnMessage150 );
	}

	private void OnEnable()
	{
		MessageHandle.instance().RegisterMessage(150 , OnMessage150 );
	}

	private void OnDisable()
	{
		MessageHandle.instance().UnRegisterMessage(150 , OnMessage150 );
		// Closing also hides both comparison info panels that the list cells open.
		HeroGlyphsUIRoot.go_GlyphsInfo2.SetActive( false );
		HeroGlyphsUIRoot.go_GlyphsInfoCurrent.SetActive( false );
	}

	public override void Init()
	{
		src_CurrentGlyphs		= GetProperty<HeroUIGlyphsItem>("CurrentGlyphs");
		src_GlyphsItemManager	= GetProperty<HeroUIGlyphsItemManager>("ChangeGrid");
		sp_KWSprite				= GetProperty<UISprite>("KWSprite");
		sb_ProgressBar			= GetProperty<UIScrollBar>("ProgressBar");
		go_CloseButton			= GetProperty("CloseButton");
		lb_Produce				= GetProperty<UILabel>("Produce");

		UIEventListener listener = UIEventListener.Get( go_CloseButton );
		listener.onClick = OnClickCloseBtn;

		listener = UIEventListener.Get( lb_Produce.gameObject );
		listener.onClick = OnClickProduceButton;
	}
}
