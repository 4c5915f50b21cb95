/*
 * Drives the map-boss screen. Init caches labels, panels and buttons by child path and order, and
 * Update polls flag bits on MapMonsterUIData to redraw, show a cover, hide itself or leave the
 * level. RefreshPanel draws the boss list and RefreshTime counts it down every frame. Clicking a
 * boss stores its index in s_Index and asks the server for its battles, and the reply triggers
 * RefreshBattle. Fight and sweep buttons take the battle index from the button's or its parent's
 * name, then check power, level, stars and attempts before acting.
 */
using UnityEngine;
using mapboss;
using common;

public class MapMonsterUI : MonoBehaviour
{
    /// <summary>
    /// Fixed number of boss slots. The arrays below, and every index into them, assume at most this
    /// many bosses and Battles children.
    /// </summary>
    public const int m_BattleCount = 4;

    GameObject m_Panel;
    GameObject m_Cover;

    public GameObject m_MainContens;

    public GameObject m_BattleSelcet;
    public GameObject m_Battles;
    public GameObject m_BattleSelectClose;
    public GameObject m_BattleTips;
    public GameObject m_Help;

    public UILabel[] m_BattleLeftTimes = new UILabel[m_BattleCount];
    public UILabel[] m_BattleInfos = new UILabel[m_BattleCount];
    public UILabel[] m_BattleNames = new UILabel[m_BattleCount];
    public GameObject[] m_BattleComments = new GameObject[m_BattleCount];
    public UILabel[] m_BattleLevels = new UILabel[m_BattleCount];

    public UIPanel[] m_BattlePanels = new UIPanel[m_BattleCount];

    public UILabel m_BattleBossTittle;
    public UILabel m_BattleBossName;
    public UILabel m_BattleBossLeftTime;
    public UILabel m_BattleBossTili;
    public GameObject m_BattleBossClose;

    public UIPanel[] m_BattleBossBattlePanels;
    public UISprite[] m_BattleBossBattleIcons;
    public UILabel[] m_BattleBossBattleLevel;
    public UISprite[] m_BattleBossBattleSweep;
    public UILabel[] m_BattleBossBattleSweepLabel;
    /// <summary>
    /// For each battle slot, three star objects filled from the slot's third child.
    /// </summary>
    public GameObject[][] m_BattleBossBattleStars;

    void Init()
    {
        Transform trans = transform;
        m_Panel = transform.FindChild("Panel").gameObject;
        m_Cover = transform.FindChild("Cover").gameObject;

        m_MainContens = trans.FindChild("Panel/CenterOffset/MainContents").gameObject;

        m_BattleSelcet = m_MainContens.transform.FindChild("BattleSelect").gameObject;
        m_Battles = m_BattleSelcet.transform.FindChild("Battles").gameObject;
        m_BattleSelectClose = m_BattleSelcet.transform.FindChild("Cancle/Cancle").gameObject;
        m_BattleTips = m_BattleSelcet.transform.FindChild("Tips").gameObject;
        m_Help = m_BattleSelcet.transform.FindChild("Help").gameObject;
        UIEventListener.Get(m_BattleSelectClose).onClick = OnClose;
        UIEventListener.Get(m_Help).onClick = OnHelp;
        // Slots are filled in child order, so the Nth child of Battles backs boss N.
        // OnBattleSelect instead reads the index from the child's name.
        int tag = 0;
        foreach (Transform child in m_Battles.transform)
        {
            m_BattlePanels[tag] = child.FindChild("Panel").GetComponent<UIPanel>();
            m_BattleLeftTimes[tag] = child.FindChild("FightTime").GetComponent<UILabel>();
            m_BattleInfos[tag] = child.FindChild("Info").GetComponent<UILabel>();
            m_BattleNames[tag] = child.FindChild("Name").GetComponent<UILabel>();
            m_BattleComments[tag] = child.FindChild("Tip").gameObject;
            m_BattleLevels[tag] = child.FindChild("Level").GetComponent<UILabel>();
            m_BattleNames[tag] = child.FindChild("Name").GetComponent<UILabel>();

            UIEventListener.Get(child.gameObject).onClick = OnBattleSelect;

            tag += 1;
        }

        m_BattleBossTittle = m_BattleTips.transform.FindChild("Name").GetComponent<UILabel>();
        m_BattleBossName = m_BattleTips.transform.FindChild("Boss/Name").GetComponent<UILabel>();
        m_BattleBossLeftTime = m_BattleTips.transform.FindChild("LeftTime").GetComponent<UILabel>();
        m_BattleBossTili = m_BattleTips.transform.FindChild("Tili").GetComponent<UILabel>();
        m_BattleBossClose = m_BattleTips.transform.FindChild("Close").gameObject;

        UIEventListener.Get(m_BattleBossClose).onClick = OnBattleClose;

        // These arrays are sized from the children of ItemIcon, so the prefab sets their count,
        // not m_BattleCount.
        Transform trans2 = m_BattleTips.transform.FindChild("ItemInfo/ItemIcon").transform;
        m_BattleBossBattlePanels = new UIPanel[trans2.childCount];
        m_BattleBossBattleIcons = new UISprite[trans2.childCount];
        m_BattleBossBattleLevel = new UILabel[trans2.childCount];
        m_BattleBossBattleSweep = new UISprite[trans2.childCount];
        m_BattleBossBattleSweepLabel = new UILabel[trans2.childCount];
        m_BattleBossBattleStars = new GameObject[trans2.childCount][];
        tag = 0;
        foreach (Transform child in trans2)
        {
            m_BattleBossBattlePanels[tag] = child.GetComponent<UIPanel>();
            m_BattleBossBattleIcons[tag] = child.GetChild(0).GetComponent<UISprite>();
            m_BattleBossBattleLevel[tag] = m_BattleBossBattleIcons[tag].transform.GetChild(0).GetComponent<UILabel>();
            m_BattleBossBattleSweep[tag] = child.GetChild(1).GetComponent<UISprite>();
            m_BattleBossBattleStars[tag] = new GameObject[3];

            Transform tran2 = child.GetChild(2);
            int t = 0;
            // Each child of the star row holds its lit star as its first child. The array has room
            // for three.
            foreach (Transform tran3 in tran2)
            {
                m_BattleBossBattleStars[tag][t] = tran3.GetChild(0).gameObject;
                t++;
            }


            m_BattleBossBattleSweepLabel[tag] = m_BattleBossBattleSweep[tag].GetComponentInChildren<UILabel>();

            // All icons share one handler and all sweep buttons share another. OnFight parses the
            // icon's name and OnSweep the slot's name to find the battle index.
            UIEventListener.Get(m_BattleBossBattleIcons[tag].gameObject).onClick = OnFight;
            UIEventListener.Get(m_BattleBossBattleSweep[tag].gameObject).onClick = OnSweep;

            tag += 1;
        }

        // The battle detail stays hidden until a boss is picked and RefreshBattle runs.
        m_BattleTips.SetActive(false);
    }

    void OnEnable()
    {
        // m_Panel is null only before the first Init, so caching happens once per component.
        if (m_Panel == null)
        {
            Init();
        }

        // A close requested while the screen was inactive is applied at once by hiding again.
        if (MapMonsterUIData.Instance().CheckFlag(1, 0))
        {
            transform.gameObject.SetActive(false);
            MapMonsterUIData.Instance().ClearFlag(1, 0);
        }

        // Restarts the open animation from 10% scale each time the screen is shown.
        m_MainContens.transform.localScale = Vector3.one * 0.1f;
        m_MainContens.GetComponent<TweenScale>().enabled = true;
        m_MainContens.GetComponent<TweenScale>().tweenFactor = 0.0f;
    }

    void OnDisable()
    {
    }

    void Update()
    {
        // Flag 4 is raised when a new boss list arrives.
        if (MapMonsterUIData.Instance().CheckFlag(4, 0))
        {
            m_Panel.GetComponent<UIPanel>().alpha = 1;
            RefreshPanel();

            // Toggling the selection object off and on re-runs OnDisable and OnEnable of the
            // components beneath it.
            m_BattleSelcet.SetActive(false);
            m_BattleSelcet.SetActive(true);

            MapMonsterUIData.Instance().ClearFlag(4, 0);
        }

        if (MapMonsterUIData.Instance().CheckFlag(8, 0))
        {
            RefreshBattle();
            MapMonsterUIData.Instance().ClearFlag(8, 0);
        }

        // Flags 32 and 64 show and hide the input cover. If both are set in one frame, 64 wins
        // because it is handled second.
        if (MapMonsterUIData.Instance().CheckFlag(32, 0))
        {
            MapMonsterUIData.Instance().ClearFlag(32, 0);
            m_Cover.SetActive(true);
        }

        if (MapMonsterUIData.Instance().CheckFlag(64, 0))
        {
            MapMonsterUIData.Instance().ClearFlag(64, 0);
            m_Cover.SetActive(false);
        }

        // Flag 16 leaves the level scene, closes the level and main UIs and switches to loading a
        // map-monster stage. It is handled before flag 1.
        if (MapMonsterUIData.Instance().CheckFlag(16, 0))
        {
            LevelUIData.Instance().s_LevelUI.ExitLevelScence();

            UIManager.Instance().CloseUI(GAMEUI.UI_LEVEL);
            UIManager.Instance().CloseUI(GAMEUI.UI_MAIN);

            GameStateManager.Instance().SetState(GAMESTATE.LOADING, (int)LOAD_TYPE.LT_MAPMONSTER);
            MapMonsterUIData.Instance().ClearFlag(16, 0);
            LevelUIData.Instance().SetFlag(8192, 1);


        }

        if (MapMonsterUIData.Instance().CheckFlag(1, 0))
        {
            transform.gameObject.SetActive(false);
            MapMonsterUIData.Instance().ClearFlag(1, 0);
        }

        // Runs every frame, including frames where RefreshPanel just drew, and overwrites the
        // left-time labels.
        RefreshTime();
    }


    void RefreshTime()
    {
        for (int i = 0; i < MapMonsterUIData.s_MapInfo.bossInfo.size; ++i )
        {
            MapBossItem item = MapMonsterUIData.s_MapInfo.bossInfo[i];

            // A boss in cooldown with attempts left shows the time until entry, e.g. cd 12.6
            // rounds to 13 seconds. The cooldown only ticks in this branch, so it stops while no
            // attempts remain.
            if (item.cd > 0.0f && item.leftTime > 0)
            {
                int secondTime = Mathf.RoundToInt(item.cd);
                m_BattleLeftTimes[i].text = TextIndex.AFTER_TIME_X_ENTER.Replace("[x]", UtilTools.GetTimeStr1(secondTime));

                item.cd -= Time.deltaTime;
            }
            else if (item.levelLimit > HeroData.s_heroData.m_Level)
            {
                // Locked bosses show the not-open text, and the others show their remaining
                // attempt count.
                m_BattleLeftTimes[i].text = TextIndex.MAPMONSTERUI_WEIKAIFANG;
            }
            else
            {
                m_BattleLeftTimes[i].text = TextIndex.LEFT_TIME_X.Replace("[x]", item.leftTime.ToString());
            }
        }
    }

    void RefreshPanel()
    {
        
        // Counts the bosses the hero's level unlocks. The count decides which tip can be shown.
        int count = 0;

        for (int i = 0; i < MapMonsterUIData.s_MapInfo.bossInfo.size; ++i)
        {
            MapBossItem item = MapMonsterUIData.s_MapInfo.bossInfo[i];

            m_BattleNames[i].text = item.name ;
            m_BattleInfos[i].text = item.desc ;
            m_BattleComments[i].GetComponent<UILabel>().text = item.bossDesc ;

            if (item.levelLimit > HeroData.s_heroData.m_Level)
            {
                m_BattleLevels[i].text = TextIndex.MAPMONSTERUI_LEVEL_OPEN.Replace("[x]", item.levelLimit.ToString());
                m_BattleLeftTimes[i].text = TextIndex.MAPMONSTERUI_WEIKAIFANG;
                // Locked bosses get a grey clipping mode on their panel, and unlocked ones a
                // normal mode.
                m_BattlePanels[i].clipping = UIDrawCall.Clipping.GRAYHeroTrail_WITH_BG;
            }
            else
            {
                m_BattleLevels[i].text = TextIndex.MAPMONSTERUI_LEVEL_OPEN.Replace("[x]", item.levelLimit.ToString());
                if (item.cd > 0.0f && item.leftTime > 0)
                {
                    int secondTime = Mathf.RoundToInt(item.cd);
                    m_BattleLeftTimes[i].text = TextIndex.AFTER_TIME_X_ENTER.Replace("[x]", UtilTools.GetTimeStr1(secondTime));
                }
                else
                {
                    m_BattleLeftTimes[i].text = TextIndex.LEFT_TIME_X.Replace("[x]", item.leftTime.ToString());
                }
                
                m_BattlePanels[i].clipping = UIDrawCall.Clipping.NORMAL_WITH_BG;

                count++;
            }

            // All tips are hidden here, so at most one is visible after the loop.
            m_BattleComments[i].SetActive(false);
        }

        if (count > 0)
        {
            // Random.Range with ints excludes 100, so tag falls in 0..count-1; e.g. count 3 and a
            // roll of 58 give 1. The index counts from the first slot, not among unlocked slots
            // only.
            int tag = Random.Range(0, 100) % count;

            // Starts nearly transparent and restarts the alpha tween so the tip fades in.
            m_BattleComments[tag].GetComponent<UILabel>().alpha = 0.01f;
            m_BattleComments[tag].SetActive(true);
            m_BattleComments[tag].GetComponent<TweenAlpha>().enabled = true;
            m_BattleComments[tag].GetComponent<TweenAlpha>().ResetToBeginning();
        }

        // A new boss list closes any open battle detail.
        m_BattleTips.SetActive(false);
    }

    void RefreshBattle()
    {
        m_BattleTips.SetActive(true);

        // s_Index was set by OnBattleSelect before the detail request was sent.
        MapBossItem bossItem = MapMonsterUIData.s_MapInfo.bossInfo[MapMonsterUIData.s_Index];

        m_BattleBossLeftTime.text = bossItem.leftTime.ToString();
        m_BattleBossTittle.text = MapMonsterUIData.s_MapInfo.bossInfo[MapMonsterUIData.s_Index].name;

        // Every slot starts greyed and marked not open, so slots beyond the server's battle list
        // stay that way.
        for(int i = 0; i < m_BattleBossBattleIcons.Length ; ++i )
        {
            m_BattleBossBattleLevel[i].text = TextIndex.MAPMONSTERUI_WEIKAIFANG;
            m_BattleBossBattleLevel[i].color = Color.gray;
            m_BattleBossBattlePanels[i].clipping = UIDrawCall.Clipping.GrayLightColor;
        }

        for( int i = 0; i < MapMonsterUIData.s_MapBattle.battles.Count ; ++i )
        {
            // Battles beyond the prefab's slot count are dropped.
            if (i >= m_BattleBossBattleIcons.Length)
            {
                break;
            }

            MapBossBattle item = MapMonsterUIData.s_MapBattle.battles[i];

            battle_info info = DataManager.GetBattleInfo(item.battleID);

            m_BattleBossBattleIcons[i].gameObject.SetActive(true);

            for (int t = 0; t < 3; ++t)
            {
                // Lights as many stars as info.star, e.g. star 2 lights the first two of three.
                m_BattleBossBattleStars[i][t].SetActive(t < info.star);
            }

            m_BattleBossBattleLevel[i].text = TextIndex.HEROTRIALUI_426_0.Replace("{x}", item.levelLimit.ToString());

            if (item.levelLimit > HeroData.s_heroData.m_Level)
            {
                m_BattleBossBattleLevel[i].color = Color.gray;
                m_BattleBossBattlePanels[i].clipping = UIDrawCall.Clipping.GrayLightColor;
                m_BattleBossBattleSweepLabel[i].color = Color.gray;
                m_BattleBossBattleSweep[i].spriteName = "Sociaty_Button_Grey";

            }
            else
            {
                m_BattleBossBattleLevel[i].color = Color.white;
                m_BattleBossBattlePanels[i].clipping = UIDrawCall.Clipping.None;

                // Sweep is offered only on unlocked battles already cleared with three stars,
                // matching the check in OnSweep.
                if (info.star < 3)
                {
                    m_BattleBossBattleSweepLabel[i].color = Color.gray;
                    m_BattleBossBattleSweep[i].spriteName = "Sociaty_Button_Grey";
                }
                else
                {
                    m_BattleBossBattleSweepLabel[i].color = Color.white;
                    m_BattleBossBattleSweep[i].spriteName = "Sociaty_Button_Yellow";
                }
            }

            // Set inside the loop, so the power label shows the cost of the last listed battle.
            m_BattleBossTili.text = info.consumePower.ToString();
        }

        // Each slot panel is deactivated and reactivated after its clipping changed, which re-runs
        // its enable path.
        for (int t = 0; t < m_BattleBossBattlePanels.Length; ++t )
        {
            m_BattleBossBattlePanels[t].gameObject.SetActive(false);
            m_BattleBossBattlePanels[t].gameObject.SetActive(true);
        }
    }

    void OnClose(GameObject pObj)
    {
        transform.gameObject.SetActive(false);

        // Setting flag 1 on LevelUIData pairs with RefreshMapMonsterInfo clearing it when the
        // screen opens.
        LevelUIData.Instance().SetFlag(1, 1);
        AudioManager.Instance().PlayUIAudio("ButtonOK");
    }

    void OnBattleClose(GameObject pObj)
    {
        m_BattleTips.SetActive(false);
        AudioManager.Instance().PlayUIAudio("ButtonOK");
    }

    void OnBattleSelect(GameObject pObj)
    {
        // Slot objects are named by their index, e.g. "2". Indexes past the loaded boss list are
        // ignored.
        int target = int.Parse(pObj.name);

        if (target >= MapMonsterUIData.s_MapInfo.bossInfo.size)
        {
            return;
        }

        MapBossItem item = MapMonsterUIData.s_MapInfo.bossInfo[target];

        if (item.levelLimit > HeroData.s_heroData.m_Level)
        {
            PopMsgData.Instance().ShowPopMsg(TextIndex.MAPMONSTERUI_LEVEL_OPEN.Replace("[x]", item.levelLimit.ToString()), gameObject, 1.0f);
            return;
        }

        // Same cooldown rule as RefreshTime: entry is blocked while cd runs and attempts remain.
        if (item.cd > 0.0f && item.leftTime > 0)
        {
            PopMsgData.Instance().ShowPopMsg(TextIndex.BUILDINGLISTUI_65_0 + UtilTools.GetTimeStr1(Mathf.RoundToInt(item.cd)), gameObject, 1.0f);
            return;
        }
        

        // The index is stored before sending 1054 so that RefreshBattle, OnSweep and OnFight use
        // this boss once the reply arrives.
        MapMonsterUIData.s_Index = target;

        MessageSendManager.Instance().SendProto1054(item.id);
    }

    void OnSweep( GameObject pObj )
    {
        // Sweep buttons are children of their slot, so the slot's name gives the battle index.
        int i = int.Parse(pObj.transform.parent.name);

        battle_info info = DataManager.GetBattleInfo(MapMonsterUIData.s_MapBattle.battles[i].battleID);

        // Only three-star battles are swept, and the request carries the boss id and the battle
        // id.
        if (info.star == 3)
        {
            MessageSendManager.Instance().SendProto1056(MapMonsterUIData.s_MapInfo.bossInfo[MapMonsterUIData.s_Index].id, MapMonsterUIData.s_MapBattle.battles[i].battleID);
        }
        else
        {
            UIManager.Instance().ShowErrorUI(TextIndex.HEROTRIALUI_248_0);
        }

        
    }

    void OnFight( GameObject pObj )
    {
        int i = int.Parse(pObj.name);

        // The looked-up battle is kept in s_BattleInfo, a static shared with the rest of the fight
        // flow.
        MapMonsterUIData.s_BattleInfo = DataManager.GetBattleInfo(MapMonsterUIData.s_MapBattle.battles[i].battleID);

        // Checks power, then level, then attempts, and the first failure shows its error and
        // stops. If no battle info is found, all checks are skipped and the lineup still opens.
        if (MapMonsterUIData.s_BattleInfo != null)
        {
            if (MapMonsterUIData.s_BattleInfo.consumePower > HeroData.s_heroData.m_Power)
            {
                UIManager.Instance().ShowErrorUI(TextIndex.MAPMONSTERUI_471_0);
                return;
            }

            if (MapMonsterUIData.s_BattleInfo.levelLimit > HeroData.s_heroData.m_Level)
            {
                UIManager.Instance().ShowErrorUI(TextIndex.HEROTRIALUI_288_0);
                return;
            }

            if (MapMonsterUIData.s_MapInfo.bossInfo[MapMonsterUIData.s_Index].leftTime <= 0)
            {
                UIManager.Instance().ShowErrorUI(TextIndex.MAPMONSTERUI_481_0);
                return;
            }
        }

        // Opens the lineup screen through the level UI and passes this screen's panel.
        LevelUIData.Instance().s_LevelUI.OnClickEnterLineUpFromMapBossFight(m_Panel);
        AudioManager.Instance().PlayUIAudio("ButtonOK");
    }

    void OnHelp(GameObject pObj)
    {
        UIManager.Instance().ShowHelpUI(EHelpType.SKLX);
        AudioManager.Instance().PlayUIAudio("ButtonOK");
    }
}
