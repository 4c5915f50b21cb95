/*
 * Fills an NGUI wrap list with one row per role item from the speed record of
 * SociatyHeroTrainUIData. OnEnable takes the role count and passes it to InitGridItemGameObj. That
 * method toggles the existing children up to MaxSize, or clones child 0 to cover extra roles,
 * before calling Init. UpdateItem makes sure each row carries an OtherHeroItem and hands it the
 * role item at its index.
 */
using System;
using System.Linq;
using UnityEngine;
using guild;

public class OtherHeroSpeedManager : UIWrapContent
{
	int Count;
	GameObject mTemplet;
	protected int MaxSize = 5;
	public void InitGridItemGameObj(int InCount)
	{
		itemSize = 105;
		// With exactly MaxSize children, the first InCount rows are shown and the rest hidden.
		// When InCount exceeds 5 here, no new rows are added.
		if(this.transform.childCount == MaxSize)
		{
			for(int i = 0,max = MaxSize;i<max;i++){
				if(InCount <= i)
				{
					this.transform.GetChild(i).gameObject.SetActive(false);
				}
				else
				{
					this.transform.GetChild(i).gameObject.SetActive(true);
				}
				
			}
		}else if(this.transform.childCount >= InCount)
		{

				for(int i = 0,max = MaxSize;i<max;i++){
					if(i >= this.transform.childCount)
						break;
					if(i >= InCount)
					{
						if(this.transform.GetChild(i) != null)
						{
							this.transform.GetChild(i).gameObject.SetActive(false);
						}
					}else{
						if(this.transform.GetChild(i) != null)
						{
							if( InCount != 0)
								this.transform.GetChild(i).gameObject.SetActive(true);
							else
							{
								this.transform.GetChild(i).gameObject.SetActive(false);
							}
						}
					}
				}
		}else{
			for(int i = 0;i<this.transform.childCount;i++){
				if(this.transform.GetChild(i) != null)
				{
					this.transform.GetChild(i).gameObject.SetActive(true);
				}
			}
			// For example, 3 children and 5 roles give 2 clones of child 0. Each clone is
			// reparented and reset to local origin, zero rotation and unit scale.
			int Num = InCount - this.transform.childCount;
			if(mTemplet == null)
			{
				mTemplet = this.transform.GetChild(0).gameObject;
			}
			for(int i = 0;i<Num;i++)
			{
				GameObject Obj = GameObject.Instantiate(mTemplet,mTemplet.transform.position,mTemplet.transform.rotation) as GameObject;
				Obj.transform.parent = this.transform; 
				Obj.transform.localPosition = Vector3.zero; 
				Obj.transform.localEulerAngles = Vector3.zero; 
				Obj.transform.localScale = Vector3.one;
			}
		}
		this.Init(InCount - 1);
	}

	void OnEnable()
	{
		Count = SociatyHeroTrainUIData.Instance().mDataSpeed.roleItems.Count;
		InitGridItemGameObj(Count);
	}

	protected override void UpdateItem(Transform item, int index)
	{
		if(SociatyHeroTrainUIData.Instance().mDataSpeed.roleItems.Count > 0)
		{
			OtherHeroItem mHeroItem = item.gameObject.GetComponent<OtherHeroItem>();
			// The component is added on first use, so each recycled row object carries one
			// OtherHeroItem across refreshes.
			if(mHeroItem == null)
				mHeroItem = item.gameObject.AddComponent<OtherHeroItem>();
			// An index past the end of roleItems leaves the row showing its previous role.
			if(index < SociatyHeroTrainUIData.Instance().mDataSpeed.roleItems.Count)
				mHeroItem.Init(SociatyHeroTrainUIData.Instance().mDataSpeed.roleItems[index]);
		}
	}
}
