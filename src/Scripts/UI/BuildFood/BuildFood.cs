/*
 * Drives a building's food panel. Awake caches every widget by a fixed child path and wires up the
 * click handlers. OnEnable lays out the heroes of the current building and picks one, and
 * RefreshSelectHero redraws that hero's model, food slots, button and arrows. The selection lives
 * in the static BuildFoodUIData fields s_BuildID and s_HeroID, so arrow and hero clicks change
 * those fields and then re-run the refresh methods. Actions that send messages do not redraw the
 * view themselves: Update polls static refresh flags, and the shared BuildFoodExpBarUI animates
 * the experience bar.
 */
using System.Collections.Generic;
using UnityEngine;
using System;

public class BuildFood : MonoBehaviour
{
    private GameObject m_LeftArrow;
    private GameObject m_RightArrow;
    private UILabel m_LeftArrowName;
    private UILabel m_RightArrowName;
    private GameObject m_LeftArrowPoint;
    private GameObject m_RightArrowPoint;

    private UILabel m_CurHero;
    private GameObject m_Model;
    private GameObject m_pHeroEffect;
    private GameObject m_pHeroExpEffect;
    private UILabel m_FoodQuality;
    private UILabel m_FoodLevel;
    private UILabel m_FastLevel;
    private GameObject m_Help;
    private UIProgressBar m_ExpBar;
    private UILabel m_FoodPercent;

    private UIPanel m_BtnPanel;
    private GameObject m_Btn;
    private UILabel m_BtnLabel;

    /// <summary>
    /// Hero slot widgets, filled in child order in Awake. Index i is the same slot in all three
    /// lists and matches index i of the building's hero list.
    /// </summary>
    private List<UIPanel> m_Heros = new List<UIPanel>();
    private List<UISprite> m_HeroIcons = new List<UISprite>();
    private List<GameObject> m_HeroSelect = new List<GameObject>();

    /// <summary>
    /// Food slot widgets, kept as parallel lists indexed like the building's food list.
    /// </summary>
    private List<UIPanel> m_FoodPanels = new List<UIPanel>();
    private List<UISprite> m_FoodQualitys = new List<UISprite>();
    private List<UISprite> m_FoodIcons = new List<UISprite>();
    private List<UILabel> m_FoodCounts = new List<UILabel>();
    private List<UILabel> m_FoodNames = new List<UILabel>();

    private GameObject m_Close;

    private GameObject m_Detail;
    private GameObject m_DetailClose;
    private UISprite m_DetailHead;
    private UILabel m_DetailTittle;
    private UILabel m_DetailFoodQuality;
    private UILabel m_DetailFoodCur;
    private UILabel m_DetailFoodNext;

    /// <summary>
    /// Parallel lists built from the children of the Cur and Next detail labels. RefreshDetail
    /// writes s_Str entries into the Value lists by position.
    /// </summary>
    private List<UILabel> m_DetailCurTypes = new List<UILabel>();
    private List<UILabel> m_DetailCurValues = new List<UILabel>();
    private List<UILabel> m_DetailNextTypes = new List<UILabel>();
    private List<UILabel> m_DetailNextValues = new List<UILabel>();

    /// <summary>
    /// Static so other code can reach the experience bar. Each Awake replaces it with the component
    /// added to the newest panel.
    /// </summary>
    public static BuildFoodExpBarUI s_ExpBarUI;
    /// <summary>
    /// Scratch list that GetActorFoodAtt fills and RefreshDetail reads straight away. Its contents
    /// are overwritten on every call.
    /// </summary>
    public static List<string> s_Str = new List<string>();

    // Use this for initialization
    void Awake()
    {
        // AddComponent on an active object runs the new component's OnEnable at once. That
        // component finds its widgets under the same Center/RightPanel paths that are looked up
        // below.
        s_ExpBarUI = gameObject.AddComponent<BuildFoodExpBarUI>();

        Transform pLeft = transform.FindChild("Center/LeftPanel");
        Transform pRight = transform.FindChild("Center/RightPanel");
        m_LeftArrow = pLeft.FindChild("LeftArrow").gameObject;
        m_RightArrow = pRight.FindChild("RightArrow").gameObject;
        m_LeftArrowName = m_LeftArrow.transform.FindChild("Name").GetComponent<UILabel>();
        m_RightArrowName = m_RightArrow.transform.FindChild("Name").GetComponent<UILabel>();
        m_LeftArrowName.gameObject.SetActive(false);
        m_RightArrowName.gameObject.SetActive(false);
        m_LeftArrowPoint = m_LeftArrow.transform.FindChild("Pot").gameObject;
        m_RightArrowPoint = m_RightArrow.transform.FindChild("Pot").gameObject;

        m_BtnPanel = transform.FindChild("Center/BtnPanel").GetComponent<UIPanel>();
        m_Btn = m_BtnPanel.transform.FindChild("Button").gameObject;
        m_BtnLabel = m_Btn.transform.FindChild("Label").GetComponent<UILabel>();


        m_Close = transform.FindChild("Center/Close").gameObject;
        m_Detail = transform.FindChild("Center/Detail").gameObject;

        m_CurHero = pLeft.FindChild("CurHero").GetComponent<UILabel>();
        m_pHeroEffect = pLeft.FindChild("Model/Effect").gameObject;
        m_pHeroEffect.SetActive(false);
        m_Model = pLeft.FindChild("Model/Actor").gameObject;
        BuildFoodUIData.s_Model = pLeft.FindChild("ModelAnchor").gameObject;
        Transform pHeros = pLeft.FindChild("Hero");
        // Slot order follows the Hero children. Each slot must be named by its index, because
        // OnClickHero parses the Icon's grandparent name as the list index.
        foreach (Transform pTrans in pHeros)
        {
            m_Heros.Add(pTrans.FindChild("Panel").GetComponent<UIPanel>());
            m_HeroIcons.Add(pTrans.FindChild("Panel/Icon").GetComponent<UISprite>());
            m_HeroSelect.Add(pTrans.FindChild("Select").gameObject);
            UIEventListener.Get(pTrans.FindChild("Panel/Icon").gameObject).onClick = OnClickHero;
        }

        m_FoodQuality = pRight.FindChild("FoodQuality").GetComponent<UILabel>();
        m_FoodLevel = pRight.FindChild("FoodLevel").GetComponent<UILabel>();
        m_FastLevel = pRight.FindChild("FastLevel").GetComponent<UILabel>();
        m_Help = pRight.FindChild("Help").gameObject;
        UIEventListener.Get(m_Help).onClick = OnClickHelp;

        m_pHeroExpEffect = pRight.FindChild("ExpEffect").gameObject;
        m_pHeroExpEffect.SetActive(false);
        m_ExpBar = pRight.FindChild("Bar").GetComponent<UIProgressBar>();

        m_FoodPercent = pRight.FindChild("FoodPercent").GetComponent<UILabel>();
        Transform pFoods = pRight.FindChild("Foods");
        // The same rule holds for food slots: OnClickGoods parses the name of the Icon's direct
        // parent as the index.
        foreach (Transform pTrans in pFoods)
        {
            m_FoodPanels.Add(pTrans.GetComponent<UIPanel>());
            m_FoodQualitys.Add(pTrans.FindChild("Quality").GetComponent<UISprite>());
            m_FoodIcons.Add(pTrans.FindChild("Icon").GetComponent<UISprite>());
            m_FoodNames.Add(pTrans.FindChild("Name").GetComponent<UILabel>());
            m_FoodCounts.Add(pTrans.FindChild("Count").GetComponent<UILabel>());
            UIEventListener.Get(pTrans.FindChild("Icon").gameObject).onClick = OnClickGoods;
        }


        m_DetailClose = m_Detail.transform.FindChild("Close").gameObject;
        m_DetailTittle = m_Detail.transform.FindChild("Tittle").GetComponent<UILabel>();
        m_DetailHead = m_Detail.transform.FindChild("Icon").GetComponent<UISprite>();
        m_DetailFoodQuality = m_Detail.transform.FindChild("FoodQuality").GetComponent<UILabel>();
        m_DetailFoodCur = m_Detail.transform.FindChild("Cur").GetComponent<UILabel>();
        m_DetailFoodNext = m_Detail.transform.FindChild("Next").GetComponent<UILabel>();

        // Each child of Cur and Next is a type label that has a Value child label.
        foreach (Transform pTrans in m_DetailFoodCur.transform)
        {
            m_DetailCurTypes.Add(pTrans.GetComponent<UILabel>());
            m_DetailCurValues.Add(pTrans.FindChild("Value").GetComponent<UILabel>());
        }
        foreach (Transform pTrans in m_DetailFoodNext.transform)
        {
            m_DetailNextTypes.Add(pTrans.GetComponent<UILabel>());
            m_DetailNextValues.Add(pTrans.FindChild("Value").GetComponent<UILabel>());
        }


        UIEventListener.Get(m_Close).onClick = OnClose;
        UIEventListener.Get(m_Btn).onClick = OnClickBtn;
        UIEventListener.Get(m_DetailClose).onClick = OnClickDetailClose;
        UIEventListener.Get(m_LeftArrow).onClick = OnLeftArrow;
        UIEventListener.Get(m_RightArrow).onClick = OnRightArrow;

    } 

    void OnClickHelp(GameObject pObj)
    {
        UIManager.Instance().ShowHelpUI(EHelpType.YBBJ);
    }

    /// <summary>
    /// Shows the names and red-point markers of the previous and next buildings. It expects
    /// GetBuildData to find both IDs, since the result is used without a null check.
    /// </summary>
    void RefreshArrow()
    {
        int nBuildID = BuildFoodUIData.GetPreBuildID();
        BuildData pBuildData = BuildDataManager.Instance().GetBuildData((short)nBuildID);
        m_LeftArrowName.text = pBuildData.m_BuildName;
        m_LeftArrowPoint.SetActive(BuildFoodUIData.CheckBuildRedPoint(nBuildID));

        nBuildID = BuildFoodUIData.GetNextBuildID();
        pBuildData = BuildDataManager.Instance().GetBuildData((short)nBuildID);
        m_RightArrowName.text = pBuildData.m_BuildName;
        m_RightArrowPoint.SetActive(BuildFoodUIData.CheckBuildRedPoint(nBuildID));
        
    }

    /// <summary>
    /// Switches to the previous building and rebuilds the whole view by calling OnEnable directly.
    /// When the previous ID equals the current one, nothing is redrawn.
    /// </summary>
    void OnLeftArrow(GameObject pObj)
    {
        {
            int nBuildID = BuildFoodUIData.GetPreBuildID();
            if (nBuildID != BuildFoodUIData.s_BuildID)
            {
                BuildFoodUIData.s_BuildID = nBuildID;
                OnEnable();
            }
        }
    }

    /// <summary>
    /// Mirror of OnLeftArrow for the next building.
    /// </summary>
    void OnRightArrow(GameObject pObj)
    {
        {
            int nBuildID = BuildFoodUIData.GetNextBuildID();
            if (nBuildID != BuildFoodUIData.s_BuildID)
            {
                BuildFoodUIData.s_BuildID = nBuildID;
                OnEnable();
            }
        }
    }

    /// <summary>
    /// Rebuilds the hero row for s_BuildID and chooses the hero to show: the first hero that has a
    /// LevelSelectData record, otherwise the first hero. Example: for heroes [A without a record, B
    /// with one], A is chosen and the bar is zeroed at k=0, then B takes over at k=1 and the bar is
    /// set from B's loyalty values. If the building has no info, all hero slots stay hidden and
    /// s_HeroID keeps its old value.
    /// </summary>
    void OnEnable()
    {

        BuildHeroBuildFoodFoodInfo pInfo = BuildFoodUIData.GetBuildFoodFoodInfo(BuildFoodUIData.s_BuildID);
        foreach (UIPanel pPanel in m_Heros)
        {
            pPanel.gameObject.SetActive(false);
        }
        if (pInfo != null)
        {
            int i = 0;
            BuildFoodUIData.s_HeroID = 0;
            bool bInit = false;
            // Expects no more heroes than Hero slots, since m_Heros is indexed without a bounds
            // check.
            for (int k=0; k < pInfo.m_Heros.Count;k++ )
            {
                m_Heros[i].gameObject.SetActive(true);
                int nHeroID = pInfo.m_Heros[k];
                ActorData pActorData = ActorDataManager.Instance().GetActorData(nHeroID);
                LevelSelectData pSelectData = LevelSelectDataManager.Instance().GetLevelSelectDatabyTID(nHeroID);
                m_HeroIcons[i].spriteName = pActorData.m_Icon.ToString();
                if (pSelectData != null)
                {
                    m_Heros[i].clipping = UIDrawCall.Clipping.None;
                    if (bInit == false)
                    {
                        bInit = true;
                        BuildFoodUIData.s_HeroID = nHeroID;
                        // Current and target are passed as equal values, so the bar jumps straight
                        // to them instead of animating.
                        s_ExpBarUI.Init(
                            pSelectData.m_LoyaltyExp,
                            pSelectData.m_LoyaltyLevel,
                            pSelectData.m_LoyaltyExp,
                            pSelectData.m_LoyaltyLevel,
                            pSelectData.m_LoyaltyQuality);
                    }
                }
                else
                {
                    m_Heros[i].clipping = UIDrawCall.Clipping.GRAYCOLOR;
                }
                // Fallback selection applies only while no hero with a record has been found. A
                // later hero with a record overwrites it.
                if (bInit == false && k == 0)
                {
                    BuildFoodUIData.s_HeroID = nHeroID;
                    s_ExpBarUI.Init(0,0,0,0,1);
                }
                i++;
            }
            RefreshSelectHero();
        }
    }

    /// <summary>
    /// Redraws everything that depends on s_HeroID: name, 3D model, selection marker, food slots,
    /// action button and arrows. It expects info to exist for s_BuildID, because the marker loop
    /// reads pInfo before the null check.
    /// </summary>
    void RefreshSelectHero()
    {
        BuildHeroBuildFoodFoodInfo pInfo = BuildFoodUIData.GetBuildFoodFoodInfo(BuildFoodUIData.s_BuildID);
        ActorData pActorData = ActorDataManager.Instance().GetActorData(BuildFoodUIData.s_HeroID);
        LevelSelectData pSelectData = LevelSelectDataManager.Instance().GetLevelSelectDatabyTID(BuildFoodUIData.s_HeroID);
        m_CurHero.text = TextIndex.BUILD_FOOD_CUR_HERO + pActorData.m_Name;


        bool bLoadRes = true;
        {
            // Skips the reload when the model holder already has exactly one child whose name
            // contains the hero's ResID, so reselecting the same hero keeps the loaded actor.
            if (m_Model.transform.childCount == 1 && m_Model.transform.GetChild(0).name.IndexOf(pActorData.m_ResID.ToString()) != -1)
            {
                bLoadRes = false;
            }
        }
        if (bLoadRes)
        {
            // The last argument is 1 when the hero has no LevelSelectData record and 0 when it has
            // one.
            ResManager.Instance().LoadBuildFoodActor("Actor/" + pActorData.m_ResID + "/" + pActorData.m_ResID,
                m_Model,
                pSelectData == null ? 1 : 0);
        }
        int i = 0;

        // Marker i is lit only when hero i of the building is the selected one. Markers past the
        // hero count stay off.
        foreach (GameObject pObj in m_HeroSelect)
        {
            pObj.SetActive(false);
            if (i < pInfo.m_Heros.Count)
            {
                if (pInfo.m_Heros[i] == BuildFoodUIData.s_HeroID)
                {
                    pObj.SetActive(true);
                }
            }
            i++;
        }
        foreach (UIPanel pPanel in m_FoodPanels)
        {
            pPanel.gameObject.SetActive(false);
        }
        if (pInfo != null)
        {
            int i2 = 0;
            for (int k = 0; k < pInfo.m_Foods.Count; k++)
            {
                m_FoodPanels[i2].gameObject.SetActive(true);
                goods_base pGoods = DataManager.Instance().GetGoodsFromID(pInfo.m_Foods[k]);
                m_FoodIcons[i2].spriteName = pGoods.imageId.ToString();

                // A zero count shows an empty label instead of 0.
                if (pGoods.countNumber > 0)
                {
                    m_FoodCounts[i2].text = pGoods.countNumber.ToString();
                }
                else
                {
                    m_FoodCounts[i2].text = string.Empty;
                }
                
                m_FoodNames[i2].text = pGoods.name;
                // The name colour uses qualityType - 1, while the background sprite takes
                // qualityType itself.
                m_FoodNames[i2].color = UtilTools.GetGoodsQualityColor(pGoods.qualityType - 1);
                m_FoodQualitys[i2].spriteName = UtilTools.GetItemBGByQulity(pGoods.qualityType, false);
                // Slots switch to GRAYHeroTrail clipping when the hero has no record or none of
                // this food is held. OnClickGoods makes matching checks before sending.
                if (pSelectData == null || pGoods.countNumber == 0)
                {
                    m_FoodPanels[i2].clipping = UIDrawCall.Clipping.GRAYHeroTrail;
                }
                else
                {
                    m_FoodPanels[i2].clipping = UIDrawCall.Clipping.None;
                }
                i2++;
            }
        }
        // Without a record, the button leads to the source view (see OnClickBtn) and the speed
        // bonus reads +0.
        if (pSelectData == null)
        {
            m_BtnPanel.clipping = UIDrawCall.Clipping.None;
            // Toggling the panel off and on makes Unity run its OnDisable and OnEnable after the
            // clipping mode has been changed.
            m_BtnPanel.gameObject.SetActive(false);
            m_BtnPanel.gameObject.SetActive(true);
            m_BtnLabel.text = TextIndex.BUILD_FOOD_SOURCE;
            m_FoodQuality.text = TextIndex.BUILD_FOOD_NOT_HAVE;
            m_FastLevel.text = "+0";
        }
        else
        {
            // When CanHeroQuality holds, the button gets the quality-up label and LightAnimate
            // clipping. OnClickBtn uses the same test to decide what to send.
            if (BuildFoodUIData.CanHeroQuality(pSelectData.m_LoyaltyQuality, pSelectData.m_LoyaltyLevel, pSelectData.m_LoyaltyExp))
            {
                m_BtnLabel.text = TextIndex.BUILD_FOOD_QUALITY_UP;
                m_BtnPanel.clipping = UIDrawCall.Clipping.LightAnimate;
            }
            else
            {
                m_BtnLabel.text = TextIndex.BUILD_FOOD_QUALITY;
                m_BtnPanel.clipping = UIDrawCall.Clipping.None;
            }
            m_BtnPanel.gameObject.SetActive(false);
            m_BtnPanel.gameObject.SetActive(true);
            m_FoodPercent.gameObject.SetActive(true);
            m_FastLevel.text = BuildFoodUIData.GetActorFoodSpeedAtt(BuildFoodUIData.s_HeroID, pSelectData.m_LoyaltyQuality, pSelectData.m_LoyaltyLevel);
            m_FoodQuality.text = BuildFoodUIData.GetBuildFoodQualityName(pSelectData.m_LoyaltyQuality);
        }
        // Arrows are refreshed last so the neighbour red points reflect any change just made.
        RefreshArrow();
    }

    /// <summary>
    /// Polls static flags set elsewhere; OnClickBtn sets s_RefreshDetail, for example. Each flag is
    /// cleared before its refresh, so one request causes one redraw.
    /// </summary>
    void Update()
    {
        if (BuildFoodUIData.s_RefreshDetail)
        {
            BuildFoodUIData.s_RefreshDetail = false;
            RefreshDetail();
        }
        if (BuildFoodUIData.s_RefreshHeroQuality)
        {
            BuildFoodUIData.s_RefreshHeroQuality = false;
            RefreshSelectHero();
        }
        if (BuildFoodUIData.s_RefreshHeroExp)
        {
            BuildFoodUIData.s_RefreshHeroExp = false;
            RefreshSelectHero();
            //播放动画
            m_pHeroExpEffect.SetActive(false);
            // Turning each effect off and then on again restarts it every time the experience
            // changes.
            m_pHeroExpEffect.SetActive(true);
            m_pHeroEffect.SetActive(false);
            m_pHeroEffect.SetActive(true);
        }
    }

    /// <summary>
    /// Opens the detail popup showing the current attributes and the next step's attributes. The
    /// next step is level+1 in the same quality. If HaveThisLevel rejects that, it is quality+1 at
    /// level 1. If HaveThisLevel also rejects quality+1 at the current level, the max-level text is
    /// shown and the current values repeat. Example: at quality 2, level 5, with no level 6, the
    /// next column shows quality 3, level 1.
    /// </summary>
    void RefreshDetail()
    {
        ActorData pActorData = ActorDataManager.Instance().GetActorData(BuildFoodUIData.s_HeroID);
        LevelSelectData pSelectData = LevelSelectDataManager.Instance().GetLevelSelectDatabyTID(BuildFoodUIData.s_HeroID);
        m_Detail.SetActive(true);
        m_DetailTittle.text = pActorData.m_Name;
        m_DetailHead.spriteName = pActorData.m_Icon.ToString();
        if (pSelectData != null)
        {
            m_DetailFoodQuality.text = BuildFoodUIData.GetBuildFoodQualityName(pSelectData.m_LoyaltyQuality);
            // Fills s_Str with the current attributes. They must be copied into the labels before
            // the second call below overwrites s_Str.
            BuildFoodUIData.GetActorFoodAtt(s_Str, pSelectData.m_ID, pSelectData.m_LoyaltyQuality, pSelectData.m_LoyaltyLevel);
            m_DetailFoodCur.text = "Lv." + pSelectData.m_LoyaltyLevel;
            int i = 0;
            // Needs s_Str to hold at least one entry per Value label.
            foreach (UILabel pLabel in m_DetailCurValues)
            {
                pLabel.text = s_Str[i];
                i++;
            }

            int nQuality = pSelectData.m_LoyaltyQuality;
            int nLevel = pSelectData.m_LoyaltyLevel + 1;
            m_DetailFoodNext.text = TextIndex.NextLevel;
            if (BuildFoodUIData.HaveThisLevel(pSelectData.m_LoyaltyQuality, pSelectData.m_LoyaltyLevel + 1) == false)
            {
                nQuality = pSelectData.m_LoyaltyQuality + 1;
                nLevel = 1;
                if (BuildFoodUIData.HaveThisLevel(pSelectData.m_LoyaltyQuality + 1, pSelectData.m_LoyaltyLevel) == false)
                {
                    m_DetailFoodNext.text = TextIndex.HEAD_UI_MAX_LEVEL;
                    nQuality = pSelectData.m_LoyaltyQuality;
                    nLevel = pSelectData.m_LoyaltyLevel;
                }
            }
            BuildFoodUIData.GetActorFoodAtt(s_Str, pSelectData.m_ID, nQuality, nLevel);
            i = 0;
            foreach (UILabel pLabel in m_DetailNextValues)
            {
                pLabel.text = s_Str[i];
                i++;
            }
        }
    }

    /// <summary>
    /// Main button with three outcomes. If the hero has a record and CanHeroQuality is true, it
    /// calls Send262Proto with the hero's m_CaseID. If the hero has a record otherwise, the detail
    /// popup opens on the next Update. If there is no record, it opens the source view for the
    /// hero's m_PieceID.
    /// </summary>
    void OnClickBtn(GameObject pBtn)
    {
        ActorData pActorData = ActorDataManager.Instance().GetActorData(BuildFoodUIData.s_HeroID);
        LevelSelectData pSelectData = LevelSelectDataManager.Instance().GetLevelSelectDatabyTID(BuildFoodUIData.s_HeroID);
        if (pSelectData != null)
        {
            if (BuildFoodUIData.CanHeroQuality(pSelectData.m_LoyaltyQuality, pSelectData.m_LoyaltyLevel, pSelectData.m_LoyaltyExp))
            {
                MessageSendManager.Instance().Send262Proto(pSelectData.m_CaseID);
            }
            else
            {
                BuildFoodUIData.s_RefreshDetail = true;
            }
        }
        else
        {
            UIManager.Instance().ShowSourceUI(pActorData.m_PieceID, 0);
        }
    }

    /// <summary>
    /// Maps the clicked icon to a hero through its slot name (Icon, then Panel, then slot). Only a
    /// different hero triggers a redraw. The bar is reset with equal current and target values so
    /// it jumps rather than animates, or it is zeroed for a hero without a record.
    /// </summary>
    void OnClickHero(GameObject pBtn)
    {
        BuildHeroBuildFoodFoodInfo pInfo = BuildFoodUIData.GetBuildFoodFoodInfo(BuildFoodUIData.s_BuildID);
        string sHeroIndex = pBtn.transform.parent.parent.name;
        int i = int.Parse(sHeroIndex);
        if (i < pInfo.m_Heros.Count)
        {
            int nHeroID = pInfo.m_Heros[i];
            if (nHeroID != BuildFoodUIData.s_HeroID)
            {
                BuildFoodUIData.s_HeroID = nHeroID;
                LevelSelectData pSelectData = LevelSelectDataManager.Instance().GetLevelSelectDatabyTID(BuildFoodUIData.s_HeroID);
                RefreshSelectHero();
                if (pSelectData != null)
                {
                    s_ExpBarUI.Init(
                          pSelectData.m_LoyaltyExp,
                          pSelectData.m_LoyaltyLevel,
                          pSelectData.m_LoyaltyExp,
                          pSelectData.m_LoyaltyLevel,
                          pSelectData.m_LoyaltyQuality);
                }
                else
                {
                    s_ExpBarUI.Init(0, 0, 0, 0, 1);
                }
            }
        }
    }

    /// <summary>
    /// Calls Send261Proto with the selected hero and the clicked food when that food is held and
    /// the hero has a record. With none of the food held, a short popup is shown instead. A held
    /// food with no hero record does nothing.
    /// </summary>
    void OnClickGoods(GameObject pBtn)
    {
        BuildHeroBuildFoodFoodInfo pInfo = BuildFoodUIData.GetBuildFoodFoodInfo(BuildFoodUIData.s_BuildID);
        LevelSelectData pSelectData = LevelSelectDataManager.Instance().GetLevelSelectDatabyTID(BuildFoodUIData.s_HeroID);
        string sHeroIndex = pBtn.transform.parent.name;
        int i = int.Parse(sHeroIndex);
        if (i < pInfo.m_Foods.Count)
        {
            int nGoodsID = pInfo.m_Foods[i];
            goods_base pGoods = DataManager.Instance().GetGoodsFromID(nGoodsID);
            if (pGoods != null && pGoods.countNumber > 0 && pSelectData != null)
            {
                MessageSendManager.Instance().Send261Proto(pSelectData.m_CaseID, nGoodsID);
            }
            else if (pGoods != null && pGoods.countNumber == 0)
            {
                PopMsgData.Instance().ShowPopMsg(TextIndex.BUILD_FOOD_NO, gameObject, 1.0f);
            }
        }
    }

    void OnClickDetailClose(GameObject pBtn)
    {
        m_Detail.gameObject.SetActive(false);
    }

    /// <summary>
    /// Plays the click sound, calls MainUIData.SetFlag and asks UIManager to close this panel.
    /// </summary>
    void OnClose(GameObject button)
    {
		AudioManager.Instance().PlayUIAudio("ButtonOK");
        MainUIData.Instance().SetFlag(int.MinValue, 0);
        UIManager.Instance().CloseUI(GAMEUI.UI_BUILDING_FOOD_PANEL, false, false);
    }
}
