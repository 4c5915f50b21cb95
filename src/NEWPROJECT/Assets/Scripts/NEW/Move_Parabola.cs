/*
 * Steers a GameObject toward a target along an arched path, one step per UpdateMove call. Init
 * stores the starting distance and a speed that covers it in AllTime seconds.
 */
using UnityEngine;

public class Move_Parabola  {
	
	public GameObject TargetPos;
	public GameObject  StartPos;
	public float AllTime;

	private float DistanceToTartget;
	private float Speed;
	private float Angle = 45;
	
	private float CurrentDistance;
	public bool Runing;
	// Use this for initialization
	public void Init(GameObject Target,GameObject Self,float time)
	{
		TargetPos = Target;
		StartPos = Self;
		AllTime = time;
		DistanceToTartget = (float)(Vector3.Distance(StartPos.transform.position, TargetPos.transform.position));
		Speed = DistanceToTartget/AllTime; 

	}
	public void SetAngle(float f)
	{
		Angle = f;
	}

	public void UpdateMove()
	{

		StartPos.transform.LookAt(TargetPos.transform.position);
		// Pitch scales with the fraction of distance left. For example, starting 10 away and now 5
		// away with Angle 45 gives x = 22.5. The result is clamped to ±42, and the step length is
		// capped at the remaining distance.
		float x = Mathf.Min(1, Vector3.Distance(StartPos.transform.position, TargetPos.transform.position) / DistanceToTartget) * Angle;
		StartPos.transform.rotation *= Quaternion.Euler(Mathf.Clamp(-x, -42f, 42f), 0, 0);
		CurrentDistance = (float)(Vector3.Distance(StartPos.transform.position, TargetPos.transform.position));
		StartPos.transform.Translate(Vector3.forward * Mathf.Min(Speed * Time.deltaTime, CurrentDistance));




	}

}
