/*
 * Shows the details of one glyph and lets the player act on it against the glyph currently
 * selected in HeroGlyphsUIRoot.src_Glyphs. SetInfo fills the name, level, score, base attribute,
 * up to five extra attributes and the suit bonuses; for the instance named "GlyphsInfo2" it also
 * positions the panel and shows or hides the XiangQian and CCAndXQ buttons. The button handlers
 * open a ConfirmationUI dialog, subscribe a callback to its clickEvent, and the callback
 * unsubscribes itself before sending requests through MessageSendManager. A MSG_GLYPHS_XQ message
 * is handled by OnMessage504, which needs both m_RaltavioGlyphs and the selected glyph to be set.
 */
using UnityEngine;
using System.Collections.Generic;

public class HeroUIGlyphsInfo2 : BaseUI
{
    private UILabel lb_Name;
    private UILabel lb_Level;
    private UILabel lb_CombatScore;
    private UILabel lb_BaseProperty;
    private UILabel lb_NextCondition;
    private UILabel lb_TransactionNum;

    private UISprite sp_KWSprite;

    private UILabel[] lbs_SuitPros = new UILabel[3];

    private UnityEngine.GameObject go_XiangQianButton;
    private UnityEngine.GameObject go_CCAndXQButton;
    private UnityEngine.GameObject[] AdditionalProperty = new UnityEngine.GameObject[5];
    private UnityEngine.GameObject m_suit;
    private UILabel lb_suitName;
    private UILabel lb_ActiveNum;
    private UILabel lb_NoActive;

    /// <summary>
    /// Glyph shown by the last SetInfo call; the button handlers and OnMessage504 read it without
    /// null checks, so SetInfo must have run first.
    /// </summary>
    RaltavioGlyphs m_RaltavioGlyphs = null;

    private void OnEnable()
    {
        // go_XiangQianButton must already be assigned by Init when the component is enabled; the
        // handler is registered only while that button is visible.
        if (go_XiangQianButton.activeSelf)
        {
            MessageHandle.instance().RegisterMessage((int)GameMessageID.MSG_GLYPHS_XQ, OnMessage504);
        }
    }

    private void OnDisable()
    {
        MessageHandle.instance().UnRegisterMessage((int)GameMessageID.MSG_GLYPHS_XQ, OnMessage504);
    }
 
    public void SetInfo(RaltavioGlyphs InGlyphs)
    {
        // Runs before the null check, so the UI is initialised even when the panel is then hidden
        // for a null glyph.
        UIInit("UIGameObject");
        if (InGlyphs == null)
        {
            base.gameObject.SetActive(false);
            return;
        }
        base.gameObject.SetActive(true);
        m_RaltavioGlyphs = InGlyphs;

        lb_Name.text = InGlyphs.ConfigData.name;
        // A level of 3 gives "+3"; 0 or any negative level gives an empty label.
        lb_Level.text = InGlyphs.StrengLevel <= 0 ? string.Empty : "+" + InGlyphs.StrengLevel.ToString();
        lb_Name.color = UtilTools.GetGlyphsNameColor(InGlyphs.ConfigData.qualityType);
        lb_Level.color = UtilTools.GetGlyphsNameColor(InGlyphs.ConfigData.qualityType);
        // holeId is offset by one, so hole 0 selects the sprite "checked_1".
        sp_KWSprite.spriteName = "checked_" + (InGlyphs.ConfigData.holeId + 1).ToString();
        lb_CombatScore.text = InGlyphs.GetGlyphsScore(false, HeroUIData.s_HeroInfo).ToString();
        lb_BaseProperty.text = UtilTools.GetProName(InGlyphs.ConfigData.attriType, true) + UtilTools.GetProValue(InGlyphs.ConfigData.attriType, InGlyphs.BaseAttributeValue, true, false, true);
        // A positive TradeNum is placed between two text entries; zero or negative shows a single
        // fixed text instead.
        if (InGlyphs.TradeNum>0)
        {
            lb_TransactionNum.text=TextIndex.HEROUIGLYPHSINFO_60_0+InGlyphs.TradeNum+TextIndex.MESSAGEHANDLE_1382_1;
        }
        else
        {
            lb_TransactionNum.text=TextIndex.HEROUIGLYPHSINFO_62_0;
        }
        int HoleId = InGlyphs.ConfigData.holeId;
        List<common.GlyphsAttriItem> GlyphArrtiList = InGlyphs.GlyphsAttriList;
        // Fixed RGB colours: grey marks extra attributes not yet active, green marks active ones.
        Color GreyColor = new Color(0.6901961f, 0.6901961f, 0.6901961f);
        Color GreenColor = new Color(0.5098039f, 0.8745098f, 0.2509804f);

        bool OpenState = false;

        // Fills the five fixed slots. With three attributes and ActiveNum 2, slots 0 and 1 are
        // green, slot 2 is grey, and slots 3 and 4 are hidden.
        for (int i = 0; i < 5; i++)
        {
            if (i > GlyphArrtiList.Count - 1)
            {
                AdditionalProperty[i].SetActive(false);
            }
            else
            {
                AdditionalProperty[i].SetActive(true);

                if (i < InGlyphs.ActiveNum)
                {
                    OpenState = true;
                }
                else
                {
                    OpenState = false;
                }

                UnityEngine.Transform NameText = AdditionalProperty[i].transform.FindChild("PropertyName");
                UnityEngine.Transform ValueText = AdditionalProperty[i].transform.FindChild("PropertyValue");
                UnityEngine.Transform Range = AdditionalProperty[i].transform.FindChild("PropertyRange");
                UnityEngine.Transform Strength = AdditionalProperty[i].transform.FindChild("PropertyLevel");
                // A slot missing any of its four child labels ends SetInfo here, so the suit
                // section and the button layout below are not updated.
                if (NameText == null || ValueText == null || Range == null || Strength == null)
                {
                    return;
                }
                UILabel NameLabel = NameText.GetComponent<UILabel>();
                UILabel ValueLabel = ValueText.GetComponent<UILabel>();
                UILabel RangeLabel = Range.GetComponent<UILabel>();
                UILabel StrengthLe = Strength.GetComponent<UILabel>();
                string ValueString = UtilTools.GetProValue(GlyphArrtiList[i].attriType, GlyphArrtiList[i].attriValue, true, false, true);
                string NameString = string.Empty;
                // Type 0 is a plain attribute named from attriType and has no range text; any
                // other type is an actor id looked up in ActorDataManager.
                if (GlyphArrtiList[i].type == 0)
                {
                    NameString=UtilTools.GetProName(GlyphArrtiList[i].attriType,true);
                    RangeLabel.text=string.Empty;
                }
                else
                {
                    int Type = GlyphArrtiList[i].attriType;
                    ActorData NChero = ActorDataManager.Instance().GetActorData(GlyphArrtiList[i].type);
                    // attriType -1 names the entry after the actor; any other value is read as a
                    // skill id, and an unknown skill leaves the name empty.
                    if (Type == -1)
                    {
                        NameString = NChero.m_Name+TextIndex.HEROUIGLYPHSINFO_112_0;
                    }
                    else
                    {
                        SkillDataBase nSkillData = SkillDataManager.Instance().GetSkillData(GlyphArrtiList[i].attriType);
                        if (nSkillData != null)
                        {
                            NameString = nSkillData.m_SkillName;
                        }
                    }
                    RangeLabel.text=TextIndex.HEROUIGLYPHSINFO_122_0+NChero.m_Name;
                }
                NameLabel.text = NameString;
                ValueLabel.text=ValueString;
                // Slot i needs i + 1 active attributes, so its requirement text uses the strength
                // level for ActiveNum i + 1.
                StrengthLe.text = TextIndex.HEROUIGLYPHSINFO_118_0 + goods_glyphsConfigManager.GetSingleton().GetStrengthLevelByActiveNum(i + 1) + TextIndex.HEROUIGLYPHSINFO_118_1;
                
                if (OpenState == true)
                {
                    NameLabel.color = GreenColor;
                    ValueLabel.color = GreenColor;
                    StrengthLe.color = GreenColor;
                }
                else
                {
                    NameLabel.color = GreyColor;
                    ValueLabel.color = GreyColor;
                    StrengthLe.color = GreyColor;
                }
            }
        }
        int SuitId = InGlyphs.ConfigData.suitId;
        glyphs_suit gs = goods_glyphsConfigManager.GetSingleton().GetSuit(SuitId);

        // Fixed RGB colours; only grayColor is applied below.
        Color fuleColor = new Color(0.909804f, 0.2352941f, 0.9686275f);
        Color grayColor = new Color(0.3411765f, 0.1450981f, 0.3607843f);
        if (gs != null)
        {
            m_suit.gameObject.SetActive(true);
            lb_suitName.text = gs.suitName;
            // The numerator is the constant 1, so with MaxCount 4 the label reads "1/4".
            lb_ActiveNum.text = "1/" + gs.MaxCount;
            lb_NoActive.gameObject.SetActive(false);
            // Total suit attributes over all tiers. With tiers of 1 and 1 attributes, maxAtt is 2
            // and the third label is hidden by the next loop.
            int maxAtt = 0;
            for (int i = 0; i < gs.m_Atts.Count; i++)
            {
                maxAtt += gs.m_Atts[i].m_realAtts.Count;
            }
            // Hides only; labels below maxAtt are shown by the filling loop that follows.
            for (int i = 0; i < lbs_SuitPros.Length; i++)
            {
                if (i >= maxAtt)
                {
                    lbs_SuitPros[i].gameObject.SetActive(false);
                }
            }
            
            // index runs over all tiers in order, so the first three attributes found fill the
            // three labels and any later ones are counted but not shown.
            int index = 0;
            for (int count = 0; count < gs.m_Atts.Count; count++)
            {
                glyphs_suit_Att sa = gs.m_Atts[count];
                for (int i = 0; i < sa.m_realAtts.Count; i++)
                {
                    if (index < lbs_SuitPros.Length)
                    {
                        lbs_SuitPros[index].gameObject.SetActive(true);
                        {
                            // Each line is the attribute description followed by the tier's
                            // required piece count in brackets.
                            lbs_SuitPros[index].text = sa.m_realAtts[i].getDes() + "(" + sa.count + TextIndex.HEROUIGLYPHSINFO_176_0;
                            lbs_SuitPros[index].color=grayColor;
                        }
                    }
                    index++;
                }
            }
        }
        else
        {
            m_suit.gameObject.SetActive(false);
        }


        // Only the instance named "GlyphsInfo2" moves and toggles its buttons; other instances
        // keep their own layout.
        if (base.name.Equals("GlyphsInfo2"))
        {
            // While the glyph change view is open the panel sits at x 342 with both buttons shown;
            // otherwise it sits at x 87 with both buttons hidden.
            if (HeroGlyphsUIRoot.go_GlyphsChange.activeSelf)
            {
                base.transform.localPosition = new Vector3 (342, 312, 0);
                go_CCAndXQButton.SetActive (true);
                go_XiangQianButton.SetActive (true);
                // Removing before adding means repeated SetInfo calls do not depend on
                // RegisterMessage ignoring a handler that is already registered.
                MessageHandle.instance().UnRegisterMessage((int)GameMessageID.MSG_GLYPHS_XQ, OnMessage504);
                MessageHandle.instance().RegisterMessage((int)GameMessageID.MSG_GLYPHS_XQ, OnMessage504);
            }
            else
            {
                base.transform.localPosition = new Vector3 (87, 312, 0);
                go_CCAndXQButton.SetActive (false);
                go_XiangQianButton.SetActive (false);
            }
            // The CCAndXQ button looks grey when nothing is selected or the selected glyph has
            // strength level 0, and green otherwise.
            if (HeroGlyphsUIRoot.src_Glyphs.currentSelectGly == null || (HeroGlyphsUIRoot.src_Glyphs.currentSelectGly != null && HeroGlyphsUIRoot.src_Glyphs.currentSelectGly.StrengLevel == 0))
                go_CCAndXQButton.GetComponent<UISprite> ().spriteName = "GrayButton";
            else
                go_CCAndXQButton.GetComponent<UISprite> ().spriteName = "GreenButton";
        }
    }
    /// <summary>
	/// Itself Message Handle -- Message Ide MSG_GLYPHS_XQ.
	/// </summary>
	private void OnMessage504(MessageObject Obj)
    {
        int level = HeroGlyphsUIRoot.src_Glyphs.currentSelectGly.StrengLevel;
        int tem = HeroGlyphsUIRoot.src_Glyphs.currentSelectGly.MaxStrengLevel;
        // Copies the selected glyph's strength level, capped at this glyph's MaxStrengLevel: a
        // selected level of 8 against a maximum of 5 stores 5.
        m_RaltavioGlyphs.StrengLevel = level <= m_RaltavioGlyphs.MaxStrengLevel ? level : m_RaltavioGlyphs.MaxStrengLevel;
        // The request for the selected glyph is sent first, then the request for this glyph, and
        // the sub-UI is closed afterwards.
        MessageSendManager.Instance().SendProto502(HeroUIData.s_HeroInfo.m_CaseID, HeroGlyphsUIRoot.src_Glyphs.currentSelectGly);
        MessageSendManager.Instance().SendProto500(HeroUIData.s_HeroInfo.m_CaseID, m_RaltavioGlyphs);

        HeroGlyphsUIRoot.OpenUI(EGlyphsUI.Null);
    }

    public void OnClickXiangQianButton(UnityEngine.GameObject go)
    {
        if (HeroGlyphsUIRoot.src_Glyphs.currentSelectGly == null)
        {
            // With nothing selected, this glyph's hole must be open for the hero's level; if not,
            // a popup names the level and the method returns before the button sound.
            int level = goods_glyphsConfigManager.GetSingleton().GetOpenLevel(m_RaltavioGlyphs.ConfigData.holeId);
            if (HeroData.s_heroData.m_Level < level)
            {
                PopMsgData.Instance().ShowPopMsg(TextIndex.HEROUIGLYPHSINTENSIFY_203_0 + UtilTools.GetLevelString2(level));
                return;
            }

            // Closes the sub-UI and hides this panel and the current-glyph panel before sending
            // the request for this glyph.
            HeroGlyphsUIRoot.OpenUI(EGlyphsUI.Null);
            this.gameObject.SetActive(false);
            HeroGlyphsUIRoot.go_GlyphsInfoCurrent.SetActive(false);

            MessageSendManager.Instance().SendProto500(HeroUIData.s_HeroInfo.m_CaseID, m_RaltavioGlyphs);
        }
        else
        {
            // With a glyph already selected, the dialog shows that glyph's name in its quality
            // colour as an NGUI colour tag, its "+level" prefix and its apartGoldMoney, and
            // TiHuanTipsView handles the reply.
            RaltavioGlyphs CurrentGlyphs = HeroGlyphsUIRoot.src_Glyphs.currentSelectGly;
            Color Temp = UtilTools.GetGlyphsNameColor(CurrentGlyphs.ConfigData.qualityType);
            string ColorTemp = UtilTools.EncodeColor(Temp);
            string Strength = CurrentGlyphs.StrengLevel <= 0 ? string.Empty : "+" + CurrentGlyphs.StrengLevel;

            ConfirmationUI.sConfirmationUI.clickEvent += TiHuanTipsView;
            ConfirmationUI.sConfirmationUI.Show(ConfirmationType.OK_And_Canel, TextIndex.HEROUIGLYPHSINFO2_233_0 + "[" + ColorTemp + "]"
                + Strength + " " + CurrentGlyphs.ConfigData.name + "[-]" + TextIndex.HEROUIGLYPHSINFO2_233_1 +
                CurrentGlyphs.ConfigData.apartGoldMoney + TextIndex.HEROUIGLYPHSINFO2_234_0,1, TextIndex.HEROUIGLYPHSITEM_96_2, TextIndex.HEROUIGLYPHSITEM_96_3, true);
        }
        AudioManager.Instance().PlayUIAudio("ButtonOK");
    }
    /// <summary>
    /// Reply handler for the dialog opened by OnClickXiangQianButton; it unsubscribes itself
    /// whatever id arrives.
    /// </summary>
    void TiHuanTipsView(int id)
    {
        // id 1 checks, in order, diamonds against the selected glyph's apartGoldMoney, then the
        // hole's open level, and sends the request only if both pass.
        if (id == 1)
        {
            Debug.LogError(TextIndex.HEROUIGLYPHSITEM_106_0);
            int level = goods_glyphsConfigManager.GetSingleton().GetOpenLevel(m_RaltavioGlyphs.ConfigData.holeId);
            if (HeroData.s_heroData.m_Diamond < HeroGlyphsUIRoot.src_Glyphs.currentSelectGly.ConfigData.apartGoldMoney)
            {
                MainUIData.Instance().EnterDiamondPromptUI();
            }
            else if (HeroData.s_heroData.m_Level < level)
            {
                PopMsgData.Instance().ShowPopMsg(TextIndex.HEROUIGLYPHSINTENSIFY_203_0 + UtilTools.GetLevelString2(level));
            }
            else
            {
                HeroGlyphsUIRoot.OpenUI(EGlyphsUI.Null);
                MessageSendManager.Instance().SendProto500(HeroUIData.s_HeroInfo.m_CaseID, m_RaltavioGlyphs);
            }
        }

        // id -1 sends both requests with no diamond or level check.
        if (id == -1)
        {
            MessageSendManager.Instance().SendProto502(HeroUIData.s_HeroInfo.m_CaseID, HeroGlyphsUIRoot.src_Glyphs.currentSelectGly);
            MessageSendManager.Instance().SendProto500(HeroUIData.s_HeroInfo.m_CaseID, m_RaltavioGlyphs);
            HeroGlyphsUIRoot.OpenUI(EGlyphsUI.Null);
            Debug.LogError(TextIndex.HEROUIGLYPHSINFO_232_0);
        }

        ConfirmationUI.sConfirmationUI.clickEvent -= TiHuanTipsView;
        AudioManager.Instance().PlayUIAudio("ButtonOK");
    }

    public void OnClickCCAndXQButton(UnityEngine.GameObject go)
    {
        RaltavioGlyphs CurrentGlyphs = HeroGlyphsUIRoot.src_Glyphs.currentSelectGly;
        // The inherit cost comes from whichever glyph has the higher strength level, with ties
        // going to the selected glyph: this glyph at 0 and the selected one at 5 uses the selected
        // glyph's cost. With nothing selected the cost is 0.
        int Gold = CurrentGlyphs == null ? 0 : (m_RaltavioGlyphs.StrengLevel <= CurrentGlyphs.StrengLevel ? CurrentGlyphs.StrengthenConfigData.inheritGameMoney : m_RaltavioGlyphs.StrengthenConfigData.inheritGameMoney);
        // The cost is drawn white when the hero's gold covers it and red otherwise.
        string ColorTemp = HeroData.s_heroData.m_Gold >= Gold ? UtilTools.EncodeColor(Color.white) : UtilTools.EncodeColor(Color.red);
        // The dialog opens only when the selected glyph is strengthened and this glyph is at level
        // 0; every other case shows a popup.
        if (CurrentGlyphs != null&&CurrentGlyphs.StrengLevel>0&&m_RaltavioGlyphs.StrengLevel==0)
        {
            ConfirmationUI.sConfirmationUI.clickEvent += CCTipsView;
            ConfirmationUI.sConfirmationUI.Show(ConfirmationType.OK_And_Canel, TextIndex.HEROUIGLYPHSINFO2_277_0 + "[" + ColorTemp + "]" + Gold + TextIndex.HEROUIGLYPHSINFO2_277_1, 2,
                TextIndex.HEROUIGLYPHSITEM_91_2);
        }
        else
        {
            PopMsgData.Instance().ShowPopMsg(TextIndex.HEROUIGLYPHSINFO2_291_0);
        }
    }
    /// <summary>
    /// Reply handler for the dialog opened by OnClickCCAndXQButton; id 2 matches the button id
    /// passed to Show there.
    /// </summary>
    void CCTipsView(int id)
    {
        ConfirmationUI.sConfirmationUI.clickEvent -= CCTipsView;
        if (id == 2)
        {
            RaltavioGlyphs CurrentGlyphs = HeroGlyphsUIRoot.src_Glyphs.currentSelectGly;
            // Recomputes the cost with the same rule as OnClickCCAndXQButton, because gold may
            // have changed while the dialog was open.
            int Gold = m_RaltavioGlyphs.StrengLevel <= CurrentGlyphs.StrengLevel ? CurrentGlyphs.StrengthenConfigData.inheritGameMoney : m_RaltavioGlyphs.StrengthenConfigData.inheritGameMoney;
            if(HeroData.s_heroData.m_Gold < Gold)
            {
                MainUIData.Instance().EnterGoldPromptUI();
            }
            else
            {
                int CaseID = HeroUIData.s_HeroInfo.m_CaseID;
                int HoleId = m_RaltavioGlyphs.ConfigData.holeId;
                // Sends the request with this glyph's hole and ID; a lack of gold opens the gold
                // prompt instead.
                MessageSendManager.Instance().SendProto504(CaseID, HoleId, m_RaltavioGlyphs.ID, false);
            }
        }
        AudioManager.Instance().PlayUIAudio("ButtonOK");
    }

    /// <summary>
    /// Looks up child widgets by name and binds the two button clicks; the five extra-attribute
    /// slots and three suit labels are filled in index order.
    /// </summary>
    public override void Init()
    {
        lb_Name = GetProperty<UILabel>("NameAttribute");
        lb_Level = GetProperty<UILabel>("LevelAttribute");
        lb_CombatScore = GetProperty<UILabel>("CombatScore");
        lb_BaseProperty = GetProperty<UILabel>("BasePropertyAttribute");
        lb_NextCondition = GetProperty<UILabel>("NextCondition");
        lb_TransactionNum = GetProperty<UILabel>("TransactionNum");

        sp_KWSprite = GetProperty<UISprite>("KWSprite");

        go_XiangQianButton = GetProperty("XiangQianButton");
        UIEventListener.Get(go_XiangQianButton).onClick = OnClickXiangQianButton;
        go_CCAndXQButton = GetProperty("CCAndXQButton");
        UIEventListener.Get(go_CCAndXQButton).onClick = OnClickCCAndXQButton;

        AdditionalProperty[0] = GetProperty("Add1");
        AdditionalProperty[1] = GetProperty("Add2");
        AdditionalProperty[2] = GetProperty("Add3");
        AdditionalProperty[3] = GetProperty("Add4");
        AdditionalProperty[4] = GetProperty("Add5");

        m_suit = GetProperty("Suit");
        lb_suitName = GetProperty<UILabel>("suitName");
        lb_ActiveNum = GetProperty<UILabel>("ActiveNum");
        lb_NoActive = GetProperty<UILabel>("NoActive");
        lbs_SuitPros[0] = GetProperty<UILabel>("1");
        lbs_SuitPros[1] = GetProperty<UILabel>("2");
        lbs_SuitPros[2] = GetProperty<UILabel>("3");
    }
}
