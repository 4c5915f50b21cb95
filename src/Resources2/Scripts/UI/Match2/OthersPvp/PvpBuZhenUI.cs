/*
 * Runs a PvP lineup panel with three teams of six slots, a tactic skill display and attack/defence
 * tabs. Init looks up child widgets and wires click handlers once, and RefreshSkill and
 * RefreshTeam call it first, so they work even before Start. RefreshTeam copies server lineups
 * into the 18 slot widgets and records each team's state in PvpUIData2.m_isTeamEmpty and
 * m_TeamIDs. OnClickB reads both of these to decide whether a team button fills that team or
 * clears it. Edits go straight into the shared list from GetcurTeamLineUp and are then reported
 * with SetModifyLineUp.
 */
using arena;
using System.Collections.Generic;
using UnityEngine;

public class PvpBuZhenUI : MonoBehaviour
{
    private UISprite m_BuZhenSkillIcon;
    private UILabel m_BuZhenSkillName;
    private UILabel m_BuZHenSkillLabel;
    private GameObject m_AdjustBtn;
    private GameObject m_AtkBtn;
    private GameObject m_defBtn;
    private GameObject m_ZhanShuInfo;
    private UILabel m_ZhanShuName;
    private UILabel m_ZHanShuDes;

    private GameObject m_Team;
    private GameObject m_TeamPanel;
    private MemberSelectManager2 m_TeamSelectManager;
    private GameObject[] m_Heads = new GameObject[3];
    private UISprite[] m_Icons = new UISprite[3];
    private UILabel[] m_Levels = new UILabel[3];
    private GameObject[] m_Stars = new GameObject[3];

    /// <summary>
    /// Slot widgets are indexed by team * 6 + slot, so team 1 slot 4 is entry 10. Each widget's
    /// m_Pos holds that same index, which is also the value kept in the lock list.
    /// </summary>
    private PvpUpMember2[] m_Teams = new PvpUpMember2[18];
    private UILabel[] m_TeamFights = new UILabel[3];
    private GameObject[] m_FightButtons = new GameObject[3];
    //队伍ID对应的编号
    public int[] m_TeamIDs = new int[3];
    /// <summary>
    /// Scratch lists for one auto-fill in OnClickB: the case IDs placed so far and the flat
    /// positions they took. They stop a pass from placing a member twice or reusing a slot, and are
    /// cleared at the start of each fill.
    /// </summary>
    private List<int> m_tempMemberList = new List<int>();
    private List<int> m_tempPosList = new List<int>();

    public void Init()
    {
        // The skill icon doubles as the done flag, so the lookups and AddComponent calls below run
        // only once.
        if (m_BuZhenSkillIcon == null)
        {
            m_BuZhenSkillIcon = this.transform.FindChild("Skill/SkillBG/Icon").GetComponent<UISprite>();
            m_BuZHenSkillLabel = this.transform.FindChild("Skill/SkillBG/Label2").GetComponent<UILabel>();
            m_BuZhenSkillName = this.transform.FindChild("Skill/Label").GetComponent<UILabel>();
            m_AdjustBtn = this.transform.FindChild("Skill/FreshButton").gameObject;
            m_AtkBtn = this.transform.FindChild("Right/Attack").gameObject;
            m_defBtn = this.transform.FindChild("Right/Defence").gameObject;
			UIEventListener.Get(m_AdjustBtn).onClick = OnClickAdjust;
            UIEventListener.Get(m_AtkBtn).onClick = OnClickAtk;
            UIEventListener.Get(m_defBtn).onClick = OnClickDef;

            m_Team = this.transform.FindChild("Team").gameObject;
            m_TeamPanel = this.transform.FindChild("Team/Panel").gameObject;
            // Children 0-5 under Team1, Team2 and Team3 become slots 0-5, 6-11 and 12-17.
            for (int i = 0; i < 6; i++)
            {
                m_Teams[i] = this.transform.FindChild("Team1/Panel/" + i).gameObject.AddComponent<PvpUpMember2>();
                m_Teams[i + 6] = this.transform.FindChild("Team2/Panel/" + i).gameObject.AddComponent<PvpUpMember2>();
                m_Teams[i + 12] = this.transform.FindChild("Team3/Panel/" + i).gameObject.AddComponent<PvpUpMember2>();

                m_Teams[i].m_Pos = i;
                m_Teams[i + 6].m_Pos = i + 6;
                m_Teams[i + 12].m_Pos = i + 12;
            }
            for (int i = 0; i < 3; i++)
            {
                m_FightButtons[i] = this.transform.FindChild("Team" + (i + 1) + "/Button").gameObject;
                m_TeamFights[i] = this.transform.FindChild("Team" + (i + 1) + "/Score/Score").GetComponent<UILabel>();
            }
            UIEventListener.Get(m_FightButtons[0]).onClick = OnClickButton1;
            UIEventListener.Get(m_FightButtons[1]).onClick = OnClickButton2;
            UIEventListener.Get(m_FightButtons[2]).onClick = OnClickButton3;
        }
    }
    public void RefreshTab()
    {
        // A value of 0 marks the defence lineup and turns the Defence label red. Any other value
        // turns the Attack label red instead, matching ChangeLine(0) and ChangeLine(1) in the
        // click handlers.
        if (PvpUIData2.Instance().m_curLineUp == 0)
        {
            m_defBtn.transform.GetChild(0).GetComponent<UILabel>().color = Color.red;
            m_AtkBtn.transform.GetChild(0).GetComponent<UILabel>().color = Color.white;
        }
        else
        {
            m_defBtn.transform.GetChild(0).GetComponent<UILabel>().color = Color.white;
            m_AtkBtn.transform.GetChild(0).GetComponent<UILabel>().color = Color.red;
        }
    }
    public void RefreshSkill(Tactics_Data _Data)
    {
        Init();
        // A null tactic blanks the icon, name and description.
        if (_Data == null)
        {
            m_BuZhenSkillIcon.spriteName = string.Empty;
            m_BuZhenSkillName.text = string.Empty;
            m_BuZHenSkillLabel.text = string.Empty;
        }
        else
        {
            m_BuZhenSkillIcon.spriteName = _Data.m_Icon.ToString();
            m_BuZhenSkillName.text =_Data.m_Name;
            m_BuZHenSkillLabel.text = _Data.m_Des;
        }
    }

    public void RefreshTeam(List<arena_team.TeamLineup> _Team)
    {
        Init();
        if (_Team != null)
        {
            // For each team index 0-2, looks for the lineup whose id equals that index. Entries in
            // lineup are case IDs, with 0 for an empty slot, and are written into slot widgets
            // Index + k.
            for (int i = 0; i < 3; i++)
            {
                int Index = i * 6;
                bool IsFind = false;
                for (int j = 0; j < _Team.Count; j++)
                {
                    arena_team.TeamLineup _TempTeam = _Team[j];
                    if (_TempTeam.id == i)
                    {
                        IsFind = true;
                        int TeamNumber = 0;
                        float Fight = 0;
						m_TeamIDs[i] = _TempTeam.id;
                        for (int k = 0; k < _TempTeam.lineup.Count; k++)
                        {
                            int ActorID = _TempTeam.lineup[k];
                            if (ActorID == 0)
                            {
                                m_Teams[Index + k].Set(null);
                            }
                            else
                            {
                                var mLdata = LevelSelectDataManager.Instance().GetLevelSelectDatabyCaseID(ActorID);
                                m_Teams[Index + k].Set(mLdata);
                                // Power is summed over the filled slots. A team that adds up to 0
                                // shows NA; otherwise the sum is truncated to int, so 1234.8 shows
                                // 1234.
                                Fight += ActorInfo.GetLdataFight(mLdata, false);
                                TeamNumber++;

                            }
                        }

                        // m_isTeamEmpty codes: 2 means the lineup exists and has members, so the
                        // button offers to clear it. 1 means it exists but every slot is 0, and 0
                        // (set below) means there is no lineup with that id. OnClickB clears only
                        // on 2 and creates a new lineup only on 0.
                        if (TeamNumber > 0)
                        {
                            m_FightButtons[i].transform.FindChild("Title").GetComponent<UILabel>().text = TextIndex.YIJIAN_XIA;
                            PvpUIData2.Instance().m_isTeamEmpty[i] = 2;
							
                        }
                        else
                        {
                            m_FightButtons[i].transform.FindChild("Title").GetComponent<UILabel>().text = TextIndex.YIJIAN_SHANG;
                            PvpUIData2.Instance().m_isTeamEmpty[i] = 1;
                        }
                        if (Fight == 0)
                        {
                            m_TeamFights[i].text = "NA";
                        }
                        else
                        {
                            m_TeamFights[i].text = ((int)Fight).ToString();
                        }
                        break;
                    }
                }
                // With no lineup for this team, all six slots go blank and m_TeamIDs gets -1.
                if (!IsFind)
                {
                    for (int m = 0; m < 6; m++)
                    {
                        m_Teams[Index + m].Set(null);
                    }
                    m_FightButtons[i].transform.FindChild("Title").GetComponent<UILabel>().text = TextIndex.YIJIAN_SHANG;
                    PvpUIData2.Instance().m_isTeamEmpty[i] = 0;
                    m_TeamFights[i].text = "NA";
					m_TeamIDs [i] = -1;

                }
            }
        }

        // When _Team is null the slots keep what they showed; only the member list is rebuilt and
        // scrolled back to its start.
        if (m_TeamSelectManager == null)
        {
            m_TeamSelectManager = m_TeamPanel.transform.FindChild("View").gameObject.AddComponent<MemberSelectManager2>();

        }
        m_TeamSelectManager.InitByData();
        var m_DragC = m_TeamSelectManager.transform.parent.GetComponent<UIScrollView>();
        m_DragC.ResetPosition();

    }

    void Start()
    {
        Init();
    }

    void Update()
    {

    }
	/// <summary>
	/// Handles the button for team Index (0-2). Unless the team is recorded as having members
	/// (state 2), it auto-fills up to three members into free slots; otherwise it empties the team.
	/// Both paths edit the shared lineup and end with SetModifyLineUp.
	/// </summary>
	void OnClickB(int Index){
		int ISTeamEmpty = PvpUIData2.Instance().m_isTeamEmpty[Index];
			if (ISTeamEmpty != 2) {
				// Counts the locked flat positions of this team, Index * 6 to Index * 6 + 5. When
				// all six are locked there is nowhere to place anyone.
				int lockCount = 0;
				for (int i = 0; i < 6; i++) {
					if (PvpUIData2.Instance().GetCurLockList().Contains(Index * 6 + i)) {
						lockCount++;
					}
				}
				if (lockCount == 6) {
					PopMsgData.Instance ().ShowPopMsg (TextIndex.PVP2_ERR_MAX2, null, 1.0f);
					return;
				}
					bool isEmpty = true;
				// Looks for any member whose case ID is not already in the current member list; if
				// there is none, the fill stops with a message.
				int count = LevelSelectDataManager.m_LevelSelectData.Count;
				for (int i = count-1; i >=0 ; i--) {
					int caseID  = LevelSelectDataManager.m_LevelSelectData [i].m_CaseID;
					if (!PvpUIData2.Instance().GetCurMemberList().Contains(caseID)){
						isEmpty = false;
						break;
					}

				}
				if(isEmpty){
					PopMsgData.Instance ().ShowPopMsg (TextIndex.PVP2_ERR_MAX3, null, 1.0f);
					return;
				}


					arena_team.TeamLineup CurActorTeamInfo = null;
					// In state 0 there is no lineup with this id yet, so one is built with six 0
					// entries and inserted. The insert position stays 0 unless an existing lineup
					// has a larger id, in which case it is Index - 1, clamped at 0. For example,
					// Index 1 with team 2 present inserts at 0.
					if (ISTeamEmpty == 0) {
						CurActorTeamInfo = new arena_team.TeamLineup ();
						CurActorTeamInfo.id = Index;
						for (int i = 0; i < 6; i++) {
							CurActorTeamInfo.lineup.Add (0);
						}
						int InsertIndex = 0;
						var curTeamLineup = PvpUIData2.Instance().GetcurTeamLineUp();
						for (int i = 0; i < curTeamLineup.Count; i++) {
							var team = curTeamLineup [i];
							if (team != null) {
								if (team.id > Index) {
									InsertIndex = Index - 1;
									break;
								}
							}
						}
						if (InsertIndex < 0) {
							InsertIndex = 0;
						}
						curTeamLineup.Insert (InsertIndex, CurActorTeamInfo);
					} else {
						// State 1, and any other value that is not 2, reuses the existing lineup
						// whose id equals Index.
						var curTeamLineup = PvpUIData2.Instance().GetcurTeamLineUp();
						for (int i = 0; i < curTeamLineup.Count; i++) {
							var team = curTeamLineup [i];
							if (team != null) {
								if (team.id == Index) {
									CurActorTeamInfo = team;
									break;
								}
							}

						}
					}
					//获得当前队伍的信息。
					m_tempMemberList.Clear();
					m_tempPosList.Clear();
					int PosStart = 6 * Index;
					// Places at most three members and never more than the number of unlocked
					// slots. For example, 4 locked slots allow 2, and 1 locked slot allows 3.
					int IntendCount = 6 - lockCount;
					if (IntendCount > 3) {
						IntendCount = 3;
					}
					// Each round walks the member list in order and takes the first member that
					// was neither placed in this pass nor already in the current member list. If
					// no such member remains, IsAllFind stays true and the rounds end early.
					for (int i = 0; i < IntendCount; i++) {
						bool IsAllFind = true; 
						for (int j = 0; j < LevelSelectDataManager.m_LevelSelectData.Count; j++) {
							LevelSelectData _Data = LevelSelectDataManager.m_LevelSelectData [j];
							int CaseID = _Data.m_CaseID;
							if (m_tempMemberList.Contains (CaseID)) {
								//如果已经在我的临时列表里，则不考虑了。
								continue;
							}
							if (PvpUIData2.Instance ().GetCurMemberList().Contains (CaseID)) {
								//如果已经在我的队伍中，则不考虑了。
								continue;
							}
							IsAllFind = false;
							int FinalPos = -1;
							int CurPos = 0;
							ActorData _ActorData = ActorDataManager.Instance ().GetActorData (_Data.m_ID);
							if (_ActorData != null) {
								// Far-range actors try back slots 3-5 first, then front slots 0-2;
								// all other actors try the front first. A slot counts as free when
								// its lineup entry is 0 and its flat position was not taken
								// earlier in this pass.
								if (_ActorData.m_Range == RangeType.Far) {
									for (int k = 3; k <= 5; k++) {
										CurPos = PosStart + k;
										int ActorID = CurActorTeamInfo.lineup [k];
										if (ActorID == 0) {
											if (!m_tempPosList.Contains (CurPos)) {
												FinalPos = k;
												break;
											}
									
										}
									}
									if (FinalPos == -1) {
										for (int k = 0; k <= 2; k++) {
											CurPos = PosStart + k;
											int ActorID = CurActorTeamInfo.lineup [k];
											if (ActorID == 0) {
												if (!m_tempPosList.Contains (CurPos)) {
													FinalPos = k;
													break;
												}
											
											}
										}
									}
								} else {
									for (int k = 0; k <= 2; k++) {
										CurPos = PosStart + k;
										int ActorID = CurActorTeamInfo.lineup [k];
										if (ActorID == 0) {
											if (!m_tempPosList.Contains (CurPos)) {
												FinalPos = k;
												break;
											}

										}
									}
									if (FinalPos == -1) {
										for (int k = 3; k <= 5; k++) {
											CurPos = PosStart + k;
											int ActorID = CurActorTeamInfo.lineup [k];
											if (ActorID == 0) {
												if (!m_tempPosList.Contains (CurPos)) {
													FinalPos = k;
													break;
												}
											
											}
										}
									}
								}
							}
							// A member with no ActorData or no free slot is passed over, and the
							// next candidate is tried. On success CurPos still holds PosStart +
							// FinalPos, because the slot search broke out right after setting
							// both.
							if (FinalPos != -1) {
								//添加到我的队伍中。
								m_tempPosList.Add (CurPos);
								m_tempMemberList.Add (CaseID);
								CurActorTeamInfo.lineup [FinalPos] = CaseID;
								break;
							}

			
						}
						if (IsAllFind == true) {
                            //直接中断
                            break;
                        }
					}
					PvpUIData2.Instance ().SetModifyLineUp ();
			} else {
				// State 2 zeroes every slot of the lineup whose id matches the one RefreshTeam
				// stored for this index. The lineup itself stays in the list.
				int TeamID = m_TeamIDs[Index];
				var curTeamLineup = PvpUIData2.Instance().GetcurTeamLineUp();
				for (int i = 0; i < curTeamLineup.Count; i++) {
					var team = curTeamLineup[i];
					if (team != null) {
						if (team.id == TeamID) {
							for (int j = 0; j < team.lineup.Count; j++) {
								team.lineup[j] = 0;
							}
						}
					}
				}
				PvpUIData2.Instance ().SetModifyLineUp ();
			}
	}

    private void OnClickButton1(UnityEngine.GameObject _C)
    {
		OnClickB (0);
    }

	private void OnClickButton2(UnityEngine.GameObject _C)
	{
		OnClickB (1);
	}

	private void OnClickButton3(UnityEngine.GameObject _C)
	{
		OnClickB (2);
	}

    private void OnClickAdjust(UnityEngine.GameObject _C)
    {
        // Sets the skill type to 1 before switching to the skill page.
        PvpUIData2.Instance().m_curSkilType = 1;
        PvpUIData2.Instance().ChangePage(PVPUIPAGE.SKILL);
    }
    private void OnClickAtk(UnityEngine.GameObject _C)
    {
        // When the defence lineup is shown and GetCurLineUpState returns 1, the switch goes
        // through CheckSetNextState(3) instead of ChangeLine. OnClickDef mirrors this with state
        // 2.
        if (PvpUIData2.Instance().m_curLineUp == 0 && PvpUIData2.Instance().GetCurLineUpState() == 1)
        {
            PvpUIData2.Instance().CheckSetNextState(3);
        }
        else
        {
            PvpUIData2.Instance().ChangeLine(1);
        }
    }
    private void OnClickDef(UnityEngine.GameObject _C)
    {

        if (PvpUIData2.Instance().m_curLineUp == 1 && PvpUIData2.Instance().GetCurLineUpState() == 1)
        {
            PvpUIData2.Instance().CheckSetNextState(2);
        }
        else
        {
            PvpUIData2.Instance().ChangeLine(0);
        }
    }

 
}
