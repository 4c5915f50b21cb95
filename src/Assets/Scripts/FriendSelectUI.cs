/*
 * Binds one friend row. It finds its icon, labels and Go button once, and shows a friend's icon,
 * level, battle score and name. A click stores that friend's role ID as the invite target and
 * sends the team invite message.
 */
using UnityEngine;
using social;

public class FriendSelectUI : MonoBehaviour
{
	UISprite m_Icon = null;
	UISprite m_Qulity = null;
	UILabel m_Level = null;
	UILabel m_score = null;
    UILabel m_HeroName = null;
	GameObject m_Go = null;

	int m_HeroID = 0;

	void Awake()
	{
		InitSprites();
	}

	void InitSprites()
	{
		if (m_Icon == null)
		{
			// The child named 0 is the root for all other widgets; the m_Icon null check keeps
			// this lookup to a single run even though Init calls it again.
			m_Icon = transform.FindChild("0").GetComponent<UISprite>();
			m_Qulity = m_Icon.transform.FindChild("Quality").GetComponent<UISprite>();
			m_Level = m_Icon.transform.FindChild("Level").GetComponent<UILabel>();
            m_HeroName = m_Icon.transform.FindChild("Name").GetComponent<UILabel>();
            m_Go = m_Icon.transform.FindChild("Go").gameObject;
			m_score = m_Icon.transform.FindChild("Score").GetComponent<UILabel>();
			UIEventListener.Get(m_Go).onClick = OnClickGo;
		}
	}

	void OnClickGo(GameObject _Go)
	{
		// m_HeroID holds the roleId from the last Init, so the invite targets the friend currently
		// bound to this row.
		TeamUIData.Instance().m_InviteID = m_HeroID;
        TeamUIData.Instance().SendTeamUiMsg(TEAMUIMSG.INVITE);
        TeamUIData.Instance().SetFlag(TeamMSG.INVITE, true);
	}

	public void Init(SocialFriendSimpleItem _fData)
	{
        InitSprites();
		m_Icon.spriteName = _fData.icon.ToString();
		m_HeroID = _fData.roleId;
		// Level 12 shows as "LV.12".
		m_Level.text = "LV." + _fData.level;
		m_score.text = _fData.battleScore.ToString();
        m_HeroName.text = _fData.name;
	}
}
