/*
 * Fades this object's material in whenever it is enabled: alpha starts at 0.3 and grows by frame
 * time until it reaches 1, about 0.7 seconds later, keeping _Color's RGB.
 */
using UnityEngine;

public class BuildingGrid : MonoBehaviour 
{
	public Material m_Material;
	public Color _Color = Color.white;
	void Awake()
	{
		m_Material = this.renderer.material;
		m_Material.color = Color.white;
	}
	bool bShowGrid;
	float m_ShowTime = 0;
	void OnEnable()
	{
		bShowGrid = true;
		m_ShowTime = 0.3f;
		_Color.a = m_ShowTime;
		m_Material.color = _Color;
	}
	void OnDisable()
	{
		bShowGrid = false;
	}
	void Update()
	{
		if(bShowGrid)
		{
			m_ShowTime += Time.deltaTime;
			if(m_ShowTime >=1)
			{
				m_ShowTime = 1;
				bShowGrid = false;
			}
			_Color.a = m_ShowTime;
			m_Material.color = _Color;
		}

	}
}
