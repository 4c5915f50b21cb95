/*
 * Places one building of another player's city. OtherCityManager calls Init on a reused or newly
 * loaded object, and Init looks up the BuildData for the ID and positions the object on the
 * TouchManager grid. It then sizes a thin BoxCollider to the footprint so the object can be picked
 * by raycast. Last, it attaches an inactive mYingZi object, whose world position OtherCityManager
 * later uses to place the selection effect.
 */
using UnityEngine;

public class OtherBuildManager : MonoBehaviour
{
	public OtherBuild mData;
	/// <summary>
	/// Claim flag set by OtherCityManager.Init when it assigns this object to a list entry; Init
	/// here never resets it.
	/// </summary>
	public bool mUsed = false;
	public string mName;
	public string mLevel;
	
	public OtherBuildFunctionItem mFunction;
	public GameObject mFunctionTarget;
	public BuildData mBuildData;
	public GameObject mYingZi;
	
	public void Init(OtherBuild data)
	{
		Transform target =  this.gameObject.transform.FindChild("FunctionTarget");
		if(target != null)
		{
			mFunctionTarget = target.gameObject;
		}
		
		
		mData = data;
		mBuildData = BuildDataManager.Instance().GetBuildData((short)data.ID);
		// Places the object at the centre of the footprint. Even lengths sit on a grid line and
		// odd lengths add half a cell, e.g. length 4 at posX 10 gives StartX + AddX*12 on x, and z
		// follows the same rule.
		if (mBuildData.m_Length % 2 == 0)//权宜之计
		{
				gameObject.transform.position = new Vector3(
			                                       TouchManager.StartX + TouchManager.AddX * (data.posX + mBuildData.m_Length / 2),
			                                        TouchManager.BulidY + 0.05f,
			                                       TouchManager.StartZ + (data.posZ + mBuildData.m_Length / 2) * TouchManager.AddZ);
		}
		else
		{
				gameObject.transform.position = new Vector3(
			                                       TouchManager.StartX + TouchManager.AddX / 2 + TouchManager.AddX * (data.posX + mBuildData.m_Length / 2),
			                                        TouchManager.BulidY + 0.05f,
			                                       TouchManager.StartZ + TouchManager.AddZ /2 + (data.posZ + mBuildData.m_Length / 2 ) * TouchManager.AddZ);
		}
				

		#region 特效代码 
		enabled = true;
		#endregion
		
		mName = mBuildData.m_BuildName;
		mLevel = data.level+"";
		
		BoxCollider collider = this.gameObject.GetComponent<BoxCollider>();
		if(collider == null)
		{
			collider = this.gameObject.AddComponent<BoxCollider>();
		}
		
		Vector3 center = collider.center;
		center.x = 0;
		center.y = 0;
		center.z = 0.0005f;
		collider.center = center;
		
		Vector3 size = collider.size;
		// A flat square OneSize*m_Length wide and 0.001 deep, so a raycast anywhere over the
		// footprint hits it.
		size.x = size.y = Building.OneSize * mBuildData.m_Length;
		size.z = 0.001f;
		collider.size = size;
		
		gameObject.SetActive(true);
		
		#region 影子
		
		// Reuses the mYingZi of an existing Building component, otherwise loads a fresh one from
		// Resources; either way it is reparented here, centred and left inactive.
		Building building = this.gameObject.GetComponent<Building>();
		if(building != null)
		{
			mYingZi = building.mYingZi;
		}
		else
		{
			mYingZi = Instantiate(Resources.Load("Building/prefebs/yingzi")) as GameObject;
		}
		
		mYingZi.gameObject.transform.parent = transform;
		Vector3 pos = mYingZi.gameObject.transform.localPosition;
		pos.z = 0.005f;
		pos.x = 0f;
		pos.y = 0;
		mYingZi.gameObject.transform.localPosition = pos;
		
		mYingZi.transform.localEulerAngles = Building.YingZiRotate;
		mYingZi.gameObject.SetActive(false);
		#endregion
	}
}
