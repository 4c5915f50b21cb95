/*
 * Wrap-content list that shows either welfare rows or fund rows, chosen by
 * GrowFundDatas.IsSwitchState. On enable it counts the chosen list, shows that many child rows and
 * hides the rest. UpdateItem then attaches the matching row component and fills it from the entry
 * at that index.
 */
using UnityEngine;

public class GrowFundItemManager :UIWrapContent
{
	int Count;

	public void InitGridItemGameObj (int InCount)
	{
		// Rows are laid out 80 units apart.
		itemSize = 80;

		int ChildCount = transform.childCount;
		for (int i = 0, imax = transform.childCount; i < imax; ++i) 
		{
			Transform go = transform.GetChild(i);
			if(i < InCount)
			{
				go.gameObject.SetActive(true);
			}
			else
			{
				go.gameObject.SetActive(false);
			}
		}
		// Init is given the last index, so 5 entries give Init(4), and an empty list gives -1.
		Init(InCount - 1);
	}

	void OnEnable()
	{
		if(GrowFundDatas.Instance().IsSwitchState)
		{
			Count = GrowFundDatas.Instance().welfateCondsAwardsList.Count;
		}
		else
		{
			Count = GrowFundDatas.Instance().fundCondAwardsList.Count;
		}
		InitGridItemGameObj(Count);
	}
	protected override void UpdateItem(Transform item, int index)
	{
		if(GrowFundDatas.Instance().IsSwitchState)
		{
			if(GrowFundDatas.Instance().welfateCondsAwardsList != null)
			{
				WelfateItem _Item = item.gameObject.GetComponent<WelfateItem>();

				// The component is added only on a row's first use, so a row that is reused for
				// another index keeps its component.
				if(_Item == null)
				{
					_Item = item.gameObject.AddComponent<WelfateItem>();
				}

				// An index past the end of the list leaves the row's earlier contents as they
				// were.
				if(index < GrowFundDatas.Instance().welfateCondsAwardsList.Count)
				{
					ActivityPackageManager.Instance.GetPackageInfo(GrowFundDatas.Instance().welfateCondsAwardsList,GrowFundDatas.Instance().welfateCondsAwardsList[index].condValue);
					_Item.SetInfo(GrowFundDatas.Instance().welfateCondsAwardsList[index]);
				}
			}
		}
		else
		{
			if(GrowFundDatas.Instance().fundCondAwardsList != null)
			{
				GrowFundItem _Item = item.gameObject.GetComponent<GrowFundItem>();
				
				if(_Item == null)
				{
					_Item = item.gameObject.AddComponent<GrowFundItem>();
				}
				
				if(index < GrowFundDatas.Instance().fundCondAwardsList.Count)
				{
					_Item.SetInfo(GrowFundDatas.Instance().fundCondAwardsList[index]);
				}
			}
		}
	}
}
