/*
 * Drives a 16-player knockout bracket screen and its side panels: eight first-round player slots
 * per side, match flags for nodes 0-14, connector lines, a schedule strip, a bet panel for a
 * chosen player, a matchmaking overlay, help text and a reward list. InitAll resolves every widget
 * by child path once, on the first OnEnable, and wires the click handlers. Handlers either send
 * PvpBestMsg requests or set flags on the PvpBestUIData singleton. Update polls those flags every
 * frame, redraws the matching part of the screen from the singleton's lists, then clears the flag,
 * so each redraw runs once per flag set. Update also re-sends INIT every 30 seconds while
 * m_OpenStatus is OPEN_YES, and it runs a real-time countdown that is visible only in its last
 * hour.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// The fields are public, but InitAll overwrites every widget reference it looks up. The scene's
/// child names, not Inspector assignments, therefore decide what those fields point to after the
/// first OnEnable.
/// </summary>
public class PvpBestUI : MonoBehaviour
{
    /// <summary>
    /// Left first-round player slots, one per Left1..Left8 child. A slot index is nodeId*2 plus the
    /// role's position in the node, so node 2 fills slots 4 and 5.
    /// </summary>
    public UISprite[] m_LeftIcons = new UISprite[8];
    public UILabel[] m_Lefts = new UILabel[8];
    public UILabel[] m_LeftLevels = new UILabel[8];
    public UIPanel[] m_LPanels = new UIPanel[8];
    /// <summary>
    /// m_Left2 holds the flags of left first-round nodes 0-3 (objects Left9..Left12). m_Left3 holds
    /// nodes 8-9 (Left13, Left14), and m_left4 holds node 12 (Left15).
    /// </summary>
    public UISprite[] m_Left2 = new UISprite[4];
    public UISprite[] m_Left3 = new UISprite[2];
    public UISprite m_left4;
    /// <summary>
    /// Fifteen connector lines per side. Indices 0-7 belong to the player slots, 8-11 to the
    /// Left9..Left12 flags, 12-13 to Left13 and Left14, and 14 to Left15.
    /// </summary>
    public UISprite[] m_LeftLine = new UISprite[15];

    /// <summary>
    /// Mirror of the left fields. Right first-round nodes are 4-7, so a slot index is (nodeId-4)*2
    /// plus the role position; m_Right3 shows nodes 10-11 and m_Right4 shows node 13.
    /// </summary>
    public UISprite[] m_RightIcons = new UISprite[8];
    public UILabel[] m_Rights = new UILabel[8];
    public UILabel[] m_RightLevels = new UILabel[8];
    public UIPanel[] m_RPanels = new UIPanel[8];
    public UISprite[] m_Right2 = new UISprite[4];
    public UISprite[] m_Right3 = new UISprite[2];
    public UISprite m_Right4;
    public UISprite[] m_RightLine = new UISprite[15];

    /// <summary>
    /// m_Box opens the reward list. m_BoxView's sprite shows the status of the final, node 14, and
    /// clicking it selects index 31.
    /// </summary>
    public GameObject m_Box;
    public GameObject m_BoxView;
    public GameObject m_BenFu;
    public GameObject m_KuaFu;

    /// <summary>
    /// Lineup of the player shown in the info panel, with one entry per lineup position 0-5
    /// (Team/Head1..Head6).
    /// </summary>
    public UISprite[] m_InfoHeads = new UISprite[6];
    public UISprite[] m_InfoQlitys = new UISprite[6];
    public UILabel[] m_InfoLevels = new UILabel[6];
    public GameObject[] m_InfoStars = new GameObject[6];
    public UILabel[] m_InfoPai = new UILabel[6];

    /// <summary>
    /// Schedule strip rows. Only the first four entries of m_TimeList are drawn.
    /// </summary>
    public GameObject[] m_Lines = new GameObject[4];
    public UILabel[] m_Titles = new UILabel[4];
    public UILabel[] m_Times = new UILabel[4];
    public UISprite[] m_Points = new UISprite[4];

    /// <summary>
    /// Root of the main content. It stays null until InitAll runs, so OnEnable uses it as the
    /// one-time initialization marker.
    /// </summary>
    GameObject m_MainContantObj;
    TweenScale m_MainTween;

    public GameObject m_SaiZhi;
    public GameObject m_KaiSai;
    public UISprite m_Enter;
    public UILabel m_EnterName;

    public GameObject m_Info;
    public GameObject m_Close;
    public GameObject m_InfoClose;
    public UILabel m_InfoName;
    public UILabel m_InfoLevel;
    public UILabel m_InfoScore;
    public UISprite m_InfoHead;
    public UISprite m_InfoHeadBG;
    public UILabel m_InfoRank;

    public GameObject m_Help;
    public GameObject m_HelpClose;
    public UILabel m_HelpInfo;
    public TweenScale m_HelpTween;

    /// <summary>
    /// Matchmaking overlay, which InitAll adds as a component at runtime. Its cancel button is
    /// shown and hidden through the SHOW_CANCEL and SHOW_CANCEL_RESULT flags.
    /// </summary>
    public PvpBestFinding m_Finding;
    GameObject m_FindingCancel;

    /// <summary>
    /// Countdown label under MainContents/Time and its pulse tween. The label is only shown once
    /// less than an hour remains.
    /// </summary>
    UILabel m_FightTime;
    TweenScale m_TimeTween;
    public UILabel m_Jie;
    public UILabel m_Time;

    public GameObject m_QianSan;
    public GameObject m_DuoGuan;

    /// <summary>
    /// Reward list panel. m_asmanager is created on the first SHOW_AWARD and reused afterward.
    /// </summary>
    public GameObject m_AwardShow;
    public TweenScale m_AwardTween;
    public UIPanel m_Awardpanel;
    public GameObject m_AwardView;
    public UILabel m_RankTitle;
    public GameObject m_AwardClose;
    public AwardShowManager m_asmanager;

    /// <summary>
    /// Runs every time the screen is shown. It builds the widget references once, replays the
    /// grow-in tween and hides the overlays, so a finding panel, countdown or reward list from an
    /// earlier visit is not left open.
    /// </summary>
    void OnEnable()
    {
        if (m_MainContantObj == null)
        {
            InitAll();
        }

        if(m_MainTween != null)
        {
            // The scale starts at 1% size, and ResetToBeginning restarts the tween that grows it
            // back.
            m_MainContantObj.transform.localScale = Vector3.one * 0.01f;
            m_MainTween.enabled = true;
            m_MainTween.ResetToBeginning();
        }

        if(m_Finding!=null)
        {
            m_Finding.gameObject.SetActive(false);
        }

        // A cancel-button request still pending from before the screen was shown is discarded, so
        // the next Update does not show the cancel button.
        PvpBestUIData.Instance().ClearFlag(PvpBestUIData.FLAG_MSG_SHOW_CANCEL, 0);

        if(m_FightTime!=null)
        {
            m_FightTime.gameObject.SetActive(false);
        }

        if(m_AwardShow != null)
        {
            m_AwardShow.SetActive(false);
        }
    }

    /// <summary>
    /// Closes help on hide so it is not open on return. m_Help is assigned by InitAll during the
    /// first OnEnable.
    /// </summary>
    void OnDisable()
    {
        m_Help.SetActive(false);
    }
    /// <summary>
    /// Looks up every widget by a fixed child path and wires the click handlers.
    /// Transform.FindChild returns null for a missing path, so a renamed child makes the following
    /// .gameObject or GetComponent call throw, and every reference after it stays unset.
    /// </summary>
    void InitAll()
    {
        m_MainContantObj = transform.FindChild("MainContents").gameObject;
        m_MainTween = m_MainContantObj.GetComponent<TweenScale>();

        // Left and Right are the two halves of the bracket, and their children are named alike
        // apart from the side prefix.
        GameObject left = m_MainContantObj.transform.FindChild("Left").gameObject;
        GameObject right = m_MainContantObj.transform.FindChild("Right").gameObject;

        // Slots Left1..Left8 hold players. Each slot's click target is its BG child, and the
        // handler parses the slot number from the BG's parent name.
        for (int i = 0; i < 8; ++i)
        {
            m_Lefts[i] = left.transform.FindChild("Left"+(i+1)+"/Label").GetComponent<UILabel>();
            m_LPanels[i] = left.transform.FindChild("Left" + (i + 1)).GetComponent<UIPanel>();
            m_LeftLevels[i] = left.transform.FindChild("Left" + (i + 1) + "/Level").GetComponent<UILabel>();
            m_LeftIcons[i] = left.transform.FindChild("Left" + (i + 1) + "/Icon").GetComponent<UISprite>();

            m_Rights[i] = right.transform.FindChild("Right" + (i + 1) + "/Label").GetComponent<UILabel>();
            m_RPanels[i] = right.transform.FindChild("Right" + (i + 1)).GetComponent<UIPanel>();
            m_RightLevels[i] = right.transform.FindChild("Right" + (i + 1) + "/Level").GetComponent<UILabel>();
            m_RightIcons[i] = right.transform.FindChild("Right" + (i + 1) + "/Icon").GetComponent<UISprite>();

            // Line1..Line8 sit directly under the side root, not inside the slot, and fill line
            // indices 0-7.
            m_LeftLine[i] = left.transform.FindChild("Line" + (i + 1)).GetComponent<UISprite>();
            m_RightLine[i] = right.transform.FindChild("Line" + (i + 1)).GetComponent<UISprite>();

            UIEventListener.Get(m_Lefts[i].transform.parent.FindChild("BG").gameObject).onClick = OnClickFlag;
            UIEventListener.Get(m_Rights[i].transform.parent.FindChild("BG").gameObject).onClick = OnClickFlagRight;
        }

        // Left9..Left12 carry the first-round match flags, and their Line children fill indices
        // 8-11. The listener goes on the LeftN object itself because OnClickFlag2 parses the
        // clicked object's own name.
        for (int i = 0; i < 4; ++i)
        {
            m_Left2[i] = left.transform.FindChild("Left" + (i + 9) + "/Flag").GetComponent<UISprite>();
            m_Right2[i] = right.transform.FindChild("Right" + (i + 9) + "/Flag").GetComponent<UISprite>();

            m_LeftLine[i + 8] = left.transform.FindChild("Left" + (i + 9) + "/Line").GetComponent<UISprite>();
            m_RightLine[i + 8] = right.transform.FindChild("Right" + (i + 9) + "/Line").GetComponent<UISprite>();

            UIEventListener.Get(m_Left2[i].transform.parent.gameObject).onClick = OnClickFlag2;
            UIEventListener.Get(m_Right2[i].transform.parent.gameObject).onClick = OnClickFlagRight2;
        }

        // Left13 and Left14 give flags for nodes 8-9 and line indices 12-13.
        for (int i = 0; i < 2; ++i)
        {
            m_Left3[i] = left.transform.FindChild("Left" + (i + 13)+ "/Flag").GetComponent<UISprite>();
            m_Right3[i] = right.transform.FindChild("Right" + (i + 13) + "/Flag").GetComponent<UISprite>();

            m_LeftLine[i + 12] = left.transform.FindChild("Left" + (i + 13) + "/Line").GetComponent<UISprite>();
            m_RightLine[i + 12] = right.transform.FindChild("Right" + (i + 13) + "/Line").GetComponent<UISprite>();

            UIEventListener.Get(m_Left3[i].transform.parent.gameObject).onClick = OnClickFlag2;
            UIEventListener.Get(m_Right3[i].transform.parent.gameObject).onClick = OnClickFlagRight2;
        }

        // Left15 gives the flag for node 12 and line index 14.
        m_left4 = left.transform.FindChild("Left15"+"/Flag").GetComponent<UISprite>();
        m_Right4 = right.transform.FindChild("Right15" + "/Flag").GetComponent<UISprite>();
        m_LeftLine[14] = left.transform.FindChild("Left15" + "/Line").GetComponent<UISprite>();
        m_RightLine[14] = right.transform.FindChild("Right15" + "/Line").GetComponent<UISprite>();
        UIEventListener.Get(m_left4.transform.parent.gameObject).onClick = OnClickFlag2;
        UIEventListener.Get(m_Right4.transform.parent.gameObject).onClick = OnClickFlagRight2;

        m_Jie = m_MainContantObj.transform.FindChild("title/Jie").GetComponent<UILabel>();
        m_Time = m_MainContantObj.transform.FindChild("title/time").GetComponent<UILabel>();

        // m_TimeTween is set only when the Time label exists. Update checks m_FightTime, not the
        // tween, before it uses both.
        m_FightTime = m_MainContantObj.transform.FindChild("Time").GetComponent<UILabel>();
        if (m_FightTime != null)
        {
            m_TimeTween = m_FightTime.GetComponent<TweenScale>();
        }
        m_Box = m_MainContantObj.transform.FindChild("Box/Box").gameObject;
        UIEventListener.Get(m_Box).onClick = OnClickBox;

        m_BoxView = m_MainContantObj.transform.FindChild("BoxView").gameObject;
        UIEventListener.Get(m_BoxView).onClick = OnClickBoxView;

        // BenFu and KuaFu are plain buttons; their handlers only play a sound or show a message.
        m_BenFu = m_MainContantObj.transform.FindChild("BenFu").gameObject;
        UIEventListener.Get(m_BenFu).onClick = OnClickBenFu;

        m_KuaFu = m_MainContantObj.transform.FindChild("KuaFu").gameObject;
        UIEventListener.Get(m_KuaFu).onClick = OnClickKuaFu;

        // Schedule rows are the children Line/1..Line/4. Each row has a Title, a Time and a Press
        // point sprite.
        for (int i = 0; i < 4; ++i)
        {
            m_Lines[i] = m_MainContantObj.transform.FindChild("Line/" + (i + 1)).gameObject;
            m_Titles[i] = m_Lines[i].transform.FindChild("Title").GetComponent<UILabel>();
            m_Times[i] = m_Lines[i].transform.FindChild("Time").GetComponent<UILabel>();
            m_Points[i] = m_Lines[i].transform.FindChild("Press").GetComponent<UISprite>();
        }

        m_SaiZhi = m_MainContantObj.transform.FindChild("Saizhi").gameObject;
        m_KaiSai = m_MainContantObj.transform.FindChild("kaiSai").gameObject;
        m_Enter = m_KaiSai.transform.FindChild("Enter").GetComponent<UISprite>();
        m_EnterName = m_Enter.transform.FindChild("Label").GetComponent<UILabel>();

        m_Close = m_MainContantObj.transform.FindChild("CloseButton").gameObject;

        // Help lives directly under this object, outside MainContents, so the main grow-in tween
        // does not scale it.
        m_Help = transform.FindChild("Help").gameObject;
        m_HelpClose = m_Help.transform.FindChild("CloseButton").gameObject;
        m_HelpInfo = m_Help.transform.FindChild("LPanel/Label").GetComponent<UILabel>();
        m_HelpTween = m_Help.GetComponent<TweenScale>();
        m_Help.gameObject.SetActive(false);

        // The info panel is also outside MainContents. Its role labels sit under Bg3/Role, and the
        // rank title sits deeper in the Bg branch.
        m_Info = transform.FindChild("Info").gameObject;
        m_InfoScore = m_Info.transform.FindChild("Bg3/Role/FS").gameObject.GetComponent<UILabel>();
        m_InfoName = m_Info.transform.FindChild("Bg3/Role/Name").gameObject.GetComponent<UILabel>();
        m_InfoLevel = m_Info.transform.FindChild("Bg3/Role/Lv").gameObject.GetComponent<UILabel>();
        m_InfoHead = m_Info.transform.FindChild("Bg3/Role").gameObject.GetComponent<UISprite>();
        m_InfoHeadBG = m_InfoHead.transform.FindChild("Bg").gameObject.GetComponent<UISprite>(); 
        m_InfoRank = m_Info.transform.FindChild("Bg/Bg/GameObject/BgT/Title2").gameObject.GetComponent<UILabel>();

        Transform teamTrans = m_Info.transform.FindChild("Team");

        // Team/Head1..Head6 map to lineup positions 0-5, and each head holds Quality,
        // Sprite/Level, Stars and Pai.
        for(int i = 0;i<6;++i)
        {
            Transform t = teamTrans.FindChild("Head" + (i + 1));
            m_InfoHeads[i] = t.GetComponent<UISprite>();
            m_InfoQlitys[i] = t.FindChild("Quality").GetComponent<UISprite>();
            m_InfoLevels[i] = t.FindChild("Sprite/Level").GetComponent<UILabel>();
            m_InfoStars[i] = t.FindChild("Stars").gameObject;
            m_InfoPai[i] = t.FindChild("Pai").GetComponent<UILabel>();
        }

        m_QianSan = m_Info.transform.FindChild("QianSan").gameObject;
        m_DuoGuan = m_Info.transform.FindChild("DuoGuan").gameObject;
        m_InfoClose = m_Info.transform.FindChild("CloseButton").gameObject;

        // The PvpBestFinding component is added rather than looked up. InitAll runs only once per
        // instance, so the Finding object gets a single component.
        m_Finding = m_MainContantObj.transform.FindChild("Finding").gameObject.AddComponent<PvpBestFinding>();
        m_FindingCancel = m_Finding.transform.FindChild("Cancel").gameObject;

        UIEventListener.Get(m_QianSan).onClick = OnClickQianSan;
        UIEventListener.Get(m_DuoGuan).onClick = OnClickDuoGuan;
        UIEventListener.Get(m_Close).onClick = OnClickClose;
        UIEventListener.Get(m_Enter.gameObject).onClick = OnClickEnter;
        UIEventListener.Get(m_SaiZhi).onClick = OnClickSaiZhi;
        UIEventListener.Get(m_InfoClose).onClick = OnClickInfoClose;

        UIEventListener.Get(m_HelpClose).onClick = OnClickHelpClose;
        UIEventListener.Get(m_FindingCancel).onClick = OnClickCancel;

        // The award panel sits under MainContents. m_AwardClose is found under m_AwardTween's
        // transform, which is the PaiMingPanel object itself.
        m_AwardShow = m_MainContantObj.transform.FindChild("PaiMingPanel").gameObject;
        m_AwardTween = m_AwardShow.GetComponent<TweenScale>();
        m_Awardpanel = m_AwardShow.transform.FindChild("List").GetComponent<UIPanel>();
        m_AwardView = m_Awardpanel.transform.FindChild("View").gameObject;
        m_RankTitle = m_AwardShow.transform.FindChild("Title").GetComponent<UILabel>();
        m_AwardClose = m_AwardTween.transform.FindChild("Close").gameObject;
        UIEventListener.Get(m_AwardClose).onClick = OnCloseAward;
    }

    /// <summary>
    /// Returns the nodeId of the first node in m_GroupList, in list order, whose roleInfo contains
    /// the role, or -1 if no node does. A role appears in every round it reaches. Update's line
    /// arithmetic treats the result as a first-round node id (0-7), which holds when first-round
    /// nodes come first in the list.
    /// </summary>
    public int GetWinIDNode(int _WinID)
    {
        int nCount = PvpBestUIData.Instance().m_GroupList.Count;
        for (int i = 0; i < nCount; ++i)
        {
            pvp_group.PvpGroupNodeItem node = PvpBestUIData.Instance().m_GroupList[i];
            int nc = node.roleInfo.Count;
            for (int j = 0; j < nc; ++j)
            {
                if (node.roleInfo[j].roleId == _WinID)
                {
                    return node.nodeId;
                }
            }
        }
        return -1;
    }

    /// <summary>
    /// Checks whether first-round slot _Index*2+k survived the later match TargetID. It searches
    /// the first nCount nodes for TargetID and returns false if that node is absent or not finished
    /// (status other than 3). If the match is finished, it returns true when the slot's role won,
    /// so the caller tries the next round. Otherwise it grays the slot's panel and returns false.
    /// Example: left node 1, role position 1, node 8 finished with another winner: panel 3 is
    /// grayed and the chain stops.
    /// </summary>
    private bool CheckNodeHiden(UIPanel[] _Panels,int nCount,int TargetID,int _Index, int k,pvp_group.PvpGroupNodeItem _node)
    {
        for (int i = 0; i < nCount; ++i)
        {
            pvp_group.PvpGroupNodeItem node = PvpBestUIData.Instance().m_GroupList[i];
            if (node.nodeId == TargetID)
            {
                if (node.status != 3)
                {
                    return false;
                }
                else
                {
                    if (_node.roleInfo[k].roleId == node.winRoleId)
                    {
                        return true;
                    }
                    else
                    {
                        // GRAYCOLOR clipping draws the panel gray. The object is toggled off and
                        // on right after the change so the panel picks up the new mode, the same
                        // step used wherever clipping changes here.
                        _Panels[_Index * 2 + k].clipping = UIDrawCall.Clipping.GRAYCOLOR;
                        _Panels[_Index * 2 + k].gameObject.SetActive(false);
                        _Panels[_Index * 2 + k].gameObject.SetActive(true);

                        return false;
                    }
                }
            }
        }

        return false;
    }

    /// <summary>
    /// Each frame this method polls for a refresh and advances the countdown. It then handles each
    /// pending PvpBestUIData flag in a fixed order and clears it, so each request is drawn once.
    /// HIDE_FIND is checked after SHOW_FIND, so if both are set in one frame the overlay ends up
    /// hidden.
    /// </summary>
    private void Update()
    {
        // While the event is OPEN_YES, INIT is re-sent whenever m_OpenStateTime runs out, and the
        // timer restarts at 30 s. The bracket is therefore re-requested about every 30 seconds.
        if(PvpBestUIData.Instance().m_OpenStatus == PvpBestUIData.OPEN_YES)
        {
            if(PvpBestUIData.Instance().m_OpenStateTime>0.0f)
            {
                PvpBestUIData.Instance().m_OpenStateTime -= Time.deltaTime;
            }
            else
            {
                PvpBestUIData.Instance().m_OpenStateTime = 30.0f;
                PvpBestUIData.Instance().SendPvpBestUiMsg(PvpBestMsg.INIT);
            }
        }

        // m_StateTime is reduced by real elapsed time from Time.realtimeSinceStartup, which
        // ignores Time.timeScale. m_StateRealTime is moved forward every frame, so each interval
        // is subtracted once.
        if (PvpBestUIData.m_StateTime > 0)
        {
            if (m_FightTime != null)
            {
                float realTime = Time.realtimeSinceStartup;
                float deltaTime = realTime - PvpBestUIData.m_StateRealTime;
                PvpBestUIData.m_StateRealTime = realTime;

                PvpBestUIData.m_StateTime -= deltaTime;
                float curTime = PvpBestUIData.m_StateTime;
                // The cast truncates, so 125.7 s gives 125. The text changes only when this
                // whole-second value differs from m_LastStateTime: going from 126 to 125 rewrites
                // the label and replays the pulse.
                int time = (int)curTime;

                // The countdown only shows below one hour (3600 s). The first frame under it,
                // coming from 3600 or more, activates the label; after that the label is
                // reactivated only if something else hid it.
                if (time < 60 * 60)
                {
                    if (PvpBestUIData.m_LastStateTime >= 60 * 60)
                    {
                        m_FightTime.gameObject.SetActive(true);
                    }
                    else
                    {
                        if (m_FightTime.gameObject.activeInHierarchy == false)
                        {
                            m_FightTime.gameObject.SetActive(true);
                        }
                    }

                    // At zero the label shows 00:00 and INIT is sent at once, with the poll timer
                    // reset to 30 s. This happens on one frame only, because m_StateTime is no
                    // longer above zero and the outer check skips the block afterward.
                    if (curTime <= 0.0f)
                    {
                        m_FightTime.text = "00:00";
                        m_TimeTween.enabled = true;
                        m_TimeTween.ResetToBeginning();
                        PvpBestUIData.Instance().m_OpenStateTime = 30.0f;
                        PvpBestUIData.Instance().SendPvpBestUiMsg(PvpBestMsg.INIT);
                    }
                    else if (time != PvpBestUIData.m_LastStateTime)
                    {
                        m_FightTime.text = BattleUI.GetRoundTimeTxt((int)time);
                        m_TimeTween.enabled = true;
                        m_TimeTween.ResetToBeginning();
                        PvpBestUIData.m_LastStateTime = time;
                    }
                }
            }
        }

        // Full bracket redraw. Slots, lines and the m_Left2/m_Left3 flags and their right mirrors
        // are first reset to the empty state: blank text, no clipping, GrayLine and NoStart. Each
        // node in m_GroupList then repaints its own part, so slots of nodes missing from the list
        // stay blank.
        if(PvpBestUIData.Instance().CheckFlag(PvpBestUIData.FLAG_MSG_SHOW_LINEUP,0))
        {
            for (int i = 0; i < 8; ++i )
            {
                m_Lefts[i].text = string.Empty;
                m_Rights[i].text = string.Empty;
                m_LeftLevels[i].text = string.Empty;
                m_RightLevels[i].text = string.Empty;
                m_LeftIcons[i].spriteName = string.Empty;
                m_RightIcons[i].spriteName = string.Empty;

                m_LPanels[i].clipping = UIDrawCall.Clipping.None;
                m_LPanels[i].gameObject.SetActive(false);
                m_LPanels[i].gameObject.SetActive(true);

                m_RPanels[i].clipping = UIDrawCall.Clipping.None;
                m_RPanels[i].gameObject.SetActive(false);
                m_RPanels[i].gameObject.SetActive(true);
            }

            for (int i = 0; i < 15; ++i)
            {
                m_LeftLine[i].spriteName = "GrayLine";
                m_RightLine[i].spriteName = "GrayLine";
            }

            for (int i = 0; i < 4; ++i)
            {
                m_Left2[i].spriteName = "NoStart";
                m_Right2[i].spriteName = "NoStart";
            }

            for (int i = 0; i < 2; ++i)
            {
                m_Left3[i].spriteName = "NoStart";
                m_Right3[i].spriteName = "NoStart";
            }

            int nCount = PvpBestUIData.Instance().m_GroupList.Count;
            for (int i = 0; i < nCount; ++i)
            {
                pvp_group.PvpGroupNodeItem node = PvpBestUIData.Instance().m_GroupList[i];
                // Nodes 0-3 are the left first round, and role j fills slot index*2+j; for
                // example, node 3, role 1 fills slot 7. In a live match (status 2) both slot lines
                // show FgihtLine; otherwise only the winner's line becomes PvpBest_Line.
                if (node.nodeId <= 3)
                {
                    int index = node.nodeId;
                    m_Left2[index].spriteName = GetStateIcon(node.status);

                    int n = node.roleInfo.Count;
                    for (int j = 0; j < n; ++j)
                    {
                        m_Lefts[index * 2 + j].text = node.roleInfo[j].roleName;
                        m_LeftLevels[index * 2 + j].text = node.roleInfo[j].roleLevel.ToString();
                        m_LeftIcons[index * 2 + j].spriteName = node.roleInfo[j].roleHeader.ToString();

                        if (node.status == 2)
                        {
                            m_LeftLine[index * 2 + j].spriteName = "FgihtLine";
                        }
                        else if (node.roleInfo[j].roleId == node.winRoleId)
                        {
                            m_LeftLine[index * 2 + j].spriteName = "PvpBest_Line";
                        }

                        // In a finished match the loser is grayed at once. The winner is followed
                        // up the bracket through node 8 or 9, then 12, then 14, stopping at the
                        // first round where the role is not recorded as winner; that slot is
                        // grayed if the round is finished.
                        if (node.status == 3)
                        {
                            if (node.roleInfo[j].roleId != node.winRoleId)
                            {
                                m_LPanels[index * 2 + j].clipping = UIDrawCall.Clipping.GRAYCOLOR;
                                m_LPanels[index * 2 + j].gameObject.SetActive(false);
                                m_LPanels[index * 2 + j].gameObject.SetActive(true);
                            }
                            else
                            {
                                bool bGrey = true;

                                // Nodes 0-1 feed node 8, and nodes 2-3 feed node 9.
                                int targetId = 8;
                                if (node.nodeId >= 2)
                                {
                                    targetId = 9;
                                }

                                bGrey = CheckNodeHiden(m_LPanels, nCount, targetId, index, j, node);

                                if (bGrey)
                                {
                                    targetId = 12;
                                    bGrey = CheckNodeHiden(m_LPanels, nCount, targetId, index, j, node);

                                    if (bGrey)
                                    {
                                        targetId = 14;
                                        bGrey = CheckNodeHiden(m_LPanels, nCount, targetId, index, j, node);
                                    }
                                }
                            }
                        }

                        // The own role is green and the role in m_OPRoleID is red. The red check
                        // runs second, so red wins if both ids match.
                        if (node.roleInfo[j].roleId == HeroData.s_heroData.m_RoleID)
                        {
                            m_Lefts[index * 2 + j].color = Color.green;
                        }


                        if (node.roleInfo[j].roleId == PvpBestUIData.Instance().m_OPRoleID)
                        {
                            m_Lefts[index * 2 + j].color = Color.red;
                        }
                    }
                }
                else if (node.nodeId <= 7)
                {
                    // Nodes 4-7 are the right first round, with the same rules and index nodeId-4.
                    // Nodes 4-5 feed node 10 and 6-7 feed node 11, then 13 and 14.
                    int index = node.nodeId - 4;
                    m_Right2[index].spriteName = GetStateIcon(node.status);

                    int n = node.roleInfo.Count;
                    for (int j = 0; j < n; ++j)
                    {
                        m_Rights[index * 2 + j].text = node.roleInfo[j].roleName;
                        m_RightLevels[index * 2 + j].text = node.roleInfo[j].roleLevel.ToString();
                        m_RightIcons[index * 2 + j].spriteName = node.roleInfo[j].roleHeader.ToString();

                        if (node.status == 2)
                        {
                            m_RightLine[index * 2 + j].spriteName = "FgihtLine";
                        }
                        else if (node.roleInfo[j].roleId == node.winRoleId)
                        {
                            m_RightLine[index * 2 + j].spriteName = "PvpBest_Line";
                        }

                        if (node.status == 3)
                        {
                            if (node.roleInfo[j].roleId != node.winRoleId)
                            {
                                m_RPanels[index * 2 + j].clipping = UIDrawCall.Clipping.GRAYCOLOR;
                                m_RPanels[index * 2 + j].gameObject.SetActive(false);
                                m_RPanels[index * 2 + j].gameObject.SetActive(true);
                            }
                            else
                            {
                                bool bGrey = true;

                                int targetId = 10;
                                if (node.nodeId >= 6)
                                {
                                    targetId = 11;
                                }

                                bGrey = CheckNodeHiden(m_RPanels, nCount, targetId, index, j, node);

                                if (bGrey)
                                {
                                    targetId = 13;
                                    bGrey = CheckNodeHiden(m_RPanels, nCount, targetId, index, j, node);

                                    if (bGrey)
                                    {
                                        targetId = 14;
                                        bGrey = CheckNodeHiden(m_RPanels, nCount, targetId, index, j, node);
                                    }
                                }
                            }
                        }

                        if (node.roleInfo[j].roleId == HeroData.s_heroData.m_RoleID)
                        {
                            m_Rights[index * 2 + j].color = Color.green;
                        }

                        if (node.roleInfo[j].roleId == PvpBestUIData.Instance().m_OPRoleID)
                        {
                            m_Rights[index * 2 + j].color = Color.red;
                        }
                    }
                }
                else if (node.nodeId <= 9)
                {
                    // Nodes 8-9 are the left second round. The line lit is the one from the
                    // first-round node the role came from: 8 + index*2 + (source node % 2).
                    // Example: node 9 with a winner from node 3 lights 8+2+1 = 11. While the match
                    // is live, each participant's incoming line lights.
                    int index = node.nodeId - 8;
                    m_Left3[index].spriteName = GetStateIcon(node.status);

                    if (node.status == 2)
                    {
                        int n = node.roleInfo.Count;
                        for (int j = 0; j < n; ++j)
                        {
                            // A role found in no node (-1) lights no line.
                            int ihid = GetWinIDNode(node.roleInfo[j].roleId);
                            if (ihid != -1)
                            {
                                int wj = ihid % 2;
                                m_LeftLine[8 + index * 2 + wj].spriteName = "FgihtLine";
                            }
                        }
                    }
                    else if (node.status == 3)
                    {
                        int ihid = GetWinIDNode(node.winRoleId);
                        if (ihid != -1)
                        {
                            int wj = ihid % 2;
                            m_LeftLine[8 + index * 2 + wj].spriteName = "PvpBest_Line";
                        }
                    }
                }
                else if (node.nodeId <= 11)
                {
                    int index = node.nodeId - 10;
                    m_Right3[index].spriteName = GetStateIcon(node.status);

                    if (node.status == 2)
                    {
                        int n = node.roleInfo.Count;
                        for (int j = 0; j < n; ++j)
                        {
                            int ihid = GetWinIDNode(node.roleInfo[j].roleId);
                            if (ihid != -1)
                            {
                                ihid -= 4;
                                int wj = ihid % 2;
                                m_RightLine[8 + index * 2 + wj].spriteName = "FgihtLine";
                            }
                        }
                    }
                    else if (node.status == 3)
                    {
                        int ihid = GetWinIDNode(node.winRoleId);
                        if (ihid != -1)
                        {
                            ihid -= 4;
                            int wj = ihid % 2;
                            m_RightLine[8 + index * 2 + wj].spriteName = "PvpBest_Line";
                        }
                    }
                }
                else if(node.nodeId == 12)
                {
                    m_left4.spriteName = GetStateIcon(node.status);
                    if(node.status == 2)
                    {
                        int n = node.roleInfo.Count;
                        for (int j = 0; j < n; ++j)
                        {
                            int ihid = GetWinIDNode(node.roleInfo[j].roleId);
                            if (ihid != -1)
                            {
                                ihid /= 2;
                                m_LeftLine[12 + ihid].spriteName = "FgihtLine";
                            }
                        }
                    }
                    else if (node.status == 3)
                    {
                        int ihid = GetWinIDNode(node.winRoleId);
                        if (ihid != -1)
                        {
                            ihid /= 2;
                            m_LeftLine[12 + ihid].spriteName = "PvpBest_Line";
                        }
                    }
                }
                else if (node.nodeId == 13)
                {
                    m_Right4.spriteName = GetStateIcon(node.status);
                    if (node.status == 2)
                    {
                        int n = node.roleInfo.Count;
                        for (int j = 0; j < n; ++j)
                        {
                            int ihid = GetWinIDNode(node.roleInfo[j].roleId);
                            if (ihid != -1)
                            {
                                ihid -= 4;
                                ihid/=2;
                                m_RightLine[12 + ihid].spriteName = "FgihtLine";
                            }
                        }
                    }
                    else if (node.status == 3)
                    {
                        int ihid = GetWinIDNode(node.winRoleId);
                        if (ihid != -1)
                        {
                            ihid -= 4;
                            ihid/=2;
                            m_RightLine[12 + ihid].spriteName = "PvpBest_Line";
                        }
                    }
                }
                else if (node.nodeId == 14)
                {
                    // Node 14 is the final, and its status shows on the box view sprite. The
                    // winner's side is source node / 4: nodes 0-3 give 0 and light the left final
                    // line, nodes 4-7 give 1 and light the right one. For -1, integer division
                    // truncates to 0, so the left line is lit.
                    m_BoxView.GetComponent<UISprite>().spriteName = GetStateIcon(node.status);
                    if (node.status == 2)
                    {
                        m_LeftLine[14].spriteName = "FgihtLine";
                        m_RightLine[14].spriteName = "FgihtLine";
                    }
                    else if (node.status == 3)
                    {
                        int ihid = GetWinIDNode(node.winRoleId);
                        ihid /=4;
                        if(ihid == 0)
                        {
                            m_LeftLine[14].spriteName = "PvpBest_Line";
                        }
                        else
                        {
                            m_RightLine[14].spriteName = "PvpBest_Line";
                        }
                    }
                }
            }

            // Entries beyond the four rows are skipped. Each row starts visible with a gray title
            // and the pvpBest_B point. Status 2 turns it orange with pvpbest_G, while rows with
            // status 1 or 3 are hidden while the event is OPEN_YES.
            for (int i = 0; i < PvpBestUIData.Instance().m_TimeList.Count;++i )
            {
                if( i >=m_Lines.Length)
                {
                    continue;
                }

                pvp_group.PvpGroupTimeItem node = PvpBestUIData.Instance().m_TimeList[i];
                m_Titles[i].text = node.name;
                m_Times[i].text = node.time;
                m_Points[i].spriteName = "pvpBest_B";

                m_Titles[i].color = Color.gray;
       
                m_Titles[i].gameObject.SetActive(true);
                m_Times[i].gameObject.SetActive(true);

                if (node.status == 1)
                {
                    if (PvpBestUIData.Instance().m_OpenStatus == PvpBestUIData.OPEN_YES)
                    {
                        m_Titles[i].gameObject.SetActive(false);
                        m_Times[i].gameObject.SetActive(false);
                    }
                }
                else if (node.status == 2)
                {
                    m_Points[i].spriteName = "pvpbest_G";
                    m_Titles[i].color = UtilTools.COLOR_ORANGE;
                }
                else if (node.status == 3)
                {
                    if (PvpBestUIData.Instance().m_OpenStatus == PvpBestUIData.OPEN_YES)
                    {
                        m_Titles[i].gameObject.SetActive(false);
                        m_Times[i].gameObject.SetActive(false);
                    }
                }
            }

            // The [x] placeholder in the season text is replaced by the season number, and the
            // open date is shown exactly as stored.
            m_Jie.text = TextIndex.PVPBEST_JIE.Replace("[x]", PvpBestUIData.Instance().m_Season.ToString());
            m_Time.text = PvpBestUIData.Instance().m_OpenDate;

            // Only an OPEN_YES event with the role in a node and in ROLE_READY gets PVP_State1 and
            // the active sprite. Every other case is grayed, with a text for the reason: not
            // ready, not in a node, OPEN_ING or OPEN_NOT, or any other status.
            if (PvpBestUIData.Instance().m_OpenStatus == PvpBestUIData.OPEN_YES)
            {
                if (PvpBestUIData.Instance().m_InNode)
                {
                    if (PvpBestUIData.Instance().m_RoleState != PvpBestUIData.ROLE_READY)
                    {
                        m_EnterName.text = TextIndex.PVP_State2;
                        m_Enter.spriteName = "campaign_btn_gray";
                    }
                    else
                    {
                        m_EnterName.text = TextIndex.PVP_State1;
                        m_Enter.spriteName = "Campaign_Fight_Bg";
                    }
                }
                else
                {
                    m_EnterName.text = TextIndex.PVP_State4;
                    m_Enter.spriteName = "campaign_btn_gray";
                }
            }
            else if (PvpBestUIData.Instance().m_OpenStatus == PvpBestUIData.OPEN_ING)
            {
                m_EnterName.text = TextIndex.PVP_State5;
                m_Enter.spriteName = "campaign_btn_gray";
            }
            else if (PvpBestUIData.Instance().m_OpenStatus == PvpBestUIData.OPEN_NOT)
            {
                m_EnterName.text = TextIndex.PVP_State5;
                m_Enter.spriteName = "campaign_btn_gray";
            }
            else
            {
                m_EnterName.text = TextIndex.PVP_State3;
                m_Enter.spriteName = "campaign_btn_gray";
            }


            // Cleared last, so this redraw runs once per SetFlag of SHOW_LINEUP.
            PvpBestUIData.Instance().ClearFlag(PvpBestUIData.FLAG_MSG_SHOW_LINEUP, 0);
        }

        // Opens the info panel for m_BetPanel.roleItem. It reads betOptions[0] and [1], so the bet
        // panel must hold at least two options.
        if (PvpBestUIData.Instance().CheckFlag(PvpBestUIData.FLAG_MSG_SHOW_Info, 0))
        {
            m_Info.SetActive(true);

            m_InfoName.text = PvpBestUIData.Instance().m_BetPanel.roleItem.roleName;
            m_InfoLevel.text = "lv " + PvpBestUIData.Instance().m_BetPanel.roleItem.roleLevel;
            m_InfoScore.text = PvpBestUIData.Instance().m_BetPanel.roleItem.battleScore.ToString();
            m_InfoHead.spriteName = PvpBestUIData.Instance().m_BetPanel.roleItem.icon.ToString();
            m_InfoHeadBG.spriteName = PvpBestUIData.Instance().m_BetPanel.roleItem.iconFrame.ToString();

            int nheroCount = PvpBestUIData.Instance().m_BetPanel.roleItem.heroItemList.Count;

            // Each lineup position 0-5 is filled by the hero whose lineupPos matches. A position
            // with no hero gets sprite 999, the quality-0 frame, no stars and a Pai text:
            // SKILL_272_0 for positions 0-2 and SKILL_270_0 for 3-5.
            for(int i = 0;i<6;++i)
            {
                bool bFind = false;
                for(int j = 0;j<nheroCount;++j)
                {
                    common.HeroInfoItem item = PvpBestUIData.Instance().m_BetPanel.roleItem.heroItemList[j];
                    if(item.lineupPos == i)
                    {
                        bFind = true;
                        // The head icon comes from ActorDataManager's record for heroTid; level,
                        // quality and stars come from the item.
                        ActorData data = ActorDataManager.Instance().GetActorData(item.heroTid);
                        m_InfoHeads[i].spriteName = data.m_Icon.ToString();

                        m_InfoLevels[i].gameObject.SetActive(true);
                        m_InfoLevels[i].text = item.level.ToString();
                        m_InfoQlitys[i].spriteName = UtilTools.GetHeadBGByQulity(item.quality);
                        UtilTools.ResizeHeroStarNew(m_InfoStars[i], item.star);

                        m_InfoPai[i].gameObject.SetActive(false);
                        m_InfoStars[i].gameObject.SetActive(true);
                        break;
                    }
                }

                if(!bFind)
                {
                    m_InfoLevels[i].gameObject.SetActive(false);
                    m_InfoQlitys[i].spriteName = UtilTools.GetHeadBGByQulity(0);
                    m_InfoHeads[i].spriteName = "999";

                    m_InfoPai[i].gameObject.SetActive(true);
                    m_InfoStars[i].gameObject.SetActive(false);

                    if(i<=2)
                    {
                        m_InfoPai[i].text = TextIndex.SKILL_272_0;
                    }
                    else
                    {
                        m_InfoPai[i].text = TextIndex.SKILL_270_0;
                    }
                   
                }
            }

            // Option 0 fills the QianSan button and option 1 fills DuoGuan, each with the cost as
            // x plus attributeValue, a name and a reward text.
            pvp_group.PvpGroupBetOptionsItem zhu = PvpBestUIData.Instance().m_BetPanel.betOptions[0];
            pvp_group.PvpGroupBetOptionsItem sancai = PvpBestUIData.Instance().m_BetPanel.betOptions[1];

            m_QianSan.transform.FindChild("Money").GetComponent<UILabel>().text = "x" + zhu.attributeValue;
            m_QianSan.transform.FindChild("Label").GetComponent<UILabel>().text = zhu.name;
            m_QianSan.transform.FindChild("Des").GetComponent<UILabel>().text = zhu.reward;

            // betedType 0 is the state in which the click handlers still allow a bet, so both
            // buttons are yellow and unmarked. Otherwise both turn gray, and the yiya mark goes on
            // DuoGuan when betedType equals option 1's betType, or on QianSan for any other value.
            if (PvpBestUIData.Instance().m_BetPanel.betedType == 0)
            {
                m_QianSan.transform.FindChild("yiya").gameObject.SetActive(false);
                m_DuoGuan.transform.FindChild("yiya").gameObject.SetActive(false);
                m_QianSan.GetComponent<UISprite>().spriteName = "buttonYellow";
                m_DuoGuan.GetComponent<UISprite>().spriteName = "buttonYellow";
            }
            else if (PvpBestUIData.Instance().m_BetPanel.betedType == sancai.betType)
            {
                m_QianSan.transform.FindChild("yiya").gameObject.SetActive(false);
                m_DuoGuan.transform.FindChild("yiya").gameObject.SetActive(true);
                m_QianSan.GetComponent<UISprite>().spriteName = "campaign_btn_gray";
                m_DuoGuan.GetComponent<UISprite>().spriteName = "campaign_btn_gray";
            }
            else
            {
                m_QianSan.transform.FindChild("yiya").gameObject.SetActive(true);
                m_DuoGuan.transform.FindChild("yiya").gameObject.SetActive(false);
                m_DuoGuan.GetComponent<UISprite>().spriteName = "campaign_btn_gray";
                m_QianSan.GetComponent<UISprite>().spriteName = "campaign_btn_gray";
            }

            m_DuoGuan.transform.FindChild("Money").GetComponent<UILabel>().text = "x" + sancai.attributeValue;
            m_DuoGuan.transform.FindChild("Label").GetComponent<UILabel>().text = sancai.name;
            m_DuoGuan.transform.FindChild("Des").GetComponent<UILabel>().text = sancai.reward;

            PvpBestUIData.Instance().ClearFlag(PvpBestUIData.FLAG_MSG_SHOW_Info, 0);
        }

        // Follows a bet request. It marks the button chosen in m_SelectBet (0 for QianSan, any
        // other value for DuoGuan) and grays both, without reading m_BetPanel.
        if (PvpBestUIData.Instance().CheckFlag(PvpBestUIData.FLAG_MSG_SHOW_INFO2, 0))
        {
            if (PvpBestUIData.Instance().m_SelectBet == 0)
            {
                m_QianSan.transform.FindChild("yiya").gameObject.SetActive(true);
                m_DuoGuan.transform.FindChild("yiya").gameObject.SetActive(false);
                m_DuoGuan.GetComponent<UISprite>().spriteName = "campaign_btn_gray";
                m_QianSan.GetComponent<UISprite>().spriteName = "campaign_btn_gray";
            }
            else
            {
                m_QianSan.transform.FindChild("yiya").gameObject.SetActive(false);
                m_DuoGuan.transform.FindChild("yiya").gameObject.SetActive(true);
                m_QianSan.GetComponent<UISprite>().spriteName = "campaign_btn_gray";
                m_DuoGuan.GetComponent<UISprite>().spriteName = "campaign_btn_gray";
            }

            PvpBestUIData.Instance().ClearFlag(PvpBestUIData.FLAG_MSG_SHOW_INFO2, 0);
        }

        // Matchmaking overlay: SHOW_FIND activates the overlay and calls PvpBestFinding.Show. The
        // cancel button is toggled by its own two flags.
        if(PvpBestUIData.Instance().CheckFlag(PvpBestUIData.FLAG_MSG_SHOW_FIND,0))
        {
            PvpBestUIData.Instance().ClearFlag(PvpBestUIData.FLAG_MSG_SHOW_FIND, 0);
            m_Finding.gameObject.SetActive(true);
            m_Finding.Show();
        }

        if(PvpBestUIData.Instance().CheckFlag(PvpBestUIData.FLAG_MSG_SHOW_CANCEL,0))
        {
            PvpBestUIData.Instance().ClearFlag(PvpBestUIData.FLAG_MSG_SHOW_CANCEL, 0);
            m_FindingCancel.gameObject.SetActive(true);
        }

        if (PvpBestUIData.Instance().CheckFlag(PvpBestUIData.FLAG_MSG_SHOW_CANCEL_RESULT, 0))
        {
            PvpBestUIData.Instance().ClearFlag(PvpBestUIData.FLAG_MSG_SHOW_CANCEL_RESULT, 0);
            m_FindingCancel.gameObject.SetActive(false);
        }

        if(PvpBestUIData.Instance().CheckFlag(PvpBestUIData.FLAG_MSG_HIDE_FIND,0))
        {
            PvpBestUIData.Instance().ClearFlag(PvpBestUIData.FLAG_MSG_HIDE_FIND, 0);
            m_Finding.gameObject.SetActive(false);
        }

        // A connect signal closes the main UI and this UI, then switches the game to LOADING with
        // the PVPBest battle type. The flag is cleared after those calls.
        if (PvpBestUIData.Instance().CheckFlag(PvpBestUIData.FLAGS_MSG_CONNECT, 0))
        {
            UIManager.Instance().CloseUI(GAMEUI.UI_MAIN, false, false);
            UIManager.Instance().CloseUI(GAMEUI.UI_PVPBEST, false, false);
            GameStateManager.Instance().SetState(GAMESTATE.LOADING, (int)PersistentGlobalData.BattleType.BattleType_PVPBest);
            PvpBestUIData.Instance().ClearFlag(PvpBestUIData.FLAGS_MSG_CONNECT, 0);
        }

        // The help text is copied from m_HelContext; OnClickSaiZhi also checks that value to
        // decide whether to request it.
        if(PvpBestUIData.Instance().CheckFlag(PvpBestUIData.FLAG_MSG_SHOW_HELP,0))
        {
            PvpBestUIData.Instance().ClearFlag(PvpBestUIData.FLAG_MSG_SHOW_HELP, 0);
            m_HelpInfo.text = PvpBestUIData.Instance().m_HelContext;
            m_Help.gameObject.SetActive(true);
            m_HelpTween.enabled = true;
            m_HelpTween.ResetToBeginning();
        }

        // The AwardShowManager is added to the award view on the first show and reused. InitByData
        // rebuilds the list every time this flag is handled.
        if(PvpBestUIData.Instance().CheckFlag(PvpBestUIData.FLAG_MSG_SHOW_AWARD,0))
        {
            m_AwardShow.SetActive(true);
            if(m_AwardTween != null)
            {
                m_AwardTween.ResetToBeginning();
                m_AwardTween.enabled = true;
            }
           
            if(m_asmanager == null)
            {
                m_asmanager = m_AwardView.AddComponent<AwardShowManager>();
            }

            m_asmanager.InitByData();

            PvpBestUIData.Instance().ClearFlag(PvpBestUIData.FLAG_MSG_SHOW_AWARD, 0);
        }
    }

    /// <summary>
    /// Maps a node status to a flag sprite: 1 is NoStart, 2 is Fighting and 3 is PlayVedio. Any
    /// other value gives an empty sprite name.
    /// </summary>
    public string GetStateIcon(int _state)
    {
        if (_state == 1)
        {
            return "NoStart";
        }
        else if (_state == 2)
        {
            return "Fighting";
        }
        else if (_state == 3)
        {
            return "PlayVedio";
        }
        return string.Empty;
    }

    void OnCloseAward(GameObject Button)
    {
        m_AwardShow.gameObject.SetActive(false);
    }

    /// <summary>
    /// The click lands on a left slot's BG, whose parent is LeftN. Substring(4) drops the
    /// four-letter prefix, so Left5 selects 5. int.Parse throws on a name that breaks this pattern.
    /// GetCurSelect then acts on m_curSelectIndex.
    /// </summary>
    void OnClickFlag(GameObject Button)
    {
        AudioManager.Instance().PlayUIAudio("ButtonOK");
        string name = Button.transform.parent.name.Substring(4);
        PvpBestUIData.Instance().m_curSelectIndex = int.Parse(name);
        PvpBestUIData.Instance().GetCurSelect();
    }

    /// <summary>
    /// Right slots are offset by 15: Right5 parses to 5 and selects 20. Right indices 16-30
    /// therefore stay apart from left indices 1-15.
    /// </summary>
    void OnClickFlagRight(GameObject Button)
    {
        AudioManager.Instance().PlayUIAudio("ButtonOK");
        string name = Button.transform.parent.name.Substring(5);
        PvpBestUIData.Instance().m_curSelectIndex = int.Parse(name) + 15;
        PvpBestUIData.Instance().GetCurSelect();
    }
    /// <summary>
    /// The listener sits on the RightN object itself, so its own name is parsed: Right12 selects
    /// 27.
    /// </summary>
    void OnClickFlagRight2(GameObject Button)
    {
        AudioManager.Instance().PlayUIAudio("ButtonOK");
        string name = Button.name.Substring(5);
        PvpBestUIData.Instance().m_curSelectIndex = int.Parse(name) + 15;
        PvpBestUIData.Instance().GetCurSelect();
    }

    /// <summary>
    /// Flags Left9..Left15 select indices 9..15 directly.
    /// </summary>
    void OnClickFlag2(GameObject Button)
    {
        AudioManager.Instance().PlayUIAudio("ButtonOK");
        string name = Button.name.Substring(4);
        PvpBestUIData.Instance().m_curSelectIndex = int.Parse(name);
        PvpBestUIData.Instance().GetCurSelect();
    }

    /// <summary>
    /// Refuses with a message unless the event is OPEN_YES and the role is ROLE_READY, the same
    /// conditions that make the button active in the redraw. It then hides the cancel button and
    /// calls ShowWaiting with 0.2. The result of SocketManager.ShowConnect for
    /// PvpBattle.s_SocketUrl chooses between sending CONNECT and ENTER.
    /// </summary>
    void OnClickEnter(GameObject Button)
    {
        AudioManager.Instance().PlayUIAudio("ButtonOK");

        if (PvpBestUIData.Instance().m_OpenStatus != PvpBestUIData.OPEN_YES)
        {
            PopMsgData.Instance().ShowPopMsg(TextIndex.PVPBEST_1);
            return;
        }

        if(PvpBestUIData.Instance().m_RoleState != PvpBestUIData.ROLE_READY)
        {
            PopMsgData.Instance().ShowPopMsg(TextIndex.PVPBEST_3);
            return;
        }

        m_FindingCancel.gameObject.SetActive(false);

        UIManager.Instance().ShowWaiting(0.2f);

        if (SocketManager.ShowConnect(PvpBattle.s_SocketUrl))
        {
            PvpBestUIData.Instance().SendPvpBestUiMsg(PvpBestMsg.CONNECT);
        }
        else
        {
            PvpBestUIData.Instance().SendPvpBestUiMsg(PvpBestMsg.ENTER);
        }

        
    }

    /// <summary>
    /// Help is fetched once. With no cached m_HelContext it sends SAiZHI; otherwise it sets
    /// SHOW_HELP so the next Update shows the cached text.
    /// </summary>
    void OnClickSaiZhi(GameObject Button)
    {
        AudioManager.Instance().PlayUIAudio("ButtonOK");

        if(string.IsNullOrEmpty(PvpBestUIData.Instance().m_HelContext))
        {
            PvpBestUIData.Instance().SendPvpBestUiMsg(PvpBestMsg.SAiZHI);
        }
        else
        {
            PvpBestUIData.Instance().SetFlag(PvpBestUIData.FLAG_MSG_SHOW_HELP, 0);
        }
    }

    /// <summary>
    /// Closing also disconnects a live socket from NetManger's SocketManager and sets
    /// SocketManager.s_NeedReconnect, whether or not a socket existed.
    /// </summary>
    void OnClickClose(GameObject Button)
    {
        AudioManager.Instance().PlayUIAudio("ButtonOK");
        UIManager.Instance().CloseUI(GAMEUI.UI_PVPBEST, false, false);

        SocketManager socketManage = NetManger.Instance().GetSocketManager();
        if (socketManage != null)
        {
            if (socketManage.GetConnect())
            {
                socketManage.Disconnect();
            }
        }

        SocketManager.s_NeedReconnect = true;
    }

    void OnClickHelpClose(GameObject Button)
    {
        AudioManager.Instance().PlayUIAudio("ButtonOK");
        m_Help.SetActive(false);
    }

    void OnClickInfoClose(GameObject Button)
    {
        AudioManager.Instance().PlayUIAudio("ButtonOK");
        m_Info.gameObject.SetActive(false);
    }

    /// <summary>
    /// The overlay is hidden through the HIDE_FIND flag on the next Update, and CANCEL is sent in
    /// the same click.
    /// </summary>
    void OnClickCancel(GameObject Button)
    {
        AudioManager.Instance().PlayUIAudio("ButtonOK");
        PvpBestUIData.Instance().SetFlag(PvpBestUIData.FLAG_MSG_HIDE_FIND,0);
        PvpBestUIData.Instance().SendPvpBestUiMsg(PvpBestMsg.CANCEL);
    }

    /// <summary>
    /// Bets on option 0, refused while OPEN_YES or when m_OpenStatus is 3. With no bet yet, a cost
    /// above m_Diamond opens the diamond prompt; an equal cost is allowed, so a cost of 100 against
    /// 100 diamonds proceeds. m_SelectBet = 0 is stored before TOUZHU so the INFO2 redraw marks
    /// this button.
    /// </summary>
    void OnClickQianSan(GameObject Button)
    {
        AudioManager.Instance().PlayUIAudio("ButtonOK");

        if (PvpBestUIData.Instance().m_OpenStatus == PvpBestUIData.OPEN_YES)
        {
            PopMsgData.Instance().ShowPopMsg(TextIndex.WuFaYaZHu1);
            return;
        }

        if (PvpBestUIData.Instance().m_OpenStatus == 3)
        {
            PopMsgData.Instance().ShowPopMsg(TextIndex.WuFaYaZHu2);
            return;
        }

        if (PvpBestUIData.Instance().m_BetPanel.betedType == 0)
        {
            if (PvpBestUIData.Instance().m_BetPanel.betOptions[0].attributeValue > HeroData.s_heroData.m_Diamond)
            {
                MainUIData.Instance().EnterDiamondPromptUI();
                return;
            }

            PvpBestUIData.Instance().m_SelectBet = 0;
            PvpBestUIData.Instance().SendPvpBestUiMsg(PvpBestMsg.TOUZHU);
        }
        else
        {
            // When a bet already exists, PVPBEST_5 is shown if it matches option 1's type, meaning
            // the other button, and PVPBEST_4 is shown otherwise, meaning this one.
            pvp_group.PvpGroupBetOptionsItem datoubet = PvpBestUIData.Instance().m_BetPanel.betOptions[1];
            if (PvpBestUIData.Instance().m_BetPanel.betedType == datoubet.betType)
            {
                PopMsgData.Instance().ShowPopMsg(TextIndex.PVPBEST_5);
            }
            else
            {
                PopMsgData.Instance().ShowPopMsg(TextIndex.PVPBEST_4);
            }
        }
    }

    /// <summary>
    /// Bets on option 1 with the same diamond check as OnClickQianSan and stores m_SelectBet = 1
    /// before sending TOUZHU.
    /// </summary>
    void OnClickDuoGuan(GameObject Button)
    {
        AudioManager.Instance().PlayUIAudio("ButtonOK");

        if (PvpBestUIData.Instance().m_BetPanel.betedType == 0)
        {
            if (PvpBestUIData.Instance().m_BetPanel.betOptions[1].attributeValue > HeroData.s_heroData.m_Diamond)
            {
                MainUIData.Instance().EnterDiamondPromptUI();
                return;
            }

            PvpBestUIData.Instance().m_SelectBet = 1;
            PvpBestUIData.Instance().SendPvpBestUiMsg(PvpBestMsg.TOUZHU);
        }
        else
        {
            // Option 1 is this button's own, so the messages are swapped relative to
            // OnClickQianSan: PVPBEST_4 for a repeat of the same bet and PVPBEST_5 when the other
            // option was taken.
            pvp_group.PvpGroupBetOptionsItem sancaibet = PvpBestUIData.Instance().m_BetPanel.betOptions[1];
            if (PvpBestUIData.Instance().m_BetPanel.betedType == sancaibet.betType)
            {
                PopMsgData.Instance().ShowPopMsg(TextIndex.PVPBEST_4);
            }
            else
            {
                PopMsgData.Instance().ShowPopMsg(TextIndex.PVPBEST_5);
            }
        }
    }

    /// <summary>
    /// Rewards are requested only once. With m_ReWards already cached, SHOW_AWARD is set directly;
    /// otherwise AWARD is sent.
    /// </summary>
    void OnClickBox(GameObject Button)
    {
        AudioManager.Instance().PlayUIAudio("ButtonOK");

        if(PvpBestUIData.Instance().m_ReWards != null)
        {
            PvpBestUIData.Instance().SetFlag(PvpBestUIData.FLAG_MSG_SHOW_AWARD, 0);
        }
        else
        {
            PvpBestUIData.Instance().SendPvpBestUiMsg(PvpBestMsg.AWARD);
        }
        
    }

    /// <summary>
    /// The final's box view selects index 31, which follows the left range 1-15 and the right range
    /// 16-30.
    /// </summary>
    void OnClickBoxView(GameObject Button)
    {
        AudioManager.Instance().PlayUIAudio("ButtonOK");
        PvpBestUIData.Instance().m_curSelectIndex = 31;
        PvpBestUIData.Instance().GetCurSelect();
    }

    void OnClickBenFu(GameObject Button)
    {
        AudioManager.Instance().PlayUIAudio("ButtonOK");
    }

    void OnClickKuaFu(GameObject Button)
    {
        AudioManager.Instance().PlayUIAudio("ButtonOK");
        PopMsgData.Instance().ShowPopMsg(TextIndex.kuaifuweikai);
    }
}
