/*
 * Floating progress bar pinned over a target's "Bar" child. Init resets the timing and hides the
 * bar. Each UpdateBar call then projects the bar onto the UI, advances its fill by frame time and
 * scales it by camera distance.
 */
using UnityEngine;

public class ProgressBar : MonoBehaviour 
{
	private UISprite mBar = null;
	private int mLength = 0;
	private float mTime = 0;
	private float mCurTime = 0;
	private GameObject mTarget = null;
	private TweenRotation mRotation = null;
	
	void Awake()
	{
		mBar = gameObject.transform.FindChild("bar").gameObject.GetComponent<UISprite>();

		// The "chuizi" child gets a looping TweenRotation that swings z between 4.25 and 22
		// degrees every 0.45 s.
		mRotation = gameObject.transform.FindChild("chuizi").gameObject.AddComponent<TweenRotation>();
		mRotation.style = UITweener.Style.Loop;
		mRotation.from = new Vector3(0,0,4.25f);
		mRotation.to = new Vector3(0,0,22);
		mRotation.duration = 0.45f;
		mRotation.enabled = true;
	}
	
	public void Init(int length, float time, GameObject target)
	{
		mLength = 1;
		mTime = time;
		mCurTime = 0;
		mTarget = target.transform.FindChild("Bar").gameObject;
		gameObject.SetActive(false);
	}
	
	public void UpdateBar()
	{
		Vector3 endpoint = mTarget.gameObject.transform.position;
		Vector3 tt = CameraManager.Instance().m_Camera.WorldToViewportPoint(endpoint);
		
		tt = UICamera.mainCamera.ViewportToWorldPoint(tt);
		tt.z = -1;		
		gameObject.transform.position = tt;
		
		mCurTime += Time.deltaTime;
		// Mathf.Lerp clamps, so with a time of 2 s the fill is 0.5 after 1 s and stays at mLength
		// from 2 s on.
		mBar.fillAmount = Mathf.Lerp(0, (float)mLength, mCurTime / mTime);
		
		Vector3 towards = CameraManager.Instance().m_Camera.transform.position - mTarget.gameObject.transform.position;
		float distance = towards.magnitude;
		float MinDis = 1;
		float MaxDis = 21;
		// Camera distance 1 gives Percent 0 and scale 6. Distance 21 gives Percent 1 and scale
		// 0.45. Distance 11 gives Percent about 0.95 and scale about 0.7. InverseLerp clamps
		// distances outside 1 to 21.
		float Percent = Mathf.InverseLerp((MinDis + MaxDis) / 2 / MinDis, (MinDis + MaxDis) / 2 / MaxDis, (MinDis + MaxDis) / 2 / distance);
		float min = 6;
		float max = 0.45f;
		float lerp = Mathf.Lerp(min, max, Percent);
		tt.y += Mathf.Lerp(0.05f, 0, lerp / 3);
		transform.localScale = Vector3.one * lerp;
	}
}
