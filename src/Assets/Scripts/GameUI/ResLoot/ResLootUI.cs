/*
 * Drives a Unity popup for resource-loot map points by polling flags on the shared ResLootUIData
 * singleton. Other code raises a flag, and CheckFlag, run on enable and in every Update, clears it
 * and fills one panel: Bg1 for mine or NPC defenders, Bg2 for a resource, Bg5 and Bg6 for tower
 * info and collection, Bg7 for another player. Each panel has two TweenScale components: index 0
 * grows it open and then calls OnOpen to advance tutorial steps, and index 1 shrinks it and then
 * calls OnCloseAll, which raises CLOSE to hide the popup. Data comes from static state keyed by
 * ResLootUIData.s_EventID, and buttons send protocol messages or open the level UI's line-up
 * screens.
 */
using UnityEngine;
using System;

public class ResLootUI : MonoBehaviour
{
    private const int ACTOR_STAR_MAX = 5;
    GameObject Panel;
    GameObject CenterObj;
    GameObject MainContantObj;
    GameObject Bg1Obj;
    GameObject Bg2Obj;
    GameObject Bg5Obj;
    GameObject Bg6Obj;
    GameObject Bg7Obj;

    /// <summary>
    /// One array per panel, filled by GetComponents in component order. InitAll treats index 0 as
    /// the opening tween and index 1 as the closing tween, so each panel needs at least two
    /// TweenScale components.
    /// </summary>
    TweenScale[] Bg1ObjScale;
    TweenScale[] Bg2ObjScale;
    TweenScale[] Bg5ObjScale;
    TweenScale[] Bg6ObjScale;
    TweenScale[] Bg7ObjScale;

    /// <summary>
    /// Fade tweens that run only while closing. They are disabled at init and again after a close
    /// completes.
    /// </summary>
    TweenAlpha Bg1ObjAlpha;
    TweenAlpha Bg2ObjAlpha;
    TweenAlpha Bg5ObjAlpha;
    TweenAlpha Bg6ObjAlpha;
    TweenAlpha Bg7ObjAlpha;

    GameObject MineObj;
    GameObject NpcObj;

    GameObject m_CoverOnj;

    /// <summary>
    /// Parallel arrays, one entry per head slot under Bg1/Sprite. Slot k shows the k-th NPC or
    /// defending hero.
    /// </summary>
    UISprite[] DefenceHead;
    UISprite[] DefenceQuality;
    GameObject[] DefenceStar;
    UILabel[] DefenceLevel;
    UILabel m_ScoreTxt;

    GameObject MineChangeObj;
    GameObject NpcAttackObj;

    GameObject m_PlayerFreshObj;
    UILabel m_PlayerFreshTxt;
    GameObject m_PlayerAttackObj;
    GameObject m_PlayerAttackFree;
    UILabel m_PlayerAttackCost;
    GameObject m_PlayerScoutObj;
    UILabel m_PlayerScoutTxt;

    UILabel m_PlayerTimeLable;
    UILabel m_PlayerCostLable;
    TimeCountDown m_PlayerChangeTimeComp;

    UILabel m_PlayerNameTxt;
    UILabel m_PlayerLevelTxt;
    UILabel m_PlayerGuildTxt;
    UISprite m_PlayerHeadIcon;
    UISprite m_PlayerHeadBg;

    UILabel m_PlayerResUnDetect;
    /// <summary>
    /// Parallel arrays for the player panel's resource rows, in the order of the children under
    /// Player/Resource.
    /// </summary>
    UILabel[] m_PlayerResCount;
    UISprite[] m_PlayerResSprite;


    UISprite ResLootType;
    UILabel ResLootValue;

    UILabel Bg5ResPoint;
    UISprite Bg5ProcessSpeedSprite;
    UILabel Bg5ProcessSpeed;
    UISprite Bg5StoreMaxSprite;
    UILabel Bg5StoreMax;
    UILabel Bg5StoreTime;

    UISprite Bg6StoreMaxSprite;
    UILabel Bg6StoreMax;
    UISprite Bg6CostSprite;
    UILabel Bg6Cost;
    UILabel Bg6Time;
    GameObject Bg6OK;
    GameObject Bg6Cancle;

    void OnEnable()
    {
        // A null MainContantObj marks a popup that has not looked up its hierarchy yet, so InitAll
        // runs only on the first enable.
        if (MainContantObj == null)
            InitAll();
        // Raising COVER_CLOSE and running CheckFlag at once hides the cover and applies any
        // pending open flag on the enable frame, instead of one Update later.
        ResLootUIData.Instance().SetFlag((int)ResLootFlag.COVER_CLOSE, 0);
        CheckFlag();//强制刷新显示
    }

    /// <summary>
    /// Resolves every child by fixed path, so renaming a node in the prefab makes FindChild return
    /// null and the following .gameObject or GetComponent call throw. It also wires tween callbacks
    /// and button handlers, so it must run once before any other method touches these fields.
    /// </summary>
    void InitAll()
    {
        Panel = transform.FindChild("Panel").gameObject;
        m_CoverOnj = transform.FindChild("Cover").gameObject;
        CenterObj = Panel.transform.FindChild("CenterOffset").gameObject;
        MainContantObj = CenterObj.transform.FindChild("MainContents").gameObject;
        Bg1Obj = MainContantObj.transform.FindChild("Bg1").gameObject;
        Bg2Obj = MainContantObj.transform.FindChild("Bg2").gameObject;
        Bg5Obj = MainContantObj.transform.FindChild("Bg5").gameObject;
        Bg6Obj = MainContantObj.transform.FindChild("Bg6").gameObject;
        Bg7Obj = MainContantObj.transform.FindChild("Bg7").gameObject;

        Bg1ObjScale = Bg1Obj.GetComponents<TweenScale>();
        Bg2ObjScale = Bg2Obj.GetComponents<TweenScale>();
        Bg5ObjScale = Bg5Obj.GetComponents<TweenScale>();
        Bg6ObjScale = Bg6Obj.GetComponents<TweenScale>();
        Bg7ObjScale = Bg7Obj.GetComponents<TweenScale>();

        Bg1ObjAlpha = Bg1Obj.GetComponent<TweenAlpha>();
        Bg2ObjAlpha = Bg2Obj.GetComponent<TweenAlpha>();
        Bg5ObjAlpha = Bg5Obj.GetComponent<TweenAlpha>();
        Bg6ObjAlpha = Bg6Obj.GetComponent<TweenAlpha>();
        Bg7ObjAlpha = Bg7Obj.GetComponent<TweenAlpha>();
        Bg1ObjAlpha.enabled = false;
        Bg2ObjAlpha.enabled = false;
        Bg5ObjAlpha.enabled = false;
        Bg6ObjAlpha.enabled = false;
        Bg7ObjAlpha.enabled = false;



        // The open tween of every panel ends in OnOpen, which advances the tutorial when one is
        // running.
        Bg1ObjScale[0].SetOnFinished(OnOpen);
        Bg2ObjScale[0].SetOnFinished(OnOpen);
        Bg5ObjScale[0].SetOnFinished(OnOpen);
        Bg6ObjScale[0].SetOnFinished(OnOpen);
        Bg7ObjScale[0].SetOnFinished(OnOpen);

        // The close tween of every panel ends in OnCloseAll, which raises the CLOSE flag. That
        // flag is handled on the next CheckFlag.
        Bg1ObjScale[1].SetOnFinished(OnCloseAll);
        Bg2ObjScale[1].SetOnFinished(OnCloseAll);
        Bg5ObjScale[1].SetOnFinished(OnCloseAll);
        Bg6ObjScale[1].SetOnFinished(OnCloseAll);
        Bg7ObjScale[1].SetOnFinished(OnCloseAll);


        MineObj = Bg1Obj.transform.FindChild("Mine").gameObject;
        NpcObj = Bg1Obj.transform.FindChild("Npc").gameObject;

        // The number of head slots comes from the child count of Bg1/Sprite. The loop below
        // expects those children to be named Head1 to HeadN.
        int num = Bg1Obj.transform.FindChild("Sprite").childCount;

        DefenceHead = new UISprite[num];
        DefenceQuality = new UISprite[num];
        DefenceStar = new GameObject[num];
        DefenceLevel = new UILabel[num];


        for (int i = 0; i < num; i++)
        {
            DefenceHead[i] = Bg1Obj.transform.FindChild("Sprite/Head" + (i + 1).ToString()).gameObject.GetComponent<UISprite>();
            DefenceQuality[i] = DefenceHead[i].transform.FindChild("Quality").gameObject.GetComponent<UISprite>();
            DefenceStar[i] = DefenceHead[i].transform.FindChild("Stars").gameObject;
            DefenceLevel[i] = DefenceHead[i].transform.FindChild("Sprite/Level").gameObject.GetComponent<UILabel>();
        }
        m_ScoreTxt = Bg1Obj.transform.FindChild("Score").gameObject.GetComponent<UILabel>();

        MineChangeObj = MineObj.transform.FindChild("Change").gameObject;
        NpcAttackObj = NpcObj.transform.FindChild("Attack").gameObject;

        Transform temp = Bg7Obj.transform.FindChild("Player");

        m_PlayerFreshObj = temp.FindChild("Fresh").gameObject;
        m_PlayerFreshTxt = m_PlayerFreshObj.transform.FindChild("Label").GetComponent<UILabel>();
        m_PlayerAttackObj = temp.FindChild("Attack").gameObject;
        m_PlayerAttackCost = m_PlayerAttackObj.transform.FindChild("Cost").GetComponent<UILabel>();
        m_PlayerAttackFree = m_PlayerAttackObj.transform.FindChild("Free").gameObject;
        m_PlayerScoutObj = temp.FindChild("Scout").gameObject;
        m_PlayerScoutTxt = m_PlayerScoutObj.transform.FindChild("Label").GetComponent<UILabel>();

        m_PlayerTimeLable = temp.FindChild("Time1").GetComponent<UILabel>();
        m_PlayerCostLable = temp.FindChild("Cost").GetComponent<UILabel>();

        m_PlayerNameTxt = temp.FindChild("Name").GetComponent<UILabel>();
        m_PlayerLevelTxt = temp.FindChild("Level").GetComponent<UILabel>();
        m_PlayerGuildTxt = temp.FindChild("Guild").GetComponent<UILabel>();
        m_PlayerHeadIcon = temp.FindChild("Head").GetComponent<UISprite>();
        m_PlayerHeadBg = m_PlayerHeadIcon.transform.FindChild("Sprite").GetComponent<UISprite>();

        m_PlayerResUnDetect = temp.FindChild("NoRes").GetComponent<UILabel>();

        Transform temp1 = temp.FindChild("Resource");

        m_PlayerResCount = new UILabel[temp1.childCount];
        m_PlayerResSprite = new UISprite[temp1.childCount];
        int index = 0;

        // Fills the arrays in transform child order. Each child must carry a UILabel with a
        // "Sprite" child holding a UISprite.
        foreach (Transform child in temp1)
        {
            m_PlayerResCount[index] = child.GetComponent<UILabel>();
            m_PlayerResSprite[index] = m_PlayerResCount[index].transform.FindChild("Sprite").GetComponent<UISprite>();
            index++;
        }

        // The countdown is added at runtime. Because InitAll runs once per instance, only one
        // TimeCountDown is added. OnRefresh reads it to decide whether a refresh is allowed.
        m_PlayerChangeTimeComp = m_PlayerTimeLable.gameObject.AddComponent<TimeCountDown>();

        ResLootType = Bg2Obj.transform.FindChild("Sprite").gameObject.GetComponent<UISprite>();
        ResLootValue = Bg2Obj.transform.FindChild("Value").gameObject.GetComponent<UILabel>();

        Bg5ResPoint = Bg5Obj.transform.FindChild("ResPoint").GetComponent<UILabel>();
        Bg5ProcessSpeed = Bg5Obj.transform.FindChild("ProcessSpeed").GetComponent<UILabel>();
        Bg5ProcessSpeedSprite = Bg5ProcessSpeed.transform.FindChild("Sprite").GetComponent<UISprite>();
        Bg5StoreMax = Bg5Obj.transform.FindChild("StoreMax").GetComponent<UILabel>();
        Bg5StoreMaxSprite = Bg5StoreMax.transform.FindChild("Sprite").GetComponent<UISprite>();
        Bg5StoreTime = Bg5Obj.transform.FindChild("StoreTime").GetComponent<UILabel>();

        Bg6StoreMax = Bg6Obj.transform.FindChild("StoreMax").GetComponent<UILabel>();
        Bg6StoreMaxSprite = Bg6StoreMax.transform.FindChild("Sprite").GetComponent<UISprite>();
        Bg6Cost = Bg6Obj.transform.FindChild("StoreCost").GetComponent<UILabel>();
        Bg6CostSprite = Bg6Cost.transform.FindChild("Sprite").GetComponent<UISprite>();
        Bg6Time = Bg6Obj.transform.FindChild("Time").GetComponent<UILabel>();

        Bg6OK = Bg6Obj.transform.FindChild("OK").gameObject;
        Bg6Cancle = Bg6Obj.transform.FindChild("Cancle").gameObject;


        // Background taps and the Bg6 cancel button use onPress, not onClick. OnClose receives
        // both press and release and acts only on the press.
        UIEventListener.Get(MainContantObj).onPress = OnClose;
        UIEventListener.Get(MineChangeObj).onClick = OnChangeLineUp;
        UIEventListener.Get(NpcAttackObj).onClick = OnFightNpc;
        UIEventListener.Get(Bg6Cancle).onPress = OnClose;
        UIEventListener.Get(Bg6OK).onClick = OnResGetBack;
        UIEventListener.Get(m_PlayerFreshObj).onClick = OnRefresh;
        UIEventListener.Get(m_PlayerAttackObj).onClick = OnFightPlayer;
        UIEventListener.Get(m_PlayerScoutObj).onClick = OnScout;


    }

    void Update()
    {
        CheckFlag();
    }

    /// <summary>
    /// Each flag is tested, cleared, then acted on, so a handler runs once per raise. Open and
    /// refresh handlers raise ENABLECOLLIDER again. It is tested first in this method, so that
    /// reset happens on the following frame.
    /// </summary>
    void CheckFlag()
    {
        if (ResLootUIData.Instance().CheckFlag((int)ResLootFlag.ENABLECOLLIDER, 0))
        {
            // Sets full opacity, then deactivates and reactivates the panel so its OnDisable and
            // OnEnable run again.
            Panel.GetComponent<UIPanel>().alpha = 1;
            Panel.SetActive(false);
            Panel.SetActive(true);

            ResLootUIData.Instance().ClearFlag((int)ResLootFlag.ENABLECOLLIDER, 0);
        }

        //强制关闭ui
        if (ResLootUIData.Instance().CheckFlag((int)ResLootFlag.CLOSE, 0))
        {
            // Deactivating the root stops Update, so no more flags are polled until the popup is
            // enabled again. The rest of this call still runs. Bg1, Bg2, Bg7 and the Mine and Npc
            // groups are hidden so the next open shows only the panel its handler turns on.
            transform.gameObject.SetActive(false);
            Bg1Obj.SetActive(false);
            Bg2Obj.SetActive(false);
            Bg7Obj.SetActive(false);
            MineObj.SetActive(false);
            NpcObj.SetActive(false);

            ResLootUIData.Instance().ClearFlag((int)ResLootFlag.CLOSE, 0);
        }
        // 进入据点打架
        if (ResLootUIData.Instance().CheckFlag((int)ResLootFlag.EQUIP_BACK_ENTER_LEVELUI, 0))
        {
            ResLootUIData.Instance().ClearFlag((int)ResLootFlag.EQUIP_BACK_ENTER_LEVELUI, 0);
            // Clears the flag before the call so the level UI's line-up screen is entered only
            // once for this raise.
            ResLootUIData.s_LevelUI.OnClickEnterLineUpFromResLootFight(Panel);
        }

        //外面点资源后，本界面弹出显示。
        if (ResLootUIData.Instance().CheckFlag((int)ResLootFlag.OPEN_MINE, 0))
        {
            ResLootUIData.Instance().ClearFlag((int)ResLootFlag.OPEN_MINE, 0);
            // SetMine and SetNpc both use Bg1. They differ in which group, Mine or Npc, is shown
            // and where the heads come from.
            SetMine();
            ResLootUIData.Instance().SetFlag((int)ResLootFlag.ENABLECOLLIDER, 0);
        }
        if (ResLootUIData.Instance().CheckFlag((int)ResLootFlag.OPEN_NPC, 0))
        {
            ResLootUIData.Instance().ClearFlag((int)ResLootFlag.OPEN_NPC, 0);
            SetNpc();
            Res_Point respoint1 = ResLootUIData.GetResPointFromeEvent(ResLootUIData.s_EventID);


            ResLootUIData.Instance().SetFlag((int)ResLootFlag.ENABLECOLLIDER, 0);
        }

        if (ResLootUIData.Instance().CheckFlag((int)ResLootFlag.OPEN_PLAYER, 0))
        {
            ResLootUIData.Instance().ClearFlag((int)ResLootFlag.OPEN_PLAYER, 0);
            SetPlayer();
            ResLootUIData.Instance().SetFlag((int)ResLootFlag.ENABLECOLLIDER, 0);
        }

        if (ResLootUIData.Instance().CheckFlag((int)ResLootFlag.REFRESH_PLAYER, 0))
        {
            ResLootUIData.Instance().ClearFlag((int)ResLootFlag.REFRESH_PLAYER, 0);
            RefreshPlayer();
            ResLootUIData.Instance().SetFlag((int)ResLootFlag.ENABLECOLLIDER, 0);
        }

        if (ResLootUIData.Instance().CheckFlag((int)ResLootFlag.REFRESH_MINE, 0))
        {
            ResLootUIData.Instance().ClearFlag((int)ResLootFlag.REFRESH_MINE, 0);
            RefreshMine();
            ResLootUIData.Instance().SetFlag((int)ResLootFlag.ENABLECOLLIDER, 0);
        }

        if (ResLootUIData.Instance().CheckFlag((int)ResLootFlag.OPEN_RES, 0))
        {
            ResLootUIData.Instance().ClearFlag((int)ResLootFlag.OPEN_RES, 0);
            SetRes();
            ResLootUIData.Instance().SetFlag((int)ResLootFlag.ENABLECOLLIDER, 0);
        }

        if (ResLootUIData.Instance().CheckFlag((int)ResLootFlag.OPEN_TOWERINFO, 0))
        {
            ResLootUIData.Instance().ClearFlag((int)ResLootFlag.OPEN_TOWERINFO, 0);
            SetTowerInfo();
            ResLootUIData.Instance().SetFlag((int)ResLootFlag.ENABLECOLLIDER, 0);
        }

        if (ResLootUIData.Instance().CheckFlag((int)ResLootFlag.OPEN_TOWERGET, 0))
        {
            ResLootUIData.Instance().ClearFlag((int)ResLootFlag.OPEN_TOWERGET, 0);
            SetTowerGet();
            ResLootUIData.Instance().SetFlag((int)ResLootFlag.ENABLECOLLIDER, 0);
        }

        if (ResLootUIData.Instance().CheckFlag((int)ResLootFlag.GETRESLINE, 0))
        {
            ResLootUIData.Instance().ClearFlag((int)ResLootFlag.GETRESLINE, 0);
           
        }

        // The cover is toggled only through these two flags. OnEnable raises COVER_CLOSE, so each
        // enable starts with the cover hidden.
        if (ResLootUIData.Instance().CheckFlag((int)ResLootFlag.COVER_OPEN, 0))
        {
            ResLootUIData.Instance().ClearFlag((int)ResLootFlag.COVER_OPEN, 0);
            m_CoverOnj.SetActive(true);
        }

        if (ResLootUIData.Instance().CheckFlag((int)ResLootFlag.COVER_CLOSE, 0))
        {
            ResLootUIData.Instance().ClearFlag((int)ResLootFlag.COVER_CLOSE, 0);
            m_CoverOnj.SetActive(false);


        }

        if (ResLootUIData.Instance().CheckFlag((int)ResLootFlag.RETURN_MAIN, 0))
        {
            // Leaves the level scene, closes the level and main UIs, and switches the game state
            // to loading for the main city. It then raises CLOSE and DYNAMICEQUIP on LevelUIData,
            // using index 1 where this class uses 0.
            ResLootUIData.s_LevelUI.ExitLevelScence();

            UIManager.Instance().CloseUI(GAMEUI.UI_LEVEL, false, false);
            UIManager.Instance().CloseUI(GAMEUI.UI_MAIN, false, false);
            GameStateManager.Instance().SetState(GAMESTATE.LOADING, Convert.ToInt32(LOADINGTYPE.LOADING_TO_MAIN_CITY));
            ResLootUIData.Instance().ClearFlag((int)ResLootFlag.RETURN_MAIN, 0);

            LevelUIData.Instance().SetFlag((int)LevelUIFlag.CLOSE, 1);
            LevelUIData.Instance().SetFlag((int)LevelUIFlag.DYNAMICEQUIP, 1);
        }
    }

    /// <summary>
    /// Opens Bg1 in NPC mode for the NPC point found from s_EventID, with the score line hidden.
    /// </summary>
    void SetNpc()
    {
        Bg1Obj.SetActive(true);
        // Every open starts from one tenth scale with the open tween rewound to factor 0. The
        // close tween is disabled so the two cannot fight over the scale.
        Bg1Obj.transform.localScale = Vector3.one * 0.1f;
        Bg1ObjScale[0].enabled = true;
        Bg1ObjScale[0].tweenFactor = 0;
        Bg1ObjScale[1].enabled = false;


        Bg2Obj.SetActive(false);
        Bg5Obj.SetActive(false);
        Bg6Obj.SetActive(false);
        Bg7Obj.SetActive(false);

        MineObj.SetActive(false);
        NpcObj.SetActive(true);

        //Bg1 Score
        m_ScoreTxt.gameObject.SetActive(false);

        Res_Npc res_npc = ResLootUIData.GetResNpcFromeEvent(ResLootUIData.s_EventID);

        // All heads are hidden first, so slots left over from a previous NPC or mine do not stay
        // visible.
        for (int k = 0; k < DefenceHead.Length; k++)
        {
            DefenceHead[k].gameObject.SetActive(false);
        }

        for (int k = 0; k < res_npc.npcId.Length; k++)
        {
            // A slot is shown only if its id is positive, it has a head slot, and NpcDataManager
            // returns data for it. For example, npcId {0, 12, 0} lights only the second head, and
            // only if NPC 12 exists.
            if (res_npc.npcId[k] > 0 && k < DefenceHead.Length)
            {
                NpcData data = NpcDataManager.Instance().GetNpcData(res_npc.npcId[k]);
                if (data != null)
                {
                    DefenceHead[k].gameObject.SetActive(true);
                    DefenceHead[k].spriteName = data.m_Icon.ToString();
                    DefenceQuality[k].spriteName = UtilTools.GetHeadBGByQulity(data.m_Qulity);
                    DefenceLevel[k].text = data.m_Level.ToString();
                    UtilTools.ResizeHeroStarNew(DefenceStar[k], (int)data.m_Star);
                }
            }
        }
    }

    /// <summary>
    /// Opens Bg1 in mine mode with the score line visible, then fills the defenders through
    /// RefreshMine.
    /// </summary>
    void SetMine()
    {
        Bg1Obj.SetActive(true);
        Bg1Obj.transform.localScale = Vector3.one * 0.1f;
        Bg1ObjScale[0].enabled = true;
        Bg1ObjScale[0].tweenFactor = 0;
        Bg1ObjScale[1].enabled = false;

        Bg2Obj.SetActive(false);
        Bg5Obj.SetActive(false);
        Bg6Obj.SetActive(false);


        MineObj.SetActive(true);
        NpcObj.SetActive(false);

        //Bg1 Score
        m_ScoreTxt.gameObject.SetActive(true);

        RefreshMine();
    }

    /// <summary>
    /// Fills the heads from the case IDs in s_DefencePlayers. Entry k goes into head slot k, so the
    /// list must be no longer than DefenceHead. The hero's portrait comes from ActorDataManager
    /// using the level-select record's m_ID. Quality, level and stars come from the record itself.
    /// </summary>
    void RefreshMine()
    {
        for (int k = 0; k < DefenceHead.Length; k++)
        {
            DefenceHead[k].gameObject.SetActive(false);
        }

        float fightPoint = 0;

        for (int k = 0; k < ResLootUIData.s_DefencePlayers.Count; k++)
        {
            int caseId = ResLootUIData.s_DefencePlayers[k];
            LevelSelectData data = LevelSelectDataManager.Instance().GetLevelSelectDatabyCaseID(caseId);
            DefenceHead[k].gameObject.SetActive(false);
            if (data != null)
            {
                DefenceHead[k].gameObject.SetActive(true);
                ActorData actorData = ActorDataManager.Instance().GetActorData(data.m_ID);
                DefenceHead[k].spriteName = actorData.m_Icon.ToString();
                DefenceQuality[k].spriteName = UtilTools.GetHeadBGByQulity(data.GetQulity());
                DefenceLevel[k].text = data.GetLevel().ToString();
                UtilTools.ResizeHeroStarNew(DefenceStar[k], data.GetStar());
                // Adds up the fight value of every defender shown. Case IDs with no level-select
                // record add nothing.
                fightPoint += ActorInfo.GetLdataFight(data, false);
            }
        }
        //Bg1 Value
        m_ScoreTxt.text = TextIndex.RESLOOTUI_507_0 + UtilTools.GetFightIntValue(fightPoint).ToString();
    }

    /// <summary>
    /// Opens the player panel Bg7 and fills it through RefreshPlayer. REFRESH_PLAYER calls
    /// RefreshPlayer alone, so the data can be redrawn without replaying the animation.
    /// </summary>
    void SetPlayer()
    {
        Bg7Obj.SetActive(true);
        Bg7Obj.transform.localScale = Vector3.one * 0.1f;
        Bg7ObjScale[0].enabled = true;
        Bg7ObjScale[0].tweenFactor = 0;
        Bg7ObjScale[1].enabled = false;

        Bg2Obj.SetActive(false);
        Bg5Obj.SetActive(false);
        Bg6Obj.SetActive(false);

        RefreshPlayer();
    }

    void RefreshPlayer()
    {
        // The map building for the current event holds the owner and resource data. It is cast
        // from DataManager.s_pMapBuild by s_EventID.
        map_world_build buid = (map_world_build)DataManager.s_pMapBuild[ResLootUIData.s_EventID];
        // Sets the refresh cooldown length. OnRefresh checks this countdown before offering a
        // refresh.
        m_PlayerChangeTimeComp.SetMaxTime(buid.resPoint.refreshCd);
        m_PlayerLevelTxt.text = buid.resPoint.ownerItem.Level.ToString();
        m_PlayerNameTxt.text = buid.resPoint.ownerItem.Name;
        // An empty guild name is shown as the localized "no guild" text.
        m_PlayerGuildTxt.text = (buid.resPoint.ownerItem.GuildName == string.Empty ? TextIndex.RESLOOTUI_GUILD_NO : buid.resPoint.ownerItem.GuildName);
        m_PlayerHeadIcon.spriteName = buid.resPoint.ownerItem.Icon.ToString();
        m_PlayerHeadBg.spriteName = buid.resPoint.ownerItem.IconFrame;

        m_PlayerCostLable.text = string.Empty;// not show
        

        // Hides every resource row, then shows at most one row per label. If outAttrs has more
        // entries than labels, the extra entries are not shown.
        for (int k = 0; k < m_PlayerResCount.Length; k++)
        {
            m_PlayerResCount[k].gameObject.SetActive(false);
        }
        for (int k = 0; k < buid.resPoint.outAttrs.Count; k++)
        {
            if (k < m_PlayerResCount.Length)
            {
                m_PlayerResCount[k].gameObject.SetActive(true);
                m_PlayerResCount[k].text = "x" + buid.resPoint.outAttrs[k].attriValue.ToString();
                m_PlayerResSprite[k].spriteName = UtilTools.GetPriceIcon1ByType(buid.resPoint.outAttrs[k].attriType);
            }
        }
        // A positive loot cost shows "x" plus the cost. Zero or less shows the free marker.
        if (buid.resPoint.lootCost > 0)
        {
            m_PlayerAttackFree.gameObject.SetActive(false);
            m_PlayerAttackCost.gameObject.SetActive(true);
            m_PlayerAttackCost.text = "x" + buid.resPoint.lootCost.ToString();
        }
        else
        {
            m_PlayerAttackFree.gameObject.SetActive(true);
            m_PlayerAttackCost.gameObject.SetActive(false);
        }

        m_PlayerScoutTxt.text = TextIndex.PVPBATTLE_JINRU;
        // The scout button is relabeled and rebound to OnCityEnter on every refresh. Assigning
        // onClick replaces the earlier handler, so repeated refreshes do not stack calls.
        UIEventListener.Get(m_PlayerScoutObj).onClick = OnCityEnter;
        // The "no resources" label appears only when the owner's outAttrs list is empty.
        m_PlayerResUnDetect.gameObject.SetActive(buid.resPoint.outAttrs.Count == 0);
        m_PlayerResUnDetect.text = TextIndex.RESLOOTUI_RESOURCE_NO;

    }

    /// <summary>
    /// Opens the resource panel Bg2 for the point's output type. The value is outValue times 60, so
    /// an outValue of 5 shows "300".
    /// </summary>
    void SetRes()
    {
        Bg1Obj.SetActive(false);

        Bg2Obj.SetActive(true);
        Bg2Obj.transform.localScale = Vector3.one * 0.1f;
        Bg2ObjScale[0].enabled = true;
        Bg2ObjScale[0].tweenFactor = 0;
        Bg2ObjScale[1].enabled = false;

        Bg5Obj.SetActive(false);
        Bg6Obj.SetActive(false);
        Bg7Obj.SetActive(false);

        Res_Point respoint = ResLootUIData.GetResPointFromeEvent(ResLootUIData.s_EventID);
        ResLootType.spriteName = UtilTools.GetPriceIcon1ByType(respoint.outType);
        ResLootValue.text = (respoint.outValue * 60).ToString();

    }

    /// <summary>
    /// Shows tower stats on Bg5. It does nothing if the point or building is missing, or if the
    /// point is not of type TOWER.
    /// </summary>
    void SetTowerInfo()
    {
        Res_Point respoint = ResLootUIData.GetResPointFromeEvent(ResLootUIData.s_EventID);
        if (respoint == null)
            return;
        map_world_build buid = (map_world_build)DataManager.s_pMapBuild[ResLootUIData.s_EventID];
        if (buid == null)
            return;

        if (respoint.type == (int)ResPoint.TOWER)
        {
            Bg1Obj.SetActive(false);
            Bg2Obj.SetActive(false);
            Bg5Obj.SetActive(true);
            Bg6Obj.SetActive(false);
            Bg7Obj.SetActive(false);
            // The open animation is started only if the open tween is not already enabled. A
            // repeated OPEN_TOWERINFO while Bg5 is open updates the numbers without replaying the
            // animation. OnClose disables the tween, so the next open animates again.
            if (!Bg5ObjScale[0].enabled)
            {
                Bg5Obj.transform.localScale = Vector3.one * 0.1f;
                Bg5ObjScale[0].enabled = true;
                Bg5ObjScale[0].tweenFactor = 0;
                Bg5ObjScale[1].enabled = false;
            }

            //获取子产出
            int subcount = 0;
            // The total output starts with the tower's own outValue. The loop below adds each
            // linked resource whose map building is in state 1.
            int sumperhour = respoint.outValue;
            int outtype = respoint.outType;
            // For each MyRes entry, this scans every map building for a matching id and stops at
            // the first match. A linked building counts toward subcount only when its state is 1.
            for (int k = 0; k < respoint.MyRes.Count; k++)
            {
                foreach (map_world_build myres in DataManager.s_pMapBuild.Values)
                {
                    if (myres.id == respoint.MyRes[k].id)
                    {
                        if (myres.state == 1)
                        {
                            subcount++;
                            Res_Point resp = ResLootUIData.GetResPoint(myres.param);
                            sumperhour += resp.outValue;
                        }
                        break;
                    }
                }
            }

            //建筑个数显示
            Bg5ResPoint.text = subcount.ToString() + "/" + respoint.MyRes.Count.ToString();
            //产出速度
            Bg5ProcessSpeedSprite.spriteName = UtilTools.GetPriceIcon1ByType(outtype);

            // Example: a tower with outValue 10 and two active links with outValue 5 each gives
            // subcount 2, sumperhour 20, and a speed of 20 × 60 = 1200.
            Bg5ProcessSpeed.text = (sumperhour * 60).ToString();
            //产出上限

            Bg5StoreMaxSprite.spriteName = UtilTools.GetPriceIcon1ByType(outtype);
            Bg5StoreMax.text = buid.resPoint.outputState.ToString() + "/" + respoint.outMax.ToString();
            //产出时间
            int time = (int)(respoint.outMax - buid.resPoint.outputState) / sumperhour * 60;
            if (time < 0)
                time = 0;
            Bg5StoreTime.text = UtilTools.GetTimeStr(time);
        }
    }

    /// <summary>
    /// Opens the tower collection panel Bg6, showing the output icon and the point's outMax. It
    /// uses the same guards and animation rules as SetTowerInfo.
    /// </summary>
    void SetTowerGet()
    {
        Res_Point respoint = ResLootUIData.GetResPointFromeEvent(ResLootUIData.s_EventID);
        if (respoint == null)
            return;
        map_world_build buid = (map_world_build)DataManager.s_pMapBuild[ResLootUIData.s_EventID];

        if (buid == null)
            return;

        if (respoint.type == (int)ResPoint.TOWER)
        {
            Bg1Obj.SetActive(false);
            Bg2Obj.SetActive(false);
            Bg5Obj.SetActive(false);
            Bg6Obj.SetActive(true);
            Bg7Obj.SetActive(false);
            if (!Bg6ObjScale[0].enabled)
            {
                Bg6Obj.transform.localScale = Vector3.one * 0.1f;
                Bg6ObjScale[0].enabled = true;
                Bg6ObjScale[0].tweenFactor = 0;
                Bg6ObjScale[1].enabled = false;
            }

            Bg6StoreMaxSprite.spriteName = UtilTools.GetPriceIcon1ByType(respoint.outType);
            Bg6StoreMax.text = respoint.outMax.ToString();
        }
    }

    /// <summary>
    /// Runs when an open tween finishes. During a tutorial, each listed guide step that matches the
    /// current step advances the guide by one, so the tutorial waits for the panel to be fully
    /// shown.
    /// </summary>
    void OnOpen()
    {
        if (GuideManager.CheckGuideRuning())
        {
            if (GuideManager.sGuideManager.CheckGuideStep(GuideType.Guide_Beattack, 3))
            {
                GuideManager.sGuideManager.Next();
            }
            if (GuideManager.sGuideManager.CheckGuideStep(GuideType.Guide_ZiYuan2, 5))
            {
                GuideManager.sGuideManager.Next();
            }
            if (GuideManager.sGuideManager.CheckGuideStep(GuideType.Guide_JuDian, 3)
                || GuideManager.sGuideManager.CheckGuideStep(GuideType.Guide_JuDian, 9))
            {
                GuideManager.sGuideManager.Next();
            }
            //新手引导13 资源掠夺 step 11
            if (GuideManager.sGuideManager.CheckGuideStep(GuideType.Guide_NewGuide13, 11))
            {
                GuideManager.sGuideManager.Next();
            }
            //新手引导24 人物等级到40级 重建团队 step 5
            if (GuideManager.sGuideManager.CheckGuideStep(GuideType.Guide_NewGuide24, 5))
            {
                GuideManager.sGuideManager.Next();
            }
        }
    }

    /// <summary>
    /// Runs when a close tween finishes. The CLOSE flag makes the next CheckFlag hide the popup,
    /// and the LevelUIData flag raises CLOSE on the level UI as well.
    /// </summary>
    void OnCloseAll()
    {
        ResLootUIData.Instance().SetFlag((int)ResLootFlag.CLOSE, 0);
        LevelUIData.Instance().SetFlag((int)LevelUIFlag.CLOSE, 1);

        // The fade left every background transparent. Stopping the fades and resetting alpha to 1
        // makes the next open appear opaque.
        Bg1ObjAlpha.enabled = false;
        Bg2ObjAlpha.enabled = false;
        Bg5ObjAlpha.enabled = false;
        Bg6ObjAlpha.enabled = false;
        Bg7ObjAlpha.enabled = false;

        Bg1Obj.GetComponent<UISprite>().alpha = 1f;
        Bg2Obj.GetComponent<UISprite>().alpha = 1f;
        Bg5Obj.GetComponent<UISprite>().alpha = 1f;
        Bg6Obj.GetComponent<UISprite>().alpha = 1f;
        Bg7Obj.GetComponent<UISprite>().alpha = 1f;  
    }

    void OnNull()
    { 
    }

    /// <summary>
    /// Starts the close animation for all five panels only on press-down (m_State true), so the
    /// release of the same tap does nothing. Each close tween and fade is rewound to factor 0, and
    /// the open tweens are disabled.
    /// </summary>
    void OnClose(GameObject Button, bool m_State)
    {
        if (m_State)
        {
            Bg1ObjScale[0].enabled = false;
            Bg1ObjScale[1].enabled = true;
            Bg1ObjScale[1].tweenFactor = 0;

            Bg2ObjScale[0].enabled = false;
            Bg2ObjScale[1].enabled = true;
            Bg2ObjScale[1].tweenFactor = 0;

            Bg5ObjScale[0].enabled = false;
            Bg5ObjScale[1].enabled = true;
            Bg5ObjScale[1].tweenFactor = 0;

            Bg6ObjScale[0].enabled = false;
            Bg6ObjScale[1].enabled = true;
            Bg6ObjScale[1].tweenFactor = 0;

            Bg7ObjScale[0].enabled = false;
            Bg7ObjScale[1].enabled = true;
            Bg7ObjScale[1].tweenFactor = 0;

            Bg1ObjAlpha.enabled = true;
            Bg2ObjAlpha.enabled = true;
            Bg5ObjAlpha.enabled = true;
            Bg6ObjAlpha.enabled = true;
            Bg7ObjAlpha.enabled = true;

            Bg1ObjAlpha.tweenFactor = 0;
            Bg2ObjAlpha.tweenFactor = 0;
            Bg5ObjAlpha.tweenFactor = 0;
            Bg6ObjAlpha.tweenFactor = 0;
            Bg7ObjAlpha.tweenFactor = 0;
            AudioManager.Instance().PlayUIAudio("ButtonOK");
        }

    }
    /// <summary>
    /// A refresh is offered only after the cooldown set in RefreshPlayer runs out. Otherwise an
    /// error message is shown. Refresh is subscribed to the dialog just before it is shown.
    /// </summary>
    void OnRefresh(GameObject Button)
    {
        if (m_PlayerChangeTimeComp.IsTimeOver())
        {
            ConfirmationUI.sConfirmationUI.clickEvent += Refresh;
            ConfirmationUI.sConfirmationUI.Show(ConfirmationType.OK_And_Canel, TextIndex.RESLOOTUI_REFRESH_PLAYER, 0);
        }
        else
        {
            UIManager.Instance().ShowErrorUI(TextIndex.RESLOOTUI_748_0);
        }
        AudioManager.Instance().PlayUIAudio("ButtonOK");

    }

    /// <summary>
    /// On OK, asks for a refresh of the current event point through protocol 676. The handler
    /// unsubscribes itself whatever button was pressed, so later dialogs do not call it again.
    /// </summary>
    void Refresh(int id)
    {
        switch (id)
        {
            case BUTTONID.OK:
                MessageSendManager.Instance().SendProto676(ResLootUIData.s_EventID);
                break;
            default:
                break;
        }
        ConfirmationUI.sConfirmationUI.clickEvent -= Refresh;
        AudioManager.Instance().PlayUIAudio("ButtonOK");
    }

    /// <summary>
    /// Player and NPC attacks both hand Panel to the level UI's loot-fight line-up. That is the
    /// same call made for EQUIP_BACK_ENTER_LEVELUI.
    /// </summary>
    void OnFightPlayer(GameObject Button)
    {
        ResLootUIData.s_LevelUI.OnClickEnterLineUpFromResLootFight(Panel);
        AudioManager.Instance().PlayUIAudio("ButtonOK");
    }

    void OnScout(GameObject Button)
    {
    }

    public void Scout(int id)
    {
    }

    /// <summary>
    /// Sends protocol 685 for the current event point. RefreshPlayer binds the scout button to this
    /// method.
    /// </summary>
    void OnCityEnter(GameObject Button)
    {
        //进入玩家城池  开始
        MessageSendManager.Instance().SendProto685(ResLootUIData.s_EventID);
        //进入玩家城池  结束

    }

    void OnFightNpc(GameObject Button)
    {
        ResLootUIData.s_LevelUI.OnClickEnterLineUpFromResLootFight(Panel);
        AudioManager.Instance().PlayUIAudio("ButtonOK");
    }

    /// <summary>
    /// Rebuilds line-up row 4 from the mine's defenders. Every slot is first set to -1, then each
    /// positive case ID is copied to the same index, so empty or invalid defenders leave -1. The
    /// defence line-up screen is opened next.
    /// </summary>
    void OnChangeLineUp(GameObject Button)
    {
        for (int k = 0; k < LevelSelectDataManager.m_LineUpData[4].Length; k++)
        {
            LevelSelectDataManager.m_LineUpData[4][k] = -1;
        }

        for (int k = 0; k < ResLootUIData.s_DefencePlayers.Count; k++)
        {
            if (ResLootUIData.s_DefencePlayers[k] > 0)
            {
                LevelSelectDataManager.m_LineUpData[4][k] = ResLootUIData.s_DefencePlayers[k];
            }
        }

        ResLootUIData.s_LevelUI.OnClickEnterLineUpFromResLootDefence(Panel);
        AudioManager.Instance().PlayUIAudio("ButtonOK");
    }

    /// <summary>
    /// Sends protocol 659 for the current event point, then plays the close animation as if the
    /// background had been pressed.
    /// </summary>
    void OnResGetBack(GameObject Button)
    {
        MessageSendManager.Instance().SendProto659(ResLootUIData.s_EventID);
        OnClose(null, true);
        AudioManager.Instance().PlayUIAudio("ButtonOK");
    }

    /// <summary>
    /// Searches the world map grid for the cell holding s_EventID and shows that building's arrow.
    /// If the arrow does not exist yet, InitTowerDefence is called instead.
    /// </summary>
    void ShowResLine()
    {
        for (int i = 0; i < DataManager.s_pMap.map_world_info.Length; i++)
        {
            for (int j = 0; j < DataManager.s_pMap.map_world_info[i].Length; j++)
            {
                if (ResLootUIData.s_EventID == DataManager.s_pMap.map_world_info[i][j])
                {
                    GameObject gridObj = MapSystem.s_pMapGridObject[i][j];
                    if (gridObj != null)
                    {
                        MapBuiding mapBuiding = gridObj.GetComponent<MapBuiding>();
                        if (mapBuiding != null)
                        {
                            if (mapBuiding.m_pArrow == null)
                            {
                                mapBuiding.InitTowerDefence();
                            }
                            else
                            {
                                mapBuiding.m_pArrow.SetActive(true);
                            }
                        }
                    }
                    // This break leaves only the inner loop. The scan goes on with the next row,
                    // so a matching cell in a later row is also handled.
                    break;
                }
            }
        }
    }
}
