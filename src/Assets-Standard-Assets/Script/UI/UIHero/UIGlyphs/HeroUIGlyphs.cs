/*
 * Shows a hero's six glyph slots (icon, lock, upgrade level, red-point hint) and a combat score
 * that counts toward each new total. Init fills go_KW and wires the click handlers, and every
 * other method indexes those entries, so it has to run before them. SetInfo, RefreshView and
 * RefreshCombatScore each rebuild mCombatScore by adding every equipped glyph's score to the
 * hero's suit score. When the total changes, the old value is kept in mPreCombatScore and
 * refreshScore is set, and FixedUpdate reads these to animate the label. A slot click stores the
 * slot in currentSelect, which RefreshStrengthenLevel later uses to update that slot's level
 * badge.
 */
using System;
using UnityEngine;

public class HeroUIGlyphs : BaseUI
{
    private GameObject go_PlyphsItem;
    private GameObject go_LightPanel;
    private GameObject go_RedPoint;
    private GameObject go_RonglianButton;
    private GameObject go_ShopButton;

    private UILabel lb_CombatScore;
    /// <summary>
    /// -100 means no slot is selected; every check tests currentSelect &gt;= 0, so any negative
    /// value counts as none.
    /// </summary>
    private int currentSelect = -100;
    /// <summary>
    /// Indexed by slot number 0 to 5, matching the KW_0 to KW_5 objects that Init looks up.
    /// </summary>
    private GlyphsItem[] go_KW = new GlyphsItem[6];
    public RaltavioGlyphs currentSelectGly;

    private int mCombatScore = 0; //战斗力
    private int mPreCombatScore = 0; //前一个战斗力

    //战斗力刷新效果计时
    private float ScoreTime = 0;
    //是否刷新战斗力
    private bool refreshScore = false;

    private void Awake()
    {
        UIInit("UIGameObject");
    }

    void FixedUpdate()
    {
        //是否需要刷新战斗力
        if (refreshScore == true)
        {
            // Inside FixedUpdate, Time.deltaTime returns the fixed timestep, so the 0.8 second
            // animation advances in fixed steps.
            ScoreTime += Time.deltaTime;
            if (ScoreTime >= 0.8f)
            {
                // The last step snaps to the exact total and restores the resting style (size 26,
                // white).
                lb_CombatScore.text = mCombatScore.ToString();
                ScoreTime = 0f;
                refreshScore = false;
                lb_CombatScore.fontSize = 26;
                lb_CombatScore.color = Color.white;
            }
            else
            {
                // Example: with a previous score of 1000, a new score of 1200 and ScoreTime 0.4,
                // sss is 0.5 and the label shows 1100; the cast to int drops any fraction.
                float sss = ScoreTime / 0.8f;
                lb_CombatScore.text = ((int)(Mathf.Lerp(mPreCombatScore * 1f, mCombatScore * 1f, sss))).ToString();
                lb_CombatScore.fontSize = 30;
                // Red while the score is falling, green while it is rising.
                lb_CombatScore.color = mCombatScore < mPreCombatScore ? Color.red : Color.green;
            }
        }
    }

    /// <summary>
    /// 设置所有信息
    /// </summary>
    public void SetInfo()
    {
        // With no current hero nothing is redrawn and the stored score stays as it was.
        if (HeroUIData.s_HeroInfo == null)
        {
            return;
        }
        mCombatScore = 0;
        RaltavioHeroInfoItem heroInfo = RaltavioGlobal.GetSingleton().GetHeroInfoById(HeroUIData.s_HeroInfo.m_CaseID);

        for (int i = 0; i < 6; i++)
        {
            int isOpenLevel = goods_glyphsConfigManager.GetSingleton().GetOpenLevel(i);
            // A slot is unlocked once the hero level reaches its configured open level; for
            // example, open level 20 at hero level 20 is unlocked.
            go_KW[i].SetOpenState(isOpenLevel <= HeroData.s_heroData.m_Level);
            RaltavioGlyphs glyph = heroInfo.GetGlyphsByKongWei(i);
            // Clears every highlight, so resetting currentSelect below leaves no slot visibly
            // selected.
            go_KW[i].SetSelectState(false);
            if (glyph == null)
            {
                go_KW[i].go_Icon.SetActive(false);
                go_KW[i].SetLevel(0);
            }
            else
            {
                go_KW[i].go_Icon.SetActive(true);
                go_KW[i].sp_Icon.spriteName = UtilTools.GetGlyphSpByQuality(glyph.ConfigData.qualityType);
                go_KW[i].sp_IconBg.spriteName = UtilTools.GetGlyphBgByImgId(glyph.ConfigData.imageId);
                go_KW[i].SetLevel(glyph.StrengLevel);

                mCombatScore += glyph.GetGlyphsScore(false, HeroUIData.s_HeroInfo);
            }

            go_KW[i].go_RedPoint.SetActive(ShowRedPoint(glyph, i));
        }
        if (heroInfo != null)
            mCombatScore += heroInfo.GetSuitScore();

        lb_CombatScore.text = mCombatScore.ToString();
        // Making the previous score equal to the new one means a full rebuild shows the total
        // directly, with no count animation and no popup.
        mPreCombatScore = mCombatScore;
        if (currentSelect >= 0)
            currentSelect = -100;
        CheckRLRedPoint();
    }

    /// <summary>
    /// 更新当前选择英雄的显示
    /// </summary>
    public void RefreshView(RaltavioHeroInfoItem InHeroItem, bool isEquip = false)
    {
        if (InHeroItem == null)
        {
            Debug.LogError(TextIndex.HEROUIGLYPHS_66_0);
            return;
        }
        // The old total is saved before the reset because the difference drives both the animation
        // and the popup.
        mPreCombatScore = mCombatScore;
        mCombatScore = 0;

        // Unlike SetInfo, this loop leaves each slot's lock state and selection highlight
        // unchanged.
        for (int i = 0; i < 6; i++)
        {
            RaltavioGlyphs glyph = InHeroItem.GetGlyphsByKongWei(i);
            if (glyph == null)
            {
                go_KW[i].go_Icon.SetActive(false);
                go_KW[i].SetLevel(0);
            }
            else
            {
                go_KW[i].go_Icon.SetActive(true);
                go_KW[i].sp_Icon.spriteName = UtilTools.GetGlyphSpByQuality(glyph.ConfigData.qualityType);

                go_KW[i].sp_IconBg.spriteName = UtilTools.GetGlyphBgByImgId(glyph.ConfigData.imageId);
                go_KW[i].SetLevel(glyph.StrengLevel);

                mCombatScore += glyph.GetGlyphsScore(false, HeroUIData.s_HeroInfo);

                // When equipping, the effect plays only on the slot whose index equals the hole id
                // of HeroGlyphsUIRoot.m_RaltavioGlyphs.
                if (isEquip && i == HeroGlyphsUIRoot.m_RaltavioGlyphs.ConfigData.holeId)
                {
                    HeroGlyphsUIRoot.go_ZBEffect.transform.position = go_KW[i].go_Icon.transform.position;
                    // Turning the effect off and then on restarts it even if it was already
                    // active.
                    HeroGlyphsUIRoot.go_ZBEffect.SetActive(false);
                    HeroGlyphsUIRoot.go_ZBEffect.SetActive(true);
                    AudioManager.Instance().PlayNormalAudio("Equip");
                }
            }
            go_KW[i].go_RedPoint.SetActive(ShowRedPoint(glyph, i));
        }

        if (InHeroItem != null)
            mCombatScore += InHeroItem.GetSuitScore();

        // The animation starts only when the total actually changed.
        if (mCombatScore != mPreCombatScore)
        {
            refreshScore = true;
            ScoreTime = 0f;
        }

        // The popup shows the signed difference; for example, 1000 to 1200 shows "+ 200" in green.
        if (mCombatScore > mPreCombatScore)
        {
            PopMsgData.Instance().ShowPopMsg("+ " + (mCombatScore - mPreCombatScore), Color.green, lb_CombatScore.transform.position);
        }
        else if (mCombatScore < mPreCombatScore)
        {
            PopMsgData.Instance().ShowPopMsg("- " + (mPreCombatScore - mCombatScore), Color.red, lb_CombatScore.transform.position);
        }
    }

    public void RefreshStrengthenLevel(int level)
    {
        // Only the selected slot's badge changes; with nothing selected, just the score is
        // recomputed.
        if (currentSelect >= 0)
        {
            go_KW[currentSelect].SetLevel(level);
        }
        RefreshCombatScore();
    }

    /// <summary>
    /// 强化后刷新战斗力
    /// </summary>
    public void RefreshCombatScore()
    {
        // Recomputes only the score and leaves the slot visuals as they are.
        mPreCombatScore = mCombatScore;
        mCombatScore = 0;
        RaltavioHeroInfoItem heroInfo = RaltavioGlobal.GetSingleton().GetHeroInfoById(HeroUIData.s_HeroInfo.m_CaseID);

        for (int i = 0; i < 6; i++)
        {
            RaltavioGlyphs glyph = heroInfo.GetGlyphsByKongWei(i);
            if (glyph != null)
            {
                mCombatScore += glyph.GetGlyphsScore(false, HeroUIData.s_HeroInfo);
            }
        }
        if (heroInfo != null)
            mCombatScore += heroInfo.GetSuitScore();

        if (mCombatScore > mPreCombatScore)
        {
            PopMsgData.Instance().ShowPopMsg("+ " + (mCombatScore - mPreCombatScore), Color.green, lb_CombatScore.transform.position);
        }
        else if (mCombatScore < mPreCombatScore)
        {
            PopMsgData.Instance().ShowPopMsg("- " + (mPreCombatScore - mCombatScore), Color.red, lb_CombatScore.transform.position);
        }

        if (mCombatScore != mPreCombatScore)
        {
            refreshScore = true;
            ScoreTime = 0f;
        }
    }

    /// <summary>
    /// 点击孔位信息
    /// </summary>
    public void OnClickKongWei(GameObject InGameObj)
    {
        // The slot number is the text after the first underscore in the clicked collider's name;
        // "Collider_3" gives 3, matching the names GlyphsItem looks up. A name without an
        // underscore throws.
        int kw = int.Parse(InGameObj.name.Split('_')[1]);//孔位

        // Removes the highlight from the previously selected slot; re-clicking the same slot keeps
        // its highlight.
        if (currentSelect >= 0 && currentSelect != kw)
        {
            go_KW[currentSelect].SetSelectState(false);
        }
        RaltavioGlyphs glyph = RaltavioGlobal.GetSingleton().GetHeroInfoById(HeroUIData.s_HeroInfo.m_CaseID).GetGlyphsByKongWei(kw);
        currentSelectGly = glyph;
        // An empty slot opens the panel for choosing a glyph for that slot, and a filled slot
        // opens the glyph's detail panel.
        if (glyph == null)
        {
            HeroGlyphsUIRoot.src_ChangeSelect.SetInfo(kw, currentSelectGly);
        }
        else
        {
            //显示精灵详细信息  
            HeroGlyphsUIRoot.src_GlyphsInfo.SetInfo(currentSelectGly, RaltavioGlobal.GetSingleton().GetHeroInfoById(HeroUIData.s_HeroInfo.m_CaseID));
        }
        currentSelect = kw;
        go_KW[currentSelect].SetSelectState(true);

    }

    public void OnClickShopButton(GameObject InGameObj)
    {
        // Shop 9 opens only once the hero level reaches its opening level; below that, a message
        // is shown instead.
        if (ShopUIData.Instance().GetOpenShopLevel(9) <= HeroData.s_heroData.m_Level)
        {
            MessageSendManager.Instance().SendShopDetail(9, false);
            UIManager.Instance().ShowUI(GAMEUI.UI_SHOP, HidenUIType.NO);
        }
        else
        {
            PopMsgData.Instance().ShowPopMsg(TextIndex.SOURCEUI_178, null, 1f);
        }
    }

    public void OnClickRongLianButton(GameObject InGameObj)
    {
        HeroGlyphsUIRoot.OpenUI(EGlyphsUI.GlyphsRongLian);
        AudioManager.Instance().PlayUIAudio("ButtonOK");
    }

    private void OnClickHelpButton(GameObject go)
    {
        UIManager.Instance().ShowHelpUI(EHelpType.Glyph);
    }

    private bool ShowRedPoint(RaltavioGlyphs glyph, int kw)
    {
        int isOpenLevel = goods_glyphsConfigManager.GetSingleton().GetOpenLevel(kw);
        // The red point needs both a better glyph for this slot and the slot to be unlocked for
        // the hero's level.
        return (RaltavioGlobal.GetSingleton().HaveBetterGlyph(glyph, kw)) && (HeroData.s_heroData.m_Level >= isOpenLevel);
    }

    public void CheckRLRedPoint()
    {
        // The red point shows once the glyph count exceeds 90% of the maximum; for example, with a
        // maximum of 200 it needs more than 180.
        bool showRLRedPoint = RaltavioGlobal.GetSingleton().GlyphsCount > goods_glyphsConfigManager.GetSingleton().maxGlyphsNum * 0.9f;
        go_RedPoint.SetActive(showRLRedPoint);
    }


    public override void Init()
    {
        go_PlyphsItem = GetProperty("PlyphsItem");
        go_LightPanel = GetProperty("LightPanel");
        go_RonglianButton = GetProperty("RonglianButton");
        go_RedPoint = GetProperty("RedPoint");
        go_ShopButton = GetProperty("ShopButton");

        lb_CombatScore = GetProperty<UILabel>("CombatScore");
        GameObject go1 = GetProperty("KW_0");
        GameObject go2 = GetProperty("KW_1");
        GameObject go3 = GetProperty("KW_2");
        GameObject go4 = GetProperty("KW_3");
        GameObject go5 = GetProperty("KW_4");
        GameObject go6 = GetProperty("KW_5");

        // The second argument is the slot index, used both to find the "Collider_N" child and to
        // choose the state-number sprite.
        go_KW[0] = new GlyphsItem(go1, 0);
        go_KW[1] = new GlyphsItem(go2, 1);
        go_KW[2] = new GlyphsItem(go3, 2);
        go_KW[3] = new GlyphsItem(go4, 3);
        go_KW[4] = new GlyphsItem(go5, 4);
        go_KW[5] = new GlyphsItem(go6, 5);

        for (int i = 0; i < 6; i++)
        {
            // All six colliders share one handler, which tells the slots apart by the collider's
            // name.
            UIEventListener.Get(go_KW[i].go_Collider).onClick = OnClickKongWei;
        }

        GameObject go_HelpButton = GetProperty("HelpButton");
        UIEventListener.Get(go_ShopButton).onClick = OnClickShopButton;
        UIEventListener.Get(go_HelpButton).onClick = OnClickHelpButton;
        UIEventListener.Get(go_RonglianButton).onClick = OnClickRongLianButton;
    }

    #region internal class GlyphsItem
    /// <summary>
    /// Holds the child objects of one slot, found by fixed child names under the slot root.
    /// </summary>
    private class GlyphsItem
    {
        public GameObject go_Collider;

        public GameObject go_Icon;
        public GameObject go_StateBg;
        public GameObject go_Lock;
        public GameObject go_RedPoint;
        public GameObject go_LevelBg;
        public UISprite sp_StateNum;
        public UISprite sp_Icon;
        public UISprite sp_IconBg;
        public UILabel lb_Level;

        private int m_kw;
        public GlyphsItem(GameObject obj, int kw)
        {
            // A null root leaves every field unset.
            if (obj == null)
            {
                return;
            }
            m_kw = kw;
            // Each named child must exist under the slot root, or reading .gameObject or
            // GetComponent on the missing result throws.
            this.go_Collider = obj.transform.FindChild("Collider_" + kw).gameObject;
            this.go_Icon = obj.transform.FindChild("Icon").gameObject;
            this.go_StateBg = obj.transform.FindChild("StateBg").gameObject;
            this.go_Lock = obj.transform.FindChild("Lock").gameObject;
            this.go_RedPoint = obj.transform.FindChild("RedPoint").gameObject;
            this.go_LevelBg = obj.transform.FindChild("LevelBg").gameObject;

            this.sp_Icon = go_Icon.GetComponent<UISprite>();
            this.sp_StateNum = obj.transform.FindChild("StateNum").GetComponent<UISprite>();
            this.sp_IconBg = go_Icon.transform.FindChild("Bg").GetComponent<UISprite>();
            this.lb_Level = obj.transform.FindChild("LevelBg/Level").GetComponent<UILabel>();
        }

        public void SetSelectState(bool isSelect)
        {
            go_StateBg.SetActive(isSelect);
        }

        public void SetOpenState(bool isOpen)
        {
            // The lock icon and the slot number appear only while the slot is locked.
            go_Lock.SetActive(!isOpen);
            sp_StateNum.gameObject.SetActive(!isOpen);
            // Both branches produce "checked_" plus the 1-based slot number, so slot 0 uses
            // "checked_1".
            sp_StateNum.spriteName = isOpen ? "checked_" + (m_kw + 1) : "checked_" + (m_kw + 1);
        }

        public void SetLevel(int level)
        {
            // Levels of 0 or less hide the badge; level 3 shows "+3".
            if (level > 0)
            {
                lb_Level.text = "+" + level;
                go_LevelBg.SetActive(true);
            }
            else
            {
                lb_Level.text = string.Empty;
                go_LevelBg.SetActive(false);
            }
        }
    }
    #endregion
}
