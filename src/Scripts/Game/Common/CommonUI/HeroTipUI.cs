/*
 * Hero detail popup. SetHeroTip looks up a hero goods record, loads its model, and fills the name,
 * stars, position text and attribute bars. It also fills three lists (skills, tactics and
 * destinies), each shown both as compact entries on the right and as rows in a scrollable
 * sub-panel. Awake collects those widgets into parallel lists by child order, so index i of a
 * compact list and of its panel-row list describe the same entry. Tapping a skill, the tactic help
 * or the destiny help opens the matching sub-panel; each sub-panel's Close hides only itself, and
 * the main Close hides the whole popup.
 */
using UnityEngine;
using System.Collections.Generic;

public class HeroTipUI : MonoBehaviour
{
    GameObject m_Hero;
    GameObject m_Right;
    GameObject m_SkillPanel;
    GameObject m_TacticPanel;
    GameObject m_SuMingPanel;
    GameObject m_Bg;
    GameObject m_Close;

    Transform m_Actor;
    UILabel m_Name;
    GameObject m_Stars;

    UILabel m_Pos;

    GameObject m_SuMing;
    GameObject m_Skill;
    GameObject m_Tactic;
    GameObject m_Attr;

    UILabel m_AttrMain;
    UISprite m_AttrMainIcon;
    UISprite m_AttrLi;
    UISprite m_AttrMin;
    UISprite m_AttrZhi;

    GameObject m_SuMingHelp;
    GameObject m_TacticHelp;

    GameObject m_SkillClose;
    UIScrollView m_SkillView;
    GameObject m_TacticClose;
    UIScrollView m_TacticView;
    GameObject m_SuMingClose;
    UIScrollView m_SuMingView;

    /// <summary>
    /// m_Skills and m_SkillsBg are the compact skill icons; SetHeroTip indexes m_SkillIcons,
    /// m_SkillIconBg, m_SkillName and m_SkillDisc with the same slot index, so the skill panel
    /// needs at least as many rows as there are compact icons.
    /// </summary>
    List<UISprite> m_Skills = new List<UISprite>();
    List<UISprite> m_SkillsBg = new List<UISprite>();

    /// <summary>
    /// SetHeroTip writes fixed slots 0 to 5 in m_SuMings, m_SuMingTittle and m_SuMingDesc, so each
    /// needs at least six children.
    /// </summary>
    List<UILabel> m_SuMings = new List<UILabel>();
    List<GameObject> m_SuMingsBg = new List<GameObject>();

    /// <summary>
    /// m_Tactics slots are paired by index with the tactic panel rows (m_TacticTittle,
    /// m_TacticDesc, m_TacticIcon), so the panel needs at least as many rows.
    /// </summary>
    List<UILabel> m_Tactics = new List<UILabel>();
    List<GameObject> m_TacticsBg = new List<GameObject>();

    List<UISprite> m_SkillIcons = new List<UISprite>();
    List<UISprite> m_SkillIconBg = new List<UISprite>();
    List<UILabel> m_SkillName = new List<UILabel>();
    List<UILabel> m_SkillDisc = new List<UILabel>();

    /// <summary>
    /// One list of head sprites per tactic row, taken in order from that row's "Head" children.
    /// </summary>
    List<List<UISprite>> m_TacticIcon = new List<List<UISprite>>();
    List<UILabel> m_TacticTittle = new List<UILabel>();
    List<UILabel> m_TacticDesc = new List<UILabel>();

    List<UILabel> m_SuMingTittle = new List<UILabel>();
    List<UILabel> m_SuMingDesc = new List<UILabel>();

    /// <summary>
    /// Every FindChild path here must exist in the prefab; the lists are filled in child order and
    /// never cleared, so this single run fixes the slot counts for the popup's lifetime.
    /// </summary>
    void Awake()
    {
        Transform obj = transform.FindChild("Obj");
        m_Hero = obj.FindChild("Hero").gameObject;
        m_Right = obj.FindChild("Right").gameObject;
        m_SkillPanel = obj.FindChild("SkillPanel").gameObject;
        m_TacticPanel = obj.FindChild("TacticPanel").gameObject;
        m_SuMingPanel = obj.FindChild("SuMingPanel").gameObject;
        m_Bg = obj.FindChild("Bg").gameObject;
        m_Close = obj.FindChild("LeftTopOffset/Close").gameObject;

        m_Actor = m_Hero.transform.FindChild("Actor");
        m_Name = m_Hero.transform.FindChild("Name").GetComponent<UILabel>();
        m_Stars = m_Hero.transform.FindChild("Stars").gameObject;

        m_SuMing = m_Right.transform.FindChild("SuMing").gameObject;
        m_Skill = m_Right.transform.FindChild("Skill").gameObject;
        m_Tactic = m_Right.transform.FindChild("Tactic").gameObject;
        m_Attr = m_Right.transform.FindChild("Attr").gameObject;
        
        m_Pos = m_Right.transform.FindChild("Detail/Pos").GetComponent<UILabel>();

        // Every child of Skill becomes a slot and any of them opens the skill panel; the order of
        // the children decides the slot order.
        foreach (Transform aSkill in m_Skill.transform)
        {
            m_Skills.Add(aSkill.GetComponent<UISprite>());
            m_SkillsBg.Add(aSkill.FindChild("Bg").GetComponent<UISprite>());
            UIEventListener.Get(aSkill.gameObject).onClick = OnOpenSkill;
        }
        foreach (Transform aObj in m_Tactic.transform)
        {
            m_Tactics.Add(aObj.GetComponent<UILabel>());
            m_TacticsBg.Add(aObj.FindChild("Sprite").gameObject);
        }
        foreach (Transform aObj in m_SuMing.transform)
        {
            m_SuMings.Add(aObj.GetComponent<UILabel>());
            m_SuMingsBg.Add(aObj.FindChild("Srptie").gameObject);
        }

        m_AttrMain = m_Right.transform.FindChild("Attr/Main").GetComponent<UILabel>();
        m_AttrMainIcon = m_Right.transform.FindChild("Attr/Main/Icon").GetComponent<UISprite>();
        m_AttrLi = m_Right.transform.FindChild("Attr/Li").GetComponent<UISprite>();
        m_AttrMin = m_Right.transform.FindChild("Attr/Min").GetComponent<UISprite>();
        m_AttrZhi = m_Right.transform.FindChild("Attr/Zhi").GetComponent<UISprite>();

        m_SuMingHelp = m_Right.transform.FindChild("SuMingHelp").gameObject;
        m_TacticHelp = m_Right.transform.FindChild("TacticHelp").gameObject;

        m_SkillClose = m_SkillPanel.transform.FindChild("Close").gameObject;
        m_SkillView = m_SkillPanel.transform.FindChild("Skill").GetComponent<UIScrollView>();
        foreach (Transform aSkill in m_SkillView.transform)
        {
            m_SkillIcons.Add(aSkill.FindChild("Icon").GetComponent<UISprite>());
            m_SkillIconBg.Add(aSkill.FindChild("Icon/Bg").GetComponent<UISprite>());
            m_SkillName.Add(aSkill.FindChild("Name").GetComponent<UILabel>());
            m_SkillDisc.Add(aSkill.FindChild("Disc").GetComponent<UILabel>());
        }
        m_TacticClose = m_TacticPanel.transform.FindChild("Close").gameObject;
        m_TacticView = m_TacticPanel.transform.FindChild("Tactic").GetComponent<UIScrollView>();
        foreach (Transform aTactic in m_TacticView.transform)
        {
            List<UISprite> aList = new List<UISprite>();
            Transform icons = aTactic.FindChild("Head");
            foreach (Transform aIcon in icons)
            {
                aList.Add(aIcon.GetComponent<UISprite>());
            }
            m_TacticIcon.Add(aList);
            m_TacticTittle.Add(aTactic.FindChild("Tittle").GetComponent<UILabel>());
            m_TacticDesc.Add(aTactic.FindChild("Desc").GetComponent<UILabel>());
        }
        m_SuMingClose = m_SuMingPanel.transform.FindChild("Close").gameObject;
        m_SuMingView = m_SuMingPanel.transform.FindChild("SuMing").GetComponent<UIScrollView>();
        foreach (Transform aSuMing in m_SuMingView.transform)
        {
            m_SuMingTittle.Add(aSuMing.FindChild("Title").GetComponent<UILabel>());
            m_SuMingDesc.Add(aSuMing.FindChild("Label").GetComponent<UILabel>());
        }

        UIEventListener.Get(m_Close).onClick = OnClose;
        UIEventListener.Get(m_SkillClose).onClick = OnCloseSkill;
        UIEventListener.Get(m_SuMingClose).onClick = OnCloseSuMing;
        UIEventListener.Get(m_TacticClose).onClick = OnCloseTactic;

        UIEventListener.Get(m_SuMingHelp).onClick = OnOpenSuMing;
        UIEventListener.Get(m_TacticHelp).onClick = OnOpenTactic;
    }

    void OnClose(GameObject pObj)
    {
        // Hides the whole popup; the sub-panels keep their state, and SetHeroTip closes them again
        // on the next show.
        gameObject.SetActive(false);
    }

    void OnCloseSkill(GameObject pObj)
    {
        m_SkillPanel.SetActive(false);
    }

    void OnCloseSuMing(GameObject pObj)
    {
        m_SuMingPanel.SetActive(false);
    }

    void OnCloseTactic(GameObject pObj)
    {
        m_TacticPanel.SetActive(false);
    }

    void OnOpenSkill(GameObject pObj)
    {
        m_SkillPanel.SetActive(true);
        // Each time a panel opens, its scroll view is reset to the top and its bounds are
        // recomputed, since SetHeroTip may have shown or hidden rows since then.
        m_SkillView.ResetPosition();
        m_SkillView.InvalidateBounds();
    }

    void OnOpenTactic(GameObject pObj)
    {
        m_TacticPanel.SetActive(true);
        m_TacticView.ResetPosition();
        m_TacticView.InvalidateBounds();
    }

    void OnOpenSuMing(GameObject pObj)
    {
        m_SuMingPanel.SetActive(true);
        m_SuMingView.ResetPosition();
        m_SuMingView.InvalidateBounds();
    }

    /// <summary>
    /// Can be called again while the popup is open for another hero: every skill and tactic slot is
    /// either refilled or hidden, and all six destiny slots are overwritten.
    /// </summary>
    public void SetHeroTip(int id)
    {
        /// 子界面关闭
        m_SkillPanel.SetActive(false);
        m_SuMingPanel.SetActive(false);
        m_TacticPanel.SetActive(false);

        /// 为了刷新显示，先隐藏
        gameObject.SetActive(false);

        // Unknown IDs return here with the popup left hidden; the result is cast, so the ID must
        // refer to a hero goods record.
        goods_Hero goods = (goods_Hero)DataManager.Instance().GetGoodsFromID(id);
        if (goods == null)
        {
            return;
        }

        /// Actor
        ActorData pData = ActorDataManager.Instance().GetActorData(goods.m_HeroID);
        // The model path repeats the image ID, so imageId 103 gives "Actor/103/103"; the model is
        // loaded under the Actor child.
        ResManager.Instance().LoadShowHeroTipActor("Actor/" + goods.imageId + "/" + goods.imageId, m_Actor);

        /// 显示
        gameObject.SetActive(true);

        /// 名字
        m_Name.text = goods.name;

        goods_Hero herogoods = (goods_Hero)DataManager.Instance().GetGoodsFromID(id);
        // herogoods is a second lookup of the same ID, used only for the star count.
        UtilTools.ResizeHeroStarNew(m_Stars, herogoods.m_Star);
        // Repositions the star grid after its star count changes.
        m_Stars.GetComponent<UIGrid>().Reposition();
        m_Stars.GetComponent<UIGrid>().enabled = true;

        /// 位置
        m_Pos.text = goods.desc;

        /// 属性条
        if (pData.m_MainPro == MainPro.Agile)
        {
            // Agility and intelligence get their own label and icon; any other main attribute
            // falls back to strength.
            m_AttrMain.text = TextIndex.HeroPropertyUI_AGI2;
            m_AttrMainIcon.spriteName = TextIndex.SUMMON_HERO_PRO_22;
        }
        else if (pData.m_MainPro == MainPro.Intelligence)
        {
            m_AttrMain.text = TextIndex.HeroPropertyUI_INT2;
            m_AttrMainIcon.spriteName = TextIndex.SUMMON_HERO_PRO_33;
        }
        else
        {
            m_AttrMain.text = TextIndex.HeroPropertyUI_STR2;
            m_AttrMainIcon.spriteName = TextIndex.SUMMON_HERO_PRO_11;
        }

        // Bar widths are twice the ability score, so an attack ability of 45 gives a 90-unit bar.
        m_AttrLi.width = 2 * pData.m_AttAbility;
        m_AttrMin.width = 2 * pData.m_DefAbility;
        m_AttrZhi.width = 2 * pData.m_HelpAbility;

        /// 技能
        int iShow = 0;
        // Normal attacks and missing skill data are skipped, and at most m_Skills.Count skills are
        // shown. iShow counts filled slots while i stays the index into the hero's skill arrays,
        // so the quality frame comes from m_SkillNeedQualitys[i]. With skills [normal attack, A,
        // B] and four slots, A fills slot 0, B fills slot 1, and slots 2 and 3 are hidden below.
        for (int i = 0; i < pData.m_SkillCount; ++i)
        {
            SkillDataBase skillData = SkillDataManager.Instance().GetSkillData(pData.m_Skills[i]);
            if (skillData != null && !skillData.m_IsNormalAttack)
            {
                if (iShow < m_Skills.Count)
                {
                    m_Skills[iShow].gameObject.SetActive(true);
                    m_Skills[iShow].spriteName = skillData.m_SkillIcon + "";
                    m_SkillsBg[iShow].spriteName = UtilTools.GetHeadBGByQulity(pData.m_SkillNeedQualitys[i]);

                    // The parent of each panel icon is the whole panel row, so the row is shown or
                    // hidden as one.
                    m_SkillIcons[iShow].transform.parent.gameObject.SetActive(true);
                    m_SkillIcons[iShow].spriteName = skillData.m_SkillIcon + "";
                    m_SkillIconBg[iShow].spriteName = UtilTools.GetHeadBGByQulity(pData.m_SkillNeedQualitys[i]);
                    m_SkillName[iShow].text = skillData.m_SkillName;
                    m_SkillName[iShow].color = UtilTools.GetQualityColor(pData.m_SkillNeedQualitys[i]);
                    m_SkillDisc[iShow].text = skillData.m_Des;

                    ++iShow;
                }
            }
        }
        for (int i = iShow; i < m_Skills.Count; ++i)
        {
            m_Skills[i].gameObject.SetActive(false);

            m_SkillIcons[i].transform.parent.gameObject.SetActive(false);
        }
        // Forces the compact skill table to lay out again immediately, so hidden slots leave no
        // gaps.
        m_Skills[0].transform.parent.GetComponent<UITable>().enabled = true;
        m_Skills[0].transform.parent.GetComponent<UITable>().repositionNow = true;
        m_Skills[0].transform.parent.GetComponent<UITable>().Reposition();
        m_Skills[0].transform.parent.GetComponent<UITable>().enabled = true;
        /// 战法
        iShow = 0;
        // Tactics follow the same slot scheme: unknown lineups are skipped and extra slots hidden.
        // Within each shown tactic, known heroes fill up to the row's head-icon count and the
        // remaining heads are hidden.
        for (int i = 0; i < pData.m_lineups.Length; ++i)
        {
            LineUpData lineData = ActorDataManager.Instance().GetLineUpData(pData.m_lineups[i]);
            if (lineData != null)
            {
                if (iShow < m_Tactics.Count)
                {
                    m_Tactics[iShow].gameObject.SetActive(true);
                    m_Tactics[iShow].text = lineData.Name;

                    m_TacticTittle[iShow].transform.parent.gameObject.SetActive(true);
                    m_TacticTittle[iShow].text = lineData.Name;
                    m_TacticDesc[iShow].text = lineData.description;

                    int iHeroShow = 0;
                    for (int j = 0; j < lineData.Heros.Length; ++j)
                    {
                        ActorData hrData = ActorDataManager.Instance().GetActorData(lineData.Heros[j]);
                        if (hrData != null)
                        {
                            if (iHeroShow < m_TacticIcon[iShow].Count)
                            {
                                m_TacticIcon[iShow][iHeroShow].spriteName = hrData.m_Icon + "";
                                m_TacticIcon[iShow][iHeroShow].gameObject.SetActive(true);

                                ++iHeroShow;
                            }
                        }
                    }
                    for (int j = iHeroShow; j < m_TacticIcon[iShow].Count; ++j)
                    {
                        m_TacticIcon[iShow][j].gameObject.SetActive(false);
                    }

                    ++iShow;
                }
            }
        }
        for (int i = iShow; i < m_Tactics.Count; ++i)
        {
            m_Tactics[i].gameObject.SetActive(false);

            m_TacticTittle[i].transform.parent.gameObject.SetActive(false);
        }

        /// 宿命
        /// 装备宿命
        EquipStarUpSkillData dataSMEquip = CardEquipDataManager.Instance().GetStarUpSkill(pData.m_ID);
        // Slot 0 is the equipment destiny taken from the hero's star-up skill.
        if (dataSMEquip == null)
        {
            m_SuMings[0].text = "need cehua";
            m_SuMingTittle[0].text = "need cehua";
            m_SuMingDesc[0].text = "nedd_cehua";
        }
        else
        {
            m_SuMings[0].text = dataSMEquip.m_Name;

            m_SuMingTittle[0].text = dataSMEquip.m_Name;
            m_SuMingDesc[0].text = dataSMEquip.m_Des;
        }
        /// 星级宿命
        for (int i = 0; i < 2; ++i)
        {
            // Slots 1 and 2 show the first two entries of m_StarInitDatas by position; the hero ID
            // is not used for them.
            CardEquipStarInitData dataSMStar = CardEquipDataManager.Instance().m_StarInitDatas[i];
            
            m_SuMings[1 + i].text = dataSMStar.m_Name;

            m_SuMingTittle[1 + i].text = dataSMStar.m_Name;
            m_SuMingDesc[1 + i].text = dataSMStar.m_Des;
        }
        /// 觉醒宿命
        for (int i = 0; i < 3; ++i)
        {
            int iShow2 = 3 + i;
            // Slots 3 to 5 show this hero's awakening destinies for levels 1 to 3.
            ActorDestiny dataSMAwake = ActorDataManager.Instance().GetActorDestiny(pData.m_ID, i + 1);
            if (dataSMAwake == null)
            {
                m_SuMings[iShow2].text = "need cehua";
                m_SuMingTittle[iShow2].text = "need cehua";
                m_SuMingDesc[iShow2].text = "need cehua";
            }
            else
            {
                m_SuMings[iShow2].text = dataSMAwake.m_Name;

                m_SuMingTittle[iShow2].text = dataSMAwake.m_Name;
                // The description is built as TextIndex.JueXing2, then the member names, then ", "
                // and the attribute name and value.
                string sMem = TextIndex.JueXing2;                
                for (int j = 0; j < dataSMAwake.m_Members.Length; ++j)
                {
                    int memID = dataSMAwake.m_Members[j];
                    // A non-positive member ID ends the list, so later entries are ignored.
                    if (memID <= 0)
                    {
                        break;
                    }

                    string sSMMem = string.Empty;
                        ActorData memActorData = ActorDataManager.Instance().GetActorData(memID);
                        if (memActorData != null)
                        {
                            sSMMem = memActorData.m_Name + " ";
                        }

                        // Each name, with its trailing space, is wrapped in NGUI color markup: one
                        // color when LevelSelectDataManager has no entry for the member ID and
                        // another when it has one. Unknown actors contribute an empty colored
                        // span.
                        if (LevelSelectDataManager.Instance().GetLevelSelectDatabyTID(memID) == null)
                        {
                            sSMMem = "[999999]" + sSMMem + "[-]";
                        }
                        else
                        {
                            sSMMem = "[ECA22B]" + sSMMem + "[-]";
                        }
                    
                    sMem += sSMMem; 
                }
                // The separator is added even when no member name was appended.
                sMem += ", ";
                sMem += (UtilTools.GetProName(dataSMAwake.m_att, false) + UtilTools.GetProValue(dataSMAwake.m_att, dataSMAwake.m_attValue, false, false, true, false));
                m_SuMingDesc[iShow2].text = sMem;
            }
        }
    }

}
