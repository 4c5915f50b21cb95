/*
 * Draws a floating head-up display over a FightActor on the battle map. It shows the actor's name,
 * level, rank flag, up to six hero icons, team colouring, in-fight and no-network markers, and a
 * timed progress bar. SetActor fills everything from the actor, calling Init first so it works
 * even before Start. Update runs the bar through a small state machine driven by curTime.
 * LateUpdate projects the actor's HUD anchor from the game camera into the UI camera each frame,
 * so the display follows the actor.
 */
using System;
using UnityEngine;
using Pathfinding;
public class MapHud : MonoBehaviour
{
    const int MAX_HEADS = 6;
    FightActor m_actor;

    UISprite[] m_Heads = new UISprite[MAX_HEADS];

    UILabel m_LeftMember;
    UILabel m_ActorName;
    UILabel m_Rank;
    UILabel m_Level;

    //军衔
    UISprite m_RankFlag;

    //怒气条
    UIProgressBar m_KaiQIBar;

    //怒气条百分比
    UILabel m_BarPre;
    GameObject m_Bars;
    GameObject m_Fight;
    GameObject m_NoNet;

    UISprite m_BG;
    /// <summary>
    /// Bar state: 0 idle, 1 fading in while filling, 2 filling, 4 fading out. ShowBar enters state
    /// 1 and HidenBar enters state 4.
    /// </summary>
    public int m_barState = 0;
    public float curTime = 0.0f;
    public bool bShow = true;
    public void SetNoNet(bool noNet)
    {
        if (m_NoNet != null)
        {
            m_NoNet.SetActive(noNet);
        }
    }
    /// <summary>
    /// Entering a fight also starts the bar's fade-out.
    /// </summary>
    public void SetInFight(bool inFight)
    {
        m_Fight.SetActive(inFight);
        if (inFight)
        {
            HidenBar();
        }
    }

    public void SetActor(FightActor _actor)
    {
        Init();
        m_actor = _actor;
        this.m_ActorName.text = _actor.m_HeroName;
        this.gameObject.name = _actor.m_HeroName;
        m_Level.text = _actor.m_Level.ToString();
        // For example, m_IRank 3 selects sprite "j11".
        int rankIndex = 14 - _actor.m_IRank;
        m_RankFlag.spriteName = "j" + rankIndex;
        SetInFight(_actor.m_InFight);
        SetNoNet(_actor.m_NoNet);
        RefreshTeam();
        RefreshHeads();
    }
    public void RefreshTeam()
    {
        // Names on the hero's team are green with the "barAn" background, and the hero itself gets
        // "BarWhite". Every other team uses red with "BarRed".
        if (m_actor.m_Team == BattleMap.Instance().m_HeroTeam)
        {
            m_ActorName.color = Color.green;
            m_BG.spriteName = "barAn";
            if (m_actor == BattleMap.Instance().m_Hero)
            {
                m_ActorName.color = Color.green;
                m_BG.spriteName = "BarWhite";
            }
        }
        else
        {
            m_ActorName.color = Color.red;
            m_BG.spriteName = "BarRed";
        }
    }

    // Use this for initialization
    void Start()
    {
        Init();
    }
    public void Init()
    {
        // m_Bars being null marks the lookups as not yet done, so later calls skip them. The bars
        // start hidden until Show is called.
        if (this.m_Bars == null)
        {
            m_Bars = this.transform.FindChild("Bars").gameObject;
            m_ActorName = this.transform.FindChild("Bars/name").GetComponent<UILabel>();
            m_Level = this.transform.FindChild("Bars/Level").GetComponent<UILabel>();
            m_RankFlag = this.transform.FindChild("Bars/JunXian").GetComponent<UISprite>();
            m_KaiQIBar = this.transform.FindChild("Bars/Bar").GetComponent<UIProgressBar>();
            m_BarPre = this.transform.FindChild("Bars/Bar/Txt").GetComponent<UILabel>();

            this.m_Bars.gameObject.SetActive(false);
            m_KaiQIBar.gameObject.SetActive(false);
            this.m_Fight = this.transform.FindChild("Bars/Fight").gameObject;
            this.m_NoNet = this.transform.FindChild("Bars/NoNet").gameObject;
            this.m_BG = this.m_Bars.transform.FindChild("Heads/Bg").GetComponent<UISprite>();

            for (int i = 0; i < MAX_HEADS; i++)
            {
                this.m_Heads[i] = this.m_Bars.transform.FindChild("Heads/Icon" + (i + 1) + "/Bg").GetComponent<UISprite>();
            }
        }
    }

    public void RefreshHeads()
    {
        if(m_actor == null || m_actor.m_HeroList == null){ return; }
        // Shows one icon per hero id, up to six; ids beyond the sixth are not shown, and the
        // unused slots are hidden.
        for (int i = 0; i < MAX_HEADS; i++)
        {
            if (i >= m_actor.m_HeroList.Count)
            {
                m_Heads[i].gameObject.SetActive(false);
            }
            else
            {
                m_Heads[i].gameObject.SetActive(true);
                ActorData data = ActorDataManager.Instance().GetActorData(m_actor.m_HeroList[i]);
                m_Heads[i].spriteName = data.m_Icon.ToString();
            }
        }
    }
    void Update()
    {
        // During the first second the bar's alpha rises along with curTime, then the state becomes
        // 2 at full alpha.
        if (m_barState == 1)
        {
            curTime += Time.deltaTime;
            if (curTime > 1.0f)
            {
                m_barState = 2;
                m_KaiQIBar.alpha = 1.0f;
            }
            else
            {
                this.m_KaiQIBar.alpha = curTime;
            }
        }

        if (m_barState == 1 || m_barState == 2)
        {
            curTime += Time.deltaTime;
            // The fill is the fraction of KaiQiTime elapsed: with KaiQiTime 10 and curTime 2.5,
            // the value is 0.25 and the label reads "25%".
            float pre = curTime / BattleMap.Instance().KaiQiTime;
            m_KaiQIBar.value = pre;
            m_BarPre.text = ((int)(pre * 100)) + "%";

            if (m_actor.m_Team == BattleMap.Instance().m_HeroTeam)
            {
                m_KaiQIBar.foregroundWidget.color = Color.green;
                m_BarPre.color = Color.green;
            }
            else
            {
                m_KaiQIBar.foregroundWidget.color = Color.red;
                m_BarPre.color = Color.red;
            }

            // When the time is reached the state returns to idle; the bar object is left active.
            if (curTime >= BattleMap.Instance().KaiQiTime)
            {
                curTime = 0;
                m_barState = 0;
            }
        }
        // Fades the bar out over one second, then deactivates it.
        if (m_barState == 4)
        {
            curTime += Time.deltaTime;
            if (curTime >= 1.0f)
            {
                m_barState = 0;
                m_KaiQIBar.alpha = 0;
                m_KaiQIBar.gameObject.SetActive(false);
            }
            else
            {
                m_KaiQIBar.alpha = 1.0f - curTime;
            }
        }
    }
    public void Show()
    {
        bShow = true;
        this.m_Bars.SetActive(true);
    }
    public void Hiden()
    {
        bShow = false;
        this.m_Bars.SetActive(false);
    }
    public void ShowBar()
    {
        m_barState = 1;
        m_KaiQIBar.alpha = 0.0f;
        m_KaiQIBar.value = 0;
        m_BarPre.text = "0%";
        m_KaiQIBar.gameObject.SetActive(true);
        curTime = 0.0f;
    }
    public void HidenBar()
    {
        m_barState = 4;
        curTime = 0.0f;

    }

    public void UpdatePos()
    {
        if (CameraManager.Instance().m_Camera == null)
        {
            return;
        }
        // Converts the anchor to viewport coordinates of the game camera, then back to world space
        // through the UI camera.
        Vector3 pos = CameraManager.Instance().m_Camera.WorldToViewportPoint(m_actor.m_ModeFlag.m_Hud.transform.position);
        this.transform.position = UICamera.mainCamera.ViewportToWorldPoint(pos);

        pos = this.transform.localPosition;

        // Local x and y are floored to whole units, and the actor's HUD offset is added after
        // flooring, so the offset is not rounded.
        pos.x = Mathf.FloorToInt(pos.x);
        pos.y = Mathf.FloorToInt(pos.y) + m_actor.m_ModeFlag.m_HudOffset;
        pos.z = 0f;
        this.transform.localPosition = pos;

    }

    void LateUpdate()
    {
        if (m_actor == null)
        {
            return;
        }
        // Hidden actors keep their HUD in place only if they are on the hero's team; other hidden
        // actors' HUDs are not repositioned.
        if (!m_actor.IsShow() && m_actor.m_Team != BattleMap.Instance().m_HeroTeam)
        {
            return;
        }

        if (m_actor.m_Mode == null
            || m_actor.m_ModeFlag == null)
        {
            return;
        }

        UpdatePos();
    }
}
