/*
 * Runs the world tree battle screen. Awake finds child widgets by fixed paths and wires click
 * handlers, then Update polls WorldTreeUIdata flags each frame to rebuild the level list and
 * battle detail, hide the screen, or switch to loading. The current choice lives in
 * WorldTreeUIdata statics (s_BattlesSelct, s_SelectBattle, s_selectData): RefreshWorldTreeBattle
 * and OnBattleInfoLevelSelect write them, and RefreshBattleInfo and the fight and reset handlers
 * read them. A record whose m_State is 1 gets a Reset button instead of Attack, and Reset opens a
 * VIP-gated pad that can send a reset request.
 */
using System;
using UnityEngine;

public class WorldTreeUI : MonoBehaviour
{
	/// <summary>
	/// Child named "Panel": passed to the lineup entry, and its UIPanel alpha is set to 1 when flag
	/// 4 is handled.
	/// </summary>
	private GameObject m_Panel;

	public GameObject m_MainContens;

	public GameObject m_BattleInfo;

	/// <summary>
	/// Reset confirmation pad (AddFightTimesPad). ResetBattleInfo shows it, and each of its three
	/// buttons hides it.
	/// </summary>
	public GameObject m_BattleResetTime;

	public UILabel m_BattleTipName;

	public UILabel m_BattleTipDate;

	public UILabel m_BattleTipRate;

	public GameObject m_BattleTipClose;

	public GameObject m_BattleInfoReset;

	public GameObject m_BattleInfoFight;

	public GameObject m_BattleInfoClose;

	public UILabel m_BattleInfoDesc;

	/// <summary>
	/// Monster and reward slot arrays are rebuilt in Awake at the size of their parent's child
	/// count, so slot i is the i-th child.
	/// </summary>
	public UISprite[] m_BattleInfoMonsterIcons;

	public UISprite[] m_BattleInfoMonsterQualitys;

	public UILabel[] m_BattleInfoMonsterLevels;

	public GameObject[] m_BattleInfoMonsterStars;

	public UISprite[] m_BattleInfoItemQualtiys;

	public UISprite[] m_BattleInfoItemIcons;

	public UILabel[] m_BattleInfoItemNames;

	public GameObject[] m_BattleInfoItemChips;

	public UIPanel m_BattleLevelPanel;

	public UIGrid m_BattleLevelTable;

	public UILabel m_LineupTip;

	/// <summary>
	/// Level buttons, in Table child order. Each child's name must parse as its zero-based index,
	/// which is tree ID minus 1.
	/// </summary>
	public UISprite[] m_BattleLevelBtn;

	public UILabel[] m_BattleLevelName;

	public UILabel[] m_BattleLevelTip;

	public GameObject[] m_BattleLevelArrow;

	public UILabel m_ResetCost;

	public UILabel m_ResetInfo;

	public UISprite m_ResetSprite;

	public GameObject m_ResetOK;

	public GameObject m_ResetCancle;

	public GameObject m_ResetVip;

	public GameObject m_Help;

	/// <summary>
	/// Size of the three tip-item arrays declared below.
	/// </summary>
	public const int m_BattleTipItemCount = 3;

	public UISprite[] m_BattleTipItemQualitys = new UISprite[3];

	public UISprite[] m_BattleTipItemIcons = new UISprite[3];

	public UILabel[] m_BattleTipItmeNames = new UILabel[3];

	public GameObject[] m_BattleTipItemChips = new GameObject[3];

	/// <summary>
	/// Name gradient colours: the two greens go on unlocked level names, gray-blue on locked ones.
	/// </summary>
	public static Color s_ColorGreen = new Color(0.5372549f, 0.7882353f, 0.25490198f);

	public static Color s_ColorGreen1 = new Color(0.44705883f, 0.69803923f, 0.21960784f);

	public static Color s_ColorGrayBlue = new Color(0.23137255f, 0.32156864f, 0.3764706f);

	/// <summary>
	/// Each lookup uses a fixed child path. FindChild gives null for a missing path, so
	/// dereferencing it here throws for any renamed node except LineUpTip.
	/// </summary>
	private void Awake()
	{
		Transform transform = base.transform;
		this.m_Panel = base.transform.FindChild("Panel").gameObject;
		this.m_MainContens = transform.FindChild("Panel/CenterOffset/MainContents").gameObject;
		this.m_BattleResetTime = transform.FindChild("Panel/AddFightTimesPad").gameObject;
		this.m_BattleInfo = this.m_MainContens.transform.FindChild("Battle").gameObject;
		this.m_BattleInfoFight = this.m_BattleInfo.transform.FindChild("Attack").gameObject;
		this.m_BattleInfoReset = this.m_BattleInfo.transform.FindChild("Reset").gameObject;
		this.m_Help = this.m_BattleInfo.transform.FindChild("Help").gameObject;
		UIEventListener.Get(this.m_BattleInfoFight).onClick = new UIEventListener.VoidDelegate(this.OnBattleInfoEnterFight);
		UIEventListener.Get(this.m_BattleInfoReset).onClick = new UIEventListener.VoidDelegate(this.OnBattleInfoResetTime);
		UIEventListener.Get(this.m_Help).onClick = new UIEventListener.VoidDelegate(this.OnHelp);
		this.m_BattleInfoClose = this.m_BattleInfo.transform.FindChild("Cancle/Cancle").gameObject;
		UIEventListener.Get(this.m_BattleInfoClose).onClick = new UIEventListener.VoidDelegate(this.OnBattleInfoClose);
		this.m_BattleInfoDesc = this.m_BattleInfo.transform.FindChild("Desc").GetComponent<UILabel>();
		// Reward slots are the children of ItemIcon. A click on a slot opens item detail, which
		// parses the child's name as the slot index.
		Transform transform2 = this.m_BattleInfo.transform.FindChild("ItemInfo/ItemIcon");
		int childCount = transform2.childCount;
		this.m_BattleInfoItemQualtiys = new UISprite[childCount];
		this.m_BattleInfoItemIcons = new UISprite[childCount];
		this.m_BattleInfoItemNames = new UILabel[childCount];
		this.m_BattleInfoItemChips = new GameObject[childCount];
		int num = 0;
		// Enumerating a Transform yields its direct children in sibling order, so num equals the
		// sibling index.
		foreach (Transform transform3 in transform2)
		{
			this.m_BattleInfoItemQualtiys[num] = transform3.GetComponent<UISprite>();
			UIEventListener.Get(transform3.gameObject).onClick = new UIEventListener.VoidDelegate(this.OnClickGoodsItemDetail);
			this.m_BattleInfoItemIcons[num] = transform3.FindChild("ItemFrame").GetComponent<UISprite>();
			this.m_BattleInfoItemNames[num] = transform3.FindChild("Name").GetComponent<UILabel>();
			this.m_BattleInfoItemChips[num] = transform3.FindChild("Chip").gameObject;
			num++;
		}
		// LineUpTip is optional. m_LineupTip stays null without it, and every later write checks
		// for null first.
		Transform transform4 = this.m_BattleInfo.transform.FindChild("LineUpTip");
		if (transform4 != null)
		{
			this.m_LineupTip = transform4.GetComponent<UILabel>();
		}
		// Monster slots: the child's own sprite is the portrait, MonsterFrame the quality frame,
		// and MonsterStar the star row.
		Transform transform5 = this.m_BattleInfo.transform.FindChild("MonsterInfo/MonsterHead");
		childCount = transform5.childCount;
		this.m_BattleInfoMonsterIcons = new UISprite[childCount];
		this.m_BattleInfoMonsterQualitys = new UISprite[childCount];
		this.m_BattleInfoMonsterLevels = new UILabel[childCount];
		this.m_BattleInfoMonsterStars = new GameObject[childCount];
		num = 0;
		foreach (Transform transform6 in transform5)
		{
			this.m_BattleInfoMonsterIcons[num] = transform6.GetComponent<UISprite>();
			this.m_BattleInfoMonsterQualitys[num] = transform6.FindChild("MonsterFrame").GetComponent<UISprite>();
			this.m_BattleInfoMonsterLevels[num] = transform6.FindChild("MonsterLevel/MonsterLevelLabel").GetComponent<UILabel>();
			this.m_BattleInfoMonsterStars[num] = transform6.FindChild("MonsterStar").gameObject;
			num++;
		}
		// Every child of Table becomes a level button with the same click handler.
		this.m_BattleLevelPanel = this.m_BattleInfo.transform.FindChild("Level").GetComponent<UIPanel>();
		this.m_BattleLevelTable = this.m_BattleLevelPanel.transform.FindChild("Table").GetComponent<UIGrid>();
		childCount = this.m_BattleLevelTable.transform.childCount;
		this.m_BattleLevelBtn = new UISprite[childCount];
		this.m_BattleLevelName = new UILabel[childCount];
		this.m_BattleLevelTip = new UILabel[childCount];
		this.m_BattleLevelArrow = new GameObject[childCount];
		num = 0;
		foreach (Transform transform7 in this.m_BattleLevelTable.transform)
		{
			this.m_BattleLevelBtn[num] = transform7.gameObject.GetComponent<UISprite>();
			this.m_BattleLevelName[num] = transform7.FindChild("Name").GetComponent<UILabel>();
			this.m_BattleLevelTip[num] = transform7.FindChild("Tip").GetComponent<UILabel>();
			this.m_BattleLevelArrow[num] = transform7.FindChild("Arrow").gameObject;
			UIEventListener.Get(transform7.gameObject).onClick = new UIEventListener.VoidDelegate(this.OnBattleInfoLevelSelect);
			num++;
		}
		// Widgets of the reset pad: cost label, requirement text, currency icon and the OK, Cancel
		// and Vip buttons.
		this.m_ResetCost = this.m_BattleResetTime.transform.FindChild("Bg2/RMB").GetComponent<UILabel>();
		this.m_ResetInfo = this.m_BattleResetTime.transform.FindChild("Bg2/Lable2").GetComponent<UILabel>();
		this.m_ResetSprite = this.m_BattleResetTime.transform.FindChild("Bg2/Sprite").GetComponent<UISprite>();
		this.m_ResetOK = this.m_BattleResetTime.transform.FindChild("OK").gameObject;
		this.m_ResetCancle = this.m_BattleResetTime.transform.FindChild("Cancle").gameObject;
		this.m_ResetVip = this.m_BattleResetTime.transform.FindChild("Vip").gameObject;
		UIEventListener.Get(this.m_ResetOK).onClick = new UIEventListener.VoidDelegate(this.OnBattleInfoResetOK);
		UIEventListener.Get(this.m_ResetVip).onClick = new UIEventListener.VoidDelegate(this.OnBattleInfoResetVip);
		UIEventListener.Get(this.m_ResetCancle).onClick = new UIEventListener.VoidDelegate(this.OnBattleInfoResetCancle);
	}

	/// <summary>
	/// Fills and shows the reset pad for the selected tree. vip_config rows are scanned in array
	/// order, and the first row whose treeResetTimes exceeds the resets already used gives the VIP
	/// tier. The required level is the larger of that tier and the tree's own m_VipLevel. Example:
	/// 2 resets used, rows (treeResetTimes 1, VIP 0), (3, VIP 2), (5, VIP 4), tree m_VipLevel 1 →
	/// second row matches, so VIP 2 is required.
	/// </summary>
	private void ResetBattleInfo()
	{
		WorldTreeBattleInfo worldTreeBattleInfo = WorldTreeUIdata.GetWorldTreeBattleInfo(WorldTreeUIdata.s_BattlesSelct);
		vip_config[] sVipConfig = DataManager.s_vip_config;
		int num = worldTreeBattleInfo.m_ResetTime;
		vip_config vip_config = null;
		for (int i = 0; i < sVipConfig.Length; i++)
		{
			vip_config vip_config2 = sVipConfig[i];
			if (num < vip_config2.treeResetTimes)
			{
				vip_config = vip_config2;
				break;
			}
		}
		// No row allows another reset, so an error message replaces the pad.
		if (vip_config != null)
		{
			this.m_BattleResetTime.SetActive(true);
			int num2 = (vip_config.vipLevel >= worldTreeBattleInfo.m_VipLevel) ? vip_config.vipLevel : worldTreeBattleInfo.m_VipLevel;
			// The player's VIP meets the requirement: green text and the OK button. Otherwise red
			// text, and the Vip (recharge) button replaces OK. The cost shows either way, with its
			// icon from m_VipCostType.
			if (num2 <= RechargeUIData.Instance().vipLevel)
			{
				this.m_ResetInfo.text = "[00ff00]VIP" + num2.ToString() + TextIndex.WORLD_TREE_RESET;
				this.m_ResetSprite.spriteName = UtilTools.GetPriceIcon1ByType(worldTreeBattleInfo.m_VipCostType);
				this.m_ResetCost.text = worldTreeBattleInfo.m_VipCostValue.ToString();
				this.m_ResetVip.SetActive(false);
				this.m_ResetOK.SetActive(true);
			}
			else
			{
				this.m_ResetInfo.text = "[ff0000]VIP" + num2.ToString() + TextIndex.WORLD_TREE_RESET;
				this.m_ResetSprite.spriteName = UtilTools.GetPriceIcon1ByType(worldTreeBattleInfo.m_VipCostType);
				this.m_ResetCost.text = worldTreeBattleInfo.m_VipCostValue.ToString();
				this.m_ResetVip.SetActive(true);
				this.m_ResetOK.SetActive(false);
			}
		}
		else
		{
			UIManager.Instance().ShowErrorUI(TextIndex.MAPMONSTERUI_481_0);
		}
	}

	/// <summary>
	/// Answer handler for the dialog raised in OnBattleInfoEnterFight. Button id 0 enters the
	/// lineup under the same checks as a direct entry: the selected tree's state is not 1 and a
	/// battle is selected.
	/// </summary>
	public void HandleSweepOnceMessage(int id)
	{
		int num = id;
		if (num == 0 && WorldTreeUIdata.GetWorldTreeBattleInfo(WorldTreeUIdata.s_BattlesSelct).m_State != 1)
		{
			if (WorldTreeUIdata.s_SelectBattle != null)
			{
				LevelUIData.Instance().s_LevelUI.OnClickEnterLineUpFromWorldTree(this.m_Panel);
			}
		}
		// Unsubscribes after any answer, so a later dialog won't re-run this handler. Each
		// subscription serves exactly one answer.
		ConfirmationUI.sConfirmationUI.clickEvent -= new ConfirmationUI.OnClickDelegate(this.HandleSweepOnceMessage);
		AudioManager.Instance().PlayUIAudio("ButtonOK");
	}

	/// <summary>
	/// When GetGlyphsAll holds 200 or more entries, entry waits for a confirmation dialog.
	/// Otherwise it goes straight to the lineup.
	/// </summary>
	private void OnBattleInfoEnterFight(GameObject pObj)
	{
		if (RaltavioGlobal.GetSingleton().GetGlyphsAll().Count >= 200)
		{
			// Subscribe before Show, so the answer reaches HandleSweepOnceMessage.
			ConfirmationUI.sConfirmationUI.clickEvent += new ConfirmationUI.OnClickDelegate(this.HandleSweepOnceMessage);
			ConfirmationUI.sConfirmationUI.Show(ConfirmationType.OK_And_Canel, TextIndex.CAMPAIGNDETAILUI_143_0, 0, null, null, false, null, false, string.Empty);
			return;
		}
		// State 1 blocks entry. RefreshBattleInfo shows Reset instead of Attack in that case.
		if (WorldTreeUIdata.GetWorldTreeBattleInfo(WorldTreeUIdata.s_BattlesSelct).m_State != 1)
		{
			if (WorldTreeUIdata.s_SelectBattle != null)
			{
				LevelUIData.Instance().s_LevelUI.OnClickEnterLineUpFromWorldTree(this.m_Panel);
			}
		}
		AudioManager.Instance().PlayUIAudio("ButtonOK");
	}

	/// <summary>
	/// Opens the reset pad only in state 1, the same state in which the Reset button is visible.
	/// </summary>
	private void OnBattleInfoResetTime(GameObject pObj)
	{
		if (WorldTreeUIdata.GetWorldTreeBattleInfo(WorldTreeUIdata.s_BattlesSelct).m_State == 1)
		{
			this.ResetBattleInfo();
		}
		AudioManager.Instance().PlayUIAudio("ButtonOK");
	}

	/// <summary>
	/// Shrinks the content to 0.1 scale and rewinds its TweenScale to factor 0, so the scale tween
	/// starts over on next activation. Then it hides the whole screen and sets LevelUIData flag 1.
	/// </summary>
	private void OnBattleInfoClose(GameObject pObj)
	{
		this.m_MainContens.transform.localScale = Vector3.one * 0.1f;
		this.m_MainContens.GetComponent<TweenScale>().enabled = true;
		this.m_MainContens.GetComponent<TweenScale>().tweenFactor = 0f;
		base.transform.gameObject.SetActive(false);
		LevelUIData.Instance().SetFlag(1, 1);
		AudioManager.Instance().PlayUIAudio("ButtonOK");
	}

	/// <summary>
	/// The slot name is a zero-based index counted over positive showGoodsIds only. Example: ids
	/// {0, 12, 0, 34} and slot "1": 12 counts as 0 and 34 as 1, so 34 is shown. With no match, -1
	/// goes to ShowGoodsInfo. A non-numeric slot name makes int.Parse throw.
	/// </summary>
	private void OnClickGoodsItemDetail(GameObject pObj)
	{
		int num = int.Parse(pObj.name);
		int num2 = -1;
		int num3 = 0;
		for (int i = 0; i < WorldTreeUIdata.s_SelectBattle.showGoodsIds.Length; i++)
		{
			if (WorldTreeUIdata.s_SelectBattle.showGoodsIds[i] > 0)
			{
				if (num3 == num)
				{
					num2 = WorldTreeUIdata.s_SelectBattle.showGoodsIds[i];
					break;
				}
				num3++;
			}
		}
		UIManager.Instance().ShowGoodsInfo(num2);
		AudioManager.Instance().PlayUIAudio("ButtonOK");
	}

	/// <summary>
	/// Button named N picks tree N+1. The selection changes only if the hero's level reaches the
	/// battle's levelLimit and the tree is tree 1 or the previous tree's state is above 0. This is
	/// the unlock rule RefreshWorldTreeBattle uses for colours. A tap on a locked tree does
	/// nothing, not even a sound.
	/// </summary>
	private void OnBattleInfoLevelSelect(GameObject pObj)
	{
		int num = int.Parse(pObj.name);
		WorldTreeBattleInfo worldTreeBattleInfo = WorldTreeUIdata.GetWorldTreeBattleInfo(num + 1);
		battle_info battleInfo = DataManager.GetBattleInfo(worldTreeBattleInfo.m_Id);
		if (battleInfo != null && battleInfo.levelLimit <= HeroData.s_heroData.m_Level)
		{
			if (worldTreeBattleInfo.m_TreeID == 1 || WorldTreeUIdata.GetWorldTreeBattleInfo(worldTreeBattleInfo.m_TreeID - 1).m_State > 0)
			{
				WorldTreeUIdata.s_BattlesSelct = num + 1;
				WorldTreeUIdata.s_selectData = DataManager.Instance().GetWorldTreeData(WorldTreeUIdata.s_BattlesSelct);
				WorldTreeUIdata.s_SelectBattle = battleInfo;
				this.RefreshBattleInfo();
				AudioManager.Instance().PlayUIAudio("ButtonOK");
				// The arrow shows only on the tapped button's index.
				for (int i = 0; i < this.m_BattleLevelArrow.Length; i++)
				{
					this.m_BattleLevelArrow[i].SetActive(i == num);
				}
				if (this.m_LineupTip != null && WorldTreeUIdata.s_selectData != null)
				{
					// The tip text's ${maxNum} placeholder is replaced by the tree's m_Limit.
					this.m_LineupTip.text = WorldTreeUIdata.s_selectData.m_Tips.Replace("${maxNum}", WorldTreeUIdata.s_selectData.m_Limit.ToString());
				}
			}
		}
	}

	/// <summary>
	/// Sends the reset request and closes the pad. The detail view is redrawn later, when flag 16
	/// is set (ResetWorldTreeInfo sets it).
	/// </summary>
	private void OnBattleInfoResetOK(GameObject pObj)
	{
		MessageSendManager.Instance().SendProto1603();
		this.m_BattleResetTime.SetActive(false);
		AudioManager.Instance().PlayUIAudio("ButtonOK");
	}

	private void OnBattleInfoResetCancle(GameObject pObj)
	{
		this.m_BattleResetTime.SetActive(false);
		AudioManager.Instance().PlayUIAudio("ButtonOK");
	}

	/// <summary>
	/// Closes the pad and opens the recharge screen, so the player can raise their VIP level.
	/// </summary>
	private void OnBattleInfoResetVip(GameObject pObj)
	{
		this.m_BattleResetTime.SetActive(false);
		MainUIData.Instance().EnterRechargeUI();
		AudioManager.Instance().PlayUIAudio("ButtonOK");
	}

	/// <summary>
	/// Each flag is cleared when handled, so its action runs once per setting. Flag 8 leaves for
	/// battle loading: it closes the level and main UIs, enters LOADING state 13 and sets
	/// LevelUIData flag 8192. Flag 2 hides this screen. Flag 4 makes the panel visible and rebuilds
	/// list and detail. Flag 16 refreshes only the detail.
	/// </summary>
	private void Update()
	{
		if (WorldTreeUIdata.Instance().CheckFlag(8, 0))
		{
			WorldTreeUIdata.Instance().ClearFlag(8, 0);
			LevelUIData.Instance().s_LevelUI.ExitLevelScence();
			UIManager.Instance().CloseUI(GAMEUI.UI_LEVEL, false, false);
			UIManager.Instance().CloseUI(GAMEUI.UI_MAIN, false, false);
			GameStateManager.Instance().SetState(GAMESTATE.LOADING, 13);
			LevelUIData.Instance().SetFlag(8192, 1);
		}
		if (WorldTreeUIdata.Instance().CheckFlag(2, 0))
		{
			base.transform.gameObject.SetActive(false);
			WorldTreeUIdata.Instance().ClearFlag(2, 0);
		}
		if (WorldTreeUIdata.Instance().CheckFlag(4, 0))
		{
			this.m_Panel.GetComponent<UIPanel>().alpha = 1f;
			WorldTreeUIdata.Instance().ClearFlag(4, 0);
			// List before detail: RefreshWorldTreeBattle chooses s_SelectBattle, which
			// RefreshBattleInfo then reads.
			this.RefreshWorldTreeBattle();
			this.RefreshBattleInfo();
		}
		if (WorldTreeUIdata.Instance().CheckFlag(16, 0))
		{
			WorldTreeUIdata.Instance().ClearFlag(16, 0);
			this.RefreshBattleInfo();
		}
	}

	/// <summary>
	/// Lays out one button per record with battle data, in s_worldTreeBattles order, up to the
	/// button count. A record without battle_info is skipped and uses no slot. Each unlocked tree
	/// also becomes the selection, so after the loop the last unlocked tree in list order is
	/// selected.
	/// </summary>
	private void RefreshWorldTreeBattle()
	{
		int num = 0;
		foreach (WorldTreeBattleInfo current in WorldTreeUIdata.s_worldTreeBattles)
		{
			if (num < this.m_BattleLevelBtn.Length)
			{
				battle_info battleInfo = DataManager.GetBattleInfo(current.m_Id);
				if (battleInfo != null)
				{
					this.m_BattleLevelBtn[num].gameObject.SetActive(true);
					this.m_BattleLevelName[num].text = battleInfo.name;
					// Default tip shows the required level plainly. The locked branch may replace
					// it with a red number.
					this.m_BattleLevelTip[num].text = TextIndex.PLAY_BUILDING_OPEN.Replace("{x}", battleInfo.levelLimit.ToString());
					// Unlocked means the hero's level reaches levelLimit and the tree is tree 1 or
					// the previous tree's state is above 0. Example: tree 3 is locked while tree 2
					// has state 0, whatever the level.
					bool unlocked = battleInfo.levelLimit <= HeroData.s_heroData.m_Level && (current.m_TreeID == 1 || WorldTreeUIdata.GetWorldTreeBattleInfo(current.m_TreeID - 1).m_State > 0);
					if (unlocked)
					{
						this.m_BattleLevelBtn[num].color = Color.white;
						this.m_BattleLevelName[num].gradientTop = WorldTreeUI.s_ColorGreen;
						this.m_BattleLevelName[num].gradientBottom = WorldTreeUI.s_ColorGreen1;
						WorldTreeUIdata.s_SelectBattle = battleInfo;
						WorldTreeUIdata.s_BattlesSelct = current.m_TreeID;
						WorldTreeUIdata.s_selectData = DataManager.Instance().GetWorldTreeData(WorldTreeUIdata.s_BattlesSelct);
						if (this.m_LineupTip != null && WorldTreeUIdata.s_selectData != null)
						{
							this.m_LineupTip.text = WorldTreeUIdata.s_selectData.m_Tips.Replace("${maxNum}", WorldTreeUIdata.s_selectData.m_Limit.ToString());
						}
					}
					else
					{
						this.m_BattleLevelBtn[num].color = Color.grey;
						this.m_BattleLevelName[num].gradientTop = WorldTreeUI.s_ColorGrayBlue;
						this.m_BattleLevelName[num].gradientBottom = WorldTreeUI.s_ColorGrayBlue;
						// Red level text only when the level is what blocks it. A tree locked only
						// by its predecessor keeps the plain tip.
						if (battleInfo.levelLimit > HeroData.s_heroData.m_Level)
						{
							this.m_BattleLevelTip[num].text = TextIndex.PLAY_BUILDING_OPEN.Replace("{x}", "[ff0000]" + battleInfo.levelLimit.ToString() + "[-] ");
						}
					}
					num++;
				}
			}
		}
		// Hides buttons past the last filled one.
		for (int i = num; i < this.m_BattleLevelBtn.Length; i++)
		{
			this.m_BattleLevelBtn[i].gameObject.SetActive(false);
		}
		// Re-lays the grid and resets the scroll view, so hidden buttons leave no gaps and the
		// list starts at its top.
		this.m_BattleLevelTable.repositionNow = true;
		this.m_BattleLevelPanel.GetComponent<UIScrollView>().InvalidateBounds();
		this.m_BattleLevelPanel.GetComponent<UIScrollView>().ResetPosition();
		// Arrow index is tree ID minus 1, the reverse of the mapping in OnBattleInfoLevelSelect.
		for (int j = 0; j < this.m_BattleLevelArrow.Length; j++)
		{
			this.m_BattleLevelArrow[j].SetActive(j == WorldTreeUIdata.s_BattlesSelct - 1);
		}
	}

	/// <summary>
	/// Fills the detail from s_SelectBattle and does nothing while none is selected. Monster and
	/// reward slots take positive IDs that have data, in order, up to the slot count, and the rest
	/// are hidden. Last, Attack or Reset is shown by the tree's state.
	/// </summary>
	private void RefreshBattleInfo()
	{
		if (WorldTreeUIdata.s_SelectBattle != null)
		{
			this.m_BattleInfoDesc.text = WorldTreeUIdata.s_SelectBattle.desc;
			// NPC group key is battle id × 10000 + group. Example: id 25, group 3 → 250003.
			battle_npc battle_npc = (battle_npc)DataManager.s_Battle_npc[WorldTreeUIdata.s_SelectBattle.id * 10000 + WorldTreeUIdata.s_SelectBattle.group];
			int num = 0;
			for (int i = 0; i < battle_npc.npcs.Length; i++)
			{
				// The slot bound keeps extra NPCs from overrunning the monster arrays.
				if (battle_npc.npcs[i] > 0 && num < this.m_BattleInfoMonsterIcons.Length)
				{
					NpcData npcData = NpcDataManager.Instance().GetNpcData(battle_npc.npcs[i]);
					if (npcData != null)
					{
						this.m_BattleInfoMonsterIcons[num].spriteName = npcData.m_Icon.ToString();
						this.m_BattleInfoMonsterLevels[num].text = npcData.m_Level.ToString();
						this.m_BattleInfoMonsterQualitys[num].spriteName = UtilTools.GetHeadBGByQulity(npcData.m_Qulity);
						// Sizes the star widget to the NPC's star count.
						UtilTools.ResizeHeroStarNew(this.m_BattleInfoMonsterStars[num], (int)npcData.m_Star);
						this.m_BattleInfoMonsterIcons[num].gameObject.SetActive(true);
						num++;
					}
				}
			}
			for (int j = num; j < this.m_BattleInfoMonsterIcons.Length; j++)
			{
				this.m_BattleInfoMonsterIcons[j].gameObject.SetActive(false);
			}
			num = 0;
			for (int k = 0; k < WorldTreeUIdata.s_SelectBattle.showGoodsIds.Length; k++)
			{
				if (WorldTreeUIdata.s_SelectBattle.showGoodsIds[k] > 0)
				{
					goods_base goods_base = (goods_base)DataManager.s_goods[WorldTreeUIdata.s_SelectBattle.showGoodsIds[k]];
					if (goods_base != null)
					{
						this.m_BattleInfoItemQualtiys[num].gameObject.SetActive(true);
						this.m_BattleInfoItemIcons[num].spriteName = goods_base.imageId.ToString();
						this.m_BattleInfoItemQualtiys[num].spriteName = UtilTools.GetItemBGByQulity(goods_base.qualityType, goods_base.goodsType);
						this.m_BattleInfoItemNames[num].text = goods_base.name;
						// Colour lookup takes qualityType − 1, treating quality types as 1-based.
						this.m_BattleInfoItemNames[num].color = UtilTools.GetGoodsQualityColor(goods_base.qualityType - 1);
						num++;
						// Stops once every reward slot is filled.
						if (num >= this.m_BattleInfoItemQualtiys.Length)
						{
							break;
						}
					}
				}
			}
			for (int l = num; l < this.m_BattleInfoItemQualtiys.Length; l++)
			{
				this.m_BattleInfoItemQualtiys[l].gameObject.SetActive(false);
			}
			// State 1 swaps Attack for Reset. Any other state shows Attack.
			if (WorldTreeUIdata.GetWorldTreeBattleInfo(WorldTreeUIdata.s_BattlesSelct).m_State == 1)
			{
				this.m_BattleInfoFight.SetActive(false);
				this.m_BattleInfoReset.SetActive(true);
			}
			else
			{
				this.m_BattleInfoFight.SetActive(true);
				this.m_BattleInfoReset.SetActive(false);
			}
		}
	}

	/// <summary>
	/// Opens the help page of type SLSD.
	/// </summary>
	private void OnHelp(GameObject pObj)
	{
		UIManager.Instance().ShowHelpUI(EHelpType.SLSD);
		AudioManager.Instance().PlayUIAudio("ButtonOK");
	}
}
