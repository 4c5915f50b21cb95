/*
 * Fills three tabs of the hero screen: destiny and star-up bonuses, team line-up formations, and
 * the quality-upgrade (evolution) panel with its result popup. Each refresh reads the selected
 * hero from m_CurActorData, m_CurSlectData and m_HeroDetail and writes NGUI labels and sprites
 * that the Init methods cached from the view hierarchy, so each Init must run before its matching
 * refresh. The evolution refresh and its two helpers share the UpQulityState field; the last check
 * to write it decides what OnClickEvolutionButton does. Colored text uses NGUI inline markup,
 * "[rrggbb]" to start a color and "[-]" to end it.
 */
using UnityEngine;

/// <summary>
/// 名将武将副ui
/// </summary>
public partial class HeroUI : BaseUI
{
    #region 宿命类
    /// <summary>
    /// Fills the six destiny slots: 0 to 2 are actor destinies with ids 1 to 3, slot 3 is the
    /// star-up skill tied to equipment slot 0, and slots 4 and 5 come from the first two star-init
    /// entries. An active bonus shows its equipment or member names in "[ECA22B]"; an inactive one
    /// shows them in "[999999]" grey.
    /// </summary>
    private void FreshHeroSuming()
    {
        EquipStarUpSkillData starUpSkill = CardEquipDataManager.Instance().GetStarUpSkill(m_CurActorData.m_ID);
        if (starUpSkill == null)
        {
            m_SuMingTitles[3].text = "None";
        }
        else
        {
            m_SuMingTitles[3].text = starUpSkill.m_Name;
        }
        // The slot is first drawn as inactive and switched on below only when a star-up skill
        // exists and equipment slot 0 has at least one star.
        RefreshSuMingLabel(m_SuMingTitles[3], m_SuMingFlags2[3], false);
        bool isStarUp = false;
        if (starUpSkill != null)
        {
            MHeroEquipItem equip = m_CurSlectData.m_Equip[0];
            if (equip != null && equip.star > 0)
            {
                isStarUp = true;
            }
        }
        if (isStarUp)
        {
            RefreshSuMingLabel(m_SuMingTitles[3], m_SuMingFlags2[3], true);
        }
        // m_Des is reused as a scratch buffer for every slot below, so each branch rebuilds it
        // from a TextIndex prefix rather than appending to the old value.
        string m_Des = TextIndex.JueXing1;
        if (starUpSkill == null)
        {
            m_Des = string.Empty;
        }
        else
        {
            string equipName = CardEquipDataManager.Instance().GetShowData(m_CurActorData.m_ID, 1).GetEquipName(0) + ",";
            if (isStarUp)
            {
                m_Des = m_Des + "[ECA22B]" + equipName + "[-]" + starUpSkill.m_Des;
            }
            else
            {
                m_Des = m_Des + "[999999]" + equipName + "[-]" + starUpSkill.m_Des;
            }
        }
        m_SumingDeses[3].text = m_Des;
        // Each slot is reset to inactive with empty text before checking its entry, so a null
        // entry leaves the slot blank rather than showing the previous hero's data.
        for (int i = 0; i < 2; i++)
        {
            CardEquipStarInitData starInit = CardEquipDataManager.Instance().m_StarInitDatas[i];
            int pos = i + 4;
            RefreshSuMingLabel(m_SuMingTitles[pos], m_SuMingFlags2[pos], false);
            m_SumingDeses[pos].text = string.Empty;
            if (starInit != null)
            {
                m_SuMingTitles[pos].text = starInit.m_Name;
                // m_Pos picks which equipment slot this bonus depends on; the bonus counts as
                // active only when that item exists and has star > 0.
                MHeroEquipItem equip = m_CurSlectData.m_Equip[starInit.m_Pos];
                string equipName = CardEquipDataManager.Instance().GetShowData(m_CurActorData.m_ID, 1).GetEquipName(starInit.m_Pos) + ",";
                m_Des = TextIndex.JueXing1;
                if (equip != null && equip.star > 0)
                {
                    RefreshSuMingLabel(m_SuMingTitles[pos], m_SuMingFlags2[pos], true);
                    m_Des = m_Des + "[ECA22B]" + equipName + "[-]" + starInit.m_Des;
                }
                else
                {
                    m_Des = m_Des + "[999999]" + equipName + "[-]" + starInit.m_Des;
                }
                m_SumingDeses[pos].text = m_Des;
            }
        }
        // Slots 0 to 2 are active when the selected hero's destiny list contains the 1-based
        // destiny id, e.g. slot 1 is lit if m_DestinyList holds 2.
        for (int i = 0; i < 3; i++)
        {
            int pos = i;
            if (m_CurSlectData.m_DestinyList.Contains(i + 1))
            {
                RefreshSuMingLabel(m_SuMingTitles[pos], m_SuMingFlags2[pos], true);
            }
            else
            {
                RefreshSuMingLabel(m_SuMingTitles[pos], m_SuMingFlags2[pos], false);
            }
            int id = i + 1;
            ActorDestiny actorDestiny = ActorDataManager.Instance().GetActorDestiny(m_CurActorData.m_ID, id);
            if (actorDestiny == null)
            {
                m_SuMingTitles[pos].text = "None";
                m_SumingDeses[pos].text = "[ff0000]ce hua mei pei![-]";

            }
            else
            {
                m_SuMingTitles[pos].text = actorDestiny.m_Name;

                m_Des = TextIndex.JueXing2;
                // The member array is read until the first id that is zero or negative, so later
                // entries after a zero are ignored. A member is highlighted when a LevelSelectData
                // exists for that id and greyed otherwise; a member with no ActorData still adds
                // its color tags but no name.
                for (int j = 0; j < actorDestiny.m_Members.Length; j++)
                {
                    int member = actorDestiny.m_Members[j];
                    if (member <= 0)
                    {
                        break;
                    }
                    string add = "";
                    ActorData actorData = ActorDataManager.Instance().GetActorData(member);
                    if (actorData != null)
                    {
                        add = actorData.m_Name + " ";
                    }
                    LevelSelectData levelSelect = LevelSelectDataManager.Instance().GetLevelSelectDatabyTID(member);
                    if (levelSelect == null)
                    {
                        add = "[999999]" + add + "[-]";
                    }
                    else
                    {
                        add = "[ECA22B]" + add + "[-]";
                    }
                    m_Des += add;
                }
                m_Des += ", ";
                // Appends the bonus attribute name and its formatted value after the member list,
                // e.g. "members, attack +50".
                m_Des = m_Des + UtilTools.GetProName(actorDestiny.m_att, false)
                    + UtilTools.GetProValue(actorDestiny.m_att, actorDestiny.m_attValue, false, false, true, false);

                m_SumingDeses[pos].text = m_Des;
            }
        }
    }
    #endregion
    #region 阵型类
    /// <summary>
    /// Caches the tactics tab: ten formation rows named "0" to "9" under TacticsColider, each with
    /// five heads whose Bg child gets the click handler. HeroGroudList must hold at least ten
    /// entries.
    /// </summary>
    void InitTacticsContents()
    {
        m_TopObj = m_HeroViews[TACTICS].transform.FindChild("TacticsColider");
        m_DesPanel = m_HeroViews[TACTICS].transform.FindChild("DesPanel");
        m_Pos = m_DesPanel.transform.FindChild("Pos").GetComponent<UILabel>();
        m_Character = m_DesPanel.transform.FindChild("Character").GetComponent<UILabel>();
        {
            for (int i = 0; i < 10; i++)
            {
                HeroGroudList[i] = m_TopObj.transform.FindChild(i.ToString());
                Transform m_Head = HeroGroudList[i].FindChild("GroupHead");
                for (int j = 0; j < 5; j++)
                {
                    UIEventListener.Get(m_Head.FindChild(j + "/Bg").gameObject).onClick = OnClickTactics;
                }
            }
        }
    }

    /// <summary>
    /// 单击打开武将界面
    /// </summary>
    /// <param name="go"></param>
    private void OnClickTactics(GameObject go)
    {
        // The clicked object's name must parse as an integer or int.Parse throws; it is passed to
        // ShowSourceUI with a count of 0.
        int localID = int.Parse(go.name);
        UIManager.Instance().ShowSourceUI(localID, 0);
        AudioManager.Instance().PlayUIAudio("ButtonOK");
    }
    /// <summary>
    /// Shows one formation row for each line-up of the current hero, up to HeroGroudCount, and
    /// hides the remaining rows. With no line-up array the whole formation area is hidden, but the
    /// description label and scroll reset below still run.
    /// </summary>
    private void HeroGroupInit()
    {
        if (m_HeroDetail.m_LinUps != null)
        {
            for (int i = 0; i < HeroGroudCount; i++)
            {
                if (i < m_HeroDetail.m_LinUps.Length)
                {
                    if (i < m_HeroDetail.m_LinUps.Length)
                    {
                        CurHeroGroupInit(HeroGroudList[i], i);
                    }
                    else
                    {
                        m_GroupHead = HeroGroudList[i].FindChild("GroupHead");
                        for (int i2 = 0; i2 < MAX_GNUM; i2++)
                        {
                            m_GroupHead.GetChild(i2).gameObject.SetActive(false);
                        }
                        UILabel m_GroupContents = HeroGroudList[i].FindChild("GroupContents").GetComponent<UILabel>();
                        m_GroupContents.text = string.Empty;
                        m_GroupContents = HeroGroudList[i].FindChild("GroupContents2").GetComponent<UILabel>();
                        m_GroupContents.text = string.Empty;
                    }
                    HeroGroudList[i].gameObject.SetActive(true);
                }
                else
                {
                    HeroGroudList[i].gameObject.SetActive(false);
                }
            }
            m_TopObj.gameObject.SetActive(true);
        }
        else
        {
            m_TopObj.gameObject.SetActive(false);
        }
        m_Pos.text = HeroUIData.s_HeroData.m_Des;

        // Resets the tab's clip offset and position so the scroll view opens at its start each
        // time formations are rebuilt.
        m_HeroViews[TACTICS].GetComponent<UIPanel>().clipOffset = Vector2.zero;
        m_HeroViews[TACTICS].transform.localPosition = new Vector3(-32f, 0, 0f);
    }

    /// <summary>
    /// Draws one formation row. _GroupQulity starts at 10 and is lowered by CheckCurHeadPanel to
    /// the lowest quality among the line-up's heroes, or to 0 if any hero is not owned; that value
    /// then colors the title and scales the bonus values.
    /// </summary>
    private void CurHeroGroupInit(Transform m_CurHeroGroud, int m_Index)
    {
        _GroupQulity = 10;
        m_GroupHead = m_CurHeroGroud.FindChild("GroupHead");
        for (int i = 0; i < MAX_GNUM; i++)
        {
            CheckCurHeadPanel(m_GroupHead, m_Index, i);
        }
        Color colo = UtilTools.GetQualityColor(_GroupQulity);
        string m_Color = "[" + UtilTools.EncodeColor(colo) + "]";
        UILabel m_GroupContents = m_CurHeroGroud.transform.FindChild("GroupContents").GetComponent<UILabel>();
        m_GroupContents.text = m_HeroDetail.m_LinUps[m_Index].Name;
        m_GroupContents.color = UtilTools.GetQualityColor(_GroupQulity);
        m_GroupContents = m_CurHeroGroud.transform.FindChild("GroupContents2").GetComponent<UILabel>();
        string m_Des = "[a7c2c2]" + m_HeroDetail.m_LinUps[m_Index].description;

        float num;
        // Attribute types 0 and 255 mean no bonus, so the "[a]" placeholder stays in the text.
        // Otherwise value = base + extra × group quality; e.g. base 100, extra 5 and group quality
        // 3 give 115, shown in the quality color and followed by "[ffff00]".
        if (m_HeroDetail.m_LinUps[m_Index].attTypes[0] > 0 && m_HeroDetail.m_LinUps[m_Index].attTypes[0] != 255)
        {
            num = m_HeroDetail.m_LinUps[m_Index].attValues[0] + m_HeroDetail.m_LinUps[m_Index].attExValue[0] * _GroupQulity;
            string m_Value = UtilTools.GetProValue(m_HeroDetail.m_LinUps[m_Index].attTypes[0], num, false, true);
            m_Des = m_Des.Replace("[a]", m_Color + m_Value + "[ffff00]");
        }
        if (m_HeroDetail.m_LinUps[m_Index].attTypes[1] > 0 && m_HeroDetail.m_LinUps[m_Index].attTypes[1] != 255)
        {
            num = m_HeroDetail.m_LinUps[m_Index].attValues[1] + m_HeroDetail.m_LinUps[m_Index].attExValue[1] * _GroupQulity;
            string m_Value = UtilTools.GetProValue(m_HeroDetail.m_LinUps[m_Index].attTypes[1], num, false, true);
            m_Des = m_Des.Replace("[b]", m_Color + m_Value + "[ffff00]");
        }
        m_GroupContents.text = m_Des;
    }

    /// <summary>
    /// Sets up one head slot of a formation row and returns false only when the slot transform is
    /// missing. Heads beyond the line-up's hero count are hidden. For owned heroes the background
    /// shows their quality and the group quality drops to the lowest seen; an unowned hero is
    /// dimmed to a third of full brightness and forces group quality to 0.
    /// </summary>
    private bool CheckCurHeadPanel(Transform _CurHeroGroud, int _LineUp_Index, int _HeroIndex)
    {
        Transform trans = _CurHeroGroud.FindChild(_HeroIndex.ToString());
        UISprite header;
        LevelSelectData actorLevelSelectData = null;
        if (trans != null)
        {
            header = trans.GetChild(0).GetComponent<UISprite>();
            if (_HeroIndex < m_HeroDetail.m_LinUps[_LineUp_Index].Heros.Length)
            {
                ActorData actorData = ActorDataManager.Instance().GetActorData(m_HeroDetail.m_LinUps[_LineUp_Index].Heros[_HeroIndex]);
                UISprite img = trans.GetComponent<UISprite>();
                img.spriteName = actorData.m_Icon.ToString();
                trans.gameObject.SetActive(true);
                // The background sprite object is renamed to the actor's piece id, so its name
                // carries that id for click handlers that parse object names.
                header.name = actorData.m_PieceID.ToString();
                actorLevelSelectData = LevelSelectDataManager.Instance().GetAllLevelSelectData(m_HeroDetail.m_LinUps[_LineUp_Index].Heros[_HeroIndex]);
                if (actorLevelSelectData != null)
                {
                    img.color = Color.white;
                    header.spriteName = UtilTools.GetHeadBGByQulity(actorLevelSelectData.GetQulity());
                    if (_GroupQulity > actorLevelSelectData.GetQulity())
                    {
                        _GroupQulity = actorLevelSelectData.GetQulity();
                    }
                }
                else
                {
                    img.color = Color.white * 0.33f;
                    header.spriteName = "ItemBg_1";
                    _GroupQulity = 0;
                }

                // Turning the object off and on again fires Unity's OnDisable and OnEnable, so
                // NGUI widgets re-register with their panel after the sprite changes above.
                trans.gameObject.SetActive(false);
                trans.gameObject.SetActive(true);
            }
            else
            {
                trans.gameObject.SetActive(false);
            }
            return true;
        }
        else
        {
            return false;
        }
    }
    #endregion
    #region 进阶类
    /// <summary>
    /// Caches the evolution tab's widgets and builds four material slots named "0" to "3". The gray
    /// icon, count label, plus sign and fly icon of each slot are moved under shared Gray, Level,
    /// add and Fly parents, so later code must reach them through the arrays, not through the
    /// slot's own children.
    /// </summary>
    public void InitHeroQulity()
    {
        HeroUI_BodyButton = this.transform.FindChild("Target");
        Transform m_QulityHead = m_HeroViews[QULITY].transform.FindChild("Bottom");
        BuildingLevelLabel = m_QulityHead.transform.FindChild("BuildingLevel/Label").GetComponent<UILabel>();
        BuildingLevelContents = m_QulityHead.transform.FindChild("BuildingLevel/Contents").GetComponent<UILabel>();
        BuildingLevel = m_QulityHead.transform.FindChild("BuildingLevel").gameObject;
        HeroLevelLabel = m_QulityHead.transform.FindChild("HeroLevel/Label").GetComponent<UILabel>();
        HeroLevelContents = m_QulityHead.transform.FindChild("HeroLevel/Contents").GetComponent<UILabel>();
        HeroLevelObj = m_QulityHead.transform.FindChild("HeroLevel").gameObject;
        EvolutionPanel = m_QulityHead.transform.FindChild("EffectPanel").gameObject.GetComponent<UIPanel>();
        EvolutionPanel.clipping = UIDrawCall.Clipping.None;
        EvolutionButton = EvolutionPanel.transform.FindChild("QulityUpButton").gameObject;
        EvolutionRedPoint = EvolutionPanel.transform.FindChild("RedPoint").gameObject;
        EvolutionRedPoint.SetActive(false);
        EvolutionLabel = EvolutionButton.transform.FindChild("Label").GetComponent<UILabel>();
        UIEventListener.Get(EvolutionButton).onClick = OnClickEvolutionButton;
        Transform m_QulityMiddle = m_HeroViews[QULITY].transform.FindChild("Equips");
        m_QulityTip = m_QulityMiddle.FindChild("Tip").GetComponent<UILabel>();
        m_GrayPanel = m_QulityMiddle.FindChild("Gray");
        m_LevelPanel = m_QulityMiddle.FindChild("Level");
        m_AddPanel = m_QulityMiddle.FindChild("add");
        Transform m_FlyNode = m_QulityMiddle.FindChild("Fly");
        for (int i = 0; i < 4; i++)
        {
            GameObject qulity = m_QulityMiddle.FindChild(i + "").gameObject;
            UIEventListener.Get(qulity).onClick = OnClickGoods;
            m_QulityS[i] = qulity;
            m_QulityIcons[i] = qulity.transform.FindChild("Icon").GetComponent<UISprite>();
            m_QulityGrayIcons[i] = qulity.transform.FindChild("Icon2").GetComponent<UISprite>();
            m_QulityGrayIcons[i].transform.parent = m_GrayPanel;
            m_QulityBgs[i] = qulity.transform.FindChild("Quality").GetComponent<UISprite>();
            m_QulityCounts[i] = qulity.transform.FindChild("Level").GetComponent<UILabel>();
            m_QulityCounts[i].transform.parent = m_LevelPanel;
            m_QulityAdds[i] = qulity.transform.FindChild("add").gameObject;
            m_QulityAdds[i].transform.parent = m_AddPanel;
            m_QulityLocks[i] = qulity.transform.FindChild("Bg").gameObject;
            m_FlyIcons[i] = qulity.transform.FindChild("Icon3").GetComponent<UISprite>();
            // Each fly icon gets a HeroEquipFlyUI component added at runtime and starts
            // deactivated.
            m_QFlys[i] = m_FlyIcons[i].gameObject.AddComponent<HeroEquipFlyUI>();
            m_QFlys[i].transform.parent = m_FlyNode;
            m_QFlys[i].DeActive();
        }
        m_NeedMoneyL = m_QulityHead.transform.FindChild("Money/Label").GetComponent<UILabel>();
    }
    private void OnClickGoods(GameObject _G)
    {
        // Both arrays are null when the hero is at max quality, so material clicks then do
        // nothing.
        if (m_GoodsIDs == null || m_GoodsCounts == null)
        {
            return;
        }
        // The slot's object name is its index into the goods arrays, so names must stay "0" to
        // "3".
        int Qulity_index = int.Parse(_G.name);
        UIManager.Instance().ShowSourceUI(m_GoodsIDs[Qulity_index], m_GoodsCounts[Qulity_index]);
    }
    /// <summary>
    /// Puts a material slot into its locked look: only the lock background is shown and the quality
    /// frame is reset to the plain "ItemBg_1".
    /// </summary>
    private void SetQulityGoodsLock(int i)
    {
        m_QulityIcons[i].gameObject.SetActive(false);    //物品图标 
        m_FlyIcons[i].gameObject.SetActive(false);       //飞行图标
        m_QulityGrayIcons[i].gameObject.SetActive(false); //灰色物品图标
        m_QulityLocks[i].gameObject.SetActive(true);     //锁的大背景
        m_QulityCounts[i].gameObject.SetActive(false);   //物品数目文字
        m_QulityBgs[i].spriteName = "ItemBg_1";    //小物品背景品质
        m_QulityAdds[i].gameObject.SetActive(false);  //+-符号图标
    }

    /// <summary>
    /// Rebuilds the evolution tab and computes UpQulityState: 0 ready, 1 materials short, 2
    /// building not built, 3 hero level too low, 4 max quality, 5 building level too low, 6 not
    /// enough gold. The checks run in that order and each overwrites the last, so the latest failed
    /// check wins; e.g. short materials and a low hero level leave state 3, and lacking gold always
    /// ends with 6.
    /// </summary>
    private void FreshQulityPanel()
    {
        UpQulityState = 0;
        int Qulityid = m_CurSlectData.GetQulity();
        // A quality of 18 or higher is treated as maximum: all four slots are locked, level and
        // building rows hidden and the cost shown as "0".
        if (Qulityid >= 18)
        {
            m_GoodsIDs = null;
            m_GoodsCounts = null;
            for (int i = 0; i < 4; i++)
            {
                SetQulityGoodsLock(i);
            }
            UpQulityState = 4;
            m_QulityTip.text = TextIndex.MAX_QULITY_HERO;
            FreshHeroLevelInfo(true);
            FreshBuildAndLevelInfo(true);
            m_NeedMoneyL.text = "0";
        }
        else
        {
            // The quality data is indexed by the current quality, so this entry holds the cost of
            // reaching the next step; m_QulityDatas needs more entries than the highest quality
            // below 18.
            ActorQulityData m_NextQulityData = m_CurActorData.m_QulityDatas[Qulityid];
            m_GoodsIDs = m_NextQulityData.m_QupGoods;
            m_GoodsCounts = m_NextQulityData.m_QupGoodsCount;
            m_NeedLevel = m_NextQulityData.m_LimitHeroLevel;
            m_NeedMoney = m_NextQulityData.m_NeedMoney;
            for (int i = 0; i < 4; i++)
            {
                int GoodsID = m_GoodsIDs[i];                //物品ID
                int GoodsCount = m_GoodsCounts[i];          //物品数目
                goods_base baseData = DataManager.Instance().GetGoodsFromID(GoodsID);

                // A goods id with no base data, such as an empty entry, shows as a locked slot and
                // does not affect the state.
                if (baseData == null)
                {
                    SetQulityGoodsLock(i);
                    continue;
                }
                else
                {
                    m_QulityGrayIcons[i].spriteName = baseData.imageId.ToString();
                    m_QulityIcons[i].spriteName = baseData.imageId.ToString();
                    m_FlyIcons[i].spriteName = baseData.imageId.ToString();
                    m_QulityCounts[i].gameObject.SetActive(true);
                    m_QulityCounts[i].text = baseData.countNumber.ToString() + "/" + GoodsCount;
                    m_QulityBgs[i].gameObject.SetActive(true);
                    m_QulityBgs[i].spriteName = UtilTools.GetItemBGByQulity(baseData.qualityType);
                    m_QulityLocks[i].gameObject.SetActive(false);
                    m_FlyIcons[i].gameObject.SetActive(false);
                    // Short materials show the gray icon, a plus sign and a gray "owned/needed"
                    // count, e.g. "3/5".
                    if (baseData.countNumber < GoodsCount)
                    {
                        UpQulityState = 1;
                        m_QulityGrayIcons[i].gameObject.SetActive(true);
                        m_QulityIcons[i].gameObject.SetActive(false);
                        m_QulityAdds[i].gameObject.SetActive(true);
                        m_QulityCounts[i].color = Color.gray;
                    }
                    else
                    {
                        m_QulityGrayIcons[i].gameObject.SetActive(false);
                        m_QulityIcons[i].gameObject.SetActive(true);

                        m_QulityAdds[i].gameObject.SetActive(false);
                        m_QulityCounts[i].color = Color.white;
                    }
                }
            }
            FreshHeroLevelInfo();
            FreshBuildAndLevelInfo();
            m_NeedMoneyL.text = m_NeedMoney.ToString();
            if (m_NeedMoney > HeroData.s_heroData.m_Gold)
            {
                m_NeedMoneyL.color = Color.red;
                UpQulityState = 6;
            }
            else
            {
                m_NeedMoneyL.color = Color.yellow;
            }
            /// 检查是否有技能和品质相关
            bool tRet = false;
            string tSkillName = string.Empty;
            // Looks for the first skill whose required quality equals the next quality; its name
            // is appended to the tip so the player sees which skill the upgrade unlocks.
            for (int jj = 0; jj < m_CurActorData.m_SkillNeedQualitys.Length; ++jj)
            {
                if (m_CurActorData.m_SkillNeedQualitys[jj] == Qulityid + 1)
                {
                    int id = m_CurActorData.m_Skills[jj];
                    SkillDataBase skillData = SkillDataManager.Instance().GetSkillData(id);
                    if (skillData != null)
                    {
                        tSkillName = skillData.m_SkillName;
                        tRet = true;
                        break;
                    }
                }
            }

            if (tRet == true)
            {
                m_QulityTip.text = TextIndex.QulityUp_LevelUp + " " + UtilTools.GetQulityColorName(Qulityid + 1) + TextIndex.QulityUp_LevelUp3 + UtilTools.GetQulityColorStr(Qulityid + 1) + tSkillName + "[-]";
            }
            else
            {
                m_QulityTip.text = TextIndex.QulityUp_LevelUp + " " + UtilTools.GetQulityColorName(Qulityid + 1) + TextIndex.QulityUp_LevelUp2;
            }

        }
        // Only the ready state lights the red point and switches the effect panel to the
        // LightAnimate clipping used for the highlight.
        if (UpQulityState == 0)
        {
            EvolutionRedPoint.SetActive(true);
            EvolutionPanel.clipping = UIDrawCall.Clipping.LightAnimate;
            EvolutionRedPoint.SetActive(true);
        }
        else
        {
            EvolutionPanel.clipping = UIDrawCall.Clipping.None;
            EvolutionRedPoint.SetActive(false);
        }
        EvolutionPanel.gameObject.SetActive(false); //效果面板不刷新UIPanel.Layer
        EvolutionPanel.gameObject.SetActive(true);
    }
    /// <summary>
    /// With isMax the hero level row is hidden; otherwise the required level is shown in red and
    /// UpQulityState set to 3 when the hero's level is below it.
    /// </summary>
    private void FreshHeroLevelInfo(bool isMax = false)
    {
        if (isMax == true)
        {
            HeroLevelObj.SetActive(false);
            HeroLevelLabel.gameObject.SetActive(false);
            HeroLevelContents.gameObject.SetActive(false);
        }
        else if (m_CurSlectData.GetLevel() < m_NeedLevel)
        {
            UpQulityState = 3;
            HeroLevelLabel.color = UtilTools.COLOR_Build_Disable;
            HeroLevelContents.text = UtilTools.GetLevelString(m_NeedLevel); ;
            HeroLevelContents.color = UtilTools.COLOR_RED;
        }
        else
        {
            HeroLevelLabel.color = UtilTools.COLOR_Build_Enbale;
            HeroLevelContents.text = UtilTools.GetLevelString(m_NeedLevel); ;
            HeroLevelContents.color = UtilTools.COLOR_WRITE;
        }
    }
    private void FreshBuildAndLevelInfo(bool isMax = false)
    {

        // The building row appears only when not maxed and the hero needs a building. m_CurCount
        // of 0 means none built, which gives state 2; a built building below the required level
        // gives state 5. The level is read from TouchManager, not from BuildData.
        if (!isMax && m_HeroDetail.m_NeedBuildingID != 0)
        {
            BuildData buildData = BuildDataManager.Instance().GetBuildData(m_HeroDetail.m_NeedBuildingID);
            int buildingLevel = TouchManager.sTouchManager.GetCurBuildLevel(buildData.m_BuildID);
            if (buildData.m_CurCount == 0)
            {
                BuildingLevelLabel.color = UtilTools.COLOR_Build_Disable;
                BuildingLevelLabel.text = buildData.m_BuildName;
                BuildingLevelContents.text = UtilTools.GetLevelString(m_HeroDetail.m_NeedBuildingLevel);
                BuildingLevelContents.color = UtilTools.COLOR_RED;
                UpQulityState = 2;
            }
            else if (buildingLevel < m_HeroDetail.m_NeedBuildingLevel)
            {
                BuildingLevelLabel.color = UtilTools.COLOR_Build_Disable;
                BuildingLevelLabel.text = buildData.m_BuildName;
                BuildingLevelContents.text = UtilTools.GetLevelString(m_HeroDetail.m_NeedBuildingLevel);
                BuildingLevelContents.color = UtilTools.COLOR_RED;
                UpQulityState = 5;
            }
            else
            {
                BuildingLevelLabel.color = UtilTools.COLOR_Build_Enbale;
                BuildingLevelLabel.text = buildData.m_BuildName;
                BuildingLevelContents.text = UtilTools.GetLevelString(m_HeroDetail.m_NeedBuildingLevel);
                BuildingLevelContents.color = UtilTools.COLOR_WRITE;
            }
            BuildingLevelLabel.transform.gameObject.SetActive(true);
            BuildingLevelContents.transform.gameObject.SetActive(true);
            BuildingLevel.SetActive(true);

        }
        else
        {
            BuildingLevel.SetActive(false);
            BuildingLevelLabel.transform.gameObject.SetActive(false);
            BuildingLevelContents.transform.gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// 等级不足时的回调函数
    /// </summary>
    /// <param name="id"></param>
    public void HandleMessageLevelUp(int id)
    {
        // The handler removes itself from clickEvent, so each subscription made by the evolution
        // button fires once.
        ConfirmationUI.sConfirmationUI.clickEvent -= HandleMessageLevelUp;
    }
    /// <summary>
    /// 点击进化按钮
    /// </summary>
    /// <param name="Button"></param>
    private void OnClickEvolutionButton(GameObject Button)
    {
        // The click sound plays even while the quality effect is showing, but the click is then
        // ignored.
        AudioManager.Instance().PlayUIAudio("ButtonOK");
        if (isShowQulityEffect)
        {
            return;
        }
        // The upgrade request is sent when everything is ready, or when only materials are short
        // and the hero's level has reached the open level of the QUPFORMONEY switch. In every
        // other state a tip or confirmation explains the blocking requirement.
        if (UpQulityState == 0 ||
            (UpQulityState == 1 && DataManager.GetAppSwitchOpenLevel(DataManager.APP_SWITCH_TYPE.QUPFORMONEY) <= HeroData.s_heroData.m_Level))
        {
            MessageSendManager.Instance().SendProto251(HeroUIData.s_HeroInfo.m_CaseID);
            AudioManager.Instance().PlayNormalAudio("QualityUp");
        }
        else if (UpQulityState == 4)
        {
            ShowTipString(TextIndex.HEROEQUIPUI_873_0);
        }
        else if (UpQulityState == 1)
        {
            ShowTipString(TextIndex.HEROEQUIPUI_885_0);
        }
        else if (UpQulityState == 2)
        {
            // Each confirmation handler is added just before Show; it must remove itself when
            // called or later confirmations would call it again.
            ConfirmationUI.sConfirmationUI.clickEvent += HandleMessageBuild;
            ConfirmationUI.sConfirmationUI.Show(ConfirmationType.OK_And_Canel, TextIndex.HEROEQUIPUI_859_0, 0);
        }
        else if (UpQulityState == 3)
        {
            ConfirmationUI.sConfirmationUI.clickEvent += HandleMessageLevelUp;
            ConfirmationUI.sConfirmationUI.Show(ConfirmationType.OK_And_Canel, TextIndex.HEROEQUIPUI_859_1, 0);
        }
        else if (UpQulityState == 5)
        {
            ConfirmationUI.sConfirmationUI.clickEvent += HandleMessageUpgrade;
            ConfirmationUI.sConfirmationUI.Show(ConfirmationType.OK_And_Canel, TextIndex.HEROEQUIPUI_864_0, 0);
            ///建筑等级不足
        }
        else if (UpQulityState == 6)
        {
            ShowTipString(TextIndex.HEROUIGLYPHSCHUANCHENG_309_0);
            ///金钱不足
        }
    }
    #endregion

    #region 品质面板

    /// <summary>
    /// Saves HP, including extra HP, and combat power into static fields on HeroUIData before an
    /// upgrade, so the values stay available after this hero's data changes.
    /// </summary>
    private void BackupQualityBefore()
    {
        HeroUIData.ImproQuality_Hp = m_HeroDetail.m_Hp + m_HeroDetail.m_ExtHp;
        HeroUIData.ImproQuality_Comat = m_HeroDetail.m_FightingCapacity;
    }

    /// <summary>
    /// Caches the widgets of the quality-upgrade result popup under ImproPanelObj, which must
    /// already be set. The tweens on BlackBg/World and BlackBg/WorldEff are stored for the popup's
    /// title animation, and clicking the black background calls OnClickQualityBlackBg.
    /// </summary>
    private void InitImproPanelQuality()
    {
        ImproPanelQuality = ImproPanelObj.FindChild("Quality");
        QualityBlackBg = ImproPanelQuality.FindChild("Panel/BlackBg");
        QualityTitle = ImproPanelQuality.FindChild("Title").GetComponent<UILabel>();

        UIEventListener _tblackBQ = UIEventListener.Get(QualityBlackBg.gameObject);
        _tblackBQ.onClick = OnClickQualityBlackBg;

        QualityContents = ImproPanelQuality.FindChild("Contents");
        // 头部分
        QualityContentsHead = QualityContents.FindChild("Head");
        QualityCurLevelHead = QualityContentsHead.FindChild("CurLevelHead").GetComponent<UISprite>();
        QualityCurLevelHeadbg = QualityContentsHead.FindChild("CurLevelHead/bg").GetComponent<UISprite>();
        QualityNextLeveHead = QualityContentsHead.FindChild("NextLeveHead").GetComponent<UISprite>();
        QualityNextLeveHeadbg = QualityContentsHead.FindChild("NextLeveHead/bg").GetComponent<UISprite>();
        // 属性
        QualityContentsProperty = QualityContents.FindChild("Property");
        QualityFightingValue = QualityContentsProperty.FindChild("FightingValue");
        QualityFighting_CurLevel = QualityFightingValue.FindChild("CurLevel").GetComponent<UILabel>();
        QualityFighting_NextLevel = QualityFightingValue.FindChild("NextLevel").GetComponent<UILabel>();
        QualityLeftValue = QualityContentsProperty.FindChild("LeftValue");
        QualityLeft_CurLevel = QualityLeftValue.FindChild("CurLevel").GetComponent<UILabel>();
        QualityLeft_NextLevel = QualityLeftValue.FindChild("NextLevel").GetComponent<UILabel>();
        // 技能
        QualityNewSkill = QualityContents.FindChild("NewSkill");
        QualityNewSkillType = QualityNewSkill.FindChild("Type").GetComponent<UISprite>();
        // A QualityUpSkillScale component is added at runtime to the new-skill icon every time
        // this method runs.
        QualityNewSkillType.gameObject.AddComponent<QualityUpSkillScale>();
        QualityNewSkillQ = QualityNewSkillType.transform.FindChild("Bg").GetComponent<UISprite>();
        QulityTab = QualityNewSkill.FindChild("Tabel").GetComponent<UILabel>();
        QualityNewSkillName = QualityNewSkill.FindChild("NewSkillName").GetComponent<UILabel>();
        QualityNewSkillDes = QualityNewSkill.FindChild("Content").GetComponent<UILabel>();
        QualityWorldEffAlpha = ImproPanelQuality.FindChild("BlackBg/WorldEff").GetComponent<TweenAlpha>();
        QualityWorldEffScale = ImproPanelQuality.FindChild("BlackBg/WorldEff").GetComponent<TweenScale>();
        QualityWorldAlpha = ImproPanelQuality.FindChild("BlackBg/World").GetComponent<TweenAlpha>();
        QualityWorldScale = ImproPanelQuality.FindChild("BlackBg/World").GetComponent<TweenScale>();
    }

    #endregion
}
