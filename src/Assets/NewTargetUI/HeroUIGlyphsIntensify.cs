/*
 * Shows the strengthening panel for one glyph: its current and next strength level, attribute
 * rate, material and gold cost, success text, luck bar and the next extra attribute it will
 * unlock. SetInfo fills everything from the glyph and goods_glyphsConfigManager, SetNull switches
 * to the empty tip, and RefreshView and RefreshMaterialNum update the view after a server result
 * or an inventory change. Both strengthen buttons go through CheckCanIntensify and differ only in
 * the flag passed to SendProto503. m_RaltavioGlyphs is the shared target, cleared in OnDisable so
 * the refresh methods stop working on a hidden panel.
 */
using UnityEngine;

public class HeroUIGlyphsIntensify : BaseUI
{
    private UILabel lb_Level;                   // 符印强化等级（符印的名字右方的显示）
    private UILabel lb_CurLevel;                // 强化前的符印等级
    private UILabel lb_NextLevel;               // 下一个强化等级
    private UILabel lb_PropertyName;            // 属性名字
    private UILabel lb_CurrentPropertyValue;    // 当前属性数值
    private UILabel lb_NextPropertyValue;       // 下一级属性数值
    private UILabel lb_MaterialNum;             // 需要材料数量
    private UILabel lb_NextAdditional;          // 下一个符印激活塔数的属性提升显示
    private UILabel lb_Cost;                    // 强化消耗金钱数量
    private UILabel lb_SuccessRate;             // 强化成功概率
    private UILabel lb_Name;                    // 符印名字（卡片类符印针对某结界）
    private UILabel lb_LuckValue;               // 进度条上的数量/总量，如：30/100
    private UILabel lb_LuckLevel;               // 幸运值等级

    private UISprite sp_GlyphSprite;            // 特效使用的符印
    private UISprite sp_GlyphBg;                // 符印背景
    private UISprite sp_MaterialOutSprite;      // 当前显示的符印强化材料
    private UISprite sp_MaterialSprite;         // 下一细哦符印强化所需要的符印强化材料

    private UISlider sd_LuckyBar;               // 进度条

    private UnityEngine.GameObject go_IntensifyButton;      // （符印强化）按钮
    private UnityEngine.GameObject go_OneKeyButton;         // 一键强化
    private UnityEngine.GameObject go_CloseButton;          // 关闭按钮
    private UnityEngine.GameObject go_Content;              // 内容展现区
    private UnityEngine.GameObject go_Cost;                 // 消耗
    private UnityEngine.GameObject go_Tips;                 // 如果没有符印时的提示

    private RaltavioGlyphs m_RaltavioGlyphs = null;                                   // 符印强化的对象（可以为null）

    public HeroUIGlyphsIntensify()
    {

    }
    /// <summary>
    /// 设置符印强化UI的基础信息 -- 包括符印的名字、符印性格属性UI的基础信息 
    /// </summary>
    public void SetInfo(RaltavioGlyphs InGlyphs)
    {
        // A null glyph returns after initialisation and leaves the previous content and target
        // untouched.
        UIInit("UIGameObject");
        if (InGlyphs == null)
        {
            return;
        }
        m_RaltavioGlyphs = InGlyphs;
        int CurLevel = InGlyphs.StrengLevel;

        lb_Name.text = InGlyphs.ConfigData.name;
        lb_Name.color = UtilTools.GetGlyphsNameColor(InGlyphs.ConfigData.qualityType);
        lb_Level.text = "+ " + CurLevel;
        lb_LuckLevel.text = CurLevel.ToString();
        lb_CurLevel.text = "+ " + CurLevel;
        lb_PropertyName.text = UtilTools.GetProName(InGlyphs.ConfigData.attriType, true) + "： ";
        goods_glyphs_strength gs;
        // Level 0 has no strength entry and shows "0%"; otherwise attriRate is in hundredths of a
        // percent, so 1250 shows "12.5%".
        if (CurLevel == 0)
        {
            lb_CurrentPropertyValue.text = "0%";
        }
        else
        {
            gs = goods_glyphsConfigManager.GetSingleton().GetStrength(CurLevel);
            lb_CurrentPropertyValue.text = gs.attriRate / 100.0f + "%";
        }
        sp_GlyphSprite.spriteName = UtilTools.GetGlyphSpByQuality(InGlyphs.ConfigData.qualityType);
        sp_GlyphBg.spriteName = UtilTools.GetGlyphBgByImgId(InGlyphs.ConfigData.imageId);
        lb_LuckValue.text = InGlyphs.StrengthCurNum + "/" + InGlyphs.StrengthMaxNum;
        // Cast to float so 30 of 100 gives 0.3 instead of integer 0.
        sd_LuckyBar.value = (float)InGlyphs.StrengthCurNum / (float)InGlyphs.StrengthMaxNum;
        int Nactive = InGlyphs.ActiveNum;
        // The next attribute to unlock sits at index ActiveNum: with ActiveNum 2 and three
        // attributes it is item 2. When all are active the label is empty.
        if (Nactive < InGlyphs.GlyphsAttriList.Count)
        {
            string test = string.Empty;
            common.GlyphsAttriItem gai = InGlyphs.GlyphsAttriList[Nactive];
            string ValueString = UtilTools.GetProValue(gai.attriType, gai.attriValue, true, false, true);
            // Same naming rule as the info panel: type 0 is a plain attribute, otherwise an actor
            // id with attriType -1 for the actor's name or a skill id.
            if (gai.type == 0)
            {
                test = UtilTools.GetProName(gai.attriType, true);
            }
            else
            {
                int Type = gai.attriType;
                ActorData NChero = ActorDataManager.Instance().GetActorData(gai.type);
                if (Type == -1)
                {
                    test = NChero.m_Name + TextIndex.HEROUIGLYPHSINFO_112_0;
                }
                else
                {
                    SkillDataBase nSkillData = SkillDataManager.Instance().GetSkillData(gai.attriType);
                    if (nSkillData != null)
                    {
                        test = nSkillData.m_SkillName;
                    }
                }
            }
            lb_NextAdditional.text = "+" + InGlyphs.NextActiveLevel + TextIndex.HEROUIGLYPHSINFO_71_1 + test + ValueString;
        }
        else
        {
            lb_NextAdditional.text = string.Empty;
        }

        // Below the highest configured level the panel shows the costs of level CurLevel + 1; at
        // the top it shows the Max texts and hides the cost block.
        if (InGlyphs.StrengLevel < goods_glyphsConfigManager.GetSingleton().GetHighestStrengthLevel())
        {
            int nextLevel = CurLevel + 1;
            goods_glyphs_strength gsy = goods_glyphsConfigManager.GetSingleton().GetStrength(nextLevel);
            goods_base glm = DataManager.Instance().GetGoodsFromID(gsy.stoneId);
            // The owned count of the required stone, 0 when the hero has none.
            int StoneNum = glm != null ? glm.countNumber : 0;
            // At the glyph's own level cap the success label shows the role level needed for the
            // next strength level instead of the success ratio.
            if (m_RaltavioGlyphs.MaxStrengLevel == m_RaltavioGlyphs.StrengLevel)
            {
                lb_SuccessRate.text = TextIndex.HEROUIGLYPHSINTENSIFY_203_0 + gsy.roleLevel;
            }
            else
            {
                lb_SuccessRate.text = gsy.showSuccessRatio + "%" + TextIndex.HEROUIGLYPHSINFO_76_0;
            }
            // Shown as "needed/owned", e.g. "3/10".
            lb_MaterialNum.text = gsy.stoneNum + "/" + StoneNum;
            lb_Cost.text = gsy.consumeGameMoney.ToString();
            lb_NextLevel.text = "+ " + nextLevel;
            lb_NextPropertyValue.text = gsy.attriRate / 100.0f + "%";
            if (glm != null)
            {
                sp_MaterialSprite.spriteName = glm.imageId.ToString();
            }
            go_Cost.SetActive(true);
            lb_NextPropertyValue.gameObject.SetActive(true);
        }
        else
        {
            lb_SuccessRate.text = TextIndex.HEROUIGLYPHSINTENSIFY_106_0;
            lb_MaterialNum.text = "0";
            lb_Cost.text = "0";
            lb_NextLevel.text = "Max";
            lb_NextPropertyValue.text = "Max";
            go_Cost.SetActive(false);
            lb_NextPropertyValue.gameObject.SetActive(false);
        }
        go_Content.SetActive(true);
        go_Tips.SetActive(false);
    }

    /// <summary>
    /// 当没有符印可选择的时候显示 -- 如果符印不存在 
    /// </summary>
    public void SetNull()
    {
        UIInit("UIGameObject");
        go_Content.SetActive(false);
        go_Tips.SetActive(true);
    }

    public void RefreshView(bool isSuccess)
    {
        if (isSuccess)
        {
            // The effect is moved onto the glyph background and switched off and on again, so it
            // restarts even if it was still active.
            HeroGlyphsUIRoot.go_QHCGEffect.transform.position = sp_GlyphBg.transform.position;
            HeroGlyphsUIRoot.go_QHCGEffect.SetActive(false);
            HeroGlyphsUIRoot.go_QHCGEffect.SetActive(true);
            // Success rebuilds the whole panel from the updated glyph and passes the new level to
            // the glyph list.
            SetInfo(m_RaltavioGlyphs);
            HeroGlyphsUIRoot.src_Glyphs.RefreshStrengthenLevel(m_RaltavioGlyphs.StrengLevel);
        }
        else
        {
            HeroGlyphsUIRoot.go_QHSBEffect.transform.position = sp_GlyphBg.transform.position;
            HeroGlyphsUIRoot.go_QHSBEffect.SetActive(false);
            HeroGlyphsUIRoot.go_QHSBEffect.SetActive(true);
            // Failure changes only the luck progress, so only the luck label and bar are
            // refreshed.
            lb_LuckValue.text = m_RaltavioGlyphs.StrengthCurNum + "/" + m_RaltavioGlyphs.StrengthMaxNum;
            sd_LuckyBar.value = (float)m_RaltavioGlyphs.StrengthCurNum / (float)m_RaltavioGlyphs.StrengthMaxNum;
        }
    }

    public void RefreshMaterialNum()
    {
        // Does nothing while hidden or after OnDisable has cleared the target.
        if (!this.gameObject.activeSelf || m_RaltavioGlyphs == null)
        {
            return;
        }
        goods_glyphs_strength nextGlyphsStrength = goods_glyphsConfigManager.GetSingleton().GetStrength(m_RaltavioGlyphs.StrengLevel + 1);
        goods_base tempMaterial = nextGlyphsStrength != null ? DataManager.Instance().GetGoodsFromID(nextGlyphsStrength.stoneId) : null;
        if (nextGlyphsStrength != null)
        {
            int StoneNum = tempMaterial != null ? tempMaterial.countNumber : 0;
            lb_MaterialNum.text = nextGlyphsStrength.stoneNum + "/" + StoneNum;
        }
        else
        {
            // No strength entry for the next level also leaves tempMaterial null, so this branch
            // shows "0".
            int StoneNum = tempMaterial != null ? tempMaterial.countNumber : 0;
            lb_MaterialNum.text = StoneNum.ToString();
        }
    }

    /// <summary>
	/// 强化的点击回调
	/// </summary>
	private void OnClickIntensifyButton(UnityEngine.GameObject InGobj)
    {
        if (CheckCanIntensify())
        {
            // Single strengthen: the final argument is false; the one-key button below sends true.
            MessageSendManager.Instance().SendProto503(HeroUIData.s_HeroInfo.m_CaseID, m_RaltavioGlyphs,false);
        }
        AudioManager.Instance().PlayUIAudio("ButtonOK");
    }

    /// <summary>
	/// 一键强化
	/// </summary>
	private void OnClickOneKeyButton(UnityEngine.GameObject InGobj)
    {
        if (CheckCanIntensify())
        {
            MessageSendManager.Instance().SendProto503(HeroUIData.s_HeroInfo.m_CaseID, m_RaltavioGlyphs,true);
        }
        AudioManager.Instance().PlayUIAudio("ButtonOK");
    }

    /// <summary>
    /// （符印强化下的）帮助按钮
    /// </summary>
    private void OnClickHelpButton(UnityEngine.GameObject go)
    {
        UIManager.Instance().ShowHelpUI(EHelpType.GlyphIntensify);
    }

    /// <summary>
    /// 关闭按钮的响应（关闭符印强化界面）
    /// </summary>
    void OnClickCloseBtn(UnityEngine.GameObject go)
    {
        this.gameObject.SetActive(false);
        AudioManager.Instance().PlayUIAudio("ButtonOK");
        // Closing refreshes the info panel with the currently selected glyph and the hero found by
        // the case id.
        HeroGlyphsUIRoot.src_GlyphsInfo.SetInfo (HeroGlyphsUIRoot.src_Glyphs.currentSelectGly,RaltavioGlobal.GetSingleton().GetHeroInfoById(HeroUIData.s_HeroInfo.m_CaseID));
    }

    /// <summary>
	/// 每次强化时判断是否可以强行强化（符印是否存在、是否可以强行继续强化）。
	/// </summary>
	bool CheckCanIntensify()
    {
        if (m_RaltavioGlyphs == null)
        {
            UIManager.Instance().ShowErrorUI(TextIndex.HEROUIGLYPHSINTENSIFY_192_0);
            return false;
        }

        goods_glyphs_strength gsy = goods_glyphsConfigManager.GetSingleton().GetStrength(m_RaltavioGlyphs.StrengLevel + 1);

        if (gsy == null)
        {
            UIManager.Instance().ShowErrorUI(TextIndex.HEROUIGLYPHSINTENSIFY_198_0);
            return false;
        }

        if (m_RaltavioGlyphs.MaxStrengLevel == m_RaltavioGlyphs.StrengLevel)
        {
            UIManager.Instance().ShowErrorUI(TextIndex.HEROUIGLYPHSINTENSIFY_203_0 + gsy.roleLevel);
            return false;
        }

        goods_base glm = DataManager.Instance().GetGoodsFromID(gsy.stoneId);


        // Missing or insufficient stones open an OK dialog, and Tips unsubscribes from clickEvent
        // when it is answered.
        if (glm == null || (glm != null && glm.countNumber < gsy.stoneNum))
        {
            ConfirmationUI.sConfirmationUI.clickEvent += Tips;
            ConfirmationUI.sConfirmationUI.Show(ConfirmationType.OK, TextIndex.MESSAGEHANDLE_1379_0,1);
            return false;
        }
        else if (HeroData.s_heroData.m_Gold < gsy.consumeGameMoney)
        {
            MainUIData.Instance().EnterGoldPromptUI();
            return false;
        }
        return true;
    }

    /// <summary>
    /// Only removes its own subscription, so the material dialog leaves no handler on the shared
    /// clickEvent.
    /// </summary>
    void Tips(int id)
    {
        ConfirmationUI.sConfirmationUI.clickEvent -= Tips;
    }

    void OnDisable()
    {
        // Clears the target so RefreshMaterialNum does nothing until SetInfo runs again, and hides
        // the success effect.
        m_RaltavioGlyphs = null;
        HeroGlyphsUIRoot.go_QHCGEffect.SetActive(false);
    }

    /// <summary>
	/// UI属性初始化及组件注册。
	/// </summary>
	public override void Init()
    {
        lb_Level = GetProperty<UILabel>("Level");
        lb_CurLevel = GetProperty<UILabel>("CurLevel");
        lb_PropertyName = GetProperty<UILabel>("PropertyName");
        lb_CurrentPropertyValue = GetProperty<UILabel>("CurrentPropertyValue");
        lb_NextLevel = GetProperty<UILabel>("NextLevel");
        lb_NextPropertyValue = GetProperty<UILabel>("NextPropertyValue");
        lb_MaterialNum = GetProperty<UILabel>("MaterialNum");
        lb_NextAdditional = GetProperty<UILabel>("NextAdditional");
        lb_Cost = GetProperty<UILabel>("IntensifyCost");
        lb_SuccessRate = GetProperty<UILabel>("SuccessRate");
        lb_Name = GetProperty<UILabel>("Name");
        lb_LuckValue = GetProperty<UILabel>("LuckValue");
        lb_LuckLevel = GetProperty<UILabel>("LuckLevel");

        sp_GlyphSprite = GetProperty<UISprite>("GlyphSprite");
        sp_GlyphBg = GetProperty<UISprite>("GlyphBg");
        sp_MaterialOutSprite = GetProperty<UISprite>("MaterialOutSprite");
        sp_MaterialSprite = GetProperty<UISprite>("MaterialSprite");

        sd_LuckyBar = GetProperty<UISlider>("LuckyBar");

        go_IntensifyButton = GetProperty("IntensifyButton");
        go_OneKeyButton = GetProperty("OneKeyButton");
        go_CloseButton = GetProperty("CloseButton");
        go_Content = GetProperty("Content");
        go_Cost = GetProperty("Cost");
        go_Tips = GetProperty("Tips");

        // The help button is only needed here to bind its click, so it is not kept in a field.
        UnityEngine.GameObject go_InfoButton = GetProperty("HelpButton");

        UIEventListener temp = UIEventListener.Get(go_IntensifyButton);
        temp.onClick = OnClickIntensifyButton;
        temp = UIEventListener.Get(go_OneKeyButton);
        temp.onClick = OnClickOneKeyButton;
        temp = UIEventListener.Get(go_CloseButton);
        temp.onClick = OnClickCloseBtn;
        temp = UIEventListener.Get(go_InfoButton);
        temp.onClick = OnClickHelpButton;
    }
}
