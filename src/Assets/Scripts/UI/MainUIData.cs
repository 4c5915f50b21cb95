/*
 * Holds shared main-menu state in a lazily created singleton, with helpers that open or close
 * UIManager panels, copy parsed table fields into DataManager records, and lay out star icons.
 * Many methods report their result by setting bits through the Flagable base instead of returning
 * a value, so the next step is taken by UI code that reads those flags. For example,
 * NotifyHeroModelLoaded stores the model and raises a flag. The WriteDataTo* methods are called
 * once per field with a column index and copy the integer or string value into the matching field
 * of a DataManager record. StarSort reads position and scale, and SetConvertScrollInfo reads
 * number and buyGoldList, so these fields must be set before those calls.
 */
using System.Collections.Generic;
using UnityEngine;
using System;
using System.Linq;
using Object = UnityEngine.Object;

public partial class MainUIData : Flagable
{
	private static MainUIData _instance;

	/// <summary>
	/// Scratch position reused by StarSort; its y is forced to 0 and its x is reset to 0 after each
	/// layout.
	/// </summary>
	public Vector3	position = new Vector3(0,0,0);
	/// <summary>
	/// Used by SetConvertScrollInfo, together with the length of buyGoldList, to choose the diamond
	/// cost row.
	/// </summary>
	public int		number;
	public int		heroID = 0;
	public int		stars;
	/// <summary>
	/// Uniform local scale applied to every star that StarSort shows; it is separate from the
	/// spacing argument of StarSort.
	/// </summary>
	public float	scale;
	public GameObject HeroModel = null;
	public GameObject ConvertScroll = null;
	public NList<GameObject> ConvertList = new NList<GameObject>();
	public int clipNum = 0;
	public int ui = 0;
	public bool heroChip = false;
	public bool bFirstShow = false;
	public bool bEnterShow = false;

	public bool bSetRaoChang = false;
	public bool bSetRaoChangOver = false;

	/// <summary>
	/// Reset to zero by both SetEnterShow and SetFirestShow.
	/// </summary>
	public float m_MarkTime = 0;
	public float m_MaxMarkTime = 1.5f;

	public static bool AltarHeroLoadFinesh = false;

	public int powerCount = 0;

	public float recoverTime = 0f;
	
	public bool buy = false;

	public float openFogTimeSinceStart = 0;
	/// <summary>
	/// Stays at -1 until SetOpenFogTime stores a real remaining time.
	/// </summary>
	public float openFogLeftTime = -1.0f;

	public bool hascheckAllRed = false;

	public int changeIcon = -1;
	public static MENU_UI_TYPE curSelectUI = MENU_UI_TYPE.MENU_UI_NONE;	
	/// <summary>
	/// SetConvertScrollInfo reads only the first entry's critTimes; the list must be assigned
	/// before that call.
	/// </summary>
	public List<attriBuy.GoldHandExecItem> buyGoldList = null;

	/// <summary>
	/// Set by OnMessage1328 so that polling code can see that s_FriendData has been replaced.
	/// </summary>
	public static bool s_RefreshFriendData = false;
	public static operate_active.C1328_TargetInfoRespMessage s_FriendData;
	
	/// <summary>
	/// Creates the instance on first call and returns the same object afterwards. It uses no
	/// locking, so it assumes calls come from one thread.
	/// </summary>
	public static MainUIData Instance()
	{
		if ( _instance == null )
		{
			_instance = new MainUIData();
			if ( _instance == null )
			{
				Debug.LogError( "Failed to create the instance of " + typeof(MainUIData) + " as singleton!" );
			}
		}
		
		return _instance;
	}

	public void SetEnterShow()
    {
		bEnterShow = true;

		m_MarkTime = 0f;
	}

	public void SetFirestShow()
	{
		bFirstShow = true;

		m_MarkTime = 0f;
    }

	public void EnterFightScene()
	{
		GameStateManager.Instance().SetState(GAMESTATE.LOADING, 2);
	}

    /// <summary>
    /// When isAgain is false, a flag is raised on LevelUIData. wantedLevel is stored for the
    /// campaign UI, and -1 is the default. bWanfa chooses which of the two map roots is active, and
    /// the other one is hidden.
    /// </summary>
    public void EnterLevelUI(bool isAgain = false, int wantedLevel = -1, bool bWanfa = true)
	{
        if (!isAgain)
        {
			LevelUIData.Instance().SetFlag(536870912);
        }

        CampaignUIData.s_WantedLevelID = wantedLevel;

        // Outside the first guide the cloud is shown. During the guide the level UI is opened
        // directly instead.
        if (!GameManager.s_InFirstGuide)
        {
            UIManager.Instance().ShowCloud(false);
        }
        else
        {
			UIManager.Instance().ShowUI(GAMEUI.UI_LEVEL, HidenUIType.SOON);
        }

		MapSystem.m_pDiTuObj.SetActive(!bWanfa);
		MapSystem.m_pWanFaObj.SetActive(bWanfa);
		MapSystem.s_pTanBao.SetActive(false);
		MapSystem.m_pMapObj.SetActive(true);
		// Puts the shared cover texture into the second texture slot of the map cover's material.
		MeshRenderer MapCoverRender = MapSystem.s_pMapCover.GetComponent<MeshRenderer>();
		MapCoverRender.material.SetTexture("_MainTex2", MapSystem.s_pCoverTexture);
    }

	public void LoadHeroUI()
	{
		UIManager.Instance().ShowUI(GAMEUI.UI_HERO, HidenUIType.SOON);
    }

	public void EnterHeadUIScene()
    {
		UIManager.Instance().ShowUI(GAMEUI.UI_HEADUI, HidenUIType.NO);
	}

	/// <summary>
	/// Closes every listed overlay panel first, so that the building and city views open with none
	/// of them still showing.
	/// </summary>
	public void EnterBuildingUI()
	{
		UIManager.Instance().CloseUI(GAMEUI.UI_BUILDING_MOVE, false, false);
		UIManager.Instance().CloseUI(GAMEUI.UI_BUILDING_FUNCTION, false, false);
		UIManager.Instance().CloseUI(GAMEUI.UI_BUILDING_DEPOT, false, false);
		UIManager.Instance().CloseUI(GAMEUI.UI_SHOP, false, false);
		UIManager.Instance().CloseUI(GAMEUI.UI_ALTAR, false, false);
		UIManager.Instance().CloseUI(GAMEUI.UI_HEADUI, false, false);
		UIManager.Instance().CloseUI(GAMEUI.UI_SERVENTARGET, false, false);
		UIManager.Instance().CloseUI(GAMEUI.UI_ACTIVITY, false, false);
		UIManager.Instance().CloseUI(GAMEUI.UI_ActivityRank, false, false);
		UIManager.Instance().CloseUI(GAMEUI.UI_GoldenMinerGame, false, false);
		UIManager.Instance().CloseUI(GAMEUI.UI_VIPPROMPT, false, false);
		UIManager.Instance().CloseUI(GAMEUI.UI_DIAMONDPROMPT, false, false);
		UIManager.Instance().CloseUI(GAMEUI.UI_GOLDPROMPT, false, false);
		UIManager.Instance().CloseUI(GAMEUI.UI_POSTBOX, false, false);
		UIManager.Instance().CloseUI(GAMEUI.UI_CHAT, false, false);
		UIManager.Instance().CloseUI(GAMEUI.UI_BUILDING_INFO_PANEL, false, false);
		UIManager.Instance().CloseUI(GAMEUI.UI_BUILDING_FOOD_PANEL, false, false);
		UIManager.Instance().CloseUI(GAMEUI.UI_ENCHANT, false, false);
		UIManager.Instance().ShowUI(GAMEUI.UI_BUILDING, HidenUIType.NO);
		UIManager.Instance().ShowUI(GAMEUI.UI_CITY);
	}
	
	public void EnterTaskUI()
	{
		UIManager.Instance().ShowUI(GAMEUI.UI_TASK, HidenUIType.NO);
	}
	
	public void EnterRankListUI()
	{
		UIManager.Instance().ShowUI(GAMEUI.UI_RANKLIST, HidenUIType.NO);
	}

	public void EnterZhanBaoUI()
	{
		UIManager.Instance().ShowUI(GAMEUI.UI_ZhanBao, HidenUIType.NO);
	}
	
	public void EnterActivityUI()
	{
		UIManager.Instance().ShowUI(GAMEUI.UI_ACTIVITY, HidenUIType.NO);
	}

	public void EnterGoldenMinerUI()
	{
		UIManager.Instance().ShowUI(GAMEUI.UI_GoldenMinerGame, HidenUIType.NO);
	}

	public void EnterTarotUI()
	{
		UIManager.Instance().ShowUI(GAMEUI.UI_TarotGame, HidenUIType.NO);
	}

	public void EnterVIPPromptUI()
	{
		UIManager.Instance().ShowUI(GAMEUI.UI_VIPPROMPT, HidenUIType.NO);
	}

	public void EnterDiamondPromptUI()
	{
		UIManager.Instance().ShowUI(GAMEUI.UI_DIAMONDPROMPT, HidenUIType.NO);
	}

	public void EnterGoldPromptUI()
	{
		// Opens the source UI instead of a gold prompt panel; the arguments are passed through
		// unchanged.
		UIManager.Instance().ShowSourceUI(500000, 0);
	}

	/// <summary>
	/// Returns true when the result code is handled by opening a prompt: 17 fetches VIP data for
	/// pVipType, 5 opens the gold source UI, and 4 opens the diamond prompt. Any other code returns
	/// false, so the caller must handle it.
	/// </summary>
	public bool EnterSpecialUIByResult(int _result, VIPType pVipType)
	{
		if (_result == 17)
		{
			VIPPromptUIData.Instance().GetVIPData(pVipType);
			return true;
		}

		if (_result == 5)
		{
			EnterGoldPromptUI();
			return true;
		}

		if (_result == 4)
		{
			EnterDiamondPromptUI();
			return true;
		}

		return false;
	}

	public void EnterFirstPayUI()
	{
		UIManager.Instance().ShowUI(GAMEUI.UI_FIRSTPAY, HidenUIType.NO);
	}

	public void EntryServenTargetUI()
	{
		UIManager.Instance().ShowUI(GAMEUI.UI_SERVENTARGET, HidenUIType.NO);
	}
	
	public void EnterRechargeUI()
	{
		UIManager.Instance().ShowUI(GAMEUI.UI_RECHARGE, HidenUIType.NO);
		// Opens the panel first, then sends the request through MessageSendManager.
		MessageSendManager.Instance().Send850Proto();
	}
	
	public void EnterChatUI()
	{
		UIManager.Instance().ShowUI(GAMEUI.UI_CHAT, HidenUIType.NO);
	}
	
	/// <summary>
	/// Called once per table field with its column index. Only m_Init is used here, and column
	/// indexes outside 0 to 24 are ignored. Each row overwrites the same shared vip config record,
	/// so the values must be read before the next row is written.
	/// </summary>
	public void WriteDataToVipConfig(int mLineIndex, int m_Index, char m_Type, string m_String, int m_Init, float m_Float)
	{
		switch ( m_Index )
		{
			case 0:
			{
				// 玩家VIP等级
				DataManager.m_vip_config.vipLevel = m_Init;
				break;
			}
			case 1:
			{
				// 玩家VIP在每天每天可以购买扫荡卷的次数
				DataManager.m_vip_config.daySweepTicketNum = m_Init;
				break;
			}
			case 2:
			{
				DataManager.m_vip_config.dayBuyPowerNum = m_Init;
				break;
			}
			case 3:
			{
				// 玩家VIP在每天可以购买代币幸运暴击次数
				DataManager.m_vip_config.dayGoldhandNum = m_Init;
				break;
			}
			case 4:
			{
				// 玩家VIP在每天可以购买技能点数
				DataManager.m_vip_config.daySkillPoingNum = m_Init;
				break;
			}
			case 5:
			{
				// 副本重置
				DataManager.m_vip_config.dayResetBattleNum = m_Init;
				break;
			}
			case 6:
			{
				// 竞技场挑战
				DataManager.m_vip_config.dayArenaChallNum = m_Init;
				break;
			}
			case 7:
			{
				// VIP 每天可以额外领取一次雇佣兵
				DataManager.m_vip_config.addMercenaryNum = m_Init;
				break;
			}
			case 8:
			{
				// VIP 每天可以招募（雇佣没次增加的技能点数）
				DataManager.m_vip_config.addSkillPointNum = m_Init;
				break;
			}
			case 9:
			{
				// VIP 每天增加如意宝石暴击概率万分比
				DataManager.m_vip_config.addGlyphsCritOdds = m_Init;
				break;
			}
			case 10:
			{
				// VIP 每天增加雇佣兵携带量（人口+N）
				DataManager.m_vip_config.addPopulationNum = m_Init;
				break;
			}
			case 11:
			{
				// VIP 竞技场CD秒
				DataManager.m_vip_config.arenaCDOver = m_Init;
				break;
			}
            case 12:
            {
                //VIP 每天可重置均随机招募次数
                DataManager.m_vip_config.randomMonger = m_Init;
                break;
            }
			case 13:
			{
				DataManager.m_vip_config.sweep = m_Init;
				break;
			}
			case 14:
			{
				DataManager.m_vip_config.vipIcons = m_Init;
				break;
			}
			case 15:
			{
				DataManager.m_vip_config.expedition = m_Init;
				break;
			}
			case 16:
			{
				DataManager.m_vip_config.dayHireLumberNum = m_Init;
				break;
			}
			case 17:
			{
				DataManager.m_vip_config.buyKillNumTimes = m_Init;
				break;
			}
			case 18:
			{
				DataManager.m_vip_config.tigerMachineNum = m_Init;
				break;
			}
			case 19:
			{
				DataManager.m_vip_config.treeResetTimes = m_Init;
				break;
			}
			case 20:
			{
				DataManager.m_vip_config.endlessTrialResetTimes = m_Init;
				break;
			}
            case 21:
            {
                DataManager.m_vip_config.skillPointReduceRenewDate = m_Init;
                break;
            }
            case 22:
            {
                DataManager.m_vip_config.arenaCdReduceDate = m_Init;

                break;
            }
			case 23:
			{
				DataManager.m_vip_config.goldhandMultiNum = m_Init;
				break;
			}
			
			case 24:
			{
				DataManager.m_vip_config.skipBattle = m_Init;
				break;
			}
		}
	}
	
	/// <summary>
	/// Column 0 holds the VIP level and column 1 holds the charge amount. Other columns are
	/// ignored, and each row overwrites the shared record.
	/// </summary>
	public void WriteDataToVipConfigBase(int mLineIndex, int m_Index, char m_Type, string m_String, int m_Init, float m_Float)
	{
		switch ( m_Index )
		{
			case 0:
			{
				// 玩家VIP等级
				DataManager.m_vip_base.vipLevel = m_Init;
				break;
			}
			case 1:
			{
				// 需要充值元宝数
				DataManager.m_vip_base.chargeGoldMoney = m_Init;
				break;
			}
		}
	}
	
	public void WriteDataToVipConfigPrivilege(int mLineIndex, int m_Index, char m_Type, string m_String, int m_Init, float m_Float)
	{
		switch ( m_Index )
		{
			case 0:
			{
				// 玩家VIP等级
				DataManager.m_vip_privilege.vipLevel = m_Init;
				break;
			}
			case 1:
			{
				// 提升特权
				DataManager.m_vip_privilege.privilege = m_String.Split('\n');
				break;
			}
		}
	}
	
	/// <summary>
	/// Columns 1 and 3 append to AttrType and columns 2 and 4 append to AttrValue, so the two lists
	/// stay aligned by order. Columns 5 to 12 alternate in the same way between GoodsID and
	/// GoodsNum. These lists are appended to and never cleared in this method.
	/// </summary>
	public void WriteDataToVipConfigGoods(int mLineIndex, int m_Index, char m_Type, string m_String, int m_Init, float m_Float)
	{
		switch ( m_Index )
		{
			case 0:
			{
				DataManager.m_vip_goods.vipLevel = m_Init;
				break;
			}
			case 1:
			case 3:
			{
				DataManager.m_vip_goods.AttrType.Add(m_Init);
				break;
			}
			case 2:
			case 4:
			{
				DataManager.m_vip_goods.AttrValue.Add(m_Init);
				break;
			}
			case 5:
			case 7:
			case 9:
			case 11:
			{
				DataManager.m_vip_goods.GoodsID.Add(m_Init);
				break;
			}
			case 6:
			case 8:
			case 10:
			case 12:
			{
				DataManager.m_vip_goods.GoodsNum.Add(m_Init);
				break;
			}
			case 13:
			{
				DataManager.m_vip_goods.OldValue = m_Init;
				break;
			}
			case 14:	// change_value
			{
				DataManager.m_vip_goods.CurValue = m_Init;
				break;
			}
		}
	}
	
	public void WriteDataToSignConfig(int mLineIndex, int m_Index, char m_Type, string m_String, int m_Init, float m_Float)
	{
		switch ( m_Index )
		{
			case 0:
			{
				DataManager.m_sign_config.days = m_Init;
				break;
			}
			case 1:
			{
				DataManager.m_sign_config.goodsId = m_Init;
				break;
			}
			case 2:
			{
				DataManager.m_sign_config.goodsNum = m_Init;
				break;
			}
			case 3:
			{
				DataManager.m_sign_config.attriType = m_Init;
				break;
			}
			case 4:
			{
				DataManager.m_sign_config.attriValue = m_Init;
				break;
			}
			case 5:
			{
				DataManager.m_sign_config.vipLevel = m_Init;
				break;
			}
		}
	}

	/// <summary>
	/// Copies one field of a goods row into the shared goods_exp record. Column 2 is cast to
	/// goods_type, and column 10 is parsed from a comma list.
	/// </summary>
	public void WriteDataToGoodsExp(int mLineIndex, int m_Index, char m_Type, string m_String, int m_Init, float m_Float)
	{
		switch (m_Index)
		{
			case 0:
				{
					DataManager.m_goods_exp.id = m_Init;
					break;
				}
			case 1:
				{
					DataManager.m_goods_exp.name = m_String;
					break;
				}

			case 2:
				{
					DataManager.m_goods_exp.goodsType = (goods_type)m_Init;
					break;
				}

			case 3:
				{
					DataManager.m_goods_exp.imageId = m_Init;
					break;
				}

			case 4:
				{
					DataManager.m_goods_exp.desc = m_String;
					break;
				}
			case 5:
				{
					DataManager.m_goods_exp.recycleAttriType = m_Init;
					break;
				}

			case 6:
				{
					DataManager.m_goods_exp.recycleAttriValue = m_Init;
					break;
				}

			case 7:
				{
					DataManager.m_goods_exp.qualityType = m_Init;
					break;
				}

			case 8:
				{
					DataManager.m_goods_exp.lvLimit = m_Init;
					break;
				}

			case 9:
				{
					DataManager.m_goods_exp.exp = m_Init;
					break;
				}
			case 10:
				{	
					// Cleared first so that an empty cell leaves no chapter IDs from an earlier
					// row.
					DataManager.m_goods_exp.gainChapterIDs = null;
                    string[] chapterids = m_String.Split(',');
                    if (chapterids != null && chapterids.Length > 0)
                    {
                        // Splitting an empty string yields one empty element, so gainChapterIDs
                        // stays null in that case. For example, "3,7" gives [3,7]. int.Parse
                        // throws on any item that is not a number.
                        if (chapterids[0].Length == 0)
                        {
                            break;
                        }
                        DataManager.m_goods_exp.gainChapterIDs = new int[chapterids.Length];

                        for (int i = 0; i < chapterids.Length; ++i)
                        {
                            DataManager.m_goods_exp.gainChapterIDs[i] = int.Parse(chapterids[i]);
                        }
                    }
					break;
				}
			case 11:
				{
					DataManager.m_goods_exp.gainDesc = m_String;
					break;
				}
			case 12:
				{
					DataManager.m_goods_exp.buyGold = m_Init;
					break;
				}
		}
	}

	/// <summary>
	/// Clears bit 64 and sets bit 32, the opposite of MainUIFlagInit.
	/// </summary>
	public void MainFlagClear()
	{
		Instance().ClearFlag(64);
		Instance().SetFlag(32);
	}

	public void MainUIFlagInit()
	{
		Instance().ClearFlag(32);
		Instance().SetFlag(64);
	}
	
	public void PanelOpenPackupConfig()
	{
		Instance().SetFlag(1);
	}
	
	/// <summary>
	/// The ConvertScroll component must be added and initialised before SetConvertScrollInfo,
	/// because that method fetches it with GetComponent. The object is then left hidden.
	/// </summary>
	public void NotifyConvertScrollLoaded(GameObject _ConvertScroll)
	{
		ConvertScroll cs = _ConvertScroll.AddComponent<ConvertScroll>();
		cs.Init();
		
		SetConvertScrollInfo( _ConvertScroll );
		
		_ConvertScroll.SetActive(false);
	}

	/// <summary>
	/// Hides the model, moves it and all its children to layer 29, stores it in HeroModel, and
	/// raises a flag so that listeners know the model is ready.
	/// </summary>
	public void NotifyHeroModelLoaded(GameObject _HeroModel)
	{
		AltarHeroLoadFinesh = true;
		_HeroModel.SetActive(false);
		
		ChangeLayer(_HeroModel, 29);
		
		HeroModel = _HeroModel;
		
		SetFlag(33554432);
	}
	
	/// <summary>
	/// Only records the hero ID and raises a flag; whatever reads that flag does the actual
	/// display.
	/// </summary>
	public void ShowHeroModel(int _heroID)
	{
		heroID = _heroID;
		heroChip = false;
		
		Instance().SetFlag(67108864);

	}
	
	/// <summary>
	/// Recurses depth-first, so every descendant at any depth ends on _layer.
	/// </summary>
	public void ChangeLayer(GameObject _Actor, int _layer = 0)
	{
	    _Actor.layer = _layer;
	    foreach ( Transform child in _Actor.transform )
	    {
	        ChangeLayer(child.gameObject, _layer);
			
			if( child.gameObject.layer != _layer )
			{
				child.gameObject.layer = _layer;
			}
	    }
	}
	
	public void SetConvertScrollInfo(GameObject _ConvertScroll)
	{
		ConvertScroll cs = _ConvertScroll.GetComponent<ConvertScroll>();
		
		// With no entries, only the crit label is hidden, and the price and diamond labels keep
		// their previous text.
		if(buyGoldList.Count > 0)
		{
			if(buyGoldList[0].critTimes > 1)
			{
				cs.CriticalMultiple.SetActive(true);
				// The label text is set only for multiples 2, 3 and 10.
				switch(buyGoldList[0].critTimes)
				{
				case 2:cs.CriticalMultiple.GetComponent<UILabel>().text = TextIndex.BAOJI2; break;
				case 3:cs.CriticalMultiple.GetComponent<UILabel>().text = TextIndex.BAOJI3; break;
				case 10:cs.CriticalMultiple.GetComponent<UILabel>().text = TextIndex.BAOJI10; break;
				}
			}
			else
			{
				cs.CriticalMultiple.SetActive(false);
			}
			
			// 点击一次花费钻石
			goldhand_config gc =null;
			// The row index is number minus (count - 1). For example, number 5 with three entries
			// gives row 3. An index past the end of the table uses row 10.
			if(number - (buyGoldList.Count - 1) < DataManager.s_goldhand_config_diamond.Count)
				gc = (goldhand_config)DataManager.s_goldhand_config_diamond[number - (buyGoldList.Count - 1)];
			else
				gc = (goldhand_config)DataManager.s_goldhand_config_diamond[10];
			if(gc != null)
				cs.DiamondNumber.GetComponent<UILabel>().text = gc.diamond.ToString();
			UILabel price = cs.GoldNumber.GetComponent<UILabel>();
			// The price is the base amount plus the growth per level, times the crit multiple. For
			// example, with base 1000, growth 50, level 10 and crit 2, the price is (1000 + 500) *
			// 2 = 3000.
			int priceNumber = (DataManager.s_goldhand_GameMoney + DataManager.s_goldhand_GrowValue * HeroData.s_heroData.m_Level) * buyGoldList[0].critTimes;
			price.text = priceNumber.ToString();
		}
		else
		{
		   cs.CriticalMultiple.SetActive(false);
		}
		
		ConvertScroll = _ConvertScroll;
		
		SetFlag(8388608, 1);
	}
	
	/// <summary>
	/// Copies the hero's level, power and level cap into ProtoDataManager. The stored level is at
	/// least 1, even when the hero level is 0 or negative.
	/// </summary>
	public void HeroDataBackUp()
	{
		int level = HeroData.s_heroData.m_Level;
		
		if (level < 1)
		{
			level = 1;
		}

		ProtoDataManager.HeroDataLevelBackUp = level;
		ProtoDataManager.HeroDataMaxPowerBackUp = HeroData.s_heroData.m_PowerMax;
		ProtoDataManager.HeroDataCurPowerBackUp = HeroData.s_heroData.m_Power;
		ProtoDataManager.HeroDataMaxLevelBackUp = HeroData.s_heroData.m_RoleLevelUp.heroLevel;
	}
	
	/// <summary>
	/// Star must hold at least five entries, because every index below 5 is touched. Stars below
	/// count are shown, placed and scaled, and the rest are hidden. An even count is placed
	/// symmetrically around the centre; for count 4 the x positions are -0.65, 0.65, -1.85 and 1.85
	/// times size. An odd count starts at the centre; for count 3 the x positions are 0, -1.3 and
	/// 1.3 times size.
	/// </summary>
	public void StarSort(GameObject[] Star, int count, float size)
	{
		position.y = 0;
		for(int i = 0; i < 5; ++i)
		{
			if (i < count)
			{
				Star[i].SetActive(true);
				if(count % 2 == 0)
				{
					switch (i + 1)
					{
						case 1:
						{
							position.x = -0.65f*size;
							break;
						}
						case 2:
						{
							position.x = 0.65f*size;
							break;
						}
						case 3:
						{
							position.x = -1.85f*size;
							break;
						}
						case 4:
						{
							position.x = 1.85f*size;
							break;
						}
					}
				}
				else
				{
					switch (i + 1)
					{
					
						case 1:
						{
							position.x = 0;
							break;
						}
						case 2:
						{
							position.x = -1.3f*size;
							break;
						}
						case 3:
						{
							position.x = 1.3f*size;
							break;
						}
						case 4:
						{
							position.x = -2.4f*size;
							break;
						}
						case 5:
						{
							position.x = 2.4f*size;
							break;
						}
					}
				}
				
				Star[i].transform.localScale = Vector3.one * scale;
				Star[i].transform.localPosition = position;
			}
			else
			{
				Star[i].SetActive(false);
			}
		}
		position.x = 0;
	}
	
	/// <summary>
	/// Records the remaining time together with the real-time clock reading, so that elapsed time
	/// can later be measured without depending on the time scale.
	/// </summary>
	public void SetOpenFogTime(float LeftTime)
	{
		openFogLeftTime = LeftTime;
		openFogTimeSinceStart = Time.realtimeSinceStartup;
	}

	/// <summary>
	/// Checks goods 9000, then 9003, then 9004, and sets the flag for the first one with a positive
	/// count. Flag 4 is set only when all three counts are zero.
	/// </summary>
	public void ShowPowerBuyInfo()
	{
		int AmendStone	= DataManager.Instance().GetGoodsFromID(9000).countNumber;
		int Treasure	= DataManager.Instance().GetGoodsFromID(9003).countNumber;
		int Essence		= DataManager.Instance().GetGoodsFromID(9004).countNumber;
		if(AmendStone  > 0)
		{
			SetFlag( 2 ,1);
			ClearFlag( 4 ,1);
		}
		else if (Treasure > 0)
		{
			SetFlag( 131072 ,1);
			ClearFlag( 4 ,1);
		}
		else if(Essence  > 0)
		{
			SetFlag( 262144 ,1);
			ClearFlag( 4 ,1);
		}
		else
		{
			SetFlag( 4 ,1);
			ClearFlag( 2 ,1);
		}
	}

	/// <summary>
	/// Stores the message payload for later use and sets the refresh flag; nothing else is done
	/// here.
	/// </summary>
	public void OnMessage1328(MessageObject Obj)
	{
		s_FriendData = (operate_active.C1328_TargetInfoRespMessage)Obj.Obj;
		s_RefreshFriendData = true;
	}
}
