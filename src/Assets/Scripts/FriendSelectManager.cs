/*
 * Keeps a pool of at most four row objects under a wrap-content list and fills them from the team
 * UI's friend list. InitByData reads the friend count into Count and shapes the pool. UpdateItem
 * then binds each visible row to the friend at its index, adding a FriendSelectUI component the
 * first time a row needs one. Count is only refreshed by InitByData, so InitByData has to run
 * before rows are updated.
 */
using UnityEngine;
using social;
public class FriendSelectManager : UIWrapContent
{
    private int Count;
    private int RowCount;
    /// <summary>
    /// First child, cached as the template that is cloned when the pool has too few rows.
    /// </summary>
    private GameObject mTemplet;
    private int m_selectIndex = 0;
    /// <summary>
    /// Upper limit on the row objects InitGridItemGameObj keeps under this transform.
    /// </summary>
    int MaxSize = 4;
    public void InitGridItemGameObj(int InCount)
    {
        itemSize = 100;

        // Full pool: the first InCount rows are shown and the rest hidden, so InCount 2 shows rows
        // 0 and 1.
        if (transform.childCount == MaxSize)
        {
            for (int i = 0, imax = MaxSize; i < imax; ++i)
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
        else
        {
            // Enough rows already exist. The loop stops at the smaller of childCount and MaxSize,
            // showing indices below InCount and hiding the others.
            if (transform.childCount >= InCount)
            {
                for (int i = 0, imax = MaxSize; i < imax; ++i)
                {
                    if (i >= transform.childCount)
                    {
                        break;
                    }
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
                // Too few rows: every existing row is shown, then the first child is cloned until
                // the pool reaches MaxSize.
                int tcc = transform.childCount;
                for (int i = 0; i < transform.childCount; ++i)
                {
                    if (transform.GetChild(i) != null)
                    {
                        transform.GetChild(i).gameObject.SetActive(true);
                    }
                }
                int tCut = MaxSize - transform.childCount;
                if (mTemplet == null)
                {
                    mTemplet = transform.GetChild(0).gameObject;
                }
                for (int i = 0; i < tCut; i++)
                {
                    GameObject tmp = Instantiate(mTemplet, mTemplet.transform.position, mTemplet.transform.rotation) as GameObject;
                    tmp.transform.parent = transform;
                    tmp.transform.localPosition = Vector3.zero;
                    tmp.transform.localEulerAngles = Vector3.zero;
                    tmp.transform.localScale = Vector3.one;
                    // i + tcc + 1 is the clone's 1-based position. With 2 existing rows and
                    // InCount 3, the clones sit at positions 3 (kept active) and 4 (hidden).
                    if (i + tcc + 1 > InCount)
                        tmp.SetActive(false);
                }
            }
        }
        // Runs only after the pool has been shaped; an empty friend list passes -1.
        Init(InCount - 1);
    }

    public void InitByData()
    {
        Count = TeamUIData.Instance().m_FriendList.Count;
        InitGridItemGameObj(Count);
    }
    //加载数据
    protected override void UpdateItem(Transform item, int index)
    {
        // Folded to a non-negative index, so -2 reads friend 2.
        index = Mathf.Abs(index);

        // Rows past the end of the friend list are hidden rather than bound.
        if (index >= Count)
        {
            item.gameObject.SetActive(false);
            return;
        }
        item.gameObject.SetActive(true);

        FriendSelectUI pUI = item.GetComponent<FriendSelectUI>();
        if (pUI == null)
        {
            pUI = item.gameObject.AddComponent<FriendSelectUI>();
        }

        SocialFriendSimpleItem m_fData = TeamUIData.Instance().m_FriendList[index];
        pUI.Init(m_fData);
    }

}
