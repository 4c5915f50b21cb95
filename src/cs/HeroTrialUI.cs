/*
 * Drives an NGUI hero trial screen with two views: a selection list of three trials, and a battle
 * view for the chosen trial with its difficulty rows, enemies, rewards and sweep buttons. Awake
 * looks up every widget by child path and wires the click handlers, so the prefab hierarchy and
 * child names must match the paths used there. Shared state lives in static fields of
 * HeroTrialUIData: s_BattlesSelct holds the chosen trial index and s_SelectBattle the chosen
 * difficulty. Many handlers read these fields, so a trial must be chosen through OnBattleSelect
 * before the battle view's handlers run. Update polls HeroTrialUIData for requests to close the
 * screen, redraw both views or leave for a loading state. While the battle view is shown, Update
 * also refreshes the sweep labels every frame.
 */
using UnityEngine;
using System.Collections.Generic;

public class HeroTrialUI : MonoBehaviour {
    /// <summary>
    /// Slot counts for the fixed-size widget arrays below. Each array is allocated at its count,
    /// and the Awake loops write one slot per child, so a prefab node with more children than the
    /// count would overrun its array.
    /// </summary>
    public const int m_BattleCount = 3;
    public const int m_BattleTipItemCount = 3;
    public const int m_BattleInfoStarCount = 3;
    public const int m_BattleInfoMonsterCount = 3;
    public const int m_BattleInfoItemCount = 3;

    private GameObject m_Panel;

    public GameObject m_MainContens;
    public GameObject m_BattleSelcet;
    public GameObject m_BattleInfo;

    public GameObject m_Battles;
    public GameObject m_BattleSelectClose;
    public GameObject m_BattleTips;

    /// <summary>
    /// These arrays are parallel: slot i of each holds a widget from the i-th child of Battles, and
    /// RefreshBattleSelect fills slot i from m_HeroTrialInfos[i].
    /// </summary>
    public UIPanel[] m_BattlePanels = new UIPanel[m_BattleCount];
    public UILabel[] m_BattleLeftTimes= new UILabel[m_BattleCount];
    public UILabel[] m_BattleDates= new UILabel[m_BattleCount];
    public UILabel[] m_BattleNames= new UILabel[m_BattleCount];
    public UILabel[] m_BattleRates= new UILabel[m_BattleCount];
    public GameObject[] m_BattleLock = new GameObject[m_BattleCount];

    public UILabel m_BattleTipName;
    public UILabel m_BattleTipDate;
    public UILabel m_BattleTipRate;
    public GameObject m_BattleTipClose;
    public UISprite[] m_BattleTipItemQualitys = new UISprite[m_BattleTipItemCount];
    public UISprite[] m_BattleTipItemIcons = new UISprite[m_BattleTipItemCount];
    public UILabel[] m_BattleTipItmeNames = new UILabel[m_BattleTipItemCount];
    public GameObject[] m_BattleTipItemChips = new GameObject[m_BattleTipItemCount];

    public GameObject m_BattleInfoFight;
    public GameObject m_BattleInfoClose;
    public UILabel m_BattleInfoTittle;
    public UILabel m_BattleInfoName;
    public UILabel m_BattleInfoDesc;
    public GameObject[] m_BattleInfoStars = new GameObject[m_BattleInfoStarCount];

    public UIGrid m_BattleInfoMonsterGrid;
    public UISprite[] m_BattleInfoMonsterIcons = new UISprite[m_BattleInfoMonsterCount];
    public UISprite[] m_BattleInfoMonsterQualitys = new UISprite[m_BattleInfoMonsterCount];
    public UILabel[] m_BattleInfoMonsterLevels = new UILabel[m_BattleInfoMonsterCount];
    public GameObject[] m_BattleInfoMonsterStars = new GameObject[m_BattleInfoMonsterCount];



    public UIGrid m_BattleInfoItemGrid;
    public UISprite[] m_BattleInfoItemQualtiys = new UISprite[m_BattleInfoItemCount];
    public UISprite[] m_BattleInfoItemIcons = new UISprite[m_BattleInfoItemCount];
    public UILabel[] m_BattleInfoItemNames = new UILabel[m_BattleInfoItemCount];
    public GameObject[] m_BattleInfoItemChips = new GameObject[m_BattleInfoItemCount];

    public UILabel m_BattleInfoLeftTime;
    public UILabel m_BattleInfoCost;

    /// <summary>
    /// Level label colors for difficulty rows: white when the hero's level meets the battle's
    /// levelLimit, a reddish tint otherwise. Only SetBattleInfo uses them.
    /// </summary>
    private Color OpenColor= new Color(1, 1, 1);
    private Color CloseColor = new Color(255f/255f, 71f/255f, 71f/255f);

    public UIPanel m_BattleHarderPanel;
    public HeroTrialItemManager m_BattleHeroTrialItemManager;
    /// <summary>
    /// Parallel lists with one entry per child row of the Hard panel, in sibling order, rebuilt in
    /// Awake. SetBattleInfo indexes all five lists with the same row index.
    /// </summary>
    public List<GameObject> m_BattleHarderBtn = new List<GameObject>();
    public List<UILabel> m_BattleHarderLevel = new List<UILabel>();
    public List<GameObject> m_BattleHarderSelect = new List<GameObject>();
    public List<GameObject> m_BattleHarderNormal = new List<GameObject>();
    public List<GameObject> m_BattleHarderLock = new List<GameObject>();

    public GameObject m_BattleInfoSweepOnce;
    public GameObject m_BattleInfoSweepMore;
    public UILabel m_BattleInfoSweepOneLabel;
    public UILabel m_BattleInfoSweepMoreLabel;
    public UILabel m_BattleInfoSweepItemCount;

    /// <summary>
    /// Last values written to the sweep labels. Starting at -1 makes the first RefreshSweepInfo
    /// call write the labels for any non-negative value. PreSaoDangTimeCount also supplies the
    /// count sent by the continuous sweep.
    /// </summary>
    public int PreSaoDangCount = -1;
    public int PreSaoDangTimeCount = -1;

    void OnEnable()
    {
    
    }

    void Awake()
    {
        Transform trans = transform;
        // Update resets m_Panel's UIPanel alpha to 1, and m_Panel is passed to the lineup screen
        // when a fight is entered.
        m_Panel = transform.FindChild("Panel").gameObject;

        m_MainContens = trans.FindChild("Panel/CenterOffset/MainContents").gameObject;
        m_BattleSelcet = m_MainContens.transform.FindChild("BattleSelect").gameObject;
        m_BattleInfo = m_MainContens.transform.FindChild("Battle").gameObject;

        m_Battles = m_BattleSelcet.transform.FindChild("Battles").gameObject;
        m_BattleSelectClose = m_BattleSelcet.transform.FindChild("Cancle/Cancle").gameObject;
        m_BattleTips = m_BattleSelcet.transform.FindChild("Tips").gameObject;

        UIEventListener.Get(m_BattleSelectClose).onClick = OnBattleSelectClose;
        int index = 0;
        // Each child of Battles becomes one selection entry. OnBattleSelect later parses the
        // clicked child's name as the trial index, so these children must be named by number.
        foreach (Transform child in m_Battles.transform)
        {
            m_BattlePanels[index] = child.FindChild("Panel").GetComponent<UIPanel>();
            m_BattleLeftTimes[index] = child.FindChild("FightTime").GetComponent<UILabel>();
            m_BattleDates[index] = child.FindChild("Date").GetComponent<UILabel>();
            m_BattleNames[index] = child.FindChild("Name").GetComponent<UILabel>();
            m_BattleRates[index] = child.FindChild("Rate").GetComponent<UILabel>();
            m_BattleLock[index] = child.FindChild("Lock").gameObject;
            UIEventListener.Get(child.gameObject).onClick = OnBattleSelect;
            index++;
        }

        m_BattleTipName = m_BattleTips.transform.FindChild("Name").GetComponent<UILabel>();
        m_BattleTipDate = m_BattleTips.transform.FindChild("Date").GetComponent<UILabel>();
        m_BattleTipRate = m_BattleTips.transform.FindChild("Rate").GetComponent<UILabel>();
        m_BattleTipClose = m_BattleTips.transform.FindChild("Cover").gameObject;
        UIEventListener.Get(m_BattleTipClose).onClick = OnBattleTipClose;



        // In the tip's reward slots, each child's own UISprite is the quality frame, so
        // ShowBattleTip shows or hides the whole slot through that sprite's GameObject.
        Transform ItemIconsTran = m_BattleTips.transform.FindChild("ItemInfo/ItemIcon");
        index = 0;
        foreach (Transform child in ItemIconsTran)
        {
            m_BattleTipItemQualitys[index] = child.GetComponent<UISprite>();
            m_BattleTipItemIcons[index] = child.FindChild("ItemFrame").GetComponent<UISprite>();
            m_BattleTipItmeNames[index] = child.FindChild("Name").GetComponent<UILabel>();
            m_BattleTipItemChips[index] = child.FindChild("Chip").gameObject;
            index++;
        }

        m_BattleInfoFight = m_BattleInfo.transform.FindChild("Attack").gameObject;
        UIEventListener.Get(m_BattleInfoFight).onClick = OnBattleInfoEnterFight;
        m_BattleInfoClose = m_BattleInfo.transform.FindChild("Cancle/Cancle").gameObject;
        UIEventListener.Get(m_BattleInfoClose).onClick = OnBattleInfoClose;

        m_BattleInfoName = m_BattleInfo.transform.FindChild("Name").GetComponent<UILabel>();
        m_BattleInfoDesc = m_BattleInfo.transform.FindChild("Desc").GetComponent<UILabel>();

        for (int i = 0; i < m_BattleInfoStarCount; i++)
        {
            // Star objects are named Star1 to Star3, so the path uses i + 1.
            m_BattleInfoStars[i] = m_BattleInfo.transform.FindChild("Stars/Star" + (i + 1).ToString()).gameObject;
        }

        Transform GreedItemsTran = m_BattleInfo.transform.FindChild("ItemInfo/ItemIcon");
        index = 0;
        // Reward slots in the battle view. OnClickGoodsItemDetail parses a slot's name as its
        // position, so these children must be named by their slot number.
        foreach (Transform child in GreedItemsTran)
        {
            m_BattleInfoItemQualtiys[index] = child.GetComponent<UISprite>();
            UIEventListener.Get(child.gameObject).onClick = OnClickGoodsItemDetail;
            m_BattleInfoItemIcons[index] = child.FindChild("ItemFrame").GetComponent<UISprite>();
            m_BattleInfoItemNames[index] = child.FindChild("Name").GetComponent<UILabel>();
            m_BattleInfoItemChips[index] = child.FindChild("Chip").gameObject;
            index++;
        }
        // The grid is kept so RefreshBattleInfo can lay the slots out again after hiding unused
        // ones.
        m_BattleInfoItemGrid = GreedItemsTran.GetComponent<UIGrid>();


        Transform HeadTran = m_BattleInfo.transform.FindChild("MonsterInfo/MonsterHead");
        index = 0;
        foreach (Transform child in HeadTran)
        {
            // Here the child's own sprite is the monster icon and the MonsterFrame child is the
            // quality frame, the reverse of the reward slots, where the child's sprite is the
            // frame.
            m_BattleInfoMonsterIcons[index] = child.GetComponent<UISprite>();
            m_BattleInfoMonsterQualitys[index] = child.FindChild("MonsterFrame").GetComponent<UISprite>();
            m_BattleInfoMonsterLevels[index] = child.FindChild("MonsterLevel/MonsterLevelLabel").GetComponent<UILabel>();
            m_BattleInfoMonsterStars[index] = child.FindChild("MonsterStar").gameObject;
            index++;
        }
        m_BattleInfoMonsterGrid = HeadTran.GetComponent<UIGrid>();


        m_BattleInfoLeftTime = m_BattleInfo.transform.FindChild("EnterCondition/EnterCount/CountNumber").GetComponent<UILabel>();
        m_BattleInfoCost = m_BattleInfo.transform.FindChild("EnterCondition/EnterExpend/ExpendNumber").GetComponent<UILabel>();

        m_BattleHarderPanel = m_BattleInfo.transform.FindChild("Hard").GetComponent<UIPanel>();
        // The item manager is added at runtime on the Hard panel, and ShowBattleInfo asks it for
        // one row per battleID of the chosen trial.
        m_BattleHeroTrialItemManager = m_BattleHarderPanel.gameObject.AddComponent<HeroTrialItemManager>();
        index = 0;
        // Clearing first stops these public, serializable lists from keeping entries set
        // elsewhere, so they hold exactly the rows found below.
        m_BattleHarderBtn.Clear();
        m_BattleHarderLevel.Clear();
        m_BattleHarderSelect.Clear();
        m_BattleHarderNormal.Clear();
        m_BattleHarderLock.Clear();
        foreach (Transform child in m_BattleHarderPanel.transform)
        {
            m_BattleHarderBtn.Add(child.gameObject);
            m_BattleHarderLevel.Add(child.FindChild("Label").GetComponent<UILabel>());
            m_BattleHarderSelect.Add(child.FindChild("Select").gameObject);
            m_BattleHarderNormal.Add(child.FindChild("Normal").gameObject);
            m_BattleHarderLock.Add(child.FindChild("Lock").gameObject);
            // Each row's click goes to OnBattleInfoHarderSelect, which reads the battle position
            // back from the row's child named 0.
            UIEventListener.Get(child.gameObject).onClick = OnBattleInfoHarderSelect;
            index++;
        }

        m_BattleInfoSweepOnce = m_BattleInfo.transform.FindChild("Sweep/SweepOnce").gameObject;
        m_BattleInfoSweepMore = m_BattleInfo.transform.FindChild("Sweep/SweepContinuous").gameObject;
        m_BattleInfoSweepOneLabel = m_BattleInfoSweepOnce.transform.FindChild("SweepOnceLabel").GetComponent<UILabel>();
        m_BattleInfoSweepMoreLabel = m_BattleInfoSweepMore.transform.FindChild("SweepContinuousLabel").GetComponent<UILabel>();

        UIEventListener.Get(m_BattleInfoSweepOnce).onClick = OnBattleInfoSweepOnce;
        UIEventListener.Get(m_BattleInfoSweepMore).onClick = OnBattleInfoSweepMore;
        // Shows the owned count of the sweep item that RefreshSweepInfo reads.
        m_BattleInfoSweepItemCount = m_BattleInfo.transform.FindChild("Sweep/Sweep").GetComponent<UILabel>();
    }


    void Update()
    {
        // s_CloseHeroTrail is a one-shot static request, cleared before acting so the close runs
        // once. The views are reset to the selection list so the next open starts there.
        if (HeroTrialUIData.s_CloseHeroTrail)
        {
            HeroTrialUIData.s_CloseHeroTrail = false;
            gameObject.SetActive(false);
            m_BattleInfo.SetActive(false);
            m_BattleSelcet.SetActive(true);
        }
        // Flag 4 in slot 0 is a one-shot redraw request: it is cleared, the panel is made fully
        // opaque, and both views are redrawn from current data.
        if (HeroTrialUIData.Instance().CheckFlag(4, 0))
        {
            HeroTrialUIData.Instance().ClearFlag(4, 0);
            m_Panel.GetComponent<UIPanel>().alpha = 1f;
            RefreshBattleSelect();
            RefreshBattleInfo();
        }

        // Flag 8 in slot 0 leads out of the level scene. The level and main UIs are closed, the
        // game state becomes LOADING with argument 12, and flag 8192 is set on LevelUIData.
        if (HeroTrialUIData.Instance().CheckFlag(8, 0))
        {
            HeroTrialUIData.Instance().ClearFlag(8, 0);
            LevelUIData.Instance().s_LevelUI.ExitLevelScence();
            UIManager.Instance().CloseUI(GAMEUI.UI_LEVEL);
            UIManager.Instance().CloseUI(GAMEUI.UI_MAIN);
            GameStateManager.Instance().SetState(GAMESTATE.LOADING, 12);
            LevelUIData.Instance().SetFlag(8192, 1);
        }

        // RefreshSweepInfo writes labels only when its cached values change, so calling it every
        // frame is cheap.
        if (m_BattleInfo.gameObject.activeSelf)
        {
            RefreshSweepInfo();
        }
    }

    void OnBattleSelect(GameObject pObj)
    {
        // GetCurWeek() plus one is the week passed to IsWeekOpen here, in RefreshBattleSelect and
        // in ShowBattleTip, so all three agree on which trials are open.
        int curweek = GameManager.Instance().GetCurWeek() + 1;
        // int.Parse throws FormatException if the entry's name is not an integer. The parsed value
        // indexes m_HeroTrialInfos directly.
        int index = int.Parse(pObj.name);
        HeroTrialUIData.s_BattlesSelct = index;
        int curRace = HeroTrialUIData.Instance().GetSelectRace();
        // s_BattleRaceNew is raised only when the selected race differs from the stored one, so
        // picking the same race again does not set it.
        if (curRace != HeroTrialUIData.s_BattleRace)
        {
            HeroTrialUIData.s_BattleRace = curRace;
            HeroTrialUIData.s_BattleRaceNew = true;
    
        }

        // A trial opens when it is scheduled this week or still has attempts left (lastTime > 0).
        // Otherwise only the tip is shown, on top of the selection list, which stays visible.
        if (HeroTrialUIData.Instance().m_HeroTrialInfos[index].IsWeekOpen(curweek) ||
            HeroTrialUIData.Instance().m_HeroTrialInfos[index].lastTime > 0)
        {
            m_BattleSelcet.SetActive(false);
            ShowBattleInfo(index);
        }
        else
        {
            ShowBattleTip(index);
        }
        AudioManager.Instance().PlayUIAudio("ButtonOK");
    }

    void OnBattleSelectClose(GameObject pObj)
    {
        // Shrinking MainContents to 0.1 and re-enabling its TweenScale at factor 0 rewinds the
        // opening scale animation, so it plays from the start the next time the screen is shown.
        m_MainContens.transform.localScale = Vector3.one * 0.1f;
        m_MainContens.GetComponent<TweenScale>().enabled = true;
        m_MainContens.GetComponent<TweenScale>().tweenFactor = 0f;
        gameObject.SetActive(false);
		LevelUIData.Instance().SetFlag (1, 1);

        AudioManager.Instance().PlayUIAudio("ButtonOK");
    }

    void OnBattleInfoClose(GameObject pObj)
    {
        // Returns from the battle view to the selection list. s_SelectBattle and s_BattlesSelct
        // keep their values until the next selection.
        m_BattleInfo.SetActive(false);
        m_BattleSelcet.SetActive(true);
        AudioManager.Instance().PlayUIAudio("ButtonOK");
    }


    void OnBattleTipClose(GameObject pObj)
    {
        m_BattleTips.SetActive(false);
        AudioManager.Instance().PlayUIAudio("ButtonOK");
    }

    void OnBattleInfoHarderSelect(GameObject pObj)
    {
        // The row's child label named 0 holds the battle position written by SetBattleInfo.
        // Mathf.Abs makes a negative number positive, and the result indexes the current trial's
        // battleID; for example, a label of 2 selects battleID[2].
        int index = Mathf.Abs(int.Parse(pObj.transform.FindChild("0").GetComponent<UILabel>().text));

        hero_trial_info heroTrialInfo = HeroTrialUIData.Instance().m_HeroTrialInfos[HeroTrialUIData.s_BattlesSelct];
        HeroTrialUIData.s_SelectBattle = DataManager.GetBattleInfo(heroTrialInfo.battleID[index]);

        // The battle view is redrawn from the new s_SelectBattle first. Then every row's Select
        // marker is hidden and only the clicked row's marker is shown again.
        RefreshBattleInfo();
        for (int i = 0; i < m_BattleHarderSelect.Count; i++)
        {
            m_BattleHarderSelect[i].SetActive(false);
        }
        pObj.transform.FindChild("Select").gameObject.SetActive(true);
        AudioManager.Instance().PlayUIAudio("ButtonOK");
    }

    void OnBattleInfoSweepOnce(GameObject pObj)
    {
        // Sweeping needs three stars on the selected battle; below that an error is shown and no
        // request is sent. s_SelectBattle must be set before this runs.
        if (HeroTrialUIData.s_SelectBattle.star < 3) 
        {
            UIManager.Instance().ShowErrorUI(TextIndex.HEROTRIALUI_248_0);
            return;
        }
        // The second argument is the number of sweeps requested; this button always asks for one.
        MessageSendManager.Instance().SendProto1554(HeroTrialUIData.s_SelectBattle.id, 1);
        AudioManager.Instance().PlayUIAudio("ButtonOK");
    }

    void OnBattleInfoSweepMore(GameObject pObj)
    {
        if (HeroTrialUIData.s_SelectBattle.star < 3)
        {
            UIManager.Instance().ShowErrorUI(TextIndex.HEROTRIALUI_248_0);
            return;
        }
        // Requests as many sweeps as the trial's remaining attempts, using the value cached by
        // RefreshSweepInfo rather than reading m_HeroTrialInfos again.
        MessageSendManager.Instance().SendProto1554(HeroTrialUIData.s_SelectBattle.id, PreSaoDangTimeCount);
        AudioManager.Instance().PlayUIAudio("ButtonOK");
    }

    void OnBattleInfoEnterFight(GameObject pObj)
    {
        // Checks run in order: no attempts left, then no selected battle (nothing is shown), then
        // hero level below levelLimit. Only when all checks pass does the lineup screen open with
        // m_Panel; the click sound plays in every case.
        if (HeroTrialUIData.Instance().m_HeroTrialInfos[HeroTrialUIData.s_BattlesSelct].lastTime <= 0)
        {
            UIManager.Instance().ShowErrorUI(TextIndex.ARENAUI_788_0);
        }
        else if (HeroTrialUIData.s_SelectBattle != null)
        {
            if (HeroTrialUIData.s_SelectBattle.levelLimit > HeroData.s_heroData.m_Level)
            {
                UIManager.Instance().ShowErrorUI(TextIndex.HEROTRIALUI_288_0);
            }
            else
            {
                LevelUIData.Instance().s_LevelUI.OnClickEnterLineUpFromHeroTrial(m_Panel);
            }
        }
        AudioManager.Instance().PlayUIAudio("ButtonOK");
    }


    /// <summary>
    /// Redraws all three selection entries from m_HeroTrialInfos by index, so that list must hold
    /// at least m_BattleCount entries.
    /// </summary>
    void RefreshBattleSelect()
    {
        int curweek = GameManager.Instance().GetCurWeek() + 1;
        for (int i = 0; i < m_BattleCount; i++)
        {
            hero_trial_info battleinfo = HeroTrialUIData.Instance().m_HeroTrialInfos[i];
            if (battleinfo.IsWeekOpen(curweek) || battleinfo.lastTime > 0)
            {
                // The bracketed hex prefixes are NGUI label color codes. Open entries get white
                // and orange text with no clipping; closed ones get gray text, the GRAYHeroTrail
                // clipping mode and the lock.
                m_BattleLeftTimes[i].text = TextIndex.HEROTRIALUI_309_0+battleinfo.lastTime+TextIndex.HEROTRIALUI_309_1;
                m_BattleDates[i].text = "[ffffff]"+battleinfo.instruction;
                m_BattleNames[i].text ="[FFAE1C]" + battleinfo.name;
                m_BattleRates[i].text = TextIndex.HEROTRIALUI_311_0;
                m_BattlePanels[i].clipping = UIDrawCall.Clipping.None;
                m_BattleLock[i].SetActive(false);
            }
            else
            {
                m_BattleLeftTimes[i].text = TextIndex.HEROTRIALUI_315_0;
                m_BattleDates[i].text = "[888888]" + battleinfo.instruction;
				m_BattleNames[i].text = "[888888]" + battleinfo.name;
                m_BattleRates[i].text = TextIndex.HEROTRIALUI_317_0;
                m_BattlePanels[i].clipping = UIDrawCall.Clipping.GRAYHeroTrail;
                m_BattleLock[i].SetActive(true);
            }
            // The rate label is built from a base text for open or closed, then a race text for
            // race 1, 2 or 3, then a common suffix. Any other race value gets only the base and
            // the suffix.
            switch (battleinfo.race)
            {
                case 1:
                    m_BattleRates[i].text += TextIndex.HEROTRIALUI_324_0;
                    break;
                case 3:
                    m_BattleRates[i].text += TextIndex.HEROTRIALUI_329_0;
                    break;
                case 2:
                    m_BattleRates[i].text += TextIndex.HEROTRIALUI_334_0; 
                    break;

            }
            m_BattleRates[i].text += TextIndex.HEROTRIALUI_338_0;
        }
    }

    /// <summary>
    /// The tip's colors depend only on IsWeekOpen. OnBattleSelect reaches this method only when the
    /// trial is not open this week and has no attempts left, so the gray branch is the one shown
    /// there.
    /// </summary>
    void ShowBattleTip(int index)
    {
        m_BattleTips.SetActive(true);
        int curweek = GameManager.Instance().GetCurWeek() + 1;
        hero_trial_info battleinfo = HeroTrialUIData.Instance().m_HeroTrialInfos[index];
        m_BattleTipName.text = battleinfo.name;
        if (battleinfo.IsWeekOpen(curweek))
        {
            m_BattleTipDate.text = "[ffffaa]"+battleinfo.instruction;
            m_BattleTipRate.text = TextIndex.HEROTRIALUI_311_0;
        }
        else
        {
            m_BattleTipDate.text = "[888888]" + battleinfo.instruction;
            m_BattleTipRate.text = TextIndex.HEROTRIALUI_317_0;
        }
        switch (battleinfo.race)
        {
            case 1:
                m_BattleTipRate.text += TextIndex.HEROTRIALUI_324_0;
                break;
            case 3:
                m_BattleTipRate.text += TextIndex.HEROTRIALUI_329_0;
                break;
            case 2:
                m_BattleTipRate.text += TextIndex.HEROTRIALUI_334_0;
                break;

        }
        m_BattleTipRate.text += TextIndex.HEROTRIALUI_338_0;
        // Up to three reward slots are filled from showGoodsId; extra ids are ignored and unused
        // slots are hidden. When a goods id is not found, the slot stays visible with whatever it
        // showed before.
        for (int i = 0; i < m_BattleTipItemCount; i++)
        {
            if (i < battleinfo.showGoodsId.Count)
            {
                m_BattleTipItemQualitys[i].gameObject.SetActive(true);
                goods_base goods = DataManager.Instance().GetGoodsFromID(battleinfo.showGoodsId[i]);
                if (goods != null)
                {
                    m_BattleTipItemQualitys[i].spriteName = UtilTools.GetItemBGByQulity(goods.qualityType, goods.goodsType);
                    m_BattleTipItmeNames[i].text = goods.name;
                    m_BattleTipItemIcons[i].spriteName = goods.imageId.ToString();
                }

            }
            else
            {
                m_BattleTipItemQualitys[i].gameObject.SetActive(false);
            }
        }
    }

    /// <summary>
    /// Sets up one difficulty row. The row index is pItem's position among its siblings, and pos is
    /// the battle's position in the trial's battleID list. Example: the third child with pos 4 uses
    /// row index 2 and sprite mapBoss_Level4, and writes 4 into the label named 0, which
    /// OnBattleInfoHarderSelect parses back.
    /// </summary>
    public void SetBattleInfo(Transform pItem,int pos)
    {
        int index = 0;
        foreach (Transform child in pItem.parent)
        {
            if (child == pItem)
            {
                break;
            }
            index ++;
        }
        hero_trial_info heroTrialInfo = HeroTrialUIData.Instance().m_HeroTrialInfos[HeroTrialUIData.s_BattlesSelct];
        // The sibling index must fall inside the lists that Awake built from the Hard panel's
        // children.
        m_BattleHarderBtn[index].SetActive(true);
        m_BattleHarderBtn[index].GetComponent<UISprite>().spriteName = "mapBoss_Level"+pos.ToString();
        m_BattleHarderBtn[index].GetComponent<UISprite>().MakePixelPerfect();
        m_BattleHarderBtn[index].transform.FindChild("0").GetComponent<UILabel>().text = pos.ToString();
        
        battle_info battleInfo = DataManager.GetBattleInfo(heroTrialInfo.battleID[pos]);

        // When no battle_info exists for the id, the row's color, lock and level text keep their
        // earlier values.
        if (battleInfo != null)
        {
            // A row unlocks when the hero's level reaches levelLimit. With a limit of 30, hero
            // level 30 is open, while level 29 shows the lock and the red color.
            if (battleInfo.levelLimit <= HeroData.s_heroData.m_Level)
            {
                m_BattleHarderLevel[index].color = OpenColor;
                m_BattleHarderLock[index].SetActive(false);
            }
            else
            {
                m_BattleHarderLevel[index].color = CloseColor;
                m_BattleHarderLock[index].SetActive(true);
            }
            m_BattleHarderLevel[index].text = TextIndex.HEROTRIALUI_426_0.Replace("{x}", battleInfo.levelLimit.ToString());
           
        }
        // The Select marker is shown only when this row's battle_info is the same object as
        // s_SelectBattle.
        m_BattleHarderSelect[index].SetActive(HeroTrialUIData.s_SelectBattle == battleInfo);
       
    }

    void ShowBattleInfo(int index)
    {
        m_BattleInfo.SetActive(true);
        hero_trial_info heroTrialInfo = HeroTrialUIData.Instance().m_HeroTrialInfos[index];
        // Chooses the default difficulty. The loop stops at the first battle with zero stars, even
        // if its levelLimit is above the hero's level; otherwise it keeps the last battle whose
        // levelLimit the hero meets. Example: stars 3,3,0,0 select position 2, and stars 3,3,3
        // with limits 10,20,30 and hero level 25 select position 1.
        HeroTrialUIData.s_SelectBattle = null;
        int pos = 0;
		for (int i = 0; i < heroTrialInfo.battleID.Count; i++) {
			battle_info battleInfo = DataManager.GetBattleInfo (heroTrialInfo.battleID [i]);
			if(battleInfo != null)
			{
                if (battleInfo.star == 0)
                {
                    HeroTrialUIData.s_SelectBattle = battleInfo;
                    pos = i;
                    break;
                }
				if (battleInfo.levelLimit <=  HeroData.s_heroData.m_Level) {
					HeroTrialUIData.s_SelectBattle  = battleInfo;
                    pos = i;
				}
			}

		}
       
        // Falls back to the first battle when none qualified. battleID must hold at least one id,
        // or this index throws.
        if (HeroTrialUIData.s_SelectBattle == null) 
        {
            HeroTrialUIData.s_SelectBattle = DataManager.GetBattleInfo(heroTrialInfo.battleID[0]);
        }
      
        // The scroll view is reset and its bounds recomputed after the rows are rebuilt, so the
        // move below starts from the top and uses the new content size.
        m_BattleHeroTrialItemManager.InitGridItemGameObj(heroTrialInfo.battleID.Count);
        m_BattleHarderPanel.GetComponent<UIScrollView>().ResetPosition();
        m_BattleHarderPanel.GetComponent<UIScrollView>().InvalidateBounds();
        // Scrolls toward the chosen row: pos becomes 149 pixels per row, capped at the row count
        // times 149 minus 480. Example: 5 battles and pos 4 give 596, which is capped at 5*149-480
        // = 265.
        pos *= 149;
        pos = Mathf.Clamp(pos, 0, heroTrialInfo.battleID.Count *149 - 480);
        m_BattleHarderPanel.GetComponent<UIScrollView>().MoveRelative(Vector3.up *pos);
        
        RefreshBattleInfo();
		RefreshSweepInfo();

    }

    /// <summary>
    /// Does nothing while s_SelectBattle is null; otherwise rewrites every battle view widget from
    /// it and from the chosen trial.
    /// </summary>
    void RefreshBattleInfo()
    {
        if (HeroTrialUIData.s_SelectBattle != null)
        {
            m_BattleInfoName.text = HeroTrialUIData.s_SelectBattle.name;
            m_BattleInfoDesc.text = HeroTrialUIData.s_SelectBattle.desc;

            // Shows as many stars as the battle's star value; a value of 2 shows Star1 and Star2
            // and hides Star3.
            for (int i = 0; i < m_BattleInfoStars.Length;i++ )
            {
                m_BattleInfoStars[i].SetActive(false);
                if (i < HeroTrialUIData.s_SelectBattle.star)
                {
                    m_BattleInfoStars[i].SetActive(true);
                }
            }

            // The NPC group key is id*10000 + group; for example, id 12 with group 3 gives 120003.
            battle_npc battlenpc = (battle_npc)DataManager.s_Battle_npc[HeroTrialUIData.s_SelectBattle.id * 10000 + HeroTrialUIData.s_SelectBattle.group];
            int dex = 0;
            // Only positive NPC ids with known NpcData fill a slot, at most three. The loop that
            // follows hides any slots left over.
            for (int i = 0; i < battlenpc.npcs.Length; i++)
            { 
                if (battlenpc.npcs[i] > 0 && dex < m_BattleInfoMonsterCount)
                {
                    NpcData npcdata = NpcDataManager.Instance().GetNpcData(battlenpc.npcs[i]);
                    if (npcdata != null)
                    {
                        m_BattleInfoMonsterIcons[dex].spriteName = npcdata.m_Icon.ToString();
                        m_BattleInfoMonsterLevels[dex].text = npcdata.m_Level.ToString();
                        m_BattleInfoMonsterQualitys[dex].spriteName = UtilTools.GetHeadBGByQulity(npcdata.m_Qulity);
                        UtilTools.ResizeHeroStarNew(m_BattleInfoMonsterStars[dex], (int)npcdata.m_Star);
                        m_BattleInfoMonsterIcons[dex].gameObject.SetActive(true);
                        dex++;
                    }
               
                }
            }
            for (int i = dex; i < m_BattleInfoMonsterCount;i++ )
            {
                m_BattleInfoMonsterIcons[i].gameObject.SetActive(false);
            }

            dex = 0;
            // Reward slots follow the same pattern: only positive ids that are found fill a slot,
            // and the loop stops once three slots are filled.
            for (int i = 0; i < HeroTrialUIData.s_SelectBattle.showGoodsIds.Length;i++ )
            {
                if (HeroTrialUIData.s_SelectBattle.showGoodsIds[i] > 0)
                {
                    goods_base goods = (goods_base)DataManager.s_goods[HeroTrialUIData.s_SelectBattle.showGoodsIds[i]];
                    if (goods != null)
                    {
                        m_BattleInfoItemQualtiys[dex].gameObject.SetActive(true);
                        m_BattleInfoItemIcons[dex].spriteName = goods.imageId.ToString();
                        m_BattleInfoItemQualtiys[dex].spriteName = UtilTools.GetItemBGByQulity(goods.qualityType, goods.goodsType);
                        m_BattleInfoItemNames[dex].text = goods.name;
                        // The color lookup is passed qualityType minus one, so quality 3 requests
                        // color 2.
                        m_BattleInfoItemNames[dex].color = UtilTools.GetGoodsQualityColor(goods.qualityType-1);
                        dex++;
                        if (dex >= m_BattleInfoItemCount)
                        {
                            break;
                        }
                    }
                }
            }

            for (int i = dex; i < m_BattleInfoItemCount; i++)
            {
                m_BattleInfoItemQualtiys[i].gameObject.SetActive(false);
            }

            // Remaining attempts come from the trial, not the battle, so all difficulties of a
            // trial show the same count; the cost is per battle.
            m_BattleInfoLeftTime.text = HeroTrialUIData.Instance().m_HeroTrialInfos[HeroTrialUIData.s_BattlesSelct].lastTime.ToString();
            m_BattleInfoCost.text = HeroTrialUIData.s_SelectBattle.consumePower.ToString();

            // The grids are enabled and repositioned so the shown slots are laid out again after
            // others were hidden.
            m_BattleInfoItemGrid.enabled = true;
            m_BattleInfoMonsterGrid.enabled = true;
            m_BattleInfoItemGrid.Reposition();
            m_BattleInfoMonsterGrid.Reposition();
        }
    }

	void RefreshSweepInfo()
	{
		// Update calls this every frame while the battle view is open, so labels are rewritten
		// only when their source values change. The sweep item count comes from goods id 8000 in
		// s_goods.
		int count = ((goods_base)DataManager.s_goods[8000]).countNumber;
        if (PreSaoDangCount != count)
        {
            PreSaoDangCount = count;
            if (m_BattleInfoSweepItemCount != null)
            {
                m_BattleInfoSweepItemCount.text = count.ToString();
            }
        }

        if (PreSaoDangTimeCount != HeroTrialUIData.Instance().m_HeroTrialInfos[HeroTrialUIData.s_BattlesSelct].lastTime)
        {
            PreSaoDangTimeCount = HeroTrialUIData.Instance().m_HeroTrialInfos[HeroTrialUIData.s_BattlesSelct].lastTime;
            if (m_BattleInfoSweepMoreLabel != null)
            {
                m_BattleInfoSweepMoreLabel.text = TextIndex.CAMPAIGNDETAILUI_488_0 + PreSaoDangTimeCount + TextIndex.MESSAGEHANDLE_1382_1;
            }
            if (m_BattleInfoSweepOneLabel != null)
            {
                // The single-sweep label shows 1 whenever more than one attempt remains, else the
                // actual count. With 5 left, the continuous label shows 5 and the single label 1;
                // with 0 left, both show 0.
                if (PreSaoDangTimeCount > 1)
                {
                    m_BattleInfoSweepOneLabel.text = TextIndex.CAMPAIGNDETAILUI_488_0 + "1" + TextIndex.MESSAGEHANDLE_1382_1;
                }
                else
                {
                    m_BattleInfoSweepOneLabel.text = TextIndex.CAMPAIGNDETAILUI_488_0 + PreSaoDangTimeCount + TextIndex.MESSAGEHANDLE_1382_1;
                }
            }
        }
	}

    private void OnClickGoodsItemDetail(GameObject pObj)
    {
        // Maps the clicked slot back to a goods id. The slot name is its position, counted over
        // positive entries of showGoodsIds only, the same ids RefreshBattleInfo used. Example: ids
        // 0, 501, 0, 702 with slot 1 give 702. If no entry matches, -1 is passed to ShowGoodsInfo.
        int tIndex = int.Parse(pObj.name);
        int tGoodId = -1;
        int index = 0;
        for (int i = 0; i < HeroTrialUIData.s_SelectBattle.showGoodsIds.Length; i++)
        {
            if (HeroTrialUIData.s_SelectBattle.showGoodsIds[i] > 0)
            {
                if (index == tIndex)
                {
                    tGoodId = HeroTrialUIData.s_SelectBattle.showGoodsIds[i];
                    break;
                }
                index++;
            }
        }

        UIManager.Instance().ShowGoodsInfo(tGoodId);
        AudioManager.Instance().PlayUIAudio("ButtonOK");
    }
}
