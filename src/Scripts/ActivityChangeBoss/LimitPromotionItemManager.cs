/*
 * Recycled list of limited-sale rows built on UIWrapContent. On enable it shows as many child rows
 * as GoodsConfigList has entries, hides the rest, sets the row size to 100, and calls Init with
 * the last index. UpdateItem fills each row by index from GoodsConfigList2.
 */
using UnityEngine;

public class LimitPromotionItemManager : UIWrapContent 
{
    private int Count;//限时抢购Item数量

    /// <summary>
    /// 初始化
    /// </summary>
    /// <param name="InCount"></param>
    public void InitGridItemGameObj(int InCount)
    {
        itemSize = 100;

        for (int i = 0, imax = transform.childCount; i < imax; ++i)
        {
            Transform t = transform.GetChild(i);
            if (i < InCount)
            {
                t.gameObject.SetActive(true);
            }
            else
            {
                t.gameObject.SetActive(false);
            }
        }

        // Init receives the last index, so an empty list passes -1.
        Init(InCount - 1);
    }

    void OnEnable()
    {
        // The row count comes from GoodsConfigList while the rows are filled from
        // GoodsConfigList2. The index check in UpdateItem leaves rows past the end of the second
        // list unfilled.
        Count = LimitPromotionDatasManager.Instance().GoodsConfigList.Count;
        InitGridItemGameObj(Count);  
    }

    /// <summary>
    /// 更新子级
    /// </summary>
    /// <param name="item"></param>
    /// <param name="index"></param>
    protected override void UpdateItem(Transform item, int index)
    {
        if (LimitPromotionDatasManager.Instance().GoodsConfigList2 != null)
        {
            LimitPromotionItem items = item.gameObject.GetComponent<LimitPromotionItem>();

            if (items == null)
            {
                // Adds the row script when the child object lacks it, so any child under this
                // object can serve as a row.
                items = item.gameObject.AddComponent<LimitPromotionItem>() as LimitPromotionItem;
            }

            if (index < LimitPromotionDatasManager.Instance().GoodsConfigList2.Count)
            {
                items.SetInfo(LimitPromotionDatasManager.Instance().GoodsConfigList2[index]);
            }
        }
    }
}
