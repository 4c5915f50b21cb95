/*
 * Eases the alpha of this object's UISprite toward a target each frame. StartAlphaControl must run
 * first: it sets the start value, target and speed, fetches the sprite and zeroes its alpha.
 * Update then moves the value toward the target and turns the component off once it is within
 * 0.002 of it.
 */
using UnityEngine;

public class UIAlphaControl : MonoBehaviour 
{
	private float m_EndAlphaValue;		// 结束alpha值
	private float m_Speed;				// 改变速度

	private float m_CurAlphaValue;		// 控件当前alpha值
	private UISprite m_ControlObj;		// 改变对象
	private float EqualsRange = 0.002f;	// 浮点型判断范围阈值

	private Color m_Color;				// 颜色
													
	public void StartAlphaControl(float InitAlphaValue, float EndAlphaValue, float Speed)
	{
		m_CurAlphaValue = InitAlphaValue;							// 初始alpha值
		m_EndAlphaValue = EndAlphaValue;							// 结束alpha值
		m_Speed = Speed;											// 变化速度

		m_ControlObj = transform.GetComponent<UISprite>();
		m_ControlObj.alpha = 0f;
	}

	// 清空实例调用
	public void ClearAlphaControl()
	{
		m_ControlObj = transform.GetComponent<UISprite>();

		if(m_ControlObj != null)
		{
			m_ControlObj.alpha = 0f;
		}
	}

	// 更新控件alpha值
	void AlphaControlUpdate()
	{
		// 更新alpha值
		m_CurAlphaValue = Mathf.Lerp(m_CurAlphaValue, m_EndAlphaValue, Time.deltaTime*m_Speed);

		// 控件AlphaUI
		m_ControlObj.alpha = m_CurAlphaValue;

		// 结束Lerp插值
		if(CheckFloatEquals(m_CurAlphaValue, m_EndAlphaValue))
		{
			// Disabling the component stops Update, so the fade stays halted until enabled is set
			// true again. Lerp covers only a fraction of the remaining gap each frame and can get
			// very close without landing on the target, so the range test is what ends the fade.
			this.enabled = false;
		}
	}
	
	// 浮点型校验
	bool CheckFloatEquals(float a, float b)
	{
		// 结束值为正
		if(b >= 0)
		{
			if(a < (b+EqualsRange) && a > (b-EqualsRange))
			{
				return true;
			}

			return false;
		}
		// 结束值为负
		else
		{
			if(a > (b-EqualsRange) && a < (b+EqualsRange))
			{
				return true;
			}
			
			return false;
		}
	}

	void Update () 
	{
		AlphaControlUpdate();
	}
}
