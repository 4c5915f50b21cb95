/*
 * One selectable hero cell in the member select grid. Init fills its icon, level, quality and
 * stars from a LevelSelectData and sets m_SelectType: 1 when PvpBestUIData's up-selection already
 * holds the hero, 2 when the team data lists it as unable, 0 otherwise. The cell is greyed
 * whenever m_SelectType is nonzero. Clicking the background either shows a refusal message or
 * picks a free lineup position by range and sends SendMemberUpMsg with this cell's cast id.
 */
using System;
using UnityEngine;
using scene;
using wargulch;
using pvp_group;
using user_login;
using chat;

public class MemberSelectUI : MonoBehaviour
{
    public UILabel m_Level;
    public GameObject m_BG;
    public GameObject m_Star;
    public UISprite m_Icon;
    public UISprite m_Qulity;
    public int m_castID;
    public int m_ID;
    /// <summary>
    /// 0 means selectable, 1 means already selected, 2 means unable to play; Init recomputes it on
    /// every bind.
    /// </summary>
    public int m_SelectType =0;
    public GameObject m_Gray;
    void Awake()
    {
        InitSprites();
    }

    /// <summary>
    /// Guarded on m_Icon, so the child lookups and the click handler registration run only once,
    /// even though both Awake and Init call this.
    /// </summary>
    private void InitSprites()
    {
        if (m_Icon == null)
        {
            m_Level = transform.FindChild("Sprite/Level").GetComponent<UILabel>();
            m_BG = transform.FindChild("BG").gameObject;
            m_Star = transform.FindChild("Stars").gameObject;
            m_Icon = transform.FindChild("Icon").GetComponent<UISprite>();
            m_Qulity = transform.FindChild("Quality").GetComponent<UISprite>();
            m_Gray = transform.FindChild("Gray").gameObject;
            UIEventListener.Get(m_BG).onClick = OnClickGo;
        }
    }

    private void OnClickGo(GameObject _Go)
    {
        // Refusals are checked in order: already selected, then unable, then the team already at
        // m_maxMember. Each refusal returns without sending.
        if (m_SelectType ==1)
        {
            PopMsgData.Instance().ShowPopMsg(TextIndex.WuFaShangChang);
            return;
        }
        else if (m_SelectType == 2)
        {
            PopMsgData.Instance().ShowPopMsg(TextIndex.WuFaShangChang2);
            return;
        }
        else if (PvpBestUIData.Instance().m_UpSelectDatas.size >= PvpBestUIData.Instance().m_maxMember)
        {
            // The rule text has its '}' replaced by the member cap before it is shown.
            PopMsgData.Instance().ShowPopMsg(TextIndex.PVP_RULE.Replace("}", PvpBestUIData.Instance().m_maxMember.ToString()));
            return;
        }

        // Positions 0 to 2 and 3 to 5 are searched in order. Far-range heroes try 3 to 5 first and
        // fall back to 0 to 2; all others do the reverse. A position is free when it is neither
        // occupied (m_UpSelectPoss) nor locked (m_Lockeds). Example: a far hero with 3 occupied
        // and 4 locked gets 5.
        int pForePos = -1;
        ActorData _ActorData = ActorDataManager.Instance().GetActorData(m_ID);
        // When the actor id is unknown, pForePos stays -1 and nothing is sent.
        if (_ActorData != null)
        {
            if (_ActorData.m_Range == RangeType.Far)
            {
                for (int i = 3; i <= 5; i++)
                {
                    if (!(PvpBestUIData.Instance().m_UpSelectPoss.Contains(i) || PvpBestUIData.Instance().m_Lockeds.Contains(i)))
                    {
                        pForePos = i;
                        break;
                    }
                }
                if (pForePos == -1)
                {
                    for (int i = 0; i <= 2; i++)
                    {
                        if (!(PvpBestUIData.Instance().m_UpSelectPoss.Contains(i) || PvpBestUIData.Instance().m_Lockeds.Contains(i)))
                        {
                            pForePos = i;
                            break;
                        }
                    }
                }
            }
            else
            {
                for (int i = 0; i <= 2; i++)
                {
                    if (!(PvpBestUIData.Instance().m_UpSelectPoss.Contains(i) || PvpBestUIData.Instance().m_Lockeds.Contains(i)))
                    {
                        pForePos = i;
                        break;
                    }
                }
                if (pForePos == -1)
                {
                    for (int i = 3; i <= 5; i++)
                    {
                        if (!(PvpBestUIData.Instance().m_UpSelectPoss.Contains(i) || PvpBestUIData.Instance().m_Lockeds.Contains(i)))
                        {
                            pForePos = i;
                            break;
                        }
                    }
                }
            }
        }
        // Nothing is sent when all six positions are occupied or locked.
        if (pForePos != -1)
        {
            PvpBestUIData.Instance().SendMemberUpMsg(m_castID, pForePos);
        }
    }

    public void Init(LevelSelectData _fData)
    {
        InitSprites();
        m_Icon.spriteName = _fData.m_Icon.ToString();
        m_castID = _fData.m_CaseID;
        m_ID = _fData.m_ID;
        m_Level.text = _fData.GetLevel().ToString();
        m_Qulity.spriteName = UtilTools.GetHeadBGByQulity(_fData.GetQulity());
        UtilTools.ResizeHeroStarNew(m_Star, _fData.GetStar());
        m_SelectType = 0;
        if (PvpBestUIData.Instance().m_UpSelectDatas.Contains(m_castID))
            m_SelectType = 1;
        else if (PvpBestUIData.m_TeamData.unableHeroList.Contains(m_castID))
            m_SelectType = 2;
        m_Gray.SetActive(m_SelectType != 0);
    }
}
