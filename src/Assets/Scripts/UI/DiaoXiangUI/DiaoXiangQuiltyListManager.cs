/*
 * Keeps a pooled list of eight rows under an NGUI UIWrapContent for the quality tiers. OnEnable
 * reads the tier count, and InitGridItemGameObj makes sure up to MaxSize children exist, cloning
 * the first child when fewer are present. It activates only the first InCount rows and then calls
 * Init. The wrap content then calls UpdateItem for each shown row, which attaches a
 * DiaoXiangQuilityItem if missing and initialises it with the row index.
 */
using UnityEngine;

public class DiaoXiangQuiltyListManager : UIWrapContent
{
    private int Count;

    GameObject  mTemplet;

    private int MaxSize = 8;

    public void InitGridItemGameObj(int InCount)
    {
        // itemSize is the NGUI spacing between rows, so rows sit 75 units apart.
        itemSize = 75;

        if (this.transform.childCount == MaxSize)
        {
            for (int i = 0, count = MaxSize; i < count; i++)
            {
                if (InCount <= i)
                {
                    this.transform.GetChild(i).gameObject.SetActive(false);
                }
                else
                {
                    this.transform.GetChild(i).gameObject.SetActive(true);
                }
            }
        }
        else if (this.transform.childCount > InCount)
        {
            for (int i = 0, count = MaxSize; i < count; i++)
            {
                if (i >= this.transform.childCount)
                    break;

                if (i >= InCount)
                {
                    if (this.transform.GetChild(i) != null)
                    {
                        this.transform.GetChild(i).gameObject.SetActive(false);
                    }
                }
                else
                {
                    if (this.transform.GetChild(i) != null)
                    {
                        if (InCount != 0)
                        {
                            this.transform.GetChild(i).gameObject.SetActive(true);
                        }
                        else
                        {
                            this.transform.GetChild(i).gameObject.SetActive(false);
                        }
                    }
                }
            }
        }
        else
        {
            // c is the child count before cloning, and clone i lands at position c + i, so it
            // stays active only while c + i + 1 <= InCount; e.g. c = 3 and InCount = 5 keep clones
            // 0 and 1 active and hide the rest.
            int c = this.transform.childCount;
            for (int i = 0; i < this.transform.childCount; i++)
            {
                if (this.transform.GetChild(i) != null)
                {
                    this.transform.GetChild(i).gameObject.SetActive(true);
                }
            }
            int needcount = MaxSize - this.transform.childCount;

            // The first existing child is the clone source, so at least one child must already
            // exist here.
            if (mTemplet == null)
            {
                mTemplet = this.transform.GetChild(0).gameObject;
            }


            for (int i = 0; i < needcount; i++)
            {
                GameObject obj = GameObject.Instantiate(mTemplet, mTemplet.transform.position, mTemplet.transform.rotation) as GameObject;
                obj.transform.parent = this.transform;
                obj.transform.localPosition = Vector3.zero;
                obj.transform.localEulerAngles = Vector3.zero;
                obj.transform.localScale = Vector3.one;
                if (i + c + 1 > InCount)
                    obj.SetActive(false);
            }
        }

        

        // Passes the negated last index, e.g. eight tiers give -7.
        Init((InCount-1) * -1);
    }

    void OnEnable()
    {
        Count = DiaoXiangDataManager.Instance().GetDiaoXiangQualityCount();
        InitGridItemGameObj(Count);
    }

    protected override void UpdateItem(Transform item, int index)
    {
        // Rows at or past Count are left as they are.
        if (index < Count)
        {
            DiaoXiangQuilityItem effectItem = item.gameObject.GetComponent<DiaoXiangQuilityItem>();
            if (effectItem == null)
            {
                effectItem = item.gameObject.AddComponent<DiaoXiangQuilityItem>();
            }
            effectItem.Init(index);
        }
    }
}
