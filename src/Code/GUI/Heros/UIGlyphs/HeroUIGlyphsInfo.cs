/*
 * Fills the detail panel of one glyph and routes its buttons to the other glyph panels. SetInfo
 * opens the panel, keeps the glyph for the button handlers, and writes the header, up to five
 * extra attribute rows, the better and new markers and the suit section. The replace, strengthen,
 * inherit and refine handlers each pass the kept glyph to a panel reached through
 * HeroGlyphsUIRoot, so SetInfo must have run before any of them.
 */
using UnityEngine;
using System.Collections.Generic;
using common;

public class HeroUIGlyphsInfo : BaseUI
{
    #region key
    private UILabel lb_Name;
    private UILabel lb_Level;
    private UILabel lb_CombatScore;
    private UILabel lb_BaseProperty;
    private UILabel lb_NextCondition;
    private UILabel lb_TransactionNum;
	private UILabel lb_suitName;
	private UILabel lb_ActiveNum;
	private UILabel lb_NoActive;

    private UISprite sp_KWSprite;

    private GameObject go_New;
    private GameObject go_RedPoint;
    private GameObject go_XiLianButton;
    private GameObject go_QiangHuaButton;
    private GameObject go_TiHuanButton;
    private GameObject go_ChuanChengButton;
    private GameObject go_CloseButton;
	private GameObject m_suit;
    #endregion

	#region data
	/// <summary>
	/// Three suit attribute labels; suit attributes beyond the third are not shown.
	/// </summary>
	private UILabel[] lbs_SuitPros = new UILabel[3];
    /// <summary>
    /// Five extra attribute rows, matching the loop bound of five in SetInfo.
    /// </summary>
    private GameObject[] AdditionalProperty = new GameObject[5];
    /// <summary>
    /// Glyph last shown by SetInfo, read by the replace, strengthen, inherit and refine handlers.
    /// </summary>
    private RaltavioGlyphs m_RaltavioGlyphs = null;
    #endregion

	#region event
    /// <summary>
    /// 设置甲符详情面板信息
    /// </summary>
    public void SetInfo(RaltavioGlyphs InGlyphs, RaltavioHeroInfoItem _BInfo = null)
    {
        if (InGlyphs == null) {
			return;
		}
		UIInit("UIGameObject");
        //打开界面
        HeroGlyphsUIRoot.OpenUI(EGlyphsUI.GlyphsInfo);
        //初始化界面
        m_RaltavioGlyphs = InGlyphs;
        lb_Name.text = InGlyphs.ConfigData.name;
        lb_Level.text = InGlyphs.StrengLevel <= 0 ? string.Empty : "+ " + InGlyphs.StrengLevel;
        lb_Name.color = UtilTools.GetGlyphsNameColor(InGlyphs.ConfigData.qualityType);
        lb_Level.color = UtilTools.GetGlyphsNameColor(InGlyphs.ConfigData.qualityType);
        // The sprite index is holeId plus one, so hole 0 shows checked_1.
        sp_KWSprite.spriteName = "checked_" + (InGlyphs.ConfigData.holeId + 1);
        lb_CombatScore.text = InGlyphs.GetGlyphsScore(false, HeroUIData.s_HeroInfo).ToString();
        lb_BaseProperty.text = UtilTools.GetProName(InGlyphs.ConfigData.attriType, false) + " + " + InGlyphs.BaseAttributeValue;
        // The trade count text appears only for a positive count; otherwise a fixed text is shown.
        if (InGlyphs.TradeNum > 0) {
            lb_TransactionNum.text = TextIndex.HEROUIGLYPHSINFO_60_0 + InGlyphs.TradeNum + TextIndex.MESSAGEHANDLE_1382_1;
        }
        else {
            lb_TransactionNum.text = TextIndex.HEROUIGLYPHSINFO_62_0;
        }
        List<GlyphsAttriItem> _GlyphsAttriList = InGlyphs.GlyphsAttriList;
        Color _OF = new Color(0.6901961f, 0.6901961f, 0.6901961f);
        Color _ON = new Color(0.50980395f, 0.87450981f, 0.25098039f);
        bool isActive = false;
        // Rows past the end of the attribute list are hidden; shown rows below ActiveNum are green
        // and the rest gray. Example: four attributes with ActiveNum 2 give rows 0 and 1 green,
        // rows 2 and 3 gray and row 4 hidden.
        for (int i = 0; i < 5; i++) {
            if (i > _GlyphsAttriList.Count - 1)
            {
                AdditionalProperty[i].SetActive(false);
            }
            else
            {
                AdditionalProperty[i].SetActive(true);
                if (i < InGlyphs.ActiveNum) isActive = true;
                else isActive = false;
                Transform _proName = AdditionalProperty[i].transform.FindChild("PropertyName");
                Transform _proValue = AdditionalProperty[i].transform.FindChild("PropertyValue");
                Transform _proFrom = AdditionalProperty[i].transform.FindChild("PropertyRange");
                Transform _proLevel = AdditionalProperty[i].transform.FindChild("PropertyLevel");
                // If a row lacks any of its four child labels the whole method returns, leaving
                // later rows, the markers and the suit section as they were.
                if (_proName == null || _proValue == null || _proFrom == null || _proLevel == null) {
                    return;
                }
                UILabel _input_proName = _proName.GetComponent<UILabel>();
                UILabel _input_proValue = _proValue.GetComponent<UILabel>();
                UILabel _input_proFrom = _proFrom.GetComponent<UILabel>();
                UILabel _input_proLevel = _proLevel.GetComponent<UILabel>();
                string _attriValue = UtilTools.GetProValue(_GlyphsAttriList[i].attriType, _GlyphsAttriList[i].attriValue, true, false, true, false);
                string _attriName = string.Empty;
                // Type 0 is a plain attribute named from attriType with no source line; any other
                // type is used as an actor key: attriType -1 names the actor itself, other values
                // are looked up as a skill, leaving the name empty when none is found, and the
                // source line names the actor.
                if (_GlyphsAttriList[i].type == 0)
                {
                    _attriName = UtilTools.GetProName(_GlyphsAttriList[i].attriType, true);
                    _input_proFrom.text = string.Empty;
                }
                else
                {
                    int _tempAttriType = _GlyphsAttriList[i].attriType;
                    ActorData _actorData = ActorDataManager.Instance().GetActorData(_GlyphsAttriList[i].type);
                    if (_tempAttriType == -1)
                    {
                        _attriName = _actorData.m_Name + TextIndex.HEROUIGLYPHSINFO_112_0;
                    }
                    else
                    {
                        SkillDataBase _skillData = SkillDataManager.Instance().GetSkillData(_GlyphsAttriList[i].attriType);
                        if (_skillData != null)
                        {
                            _attriName = _skillData.m_SkillName;
                        }
                    }
                    _input_proFrom.text = TextIndex.HEROUIGLYPHSINFO_122_0 + _actorData.m_Name;
                }
                // These two attribute types replace the source line with a fixed text.
                if (_GlyphsAttriList[i].attriType == 57 || _GlyphsAttriList[i].attriType == 55)
                {
                    _input_proFrom.text = TextIndex.HEROUIGLYPHSINFO_128_0;
                }
                _input_proName.text = _attriName;
                _input_proValue.text = _attriValue;
                // Shows the strengthen level at which row i becomes active, looked up for an
                // active count of i + 1.
                _input_proLevel.text = TextIndex.HEROUIGLYPHSINFO_118_0 + goods_glyphsConfigManager.GetSingleton().GetStrengthLevelByActiveNum(i + 1) + TextIndex.HEROUIGLYPHSINFO_118_1;
                if (isActive)
                {
                    _input_proName.color = _ON;
                    _input_proValue.color = _ON;
                    _input_proLevel.color = _ON;
                }
                else
                {
                    _input_proName.color = _OF;
                    _input_proValue.color = _OF;
                    _input_proLevel.color = _OF;
                }
            }
        }
        //判断是否存在最优的甲符
        bool isBetter = RaltavioGlobal.GetSingleton().HaveBetterGlyph(InGlyphs, InGlyphs.ConfigData.holeId);
        // The red point for a better glyph in the same hole wins; the new marker can show only
        // when no better glyph exists.
        if (isBetter)
        {
            go_RedPoint.SetActive(true);
            go_New.SetActive(false);
        }
        else
        {
            go_RedPoint.SetActive(false);
            go_New.SetActive(RaltavioGlobal.GetSingleton().HaveNewGlyph(InGlyphs.ConfigData.holeId));
        }
		//甲符套装
		int suitId = InGlyphs.ConfigData.suitId;
		glyphs_suit suitdata = goods_glyphsConfigManager.GetSingleton().GetSuit(suitId);
		Color _HAVEACT = new Color(0.9098039f, 0.23529412f, 0.96862745f);
		Color _NOACT = new Color(0.341176480f, 0.14509805f, 0.36078432f);
		if(suitdata != null)
		{
			//套装属性
			m_suit.gameObject.SetActive(true);
			// Without hero info the worn count is 1, this glyph alone; otherwise the hero counts
			// its pieces of this suit.
			int dress = 1;
			if(_BInfo != null)
				dress = _BInfo.GetSuitCount(suitId);
			lb_suitName.text = suitdata.suitName;
			lb_ActiveNum.text = dress + "/" + suitdata.MaxCount;
			lb_NoActive.gameObject.SetActive(false);
			//属性条目
			int max = 0;
			for(int i=0; i<suitdata.m_Atts.Count; i++)
			{
				max += suitdata.m_Atts[i].m_realAtts.Count;
			}
			for(int i=0; i<lbs_SuitPros.Length; i++)
			{
				if(i >= max)
				{
					lbs_SuitPros[i].gameObject.SetActive(false);
				}
			}
			int labelPos = 0;
			for(int i=0; i<suitdata.m_Atts.Count; i++)
			{
				glyphs_suit_Att iGlyphsAtt = suitdata.m_Atts[i];
				for(int j=0; j<iGlyphsAtt.m_realAtts.Count; j++)
				{
					if(labelPos < lbs_SuitPros.Length)
					{
						lbs_SuitPros[labelPos].gameObject.SetActive(true);
						lbs_SuitPros[labelPos].text = iGlyphsAtt.m_realAtts[j].getDes() + "(" + iGlyphsAtt.count + TextIndex.HEROUIGLYPHSINFO_176_0;
						// A tier is lit once the worn count reaches its piece count. Example: a
						// 2-piece tier with one attribute and a 4-piece tier with two fill three
						// labels; wearing 2 lights the first and dims the other two.
						if(iGlyphsAtt.count <= dress)
						{
							lbs_SuitPros[labelPos].color = _HAVEACT;
						}
						else
						{
							lbs_SuitPros[labelPos].color = _NOACT;
						}
					}
					labelPos ++;
				}
			}
		}
		else
		{
			m_suit.gameObject.SetActive(false);
		}
    }
	#endregion

    #region 事件响应
    /// <summary>
    /// 替换按钮点击事件
    /// </summary>
    public void OnClickTiHuanButton(GameObject go)
    {
        // Opens the replace selection for this glyph's hole.
        HeroGlyphsUIRoot.src_ChangeSelect.SetInfo(m_RaltavioGlyphs.ConfigData.holeId, m_RaltavioGlyphs);
        AudioManager.Instance().PlayUIAudio("ButtonOK");
    }
    /// <summary>
    /// 强化按钮点击事件
    /// </summary>
    public void OnClickQiangHuaButton(GameObject go)
    {
        HeroGlyphsUIRoot.OpenUI(EGlyphsUI.GlyphsIntensify);
        HeroGlyphsUIRoot.src_GlyphsIntensify.SetInfo(m_RaltavioGlyphs);
        AudioManager.Instance().PlayUIAudio("ButtonOK");
    }
    /// <summary>
    /// 传承按钮点击事件
    /// </summary>
    public void OnClickChuanChengButton(GameObject go)
    {
        // The inherit panel itself decides whether to open or only show a message.
        HeroGlyphsUIRoot.src_GlyphsChuanCheng.SetInfo(m_RaltavioGlyphs);
        AudioManager.Instance().PlayUIAudio("ButtonOK");
    }
    /// <summary>
    /// 洗练按钮点击事件
    /// </summary>
    public void OnClickXiLianButton(GameObject go)
    {
        HeroGlyphsUIRoot.src_GlyphsXiLian.SetInfo(m_RaltavioGlyphs);
        AudioManager.Instance().PlayUIAudio("ButtonOK");
    }
    /// <summary>
    /// 关闭按钮点击事件
    /// </summary>
    protected override void OnClickCloseBtn(GameObject go)
    {
        base.OnClickCloseBtn(go);
    }
    #endregion

    #region base
    /// <summary>
    /// 界面初始化
    /// </summary>
    public override void Init()
    {
        #region Key
        lb_Name = GetProperty<UILabel>("NameAttribute");
        lb_Level = GetProperty<UILabel>("LevelAttribute");
        lb_CombatScore = GetProperty<UILabel>("CombatScore");
        lb_BaseProperty = GetProperty<UILabel>("BasePropertyAttribute");
        lb_NextCondition = GetProperty<UILabel>("NextCondition");
        lb_TransactionNum = GetProperty<UILabel>("TransactionNum");
		//套装
		this.lb_suitName = this.GetProperty<UILabel>("suitName");
		this.lb_ActiveNum = this.GetProperty<UILabel>("ActiveNum");
		this.lb_NoActive = this.GetProperty<UILabel>("NoActive");
		// Suit labels are found by the names 1 to 3, in display order.
		lbs_SuitPros[0] = this.GetProperty<UILabel>("1");
		lbs_SuitPros[1] = this.GetProperty<UILabel>("2");
		lbs_SuitPros[2] = this.GetProperty<UILabel>("3");
		
        sp_KWSprite = GetProperty<UISprite>("KWSprite");

        go_RedPoint = GetProperty("RedPoint");
        go_XiLianButton = GetProperty("XiLianButton");
        go_QiangHuaButton = GetProperty("QiangHuaButton");
        go_TiHuanButton = GetProperty("TiHuanButton");
        go_ChuanChengButton = GetProperty("ChuanChengButton");
        go_CloseButton = GetProperty("CloseButton");
        go_New = GetProperty("New");

        AdditionalProperty[0] = GetProperty("Add1");
        AdditionalProperty[1] = GetProperty("Add2");
        AdditionalProperty[2] = GetProperty("Add3");
        AdditionalProperty[3] = GetProperty("Add4");
        AdditionalProperty[4] = GetProperty("Add5");
        #endregion

        UIEventListener eventListener = UIEventListener.Get(go_QiangHuaButton);
        eventListener.onClick = OnClickQiangHuaButton;
        eventListener = UIEventListener.Get(go_TiHuanButton);
        eventListener.onClick = OnClickTiHuanButton;
        eventListener = UIEventListener.Get(go_XiLianButton);
        eventListener.onClick = OnClickXiLianButton;
        eventListener = UIEventListener.Get(go_ChuanChengButton);
        eventListener.onClick = OnClickChuanChengButton;
        eventListener = UIEventListener.Get(go_CloseButton);
        eventListener.onClick = OnClickCloseBtn;
		
		//属性套装
		m_suit = this.GetProperty("Suit");
    }
    #endregion
}
