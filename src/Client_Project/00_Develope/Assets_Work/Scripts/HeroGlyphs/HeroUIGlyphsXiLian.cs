/*
 * Drives the glyph reroll panel. SetInfo shows one glyph's name, enhancement level, reroll cost
 * and saved attributes. SetAttris fills up to five attribute rows and tallies two things: how many
 * values sit at their maximum, and the net change against the glyph's saved values. The reroll and
 * save buttons send request 506 or 507, and the matching handlers are registered only while the
 * component is enabled; they redraw the rows from the server's reply. A reroll result stays
 * pending in m_attris until a successful 507 reply copies it into the glyph, and needSave and
 * attriParam decide when saving or closing goes through a confirmation dialog whose answer comes
 * back through Tips.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using common;
using glyphs;

public class HeroUIGlyphsXiLian : BaseUI
{
    private UILabel lb_Name;
    private UILabel lb_Level;
    private UILabel lb_CostValue;
    private UISprite sp_XLCost;
    private GameObject go_XLButton;
    private GameObject go_SaveButton;
    private GameObject go_CloseButton;
    /// <summary>
    /// Set by every SetAttris call to whether the summed change is positive and cleared by a
    /// successful save; the close paths ask for confirmation while it is true.
    /// </summary>
    public bool needSave = false;

    /// <summary>
    /// Recomputed in each SetAttris call; when it equals the row count, the reroll button refuses
    /// to send a request.
    /// </summary>
    private int perfectNum = 0;//完美属性数量
    /// <summary>
    /// Recomputed in each SetAttris call as shown value minus saved value, summed over the shown
    /// rows; a negative sum makes the save button ask for confirmation first.
    /// </summary>
    private int attriParam = 0;//属性变化之和
    /// <summary>
    /// Row objects Add1 to Add5, bound in Init; SetAttris shows at most these five rows.
    /// </summary>
    private GameObject[] AdditionalProperty = new GameObject[5];

    public HeroUIGlyphsXiLian()
    {
    }

    private void OnEnable()
    {
        // Registered on enable and removed on disable, so this panel only listens for reroll and
        // save replies while it is active.
        MessageHandle.instance().RegisterMessage(506, OnMessage506);
        MessageHandle.instance().RegisterMessage(507, OnMessage507);
    }

    private void OnDisable()
    {
        MessageHandle.instance().UnRegisterMessage(506, OnMessage506);
        MessageHandle.instance().UnRegisterMessage(507, OnMessage507);
    }
    /// <summary>
    /// The glyph being rerolled; its GlyphsAttriList holds the saved values that every shown row is
    /// compared against.
    /// </summary>
    private RaltavioGlyphs m_RaltavioGlyphs = null;
    /// <summary>
    /// 初始化数据
    /// </summary>
    /// <param name="InGlyphs">具体的符文结构体</param>
    public void SetInfo(RaltavioGlyphs InGlyphs)
    {
        UIInit("UIGameObject");
        // A null glyph returns before the panel opens, leaving m_RaltavioGlyphs and the labels as
        // they were.
        if (InGlyphs == null)
        {
            return;
        }
        HeroGlyphsUIRoot.OpenUI(EGlyphsUI.GlyphsXiLian);
        //保存符文数据
        m_RaltavioGlyphs = InGlyphs;
        lb_Name.text = InGlyphs.ConfigData.name;
        // The level suffix appears only for enhanced glyphs, e.g. StrengLevel 3 gives " + 3" and 0
        // gives an empty label.
        lb_Level.text = (InGlyphs.StrengLevel > 0) ? " + " + InGlyphs.StrengLevel : string.Empty;
        lb_Name.color = UtilTools.GetGlyphsNameColor(InGlyphs.ConfigData.qualityType);
        lb_Level.color = UtilTools.GetGlyphsNameColor(InGlyphs.ConfigData.qualityType);
        sp_XLCost.spriteName = UtilTools.GetPriceIcon1ByType(InGlyphs.ConfigData.baptizeAttrType);
        // The cost turns red when the balance of the cost's currency type is below the cost;
        // [FF0000]...[-] is NGUI color markup.
        if (UtilTools.GetPriceValue(InGlyphs.ConfigData.baptizeAttrType) < m_RaltavioGlyphs.ConfigData.baptizeAttrValue)
        {
            lb_CostValue.text = "[FF0000]" + m_RaltavioGlyphs.ConfigData.baptizeAttrValue + "[-]";
        }
        else
        {
            lb_CostValue.text = "[FFFFFF]" + m_RaltavioGlyphs.ConfigData.baptizeAttrValue + "[-]";
        }
        // Called with the glyph's own saved list, so every row's change is zero, attriParam ends
        // at 0 and needSave becomes false.
        SetAttris(InGlyphs.GlyphsAttriList);
    }

    private List<GlyphsAttriItem> m_attris = new List<GlyphsAttriItem>();
    /// <summary>
    /// 设置属性
    /// </summary>
    /// <param name="attris"></param>
    private void SetAttris(List<GlyphsAttriItem> attris)
    {
        // Keeps the shown list so a later save can copy it into the glyph; after a reroll this is
        // the server's unsaved list.
        m_attris = attris;
        // A dims inactive rows, B colors active names, C colors active values and ranges.
        Color mColorA = new Color(74 / 255f, 73 / 255f, 71 / 255f);
        Color mColorB = new Color(145 / 255f, 140 / 255f, 103 / 255f);
        Color mColorC = new Color(239 / 255f, 236 / 255f, 215 / 255f);
        bool isActive = false;
        perfectNum = 0;
        attriParam = 0;
        //设置属性
        for (int i = 0; i < 5; i++)
        {
            // Rows past the list's end are hidden; a list longer than five shows only its first
            // five entries.
            if (i > attris.Count - 1)
            {
                AdditionalProperty[i].SetActive(false);
                continue;
            }
            AdditionalProperty[i].SetActive(true);
            //属性开启状态
            if (i < m_RaltavioGlyphs.ActiveNum)
            {
                // Rows with an index below ActiveNum count as unlocked, e.g. ActiveNum 2 brightens
                // rows 0 and 1 only.
                isActive = true;
            }
            else
            {
                isActive = false;
            }
            // Child labels are matched by object name, so a label not named PropertyName,
            // PropertyValue, PropertyRange or Perfect is left unset.
            UILabel[] lbl = AdditionalProperty[i].GetComponentsInChildren<UILabel>();
            for (int j = 0, maxJ = lbl.Length; j < maxJ; j++)
            {
                if (lbl[j].name.Equals("PropertyName"))
                {
                    // type 0 marks a plain stat named by attriType; otherwise attriType -1 uses
                    // type as an actor id to build a weapon label, and any other attriType is
                    // looked up as a skill id.
                    if (attris[i].type == 0)
                    {
                        lbl[j].text = UtilTools.GetProName(attris[i].attriType, true);
                    }
                    else
                    {
                        switch (attris[i].attriType)
                        {
                            case -1://weapen
                                ActorData owner = ActorDataManager.Instance().GetActorData(attris[i].type);
                                lbl[j].text = owner.m_Name + TextIndex.DEPOTUI_1021_0;
                                break;
                            default:
                                SkillDataBase skill = SkillDataManager.Instance().GetSkillData(attris[i].attriType);
                                // An unknown skill id leaves the label with whatever text it had
                                // before.
                                if (skill != null)
                                {
                                    lbl[j].text = skill.m_SkillName;
                                }
                                break;
                        }
                    }

                    if (isActive)
                    {
                        lbl[j].color = mColorB;
                    }
                    else
                    {
                        lbl[j].color = mColorA;
                    }
                    continue;
                }
                if (lbl[j].name.Equals("PropertyValue"))
                {
                    lbl[j].text = "+ " + attris[i].attriValue;
                    if (isActive)
                    {
                        lbl[j].color = mColorC;
                    }
                    else
                    {
                        lbl[j].color = mColorA;
                    }
                    continue;
                }
                if (lbl[j].name.Equals("PropertyRange"))
                {
                    // The range always starts at 1 and ends at the row's attriMax.
                    lbl[j].text = "（"+1+"-" + attris[i].attriMax + "）" ;
                    if (isActive)
                    {
                        lbl[j].color = mColorC;
                    }
                    else
                    {
                        lbl[j].color = mColorA;
                    }
                    continue;
                }
                if (lbl[j].name.Equals("Perfect"))
                {
                    // A row at its max counts as perfect. In both branches, the change against the
                    // saved value at the same index is added to attriParam, so the saved list must
                    // be at least as long as the shown rows.
                    if (attris[i].attriValue == attris[i].attriMax)
                    {
                        lbl[j].text = TextIndex.HEROUIGLYPHSXILIAN_139_0;
                        perfectNum++;
                        attriParam += attris[i].attriValue - m_RaltavioGlyphs.GlyphsAttriList[i].attriValue;
                        lbl[j].color = Color.white;
                    }
                    else
                    {
                        int changeValue = attris[i].attriValue - m_RaltavioGlyphs.GlyphsAttriList[i].attriValue;
                        if (changeValue == 0)
                        {
                            lbl[j].text = "--";
                            lbl[j].color = Color.white;
                        }
                        else
                        {
                            // Positive changes get a plus sign and green and negative ones red,
                            // e.g. saved 20 and new 18 shows -2.
                            lbl[j].text = (changeValue > 0) ? "+ " + changeValue : changeValue.ToString();
                            lbl[j].color = (changeValue > 0) ? Color.green : Color.red;
                        }
                        attriParam += changeValue;
                    }
                    continue;
                }
            }
        }

        // Example: saved [10, 20] and new [15 max 15, 18 max 25] give perfectNum 1 and attriParam
        // 5 - 2 = 3, so needSave is true; a net loss or no change leaves it false.
        needSave = attriParam > 0;
    }

    /// <summary>
    /// 洗练返回
    /// </summary>
    /// <param name="Obj"></param>
    public void OnMessage506(MessageObject Obj)
    {
        C0506_GlyphsBaptizeRespMessage revMsg = (C0506_GlyphsBaptizeRespMessage)Obj.Obj;
        // Any result other than 1 is a failure: it is logged, shown to the player, and the current
        // rows are kept.
        if (revMsg.result != 1)
        {
            Debug.LogError(TextIndex.HEROUIGLYPHSXILIAN_171_0);
            UIManager.Instance().ShowErrorUI(revMsg.info);
            return;
        }
        // Recolors the cost from the gold balance minus one cost, e.g. gold 250 and cost 100 leave
        // 150, which is not below 100, so the cost stays white.
        int changeValue = HeroData.s_heroData.m_Gold - m_RaltavioGlyphs.ConfigData.baptizeAttrValue;
        if (changeValue < m_RaltavioGlyphs.ConfigData.baptizeAttrValue)
        {
            lb_CostValue.text = "[FF0000]" + m_RaltavioGlyphs.ConfigData.baptizeAttrValue + "[-]";
        }
        else
        {
            lb_CostValue.text = "[FFFFFF]" + m_RaltavioGlyphs.ConfigData.baptizeAttrValue + "[-]";
        }
        needSave = true;
        // SetAttris recomputes needSave from the new list's net change against the saved values,
        // replacing the true set just above.
        SetAttris(revMsg.attriList);
    }
    /// <summary>
    /// 保存返回
    /// </summary>
    /// <param name="Obj"></param>
    public void OnMessage507(MessageObject Obj)
    {
        C0507_GlyphsSaveAttriRespMessage revMsg = (C0507_GlyphsSaveAttriRespMessage)Obj.Obj;
        if (revMsg.result != 1)
        {
            Debug.LogError(TextIndex.HEROUIGLYPHSXILIAN_202_0);
            UIManager.Instance().ShowErrorUI(revMsg.info);
            return;
        }

        needSave = false;

        // Copies the pending rerolled list into the glyph; SetInfo then redraws from it, so every
        // row shows no change.
        m_RaltavioGlyphs.Sync_GlyphsAttriList(m_attris);
        SetInfo(m_RaltavioGlyphs);
        //刷新英雄战力
        HeroGlyphsUIRoot.src_Glyphs.RefreshCombatScore();
    }
    /// <summary>
    /// 洗练按钮事件
    /// </summary>
    /// <param name="go"></param>
    public void OnClickXiLianButton(GameObject go)
    {
        // Checks the balance of the cost's currency type first; a shortfall only shows a tip and
        // plays no sound.
        if (UtilTools.GetPriceValue(m_RaltavioGlyphs.ConfigData.baptizeAttrType) < m_RaltavioGlyphs.ConfigData.baptizeAttrValue)
        {
            PopMsgData.Instance().ShowPopMsg(UtilTools.GetPriceTip(m_RaltavioGlyphs.ConfigData.baptizeAttrType) + TextIndex.HEROUIGLYPHSCHUANCHENG_309_0, null, 1.0f);
            return;
        }
        //如果是完美属性
        if (perfectNum == m_attris.Count)
        {
            // When every shown row is at its max, no request is sent; this includes an empty list,
            // where both counts are 0.
            PopMsgData.Instance().ShowPopMsg(TextIndex.HEROUIGLYPHSXILIAN_226_0, null, 1.0f);
            return;
        }
        else
        {
            // The reply arrives in OnMessage506, which redraws the rows.
            MessageSendManager.Instance().SendProto506(HeroUIData.s_HeroInfo.m_CaseID, m_RaltavioGlyphs);
        }
        AudioManager.Instance().PlayUIAudio("ButtonOK");
    }

    /// <summary>
    /// 保存按钮事件
    /// </summary>
    /// <param name="go"></param>
    public void OnClickSaveButton(GameObject go)
    {
        // A net loss against the saved values asks first, and Tips with id 1 then sends the save;
        // otherwise the save goes out at once.
        if(attriParam< 0)//判断属性是否变差了
        {
            ConfirmationUI.sConfirmationUI.clickEvent += new ConfirmationUI.OnClickDelegate(Tips);
            ConfirmationUI.sConfirmationUI.Show(ConfirmationType.OK_And_Canel, TextIndex.HEROUIGLYPHSXILIAN_246_0, 1, TextIndex.HEROUIGLYPHSXILIAN_246_1);
        }
        else
        {
            MessageSendManager.Instance().SendProto507(HeroUIData.s_HeroInfo.m_CaseID, m_RaltavioGlyphs);

        }
        AudioManager.Instance().PlayUIAudio("ButtonOK");
    }
    /// <summary>
    /// 关闭按钮事件
    /// </summary>
    /// <param name="go"></param>
    public void OnClickCloseBtn(GameObject go)
    {
        // Unsaved rerolls ask before closing, and Tips id 2 discards them. With nothing pending,
        // the panel hides and the glyph info panel is refreshed for the selected glyph.
        if (needSave)
        {
            ConfirmationUI.sConfirmationUI.clickEvent += new ConfirmationUI.OnClickDelegate(Tips);
            ConfirmationUI.sConfirmationUI.Show(ConfirmationType.OK_And_Canel, TextIndex.HEROUIGLYPHSXILIAN_260_0, 2, TextIndex.HEROUIGLYPHSXILIAN_211_1);
        }
        else
        {
            gameObject.SetActive(false);
            HeroGlyphsUIRoot.src_GlyphsInfo.SetInfo(HeroGlyphsUIRoot.src_Glyphs.currentSelectGly, RaltavioGlobal.GetSingleton().GetHeroInfoById(HeroUIData.s_HeroInfo.m_CaseID));
        }
        AudioManager.Instance().PlayUIAudio("ButtonOK");
    }


    /// <summary>
    /// tempGobj and delAction hold ReadyClose's arguments until the confirmation answers with id 3.
    /// </summary>
    private GameObject tempGobj;
    private Action<GameObject> delAction;
    /// <summary>
    /// 返回前选项
    /// </summary>
    /// <param name="go"></param>
    /// <param name="action"></param>
    public void ReadyClose(GameObject go, Action<GameObject> action)
    {
        // Stored before the check so Tips can run the deferred close after confirmation; with
        // nothing pending, the action runs at once.
        tempGobj = go;
        delAction = action;
        if (needSave)
        {
            ConfirmationUI.sConfirmationUI.clickEvent += new ConfirmationUI.OnClickDelegate(Tips);
            ConfirmationUI.sConfirmationUI.Show(ConfirmationType.OK_And_Canel, TextIndex.HEROUIGLYPHSXILIAN_260_0, 3, TextIndex.HEROUIGLYPHSXILIAN_211_1);
        }
        else
        {
            gameObject.SetActive(false);
            action(go);
        }
    }

    /// <summary>
    /// Acts on the same id that was passed to Show: 1 saves, 2 discards and returns to the glyph
    /// info panel, 3 hides and runs the stored ReadyClose action, and 4 sends a reroll request.
    /// </summary>
    private void Tips(int id)
    {
        if (id == 1)
        {
            MessageSendManager.Instance().SendProto507(HeroUIData.s_HeroInfo.m_CaseID, m_RaltavioGlyphs);
        }
        if(id == 2)
        {
            needSave = false;
            gameObject.SetActive(false);
            HeroGlyphsUIRoot.src_GlyphsInfo.SetInfo(HeroGlyphsUIRoot.src_Glyphs.currentSelectGly, RaltavioGlobal.GetSingleton().GetHeroInfoById(HeroUIData.s_HeroInfo.m_CaseID));
        }
        if(id == 3)
        {
            gameObject.SetActive(false);
            delAction(tempGobj);
        }
        if (id==4)
        {
            MessageSendManager.Instance().SendProto506(HeroUIData.s_HeroInfo.m_CaseID, m_RaltavioGlyphs);
        }

        // Tips is subscribed before each Show, so it removes one subscription after handling; this
        // keeps later dialogs from calling it again.
        ConfirmationUI.sConfirmationUI.clickEvent -= new ConfirmationUI.OnClickDelegate(Tips);
    }

    /// <summary>
    /// Binds the controls and the five row objects by name and wires the three buttons; SetInfo and
    /// SetAttris need these references set first.
    /// </summary>
    public override void Init()
    {
        lb_Name = this.GetProperty<UILabel>("NameAttribute");
        lb_Level = this.GetProperty<UILabel>("LevelAttribute");
        lb_CostValue = this.GetProperty<UILabel>("CostValue");
        sp_XLCost = this.GetProperty<UISprite>("XLCost");
        go_XLButton = GetProperty("XLButton");
        go_SaveButton = GetProperty("SaveButton");
        go_CloseButton = GetProperty("CloseButton");

        AdditionalProperty[0] = GetProperty("Add1");
        AdditionalProperty[1] = GetProperty("Add2");
        AdditionalProperty[2] = GetProperty("Add3");
        AdditionalProperty[3] = GetProperty("Add4");
        AdditionalProperty[4] = GetProperty("Add5");

        UIEventListener.Get(go_XLButton).onClick = OnClickXiLianButton;
        UIEventListener.Get(go_CloseButton).onClick = OnClickCloseBtn;
        UIEventListener.Get(go_SaveButton).onClick = OnClickSaveButton;
    }
}
