/*
 * Keeps at most four row objects under a wrap-content list and fills each row with two heroes from
 * one of two lineup lists in LevelSelectDataManager. InitByData picks the list by selection index,
 * counts its heroes and sizes the pool by rows. UpdateItem re-chooses the list on every call from
 * the stored m_selectIndex, so the two methods must use the same threshold of 2.
 */
using UnityEngine;
using System.Collections.Generic;
public class TeamSelectManager : UIWrapContent {
    private int Count;
    private int RowCount;
    private GameObject mTemplet = null;
    int MaxSize = 4 ;
    /// <summary>
    /// Selection index stored by InitByData; any value above 2 switches both methods to the
    /// second-line list.
    /// </summary>
    int m_selectIndex = 0;
    public void InitGridItemGameObj(int InCount)
    {
        itemSize = 100;

        // With exactly four children, rows below InCount are active and the rest inactive.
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
            // The existing rows suffice, so only indices below both childCount and MaxSize are
            // touched.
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
                // tcc keeps the child count from before cloning, so clone i gets the 1-based
                // position i + tcc + 1. With 1 row and InCount 2, the first clone stays active and
                // the other two are hidden.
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
                    if (i + tcc + 1 > InCount)
                        tmp.SetActive(false);
                }
            }
        }
        // InCount is a row count here, so 3 rows pass 2.
        Init(InCount-1);
    }

    public void InitByData(int _SelectIndex)
    {
        m_selectIndex = _SelectIndex;
        if (_SelectIndex <= 2)
            Count = LevelSelectDataManager.m_LevelSelectData.Count;
        else
            Count = LevelSelectDataManager.m_LevelSecondLineData.Count;

        // Two heroes per row, rounded up: 5 heroes give (5 + 1) / 2 = 3 rows.
        RowCount = (Count + 1) / 2;
        InitGridItemGameObj(RowCount);
    }
    //加载数据
    protected override void UpdateItem(Transform item, int index)
    {
        index = Mathf.Abs(index);
        List<LevelSelectData> t = LevelSelectDataManager.m_LevelSelectData;
        if (m_selectIndex > 2)
        {
            t = LevelSelectDataManager.m_LevelSecondLineData;
        }

        for (int i = 0; i < 2; i++)
        {
            // Slot i of row index holds hero index * 2 + i. Row 2 covers heroes 4 and 5, and with
            // Count 5 slot 1 of that row is hidden.
            int ItemCount = index * 2 + i;

            // Each row must have children named 0 and 1, one for each hero slot.
            Transform trans = item.FindChild(i.ToString());

            if (ItemCount >= Count)
            {
                trans.gameObject.SetActive(false);
                continue;
            }
            trans.gameObject.SetActive(true);

            TeamSelectUI pUI = trans.GetComponent<TeamSelectUI>();
            if (pUI == null)
            {
                pUI = trans.gameObject.AddComponent<TeamSelectUI>();
            }

            LevelSelectData m_Data = t[ItemCount];

            pUI.Init(m_Data);
        }
    }
}
