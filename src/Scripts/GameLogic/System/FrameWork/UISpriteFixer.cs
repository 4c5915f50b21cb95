/*
 * Stretches a UISprite so the 960x640 layout covers the screen, using UIManager's second UI root
 * to convert pixels to UI units. It follows TextureFixer's default mode, taking the larger of the
 * width and height ratios, but has no square mode and no effect offset.
 */
using UnityEngine;

public class UISpriteFixer : MonoBehaviour
{
    private const float Texture_Width = 960.0f;

    private const float Texture_Height = 640.0f;

    private UIRoot m_uiRoot;
    public UISprite m_UISprite;

    private float CurTexture_s;
    private float CurScreen_s;
    private float m_Height_s;
    private float Width_s;
    private float Height_s;
	public float m_ExW = 2f;
	public float m_ExH = 2f;
	
    void Start()
    {
        ScaleTexture(ScaleType.BaseOnMix);
    }
    void ScaleTexture(ScaleType Type)
    {
        if ((Screen.width == 960 && Screen.height == 640))
        {
            return;
        }
        if (m_uiRoot == null)
        {
            m_uiRoot = UIManager.Instance().GetUIRoot2().GetComponent<UIRoot>();
        }
        // The root's active height divided by the screen height gives UI units per pixel.
        m_Height_s = (float)(m_uiRoot.activeHeight) / (float)Screen.height;
        if (Type == ScaleType.BaseOnWidth)
        {
            SetHeighWidth(Screen.width * m_Height_s, Screen.height * m_Height_s);
        }
        else if (Type == ScaleType.BaseOnMix)
        {
            Width_s = Screen.width / Texture_Width * m_Height_s;
            Height_s = Screen.height / Texture_Height * m_Height_s;

            // When the two ratios are equal, no branch runs and the sprite keeps its size.
            if (Width_s > Height_s)
            {
                SetHeighWidth(Texture_Width * Width_s, Texture_Height * Width_s);
            }
            else if (Width_s < Height_s)
            {
                SetHeighWidth(Texture_Width * Height_s, Texture_Height * Height_s);
            }
        }
    }

    void SetHeighWidth(float m_ScreenWidth, float m_ScreenHeight)
    {
        if (m_UISprite == null)
        {
            return;
        }
        // Adds the margin and rounds up, so the sprite never ends just short of the screen edge.
        m_UISprite.width = Mathf.CeilToInt(m_ScreenWidth + m_ExW);
		m_UISprite.height = Mathf.CeilToInt(m_ScreenHeight + m_ExH);
    }
}
