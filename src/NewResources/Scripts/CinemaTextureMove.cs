/*
 * Slides its object from m_Original to m_Target over m_MaxTime seconds each time it is enabled,
 * then holds it at the target.
 */
using UnityEngine;

public class CinemaTextureMove : MonoBehaviour {

	public  float  m_CurTime;
	public UnityEngine.Vector3  m_Original = UnityEngine.Vector3.zero;
	public UnityEngine.Vector3  m_Target = UnityEngine.Vector3.zero;
	public  float  m_MaxTime = 0.3f;

	void OnEnable()
	{
		m_CurTime = 0;
		transform.localPosition = m_Original;
	}
	
	void Update()
	{
		if (m_CurTime < m_MaxTime)
		{
			transform.localPosition = UnityEngine.Vector3.Lerp(m_Original, m_Target, m_CurTime / m_MaxTime);
		}
		// After the slide, m_Target is rewritten every frame while m_CurTime keeps growing.
		if (m_CurTime >= m_MaxTime)
		{
			transform.localPosition = m_Target;
		}
		
		m_CurTime += Time.deltaTime;
	}
}
