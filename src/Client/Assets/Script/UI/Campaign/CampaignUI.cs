/*
 * Drives the campaign chapter screen. Awake finds the NGUI widgets by child path and wires their
 * click handlers. Refresh runs on enable, on start and on every LateUpdate; it compares cached IDs
 * with the static fields of CampaignUIData and redraws only the parts that changed. Chapter IDs
 * step by 1000 within a track, and the remainder after dividing by 1000 selects the normal (0),
 * hero (10) or EMeng (20) button; a level ID is its chapter ID times 10 plus the level's index.
 * The arrow and track buttons never write s_ChapterID: they set s_NextChapterID and call Reset on
 * the fade component, and every one of them does nothing while the two IDs differ. Stars feed a
 * three-tier reward bar whose claims go out through SendProto354, while a separate pad sends
 * fight-count reset requests through SendProto356.
 */
using UnityEngine;
using System.Collections.Generic;
using common;

public class CampaignUI : MonoBehaviour {
		/// <summary>
		/// Added in Awake. Every chapter switch in this class calls its Reset after changing
		/// s_NextChapterID.
		/// </summary>
		private CampaignPanelAlphaTweemUI pPanelTweenAlpha;

		private Transform m_Root;

		private UIPanel m_Panel;
		private Transform m_Center;
	private Transform m_Bottom;
	private GameObject m_Close;
	/// <summary>
	/// Public, but Awake replaces any assigned value with the panel's ChapterFinishEffect child.
	/// OnDisable hides both chapter effects, so each shows again only when Refresh finds the
	/// chapter's open or finish flag set.
	/// </summary>
	public GameObject m_ChapterFinishEffect;
	public GameObject m_ChapterOpenEffect;

		private UILabel m_ChapterTittle1;

		private Transform m_Map;
		/// <summary>
		/// Every CampaignMapItemUI under Center, gathered after Awake adds one to each child of
		/// Map. GetMapItem searches this array by level ID.
		/// </summary>
		private CampaignMapItemUI[] m_MapItems;
	
		private Transform m_StarBar;
	private UILabel m_StarBarStar0;
	private UILabel m_StarBarStar1;
	private UILabel m_StarBarStar2;
	private UISprite m_StarBarValue;
	private UISprite m_StarBarGoods0;
	private UISprite m_StarBarGoods1;
	private UISprite m_StarBarGoods2;
	private UISprite m_StarBarGoods22;
	private GameObject m_StarBarGoodsEffect0;
	private GameObject m_StarBarGoodsEffect1;
	private GameObject m_StarBarGoodsEffect2;
	private UILabel m_StarCount;

	public CampaignDetailUI m_Detail;

	private UILabel m_LevelDetail;

	private Transform m_LineMap;
	/// <summary>
	/// One entry per LineMap child, in hierarchy order. RefreshLinePos uses entry i for the segment
	/// from level i+1 to level i+2, so there must be at least one fewer line than the chapter has
	/// levels.
	/// </summary>
	private GameObject[] m_LineMapLines;

	private GameObject m_LeftArrow;
	private GameObject m_LeftArrowPoint;

	private UIPanel m_DetailObj;
	private UILabel m_PowerCost;
	private GameObject m_HeroLevel;
	private GameObject m_NormalLevel;
	private GameObject m_EMengLevel;
	private GameObject m_Info;

	private UIPanel m_RightArrowPanel;
	private GameObject m_RightArrow;
	private GameObject m_RightArrowPoint;

	private GameObject m_Effect;

	private Transform m_Ship;

	private Transform m_Boss;
	
	public GameObject ResetFightTimePad;
	public GameObject ResetFightTimeOK;
	public GameObject ResetFightTimeVIP;
	public UILabel ResetFightTimeCost;
	public UILabel ResetFightTimeVipLabel;
	public UILabel ResetFightTimeLabel1;
	public TweenScale m_ResetFightTween;

	private GameObject ChapterAward;
	private TweenScale m_ChapterAwardTween;
	private GameObject ChapterAwardOk;
	private UILabel ChapterAwardOKLabel;
	private UITable ChapterAwardGoodsTable;
	/// <summary>
	/// Four preview slots matching the children Goods0 to Goods3 under Contants.
	/// OnChapterRewardsShow fills them with attributes first, then goods.
	/// </summary>
	private GameObject[] ChapterAwardGoods = new GameObject[4];
	private UISprite[] ChapterAwardGoodsSprite = new UISprite[4];
	private UISprite[] ChapterAwardGoodsQuality = new UISprite[4];
	private GameObject[] ChapterAwardGoodsClip = new GameObject[4];
	private UILabel[] ChapterAwardGoodsName = new UILabel[4];

	private GameObject ChapterReceiveAward;
	private GameObject ChapterReceiveAwardOk;
	private Transform ChapterReceiveAwardWindow;
	private Transform ChapterReceiveAwardLable;
	private Transform ChapterReceiveAwardList;
	/// <summary>
	/// Four receive slots matching the children AwardCount1 to AwardCount4. Each slot's icon, frame
	/// and chip sprites are looked up under its count label.
	/// </summary>
	private UILabel[] ChapterReceiveAwardCount = new UILabel[4];
	private UISprite[] ChapterReceiveAwardItem = new UISprite[4];
	private UISprite[] ChapterReceiveAwardAttribute = new UISprite[4];
	private UISprite[] ChapterReceiveAwardChip = new UISprite[4];
	private UISprite[] ChapterReceiveAwardFrame = new UISprite[4];
	private UISprite[] ChapterReceiveAwardHero = new UISprite[4];

	/// <summary>
	/// Cached copies of CampaignUIData.s_WantedLevelID, s_ChapterID and s_SelectLevelID.
	/// RefreshLevelSelect compares them on every call and raises the dirty flags below on any
	/// difference.
	/// </summary>
	public int m_WantedLevelID = -1;
	public int m_ChapterID = -1;
	public int m_SelectLevelID = -1;
	/// <summary>
	/// Both start true, so the first Refresh draws the chapter and the level. Refresh clears each
	/// flag once that part has been redrawn.
	/// </summary>
	public bool m_NeedRefreshChapter = true;
	public bool m_NeedRefreshLevel = true;

	/// <summary>
	/// Stars earned and stars available in the current chapter, recomputed on each chapter redraw.
	/// The reward tiers sit at a third, two thirds and all of the maximum.
	/// </summary>
	private int m_ChapterStarCount;
	private int m_ChapterStarMax = 1;
	/// <summary>
	/// Set each time the level detail is redrawn; nothing in this class reads or clears it.
	/// </summary>
	public bool m_NeedReActiveNextFrame;


	/// <summary>
	/// Static, so every instance shares it. RefreshLock redraws the hero and EMeng lock icons only
	/// while this is true and then clears it, so the locks are redrawn again only after other code
	/// sets it back to true.
	/// </summary>
	public static bool s_RefreshLock = true;

	/// <summary>
	/// Hides the detail panel, then forces a full redraw. If one of the listed guide steps is
	/// active, it advances the guide; outside a guide, players at level 15 or below hear the common
	/// fight sound.
	/// </summary>
	void OnEnable() {			
		if (m_DetailObj != null)
			m_DetailObj.gameObject.SetActive(false);
		
		// Passing true raises both dirty flags, so a reopened screen is redrawn even when none of
		// the cached IDs changed.
		Refresh(true);

		if(GuideManager.CheckGuideRuning()){
			if(GuideManager.sGuideManager.CheckGuideStep(GuideType.Guide_NewGuide8,1) || 
				GuideManager.sGuideManager.CheckGuideStep(GuideType.Guide_NewGuide10,1) || 
				GuideManager.sGuideManager.CheckGuideStep(GuideType.Guide_NewGuide15,13) || 
				GuideManager.sGuideManager.CheckGuideStep(GuideType.Guide_NewGuide15,14)){
				GuideManager.sGuideManager.Next();
			}
		}else{
			if(HeroData.s_heroData.m_Level <= 15)
				AudioManager.Instance().PlayCommonFightSound();
		}
			
	}



	/// <summary>
	/// Stores the chapter being left in s_LastChapterID, clears s_OpenBySource and hides both
	/// chapter effects.
	/// </summary>
	void OnDisable() {
		CampaignUIData.s_LastChapterID = CampaignUIData.s_ChapterID;
		CampaignUIData.s_OpenBySource = false;
		m_ChapterFinishEffect.SetActive(false);
		m_ChapterOpenEffect.SetActive(false);
	}

	/// <summary>
	/// Start runs after the first OnEnable. Setting the cached chapter to -1 makes this Refresh see
	/// a chapter change, unless s_ChapterID is also -1, so the chapter is redrawn again.
	/// </summary>
	void Start() {
		m_ChapterID = -1;
		Refresh();
	}

	/// <summary>
	/// All lookups use fixed child paths, so renaming a prefab child makes its FindChild return
	/// null and the chained call throws. The panel is also published through
	/// CampaignUIData.s_CampaignPanel for other code.
	/// </summary>
	void Awake() {

		pPanelTweenAlpha = gameObject.AddComponent<CampaignPanelAlphaTweemUI>();

		m_Root = transform;

		m_Panel = transform.FindChild("Panel").GetComponent<UIPanel>();
		CampaignUIData.s_CampaignPanel = m_Panel;

		m_Center = m_Panel.transform.FindChild("Center");
		m_Bottom = m_Panel.transform.FindChild("Bottom");

		m_Close = m_Panel.transform.FindChild("Close/Button").gameObject;

		m_ChapterFinishEffect =  m_Panel.transform.FindChild("ChapterFinishEffect").gameObject;
		// An effect is instantiated only when its holder has no children, so a holder that already
		// contains one is left as is. The prefab path depends on TextManager.getUIDataName, and
		// the instance is scaled by 320 after UtilTools.InitGameObject.
		if(m_ChapterFinishEffect.transform.childCount == 0){
			GameObject obj = Instantiate(Resources.Load("UI/Effect/" + TextManager.getUIDataName() + "/ui_zhuangjietongguan")) as GameObject;
			obj.transform.parent = m_ChapterFinishEffect.transform;
			UtilTools.InitGameObject(obj);
			obj.transform.localScale = Vector3.one * 320;
		}
		
		m_ChapterOpenEffect =  m_Panel.transform.FindChild("ChapterOpenEffect").gameObject;
		if(m_ChapterOpenEffect.transform.childCount == 0){
			GameObject obj = Instantiate(Resources.Load("UI/Effect/" + TextManager.getUIDataName() + "/ui_xinzhuangjiekaiqi")) as GameObject;
			obj.transform.parent = m_ChapterOpenEffect.transform;
			UtilTools.InitGameObject(obj);
			obj.transform.localScale = Vector3.one * 320;
		}
		
		UIEventListener.Get(m_Close).onClick = OnClose;
		// title
		m_ChapterTittle1 = m_Center.FindChild("Tittle1").GetComponent<UILabel>();

		// map
		m_Map = m_Center.FindChild("Map");
		// Each child of Map receives a CampaignMapItemUI. The array is then gathered from all of
		// Center, so any other CampaignMapItemUI under Center is included as well.
		foreach (Transform child in m_Map) {
			child.gameObject.AddComponent<CampaignMapItemUI>();
		}
		m_MapItems = m_Center.GetComponentsInChildren<CampaignMapItemUI>();

		m_Ship = m_Center.FindChild("Ship");

		m_Boss = m_Center.FindChild("Boss");

		// star bar
		m_StarBar = m_Bottom.FindChild("StarBar");
		m_StarBarStar0 = m_StarBar.FindChild("Star0").GetComponent<UILabel>();
		m_StarBarStar1 = m_StarBar.FindChild("Star1").GetComponent<UILabel>();
		m_StarBarStar2 = m_StarBar.FindChild("Star2").GetComponent<UILabel>();
		m_StarBarValue = m_StarBar.FindChild("Bar").GetComponent<UISprite>();
		m_StarBarGoods0 = m_StarBar.FindChild("Goods0").GetComponent<UISprite>();
		m_StarBarGoods1 = m_StarBar.FindChild("Goods1").GetComponent<UISprite>();
		m_StarBarGoods2 = m_StarBar.FindChild("Goods2").GetComponent<UISprite>();
		m_StarBarGoods22 = m_StarBar.FindChild("Goods2/Goods2").GetComponent<UISprite>();
		m_StarBarGoodsEffect0 = m_StarBarGoods0.transform.FindChild("Effect").gameObject;
		m_StarBarGoodsEffect1 = m_StarBarGoods1.transform.FindChild("Effect").gameObject;
		m_StarBarGoodsEffect2 = m_StarBarGoods2.transform.FindChild("Effect").gameObject;
		UIEventListener.Get(m_StarBarGoods0.gameObject).onClick = OnSelectRewardsGoods0;
		UIEventListener.Get(m_StarBarGoods1.gameObject).onClick = OnSelectRewardsGoods1;
		UIEventListener.Get(m_StarBarGoods2.gameObject).onClick = OnSelectRewardsGoods2;

		m_StarCount = m_Bottom.FindChild("Star").GetComponent<UILabel>();

		m_LeftArrow = m_Center.FindChild("LeftArrow").gameObject;
		m_LeftArrowPoint = m_LeftArrow.transform.FindChild("Point").gameObject;
		UIEventListener.Get(m_LeftArrow).onClick = OnLeftChapter;

		m_LineMap = m_Center.FindChild("LineMap");
		m_LineMapLines = new GameObject[m_LineMap.childCount];
		// Fills one slot per LineMap child, so the array length always equals the child count.
		int tempIndex = 0;
		foreach(Transform child in m_LineMap){
			m_LineMapLines[tempIndex++] = child.gameObject;
		}

		m_Effect = m_Center.FindChild("Effect").gameObject;

		// detail
		m_DetailObj = m_Panel.transform.FindChild("Detail").GetComponent<UIPanel>();
		m_Detail = m_DetailObj.gameObject.AddComponent<CampaignDetailUI>();
		m_LevelDetail = m_Detail.transform.FindChild("Child/Detail").GetComponent<UILabel>();
		m_HeroLevel = m_Bottom.FindChild("Button/HeroLevel").gameObject;
		UIEventListener.Get(m_HeroLevel).onClick = OnHeroLevel;
		m_NormalLevel = m_Bottom.FindChild("Button/NormalLevel").gameObject;
		UIEventListener.Get(m_NormalLevel).onClick = OnNormalLevel;
		m_EMengLevel = m_Bottom.FindChild("Button/EMengLevel").gameObject;
		UIEventListener.Get(m_EMengLevel).onClick = OnEMengLevel;
		m_Info = m_Bottom.FindChild("Button/Info").gameObject;
		UIEventListener.Get(m_Info).onClick = OnClickInfo;
		// The Info button starts hidden; Refresh shows it only for chapters whose ID modulo 1000
		// is 20.
		m_Info.gameObject.SetActive(false);

		m_RightArrowPanel = m_Center.FindChild("RightArrow").GetComponent<UIPanel>();
		m_RightArrow = m_RightArrowPanel.transform.FindChild("RightArrow").gameObject;
		m_RightArrowPoint = m_RightArrowPanel.transform.FindChild("Point").gameObject;
		UIEventListener.Get(m_RightArrow).onClick = OnRightChapter;
		
			
		// RestFightTimeReset
		{
			ResetFightTimePad = m_Root.Find("ResetFightTimePad").gameObject;
			m_ResetFightTween = ResetFightTimePad.GetComponent<TweenScale>();
			ResetFightTimeOK = ResetFightTimePad.transform.Find("OK").gameObject;
			ResetFightTimeVIP = ResetFightTimePad.transform.Find("VIP").gameObject;
			// Cancle and Close are local because both route to the same handler and are never
			// touched again.
			GameObject ResetFightTimeCancel = ResetFightTimePad.transform.Find("Cancle").gameObject;
			GameObject ResetFightTimeClose = ResetFightTimePad.transform.Find("Close").gameObject;
			ResetFightTimeCost = ResetFightTimePad.transform.Find("Bg2/Text").gameObject.GetComponent<UILabel>();
			ResetFightTimeVipLabel = ResetFightTimePad.transform.Find("Bg2/Vip").gameObject.GetComponent<UILabel>();
			ResetFightTimeLabel1 = ResetFightTimePad.transform.Find("Bg2/Label1").gameObject.GetComponent<UILabel>();
			
			UIEventListener.Get(ResetFightTimeOK).onClick = OnResetFightTimeOK;
			UIEventListener.Get(ResetFightTimeVIP).onClick = OnResetFightTimeVIP;
			UIEventListener.Get(ResetFightTimeCancel).onClick = OnResetFightTimeCancle;
			UIEventListener.Get(ResetFightTimeClose).onClick = OnResetFightTimeCancle;
		}

		// ChapterAward
		{
			ChapterAward = m_Root.Find("ChapterAward").gameObject;
			m_ChapterAwardTween = ChapterAward.GetComponent<TweenScale>();
			ChapterAwardOk = ChapterAward.transform.Find("OK").gameObject;
			UIEventListener.Get(ChapterAwardOk).onClick = OnChapterRewardsClose;
			ChapterAwardOKLabel = ChapterAwardOk.transform.Find("Label").gameObject.GetComponent<UILabel>();
			ChapterAwardGoodsTable = ChapterAward.transform.Find("Contants").GetComponent<UITable>();
			// The loop bound is the array length of 4, so the prefab must contain Goods0 to
			// Goods3, each with Icon, Icon/Quality, Icon/Chip and Name children.
			for (int i = 0; i < ChapterAwardGoods.Length; i++) {
				ChapterAwardGoods[i] = ChapterAward.transform.Find("Contants/Goods" + i).gameObject;
				ChapterAwardGoodsSprite[i] = ChapterAwardGoods[i].transform.Find("Icon").gameObject.GetComponent<UISprite>();
				ChapterAwardGoodsQuality[i] = ChapterAwardGoodsSprite[i].transform.Find("Quality").gameObject.GetComponent<UISprite>();
				ChapterAwardGoodsName[i] = ChapterAwardGoods[i].transform.Find("Name").gameObject.GetComponent<UILabel>();
				ChapterAwardGoodsClip[i] = ChapterAwardGoodsSprite[i].transform.Find("Chip").gameObject;
			}

			// Stays hidden until OnChapterRewardsShow opens it.
			ChapterAward.SetActive(false);
		}
		
		// ReceiveAward
		{
			ChapterReceiveAward = m_Root.FindChild("ReceiveAward").gameObject;
			ChapterReceiveAwardOk = ChapterReceiveAward.transform.FindChild("ReceivePanel/ReceiveWindow/ReceiveButton").gameObject;
			ChapterReceiveAwardLable = ChapterReceiveAward.transform.FindChild("ReceivePanel/ReceiveWindow/Lable");
			UIEventListener.Get(ChapterReceiveAwardOk).onClick = OnChapterReceiveRewardsClose;
			
			ChapterReceiveAwardWindow = ChapterReceiveAward.transform.FindChild("ReceivePanel/ReceiveWindow");
			ChapterReceiveAwardList = ChapterReceiveAwardWindow.FindChild("AwardList");
			for (int i = 0; i < ChapterReceiveAwardCount.Length; i++) {
				ChapterReceiveAwardCount[i] = ChapterReceiveAwardList.transform.FindChild("AwardCount" + (i+1)).gameObject.GetComponent<UILabel>();
				ChapterReceiveAwardItem[i] = ChapterReceiveAwardCount[i].transform.FindChild("AwardItem").gameObject.GetComponent<UISprite>();
				ChapterReceiveAwardAttribute[i] = ChapterReceiveAwardCount[i].transform.FindChild("AwardAttribute").gameObject.GetComponent<UISprite>();
				ChapterReceiveAwardChip[i] = ChapterReceiveAwardCount[i].transform.FindChild("AwardChip").gameObject.GetComponent<UISprite>();
				ChapterReceiveAwardFrame[i] = ChapterReceiveAwardCount[i].transform.FindChild("AwardFrame").gameObject.GetComponent<UISprite>();
				ChapterReceiveAwardHero[i] = ChapterReceiveAwardCount[i].transform.FindChild("AwardHero").gameObject.GetComponent<UISprite>();
				
			}
			// Stays hidden until other code opens it; OnChapterReceiveRewardsClose hides it again.
			ChapterReceiveAward.SetActive(false);
			
		}
	
	}

	/// <summary>
	/// Refresh runs every frame, but the dirty flags limit the chapter and level redraws to frames
	/// where an ID changed. RefreshBoss, RefreshShip and the detail-open check run on every frame.
	/// </summary>
	void LateUpdate() {
		Refresh();

		// Flag (4, 0) is set elsewhere. Clearing it right after advancing the guide makes each
		// setting advance the guide exactly once.
		if (CampaignUIData.Instance().CheckFlag(4, 0)) {
			GuideManager.sGuideManager.Next();
			CampaignUIData.Instance().ClearFlag(4, 0);
		}
	}

	/// <summary>
	/// Sets flag (1, 0) on LevelUIData before hiding; hiding triggers OnDisable, which records the
	/// last chapter.
	/// </summary>
	void OnClose(GameObject pObj) {
		LevelUIData.Instance().SetFlag(1, 0);
		gameObject.SetActive(false);
		AudioManager.Instance().PlayUIAudio("ButtonOK");
	}

	/// <summary>
	/// Acts only when no switch is pending, that is, when s_NextChapterID still equals s_ChapterID.
	/// </summary>
	void OnLeftChapter(GameObject pObj) {
		if (CampaignUIData.s_ChapterID != CampaignUIData.s_NextChapterID)
			return;

		// 1000, 1010 and 1020 are the first chapters of the normal, hero and EMeng tracks, so they
		// have no previous chapter.
		if(CampaignUIData.s_ChapterID == 1000 || 
		   CampaignUIData.s_ChapterID == 1010 ||
		   CampaignUIData.s_ChapterID == 1020 )
			return;
		
		// Steps back one chapter in the same track, for example 3010 to 2010. Only the pending ID
		// changes here.
		CampaignUIData.s_NextChapterID -= 1000;
		AudioManager.Instance().PlayNormalAudio("SwitchBattle");
		pPanelTweenAlpha.Reset();
	}

	void OnRightChapter(GameObject pObj) {
		if (CampaignUIData.s_ChapterID != CampaignUIData.s_NextChapterID)
			return;
		
		// The remainder selects the track: 0 is normal, 10 is hero, and anything else, such as 20,
		// takes the EMeng branch.
		int heroIndex = CampaignUIData.s_ChapterID % 1000;

		if (heroIndex == 0) {
			// The limit is the chapter of the last open level in the track. Dividing the level ID
			// by 100 and multiplying by 10 drops the level index: level 30005 gives 300, then
			// 3000. Chapters below that limit can be entered.
			if (CampaignUIData.s_ChapterID < CampaignUIData.s_LastNormalLevelOpenID / 100 * 10) {
				CampaignUIData.s_NextChapterID += 1000;
			}
			else {
				// At or past the limit, the switch is refused and the message gives the reason:
				// either no next chapter exists, or the next chapter's prerequisite battle has no
				// stars. In the second case it names the chapter holding that battle. The normal
				// track checks only preBattleID1.
				chapter_info info = (chapter_info)DataManager.s_chapter_info[CampaignUIData.s_ChapterID + 1000];
				if (info == null)
					UIManager.Instance().ShowErrorUI(TextIndex.CAMPAIGN_NEXT_2);
				else if (info.preBattleID1 != 0 && DataManager.GetBattleInfo(info.preBattleID1).star == 0) {
					// The chapter holding a prerequisite battle is found with the same division by
					// 100 and multiplication by 10.
					chapter_info pre = (chapter_info)DataManager.s_chapter_info[info.preBattleID1 / 100 * 10];
					if (pre != null)
						UIManager.Instance().ShowErrorUI(TextIndex.CAMPAIGN_NEXT_3 + pre.name);
				}
				return;
			}
		}
		else if (heroIndex ==10) {
			if (CampaignUIData.s_ChapterID < CampaignUIData.s_LastHeroLevelOpenID / 100 * 10) {
				CampaignUIData.s_NextChapterID += 1000;
			}
			else {
				// The hero track runs the same checks with pop messages, and it checks
				// preBattleID2 only when preBattleID1 is absent or already starred. If every check
				// passes, no message appears, but the switch is still refused.
				chapter_info info = (chapter_info)DataManager.s_chapter_info[CampaignUIData.s_ChapterID + 1000];
				if (info == null) {
					PopMsgData.Instance().ShowPopMsg(TextIndex.CAMPAIGN_NEXT_1, null, 1.0f);
				}
				else if (info.preBattleID1 != 0 && DataManager.GetBattleInfo(info.preBattleID1).star == 0) {
					chapter_info pre = (chapter_info)DataManager.s_chapter_info[info.preBattleID1 / 100 * 10];
					if (pre != null)
						PopMsgData.Instance().ShowPopMsg(TextIndex.CAMPAIGN_NEXT_4 + pre.name, null, 1.0f);
				}
				else if (info.preBattleID2 != 0 && DataManager.GetBattleInfo(info.preBattleID2).star == 0) {
					chapter_info pre = (chapter_info)DataManager.s_chapter_info[info.preBattleID2 / 100 * 10];
					if (pre != null)
						PopMsgData.Instance().ShowPopMsg(TextIndex.CAMPAIGN_NEXT_3 + pre.name, null, 1.0f);
				}

				return;
			}
		}
		else {
			if (CampaignUIData.s_ChapterID < CampaignUIData.s_LastEMengLevelOpenID / 100 * 10) {
				CampaignUIData.s_NextChapterID += 1000;
			}
			else {
				// The EMeng track repeats the hero checks with its own message texts.
				chapter_info info = (chapter_info)DataManager.s_chapter_info[CampaignUIData.s_ChapterID + 1000];
				if (info == null) {
					PopMsgData.Instance().ShowPopMsg(TextIndex.CAMPAIGN_NEXT_21, null, 1.0f);
				}
				else if (info.preBattleID1 != 0 && DataManager.GetBattleInfo(info.preBattleID1).star == 0) {
					chapter_info pre = (chapter_info)DataManager.s_chapter_info[info.preBattleID1 / 100 * 10];
					if (pre != null)
						PopMsgData.Instance().ShowPopMsg(TextIndex.CAMPAIGN_NEXT_4 + pre.name, null, 1.0f);
				}
				else if (info.preBattleID2 != 0 && DataManager.GetBattleInfo(info.preBattleID2).star == 0) {
					chapter_info pre = (chapter_info)DataManager.s_chapter_info[info.preBattleID2 / 100 * 10];
					if (pre != null)
						PopMsgData.Instance().ShowPopMsg(TextIndex.CAMPAIGN_NEXT_41 + pre.name, null, 1.0f);
				}

				return;
			}
		}

		// Reached only after s_NextChapterID has advanced by 1000 in one of the three branches.
		AudioManager.Instance().PlayNormalAudio("SwitchBattle");
		pPanelTweenAlpha.Reset();
	}

	/// <summary>
	/// Jumps to the chapter of the last open hero level, for example level 20107 gives chapter
	/// 2010. An ID of 0 means no hero level is open, so a message is shown instead. Reset runs only
	/// when the target differs from the current chapter, but the click sound always plays once the
	/// guard passes.
	/// </summary>
	void OnHeroLevel(GameObject pObj) {
		if (CampaignUIData.s_ChapterID != CampaignUIData.s_NextChapterID)
			return;

		if (CampaignUIData.s_LastHeroLevelOpenID != 0) {
			int t = CampaignUIData.s_ChapterID;
			CampaignUIData.s_NextChapterID = CampaignUIData.s_LastHeroLevelOpenID / 100 * 10;
			if (CampaignUIData.s_NextChapterID != t)
				pPanelTweenAlpha.Reset();
		}
		else {
			PopMsgData.Instance().ShowPopMsg(TextIndex.CAMPAIGNUI_258_0, gameObject, 1.0f);
		}

		AudioManager.Instance().PlayUIAudio("ButtonOK");
	}

	void OnClickInfo(GameObject pObj) {
		UIManager.Instance().ShowHelpUI(EHelpType.ZHANYI);
		}

	/// <summary>
	/// Same as OnHeroLevel for the EMeng track: 0 means no EMeng level is open, and the sound plays
	/// whether or not the chapter changes.
	/// </summary>
	void OnEMengLevel(GameObject pObj) {
		if (CampaignUIData.s_ChapterID != CampaignUIData.s_NextChapterID)
			return;

		if (CampaignUIData.s_LastEMengLevelOpenID != 0) {
			int t = CampaignUIData.s_ChapterID;
			CampaignUIData.s_NextChapterID = CampaignUIData.s_LastEMengLevelOpenID / 100 * 10;
			if (CampaignUIData.s_NextChapterID != t)
				pPanelTweenAlpha.Reset();
		}
		else {
			PopMsgData.Instance().ShowPopMsg(TextIndex.CAMPAIGNUI_258_1, gameObject, 1.0f);
		}
		AudioManager.Instance().PlayUIAudio("ButtonOK");
	}

	/// <summary>
	/// The normal track has no zero check. Both the sound and Reset happen only when the target
	/// chapter differs from the current one.
	/// </summary>
	void OnNormalLevel(GameObject pObj) {
		if (CampaignUIData.s_ChapterID != CampaignUIData.s_NextChapterID)
			return;

		int t = CampaignUIData.s_ChapterID;
		CampaignUIData.s_NextChapterID = CampaignUIData.s_LastNormalLevelOpenID / 100 * 10;
		if (CampaignUIData.s_NextChapterID != t) {
			AudioManager.Instance().PlayUIAudio("ButtonOK");
			pPanelTweenAlpha.Reset();
		}
	}

	/// <summary>
	/// tNeedRefresh is always true, so each |= simply raises a flag, and a flag raised earlier
	/// stays raised until Refresh clears it. Passing true in bFalse raises both flags even when no
	/// ID changed.
	/// </summary>
	void RefreshLevelSelect(bool bFalse) {
		bool tNeedRefresh = true;

		// chapter
		if (m_ChapterID != CampaignUIData.s_ChapterID ||
			m_WantedLevelID != CampaignUIData.s_WantedLevelID) {
			m_ChapterID = CampaignUIData.s_ChapterID;
			m_WantedLevelID = CampaignUIData.s_WantedLevelID;
			m_NeedRefreshChapter |= tNeedRefresh;
		}

		// level
		if (m_SelectLevelID != CampaignUIData.s_SelectLevelID) {
			m_NeedRefreshLevel |= tNeedRefresh;
			m_SelectLevelID = CampaignUIData.s_SelectLevelID;
		}

		if (bFalse) {
			m_NeedRefreshChapter |= tNeedRefresh;
			m_NeedRefreshLevel |= tNeedRefresh;
		}
	}

	/// <summary>
	/// Shows each Lock child when its track has no open level (ID 0). The static flag limits this
	/// to one run per time it is set.
	/// </summary>
	void RefreshLock() {
		if (s_RefreshLock) {
			m_HeroLevel.transform.FindChild("Lock").gameObject.SetActive(CampaignUIData.s_LastHeroLevelOpenID == 0);
			m_EMengLevel.transform.FindChild("Lock").gameObject.SetActive(CampaignUIData.s_LastEMengLevelOpenID == 0);
			s_RefreshLock = false;
		}
	}

	/// <summary>
	/// Order per call: locks, ID comparison, chapter redraw if dirty, boss and ship state, level
	/// redraw if dirty, then any pending request to open the detail panel.
	/// </summary>
	void Refresh(bool bForce = false) {
		RefreshLock();

		RefreshLevelSelect(bForce);

		if (m_NeedRefreshChapter) {
			m_NeedRefreshChapter = false;
			// The button for the current track gets width 64 and shows its Sprite child; the other
			// buttons get 40, except the hero button, which gets 44 on the EMeng track.
			if (m_ChapterID % 1000 == 10) {
				m_NormalLevel.transform.FindChild("Sprite").gameObject.SetActive(false);
				m_EMengLevel.transform.FindChild("Sprite").gameObject.SetActive(false);
				m_HeroLevel.transform.FindChild("Sprite").gameObject.SetActive(true);
				m_HeroLevel.transform.GetComponent<UISprite>().width = 64;
				m_NormalLevel.transform.GetComponent<UISprite>().width = 40;
				m_EMengLevel.transform.GetComponent<UISprite>().width = 40;
				m_Info.gameObject.SetActive(false);
			}
			else if(m_ChapterID % 1000 == 20){
				m_EMengLevel.transform.FindChild("Sprite").gameObject.SetActive(true);
				m_HeroLevel.transform.FindChild("Sprite").gameObject.SetActive(false);
				m_NormalLevel.transform.FindChild("Sprite").gameObject.SetActive(false);
				m_EMengLevel.transform.GetComponent<UISprite>().width = 64;
				m_HeroLevel.transform.GetComponent<UISprite>().width = 44;
				m_NormalLevel.transform.GetComponent<UISprite>().width = 40;
				m_Info.gameObject.SetActive(true);
			}
			else {
				m_Info.gameObject.SetActive(false);
				m_EMengLevel.transform.FindChild("Sprite").gameObject.SetActive(false);
				m_HeroLevel.transform.FindChild("Sprite").gameObject.SetActive(false);
				m_NormalLevel.transform.FindChild("Sprite").gameObject.SetActive(true);
				m_HeroLevel.transform.GetComponent<UISprite>().width = 40;
				m_NormalLevel.transform.GetComponent<UISprite>().width = 64;
				m_EMengLevel.transform.GetComponent<UISprite>().width = 40;
			}

			// open and finish are one-shot flags on shared chapter data. Each effect is shown and
			// its flag cleared, so a later redraw does not show that effect again.
			chapter_info info = (chapter_info) DataManager.s_chapter_info[CampaignUIData.s_ChapterID];

			if(info.open){
				m_ChapterOpenEffect.SetActive(true);
				info.open = false;
			}

			if(info.finish){
				m_ChapterFinishEffect.SetActive(true);
				info.finish = false;
			}

			m_ChapterTittle1.text = info.orderName + "  " + info.name;

			// Counts levels 1 to count, with IDs chapter*10+i. Hidden battles (hideBattle != 0)
			// add nothing, and each visible battle adds up to 3 to the maximum. For example, five
			// visible battles with 3, 3, 2, 0 and 0 stars give 8/15.
			m_ChapterStarCount = 0;
			m_ChapterStarMax = 0;

			int fMove = 0;
			int fMoveSum = 0;

			int m_LevelCount = DataManager.GetChapterLevelCount(CampaignUIData.s_ChapterID, true);
			for (int i = 1; i <= m_LevelCount; ++i) {
				battle_info tInfo = DataManager.GetBattleInfo(CampaignUIData.s_ChapterID * 10 + i);
				if (tInfo != null) {
					if(tInfo.hideBattle == 0){
						m_ChapterStarCount += tInfo.star;
						m_ChapterStarMax += 3;
					}

					if(tInfo.id == m_SelectLevelID){
						fMoveSum += 250;
					}
					else{
						if(tInfo.hideBattle == 0){
							if(tInfo.id < m_SelectLevelID)
								fMove += 50;
							fMoveSum += 50;
						}
					}
				}
			}
			fMoveSum -= 400;
			if(fMove > fMoveSum)
				fMove = fMoveSum;

			m_StarCount.text = m_ChapterStarCount.ToString() + "/" + m_ChapterStarMax.ToString();
			// Integer math scales the bar to 320 pixels: 8 of 15 gives 2560/15, which truncates to
			// 170.
			m_StarBarValue.width = 320 * m_ChapterStarCount / m_ChapterStarMax;

			// Tier labels come from integer division: a maximum of 15 gives 5, 10 and 15, and a
			// maximum of 14 gives 4, 9 and 14.
			m_StarBarStar0.text = (m_ChapterStarMax / 3).ToString();
			m_StarBarStar1.text = (m_ChapterStarMax * 2 / 3).ToString();
			m_StarBarStar2.text = m_ChapterStarMax.ToString();

			// The "_1" sprite variant marks a tier whose reward has already been claimed.
			m_StarBarGoods0.spriteName = (HasChapterRewarded(1)) ? "8022_1" : "8022";
			m_StarBarGoods1.spriteName = (HasChapterRewarded(2))	? "8023_1" : "8023";
			m_StarBarGoods2.spriteName = (HasChapterRewarded(3))	? "8024_1" : "8024";

			// Turning each map child off and on reruns OnDisable and OnEnable on its components,
			// including the CampaignMapItemUI added in Awake.
			foreach (Transform child in m_Map) {
				child.gameObject.SetActive(false);
				child.gameObject.SetActive(true);
			}

			// The dots mark the neighbouring chapters, one step of 1000 back or forward in the
			// same track, for which CampaignUIData.HaveChapterRewards reports rewards.
			m_LeftArrowPoint.SetActive(CampaignUIData.HaveChapterRewards(CampaignUIData.s_ChapterID - 1000));
			m_RightArrowPoint.SetActive(CampaignUIData.HaveChapterRewards(CampaignUIData.s_ChapterID + 1000));

			// Only 1000 and 1010 hide the left arrow here; for 1020, OnLeftChapter itself ignores
			// the click.
			if (CampaignUIData.s_ChapterID == 1000 || CampaignUIData.s_ChapterID == 1010)
				m_LeftArrow.SetActive(false);
			else
				m_LeftArrow.SetActive(true);

			// The right arrow uses the gray clipping mode when the chapter is at or past the last
			// open chapter of its track. Otherwise it uses ScaleAnimate when the next chapter
			// exists with its open flag set, and None in every other case. The panel is toggled
			// off and on after each setting.
			if((CampaignUIData.s_ChapterID % 1000 == 10 && CampaignUIData.s_ChapterID >= CampaignUIData.s_LastHeroLevelOpenID / 100 * 10) ||
			   (CampaignUIData.s_ChapterID % 1000 == 20 && CampaignUIData.s_ChapterID >= CampaignUIData.s_LastEMengLevelOpenID / 100 * 10) ||
			   (CampaignUIData.s_ChapterID % 1000 == 0 && CampaignUIData.s_ChapterID >= CampaignUIData.s_LastNormalLevelOpenID / 100 * 10)){
				m_RightArrowPanel.clipping = UIDrawCall.Clipping.GRAYCOLOR;
				m_RightArrowPanel.gameObject.SetActive(false);
				m_RightArrowPanel.gameObject.SetActive(true);
			} else {
				chapter_info nextChapterInfo = (chapter_info) DataManager.s_chapter_info[CampaignUIData.s_ChapterID+1000];
				m_RightArrowPanel.clipping = UIDrawCall.Clipping.None;
				if(nextChapterInfo != null && nextChapterInfo.open == true)
					m_RightArrowPanel.clipping = UIDrawCall.Clipping.ScaleAnimate;
				
				m_RightArrowPanel.gameObject.SetActive(false);
				m_RightArrowPanel.gameObject.SetActive(true);
			}
			// The connecting lines and the guide marker are repositioned only on chapter redraws.
			RefreshLinePos();
		}

		RefreshBoss();
		RefreshShip();

		if (m_NeedRefreshLevel) {
			m_NeedRefreshLevel = false;

			// If no battle matches the selected ID, the previous description stays on screen.
			battle_info info = DataManager.GetBattleInfo(m_SelectLevelID);
			if (info != null) {
				m_LevelDetail.text = info.desc;
			}

			m_NeedReActiveNextFrame = true;
		}

		// s_CampaignOpenDetail is a one-shot request from other code. The scale tween restarts
		// from its beginning every time the panel opens.
		if (CampaignUIData.s_CampaignOpenDetail) {
			m_DetailObj.gameObject.SetActive(true);
			m_DetailObj.transform.GetComponent<TweenScale>().ResetToBeginning();
			m_DetailObj.transform.GetComponent<TweenScale>().enabled = true;
			CampaignUIData.s_CampaignOpenDetail = false;
		}
	}

	void OnResetFightTimeCancle(GameObject Button) {
		ResetFightTimePad.SetActive(false);
		AudioManager.Instance().PlayUIAudio("ButtonOK");
	}

	/// <summary>
	/// Compares the day's reset allowance for the current VIP level with the selected level's
	/// resetTime. For example, with an allowance of 2 and a resetTime of 2, the pad closes and the
	/// VIP prompt opens without any request. Otherwise the reset request is sent for
	/// s_nCurResetFightTimeLevelID, not for m_SelectLevelID.
	/// </summary>
	void OnResetFightTimeOK(GameObject Button) {
		vip_config vipLevelInfo= DataManager.s_vip_config[RechargeUIData.Instance().vipLevel];
		
		if ( vipLevelInfo.dayResetBattleNum <= DataManager.GetBattleInfo(m_SelectLevelID).resetTime)
		{
			ResetFightTimePad.SetActive(false);
			VIPPromptUIData.Instance().GetVIPData(VIPType.dayResetBattleNum);
			return;
		}
	
		ResetFightTimePad.SetActive(false);
		MessageSendManager.Instance().SendProto356(CampaignUIData.s_nCurResetFightTimeLevelID);
		AudioManager.Instance().PlayUIAudio("ButtonOK");
	}

	/// <summary>
	/// Closes the pad and opens the recharge screen.
	/// </summary>
	void OnResetFightTimeVIP(GameObject Button) {
		ResetFightTimePad.SetActive(false);
		MainUIData.Instance().EnterRechargeUI();
		AudioManager.Instance().PlayUIAudio("ButtonOK");
	}

	/// <summary>
	/// The three bar buttons map to tiers 1, 2 and 3, which are also the offsets into the
	/// chapter_awards table.
	/// </summary>
	void OnSelectRewardsGoods0(GameObject Button) {		
		OnChapterRewardsShow(1);
		AudioManager.Instance().PlayUIAudio("ButtonOK");
	}
	
	void OnSelectRewardsGoods1(GameObject Button) {
		OnChapterRewardsShow(2);
		AudioManager.Instance().PlayUIAudio("ButtonOK");
	}
	
	void OnSelectRewardsGoods2(GameObject Button) {		
		OnChapterRewardsShow(3);
		AudioManager.Instance().PlayUIAudio("ButtonOK");
	}
	
	/// <summary>
	/// The award row key is the chapter ID plus the tier, for example chapter 2010, tier 3 gives
	/// 2013. A tier counts as claimed when the chapter's rewards list contains that row's star
	/// requirement, so two tiers with equal star values read the same.
	/// </summary>
	bool HasChapterRewarded(int index) {
		chapter_awards chapterAwards = (chapter_awards)DataManager.s_chapter_awards[CampaignUIData.s_ChapterID + index];
		int t;
		foreach(int item in  ((chapter_info)DataManager.s_chapter_info[CampaignUIData.s_ChapterID]).rewards) {
			t = item;
			if(t == chapterAwards.star) {
				return true;
			}
		}
		return false;
	}

	/// <summary>
	/// There are three outcomes. A claimed tier ends any running guide and returns with no popup
	/// and no sound. A tier with enough stars is claimed at once through SendProto354 with the
	/// chapter ID and star requirement. Any other tier opens the preview popup.
	/// </summary>
	void OnChapterRewardsShow(int index) {
		if(HasChapterRewarded(index)){
			if(GuideManager.CheckGuideRuning())
				GuideManager.sGuideManager.SetGuideOver();
			return ;
		}

		// The tier is stored statically so the close handler and both receive methods read the
		// same award row.
		CampaignUIData.s_CampaignRewardsIndex = index;

		chapter_awards chapterAwards = (chapter_awards)DataManager.s_chapter_awards[CampaignUIData.s_ChapterID + CampaignUIData.s_CampaignRewardsIndex];
		chapter_info chapterInfo = (chapter_info)DataManager.s_chapter_info[CampaignUIData.s_ChapterID];
		if( chapterInfo != null && 
			!HasChapterRewarded(CampaignUIData.s_CampaignRewardsIndex) && 
			m_ChapterStarCount >= chapterAwards.star){
			MessageSendManager.Instance().SendProto354(chapterInfo.id, chapterAwards.star);
			return;
		}

		// Slots fill in order: nonzero attribute types first, then nonzero goods IDs, with goods
		// stopping once all four slots are used. For example, two attributes and three goods fill
		// slots 0 and 1 with the attributes and slots 2 and 3 with goods, so the third good is not
		// shown.
		int cellIndex = 0;
		if (chapterAwards != null) {
			for (int i = 0; i < ChapterAwardGoods.Length; i++) {
				ChapterAwardGoods[i].SetActive(false);
			}
			for (int i = 0; i < chapterAwards.attrType.Length; i++) {
				if (chapterAwards.attrType[i] != 0) {
					ChapterAwardGoods[cellIndex].SetActive(true);
					ChapterAwardGoodsSprite[cellIndex].spriteName = UtilTools.GetPriceIconByType(chapterAwards.attrType[i]);
					ChapterAwardGoodsName[cellIndex].text = UtilTools.GetPriceTip(chapterAwards.attrType[i]) + "x" + chapterAwards.attrValue[i];
					ChapterAwardGoodsQuality[cellIndex].spriteName = UtilTools.GetHeadPriceByCount(chapterAwards.attrType[i], chapterAwards.attrValue[i]);
					// The Chip child is hidden only for attribute slots; goods slots keep its
					// current state.
					ChapterAwardGoodsClip[cellIndex].SetActive(false);
					cellIndex++;
				}
			}
			for (int i = 0; i < chapterAwards.goodId.Length; i++) {
				if (chapterAwards.goodId[i] != 0 && cellIndex < ChapterAwardGoods.Length) {
					ChapterAwardGoods[cellIndex].SetActive(true);
					goods_base tData = (goods_base)DataManager.s_goods[chapterAwards.goodId[i]];
					ChapterAwardGoodsSprite[cellIndex].spriteName = tData.imageId.ToString();
					ChapterAwardGoodsName[cellIndex].text = tData.name + "x" + chapterAwards.goodNum[i];
					ChapterAwardGoodsQuality[cellIndex].spriteName = UtilTools.GetItemBGByQulity(tData.qualityType, tData.goodsType);
					cellIndex++;
				}
			}
			if(m_ChapterStarCount >= chapterAwards.star && !HasChapterRewarded(CampaignUIData.s_CampaignRewardsIndex)){
				ChapterAwardOKLabel.text = TextIndex.POWERPACKAGE_65_0;
			}else{
				ChapterAwardOKLabel.text = TextIndex.CONFIRMATIONUI_194_0;
			}
			ChapterAward.SetActive(true);

			if (m_ChapterAwardTween != null) {
				m_ChapterAwardTween.enabled = true;
				m_ChapterAwardTween.ResetToBeginning();
			}

			// The table is repositioned because the set of active slots has changed.
			ChapterAwardGoodsTable.repositionNow = true;
		}
		
		AudioManager.Instance().PlayUIAudio("ButtonOK");
	}

	/// <summary>
	/// Uses the same eligibility test as OnChapterRewardsShow, claiming the tier before hiding the
	/// popup if the star count now meets the requirement.
	/// </summary>
	void OnChapterRewardsClose(GameObject Button) {
		chapter_info chapterInfo = (chapter_info)DataManager.s_chapter_info[CampaignUIData.s_ChapterID];
		chapter_awards chapterAwards = (chapter_awards)DataManager.s_chapter_awards[CampaignUIData.s_ChapterID + CampaignUIData.s_CampaignRewardsIndex];
		if(chapterInfo != null && 
		   !HasChapterRewarded(CampaignUIData.s_CampaignRewardsIndex) && 
		   m_ChapterStarCount >= chapterAwards.star){
			MessageSendManager.Instance().SendProto354(chapterInfo.id, chapterAwards.star);
		}
		ChapterAward.SetActive(false);
		AudioManager.Instance().PlayUIAudio("ButtonOK");
	}

	void OnChapterReceiveRewardsClose(GameObject Button) {
		ChapterReceiveAward.SetActive(false);
		AudioManager.Instance().PlayUIAudio("ButtonOK");
	}
	
	/// <summary>
	/// Static, so it can run without an instance. It builds the reward lists from the stored tier's
	/// row without skipping zero entries, pairing each attrType with attrValue and each goodId with
	/// goodNum by index. It leaves the star bar sprites unchanged.
	/// </summary>
	static public void OnShowChatperReceiveRewards2()
	{
		chapter_awards chapterAwards = (chapter_awards)DataManager.s_chapter_awards[CampaignUIData.s_ChapterID + CampaignUIData.s_CampaignRewardsIndex];

		List<GoodsItem> tGoodsItemList = new List<GoodsItem>();
		List<AttriTypeValueItem> tAttrList = new List<AttriTypeValueItem>();

		for (int j = 0; j < chapterAwards.attrType.Length; ++j)
		{
			AttriTypeValueItem tItem = new AttriTypeValueItem();
			tItem.attriType = chapterAwards.attrType[j];
			tItem.attriValue = chapterAwards.attrValue[j];
			tAttrList.Add(tItem);
		}

		for (int j = 0; j < chapterAwards.goodId.Length; ++j)
		{			
			GoodsItem tItem = new GoodsItem();
			tItem.goodsId = chapterAwards.goodId[j];
			tItem.num = chapterAwards.goodNum[j];
			tGoodsItemList.Add(tItem);
		}
		GainRewardsUI.sConfirmationUI.RefreshGoodsRewards(tGoodsItemList, tAttrList,null, true);
	}

	/// <summary>
	/// Same lists as the static version, and it then redraws the three tier sprites so a claimed
	/// tier shows its "_1" variant before the next chapter redraw.
	/// </summary>
	public void OnShowChatperReceiveRewards()
	{
		chapter_awards chapterAwards = (chapter_awards)DataManager.s_chapter_awards[CampaignUIData.s_ChapterID + CampaignUIData.s_CampaignRewardsIndex];

		List<GoodsItem> tGoodsItemList = new List<GoodsItem>();
		List<AttriTypeValueItem> tAttrList = new List<AttriTypeValueItem>();

		for (int j = 0; j < chapterAwards.attrType.Length; ++j)
		{
			AttriTypeValueItem tItem = new AttriTypeValueItem();
			tItem.attriType = chapterAwards.attrType[j];
			tItem.attriValue = chapterAwards.attrValue[j];
			tAttrList.Add(tItem);
		}

		for (int j = 0; j < chapterAwards.goodId.Length; ++j)
		{			
			GoodsItem tItem = new GoodsItem();
			tItem.goodsId = chapterAwards.goodId[j];
			tItem.num = chapterAwards.goodNum[j];
			tGoodsItemList.Add(tItem);
		}
		GainRewardsUI.sConfirmationUI.RefreshGoodsRewards(tGoodsItemList, tAttrList,null, true);
		m_StarBarGoods0.spriteName = (HasChapterRewarded(1)) ? "8022_1" : "8022";
		m_StarBarGoods1.spriteName = (HasChapterRewarded(2))	? "8023_1" : "8023";
		m_StarBarGoods2.spriteName = (HasChapterRewarded(3))	? "8024_1" : "8024";
	}

	/// <summary>
	/// Linear search that returns the first item with a matching level ID, or null when none
	/// matches.
	/// </summary>
	private CampaignMapItemUI GetMapItem(int levelId) {
		foreach (CampaignMapItemUI child in m_MapItems) {
			if (child.m_LevelID == levelId)
				return child;
		}
		return null;
	}

	/// <summary>
	/// While either panel's alpha is below 0.5, it hides the ship and all three tier glows.
	/// Otherwise each glow shows when its tier is reached, the tier is unclaimed and
	/// TaskNewUIData.m_TaskShow is false; with a maximum of 15, the thresholds are 5, 10 and 15.
	/// The ship is not shown again here.
	/// </summary>
	void RefreshShip() {
		if (m_Panel.alpha < 0.5f || m_Center.GetComponent<UIPanel>().alpha < 0.5f) {
			m_Ship.gameObject.SetActive(false);
			m_StarBarGoodsEffect0.SetActive(false);
			m_StarBarGoodsEffect1.SetActive(false);
			m_StarBarGoodsEffect2.SetActive(false);
			return;
		}

		m_StarBarGoodsEffect0.SetActive(m_ChapterStarCount >= m_ChapterStarMax / 3 && ! HasChapterRewarded(1) && !TaskNewUIData.m_TaskShow);
		m_StarBarGoodsEffect1.SetActive(m_ChapterStarCount >= (m_ChapterStarMax * 2 / 3) && !HasChapterRewarded(2) && !TaskNewUIData.m_TaskShow);
		m_StarBarGoodsEffect2.SetActive(m_ChapterStarCount >= m_ChapterStarMax && !HasChapterRewarded(3) && !TaskNewUIData.m_TaskShow);
	}

	/// <summary>
	/// Hides the boss while either panel's alpha is below 0.5; the remaining branch also ends with
	/// the boss hidden.
	/// </summary>
	void RefreshBoss() {
		if (m_Panel.alpha < 0.5f || m_Center.GetComponent<UIPanel>().alpha < 0.5f) {
			m_Boss.gameObject.SetActive(false);
			return;
		}

		int chapterCount = DataManager.GetChapterLevelCount(CampaignUIData.s_ChapterID, true);
		int levelId = CampaignUIData.s_ChapterID * 10 + chapterCount;
		m_Boss.gameObject.SetActive(false);
	}

	/// <summary>
	/// Works in two passes: the first hides every line and places the guide marker, and the second
	/// draws one line between each pair of consecutive levels.
	/// </summary>
	void RefreshLinePos() {
		int chapterCount = DataManager.GetChapterLevelCount(CampaignUIData.s_ChapterID, true);
		m_Effect.SetActive(false);
		for (int i = 0; i < m_LineMapLines.Length; i++) {
			m_LineMapLines[i].SetActive(false);
			// The marker is considered only while battle 10005 is open and the hero's level is
			// below 15.
			if(DataManager.GetBattleOpen(10005) &&			   
				HeroData.s_heroData.m_Level < 15){
				int tLevelId = CampaignUIData.s_ChapterID * 10 + i + 1;
				battle_info tBattleInfo = DataManager.GetBattleInfo(tLevelId);
			// Every open level with no stars moves the marker unless Guide_NewGuide8 is running.
			// Later matches overwrite earlier ones, so the marker ends on the highest such index.
			// This pass walks the line count, not the level count.
			if(DataManager.GetBattleOpen(tLevelId) && tBattleInfo.star == 0 ){
					if(GuideManager.CheckGuideRuning() && GuideManager.sGuideType == GuideType.Guide_NewGuide8){
					}else{
						
						m_Effect.SetActive(true);

						// The marker's scale and alpha tweens restart each time it is placed.
						TweenScale[] tTweens = m_Effect.transform.GetComponentsInChildren<TweenScale>();
						TweenAlpha[] tTweens2 = m_Effect.transform.GetComponentsInChildren<TweenAlpha>();
						foreach (TweenScale tween in tTweens)
							tween.ResetToBeginning();
						foreach (TweenAlpha tween in tTweens2)
							tween.ResetToBeginning();

						CampaignPosInfo info = (CampaignPosInfo) CampaignUIData.s_CampaignPosInfo[tLevelId];
						// Grid to screen mapping: info.y drives the horizontal position and info.x
						// the vertical one, with the sign flipped so a larger x sits lower. Both
						// are centered by s_GridHalfCount and scaled by the panel size over
						// s_GridCount. The marker is lifted 30 units; line endpoints are lifted
						// 10.
						Vector2 pos = Vector2.right * ((info.y - CampaignMapItemUI.s_GridHalfCount) / CampaignMapItemUI.s_GridCount * CampaignMapItemUI.s_PosWidth) -
						Vector2.up * ((info.x - CampaignMapItemUI.s_GridHalfCount) / CampaignMapItemUI.s_GridCount * CampaignMapItemUI.s_PosHeight) +
						Vector2.up * 30;
						m_Effect.transform.GetChild(0).transform.localPosition = pos;
					}
				}
			}
		}
		// A chapter with 6 levels draws 5 lines, where line i joins level i+1 to level i+2.
		for (int i = 0; i < chapterCount - 1; i++) {
			int levelId = CampaignUIData.s_ChapterID * 10 + (i + 1);
			CampaignPosInfo info = (CampaignPosInfo) CampaignUIData.s_CampaignPosInfo[levelId];
			Vector2 pos1 = Vector2.right * ((info.y - CampaignMapItemUI.s_GridHalfCount) / CampaignMapItemUI.s_GridCount * CampaignMapItemUI.s_PosWidth) -
				Vector2.up * ((info.x - CampaignMapItemUI.s_GridHalfCount) / CampaignMapItemUI.s_GridCount * CampaignMapItemUI.s_PosHeight) +
				Vector2.up * 10;
			int level2Id = CampaignUIData.s_ChapterID * 10 + (i + 2);
			CampaignPosInfo info2 = (CampaignPosInfo) CampaignUIData.s_CampaignPosInfo[level2Id];
			Vector2 pos2 = Vector2.right * ((info2.y - CampaignMapItemUI.s_GridHalfCount) / CampaignMapItemUI.s_GridCount * CampaignMapItemUI.s_PosWidth) -
				Vector2.up * ((info2.x - CampaignMapItemUI.s_GridHalfCount) / CampaignMapItemUI.s_GridCount * CampaignMapItemUI.s_PosHeight) +
				Vector2.up * 10;


			// Vector2.Angle is unsigned (0 to 180), so it is negated when the target lies below.
			// For example, from (0,0) to (30,-40) the angle is 53.13, negated to -53.13, and the
			// width is 50.
			float angle = Vector2.Angle(pos2 - pos1, Vector2.right);
			if (pos2.y < pos1.y)
				angle = -angle;
			float dis = Vector2.Distance(pos1, pos2);
			
			m_LineMapLines[i].SetActive(true);
			m_LineMapLines[i].transform.localPosition = pos1;
			m_LineMapLines[i].transform.localEulerAngles = Vector3.forward * angle;
			m_LineMapLines[i].GetComponent<UISprite>().width = (int)dis;

			battle_info tBattleInfo = DataManager.GetBattleInfo(level2Id);
			// The line uses the dimmer alpha when its target level has no stars and is not one of
			// the three last-level IDs; otherwise it uses the brighter alpha.
			if (tBattleInfo.star == 0 &&
				(level2Id != CampaignUIData.s_LastHeroLevelID && level2Id != CampaignUIData.s_LastNormalLevelID && level2Id != CampaignUIData.s_LastEMengLevelID)) {
				m_LineMapLines[i].GetComponent<UISprite>().alpha = 0.19607843f;
		    }	
			else {
				m_LineMapLines[i].GetComponent<UISprite>().alpha = 0.42745098f;
		    }


			// Only the line into a last-level ID grows through TweenWidth up to the full distance.
			// The tween is disabled on every other line, so those keep the width set above.
			if(level2Id == CampaignUIData.s_LastHeroLevelID || level2Id == CampaignUIData.s_LastNormalLevelID || level2Id == CampaignUIData.s_LastEMengLevelID){
				m_LineMapLines[i].GetComponent<TweenWidth>().enabled = true;
				m_LineMapLines[i].GetComponent<TweenWidth>().to = (int)dis;
			}else{
				m_LineMapLines[i].GetComponent<TweenWidth>().enabled = false;
			}
		}
	}
}
