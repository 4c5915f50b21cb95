/*
 * One entry in the member picker. Init fills the icon, level, quality and stars from
 * LevelSelectData, and greys the entry when PvpUIData2 reports the member already in a lineup.
 * Clicking an available entry finds the first team with room and picks a slot by attack range. It
 * then writes the case ID into the shared lineup and reports the edit with SetModifyLineUp.
 */
using UnityEngine;
using System;
using arena;

public class MemberSelectUI2 : MonoBehaviour {

    public UILabel m_Level;
    public GameObject m_BG;
    public GameObject m_Star;
    public UISprite m_Icon;
    public UISprite m_Qulity;
	/// <summary>
	/// m_castID is the value written into lineup slots; m_ID is the key used for ActorDataManager
	/// lookups.
	/// </summary>
	public int m_castID = 0;
	public int m_ID = 0;

    /// <summary>
    /// 0 means the member is free to place and 1 means it is already in a lineup; set by Init.
    /// </summary>
    public int m_SelectType = 0;
    public GameObject m_Gray;

    void Awake()
    {
        InitSprites();
        
    }
    void InitSprites()
    {
        if (m_Icon == null)
        {
            m_Level = this.transform.FindChild("Sprite/Level").GetComponent<UILabel>();
            m_BG = this.transform.FindChild("BG").gameObject; 
            m_Star = this.transform.FindChild("Stars").gameObject;
            m_Icon = this.transform.FindChild("Icon").GetComponent<UISprite>();
            m_Qulity = this.transform.FindChild("Quality").GetComponent<UISprite>();
            m_Gray = this.transform.FindChild("Gray").gameObject;
			UIEventListener.Get(m_BG).onClick = OnClickGo;
        }
    }

	void OnClickGo(GameObject _Go)
	{
		if (m_SelectType == 1) {
			PopMsgData.Instance().ShowPopMsg (TextIndex.WuFaShangChang, null, 1.0f);
		} else {
			// Placement stops once the current lineups hold nine members.
			if (PvpUIData2.Instance ().GetCurTeamNum () >= 9) {
				PopMsgData.Instance().ShowPopMsg (TextIndex.PVP2_ERR_MAX, null, 1.0f);
			} else {
				var curTeamLineup = PvpUIData2.Instance ().GetcurTeamLineUp ();
				int index = 0;
				int PosStart = 0;
				arena_team.TeamLineup _TeamLineUp = null;
				// Takes the first lineup in list order that has under three members and under six
				// slots once locked positions are added. For example, 2 members plus 4 locked
				// slots makes 6, so that team is skipped. Positions are list index * 6 + slot. A
				// null entry counts as empty and ends the search with no team, which shows the
				// full message.
				for (int i = 0; i < curTeamLineup.Count; i++) {
					var team = curTeamLineup [i];
					int IntendCount = 0;
					int LockCount = 0;
					if (team != null) {
						for (int j = 0; j < team.lineup.Count; j++) {
							int ActorID = team.lineup [j];
							int curPos = i * 6 + j;
							if (ActorID > 0) {
								IntendCount += 1;
							}
							if (PvpUIData2.Instance ().GetCurLockList ().Contains (curPos)) {
								LockCount += 1;
							}
						}
					}
					if (IntendCount >= 3) {
						continue;
					}
					if (IntendCount + LockCount >= 6) {
						continue;
					}
					index = i;
					_TeamLineUp = team;
					PosStart = 6 * i;
					break;
				}
				if (_TeamLineUp == null) {
					PopMsgData.Instance().ShowPopMsg (TextIndex.PVP2_ERR_MAX2, null, 1.0f);
				} else {
					int FinalPos = -1;
					ActorData _ActorData = ActorDataManager.Instance ().GetActorData (m_ID);
					if (_ActorData != null) {
						// Far-range actors try back slots 3-5 before front slots 0-2, and other
						// actors the reverse. A slot needs a 0 entry and a position that is not in
						// the lock list.
						if (_ActorData.m_Range == RangeType.Far) {
							for (int i = 3; i <= 5; i++) {
								int CurPos = PosStart + i;
								int ActorID = _TeamLineUp.lineup [i];
								if (ActorID == 0) {
									if (!PvpUIData2.Instance ().GetCurLockList ().Contains (CurPos)) {
										FinalPos = i;
										break;
									}
								}
							}
							if (FinalPos == -1) {
								for (int i = 0; i <= 2; i++) {
									int CurPos = PosStart + i;
									int ActorID = _TeamLineUp.lineup [i];
									if (ActorID == 0) {
										if (!PvpUIData2.Instance ().GetCurLockList ().Contains (CurPos)) {
											FinalPos = i;
											break;
										}

									}
								}
							}
						} else {
							for (int i = 0; i <= 2; i++) {
								int CurPos = PosStart + i;
								int ActorID = _TeamLineUp.lineup [i];
								if (ActorID == 0) {
									if (!PvpUIData2.Instance().GetCurLockList().Contains(CurPos)) {
										FinalPos = i;
										break;
									}
								}
							}
							if (FinalPos == -1) {
								for (int i = 3; i <= 5; i++) {
									int CurPos = PosStart + i;
									int ActorID = _TeamLineUp.lineup[i];
									if (ActorID == 0) {
										if (!PvpUIData2.Instance().GetCurLockList().Contains(CurPos)) {
											FinalPos = i;
											break;
										}
									}
								}
							}
						}
					}
					// With no ActorData or no usable slot, the click changes nothing and shows no
					// message.
					if (FinalPos != -1) {

						var curActorTeamInfo = curTeamLineup [index];
						curActorTeamInfo.lineup [FinalPos] = this.m_castID;
						PvpUIData2.Instance ().SetModifyLineUp ();
					}



				}

			}
		}
	}
    
    public void Init(LevelSelectData _fData)
    {
        InitSprites();
        m_Icon.spriteName = _fData.m_Icon.ToString();
		m_castID = _fData.m_CaseID;
		m_ID = _fData.m_ID;
        m_Level.text =  _fData.GetLevel().ToString();
        m_Qulity.spriteName = UtilTools.GetHeadBGByQulity(_fData.GetQulity());
        UtilTools.ResizeHeroStarNew(m_Star, _fData.GetStar());
        m_SelectType = 0; 
		if (PvpUIData2.Instance().IsActorLineUp(m_castID))
        {
            m_SelectType = 1;
        }
        m_Gray.SetActive(m_SelectType != 0);
    }
}
