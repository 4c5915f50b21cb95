/*
 * Shared state for the hero summon screen, kept in one lazily created instance: UI tables, the
 * camera object that holds the hero model, the selected hero's data and flags. When a hero model
 * finishes loading, NotifyCollectHeroActorLoaded clears older models under the camera and
 * ChangeHeroSummonShader places the new one. It then shows the model as a dark silhouette when
 * LevelSelectDataManager has no entry for the hero's ID, and in its normal look otherwise.
 * RefreshCallSummon copies the selected hero into MainUIData and sets flags there.
 */
using UnityEngine;

public class SummonUIData : Flagable 
{
	private static SummonUIData _instance;
	public bool  					m_ForceClose   = false;
	public SummonUIData() 
	{

	}
	public static SummonUIData Instance() 
	{
		if (_instance == null) {
			
			_instance = new SummonUIData();
			if (_instance == null)
				Debug.LogError("Failed to create the instance of " + typeof(SummonUIData) + " as singleton!");
		}
		return _instance;
	}

	public Race						m_SummonRace   = Race.OTHER;
	public int						m_SourceID     = -1;
	public ActorData				m_SelectHeroData;
	public LevelSelectData			m_SelectLevelHeroData;
	public bool						m_ForceRefresh = false;
	public bool						m_ShowCallSummon = false;
	public int						m_RepositionCount = 0;

	public UITable					m_SummonTable;
	public UITable					m_SummonedGrid;
	public UITable					m_UnSummonedGrid;
	public GameObject				m_SummonCamera;
	public GameObject				m_SummonActor;
	public bool						m_ShowHeroClosePanel = false;
	public bool						m_ShowHeroShowPanel = false;
	/// <summary>
	/// Silhouette tint; the restore branch of ChangeHeroSummonShader(bool) looks for materials
	/// whose color equals this exactly.
	/// </summary>
	private Color 					m_CollectColor 	 = new Color(0f,0f,0f,0.7921569f);
	private Color 					m_NormalColor 	 = new Color(1f,1f,1f,1f);
	/// <summary>
	/// Overwritten for each material tinted, so after several materials it holds the last one's
	/// original color.
	/// </summary>
	private Color 					m_DefaultColor 	 = new Color(0.58f,0.58f,0.58f,0.58f);

	public void NotifyInitCollectItem(GameObject _IItem,bool bSummoned)
	{
		// m_SummonedGrid and m_UnSummonedGrid must be assigned before items arrive, or this line
		// throws.
		_IItem.transform.parent = bSummoned?m_SummonedGrid.transform:m_UnSummonedGrid.transform;
		
		UtilTools.InitGameObject(_IItem);
		SummonItemUI _SummonItemUI   = 	_IItem.AddComponent<SummonItemUI>() as SummonItemUI;
	}

	public void NotifyCollectHeroActorLoaded(GameObject _Actor)
	{
		// Unparenting before DestroyImmediate lowers childCount on each pass, so the loop ends
		// once the camera has no children.
		while (m_SummonCamera.transform.childCount != 0)
		{
			GameObject  _OldActor = m_SummonCamera.transform.GetChild(0).gameObject;
			_OldActor.transform.parent = null;
			GameObject.DestroyImmediate(_OldActor);
		}
		// The bool overload compares this name with "207" to pick the shader.
		_Actor.name = m_SelectHeroData.m_ResID.ToString();
		m_SummonActor = _Actor;

		// m_SelectHeroData must already be set, since both this call and the naming above read it.
		ChangeHeroSummonShader();
	}

	public void ChangeHeroSummonShader()
	{
		if (m_SummonActor == null) return;
		Transform shadowModeTrans = m_SummonActor.transform.FindChild ("ShadowMode");
		// ModeFlag is disabled here, but the bool overload still writes m_ShadeMode or calls
		// ResetShader on it.
		if(m_SummonActor.GetComponent<ModeFlag>())
		{
			m_SummonActor.GetComponent<ModeFlag>().enabled = false;
		}
		
		m_SummonActor.transform.parent	   		  = m_SummonCamera.transform;
		m_SummonActor.transform.localEulerAngles  = new Vector3(0,133,0);
		m_SummonActor.transform.localScale		  = Vector3.one * m_SelectHeroData.m_ModeScale;
		// Example: with m_ModeOffset 0.1 the model sits at y = -0.06 + 0.1 = 0.04.
		m_SummonActor.transform.localPosition	  = new Vector3(-0.38f,-0.06f + m_SelectHeroData.m_ModeOffset,1);
		
		HeroUIActiveOnly  _HeroUIActiveOnly = m_SummonActor.GetComponent<HeroUIActiveOnly>() as HeroUIActiveOnly;
		if (_HeroUIActiveOnly == null)
			_HeroUIActiveOnly = m_SummonActor.AddComponent<HeroUIActiveOnly>() as HeroUIActiveOnly;
		_HeroUIActiveOnly.ActiveStart();

		// Tinting comes after reparenting and HeroUIActiveOnly.ActiveStart, and the shadow child
		// is shown only in the normal look.
		if(LevelSelectDataManager.Instance().GetLevelSelectDatabyTID(m_SelectHeroData.m_ID) == null)
		{
			ChangeHeroSummonShader(true);
			if (shadowModeTrans != null) 
				shadowModeTrans.gameObject.SetActive (false);
		}
		else
		{
			ChangeHeroSummonShader(false);

			if (shadowModeTrans != null) 
				shadowModeTrans.gameObject.SetActive (true);
		}
		
		UtilTools.SetLayer(m_SummonActor,25,true);
	}
	public void ChangeHeroSummonShader(bool m_IsBlack)
	{
		if (m_SummonActor != null) 
		{
			if(m_IsBlack)
			{
				SkinnedMeshRenderer _SkinnedMeshRenderer 		   = m_SummonActor.transform.GetComponentInChildren<SkinnedMeshRenderer>();
				if (_SkinnedMeshRenderer != null)
				{
					foreach(Material _Material in _SkinnedMeshRenderer.materials)
					{
						// A material whose shader is swapped here keeps that shader after the
						// restore branch, which only resets colors and calls ModeFlag.ResetShader.
						if(m_SummonActor.name == "207")
						{
							_Material.shader					   = Shader.Find("War3/MShadow2");
							
						}
						else 
						{
							_Material.shader					   = Shader.Find("War3/MShadow");
						}
						//保存原来的颜色值
						m_DefaultColor = _Material.color;
						_Material.color						   = m_CollectColor;
					}
					if(m_SummonActor.GetComponent<ModeFlag>() != null)
					{
						m_SummonActor.GetComponent<ModeFlag>().m_ShadeMode = 5;
					}
				}
			}
			else
			{
				SkinnedMeshRenderer _SkinnedMeshRenderer 		   = m_SummonActor.transform.GetComponentInChildren<SkinnedMeshRenderer>();
				if (_SkinnedMeshRenderer != null)
				{
					foreach(Material _Material in _SkinnedMeshRenderer.materials)
					{
						// Colors are compared exactly, so a material whose color changed after
						// tinting keeps that color.
						if(_Material.color == m_CollectColor)
						{
							_Material.color = m_DefaultColor;
						}
					}
					if(m_SummonActor.GetComponent<ModeFlag>() != null)
					{
						m_SummonActor.GetComponent<ModeFlag>().ResetShader(false);
					}
				}
			}
		}
	}

	/// <summary>
	/// Reads m_SelectHeroData without a null check, so a hero must be selected first.
	/// </summary>
	public void RefreshCallSummon(){
		m_ForceRefresh = true;
		MainUIData.Instance().heroChip = false;

		AltarUIData.Instance ().ClearFlag (128);

		MainUIData.Instance().heroID = m_SelectHeroData.m_ID;
		MainUIData.Instance().stars = m_SelectHeroData.m_DefaultStar;
		MainUIData.Instance().ui = 0;
		
		m_ShowHeroClosePanel = true;
		
		MainUIData.Instance().SetFlag(67108864);
	}

}
