/*
 * Drives a two-part summon screen: a collection list of heroes filtered by race, and a detail
 * panel for one selected hero. Awake resolves every widget by child path and publishes the
 * collection table, both grids and the render camera to the shared SummonUIData singleton. After
 * that, most work is driven by flags on SummonUIData that Update polls and clears each frame:
 * refresh, show or close panels, close the whole UI, reposition the list, or open the detail
 * panel. Refresh rebuilds the list counts and grids, and RefreshCallSummon fills the detail panel
 * from the selected hero data. While the detail panel is open, HeroRotateControl lets a mouse drag
 * rotate the summoned actor.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Unity calls Awake once before OnEnable, so every cached reference below exists before any
/// handler, Update or Refresh runs.
/// </summary>
public class SummonUI : MonoBehaviour
{
    /// <summary>
    /// Root of the collection page; m_CallSummonT is the detail panel that opens over it.
    /// </summary>
    Transform m_SummonT;
    
    Transform m_CallSummonT; //召唤界面

    GameObject m_SummonClose;
    Transform m_InfoT;
    UILabel m_CollectCount;

    /// <summary>
    /// Parallel arrays filled in child order in Awake, so m_ReceName[i] is the label inside
    /// m_RaceBtn[i]; each button's name must be a Race value as an integer string.
    /// </summary>
    GameObject[] m_RaceBtn;
    UILabel[] m_ReceName;

    UIPanel m_CollectPanel;
    UITable m_CollectTable;
    /// <summary>
    /// Grid "1" holds heroes whose chip count reaches m_SummonChip, and grid "3" holds those that
    /// don't (see Refresh).
    /// </summary>
    UITable m_CollectGrid1;
    UITable m_CollectGrid3;

    GameObject m_CallSummonClose;
    Transform m_TittleT;
    UILabel m_NameL;
    UISprite m_Type;
    Transform m_ContantsT;
    UILabel m_Info;
    UILabel m_Desc;
    UILabel m_AttackType;
    UILabel m_ArmorType;
    UILabel m_RangeType;
    UISprite m_AttackTypeBg;
    UISprite m_ArmorTypeBg;
    UISprite m_RangeTypeBg;
    GameObject m_Stars;
    GameObject m_HeroType;
    UITable m_SkillTable;
    /// <summary>
    /// One icon per child of the skill table, used in order for the hero's skills that are not
    /// normal attacks.
    /// </summary>
    UISprite[] m_SkillIcon;

    GameObject m_TacticArrow;
    UIPanel m_TacticPanel;
    UITable m_TacticTable;
    /// <summary>
    /// Three parallel arrays, one entry per tactic row, sized from the same childCount, so index i
    /// is the same row in each.
    /// </summary>
    UILabel[] m_TacticTittle;
    UILabel[] m_TacticName;
    UILabel[] m_TacticInfo;


    GameObject m_SkillInfo;
    UILabel m_SkillTittle;
    UILabel m_SkillDesc;
    UILabel m_SkillDesc1;

    Transform m_GainPathLevelT;
    /// <summary>
    /// Three fixed gain-path slots; Awake looks up children named "0" to "2", and OnCallSummonLevel
    /// parses that name back into an index.
    /// </summary>
    GameObject[] m_GainPathLevels = new GameObject[3];
    GameObject[] m_GainPathLevelIcon = new GameObject[3];
    UILabel[] m_GainPathLevelChapter = new UILabel[3];
    UILabel[] m_GainPathLevelLevel = new UILabel[3];

    Transform m_GainPathNotLevelT;
    UILabel m_GainPathNotLevelInfo;

    GameObject m_Camera;

    UILabel m_ChipsNum;
    GameObject m_CollectBtn;
    GameObject m_ForumBtn;

    /// <summary>
    /// Mouse position sampled on the current drag frame.
    /// </summary>
    Vector2 position2;
    /// <summary>
    /// Holds the mouse x from the previous drag frame, not an angle; the rotation step is computed
    /// from the difference between it and the current x.
    /// </summary>
    private float BackUpRotate;

    /// <summary>
    /// True from a valid press until the first drag frame records the start x.
    /// </summary>
    bool m_FirstButtonDown;
    /// <summary>
    /// Set only when the press lands on the "BlackBg1" sprite; it gates all dragging until release.
    /// </summary>
    private bool rotateStart;

    private TweenAlpha RotateLeftBg;
    private TweenAlpha RotateRightBg;

    /// <summary>
    /// True while the two background tweens have been played forward, so release only reverses them
    /// once.
    /// </summary>
    private bool isTween;

    /// <summary>
    /// Tolerance for CheckFloatEquals, in screen pixels of mouse x.
    /// </summary>
    private float EqualsRange = 0.5f;

    /// <summary>
    /// Every FindChild path below must exist in the prefab; a missing child returns null and the
    /// following .gameObject or GetComponent call throws.
    /// </summary>
    void Awake()
    {
        Transform T = transform;
        m_SummonT = T.FindChild("Summon");
        
        m_CallSummonT = T.FindChild("NotCallSummon");


        m_SummonClose = m_SummonT.FindChild("CloseButton").gameObject;
        UIEventListener.Get(m_SummonClose).onClick = OnSummmonClose;

        m_InfoT = m_SummonT.FindChild("Contents");
        m_CollectCount = m_InfoT.FindChild("Number/Label").GetComponent<UILabel>();

        Transform buttonT = m_InfoT.FindChild("Button");
        // Arrays are sized from childCount before the loop, and foreach over a Transform visits
        // children in hierarchy order, so index i matches the i-th child.
        m_RaceBtn = new GameObject[buttonT.childCount];
        m_ReceName = new UILabel[buttonT.childCount];
        int i = 0;

        foreach (Transform t in buttonT)
        {
            m_RaceBtn[i] = t.gameObject;
            m_ReceName[i] = t.FindChild("Label").GetComponent<UILabel>();
            // All race buttons share one handler; OnSummonRaceBtn reads the race from the button's
            // name.
            UIEventListener.Get(m_RaceBtn[i]).onClick = OnSummonRaceBtn;
            ++i;
        }

        m_CollectPanel = m_SummonT.FindChild("CollectPanel").GetComponent<UIPanel>();
        m_CollectTable = m_CollectPanel.transform.FindChild("Table").GetComponent<UITable>();

        m_CollectGrid1 = m_CollectTable.transform.FindChild("1").GetComponent<UITable>();
        m_CollectGrid3 = m_CollectTable.transform.FindChild("3").GetComponent<UITable>();

        // Stores the table and both grids on the singleton so other code working with SummonUIData
        // reaches the same widgets this class repositions.
        SummonUIData.Instance().m_SummonTable = m_CollectTable;
        SummonUIData.Instance().m_SummonedGrid = m_CollectGrid1;
        SummonUIData.Instance().m_UnSummonedGrid = m_CollectGrid3;


        RotateLeftBg = m_CallSummonT.FindChild("AlphaTweenPanel/RotateLeftBg").GetComponent<TweenAlpha>();

        RotateRightBg = m_CallSummonT.FindChild("AlphaTweenPanel/RotateRightBg").GetComponent<TweenAlpha>();

        m_CallSummonClose = m_CallSummonT.FindChild("CloseButton").gameObject;
        UIEventListener.Get(m_CallSummonClose).onClick = OnCallSummonClose;

        m_TittleT = m_CallSummonT.FindChild("Contents/HeadInfo");
        m_NameL = m_TittleT.FindChild("Name").GetComponent<UILabel>();
        m_Type = m_TittleT.FindChild("Type").GetComponent<UISprite>();
        m_HeroType = m_TittleT.FindChild("HeroType").gameObject; ;

        m_ContantsT = m_CallSummonT.FindChild("Contents/Contents");
        m_Info = m_ContantsT.FindChild("Word").GetComponent<UILabel>();
        m_Desc = m_ContantsT.FindChild("Desc").GetComponent<UILabel>();
        m_AttackType = m_ContantsT.FindChild("Property/AttackType/Type").GetComponent<UILabel>();
        m_ArmorType = m_ContantsT.FindChild("Property/ArmorType/Type").GetComponent<UILabel>();
        m_RangeType = m_ContantsT.FindChild("Property/Range/Type").GetComponent<UILabel>();
        m_AttackTypeBg = m_ContantsT.FindChild("Property/AttackType").GetComponent<UISprite>();
        m_ArmorTypeBg = m_ContantsT.FindChild("Property/ArmorType").GetComponent<UISprite>();
        m_RangeTypeBg = m_ContantsT.FindChild("Property/Range").GetComponent<UISprite>();
        m_Stars = m_CallSummonT.FindChild("Contents/Stars").gameObject;

        m_SkillTable = m_ContantsT.FindChild("Skill/Items").GetComponent<UITable>();
        // Sized to the number of icon slots; RefreshCallSummon never shows more skills than this.
        m_SkillIcon = new UISprite[m_SkillTable.transform.childCount];

        i = 0;
        foreach (Transform t in m_SkillTable.transform)
        {
            m_SkillIcon[i] = t.GetComponent<UISprite>();
            // onPress fires on both press and release; OnSkillItem shows the tooltip on press and
            // hides it on release.
            UIEventListener.Get(m_SkillIcon[i].gameObject).onPress = OnSkillItem;
            ++i;
        }

        m_SkillInfo = m_CallSummonT.FindChild("SkillInfo").gameObject;
        m_SkillDesc = m_SkillInfo.transform.FindChild("Desc").GetComponent<UILabel>();
        m_SkillDesc1 = m_SkillInfo.transform.FindChild("Desc1").GetComponent<UILabel>();
        m_SkillTittle = m_SkillInfo.transform.FindChild("Tittle").GetComponent<UILabel>();

        m_TacticArrow = m_ContantsT.FindChild("Tactic/BG/BG").gameObject;
        m_TacticPanel = m_ContantsT.FindChild("Tactic/Panel").GetComponent<UIPanel>();

        m_TacticTable = m_ContantsT.FindChild("Tactic/Panel/Items").GetComponent<UITable>();
        // All three tactic arrays are sized from the same child count so one index covers a whole
        // row.
        m_TacticTittle = new UILabel[m_TacticTable.transform.childCount];
        m_TacticName = new UILabel[m_TacticTable.transform.childCount];
        m_TacticInfo = new UILabel[m_TacticTable.transform.childCount];

        i = 0;
        foreach (Transform t in m_TacticTable.transform)
        {
            m_TacticTittle[i] = t.FindChild("Tittle").GetComponent<UILabel>();
            m_TacticName[i] = t.FindChild("name").GetComponent<UILabel>();
            m_TacticInfo[i] = t.FindChild("Info").GetComponent<UILabel>();
            ++i;
        }

        m_GainPathLevelT = m_CallSummonT.FindChild("Contents/GainPatch/HaveLevel");
        m_GainPathNotLevelT = m_CallSummonT.FindChild("Contents/GainPatch/NotLevel");
        m_GainPathNotLevelInfo = m_GainPathNotLevelT.FindChild("Contents").GetComponent<UILabel>();

        // The three slots are looked up as children named "0", "1" and "2".
        for (int j = 0; j < 3; ++j )
        {
            m_GainPathLevels[j] = m_GainPathLevelT.FindChild(j.ToString()).gameObject;

            m_GainPathLevelIcon[j] =  m_GainPathLevels[j].transform.FindChild("Icon").gameObject;
            // All three icons share one click handler, which reads the slot index from the icon's
            // parent name.
            UIEventListener.Get(m_GainPathLevelIcon[j]).onClick = OnCallSummonLevel;

            m_GainPathLevelChapter[j] = m_GainPathLevels[j].transform.FindChild("ChapterName").GetComponent<UILabel>();
            m_GainPathLevelLevel[j] = m_GainPathLevels[j].transform.FindChild("LevelName").GetComponent<UILabel>();
        }

        m_Camera = m_CallSummonT.FindChild("HeroRender/Camera").gameObject;
        // The hero render camera is shared through SummonUIData as well.
        SummonUIData.Instance().m_SummonCamera = m_Camera;

        m_ChipsNum = m_CallSummonT.FindChild("AlphaTweenPanel/HeroAddStart/Label").GetComponent<UILabel>();
        m_CollectBtn = m_CallSummonT.FindChild("AlphaTweenPanel/HeroAddStart/Button").gameObject;
        m_ForumBtn = m_CallSummonT.FindChild("AlphaTweenPanel/ForumButton").gameObject;

        UIEventListener.Get(m_CollectBtn).onClick = onCallSummonBtn;
        UIEventListener.Get(m_ForumBtn).onClick = onCallForumBtn;
    }

    /// <summary>
    /// Sends message 1500 with the selected hero's ID and a second argument of 0.
    /// </summary>
    void onCallForumBtn(GameObject pObj)
    {
        // Reads m_SelectHeroData without a null check, so a hero must already be selected.
        MessageSendManager.Instance().SendProto1500(SummonUIData.Instance().m_SelectHeroData.m_ID, 0); 
    }

    /// <summary>
    /// Closes the whole summon UI through UIManager, not just the detail panel.
    /// </summary>
    void OnSummmonClose(GameObject pObj)
    {
        UIManager.Instance().CloseUI(GAMEUI.UI_Summon, false, false);
        AudioManager.Instance().PlayUIAudio("ButtonOK");
    }

    /// <summary>
    /// Hides only the detail panel and leaves the collection page open.
    /// </summary>
    void OnCallSummonClose(GameObject pObj)
    {
        m_CallSummonT.gameObject.SetActive(false);
        AudioManager.Instance().PlayUIAudio("ButtonOK");
    }

    /// <summary>
    /// Sends message 253 with the selected hero's ID; the button is only active when
    /// RefreshCallSummon found enough chips and m_OwnNumber below m_MaxCarray.
    /// </summary>
    void onCallSummonBtn(GameObject pObj)
    {
        MessageSendManager.Instance().SendProto253(SummonUIData.Instance().m_SelectHeroData.m_ID);
        AudioManager.Instance().PlayUIAudio("ButtonOK");
    }

    /// <summary>
    /// The button name is parsed as the race integer, so a non-numeric name throws FormatException.
    /// The list is rebuilt only when the race actually changes, but the page sound plays on every
    /// click.
    /// </summary>
    void OnSummonRaceBtn(GameObject pObj)
    {
        int race = Int32.Parse(pObj.name);
        if ((int)SummonUIData.Instance().m_SummonRace != race)
        {
            SummonUIData.Instance().m_SummonRace = (Race)race;
            Refresh();
        }

        // Random.Range(0f, 2f) returns a float in [0, 2], so comparing with 1 picks each of the
        // two clips about half the time.
        AudioManager.Instance().PlayNormalAudio(UnityEngine.Random.Range(0f, 2f) < 1f ? "SummonPage0" : "SummonPage1");
    }

    /// <summary>
    /// The clicked icon's parent is named "0" to "2", and that number indexes the hero piece's
    /// gainChapterIDs. For example, clicking slot "1" uses gainChapterIDs[1]. The array must have
    /// at least that many entries.
    /// </summary>
    void OnCallSummonLevel(GameObject pObj)
    {
        int index = Int32.Parse(pObj.transform.parent.gameObject.name);

        ActorData actorData = SummonUIData.Instance().m_SelectHeroData;
        goods_base temGoodBase = DataManager.Instance().GetGoodsFromID(actorData.m_PieceID);
        
        int chapterID = temGoodBase.gainChapterIDs[index];

        // An open chapter opens the level UI for it; otherwise an error text is shown.
        if (DataManager.GetBattleOpen(chapterID) == true)
        {
            MainUIData.Instance().EnterLevelUI(false, chapterID, true);
        }
        else
        {
            UIManager.Instance().ShowErrorUI(TextIndex.TASKSCROLL_112_0);
        }

        AudioManager.Instance().PlayUIAudio("ButtonOK");
    }

    /// <summary>
    /// The icon name is the position among the hero's skills that are not normal attacks, and the
    /// loop maps it back to an index in m_Skills. For example, skills [normal, A, B] with icon "1":
    /// i=0 is skipped, at i=1 temIndex 0 doesn't match and becomes 1, at i=2 it matches, so
    /// temIndex becomes 2 and B is shown.
    /// </summary>
    void OnSkillItem(GameObject pObj, bool bPress)
    {
        if (bPress)
        {
            // Requires numeric icon names, as set up in the prefab.
            int index = Int32.Parse(pObj.name);

            ActorData actorData = SummonUIData.Instance().m_SelectHeroData;

            // temIndex first counts matching skills, then is overwritten with the m_Skills index
            // on a match.
            int temIndex = 0;
            for (int i = 0; i < actorData.m_Skills.Length; ++i)
            {

                // The second if is the body of the first, so a skill with null data is neither
                // shown nor counted, which keeps this numbering in step with RefreshCallSummon.
                SkillDataBase temBase = SkillDataManager.Instance().GetSkillData(actorData.m_Skills[i]);
                if(temBase != null)
                 
                if(temBase.m_IsNormalAttack == false)
                {
                    if (temIndex == index)
                    {
                        temIndex = i;
                        break;
                    }
                    temIndex += 1;
                }
            }


            SkillDataBase skilldatabase = SkillDataManager.Instance().GetSkillData(SummonUIData.Instance().m_SelectHeroData.m_Skills[temIndex]);
            if (skilldatabase != null)
            {
                int skillid = skilldatabase.m_SkillID;
                // Null level data is handled below by describing the skill at level 1.
                LevelSelectData levelselectdatadase = LevelSelectDataManager.Instance().GetLevelSelectDatabyTID(SummonUIData.Instance().m_SelectHeroData.m_ID);


                m_SkillTittle.text = skilldatabase.m_SkillName;
                m_SkillDesc.text = SkillDataHelper.GetDesNormal(skilldatabase, levelselectdatadase);

                if (levelselectdatadase == null)
                {
                    m_SkillDesc1.text = SkillDataHelper.GetDes(skilldatabase, 1);
                }
                else
                {
                    MyHeroSkillItem myheroskillitem = levelselectdatadase.GetHeroSkillItem(skillid);
                    RaltavioHeroInfoItem bocheroditem = RaltavioGlobal.GetSingleton().GetHeroInfoById(levelselectdatadase.m_CaseID);
                    // Extra skill levels from the hero info entry; it stays 0 when there is none.
                    int baoli = 0;
                    
                    if(bocheroditem != null)
                    {
                        baoli = bocheroditem.GetSkillLevelAdd(skillid, levelselectdatadase.m_CaseID);
                    }

                    m_SkillDesc.text = SkillDataHelper.GetDesNormal(skilldatabase, levelselectdatadase);
                    // A missing or level-0 skill item is described at level 1 with no level in the
                    // title.
                    if (myheroskillitem == null || myheroskillitem.level == 0)
                    {
                        m_SkillDesc1.text = SkillDataHelper.GetDes(skilldatabase, 1, bocheroditem);
                        m_SkillTittle.text = skilldatabase.m_SkillName;
                    }
                    else
                    {
                        // The description level adds the item level, GetSkillAddLevel and baoli,
                        // while the title adds only the item level and baoli. For example, level
                        // 3, add level 1 and baoli 2 give a level-6 description titled "lv5".
                        m_SkillDesc1.text = SkillDataHelper.GetDes(skilldatabase, myheroskillitem.level + HeroNewSkillUIData.Instance().GetSkillAddLevel(myheroskillitem.skillId) + baoli, bocheroditem, levelselectdatadase);
                        m_SkillTittle.text = skilldatabase.m_SkillName + " lv" + (myheroskillitem.level + baoli);
                    }
                }

            }

            // The tooltip is shown even if no skill data was found, in which case it keeps its
            // previous text.
            m_SkillInfo.SetActive(true);
            m_SkillInfo.layer = 13;
        }
        else
            m_SkillInfo.SetActive(false);

    }

    /// <summary>
    /// Consumes a pending refresh when the UI becomes active, so Update won't refresh a second time
    /// for the same flag. The detail panel always starts hidden.
    /// </summary>
    void OnEnable()
    {
        if (SummonUIData.Instance().m_ForceRefresh)
        {
            SummonUIData.Instance().m_ForceRefresh = false;
            Refresh();
        }

        m_CallSummonT.gameObject.SetActive(false);
    }

    /// <summary>
    /// Hiding the detail panel here means reopening the UI shows the collection page first.
    /// </summary>
    void OnDisable()
    {
        m_CallSummonT.gameObject.SetActive(false);
    }

    /// <summary>
    /// Each SummonUIData flag is handled and then cleared, so each request runs once. The order
    /// matters: a close and a show in the same frame end with both panels active, and the show sets
    /// m_ForceRefresh, which the next block consumes in that same frame.
    /// </summary>
    void Update()
    {
        HeroRotateControl();

        if (SummonUIData.Instance().m_ShowHeroClosePanel)
        {
            m_SummonT.gameObject.SetActive(false);
            m_CallSummonT.gameObject.SetActive(false);
            SummonUIData.Instance().m_ShowHeroClosePanel = false;
        }

        if (SummonUIData.Instance().m_ShowHeroShowPanel)
        {
            m_SummonT.gameObject.SetActive(true);
            m_CallSummonT.gameObject.SetActive(true);
            SummonUIData.Instance().m_ShowHeroShowPanel = false;
            SummonUIData.Instance().m_ForceRefresh = true;
        }


        // The detail panel is refreshed only when it is already open, so a refresh alone never
        // opens it.
        if (SummonUIData.Instance().m_ForceRefresh)
        {
            SummonUIData.Instance().m_ForceRefresh = false;
            Refresh();
            if (m_CallSummonT.gameObject.activeSelf == true)
            {
                RefreshCallSummon();
            }
            SummonUIData.Instance().ChangeHeroSummonShader();

            //新手引导，召唤英雄面板点击引导返回时需要关闭面板
            if (GuideManager.CheckGuideRuning() && GuideManager.sGuideType == GuideType.Guide_NewGuide15)
            {
                // The existing comment says the guide flow expects the panel closed here, so this
                // runs after the refresh that may have reopened content.
                m_CallSummonT.gameObject.SetActive(false);
            }            
        }

        // Closes the whole summon UI on request from outside this class.
        if (SummonUIData.Instance().m_ForceClose)
        {
            SummonUIData.Instance().m_ForceClose = false;
            UIManager.Instance().CloseUI(GAMEUI.UI_Summon, false, false);
        }

        // Repositioning is spread over m_RepositionCount frames, one step per frame, so layout can
        // settle after items are added.
        if (SummonUIData.Instance().m_RepositionCount > 0)
        {
            --SummonUIData.Instance().m_RepositionCount;
            m_CollectTable.repositionNow = true;
            m_CollectPanel.transform.GetComponent<UIScrollView>().InvalidateBounds();

            // With a target piece ID, the list stays hidden and reset on the earlier frames. On
            // the last frame it is shown and scrolled to the item whose m_PieceID matches. For
            // example, a count of 2 hides and resets on the first frame, then shows and scrolls on
            // the second.
            if (SummonUIData.Instance().m_SourceID != -1)
            {
                if (SummonUIData.Instance().m_RepositionCount == 0)
                {
                    m_CollectPanel.gameObject.SetActive(true);
                    SummonItemUI[] arrSummon = m_CollectPanel.transform.GetComponentsInChildren<SummonItemUI>();
                    foreach (SummonItemUI s in arrSummon)
                    {
                        if (s.m_HeroData != null && s.m_HeroData.m_PieceID == SummonUIData.Instance().m_SourceID)
                        {
                            float offsetY;
                            // Sums the item's local y with its grid and table local y to get its
                            // offset inside the scroll panel, then moves the view down by that
                            // amount.
                            offsetY = s.transform.localPosition.y + s.transform.parent.localPosition.y + s.transform.parent.parent.localPosition.y;
                            m_CollectPanel.transform.GetComponent<UIScrollView>().MoveRelative(Vector3.down * offsetY);
                            break;
                        }
                    }
                    // The target is cleared after one attempt, even when no item matched.
                    SummonUIData.Instance().m_SourceID = -1;
                }
                else
                {
                    m_CollectPanel.transform.GetComponent<UIScrollView>().ResetPosition();
                    m_CollectPanel.gameObject.SetActive(false);
                }
            }
            else
            {
                // Without a target, each step just scrolls back to the start.
                m_CollectPanel.transform.GetComponent<UIScrollView>().ResetPosition();
            }

            // Deactivating and reactivating each grid once repositioning ends makes Unity run
            // their OnDisable and OnEnable again.
            if (SummonUIData.Instance().m_RepositionCount == 0)
            {
                m_CollectGrid1.gameObject.SetActive(false);
                m_CollectGrid1.gameObject.SetActive(true);
                m_CollectGrid3.gameObject.SetActive(false);
                m_CollectGrid3.gameObject.SetActive(true);
            }
        }

        // Opens and fills the detail panel when another script requests it through SummonUIData.
        if (SummonUIData.Instance().m_ShowCallSummon)
        {
            RefreshCallSummon();
            SummonUIData.Instance().m_ShowCallSummon = false;
        }

    }

    /// <summary>
    /// The button whose name equals the current race integer is moved to x = -9 with a yellow
    /// label; every other button goes back to x = 0 with a grey label.
    /// </summary>
    void RefreshBtnColor()
    {
        for (int i = 0; i < m_RaceBtn.Length; ++i)
        {
            Vector3 offset = m_RaceBtn[i].transform.localPosition;

            if (m_RaceBtn[i].name == ((int)SummonUIData.Instance().m_SummonRace).ToString())
            {
                offset.x = -9;
                m_ReceName[i].color = UnityEngine.Color.yellow;
                m_RaceBtn[i].transform.localPosition = offset;
            }
            else
            {
                offset.x = 0;
                m_ReceName[i].color = UnityEngine.Color.grey;
                m_RaceBtn[i].transform.localPosition = offset;
                
            }
        }
    }

    /// <summary>
    /// The condition "race is OTHER and hero race &lt;= BUSTON, or races equal" is grouped that way
    /// because &amp;&amp; binds tighter than ||. So OTHER covers every race value up to BUSTON, and
    /// any other race needs an exact match. count tallies entries in m_LevelSelectData that pass
    /// the filter.
    /// </summary>
    void Refresh()
    {
        RefreshBtnColor();

        int count = 0;
        for (int i = 0; i < LevelSelectDataManager.m_LevelSelectData.Count; ++i)
        {
            ActorData actorData = ActorDataManager.Instance().GetActorData(LevelSelectDataManager.m_LevelSelectData[i].m_ID);
            if (SummonUIData.Instance().m_SummonRace == Race.OTHER && (int)actorData.m_Race <= (int)Race.BUSTON 
                || SummonUIData.Instance().m_SummonRace == actorData.m_Race)
            {
                ++count;
            }
        }
        // Grid 1 shows those count entries plus every filtered actor that is a Soldier or Hero,
        // has m_OwnNumber below m_MaxCarray and an m_ResID longer than 1, and has countNumber at
        // or above m_SummonChip.
        int numb = count;

        Dictionary<int, ActorData>.KeyCollection keyCol = ActorDataManager.Instance().m_ActorDatas.Keys;
        foreach (int index in keyCol)
        {
            ActorData heroData = ActorDataManager.Instance().GetActorData(index);
            if (heroData.m_OwnNumber < heroData.m_MaxCarray)
            {
                if (heroData.m_Class == UnitClass.Soldier || heroData.m_Class == UnitClass.Hero)
                {
                    if (heroData.m_ResID.Length > 1)
                    {
                        if (SummonUIData.Instance().m_SummonRace == Race.OTHER && (int)heroData.m_Race <= (int)Race.BUSTON 
                            || SummonUIData.Instance().m_SummonRace == heroData.m_Race)
                        {
                            goods_base temGoodBase = DataManager.Instance().GetGoodsFromID(heroData.m_PieceID);
                            if (temGoodBase.countNumber >= heroData.m_SummonChip)
                            {
                                ++numb;
                            }
                        }
                    }
                }
            }
        }

        // Existing children are reused: each is deactivated, and the first numb are reactivated
        // with m_ForceRefresh set. Children beyond numb stay hidden.
        int i2 = 0;
        foreach (Transform t in m_CollectGrid1.transform)
        {
            t.gameObject.SetActive(false);
            if (i2 < numb)
            {
                t.GetComponent<SummonItemUI>().m_ForceRefresh = true;
                t.gameObject.SetActive(true);
                ++i2;
            }
        }

        // Only the shortfall is loaded. With numb 6 and 4 existing children, two items are loaded,
        // passing true for this grid and false for grid 3.
        for (int j = i2; j < numb; ++j )
        {
            ResManager.Instance().LoadCollectItem(TextManager.GetUIDataPath("UI/UIData/UI_CollectItem"), true);
        }


        // The same actor filter is applied again. numb2 counts those below m_SummonChip for grid
        // 3, and count2 counts every actor that passes.
        int count2 = 0;
        int numb2 = 0;
        int i3 = 0;
        foreach (int index in keyCol)
        {
            ActorData heroData = ActorDataManager.Instance().GetActorData(index);
            if (heroData.m_OwnNumber < heroData.m_MaxCarray)
            {
                if (heroData.m_Class == UnitClass.Soldier || heroData.m_Class == UnitClass.Hero)
                {
                    if (heroData.m_ResID.Length > 1)
                    {
                        if (SummonUIData.Instance().m_SummonRace == Race.OTHER && (int)heroData.m_Race <= (int)Race.BUSTON 
                            || SummonUIData.Instance().m_SummonRace == heroData.m_Race)
                        {
                            goods_base temGoodBase = DataManager.Instance().GetGoodsFromID(heroData.m_PieceID);
                            if (temGoodBase.countNumber < heroData.m_SummonChip)
                            {
                                ++numb2;
                            }
                            ++count2;
                        }
                    }
                }
            }
        }

        foreach (Transform t in m_CollectGrid3.transform)
        {
            t.gameObject.SetActive(false);
            if (i3 < numb2)
            {
                t.GetComponent<SummonItemUI>().m_ForceRefresh = true;
                t.gameObject.SetActive(true);
                ++i3;
            }
        }

        for (int j = i3; j < numb2; ++j)
        {
            ResManager.Instance().LoadCollectItem(TextManager.GetUIDataPath("UI/UIData/UI_CollectItem"), false);
        }

        // The counter shows count over count plus count2. For example, 5 level entries plus 3
        // filtered actors (one affordable) gives "5/8", with 6 items in grid 1 and 2 in grid 3.
        m_CollectCount.text = count.ToString() + "/" + (count + count2).ToString();
    }

    /// <summary>
    /// Reads m_SelectHeroData and its piece's goods entry without null checks, so both must exist.
    /// The detail panel is activated before it is filled.
    /// </summary>
    void RefreshCallSummon()
    {
        ActorData actorData = SummonUIData.Instance().m_SelectHeroData;

        //描述
        m_CallSummonT.gameObject.SetActive(true);
        m_HeroType.SetActive(actorData.m_Class == UnitClass.Hero);

        
        m_Type.spriteName = UtilTools.GetScoreIcon(actorData.m_Score);
        m_NameL.text = actorData.m_Name;
        goods_base temGoodBase = DataManager.Instance().GetGoodsFromID(actorData.m_PieceID);
        m_Info.text = actorData.m_Des2;

        m_Desc.text = actorData.m_Des;
        m_AttackType.text = UtilTools.GetCollectHeroAttackType(actorData.m_AttackType);
        m_ArmorType.text = UtilTools.GetCollectHeroArmor(actorData.m_DefenceType);
        m_RangeType.text = UtilTools.GetCollectHeroRange(actorData.m_AttackRange);
        m_AttackTypeBg.spriteName = UtilTools.GetAttackSprite(actorData.m_AttackType);
        m_ArmorTypeBg.spriteName = UtilTools.GetDefenceSprite(actorData.m_DefenceType);

        // An m_AttackRange of exactly 1 picks the first sprite; every other value picks the
        // second.
        if (actorData.m_AttackRange == 1)
            m_RangeTypeBg.spriteName = "jinzhan";
        else
            m_RangeTypeBg.spriteName = "yuancheng";

        // With level data, stars come from it and the chip target is the cost of the next star. At
        // MAX_STARS only the owned count is shown. Without level data, the default star count and
        // m_SummonChip are used.
        if (SummonUIData.Instance().m_SelectLevelHeroData != null)
        {
            int iCurStar = SummonUIData.Instance().m_SelectLevelHeroData.GetStar();
            UtilTools.ResizeHeroStarNew(m_Stars, iCurStar);

            if (iCurStar < ActorData.MAX_STARS)
            {
                int iNeedChip = ActorDataManager.Instance().GetHeroStarUpNeedClips(iCurStar, actorData.m_StarType);
                // NGUI color markup wraps the owned count only. For example, 12 chips toward a
                // cost of 20 displays as 12/20.
                m_ChipsNum.text = "[000000]" + temGoodBase.countNumber.ToString() + "[-]/" + iNeedChip;
            }
            else
            {
                m_ChipsNum.text = temGoodBase.countNumber.ToString();
            }
        }
        else
        {
            UtilTools.ResizeHeroStarNew(m_Stars, actorData.m_DefaultStar);

            m_ChipsNum.text = "[000000]" + temGoodBase.countNumber.ToString() + "[-]/" + actorData.m_SummonChip.ToString();
        }



        // The same test Refresh uses for grid 1: enough chips for m_SummonChip and m_OwnNumber
        // below m_MaxCarray.
        if ((temGoodBase.countNumber >= actorData.m_SummonChip) &&
                (actorData.m_OwnNumber < actorData.m_MaxCarray))
        {
            m_CollectBtn.SetActive(true);
        }
        else
        {
            m_CollectBtn.SetActive(false);
        }


        // All icons are hidden first. Skills that are not normal attacks then fill slots in order,
        // and any beyond the slot count are dropped. This order is what OnSkillItem relies on when
        // it maps an icon name back to a skill.
        int NumSkill = 0;

        //技能
        for (int i = 0; i < m_SkillIcon.Length; ++i)
        {
            m_SkillIcon[i].gameObject.SetActive(false);
        }
        for (int i = 0; i < actorData.m_Skills.Length; ++i)
        {

            if (NumSkill < m_SkillIcon.Length)
            {

                SkillDataBase temBase = SkillDataManager.Instance().GetSkillData(actorData.m_Skills[i]);
                // Nested without braces, so null skill data skips that skill without using a slot.
                if(temBase != null)
                if(temBase.m_IsNormalAttack == false)
                {

                    m_SkillIcon[NumSkill].gameObject.SetActive(true);
                    m_SkillIcon[NumSkill].spriteName = temBase.m_SkillIcon.ToString();
                    NumSkill += 1;
                }
            }
        }
        m_SkillTable.repositionNow = true;

        //战术
        int count = 0;
        // Each row is hidden first and shown only if the hero has a lineup at that index. A shown
        // row whose lineup data is null keeps its earlier text and isn't counted.
        for (int i = 0; i < m_TacticTittle.Length; ++i)
        {
            m_TacticTittle[i].transform.parent.gameObject.SetActive(false);
            if (actorData.m_lineups != null)
            {
                if (i < actorData.m_lineups.Length)
                {
                    m_TacticTittle[i].transform.parent.gameObject.SetActive(true);
                    LineUpData lineUpData = ActorDataManager.Instance().GetLineUpData(actorData.m_lineups[i]);
                    if (lineUpData != null)
                    {
                        m_TacticTittle[i].text = lineUpData.Name;

                        string tName = string.Empty;
                        string description = lineUpData.description;
                        // Hero names are joined with commas and no trailing comma. For example,
                        // three heroes give "A,B,C".
                        for (int j = 0; j < lineUpData.Heros.Length; ++j)
                        {
                            LevelSelectData heroInfo = LevelSelectDataManager.Instance().GetLevelSelectDatabyTID(lineUpData.Heros[j]);
                            tName += ActorDataManager.Instance().GetActorData(lineUpData.Heros[j]).m_Name;
                            if (j < lineUpData.Heros.Length - 1)
                            {
                                tName += ",";
                            }
                        }
                        m_TacticName[i].text = tName;

                        string tInfo = string.Empty;

                        // attTypes and attValues need at least two entries. A type above 0
                        // replaces the "[a]" or "[b]" placeholder with its formatted value wrapped
                        // in white NGUI color markup; otherwise the placeholder text stays as
                        // written.
                        if (lineUpData.attTypes[0] > 0)
                        {
                            int att = (int)lineUpData.attValues[0];
                            string aa = UtilTools.GetProValue(lineUpData.attTypes[0], att, false, true, false, false);
                            description = description.Replace("[a]", "[ffffff]" + aa + "[-]");
                        }
                        if (lineUpData.attTypes[1] > 0)
                        {
                            int att = (int)lineUpData.attValues[1];
                            string aa = UtilTools.GetProValue(lineUpData.attTypes[1], att, false, true, false, false);
                            description = description.Replace("[b]", "[ffffff]" + aa + "[-]");
                        }

                        tInfo += description;
                        m_TacticInfo[i].text = tInfo;
                        ++count;
                    }
                }
            }
        }

        // The scroll arrow appears only when more than two rows were filled.
        m_TacticArrow.SetActive(count > 2);
        m_TacticTable.repositionNow = true;
        // Bounds are recalculated before resetting so the scroll view starts at the top of the new
        // row layout.
        m_TacticPanel.transform.GetComponent<UIScrollView>().InvalidateBounds();
        m_TacticPanel.transform.GetComponent<UIScrollView>().ResetPosition();        
    }

    /// <summary>
    /// Runs every frame from Update but does nothing unless a summoned actor exists and the detail
    /// panel is active. A drag can only start when the press hits the UI object named "BlackBg1".
    /// </summary>
    void HeroRotateControl()
    {
        if (SummonUIData.Instance().m_SummonActor == null)
            return;

        if (!m_CallSummonT.gameObject.activeSelf)
            return;

        // Every new press clears rotateStart first, so a press outside the sprite cancels any
        // earlier drag state.
        if(Input.GetMouseButtonDown(0))
        {
            rotateStart = false;            
            //注意-------只有鼠标指针在模型底部的UISprite上点击Button(0)时才可以响应拖动----------

            bool isPointOverUI = UICamera.Raycast(Input.mousePosition);

            if (isPointOverUI && UICamera.hoveredObject.name.Equals("BlackBg1"))
            {
                rotateStart = true;
                m_FirstButtonDown = true;
            }
        }

        // When the button is not held, rotateStart is cleared in the else branch below.
        if (Input.GetMouseButton(0))
        {
            if (rotateStart == false)
                return;

            bool isPointOverUI = UICamera.Raycast(Input.mousePosition);

            if (isPointOverUI)
            {
                position2 = new Vector2(Input.mousePosition.x, Input.mousePosition.y);//获取UI位置
                // The first drag frame only records the start x and plays both background tweens
                // forward; no rotation is applied yet.
                if (m_FirstButtonDown)
                {
                    //记下旋转角度的备份值
                    isTween = true;
                    BackUpRotate = position2.x;
                    m_FirstButtonDown = false;

                    //执行底下三角光圈特效
                    RotateLeftBg.PlayForward();
                    RotateRightBg.PlayForward();
                }
                else
                {
                    // Moves smaller than EqualsRange are ignored, so tiny jitter doesn't rotate
                    // the actor or update the stored x.
                    if (!CheckFloatEquals(BackUpRotate, position2.x))//如果本次旋转与前次旋转相比较不同
                    {
                        float offsetValue = BackUpRotate - position2.x;//本次角度和上次角度的差值
                        Vector3 temvector = SummonUIData.Instance().m_SummonActor.transform.eulerAngles;
                        // Dragging left turns the actor by a positive y step. For example, x
                        // moving from 400 to 390 with deltaTime 0.02 adds 10 × 0.02 × 15 = 3
                        // degrees.
                        temvector.y += (offsetValue * Time.deltaTime * 15);
                        SummonUIData.Instance().m_SummonActor.transform.eulerAngles = temvector;
                        BackUpRotate = position2.x;
                    }
                }
            }
            else
                m_FirstButtonDown = false;
        }
        else
            rotateStart = false;


        // On release, the tweens are reversed and then reset to their start, but only if they were
        // played forward during this drag.
        if (Input.GetMouseButtonUp(0))
        {
            rotateStart = false;
            if (isTween)
            {
                //鼠标按键抬起的同时恢复UI初始状态
                RotateLeftBg.PlayReverse();
                RotateRightBg.PlayReverse();

                RotateLeftBg.ResetToBeginning();
                RotateRightBg.ResetToBeginning();
                isTween = false;
            }            
        }
    }

    /// <summary>
    /// Returns true when a lies strictly within EqualsRange of b, and both branches apply that same
    /// test. For example, with b = 10, a = 10.3 returns true and a = 10.5 returns false.
    /// </summary>
    private bool CheckFloatEquals(float a, float b)
    {
        if (b >= 0)
        {
            if (a < b + EqualsRange && a > b - EqualsRange)
                return true;
            else
                return false;
        }
        else
        {
            if (a > b - EqualsRange && a < b + EqualsRange)
                return true;
            else
                return false;
        }
    }
}
