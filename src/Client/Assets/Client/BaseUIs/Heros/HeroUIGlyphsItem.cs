/*
 * One glyph cell reused by several glyph screens. SetInfo draws a glyph's name, level, score,
 * quality frame and hole rotation, or an empty placeholder when it gets null. Init picks the
 * cell's role from its own object name and its parent grid's name, and that role decides which
 * extra widgets and callbacks are wired. The toggle and button callbacks go back to the melt,
 * ChuanCheng and select panels through HeroGlyphsUIRoot. The XieXia button starts a chain of
 * confirmation dialogs.
 */
using UnityEngine;

public class HeroUIGlyphsItem : BaseUI
{
	private UILabel lb_Name;
	private UILabel lb_Level;
	private UILabel lb_BaseScore;
	private UILabel lb_LV;

	private UISprite sp_OutSprite;
	private UISprite sp_GlyphySprite;
	private UISprite sp_GlyphyBg;

	private GameObject go_RedPoint;
	private GameObject go_GlyphyOutSprite;
	private GameObject go_Button;
	private GameObject go_XieXiaButton;

	private UIToggle tg_Toggle;
	/// <summary>
	/// Cleared around every change to tg_Toggle made by code, so OnToggleChange ignores it. Only
	/// clicks made while this is true reach the melt or ChuanCheng panel.
	/// </summary>
	private bool toggleTrigger = false;

	/// <summary>
	/// Set in Init from the parent grid's name and ZhuangBei by default. It picks which panel the
	/// toggle reads and writes, and only ZhuangBei cells run the red point check.
	/// </summary>
	private enum ItemType
	{
		RongLian,
		ZhuangBei,
		ChuanCheng,
	}

	private ItemType m_ItemType;
	RaltavioGlyphs m_RaltavioGlyphs;

	/// <summary>
	/// Points at the CurrentGlyphs cell once that cell gets a non-null glyph. It is not reset when
	/// that cell is later filled with null.
	/// </summary>
	public static HeroUIGlyphsItem current;

	public HeroUIGlyphsItem()
	{

	}

	public void SetInfo( RaltavioGlyphs InGlyphs )
	{
		UIInit("UIGobjItem");
		
		m_RaltavioGlyphs = InGlyphs;
		
		// Only the CurrentGlyphs cell has go_XieXiaButton, and it shows only while a glyph is
		// equipped.
		if( name.Equals("CurrentGlyphs") )
		{
			go_XieXiaButton.SetActive( InGlyphs != null );
		}

		if( InGlyphs == null )
		{
			lb_Name.text = TextIndex.HEROUIGLYPHSITEM_38_0;
			lb_Level.text = string.Empty;
			lb_BaseScore.text = "0";
			sp_GlyphySprite.spriteName = string.Empty;
			sp_OutSprite.spriteName = "ItemBg_1";
			sp_GlyphyBg.spriteName = string.Empty;
		}
		else
		{
			lb_Name.text = InGlyphs.ConfigData.name;
			lb_Level.text = ( InGlyphs.StrengLevel <= 0 ) ? string.Empty : "+" + InGlyphs.StrengLevel.ToString();
			lb_Name.color = UtilTools.GetGlyphsNameColor( InGlyphs.ConfigData.qualityType );
			lb_BaseScore.text = InGlyphs.GetGlyphsScore( true ).ToString();
			sp_GlyphySprite.spriteName = UtilTools.GetGlyphSpByQuality( InGlyphs.ConfigData.qualityType );
			sp_OutSprite.spriteName = UtilTools.GetItemBGByQulity( InGlyphs.ConfigData.qualityType );
			sp_GlyphyBg.spriteName = UtilTools.GetGlyphBgByImgId( InGlyphs.ConfigData.imageId );

			// Turns the glyph sprite 60 degrees per hole. Hole 2 gives -120 degrees. Holes 4 and
			// above turn the other way, so hole 5 gives 60 degrees, the same orientation as -300.
			int ID = InGlyphs.ConfigData.holeId;
			if (ID < 4)
			{
				sp_GlyphySprite.transform.localEulerAngles = new Vector3(0,0,-60 * ID);
			}
			else
			{
				sp_GlyphySprite.transform.localEulerAngles = new Vector3(0,0,60 * (6 - ID));
			}
			if( !name.Equals("CurrentGlyphs") )
			{
				lb_LV.text = ( InGlyphs.StrengLevel <= 0 ) ? string.Empty : "+ " + InGlyphs.StrengLevel.ToString();

			}
			else
			{
				current = this;
			}

			// Cells in RLGrid or CCGrid mirror whether the melt or ChuanCheng panel already holds
			// this glyph. toggleTrigger is cleared so that restoring the tick does not call back
			// into that panel.
			if( tg_Toggle != null )
			{
				toggleTrigger = false;
				tg_Toggle.value = ( m_ItemType == ItemType.RongLian) ? 
					HeroGlyphsUIRoot.src_GlyphsRongLian.ContainGlyphs( InGlyphs.ID) :
					HeroGlyphsUIRoot.src_GlyphsChuanCheng.ContainGlyphs( InGlyphs.ID);
				toggleTrigger = true;
			}

			// The red point shows for a glyph flagged new or better than the selected one. The new
			// flag is deleted the first time it shows, so later refreshes show the point only
			// while the glyph stays better.
			if( m_ItemType == ItemType.ZhuangBei && go_RedPoint != null )
			{
				bool isNew = RaltavioGlobal.GetSingleton().IsNewGlyph(InGlyphs.ID);
				bool isBetter = RaltavioGlobal.GetSingleton().IsBetterGlyph(InGlyphs, HeroGlyphsUIRoot.src_Glyphs.currentSelectGly);
				go_RedPoint.SetActive( isNew || isBetter);
				if (isNew)
				{
					RaltavioGlobal.GetSingleton().DeleteNewGlyph(InGlyphs.ID);
				}
			}
		}
	}

	public void OnClickXieXiaButton( GameObject go )
	{
		// XieXiaTipsView subscribes just before the dialog opens and removes itself when the
		// dialog answers, so each answer reaches it once.
		ConfirmationUI.sConfirmationUI.clickEvent += XieXiaTipsView;
		ConfirmationUI.sConfirmationUI.Show( ConfirmationType.OK_And_Canel,  TextIndex.VIPPREFERENTIALACTIVITY_130_0 + m_RaltavioGlyphs.ConfigData.apartGoldMoney + TextIndex.HEROUIGLYPHSINFO_200_1 , 1 , TextIndex.HEROUIGLYPHSINFO_200_2 , TextIndex.HEROUIGLYPHSINFO_200_3 ); 


		AudioManager.Instance().PlayUIAudio("ButtonOK");
	}

	private void XieXiaTipsView( int id)
	{
		// -1 leads to a second dialog whose answer goes to OnClickXiaoHuiButton. Any value other
		// than -1 or 1 only unsubscribes.
		if( id == -1 )
		{
			Debug.LogError(TextIndex.HEROUIGLYPHSINFO_207_0);
			ConfirmationUI.sConfirmationUI.clickEvent += OnClickXiaoHuiButton;
			ConfirmationUI.sConfirmationUI.Show( ConfirmationType.OK_And_Canel, TextIndex.HEROUIGLYPHSINFO_209_0, 1, TextIndex.HEROUIGLYPHSINFO_209_1, TextIndex.BUILDINGMETHOD_344_2 );
		}
		if( id == 1 )
		{
			// Costs apartGoldMoney diamonds. With too few, the diamond prompt opens and no request
			// is sent.
			if( HeroData.s_heroData.m_Diamond < m_RaltavioGlyphs.ConfigData.apartGoldMoney )
			{
				MainUIData.Instance().EnterDiamondPromptUI();
			}
			else
			{
				MessageSendManager.Instance().SendProto501( HeroUIData.s_HeroInfo.m_CaseID , m_RaltavioGlyphs );
				HeroGlyphsUIRoot.OpenUI( EGlyphsUI.Null );
				
				Debug.LogError(TextIndex.HEROUIGLYPHSINFO_221_0);
			}
		}
		ConfirmationUI.sConfirmationUI.clickEvent -= XieXiaTipsView;
	}
	
	/// <summary>
	/// Answer of the second dialog. Only 1 sends request 502, and the handler unsubscribes whatever
	/// the answer.
	/// </summary>
	private void OnClickXiaoHuiButton( int id)
	{
		if( id == 1 )
		{
			MessageSendManager.Instance().SendProto502( HeroUIData.s_HeroInfo.m_CaseID , m_RaltavioGlyphs );
			HeroGlyphsUIRoot.OpenUI( EGlyphsUI.Null );
			
			Debug.LogError(TextIndex.HEROUIGLYPHSINFO_232_0);
		}
		ConfirmationUI.sConfirmationUI.clickEvent -= OnClickXiaoHuiButton;

		AudioManager.Instance().PlayUIAudio("ButtonOK");
	}

	/// <summary>
	/// Shows the candidate glyph and the selected glyph in the two info panels so they can be
	/// compared.
	/// </summary>
	public void OnClickChangeButton( GameObject go )
	{
		HeroGlyphsUIRoot.src_GlyphsInfo2.SetInfo( m_RaltavioGlyphs );
		HeroGlyphsUIRoot.src_GlyphsInfoCurrent.SetInfo( HeroGlyphsUIRoot.src_Glyphs.currentSelectGly );
	}

	/// <summary>
	/// Bound to OutSprite's press. The info panel shows while the press is held and hides on
	/// release.
	/// </summary>
	public void OnPressGlyphySprite ( GameObject go , bool state)
	{
		if( state )
		{
			HeroGlyphsUIRoot.src_GlyphsInfo2.SetInfo( m_RaltavioGlyphs );
		}
		else
		{
			HeroGlyphsUIRoot.go_GlyphsInfo2.SetActive( false );
		}
	}

	public string GlyphsId
	{
		get{ return ( m_RaltavioGlyphs == null ) ? string.Empty : m_RaltavioGlyphs.ID; }
	}

	public void OnToggleChange()
	{
		if( toggleTrigger )
		{
			if( m_ItemType == ItemType.RongLian )
			{
				// The melt panel returns false when all six slots are full. The tick is then
				// undone silently and a message is shown.
				bool isOk = HeroGlyphsUIRoot.src_GlyphsRongLian.SetInfo( m_RaltavioGlyphs ,tg_Toggle.value );
				if( !isOk )
				{
					toggleTrigger = false;
					tg_Toggle.value = false;
					PopMsgData.Instance().ShowPopMsg( TextIndex.HEROUIGLYPHSITEM_178_0 , null, 1);
					toggleTrigger = true;
				}
			}
			else if( m_ItemType == ItemType.ChuanCheng )
			{
				HeroGlyphsUIRoot.src_GlyphsChuanCheng.SetGlyphsFromWarehouse( m_RaltavioGlyphs , tg_Toggle.value , this );
			}
		}
	}

	/// <summary>
	/// Called by HeroUIGlyphsItemManager.SetItemToggle to change the tick without firing
	/// OnToggleChange. Cells without a toggle ignore it.
	/// </summary>
	public void SetToggleValue( bool value )
	{
		if( tg_Toggle != null )
		{
			toggleTrigger = false;
			tg_Toggle.value = value;
			toggleTrigger = true;
		}
	}

	public override void Init()
	{
		lb_Name				= GetProperty<UILabel>("NameAttribute");
		lb_Level			= GetProperty<UILabel>("LevelInSprite");
		lb_BaseScore		= GetProperty<UILabel>("BaseScoreAttribute");

		sp_OutSprite		= GetProperty<UISprite>("OutSprite");
		sp_GlyphySprite		= GetProperty<UISprite>("GlyphySprite");
		sp_GlyphyBg			= GetProperty<UISprite>("GlyphyBg");

		go_GlyphyOutSprite	= GetProperty("OutSprite");
		UIEventListener listener = UIEventListener.Get( go_GlyphyOutSprite );
		listener.onPress = OnPressGlyphySprite;

		m_ItemType = ItemType.ZhuangBei;

		if( name.Equals("CurrentGlyphs") )
		{
			go_XieXiaButton		= GetProperty("XieXiaButton");
			UIEventListener.Get( go_XieXiaButton ).onClick = OnClickXieXiaButton;
		}
		else
		{
			lb_LV				= GetProperty<UILabel>("Level");
		}

		// The role comes from the parent's name, so the cell must already be parented under its
		// grid when Init runs. RLGrid and CCGrid cells get a toggle, and ChangeGrid cells get a
		// change button and a red point.
		if( transform.parent.name.Equals( "RLGrid" ) )
		{
			tg_Toggle = GetProperty<UIToggle>("Toggle");
			tg_Toggle.onChange.Add( new EventDelegate(this,"OnToggleChange"));
			m_ItemType = ItemType.RongLian;
		}
		if( transform.parent.name.Equals( "CCGrid" ) )
		{
			tg_Toggle = GetProperty<UIToggle>("Toggle");
			tg_Toggle.onChange.Add( new EventDelegate(this,"OnToggleChange"));
			// NGUI group 1 lets only one CCGrid cell be ticked at a time, and optionCanBeNone lets
			// that last tick be removed.
			tg_Toggle.group = 1;
			tg_Toggle.optionCanBeNone = true;
			m_ItemType = ItemType.ChuanCheng;
		}
		if( transform.parent.name.Equals( "ChangeGrid" ) )
		{
			go_Button		= GetProperty( "Button" );
			listener = UIEventListener.Get( go_Button );
			listener.onClick = OnClickChangeButton;
			go_RedPoint		= GetProperty( "RedPoint" );
		}
	}
}
