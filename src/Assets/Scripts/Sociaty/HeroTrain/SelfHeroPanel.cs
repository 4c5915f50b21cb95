/*
 * Main hero-training panel and the list of the player's altars. SelfHeroPanel wires a button that
 * requests proto 1902, and on each show it rebuilds the list, rewinds its scroll view and replays
 * its tween. SelfHeroManager reads the stored proto 1900 altar list and lays it out two altars per
 * row, in a pool of at most five row objects spaced 120 apart. It hands each row index to a
 * HeroSpeedMainItemParent, which fills the row.
 */
using UnityEngine;

public class SelfHeroPanel : MonoBehaviour
{
    UIScrollView mScrollView;
    SelfHeroManager mManager;
    TweenScale m_TweenScale;
    void Awake()
    {
        // This button only sends proto 1902; nothing in this class changes panels.
        transform.FindChild("Button/ButtonBG").gameObject.AddComponent<UIEventListener>().onClick = OnClickYingDi;
        mScrollView = transform.FindChild("MemberList").GetComponent<UIScrollView>();
        // The manager sits on the Table child of the scroll view found just above.
        mManager = mScrollView.gameObject.transform.FindChild("Table").gameObject.AddComponent<SelfHeroManager>();

        m_TweenScale = transform.GetComponent<TweenScale>();
    }
    void OnEnable()
    {
        // Toggling makes SelfHeroManager.OnEnable run again, so the rows reflect current altar
        // data.
        mManager.enabled = false;
        mManager.enabled = true;
        mScrollView.ResetPosition();

        if (m_TweenScale != null)
        {
            m_TweenScale.enabled = true;
            m_TweenScale.ResetToBeginning();
        }
    }
    void OnClickYingDi(GameObject obj)
    {
        MessageSendManager.Instance().SendProto1902();
    }
}
/// <summary>
/// Pool of row objects over the altar list. It follows the same sizing rules as HeroSelectManager
/// but with wider row spacing.
/// </summary>
public class SelfHeroManager : UIWrapContent
{
    int Count;
    GameObject mTemplet;
    int MaxSize = 5;

    /// <summary>
    /// Shows the first InCount children of a pool capped at five, cloning the first child only when
    /// fewer than five exist and InCount is not already covered. For example, 4 children and
    /// InCount 2 take the middle branch, leaving children 0 and 1 active.
    /// </summary>
    public void InitGridItemGameObj(int InCount)
    {
        itemSize = 120;
        if (transform.childCount == MaxSize)
        {
            for (int i = 0, imax = MaxSize; i < imax; i++)
            {
                if (InCount <= i)
                {
                    transform.GetChild(i).gameObject.SetActive(false);
                }
                else
                {
                    transform.GetChild(i).gameObject.SetActive(true);
                }
            }
        }
        else if (transform.childCount > InCount)
        {
            for (int i = 0, imax = MaxSize; i < imax; i++)
            {
                if (i >= transform.childCount) { break; }
                if (i >= InCount)
                {
                    if (transform.GetChild(i) != null)
                    {
                        transform.GetChild(i).gameObject.SetActive(false);
                    }
                }
                else
                {
                    if (transform.GetChild(i) != null)
                    {
                        if (InCount != 0)
                        {
                            transform.GetChild(i).gameObject.SetActive(true);
                        }
                        else
                        {
                            transform.GetChild(i).gameObject.SetActive(false);
                        }
                    }
                }
            }
        }
        else
        {
            int cnt1 = transform.childCount;
            for (int i = 0; i < transform.childCount; i++)
            {
                if (transform.GetChild(i) != null)
                {
                    transform.GetChild(i).gameObject.SetActive(true);
                }
            }

            int need = MaxSize - transform.childCount;
            // The clone source is the first child, cached for later calls.
            if (mTemplet == null) { mTemplet = transform.GetChild(0).gameObject; }
            for (int i = 0; i < need; i++)
            {
                GameObject item = GameObject.Instantiate(mTemplet, mTemplet.transform.position, mTemplet.transform.rotation) as GameObject;
                item.transform.parent = transform;
                item.transform.localPosition = Vector3.zero;
                item.transform.localEulerAngles = Vector3.zero;
                item.transform.localScale = Vector3.one;
                // Clones at positions at or past InCount start hidden.
                if (i + cnt1 + 1 > InCount)
                {
                    item.SetActive(false);
                }
            }

        }
        Init(InCount - 1);

    }

    void OnEnable()
    {
        // Two altars per row, rounded up: 3 altars give 2 rows, and 0 give 0.
        Count = SociatyHeroTrainUIData.Instance().mData.altarItems.Count % 2 != 0 ? SociatyHeroTrainUIData.Instance().mData.altarItems.Count / 2 + 1 : SociatyHeroTrainUIData.Instance().mData.altarItems.Count / 2;
        InitGridItemGameObj(Count);
    }
    /// <summary>
    /// Each row forwards its index, and the cell component is created the first time the row is
    /// used.
    /// </summary>
    protected override void UpdateItem(Transform item, int index)
    {
        HeroSpeedMainItemParent cell = item.gameObject.GetComponent<HeroSpeedMainItemParent>();
        if (cell == null)
        {
            cell = item.gameObject.AddComponent<HeroSpeedMainItemParent>();
        }
        cell.Init(index);
    }
}
