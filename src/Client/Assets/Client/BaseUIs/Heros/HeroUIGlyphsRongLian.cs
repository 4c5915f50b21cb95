/*
 * Melt panel where the player puts up to six glyphs into slots, sees the summed meltExp and a crit
 * chance, and sends them as request 508. The selection is kept in m_glyphsId (an empty string
 * marks a free slot) and in the running rlValue and Capacity. SetInfo, the one-key button and the
 * 508 reply must keep these in step with src_items and with the ticks in the RLGrid list. List
 * cells call SetInfo when ticked and read ContainGlyphs to restore their ticks. The 508 handler is
 * registered only while the panel is enabled.
 */
using UnityEngine;
using System.Collections.Generic;

public class HeroUIGlyphsRongLian : BaseUI 
{
	private UILabel lb_RLValue;
	private UILabel lb_Capacity;
	private UILabel lb_Critical;
	private UILabel lb_OneKey;
	private UILabel lb_PreviewValue;

	private GameObject go_RLButton;
	private GameObject go_OneKeyButton;
	private GameObject go_GlyphsSelect;
	private GameObject go_CloseButton;
	private GameObject go_ui_ronglianbaoji;
	private GameObject go_ui_ronglianchenggong;
	private GameObject go_RLPreviewLabel;

	private HeroUIGlyphsRLItem[] src_items;
	private HeroUIGlyphsItemManager src_GlyphsItemManager;

	private int rlValue = 0;
	private int Capacity = 0;
	private string[] m_glyphsId;
	/// <summary>
	/// True when the one-key button will fill slots and false when it will clear them. The button
	/// label follows it.
	/// </summary>
	bool oneKeyPut = true;

	public HeroUIGlyphsRongLian()
	{

	}

	private void OnEnable()
	{
		UIInit("UIGameObject");

		// Slot ids are cleared and the list is reloaded on every open. The slot widgets clear
		// themselves in their own OnEnable.
		for( int i = 0 ; i < m_glyphsId.Length ; ++i )
		{
			m_glyphsId[i] = string.Empty;
		}

		List<RaltavioGlyphs> glyphsList = RaltavioGlobal.GetSingleton().GetGlyphsAll();
		// Sort followed by Reverse lists glyphs in the reverse of their natural order, and the
		// one-key fill walks the same order.
		glyphsList.Sort();
		glyphsList.Reverse();
		src_GlyphsItemManager.SetInfo( glyphsList );

		rlValue = 0;
		Capacity = 0;
		lb_RLValue.text = HeroData.s_heroData.m_rlValue.ToString();
		go_RLPreviewLabel.SetActive( false );
		lb_Capacity.text = "0/6";
		lb_Critical.text = "0%";
		oneKeyPut = true;
		lb_OneKey.text = TextIndex.HEROUIGLYPHSRONGLIAN_51_0;
		
		MessageHandle.instance().RegisterMessage(508 , OnMessage508 );
	}

	private void OnDisable()
	{
		go_ui_ronglianbaoji.SetActive( false );
		go_ui_ronglianchenggong.SetActive( false );
		MessageHandle.instance().UnRegisterMessage(508 , OnMessage508 );
	}

	/// <summary>
	/// With IsCheck true, adds the glyph to the first free slot. With IsCheck false, frees the slot
	/// holding it. Returns false only when adding while six slots are already used, and then
	/// changes nothing.
	/// </summary>
	public bool SetInfo( RaltavioGlyphs InGlyphs , bool IsCheck )
	{
		if( IsCheck && Capacity >= 6 )
		{
			return false;
		}
		for( int i = 0 ; i < m_glyphsId.Length ; ++i )
		{
			if( IsCheck && m_glyphsId[i].Equals( string.Empty ) )
			{
				m_glyphsId[i] = InGlyphs.ID;
				src_items[i].SetInfo( InGlyphs );
				rlValue += InGlyphs.ConfigData.meltExp;
				Capacity ++;
				break;
			}
			else if( !IsCheck && m_glyphsId[i].Equals( InGlyphs.ID ) )
			{
				m_glyphsId[i] = string.Empty;
				src_items[i].SetInfo( null );
				rlValue -= InGlyphs.ConfigData.meltExp;
				Capacity --;
			}
		}
		lb_PreviewValue.text = rlValue.ToString();
		lb_Capacity.text = Capacity + "/6";
		// The crit chance grows with the number of filled slots. With 3 slots and a meltCritRate
		// of 5 it reads 15%.
		lb_Critical.text = (Capacity * goods_glyphsConfigManager.GetSingleton().meltCritRate) + "%";
		go_RLPreviewLabel.SetActive( rlValue > 0 );
		return true;
	}

	public void OnMessage508( MessageObject Obj )
	{
		glyphs.C0508_GlyphsSmeltRespMessage msg = (glyphs.C0508_GlyphsSmeltRespMessage)Obj.Obj;
		
		// On failure the selection stays in place, so the player can send it again.
		if ( msg.result != 1 )
		{
			Debug.LogError(TextIndex.MESSAGEHANDLE_1344_0);
			UIManager.Instance().ShowErrorUI( msg.info );
			return;
		}
		
		if( msg.crit )
		{
			// Turning the effect off and then on restarts the crit or success effect.
			go_ui_ronglianbaoji.SetActive( false );
			go_ui_ronglianbaoji.SetActive( true );
		}
		else
		{
			go_ui_ronglianchenggong.SetActive( false );
			go_ui_ronglianchenggong.SetActive( true );
		}
		// Melted glyphs leave the global store before the list is rebuilt, so they disappear from
		// RLGrid.
		for( int i = 0 ; i < m_glyphsId.Length ; ++i )
		{
			if( !m_glyphsId[i].Equals( string.Empty ) )
			{
				RaltavioGlobal.GetSingleton().DeleteGlyphs( m_glyphsId[i] );
				src_items[i].SetInfo( null );
				m_glyphsId[i] = string.Empty;
			}
		}

		List<RaltavioGlyphs> glyphsList = RaltavioGlobal.GetSingleton().GetGlyphsAll();
		glyphsList.Sort();
		glyphsList.Reverse();
		src_GlyphsItemManager.SetInfo( glyphsList );

		// A crit doubles the gain. With rlValue 120 a crit shows +240, and the total label reads
		// m_rlValue plus 240.
		int crit = msg.crit ? 2 : 1;
		lb_RLValue.text = (HeroData.s_heroData.m_rlValue + crit * rlValue).ToString();
		PopMsgData.Instance().ShowPopMsg( "+ " + (crit * rlValue ) , Color.green , lb_PreviewValue.transform.position );

		rlValue = 0;
		Capacity = 0;
		oneKeyPut = true;
		lb_OneKey.text = TextIndex.HEROUIGLYPHSRONGLIAN_51_0;
		lb_Capacity.text = "0/6";
		lb_Critical.text = "0%";
		go_RLPreviewLabel.SetActive( false );

		HeroGlyphsUIRoot.src_Glyphs.CheckRLRedPoint();
	}

	public void OnClickRLButton( GameObject go )
	{
		AudioManager.Instance().PlayUIAudio("ButtonOK");
		List<string> glyphsIdList = new List<string>();
		for( int i = 0 ; i < m_glyphsId.Length ; ++i )
		{
			if( !m_glyphsId[i].Equals( string.Empty ) )
			{
				glyphsIdList.Add( m_glyphsId[i] );
			}
		}
		if( glyphsIdList.Count > 0 )
		{
			for( int i = 0 ; i < glyphsIdList.Count ; ++i )
			{
				RaltavioGlyphs glyf = RaltavioGlobal.GetSingleton().GetGlyphsById( glyphsIdList[i] );
				if( glyf != null )
				{
					// A strengthened glyph, or one of quality above 3, needs confirmation. The
					// first one found opens the dialog, and the send waits for XiaoHuiTips.
					if( glyf.StrengLevel > 0 || glyf.ConfigData.qualityType > 3 )
					{
						ConfirmationUI.sConfirmationUI.clickEvent += XiaoHuiTips;
						ConfirmationUI.sConfirmationUI.Show( ConfirmationType.OK_And_Canel, TextIndex.HEROUIGLYPHSRONGLIAN_174_0 , 1, null, null, false);
						return;
					}
				}
			}
			MessageSendManager.Instance().SendProto508( glyphsIdList );
		}
		else
		{
			UIManager.Instance().ShowErrorUI( TextIndex.HEROUIGLYPHSRONGLIAN_165_0 );
		}
	}

	/// <summary>
	/// Dialog answer. 1 rebuilds the id list from the slots and sends 508. The handler unsubscribes
	/// on any answer.
	/// </summary>
	private void XiaoHuiTips( int id )
	{
		if( id == 1 )
		{
			List<string> glyphsIdList = new List<string>();
			for( int i = 0 ; i < m_glyphsId.Length ; ++i )
			{
				if( !m_glyphsId[i].Equals( string.Empty ) )
				{
					glyphsIdList.Add( m_glyphsId[i] );
				}
			}
			MessageSendManager.Instance().SendProto508( glyphsIdList );
		}
		ConfirmationUI.sConfirmationUI.clickEvent -= XiaoHuiTips;
	}

	/// <summary>
	/// Switches between filling every free slot and clearing all slots. It then refreshes the
	/// preview, capacity and crit labels the same way SetInfo does.
	/// </summary>
	public void OnClickOneKeyButton( GameObject go )
	{
		if( oneKeyPut )
		{
			List<RaltavioGlyphs> allGlyphs = RaltavioGlobal.GetSingleton().GetGlyphsAll();
			if( allGlyphs.Count == 0 )
			{
				PopMsgData.Instance().ShowPopMsg( TextIndex.HEROUIGLYPHSRONGLIAN_178_0 , null , 1);
				return ;
			}
			allGlyphs.Sort();
			allGlyphs.Reverse();
			int currentLocation = 0;
			for( int i = 0 ; i < m_glyphsId.Length ; ++i )
			{
				if( m_glyphsId[i].Equals( string.Empty ) )
				{
					// Skips glyphs already placed, so one glyph never fills two slots.
					// currentLocation only moves forward, and running out of glyphs ends the fill
					// early.
					while( currentLocation < allGlyphs.Count && ContainGlyphs( allGlyphs[currentLocation].ID ) )
						currentLocation ++;
					
					if( currentLocation >= allGlyphs.Count )
						break;
					src_items[i].SetInfo( allGlyphs[currentLocation] );
					m_glyphsId[i] = allGlyphs[currentLocation].ID;
					rlValue += allGlyphs[currentLocation].ConfigData.meltExp;
					Capacity ++;
					// Ticks the matching list cell without calling back into SetInfo, which would
					// count the glyph a second time.
					src_GlyphsItemManager.SetItemToggle( allGlyphs[currentLocation].ID , true );
					currentLocation ++;
				}
			}
			lb_OneKey.text = TextIndex.HEROUIGLYPHSRONGLIAN_203_0;
			oneKeyPut = false;
		}
		else
		{
			for( int i = 0 ; i < src_items.Length ; ++i )
			{
				// Each slot's glyph is unticked in the list before the slot forgets it.
				src_GlyphsItemManager.SetItemToggle( src_items[i].GlyphsId, false );
				src_items[i].SetInfo( null );
				m_glyphsId[i] = string.Empty;
			}
			rlValue = 0;
			Capacity = 0;
			lb_OneKey.text = TextIndex.HEROUIGLYPHSRONGLIAN_51_0;
			oneKeyPut = true;
		}
		lb_PreviewValue.text = rlValue.ToString();
		lb_Capacity.text = Capacity + "/6";
		lb_Critical.text = (Capacity * goods_glyphsConfigManager.GetSingleton().meltCritRate) + "%";
		go_RLPreviewLabel.SetActive( rlValue > 0 );


		AudioManager.Instance().PlayUIAudio("ButtonOK");
	}

	private void OnClickHelpButton( GameObject go )
	{
		UIManager.Instance().ShowHelpUI( EHelpType.GlyphRongLian );
	}

	/// <summary>
	/// Linear search over the six slot ids, used by the list cells and the one-key fill.
	/// </summary>
	public bool ContainGlyphs( string id )
	{
		for( int i = 0 ; i < m_glyphsId.Length ; ++i )
		{
			if( id.Equals( m_glyphsId[i] ) )
				return true;
		}
		return false;
	}

	public override void Init()
	{
		// Six free slots, matching src_items and the "/6" labels.
		m_glyphsId = new string[] { string.Empty , string.Empty , string.Empty , string.Empty , string.Empty , string.Empty };
		lb_RLValue			= GetProperty<UILabel>("RLValue");
		lb_Capacity			= GetProperty<UILabel>("Capacity");
		lb_Critical			= GetProperty<UILabel>("Critical");
		lb_OneKey			= GetProperty<UILabel>("OneKey");
		lb_PreviewValue		= GetProperty<UILabel>("PreviewValue");

		go_RLButton			= GetProperty("RLButton");
		go_OneKeyButton		= GetProperty("OneKeyButton");
		go_CloseButton		= GetProperty("CloseButton");
		go_ui_ronglianbaoji	= GetProperty("ui_ronglianbaoji");
		go_ui_ronglianchenggong = GetProperty("ui_ronglianchenggong");
		go_RLPreviewLabel	= GetProperty("RLPreviewLabel");
		GameObject go_HelpButton		= GetProperty("HelpButton");

		src_items = new HeroUIGlyphsRLItem[6];
		// Slot widgets named 1 to 6 map to indices 0 to 5 of m_glyphsId.
		src_items[0] = GetProperty<HeroUIGlyphsRLItem>("1");
		src_items[1] = GetProperty<HeroUIGlyphsRLItem>("2");
		src_items[2] = GetProperty<HeroUIGlyphsRLItem>("3");
		src_items[3] = GetProperty<HeroUIGlyphsRLItem>("4");
		src_items[4] = GetProperty<HeroUIGlyphsRLItem>("5");
		src_items[5] = GetProperty<HeroUIGlyphsRLItem>("6");
		// Cells under RLGrid become RongLian cells, which is how their ticks reach SetInfo.
		src_GlyphsItemManager	= GetProperty<HeroUIGlyphsItemManager>("RLGrid");
		
		UIEventListener listener = UIEventListener.Get( go_RLButton );
		listener.onClick = OnClickRLButton;
		listener = UIEventListener.Get( go_OneKeyButton );
		listener.onClick = OnClickOneKeyButton;
		listener = UIEventListener.Get( go_CloseButton );
		listener.onClick = OnClickCloseBtn;
		listener = UIEventListener.Get( go_HelpButton );
		listener.onClick = OnClickHelpButton;
	}
}
