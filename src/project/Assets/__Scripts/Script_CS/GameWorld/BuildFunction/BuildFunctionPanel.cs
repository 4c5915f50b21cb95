/*
 * Keeps one BuildFunciton component per building in mList and drives them from Update. ResManager
 * is asked for the model in Start or AddNew, and the model arrives later through
 * NotifyBuildFunctionModelLoaded, which creates, initialises and positions the component. Each
 * frame UpdateCD counts down the two static free cooldowns in real time. Once a cooldown has run
 * out and its count is above zero, it opens the card function on the ActivityBuildId entry.
 */
using UnityEngine;

public class BuildFunctionPanel : MonoBehaviour
{
	private const int ActivityBuildId = 1003;
	private const int ShipBackBuildId = 1002;

	public static BuildFunctionPanel _instance;
	public static int sFreeCount = 0;
	public static int sHeroCount = 0;
	public static int sFreeMaxCount = 0;
	public NList<BuildFunciton> mList;

	public float sRealTime;
	public bool mSetUpdate = false;
	
	/// <summary>
	/// Cooldowns in seconds. The starting value of -1 counts as expired, so a positive count opens
	/// the card function on the first frame.
	/// </summary>
	public static float sNormalFreeCD = -1.0f;
	public static float sHeroicFreeCD = -1.0f;
	
	public void UpdateCD()
	{
		if (sNormalFreeCD > 0.0f)
		{
			// Counts down only while the value is positive, so a cooldown stops at its first
			// non-positive value. For example, 0.5 with 0.7 s elapsed ends at -0.2.
			sNormalFreeCD	-= Time.realtimeSinceStartup - sRealTime;
		}
		
		if (sHeroicFreeCD > 0.0f)
		{
			sHeroicFreeCD	-= Time.realtimeSinceStartup - sRealTime;
		}
		// Stored on every call, so the next call subtracts only the time since this frame.
		sRealTime = Time.realtimeSinceStartup;
		
		// This stays true on every frame until a cooldown is set again or its count falls to zero.
		if ( (sHeroicFreeCD <= 0.0f && sHeroCount > 0) 
			|| (sNormalFreeCD <= 0.0f && sFreeCount > 0) )
		{
			for( int i = 0, c = mList.size; i < c; ++i )
			{
				if (mList[i].GetBuildID() == ActivityBuildId)
				{
					mList[i].OpenCardFunction();
					break;
				}
			}
		}
	}
	
	public void OpenShipBack()
	{
		for( int i = 0, c = mList.size; i < c; ++i )
		{
			if (mList[i].GetBuildID() == ShipBackBuildId)
			{
				mList[i].OpenFeiTingBackFunction();
				break;
			}
		}
	}
	
	public void CloseShipBack()
	{
		for( int i = 0, c = mList.size; i < c; ++i )
		{
			if (mList[i].GetBuildID() == ShipBackBuildId)
			{
				mList[i].CloseFeiTingBackFunction();
				break;
			}
		}
	}
	
	public void CloseCardFunction()
	{
		for( int i = 0, c = mList.size; i < c; ++i )
		{
			if (mList[i].GetBuildID() == ActivityBuildId)
			{
				mList[i].CloseCardFunction();
				mList[i].CheckBuildFunction();
				break;
			}
		}
	}
	
	void Update()
	{
		UpdateCD();
		if( mSetUpdate ) 
		{
			// Cleared before the loop, so one set of mSetUpdate repositions all entries once.
			mSetUpdate = false;
			for( int i = 0, c = mList.size; i < c; ++i ) 
			{
				mList[i].UpdatePostion();
			}
		}
	}
	
	void Awake( )
	{
		_instance = this;
		mList = new NList<BuildFunciton>();
		sRealTime = Time.realtimeSinceStartup;
	}
	
	void Start()
	{
		if( TouchManager.sBuildList != null && TouchManager.sBuildList.Count > 0 )
		{
			for( int i = 0; i < TouchManager.sBuildList.Count; ++i )
			{
				// mInitFunction marks a pending load and blocks a second request until
				// NotifyBuildFunctionModelLoaded clears it.
				if (TouchManager.sBuildList[i].mFunctionTarget != null && !TouchManager.sBuildList[i].mInitFunction)
				{
					TouchManager.sBuildList[i].mInitFunction = true;
					ResManager.Instance().LoadBuildFunctionUIModel( TextManager.GetUIDataPath ("UI/UIData/UI_BuildScreenUI"), TouchManager.sBuildList[i] );
				}
			}
		}
	}
	
	void OnEnable()
	{
		UpdateFuncion();
	}
	
	public void UpdateFuncion()
	{
		for( int i = 0, c = mList.size; i < c; ++i )
		{
			mList[i].CheckBuildFunction();
		}
	}
	
	public void DestoryBuildFunction( int id )
	{
		for( int i = 0; i < mList.size; ++i )
		{
			if (mList[i].GetBuildInstanceID() == id)
			{
				if( mList[i] != null )
				{
					Destroy( mList[i].gameObject );
					mList.RemoveAt(i);
				}
				break;
			}
		}
	}
	
	public void AddNew( Building b )
	{
		for( int i = 0; i < mList.size; ++i )
		{
			// A matching instance ID means the building already has its component, so no second
			// model is requested.
			if (mList[i].GetBuildInstanceID() == b.mInstanceID)
			{
				return;
			}
		}

		if( b.mFunctionTarget != null )
		{
			ResManager.Instance().LoadBuildFunctionUIModel( TextManager.GetUIDataPath ("UI/UIData/UI_BuildScreenUI"), b );
		}
	}
	
	public void UpdatePos()
	{
		for( int i = 0; i < mList.size; ++i )
		{
			mList[i].UpdatePostion();
		}
	}
	
	public void NotifyBuildFunctionModelLoaded( GameObject obj, Building b )
	{
		BuildFunciton bf = obj.AddComponent<BuildFunciton>();
		b.mInitFunction = false;
		bf.Init( this.gameObject.transform, b );
		mList.Add(bf);
		bf.UpdatePostion();
	}
}
