/*
 * Shows where an item can be obtained and sends the player to the chosen source. When the panel is
 * enabled, ReFreshByGoods reads the static m_goodsId, fills the header, and fills up to eight
 * rows: first one row per battle in the item's chapter list, then one row per entry in its text
 * description. Clicking a row closes the panel and passes that row's id to GotoSource. GotoSource
 * either opens a shop, activity, city building or map function, or treats the id as a battle to
 * open. The panel's open and close animations come from tween components on the same object, and
 * the close tween's finish callback does the actual closing.
 */
using UnityEngine;
using System;
public class SourceUI : BaseUI
{
	private UISprite sp_Head;
	private UISprite sp_HeadBg;
	private UILabel  lb_Num;
	private UILabel  lb_Name;
	private UIScrollView sv_ScrollView;
	private GameObject go_Content;
	private GameObject go_CloseButton;
	/// <summary>
	/// goods ui 里面传过的
	/// </summary>
	public static int m_goodsId = 0;
	public static int m_goodsNeed = 0;

	/// <summary>
	/// Parent of the row objects; Init wraps each of its children in a SourceItem.
	/// </summary>
	Transform tr_Grid=null;
	/// <summary>
	/// Fixed at eight slots in Init. The slot index is also the index that OnClickItem reads back
	/// from the clicked object's name.
	/// </summary>
	SourceItem[] items=null;	

	#region Activity action
	TweenScale mOpenTweenScale = null;
	TweenScale mCloseTweenScale = null;
	TweenAlpha mCloseTweenAlp = null;
	#endregion
	void Awake(){
		UIInit("UIGameObject");
	}
	
	/// <summary>
	/// The item is looked up from the static m_goodsId, so that id must be set before the panel is
	/// enabled. If no item is found, the rows keep their old content and only the scroll view is
	/// reset.
	/// </summary>
	public void ReFreshByGoods()
	{
		goods_base goods = DataManager.Instance().GetGoodsFromID(m_goodsId);
		if(goods != null)
		{			
			// For coin-type goods, the icon and amount come from the price helpers keyed by
			// imageId, and the quality background is cleared. Other goods show their own image and
			// a quality background.
			if(goods.goodsType == goods_type.goods_type_coin)
			{
				sp_Head.spriteName = UtilTools.GetPriceIcon1ByType(goods.imageId);
				sp_HeadBg.spriteName = string.Empty;
				lb_Num.text = TextIndex.SourceNum + UtilTools.GetPriceValue(goods.imageId);
			}
			else
			{
				sp_Head.spriteName = goods.imageId.ToString();
				sp_HeadBg.spriteName = UtilTools.GetItemBGByQulity(goods.qualityType,goods.goodsType);
				lb_Num.text = TextIndex.SourceNum + goods.countNumber;
			}
			
			lb_Name.text = goods.name;
			string[] desArray;
			
			string des = goods.gainDesc;
			
			// The shorter gainDescLess text replaces gainDesc only when endDateRel is positive and
			// not yet passed by the server's opened days. For example, endDateRel 7 with 5 opened
			// days uses gainDescLess.
			if (goods.endDateRel > 0 
			    && goods.endDateRel >= GameManager.Instance().m_serverOpenedDays
			    )
			{
				des = goods.gainDescLess;
			}
			// Entries are separated by commas, and each entry is expected to be
			// "name|description|id".
			desArray = des.Split(new char[]{','});
			string[] secArray;
			int otherLen;

			battle_info battleInfo;
			chapter_info chapter;
			int chapterLen = goods.gainChapterIDs == null ? 0 : goods.gainChapterIDs.Length;
			// A description that is exactly "," counts as having no entries. Worked example: two
			// chapter IDs and "A|x|1,B|y|7" give chapterLen 2, desLen 2 and totalLen 4, so rows
			// 0–1 are battles, rows 2–3 are description entries, and rows 4–7 are hidden.
			int desLen = (desArray == null ||des == ",") ? 0 : desArray.Length;
			int totalLen = chapterLen + desLen;
			for(int i = 0; i< items.Length ; i++)
			{
				if(i < chapterLen)
				{
					items[i].go_Item.SetActive(true);
					// The battle row's id is the battle id itself. GotoSource's default branch
					// opens it, unless the id equals one of that switch's case labels.
					battleInfo = DataManager.s_Battle_Info[goods.gainChapterIDs[i]] as battle_info;
					chapter = DataManager.s_chapter_info[battleInfo.chapterId] as chapter_info;
					items[i].id = goods.gainChapterIDs[i];
					items[i].lb_BulidingName.text = "[" + chapter.orderName + "]"+battleInfo.name;
					string diffStr = TextIndex.SoureUI_61_0;

					// Difficulties 1 and 6 pick their own prefix text, and every other difficulty
					// keeps the default prefix.
					if(battleInfo.difficulty == 1)
					{
						diffStr = TextIndex.SoureUI_61_1;
					}
					else if(battleInfo.difficulty == 6)
					{
						diffStr = TextIndex.SoureUI_61_2;
					}

					// A battle with nonzero difficulty shows remaining tries over the daily limit
					// when it is open. For example, dayChallengeNum 5 and challengeNum 2 show
					// "3/5". A locked battle shows the SoureUI_62_1 text instead.
					if(battleInfo.difficulty != 0)
					{
						items[i].lb_Des.text = (DataManager.GetBattleOpen(goods.gainChapterIDs[i]) ? diffStr + (battleInfo.dayChallengeNum - battleInfo.challengeNum).ToString()+ "/" + battleInfo.dayChallengeNum.ToString() : diffStr + TextIndex.SoureUI_62_1);
					}
					else
					{
						items[i].lb_Des.text = (DataManager.GetBattleOpen(goods.gainChapterIDs[i]) ? diffStr + TextIndex.SoureUI_62_0 : diffStr + TextIndex.SoureUI_62_1);
					}
					
					items[i].sp_Icon.spriteName =  UtilTools.GetSourceSprite(ESourceType.Battle);
				}
				else if(i < totalLen)
				{
					items[i].go_Item.SetActive(true);
					// The third field is parsed as the row id, which both picks the icon through
					// ESourceType and becomes the GotoSource target. If an entry does not split
					// into exactly three parts, the row is switched on but its fields are left as
					// they were.
					secArray = desArray[i - chapterLen].Split(new char[]{'|'});
					if(secArray.Length == 3)
					{
						items[i].id = int.Parse(secArray[2]);
						items[i].lb_Des.text = secArray[1];
						items[i].lb_BulidingName.text = secArray[0];
						items[i].sp_Icon.spriteName = UtilTools.GetSourceSprite((ESourceType)items[i].id);
					}
				}
				else
				{
					items[i].go_Item.SetActive(false);
				}
			}
		}
		
		
		
		// Runs even when the item lookup failed, so the list always starts scrolled back to the
		// top.
		sv_ScrollView.ResetPosition();
	}

	#region UI callback
	/// <summary>
	/// The content is rebuilt every time the panel is enabled, and then the open animation is
	/// replayed.
	/// </summary>
	void OnEnable(){	
		ReFreshByGoods();
		OnOpenActivity();
	}

	void OnClickItem(GameObject go)
	{	
		//这个取消了引导ICON的显示，因为在SHOP界面的取得途径个角色界面的取得途径会引起UI的跳转。
		CityUI.sCityUI.mIfCheckGuide = false;

		// The grid children must be named by their index, because the row index is parsed from the
		// clicked object's name.
		int index = int.Parse(go.name);
		
		// The source panel is closed before navigating, so the target screen is not stacked on top
		// of it.
		UIManager.Instance().CloseUI(GAMEUI.UI_Source, false, false);
		if (index < items.Length)
		{
			HidenUIType hiden = HidenUIType.SOON;
			// When the Summon UI is on the stack, the target is shown with HidenUIType.NOW instead
			// of SOON. The scene camera is restored only if the Hero UI is not also on the stack.
			// Both branches set the shop default type to -1.
			if (UIManager.Instance().IsUIInStack(GAMEUI.UI_Summon))
			{

				if(!UIManager.Instance().IsUIInStack(GAMEUI.UI_HERO))
				{
					SceneManager.Instance().BackUpdateCurSceneCamera();
				}
				
				ShopUIData.m_nShopDefaultType = -1;

				hiden = HidenUIType.NOW;
			}
			else
			{
				ShopUIData.m_nShopDefaultType = -1;
			}
			
			GotoSource(items[index].id, hiden);
		}
		
		MainUIData.Instance().SetFlag(4,0);
	}
	
	/// <summary>
	/// Each case label is a fixed source id. Most shop cases check the shop's open level against
	/// the hero's level, then request the shop details and show the shop UI, or else show a locked
	/// message. Any id that matches no label is handled as a battle id. pHiden is passed only to
	/// the shop ShowUI calls.
	/// </summary>
	public static void GotoSource(int id,HidenUIType pHiden = HidenUIType.NO)
	{
		switch(id)
		{
		case 1://远征商店
			if(ShopUIData.Instance().GetOpenShopLevel(1) <= HeroData.s_heroData.m_Level)
			{
				MessageSendManager.Instance().SendShopDetail(id, false);
				UIManager.Instance().ShowUI(GAMEUI.UI_SHOP, pHiden);
			}
			else
			{
				PopMsgData.Instance().ShowPopMsg(TextIndex.SOURCEUI_99, null, 1f);
			}
			break;

		case 11://巅峰竞技商店
			if(ShopUIData.Instance().GetOpenShopLevel(11) <= HeroData.s_heroData.m_Level)
			{
				MessageSendManager.Instance().SendShopDetail(11, false);
				UIManager.Instance().ShowUI(GAMEUI.UI_SHOP, pHiden);
			}
			else
			{
				PopMsgData.Instance().ShowPopMsg(TextIndex.SOURCEUI_179, null, 1f);
			}
			break;
		case 2://竞技商店
			if(ShopUIData.Instance().GetOpenShopLevel(2) <= HeroData.s_heroData.m_Level)
			{
				MessageSendManager.Instance().SendShopDetail(id, false);
				UIManager.Instance().ShowUI(GAMEUI.UI_SHOP, pHiden);
			}
			else
			{
				PopMsgData.Instance().ShowPopMsg(TextIndex.SOURCEUI_110, null, 1f);
			}
			break;
		case 7://商店市场
			if(ShopUIData.Instance().GetOpenShopLevel(7) <= HeroData.s_heroData.m_Level)
			{
				MessageSendManager.Instance().SendShopDetail(id, false);
				UIManager.Instance().ShowUI(GAMEUI.UI_SHOP, pHiden);
			}
			else
			{
				PopMsgData.Instance().ShowPopMsg(TextIndex.SOURCEUI_121, null, 1f);
			}
			break;
		case 8://临时商店
			if(ShopUIData.Instance().GetOpenShopLevel(8) <= HeroData.s_heroData.m_Level)
			{
				MessageSendManager.Instance().SendShopDetail(id, false);
				UIManager.Instance().ShowUI(GAMEUI.UI_SHOP, pHiden);
			}
			else
			{
				PopMsgData.Instance().ShowPopMsg(TextIndex.SOURCEUI_132, null, 1f);
			}
			break;
		case 5://神秘商店
			if(ShopUIData.Instance().GetOpenShopLevel(5) <= HeroData.s_heroData.m_Level)
			{
				MessageSendManager.Instance().SendShopDetail(id, false);
				UIManager.Instance().ShowUI(GAMEUI.UI_SHOP, pHiden);
			}
			else
			{
				PopMsgData.Instance().ShowPopMsg(TextIndex.SOURCEUI_143, null, 1f);
			}
			break;
		case 6://公会商店
			// This shop is gated on the hero having a non-empty sociaty id rather than on a level.
			if(!HeroData.s_heroData.m_SociatyID.Equals(string.Empty) &&HeroData.s_heroData.m_SociatyID.Length != 0)
			{
				MessageSendManager.Instance().SendShopDetail(id, false);
				UIManager.Instance().ShowUI(GAMEUI.UI_SHOP, pHiden);
			}
			else
			{
				PopMsgData.Instance().ShowPopMsg(TextIndex.SOURCEUI_154, null, 1f);
			}
			break;
		case 9://荣誉商店
			if(ShopUIData.Instance().GetOpenShopLevel(9) <= HeroData.s_heroData.m_Level)
			{
				MessageSendManager.Instance().SendShopDetail(id, false);
				UIManager.Instance().ShowUI(GAMEUI.UI_SHOP, pHiden);
			}
			else
			{
				PopMsgData.Instance().ShowPopMsg(TextIndex.SOURCEUI_178, null, 1f);
			}
			break;
		case 10://签到商店
			if(ShopUIData.Instance().GetOpenShopLevel(10) <= HeroData.s_heroData.m_Level)
			{
				MessageSendManager.Instance().SendShopDetail(id, false);
				UIManager.Instance().ShowUI(GAMEUI.UI_SHOP, pHiden);
			}
			else
			{
				PopMsgData.Instance().ShowPopMsg(TextIndex.SOURCEUI_180, null, 1f);
			}
			break;
		case 13:
		case 14:
		case 16:
			GoToDataManager.Instance().ActivityUIEntrance();
				
			break;
		case 12: //暂时未用
			break;
		// Closes the task UI, returns to the city, and points the build camera at building 1003
		// with the altar camera settings, but only if that building was found.
		case 15:
			UIManager.Instance().CloseUI(GAMEUI.UI_TASK, false, false);
			UIManager.Instance().ShowUI(GAMEUI.UI_CITY);
			
			BuildingListUI.sBuilding = TouchManager.GetBuilding(1003);
			TouchManager.sTouchManager.HiddenBuildingFunction();
			SceneManager.Instance().BackUpdateCurSceneCamera();
			if (BuildingListUI.sBuilding != null)
				BuildingListUI.sBuilding.SetBuildCamera( Build_Camera_BuildType.ALTAR, Build_Camera_Move_Type.ALTAR,1,0.78f);
		break;
		
		case 17: //我要占卜
			MainUIData.Instance().EnterTarotUI();
			break;

		case 18: //审判页面
			MessageSendManager.Instance().SendProto0931();
			break;
		case 19:
		{ // 每日副本（英雄试炼）
			// Cases 19, 20 and 21 share one pattern: check the app-switch open level, close the
			// task UI, and enter the level UI. They then set MapSystem.s_nNextFunction so the map
			// knows which function to open next. Case 21 also sets a function parameter of 101.
			int limit = DataManager.GetAppSwitchOpenLevel(DataManager.APP_SWITCH_TYPE.HERO_TRAIL);
			if(limit <= HeroData.s_heroData.m_Level)
			{
				UIManager.Instance().CloseUI(GAMEUI.UI_TASK, false, false);
				MainUIData.Instance().SetFlag(4,0);
				MainUIData.Instance().EnterLevelUI(false, -1, true);
				MapSystem.s_nNextFunction = (int)FunctionOpenDefine.E_Function_TtrialHero;
			}
			else
			{
				PopMsgData.Instance().ShowPopMsg(TextIndex.DAILY_TASK_OPEN.Replace("[x]", limit.ToString()), null, 1f);
			}
		}
			break;
		case 20:
		{// 二人副本（万神殿）
			int limit = DataManager.GetAppSwitchOpenLevel(DataManager.APP_SWITCH_TYPE.TEAM_COPY);
			if(limit <= HeroData.s_heroData.m_Level)
			{
				UIManager.Instance().CloseUI(GAMEUI.UI_TASK, false, false);
				MainUIData.Instance().SetFlag(4,0);
				MainUIData.Instance().EnterLevelUI(false, -1, true);				
				MapSystem.s_nNextFunction = (int)FunctionOpenDefine.E_Function_TeamCopy;
			}
			else
			{
				PopMsgData.Instance().ShowPopMsg(TextIndex.DAILY_TASK_OPEN.Replace("[x]", limit.ToString()), null, 1f);
			}
		}		
			break;
		case 22:
		{ //电竞多人竞技场
			if(HeroData.s_heroData.m_Level >= HeroData.DIAN_JIN_SHOW_LVLIMIT)
			{
				MainUIData.Instance().SetFlag(131072, 0);
			}
			else
			{
				PopMsgData.Instance().ShowPopMsg(TextIndex.DAILY_TASK_OPEN.Replace("[x]", HeroData.DIAN_JIN_SHOW_LVLIMIT.ToString()), null, 1f);
				
			}
		}
			break;
		case 21:
		{//单人对战BOSS
			int limit = DataManager.GetAppSwitchOpenLevel(DataManager.APP_SWITCH_TYPE.MAP_BOSS);
			if(limit <= HeroData.s_heroData.m_Level)
			{
				UIManager.Instance().CloseUI(GAMEUI.UI_TASK, false, false);
				MainUIData.Instance().SetFlag(4,0);
				MainUIData.Instance().EnterLevelUI(false, -1, true);				
				MapSystem.s_nNextFunctionParam = 101;
				MapSystem.s_nNextFunction = (int)FunctionOpenDefine.E_Function_WorldBoss;
			}
			else
			{
				PopMsgData.Instance().ShowPopMsg(TextIndex.DAILY_TASK_OPEN.Replace("[x]", limit.ToString()), null, 1f);
			}
		}		
			break;
		case 23: // 法穆  转盘
			int minLvl = DataManager.GetAppSwitchOpenLevel(DataManager.APP_SWITCH_TYPE.FAMU_ROBOT);
			if ( HeroData.s_heroData.m_Level >= minLvl){
				UIManager.Instance().ShowFaMuRobotUI();
			}else {
				PopMsgData.Instance().ShowPopMsg(TextIndex.OpenLevel1 + minLvl + TextIndex.OpenLevel2, null, 1f);
			}
			
		break;
		default:
			int battleId = id;

			// An id of zero or below falls back to the last normal level. In that case the current
			// scene is kept open, which is what the existing comment explains, and isCloseScene
			// records this for the campaign UI.
			bool isCloseScene = true;
			if(id <= 0)
			{
				CampaignUIData.GetLastID();
				battleId = CampaignUIData.s_LastNormalLevelID;
			//id <= 0 是说明 没有打开这一章的关卡,所以不关闭当前场景.
				isCloseScene = false;
			}
			// s_OpenBySource marks the level UI as opened from this panel. A battle that is not
			// open shows an error instead.
			if(DataManager.GetBattleOpen(battleId))
            {
				CampaignUIData.s_CampaignOpenDetail = isCloseScene;
				CampaignUIData.s_OpenBySource = true;
				MainUIData.Instance().EnterLevelUI(false, battleId, true);
			}
			else
			{
				UIManager.Instance().ShowErrorUI(TextIndex.HEROEQUIPUI_426_0);
			}
			break;
		}
	}


	
	/// <summary>
	/// When a close tween exists, the tweens are restarted, and the panel closes later from the
	/// TweenAlpha finish callback registered in InitActivity. Without one, the panel closes at
	/// once.
	/// </summary>
	void OnClickCloseBtn(GameObject go)
	{
		if(mCloseTweenAlp != null)
		{
			mCloseTweenAlp.enabled = true;
			mCloseTweenAlp.ResetToBeginning();
			mCloseTweenScale.enabled = true;
			mCloseTweenScale.ResetToBeginning();
		}
		else
		{
			CloseActivityUI();
		}
	}

	#endregion
	
	#region Activity action
	/// <summary>
	/// Resets and disables the close tweens so that a close from the previous showing does not
	/// replay or fire its callback, then restarts the open scale tween.
	/// </summary>
	void OnOpenActivity()
	{
		if(mCloseTweenAlp != null)
		{
			mCloseTweenAlp.ResetToBeginning();
			mCloseTweenAlp.enabled = false;


			mCloseTweenScale.ResetToBeginning();
			mCloseTweenScale.enabled = false;
		}
		if(mOpenTweenScale != null)
		{
			mOpenTweenScale.enabled = true;
			mOpenTweenScale.ResetToBeginning();
		}
	}
	
	void CloseActivityUI()
	{
	
		UIManager.Instance().CloseUI(GAMEUI.UI_Source, false, false);		

		AudioManager.Instance().PlayUIAudio("ButtonOK");
	}
	
	/// <summary>
	/// The order of the TweenScale components matters: the first one is the open animation and the
	/// second is the close animation. The TweenAlpha's finish callback is what closes the panel,
	/// and it stays disabled until the close button is pressed.
	/// </summary>
	void InitActivity()
	{
		TweenScale[] scaleArr = gameObject.GetComponents<TweenScale>();
		if(scaleArr != null && scaleArr.Length > 0)
		{
			mOpenTweenScale = scaleArr[0];
			if(scaleArr.Length > 1)
			{
				mCloseTweenScale = scaleArr[1];
				mCloseTweenScale.enabled = false;
			}
		}

		mCloseTweenAlp = gameObject.GetComponent<TweenAlpha>();
		mCloseTweenAlp.AddOnFinished(new EventDelegate.Callback(CloseActivityUI));
		mCloseTweenAlp.enabled = false;
	}
	#endregion
	
	public override void Init()
	{
		sp_Head = GetProperty<UISprite>("Head");
		sp_HeadBg = GetProperty<UISprite>("HeadBg");
		lb_Num = GetProperty<UILabel>("Num");
		lb_Name = GetProperty<UILabel>("Name");
		sv_ScrollView = GetProperty<UIScrollView>("ScrollView");
		tr_Grid = GetProperty("Grid").transform;
		go_Content = GetProperty("Content");
		go_CloseButton = GetProperty("CloseButton");
		UIEventListener.Get(go_CloseButton).onClick = OnClickCloseBtn;
		// Each grid child gets a row wrapper and a click handler. Rows are filled in the grid's
		// child order, which must match the numeric names that OnClickItem parses.
		items = new SourceItem[8];
		int index = 0;
		foreach (Transform item in tr_Grid) 
		{
			items[index] = new SourceItem (item);
			UIEventListener.Get (item.gameObject).onClick = OnClickItem;
			++index;
		}
		//Init for activity action
		InitActivity();
	}
}
	
/// <summary>
/// Caches the UI parts of one source row. The icon sprite sits on the row object itself, and the
/// labels sit on children named "BulidingName" and "Des".
/// </summary>
public class SourceItem
{
	public GameObject go_Item;
	public UISprite sp_Icon;
	public UILabel lb_BulidingName;
	public UILabel lb_Des;
	/// <summary>
	/// Either a battle id or a source id taken from the description. OnClickItem passes it to
	/// GotoSource.
	/// </summary>
	public int id;

	public SourceItem(Transform item)
	{
		go_Item = item.gameObject;
		sp_Icon = item.GetComponent<UISprite>();
		lb_BulidingName = item.FindChild ("BulidingName").GetComponent<UILabel>();
		lb_Des = item.FindChild ("Des").GetComponent<UILabel>();
	}
}
