/*
 * Fills one opponent row of a PvP list from an ArenaRoleItem and reports clicks on the row to
 * PvpUIData2 by storing the row's index and setting a window flag. Init must run before
 * InitByData, because the widget fields stay null until Init looks them up; Start also calls Init.
 */
using UnityEngine;
using hero;

public class PvpOPITemUI : MonoBehaviour 
{
	private UISprite m_Icon;
	private UISprite m_IconBG;
	private UILabel m_Level;
	private UILabel m_Title;
	private UILabel m_Name;	
	private UILabel m_Rank;
	private UILabel m_Score;
	private UILabel m_FightCount;
	private GameObject m_FightButton;

	public int m_Index ;

	public PvpOPITemUI()
	{
	}

	public void Init()
	{
		// Checking m_Icon makes the lookups and click wiring run only once, so a later call from
		// Start does not repeat them.
		if( m_Icon == null )
		{
			m_Icon = transform.FindChild("Head").GetComponent<UISprite>();
			m_IconBG = m_Icon.transform.FindChild("Quality").GetComponent<UISprite>();
			m_Level = transform.FindChild("level/Level").GetComponent<UILabel>();
			m_Title = transform.FindChild("Title").GetComponent<UILabel>();
			m_Name = transform.FindChild("Name").GetComponent<UILabel>();
	
			m_Rank = transform.FindChild("Normal/Level").GetComponent<UILabel>();
			// The child named Score shows battleScore, while Normal/Score shows curScore.
			m_FightCount = transform.FindChild("Score").GetComponent<UILabel>();
			m_Score = transform.FindChild("Normal/Score").GetComponent<UILabel>();
			m_FightButton = transform.FindChild("Fight").gameObject;
	
			UIEventListener.Get(m_FightButton).onClick = OnClickFight;
			UIEventListener.Get(m_Icon.gameObject).onClick = OnClickDetail;
		}
	}

	public void InitByData( ArenaRoleItem _Item )
	{
		m_Icon.spriteName = _Item.icon.ToString();
		m_IconBG.spriteName = _Item.iconFrame.ToString();
		m_Level.text = _Item.roleLevel.ToString();

		int  score = _Item.curScore;			
		Section_Data data = Pvp2DataManager.Instance().GetSectionData( score );
		// If no section matches curScore, the title keeps whatever text it showed before.
		if( data != null )
		{
			m_Title.text = data.m_Name;
		}

		m_Name.text = _Item.roleName;		
		m_Rank.text = _Item.rank.ToString();
		m_FightCount.text = _Item.battleScore.ToString() ;	
		m_Score.text = _Item.curScore.ToString(); 
	}

	void OnClickFight( GameObject _fight )
	{
		// The owner of the row must set m_Index first. This handler and OnClickDetail differ only
		// in the flag they set.
		PvpUIData2.Instance().SetSelect( m_Index );
		PvpUIData2.Instance().SetFlag( PvpWindowFlags.First_Fight , 0 );
	}
	void OnClickDetail( GameObject _fight )
	{
		PvpUIData2.Instance().SetSelect( m_Index );
		PvpUIData2.Instance().SetFlag( PvpWindowFlags.OpenOppDetailFlag , 0 );
	}
	
	void Start() 
	{
		Init();
	}
}
