// Stand-in for NGUI's UIRect: the common base of widgets and panels (alpha, parent rect, anchors).
using UnityEngine;

public abstract class UIRect : MonoBehaviour
{
    public enum AnchorUpdate
    {
        OnEnable,
        OnUpdate,
        OnStart,
    }

    // One side of a rect tied to a target transform; it keeps what it is given (nothing is laid out on a screen).
    public class AnchorPoint
    {
        public Transform target;
        public float relative;
        public int absolute;

        public AnchorPoint(float relative)
        {
            this.relative = relative;
        }

        /// <summary>
        /// This ignores relative and the target's rect. NGUI measures from those, in parent space.
        /// </summary>
        public void SetHorizontal(Transform parent, float localPos)
        {
            float origin = (target != null && parent != null) ? target.localPosition.x : 0f;
            absolute = Mathf.RoundToInt(localPos - origin);
        }

        public void SetVertical(Transform parent, float localPos)
        {
            float origin = (target != null && parent != null) ? target.localPosition.y : 0f;
            absolute = Mathf.RoundToInt(localPos - origin);
        }
    }

    public AnchorPoint leftAnchor = new AnchorPoint(0f);
    public AnchorPoint rightAnchor = new AnchorPoint(1f);
    public AnchorPoint bottomAnchor = new AnchorPoint(0f);
    public AnchorPoint topAnchor = new AnchorPoint(1f);
    public AnchorUpdate updateAnchors = AnchorUpdate.OnUpdate;

    public abstract float alpha { get; set; }

    // The nearest UIRect above this one.
    public UIRect parent
    {
        get
        {
            Transform t = transform.parent;
            while (t != null)
            {
                UIRect r = t.GetComponent<UIRect>();
                if (r != null) return r;
                t = t.parent;
            }
            return null;
        }
    }

    public void SetAnchor(Transform t)
    {
        leftAnchor.target = t;
        rightAnchor.target = t;
        bottomAnchor.target = t;
        topAnchor.target = t;
    }
}
