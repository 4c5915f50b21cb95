/*
 * Drives a level-up panel in two modes. One shows a main building's last level-up text. The other
 * compares backed-up old hero values with the current level, power and level cap. Either entry
 * point runs InitData lazily to look up children by path, then starts the ShowNewFun and
 * ShowEffect coroutines, which stage tweens, reveal up to three unlocked functions and play
 * particles. ShowNewFun ends by setting m_bClose, and the close button ignores clicks until then
 * unless a guide is running.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class ImprovLevelUI : MonoBehaviour
{
    Transform ContentsObj;
    Transform ContentObj ;
    Transform LevelObj;
    UILabel m_LevelCurValue;
    UILabel m_LevelNextValue;
    Transform MaxPowerObj;
    UILabel m_MaxPowerCurValue;
    UILabel m_MaxPowerNextValue;
    Transform CurPowerObj;
    UILabel m_CurPowerCurValue;
    UILabel m_CurPowerNextValue;
    Transform HeroLevelMax;
    UILabel m_CurHeroLevelMaxValue;
    UILabel m_HeroLevelMaxNextValue;

    NewFunction[] HeroImproveFun;
    GameObject m_CloseButton;

    GameObject m_MainBuildLevelObj;
    UILabel m_MainBuildLevelInfo;
    UILabel m_MainBuildLevelInfo2;
    UILabel m_MainBuildLevel;

    UISprite m_Titile;
    UISprite m_TitileEff;
    TweenPos[] m_Pos;

    /// <summary>
    /// Set only at the end of ShowNewFun and cleared on close, so it gates the close button for
    /// each showing.
    /// </summary>
    bool m_bClose = false;

    private TweenAlpha m_worldEffAlpha;
    private TweenScale m_worldEffScale;
    private TweenAlpha m_worldAlpha;
    private TweenScale m_worldScale;

    ParticleSystem m_effect;
    ParticleSystem m_effectYanHua;

    /// <summary>
    /// Prefix for the main-building level label, captured from the label's prefab text before it is
    /// first overwritten, so repeated showings don't stack level numbers.
    /// </summary>
    string LevelBuildStr;

    public void InitMainBuildLevelData()
    {
        // m_LevelCurValue serves as the marker that InitData has already run; both entry points
        // test it.
        if (m_LevelCurValue == null)
        {
            InitData();
        }
        BuildLevelUpUIData.Instance().SetFlag((long)BuildLevelUpUIData.Flag.IF_MAINBUILD, 0);

        m_Titile.spriteName = "LevelUpMainBuild";
        m_TitileEff.spriteName = "LevelUpMainBuild";
        ContentsObj.gameObject.SetActive(true);
        m_Titile.gameObject.SetActive(true);
        // ContentObj holds the hero stat rows, which this mode hides in favour of the
        // main-building block.
        ContentObj.gameObject.SetActive(false);

        m_MainBuildLevelObj.gameObject.SetActive(true);
        Building building = TouchManager.GetBuilding(BuildDataManager.Instance().mBuildBase.mMainBuildID);
        LevelUpMessage message = BuildingListUI.sBuilding.mBuildData.GetLastLevelUpMessage(BuildingListUI.sBuilding.mCurLevel);

        m_MainBuildLevelInfo.text = message.curLevelInfo;
        m_MainBuildLevelInfo2.text = message.info2;
        m_MainBuildLevel.text = LevelBuildStr + "  " + BuildingListUI.sBuilding.CurLevel;

        // With no level-up info the panel is deactivated at once, and neither coroutine is started
        // on the inactive object.
        if (message.levelUpInfo == null || message.levelUpInfo.Length == 0)
        {
            transform.gameObject.SetActive(false);
        }
        else
        {
            StartCoroutine(ShowNewFun());
            StartCoroutine(ShowEffect());
        }
    }

    public void InitImprovLevelData()
    {
        if (m_LevelCurValue == null)
        {
            InitData();
        }
        // Contents stays hidden until ShowImprovLevelUI has waited out the rewards UI, so the two
        // panels never show together.
        ContentsObj.gameObject.SetActive(false);

        StartCoroutine(ShowImprovLevelUI());
    }

    IEnumerator ShowImprovLevelUI()
    {
        // Polls once per frame while the rewards UI is active.
        while (GainRewardsUI.b_isActive)
        {
            yield return 0;
        }

        ContentsObj.gameObject.SetActive(true);
        ContentObj.gameObject.SetActive(true);

        // Shrinking the parent to 0.1 and rewinding its TweenScale to factor 0 restarts the pop-in
        // from a small size on every showing.
        ContentObj.transform.parent.localScale = Vector3.one * 0.1f;
        ContentObj.transform.parent.GetComponent<TweenScale>().enabled = true;
        ContentObj.transform.parent.GetComponent<TweenScale>().tweenFactor = 0;

        m_MainBuildLevelObj.gameObject.SetActive(false);
        m_Titile.spriteName = "LevelUpWorld";
        m_TitileEff.spriteName = "LevelUpWorld";
        m_Titile.gameObject.SetActive(true);
        // Each row pairs a value backed up in ProtoDataManager with the hero's current one; for
        // example, a backed-up level 14 and a current level 15 show "14" and "15".
        m_LevelCurValue.text = ProtoDataManager.HeroDataLevelBackUp.ToString();
        m_LevelNextValue.text = HeroData.s_heroData.m_Level.ToString();

        m_MaxPowerCurValue.text = ProtoDataManager.HeroDataMaxPowerBackUp.ToString();
        m_MaxPowerNextValue.text = HeroData.s_heroData.m_PowerMax.ToString();

        m_CurPowerCurValue.text = ProtoDataManager.HeroDataCurPowerBackUp.ToString();
        m_CurPowerNextValue.text = HeroData.s_heroData.m_Power.ToString();

        m_CurHeroLevelMaxValue.text = ProtoDataManager.HeroDataMaxLevelBackUp.ToString();
        m_HeroLevelMaxNextValue.text = HeroData.s_heroData.m_RoleLevelUp.heroLevel.ToString();

        // The power rows start hidden, and ShowNewFun reveals them after the title tweens.
        CurPowerObj.gameObject.SetActive(false);
        MaxPowerObj.gameObject.SetActive(false);

        StartCoroutine(ShowNewFun());
        StartCoroutine(ShowEffect());

        
        GainRewardsUI.sConfirmationUI.FinalClose();
    }

    /// <summary>
    /// Hides all three slots, waits 0.2 s and plays the World tweens. It then waits one WorldEff
    /// scale duration, plays the WorldEff tweens and waits that duration again. Next it shows the
    /// current-power row, and 0.1 s later the max-power row. Slots are then revealed 0.2 s apart,
    /// followed by fireworks, and closing is allowed one second after that. With a 0.5 s duration,
    /// slots start at 0.2 + 0.5 + 0.5 + 0.1 = 1.3 s.
    /// </summary>
    IEnumerator ShowNewFun()
    {
        for (int i = 0; i < HeroImproveFun.Length; ++i)
        {
            HeroImproveFun[i].m_Gobj.SetActive(false);
        }

        yield return new WaitForSeconds(0.2f);

        m_worldScale.ResetToBeginning();
        m_worldScale.PlayForward();
        m_worldAlpha.ResetToBeginning();
        m_worldAlpha.PlayForward();

        float time2 = m_worldEffScale.duration;
        yield return new WaitForSeconds(time2);

        m_worldEffScale.ResetToBeginning();
        m_worldEffScale.PlayForward();
        m_worldEffAlpha.ResetToBeginning();
        m_worldEffAlpha.PlayForward();

        
        float time = m_worldEffScale.duration;
        yield return new WaitForSeconds(time);

        CurPowerObj.gameObject.SetActive(true);
        yield return new WaitForSeconds(0.1f);
        MaxPowerObj.gameObject.SetActive(true);

        int HeroLevel = HeroData.s_heroData.m_Level;
        // Slot i shows the role_levelup entry for the current level plus i, while index counts
        // only the slots actually shown, so positions are handed out in order. For example, at
        // level 15, if entry 15 is missing and 16 and 17 have functions, slots 1 and 2 take
        // positions 0 and 1 and slot 0 stays hidden.
        for (int i = 0, index = 0; i < HeroImproveFun.Length && index < HeroImproveFun.Length; ++i)
        {
            role_levelup data = (role_levelup)DataManager.s_role_levelup[HeroLevel + i];
            if (data == null)
            {
                continue;
            }
            string[] funs = data.functions;
            if (funs == null)
            {
                continue;
            }
            HeroImproveFun[i].m_Gobj.SetActive(true);
            HeroImproveFun[i].m_tp.from = m_Pos[index].m_From;
            HeroImproveFun[i].m_tp.to = m_Pos[index].m_To;

            HeroImproveFun[i].m_ta.ResetToBeginning();
            HeroImproveFun[i].m_tp.ResetToBeginning();
            HeroImproveFun[i].m_ta.PlayForward();
            HeroImproveFun[i].m_tp.PlayForward();

            // Only the first three strings are used: title, content, and a condition when the slot
            // has a Condition label.
            for (int j = 0; j < funs.Length; ++j)
            {
                if( j == 0 )
                    HeroImproveFun[i].m_Title.text = funs[0];
                if ( j == 1 )
                    HeroImproveFun[i].m_Content.text = funs[1];
                if (j == 2 && HeroImproveFun[i].m_Condition != null)
                    HeroImproveFun[i].m_Condition.text = funs[2];
            }
            ++index;

            yield return new WaitForSeconds(0.2f);
        }

        m_effectYanHua.Play(true);

        yield return new WaitForSeconds(1f);
        // From here the close button responds even when no guide is running.
        m_bClose = true;
    }

    /// <summary>
    /// Starts the spreading particle effect half a second in, running alongside ShowNewFun.
    /// </summary>
    IEnumerator ShowEffect()
    {
        yield return new WaitForSeconds(0.5f);
        m_effect.Play(true);
    }


    /// <summary>
    /// Resolves children by fixed hierarchy paths and dereferences each result at once, so a
    /// missing path throws. The numbered function slots and their Condition labels are the
    /// exceptions.
    /// </summary>
    void InitData()
    {
        ContentsObj = transform.FindChild("Contents");
        ContentObj = transform.FindChild( "Contents/Content");
        LevelObj = ContentObj.FindChild("Level");
        m_LevelCurValue = LevelObj.FindChild("CurValue").GetComponent<UILabel>();
        m_LevelNextValue = LevelObj.FindChild("NextValue").GetComponent<UILabel>();
        MaxPowerObj = ContentObj.FindChild("MaxPower");
        m_MaxPowerCurValue = MaxPowerObj.FindChild("CurValue").GetComponent<UILabel>();
        m_MaxPowerNextValue = MaxPowerObj.FindChild("NextValue").GetComponent<UILabel>();
        CurPowerObj = ContentObj.FindChild("CurPower");
        m_CurPowerCurValue = CurPowerObj.FindChild("CurValue").GetComponent<UILabel>();
        m_CurPowerNextValue = CurPowerObj.FindChild("NextValue").GetComponent<UILabel>();
        HeroLevelMax = ContentObj.FindChild("HeroLevelMax");
        m_CurHeroLevelMaxValue = HeroLevelMax.FindChild("CurValue").GetComponent<UILabel>();
        m_HeroLevelMaxNextValue = HeroLevelMax.FindChild("NextValue").GetComponent<UILabel>();

        m_effect = transform.FindChild("ui_kuosanlizi/kuosanlizi").GetComponent<ParticleSystem>();
        m_effectYanHua = transform.FindChild("ui_chenggong01/chenggong").GetComponent<ParticleSystem>();

        m_worldEffAlpha = transform.FindChild("Contents/BlackBg/WorldEff").GetComponent<TweenAlpha>();
        m_worldEffScale = transform.FindChild("Contents/BlackBg/WorldEff").GetComponent<TweenScale>();
        m_worldAlpha = transform.FindChild("Contents/BlackBg/World").GetComponent<TweenAlpha>();
        m_worldScale = transform.FindChild("Contents/BlackBg/World").GetComponent<TweenScale>();

        Transform HeroLevelUpFun = ContentObj.FindChild("NewFunction");
        HeroImproveFun = new NewFunction[3];
        m_Pos = new TweenPos[3];
        // Slots are children named "1" to "3", mapped to indices 0 to 2; a missing child leaves
        // its entries at their default values.
        for (int i = 1; i <= 3; ++i)
        {
            NewFunction temp = new NewFunction();
            Transform tempFun = HeroLevelUpFun.FindChild(i.ToString());
            if (tempFun == null)
            {
                continue;
            }
            temp.m_Gobj = tempFun.gameObject;
            temp.m_Title = tempFun.FindChild("Title").GetComponent<UILabel>();
            temp.m_Content = tempFun.FindChild("Content").GetComponent<UILabel>();
            temp.m_Condition = tempFun.FindChild("Condition") == null ? null : tempFun.FindChild("Condition").GetComponent<UILabel>();
            temp.m_ta = tempFun.GetComponent<TweenAlpha>();
            temp.m_tp = tempFun.GetComponent<TweenPosition>();

            // NewFunction is a struct, so the filled copy must be written back into the array.
            HeroImproveFun[i - 1] = temp;
            // Keeps the prefab's original tween endpoints, because ShowNewFun overwrites m_tp.from
            // and to when it assigns slots to positions.
            m_Pos[i - 1] = new TweenPos(temp.m_tp.from, temp.m_tp.to);
        }

        m_Titile = transform.FindChild("Contents/BlackBg/World").GetComponent<UISprite>();
        m_TitileEff = transform.FindChild("Contents/BlackBg/WorldEff").GetComponent<UISprite>();
        m_CloseButton = transform.FindChild("Panel/BlackBg").gameObject;

        m_MainBuildLevelObj = transform.FindChild("Contents/MainBuildLevelUp").gameObject;
        m_MainBuildLevelInfo = m_MainBuildLevelObj.gameObject.transform.FindChild("Info").GetComponent<UILabel>();
        m_MainBuildLevelInfo2 = m_MainBuildLevelObj.gameObject.transform.FindChild("Info2").GetComponent<UILabel>();
        m_MainBuildLevel = m_MainBuildLevelObj.gameObject.transform.FindChild("Level").GetComponent<UILabel>();


        // Must run before any code writes this label, or the prefix would include a level number.
        LevelBuildStr = m_MainBuildLevel.text;

        UIEventListener m_UIEvent = UIEventListener.Get(m_CloseButton);
        m_UIEvent.onClick = OnClickCloseButton;
    }

    void OnClickCloseButton( GameObject m_Button)
    {
        // Clicks made before the animations finish are ignored unless a guide is running.
        if (!m_bClose && !GuideManager.CheckGuideRuning())
            return;

        transform.gameObject.SetActive(false);

        // When the city UI's parent is visible, the city runs its own guide check. Otherwise
        // follow-up happens only at the levels that CheckGuideOpenLevel lists.
        if (CityUI.sCityUI.gameObject.transform.parent.gameObject.activeSelf)
        {
            CityUI.sCityUI.CheckGuideOpen();
        }
        else if (CheckGuideOpenLevel())
        {
            GameObject Battles = GameObject.Find("Battles");
            // In battle, the new-building guide is deferred through a flag. Elsewhere the task and
            // hero UIs are closed, and from the city the level guide flag is also cleared.
            if (Battles != null && Battles.activeSelf)
            {
                BattleUIData.Instance().SetFlag((long)BattleUIData.Flag.IF_ACTIVE_NEWBUILDING, 1);
            }
            else
            {
                if (MainUIData.curSelectUI == MENU_UI_TYPE.MENU_UI_CITY)
                {
                    LevelUIData.Instance().SetFlag((long)LevelUIData.Flag.IF_ACTIVE_GUIDE, 0);
                    UIManager.Instance().CloseUI(GAMEUI.UI_TASK);
                    UIManager.Instance().CloseUI(GAMEUI.UI_HERO);
                }
                else if (MainUIData.curSelectUI == MENU_UI_TYPE.MENU_UI_HERO)
                {
                    UIManager.Instance().CloseUI(GAMEUI.UI_TASK);
                    UIManager.Instance().CloseUI(GAMEUI.UI_HERO);
                }
            }
        }

        if (GainRewardsUI.sConfirmationUI != null)
        {
            GainRewardsUI.sConfirmationUI.FinalClose();
        }

        // Reset so the next showing waits for its own animation again.
        m_bClose = false;
    }

    /// <summary>
    /// True for 13 fixed hero levels, so level 20 gives true and level 21 gives false.
    /// </summary>
    private bool CheckGuideOpenLevel()
    {
        int index = HeroData.s_heroData.m_Level;
        if (index == 16
            || index == 15
            || index == 14
            || index == 20
            || index == 22
            || index == 28
            || index == 36
            || index == 27
            || index == 18
            || index == 32
            || index == 24
            || index == 26
            || index == 30
            )
            return true;
        return false;
    }

    void Update()
    {
    }

    /// <summary>
    /// Handles to one function slot: its object, three labels (Condition may be null), and its fade
    /// and move tweens.
    /// </summary>
    private struct NewFunction
    {
        public GameObject m_Gobj;
        public UILabel m_Title;
        public UILabel m_Content;
        public UILabel m_Condition;
        public TweenAlpha m_ta;
        public TweenPosition m_tp;
    }

    /// <summary>
    /// Original from and to positions of one slot's TweenPosition.
    /// </summary>
    class TweenPos
    {
        public Vector3 m_From;
        public Vector3 m_To;
        public TweenPos(Vector3 from, Vector3 to)
        {
            m_From = from;
            m_To = to;
        }
    }
}
