/*
 * Lays out the rank list held in m_HaoRankList as a pool of at most four recycled rows with a
 * 100-unit item size. InitByData sizes the pool from the list length, and InitGridItemGameObj
 * activates, hides or clones rows to match before calling Init with the last index. UpdateItem
 * binds each row to a HongBaoRankUI and passes the entry together with its index, which that view
 * turns into the displayed rank.
 */
using UnityEngine;
using guildlucky;

public class HongBaoRankManager : UIWrapContent
{
    int Count;
    int RowCount;

    GameObject mTemplet;
    int MaxSize = 4;

    public void InitGridItemGameObj(int InCount)
    {
        itemSize = 100;
        // With exactly four children, each row is shown only when its index is below InCount, so
        // InCount 6 shows all four.
        if (transform.childCount == MaxSize)
        {
            for (int i = 0, imax = MaxSize; i < imax; ++i)
            {
                if (i < InCount)
                {
                    transform.GetChild(i).gameObject.SetActive(true);
                }
                else
                {
                    transform.GetChild(i).gameObject.SetActive(false);
                }
            }
        }
        else if (transform.childCount >= InCount)
        {
            // Fewer than four rows but enough for every entry: rows from InCount up are hidden, so
            // three rows and InCount 1 leave only row 0 visible. Rows past index 3 are not
            // visited.
            for (int i = 0, imax = MaxSize; i < imax; ++i)
            {
                if (i >= transform.childCount)
                    break;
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
            // Not enough rows: all existing rows are shown first, and tmpChildCount remembers how
            // many there were before cloning begins.
            int tmpChildCount = transform.childCount;
            for (int j = 0; j < transform.childCount; ++j)
            {
                if (transform.GetChild(j) != null)
                {
                    transform.GetChild(j).gameObject.SetActive(true);
                }
            }

            // Clones top the pool up to MaxSize; when there are already more than four children
            // this is negative and no clone is made.
            int tmpCount = MaxSize - transform.childCount;
            if (mTemplet == null)
            {
                // Child 0 becomes the template, so the method needs at least one row in the
                // hierarchy.
                mTemplet = transform.GetChild(0).gameObject;
            }
            for (int i = 0; i < tmpCount; ++i)
            {
                GameObject go = UnityEngine.Object.Instantiate(mTemplet, mTemplet.transform.position, mTemplet.transform.rotation) as GameObject;
                go.transform.parent = transform;
                go.transform.localPosition = Vector3.zero;
                go.transform.localEulerAngles = Vector3.zero;
                go.transform.localScale = Vector3.one;

                // Hides a clone whose slot i + tmpChildCount has no entry; two rows and InCount 3
                // give clones in slots 2 and 3, and only slot 3 hides.
                if (i + tmpChildCount + 1 > InCount)
                {
                    go.SetActive(false);
                }
            }
        }
        Init(InCount - 1);
    }

    public void InitByData()
    {
        int count = SocialRedPackUIData.Instance().m_HaoRankList.Count;
        InitGridItemGameObj(count);
    }

    protected override void UpdateItem(Transform item, int index)
    {
        // Negative indexes are mirrored, and an index past the list end returns before any view is
        // added or changed.
        index = Mathf.Abs(index);
        HongBaoRankUI curUI = item.GetComponent<HongBaoRankUI>();
        guildlucky.LuckyRankInfoItem TargsData = null;
        if (index >= SocialRedPackUIData.Instance().m_HaoRankList.Count)
        {
            return;
        }
        TargsData = SocialRedPackUIData.Instance().m_HaoRankList[index];
        
        if (curUI == null)
        {
            curUI = item.gameObject.AddComponent<HongBaoRankUI>();
        }
        curUI.Init(TargsData, index);
    }
}
