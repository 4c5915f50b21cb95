// Stand-in for NGUI's UIPanel: groups widgets; keeps its alpha, depth and clipping region (nothing is drawn).
using UnityEngine;

public class UIPanel : UIRect
{
    float mAlpha = 1f;
    public int depth;
    public UIDrawCall.Clipping clipping = UIDrawCall.Clipping.None;
    public Vector2 clipOffset;
    public Vector4 baseClipRegion = new Vector4(0f, 0f, 300f, 200f);
    public Vector2 clipSoftness = new Vector2(4f, 4f);

    public float height
    {
        get { return baseClipRegion.w; }
    }

    // Sets the clip region from its lower-left corner and size.
    public void SetRect(float x, float y, float width, float height)
    {
        baseClipRegion = new Vector4(x + width * 0.5f, y + height * 0.5f, width, height);
    }

    public override float alpha
    {
        get { return mAlpha; }
        set { mAlpha = Mathf.Clamp01(value); }
    }

    // Size of the visible area: the clip region when clipping, else the UI root's screen.
    public Vector2 GetViewSize()
    {
        if (clipping != UIDrawCall.Clipping.None)
            return new Vector2(baseClipRegion.z, baseClipRegion.w);
        UIRoot root = NGUITools.FindInParents<UIRoot>(gameObject);
        float h = root != null ? root.activeHeight : Screen.height;
        float w = Screen.height > 0 ? h * Screen.width / Screen.height : h;
        return new Vector2(w, h);
    }

    public void Refresh() { }
}

// Stand-in for NGUI's UIDrawCall: only its clipping/shader modes are used (this game adds its own grey and flash modes).
public class UIDrawCall : MonoBehaviour
{
    public enum Clipping
    {
        None = 0,
        NORMAL_WITH_BG = 1,
        BuildGrey = 2,
        GRAYHeroTrail = 3,
        GRAYHeroTrail_WITH_BG = 4,
        GrayLightColor = 5,
        GRAYCOLOR = 6,
        LightAnimate = 7,
        ScaleAnimate = 8,
        WhiteFlash = 9,
        WhiteFlash3 = 10,
        WhiteFlash5 = 11,
    }
}

// Stand-in for NGUI's UIRoot: the top of the UI; keeps the virtual screen size it scales to, and scales its object so
// that one unit under it is one pixel of that screen as its camera (orthographic, of size 1) shows it.
public class UIRoot : MonoBehaviour
{
    public int manualWidth = 1280;
    public int manualHeight = 720;

    void Awake()
    {
        float s = 2f / activeHeight;
        transform.localScale = new Vector3(s, s, s);
    }

    public int activeHeight
    {
        get { return manualHeight; }
    }
}
