/*
 * Shows one row of the task list, either a daily task or a main-line task, depending on
 * TaskNewUIData.m_TaskType, and acts on clicks on that row. Awake binds child widgets and takes a
 * row index from a shared counter. Each time the row is enabled, Refresh reads list entry m_Index
 * and its config record, then sets the text, the reward slots, the colours and the button state.
 * Update shows the claim effect only while the claim button lies fully inside the panel's clip
 * area. OnButton either sends a claim request or closes the task UI and opens the screen the
 * task's condition type points to.
 */
using UnityEngine;

public class TaskItemUI : MonoBehaviour {
    private static string TASK_BTN_ORANGE = "buttonYellow";
    private static string TASK_BTN_GRAY = "button_hui";
    private static string TASK_BTN_Purple = "BuleButton";

    /// <summary>
    /// Finished names use this colour and the next one as a top and bottom gradient. Unfinished
    /// names put TASK_NAME_UNFINISH on both ends, so their text is a flat colour.
    /// </summary>
    private static Color TASK_NAME_FINISH_1 = new Color(137.0f/255.0f,201.0f/255.0f,65.0f/255.0f);
    private static Color TASK_NAME_FINISH_2 = new Color(114.0f/255.0f,178.0f/255.0f,56.0f/255.0f);
    private static Color TASK_NAME_UNFINISH = new Color(232.0f/255.0f,203.0f/255.0f,106.0f/255.0f);
    /// <summary>
    /// Used for the progress label of claimable tasks. TASK_COUNT_UNFINISH is used for tasks still
    /// in progress, although the daily branch then overrides it with red or white.
    /// </summary>
    private static Color TASK_COUNT_FINISH = new Color(234.0f/255.0f,162.0f/255.0f,23.0f/255.0f);
    private static Color TASK_COUNT_UNFINISH = new Color(148.0f/255.0f,148.0f/255.0f,148.0f/255.0f);

    Transform m_ItemT;
    UILabel m_NameL;
    UILabel m_Desc;

    /// <summary>
    /// m_Btn and m_Get are public but are still reassigned in Awake from the children "Button" and
    /// "Get".
    /// </summary>
    public UISprite m_Btn;
    public UILabel m_BtnLabel;
    public GameObject m_BtnGoto;
    public GameObject m_Get;
    GameObject m_GetEffect;
    UISprite m_Bg;
    UISprite m_Icon;
    GameObject m_Point;
    UILabel m_Count;

    Transform m_Rewards;
    /// <summary>
    /// These five arrays run in parallel, with one slot for each child of "Reward", in child order.
    /// Slot r of every array belongs to the same reward widget.
    /// </summary>
    UILabel[] m_GoodsCount;
    UISprite[] m_GoodsIcon;
    UISprite[] m_GoodsGlyph;
    GameObject[] m_GoodsChip;
    UISprite[] m_GoodsQuality;

    /// <summary>
    /// This index picks the entry of the daily or main list that the row shows. It comes from a
    /// static counter, so rows are numbered in the order their Awake runs.
    /// </summary>
    public int m_Index;

    void Awake() {
        // The post-increment gives the first row to wake 0, the next 1, and so on. The counter is
        // shared by every TaskItemUI.
        m_Index = TaskNewUIData.m_TaskItemCount++;

        m_ItemT = transform;
        // FindChild returns null when a child is missing, so each lookup here fails at once if the
        // prefab lacks the named child.
        m_NameL = m_ItemT.FindChild("Name").GetComponent<UILabel>();
        m_Desc = m_ItemT.FindChild("Desc").GetComponent<UILabel>();
        m_Get = m_ItemT.FindChild("Get").gameObject;
        m_GetEffect = m_Get.transform.FindChild("Effect").gameObject;
        m_Bg = m_ItemT.FindChild("Bg").GetComponent<UISprite>();
        m_Btn = m_ItemT.FindChild("Button").GetComponent<UISprite>();
        m_BtnLabel = m_Btn.transform.FindChild("Default").GetComponent<UILabel>();
        m_BtnGoto = m_Btn.transform.FindChild("Goto").gameObject;
        m_Icon = m_ItemT.FindChild("Icon").GetComponent<UISprite>();
        m_Point = m_Icon.transform.FindChild("Point").gameObject;
        this.m_Count = m_ItemT.FindChild("Count").GetComponent<UILabel>();
        m_Rewards = m_ItemT.FindChild("Reward");

        // The main button and the claim button both route to OnButton, which decides what to do
        // from the task's current state rather than from which object was clicked.
        UIEventListener.Get(m_Btn.gameObject).onClick  = OnButton;
        UIEventListener.Get(m_Get).onClick             = OnButton;

        // This local m_Count is the number of reward slots and hides the m_Count label field
        // inside Awake. That is why the line above writes this.m_Count.
        int m_Count = m_Rewards.childCount;
        m_GoodsCount = new UILabel[m_Count];
        m_GoodsIcon  = new UISprite[m_Count];
        m_GoodsGlyph = new UISprite[m_Count];
        m_GoodsChip  = new GameObject[m_Count];
        m_GoodsQuality = new UISprite[m_Count];
        int num = 0;
        // Iterating a Transform visits its direct children in order, so num matches each child's
        // position under "Reward".
        foreach (Transform goods in m_Rewards) {
            m_GoodsCount[num] = goods.GetComponent<UILabel>();
            m_GoodsIcon[num]  = goods.FindChild("Icon").GetComponent<UISprite>();
            m_GoodsGlyph[num] = m_GoodsIcon[num].transform.FindChild("Glyph").GetComponent<UISprite>();
            m_GoodsChip[num] = goods.FindChild("Chip").gameObject;
            m_GoodsQuality[num] = goods.FindChild("Quality").GetComponent<UISprite>();
            num++;
        }
    }

    /// <summary>
    /// This static rect is shared by all rows as a scratch value. It is rebuilt on every Update
    /// before use.
    /// </summary>
    public static Rect s_pPanelRect = new Rect();
    public Rect s_pEffectRect = new Rect();
    /// <summary>
    /// The test is strict on all four sides, so an inner rect that touches an edge of the outer
    /// rect counts as outside.
    /// </summary>
    bool IsRectInRect(Rect inRect, Rect outRect) {
        return inRect.xMax < outRect.xMax && inRect.xMin > outRect.xMin && inRect.yMax < outRect.yMax && inRect.yMin > outRect.yMin;
    }

    void Update() {
        // The visibility check only runs while the claim button is shown. When the button is
        // hidden, its effect child is hidden along with it.
        if (m_Get.activeInHierarchy) {
            // The row sits under a table, and the table sits under the clipping panel, so the
            // panel is two levels up.
            UIPanel panel = transform.parent.parent.GetComponent<UIPanel>();
            // The panel's clip area is modelled as centred on the origin, with the size taken from
            // baseClipRegion.z and .w.
            s_pPanelRect.center = Vector2.zero;
            s_pPanelRect.width  = panel.baseClipRegion.z;
            s_pPanelRect.height = panel.baseClipRegion.w;
            // Adding the button's, the row's and the table's local positions gives the button's
            // position in the panel's space. Subtracting clipOffset then moves it into the same
            // frame as the clip rect.
            Vector3 pos = m_Get.transform.localPosition + transform.localPosition + transform.parent.transform.localPosition;
            Vector2 center = new Vector2(pos.x, pos.y) - panel.clipOffset;
            s_pEffectRect.center = center;
            s_pEffectRect.width  = m_Get.GetComponent<UISprite>().width;
            s_pEffectRect.height = m_Get.GetComponent<UISprite>().height;
            // Example: a panel 400 wide spans x from -200 to 200. A button 100 wide centred at x
            // 150 has xMax 200, which is not below 200, so the effect is turned off.
            if (IsRectInRect(s_pEffectRect, s_pPanelRect)) {
                m_GetEffect.SetActive(true);
            } else {
                m_GetEffect.SetActive(false);
            }
        }
    }

    void OnEnable() {
        Refresh();
    }

    /// <summary>
    /// Each branch first checks the index and the config lookups and hides the row when any of them
    /// fails. It then resets and refills the reward slots and finally applies a state of claimable,
    /// go-to or no go-to.
    /// </summary>
    void Refresh() {
        // This only flags the parent UITable to lay out again. The table acts on the flag later,
        // so the row name set below is already in place by then.
        transform.parent.GetComponent<UITable>().repositionNow = true;
        if (TaskNewUIData.m_TaskType==0) {
            //日常任务
            if (m_Index >= TaskNewUIData.m_DailyTaskList.size) {
                m_ItemT.gameObject.SetActive(false);
                return;
            }
            daily.DailyInfoItem info = TaskNewUIData.m_DailyTaskList[m_Index];
            if (info == null) {
                m_ItemT.gameObject.SetActive(false);
                return;
            }
            // The daily base record and the award record are both looked up by dailyId. If either
            // is missing, the row is hidden.
            daily_base itemInfo  = (daily_base)DataManager.s_daily_config_daily_base[info.dailyId];
            daily_award awardIfo = (daily_award)DataManager.s_daily_config_daily_award[info.dailyId];
            if (null == itemInfo || null == awardIfo) {
                m_ItemT.gameObject.SetActive(false);
                return;
            }
            m_NameL.text = itemInfo.name;
            m_Desc.text  = itemInfo.desc;
            m_Icon.spriteName = itemInfo.icon.ToString();

            // Every slot is first set back to a plain 25x25 unrotated icon with its count hidden.
            // This clears the look a slot may have kept from an earlier glyph reward or task.
            for (int i=0; i<m_GoodsCount.Length; i++) {
                m_GoodsCount[i].gameObject.SetActive(false);
                m_GoodsIcon[i].gameObject.SetActive(true);
                m_GoodsIcon[i].transform.eulerAngles = Vector3.zero;
                m_GoodsIcon[i].width  = 25;
                m_GoodsIcon[i].height = 25;
                m_GoodsChip[i].gameObject.SetActive(false);
                m_GoodsGlyph[i].gameObject.SetActive(false);
                m_GoodsQuality[i].gameObject.SetActive(true);
            }

            // r is the next free slot. Attribute rewards fill slots first, then goods, and
            // anything past the last slot is dropped. Example: attriValue {100,0,50} and goodsNum
            // {2,0,0} with three slots gives slots 0 and 1 to the attributes and slot 2 to the
            // goods.
            int r = 0;
            for (int i=0; i<3; i++) {
                if (awardIfo.attriValue[i] > 0 && r < m_GoodsCount.Length) {
                    m_GoodsCount[r].gameObject.SetActive(true);
                    m_GoodsCount[r].GetComponent<UILabel>().text = "X"+awardIfo.attriValue[i];
                    m_GoodsIcon[r].spriteName = UtilTools.GetPriceIconByType(awardIfo.attriType[i]);
                    m_GoodsQuality[r].spriteName = UtilTools.GetHeadPriceByCount(awardIfo.attriType[i], awardIfo.attriValue[i]);
                    r++;
                }
            }
            for (int i=0; i<3; i++) {
                if (awardIfo.goodsNum[i] > 0 && r < m_GoodsCount.Length) {
                    int goodsId = awardIfo.goodsId[i];
                    goods_base goods = DataManager.Instance().GetGoodsFromID(goodsId);
                    m_GoodsCount[r].gameObject.SetActive(true);
                    m_GoodsIcon[r].spriteName = goods.imageId.ToString();
                    m_GoodsQuality[r].spriteName = UtilTools.GetItemBGByQulity(goods.qualityType , goods.goodsType);
                    m_GoodsCount[r].GetComponent<UILabel>().text = "X"+awardIfo.goodsNum[i];
                    // Glyph goods swap in a quality-based frame sprite, overlay the glyph image
                    // and shrink the icon to 18x22.
                    if (goods.goodsType == goods_type.goods_type_glyph) {
                        m_GoodsIcon[r].spriteName = UtilTools.GetGlyphSpriteByQualityType(goods.qualityType);
                        m_GoodsGlyph[r].gameObject.SetActive(true);
                        m_GoodsGlyph[r].spriteName = "Glyph"+goods.imageId.ToString();
                        m_GoodsIcon[r].width = 18;
                        m_GoodsIcon[r].height = 22;
                        int hole = (goods as goods_glyphs).holeId;
                        // holeId picks the frame's rotation in 60-degree steps. Hole 2 gives -120
                        // degrees, and hole 5 gives 60*(6-5) = 60 degrees.
                        if (hole < 4) {
                            m_GoodsIcon[r].transform.localEulerAngles = new Vector3(0, 0, -60 * hole);
                        } else {
                            m_GoodsIcon[r].transform.localEulerAngles = new Vector3(0, 0, 60 * (6 - hole));
                        }
                    }
                    r++;
                }
            }

            //更新任务状态
            if (info.state == 1) {
                // The row name is a leading state digit followed by id+10. The digit is 0 for
                // claimable, 1 for go-to and 2 for no go-to, so dailyId 5 gives "015" here.
                m_ItemT.name = "0" + ((itemInfo.dailyId + 10).ToString());
                m_NameL.gradientTop    = TASK_NAME_FINISH_1;
                m_NameL.gradientBottom = TASK_NAME_FINISH_2;
                m_Btn.gameObject.SetActive(false);
                m_Get.SetActive(true);
                m_Count.color = TASK_COUNT_FINISH;
                // Turning m_Point off and on again re-runs Unity's disable and enable handlers on
                // it, even if it was already active.
                m_Point.SetActive(false);
                m_Point.SetActive(true);
                m_Count.gameObject.SetActive(false);
                // A text of "," means the label shows numeric progress. Here it is filled as
                // complete, although the label is hidden.
                if (itemInfo.text == ",")
                    m_Count.text  = itemInfo.condData1 + "/" + itemInfo.condData1;
            } else {
                m_Btn.gameObject.SetActive(true);
                m_Get.SetActive(false);
                m_Count.color = TASK_COUNT_UNFINISH;

                // With goTo 1, the button shows a plain label and its collider is turned off, so
                // the button cannot be clicked.
                if (itemInfo.goTo == 1) {
                    m_ItemT.name = "2" + ((itemInfo.dailyId + 10).ToString());
                    m_NameL.gradientTop    = TASK_NAME_UNFINISH;
                    m_NameL.gradientBottom = TASK_NAME_UNFINISH;
                    m_BtnLabel.text = TextIndex.SERVERTARGETITEM_41_1;
                    m_BtnGoto.SetActive(false);
                    m_BtnLabel.gameObject.SetActive(true);
                    m_Btn.GetComponent<BoxCollider2D>().enabled = false;
                } else {
                    m_ItemT.name = "1" + ((itemInfo.dailyId + 10).ToString());
                    m_NameL.gradientTop    = TASK_NAME_UNFINISH;
                    m_NameL.gradientBottom = TASK_NAME_UNFINISH;
                    m_BtnGoto.SetActive(true);
                    m_BtnLabel.gameObject.SetActive(false);
                    m_BtnLabel.text = TextIndex.TASKUIDATA_116_0;
                    m_Btn.GetComponent<BoxCollider2D>().enabled = true;
                }
                
                m_Count.gameObject.SetActive(true);
                m_Point.SetActive(false);
                // Any text other than "," replaces the progress figures and is drawn in red. The
                // "," case shows curCount over condData1 in white.
                if (itemInfo.text != ",") {
                    m_Count.text  = itemInfo.text;
                    m_Count.color = Color.red;
                }
                else 
                { 
                    m_Count.text = info.curCount + "/" + itemInfo.condData1;
                    m_Count.color = Color.white;

                }
            }
        } else {
            //主线任务
            if (m_Index >= TaskNewUIData.m_MainTaskList.size) {
                m_ItemT.gameObject.SetActive(false);
                return;
            }
            quest.QuestInfoItem info = TaskNewUIData.m_MainTaskList[m_Index];
            if (info == null) {
                m_ItemT.gameObject.SetActive(false);
                return;
            }
            // Main tasks have one config record, which holds both the display data and the
            // rewards, looked up by questId.
            quest_quest questInfo = (quest_quest)DataManager.s_quest_quest[info.questId];
            if (questInfo == null) {
                m_ItemT.gameObject.SetActive(false);
                return;
            }
            m_NameL.text = questInfo.name;
            m_Desc.text  = questInfo.desc;
            m_Icon.spriteName = questInfo.icon.ToString();

            for (int i=0; i<m_GoodsCount.Length; i++) {
                m_GoodsCount[i].gameObject.SetActive(false);
                m_GoodsIcon[i].gameObject.SetActive(true);
                m_GoodsIcon[i].transform.eulerAngles = Vector3.zero;
                m_GoodsIcon[i].width  = 25;
                m_GoodsIcon[i].height = 25;
                m_GoodsChip[i].gameObject.SetActive(false);
                m_GoodsGlyph[i].gameObject.SetActive(false);
                m_GoodsQuality[i].gameObject.SetActive(true);
            }
            int r = 0;
            for (int i=0; i<3; i++) {
                if (questInfo.attriValue[i] > 0 && r < m_GoodsCount.Length) {
                    m_GoodsCount[r].gameObject.SetActive(true);
                    m_GoodsCount[r].GetComponent<UILabel>().text = "X"+questInfo.attriValue[i];
                    m_GoodsIcon[r].spriteName = UtilTools.GetPriceIconByType(questInfo.attriType[i]);
                    m_GoodsQuality[r].spriteName = UtilTools.GetHeadPriceByCount(questInfo.attriType[i], questInfo.attriValue[i]);
                    r++;
                }
            }
            for (int i=0; i<3; i++) {
                if (questInfo.goodsNum[i] > 0 && r < m_GoodsCount.Length) {
                    int goodsId = questInfo.goodsId[i];
                    goods_base goods = DataManager.Instance().GetGoodsFromID(goodsId);
                    m_GoodsCount[r].gameObject.SetActive(true);
                    m_GoodsIcon[r].spriteName = goods.imageId.ToString();
                    m_GoodsQuality[r].spriteName = UtilTools.GetItemBGByQulity(goods.qualityType , goods.goodsType);
                    m_GoodsCount[r].GetComponent<UILabel>().text = "X"+questInfo.goodsNum[i];
                    if (goods.goodsType == goods_type.goods_type_glyph) {
                        m_GoodsIcon[r].spriteName = UtilTools.GetGlyphSpriteByQualityType(goods.qualityType);
                        m_GoodsGlyph[r].gameObject.SetActive(true);
                        m_GoodsGlyph[r].spriteName = "Glyph"+goods.imageId.ToString();
                        m_GoodsIcon[r].width = 18;
                        m_GoodsIcon[r].height = 22;
                        int hole = (goods as goods_glyphs).holeId;
                        if (hole < 4) {
                            m_GoodsIcon[r].transform.localEulerAngles = new Vector3(0, 0, -60 * hole);
                        } else {
                            m_GoodsIcon[r].transform.localEulerAngles = new Vector3(0, 0, 60 * (6 - hole));
                        }
                    }
                    r++;
                }
            }

            // Turning the reward container off and on again re-runs Unity's disable and enable
            // handlers on it after the slots change.
            m_Rewards.gameObject.SetActive(false);
            m_Rewards.gameObject.SetActive(true);

            // The target is condData2 unless condData2 is -1, in which case condData1 is the
            // target.
            int ctNum = questInfo.condData2;
            if (questInfo.condData2 == -1) {
                ctNum = questInfo.condData1;
            }
            // compareType 0 means "reach at least", and 1 means "stay at or below". Example: a
            // target of 10 with curCount 12 and compareType 0 is complete and shows "10/10". Any
            // other compareType never completes. OnButton repeats this same test, so the two must
            // be kept in step.
            if ((info.curCount >= ctNum && info.compareType == 0) || (info.curCount <= ctNum && info.compareType == 1)) {
                m_ItemT.name = "0" + ((questInfo.listID + 10).ToString());
                // A completed task shows the target over itself, even when curCount is past it.
                m_Count.text  = ctNum + "/" + ctNum;
                m_Count.color = TASK_COUNT_FINISH;
                m_NameL.gradientTop    = TASK_NAME_FINISH_1;
                m_NameL.gradientBottom = TASK_NAME_FINISH_2;

                m_Btn.gameObject.SetActive(false);
                m_Get.SetActive(true);
                m_Point.SetActive(false);
                m_Point.SetActive(true);
                m_Count.gameObject.SetActive(false);
            } else {
                m_Btn.gameObject.SetActive(true);
                m_Count.gameObject.SetActive(true);
                m_Get.SetActive(false);
                m_Count.text  = info.curCount + "/" + ctNum;
                m_Count.color = TASK_COUNT_UNFINISH;
                if (questInfo.goTo == 1) {
                    // Main rows build their name from listID rather than questId, with the same
                    // digit prefixes as daily rows.
                    m_ItemT.name = "2" + ((questInfo.listID + 10).ToString());
                    m_NameL.gradientTop    = TASK_NAME_UNFINISH;
                    m_NameL.gradientBottom = TASK_NAME_UNFINISH;
                    m_BtnLabel.text = TextIndex.SERVERTARGETITEM_41_1;
                    m_BtnGoto.SetActive(false);
                    m_BtnLabel.gameObject.SetActive(true);
                    m_Btn.GetComponent<BoxCollider2D>().enabled = false;
                } else {
                    m_ItemT.name = "1" + ((questInfo.listID + 10).ToString());
                    m_NameL.gradientTop    = TASK_NAME_UNFINISH;
                    m_NameL.gradientBottom = TASK_NAME_UNFINISH;
                    m_BtnLabel.text = TextIndex.TASKUIDATA_116_0;
                    m_BtnGoto.SetActive(true);
                    m_BtnLabel.gameObject.SetActive(false);
                    m_Btn.GetComponent<BoxCollider2D>().enabled = true;
                }
                m_Point.SetActive(false);
            }
        }

        //新手教程
        if (GuideManager.CheckGuideRuning()) {
            if (GuideManager.sGuideType == GuideType.Guide_NewGuide6 || GuideManager.sGuideType == GuideType.Guide_NewGuide18) {
                if (GuideManager.sGuideManager.CheckGuideStep(GuideType.Guide_NewGuide6, 8) && (m_Index + 1) == TaskNewUIData.m_MainTaskList.size) {
                    GuideManager.sGuideManager.Next();
                }
                // This check compares against the daily list size whichever task type is showing,
                // so the guide step alone decides which list counts.
                if (GuideManager.sGuideManager.CheckGuideStep(GuideType.Guide_NewGuide18, 3) && (m_Index + 1) == TaskNewUIData.m_DailyTaskList.size) {
                    GuideManager.sGuideManager.Next();
                }
            }
        }
    }

    /// <summary>
    /// Both branches check the index and the config again before acting, because a click can come
    /// after the lists have changed.
    /// </summary>
    void OnButton(GameObject pObj) {

        // This runs before the branch checks, so it happens on every click, including clicks that
        // then return early.
        SceneManager.Instance().BackUpdateCurSceneCamera();

        if (TaskNewUIData.m_TaskType == 0) {
            //日常任务
            if (m_Index >= TaskNewUIData.m_DailyTaskList.size) {
                return;
            }
            daily.DailyInfoItem info = TaskNewUIData.m_DailyTaskList[m_Index];
            daily_base itemInfo = (daily_base)DataManager.s_daily_config_daily_base[info.dailyId];
            if (itemInfo == null) {
                return;
            }
            if (info.state == 1) {
                //任务奖励可以领取时
                daily_award awardIfo = (daily_award)DataManager.s_daily_config_daily_award[info.dailyId];
                // The claim is refused with an error if any award attribute type equals 23 while
                // m_Power is above 500. Nothing is sent in that case.
                int[] attriAllType = awardIfo.attriType;
                foreach (int attriType in attriAllType) {
                    if (attriType == 23 && HeroData.s_heroData.m_Power > 500) {
                        UIManager.Instance().ShowErrorUI(TextIndex.MAINUI_597_0);
                        return;
                    }
                }
                // The award record is stored in shared task data before the claim request for this
                // dailyId is sent.
                TaskNewUIData.m_DailyAward = awardIfo;
                MessageSendManager.Instance().Send421Proto(info.dailyId);
                AudioManager.Instance().PlayNormalAudio("TaskComplete");
            } else {
                CityUI.sCityUI.mIfCheckGuide = false;
                AudioManager.Instance().PlayUIAudio("ButtonOK");
                // goTo 1 rows have their button collider turned off in Refresh. This check also
                // stops them from navigating if a click still gets through.
                if(itemInfo.goTo != 1) {
                TaskNewUI.hidenTeam = false;
                switch (itemInfo.condType) {
                case 0: //多少次普通副本战斗
                    UIManager.Instance().CloseUI(GAMEUI.UI_TASK, false, false);
                    // GetLastID is called before the last normal or elite level ID is read, so
                    // that the ID is up to date.
                    CampaignUIData.GetLastID();
                    MainUIData.Instance().SetFlag(4, 0);
                    MainUIData.Instance().EnterLevelUI(false, CampaignUIData.s_LastNormalLevelID, true);
                    break;
                case 1: //多少次精英副本战斗
                    UIManager.Instance().CloseUI(GAMEUI.UI_TASK, false, false);
                    CampaignUIData.GetLastID();
                    MainUIData.Instance().SetFlag(4, 0);
                    // If the last elite level ID is zero or less, a pop message is shown instead
                    // and the task UI stays open.
                    if (CampaignUIData.s_LastHeroLevelID > 0) {
                        MainUIData.Instance().EnterLevelUI(false, CampaignUIData.s_LastHeroLevelID, true);
                    } else {
                        PopMsgData.Instance().ShowPopMsg(TextIndex.CAMPAIGNUI_258_0, gameObject, 1f);
                    }
                    break;
                case 2: //升级装备强化
                    // Building 1013 must exist for the enchant UI to open. Otherwise an error is
                    // shown and the task UI stays open.
                    Building pCastle = TouchManager.GetBuilding(1013);
                    if (pCastle != null) {
                        UIManager.Instance().CloseUI(GAMEUI.UI_TASK, false, false);
                        UIManager.Instance().ShowUI(GAMEUI.UI_ENCHANT, HidenUIType.SOON);
                    } else {
                        UIManager.Instance().ShowErrorUI(TextIndex.TASKSCROLL_157_0);
                    }
                    break;
                case 3: //完成日常任务
                    // This case does not close the task UI. It only sets a flag, and only once the
                    // hero level reaches the daily-task limit.
                    if (HeroData.s_heroData.m_Level >= HeroData.RI_CHANG_TASK_LVLIMIT) {
                        MainUIData.Instance().SetFlag(131072, 0);
                    }
                    break;
                case 4: //提升技能星级
                    {
                        UIManager.Instance().CloseUI(GAMEUI.UI_TASK, false, false);
                        HeroUIData.Instance().m_EnterParam = 1;
                        HeroUIData.Instance().m_fun = FailFuntion.SKILL_UP;
                        HeroUIData.Instance().m_DefaultID = 0;
                        bool bLevelbreak = false;
                        // This finds the first level-select entry with a skill, from index 1
                        // onward, whose level plus its max level is below the hero's level, and
                        // makes that entry's m_CaseID the default. Example: skill level 3, max 5
                        // and hero level 10 give 8 < 10, so it is picked. Index 0 is skipped.
                        for (int dwIndex = 0; dwIndex < LevelSelectDataManager.m_LevelSelectData.Count; dwIndex++) {
                            LevelSelectData lsData = LevelSelectDataManager.m_LevelSelectData[dwIndex];
                            if (lsData != null) {
                                for (int dwSkillIndex = 1; dwSkillIndex < lsData.m_HeroSkillItem.Length; dwSkillIndex++) {
                                    MyHeroSkillItem HeroSkillItem = lsData.m_HeroSkillItem[dwSkillIndex];
                                    if (HeroSkillItem == null) {
                                        continue;
                                    }
                                    SkillDataBase sdb = SkillDataManager.Instance().GetSkillData(HeroSkillItem.skillId);
                                    int dwMaxLevel = sdb.m_MaxLevel;
                                    if (lsData.m_HeroSkillItem[dwSkillIndex].level + dwMaxLevel < HeroData.s_heroData.m_Level) {
                                        HeroUIData.Instance().m_DefaultID = lsData.m_CaseID;
                                        bLevelbreak = true;
                                        break;
                                    }
                                }
                            }
                            // bLevelbreak carries the inner break out of the outer loop, so only
                            // the first match is kept.
                            if (bLevelbreak) {
                                break;
                            }
                        }
                        MainUIData.Instance().SetFlag(4, 0);
                        MainUIData.Instance().SetFlag(512, 0);
                    }
                    break;
                // These three condition types have no navigation. Only the sound plays and
                // hidenTeam is cleared.
                case 5: //开启隐藏商店
                case 6: //伙伴商店
                case 7: //公会商店
                    break;
                case 8: //元宝购买
                case 13: //累计充值
                    UIManager.Instance().CloseUI(GAMEUI.UI_TASK, false, false);
                    MainUIData.Instance().EnterRechargeUI();
                    break;
                case 9: //多少次精英或普通副本PK战斗
                    UIManager.Instance().CloseUI(GAMEUI.UI_TASK, false, false);
                    MainUIData.Instance().SetFlag(4, 0);
                    // The cases that enter the level UI with -1 differ only in the value they
                    // leave in MapSystem.s_nNextFunction, plus the extra parameter set in case 11.
                    MainUIData.Instance().EnterLevelUI(false, -1, true);
                    MapSystem.s_nNextFunction = 5;
                    break;
                case 10: //神坛占卜
                    UIManager.Instance().CloseUI(GAMEUI.UI_TASK, false, false);
                    UIManager.Instance().ShowUI(GAMEUI.UI_CITY);
                    BuildingListUI.sBuilding = TouchManager.GetBuilding(1003);
                    TouchManager.sTouchManager.HiddenBuildingFunction();
                    SceneManager.Instance().BackUpdateCurSceneCamera();
                    if (BuildingListUI.sBuilding != null)
                        BuildingListUI.sBuilding.SetBuildCamera(Build_Camera_BuildType.ALTAR, Build_Camera_Move_Type.ALTAR, 1.0f, 0.78f);
                    break;
                case 11: //攻打符印副本
                    UIManager.Instance().CloseUI(GAMEUI.UI_TASK, false, false);
                    MainUIData.Instance().SetFlag(4, 0);
                    MainUIData.Instance().EnterLevelUI(false, -1, true);
                    MapSystem.s_nNextFunctionParam = 101;
                    MapSystem.s_nNextFunction = 1;
                    break;
                case 12: //攻打经验副本
                    UIManager.Instance().CloseUI(GAMEUI.UI_TASK, false, false);
                    MainUIData.Instance().SetFlag(4, 0);
                    MainUIData.Instance().EnterLevelUI(false, -1, true);
                    MapSystem.s_nNextFunction = 7;
                    break;
                case 14: //攻打金钱副本
                    UIManager.Instance().CloseUI(GAMEUI.UI_TASK, false, false);
                    MainUIData.Instance().SetFlag(4, 0);
                    MainUIData.Instance().EnterLevelUI(false, -1, true);
                    MapSystem.s_nNextFunction = 8;
                    break;
                case 15: //攻打染色副本
                    UIManager.Instance().CloseUI(GAMEUI.UI_TASK, false, false);
                    MainUIData.Instance().SetFlag(4, 0);
                    MainUIData.Instance().EnterLevelUI(false, -1, true);
                    MapSystem.s_nNextFunction = 9;
                    break;
                case 25://深渊
                    UIManager.Instance().CloseUI(GAMEUI.UI_TASK, false, false);
                    MainUIData.Instance().SetFlag(4, 0);
                    MainUIData.Instance().EnterLevelUI(false, -1, true);
                    MapSystem.s_nNextFunction = 15;
                    break;
                case 16:
                    // Opening the guild UI requires a non-empty m_SociatyID. Otherwise a pop
                    // message is shown and the task UI stays open.
                    if (HeroData.s_heroData.m_SociatyID != null && HeroData.s_heroData.m_SociatyID.Length > 0) {
                        SociatyUIData.Instance().mStartEnterID = 1;
                        UIManager.Instance().CloseUI(GAMEUI.UI_TASK, false, false);
                        UIManager.Instance().ShowUI(GAMEUI.UI_SOCIATY, HidenUIType.NO);
                    } else {
                        PopMsgData.Instance().ShowPopMsg(TextIndex.CHATUIDATA_396_0, null, 1f);
                    }
                    break;
                case 17: { //发木机械人
                        // Below FAMU_SHOW_LVLIMIT only a pop message is shown. The task UI closes
                        // only when that screen opens.
                        if (HeroData.s_heroData.m_Level < HeroData.FAMU_SHOW_LVLIMIT) {
                            PopMsgData.Instance().ShowPopMsg(TextIndex.MAINUI_550_0, null, 1f);
                        } else {
                            UIManager.Instance().CloseUI(GAMEUI.UI_TASK, false, false);
                            UIManager.Instance().ShowFaMuRobotUI();
                        }
                    }
                    break;
                case 18: //攻打黄金镇魂者副本
                    UIManager.Instance().CloseUI(GAMEUI.UI_TASK, false, false);
                    MainUIData.Instance().SetFlag(4, 0);
                    MainUIData.Instance().EnterLevelUI(false, -1, true);
                    MapSystem.s_nNextFunction = 11;
                    break;
                case 19: //多个针对独立卡牌提升符文石等级
                    {
                        UIManager.Instance().CloseUI(GAMEUI.UI_TASK, false, false);
                        HeroUIData.Instance().m_EnterParam = 1;
                        // Cases 19, 20, 21 and 23 share the same steps and differ only in the
                        // FailFuntion value given to HeroUIData.
                        HeroUIData.Instance().m_fun = FailFuntion.Glyph;
                        HeroUIData.Instance().m_DefaultID = 0;
                        MainUIData.Instance().SetFlag(4, 0);
                        MainUIData.Instance().SetFlag(512, 0);
                    }
                    break;
                case 20: //携带符文石升级
                    {
                        UIManager.Instance().CloseUI(GAMEUI.UI_TASK, false, false);
                        HeroUIData.Instance().m_EnterParam = 1;
                        HeroUIData.Instance().m_fun = FailFuntion.Glyph;
                        HeroUIData.Instance().m_DefaultID = 0;
                        MainUIData.Instance().SetFlag(4, 0);
                        MainUIData.Instance().SetFlag(512, 0);
                    }
                    break;
                case 21: //自定义方式
                    {
                        UIManager.Instance().CloseUI(GAMEUI.UI_TASK, false, false);
                        HeroUIData.Instance().m_EnterParam = 1;
                        HeroUIData.Instance().m_fun = FailFuntion.NONE;
                        HeroUIData.Instance().m_DefaultID = 0;
                        MainUIData.Instance().SetFlag(4, 0);
                        MainUIData.Instance().SetFlag(512, 0);
                    }
                    break;
                case 23: //提升英雄进阶
                    {
                        UIManager.Instance().CloseUI(GAMEUI.UI_TASK, false, false);
                        HeroUIData.Instance().m_EnterParam = 1;
                        HeroUIData.Instance().m_fun = FailFuntion.QULITY_UP;
                        HeroUIData.Instance().m_DefaultID = 0;
                        MainUIData.Instance().SetFlag(4, 0);
                        MainUIData.Instance().SetFlag(512, 0);
                    }
                    break;
                case 26:
                    {
                        UIManager.Instance().CloseUI(GAMEUI.UI_TASK, false, false);
                        // Unlike the other cases, this one passes 1 to SetFlag(4, …) and opens no
                        // other screen.
                        MainUIData.Instance().SetFlag(4, 1);
                    }
                    break;
                case 28: //居民岛刷新次数
                    UIManager.Instance().CloseUI(GAMEUI.UI_TASK, false, false);
                    MainUIData.Instance().SetFlag(4, 0);
                    // This case enters the level UI with its last argument false, where the other
                    // level cases pass true.
                    MainUIData.Instance().EnterLevelUI(false, -1, false);
                    break;
                case 29:
                    {
                        // The city UI and the guild UI are both opened, the main UI flags are
                        // reset, and then a request is sent.
                        UIManager.Instance().CloseUI(GAMEUI.UI_TASK, false, false);
                        UIManager.Instance().ShowUI(GAMEUI.UI_CITY);
                        MainUIData.Instance().SetFlag(4, 0);

                        UIManager.Instance().ShowUI(GAMEUI.UI_SOCIATY, HidenUIType.NO);
                        MainUIData.Instance().MainUIFlagInit();

                        MessageSendManager.Instance().Send2000Proto();

                    }
                break;
                default:
                    
                    break;
                }
                }
            }

        } else {
            //主线任务
            if (m_Index >= TaskNewUIData.m_MainTaskList.size) {
                return;
            }
            quest.QuestInfoItem info = TaskNewUIData.m_MainTaskList[m_Index];
            quest_quest questInfo = (quest_quest)DataManager.s_quest_quest[info.questId];
            if (questInfo == null) {
                return;
            }

            // This must give the same target and completion result as the test in Refresh, or the
            // row would show one state while the click acts on another.
            int countNum = questInfo.condData2;
            if (questInfo.condData2 == -1) {
                countNum = questInfo.condData1;
            }
            if ((info.curCount >= countNum && info.compareType == 0) || (info.curCount <= countNum && info.compareType == 1)) {
                int[] attriAllType = questInfo.attriType;
                foreach (int attriType in attriAllType) {
                    if (attriType == 23 && HeroData.s_heroData.m_Power > 500) {
                        UIManager.Instance().ShowErrorUI(TextIndex.MAINUI_597_0);
                        return;
                    }
                }
                // The quest record is stored as the pending main award before the claim request
                // for this questId is sent.
                TaskNewUIData.m_MainAward = questInfo;
                MessageSendManager.Instance().Send401Proto(info.questId);
                AudioManager.Instance().PlayNormalAudio("TaskComplete");
            } else {
                AudioManager.Instance().PlayUIAudio("ButtonOK");
                if (questInfo.goTo != 1) {
                TaskNewUI.hidenTeam = false;
                switch (questInfo.condType) {
                case 2: //通关普通章节
                    UIManager.Instance().CloseUI(GAMEUI.UI_TASK, false, false);
                    MainUIData.Instance().SetFlag(4, 0);
                    // For condition type 2, condData1 is passed to EnterLevelUI as the level to
                    // open.
                    MainUIData.Instance().EnterLevelUI(false, questInfo.condData1, true);
                    break;
                // This matches daily case 9: the level UI is entered with -1 and s_nNextFunction
                // is set to 5.
                case 10:
                    UIManager.Instance().CloseUI(GAMEUI.UI_TASK, false, false);
                    MainUIData.Instance().SetFlag(4, 0);
                    MainUIData.Instance().EnterLevelUI(false, -1, true);
                    MapSystem.s_nNextFunction = 5;
                    break;
                default:
                    break;
                }
                }
            }
        }
    }
}
