/*
 * Builds a grid of award entries for the current PvP award list. InitByData reads the list from
 * PvpUIData2, stores its size in Count, and then resizes the children of this transform to match.
 * When there are too few children it clones the first one, and when there are too many it hides
 * the extras. Each visible child then gets a PvpSimpleAward component, filled from the list entry
 * at the same index.
 */
using UnityEngine;

public class PvpAwardUI : MonoBehaviour
{
   
    int Count = 0;
    int RowCount = 0;
    GameObject mTemplet = null;
    int m_selectIndex = 0;


    public void InitGridItemGameObj(int InCount)
    {
        // This local Count shadows the field and holds the current number of children. The field
        // keeps the award count that UpdateItem checks against.
        int Count = this.transform.childCount;
        if (Count >= InCount)
        {
            for (int i = 0; i < Count; ++i)
            {
                if (i >= InCount)
                {
                    if (this.transform.GetChild(i) != null)
                        this.transform.GetChild(i).gameObject.SetActive(false);
                }
                else if (this.transform.GetChild(i) != null)
                {
                    // Inside this branch i is below InCount, so InCount is at least 1 and the
                    // child is always activated.
                    if (InCount != 0)
                    {
                        this.transform.GetChild(i).gameObject.SetActive(true);
                    }
                    else
                        this.transform.GetChild(i).gameObject.SetActive(false);
                }
            }
        }
        else
        {
            for (int i = 0; i < Count; ++i)
            {
                if (this.transform.GetChild(i) != null)
                    this.transform.GetChild(i).gameObject.SetActive(true);
            }

            // Example: 3 children and 5 awards give num 2, which produces clones named "3" and
            // "4". The first child must exist to serve as the template.
            int num = InCount - Count;
            if (mTemplet == null)
                mTemplet = this.transform.GetChild(0).gameObject;

            for (int i = 0; i < num; ++i)
            {
                GameObject go = Object.Instantiate(mTemplet, mTemplet.transform.position, mTemplet.transform.rotation) as GameObject;

                go.transform.parent = this.transform;
                // Clones are laid out 250 units apart along local x, counting from the first
                // clone.
                go.transform.localPosition = new Vector3(i * 250f, 5f, 0f);
                go.transform.localEulerAngles = Vector3.zero;
                go.transform.localScale = Vector3.one;
                go.name = (Count + i).ToString();

            }
        }

        for (int i = 0; i < InCount; ++i)
        {
            // UpdateItem compares the index with the field Count, so InitByData must set the field
            // before this loop runs.
            UpdateItem(this.transform.GetChild(i), i);
        }

    }

    //通过数据刷新UI
    public void InitByData()
    {
        NList<PvpAwardData> temp = PvpUIData2.Instance().GetCurAwards();
        if (temp != null)
        {
            Count = temp.size;
            InitGridItemGameObj(Count);
        }
    }

    public void UpdateItem(Transform item, int index)
    {
        index = Mathf.Abs(index);
        if (index >= Count)
        {
            item.gameObject.SetActive(false);
            return;
        }
        item.gameObject.SetActive(true);

        PvpSimpleAward _pane = item.GetComponent<PvpSimpleAward>();
        if (_pane == null)
            _pane = item.gameObject.AddComponent<PvpSimpleAward>();
        NList<PvpAwardData> temp = PvpUIData2.Instance().GetCurAwards();
        // m_awardsIndex is passed on as the entry's type, which PvpSimpleAward uses to decide
        // whether the claim status shows.
        _pane.Init(temp[index], PvpUIData2.Instance().m_awardsIndex);
        
    }

}
