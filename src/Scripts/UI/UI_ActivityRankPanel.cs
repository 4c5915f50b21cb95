/*
 * Root controller of the rank activity screen. Awake caches the labels and lists under Panel, adds
 * activity buttons to Btns and tab buttons to Btns1, and wires up Close and Help. Update then
 * polls the flags on ActivityRankUIData, clearing each one and redrawing only the part it names
 * from the static data. Children are refreshed by switching them off and on, which reruns their
 * OnEnable. Rows are added through ResManager when the data outgrow the existing ones, and the
 * countdown is recomputed every frame.
 */
using UnityEngine;

public class ActivityRankUI : MonoBehaviour
{
    public UIScrollView m_PlayerList;
    public UIScrollView m_RewardList;
    public UILabel m_Time;
    public UILabel m_Tittle;
    public UILabel m_Desc;
    public UILabel m_Desc1;
    public UILabel m_Desc3;
    public GameObject m_Help;
    public UILabel m_Score;
    public UILabel m_ScoreTip;
    public UILabel m_Rank;
    public UILabel m_MinReach;
    public GameObject m_Close;

    /// <summary>
    /// Tab x positions: the last tab moves to the middle slot when the middle tab is hidden.
    /// </summary>
    static Vector3 sMinddleTagPos = new Vector3(103, 0, 0);
    static Vector3 sEndTagPos = new Vector3(212, 0, 0);
    /// <summary>
    /// Sized for three tabs, so Btns1 can have at most three children.
    /// </summary>
    ActivityRankButton1UI[] mTagButton = new ActivityRankButton1UI[3];
    void Awake()
    {
        Transform tTransform = transform.FindChild("Panel");
        m_PlayerList = tTransform.FindChild("PlayerList").GetComponent<UIScrollView>();
        m_RewardList = tTransform.FindChild("RewardsList").GetComponent<UIScrollView>();
        m_Close = tTransform.FindChild("Close").gameObject;

        m_Time = tTransform.FindChild("Time").GetComponent<UILabel>();
        m_Tittle = tTransform.FindChild("Tittle").GetComponent<UILabel>();
        m_Desc = tTransform.FindChild("Desc").GetComponent<UILabel>();
        m_Desc1 = tTransform.FindChild("Desc1").GetComponent<UILabel>();
		m_Desc3 = tTransform.FindChild("Desc1/Desc3").GetComponent<UILabel>();
		m_MinReach = tTransform.FindChild("MinReach").GetComponent<UILabel>();
		m_Score = tTransform.FindChild("Score").GetComponent<UILabel>();
        m_ScoreTip = tTransform.FindChild("Score/Score").GetComponent<UILabel>();
        m_Rank = tTransform.FindChild("Rank").GetComponent<UILabel>();
        m_Help = tTransform.FindChild("Help").gameObject;

        Transform tBtnTranform = tTransform.FindChild("Btns");
        foreach (Transform tChildTransform in tBtnTranform)
        {
            // Each button's index comes from the order it is created here, so the child order in
            // Btns maps onto s_RankListItems.
            tChildTransform.gameObject.AddComponent<ActivityRankButtonUI>();
        }

        Transform tBtnTranform1 = tTransform.FindChild("Btns1");
		int tIndex = 0;
        foreach (Transform tChildTransform in tBtnTranform1)
        {
            // The child order in Btns1 decides which tabs end up in mTagButton[1] and [2], the
            // ones RefreshTag hides and moves.
            mTagButton[tIndex] = tChildTransform.gameObject.AddComponent<ActivityRankButton1UI>();
			tIndex++;
        }

        UIEventListener.Get(m_Close).onClick = OnClose;
        UIEventListener.Get(m_Help).onClick = OnHelp;
    }

    void OnHelp(GameObject pObj)
    {
        // Activity ID 20021 opens a different help type from every other ID.
        if (ActivityRankUIData.s_DefaultRankID == 20021)
        {
            UIManager.Instance().ShowHelpUI(EHelpType.RANKBATTLESCORE);
        }
        else
        {
            UIManager.Instance().ShowHelpUI(EHelpType.ZLPH);
        }
    }

    void OnClose(GameObject pObj)
    {
        UIManager.Instance().CloseUI(GAMEUI.UI_ActivityRank, true, false);
    }

    void Update()
    {
        if (ActivityRankUIData.Instance().CheckFlag(ActivityRankFlag.Close,0))
        {
            // Flags are cleared before acting so each request is handled once.
            ActivityRankUIData.Instance().ClearFlag(ActivityRankFlag.Close, 0);
            gameObject.SetActive(false);
        }

        if (ActivityRankUIData.Instance().CheckFlag(ActivityRankFlag.RefreshButton, 0))
        {
            ActivityRankUIData.Instance().ClearFlag(ActivityRankFlag.RefreshButton, 0);

            Transform tTransform = transform.FindChild("Panel/Btns");
            foreach (Transform tChildTransform in tTransform)
            {
                // Switching off and on reruns OnEnable and so Refresh. This also reaches buttons
                // that hid themselves and no longer get Update.
                tChildTransform.gameObject.SetActive(false);
                tChildTransform.gameObject.SetActive(true);
            }
        }

        if (ActivityRankUIData.Instance().CheckFlag(ActivityRankFlag.RefreshButton1, 0))
        {
            ActivityRankUIData.Instance().ClearFlag(ActivityRankFlag.RefreshButton1, 0);

            Transform tTransform = transform.FindChild("Panel/Btns1");
            foreach (Transform tChildTransform in tTransform)
            {
                tChildTransform.gameObject.SetActive(false);
                tChildTransform.gameObject.SetActive(true);
            }
        }

        if (ActivityRankUIData.Instance().CheckFlag(ActivityRankFlag.RefreshDesc, 0))
        {
            ActivityRankUIData.Instance().ClearFlag(ActivityRankFlag.RefreshDesc, 0);

            m_Desc.gameObject.SetActive(false);
            m_Desc1.gameObject.SetActive(false);
            // A null description does not equal string.Empty, so it takes the first branch.
            if (ActivityRankUIData.s_CurDesc !=string.Empty)
            {
                m_Desc.gameObject.SetActive(true);
                m_Desc.text = ActivityRankUIData.s_CurDesc;
            }
            else
            {
                m_Desc1.gameObject.SetActive(true);

            }
        }

        if (ActivityRankUIData.Instance().CheckFlag(ActivityRankFlag.RefreshPanel, 0))
        {
            ActivityRankUIData.Instance().ClearFlag(ActivityRankFlag.RefreshPanel, 0);

            m_Tittle.text = ActivityRankUIData.s_Tittle;
            m_ScoreTip.text = TextIndex.ACTIVITY_RANK_MINE + ActivityRankUIData.s_RankTip;
            m_Score.text = ActivityRankUIData.s_CurValue.ToString();
            m_Rank.text = ActivityRankUIData.s_CurRank.ToString();

            // A rank of 0 is shown as NA.
            if (ActivityRankUIData.s_CurRank == 0)
            {
                m_Rank.text = "NA";
            }

            m_MinReach.text = ActivityRankUIData.s_MinReach;
            m_Desc3.text = ActivityRankUIData.s_RankTip;
            // Sets the time once; the countdown at the end of Update overwrites it while time
            // remains.
            m_Time.text = UtilTools.GetTimeStr((int)ActivityRankUIData.s_RemaineTime);
        }

        if (ActivityRankUIData.Instance().CheckFlag(ActivityRankFlag.RefreshPlayer, 0))
        {
            ActivityRankUIData.Instance().ClearFlag(ActivityRankFlag.RefreshPlayer, 0);

            // Both lists go off and only the player list comes back on, so one list shows at a
            // time.
            m_PlayerList.gameObject.SetActive(false);
            m_RewardList.gameObject.SetActive(false);
            m_PlayerList.gameObject.SetActive(true);

            m_Desc.gameObject.SetActive(false);
            m_Desc1.gameObject.SetActive(true);

            m_PlayerList.ResetPosition();
            // The child count is taken before any load, and only entries past it get new rows:
            // with 5 rows and 8 players, 3 rows are requested. Extra rows deactivate in their own
            // Refresh.
            int tChildCount = m_PlayerList.transform.childCount;
            foreach (Transform tChildTransform in m_PlayerList.transform)
            {
                // Switching existing rows off and on makes each one reread its entry or hide.
                tChildTransform.gameObject.SetActive(false);
                tChildTransform.gameObject.SetActive(true);
            }

            for (int tIndex = tChildCount; tIndex < ActivityRankUIData.s_RankListPlayerItems.Count; tIndex++)
            {
                ResManager.Instance().LoadActivityRankPlayerItem(TextManager.GetUIDataPath("UI/UIData/UI_ActivityRankPlayerUI"),m_PlayerList.gameObject);

            }

        }

        if (ActivityRankUIData.Instance().CheckFlag(ActivityRankFlag.RefreshTag, 0))
        {
            // When the selected activity has activeType 6, the middle tab hides and the last tab
            // moves to x 103. Otherwise the middle tab shows and the last tab sits at x 212.
            bool tIshasRankTag = false;
            foreach (operate_active.OperateRankListItem iItem in ActivityRankUIData.s_RankListItems)
            {
                if (iItem.activeId == ActivityRankUIData.s_DefaultRankID && iItem.activeType == 6)
                {
                    tIshasRankTag = true;
                    break;
                }
            }

            if (tIshasRankTag == true)
            {
                mTagButton[1].gameObject.SetActive(false);
                mTagButton[2].gameObject.transform.localPosition = sMinddleTagPos;
            }
            else
            {
                mTagButton[1].gameObject.SetActive(true);
                mTagButton[2].gameObject.transform.localPosition = sEndTagPos;
            }

            ActivityRankUIData.Instance().ClearFlag(ActivityRankFlag.RefreshTag, 0); 
        }

        if (ActivityRankUIData.Instance().CheckFlag(ActivityRankFlag.RefreshRewards, 0))
        {
            ActivityRankUIData.Instance().ClearFlag(ActivityRankFlag.RefreshRewards, 0);

            // Same pattern as the player list, applied to rewards, with m_Desc showing s_CurDesc
            // instead of m_Desc1.
            m_PlayerList.gameObject.SetActive(false);
            m_RewardList.gameObject.SetActive(false);
            m_RewardList.gameObject.SetActive(true);

            m_Desc.gameObject.SetActive(true);
            m_Desc1.gameObject.SetActive(false);
            m_Desc.text = ActivityRankUIData.s_CurDesc;

            m_RewardList.ResetPosition();
            int tChildCount = m_RewardList.transform.childCount;
            foreach (Transform tChildTransform in m_RewardList.transform)
            {
                tChildTransform.gameObject.SetActive(false);
                tChildTransform.gameObject.SetActive(true);
            }

            for (int tIndex = tChildCount; tIndex < ActivityRankUIData.s_RankListRewardItems.Count;tIndex++ )
            {
                ResManager.Instance().LoadActivityRankRewardsItem(TextManager.GetUIDataPath("UI/UIData/UI_ActivityRankRewardUI"), m_RewardList.gameObject);
            }
        }

        // Counts down from the time stored on receipt: with s_RemaineTime 120 received at 10 s and
        // the clock at 40 s, 90 is shown. Once the elapsed time reaches it, the text keeps its
        // last value.
        if (ActivityRankUIData.s_RemaineTime > 0 && ActivityRankUIData.s_RemaineTime > (Time.realtimeSinceStartup-ActivityRankUIData.s_RemainTimeSinceBegin) )
        {
            float tTime = ActivityRankUIData.s_RemaineTime - (Time.realtimeSinceStartup - ActivityRankUIData.s_RemainTimeSinceBegin);
            m_Time.text = UtilTools.GetTimeStr(Mathf.RoundToInt(tTime));
        }
    }
}
