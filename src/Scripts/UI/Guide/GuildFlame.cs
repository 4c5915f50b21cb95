/*
 * Pulses the object's scale with two 0.2-second tweens that restart each other in a loop: one
 * shrinks to 0.8, the other grows back. SetScale activates the object and sets the x range.
 */
using UnityEngine;

public class GuideFlame : MonoBehaviour {

	private float fireRate = 0.2f;
	private int i;
	private float nextFire;	
	private string[] ActivatorTexture = new string[] {"1","2"};
	public bool ActivateWait;

	TweenScale TwScale1;
	TweenScale TwScale2;

	void Awake()
	{
		// The null check lets SetScale call Awake early without adding duplicate tweens.
		if(TwScale1 == null)
		{
			ActivateWait = false;
	
			TwScale1 = this.gameObject.AddComponent<TweenScale>();
			TwScale1.from = new Vector3(1f, 1f, 1f);
			TwScale1.to = new Vector3(0.8f, 0.8f, 1f);
			TwScale1.duration = 0.2f;
			TwScale1.SetOnFinished(new EventDelegate.Callback(Step1));

			TwScale2 = this.gameObject.AddComponent<TweenScale>();
			TwScale2.to = new Vector3(1f, 1f, 1f);
			TwScale2.from = new Vector3(0.8f, 0.8f, 1f);
			TwScale2.duration = 0.2f;
			TwScale2.SetOnFinished(new EventDelegate.Callback(Step2));

			// Only TwScale1 starts playing; Step1 starts TwScale2 when it finishes.
			TwScale2.enabled = false;
		}
	}
	public void SetScale(int scale)
	{
		if(TwScale1 == null)
		{
			this.Awake();
		}
		if(!this.gameObject.activeSelf)
		{
			this.gameObject.SetActive(true);
		}
		Vector3 vec3 = new Vector3();
		vec3 = TwScale1.from;
		// Only x changes: scale 2 sets TwScale1 x 2 to 1.6 and TwScale2 1.6 to 2.
		vec3.x = scale;
		TwScale1.from = vec3;
		vec3 = TwScale2.from;
		vec3.x = scale * 0.8f;
		TwScale2.from = vec3;

		vec3 = TwScale1.to;
		vec3.x = scale * 0.8f;
		TwScale1.to = vec3;
		vec3 = TwScale2.to;
		vec3.x = scale;
		TwScale2.to = vec3;
	}

	void Step1()
	{
		TwScale2.ResetToBeginning() ;
		TwScale2.enabled = true;
	}
	
	void Step2()
	{
		TwScale1.ResetToBeginning() ;
		TwScale1.enabled = true;
	}
	void Start () 
	{
	}
}
