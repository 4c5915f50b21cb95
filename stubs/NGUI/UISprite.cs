// Stand-ins for NGUI's sprite widgets (UIBasicSprite, UISprite, UITexture): they keep the image they name; nothing is drawn.
using UnityEngine;

public abstract class UIBasicSprite : UIWidget
{
    public enum Type
    {
        Simple,
        Sliced,
        Tiled,
        Filled,
        Advanced,
    }

    public enum Flip
    {
        Nothing,
        Horizontally,
        Vertically,
        Both,
    }

    public Type type = Type.Simple;
    public Flip flip = Flip.Nothing;

    float mFillAmount = 1f;
    public float fillAmount
    {
        get { return mFillAmount; }
        set { mFillAmount = Mathf.Clamp01(value); }
    }
}

public class UISprite : UIBasicSprite
{
    public UIAtlas atlas;
    public string spriteName;
}

public class UITexture : UIBasicSprite
{
    public Texture mainTexture;
    public Material material;
}

// Stand-in for NGUI's UIAtlas: a sprite sheet; it holds only what is set on it.
public class UIAtlas : MonoBehaviour
{
    public Material spriteMaterial;
}

// Stand-in for NGUI's UIFont: a bitmap font; it holds only what is set on it.
public class UIFont : MonoBehaviour
{
}
