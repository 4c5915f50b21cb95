/*
 * Shows the altar's reward panel with two tabs: one lists hero IDs, the other lists every other
 * goods ID. On enable it reads the card data for the current AltarUIData view type. It then splits
 * those IDs into the static sHeroList and sGoodsList by looking up each goods type. Finally it
 * refreshes the tab buttons and restarts the wrap-content manager on the grid. Tab clicks change
 * the static sViewType, so the chosen tab survives closing and reopening, and each change re-runs
 * the same button refresh and list restart.
 */
using UnityEngine;
using System.Collections.Generic;

public class AltarGetPanelUI : MonoBehaviour
{
    private UIScrollView mScrollViewManager = null;

    private AltarWrapContentManager mManager = null;

    private UILabel mHeroLabel = null;
    private UILabel mGoodsLabel = null;
    private UISprite mHeroSprite = null;
    private UISprite mGoodsSprite = null;

    //未开启的道具和武将
    private GameObject mHeroSpriteUnOpen = null;
    private GameObject mGoodsSpriteUnOpen = null;

    /// <summary>
    /// Selected tab: 0 shows heroes and any other value shows goods; being static, it keeps its
    /// value across panel openings.
    /// </summary>
    public static int sViewType = 0;

    public static List<int> sHeroList = new List<int>();
    public static List<int> sGoodsList = new List<int>();

    private static Color sGrey = new Color(66f / 255f, 66f / 255f, 66f / 255f);
    private static Color sBule = new Color(0f / 255f, 181f / 255f, 255f);

    void Awake()
    {
        mScrollViewManager = this.transform.FindChild("Panel").GetComponent<UIScrollView>();

        UIEventListener.Get(this.transform.FindChild("Hero").gameObject).onClick = OnClickHero;
        UIEventListener.Get(this.transform.FindChild("Tools").gameObject).onClick = OnClickTools;
        UIEventListener.Get(this.transform.FindChild("Close").gameObject).onClick = OnClickClose;

        mManager = this.transform.FindChild("Panel/Grid").gameObject.AddComponent<AltarWrapContentManager>();

        mHeroLabel = this.transform.FindChild("HeroLabel").GetComponent<UILabel>();
        mGoodsLabel = this.transform.FindChild("GoodsLabel").GetComponent<UILabel>();
        mHeroSprite = this.transform.FindChild("Hero").GetComponent<UISprite>();
        mGoodsSprite = this.transform.FindChild("Tools").GetComponent<UISprite>();

        mHeroSpriteUnOpen = this.transform.FindChild("UnShowTool").gameObject;
        mGoodsSpriteUnOpen = this.transform.FindChild("UnShowHero").gameObject;

        // The two not-selected buttons are wired crosswise: mHeroSpriteUnOpen switches to the
        // goods tab and mGoodsSpriteUnOpen switches to the hero tab.
        UIEventListener.Get(mHeroSpriteUnOpen).onClick = OnClickTools;
        UIEventListener.Get(mGoodsSpriteUnOpen).onClick = OnClickHero;
    }

    private void SetButtonView()
    {
        // Each view highlights its own label and shows its own sprite together with the button
        // that leads to the other tab, hiding the other pair.
        if (AltarGetPanelUI.sViewType == 0)
        {
            mHeroLabel.color = sBule;
            mHeroSprite.gameObject.SetActive(true);
            mHeroSpriteUnOpen.gameObject.SetActive(true);
            mGoodsSprite.gameObject.SetActive(false);
            mGoodsSpriteUnOpen.gameObject.SetActive(false);
            mGoodsLabel.color = sGrey;
        }
        else
        {
            mHeroLabel.color = sGrey;
            mGoodsLabel.color = sBule;
            mHeroSprite.gameObject.SetActive(false);
            mHeroSpriteUnOpen.gameObject.SetActive(false);
            mGoodsSprite.gameObject.SetActive(true);
            mGoodsSpriteUnOpen.gameObject.SetActive(true);
        }
    }

    void OnEnable()
    {
        AltarCardData tCardData = AltarManager.Instance().GetCardData(AltarUIData.Instance().mViewType);

        SetButtonView();

        goods_base tGoods = null;
        // Both lists are cleared first so IDs from an earlier opening or another view type are not
        // kept.
        sHeroList.Clear();
        sGoodsList.Clear();

        for (int i = 0; i < tCardData.mListID.Count; i++)
        {
            tGoods = DataManager.Instance().GetGoodsFromID(tCardData.mListID[i]);

            if (tGoods.goodsType != goods_type.goods_type_hero)
            {
                sGoodsList.Add(tCardData.mListID[i]);
            }
            else
            {
                sHeroList.Add(tCardData.mListID[i]);
            }
        }

        // Turning the manager off and on makes Unity run its OnDisable and OnEnable again, which
        // rebuilds the grid after the lists or tab change; ResetPosition then scrolls back to the
        // start.
        mManager.enabled = false;
        mManager.enabled = true;

        mScrollViewManager.ResetPosition();
    }

    private void OnClickHero(GameObject obj)
    {
        // Already on the hero tab, so return without rebuilding the list or scrolling it back.
        if (AltarGetPanelUI.sViewType == 0)
        {
            return;
        }

        AltarGetPanelUI.sViewType = 0;

        SetButtonView();

        mManager.enabled = false;
        mManager.enabled = true;

        mScrollViewManager.ResetPosition();
    }

    private void OnClickTools(GameObject obj)
    {
        if (AltarGetPanelUI.sViewType == 1)
        {
            return;
        }

        AltarGetPanelUI.sViewType = 1;

        SetButtonView();

        mManager.enabled = false;
        mManager.enabled = true;

        mScrollViewManager.ResetPosition();
    }

    private void OnClickClose(GameObject obj)
    {
        this.gameObject.SetActive(false);
    }
}
