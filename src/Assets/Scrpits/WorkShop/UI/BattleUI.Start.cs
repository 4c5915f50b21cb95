/*
 * Caches references to every widget of the battle interface by walking fixed child paths under
 * this object, and attaches runtime components such as skill buttons, fight-queue heads, buff
 * icons and detail rows. It also wires each button's click to a handler method of the same partial
 * class. Several built objects go to the shared BattleUIData singleton or the static
 * NpcShow.s_NpcShow, so code that reads them there relies on this method having run. The
 * fixed-size arrays it fills must already be allocated with at least the lengths its loops use.
 * Each lookup is dereferenced at once, so a renamed or missing child stops the method with an
 * exception and leaves every later field unassigned. It ends by hiding the HUD root, masks and
 * result views and setting the display flags to false.
 */
using System.Collections.Generic;
using UnityEngine;

public partial class BattleUI : MonoBehaviour
{

    /// <summary>
    /// Unity calls Start once per component instance before its first Update. Each AddComponent
    /// below therefore runs once, and every path lookup happens here rather than per frame.
    /// </summary>
    void Start()
    {  
        // Root of the in-battle HUD. Most later lookups are relative to it or to the corner
        // objects under it, and it is hidden at the end of this method.
        m_Contexts = transform.FindChild("Context").gameObject;

        // A slash in a path descends one level per segment, so this reaches the Wait child of
        // TopRight. Its label and TweenScale are cached from that same object.
        m_Waiting = m_Contexts.transform.FindChild("TopRight/Wait").gameObject;
        m_WaitingTxt = m_Waiting.transform.FindChild("WaitLable").GetComponent<UILabel>();
        m_WaitScale = m_Waiting.transform.GetComponent<TweenScale>();

        m_CPanel = m_Contexts.GetComponent<UIPanel>();

        // These six anchors are the parents for almost every later lookup, so they must be
        // assigned before the skill, round, reward and result sections run.
        TopLeftObject = transform.Find("Context/TopLeft").gameObject;
        TopRightObject = transform.Find("Context/TopRight").gameObject;
        BottomLeftObject = transform.Find("Context/BottomLeft").gameObject;
        BottomRightObject = transform.Find("Context/BottomRight").gameObject;
        TopCenterObject = transform.Find("Context/TopCenter").gameObject;
        CenterObject = transform.Find("Context/Center").gameObject;
        m_BCenter = transform.FindChild("Context/BCenter").gameObject;

        // BattleCamera is added to SelectMark at runtime and given the HUD root. The field is set
        // right after AddComponent, which is after the new component's Awake but before its Start.
        m_BattleCamera = transform.Find("SelectMark").gameObject.AddComponent<BattleCamera>();
        m_BattleCamera.m_Context = m_Contexts;

        //技能
        m_SKills = BottomRightObject.transform.FindChild("Skills").gameObject;       
        // One Select marker is shared by all skill buttons below and starts hidden.
        m_Select = m_SKills.transform.FindChild("Select").gameObject;
        m_Select.gameObject.SetActive(false);

        m_SelectPanel = BottomRightObject.transform.FindChild("SelectPanel").gameObject;   
        m_GrayPanel = BottomRightObject.transform.FindChild("GrayPanel").gameObject;

        // The description panel and its four labels are found once, and the same references go to
        // all fourteen skill buttons, so they share one description view.
        GameObject info = BottomRightObject.transform.FindChild("DesP/DesPanel").gameObject;
        UILabel title = info.transform.FindChild("skillName").gameObject.GetComponent<UILabel>();
        UILabel des = info.transform.FindChild("skilldes").gameObject.GetComponent<UILabel>();
        UILabel des2 = info.transform.FindChild("skilldes2").gameObject.GetComponent<UILabel>();
        UILabel sType = info.transform.FindChild("skillType").gameObject.GetComponent<UILabel>();
        // The UIPanel is taken from the parent of DesPanel, which is the DesP object, not from
        // DesPanel itself.
        UIPanel pModel = info.transform.parent.gameObject.GetComponent<UIPanel>();
        // Child names are one-based while array indexes are zero-based. For example, i = 0 fills
        // m_SKillContexts[0] from "Skill1" and i = 13 fills index 13 from "Skill14", so the array
        // needs at least 14 slots.
        for (int i = 0; i < 14; i++)
        {
            GameObject pSkill = m_SKills.transform.FindChild("Skill" + (i + 1)).gameObject;
            BatlleUISkill pSkillEvent = pSkill.AddComponent<BatlleUISkill>();
            // m_Index stores the zero-based slot, so a button can be matched back to its position
            // in m_SKillContexts.
            pSkillEvent.m_Index = i;
            pSkillEvent.m_Select = m_Select;
            pSkillEvent.m_Icon = pSkill.transform.FindChild("Icon").gameObject.GetComponent<UISprite>();
            pSkillEvent.m_Bg = pSkill.transform.FindChild("BG").gameObject;           
            pSkillEvent.m_CD = pSkill.transform.FindChild("CD").gameObject.GetComponent<UISprite>();
            pSkillEvent.m_AutoEffect = pSkill.transform.FindChild("AutoEffect").gameObject;
            pSkillEvent.m_Auto = pSkill.transform.FindChild("Auto").gameObject;
            pSkillEvent.m_Info = info;
            pSkillEvent.m_Title = title;
            pSkillEvent.m_SkillType = sType;
            pSkillEvent.m_Des = des;
            pSkillEvent.m_Des2 = des2;
            pSkillEvent.m_InfoPanel = pModel;
            // m_PObject and m_PLabel come from the BG2 child. m_CDTime reads the Label directly
            // under the skill object, so two different labels named Label are used at different
            // depths.
            pSkillEvent.m_PObject =  pSkill.transform.FindChild("BG2").gameObject;
            pSkillEvent.m_CDTime = pSkill.transform.FindChild("Label").gameObject.GetComponent<UILabel>();
            pSkillEvent.m_PLabel = pSkill.transform.FindChild("BG2/Label").gameObject.GetComponent<UILabel>();

            // Each button is stored and then deactivated together with its Auto and AutoEffect
            // children, so no skill shows until other code turns it on.
            m_SKillContexts[i] = pSkillEvent;
            pSkillEvent.gameObject.SetActive(false);
            pSkillEvent.m_Auto.gameObject.SetActive(false);
            pSkillEvent.m_AutoEffect.gameObject.SetActive(false);
            // SelectPanel and GrayPanel are also single objects shared by every button.
            pSkillEvent.m_SelectPanel = m_SelectPanel;
            pSkillEvent.m_GrayPanel = m_GrayPanel;
        }

        // The top-right tips fill slots 3 to 5 of m_BattleSKillShows; i = 0 puts "SkillTip1" at
        // index 3. Slots 0 to 2 come from the top-left tips later in this method, so the array
        // needs six entries and is complete only after both loops.
        for (int i = 0; i < 3; ++i)
        {
            m_BattleSKillShows[i + 3] = TopRightObject.transform.FindChild("SkillTips/SkillTip" + (i + 1)).gameObject.AddComponent<BattleSkillShow>();
            m_BattleSKillShows[i + 3].Init();
        }

        //属性
        m_Me = TopLeftObject.transform.FindChild("Me").gameObject;
        m_Other = TopRightObject.transform.FindChild("Other").gameObject;
        // Own-side head, quality and level are nested under Head, and the name label sits beside
        // Head. The Other block that follows repeats the same layout.
        m_MeIcon = m_Me.transform.FindChild("Head").GetComponent<UISprite>();
        m_MeQuality = m_MeIcon.transform.FindChild("Quality").GetComponent<UISprite>();
        m_MeLvl = m_MeIcon.transform.FindChild("Lvl").GetComponent<UILabel>();
        m_MeName = m_Me.transform.FindChild("Name").GetComponent<UILabel>();

        m_OtherIcon = m_Other.transform.FindChild("Head").GetComponent<UISprite>();
        m_OtherQuality = m_OtherIcon.transform.FindChild("Quality").GetComponent<UISprite>();
        m_OtherLvl = m_OtherIcon.transform.FindChild("Lvl").GetComponent<UILabel>();
        m_OtherName = m_Other.transform.FindChild("Name").GetComponent<UILabel>();

        //技能提示
        GameObject skillshow = transform.FindChild("SkillShow").gameObject;
        // SkillShow is stored on the BattleUIData singleton rather than on this class. ShipShow,
        // GetCity, VideoEnd, BossShow and GuideShow below work the same way, so other code reaches
        // them through BattleUIData.Instance().
        BattleUIData.Instance().m_SkillShow = skillshow.AddComponent<SkillShow>();

        //巨舰显示
        BattleUIData.Instance().m_ShipShow = transform.FindChild("ShipShow").gameObject.AddComponent<ShipShow>();
        //获得城主
        BattleUIData.Instance().m_GetCity = transform.FindChild("GetCity").gameObject;
        // GetCity gets two callbacks: a click handler, and a handler that runs when its TweenScale
        // finishes. AddOnFinished adds to the tween's finish list rather than replacing it.
        UIEventListener.Get(BattleUIData.Instance().m_GetCity).onClick = OnGetCityExit;
        BattleUIData.Instance().m_GetCity.GetComponent<TweenScale>().AddOnFinished(OnGetCityTweenScale);

        BattleUIData.Instance().m_VideoEnd = transform.FindChild("VideoEnd").gameObject;
        UIEventListener.Get(BattleUIData.Instance().m_VideoEnd).onClick = OnVideoEndExit;
        // VideoEnd's finish callback is attached to the TweenAlpha on the nested GameObject/Label
        // child, so it fires when that fade ends.
        BattleUIData.Instance().m_VideoEnd.transform.FindChild("GameObject/Label").GetComponent<TweenAlpha>().AddOnFinished(OnVideoEndTweenScale);

        //boss显示
        skillshow = transform.FindChild("BossShow").gameObject;
        // The skillshow variable is reused for BossShow, GuideShow and NpcShow; each reassignment
        // only holds the next object to receive a component.
        BattleUIData.Instance().m_BossShow = skillshow.AddComponent<BossShow>();

        //引导信息
        skillshow = transform.FindChild("GuideShow").gameObject;
        BattleUIData.Instance().m_GuideShow = skillshow.AddComponent<GuideShow>();

        //npc显示
        skillshow = transform.FindChild("NpcShow").gameObject;
        // NpcShow is published through its own static field instead of BattleUIData. If Start runs
        // on another BattleUI instance, that instance overwrites this value.
        NpcShow.s_NpcShow = skillshow.AddComponent<NpcShow>();

        //左上角的show  
        m_RoundObj = TopLeftObject.transform.FindChild("Round").gameObject;
        // The round counter exists twice, under TopLeft and under TopCenter, each with its own
        // Round object and RoundTxt label.
        m_Round = m_RoundObj.transform.FindChild("RoundTxt").gameObject.GetComponent<UILabel>();

        //中上角的show
        m_RoundCenterObj = TopCenterObject.transform.FindChild("Round").gameObject;
        m_RoundCenter = m_RoundCenterObj.transform.FindChild("RoundTxt").gameObject.GetComponent<UILabel>();


        m_RewardsObj = TopRightObject.transform.FindChild("Rewards").gameObject;
        // UIAlpModify is added to the Rewards object and is given that same object's UIWidget.
        m_TopRightUI = m_RewardsObj.AddComponent<UIAlpModify>();
        m_TopRightUI.m_Widget = m_RewardsObj.GetComponent<UIWidget>();

        m_AutoLabel = TopRightObject.transform.FindChild("AutoLabel").gameObject;

        //战斗结果
        m_MyBIcon = m_BCenter.transform.FindChild("Me/Head").GetComponent<UISprite>();
        // The BCenter block repeats the Me/Other head layout: per side it caches an icon, a
        // quality sprite, a name and a level, plus one shared Time label.
        m_OtherBIcon = m_BCenter.transform.FindChild("Other/Head").GetComponent<UISprite>();

        m_MyBQ = m_BCenter.transform.FindChild("Me/Head/Quality").GetComponent<UISprite>();
        m_OtherBQ = m_BCenter.transform.FindChild("Other/Head/Quality").GetComponent<UISprite>();

        m_MyBName = m_BCenter.transform.FindChild("Me/Name").GetComponent<UILabel>();
        m_OtherBName = m_BCenter.transform.FindChild("Other/Name").GetComponent<UILabel>();

        m_Btime = m_BCenter.transform.FindChild("Time").GetComponent<UILabel>();

        m_MyBLevel = m_BCenter.transform.FindChild("Me/Lvl").GetComponent<UILabel>();
        m_OtherBLvel = m_BCenter.transform.FindChild("Other/Lvl").GetComponent<UILabel>();

        //右上角的钻石
        m_Diamond = m_RewardsObj.transform.FindChild("DiamondCount").gameObject.GetComponent<UILabel>();
        m_DiamondItem = m_RewardsObj.transform.FindChild("Diamond").gameObject;

        // m_SelectPanel2 is the SelectPanel under Rewards. It is separate from the BottomRight
        // SelectPanel handed to the skill buttons.
        m_SelectPanel2 = m_RewardsObj.transform.FindChild("SelectPanel").gameObject;   

        m_FightQueue = TopLeftObject.transform.FindChild("FightQueue").gameObject;
        // Four heads, head1 to head4, go into m_FightHeads[0..3]. m_InitPos captures each local
        // position before anything moves it, and Disable is then called on each head.
        for (int i = 0; i < 4; ++i)
        {
            m_FightHeads[i] = m_FightQueue.transform.FindChild("head" + (i + 1)).gameObject.AddComponent<BattleHead>();
            m_FightHeads[i].m_Icon = m_FightHeads[i].transform.FindChild("Icon").GetComponent<UISprite>();
            m_FightHeads[i].m_BG = m_FightHeads[i].transform.FindChild("Qulity").GetComponent<UISprite>();
            m_FightHeads[i].m_InitPos = m_FightHeads[i].transform.localPosition;
            m_FightHeads[i].Disable();
        }

        m_FightQueue2 = TopLeftObject.transform.FindChild("FightQueue2").gameObject;
        Transform transFQueue = m_FightQueue2.transform;
        // The second queue has twelve FightQItem slots, head1 to head12. Unlike the four
        // BattleHead objects, these store no starting position and keep their active state.
        for (int i = 0; i < 12; ++i)
        {
            m_FightItems[i] = transFQueue.FindChild("head" + (i + 1)).gameObject.AddComponent<FightQItem>();
            m_FightItems[i].m_Icon = m_FightItems[i].transform.FindChild("Icon").GetComponent<UISprite>();
            m_FightItems[i].m_BG = m_FightItems[i].transform.FindChild("Qulity").GetComponent<UISprite>();
        }
        m_FightNow = transFQueue.FindChild("Now").gameObject;
        m_FightNowScale = m_FightNow.GetComponent<TweenScale>();

        //点金手
        BattleUIData.Instance().m_DiamondPos = m_RewardsObj.transform.FindChild("DiamondFlag").position;
        // Both values are world-space positions read once here. Vector3 is a value type, so if the
        // Rewards layout moves later these stored points do not follow it.
        BattleUIData.Instance().m_BoxPos = m_RewardsObj.transform.FindChild("BoxFlag").position;

        //右上角的宝箱
        m_Box = m_RewardsObj.transform.FindChild("BoxCount").gameObject.GetComponent<UILabel>();
        m_BoxItem = m_RewardsObj.transform.FindChild("Box").gameObject;

        // Both masks are hidden at the end of this method.
        m_Mark = transform.FindChild("Mark").gameObject.GetComponent<UISprite>();
        m_Mark2 = transform.FindChild("Mark2").gameObject.GetComponent<UISprite>();

        //第几场战斗
        m_BattleCount = TopRightObject.transform.FindChild("BattleCount").gameObject.GetComponent<UILabel>();

        //boss血条
        m_BossBar = TopRightObject.transform.FindChild("HpBar").gameObject;
        // The name HpBar appears twice: the outer object under TopRight becomes m_BossBar, and the
        // slider is a child of it with the same name.
        m_HpBar = m_BossBar.transform.FindChild("HpBar").gameObject.GetComponent<UISlider>();
        // The slider's foreground and background widgets are cast to UISprite with an explicit
        // cast, so both must be sprites or the cast throws InvalidCastException.
        m_HpBarFg = (UISprite)m_HpBar.foregroundWidget;
        m_HpBarBg = (UISprite)m_HpBar.backgroundWidget;
        m_BossMoveBar = m_BossBar.transform.FindChild("moveBar").gameObject.GetComponent<UISlider>();
        m_BossLevel = m_BossBar.transform.FindChild("Level").gameObject.GetComponent<UILabel>();
        m_Ceng = m_BossBar.transform.FindChild("Ceng").gameObject.GetComponent<UILabel>();
        // Six buff icons, Buff1 to Buff6, go into m_HudBuffs[0..5]; each is initialised and then
        // hidden. The whole bar is hidden after the loop, so nothing here shows until the bar is
        // enabled.
        for (int i = 0; i < 6; ++i)
        {
            m_HudBuffs[i] = m_BossBar.transform.FindChild("Buffs/Buff" + (i + 1)).gameObject.AddComponent<HudBuff>();
            m_HudBuffs[i].Init();
            m_HudBuffs[i].gameObject.SetActive(false);
        }
        m_BossBar.gameObject.SetActive(false);
        

        //战斗时间
        m_FightTime = TopCenterObject.transform.FindChild("FightTime/FightTime").gameObject.GetComponent<UILabel>();
        m_FightTween = m_FightTime.gameObject.GetComponent<TweenScale>();

        //tips
        m_SceneText = transform.FindChild("SceneName").gameObject;
        // The SceneName tip keeps its text label and background sprite and is hidden at the end.
        m_SceneTextTxt = m_SceneText.transform.FindChild("SceneTxt").gameObject.GetComponent<UILabel>();
        m_SceneTextBG = m_SceneText.transform.FindChild("BG").gameObject.GetComponent<UISprite>();

        //中间信息
        m_ConfirmationUI = CenterObject.transform.Find("ConfirmationUI").gameObject;
        // Both confirmation buttons sit under TypePanel1. Their clicks are bound further down to
        // OnClickCOK and OnClickCCanel.
        m_ConfirmOK = m_ConfirmationUI.transform.Find("TypePanel1/OK").gameObject;
        m_ConfirmCancel = m_ConfirmationUI.transform.Find("TypePanel1/Cancle").gameObject;
        m_confirmTween = m_ConfirmationUI.transform.GetComponent<TweenScale>();

        // The panel is hidden before its children are read. The children are named "1", "2" and so
        // on, and the loop runs to m_TuZaos.Length, so there must be one numbered child per array
        // slot; index 0 reads "1". Each one records its starting local position.
        m_TuZaoPanel = CenterObject.transform.Find("TuZaoPanel").gameObject;
        m_TuZaoPanel.SetActive(false);
        for (int i = 0; i < m_TuZaos.Length; ++i)
        {
            m_TuZaos[i] = m_TuZaoPanel.transform.FindChild((i + 1).ToString()).gameObject.AddComponent<UITuZao>();
            m_TuZaos[i].m_InitPos = m_TuZaos[i].transform.localPosition;
        }

        //战斗结果
        m_Win = CenterObject.transform.Find("WinPanel/Win").gameObject;
        m_WinStars = m_Win.transform.FindChild("Stars").gameObject;
        // Star panel names are zero-based here: i = 0 reads "Panel0/Star" and "Panel0/Effect",
        // unlike the one-based names used for skills and heads.
        for (int i = 0; i < 3; ++i)
        {
            m_Stars[i] = m_WinStars.transform.FindChild("Panel" + i + "/Star").gameObject;
            m_StarEffects[i] = m_WinStars.transform.FindChild("Panel" + i + "/Effect").gameObject;
        }

        m_Fail = CenterObject.transform.FindChild("Fail").gameObject;
        m_FailFunPanel = m_Fail.transform.FindChild("Panel").gameObject.GetComponent<UIPanel>();
        m_FailAgain = m_FailFunPanel.transform.FindChild("Again").gameObject;
        m_FailBack = m_FailFunPanel.transform.FindChild("Finish").gameObject;
        m_FailDetail = m_FailFunPanel.transform.FindChild("Detail").gameObject;
        // These children are named "0" to "4"; the expression "" + i turns the index into the
        // name. All five are later bound to OnFailFun.
        for (int i = 0; i < 5; i++)
        {
            m_FailFuns[i] = m_FailFunPanel.transform.FindChild("" + i).gameObject;
        }

        m_FialCity = m_FailFunPanel.transform.FindChild("City").gameObject;

        m_FailResult = m_FailFunPanel.transform.FindChild("result").gameObject;

        m_FailScore = m_FailResult.transform.FindChild("ExpValue").gameObject;
        m_FailHonor = m_FailResult.transform.FindChild("MoneyTxt").gameObject;

        m_FainIcon = m_FailResult.transform.FindChild("Money").GetComponent<UISprite>();

        m_WinEffect = CenterObject.transform.FindChild("WinPanel/shengliguanyun").gameObject;
        // The victory effect prefab is loaded from Resources, instantiated and parented under the
        // shengliguanyun object before UtilTools.InitGameObject runs on it. The "as GameObject"
        // cast yields null if the asset is not a GameObject.
        GameObject oWinEf = (GameObject.Instantiate(Resources.Load("Effect/UI/ui_zhanyishengli/ui_zhanyishengli"))) as GameObject;
        oWinEf.transform.parent = m_WinEffect.transform;
        UtilTools.InitGameObject(oWinEf); 

        m_WinEffect2 = CenterObject.transform.FindChild("WinPanel/zhandoushengli").gameObject;

        // ResultPanel and ResultBG are siblings under Center, and both are hidden at the end.
        m_WinResult = CenterObject.transform.FindChild("ResultPanel").gameObject;
        m_WinResultBG = CenterObject.transform.FindChild("ResultBG").gameObject;

        // Each result variant is its own child of ResultPanel. Each one's Finish or action buttons
        // are found further down and get their own handlers.
        m_WinNormal = m_WinResult.transform.FindChild("Normal").gameObject;
        m_WinArena = m_WinResult.transform.FindChild("Arena").gameObject;
        m_WinResLoot = m_WinResult.transform.FindChild("ResLoot").gameObject;
        m_WinResLootOri = m_WinResult.transform.FindChild("ResLootOri").gameObject;
        m_WinRecord = m_WinResult.transform.FindChild("Record").gameObject;
        m_WinMapBoss = m_WinResult.transform.FindChild("MapBoss").gameObject;
        m_WinHeroTrial = m_WinResult.transform.FindChild("HeroTrail").gameObject;
        m_WinWorldTree = m_WinResult.transform.FindChild("WorldTree").gameObject;
        m_WinRaidGlyph = m_WinResult.transform.FindChild("RaidGlyph").gameObject;
        m_WinInfiniteTrail = m_WinResult.transform.FindChild("InfiniteTrail").gameObject;
        m_WinOtherCity = m_WinResult.transform.FindChild("OtherCity").gameObject;
        m_WinUnionRaid = m_WinResult.transform.FindChild("UnionRaid").gameObject;

        m_Best = CenterObject.transform.FindChild("BestPanel").gameObject;
        m_BoxPanel = CenterObject.transform.FindChild("BoxPanel").gameObject;
        m_Box1 = m_BoxPanel.transform.FindChild("Box").gameObject;
        // The BoxCollider2D of each box is kept alongside the box object.
        m_Box1C = m_Box1.GetComponent<BoxCollider2D>();
        m_Box2 = m_BoxPanel.transform.FindChild("Box2").gameObject;
        m_Box2C = m_Box2.GetComponent<BoxCollider2D>();
        m_BoxExit = m_BoxPanel.transform.FindChild("BoxExit").gameObject;
        m_BoxTween = m_BoxPanel.GetComponent<TweenScale>();
        m_BoxDiamond2 = m_Box2.transform.FindChild("Label").GetComponent<UILabel>();
        m_BoxDiamond1 = m_Box1.transform.FindChild("Label").GetComponent<UILabel>();

        m_LevelObj = m_WinResult.transform.FindChild("Lv").gameObject;
        m_LevelLabel = m_WinResult.transform.FindChild("LvTxt").gameObject.GetComponent<UILabel>();
        m_ExpLabel = m_WinResult.transform.FindChild("ExpValue").gameObject.GetComponent<UILabel>();
        m_ExpTitle = m_WinResult.transform.FindChild("Exp").gameObject.GetComponent<UILabel>();
        m_ExpTitle2 = m_WinResult.transform.FindChild("Exp2").gameObject.GetComponent<UISprite>();

        m_MoneyLabel = m_WinResult.transform.FindChild("MoneyTxt").gameObject.GetComponent<UILabel>();
        m_Money = m_WinResult.transform.FindChild("Money").gameObject;

        m_WinHead = m_WinResult.transform.FindChild("Heads").gameObject;
        m_WinItemParent = m_WinResult.transform.FindChild("Items").gameObject;
        m_ResultTime = CenterObject.transform.FindChild("Time/Time").gameObject.GetComponent<UILabel>();
        // The parent Time object is hidden here, not the label itself, so the label keeps its own
        // active state.
        m_ResultTime.transform.parent.gameObject.SetActive(false);
        // Six hero slots, Head1 to Head6, fill index 0 to 5 of seven per-head arrays, so each of
        // those arrays must hold at least six entries.
        for (int i = 0; i < 6; ++i)
        {
            m_WinHeads[i] = m_WinHead.transform.FindChild("Head" + (i + 1)).gameObject;
            m_WinHeadIcon[i] = m_WinHeads[i].transform.FindChild("Icon").gameObject.GetComponent<UISprite>();
            m_WinHeadBG[i] = m_WinHeads[i].transform.FindChild("BG").gameObject.GetComponent<UISprite>();

            m_WinExps[i] = m_WinHeads[i].transform.FindChild("Exp").gameObject.GetComponent<UIProgressBar>();
            m_WinExpTxts[i] = m_WinHeads[i].transform.FindChild("ExpTxt").gameObject.GetComponent<UILabel>();
            m_WinLevelTxts[i] = m_WinHeads[i].transform.FindChild("LvTxt").gameObject.GetComponent<UILabel>();

            m_WinLevelUp[i] = m_WinHeads[i].transform.FindChild("Lvup").gameObject;

        }
        // Fourteen item slots, Item1 to Item14, fill index 0 to 13 of eight arrays. "Icon/Icon" is
        // a second sprite nested under the first Icon sprite.
        for (int i = 0; i < 14; ++i)
        {
            m_WinItems[i] = m_WinItemParent.transform.FindChild("Item" + (i + 1)).gameObject;
            m_WinItemIcon[i] = m_WinItems[i].transform.FindChild("Icon").gameObject.GetComponent<UISprite>();
            m_WinItemIcon2[i] = m_WinItems[i].transform.FindChild("Icon/Icon").gameObject.GetComponent<UISprite>();
            m_WinItemBG[i] = m_WinItems[i].transform.FindChild("BG").gameObject.GetComponent<UISprite>();
            m_WinItemPart[i] = m_WinItems[i].transform.FindChild("part").gameObject.GetComponent<UISprite>();
            m_WinItemCount[i] = m_WinItems[i].transform.FindChild("LvTxt").gameObject.GetComponent<UILabel>();
            m_ItemHeadPot[i] = m_WinItems[i].transform.FindChild("Pot").gameObject;
            m_WinItemCover[i] = m_WinItems[i].transform.FindChild("Cover").gameObject.GetComponent<TweenAlpha>();
        }

        m_WinDetail = m_WinResult.transform.FindChild("Detail").gameObject;

        m_WinNext = m_WinNormal.transform.FindChild("Next").gameObject;
        m_WinAgain = m_WinNormal.transform.FindChild("Again").gameObject;
        m_WinCity = m_WinNormal.transform.FindChild("City").gameObject;

        m_WinArenaFinish = m_WinArena.transform.FindChild("Finish").gameObject;
        m_WinArenaShare = m_WinArena.transform.FindChild("Share").gameObject;

        m_WinResLootFinish = m_WinResLoot.transform.FindChild("Finish").gameObject;
        m_WinResLootOriFinish = m_WinResLootOri.transform.FindChild("Finish").gameObject;
        m_WinRecordFinish = m_WinRecord.transform.FindChild("Finish").gameObject;
        m_WinMapBossFinish = m_WinMapBoss.transform.FindChild("Finish").gameObject;
        m_WinHeroTrialFinish = m_WinHeroTrial.transform.FindChild("Finish").gameObject;
        m_WinWorldTreeFinish = m_WinWorldTree.transform.FindChild("Finish").gameObject;
        m_WinRaidGlyphFinish = m_WinRaidGlyph.transform.FindChild("Finish").gameObject;
        m_WinInfiniteTrailFinish = m_WinInfiniteTrail.transform.FindChild("Finish").gameObject;
        m_WinInfiniteTrailFinishLabel = m_WinInfiniteTrailFinish.transform.FindChild("Label").GetComponent<UILabel>();
        // InifiniteGoto is added to the Finish button's label, and OnClickInfiniteTrailFinish is
        // subscribed to its closeEvent. The Finish button itself is also bound to that handler
        // further down, so two routes lead to it.
        InifiniteGoto pInifiniteGoto = m_WinInfiniteTrailFinishLabel.gameObject.AddComponent<InifiniteGoto>();
        pInifiniteGoto.closeEvent += OnClickInfiniteTrailFinish;
        m_WinInfiniteTrailCity = m_WinInfiniteTrail.transform.FindChild("City").gameObject;
        m_WinOtherCityFinish = m_WinOtherCity.transform.FindChild("Finish").gameObject;
        m_WinUnionRaidFinish = m_WinUnionRaid.transform.FindChild("Finish").gameObject;
        m_WinUnionRaidDamage = m_WinUnionRaid.transform.FindChild("Damage").GetComponent<UILabel>();
        m_WinUnionRaidDamagePercent = m_WinUnionRaid.transform.FindChild("Percent").GetComponent<UILabel>();

        BattleSetting = CenterObject.transform.FindChild("Setting").gameObject;
        // GetComponents returns every TweenScale on Setting. The first is kept as the open tween
        // and the second, if present, as the close tween, which starts disabled and calls CloseBs
        // when it ends.
        TweenScale[] titSetting = BattleSetting.GetComponents<TweenScale>();
        if (titSetting != null && titSetting.Length > 0)
        {
            m_OpenBSTweenScale = titSetting[0];
            if (titSetting.Length > 1)
            {
                m_CloseBSTweenScale = titSetting[1];
                m_CloseBSTweenScale.enabled = false;
                m_CloseBSTweenScale.AddOnFinished(CloseBs);
            }
        }
        m_SharePanel = CenterObject.transform.FindChild("SharePanel").gameObject;
        m_ShareFinish = m_SharePanel.transform.FindChild("Finish").gameObject;

        m_DetailPanel = CenterObject.transform.FindChild("DetailPanel").gameObject;
        m_DetailMyLable = m_DetailPanel.transform.FindChild("MyLable").GetComponent<UILabel>();
        m_DetailOtherLable = m_DetailPanel.transform.FindChild("OtherLable").GetComponent<UILabel>();
        for (int i = 0; i < 6; i++)
        {
            string strMine = "Mine/Actor";
            // Own-side rows fill m_BattleDetails[0..5] from Mine/Actor1 to Mine/Actor6, and each
            // row is initialised right away.
            m_BattleDetails[i] = m_DetailPanel.transform.Find(strMine + (i + 1)).gameObject.AddComponent<BattleDetail>();
            m_BattleDetails[i].Init();
        }
        for (int j = 0; j < 6; j++)
        {
            string strOther = "Other/Actor";
            // Opponent rows are offset by six; for example, j = 0 writes index 6 from
            // "Other/Actor1", so the array needs twelve entries.
            m_BattleDetails[j + 6] = m_DetailPanel.transform.Find(strOther + (j + 1)).gameObject.AddComponent<BattleDetail>();
            m_BattleDetails[j + 6].Init();
        }
        // The panel is hidden only after its rows have been initialised. Its Black child is the
        // backdrop whose click is later bound to OnClickDetailBlack.
        m_DetailPanel.gameObject.SetActive(false);
        GameObject detailBg = m_DetailPanel.transform.Find("Black").gameObject;
        // The detail panel uses the same open and close pair as Setting: component order decides
        // which tween is which, and CloseDetail runs when the close tween finishes.
        TweenScale[] titDetail = m_DetailPanel.GetComponents<TweenScale>();
        if (titDetail != null && titDetail.Length > 0)
        {
            m_OpenDTweenScale = titDetail[0];
            if (titDetail.Length > 1)
            {
                m_CloseDTweenScale = titDetail[1];
                m_CloseDTweenScale.enabled = false;
            }
        }
        m_CloseDTweenScale.AddOnFinished(CloseDetail);

        m_ArenaBestBefore = m_Best.transform.FindChild("Contants/History/Best").GetComponent<UILabel>();
        m_ArenaBestNow = m_Best.transform.FindChild("Contants/Cur/Best").GetComponent<UILabel>();
        m_ArenaBestOffset = m_Best.transform.FindChild("Contants/Cur/Offset").GetComponent<UILabel>();
        m_ArenaBestRewards = m_Best.transform.FindChild("Contants/Rewards/Value").GetComponent<UILabel>();
        m_ArenaBestFinish = m_Best.transform.FindChild("Finish").gameObject;

        //左下角按钮
        m_Auto = transform.FindChild("Context/BottomLeft/Auto").gameObject;
        // Assigning onClick with = replaces any delegate already on the listener instead of adding
        // one, so each button bound here has one click handler from this method.
        UIEventListener.Get(m_Auto).onClick = OnClickAuto;
     
        m_Skip = transform.FindChild("Context/BottomLeft/Skip").gameObject;
        m_SkipTxt = m_Skip.transform.FindChild("AutoTxt").GetComponent<UILabel>();
        m_SkipSprite = m_Skip.transform.FindChild("Mark").GetComponent<UISprite>();
        m_SkipTween = m_SkipTxt.transform.GetComponent<TweenScale>();
        UIEventListener.Get(m_Skip).onClick = OnSkip;
        // Exit, Sound and GoOn are buttons inside the Setting panel. The Sound button's Label is
        // kept as SoundLabel.
        GameObject goExit = BattleSetting.transform.FindChild("Exit").gameObject;
        UIEventListener.Get(goExit).onClick = OnClickGoOut;
        GameObject goSound = BattleSetting.transform.FindChild("Sound").gameObject;
        UIEventListener.Get(goSound).onClick = OnClickChangeSound;
        GameObject goGoOn = BattleSetting.transform.FindChild("GoOn").gameObject;
        UIEventListener.Get(goGoOn).onClick = OnClickGoOn;
        SoundLabel = goSound.transform.FindChild("Label").GetComponent<UILabel>();

        for (int i = 0; i < 14; i++)
        {
            // All fourteen item icons share OnClickItem. The listener passes the clicked icon's
            // GameObject to the handler.
            UIEventListener.Get(m_WinItemIcon[i].gameObject).onClick = OnClickItem;
        }

        UIEventListener.Get(m_Box1).onClick = OnClickBox1;
        UIEventListener.Get(m_Box2).onClick = OnClickBox2;        
        UIEventListener.Get(m_BoxExit).onClick = OnClickBoxExit;

        // transBL caches the BottomLeft transform for the lookups below; base.transform here is
        // the same object as transform.
        Transform transBL = base.transform.FindChild("Context/BottomLeft");
        for (int i = 0; i < 3; ++i)
        {
            // Slots 0 to 2 of m_BattleSKillShows come from the TopLeft tips; i = 2 fills index 2
            // from "SkillTip3". Together with the earlier TopRight loop, this completes all six
            // slots.
            m_BattleSKillShows[i] = TopLeftObject.transform.FindChild("SkillTips/SkillTip" + (i + 1)).gameObject.AddComponent<BattleSkillShow>();
            m_BattleSKillShows[i].Init();
        }
        m_Speed = transBL.FindChild("Speed").gameObject;
        UIEventListener.Get(m_Speed).onClick = OnClickSpeed;
        SpeedQuan = m_Speed.transform.FindChild("quan").gameObject;

        AutoQuan = m_Auto.transform.FindChild("quan").gameObject;
        // AutoQuan starts hidden, while SpeedQuan keeps whatever state it has in the hierarchy.
        AutoQuan.gameObject.SetActive(false);

        m_BExit = transBL.FindChild("Exit").gameObject;
        UIEventListener.Get(m_BExit).onClick = OnClickBExit;

        m_MainUIChat = transBL.FindChild("MainUI_Chat").gameObject;
        // Every TweenAlpha on the chat object is kept as an array. The chat object is hidden once
        // its input children have been found.
        m_chatTweens = m_MainUIChat.GetComponents<TweenAlpha>();

        m_chatBG = m_MainUIChat.transform.FindChild("Input/Bg").GetComponent<UISprite>();
        m_ChatVoice = m_MainUIChat.transform.FindChild("Input/VoiceBg").gameObject;
        m_ChatLabel = m_MainUIChat.transform.FindChild("Input/ChatInfo").GetComponent<UILabel>();
        m_MainUIChat.SetActive(false);

        m_TuZao = transBL.FindChild("TuZao").gameObject;
        m_TuZaoText = m_TuZao.transform.FindChild("SpeedTxt").GetComponent<UILabel>();
        m_TuZaoInput = transBL.FindChild("TuZaoInput").GetComponent<UIInput>();
        m_TuZaoSend = m_TuZaoInput.transform.FindChild("GoButton").gameObject;
        m_ChangeColor = m_TuZaoInput.transform.FindChild("Color").gameObject ;
        m_TuZaoInputText = m_TuZaoInput.transform.FindChild("UserInputTextLable").GetComponent<UILabel>();

        m_TuZaoList = transBL.FindChild("List").gameObject;
        // Unlike Setting and DetailPanel, this reads titTuzao[0] and [1] without a length check,
        // so List must carry at least two TweenScale components. Both start disabled, and the
        // second calls OnTuZaoListClose when it finishes.
        TweenScale[] titTuzao = m_TuZaoList.GetComponents<TweenScale>();
        m_TuZaoList.SetActive(false);
        m_TuZaoInput.gameObject.SetActive(false);
        m_TuZaoTween1 = titTuzao[0];
        m_TuZaoTween2 = titTuzao[1];
        m_TuZaoTween2.enabled = false;
        m_TuZaoTween1.enabled = false;
        m_TuZaoTween2.AddOnFinished(OnTuZaoListClose);

        m_TuZaoB = m_TuZaoList.transform.FindChild("TuZao").gameObject;
        // DianZan is taken from BottomRight, while the TuZao and Close buttons come from inside
        // List.
        m_DianZanB = BottomRightObject.transform.FindChild("DianZan").gameObject;
        m_KaiGuanB = m_TuZaoList.transform.FindChild("Close").gameObject;
        m_KaiGuanTxt = m_KaiGuanB.transform.FindChild("SpeedTxt").GetComponent<UILabel>();
        m_DianZanTxt = m_DianZanB.transform.FindChild("Count").GetComponent<UILabel>();
        m_DianZaiSprite = m_DianZanB.transform.FindChild("BG/FG").GetComponent<UISprite>();




        UIEventListener.Get(m_TuZao).onClick = OnClickShowTuZaoList;
        UIEventListener.Get(m_TuZaoB).onClick = OnClickShowTuZaoInput;
        UIEventListener.Get(m_DianZanB).onClick = OnClickDianZan;
        UIEventListener.Get(m_KaiGuanB).onClick = OnClickKaiGuan;
        UIEventListener.Get(m_TuZaoSend).onClick = OnTuZaoSend;
        UIEventListener.Get(m_ChangeColor).onClick = OnTuZaoColor;


        UIEventListener.Get(m_ConfirmOK).onClick = OnClickCOK;
        UIEventListener.Get(m_ConfirmCancel).onClick = OnClickCCanel;

        BattleSettingBtn = TopRightObject.transform.FindChild("Setting").gameObject;
        UIEventListener.Get(BattleSettingBtn).onClick = OnClickSetting;

        UIEventListener.Get(m_Win).onClick = OnClickWin;

        // Again and City share their handlers between the fail panel and the normal win panel, so
        // those handlers serve both outcomes.
        UIEventListener.Get(m_FailAgain).onClick = OnClickAgain;
        UIEventListener.Get(m_FialCity).onClick = OnClickCity;

        for (int i = 0; i < 5; i++)
        {
            // All five numbered fail buttons share OnFailFun.
            UIEventListener.Get(m_FailFuns[i]).onClick = OnFailFun;
        }
        UIEventListener.Get(m_FailBack).onClick = OnClickFail;

        UIEventListener.Get(m_WinAgain).onClick = OnClickAgain;
        UIEventListener.Get(m_WinCity).onClick = OnClickCity;

        UIEventListener.Get(m_WinArenaFinish).onClick = OnClickArenaFinish;
        UIEventListener.Get(m_WinArenaShare).onClick = OnClickRecordShareFromArena;

        UIEventListener.Get(m_WinResLootFinish).onClick = OnClickResLootFinish;
        // Both ResLoot variants share OnClickResLootFinish.
        UIEventListener.Get(m_WinResLootOriFinish).onClick = OnClickResLootFinish;
        UIEventListener.Get(m_WinRecordFinish).onClick = OnClickRecordFinish;
        UIEventListener.Get(m_WinMapBossFinish).onClick = OnClickMapBossFinish;
        UIEventListener.Get(m_WinHeroTrialFinish).onClick = OnClickHeroTrailFinish;
        UIEventListener.Get(m_WinWorldTreeFinish).onClick = OnClickWorldTreeFinish;
        UIEventListener.Get(m_WinRaidGlyphFinish).onClick = OnClickRaidGlyphFinish;
        UIEventListener.Get(m_WinInfiniteTrailFinish).onClick = OnClickInfiniteTrailFinish;
        UIEventListener.Get(m_WinInfiniteTrailCity).onClick = OnClickCity;
        UIEventListener.Get(m_WinOtherCityFinish).onClick = OnClickOtherCityFinish;
        UIEventListener.Get(m_WinUnionRaidFinish).onClick = OnClickUnionRaidFinish;

        UIEventListener.Get(m_WinNext).onClick = OnClickNext;

        UIEventListener.Get(m_ArenaBestFinish).onClick = OnClickArenaBestFinish;

        UIEventListener.Get(detailBg).onClick = OnClickDetailBlack;
        // OnClickDetail is bound to both the win and the fail Detail buttons.
        UIEventListener.Get(m_WinDetail).onClick = OnClickDetail;
        UIEventListener.Get(m_FailDetail).onClick = OnClickDetail;

        UIEventListener.Get(m_ShareFinish).onClick = OnClickShareOk;

        // Speed/SpeedTxt is read as a UISprite, and the Auto button's AutoSprite and AutoOn
        // children are cached beside it.
        m_SpeedValue = transBL.Find("Speed/SpeedTxt").gameObject.GetComponent<UISprite>();
        m_AutoSetting = m_Auto.transform.FindChild("AutoSprite").gameObject.GetComponent<UISprite>();
        m_AutoOn = m_Auto.transform.FindChild("AutoOn").gameObject.GetComponent<UILabel>();


        // This block runs after every lookup and binding. It hides the HUD root, both masks, the
        // scene tip and all win, fail and result views, so the screen starts empty.
        m_Contexts.SetActive(false);
        m_Mark.gameObject.SetActive(false);
        m_Mark2.gameObject.SetActive(false);
        m_SceneText.gameObject.SetActive(false);

        m_Win.gameObject.SetActive(false);
        m_Fail.gameObject.SetActive(false);

        m_WinResult.gameObject.SetActive(false);
        m_WinResultBG.gameObject.SetActive(false);

        // The context, tween and result flags all start false; Start sets no other starting value
        // for them.
        m_bShowContext = false;
        m_bHidenContext = false;

        isTweenRound = false;
        isTweenDiamond = false;
        isTweenBox = false;

        isShowWin = false;
        isShowFail = false;
    }
}
