/*
 * Plays a short bounce on the object's scale each time it is enabled. The scale goes up to
 * m_nMaxScale by m_nMaxTime0, down to m_nMaxScale2 by m_nMaxTime1 and back to 1 by m_nMaxTime2,
 * and then the component removes itself.
 */
using UnityEngine;
using Xft;

public class BuildScale : MonoBehaviour
{
	public bool	m_bReleased = false;
	public float m_nCurTime = 0;
	public float m_nScale = 1;
	public float m_nMaxScale = 1.1f;
	public float m_nMaxScale2 = 0.9f;
	public float m_nMaxTime0 = 0.1f;
	public float m_nMaxTime1 = 0.15f;
	public float m_nMaxTime2 = 0.18f;
	private Vector3 m_preScale = Vector3.one;

	void OnEnable()
	{
		transform.localScale = Vector3.one;
		m_nScale = 1;
		m_nCurTime = 0;
		m_bReleased = true;
	}

	void Update()
	{
		if (m_bReleased)
		{
			m_nCurTime += Time.deltaTime;
			if (m_nCurTime <= m_nMaxTime0)
			{
				// Lerp starts from last frame's scale, so the motion eases. At 0.05 s, t is 0.5
				// and the scale moves halfway toward 1.1.
				m_nScale = Mathf.Lerp(m_nScale, m_nMaxScale, m_nCurTime/m_nMaxTime0);
				transform.localScale = Vector3.one * m_nScale;
			}
			else if (m_nCurTime <= m_nMaxTime1)
			{
				m_nScale = Mathf.Lerp(m_nScale, m_nMaxScale2, (m_nCurTime - m_nMaxTime0)/(m_nMaxTime1-m_nMaxTime0));
				transform.localScale = Vector3.one * m_nScale;
			}
			else if (m_nCurTime <= m_nMaxTime2)
			{
				m_nScale = Mathf.Lerp(m_nScale, 1, (m_nCurTime - m_nMaxTime1)/(m_nMaxTime2-m_nMaxTime1));
				transform.localScale = Vector3.one * m_nScale;
			}
			else
			{
				transform.localScale = Vector3.one;
				m_bReleased = false;
			}
		}
		else
		{
			// Removes only this component, one frame after the scale has settled at 1.
			Destroy(this);
		}
		RefreshChildXFt();
	}
	
	void RefreshChildXFt()
	{
		// Skips the child search and reset on frames where the scale did not change.
		if ( m_preScale == transform.localScale )
		{
			return;
		}
		
		m_preScale = transform.localScale;
		XffectComponent[] xFts = gameObject.GetComponentsInChildren<XffectComponent>();
		foreach ( XffectComponent xFt in xFts )
		{
			xFt.ResetPostion();
		}
	}
}
