/*
 * Shows the current PVP opponent's name, score, level and up to nine hero heads next to the
 * player's own three attack lineups. It also turns three clicks into a page change, a fight
 * message or hiding the panel. Init looks up the child widgets and binds the clicks, and it must
 * run before Show; Start calls it, and PvpDuiShowUI calls it right after adding the component.
 * Show reads PvpUIData2's current opponent and attack lineups. It then calls the static
 * SetOhterTeamInfo, which mixes the opponent's three hero lists into s_TeamList before filling the
 * heads.
 */
using UnityEngine;
using System.Collections.Generic;
using System;

public class PvpDuiShouFightUI : MonoBehaviour
{
    public UILabel m_OpName;
    public UILabel m_OPVip;
    public UILabel m_OPScroe;
    public UILabel m_OPLevel;
    public UILabel m_OPDes;
    public UILabel m_Score;

    /// <summary>
    /// Nine head slots per side. Show treats each array as three rows of three, so a slot's index
    /// is row * 3 + position.
    /// </summary>
    GameObject[] m_OPTeam = new GameObject[9];
    GameObject[] m_Team = new GameObject[9];
    GameObject m_Adjust;
    GameObject m_Fight;
    GameObject m_BG;

    /// <summary>
    /// Static, so every instance shares it, and each SetOhterTeamInfo call clears and rebuilds it.
    /// </summary>
    public static List<common.HeroInfoItem> s_TeamList = new List<common.HeroInfoItem>();
    public void Init()
    {
        // m_OpName serves as the initialised flag, so a second Init call neither repeats the
        // lookups nor rebinds the click handlers.
        if( m_OpName == null )
        {
            m_OpName = transform.FindChild("Other/Name").GetComponent<UILabel>();
            m_OPVip = transform.FindChild("Other/Vip").GetComponent<UILabel>();
            m_OPScroe = transform.FindChild("Other/Score/level").GetComponent<UILabel>();
            m_OPLevel = transform.FindChild("Other/level/Level").GetComponent<UILabel>();
            m_OPDes = transform.FindChild("Other/Score/Des").GetComponent<UILabel>();
            m_Score = transform.FindChild("MY/Score/level").GetComponent<UILabel>();

            for (int i = 0; i < 9; i++)
            {
                m_OPTeam[i] = transform.FindChild("Heads/Head" + (i + 1)).gameObject;
            }
            for (int i = 0; i < 9; i++)
            {
                m_Team[i] = transform.FindChild("Heads2/Head" + (i + 1)).gameObject;
            }

            m_Adjust = transform.FindChild("Adjust").gameObject;
            m_Fight = transform.FindChild( "Go" ).gameObject;
            m_BG = transform.FindChild("BG").gameObject;
            UIEventListener.Get(m_Adjust).onClick = OnClickAdjust;
            UIEventListener.Get(m_Fight).onClick = OnClickGO;
            UIEventListener.Get(m_BG).onClick = OnClickBG;
        }
    }

	// Use this for initialization
	void Start () {

        Init();
	}

    /// <summary>
    /// Data comes from PvpUIData2, not from parameters, and _OPTeams needs at least nine entries.
    /// With no current opponent, s_TeamList is left empty and the heads keep their previous state.
    /// </summary>
    public static void SetOhterTeamInfo( GameObject[] _OPTeams )
    {
        s_TeamList.Clear();

        if (null != PvpUIData2.Instance().m_curOpPlayer)
        {
            List<common.HeroInfoItem> list1 = PvpUIData2.Instance().m_curOpPlayer.heroItemList;
            List<common.HeroInfoItem> list2 = PvpUIData2.Instance().m_curOpPlayer.secondHeroItems;
            List<common.HeroInfoItem> list3 = PvpUIData2.Instance().m_curOpPlayer.thirdHeroItems;

            int i1 = 0;
            int i2 = 0;
            int i3 = 0;
	    int maxTeamNum = 0;
            if (null != list1)
            {
                maxTeamNum += list1.Count;
            }
            if (null != list2)
            {
                maxTeamNum += list2.Count;
            }
            if (null != list3)
            {
                maxTeamNum += list3.Count;
            }
	


            int leftCount = maxTeamNum;

            // Each pass draws 0..99: 0-33 picks list1, 34-66 picks list2 and 67-99 picks list3. A
            // draw that lands on a null or used-up list takes nothing, and the loop draws again.
            // Each list keeps its own order while the lists are interleaved at random; for
            // example, counts 2, 1 and 0 could give list1[0], list2[0], list1[1].
            while (leftCount > 0)
            {
                int r = UnityEngine.Random.Range(0, 100);
                if (r <= 33)
                {
                    if (null != list1 && i1 < list1.Count)
                    {
                        s_TeamList.Add(list1[i1]);
                        --leftCount;
                        ++i1;
                    }
                }
                else if (r <= 66)
                {
                    if (null != list2 && i2 < list2.Count)
                    {
                        s_TeamList.Add(list2[i2]);
                        --leftCount;
                        ++i2;
                    }
                }
                else
                {
                    if (null != list3 && i3 < list3.Count)
                    {
                        s_TeamList.Add(list3[i3]);
                        --leftCount;
                        ++i3;
                    }
                }
            }

            // Only the first nine mixed heroes can be shown, and slots past the total hero count
            // are hidden.
            for (int i = 0; i < 9; i++)
            {
                if (i < maxTeamNum)
                {
                    _OPTeams[i].SetActive( true );
                    common.HeroInfoItem heroInfo = s_TeamList[i];
                    int leftHeroId = heroInfo.heroId;
                    ActorData leftActorData = ActorDataManager.Instance().GetActorData(leftHeroId);
                    // A hero with no ActorData keeps its slot active but leaves the icon, frame,
                    // level and stars as they were.
                    if (leftActorData != null)
                    {
                        _OPTeams[i].GetComponent<UISprite>().spriteName = leftActorData.m_Icon.ToString();
                        _OPTeams[i].transform.FindChild("Quality").GetComponent<UISprite>().spriteName = UtilTools.GetHeadBGByQulity(heroInfo.quality);
                        _OPTeams[i].transform.FindChild("Sprite/Level").GetComponent<UILabel>().text = heroInfo.level.ToString();
			
			int refineLevel = heroInfo.star;
			UtilTools.ResizeHeroStarNew(_OPTeams[i].transform.FindChild("Stars"),refineLevel);
                    }

                }
                else
                {
                    _OPTeams[i].SetActive(false);
                }
            }

        }
    }

    /// <summary>
    /// The opponent labels change only when an opponent is set. The player's side has one row per
    /// entry in m_AtkLineUps, up to three.
    /// </summary>
    public void Show()
    {
        if ( PvpUIData2.Instance().m_curOpPlayer != null )
        {
            m_OpName.text = PvpUIData2.Instance().m_curOpPlayer.roleName;
            m_OPScroe.text = PvpUIData2.Instance().m_curOpPlayer.battleScore.ToString();
            m_OPLevel.text = PvpUIData2.Instance().m_curOpPlayer.roleLevel.ToString();
        }
        SetOhterTeamInfo(m_OPTeam);
        m_Score.text = PvpUIData2.Instance().m_AtkFight.ToString();

        int count = PvpUIData2.Instance().m_AtkLineUps.Count;
        for( int i = 0 ; i < 3 ; ++i )
        {
            int index = i * 3;
            // Rows with no matching lineup are hidden completely.
            if( i >= count )
            {
                m_Team[0+index].gameObject.SetActive( false );
                m_Team[1+index].gameObject.SetActive( false );
                m_Team[2+index].gameObject.SetActive( false );
                continue;
            }
            // heroindex counts the heroes shown in this row. Zero ids and ids with no
            // LevelSelectData are skipped, so the remaining heroes fill the row from the left.
            int heroindex = 0;

            arena_team.TeamLineup lineup = PvpUIData2.Instance().m_AtkLineUps[i];
            for (int j = 0; j < lineup.lineup.Count; j++)
            {
                int heroID = lineup.lineup[j];
                if( heroID != 0 )
                {
                    LevelSelectData leftHeroData = LevelSelectDataManager.Instance().GetLevelSelectDatabyCaseID(heroID);
                    if (leftHeroData != null)
                    {
                        int destIndex = index + heroindex;
                        m_Team[destIndex].gameObject.SetActive( true );
                        m_Team[destIndex].GetComponent<UISprite>().spriteName = leftHeroData.m_Icon.ToString();
                        m_Team[destIndex].transform.FindChild("Quality").GetComponent<UISprite>().spriteName = UtilTools.GetHeadBGByQulity( leftHeroData.GetQulity() );
                        m_Team[destIndex].transform.FindChild("Sprite/Level").GetComponent<UILabel>().text = leftHeroData.GetLevel().ToString();

                        int refineLevel = leftHeroData.GetStar();
			UtilTools.ResizeHeroStarNew(m_Team[destIndex].transform.FindChild("Stars"),refineLevel);

                        heroindex++;
                    }
                }
            }

            // Hides the unused end of the row; for example, two valid heroes in row 1 hide slot 5.
            for( int s = heroindex ; s < 3 ; ++s )
            {
                m_Team[index+s].gameObject.SetActive( false );
            }

        }

    }

    void OnClickAdjust(GameObject _C)
    {
        PvpUIData2.Instance().ChangePage(PVPUIPAGE.BUZHEN);
        PvpUIData2.Instance().ChangeLine(1);
        PvpUIData2.Instance().m_NeedShowFight = true;
    }

    void OnClickGO(GameObject _F)
    {
        PvpUIData2.Instance().SendPvpUiMsg(PVPUIMSG2.FIGHT);
    }

    /// <summary>
    /// Clicking the background only hides this panel; it sends nothing to PvpUIData2.
    /// </summary>
    void OnClickBG(GameObject _F)
    {
        gameObject.SetActive( false );
    }
}
