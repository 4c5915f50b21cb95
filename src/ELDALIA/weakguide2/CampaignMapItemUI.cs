/*
 * Places and draws one level node on the campaign map, using its CampaignPosInfo grid cell and its
 * battle_info, including an optional reward box between this node and the next. Awake parses the
 * object name into a slot index and caches widgets. OnEnable and every Update call Refresh.
 * Refresh redraws when its helpers flag a chapter or selection change, or when
 * battle_info.needRefresh is set. The redraw sets the node sprite, the normal or boss frame, head,
 * stars, effects, and a talk bubble on the newest opened level. OnClick opens the level detail or
 * shows a popup, and OnClickBox requests the box reward.
 */
using UnityEngine;
using JsonFx.Json;

//  这个Item用来管理小关卡
public class CampaignMapItemUI : MonoBehaviour
{
    public UISprite m_Sprite;
    public GameObject m_Normal;
    public GameObject m_Boss;
    public UIPanel m_BoxPanel;
    public UISprite m_Box;

    public TweenPosition m_BoxTweenPos;
    public TweenScale m_BoxTweenScale;

    public GameObject m_Dialog;
    public UILabel m_DialogTxt;

    public UILabel m_Name1;
    public UILabel m_Name2;

    public GameObject m_BoxCanGet;

    public UIPanel m_Stars1;
    public UIPanel m_Stars2;
    GameObject m_Star10;
    GameObject m_Star11;
    GameObject m_Star12;
    GameObject m_Star20;
    GameObject m_Star21;
    GameObject m_Star22;

    public UIPanel m_HeadPanel1;
    public UIPanel m_HeadPanel2;
    public UISprite m_HeadIcon1;
    public UISprite m_HeadIcon2;
    public int m_Index;

    public int m_ChapterID = -1;
    public int m_LevelID = -1;
    public int m_SelectLevelID = -1;
    /// <summary>
    /// These define the map area that the 18x18 grid is stretched over. Grid columns (posInfo.y)
    /// span s_PosWidth and rows (posInfo.x) span s_PosHeight, centred on the node's parent.
    /// </summary>
    public static int s_PosWidth = 700;
    public static int s_PosHeight = 500;
    public static float s_GridCount = 18;
    /// <summary>
    /// This is computed once when the type is initialised, so changing s_GridCount later does not
    /// update it.
    /// </summary>
    public static float s_GridHalfCount = s_GridCount / 2;

    public bool m_NeedRefresh = true;

    void OnEnable()
    {
        Refresh(true);
    }

    void Awake()
    {
        // The object name must be an integer slot index; the level ID is chapter*10 + this index.
        m_Index = int.Parse(gameObject.name);

        m_Sprite = transform.GetComponent<UISprite>();
        m_Normal = transform.Find("Normal").gameObject;
        m_Boss = transform.Find("Boss").gameObject;
        m_BoxPanel = transform.Find("Box").GetComponent<UIPanel>();
        m_Dialog = transform.Find("Dialog").gameObject;
        m_DialogTxt = m_Dialog.transform.Find("Achor/Label").GetComponent<UILabel>();

        // The bubble background size, the label size and the label's y offset are set in code,
        // overriding whatever the prefab holds.
        UISprite backgroupt = m_Dialog.transform.Find("Achor/Bg").GetComponent<UISprite>();
        backgroupt.width = 200;
        backgroupt.height = 113;

        m_DialogTxt.width = 163;
        m_DialogTxt.height = 64;

        Vector3 lp = m_DialogTxt.transform.localPosition;
        lp.y = 3;
        m_DialogTxt.transform.localPosition = lp;

        m_Name1 = m_Normal.transform.Find("Name").GetComponent<UILabel>();

        m_Stars1 = m_Normal.transform.Find("Star").GetComponent<UIPanel>();

        m_Box = m_BoxPanel.transform.Find("Box").GetComponent<UISprite>();
        m_BoxTweenPos = m_Box.gameObject.GetComponent<TweenPosition>();
        m_BoxTweenScale = m_Box.gameObject.GetComponent<TweenScale>();

        m_BoxCanGet = m_Box.transform.Find("Open").gameObject;

        m_Star10 = m_Stars1.transform.Find("0/Star").gameObject;
        m_Star11 = m_Stars1.transform.Find("1/Star").gameObject;
        m_Star12 = m_Stars1.transform.Find("2/Star").gameObject;

        m_HeadPanel1 = m_Normal.transform.Find("Head").GetComponent<UIPanel>();
        m_HeadIcon1 = m_HeadPanel1.transform.Find("Icon").GetComponent<UISprite>();


        if (m_Box != null)
        {
            // Clicks on the box go to OnClickBox. Clicks on the node itself are handled by
            // OnClick, which this class does not register through UIEventListener.
            UIEventListener.Get(m_Box.gameObject).onClick = OnClickBox;
        }



        m_Name2 = m_Boss.transform.Find("Name").GetComponent<UILabel>();
        m_Stars2 = m_Boss.transform.Find("Star").GetComponent<UIPanel>();
        m_Star20 = m_Stars2.transform.Find("0/Star").gameObject;
        m_Star21 = m_Stars2.transform.Find("1/Star").gameObject;
        m_Star22 = m_Stars2.transform.Find("2/Star").gameObject;

        m_HeadPanel2 = m_Boss.transform.Find("Head").GetComponent<UIPanel>();
        m_HeadIcon2 = m_HeadPanel2.transform.Find("Icon").GetComponent<UISprite>();


    }

    // 从新手引导界面点击此按钮不用判断是否自己点击范围
    public void OnClickFromGuide()
    {
        OnClick();
    }

    void OnClick()
    {
        battle_info levelInfo = DataManager.GetBattleInfo(m_LevelID);
        if (levelInfo != null)
        {
            // In chapters whose ID modulo 1000 is 20, three stars shows the cleared message and
            // blocks entry, and a level limit above the hero's level shows the required level.
            // Otherwise the detail view opens for this level.
            if (m_ChapterID % 1000 == 20)
            {
                if (levelInfo.star > 2)
                {
                    PopMsgData.Instance().ShowPopMsg(TextIndex.TongGuan, null, 1);
                }
                else if (levelInfo.levelLimit > HeroData.s_heroData.m_Level)
                {
                        PopMsgData.Instance().ShowPopMsg(TextIndex.OpenLevel1 + levelInfo.levelLimit.ToString() + TextIndex.OpenLevel2, gameObject, 1);   
                }
                else
                {
                    CampaignUIData.s_CampaignOpenDetail = true;
                    CampaignUIData.s_SelectLevelID = m_LevelID;
                    AudioManager.Instance().PlayUIAudio("ButtonOK");
                }
            }
            else
            {
                // In other chapters, a level opens if it is finished and not a hidden battle, or
                // if it is one of the three latest levels. A finished hidden battle therefore
                // cannot be entered here. A locked level shows the level-limit popup only when the
                // hero level is too low; otherwise the click does nothing.
                if ((levelInfo.star > 0 && levelInfo.hideBattle != 1) || (m_LevelID == CampaignUIData.s_LastHeroLevelID || m_LevelID == CampaignUIData.s_LastNormalLevelID || m_LevelID == CampaignUIData.s_LastEMengLevelID))
                {
                    CampaignUIData.s_CampaignOpenDetail = true;
                    CampaignUIData.s_SelectLevelID = m_LevelID;

                    AudioManager.Instance().PlayUIAudio("ButtonOK");
                }
                else
                {
                    if (levelInfo.levelLimit > HeroData.s_heroData.m_Level)
                    {
                            PopMsgData.Instance().ShowPopMsg(TextIndex.OpenLevel1 + levelInfo.levelLimit.ToString() + TextIndex.OpenLevel2, gameObject, 1);   
                        
                    }

                }
            }
        }

        // This switch runs after the checks above whatever their outcome, even when no battle_info
        // was found. In chapters whose ID modulo 1000 is 10, every click sends proto 358 with this
        // level ID.
        switch (m_ChapterID % 1000)
        {
            case 20: break;
            case 10:
                {
                    MessageSendManager.Instance().Send358Proto(m_LevelID);
                }
                break;
            default: break;
        }
        
    }

    void OnClickBox(GameObject pObj)
    {
        battle_info levelInfo = DataManager.GetBattleInfo(m_LevelID);

        CampaignPosInfo posInfo = (CampaignPosInfo)CampaignUIData.s_CampaignPosInfo[m_LevelID];

        // The box exists only when x2 and y2 are non-negative. The reward is requested only for a
        // finished level whose boxStatus is 0; Refresh draws boxStatus 1 as the opened box.
        if (posInfo.x2 >= 0 && posInfo.y2 >= 0 && levelInfo.boxStatus == 0 && levelInfo.star > 0)
        {
            MessageSendManager.Instance().SendProto357(levelInfo.id);
        }
    }

    void Update()
    {
        Refresh();
    }

    void RefreshLevelID()
    {
        bool bValue = true;
        // Unlike CampaignItemUI, only a chapter change remaps the level: chapter 1030, slot 5
        // gives 10305.
        if (m_ChapterID != CampaignUIData.s_ChapterID)
        {
            m_ChapterID = CampaignUIData.s_ChapterID;

            int oldID = m_LevelID;
            m_LevelID = CampaignUIData.s_ChapterID * 10 + m_Index;

            if (oldID != m_LevelID || m_LevelID == -1)
            {
                m_NeedRefresh |= bValue;
            }
        }
    }

    void RefreshLevelSelect()
    {
        bool bValue = true;
        if (m_SelectLevelID != CampaignUIData.s_SelectLevelID)
        {
            // A redraw is needed only when this node loses or gains the selection.
            if (m_SelectLevelID == m_LevelID || CampaignUIData.s_SelectLevelID == m_LevelID)
            {
                m_NeedRefresh |= bValue;
            }

            m_SelectLevelID = CampaignUIData.s_SelectLevelID;
        }
    }

    void Refresh(bool bForce = false)
    {
        bool bValue = true;

        RefreshLevelID();
        RefreshLevelSelect();

        // bForce comes from OnEnable, so a re-enabled node redraws even if nothing has changed.
        if (bForce)
        {
            m_NeedRefresh |= bValue;
        }

        battle_info levelInfo = DataManager.GetBattleInfo(m_LevelID);
        // This deactivates the whole node, not just a child. Update then stops for it, so it
        // returns only when other code re-enables it, and OnEnable then forces a Refresh.
        if (levelInfo == null)
        {
            //Hide self
            gameObject.SetActive(false);
            return;
        }


        if (m_NeedRefresh || levelInfo.needRefresh)
        {
            // needRefresh is a per-level flag on the shared data. Clearing it here means one
            // outside change redraws this node once.
            levelInfo.needRefresh = false;
            m_NeedRefresh = false;

            //Init Pos
            CampaignPosInfo posInfo = (CampaignPosInfo)CampaignUIData.s_CampaignPosInfo[m_LevelID];
            // The grid cell becomes a local position, with column y horizontal and row x vertical.
            // Cell (x 0, y 18) gives (18-9)/18*700 = 350 to the right and (0-9)/18*500 = -250
            // downward, so (350, 250). Cell (9, 9) sits at the origin.
            Vector3 direction = Vector3.right * (posInfo.y - s_GridHalfCount) / s_GridCount * s_PosWidth + Vector3.down * (posInfo.x - s_GridHalfCount) / s_GridCount * s_PosHeight;
            transform.localPosition = direction;

            if (posInfo.x2 >= 0 && posInfo.y2 >= 0)
            {
                // When the next level has a position, the box is moved onto the line between the
                // two nodes. It goes 40% of the way toward the next node when that node lies
                // further down the grid, and 60% otherwise. For example, from (4,6) to (8,10)
                // gives x2 = 8*0.4+4*0.6 = 5.6 and y2 = 7.6.
                if (CampaignUIData.s_CampaignPosInfo.ContainsKey(m_LevelID + 1))
                {
                    CampaignPosInfo nextPosInfo = (CampaignPosInfo)CampaignUIData.s_CampaignPosInfo[m_LevelID + 1];

                    if (nextPosInfo.x > posInfo.x)
                    {
                        posInfo.x2 = nextPosInfo.x * 0.4f + posInfo.x * 0.6f;
                        posInfo.y2 = nextPosInfo.y * 0.4f + posInfo.y * 0.6f;
                    }
                    else
                    {
                        posInfo.x2 = nextPosInfo.x * 0.6f + posInfo.x * 0.4f;
                        posInfo.y2 = nextPosInfo.y * 0.6f + posInfo.y * 0.4f;
                    }
                }

                // The box offset is relative to the node. The example gives 1.6/18*700 ≈ 62.2 to
                // the right and 1.6/18*500 ≈ 44.4 down, then 10 up, so about (62.2, -34.4).
                float x2 = posInfo.x2 - posInfo.x;
                float y2 = posInfo.y2 - posInfo.y;
                Vector3 direction2 = Vector3.right * y2 / s_GridCount * s_PosWidth + Vector3.down * x2 / s_GridCount * s_PosHeight;
                m_BoxPanel.transform.localPosition = direction2 + Vector3.up * 10;

                // There are three box looks. A finished level with boxStatus 1 is still and has no
                // marker. A finished level with any other status shows the can-get marker, light
                // clipping and running tweens. An unfinished level is gray and still. The tweens
                // are reset each time so they start from their first frame.
                if (levelInfo.star > 0)
                {
                    if (levelInfo.boxStatus == 1)
                    {
                        m_Box.spriteName = "8024_1";
                        m_BoxCanGet.SetActive(false);

                        m_BoxPanel.clipping = UIDrawCall.Clipping.None;

                        m_BoxTweenPos.enabled = false;
                        m_BoxTweenScale.enabled = false;

                        m_BoxTweenPos.ResetToBeginning();
                        m_BoxTweenScale.ResetToBeginning();
                    }
                    else
                    {
                        m_Box.spriteName = "8024";
                        m_BoxCanGet.SetActive(true);
                        m_BoxPanel.clipping = UIDrawCall.Clipping.LightAnimate;

                        m_BoxTweenPos.enabled = true;
                        m_BoxTweenScale.enabled = true;

                        m_BoxTweenPos.ResetToBeginning();
                        m_BoxTweenScale.ResetToBeginning();
                    }
                }
                else
                {
                    m_Box.spriteName = "8024";
                    m_BoxCanGet.SetActive(false);
                    m_BoxPanel.clipping = UIDrawCall.Clipping.GRAYHeroTrail;

                    m_BoxTweenPos.enabled = false;
                    m_BoxTweenScale.enabled = false;

                    m_BoxTweenPos.ResetToBeginning();
                    m_BoxTweenScale.ResetToBeginning();
                }

                // The panel is switched off and on after its clipping changes, the same
                // re-activation CampaignItemUI uses before redrawing.
                m_BoxPanel.gameObject.SetActive(false);
                m_BoxPanel.gameObject.SetActive(true);

                m_Box.gameObject.SetActive(true);
            }
            else
            {
                m_BoxCanGet.SetActive(true);
                m_Box.gameObject.SetActive(false);
                m_BoxPanel.gameObject.SetActive(false);
            }


            bool bHide = (levelInfo.hideBattle == 1);
            bool bSelect = m_LevelID == m_SelectLevelID;
            // bOpen comes from DataManager and controls the gray heads and the star flash below.
            // bHide and bHaveStar shape the node sprite and the star effect.
            bool bOpen = DataManager.GetBattleOpen(levelInfo.id);
            bool bHaveStar = levelInfo.star > 0;


            m_Name2.text = levelInfo.showName;
            m_Name1.text = levelInfo.showName;



            transform.localScale = Vector3.one;


            // A finished hidden battle collapses to the bare hide-point sprite, with no frame,
            // head, stars or bubble.
            if (bHide && levelInfo.star > 0)
            {
                m_Sprite.spriteName = "Campaign_Point_Hide";
                m_Sprite.MakePixelPerfect();

                m_Normal.gameObject.SetActive(false);
                m_Boss.gameObject.SetActive(false);
                m_Dialog.SetActive(false);
            }
            else
            {
                //求一个合适的       

                switch (posInfo.type)
                {
                    // Types 1 and 2 share the normal sprite. A type outside 1 to 4 leaves whatever
                    // sprite name the node already had.
                    case 1:
                    case 2:
                        m_Sprite.spriteName = "Campaign_Point_Normal";
                        break;
                    case 3:
                        {
                            m_Sprite.spriteName = "Campaign_Point_Hero";
                            break;
                        }
                    case 4://Boss关
                        {
                            m_Sprite.spriteName = "Campaign_Point_boss";
                            break;
                        }
                    default: break;
                }

                // The sizing is taken from the sprite chosen in the switch. The later override for
                // chapter 20 does not call MakePixelPerfect again.
                m_Sprite.MakePixelPerfect();


                // The battle_npc key combines level and group: level 10305, group 2 gives
                // 10305*10000 + 2 = 103050002.
                battle_npc battleNpc = (battle_npc)DataManager.s_Battle_npc[levelInfo.id * 10000 + levelInfo.group];
                int nPropNpcID = 0;
                // bossGridId is a 1-based index into npcs. A value of 0, or a zero entry, falls
                // back to the first positive NPC ID in the list.
                if (battleNpc.bossGridId > 0)
                {
                    nPropNpcID = battleNpc.npcs[battleNpc.bossGridId - 1];
                }
                if (nPropNpcID == 0)
                {
                    foreach (int npcid in battleNpc.npcs)
                    {
                        if (npcid > 0)
                        {
                            nPropNpcID = npcid;
                            break;
                        }
                    }
                }
                NpcData npcData = NpcDataManager.Instance().GetNpcData(nPropNpcID);

                // The boss frame is used when the head NPC has boss type 1 or the level difficulty
                // is 1 or 6. Both frames get the same name, head icon and stars, so either one can
                // be shown.
                bool bBoss = npcData.m_BossType == 1 || levelInfo.difficulty == 1 || levelInfo.difficulty == 6;

                m_Normal.gameObject.SetActive(!bBoss);
                m_Boss.gameObject.SetActive(bBoss);

                // A showIcon of -1 uses the NPC's own icon; any other value is used directly as
                // the icon sprite name.
                if (levelInfo.showIcon == -1)
                {
                    m_HeadIcon1.spriteName = m_HeadIcon2.spriteName = npcData.m_Icon.ToString();
                }
                else
                {
                    m_HeadIcon1.spriteName = m_HeadIcon2.spriteName = levelInfo.showIcon.ToString();
                }

                m_Star10.SetActive(levelInfo.star > 0);
                m_Star11.SetActive(levelInfo.star > 1);
                m_Star12.SetActive(levelInfo.star > 2);

                m_Star20.SetActive(levelInfo.star > 0);
                m_Star21.SetActive(levelInfo.star > 1);
                m_Star22.SetActive(levelInfo.star > 2);

                // In chapters whose ID modulo 1000 is 20, a three-star node gets the hide-point
                // sprite.
                if (m_ChapterID % 1000 == 20)
                {
                    if (levelInfo.star > 2)
                    {
                        m_Sprite.spriteName = "Campaign_Point_Hide";
                    }
                }

                // Tweens and the bubble are switched off for every node first, so only the newest
                // opened node ends up with them on.
                m_Normal.GetComponent<TweenPosition>().enabled = false;
                m_Boss.GetComponent<TweenPosition>().enabled = false;
                m_Dialog.SetActive(false);

                // An open level with three stars flashes its stars, and a level that is not open
                // grays both heads. Every other case uses no effect.
                if (bOpen)
                {
                    if (bHaveStar)
                    {
                        if (levelInfo.star > 2)
                        {
                            m_Stars1.clipping = m_Stars2.clipping = UIDrawCall.Clipping.WhiteFlash3;
                        }
                        else
                        {
                            m_Stars1.clipping = m_Stars2.clipping = UIDrawCall.Clipping.None;
                        }
                    }
                    else
                    {
                        m_Stars1.clipping = m_Stars2.clipping = UIDrawCall.Clipping.None;

                    }

                    m_HeadPanel1.clipping = m_HeadPanel2.clipping = UIDrawCall.Clipping.None;
                }
                else
                {
                    m_Stars1.clipping = m_Stars2.clipping = UIDrawCall.Clipping.None;

                    m_HeadPanel1.clipping = m_HeadPanel2.clipping = UIDrawCall.Clipping.GRAYHeroTrail;
                }

                m_Stars1.gameObject.SetActive(false);
                m_Stars1.gameObject.SetActive(true);

                m_Stars2.gameObject.SetActive(false);
                m_Stars2.gameObject.SetActive(true);

                // A node that is the latest opened hero, normal or EMeng level bobs, restarts its
                // bubble tween and shows its NPC line.
                if (CampaignUIData.s_LastHeroLevelOpenID == levelInfo.id ||
                    CampaignUIData.s_LastNormalLevelOpenID == levelInfo.id ||
                    CampaignUIData.s_LastEMengLevelOpenID == levelInfo.id)
                {
                    m_Normal.GetComponent<TweenPosition>().enabled = true;
                    m_Boss.GetComponent<TweenPosition>().enabled = true;

                    m_Normal.GetComponent<TweenPosition>().ResetToBeginning();
                    m_Boss.GetComponent<TweenPosition>().ResetToBeginning();

                    m_Dialog.transform.GetChild(0).GetComponent<TweenPosition>().ResetToBeginning();
                    m_Dialog.SetActive(true);

                    // The bubble is mirrored by side: a node left of centre (direction.x < 0) gets
                    // x scale +1, otherwise -1. The label sits inside the bubble and gets the same
                    // factor, so at -1 the two flips cancel and the text still reads forwards.
                    m_Dialog.transform.localScale = Vector3.up + Vector3.forward + (direction.x < 0 ? Vector3.right : Vector3.left);
                    m_DialogTxt.transform.localScale = Vector3.up + Vector3.forward + (direction.x < 0 ? Vector3.right : Vector3.left);

                    m_DialogTxt.text = levelInfo.npcTalk;
                }
            }
        }
    }
}
