/*
 * Drives a wrapped scroll list of rank rows: on enable it shows one child per entry in
 * LimitLotteryData's rankList, scrolls back to the start, and fills each row through RankListItem
 * when the base list asks for it.
 */
using UnityEngine;
using operate_active;

internal class RankListItemManager : UIWrapContent 
{	
	private int Count;

	
	
	public void InitGridItemGameObj(int InCount)
	{
		itemSize=37;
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
		Count = LimitLotteryData.Instance().rankList.Count;
		InitGridItemGameObj(Count);
		
		transform.parent.GetComponent<UIScrollView>().ResetPosition();
	}
	
	protected override void UpdateItem(Transform item, int index)
	{
		if(null != LimitLotteryData.Instance().rankList)
		{
			RankListItem RLIScript = item.gameObject.GetComponent<RankListItem>();
			
			if(null == RLIScript)
			{
				RLIScript =item.gameObject.AddComponent<RankListItem>();
			}
			
			// Rows past the end of the list keep whatever they showed before.
			if(index < LimitLotteryData.Instance().rankList.Count)
			{
				RLIScript.SetInfo(LimitLotteryData.Instance().rankList[index]);		
			}			
		}
		
	}

}
