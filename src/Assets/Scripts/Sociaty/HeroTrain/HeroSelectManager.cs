/*
 * Builds a scrolling list of heroes that can be picked for an altar, two heroes per row. OnEnable
 * filters the shared hero list against the altar data in SociatyHeroTrainUIData. It counts rows as
 * half the hero count rounded up and passes that to InitGridItemGameObj, which shows, hides or
 * clones child row objects up to a pool of five. The wrap-content base then calls UpdateItem for
 * each row, which fills the row's left and right slots from mList. The owning panel toggles this
 * component off and on, so OnEnable rebuilds mList from current data.
 */
using UnityEngine;
using System.Collections.Generic;

public class HeroSelectManager : UIWrapContent
{

    /// <summary>
    /// Row count computed in OnEnable; UpdateItem ignores any index at or past it.
    /// </summary>
    int Count;
    /// <summary>
    /// First child, cached as the clone source when the pool has to grow.
    /// </summary>
    GameObject mTemplet;

    /// <summary>
    /// Heroes left after filtering, kept in the order of LevelSelectDataManager.m_LevelSelectData.
    /// </summary>
    List<LevelSelectData> mList;

    /// <summary>
    /// Number of row objects the pool is filled up to.
    /// </summary>
    int MaxSize = 5;

    /// <summary>
    /// Makes the first InCount children (at most five) active and the rest inactive. It clones the
    /// first child only when there are fewer than five children and they don't cover InCount, so
    /// that branch needs at least one child to exist.
    /// </summary>
    public void InitGridItemGameObj(int InCount)
    {
        // Row spacing used by the wrap layout.
        itemSize = 100;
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
            // Every existing child is needed, so all are shown and the pool is topped up to five.
            // A clone whose position i + cnt1 is at or past InCount starts hidden. For example, 2
            // children and InCount 3 give clones at positions 2, 3 and 4, and only position 2
            // stays active.
            int cnt1 = transform.childCount;
            for (int i = 0; i < transform.childCount; i++)
            {
                if (transform.GetChild(i) != null)
                {
                    transform.GetChild(i).gameObject.SetActive(true);
                }
            }

            int need = MaxSize - transform.childCount;
            if (mTemplet == null) { mTemplet = transform.GetChild(0).gameObject; }
            for (int i = 0; i < need; i++)
            {
                GameObject item = GameObject.Instantiate(mTemplet, mTemplet.transform.position, mTemplet.transform.rotation) as GameObject;
                item.transform.parent = transform;
                item.transform.localPosition = Vector3.zero;
                item.transform.localEulerAngles = Vector3.zero;
                item.transform.localScale = Vector3.one;
                if (i + cnt1 + 1 > InCount)
                {
                    item.SetActive(false);
                }
            }

        }
        // Passes the last row index, which is -1 when there are no rows.
        Init(InCount - 1);

    }

    void OnEnable()
    {
        if (mList == null)
        {
            mList = new List<LevelSelectData>();
        }
        mList.Clear();
        // mark stays true only when no altar check rejects the hero, and it is reset to true after
        // each hero.
        bool mark = true;
        for (int i = 0; i < LevelSelectDataManager.m_LevelSelectData.Count; i++)
        {
            // Each altar pass first tests whether that altar already holds this hero's m_CaseID.
            // It then tests whether the hero's m_curExp equals the max exp for its level and exp
            // type. Either match rejects the hero and ends the scan.
            for (int j = 0; j < SociatyHeroTrainUIData.Instance().mData.altarItems.Count; j++)
			{
				if (SociatyHeroTrainUIData.Instance().mData.altarItems[j].heroId == LevelSelectDataManager.m_LevelSelectData[i].m_CaseID) 
				{
					mark = false;
					break;
				}
                ActorData data = ActorDataManager.Instance().GetActorData(LevelSelectDataManager.m_LevelSelectData[i].m_ID);
                int maxExp = ActorDataManager.Instance().GetMaxExp(LevelSelectDataManager.m_LevelSelectData[i].GetLevel(), data.m_ExpType);
                if (LevelSelectDataManager.m_LevelSelectData[i].m_curExp == maxExp)
                {
                    mark = false;
                    break;
                }
			}
			if(mark)
			{
				mList.Add(LevelSelectDataManager.m_LevelSelectData[i]);
			}
            mark = true;
        }
        // Two heroes per row, rounded up: 5 heroes give 3 rows, and 4 give 2.
        Count = mList.Count%2 != 0 ? mList.Count / 2 + 1 : mList.Count / 2;
        InitGridItemGameObj(Count);
    }
    /// <summary>
    /// Row index maps to heroes index*2 and index*2+1, and on an odd count the last row's right
    /// slot is closed. The cell component is added the first time the row is used.
    /// </summary>
    protected override void UpdateItem(Transform item, int index)
    {
        if (Count > index)
        {
            HeroSelectParentItem cell = item.gameObject.GetComponent<HeroSelectParentItem>();
            if (cell == null)
            {
                cell = item.gameObject.AddComponent<HeroSelectParentItem>();
            }
            if (mList.Count > index * 2)
            {
                cell.SetLeft(mList[index * 2]);
            }
            if (mList.Count > index * 2 + 1)
            {
                cell.SetRight(mList[index * 2 + 1]);
            }
            else
            {
                cell.SetRightClose();
            }
        }
    }
}
