/*
 * Draws one star-skill row and handles its upgrade button, following the same flow as
 * HeroSkillItemUI but taking its skills from the global m_StarSkills table of ActorDataManager.
 * OnEnable maps m_Index onto entries whose skill data exists and hides the row when none matches;
 * Init caches child widgets and hooks click and press on the first enable. LateUpdate redraws
 * every frame and reports upgradability to HeroNewSkillUIData under m_Index. Press and release on
 * the icon show and hide the shared detail panel. The add button spends gold and sends pending
 * adds once no further add is possible.
 */
using UnityEngine;

public class HeroStarSkillItemUI : MonoBehaviour
{
    /// <summary>
    /// Position among star skills whose data exists; also the key this row passes to
    /// SetSkillCanAdd.
    /// </summary>
    public int m_Index;
    public int m_SkillID;
    public SkillDataBase m_SkillData;
    /// <summary>
    /// Index into m_StarSkills, counting entries whose skill data is missing; Refresh reads the
    /// unlock star count from that entry.
    /// </summary>
    public int m_IndexInDatas;

    private UISprite m_Icon;
    private UISprite m_IconBg;
    private GameObject m_Effect;

    private UILabel m_NameL;
    private UILabel m_Level;
    private UISprite m_Button;
    private UILabel m_Money;
    private GameObject m_MaxSkil;
    private UILabel m_Type;
    private GameObject m_TypeObj;
    TweenScale m_LevelTween;

    private GameObject m_Condition;
    private UILabel m_Conditionlabel;

    static Color m_NormalColor = new Color(1, 1, 1, 1);
    /// <summary>
    /// Alpha is 76/255, about 0.30, so the disabled button is grey and mostly see-through;
    /// m_SkillDarkColor dims locked icons at about 0.44.
    /// </summary>
    static Color m_DarkColor = new Color(76.0f / 255, 76.0f / 255, 76.0f / 255, 76.0f / 255);
    static Color m_SkillDarkColor = new Color(111.0f / 255, 111.0f / 255, 111.0f / 255, 111.0f / 255);
    static Color m_MoneyColor = new Color(234.0f / 255, 162.0f / 255, 23.0f / 255, 1.0f);

    /// <summary>
    /// Shared by all star rows and refilled by GetSkillDataUpMsg on each upgrade.
    /// </summary>
    public static NList<string> s_posMsg = new NList<string>();

    public bool hasPressed = false;

    /// <summary>
    /// A separate static from the field of the same name in HeroSkillItemUI, so the press guard
    /// compares only star rows' skills.
    /// </summary>
    public static SkillDataBase s_SkillData = null;
    /// <summary>
    /// Init runs only until m_Icon is cached, so later enables reuse the widgets.
    /// </summary>
    void OnEnable()
    {
        if (this.m_Icon == null)
            Init();
        this.m_Effect.SetActive(false);

        int mIndex = 0;
        bool bFind = false;
        // No normal-attack filter here: every entry whose skill resolves counts toward m_Index.
        // With entries X (no data), Y and Z, m_Index 0 picks Y with m_IndexInDatas 1.
        for (int i = 0; i < ActorDataManager.Instance().m_StarSkills.Length; i++)
        {
            SkillDataBase skillData = SkillDataManager.Instance().GetSkillData(ActorDataManager.Instance().m_StarSkills[i].m_Skill);
            if (skillData == null)
                continue;
            if (mIndex == this.m_Index)
            {
                this.m_SkillID = ActorDataManager.Instance().m_StarSkills[i].m_Skill;
                this.m_SkillData = skillData;
                this.m_IndexInDatas = i;
                bFind = true;
                break;

            }
            else
            {
                mIndex++;
            }
        }
        // Surplus rows beyond the number of resolvable star skills hide themselves.
        if (!bFind)
        {
            gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// Fixed child names; renaming one in the prefab breaks the lookup here.
    /// </summary>
    void Init()
    {
        this.m_Icon = transform.FindChild("Icon").GetComponent<UISprite>();
        this.m_IconBg = m_Icon.transform.FindChild("Bg").GetComponent<UISprite>();
        this.m_Effect = m_Icon.transform.FindChild("Effect").gameObject;

        this.m_NameL = transform.FindChild("Name").GetComponent<UILabel>();
        this.m_Level = transform.FindChild("Level").GetComponent<UILabel>();
        this.m_LevelTween = transform.FindChild("Level").GetComponent<TweenScale>();

        this.m_Button = transform.FindChild("AddButton").GetComponent<UISprite>();
        this.m_Money = transform.FindChild("Money").GetComponent<UILabel>();
        this.m_MaxSkil = transform.FindChild("MaxLevel").gameObject;
        this.m_Type = transform.FindChild("Type").GetComponent<UILabel>();
        this.m_TypeObj = m_Icon.transform.FindChild("Passive").gameObject;

        this.m_Condition = transform.FindChild("Condition").gameObject;
        this.m_Conditionlabel = transform.FindChild("Condition/Label").GetComponent<UILabel>();

        UIEventListener.Get(m_Button.gameObject).onClick = OnSkillAdd;
        UIEventListener.Get(m_Icon.gameObject).onPress = OnSkillInfoShow;
    }

    /// <summary>
    /// Redraws every frame so gold, points and pending levels changed elsewhere show at once.
    /// </summary>
    void LateUpdate()
    {
        Refresh();
    }

    void Refresh()
    {
        LevelSelectData heroData = HeroUIData.s_HeroInfo;
        MyHeroSkillItem item = heroData.GetHeroSkillItem(m_SkillID);
        SkillDataBase sdata = SkillDataManager.Instance().GetSkillData(m_SkillID);
        // The entry OnEnable chose, read for its required star count.
        ActorStarSkill actorSkillData = ActorDataManager.Instance().m_StarSkills[m_IndexInDatas];
        m_Icon.spriteName = sdata.m_SkillIcon.ToString();
        // The background uses the fixed quality value 14 instead of a per-slot requirement.
        m_IconBg.spriteName = UtilTools.GetHeadBGByQulity(14);

        m_NameL.text = sdata.m_SkillName;

        switch (sdata.m_sType)
        {
            case SkillDataType.Passive:
                m_Type.text = TextIndex.BATTLEUI_731_0;
                break;
            case SkillDataType.Ring:
                m_Type.text = TextIndex.BATTLEUI_733_0;
                break;
            // Only Active hides the passive marker; the other cases leave it untouched.
            case SkillDataType.Active:
                m_Type.text = TextIndex.BATTLEUI_735_0;
                this.m_TypeObj.SetActive(false);
                break;
        }

        // hero equip skill add
        RaltavioHeroInfoItem raltavio = RaltavioGlobal.GetSingleton().GetHeroInfoById(HeroUIData.s_HeroInfo.m_CaseID);

        // Equipment bonus levels, 0 without equipment info; a positive bonus turns the level label
        // green.
        int _skillEquipAdd = 0;
        if (raltavio != null)
        {
            _skillEquipAdd = raltavio.GetSkillLevelAdd(m_SkillID, HeroUIData.s_HeroInfo.m_ID);
            if (_skillEquipAdd > 0)
            {
                m_Level.color = Color.green;
                m_Level.applyGradient = false;
            }
            else
            {
                m_Level.color = Color.white;
            }
        }

        // Not yet unlocked: dimmed icon, star condition shown, no level, cost or button, and
        // reported as not upgradable.
        if (item == null)
        {
            m_Icon.color = m_SkillDarkColor;
            m_Level.color = Color.white;
            ActorData actorData = ActorDataManager.Instance().GetActorData(heroData.m_ID);
            m_Condition.SetActive(true);

            // Replace swaps every "x" in the text for the entry's star count, so with m_Star 3
            // each x reads 3; the bracketed prefix colors the text with quality 13's color.
            m_Conditionlabel.text = "[" + UtilTools.EncodeColor(UtilTools.GetQualityColor(13)) + "]" + TextIndex.HEROSKILLITEMUI_STAR_UNLOCK.Replace("x", actorSkillData.m_Star.ToString());
            m_Level.text = "";

            m_Money.gameObject.SetActive(false);
            m_Button.gameObject.SetActive(false);
            HeroNewSkillUIData.Instance().SetSkillCanAdd(this.m_Index, 0);

        }
        else
        {
            m_Condition.SetActive(false);

            // Gift skills show no level or upgrade controls.
            if (HeroNewSkillUIData.Instance().IsGiftSkill(this.m_SkillID))
            {
                m_Icon.color = m_NormalColor;

                m_Level.text = "";
                m_Money.gameObject.SetActive(false);
                m_Button.gameObject.SetActive(false);
                HeroNewSkillUIData.Instance().SetSkillCanAdd(this.m_Index, 0);

            }
            else
            {
                m_Icon.color = m_NormalColor;
                // Current level plus equipment bonus, so 4 with no bonus shows 4 in white.
                m_Level.text = (HeroNewSkillUIData.Instance().GetCurSkillLevel(this.m_SkillID) + _skillEquipAdd).ToString();
                m_Money.text = HeroNewSkillUIData.Instance().GetCurSkilCost(this.m_SkillID).ToString();
                m_Money.gameObject.SetActive(true);
                m_Button.gameObject.SetActive(true);

                if (HeroNewSkillUIData.Instance().CheckCurSkillMoneyEnough(this.m_SkillID))
                {
                    m_Money.color = m_MoneyColor;
                }
                else
                {
                    m_Money.color = Color.red;
                }

                // Written every frame, 1 or 0 under m_Index, so HeroNewSkillUIData follows the
                // latest state.
                if (HeroNewSkillUIData.Instance().CheckCurSkillAddEnable(this.m_SkillID))
                {
                    m_Button.color = m_NormalColor;
                    HeroNewSkillUIData.Instance().SetSkillCanAdd(this.m_Index, 1);

                }
                else
                {
                    m_Button.color = m_DarkColor;
                    HeroNewSkillUIData.Instance().SetSkillCanAdd(this.m_Index, 0);
                }
            }
        }

    }

    /// <summary>
    /// Press fills and shows the detail panel; release hides it.
    /// </summary>
    void OnSkillInfoShow(GameObject pObj, bool bPress)
    {
        if (bPress)
        {
            // Rebuilds only on a first press or when the panel last showed another star row's
            // skill.
            if (!hasPressed || s_SkillData != m_SkillData)
            {
                hasPressed = true;
                s_SkillData = m_SkillData;

                // The panel sits four levels up, so the row's depth in the hierarchy must stay
                // fixed.
                Transform tMain = transform.parent.parent.parent.parent.FindChild("HeroSkillContents");

                UILabel normalMsg = tMain.FindChild("Desc").GetComponent<UILabel>();
                UILabel msg = tMain.FindChild("Desc1").GetComponent<UILabel>();
                UILabel label = tMain.FindChild("Tittle").GetComponent<UILabel>();

                LevelSelectData heroData = HeroUIData.s_HeroInfo;
                MyHeroSkillItem item = heroData.GetHeroSkillItem(m_SkillID);

                RaltavioHeroInfoItem raltavio = RaltavioGlobal.GetSingleton().GetHeroInfoById(HeroUIData.s_HeroInfo.m_CaseID);

                int _skillEquipAdd = 0;
                if (raltavio != null)
                {
                    _skillEquipAdd = raltavio.GetSkillLevelAdd(m_SkillID, HeroUIData.s_HeroInfo.m_ID);
                }

                // Passes HeroUIData.s_HeroInfo directly, the same object held in heroData.
                normalMsg.text = SkillDataHelper.GetDesNormal(s_SkillData, HeroUIData.s_HeroInfo);

                // Unlearned or level 0 skills are described at level 1 with a title lacking a
                // level.
                if (item == null || item.level == 0)
                {
                    msg.text = SkillDataHelper.GetDes(s_SkillData, 1, raltavio);
                    label.text = s_SkillData.m_SkillName;
                }
                else
                {
                    // Effective level is stored level plus pending adds plus equipment bonus, for
                    // example 1 + 2 + 0 gives 3.
                    msg.text = SkillDataHelper.GetDes(m_SkillData, item.level + HeroNewSkillUIData.Instance().GetSkillAddLevel(item.skillId) + _skillEquipAdd, raltavio, heroData);
                    label.text = s_SkillData.m_SkillName + " Lv " + (HeroNewSkillUIData.Instance().GetCurSkillLevel(this.m_SkillID) + _skillEquipAdd);
                }

                tMain.gameObject.SetActive(true);
            }

        }
        else
        {
            // Release hides the panel whichever row opened it and resets this row's guard.
            hasPressed = false;

            Transform tMain = transform.parent.parent.parent.parent.FindChild("HeroSkillContents");
            tMain.gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// Checks in order: add allowed, enough gold, skill points left.
    /// </summary>
    void OnSkillAdd(GameObject pObj)
    {
        if (HeroNewSkillUIData.Instance().CheckCurSkillAddEnable(this.m_SkillID))
        {
            if (HeroNewSkillUIData.Instance().CheckCurSkillMoneyEnough(this.m_SkillID))
            {
                if (HeroNewSkillUIData.Instance().GetLeftSkillNum() > 0)
                {
                    AudioManager.Instance().PlayNormalAudio("SkillUp");

                    // Off then on restarts the effect for rapid repeated adds.
                    this.m_Effect.SetActive(false);
                    this.m_Effect.SetActive(true);

                    // Old gold goes to MainUI.s_srcGold and the cost is deducted locally; the
                    // server learns of it through SendSkillAddProto.
                    MainUI.s_srcGold = HeroData.s_heroData.m_Gold;
                    HeroData.s_heroData.m_Gold -= HeroNewSkillUIData.Instance().GetCurSkilCost(this.m_SkillID);

                    MainUIData.Instance().SetFlag(8192, 0);

                    HeroNewSkillUIData.Instance().AddSkillAddLevel(this.m_SkillID);

                    // Read after the pending level is raised, so it is the new level;
                    // GetSkillDataUpMsg is told whether it equals 1.
                    int level = HeroNewSkillUIData.Instance().GetCurSkillLevel(this.m_SkillID);
                    SkillDataBase sData = SkillDataManager.Instance().GetSkillData(m_SkillID);
                    if (sData != null)
                    {
                        SkillDataHelper.GetSkillDataUpMsg(s_posMsg, sData, level == 1);
                        if (s_posMsg != null)
                        {
                            foreach (string str in s_posMsg)
                            {
                                PopMsgData.Instance().ShowPopMsg(str, m_Icon.transform.position, Color.green, null, 0.8f, 1.2f, false, 0.2f);
                            }

                            m_LevelTween.PlayForward();
                        }
                    }

                    // Sends the batched adds only when no further add is possible: disallowed, no
                    // points left, or CheckSkillAddAtMax true.
                    if (!HeroNewSkillUIData.Instance().CheckCurSkillAddEnable(this.m_SkillID))
                    {
                        HeroNewSkillUIData.Instance().SendSkillAddProto(0);
                    }
                    else if (HeroNewSkillUIData.Instance().GetLeftSkillNum() <= 0)
                    {
                        HeroNewSkillUIData.Instance().SendSkillAddProto(0);
                    }
                    else if (HeroNewSkillUIData.Instance().CheckSkillAddAtMax())
                    {
                        HeroNewSkillUIData.Instance().SendSkillAddProto(0);
                    }

                }
                else
                {
                    // No skill points: delegates to the SurplusSkill label's reset action two
                    // levels up.
                    transform.parent.parent.FindChild("Top/SurplusSkill").GetComponent<HeroSkillLabelUI>().OnResetSkillPoint(null);
                }
            }
            else
            {
                // Short of gold: at or above the level limit, flush pending adds and ask for
                // confirmation, else show a popup; returning skips the guide step.
                if (HeroData.s_heroData.m_Level >= HeroData.DIAN_JIN_SHOW_LVLIMIT)
                {
                    HeroNewSkillUIData.Instance().SendSkillAddProto(0);

                    ConfirmationUI.sConfirmationUI.clickEvent += new ConfirmationUI.OnClickDelegate(this.HandleMessage);
                    ConfirmationUI.sConfirmationUI.Show(ConfirmationType.OK_And_Canel,
                        TextIndex.BUILDINGDATA_379_0, 0);
                }
                else
                {
                    PopMsgData.Instance().ShowPopMsg(TextIndex.MESSAGEHANDLE_1374_0, this.gameObject, 1);
                }

                return;
            }
        }
        else
        {
            UIManager.Instance().ShowErrorUI(TextIndex.HEROSKILLITEMUI_250_0);
        }

        // Clears guide step 36 locally and on the server if still active, after any path that did
        // not return early.
        if (GuideManager.sGuideMark.GetStep(36, false) != -1)
        {
            GuideManager.sGuideMark.SetState(36, -1);
            MessageSendManager.Instance().SendProto103(36, -1);
        }
    }

    /// <summary>
    /// An id of 0 sets a main UI flag; the handler then removes itself, as delegate removal matches
    /// target and method, so it fires once per subscription.
    /// </summary>
    public void HandleMessage(int id)
    {
        int num = id;
        if (num == 0)
        {
            MainUIData.Instance().SetFlag(131072, 0);
        }

        ConfirmationUI.sConfirmationUI.clickEvent -= new ConfirmationUI.OnClickDelegate(this.HandleMessage);
    }
}
