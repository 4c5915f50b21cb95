/*
 * Draws one campaign level button from the shared CampaignUIData statics and the level's
 * battle_info, and redraws it only when something it depends on has changed. Awake parses the
 * object's name into a slot index and caches the child widgets. OnEnable and every Update call
 * Refresh. Refresh first lets RefreshLevelID map the slot to a level ID for the current chapter
 * and lets RefreshLevelSelect track the selection; both only raise m_NeedRefresh. The redraw then
 * sets the title, stars, gray or green look and the hidden-level tip. Clicking a finished or
 * latest level writes s_SelectLevelID, which every item picks up on its next Refresh.
 */
using UnityEngine;

public class CampaignItemUI : MonoBehaviour
{
    /// <summary>
    /// These are cached copies of the shared chapter and selection values, and a mismatch with
    /// CampaignUIData is what triggers recomputation. The value -1 means nothing has been seen yet,
    /// so the first Refresh always differs from a real chapter.
    /// </summary>
    public int m_ChapterID = -1;
    public int m_LevelID = -1;
    public int m_SelectLevelID = -1;

	/// <summary>
	/// This is the last seen CampaignUIData.s_LastNormalLevelOpenID. A change re-runs
	/// RefreshLevelID and forces a redraw even within the same chapter.
	/// </summary>
	public int m_LastNormalLevelOpenID = -1;

    /// <summary>
    /// The Refresh helpers raise this flag and the redraw clears it. It starts true so the first
    /// valid level is drawn.
    /// </summary>
    public bool m_NeedRefresh = true;
    /// <summary>
    /// These title colours are shared by all items: light green for finished or current levels,
    /// gray for locked ones, and reddish for the hidden-level unlock tip.
    /// </summary>
    public static Color s_FinishLevelColor = new Color(0.6627451f, 0.8745098f, 0.6627451f);
    public static Color s_UnfinishLevelColor = new Color(0.368627459f, 0.368627459f, 0.368627459f);
    public static Color s_UnLockLevelColor = new Color(0.6705883f, 0.294117659f, 0.294117659f);

    Transform m_ItemRoot;
    GameObject m_Child;
    UISprite m_Icon;

    GameObject m_Stars;
    GameObject m_Star0;
    GameObject m_Star1;
    GameObject m_Star2;
    UILabel m_Tittle;
    GameObject m_HideLevel;
    GameObject m_HideLevelFinish;
    UILabel m_HideLevelLable;

    GameObject m_Perfect;

    /// <summary>
    /// Slots numbered above 10 are hidden-level slots; Awake sets this from m_Index.
    /// </summary>
    public bool m_Hide = false;
    public int m_Index;

    void OnEnable()
    {
        Refresh(true);
    }

    void Awake()
    {
        //Init
        m_Index = int.Parse(gameObject.name);
        // The object name must be an integer, or int.Parse throws. Index 11 and up marks a
        // hidden-level slot; for example, the name "3" gives m_Index 3, a normal slot.
        if (m_Index > 10)
        {
            m_Hide = true;
        }
        else
        {
            m_Hide = false;
        }

        m_ItemRoot = transform;
        m_Child = m_ItemRoot.FindChild("Child").gameObject;
        UIEventListener.Get(m_Child).onClick = OnClikItem;
        m_Icon = m_Child.transform.Find("Bg").GetComponent<UISprite>();

        m_Stars = m_Child.transform.Find("Star").gameObject;
        m_Star0 = m_Child.transform.Find("Star/0/Star").gameObject;
        m_Star1 = m_Child.transform.Find("Star/1/Star").gameObject;
        m_Star2 = m_Child.transform.Find("Star/2/Star").gameObject;

        m_Tittle = m_Child.transform.Find("Tittle").GetComponent<UILabel>();

        m_HideLevel = m_Child.transform.Find("Hide").gameObject;
        m_HideLevelFinish = m_HideLevel.transform.Find("Finish").gameObject;
        m_HideLevelLable = m_HideLevel.transform.Find("Label").GetComponent<UILabel>();

        m_Perfect = m_Child.transform.Find("Perfect").gameObject;
    }


    void Update()
    {
        Refresh();
    }


    void RefreshLevelID()
    {
        bool bValue = true;
        // The mapping is recomputed only when the chapter or the latest opened normal level
        // changes, so most frames cost just two comparisons.
        if (m_ChapterID != CampaignUIData.s_ChapterID || m_LastNormalLevelOpenID != CampaignUIData.s_LastNormalLevelOpenID)
        {
            m_ChapterID = CampaignUIData.s_ChapterID;

            int oldID = m_LevelID;

            // Chapters whose ID modulo 1000 is 10 or 20 number their slots consecutively: chapter
            // 1010, slot 4 gives level 10104. Hidden slots get -1 and stay empty.
            if (CampaignUIData.s_ChapterID % 1000 == 10)
            {
                if (m_Hide)
                {
                    m_LevelID = -1;
                }
                else
                {
                    m_LevelID = CampaignUIData.s_ChapterID * 10 + m_Index;
                }
            }
			else if (CampaignUIData.s_ChapterID % 1000 == 20) {
				if(m_Hide)
				{
					m_LevelID = -1;
				}
				else
				{
					m_LevelID = CampaignUIData.s_ChapterID * 10 + m_Index;
				}
			}
            else
            {
                // In other chapters, a hidden slot shows the latest normal level only when that
                // level belongs to this chapter and is itself a hidden battle.
                if (m_Hide)
                {
					// Dropping the last two digits and multiplying by 10 gives the level's
					// chapter: level 10307 gives 103*10 = 1030, which matches chapter 1030.
					if(CampaignUIData.s_LastNormalLevelID/100*10==CampaignUIData.s_ChapterID)
					{
						battle_info bi = DataManager.GetBattleInfo(CampaignUIData.s_LastNormalLevelID);
						if(bi.hideBattle==1)
						{
							m_LevelID = CampaignUIData.s_LastNormalLevelID;
							// The object is renamed from the level: 10307 % 100 = 7, 7/2 = 3,
							// 3*10+1 = 31. m_Index was parsed once in Awake, so the new name does
							// not change it.
							gameObject.name = ((m_LevelID%100/2)*10+1).ToString();
						}
						else
						{
							m_LevelID = -1;
						}
					}
					else
					{
						m_LevelID = -1;
					}
                }
                else
                {
                    // Normal slots take odd level numbers: chapter 1030, slot 3 gives 10300 + 2*2
                    // + 1 = 10305.
                    m_LevelID = CampaignUIData.s_ChapterID * 10 + (m_Index - 1) * 2 + 1;
                }
            }

            // A -1 result or a new latest opened level forces a redraw even when the ID itself did
            // not change.
            if (oldID != m_LevelID || m_LevelID == -1 || m_LastNormalLevelOpenID != CampaignUIData.s_LastNormalLevelOpenID)
            {
                m_NeedRefresh |= bValue;
            }

            // This is stored last, after the comparison above has used the old value.
            m_LastNormalLevelOpenID = CampaignUIData.s_LastNormalLevelOpenID;
        }
    }

    void RefreshLevelSelect(bool bForce)
    {
        bool bValue = true;
        // bForce comes from OnEnable and re-checks the selection even if it is unchanged since the
        // last frame.
        if (m_SelectLevelID != CampaignUIData.s_SelectLevelID || bForce)
        {
            // Only the item that was selected, or has just become selected, needs a redraw; the
            // others keep their current look.
            if (m_SelectLevelID == m_LevelID || CampaignUIData.s_SelectLevelID == m_LevelID)
            {
                m_NeedRefresh |= bValue;
            }

            m_SelectLevelID = CampaignUIData.s_SelectLevelID;
        }
    }

    void Refresh(bool bForce = false)
    {
        RefreshLevelID();
        RefreshLevelSelect(bForce);

        battle_info levelInfo = DataManager.GetBattleInfo(m_LevelID);
        if (levelInfo == null)
        {
            m_Child.SetActive(false);
            return;
        }
        else
            if (m_LevelID == CampaignUIData.s_SelectLevelID)
            {
                m_Child.SetActive(false);
                return;
            }

        //在引导界面提示需要重新Active否则图标不能显示
        if (m_NeedRefresh)
        {
            m_NeedRefresh = false;
            m_Child.SetActive(false);
            m_Child.SetActive(true);

            m_Tittle.text = levelInfo.name;

            // The star count drives the icons: 2 stars shows the first two icons and no perfect
            // mark, and only 3 or more shows m_Perfect.
            m_Star0.SetActive(levelInfo.star > 0);
            m_Star1.SetActive(levelInfo.star > 1);
            m_Star2.SetActive(levelInfo.star > 2);
            m_Perfect.SetActive(levelInfo.star > 2);

            // The button is gray when the level has no stars and is none of the three latest
            // levels. A latest level shows green even at zero stars, matching what OnClikItem
            // accepts.
            if ((levelInfo.star == 0 && m_LevelID != CampaignUIData.s_LastHeroLevelID && m_LevelID != CampaignUIData.s_LastNormalLevelID && m_LevelID != CampaignUIData.s_LastEMengLevelID))
            {
                //Refresh Icon
                m_Icon.spriteName = "campaign_hint_gray";

                m_Stars.SetActive(false);
                m_Tittle.color = s_UnfinishLevelColor;
                m_Tittle.effectStyle = UILabel.Effect.None;
                m_HideLevelLable.applyGradient = false;

            }
            else
            {
                //Refresh Icon
                m_Icon.spriteName = "campaign_hint_green";

                m_Stars.SetActive(true);
                m_Tittle.color = s_FinishLevelColor;
                m_Tittle.effectStyle = UILabel.Effect.Outline;
                m_HideLevelLable.applyGradient = true;
            }


            // This looks up the next ID: level 10305 checks 10306.
            battle_info nextLevelInfo = DataManager.GetBattleInfo(m_LevelID + 1);
            if (nextLevelInfo != null && nextLevelInfo.hideBattle == 1)//Only last normal level has next hide level
            {
                // A finished level whose hidden level is also finished gets the gray done tip. A
                // finished level with an unfinished hidden level gets no tip. An unfinished level
                // gets the red unlock tip.
                if (levelInfo.star > 0)
                {
                    if (nextLevelInfo.star > 0)
                    {
                        //Show Hide level finish tips
                        m_HideLevelFinish.SetActive(true);
                        m_HideLevel.SetActive(true);
                        m_HideLevelLable.text = TextIndex.CAMPAIGNITEMUI_189_0;
						m_HideLevelLable.color=Color.gray;
                    }
                    else
                    {
                        m_HideLevel.SetActive(false);
                    }

                }
                else
                {
                    //Show hide level unlock tips 
                    m_HideLevel.SetActive(true);
                    m_HideLevelFinish.SetActive(false);
                    m_HideLevelLable.text = TextIndex.CAMPAIGNITEMUI_203_0;
                    m_HideLevelLable.color = s_UnLockLevelColor;
                }
            }
            else
            {
                m_HideLevel.SetActive(false);
            }

        }
    }

    void OnClikItem(GameObject pObj)
    {
        battle_info levelInfo = DataManager.GetBattleInfo(m_LevelID);
        if (levelInfo != null)
        {
            // This is the same test as the green look in Refresh: only finished or latest levels
            // can be selected, and other clicks do nothing.
            if (levelInfo.star > 0 || m_LevelID == CampaignUIData.s_LastHeroLevelID || m_LevelID == CampaignUIData.s_LastNormalLevelID || m_LevelID == CampaignUIData.s_LastEMengLevelID)
            {
                CampaignUIData.s_SelectLevelID = m_LevelID;

                AudioManager.Instance().PlayUIAudio("ButtonOK");
            }
        }
    }
}
