/*
 * Drives a wrapped scroll list of target-reward rows spaced 100 apart: on enable it shows one
 * child per entry in TargetCondItemDatasList, and for each requested index it prepares package
 * info for that condition before filling the row through TargetRewardItem.
 */
using UnityEngine;
using operate_active;

public class TargetRewardItemManager : UIWrapContent 
{	
	private int Count;

	
	
	public void InitGridItemGameObj(int InCount)
	{
		itemSize=100;
		int TCount = transform.childCount;
		
		for(int i = 0,imax = transform.childCount; i<imax; ++i)
		{
			Transform t = transform.GetChild(i);
			if(i < InCount)
			{
				t.gameObject.SetActive(true);
			}
			else
			{
				t.gameObject.SetActive(false);
			}
		}

		// Passes the last entry index, so an empty list gives -1.
		Init(InCount - 1);
	}
	void OnEnable()
	{
		Count = TargetRewardDatas.Instance().TargetCondItemDatasList.Count;
		InitGridItemGameObj(Count);
	}
	
	protected override void UpdateItem(Transform item, int index)
	{
		if(null != TargetRewardDatas.Instance().TargetCondItemDatasList)
		{
			TargetRewardItem TRIScript = item.gameObject.GetComponent<TargetRewardItem>();
			
			if(null == TRIScript)
			{
				TRIScript =item.gameObject.AddComponent<TargetRewardItem>();
			}
			
			if(index < TargetRewardDatas.Instance().TargetCondItemDatasList.Count)
			{
				// Package info for this condIndex is requested before SetInfo builds the row's
				// package view.
				ActivityPackageManager.Instance.GetPackageInfo(TargetRewardDatas.Instance().TargetCondItemDatasList,
				                                               TargetRewardDatas.Instance().TargetCondItemDatasList[index].condIndex);
				TRIScript.SetInfo(TargetRewardDatas.Instance().TargetCondItemDatasList[index]);			
			}			
		}
		
	}

}
