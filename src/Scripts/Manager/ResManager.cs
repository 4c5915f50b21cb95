/*
 * Loads game assets asynchronously and hands each loaded asset to the feature that asked for it.
 * Each public Load method fixes an integer code equal to a ResType ordinal, an asset type and a
 * caller payload, then starts a coroutine on GameManager. LoadUI uses the shared UI bundle when
 * UIData.unity3d exists on disk, StartLoad reads a downloaded bundle or Resources, and the data
 * path goes through AssetBundleManager. Every path ends in NotifyResLoaded, which switches on the
 * code, usually instantiates the asset, and calls back with the payload cast to the type its Load
 * method passed. StartLoadSharedAssetBundle must fill s_UIAssetsBundle and its manifest before
 * LoadUI takes the bundle path.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using UnityEngine;

public class ResManager
{
	/// <summary>
	/// Creates the shared instance on the first call and returns that same object afterwards. Every
	/// Load method and coroutine relies on state held by this one instance, such as the NC effect
	/// cache, the UI bundle and the pending-atlas table.
	/// </summary>
	public static ResManager Instance()
	{
		if (ResManager._instance != null)
		{
			return ResManager._instance;
		}
		ResManager._instance = new ResManager();
		if (ResManager._instance == null)
		{
			Debug.LogError("Failed to create the instance of " + typeof(ResManager) + " as singleton!");
		}
		return ResManager._instance;
	}

	/// <summary>
	/// Uses code 0 (ResType.UI). nParam must stay a boxed int, because the UI case unboxes it with
	/// (int) before it calls UIManager.NotifyUILoaded.
	/// </summary>
	public void LoadUI(string uiPath, int nParam)
	{
		this.LoadUI(uiPath, 0, typeof(GameObject), nParam, 0);
	}

	/// <summary>
	/// Code 72 is Sociaty_LogTagItem, and the string payload reaches SociatyLogUIData unchanged.
	/// The guild wrappers below follow the same rule: each code is the ResType ordinal, and the
	/// payload type must match the cast in the matching NotifyResLoaded case, or that cast throws
	/// InvalidCastException.
	/// </summary>
	public void LoadSociatyLogTagItem(string dataPath, string nParam)
	{
		this.LoadUI(dataPath, 72, typeof(GameObject), nParam, 0);
	}

	/// <summary>
	/// Code 73 (Sociaty_LogItem) goes to SociatyLogUIData, with the payload cast back to
	/// GuildLogItem.
	/// </summary>
	public void LoadSociatyLogItem(string dataPath, guild.GuildLogItem nParam)
	{
		this.LoadUI(dataPath, 73, typeof(GameObject), nParam, 0);
	}

	/// <summary>
	/// Code 67 (Sociaty_NotSociatyItem) goes to NotSociatyUIData.NotifyNotSociatyItemModelLoaded.
	/// </summary>
	public void LoadSociatyNotSociatyItem(string dataPath, guild.GuildItem nParam)
	{
		this.LoadUI(dataPath, 67, typeof(GameObject), nParam, 0);
	}

	/// <summary>
	/// Code 68 goes to HaveSociatyUIData.
	/// </summary>
	public void LoadSociatyMemberItem(string dataPath, guild.GuildMemberItem nParam)
	{
		this.LoadUI(dataPath, 68, typeof(GameObject), nParam, 0);
	}

	/// <summary>
	/// Code 76 (Sociaty_HeroCampItem). Its case also accepts a null payload and forwards null
	/// explicitly.
	/// </summary>
	public void LoadSociatyHeroCampItem(string dataPath, guild.MercenarySelfItem nParam)
	{
		this.LoadUI(dataPath, 76, typeof(GameObject), nParam, 0);
	}

	/// <summary>
	/// Code 78 carries LevelSelectData, the same payload type that LoadLineupActor uses, and ends
	/// in SociatyHeroCampUIData.NotifySelfHeroCampItemModelLoaded.
	/// </summary>
	public void LoadSociatySelfHeroCampItem(string dataPath, LevelSelectData nParam)
	{
		this.LoadUI(dataPath, 78, typeof(GameObject), nParam, 0);
	}

	/// <summary>
	/// Code 79 ends in SociatyHeroCampUIData.NotifySociatyHeroCampItemModelLoaded.
	/// </summary>
	public void LoadSociatySociatyHeroCampItem(string dataPath, guild.MercenaryGuildItem nParam)
	{
		this.LoadUI(dataPath, 79, typeof(GameObject), nParam, 0);
	}

	/// <summary>
	/// Uses the same GuildMemberItem payload as LoadSociatyMemberItem but code 69, so the instance
	/// goes to SociatyManagerUIData instead of HaveSociatyUIData.
	/// </summary>
	public void LoadSociatyManagerItem(string dataPath, guild.GuildMemberItem nParam)
	{
		this.LoadUI(dataPath, 69, typeof(GameObject), nParam, 0);
	}

	/// <summary>
	/// Code 113 (FriendItem) goes to FriendUIData with the SocialFriendItem payload.
	/// </summary>
	public void LoadFriendItem(string dataPath, social.SocialFriendItem nParam)
	{
		this.LoadUI(dataPath, 113, typeof(GameObject), nParam, 0);
	}

	/// <summary>
	/// Code 105 sends the BuildTechData payload to BuildTechUIData.NotifyBuildTechItemLoad.
	/// </summary>
	public void LoadBuildTechItem(string dataPath, BuildTechData nParam)
	{
		this.LoadUI(dataPath, 105, typeof(GameObject), nParam, 0);
	}

	/// <summary>
	/// Code 106 forwards the int payload to BuildTechUIData.NotifyBuildTechRoleItemLoad.
	/// </summary>
	public void LoadBuildTechRoleItem(string dataPath, int nParam)
	{
		this.LoadUI(dataPath, 106, typeof(GameObject), nParam, 0);
	}

	/// <summary>
	/// Code 70 (Sociaty_JoinItem) also goes to SociatyManagerUIData, through its join-item
	/// callback.
	/// </summary>
	public void LoadSociatyJoinItem(string dataPath, guild.GuildApplyItem nParam)
	{
		this.LoadUI(dataPath, 70, typeof(GameObject), nParam, 0);
	}

	/// <summary>
	/// Code 71 (Sociaty_IconItem) goes to NotSociatyUIData with the string payload.
	/// </summary>
	public void LoadSociatyIconItem(string dataPath, string nParam)
	{
		this.LoadUI(dataPath, 71, typeof(GameObject), nParam, 0);
	}

	/// <summary>
	/// Code 57 (HeroUI_Glyphs). The case calls HeroUIData.NotifyGlyphsUILoaded without passing
	/// nParam on.
	/// </summary>
	public void LoadHeroUIGlyphs(string UIPath, int nParam)
	{
		this.LoadUI(UIPath, 57, typeof(GameObject), nParam, 0);
	}

	/// <summary>
	/// Loads a TextAsset under code 74. nParam is typed UnityEngine.Object here, but the
	/// LoadCinemaData case casts it to CinemaManager, so callers must pass a CinemaManager. The
	/// text is handed over without instantiation.
	/// </summary>
	public void LoadCinemaData(string dataPath, UnityEngine.Object nParam)
	{
		this.LoadUI(dataPath, 74, typeof(TextAsset), nParam, 0);
	}

	/// <summary>
	/// Fetches text data from the shared Datas bundle of the path's folder rather than through
	/// LoadUI or StartLoad. Only nParam 0 and 71 change dataPath; any other value keeps it as
	/// given. Code 6 (DATA) hands the TextAsset and nParam to DataManager.NotifyDataLoaded.
	/// </summary>
	public void LoadData(string dataPath, int nParam)
	{
		if (nParam == 0)
		{
			dataPath += TextManager.getXlsDataName();
		}
		if (nParam == 71)
		{
			dataPath += TextManager.getDatName();
		}
		GameManager.Instance().StartCoroutine(this.StartLoadDataAssetBundle(dataPath, 6, typeof(TextAsset), nParam, 0));
	}

	/// <summary>
	/// Code 99 (BattleShip). The case ignores the payload and renames the instance to BattleShip
	/// before BattleManager receives it.
	/// </summary>
	public void LoadBattleShip(string dataPath)
	{
		GameManager.Instance().StartCoroutine(this.StartLoad(dataPath, 99, typeof(GameObject), 0, 0));
	}

	/// <summary>
	/// Actor loads bypass LoadUI and always go through StartLoad. Code 3 logs an error naming the
	/// asset when the load returns null, then hands the renamed instance and nParam to
	/// BattleManager.NotifyActorLoaded.
	/// </summary>
	public void LoadActor(string dataPath, int nParam)
	{
		GameManager.Instance().StartCoroutine(this.StartLoad(dataPath, 3, typeof(GameObject), nParam, 0));
	}

	/// <summary>
	/// Code 26 calls NotifyZhaoHuanMode on BattleManager's current battle, so a battle must be
	/// active when the load completes.
	/// </summary>
	public void LoadZhaoHuanActor(string dataPath, int nParam)
	{
		GameManager.Instance().StartCoroutine(this.StartLoad(dataPath, 26, typeof(GameObject), nParam, 0));
	}

	/// <summary>
	/// Code 117 (CopyActor) passes the renamed instance and nParam to
	/// TeamUIData.NotifyCopyActorLoaded.
	/// </summary>
	public void LoadCopyActor(string dataPath, int nParam)
	{
		GameManager.Instance().StartCoroutine(this.StartLoad(dataPath, 117, typeof(GameObject), nParam, 0));
	}

	/// <summary>
	/// Code 120 (SummonShow) uses nParam as an index into UIManager.Instance().m_Huds, so it must
	/// be a valid index when the load completes.
	/// </summary>
	public void LoadSummonShowActor(string dataPath, int nParam)
	{
		GameManager.Instance().StartCoroutine(this.StartLoad(dataPath, 120, typeof(GameObject), nParam, 0));
	}

	/// <summary>
	/// Code 118 (ShowActor) does not pass nParam on; TeamUIData receives only the instance.
	/// </summary>
	public void LoadShowActor(string dataPath, int nParam)
	{
		GameManager.Instance().StartCoroutine(this.StartLoad(dataPath, 118, typeof(GameObject), nParam, 0));
	}

	/// <summary>
	/// Code 123 is the only actor load that forwards a second int. type travels in the heroType
	/// slot and reaches CityLevelShow.NotifyLevelBossShow together with the target Transform.
	/// </summary>
	public void LoadLevelBossShow(string dataPath, Transform nParam, int type)
	{
		GameManager.Instance().StartCoroutine(this.StartLoad(dataPath, 123, typeof(GameObject), nParam, type));
	}

	/// <summary>
	/// Code 122. The case first destroys every existing child of nParam and then parents the new
	/// instance there, so each call replaces whatever model was shown under that Transform before.
	/// </summary>
	public void LoadShowHeroTipActor(string dataPath, Transform nParam)
	{
		GameManager.Instance().StartCoroutine(this.StartLoad(dataPath, 122, typeof(GameObject), nParam, 0));
	}

	/// <summary>
	/// Code 46 calls NotifyBianShenMode on BattleManager's current battle, with the instance
	/// renamed to the asset's file name.
	/// </summary>
	public void LoadBianShenActor(string dataPath, int nParam)
	{
		GameManager.Instance().StartCoroutine(this.StartLoad(dataPath, 46, typeof(GameObject), nParam, 0));
	}

	/// <summary>
	/// Serves NC effects from the per-type cache before loading anything. A hit calls
	/// NotifyResLoaded at once, so the callback runs before this method returns. A miss starts
	/// StartLoad, which stores the asset under the same key when it finishes, so a request made
	/// while that load is still running also misses and loads again.
	/// </summary>
	public void LoadNcEffect(string dataPath, int nParam)
	{
		UnityEngine.Object cachedAsset = null;
		// The key is the text after the last '/'. For example, Effect/Hit/spark01 gives spark01.
		// With no '/', LastIndexOf returns -1 and the whole path becomes the key.
		string key = dataPath.Substring(dataPath.LastIndexOf("/") + 1);
		// 4 is the NCEffect ordinal, and it is the only slot of m_resTable that StartLoad ever
		// fills.
		int resType = 4;
		if (this.m_resTable[resType] != null)
		{
			// Hashtable returns null for a missing key, which falls through to the load below.
			// StartLoad also stores null results, so a failed effect counts as a miss and is
			// retried on every later request.
			cachedAsset = (UnityEngine.Object)this.m_resTable[resType][key];
			if (cachedAsset != null)
			{
				this.NotifyResLoaded(resType, cachedAsset, key, nParam, 0);
				return;
			}
		}
		GameManager.Instance().StartCoroutine(this.StartLoad(dataPath, 4, typeof(GameObject), nParam, 0));
	}

	/// <summary>
	/// Code 18 (TbcActor). The pParent GameObject goes to TbcUIData.NotifyTbcActorLoaded along with
	/// the renamed instance.
	/// </summary>
	public void LoadTbcActor(string dataPath, GameObject pParent)
	{
		GameManager.Instance().StartCoroutine(this.StartLoad(dataPath, 18, typeof(GameObject), pParent, 0));
	}

	/// <summary>
	/// Code 9 (LevelSelectActor) unboxes the payload as LevelSelectData for
	/// LineUpUIData.NotifyLevelSelectActorLoaded.
	/// </summary>
	public void LoadLineupActor(string dataPath, LevelSelectData nParam)
	{
		GameManager.Instance().StartCoroutine(this.StartLoad(dataPath, 9, typeof(GameObject), nParam, 0));
	}

	/// <summary>
	/// Code 12. shadow travels in the heroType slot and reaches
	/// BuildFoodUIData.NotifyLevelActorLoaded next to the parent object.
	/// </summary>
	public void LoadBuildFoodActor(string dataPath, GameObject pParent, int shadow)
	{
		GameManager.Instance().StartCoroutine(this.StartLoad(dataPath, 12, typeof(GameObject), pParent, shadow));
	}

	/// <summary>
	/// Code 10 (LevelSelectActorNew). Its case instantiates the asset and calls no consumer, so
	/// nParam goes no further.
	/// </summary>
	public void LoadLineupActorNew(string dataPath, int nParam)
	{
		GameManager.Instance().StartCoroutine(this.StartLoad(dataPath, 10, typeof(GameObject), nParam, 0));
	}

	/// <summary>
	/// Code 11. pT reaches CampaignUIData.NotifyBossModuleLoad together with the instance renamed
	/// to the file name.
	/// </summary>
	public void LoadLineupActorBoss(string dataPath, Transform pT)
	{
		GameManager.Instance().StartCoroutine(this.StartLoad(dataPath, 11, typeof(GameObject), pT, 0));
	}

	/// <summary>
	/// Codes 13, 14, 15 and 97 all call back into HeroUIData with the int payload, each through its
	/// own notify method.
	/// </summary>
	public void LoadHeroActor(string dataPath, int nParam)
	{
		GameManager.Instance().StartCoroutine(this.StartLoad(dataPath, 13, typeof(GameObject), nParam, 0));
	}

	public void LoadHeroActorEffect(string dataPath, int nParam)
	{
		GameManager.Instance().StartCoroutine(this.StartLoad(dataPath, 14, typeof(GameObject), nParam, 0));
	}

	public void LoadHeroActorStarEffect(string dataPath, int nParam)
	{
		GameManager.Instance().StartCoroutine(this.StartLoad(dataPath, 15, typeof(GameObject), nParam, 0));
	}

	/// <summary>
	/// Code 16 needs no consumer callback. The case itself places the instance under nParam's
	/// transform with a fixed local offset and rotation, names it HeroActorStarEffect, activates it
	/// and sets its layer through UtilTools.SetLayer.
	/// </summary>
	public void LoadHeroActorStarEffect1(string dataPath, GameObject nParam)
	{
		GameManager.Instance().StartCoroutine(this.StartLoad(dataPath, 16, typeof(GameObject), nParam, 0));
	}

	public void LoadHeroActorChiShuEffect(string dataPath, int nParam)
	{
		GameManager.Instance().StartCoroutine(this.StartLoad(dataPath, 97, typeof(GameObject), nParam, 0));
	}

	/// <summary>
	/// Goes through LoadUI with code 17. The HeroActorBg case passes the raw asset without
	/// instantiating it: to HeroUIData when nParam is -1, otherwise to ShowHeroUI._ShowHeroUI
	/// together with nParam.
	/// </summary>
	public void LoadheroActorbg(string dataPath, int nParam)
	{
		this.LoadUI(dataPath, 17, typeof(GameObject), nParam, 0);
	}

	/// <summary>
	/// Code 47. A null asset is skipped without any callback, so SummonUIData hears only about
	/// loads that succeed.
	/// </summary>
	public void LoadCollectHeroActor(string dataPath)
	{
		GameManager.Instance().StartCoroutine(this.StartLoad(dataPath, 47, typeof(GameObject), 0, 0));
	}

	/// <summary>
	/// Loads a Texture2D under code 77 and hands it to QulitySetter.SetAmplifyColor. A null texture
	/// is ignored.
	/// </summary>
	public void LoadLevelColorPal(string dataPath)
	{
		GameManager.Instance().StartCoroutine(this.StartLoad(dataPath, 77, typeof(Texture2D), 0, 0));
	}

	/// <summary>
	/// Code 19. A clip that fails to load produces no callback, so AudioManager cannot tell a
	/// failure from a load that is still pending.
	/// </summary>
	public void LoadAudioClip(string dataPath, int nParam)
	{
		GameManager.Instance().StartCoroutine(this.StartLoad(dataPath, 19, typeof(AudioClip), nParam, 0));
	}

	/// <summary>
	/// Code 59 works like LoadAudioClip but unboxes the payload as SkillSound and calls
	/// NotifyAudioClip2Loaded.
	/// </summary>
	public void LoadAudioClip2(string dataPath, SkillSound nParam)
	{
		GameManager.Instance().StartCoroutine(this.StartLoad(dataPath, 59, typeof(AudioClip), nParam, 0));
	}

	/// <summary>
	/// Code 20 hands the instance to LineUpUIData without any payload.
	/// </summary>
	public void LoadLineupHeroUI(string dataPath)
	{
		this.LoadUI(dataPath, 20, typeof(GameObject), 0, 0);
	}

	/// <summary>
	/// Code 21. m_HeroType rides in the heroType slot, and LevelUIData receives it after nParam.
	/// </summary>
	public void LoadLineupHeroUINew(string dataPath, int nParam, int m_HeroType)
	{
		this.LoadUI(dataPath, 21, typeof(GameObject), nParam, m_HeroType);
	}

	/// <summary>
	/// Codes 52 and 53 instantiate the asset, and their cases call no consumer.
	/// </summary>
	public void LoadEnchantItem(string dataPath)
	{
		this.LoadUI(dataPath, 52, typeof(GameObject), 0, 0);
	}

	public void LoadEnchantDepotItem(string dataPath)
	{
		this.LoadUI(dataPath, 53, typeof(GameObject), 0, 0);
	}

	/// <summary>
	/// Always loads the scene named S_ditu, additively, so the scenes already open stay loaded.
	/// </summary>
	public void LoadHomeScene()
	{
		GameManager.Instance().StartCoroutine(this.RealLoadHomeScene("S_ditu"));
	}

	/// <summary>
	/// The scene loads run as coroutines on GameManager. SceneManager is notified only after Unity
	/// reports the additive load as done.
	/// </summary>
	public void LoadBattleScene(string battleName)
	{
		GameManager.Instance().StartCoroutine(this.RealLoadBattleScene(battleName));
	}

	public void LoadLevelScene(string LevelName, int nParam)
	{
		GameManager.Instance().StartCoroutine(this.RealLoadLevelScene(LevelName, nParam));
	}

	/// <summary>
	/// Codes 22, 23 and 24 pass the int payload to the depot UI and to the two shop item callbacks.
	/// </summary>
	public void LoadDepotUIItem(string dataPath, int nParam)
	{
		this.LoadUI(dataPath, 22, typeof(GameObject), nParam, 0);
	}

	public void LoadShopUIItem(string dataPath, int nParam)
	{
		this.LoadUI(dataPath, 23, typeof(GameObject), nParam, 0);
	}

	public void LoadShopUIItem2(string dataPath, int nParam)
	{
		this.LoadUI(dataPath, 24, typeof(GameObject), nParam, 0);
	}

	/// <summary>
	/// Codes 60 and 61 go through LoadUI. LoadTimeLimitActor below uses code 62 through StartLoad,
	/// and all three results reach ranking or lottery data without a payload.
	/// </summary>
	public void LoadRankListItem(string dataPath)
	{
		this.LoadUI(dataPath, 60, typeof(GameObject), 0, 0);
	}

	public void LoadTimeLimitRankList(string dataPath)
	{
		this.LoadUI(dataPath, 61, typeof(GameObject), 0, 0);
	}

	public void LoadTimeLimitActor(string dataPath)
	{
		GameManager.Instance().StartCoroutine(this.StartLoad(dataPath, 62, typeof(GameObject), 0, 0));
	}

	/// <summary>
	/// Code 25. The case unboxes the payload as bool, so it has to arrive as a bool.
	/// </summary>
	public void LoadCollectItem(string dataPath, bool nParam)
	{
		this.LoadUI(dataPath, 25, typeof(GameObject), nParam, 0);
	}

	/// <summary>
	/// Codes 27 to 30 deliver heads, borders and head items with the int payload. The first two go
	/// to HeadUIData, the last two to HeroUIData.
	/// </summary>
	public void LoadHeroHead(string dataPath, int nParam)
	{
		this.LoadUI(dataPath, 27, typeof(GameObject), nParam, 0);
	}

	public void LoadHeroBorder(string dataPath, int nParam)
	{
		this.LoadUI(dataPath, 28, typeof(GameObject), nParam, 0);
	}

	public void LoadLHeroUIHeadItem(string dataPath, int nParam)
	{
		this.LoadUI(dataPath, 29, typeof(GameObject), nParam, 0);
	}

	public void LoadLHeroUIHeadItem2(string dataPath, int nParam)
	{
		this.LoadUI(dataPath, 30, typeof(GameObject), nParam, 0);
	}

	/// <summary>
	/// Code 31 calls TaskNewUIData's static notify method and passes no payload.
	/// </summary>
	public void LoadTaskScroll(string dataPath)
	{
		this.LoadUI(dataPath, 31, typeof(GameObject), 0, 0);
	}

	/// <summary>
	/// Codes 33 and 34 cast the payload back to GameObject for ActivityRankUIData's static
	/// callbacks.
	/// </summary>
	public void LoadActivityRankPlayerItem(string dataPath, GameObject pParent)
	{
		this.LoadUI(dataPath, 33, typeof(GameObject), pParent, 0);
	}

	public void LoadActivityRankRewardsItem(string dataPath, GameObject pParent)
	{
		this.LoadUI(dataPath, 34, typeof(GameObject), pParent, 0);
	}

	/// <summary>
	/// Code 32 reaches LevelUIData.Instance().s_LevelUI.SweepCampaignComp, so the level UI and its
	/// sweep component must exist when the load completes.
	/// </summary>
	public void LoadCampaignSweepItem(string dataPath)
	{
		this.LoadUI(dataPath, 32, typeof(GameObject), 0, 0);
	}

	/// <summary>
	/// Code 35 goes to AltarUIData.NotifyItemHaloLoaded with nParam.
	/// </summary>
	public void LoadItemEffect(string dataPath, int nParam)
	{
		GameManager.Instance().StartCoroutine(this.StartLoad(dataPath, 35, typeof(GameObject), nParam, 0));
	}

	/// <summary>
	/// Code 36 goes to MainUIData.NotifyHeroModelLoaded without a payload.
	/// </summary>
	public void LoadHeroModel(string dataPath)
	{
		GameManager.Instance().StartCoroutine(this.StartLoad(dataPath, 36, typeof(GameObject), 0, 0));
	}

	/// <summary>
	/// Code 94 hands the instance to TouchManager.sTouchManager.InitNotTouchPanel.
	/// </summary>
	public void LoadNotTouchPanel(string dataPath)
	{
		this.LoadUI(dataPath, 94, typeof(GameObject), 0, 0);
	}

	/// <summary>
	/// Code 37 goes to BuildingUIData.NotifyBuildModelLoaded with nParam.
	/// </summary>
	public void LoadBuildUIModel(string dataPath, int nParam)
	{
		this.LoadUI(dataPath, 37, typeof(GameObject), nParam, 0);
	}

	/// <summary>
	/// Code 124 (DiaoXiangHero) casts the payload back to GameObject for DiaoXiangUIData.
	/// </summary>
	public void LoadDiaoXiangHeroModel(string dataPath, GameObject nParam)
	{
		this.LoadUI(dataPath, 124, typeof(GameObject), nParam, 0);
	}

	/// <summary>
	/// Code 38 needs BuildFunctionPanel._instance to be set and casts the payload to Building. Code
	/// 104 below does the same with OtherBuildFunctionPanel and OtherBuildManager.
	/// </summary>
	public void LoadBuildFunctionUIModel(string dataPath, Building nParam)
	{
		this.LoadUI(dataPath, 38, typeof(GameObject), nParam, 0);
	}

	public void LoadOtherBuildFunctionUIModel(string dataPath, OtherBuildManager nParam)
	{
		this.LoadUI(dataPath, 104, typeof(GameObject), nParam, 0);
	}

	/// <summary>
	/// Overload resolution picks the code: a BuildInfoItem argument gives code 39, a short gives
	/// code 40. Both cases call TouchManager.sTouchManager.NotifyBuildModelLoaded.
	/// </summary>
	public void LoadBuildModel(string dataPath, common.BuildInfoItem nParam)
	{
		GameManager.Instance().StartCoroutine(this.StartLoad(dataPath, 39, typeof(GameObject), nParam, 0));
	}

	/// <summary>
	/// The Build1 case unboxes the payload as short, so the value must reach it as a boxed short; a
	/// boxed int would throw. This case also passes the asset's file name on.
	/// </summary>
	public void LoadBuildModel(string dataPath, short nParam)
	{
		GameManager.Instance().StartCoroutine(this.StartLoad(dataPath, 40, typeof(GameObject), nParam, 0));
	}

	/// <summary>
	/// Code 41 also unboxes a short and calls NotifyBuildModelLoaded2.
	/// </summary>
	public void LoadBuildModel2(string dataPath, short nParam)
	{
		GameManager.Instance().StartCoroutine(this.StartLoad(dataPath, 41, typeof(GameObject), nParam, 0));
	}

	/// <summary>
	/// Code 100 goes to OtherCityManager.sOtherCityManager with the OtherBuild payload.
	/// </summary>
	public void LoadOtherBuildModel(string dataPath, OtherBuild nParam)
	{
		GameManager.Instance().StartCoroutine(this.StartLoad(dataPath, 100, typeof(GameObject), nParam, 0));
	}

	/// <summary>
	/// Code 42 goes through LoadUI. Code 43 below always uses StartLoad, even when the UI bundle is
	/// present.
	/// </summary>
	public void LoadPostScroll(string dataPath)
	{
		this.LoadUI(dataPath, 42, typeof(GameObject), 0, 0);
	}

	public void LoadConvertScroll(string dataPath)
	{
		GameManager.Instance().StartCoroutine(this.StartLoad(dataPath, 43, typeof(GameObject), 0, 0));
	}

	/// <summary>
	/// Codes 44 and 45 call MapSystem's static notify methods with the int payload.
	/// </summary>
	public void LoadMapBuild(string dataPath, int nParam)
	{
		GameManager.Instance().StartCoroutine(this.StartLoad(dataPath, 44, typeof(GameObject), nParam, 0));
	}

	public void LoadMapBuildPlane(string dataPath, int nParam)
	{
		GameManager.Instance().StartCoroutine(this.StartLoad(dataPath, 45, typeof(GameObject), nParam, 0));
	}

	/// <summary>
	/// Code 48 forwards _index to RechargeUIData.NotifyRechargeScrollLoaded.
	/// </summary>
	public void LoadRechargeScroll(string dataPath, int _index)
	{
		this.LoadUI(dataPath, 48, typeof(GameObject), _index, 0);
	}

	/// <summary>
	/// Code 49 instantiates the citizen model and gives it to BuildingUIData without a payload.
	/// </summary>
	public void LoadBuildingCitizen(string dataPath)
	{
		GameManager.Instance().StartCoroutine(this.StartLoad(dataPath, 49, typeof(GameObject), 0, 0));
	}

	/// <summary>
	/// Code 50 renames the instance to Lumber and casts lumberData back to LumberItem for
	/// BuildingUIData.
	/// </summary>
	public void LoadBuildingLumber(string dataPath, lumber.LumberItem lumberData)
	{
		GameManager.Instance().StartCoroutine(this.StartLoad(dataPath, 50, typeof(GameObject), lumberData, 0));
	}

	/// <summary>
	/// Code 51 passes the parent object and the asset's file name to
	/// WaitingUIData.NotifyDialogActorLoaded.
	/// </summary>
	public void LoadDialogActor(string dataPath, GameObject pParam)
	{
		GameManager.Instance().StartCoroutine(this.StartLoad(dataPath, 51, typeof(GameObject), pParam, 0));
	}

	/// <summary>
	/// Code 107 passes the instance and the payload GameObject to
	/// UIManager.NotifyErrorUIActorLoaded.
	/// </summary>
	public void LoadErrorUIActor(string dataPath, GameObject pParam)
	{
		GameManager.Instance().StartCoroutine(this.StartLoad(dataPath, 107, typeof(GameObject), pParam, 0));
	}

	/// <summary>
	/// Code 108 gives the instance to UIManager.NotifyFirstPic.
	/// </summary>
	public void LoadPicUI(string dataPath)
	{
		this.LoadUI(dataPath, 108, typeof(GameObject), 0, 0);
	}

	/// <summary>
	/// Code 89 goes to CampaignUIData. Codes 54, 55 and 56 below go to ArenaUIData, and none of
	/// them carries a payload.
	/// </summary>
	public void LoadCampaignUI(string dataPath)
	{
		this.LoadUI(dataPath, 89, typeof(GameObject), 0, 0);
	}

	public void LoadArenaUI(string dataPath)
	{
		this.LoadUI(dataPath, 54, typeof(GameObject), 0, 0);
	}

	public void LoadArenaScoreUI(string dataPath)
	{
		this.LoadUI(dataPath, 55, typeof(GameObject), 0, 0);
	}

	/// <summary>
	/// Code 121. The case parents the instance under UI_BattleUI/VideoEnd of the battle UI, so that
	/// UI has to be present when the load completes.
	/// </summary>
	public void LoadVideoEndUI(string dataPath)
	{
		this.LoadUI(dataPath, 121, typeof(GameObject), 0, 0);
	}

	public void LoadArenaScoreItemUI(string dataPath)
	{
		this.LoadUI(dataPath, 56, typeof(GameObject), 0, 0);
	}

	/// <summary>
	/// Code 80. param selects the receiver: 0 goes to PvpUIData, 1 to PvpBattleUIData, and any
	/// other value to PvpUIData2.
	/// </summary>
	public void LoadPvpUI(string dataPath, int param = 0)
	{
		this.LoadUI(dataPath, 80, typeof(GameObject), param, 0);
	}

	/// <summary>
	/// Code 81 sends the instance and param to BattleMap.NotifyMapHudLoaded.
	/// </summary>
	public void LoadMapHudUI(string dataPath, int param = 0)
	{
		this.LoadUI(dataPath, 81, typeof(GameObject), param, 0);
	}

	/// <summary>
	/// Code 114 renames the instance to the file name and gives it to TeamUIData.NotifyTeamUILoad.
	/// </summary>
	public void LoadTeamUI(string dataPath, int param = 0)
	{
		this.LoadUI(dataPath, 114, typeof(GameObject), param, 0);
	}

	/// <summary>
	/// Code 82 always uses StartLoad and ends in BattleMap.NotifyModeLoaded with param.
	/// </summary>
	public void LoadMapActor(string dataPath, int param = 0)
	{
		GameManager.Instance().StartCoroutine(this.StartLoad(dataPath, 82, typeof(GameObject), param, 0));
	}

	/// <summary>
	/// Code 75 (LoadTbcData) sends a GameObject to TbcUIData.NotifyTbcUILoad, even though the name
	/// suggests data.
	/// </summary>
	public void LoadTbcUI(string dataPath)
	{
		this.LoadUI(dataPath, 75, typeof(GameObject), 0, 0);
	}

	/// <summary>
	/// Codes 63 through 66, 58 and 93 call back static or singleton UI data holders without a
	/// payload.
	/// </summary>
	public void LoadMapRecordItem(string dataPath)
	{
		this.LoadUI(dataPath, 63, typeof(GameObject), 0, 0);
	}

	public void LoadResLootUI(string dataPath)
	{
		this.LoadUI(dataPath, 58, typeof(GameObject), 0, 0);
	}

	/// <summary>
	/// Codes 101, 102 and 103 each call a static notify method on their UI data class.
	/// </summary>
	public void LoadMapOtherCityUI(string dataPath)
	{
		this.LoadUI(dataPath, 101, typeof(GameObject), 0, 0);
	}

	public void LoadRaidGlyphUI(string dataPath)
	{
		this.LoadUI(dataPath, 102, typeof(GameObject), 0, 0);
	}

	public void LoadInfiniteTrailUI(string dataPath)
	{
		this.LoadUI(dataPath, 103, typeof(GameObject), 0, 0);
	}

	public void LoadFindBaoUI(string dataPath)
	{
		this.LoadUI(dataPath, 66, typeof(GameObject), 0, 0);
	}

	public void LoadMapMonsterUI(string dataPath)
	{
		this.LoadUI(dataPath, 64, typeof(GameObject), 0, 0);
	}

	public void LoadHeroTrialUI(string dataPath)
	{
		this.LoadUI(dataPath, 65, typeof(GameObject), 0, 0);
	}

	public void LoadWorldTreeUI(string dataPath)
	{
		this.LoadUI(dataPath, 93, typeof(GameObject), 0, 0);
	}

	/// <summary>
	/// Codes 95 and 96 call ForumUIData's static notify methods.
	/// </summary>
	public void LoadForumUI(string dataPath)
	{
		this.LoadUI(dataPath, 95, typeof(GameObject), 0, 0);
	}

	public void LoadForumItemUI(string dataPath)
	{
		this.LoadUI(dataPath, 96, typeof(GameObject), 0, 0);
	}

	/// <summary>
	/// Codes 109 to 112 call UnionRaidUIData's static notify methods without a payload.
	/// </summary>
	public void LoadUnionRaidUI(string dataPath)
	{
		this.LoadUI(dataPath, 109, typeof(GameObject), 0, 0);
	}

	public void LoadUnionRaidBossUI(string dataPath)
	{
		this.LoadUI(dataPath, 110, typeof(GameObject), 0, 0);
	}

	public void LoadUnionRaidPlayerItemUI(string dataPath)
	{
		this.LoadUI(dataPath, 111, typeof(GameObject), 0, 0);
	}

	public void LoadUnionRaidItemUI(string dataPath)
	{
		this.LoadUI(dataPath, 112, typeof(GameObject), 0, 0);
	}

	/// <summary>
	/// Codes 115 and 116 forward the object payload uncast to BattleInviteUIData, so any type is
	/// accepted here.
	/// </summary>
	public void LoadPvpInviteItemUI(string dataPath, object pParam)
	{
		this.LoadUI(dataPath, 115, typeof(GameObject), pParam, 0);
	}

	public void LoadPvpReportItemUI(string dataPath, object pParam)
	{
		this.LoadUI(dataPath, 116, typeof(GameObject), pParam, 0);
	}

	/// <summary>
	/// Code 83. The case calls NotifyLumberUILoaded on the BuildingLumber passed here, so the
	/// requester receives its own UI.
	/// </summary>
	public void LoadLumberUI(string dataPath, BuildingLumber lumber)
	{
		this.LoadUI(dataPath, 83, typeof(GameObject), lumber, 0);
	}

	/// <summary>
	/// Codes 84 to 87 end in dedicated UIManager callbacks. Code 88 below also passes the HelpParam
	/// on.
	/// </summary>
	public void LoadJJCHelpUI(string dataPath)
	{
		this.LoadUI(dataPath, 84, typeof(GameObject), 0, 0);
	}

	public void LoadTarotHelpUI(string dataPath)
	{
		this.LoadUI(dataPath, 85, typeof(GameObject), 0, 0);
	}

	public void LoadUnionRaidHelpUI(string dataPath)
	{
		this.LoadUI(dataPath, 86, typeof(GameObject), 0, 0);
	}

	public void LoadLumberRootUI(string dataPath)
	{
		this.LoadUI(dataPath, 87, typeof(GameObject), 0, 0);
	}

	public void LoadHelpUI(string dataPath, HelpParam type)
	{
		this.LoadUI(dataPath, 88, typeof(GameObject), type, 0);
	}

	/// <summary>
	/// Codes 90, 91 and 92 are effects for BattleMap, and only the last two forward _param.
	/// </summary>
	public void LoadKaiQiEffect(string dataPath)
	{
		GameManager.Instance().StartCoroutine(this.StartLoad(dataPath, 90, typeof(GameObject), 0, 0));
	}

	public void LoadJiaSuEffect(string dataPath, int _param)
	{
		GameManager.Instance().StartCoroutine(this.StartLoad(dataPath, 91, typeof(GameObject), _param, 0));
	}

	public void LoadFanYinEffect(string dataPath, int _param)
	{
		GameManager.Instance().StartCoroutine(this.StartLoad(dataPath, 92, typeof(GameObject), _param, 0));
	}

	/// <summary>
	/// Code 98 loads a Texture for LoadingUIData. A null texture is dropped without a callback,
	/// which also holds for code 119 below.
	/// </summary>
	public void LoadLoadingTexture(string dataPath, int _param = 0)
	{
		GameManager.Instance().StartCoroutine(this.StartLoad(dataPath, 98, typeof(Texture), _param, 0));
	}

	public void LoadSociatyBGTexture(string dataPath)
	{
		GameManager.Instance().StartCoroutine(this.StartLoad(dataPath, 119, typeof(Texture), 0, 0));
	}

	/// <summary>
	/// Shared loader for the codes that bypass the UI bundle. It checks the per-type cache first.
	/// Otherwise it loads either from a downloaded bundle by URL or from Resources, polling once
	/// per frame until the request is done. Finally it reports through NotifyResLoaded.
	/// </summary>
	private IEnumerator StartLoad(string uiName, int _Type, Type type, object _param, int heroType = 0)
	{
		UnityEngine.Object _LoadedAss = null;
		WWW pWWW = null;
		// The bundle entry name and the cache key are both the bare file name after the last '/'.
		string _Name = uiName.Substring(uiName.LastIndexOf("/") + 1);
		// Only slot 4 is ever filled, so for every other type this lookup finds nothing and each
		// call loads anew.
		if (this.m_resTable[_Type] != null)
		{
			_LoadedAss = (UnityEngine.Object)this.m_resTable[_Type][_Name];
		}
		if (_LoadedAss == null)
		{
			// Hashtable.Contains tests keys, so a path counts as downloaded when it was added as a
			// key. Such paths are opened as a WWW URL; any other path is loaded from Resources.
			if (ResManager.s_DownLoadedData.Contains(uiName))
			{
				pWWW = new WWW(uiName);
				// Records the in-flight WWW per type. A newer load of the same type overwrites
				// this slot, which is why the cleanup below compares before it clears.
				this.m_WWWS[_Type] = pWWW;
				while (!pWWW.isDone)
				{
					yield return null;
				}
				// The asset inside the bundle is looked up by its bare name and requested type,
				// not by the full URL.
				AssetBundleRequest AR = pWWW.assetBundle.LoadAsync(_Name, type);
				while (!AR.isDone)
				{
					yield return null;
				}
				_LoadedAss = AR.asset;
			}
			else
			{
				ResourceRequest RR = Resources.LoadAsync(uiName, type);
				while (!RR.isDone)
				{
					yield return null;
				}
				_LoadedAss = RR.asset;
			}
			// Only NC effects are cached, and failed loads are stored too, as null.
			if (_Type == 4)
			{
				if (this.m_resTable[_Type] == null)
				{
					this.m_resTable[_Type] = new Hashtable();
				}
				this.m_resTable[_Type][_Name] = _LoadedAss;
			}
		}
		// Callbacks run before the bundle is unloaded. Unload(false) frees the bundle data but
		// keeps the already loaded asset and any instances made from it.
		this.NotifyResLoaded(_Type, _LoadedAss, _Name, _param, heroType);
		if (pWWW != null)
		{
			pWWW.assetBundle.Unload(false);
			// Clears the slot only when it still holds this WWW, so a later load of the same type
			// keeps its entry.
			if (this.m_WWWS[_Type] == pWWW)
			{
				this.m_WWWS[_Type] = null;
			}
		}
	}

	/// <summary>
	/// Starts the shared UI bundle load on GameManager. Call it before the first LoadUI when the UI
	/// bundle file is present.
	/// </summary>
	public void LoadSharedAssetBundle()
	{
		GameManager.Instance().StartCoroutine(this.StartLoadSharedAssetBundle());
	}

	/// <summary>
	/// Prepares the UI font from the font bundle when that file exists, otherwise from Resources,
	/// by rendering every character listed in the UI/Font/chinese text into the font texture ahead
	/// of use.
	/// </summary>
	public void StartLoadFontAssetBundle()
	{
		// Reset first, so that when the bundle file is missing the flag stays false and
		// StartLoadSharedAssetBundle calls this method again on its next run.
		this.s_bTTFFontOK = false;
		string path = GameVersionManager.s_uiAssetsPath + "/UI/Atlas/Font/FZY3JW.unity3d";
		if (File.Exists(path))
		{
			AssetBundle assetBundle = AssetBundle.CreateFromFile(path);
			// The flag is set as soon as the file exists, so later shared loads skip this method
			// even if the bundle or its font turns out to be null.
			this.s_bTTFFontOK = true;
			UnityEngine.Object charsetAsset = Resources.Load("UI/Font/chinese");
			if (charsetAsset != null)
			{
				TextAsset textAsset = (TextAsset)charsetAsset;
				string text = textAsset.text;
				if (assetBundle != null)
				{
					Font font = assetBundle.mainAsset as Font;
					if (font != null)
					{
						// Renders the characters listed in the charset text at size 25 into the
						// font texture, so later text using those glyphs finds them already
						// present.
						font.RequestCharactersInTexture(text, 25);
						Texture mainTexture = font.material.mainTexture;
					}
				}
			}
			// Releases the charset text and forces a managed collection once the glyph pass is
			// over.
			Resources.UnloadAsset(charsetAsset);
			GC.Collect();
			return;
		}
		// The Resources fallback runs at most once per instance, guarded by s_bTTFReGen. The
		// bundle branch above has no such guard.
		if (!this.s_bTTFReGen)
		{
			this.s_bTTFReGen = true;
			UnityEngine.Object charsetAsset = Resources.Load("UI/Font/chinese");
			if (charsetAsset != null)
			{
				TextAsset textAsset = (TextAsset)charsetAsset;
				string text = textAsset.text;
				UnityEngine.Object fontAsset = Resources.Load("UI/Atlas/Font/FZY3JW");
				if (fontAsset != null)
				{
					Font font = (Font)fontAsset;
					font.RequestCharactersInTexture(text, 25);
					Texture mainTexture = font.material.mainTexture;
				}
			}
			Resources.UnloadAsset(charsetAsset);
			GC.Collect();
		}
	}

	/// <summary>
	/// Loads the UI manifest synchronously first, because GetUIAssetsBundleData reads it when each
	/// UI prefab loads. It then prepares the font if needed and opens UIData.unity3d. Finally it
	/// tells GameManager that shared assets are ready.
	/// </summary>
	public IEnumerator StartLoadSharedAssetBundle()
	{
		this.s_UIAssetsBundleData = (this.LoadAssetBundleImmediately("UI/UIDataManifest", typeof(AssetBundleData)) as AssetBundleData);
		Debug.Log("UIDataLoad Start!!!");
		if (!this.s_bTTFFontOK)
		{
			this.StartLoadFontAssetBundle();
		}
		string dataUrl = GameVersionManager.s_uiAssetsPath + "/UI/UIData.unity3d";
		// When the file is absent, s_UIAssetsBundle stays as it was. LoadUI checks the same file,
		// so it then takes the StartLoad path instead.
		if (File.Exists(dataUrl))
		{
			if (Application.platform == RuntimePlatform.Android)
			{
				byte[] pBytes = File.ReadAllBytes(dataUrl);
				// Reads the whole bundle into memory and creates it from those bytes. The
				// coroutine resumes once the AssetBundleCreateRequest completes.
				AssetBundleCreateRequest pBundle = AssetBundle.CreateFromMemory(pBytes);
				yield return pBundle;
				this.s_UIAssetsBundle = pBundle.assetBundle;
			}
			else
			{
				byte[] pBytes = File.ReadAllBytes(dataUrl);
				AssetBundleCreateRequest pBundle = AssetBundle.CreateFromMemory(pBytes);
				yield return pBundle;
				this.s_UIAssetsBundle = pBundle.assetBundle;
			}
		}
		// Forgets every pending atlas material, so textures missing under the new bundle can be
		// requested again.
		this.s_UIHashTable.Clear();
		Debug.Log("UIDataLoaded!!!");
		GameManager.Instance().NorifyShareAssetLoaded();
		yield return 0.01f;
		yield break;
	}

	/// <summary>
	/// tittle and content are parallel arrays. For example, if tittle[2] equals the name,
	/// content[2] is returned split on '\n'. The first match wins, and null means no entry. A
	/// trailing newline leaves an empty last string.
	/// </summary>
	private string[] GetSceneAssetsBundleData(string name)
	{
		int index = 0;
		foreach (string title in this.s_SceneAssetsBundleData.tittle)
		{
			if (title == name)
			{
				return this.s_SceneAssetsBundleData.content[index].Split(new char[]
				{
					'\n'
				});
			}
			index++;
		}
		return null;
	}

	/// <summary>
	/// Same lookup against the UI manifest that StartLoadSharedAssetBundle loads, returning the
	/// dependency lines recorded for a prefab.
	/// </summary>
	private string[] GetUIAssetsBundleData(string name)
	{
		int index = 0;
		foreach (string title in this.s_UIAssetsBundleData.tittle)
		{
			if (title == name)
			{
				return this.s_UIAssetsBundleData.content[index].Split(new char[]
				{
					'\n'
				});
			}
			index++;
		}
		return null;
	}

	/// <summary>
	/// Chooses the load path per call by testing for UIData.unity3d on disk. With the file present
	/// it loads from the shared bundle; without it, the same code and payload go through StartLoad.
	/// </summary>
	public void LoadUI(string name, int _Type, Type type, object _param, int heroType = 0)
	{
		string path = GameVersionManager.s_uiAssetsPath + "/UI/UIData.unity3d";
		if (File.Exists(path))
		{
			GameManager.Instance().StartCoroutine(this.StartLoadUIAssetBundle(name, _Type, type, _param, heroType));
		}
		else
		{
			GameManager.Instance().StartCoroutine(this.StartLoad(name, _Type, type, _param, heroType));
		}
	}

	/// <summary>
	/// Loads a UI prefab from the shared bundle, queues loads for any atlas textures it is still
	/// missing, and reports the prefab at once. s_UIAssetsBundle and s_UIAssetsBundleData must
	/// already be set.
	/// </summary>
	public IEnumerator StartLoadUIAssetBundle(string name, int _Type, Type type, object _param, int heroType = 0)
	{
		string fileName = name.Substring(name.LastIndexOf("/") + 1);
		string[] needAssest = this.GetUIAssetsBundleData(fileName);
		AssetBundleRequest pAr = this.s_UIAssetsBundle.LoadAsync(fileName, typeof(UnityEngine.Object));
		yield return pAr;
		UnityEngine.Object _LoadedAss = pAr.asset;
		GameObject pObj = _LoadedAss as GameObject;
		// Only GameObject assets are scanned. Any other asset gets an empty array and goes
		// straight to the callback. The true argument includes inactive children.
		UISprite[] pSprites = (pObj != null) ? pObj.GetComponentsInChildren<UISprite>(true) : new UISprite[0];
		foreach (UISprite pSprite in pSprites)
		{
			// An atlas is queued only when its material has no texture yet and its name is not
			// already pending in s_UIHashTable, so several prefabs sharing one atlas start a
			// single texture load.
			if (pSprite.atlas != null && pSprite.atlas.spriteMaterial.mainTexture == null && !this.s_UIHashTable.ContainsKey(pSprite.atlas.spriteMaterial.name))
			{
				this.s_UIHashTable[pSprite.atlas.spriteMaterial.name] = 1;
				foreach (string pDepUrl in needAssest)
				{
					// Matches manifest lines that contain the material name after their first
					// character. For example, material Common and line UI/Atlas/Common give
					// IndexOf 9, which passes, while a line starting with Common gives 0 and is
					// skipped. Each matching line starts its own load.
					if (pDepUrl.IndexOf(pSprite.atlas.spriteMaterial.name) > 0)
					{
						GameManager.Instance().StartCoroutine(this.StartLoadUIImage(pSprite.atlas.spriteMaterial, pDepUrl, pObj));
					}
				}
			}
		}
		// The callback runs before the atlas textures arrive. StartLoadUIImage fills them in later
		// and asks UIManager to refresh the object.
		this.NotifyResLoaded(_Type, _LoadedAss, fileName, _param, heroType);
		yield break;
	}

	/// <summary>
	/// Loads the atlas texture synchronously, assigns it to the shared material, and notifies
	/// UIManager so the object that needed it can refresh.
	/// </summary>
	public IEnumerator StartLoadUIImage(Material pMaterial, string name, GameObject pObj)
	{
		pMaterial.mainTexture = (this.LoadAssetBundleImmediately(name, typeof(Texture)) as Texture);
		// Removing the pending mark lets a later prefab queue this material again if its texture
		// is missing once more.
		this.s_UIHashTable.Remove(pMaterial.name);
		UIManager.Instance().NotifyUIRefresh(pObj, pMaterial);
		// UnloadUnusedAssets runs after each atlas texture load and frees assets that nothing
		// references any more.
		Resources.UnloadUnusedAssets();
		yield return 0.01f;
		yield break;
	}

	/// <summary>
	/// Synchronous load that prefers a standalone bundle file: for example, UI/UIDataManifest maps
	/// to s_uiAssetsPath plus /UI/UIDataManifest.unity3d. The bundle path returns the bundle's main
	/// asset and ignores pType; the Resources fallback uses name and pType.
	/// </summary>
	public UnityEngine.Object LoadAssetBundleImmediately(string name, Type pType)
	{
		string path = GameVersionManager.s_uiAssetsPath + "/" + name + ".unity3d";
		UnityEngine.Object result;
		if (File.Exists(path))
		{
			AssetBundle assetBundle = AssetBundle.CreateFromFile(path);
			result = assetBundle.mainAsset;
			// Unload(false) closes the bundle but keeps the main asset alive for the caller.
			assetBundle.Unload(false);
		}
		else
		{
			result = Resources.Load(name, pType);
		}
		return result;
	}

	/// <summary>
	/// Synchronous counterpart of LoadUI's bundle path: it loads by bare file name from
	/// s_UIAssetsBundle when UIData.unity3d exists, and uses Resources otherwise.
	/// </summary>
	public UnityEngine.Object LoadUIDataAssetBundleImmediately(string name)
	{
		string path = GameVersionManager.s_uiAssetsPath + "/UI/UIData.unity3d";
		if (File.Exists(path))
		{
			string fileName = name.Substring(name.LastIndexOf("/") + 1);
			return this.s_UIAssetsBundle.Load(fileName, typeof(UnityEngine.Object));
		}
		return Resources.Load(name);
	}

	/// <summary>
	/// Loads one asset through AssetBundleManager and resolves no dependent bundles. An already
	/// held bundle is returned by LockAssetBundle; otherwise the bundle is fetched from cache or
	/// download, waited on, and registered. The lock is released before the asset loads
	/// asynchronously and goes to NotifyResLoaded.
	/// </summary>
	public IEnumerator StartLoadAssetBundleWithOutRelation(string name, int _Type, Type type, object _param, int heroType = 0)
	{
		string fileName = name.Substring(name.LastIndexOf("/") + 1);
		AssetBundle curBundle = AssetBundleManager.Instance().LockAssetBundle(name);
		if (curBundle == null)
		{
			WWW curWWW = AssetBundleManager.Instance().LoadWWWFromCachOrDownLoad(name, false);
			yield return curWWW;
			curBundle = AssetBundleManager.Instance().AddAssetBundle(name, curWWW, false);
		}
		AssetBundleManager.Instance().ReleaseAssetBundle(name, false);
		AssetBundleRequest AR = curBundle.LoadAsync(fileName, type);
		yield return AR;
		UnityEngine.Object _LoadedAss = AR.asset;
		this.NotifyResLoaded(_Type, _LoadedAss, fileName, _param, heroType);
		yield break;
	}

	/// <summary>
	/// Reads an entry from the Datas bundle in the same folder as name. For example,
	/// Data/Config/Hero.txt gives entry Hero.txt and bundle key Data/Config/Datas. name must
	/// contain a '/'; otherwise Substring(0, -1) throws ArgumentOutOfRangeException.
	/// </summary>
	public IEnumerator StartLoadDataAssetBundle(string name, int _Type, Type type, object _param, int heroType = 0)
	{
		string fileName = name.Substring(name.LastIndexOf("/") + 1);
		string dataUrl = name.Substring(0, name.LastIndexOf("/")) + "/Datas";
		AssetBundle curBundle = AssetBundleManager.Instance().LockAssetBundle(dataUrl);
		if (curBundle == null)
		{
			// s_UrlIndex selects the entry of s_Url the download uses. It starts at 0 here and is
			// reset afterwards, so other loads begin from the first entry again.
			AssetBundleManager.Instance().s_UrlIndex = 0;
			WWW curWWW = AssetBundleManager.Instance().LoadWWWFromCachOrDownLoad(dataUrl, false);
			yield return curWWW;
			// While no bundle has arrived, the next entry of s_Url is tried, until one yields a
			// bundle or the index reaches s_Url.Count.
			while (curWWW.assetBundle == null && AssetBundleManager.Instance().s_UrlIndex < AssetBundleManager.Instance().s_Url.Count)
			{
				AssetBundleManager.Instance().s_UrlIndex++;
				curWWW = AssetBundleManager.Instance().LoadWWWFromCachOrDownLoad(dataUrl, false);
				yield return curWWW;
			}
			AssetBundleManager.Instance().s_UrlIndex = 0;
			curBundle = AssetBundleManager.Instance().AddAssetBundle(dataUrl, curWWW, false);
		}
		AssetBundleManager.Instance().ReleaseAssetBundle(name, false);
		AssetBundleRequest AR = curBundle.LoadAsync(fileName, type);
		yield return AR;
		UnityEngine.Object _LoadedAss = AR.asset;
		this.NotifyResLoaded(_Type, _LoadedAss, fileName, _param, heroType);
		yield break;
	}

	/// <summary>
	/// Central dispatch for every load path, including cache hits from LoadNcEffect. A code with no
	/// case, such as Atlas or Count, does nothing. Most cases instantiate the asset and call one
	/// consumer, casting or unboxing _param to the exact type its Load method boxed; a mismatch
	/// throws. Instantiate throws on a null asset, so only the cases that test _LoadedAss handle
	/// failed loads.
	/// </summary>
	public void NotifyResLoaded(int _Type, UnityEngine.Object _LoadedAss, string _Name, object _param, int heroType = 0)
	{
		switch ((ResType)_Type)
		{
		case ResType.UI:
		{
			GameObject obj = UnityEngine.Object.Instantiate(_LoadedAss) as GameObject;
			if (obj == null)
			{
				// Logs the asset name when the instance is not a GameObject, to help identify the
				// failing path.
				Debug.Log(_Name);
			}
			// Renaming to the asset name drops the (Clone) suffix that Instantiate adds, so
			// consumers can find the object by name.
			obj.name = _Name;
			UIManager.Instance().NotifyUILoaded(obj, (int)_param);
			break;
		}
		case ResType.HomeScene:
		{
			// The home scene prefab is only instantiated; no consumer is called.
			GameObject obj = UnityEngine.Object.Instantiate(_LoadedAss) as GameObject;
			break;
		}
		case ResType.BattleScene:
		{
			GameObject obj = UnityEngine.Object.Instantiate(_LoadedAss) as GameObject;
			obj.name = _Name;
			BattleManager.Instance().NotifySceneLoaded(obj, (int)_param);
			break;
		}
		case ResType.Actor:
		{
			if (_LoadedAss == null)
			{
				Debug.LogError("Actor Can Not Loaded   " + _Name);
			}
			GameObject obj = UnityEngine.Object.Instantiate(_LoadedAss) as GameObject;
			obj.name = _Name;
			BattleManager.Instance().NotifyActorLoaded(obj, (int)_param);
			break;
		}
		case ResType.NCEffect:
		{
			if (_LoadedAss == null)
			{
				// A failed effect is reported, with a null object, only for the Effect_Pool2 pool.
				// Other pools get no callback.
				if ((int)_param == EffectManager.Effect_Pool2)
				{
					EffectManager.Instance().NotifyNCEffectLoaded(null, (int)_param);
				}
			}
			else
			{
				GameObject obj = UnityEngine.Object.Instantiate(_LoadedAss) as GameObject;
				obj.name = _Name;
				EffectManager.Instance().NotifyNCEffectLoaded(obj, (int)_param);
			}
			break;
		}
		case ResType.DATA:
		{
			// Data loads pass the TextAsset on without instantiation, together with the value
			// LoadData received.
			TextAsset pDatas = (TextAsset)_LoadedAss;
			DataManager.Instance().NotifyDataLoaded(pDatas, (int)_param);
			break;
		}
		case ResType.BattleDATA:
		{
			TextAsset ta = (TextAsset)_LoadedAss;
			break;
		}
		case ResType.LevelSelectScene:
		{
			GameObject obj = UnityEngine.Object.Instantiate(_LoadedAss) as GameObject;
			SceneManager.Instance().NotifyLevelSelectSceneLoaded(obj, (int)_param);
			break;
		}
		case ResType.LevelSelectActor:
		{
			GameObject obj = UnityEngine.Object.Instantiate(_LoadedAss) as GameObject;
			LineUpUIData.Instance().NotifyLevelSelectActorLoaded(obj, (LevelSelectData)_param);
			break;
		}
		case ResType.LevelSelectActorNew:
		{
			GameObject lv_FightActor = UnityEngine.Object.Instantiate(_LoadedAss) as GameObject;
			break;
		}
		case ResType.LevelSelectActorBoss:
		{
			GameObject obj = UnityEngine.Object.Instantiate(_LoadedAss) as GameObject;
			obj.name = _Name;
			CampaignUIData.Instance().NotifyBossModuleLoad(obj, (Transform)_param);
			break;
		}
		case ResType.BuildFoodActor:
		{
			GameObject obj = UnityEngine.Object.Instantiate(_LoadedAss) as GameObject;
			// heroType here carries the shadow argument of LoadBuildFoodActor.
			BuildFoodUIData.NotifyLevelActorLoaded(obj, (GameObject)_param, heroType);
			break;
		}
		case ResType.HeroActor:
		{
			GameObject obj = UnityEngine.Object.Instantiate(_LoadedAss) as GameObject;
			HeroUIData.Instance().NotifyHeroActorLoaded(obj, (int)_param);
			break;
		}
		case ResType.HeroActorEffect:
		{
			GameObject obj = UnityEngine.Object.Instantiate(_LoadedAss) as GameObject;
			HeroUIData.Instance().NotifyHeroActorEffectLoaded(obj, (int)_param);
			break;
		}
		case ResType.HeroActorStarEffect:
		{
			GameObject obj = UnityEngine.Object.Instantiate(_LoadedAss) as GameObject;
			HeroUIData.Instance().NotifyHeroActorStarEffectLoaded(obj, (int)_param);
			break;
		}
		case ResType.HeroActorStarEffect1:
		{
			GameObject obj = UnityEngine.Object.Instantiate(_LoadedAss) as GameObject;
			obj.transform.localPosition = new Vector3(-0.4f, -0.22f, 1f);
			obj.name = "HeroActorStarEffect";
			// The offset and rotation above are set before parenting, and the layer is applied
			// afterwards to the whole hierarchy.
			obj.transform.parent = ((GameObject)_param).transform;
			obj.transform.localEulerAngles = new Vector3(1f, 133f, 1f);
			obj.SetActive(true);
			UtilTools.SetLayer(obj, 29, true, -1);
			break;
		}
		case ResType.HeroActorBg:
		{
			// -1 routes the background to HeroUIData; any other value goes to ShowHeroUI together
			// with that value.
			if ((int)_param != -1)
			{
				ShowHeroUI._ShowHeroUI.NotifyHeroActorBgLoaded(_LoadedAss, (int)_param);
			}
			else
			{
				HeroUIData.Instance().NotifyHeroActorBgLoaded(_LoadedAss);
			}
			break;
		}
		case ResType.TbcActor:
		{
			GameObject obj = UnityEngine.Object.Instantiate(_LoadedAss) as GameObject;
			obj.name = _Name;
			TbcUIData.Instance().NotifyTbcActorLoaded(obj, (GameObject)_param);
			break;
		}
		case ResType.AudioClip:
		{
			// Failed clip loads are dropped silently.
			if (_LoadedAss != null)
			{
				AudioClip clip = (AudioClip)_LoadedAss;
				AudioManager.Instance().NotifyAudioClipLoaded(clip, (int)_param);
			}
			break;
		}
		case ResType.LoadLineupHeroUI:
		{
			GameObject obj = UnityEngine.Object.Instantiate(_LoadedAss) as GameObject;
			LineUpUIData.Instance().NotifyInitLineupPanel_HeorUI(obj);
			break;
		}
		case ResType.LoadLineupHeroUINew:
		{
			GameObject obj = UnityEngine.Object.Instantiate(_LoadedAss) as GameObject;
			LevelUIData.Instance().NotifyInitLineupPanel_HeorUI(obj, (int)_param, heroType);
			break;
		}
		case ResType.LoadDepotUIItem:
		{
			GameObject obj = UnityEngine.Object.Instantiate(_LoadedAss) as GameObject;
			DepotUIData.Instance().NotifyInitDepotUIItem(obj, (int)_param);
			break;
		}
		case ResType.LoadShopUIItem:
		{
			GameObject obj = UnityEngine.Object.Instantiate(_LoadedAss) as GameObject;
			ShopUIData.Instance().NotifyInitShopItemUI(obj, (int)_param);
			break;
		}
		case ResType.LoadShopUIItem2:
		{
			GameObject obj = UnityEngine.Object.Instantiate(_LoadedAss) as GameObject;
			ShopUIData.Instance().NotifyInitShopItemUI2(obj, (int)_param);
			break;
		}
		case ResType.LoadCollectItem:
		{
			GameObject obj = UnityEngine.Object.Instantiate(_LoadedAss) as GameObject;
			SummonUIData.Instance().NotifyInitCollectItem(obj, (bool)_param);
			break;
		}
		case ResType.ZhaoHuanActor:
		{
			GameObject obj = UnityEngine.Object.Instantiate(_LoadedAss) as GameObject;
			obj.name = _Name;
			// Depends on BattleManager having a current battle at the moment the actor finishes
			// loading.
			BattleManager.Instance().GetCurBattle().NotifyZhaoHuanMode(obj, (int)_param);
			break;
		}
		case ResType.HeroHead:
		{
			GameObject obj = UnityEngine.Object.Instantiate(_LoadedAss) as GameObject;
			HeadUIData.Instance().NotifyHeroHeadLoaded(obj, (int)_param);
			break;
		}
		case ResType.HeroBorder:
		{
			GameObject obj = UnityEngine.Object.Instantiate(_LoadedAss) as GameObject;
			HeadUIData.Instance().NotifyHeroBorderLoaded(obj, (int)_param);
			break;
		}
		case ResType.HeroUIHeadItem:
		{
			GameObject obj = UnityEngine.Object.Instantiate(_LoadedAss) as GameObject;
			HeroUIData.Instance().NotifyHeroUIHeadItemLoaded(obj, (int)_param);
			break;
		}
		case ResType.HeroUIHeadItem2:
		{
			GameObject obj = UnityEngine.Object.Instantiate(_LoadedAss) as GameObject;
			HeroUIData.Instance().NotifyHeroUIHeadItemLoaded2(obj, (int)_param);
			break;
		}
		case ResType.TaskScroll:
		{
			GameObject obj = UnityEngine.Object.Instantiate(_LoadedAss) as GameObject;
			TaskNewUIData.NotifyTaskItemLoaded(obj);
			break;
		}
		case ResType.CampaignSweepItem:
		{
			GameObject obj = UnityEngine.Object.Instantiate(_LoadedAss) as GameObject;
			LevelUIData.Instance().s_LevelUI.SweepCampaignComp.NotifyCampaignSweepItemLoad(obj);
			break;
		}
		case ResType.ActivityRankPlayerItem:
		{
			GameObject obj = UnityEngine.Object.Instantiate(_LoadedAss) as GameObject;
			ActivityRankUIData.NotifyPlayerItemLoaded(obj, (GameObject)_param);
			break;
		}
		case ResType.ActivityRankRewardsItem:
		{
			GameObject obj = UnityEngine.Object.Instantiate(_LoadedAss) as GameObject;
			ActivityRankUIData.NotifyRewardsItemLoaded(obj, (GameObject)_param);
			break;
		}
		case ResType.ItemEffect:
		{
			GameObject obj = UnityEngine.Object.Instantiate(_LoadedAss) as GameObject;
			AltarUIData.Instance().NotifyItemHaloLoaded(obj, (int)_param);
			break;
		}
		case ResType.HeroModel:
		{
			GameObject obj = UnityEngine.Object.Instantiate(_LoadedAss) as GameObject;
			MainUIData.Instance().NotifyHeroModelLoaded(obj);
			break;
		}
		case ResType.BuildUI:
		{
			GameObject obj = UnityEngine.Object.Instantiate(_LoadedAss) as GameObject;
			BuildingUIData.Instance().NotifyBuildModelLoaded(obj, (int)_param);
			break;
		}
		case ResType.BuildFunctionUI:
		{
			GameObject obj = UnityEngine.Object.Instantiate(_LoadedAss) as GameObject;
			BuildFunctionPanel._instance.NotifyBuildFunctionModelLoaded(obj, (Building)_param);
			break;
		}
		case ResType.Build:
		{
			GameObject obj = UnityEngine.Object.Instantiate(_LoadedAss) as GameObject;
			TouchManager.sTouchManager.NotifyBuildModelLoaded(obj, (common.BuildInfoItem)_param);
			break;
		}
		case ResType.Build1:
		{
			GameObject obj = UnityEngine.Object.Instantiate(_LoadedAss) as GameObject;
			// Unlike Build and Build2, this case also passes the asset's file name to
			// TouchManager.
			TouchManager.sTouchManager.NotifyBuildModelLoaded(obj, (short)_param, _Name);
			break;
		}
		case ResType.Build2:
		{
			GameObject obj = UnityEngine.Object.Instantiate(_LoadedAss) as GameObject;
			TouchManager.sTouchManager.NotifyBuildModelLoaded2(obj, (short)_param);
			break;
		}
		case ResType.PostScroll:
		{
			GameObject pForumObj = UnityEngine.Object.Instantiate(_LoadedAss) as GameObject;
			PostboxUIData.Instance().NotifyPostScrollLoaded(pForumObj, (int)_param);
			break;
		}
		case ResType.ConvertScroll:
		{
			GameObject obj = UnityEngine.Object.Instantiate(_LoadedAss) as GameObject;
			MainUIData.Instance().NotifyConvertScrollLoaded(obj);
			break;
		}
		case ResType.MapBuild:
		{
			GameObject obj = UnityEngine.Object.Instantiate(_LoadedAss) as GameObject;
			MapSystem.NotifyLoadMapBuild(obj, (int)_param);
			break;
		}
		case ResType.MapBuildPlane:
		{
			GameObject obj = UnityEngine.Object.Instantiate(_LoadedAss) as GameObject;
			MapSystem.NotifyLoadMapBuildPlane(obj, (int)_param);
			break;
		}
		case ResType.BianShenActor:
		{
			GameObject obj = UnityEngine.Object.Instantiate(_LoadedAss) as GameObject;
			obj.name = _Name;
			BattleManager.Instance().GetCurBattle().NotifyBianShenMode(obj, (int)_param);
			break;
		}
		case ResType.CollectHeroActor:
		{
			// The collect model is skipped entirely when the load failed.
			if (_LoadedAss != null)
			{
				GameObject lsSoldier = UnityEngine.Object.Instantiate(_LoadedAss) as GameObject;
				SummonUIData.Instance().NotifyCollectHeroActorLoaded(lsSoldier);
			}
			break;
		}
		case ResType.RechargeScroll:
		{
			GameObject obj = UnityEngine.Object.Instantiate(_LoadedAss) as GameObject;
			RechargeUIData.Instance().NotifyRechargeScrollLoaded(obj, (int)_param);
			break;
		}
		case ResType.BuildingCitizen:
		{
			GameObject obj = UnityEngine.Object.Instantiate(_LoadedAss) as GameObject;
			BuildingUIData.Instance().NotifyBuildingCitizenLoaded(obj);
			break;
		}
		case ResType.BuildingLumber:
		{
			GameObject obj = UnityEngine.Object.Instantiate(_LoadedAss) as GameObject;
			// Fixed name rather than the asset name, so all lumber instances share the name
			// Lumber.
			obj.name = "Lumber";
			BuildingUIData.Instance().NotifyBuildingLumberLoaded(obj, (lumber.LumberItem)_param);
			break;
		}
		case ResType.DialogActor:
		{
			GameObject obj = UnityEngine.Object.Instantiate(_LoadedAss) as GameObject;
			WaitingUIData.Instance().NotifyDialogActorLoaded(obj, (GameObject)_param, _Name);
			break;
		}
		case ResType.EnchantItem:
		{
			GameObject obj = UnityEngine.Object.Instantiate(_LoadedAss) as GameObject;
			break;
		}
		case ResType.EnchantDepotItem:
		{
			GameObject obj = UnityEngine.Object.Instantiate(_LoadedAss) as GameObject;
			break;
		}
		case ResType.LoadArenaUI:
		{
			GameObject obj = UnityEngine.Object.Instantiate(_LoadedAss) as GameObject;
			ArenaUIData.Instance().NotifyArenaUILoad(obj);
			break;
		}
		case ResType.LoadArenaScoreUI:
		{
			GameObject obj = UnityEngine.Object.Instantiate(_LoadedAss) as GameObject;
			ArenaUIData.Instance().NotifyArenaScoreUILoad(obj);
			break;
		}
		case ResType.LoadArenaScoreItemUI:
		{
			GameObject obj = UnityEngine.Object.Instantiate(_LoadedAss) as GameObject;
			ArenaUIData.Instance().NotifyArenaScoreItemUILoad(obj);
			break;
		}
		case ResType.HeroUI_Glyphs:
		{
			GameObject obj = UnityEngine.Object.Instantiate(_LoadedAss) as GameObject;
			HeroUIData.Instance().NotifyGlyphsUILoaded(obj);
			break;
		}
		case ResType.LoadResLootUI:
		{
			GameObject obj = UnityEngine.Object.Instantiate(_LoadedAss) as GameObject;
			ResLootUIData.NotifyResLootUILoad(obj);
			break;
		}
		case ResType.AudioClip2:
		{
			if (_LoadedAss != null)
			{
				AudioClip clip = (AudioClip)_LoadedAss;
				AudioManager.Instance().NotifyAudioClip2Loaded(clip, (SkillSound)_param);
			}
			break;
		}
		case ResType.LoadRankListItemUI:
		{
			GameObject obj = UnityEngine.Object.Instantiate(_LoadedAss) as GameObject;
			RankListUIData.Instance().NotifyInitRankPlayerUI(obj);
			break;
		}
		case ResType.TimeLimitRankUI:
		{
			GameObject obj = UnityEngine.Object.Instantiate(_LoadedAss) as GameObject;
			LimitLotteryData.Instance().NotifyInitRankListUI(obj);
			break;
		}
		case ResType.TimeLimitActor:
		{
			GameObject obj = UnityEngine.Object.Instantiate(_LoadedAss) as GameObject;
			LimitLotteryData.Instance().NotifyInitTimeLimitActor(obj);
			break;
		}
		case ResType.MapRecordItem:
		{
			GameObject obj = UnityEngine.Object.Instantiate(_LoadedAss) as GameObject;
			LevelUIData.Instance().NotifyLoadMapRecordItem(obj);
			break;
		}
		case ResType.LoadMapMonsterUI:
		{
			GameObject obj = UnityEngine.Object.Instantiate(_LoadedAss) as GameObject;
			MapMonsterUIData.NotifyMapMonsterUILoad(obj);
			break;
		}
		case ResType.LoadHeroTrialUI:
		{
			GameObject go = UnityEngine.Object.Instantiate(_LoadedAss) as GameObject;
			HeroTrialUIData.NotifyHeroTrialUILoad(go);
			break;
		}
		case ResType.LoadFindBaoUI:
		{
			GameObject obj = UnityEngine.Object.Instantiate(_LoadedAss) as GameObject;
			MapFindBaodUIData.NotifyMapFindBaoUILoad(obj);
			break;
		}
		case ResType.Sociaty_NotSociatyItem:
		{
			GameObject obj = UnityEngine.Object.Instantiate(_LoadedAss) as GameObject;
			NotSociatyUIData.Instance().NotifyNotSociatyItemModelLoaded(obj, (guild.GuildItem)_param);
			break;
		}
		case ResType.Sociaty_MemberItem:
		{
			GameObject obj = UnityEngine.Object.Instantiate(_LoadedAss) as GameObject;
			HaveSociatyUIData.Instance().NotifySociatyMemberItemModelLoaded(obj, (guild.GuildMemberItem)_param);
			break;
		}
		case ResType.Sociaty_ManagerItem:
		{
			GameObject obj = UnityEngine.Object.Instantiate(_LoadedAss) as GameObject;
			SociatyManagerUIData.Instance().NotifySociatyManagerItemModelLoaded(obj, (guild.GuildMemberItem)_param);
			break;
		}
		case ResType.Sociaty_JoinItem:
		{
			GameObject obj = UnityEngine.Object.Instantiate(_LoadedAss) as GameObject;
			SociatyManagerUIData.Instance().NotifySociatyJoinItemModelLoaded(obj, (guild.GuildApplyItem)_param);
			break;
		}
		case ResType.Sociaty_IconItem:
		{
			GameObject obj = UnityEngine.Object.Instantiate(_LoadedAss) as GameObject;
			NotSociatyUIData.Instance().NotifySociatyCreateIconItemModelLoaded(obj, (string)_param);
			break;
		}
		case ResType.Sociaty_LogTagItem:
		{
			GameObject obj = UnityEngine.Object.Instantiate(_LoadedAss) as GameObject;
			SociatyLogUIData.Instance().NotifySociatyLogTagItemModelLoaded(obj, (string)_param);
			break;
		}
		case ResType.Sociaty_LogItem:
		{
			GameObject obj = UnityEngine.Object.Instantiate(_LoadedAss) as GameObject;
			SociatyLogUIData.Instance().NotifySociatyLogItemModelLoaded(obj, (guild.GuildLogItem)_param);
			break;
		}
		case ResType.LoadCinemaData:
		{
			TextAsset t = (TextAsset)_LoadedAss;
			CinemaManager cpCinema = (CinemaManager)_param;
			cpCinema.NotifyJasonTakeLoad(t);
			break;
		}
		case ResType.LoadTbcData:
		{
			GameObject obj = UnityEngine.Object.Instantiate(_LoadedAss) as GameObject;
			TbcUIData.Instance().NotifyTbcUILoad(obj);
			break;
		}
		case ResType.Sociaty_HeroCampItem:
		{
			GameObject obj = UnityEngine.Object.Instantiate(_LoadedAss) as GameObject;
			// A null payload cannot be cast through the branch above, so it is forwarded as an
			// explicit null.
			if (_param != null)
			{
				SociatyHeroCampUIData.Instance().NotifyHeroCampItemModelLoaded(obj, (guild.MercenarySelfItem)_param);
			}
			else
			{
				SociatyHeroCampUIData.Instance().NotifyHeroCampItemModelLoaded(obj, null);
			}
			break;
		}
		case ResType.LoadLevelColorPal:
		{
			if (_LoadedAss != null)
			{
				Texture2D pTexture = _LoadedAss as Texture2D;
				QulitySetter.SetAmplifyColor(pTexture);
			}
			break;
		}
		case ResType.Sociaty_SelfHeroCampItem:
		{
			GameObject obj = UnityEngine.Object.Instantiate(_LoadedAss) as GameObject;
			SociatyHeroCampUIData.Instance().NotifySelfHeroCampItemModelLoaded(obj, (LevelSelectData)_param);
			break;
		}
		case ResType.Sociaty_SociatyHeroCampItem:
		{
			GameObject obj = UnityEngine.Object.Instantiate(_LoadedAss) as GameObject;
			SociatyHeroCampUIData.Instance().NotifySociatyHeroCampItemModelLoaded(obj, (guild.MercenaryGuildItem)_param);
			break;
		}
		case ResType.LOADPVPUI:
		{
			GameObject obj = UnityEngine.Object.Instantiate(_LoadedAss) as GameObject;
			// Any value other than 0 or 1 selects PvpUIData2.
			int pvpType = (int)_param;
			if (pvpType == 0)
			{
				PvpUIData.Instance().NotifyPVPUILoad(obj);
			}
			else if (pvpType == 1)
			{
				PvpBattleUIData.Instance().NotifyPVPUILoad(obj);
			}
			else
			{
				PvpUIData2.Instance().NotifyPVPUILoad(obj);
			}
			break;
		}
		case ResType.MAPHUD:
		{
			GameObject obj = UnityEngine.Object.Instantiate(_LoadedAss) as GameObject;
			BattleMap.Instance().NotifyMapHudLoaded(obj, (int)_param);
			break;
		}
		case ResType.MAPACTOR:
		{
			GameObject obj = UnityEngine.Object.Instantiate(_LoadedAss) as GameObject;
			BattleMap.Instance().NotifyModeLoaded(obj, (int)_param);
			break;
		}
		case ResType.LumberUI:
		{
			// The BuildingLumber that asked for the UI receives the instance directly.
			GameObject obj = UnityEngine.Object.Instantiate(_LoadedAss) as GameObject;
			(_param as BuildingLumber).NotifyLumberUILoaded(obj);
			break;
		}
		case ResType.JJCHelp:
		{
			GameObject obj = UnityEngine.Object.Instantiate(_LoadedAss) as GameObject;
			UIManager.Instance().NotifyJJCHelpUILoaded(obj);
			break;
		}
		case ResType.TarotHelp:
		{
			GameObject obj = UnityEngine.Object.Instantiate(_LoadedAss) as GameObject;
			UIManager.Instance().NotifyTarotHelpUILoaded(obj);
			break;
		}
		case ResType.UnionRaidHelp:
		{
			GameObject obj = UnityEngine.Object.Instantiate(_LoadedAss) as GameObject;
			UIManager.Instance().NotifyUnionRaidHelpUILoaded(obj);
			break;
		}
		case ResType.LumberRoot:
		{
			GameObject obj = UnityEngine.Object.Instantiate(_LoadedAss) as GameObject;
			UIManager.Instance().NotifyLumberRootUILoaded(obj);
			break;
		}
		case ResType.HelpUI:
		{
			GameObject obj = UnityEngine.Object.Instantiate(_LoadedAss) as GameObject;
			UIManager.Instance().NotifyHelpUILoaded(obj, (HelpParam)_param);
			break;
		}
		case ResType.CampaignUI:
		{
			GameObject obj = UnityEngine.Object.Instantiate(_LoadedAss) as GameObject;
			CampaignUIData.Instance().NotifyCampaignUILoad(obj);
			break;
		}
		case ResType.KAIQIEFFECT:
		{
			GameObject obj = UnityEngine.Object.Instantiate(_LoadedAss) as GameObject;
			BattleMap.Instance().NotifyKaiQiEffect(obj);
			break;
		}
		case ResType.JIASUEFFECT:
		{
			GameObject obj = UnityEngine.Object.Instantiate(_LoadedAss) as GameObject;
			BattleMap.Instance().NotifyJiaSuEffect(obj, (int)_param);
			break;
		}
		case ResType.FANYINEFFECT:
		{
			GameObject obj = UnityEngine.Object.Instantiate(_LoadedAss) as GameObject;
			BattleMap.Instance().NotifyFanYinEffect(obj, (int)_param);
			break;
		}
		case ResType.LoadWorldTreeUI:
		{
			GameObject obj = UnityEngine.Object.Instantiate(_LoadedAss) as GameObject;
			WorldTreeUIdata.NotifyWorldTreeUILoad(obj);
			break;
		}
		case ResType.NotTouchUI:
		{
			GameObject obj = UnityEngine.Object.Instantiate(_LoadedAss) as GameObject;
			TouchManager.sTouchManager.InitNotTouchPanel(obj);
			break;
		}
		case ResType.ForumUI:
		{
			GameObject obj = UnityEngine.Object.Instantiate(_LoadedAss) as GameObject;
			ForumUIData.NotifyForumUILoad(obj);
			break;
		}
		case ResType.ForumItemUI:
		{
			GameObject obj = UnityEngine.Object.Instantiate(_LoadedAss) as GameObject;
			ForumUIData.NotifyForumItemUILoad(obj);
			break;
		}
		case ResType.HeroChiShuEffect:
		{
			GameObject obj = UnityEngine.Object.Instantiate(_LoadedAss) as GameObject;
			HeroUIData.Instance().NotifyHeroActorChiShuEffectLoaded(obj, (int)_param);
			break;
		}
		case ResType.LoadingPic:
		{
			// Loading pictures are delivered only when the texture loaded.
			Texture tt = (Texture)_LoadedAss;
			if (tt != null)
			{
				LoadingUIData.Instance().NotifyTextureLoaded(tt);
			}
			break;
		}
		case ResType.BattleShip:
		{
			GameObject obj = UnityEngine.Object.Instantiate(_LoadedAss) as GameObject;
			obj.name = "BattleShip";
			BattleManager.Instance().NotifyBattleShip(obj);
			break;
		}
		case ResType.OtherBuild:
		{
			GameObject obj = UnityEngine.Object.Instantiate(_LoadedAss) as GameObject;
			OtherCityManager.sOtherCityManager.NotifyOtherBuildModelLoaded(obj, (OtherBuild)_param);
			break;
		}
		case ResType.LoadMapOtherCityUI:
		{
			GameObject obj = UnityEngine.Object.Instantiate(_LoadedAss) as GameObject;
			MapOtherCityUIData.NotifyOtherCityUILoad(obj);
			break;
		}
		case ResType.LoadRaidGlyphUI:
		{
			GameObject obj = UnityEngine.Object.Instantiate(_LoadedAss) as GameObject;
			RaidGlyphUIdata.NotifyRaidGlyphUILoad(obj);
			break;
		}
		case ResType.LoadInfiniteTrailUI:
		{
			GameObject obj = UnityEngine.Object.Instantiate(_LoadedAss) as GameObject;
			InfiniteTrailUIdata.NotifyInfiniteTrailUILoad(obj);
			break;
		}
		case ResType.OtherBuildFunctionUI:
		{
			GameObject pBuildFuncUI = UnityEngine.Object.Instantiate(_LoadedAss) as GameObject;
			OtherBuildFunctionPanel._instance.NotifyBuildFunctionModelLoaded(pBuildFuncUI, (OtherBuildManager)_param);
			break;
		}
		case ResType.BuildTechItemUI:
		{
			GameObject obj = UnityEngine.Object.Instantiate(_LoadedAss) as GameObject;
			BuildTechUIData.Instance().NotifyBuildTechItemLoad(obj, (BuildTechData)_param);
			break;
		}
		case ResType.BuildTechRoleItemUI:
		{
			GameObject obj = UnityEngine.Object.Instantiate(_LoadedAss) as GameObject;
			BuildTechUIData.Instance().NotifyBuildTechRoleItemLoad(obj, (int)_param);
			break;
		}
		case ResType.ErrorUIActor:
		{
			GameObject pActor = UnityEngine.Object.Instantiate(_LoadedAss) as GameObject;
			UIManager.Instance().NotifyErrorUIActorLoaded(pActor, (GameObject)_param);
			break;
		}
		case ResType.PicUI:
		{
			GameObject obj = UnityEngine.Object.Instantiate(_LoadedAss) as GameObject;
			UIManager.Instance().NotifyFirstPic(obj);
			break;
		}
		case ResType.UnionRaidUI:
		{
			GameObject obj = UnityEngine.Object.Instantiate(_LoadedAss) as GameObject;
			UnionRaidUIData.NotifyUnionRaidLoad(obj);
			break;
		}
		case ResType.UnionRaidBossUI:
		{
			GameObject obj = UnityEngine.Object.Instantiate(_LoadedAss) as GameObject;
			UnionRaidUIData.NotifyUnionRaidBossLoad(obj);
			break;
		}
		case ResType.UnionRaidPlayerItemUI:
		{
			GameObject obj = UnityEngine.Object.Instantiate(_LoadedAss) as GameObject;
			UnionRaidUIData.NotifyUnionRaidPlayerItemLoad(obj);
			break;
		}
		case ResType.UnionRaidItemUI:
		{
			GameObject obj = UnityEngine.Object.Instantiate(_LoadedAss) as GameObject;
			UnionRaidUIData.NotifyUnionRaidItemLoad(obj);
			break;
		}
		case ResType.FriendItem:
		{
			GameObject obj = UnityEngine.Object.Instantiate(_LoadedAss) as GameObject;
			FriendUIData.Instance().NotifyFriendItemModelLoaded(obj, (social.SocialFriendItem)_param);
			break;
		}
		case ResType.TeamUI:
		{
			GameObject obj = UnityEngine.Object.Instantiate(_LoadedAss) as GameObject;
			obj.name = _Name;
			TeamUIData.Instance().NotifyTeamUILoad(obj);
			break;
		}
		case ResType.PvpInviteItem:
		{
			GameObject obj = UnityEngine.Object.Instantiate(_LoadedAss) as GameObject;
			BattleInviteUIData.NotifyPvpInviteItemLoad(obj, _param);
			break;
		}
		case ResType.PvpReprotItem:
		{
			GameObject obj = UnityEngine.Object.Instantiate(_LoadedAss) as GameObject;
			BattleInviteUIData.NotifyPvpReportItemLoad(obj, _param);
			break;
		}
		case ResType.CopyActor:
		{
			GameObject obj = UnityEngine.Object.Instantiate(_LoadedAss) as GameObject;
			obj.name = _Name;
			TeamUIData.Instance().NotifyCopyActorLoaded(obj, (int)_param);
			break;
		}
		case ResType.ShowActor:
		{
			GameObject obj = UnityEngine.Object.Instantiate(_LoadedAss) as GameObject;
			obj.name = _Name;
			TeamUIData.Instance().NotifyShowActorLoaded(obj);
			break;
		}
		case ResType.SociatyPic:
		{
			Texture tt2 = (Texture)_LoadedAss;
			if (tt2 != null)
			{
				SociatyUIData.Instance().NotifyTextureLoaded(tt2);
			}
			break;
		}
		case ResType.SummonShow:
		{
			GameObject obj = UnityEngine.Object.Instantiate(_LoadedAss) as GameObject;
			obj.name = _Name;
			// _param indexes UIManager's m_Huds array.
			UIManager.Instance().m_Huds[(int)_param].NotifySummonLoaded(obj);
			break;
		}
		case ResType.LoadVideoEnd:
		{
			GameObject obj = UnityEngine.Object.Instantiate(_LoadedAss) as GameObject;
			obj.name = _Name;
			GameObject ui = UIManager.Instance().GetUIObject(GAMEUI.UI_BATTLE, false);
			// Parents the end-of-video panel under the VideoEnd node of the battle UI, then lets
			// UtilTools.InitGameObject set it up.
			obj.transform.parent = ui.transform.FindChild("UI_BattleUI/VideoEnd");
			UtilTools.InitGameObject(obj);
			break;
		}
		case ResType.ShowHeroTipActor:
		{
			GameObject obj = UnityEngine.Object.Instantiate(_LoadedAss) as GameObject;
			obj.name = _Name;
			// Always takes child 0 and detaches it before DestroyImmediate, so childCount drops on
			// each pass and the loop ends with the target empty.
			while (((Transform)_param).childCount > 0)
			{
				Transform child = ((Transform)_param).GetChild(0);
				child.parent = null;
				UnityEngine.Object.DestroyImmediate(child.gameObject);
			}
			obj.transform.parent = (Transform)_param;
			UtilTools.InitGameObject(obj);
			UtilTools.SetLayer(obj, 25, true, -1);
			Animation animation = obj.GetComponentInChildren<Animation>();
			if (animation != null)
			{
				// The idle clip is set to loop, so the tip model keeps animating while shown.
				animation["idle"].wrapMode = WrapMode.Loop;
			}
			ModeFlag modeFlag = obj.GetComponentInChildren<ModeFlag>();
			if (modeFlag != null)
			{
				// Turns off shadows on the tip model through its ModeFlag component, when it has
				// one.
				modeFlag.SetNoShadow();
			}
			break;
		}
		case ResType.LevelBossShow:
		{
			GameObject obj = UnityEngine.Object.Instantiate(_LoadedAss) as GameObject;
			obj.name = _Name;
			// heroType carries the type argument given to LoadLevelBossShow.
			CityLevelShow.NotifyLevelBossShow(obj, (Transform)_param, heroType);
			break;
		}
		case ResType.DiaoXiangHero:
		{
			GameObject obj = UnityEngine.Object.Instantiate(_LoadedAss) as GameObject;
			DiaoXiangUIData.Instance().NotifyDiaoXiangModelLoaded(obj, (GameObject)_param);
			break;
		}
		}
	}

	/// <summary>
	/// The three scene loaders share one pattern: start an additive async load, yield once per
	/// frame until isDone, then notify SceneManager with the matching callback.
	/// </summary>
	private IEnumerator RealLoadHomeScene(string name)
	{
		AsyncOperation asy = Application.LoadLevelAdditiveAsync(name);
		while (!asy.isDone)
		{
			yield return null;
		}
		SceneManager.Instance().NotifyHomeSceneLoaded();
		yield break;
	}

	private IEnumerator RealLoadBattleScene(string name)
	{
		AsyncOperation asy = Application.LoadLevelAdditiveAsync(name);
		while (!asy.isDone)
		{
			yield return null;
		}
		SceneManager.Instance().NotifyBattleScenLoaded();
		yield break;
	}

	private IEnumerator RealLoadLevelScene(string name, int nParam)
	{
		AsyncOperation asy = Application.LoadLevelAdditiveAsync(name);
		while (!asy.isDone)
		{
			yield return null;
		}
		SceneManager.Instance().NotifyLevelScenLoaded(nParam);
		yield break;
	}

	public static UIAtlas LoadAtlas(string uiName)
	{
		return null;
	}

	public static UIFont LoadFont(string fontName)
	{
		return null;
	}

	/// <summary>
	/// Synchronous instantiate from Resources. Names recorded in s_DownLoadedData return null
	/// without a Resources lookup, and a missing asset also gives null.
	/// </summary>
	public static GameObject Load(string Name)
	{
		if (ResManager.s_DownLoadedData.Contains(Name))
		{
			return null;
		}
		UnityEngine.Object asset = Resources.Load(Name);
		if (asset == null)
		{
			return null;
		}
		return (GameObject)UnityEngine.Object.Instantiate(asset);
	}

	/// <summary>
	/// Reuses the first loader whose LoadOver is true and adds a new one only when all loaders are
	/// busy, so the pool grows to the largest number of loads running at once.
	/// </summary>
	public void LoadFormStreamingAssets(string name, FromStreamingLoadOver func)
	{
		ResLoadFormStreamingItem item = null;
		if (this.Items.Count == 0)
		{
			item = new ResLoadFormStreamingItem();
			this.Items.Add(item);
		}
		else
		{
			for (int i = 0; i < this.Items.Count; i++)
			{
				if (this.Items[i].LoadOver)
				{
					item = this.Items[i];
					break;
				}
			}
			if (item == null)
			{
				item = new ResLoadFormStreamingItem();
				this.Items.Add(item);
			}
		}
		item.StartLoad(name, func);
	}

	public static string GetResourcesNewPath()
	{
		string result;
		if (Application.platform == RuntimePlatform.IPhonePlayer)
		{
			result = "file://" + Application.dataPath + "/Raw/NewDatas/";
		}
		else if (Application.platform == RuntimePlatform.Android)
		{
			result = Application.streamingAssetsPath + "/NewDatas/";
		}
		else
		{
			result = "file://" + Application.dataPath + "/StreamingAssets/NewDatas/";
		}
		return result;
	}

	private static ResManager _instance;

	/// <summary>
	/// Keys are paths that StartLoad and Load treat as downloaded content rather than Resources
	/// paths.
	/// </summary>
	public static Hashtable s_DownLoadedData = new Hashtable();

	/// <summary>
	/// Indexed by ResType ordinal, with 125 slots to match Count. Each slot maps a bare file name
	/// to its loaded asset, and only slot 4 is ever written.
	/// </summary>
	private Hashtable[] m_resTable = new Hashtable[125];

	/// <summary>
	/// Holds the in-flight WWW per ResType ordinal. A slot is cleared after its load only if no
	/// newer load has replaced it.
	/// </summary>
	private WWW[] m_WWWS = new WWW[125];

	private Font s_TTFFont;

	/// <summary>
	/// Set once the font bundle file is found, so StartLoadSharedAssetBundle skips the font step
	/// from then on.
	/// </summary>
	private bool s_bTTFFontOK;

	/// <summary>
	/// Limits the Resources font fallback to a single run.
	/// </summary>
	private bool s_bTTFReGen;

	private UnityEngine.Object[] s_UIObjects;

	/// <summary>
	/// The shared UI bundle opened by StartLoadSharedAssetBundle and read by LoadUI's bundle path
	/// and LoadUIDataAssetBundleImmediately.
	/// </summary>
	private AssetBundle s_UIAssetsBundle;

	/// <summary>
	/// Manifest of UI prefab names and their dependency lines, as read by GetUIAssetsBundleData.
	/// </summary>
	private AssetBundleData s_UIAssetsBundleData;

	private AssetBundleShaderData s_UIAssetsBundleShaderData;

	/// <summary>
	/// Names of atlas materials whose textures are being loaded, used to avoid queuing the same
	/// atlas twice.
	/// </summary>
	private Hashtable s_UIHashTable = new Hashtable();

	private AssetBundleData s_SceneAssetsBundleData;

	public static WWW s_AssetsBundleScene;

	/// <summary>
	/// Pool of streaming-asset loaders that LoadFormStreamingAssets reuses.
	/// </summary>
	private List<ResLoadFormStreamingItem> Items = new List<ResLoadFormStreamingItem>();

	/// <summary>
	/// The ordinals are the integer codes hard-coded in the Load methods above, and Count equals
	/// the size of m_resTable and m_WWWS. Inserting or reordering members shifts every later code,
	/// so new members belong just before Count, and both array sizes have to follow it.
	/// </summary>
	private enum ResType : int
	{
		UI,
		HomeScene,
		BattleScene,
		Actor,
		NCEffect,
		Atlas,
		DATA,
		BattleDATA,
		LevelSelectScene,
		LevelSelectActor,
		LevelSelectActorNew,
		LevelSelectActorBoss,
		BuildFoodActor,
		HeroActor,
		HeroActorEffect,
		HeroActorStarEffect,
		HeroActorStarEffect1,
		HeroActorBg,
		TbcActor,
		AudioClip,
		LoadLineupHeroUI,
		LoadLineupHeroUINew,
		LoadDepotUIItem,
		LoadShopUIItem,
		LoadShopUIItem2,
		LoadCollectItem,
		ZhaoHuanActor,
		HeroHead,
		HeroBorder,
		HeroUIHeadItem,
		HeroUIHeadItem2,
		TaskScroll,
		CampaignSweepItem,
		ActivityRankPlayerItem,
		ActivityRankRewardsItem,
		ItemEffect,
		HeroModel,
		BuildUI,
		BuildFunctionUI,
		Build,
		Build1,
		Build2,
		PostScroll,
		ConvertScroll,
		MapBuild,
		MapBuildPlane,
		BianShenActor,
		CollectHeroActor,
		RechargeScroll,
		BuildingCitizen,
		BuildingLumber,
		DialogActor,
		EnchantItem,
		EnchantDepotItem,
		LoadArenaUI,
		LoadArenaScoreUI,
		LoadArenaScoreItemUI,
		HeroUI_Glyphs,
		LoadResLootUI,
		AudioClip2,
		LoadRankListItemUI,
		TimeLimitRankUI,
		TimeLimitActor,
		MapRecordItem,
		LoadMapMonsterUI,
		LoadHeroTrialUI,
		LoadFindBaoUI,
		Sociaty_NotSociatyItem,
		Sociaty_MemberItem,
		Sociaty_ManagerItem,
		Sociaty_JoinItem,
		Sociaty_IconItem,
		Sociaty_LogTagItem,
		Sociaty_LogItem,
		LoadCinemaData,
		LoadTbcData,
		Sociaty_HeroCampItem,
		LoadLevelColorPal,
		Sociaty_SelfHeroCampItem,
		Sociaty_SociatyHeroCampItem,
		LOADPVPUI,
		MAPHUD,
		MAPACTOR,
		LumberUI,
		JJCHelp,
		TarotHelp,
		UnionRaidHelp,
		LumberRoot,
		HelpUI,
		CampaignUI,
		KAIQIEFFECT,
		JIASUEFFECT,
		FANYINEFFECT,
		LoadWorldTreeUI,
		NotTouchUI,
		ForumUI,
		ForumItemUI,
		HeroChiShuEffect,
		LoadingPic,
		BattleShip,
		OtherBuild,
		LoadMapOtherCityUI,
		LoadRaidGlyphUI,
		LoadInfiniteTrailUI,
		OtherBuildFunctionUI,
		BuildTechItemUI,
		BuildTechRoleItemUI,
		ErrorUIActor,
		PicUI,
		UnionRaidUI,
		UnionRaidBossUI,
		UnionRaidPlayerItemUI,
		UnionRaidItemUI,
		FriendItem,
		TeamUI,
		PvpInviteItem,
		PvpReprotItem,
		CopyActor,
		ShowActor,
		SociatyPic,
		SummonShow,
		LoadVideoEnd,
		ShowHeroTipActor,
		LevelBossShow,
		DiaoXiangHero,
		Count
	}
}
