/*
 * Re-lays out the active children in sibling order along the parent scroll view's direction.
 */
using UnityEngine;

/// <summary>
/// 活动图标列表的循环内容 (UIWrapContent), 可按滚动方向把子物体重新排好
/// </summary>
public class NGUIWrapContent : UIWrapContent
{
    /// <summary>
    /// 把激活的子物体按原来的先后, 沿滚动方向每隔 itemSize 排开
    /// </summary>
    public void SortBasedOnScrollMovement()
    {
        UIScrollView sv = NGUITools.FindInParents<UIScrollView>(gameObject);
        bool horizontal = sv != null && sv.movement == UIScrollView.Movement.Horizontal;
        int index = 0;
        for (int i = 0; i < transform.childCount; i++)
        {
            Transform child = transform.GetChild(i);
            if (!child.gameObject.activeSelf)
            {
                continue;
            }
            // With itemSize 100, the third active child goes to x 200 if horizontal, else y −200;
            // inactive children take no slot, and with no scroll view the layout is vertical.
            child.localPosition = horizontal ? new Vector3(index * itemSize, 0f, 0f) : new Vector3(0f, -index * itemSize, 0f);
            index++;
        }
    }
}
