/*
 * Plays a scripted dialog. Text placed in m_DisplayContents is split into lines of colon-separated
 * fields (side, actor, text and an optional sound), shown one line per click or per timeout. Each
 * line shows its text in the left or right box, names the speaker, and shows or loads that actor's
 * model under Camera/Actor. After the last line the object deactivates and the cinema loop
 * resumes. Then either the battle moves to a state chosen from the battle type and counters, or,
 * outside battle, the first-guide step advances.
 */
using UnityEngine;

public class CinemaDialogUI : MonoBehaviour {

	public string m_PreActor = string.Empty;

	public  string     m_DisplayContents;

	GameObject  m_Button;
	GameObject  m_Actor;
	GameObject  m_LeftTexture;
	GameObject  m_RightTexture;
	UILabel     m_LeftName;
	UILabel     m_RightName;
	GameObject  m_LeftBottom;
	GameObject  m_RightBottom;
	UILabel     m_LeftContent;
	UILabel     m_RightContent;
	GameObject  m_RightArrow;

	/// <summary>
	/// Field indices into each split dialog line.
	/// </summary>
	const int POSITION = 0;
	const int ACTOR = 1;
	const int CONTANTS = 2;
	const int SOUND = 3;

	public CinemaManager m_Cinema;
	public Battle m_Battle;
	public bool m_Guild;
	
	/// <summary>
	/// Index of the next line to show; ShowDialog increments it after showing a line.
	/// </summary>
	public  int       m_nDialogIndex;
	private string [][] m_pDialogs;
	
	/// <summary>
	/// When true, Update advances automatically after m_MaxTimeTick seconds without a click.
	/// </summary>
	public  bool m_bTimeLimit = false;
	public  float m_TimeTick = 7;
	public  float m_MaxTimeTick = 7;	

	void Start()
	{

	}
	
	void TweenUpOver()
	{
	}
	
	void TweenDownOver()
	{
	}
	
	void Init()
	{
		m_Button = transform.FindChild("Contents/Bottom/Button").gameObject;
		m_LeftTexture = transform.FindChild("Contents/Bottom/LeftTexture").gameObject;
		m_LeftName = m_LeftTexture.transform.FindChild("Name").GetComponent<UILabel>();
		m_RightTexture = transform.FindChild("Contents/Bottom/RightTexture").gameObject;
		m_RightName = m_RightTexture.transform.FindChild("Name").GetComponent<UILabel>();
		
		m_LeftBottom = transform.FindChild("Contents/Bottom/LeftBottom").gameObject;
		m_RightBottom = transform.FindChild("Contents/Bottom/RightBottom").gameObject;
		m_LeftContent = m_LeftBottom.transform.FindChild("content").GetComponent<UILabel>();
		m_RightContent = m_RightBottom.transform.FindChild("content").GetComponent<UILabel>();
		m_RightArrow = m_RightBottom.transform.FindChild("Arrow").gameObject;
		
		m_LeftTexture.SetActive(false);
		m_RightTexture.SetActive(false);
		
		UITexture uiTexture = m_LeftTexture.GetComponent<UITexture>();
		
		// Each portrait starts one texture width outside its laid-out spot, left to the left and
		// right to the right. CinemaTextureMove slides it in whenever it is enabled.
		CinemaTextureMove cLeftTextureMove = m_LeftTexture.AddComponent<CinemaTextureMove>();
		cLeftTextureMove.m_Target = m_LeftTexture.transform.localPosition;
		cLeftTextureMove.m_Original = cLeftTextureMove.m_Target - Vector3.right * uiTexture.width;
		
		CinemaTextureMove cRightTextureMove = m_RightTexture.AddComponent<CinemaTextureMove>();
		cRightTextureMove.m_Target = m_RightTexture.transform.localPosition;
		cRightTextureMove.m_Original = cRightTextureMove.m_Target + Vector3.right * uiTexture.width;
		

		
		m_Actor = transform.FindChild("Camera/Actor").gameObject;
		UIEventListener.Get(m_Button).onClick = OnClickButton;
	}
	
	/// <summary>
	/// Example: "0:1001:Hello:v1" becomes ["0","1001","Hello","v1"]. Because lines split on ':',
	/// dialog text writes colons as '|' and newlines as '$'. Clearing m_DisplayContents stops
	/// Update from parsing again, and the first line is shown at once.
	/// </summary>
	void InitDialogStr()
	{

		string[] dialogs = m_DisplayContents.Trim().Split('\n');
		m_pDialogs = new string[dialogs.Length][];
		int i = 0;
		foreach (string str in dialogs)
		{
			m_pDialogs[i] = dialogs[i].Split(':');
			i++;
		}
		
		m_nDialogIndex = 0;
		m_DisplayContents = string.Empty;
		ShowDialog();
	}
	
	/// <summary>
	/// Linear search over all actor data, comparing each resource ID as text.
	/// </summary>
	ActorData GetActorDataFromResID(string resID)
	{
		foreach (ActorData ad in ActorDataManager.Instance().m_ActorDatas.Values)
		{
			if (ad.m_ResID.ToString() == resID)
			{
				return ad;
			}
		}
		
		return null;
	}
	
	void ShowDialog()
	{
		// The sound field is optional and is played only when the line has a fourth field.
		if ( SOUND < m_pDialogs[m_nDialogIndex].Length )
		{
			AudioManager.Instance().PlayGuideAudio(m_pDialogs[m_nDialogIndex][SOUND].Trim());
		}
		
		string m_Cotents = m_pDialogs[m_nDialogIndex][CONTANTS];
		string m_Player = string.Empty;

		m_Cotents = m_Cotents.Replace('|', ':');
		m_Cotents = m_Cotents.Replace('$', '\n');

		// A newline goes after the first colon. Example: "Ann|Hi" becomes "Ann:Hi" and then
		// "Ann:\nHi". In guild or first-guide mode this splits into m_Player "Ann" and text "Hi",
		// because +2 skips both the colon and the newline.
		int indexOfLeft = m_Cotents.IndexOf(":");
		if (indexOfLeft != -1)
		{
			m_Cotents = m_Cotents.Insert(indexOfLeft + 1, "\n");
		}

		if (m_Guild || GameManager.s_InFirstGuide)
		{
			indexOfLeft = m_Cotents.IndexOf(":");
			if (indexOfLeft != -1)
			{
				m_Player = m_Cotents.Substring(0, indexOfLeft);
				m_Cotents = m_Cotents.Substring(indexOfLeft + 2);
			}
		}

		m_LeftContent.text = m_Cotents;
		m_RightContent.text = m_Cotents;
		
		string actorID = m_pDialogs[m_nDialogIndex][ACTOR];
		
		// Actor "-1" marks narration: no portraits, only the right box, with the arrow hidden.
		if (actorID != "-1")
		{
			ActorData tmp_data = GetActorDataFromResID(actorID);

			m_LeftName.gameObject.SetActive(false);
			m_RightName.gameObject.SetActive(false);


			// Name priority: in guild mode the name from the text, even if empty. Otherwise,
			// during the first guide, a non-empty name from the text; failing that, the actor
			// data's name. If none applies, both labels stay hidden.
			if (!m_Guild)
			{
				if (GameManager.s_InFirstGuide && m_Player != string.Empty)
				{
					m_LeftName.gameObject.SetActive(true);
					m_LeftName.text = m_Player;
					m_RightName.gameObject.SetActive(true);
					m_RightName.text = m_Player;
				}
				else if (tmp_data != null)
				{
					m_LeftName.gameObject.SetActive(true);
					m_LeftName.text = tmp_data.m_Name;
					
					m_RightName.gameObject.SetActive(true);
					m_RightName.text = tmp_data.m_Name;
				}
			}
			else if (m_Guild)
			{
				m_LeftName.gameObject.SetActive(true);
				m_LeftName.text = m_Player;
				
				m_RightName.gameObject.SetActive(true);
				m_RightName.text = m_Player;
			}

			// Models are cached as children named by actor ID. A missing model is loaded; an
			// existing one is shown with its siblings hidden.
			Transform oldActor = m_Actor.transform.FindChild(actorID);

			if (oldActor == null)
			{
				ResManager.Instance().LoadDialogActor("Actor/" + actorID + "/" + actorID,m_Actor);
			}
			else
			{
				foreach (Transform child in m_Actor.transform)
				{
					child.gameObject.SetActive(false);
				}
				
				oldActor.gameObject.SetActive(true);
			}

			// Side 0 means the left box and portrait; any other number means the right. int.Parse
			// throws on non-numeric text.
			int indexOfTexture = int.Parse(m_pDialogs[m_nDialogIndex][POSITION]);

			// When the speaker changes, both portraits are deactivated first so re-enabling
			// replays the CinemaTextureMove slide-in. The same speaker keeps its portrait without
			// replaying it.
			if (actorID != m_PreActor)
			{
				m_PreActor = actorID;
				m_LeftTexture.SetActive(false);
				m_RightTexture.SetActive(false);
			}
			m_LeftTexture.SetActive((indexOfTexture == 0) ? true : false);
			m_RightTexture.SetActive((indexOfTexture == 0) ? false : true);

			m_LeftBottom.SetActive((indexOfTexture == 0) ? true : false);
			m_RightBottom.SetActive((indexOfTexture == 0) ? false : true);
			m_RightArrow.SetActive(true);
		}
		else
		{
			m_LeftTexture.SetActive(false);
			m_RightTexture.SetActive(false);
			m_LeftBottom.SetActive(false);
			m_RightBottom.SetActive(true);

			m_RightArrow.SetActive(false);
		}

		m_nDialogIndex++;
	}
	
	void OnEnable()
	{
		// m_LeftContent is null only before the first enable, so Init runs once.
		if ( m_LeftContent == null )
		{
			Init();
		}

		m_LeftContent.text = string.Empty;
		m_RightContent.text = string.Empty;
	}
	
	// Update is called once per frame
	void Update()
	{
		// Any non-empty text assigned from outside is parsed and shown on the next frame.
		if (m_DisplayContents != null && m_DisplayContents.Length >= 1)
		{
			InitDialogStr();
		}

		if (m_bTimeLimit)
		{
			// The timer counts down and, once below zero, acts as a click and resets.
			// OnClickButton resets it on every advance too.
			if (m_TimeTick < 0)
			{
				OnClickButton(null);
				m_TimeTick = m_MaxTimeTick;
			}
			else
			{
				m_TimeTick -= Time.deltaTime;
			}
		}

	}
	
	/// <summary>
	/// Advance driven by the guide; returns true while a line was shown and false once the dialog
	/// ends. It assumes m_pDialogs is already parsed. At the end a battle always goes to TIAOXIN,
	/// and outside battle guide step 3 becomes 4.
	/// </summary>
	public bool OnClickButtonFormGuide()
	{
		if (m_nDialogIndex < m_pDialogs.Length)
		{
			ShowDialog();
		}
		else 
		{

			transform.gameObject.SetActive(false);

			if (m_Cinema!=null)
			{
				m_Cinema.ResumeLoop();
			}

			if (m_Battle != null)
			{
				m_Battle.SetBattleState(BattleState.TIAOXIN);
			}
			else
			{
				if (GameManager.s_InFirstGuide)
				{
					if(GameManager.s_FirstGuideStep == 3)
					{
						GameManager.s_FirstGuideStep = 4;
					}
				}
			}
			return false;
		}

		return true;
	}
	/// <summary>
	/// Shows the next line, or ends the dialog and picks what happens next.
	/// </summary>
	void OnClickButton(GameObject Button)
	{
		m_TimeTick = m_MaxTimeTick;
		
		if (m_pDialogs != null && m_nDialogIndex < m_pDialogs.Length)
		{
			ShowDialog();
		}
		else 
		{

			transform.gameObject.SetActive(false);

			if (m_Cinema!=null)
			{
				m_Cinema.ResumeLoop();
			}

			if (m_Battle != null)
			{
				// A NORMAL battle with a non-zero move count goes to WIN. NORMAL with m_curBattle
				// 0 goes to COUNTSPEED only when the helper is finished and the battle ID is
				// 10002, otherwise TIAOXIN. GUIDE on battle 1 and FAKE_TYPE_1 on battle 0 go to
				// WIN when the move count is not negative. Everything else goes to COUNTSPEED.
				if ( BattleType.NORMAL == BattleManager.Instance().m_BattleType && 0 != Battle.s_BattleMoveCount )
				{
					m_Battle.SetBattleState(BattleState.WIN);
				}
				else if ( 0 == BattleManager.Instance().m_curBattle && BattleType.NORMAL == BattleManager.Instance().m_BattleType)
				{
					if( Battle.s_bFinishHelper && 10002 == ActorDataManager.CurBattleID && 0 == BattleManager.Instance().m_curBattle)
					{
						m_Battle.SetBattleState(BattleState.COUNTSPEED);
					}
					else
						m_Battle.SetBattleState(BattleState.TIAOXIN);
				}
				else if ( 1 == BattleManager.Instance().m_curBattle && BattleType.GUIDE == BattleManager.Instance().m_BattleType && 0 <= Battle.s_BattleMoveCount )
				{
					m_Battle.SetBattleState(BattleState.WIN);
				}
				//  Fake战斗
                else if (0 == BattleManager.Instance().m_curBattle && BattleType.FAKE_TYPE_1 == BattleManager.Instance().m_BattleType && 0 <= Battle.s_BattleMoveCount)
                {
                    m_Battle.SetBattleState(BattleState.WIN);
                }
				else
				{
					m_Battle.SetBattleState(BattleState.COUNTSPEED);
				}
			}

			else
			{
				// In the first guide, step 2 becomes 3. Step 4 leaves the level scene, hides the
				// airship, closes the level and main UIs, enters the fight scene and clears the
				// Cimena flag.
				if (GameManager.s_InFirstGuide)
				{
					if(GameManager.s_FirstGuideStep == 2)
					{
						GameManager.s_FirstGuideStep = 3;
					}

					else if (GameManager.s_FirstGuideStep == 4 )
					{
						if( null != LevelUIData.Instance().s_LevelUI )
							LevelUIData.Instance().s_LevelUI.ExitLevelScence();

						if (null != MapSystem.s_pAirShip)
							MapSystem.s_pAirShip.SetActive(false);

						UIManager.Instance().CloseUI(GAMEUI.UI_LEVEL, false, false);
						UIManager.Instance().CloseUI(GAMEUI.UI_MAIN, false, false);
						
						MainUIData.Instance().EnterFightScene();


						LevelUIData.Instance().ClearFlag(LevelUIFlag.Cimena);

					}
				}
				
			}
		}

	}
	

	
	/// <summary>
	/// Each child is detached before Destroy, which takes effect later in the frame. That lowers
	/// childCount at once, so GetChild(0) moves on to the next child instead of returning the same
	/// one again.
	/// </summary>
	public  void ClearAllActor()
	{
		if(m_Actor.transform.childCount==0)
			return;
		
		Transform child = m_Actor.transform.GetChild(0);
		
		while(child != null)
		{
			child.parent = null;
			Object.Destroy(child.gameObject);
			child = null;
			if(m_Actor.transform.childCount!=0)
				child = m_Actor.transform.GetChild(0);
		}
	}
}
