/*
 * Drives a task window with a main tab and a daily tab, backed by static state in TaskNewUIData.
 * Server responses fill the static lists through RefreshMainTaskList and RefreshDailyTaskList,
 * which raise m_Refresh only when the list belongs to the tab being shown. The component's Update
 * polls that flag and calls Refresh. Refresh shows one grid row per list entry and asks ResManager
 * to load any extra rows, which come back through NotifyTaskItemLoaded and are parented to the
 * grid through the static m_TaskNewUI reference set in Awake. Reward responses turn the cached
 * award row into goods and attribute lists for the reward dialog, then request the list again.
 */
using UnityEngine;
using System.Collections.Generic;
using quest;
using daily;
using common;
using battle;

public class TaskNewUI : MonoBehaviour
{
    private GameObject m_TaskObj;

    private GameObject m_MainTaskBtn;
    private UILabel m_MainTaskLable;

    private GameObject m_DailyTaskBtn;
    private GameObject m_DailyTaskSuo;
    private UILabel m_DailyTaskLable;

    private GameObject m_TaskCloseBtn;
    private GameObject m_OneKeyGetBtn;

    private UIPanel m_TaskPanel;
    public UITable m_TaskGrid;

    private GameObject m_TaskOver;

    public TweenScale m_OpenTweenScale;
    public TweenScale m_CloseTweenScale;
    public TweenAlpha m_CloseTweenAlp;

    /// <summary>
    /// The first sprite is used for the unselected tab button and the second for the selected one;
    /// the blue color is given to the label of the active tab.
    /// </summary>
    private static string BUTTON_GRAY = "normalblock";
    private static string BUTTON_YELLOW = "Task_Btn_Select";
    private static Color BUTTON_COLOR_BLUE = new Color(0.2007874f, 0.7559055f, 0.99607843f);

    /// <summary>
    /// Set only when opening this window hid a visible team UI, so that OnDisable knows it has a
    /// flag to undo.
    /// </summary>
    public static bool hidenTeam = false;
	/// <summary>
	/// Registers this instance in TaskNewUIData, caches child widgets by path, adds TaskItemUI to
	/// the grid rows already present, wires the button clicks and sets up the tweens.
	/// Transform.FindChild returns null for a missing path, and the .gameObject or GetComponent
	/// call after it would then throw, so the prefab must contain every path named here.
	/// </summary>
	void Awake()
	{
        TaskNewUIData.m_TaskNewUI = this;
        m_TaskObj = gameObject;
        m_MainTaskBtn = m_TaskObj.transform.FindChild("TaskWindow/MainTaskButton").gameObject;
        m_MainTaskLable = m_MainTaskBtn.transform.FindChild("MainTaskLabel").GetComponent<UILabel>();
        m_DailyTaskBtn = m_TaskObj.transform.FindChild("TaskWindow/DailyTaskButton").gameObject;
        m_DailyTaskSuo = m_DailyTaskBtn.transform.FindChild("Suo").gameObject;
        m_DailyTaskLable = m_DailyTaskBtn.transform.FindChild("DailyTaskLabel").GetComponent<UILabel>();
        m_TaskCloseBtn = m_TaskObj.transform.FindChild("TaskWindow/CloseButton").gameObject;
        m_OneKeyGetBtn = m_TaskObj.transform.FindChild("TaskWindow/OneKeyGet").gameObject;
        m_TaskPanel = m_TaskObj.transform.FindChild("TaskWindow/TaskPanel").GetComponent<UIPanel>();
        m_TaskGrid = m_TaskPanel.transform.FindChild("Grid").GetComponent<UITable>();
        m_TaskOver = m_TaskObj.transform.FindChild("TaskWindow/TaskPromptBG").gameObject;


        // Rows built into the prefab get the same TaskItemUI component that NotifyTaskItemLoaded
        // adds to rows loaded later, so both kinds of row behave alike.
        foreach (Transform objc in m_TaskGrid.transform)
        {
            objc.gameObject.AddComponent<TaskItemUI>();
        }

        UIEventListener.Get(m_MainTaskBtn).onClick = OnMainTask;
        UIEventListener.Get(m_DailyTaskBtn).onClick = OnDailyTask;
        UIEventListener.Get(m_TaskCloseBtn).onClick = OnClose;
        UIEventListener.Get(m_OneKeyGetBtn).onClick = OnOneKeyGet;


        // The first TweenScale on the object becomes the opening tween, and its finish calls
        // MoveFinish. A second one, if present, becomes the closing tween and starts disabled.
        // With only one, m_CloseTweenScale keeps whatever the inspector assigned.
        TweenScale[] tweenSc = m_TaskObj.GetComponents<TweenScale>();
        if (tweenSc != null && tweenSc.Length > 0)
        {
            m_OpenTweenScale = tweenSc[0];
            m_OpenTweenScale.SetOnFinished(new EventDelegate.Callback(MoveFinish));

            if (tweenSc.Length > 1)
            {
                m_CloseTweenScale = tweenSc[1];
                m_CloseTweenScale.enabled = false;
            }
        }

        // When the alpha tween finishes it calls Close, so playing it fades the window out and
        // then closes it through UIManager. It starts disabled.
        m_CloseTweenAlp = gameObject.GetComponent<TweenAlpha>();
        m_CloseTweenAlp.AddOnFinished(new EventDelegate.Callback(Close));
        m_CloseTweenAlp.enabled = false;
	}

    /// <summary>
    /// Refresh makes this button visible only on the daily tab, and only when some daily entry has
    /// state 1.
    /// </summary>
    void OnOneKeyGet(GameObject pObj)
    {
        MessageSendManager.Instance().Send422Proto();
    }

    void OnEnable()
    {
        TaskNewUIData.m_TaskShow = true;

        // Bounds are recalculated before ResetPosition so that the scroll view resets against its
        // current content rather than stale bounds.
        m_TaskPanel.GetComponent<UIScrollView>().InvalidateBounds();
        m_TaskPanel.GetComponent<UIScrollView>().ResetPosition();

		// Each tab's HeroPoint marker mirrors whether HintManager reports the matching hint as
		// active.
		if(HintManager.Instance ().IsHintActive(HintManager.Hint_Task_Main))
		{
			m_MainTaskBtn.transform.FindChild("HeroPoint").gameObject.SetActive(true);
		}else{
			m_MainTaskBtn.transform.FindChild("HeroPoint").gameObject.SetActive(false);
		}

		if(HintManager.Instance ().IsHintActive(HintManager.Hint_Task_Daily))
		{
			m_DailyTaskBtn.transform.FindChild("HeroPoint").gameObject.SetActive(true);
		}else{
			m_DailyTaskBtn.transform.FindChild("HeroPoint").gameObject.SetActive(false);
		}

        // If the team UI is up when this window opens, flag 1024 is set on it, and hidenTeam
        // records that so OnDisable can clear the flag.
        if (TeamUIData.Instance().IsTeamUIShow())
        {
            hidenTeam = true;
            TeamUIData.Instance().SetFlag(1024, 0);
        }
	}

    /// <summary>
    /// Puts the tweens back to their starting state so the next open plays the opening scale tween
    /// from the start while both closing tweens stay idle. It then finalises the reward dialog and
    /// restores the team UI.
    /// </summary>
    void OnDisable()
    {
        TaskNewUIData.m_TaskShow = false;

        m_CloseTweenAlp.ResetToBeginning();
        m_CloseTweenAlp.enabled = false;
        m_CloseTweenScale.ResetToBeginning();
        m_CloseTweenScale.enabled = false;

        m_OpenTweenScale.enabled = true;
        m_OpenTweenScale.ResetToBeginning();

        GainRewardsUI.sConfirmationUI.FinalClose();

        // Flag 1024 is cleared only if OnEnable set it. If the team UI still reports itself shown
        // afterwards, flag 2048 is set on it.
        if (hidenTeam)
        {
            hidenTeam = false;
            TeamUIData.Instance().ClearFlag(1024, 0);
            if (TeamUIData.Instance().IsTeamUIShow())
            {
                TeamUIData.Instance().SetFlag(2048, 0);
            }
        }
    }

    /// <summary>
    /// Called directly by the close button and by the alpha tween when it finishes.
    /// </summary>
    void Close()
    {
        UIManager.Instance().CloseUI(GAMEUI.UI_TASK, false, false);
    }

	void OnClose(GameObject pBtn)
	{
        AudioManager.Instance().PlayUIAudio("ButtonOK");
        Close();
	}

    /// <summary>
    /// Does nothing when the main tab is already selected. Otherwise it switches the type, resets
    /// the scroll view, rebuilds the rows and swaps the sprites. Depth 15 against 14 draws the
    /// selected button over the other one.
    /// </summary>
    void OnMainTask(GameObject pBtn)
    {
        if (TaskNewUIData.m_TaskType != (int)TaskType.MainTask)
        {
            TaskNewUIData.m_TaskType = (int)TaskType.MainTask;

            m_TaskPanel.GetComponent<UIScrollView>().InvalidateBounds();
            m_TaskPanel.GetComponent<UIScrollView>().ResetPosition();

            Refresh();

            m_MainTaskBtn.GetComponent<UISprite>().spriteName = BUTTON_YELLOW;
            m_MainTaskBtn.GetComponent<UISprite>().depth = 15;

            m_DailyTaskBtn.GetComponent<UISprite>().spriteName = BUTTON_GRAY;
            m_DailyTaskBtn.GetComponent<UISprite>().depth = 14;
        }
    }

    /// <summary>
    /// While the hero is below m_DailyOpenLevel, a popup is shown with "[x]" replaced by that
    /// level, and the tab stays unchanged. For example, with hero level 8 and open level 10, the
    /// text shows 10 and the main tab stays selected.
    /// </summary>
    void OnDailyTask(GameObject pBtn)
    {
        if (TaskNewUIData.m_TaskType != (int)TaskType.DailyTask)
        {
            if (HeroData.s_heroData.m_Level < TaskNewUIData.m_DailyOpenLevel )
            {
                PopMsgData.Instance().ShowPopMsg(TextIndex.DAILY_TASK_OPEN.Replace("[x]", TaskNewUIData.m_DailyOpenLevel.ToString()), gameObject, 1f);
                return;
            }
            TaskNewUIData.m_TaskType = (int)TaskType.DailyTask;

            m_TaskPanel.GetComponent<UIScrollView>().InvalidateBounds();
            m_TaskPanel.GetComponent<UIScrollView>().ResetPosition();

            Refresh();

            m_MainTaskBtn.GetComponent<UISprite>().spriteName = BUTTON_GRAY;
            m_MainTaskBtn.GetComponent<UISprite>().depth = 14;

            m_DailyTaskBtn.GetComponent<UISprite>().spriteName = BUTTON_YELLOW;
            m_DailyTaskBtn.GetComponent<UISprite>().depth = 15;
        }
    }

    /// <summary>
    /// Clears m_Refresh before calling Refresh, so each raise of the flag causes one rebuild. The
    /// tab labels are recoloured every frame from the hero level and the current tab.
    /// </summary>
    void Update()
    {
        if (TaskNewUIData.m_Refresh)
        {
            TaskNewUIData.m_Refresh = false;

            Refresh();
        }

        // For example, with open level 10, a hero at level 10 unlocks the tab: the lock icon hides
        // and the active tab's label turns blue. At level 9 the lock shows, and the main label
        // stays blue whatever tab is stored.
        if (HeroData.s_heroData.m_Level >= TaskNewUIData.m_DailyOpenLevel)
        {
            m_DailyTaskSuo.gameObject.SetActive(false);
            m_DailyTaskLable.color = Color.white;

            if (TaskNewUIData.m_TaskType != (int)TaskType.DailyTask)
            {
                m_MainTaskLable.color = BUTTON_COLOR_BLUE;
                m_DailyTaskLable.color = Color.gray;
            }
            else
            {
                m_DailyTaskLable.color = BUTTON_COLOR_BLUE;
                m_MainTaskLable.color = Color.gray;
            }
        }
        else
        {
            m_DailyTaskSuo.gameObject.SetActive(true);
            m_DailyTaskLable.color = Color.gray;
            m_MainTaskLable.color = BUTTON_COLOR_BLUE;
        }
    }

    /// <summary>
    /// While a guide is running, the tab is forced: Guide_NewGuide6 forces the main tab and any
    /// other guide forces the daily tab. Only the sprites are swapped here, not the depths.
    /// </summary>
    void Refresh()
    {
        if (GuideManager.CheckGuideRuning())
        {
            if (GuideManager.sGuideType == GuideType.Guide_NewGuide6)
            {
                TaskNewUIData.m_TaskType = (int)TaskType.MainTask;
                m_MainTaskBtn.GetComponent<UISprite>().spriteName = BUTTON_YELLOW;
                m_DailyTaskBtn.GetComponent<UISprite>().spriteName = BUTTON_GRAY;
            }
            else
            {
                TaskNewUIData.m_TaskType = (int)TaskType.DailyTask;
                m_DailyTaskBtn.GetComponent<UISprite>().spriteName = BUTTON_YELLOW;
                m_MainTaskBtn.GetComponent<UISprite>().spriteName = BUTTON_GRAY;
            }
        }
        // Any type other than daily counts the main list.
        int listSize = (TaskNewUIData.m_TaskType != (int)TaskType.DailyTask) ? TaskNewUIData.m_MainTaskList.size : TaskNewUIData.m_DailyTaskList.size;
        int childLength = 0;

        // Each existing row is hidden, then shown again if its position is below listSize. For
        // example, with 5 rows and listSize 3, the first three rows are active, the last two are
        // hidden, and childLength ends at 5.
        foreach (Transform item in m_TaskGrid.transform)
        {
            item.gameObject.SetActive(false);

            if (childLength < listSize)
            {
                item.gameObject.SetActive(true);
            }
            childLength++;
        }

        // Issues one load request per missing row. For example, 2 rows and 5 entries give 3 loads.
        // The loaded rows arrive later through NotifyTaskItemLoaded.
        for (int i = childLength; i < listSize;++i )
        {
            ResManager.Instance().LoadTaskScroll(TextManager.GetUIDataPath("UI/UIData/UI_TaskScroll"));
        }

        // Hidden by default. It is shown only on the daily tab when at least one daily entry has
        // state 1, so the main tab never shows it.
        m_OneKeyGetBtn.SetActive(false);
        if (TaskNewUIData.m_TaskType == (int)TaskType.DailyTask)
        {
            foreach (daily.DailyInfoItem item in TaskNewUIData.m_DailyTaskList)
            {
                if (item.state == 1)
                {
                    m_OneKeyGetBtn.SetActive(true);
                    break;
                }
            }
        }
    }

    void MoveFinish()
    {

    }

}
/// <summary>
/// Static state shared by the network handlers, the config loader and the TaskNewUI component.
/// </summary>
public class TaskNewUIData
{
    /// <summary>
    /// Holds the selected tab as an int of TaskType. It starts on the main tab and decides which
    /// list's arrival raises m_Refresh.
    /// </summary>
    public static int m_TaskType = (int)TaskType.MainTask;

    /// <summary>
    /// Assigned in TaskNewUI.Awake; NotifyTaskItemLoaded needs it set before any row finishes
    /// loading.
    /// </summary>
    public static TaskNewUI m_TaskNewUI = null;
    public static NList<QuestInfoItem> m_MainTaskList = new NList<QuestInfoItem>();
    public static NList<DailyInfoItem> m_DailyTaskList = new NList<DailyInfoItem>();
    public static int m_TaskItemCount = 0;
    /// <summary>
    /// Raised by the list handlers and consumed by TaskNewUI.Update.
    /// </summary>
    public static bool m_Refresh = false;
    /// <summary>
    /// The reward handlers read these award rows, so each must be assigned before its response
    /// arrives, or they throw on null.
    /// </summary>
    public static daily_award m_DailyAward = null;
    public static quest_quest m_MainAward = null;
    public static bool m_TaskShow = false;
    public static bool m_TaskImprovLeveOpen = false;
    public static bool m_LevelImprovLeveOpen = false;
    /// <summary>
    /// The hero level that unlocks the daily tab. Update compares it with &gt;= and OnDailyTask
    /// with &lt;, so reaching it exactly unlocks the tab.
    /// </summary>
    public static int m_DailyOpenLevel = 0;

    /// <summary>
    /// Puts a loaded row under the grid, initialises it through UtilTools and adds TaskItemUI, as
    /// Awake does for prefab rows.
    /// </summary>
    public static void NotifyTaskItemLoaded(GameObject pObj)
    {
        pObj.transform.parent = m_TaskNewUI.m_TaskGrid.transform;
        UtilTools.InitGameObject(pObj);
        TaskItemUI taskItem = pObj.AddComponent<TaskItemUI>();
    }

    /// <summary>
    /// Replaces the main list with new items holding each entry's count, id and compare type. The
    /// refresh flag is raised only while the main tab is selected; otherwise the data waits until
    /// OnMainTask calls Refresh.
    /// </summary>
    public static void RefreshMainTaskList(C0400_QuestListRespMessage pMainTaskMsg)
    {
        m_MainTaskList.Clear();
        
        for (int i = 0; i < pMainTaskMsg.questInfoList.Count; i++)
        {
            QuestInfoItem item = new QuestInfoItem();
            item.curCount = pMainTaskMsg.questInfoList[i].curCount;
            item.questId = pMainTaskMsg.questInfoList[i].questId;
            item.compareType = pMainTaskMsg.questInfoList[i].compareType;
            m_MainTaskList.Add(item);
        }

        if (m_TaskType == (int)TaskType.MainTask)
        {
            m_Refresh = true;
        }
    }

    /// <summary>
    /// Works like RefreshMainTaskList for daily entries. It also copies state, which Refresh checks
    /// to show the one-key button.
    /// </summary>
    public static void RefreshDailyTaskList(C0420_DailyListRespMessage pDailyTaskMsg)
    {
        m_DailyTaskList.Clear();
        for (int i = 0; i < pDailyTaskMsg.dailyInfoList.Count; i++)
        {
            DailyInfoItem item = new DailyInfoItem();
            item.curCount = pDailyTaskMsg.dailyInfoList[i].curCount;
            item.dailyId = pDailyTaskMsg.dailyInfoList[i].dailyId;
            item.state = pDailyTaskMsg.dailyInfoList[i].state;
            m_DailyTaskList.Add(item);
        }
        if (m_TaskType == (int)TaskType.DailyTask)
        {
            m_Refresh = true;
        }
    }

    /// <summary>
    /// Builds reward lists from m_MainAward, skipping slots whose type or id is 0 or below. The
    /// value and count arrays are indexed in step, so they must be at least as long. For example,
    /// goodsId {101, 0, 205} with goodsNum {2, 0, 1} gives two goods. It then shows the dialog and
    /// re-requests the main list.
    /// </summary>
    public static void RefeshMainTaskRewards(C0401_QuestAwardRespMessage pMsg)
    {
        List<GoodsItem> goodList = new List<GoodsItem>();
        List<AttriTypeValueItem> attrList = new List<AttriTypeValueItem>();

        for (int i = 0; i < m_MainAward.attriType.Length; i++)
        {
            AttriTypeValueItem item = new AttriTypeValueItem();
            
            if (m_MainAward.attriType[i] > 0)
            {
                item.attriType = m_MainAward.attriType[i];
                item.attriValue = m_MainAward.attriValue[i];
                attrList.Add(item);
            }
        }


        for (int i = 0; i < m_MainAward.goodsId.Length; i++)
        {
            GoodsItem item = new GoodsItem();
            if (m_MainAward.goodsId[i] > 0)
            {
                item.goodsId = m_MainAward.goodsId[i];
                item.num = m_MainAward.goodsNum[i];
                goodList.Add(item);
            }
        }

        GainRewardsUI.sConfirmationUI.RefreshGoodsRewards(goodList, attrList, null,true);
        MessageSendManager.Instance().Send400Proto();

        // For award 10516, when guide step 25 does not return -1, it opens Guide_DiaoWen. If
        // UI_HERO is also found active, it sets the guide's special from and to values to 2 and 4.
        if (m_MainAward.id == 10516 && GuideManager.sGuideMark.GetStep(25, false) != -1)
        {
            GuideManager.SetGuideOpen(GuideType.Guide_DiaoWen, null);
            GameObject objc = GameObject.Find("UI Root/UI_HERO");
            if (objc != null && objc.activeSelf)
            {
                GuideManager.sSpecialForm = 2;
                GuideManager.sSpecialTo = 4;
            }
        }
    }

    /// <summary>
    /// Works like RefeshMainTaskRewards, but reads m_DailyAward and re-requests the daily list.
    /// </summary>
    public static void RefeshDailyTaskRewards(C0421_DailyAwardRespMessage pMsg)
    {
        List<GoodsItem> goodList = new List<GoodsItem>();
        List<AttriTypeValueItem> attrList = new List<AttriTypeValueItem>();
        for (int i = 0; i < m_DailyAward.attriType.Length; i++)
        {
            AttriTypeValueItem item = new AttriTypeValueItem();

            if (m_DailyAward.attriType[i] > 0)
            {
                item.attriType = m_DailyAward.attriType[i];
                item.attriValue = m_DailyAward.attriValue[i];
                attrList.Add(item);
            }
        }

        for (int i = 0; i < m_DailyAward.goodsId.Length; i++)
        {
            GoodsItem item = new GoodsItem();
            if (m_DailyAward.goodsId[i] > 0)
            {
                item.goodsId = m_DailyAward.goodsId[i];
                item.num = m_DailyAward.goodsNum[i];
                goodList.Add(item);
            }
        }

        GainRewardsUI.sConfirmationUI.RefreshGoodsRewards(goodList, attrList,null,true);
        MessageSendManager.Instance().Send420Proto();
    }

    /// <summary>
    /// m_Index selects a column of the daily award row, and every column takes m_Init. Columns 3 to
    /// 8 alternate attribute type and value for slots 0 to 2, and columns 9 to 14 alternate goods
    /// id and count. For example, column 6 writes attriValue[1]. Indices outside 0 to 14 are
    /// ignored.
    /// </summary>
    public static void WriteDataToDaily_config_daily_award(int mLineIndex, int m_Index, char m_Type, string m_String, int m_Init, float m_Float)
    {
        switch (m_Index)
        {
            case 0:
                {
                    DataManager.m_daily_award.dailyId = m_Init;
                }
                break;
            case 1:
                {
                    DataManager.m_daily_award.rolelvMin = m_Init;
                }
                break;
            case 2:
                {
                    DataManager.m_daily_award.roleLvMax = m_Init;
                }
                break;
            case 3:
                {
                    DataManager.m_daily_award.attriType[0] = m_Init;
                }
                break;
            case 4:
                {
                    DataManager.m_daily_award.attriValue[0] = m_Init;
                }
                break;
            case 5:
                {
                    DataManager.m_daily_award.attriType[1] = m_Init;
                }
                break;
            case 6:
                {
                    DataManager.m_daily_award.attriValue[1] = m_Init;
                }
                break;
            case 7:
                {
                    DataManager.m_daily_award.attriType[2] = m_Init;
                }
                break;
            case 8:
                {
                    DataManager.m_daily_award.attriValue[2] = m_Init;
                }
                break;
            case 9:
                {
                    DataManager.m_daily_award.goodsId[0] = m_Init;
                }
                break;
            case 10:
                {
                    DataManager.m_daily_award.goodsNum[0] = m_Init;
                }
                break;
            case 11:
                {
                    DataManager.m_daily_award.goodsId[1] = m_Init;
                }
                break;
            case 12:
                {
                    DataManager.m_daily_award.goodsNum[1] = m_Init;
                }
                break;
            case 13:
                {
                    DataManager.m_daily_award.goodsId[2] = m_Init;
                }
                break;
            case 14:
                {
                    DataManager.m_daily_award.goodsNum[2] = m_Init;
                }
                break;
        }
    }

    /// <summary>
    /// Columns 0 to 10 fill the daily base row. Name, desc, condData2, showTime and text come from
    /// m_String, the rest from m_Init, and other indices are ignored.
    /// </summary>
    public static void WriteDataToDaily_config_daily_base(int mLineIndex, int m_Index, char m_Type, string m_String, int m_Init, float m_Float)
    {
        switch (m_Index)
        {
            case 0:
                {
                    DataManager.m_daily_base.dailyId = m_Init;
                }
                break;
            case 1:
                {
                    DataManager.m_daily_base.icon = m_Init;
                }
                break;
            case 2:
                {
                    DataManager.m_daily_base.quality = m_Init;
                }
                break;
            case 3:
                {
                    DataManager.m_daily_base.name = m_String;
                }
                break;
            case 4:
                {
                    DataManager.m_daily_base.desc = m_String;
                }
                break;
            case 5:
                {
                    DataManager.m_daily_base.condType = m_Init;
                }
                break;
            case 6:
                {
                    DataManager.m_daily_base.condData1 = m_Init;
                }
                break;
            case 7:
                {
                    DataManager.m_daily_base.condData2 = m_String;
                }
                break;
            case 8:
                {
                    DataManager.m_daily_base.goTo = m_Init;
                }
                break;
            case 9:
                {
                    DataManager.m_daily_base.showTime = m_String;
                }
                break;
            case 10:
                {
                    DataManager.m_daily_base.text = m_String;
                }
                break;
        }
    }
}
