/**
 * 记录游戏UI适配方案
 * 
 * */
using UnityEngine;

/// <summary>
/// Sizes a UITexture in UIRoot units so the 960x640 artwork covers the whole screen, with extra
/// margin. Mode 1 makes a square instead and skips the effect offset.
/// </summary>
public class TextureFixer : MonoBehaviour
{
    private const float Texture_Width = 960.0f;

    private const float Texture_Height = 640.0f;

    public UIRoot m_uiRoot;
    public UITexture m_Texture;

    public int FixeType = 0; //1: 针对acrossscreen
    private float CurTexture_s;
    private float CurScreen_s;
    private float m_Height_s;
    private float Width_s;
    private float Height_s;
	public float m_ExW = 2f;
	public float m_ExH = 2f;

	//For AcrossScreen Effect Mask
    public Transform _effect;
	public float _effectX = 0.61f;
	public float _effectY = 0.5f;
	
    void Start()
    {
        ScaleTexture(ScaleType.BaseOnMix);
    }
    void ScaleTexture(ScaleType Type)
    {
        // At exactly 960x640 the inspector size is kept.
        if ((Screen.width == 960 && Screen.height == 640))
        {
            return;
        }
        if(m_uiRoot == null)
        {
            m_uiRoot =UIManager.Instance().GetUIRoot().GetComponent<UIRoot>();
        }
        // Converts screen pixels to UI units; for example, activeHeight 640 on a 1080-pixel-high
        // screen gives about 0.593.
        m_Height_s = (float)(m_uiRoot.activeHeight) / (float)Screen.height;


        //针对acrossScreen效果
        if(FixeType == 1)
        {
            Width_s = Screen.width / Texture_Width * m_Height_s;
            Height_s = Screen.height / Texture_Height * m_Height_s;

			// For mode 1 the square side is 1024 times the smaller ratio, plus 1. When the two
			// ratios are equal, neither branch runs and the texture keeps its size.
			if(Width_s < Height_s)
			{
                SetHeighWidth(1024*Width_s + 1, 1024*Width_s + 1);
			}
			else if(Width_s > Height_s)
			{
                SetHeighWidth(1024*Height_s + 1, 1024*Height_s + 1);
			}
            return;
        }

        if (Type == ScaleType.BaseOnWidth)
        {
            SetHeighWidth(Screen.width * m_Height_s, Screen.height * m_Height_s);
        }
        else if (Type == ScaleType.BaseOnMix)
        {
            Width_s = Screen.width / Texture_Width * m_Height_s;
            Height_s = Screen.height / Texture_Height * m_Height_s;

            // Uses the larger ratio so the texture covers the screen and crops the other axis. At
            // 1920x1080 with activeHeight 640, the ratios are 1.185 and 1.0, giving 1137.8 x
            // 758.5, which becomes 1140 x 761 after the margin and rounding up.
            if (Width_s > Height_s)
            {
                SetHeighWidth(Texture_Width * Width_s, Texture_Height * Width_s);
            }
            else if (Width_s < Height_s)
            {
                SetHeighWidth(Texture_Width * Height_s, Texture_Height * Height_s);
            }

            if(_effect != null)
            {
                Vector3 _eScale = _effect.transform.localPosition;
                // Moves the effect by half the texture's growth beyond 960x640, scaled by _effectX
                // and _effectY; it must run after the texture has been resized.
                _eScale.x = (m_Texture.width - 960)*0.5f *_effectX;
                _eScale.y = (m_Texture.height - 640)*0.5f*_effectY;
                _effect.transform.localPosition = _eScale;

            }

        }
    }

    void SetHeighWidth(float m_ScreenWidth, float m_ScreenHeight)
    {
        if (m_Texture == null)
        {
            return;
        }
        // Adds the margin and rounds up, so scaling never leaves a gap at the edge.
        m_Texture.width = Mathf.CeilToInt(m_ScreenWidth + m_ExW);
		m_Texture.height = Mathf.CeilToInt(m_ScreenHeight + m_ExH);
    }
}
