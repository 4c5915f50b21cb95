/*
 * Shows one selectable hero card in the line-up grid and decides whether a tap adds, removes or
 * refuses that hero. On enable, the card takes the LevelSelectData at its slot index from the list
 * matching the current range type and line-up function, and hides itself when there is none.
 * Update polls global state: a range change picks the card's data again, and a change in
 * population, player level or gold re-evaluates the cover mask. RefreshName encodes level, quality
 * and star into the object name for grid ordering. A card named "0" gets the helper finger and tip
 * and skips the population and count limits. OnClickItem applies refusal checks close to
 * RefreshPopulation's cover rules before calling LineUpUIData.AddLineUpHero.
 */
using UnityEngine;

public class LineUpItemUI : MonoBehaviour
{
    //父类Grid
    public UIGrid m_ParentGrid;
    //当前的对象
    public GameObject m_ItemObj;
    //品质图标
    public UISprite m_QualitySprite;
    //战力图标
    public GameObject m_MeatObj;
    //星级图标
    public GameObject m_StarObj;
    //等级图标
    public UILabel m_LevelLabel;
    //已经被选择至上阵列表
    public GameObject m_SelectedObj;
    //被遮罩至上部分，用于暗色显示某些可能不能上阵的卡牌
    public GameObject m_CoverObj;
    //遮罩状态下显示的文字
    public UILabel m_CoverTipLabel;
    //血条
    public UIProgressBar m_HpSprite;
    //当前消耗
    public UILabel m_MoneyLabel;
    //引导对象
    public GameObject m_HelperFinger;
    //引导
    public GameObject m_HelperTip;

    //对应每一个头像的卡片数据
    public LevelSelectData m_Hero;
    //当前的列表类型
    public LineUpRangType m_LineUpRangeType;
    //上次刷新战力时所使用的战力
    public float m_Populations;
    //上次刷新时的钱
    public int m_Money;
    /// <summary>
    /// -1 means unassigned; Init then takes the index of the grid's last child.
    /// </summary>
    public int m_Index = -1;
    public int m_Level;
    void OnEnable()
    {
        if (m_ItemObj == null)
        {
            Init();
        }
        // The range type is cached before refreshing, so the first Update does not refresh again.
        m_LineUpRangeType = LineUpUIData.s_LineUpRangeType;
        RefreshLevelSelectData();
    }

    //初始化
    private void Init()
    {
        if (m_Index == -1)
        {
            // If the grid has six children when this card initialises, its index becomes 5.
            m_Index = LineUpUIData.m_LineUpGrid.transform.childCount - 1;
        }
        m_ItemObj = gameObject;
        m_ParentGrid = transform.parent.GetComponent<UIGrid>();
        m_QualitySprite = m_ItemObj.transform.FindChild("Bg").GetComponent<UISprite>();
        m_MeatObj = m_ItemObj.transform.FindChild("meat").gameObject;
        m_StarObj = m_ItemObj.transform.FindChild("Start").gameObject;
        m_LevelLabel = m_ItemObj.transform.FindChild("Level").GetComponent<UILabel>();
        m_SelectedObj = m_ItemObj.transform.FindChild("SelectBg").gameObject;
        m_CoverObj = m_ItemObj.transform.FindChild("Cover").gameObject;
        m_CoverTipLabel = m_CoverObj.transform.FindChild("Label").GetComponent<UILabel>();
        m_HpSprite = m_ItemObj.transform.FindChild("hp").GetComponent<UIProgressBar>();
        m_MoneyLabel = m_ItemObj.transform.FindChild("Money").GetComponent<UILabel>();

        // Clicks arrive through NGUI's UIEventListener rather than an OnClick message.
        UIEventListener.Get(m_ItemObj).onClick = OnClickItem;
    }

    private void Update()
    {
        if (m_LineUpRangeType != LineUpUIData.s_LineUpRangeType)
        {
            m_LineUpRangeType = LineUpUIData.s_LineUpRangeType;
            RefreshLevelSelectData();
        }
        // These cached values are compared each frame, and any change reruns only the cover logic;
        // m_Level tracks the player's level, not the card's.
        if (m_Populations != LineUpUIData.s_Populations ||
            m_Level != HeroData.s_heroData.m_Level ||
            m_Money != HeroData.s_heroData.m_Gold)
        {
            m_Money = HeroData.s_heroData.m_Gold;
            m_Populations = LineUpUIData.s_Populations;
            m_Level = HeroData.s_heroData.m_Level;
            RefreshPopulation();
        }
        RefreshHelper();
    }

    //刷新字典
    private void RefreshLevelSelectData()
    {
        // Cleared first, so a slot with no entry ends up hidden; the non-trial lists are checked
        // against m_Index before indexing.
        m_Hero = null;
        if (m_LineUpRangeType == LineUpRangType.Main)
        {
            if (LevelSelectDataManager.m_SelectLineupFunction == LINE_UP_FUNCTION.HERO_TRIAL)
            {
                m_Hero = LevelSelectDataManager.m_LevelSelectRaceData[HeroTrialUIData.Instance().GetSelectRace()][m_Index];
            }
            else
            {
                if (LevelSelectDataManager.m_LevelSelectData.Count > m_Index)
                {
                    m_Hero = LevelSelectDataManager.m_LevelSelectData[m_Index];                    
                }
            }
        }
        else if (m_LineUpRangeType == LineUpRangType.Near)
        {
            if (LevelSelectDataManager.m_SelectLineupFunction == LINE_UP_FUNCTION.HERO_TRIAL)
            {
                m_Hero = LevelSelectDataManager.m_LevelFirstLineRaceData[HeroTrialUIData.Instance().GetSelectRace()][m_Index];
            }
            else
            {
                if (LevelSelectDataManager.m_LevelFirstLineData.Count > m_Index)
                {
                    m_Hero = LevelSelectDataManager.m_LevelFirstLineData[m_Index];
                }
            }
        }
        else if (m_LineUpRangeType == LineUpRangType.Far)
        {
            if (LevelSelectDataManager.m_SelectLineupFunction == LINE_UP_FUNCTION.HERO_TRIAL)
            {
                m_Hero = LevelSelectDataManager.m_LevelSecondLineRaceData[HeroTrialUIData.Instance().GetSelectRace()][m_Index];
            }
            else
            {
                if (LevelSelectDataManager.m_LevelSecondLineData.Count > m_Index)
                {
                    m_Hero = LevelSelectDataManager.m_LevelSecondLineData[m_Index];
                }
            }
        }
        else if (m_LineUpRangeType == LineUpRangType.Guild)
        {
            if (LevelSelectDataManager.m_SelectLineupFunction == LINE_UP_FUNCTION.HERO_TRIAL)
            {
                m_Hero = LevelSelectDataManager.m_LevelSelectGuideRaceData[HeroTrialUIData.Instance().GetSelectRace()][m_Index];
            }
            else
            {
                if (LevelSelectDataManager.m_LevelSelectGuildData.Count > m_Index)
                {
                    // Guild data is read through its Values collection, so the card takes the
                    // m_Index-th value in enumeration order; index 2 takes the third.
                    int i = 0;

                    foreach (LevelSelectData pSelectData in LevelSelectDataManager.m_LevelSelectGuildData.Values)
                    {
                        if (i == m_Index)
                        {
                            m_Hero = pSelectData;
                            break;
                        }
                        i++;
                    }
                }
            }
        }
        //如果没有数据，直接隐藏
        if (m_Hero == null)
        {
            // Update does not run on an inactive object, so the card shows again only if something
            // re-enables it, which reruns OnEnable.
            gameObject.SetActive(false);
            return;
        }
        RefreshAll();
    }


    /// <summary>
    /// 刷新所有数据
    /// </summary>
    private void RefreshAll()
    {
        if (m_Hero == null)
        {
            return;
        }
        RefreshName();
        RefreshPopulation();
        
        m_ItemObj.GetComponent<UISprite>().spriteName = m_Hero.m_Icon.ToString();

        m_QualitySprite.spriteName = UtilTools.GetHeadBGByQulity(m_Hero.GetQulity());

        UtilTools.ResizeHeroStarNew(m_StarObj, m_Hero.GetStar());

        m_LevelLabel.text = m_Hero.GetLevel().ToString();

        if (LevelSelectDataManager.m_SelectLineupFunction == LINE_UP_FUNCTION.TBC)
        {            
            m_HpSprite.gameObject.SetActive(true);
			// The stored hp is divided by 10000, so a value of 5000 fills half the bar.
			m_HpSprite.value = TbcUIData.Instance ().GetHeroHp (m_Hero.m_CaseID) / 10000f;
        }
        else
        {
            m_HpSprite.gameObject.SetActive(false);
        }

        if (LineUpUIData.s_LineUpRangeType == LineUpRangType.Guild)
        {
            m_MoneyLabel.gameObject.SetActive(true);
            m_MoneyLabel.text = m_Hero.m_HireCost.ToString();            
        }
        else
        {
            m_MoneyLabel.gameObject.SetActive(false);
        }

        // Population becomes full and half icons over the meat children. For 2.5 with four
        // children: full (i=1), full (i=2), half (i=2.5), hidden.
        float i = 0;
        //静态数据内配置的战力值，显示，可以使用整数或者半整数
        foreach (Transform pTrans in m_MeatObj.transform)
        {
            if (i + 1.0f <= m_Hero.m_population)
            {
                pTrans.gameObject.SetActive(true);
                pTrans.GetComponent<UISprite>().spriteName = "MainUI_power";
                i++;
            }
            else if (i + 0.5f <= m_Hero.m_population)
            {
                pTrans.gameObject.SetActive(true);
                pTrans.GetComponent<UISprite>().spriteName = "MainUI_powerHaft";
                i += 0.5f;
            }
            else
            {
                pTrans.gameObject.SetActive(false);
            }
        }
    }

    /// <summary>
    /// 刷新名字
    /// </summary>
    private void RefreshName()
    {
        if (m_Hero == null)
        {
            return;
        }
        // A higher level, quality or star gives a smaller number; level 30, quality 4, star 3
        // gives 70*10000 + 6*100 + 7 = 700607. repositionNow asks the parent UIGrid to lay out
        // again.
        m_ItemObj.name = ((100 - m_Hero.GetLevel()) * 10000 + (10 - m_Hero.GetQulity()) * 100 + (10 - m_Hero.GetStar())).ToString();
        m_ParentGrid.repositionNow = true;
    }

    /// <summary>
    /// 刷新战力信息
    /// </summary>
    private void RefreshPopulation()
    {
        if (m_Hero == null)
        {
            return;
        }
        //当前战力可支持的战力
        float pCanAddPopulations = LineUpUIData.s_MaxPopulation - LineUpUIData.s_Populations;

        // The first matching branch wins. Only the first three branches show tip text, and only
        // the lined-up case shows the selected background.
        m_SelectedObj.SetActive(false);
        //如果已经被选择，显示遮罩
        if (LevelSelectDataManager.IsLineUp(m_Hero))
        {
            m_CoverObj.SetActive(true);
            m_CoverTipLabel.gameObject.SetActive(true);
            m_CoverTipLabel.text = TextIndex.LINEUPUI_323_0;
            m_SelectedObj.SetActive(true);
        }
        //如果在TBC中 且 当期英雄血量为0，显示遮罩
        else if (LevelSelectDataManager.m_SelectLineupFunction == LINE_UP_FUNCTION.TBC && TbcUIData.Instance().GetHeroHp(m_Hero.m_CaseID) <= 0)
        {
            m_CoverObj.SetActive(true);
            m_CoverTipLabel.gameObject.SetActive(true);
            m_CoverTipLabel.text = TextIndex.LINEUPUI_342_0;
        }
        //如果在世界树中 且 当前英雄受限，显示遮罩
        else if (LevelSelectDataManager.m_SelectLineupFunction == LINE_UP_FUNCTION.World_Tree && WorldTreeUIdata.IsWorldTreeHeroLimited(m_Hero.m_CaseID))
        {
            m_CoverObj.SetActive(true);
            m_CoverTipLabel.gameObject.SetActive(true);
            m_CoverTipLabel.text = TextIndex.LINEUPUI_344_0;
        }
        //如果招募所需要的金钱已经超出了持有的金钱，显示遮罩
        else if (m_Hero.m_HireCost > HeroData.s_heroData.m_Gold)
        {
            m_CoverObj.SetActive(true);
            m_CoverTipLabel.gameObject.SetActive(false);
        }
        //如果当前是tbc雇佣 且 已经有雇佣英雄 且 当前英雄也不是已经雇佣的英雄
        else if (LevelSelectDataManager.m_SelectLineupFunction == LINE_UP_FUNCTION.TBC && LineUpUIData.s_LineUpRangeType == LineUpRangType.Guild && TbcUIData.Instance().m_TbcHireHeroInfo.heroId != -1 && TbcUIData.Instance().m_TbcHireHeroInfo.heroId != m_Hero.m_CaseID)
        {
            m_CoverObj.SetActive(true);
            m_CoverTipLabel.gameObject.SetActive(false);
        }
        //如果招募所需要的战力已经越级了现有的战力 且 不是激活的状态，显示遮罩
        else if ((pCanAddPopulations < m_Hero.m_population || LineUpUIData.IsLineUpNumberMax()) && m_ItemObj.name != "0")
        {
            m_CoverObj.SetActive(true);
            m_CoverTipLabel.gameObject.SetActive(false);
        }
        //如果是雇佣 且 已经被雇佣过，直接显示遮罩
        else if (m_LineUpRangeType == LineUpRangType.Guild && LevelSelectDataManager.CheckLineUpExistGuild())
        {
            m_CoverObj.SetActive(true);
            m_CoverTipLabel.gameObject.SetActive(false);
        }
        //如果是雇佣 且 当前这个卡不能雇佣，显示遮罩
        else if (m_LineUpRangeType == LineUpRangType.Guild && !m_Hero.m_HireAble
            && !(LevelSelectDataManager.m_SelectLineupFunction == LINE_UP_FUNCTION.TBC
                && TbcUIData.Instance().m_TbcHireHeroInfo.heroId == m_Hero.m_CaseID))
        {
            m_CoverObj.SetActive(true);
            m_CoverTipLabel.gameObject.SetActive(false);
        }
        //检测是否可以进化
        else if (LevelSelectDataManager.Instance().GetLineUpHeroDataByTID(m_Hero.m_ID) != null && LevelSelectDataManager.Instance().GetLineUpHeroDataByTID(m_Hero.m_ID).m_CaseID != m_Hero.m_CaseID)
        {
            // Covered when GetLineUpHeroDataByTID returns an entry for this m_ID whose m_CaseID
            // differs from this card's.
            m_CoverObj.SetActive(true);
            m_CoverTipLabel.gameObject.SetActive(false);            
        }
        else
        {
            m_CoverObj.SetActive(false);
        }
    }

    //检测是否有引导
    private void RefreshHelper()
    {
        // Helper objects are created once, from asset bundles, for the card named "0", then
        // parented to it and reused; other cards only hide existing helpers.
        if (m_ItemObj.name == "0")
        {
            //检测是否有引导对象，没有实例化引导对象
            if (m_HelperFinger == null)
            {
                m_HelperFinger = Instantiate(ResManager.Instance().LoadUIDataAssetBundleImmediately(TextManager.GetUIDataPath("UI/UIData/UI_ShouZhi"))) as GameObject;
                m_HelperTip = Instantiate(ResManager.Instance().LoadUIDataAssetBundleImmediately(TextManager.GetUIDataPath("UI/UIData/UI_LineUpHelperUI"))) as GameObject;
                
                m_HelperFinger.transform.parent = m_ItemObj.transform;
                m_HelperTip.transform.parent = m_ItemObj.transform;
                UtilTools.InitGameObject(m_HelperFinger);
                UtilTools.InitGameObject(m_HelperTip);
                m_HelperFinger.AddComponent<GuideFlame>();
            }
            m_HelperTip.SetActive(true);
            // Once the finger is hidden, the global flag is cleared, so the finger stays off even
            // after the hero leaves the line-up.
            if (LevelUIData.s_bShowLevelHeperFinger && !LevelSelectDataManager.IsLineUp(m_Hero))
            {
                m_HelperFinger.SetActive(true);
            }
            else
            {
                LevelUIData.s_bShowLevelHeperFinger = false;
                m_HelperFinger.SetActive(false);
            }
        }
        else if (m_HelperFinger != null)
        {
            m_HelperFinger.SetActive(false);
            m_HelperTip.SetActive(false);
        }
    }

    //点击头像，发送3DLINEUP消息，3DLINEUPS消息（动作背景音乐）
    void OnClickItem(GameObject pObj)
    {
        // The camera move starts before the null check, so it runs even for an empty card.
        LevelUIData.Instance().s_LevelUI.StartMoveLineUpCamera();
        if (m_Hero == null)
        {
            return;
        }
        // Clears any touch-selected hero before acting on the card.
        LevelLineUpTouchManager.UnSelect();
        //当前战力可支持的战力
        float pCanAddPopulations = LineUpUIData.s_MaxPopulation - LineUpUIData.s_Populations;

        // While this hero is lining up, the tap only plays the button sound.
        if (LineUpUIData.CheckHeroLining(m_Hero))
        {
            ;
        }
        //如果已经被选择，取消选择
        else if (LevelSelectDataManager.IsLineUp(m_Hero))
        {
            // Tapping a hero that is already lined up removes it.
            LineUpUIData.RemoveLineUpHero(m_Hero);
        }
        //如果在TBC中 且 当期英雄血量为0，显示提示
        else if (LevelSelectDataManager.m_SelectLineupFunction == LINE_UP_FUNCTION.TBC && TbcUIData.Instance().GetHeroHp(m_Hero.m_CaseID) <= 0)
        {
            PopMsgData.Instance().ShowPopMsg(TextIndex.LINEUPUI_469_0, null, 1);
        }
        //如果在世界树中 且 当前英雄受限，显示提示
        else if (LevelSelectDataManager.m_SelectLineupFunction == LINE_UP_FUNCTION.World_Tree && WorldTreeUIdata.IsWorldTreeHeroLimited(m_Hero.m_CaseID))
        {
            PopMsgData.Instance().ShowPopMsg(TextIndex.LINEUPUI_470_0, null, 1);
        }
        //如果当前是tbc雇佣 且 已经有雇佣英雄 且 当前英雄也不是已经雇佣的英雄
        else if (LevelSelectDataManager.m_SelectLineupFunction == LINE_UP_FUNCTION.TBC && LineUpUIData.s_LineUpRangeType == LineUpRangType.Guild && TbcUIData.Instance().m_TbcHireHeroInfo.heroId != -1 && TbcUIData.Instance().m_TbcHireHeroInfo.heroId != m_Hero.m_CaseID)
        {
            PopMsgData.Instance().ShowPopMsg(TextIndex.LINEUPUI_476_0, null, 1);
        }
        //如果上阵人数已满 且 不是激活
        else if (LineUpUIData.IsLineUpNumberMax() && m_ItemObj.name != "0")
        {
            PopMsgData.Instance().ShowPopMsg(TextIndex.LINEUPUI_480_0, null, 1);
        }
        //如果人物的战力超出了队伍的可调动战力 且 不是被激活
        else if (pCanAddPopulations < m_Hero.m_population && m_ItemObj.name != "0")
        {
            PopMsgData.Instance().ShowPopMsg(TextIndex.LINEUPUI_484_0, null, 1);
        }
        //如果是雇佣 且 已经被雇佣过，显示提示
        else if (m_LineUpRangeType == LineUpRangType.Guild && LevelSelectDataManager.CheckLineUpExistGuild())
        {
            PopMsgData.Instance().ShowPopMsg(TextIndex.LINEUPUI_489_0, null, 1);
        }
        //如果是雇佣 且 当前这个卡不能雇佣，显示提示
        else if (m_LineUpRangeType == LineUpRangType.Guild && !m_Hero.m_HireAble
            && !(LevelSelectDataManager.m_SelectLineupFunction == LINE_UP_FUNCTION.TBC
                && TbcUIData.Instance().m_TbcHireHeroInfo.heroId == m_Hero.m_CaseID))
        {
            PopMsgData.Instance().ShowPopMsg(m_Hero.m_HireInfo, null, 1);
        }
        //检测是否可以进化
        else if (LevelSelectDataManager.Instance().GetLineUpHeroDataByTID(m_Hero.m_ID) != null && LevelSelectDataManager.Instance().GetLineUpHeroDataByTID(m_Hero.m_ID).m_CaseID != m_Hero.m_CaseID)
        {
            PopMsgData.Instance().ShowPopMsg(TextIndex.LINEUPUI_502_0, null, 1);
        }
        //如果购买的钱不够用 直接显示
        else if (m_Hero.m_HireCost > HeroData.s_heroData.m_Gold)
        {
            // Gold is checked last here but earlier in RefreshPopulation, so a card covered for
            // gold can report a different refusal.
            PopMsgData.Instance().ShowPopMsg(TextIndex.LINEUPUI_506_0, null, 1);
        }
        //否则会向队列里添加了卡片
        else
        {
            // -1 from AddLineUpHero means the add failed; any other value loads the model from
            // "Actor/<ResID>/<ResID>".
            bool pRefreshLineUpScene = LineUpUIData.AddLineUpHero(m_Hero,false) != -1;

            if (pRefreshLineUpScene)
            {
                //发送3DLINEUP消息
                ResManager.Instance().LoadLineupActor("Actor/" + m_Hero.m_ResID + "/" + m_Hero.m_ResID, m_Hero);                
            }            
            else
            {
                PopMsgData.Instance().ShowPopMsg(TextIndex.LINEUPUI_517_0, null, 1);
            }
            
            //检查其他上阵卡牌是否激活
            ActorInfo.GetAllLineups(LevelSelectDataManager.LineupPanelHeroData);
            // Runs even when the add failed: line-up activation is recomputed and the tip rebuilt.
            // LineUpHeroUI shows and clears the tip when its slide-in ends.
            m_Hero.m_TipString = string.Empty;
            if (m_Hero.m_ActiveLineUps.size > 0)
            {
                string Temp = string.Empty;
                Temp += TextIndex.LINEUP_ACTIVE;
                for (int i = 0; i < m_Hero.m_ActiveLineUps.size; i++)
                {
                    int lineUpID = m_Hero.m_ActiveLineUps[i];
                    int activeQuality = m_Hero.m_ActiveLineUpQulitys[i];
                    
                    LineUpData pLineUp = ActorDataManager.Instance().GetLineUpData(lineUpID);

                    // Each active line-up name is wrapped in NGUI color markup for its activation
                    // quality and closed with [-].
                    Temp += "[" + UtilTools.EncodeColor(UtilTools.GetQualityColor(activeQuality)) + "]" + pLineUp.Name + " [-]";
                }
                m_Hero.m_TipString = Temp;
            }
        }
        // Plays for every tap that gets past the null check, refusals included.
        AudioManager.Instance().PlayUIAudio("ButtonOK");
    }

}
