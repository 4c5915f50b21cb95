/*
 * Runs the PvpBest matching screen. Init finds the child widgets once and adds a PvpUpMember to
 * each of the six slots per side, tagged with its position and side. Show fills the hero select
 * grid, the rule text, both names and both sides' slots from PvpBestUIData.m_TeamData. Update
 * counts down the shared static timer in real time and shows its whole seconds. OnEnable replays
 * the open tween, hides the floating PvpPopMember and resets the team scroll view.
 */
using System;
using UnityEngine;
using scene;
using wargulch;
using pvp_group;
using user_login;
using chat;

public class PvpBestFinding : MonoBehaviour
{
    public GameObject m_TeamPanel;
    public UIScrollView m_TeamUIView;
    public GameObject m_TeamSView;

    public UILabel m_FightTime;
    public TweenScale m_TimeTween;
    public UILabel m_Title;
    /// <summary>
    /// Six slots per side; the array index equals the lineup position matched against each hero's
    /// post.
    /// </summary>
    public PvpUpMember[] m_myMembers = new PvpUpMember[6];
    public PvpUpMember[] m_otherMembers = new PvpUpMember[6];
    public UILabel m_myName;
    public UILabel m_otherName;
    public TweenScale m_openTween;

    public GameObject m_PopPanel;
    /// <summary>
    /// Static; Init sets it to a PvpPopMember added on the first child of the "Panel" object, and
    /// OnEnable hides it.
    /// </summary>
    public static PvpPopMember s_curSelect;

    public MemberSelectManager m_MemberSelectManager;
    public UILabel m_Rule;

    private int _lastTime;
    /// <summary>
    /// At ten or below the scale tween restarts every time a value is shown. Update only calls this
    /// when the whole second changes, so the tween pulses once per second near the end.
    /// </summary>
    public void SetFightTime(int _Time)
    {
        if (_Time <= 10 && m_TimeTween != null)
        {
            m_TimeTween.enabled = true;
            m_TimeTween.ResetToBeginning();
        }
        m_FightTime.text = _Time.ToString();
    }

    void Awake()
    {
        Init();
    }

    /// <summary>
    /// Guarded on m_TeamPanel, so the lookups and AddComponent calls happen only once; Awake and
    /// Show both call this.
    /// </summary>
    private void Init()
    {
        if (m_TeamPanel == null)
        {
            m_openTween = transform.GetComponent<TweenScale>();
            Transform _Unit = transform.FindChild("My/Panel");
            for (int i = 0; i < 6; i++)
            {
                m_myMembers[i] = _Unit.FindChild(i.ToString()).gameObject.AddComponent<PvpUpMember>();
                m_myMembers[i].m_Pos = i;
                m_myMembers[i].isMyMember = true;
            }

            Transform _UnitEnemy = transform.FindChild("Other/Panel");
            for (int i = 0; i < 6; i++)
            {
                m_otherMembers[i] = _UnitEnemy.FindChild(i.ToString()).gameObject.AddComponent<PvpUpMember>();
                m_otherMembers[i].m_Pos = i;
                m_otherMembers[i].isMyMember = false;
            }

            m_TeamPanel = transform.FindChild("Team/Panel").gameObject;
            m_TeamUIView = m_TeamPanel.GetComponent<UIScrollView>();
            m_TeamSView = m_TeamPanel.transform.FindChild("View").gameObject;

            m_PopPanel = transform.FindChild("Panel").gameObject;
            s_curSelect = m_PopPanel.transform.GetChild(0).gameObject.AddComponent<PvpPopMember>();

            m_FightTime = transform.FindChild("Time").GetComponent<UILabel>();
            m_TimeTween = m_FightTime.transform.GetComponent<TweenScale>();
            m_Title = transform.FindChild("title").GetComponent<UILabel>();
            m_myName = transform.FindChild("My/BG/Title").GetComponent<UILabel>();
            m_otherName = transform.FindChild("Other/BG/Title").GetComponent<UILabel>();
            m_Rule = transform.FindChild("Rule/Rule2").GetComponent<UILabel>();
        }
    }

    public void Show()
    {
        Init();
        if (m_MemberSelectManager == null)
        {
            // The grid manager is added to the team view on the first Show and reused afterwards.
            m_MemberSelectManager = m_TeamSView.AddComponent<MemberSelectManager>();
        }
        m_MemberSelectManager.InitByData();
        m_Rule.text = TextIndex.PVP_RULE.Replace("}", PvpBestUIData.Instance().m_maxMember.ToString());

        m_myName.text = HeroData.s_heroData.m_RoleName;
        m_otherName.text = PvpBestUIData.Instance().m_OPName;

        // Members are split by roleId: the local hero fills m_myMembers and every other member
        // fills m_otherMembers. With several other members, the last one processed overwrites the
        // earlier ones. For each position j, the hero whose post equals j is shown; if none
        // matches, Set(null) empties the slot.
        for (int i = 0; i < PvpBestUIData.m_TeamData.members.Count; i++)
        {
            pvp_group.PvpGroupApplyMemberItem pMember = PvpBestUIData.m_TeamData.members[i];
            if (pMember.roleId == HeroData.s_heroData.m_RoleID)
            {
                for (int j = 0; j < m_myMembers.Length; j++)
                {
                    bool isHave = false;
                    for (int k = 0; k < pMember.heroList.Count; k++)
                    {
                        if (pMember.heroList[k].post == j)
                        {
                            isHave = true;
                            m_myMembers[j].Set(pMember.heroList[k]);
                            break;
                        }
                    }
                    if (!isHave)
                    {
                        m_myMembers[j].Set(null);
                    }
                }
            }
            else
            {
                for (int j = 0; j < m_otherMembers.Length; j++)
                {
                    bool isHave = false;
                    for (int k = 0; k < pMember.heroList.Count; k++)
                    {
                        if (pMember.heroList[k].post == j)
                        {
                            isHave = true;
                            m_otherMembers[j].Set(pMember.heroList[k]);
                            break;
                        }
                    }
                    if (!isHave)
                    {
                        m_otherMembers[j].Set(null);
                    }
                }
            }
        }
    }
    /// <summary>
    /// Awake has already run Init, so the references exist on the first enable too.
    /// </summary>
    void OnEnable()
    {
        if (m_openTween != null)
        {
            m_openTween.enabled = true;
            m_openTween.ResetToBeginning();
        }
        if (s_curSelect != null)
            s_curSelect.gameObject.SetActive(false);
        if (m_TeamUIView != null)
        {
            m_TeamUIView.ResetPosition();
        }
    }

    void Update()
    {
        // The countdown subtracts the real-time delta since the stored timestamp, then stores the
        // new timestamp so the next frame subtracts only its own delta. It stops once the timer
        // reaches zero or below. Example: a timer of 12.4 after a 0.5 second frame becomes 11.9
        // and is shown as 11.
        if (PvpBestUIData.m_FindingFightTime > 0 && m_FightTime != null)
        {
            float now = Time.realtimeSinceStartup;
            float Detal = now - PvpBestUIData.m_FindingRealFightTime;
            PvpBestUIData.m_FindingRealFightTime = now;
            PvpBestUIData.m_FindingFightTime -= Detal;

            float _RealTime = PvpBestUIData.m_FindingFightTime;
            int nowTime = (int)(_RealTime);
            // The label is only rewritten when the whole-second value changes.
            if (_lastTime != nowTime)
            {
                _lastTime = nowTime;
                SetFightTime(nowTime);
            }
        }
    }
}
