/*
 * Drives one hero card in the summon screen's two grids, one fed from the level-select list and
 * one from heroes still short of chips. Awake works out which grid the card sits in and its
 * position there, caches its child widgets and hooks up three click handlers. A refresh runs on
 * enable or on the next Update whenever m_ForceRefresh is set. It picks the hero for that position
 * by walking the shared hero tables with fixed filters, then fills the icon, name, stars, food
 * icons and either the score, the chip progress or the can-summon marker. Clicks write the chosen
 * hero into the SummonUIData singleton and ask other managers to load a model, send a request or
 * open another screen.
 */
using System.Collections.Generic;
using RenderSettings = UnityEngine.RenderSettings;
using UnityEngine;
public class SummonItemUI : MonoBehaviour
{
    /// <summary>
    /// True when the card's parent is the summoned grid; decides which list RefreshData walks.
    /// </summary>
    public bool m_Summoned = false;
    /// <summary>
    /// Zero-based position among the cards of the same grid; RefreshData returns the entry whose
    /// filtered count equals it.
    /// </summary>
    public int m_Index = 0;
    /// <summary>
    /// Set only when the hero came from LevelSelectDataManager's list; null otherwise, which
    /// Refresh and OnPatchPath use to tell the kinds of card apart.
    /// </summary>
    private LevelSelectData m_LevelHeroData = null;
    /// <summary>
    /// Hero chosen for this slot, or null when no entry matches m_Index, in which case the card
    /// hides itself.
    /// </summary>
    public   ActorData m_HeroData = null;
    private static Color m_NormalColor = new Color(1f, 1f, 1f, 1f);
    private static Color m_DarkColor = new Color(76f / 255f, 76 / 255f, 76 / 255f, 76 / 255f);
    private UIPanel m_BgPanel = null;
    private UIPanel m_Panel = null;
    private GameObject m_Bg = null;
    private UISprite m_Icon = null;
    private UISprite m_IconBg = null;
    private UILabel m_Level = null;
    private Transform m_Population = null;
    private UISprite m_NameLBg = null;
    private UISprite m_Type = null;
    private UISprite m_TypeSprite = null;
    private UILabel m_NameL = null;
    private GameObject m_Boss = null;
    private GameObject m_Point = null;

    private GameObject m_Patch = null;

    private UIProgressBar m_PatchBar = null;
    private UILabel m_PatchNum = null;
    private GameObject m_PatchBtn = null;

    private GameObject m_Score = null;

    private UILabel  m_ScoreLabel = null;
    private GameObject m_ScoreBtn = null;

    private GameObject m_CanSummon = null;

    private GameObject m_Star = null;

    /// <summary>
    /// Starts true so the first enable fills the card; setting it from outside makes Update redo
    /// the card on the next frame, and both paths clear it before refreshing so each request runs
    /// once.
    /// </summary>
    public  bool m_ForceRefresh = true;

    void Awake()
    {
        // The index relies on the card having just been added as the last child of its grid when
        // Awake runs; with childCount 3 the card takes index 2.
        m_Summoned = this.transform.parent == SummonUIData.Instance().m_SummonedGrid.transform;
        m_Index = (m_Summoned ? SummonUIData.Instance().m_SummonedGrid : SummonUIData.Instance().m_UnSummonedGrid).transform.childCount - 1;
        m_BgPanel = this.transform.FindChild("BgPanel").GetComponent<UIPanel>();
        m_Panel = this.transform.FindChild("Panel").GetComponent<UIPanel>();
        m_Bg = this.transform.FindChild("Bg").gameObject;
        m_Icon = m_BgPanel.transform.FindChild("Icon").GetComponent<UISprite>();
        m_IconBg = m_Icon.transform.FindChild("Bg").gameObject.GetComponent<UISprite>();
        m_Level = m_Icon.transform.FindChild("Lvl").gameObject.GetComponent<UILabel>();

        m_Point = m_Panel.transform.FindChild("Contents/RedPoint").gameObject;
        m_Boss = m_Panel.transform.FindChild("Contents/Boss").gameObject;
        m_Population = m_Panel.transform.FindChild("population");
        m_NameLBg = m_Panel.transform.FindChild("Contents").GetComponent<UISprite>();
        m_Type = m_Panel.transform.FindChild("Contents/Type").GetComponent<UISprite>();
        m_TypeSprite = m_Panel.transform.FindChild("Contents/Type/Bg").GetComponent<UISprite>();
        m_NameL = m_Panel.transform.FindChild("Contents/Label").GetComponent<UILabel>();


        m_Patch = m_Panel.transform.FindChild("Patch").gameObject;
        m_PatchNum = m_Patch.transform.FindChild("Label").GetComponent<UILabel>();
        m_PatchBar = m_Patch.transform.FindChild("Bg").GetComponent<UIProgressBar>();

        m_PatchBtn = m_Patch.transform.FindChild("Btn").gameObject;

        m_Score = m_Panel.transform.FindChild("Score").gameObject;
        m_ScoreLabel = m_Score.transform.FindChild("Score").GetComponent<UILabel>();
        m_ScoreBtn = m_Score.transform.FindChild("Btn").gameObject;

        m_CanSummon = m_Panel.transform.FindChild("CanSummon").gameObject;

        m_Star = m_Panel.transform.FindChild("Star").gameObject;

        // The card background takes the item click, while the Patch and Score buttons get their
        // own handlers.
        UIEventListener.Get(m_PatchBtn).onClick = OnPatchPath;
        UIEventListener.Get(m_ScoreBtn).onClick = OnScoreBtn;
        UIEventListener.Get(m_Bg).onClick = OnClickItem;
    }
    void OnEnable() 
    {
        if (m_ForceRefresh)
        {
            m_ForceRefresh = false;
            Refresh();
        }
    }

    void Update()
    {
        if (m_ForceRefresh)
        {
            m_ForceRefresh = false;
            Refresh();
        }
    }

    /// <summary>
    /// Lets other code run the item click without a sender; OnClickItem ignores its argument.
    /// </summary>
    public void OnClickFormGuide()
    {
        OnClickItem(null);
    }

    private void OnClickItem(GameObject pObg)
    {
        // CanSummon is shown only for a card with no level record and enough chips, so this branch
        // covers heroes ready to summon.
        if (m_CanSummon.activeSelf)
        {
            
            SummonUIData.Instance().m_SelectLevelHeroData = this.m_LevelHeroData;
            SummonUIData.Instance().m_SelectHeroData = m_HeroData;
            // Each child is detached before DestroyImmediate so childCount drops at once and the
            // loop ends when the summon camera has no children left, before a new actor is loaded.
            while (SummonUIData.Instance().m_SummonCamera.transform.childCount != 0)
            {
                GameObject tempObj = SummonUIData.Instance().m_SummonCamera.transform.GetChild(0).gameObject;
                tempObj.transform.parent = null;
                GameObject.DestroyImmediate(tempObj);
            }
            // The resource path repeats the hero's resource ID as folder and file name, e.g.
            // "1203" gives Actor/1203/1203.
            ResManager.Instance().LoadCollectHeroActor("Actor/" + m_HeroData.m_ResID + "/" + m_HeroData.m_ResID);

            AudioManager.Instance().PlayUIAudio("ButtonOK");
            // Only this branch calls SendProto253, passing the hero's ID.
            MessageSendManager.Instance().SendProto253(m_HeroData.m_ID);
            AudioManager.Instance().PlayUIAudio("ButtonOK");
        }
        else
        {
            SummonUIData.Instance().m_SelectLevelHeroData = this.m_LevelHeroData;
            SummonUIData.Instance().m_SelectHeroData = m_HeroData;
            // Unlike the branch above, nothing is sent; m_ShowCallSummon is set instead, alongside
            // the same selection and model load.
            SummonUIData.Instance().m_ShowCallSummon = true;
            while (SummonUIData.Instance().m_SummonCamera.transform.childCount != 0)
            {
                GameObject tempObj = SummonUIData.Instance().m_SummonCamera.transform.GetChild(0).gameObject;
                tempObj.transform.parent = null;
                GameObject.DestroyImmediate(tempObj);
            }
            ResManager.Instance().LoadCollectHeroActor("Actor/" + m_HeroData.m_ResID + "/" + m_HeroData.m_ResID);
            AudioManager.Instance().PlayUIAudio("ButtonOK");
        }
    }

    private void OnPatchPath(GameObject pObj)
    {
        AudioManager.Instance().PlayUIAudio("ButtonOK");
        SummonUIData.Instance().m_SourceID = m_HeroData.m_PieceID;

        // A card without a level record passes the chip count needed to summon as the second
        // argument; cards from the level list pass 0.
        if (m_LevelHeroData == null)
        {
            UIManager.Instance().ShowSourceUI(m_HeroData.m_PieceID,m_HeroData.m_SummonChip);
        }
        else
        {
            UIManager.Instance().ShowSourceUI(m_HeroData.m_PieceID, 0);
        }
     
    }

    private void OnScoreBtn(GameObject pObj)
    {
        AudioManager.Instance().PlayUIAudio("ButtonOK");

        MainUIData.Instance().SetFlag(0x200, 0);
        // The Score button is shown only for cards with a level record, so m_LevelHeroData is set
        // here. Enter param 1 is used when another menu is current, 2 when the hero menu already
        // is, which also sets SummonUIData's m_ForceClose.
        if (MainUIData.curSelectUI != MENU_UI_TYPE.MENU_UI_HERO)
        {
            HeroUIData.Instance().m_EnterParam = 1;
            HeroUIData.Instance().m_DefaultID = m_LevelHeroData.m_CaseID;
            HeroUIData.Instance().m_fun = FailFuntion.EQUIP_UP;     
        }
        else
        {
            HeroUIData.Instance().m_EnterParam = 2;//英雄界面使用，进入该页面是显示英雄详细信息和换成卡牌页面
            SummonUIData.Instance().m_ForceClose = true; //设置点击战力按钮进入英雄界面英雄商店强制关闭
            HeroUIData.Instance().m_DefaultID = m_LevelHeroData.m_CaseID;
            HeroUIData.Instance().m_fun = FailFuntion.EQUIP_UP; 
        }
    }

    private void RefreshData()
    {
        m_LevelHeroData = null;
        m_HeroData = null;
        Dictionary<int, ActorData>.KeyCollection keyColl1;
        Dictionary<int, ActorData>.KeyCollection.Enumerator enumerator1;
        int key1 = 0;
        // Default name when no entry is found; each branch below overwrites it on a match.
        gameObject.name = "1";
        if (m_Summoned)
        {
            // The counter runs on across both loops, so level-list entries take the first indexes
            // and summonable heroes follow. With 5 matching level entries, m_Index 6 is the second
            // hero that passes the filters in the loop below.
            int tempCount = 0;
            for (int i = 0; i < LevelSelectDataManager.m_LevelSelectData.Count; i++)
            {
                LevelSelectData tempData = LevelSelectDataManager.m_LevelSelectData[i];
                ActorData tempHeroData = ActorDataManager.Instance().GetActorData(tempData.m_ID);
                // With m_SummonRace OTHER every race up to WIND matches; any other value needs an
                // exact race match. The race checks in the loops below are the negation of this
                // test.
                if ((SummonUIData.Instance().m_SummonRace == Race.OTHER && tempHeroData.m_Race <= Race.WIND) ||
                    SummonUIData.Instance().m_SummonRace == tempHeroData.m_Race)
                {
                    if (tempCount == m_Index)
                    {
                        m_HeroData = tempHeroData;
                        m_LevelHeroData = tempData;
                        goods_base goods = DataManager.Instance().GetGoodsFromID(tempHeroData.m_PieceID);
                        // The fight value is subtracted from 9000000 before conversion, so the
                        // argument shrinks as fight grows.
                        int index = UtilTools.GetFightIntValue(9000000 - ActorInfo.GetLdataFight(m_LevelHeroData, false));
                        gameObject.name = index.ToString();
                        return;
                    }
                    tempCount++;
                }
            }
            keyColl1 = ActorDataManager.Instance().m_ActorDatas.Keys;
            enumerator1 = keyColl1.GetEnumerator();
            while (enumerator1.MoveNext())
            {
                key1 = enumerator1.Current;
                ActorData heroData = ActorDataManager.Instance().GetActorData(key1);
                // Skips heroes already held at their carry limit, classes other than Hero and
                // OTHER, resource IDs of one character or fewer, and the wrong race.
                if (heroData.m_OwnNumber >= heroData.m_MaxCarray)
                {
                    continue;
                }
                if (heroData.m_Class != UnitClass.Hero && heroData.m_Class != UnitClass.OTHER)
                {
                    continue;
                }
                if (heroData.m_ResID.Length <= 1)
                {
                    continue;
                }

                if ((SummonUIData.Instance().m_SummonRace != Race.OTHER || heroData.m_Race > Race.WIND) &&
                    SummonUIData.Instance().m_SummonRace != heroData.m_Race)
                {
                    continue;
                }
                
                goods_base goods1 = DataManager.Instance().GetGoodsFromID(heroData.m_PieceID);
                // Only heroes with enough chips to summon are counted here, and all of them are
                // named "0".
                if (goods1.countNumber < heroData.m_SummonChip)
                {
                    continue;
                }

                if (tempCount == m_Index)
                {
                    m_HeroData = heroData;
                    gameObject.name = "0";
                    return;
                }
                tempCount++;
            }
        }
        else
        {
            int tempCount = 0;
            keyColl1 = ActorDataManager.Instance().m_ActorDatas.Keys;
            enumerator1 = keyColl1.GetEnumerator();
            while (enumerator1.MoveNext())
            {
                key1 = enumerator1.Current;
                ActorData heroData = ActorDataManager.Instance().GetActorData(key1);
                if (heroData.m_OwnNumber >= heroData.m_MaxCarray)
                {
                    continue;
                }
                if (heroData.m_Class != UnitClass.Hero && heroData.m_Class != UnitClass.OTHER)
                {
                    continue;
                }
                // Same filters as the summoned loop, except the resource test rejects only "-1"
                // and the chip count must fall short of the summon cost.
                if (heroData.m_ResID.Equals("-1"))
                {
                    continue;
                }

                if ((SummonUIData.Instance().m_SummonRace != Race.OTHER || heroData.m_Race > Race.WIND) &&
                    SummonUIData.Instance().m_SummonRace != heroData.m_Race)
                {
                    continue;
                }
                goods_base goods1 = DataManager.Instance().GetGoodsFromID(heroData.m_PieceID);
                if (goods1.countNumber >= heroData.m_SummonChip)
                {
                    continue;
                }
                if (tempCount == m_Index)
                {
                    m_HeroData = heroData;
                    // Example: 30 of 60 chips, race value 2, food 1.5: 30*100/60 = 50 by integer
                    // division, (9000-50)*1000 = 8950000, plus 6000, 20 and 3 gives 8956023; more
                    // chip progress gives a smaller number.
                    int index = (9000 - goods1.countNumber * 100 / heroData.m_SummonChip) * 1000 + heroData.m_SummonChip * 100 + ((int)(heroData.m_Race)) * 10 + (int)(heroData.m_Food * 2);
                    gameObject.name = index.ToString();
                    return;
                }
                tempCount++;
            }
        }
    }
    void Refresh()
    {
        // Both grids and the table are marked for reposition, and m_RepositionCount is set to 2,
        // since the card's content and visibility may change below.
        SummonUIData.Instance().m_SummonedGrid.repositionNow = true;
        SummonUIData.Instance().m_UnSummonedGrid.repositionNow = true;
        SummonUIData.Instance().m_SummonTable.repositionNow = true;
        SummonUIData.Instance().m_RepositionCount = 2;
        RefreshData();
        if (m_HeroData == null)
        {
            // m_ForceRefresh is already cleared, so reactivating the card refreshes it only if the
            // flag is set again.
            gameObject.SetActive(false);
            return;
        }

        m_Icon.spriteName = m_HeroData.m_Icon.ToString();
        m_Icon.color =Color.white;
        // Quality 0 background first; cards with a level record replace it with their own quality
        // below.
        m_IconBg.GetComponent<UISprite>().spriteName = UtilTools.GetHeadBGByQulity(0);

        m_NameLBg.spriteName = UtilTools.GetHeroRaceBg(m_HeroData.m_Race);

        m_Type.spriteName = UtilTools.GetScoreIcon(m_HeroData.m_Score);
        m_TypeSprite.spriteName = m_HeroData.m_MainPro == MainPro.Force ? "Sumon_Li_Bg" : (m_HeroData.m_MainPro == MainPro.Agile ? "Sumon_Min_Bg" : "Sumon_ZhiLi_Bg");
        m_NameL.text = m_HeroData.m_Name;
        m_Boss.SetActive(m_HeroData.m_Class == UnitClass.Hero);


        m_Point.SetActive(false);

        float temp_food = 0;
        // One child per food icon: whole units use the full sprite, a remaining half uses the half
        // sprite, and the rest are hidden. Food 2.5 with four children gives full, full, half,
        // hidden.
        foreach (Transform child in m_Population)
        {
            if (temp_food + 1.0f <= m_HeroData.m_Food)
            {
                child.gameObject.SetActive(true);
                child.GetComponent<UISprite>().spriteName = "MainUI_power";
                temp_food += 1.0f;
            }
            else if (temp_food + 0.5f <= m_HeroData.m_Food)
            {
                child.gameObject.SetActive(true);
                child.GetComponent<UISprite>().spriteName = "MainUI_powerHaft";
                temp_food += 0.5f;
            }
            else
            {
                child.gameObject.SetActive(false);
            }
        }
        // Only level-list entries reach this branch; summonable cards from the second loop are
        // m_Summoned but have no level record and fall to the else branch.
        if (m_Summoned && m_LevelHeroData != null)
        {
            m_BgPanel.clipping = UIDrawCall.Clipping.None;
            m_BgPanel.Refresh();
            m_Score.SetActive(false);  //为了防止名字重叠，因为 scroll view 的体制不会刷新位置
            m_Score.SetActive(true);

            m_Patch.SetActive(false);
            m_CanSummon.SetActive(false);
            m_Level.gameObject.SetActive(true);
            m_Level.text = m_LevelHeroData.GetLevel().ToString();
            m_IconBg.GetComponent<UISprite>().spriteName = UtilTools.GetHeadBGByQulity(m_LevelHeroData.GetQulity());
            int qulity = UtilTools.GetQualityValue(m_LevelHeroData.GetQulity());
            // A nonzero quality value is appended to the name, e.g. 3 gives "Name+3".
            if (qulity != 0)
            {
                m_NameL.text = m_NameL.text + "+" + qulity;
            }
            else
            {
                m_NameL.text = m_NameL.text + string.Empty;
            }
            UtilTools.ResizeHeroStarNew(m_Star, m_LevelHeroData.GetStar());
            m_ScoreLabel.text = ((int)(ActorInfo.GetLdataFight(m_LevelHeroData, false))).ToString();
            
        }
        else
        {
            m_Score.SetActive(false);
            m_Patch.SetActive(false);
            m_CanSummon.SetActive(false);
            m_Level.gameObject.SetActive(false);
            UtilTools.ResizeHeroStarNew(m_Star, m_HeroData.m_DefaultStar);
            goods_base goods1 = DataManager.Instance().GetGoodsFromID(m_HeroData.m_PieceID);
            // Enough chips shows the red point and CanSummon, which OnClickItem checks; the Patch
            // group stays hidden even though its label and bar are set.
            if (goods1.countNumber >= m_HeroData.m_SummonChip)
            {
                m_BgPanel.clipping = UIDrawCall.Clipping.None;
                m_BgPanel.Refresh();
                m_Point.SetActive(true);
                m_CanSummon.SetActive(true);
                m_PatchNum.text = TextIndex.HEROSUMMON_575_0;
                m_PatchBar.value = 1;



            }
            else
            {
                m_BgPanel.clipping = UIDrawCall.Clipping.None;
                m_BgPanel.Refresh();
                m_Patch.SetActive(true);
                m_Icon.color = Color.white;
                // Example: 12 of 40 chips shows "12/40" and fills the bar to 0.3.
                m_PatchNum.text = goods1.countNumber.ToString() + "/" + m_HeroData.m_SummonChip.ToString();
                m_PatchBar.value = (float)goods1.countNumber / (float)m_HeroData.m_SummonChip;
            }
        }
    }

    /// <summary>
    /// True when a compose rule exists for the ID and, for every nonzero material ID, the held
    /// count reaches the amount at the same index in materailNum; a missing rule or any shortfall
    /// returns false.
    /// </summary>
    private bool CheckComposeEnable(int m_CurEquipID)
    {
        compose_config_rule composeInfo = DataManager.Instance().GetComposeConfig(m_CurEquipID);
        if (composeInfo == null)
        {
            return false;
        }
        for (int i = 0; i < composeInfo.materailId.Count; i++)
        {
            int id = composeInfo.materailId[i];
            if (id != 0)
            {
                goods_base goods2 = DataManager.Instance().GetGoodsFromID(id);
                if (goods2.countNumber < (composeInfo.materailNum[i]))
                {
                    return false;
                }
            } 
        }
        return true;
    }
}
