/*
 * Shows campaign level scenery in the city: each child of this object is a level named by its
 * numeric id. Every frame, Update activates levels at or beyond
 * CampaignUIData.s_LastNormalLevelID, plays a defeat sequence on the one just before it and hides
 * older ones. Activating a level requests a resource load for each leaf child named "Kind:name",
 * and NotifyLevelBossShow takes a loaded object, parents it and sets up its animation. Actors 302
 * and 201 become the target and runner that Update orbits, and a type 3 load becomes sLongZiSui,
 * which SetBattleObjNext reveals after the defeat animation.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System;

public class CityLevelShow : MonoBehaviour
{
	static public CityLevelShow sCityLevelShow;

	static public GameObject s_SelectLevelShow = null;
	static public bool s_LoadOver = false;
	/// <summary>
	/// Per cleared level, whether its defeat sequence has started; Awake seeds ids 10001 to 10004
	/// with false.
	/// </summary>
	static public Dictionary<int,bool> s_LevelSetNext = new Dictionary<int,bool>();
	static public bool s_bSetNext = false;
	static public GameObject sLongZiSui;
	static public GameObject mRotateAroundHero2;
	static public GameObject mRotateAroundHero;
	static public GameObject mRotateAroundTarget;
	/// <summary>
	/// Name part of the last leaf queued for loading; the loaded object carrying this name sets
	/// s_LoadOver.
	/// </summary>
	static public string mLastName = string.Empty;
	static public Vector3 mAxis = new Vector3(0,1,0);
	/// <summary>
	/// Level objects keyed by child name; Update parses each name as an integer.
	/// </summary>
	Dictionary<string,GameObject> m_Levels = new Dictionary<string, GameObject>();
	/// <summary>
	/// Set false at the end of Awake; Update sets it true the first time it loads the 10003 pieces,
	/// so that load happens once.
	/// </summary>
	bool mFirstLoad = true;

	void Awake()
	{
		sCityLevelShow = this;
        m_Levels.Clear() ;
		foreach (Transform tran in this.transform)
		{
			m_Levels[tran.name] = tran.gameObject;
			tran.gameObject.SetActive(false) ;
		}
		s_LevelSetNext[10001] = false;
		s_LevelSetNext[10002] = false;
		s_LevelSetNext[10003] = false;
		s_LevelSetNext[10004] = false;
		mFirstLoad = false;
	}

	//战斗节点进度抢完,变化
	public IEnumerator SetBattleObjNext(GameObject pObj, battle_info pBattleInfo)
	{
		// Marked before any waiting, so Update, running every frame, does not start this sequence
		// again.
		s_LevelSetNext[pBattleInfo.id] = true;
		ModeFlag[] pModes = pObj.GetComponentsInChildren<ModeFlag>();
		MapBossAnimation1 anim = null;
		// Bosses with MapBossAnimation1 have it disabled before playing die; objects whose name
		// contains 201 also play die.
		foreach (ModeFlag pMode in pModes)
		{
			anim = pMode.transform.GetComponent<MapBossAnimation1>();
			if (anim != null)
			{
				pMode.transform.GetComponent<MapBossAnimation1>().enabled = false;
				pMode.PlayAnim("die",false);
			}
			else if( pMode.gameObject.name.IndexOf("201") != -1 )
			{
                pMode.PlayAnim("die", false);
			}
		}
		// After 1.5 seconds the longzi2 piece is swapped for sLongZiSui, every ModeFlag object not
		// named with 302 is hidden, and the Box child is shown, or the whole level is hidden if it
		// has none.
		yield return new WaitForSeconds(1.5f);
		Transform temp = pObj.transform.FindChild("Build:SM_longzi2");
		if (temp != null && sLongZiSui != null)
		{
			temp.gameObject.SetActive(false);
			sLongZiSui.gameObject.SetActive(true);
		}
		foreach (ModeFlag pMode in pModes)
		{
			if( pMode.gameObject.name.IndexOf("302") == -1 )
			{
				pMode.gameObject.SetActive(false);	
			}
		}

		Transform pBox = pObj.transform.FindChild("Box");
		if (pBox != null)
		{
			pBox.gameObject.SetActive(true) ;
		}
		else
		{
			pObj.SetActive(false);
		}
	}

	//章节奖励是否已经领取
	private bool HasChapterRewarded(int index)
	{
		// Looks up award 1000 + index, e.g. 1001 for chapter 1, and returns true when its star
		// value appears in the rewards of chapter info 1000.
		chapter_awards s_award_info = (chapter_awards)DataManager.s_chapter_awards[1000 + index];
		int award_star;
		foreach (int data in (DataManager.s_chapter_info[1000] as chapter_info).rewards)
		{
			award_star = data;
			if (award_star == s_award_info.star)
			{
				return true;
			}
		}
		return false;
	}
    
    /// <summary>
    /// Lets other code run the per-frame refresh on demand.
    /// </summary>
    public void UpdateLoad()
    {
        Update();
    }
    
	void Update()
	{
		// m_Framers shows once the level id is above 10002, or when it is above 10001 only if
		// chapter 1's reward is taken.
		if ((int)CampaignUIData.s_LastNormalLevelID > 10002)
		{

			SceneManager.Instance().m_Framers.SetActive(true);
		}
		else if ((int)CampaignUIData.s_LastNormalLevelID > 10001)
		{
			if (HasChapterRewarded(1))
			{
				SceneManager.Instance().m_Framers.SetActive(true);
			}
			else
			{
				SceneManager.Instance().m_Framers.SetActive(false);
			}
		}
		else
		{
			SceneManager.Instance().m_Framers.SetActive(false);
		}
        
        // While the id is 10003 or lower, the helper faces the target and orbits it at 20 degrees
        // per second about the world Y axis, and the hero faces the helper while orbiting the same
        // point at the same rate.
        if( (int)CampaignUIData.s_LastNormalLevelID <= 10003 ){
            if (mRotateAroundHero != null && mRotateAroundTarget != null)
            {
                mRotateAroundHero2.transform.LookAt(mRotateAroundTarget.gameObject.transform.position);
                mRotateAroundHero2.transform.RotateAround(mRotateAroundTarget.gameObject.transform.position, mAxis, Time.deltaTime * 20);
                mRotateAroundHero.transform.LookAt(mRotateAroundHero2.gameObject.transform.position);
                mRotateAroundHero.transform.RotateAround(mRotateAroundTarget.gameObject.transform.position, mAxis, Time.deltaTime * 20);
            }
        }

		foreach (string lObjName in m_Levels.Keys)
		{
			GameObject levelObject = m_Levels[lObjName];
			int level_id = int.Parse(lObjName);
			// Levels not yet cleared request their loads only when going from inactive to active,
			// so each activation queues its pieces once.
			if (level_id >= (int)CampaignUIData.s_LastNormalLevelID)
			{
				if (!levelObject.activeSelf)
				{
					s_LoadOver = false;
					levelObject.SetActive(true) ;


					foreach (Transform trans in levelObject.transform)
					{
						if (trans.childCount == 0)
						{
							// A leaf named "Actor:302" loads "Actor/302/302" as type 0; Build and
							// Particle leaves map to type 1 and type 3 paths, and Box leaves are
							// left as they are.
							string[] temp = trans.name.Split(':');
							if (temp.Length == 2)
							{
								mLastName = temp[1]; 
								switch (temp[0])
								{
									case "Actor":
										ResManager.Instance().LoadLevelBossShow("Actor/" + temp[1] + "/" + temp[1], trans, 0);
										break;

									case "Build":
										ResManager.Instance().LoadLevelBossShow("Building/prefebs/" + temp[1], trans, 1);
										break;

									case "Box":
										break;

									case "Particle":
										ResManager.Instance().LoadLevelBossShow("Effect/skill/" + temp[1] + "/" + temp[1], trans, 3);
										break;
							}
						}
					}
					}
				}
			}
			else if (level_id == CampaignUIData.s_LastNormalLevelID - 1)
			{
				// The level one below the last level id, i.e. the one just cleared.
				switch (level_id)
				{
					case 10001:
					case 10003:
						// 10001 belongs to chapter 1 and 10003 to chapter 2; once that chapter's
						// reward is taken the level is hidden.
						int chapter_index = level_id == 10001 ? 1 : 2;
						bool bHasChapterRewarded = HasChapterRewarded(chapter_index);

						if (bHasChapterRewarded)
						{
							levelObject.SetActive(false);
						}
						else if (s_LevelSetNext[level_id] == false)
						{
							// Still active means the defeat sequence has yet to play; an inactive
							// level is reopened only if it has a Box child.
							if (levelObject.activeSelf)
							{
								battle_info pBattleInfo = DataManager.GetBattleInfo(level_id) as battle_info;
								StartCoroutine(SetBattleObjNext(levelObject, pBattleInfo));
							} else 
							{
								Transform pBox = levelObject.transform.FindChild("Box");
								if (pBox != null)
								{
									// Only the first time for 10003 while sLongZiSui is unset:
									// loads just the actor 302 and particle leaves, not the whole
									// level.
									if (level_id == 10003 && mFirstLoad == false && sLongZiSui == null)
									{
										mFirstLoad = true;
										foreach (Transform trans in levelObject.transform)
										{
											if (trans.childCount == 0)
											{
												string[] temp = trans.name.Split(':');
												if (temp.Length == 2)
												{
												    switch (temp[0])
												    {
												        case "Actor":
												            if (temp[1].Equals("302"))
												            {
				                                             ResManager.Instance().LoadLevelBossShow("Actor/" + temp[1] + "/" + temp[1], trans, 0);
												            }
												            break;
				
												        case "Particle":
												            ResManager.Instance().LoadLevelBossShow("Effect/skill/" + temp[1] + "/" + temp[1], trans, 3);
												            break;
												    }
												}
											}
										}
										if (sLongZiSui != null)
											sLongZiSui.gameObject.SetActive(true);
									}
									levelObject.SetActive(true);
									pBox.gameObject.SetActive(true);
								}
							}
						}
						break;
					case 10002:
					case 10004:
						// Levels 10002 and 10004 have no chapter check and only run the defeat
						// sequence while still active.
						if (levelObject.activeSelf && s_LevelSetNext[level_id] == false)
						{
							battle_info pBattleInfo = DataManager.GetBattleInfo(level_id) as battle_info;
							StartCoroutine(SetBattleObjNext(levelObject, pBattleInfo));
						}
						break;
				}
			}
			else
			{
				// Levels older than the one just cleared are kept hidden.
				levelObject.SetActive(false);
			}
		}
	}

	/// <summary>
	/// Parents a loaded object under pParent and sets it up by type: 0 for actors, 1 for buildings,
	/// 3 for the longzi particle; a null object is ignored.
	/// </summary>
	static public void NotifyLevelBossShow(GameObject pObj,Transform pParent, int type)
	{
		if (pObj != null)
		{
			pObj.transform.parent = pParent;
			UtilTools.InitGameObject(pObj);
			switch (type)
			{
				case 0:
					ModeFlag mode = pObj.GetComponent<ModeFlag>();
					if (mode != null)
					{
						// Actor 302 loops stum and becomes the orbit target; actor 201 loops run,
						// and its parent becomes the orbiting hero.
						if (pObj.name.IndexOf("302") != -1)//抢!!!
						{
							mode.PlayAnim("stum",true);
							mRotateAroundTarget = pObj;
						}
						else if (pObj.name.IndexOf("201") != -1)
						{
							mode.PlayAnim("run",true);
							mRotateAroundHero = pObj.transform.parent.gameObject;
							// A new empty helper is made a sibling of mRotateAroundHero with its
							// local position and rotation; Update orbits it and keeps the hero
							// facing it.
							mRotateAroundHero2 = new GameObject();
							mRotateAroundHero2.transform.parent = pObj.transform.parent.parent;
							mRotateAroundHero2.transform.localPosition =  pObj.transform.parent.gameObject.transform.localPosition;
							mRotateAroundHero2.transform.localRotation = pObj.transform.parent.gameObject.transform.localRotation;
							if (mRotateAroundTarget != null)
							{
								mRotateAroundHero2.transform.LookAt(mRotateAroundTarget.gameObject.transform.position);
								mRotateAroundHero2.transform.RotateAround(mRotateAroundTarget.gameObject.transform.position, mAxis, Time.deltaTime * 20);
							}
						} else 
						{
							pObj.GetComponent<ModeFlag>().m_bShowBakeShadow = false;
							MapBossAnimation1 BossAnimation = pObj.AddComponent<MapBossAnimation1>();
							// Integer Random.Range excludes the upper bound, so this is 2, 3 or 4.
							BossAnimation.m_nMaxChangeTime = UnityEngine.Random.Range(2,5);
							BossAnimation.m_bDeactive = false;//关闭后不激活
						}
					}
					break;

				case 1:
					break;

				case 3:
					// Kept hidden until SetBattleObjNext or the 10003 path in Update activates it.
					sLongZiSui = pObj;
					sLongZiSui.gameObject.SetActive(false);
					break;
			}
			// A name equal to mLastName marks the level's last queued load as done.
			if (pObj.name.Equals(mLastName))
			{
				s_LoadOver = true;
			}
		}
	}

	/// <summary>
	/// Restores the orbit pair's animations when CityUI is enabled: the target loops stum, and the
	/// hero loops run up to level id 10003, the same range Update orbits in, then plays die once
	/// after that.
	/// </summary>
	static public void SetCityHeroAnim()
	{
		ModeFlag mode = null;
		if (mRotateAroundTarget != null)
		{
			mode = mRotateAroundTarget.GetComponentInChildren<ModeFlag>();
			if (mode != null)
			{
				mode.PlayAnim("stum",true);
			}
		}

		if (mRotateAroundHero != null)
		{
			mode = mRotateAroundHero.GetComponentInChildren<ModeFlag>();
			if (mode != null)
			{
				if ((int)CampaignUIData.s_LastNormalLevelID <= 10003)
				{
					mode.PlayAnim("run", true);
				}
				else
				{
					mode.PlayAnim("die", false);
				}
			}
		}
	}
}
