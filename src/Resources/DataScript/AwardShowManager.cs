/*
 * Keeps a pool of at most four row objects under a UIWrapContent and binds each visible row to an
 * entry of PvpBestUIData's reward list. InitByData stores the reward count in Count and calls
 * InitGridItemGameObj, which shows, hides or clones children before calling the wrap content's
 * Init. UpdateItem then binds a row to the reward at its index, together with the reward before
 * it. The award response must already have filled m_ReWards, which starts null.
 */
using pvp_group;
using user_login;
using UnityEngine;

public class AwardShowManager : UIWrapContent
{
    private int Count = 0;              // 总共得物品数量  
    private int RowCount = 0;           // 每行得数量  
    private GameObject mTemplet;
    private int m_selectIndex;
    /// <summary>
    /// Pool size: the grow branch clones children only up to this many, and the other two branches
    /// touch at most this many.
    /// </summary>
    private int MaxSize = 4;
    public void InitGridItemGameObj(int InCount)
    {
        itemSize = 90;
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
        else if (transform.childCount >= InCount)
        {
            // The loop stops at the smaller of MaxSize and childCount; children from index InCount
            // on are hidden and the earlier ones are shown.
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
                else if (transform.GetChild(i) != null)
                {
                    if (InCount != 0)
                        transform.GetChild(i).gameObject.SetActive(true);
                    else
                        transform.GetChild(i).gameObject.SetActive(false);
                }
            }
        }
        else
        {
            // Grow branch: all existing children are shown, then clones of the first child fill
            // the pool up to MaxSize.
            int olde = transform.childCount;
            for (int i = 0; i < transform.childCount; i++)
            {
                if (transform.GetChild(i) != null)
                {
                    transform.GetChild(i).gameObject.SetActive(true);
                }
            }

            //算出需要增加得数量  
            int addcount = MaxSize - transform.childCount;
            //处理位置  
            if (mTemplet == null)
            {
                // The template is the first child, cached on first growth, so this branch needs at
                // least one child.
                mTemplet = transform.GetChild(0).gameObject;
            }

            for (int i = 0; i < addcount; i++)
            {
                GameObject _go = GameObject.Instantiate(mTemplet, mTemplet.transform.position, mTemplet.transform.rotation) as GameObject;
                _go.transform.parent = transform;
                _go.transform.localPosition = Vector3.zero;
                _go.transform.localEulerAngles = Vector3.zero;
                _go.transform.localScale = Vector3.one;
                // Clone i becomes child index olde + i and stays visible only below InCount: with
                // 2 children and InCount 3, clone 0 (index 2) shows and clone 1 (index 3) is
                // hidden.
                if (i + olde + 1 > InCount)
                {
                    _go.SetActive(false);
                }
            }
        }
        // When called from InitByData, InCount - 1 is the last valid index into m_ReWards.
        Init(InCount - 1);
    }

    public void InitByData()
    {
        Count = PvpBestUIData.Instance().m_ReWards.Count;
        InitGridItemGameObj(Count);
    }

    override protected void UpdateItem(Transform item, int index)
    {
        index = Mathf.Abs(index);
        if (index >= Count)
        {
            item.gameObject.SetActive(false);
            return;
        }
        else
        {
            item.gameObject.SetActive(true);
            AwardShowUI ShowItemUI = item.GetComponent<AwardShowUI>();
            if (ShowItemUI == null)
            {
                ShowItemUI = item.gameObject.AddComponent<AwardShowUI>();
            }

            PvpGroupRewardInfoItem itemdata = PvpBestUIData.Instance().m_ReWards[index];
            // The first reward has no predecessor, so its row shows only its own rank; later rows
            // get the previous entry so they can show a rank range.
            if (index == 0)
                ShowItemUI.Init(itemdata, null);
            else
                ShowItemUI.Init(itemdata, PvpBestUIData.Instance().m_ReWards[index - 1]);
        }
    }
}
