/*
 * Drives one entry in the building-creation list, showing a building's name, tips, icon, unlock
 * requirements and attribute bonuses, and turning a click into either starting placement or a
 * message dialog. Awake finds the named child widgets and tweens and switches them off, so Init
 * (and through it UpdateNeedConfig) must run after Awake. SetShowTime hides the entry, and SetShow
 * later plays a two-stage scale tween plus alpha fades. UpdateNeedConfig and OnClickItem both
 * fetch the BuildData returned for GetCreateBuildID and read its CheckCanCreate code. A result of
 * 1 means the building can be created now.
 */
using System;
using UnityEngine;

/// <summary>
/// Each field below is filled in Awake by matching a child object's exact name; if two descendants
/// share a name, the later one in traversal order wins.
/// </summary>
public class BuildingData : MonoBehaviour
{

    public BuildData mData;

    private UILabel mLabelNeed = null;
    private UILabel mLabelName = null;
    private UILabel mLabelDec = null;

    private UIPanel mItem = null;

    private UISprite mIcon = null;
    private UISprite mBg = null;
    private UISprite mNameBg = null;
    private UISprite mNeedBg = null;
    private UISprite mTag = null;
    //获取文字+背景图片 颜色渐变

    private NList<TweenAlpha> mListColor = null;

    /// <summary>
    /// First stage of the pop-in scale tween, chained to mTweenScale2 by SetShow.
    /// </summary>
    private TweenScale mTweenScale = null;
    private TweenScale mTweenScale2 = null;

    private BuildingNeed mNeed = null;
    private BuildingNeed mNeed2 = null;
    private BuildingNeed mNeed3 = null;

    private GameObject mRedPoint = null;


    private GameObject mType1 = null;
    private GameObject mType2 = null;

    //显示时间
    public float mShowTime = 0;
    /// <summary>
    /// True once SetShow has run; SetShowTime clears it again.
    /// </summary>
    public bool mRealShow = false;

    void Awake()
    {
        // GetComponentsInChildren includes this object's own Transform as well as every active
        // descendant.
        Transform[] trans = this.GetComponentsInChildren<Transform>();
        mListColor = new NList<TweenAlpha>();

        int len = trans.Length;
        TweenAlpha mAlpha = null;

        for (int i = 0; i < len; ++i)
        {
            if (trans[i].name.Equals("Need"))
            {
                mLabelNeed = trans[i].GetComponent<UILabel>();

                mAlpha = mLabelNeed.gameObject.GetComponent<TweenAlpha>();
                mAlpha.enabled = false;
                mListColor.Add(mAlpha);
            }
            else if (trans[i].name.Equals("NameBG"))
            {
                mNameBg = trans[i].GetComponent<UISprite>();
            }
            else if (trans[i].name.Equals("NeedBG"))
            {
                mNeedBg = trans[i].GetComponent<UISprite>();
            }
            else if (trans[i].name.Equals("BG"))
            {
                mBg = trans[i].GetComponent<UISprite>();

                mAlpha = mBg.gameObject.GetComponent<TweenAlpha>();
                mAlpha.enabled = false;
                mListColor.Add(mAlpha);
            }
            else if (trans[i].name.Equals("Item"))
            {
                // Item must carry two TweenScale components. The one whose target x is exactly 1
                // is taken as the settling second stage, and the other as the first stage,
                // whatever their order on the object.
                TweenScale[] arrayTween = trans[i].gameObject.GetComponents<TweenScale>();

                if (arrayTween[0].to.x == 1f)
                {
                    mTweenScale2 = arrayTween[0];
                    mTweenScale = arrayTween[1];
                }
                else
                {
                    mTweenScale2 = arrayTween[1];
                    mTweenScale = arrayTween[0];
                }

                mTweenScale.enabled = false;
                mTweenScale2.enabled = false;
            }
            else if (trans[i].name.Equals("Panel"))
            {
                mItem = trans[i].gameObject.GetComponentInChildren<UIPanel>();
            }
            else if (trans[i].name.Equals("Name"))
            {
                mLabelName = trans[i].GetComponent<UILabel>();

                mAlpha = mLabelName.gameObject.GetComponent<TweenAlpha>();
                mAlpha.enabled = false;
                mListColor.Add(mAlpha);
            }
            else if (trans[i].name.Equals("Dec"))
            {
                mLabelDec = trans[i].GetComponent<UILabel>();

                mAlpha = mLabelDec.gameObject.GetComponent<TweenAlpha>();
                mAlpha.enabled = false;
                mListColor.Add(mAlpha);
            }
            else if (trans[i].name.Equals("Icon"))
            {
                mIcon = trans[i].GetComponent<UISprite>();

                mAlpha = mIcon.gameObject.GetComponent<TweenAlpha>();
                mAlpha.enabled = false;
                mListColor.Add(mAlpha);
            }
            else if (trans[i].name.Equals("BuildNeed1"))
            {
                // BuildingNeed is added at runtime rather than expected on the prefab, and each
                // slot starts hidden until UpdateNeedConfig chooses a layout.
                mNeed = trans[i].gameObject.AddComponent<BuildingNeed>();
                mNeed.gameObject.SetActive(false);
            }
            else if (trans[i].name.Equals("BuildNeed2"))
            {
                mNeed2 = trans[i].gameObject.AddComponent<BuildingNeed>();
                mNeed2.gameObject.SetActive(false);
            }
            else if (trans[i].name.Equals("BuildNeed3"))
            {
                mNeed3 = trans[i].gameObject.AddComponent<BuildingNeed>();
                mNeed3.gameObject.SetActive(false);
            }
            else if (trans[i].name.Equals("ReadPoint"))
            {
                mRedPoint = trans[i].gameObject;

                mRedPoint.gameObject.SetActive(false);
            }
            else if (trans[i].name.Equals("Type1"))
            {
                mType1 = trans[i].gameObject;

                mType1.gameObject.SetActive(false);
            }
            else if (trans[i].name.Equals("Type2"))
            {
                mType2 = trans[i].gameObject;

                mType2.gameObject.SetActive(false);
            }
            else if (trans[i].name.Equals("Tag"))
            {
                mTag = trans[i].GetComponent<UISprite>();
            }
        }
    }

    /// <summary>
    /// Hides the entry and records a delay; the entry becomes visible again only through SetShow.
    /// </summary>
    public void SetShowTime(float time)
    {
        this.gameObject.SetActive(false);
        mShowTime = time;

        mRealShow = false;
    }

    //强制关闭动画
    public void ClearTween()
    {
        mTweenScale.enabled = false;
        mTweenScale2.enabled = false;

        Vector3 mPos = this.transform.localPosition;
        mPos.y = -251.1f;
        this.transform.localPosition = mPos;
    }

    public void SetShow()
    {
        // If the first scale stage is still running, a repeat call is ignored so the animation
        // doesn't restart halfway through.
        if (mTweenScale.enabled == true)
        {
            return;
        }
        mRealShow = true;

        this.gameObject.SetActive(true);
        mTweenScale.enabled = true;

        mTweenScale.ResetToBeginning();
        // When the first stage finishes, ScaleToNormal starts the second stage from its beginning.
        mTweenScale.AddOnFinished(ScaleToNormal);

        foreach (TweenAlpha tmp in mListColor)
        {
            tmp.enabled = true;
            tmp.ResetToBeginning();
        }
    }

    void ScaleToNormal()
    {
        mTweenScale2.enabled = true;

        mTweenScale2.ResetToBeginning();
    }

    /// <summary>
    /// Stores the data, fills the static texts, routes clicks on this entry to OnClickItem, and
    /// then works out the requirement display.
    /// </summary>
    public void Init(BuildData data)
    {
        mData = data;

        mLabelDec.text = data.m_Tips;
        mLabelName.text = data.m_BuildName;

        UIEventListener listener = UIEventListener.Get(this.gameObject);
        listener.onClick = OnClickItem;

        UpdateNeedConfig();
    }

    /// <summary>
    /// Updates the requirement text, icon, tag, red dot and attribute slots, and returns a code: 3
    /// once the current count reaches the maximum (nothing is redrawn then), 0 when CheckCanCreate
    /// gives 1, 1 when hero and main-city levels are both met, and otherwise 2. Example: hero level
    /// 10, main city 3, level-1 message asking for main city 5 gives red text with 5, grey
    /// clipping, error tag and, unless the check gives 1, a return of 2.
    /// </summary>
    public int UpdateNeedConfig()
    {
        if (mData.m_CurCount >= mData.m_MaxCount)
        {
            return 3;
        }

        BuildData buildData = BuildDataManager.Instance().GetBuildData(mData.GetCreateBuildID());
        int id = buildData.CheckCanCreate();
        int mainCityLevel = TouchManager.sTouchManager.GetMainBuildingLevel();
        string strNeed = string.Empty;

        // Requirements are read from the level-1 entry of the building being created.
        LevelUpMessage tmpMessage = buildData.GetCurLevelMessage(1, false);

        if (buildData.m_NeedLevel <= HeroData.s_heroData.m_Level &&
            tmpMessage.mainCityLevel <= mainCityLevel)
        {
            // Both requirements are met, so the text shows the main-city level in green and the
            // icon is drawn without grey clipping.
            strNeed += TextIndex.BUILDINGDATA_236_0 + TextIndex.BUILDINGDATA_236_1 + " " + tmpMessage.mainCityLevel;

            mLabelNeed.text = strNeed;
            mLabelNeed.color = Color.green;

            mIcon.spriteName = "Build" + buildData.m_IconID;
            mIcon.MakePixelPerfect();
            mIcon.transform.localScale = Vector3.one;

            if (buildData.m_Tpye != (int)BuildDataTopTpye.Sajii)
            {
                mRedPoint.gameObject.SetActive(true);
            }
            else
            {
                mRedPoint.gameObject.SetActive(false);
            }

            mItem.clipping = UIDrawCall.Clipping.None;

            // Turning the panel off and on again runs its enable path once more, after the
            // clipping mode has changed.
            this.mItem.gameObject.SetActive(false);
            this.mItem.gameObject.SetActive(true);
        }
        else
        {
            // At most one unmet requirement is shown, and the main-city level is checked first.
            // Only when it is met does the hero level decide the text and colour.
            if (tmpMessage.mainCityLevel <= mainCityLevel)
            {
                if (tmpMessage.needLevel <= HeroData.s_heroData.m_Level)
                {
                    strNeed += TextIndex.BUILDINGDATA_236_0 + TextIndex.BUILDINGDATA_236_1 + " " + tmpMessage.mainCityLevel;
                    mLabelNeed.color = Color.green;
                }
                else
                {
                    strNeed += TextIndex.BUILDINGDATA_236_8 + TextIndex.BUILDINGDATA_236_1 + " " + tmpMessage.needLevel;
                    mLabelNeed.color = Color.red;
                }
            }
            else
            {
                strNeed += TextIndex.BUILDINGDATA_236_0 + TextIndex.BUILDINGDATA_236_1 + " " + tmpMessage.mainCityLevel;
                mLabelNeed.color = Color.red;
            }

            mLabelNeed.text = strNeed;

            short.Parse(buildData.m_IconID);

            mIcon.spriteName = "Build" + buildData.m_IconID;
            mIcon.MakePixelPerfect();
            mIcon.transform.localScale = Vector3.one;

            mRedPoint.gameObject.SetActive(false);

            // Locked entries draw their icon with the grey clipping mode.
            mItem.clipping = UIDrawCall.Clipping.BuildGrey;

            this.mItem.gameObject.SetActive(false);
            this.mItem.gameObject.SetActive(true);
        }

        // The tag compares both levels from the level-1 message, while the branch above compares
        // the hero against buildData.m_NeedLevel, so the two can disagree.
        if (tmpMessage.mainCityLevel <= mainCityLevel &&
            tmpMessage.needLevel <= HeroData.s_heroData.m_Level)
        {
            mTag.spriteName = "Build_CreateOk";

        }
        else
        {
            mTag.spriteName = "Build_CreateError";
        }

        mTag.MakePixelPerfect();


        // This replaces the red-dot state set above: the dot shows only when CheckCanCreate
        // returns 1 and the building type is not Sajii.
        if (id != 1)
        {
            mRedPoint.gameObject.SetActive(false);
        }
        else
        {
            if (buildData.m_Tpye != (int)BuildDataTopTpye.Sajii)
            {
                mRedPoint.gameObject.SetActive(true);
            }
            else
            {
                mRedPoint.gameObject.SetActive(false);
            }
        }

        if (tmpMessage != null)
        {
            // With one attribute, the single mNeed3 slot shows whichever of the two attributes has
            // a non-zero value1 (the first is preferred). With two or more, mNeed and mNeed2 show
            // both in the Type1 layout.
            int mTypeValue = tmpMessage.GetTypeCount();

            if (mTypeValue == 0)
            {
                mType1.gameObject.SetActive(false);
                mType2.gameObject.SetActive(false);
            }
            else if (mTypeValue == 1)
            {
                mType1.gameObject.SetActive(false);
                mType2.gameObject.SetActive(true);

                if (tmpMessage.attValue1 != 0)
                {
                    mNeed3.SetSprite(tmpMessage.attType1, tmpMessage.attValue1);
                }
                else
                {
                    mNeed3.SetSprite(tmpMessage.attType2, tmpMessage.attValue2);
                }
            }
            else
            {
                mType1.gameObject.SetActive(true);
                mType2.gameObject.SetActive(false);

                mNeed.SetSprite(tmpMessage.attType1, tmpMessage.attValue1);
                mNeed2.SetSprite(tmpMessage.attType2, tmpMessage.attValue2);
            }
        }

        if (id == 1)
        {
            return 0;
        }

        if (buildData.m_NeedLevel <= HeroData.s_heroData.m_Level &&
            tmpMessage.mainCityLevel <= mainCityLevel)
        {
            return 1;
        }

        return 2;
    }

    void OnClickItem(GameObject button)
    {
        AudioManager.Instance().PlayUIAudio("ButtonOK");

        // A running creation cooldown opens the cooldown panel and ends the click before any check
        // is made.
        if (GameManager.sCreateBuildCD > 0)
        {
            UIManager.Instance().ShowUI(GAMEUI.UI_BUILD_CD_PANEL, HidenUIType.NO);
            return;
        }

        BuildData buildData = BuildDataManager.Instance().GetBuildData(mData.GetCreateBuildID());
        // The check is made again here, so the result reflects state at click time rather than
        // when the list was drawn.
        int id = buildData.CheckCanCreate();

        if (id == 1)
        {
            // Code 1: camera dragging is turned off, creation starts in the touch manager, and the
            // building list is swapped for the move/placement UI.
            CameraMove.Move = false;

            TouchManager.sTouchManager.Create(mData.GetCreateBuildID());

            UIManager.Instance().CloseUI(GAMEUI.UI_BUILDING);
            UIManager.Instance().ShowUI(GAMEUI.UI_BUILDING_MOVE, HidenUIType.NO);
            MainUIData.Instance().SetFlag(8);
        }
        else
        {
            //功能新手引导
            if (GuideManager.CheckGuideRuning()
                && GuideManager.sGuideManager.GetCurRunningGuide() == GuideType.Guide_NewGuide12)
            {
                //直接跳过
                GuideManager.sGuideManager.SetGuideOver();
            }

            // Every other code is shown as a dialog, and HandleMessage is subscribed before each
            // Show. Code 5 shows an OK/Cancel dialog only when the hero has reached
            // DIAN_JIN_SHOW_LVLIMIT, and codes not listed show nothing.
            switch (id)
            {
                case 0:
                    ConfirmationUI.sConfirmationUI.clickEvent += HandleMessage;
                    ConfirmationUI.sConfirmationUI.Show(ConfirmationType.OK, TextIndex.BUILDINGDATA_363_0, 0);
                    break;
                case 2:
                    ConfirmationUI.sConfirmationUI.clickEvent += HandleMessage;
                    ConfirmationUI.sConfirmationUI.Show(ConfirmationType.OK, TextIndex.BUILDINGDATA_367_0, 2);
                    break;
                case 3:
                    ConfirmationUI.sConfirmationUI.clickEvent += HandleMessage;
                    ConfirmationUI.sConfirmationUI.Show(ConfirmationType.OK, TextIndex.BUILDINGDATA_371_0, 3);
                    break;
                case 4:
                    ConfirmationUI.sConfirmationUI.clickEvent += HandleMessage;
                    ConfirmationUI.sConfirmationUI.Show(ConfirmationType.OK, TextIndex.BUILDINGDATA_375_0, 4);
                    break;
                case 5:
                    if (HeroData.s_heroData.m_Level >= HeroData.DIAN_JIN_SHOW_LVLIMIT)
                    {
                        ConfirmationUI.sConfirmationUI.clickEvent += HandleMessage;
                        ConfirmationUI.sConfirmationUI.Show(ConfirmationType.OK_And_Canel, TextIndex.BUILDINGDATA_379_0, 5);
                    }
                    break;
                case 6:
                    ConfirmationUI.sConfirmationUI.clickEvent += HandleMessage;
                    ConfirmationUI.sConfirmationUI.Show(ConfirmationType.OK, TextIndex.BUILDINGDATA_383_0, 6);
                    break;
                case 16:
                    ConfirmationUI.sConfirmationUI.clickEvent += HandleMessage;
                    ConfirmationUI.sConfirmationUI.Show(ConfirmationType.OK, TextIndex.STONELESS, 16);
                    break;
            }
        }
    }

    /// <summary>
    /// Only 5, the value passed when the OK/Cancel dialog for code 5 is shown, sets extra UI flags.
    /// The handler unsubscribes itself after any id, so each dialog shown from OnClickItem is
    /// answered once.
    /// </summary>
    public void HandleMessage(int id)
    {
        switch (id)
        {
            case 5:
                MainUIData.Instance().SetFlag(131072);
                BuildingUIData.Instance().SetFlag(1);
                break;
        }

        ConfirmationUI.sConfirmationUI.clickEvent -= HandleMessage;
    }


}
