/*
 * One of the six melt slots. SetInfo draws a glyph's level, quality frame, background and hole
 * rotation, or clears the slot when given null. Enabling the object clears it, disabling it hides
 * the flash effect, and GlyphsId lets the melt panel read which glyph the slot holds.
 */
using UnityEngine;

public class HeroUIGlyphsRLItem : BaseUI
{
	private UILabel lb_Level;

	private UISprite sp_OutSprite;
	private UISprite sp_GlyphySprite;
	private UISprite sp_GlyphyBg;
	private GameObject go_GlyphsOutLine;
	private GameObject go_Effect;

	RaltavioGlyphs m_RaltavioGlyphs;

	public HeroUIGlyphsRLItem()
	{

	}

	private void OnEnable()
	{
		// Slots start empty every time the melt panel opens.
		SetInfo( null );
	}

	private void OnDisable()
	{
		go_Effect.SetActive( false );
	}

	public void SetInfo( RaltavioGlyphs InGlyphs )
	{
		UIInit("UIGobjItem");
		
		m_RaltavioGlyphs = InGlyphs;

		if( InGlyphs == null )
		{
			lb_Level.text = string.Empty;
			sp_GlyphySprite.spriteName = string.Empty;
			sp_OutSprite.spriteName = "ItemBg_1";
			sp_GlyphyBg.spriteName = string.Empty;
			go_GlyphsOutLine.SetActive( false );

		}
		else
		{
			lb_Level.text = ( InGlyphs.StrengLevel <= 0 ) ? string.Empty : "+" + InGlyphs.StrengLevel.ToString();
			sp_GlyphySprite.spriteName = UtilTools.GetGlyphSpByQuality( InGlyphs.ConfigData.qualityType );
			sp_OutSprite.spriteName = UtilTools.GetItemBGByQulity( InGlyphs.ConfigData.qualityType );
			sp_GlyphyBg.spriteName = UtilTools.GetGlyphBgByImgId( InGlyphs.ConfigData.imageId );
			// Same hole rotation as the list cells: hole 1 gives -60 degrees and hole 5 gives 60.
			int ID = InGlyphs.ConfigData.holeId;
			if (ID < 4)
			{
				sp_GlyphySprite.transform.localEulerAngles = new Vector3(0,0,-60 * ID);
			}
			else
			{
				sp_GlyphySprite.transform.localEulerAngles = new Vector3(0,0,60 * (6 - ID));
			}

			go_GlyphsOutLine.SetActive( true );
			// Turning the effect off and then on reactivates it, so it plays again even when it
			// was already showing.
			go_Effect.SetActive( false );
			go_Effect.SetActive( true );
		}
	}

	public string GlyphsId
	{
		get{ return ( m_RaltavioGlyphs == null ) ? string.Empty : m_RaltavioGlyphs.ID; }
	}

	public override void Init()
	{
		lb_Level				= GetProperty<UILabel>("LevelInSprite");
		
		sp_OutSprite			= GetProperty<UISprite>("OutSprite");
		sp_GlyphySprite			= GetProperty<UISprite>("GlyphySprite");
		sp_GlyphyBg				= GetProperty<UISprite>("GlyphyBg");

		go_GlyphsOutLine		= GetProperty( "GlyphsOutLine" );
		go_Effect				= GetProperty( "ui_diaowenronglianshanguang" );
	}
}
