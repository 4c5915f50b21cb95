/*
 * Moves a UI element up along its local y axis and back when StartShake is called. Update drives
 * the motion while the component is enabled, and the component disables itself when the motion
 * ends. StartShake skips the shake when the element already sits exactly at the local position of
 * MainUI_arrowhead, found under its grandparent. By default OnlyOneShake is true, and a single
 * sine swing is played over OnceShakeStep seconds. Otherwise a two-phase lerp moves out to the
 * target and then back. m_ShakeDirection defaults to 0, so the y coordinate is used.
 */
using UnityEngine;

public class UIShakeControl : MonoBehaviour
{ 
	public float m_ShakeRange = 5f;
	private int m_ShakeDirection;
	private float m_DefaultPosition;
	private float m_ChangePosition;
	private float m_CurPosition;
	private Vector3 m_CurVector3;
	private float ShakeFirstStep = 20f;
	private float ShakeSecondStep = 20f;
	private float EqualsRange = 0.2f;
	private bool OnlyOneShake = true;
	private bool CheckShakeStep;
	
	private float OnceShakeStep = 0.1f;
	private float m_curCameraTime;
	private float pre;
	
	private void Start(){
		
	}
	
	public void StartShake(){
		// Disabling first means the component stays off when CheckRun returns true.
		this.enabled = false;
		if(!CheckRun()){
			m_curCameraTime = 0;
			pre = 0;
			this.enabled = true;
			CheckShakeStep = false;
			m_DefaultPosition = 0;
			m_ChangePosition = 0;
			m_CurVector3 = this.transform.localPosition;
			CheckShakeDirection(m_ShakeDirection);
		}else{
			this.enabled = false;
		}
	}

	private bool CheckRun(){
		Vector3 i = this.transform.parent.parent.Find("MainUI_arrowhead").GetComponent<Transform>().localPosition;
		Vector3 d = this.transform.localPosition; 
		
		if( Equals(i,d)){
			return true;
		}
		return false;
	}
	
	
	private void CheckShakeDirection(int m_ShakeDirection){
		if(m_ShakeDirection == 0){
			m_DefaultPosition = this.transform.localPosition.y;
		}
		else if(m_ShakeDirection == 1){
			m_DefaultPosition = this.transform.localPosition.x;
		}
		m_CurPosition = m_DefaultPosition;
		// The target is the default plus m_ShakeRange for either sign, so 10 becomes 15 and -10
		// becomes -5.
		if(m_DefaultPosition >= 0)
			m_ChangePosition = m_DefaultPosition + m_ShakeRange;
		else
			m_ChangePosition = m_DefaultPosition + m_ShakeRange; 
	}
	
	private void Update(){
		if(OnlyOneShake == false)
			ShakeStepUpdate(CheckShakeStep);
		else
			ShakeOnceUpdate();
	}
	
	private void ShakeStepUpdate(bool m_CheckShakeStep){
		if(m_CheckShakeStep == false){
			// Each frame closes only a fraction of the remaining gap, so the target is never
			// reached exactly. The phase ends once CheckFloatEquals finds the value within 0.2 of
			// it.
			m_CurPosition =Mathf.Lerp(m_CurPosition,m_ChangePosition,Time.deltaTime * ShakeFirstStep);
			m_CurVector3.y = m_CurPosition;
			this.transform.localPosition = m_CurVector3;
			if(CheckFloatEquals(m_ChangePosition,m_CurPosition))
				CheckShakeStep = true;
		}else{
			m_CurPosition =Mathf.Lerp(m_CurPosition,m_DefaultPosition,Time.deltaTime * ShakeSecondStep);
			m_CurVector3.y = m_CurPosition;
			this.transform.localPosition = m_CurVector3;
			if(CheckFloatEquals(m_DefaultPosition,m_CurPosition)){
				m_CurVector3.y = m_DefaultPosition;
				this.transform.localPosition = m_CurVector3;
				this.enabled = false;
			}
		}
	}
	
	private void ShakeOnceUpdate(){
		m_curCameraTime += Time.deltaTime;
		// OnceShakeStep seconds map to 180 degrees. With a step of 0.1, at 0.05 s the sine is 1
		// and the element is at its target, and at 0.1 s it is back near 0.
		pre = Mathf.Sin(Mathf.Deg2Rad*m_curCameraTime*180/OnceShakeStep);
		if(pre > 1)
			pre = 1;
		m_CurPosition = Mathf.Lerp(m_DefaultPosition,m_ChangePosition,pre);
		m_CurVector3.y = m_CurPosition;
		this.transform.localPosition = m_CurVector3;
		// The element is snapped to its exact default so no sub-pixel offset is left when the
		// component turns off.
		if(m_curCameraTime >= OnceShakeStep){
			m_CurVector3.y = m_DefaultPosition;
			this.transform.localPosition = m_CurVector3;
			this.enabled = false;
		}
	}

	/// <summary>
	/// Returns true when a lies strictly within EqualsRange (0.2) of b.
	/// </summary>
	private bool CheckFloatEquals(float a,float b){
		if(b >= 0){
			if(a < b + EqualsRange && a > b - EqualsRange)
				return true;
		}else{
			if(a > b - EqualsRange && a < b + EqualsRange)
				return true;
		}
		return false;
	}
   
	public enum direction{
		vertical,
		horizontal,
	}
}
