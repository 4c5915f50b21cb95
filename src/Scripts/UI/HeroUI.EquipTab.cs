/*
 * Drives the equipment tab of the hero screen. InitEquipTabUI and initAddLevelPanel bind the
 * widgets, and SetEquipTabInfo fills each equipment slot, its star row, its lock state and its
 * hint marker from m_CurSlectData. Star changes are sent to the server through SendProto206 and
 * SendProto207, and OnMessage206 and OnMessage207 redraw the chosen slot, the SuMing labels and
 * the combat value once the reply arrives. m_CurEquipData, mirrored in HeroUIData.s_CurEquipData,
 * holds the selected slot: OnClickEquipItem sets it, CloseQiangHuaView clears it, and the star
 * handlers read it with no null check, so a slot must be chosen first. The combat value animates
 * through the ComatEff coroutine that FreshComat starts, and the exp book panel handles pressing,
 * using and buying books.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using UnityEngine;
using hero;

public partial class HeroUI : BaseUI
{
    /// <summary>
    /// Acts only when the selected slot has at least one star. It shows a confirmation dialog whose
    /// text carries the diamond cost from the star-up data of that slot, and the answer comes back
    /// through JiangXingTip.
    /// </summary>
    private void OnClickJiangXingButton(GameObject gobj)
    {
        if (m_CurEquipData.star > 0)
        {
            CardEquipStarUpData data = m_CurSlectData.GetEquipStarUpData(m_CurEquipData.position);
            // Subscribing before Show lets the dialog's answer reach JiangXingTip, which detaches
            // itself after any answer so later dialogs sharing ConfirmationUI do not call it.
            ConfirmationUI.sConfirmationUI.clickEvent += JiangXingTip;
            ConfirmationUI.sConfirmationUI.Show(ConfirmationType.OK_And_Canel, TextIndex.StarDown1 + data.m_CastDiamond + TextIndex.StarDown2, 1, null, null, true, TextIndex.StarDown3, false, string.Empty);
        }
        else
        {
            PopMsgData.Instance().ShowPopMsg(TextIndex.StarDown4);
        }
    }
    /// <summary>
    /// Callback of the confirmation dialog. Only id 1 leads to an action; every other id just
    /// detaches the handler.
    /// </summary>
    private void JiangXingTip(int id)
    {
        if (id == 1)
        {
            CardEquipStarUpData data = m_CurSlectData.GetEquipStarUpData(m_CurEquipData.position);
            // The cost must not exceed the value from UtilTools.GetPriceValue(4); equal amounts
            // pass, so a cost of 50 with 50 held sends the request, while a cost of 51 opens the
            // diamond prompt instead.
            if (data.m_CastDiamond > UtilTools.GetPriceValue(4))
            {
                MainUIData.Instance().EnterDiamondPromptUI();
            }
            else
            {
                MessageSendManager.Instance().SendProto207(m_CurSlectData.m_CaseID, m_CurEquipData.position);
            }
        }
        // Runs for every id, so the handler is removed whether or not the dialog was confirmed.
        ConfirmationUI.sConfirmationUI.clickEvent -= JiangXingTip;
    }
    /// <summary>
    /// Stops with a message at CardEquipDataManager.maxStar. While goodsEnough is false nothing is
    /// sent; if the first material widget is visible, the first missing material gets its source UI
    /// opened instead.
    /// </summary>
    private void OnClickJueXingButton(GameObject gobj)
    {
        if (m_CurEquipData.star >= CardEquipDataManager.maxStar)
        {
            PopMsgData.Instance().ShowPopMsg(TextIndex.StarMax);
            return;
        }

        if (!goodsEnough)
        {
            if (m_JXMaterial1.gobj.activeSelf)
            {
                CardEquipStarUpData data = m_CurSlectData.GetEquipStarUpData(m_CurEquipData.position);
                // m_GoodsCast and m_GoodsCount are read with the same index, so they form pairs of
                // goods id and needed count. Needing 3 while holding 1 opens ShowSourceUI with 3
                // and ends the loop; holding exactly 3 does not count as short.
                for (int i = 0; i < data.m_GoodsCast.Length; ++i)
                {
                    goods_base goods = DataManager.Instance().GetGoodsFromID(data.m_GoodsCast[i]);
                    // Goods that DataManager cannot find are skipped rather than treated as short.
                    if (goods != null)
                    {
                        if (data.m_GoodsCount[i] > goods.countNumber)
                        {
                            UIManager.Instance().ShowSourceUI(goods.id, data.m_GoodsCount[i]);
                            break;
                        }
                    }
                }
            }
            return;
        }

        // goodsEnough is reset to false in CloseQiangHuaView, so the request only goes out once
        // the flag has been set true for the current selection.
        MessageSendManager.Instance().SendProto206(m_CurSlectData.m_CaseID, m_CurEquipData.position);
    }
    /// <summary>
    /// SetJXSuccessPanel runs before SetJueXingInfo, so the success panel takes the names, sprites
    /// and title that m_LeftEquip, m_RightEquip and lb_JueXingDes hold at the moment the reply
    /// arrives.
    /// </summary>
    private void OnMessage206()
    {
        SetJXSuccessPanel();
        SetJueXingInfo();
        //刷新装备信息
        Transform star = tr_Equips.FindChild(m_CurEquipData.position + "/Star");
        int i = 0;

        // The star row has five children named "0" to "4". A star count of 0 hides the whole row
        // and leaves the loop at once; otherwise child i shows while i is below the star count, so
        // 3 stars show 0, 1 and 2 and hide 3 and 4.
        for (i = 0; i < 5; i++)
        {
            if (m_CurEquipData.star == 0)
            {
                star.gameObject.SetActive(false);
                break;
            }
            star.gameObject.SetActive(true);
            star.FindChild(i.ToString()).gameObject.SetActive(i < m_CurEquipData.star);
        }

        UISprite micon = tr_Equips.FindChild(m_CurEquipData.position + "/Icon").GetComponent<UISprite>();
        micon.spriteName = m_CurSlectData.GetEquipIcon(m_CurEquipData.position);

        ps_JX.Play(true);

        // Passing false skips FreshComat here; the combat value is refreshed later in
        // OnClickEquipStarCloseButton, after the success panel is closed.
        CommonEquipMesagge(false);
        RefershSuMingLeft();

        // Invoke calls the method by its string name after one second, giving ps_JX time to play
        // first; renaming ShowJXSuccessPanel without changing this string stops the panel from
        // appearing.
        Invoke("ShowJXSuccessPanel", 1f);
    }

    /// <summary>
    /// Target of the delayed Invoke in OnMessage206; ImproPanelObj is only shown when it is bound.
    /// </summary>
    void ShowJXSuccessPanel()
    {
        go_EquipStar.SetActive(true);
        if (ImproPanelObj != null)
        {
            ImproPanelObj.gameObject.SetActive(true);
        }
    }
    /// <summary>
    /// Copies the left and right equipment cards into the two cards of the success panel. The star
    /// loops run over the child count of the source Star nodes and look up target children by the
    /// same names, so each target Star node needs matching children "0", "1" and so on.
    /// </summary>
    void SetJXSuccessPanel()
    {
        //左边的装备
        m_EquipStarLeft.Name.text = m_LeftEquip.Name.text;
        m_EquipStarLeft.Name.color = m_LeftEquip.Name.color;
        m_EquipStarLeft.Icon.spriteName = m_LeftEquip.Icon.spriteName;
        m_EquipStarLeft.Quality.spriteName = m_LeftEquip.Quality.spriteName;
        Transform leftEquipStar = m_LeftEquip.gobj.transform.FindChild("Star");
        Transform tarStar = m_EquipStarLeft.gobj.transform.FindChild("Star");
        for (int i = 0; i < leftEquipStar.childCount; i++)
        {

            UISprite leftEquipStarChild = leftEquipStar.FindChild(i.ToString()).GetComponent<UISprite>();
            UISprite tarStarChild = tarStar.FindChild(i.ToString()).GetComponent<UISprite>();

            tarStarChild.spriteName = leftEquipStarChild.spriteName;
        }

        //右边的装备
        m_EquipStarRight.Name.text = m_RightEquip.Name.text;
        m_EquipStarRight.Name.color = m_RightEquip.Name.color;
        m_EquipStarRight.Icon.spriteName = m_RightEquip.Icon.spriteName;
        m_EquipStarRight.Quality.spriteName = m_RightEquip.Quality.spriteName;
        Transform rightEquipStar = m_RightEquip.gobj.transform.FindChild("Star");
        Transform tarRightStar = m_EquipStarRight.gobj.transform.FindChild("Star");
        for (int i = 0; i < rightEquipStar.childCount; i++)
        {

            UISprite leftEquipStarChild = rightEquipStar.FindChild(i.ToString()).GetComponent<UISprite>();
            UISprite tarStarChild = tarRightStar.FindChild(i.ToString()).GetComponent<UISprite>();
            tarStarChild.spriteName = leftEquipStarChild.spriteName;
        }

        // The success panel title repeats the current lb_JueXingDes text.
        lb_EquipStarTitle.text = lb_JueXingDes.text;
    }

    /// <summary>
    /// Closing the success panel performs the combat refresh that OnMessage206 put off, so the
    /// ComatEff count-up plays only after the panel is gone.
    /// </summary>
    private void OnClickEquipStarCloseButton(GameObject gobj)
    {
        go_EquipStar.SetActive(false);

        FreshComat();

        if (ImproPanelObj != null)
        {
            ImproPanelObj.gameObject.SetActive(true);
        }
    }

    /// <summary>
    /// Closes the equipment window and clears the selection before switching the hero view to
    /// PROPERTY.
    /// </summary>
    private void OnClickSuMingButton(GameObject gobj)
    {
        CloseQiangHuaView();
        ChangeHeroView(PROPERTY);
    }
    /// <summary>
    /// Fills six labels in m_SuMings. Label 0 comes from the star-up skill of the current actor,
    /// labels 1 and 2 from the first two m_StarInitDatas entries, and labels 3 to 5 from the actor
    /// destinies 1 to 3; a missing skill or destiny shows the literal placeholder text.
    /// </summary>
    private void InitSuMing()
    {
        EquipStarUpSkillData data = CardEquipDataManager.Instance().GetStarUpSkill(m_CurActorData.m_ID);
        if (data == null)
        {
            m_SuMings[0].text = "need cehua";
        }
        else
        {
            m_SuMings[0].text = data.m_Name;
        }

        for (int i = 0; i < 2; i++)
        {
            // Reads entries 0 and 1 directly, so m_StarInitDatas needs at least two entries.
            CardEquipStarInitData initData = CardEquipDataManager.Instance().m_StarInitDatas[i];
            m_SuMings[i + 1].text = initData.m_Name;
        }

        for (int i = 0; i < 3; i++)
        {
            // Label index and destiny id are offset from the loop counter: i = 0 writes label 3
            // with destiny 1, and i = 2 writes label 5 with destiny 3.
            int index = (3 + i);
            ActorDestiny destiny = ActorDataManager.Instance().GetActorDestiny(m_CurActorData.m_ID, i + 1);
            if (destiny == null)
            {
                m_SuMings[index].text = "need cehua";
            }
            else
            {
                m_SuMings[index].text = destiny.m_Name;
            }
        }

        // The left and right refreshes then set which of these six labels are lit.
        RefershSuMingLeft();

        RefreshSuMingRight();
    }
    /// <summary>
    /// Each of labels 0 to 2 is first set unlit and then lit only when its equipment slot has a
    /// star above 0. Label 0 follows slot 0 and also needs a star-up skill for the actor; labels 1
    /// and 2 follow the slot given by m_Pos of their init data.
    /// </summary>
    private void RefershSuMingLeft()
    {
        EquipStarUpSkillData data = CardEquipDataManager.Instance().GetStarUpSkill(m_CurActorData.m_ID);
        RefreshSuMingLabel(m_SuMings[0], m_SuMingFlags[0], false);
        if (data != null)
        {
            MHeroEquipItem ExtendEquip = m_CurSlectData.m_Equip[0];
            if (ExtendEquip != null && ExtendEquip.star > 0)
            {
                RefreshSuMingLabel(m_SuMings[0], m_SuMingFlags[0], true);
            }
        }

        for (int i = 0; i < 2; i++)
        {
            CardEquipStarInitData initData = CardEquipDataManager.Instance().m_StarInitDatas[i];
            RefreshSuMingLabel(m_SuMings[i + 1], m_SuMingFlags[i + 1], false);

            if (initData != null)
            {
                MHeroEquipItem equip = m_CurSlectData.m_Equip[initData.m_Pos];
                if (equip != null && equip.star > 0)
                {
                    RefreshSuMingLabel(m_SuMings[i + 1], m_SuMingFlags[i + 1], true);
                }
            }
        }
    }
    /// <summary>
    /// Labels 3 to 5 are lit when m_DestinyList contains destiny 1, 2 or 3 respectively.
    /// </summary>
    private void RefreshSuMingRight()
    {
        for (int i = 0; i < 3; i++)
        {
            int index = (3 + i);
            if (m_CurSlectData.m_DestinyList.Contains(i + 1))
            {
                RefreshSuMingLabel(m_SuMings[index], m_SuMingFlags[index], true);
            }
            else
            {
                RefreshSuMingLabel(m_SuMings[index], m_SuMingFlags[index], false);
            }
        }
    }

    /// <summary>
    /// Reply handler for 207. It redraws the star row and icon the same way as OnMessage206 but
    /// shows no success panel or particles, and calls CommonEquipMesagge with its default so the
    /// combat value refreshes at once.
    /// </summary>
    private void OnMessage207()
    {
        SetJueXingInfo();
        //刷新装备信息
        Transform star = tr_Equips.FindChild(m_CurEquipData.position + "/Star");
        int i = 0;

        for (i = 0; i < 5; i++)
        {
            if (m_CurEquipData.star == 0)
            {
                star.gameObject.SetActive(false);
                break;
            }
            star.gameObject.SetActive(true);
            star.FindChild(i.ToString()).gameObject.SetActive(i < m_CurEquipData.star);
        }

        UISprite micon = tr_Equips.FindChild(m_CurEquipData.position + "/Icon").GetComponent<UISprite>();
        micon.spriteName = m_CurSlectData.GetEquipIcon(m_CurEquipData.position);

        CommonEquipMesagge();

        RefershSuMingLeft();

        PopMsgData.Instance().ShowPopMsg(TextIndex.StarDown5, null, 1f);
    }

    /// <summary>
    /// Shared tail after a star change. Passing false lets the caller put off the combat refresh;
    /// the hint markers are always rechecked and the "ZBJJ" sound always plays.
    /// </summary>
    private void CommonEquipMesagge(bool refreshComat = true)
    {
        //刷新左侧战斗力
        if (refreshComat)
        {
            FreshComat();
        }
        // 检查装备提示称号
        CheckEquipTips();
        AudioManager.Instance().PlayUIAudio("ZBJJ");
    }

    private void OnClickCloseQiangHuaButton(GameObject gobj)
    {
        CloseQiangHuaView();
    }

    /// <summary>
    /// Besides hiding the window, this resets the selected slot background to "ItemBg" and shows
    /// go_Display again in show mode 2, the mode in which OnClickEquipItem hides it.
    /// </summary>
    private void CloseQiangHuaView()
    {
        go_Window.SetActive(false);
        if (m_CurEquipData != null)
        {
            //还原之前装备为普通状态
            Transform preEquip = tr_Equips.FindChild(m_CurEquipData.position.ToString());
            UISprite preEquipSprite = preEquip.GetComponent<UISprite>();
            preEquipSprite.spriteName = "ItemBg";

            if (m_HeroShowMode == 2)
            {
                go_Display.SetActive(true);
            }
        }
        // Clears the cost, selected goods and effect state so the next slot opened starts from
        // nothing.
        cost1 = 0;
        cost2 = 0;
        costType1 = 0;
        costType2 = 0;
        uploadItems.Clear();
        selectedGoods.Clear();
        strengthGoods = null;
        goodsEnough = false;
        isShowQHEff = false;

        // Both references are cleared together, and the null check above relies on m_CurEquipData
        // being null when nothing is selected.
        HeroUIData.s_CurEquipData = m_CurEquipData = null;
    }

    /// <summary>
    /// With showZero true a zero cost leaves the label empty. Otherwise the number gets an NGUI
    /// colour tag: "[EAA217]" when the value held covers the cost, "[FF0000]" when it does not, so
    /// a cost of 120 with 100 held shows "[FF0000]120".
    /// </summary>
    private void SetCostLabel(UILabel label, int costNum, int costType, bool showZero = false)
    {
        if (showZero && costNum == 0)
        {
            label.text = string.Empty;
        }
        else
        {
            string color = UtilTools.GetPriceValue(costType) >= costNum ? "[EAA217]" : "[FF0000]";
            label.text = color + costNum;
        }
    }

    /// <summary>
    /// Binds widgets by name through GetProperty. It must run before SetEquipTabInfo,
    /// CheckEquipTips and FreshComat, which use these fields without null checks.
    /// </summary>
    private void InitEquipTabUI()
    {
        pn_AddEXPPanel = GetProperty<UIPanel>("AddEXPPanel");
        ps_fagong = GetProperty("fagong").GetComponent<ParticleSystem>();
        sp_MagicAttack = GetProperty<UISprite>("MagicAttack");
        sp_HeroArmor = GetProperty<UISprite>("HeroArmor");
        sp_AttackDistance = GetProperty<UISprite>("AttackDistance");

        lb_AttackDes = GetProperty<UILabel>("AttackDes");
        lb_ArmorDes = GetProperty<UILabel>("ArmorDes");
        lb_DistanceDes = GetProperty<UILabel>("DistanceDes");
        lb_Population = GetProperty<UILabel>("Population");

        tr_Equips = GetProperty("Equips").transform;

        Transform tipsTrans = GetProperty("QHTips").transform;
        int tipsChild = tipsTrans.childCount;
        // CheckEquipTips indexes go_QHTips by equipment position, so the child order under QHTips
        // must match the slot positions.
        go_QHTips = new GameObject[tipsChild];
        for (int i = 0; i < tipsChild; i++)
        {
            go_QHTips[i] = tipsTrans.GetChild(i).gameObject;
        }

        //武将等级
        m_AddExpRoot = GetProperty("AddExpRoot");

        LevelExpBarUI = GetProperty("HeroEXPBar").AddComponent<HeroExpBarUI>();
        //战斗力
        lb_Comat = GetProperty<UILabel>("HeroComat");
        // The original scale is saved so ComatEff can enlarge the label by 1.2 and then set it
        // back.
        m_ComatScale = lb_Comat.transform.localScale;
        m_AddEXPButton = GetProperty("AddEXPButton");
        UIEventListener.Get(m_AddEXPButton).onClick = OnClickAddEXPButton;

        //帮助
        UIEventListener.Get(GetProperty("HelpButton")).onClick = OnClickHelpButton;

        //战斗力面板
        go_CombaPanel = GetProperty("CombaPanel");
        // These four tweeners are reset and replayed by ComatEff each time the combat value
        // changes.
        tw_CombaPanel = new List<UITweener>();
        tw_CombaPanel.Add(go_CombaPanel.transform.FindChild("Bg").GetComponent<UITweener>());
        tw_CombaPanel.Add(go_CombaPanel.transform.FindChild("Title").GetComponent<UITweener>());
        tw_CombaPanel.Add(go_CombaPanel.transform.FindChild("ComatValue").GetComponent<UITweener>());
        tw_CombaPanel.Add(go_CombaPanel.transform.FindChild("ComatValue2").GetComponent<UITweener>());
        pt_CombaPanel = go_CombaPanel.transform.FindChild("Line").GetComponent<UIPlayTween>();
        lb_ComatValue = GetProperty<UILabel>("ComatValue");
        lb_ComatValue2 = GetProperty<UILabel>("ComatValue2");
    }

    private void SetEquipTabInfo()
    {
        sp_MagicAttack.spriteName = UtilTools.GetAttackSprite(m_CurActorData.m_AttackType);
        sp_HeroArmor.spriteName = UtilTools.GetDefenceSprite(m_CurActorData.m_DefenceType);
        sp_AttackDistance.spriteName = UtilTools.GetCollectHeroRangeSprite(m_CurActorData.m_AttackRange);
        sp_MagicAttack.MakePixelPerfect();
        sp_HeroArmor.MakePixelPerfect();
        sp_AttackDistance.MakePixelPerfect();
        lb_AttackDes.text = UtilTools.GetAttackType(m_CurActorData.m_AttackType);
        lb_ArmorDes.text = UtilTools.GetDefenceType(m_CurActorData.m_DefenceType);
        lb_DistanceDes.text = UtilTools.GetCollectHeroRange(m_CurActorData.m_AttackRange);
        MHeroEquipItem[] equips = m_CurSlectData.m_Equip;
        {
            Transform trans;
            UILabel level;
            UISprite icon;
            for (int i = 0; i < equips.Length; i++)
            {
                // Slot objects under Equips are named by their index, and OnClickEquipItem parses
                // that name back into the index.
                trans = tr_Equips.FindChild(i.ToString());

                icon = trans.GetComponent<UISprite>();
                icon.spriteName = "ItemBg";
                // The icon variable is reused; after these lines it refers to the "Icon" sprite,
                // which is the one the lock code below tints.
                icon = trans.FindChild("Icon/Quality").GetComponent<UISprite>();
                icon.spriteName = UtilTools.GetHeadBGByQulity(equips[i].qulity);
                icon = trans.FindChild("Icon").GetComponent<UISprite>();
                icon.spriteName = m_CurSlectData.GetEquipIcon(i);
                level = trans.FindChild("Level").GetComponent<UILabel>();
                // A level of 0 or less shows nothing; level 3 shows "+3".
                level.text = equips[i].level <= 0 ? string.Empty : "+" + equips[i].level;
                UIEventListener.Get(trans.gameObject).onClick = OnClickEquipItem;

                Transform star = trans.FindChild("Star");
                int s;
                for (s = 0; s < 5; s++)
                {
                    if (equips[i].star == 0)
                    {
                        star.gameObject.SetActive(false);
                        break;
                    }
                    star.gameObject.SetActive(true);
                    star.FindChild(s.ToString()).gameObject.SetActive(s < equips[i].star);
                }

                // The role level check only tints the icon when a Lock child exists. The battle
                // check runs after it, so whenever a battle is required its colour replaces the
                // one set by the level check: white only if battle info exists and has a star
                // above 0.
                CardEOpenLimit openLimit = CardEquipDataManager.Instance().GetOpenLimit(i);
                if (openLimit.m_RoleLevel > HeroData.s_heroData.m_Level)
                {
                    Transform lockObj = trans.FindChild("Lock");
                    if (lockObj != null)
                    {
                        lockObj.gameObject.SetActive(true);
                        icon.color = Color.gray;
                    }
                }
                else
                {
                    Transform lockObj = trans.FindChild("Lock");
                    if (lockObj != null)
                    {
                        lockObj.gameObject.SetActive(false);
                        icon.color = Color.white;
                    }
                }
                if (openLimit.m_BattleID != 0)
                {
                    battle_info info = DataManager.GetBattleInfo(openLimit.m_BattleID);
                    icon.color = info != null && info.star > 0 ? Color.white : Color.gray;
                }
            }
        }

        CheckEquipTips();

        InitSuMing();
    }
    /// <summary>
    /// For each slot, the marker is shown when any of the three checks passes, since qhTip || tpTip
    /// ? true : jxTip has the same result as qhTip || tpTip || jxTip. Only tpTip lights the "Point"
    /// on the EQUIP button.
    /// </summary>
    private void CheckEquipTips()
    {
        bool showZHTip = false; //称号,解锁红点
        MHeroEquipItem equip;
        bool qhTip;
        bool jxTip;
        bool tpTip;
        for (int i = 0; i < m_CurSlectData.m_Equip.Length; i++)
        {
            equip = m_CurSlectData.m_Equip[i];
            qhTip = HeroUIData.Instance().CheckEquipCanQH(equip);
            jxTip = HeroUIData.Instance().CheckEquipCanJX(equip, m_CurSlectData);
            tpTip = HeroUIData.Instance().CheckEquipCanTP(equip);

            go_QHTips[equip.position].SetActive(qhTip || tpTip ? true : jxTip);
            if (tpTip)
            {
                showZHTip = true;
            }
        }
        Transform point;
        point = m_HeroUIButtons[EQUIP].transform.FindChild("Point");
        if (point != null)
        {
            point.gameObject.SetActive(showZHTip);
        }
    }

    private void OnClickEquipItem(GameObject gobj)
    {
        if (m_HeroShowMode == 2)
        {
            go_Display.SetActive(false);
        }

        // int.Parse throws on a name that is not a number, so only slot objects named by index
        // should carry this listener; an index past the end of m_Equip is ignored.
        int index = int.Parse(gobj.name);
        if (index >= m_CurSlectData.m_Equip.Length)
        {
            return;
        }

        CardEOpenLimit openLimit = CardEquipDataManager.Instance().GetOpenLimit(index);
        battle_info info = DataManager.GetBattleInfo(openLimit.m_BattleID);
        // 如果集卡或者强化 到达相应的等级才能开启
        if (openLimit.m_RoleLevel > HeroData.s_heroData.m_Level || (openLimit.m_BattleID != 0 && info != null && info.star <= 0))
        {
            PopMsgData.Instance().ShowPopMsg(openLimit.m_Des);
            CloseQiangHuaView();
            return;
        }

        Transform trans;
        UISprite sprite;

        //还原之前装备为普通状态
        if (m_CurEquipData != null)
        {
            // The previously selected slot goes back to the normal background before the new one
            // is marked with "HeadBg_0".
            trans = tr_Equips.FindChild(m_CurEquipData.position.ToString());
            sprite = trans.GetComponent<UISprite>();
            sprite.spriteName = "ItemBg";
        }


        HeroUIData.s_CurEquipData = m_CurEquipData = m_CurSlectData.m_Equip[index];

        //将当前装备变成选中状态
        trans = tr_Equips.FindChild(index.ToString());
        sprite = trans.GetComponent<UISprite>();
        sprite.spriteName = "HeadBg_0";

        // isQHTab decides which of the two views opens for the newly selected slot.
        if (isQHTab)
        {
            OpenQiangHuaView();
        }
        else
        {
            OpenJueXingView();
        }

        // go_JXLock stays visible while the hero level is below CardEquipDataManager.starLevel.
        go_JXLock.SetActive(HeroData.s_heroData.m_Level < CardEquipDataManager.starLevel);

        bool qhTip = HeroUIData.Instance().CheckEquipCanQH(m_CurEquipData);
        bool jxTip = HeroUIData.Instance().CheckEquipCanJX(m_CurEquipData, m_CurSlectData);
        bool tpTip = HeroUIData.Instance().CheckEquipCanTP(m_CurEquipData);
        // The first tab marker combines the qhTip and tpTip checks, and the second shows jxTip
        // alone, matching the per-slot marker rule in CheckEquipTips.
        go_QHTab1.transform.FindChild("Point/Point").gameObject.SetActive(qhTip || tpTip);
        go_JXTab2.transform.FindChild("Point/Point").gameObject.SetActive(jxTip);
    }

    /// <summary>
    /// Hides the button and the equipment window, clears flag 524288 through SetFlag and opens the
    /// add-level panel.
    /// </summary>
    private void OnClickAddEXPButton(GameObject gobj)
    {
        gobj.SetActive(false);
        go_Window.SetActive(false);
        HeroUIData.Instance().SetFlag(524288, 0);
        isClickAddLevel = true;
        AddLevelPanel.SetActive(true);
        RefreshAddLevelPanel();
        AudioManager.Instance().PlayUIAudio("ButtonOK");
    }

    private void OnClickHelpButton(GameObject gobj)
    {
        UIManager.Instance().ShowHelpUI(EHelpType.HERO);
    }

    /// <summary>
    /// StartCoroutine runs ComatEff up to its first yield straight away, so ComatEff reads the old
    /// m_LastComat as its starting value before the line below overwrites it with the new value.
    /// </summary>
    private void FreshComat()
    {
        ActorInfo.SetHeroDetail(m_HeroDetail, m_CurSlectData);
        StartCoroutine(ComatEff());
        m_LastComat = m_HeroDetail.m_FightingCapacity;
    }

    IEnumerator ComatEff()
    {
        isShowComatEff = true;
        float from = m_LastComat;
        float to = m_HeroDetail.m_FightingCapacity;
        int _from = UtilTools.GetFightIntValue(from);
        int _to = UtilTools.GetFightIntValue(to);
        // The comparison uses the integer form from GetFightIntValue; when both are equal the
        // animation is skipped and only the final label update below runs.
        if (_from != _to)
        {
            // The panel is activated only when the value rises; a fall still sets the labels and
            // plays the tweens.
            if (_to > _from)
            {
                go_CombaPanel.SetActive(true);
            }
            lb_ComatValue.text = _from.ToString();
            // Values that are zero or negative print as they are, and positive ones get a "+":
            // 1000 to 1250 shows "+250", and 1250 to 1000 shows "-250".
            lb_ComatValue2.text = _to - _from <= 0 ? (_to - _from).ToString() : "+" + (_to - _from);
            for (int i = 0; i < tw_CombaPanel.Count; i++)
            {
                tw_CombaPanel[i].ResetToBeginning();
                tw_CombaPanel[i].Play();
            }
            pt_CombaPanel.Play(true);

            yield return new WaitForSeconds(1.5f);
            lb_Comat.transform.localScale = m_ComatScale * 1.2f;
            float effTime = 0f;
            // Over about one second the label counts from the old value to the new one. effTime is
            // added after temp is computed, so the first frame shows the starting value.
            while (effTime < 1f)
            {
                // If isShowComatEff is false during the loop, the final value is shown at once,
                // the panel is hidden and the coroutine ends.
                if (!isShowComatEff)
                {
                    lb_Comat.text = UtilTools.GetFightIntValue(m_HeroDetail.m_FightingCapacity).ToString();
                    go_CombaPanel.SetActive(false);
                    yield break;
                }
                // Mathf.Lerp clamps its third argument to 1, so temp never passes the target
                // value.
                int temp = (int)Mathf.Lerp(from, to, effTime);
                effTime += Time.deltaTime;
                lb_Comat.text = temp.ToString();
                lb_ComatValue.text = temp.ToString();
                lb_ComatValue2.text = _to - temp <= 0 ? (_to - temp).ToString() : "+" + (_to - temp);

                yield return 0;
            }
            yield return new WaitForSeconds(0.5f);
        }

        go_CombaPanel.SetActive(false);
        lb_Comat.transform.localScale = m_ComatScale;
        lb_Comat.text = _to.ToString();
        isShowComatEff = false;
    }

    /// <summary>
    /// Binds the add-level panel with six exp book slots whose children are named "0" to "5", and
    /// the buy panel with its buttons.
    /// </summary>
    private void initAddLevelPanel()
    {
        AddLevelPanel = transform.FindChild("BottomLeft/AddLevelPanel").gameObject;
        AddLevelAddPanel = AddLevelPanel.transform.FindChild("AddPanel");
        UIEventListener.Get(AddLevelPanel.transform.FindChild("CloseButton").gameObject).onClick = OnClickAddPanelClose;

        for (var i = 0; i < 6; i++)
        {
            m_CurAddLevelObjs[i] = AddLevelPanel.transform.FindChild(i.ToString()).GetComponent<UIPanel>();
            m_ExpIcons[i] = m_CurAddLevelObjs[i].transform.Find(i.ToString()).GetComponent<UISprite>();
            m_ExpBookBoxs[i] = m_ExpIcons[i].GetComponent<BoxCollider2D>();
            UIEventListener ExpIcon = UIEventListener.Get(m_ExpIcons[i].gameObject);
            ExpIcon.onPress = OnPressIconItem;
            m_ExpIconBGs[i] = m_ExpIcons[i].transform.FindChild("Bg").GetComponent<UISprite>();
            m_GoodsMark[i] = m_ExpIcons[i].transform.FindChild("Mark").gameObject;
            m_AddExpLabel[i] = m_CurAddLevelObjs[i].transform.FindChild("AddExp").GetComponent<UILabel>();
            m_ExpBookCounts[i] = m_CurAddLevelObjs[i].transform.FindChild("Number").GetComponent<UILabel>();
            m_GoodsAdd[i] = m_CurAddLevelObjs[i].transform.FindChild("Add").gameObject;
            // The "Add" object is moved under AddLevelAddPanel, so it is no longer a child of its
            // book slot.
            m_GoodsAdd[i].transform.parent = AddLevelAddPanel;

            // Slot i gets goods id i + 1, so slot 0 holds book id 1, and the result is cast to
            // goods_exp.
            m_GoodsExps[i] = (goods_exp)DataManager.Instance().GetGoodsFromID(i + 1);
        }

        m_BuyBookPanel = AddLevelPanel.transform.FindChild("ByBookPanel").gameObject;
        m_BuyBookIcon = m_BuyBookPanel.transform.FindChild("0/Icon").GetComponent<UISprite>();
        m_BuyBookBG = m_BuyBookIcon.transform.FindChild("Bg").GetComponent<UISprite>();
        m_BuyBookName = m_BuyBookPanel.transform.FindChild("0/Name").GetComponent<UILabel>();
        m_BuyBookDes = m_BuyBookPanel.transform.FindChild("0/AddExp").GetComponent<UILabel>();
        m_BuyBookAdd = m_BuyBookPanel.transform.FindChild("0/Add").gameObject;
        m_BuyBookDel = m_BuyBookPanel.transform.FindChild("0/Del").gameObject;
        m_BookBuy = m_BuyBookPanel.transform.FindChild("0/Buy").gameObject;
        m_BookMax = m_BuyBookPanel.transform.FindChild("0/Max").gameObject;
        m_MonyCount = m_BuyBookPanel.transform.FindChild("0/BuyLable").GetComponent<UILabel>();
        m_BuyBookLable = m_BuyBookPanel.transform.FindChild("0/Number").GetComponent<UILabel>();
        m_BuyBookClose = m_BuyBookPanel.transform.FindChild("CloseButton").gameObject;
        UIEventListener.Get(m_BuyBookClose).onClick = OnClickBuyPanelClose;
        UIEventListener.Get(m_BuyBookAdd).onClick = OnClickBuyPanelAdd;
        UIEventListener.Get(m_BuyBookDel).onClick = OnClickBuyPanelDel;
        UIEventListener.Get(m_BookMax).onClick = OnClickBuyPanelMax;
        UIEventListener.Get(m_BookBuy).onClick = OnClickBuyPanelBuy;
    }

    /// <summary>
    /// The count is held between 1 and 100. The labels are only rewritten when no clamp happened,
    /// so a press at 100 leaves them unchanged; the price shown is buyGold times the count.
    /// </summary>
    private void OnClickBuyPanelAdd(GameObject gobj)
    {
        m_BuyBookCount++;
        if (m_BuyBookCount > 100)
            m_BuyBookCount = 100;
        else
        {
            m_BuyBookLable.text = m_BuyBookCount.ToString();
            m_MonyCount.text = (m_curExpBook.buyGold * m_BuyBookCount).ToString();
        }

    }

    /// <summary>
    /// A press at 1 leaves the count at 1 and leaves the labels unchanged.
    /// </summary>
    private void OnClickBuyPanelDel(GameObject gobj)
    {
        m_BuyBookCount--;
        if (m_BuyBookCount < 1)
            m_BuyBookCount = 1;
        else
        {
            m_BuyBookLable.text = m_BuyBookCount.ToString();
            m_MonyCount.text = (m_curExpBook.buyGold * m_BuyBookCount).ToString();
        }

    }

    /// <summary>
    /// Jumps to the upper limit of 100 used by the add button.
    /// </summary>
    private void OnClickBuyPanelMax(GameObject gobj)
    {
        m_BuyBookCount = 100;
        m_BuyBookLable.text = m_BuyBookCount.ToString();
        m_MonyCount.text = (m_curExpBook.buyGold * m_BuyBookCount).ToString();
    }

    /// <summary>
    /// The total price is checked against m_Diamond: buyGold 20 times 5 books needs at least 100,
    /// and a shortfall opens the diamond prompt instead of sending the request.
    /// </summary>
    private void OnClickBuyPanelBuy(GameObject gobj)
    {
        if (m_curExpBook.buyGold * m_BuyBookCount > HeroData.s_heroData.m_Diamond)
        {
            MainUIData.Instance().EnterDiamondPromptUI();
            return;
        }
        MessageObject obj = MessageObject.GetMessageObject();
        obj.CmdID = (int)hero.CmdSendHeroTag.BuyExpThingsTag;
        C0259_HeroBuyGoodsExpReqMessage req = new C0259_HeroBuyGoodsExpReqMessage();
        obj.Obj = req;
        req.goodsId = m_curExpBook.id;
        req.num = m_BuyBookCount;
        // The request carries the book id and count and goes through the normal HTTP queue.
        NetManger.Instance().AddHttpMsg(obj, NetType.Http_Normal);
    }

    private void OnClickBuyPanelClose(GameObject gobj)
    {
        m_BuyBookPanel.SetActive(false);
    }

    /// <summary>
    /// Clears isClickAddLevel and restores the add exp button that OnClickAddEXPButton hid.
    /// </summary>
    private void OnClickAddPanelClose(GameObject gobj)
    {
        isClickAddLevel = false;
        AddLevelPanel.SetActive(false);
        m_AddEXPButton.SetActive(true);
        m_LeftObj.gameObject.SetActive(false);
    }
    /// <summary>
    /// The handler gets a press and a release for each exp book icon. A press on a book in state 0,
    /// while CurHeroLevel is at most heroLevel of m_RoleLevelUp, starts using that book; a release
    /// that follows no such press opens the buy panel for state 2 or shows the level-limit tip for
    /// state 1.
    /// </summary>
    private void OnPressIconItem(GameObject Button, bool m_State)
    {
        int index = int.Parse(Button.name);
        if (m_State)
        {
            // Reset on every press so the release can tell whether this press started a book use.
            hasUseBook = false;
            if (m_GoodsState[index] != 0)
            {
                return;
            }
            if (CurHeroLevel <= HeroData.s_heroData.m_RoleLevelUp.heroLevel)
            {
                hasUseBook = true;
                m_CurExpIndex = index;
                m_curExpBook = m_GoodsExps[index];
                CurExpItemCount = m_curExpBook.countNumber;
                CurExpItemID = m_curExpBook.id;
                CurExpItemAddMaxExp = m_curExpBook.exp;
                // The hero exp, level and book count are saved into HeroUIData static fields
                // before any exp is added, and AddExpState is set to mark that a use is in
                // progress.
                HeroUIData.CurHeroExpBackup = CurHeroExpValue;
                HeroUIData.CurHeroLeveBackup = CurHeroLevel;
                HeroUIData.CurExpItemCountBackup = CurExpItemCount;
                HeroUIData.AddExpState = true;
                usBook = true;

            }
            else
            {
                ShowTipString(TextIndex.HEROEQUIPUI_477_0);
            }

        }
        else
        {
            if (!hasUseBook)
            {
                if (m_GoodsState[index] == 2)
                {
                    m_BuyBookPanel.SetActive(true);
                    m_curExpBook = m_GoodsExps[index];
                    m_BuyBookIcon.spriteName = m_curExpBook.imageId.ToString();
                    m_BuyBookBG.spriteName = UtilTools.GetItemBGByQulity(m_curExpBook.qualityType, false);
                    m_BuyBookName.text = m_curExpBook.name;
                    m_BuyBookDes.text = "EXP+ " + m_curExpBook.exp;
                    m_MonyCount.text = m_curExpBook.buyGold.ToString();
                    // The buy panel always opens with a count of 1, the lower limit kept by
                    // OnClickBuyPanelDel.
                    m_BuyBookCount = 1;
                    m_BuyBookLable.text = "1";
                    return;
                }
                if (m_GoodsState[index] == 1)
                {
                    m_curExpBook = m_GoodsExps[index];
                    ShowTipString(TextIndex.HEROEQUIPUI_477_1 + m_curExpBook.lvLimit + TextIndex.HEROEQUIPUI_477_2 + m_curExpBook.name);
                    return;
                }
            }
            // Reached on any release that did not return above. The book is only applied when some
            // are held, and AddExpEnd runs either way to close the use.
            if (HeroUIData.AddExpState)
            {
                if (CurExpItemCount > 0)
                {
                    RealUseExpBook();
                }
                AddExpEnd();
            }
        }
    }
}
