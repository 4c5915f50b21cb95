/*
 * Moves a flock of bird objects between waypoints taken from this object's children. Awake
 * collects the waypoint positions and the birds under the sibling "Brid" parent, turns every bird
 * along the lead bird's heading to the first waypoint and starts each bird's animation at a random
 * offset. Update then slides the parent along the lead bird's facing and picks a new random
 * waypoint once the target falls behind.
 */
using UnityEngine;
using System.Collections.Generic;

public class BridPath : MonoBehaviour {
	//鸟走的路径点
	private List<Vector3> BridPoint;

	//所有的鸟
	private List<GameObject> Brids;
	//鸟的父对象
	private GameObject Brid; 

	private Vector3 TargetPoint ;

	// Use this for initialization
	void Awake () {
		//创建鸟飞行路径点
		if (BridPoint == null) {
			BridPoint = new List<Vector3>();
			for (int i = 0; i < this.transform.childCount; i++) {
				Transform pointpos = this.gameObject.transform.GetChild(i);
				BridPoint.Add(pointpos.position);
			}
		}

		//创建鸟对象
		if (Brid == null) {
			Brid = this.transform.parent.FindChild("Brid").gameObject;
			// At least one child waypoint is required, since an empty list throws here.
			TargetPoint = BridPoint[0]; //设置第一个点为鸟的目标点
			Brids = new List<GameObject>();
			Vector3 rightraget = Vector3.zero;
			 
			for (int i = 0; i < Brid.transform.childCount; i++) 
			{
				Transform childpos = Brid.transform.GetChild(i);
				Brids.Add(childpos.gameObject);
				if (i == 0)
				{  
					// The heading is worked out from the first bird only and reused for the rest,
					// so the whole flock shares one direction.
					rightraget = (TargetPoint - childpos.position).normalized;
				}  
			 
				childpos.transform.right = rightraget;
				Animation anim = childpos.gameObject.GetComponent<Animation>();
				AnimationState childanims = anim.animation["Take 001"];
				float childtime = childanims.clip.length;  
				// A random start time within the clip keeps the birds from animating in step.
				childanims.time = Random.Range(0.0f,childtime) ;
			}  
		} 
	}
	
	// Update is called once per frame
	void Update () {
		// Speed is 0.3 units per second along the first bird's facing, and y is zeroed so the
		// flock keeps its height.
		Vector3 speed = 0.3f * Brids[0].gameObject.transform.right * Time.deltaTime;
		speed.y = 0;    
		Brid.gameObject.transform.position += speed;

		// An angle of 120 degrees or more means the target now lies well behind, for example 180
		// when it is directly behind; the random pick may choose the same point again.
		if (Vector3.Angle(Brids[0].gameObject.transform.right, (TargetPoint - Brid.gameObject.transform.position).normalized) >= 120)
		{
			TargetPoint = BridPoint[Random.Range(0,BridPoint.Count)];
			for (int i=0;i< Brids.Count; i++)
			{
				Brids[i].transform.right = (TargetPoint - Brid.gameObject.transform.position).normalized; 
			}
		}
	}
}
