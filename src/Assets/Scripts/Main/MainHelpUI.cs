/*
 * Shows a quick-guide panel with one suggestion at a time, such as raising a hero's quality,
 * upgrading equipment, levelling heroes or skills, daily tasks, opening boxes, or going to battle.
 * Each time the panel is enabled, SetInfo tests the current HelpStep and moves to the next step
 * until one applies. If none applies within seven tries, the panel hides itself. The button opens
 * the screen that matches the shown step, and both clicking it and closing the panel move the step
 * forward in OnDisable, so the next opening starts from a later suggestion. For hero steps, the
 * chosen hero and panel index are left in the public statics.
 */
using UnityEngine;

//快速引导面板
public class MainHelpUI : MonoBehaviour
{
    /// <summary>
    /// Panel index for the hero screen to open on; starts at -1, and the level-up step sets it back
    /// to -1.
    /// </summary>
    public static int sGotoHeroOpenPanelIndex = -1;
    /// <summary>
    /// Icon value of the hero chosen by the last matching hero check; starts at -1.
    /// </summary>
    public static int sGotoHeroSelectHeroID = -1;


    /// <summary>
    /// Looks up the child widgets by fixed paths under "QianDao". If a path is missing, the later
    /// GetComponent call fails. The dim mark and the close button share one handler.
    /// </summary>
    void Awake()
    {
        mLabelEnd = transform.FindChild("QianDao/BG/LabelEnd").gameObject.GetComponent<UILabel>();
        mName = transform.FindChild("QianDao/Name").gameObject.GetComponent<UILabel>();
        mButtonName = transform.FindChild("QianDao/Button/Name").gameObject.GetComponent<UILabel>();
        UIEventListener.Get(transform.FindChild("QianDao/Button").gameObject).onClick = OnClickButton;
        UIEventListener.Get(transform.FindChild("QianDao/Mark").gameObject).onClick = OnClickClose;
        UIEventListener.Get(transform.FindChild("QianDao/Close").gameObject).onClick = OnClickClose;
    }

    void OnEnable()
    {
        // Only the retry counter is reset here. mStep keeps its value between openings, so the
        // suggestions rotate instead of always starting from the first step.
        mRepeat = 0;
        SetInfo();
    }

    /// <summary>
    /// Checks the current step and either fills in the labels or advances and calls itself again.
    /// Recursion depth is bounded by mRepeat.
    /// </summary>
    void SetInfo()
    {
        bool isHaveTips = false;
        switch (mStep)
        {
            case HelpStep.Hero_Quality:
                //升阶状态
                for (int i = 0; i < LevelSelectDataManager.m_LevelSelectData.Count; i++)
                {
                    // The first hero in list order that passes the quality check wins, and the
                    // loop stops there.
                    if (HeroUIData.Instance().IsQulityUpRedPoint(LevelSelectDataManager.m_LevelSelectData[i]))
                    {
                        isHaveTips = true;

                        sGotoHeroSelectHeroID = LevelSelectDataManager.m_LevelSelectData[i].m_Icon;
                        sGotoHeroOpenPanelIndex = HeroUI.QULITY;
                        break;
                    }
                }
                if (isHaveTips)
                {
                    mButtonName.text = TextIndex.HERO_QUAITE_UP;
                    mName.text = TextIndex.HERO_QUAITE_UP;
                }
                break;
            case HelpStep.Hero_EquipUp:
                //装备状态
                MHeroEquipItem equiptB = null;
                for (int i = 0; i < LevelSelectDataManager.m_LevelSelectData.Count; i++)
                {
                    // break leaves only this inner loop over equipment slots; the outer loop over
                    // heroes continues.
                    for (int j = 0; j < LevelSelectDataManager.m_LevelSelectData[i].m_Equip.Length; j++)
                    {
                        equiptB = LevelSelectDataManager.m_LevelSelectData[i].m_Equip[j];
                        // A slot counts when any one of the three equipment checks passes.
                        if (HeroUIData.Instance().CheckEquipCanQH(equiptB) || HeroUIData.Instance().CheckEquipCanTP(equiptB) 
                            || HeroUIData.Instance().CheckEquipCanJX(equiptB, LevelSelectDataManager.m_LevelSelectData[i]))
                        {
                            sGotoHeroSelectHeroID = LevelSelectDataManager.m_LevelSelectData[i].m_Icon;
                            sGotoHeroOpenPanelIndex = HeroUI.EQUIP;
                            isHaveTips = true;
                            break;
                        }
                    }
                }
                if (isHaveTips)
                {
                    mButtonName.text = TextIndex.HERO_EQUIP_UP;
                    mName.text = TextIndex.HERO_EQUIP_UP;
                }
                break;
            case HelpStep.Hero_LevelUp:
                for (int i = 0; i < LevelSelectDataManager.m_LevelSelectData.Count; i++)
                {
                    // Picks the first hero whose level is below the player's own level. Example:
                    // player level 30 and a hero at 28 gives that hero.
                    if (LevelSelectDataManager.m_LevelSelectData[i].GetLevel() < HeroData.s_heroData.m_Level)
                    {
                        // -1 leaves the hero screen on whatever panel it opens by default, not on
                        // a specific tab.
                        sGotoHeroOpenPanelIndex = -1;
                        sGotoHeroSelectHeroID = LevelSelectDataManager.m_LevelSelectData[i].m_Icon;
                        isHaveTips = true;
                        break;
                    }
                }
                if (isHaveTips)
                {
                    mButtonName.text = TextIndex.BATTLEUI_1219_0;
                    mName.text = TextIndex.BATTLEUI_1219_0;
                }
                break;
            case HelpStep.Hero_SkillUp:
                if (CheckSkillCanLevelUp())
                {
                    isHaveTips = true;

                    mButtonName.text = TextIndex.HERO_SKILL_UP;
                    mName.text = TextIndex.HERO_SKILL_UP;
                }
                break;
            case HelpStep.Task:
                // Both conditions are needed: the player must reach the daily-task opening level,
                // and the daily-task hint must be active.
                if (HeroData.s_heroData.m_Level >= TaskNewUIData.m_DailyOpenLevel 
                    && HintManager.Instance().IsHintActive(HintManager.Hint_Task_Daily))
                {
                    isHaveTips = true;

                    mButtonName.text = TextIndex.DAY_TASK;
                    mName.text = TextIndex.DAY_TASK;
                }
                break;
            case HelpStep.GoodsUse:
                if (DataManager.Instance().IsHaveBox())
                {
                    isHaveTips = true;

                    mButtonName.text = TextIndex.USE_BOXGOODS;
                    mName.text = TextIndex.USE_BOXGOODS;
                }
                break;

            case HelpStep.Battle:
                //显示
                isHaveTips = true;

                mButtonName.text = TextIndex.MAPSYSTEM_1323_0;
                mName.text = TextIndex.MAPSYSTEM_1323_0;
                break;

            default:
                break;
        }
        if (!isHaveTips)
        {
            //寻找下一个
            mRepeat++;
            // After the seventh failed step in a row (mRepeat reaches 7), the panel hides instead
            // of looping forever.
            if (mRepeat > 6)
            {
                gameObject.SetActive(false);
                return;
            }
            mStep++;
            // Wraps the step back to Hero_Quality once its integer value passes 6.
            if ((int)mStep > 6)
            {
                mStep = HelpStep.Hero_Quality;
            }
            SetInfo();
        }
        else
        {
            Vector3 pos = mLabelEnd.gameObject.transform.localPosition;
            // Places the trailing label just after the name text. Example: name at x = -100 with
            // width 80 gives x = -100 + 80 + 6 = -14.
            pos.x = mName.width + mName.gameObject.transform.localPosition.x + 6;
            mLabelEnd.gameObject.transform.localPosition = pos;
        }
    }

    /// <summary>
    /// Finds the first non-normal-attack skill of any hero that the formula below allows to level,
    /// and stores that hero and the skill panel as the goto target. Returns false before any loop
    /// if the player is below the skill-open level.
    /// </summary>
    bool CheckSkillCanLevelUp()
    {
        if (HeroData.s_heroData.m_Level < HeroData.SKILL_OPEN_LVLIMIT)
        {
            return false;
        }

        //检测技能是否升级
        //检测英雄技能---------------------------------------START
        LevelSelectData heroLevelSelectData = null;
        for (int i = 0; i < LevelSelectDataManager.m_LevelSelectData.Count; i++)
        {
            heroLevelSelectData = LevelSelectDataManager.m_LevelSelectData[i];
            //技能
            for (int jj = 0; jj < heroLevelSelectData.m_HeroSkillItem.Length; jj++)
            {
                if (heroLevelSelectData.m_HeroSkillItem[jj] == null)
                {
                    continue;
                }

                int skillId = heroLevelSelectData.m_HeroSkillItem[jj].skillId;
                hero.HeroSkillLevelUpItem levelUpItem = HeroUI.GetCurSkillLevelItem(skillId);

                // addLevel stays 0 when no level-up item exists for the skill.
                int addLevel = 0;
                if (levelUpItem != null)
                {
                    addLevel = levelUpItem.addLevel;
                }

                //技能
                SkillDataBase heroSkillData = SkillDataManager.Instance().GetSkillData(heroLevelSelectData.m_HeroSkillItem[jj].skillId);
                // Skills with no data and normal attacks never count.
                if (heroSkillData == null || heroSkillData.m_IsNormalAttack)
                {
                    continue;
                }

                //如果技能未达到上限
                if (heroLevelSelectData.m_HeroSkillItem[jj].level + heroSkillData.m_MaxLevel + addLevel
                    < heroLevelSelectData.GetLevel()
                    && HeroNewSkillUIData.Instance().GetLeftSkillNum() > 0)
                {
                    sGotoHeroSelectHeroID = heroLevelSelectData.m_Icon;
                    sGotoHeroOpenPanelIndex = HeroUI.SKILL;
                    return true;
                }
            }         
        }
        return false;
    }

    /// <summary>
    /// Shared entry for all four hero steps. It clears war mode, closes building movement, and
    /// resets the hero enter parameter. It also records whether the touch manager's object was
    /// active when the hero screen was entered.
    /// </summary>
    void OepnHeroPanel()
    {
        AudioManager.Instance().PlayUIAudio("ButtonOK");
        MainUI.IsWar = false;
        BuildingMoveUI.Close();
        MainUIData.Instance().PanelOpenPackupConfig();

        HeroUIData.Instance().m_EnterParam = 0;
        HeroUIData.Instance().m_CityToHero = TouchManager.sTouchManager.gameObject.activeSelf;

        MainUIData.Instance().SetFlag(512, 0);
    }

    void OnClickButton(GameObject obj)
    {
        switch (mStep)
        {
            case HelpStep.Hero_Quality:
            case HelpStep.Hero_EquipUp:
            case HelpStep.Hero_LevelUp:
            case HelpStep.Hero_SkillUp:
                // Set before the hero screen opens, in the same place as the goto statics filled
                // by SetInfo.
                mGotoHero = true;
                OepnHeroPanel();
                break;
            case HelpStep.Task:
                AudioManager.Instance().PlayUIAudio("ButtonOK");
                MainUI.IsWar = false;
                BuildingMoveUI.Close();
                // Sends both protocol requests before the task UI is shown.
                MessageSendManager.Instance().Send420Proto();
                MessageSendManager.Instance().Send400Proto();
                MainUIData.Instance().PanelOpenPackupConfig();
                UIManager.Instance().ShowUI(GAMEUI.UI_TASK, HidenUIType.NO);
                UIManager.Instance().CloseUI(GAMEUI.UI_BUILDING_FUNCTION, false, false);
                break;
            case HelpStep.GoodsUse:
                AudioManager.Instance().PlayUIAudio("ButtonOK");
                UIManager.Instance().CloseUI(GAMEUI.UI_BUILDING_FUNCTION, false, false);
                BuildingMoveUI.Close();
                // Resets the depot filter to all goods and sets its flags before the depot screen
                // is shown.
                DepotUIData.CurItemFliter = goods_fliter_type.goods_type_fliter_all;
                DepotUIData.Instance().SetFlag(256, 0);
                DepotUIData.Instance().SetFlag(16, 0);
                DepotUIData.Instance().ClearFlag(8, 0);
                DepotUIData.Instance().SetFlag(32, 0);
                DepotUIData.Instance().SetFlag(4, 0);
                DepotUIData.EnterFromMenu = true;
                UIManager.Instance().ShowUI(GAMEUI.UI_BUILDING_DEPOT, HidenUIType.NO);
                break;
            case HelpStep.Battle:
                //战斗
                AudioManager.Instance().PlayUIAudio("ButtonOK");
                MainUI.IsWar = true;
                //当按下战斗按钮 切换到接近视角
                BuildingMoveUI.Close();
                UIManager.Instance().CloseUI(GAMEUI.UI_BUILDING_FUNCTION, false, false);
                SceneManager.Instance().BackUpdateCurSceneCamera();

                // The saved level ids are read only after CampaignUIData.GetLastID() has run.
                CampaignUIData.GetLastID();
                int levelid = CampaignUIData.s_LastNormalLevelID;
                // A chapter whose id ends in 10 (modulo 1000), for example 2010, switches to the
                // last hero level if one is saved.
                if (CampaignUIData.s_LastChapterID != -1 && CampaignUIData.s_LastChapterID % 1000 == 10 && CampaignUIData.s_LastHeroLevelID > 0)
                {
                    levelid = CampaignUIData.s_LastHeroLevelID;
                }

                // A chapter ending in 20 switches to the last EMeng level. This test runs after
                // the hero test, so it overrides it when both match.
                if (CampaignUIData.s_LastChapterID != -1 && CampaignUIData.s_LastChapterID % 1000 == 20 && CampaignUIData.s_LastEMengLevelID > 0)
                {
                    levelid = CampaignUIData.s_LastEMengLevelID;
                }

                // Overrides both choices with the normal level, then clears the marker so this
                // happens only once.
                if (CampaignUIData.s_CampaignLastFinishLevel == 10101)//战役的新手关卡
                {
                    levelid = CampaignUIData.s_LastNormalLevelID;
                    CampaignUIData.s_CampaignLastFinishLevel = -1;
                }

                MainUIData.Instance().EnterLevelUI(false, levelid, true);
                break;
        }

        // Every button path ends by hiding the panel, which also advances the step in OnDisable.
        gameObject.SetActive(false);
    }

    void OnDisable()
    {
        // Advancing here means the next opening first checks the step after the one just shown or
        // skipped.
        mStep++;
        if ((int)mStep > 6)
        {
            mStep = HelpStep.Hero_Quality;
        }
    }

    void OnClickClose(GameObject obj)
    {
        // Closing without acting still advances the step through OnDisable.
        gameObject.SetActive(false);
    }

    UILabel mName;
    UILabel mButtonName;
    UILabel mLabelEnd;
    /// <summary>
    /// Current suggestion step. It is never reset, only advanced and wrapped.
    /// </summary>
    HelpStep mStep;
    /// <summary>
    /// Number of consecutive steps that had nothing to show during the current opening.
    /// </summary>
    int mRepeat;
    /// <summary>
    /// Public static flag, set to true only by the hero-step button path.
    /// </summary>
    public static bool mGotoHero = false;
}
