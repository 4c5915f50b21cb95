/*
 * Shows a detail panel for one hero: name, score icon, star row, up to four skills, a description,
 * and either a chip-progress bar (on the summon-result screen) or a lineup strip marking which
 * lineup members are owned. Awake caches the child widgets once, and Init(id) calls it itself if
 * it runs first. The 3D background is created once: Init requests a load while m3DBG is null,
 * NotifyHeroActorBgLoaded instantiates it, loads the race textures and applies SetBg, and later
 * Init calls reuse it through SetBg. OnDisable hides that background and pops one message per
 * queued activated-destiny entry before clearing the queue.
 */
using System;
using UnityEngine;

public class ShowHeroUI : MonoBehaviour
{
	/// <summary>
	/// Assigned in Awake, so it refers to whichever instance initialised most recently.
	/// </summary>
	public static ShowHeroUI _ShowHeroUI;

	private GameObject[] mStarArray;
	private ShowHeroItem[] mHeroArray;//零件
	private GameObject mZhanShu;
	private GameObject mHeroIcons;//英雄成组
	private GameObject mHeroIconsGrey;//没有集齐
	private GameObject mHeroChipBar;//碎片进度
	private TweenAlpha[] m_AllTweenAlpha;
	private TweenScale[] m_AllTweenScale;
	private UILabel mHeroNameLabel;
	private UISprite mHeroScore;
	private UISprite mHeroScoreEfx1;
	private UILabel mGetHeroTypeLabel;
	private UILabel mZhanShuNameLabel;
	private UILabel mZhanShuJiHuoLabel;
	private GameObject m3DBG;
	private ShowSkillItem[] mItems;
	
	private Texture _HumanTexture;
	private Texture _OrcTexture;
	private Texture _ElfTexture;

	/// <summary>
	/// Keeps Awake from running its body twice. Init may call Awake before the engine does, and a
	/// second pass would add duplicate ShowHeroItem and ShowSkillItem components.
	/// </summary>
	private bool mInit;
	private UILabel mInfo;

	private void Awake()
	{
		if (mInit == false)
		{
			_ShowHeroUI = this;
			Transform mRoot = gameObject.transform.FindChild("HeroInfo");
			mStarArray = new GameObject[5];
			UISprite[] tempSprites = mRoot.transform.FindChild("StarList").GetComponentsInChildren<UISprite>();
			for (int i = 0; i < mStarArray.Length; ++i)
			{
				// Each star sprite's name is parsed as its slot index, so the children must be
				// named "0" to "4". Their hierarchy order does not matter, but fewer than five
				// sprites, or a non-numeric name, throws here.
				mStarArray[Int32.Parse(tempSprites[i].name)] = tempSprites[i].gameObject;
			}

			mHeroArray = new ShowHeroItem[5];
			mHeroIcons = mRoot.transform.FindChild("HeroIconList").gameObject;
            mHeroIconsGrey = mRoot.transform.FindChild("HeroIconListGrey").gameObject;
            mHeroChipBar = mRoot.transform.FindChild("ChipBar").gameObject;

			for (int i = 0; i < mHeroArray.Length; ++i)
			{
				// The child names "0" to "4" are built from i. AddComponent attaches a new
				// component on every run, which is why this sits behind the mInit guard.
				mHeroArray[i] = mHeroIcons.transform.FindChild("" + i + "").gameObject.AddComponent<ShowHeroItem>();

			}

            mZhanShu = mRoot.transform.FindChild("ZhanShu").gameObject;
            mZhanShuNameLabel = mZhanShu.transform.FindChild("Name").GetComponent<UILabel>();
            mZhanShuJiHuoLabel = mZhanShu.transform.FindChild("AllHave").GetComponent<UILabel>();
		             
			mHeroNameLabel = mRoot.FindChild("Name").GetComponent<UILabel>();
			mHeroScore = mRoot.FindChild("Score").GetComponent<UISprite>();
			mHeroScoreEfx1 = mRoot.FindChild("ScoreEfx1").GetComponent<UISprite>();

			m_AllTweenAlpha = mRoot.GetComponentsInChildren<TweenAlpha>(true);
			m_AllTweenScale = mRoot.GetComponentsInChildren<TweenScale>(true);

            mGetHeroTypeLabel = mRoot.FindChild("GetLabel").GetComponent<UILabel>();
			mInfo = mRoot.FindChild("Info").GetComponent<UILabel>();
			mInit = true;

			// Converts screen pixels into UIRoot virtual units. With activeHeight 640 on a
			// 1280x720 screen the scale is 0.889, so width is 1137 and the three background strips
			// span the whole screen width.
			float mUIScale = (float)UIManager.Instance().GetUIRoot().GetComponent<UIRoot>().activeHeight / (float)Screen.height;
			int width = (int)(Screen.width * mUIScale);

			UISprite background = mRoot.FindChild("BGs/Top").GetComponent<UISprite>();
			background.width = width;

			background = mRoot.FindChild("BGs/Middle").GetComponent<UISprite>();
			background.width = width;

			background = mRoot.FindChild("BGs/Bottom").GetComponent<UISprite>();
			background.width = width;

			mItems = new ShowSkillItem[4];
			
			for (int i = 0;i < mItems.Length;i++)
			{
				// Four slots fix the maximum number of skills Init can show.
				mItems[i] = transform.FindChild("HeroInfo/SkillItems/" + i).gameObject.AddComponent<ShowSkillItem>();
			}
		}
	}

	/// <summary>
	/// m3DBG is instantiated without a parent, so disabling this panel does not hide it; it has to
	/// be deactivated here.
	/// </summary>
	void OnDisable()
	{
		if (m3DBG != null)
		{
			m3DBG.SetActive(false);
		}
		if (LevelSelectDataManager.s_activedDestiny != null && LevelSelectDataManager.s_activedDestiny.size > 0)
		{
			for (int i = 0; i < LevelSelectDataManager.s_activedDestiny.size; ++i)
			{
				// The pop-message background style is switched to 1 only for these messages and
				// restored to 0 after each call.
				PopMsgData.s_ShowBGStyle = 1;
				PopMsgData.Instance().ShowPopMsg(TextIndex.JIHUOSUMING + LevelSelectDataManager.s_activedDestiny[i], new Vector3(0, -0.600f, 0), Color.white, null, 1f, 1, false, 0.5f, true);
				PopMsgData.s_ShowBGStyle = 0;
			}
			LevelSelectDataManager.s_activedDestiny.Clear();
		}
	}

	/// <summary>
	/// Type is the race value: 1, 2 and 3 each set a texture and enable exactly one of the three
	/// yingxiongbeijing children. Any other value leaves the background unchanged. m3DBG must
	/// already exist. The elf texture is loaded on first use and cached, while human and orc are
	/// loaded in NotifyHeroActorBgLoaded.
	/// </summary>
	private void SetBg(int type)
	{
		MeshRenderer renderer = m3DBG.GetComponent<MeshRenderer>();

		if (type == 1)
		{
			renderer.material.mainTexture = _HumanTexture;

			m3DBG.gameObject.transform.FindChild("yingxiongbeijing3").gameObject.SetActive(true);
			m3DBG.gameObject.transform.FindChild("yingxiongbeijing1").gameObject.SetActive(false);
			m3DBG.gameObject.transform.FindChild("yingxiongbeijing2").gameObject.SetActive(false);
		}
		else if (type == 2)
		{
			renderer.material.mainTexture = _OrcTexture;

			m3DBG.gameObject.transform.FindChild("yingxiongbeijing3").gameObject.SetActive(false);
			m3DBG.gameObject.transform.FindChild("yingxiongbeijing1").gameObject.SetActive(false);
			m3DBG.gameObject.transform.FindChild("yingxiongbeijing2").gameObject.SetActive(true);
		}
		else if (type == 3)
		{
			if (_ElfTexture == null)
			{
				_ElfTexture = (UnityEngine.Object)ResManager.Instance().LoadAssetBundleImmediately("UI/Atlas/Splash/elf", typeof(Texture)) as Texture;
			}
			renderer.material.mainTexture = _ElfTexture;

			m3DBG.gameObject.transform.FindChild("yingxiongbeijing2").gameObject.SetActive(false);
			m3DBG.gameObject.transform.FindChild("yingxiongbeijing1").gameObject.SetActive(true);
			m3DBG.gameObject.transform.FindChild("yingxiongbeijing3").gameObject.SetActive(false);
		}
	}


	/// <summary>
	/// Instantiates the background inactive on layer 20, loads the human and orc textures and the
	/// two-image shader, then applies the race. It is activated only if the panel itself is active
	/// in the hierarchy, so a load finishing after the panel has closed stays hidden. Each call
	/// creates a new object and reloads the textures.
	/// </summary>
	public void NotifyHeroActorBgLoaded(UnityEngine.Object _ActorBg, int type)
	{
		m3DBG = UnityEngine.Object.Instantiate(_ActorBg) as GameObject;

		m3DBG.SetActive(false);
		m3DBG.name = "ShowHeroBG";
		m3DBG.layer = 20;

		MeshRenderer renderer = m3DBG.GetComponent<MeshRenderer>();

		_HumanTexture = (UnityEngine.Object)ResManager.Instance().LoadAssetBundleImmediately("UI/Atlas/Splash/human", typeof(Texture)) as Texture;
		_OrcTexture = (UnityEngine.Object)ResManager.Instance().LoadAssetBundleImmediately("UI/Atlas/Splash/orc", typeof(Texture)) as Texture;
		renderer.material.shader = UnityEngine.Resources.Load("Shader/Diffuse_TwoImage") as Shader;

		SetBg(type);

		m3DBG.SetActive(true);
		if (gameObject.activeInHierarchy == false)
			m3DBG.SetActive(false);
	}

	/// <summary>
	/// Registered as the finish callback of the chip bar's width tween. Init turns clipping on for
	/// the animation, and this turns it off again. The panel is toggled off and on so it is
	/// re-enabled with the new clipping mode.
	/// </summary>
	public void TweenFinish()
	{
		GameObject panel = mHeroChipBar.transform.FindChild("Progress Bar/Panel/Panel").gameObject;
		panel.GetComponent<UIPanel>().clipping = UIDrawCall.Clipping.None;
		panel.SetActive(false);
		panel.SetActive(true);
	}

	/// <summary>
	/// Must be called for every hero shown; all widget state is rewritten from the actor data of
	/// id, and every tween is restarted at the end.
	/// </summary>
	public void Init(int id)
	{
		if (mInit == false)
		{
			Awake();
		}

		ActorData data = ActorDataManager.Instance().GetActorData(id);

		if (m3DBG == null)
		{
			// While no background exists, SetBg is not called on this path. The race is passed to
			// the loader instead.
			ResManager.Instance().LoadheroActorbg(TextManager.GetUIDataPath("UI/UIData/UI_HeroActorBg"),(int)data.m_Race);
		}
		else
		{
			SetBg((int)data.m_Race);
			m3DBG.SetActive(true);
		}

		mHeroNameLabel.text = data.m_Name;
		mHeroScore.spriteName = UtilTools.GetScoreIcon(data.m_Score);
		mHeroScoreEfx1.spriteName = UtilTools.GetScoreIcon(data.m_Score);
        if (data.m_Class == UnitClass.Hero)
        {
            // The text depends on two things: whether the current main UI is the summon result
            // (chip wording) or not (new-hero wording), and whether the unit is a Hero (first text
            // set) or another class (the "2" variants).
            mGetHeroTypeLabel.text = (MainUIData.Instance().ui != (int)GAMEUI.UI_SummonResult) ? TextIndex.GETNEWHERO : TextIndex.GETNEWHEROCHIP;
        }
        else
        {
            mGetHeroTypeLabel.text = (MainUIData.Instance().ui != (int)GAMEUI.UI_SummonResult) ? TextIndex.GETNEWHERO2 : TextIndex.GETNEWHEROCHIP2;
        }
        

		SkillDataBase skill = null;
		int showSkillIndex = 0;
		for (int i = 0;i < data.m_Skills.Length;i++)
		{
			skill = SkillDataManager.Instance().GetSkillData(data.m_Skills[i]);
			// Skills with max level 255 and normal attacks are skipped, and the loop stops once
			// four are placed. For skills [normal, A, B(255), C], slot 0 shows A, slot 1 shows C,
			// and slots 2 and 3 are hidden by the loop below.
			if (skill.m_MaxLevel != 255 && !skill.m_IsNormalAttack)
			{
				if(showSkillIndex >= mItems.Length)
					break;
                mItems[showSkillIndex].SetItem(skill.m_SkillName, skill.m_SkillIcon + "");
                mItems[showSkillIndex].gameObject.SetActive(true);
				showSkillIndex++;
			}
		}
        

		mInfo.text = data.m_Des;
		for (int i = showSkillIndex;i < mItems.Length;i++)
		{
			mItems[i].gameObject.SetActive(false);
		}
		// The summon-result screen shows the actor's default stars. Every other screen uses the
		// star count stored in MainUIData.
		int star = data.m_DefaultStar;
		if (MainUIData.Instance().ui != (int)GAMEUI.UI_SummonResult)
		{
			star = MainUIData.Instance().stars;
		}
		for (int i = 0; i < mStarArray.Length; ++i)
		{
			// For star = 3, stars 0 to 2 are shown and 3 to 4 hidden. Any value of 5 or more shows
			// all five.
			if (i < star)
			{
				mStarArray[i].gameObject.SetActive(true);
			}
			else
			{
				mStarArray[i].gameObject.SetActive(false);
			}
		}

        // The summon-result view replaces the lineup strip with the chip bar. It shows chips
        // owned, chips just added ([x] placeholder) and a tip.
        if (MainUIData.Instance().ui == (int)GAMEUI.UI_SummonResult)
        {
            mZhanShu.gameObject.SetActive(false);
            mHeroIcons.gameObject.SetActive(false);
            mHeroIconsGrey.gameObject.SetActive(false);
            mHeroChipBar.SetActive(true);

            mHeroChipBar.transform.FindChild("Icon").GetComponent<UISprite>().spriteName = data.m_Icon.ToString();
            mHeroChipBar.transform.FindChild("Add").GetComponent<UILabel>().text = TextIndex.GETNEWHEROCHIP_TIP3.Replace("[x]", GainRewardsUI.m_HeroChipAdd.ToString());
            mHeroChipBar.transform.FindChild("Progress Bar/Panel/Panel/Label").GetComponent<UILabel>().text = DataManager.Instance().GetGoodsFromID(data.m_PieceID).countNumber.ToString();
            
            TweenWidth tweenWidth = mHeroChipBar.transform.FindChild("Progress Bar/Panel/Panel/Foreground").GetComponent<TweenWidth>();
            // Below the summon requirement, the tip fills {x} with the chips still missing and {y}
            // with the hero name. Otherwise the bar is set to full.
            if (DataManager.Instance().GetGoodsFromID(data.m_PieceID).countNumber < data.m_SummonChip)
            {
                string tips = TextIndex.GETNEWHEROCHIP_TIP;
                tips = tips.Replace("{x}", (data.m_SummonChip - DataManager.Instance().GetGoodsFromID(data.m_PieceID).countNumber).ToString());
                tips = tips.Replace("{y}", data.m_Name);
                mHeroChipBar.transform.FindChild("Tips").GetComponent<UILabel>().text = tips;
                
                // The bar is 230 units at full. Multiplying by 230f first keeps the division in
                // floating point, so 12 of 30 chips gives 230 * 12 / 30 = 92 rather than 0.
                tweenWidth.to = (int)(230f * DataManager.Instance().GetGoodsFromID(data.m_PieceID).countNumber / data.m_SummonChip);
            }
            else
            {
                mHeroChipBar.transform.FindChild("Tips").GetComponent<UILabel>().text = TextIndex.GETNEWHEROCHIP_TIP2;
                tweenWidth.to = 230;
            }
            tweenWidth.enabled = true;
            tweenWidth.ResetToBeginning();
            tweenWidth.AddOnFinished(TweenFinish);
            //add this, let tween can work
            
            GameObject panel = mHeroChipBar.transform.FindChild("Progress Bar/Panel/Panel").gameObject;
            // Clipping is set for the width animation and reset in TweenFinish when the tween
            // ends. The off/on toggle re-enables the panel with that mode.
            panel.GetComponent<UIPanel>().clipping = UIDrawCall.Clipping.LightAnimate;
            panel.SetActive(false);
            panel.SetActive(true);
            

            TweenAlpha tweenAlpha = mHeroChipBar.GetComponent<TweenAlpha>();
            tweenAlpha.enabled = true;
            tweenAlpha.ResetToBeginning();

            TweenAlpha tweenAlpha2 = mHeroChipBar.transform.FindChild("Add").GetComponent<TweenAlpha>();
            TweenPosition tweenPosition2 = mHeroChipBar.transform.FindChild("Add").GetComponent<TweenPosition>();
            tweenAlpha2.enabled = true;
            tweenAlpha2.ResetToBeginning();
            tweenPosition2.enabled = true;
            tweenPosition2.ResetToBeginning();

            TweenPosition tweenPosition3 = mHeroChipBar.transform.FindChild("Tips").GetComponent<TweenPosition>();
            tweenPosition3.enabled = true;
            tweenPosition3.ResetToBeginning();
        }
		else if (data.m_lineups != null && data.m_lineups.Length > 0)
		{
            // Only the first lineup is shown, and it may hold at most five heroes, one per
            // mHeroArray slot. Owned members are parented under mHeroIcons and missing ones under
            // mHeroIconsGrey, so each icon lands in the coloured or the grey group.
            LineUpData lineup = ActorDataManager.Instance().GetLineUpData(data.m_lineups[0]);
			int count = LevelSelectDataManager.m_LevelSelectData.Count;
            bool isAllHave = true;
            for (int i = 0; i < lineup.Heros.Length; ++i)
            {
                mHeroArray[i].gameObject.SetActive(true);
				// The hero being displayed always counts as owned, even if it is absent from the
				// level-select list.
				if (lineup.Heros[i] == id)
				{
					mHeroArray[i].SetItem(data.m_Icon, true);
					mHeroArray[i].gameObject.transform.parent = mHeroIcons.gameObject.transform;
					mHeroArray[i].gameObject.SetActive(false);
					mHeroArray[i].gameObject.SetActive(true);
				}
				else
				{
					// Ownership means the hero's ID appears in
					// LevelSelectDataManager.m_LevelSelectData. That entry's icon is used.
					bool isHave = false;
					for (int j = 0; j < count; ++j)
					{
						if (LevelSelectDataManager.m_LevelSelectData[j].m_ID == lineup.Heros[i])
						{
							mHeroArray[i].SetItem(LevelSelectDataManager.m_LevelSelectData[j].m_Icon, true);
							mHeroArray[i].gameObject.transform.parent = mHeroIcons.gameObject.transform;
							mHeroArray[i].gameObject.SetActive(false);
							mHeroArray[i].gameObject.SetActive(true);
							isHave = true;
							break;
						}
					}

					// A missing member takes its icon from its actor data and clears isAllHave.
					// The off/on toggle after the reparent re-enables the widget under its new
					// parent.
					if (isHave == false)
					{
						isAllHave = false;
						mHeroArray[i].SetItem(ActorDataManager.Instance().GetActorData(lineup.Heros[i]).m_Icon, false);
						mHeroArray[i].gameObject.transform.parent = mHeroIconsGrey.gameObject.transform;
						mHeroArray[i].gameObject.SetActive(false);
						mHeroArray[i].gameObject.SetActive(true);
					}
				}
            }

			// Slots beyond the lineup size are hidden, so a smaller lineup does not leave icons
			// from an earlier hero on screen.
			for (int i = lineup.Heros.Length; i < mHeroArray.Length; ++i)
			{
				mHeroArray[i].gameObject.SetActive(false);
			}

			// The name is prefixed with an NGUI colour code: gold when the whole lineup is owned,
			// grey otherwise.
			if (isAllHave)
			{
				mZhanShuJiHuoLabel.text = TextIndex.COLLECT_ALL;
				mZhanShuJiHuoLabel.color = Color.green;
				mZhanShuNameLabel.text = "[EDB90C]" + lineup.Name;
			}
			else
			{
				mZhanShuJiHuoLabel.text = TextIndex.NOT_COLLECT_ALL;
				mZhanShuJiHuoLabel.color = Color.red;
				mZhanShuNameLabel.text = "[adadad]" + lineup.Name;
			}
			Vector3 position = mZhanShu.gameObject.transform.position;
			// The lineup label takes the x of the first unused slot; with 3 heroes that is slot 3.
			// With all five slots used it takes slot 4's x and moves 80 local units further right.
			if (lineup.Heros.Length < 5)
			{
				position.x = mHeroArray[lineup.Heros.Length].gameObject.transform.position.x;
				mZhanShu.gameObject.transform.position = position;
			}
			else
			{
				position.x = mHeroArray[lineup.Heros.Length - 1].gameObject.transform.position.x;
				mZhanShu.gameObject.transform.position = position;
				position = mZhanShu.gameObject.transform.localPosition;
				position.x += 80;
				mZhanShu.gameObject.transform.localPosition = position;
			}
            mZhanShu.gameObject.SetActive(true);
            mHeroIcons.gameObject.SetActive(true);
			mHeroIconsGrey.gameObject.SetActive(true);
            mHeroChipBar.SetActive(false);
		}
		else
		{
			mZhanShu.gameObject.SetActive(false);
			mHeroIcons.gameObject.SetActive(false);
			mHeroIconsGrey.gameObject.SetActive(false);
            mHeroChipBar.SetActive(false);
		}

		// The arrays were collected in Awake including inactive children, so every entry animation
		// under HeroInfo replays on each Init.
		foreach (TweenAlpha tweenAlpha in m_AllTweenAlpha)
		{
			tweenAlpha.enabled = true;
			tweenAlpha.ResetToBeginning();
		}
		foreach (TweenScale tweenScale in m_AllTweenScale)
		{
			tweenScale.enabled = true;
			tweenScale.ResetToBeginning();
		}
	}
}
