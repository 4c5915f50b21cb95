/*
 * Holds the campaign screen's shared state in static fields and works out progress from
 * DataManager's chapter and battle tables. ShowCampaginUI loads the screen's prefab the first time
 * and only reactivates it afterwards. NotifyCampaignUILoad, given the loaded object, parents it
 * under the level UI and keeps its CampaignUI. GetLastID fills the next level to play for each
 * difficulty, and GetOpenAndFinishChapter marks a chapter finished and opens the next one after a
 * win. HaveChapterRewards compares a chapter's total stars with its three award rows.
 */
using System;
using System.Collections;
using UnityEngine;

/// <summary>
/// Data of the campaign screen. Chapters are numbered 1000, 2000 ... (normal), 1010, 2010 ... (hero),
/// 1020, 2020 ... (nightmare); the levels of a chapter are chapter * 10 + 1, + 2 ...
/// </summary>
public class CampaignUIData : Flagable
{
    public enum CampaignType
    {
        TASK_REWARDS = 0
    }

    private static CampaignUIData _instance;

    public static CampaignUI s_CampaignUI;
    public static UIPanel s_CampaignPanel;
    public static Hashtable s_CampaignPosInfo = new Hashtable();

    public static int s_ChapterID = 1000;
    public static int s_NextChapterID = 1000;
    public static int s_LastChapterID = 1000;
    public static int s_WantedLevelID = -1;
    public static int s_SelectLevelID = -1;

    //各难度下一个要打的关卡
    public static int s_LastNormalLevelID;
    public static int s_LastHeroLevelID;
    public static int s_LastEMengLevelID;
    //各难度开到的最后关卡
    public static int s_LastNormalLevelOpenID;
    public static int s_LastHeroLevelOpenID;
    public static int s_LastEMengLevelOpenID;

    public static int s_CampaignRewardsIndex;
    public static int s_CampaignLastFinishLevel;
    public static float s_CampaignLastFinishTime;
    public static int s_nCurResetFightTimeLevelID;
    public static bool s_CampaignOpenDetail = false;
    public static bool s_OpenBySource = false;

    public int m_MaxCount;
    public bool m_ChangeMaxCount = false;

    public static CampaignUIData Instance()
    {
        if (_instance == null)
        {
            _instance = Activator.CreateInstance<CampaignUIData>();
        }
        return _instance;
    }

    /// <summary>
    /// The first call loads the prefab; later calls only reactivate the CampaignUI kept by
    /// NotifyCampaignUILoad.
    /// </summary>
    public void ShowCampaginUI()
    {
        if (s_CampaignUI == null)
        {
            ResManager.Instance().LoadCampaignUI(TextManager.GetUIDataPath("UI/UIData/UI_Campaign"));
        }
        else
        {
            s_CampaignUI.gameObject.SetActive(true);
        }
    }

    public void HideCampaginUI()
    {
        if (s_CampaignUI != null)
        {
            s_CampaignUI.gameObject.SetActive(false);
        }
    }

    public void NotifyCampaignUILoad(GameObject obj)
    {
        obj.transform.parent = UIManager.Instance().GetUIObject(GAMEUI.UI_LEVEL).transform;
        obj.transform.localScale = Vector3.one;
        s_CampaignUI = obj.AddComponent<CampaignUI>();
    }

    public void NotifyBossModuleLoad(GameObject obj, Transform parent)
    {
        obj.transform.parent = parent;
        obj.transform.localPosition = Vector3.zero;
        obj.transform.localScale = Vector3.one;
    }

    //关卡位置表: id, x, y, x2, y2, type
    public void WriteDataToCampaignPos(int mLineIndex, int m_Index, char m_Type, string m_String, int m_Init, float m_Float)
    {
        // The column index picks a field of the shared DataManager.m_battle_pos row; only the
        // integer value is used, and indexes above 5 are ignored.
        switch (m_Index)
        {
            case 0:
                DataManager.m_battle_pos.id = m_Init;
                break;
            case 1:
                DataManager.m_battle_pos.x = m_Init;
                break;
            case 2:
                DataManager.m_battle_pos.y = m_Init;
                break;
            case 3:
                DataManager.m_battle_pos.x2 = m_Init;
                break;
            case 4:
                DataManager.m_battle_pos.y2 = m_Init;
                break;
            case 5:
                DataManager.m_battle_pos.type = m_Init;
                break;
        }
    }

    //一个难度里下一个要打的关卡(都打过了则是最后一关)，没开则为0
    static int GetLastLevel(int firstChapter)
    {
        int last = 0;
        // Walks chapters 1000, 2000 ... (or 1010, 2010 ...) while the chapter table has them, and
        // levels chapter * 10 + 1 up to + 19. Example: if 10001 has stars and 10002 is open with 0
        // stars, 10002 is returned; if every open level has stars, the last open one is.
        for (int chapter = firstChapter; DataManager.s_chapter_info != null && DataManager.s_chapter_info.ContainsKey(chapter); chapter += 1000)
        {
            for (int i = 1; i < 20; i++)
            {
                battle_info info = DataManager.GetBattleInfo(chapter * 10 + i);
                if (info == null)
                {
                    break;
                }
                // Hidden and unopened levels are skipped, so they neither become the result nor
                // stop the search.
                if (info.hideBattle != 0 || !DataManager.GetBattleOpen(info.id))
                {
                    continue;
                }
                last = info.id;
                if (info.star == 0)
                {
                    return last;
                }
            }
        }
        return last;
    }

    public static void GetLastID()
    {
        // Both the next id and the last-open id of a difficulty get the same value.
        s_LastNormalLevelID = s_LastNormalLevelOpenID = GetLastLevel(1000);
        s_LastHeroLevelID = s_LastHeroLevelOpenID = GetLastLevel(1010);
        s_LastEMengLevelID = s_LastEMengLevelOpenID = GetLastLevel(1020);
    }

    //选中当前章节开到的最后一关
    public static void GetPrivousLevel()
    {
        // Counts down from the chapter's level count, so the highest open level wins; when none is
        // open, s_SelectLevelID keeps its old value.
        for (int i = DataManager.GetChapterLevelCount(s_ChapterID, true); i > 0; i--)
        {
            if (DataManager.GetBattleOpen(s_ChapterID * 10 + i))
            {
                s_SelectLevelID = s_ChapterID * 10 + i;
                return;
            }
        }
    }

    //刚打完一关: 章节是否完成，下一章是否开启
    public static void GetOpenAndFinishChapter(int finishLevelID)
    {
        // Drops the level's last two digits and keeps the chapter's form: 10003 gives 1000, and
        // 10103 gives 1010.
        int chapterID = finishLevelID / 100 * 10;
        chapter_info info = (chapter_info)DataManager.s_chapter_info[chapterID];
        if (info == null)
        {
            return;
        }
        for (int i = 1; i < 20; i++)
        {
            battle_info level = DataManager.GetBattleInfo(chapterID * 10 + i);
            if (level == null)
            {
                break;
            }
            // A visible level with no stars keeps the chapter unfinished, except the level just
            // won, which counts as done whatever its star value.
            if (level.hideBattle == 0 && level.star == 0 && level.id != finishLevelID)
            {
                return;
            }
        }
        info.finish = true;
        // The next chapter of the same difficulty is 1000 higher: 1010 leads to 2010.
        chapter_info next = (chapter_info)DataManager.s_chapter_info[chapterID + 1000];
        if (next != null)
        {
            next.open = true;
        }
    }

    //章节是否有可领的星级奖励
    public static bool HaveChapterRewards(int chapterID)
    {
        chapter_info info = (chapter_info)DataManager.s_chapter_info[chapterID];
        if (info == null)
        {
            return false;
        }
        int starCount = 0;
        for (int i = 1; i < 20; i++)
        {
            battle_info level = DataManager.GetBattleInfo(chapterID * 10 + i);
            if (level == null)
            {
                break;
            }
            // Stars of hidden levels count too, since this loop does not check hideBattle.
            starCount += level.star;
        }
        for (int index = 1; index <= 3; index++)
        {
            // Award rows sit at chapterID + 1 to + 3. Example: 7 stars with rows needing 5, 10 and
            // 15 give true unless 5 is already in info.rewards.
            chapter_awards awards = (chapter_awards)DataManager.s_chapter_awards[chapterID + index];
            if (awards != null && starCount >= awards.star && !info.rewards.Contains(awards.star))
            {
                return true;
            }
        }
        return false;
    }
}
