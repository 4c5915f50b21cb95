/*
 * Wrap-content list of server areas. InitGridItemGameObj shows one child per area, up to the child
 * count, and hides the rest. Each wrapped item is filled by its own ServerListUI.
 */
using UnityEngine;

public class ServerItemManager : UIWrapContent 
{
	
	public void InitGridItemGameObj(int InCount)
	{

		// Fixed spacing of 73 per row. Init gets the last index, so 5 areas pass 4.
		itemSize = 73;
		int count = transform.childCount;
		for(int i = 0,imax = transform.childCount; i < imax;i++)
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

		Init(InCount-1);
			
	}

	protected override void UpdateItem (Transform item, int index)
	{
		item.GetComponent<ServerListUI>().Init(index);	
	}
}
