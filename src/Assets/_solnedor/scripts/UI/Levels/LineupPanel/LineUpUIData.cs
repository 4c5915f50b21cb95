/*
 * Keeps the shared state of the lineup screen in static fields and works on
 * LevelSelectDataManager.LineupPanelHeroData, the array that records which hero sits in each
 * lineup slot. InitLineUpHeroPosition has to run first. It attaches a LineUpGridUI to each
 * numbered slot child, caches the slot and reborn positions and builds a plane. AddLineUpHero,
 * RemoveLineUpHero and the two ChangeHeroPos overloads then edit that slot array, and
 * NotifyLevelSelectActorLoaded attaches a LineUpHeroUI to each loaded model so GetHeroLining can
 * find it. Adding or removing a hero recomputes the fight score shown on screen, and the guild
 * refresh methods merge server mercenary data into m_LevelSelectGuildData.
 */
using System;
using System.Collections;
using UnityEngine;

public class LineUpUIData : Flagable
{
	public static LineUpRangType s_LineUpRangeType = LineUpRangType.All;

	private static LineUpUIData _instance;

	/// <summary>
	/// The maximum population is stored only in encoded form; read and write it through
	/// s_MaxPopulation, which runs UtilTools.DeCodeFloat and EnCodeFloat.
	/// </summary>
	private static int s_MaxPopulation2 = UtilTools.EnCodeFloat(21f);

	public static float s_Populations = 0f;

	public static int s_MaxLineUpNum = 6;

	public static GameObject m_LineUpGrid;

	public static GameObject m_LevelSceneObj;

	/// <summary>
	/// The two position arrays take their sizes from these counts when the type initializes, so
	/// changing a count later does not resize its array.
	/// </summary>
	public static int s_LineUpGridTargetNum = 6;

	public static Vector3[] s_LineUpHeroTargetPos = new Vector3[LineUpUIData.s_LineUpGridTargetNum];

	public static int s_LineUpGridRebornNum = 3;

	public static Vector3[] s_LineUpHeroRebornPos = new Vector3[LineUpUIData.s_LineUpGridRebornNum];

	public static NList<LineUpHeroUI> s_LineUpHeroUIs = new NList<LineUpHeroUI>();

	public static NList<LineUpGridUI> s_LineUpGridUIs = new NList<LineUpGridUI>();

	public static Plane m_LineUpPlane;

	public static bool s_LineUpGuildRefresh = false;

	/// <summary>
	/// Slot fill order used by AddLineUpHero. Far heroes try slots 3, 4, 5 and then 0, 1, 2; all
	/// other heroes go in order from 0 upward. AddLineUpHero indexes both arrays up to the length
	/// of LineupPanelHeroData.
	/// </summary>
	public static int[] s_LineUpOrderShortRange = new int[]
	{
		0,
		1,
		2,
		3,
		4,
		5
	};

	public static int[] s_LineUpOrderLongRange = new int[]
	{
		3,
		4,
		5,
		0,
		1,
		2
	};

	public static bool s_hasInitGuilde;

	/// <summary>
	/// Scratch set of guild hero ids that RefreshGuildHeroInfo uses to find mercenaries missing
	/// from the latest server list; each key and its value are the same id.
	/// </summary>
	public static Hashtable s_oldGuildList = new Hashtable();

	public static float s_MaxPopulation
	{
		get
		{
			return (float)UtilTools.DeCodeFloat(LineUpUIData.s_MaxPopulation2);
		}
		set
		{
			LineUpUIData.s_MaxPopulation2 = UtilTools.EnCodeFloat(value);
		}
	}

	public static LineUpUIData Instance()
	{
		if (LineUpUIData._instance == null)
		{
			LineUpUIData._instance = new LineUpUIData();
			if (LineUpUIData._instance == null)
			{
				Debug.LogError("Failed to create the instance of " + typeof(LineUpUIData) + " as singleton!");
			}
		}
		return LineUpUIData._instance;
	}

	/// <summary>
	/// Counts the occupied slots and compares them with the slot limit. The limit is the number of
	/// battlePlace entries when the player's level has a role_levelup row, else s_MaxLineUpNum. For
	/// example, 3 heroes placed with battlePlace {1,2,3} gives 3 &gt;= 3, which is true.
	/// </summary>
	public static bool IsLineUpNumberMax()
	{
		int num = 0;
		LevelSelectData[] lineupPanelHeroData = LevelSelectDataManager.LineupPanelHeroData;
		for (int i = 0; i < lineupPanelHeroData.Length; i++)
		{
			LevelSelectData levelSelectData = lineupPanelHeroData[i];
			if (levelSelectData != null)
			{
				num++;
			}
		}
		int num2 = LineUpUIData.s_MaxLineUpNum;
		if (DataManager.s_role_levelup.ContainsKey(HeroData.s_heroData.m_Level))
		{
			role_levelup role_levelup = HeroData.s_heroData.m_RoleLevelUp;
			num2 = role_levelup.battlePlace.Count;
		}
		return num >= num2;
	}

	/// <summary>
	/// pParent needs children named "0" to "5" and "reborn0" to "reborn2"; if one is missing,
	/// FindChild gives null and the next access throws. Both UI lists are cleared first so a
	/// reopened screen does not keep old components.
	/// </summary>
	public static void InitLineUpHeroPosition(GameObject pParent)
	{
		LineUpUIData.s_LineUpGridUIs.Clear();
		LineUpUIData.s_LineUpHeroUIs.Clear();
		LineUpUIData.m_LevelSceneObj = pParent;
		for (int i = 0; i < LineUpUIData.s_LineUpGridTargetNum; i++)
		{
			Transform transform = pParent.transform.FindChild(i.ToString());
			LineUpGridUI lineUpGridUI = transform.gameObject.AddComponent<LineUpGridUI>();
			lineUpGridUI.m_Index = i;
			LineUpUIData.s_LineUpGridUIs.Add(lineUpGridUI);
			LineUpUIData.s_LineUpHeroTargetPos[i] = transform.localPosition;
		}
		for (int j = 0; j < LineUpUIData.s_LineUpGridRebornNum; j++)
		{
			LineUpUIData.s_LineUpHeroRebornPos[j] = pParent.transform.FindChild("reborn" + j.ToString()).localPosition;
		}
		// Builds a horizontal plane (normal up) through slot 1's local position and stores it for
		// use elsewhere.
		LineUpUIData.m_LineUpPlane = new Plane(Vector3.up, LineUpUIData.s_LineUpHeroTargetPos[1]);
	}

	/// <summary>
	/// Parents a panel actor under m_LineUpGrid and gives it the index of its place among the
	/// grid's children, so m_LineUpGrid must be assigned before this call.
	/// </summary>
	public void NotifyInitLineupPanel_HeorUI(GameObject _Actor)
	{
		_Actor.transform.parent = LineUpUIData.m_LineUpGrid.transform;
		LineUpItemUI lineUpItemUI = _Actor.AddComponent<LineUpItemUI>();
		lineUpItemUI.m_Index = LineUpUIData.m_LineUpGrid.transform.childCount - 1;
		UtilTools.InitGameObject(_Actor);
	}

	/// <summary>
	/// A model loaded for a hero who is no longer in the lineup is destroyed at once. Any other
	/// model is parented under the level scene object, started with SetIn and registered for
	/// GetHeroLining.
	/// </summary>
	public void NotifyLevelSelectActorLoaded(GameObject _Actor, LevelSelectData _pData)
	{
		if (!LevelSelectDataManager.IsLineUp(_pData))
		{
			UnityEngine.Object.DestroyImmediate(_Actor);
			return;
		}
		_Actor.transform.parent = LineUpUIData.m_LevelSceneObj.transform;
		LineUpHeroUI lineUpHeroUI = _Actor.AddComponent<LineUpHeroUI>();
		lineUpHeroUI.SetIn(_pData);
		LineUpUIData.s_LineUpHeroUIs.Add(lineUpHeroUI);
	}

	/// <summary>
	/// Linear search by reference; returns null when no model is registered for the hero.
	/// </summary>
	public static LineUpHeroUI GetHeroLining(LevelSelectData pHero)
	{
		foreach (LineUpHeroUI current in LineUpUIData.s_LineUpHeroUIs)
		{
			if (current.m_Hero == pHero)
			{
				return current;
			}
		}
		return null;
	}

	/// <summary>
	/// True only when a model exists and has its m_bIn or m_bOut flag set.
	/// </summary>
	public static bool CheckHeroLining(LevelSelectData pHero)
	{
		LineUpHeroUI heroLining = LineUpUIData.GetHeroLining(pHero);
		return heroLining != null && (heroLining.m_bIn || heroLining.m_bOut);
	}

	public static bool CheckAllHeroLining()
	{
		foreach (LineUpHeroUI current in LineUpUIData.s_LineUpHeroUIs)
		{
			if (current.m_bIn || current.m_bOut)
			{
				return true;
			}
		}
		return false;
	}

	/// <summary>
	/// Walks the slots in range order and places the hero in the first empty slot that is unlocked
	/// and listed in battlePlace. battlePlace is 1-based, hence num + 1. bSkipLock bypasses both
	/// checks. Returns the slot index, or -1 when no slot fits. Example: a Far hero with slots 3
	/// and 4 taken lands in 5.
	/// </summary>
	public static int AddLineUpHero(LevelSelectData pHero, bool bSkipLock = false)
	{
		for (int i = 0; i < LevelSelectDataManager.LineupPanelHeroData.Length; i++)
		{
			int num = LineUpUIData.s_LineUpOrderShortRange[i];
			if (pHero.m_RangeType == RangeType.Far)
			{
				num = LineUpUIData.s_LineUpOrderLongRange[i];
			}
			role_levelup role_levelup = HeroData.s_heroData.m_RoleLevelUp;
			if (LevelSelectDataManager.GetLineUpData(num) == null && ((!LineUpUIData.s_LineUpGridUIs[num].m_Lock && role_levelup.battlePlace.Contains(num + 1)) || bSkipLock))
			{
				LevelSelectDataManager.Instance().AddLineupPanelData(pHero, num);
				LineUpUIData.CalculateLineUpFightScore();
				return num;
			}
		}
		return -1;
	}

	public static void RemoveLineUpHero(LevelSelectData pHero)
	{
		// Removal is ignored while a guide runs, so the data, the model and the score all stay
		// unchanged.
		if (GuideManager.CheckGuideRuning())
		{
			return;
		}
		LevelSelectDataManager.Instance().DelLineupPanelData(pHero);
		LineUpHeroUI heroLining = LineUpUIData.GetHeroLining(pHero);
		if (heroLining != null)
		{
			heroLining.SetOut();
		}
		LineUpUIData.CalculateLineUpFightScore();
	}

	/// <summary>
	/// Sums fight power over the occupied slots. Guild mercenaries use the server-supplied
	/// m_HireFight and other heroes use ActorInfo.GetLdataFight. It also sums the actor m_Score of
	/// every entry whose m_CaseID is not -999.
	/// </summary>
	public static void CalculateLineUpFightScore()
	{
		float num = 0f;
		int num2 = 0;
		LevelSelectData[] lineupPanelHeroData = LevelSelectDataManager.LineupPanelHeroData;
		for (int i = 0; i < lineupPanelHeroData.Length; i++)
		{
			LevelSelectData levelSelectData = lineupPanelHeroData[i];
			if (levelSelectData != null)
			{
				if (LevelSelectDataManager.m_LevelSelectGuildData.ContainsKey(levelSelectData.m_CaseID))
				{
					num += levelSelectData.m_HireFight;
				}
				else
				{
					num += ActorInfo.GetLdataFight(levelSelectData, false);
				}
				ActorData actorData = ActorDataManager.Instance().GetActorData(levelSelectData.m_ID);
				if (actorData != null && levelSelectData.m_CaseID != -999)
				{
					num2 += actorData.m_Score;
				}
			}
		}
		// Both score widgets are hidden whenever the score sum is zero, even if the fight power is
		// not; an empty lineup is one such case.
		if (num2 == 0)
		{
			LevelUIData.Instance().s_LevelUI.m_LineUpFightScore2.gameObject.SetActive(false);
			LevelUIData.Instance().s_LevelUI.m_LineUpFightScore.gameObject.SetActive(false);
		}
		else
		{
			LevelUIData.Instance().s_LevelUI.m_LineUpFightScore2.gameObject.SetActive(true);
			LevelUIData.Instance().s_LevelUI.m_LineUpFightScore.gameObject.SetActive(true);
			// GetTeamScores converts the summed score before the icon is chosen from it.
			num2 = ActorDataManager.Instance().GetTeamScores(num2);
			LevelUIData.Instance().s_LevelUI.m_LineUpFightScore2.spriteName = UtilTools.GetScoreIcon(num2);
			LevelUIData.Instance().s_LevelUI.m_LineUpFightScore.text = UtilTools.GetFightIntValue(num).ToString();
		}
	}

	/// <summary>
	/// Clears the slot data first and then removes the models. The loop depends on each Remove call
	/// shrinking s_LineUpHeroUIs and ends only when that list is empty.
	/// </summary>
	public static void RemoveAllLineUpHeroNow()
	{
		LevelSelectDataManager.Instance().DelLineupAllPanelData();
		while (LineUpUIData.s_LineUpHeroUIs.size != 0)
		{
			LineUpUIData.s_LineUpHeroUIs[0].Remove();
		}
	}

	/// <summary>
	/// Unlike RemoveAllLineUpHeroNow, this goes through RemoveLineUpHero for each hero, so each
	/// model gets SetOut and the guide check applies.
	/// </summary>
	public static void RemoveAllLineUpHero()
	{
		LevelSelectData[] lineupPanelHeroData = LevelSelectDataManager.LineupPanelHeroData;
		for (int i = 0; i < lineupPanelHeroData.Length; i++)
		{
			LevelSelectData pHero = lineupPanelHeroData[i];
			if (pHero != null)
			{
				LineUpUIData.RemoveLineUpHero(pHero);
			}
		}
	}

	/// <summary>
	/// Swaps two placed heroes: their idle positions and slot entries are exchanged and the target
	/// snaps to its new spot. pHero's transform is not moved here. Nothing happens when the target
	/// is null or has m_bIn or m_bOut set.
	/// </summary>
	public static void ChangeHeroPos(LineUpHeroUI pHero, LineUpHeroUI pTarget)
	{
		if (pTarget != null && !pTarget.m_bIn && !pTarget.m_bOut)
		{
			Vector3 idlePos = pTarget.m_IdlePos;
			pTarget.m_IdlePos = pHero.m_IdlePos;
			pHero.m_IdlePos = idlePos;
			int lineUpIndex = LevelSelectDataManager.GetLineUpIndex(pHero.m_Hero);
			int lineUpIndex2 = LevelSelectDataManager.GetLineUpIndex(pTarget.m_Hero);
			LevelSelectDataManager.LineupPanelHeroData[lineUpIndex2] = pHero.m_Hero;
			LevelSelectDataManager.LineupPanelHeroData[lineUpIndex] = pTarget.m_Hero;
			pTarget.transform.localPosition = pTarget.m_IdlePos;
		}
	}

	/// <summary>
	/// Dropping onto an occupied slot swaps with that slot's hero. If the slot is empty, unlocked
	/// and has an enabled collider, the hero moves there and its old slot is set to null. An
	/// occupied slot with no registered model only logs an error.
	/// </summary>
	public static void ChangeHeroPos(LineUpHeroUI pHero, LineUpGridUI pTarget)
	{
		int index = pTarget.m_Index;
		LevelSelectData levelSelectData = LevelSelectDataManager.LineupPanelHeroData[index];
		if (levelSelectData != null)
		{
			LineUpHeroUI heroLining = LineUpUIData.GetHeroLining(levelSelectData);
			if (heroLining != null)
			{
				LineUpUIData.ChangeHeroPos(pHero, heroLining);
			}
			else
			{
				Debug.LogError(TextIndex.LINEUPUIDATA_234_0);
			}
		}
		else if (!pTarget.m_Lock && pTarget.collider.enabled)
		{
			pHero.m_IdlePos = LineUpUIData.s_LineUpHeroTargetPos[index];
			// The old index is read before the hero is written into the new slot.
			int lineUpIndex = LevelSelectDataManager.GetLineUpIndex(pHero.m_Hero);
			LevelSelectDataManager.LineupPanelHeroData[index] = pHero.m_Hero;
			LevelSelectDataManager.LineupPanelHeroData[lineUpIndex] = null;
		}
	}

	/// <summary>
	/// Merges the full server mercenary list into m_LevelSelectGuildData. Ids already known are
	/// updated in place and taken out of s_oldGuildList, and new ids get fresh entries. Ids still
	/// left in s_oldGuildList are then removed from the lineup and from the table. Entries that
	/// have become unhireable are also taken out of the lineup. Example: old {1,2} and message
	/// {2,3} updates 2, adds 3 and drops 1.
	/// </summary>
	public static void RefreshGuildHeroInfo(guild.C0929_GuildMercenaryBattleRespMessage pMsg)
	{
		LineUpUIData.s_hasInitGuilde = true;
		LineUpUIData.s_oldGuildList.Clear();
		foreach (int current in LevelSelectDataManager.m_LevelSelectGuildData.Keys)
		{
			LineUpUIData.s_oldGuildList[current] = current;
		}
		foreach (guild.MercenaryGuildItem current2 in pMsg.mercenaryAll)
		{
			if (LineUpUIData.s_oldGuildList.ContainsKey(current2.heroId))
			{
				LineUpUIData.s_oldGuildList.Remove(current2.heroId);
				LevelSelectData levelSelectData = LevelSelectDataManager.m_LevelSelectGuildData[current2.heroId];
				levelSelectData.m_CaseID = current2.heroId;
				levelSelectData.m_ID = current2.heroTid;
				// heroTid must resolve to ActorData here, because its resource, icon, food and
				// range fill the entry.
				ActorData actorData = ActorDataManager.Instance().GetActorData(levelSelectData.m_ID);
				levelSelectData.SetLevel(current2.level);
				levelSelectData.SetStar(current2.star);
				levelSelectData.SetQulity(current2.quality);
				levelSelectData.m_ResID = actorData.m_ResID;
				levelSelectData.m_Icon = actorData.m_Icon;
				levelSelectData.m_population = actorData.m_Food;
				levelSelectData.m_RangeType = actorData.m_Range;
				levelSelectData.m_HireCost = current2.hireGameMoney;
				levelSelectData.m_HireAble = current2.hire;
				levelSelectData.m_HireInfo = current2.hireNotInfo;
				levelSelectData.m_HireRoleID = current2.roleId;
				levelSelectData.m_HireFight = current2.combat;
				if (!levelSelectData.m_HireAble && LevelSelectDataManager.Instance().GetLineUpHeroData(levelSelectData.m_CaseID) != null)
				{
					LineUpUIData.RemoveLineUpHero(LevelSelectDataManager.Instance().GetLineUpHeroData(levelSelectData.m_CaseID));
				}
			}
			else
			{
				LevelSelectData levelSelectData2 = new LevelSelectData();
				levelSelectData2.m_CaseID = current2.heroId;
				levelSelectData2.m_ID = current2.heroTid;
				ActorData actorData2 = ActorDataManager.Instance().GetActorData(levelSelectData2.m_ID);
				levelSelectData2.SetLevel(current2.level);
				levelSelectData2.SetStar(current2.star);
				levelSelectData2.SetQulity(current2.quality);
				levelSelectData2.m_ResID = actorData2.m_ResID;
				levelSelectData2.m_Icon = actorData2.m_Icon;
				levelSelectData2.m_population = actorData2.m_Food;
				levelSelectData2.m_RangeType = actorData2.m_Range;
				levelSelectData2.m_HireCost = current2.hireGameMoney;
				levelSelectData2.m_HireAble = current2.hire;
				levelSelectData2.m_HireInfo = current2.hireNotInfo;
				levelSelectData2.m_HireRoleID = current2.roleId;
				levelSelectData2.m_HireFight = current2.combat;
				LevelSelectDataManager.m_LevelSelectGuildData.Add(levelSelectData2.m_CaseID, levelSelectData2);
			}
		}
		foreach (int current3 in LineUpUIData.s_oldGuildList.Keys)
		{
			if (LevelSelectDataManager.Instance().GetLineUpHeroData(current3) != null)
			{
				LineUpUIData.RemoveLineUpHero(LevelSelectDataManager.Instance().GetLineUpHeroData(current3));
			}
			LevelSelectDataManager.m_LevelSelectGuildData.Remove(current3);
		}
		// Sets s_LineUpGuildRefresh and then refreshes the dependent lineup data and the hero
		// panel.
		LineUpUIData.s_LineUpGuildRefresh = true;
		LevelSelectDataManager.Instance().RefreshRaceGuildLineUpDate();
		LevelUIData.Instance().s_LevelUI.FreshAllLineupPanel_HeroUI();
	}

	/// <summary>
	/// Updates one cached mercenary from hero info. Null items and unknown ids are ignored, and HP
	/// is not copied.
	/// </summary>
	public static void RefreshGuildHeroInfo(common.HeroInfoItem pItem)
	{
		if (pItem == null)
		{
			return;
		}
		if (LevelSelectDataManager.m_LevelSelectGuildData.ContainsKey(pItem.heroId))
		{
			LevelSelectData pData = LevelSelectDataManager.m_LevelSelectGuildData[pItem.heroId];
			LineUpUIData.SetLevelSelectDataByHeroInfo(pData, pItem, false);
		}
	}

	/// <summary>
	/// Overwrites pData from pItem. Equipment and skills are rebuilt as new arrays, with each
	/// equipment position taken from list order. The book, building and destiny lists are cleared
	/// and refilled, and the HP percent is copied only when setHp is true. equipItems and
	/// skillItems must be non-null.
	/// </summary>
	public static void SetLevelSelectDataByHeroInfo(LevelSelectData pData, common.HeroInfoItem pItem, bool setHp = false)
	{
		pData.m_ID = pItem.heroTid;
		pData.m_CaseID = pItem.heroId;
		if (setHp)
		{
			pData.m_CurHpPercent = (int)pItem.curHP;
		}
		pData.SetLevel(pItem.level);
		pData.SetStar(pItem.star);
		pData.SetQulity(pItem.quality);
		pData.m_LoyaltyExp = pItem.loyaltyExp;
		pData.m_LoyaltyLevel = pItem.loyaltyLevel;
		pData.m_LoyaltyQuality = pItem.loyaltyQuality;
		pData.m_Equip = new MHeroEquipItem[pItem.equipItems.Count];
		for (int i = 0; i < pItem.equipItems.Count; i++)
		{
			pData.m_Equip[i] = new MHeroEquipItem();
			pData.m_Equip[i].position = i;
			pData.m_Equip[i].level = pItem.equipItems[i].strengthLevel;
			pData.m_Equip[i].exp = pItem.equipItems[i].strengthExp;
			pData.m_Equip[i].star = pItem.equipItems[i].star;
			pData.m_Equip[i].qulity = pItem.equipItems[i].quality;
		}
		pData.m_HeroSkillItem = new MyHeroSkillItem[pItem.skillItems.Count];
		for (int j = 0; j < pItem.skillItems.Count; j++)
		{
			pData.m_HeroSkillItem[j] = new MyHeroSkillItem();
			pData.m_HeroSkillItem[j].skillId = pItem.skillItems[j].skillId;
			pData.m_HeroSkillItem[j].level = pItem.skillItems[j].level;
		}
		// The tech list reference is kept as given; a null input stores null.
		if (pItem.buildTechList != null)
		{
			pData.m_TeachList = pItem.buildTechList;
		}
		else
		{
			pData.m_TeachList = null;
		}
		if (pItem.attrGoodsList != null)
		{
			pData.m_AttBookList.Clear();
			int count = pItem.attrGoodsList.Count;
			for (int k = 0; k < count; k++)
			{
				AttBook attBook = new AttBook();
				attBook.bookID = pItem.attrGoodsList[k].goodsId;
				attBook.level = pItem.attrGoodsList[k].num;
				pData.m_AttBookList.Add(attBook);
			}
		}
		else
		{
			pData.m_AttBookList.Clear();
		}
		if (pItem.attrBuildsList != null)
		{
			pData.m_AttBuildingList.Clear();
			int count2 = pItem.attrBuildsList.Count;
			for (int l = 0; l < count2; l++)
			{
				AttBuilding attBuilding = new AttBuilding();
				attBuilding.buildID = pItem.attrBuildsList[l].buildTid;
				attBuilding.level = pItem.attrBuildsList[l].level;
				pData.m_AttBuildingList.Add(attBuilding);
			}
		}
		else
		{
			pData.m_AttBuildingList.Clear();
		}
		pData.m_DestinyList.Clear();
		if (pItem.destinyList != null)
		{
			for (int m = 0; m < pItem.destinyList.Count; m++)
			{
				pData.m_DestinyList.Add(pItem.destinyList[m]);
			}
		}
		// The artifact list reference is assigned as is, including null.
		pData.m_ShenQiList = pItem.artifactAttrList;
	}
}
