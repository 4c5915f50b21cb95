/*
 * Shows one training altar slot in one of three panels: locked with the unmet VIP or role-level
 * requirement, open but empty, or occupied by a hero with name, level, stars and experience bar.
 * Init picks the panel from the slot's state and heroId and finds the occupying hero in
 * LevelSelectDataManager by case ID. Clicking an open slot stores it in SociatyHeroTrainUIData and
 * raises flag 4, and ChangeHero later copies in the hero from the shared selected card. Clicking a
 * locked slot checks the requirements, asks for confirmation, then sends request 1906 with the
 * altar ID.
 */
using System.Runtime.CompilerServices;
using UnityEngine;

public class HeroSpeedMainItem : MonoBehaviour
{
    private GameObject mHaveHeroObj;
    private GameObject mNoHaveHeroObj;
    private GameObject mNoOpenObj;
    private UISprite mIcon;
    private UISprite mIconBG;
    private UILabel mName;
    private UILabel mLevel;
    private UILabel mBarValue;
    /// <summary>
    /// Full pixel width of this panel's experience bar, wider than the 125 used on the selection
    /// cards.
    /// </summary>
    private int mBarLength = 210;
    private UISprite mBar;
    private UILabel mTitle;
    private UILabel mLevel2;
    private GameObject[] mStars;
    /// <summary>
    /// Slot record last passed to Init; ChangeHero and the click handlers read and change it.
    /// </summary>
    public herotrain.HeroTrainAltarItem mData;

    private void Awake()
    {
        this.mStars = new GameObject[7];
        this.mHaveHeroObj = base.transform.FindChild("HaveHero").gameObject;
        GameObject obj2 = this.mHaveHeroObj.transform.FindChild("Start").gameObject;
        for (int i = 0; i < this.mStars.Length; i++)
        {
            this.mStars[i] = obj2.transform.FindChild((i + 1) + string.Empty).gameObject;
        }
        this.mIcon = this.mHaveHeroObj.transform.FindChild("Icon").GetComponent<UISprite>();
        this.mIconBG = this.mHaveHeroObj.transform.FindChild("IconBg").GetComponent<UISprite>();
        this.mName = this.mHaveHeroObj.transform.FindChild("Name").GetComponent<UILabel>();
        this.mBarValue = this.mHaveHeroObj.transform.FindChild("Bar/BarValue").GetComponent<UILabel>();
        this.mBar = this.mHaveHeroObj.transform.FindChild("Bar/bar").GetComponent<UISprite>();
        this.mLevel = this.mHaveHeroObj.transform.FindChild("Level").GetComponent<UILabel>();
        this.mHaveHeroObj.transform.FindChild("Sprite").gameObject.AddComponent<UIEventListener>().onClick = new UIEventListener.VoidDelegate(this.OnClickChangeHero);
        this.mNoHaveHeroObj = base.transform.FindChild("NoHaveHero").gameObject;
        this.mNoHaveHeroObj.transform.FindChild("Sprite").gameObject.AddComponent<UIEventListener>().onClick = new UIEventListener.VoidDelegate(this.OnClickChangeHero);
        this.mNoOpenObj = base.transform.FindChild("NoOpen").gameObject;
        this.mNoOpenObj.transform.FindChild("Sprite").gameObject.AddComponent<UIEventListener>().onClick = new UIEventListener.VoidDelegate(this.OnClickOpenLock);
        this.mLevel2 = this.mNoOpenObj.transform.FindChild("Level").GetComponent<UILabel>();
        this.mTitle = this.mNoOpenObj.transform.FindChild("Title").GetComponent<UILabel>();
    }

    /// <summary>
    /// Reads the hero from SociatyHeroTrainUIData.mSelectHeroItem, so a card must be selected
    /// first; the slot is marked open with state 1 and redrawn through Init.
    /// </summary>
    public void ChangeHero()
    {
        this.mData.heroId = SociatyHeroTrainUIData.Instance().mSelectHeroItem.mData.m_CaseID;
        this.mData.state = 1;
        this.Init(this.mData);
    }

    /// <summary>
    /// State 0 means locked; any other state shows the empty panel when heroId is 0 and the hero
    /// panel otherwise.
    /// </summary>
    public void Init(herotrain.HeroTrainAltarItem data)
    {
        this.mData = data;
        if (data.state == 0)
        {
            this.mNoOpenObj.gameObject.SetActive(true);
            this.mHaveHeroObj.gameObject.SetActive(false);
            this.mNoHaveHeroObj.gameObject.SetActive(false);
            // Both limits are met: the title says the conditions are satisfied and the number is
            // hidden, though the label still gets its green gradient.
            if ((HeroData.s_heroData.m_Level >= data.roleLvLimit) && (RechargeUIData.Instance().vipLevel >= data.vipLvLimit))
            {
                this.mLevel2.gradientTop = SociatyItem.SociatyItemGreenTop;
                this.mLevel2.gradientBottom = SociatyItem.SociatyItemGreenBottom;
                this.mTitle.text = TextIndex.ManZuTiaoJian;
                this.mLevel2.gameObject.SetActive(false);
            }
            else
            {
                // The VIP limit is checked first, so when both limits fail only the VIP level is
                // shown.
                if (RechargeUIData.Instance().vipLevel < data.vipLvLimit)
                {
                    this.mTitle.text = TextIndex.GROWTHFUNDACTIVITY_228_0;
                    this.mLevel2.text = data.vipLvLimit + string.Empty;
                }
                else
                {
                    this.mTitle.text = TextIndex.NeedHeroLevelTo;
                    this.mLevel2.text = data.roleLvLimit + string.Empty;
                }
                this.mLevel2.gradientTop = SociatyItem.SociatyItemRedTop;
                this.mLevel2.gradientBottom = SociatyItem.SociatyItemRedBottom;
                this.mLevel2.gameObject.SetActive(true);
            }
        }
        else
        {
            this.mNoOpenObj.gameObject.SetActive(false);
            if (data.heroId == 0)
            {
                this.mHaveHeroObj.gameObject.SetActive(false);
                this.mNoHaveHeroObj.gameObject.SetActive(true);
            }
            else
            {
                this.mHaveHeroObj.gameObject.SetActive(true);
                this.mNoHaveHeroObj.gameObject.SetActive(false);
                // Linear search of the player's heroes by case ID; if none matches, the hero panel
                // stays visible with whatever it showed last.
                int count = LevelSelectDataManager.m_LevelSelectData.Count;
                for (int i = 0; i < count; i++)
                {
                    LevelSelectData data2 = LevelSelectDataManager.m_LevelSelectData[i];
                    if (data2.m_CaseID == data.heroId)
                    {
                        ActorData actorData = ActorDataManager.Instance().GetActorData(data2.m_ID);
                        int qualityValue = UtilTools.GetQualityValue(data2.GetQulity());
                        this.mName.text = actorData.m_Name + "  " + ((qualityValue <= 0) ? string.Empty : ("+" + qualityValue));
                        this.mName.color = UtilTools.GetQualityColor(data2.GetQulity());
                        this.mLevel.text = "Lv." + data2.GetLevel();
                        int maxExp = ActorDataManager.Instance().GetMaxExp(data2.GetLevel(), actorData.m_ExpType);
                        // Experience equal to the level's maximum is shown as "M a x" instead of a
                        // count.
                        if (data2.m_curExp == maxExp)
                        {
                            this.mBarValue.text = "M a x";
                        }
                        else
                        {
                            this.mBarValue.text = string.Empty + data2.m_curExp + "/" + maxExp;
                        }
                        if (data2.m_curExp == 0)
                        {
                            this.mBar.gameObject.SetActive(false);
                        }
                        else
                        {
                            this.mBar.gameObject.SetActive(true);
                        }
                        // Uses the same truncating percent math as the selection cards, on 210
                        // pixels: 50 of 200 experience gives 25 percent, and 25 * 210 / 100 = 52
                        // pixels.
                        this.mBar.width = ((data2.m_curExp * 100) / maxExp) * this.mBarLength / 100;
                        this.mIcon.spriteName = data2.m_Icon + string.Empty;
                        this.mIconBG.spriteName = UtilTools.GetHeadBGByQulity(data2.GetQulity());
                        for (int j = 0; j < this.mStars.Length; j++)
                        {
                            if ((data2.GetStar() - 1) >= j)
                            {
                                this.mStars[j].gameObject.SetActive(true);
                            }
                            else
                            {
                                this.mStars[j].gameObject.SetActive(false);
                            }
                        }
                        return;
                    }
                }
            }
        }
    }

    /// <summary>
    /// Both the empty and the occupied panels lead here, so a hero can be placed or swapped; the
    /// slot is stored in mSelctSelfItem before flag 4 is raised, so whatever reacts to the flag can
    /// find it.
    /// </summary>
    private void OnClickChangeHero(GameObject obj)
    {
        SociatyHeroTrainUIData.Instance().mSelctSelfItem = this;
        SociatyHeroTrainUIData.Instance().SetFlag(4, 0);
    }

    /// <summary>
    /// Acts only on locked slots. Role level is checked first, and a popup reports a shortfall;
    /// then the diamond count is compared with the open cost, and too few diamonds opens the
    /// diamond prompt instead of the confirmation.
    /// </summary>
    private void OnClickOpenLock(GameObject obj)
    {
        if (this.mData.state == 0)
        {
            if (HeroData.s_heroData.m_Level >= this.mData.roleLvLimit)
            {
                if (HeroData.s_heroData.m_Diamond >= this.mData.openCostAttrItem.attriValue)
                {
                    // The handler is added just before the dialog opens and HandleMessage removes
                    // it again, so each answer reaches this slot once.
                    ConfirmationUI.sConfirmationUI.clickEvent += new ConfirmationUI.OnClickDelegate(this.HandleMessage);
                    object[] args = new object[] { TextIndex.OpenHeroPos, this.mData.openCostAttrItem.attriValue, UtilTools.GetValueName(this.mData.openCostAttrItem.attriType), TextIndex.OpenPos };
                    ConfirmationUI.sConfirmationUI.Show(ConfirmationType.OK_And_Canel, string.Concat(args), 1, null, null, false, null, false, string.Empty);
                }
                else
                {
                    MainUIData.Instance().EnterDiamondPromptUI();
                }
            }
            else
            {
                PopMsgData.Instance().ShowPopMsg(TextIndex.BUILDINGDATA_367_0, Color.red, 1f, null);
            }
        }
    }

    /// <summary>
    /// An id of 1 confirms: this slot is stored as mSelctSelfItem and request 1906 is sent with its
    /// altar ID.
    /// </summary>
    private void HandleMessage(int id)
    {
        if (id == 1)
        {
            SociatyHeroTrainUIData.Instance().mSelctSelfItem = this;
            MessageSendManager.Instance().SendProto1906(this.mData.altarId);
        }
        // Removal runs for every answer, including cancel; a new delegate for the same method and
        // target compares equal, so it removes the one added in OnClickOpenLock.
        ConfirmationUI.sConfirmationUI.clickEvent -= new ConfirmationUI.OnClickDelegate(this.HandleMessage);
    }
}
