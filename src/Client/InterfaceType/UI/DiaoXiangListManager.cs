/*
 * Extends UIWrapContent to list pages of venues. OnEnable counts the pages, with four venues to a
 * page. InitGridItemGameObj then makes the content hold MaxSize child rows, cloning the first
 * child where needed, shows one row per page, and calls the base Init with the negative of the
 * last page index. UpdateItem reuses or adds a DiaoXiangGuanParent on each row and fills it with
 * that row's page.
 */
using UnityEngine;

public class DiaoXiangListManager : UIWrapContent
{

    public void InitGridItemGameObj(int InCount)
    {
        // Page rows are placed 880 units apart.
        itemSize = 880;
        int tempSize = MaxSize;
        // There are three cases: exactly MaxSize children, more children than pages, or otherwise
        // topping up to MaxSize.
        if (transform.childCount == tempSize)
        {

            for (int i = 0; i < tempSize; i++)
            {
                // Rows past the page count are hidden; for example, 3 pages show children 0 to 2
                // and hide 3 to 5.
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
            for (int i = 0; i < tempSize; i++)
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
            // The original child count is kept so that each clone's final index can be worked out.
            int _DCount = transform.childCount;
            for (int i = 0; i < transform.childCount; i++)
            {
                if (transform.GetChild(i) != null)
                {
                    transform.GetChild(i).gameObject.SetActive(true);
                }
            }

            // Number of clones needed to reach MaxSize; for example, 2 children with a MaxSize of
            // 6 need 4 clones.
            int tempInCount = tempSize - transform.childCount;
            if (mTemplet == null)
            {
                // The first existing child serves as the template, so at least one child must
                // exist.
                mTemplet = transform.GetChild(0).gameObject;
            }
            for (int i = 0; i < tempInCount; i++)
            {
                GameObject item = Instantiate(mTemplet, mTemplet.transform.position, mTemplet.transform.rotation) as GameObject;
                item.transform.parent = transform;
                item.transform.localPosition = Vector3.zero;
                item.transform.localEulerAngles = Vector3.zero;
                item.transform.localScale = Vector3.one;
                // Clone i becomes child i+_DCount and stays active only if that index is below
                // InCount. For example, with 2 children and 3 pages, clone 0 (child 2) stays on
                // and clones 1 to 3 are hidden.
                if ((i + _DCount + 1) > InCount)
                {
                    item.SetActive(false);
                }
            }
        }
        Init((InCount - 1) * -1);
    }
    private int MaxSize = 6;
    private GameObject mTemplet;
    private int Count;
    void OnEnable()
    {
        // Ceiling of the venue count over four: 9 venues give 3 pages and 8 give 2.
        Count = DiaoXiangDataManager.Instance().GetGuanCount() % 4 != 0 ? DiaoXiangDataManager.Instance().GetGuanCount() / 4 + 1 : DiaoXiangDataManager.Instance().GetGuanCount() / 4;
        InitGridItemGameObj(Count);
    }

    protected override void UpdateItem(Transform item, int index)
    {
        // Rows whose index is at or past the page count are left as they are.
        if (index < Count)
        {
            DiaoXiangGuanParent parent = item.gameObject.GetComponent<DiaoXiangGuanParent>();
            if (parent == null)
            {
                parent = item.gameObject.AddComponent<DiaoXiangGuanParent>();

            }

            parent.Init(index);
        }
    }
}
