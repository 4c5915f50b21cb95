/*
 * Runs one cell of the world map. Each LateUpdate reads the cell's map_world_build record and
 * global game state. From these it decides whether the building model, its collider, the fog plane
 * and a floating UI tip are shown, and it destroys the cell once the fog plane is gone and no
 * building record exists. RefreshBuildingTip creates the tip prefab on first use, then repositions
 * and rescales it every frame by projecting the building's "Target" child from the world camera
 * into UI space. OnClickTip stores the building's type, param and id in MapSystem statics.
 * PlayCollectionEffect plays a particle burst and a "+count" tween that MoveEnd hides, and
 * InitTowerDefence draws a Vectrosity spline to a related cell.
 */
using UnityEngine;
using Vectrosity;
using System;

public class MapBuiding : MonoBehaviour
{
	/// <summary>
	/// When false, LateUpdate hides m_pBuild on every frame and skips the per-type display logic.
	/// </summary>
	public bool m_bOpen;
	/// <summary>
	/// Once this is false, LateUpdate destroys the fog plane; if there is also no build record, it
	/// destroys the whole cell.
	/// </summary>
	public bool m_bNextOpen;
	public map_world_build m_pBuildInfo;

	public GameObject m_pBuild;
    public GameObject m_pPlane;
	public Material m_pPlaneMaterial;
	public BoxCollider m_pCollider;
	
	public float m_nRoate;

	/// <summary>
	/// The floating tip. RefreshBuildingTip creates it under MapTipContainer rather than under this
	/// object, so OnEnable and OnDisable toggle it by hand.
	/// </summary>
	public GameObject m_pMainObj;

	public GameObject m_pPlayerObj;
	public UILabel m_pLevel;
	public UILabel m_pName;

	public GameObject m_pResObj;
	public GameObject m_pResTip;
	public UISprite m_pResSprite;
	public UILabel m_ResCount;
	public UISprite m_ResCountSprite;

	public GameObject m_pNpcObj;

	/// <summary>
	/// Decoded from the object's name in OnEnable and used to index the fog table and
	/// MapSystem.s_pMapGridObject.
	/// </summary>
	public int m_Row,m_Column;

	/// <summary>
	/// Set by SetObjectTarget. While the fog plane exists, LateUpdate gives it a red "form_close"
	/// texture. LateUpdate clears the flag once the plane is destroyed.
	/// </summary>
	public bool m_bArriving;

	/// <summary>
	/// Created on first use by PlayCollectionEffect. Types 3 and 16 share sMoodParticle, so
	/// whichever prefab is instantiated first is reused for both.
	/// </summary>
	public GameObject sGoldParticle = null;
	public GameObject sRmbParticle = null;
	public GameObject sMoodParticle = null;

	public GameObject m_pArrow;
	
	private Material mLineMaterial;
	private Texture2D mFrontTex;
	private VectorLine mTargetLine;
	/// <summary>
	/// Two points: this building and the cell InitTowerDefence finds. These are the control points
	/// of the arrow spline.
	/// </summary>
	public Vector3[] m_ArrowPositions;

	/// <summary>
	/// Hides any leftover collection particles and restores the tip whenever the cell is
	/// re-enabled.
	/// </summary>
	void OnEnable() 
	{ 
		if(sGoldParticle != null)
		{
			sGoldParticle.SetActive(false);
		}
		
		if(sRmbParticle != null)
		{
			sRmbParticle.SetActive(false);
		}
		
		if(sMoodParticle != null)
		{
			sMoodParticle.SetActive(false);
		}

		// The name must be a decimal row*100+column id; a non-numeric name makes int.Parse throw.
		// For example, "1203" gives row 12 and column 3.
		int id = int.Parse(this.name);
		m_Row = id/100;
		m_Column = id%100;
		
		if(m_pMainObj!=null)
		{
			m_pMainObj.SetActive(true);
		}
	}
	
	/// <summary>
	/// The tip and the arrow do not sit under this object, so disabling the cell would not hide
	/// them without these calls.
	/// </summary>
	void OnDisable () 
	{
		if(m_pMainObj!=null)
		{
			m_pMainObj.SetActive(false);
		}
		if (m_pArrow != null)
			m_pArrow.SetActive(false);
	}
	
	void OnClick()
	{
	}
	
	/// <summary>
	/// Re-evaluates visibility every frame. Later blocks can override earlier ones in the same
	/// frame, so the order of these blocks decides the final state.
	/// </summary>
	void LateUpdate()
	{
		bool bTime = IsOpenTime();
        if(m_pPlane != null)
        {
            // During the first guide the fog plane is hidden. Otherwise the collider is re-enabled
            // every frame before the per-type rules below may switch it off again.
            if (GameManager.s_InFirstGuide)
            {
                m_pPlane.SetActive(false);
            }
            else
            {
                if(m_pCollider!=null)
                {
                    m_pCollider.enabled =true;
                }
                m_pPlane.SetActive(true);
            }
        }
        if(m_bOpen)
        {
            if(bTime && m_pBuild!=null)
            {
				// For type 3 resource points whose event type is 2, the building, collider and tip
				// are shown only while the point has an owner.
				if(m_pBuildInfo!=null && m_pBuildInfo.resPoint!=null && m_pBuildInfo.type == 3 )
				{
					if(ResLootUIData.GetResPointFromeEvent(m_pBuildInfo.resPoint.eventId).type == 2)
					{
						if(m_pBuildInfo.resPoint.ownerItem == null)
						{
							if(m_pCollider!=null)
							{
								m_pCollider.enabled = false;
							}
							if(m_pBuild!=null)
							{
								m_pBuild.SetActive(false);
							}
							if(m_pMainObj!=null)
							{
								m_pMainObj.SetActive(false);
							}
						}
						else
						{
							if(m_pCollider!=null)
							{
								m_pCollider.enabled = true;
							}
							if(m_pBuild!=null)
							{
								m_pBuild.SetActive(true);
							}
							if(m_pMainObj!=null)
							{
								m_pMainObj.SetActive(true);
							}
							RefreshBuildingTip();
						}
					}
					else
					{
						m_pBuild.SetActive(true);
						RefreshBuildingTip();
						m_pCollider.enabled = true;
					}
				}
				else if(m_pBuildInfo!=null && m_pBuildInfo.type == 2)
				{
					if (GuideManager.CheckChapterRewarded(3))
					{
						this.gameObject.GetComponent<BoxCollider>().enabled = false;
						m_pBuild.SetActive(false);
						m_pBuild.transform.FindChild("anheizhucheng").gameObject.SetActive(false);
					}
					else if(DataManager.GetBattleInfo(10005).star > 0)
					{
						m_pBuild.SetActive(true);
						m_pBuild.transform.FindChild("Box").gameObject.SetActive(true);
						m_pBuild.transform.FindChild("GameObject").gameObject.SetActive(false);
						m_pBuild.transform.FindChild("anheizhucheng").gameObject.SetActive(false);
					}
					else if(CampaignUIData.s_LastNormalLevelID == 10005)
					{
						m_pBuild.SetActive(true);
						m_pBuild.transform.FindChild("Box").gameObject.SetActive(false);
						RefreshBuildingTip();
						m_pCollider.enabled = true;
						m_pBuild.transform.FindChild("anheizhucheng").gameObject.SetActive(true);
					}
				}
				else
				{
					m_pBuild.SetActive(true);
                    RefreshBuildingTip();
                    // m_pBuild is non-null inside this branch, so this expression evaluates to
                    // true and the collider is enabled.
                    m_pCollider.enabled = (m_pBuild != null || m_bNextOpen);
				}
			
            }
        }
        // IsOpenTime returns true, so in practice this hides the building whenever m_bOpen is
        // false.
        if (!bTime || !m_bOpen)
        {
            if (m_pBuild != null)
            {
                m_pBuild.SetActive(false);
            }
        }

        // Runs only while the plane still exists, so the destruction happens once. The grid slot
        // is cleared before Destroy so MapSystem no longer refers to the cell, and the return
        // stops any further use of it.
        if (!m_bNextOpen && m_pPlane!=null)
        {
            Destroy(m_pPlane);
            m_pPlane = null;
            if (this.m_pBuildInfo == null)
            {
                MapSystem.s_pMapGridObject[m_Row][m_Column] = null;
                Destroy(this.gameObject);
                return;
            }
        }
		// Type 4 with state 1 destroys the model and the cell. Destroy is deferred to the end of
		// the frame, so the rest of this method still runs.
		if(m_pBuildInfo!=null && m_pBuildInfo.type == 4)
		{
			if(m_pBuildInfo.state == 1)
			{
				if(m_pBuild!=null)
				{
					Destroy(m_pBuild);
					Destroy(this.gameObject);
				}
			}
		}
	
		if(m_bArriving)
		{	
			if(m_pPlane == null)
			{
				m_bArriving = false;
				return;
			}
			m_pPlaneMaterial.SetColor("_Color",Color.red);
			m_pPlaneMaterial.SetTexture("_MainTex",(Texture2D)(Resources.Load("map/Materials/form_close")));
		}
		else
		{
            if(m_pPlane!=null)
            {
                // The fog record key is row*columns+column+1. For example, row 2, column 3 with 10
                // columns reads key 24. The "plan2" texture is used once the hero's level reaches
                // the cell's lvlLimit; otherwise "plan" is used.
                map_world_fog info = (map_world_fog)DataManager.s_pFogs[m_Row * MapSystem.m_nMapGridColumn + m_Column + 1];
                if (info.lvlLimit <= HeroData.s_heroData.m_Level)
                {
                    m_pPlaneMaterial.SetTexture("_MainTex", (Texture2D)(Resources.Load("map/Materials/plan2")));
                }
                else
                {
                    m_pPlaneMaterial.SetTexture("_MainTex", (Texture2D)(Resources.Load("map/Materials/plan")));
                }
            }
		}
		if(m_pBuildInfo!=null && m_pBuildInfo.resPoint!=null)
		{
			// For type 3 points with event type 0, the arrow is visible only while this cell is
			// MapTouchManager.m_pSwitchBuilding. The arrow is built by InitTowerDefence the first
			// time it is needed.
			if(m_pBuildInfo.type == 3)
			{
				if(ResLootUIData.GetResPointFromeEvent(m_pBuildInfo.resPoint.eventId).type == 0)
				{
					if(MapTouchManager.m_pSwitchBuilding == this.gameObject)
					{
						if(m_pArrow == null)
						{
							InitTowerDefence();
						}
						else 
						{
							m_pArrow.SetActive(true);
						}
					}
					else
					{
						if(m_pArrow!=null)
						m_pArrow.SetActive(false);
					}
				}
			}
			else if(m_pBuildInfo.type == 6)
			{
				// Ticks/10000000 converts 100-ns ticks to seconds, so the right side is seconds
				// elapsed since realTimeSinceStart. For example, with randomShopCd 600, the shop
				// hides 601 s later. Zeroing the cd keeps the test true from then on.
				if(m_pBuildInfo.resPoint.randomShopCd < (DateTime.Now.Ticks/10000000 -  m_pBuildInfo.resPoint.realTimeSinceStart))
				{
					m_pBuildInfo.resPoint.randomShopCd = 0;
					if(m_pCollider!=null)
					{
						m_pCollider.enabled = false;
					}
					if(m_pBuild!=null)
					{
						m_pBuild.SetActive(false);
					}
					if(m_pMainObj!=null)
					{
						m_pMainObj.SetActive(false);
					}
				}
				else
				{
					if(m_pCollider!=null)
					{
						m_pCollider.enabled = true;
					}
					if(m_pBuild!=null)
					{
						m_pBuild.SetActive(true);
					}
					if(m_pMainObj!=null)
					{
						m_pMainObj.SetActive(true);
					}
				}
			}

		}
	}

	/// <summary>
	/// Returns true unconditionally, so bTime never blocks display in LateUpdate.
	/// </summary>
	bool IsOpenTime()
	{
		return true;
	}

	/// <summary>
	/// Called from LateUpdate while the building is shown. It creates the tip on the first call and
	/// repositions and rescales it on every call. It returns early without MapTouchManager, because
	/// the tip's parent container is found through that instance.
	/// </summary>
	public void RefreshBuildingTip()
	{
		if (MapTouchManager._instance == null)
			return;

		if(this.m_pBuildInfo!=null)
		{
			// A tip is shown for type 3 resource points and for any building whose icon string is
			// longer than one character.
			if((this.m_pBuildInfo.resPoint!=null && this.m_pBuildInfo.type == 3)  || this.m_pBuildInfo.icon.Length > 1)
			{


				if(m_pMainObj == null)
				{
					// The prefab is loaded and instantiated once. Its child labels and sprites are
					// cached in the fields below, and clicks on it are routed to OnClickTip.
					m_pMainObj = (GameObject)GameObject.Instantiate(ResManager.Instance().LoadUIDataAssetBundleImmediately(TextManager.GetUIDataPath("UI/UIData/UI_ResTipUI")));
					UIEventListener.Get(m_pMainObj).onClick = OnClickTip;
					m_pMainObj.transform.parent = MapTouchManager._instance.transform.parent.parent.FindChild("MapTipContainer");
					m_pMainObj.name = this.m_pBuildInfo.id.ToString();
					UtilTools.InitGameObject(m_pMainObj);

					m_pPlayerObj = m_pMainObj.transform.FindChild("Player").gameObject;
					m_pName = m_pPlayerObj.transform.FindChild("Tip/Name").gameObject.GetComponent<UILabel>();
					m_pLevel = m_pPlayerObj.transform.FindChild("Tip/Lvl").gameObject.GetComponent<UILabel>();
					
					m_pNpcObj = m_pMainObj.transform.FindChild("Npc").gameObject;
					
					m_pResObj = m_pMainObj.transform.FindChild("Res").gameObject;
					m_pResTip = m_pResObj.transform.FindChild("Tip").gameObject;
					m_pResSprite = m_pResTip.transform.FindChild("Icon").gameObject.GetComponent<UISprite>();
					m_ResCount =  m_pResObj.transform.FindChild("Count").gameObject.GetComponent<UILabel>();
					m_ResCountSprite = m_ResCount.transform.FindChild("Icon").gameObject.GetComponent<UISprite>();

                    // Opens the "be attacked" guide when a resource point in state 2 is first
                    // shown and guide step 9 still reads 0.
                    if (this.m_pBuildInfo.resPoint != null && this.m_pBuildInfo.resPoint.state == 2
                        && GuideManager.sGuideMark.GetStep(9, false) == 0)
                    {
                        GuideManager.SetGuideOpen(GuideType.Guide_Beattack,this.gameObject);
                    }
				}

				// Projects the building's "Target" child to a viewport point, then back into
				// UI-camera world space so the tip overlays the model. z is forced to -1.
				Vector3 pos = m_pBuild.transform.FindChild("Target").position;
				Vector3 viewPos = CameraManager.Instance().m_Camera.WorldToViewportPoint(pos);
				viewPos = UICamera.mainCamera.ViewportToWorldPoint(viewPos);
				viewPos.z = -1;

				Vector3 distanceVect = CameraManager.Instance().m_Camera.transform.position - base.transform.position;
				float distance = distanceVect.magnitude;

				float min = 0.07f;
				float max = 0.65f;
				// With min+max halved to 0.36, t is InverseLerp(5.14, 0.554, 0.36/distance) and is
				// clamped. Distance 0.07 gives t=0 and scale 1.2; distance 0.65 gives t=1 and
				// scale 0.2; distance 0.36 gives t≈0.90 and scale≈0.30.
				float t = Mathf.InverseLerp((min + max) / 2 / min, (min + max) / 2 / max, (min + max) / 2 / distance);
				float maxscale = 1.2f;
				float minscale = 0.2f;
				float scale = Mathf.Lerp(maxscale, minscale, t);

				float offset = Mathf.Lerp(0.3f, 0.04f, t);
				// Moves the tip farther above the model when close (0.3) than when far (0.04),
				// multiplied by the cell's x scale.
				viewPos.y += offset * this.transform.localScale.x;

				m_pMainObj.transform.position = viewPos;
				// Setting the world position first and then zeroing the local z keeps the tip on
				// the container's plane.
				m_pMainObj.transform.localPosition = new Vector3(m_pMainObj.transform.localPosition.x, m_pMainObj.transform.localPosition.y, 0);
				m_pMainObj.transform.localScale = Vector3.one * scale*this.transform.localScale.x;	

				if(this.m_pBuildInfo!=null && this.m_pBuildInfo.resPoint!=null)
				{
					if(this.m_pBuildInfo.type == 6)
					{
						// Uses the same expiry test as LateUpdate. The 1.4x enlargement below
						// applies to the scale set earlier in this call, so it does not compound
						// across frames.
						if(this.m_pBuildInfo.resPoint.randomShopCd < DateTime.Now.Ticks/10000000 - this.m_pBuildInfo.resPoint.realTimeSinceStart)
						{
							m_pMainObj.SetActive(false);
							return;
						}
						m_pMainObj.SetActive(true);
						m_pResObj.SetActive(false);
						m_pNpcObj.SetActive(true);
						m_pPlayerObj.SetActive(false);
						m_pNpcObj.transform.FindChild("Tip/Icon").GetComponent<UISprite>().spriteName = "ResLootShop";
						
						m_pMainObj.transform.localScale = m_pMainObj.transform.localScale*1.4f;
					}
					else if(this.m_pBuildInfo.type == 3)
					{
						// A collectable point in state 1 with event type 1 shows the resource icon
						// only when output has reached outMax. Below outMax, the tip is hidden
						// unless the "+count" label from PlayCollectionEffect is still animating.
						if(this.m_pBuildInfo.resPoint.state == 1 &&  ResLootUIData.GetResPointFromeEvent(this.m_pBuildInfo.resPoint.eventId).type == 1)
						{
							m_pResSprite.spriteName = UtilTools.GetPriceIcon1ByType(ResLootUIData.GetResPointFromeEvent(this.m_pBuildInfo.resPoint.eventId).outType);
							if(this.m_pBuildInfo.resPoint.outputState == ResLootUIData.GetResPointFromeEvent(this.m_pBuildInfo.resPoint.eventId).outMax)
							{
								m_pMainObj.SetActive(true);
								m_pResObj.SetActive(true);
								m_pResTip.SetActive(true);
								m_ResCount.gameObject.SetActive(false);
								
								m_pNpcObj.SetActive(false);
								m_pPlayerObj.SetActive(false);
							}
							else if(m_ResCount.gameObject.activeSelf==false)
							{
								m_pMainObj.SetActive(false);
							}

							
						}
						else if((this.m_pBuildInfo.resPoint.state == 0 && (ResLootUIData.GetResPointFromeEvent(this.m_pBuildInfo.resPoint.eventId).type == 1 
								||ResLootUIData.GetResPointFromeEvent(this.m_pBuildInfo.resPoint.eventId).type == 0 )))
						{
							m_pMainObj.SetActive(true);
							m_pResObj.SetActive(false);
							m_pNpcObj.SetActive(true);
							m_pPlayerObj.SetActive(false);
							m_pNpcObj.transform.FindChild("Tip/Icon").GetComponent<UISprite>().spriteName = "NewCampaignBg12";
						}
						else if(this.m_pBuildInfo.resPoint.state == 3 && ResLootUIData.GetResPointFromeEvent(this.m_pBuildInfo.resPoint.eventId).type == 2 )
						{
							m_pMainObj.SetActive(true);
							m_pResObj.SetActive(false);
							m_pNpcObj.SetActive(false);
							m_pPlayerObj.SetActive(true);
							m_pLevel.text = this.m_pBuildInfo.resPoint.ownerItem.Level.ToString();
							m_pName.text = this.m_pBuildInfo.resPoint.ownerItem.Name;
						}
						else
						{
							m_pMainObj.SetActive(false);
						}
					}
				}
			}
			else if(this.m_pBuildInfo.type == 0)
			{
				if (GameManager.s_InFirstGuide)
				{
					if(m_pMainObj == null)
					{
						m_pMainObj = (GameObject)GameObject.Instantiate(ResManager.Instance().LoadUIDataAssetBundleImmediately(TextManager.GetUIDataPath("UI/UIData/UI_ZhuChengSOS")));
						m_pMainObj.transform.parent = MapTouchManager._instance.transform.parent.parent.FindChild("MapTipContainer");
						m_pMainObj.name = this.m_pBuildInfo.id.ToString();
						UtilTools.InitGameObject(m_pMainObj);

						GameObject bossObject = (GameObject)UnityEngine.Object.Instantiate(Resources.Load("map/prefabs/Boss"));
						bossObject.transform.parent = this.transform;
						UtilTools.InitGameObject(bossObject);
						bossObject.AddComponent<MapBossYan>();
						bossObject.transform.FindChild("609").gameObject.AddComponent<MapBossAnimation1>();
					}

					Vector3 pos = m_pBuild.transform.FindChild("Target").position;
					Vector3 viewPos = CameraManager.Instance().m_Camera.WorldToViewportPoint(pos);
					viewPos = UICamera.mainCamera.ViewportToWorldPoint(viewPos);
					viewPos.z = -1;

					Vector3 distanceVect = CameraManager.Instance().m_Camera.transform.position - base.transform.position;
					float distance = distanceVect.magnitude;

					float min = 0.07f;
					float max = 0.65f;
					float t = Mathf.InverseLerp((min + max) / 2 / min, (min + max) / 2 / max, (min + max) / 2 / distance);
					float maxscale = 1.2f;
					float minscale = 0.2f;
					float scale = Mathf.Lerp(maxscale, minscale, t);

					float offset = Mathf.Lerp(0.3f, 0.04f, t);
					viewPos.y += offset * this.transform.localScale.x;

					m_pMainObj.transform.position = viewPos;
					m_pMainObj.transform.localPosition = new Vector3(m_pMainObj.transform.localPosition.x, m_pMainObj.transform.localPosition.y, 0);
					m_pMainObj.transform.localScale = Vector3.one * scale * this.transform.localScale.x;
				}
				else if(m_pMainObj!=null)
				{
					m_pMainObj.SetActive(false);
				}
			}
		}
	}
	
	/// <summary>
	/// Buildings above the hero's level only pop up their levelTips message and go no further.
	/// </summary>
	public void OnClickTip(GameObject pObj)
	{
		if(this.m_pBuildInfo!=null)
		{
			if(this.m_pBuildInfo.level > HeroData.s_heroData.m_Level)
			{
				PopMsgData.Instance().ShowPopMsg(this.m_pBuildInfo.levelTips,LevelUIData.Instance().s_LevelUI.gameObject,1.0f);
				return;
			}		

			// Non-zero types move the map focus to this building, except a type 3 point in state 1
			// with event type 1.
			if(this.m_pBuildInfo.type !=0)
			{
				if(!(this.m_pBuildInfo.type == 3 
				    && this.m_pBuildInfo.resPoint != null
				    && this.m_pBuildInfo.resPoint.state == 1 
				    && ResLootUIData.GetResPointFromeEvent(this.m_pBuildInfo.resPoint.eventId).type == 1))
                MapTouchManager.SwitchToMapBuilding(this.gameObject);
			}
			   
			MapTouchManager.SetMapBuildingScale(this.gameObject);	
			
			// These statics record which function should run next and where it came from (1). They
			// are set even for type 0, which skips the focus switch.
			MapSystem.s_NextFunctionFrom = 1;
			MapSystem.s_nNextFunction = this.m_pBuildInfo.type;
			MapSystem.s_nNextFunctionParam = this.m_pBuildInfo.param;
			MapSystem.s_nNextFunctionId = this.m_pBuildInfo.id;
		}
	}

	/// <summary>
	/// Marks the cell as the travel target; see m_bArriving.
	/// </summary>
	public void SetObjectTarget()
	{
		this.m_bArriving = true;
	}

	/// <summary>
	/// Types 3, 4, 5 and 16 each play a particle effect at the building's "Target" child, aligned
	/// to the building's rotation. Type 23 only sets its production flag, and other types only show
	/// the count label.
	/// </summary>
	public void PlayCollectionEffect(int type, int count)
	{
		ParticleSystem pEffect = null;
		switch(type)
		{
		case 3:
			if(sMoodParticle == null)
			{
				sMoodParticle = (GameObject)Instantiate(Resources.Load("Effect/skill/mucaishouji/mucaishouqu_s"));
				sMoodParticle.transform.parent = this.transform;
				sMoodParticle.gameObject.transform.position = m_pBuild.transform.FindChild("Target").position;			
				sMoodParticle.gameObject.transform.eulerAngles = m_pBuild.transform.eulerAngles;
				sMoodParticle.SetActive(true); 
			}
			else
			{
				sMoodParticle.gameObject.transform.position = m_pBuild.transform.FindChild("Target").position;
				sMoodParticle.gameObject.transform.eulerAngles = m_pBuild.transform.eulerAngles;
				sMoodParticle.SetActive(true);
			}		
			pEffect = sMoodParticle.GetComponentInChildren<ParticleSystem>();
			break;
		case 4:
			if(sRmbParticle == null)
			{
				sRmbParticle = (GameObject)Instantiate(Resources.Load("Effect/skill/zuanshishouqu/zuanshishouqu_s"));
				sRmbParticle.transform.parent = this.transform;
				sRmbParticle.gameObject.transform.position = m_pBuild.transform.FindChild("Target").position;			
				sRmbParticle.gameObject.transform.eulerAngles = m_pBuild.transform.eulerAngles;
				sRmbParticle.SetActive(true); 
			}
			else
			{
				sRmbParticle.gameObject.transform.position = m_pBuild.transform.FindChild("Target").position;
				sRmbParticle.gameObject.transform.eulerAngles = m_pBuild.transform.eulerAngles;
				sRmbParticle.SetActive(true);
			}	
			pEffect = sRmbParticle.GetComponentInChildren<ParticleSystem>();
			break;
		case 5:
			if(sGoldParticle == null)
			{
				sGoldParticle = (GameObject)Instantiate(Resources.Load("Effect/skill/jinbishouqu/jinbishouqu_s"));
				sGoldParticle.transform.parent = this.transform;
				sGoldParticle.gameObject.transform.position = m_pBuild.transform.FindChild("Target").position;			
				sGoldParticle.gameObject.transform.eulerAngles = m_pBuild.transform.eulerAngles;
				sGoldParticle.SetActive(true); 
			}
			else
			{
				sGoldParticle.gameObject.transform.position = m_pBuild.transform.FindChild("Target").position;
				sGoldParticle.gameObject.transform.eulerAngles = m_pBuild.transform.eulerAngles;
				sGoldParticle.SetActive(true);
			}
			pEffect = sGoldParticle.GetComponentInChildren<ParticleSystem>();
			break;
		case 16:
			if(sMoodParticle == null)
			{
				sMoodParticle = (GameObject)Instantiate(Resources.Load("Effect/skill/shicaishouqu/shicaishouqu_s"));
				sMoodParticle.transform.parent = this.transform;
				sMoodParticle.gameObject.transform.position = m_pBuild.transform.FindChild("Target").position;			
				sMoodParticle.gameObject.transform.eulerAngles = m_pBuild.transform.eulerAngles;
				sMoodParticle.SetActive(true); 
			}
			else
			{
				sMoodParticle.gameObject.transform.position = m_pBuild.transform.FindChild("Target").position;
				sMoodParticle.gameObject.transform.eulerAngles = m_pBuild.transform.eulerAngles;
				sMoodParticle.SetActive(true);
			}	
			pEffect = sMoodParticle.GetComponentInChildren<ParticleSystem>();
			break;
		}
		
		// Stop before Play restarts a burst that is still running, so repeated collections replay
		// from the start.
		if(type == 3 || type == 4 || type == 16)
		{
			pEffect.maxParticles = 10;
			pEffect.Stop();
			pEffect.Play();
		}
		else if(type == 5)
		{
			pEffect.maxParticles = 15;
			pEffect.Stop();
			pEffect.Play(); 
		}
		
		
		// The label tweens are reset so each collection animates from its start position and
		// color.
		m_ResCount.gameObject.SetActive(true);
		string sCount = "+" + count;
		TweenPosition pTween = m_ResCount.gameObject.GetComponent<TweenPosition>();
		pTween.enabled = true;
		pTween.ResetToBeginning();
		TweenColor pTweenColor = m_ResCount.gameObject.GetComponent<TweenColor>();
		pTweenColor.enabled = true;
		pTweenColor.ResetToBeginning();
		
		// The count check registers MoveEnd only once, so repeated collections do not stack
		// callbacks.
		if(pTweenColor.onFinished.Count == 0)
		{
			pTweenColor.AddOnFinished(MoveEnd);
		}

		if(type == 3)
		{
			MainUIData.Instance().SetFlag((int)SpecialEffectsFlag.Production_Fuel, 0);
		}
		else if(type == 4)
		{
			MainUIData.Instance().SetFlag((int)SpecialEffectsFlag.Production_Starone, 0);
		}
		else if(type == 5)
		{
			MainUIData.Instance().SetFlag((int)SpecialEffectsFlag.Production_Gold, 0);
		}
		else if(type == 23)
		{
			MainUIData.Instance().SetFlag((int)SpecialEffectsFlag.Production_StarLess, 0);
		}
		else if(type == 16)
		{
			MainUIData.Instance().SetFlag((int)SpecialEffectsFlag.Production_Steel, 1);
		}
		m_ResCount.text = sCount;
		m_ResCountSprite.spriteName = UtilTools.GetPriceIcon1ByType(type);
		
	}
	
	/// <summary>
	/// Called when the count color tween finishes. Hiding m_pResObj as well means the resource tip
	/// reappears only when RefreshBuildingTip shows it again.
	/// </summary>
	void MoveEnd()
	{
		m_ResCount.gameObject.SetActive(false);
		
		m_pResObj.gameObject.SetActive(false);
	}

	/// <summary>
	/// Finds the grid cell whose map id equals this resource's defence id. It uses that cell's
	/// object position when it exists; otherwise it interpolates between the four map corners. If
	/// nothing matches, the endpoint stays Vector3.zero.
	/// </summary>
	public void InitTowerDefence()
	{
		m_ArrowPositions = new Vector3[2];
		m_ArrowPositions[0] = this.transform.position;

		for (int i = 0; i < DataManager.s_pMap.map_world_info.Length; i ++)
		{
			for (int j = 0; j < DataManager.s_pMap.map_world_info[i].Length; j ++)
			{
				if(ResLootUIData.GetDefrenceFromRes(m_pBuildInfo.id).id == DataManager.s_pMap.map_world_info[i][j])
				{
					GameObject go = MapSystem.s_pMapGridObject[i][j];
					if (go != null)
					{
						m_ArrowPositions[1] = go.transform.position;
					}
					else
					{
						// The grid has a one-cell border, so row i maps to (i+1)/(rows+1). For
						// example, with 10 rows, i=0 gives 1/11.
						Vector3 pos1 = Vector3.Lerp(MapSystem.s_pMapCorner[0].transform.position,
						                            MapSystem.s_pMapCorner[1].transform.position, (i + 1) / (float)(MapSystem.m_nMapGridRow + 2 - 1));
						Vector3 pos2 = Vector3.Lerp(MapSystem.s_pMapCorner[3].transform.position,
						                            MapSystem.s_pMapCorner[2].transform.position, (i + 1) / (float)(MapSystem.m_nMapGridRow + 2 - 1));
						m_ArrowPositions[1] = Vector3.Lerp(pos1, pos2, (j + 1) / (float)(MapSystem.m_nMapGridColumn + 2 - 1));
					}

					// Leaves only the inner loop, so a match in a later row overwrites the
					// endpoint.
					break;
				}
			}
		}

		mLineMaterial = (Material)Resources.Load("map/Materials/Arrow2");
		// SetLineParameters sets global defaults that the following MakeLine call uses. That is
		// why it must run first.
		VectorLine.SetLineParameters(Color.white, mLineMaterial, 40, 50, 1, LineType.Continuous, Joins.None);
		string name = "Arrow" + m_pBuildInfo.id.ToString();
		string vectorName = "Vector Arrow" + m_pBuildInfo.id.ToString();
		mTargetLine = VectorLine.MakeLine(name, new Vector3[5]);
		mTargetLine.MakeSpline(m_ArrowPositions);
		mTargetLine.Draw3DAuto();

		// The arrow is looked up by the "Vector Arrow<id>" name this code expects the drawn line
		// object to have, so OnDisable and LateUpdate can toggle it.
		m_pArrow = GameObject.Find(vectorName);

		UtilTools.InitGameObject(m_pArrow);

	}
}
