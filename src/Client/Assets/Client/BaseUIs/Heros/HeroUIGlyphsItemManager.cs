/*
 * Fills a wrapping grid of HeroUIGlyphsItem cells from a glyph list. SetInfo stores the list,
 * activates one child per glyph up to the child count, passes the last index to the base Init and
 * resets the enclosing scroll view.
 */
using UnityEngine;
using System.Collections.Generic;

public class HeroUIGlyphsItemManager : UIWrapContent
{
	public int tempCount = 2;
	
	List<RaltavioGlyphs> m_AllGlyphsByKW;

	private int itemMaxCount = 6;

	public void SetInfo ( List<RaltavioGlyphs> InGlyphsList )
	{
		m_AllGlyphsByKW = InGlyphsList;
		InitGridItemGameObj( m_AllGlyphsByKW.Count );
		
		NGUITools.FindInParents<UIScrollView>( gameObject ).ResetPosition();
	}

	private void InitGridItemGameObj( int InCount )
	{
		Debug.LogError("sum:" + InCount + "  childCount:" + transform.childCount );

		for( int i = 0 , max = transform.childCount ; i < max ; ++i )
		{
			Transform child = transform.GetChild(i);
			if( i < InCount )
			{
				child.gameObject.SetActive(true);
			}
			else
			{
				child.gameObject.SetActive(false);
			}
		}

		Init( InCount - 1 );
	}

	protected override void UpdateItem(Transform item, int index)
	{
		// Binds a cell to its list entry. An index past the list leaves the cell as it was.
		if( index < m_AllGlyphsByKW.Count )
		{
			item.GetComponent<HeroUIGlyphsItem>().SetInfo( m_AllGlyphsByKW[index] );
		}
	}

	/// <summary>
	/// Ticks or unticks only the cells currently showing that glyph, without firing their toggle
	/// callbacks.
	/// </summary>
	public void SetItemToggle( string glyphsId , bool value)
	{
		foreach( Transform child in transform )
		{
			HeroUIGlyphsItem item = child.GetComponent<HeroUIGlyphsItem>();
			if( item != null && item.GlyphsId.Equals( glyphsId ) )
			{
				item.SetToggleValue( value );
			}
		}
	}
}
