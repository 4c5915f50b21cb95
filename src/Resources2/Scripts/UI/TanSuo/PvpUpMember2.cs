/*
 * One of the 18 lineup slot widgets that PvpBuZhenUI creates and fills. Set shows either a member
 * or an empty placeholder, plus the lock sprite for m_Pos. Clicking a filled slot removes that
 * member from the shared lineup, while clicking an empty slot toggles its position in the current
 * lock list.
 */
using UnityEngine;
using System;
using arena;
using System.Collections.Generic;



public class PvpUpMember2 : MonoBehaviour {

    public UILabel m_Level;
    public GameObject m_BG;
    public GameObject m_Star;
    public UISprite m_Icon;
    public UISprite m_Qulity;
    public Transform m_Add;
	public int m_castID = 0;
	public int m_ID = 0;
    /// <summary>
    /// Flat position team * 6 + slot, assigned by PvpBuZhenUI.Init and used as the key in the lock
    /// list.
    /// </summary>
    public int m_Pos = 0;

	public void Set(LevelSelectData _Info)
	{
		Init ();
		// Null clears both IDs, hides level and stars, and shows a placeholder icon on a quality-0
		// background with the Add marker.
		if (_Info == null) {
			m_ID = 0;
			m_castID = 0;
			m_Level.gameObject.SetActive (false);
			m_Star.gameObject.SetActive (false);
			m_Icon.gameObject.SetActive (false);
			m_Qulity.gameObject.SetActive (true);
			m_Icon.gameObject.SetActive (true);
			m_Icon.spriteName = "999";
			m_Qulity.spriteName = UtilTools.GetHeadBGByQulity (0);
			if (m_Add != null) {
				m_Add.gameObject.SetActive (true);
			}
			
		} else {
			m_castID = _Info.m_CaseID;
			m_Level.gameObject.SetActive (true);
			m_Star.gameObject.SetActive (true);
			m_Icon.gameObject.SetActive (true);
			m_Qulity.gameObject.SetActive (true);
			if (m_Add != null) {
				m_Add.gameObject.SetActive (false);
			}
			m_ID = _Info.m_ID;
			m_Level.text = _Info.GetLevel ().ToString ();
			UtilTools.ResizeHeroStarNew (m_Star, _Info.GetStar ());
			// The icon comes from ActorData looked up by m_ID rather than from LevelSelectData.
			ActorData data = ActorDataManager.Instance ().GetActorData (m_ID);
			m_Icon.spriteName = data.m_Icon.ToString ();
			m_Qulity.spriteName = UtilTools.GetHeadBGByQulity (_Info.GetQulity ());
		}


		var curLockList = PvpUIData2.Instance ().GetCurLockList ();
		if (curLockList.Contains (m_Pos)) {
			m_Add.GetComponent<UISprite> ().spriteName = "lock";
		} else {
			m_Add.GetComponent<UISprite> ().spriteName = "unLock";
		}


	}

    void Awake()
    {
        Init();
    }

    void Init()
    {
        if (m_Level == null)
        {
            m_Level = this.transform.FindChild("Sprite/Level").GetComponent<UILabel>();
            m_BG = this.transform.FindChild("BG").gameObject; 
            m_Star = this.transform.FindChild("Stars").gameObject;
            m_Add = this.transform.FindChild("Add");

            m_Icon = this.transform.FindChild("Icon").GetComponent<UISprite>();
            m_Qulity = this.transform.FindChild("Quality").GetComponent<UISprite>();

			if (m_BG != null) {
                UIEventListener.Get(m_BG).onClick = OnClickBG;
            }
        }
    }
	void OnClickBG(GameObject _BG){
		// A nonzero m_ID marks a filled slot. The first slot in any lineup that holds this case ID
		// is set to 0 and the edit is reported. This widget's own display is not changed here.
		if (m_ID != 0) {
			var curTeamLineup = PvpUIData2.Instance().GetcurTeamLineUp();
			for (int i=0;i<curTeamLineup.Count;i++){
				var team = curTeamLineup[i];
				bool IsFind = false;
				if (team != null) {
					for (int j=0;j<team.lineup.Count;j++){
						int ActorID = team.lineup[j];
						if (ActorID == this.m_castID) {
							team.lineup[j] = 0;
							IsFind = true;
							PvpUIData2.Instance().SetModifyLineUp();
							break;
						}
					}
				}
				if (IsFind){
					break;
				}
			}
		} else {
			// For an empty slot, adds or removes m_Pos in the lock list and swaps the sprite at
			// once, without calling SetModifyLineUp.
			var curLockList = PvpUIData2.Instance().GetCurLockList ();
			if (curLockList.Contains (m_Pos)) {
				curLockList.Remove (m_Pos);
				m_Add.GetComponent<UISprite> ().spriteName = "unLock";
			} else {
				curLockList.Add(m_Pos);
				m_Add.GetComponent<UISprite> ().spriteName = "lock";
			}
		}
	}

}
