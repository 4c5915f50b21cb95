/*
 * Drives one play-mode building on the map and a floating tip widget above it. A building shows
 * its lit or grayed model and collider according to the hero level, or for type 7 according to
 * TbcUIData progress. Table rows are written column by column into DataManager.m_pMapBuildInfo
 * through WriteDataMapPlayBuilding. Start caches the Build, GrayBuild and Effect children.
 * LateUpdate then re-evaluates the state every frame and calls RefreshBuildingTip, which creates
 * the tip on first use and places and scales it by camera distance. The Effect child is shown only
 * when a building goes from locked to unlocked.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

/// <summary>
/// One table row for a building. type selects the behaviour in LateUpdate and the red-point hint,
/// and level is the hero level that unlocks it.
/// </summary>
public class MapPlayBuildInfo
{
    public int id;
    public string name;
    public string icon;
    public string module;
    public int type;
    public int param;
    public int level;
    public string info;
}

public class MapPlayBuiding : MonoBehaviour
{
    public static List<MapPlayBuildInfo> s_pBuildInfos = new List<MapPlayBuildInfo>();

    public MapPlayBuildInfo m_pBuildInfo = null;
    public GameObject m_pBuild = null;
    public GameObject m_pGrayBuild = null;
    public GameObject m_pEffect = null;

    public BoxCollider m_pCollider = null;
    /// <summary>
    /// Hides the effect on enable, so it reappears only on a later locked-to-unlocked change.
    /// </summary>
    void OnEnable()
    {
        if (m_pMainObj != null)
        {
            m_pMainObj.SetActive(true);
        }

        RefreshRedPoint();

        if (m_pEffect != null)
        {
            m_pEffect.SetActive(false);
        }
    }

    void OnDisable()
    {
        if (m_pMainObj != null)
        {
            m_pMainObj.SetActive(false);
        }

        if (m_pEffect != null)
        {
            m_pEffect.SetActive(false);
        }
    }

    void OnClick()
    {
        if (m_pBuildInfo == null)
        {
            return;
        }
    }

    /// <summary>
    /// m_pMainObj is the tip instance that RefreshBuildingTip creates. m_pNormalObj and m_pRedPoint
    /// are its "Normal" child and that child's "RedPoint" sprite.
    /// </summary>
    public GameObject m_pMainObj = null;
    public GameObject m_pNormalObj = null;
    public UISprite m_pRedPoint = null;

    /// <summary>
    /// Before the tip exists, m_pRedPoint is null and this returns early. RefreshBuildingTip calls
    /// it again right after creating the tip.
    /// </summary>
    void RefreshRedPoint()
    {
        if (m_pRedPoint == null)
        {
            return;
        }

        // Starts hidden, so types without a case, or with an inactive hint, show no red point.
        m_pRedPoint.gameObject.SetActive(false);

        if (m_pBuildInfo != null)
        {
            switch (m_pBuildInfo.type)
            {
                case 5:// 竞技场
                    {
                        if (HintManager.Instance().IsHintActive(HintManager.Hint_WanFa_Arena))
                        {
                            m_pRedPoint.gameObject.SetActive(true);
                        }
                    }
                    break;
                case 1:// MapBoss(萌兔)
                    {
                        if (HintManager.Instance().IsHintActive(HintManager.Hint_WanFa_MapBoss))
                        {
                            m_pRedPoint.gameObject.SetActive(true);
                        }
                    }
                    break;
                case 7:// 冥府
                    {
                        if (HintManager.Instance().IsHintActive(HintManager.Hint_WanFa_Nether))
                        {
                            m_pRedPoint.gameObject.SetActive(true);
                        }
                    }
                    break;
                case 11:// 英雄试炼
                    {
                        if (HintManager.Instance().IsHintActive(HintManager.Hint_WanFa_HeroTrial))
                        {
                            m_pRedPoint.gameObject.SetActive(true);
                        }
                    }
                    break;
                case 13:// 门派演武
                    {
                        if (HintManager.Instance().IsHintActive(HintManager.Hint_WanFa_WorldTree))
                        {
                            m_pRedPoint.gameObject.SetActive(true);
                        }
                    }
                    break;
                case 14:// 组队关卡
                    {
                        if (HintManager.Instance().IsHintActive(HintManager.Hint_WanFa_TeamCopy))
                        {
                            m_pRedPoint.gameObject.SetActive(true);
                        }
                    }
                    break;
                case 15:// 无限试炼
                    {
                        if (HintManager.Instance().IsHintActive(HintManager.Hint_WanFa_InfiniteTrail))
                        {
                            m_pRedPoint.gameObject.SetActive(true);
                        }
                    }
                    break;
            }
        }
    }

    /// <summary>
    /// The prefab must contain children named "Build", "GrayBuild" and "Effect". FindChild returns
    /// null for a missing child, and reading .gameObject on it throws.
    /// </summary>
    void Start()
    {
        m_pBuild = transform.FindChild("Build").gameObject;
        m_pGrayBuild = transform.FindChild("GrayBuild").gameObject;
        m_pEffect = transform.FindChild("Effect").gameObject;
        m_pCollider = transform.GetComponent<BoxCollider>();
        // -1 means no state yet, so the first LateUpdate cannot count as a change from 0 to 1 and
        // show the effect.
        m_nEffectState = -1;
    }

    /// <summary>
    /// m_nEffectState is 0 when locked and 1 when unlocked. m_nPreHeroLevel holds the hero level
    /// seen in the previous frame while a type 7 building is at level 0.
    /// </summary>
    public int m_nEffectState = -1;
    public int m_nPreHeroLevel = -1;
    public UILabel m_pLevel = null;

    void LateUpdate()
    {
        // Keeps last frame's state so the effect check at the end can detect a change.
        int nEffectState = m_nEffectState;
        // Type 7 unlocks from TbcUIData.m_CurLevel, not from the hero level.
        if (m_pBuildInfo != null && m_pBuildInfo.type == 7)
        {
            if (TbcUIData.Instance().m_CurLevel <= 0)
            {
                m_pCollider.enabled = false;
                m_pBuild.SetActive(false);
                m_pGrayBuild.SetActive(true);
                m_nEffectState = 0;
                // Sends SendProto1200 once, on the frame the hero level first reaches the unlock
                // level. Example: unlock level 20, previous 19, now 20 sends, and the next frame
                // has previous 20, so it does not send again. On the very first frame the previous
                // level is -1, so a hero already at level 20 also triggers one send.
                if (m_nPreHeroLevel < m_pBuildInfo.level && m_pBuildInfo.level <= HeroData.s_heroData.m_Level)
                {
                    MessageSendManager.Instance().SendProto1200();
                }
                m_nPreHeroLevel = HeroData.s_heroData.m_Level;
            }
            else
            {
                m_nEffectState = 1;
                m_pCollider.enabled = true;
                m_pBuild.SetActive(true);
                m_pGrayBuild.SetActive(false);

                // Odd levels show the "yuanzheng" boss node and even levels show "BaoXiang". For
                // example, level 3 shows yuanzheng and level 4 shows BaoXiang.
                Transform pChildTransform = m_pBuild.transform.GetChild(0).FindChild("yuanzheng");
                pChildTransform.gameObject.SetActive(TbcUIData.Instance().m_CurLevel % 2 == 0? false: true);
                m_pBuild.transform.GetChild(0).FindChild("BaoXiang").gameObject.SetActive(TbcUIData.Instance().m_CurLevel % 2 == 0);
                // The boss index is m_CurLevel / 2 with integer division, so levels 2 and 3 both
                // use s_LevelBossID[1]. Indexes past the end of the list leave the model
                // unchanged.
                if (TbcUIData.Instance().m_CurLevel / 2 < TbcUIData.s_LevelBossID.Count)
                {
                    int nBoss = TbcUIData.s_LevelBossID[TbcUIData.Instance().m_CurLevel / 2];
                    // Child 1 of the node is the current boss model, and its name is compared with
                    // the boss ID as a string.
                    if (pChildTransform.childCount > 1)
                    {
                        GameObject pBossObj = pChildTransform.GetChild(1).gameObject;
                        if (pBossObj.name != nBoss.ToString())
                        {
                            // Saves the old model's local rotation in TbcUIData.s_ActorRoatation
                            // before destroying it and loading the model for the new boss ID.
                            TbcUIData.s_ActorRoatation = pBossObj.transform.localEulerAngles;
                            pBossObj.transform.parent = null;
                            GameObject.DestroyImmediate(pBossObj);
                            ResManager.Instance().LoadTbcActor("Actor/" + nBoss + "/" + nBoss, pChildTransform.gameObject);
                        }
                        else
                        {
                            // Once the loaded model matches the boss ID, it gets a
                            // MapBossAnimation component if it has none.
                            MapBossAnimation temp = pBossObj.GetComponent<MapBossAnimation>();
                            if (temp == null)
                            {
                                temp = pBossObj.gameObject.AddComponent<MapBossAnimation>();
                            }
                        }
                    }
                }
            }

            if (m_pMainObj != null)
            {
                m_pMainObj.SetActive(true);
            }

            RefreshBuildingTip();
        }
        else if (m_pBuildInfo != null && m_pBuildInfo.type == 12)
        {
            if (m_pBuildInfo.level <= HeroData.s_heroData.m_Level)
            {
                m_nEffectState = 1;
                m_pCollider.enabled = true;
                m_pBuild.SetActive(true);
                m_pGrayBuild.SetActive(false);
                // The path "FeiTingTa/SM_feitingta01" must exist under Build, because the result
                // is used without a null check.
                Transform pTransform = m_pBuild.transform.FindChild("FeiTingTa/SM_feitingta01");
                if (pTransform.GetComponent<BuildingShipTower>() == null)
                {
                    pTransform.gameObject.AddComponent<BuildingShipTower>();
                }
            }
            else
            {
                m_nEffectState = 0;
                m_pCollider.enabled = false;
                m_pBuild.SetActive(false);
                m_pGrayBuild.SetActive(true);
            }

            if (m_pMainObj != null)
            {
                m_pMainObj.SetActive(true);
            }

            RefreshBuildingTip();
        }
        else
        {
            // This branch reads m_pBuildInfo directly, so it must be assigned before the first
            // LateUpdate.
            if (m_pBuildInfo.level <= HeroData.s_heroData.m_Level)
            {
                m_nEffectState = 1;
                m_pBuild.SetActive(true);
                m_pGrayBuild.SetActive(false);
                m_pCollider.enabled = true;
                // Types 5 and 8 also set the two LevelUIData PVP button flags every frame to match
                // their lock state.
                if (m_pBuildInfo.type == 5)
                {
                    LevelUIData.ShowPvpButton = true;
                }

                if (m_pBuildInfo.type == 8)
                {
                    LevelUIData.ShowPvpButton2 = true;
                }
            }
            else
            {
                m_nEffectState = 0;
                m_pBuild.SetActive(false);
                m_pGrayBuild.SetActive(true);
                m_pCollider.enabled = false;
                if (m_pBuildInfo.type == 5)
                {
                    LevelUIData.ShowPvpButton = false;
                }

                if (m_pBuildInfo.type == 8)
                {
                    LevelUIData.ShowPvpButton2 = false;
                }
            }

            if (m_pMainObj != null)
            {
                m_pMainObj.SetActive(true);
            }

            RefreshBuildingTip();
        }

        // Shows the effect only on a 0-to-1 change. A first frame going from -1 to 1 does not show
        // it.
        if (m_nEffectState == 1 && nEffectState == 0)
        {
            m_pEffect.SetActive(true);
        }
    }

    /// <summary>
    /// Does nothing until MapTouchManager._instance exists. On the first call with a live manager,
    /// it creates the tip, names it after the building type, and places it under "MapTipContainer",
    /// two parents above the manager.
    /// </summary>
    public void RefreshBuildingTip()
    {
        if (MapTouchManager._instance == null)
        {
            return;
        }

        if (m_pMainObj == null)
        {
            m_pMainObj = GameObject.Instantiate(ResManager.Instance().LoadUIDataAssetBundleImmediately(TextManager.GetUIDataPath("UI/UIData/UI_PlayBuildTip"))) as GameObject;
            m_pMainObj.transform.parent = MapTouchManager._instance.transform.parent.parent.FindChild("MapTipContainer");
            m_pMainObj.name = m_pBuildInfo.type.ToString();
            UtilTools.InitGameObject(m_pMainObj);

            m_pNormalObj = m_pMainObj.transform.FindChild("Normal").gameObject;

            m_pRedPoint = m_pNormalObj.transform.FindChild("RedPoint").gameObject.GetComponent<UISprite>();
            m_pLevel = m_pNormalObj.transform.FindChild("Level").gameObject.GetComponent<UILabel>();

            RefreshRedPoint();
        }

        Vector3 pPosition;
        // Projects the "Target" child through the map camera into viewport space, then into UI
        // camera world space.
        Vector3 pWorldPos = transform.FindChild("Target").position;
        pPosition = CameraManager.Instance().m_Camera.WorldToViewportPoint(pWorldPos);
        pPosition = UICamera.mainCamera.ViewportToWorldPoint(pPosition);
        pPosition.z = -1;
        
        Vector3 distance = CameraManager.Instance().m_Camera.transform.position - transform.position;
        float fDistance = distance.magnitude;
        float fMinDis = 0.07f;
        float fMaxDis = 0.65f;
        // With mid = 0.36, this maps 0.36 / distance from the range [5.14, 0.554] to [0, 1],
        // clamped. Distance 0.07 gives 0, distance 0.65 gives 1, and distance 0.36 gives about
        // 0.903.
        float fLerp = Mathf.InverseLerp((fMinDis + fMaxDis) / 2 / fMinDis, (fMinDis + fMaxDis) / 2 / fMaxDis, (fMinDis + fMaxDis) / 2 / fDistance);


        float fMaxScale = 1.2f;
        float fMinScale = 0.2f;
        // A near tip gets scale 1.2 and a far tip 0.2. At distance 0.36 the scale is about 0.297
        // and the vertical offset about 0.065, and both are then multiplied by the building's x
        // scale.
        float fScale = Mathf.Lerp(fMaxScale, fMinScale, fLerp);
        float YPos = Mathf.Lerp(0.3f, 0.04f, fLerp);
        pPosition.y += YPos * transform.localScale.x;

        m_pMainObj.transform.position = pPosition;

        // After the world placement, local z is reset to 0 so the tip sits on its container's
        // plane.
        m_pMainObj.transform.localPosition = new Vector3(m_pMainObj.transform.localPosition.x, m_pMainObj.transform.localPosition.y, 0.0f);
        m_pMainObj.transform.localScale = Vector3.one * fScale * transform.localScale.x;

        // A locked building shows the unlock-level text with {x} replaced by the required level.
        if (m_pGrayBuild.activeSelf)
        {
            m_pLevel.text = TextIndex.PLAY_BUILDING_OPEN.Replace("{x}", m_pBuildInfo.level.ToString());
        }
        else
        {
            m_pLevel.gameObject.SetActive(false);
            if (m_pBuildInfo.type == 12)
            {
                // Type 12 shows the red point once the airship object is active and more than
                // m_AllTime seconds have passed since m_StartTime. This overrides the result of
                // RefreshRedPoint.
                if (MapSystem.s_pAirShip.activeSelf && Time.realtimeSinceStartup - MapSystem.s_pAirShipComponant.m_StartTime > MapSystem.s_pAirShipComponant.m_AllTime)
                {
                    m_pRedPoint.gameObject.SetActive(true);
                }
                else
                {
                    m_pRedPoint.gameObject.SetActive(false);
                }
            }
            else if (m_pBuildInfo.type == 7)
            {
                // Shows progress as (m_CurLevel + 1) / 2 over 15, so level 3 shows 2 and level 4
                // also shows 2.
                m_pLevel.text = (TextIndex.MAPSYSTEM_530_0 + ((TbcUIData.Instance().m_CurLevel + 1) / 2) + "/" + 15);
                m_pLevel.gameObject.SetActive(true);
            }
        }
    }

    /// <summary>
    /// 写入数据
    /// </summary>
    public static void WriteDataMapPlayBuilding(int mLineIndex, int m_Index, char m_Type, string m_String, int m_Init, float m_Float)
    {
        // Each call writes one column, chosen by m_Index, into the shared
        // DataManager.m_pMapBuildInfo. Integer columns take m_Init and text columns take m_String,
        // and indexes outside 0..7 change nothing.
        switch (m_Index)
        {
            case 0: // ID
                {
                    DataManager.m_pMapBuildInfo.id = m_Init;
                }
                break;
            case 1: // 建筑名
                {
                    DataManager.m_pMapBuildInfo.name = m_String;
                }
                break;
            case 2: // 图标
                {
                    DataManager.m_pMapBuildInfo.icon = m_String;
                }
                break;
            case 3: // 模型级别
                {
                    DataManager.m_pMapBuildInfo.module = m_String;
                }
                break;
            case 4: // 建筑类型
                {
                    DataManager.m_pMapBuildInfo.type = m_Init;
                }
                break;
            case 5: // 功能参数(Param)
                {
                    DataManager.m_pMapBuildInfo.param = m_Init;
                }
                break;
            case 6: // 解锁(等级)
                {
                    DataManager.m_pMapBuildInfo.level = m_Init;
                }
                break;
            case 7: // 建筑描述
                {
                    DataManager.m_pMapBuildInfo.info = m_String;
                }
                break;
        }
    }
}
