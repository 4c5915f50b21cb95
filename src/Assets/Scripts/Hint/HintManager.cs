/*
 * Keeps red-dot style indicator objects in the UI hierarchy in step with hint ids sent by the
 * server, using a reference count per object path. Each id indexes Hint_Urls, whose entry lists a
 * leaf path followed by the parent paths that lead to it. Lighting an id increments every path in
 * its chain and shows the objects found; clearing it decrements them, hiding an object only when
 * its count falls to zero. HintTable holds those shared counts, so a parent such as Hint_Main
 * stays visible while any child id still holds it. The message handlers also record ids in
 * MenuActivityData and pass certain ids to SociatyUIData and a building's function icon.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using hint;
using UnityEngine;

public class HintManager
{
	/// <summary>
	/// Created lazily by Instance(); every handler reads and writes this one object's HintTable.
	/// </summary>
	private static HintManager _instance;

	/// <summary>
	/// Maps an indicator path to a boxed int count of ids currently holding it, so every read casts
	/// back with (int). A missing key means zero, and IsHintActive stores that zero when it first
	/// sees a path.
	/// </summary>
	public Hashtable HintTable = new Hashtable();

	/// <summary>
	/// Paths are resolved with Transform.FindChild relative to a UI root, so each segment must
	/// match the object hierarchy exactly. Static initializers run in text order, so Hint_Urls,
	/// declared below, copies these values; reassigning a string later does not change the chains.
	/// </summary>
	public static string Hint_Main = "UI_MAIN/UI_MainUI/TopRight/BottomOffset/MainUI_arrowhead/RedPoint";

	public static string Hint_Task = "UI_MAIN/UI_MainUI/TopRight/BottomOffset/MainUI_ArrowPanel/MainUI_task/HeroPoint";

	public static string Hint_Task_Main = "UI_TASK/UI_TaskUI/TaskWindow/MainTaskButton/HeroPoint";

	public static string Hint_Task_Daily = "UI_TASK/UI_TaskUI/TaskWindow/DailyTaskButton/HeroPoint";

	public static string Hint_Hero = "UI_MAIN/UI_MainUI/TopRight/BottomOffset/MainUI_ArrowPanel/MainUI_hero/HeroPoint";

	public static string Hint_Hero_Summon = "UI_HERO/UI_HeroUI/BottomRight/RightButton/Collect/HeroPoint";

	public static string Hint_Hero_Summon1 = "UI_MAIN/UI_MainUI/TopLeft/BottomOffset/MainUI_library/RedPoint";

	public static string Hint_Build = "UI_MAIN/UI_MainUI/TopLeft/BottomOffset/MainUI_build/HeroPoint";

	public static string Hint_Chat = "UI_MAIN/UI_MainUI/BottomLeft/BottomOffset/MainUI_Chat/RedPoint";

	public static string Hint_Hero_List_Equip = "UI_HERO/UI_HeroUI/BottomLeft/LeftButton/DisplayButton/HeroPoint";

	public static string Hint_Hero_List_Quality = "UI_HERO/UI_HeroUI/Target/HeroPoint1";

	public static string Hint_Hero_List_Glyph = "UI_HERO/UI_HeroUI/Target/HeroPoint2";

	public static string Hint_Hero_List_Star = "UI_HERO/UI_HeroUI/Target/HeroPoint3";

	public static string Hint_Mail = "UI_MAIN/UI_MainUI/TopLeft/TopOffset/MainUI_activity/RedPoint";

	public static string Hint_Sign = "UI_MAIN/UI_MainUI/TopLeft/TopOffset/MainUI_activity/RedPoint1";

	public static string Hint_Discovery = "UI_MAIN/UI_MainUI/TopRight/BottomOffset/MainUI_ArrowPanel/MainUI_discovery/HeroPoint";

	public static string Hint_WanFa = "UI_MAIN/UI_MainUI/TopRight/BottomOffset/MainUI_ArrowPanel/MainUI_trail/HeroPoint";

	public static string Hint_WanFa_Arena = "UI_LEVEL/UI_LevelUI/MapTipContainer/5/Normal/RedPoint";

	public static string Hint_WanFa_Arena_Record = "UI_LEVEL/UI_ArenaUI(Clone)/Panel/CenterOffset/MainContents/Bg2/Record/RedPoint";

	public static string Hint_WanFa_ResLoot = "UI_LEVEL/UI_LevelUI/MapSelectPanel/ZhanBaoBtn/RedPoint";

	public static string Hint_WanFa_FindBao = "UI_LEVEL/UI_LevelUI/MapSelectPanel/FindBaoBtn/RedPoint";

	public static string Hint_WanFa_Fog = "UI_LEVEL/UI_LevelUI/MapTipContainer/Time/RedPoint";

	public static string Hint_WanFa_MapBoss = "UI_LEVEL/UI_LevelUI/MapTipContainer/1/Normal/RedPoint";

	public static string Hint_WanFa_MapBoss2 = "UI_LEVEL/UI_LevelUI/MapTipContainer/2/Normal/RedPoint";

	public static string Hint_WanFa_Nether = "UI_LEVEL/UI_LevelUI/MapTipContainer/7/Normal/RedPoint";

	public static string Hint_WanFa_HeroTrial = "UI_LEVEL/UI_LevelUI/MapTipContainer/11/Normal/RedPoint";

	public static string Hint_WanFa_WorldTree = "UI_LEVEL/UI_LevelUI/MapTipContainer/13/Normal/RedPoint";

	public static string Hint_WanFa_RaidGlyph = "UI_LEVEL/UI_LevelUI/MapTipContainer/14/Normal/RedPoint";

	public static string Hint_WanFa_InfiniteTrail = "UI_LEVEL/UI_LevelUI/MapTipContainer/15/Normal/RedPoint";

	/// <summary>
	/// Same path as Hint_WanFa_RaidGlyph, so ids 19 and 25 share one leaf; once either has lit it,
	/// the other id's chain is skipped because the leaf already reads active.
	/// </summary>
	public static string Hint_WanFa_TeamCopy = "UI_LEVEL/UI_LevelUI/MapTipContainer/14/Normal/RedPoint";

	public static string Hint_Friend = "UI_MAIN/UI_MainUI/TopLeft/TopOffset/MainUI_Friend/RedPoint";

	public static string Hint_Depot = "UI_MAIN/UI_MainUI/TopLeft/TopOffset/MainUI_cangku/RedPoint";

	public static string Hint_Chat_Personal = "UI_CHAT/UI_ChatUI/ChatWindow/PersinalChatButton/RedPoint";

	public static string Hint_Chat_Social = "UI_CHAT/UI_ChatUI/ChatWindow/SociatyChatButton/RedPoint";

	public static string Hint_Chat_BattleFight = "UI_CHAT/UI_ChatUI/ChatWindow/BattleInviteChatButton/RedPoint";

	public static string Hint_Chat_Team = "UI_CHAT/UI_ChatUI/ChatWindow/TeamChatButton/RedPoint";

	public static string Hint_ShenQi_Path = "UI_MAIN/UI_MainUI/TopLeft/Panel/MainUI_shenqi/RedPoint";

	public static string Hint_DiaoXiang_Path = "UI_MAIN/UI_MainUI/TopLeft/Panel/MainUI_DiaoXiang/RedPoint";

	public static string Hint_Hero_Summon2 = "UI_MAIN/UI_MainUI/TopLeft/Panel/MainUI_shenqi/RedPoint";

	/// <summary>
	/// Set by the add paths for ids 14, 21, 23, 24 and 28 whether or not building 1028 or its
	/// function UI exists, and cleared by the matching remove handler.
	/// </summary>
	public static bool SociatyHintShow = false;

	/// <summary>
	/// Set by RefreshHintList for id 13 in every branch; nothing in this class clears it.
	/// </summary>
	public static bool ShopHintShow = false;

	/// <summary>
	/// Indexed by hint id, with 52 entries (0 to 51): element 0 is the leaf indicator and the rest
	/// are its parents, outermost last. For id 15 the chain is Hint_WanFa_Arena_Record,
	/// Hint_WanFa_Arena, Hint_WanFa, Hint_Main. Empty entries are ids with no indicator here; every
	/// lookup checks both the bound and Length &gt; 0. Ids 33, 35 and 41 all map to
	/// Hint_Hero_Summon1 alone, with no parents.
	/// </summary>
	public static string[][] Hint_Urls = new string[][]
	{
		new string[0],
		new string[] { HintManager.Hint_Task_Main, HintManager.Hint_Task, HintManager.Hint_Main },
		new string[] { HintManager.Hint_Task_Daily, HintManager.Hint_Task, HintManager.Hint_Main },
		new string[] { HintManager.Hint_Mail },
		new string[] { HintManager.Hint_Sign },
		new string[] { HintManager.Hint_WanFa_Arena, HintManager.Hint_WanFa, HintManager.Hint_Main },
		new string[] { HintManager.Hint_WanFa_ResLoot, HintManager.Hint_Discovery, HintManager.Hint_Main },
		new string[] { HintManager.Hint_WanFa_Fog, HintManager.Hint_Discovery, HintManager.Hint_Main },
		new string[] { HintManager.Hint_WanFa_MapBoss, HintManager.Hint_WanFa, HintManager.Hint_Main },
		new string[] { HintManager.Hint_WanFa_Nether, HintManager.Hint_WanFa, HintManager.Hint_Main },
		new string[] { HintManager.Hint_WanFa_HeroTrial, HintManager.Hint_WanFa, HintManager.Hint_Main },
		new string[0],
		new string[] { HintManager.Hint_WanFa_WorldTree, HintManager.Hint_WanFa, HintManager.Hint_Main },
		new string[0],
		new string[0],
		new string[] { HintManager.Hint_WanFa_Arena_Record, HintManager.Hint_WanFa_Arena, HintManager.Hint_WanFa, HintManager.Hint_Main },
		new string[0],
		new string[0],
		new string[] { HintManager.Hint_WanFa_InfiniteTrail, HintManager.Hint_WanFa, HintManager.Hint_Main },
		new string[] { HintManager.Hint_WanFa_RaidGlyph, HintManager.Hint_WanFa, HintManager.Hint_Main },
		new string[0],
		new string[0],
		new string[] { HintManager.Hint_Friend },
		new string[0],
		new string[0],
		new string[] { HintManager.Hint_WanFa_TeamCopy, HintManager.Hint_WanFa, HintManager.Hint_Main },
		new string[] { HintManager.Hint_WanFa_FindBao, HintManager.Hint_Discovery, HintManager.Hint_Main },
		new string[0],
		new string[0],
		new string[0],
		new string[0],
		new string[0],
		new string[0],
		new string[] { HintManager.Hint_Hero_Summon1 },
		new string[0],
		new string[] { HintManager.Hint_Hero_Summon1 },
		new string[0],
		new string[0],
		new string[0],
		new string[0],
		new string[0],
		new string[] { HintManager.Hint_Hero_Summon1 },
		new string[] { HintManager.Hint_Hero_List_Equip, HintManager.Hint_Hero, HintManager.Hint_Main },
		new string[] { HintManager.Hint_Hero_List_Quality, HintManager.Hint_Hero, HintManager.Hint_Main },
		new string[] { HintManager.Hint_Build },
		new string[] { HintManager.Hint_Hero_List_Glyph, HintManager.Hint_Hero, HintManager.Hint_Main },
		new string[] { HintManager.Hint_Hero_List_Star, HintManager.Hint_Hero, HintManager.Hint_Main },
		new string[] { HintManager.Hint_Depot },
		new string[] { HintManager.Hint_Chat_Personal, HintManager.Hint_Chat },
		new string[] { HintManager.Hint_Chat_Social, HintManager.Hint_Chat },
		new string[] { HintManager.Hint_Chat_BattleFight, HintManager.Hint_Chat },
		new string[] { HintManager.Hint_Chat_Team, HintManager.Hint_Chat }
	};

	/// <summary>
	/// These constants must equal positions in Hint_Urls; inserting or removing an entry there
	/// shifts every later id. No constant here takes values 37 to 40, and Hint_Hero_Summon_ID also
	/// bounds the reset loop in RefreshHintList.
	/// </summary>
	public static int Hint_Task_Main_ID = 1;

	public static int Hint_Task_Daily_ID = 2;

	public static int Hint_Mail_ID = 3;

	public static int Hint_YunYing_ID = 4;

	public static int Hint_WanFa_Arena_ID = 5;

	public static int Hint_WanFa_ResLoot_ID = 6;

	public static int Hint_WanFa_Fog_ID = 7;

	public static int Hint_WanFa_MapBoss_ID = 8;

	public static int Hint_WanFa_Nether_ID = 9;

	public static int Hint_WanFa_Hero_Trail_ID = 10;

	public static int Hint_YunYing2_ID = 11;

	public static int Hint_WanFa_WorldTree_ID = 12;

	public static int Hint_Shop_ID = 13;

	public static int Hint_Sociaty_ID = 14;

	public static int Hint_Arena_Record_ID = 15;

	public static int Hint_Infinite_Trail_ID = 16;

	public static int Hint_Seven_Day_Target_ID = 17;

	public static int Hint_Infinite_Trial_ID = 18;

	public static int Hint_WanFa_RaidGlyph_ID = 19;

	public static int Hint_First_Pay_ID = 20;

	public static int Hint_Gold_Miner_ID = 21;

	public static int Hint_Friend_ID = 22;

	public static int Hint_Guild_Luck_ID = 23;

	public static int Hint_Tarot_ID = 24;

	public static int Hint_Team_Copy_ID = 25;

	public static int Hint_Find_Bao_ID = 26;

	public static int Hint_Guild_Tech = 27;

	public static int Hint_Guild_Copy = 28;

	public static int Hint_Guild_Mercenary = 29;

	public static int Hint_Guild_Hero_Train = 30;

	public static int Hint_Guild_JIJIN = 31;

	public static int Hint_DenLu_JiangLi = 32;

	public static int Hint_ShenQi = 33;

	public static int Hint_TuanDUI = 34;

	public static int Hint_DiaoXiang = 35;

	public static int Hint_FaceBook = 36;

	public static int Hint_Hero_Summon_ID = 41;

	public static int Hint_Hero_List_Equip_ID = 42;

	public static int Hint_Hero_List_Quality_ID = 43;

	public static int Hint_Build_ID = 44;

	public static int Hint_Hero_List_GlyphID = 45;

	public static int Hint_Hero_List_Star_ID = 46;

	public static int Hint_Hero_Depot_ID = 47;

	public static int Hint_Chat_Personal_ID = 48;

	public static int Hint_Chat_Social_ID = 49;

	public static int Hint_Chat_BattleFight_ID = 50;

	public static int Hint_Chat_Team_ID = 51;

	/// <summary>
	/// Uses the public parameterless constructor through Activator; if the result were null the
	/// error is logged, null is returned, and the next call tries again.
	/// </summary>
	public static HintManager Instance()
	{
		if (HintManager._instance == null)
		{
			HintManager._instance = (Activator.CreateInstance(typeof(HintManager)) as HintManager);
			if (HintManager._instance == null)
			{
				Debug.LogError("Failed to create the instance of " + typeof(HintManager) + " as singleton!");
			}
		}
		return HintManager._instance;
	}

	/// <summary>
	/// Reading has a side effect: an unknown path is stored with count 0, after which Contains
	/// succeeds for it. Active means a non-zero count.
	/// </summary>
	public bool IsHintActive(string url)
	{
		if (!this.HintTable.Contains(url))
		{
			this.HintTable[url] = 0;
			return false;
		}
		return (int)this.HintTable[url] != 0;
	}

	/// <summary>
	/// Increments the count (a new path starts at 1) before looking for the object, first under
	/// GetUIRoot and then under GetUIRoot2. If neither root holds the path only the count changes,
	/// and the object is not shown later unless something re-applies the count.
	/// </summary>
	public void SetHintActive(string url)
	{
		if (!this.HintTable.Contains(url))
		{
			this.HintTable[url] = 1;
		}
		else
		{
			this.HintTable[url] = (int)this.HintTable[url] + 1;
		}
		Transform transform;
		if ((transform = UIManager.Instance().GetUIRoot().transform.FindChild(url)) == null)
		{
			transform = UIManager.Instance().GetUIRoot2().transform.FindChild(url);
		}
		if (transform != null && (int)this.HintTable[url] > 0)
		{
			transform.gameObject.SetActive(true);
		}
	}

	/// <summary>
	/// Decrements with a floor of zero; an unknown path is stored as 0. Example: Hint_Main held by
	/// ids 1 and 5 has count 2; clearing id 1 leaves 1 and the object stays on, clearing id 5 takes
	/// it to 0 and hides it. Uses the same two-root lookup as SetHintActive.
	/// </summary>
	public void SetHintDeActive(string url)
	{
		if (!this.HintTable.Contains(url))
		{
			this.HintTable[url] = 0;
		}
		else
		{
			this.HintTable[url] = (int)this.HintTable[url] - 1;
			if ((int)this.HintTable[url] < 0)
			{
				this.HintTable[url] = 0;
			}
		}
		Transform transform;
		if ((transform = UIManager.Instance().GetUIRoot().transform.FindChild(url)) == null)
		{
			transform = UIManager.Instance().GetUIRoot2().transform.FindChild(url);
		}
		if (transform != null && (int)this.HintTable[url] == 0)
		{
			transform.gameObject.SetActive(false);
		}
	}

	/// <summary>
	/// Treats the message as the full hint list. The loop first releases the chains of ids 1
	/// through 40 (it stops below Hint_Hero_Summon_ID, 41), so shared parent counts drop before the
	/// new ids light them again; without it each full refresh would add to the parents on top of
	/// the old counts.
	/// </summary>
	public void RefreshHintList(C1000_HintListRespMessage obj)
	{
		for (int i = HintManager.Hint_Task_Main_ID; i < HintManager.Hint_Hero_Summon_ID; i++)
		{
			this.RefreshHintRemovePoint(i);
		}
		// Clear empties the previous collections before each field is pointed at the message's own
		// collection rather than a copy.
		MenuActivityData.Instance().InitHintId.Clear();
		MenuActivityData.Instance().InitHintId = obj.ids;
		MenuActivityData.Instance().ActiveHintID.Clear();
		MenuActivityData.Instance().ActiveHintID = obj.hintList;
		foreach (int current in obj.ids)
		{
			// Ids at or beyond Hint_Urls.Length (52) are skipped entirely.
			if (current < HintManager.Hint_Urls.Length)
			{
				if (current == HintManager.Hint_Shop_ID)
				{
					// For id 13, building 1001 gets the "jiantou" function icon when it and its
					// function UI exist; ShopHintShow is set in all three branches, so the flag
					// records the hint even when there is nothing yet to show it on.
					Building building = TouchManager.GetBuilding(1001);
					if (building != null)
					{
						if (building.mFunctionUI != null)
						{
							building.mFunctionUI.SetFunctionIcon("jiantou");
							HintManager.ShopHintShow = true;
						}
						else
						{
							HintManager.ShopHintShow = true;
						}
					}
					else
					{
						HintManager.ShopHintShow = true;
					}
				}
				else if (current == HintManager.Hint_Sociaty_ID || current == HintManager.Hint_Guild_Luck_ID || current == HintManager.Hint_Guild_Copy || current == HintManager.Hint_Tarot_ID || current == HintManager.Hint_Gold_Miner_ID)
				{
					// For ids 14, 21, 23, 24 and 28, building 1028 gets the "jiantou" icon when
					// available, and the id is appended to SociatyUIData.mRedPoint before SetFlag
					// is called. The remove handler scans that list to decide when the building's
					// icon is restored, so each add here must be matched there.
					Building building2 = TouchManager.GetBuilding(1028);
					if (building2 != null)
					{
						if (building2.mFunctionUI != null)
						{
							building2.mFunctionUI.SetFunctionIcon("jiantou");
							HintManager.SociatyHintShow = true;
						}
						else
						{
							HintManager.SociatyHintShow = true;
						}
					}
					else
					{
						HintManager.SociatyHintShow = true;
					}
					SociatyUIData.Instance().mRedPoint.Add(current);
					SociatyUIData.Instance().SetFlag(1048576, 0);
				}
				else if (current == HintManager.Hint_Guild_Tech || current == HintManager.Hint_Guild_Mercenary || current == HintManager.Hint_Guild_Hero_Train)
				{
					// Ids 27, 29 and 30 only enter mRedPoint; the building icon is left alone.
					SociatyUIData.Instance().mRedPoint.Add(current);
					SociatyUIData.Instance().SetFlag(1048576, 0);
				}
				else
				{
					// Same chain lighting as RefreshHintPoint(int): the leaf works as a guard, so
					// an id listed twice lights its parents once.
					if (HintManager.Hint_Urls[current].Length > 0)
					{
						string text = HintManager.Hint_Urls[current][0];
						if (!this.IsHintActive(text))
						{
							this.SetHintActive(text);
							for (int i = 1; i < HintManager.Hint_Urls[current].Length; i++)
							{
								text = HintManager.Hint_Urls[current][i];
								this.SetHintActive(text);
							}
						}
					}
				}
			}
		}
	}

	/// <summary>
	/// Lights the chain only while the leaf is inactive, because parent counts are shared between
	/// ids. Example: lighting ids 1 and 2 leaves Hint_Task_Main and Hint_Task_Daily at 1 and both
	/// Hint_Task and Hint_Main at 2; repeating id 1 changes nothing.
	/// </summary>
	public void RefreshHintPoint(int id)
	{
		if (id < HintManager.Hint_Urls.Length && HintManager.Hint_Urls[id].Length > 0)
		{
			string text = HintManager.Hint_Urls[id][0];
			if (!this.IsHintActive(text))
			{
				this.SetHintActive(text);
				for (int i = 1; i < HintManager.Hint_Urls[id].Length; i++)
				{
					text = HintManager.Hint_Urls[id][i];
					this.SetHintActive(text);
				}
			}
		}
	}

	/// <summary>
	/// Handles a single added id. InitHintId gets the id only if absent, while AddHintId and
	/// AddActiveHintID receive an entry for every message, duplicates included.
	/// </summary>
	public void RefreshHintPoint(C1001_HintAddRespMessage obj)
	{
		if (!MenuActivityData.Instance().InitHintId.Contains(obj.id))
		{
			MenuActivityData.Instance().InitHintId.Add(obj.id);
		}
		MenuActivityData.Instance().AddHintId.Add(obj.id);
		HintItem hintItem = new HintItem();
		hintItem.id = obj.id;
		hintItem.hintType = obj.hintType;
		MenuActivityData.Instance().AddActiveHintID.Add(hintItem);
		// Same handling for ids 14, 21, 23, 24 and 28 as in RefreshHintList. Unlike that method,
		// id 13 gets no special case here.
		if (obj.id == HintManager.Hint_Sociaty_ID || obj.id == HintManager.Hint_Guild_Luck_ID || obj.id == HintManager.Hint_Guild_Copy || obj.id == HintManager.Hint_Tarot_ID || obj.id == HintManager.Hint_Gold_Miner_ID)
		{
			Building building = TouchManager.GetBuilding(1028);
			if (building != null)
			{
				if (building.mFunctionUI != null)
				{
					building.mFunctionUI.SetFunctionIcon("jiantou");
					HintManager.SociatyHintShow = true;
				}
				else
				{
					HintManager.SociatyHintShow = true;
				}
			}
			else
			{
				HintManager.SociatyHintShow = true;
			}
			SociatyUIData.Instance().mRedPoint.Add(obj.id);
			SociatyUIData.Instance().SetFlag(1048576, 0);
		}
		if (obj.id == HintManager.Hint_Guild_Tech || obj.id == HintManager.Hint_Guild_Mercenary || obj.id == HintManager.Hint_Guild_Hero_Train)
		{
			SociatyUIData.Instance().mRedPoint.Add(obj.id);
			SociatyUIData.Instance().SetFlag(1048576, 0);
		}
		// Runs for every id after the bookkeeping; ids out of range or with an empty entry (all
		// the ids handled just above) are skipped inside.
		this.RefreshHintPoint(obj.id);
		if (obj.id == HintManager.Hint_Friend_ID)
		{
			MainUIData.Instance().SetFlag(256, 1);
		}
		// Ids 1 and 2 send Send400Proto or Send420Proto only while TaskNewUIData.m_TaskShow is
		// true.
		if (obj.id == HintManager.Hint_Task_Main_ID && TaskNewUIData.m_TaskShow)
		{
			MessageSendManager.Instance().Send400Proto();
		}
		if (obj.id == HintManager.Hint_Task_Daily_ID && TaskNewUIData.m_TaskShow)
		{
			MessageSendManager.Instance().Send420Proto();
		}
	}

	/// <summary>
	/// Inverse of RefreshHintPoint(int): releases the chain only while the leaf is active, so a
	/// repeated remove cannot decrement the shared parents a second time.
	/// </summary>
	public void RefreshHintRemovePoint(int id)
	{
		if (id < HintManager.Hint_Urls.Length && HintManager.Hint_Urls[id].Length > 0)
		{
			string text = HintManager.Hint_Urls[id][0];
			if (this.IsHintActive(text))
			{
				this.SetHintDeActive(text);
				for (int i = 1; i < HintManager.Hint_Urls[id].Length; i++)
				{
					text = HintManager.Hint_Urls[id][i];
					this.SetHintDeActive(text);
				}
			}
		}
	}

	/// <summary>
	/// Handles a single removed id: it leaves InitHintId and is appended to RemoveHintId, then the
	/// id-specific cleanup runs before the chain is released.
	/// </summary>
	public void RefreshHintRemovePoint(C1002_HintRemoveRespMessage obj)
	{
		if (MenuActivityData.Instance().InitHintId.Contains(obj.id))
		{
			MenuActivityData.Instance().InitHintId.Remove(obj.id);
		}
		MenuActivityData.Instance().RemoveHintId.Add(obj.id);
		if (obj.id == HintManager.Hint_Sociaty_ID || obj.id == HintManager.Hint_Guild_Luck_ID || obj.id == HintManager.Hint_Guild_Copy || obj.id == HintManager.Hint_Tarot_ID || obj.id == HintManager.Hint_Gold_Miner_ID)
		{
			// SociatyHintShow is cleared before the scan. When the building and its function UI
			// exist, the scan records the last index holding obj.id and keeps flag true only if no
			// other id from the set 14, 21, 23, 24, 28 remains. Example: [14, 23] removing 23
			// gives num 1, flag false, icon kept, list [14]. Removing 14 from [14, 27] leaves flag
			// true, so the icon is reset.
			Building building = TouchManager.GetBuilding(1028);
			HintManager.SociatyHintShow = false;
			if (building != null && building.mFunctionUI != null)
			{
				bool flag = true;
				int num = -1;
				for (int i = 0; i < SociatyUIData.Instance().mRedPoint.Count; i++)
				{
					if (SociatyUIData.Instance().mRedPoint[i] == obj.id)
					{
						num = i;
					}
					else if (flag && (SociatyUIData.Instance().mRedPoint[i] == HintManager.Hint_Sociaty_ID || SociatyUIData.Instance().mRedPoint[i] == HintManager.Hint_Guild_Luck_ID || SociatyUIData.Instance().mRedPoint[i] == HintManager.Hint_Guild_Copy || SociatyUIData.Instance().mRedPoint[i] == HintManager.Hint_Tarot_ID || SociatyUIData.Instance().mRedPoint[i] == HintManager.Hint_Gold_Miner_ID))
					{
						flag = false;
					}
				}
				if (flag)
				{
					building.mFunctionUI.SetFunctionIcon("TopFunction_GongHui");
				}
				if (num != -1)
				{
					SociatyUIData.Instance().mRedPoint.RemoveAt(num);
				}
			}
			else
			{
				// Without the building or its function UI, List.Remove drops the first occurrence
				// instead; either way one copy goes per message, so an id added twice needs two
				// removals.
				SociatyUIData.Instance().mRedPoint.Remove(obj.id);
			}
			SociatyUIData.Instance().SetFlag(1048576, 0);
		}
		// Ids 27, 29 and 30 drop one occurrence from mRedPoint without touching the building icon.
		if (obj.id == HintManager.Hint_Guild_Tech || obj.id == HintManager.Hint_Guild_Mercenary || obj.id == HintManager.Hint_Guild_Hero_Train)
		{
			SociatyUIData.Instance().mRedPoint.Remove(obj.id);
			SociatyUIData.Instance().SetFlag(1048576, 0);
		}
		// The chain is released last, after the list bookkeeping, and only if its leaf is still
		// active.
		this.RefreshHintRemovePoint(obj.id);
	}

	/// <summary>
	/// Re-applies stored counts to 13 fixed indicators, searching only GetUIRoot. SetHintActive and
	/// SetHintDeActive toggle only objects that exist when they run, so this brings objects present
	/// now into line with HintTable. Each IsHintActive call also stores a zero for any path not yet
	/// counted.
	/// </summary>
	public void RefreshMainMenuPoint()
	{
		Transform transform = UIManager.Instance().GetUIRoot().transform.FindChild(HintManager.Hint_Main);
		if (this.IsHintActive(HintManager.Hint_Main))
		{
			if (transform != null)
			{
				transform.gameObject.SetActive(true);
			}
		}
		else if (transform != null)
		{
			transform.gameObject.SetActive(false);
		}
		transform = UIManager.Instance().GetUIRoot().transform.FindChild(HintManager.Hint_WanFa);
		if (this.IsHintActive(HintManager.Hint_WanFa))
		{
			if (transform != null)
			{
				transform.gameObject.SetActive(true);
			}
		}
		else if (transform != null)
		{
			transform.gameObject.SetActive(false);
		}
		transform = UIManager.Instance().GetUIRoot().transform.FindChild(HintManager.Hint_Discovery);
		if (this.IsHintActive(HintManager.Hint_Discovery))
		{
			if (transform != null)
			{
				transform.gameObject.SetActive(true);
			}
		}
		else if (transform != null)
		{
			transform.gameObject.SetActive(false);
		}
		transform = UIManager.Instance().GetUIRoot().transform.FindChild(HintManager.Hint_Hero);
		if (this.IsHintActive(HintManager.Hint_Hero))
		{
			if (transform != null)
			{
				transform.gameObject.SetActive(true);
			}
		}
		else if (transform != null)
		{
			transform.gameObject.SetActive(false);
		}
		transform = UIManager.Instance().GetUIRoot().transform.FindChild(HintManager.Hint_Task);
		if (this.IsHintActive(HintManager.Hint_Task))
		{
			if (transform != null)
			{
				transform.gameObject.SetActive(true);
			}
		}
		else if (transform != null)
		{
			transform.gameObject.SetActive(false);
		}
		transform = UIManager.Instance().GetUIRoot().transform.FindChild(HintManager.Hint_Build);
		if (this.IsHintActive(HintManager.Hint_Build))
		{
			if (transform != null)
			{
				transform.gameObject.SetActive(true);
			}
		}
		else if (transform != null)
		{
			transform.gameObject.SetActive(false);
		}
		transform = UIManager.Instance().GetUIRoot().transform.FindChild(HintManager.Hint_Mail);
		if (this.IsHintActive(HintManager.Hint_Mail))
		{
			if (transform != null)
			{
				transform.gameObject.SetActive(true);
			}
		}
		else if (transform != null)
		{
			transform.gameObject.SetActive(false);
		}
		transform = UIManager.Instance().GetUIRoot().transform.FindChild(HintManager.Hint_Sign);
		if (this.IsHintActive(HintManager.Hint_Sign))
		{
			if (transform != null)
			{
				transform.gameObject.SetActive(true);
			}
		}
		else if (transform != null)
		{
			transform.gameObject.SetActive(false);
		}
		transform = UIManager.Instance().GetUIRoot().transform.FindChild(HintManager.Hint_Hero_Summon1);
		if (this.IsHintActive(HintManager.Hint_Hero_Summon1))
		{
			if (transform != null)
			{
				transform.gameObject.SetActive(true);
			}
		}
		else if (transform != null)
		{
			transform.gameObject.SetActive(false);
		}
		transform = UIManager.Instance().GetUIRoot().transform.FindChild(HintManager.Hint_WanFa_ResLoot);
		if (this.IsHintActive(HintManager.Hint_WanFa_ResLoot))
		{
			if (transform != null)
			{
				transform.gameObject.SetActive(true);
			}
		}
		else if (transform != null)
		{
			transform.gameObject.SetActive(false);
		}
		transform = UIManager.Instance().GetUIRoot().transform.FindChild(HintManager.Hint_WanFa_FindBao);
		if (this.IsHintActive(HintManager.Hint_WanFa_FindBao))
		{
			if (transform != null)
			{
				transform.gameObject.SetActive(true);
			}
		}
		else if (transform != null)
		{
			transform.gameObject.SetActive(false);
		}
		transform = UIManager.Instance().GetUIRoot().transform.FindChild(HintManager.Hint_Depot);
		if (this.IsHintActive(HintManager.Hint_Depot))
		{
			if (transform != null)
			{
				transform.gameObject.SetActive(true);
			}
		}
		else if (transform != null)
		{
			transform.gameObject.SetActive(false);
		}
		transform = UIManager.Instance().GetUIRoot().transform.FindChild(HintManager.Hint_Chat);
		if (this.IsHintActive(HintManager.Hint_Chat))
		{
			if (transform != null)
			{
				transform.gameObject.SetActive(true);
			}
		}
		else if (transform != null)
		{
			transform.gameObject.SetActive(false);
		}
	}

	/// <summary>
	/// Public and parameterless because Instance() creates the singleton through
	/// Activator.CreateInstance.
	/// </summary>
	public HintManager()
	{
	}
}
