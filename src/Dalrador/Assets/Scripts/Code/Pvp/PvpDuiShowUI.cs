/*
 * Hosts the opponent list: four target items, the player's fight score, a refresh button, and two
 * detail panels for info and fight. Init adds and initialises every child component once, using
 * m_DuiShouFightScore as its guard. Rrefresh then fills the items from PvpUIData2, and the refresh
 * button requests new opponents with a GETOTHER message.
 */
using UnityEngine;

public class PvpDuiShowUI : MonoBehaviour
{
    PvpOPITemUI[] m_Ops = new PvpOPITemUI[4];
    UILabel m_DuiShouFightScore;
    GameObject m_RereshDuishou;
    PvpDuiShouInfonUI m_ShowInfo;
    PvpDuiShouFightUI m_FightInfo;
    
    /// <summary>
    /// Disabling the list also hides both detail panels, so they start hidden the next time the
    /// list is shown.
    /// </summary>
    void OnDisable()
    {
        m_ShowInfo.gameObject.SetActive(false);
        m_FightInfo.gameObject.SetActive(false);
    }

    public void ShowFight()
    {
        // The panel is activated first and then filled; its widgets were already bound by Init.
        m_FightInfo.gameObject.SetActive( true );
        m_FightInfo.Show();
    }
    public void ShowInfo()
    {
        m_ShowInfo.gameObject.SetActive( true );
        m_ShowInfo.Show();
    }

    public void Init()
    {
        if( m_DuiShouFightScore == null  )
        {
            m_DuiShouFightScore = transform.FindChild("FightShow/Level").GetComponent<UILabel>();
            m_RereshDuishou = transform.FindChild("Refresh").gameObject;
            for( int i = 0 ; i < 4 ; ++i )
            {
                m_Ops[i] = transform.FindChild("Target"+(i+1)).gameObject.AddComponent<PvpOPITemUI>();
                m_Ops[i].m_Index = i;
                m_Ops[i].Init();
            }
            m_ShowInfo = transform.FindChild("Info").gameObject.AddComponent<PvpDuiShouInfonUI>();
            m_ShowInfo.Init();

            m_FightInfo = transform.FindChild("Fight").gameObject.AddComponent<PvpDuiShouFightUI>();
            m_FightInfo.Init();


            UIEventListener.Get(m_RereshDuishou).onClick = OnClickRrefresh;
            
        }
    }

    public void Rrefresh()
    {
        m_DuiShouFightScore.text = PvpUIData2.Instance().m_FightScore.ToString();
        // m_OpPlayers must hold at least four entries, and item i shows m_OpPlayers[i].
        for( int i = 0 ; i < 4 ; ++i )
        {
            m_Ops[i].InitByData(PvpUIData2.Instance().m_OpPlayers[i]);
        }
    }

    void OnClickRrefresh( GameObject _F )
    {
        PvpUIData2.Instance().SendPvpUiMsg(PVPUIMSG2.GETOTHER);
    }
	// Use this for initialization
	void Start () {
        Init();
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
