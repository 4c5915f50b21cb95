/*
 * Shows the details of the selected campaign level and drives its actions: star rating, chapter
 * and difficulty labels, enemy lineup, drop items, challenge counts and the sweep and attack
 * buttons. Awake caches widgets by hierarchy path and wires the click handlers. OnEnable forces a
 * Refresh, and Update calls Refresh every frame. Refresh redraws the level-specific widgets only
 * when CampaignUIData.s_SelectLevelID differs from the static s_SelectLevelID, but rewrites the
 * counts and sweep buttons on every call. Sweep clicks check stars and remaining challenges, then
 * either send SendProto353 at once or, with 200 or more glyphs, first subscribe a handler to the
 * shared ConfirmationUI click event; that handler removes itself after it fires.
 */
#region Imports
using System;
using UnityEngine;
#endregion 

/// <summary>
/// 副本关卡信息类
/// </summary>
public class CampaignDetailUI : MonoBehaviour
{
   
    #region Member
    private Transform       m_ItemRoot;
    /// <summary>
    /// Root of every detail widget. Awake attaches the CampaignDetailClip that Refresh resets, and
    /// Refresh hides this object when the selected level has no battle_info.
    /// </summary>
    public GameObject       m_Child;

    //关卡相关
    private UISprite        m_Icon;
    private GameObject      m_Star0;
    private GameObject      m_Star1;
    private GameObject      m_Star2;
    private UILabel         m_Chapter;
    private UISprite        m_ChapterBg;
    private UILabel         m_Hard;
    private UISprite        m_HardSprite;
    private GameObject      m_Perfect;
    /// <summary>
    /// Set by RefreshLevelSelect and cleared by Refresh once it has redrawn the level-specific
    /// widgets, so that redraw happens once per change of selection rather than every frame.
    /// </summary>
    public bool             m_NeedRefresh = true;

    private Color           m_GrayColor = new Color(184f / 255f, 184f / 255f, 184f / 255f);
    private Color           m_YellorColor = new Color(233 / 255f, 201 / 255f,  70/ 255f);
    
    private UILabel         m_LeftTime;
    private UILabel         m_PowerCost;

    //道具信息
    private UISprite[]      m_ItemQuality;
    private UISprite[]      m_ItemIcon;
    private GameObject[]    m_ItemChip;
    private UISprite[]      m_ItemGlyph;

    //上阵人物
    private UISprite[]      m_HeroIcon;
    private UISprite[]      m_HeroQuality;
    private GameObject[]    m_HeroStar;
    private UILabel[]       m_HeroLevel;
    private GameObject[]    m_HeroBoss;

    //扫荡
    private GameObject  m_SweepOnce;
    private GameObject  m_SweepMore;

    private GameObject  m_SweepMore50;

    private UILabel     m_SweepMoreNumber;
    private UILabel     m_SweepMore50Number;
    /// <summary>
    /// Shows the held count of goods 8000, read again on every Refresh.
    /// </summary>
    private UILabel     m_SweeoNum;

    private GameObject  m_Attack;
    private GameObject  m_Back;
    /// <summary>
    /// Level this panel is showing, shared by every handler here and by CheckHelpData.
    /// RefreshLevelSelect copies it from CampaignUIData.s_SelectLevelID; it stays -1 until the
    /// first copy.
    /// </summary>
    public static int   s_SelectLevelID = -1;
    private CampaignEffectControll m_Effect;
    /// <summary>
    /// White is used when challenges remain for the level; the reddish color is used when they are
    /// used up.
    /// </summary>
    public static Color s_SweepEnoughColor = new Color(255f / 255f, 255f / 255f, 255f / 255f);
    public static Color s_SweepUnEnoughColor = new Color(219f / 255f, 129f / 255f, 129f / 255f);
    #endregion 

    void OnEnable()
    {
        // Forcing the refresh redraws the panel even when the selection did not change while it
        // was hidden.
        Refresh(true);

        // The attack ring is shown only below hero level 15 with no guide running; after that,
        // CampaignEffectControll rechecks these conditions every frame.
        if (!GuideManager.CheckGuideRuning() && HeroData.s_heroData.m_Level < 15)
        {
            
            m_Effect.gameObject.SetActive(true);
        }
        else
        {
            m_Effect.gameObject.SetActive(false);
        }
    }

    void Awake()
    {
        m_ItemRoot = transform;
        m_Child = m_ItemRoot.FindChild("Child").gameObject;
        // Refresh fetches this component with GetComponent, so it has to be added before the first
        // Refresh; Unity runs Awake before OnEnable.
        m_Child.AddComponent<CampaignDetailClip>();
        //关卡信息
        //图片
        m_Icon = m_Child.transform.FindChild("Bg").GetComponent<UISprite>();
      
        //星星
        m_Star0 = m_Child.transform.FindChild("Star/0/Star").gameObject;
        m_Star1 = m_Child.transform.FindChild("Star/1/Star").gameObject;
        m_Star2 = m_Child.transform.FindChild("Star/2/Star").gameObject;

        //章节
        m_Chapter = m_Child.transform.FindChild("Chapter").GetComponent<UILabel>();
        m_ChapterBg = m_Child.transform.FindChild("ChapterBg").GetComponent<UISprite>();
        m_Hard = m_Child.transform.FindChild("Hard").GetComponent<UILabel>();
        m_HardSprite = m_Hard.transform.FindChild("Bg").GetComponent<UISprite>();
        m_Perfect = m_Child.transform.FindChild("Perfect").gameObject;
        m_LeftTime = m_Child.transform.FindChild("LeftTime").GetComponent<UILabel>();
        m_PowerCost = m_Child.transform.FindChild("PowerCost").GetComponent<UILabel>();
        //道具
        Transform t_Transform = m_Child.transform.FindChild("Item");
        // One slot per child of Item, in child order. OnClickGoodsItemDetail parses each slot's
        // object name as its index among the shown drops.
        int t_Count = t_Transform.childCount;
        m_ItemQuality = new UISprite[t_Count];
        m_ItemIcon = new UISprite[t_Count];
        m_ItemChip = new GameObject[t_Count];
        m_ItemGlyph = new UISprite[t_Count];
        int t_Loop = 0;
        foreach (Transform t_Item in t_Transform)
        {
            UIEventListener.Get(t_Item.gameObject).onClick = OnClickGoodsItemDetail;
            m_ItemQuality[t_Loop] = t_Item.GetComponent<UISprite>();
            m_ItemIcon[t_Loop] = t_Item.FindChild("Icon").GetComponent<UISprite>();
            m_ItemChip[t_Loop] = t_Item.FindChild("Chip").gameObject;
            m_ItemGlyph[t_Loop] = t_Item.FindChild("Icon/Glyph").GetComponent<UISprite>();
            t_Loop++;
        }

        //人物
        Transform t_HeroTransform = m_Child.transform.FindChild("Npc");
        {
            // Hero slots are sized by the children of Npc, which caps how many enemy NPCs Refresh
            // can show.
            int t_HeroCount = t_HeroTransform.childCount;
            m_HeroIcon = new UISprite[t_HeroCount];
            m_HeroQuality = new UISprite[t_HeroCount];
            m_HeroStar = new GameObject[t_HeroCount];
            m_HeroLevel = new UILabel[t_HeroCount];
            m_HeroBoss = new GameObject[t_HeroCount];
            t_Loop = 0;
            foreach (Transform t_Item in t_HeroTransform)
            {
                m_HeroIcon[t_Loop] = t_Item.GetComponent<UISprite>();
                m_HeroQuality[t_Loop] = t_Item.FindChild("Quality").GetComponent<UISprite>();
                m_HeroStar[t_Loop] = t_Item.FindChild("Star").gameObject;
                m_HeroLevel[t_Loop] = t_Item.FindChild("Level").GetComponent<UILabel>();
                m_HeroBoss[t_Loop] = t_Item.FindChild("Boss").gameObject;
                t_Loop++;
            }
        }


        //扫荡的按钮
        m_SweepOnce = m_Child.transform.FindChild("Sweep/SweepOnce/SweepOnce").gameObject;
        UIEventListener.Get(m_SweepOnce).onClick = OnSweepOnce;
        m_SweepMore = m_Child.transform.FindChild("Sweep/Sweep10/Sweep10").gameObject;
        UIEventListener.Get(m_SweepMore).onClick = OnSweepMore;
        m_SweepMore50 = m_Child.transform.FindChild("Sweep/Sweep50/Sweep50").gameObject;
        UIEventListener.Get(m_SweepMore50).onClick = OnSweepMore50;

        m_SweepMoreNumber = m_SweepMore.transform.FindChild("Sweep10").GetComponent<UILabel>();
        //50扫荡
        m_SweepMore50Number = m_SweepMore50.transform.FindChild("Sweep50").GetComponent<UILabel>();

        m_SweeoNum = m_Child.transform.FindChild("Sweep/Sweep").GetComponent<UILabel>();
        //攻打的按钮
        m_Attack = m_Child.transform.FindChild("Attack").gameObject;
        
        // The ring effect's visibility is gated on this panel's alpha, found by a scene path, so
        // that panel must already exist when Awake runs.
        m_Effect =  m_Attack.transform.FindChild("quan").gameObject.AddComponent<CampaignEffectControll>();
        m_Effect.mPanel = GameObject.Find("UI Root/UI_LEVEL/UI_CampaignUI(Clone)/Panel").GetComponent<UIPanel>();
        UIEventListener.Get(m_Attack).onClick = OnAttack;

        m_Back = m_Child.transform.FindChild("Bg/Back").gameObject;
        UIEventListener.Get(m_Back).onClick =OnClose;

    }

    /// <summary>
    /// 关闭本窗口点击
    /// </summary>
    /// <param name="pObj">关闭按钮</param>
    private void OnClose(GameObject pObj)
    {
        // Only hides the object; reopening it goes through OnEnable, which forces a full redraw.
        gameObject.SetActive(false);
    }

    // Update is called once per frame
    void Update()
    {
        // Not forced, so the expensive redraw happens only when the shared selection has changed.
        Refresh();

        battle_info t_Info = DataManager.GetBattleInfo(CampaignDetailUI.s_SelectLevelID);
        
        // Rewrites the count label once whenever CampaignUIData flags a new max count, then clears
        // the flag. Example: dayChallengeNum 3, challengeNum 1 and m_MaxCount 5 give "2/5".
        if (CampaignUIData.Instance().m_ChangeMaxCount && t_Info != null && m_LeftTime != null)
        {
            m_LeftTime.text = (t_Info.dayChallengeNum - t_Info.challengeNum).ToString() + "/" + CampaignUIData.Instance().m_MaxCount.ToString();
            CampaignUIData.Instance().m_ChangeMaxCount = false;
        }
    }

    #region 扫荡相关
    /// <summary>
    /// 扫荡确认
    /// </summary>
    /// <param name="id">确认按钮的ID</param>
    public void HandleSweepOnceMessage(int id)
    {
        // Id 0 is the OK choice and sends a single sweep; any other id sends nothing. In both
        // cases the handler unsubscribes itself, so it does not fire for later confirmations.
        switch (id)
        {
            case 0:
                {

                    MessageSendManager.Instance().SendProto353(CampaignDetailUI.s_SelectLevelID, 1, 1);

                    break;
                }
        }
        ConfirmationUI.sConfirmationUI.clickEvent -= HandleSweepOnceMessage;
        AudioManager.Instance().PlayUIAudio("ButtonOK");
    }

    /// <summary>
    /// 一次扫荡
    /// </summary>
    /// <param name="pObj"></param>
    public void OnSweepOnce(GameObject pObj)
    {
        // Checks run in order: three stars are needed, then challenges must not be used up (if
        // they are, the reset pad opens), then a difficulty 1 level with none left shows an error.
        if (DataManager.GetBattleInfo(CampaignDetailUI.s_SelectLevelID).star < 3)
        {
            return;
        }

        if (!CheckBattleChanllageTimeEnough())
        {
            return;
        }

        if (DataManager.GetBattleInfo(CampaignDetailUI.s_SelectLevelID).difficulty == 1 && 
            DataManager.GetBattleInfo(CampaignDetailUI.s_SelectLevelID).dayChallengeNum - DataManager.GetBattleInfo(CampaignDetailUI.s_SelectLevelID).challengeNum <= 0)
        {
            UIManager.Instance().ShowErrorUI(TextIndex.CAMPAIGNDETAILUI_134_0);
            return;
        }

        // With 200 or more glyphs held, the sweep goes through a confirmation dialog, and
        // HandleSweepOnceMessage sends it.
        if (RaltavioGlobal.GetSingleton().GetGlyphsAll().Count >= 200)
        {
            ConfirmationUI.sConfirmationUI.clickEvent += HandleSweepOnceMessage;
            ConfirmationUI.sConfirmationUI.Show(ConfirmationType.OK_And_Canel, TextIndex.CAMPAIGNDETAILUI_143_0, 0);
           
        }
        else
        {
            MessageSendManager.Instance().SendProto353(CampaignDetailUI.s_SelectLevelID, 1, 1);
        }

        AudioManager.Instance().PlayUIAudio("ButtonOK");
    }

    /// <summary>
    /// Confirmed 10-sweep. The count is the held goods 8000 capped at 10 on difficulty 0, and
    /// otherwise capped at the remaining challenges. Example: holding 7 sends 7 and holding 25
    /// sends 10; with 2 challenges left and 5 held, it sends 2.
    /// </summary>
    public void HandleSweepTenMessage(int id)
    {
        switch (id)
        {
            case 0:
                {
                    battle_info t_Info = DataManager.GetBattleInfo(CampaignDetailUI.s_SelectLevelID);
                    int t_SweepNum = DataManager.Instance().GetGoodsFromID(8000).countNumber;
                    if (t_Info.difficulty == 0)
                    {
                        if (t_SweepNum > 10)
                        {
                            MessageSendManager.Instance().SendProto353(CampaignDetailUI.s_SelectLevelID, 10, 1);
                        }
                        else
                        {
                            MessageSendManager.Instance().SendProto353(CampaignDetailUI.s_SelectLevelID, t_SweepNum, 1);
                        }
                    }
                    else
                    {
                        if (t_SweepNum > t_Info.dayChallengeNum - t_Info.challengeNum)
                        {
                            MessageSendManager.Instance().SendProto353(CampaignDetailUI.s_SelectLevelID, t_Info.dayChallengeNum - t_Info.challengeNum, 1);
                        }
                        else
                        {
                            MessageSendManager.Instance().SendProto353(CampaignDetailUI.s_SelectLevelID, t_SweepNum, 1);
                        }
                    }
                    break;
                }
        }
        ConfirmationUI.sConfirmationUI.clickEvent -= HandleSweepTenMessage;
        AudioManager.Instance().PlayUIAudio("ButtonOK");
    }

    /// <summary>
    /// Same as HandleSweepTenMessage, with a cap of 50 instead of 10 on difficulty 0.
    /// </summary>
    public void HandleSweep5TenMessage(int id)
    {
        switch (id)
        {
            case 0:
                {
                    battle_info t_Info = DataManager.GetBattleInfo(CampaignDetailUI.s_SelectLevelID);
                    int t_SweepNum = DataManager.Instance().GetGoodsFromID(8000).countNumber;
                    if (t_Info.difficulty == 0)
                    {
                        if (t_SweepNum > 50)
                        {
                            MessageSendManager.Instance().SendProto353(CampaignDetailUI.s_SelectLevelID, 50, 1);
                        }
                        else
                        {
                            MessageSendManager.Instance().SendProto353(CampaignDetailUI.s_SelectLevelID, t_SweepNum, 1);
                        }
                    }
                    else
                    {
                        if (t_SweepNum > t_Info.dayChallengeNum - t_Info.challengeNum)
                        {
                            MessageSendManager.Instance().SendProto353(CampaignDetailUI.s_SelectLevelID, t_Info.dayChallengeNum - t_Info.challengeNum, 1);
                        }
                        else
                        {
                            MessageSendManager.Instance().SendProto353(CampaignDetailUI.s_SelectLevelID, t_SweepNum, 1);
                        }

                    }

                    break;
                }
        }
        ConfirmationUI.sConfirmationUI.clickEvent -= HandleSweep5TenMessage;
        AudioManager.Instance().PlayUIAudio("ButtonOK");
    }

    /// <summary>
    /// 扫荡10次
    /// </summary>
    /// <param name="pObj"></param>
    private void OnSweepMore(GameObject pObj)
    {
        // Uses the same star and challenge checks as OnSweepOnce before working out how many
        // sweeps to request.
        if (DataManager.GetBattleInfo(CampaignDetailUI.s_SelectLevelID).star < 3)
        {
            return;
        }
        if (!CheckBattleChanllageTimeEnough())
        {
            return;
        }
        // Used only for the "none left" check. It stays 10 unless the difficulty is 1 or 6, where
        // it becomes m_MaxCount minus challengeNum; for example, 3 - 3 = 0 shows the error.
        int t_SweepCount = 10;
        int t_ChallengeNum = DataManager.GetBattleInfo(CampaignDetailUI.s_SelectLevelID).challengeNum;
        //英雄副本
        if (DataManager.GetBattleInfo(CampaignDetailUI.s_SelectLevelID).difficulty == 1 || DataManager.GetBattleInfo(CampaignDetailUI.s_SelectLevelID).difficulty == 6)
        {
            t_SweepCount = CampaignUIData.Instance().m_MaxCount - t_ChallengeNum;
        }

        if (t_SweepCount <= 0)
        {
            UIManager.Instance().ShowErrorUI(TextIndex.CAMPAIGNDETAILUI_134_0);
            return;
        }

        if (RaltavioGlobal.GetSingleton().GetGlyphsAll().Count >= 200)
        {
            ConfirmationUI.sConfirmationUI.clickEvent += HandleSweepTenMessage;
            ConfirmationUI.sConfirmationUI.Show(ConfirmationType.OK_And_Canel, TextIndex.CAMPAIGNDETAILUI_143_0, 0);
          
        }
        else
        {
            battle_info t_Info = DataManager.GetBattleInfo(CampaignDetailUI.s_SelectLevelID);
            int t_SweepNum = DataManager.Instance().GetGoodsFromID(8000).countNumber;
            //消耗的次数
            int t_SweepCost = HeroData.s_heroData.m_Power / t_Info.consumePower;
            //普通副本
            if (t_Info.difficulty == 0)
            {
                //副本扫荡的最大数量为10
                if (t_SweepCost > 10)
                {
                    t_SweepCost = 10;
                }
                MessageSendManager.Instance().SendProto353(CampaignDetailUI.s_SelectLevelID, t_SweepCost, 1);
            }
            else
            {   
                //如果扫荡的次数超过剩余的挑战次数
                if (t_SweepCost >= t_Info.dayChallengeNum - t_Info.challengeNum)
                {
                    t_SweepCost = t_Info.dayChallengeNum - t_Info.challengeNum ;
                }
                MessageSendManager.Instance().SendProto353(CampaignDetailUI.s_SelectLevelID, t_SweepCost, 1);

            }

        }
        AudioManager.Instance().PlayUIAudio("ButtonOK");
    }   

    /// <summary>
    /// Mirrors OnSweepMore with a cap of 50 and HandleSweep5TenMessage as the confirmation handler.
    /// </summary>
    private void OnSweepMore50(GameObject pObj)
    {
        if (DataManager.GetBattleInfo(CampaignDetailUI.s_SelectLevelID).star < 3)
        {
            return;
        }
        if (!CheckBattleChanllageTimeEnough())
        {
            return;
        }
        int t_SweepCount = 50;
        int t_ChallengeNum = DataManager.GetBattleInfo(CampaignDetailUI.s_SelectLevelID).challengeNum;
        //英雄副本
        if (DataManager.GetBattleInfo(CampaignDetailUI.s_SelectLevelID).difficulty == 1 || DataManager.GetBattleInfo(CampaignDetailUI.s_SelectLevelID).difficulty == 6)
        {
            // For difficulty 1 or 6 this check uses a fixed 3 rather than m_MaxCount.
            t_SweepCount = 3 - t_ChallengeNum;
        }

        if (t_SweepCount <= 0)
        {
            UIManager.Instance().ShowErrorUI(TextIndex.CAMPAIGNDETAILUI_134_0);
            return;
        }

        if (RaltavioGlobal.GetSingleton().GetGlyphsAll().Count >= 200)
        {
            ConfirmationUI.sConfirmationUI.clickEvent += HandleSweep5TenMessage;
            ConfirmationUI.sConfirmationUI.Show(ConfirmationType.OK_And_Canel, TextIndex.CAMPAIGNDETAILUI_143_0, 0);

        }
        else
        {
            battle_info t_Info = DataManager.GetBattleInfo(CampaignDetailUI.s_SelectLevelID);
            int t_SweepNum = DataManager.Instance().GetGoodsFromID(8000).countNumber;
            //消耗的次数
            int t_SweepCost = HeroData.s_heroData.m_Power / t_Info.consumePower;
            //普通副本
            if (t_Info.difficulty == 0)
            {
                //副本扫荡的最大数量为50
                if (t_SweepCost > 50)
                {
                    t_SweepCost = 50;
                }
                MessageSendManager.Instance().SendProto353(CampaignDetailUI.s_SelectLevelID, t_SweepCost, 1);
            }
            else
            {
                //如果扫荡的次数超过剩余的挑战次数
                if (t_SweepCost >= t_Info.dayChallengeNum - t_Info.challengeNum)
                {
                    t_SweepCost = t_Info.dayChallengeNum - t_Info.challengeNum;
                }
                MessageSendManager.Instance().SendProto353(CampaignDetailUI.s_SelectLevelID, t_SweepCost, 1);

            }

        }
        AudioManager.Instance().PlayUIAudio("ButtonOK");
    }
    #endregion 

    /// <summary>
    /// Static; builds the helper heroes for the lineup before OnAttack enters it. A level gets
    /// helpers only if it lists helper IDs and has zero stars; otherwise only the flag is cleared.
    /// </summary>
    public static void  CheckHelpData()
    {
        if (DataManager.GetBattleInfo(CampaignDetailUI.s_SelectLevelID).helperId.Count > 0 
            && DataManager.GetBattleInfo(CampaignDetailUI.s_SelectLevelID).star == 0)
        {
            
            LevelUIData.s_bLevelHeperExist = true;
            int t_Loop = 0;
            foreach (LevelSelectData t_Item in LevelSelectDataManager.m_LevelSelectHelperData)
            {
                // Every existing entry is reset to case 0 first, so entries beyond the new helpers
                // do not keep the -999 mark from an earlier level. The list grows when needed but
                // is never shortened.
                t_Item.m_CaseID = 0;
            }
            foreach (int t_HeroID in DataManager.GetBattleInfo(CampaignDetailUI.s_SelectLevelID).helperId)
            {
                ActorData t_Data = ActorDataManager.Instance().GetActorData(t_HeroID);
                if (t_Data != null)
                {
                    // t_Loop counts only helpers whose actor data exists, so an unknown ID leaves
                    // no gap in the list.
                    if (t_Loop >= LevelSelectDataManager.m_LevelSelectHelperData.Count)
                    {
                        LevelSelectDataManager.m_LevelSelectHelperData.Add(new LevelSelectData());
                    }
                    LevelSelectData t_LevelSelectData = LevelSelectDataManager.m_LevelSelectHelperData[t_Loop];
                    t_LevelSelectData.m_CaseID = -999;
                    t_LevelSelectData.m_ID = t_HeroID;
                    // Level, quality and star come from the battle's helper settings, shared by
                    // all its helpers; the remaining fields come from the actor's own data.
                    t_LevelSelectData.SetLevel(DataManager.GetBattleInfo(CampaignDetailUI.s_SelectLevelID).helperLevel);
                    t_LevelSelectData.SetQulity(DataManager.GetBattleInfo(CampaignDetailUI.s_SelectLevelID).helperQulity);
                    t_LevelSelectData.SetStar(DataManager.GetBattleInfo(CampaignDetailUI.s_SelectLevelID).helperStar);
                    t_LevelSelectData.m_RangeType = t_Data.m_Range;
                    t_LevelSelectData.m_Icon = t_Data.m_Icon;
                    t_LevelSelectData.m_ResID = t_Data.m_ResID;
                    t_LevelSelectData.m_population = t_Data.m_Food;
                    t_LevelSelectData.m_DataIndex = -1;

                    // Fills the entry's race-dependent fields from the actor's race.
                    ProtoDataManager.Instance().GetHeroRaceData(t_Data.m_Race, t_LevelSelectData);
                    t_Loop++;
                }


            }
        }
        else
        {
            LevelUIData.s_bLevelHeperExist = false;
        }
    }

    private void OnAttack(GameObject pObj)
    {
        // Blocks the attack when the level equals a track's open ID but not that track's last ID,
        // for the normal, hero or EMeng track, and shows a message built around the battle's
        // levelLimit.
        if ((CampaignDetailUI.s_SelectLevelID == CampaignUIData.s_LastNormalLevelOpenID && CampaignDetailUI.s_SelectLevelID != CampaignUIData.s_LastNormalLevelID)
        || (CampaignDetailUI.s_SelectLevelID == CampaignUIData.s_LastHeroLevelOpenID && CampaignDetailUI.s_SelectLevelID != CampaignUIData.s_LastHeroLevelID)
        || (CampaignDetailUI.s_SelectLevelID == CampaignUIData.s_LastEMengLevelOpenID && CampaignDetailUI.s_SelectLevelID != CampaignUIData.s_LastEMengLevelID))
        {
            PopMsgData.Instance().ShowPopMsg(TextIndex.CAMPAIGNDETAILUI_212_0 + DataManager.GetBattleInfo(CampaignDetailUI.s_SelectLevelID).levelLimit + TextIndex.CAMPAIGNDETAILUI_212_1, Color.white);
            return;
        }
        if (!CheckBattleChanllageTimeEnough())
        {
            return;
        }

        if (!DataManager.GetBattleOpen(CampaignDetailUI.s_SelectLevelID))
        {
            PopMsgData.Instance().ShowPopMsg(TextIndex.TASKSCROLL_112_0, null, 1f);
            return;
        }

        // Both chapter effects are hidden before the lineup screen opens over the campaign panel.
        CampaignUIData.s_CampaignUI.m_ChapterFinishEffect.SetActive(false);
        CampaignUIData.s_CampaignUI.m_ChapterOpenEffect.SetActive(false);

        // Must run before the lineup opens so the helper list and LevelUIData.s_bLevelHeperExist
        // match this level.
        CheckHelpData();

        // These ActorDataManager statics carry the chosen battle's ID, hidden flag, guide flag and
        // NPC group into the lineup and battle.
        battle_info t_Info = DataManager.s_Battle_Info[CampaignDetailUI.s_SelectLevelID] as battle_info;
        ActorDataManager.CurBattleID = t_Info.id;
        ActorDataManager.CurHideBattle = t_Info.hideBattle;
        ActorDataManager.s_isGuide = t_Info.isGuide;
        ActorDataManager.s_MaxGroup = t_Info.group;
        
        // A Terrain of "," means no terrain name, so CurBattleName is set to null.
        if (t_Info.Terrain.Equals(","))
        {
            ActorDataManager.CurBattleName = null;
        }
        else
        {
            ActorDataManager.CurBattleName = t_Info.Terrain;
        }
        LevelUIData.Instance().s_LevelUI.OnClickEnterLineUpFromCampaign(CampaignUIData.s_CampaignPanel.gameObject);
        AudioManager.Instance().PlayUIAudio("ButtonOK");
    }

    /// <summary>
    /// Returns false only when the daily limit is positive and fully used; a level with
    /// dayChallengeNum 0 always passes. On false it also opens the reset pad. Example: 3 of 3 used
    /// returns false, while 2 of 3 returns true.
    /// </summary>
    public bool CheckBattleChanllageTimeEnough()
    {

        //次数已经用完
        if (DataManager.GetBattleInfo(CampaignDetailUI.s_SelectLevelID).dayChallengeNum == DataManager.GetBattleInfo(CampaignDetailUI.s_SelectLevelID).challengeNum
            && DataManager.GetBattleInfo(CampaignDetailUI.s_SelectLevelID).dayChallengeNum > 0)
        {
            //本地保存要使用的关卡ID，向服务器发送该关卡次数重置时服务器回复才能找到这个关卡，并进行相应的操作
            CampaignUIData.s_nCurResetFightTimeLevelID = CampaignDetailUI.s_SelectLevelID;

            // Sweep results are hidden and the pad's tween is restarted from its start, so the pad
            // animates in each time it opens.
            CampaignUIData.s_CampaignUI.ResetFightTimePad.SetActive(true);
            LevelUIData.Instance().s_LevelUI.SweepClearing.SetActive(false);
            if (CampaignUIData.s_CampaignUI.m_ResetFightTween != null)
            {
                CampaignUIData.s_CampaignUI.m_ResetFightTween.ResetToBeginning();
                CampaignUIData.s_CampaignUI.m_ResetFightTween.enabled = true;
            }

            // The reset price depends on how many resets the level has already had. It shows green
            // when the diamonds cover it and red otherwise.
            int t_Cost = DataManager.GetResetBattleCost(DataManager.GetBattleInfo(CampaignDetailUI.s_SelectLevelID).resetTime);
            CampaignUIData.s_CampaignUI.ResetFightTimeCost.text = t_Cost.ToString();

            if (t_Cost <= HeroData.s_heroData.m_Diamond)
            {
                CampaignUIData.s_CampaignUI.ResetFightTimeCost.color = Color.green;
            }
            else
            {
                CampaignUIData.s_CampaignUI.ResetFightTimeCost.color = Color.red;
            }
            // In this path the VIP row and its label are hidden and only the OK button is shown.
            CampaignUIData.s_CampaignUI.ResetFightTimeVIP.SetActive(false);
            CampaignUIData.s_CampaignUI.ResetFightTimeOK.SetActive(true);
            CampaignUIData.s_CampaignUI.ResetFightTimeVipLabel.gameObject.SetActive(false);
            return false; 
        }

        return true;
    }

    /// <summary>
    /// t_NeedRefresh is always true, so a change of selection or a forced refresh always sets
    /// m_NeedRefresh. The copied ID is what every handler reads afterwards.
    /// </summary>
    private void RefreshLevelSelect(bool bForce)
    {
        bool t_NeedRefresh = true;
        //选择的关卡变化
        if (CampaignDetailUI.s_SelectLevelID != CampaignUIData.s_SelectLevelID || bForce)
        {
            m_NeedRefresh |= t_NeedRefresh;
            CampaignDetailUI.s_SelectLevelID = CampaignUIData.s_SelectLevelID;
        }
    }

    private void Refresh(bool bForce = false)
    {
        RefreshLevelSelect(bForce);
        if (m_NeedRefresh)
        {
            // The clip is reset on every redraw, before the null check.
            m_Child.GetComponent<CampaignDetailClip>().Reset();
            m_NeedRefresh = false;
            battle_info t_Info = DataManager.GetBattleInfo(CampaignDetailUI.s_SelectLevelID);
            // With no battle_info the whole panel is hidden, and returning here also skips the
            // per-call part below.
            if (t_Info == null)
            {
                m_Child.SetActive(false);
                return;
            }
            m_Child.SetActive(true);

            m_Chapter.text = (DataManager.s_chapter_info[t_Info.chapterId] as chapter_info).orderName;
            m_ChapterBg.spriteName = "Bg" + t_Info.scene;

            string t_showName = string.Empty;
            // A hidden normal battle (hideBattle 1) shows no name; every other battle appends
            // showName in NGUI color markup.
            if (t_Info.difficulty == 0)
            {
                if (t_Info.hideBattle == 1)
                {
                    t_showName = string.Empty;
                }
                else
                {
                    t_showName = "  [33c0fe]" + t_Info.showName + "[-]";
                }
            }
            else
            {
                t_showName = "  [33c0fe]" + t_Info.showName + "[-]";
            }

            // Difficulty 0 uses the normal or hidden text, 1 uses the hero style, and any other
            // value uses the third style.
            if (t_Info.difficulty == 0)
            {
                m_Hard.text = (t_Info.hideBattle != 1 ? TextIndex.SoureUI_61_0 : TextIndex.SoureUI_61_2) + t_showName;
                m_HardSprite.spriteName = "Campaign_Harder_Normal";
            }
            else if (t_Info.difficulty == 1)
            {
                m_Hard.text = TextIndex.SoureUI_61_1 + t_showName;
                m_HardSprite.spriteName = "Campaign_Harder_Hero";
            }
            else
            {
                m_Hard.text = TextIndex.SoureUI_61_3 + t_showName;
                m_HardSprite.spriteName = "ICON_EM";
            }

            // Stars light up cumulatively for star counts 1 to 3, and the perfect mark appears
            // only at 3.
            m_Star0.SetActive(t_Info.star > 0);
            m_Star1.SetActive(t_Info.star > 1);
            m_Star2.SetActive(t_Info.star > 2);
            m_Perfect.SetActive(t_Info.star > 2);
            //显示出场人物
            battle_npc t_CampaignNpc = DataManager.s_Battle_npc[t_Info.id * 10000 + t_Info.group] as battle_npc;
            int t_CampaignHeroID = 0; 
            //初始化角色界面显示
            for (int t_Loop = 0; t_Loop < t_CampaignNpc.npcs.Length; t_Loop ++)
            {
                // Nonzero NPC IDs are packed into the hero slots in order. Missing NpcData uses no
                // slot, and NPCs beyond the slot count are not shown.
                if (t_CampaignNpc.npcs[t_Loop] > 0 && t_CampaignHeroID < m_HeroIcon.Length)
                {
                    NpcData t_HeroData = NpcDataManager.Instance().GetNpcData(t_CampaignNpc.npcs[t_Loop]);
                    if (t_HeroData != null)
                    {
                        m_HeroIcon[t_CampaignHeroID].spriteName = t_HeroData.m_Icon.ToString();
                        m_HeroLevel[t_CampaignHeroID].text = t_HeroData.m_Level.ToString();
                        m_HeroQuality[t_CampaignHeroID].spriteName = UtilTools.GetHeadBGByQulity(t_HeroData.m_Qulity);
                        UtilTools.ResizeHeroStarNew(m_HeroStar[t_CampaignHeroID], (int)t_HeroData.m_Star);
                        m_HeroIcon[t_CampaignHeroID].gameObject.SetActive(true);
                        // bossGridId counts from 1 while t_Loop counts from 0. Example: bossGridId
                        // 3 marks npcs[2].
                        if (t_CampaignNpc.bossGridId - 1 == t_Loop)
                        {
                            m_HeroBoss[t_CampaignHeroID].SetActive(true);
                        }
                        else
                        {
                            m_HeroBoss[t_CampaignHeroID].SetActive(false);
                        }

                        t_CampaignHeroID++;
                    }
                }
            }

            // Slots left over after packing are hidden so a previous level's heroes do not remain.
            for (int t_Loop = t_CampaignHeroID; t_Loop < m_HeroIcon.Length; t_Loop ++)
            {
                m_HeroIcon[t_Loop].gameObject.SetActive(false);
            }



            int t_DataCount = 0;
            // Drops are packed into the item slots the same way; positive IDs only, stopping when
            // the slots run out.
            for (int t_Loop = 0; t_Loop < t_Info.showGoodsIds.Length; t_Loop++)
            {
                if (t_Info.showGoodsIds[t_Loop] > 0)
                {
                    goods_base t_goods = DataManager.s_goods[t_Info.showGoodsIds[t_Loop]] as goods_base;
                    if (t_goods != null)
                    {
                        m_ItemQuality[t_DataCount].gameObject.SetActive(true);
                        if (t_goods.goodsType == goods_type.goods_type_glyph)
                        {
                            m_ItemIcon[t_DataCount].spriteName = "Glyph" + t_goods.imageId;
                            m_ItemGlyph[t_DataCount].spriteName = UtilTools.GetGlyphSpriteByQualityType(t_goods.qualityType);
                            m_ItemGlyph[t_DataCount].gameObject.SetActive(true);
                            // Glyph icons are rotated by hole: holes below 4 turn -60 degrees per
                            // hole, and the others turn 60 × (6 - hole). Example: hole 2 gives
                            // -120 and hole 5 gives 60.
                            int t_HoleID = (t_goods as goods_glyphs).holeId;
                            if (t_HoleID < 4)
                            {
                                m_ItemIcon[t_DataCount].transform.localEulerAngles = new Vector3(0, 0, -60 * t_HoleID);
                            }
                            else
                            {
                                m_ItemIcon[t_DataCount].transform.localEulerAngles = new Vector3(0, 0, 60 * (6 - t_HoleID));
                            }
                        }
                        else
                        {
                            m_ItemIcon[t_DataCount].spriteName = t_goods.imageId.ToString();
                            m_ItemGlyph[t_DataCount].gameObject.SetActive(false);
                            // Slots are reused between levels, so non-glyph items clear the glyph
                            // overlay and any rotation left by an earlier glyph.
                            m_ItemIcon[t_DataCount].transform.localEulerAngles = Vector3.zero;
                        }
                        m_ItemQuality[t_DataCount].spriteName = UtilTools.GetItemBGByQulity(t_goods.qualityType, t_goods.goodsType);

                        t_DataCount++;
                        if (t_DataCount >= m_ItemQuality.Length)
                        {
                            break;
                        }
                    }
                }
            }

            for (int t_Loop = t_DataCount; t_Loop < m_ItemQuality.Length; t_Loop++)
            {
                m_ItemQuality[t_Loop].gameObject.SetActive(false);
            }
        }



        // From here the code runs on every Refresh, so every frame from Update: power cost,
        // challenge count, sweep labels and button states.
        battle_info t_Data = DataManager.GetBattleInfo(CampaignDetailUI.s_SelectLevelID);
        if (t_Data != null)
        {
            m_PowerCost.text = t_Data.consumePower.ToString();
            int t_SweepNum = DataManager.Instance().GetGoodsFromID(8000).countNumber;
            // Chapters whose ID is not a multiple of 1000 show remaining/daily. Example: 2 used of
            // 5 shows "3/5" in white, and 5 of 5 shows "0/5" in the reddish color. Multiples of
            // 1000 show a fixed text.
            if (CampaignUIData.s_ChapterID % 1000 != 0)
            {
                m_LeftTime.text = (t_Data.dayChallengeNum - t_Data.challengeNum).ToString() + "/" + t_Data.dayChallengeNum.ToString();
                if (t_Data.challengeNum < t_Data.dayChallengeNum)
                {
                    m_LeftTime.color = CampaignDetailUI.s_SweepEnoughColor;
                }
                else
                {
                    m_LeftTime.color = CampaignDetailUI.s_SweepUnEnoughColor;
                }
            }
            else
            {
                m_LeftTime.text = TextIndex.LEVELUI_1283_0;
                m_LeftTime.color = CampaignDetailUI.s_SweepEnoughColor;
            }
            m_SweeoNum.text = t_SweepNum.ToString();
            // Normal levels use fixed labels. Otherwise the 10-sweep label shows the remaining
            // challenges, and the 50-sweep label copies it only when held goods exceed the
            // remaining challenges.
            if (t_Data.difficulty == 0)
            {
                m_SweepMoreNumber.text = TextIndex.CAMPAIGNDETAILUI_484_0;
                //50连扫
                   m_SweepMore50Number.text = TextIndex.CAMPAIGNDETAILUI_484_50;
            }
            else
            {
                if (t_SweepNum > t_Data.dayChallengeNum - t_Data.challengeNum)
                {
                    m_SweepMoreNumber.text = TextIndex.CAMPAIGNDETAILUI_488_0 + (t_Data.dayChallengeNum - t_Data.challengeNum).ToString() + TextIndex.MESSAGEHANDLE_1382_1;
                    m_SweepMore50Number.text = m_SweepMoreNumber.text;
                }
                else
                {
                    m_SweepMoreNumber.text = TextIndex.CAMPAIGNDETAILUI_488_0 + (t_Data.dayChallengeNum - t_Data.challengeNum).ToString() + TextIndex.MESSAGEHANDLE_1382_1;
                    
                }

            }
            // Below three stars the sweep panels get gray clipping; the click handlers separately
            // refuse to sweep with fewer than three stars.
            if (t_Data.star < 3)
            {
                m_SweepOnce.transform.parent.GetComponent<UIPanel>().clipping = UIDrawCall.Clipping.GrayLightColor;
                m_SweepMore.transform.parent.GetComponent<UIPanel>().clipping = UIDrawCall.Clipping.GrayLightColor;
                m_SweepMore50.transform.parent.GetComponent<UIPanel>().clipping = UIDrawCall.Clipping.GrayLightColor;

            }
            else
            {
                m_SweepOnce.transform.parent.GetComponent<UIPanel>().clipping = UIDrawCall.Clipping.None;
                m_SweepMore.transform.parent.GetComponent<UIPanel>().clipping = UIDrawCall.Clipping.None;
                m_SweepMore50.transform.parent.GetComponent<UIPanel>().clipping = UIDrawCall.Clipping.None;
            }

            // The 50-sweep button is shown only when the VIP level's sweep setting is 50 and the
            // level is normal difficulty.
            if (DataManager.s_vip_config[RechargeUIData.Instance().vipLevel].sweep == 50 && t_Data.difficulty == 0)
            {
                m_SweepMore50.transform.parent.gameObject.SetActive(true);
            }
            else
            {
                m_SweepMore50.transform.parent.gameObject.SetActive(false);
            }
            
        }
    }

    /// <summary>
    /// 点击关卡掉落物品
    /// </summary>
    /// <param name="pObj"></param>
    private void OnClickGoodsItemDetail(GameObject pObj)
    {
        battle_info t_Info = DataManager.GetBattleInfo(CampaignDetailUI.s_SelectLevelID);
        // The slot name gives its position among the positive showGoodsIds, matching how Refresh
        // packs them. Example: {0, 501, 0, 702} with slot "1" gives 702; with no match, -1 is
        // passed on.
        int t_GoodsIndex = int.Parse(pObj.name);
        int t_GoodsID  = -1;
        int t_ShowIndex = 0;
        for (int t_Loop = 0; t_Loop < t_Info.showGoodsIds.Length; t_Loop++)
        {
            if (t_Info.showGoodsIds[t_Loop] > 0)
            {
                if (t_ShowIndex == t_GoodsIndex)
                {
                    t_GoodsID = t_Info.showGoodsIds[t_Loop];
                    break;
                }
                t_ShowIndex++;
            }
        }
        UIManager.Instance().ShowGoodsInfo(t_GoodsID);
    }
}
