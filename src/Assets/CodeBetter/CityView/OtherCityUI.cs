/*
 * Drives the panel shown while visiting another city. Awake caches the hero, resource and defence
 * widgets from fixed child paths and wires the close and fight buttons. OnEnable moves the CityUI
 * object under this panel and fills the widgets from the map build for ResLootUIData.s_EventID and
 * from OtherCityManager's sOtherBuildList. OnDisable and both buttons wind the visit back through
 * CancelBuildSelect and TouchManager.GoBackCity.
 */
using UnityEngine;

public class OtherCityUI : MonoBehaviour
{
	/// <summary>
	/// Set true in OnEnable and false in OnDisable.
	/// </summary>
	public static bool InOtherCity=false;                               // 是否在他人城中
	
	private UISprite m_HeroIcon; 										// 英雄icon
	private UISprite m_HeroBg; 											// 英雄底图 
	private UILabel m_HeroLevel;										//  英雄等级 
	private UILabel m_HeroName; 										// 英雄名字
	
	private NList<UILabel> m_ResCount = new NList<UILabel>(); 	 		// 资源数量
	private NList<UISprite> m_ResSprite = new NList<UISprite>();		// 资源Icon
	
	private NList<UISprite> m_TowerIcons = new NList<UISprite>();	// 城防icon
	
	private NList<UILabel> m_TowerLevel = new NList<UILabel>();		// 城防等级
	void Awake()
	{
		
		GameObject mCloseButton = base.gameObject.transform.FindChild("RightOffset/Colse").gameObject;
		UIEventListener.Get(mCloseButton).onClick = OnClickClose;
		
		GameObject mFightButton = base.gameObject.transform.FindChild("RightOffset/Fight").gameObject;
		UIEventListener.Get(mFightButton).onClick = OnClickFight;
		
		
		m_HeroIcon = transform.FindChild("TopOffset/Hero/Icon").GetComponent<UISprite>();	
		m_HeroName = transform.FindChild("TopOffset/Hero/Icon/Name").GetComponent<UILabel>();
		m_HeroBg = transform.FindChild("TopOffset/Hero/Bg").GetComponent<UISprite>();
		m_HeroLevel = transform.FindChild("TopOffset/Hero/Lvl").GetComponent<UILabel>();
		
		Transform icons = transform.FindChild("TopOffset/Res");
		
		m_ResCount.Clear();
		m_ResSprite.Clear();
		
		// Each child fills one slot: its own label holds the amount and its Sprite child holds the
		// icon, so both lists share indexes.
		foreach(Transform temp in icons)
		{
			m_ResCount.Add(temp.GetComponent<UILabel>());
			m_ResSprite.Add(temp.FindChild("Sprite").GetComponent<UISprite>());
		}
		
		
		//城防
		Transform towerIcons = transform.FindChild("TopOffset/Build");
			
		m_TowerIcons.Clear();
		m_TowerLevel.Clear();
			
		foreach(Transform temp in towerIcons)
		{
			m_TowerIcons.Add(temp.GetComponent<UISprite>());
			m_TowerLevel.Add(temp.FindChild("Label").GetComponent<UILabel>());
		}
		
	}
	
	void OnEnable()
	{
		// CityUI's previous parent is saved in TouchManager.sCityParent before CityUI is moved
		// under this panel.
		TouchManager.sCityParent = CityUI.sCityUI.gameObject.transform.parent;
		CityUI.sCityUI.gameObject.transform.parent = this.transform;
		
		MainUIData.Instance().MainUIFlagInit();
		MainUIData.Instance().SetFlag(16,1);
		MainUIData.Instance().SetFlag(128,1);
		InOtherCity = true;
		
		
		map_world_build mapBuild = (map_world_build)DataManager.s_pMapBuild[ResLootUIData.s_EventID];
		
		if(mapBuild !=null)
		{
			m_HeroLevel.text = mapBuild.resPoint.ownerItem.Level.ToString();
			m_HeroName.text = mapBuild.resPoint.ownerItem.Name;
			
			m_HeroIcon.spriteName = mapBuild.resPoint.ownerItem.Icon.ToString();
			m_HeroBg.spriteName = mapBuild.resPoint.ownerItem.IconFrame;
			
			// All resource slots are hidden first, and attributes beyond the slot count are
			// skipped, e.g. 5 attributes with 4 slots show the first 4.
			for(int i = 0; i < m_ResCount.size;i++)
			{
				m_ResCount[i].gameObject.SetActive(false); 
			}
			
			for(int i = 0; i < mapBuild.resPoint.outAttrs.Count ; i++)
			{
				if(i < m_ResCount.size)
				{
					m_ResCount[i].gameObject.SetActive(true);
					
					m_ResCount[i].text = "x" + mapBuild.resPoint.outAttrs[i].attriValue.ToString();
					
					m_ResSprite[i].spriteName = UtilTools.GetPriceIcon1ByType(mapBuild.resPoint.outAttrs[i].attriType);
				}
				
				
			}
			
			for(int i = 0 ; i < m_TowerIcons.size;i++)
			{
				m_TowerIcons[i].gameObject.SetActive(false); 
			}
			
			int index = 0;
			// Defence slots fill in list order with builds whose m_FunctionType is "17" until the
			// slots run out. This relies on sOtherBuildList being set, which GoToOtherCity does
			// before SetOtherCity shows this panel.
			for(int i = 0; i < OtherCityManager.sOtherCityManager.sOtherBuildList.Count; i++)
			{
				OtherBuild data = OtherCityManager.sOtherCityManager.sOtherBuildList[i];	
				
				BuildData build = BuildDataManager.Instance().GetBuildData((short)data.ID);
				
				if(build.m_FunctionType == "17" && index < m_TowerIcons.size)
				{
					m_TowerIcons[index].gameObject.SetActive(true); 
					
					m_TowerIcons[index].spriteName = "Build"+build.m_IconID;
					m_TowerIcons[index].MakePixelPerfect();
					
					// Resizes the icon to width 70 while keeping its pixel-perfect aspect, e.g. a
					// 140 by 100 icon gives scale 1.4 and height 50.
					float scale = 1f * (float)m_TowerIcons[index].width / (float)m_TowerIcons[index].height;
					
					m_TowerIcons[index].width = 70;
					m_TowerIcons[index].height = (int)((float)70 / scale);
					
					m_TowerLevel[index].text = UtilTools.GetLevelString(data.level);
					
					index ++;
				}
			}
		}
	}
	
	void OnDisable()
	{
		MainUIData.Instance().SetFlag(4, 0);
		OtherCityManager.sOtherCityManager.CancelBuildSelect();
		InOtherCity = false; 
	}
	
	void OnClickClose(GameObject obj)
	{ 	
		// Close also clears CityUI.mInOtherCity before GoBackCity; Fight does not.
		CityUI.sCityUI.mInOtherCity = false;
		TouchManager.sTouchManager.GoBackCity();
	}
	
	void OnClickFight(GameObject obj)
	{
		TouchManager.sTouchManager.GoBackCity();
		ResLootUIData.Instance().SetFlag(131072, 0);
	}	
}
