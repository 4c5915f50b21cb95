/*
 * Shows another player's city by reusing the scene's building objects. GoToOtherCity stores the
 * list and opens the cloud with SetOtherCity as callback, which shows the other-city UI and runs
 * Init. Init matches each OtherBuild first to an unused Building in TouchManager.sBuildList, then
 * to an unused pooled object, and otherwise starts a model load. NeedLoad counts the loads still
 * open, and the last NotifyOtherBuildModelLoaded ends the cloud step. The press, move and release
 * handlers share m_IsPress and m_PressPosition to tell a tap from a drag.
 */
using UnityEngine;
using System.Collections.Generic;

public class OtherCityManager : MonoBehaviour
{
	/// <summary>
	/// Objects created by NotifyOtherBuildModelLoaded, kept so later visits can reuse them by
	/// matching mData.ID.
	/// </summary>
	public static  List<GameObject> sNewBuildPool;
	public List<OtherBuild> sOtherBuildList;
	public List<OtherBuildManager> sOtherBuildManagerList;
	
	public static OtherCityManager sOtherCityManager;
	
	/// <summary>
	/// Model loads requested by Init that have not yet reached NotifyOtherBuildModelLoaded.
	/// </summary>
	private int NeedLoad;
	
	void Awake()
	{
		// The first instance becomes the singleton; the lists are recreated in each Awake and the
		// singleton stays disabled until Init enables it.
		if(sOtherCityManager == null)
		{
			sOtherCityManager = this;
		}
		
		sNewBuildPool = new List<GameObject>();
		sOtherBuildManagerList = new List<OtherBuildManager>();
		sOtherCityManager.enabled = false;
	}
	
	
	/// <summary>
	/// Sets up, pools and lists a freshly loaded object. The call that brings NeedLoad to zero
	/// removes the SetOtherCity handler, shows the panel and sets cloud flag 4 to 0, as Init does
	/// when nothing had to load.
	/// </summary>
	public void NotifyOtherBuildModelLoaded(GameObject obj,OtherBuild data)
	{
		OtherBuildManager manager = obj.AddComponent<OtherBuildManager>();
		manager.Init(data);
		sNewBuildPool.Add(obj);
		
		NeedLoad --;
		
		sOtherBuildManagerList.Add(manager);
			
		if(NeedLoad == 0)
		{
			UIManager.Instance().m_Cloud.OnOpenCloud -= SetOtherCity;
			UIManager.Instance().ShowUI(GAMEUI.UI_OTHERBUILD_PANEL,HidenUIType.NO);
			CloudUIData.Instance().SetFlag(4, 0);
		}
	}
	
	public GameObject mCurSelectBuild;

	public void Init()
	{
		sOtherBuildManagerList.Clear();
		BuildFunctionPanel._instance.gameObject.SetActive(false);
		TouchManager.sTouchManager.enabled = false;
		BuildingTouchCheck.CheckBuilding = false;
		sOtherCityManager.enabled = true;
		
		bool notFound = true;
		
		NeedLoad = 0;
		for(int i = 0; i < sOtherBuildList.Count;i ++)
		{
			notFound= true;
			// First choice: an unused Building of the same ID, claimed with mUsed and disabled;
			// its OtherBuildManager is added once and reused on later visits.
			for(int j = 0; j < TouchManager.sBuildList.Count; j++)
			{
				Building building =  TouchManager.sBuildList[j];
				if(building.mUsed == false 
					&& building.mBuildData.m_BuildID == sOtherBuildList[i].ID)
				{
					notFound = false;
					building.mUsed = true;
					building.enabled = false;
					
					OtherBuildManager manager = building.gameObject.GetComponent<OtherBuildManager>();
					if(manager == null)
					{
						manager = building.gameObject.AddComponent<OtherBuildManager>();
					}
					
					manager.Init(sOtherBuildList[i]);
					
					sOtherBuildManagerList.Add(manager);
					break;
				}
			}
			
			if(notFound)
			{
				// Second choice: a pooled object whose last Init stored the same ID in mData.
				for(int j = 0; j < sNewBuildPool.Count; j++)
				{
					OtherBuildManager building =  sNewBuildPool[j].GetComponent<OtherBuildManager>();
					if(building.mUsed == false 
						&& building.mData.ID == sOtherBuildList[i].ID)
					{
						notFound = false;
						building.mUsed = true;
						
					
						building.Init(sOtherBuildList[i]);
						sOtherBuildManagerList.Add(building);
						break;
					}
				}
				
				if(notFound)	
				{
					// Nothing to reuse, so the model is loaded by its m_ResID. Each completed load
					// must reach NotifyOtherBuildModelLoaded for NeedLoad to return to zero, e.g.
					// three unmatched entries need three callbacks.
					NeedLoad ++;
					
					ResManager.Instance().LoadOtherBuildModel("Building/prefebs/" +BuildDataManager.Instance().GetBuildData((short)sOtherBuildList[i].ID).m_ResID,sOtherBuildList[i]);	
				}
			}
			
			
		}
		
		// Buildings and pooled objects not claimed above are hidden.
		for(int j = 0; j < TouchManager.sBuildList.Count; j++)
		{
			Building building =  TouchManager.sBuildList[j];
			if(building.mUsed == false)
			{
				building.gameObject.SetActive(false);
				building.enabled = false;
			}
		}
		#region 没用的隐藏掉
		
		for(int i = 0;i<sNewBuildPool.Count;i++)
		{
			OtherBuildManager manager = sNewBuildPool[i].GetComponent<OtherBuildManager>();
			if(manager.mUsed == false)
			{
				manager.gameObject.SetActive(false);
			}
		}
		
		#endregion
		// Everything came from existing objects, so the cloud step ends here instead of in
		// NotifyOtherBuildModelLoaded.
		if(NeedLoad == 0)
		{
			UIManager.Instance().m_Cloud.OnOpenCloud -= SetOtherCity;
			UIManager.Instance().ShowUI(GAMEUI.UI_OTHERBUILD_PANEL,HidenUIType.NO);
			CloudUIData.Instance().SetFlag(4, 0);
		}	
	}
	
	public void GoToOtherCity(List<OtherBuild> list)
	{
		sOtherBuildList = list;
	
		UIManager.Instance().ShowCloud(true,SetOtherCity);
	}
	
	void SetOtherCity()
	{
		UIManager.Instance().ShowUI(GAMEUI.UI_OtherCityUI,HidenUIType.NOW);
		OtherCityManager.sOtherCityManager.Init();
		
	}
		
	private Vector2 m_PressPosition = Vector2.zero;  	//按压详细
	private bool m_IsPress=false;						//是否按压
	/// <summary>
	/// Cancels a pending tap once a touch moves more than 10 pixels from the press point. With two
	/// touches both must have moved, and any other touch count cancels it.
	/// </summary>
	public void OnMoveScreen()
	{
		//以下逻辑为 判断如果屏幕移动超出点击最大范围,屏蔽相应触发
		if (m_IsPress)
		{
			if (Input.touches.Length == 2)
			{
				if ((Input.touches[0].position-m_PressPosition).magnitude>10f)
				{
					if ((Input.touches[1].position-m_PressPosition).magnitude>10f)
						m_IsPress=false;
				}
			}
			else if (Input.touches.Length==1)
			{
				if ((Input.touches[0].position-m_PressPosition).magnitude>10f)
				{
					m_IsPress=false;
				}
			}
			else
				m_IsPress=false;
		}
	}
	
	
	public void OnReleaseScreen()
	{
		//以下逻辑为 如果没有超出范围就触发相应效果
		if (m_IsPress)
		{
			// The ray comes from the first touch, or from the second when that is the one ending a
			// two-finger gesture.
			Ray ray = Camera.main.ScreenPointToRay(Input.touches[0].position);
			if (Input.touches.Length == 2)
			{
				if (Input.GetTouch(1).phase == TouchPhase.Ended)
				{
					ray = Camera.main.ScreenPointToRay(Input.touches[1].position);
				}
				else
				{
					ray = Camera.main.ScreenPointToRay(Input.touches[0].position);
				}						
			}
			
			m_IsPress=false;
			
			RaycastHit hit ;
			if (Physics.Raycast(ray, out hit))
			{
				// Only layer 15 objects are selectable; any other hit, or no hit, clears the
				// selection.
				if(hit.transform.gameObject.layer == 15)
				{
					
					if(mCurSelectBuild != null)
					{
						OtherBuildManager data = mCurSelectBuild.GetComponent<OtherBuildManager>();
						data.mFunction.CloseName();
					}
					
					mCurSelectBuild = hit.transform.gameObject;
					
					
					OtherBuildManager mData= mCurSelectBuild.GetComponent<OtherBuildManager>();
					mData.mFunction.ShowName();
					if(TouchManager.sSelectGameEffect == null)
					{
						TouchManager.sSelectGameEffect = EffectManager.Instance().GetEffect2("jianzhuxianzhong",false,GameEffectType.Skill);
						// Effect scale follows the footprint, e.g. length 6 gives 0.133*6 = 0.798,
						// while length 24 is fixed at 1 rather than 3.192.
						if(mData.mBuildData.m_Length == 24)
						{
							TouchManager.sSelect.Scale = 1f;
						}
						else
						{
							TouchManager.sSelect.Scale = 0.133f*mData.mBuildData.m_Length;
						}
						
						Vector3 pos = TouchManager.sSelectGameEffect.gameObject.transform.position;
						pos.x = mData.mYingZi.gameObject.transform.position.x;
						pos.y = mData.mYingZi.gameObject.transform.position.y - 0.09f;
						pos.z = mData.mYingZi.gameObject.transform.position.z;
					
						TouchManager.sSelectGameEffect.gameObject.SetActive(true);
						TouchManager.sSelectGameEffect.gameObject.transform.position = pos;
					
						TouchManager.sSelect.ResetPostion();
					
					}
					else
					{
						if(mData.mBuildData.m_Length == 24)
						{
							TouchManager.sSelect.Scale = 1f;
						}
						else
						{
							TouchManager.sSelect.Scale = 0.133f*mData.mBuildData.m_Length;
						}
						
						Vector3 pos = TouchManager.sSelectGameEffect.gameObject.transform.position;
						pos.x = mData.mYingZi.gameObject.transform.position.x;
						pos.y = mData.mYingZi.gameObject.transform.position.y - 0.09f;
						pos.z = mData.mYingZi.gameObject.transform.position.z;
					
						TouchManager.sSelectGameEffect.gameObject.SetActive(true);
						TouchManager.sSelectGameEffect.gameObject.transform.position = pos;
					
						TouchManager.sSelect.ResetPostion();
					}
					
				}
				else
				{
					CancelBuildSelect();
				}
				
			}
			else
			{
				CancelBuildSelect();
			}
		}
	}
	
	/// <summary>
	/// Closes the name on the last selected building and hides the shared selection effect, moving
	/// it to the origin; mCurSelectBuild keeps its value.
	/// </summary>
	public void CancelBuildSelect()
	{
		if(mCurSelectBuild != null)
		{
			
			OtherBuildManager data = mCurSelectBuild.GetComponent<OtherBuildManager>();
			data.mFunction.CloseName();
		}
		if(TouchManager.sSelectGameEffect)
		{
			TouchManager.sSelectGameEffect.gameObject.SetActive(false);
			TouchManager.sSelectGameEffect.gameObject.transform.position = Vector3.zero;
		}
	}
	
	/// <summary>
	/// Starts a tap by setting m_IsPress. The press point is recorded only when one or two touches
	/// are down and one has just begun; otherwise the previous point stays.
	/// </summary>
	public void OnPressScreen()
	{
		m_IsPress=true;
		if (Input.touches.Length>0 && Input.touches.Length<=2)
		{
			Vector3 tmpvec=Vector3.zero;
			//如果是单点 则触发条件为true
			if (Input.touches.Length==1 && Input.touches[0].phase==TouchPhase.Began)
			{
				tmpvec.x=Input.touches[0].position.x;
				tmpvec.y=Input.touches[0].position.y;
				tmpvec.z=0;
			}
			//如果是双点 则有双指同时按下时   有一只按下触发条件为true
			else if (Input.touches.Length==2 && Input.touches[0].phase==TouchPhase.Began)
			{
				tmpvec.x=Input.touches[0].position.x;
				tmpvec.y=Input.touches[0].position.y;
				tmpvec.z=0;
			}
			else if (Input.touches.Length==2 && Input.touches[1].phase==TouchPhase.Began)
			{
				tmpvec.x=Input.touches[1].position.x;
				tmpvec.y=Input.touches[1].position.y;
				tmpvec.z=0;
			}
			
			else
				return;
			m_PressPosition=tmpvec;
		}
	}

}
