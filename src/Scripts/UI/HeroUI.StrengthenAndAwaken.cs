/*
 * Drives two panels of the hero equipment window. One raises an equipment piece's level, and the
 * other shows and checks the cost of its next star. For the level panel, SetQiangHuaInfo picks one
 * of three views: a TuPo view when the level has reached its maximum, a gold-cost view for
 * positions below 4, or a material view for other positions. The Set*Info methods fill the shared
 * fields cost1/cost2, costType1/costType2, goodsEnough and selectedGoods, and the click handlers
 * read them, so a refresh must run for the current equipment before its buttons are used. Handlers
 * store m_LastEquipLevel before sending a request, and the OnMessage methods then animate from
 * that level with ShowQHEff, which ends by calling SetQiangHuaInfo again.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;

public partial class HeroUI : BaseUI
{
    /// <summary>
    /// Recolors both tab labels, swaps the tab background sprites and toggles each tab's "Sprite"
    /// child. The logo sprites depend on isQHTab and not on which transform is passed as active, so
    /// the caller must set isQHTab before calling or the logos will not match the tabs.
    /// </summary>
    private void ChangeTabState(Transform active, Transform deActive)
    {
        UILabel label = active.FindChild("Label").GetComponent<UILabel>();
        label.color = new Color(0.200f, 0.7529412f, 0.996078431f);

        label = deActive.FindChild("Label").GetComponent<UILabel>();
        label.color = new Color(0.16078432f, 0.21960784f, 0.24705882f);

        UISprite logoSprite = active.GetComponent<UISprite>();
        logoSprite.spriteName = "TabSelect";
        logoSprite = deActive.GetComponent<UISprite>();
        logoSprite.spriteName = "TabUnselect";

        logoSprite = active.FindChild("Logo").GetComponent<UISprite>();
        logoSprite.spriteName = !isQHTab ? "JueXingSelect" : "ChuiZiSelect";
        logoSprite = deActive.FindChild("Logo").GetComponent<UISprite>();
        logoSprite.spriteName = !isQHTab ? "ChuiZiUnselect" : "JueXingUnselect";

        active.FindChild("Sprite").gameObject.SetActive(true);
        deActive.FindChild("Sprite").gameObject.SetActive(false);
    }

    /// <summary>
    /// Shows the level panel with the star panel hidden and fills it through SetQiangHuaInfo.
    /// </summary>
    private void OpenQiangHuaView()
    {
        go_Window.SetActive(true);
        go_QiangHua.SetActive(true);
        go_JueXing.SetActive(false);

        AddLevelPanel.SetActive(false);
        m_AddEXPButton.SetActive(true);

        SetQiangHuaInfo();

        // The "Point" marker is shown only on the tab that is not open.
        go_QHTab1.transform.FindChild("Point").gameObject.SetActive(false);
        go_JXTab2.transform.FindChild("Point").gameObject.SetActive(true);

        // Hides the per-level particle objects that ShowQHEff turns on, so a reopened panel starts
        // without leftover effects.
        if (ps_QH != null)
        {
            for (int i = 0; i < ps_QH.Length; i++)
            {
                ps_QH[i].gameObject.SetActive(false);
            }
        }
    }

    private void SetQiangHuaInfo()
    {
        // Clearing this flag makes any running ShowQHEff coroutine stop at its next step, so a
        // stale animation frame cannot overwrite the values drawn here.
        isShowQHEff = false;
        if (m_CurEquipData == null) return;

        // Costs are reset before any lookup, so if the strength or quality data is missing below,
        // the click handlers see zero costs instead of values from a previously shown item.
        cost1 = 0;
        cost2 = 0;
        costType1 = 0;
        costType2 = 0;
        int maxStr = m_CurEquipData.GetStrengthMax();
        // Example: level 30 with a maximum of 30 selects the TuPo view, while level 29 selects one
        // of the normal views.
        bool isUpLimit = m_CurEquipData.level >= maxStr;
        bool isPos04 = m_CurEquipData.position < 4;
        CardEquipStrAttData strData = m_CurEquipData.GetStrengData();
        CardEquipQulityData quaData = m_CurEquipData.GetQulityData();
        if (strData == null || quaData == null) return;

        if (isUpLimit)
        {
            go_TuPo.SetActive(true);
            go_Pos04.SetActive(false);
            go_Pos56.SetActive(false);

            SetTuPoCost(quaData);
        }
        else
        {
            go_TuPo.SetActive(false);
            go_Pos04.SetActive(isPos04);
            go_Pos56.SetActive(!isPos04);

            if (isPos04)
            {
                // For positions below 4, a single gold price comes from the strength data,
                // computed with the actor's m_Food value.
                cost1 = strData.GetCastGold(m_CurActorData.m_Food);
                costType1 = (int)MONEY_TYPE.GOLD;
                SetCostLabel(lb_Cost04Pos, cost1, costType1, false);
            }
            else
            {
                // The material view starts at zero cost with blank slots; StrPreview fills them
                // after materials are chosen.
                lb_Cost56Pos.text = "0";

                if (m_StrMaterials != null)
                {
                    for (int i = 0; i < m_StrMaterials.Length; i++)
                    {
                        m_StrMaterials[i].Icon.spriteName = string.Empty;
                        m_StrMaterials[i].Quality.spriteName = UtilTools.GetItemBGByQulity(1, false);
                    }
                }
            }
        }

        Color qualityColor = UtilTools.GetQualityColor(m_CurEquipData.qulity);
        int center = UtilTools.GetQualityValue(m_CurEquipData.qulity);
        // Example: a quality value of 2 appends "+2" to the name, and a value of 0 or less appends
        // nothing.
        string equipCenter = center <= 0 ? string.Empty : "+" + center;

        lb_EquipName.text = m_CurSlectData.GetEquipName(m_CurEquipData.position, false) + equipCenter;
        lb_EquipName.color = qualityColor;

        // The bracketed hex is an NGUI color tag, so for example "12 / 40" shows the maximum in
        // grey.
        lb_EquipLevel.text = m_CurEquipData.level + " / [949494]" + maxStr;
        sp_EquipIcon.spriteName = m_CurSlectData.GetEquipIcon(m_CurEquipData.position, false);
        sp_EquipQuality.spriteName = UtilTools.GetHeadBGByQulity(m_CurEquipData.qulity);

        // Restores the normal scales, because ShowQHEff enlarges these labels by 1.2 while it
        // animates.
        lb_EquipLevel.transform.localScale = m_EquipLevelScale;
        lb_NormalProperty.transform.localScale = m_NormalPropertyScale;
        // The displayed attribute value is the strength level's base value plus the quality's
        // m_AttAdd.
        lb_NormalProperty.text = "[33C0FE]" + UtilTools.GetProName(strData.m_Att, false) + ":[FFFFFF]" +
                                    UtilTools.GetProValue(strData.m_Att, strData.m_AttValue + quaData.m_AttAdd, false, true);

        go_EquipExpBar.SetActive(!isPos04);
        if (!isPos04)
        {
            lb_EquipEXP.text = m_CurEquipData.exp + "/" + strData.m_UpExp;
            // The float casts avoid integer division; for example, 150 exp toward 300 gives a bar
            // value of 0.5.
            sl_EquipExpBar.value = (float)m_CurEquipData.exp / (float)strData.m_UpExp;
        }

        // At zero stars the first star's attributes are shown greyed, followed by the
        // HEROUI_JueXing text, as a preview.
        if (m_CurEquipData.star > 0)
        {
            lb_SpecialProperty.text = "[33C0FE]" + m_CurEquipData.GetStarAttsName(false) + ":[FFFFFF]" + m_CurEquipData.GetStarAtts(false);
        }
        else
        {
            lb_SpecialProperty.text = "[33C0FE]" + m_CurEquipData.GetStarAttsName(true) + ":[949494]" + m_CurEquipData.GetStarAtts(true) + TextIndex.HEROUI_JueXing;
        }

        for (int i = 0; i < sp_EquipStar.Length; i++)
        {
            // Lights the first `star` sprites and greys the rest; for example, star 2 with five
            // sprites gives two lit and three grey.
            sp_EquipStar[i].spriteName = (i < m_CurEquipData.star) ? "PurpleStar" : "PurpleStarGray";
        }
    }

    /// <summary>
    /// Fills the TuPo view. The text of lb_TPLevel doubles as the level gate: it is non-empty only
    /// when the hero level is too low, and OnClickTuPoButton treats non-empty text as a block. This
    /// method also sets cost1/cost2, their types and goodsEnough, which the TuPo button checks.
    /// </summary>
    private void SetTuPoCost(CardEquipQulityData quaData)
    {
        if (quaData.m_RoleLevel > HeroData.s_heroData.m_Level)
        {
            lb_TPLevel.text = TextIndex.TPLevel0 + quaData.m_RoleLevel + TextIndex.TPLevel1;
            sp_CostType1.gameObject.SetActive(false);
            sp_CostType2.gameObject.SetActive(false);
            sp_TuPoButton.color = Color.gray;
        }
        else
        {
            lb_TPLevel.text = string.Empty;
            sp_TuPoButton.color = Color.white;
            sp_CostType1.gameObject.SetActive(true);
            sp_CostType2.gameObject.SetActive(true);
        }

        // Reads indexes 0 and 1 of both cost arrays, so each quality entry must list at least two
        // currencies.
        cost1 = quaData.m_CastAttCount[0];
        cost2 = quaData.m_CastAttCount[1];
        costType1 = quaData.m_CastAtt[0];
        costType2 = quaData.m_CastAtt[1];
        SetCostLabel(lb_Cost1, cost1, costType1, true);
        SetCostLabel(lb_Cost2, cost2, costType2, true);

        sp_CostType1.spriteName = UtilTools.GetPriceIcon1ByType(costType1);
        sp_CostType2.spriteName = UtilTools.GetPriceIcon1ByType(costType2);
        // The source panel stays hidden unless a cost type has a description. When both types have
        // one, the second block overwrites the first, so the panel shows costType2.
        tr_CostSource.gameObject.SetActive(false);
        string type1Str = CardEquipDataManager.Instance().GetAttrDesc(costType1);
        if (!string.IsNullOrEmpty(type1Str))
        {
            tr_CostSource.gameObject.SetActive(true);

            tr_CostSource.FindChild("Type").GetComponent<UISprite>().spriteName = sp_CostType1.spriteName;
            tr_CostSource.FindChild("Num").GetComponent<UILabel>().text = UtilTools.GetPriceValue(costType1).ToString();
            tr_CostSource.FindChild("Source").GetComponent<UILabel>().text = type1Str;
        }
        string type2Str = CardEquipDataManager.Instance().GetAttrDesc(costType2);
        if (!string.IsNullOrEmpty(type2Str))
        {
            tr_CostSource.gameObject.SetActive(true);

            tr_CostSource.FindChild("Type").GetComponent<UISprite>().spriteName = sp_CostType2.spriteName;
            tr_CostSource.FindChild("Num").GetComponent<UILabel>().text = UtilTools.GetPriceValue(costType2).ToString();
            tr_CostSource.FindChild("Source").GetComponent<UILabel>().text = type2Str;
        }

        Vector3 materialsPos = new Vector3(0, 0, 0);
        // The material row sits at y = -6 for positions 4 and above, and at y = 13 otherwise.
        materialsPos.y = (m_CurEquipData.position >= 4) ? -6 : 13;
        tr_TuPoMaterials.localPosition = materialsPos;
        // Starts as true and is cleared by any shortfall. A goods id that DataManager cannot
        // resolve leaves its slot unfilled and does not affect this flag.
        goodsEnough = true;

        // The loop length comes from m_CastGoods, so m_TuPoMaterials needs at least that many
        // slots.
        for (int i = 0; i < quaData.m_CastGoods.Length; i++)
        {
            // A slot whose required count is 0 is hidden.
            m_TuPoMaterials[i].gobj.SetActive(quaData.m_CastGoodsCount[i] == 0 ? false : true);

            goods_base goods = DataManager.Instance().GetGoodsFromID(quaData.m_CastGoods[i]);
            if (null != goods)
            {
                m_TuPoMaterials[i].id = goods.id;
                m_TuPoMaterials[i].Icon.spriteName = goods.imageId.ToString();
                m_TuPoMaterials[i].Quality.spriteName = UtilTools.GetItemBGByQulity(goods.qualityType, goods.goodsType);

                // Example: owning 3 of 5 required shows a red "3 /5", while owning 5 or more shows
                // green.
                string countColor = goods.countNumber >= quaData.m_CastGoodsCount[i] ? "[05C92F]" : "[ff0000]";
                m_TuPoMaterials[i].Des.text = countColor + goods.countNumber + " [ffffff]/" + quaData.m_CastGoodsCount[i];

                m_TuPoMaterials[i].needCount = quaData.m_CastGoodsCount[i];
                if (goods.countNumber < quaData.m_CastGoodsCount[i]) goodsEnough = false;
            }
        }
    }

    /// <summary>
    /// Refuses with the gold prompt when the price in cost1 exceeds the current balance of
    /// costType1. Otherwise it sends the request.
    /// </summary>
    private void OnClickOnekeyButton(GameObject gobj)
    {
        if (cost1 > UtilTools.GetPriceValue(costType1))
        {
            MainUIData.Instance().EnterGoldPromptUI();
            return;
        }

        // The level before the request is stored here; OnMessage204 animates from it to the new
        // level.
        m_LastEquipLevel = m_CurEquipData.level;
        MessageSendManager.Instance().SendProto204(m_CurSlectData.m_CaseID, m_CurEquipData.position);
    }

    /// <summary>
    /// Uses the same price check as the one-key button. For positions 4 and above, at least one
    /// selected material is also required before the request is sent.
    /// </summary>
    private void OnClickQiangHuaButton(GameObject gobj)
    {
        if (cost1 > UtilTools.GetPriceValue(costType1))
        {
            MainUIData.Instance().EnterGoldPromptUI();
            return;
        }

        if (m_CurEquipData.position >= 4 && selectedGoods.Count < 1)
        {
            UIManager.Instance().ShowErrorUI(TextIndex.TipsPutGoods, Color.white);
            return;
        }

        // Each selected entry becomes its own item with num 1, so picking the same goods three
        // times uploads three separate items with that id.
        uploadItems.Clear();
        for (int i = 0; i < selectedGoods.Count; i++)
        {
            common.GoodsItem item = new common.GoodsItem();
            item.goodsId = selectedGoods[i].id;
            item.num = 1;
            uploadItems.Add(item);
        }

        m_LastEquipLevel = m_CurEquipData.level;
        MessageSendManager.Instance().SendProto203(m_CurSlectData.m_CaseID, m_CurEquipData.position, uploadItems);
    }

    /// <summary>
    /// Builds the material picker with one row per owned unit of strengthening goods. When the
    /// total exceeds 4 per goods type, the counts are capped to that budget. Each row is then
    /// mapped back to its goods index for OnClickSelectMaterialButton.
    /// </summary>
    private void OnClickAddMaterialButton(GameObject gobj)
    {
        strengthGoods = DataManager.Instance().GetStrGoodsByPos(m_CurEquipData.position);
        int totalNum = 0;
        int goodsID = 0;
        strengthGoodsCount.Clear();
        for (int i = 0; i < strengthGoods.Count; i++)
        {
            goodsID = strengthGoods[i].id;
            totalNum += strengthGoods[i].countNumber;
            strengthGoodsCount.Add(strengthGoods[i].countNumber);
        }
        // goodsID holds the last entry's id. If every count is zero, the source window for that
        // goods opens instead of the picker. An empty list leaves goodsID at 0 and falls through
        // with no visible rows.
        if (totalNum == 0 && goodsID != 0)
        {
            UIManager.Instance().ShowSourceUI(goodsID, 0);
            return;
        }

        // Example: counts [10, 6, 2] give a total of 18, which exceeds 12. The last two become 2
        // and 4, leaving 12 - 6 = 6, so index 0 is cut to 6 and the total becomes 12 - 6 + 6 = 12.
        // The first type absorbs whatever budget the others leave.
        if (totalNum > 4 * strengthGoods.Count)
        {
            int currentNum = 4 * strengthGoods.Count;
            for (int i = strengthGoodsCount.Count - 1; i > 0; i--)
            {
                if (strengthGoodsCount[i] > 4)
                {
                    strengthGoodsCount[i] = 4;
                }
                currentNum -= strengthGoodsCount[i];
            }
            strengthGoodsCount[0] = Math.Min(strengthGoodsCount[0], currentNum);
            totalNum = 4 * strengthGoods.Count - currentNum + strengthGoodsCount[0];
        }

        // Rows are only ever added by cloning the first child, never destroyed; rows beyond
        // totalNum are hidden in the loop below.
        int childCount = gr_MaterialsList.transform.childCount;
        GameObject item = gr_MaterialsList.GetChild(0).gameObject;
        for (int i = 0, len = totalNum - childCount; i < len; i++)
        {
            GameObject go = MonoBehaviour.Instantiate(item) as GameObject;
            gr_MaterialsList.AddChild(go.transform, i == len - 1);
            ++childCount;
        }

        go_MaterialSelect.SetActive(true);
        // Opening the picker always clears the previous selection.
        lb_SelectedNum.text = "0/4";
        selectedGoods.Clear();

        for (int i = 0; i < childCount; i++)
        {
            Transform tr = gr_MaterialsList.GetChild(i);
            if (i < totalNum)
            {
                tr.gameObject.SetActive(true);

                // Maps row i to a goods index by running totals. With capped counts [6, 4, 2],
                // rows 0–5 map to index 0, rows 6–9 to index 1, and rows 10–11 to index 2.
                int mIndex = 0;
                int num = 0;
                for (int j = 0; j < strengthGoodsCount.Count; j++)
                {
                    num += strengthGoodsCount[j];
                    if (num >= (i + 1))
                    {
                        mIndex = j;
                        break;
                    }
                }

                // The row's name stores the goods index, which OnClickSelectMaterialButton reads
                // back with int.Parse.
                tr.name = mIndex.ToString();
                FindChild<UISprite>(tr, "Sprite").spriteName = "UnCheck";

                FindChild<UISprite>(tr, "Quality").spriteName = UtilTools.GetItemBGByQulity(strengthGoods[mIndex].qualityType, strengthGoods[mIndex].goodsType);
                FindChild<UISprite>(tr, "Quality/Icon").spriteName = strengthGoods[mIndex].imageId.ToString();

                FindChild<UILabel>(tr, "Name").text = strengthGoods[mIndex].name;
                FindChild<UILabel>(tr, "EXP").text = strengthGoods[mIndex].m_Exp.ToString();

                UIEventListener.Get(tr.gameObject).onClick = OnClickSelectMaterialButton;
            }
            else
            {
                tr.gameObject.SetActive(false);
            }
        }

        // Scrolls the list back to its start after its contents change.
        gr_MaterialsList.transform.parent.GetComponent<UIScrollView>().ResetPosition();
    }

    /// <summary>
    /// Auto-selects materials greedily in list order. It takes at most 4 units per goods type and
    /// at most 4 in total, and stops once the chosen experience exceeds what is still needed to
    /// reach the maximum level.
    /// </summary>
    private void OnClickAutomaticButton(GameObject gobj)
    {
        strengthGoods = DataManager.Instance().GetStrGoodsByPos(m_CurEquipData.position);
        int totalNum = 0;
        int goodsID = 0;
        for (int i = 0; i < strengthGoods.Count; i++)
        {
            goodsID = strengthGoods[i].id;
            totalNum += strengthGoods[i].countNumber;
        }
        if (totalNum == 0 && goodsID != 0)
        {
            UIManager.Instance().ShowSourceUI(goodsID, 0);
            return;
        }

        // Experience still needed to reach the maximum level, from GetMaxStrengthEXP.
        int totalXP = GetMaxStrengthEXP();
        int currentXP = totalXP;
        selectedGoods.Clear();
        int totalCount = 0;
        for (int i = 0; i < strengthGoods.Count; i++)
        {
            for (int j = 0; j < strengthGoods[i].countNumber && j < 4; j++)
            {
                if (selectedGoods.Count < 4)
                {
                    selectedGoods.Add(strengthGoods[i]);
                    currentXP -= strengthGoods[i].m_Exp;
                }

                // The unit that pushes the sum past the need is kept. Example: with 250 needed and
                // units worth 100, three are taken, leaving -50.
                if (currentXP < 0) break;
            }
            
            if (currentXP < 0) break;
        }

        StrPreview();
    }

    /// <summary>
    /// Sums m_UpExp for every level from the current one up to the maximum minus one, then
    /// subtracts the exp already earned. Example: level 3, maximum 5, level 3 needs 100, level 4
    /// needs 150, and exp is 40, giving 100 + 150 - 40 = 210. At or above the maximum the loop is
    /// skipped and the result is -exp.
    /// </summary>
    private int GetMaxStrengthEXP()
    {
        int maxLevel = m_CurEquipData.GetStrengthMax();
        int maxXP = 0;
        for (int i = m_CurEquipData.level; i < maxLevel; i++)
        {
            CardEquipStrAttData attData = m_CurEquipData.GetStrengData(i);
            maxXP += attData.m_UpExp;
        }

        return maxXP - m_CurEquipData.exp;
    }

    /// <summary>
    /// Toggles one picker row between "UnCheck" and "yes", keeping selectedGoods and the "n/4"
    /// counter in step.
    /// </summary>
    private void OnClickSelectMaterialButton(GameObject gobj)
    {
        int mIndex = int.Parse(gobj.name);
        if (mIndex >= strengthGoods.Count) return;

        UISprite checkSprite = FindChild<UISprite>(gobj.transform, "Sprite");

        if (checkSprite.spriteName.Equals("UnCheck"))
        {
            if (selectedGoods.Count >= 4)
            {
                PopMsgData.Instance().ShowPopMsg(TextIndex.TipsGoodsFull, null, 1.0f);
                return;
            }

            // Only the materials already selected are counted, not the candidate. A candidate is
            // refused once the current picks alone exceed the need. Example: with 250 needed,
            // picks of 100 and 100 leave 50, so a third is allowed; with three picks the total
            // reaches -50 and a fourth is refused.
            int currentXP = GetMaxStrengthEXP();
            for (int i = 0; i < selectedGoods.Count; i++)
            {
                currentXP -= selectedGoods[i].m_Exp;

                if (currentXP < 0)
                {
                    PopMsgData.Instance().ShowPopMsg(TextIndex.TipsQHGoods, null, 1.0f);
                    return;
                }
            }

            checkSprite.spriteName = "yes";
            selectedGoods.Add(strengthGoods[mIndex]);
        }
        else
        {
            checkSprite.spriteName = "UnCheck";
            // List.Remove drops the first entry equal to this goods object. Rows of the same goods
            // share one index, so unchecking any of them removes one instance of that goods.
            selectedGoods.Remove(strengthGoods[mIndex]);
        }

        lb_SelectedNum.text = selectedGoods.Count + "/4";
    }

    /// <summary>
    /// Closing the picker previews the current selection in the material slots.
    /// </summary>
    private void OnClickSelectOverButton(GameObject gobj)
    {
        go_MaterialSelect.SetActive(false);
        StrPreview();
    }

    /// <summary>
    /// Behaves the same as the confirm button: the selection is kept and previewed.
    /// </summary>
    private void OnClickSelectOverCloseButton(GameObject gobj)
    {
        go_MaterialSelect.SetActive(false);
        StrPreview();
    }

    /// <summary>
    /// Projects the outcome of the selected materials without sending anything. It adds each
    /// material's m_CastMoney to the gold cost and its m_Exp to the current exp, rolls over level
    /// thresholds, and then shows the projected level, exp bar and attribute.
    /// </summary>
    private void StrPreview()
    {
        cost1 = 0;
        costType1 = (int)MONEY_TYPE.GOLD;
        int currentLevel = m_CurEquipData.level;
        int maxLevel = m_CurEquipData.GetStrengthMax();
        CardEquipStrAttData levelData = CardEquipDataManager.Instance().GetStrengthAtt(m_CurEquipData.position, currentLevel);
        int levelUpXP = levelData.m_UpExp;
        int currentXP = m_CurEquipData.exp;
        for (int i = 0; i < m_StrMaterials.Length; i++)
        {
            if (i < selectedGoods.Count)
            {
                m_StrMaterials[i].Quality.spriteName = UtilTools.GetItemBGByQulity(selectedGoods[i].qualityType, selectedGoods[i].goodsType);
                m_StrMaterials[i].Icon.spriteName = selectedGoods[i].imageId.ToString();
                cost1 += selectedGoods[i].m_CastMoney;
                currentXP += selectedGoods[i].m_Exp;

                // The comparison is strict, so exp exactly equal to the threshold does not level
                // up in the preview. Example: at level 5 with a threshold of 100 and 80 exp,
                // adding 50 gives 130. Level 6 data is then loaded with a threshold of 120,
                // leaving 30 exp at level 6.
                while (currentXP > levelUpXP && currentLevel < maxLevel)
                {
                    // levelData always ends up describing currentLevel. It is loaded for the next
                    // level before the increment, or reloaded for the current level when the next
                    // level has no data.
                    levelData = CardEquipDataManager.Instance().GetStrengthAtt(m_CurEquipData.position, currentLevel + 1);
                    if (null != levelData)
                    {
                        currentXP -= levelUpXP;
                        ++currentLevel;
                        levelUpXP = levelData.m_UpExp;
                    }
                    else
                    {
                        levelData = CardEquipDataManager.Instance().GetStrengthAtt(m_CurEquipData.position, currentLevel);
                        break;
                    }
                }
            }
            else
            {
                // Slots beyond the selection are reset to an empty icon with the base-quality
                // background.
                m_StrMaterials[i].Quality.spriteName = UtilTools.GetItemBGByQulity(1, false);
                m_StrMaterials[i].Icon.spriteName = string.Empty;
            }
        }

        SetCostLabel(lb_Cost56Pos, cost1, costType1, false);

        lb_EquipLevel.text = currentLevel + " / [949494]" + maxLevel;
        lb_EquipEXP.text = currentXP + "/" + levelUpXP;
        sl_EquipExpBar.value = (float)currentXP / (float)levelUpXP;

        CardEquipQulityData quaData = m_CurEquipData.GetQulityData();
        lb_NormalProperty.text = "[33C0FE]" + UtilTools.GetProName(levelData.m_Att, false) + ":[FFFFFF]" +
                                    UtilTools.GetProValue(levelData.m_Att, levelData.m_AttValue + quaData.m_AttAdd, false, true);
    }

    /// <summary>
    /// The slot object's name holds its index into m_TuPoMaterials, and that slot's id and
    /// needCount are passed to the source window.
    /// </summary>
    private void OnClickTuPoMaterial(GameObject obj)
    {
        int matIndex = int.Parse(obj.name);
        if (matIndex < m_TuPoMaterials.Length)
        {
            UIManager.Instance().ShowSourceUI(m_TuPoMaterials[matIndex].id, m_TuPoMaterials[matIndex].needCount);
        }
    }

    /// <summary>
    /// Checks in order: the hero level gate (non-empty lb_TPLevel), missing materials, the first
    /// currency and the second currency. Only when every check passes is the request sent.
    /// </summary>
    private void OnClickTuPoButton(GameObject gobj)
    {
        bool b = true;
        if (!string.IsNullOrEmpty(lb_TPLevel.text))
        {
            PopMsgData.Instance().ShowPopMsg(lb_TPLevel.text, null, 1.0f);
            b = false;
        }
        else if (!goodsEnough)
        {
            CardEquipQulityData quaData = m_CurEquipData.GetQulityData();
            for (int i = 0; i < quaData.m_CastGoods.Length; i++)
            {
                goods_base goods = DataManager.Instance().GetGoodsFromID(quaData.m_CastGoods[i]);
                if (null != goods)
                {
                    // Only a short material whose id lies between 19000 and 19500 opens its source
                    // window. This path returns directly, so the guide check below is skipped
                    // here.
                    if (goods.countNumber < quaData.m_CastGoodsCount[i] && goods.id >= 19000 && goods.id <= 19500)
                    {
                        UIManager.Instance().ShowSourceUI(goods.id, 0);
                        return;
                    }
                }
            }
        }
        else if (cost1 > UtilTools.GetPriceValue(costType1))
        {
            PopMsgData.Instance().ShowPopMsg(UtilTools.GetPriceTip(costType1) + TextIndex.PRICE_TIP_1, null, 1.0f);
            b = false;
        }
        else if (cost2 > UtilTools.GetPriceValue(costType2))
        {
            // A shortfall in the second currency opens a confirmation showing the difference.
            // TuPoTip is subscribed to handle the button pressed.
            ConfirmationUI.sConfirmationUI.clickEvent += new ConfirmationUI.OnClickDelegate(TuPoTip);
            ConfirmationUI.sConfirmationUI.Show(ConfirmationType.OK_And_Canel, TextIndex.TuPoTip1 + (cost2 - UtilTools.GetPriceValue(costType2)) + TextIndex.TuPoTip2,
                                                1, null, null, true, TextIndex.TuPoTip3, false, string.Empty);
            b = false;
        }
        if (!b)
        {
            // A blocked attempt ends a running guide.
            if (GuideManager.CheckGuideRuning())
            {
                GuideManager.sGuideManager.SetGuideOver();
            }
            return;
        }
        MessageSendManager.Instance().SendProto205(m_CurSlectData.m_CaseID, m_CurEquipData.position);
    }

    /// <summary>
    /// Handles the confirmation answer. On the left button it compares the shortfall against the
    /// MONEY_TYPE.DIA balance and either opens the diamond prompt or sends the request. The handler
    /// removes itself whatever the answer, so it runs once per dialog. Removing a new delegate
    /// works because delegates compare equal by target and method.
    /// </summary>
    private void TuPoTip(int id)
    {
        if (id == (int)ConfirmationButton.Left)
        {
            // Example: cost2 of 50 against a balance of 30 gives a shortfall of 20, which must not
            // exceed the MONEY_TYPE.DIA balance.
            int needDia = cost2 - UtilTools.GetPriceValue(costType2);
            if (needDia > UtilTools.GetPriceValue((int)MONEY_TYPE.DIA))
            {
                MainUIData.Instance().EnterDiamondPromptUI();
            }
            else
            {
                MessageSendManager.Instance().SendProto205(m_CurSlectData.m_CaseID, m_CurEquipData.position);
            }
        }
            

        ConfirmationUI.sConfirmationUI.clickEvent -= new ConfirmationUI.OnClickDelegate(TuPoTip);
    }

    /// <summary>
    /// After message 203 this animates from the stored level to the new one and clears the used
    /// selection. It also updates the "+level" label on the equipment slot, whose child is named by
    /// position, and then refreshes the red points.
    /// </summary>
    private void OnMessage203()
    {
        StartCoroutine(ShowQHEff(m_LastEquipLevel, m_CurEquipData.level));
        selectedGoods.Clear();

        Transform tr = tr_Equips.FindChild(m_CurEquipData.position.ToString());

        UILabel label = tr.FindChild("Level").GetComponent<UILabel>();
        label.text = "+" + m_CurEquipData.level;
        CheckHeadRedPoint(m_CurSlectData, m_CurSelectIndex);
        CommonEquipMesagge(true);
    }

    /// <summary>
    /// Does the same as OnMessage203, except there is no material selection to clear.
    /// </summary>
    private void OnMessage204()
    {
        StartCoroutine(ShowQHEff(m_LastEquipLevel, m_CurEquipData.level));

        Transform tr = tr_Equips.FindChild(m_CurEquipData.position.ToString());

        UILabel label = tr.FindChild("Level").GetComponent<UILabel>();
        label.text = "+" + m_CurEquipData.level;
        CheckHeadRedPoint(m_CurSlectData, m_CurSelectIndex);
        CommonEquipMesagge(true);
    }

    /// <summary>
    /// Redraws immediately instead of animating, because the quality may have changed, then updates
    /// the slot's quality background and plays ps_TP.
    /// </summary>
    private void OnMessage205()
    {
        SetQiangHuaInfo();
        Transform tr = tr_Equips.FindChild(m_CurEquipData.position.ToString());

        UILabel label = tr.FindChild("Level").GetComponent<UILabel>();
        label.text = "+" + m_CurEquipData.level;
        UISprite sprite = tr.FindChild("Icon/Quality").GetComponent<UISprite>();
        sprite.spriteName = UtilTools.GetHeadBGByQulity(m_CurEquipData.qulity);
        
        ps_TP.Play(true);
        CommonEquipMesagge(true);
    }

    /// <summary>
    /// Steps the displayed level from `from` to `to`, one level every 0.2 seconds, with one
    /// particle effect per step. Example: 10 to 13 shows 11, 12 and 13 if ps_QH has at least three
    /// entries; extra levels beyond the effect count are skipped. The final SetQiangHuaInfo call
    /// shows the real state.
    /// </summary>
    private IEnumerator ShowQHEff(int from, int to)
    {
        isShowQHEff = true;

        int count = to - from;
        int strengMax = m_CurEquipData.GetStrengthMax();
        lb_EquipLevel.transform.localScale = m_EquipLevelScale * 1.2f;
        lb_NormalProperty.transform.localScale = m_NormalPropertyScale * 1.2f;

        CardEquipQulityData quaData = m_CurEquipData.GetQulityData();
        // Exiting here leaves the labels enlarged and the flag set; the next SetQiangHuaInfo call
        // restores both.
        if (quaData == null) yield break;
        for (int i = 0; i < count && i < ps_QH.Length; i++)
        {
            // SetQiangHuaInfo clears isShowQHEff, so a redraw during the animation stops it here.
            if (!isShowQHEff) yield break;

            ps_QH[i].gameObject.SetActive(true);
            ps_QH[i].Play(true);

            CardEquipStrAttData strData = m_CurEquipData.GetStrengData(from + i + 1);
            // Uses break rather than yield break, so the scale reset and final refresh below still
            // run.
            if (strData == null) break;

            lb_EquipLevel.text = (from + i + 1) + " / [949494]" + strengMax;
            lb_NormalProperty.text = "[33C0FE]" + UtilTools.GetProName(strData.m_Att, false) + ":[FFFFFF]" +
                                            UtilTools.GetProValue(strData.m_Att, strData.m_AttValue + quaData.m_AttAdd, false, true);

            // Shows the gold price for the level just reached.
            SetCostLabel(lb_Cost04Pos, strData.GetCastGold(m_CurActorData.m_Food), (int)MONEY_TYPE.GOLD, false);

            AudioManager.Instance().PlayUIAudio("ZBJJ");
            yield return new WaitForSeconds(0.2f);
        }

        lb_EquipLevel.transform.localScale = m_EquipLevelScale;
        lb_NormalProperty.transform.localScale = m_NormalPropertyScale;

        SetQiangHuaInfo();
        isShowQHEff = false;
    }

    /// <summary>
    /// Mirrors OpenQiangHuaView for the star panel and fills it through SetJueXingInfo.
    /// </summary>
    private void OpenJueXingView()
    {
        go_Window.SetActive(true);
        go_QiangHua.SetActive(false);
        go_JueXing.SetActive(true);

        AddLevelPanel.SetActive(false);
        m_AddEXPButton.SetActive(true);

        SetJueXingInfo();

        go_QHTab1.transform.FindChild("Point").gameObject.SetActive(true);
        go_JXTab2.transform.FindChild("Point").gameObject.SetActive(false);
    }

    /// <summary>
    /// Fills the star comparison, with the current star count on the left and star + 1 on the
    /// right. It chooses the description text and shows the two required materials; goodsEnough
    /// ends up true only when both are sufficient.
    /// </summary>
    private void SetJueXingInfo()
    {
        goodsEnough = false;

        Color qualityColor = UtilTools.GetQualityColor(m_CurEquipData.qulity);
        int center = UtilTools.GetQualityValue(m_CurEquipData.qulity);
        string equipCenter = center <= 0 ? string.Empty : "+" + center;

        m_LeftEquip.Name.text = m_CurSlectData.GetEquipName(m_CurEquipData.position, false) + equipCenter;
        m_LeftEquip.Name.color = qualityColor;
        m_LeftEquip.Icon.spriteName = m_CurSlectData.GetEquipIcon(m_CurEquipData.position, false);
        m_LeftEquip.Quality.spriteName = UtilTools.GetHeadBGByQulity(m_CurEquipData.qulity);
        m_LeftEquip.Des.text = m_CurEquipData.GetStarAttsName(true) + ":" + m_CurEquipData.GetStarAtts(false);

        Transform starTr = m_LeftEquip.gobj.transform.FindChild("Star");
        // Star children are named "0", "1" and so on; the left side lights `star` of them and the
        // right side lights `star` + 1.
        for (int i = 0; i < starTr.childCount; i++)
        {
            UISprite sp = starTr.FindChild(i.ToString()).GetComponent<UISprite>();
            sp.spriteName = i >= m_CurEquipData.star ? "PurpleStarGray" : "PurpleStar";
        }

        m_RightEquip.Name.text = m_CurSlectData.GetEquipName(m_CurEquipData.position, true) + equipCenter;
        m_RightEquip.Name.color = qualityColor;
        m_RightEquip.Icon.spriteName = m_CurSlectData.GetEquipIcon(m_CurEquipData.position, true);
        m_RightEquip.Quality.spriteName = m_LeftEquip.Quality.spriteName;
        m_RightEquip.Des.text = "[949494]" + m_CurEquipData.GetStarAttsName(true) + ":[05C92F]" + m_CurEquipData.GetStarAtts(true);

        starTr = m_RightEquip.gobj.transform.FindChild("Star");
        for (int i = 0; i < starTr.childCount; i++)
        {
            UISprite sp = starTr.FindChild(i.ToString()).GetComponent<UISprite>();
            sp.spriteName = i >= (m_CurEquipData.star + 1) ? "PurpleStarGray" : "PurpleStar";
        }

        // The JiangXingButton is shown only when the item has at least one star.
        if (m_CurEquipData.star == 0)
        {
            JiangXingButton.SetActive(false);
        }
        else
        {
            JiangXingButton.SetActive(true);
        }

        // Weapons at zero stars show the star-up skill description for this hero's m_ID. Mounts at
        // zero stars show an optional init description. Other cases show the attribute gain, or
        // nothing at maxStar.
        if (m_CurEquipData.position == (int)EquipPosition.POSITION_WEAPON && m_CurEquipData.star == 0)
        {
            EquipStarUpSkillData sUpData = CardEquipDataManager.Instance().GetStarUpSkill(m_CurSlectData.m_ID);
            lb_JueXingDes.text = sUpData.m_Des + ". " + m_CurEquipData.GetStarAttsName(true) + "+" + m_CurEquipData.GetStarAddAtt();
        }
        else if ((m_CurEquipData.position == (int)EquipPosition.POSITION_MOUNT1 || 
            m_CurEquipData.position == (int)EquipPosition.POSITION_MOUNT2) &&
            m_CurEquipData.star == 0)
        {
            CardEquipStarInitData starInitData = CardEquipDataManager.Instance().GetStarInitData(m_CurEquipData.position);

            string desStr = string.Empty;
            if (null != starInitData)
            {
                desStr = starInitData.m_Des + "  ";
            }
            desStr += m_CurEquipData.GetStarAttsName(true) + "+" + m_CurEquipData.GetStarAddAtt();
            lb_JueXingDes.text = desStr;
        }
        else
        {
            if (m_CurEquipData.star == CardEquipDataManager.maxStar)
            {
                lb_JueXingDes.text = string.Empty;
            }
            else
            {
                lb_JueXingDes.text = m_CurEquipData.GetStarAttsName(true) + "+" + m_CurEquipData.GetStarAddAtt();
            }
        }

        // Both flags default to true, so a cost goods that cannot be resolved hides its slot and
        // does not block.
        bool goodEnough1 = true, goodEnough2 = true;
        CardEquipStarUpData upData = m_CurSlectData.GetEquipStarUpData(m_CurEquipData.position);
        goods_base goods = DataManager.Instance().GetGoodsFromID(upData.m_GoodsCast[0]);
        if (null != goods)
        {
            m_JXMaterial1.id = goods.id;
            m_JXMaterial1.Quality.spriteName = UtilTools.GetItemBGByQulity(goods.qualityType, goods.goodsType);
            m_JXMaterial1.Icon.spriteName = goods.imageId.ToString();

            string countColor = goods.countNumber >= upData.m_GoodsCount[0] ? "[05C92F]" : "[ff0000]";
            m_JXMaterial1.Des.text = countColor + goods.countNumber + " /[ffffff]" + upData.m_GoodsCount[0];
            goodEnough1 = upData.m_GoodsCount[0] <= goods.countNumber;

            m_JXMaterial1.needCount = upData.m_GoodsCount[0];
        }
        m_JXMaterial1.gobj.SetActive(null != goods);
        goods = DataManager.Instance().GetGoodsFromID(upData.m_GoodsCast[1]);
        if (null != goods)
        {
            m_JXMaterial2.id = goods.id;
            m_JXMaterial2.Quality.spriteName = UtilTools.GetItemBGByQulity(goods.qualityType, goods.goodsType);
            m_JXMaterial2.Icon.spriteName = goods.imageId.ToString();

            string countColor = goods.countNumber >= upData.m_GoodsCount[1] ? "[05C92F]" : "[ff0000]";
            m_JXMaterial2.Des.text = countColor + goods.countNumber + " /[ffffff]" + upData.m_GoodsCount[1] ;
            goodEnough2 = upData.m_GoodsCount[1] <= goods.countNumber;

            m_JXMaterial2.needCount = upData.m_GoodsCount[1];
        }
        m_JXMaterial2.gobj.SetActive(null != goods);

        // Equivalent to goodEnough1 && goodEnough2.
        goodsEnough = goodEnough1 ? goodEnough2 : false;
    }

    /// <summary>
    /// Picks the material slot by object name and opens its source window with the required count.
    /// </summary>
    private void OnClickJXMaterial(GameObject gobj)
    {
        if (gobj.name.Equals("JXMaterial1"))
        {
            UIManager.Instance().ShowSourceUI(m_JXMaterial1.id, m_JXMaterial1.needCount);
        }
        else if(gobj.name.Equals("JXMaterial2"))
        {
            UIManager.Instance().ShowSourceUI(m_JXMaterial2.id, m_JXMaterial2.needCount);
        }
    }

}
