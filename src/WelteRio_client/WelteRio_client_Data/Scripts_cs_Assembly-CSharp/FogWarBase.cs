/*
 * Connects a map object to the fog-of-war system. When canUpdate is set, a revealer object pushes
 * its position and range into a FogWarSystem revealer every late update. Any other object polls
 * FogWarSystem.instance at randomized intervals and passes the result to SetVisiable, which
 * subclasses override to show or hide themselves.
 */
using UnityEngine;

public class FogWarBase : MonoFlagable
{
	public bool isReVealer = false;
	private FogWarSystem.Revealer mRevealer = null;
	public FogWarSystem.LOSChecks lineOfSightCheck;
	public Vector2 range = new Vector2(0.5f, 1.5f);
	public Transform mTrans;
	public bool canUpdate;
	
	private void Awake()
	{
		mTrans = transform;
	}

	//-----------------------------------------------
	//更新：
	private float mNextUpdate = 0f;
	
	public void LateUpdate()
	{
		if(canUpdate == false)
			return;
		
		if (isReVealer)
		{
			if (mRevealer == null) mRevealer = FogWarSystem.CreateRevealer();

			// Unless the line-of-sight mode is OnlyOnce, the cached buffer is dropped every frame
			// so the revealed area is computed again.
			if (lineOfSightCheck != FogWarSystem.LOSChecks.OnlyOnce) mRevealer.cachedBuffer = null;

			mRevealer.pos = mTrans.position;
			mRevealer.outer = range.y;
			mRevealer.los = lineOfSightCheck;
			mRevealer.isActive = true;
		}
		else if (mNextUpdate < Time.time) UpdateNow();
	}


	//------------------------------------------------
	//刷新：
	//-------------------------------------------------
	private void UpdateNow()
	{
		// The next check comes 0.075 to 0.125 seconds later. The random part keeps many objects
		// from polling in the same frame.
		mNextUpdate = Time.time + 0.075f + (Random.value * 0.05f);
		if (FogWarSystem.instance == null) return;

		bool vis = FogWarSystem.instance.IsVisible(mTrans.position);

		SetVisiable(vis);
	}
	//-------------------------------------------------
	//方法：
	//-------------------------------------------------
	public virtual void SetVisiable(bool visable)
	{

	}
	
	/// <summary>
	/// The revealer is created lazily in LateUpdate and returned to FogWarSystem here.
	/// </summary>
	void OnDestroy()
	{
		if (mRevealer != null)
		{
			FogWarSystem.DeleteRevealer(mRevealer);
			mRevealer = null;
		}
	}
	//-------------------------------------------------
	//检测：
	//-------------------------------------------------
	/// <summary>
	/// Unity3d提供显示的方法：
	/// </summary>
	void OnDrawGizmosSelected()
	{
		if (isReVealer == false)
			return;

		// The white sphere shows range.x only when line-of-sight checks are on. The grey sphere
		// shows range.y, which is the outer radius given to the revealer.
		if (lineOfSightCheck != FogWarSystem.LOSChecks.None && range.x > 0f)
		{
			Gizmos.color = Color.white;
			Gizmos.DrawWireSphere(transform.position, range.x);
		}

		Gizmos.color = Color.grey;
		Gizmos.DrawWireSphere(transform.position, range.y);
	}
}
