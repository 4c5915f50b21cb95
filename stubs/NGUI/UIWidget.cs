// Stand-in for NGUI's UIWidget: a drawable rectangle that keeps its colour, alpha, size, depth and pivot.
using UnityEngine;

public class UIWidget : UIRect
{
    public enum Pivot
    {
        TopLeft,
        Top,
        TopRight,
        Left,
        Center,
        Right,
        BottomLeft,
        Bottom,
        BottomRight,
    }

    public Color color = Color.white;
    public Pivot pivot = Pivot.Center;
    public int width = 100;
    public int height = 100;
    public int depth;

    public override float alpha
    {
        get { return color.a; }
        set { color.a = Mathf.Clamp01(value); }
    }

    public void SetDimensions(int w, int h)
    {
        width = w;
        height = h;
    }

    // Sizes come from art that is not shipped: the widget keeps the size it has.
    public virtual void MakePixelPerfect() { }

    public virtual void MarkAsChanged() { }

    // Local bounds of the rectangle, placed by its pivot.
    public Bounds CalculateBounds()
    {
        float px = 0.5f, py = 0.5f;
        switch (pivot)
        {
            case Pivot.TopLeft: px = 0f; py = 1f; break;
            case Pivot.Top: py = 1f; break;
            case Pivot.TopRight: px = 1f; py = 1f; break;
            case Pivot.Left: px = 0f; break;
            case Pivot.Right: px = 1f; break;
            case Pivot.BottomLeft: px = 0f; py = 0f; break;
            case Pivot.Bottom: py = 0f; break;
            case Pivot.BottomRight: px = 1f; py = 0f; break;
        }
        Vector3 center = new Vector3((0.5f - px) * width, (0.5f - py) * height, 0f);
        return new Bounds(center, new Vector3(width, height, 0f));
    }
}
