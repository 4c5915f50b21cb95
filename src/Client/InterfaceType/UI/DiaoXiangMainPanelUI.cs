/*
 * The venue list view. Awake links the page list, its scroll bar and a DiaoXiangListManager, and
 * gives each page of four venues an indicator sprite, cloning the first one 28 units to the right
 * when a Scroll/N child is missing. ChangeBar turns the bar value into a page, moves the highlight
 * and stores the page in DiaoXiangUIData.mCurPage. OnEnable reads that page back to restore the
 * view when the panel reopens.
 */
using UnityEngine;
public class DiaoXiangMainPanelUI : MonoBehaviour
{
    private UILabel mInfo;

    private UIScrollView mScrollView;
    private DiaoXiangListManager mListManager;
    private UIScrollBar mScrollBar;

    private UISprite[] mPoints;
    private int mPageCount;
    void Awake()
    {
        mInfo = transform.FindChild("Info/Label").GetComponent<UILabel>();
        mScrollView = transform.FindChild("MemberList").GetComponent<UIScrollView>();
        // The drag area passes its drags to the member list's scroll view.
        transform.FindChild("Scroll View").GetComponent<UIDragScrollView>().scrollView = mScrollView;
        mListManager = transform.FindChild("MemberList/Table").gameObject.AddComponent<DiaoXiangListManager>();
        
        UIEventListener.Get(transform.FindChild("PaiHang").gameObject).onClick = OnClickPaiHang;

        mScrollBar = transform.FindChild("ScrollControl").GetComponent<UIScrollBar>();
        EventDelegate.Add(mScrollBar.onChange, ChangeBar);
        mScrollView.horizontalScrollBar = mScrollBar;

        // Same ceiling rule as DiaoXiangListManager, so there is one indicator per list row.
        mPageCount = DiaoXiangDataManager.Instance().GetGuanCount() % 4 != 0 ?
            DiaoXiangDataManager.Instance().GetGuanCount() / 4 + 1 : DiaoXiangDataManager.Instance().GetGuanCount() / 4;
        mPoints = new UISprite[mPageCount];

        Transform trans = transform.FindChild("Scroll");
        for (int i = 0; i < mPoints.Length; i++ )
        {
            Transform temp = transform.FindChild("Scroll/"+i);
            if(temp != null )
            {
                mPoints[i] = temp.GetComponent<UISprite>();
            }
            else
            {
                // A missing indicator is cloned from the first one and placed at the previous
                // indicator's position plus 28 on x.
                GameObject add = Instantiate(mPoints[0].gameObject, mPoints[0].gameObject.transform.position, mPoints[0].gameObject.transform.rotation) as GameObject;
                add.transform.parent = trans;
                Vector3 temppos = mPoints[i-1].gameObject.transform.localPosition;
                temppos.x += 28;
                add.transform.localPosition = temppos;
                add.transform.localEulerAngles = Vector3.zero;
                add.transform.localScale = Vector3.one;
                mPoints[i] = add.GetComponent<UISprite>();
            }
        }

    }

    void ChangeBar()
    {
        // Each page owns an equal slice of the 0 to 1 bar. With 3 pages the slice is 0.5, so a
        // value of 0.6 gives page 1 and 1.0 gives page 2.
        float value = 1.0f / (mPageCount - 1);
        int page = (int)(mScrollBar.value / value);
        if(page != DiaoXiangUIData.Instance().mCurPage)
        {
            // DIAN_DXG1 marks the current page and DIAN_DXG2 the page being left.
            mPoints[DiaoXiangUIData.Instance().mCurPage].spriteName = "DIAN_DXG2";
            mPoints[page].spriteName = "DIAN_DXG1";
            DiaoXiangUIData.Instance().mCurPage = page;
        }
    }

    void OnEnable()
    {
         // Turning the list manager off and on reruns its OnEnable, which recounts the pages and
         // rebuilds the rows.
         mListManager.enabled = false;
         mListManager.enabled = true;
        mInfo.text = TextIndex.DiaoXiangJiaZhi + DiaoXiangUIData.Instance().GetAllScore();
        if(DiaoXiangUIData.Instance().mCurPage == 0)
        {
            mPoints[0].spriteName = "DIAN_DXG1";
            mScrollView.ResetPosition();
        }
        else
        {
            mPoints[DiaoXiangUIData.Instance().mCurPage].spriteName = "DIAN_DXG1";
            // The bar is placed at the start of the stored page's slice.
            mScrollBar.value = DiaoXiangUIData.Instance().mCurPage * (1.0f / (mPageCount - 1));
        }
    }

    void OnClickPaiHang(GameObject obj)
    {
    }
}
