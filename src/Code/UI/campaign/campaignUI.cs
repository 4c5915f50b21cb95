/*
 * CampaignItem is an empty MonoBehaviour. SweepCmapaignItem binds one sweep result entry to its
 * child widgets in Init: labels for the title, experience and gold, five reward slots and a
 * placeholder object. The reward lists are rebuilt on each Init call.
 */
using UnityEngine;
using System;
using System.Collections.Generic;



public class CampaignItem : MonoBehaviour {
	
	public CampaignItem (){

	}
	
}

//*****************************扫荡用的战斗界面
public class SweepCmapaignItem : MonoBehaviour
{
	public UILabel TittleValue;
	public UILabel ExpValue;
	public UILabel GoldValue;
	public List<UISprite> SweepItemIcon = new List<UISprite>();
	public List<UISprite> SweepItemGlyph = new List<UISprite>();
	public List<UISprite> SweepItemFrame = new List<UISprite>();
	public List<UILabel> SweepItemNum = new List<UILabel>();
    public List<GameObject> SweepItemChip = new List<GameObject>();
	public GameObject SweepNothing;
	public int m_Index;
	
	public static int index;
	
	public void Init()
	{
		TittleValue = 	transform.Find("FightCount/Tittle").gameObject.GetComponent<UILabel>();
		// m_Index must be set before Init and is shown one-based, so index 0 fills {x} with 1.
		TittleValue.text = TextIndex.CAMPAIGN_SWEEP_INDEX.Replace("{x}", (m_Index + 1).ToString());
		ExpValue = 		transform.Find("FightCount/ExpValue").gameObject.GetComponent<UILabel>();
		GoldValue = 	transform.Find("FightCount/GoldValue").gameObject.GetComponent<UILabel>();
		Transform SweepItemIconTrans = transform.Find("SweepItemIcon");
		// Clearing first lets Init run again without adding duplicate entries.
		SweepItemIcon.Clear();
        SweepItemFrame.Clear();
        SweepItemNum.Clear();
        SweepItemChip.Clear();
        SweepItemGlyph.Clear();
		// Slots are children named 0 to 4, and the five lists stay index-aligned, so entry i of
		// each list belongs to slot i. Transform.Find returns null for a missing child, and
		// reading .gameObject from it then throws.
		for(int i=0;i<5;i++)
		{
            SweepItemFrame.Add(SweepItemIconTrans.Find(i.ToString()).gameObject.GetComponent<UISprite>());
            SweepItemIcon.Add(SweepItemFrame[i].transform.Find("SweepItemFrame").gameObject.GetComponent<UISprite>());
            SweepItemNum.Add(SweepItemFrame[i].transform.Find("Num").gameObject.GetComponent<UILabel>());
            SweepItemChip.Add(SweepItemFrame[i].transform.Find("Chip").gameObject);
            SweepItemGlyph.Add(SweepItemIcon[i].transform.Find("GlyphSprite").gameObject.GetComponent<UISprite>());
		}        
		SweepNothing = transform.Find("SweepNothing").gameObject;
	}
	
	static SweepCmapaignItem()
	{
		
	}

	void Awake()
	{
		
	}
}
