/*
 * Letterbox bars that slide in when the object is enabled and slide out once m_Close is set, after
 * which the object deactivates. Init derives positions once from the bars' layout. Each target
 * sits one unit beyond the laid-out position, and the hidden position is 80 units further out.
 * Update lerps between them over m_OpenMaxTime or m_CloseMaxTime seconds.
 */
using UnityEngine;

public class CinemaBackUI : MonoBehaviour {

	public  bool  m_Open;
	public  bool  m_Close;
	public  float  m_OpenCurTime;
	public  float  m_CloseCurTime;
	
	public  Transform  m_Top;
	public  Transform  m_Bottom;
	public UnityEngine.Vector3  m_OriginalTop = UnityEngine.Vector3.zero;
	public UnityEngine.Vector3  m_TargetTop = UnityEngine.Vector3.zero;
	public UnityEngine.Vector3  m_OriginalBottom = UnityEngine.Vector3.zero;
	public UnityEngine.Vector3  m_TargetBottom = UnityEngine.Vector3.zero;
	public  float  m_OpenMaxTime = 0.5f;
	public  float  m_CloseMaxTime = 0.5f;

	void Init()
	{
		m_Top = transform.FindChild("Contents/Top/Top");
		m_Bottom = transform.FindChild("Contents/Bottom/Bottom");
		
		// Example: a top bar at y 300 gives target 301 and hidden 381; a bottom bar at y -300
		// gives target -301 and hidden -381.
		m_TargetTop = m_Top.localPosition + UnityEngine.Vector3.up;
		m_OriginalTop = m_TargetTop + UnityEngine.Vector3.up * 80;
		m_TargetBottom = m_Bottom.localPosition - UnityEngine.Vector3.up;
		m_OriginalBottom = m_TargetBottom - UnityEngine.Vector3.up * 80;
	}
		
	void OnEnable()
	{
		// m_Top is null only before the first enable, so Init runs once.
		if ( m_Top == null )
		{
			Init();
		}
		m_OpenCurTime = 0;
		m_CloseCurTime = 0;
		m_Open = true;
		m_Close = false;
		m_Top.localPosition = m_OriginalTop;
		m_Bottom.localPosition = m_OriginalBottom;
		
	}
	
	void Update()
	{
		if (m_Open)
		{
			// The lerp fraction stays below 1 here, and the final frame snaps exactly to the
			// target.
			if ( m_OpenCurTime < m_OpenMaxTime )
			{
				m_Top.localPosition = UnityEngine.Vector3.Lerp(m_OriginalTop, m_TargetTop, m_OpenCurTime / m_OpenMaxTime);
				m_Bottom.localPosition = UnityEngine.Vector3.Lerp(m_OriginalBottom, m_TargetBottom, m_OpenCurTime / m_OpenMaxTime);
				m_OpenCurTime += Time.deltaTime;
			}
			else
			{
				m_Top.localPosition = m_TargetTop;
				m_Bottom.localPosition = m_TargetBottom;
				
				m_Open = false;
				m_OpenCurTime = 0;
			}
		}
		
		// Nothing in this class sets m_Close to true. Once set, the bars slide out, the object
		// deactivates, and the bars return to their hidden positions ready for the next enable.
		if (m_Close)
		{
			if ( m_CloseCurTime < m_CloseMaxTime )
			{
				m_Top.localPosition = UnityEngine.Vector3.Lerp(m_TargetTop, m_OriginalTop, m_CloseCurTime / m_CloseMaxTime);
				m_Bottom.localPosition = UnityEngine.Vector3.Lerp(m_TargetBottom, m_OriginalBottom, m_CloseCurTime / m_CloseMaxTime);
				m_CloseCurTime += Time.deltaTime;
			}
			else
			{
				m_Close = false;
				m_CloseCurTime = 0;
				transform.gameObject.SetActive(false);
				m_Top.localPosition = m_OriginalTop;
				m_Bottom.localPosition = m_OriginalBottom;
			}
		}
	}
}
