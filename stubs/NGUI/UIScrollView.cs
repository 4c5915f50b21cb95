// Stand-ins for NGUI's scrolling parts (UIScrollView, UIDragScrollView, UIWrapContent, UICenterOnChild, SpringPanel):
// a scroll view moves its panel's content and clip offset together; a wrap content fills its few children with the items in view.
using System.Collections.Generic;
using UnityEngine;

public class UIScrollView : MonoBehaviour
{
    public enum Movement
    {
        Horizontal,
        Vertical,
    }

    public Movement movement = Movement.Vertical;
    public UIWidget.Pivot contentPivot = UIWidget.Pivot.TopLeft;
    public UIProgressBar horizontalScrollBar;
    Vector3 mMoved;

    // Bounds of the widgets under the scroll view, in its local space.
    public Bounds bounds
    {
        get { return NGUIMath.CalculateRelativeBounds(transform, transform); }
    }

    internal UIPanel panel
    {
        get { return GetComponent<UIPanel>(); }
    }

    // Moves the content (and the panel's clip region the opposite way) by `relative`.
    public void MoveRelative(Vector3 relative)
    {
        transform.localPosition = transform.localPosition + relative;
        UIPanel p = panel;
        if (p != null) p.clipOffset = p.clipOffset - new Vector2(relative.x, relative.y);
        mMoved = mMoved + relative;
    }

    // Back to where the content started.
    public void ResetPosition()
    {
        if (mMoved != Vector3.zero) MoveRelative(-mMoved);
        mMoved = Vector3.zero;
    }

    public void InvalidateBounds() { }
}

public class UIDragScrollView : MonoBehaviour
{
    public UIScrollView scrollView;
}

public class UIWrapContent : MonoBehaviour
{
    public int itemSize = 100;
    int mCount;
    int mFirst = -1;
    bool mInited;
    float mBase;

    // This game's own entry: the items run from index 0 to |last|; the active children show the ones in view, laid out
    // itemSize apart along the scroll view's direction, and each gets UpdateItem(child, its item index).
    public void Init(int last)
    {
        mCount = Mathf.Abs(last) + 1;
        mInited = true;
        mFirst = -1;
        mBase = ScrollOffset();
        WrapContent();
    }

    protected virtual void UpdateItem(Transform item, int index) { }

    void LateUpdate()
    {
        if (mInited) WrapContent();
    }

    bool Horizontal()
    {
        UIScrollView sv = NGUITools.FindInParents<UIScrollView>(gameObject);
        return sv != null && sv.movement == UIScrollView.Movement.Horizontal;
    }

    float ScrollOffset()
    {
        UIScrollView sv = NGUITools.FindInParents<UIScrollView>(gameObject);
        UIPanel p = sv != null ? sv.panel : null;
        if (p == null) return 0f;
        return sv.movement == UIScrollView.Movement.Horizontal ? p.clipOffset.x : -p.clipOffset.y;
    }

    // Re-fills the active children if the view has scrolled to other items (either way along the list).
    public void WrapContent()
    {
        if (!mInited || itemSize <= 0) return;
        List<Transform> children = new List<Transform>();
        for (int i = 0; i < transform.childCount; i++)
        {
            Transform t = transform.GetChild(i);
            if (t.gameObject.activeSelf) children.Add(t);
        }
        int n = children.Count;
        if (n == 0) return;
        float offset = Mathf.Abs(ScrollOffset() - mBase);
        int first = Mathf.FloorToInt(offset / itemSize);
        first = Mathf.Clamp(first, 0, Mathf.Max(0, mCount - n));
        if (first == mFirst) return;
        mFirst = first;
        bool horizontal = Horizontal();
        for (int k = 0; k < n; k++)
        {
            Transform child = children[k];
            int index = first + k;
            child.localPosition = horizontal ? new Vector3(index * itemSize, 0f, 0f) : new Vector3(0f, -index * itemSize, 0f);
            if (index < mCount) UpdateItem(child, index);
        }
    }
}

public class UICenterOnChild : MonoBehaviour
{
    // Scrolls so the child nearest the middle of the view sits in the middle.
    public void Recenter()
    {
        UIScrollView sv = NGUITools.FindInParents<UIScrollView>(gameObject);
        if (sv == null) return;
        UIPanel p = sv.panel;
        Vector3 center = Vector3.zero;
        if (p != null) center = new Vector3(p.baseClipRegion.x + p.clipOffset.x, p.baseClipRegion.y + p.clipOffset.y, 0f);
        Transform nearest = null;
        float best = float.MaxValue;
        Vector3 bestPos = Vector3.zero;
        for (int i = 0; i < transform.childCount; i++)
        {
            Transform child = transform.GetChild(i);
            if (!child.gameObject.activeInHierarchy) continue;
            Vector3 pos = sv.transform.InverseTransformPoint(child.position);
            float d = (pos - center).sqrMagnitude;
            if (d < best)
            {
                best = d;
                nearest = child;
                bestPos = pos;
            }
        }
        if (nearest == null) return;
        Vector3 move = center - bestPos;
        if (sv.movement == UIScrollView.Movement.Horizontal) move.y = 0f;
        else move.x = 0f;
        move.z = 0f;
        sv.MoveRelative(move);
    }
}

public class SpringPanel : MonoBehaviour
{
    public Vector3 target;
    public float strength = 10f;

    // Eases the panel's position to `target`, keeping its clip offset on the same view.
    void Update()
    {
        Vector3 before = transform.localPosition;
        Vector3 after = before + (target - before) * Mathf.Clamp01(strength * Time.deltaTime);
        bool done = (target - after).sqrMagnitude < 0.0001f;
        if (done) after = target;
        transform.localPosition = after;
        UIPanel p = GetComponent<UIPanel>();
        Vector3 moved = after - before;
        if (p != null) p.clipOffset = p.clipOffset - new Vector2(moved.x, moved.y);
        if (done) enabled = false;
    }
}
