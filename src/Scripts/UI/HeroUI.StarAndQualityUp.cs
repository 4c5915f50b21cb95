/*
 * Runs the hero screen's quality (breakthrough) and star upgrade flows: server replies 251 and 252
 * update the selected hero, rebuild its detail and arm a timer, then UpdateQulityEffect and
 * UpdateStarUpEffect advance that timer by Time.deltaTime, replay the actor effect midway and
 * finally fill and open the result panel, whose coroutine chains particles and tweens. Reply 264
 * parks newly gained skills in ProtoDataManager.m_HeroSkillUpdate, which a result panel shows once
 * and then clears. The file also looks up the star and result widgets by hierarchy path, handles
 * confirmation callbacks that unsubscribe themselves, sets the skill and quality button red dots,
 * and pins the star widgets to the hero's screen position. InitImproPanel has to run before any
 * result panel opens, because it fills the particle fields those panels play.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System;

/// <summary>
/// 英雄界面主文件
/// </summary>
public partial class HeroUI : BaseUI
{
    void Awake()
    {
        // Base UI setup runs before the shared Instance is assigned, so anything reaching HeroUI
        // through Instance finds an object that has already been initialised.
        UIInit("UIGameObject");
        Instance = this;
    }

    #region 突破界面
    /// <summary>
    /// Fills the quality result panel. The left side uses HeroUIData.ImproQuality_Comat and
    /// ImproQuality_Hp, the values captured before the upgrade. The right side uses m_HeroDetail,
    /// which OnMessage251 has already rebuilt for the new quality.
    /// </summary>
    void FreshQualityConfirmation()
    {
        AudioManager.Instance().PlayCommonStarUpSound();
        QualityCurLevelHead.spriteName = HeroUIData.s_HeroInfo.m_Icon.ToString();
        // The current frame uses QulityUpdateTo - 1, so the panel assumes the quality went up by
        // exactly one step; upgrading to quality 4 shows frames for 3 and 4.
        QualityCurLevelHeadbg.spriteName = UtilTools.GetHeadBGByQulity(QulityUpdateTo - 1);
        QualityTitle.text = UtilTools.GetQualityImproTitle(HeroUIData.s_HeroData.m_Name, QulityUpdateTo);

        //updateTo
        QualityNextLeveHead.spriteName = HeroUIData.s_HeroInfo.m_Icon.ToString();
        QualityNextLeveHeadbg.spriteName = UtilTools.GetHeadBGByQulity(QulityUpdateTo);
        QualityFighting_CurLevel.text = UtilTools.GetFightIntValue(HeroUIData.ImproQuality_Comat).ToString();
        QualityFighting_NextLevel.text = UtilTools.GetFightIntValue(m_HeroDetail.m_FightingCapacity).ToString();
        QualityLeft_CurLevel.text = ((int)HeroUIData.ImproQuality_Hp).ToString();
        // The next-level HP label is the rebuilt base HP plus extra HP, truncated to an int.
        QualityLeft_NextLevel.text = ((int)(m_HeroDetail.m_Hp + m_HeroDetail.m_ExtHp)).ToString();

        // Only the first entry of the new-skill list is shown. The list is set to null afterwards,
        // so a later panel does not show the same skill again.
        if (ProtoDataManager.m_HeroSkillUpdate == null || ProtoDataManager.m_HeroSkillUpdate.Count == 0)
        {
            QualityNewSkill.gameObject.SetActive(false);
        }
        else
        {
            // show skill information
            SkillDataBase s_HeroSkillData = SkillDataManager.Instance().GetSkillData(ProtoDataManager.m_HeroSkillUpdate[0].skillId);

            QualityNewSkillType.spriteName = s_HeroSkillData.m_SkillIcon.ToString();
            // The skill name is prefixed with the quality tab's own label text and a space.
            QualityNewSkillName.text = QulityTab.text + " " + s_HeroSkillData.m_SkillName;
            QualityNewSkillDes.text = s_HeroSkillData.m_Des;

            QualityNewSkill.gameObject.SetActive(true);

            // Finds the first slot whose required quality equals the new quality. If there is no
            // match, index stays 0. For example, requirements {1,3,5} with QulityUpdateTo 3 give
            // index 1.
            int index = 0;
            for (int j = 0; j < m_CurActorData.m_SkillNeedQualitys.Length; j++)
            {
                if (m_CurActorData.m_SkillNeedQualitys[j] == QulityUpdateTo)
                {
                    index = j;
                    break;
                }
            }

            // The index comes from m_CurActorData, but the frame quality is read from the actor
            // data looked up by s_HeroInfo.m_ID.
            QualityNewSkillQ.spriteName = UtilTools.GetHeadBGByQulity(ActorDataManager.Instance().GetActorData(HeroUIData.s_HeroInfo.m_ID).m_SkillNeedQualitys[index]);
            ProtoDataManager.m_HeroSkillUpdate = null;
        }

        ImproPanelQuality.gameObject.SetActive(true);
        ImproPanelObj.gameObject.SetActive(true);

        // The panel is activated first, so the coroutine's tweens run on visible objects.
        StartCoroutine(QualityEff());
    }

    /// <summary>
    /// Timeline: glow and particles start at once. The world scale and alpha tweens start after
    /// 0.2s. The effect tweens start after the scale tween's duration, and the fireworks start
    /// after the effect-scale duration. With durations 0.5 and 0.3, the fireworks start 1.0s in.
    /// The alpha tweens' durations are never waited on.
    /// </summary>
    IEnumerator QualityEff()
    {
        m_EffGuang.Play(true);
        m_EffLiZi.Play(true);

        yield return new WaitForSeconds(0.2f);
        // 放大进入
        QualityWorldScale.ResetToBeginning();
        QualityWorldScale.PlayForward();
        // 调整透明度
        QualityWorldAlpha.ResetToBeginning();
        QualityWorldAlpha.PlayForward();

        float time1 = QualityWorldScale.duration;

        yield return new WaitForSeconds(time1);

        // 放大
        QualityWorldEffScale.ResetToBeginning();
        QualityWorldEffScale.PlayForward();
        // 调整透明度
        QualityWorldEffAlpha.ResetToBeginning();
        QualityWorldEffAlpha.PlayForward();

        float time2 = QualityWorldEffScale.duration;

        yield return new WaitForSeconds(time2);

        m_EffYanHua.Play(true);
    }

    /// <summary>
    /// Hides the quality result and its parent panel and raises needRefreshView, so the hero view
    /// is redrawn later rather than here.
    /// </summary>
    private void OnClickQualityBlackBg(GameObject m_Button)
    {
        ImproPanelQuality.gameObject.SetActive(false);
        ImproPanelObj.gameObject.SetActive(false);
        needRefreshView = true;
    }

    /// <summary>
    /// Handles the quality upgrade reply; a result of 1 means success.
    /// </summary>
    private void OnMessage251(MessageObject Obj)
    {
        hero.C0251_HeroQualityUpgradeRespMessage respMessage = (hero.C0251_HeroQualityUpgradeRespMessage)(Obj.Obj);
        if (respMessage.result == 1)
        {
            // Zeroing the timer and setting showQulityEffect start UpdateQulityEffect from its
            // first-frame branch.
            HeroUIData.HeroActorEffectDelayTime = 0;

            showQulityEffect = true;
            // The backup must happen before SetQulity so the snapshot still holds pre-upgrade
            // stats for the confirmation panel.
            BackupQualityBefore();

            m_CurSlectData.SetQulity(respMessage.curQuality);
            ActorInfo.SetHeroDetail(m_HeroDetail, m_CurSlectData, m_PorChangeList, false, false);

            showChangeList = true;
            // QulityUpdateTo is kept for the effect's end and for the frame and skill lookups in
            // both result panels.
            QulityUpdateTo = respMessage.curQuality;

            // Advances the tutorial only at step 92 of Guide_NewGuide2.
            if (GuideManager.CheckGuideRuning() &&
                GuideManager.sGuideManager.CheckGuideStep(GuideType.Guide_NewGuide2, 92))
            {
                GuideManager.sGuideManager.Next();
            }

            // Exactly four quality icons are animated, so m_QFlys, m_QulityGrayIcons,
            // m_QulityIcons and m_FlyIcons need at least four entries. Each fly starts at the body
            // button with a delay value of i * -0.1: 0, -0.1, -0.2 and -0.3.
            for (int i = 0; i < 4; i++)
            {
                m_QFlys[i].enabled = true;
                m_QFlys[i].Init(HeroUI_BodyButton.transform.position, i * -0.1f);

                m_QulityGrayIcons[i].gameObject.SetActive(true);
                m_QulityIcons[i].gameObject.SetActive(false);
                m_FlyIcons[i].gameObject.SetActive(true);
            }
        }
        else
        {
            // On failure, the server's info text is shown as a tip and no state changes.
            this.ShowTipString(respMessage.info);
        }
    }

    /// <summary>
    /// Reacts to role attribute changes. A quality change redraws the quality panel only while that
    /// panel is the current view.
    /// </summary>
    private void OnMessage116(MessageObject Obj)
    {
        role_attri.C0116_RoleAttriChangeRespMessage respMessage = (role_attri.C0116_RoleAttriChangeRespMessage)(Obj.Obj);
        bool bChange = false;
        for (int i = 0; i < respMessage.items.Count; i++)
        {
            common.AttriTypeValueItem item = respMessage.items[i];
            switch (item.attriType)
            {
                case (int)EAttriType.ROLE_ATTR_QUALITY:
                    {
                        bChange = true;
                        if (m_CurHeroViewIndex == QULITY)
                        {
                            FreshQulityPanel();
                        }
                    }
                    break;
                default:
                    break;
            }
        }

        // The strengthening info refreshes on every 116 message, whatever attributes changed, as
        // long as its tab is selected and the window is active in the hierarchy.
        if (isQHTab && go_Window.activeInHierarchy)
            SetQiangHuaInfo();
    }

    #endregion


    //当前携带的技能
    private void InitCurHeroSkill()
    {
        // Attaches the label script to the remaining-skills node of the skill view.
        Transform LeftSkils = m_HeroViews[SKILL].transform.FindChild("Top/SurplusSkill");
        LeftSkils.gameObject.AddComponent<HeroSkillLabelUI>();

        Transform Skills = m_HeroViews[SKILL].transform.FindChild("Center");

        int index1 = 0;
        int index2 = 0;
        // Children of Center are numbered in hierarchy order. Names containing "Normal" get
        // HeroSkillItemUI with one counter, and names containing "Star" get HeroStarSkillItemUI
        // with a separate counter. A name containing both counts as Normal, and other names get no
        // component.
        foreach (Transform skill in Skills)
		{
            if (skill.name.IndexOf("Normal") != -1)
            {
                HeroSkillItemUI item1 = skill.gameObject.AddComponent<HeroSkillItemUI>();
                item1.m_Index = index1;
                index1++;
            }
            else if (skill.name.IndexOf("Star") !=-1)
            {
                HeroStarSkillItemUI item2 = skill.gameObject.AddComponent<HeroStarSkillItemUI>();
                item2.m_Index = index2;
                index2++;
            }            
        }
    }

    #region 升级处理
    /// <summary>
    /// Confirmation callback for a building-upgrade prompt. Id 0 sends the player to the city with
    /// the hero's required building selected in upgrade mode; any other id does nothing.
    /// </summary>
    public void HandleMessageUpgrade(int id)
    {
        switch (id)
        {
            case 0:
                {
                    CityUI.sCityUI.mManagerBuildID = m_HeroDetail.m_NeedBuildingID;
                    CityUI.sCityUI.mHeroPanelLevelBuild = true;
                    CityUI.sCityUI.mIfCheckGuide = true;

                    UIManager.Instance().ShowUI(GAMEUI.UI_CITY);
                }
                break;
            default:
                {
                }
                break;
        }
        // Unsubscribes whatever the choice, so the handler reacts to one click per subscription.
        ConfirmationUI.sConfirmationUI.clickEvent -= HandleMessageUpgrade;
    }

    /// <summary>
    /// Same as HandleMessageUpgrade, but it flags building creation instead of upgrade.
    /// </summary>
    public void HandleMessageBuild(int id)
    {
        switch (id)
        {
            case 0:
                {
                    CityUI.sCityUI.mManagerBuildID = m_HeroDetail.m_NeedBuildingID;
                    CityUI.sCityUI.mHeroPanelCreateBuild = true;
                    CityUI.sCityUI.mIfCheckGuide = true;

                    UIManager.Instance().ShowUI(GAMEUI.UI_CITY);
                }
                break;
            default:
                {
                }
                break;
        }
        ConfirmationUI.sConfirmationUI.clickEvent -= HandleMessageBuild;
    }
    #endregion

    //技能当前等级
    public static hero.HeroSkillLevelUpItem GetCurSkillLevelItem(int SkillID)
    {
        // Linear search returning the first level-up entry with this skill id, or null when there
        // is none. Callers treat null as zero added levels.
        for (int i = 0; i < ProtoDataManager.m_SkillLevelUp.Count; i++)
        {
            if (ProtoDataManager.m_SkillLevelUp[i].skillId == SkillID)
            {
                return ProtoDataManager.m_SkillLevelUp[i];
            }
        }

        return null;
    }


    #region 红点
    //红点
    private void FreshSkillButtonPoint()
    {
        // Below the skill unlock level the method returns without touching the dot, which keeps
        // its previous state.
        if (HeroData.s_heroData.m_Level < HeroData.SKILL_OPEN_LVLIMIT)
        {
            return;
        }

        bool showPoint = false;

        // Empty slots, unknown skills and normal attacks are skipped. The dot lights as soon as
        // one skill meets all three conditions.
        for (int i = 0; i < HeroUIData.s_HeroInfo.m_HeroSkillItem.Length; i++)
        {
            if (HeroUIData.s_HeroInfo.m_HeroSkillItem[i] == null)
            {
                continue;
            }

            int SkillID = HeroUIData.s_HeroInfo.m_HeroSkillItem[i].skillId;
            hero.HeroSkillLevelUpItem mHeroSkillLevelUpItem = GetCurSkillLevelItem(SkillID);
            int addLevel = 0;
            if (mHeroSkillLevelUpItem != null)
            {
                addLevel = mHeroSkillLevelUpItem.addLevel;
            }

            SkillDataBase mSkillDataBase = SkillDataManager.Instance().GetSkillData(HeroUIData.s_HeroInfo.m_HeroSkillItem[i].skillId);
            if (mSkillDataBase == null || mSkillDataBase.m_IsNormalAttack)
            {
                continue;
            }

            //需要资格品阶
            int NeedQuality = 0;
            for (int j = 0; j < HeroUIData.s_HeroData.m_Skills.Length; j++)
            {
                if (HeroUIData.s_HeroData.m_Skills[j] == SkillID)
                {
                    NeedQuality = HeroUIData.s_HeroData.m_SkillNeedQualitys[j];
                    break;
                }
            }

            //可提升等级
            if (HeroUIData.s_HeroInfo.m_HeroSkillItem[i].level + mSkillDataBase.m_MaxLevel + addLevel < HeroUIData.s_HeroInfo.GetLevel()
                && NeedQuality <= HeroUIData.s_HeroInfo.GetQulity() &&
                HeroNewSkillUIData.Instance().GetLeftSkillNum() > 0)
            {
                showPoint = true;
                break;
            }
        }

        m_HeroUIButtons[SKILL].transform.FindChild("Point").gameObject.SetActive(showPoint);
    }

    private void FreshEquipUpRedPoint()
    {
        // The quality button's dot is delegated to HeroUIData for the selected hero.
        GameObject point = m_HeroUIButtons[QULITY].transform.FindChild("Point").gameObject;
        point.SetActive(HeroUIData.Instance().IsQulityUpRedPoint(m_CurSlectData));
    }
    #endregion

    #region 星级界面
    // 加星按钮事件
    private void OnClickAddStarButton(GameObject gobj)
    {
        // The click sound plays even when no hero is selected.
        AudioManager.Instance().PlayUIAudio("ButtonOK");
        if (m_CurSlectData == null)
        {
            return;
        }
        
        int mCurStar = m_CurSlectData.GetStar();
        int starupneedclips = m_CurGoodsData.countNumber;
        // Fragment need and coin cost depend on both the current star count and the actor's star
        // type.
        int clipworth = ActorDataManager.Instance().GetHeroStarUpNeedClips(mCurStar, m_CurActorData.m_StarType);
        
        if (mCurStar >= ActorData.MAX_STARS)
        {
            PopMsgData.Instance().ShowPopMsg(TextIndex.MAX_STAR_HERO);
            return;
        }
        else
        {
            // With enough fragments, a confirmation shows the coin cost between colour markup
            // tags. HandleStarUpMessage is subscribed first and removes itself when answered. With
            // too few fragments, the source window opens for the fragment item and the required
            // count.
            if (starupneedclips >= clipworth)
            {
                int sartupmoney = ActorDataManager.Instance().GetHeroStarUpMoney(mCurStar, m_CurActorData.m_StarType);
                // show confirm window
                ConfirmationUI.sConfirmationUI.clickEvent += HandleStarUpMessage;
                ConfirmationUI.sConfirmationUI.Show(ConfirmationType.OK_And_Canel, TextIndex.HERO_STAR_UP_TIPS 
                    + "[35c0fe]" + sartupmoney + " " + TextIndex.BUILDDATA_246_0 + "[-]");
            }
            else
            {
                UIManager.Instance().ShowSourceUI(m_CurGoodsData.id,clipworth);
            }
        }
    }

    private void OnClickExchangeChipButton(GameObject pObj)
    {
        // The exchange window is built once on first use, parented under ImproPanelObj and cached.
        // Later clicks only retarget it to the selected hero and show it.
        if (HeroExchangeChipUI == null)
        {
            GameObject HeroExchangeChipObj = GameObject.Instantiate(ResManager.Instance().LoadUIDataAssetBundleImmediately(TextManager.GetUIDataPath("UI/UIData/UI_HeroExchangeChip"))) as UnityEngine.GameObject;
            HeroExchangeChipObj.transform.parent = ImproPanelObj;
            UtilTools.InitGameObject(HeroExchangeChipObj);

            HeroExchangeChipUI = HeroExchangeChipObj.AddComponent<HeroExchangeChipUI>();
        }

        HeroExchangeChipUI.s_ChipHeroID = m_CurSlectData.m_ID;
        HeroExchangeChipUI.gameObject.SetActive(true);
        ImproPanelObj.gameObject.SetActive(true);
    }
    /// <summary>
    /// Star-up confirmation callback. Id 0 sends request 252 with the hero's case id; OnMessage252
    /// handles the reply.
    /// </summary>
    public void HandleStarUpMessage(int id)
    {
        switch (id)
        {
            //OK
            case 0:
                {
                    // send message
                    MessageSendManager.Instance().SendProto252(m_CurSlectData.m_CaseID);
                    AudioManager.Instance().PlayNormalAudio("StarUp");
                }
                break;
            default:
                {
                }
                break;
        }

        ConfirmationUI.sConfirmationUI.clickEvent -= HandleStarUpMessage;
        // The OK path plays the star-up sound, and every other choice plays the button sound
        // instead.
        if (id != 0)
        {
            AudioManager.Instance().PlayUIAudio("ButtonOK");
        }
    }

    /// <summary>
    /// Caches the result panel root and its three particle systems. ImproPanelObj must be set
    /// before InitImproPanelStar, which looks up children under it.
    /// </summary>
    private void InitImproPanel()
    {
        //升级界面
        ImproPanelObj = this.transform.FindChild("ImproPanel");
		m_EffYanHua =  ImproPanelObj.FindChild ("ui_chenggong01/chenggong").GetComponent<ParticleSystem>();
		m_EffLiZi = ImproPanelObj.FindChild ("ui_kuosanlizi/kuosanlizi").GetComponent<ParticleSystem>();
		m_EffGuang = ImproPanelObj.FindChild ("ui_shengjibeiguang/chenggong").GetComponent<ParticleSystem>();

        InitImproPanelStar();
    }

    private void InitImproPanelStar()
    {
        #region 星级界面
        Transform tmpUpLeft = this.transform.FindChild("UpLeft").gameObject.transform;
        HeroStarInfo = tmpUpLeft.transform.FindChild("HeroStartInfo").gameObject;
        HeroStarObjet = HeroStarInfo.transform.FindChild("Start").gameObject;
        HeroStarLightObjet = HeroStarInfo.transform.FindChild("StartLight").gameObject;

        // Each lit star's first child gets a disabled StarMoving; HeroStarConfig(true) later
        // enables it to play the flight.
        foreach (Transform starbg in HeroStarLightObjet.transform)
        {
            StarMoving starmove = starbg.GetChild(0).gameObject.AddComponent<StarMoving>();
            starmove.enabled = false;
        }
        #endregion

        #region 加星按钮
        Transform tmpBottomLeft = this.transform.FindChild("BottomLeft");
        HeroAddStar = tmpBottomLeft.transform.FindChild("HeroAddStart").gameObject;
        #endregion

        #region 英雄升星
        ImproPanelStar = ImproPanelObj.FindChild("Start");
        ImproPanelStarContents = ImproPanelStar.FindChild("Contents");
        ImproPanelStarHead = ImproPanelStarContents.FindChild("Head");

        ImproPanelStarTitle = ImproPanelStarContents.FindChild("Title").GetComponent<UILabel>();

        StarCurLevelHead = ImproPanelStarHead.FindChild("CurLevelHead").GetComponent<UISprite>();
        StarCurLevelHeadBg = ImproPanelStarHead.FindChild("CurLevelHead/bg").GetComponent<UISprite>();
        StarCurLevelStar = ImproPanelStarHead.FindChild("CurLevelHead/Start");
        StarNextLevelHead = ImproPanelStarHead.FindChild("NextLeveHead").GetComponent<UISprite>();
        StarNextLevelHeadBg = ImproPanelStarHead.FindChild("NextLeveHead/bg").GetComponent<UISprite>();
        StarNextLevelStar = ImproPanelStarHead.FindChild("NextLeveHead/Start");

        ImproPanelStarProperty = ImproPanelStarContents.FindChild("Property");
        ImproPanelPowerCurLevel = ImproPanelStarProperty.FindChild("Power/CurLevel").GetComponent<UILabel>();
        ImproPanelPowerNextLevel = ImproPanelStarProperty.FindChild("Power/NextLevel").GetComponent<UILabel>();
        ImproPanelQuickCurLevel = ImproPanelStarProperty.FindChild("Quick/CurLevel").GetComponent<UILabel>();
        ImproPanelQuickNextLevel = ImproPanelStarProperty.FindChild("Quick/NextLevel").GetComponent<UILabel>();
        ImproPanelIntelligenCurLevel = ImproPanelStarProperty.FindChild("Intelligen/CurLevel").GetComponent<UILabel>();
        ImproPanelIntelligenNextLevel = ImproPanelStarProperty.FindChild("Intelligen/NextLevel").GetComponent<UILabel>();

        StarNewSkill = ImproPanelStarContents.FindChild("NewSkill");
        StarNewSkillType = StarNewSkill.FindChild("Type").GetComponent<UISprite>();
        StarNewSkillType.gameObject.AddComponent<QualityUpSkillScale>();

        StarNewSkillQ = StarNewSkillType.transform.FindChild("Bg").GetComponent<UISprite>();
        StarNewSkillName = StarNewSkill.FindChild("NewSkillName").GetComponent<UILabel>();
        StarNewSkillDes = StarNewSkill.FindChild("Content").GetComponent<UILabel>();

        // Clicking the result panel's black background closes it.
        ImproPanelStarCloseButton = ImproPanelStar.FindChild("Panel/BlackBg").gameObject;
        UIEventListener l = UIEventListener.Get(ImproPanelStarCloseButton);
        l.onClick = OnClickImproPanelStarCloseButton;

        // WorldEff and World each carry one scale and one alpha tween, which StarEff plays in
        // sequence.
        StarWorldEffAlpha = ImproPanelStar.FindChild("BlackBg/WorldEff").GetComponent<TweenAlpha>();
        StarWorldEffScale = ImproPanelStar.FindChild("BlackBg/WorldEff").GetComponent<TweenScale>();
        StarWorldAlpha = ImproPanelStar.FindChild("BlackBg/World").GetComponent<TweenAlpha>();
        StarWorldScale = ImproPanelStar.FindChild("BlackBg/World").GetComponent<TweenScale>();
        #endregion
    }
    /// <summary>
    /// Closes the star result and its parent panel and defers the hero view redraw through
    /// needRefreshView.
    /// </summary>
    private void OnClickImproPanelStarCloseButton(GameObject Button)
    {
        ImproPanelStar.gameObject.SetActive(false);
        ImproPanelObj.gameObject.SetActive(false);
        needRefreshView = true;
    }

    /// <summary>
    /// Per-frame star-up sequence, armed by OnMessage252.
    /// </summary>
    private void UpdateStarUpEffect()
    {
        if (m_ShowStarUpEffect == false)
            return;

        //转圈动画至少10秒
        if (m_HeroActorStarEffectDelayTime == 0 && !GuideManager.CheckGuideRuning()) 
        {
            UIManager.Instance().ShowWaiting(10);
        }

        m_HeroActorStarEffectDelayTime += Time.deltaTime;
        // After 3.0s the indicator closes, the result panel opens and the sequence stops.
        if (m_HeroActorStarEffectDelayTime > 3.0f)
        {
            UIManager.Instance().CloseWaiting();
            FreshImproPanelStar();
            m_ShowStarUpEffect = false;
        }
        else if (m_HeroActorStarEffectDelayTime > 1.1f && m_HeroActorStarEffectDelayTime < 2.0f)
        {
            m_HeroActorStarEffectDelayTime = 2.0f;
            HeroUIData.HeroActorStarEffect.SetActive(false);
            HeroStarConfig(true);
            SetInfoWhenStarChange(m_CurSlectData.GetStar());
        }
    }

    /// <summary>
    /// Fills the star result panel. GetStar already returns the new count, because OnMessage252
    /// stored it first.
    /// </summary>
    private void FreshImproPanelStar()
    {
        AudioManager.Instance().PlayCommonStarUpSound();

        //内容
        int star = m_CurSlectData.GetStar();
        
        string icon = m_CurActorData.m_Icon.ToString();
        // Both heads use the current quality frame, since a star upgrade does not change quality.
        string isQ = UtilTools.GetHeadBGByQulity(m_CurSlectData.GetQulity());
        StarCurLevelHead.spriteName = icon;
        StarCurLevelHeadBg.spriteName = isQ;
        ImproPanelStarTitle.text = UtilTools.GetStarImproTitle(HeroUIData.s_HeroData.m_Name, star);

        // The left head shows one star fewer than the right.
        UtilTools.ResizeHeroStarNew(StarCurLevelStar.gameObject, star - 1);

        StarNextLevelHead.spriteName = icon;
        StarNextLevelHeadBg.spriteName = isQ;

        UtilTools.ResizeHeroStarNew(StarNextLevelStar.gameObject, star);

        int index = 0;
        // Each stat is m_ProsAdd[k] times a star multiplier. The multiplier index is star - 2 for
        // the old value and star - 1 for the new, so index 0 means one star and star must be at
        // least 2. For star 3, ProsAdd[0] = 1.5 and StarsAdd[1] = 2 give "3.00".
        float num = HeroUIData.s_HeroData.m_ProsAdd[index] * HeroUIData.s_HeroData.m_StarsAdd[star - 2];
        ImproPanelPowerCurLevel.text = num.ToString("F2");
        index = 1;
        num = HeroUIData.s_HeroData.m_ProsAdd[index] * HeroUIData.s_HeroData.m_StarsAdd[star - 2];
        ImproPanelQuickCurLevel.text = num.ToString("F2");
        index = 2;
        num = HeroUIData.s_HeroData.m_ProsAdd[index] * HeroUIData.s_HeroData.m_StarsAdd[star - 2];
        ImproPanelIntelligenCurLevel.text = num.ToString("F2");

        index = 0;
        num = HeroUIData.s_HeroData.m_ProsAdd[index] * HeroUIData.s_HeroData.m_StarsAdd[star - 1];
        ImproPanelPowerNextLevel.text = num.ToString("F2");
        index = 1;
        num = HeroUIData.s_HeroData.m_ProsAdd[index] * HeroUIData.s_HeroData.m_StarsAdd[star - 1];
        ImproPanelQuickNextLevel.text = num.ToString("F2");
        index = 2;
        num = HeroUIData.s_HeroData.m_ProsAdd[index] * HeroUIData.s_HeroData.m_StarsAdd[star - 1];
        ImproPanelIntelligenNextLevel.text = num.ToString("F2");

        ImproPanelStar.gameObject.SetActive(true);

        // Advances the tutorial only at step 6 of Guide_NewGuide5.
        if (GuideManager.CheckGuideRuning() &&
            GuideManager.sGuideManager.CheckGuideStep(GuideType.Guide_NewGuide5, 6))
        {
            GuideManager.sGuideManager.Next();
        }

        if (ProtoDataManager.m_HeroSkillUpdate == null || ProtoDataManager.m_HeroSkillUpdate.Count == 0)
        {
            StarNewSkill.gameObject.SetActive(false);
        }
        else
        {
            // show skill information
            SkillDataBase mSkillDataBase = SkillDataManager.Instance().GetSkillData(ProtoDataManager.m_HeroSkillUpdate[0].skillId);
            // Unknown skill data hides the skill block instead of showing empty fields.
            if (mSkillDataBase != null)
            {
                StarNewSkillType.spriteName = mSkillDataBase.m_SkillIcon.ToString();
                StarNewSkillName.text = mSkillDataBase.m_SkillName;
                StarNewSkillDes.text = mSkillDataBase.m_Des;

                StarNewSkill.gameObject.SetActive(true);

                // The frame lookup matches QulityUpdateTo, the target of the latest quality
                // upgrade, not the star count; index2 stays 0 when nothing matches.
                int index2 = 0;
                for (int j = 0; j < m_CurActorData.m_SkillNeedQualitys.Length; j++)
                {
                    if (m_CurActorData.m_SkillNeedQualitys[j] == QulityUpdateTo)
                    {
                        index2 = j;
                        break;
                    }
                }

                StarNewSkillQ.spriteName = UtilTools.GetHeadBGByQulity(ActorDataManager.Instance().GetActorData(HeroUIData.s_HeroInfo.m_ID).m_SkillNeedQualitys[index2]);
            }
            else
            {
                StarNewSkill.gameObject.SetActive(false);
            }
            // The pending skill list is cleared even when its data was missing, so it is never
            // shown twice.
            ProtoDataManager.m_HeroSkillUpdate = null;
        }

        ImproPanelObj.gameObject.SetActive(true);
        StartCoroutine(StarEff());
    }

    /// <summary>
    /// Same timeline as QualityEff, using the star panel's tweens: 0.2s, then the World scale
    /// duration, then the WorldEff scale duration before the fireworks.
    /// </summary>
    IEnumerator StarEff()
    {
        m_EffGuang.Play(true);
        m_EffLiZi.Play(true);

        yield return new WaitForSeconds(0.2f);
        // 放大进入
        StarWorldScale.ResetToBeginning();
        StarWorldScale.PlayForward();
        // 调整透明度
        StarWorldAlpha.ResetToBeginning();
        StarWorldAlpha.PlayForward();

        float time1 = StarWorldScale.duration;

        yield return new WaitForSeconds(time1);

        // 放大
        StarWorldEffScale.ResetToBeginning();
        StarWorldEffScale.PlayForward();
        // 调整透明度
        StarWorldEffAlpha.ResetToBeginning();
        StarWorldEffAlpha.PlayForward();

        float time2 = StarWorldEffScale.duration;

        yield return new WaitForSeconds(time2);

        m_EffYanHua.Play(true);
    }

    /// <summary>
    /// Star slots are children named "0" to MAX_STARS - 1. Slots below the hero's star count show
    /// the lit version, and the rest show the plain one. With 3 stars out of 5, slots 0 to 2 are
    /// lit and 3 to 4 are plain.
    /// </summary>
    private void HeroStarConfig(bool bFly = false)
    {
        for (int i = 0; i < ActorData.MAX_STARS; i++)
        {
            Transform objlight = HeroStarLightObjet.transform.FindChild(i.ToString());
            Transform objnormal = HeroStarObjet.transform.FindChild(i.ToString());
            if (i < HeroUIData.s_HeroInfo.GetStar())
            {
                // Turning the lit star off and on again re-runs its enable-time behaviour each
                // call.
                objlight.gameObject.SetActive(false);
                objlight.gameObject.SetActive(true);
                objnormal.gameObject.SetActive(false);

                StarMoving move = objlight.GetChild(0).gameObject.GetComponent<StarMoving>();
                // With bFly, the star's StarMoving is enabled and restarted; without it, the star
                // is set to its settled state.
                if (bFly)
                {
                    move.enabled = true;
                    move.Init();
                }
                else
                {
                    move.DeActive();
                }
            }
            else
            {
                objlight.gameObject.SetActive(false);
                objnormal.gameObject.SetActive(true);
            }
        }
    }

    #endregion

    #region 星级配置协议
    /// <summary>
    /// Handles the star upgrade reply; a result of 1 means success.
    /// </summary>
    private void OnMessage252(MessageObject Obj)
    {
        hero.C0252_HeroStarUpgradeRespMessage respMessage = (hero.C0252_HeroStarUpgradeRespMessage)(Obj.Obj);
        if (respMessage.result == 1)
        {
            m_CurSlectData.SetStar(respMessage.star);
            ActorInfo.SetHeroDetail(m_HeroDetail, m_CurSlectData, m_PorChangeList, false, false);
            // The change list filled by SetHeroDetail is flagged for display.
            showChangeList = true;

            // Zeroing the timer restarts UpdateStarUpEffect from its first-frame branch. Toggling
            // the actor effect off and on replays it from the start.
            m_ShowStarUpEffect = true;
            m_HeroActorStarEffectDelayTime = 0;
            HeroUIData.HeroActorStarEffect.SetActive(false);
            HeroUIData.HeroActorStarEffect.SetActive(true);
        }
        else
        {
            // On failure, the error is shown and any running tutorial is ended, so it does not
            // wait for a star-up that did not happen.
            UIManager.Instance().ShowErrorUI(respMessage.info);
            if (GuideManager.CheckGuideRuning())
            {
                GuideManager.sGuideManager.SetGuideOver();
            }
        }
    }
    #endregion

    private void OnMessage264(MessageObject Obj)
    {
        // Stores the new skills for the next result panel and applies them to the selected hero.
        // The detail is rebuilt with a null change list.
        hero.C0264_HeroNewSkillRespMessage ms = (hero.C0264_HeroNewSkillRespMessage)(Obj.Obj);
        ProtoDataManager.m_HeroSkillUpdate = ms.skillItems;

        m_CurSlectData.SetSkillItem(ms.skillItems);
        ActorInfo.SetHeroDetail(m_HeroDetail, m_CurSlectData, null, false, false);
    }

    //突破特效结束
    private void EndQulityEffect()
    {
        showQulityEffect = false;
        HeroUIData.HeroActorEffect.SetActive(false);
        HeroUIData.HeroActorEffectDelayTime = 0;
        SetInfoWhenQualityChange(QulityUpdateTo);
        FreshQualityConfirmation();
    }

    /// <summary>
    /// Per-frame quality sequence, armed by OnMessage251. It opens the waiting indicator on the
    /// first tick unless a tutorial is running.
    /// </summary>
    private void UpdateQulityEffect()
    {
        if (!showQulityEffect)
        {
            return;
        }

        if (HeroUIData.HeroActorEffectDelayTime == 0 && !GuideManager.CheckGuideRuning())
        {
            UIManager.Instance().ShowWaiting(10);
        }

        HeroUIData.HeroActorEffectDelayTime += Time.deltaTime;

        // After 2.7s the sequence ends through EndQulityEffect and the indicator closes.
        if (HeroUIData.HeroActorEffectDelayTime > 2.7f)
        {
            EndQulityEffect();
            UIManager.Instance().CloseWaiting();
        }
        else if (HeroUIData.HeroActorEffectDelayTime > 0.6f && HeroUIData.HeroActorEffectDelayTime < 1.0f)
        {
            HeroUIData.HeroActorEffectDelayTime = 1.0f;
            HeroUIData.HeroActorEffect.SetActive(false);
            HeroUIData.HeroActorEffect.SetActive(true);
        }
    }

    #region HeroUI位置计算

    /// <summary>
    /// Converts the hero's world position to a viewport point through the scene camera. The
    /// add-star button then sits at local y 120 and the star info at y -50, both following the hero
    /// horizontally.
    /// </summary>
    private void FreshHeroPositionUI()
    {
        if (HeroUIData.HeroActor != null)
        {
            Vector3 HeroPosition = CameraManager.Instance().m_Camera.WorldToViewportPoint(HeroUIData.HeroActor.transform.position);
            FreshUIPosition(HeroAddStar, HeroPosition, 0, 120);
            FreshUIPosition(HeroStarInfo, HeroPosition, 0, -50);
        }
    }

    /// <summary>
    /// Moves the widget to the viewport point under the UI camera, then works in local coordinates.
    /// A zero offset keeps the floored local value on that axis. A non-zero offset replaces the
    /// value outright rather than adding to it. Local (37.6, 80.2) with offsets (0, 120) becomes
    /// (37, 120, 0).
    /// </summary>
    private void FreshUIPosition(GameObject m_UIObj, Vector3 m_pos, int m_xOffset, int m_yOffset)
    {
        m_UIObj.transform.position = UICamera.mainCamera.ViewportToWorldPoint(m_pos);
        Vector3 mLocalPosition = m_UIObj.transform.localPosition;

        if (m_xOffset == 0)
        {
            mLocalPosition.x = Mathf.FloorToInt(mLocalPosition.x);
        }
        else
        {
            mLocalPosition.x = Mathf.FloorToInt(m_xOffset);
        }

        if (m_yOffset == 0)
        {
            mLocalPosition.y = Mathf.FloorToInt(mLocalPosition.y);
        }
        else
        {
            mLocalPosition.y = Mathf.FloorToInt(m_yOffset);
        }

        // Local z is forced to 0 so the widget stays on the UI plane whatever depth the conversion
        // produced.
        mLocalPosition.z = 0;
        m_UIObj.transform.localPosition = mLocalPosition;
    }

    #endregion

}
