/*
 * Fills a wrap-content scroll grid with discount rows. On enable it counts the shared discount
 * data list and shows that many child rows, and UpdateItem binds each row to the list entry at its
 * index through a DiscountItem component.
 */
using UnityEngine;

public class DiscountItemManager : UIWrapContent
{
    int Count = 0;
    public void InitGridItemGameObj(int InCount)
    {
        // Fixed spacing between rows of the wrap grid.
        itemSize = 130;
        int retainItem = transform.childCount;
        for (int i = 0; i < transform.childCount; i++)
        {
            Transform childTrans = transform.GetChild(i);
            // Children beyond the data count are hidden. For example, 5 children and 3 entries
            // leave children 3 and 4 inactive.
            if (i < InCount)
                childTrans.gameObject.SetActive(true);
            else
                childTrans.gameObject.SetActive(false);
        }
        // The base Init receives the last valid index, so an empty list passes -1.
        Init(InCount - 1);
    }
    void OnEnable()
    {
        Count = DiscountDatasManager.Instance().DiscountItemDatasList.Count;
        InitGridItemGameObj(Count);
    }
    protected override void UpdateItem(Transform item, int index)
    {
        if (DiscountDatasManager.Instance().DiscountItemDatasList != null)
        {
            DiscountItem list = item.gameObject.GetComponent<DiscountItem>();
            if (null == list)
            {
                // The component is added the first time a row is bound and reused afterwards.
                list = item.gameObject.AddComponent<DiscountItem>();
            }
            // Rows whose index is past the end of the list are skipped and keep whatever they
            // showed before.
            if (DiscountDatasManager.Instance().DiscountItemDatasList.Count > index)
            {
                ActivityPackageManager.Instance.GetPackageInfo(DiscountDatasManager.Instance().DiscountItemDatasList, DiscountDatasManager.Instance().CurrentActiveID, DiscountDatasManager.Instance().DiscountItemDatasList[index].index);
                list.SetInfo(DiscountDatasManager.Instance().DiscountItemDatasList[index]);
            }
        }
    }
}
